/*
 * Typed wrapper over the SYSTEM rowset tree definition. It finds the definition, creates trees
 * from it, exposes the SYSTSYST node definition and casts the root rowset to RCSystem.
 */
using System;

using DalteRia;

namespace sollazo.Internal
{
	[DalteRia.TypedInstanceClass("SYSTEM", 100)]
	public abstract class BaseRepSystem : sollazo.BusinessObjets.StudioTypedRowsetTreeBase
	{
		public BaseRepSystem(IntPtr pobj) : base(pobj)
		{
		}

		public static DalteRia.RowsetTreeDef GetDefinition(DalteRia.Application app)
		{
			return app.RowsetTreeDefs["SYSTEM"];
		}

		public static RepSystem Create(DalteRia.Application app)
		{
			return app.RowsetTreeDefs["SYSTEM"].RowsetTrees.Create() as RepSystem;
		}

		/// <summary>
		/// Same temporary-override pattern: type is bound to the SYSTEM definition for one creation
		/// and the prior binding is restored in finally, so a throw cannot leave the override in
		/// place.
		/// </summary>
		protected static RepSystem Create(DalteRia.Application app, Type type)
		{
			DalteRia.RowsetTree rowsetTree;
			DalteRia.RowsetTreeDef rowsetTreeDef = app.RowsetTreeDefs["SYSTEM"];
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
			return rowsetTree as RepSystem;
		}

		public static DalteRia.RowsetTreeDefNode GetSystemNodeDefinition(DalteRia.Application app)
		{
			DalteRia.RowsetTreeDef rowsetTreeDef = GetDefinition(app);
			if (rowsetTreeDef == null)
			{
				return null;
			}
			return rowsetTreeDef.FindNode("SYSTSYST");
		}

		/// <summary>
		/// Null when the root rowset is not an RCSystem.
		/// </summary>
		public RCSystem rsSystem
		{
			get
			{
				return this.RootRowset as RCSystem;
			}
		}
	}
}
