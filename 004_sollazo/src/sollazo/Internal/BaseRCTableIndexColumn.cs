/*
 * Gives typed access to rows of the SYSTTABLEINDCOL rowset definition, covering COLPOS, COLNAME
 * and ORDERTYPE with lookup and creation helpers; RCTableIndexColumn is the concrete subclass
 * without extra members.
 */
using System;

namespace sollazo.Internal
{
    #region BaseRCTableIndexColumn
    [DalteRia.TypedInstanceClass("SYSTTABLEINDCOL", 100)]
    public abstract class BaseRCTableIndexColumn : DalteRia.TypedRowsetBase
    {

        static public DalteRia.RowsetDef GetDefinition(DalteRia.Application app)
        {
            return app.RowsetDefs["SYSTTABLEINDCOL"];
        }
        static public RCTableIndexColumn Create(DalteRia.Application app)
        {
            return app.RowsetDefs["SYSTTABLEINDCOL"].Rowsets.Create() as RCTableIndexColumn;
        }
        /// <summary>
        /// Creates with the given type by temporarily remapping the factory entry for
        /// SYSTTABLEINDCOL and restoring it in finally; the as-cast returns null for types not
        /// derived from RCTableIndexColumn.
        /// </summary>
        static protected RCTableIndexColumn Create(DalteRia.Application app, Type type)
        {
            DalteRia.Rowset rs;
            DalteRia.RowsetDef rowsetDef = app.RowsetDefs["SYSTTABLEINDCOL"];
            DalteRia.TypedInstanceFactory typedfac = app.GetObjFactory(typeof(DalteRia.Rowset)) as DalteRia.TypedInstanceFactory;
            Type prevType = typedfac.GetTypeAssociateWithRowsetDef(rowsetDef);
            typedfac.AddRowsetDef(rowsetDef, type);
            try
            {
                rs = rowsetDef.Rowsets.Create();
            }
            finally
            {
                typedfac.AddRowsetDef(rowsetDef, prevType);
            }
            return rs as RCTableIndexColumn;
        }

        public BaseRCTableIndexColumn(IntPtr pobj)
            : base(pobj, new string[] { 
			    "COLPOS",
			    "COLNAME",
			    "ORDERTYPE"
			    })
        {
        }

        public DalteRia.FieldInt fldCOLPOS
        {
            get { return this.Fields["COLPOS"] as DalteRia.FieldInt; }
        }
        /// <summary>
        /// RepTable matches this name when checking whether a table column is used, and rewrites it
        /// when a column gets a new logical name.
        /// </summary>
        public DalteRia.FieldString fldCOLNAME
        {
            get { return this.Fields["COLNAME"] as DalteRia.FieldString; }
        }
        public DalteRia.FieldInt fldORDERTYPE
        {
            get { return this.Fields["ORDERTYPE"] as DalteRia.FieldInt; }
        }
    }
    #endregion BaseRCTableIndexColumn
}

namespace sollazo
{
    [DalteRia.TypedInstanceClass("SYSTTABLEINDCOL", 200)]
    public class RCTableIndexColumn : Internal.BaseRCTableIndexColumn
    {

        public RCTableIndexColumn(IntPtr pobj)
            : base(pobj)
        {
        }
    }
}
