/*
 * Gives typed access to rows of the SYSTTABLECOL rowset definition: BaseRCTableColumn offers
 * lookup and creation helpers and one typed property per column field, and RCTableColumn is the
 * concrete type registered for the same definition with no added members.
 */
using System;

namespace sollazo.Internal
{
    #region BaseRCTableColumn
    [DalteRia.TypedInstanceClass("SYSTTABLECOL", 100)]
    public abstract class BaseRCTableColumn : DalteRia.TypedRowsetBase
    {

        static public DalteRia.RowsetDef GetDefinition(DalteRia.Application app)
        {
            return app.RowsetDefs["SYSTTABLECOL"];
        }
        static public RCTableColumn Create(DalteRia.Application app)
        {
            return app.RowsetDefs["SYSTTABLECOL"].Rowsets.Create() as RCTableColumn;
        }
        /// <summary>
        /// Temporarily maps SYSTTABLECOL to the given type in the typed instance factory, creates a
        /// rowset, and restores the prior mapping in finally so a throwing Create leaves the
        /// factory unchanged; returns null if the type isn't an RCTableColumn.
        /// </summary>
        static protected RCTableColumn Create(DalteRia.Application app, Type type)
        {
            DalteRia.Rowset rs;
            DalteRia.RowsetDef rowsetDef = app.RowsetDefs["SYSTTABLECOL"];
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
            return rs as RCTableColumn;
        }

        /// <summary>
        /// Registers these field names with the base rowset; COLPHYSNAME and COLNAME are the two
        /// names the column query in RCTable chooses between, physical first when asked.
        /// </summary>
        public BaseRCTableColumn(IntPtr pobj)
            : base(pobj, new string[] { 
			    "COLPOS",
			    "COLNAME_LOGICAL",
			    "COLPHYSNAME",
			    "COLNAME",
			    "COLFULLNAME",
			    "COLTYPEDESC",
			    "COLNULL",
			    "COLTYPE",
			    "COLMAXSIZE",
			    "COLNUMDEC"
			    })
        {
        }

        public DalteRia.FieldInt fldCOLPOS
        {
            get { return this.Fields["COLPOS"] as DalteRia.FieldInt; }
        }
        /// <summary>
        /// RepTable treats the logical name as a column's new name when rewriting index and
        /// foreign-key references, and checks that it exists in SYSTCOL before saving.
        /// </summary>
        public DalteRia.FieldString fldCOLNAME_LOGICAL
        {
            get { return this.Fields["COLNAME_LOGICAL"] as DalteRia.FieldString; }
        }
        public DalteRia.FieldString fldCOLPHYSNAME
        {
            get { return this.Fields["COLPHYSNAME"] as DalteRia.FieldString; }
        }
        public DalteRia.FieldString fldCOLNAME
        {
            get { return this.Fields["COLNAME"] as DalteRia.FieldString; }
        }
        public DalteRia.FieldString fldCOLFULLNAME
        {
            get { return this.Fields["COLFULLNAME"] as DalteRia.FieldString; }
        }
        public DalteRia.FieldString fldCOLTYPEDESC
        {
            get { return this.Fields["COLTYPEDESC"] as DalteRia.FieldString; }
        }
        public DalteRia.FieldInt fldCOLNULL
        {
            get { return this.Fields["COLNULL"] as DalteRia.FieldInt; }
        }
        public DalteRia.FieldInt fldCOLTYPE
        {
            get { return this.Fields["COLTYPE"] as DalteRia.FieldInt; }
        }
        public DalteRia.FieldInt fldCOLMAXSIZE
        {
            get { return this.Fields["COLMAXSIZE"] as DalteRia.FieldInt; }
        }
        public DalteRia.FieldInt fldCOLNUMDEC
        {
            get { return this.Fields["COLNUMDEC"] as DalteRia.FieldInt; }
        }
    }
    #endregion BaseRCTableColumn
}

namespace sollazo
{
    [DalteRia.TypedInstanceClass("SYSTTABLECOL", 200)]
    public class RCTableColumn : Internal.BaseRCTableColumn
    {

        public RCTableColumn(IntPtr pobj)
            : base(pobj)
        {
        }
    }
}
