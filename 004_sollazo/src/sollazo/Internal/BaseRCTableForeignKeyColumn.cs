/*
 * Typed wrapper for rows of SYSTTABLEFKCOL, holding a column's position and name. It works like
 * the foreign key wrapper: the definition is looked up by name, rowsets are created through that
 * definition, and fields are fetched by name with an as cast that yields null on a type mismatch.
 */
using System;
using DalteRia;

namespace sollazo.Internal {

    [TypedInstanceClassAttribute("SYSTTABLEFKCOL", 100)]
    public abstract class BaseRCTableForeignKeyColumn : DalteRia.TypedRowsetBase {
        public BaseRCTableForeignKeyColumn(IntPtr pobj)
            : base(pobj, new string[] { "COLPOS", "COLNAME" }) { }

        // Factory section

        public static DalteRia.RowsetDef GetDefinition(DalteRia.Application app) {
            return app.RowsetDefs[@"SYSTTABLEFKCOL"];
        }

        public static sollazo.RCTableForeignKeyColumn Create(DalteRia.Application app) {
            return (app.RowsetDefs[@"SYSTTABLEFKCOL"].Rowsets.Create() as sollazo.RCTableForeignKeyColumn);
        }

        /// <summary>
        /// Swaps type into the factory registration for this definition only while Create runs; the
        /// finally puts the earlier type back even when creation throws.
        /// </summary>
        protected static sollazo.RCTableForeignKeyColumn Create(DalteRia.Application app, Type type) {
            DalteRia.Rowset rs;
            DalteRia.RowsetDef rsdef = app.RowsetDefs[@"SYSTTABLEFKCOL"];
            DalteRia.TypedInstanceFactory factory = app.GetObjFactory(typeof(DalteRia.Rowset)) as DalteRia.TypedInstanceFactory;

            Type fcttype = factory.GetTypeAssociateWithRowsetDef(rsdef);
            factory.AddRowsetDef(rsdef, type); // Register current (out-of-framework) rowset type
            try {
                rs = rsdef.Rowsets.Create();
            }
            finally {
                factory.AddRowsetDef(rsdef, fcttype); // Restore temporary type
            }
            return rs as sollazo.RCTableForeignKeyColumn;
        }

        public DalteRia.FieldInt fldCOLPOS {
            get {
                return Fields[@"COLPOS"] as DalteRia.FieldInt;
            }
        }

        public DalteRia.FieldString fldCOLNAME {
            get {
                return Fields[@"COLNAME"] as DalteRia.FieldString;
            }
        }
    }
}
