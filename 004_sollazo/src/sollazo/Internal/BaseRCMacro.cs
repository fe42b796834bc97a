/*
 * Wraps a row set of the "Macro" definition with typed accessors over its nine named fields. The
 * constructor passes the native object pointer and the field names to TypedRowsetBase. Each fld
 * property then looks up one of those names in Fields and casts it to its field type. The static
 * members find the "Macro" definition in an Application and create new row sets from it, either
 * with the type the factory currently maps to it or with a subclass the caller chooses.
 */
using System;
using DalteRia;

namespace sollazo.Internal
{
       [TypedInstanceClass("Macro", 100)]
    public abstract class BaseRCMacro : TypedRowsetBase
    {
        public BaseRCMacro(IntPtr pobj)
            : base(pobj, new string[] { "APPSYSTNAME", "SECTFULLPATH", "APPNAME", "MACROUNIQUENAME", "MACROTYPE", 
                "MACROACCESS", "MACRORELNAME", "CARDNAME", "DEFINEDLANGLIST" })
        {
        }

        public static RowsetDef GetDefinition(Application app)
        {
            return app.RowsetDefs["Macro"];
        }

        /// <summary>
        /// The row set is created through the definition's own Rowsets collection, so its type is
        /// whatever the factory maps to "Macro" at that moment. The as cast gives null if that type
        /// is not an RCMacro.
        /// </summary>
        public static RCMacro Create(Application app)
        {
            return app.RowsetDefs["Macro"].Rowsets.Create() as RCMacro;
        }

        /// <summary>
        /// Temporarily maps the "Macro" definition to the given type in the shared row set factory
        /// so that Create builds an instance of that type. It then restores the type found before,
        /// and the finally block does this even when Create throws.
        /// </summary>
        protected static RCMacro Create(Application app, Type type)
        {
            Rowset newRowset;
            RowsetDef rsDef = app.RowsetDefs["Macro"];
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
            return newRowset as RCMacro;
        }
        /// <summary>
        /// Every accessor casts with as, so it yields null if the field under that name has another
        /// type.
        /// </summary>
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
        public FieldString fldMACROUNIQUENAME
        {
            get { return this.Fields["MACROUNIQUENAME"] as FieldString; }
        }
        public FieldInt fldMACROTYPE
        {
            get { return this.Fields["MACROTYPE"] as FieldInt; }
        }
        public FieldInt fldMACROACCESS
        {
            get { return this.Fields["MACROACCESS"] as FieldInt; }
        }
        public FieldString fldMACRORELNAME
        {
            get { return this.Fields["MACRORELNAME"] as FieldString; }
        }
        public FieldString fldCARDNAME
        {
            get { return this.Fields["CARDNAME"] as FieldString; }
        }
        public FieldString fldDEFINEDLANGLIST
        {
            get { return this.Fields["DEFINEDLANGLIST"] as FieldString; }
        }
    }
}
