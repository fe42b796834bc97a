/*
 * Typed access to the LISTVIEWCARD rowset tree. The abstract base resolves the tree definition and
 * its node of the same name, and creates trees through the application's definitions. It exposes
 * the root rowset as RCListviewRowsetTree. RepListviewRowsetTree is registered for the same name
 * with 200, against the base's 100, and adds no members.
 */
namespace sollazo.Internal
{
    using System;
    
    
    [global::DalteRia.TypedInstanceClassAttribute("LISTVIEWCARD", 100)]
    public abstract class BaseRepListviewRowsetTree : global::sollazo.BusinessObjets.StudioTypedRowsetTreeBase
    {
        public BaseRepListviewRowsetTree(System.IntPtr pobj) : 
                base(pobj)
        {
        }
        
        public static global::DalteRia.RowsetTreeDef GetDefinition(global::DalteRia.Application app)
        {
            return app.RowsetTreeDefs["LISTVIEWCARD"];
        }
        
        public static global::sollazo.RepListviewRowsetTree Create(global::DalteRia.Application app)
        {
            return app.RowsetTreeDefs["LISTVIEWCARD"].RowsetTrees.Create() as global::sollazo.RepListviewRowsetTree;
        }

        /// <summary>
        /// Swaps the factory's registered tree type for the given one around a single Create and
        /// restores it in finally, so an exception cannot leave the replacement registered. The as
        /// cast gives null for a tree that is not a RepListviewRowsetTree.
        /// </summary>
        protected static global::sollazo.RepListviewRowsetTree Create(global::DalteRia.Application app, global::System.Type type)
        {
            global::DalteRia.RowsetTreeDef _def = app.RowsetTreeDefs["LISTVIEWCARD"];
            global::DalteRia.TypedInstanceFactory _own_factory
                        = app.GetObjFactory(typeof(DalteRia.RowsetTree)) as global::DalteRia.TypedInstanceFactory;
            global::System.Type own_type = _own_factory.GetTypeAssociateWithRowsetTreeDef(_def);
            _own_factory.AddRowsetTreeDef(_def, type);
            global::DalteRia.RowsetTree _tree;
            try
            {
                _tree = _def.RowsetTrees.Create();
            }
            finally
            {
                _own_factory.AddRowsetTreeDef(_def, own_type);
            }
            return _tree as global::sollazo.RepListviewRowsetTree;
        }

        public static global::DalteRia.RowsetTreeDefNode GetListviewRowsetTreeNodeDefinition(global::DalteRia.Application app)
        {
            global::DalteRia.RowsetTreeDef _def = GetDefinition(app);
            // The node looked up has the same name as the tree. Null comes back when the tree
            // definition itself is missing.
            return (_def == null) ? null : _def.FindNode("LISTVIEWCARD");
        }

        public global::sollazo.RCListviewRowsetTree rsListviewRowsetTree
        {
            get
            {
                // The as cast yields null when the root rowset is of some other type.
                return RootRowset as global::sollazo.RCListviewRowsetTree;
            }
        }
    }
}

namespace sollazo
{
    
    
    [global::DalteRia.TypedInstanceClassAttribute("LISTVIEWCARD", 200)]
    public class RepListviewRowsetTree : global::sollazo.Internal.BaseRepListviewRowsetTree
    {
        public RepListviewRowsetTree(System.IntPtr pobj) : 
                base(pobj)
        {
        }
    }
}
