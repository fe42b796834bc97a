using System;
using DalteRia;

namespace misavia.Internal
{
	/// <summary>
	/// Base class for DalteRia typed row tree class 'TABLE' (100).<para/>

	/// Do not use this class in code.
	/// </summary>
	[TypedInstanceClass("TABLE", 100)]
	public abstract class BaseRepTable : misavia.BusinessObjets.StudioTypedRowsetTreeBase
	{
		/// <summary>
		/// Create a <see cref="BaseRepTable"/>
		/// </summary>
		public BaseRepTable(IntPtr pobj) : base(pobj)
		{
		}
		/// <summary>
		/// Static method to create a <see cref="RepTable"/>
		/// </summary>
		/// <returns></returns>
		public static RepTable Create(Application app)
		{
			// Returns null when the factory is mapped to a type other than RepTable, since the
			// result goes through "as".
			return app.RowsetTreeDefs["TABLE"].RowsetTrees.Add() as RepTable;
		}
		/// <summary>
		/// Static method to create a 'type' type instance
		/// </summary>
		protected static RepTable Create(Application app, Type type)
		{
			RowsetTree row;
			RowsetTreeDef rowDef = app.RowsetTreeDefs["TABLE"];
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
			return row as RepTable;
		}

		/// <summary>
		/// Strongly typed document root rowset (Type is <see cref="RCTable"/>)
		/// </summary>
		public RCTable rsTable
		{
			get
			{
				return RootRowset as RCTable;
			}
		}

		/// <summary>
		/// Strongly typed child rowset (Type is <see cref="RCTableColumn"/>)
		/// </summary>
		public RCTableColumn rsTableColumn
		{
			get
			{
				// Child rowsets are looked up by node name; the result is the rowset under the
				// current parent line.
				return base.GetCurrentRowset(RowsetTreeDef.FindNode("SYSTTABLECOL")) as RCTableColumn;
			}
		}
		/// <summary>
		/// Strongly typed child rowset (Type is <see cref="RCTableIndex"/>)
		/// </summary>
		public RCTableIndex rsTableIndex
		{
			get
			{
				return base.GetCurrentRowset(RowsetTreeDef.FindNode("SYSTTABLEIND")) as RCTableIndex;
			}
		}
		/// <summary>
		/// Strongly typed child rowset (Type is <see cref="RCTableIndexColumn"/>)
		/// </summary>
		public RCTableIndexColumn rsTableIndexColumn
		{
			get
			{
				return base.GetCurrentRowset(RowsetTreeDef.FindNode("SYSTTABLEINDCOL")) as RCTableIndexColumn;
			}
		}
		/// <summary>
		/// Strongly typed child rowset (Type is <see cref="RCTableForeignKey"/>)
		/// </summary>
		public RCTableForeignKey rsTableForeignKey
		{
			get
			{
				return base.GetCurrentRowset(RowsetTreeDef.FindNode("SYSTTABLEFK")) as RCTableForeignKey;
			}
		}
		/// <summary>
		/// Strongly typed child rowset (Type is <see cref="RCTableForeignKeyColumn"/>)
		/// </summary>
		public RCTableForeignKeyColumn rsTableForeignKeyColumn
		{
			get
			{
				return base.GetCurrentRowset(RowsetTreeDef.FindNode("SYSTTABLEFKCOL")) as RCTableForeignKeyColumn;
			}
		}
	}
}
