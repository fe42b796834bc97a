/*
 * Wraps the COLUMN rowset tree definition, whose root rowset is exposed as RCColumn. GetDefinition
 * and Create(app) find COLUMN through RowsetTreeDefs. Create(app, type) maps a chosen type in the
 * RowsetTree factory for one creation, and GetColumnNodeDefinition finds the SYSTCOL node in the
 * definition.
 */
using System;
using DalteRia ;

namespace sollazo.Internal
{
    [DalteRia.TypedInstanceClassAttribute("COLUMN", 100)]
    public abstract class BaseRepColumn : sollazo.BusinessObjets.StudioTypedRowsetTreeBase
    {
        public BaseRepColumn(IntPtr pobj) : base(pobj)
        {
        }

        public static DalteRia.RowsetTreeDef GetDefinition(DalteRia.Application app)
        {
            return (DalteRia.RowsetTreeDef)app.RowsetTreeDefs["COLUMN"];
        }

        public static RepColumn Create(DalteRia.Application app)
        {
            return app.RowsetTreeDefs["COLUMN"].RowsetTrees.Create() as RepColumn;
        }

        /// <summary>
        /// The swap is undone in finally, so only this one tree is built with type. A type not
        /// derived from RepColumn makes the result null.
        /// </summary>
        protected static RepColumn Create(DalteRia.Application app, System.Type type)
        {
            DalteRia.RowsetTree l_rowsetTree;

            DalteRia.RowsetTreeDef l_rowsetTreeDef = (DalteRia.RowsetTreeDef)app.RowsetTreeDefs["COLUMN"];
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

            return l_rowsetTree as RepColumn;
        }

        public static DalteRia.RowsetTreeDefNode GetColumnNodeDefinition(DalteRia.Application app)
        {
            DalteRia.RowsetTreeDef def = GetDefinition(app);
            // Returns null rather than calling FindNode when no COLUMN definition is found.
            return def == null ? null : def.FindNode("SYSTCOL");
        }
        public RCColumn rsColumn
        {
            get
            {
                return this.RootRowset as RCColumn;
            }
        }
    }
}
