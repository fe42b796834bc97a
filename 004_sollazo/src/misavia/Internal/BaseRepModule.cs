/*
 * Typed base wrapper for "MODULE" rowset trees. It creates trees from that definition, optionally
 * as a subclass through a temporary factory type swap, and exposes the module root rowset.
 */
using System;
using DalteRia;
using DalteRia.Toolkit.Window;
using misavia.BusinessObjets;

namespace misavia.Internal
{
	[TypedInstanceClass("MODULE", 100)]
	public abstract class BaseRepModule : StudioTypedRowsetTreeBase
	{
        public BaseRepModule(IntPtr pobj) : base(pobj) { }

        public static misavia.RepModule Create(Application app)
        {
	        return app.RowsetTreeDefs["MODULE"].RowsetTrees.Add() as misavia.RepModule;
        }

        protected static misavia.RepModule Create(Application app, System.Type type)
		{
            // The definition is looked up by name in the application's RowsetTreeDefs collection.
            RowsetTreeDef def = app.RowsetTreeDefs["MODULE"];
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
                // The finally block restores the saved mapping, including when Add throws.
                factory.AddRowsetTreeDef(def, oldType);
            }
            return obj as misavia.RepModule;
		}

				public misavia.RCModule rsModule 
				{
					get {
							// The as cast yields null on a type mismatch.
							return this.RootRowset as misavia.RCModule;
						}
				}
	}
}
