/*
 * Typed base wrapper for rowset trees of the "APPMACRO" definition. It exposes the macro root
 * rowset and its parameter child rowset, and creates trees either as the registered class or as a
 * given subclass.
 */
using System;
using DalteRia;
using DalteRia.Toolkit.Window;
using misavia.BusinessObjets;

namespace misavia.Internal
{
	[TypedInstanceClass("APPMACRO", 100)]
	public abstract class BaseRepMacro : StudioTypedRowsetTreeBase
	{
        public BaseRepMacro(IntPtr pobj) : base(pobj) { }

        public static misavia.RepMacro Create(Application app)
        {
	        return app.RowsetTreeDefs["APPMACRO"].RowsetTrees.Add() as misavia.RepMacro;
        }

        protected static misavia.RepMacro Create(Application app, System.Type type)
		{
            // The factory mapping for this definition is swapped only while Add runs, and the
            // finally block puts it back even if Add throws.
            RowsetTreeDef def = app.RowsetTreeDefs["APPMACRO"];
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
            return obj as misavia.RepMacro;
		}

				public misavia.RCMacro rsMacro 
				{
					get {
							// The as cast gives null if the root rowset is not an RCMacro.
							return this.RootRowset as misavia.RCMacro;
						}
				}

				public misavia.RCMacroParameter rsMacroParameter 
				{
					get {
							// The node name "APPMACROQUEST" differs from the property name and
							// must match the tree definition exactly.
							return GetCurrentRowset(this.RowsetTreeDef.FindNode("APPMACROQUEST")) as misavia.RCMacroParameter;
						}
				}
	}
}
