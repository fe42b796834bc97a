/*
 * Shows a modal prompt about overwriting a file and reports which button closed it, with control
 * texts chosen by whether the file is read-only. The two-argument constructor builds a translator
 * from a newline-separated translation string, translates the window's controls, then puts the
 * file name into the message. ShowDialog blocks until a button handler stores the button's
 * CommandParameter as the result and closes the window.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using DalteRia.Toolkit.WPF;

namespace DalteRia.Wizard.UI
{
	/// <summary>
	/// Interaction logic for DlgOverWriteFile.xaml
	/// </summary>
	public partial class DlgOverWriteFile : Window
	{
		WpfControlTextTranslator m_translator = null;
		public DlgOverWriteFile()
		{
			InitializeComponent();
		}

		public DlgOverWriteFile(OverWriteFileType eOverWriteFileType, string strFileName) : this()
		{
			m_translator = new WpfControlTextTranslator(GetDefaultTranslation(eOverWriteFileType));
			m_translator.TranslateControl(this);
			BuildMessage(strFileName);
		}
		public new DialogResultExt DialogResult { get; set; }

		protected string[] GetDefaultTranslation(OverWriteFileType eOverWriteFileType)
		{
			string strTranslation = eOverWriteFileType == OverWriteFileType.ReadOnlyFile ? Translations.FileReadOnly_Controls : Translations.FileUnprotectedFile_Controls;
			// Turning CRLF into LF before splitting keeps a stray '\r' off the end of each entry.
			return strTranslation.Replace("\r\n", "\n").Split('\n');
		}
		private void BuildMessage(string strFileName)
		{
			string strMessage = m_translator.GetItemText("dlgMessage");
			lblMessage.Text = string.Format(strMessage, strFileName);
		}
		public DialogResultExt ShowDialog(Window owner = null)
		{
			this.Owner = owner;
			base.ShowDialog();
			return DialogResult;
		}

		private void button_Click(object sender, RoutedEventArgs e)
		{
			DialogResultExt dialogResult = DialogResultExt.None;
			Button btn = (Button)sender;
			if (btn.CommandParameter != null)
			{
				// A button without a CommandParameter leaves the result at None.
				dialogResult = (DialogResultExt)btn.CommandParameter;
			}
			this.DialogResult = dialogResult;
			this.Close();
		}
	}
}
