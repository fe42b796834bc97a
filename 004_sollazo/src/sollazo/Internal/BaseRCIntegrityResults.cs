using System;

namespace sollazo.Internal
{
    /// <summary>
    /// Rowset for project IntegrityResults
    /// </summary>
    [DalteRia.TypedInstanceClass("IntegrityResults", 100)]
    public abstract class BaseRCIntegrityResults : DalteRia.TypedRowsetBase
    {
        /// <summary>
        /// The order of these names must match the field order of the IntegrityResults definition.
        /// </summary>
        public BaseRCIntegrityResults(IntPtr pobj) : 
        base(pobj, new string[] {"IntegrityErrorNumber",

"IntegritySeverity",

"IntegrityOccurence",

"IntegrityErrorID",

"IntegrityComponent",

"IntegrityComponentName",

"IntegrityCategory",

"IntegrityPK",

"IntegrityParams",

"IntegrityMessage",

"IntegrityResolution",

"IntegrityLocation",
}) {}
        /// <summary>
        /// Return rowset definition for project IntegrityResults
        /// </summary>
        public static DalteRia.RowsetDef GetDefinition(DalteRia.Application app)
        {
            return app.RowsetDefs["IntegrityResults"];
        }

        /// <summary>
        /// Create a new IntegrityResults rowset in the current application
        /// </summary>
        public static RCIntegrityResults Create(DalteRia.Application app)
        {
          // The result is null when the registered factory creates a type that is not
          // RCIntegrityResults.
          return app.RowsetDefs["IntegrityResults"].Rowsets.Create() as RCIntegrityResults;
        }
        /// <summary>
        /// Create a new IntegrityResults rowset in the typed application associated with
        /// the type given
        /// </summary>
        protected static RCIntegrityResults Create(DalteRia.Application app, Type type)
        {
          // Maps the definition to the given type just for this creation. The finally block
          // restores the previous mapping, even if creation throws.
          DalteRia.Rowset rs;
          DalteRia.RowsetDef def = app.RowsetDefs["IntegrityResults"];
          Type typeTemp;
          DalteRia.TypedInstanceFactory fact = app.GetObjFactory(typeof(DalteRia.Rowset)) as DalteRia.TypedInstanceFactory;

          typeTemp = fact.GetTypeAssociateWithRowsetDef(def);
          fact.AddRowsetDef(def, type);
          try
          {
            rs = def.Rowsets.Create();
          }
          finally
          {
            fact.AddRowsetDef(def, typeTemp);
          }
          return rs as RCIntegrityResults;
        }
        /// <summary>
        /// Get strong typed field
        /// </summary>
        public DalteRia.FieldDecimal fldIntegrityErrorNumber
        {
            // Each accessor returns null when the field is missing or has a different field type.
            get { return Fields["IntegrityErrorNumber"] as DalteRia.FieldDecimal; }
        }

        /// <summary>
        /// Get strong typed field
        /// </summary>
        public DalteRia.FieldInt fldIntegritySeverity
        {
            get { return Fields["IntegritySeverity"] as DalteRia.FieldInt; }
        }

        /// <summary>
        /// Get strong typed field
        /// </summary>
        public DalteRia.FieldInt fldIntegrityOccurence
        {
            get { return Fields["IntegrityOccurence"] as DalteRia.FieldInt; }
        }

        /// <summary>
        /// Get strong typed field
        /// </summary>
        public DalteRia.FieldInt fldIntegrityErrorID
        {
            get { return Fields["IntegrityErrorID"] as DalteRia.FieldInt; }
        }

        /// <summary>
        /// Get strong typed field
        /// </summary>
        public DalteRia.FieldInt fldIntegrityComponent
        {
            get { return Fields["IntegrityComponent"] as DalteRia.FieldInt; }
        }

        /// <summary>
        /// Get strong typed field
        /// </summary>
        public DalteRia.FieldString fldIntegrityComponentName
        {
            get { return Fields["IntegrityComponentName"] as DalteRia.FieldString; }
        }

        /// <summary>
        /// Get strong typed field
        /// </summary>
        public DalteRia.FieldInt fldIntegrityCategory
        {
            get { return Fields["IntegrityCategory"] as DalteRia.FieldInt; }
        }

        /// <summary>
        /// Get strong typed field
        /// </summary>
        public DalteRia.FieldString fldIntegrityPK
        {
            get { return Fields["IntegrityPK"] as DalteRia.FieldString; }
        }

        /// <summary>
        /// Get strong typed field
        /// </summary>
        public DalteRia.FieldString fldIntegrityParams
        {
            get { return Fields["IntegrityParams"] as DalteRia.FieldString; }
        }

        /// <summary>
        /// Get strong typed field
        /// </summary>
        public DalteRia.FieldString fldIntegrityMessage
        {
            get { return Fields["IntegrityMessage"] as DalteRia.FieldString; }
        }

        /// <summary>
        /// Get strong typed field
        /// </summary>
        public DalteRia.FieldString fldIntegrityResolution
        {
            get { return Fields["IntegrityResolution"] as DalteRia.FieldString; }
        }

        /// <summary>
        /// Get strong typed field
        /// </summary>
        public DalteRia.FieldString fldIntegrityLocation
        {
            get { return Fields["IntegrityLocation"] as DalteRia.FieldString; }
        }
    }
}
