/*
 * Typed wrapper over the SECTION rowset tree definition, with lookup and creation helpers, a
 * temporary type override for creation, and access to the SYSTSECTION node and the root rowset.
 */
using System;

using DalteRia;

namespace sollazo.Internal
{
	[DalteRia.TypedInstanceClass("SECTION", 100)]
	public abstract class BaseRepSection : sollazo.BusinessObjets.StudioTypedRowsetTreeBase
	{
		public BaseRepSection(IntPtr pobj) : base(pobj)
		{
		}

		public static DalteRia.RowsetTreeDef GetDefinition(DalteRia.Application app)
		{
			return app.RowsetTreeDefs["SECTION"];
		}

		public static RepSection Create(DalteRia.Application app)
		{
			return app.RowsetTreeDefs["SECTION"].RowsetTrees.Create() as RepSection;
		}

		/// <summary>
		/// Registers type for the SECTION tree only while one tree is created; the finally block
		/// puts the previous class back even when creation fails.
		/// </summary>
		protected static RepSection Create(DalteRia.Application app, Type type)
		{
			DalteRia.RowsetTree rowsetTree;
			DalteRia.RowsetTreeDef rowsetTreeDef = app.RowsetTreeDefs["SECTION"];
			DalteRia.TypedInstanceFactory factory = app.GetObjFactory(typeof(DalteRia.RowsetTree)) as DalteRia.TypedInstanceFactory;
			Type previousType = factory.GetTypeAssociateWithRowsetTreeDef(rowsetTreeDef);
			factory.AddRowsetTreeDef(rowsetTreeDef, type);
			try
			{
				rowsetTree = rowsetTreeDef.RowsetTrees.Create();
			}
			finally
			{
				factory.AddRowsetTreeDef(rowsetTreeDef, previousType);
			}
			return rowsetTree as RepSection;
		}

		/// <summary>
		/// Returns null when the application has no SECTION tree definition, instead of calling
		/// FindNode on null.
		/// </summary>
		public static DalteRia.RowsetTreeDefNode GetSectionNodeDefinition(DalteRia.Application app)
		{
			DalteRia.RowsetTreeDef rowsetTreeDef = GetDefinition(app);
			if (rowsetTreeDef == null)
			{
				return null;
			}
			return rowsetTreeDef.FindNode("SYSTSECTION");
		}

		public RCSection rsSection
		{
			get
			{
				return this.RootRowset as RCSection;
			}
		}
	}
}
