/*
 * Base for SYSTMENUITEM rowset trees: creates trees through the application's tree definitions and
 * exposes the root and current SYSTMENUITEMTXT rowsets as typed objects. The second Create
 * temporarily changes the factory's type for that definition while adding a tree.
 */
using System;
using DalteRia;
using DalteRia.Toolkit.Window;
using sollazo.BusinessObjets;

namespace sollazo.Internal
{
	/// <summary>
	/// Priority 100 base for SYSTMENUITEM trees.
	/// </summary>
	[TypedInstanceClass("SYSTMENUITEM", 100)]
	public abstract class BaseRepMenuItem : StudioTypedRowsetTreeBase
	{
        public BaseRepMenuItem(IntPtr pobj) : base(pobj) { }

        public static sollazo.RepMenuItem Create(Application app)
        {
	        // Null if the added tree is not a RepMenuItem.
	        return app.RowsetTreeDefs["SYSTMENUITEM"].RowsetTrees.Add() as sollazo.RepMenuItem;
        }

        /// <summary>
        /// Temporary type override for SYSTMENUITEM, restored in finally.
        /// </summary>
        protected static sollazo.RepMenuItem Create(Application app, System.Type type)
		{
            RowsetTreeDef def = app.RowsetTreeDefs["SYSTMENUITEM"];
            RowsetTree obj;
            DalteRia.TypedInstanceFactory factory = app.GetObjFactory(typeof(RowsetTree)) as DalteRia.TypedInstanceFactory;
            // Saved so the association can be put back once the tree exists.
            System.Type oldType = factory.GetTypeAssociateWithRowsetTreeDef(def);
            factory.AddRowsetTreeDef(def, type);
            try
            {
                obj = def.RowsetTrees.Add();
            }
            finally
            {
                // Runs even if Add throws, so later SYSTMENUITEM trees get the earlier type again.
                factory.AddRowsetTreeDef(def, oldType);
            }
            return obj as sollazo.RepMenuItem;
		}

				public sollazo.RCMenuItem rsMenuItem 
				{
					get {
							return this.RootRowset as sollazo.RCMenuItem;
						}
				}

				public sollazo.RCMenuItemLanguage rsMenuItemLanguage 
				{
					get {
							// Finds the node by name on each read; null if its current rowset is
							// not an RCMenuItemLanguage.
							return GetCurrentRowset(this.RowsetTreeDef.FindNode("SYSTMENUITEMTXT")) as sollazo.RCMenuItemLanguage;
						}
				}
	}
}
