/*
 * Typed wrapper for the GROUP rowset tree. The attribute binds the class to the GROUP definition,
 * and the factories add a new tree from that definition. The properties return the root rowset, or
 * the current rowset of a named child node, cast to its typed class. Each property looks its node
 * up on every call, so the result follows whichever parent line is current.
 */
namespace misavia.Internal
{
    using DalteRia;
    using DalteRia.Toolkit;
    using misavia.BusinessObjets;
    using misavia.Internal;
    using System;

    [TypedInstanceClass("GROUP", 100)]
    public abstract class BaseRepRowset : StudioTypedRowsetTreeBase
    {
        public BaseRepRowset(IntPtr pobj) : base(pobj)
        {
        }

        /// <summary>
        /// Adds a tree through whatever type the factory currently maps to GROUP. The as cast
        /// yields null if that type is not a RepRowset.
        /// </summary>
        public static RepRowset Create(DalteRia.Application app)
        {
            return (app.RowsetTreeDefs["GROUP"].RowsetTrees.Add() as RepRowset);
        }

        /// <summary>
        /// Maps the GROUP definition to the given type just long enough for Add to build an
        /// instance of that type. The finally block restores the earlier mapping even when Add
        /// throws, so later Create calls are not affected. The result is null if the new tree is
        /// not a RepRowset.
        /// </summary>
        protected static RepRowset Create(DalteRia.Application app, Type type)
        {
            DalteRia.RowsetTreeDef def = app.RowsetTreeDefs["GROUP"];
            TypedInstanceFactory factory = app.GetObjFactory(typeof(DalteRia.RowsetTree)) as TypedInstanceFactory;
            Type typeAssociateWithRowsetTreeDef = factory.GetTypeAssociateWithRowsetTreeDef(def);
            factory.AddRowsetTreeDef(def, type);
            DalteRia.RowsetTree tree = null;
            try
            {
                tree = def.RowsetTrees.Add();
            }
            finally
            {
                factory.AddRowsetTreeDef(def, typeAssociateWithRowsetTreeDef);
            }
            return (tree as RepRowset);
        }

        public RCRowset rsRowset
        {
            get
            {
                return (this.RootRowset as RCRowset);
            }
        }

        public RCRowsetLanguage rsRowsetLanguage
        {
            get
            {
                // GetCurrentRowset returns the child rowset under the node's current parent line.
                // The as cast gives null when that rowset is of another class.
                DalteRia.Rowset currentRowset = base.GetCurrentRowset(base.RowsetTreeDef.FindNode("GRPMODGRPTXT"));
                return (currentRowset as RCRowsetLanguage);
            }
        }

        public RCRowsetControl rsRowsetControl
        {
            get
            {
                DalteRia.Rowset currentRowset = base.GetCurrentRowset(base.RowsetTreeDef.FindNode("GRPAPPCTL"));
                return (currentRowset as RCRowsetControl);
            }
        }

        public RCRowsetField rsRowsetField
        {
            get
            {
                DalteRia.Rowset currentRowset = base.GetCurrentRowset(base.RowsetTreeDef.FindNode("GRPAPPQUEST"));
                return (currentRowset as RCRowsetField);
            }
        }

        public RCRowsetFieldLanguage rsRowsetFieldLanguage
        {
            get
            {
                DalteRia.Rowset currentRowset = base.GetCurrentRowset(base.RowsetTreeDef.FindNode("GRPAPPQUESTTXT"));
                return (currentRowset as RCRowsetFieldLanguage);
            }
        }

        public RCSystemFieldLanguage rsSystemFieldLanguage
        {
            get
            {
                DalteRia.Rowset currentRowset = base.GetCurrentRowset(base.RowsetTreeDef.FindNode("SYSQUESTTXT"));
                return (currentRowset as RCSystemFieldLanguage);
            }
        }
    }
}
