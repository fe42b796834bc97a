/*
 * Wraps a row set tree of the "PROGRAM" tree definition. The root row set is an RCProgram, and its
 * child nodes are "SYSTAPPTXT" and "SYSTMODULELST". The static methods return node definitions
 * from the tree definition, or null when it is missing. The instance properties return the current
 * row set of each child node.
 */
using System;
using DalteRia;

namespace sollazo.Internal
{
       [TypedInstanceClass("PROGRAM", 100)]
    public abstract class BaseRepProgram : BusinessObjets.StudioTypedRowsetTreeBase
    {
        public BaseRepProgram(IntPtr pobj)
            : base(pobj)
        {
        }

        public static RowsetTreeDef GetDefinition(Application app)
        {
            return app.RowsetTreeDefs["PROGRAM"];
        }

        public static RepProgram Create(Application app)
        {
            return app.RowsetTreeDefs["PROGRAM"].RowsetTrees.Create() as RepProgram;
        }

        /// <summary>
        /// Creates a tree with the given type by temporarily changing the tree factory's mapping
        /// for "PROGRAM". The finally block restores the earlier type.
        /// </summary>
        protected static RepProgram Create(Application app, Type type)
        {
            RowsetTree newRowset;
            RowsetTreeDef rsDef = app.RowsetTreeDefs["PROGRAM"];
            TypedInstanceFactory factory = app.GetObjFactory(typeof(RowsetTree)) as TypedInstanceFactory;
            Type oldrowType = factory.GetTypeAssociateWithRowsetTreeDef(rsDef);

            factory.AddRowsetTreeDef(rsDef, type);
            try
            {
                newRowset = rsDef.RowsetTrees.Create();
            }
            finally
            {
                factory.AddRowsetTreeDef(rsDef, oldrowType);
            }
            return newRowset as RepProgram;
        }

        /// <summary>
        /// Each static node lookup first checks that the "PROGRAM" definition exists and returns
        /// null if it does not.
        /// </summary>
        public static RowsetTreeDefNode GetProgramNodeDefinition(Application app)
        {
            RowsetTreeDefNode node;
            RowsetTreeDef def = GetDefinition(app);

            node = def == null ? null : def.FindNode("SYSTAPP");
            return node;
        }

        public RCProgram rsProgram
        {
            get { return this.RootRowset as RCProgram; }
        }

        public static RowsetTreeDefNode GetProgramLanguageNodeDefinition(Application app)
        {
            RowsetTreeDefNode node;
            RowsetTreeDef def = GetDefinition(app);

            node = def == null ? null : def.FindNode("SYSTAPPTXT");
            return node;
        }

        /// <summary>
        /// The instance properties look up their node on this tree's own RowsetTreeDef, with no
        /// null check. They return the row set current at that node, cast with as.
        /// </summary>
        public RCProgramLanguage rsProgramLanguage
        {
            get { return this.GetCurrentRowset(this.RowsetTreeDef.FindNode("SYSTAPPTXT")) as RCProgramLanguage; }
        }

        public static RowsetTreeDefNode GetProgramModuleNodeDefinition(Application app)
        {
            RowsetTreeDefNode node;
            RowsetTreeDef def = GetDefinition(app);

            node = def == null ? null : def.FindNode("SYSTMODULELST");
            return node;
        }

        public RCProgramModule rsProgramModule
        {
            get { return this.GetCurrentRowset(this.RowsetTreeDef.FindNode("SYSTMODULELST")) as RCProgramModule; }
        }
	}
}
