using System;
using DalteRia;

namespace misavia.Internal
{
	/// <summary>
	/// Base class for DalteRia typed row tree class 'SCRIPT' (100).<para/>

	/// Do not use this class in code.
	/// </summary>
	[TypedInstanceClass("SCRIPT", 100)]
	public abstract class BaseRepScriptRoutine : misavia.BusinessObjets.StudioTypedRowsetTreeBase
	{
		/// <summary>
		/// Create a <see cref="BaseRepScriptRoutine"/>
		/// </summary>
		public BaseRepScriptRoutine(IntPtr pobj) : base(pobj)
		{
		}
		/// <summary>
		/// Static method to create a <see cref="RepScriptRoutine"/>
		/// </summary>
		/// <returns></returns>
		public static RepScriptRoutine Create(Application app)
		{
			// Returns null when the factory is mapped to a type other than RepScriptRoutine, since
			// the result goes through "as".
			return app.RowsetTreeDefs["SCRIPT"].RowsetTrees.Add() as RepScriptRoutine;
		}
		/// <summary>
		/// Static method to create a 'type' type instance
		/// </summary>
		protected static RepScriptRoutine Create(Application app, Type type)
		{
			RowsetTree row;
			RowsetTreeDef rowDef = app.RowsetTreeDefs["SCRIPT"];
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
			return row as RepScriptRoutine;
		}

		/// <summary>
		/// Strongly typed document root rowset (Type is <see cref="RCScriptRoutine"/>)
		/// </summary>
		public RCScriptRoutine rsScriptRoutine
		{
			get
			{
				return RootRowset as RCScriptRoutine;
			}
		}
	}
}
