/*
 * Gives typed access to rows of the SYSTTABLEIND rowset definition, with a definition lookup, two
 * creation helpers and one typed property per index field; RCTableIndex is the concrete subclass
 * and adds nothing.
 */
using System;

namespace sollazo.Internal
{
    #region BaseRCTableIndex
    [DalteRia.TypedInstanceClass("SYSTTABLEIND", 100)]
    public abstract class BaseRCTableIndex : DalteRia.TypedRowsetBase
    {

        static public DalteRia.RowsetDef GetDefinition(DalteRia.Application app)
        {
            return app.RowsetDefs["SYSTTABLEIND"];
        }
        static public RCTableIndex Create(DalteRia.Application app)
        {
            return app.RowsetDefs["SYSTTABLEIND"].Rowsets.Create() as RCTableIndex;
        }
        /// <summary>
        /// Swaps the factory's type for SYSTTABLEIND to the given type for one Create call and
        /// restores the old mapping in finally, even on exception; the as-cast returns null for
        /// other types.
        /// </summary>
        static protected RCTableIndex Create(DalteRia.Application app, Type type)
        {
            DalteRia.Rowset rs;
            DalteRia.RowsetDef rowsetDef = app.RowsetDefs["SYSTTABLEIND"];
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
            return rs as RCTableIndex;
        }

        /// <summary>
        /// The field names listed here are the keys the properties below pass to Fields.
        /// </summary>
        public BaseRCTableIndex(IntPtr pobj)
            : base(pobj, new string[] { 
			    "INDEXNAME",
			    "INDEXNAMECASE",
			    "INDEXTYPE",
			    "INDEXDESC",
			    "INDEXSDESC"
			    })
        {
        }

        public DalteRia.FieldString fldINDEXNAME
        {
            get { return this.Fields["INDEXNAME"] as DalteRia.FieldString; }
        }
        public DalteRia.FieldString fldINDEXNAMECASE
        {
            get { return this.Fields["INDEXNAMECASE"] as DalteRia.FieldString; }
        }
        /// <summary>
        /// RepTable's save check searches this field for the value 3 and warns about a missing
        /// primary key when no line has it.
        /// </summary>
        public DalteRia.FieldInt fldINDEXTYPE
        {
            get { return this.Fields["INDEXTYPE"] as DalteRia.FieldInt; }
        }
        public DalteRia.FieldString fldINDEXDESC
        {
            get { return this.Fields["INDEXDESC"] as DalteRia.FieldString; }
        }
        public DalteRia.FieldString fldINDEXSDESC
        {
            get { return this.Fields["INDEXSDESC"] as DalteRia.FieldString; }
        }
    }
    #endregion BaseRCTableIndex
}

namespace sollazo
{
    [DalteRia.TypedInstanceClass("SYSTTABLEIND", 200)]
    public class RCTableIndex : Internal.BaseRCTableIndex
    {

        public RCTableIndex(IntPtr pobj)
            : base(pobj)
        {
        }
    }
}
