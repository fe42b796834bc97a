/*
 * Typed base wrapper for "METASCRIPT" rowset trees. It creates new trees, optionally as a given
 * subclass through a temporary factory mapping, and exposes the single root rowset.
 */
using System;
using DalteRia;
using DalteRia.Toolkit.Window;
using misavia.BusinessObjets;

namespace misavia.Internal
{
	[TypedInstanceClass("METASCRIPT", 100)]
	public abstract class BaseRepMetaScript : StudioTypedRowsetTreeBase
	{
        public BaseRepMetaScript(IntPtr pobj) : base(pobj) { }

        public static misavia.RepMetaScript Create(Application app)
        {
	        return app.RowsetTreeDefs["METASCRIPT"].RowsetTrees.Add() as misavia.RepMetaScript;
        }

        protected static misavia.RepMetaScript Create(Application app, System.Type type)
		{
            // The previous class for the definition is restored in finally, so a failing Add
            // cannot leave the substitute type registered.
            RowsetTreeDef def = app.RowsetTreeDefs["METASCRIPT"];
            RowsetTree obj;
            DalteRia.TypedInstanceFactory factory = app.GetObjFactory(typeof(RowsetTree)) as DalteRia.TypedInstanceFactory;
            System.Type oldType = factory.GetTypeAssociateWithRowsetTreeDef(def);
            factory.AddRowsetTreeDef(def, type);
            try
            {
                obj = def.RowsetTrees.Add();
            }
            finally
            {
                factory.AddRowsetTreeDef(def, oldType);
            }
            return obj as misavia.RepMetaScript;
		}

				public misavia.RCMetaScript rsMetaScript 
				{
					get {
							// Null when the root rowset is not an RCMetaScript.
							return this.RootRowset as misavia.RCMetaScript;
						}
				}
	}
}
