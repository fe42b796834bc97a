/*
 * Typed wrapper for rows of the SYSTTABLEFK definition, whose columns hold a foreign key's name,
 * name case, related table name, type and two description texts. The constructor passes the
 * wrapped object pointer and that column list to TypedRowsetBase. The static methods look the
 * definition up by name in app.RowsetDefs and create rowsets from it. Each fld property fetches
 * one column by name and casts it with as, so it yields null if the field has another type.
 */
using System;
using DalteRia;

namespace sollazo.Internal {

    [TypedInstanceClassAttribute("SYSTTABLEFK", 100)]
    public abstract class BaseRCTableForeignKey : DalteRia.TypedRowsetBase {
        public BaseRCTableForeignKey(IntPtr pobj)
            : base(pobj, new string[] { "FKNAME", "FKNAMECASE", "RELTABLENAME", "FKTYPE", "FKDESC", "FKSDESC" }) { }

        // Factory section

        public static DalteRia.RowsetDef GetDefinition(DalteRia.Application app) {
            return app.RowsetDefs[@"SYSTTABLEFK"];
        }

        public static sollazo.RCTableForeignKey Create(DalteRia.Application app) {
            return (app.RowsetDefs[@"SYSTTABLEFK"].Rowsets.Create() as sollazo.RCTableForeignKey);
        }

        /// <summary>
        /// Registers type with the Rowset factory for this definition just long enough for Create
        /// to build that class. The finally then restores the type that was registered before, so a
        /// throwing Create does not leave the registration changed. The result is null if the
        /// created object is not a RCTableForeignKey.
        /// </summary>
        protected static sollazo.RCTableForeignKey Create(DalteRia.Application app, Type type) {
            DalteRia.Rowset rs;
            DalteRia.RowsetDef rsdef = app.RowsetDefs[@"SYSTTABLEFK"];
            DalteRia.TypedInstanceFactory factory = app.GetObjFactory(typeof(DalteRia.Rowset)) as DalteRia.TypedInstanceFactory;

            Type fcttype = factory.GetTypeAssociateWithRowsetDef(rsdef);
            factory.AddRowsetDef(rsdef, type); // Register current (out-of-framework) rowset type
            try {
                rs = rsdef.Rowsets.Create();
            }
            finally {
                factory.AddRowsetDef(rsdef, fcttype); // Restore temporary type
            }
            return rs as sollazo.RCTableForeignKey;
        }

        public DalteRia.FieldString fldFKNAME {
            get {
                return Fields[@"FKNAME"] as DalteRia.FieldString;
            }
        }

        public DalteRia.FieldString fldFKNAMECASE {
            get {
                return Fields[@"FKNAMECASE"] as DalteRia.FieldString;
            }
        }

        public DalteRia.FieldString fldRELTABLENAME {
            get {
                return Fields[@"RELTABLENAME"] as DalteRia.FieldString;
            }
        }

        public DalteRia.FieldInt fldFKTYPE {
            get {
                return Fields[@"FKTYPE"] as DalteRia.FieldInt;
            }
        }

        public DalteRia.FieldString fldFKDESC {
            get {
                return Fields[@"FKDESC"] as DalteRia.FieldString;
            }
        }

        public DalteRia.FieldString fldFKSDESC {
            get {
                return Fields[@"FKSDESC"] as DalteRia.FieldString;
            }
        }
    }
}
