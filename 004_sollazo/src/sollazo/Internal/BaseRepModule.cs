/*
 * Wraps a row set tree of the "MODULE" tree definition. The tree's root row set is exposed as an
 * RCModule. The static helpers find the tree definition and its "SYSTMODULE" node, and they create
 * trees either with the registered type or with a chosen subclass.
 */
using System;
using DalteRia;

namespace sollazo.Internal
{
       [TypedInstanceClass("MODULE", 100)]
    public abstract class BaseRepModule : BusinessObjets.StudioTypedRowsetTreeBase
    {
        public BaseRepModule(IntPtr pobj)
            : base(pobj)
        {
        }

        public static RowsetTreeDef GetDefinition(Application app)
        {
            return app.RowsetTreeDefs["MODULE"];
        }

        public static RepModule Create(Application app)
        {
            return app.RowsetTreeDefs["MODULE"].RowsetTrees.Create() as RepModule;
        }

        /// <summary>
        /// Works like the row set Create overloads but on the tree factory: it maps "MODULE" to the
        /// given type, creates one tree and restores the previous mapping in finally.
        /// </summary>
        protected static RepModule Create(Application app, Type type)
        {
            RowsetTree newRowset;
            RowsetTreeDef rsDef = app.RowsetTreeDefs["MODULE"];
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
            return newRowset as RepModule;
        }


        /// <summary>
        /// Returns null when the "MODULE" tree definition is not found. Otherwise it returns
        /// whatever FindNode gives for "SYSTMODULE".
        /// </summary>
        public static RowsetTreeDefNode GetModuleNodeDefinition(Application app)
        {
            RowsetTreeDefNode node;
            RowsetTreeDef def = GetDefinition(app);

            node = def == null ? null : def.FindNode("SYSTMODULE");
            return node;
        }

        public RCModule rsModule
        {
            get { return this.RootRowset as RCModule; }
        }

      }
}
