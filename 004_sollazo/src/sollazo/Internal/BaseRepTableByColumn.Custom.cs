/*
 * Typed access to the TableByColumn rowset tree definition of a DalteRia application. Static
 * helpers fetch that definition, create tree instances from it, and look up its nodes for the
 * table, columns, indexes, index columns, foreign keys and foreign key columns. Each node helper
 * returns null when the definition is missing. Instance properties cast the root rowset, or the
 * current rowset of a named node, to the matching typed rowset class, which gives null when the
 * cast does not fit. The protected Create overload registers a caller-chosen type with the
 * instance factory for the duration of one creation.
 */
using System;
using DalteRia;

namespace sollazo.Internal
{
    public abstract class BaseRepTableByColumn : sollazo.BusinessObjets.StudioTypedRowsetTreeBase
    {
        public BaseRepTableByColumn(System.IntPtr pobj)
            : base(pobj)
        {
        }

        /// <summary>
        /// Looks the definition up by the name TableByColumn; the node helpers below treat a null
        /// result as "no definition".
        /// </summary>
        public static DalteRia.RowsetTreeDef GetDefinition(DalteRia.Application app)
        {
            return (DalteRia.RowsetTreeDef)app.RowsetTreeDefs["TableByColumn"];
        }

        /// <summary>
        /// Creates the tree through the definition's RowsetTrees collection, so the type registered
        /// with the factory decides the instance class. The as-cast returns null if that instance
        /// is not a RepTableByColumn.
        /// </summary>
        public static RepTableByColumn Create(DalteRia.Application app)
        {
            DalteRia.RowsetTree rst;
            DalteRia.RowsetTreeDef rstd = (DalteRia.RowsetTreeDef)app.RowsetTreeDefs["TableByColumn"];

            rst = rstd.RowsetTrees.Create();
            return rst as RepTableByColumn;
        }

        /// <summary>
        /// Swaps the factory's type for this definition to the given type and creates the tree. It
        /// then restores the previous type in finally, so the swap does not outlive the call even
        /// when creation throws.
        /// </summary>
        protected static RepTableByColumn Create(DalteRia.Application app, System.Type type)
        {
            DalteRia.RowsetTree rst;
            DalteRia.RowsetTreeDef rstd = (DalteRia.RowsetTreeDef)app.RowsetTreeDefs["TableByColumn"];

            System.Type typeOld;
            TypedInstanceFactory instFact = app.GetObjFactory(typeof(DalteRia.RowsetTree)) as TypedInstanceFactory;
            typeOld = instFact.GetTypeAssociateWithRowsetTreeDef(rstd);
            instFact.AddRowsetTreeDef(rstd, type);

            try
            {
                rst = rstd.RowsetTrees.Create();
            }
            finally
            {
                instFact.AddRowsetTreeDef(rstd, typeOld);
            }

            return rst as RepTableByColumn;
        }

        /// <summary>
        /// Returns null if GetDefinition finds nothing; otherwise returns the node named
        /// TableByColumn, cast to RowsetTreeDefNode.
        /// </summary>
        public static DalteRia.RowsetTreeDefNode GetTableByColumnNodeDefinition(DalteRia.Application app)
        {
            DalteRia.RowsetTreeDefNode rstdn;
            DalteRia.RowsetTreeDef rstd = BaseRepTableByColumn.GetDefinition(app);

            rstdn = rstd == null ? null : (DalteRia.RowsetTreeDefNode)rstd.FindNode("TableByColumn");

            return rstdn;
        }

        /// <summary>
        /// The tree's root rowset as the typed TableByColumn rowset, or null if it is of another
        /// type.
        /// </summary>
        public RCTableByColumn rsTableByColumn
        {
            get
            {
                return this.RootRowset as RCTableByColumn;
            }
        }

        public static DalteRia.RowsetTreeDefNode GetTableColumnNodeDefinition(DalteRia.Application app)
        {
            DalteRia.RowsetTreeDefNode rstdn;
            DalteRia.RowsetTreeDef rstd = BaseRepTableByColumn.GetDefinition(app);

            rstdn = rstd == null ? null : (DalteRia.RowsetTreeDefNode)rstd.FindNode("SYSTTABLECOL");

            return rstdn;
        }

        /// <summary>
        /// Finds the node through this instance's own RowsetTreeDef on every read, not through the
        /// application lookup the static helpers use.
        /// </summary>
        public RCTableColumn rsTableColumn
        {
            get
            {
                return this.GetCurrentRowset(this.RowsetTreeDef.FindNode("SYSTTABLECOL")) as RCTableColumn;
            }
        }

        /// <summary>
        /// The index, index column, foreign key and foreign key column members below follow the
        /// same pattern as the column pair, each with its own node name.
        /// </summary>
        public static DalteRia.RowsetTreeDefNode GetTableIndexNodeDefinition(DalteRia.Application app)
        {
            DalteRia.RowsetTreeDefNode rstdn;
            DalteRia.RowsetTreeDef rstd = BaseRepTableByColumn.GetDefinition(app);

            rstdn = rstd == null ? null : (DalteRia.RowsetTreeDefNode)rstd.FindNode("SYSTTABLEIND");

            return rstdn;
        }

        public RCTableIndex rsTableIndex
        {
            get
            {
                return this.GetCurrentRowset(this.RowsetTreeDef.FindNode("SYSTTABLEIND")) as RCTableIndex;
            }
        }

        public static DalteRia.RowsetTreeDefNode GetTableIndexColumnNodeDefinition(DalteRia.Application app)
        {
            DalteRia.RowsetTreeDefNode rstdn;
            DalteRia.RowsetTreeDef rstd = BaseRepTableByColumn.GetDefinition(app);

            rstdn = rstd == null ? null : (DalteRia.RowsetTreeDefNode)rstd.FindNode("SYSTTABLEINDCOL");

            return rstdn;
        }

        public RCTableIndexColumn rsTableIndexColumn
        {
            get
            {
                return this.GetCurrentRowset(this.RowsetTreeDef.FindNode("SYSTTABLEINDCOL")) as RCTableIndexColumn;
            }
        }

        public static DalteRia.RowsetTreeDefNode GetTableForeignKeyNodeDefinition(DalteRia.Application app)
        {
            DalteRia.RowsetTreeDefNode rstdn;
            DalteRia.RowsetTreeDef rstd = BaseRepTableByColumn.GetDefinition(app);

            rstdn = rstd == null ? null : (DalteRia.RowsetTreeDefNode)rstd.FindNode("SYSTTABLEFK");

            return rstdn;
        }

        public RCTableForeignKey rsTableForeignKey
        {
            get
            {
                return this.GetCurrentRowset(this.RowsetTreeDef.FindNode("SYSTTABLEFK")) as RCTableForeignKey;
            }
        }

        public static DalteRia.RowsetTreeDefNode GetTableForeignKeyColumnNodeDefinition(DalteRia.Application app)
        {
            DalteRia.RowsetTreeDefNode rstdn;
            DalteRia.RowsetTreeDef rstd = BaseRepTableByColumn.GetDefinition(app);

            rstdn = rstd == null ? null : (DalteRia.RowsetTreeDefNode)rstd.FindNode("SYSTTABLEFKCOL");

            return rstdn;
        }

        public RCTableForeignKeyColumn rsTableForeignKeyColumn
        {
            get
            {
                return this.GetCurrentRowset(this.RowsetTreeDef.FindNode("SYSTTABLEFKCOL")) as RCTableForeignKeyColumn;
            }
        }
    }
}
