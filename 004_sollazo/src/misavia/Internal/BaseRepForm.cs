using System;
using DalteRia;
using misavia.BusinessObjets;

namespace misavia.Internal
{
	#region Class BaseRepForm

	/// <summary>
	/// Classe de base associée au RowsetTreeDef [FORM]
	/// </summary>
	[TypedInstanceClass("FORM", 100)]
	public abstract class BaseRepForm : StudioTypedRowsetTreeBase
	{
		/// <summary>
		/// Constructeur appelé par le TypedInstanceFactory (requis)
		/// </summary>
		public BaseRepForm(IntPtr pobj)
			: base(pobj)
		{
		}

		/// <summary>
		/// Création d'une instance du RowsetTree [FORM]
		/// </summary>
		public static RepForm Create(Application app)
		{
			// Uses whatever type is registered for FORM. RepForm registers at priority 200, above
			// this base at 100.
			return app.RowsetTreeDefs["FORM"].RowsetTrees.Add() as RepForm;
		}

		/// <summary>
		/// Création d'une instance du RowsetTree [FORM] avec un type spécifique
		/// </summary>
		protected static RepForm Create(Application app, Type type)
		{
			RowsetTree rsTree;
			RowsetTreeDef treeDef = app.RowsetTreeDefs["FORM"];
			TypedInstanceFactory factory = app.GetObjFactory(typeof(RowsetTree)) as TypedInstanceFactory;
			Type previousType = factory.GetTypeAssociateWithRowsetTreeDef(treeDef);
			// Temporarily overrides the FORM type just for this one Add call.
			factory.AddRowsetTreeDef(treeDef, type);
			try
			{
				rsTree = treeDef.RowsetTrees.Add();
			}
			finally
			{
				// Restored in finally so a failure cannot leave the override in place for other
				// FORM trees.
				factory.AddRowsetTreeDef(treeDef, previousType);
			}
			return rsTree as RepForm;
		}

		/// <summary>
		/// RowSet principal de la classe RepForm
		/// </summary>
		public RCForm rsForm
		{
			get{return RootRowset as RCForm;}
		}

		/// <summary>
		/// Second Rowset de la relation RCAppQuest Master/Detail
		/// </summary>
		public RCAppQuest rsAppQuest
		{
			// Each child accessor returns the line currently selected in its node. The lines
			// depend on the current selection in the parent, so they change when the parent line
			// changes.
			get { return GetCurrentRowset(RowsetTreeDef.FindNode("APPQUEST")) as RCAppQuest; }
		}

		/// <summary>
		/// Troisième rowsets, de la relation RCAppQuest Master/Detail
		/// </summary>
		public RCAppQuestTxt rsAppQuestTxt
		{
			get { return  GetCurrentRowset(RowsetTreeDef.FindNode("APPQUESTTXT")) as RCAppQuestTxt;}
		}

		/// <summary>
		/// Quatrième rowset, de la relation RCAppQuest Master/Detail
		/// </summary>
		public RCFormTxt rsFormTxt
		{
			// Node MODGRPTXT holds the form texts. The node name differs from the class name, so
			// keep both in step when renaming.
			get { return GetCurrentRowset(RowsetTreeDef.FindNode("MODGRPTXT")) as RCFormTxt; }
		}


		/// <summary>
		/// Cinquième rowset, de la relation RCAppQuest Master/Detail
		/// </summary>
		public RCAppCtl rsAppCtl
		{
			get { return GetCurrentRowset(RowsetTreeDef.FindNode("APPCTL")) as RCAppCtl; }
		}
	}

	#endregion
}
