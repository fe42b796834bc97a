// ================================================================================================
// GENERATED FILE, DO NOT MODIFY, UNLESS OK TO DELETE AND REGENERATE.
//
// File: BaseRepRowset.cs
// Namespace root: sollaZo
// Generated on: 11/03/2018 17:02
//
using System;
using DalteRia;

namespace sollazo.Internal
{
  /// <summary>
  /// Base class of the typed rowsettree "RepRowset". Source rowsettree: "GROUP".
  /// <para>
  /// WARNING!
  /// For typed classes to be automatically called, they must verify the default constructor signature specified in class TypedInstanceProxy.
  /// </para>
  /// </summary>
	[TypedInstanceClassAttribute("GROUP", 100)]
	public abstract class BaseRepRowset : sollazo.BusinessObjets.StudioTypedRowsetTreeBase
	{
		/// <summary>
    /// Constructor used by DalteRia framework which instances typed classes using reflection.
    /// </summary>
    /// <param name="pobj">Pointer to the instanced object.</param>
		public BaseRepRowset(IntPtr pobj)
		 : base(pobj)
		{
		}


		/// <summary>
		/// Gets the definition of the source rowsettree "GROUP".
		/// </summary>
		/// <param name="app">Application root of DalteRia framework.</param>
		/// <returns>A DalteRia.RowsetTreeDef object.</returns>
		public static DalteRia.RowsetTreeDef GetDefinition(DalteRia.Application app)
		{
			return app.RowsetTreeDefs["GROUP"];
		}

		/// <summary>
		/// Creates a new typed instance of DalteRia.RowsetTree, automatically appends to the RowsetTreeCollection
		/// object.
		/// </summary>
		/// <param name="app">Application root of DalteRia framework.</param>
		/// <returns>A DalteRia.RowsetTree object.</returns>
		public static RepRowset Create(DalteRia.Application app)
		{
			return app.RowsetTreeDefs["GROUP"].RowsetTrees.Create() as RepRowset;
		}
		
		/// <summary>
		/// Creates a new row for rowsettree "RepRowset" and automatically appends to the rowsettree.
		/// </summary>
		/// <param name="app">The application root object.</param>
		/// <param name="type">Changes the behavior of the factory to create the specified type.</param>
		/// <returns>Created rowsettree.</returns>
		protected static RepRowset Create(DalteRia.Application app, Type type)
		{
			DalteRia.RowsetTreeDef rdef = app.RowsetTreeDefs["GROUP"];
			
			// Changes the default type while creating the typed instance.
			Type oldType;
			// The association is on the application-wide factory, so other rowset trees of "GROUP"
			// created during the swap also get the temporary type.
			DalteRia.TypedInstanceFactory fac = app.GetObjFactory(typeof(RowsetTree)) as DalteRia.TypedInstanceFactory;
			oldType = fac.GetTypeAssociateWithRowsetTreeDef(rdef);
			fac.AddRowsetTreeDef(rdef, type);
			try
			{
				return rdef.RowsetTrees.Create() as RepRowset;
			}
			finally
			{
				// The finally block restores the previous type even if Create throws.
				fac.AddRowsetTreeDef(rdef, oldType);
			}
		}

		/// <summary>
		/// Gets the definition of the rowset whose root rowset is "GRPMODGRP".
		/// </summary>
		/// <param name="app">Application root of DalteRia framework.</param>
		/// <returns>A DalteRia.RowsetTreeDefNode object.</returns>
		public static DalteRia.RowsetTreeDefNode GetRowsetNodeDefinition(DalteRia.Application app)
		{
			DalteRia.RowsetTreeDef rdef = RepRowset.GetDefinition(app);
			// Returns null when the tree definition "GROUP" is not loaded instead of throwing.
			return (rdef != null) ? rdef.FindNode("GRPMODGRP") : null;
		}
		
		/// <summary>
		/// Gets current typed rowset "RCRowset".
		/// </summary>
		public RCRowset rsRowset { get { return this.RootRowset as RCRowset; } }

		/// <summary>
		/// Gets the definition of the rowset whose parent rowset is "GRPMODGRP".
		/// </summary>
		/// <param name="app">Application root of DalteRia framework.</param>
		/// <returns>A DalteRia.RowsetTreeDefNode object.</returns>
		public static DalteRia.RowsetTreeDefNode GetRowsetLanguageNodeDefinition(DalteRia.Application app)
		{
			DalteRia.RowsetTreeDef rdef = RepRowset.GetDefinition(app);
			return (rdef != null) ? rdef.FindNode("GRPMODGRPTXT") : null;
		}
		
		/// <summary>
		/// Gets current typed rowset "RCRowsetLanguage".
		/// </summary>
		public RCRowsetLanguage rsRowsetLanguage { get { return this.GetCurrentRowset(this.RowsetTreeDef.FindNode("GRPMODGRPTXT")) as RCRowsetLanguage; } }

		/// <summary>
		/// Gets the definition of the rowset whose parent rowset is "GRPMODGRP".
		/// </summary>
		/// <param name="app">Application root of DalteRia framework.</param>
		/// <returns>A DalteRia.RowsetTreeDefNode object.</returns>
		public static DalteRia.RowsetTreeDefNode GetRowsetFieldNodeDefinition(DalteRia.Application app)
		{
			DalteRia.RowsetTreeDef rdef = RepRowset.GetDefinition(app);
			return (rdef != null) ? rdef.FindNode("GRPAPPQUEST") : null;
		}
		
		/// <summary>
		/// Gets current typed rowset "RCRowsetField".
		/// </summary>
		public RCRowsetField rsRowsetField { get { return this.GetCurrentRowset(this.RowsetTreeDef.FindNode("GRPAPPQUEST")) as RCRowsetField; } }

		/// <summary>
		/// Gets the definition of the rowset whose parent rowset is "GRPAPPQUEST".
		/// </summary>
		/// <param name="app">Application root of DalteRia framework.</param>
		/// <returns>A DalteRia.RowsetTreeDefNode object.</returns>
		public static DalteRia.RowsetTreeDefNode GetRowsetFieldLanguageNodeDefinition(DalteRia.Application app)
		{
			DalteRia.RowsetTreeDef rdef = RepRowset.GetDefinition(app);
			return (rdef != null) ? rdef.FindNode("GRPAPPQUESTTXT") : null;
		}
		
		/// <summary>
		/// Gets current typed rowset "RCRowsetFieldLanguage".
		/// </summary>
		public RCRowsetFieldLanguage rsRowsetFieldLanguage { get { return this.GetCurrentRowset(this.RowsetTreeDef.FindNode("GRPAPPQUESTTXT")) as RCRowsetFieldLanguage; } }

		/// <summary>
		/// Gets the definition of the rowset whose parent rowset is "GRPAPPQUEST".
		/// </summary>
		/// <param name="app">Application root of DalteRia framework.</param>
		/// <returns>A DalteRia.RowsetTreeDefNode object.</returns>
		public static DalteRia.RowsetTreeDefNode GetSystemFieldLanguageNodeDefinition(DalteRia.Application app)
		{
			DalteRia.RowsetTreeDef rdef = RepRowset.GetDefinition(app);
			return (rdef != null) ? rdef.FindNode("SYSQUESTTXT") : null;
		}
		
		/// <summary>
		/// Gets current typed rowset "RCSystemFieldLanguage".
		/// </summary>
		public RCSystemFieldLanguage rsSystemFieldLanguage { get { return this.GetCurrentRowset(this.RowsetTreeDef.FindNode("SYSQUESTTXT")) as RCSystemFieldLanguage; } }

		/// <summary>
		/// Gets the definition of the rowset whose root rowset is "GRPMODGRP".
		/// </summary>
		/// <param name="app">Application root of DalteRia framework.</param>
		/// <returns>A DalteRia.RowsetTreeDefNode object.</returns>
		public static DalteRia.RowsetTreeDefNode GetRowsetControlNodeDefinition(DalteRia.Application app)
		{
			DalteRia.RowsetTreeDef rdef = RepRowset.GetDefinition(app);
			return (rdef != null) ? rdef.FindNode("GRPAPPCTL") : null;
		}
		
		/// <summary>
		/// Gets current typed rowset "RCRowsetControl".
		/// </summary>
		public RCRowsetControl rsRowsetControl { get { return this.GetCurrentRowset(this.RowsetTreeDef.FindNode("GRPAPPCTL")) as RCRowsetControl; } }

	}
}
