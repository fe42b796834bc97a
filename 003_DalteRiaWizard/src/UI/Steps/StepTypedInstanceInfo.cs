using DalteRia.Wizard.Generator.Info;

namespace DalteRia.Wizard.UI.Steps
{
	/// <summary>
	/// Typed instance step: whether typed instances are generated, where and with which names
	/// (InfoTI). StepTypedInstanceInfoConfig forces the choices a wizard does not leave open.
	/// </summary>
	public partial class StepTypedInstanceInfo : StepBase
	{
		/// <summary> The typed instance settings, shared through the context. </summary>
		private InfoTI m_tiInfo;

		/// <summary> Initializes a new instance of the DalteRia.Wizard.UI.Steps.StepTypedInstanceInfo class. </summary>
		public StepTypedInstanceInfo() : base(typeof(StepTypedInstanceInfoConfig))
		{
			InitializeComponent();
		}

		public override string Header
		{
			get { return Translations.TIInfo_Header; }
		}

		public override string Description
		{
			get { return Translations.TIInfo_Description; }
		}

		public override string[] DefaultTranslation
		{
			get { return Translations.TIInfo_Controls.Replace("\r\n", "\n").Split('\n'); }
		}

		public override void ShowStep(bool bFoward)
		{
			base.ShowStep(bFoward);
			if (m_dictContext.ContainsKey(ContextDicEntryName.TypedInstanceGenInfoEntry))
				m_tiInfo = (InfoTI)m_dictContext[ContextDicEntryName.TypedInstanceGenInfoEntry];
			else
			{
				m_tiInfo = new InfoTI(null);
				m_dictContext.Add(ContextDicEntryName.TypedInstanceGenInfoEntry, m_tiInfo);
			}

			StepTypedInstanceInfoConfig config = StepConfig as StepTypedInstanceInfoConfig;
			bool? bForceGenerateTI = (config == null) ? null : config.ForceGenerateTI;
			this.chkGenTypedInst.IsChecked = bForceGenerateTI ?? m_tiInfo.GenerateTypedInstances;
			this.txtTIFolder.Text = m_tiInfo.TIFolderName;
			this.txtPrefixRowsetTree.Text = m_tiInfo.RowsetTreeClassPrefix;
			this.txtPrefixRowset.Text = m_tiInfo.RowsetClassPrefix;
			this.txtPrefixField.Text = m_tiInfo.FieldPropertyPrefix;
			generationCheckedChanged(this, null);
		}

		/// <summary>
		/// A forced list of items makes the generation cover the chosen items, not the whole project.
		/// </summary>
		public override bool CommitStep(bool bFoward)
		{
			StepTypedInstanceInfoConfig config = StepConfig as StepTypedInstanceInfoConfig;
			m_tiInfo.GenerateTypedInstances = this.chkGenTypedInst.IsChecked == true;
			m_tiInfo.TIFolderName = this.txtTIFolder.Text;
			m_tiInfo.RowsetTreeClassPrefix = this.txtPrefixRowsetTree.Text;
			m_tiInfo.RowsetClassPrefix = this.txtPrefixRowset.Text;
			m_tiInfo.FieldPropertyPrefix = this.txtPrefixField.Text;
			if (config != null && config.ForceListOfItems == true)
				m_tiInfo.GenerateTIForAllProject = false;
			return true;
		}

		private void generationCheckedChanged(object sender, System.Windows.RoutedEventArgs e)
		{
			StepTypedInstanceInfoConfig config = StepConfig as StepTypedInstanceInfoConfig;
			// A forced choice leaves the group as the config set it.
			if (config == null || !config.ForceGenerateTI.HasValue)
				this.grpTI.IsEnabled = this.chkGenTypedInst.IsChecked == true;
		}
	}
}
