/*
 * Gives typed access to rows of the "RmvTblFldFromGrp" rowset definition, which has six string
 * columns and the integer QUSTATE. Callers use the concrete RCRmvTblFldFromGrp. The abstract base
 * binds the column names, looks the definition up on an Application and creates rows through the
 * application's typed-instance factory for Rowset. RepRmvTblFldFromGrp reads its root rowset as
 * this type.
 */
using System;
using DalteRia;

namespace sollazo
{
    #region Typed RCRmvTblFldFromGrp Definition

    [DalteRia.TypedInstanceClassAttribute("RmvTblFldFromGrp", 200)]
    public class RCRmvTblFldFromGrp : sollazo.Internal.BaseRCRmvTblFldFromGrp
    {
        public RCRmvTblFldFromGrp(System.IntPtr pobj) : 
                base(pobj)
        {
        }
    }
    #endregion
}

namespace sollazo.Internal
{
    #region Typed RCRmvTblFldFromGrp Description

    /// <summary>
    /// Registered under the same definition name as the concrete class, with a different number in
    /// the attribute.
    /// </summary>
    [DalteRia.TypedInstanceClassAttribute("RmvTblFldFromGrp", 100)]
    public abstract class BaseRCRmvTblFldFromGrp : DalteRia.TypedRowsetBase
    {
        /// <summary>
        /// The base rowset binds to the columns named here. The properties below look the columns
        /// up by these names, so each name must match its column.
        /// </summary>
        public BaseRCRmvTblFldFromGrp(System.IntPtr pobj) : 
                base(pobj, new string[] {
                "APPSYSTNAME", 
                "SECTFULLPATH", 
                "MODNAME", 
                "GRPNAME", 
                "QUNAME", 
                "TABLENAME", 
                "QUSTATE"})
        {
        }

        public static DalteRia.RowsetDef GetDefinition(DalteRia.Application app)
        {
            return app.RowsetDefs["RmvTblFldFromGrp"];
        }

        public static RCRmvTblFldFromGrp Create(DalteRia.Application app)
        {
            return app.RowsetDefs["RmvTblFldFromGrp"].Rowsets.Create() as RCRmvTblFldFromGrp;
        }

        /// <summary>
        /// Maps the given type to this definition in the shared factory for one creation and
        /// restores the earlier type in finally, even when Create throws. The result is null unless
        /// the created row derives from RCRmvTblFldFromGrp.
        /// </summary>
        protected static RCRmvTblFldFromGrp Create(DalteRia.Application app, Type type)
        {
            DalteRia.Rowset row;
            DalteRia.RowsetDef def = app.RowsetDefs["RmvTblFldFromGrp"];
            Type defTypeOld;
            DalteRia.TypedInstanceFactory typedFactory = app.GetObjFactory(typeof(DalteRia.Rowset)) as DalteRia.TypedInstanceFactory;
            defTypeOld = typedFactory.GetTypeAssociateWithRowsetDef(def);
            typedFactory.AddRowsetDef(def, type);
            try
            {
                row = def.Rowsets.Create();
            }
            finally
            {
                typedFactory.AddRowsetDef(def, defTypeOld);
            }
            return row as RCRmvTblFldFromGrp;
        }

        #region fields

        /// <summary>
        /// Each property uses an "as" cast, so it returns null if its column is absent or holds
        /// another field type.
        /// </summary>
        public DalteRia.FieldString fldAPPSYSTNAME
        { get { return this.Fields["APPSYSTNAME"] as DalteRia.FieldString; } }

        public DalteRia.FieldString fldSECTFULLPATH
        { get { return this.Fields["SECTFULLPATH"] as DalteRia.FieldString; } }

        public DalteRia.FieldString fldMODNAME
        { get { return this.Fields["MODNAME"] as DalteRia.FieldString; } }

        public DalteRia.FieldString fldGRPNAME
        { get { return this.Fields["GRPNAME"] as DalteRia.FieldString; } }

        public DalteRia.FieldString fldQUNAME
        { get { return this.Fields["QUNAME"] as DalteRia.FieldString; } }

        public DalteRia.FieldString fldTABLENAME
        { get { return this.Fields["TABLENAME"] as DalteRia.FieldString; } }

        public DalteRia.FieldInt fldQUSTATE
        { get { return this.Fields["QUSTATE"] as DalteRia.FieldInt; } }

        #endregion
    }
    #endregion
}
