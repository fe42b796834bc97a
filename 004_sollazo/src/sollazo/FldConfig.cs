/*
 * Gives typed access to rows of the "FldConfig" rowset definition. Callers use the concrete
 * RCFldConfig. The abstract base lists the four column names, looks the definition up on an
 * Application and exposes each column as a typed field. Rows are created through the application's
 * typed-instance factory, and the result is cast to RCFldConfig.
 */
using System;
using DalteRia;

namespace sollazo
{
    #region Typed RCFldConfig Definition

    [DalteRia.TypedInstanceClassAttribute("FldConfig", 200)]
    public class RCFldConfig : sollazo.Internal.BaseRCFldConfig
    {
        public RCFldConfig(System.IntPtr pobj) : 
                base(pobj)
        {
        }
    }
    #endregion
}

namespace sollazo.Internal
{
    #region Typed RCFldConfig Description

    /// <summary>
    /// Registered under the same definition name as RCFldConfig but with a different number in the
    /// attribute.
    /// </summary>
    [DalteRia.TypedInstanceClassAttribute("FldConfig", 100)]
    public abstract class BaseRCFldConfig : DalteRia.TypedRowsetBase
    {
        /// <summary>
        /// The base rowset binds to the columns named in this array. Each property below uses an
        /// "as" cast, so it returns null if its column is absent or holds another field type.
        /// </summary>
        public BaseRCFldConfig(System.IntPtr pobj) : 
                base(pobj, new string[] {
                "FieldConfigurationGroupName", 
                "FieldConfigurationFieldName", 
                "FieldConfigurationPrompt", 
                "FieldConfigurationState"})
        {
        }

        public static DalteRia.RowsetDef GetDefinition(DalteRia.Application app)
        {
            return app.RowsetDefs["FldConfig"];
        }

        public static RCFldConfig Create(DalteRia.Application app)
        {
            return app.RowsetDefs["FldConfig"].Rowsets.Create() as RCFldConfig;
        }

        /// <summary>
        /// Temporarily maps the definition to the given type in the shared factory so that one row
        /// of that type is created. The previous mapping is put back in finally, even when Create
        /// throws. The result is null unless the created row derives from RCFldConfig.
        /// </summary>
        protected static RCFldConfig Create(DalteRia.Application app, Type type)
        {
            DalteRia.Rowset row;
            DalteRia.RowsetDef def = app.RowsetDefs["FldConfig"];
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
            return row as RCFldConfig;
        }
        /// <summary>
        /// The property names differ from the column names; this one reads
        /// FieldConfigurationGroupName.
        /// </summary>
        public DalteRia.FieldString fldRowsetName
        { get { return this.Fields["FieldConfigurationGroupName"] as DalteRia.FieldString; } }

        public DalteRia.FieldString fldFieldName
        { get { return this.Fields["FieldConfigurationFieldName"] as DalteRia.FieldString; } }

        public DalteRia.FieldString fldPrompt
        { get { return this.Fields["FieldConfigurationPrompt"] as DalteRia.FieldString; } }

        public DalteRia.FieldInt fldState
        { get { return this.Fields["FieldConfigurationState"] as DalteRia.FieldInt; } }

    }
    #endregion
}
