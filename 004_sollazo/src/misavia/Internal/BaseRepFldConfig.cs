using System;
using DalteRia;
using misavia.BusinessObjets;

namespace misavia.Internal
{
	#region Class BaseRepFldConfig

	/// <summary>
	/// Classe de base associée au RowsetTreeDef [FldConfig]
	/// </summary>
	[TypedInstanceClass("FldConfig", 100)]
	public abstract class BaseRepFldConfig : StudioTypedRowsetTreeBase
	{
		/// <summary>
		/// Constructeur appelé par le TypedInstanceFactory (requis)
		/// </summary>
		public BaseRepFldConfig(IntPtr pobj)
			: base(pobj)
		{
		}

		/// <summary>
		/// Création d'une instance du RowsetTree [FldConfig]
		/// </summary>
		public static RepFldConfig Create(Application app)
		{
			// Null if the factory produces a type other than RepFldConfig for FldConfig.
			return app.RowsetTreeDefs["FldConfig"].RowsetTrees.Add() as RepFldConfig;
		}

		/// <summary>
		/// Création d'une instance du RowsetTree [FldConfig] avec un type spécifique
		/// </summary>
		protected static RepFldConfig Create(Application app, Type type)
		{
			RowsetTree rsTree;
			RowsetTreeDef treeDef = app.RowsetTreeDefs["FldConfig"];
			TypedInstanceFactory factory = app.GetObjFactory(typeof(RowsetTree)) as TypedInstanceFactory;
			Type previousType = factory.GetTypeAssociateWithRowsetTreeDef(treeDef);
			// Temporarily registers the requested type for FldConfig so the next Add builds it.
			factory.AddRowsetTreeDef(treeDef, type);
			try
			{
				rsTree = treeDef.RowsetTrees.Add();
			}
			finally
			{
				// Always puts the previous type back, even when Add throws, so later FldConfig
				// trees keep their normal type.
				factory.AddRowsetTreeDef(treeDef, previousType);
			}
			return rsTree as RepFldConfig;
		}

		/// <summary>
		/// RowSet principal de la classe RepFldConfig
		/// </summary>
		public RCFldConfig rsFldConfig {
			get {
				// Null when the root rowset is not an RCFldConfig.
				return RootRowset as RCFldConfig;
			}
		}
	}

	#endregion
}
