/*
 * Wraps rows of the APPSTRATOM rowset definition in a typed object. The constructor gives the base
 * the list of field names, and the fld properties read each field back under the same name. The
 * static methods look the definition up by name on an application and create rowsets from it. The
 * second Create swaps in a different class for one creation only.
 */
using System;
using DalteRia;

namespace sollazo.Internal {
    /// <summary>
    /// misavia: RC_APPSTRATOM code
    /// </summary>
    [TypedInstanceClass("APPSTRATOM", 100)]
    public abstract class BaseRCAtomMessage : TypedRowsetBase
    {
    #region Constructor and Factory
        /// <summary>
        /// The field names listed here are the same strings the fld properties below look up, so
        /// adding or renaming a field means changing both places.
        /// </summary>
        public BaseRCAtomMessage(System.IntPtr pobj) : base(pobj, new string[] 
                {
                "APPSYSTNAME", 
                "SECTFULLPATH", 
                "MODNAME", 
                "DEFINEDLANGLIST", 
                "STRNAME", 
                "STRTYPE", 
                "STRNAMECASE", 
                "MODCODE" 
                }) 
        {
        }

        public static DalteRia.RowsetDef GetDefinition(DalteRia.Application app) 
        {
            return app.RowsetDefs["APPSTRATOM"];
        }

        /// <summary>
        /// Creates through whatever class the factory currently links to APPSTRATOM, and the as
        /// cast yields null when that object is not an RCAtomMessage.
        /// </summary>
        static public RCAtomMessage Create(DalteRia.Application app)
        {
            return app.RowsetDefs["APPSTRATOM"].Rowsets.Create() as RCAtomMessage;
        }

        /// <summary>
        /// The type passed in should derive from RCAtomMessage, because otherwise the as cast on
        /// the result returns null.
        /// </summary>
        protected static RCAtomMessage Create(DalteRia.Application app, System.Type type)
        {
            DalteRia.RowsetDef rowsetDef = app.RowsetDefs["APPSTRATOM"];
            TypedInstanceFactory instFactory = (app.GetObjFactory(typeof(DalteRia.Rowset))) as TypedInstanceFactory;
            // Keep the present link so it can be put back after this one creation.
            System.Type oldTypeName = instFactory.GetTypeAssociateWithRowsetDef(rowsetDef);

            instFactory.AddRowsetDef(rowsetDef, type);
            try
            {
                DalteRia.Rowset rowset = rowsetDef.Rowsets.Create();
                return rowset as RCAtomMessage;
            }
            finally
            {
                // Runs even when Create throws, so the factory never stays bound to the temporary
                // type.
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

        public DalteRia.FieldString fldMODNAME
        {
            get { return this.Fields["MODNAME"] as DalteRia.FieldString; }
        }

        public DalteRia.FieldString fldDEFINEDLANGLIST
        {
            get { return this.Fields["DEFINEDLANGLIST"] as DalteRia.FieldString; }
        }

        public DalteRia.FieldString fldSTRNAME
        {
            get { return this.Fields["STRNAME"] as DalteRia.FieldString; }
        }

        /// <summary>
        /// STRTYPE and MODCODE are integer fields, while the others are string fields.
        /// </summary>
        public DalteRia.FieldInt fldSTRTYPE
        {
            get { return this.Fields["STRTYPE"] as DalteRia.FieldInt; }
        }

        public DalteRia.FieldString fldSTRNAMECASE
        {
            get { return this.Fields["STRNAMECASE"] as DalteRia.FieldString; }
        }

        public DalteRia.FieldInt fldMODCODE
        {
            get { return this.Fields["MODCODE"] as DalteRia.FieldInt; }
        }
    }
}
