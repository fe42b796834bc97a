/*
 * Shows and stores the wizard's tier and protocol choices. ShowStep takes the InfoNTier from the
 * shared context, creating and registering it on the first visit, and sets the radio buttons and
 * check boxes from it. CommitStep writes the controls back into that same object, so whatever
 * reads the context afterwards sees the changes. ShowStep must run before CommitStep, because
 * CommitStep uses the object ShowStep fetched. OnTierChecked enables the two-tier options and the
 * protocol group only for the tiers they apply to.
 */
using DalteRia.Wizard.Generator.Info;

namespace DalteRia.Wizard.UI.Steps
{
	/// <summary>
	/// Architecture step: two or three tiers, where the typed instances go and the web service
	/// protocol between the tiers (InfoNTier).
	/// </summary>
	public partial class StepNTiersProtocol : StepBase
	{
		/// <summary> The tier settings, shared through the context. </summary>
		private InfoNTier m_ntierInfo;

		/// <summary> Initializes a new instance of the DalteRia.Wizard.UI.Steps.StepNTiersProtocol class. </summary>
		public StepNTiersProtocol() : base("StepNTiersProtocolConfig")
		{
			InitializeComponent();
		}

		public override string Header
		{
			get { return Translations.NTiers_Header; }
		}

		public override string Description
		{
			get { return Translations.NTiers_Description; }
		}

		public override string[] DefaultTranslation
		{
			// Resource text may use "\r\n" or "\n" line ends. Normalizing first gives one entry
			// per line, e.g. "A\r\nB" gives ["A", "B"].
			get { return Translations.NTiers_Controls.Replace("\r\n", "\n").Split('\n'); }
		}

		public override void ShowStep(bool bFoward)
		{
			base.ShowStep(bFoward);
			// The object is created once and then shared through the context, so moving back and
			// forth between steps keeps the earlier choices.
			if (m_dictContext.ContainsKey(ContextDicEntryName.NTierInfoEntry))
				m_ntierInfo = (InfoNTier)m_dictContext[ContextDicEntryName.NTierInfoEntry];
			else
			{
				m_ntierInfo = new InfoNTier();
				m_dictContext.Add(ContextDicEntryName.NTierInfoEntry, m_ntierInfo);
			}

			this.rbTwoTiers.IsChecked = m_ntierInfo.NTier == NTierArchitecture.TwoTiers;
			this.rbThreeTiers.IsChecked = m_ntierInfo.NTier == NTierArchitecture.ThreeTiers;
			this.rbThreeTiersEF.IsChecked = m_ntierInfo.NTier == NTierArchitecture.ThreeTiersEF;
			this.rbTISameAssembly.IsChecked = m_ntierInfo.TwoTierTI == SharedModelLocation.TypedInstancesInSameAssembly;
			this.rbTISeparateAssembly.IsChecked = m_ntierInfo.TwoTierTI == SharedModelLocation.TypedInstancesInSeparateAssembly;
			this.rbNoTI.IsChecked = m_ntierInfo.TwoTierTI == SharedModelLocation.NoTypedInstances;
			// A missing protocol is shown with the defaults of a new one. Nothing is stored until
			// CommitStep.
			InfoWebServiceProtocol protocol = m_ntierInfo.InfoWebServiceProtocol ?? new InfoWebServiceProtocol();
			this.rbPOCO.IsChecked = protocol.ProtocoleType == WSProtocolType.POCO;
			this.rbGeneric.IsChecked = protocol.ProtocoleType == WSProtocolType.Generic;
			this.chkUseBothOnServer.IsChecked = protocol.UseBothOnServer;
			this.chkUseDynamicSB.IsChecked = protocol.UseDynamicSelectionBuffer;
			// Sets the enabled state of the panels to match the tier just shown.
			OnTierChecked(this, null);
		}

		public override bool CommitStep(bool bFoward)
		{
			// IsChecked is a nullable bool, so "== true" treats an unset button as not chosen. The
			// checks test EF first, then three tiers, and fall back to two tiers when neither is
			// checked.
			m_ntierInfo.NTier = this.rbThreeTiersEF.IsChecked == true ? NTierArchitecture.ThreeTiersEF :
				this.rbThreeTiers.IsChecked == true ? NTierArchitecture.ThreeTiers : NTierArchitecture.TwoTiers;
			// Same order as above: separate assembly, then none, otherwise same assembly. The
			// value is stored even when the two-tier panel is disabled.
			m_ntierInfo.TwoTierTI = this.rbTISeparateAssembly.IsChecked == true ? SharedModelLocation.TypedInstancesInSeparateAssembly :
				this.rbNoTI.IsChecked == true ? SharedModelLocation.NoTypedInstances : SharedModelLocation.TypedInstancesInSameAssembly;
			// Created here when ShowStep found none, so after a commit the protocol is never null.
			if (m_ntierInfo.InfoWebServiceProtocol == null)
				m_ntierInfo.InfoWebServiceProtocol = new InfoWebServiceProtocol();
			// Generic only when its button is checked; otherwise POCO.
			m_ntierInfo.InfoWebServiceProtocol.ProtocoleType = this.rbGeneric.IsChecked == true ? WSProtocolType.Generic : WSProtocolType.POCO;
			m_ntierInfo.InfoWebServiceProtocol.UseBothOnServer = this.chkUseBothOnServer.IsChecked == true;
			m_ntierInfo.InfoWebServiceProtocol.UseDynamicSelectionBuffer = this.chkUseDynamicSB.IsChecked == true;
			// Always accepts, so this step never blocks moving on.
			return true;
		}

		/// <summary> The typed instance place only applies to two tiers, the protocol only to three. </summary>
		private void OnTierChecked(object sender, System.Windows.RoutedEventArgs e)
		{
			this.pnlTwoTiers.IsEnabled = this.rbTwoTiers.IsChecked == true;
			// The protocol group is enabled whenever two tiers is not checked, which covers both
			// three-tier choices.
			this.grpProtocol.IsEnabled = this.rbTwoTiers.IsChecked != true;
		}
	}
}
