using System;

namespace DalteRia
{
    /// <summary>
    /// Base of the generated typed rowsets. The engine builds them through their (IntPtr)
    /// constructor; the field names list the fields the generated accessors expect.
    /// </summary>
    public class TypedRowsetBase : Rowset
    {
        private readonly string[] m_arrFieldNames;

        public TypedRowsetBase(IntPtr pobj) : this(pobj, new string[0])
        {
        }

        public TypedRowsetBase(IntPtr pobj, string[] arrFieldNames) : base(pobj)
        {
            m_arrFieldNames = arrFieldNames;
        }

        public string[] FieldNames
        {
            get { return m_arrFieldNames; }
        }
    }
}
