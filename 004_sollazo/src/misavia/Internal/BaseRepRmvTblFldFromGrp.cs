using System;
using DalteRia;

namespace misavia.Internal
{
	/// <summary>
	/// Base class for DalteRia typed row tree class 'RmvTblFldFromGrp' (100).<para/>

	/// Do not use this class in code.
	/// </summary>
	[TypedInstanceClass("RmvTblFldFromGrp", 100)]
	public abstract class BaseRepRmvTblFldFromGrp : misavia.BusinessObjets.StudioTypedRowsetTreeBase
	{
		/// <summary>
		/// Create a <see cref="BaseRepRmvTblFldFromGrp"/>
		/// </summary>
		public BaseRepRmvTblFldFromGrp(IntPtr pobj) : base(pobj)
		{
		}
		/// <summary>
		/// Static method to create a <see cref="RepRmvTblFldFromGrp"/>
		/// </summary>
		/// <returns></returns>
		public static RepRmvTblFldFromGrp Create(Application app)
		{
			// Returns null when the factory is mapped to a type other than RepRmvTblFldFromGrp,
			// since the result goes through "as".
			return app.RowsetTreeDefs["RmvTblFldFromGrp"].RowsetTrees.Add() as RepRmvTblFldFromGrp;
		}
		/// <summary>
		/// Static method to create a 'type' type instance
		/// </summary>
		protected static RepRmvTblFldFromGrp Create(Application app, Type type)
		{
			RowsetTree row;
			RowsetTreeDef rowDef = app.RowsetTreeDefs["RmvTblFldFromGrp"];
			// The factory maps each rowset tree definition to the .NET type it instantiates; the
			// mapping is swapped only for the single Add below.
			TypedInstanceFactory rowFactory = (TypedInstanceFactory)app.GetObjFactory(typeof(RowsetTree));
			Type defaultType = rowFactory.GetTypeAssociateWithRowsetTreeDef(rowDef);
			// Rows added from here until the finally block are built as the requested type instead
			// of the registered one.
			rowFactory.AddRowsetTreeDef(rowDef, type);
			try
			{
				row = rowDef.RowsetTrees.Add();
			}
			finally
			{
				// Restoring in finally keeps the default mapping even when Add throws, so later
				// Create(app) calls are unaffected.
				rowFactory.AddRowsetTreeDef(rowDef, defaultType);
			}
			return row as RepRmvTblFldFromGrp;
		}

		/// <summary>
		/// Strongly typed document root rowset (Type is <see cref="RCRmvTblFldFromGrp"/>)
		/// </summary>
		public RCRmvTblFldFromGrp rsRmvTblFldFromGrp
		{
			get
			{
				return RootRowset as RCRmvTblFldFromGrp;
			}
		}
	}
}
