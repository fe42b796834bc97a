/*
 * Wraps the RmvTblFldFromGrp rowset. The abstract base gives TypedRowsetBase a native pointer and
 * seven column names, of which QUSTATE is an integer field and the rest are string fields. Create
 * builds a default rowset from the definition. The protected Create temporarily binds a different
 * class to the definition in the application's shared factory and restores the prior binding in a
 * finally block. RCRmvTblFldFromGrp is the concrete class bound to the definition.
 */
using System;
using DalteRia;
using DevComponents.DotNetBar;

namespace misavia.Internal
{
    /// <summary>
    /// Rowset RmvTblFldFromGrp wrapper.
    /// </summary>
    [TypedInstanceClass("RmvTblFldFromGrp", 100)]
    public abstract class BaseRCRmvTblFldFromGrp : TypedRowsetBase
    {
       #region Predefined Code

        /// <summary>
        /// The class constructor.
        /// </summary>
        public BaseRCRmvTblFldFromGrp(IntPtr pobj) : base(pobj, new string[] {"APPSYSTNAME", "SECTFULLPATH", "MODNAME", "GRPNAME", "QUNAME", "TABLENAME", "QUSTATE"}) {}
        /// <summary>
        /// Creates rowset RmvTblFldFromGrp.
        /// </summary>
        public static RCRmvTblFldFromGrp Create(Application app)
        {
            // The definition is looked up by its mixed-case name exactly as written. Null is
            // returned if the created object is not an RCRmvTblFldFromGrp.
            return app.RowsetDefs["RmvTblFldFromGrp"].Rowsets.Create(RowsetType.Default) as RCRmvTblFldFromGrp;
        }
        /// <summary>
        /// [Protected method] Creates rowset RmvTblFldFromGrp with specific rowset class type.
        /// </summary>
        /// <param name="app">Current application object.</param>
        /// <param name="type">Rowset class type.</param>
        protected static RCRmvTblFldFromGrp Create( Application app, Type type)
        {
            Rowset pRowset;
            // Both factory methods use the same definition name, so they act on the same entry in
            // RowsetDefs.
            RowsetDef pRowsetDef = app.RowsetDefs["RmvTblFldFromGrp"];
            // Change the rowset class type temporarily
            TypedInstanceFactory pFactory = app.GetObjFactory(typeof(Rowset)) as TypedInstanceFactory;
            Type oldType = pFactory.GetTypeAssociateWithRowsetDef(pRowsetDef);
            // From here until the finally block, the shared factory builds this definition as
            // `type` for every caller.
            pFactory.AddRowsetDef(pRowsetDef, type);
            try
            {
                pRowset = pRowsetDef.Rowsets.Create(RowsetType.Default);
            }
            finally
            {
                // Puts the saved binding back even if creation threw, so plain Create calls keep
                // their usual class.
                pFactory.AddRowsetDef(pRowsetDef, oldType);
            }
            // Null if `type` does not derive from RCRmvTblFldFromGrp.
            return pRowset as RCRmvTblFldFromGrp;
        }
        public FieldString fldAPPSYSTNAME
        {
            get{ return this.Fields["APPSYSTNAME"] as FieldString;}
        }

        public FieldString fldSECTFULLPATH
        {
            get{ return this.Fields["SECTFULLPATH"] as FieldString;}
        }

        public FieldString fldMODNAME
        {
            get{ return this.Fields["MODNAME"] as FieldString;}
        }

        public FieldString fldGRPNAME
        {
            get{ return this.Fields["GRPNAME"] as FieldString;}
        }

        public FieldString fldQUNAME
        {
            get{ return this.Fields["QUNAME"] as FieldString;}
        }

        public FieldString fldTABLENAME
        {
            get{ return this.Fields["TABLENAME"] as FieldString;}
        }

        public FieldInt fldQUSTATE
        {
            // QUSTATE is the only column read as an integer field. The lookup by name is repeated
            // on each access.
            get{ return this.Fields["QUSTATE"] as FieldInt;}
        }
       #endregion Predefined Code
    }
}
namespace misavia
{    
    /// <summary>
    /// RCRmvTblFldFromGrp custom class.
    /// </summary>
    [TypedInstanceClass("RmvTblFldFromGrp", 200)]
    public class RCRmvTblFldFromGrp : misavia.Internal.BaseRCRmvTblFldFromGrp
    {
        /// <summary>
        /// The class constructor.
        /// </summary>
        public RCRmvTblFldFromGrp(IntPtr pobj) : base(pobj) { }
    }
}
