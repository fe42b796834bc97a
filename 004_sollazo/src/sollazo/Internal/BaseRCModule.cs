/*
 * Wraps a row set of the "SYSTMODULE" definition and gives typed access to its eleven columns. The
 * names passed to the base constructor are the same names the fld properties later look up in
 * Fields. These columns include string, integer and date fields. GetDefinition and the two Create
 * overloads resolve the definition by its fixed key in the Application. The protected overload
 * swaps the factory's type mapping around a single creation so a chosen subclass is built.
 */
using System;
using DalteRia;

namespace sollazo.Internal
{
       [TypedInstanceClass("SYSTMODULE", 100)]
    public abstract class BaseRCModule : TypedRowsetBase
    {
        public BaseRCModule(IntPtr pobj)
            : base(pobj, new string[] { "APPSYSTNAME", "SECTFULLPATH", "MODNAME", "MODNAMECASE", "MODFULLNAME", 
                "MODTYPE", "AUTHOR", "CREATIONDATE", "LASTMODIFDATE", "MODDESC", "MODTYPECREATE" })
        {
        }

        public static RowsetDef GetDefinition(Application app)
        {
            return app.RowsetDefs["SYSTMODULE"];
        }

        /// <summary>
        /// The type of the new row set depends on the current factory mapping for "SYSTMODULE". The
        /// result is null when that type is not an RCModule.
        /// </summary>
        public static RCModule Create(Application app)
        {
            return app.RowsetDefs["SYSTMODULE"].Rowsets.Create() as RCModule;
        }

        /// <summary>
        /// Saves the type currently associated with the definition, registers the requested type,
        /// and creates the row set. It then re-registers the saved type in finally, so the mapping
        /// is restored even if creation fails. The mapping lives in the Application's factory and
        /// is shared, so it holds the requested type only while this call runs.
        /// </summary>
        protected static RCModule Create(Application app, Type type)
        {
            Rowset newRowset;
            RowsetDef rsDef = app.RowsetDefs["SYSTMODULE"];
            TypedInstanceFactory factory = app.GetObjFactory(typeof(Rowset)) as TypedInstanceFactory;
            Type oldrowType = factory.GetTypeAssociateWithRowsetDef(rsDef);

            factory.AddRowsetDef(rsDef, type);
            try
            {
                newRowset = rsDef.Rowsets.Create();
            }
            finally
            {
                factory.AddRowsetDef(rsDef, oldrowType);
            }
            return newRowset as RCModule;
        }
        public FieldString fldAPPSYSTNAME
        {
            get { return this.Fields["APPSYSTNAME"] as FieldString; }
        }
        public FieldString fldSECTFULLPATH
        {
            get { return this.Fields["SECTFULLPATH"] as FieldString; }
        }
        public FieldString fldMODNAME
        {
            get { return this.Fields["MODNAME"] as FieldString; }
        }
        public FieldString fldMODNAMECASE
        {
            get { return this.Fields["MODNAMECASE"] as FieldString; }
        }
        public FieldString fldMODFULLNAME
        {
            get { return this.Fields["MODFULLNAME"] as FieldString; }
        }
        public FieldInt fldMODTYPE
        {
            get { return this.Fields["MODTYPE"] as FieldInt; }
        }
        public FieldString fldAUTHOR
        {
            get { return this.Fields["AUTHOR"] as FieldString; }
        }
        /// <summary>
        /// The two date columns are exposed as FieldDateTime. If the definition declares them with
        /// another field type, these getters return null.
        /// </summary>
        public FieldDateTime fldCREATIONDATE
        {
            get { return this.Fields["CREATIONDATE"] as FieldDateTime; }
        }
        public FieldDateTime fldLASTMODIFDATE
        {
            get { return this.Fields["LASTMODIFDATE"] as FieldDateTime; }
        }
        public FieldString fldMODDESC
        {
            get { return this.Fields["MODDESC"] as FieldString; }
        }
        public FieldInt fldMODTYPECREATE
        {
            get { return this.Fields["MODTYPECREATE"] as FieldInt; }
        }
    }
}
