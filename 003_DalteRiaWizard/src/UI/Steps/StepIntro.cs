namespace DalteRia.Wizard.UI.Steps
{
	/// <summary> First step of every wizard: tells what the wizard generates (StepIntroConfig). </summary>
	public partial class StepIntro : StepBase
	{
		/// <summary> Initializes a new instance of the DalteRia.Wizard.UI.Steps.StepIntro class. </summary>
		public StepIntro() : base(typeof(StepIntroConfig))
		{
			InitializeComponent();
		}

		/// <summary> Gets the header. </summary>
		public override string Header
		{
			get { return Translations.Intro_Caption; }
		}

		/// <summary> Shows the step with the description its wizard gave. </summary>
		public override void ShowStep(bool bFoward)
		{
			base.ShowStep(bFoward);
			StepIntroConfig config = StepConfig as StepIntroConfig;
			this.lblDescription.Text = (config == null) ? "" : config.DescText;
		}
	}
}
