using DalteRia.Wizard.Generator.Info;

namespace DalteRia.Wizard.UI.Steps
{
	/// <summary> Last step: what the generation does with a file that already exists (ReplacingMode). </summary>
	public partial class StepReplacingMode : StepBase
	{
		/// <summary> Initializes a new instance of the DalteRia.Wizard.UI.Steps.StepReplacingMode class. </summary>
		public StepReplacingMode() : base("StepReplacingModeConfig")
		{
			InitializeComponent();
		}

		public override string Header
		{
			get { return Translations.Replacement_Header; }
		}

		public override string Description
		{
			get { return Translations.Replacement_Description; }
		}

		public override string[] DefaultTranslation
		{
			get { return Translations.Replacement_Controls.Replace("\r\n", "\n").Split('\n'); }
		}

		/// <summary> Shows the mode in the context, asking before replacing when there is none yet. </summary>
		public override void ShowStep(bool bFoward)
		{
			base.ShowStep(bFoward);
			ReplacingMode eMode = m_dictContext.ContainsKey(ContextDicEntryName.ReplacingModeEntry) ? (ReplacingMode)m_dictContext[ContextDicEntryName.ReplacingModeEntry] : ReplacingMode.AskBeforeReplace;
			this.rbAskBeforeReplace.IsChecked = eMode == ReplacingMode.AskBeforeReplace;
			this.rbReplaceWithoutPrompt.IsChecked = eMode == ReplacingMode.ReplaceWithoutPrompt;
			this.rbNoReplace.IsChecked = eMode == ReplacingMode.NoReplace;
		}

		public override bool CommitStep(bool bFoward)
		{
			m_dictContext[ContextDicEntryName.ReplacingModeEntry] = this.rbReplaceWithoutPrompt.IsChecked == true ? ReplacingMode.ReplaceWithoutPrompt :
				this.rbNoReplace.IsChecked == true ? ReplacingMode.NoReplace : ReplacingMode.AskBeforeReplace;
			return true;
		}
	}
}
