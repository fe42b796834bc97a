using System;
using DalteRia;

namespace misavia.Internal
{
	/// <summary>
	/// Base class for DalteRia typed row tree class 'SECTION' (100).<para/>

	/// Do not use this class in code.
	/// </summary>
	[TypedInstanceClass("SECTION", 100)]
	public abstract class BaseRepSection : misavia.BusinessObjets.StudioTypedRowsetTreeBase
	{
		/// <summary>
		/// Create a <see cref="BaseRepSection"/>
		/// </summary>
		public BaseRepSection(IntPtr pobj) : base(pobj)
		{
		}
		/// <summary>
		/// Static method to create a <see cref="RepSection"/>
		/// </summary>
		/// <returns></returns>
		public static RepSection Create(Application app)
		{
			// Returns null when the factory is mapped to a type other than RepSection, since the
			// result goes through "as".
			return app.RowsetTreeDefs["SECTION"].RowsetTrees.Add() as RepSection;
		}
		/// <summary>
		/// Static method to create a 'type' type instance
		/// </summary>
		protected static RepSection Create(Application app, Type type)
		{
			RowsetTree row;
			RowsetTreeDef rowDef = app.RowsetTreeDefs["SECTION"];
			TypedInstanceFactory rowFactory = (TypedInstanceFactory)app.GetObjFactory(typeof(RowsetTree));
			// Saved first so the registration can be put back after the one temporary swap.
			Type defaultType = rowFactory.GetTypeAssociateWithRowsetTreeDef(rowDef);
			// Only the Add below is built as the requested type; every other caller keeps the
			// default mapping.
			rowFactory.AddRowsetTreeDef(rowDef, type);
			try
			{
				row = rowDef.RowsetTrees.Add();
			}
			finally
			{
				// Runs even when Add throws, so a failed create never leaves the factory pointing
				// at the other type.
				rowFactory.AddRowsetTreeDef(rowDef, defaultType);
			}
			return row as RepSection;
		}

		/// <summary>
		/// Strongly typed document root rowset (Type is <see cref="RCSection"/>)
		/// </summary>
		public RCSection rsSection
		{
			get
			{
				return RootRowset as RCSection;
			}
		}
	}
}
