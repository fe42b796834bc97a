using System;

namespace DalteRia
{
    /// <summary>
    /// Base of the generated typed rowset trees. Its read and write methods are virtual (int
    /// results, 0 = done); calls made through RowsetTree reach the overrides.
    /// </summary>
    public class TypedRowsetTreeBase : RowsetTree
    {
        public TypedRowsetTreeBase(IntPtr pobj) : base(pobj)
        {
        }

        public new virtual int ReadFromDb()
        {
            return (int)DoReadFromDb(false);
        }

        public new virtual int ReadFromDb(bool bAppend)
        {
            return (int)DoReadFromDb(bAppend);
        }

        public new virtual int UpdateToDb()
        {
            return UpdateToDb(false);
        }

        public new virtual int UpdateToDb(bool bDispErr)
        {
            return (int)DoUpdateToDb(bDispErr, false);
        }

        public new virtual int UpdateLineToDb()
        {
            return UpdateLineToDb(false);
        }

        public new virtual int UpdateLineToDb(bool bDispErr)
        {
            return (int)DoUpdateToDb(bDispErr, true);
        }

        /// <summary>Called after the tree is read from the database.</summary>
        public virtual void CCDbAfterReadRowsetTree(RowsetTreeEventArgs e)
        {
        }

        internal override ErrorCode ReadFromDbCore(bool bAppend)
        {
            return (ErrorCode)(bAppend ? ReadFromDb(true) : ReadFromDb());
        }

        internal override ErrorCode ReadItemCore()
        {
            return (ErrorCode)ReadFromDb(false);
        }

        internal override ErrorCode UpdateToDbCore(bool bDispErr, bool bLineOnly)
        {
            return (ErrorCode)(bLineOnly ? UpdateLineToDb(bDispErr) : UpdateToDb(bDispErr));
        }

        internal override void CallAfterRead(RowsetTreeEventArgs e)
        {
            CCDbAfterReadRowsetTree(e);
        }
    }
}
