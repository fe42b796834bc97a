using System;
using System.Windows;
using DalteRia.Wizard.Generator.Info;

namespace DalteRia.Wizard.UI.Steps
{
	/// <summary>
	/// Repository connection step: it keeps the settings in InfoDalteRiaInit and opens the
	/// repository application that the next steps read from the context.
	/// </summary>
	public partial class StepDalteRiaConnect : StepBase
	{
		/// <summary> The connection settings, shared through the context. </summary>
		InfoDalteRiaInit m_initInfo;

		/// <summary> Initializes a new instance of the DalteRia.Wizard.UI.Steps.StepDalteRiaConnect class. </summary>
		public StepDalteRiaConnect() : base("StepDalteRiaConnectConfig")
		{
			InitializeComponent();
		}

		public override string Header
		{
			get { return Translations.Connect_Header; }
		}

		public override string Description
		{
			get { return Translations.Connect_Description; }
		}

		public override string[] DefaultTranslation
		{
			get { return Translations.Connect_Controls.Replace("\r\n", "\n").Split('\n'); }
		}

		/// <summary> A connection and a system are needed to open the repository. </summary>
		public override bool IsReadyForNext
		{
			get { return this.txtRepConnection.Text.Length > 0 && this.txtSystem.Text.Length > 0; }
		}

		public override void ShowStep(bool bFoward)
		{
			base.ShowStep(bFoward);
			if (m_dictContext.ContainsKey(ContextDicEntryName.DalteRiaInitInfoEntry))
				m_initInfo = (InfoDalteRiaInit)m_dictContext[ContextDicEntryName.DalteRiaInitInfoEntry];
			else
			{
				m_initInfo = new InfoDalteRiaInit();
				m_dictContext.Add(ContextDicEntryName.DalteRiaInitInfoEntry, m_initInfo);
			}

			this.txtRepConnection.Text = m_initInfo.RepConnectionName ?? "";
			this.txtDataConnection.Text = m_initInfo.DataConnectionName ?? "";
			this.txtSystem.Text = m_initInfo.SystemName ?? "";
			this.txtProgram.Text = m_initInfo.ProgramName ?? "";
			this.txtUser.Text = m_initInfo.UserName ?? "";
			this.txtPassword.Password = m_initInfo.Password ?? "";
			this.cboLanguage.ItemsSource = Enum.GetValues(typeof(LanguageCode));
			this.cboLanguage.SelectedItem = m_initInfo.Language;
		}

		/// <summary>
		/// Going forward opens the application; the step stays when it cannot be opened.
		/// </summary>
		public override bool CommitStep(bool bFoward)
		{
			m_initInfo.RepConnectionName = this.txtRepConnection.Text;
			m_initInfo.DataConnectionName = this.txtDataConnection.Text;
			m_initInfo.SystemName = this.txtSystem.Text;
			m_initInfo.ProgramName = this.txtProgram.Text;
			m_initInfo.UserName = this.txtUser.Text;
			m_initInfo.Password = this.txtPassword.Password;
			if (this.cboLanguage.SelectedItem != null)
				m_initInfo.Language = (LanguageCode)this.cboLanguage.SelectedItem;
			if (!bFoward)
				return true;

			Application app = m_initInfo.EnsureApplicationIsCreated();
			if (app == null)
			{
				MessageBox.Show(Translator.GetItemText("errConnect"));
				return false;
			}
			m_dictContext[ContextDicEntryName.ApplicationEntry] = app;
			return true;
		}

		private void OnTextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
		{
			if (m_wizUIEngine != null)
				m_wizUIEngine.UpdateValidationState();
		}
	}
}
