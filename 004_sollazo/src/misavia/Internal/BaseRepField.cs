using System;
using DalteRia;
using misavia.BusinessObjets;

namespace misavia.Internal
{
	#region Class BaseRepField

	/// <summary>
	/// Classe de base associée au RowsetTreeDef [FIELD]
	/// </summary>
	[TypedInstanceClass("FIELD", 100)]
	public abstract class BaseRepField : StudioTypedRowsetTreeBase
	{
		/// <summary>
		/// Constructeur appelé par le TypedInstanceFactory (requis)
		/// </summary>
		public BaseRepField(IntPtr pobj)
			: base(pobj)
		{
		}

		/// <summary>
		/// Création d'une instance du RowsetTree [FIELD]
		/// </summary>
		public static RepField Create(Application app)
		{
			return app.RowsetTreeDefs["FIELD"].RowsetTrees.Add() as RepField;
		}

		/// <summary>
		/// Création d'une instance du RowsetTree [FIELD] avec un type spécifique
		/// </summary>
		protected static RepField Create(Application app, Type type)
		{
			// Swaps the type the factory builds for FIELD, creates one tree, then restores the
			// previous type.
			RowsetTree rsTree;
			RowsetTreeDef treeDef = app.RowsetTreeDefs["FIELD"];
			TypedInstanceFactory factory = app.GetObjFactory(typeof(RowsetTree)) as TypedInstanceFactory;
			Type previousType = factory.GetTypeAssociateWithRowsetTreeDef(treeDef);
			factory.AddRowsetTreeDef(treeDef, type);
			try
			{
				rsTree = treeDef.RowsetTrees.Add();
			}
			finally
			{
				// Restoring in finally means a failed Add never leaves the factory building the
				// wrong type for every later FIELD tree.
				factory.AddRowsetTreeDef(treeDef, previousType);
			}
			// Null if the factory built a type that is not a RepField.
			return rsTree as RepField;
		}

		/// <summary>
		/// RowSet principal
		/// </summary>
		public RCField rsField
		{
			get { return RootRowset as RCField; }
		}

		public RCFieldLanguage rsFieldLanguage
		{
			// Returns the currently selected line of the SYSTQUESTTXT node, one line per language;
			// null if the node is missing or has another type.
			get { return GetCurrentRowset(RowsetTreeDef.FindNode("SYSTQUESTTXT")) as RCFieldLanguage; }
		}
	}

	#endregion
}
