/*
 * Typed wrapper for APPSTRATOMLANG rowsets, whose LANGUE, STRDESC and MODCODE fields it passes to
 * the base and exposes through fld properties. Its Create overloads build rowsets from the named
 * definition; the overload taking a type links that type to the definition only while one rowset
 * is created, then restores the previous link.
 */
using System;
using DalteRia;

namespace sollazo.Internal {
    /// <summary>
    /// misavia: RC_APPSTRATOMLANG code
    /// </summary>
    [TypedInstanceClass("APPSTRATOMLANG", 100)]
    public abstract class BaseRCAtomMessageLanguage : TypedRowsetBase
    {
    #region Constructor and Factory
        /// <summary>
        /// Names here must match the strings the fld properties use.
        /// </summary>
        public BaseRCAtomMessageLanguage(System.IntPtr pobj) : base(pobj, new string[] 
                {
                "LANGUE", 
                "STRDESC", 
                "MODCODE" 
                }) 
        {
        }

        public static DalteRia.RowsetDef GetDefinition(DalteRia.Application app) 
        {
            return app.RowsetDefs["APPSTRATOMLANG"];
        }

        static public RCAtomMessageLanguage Create(DalteRia.Application app)
        {
            return app.RowsetDefs["APPSTRATOMLANG"].Rowsets.Create() as RCAtomMessageLanguage;
        }

        protected static RCAtomMessageLanguage Create(DalteRia.Application app, System.Type type)
        {
            DalteRia.RowsetDef rowsetDef = app.RowsetDefs["APPSTRATOMLANG"];
            // The Rowset object factory is cast to TypedInstanceFactory so the type link can be
            // read and changed.
            TypedInstanceFactory instFactory = (app.GetObjFactory(typeof(DalteRia.Rowset))) as TypedInstanceFactory;
            System.Type oldTypeName = instFactory.GetTypeAssociateWithRowsetDef(rowsetDef);

            instFactory.AddRowsetDef(rowsetDef, type);
            try
            {
                DalteRia.Rowset rowset = rowsetDef.Rowsets.Create();
                return rowset as RCAtomMessageLanguage;
            }
            finally
            {
                // Restores the saved type in finally, whether or not creation succeeded.
                instFactory.AddRowsetDef(rowsetDef, oldTypeName);
            }
        }
    #endregion

        /// <summary>
        /// LANGUE is read as an integer field; the as cast gives null if the definition declares
        /// another field type.
        /// </summary>
        public DalteRia.FieldInt fldLANGUE
        {
            get { return this.Fields["LANGUE"] as DalteRia.FieldInt; }
        }

        public DalteRia.FieldString fldSTRDESC
        {
            get { return this.Fields["STRDESC"] as DalteRia.FieldString; }
        }

        public DalteRia.FieldInt fldMODCODE
        {
            get { return this.Fields["MODCODE"] as DalteRia.FieldInt; }
        }
    }
}
