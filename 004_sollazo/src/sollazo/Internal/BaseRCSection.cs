/*
 * Gives typed access to a row set of the "SYSTSECTION" definition, with eight columns: six strings
 * and two dates. The constructor registers the column names with TypedRowsetBase, and each fld
 * property fetches one of them from Fields by name and casts it. GetDefinition and Create work
 * through the Application's RowsetDefs under the "SYSTSECTION" key.
 */
using System;
using DalteRia;

namespace sollazo.Internal
{
     [TypedInstanceClass("SYSTSECTION", 100)]
    public abstract class BaseRCSection : TypedRowsetBase
    {
        public BaseRCSection(IntPtr pobj)
            : base(pobj, new string[] { "APPSYSTNAME", "SECTFULLPATH", "SECTNAME", "SECTFULLNAME", "FATHERSECT", 
                "SECTDESC", "SECTCREATION", "LASTMODIFDATE" })
        {
        }

        public static RowsetDef GetDefinition(Application app)
        {
            return app.RowsetDefs["SYSTSECTION"];
        }

        /// <summary>
        /// The created row set takes the type the factory currently maps to "SYSTSECTION". The cast
        /// gives null if that type is not an RCSection.
        /// </summary>
        public static RCSection Create(Application app)
        {
            return app.RowsetDefs["SYSTSECTION"].Rowsets.Create() as RCSection;
        }

        /// <summary>
        /// Registers the requested type for the definition, creates one row set and re-registers
        /// the prior type in finally. That way a failed creation does not leave the shared factory
        /// mapping changed.
        /// </summary>
        protected static RCSection Create(Application app, Type type)
        {
            Rowset newRowset;
            RowsetDef rsDef = app.RowsetDefs["SYSTSECTION"];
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
            return newRowset as RCSection;
        }
        public FieldString fldAPPSYSTNAME
        {
            get { return this.Fields["APPSYSTNAME"] as FieldString; }
        }
        public FieldString fldSECTFULLPATH
        {
            get { return this.Fields["SECTFULLPATH"] as FieldString; }
        }
        public FieldString fldSECTNAME
        {
            get { return this.Fields["SECTNAME"] as FieldString; }
        }
        public FieldString fldSECTFULLNAME
        {
            get { return this.Fields["SECTFULLNAME"] as FieldString; }
        }
        public FieldString fldFATHERSECT
        {
            get { return this.Fields["FATHERSECT"] as FieldString; }
        }
        public FieldString fldSECTDESC
        {
            get { return this.Fields["SECTDESC"] as FieldString; }
        }
        public FieldDateTime fldSECTCREATION
        {
            get { return this.Fields["SECTCREATION"] as FieldDateTime; }
        }
        public FieldDateTime fldLASTMODIFDATE
        {
            get { return this.Fields["LASTMODIFDATE"] as FieldDateTime; }
        }
    }
}
