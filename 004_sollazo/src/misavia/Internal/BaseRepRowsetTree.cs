/*
 * Typed base for the "CARD" rowset tree: it builds new trees through the application's "CARD"
 * definition and exposes typed views of the root rowset and of the current rowset of the
 * "MODCARDGRP" node.
 */
using System;
using Errors = DalteRia.Errors;

namespace misavia.Internal
{
	[DalteRia.TypedInstanceClassAttribute("CARD", 100)]
	public abstract class BaseRepRowsetTree : misavia.BusinessObjets.StudioTypedRowsetTreeBase
	{
		#region Constructor

		public BaseRepRowsetTree (IntPtr pobj):base(pobj)
		{}
		#endregion constructor

		/// <summary>
		/// Création d'un object RowsetTree
		/// </summary>
		/// <returns>Object Card</returns>
		public static RepRowsetTree Create(DalteRia.Application app)
		{
			return app.RowsetTreeDefs["CARD"].RowsetTrees.Add() as RepRowsetTree;
		}

	/// <summary>
	/// Maps the "CARD" definition to the given type in the instance factory just for the Add call,
	/// so Add can build the tree as that type. The earlier mapping is restored in finally, even if
	/// Add throws, so later plain Create calls are not affected.
	/// </summary>
	protected static RepRowsetTree Create( DalteRia.Application app, System.Type type )
	{
		DalteRia.RowsetTreeDef	pServeur;
		System.Type			tOld;
		DalteRia.TypedInstanceFactory tif = app.GetObjFactory( typeof( DalteRia.RowsetTree ) ) as DalteRia.TypedInstanceFactory;

		pServeur = (DalteRia.RowsetTreeDef)app.RowsetTreeDefs[ "CARD" ];

		tOld = tif.GetTypeAssociateWithRowsetTreeDef( pServeur );
		tif.AddRowsetTreeDef( pServeur, type );
		try
		{
			return pServeur.RowsetTrees.Add() as RepRowsetTree;
		}
		finally
		{
			tif.AddRowsetTreeDef( pServeur, tOld );
		}
	}

		#region "Gestion de l'ensemble"

		public RCRowsetTree rsRowsetTree 
		{
			get 
			{
				return RootRowset as RCRowsetTree;
			}
		}

		public RCRowsetTreeDefNode rsRowsetTreeDefNode
		{
			get
			{
                // Yields null when the node's current rowset is not an RCRowsetTreeDefNode.
                return GetCurrentRowset(RowsetTreeDef.FindNode("MODCARDGRP")) as RCRowsetTreeDefNode;
			}
		}

		#endregion		Gestion de l'ensemble
	}
}
