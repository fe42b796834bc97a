//  Code automatically created by dravoBex
namespace sollazo.Internal
{
	using System;
	using DalteRia;
	using sollazo;
	using sollazo.BusinessObjets;

	/// <summary>
	/// Ties this abstract base to the FIELD rowset tree definition.
	/// </summary>
	[TypedInstanceClass("FIELD", 100)]
	public abstract class BaseRepField : StudioTypedRowsetTreeBase
	{
	/// <summary>
	///		Constructor for "BaseRepField" class. Calls the
	///		"StudioTypedRowsetTreeBase(IntPtr)" constructor (base class).
	/// </summary>
	/// <param name="pobj">
	///		Address of a RepoWorks object..
	/// </param>
		public BaseRepField(IntPtr pobj)
			: base(pobj)
		{
		}

	/// <summary>
	///		This static method returns the StudioRepoWorks Rowset Tree Definition.
	///		The passed RepoWorks Application object is used to reference the
	///		RepoWorks "RowsetTreeDefs" collection.
	/// </summary>
	/// <param name="app">
	///		A sollazo object.
	/// </param>
	/// <returns>
	///		The StudioRepoWorks Rowset Tree Definition.
	/// </returns>
		public static RowsetTreeDef GetDefinition(Application app)
		{
			return app.RowsetTreeDefs["FIELD"];
		}

	/// <summary>
	///		This static method is used to create an instance of the
	///		RepField sub-class of this base class.
	///		This method is declared "new" since the "Rowset.Create"
	///		method is overridden from a base class.
	/// </summary>
	/// <param name="app">
	///		A sollazo object.
	/// </param>
	/// <returns>
	///		A RepField object.
	/// </returns>
		public new static RepField Create(Application app)
		{
		return app.RowsetTreeDefs["FIELD"].RowsetTrees.Create() as RepField;
		}

	/// <summary>
	///		This static method is used to create an instance of the this
	///     base class (BaseRepField) or a class derived from the
	///		this base class.
	///		This method is declared "new" since the "Rowset.Create"
	///		method is overridden from a base class.
	/// </summary>
	/// <param name="app">
	///		A sollazo object.
	/// </param>
	/// <returns>
	///		A BaseRepField object or an object dervied from BaseRepField.
	/// </returns>
		protected static RepField Create(Application app, Type type)
		{
			// Creates a tree of the given type by pointing the shared factory at that type for one
			// Create call, then putting back the previous mapping.
			RowsetTree rowsetTree;
			RowsetTreeDef rowsetTreeDef =  app.RowsetTreeDefs["FIELD"];
			TypedInstanceFactory factory = app.GetObjFactory(typeof(RowsetTree)) as TypedInstanceFactory;
			Type oldType = factory.GetTypeAssociateWithRowsetTreeDef(rowsetTreeDef);

			factory.AddRowsetTreeDef(rowsetTreeDef, type);
			try
			{
				rowsetTree = rowsetTreeDef.RowsetTrees.Create();
			}
			finally
			{
				factory.AddRowsetTreeDef(rowsetTreeDef, oldType);
			}

			// Null when the given type does not derive from RepField.
			return rowsetTree as RepField;
		}

	/// <summary>
	/// Retrieve the RowsetTreeDefNode for the SYSTQUEST RowsetTree
	/// </summary>
	/// <param name="app">The application for which we want the result</param>
	/// <returns>The RowsetTreeDefNode or null if node wasn't found.</returns>
	public static RowsetTreeDefNode GetFieldNodeDefinition(Application app)
	{
		// Returns null both when FIELD is not defined and when the tree has no SYSTQUEST node.
		RowsetTreeDef rowsetTreeDef = GetDefinition(app);
		return (rowsetTreeDef == null ? null : rowsetTreeDef.FindNode("SYSTQUEST"));
	}

	/// <summary>
	///		This property returns the root rowset of the tree.
	/// </summary>
		public RCField rsField
		{
			// Null when the root rowset is not an RCField.
			get{ return RootRowset as RCField;}
		}

	/// <summary>
	/// Retrieve the RowsetTreeDefNode for the SYSTQUESTTXT RowsetTree
	/// </summary>
	/// <param name="app">The application for which we want the result</param>
	/// <returns>The RowsetTreeDefNode or null if node wasn't found.</returns>
	public static RowsetTreeDefNode GetFieldLanguageNodeDefinition(Application app)
	{
		RowsetTreeDef rowsetTreeDef = GetDefinition(app);
		return (rowsetTreeDef == null ? null : rowsetTreeDef.FindNode("SYSTQUESTTXT"));
	}

	/// <summary>
	///		This property returns the current rowset of the tree.
	/// </summary>
		public RCFieldLanguage rsFieldLanguage
		{
			// Uses this tree's own definition, not the static lookup, and returns null when the
			// current SYSTQUESTTXT rowset is not an RCFieldLanguage.
			get{ return GetCurrentRowset(RowsetTreeDef.FindNode("SYSTQUESTTXT")) as RCFieldLanguage;}
		}

	/// <summary>
	/// Retrieve the RowsetTreeDefNode for the FLDDELAPPCTL RowsetTree
	/// </summary>
	/// <param name="app">The application for which we want the result</param>
	/// <returns>The RowsetTreeDefNode or null if node wasn't found.</returns>
	public static RowsetTreeDefNode GetFLDDELAPPCTLNodeDefinition(Application app)
	{
		RowsetTreeDef rowsetTreeDef = GetDefinition(app);
		return (rowsetTreeDef == null ? null : rowsetTreeDef.FindNode("FLDDELAPPCTL"));
	}

	/// <summary>
	///		This property returns the current rowset of the tree.
	/// </summary>
		public RCFLDDELAPPCTL rsFLDDELAPPCTL
		{
			// Uses this tree's own definition and returns null when the current FLDDELAPPCTL
			// rowset is not an RCFLDDELAPPCTL.
			get{ return GetCurrentRowset(RowsetTreeDef.FindNode("FLDDELAPPCTL")) as RCFLDDELAPPCTL;}
		}
	}
}
