/*
 * Typed access to the HTMLFILE rowset tree. It creates trees of that definition and reaches the
 * tree's root rowset and its current HTMLFILEASSIGN rowset.
 */
namespace sollazo.Internal
{
    using DalteRia;
    using sollazo.BusinessObjets;
    using sollazo.Internal;
    using System;

    [TypedInstanceClass("HTMLFILE", 100)]
    public abstract class BaseRepHtmlFile : StudioTypedRowsetTreeBase
    {
        public BaseRepHtmlFile(IntPtr pobj) : base(pobj)
        {
        }

        static public DalteRia.RowsetTreeDef GetDefinition(DalteRia.Application app)
        {
            return app.RowsetTreeDefs["HTMLFILE"];
        }

        public static RepHtmlFile Create(DalteRia.Application app)
        {
            return (app.RowsetTreeDefs["HTMLFILE"].RowsetTrees.Add() as RepHtmlFile);
        }

        /// <summary>
        /// Temporarily maps the HTMLFILE definition to the caller's type in the RowsetTree factory
        /// so that Add builds an instance of that type. The finally block puts the previous mapping
        /// back even when Add throws. The result is null when the built tree does not derive from
        /// RepHtmlFile.
        /// </summary>
        protected static RepHtmlFile Create(DalteRia.Application app, Type type)
        {
            DalteRia.RowsetTreeDef def = app.RowsetTreeDefs["HTMLFILE"];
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
            return (tree as RepHtmlFile);
        }

        public RCHtmlFile rsHtmlFile
        {
            get
            {
                return (this.RootRowset as RCHtmlFile);
            }
        }

        public RCHtmlFileAssignation rsHtmlFileAssignation
        {
            get
            {
                // Looks up the HTMLFILEASSIGN node and returns the rowset that is current for it.
                // The cast yields null when that rowset is not an RCHtmlFileAssignation.
                DalteRia.Rowset currentRowset = base.GetCurrentRowset(base.RowsetTreeDef.FindNode("HTMLFILEASSIGN"));
                return (currentRowset as RCHtmlFileAssignation);
            }
        }
    }
}
