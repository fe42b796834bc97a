using DalteRia.Wizard.Generator;
using DalteRia.Wizard.Generator.Info;

namespace DalteRia.Wizard.UI.Steps
{
	/// <summary> Login information step of the wizard. </summary>
	public partial class StepLoginInfo : StepBase
	{
		/// <summary> Information describing the login. </summary>
		InfoLogin m_loginInfo;

		/// <summary> Initializes a new instance of the DalteRia.Wizard.UI.Steps.StepLoginInfo class. </summary>
		public StepLoginInfo() : base("LoginInfoConfig")
		{
			InitializeComponent();
		}

		/// <summary> Enables disable the Login UI. </summary>
		/// <param name="bEnabled"> true if enabled. </param>
		private void EnableLoginUI(bool bEnabled)
		{
			this.pnlLoginType.IsEnabled = bEnabled;
			this.chkAskForLoginOnExpiry.IsEnabled = bEnabled;
		}

		/// <summary> Initializes the control. </summary>
		private void InitControl()
		{
			bool bLoginEnabled = true;

			// Init login
			if (m_dictContext.ContainsKey(ContextDicEntryName.LoginInfoEntry))
				m_loginInfo = (InfoLogin)m_dictContext[ContextDicEntryName.LoginInfoEntry];
			else
			{
				// With no login entry in the context yet, one is created and shared so later steps
				// see it.
				m_loginInfo = new InfoLogin();
				m_dictContext.Add(ContextDicEntryName.LoginInfoEntry, m_loginInfo);
			}

			// Init controls
			switch (m_loginInfo.LoginType)
			{
				case LoginType.Popup: this.rbPopup.IsChecked = true; break;
				case LoginType.Navigate: this.rbNavigate.IsChecked = true; break;
				case LoginType.Both: this.rbBoth.IsChecked = true; break;
				// Any other login type, such as None, shows login generation as unchecked and
				// disables its options.
				default:
					bLoginEnabled = false;
					break;
			}

			this.chkGenLogin.IsChecked = bLoginEnabled;
			this.chkAskForLoginOnExpiry.IsChecked = m_loginInfo.AskForLoginOnExpiry;
			
			// enable control
			EnableLoginUI(bLoginEnabled);
		}

		#region Overried Methods / Props

		/// <summary> Gets the header. </summary>
		/// <value> The header. </value>
		public override string Header
		{
			get { return Translations.LoginInfo_Header; }
		}

		/// <summary> Gets the description. </summary>
		/// <value> The description. </value>
		public override string Description
		{
			get { return Translations.LoginInfo_Description; }
		}

		/// <summary> Gets the default translation. </summary>
		/// <value> The default translation. </value>
		public override string[] DefaultTranslation
		{
			get { return Translations.LoginInfo_Controls.Replace("\r\n", "\n").Split('\n'); }
		}

		/// <summary> Shows the step. </summary>
		/// <param name="bFoward"> true to b foward. </param>
		public override void ShowStep(bool bFoward)
		{
			base.ShowStep(bFoward);
			InitControl();
		}

		/// <summary> Logins enabled checked. </summary>
		/// <param name="sender"> Source of the event. </param>
		/// <param name="e">      Event information. </param>
		private void LoginEnabledChecked(object sender, System.Windows.RoutedEventArgs e)
		{
			bool bChecked = this.chkGenLogin.IsChecked.HasValue ? this.chkGenLogin.IsChecked.Value : false;
			// enable control
			EnableLoginUI(bChecked);
		}

		/// <summary> Commits the step. </summary>
		/// <param name="bForward"> true to b forward. </param>
		/// <returns>
		/// true if it succeeds, false if it fails.
		/// </returns>
		public override bool CommitStep(bool bForward)
		{
			// With login generation unchecked, the type is None whatever radio is set. Otherwise
			// Both wins, then Navigate, and Popup is the fallback, even when no radio is checked.
			m_loginInfo.LoginType = this.chkGenLogin.IsChecked.GetValueOrDefault() ? this.rbBoth.IsChecked.GetValueOrDefault() ? LoginType.Both : this.rbNavigate.IsChecked.GetValueOrDefault() ? LoginType.Navigate : LoginType.Popup : LoginType.None;
			// A null (indeterminate) check state counts as false.
			m_loginInfo.AskForLoginOnExpiry = this.chkAskForLoginOnExpiry.IsChecked.GetValueOrDefault() && this.chkAskForLoginOnExpiry.IsChecked != null;
			return true;
		}

		#endregion
	}
}
