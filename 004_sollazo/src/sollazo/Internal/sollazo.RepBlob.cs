/*
 * Typed access to the BLOB rowset tree, whose root rowset is AppBlob and which has an AppBlobDesc
 * node. Static methods look up the tree definition or a node by name and create trees, optionally
 * of a chosen type. Instance properties return the root rowset and the AppBlobDesc rowset of the
 * current root line; RCBlob.DuplicateLine uses both, together with the tree's CurrentBlob.
 */
namespace sollazo.Internal
{
    using System;
    
    
    [global::DalteRia.TypedInstanceClassAttribute("BLOB", 100)]
    public abstract class BaseRepBlob : global::sollazo.BusinessObjets.StudioTypedRowsetTreeBase
    {
        public BaseRepBlob(System.IntPtr pobj) : 
                base(pobj)
        {
        }
        
        public static global::DalteRia.RowsetTreeDef GetDefinition(global::DalteRia.Application app)
        {
            return app.RowsetTreeDefs["BLOB"];
        }
        
        public static global::sollazo.RepBlob Create(global::DalteRia.Application app)
        {
            return app.RowsetTreeDefs["BLOB"].RowsetTrees.Create() as global::sollazo.RepBlob;
        }

        /// <summary>
        /// Uses the same swap-and-restore of the factory's registered type as the rowset factories,
        /// but through the rowset tree registration.
        /// </summary>
        protected static global::sollazo.RepBlob Create(global::DalteRia.Application app, global::System.Type type)
        {
            global::DalteRia.RowsetTreeDef _def = app.RowsetTreeDefs["BLOB"];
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
            return _tree as global::sollazo.RepBlob;
        }

        public static global::DalteRia.RowsetTreeDefNode GetBlobNodeDefinition(global::DalteRia.Application app)
        {
            global::DalteRia.RowsetTreeDef _def = GetDefinition(app);
            // Returns null when the BLOB definition is absent, instead of calling FindNode on it.
            return (_def == null) ? null : _def.FindNode("AppBlob");
        }

        public global::sollazo.RCBlob rsBlob
        {
            get
            {
                return RootRowset as global::sollazo.RCBlob;
            }
        }

        public static global::DalteRia.RowsetTreeDefNode GetAppBlobDescNodeDefinition(global::DalteRia.Application app)
        {
            global::DalteRia.RowsetTreeDef _def = GetDefinition(app);
            return (_def == null) ? null : _def.FindNode("AppBlobDesc");
        }

        public global::sollazo.RCAppBlobDesc rsAppBlobDesc
        {
            get
            {
                // Resolved through GetCurrentRowset on every access, so the result follows the
                // selected root line; callers re-read it after moving.
                return this.GetCurrentRowset(this.RowsetTreeDef.FindNode("AppBlobDesc")) as global::sollazo.RCAppBlobDesc;
            }
        }
    }
}
