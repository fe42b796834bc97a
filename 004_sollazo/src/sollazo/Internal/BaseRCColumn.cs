/*
 * Typed wrapper for SYSTCOL rowsets, whose rows describe columns. The constructor gives the base
 * fourteen field names, and one property per field returns it cast to its string, integer or date
 * type. Static members find the SYSTCOL definition on an application and create rowsets. The
 * overload that takes a type binds it to the definition in the instance factory for a single
 * creation and restores the earlier binding afterwards.
 */
using System;
using DalteRia;

namespace sollazo.Internal {
    /// <summary>
    /// misavia: RCCOLUMN code
    /// </summary>
    [TypedInstanceClass("SYSTCOL", 100)]
    public abstract class BaseRCColumn : TypedRowsetBase
    {
    #region Constructor and Factory
        /// <summary>
        /// The fourteen names here match the strings used by the fld properties below, so a new
        /// column field needs an entry in both places.
        /// </summary>
        public BaseRCColumn(System.IntPtr pobj) : base(pobj, new string[] 
                {
                "APPSYSTNAME", 
                "SECTFULLPATH", 
                "COLNAME", 
                "COLNAMECASE", 
                "COLFULLNAME", 
                "COLTYPE", 
                "COLMAXSIZE", 
                "COLNUMDEC", 
                "COLSYNONYM", 
                "COLAUTHOR", 
                "COLVERSION", 
                "COLCREATION", 
                "COLMODIF", 
                "COLDESC" 
                }) 
        {
        }

        public static DalteRia.RowsetDef GetDefinition(DalteRia.Application app) 
        {
            return app.RowsetDefs["SYSTCOL"];
        }

        static public RCColumn Create(DalteRia.Application app)
        {
            // Returns null if the factory builds a class for SYSTCOL that is not an RCColumn.
            return app.RowsetDefs["SYSTCOL"].Rowsets.Create() as RCColumn;
        }

        protected static RCColumn Create(DalteRia.Application app, System.Type type)
        {
            DalteRia.RowsetDef rowsetDef = app.RowsetDefs["SYSTCOL"];
            // Read the class now bound to SYSTCOL so the finally block can restore it.
            TypedInstanceFactory instFactory = (app.GetObjFactory(typeof(DalteRia.Rowset))) as TypedInstanceFactory;
            System.Type oldTypeName = instFactory.GetTypeAssociateWithRowsetDef(rowsetDef);

            // From here until the finally block, creating a SYSTCOL rowset yields an instance of
            // the given type.
            instFactory.AddRowsetDef(rowsetDef, type);
            try
            {
                DalteRia.Rowset rowset = rowsetDef.Rowsets.Create();
                return rowset as RCColumn;
            }
            finally
            {
                // Restores the earlier binding even when creation throws, so later creations are
                // not left using the temporary type.
                instFactory.AddRowsetDef(rowsetDef, oldTypeName);
            }
        }
    #endregion

        public DalteRia.FieldString fldAPPSYSTNAME
        {
            get { return this.Fields["APPSYSTNAME"] as DalteRia.FieldString; }
        }

        public DalteRia.FieldString fldSECTFULLPATH
        {
            get { return this.Fields["SECTFULLPATH"] as DalteRia.FieldString; }
        }

        public DalteRia.FieldString fldCOLNAME
        {
            get { return this.Fields["COLNAME"] as DalteRia.FieldString; }
        }

        public DalteRia.FieldString fldCOLNAMECASE
        {
            get { return this.Fields["COLNAMECASE"] as DalteRia.FieldString; }
        }

        public DalteRia.FieldString fldCOLFULLNAME
        {
            get { return this.Fields["COLFULLNAME"] as DalteRia.FieldString; }
        }

        /// <summary>
        /// COLTYPE, COLMAXSIZE and COLNUMDEC are integer fields; reading them as string fields
        /// would give null through the as cast.
        /// </summary>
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

        public DalteRia.FieldString fldCOLSYNONYM
        {
            get { return this.Fields["COLSYNONYM"] as DalteRia.FieldString; }
        }

        public DalteRia.FieldString fldCOLAUTHOR
        {
            get { return this.Fields["COLAUTHOR"] as DalteRia.FieldString; }
        }

        public DalteRia.FieldString fldCOLVERSION
        {
            get { return this.Fields["COLVERSION"] as DalteRia.FieldString; }
        }

        /// <summary>
        /// COLCREATION and COLMODIF are date fields, unlike the other string and integer fields.
        /// </summary>
        public DalteRia.FieldDateTime fldCOLCREATION
        {
            get { return this.Fields["COLCREATION"] as DalteRia.FieldDateTime; }
        }

        public DalteRia.FieldDateTime fldCOLMODIF
        {
            get { return this.Fields["COLMODIF"] as DalteRia.FieldDateTime; }
        }

        public DalteRia.FieldString fldCOLDESC
        {
            get { return this.Fields["COLDESC"] as DalteRia.FieldString; }
        }
    }
}
