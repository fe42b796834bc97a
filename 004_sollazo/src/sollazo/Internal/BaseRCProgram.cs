/*
 * Gives typed access to a row set of the "SYSTAPP" definition, which has nineteen named columns.
 * The constructor gives TypedRowsetBase the native pointer and the full list of column names, and
 * each fld property reads one of them back from Fields. Most columns are strings; APPCREATION and
 * APPMODIF are dates, and APPFUNCTION and APPLOCK are integers. The static helpers look up the
 * definition by the key "SYSTAPP" and create row sets through its Rowsets collection. The
 * protected Create overload lets a subclass be built in place of the registered type.
 */
using System;
using DalteRia;

namespace sollazo.Internal
{
     [TypedInstanceClass("SYSTAPP", 100)]
    public abstract class BaseRCProgram : TypedRowsetBase
    {
        /// <summary>
        /// Every property below looks up its field by one of these names, so a name added here
        /// needs a matching property. A property whose name is missing here returns null.
        /// </summary>
        public BaseRCProgram(IntPtr pobj)
            : base(pobj, new string[] { "APPSYSTNAME", "SECTFULLPATH", "APPNAME", "APPNAMECASE", "APPSDESC", 
                "APPDEFQV", "APPAUTHOR", "DEFINEDLANGLIST", "APPVERSION", 
                "APPCREATION", "APPSUBSYSTNAME", "APPMODIF", "APPNOTES", "APPFUNCTION", 
                "APPLOCK", "APPMENUNAME", "APPDEFQH", "APPDEFIMP", "APPDEFLST" })
        {
        }

        public static RowsetDef GetDefinition(Application app)
        {
            return app.RowsetDefs["SYSTAPP"];
        }

        public static RCProgram Create(Application app)
        {
            return app.RowsetDefs["SYSTAPP"].Rowsets.Create() as RCProgram;
        }

        /// <summary>
        /// Swaps the factory mapping for "SYSTAPP" to the given type, creates one row set and
        /// restores the earlier mapping in finally. If creation throws, the mapping is still put
        /// back and the exception propagates. The as cast returns null when the created object does
        /// not derive from RCProgram.
        /// </summary>
        protected static RCProgram Create(Application app, Type type)
        {
            Rowset newRowset;
            RowsetDef rsDef = app.RowsetDefs["SYSTAPP"];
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
            return newRowset as RCProgram;
        }
        public FieldString fldAPPSYSTNAME
        {
            get { return this.Fields["APPSYSTNAME"] as FieldString; }
        }
        public FieldString fldSECTFULLPATH
        {
            get { return this.Fields["SECTFULLPATH"] as FieldString; }
        }
        public FieldString fldAPPNAME
        {
            get { return this.Fields["APPNAME"] as FieldString; }
        }
        public FieldString fldAPPNAMECASE
        {
            get { return this.Fields["APPNAMECASE"] as FieldString; }
        }
        public FieldString fldAPPSDESC
        {
            get { return this.Fields["APPSDESC"] as FieldString; }
        }
        public FieldString fldAPPDEFQV
        {
            get { return this.Fields["APPDEFQV"] as FieldString; }
        }
        public FieldString fldAPPAUTHOR
        {
            get { return this.Fields["APPAUTHOR"] as FieldString; }
        }
        public FieldString fldDEFINEDLANGLIST
        {
            get { return this.Fields["DEFINEDLANGLIST"] as FieldString; }
        }
        public FieldString fldAPPVERSION
        {
            get { return this.Fields["APPVERSION"] as FieldString; }
        }
        public FieldDateTime fldAPPCREATION
        {
            get { return this.Fields["APPCREATION"] as FieldDateTime; }
        }
        public FieldString fldAPPSUBSYSTNAME
        {
            get { return this.Fields["APPSUBSYSTNAME"] as FieldString; }
        }
        public FieldDateTime fldAPPMODIF
        {
            get { return this.Fields["APPMODIF"] as FieldDateTime; }
        }
        public FieldString fldAPPNOTES
        {
            get { return this.Fields["APPNOTES"] as FieldString; }
        }
        /// <summary>
        /// The integer columns come back as FieldInt; the as cast returns null when the stored
        /// field type differs.
        /// </summary>
        public FieldInt fldAPPFUNCTION
        {
            get { return this.Fields["APPFUNCTION"] as FieldInt; }
        }
        public FieldInt fldAPPLOCK
        {
            get { return this.Fields["APPLOCK"] as FieldInt; }
        }
        public FieldString fldAPPMENUNAME
        {
            get { return this.Fields["APPMENUNAME"] as FieldString; }
        }
        public FieldString fldAPPDEFQH
        {
            get { return this.Fields["APPDEFQH"] as FieldString; }
        }
        public FieldString fldAPPDEFIMP
        {
            get { return this.Fields["APPDEFIMP"] as FieldString; }
        }
        public FieldString fldAPPDEFLST
        {
            get { return this.Fields["APPDEFLST"] as FieldString; }
        }
    }
}
