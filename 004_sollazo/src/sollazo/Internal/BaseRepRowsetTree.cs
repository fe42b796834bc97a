/*
 * Wraps the CARD rowset tree definition, whose MODCARD node holds the root rowset and whose
 * MODCARDGRP node supplies a second rowset. The root is exposed as RCRowsetTree, and the
 * MODCARDGRP rowset, taken from GetCurrentRowset, as RCRowsetTreeDefNode. These match the typed
 * rowset classes registered under those same names. Create(app, type) maps a chosen type in the
 * factory for one creation and then restores the previous one.
 */
using System;
using DalteRia ;

namespace sollazo.Internal
{
    [DalteRia.TypedInstanceClassAttribute("CARD", 100)]
    public abstract class BaseRepRowsetTree : sollazo.BusinessObjets.StudioTypedRowsetTreeBase
    {
        public BaseRepRowsetTree(System.IntPtr pobj) : base(pobj)
        {
        }

        public static DalteRia.RowsetTreeDef GetDefinition(DalteRia.Application app)
        {
            return (DalteRia.RowsetTreeDef)app.RowsetTreeDefs["CARD"];
        }

        public static RepRowsetTree Create(DalteRia.Application app)
        {
            return app.RowsetTreeDefs["CARD"].RowsetTrees.Create() as RepRowsetTree;
        }

        /// <summary>
        /// The previous type is put back in finally, so the override cannot outlive this call. The
        /// result is null unless the created tree is a RepRowsetTree.
        /// </summary>
        protected static RepRowsetTree Create(DalteRia.Application app, System.Type type)
        {
            DalteRia.RowsetTree l_rowsetTree;

            DalteRia.RowsetTreeDef l_rowsetTreeDef = (DalteRia.RowsetTreeDef)app.RowsetTreeDefs["CARD"];
            System.Type l_currentType;

            DalteRia.TypedInstanceFactory l_currentFactory = (app.GetObjFactory(typeof(DalteRia.RowsetTree)) as DalteRia.TypedInstanceFactory);
            l_currentType = l_currentFactory.GetTypeAssociateWithRowsetTreeDef(l_rowsetTreeDef);
            l_currentFactory.AddRowsetTreeDef(l_rowsetTreeDef, type);

            try
            {
                l_rowsetTree = l_rowsetTreeDef.RowsetTrees.Create();
            }
            finally
            {
                l_currentFactory.AddRowsetTreeDef(l_rowsetTreeDef, l_currentType);
            }

            return l_rowsetTree as RepRowsetTree;
        }

        public static DalteRia.RowsetTreeDefNode GetRowsetTreeNodeDefinition(DalteRia.Application app)
        {
            DalteRia.RowsetTreeDef def = GetDefinition(app);
            return def == null ? null : def.FindNode("MODCARD");
        }
        public RCRowsetTree rsRowsetTree
        {
            get
            {
                return this.RootRowset as RCRowsetTree;
            }
        }

        public static DalteRia.RowsetTreeDefNode GetRowsetTreeDefNodeNodeDefinition(DalteRia.Application app)
        {
            DalteRia.RowsetTreeDef def = GetDefinition(app);
            return def == null ? null : def.FindNode("MODCARDGRP");
        }
        public RCRowsetTreeDefNode rsRowsetTreeDefNode
        {
            get
            {
                // Null whenever the current MODCARDGRP rowset is not an RCRowsetTreeDefNode.
                return this.GetCurrentRowset(this.RowsetTreeDef.FindNode("MODCARDGRP")) as RCRowsetTreeDefNode;
            }
        }
    }
}
