/*
 * Wraps a row set of the "SYSTAPPTXT" definition with typed access to its three columns: an
 * integer LANGUE and two strings. The static helpers resolve the definition from the Application
 * and create new row sets of it.
 */
using System;
using DalteRia;

namespace sollazo.Internal
{
       [TypedInstanceClass("SYSTAPPTXT", 100)]
    public abstract class BaseRCProgramLanguage : TypedRowsetBase
    {
        public BaseRCProgramLanguage(IntPtr pobj)
            : base(pobj, new string[] { "LANGUE", "APPFULLNAME", "APPDESC" })
        {
        }

        public static RowsetDef GetDefinition(Application app)
        {
            return app.RowsetDefs["SYSTAPPTXT"];
        }

        public static RCProgramLanguage Create(Application app)
        {
            return app.RowsetDefs["SYSTAPPTXT"].Rowsets.Create() as RCProgramLanguage;
        }

        /// <summary>
        /// Temporarily maps "SYSTAPPTXT" to the given type in the factory and creates a row set. It
        /// restores the previous mapping in finally, even if Create throws. The result is null if
        /// the object is not an RCProgramLanguage.
        /// </summary>
        protected static RCProgramLanguage Create(Application app, Type type)
        {
            Rowset newRowset;
            RowsetDef rsDef = app.RowsetDefs["SYSTAPPTXT"];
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
            return newRowset as RCProgramLanguage;
        }
        public FieldInt fldLANGUE
        {
            get { return this.Fields["LANGUE"] as FieldInt; }
        }
        public FieldString fldAPPFULLNAME
        {
            get { return this.Fields["APPFULLNAME"] as FieldString; }
        }
        public FieldString fldAPPDESC
        {
            get { return this.Fields["APPDESC"] as FieldString; }
        }
    }
}
