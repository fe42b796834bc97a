/*
 * Lets the user choose how typed-instance code is generated. Showing the step fetches or creates
 * the shared InfoTI and asks the DTE for every project that already has typed instances. Only
 * projects whose generation type is Shared are kept, and their names are listed in comboBox1. List
 * box positions are one below the GenerationType value, so FillListBox subtracts one and every
 * reader adds one back. Presentation and Business also need a Shared project picked in the combo
 * box. Committing merges that project's settings into the shared InfoTI.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Forms;
using DalteRia.Wizard.UI.Engine;
using DalteRia.Wizard.Generator.Info;
using DalteRia.Wizard.Generator.Helper;

namespace DalteRia.Wizard.UI.Steps
{
	public partial class StepTypedInstanceGenType : StepBase
	{
		private InfoTI						m_tiInfo;
		private StepTypedInstanceInfoConfig	m_stepTIInfoConfig;
		/// <summary>
		/// Holds the same projects, in the same order, as comboBox1's items, so the combo's
		/// SelectedIndex indexes this array directly.
		/// </summary>
		private ProjInfoTI[]				m_arrProjInfoTI;

		public StepTypedInstanceGenType() : base("StepTypedInstanceGenType")
		{
			InitializeComponent();
		}

		#region PROPERTIES

		public override string Header
		{
			get { return Translations.TIGenTypeInfo_Header; }
		}

		public override string Description
		{
			get { return Translations.TIGenTypeInfo_Description; }
		}

		public override string[] DefaultTranslation
		{
			get { return Translations.TIInfo_Controls.Replace("\r\n", "\n").Split('\n'); }
		}

		#endregion

		private void InitInfo()
		{
			// Creates new
			if (m_dictContext.ContainsKey(ContextDicEntryName.TypedInstanceGenInfoEntry) == true)
			{
				m_tiInfo = m_dictContext[ContextDicEntryName.TypedInstanceGenInfoEntry] as InfoTI;
			}
			else
			{
				m_tiInfo = new InfoTI(null);
				m_dictContext.Add(ContextDicEntryName.TypedInstanceGenInfoEntry, m_tiInfo);
			}

			// ComboBox fill
			List<ProjInfoTI> arrProjInfoTI;

			// Returns each project that has typed instances, paired with its InfoTI. The entries
			// are filtered next, so the list ends up shorter than dict.Count whenever some
			// projects are not Shared.
			var dict = HelperTI.GetProjectWithTypedInstances(Project.DTE, null);
			// fill each project's info
			// only Shared projects are needed
			arrProjInfoTI = new List<ProjInfoTI>(dict.Count);
			foreach (var item in dict.Where<KeyValuePair<EnvDTE.Project, InfoTI>>(x => 
							x.Value.GenerationType == GenerationType.Shared))
			{
				arrProjInfoTI.Add(new ProjInfoTI(item.Key, item.Value));
			}
			m_arrProjInfoTI = arrProjInfoTI.ToArray();

			m_stepTIInfoConfig = m_dictContext["StepTypedInstanceInfoConfig"] 
								as StepTypedInstanceInfoConfig;

			InitControl();
		}

		private void UpdateInformation()
		{
			// List position N maps to enum value N+1. For example, the third item (index 2) gives
			// value 3, which is the inverse of the -1 in FillListBox.
			GenerationType eGenType = (GenerationType)this.listBoxGenType.SelectedIndex + 1;

			switch (eGenType)
			{
				case GenerationType.None:
					this.lblInformation.Text = "None";
					break;

				case GenerationType.AllInOne:
					this.lblInformation.Text = Translations.GenTypeInformation_AllInOne;
					break;

				case GenerationType.Presentation:
					{
						this.lblInformation.Text = Translations.GenTypeInformation_Presentation;
					}
					break;

				case GenerationType.Shared:
					this.lblInformation.Text = Translations.GenTypeInformation_Shared;
					break;

				case GenerationType.Business:
					this.lblInformation.Text = Translations.GenTypeInformation_Business;
					break;

				case GenerationType.NoBusiness:
					this.lblInformation.Text = Translations.GenTypeInformation_NoBusiness;
					break;

				case GenerationType.NoPresentation:
					this.lblInformation.Text = Translations.GenTypeInformation_NoPresentation;
					break;

				// Any value outside the listed cases clears the description text.
				default:
					this.lblInformation.Text = "";
					break;
			}
		}

		private void FillListBox()
		{
			this.listBoxGenType.Items.Clear();

			this.listBoxGenType.Items.Add(Translations.GenTypeItem_AllInOne);
			this.listBoxGenType.Items.Add(Translations.GenTypeItem_Presentation);
			this.listBoxGenType.Items.Add(Translations.GenTypeItem_Shared);
			this.listBoxGenType.Items.Add(Translations.GenTypeItem_Business);
			this.listBoxGenType.Items.Add(Translations.GenTypeItem_NoBusiness);
			this.listBoxGenType.Items.Add(Translations.GenTypeItem_NoPresentation);

			// The add order above has to follow the enum order after AllInOne, or the stored type
			// would select the wrong item.
			this.listBoxGenType.SelectedIndex = (int)m_tiInfo.GenerationType - 1;
		}

		protected void InitControl()
		{
			this.comboBox1.Items.Clear();
			foreach (ProjInfoTI projInfo in m_arrProjInfoTI)
			{
				this.comboBox1.Items.Add(projInfo.m_proj.Name);
			}

			// Preselecting the first project lets Presentation or Business validate without any
			// further click. With no Shared projects the combo stays empty, and those two types
			// cannot pass validation.
			if (this.comboBox1.Items.Count > 0)
				this.comboBox1.SelectedIndex = 0;

			FillListBox();

			// Called after filling so the combo's enabled state matches the restored generation
			// type.
			ValidateStep();
		}

		public override void ShowStep(bool bFoward)
		{
			base.ShowStep(bFoward);
			InitInfo();
		}
		
		//////////////////////////////////////////////////////////////////////
		//
		//
		//
		public override bool ValidatePrerequesite(out string strError)
		{
			bool bReady = true;

			// No context entries or types are required before this step.
			bReady = m_wizUIEngine.ValidatePrerequesite(new string[0],
			                                new Type[0], out strError);

			return bReady;
		}

		//////////////////////////////////////////////////////////////////////
		//
		//
		//
		public void UpdateInfo(InfoTI tiInfo, GenerationType eGenType)
		{
			// Only these two types build on an existing Shared project. The chosen project's
			// InfoTI receives the current project, its own project as the inheritance source and
			// this step's rowset lists. The whole object is then copied back into tiInfo, so
			// tiInfo keeps its rowset lists and takes the rest from the Shared project.
			if (eGenType == GenerationType.Presentation || eGenType == GenerationType.Business)
			{
				// CommitStep calls this only after ValidateStep has confirmed a combo selection
				// for these types, so the index is not -1 here.
				ProjInfoTI taget = m_arrProjInfoTI[this.comboBox1.SelectedIndex];
				InfoTI dst = taget.m_tiInfo;

				dst.ProjTICurrent = this.Project;
				dst.ProjInheritedFrom = taget.m_proj;
				dst.RowsetTreeDefList = tiInfo.RowsetTreeDefList;
				dst.RowsetDefList = tiInfo.RowsetDefList;
				
				tiInfo.CopyFrom(dst);
			}

			tiInfo.GenerationType = eGenType;
			// The all-projects flag follows the type: it is true for Presentation and false for
			// every other type.
			tiInfo.GenerateTIForAllProject = tiInfo.GenerationType == GenerationType.Presentation;
		}

		public override bool IsReadyForNext
		{
			get { return ValidateStep(); }
		}

		protected virtual bool ValidateStep()
		{
			// The combo is disabled by default and re-enabled below only for the types that need a
			// source project.
			this.comboBox1.IsEnabled = false;

			switch ((GenerationType)this.listBoxGenType.SelectedIndex + 1)
			{
				case GenerationType.None:
					return false;

				case GenerationType.AllInOne:
				case GenerationType.Shared:
				case GenerationType.NoBusiness:
				case GenerationType.NoPresentation:
					return true;

				case GenerationType.Presentation:
				case GenerationType.Business:
					this.comboBox1.IsEnabled = true;
					if (this.comboBox1.SelectedIndex == -1)
						return false;
					else
						return true;
			}

			// This is reached when the computed value matches no case, for example an out-of-range
			// index.
			return false;
		}

		public override bool CommitStep(bool bForward)
		{
			bool b = this.ValidateStep();
			if (b == true)
			{
				// Updating only after validation means an incomplete choice leaves the shared
				// InfoTI unchanged.
				this.UpdateInfo(m_tiInfo, (GenerationType)this.listBoxGenType.SelectedIndex + 1);
			}

			return b;
		}

		private void listBoxGenType_SelectedIndexChanged(object sender, SelectionChangedEventArgs e)
		{
			// Refreshes the engine's validation state and the description text of the chosen type.
			m_wizUIEngine.UpdateValidationState();
			UpdateInformation();
		}

		private void comboBox1_SelectedIndexChanged(object sender, SelectionChangedEventArgs e)
		{
			m_wizUIEngine.UpdateValidationState();
		}

		/// <summary>
		/// Pairs a project with the InfoTI read from it, so UpdateInfo can use both from one combo
		/// index.
		/// </summary>
		private class ProjInfoTI
		{
			public EnvDTE.Project m_proj;
			public InfoTI m_tiInfo;

			public ProjInfoTI(EnvDTE.Project proj, InfoTI tiInfo)
			{
				this.m_proj = proj;
				this.m_tiInfo = tiInfo;
			}
		}
	}
}
