/*
 * Lets the user pick a system (or work in a fixed section), languages, a log output mode and a set
 * of programs, then runs the u-Rep generator over every checked program for each selected
 * language. LocalURepGenerator forwards the generator's per-program begin and end hooks to this
 * form. Those hooks write result lines, collect logs, advance the progress bar and pump messages.
 * They return m_bCancel, which the Cancel button sets to stop the run. In the program list,
 * Checked means included, Indeterminate means excluded and Unchecked means not selected; many
 * methods rely on CheckedIndices also containing Indeterminate items. Output mode and generator
 * type are persisted per user through LoadState/SaveState.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DalteRia;
using DalteRia.Toolkit.Window;
using System.Xml;
using Application = DalteRia.Application;

namespace sollazo.MicroRepGenerator
{
	public partial class frmGenMicroRep : Form, IUIConfiguration
	{
		/// <summary>
		/// Routes the generator's begin and end hooks to the owning form. The boolean returned by
		/// the form goes back to the generator as its cancel request.
		/// </summary>
		private class LocalURepGenerator : URepGenerator
		{
			private frmGenMicroRep m_frmFather;

			public LocalURepGenerator(frmGenMicroRep frmFather, Application app)
				: base(app)
			{
				m_frmFather = frmFather;
			}

			protected override bool OnURepGenerationBegin(string strSysName, string strPrgName, LanguageCode eLang)
			{
				return m_frmFather.OnURepGenerationBegin(strSysName, strPrgName, eLang);
			}

			protected override bool OnURepGenerationEnd(string strSysName, string strPrgName, LanguageCode eLang, ErrorCode eError)
			{
				return m_frmFather.OnURepGenerationEnd(strSysName, strPrgName, eLang, eError);
			}
		}

		#region Variables membres de la classe

		private Application		m_app;
		/// <summary>
		/// Language descriptions; OnURepGenerationBegin indexes it by the LanguageCode value minus
		/// one.
		/// </summary>
		private ChoiceList		m_chcLstLang;
		/// <summary>
		/// Set only by the Cancel button and reset at the start of each run. The generation
		/// callbacks read it and return it to the generator.
		/// </summary>
		private bool			m_bCancel;
		/// <summary>
		/// When non-empty, the system combo is disabled and GetProgramList is scoped to this
		/// section.
		/// </summary>
		private string			m_strSection;
		private URepGenerator	m_URepGen;
		/// <summary>
		/// Both counters are reset per run and reported in the end-of-run summary; m_iProgCount
		/// counts program-language pairs, not programs.
		/// </summary>
		private int				m_iProgCount;
		private int				m_iErrorCount;
		private ControlTextTranslator m_translator;
		private UIConfigurationHelper m_configHelper;

		#endregion

		#region Constructeurs

		public frmGenMicroRep(Application app, bool bSqlDesignMode, string strSystemName)
			: this(app, bSqlDesignMode, strSystemName, string.Empty)
		{
		}

		/// <summary>
		/// Order matters: controls must exist before the config helper, translation and InitUI
		/// touch them, and m_strSection must be set before InitUI reads it.
		/// </summary>
		public frmGenMicroRep(Application app, bool bSqlDesignMode, string strSystemName, string strSectionName)
		{
			m_app = app;
			m_chcLstLang = app.CreateChoiceList(ChoiceType.RepDBDefinitionSystemLang, m_app.GetAtomText("LANGUAGES", AtomType.Message));
			m_strSection = strSectionName;
			InitializeComponent();
			CreateConfigHelper();
			Translate();
			InitUI(strSystemName, bSqlDesignMode);
		}

		#endregion

		#region Init UI

		private void CreateConfigHelper()
		{
			// One configuration file per application user name, kept in the shared configuration
			// folder.
			string strCfgPath = Path.Combine(SCUtil.GetConfigationPath(), string.Format("DalteRia_MicroRepGen_{0}.cfg", m_app.UserName));
			m_configHelper = new UIConfigurationHelper(strCfgPath);
			m_configHelper.RegisterForm(this);
			m_configHelper.AttachedForm = this;
		}

		private void Translate()
		{
			m_translator = new ControlTextTranslator(m_app, new string[] { "txtfrmGenMicroRep" });
			// The dialog filter is not a control text, so it is translated separately from
			// TranslateControl.
			saveDlg.Filter = m_app.GetAtomText("txtFileTxtFilter", AtomType.Message);
			m_translator.TranslateControl(this);
		}

		private void InitUI(string strSystemName, bool bSqlDesignMode)
		{
			// Created first because FillSyst asks it for the system list.
			m_URepGen			= new LocalURepGenerator(this, m_app);

			// French is only a default; selecting a system in FillSyst raises
			// SelectedIndexChanged, which replaces these with the system's own language mask.
			cbFrench.Checked	= true;
			cbEnglish.Checked	= false;
			cbSpanish.Checked	= false;
			cbGerman.Checked	= false;
			cbItalian.Checked	= false;

			rdDalteRia.Checked		= !bSqlDesignMode;
			rdSQLD.Checked		= bSqlDesignMode;
			rdNormal.Checked	= true;
			btnSaveToFile.Enabled = false;

			btnSelAll.Enabled		= false;
			btnSelNone.Enabled		= false;
			btnExcludePrg.Enabled = false;

			// The generator-type choice is shown only in SQL design mode; LoadState and SaveState
			// touch it only while it is visible.
			grpMicroRepType.Visible = bSqlDesignMode;

			FillSyst(strSystemName);
			if (!string.IsNullOrEmpty(m_strSection))
			{
				editSection.Text = m_strSection;
				lblSyst.Enabled = false;
				comboBoxSys.Enabled = false;
			}
			else
			{
				lblSection.Enabled = false;
				editSection.Enabled = false;
			}
			SetButState();
		}

		private void FillSyst(string strSystemName)
		{
			// Each entry is [system name, language bitmask as text]; int.Parse throws if the
			// second element is not a number.
			List<string[]>	lstSyst = m_URepGen.GetSystemList();
			ComboItemExt	item, itemToSelected = null;

			comboBoxSys.Items.Clear();
			foreach (string[] sSysInfo in lstSyst)
			{
				item		= new ComboItemExt(sSysInfo[0]);
				item.Tag	= int.Parse(sSysInfo[1]);
				comboBoxSys.Items.Add(item);

				if (strSystemName == item.Text)
				{
					itemToSelected = item;
				}
			}

			// If no system name matches, nothing is selected, the program list stays empty and
			// Generate stays disabled.
			if (comboBoxSys.Items.Count > 0 && itemToSelected != null)
			{
				comboBoxSys.SelectedItem = itemToSelected;
			}
		}

		private void SetLanguage(int iLanguage)
		{
			// Bitmask mapping: 1 French, 2 English, 4 Spanish, 8 German, 16 Italian. For example 5
			// checks French and Spanish only. Each assignment fires checkBox_CheckedChanged and so
			// re-runs SetButState.
			cbFrench.Checked	= ((iLanguage & 1) != 0);
			cbEnglish.Checked	= ((iLanguage & 2) != 0);
			cbSpanish.Checked	= ((iLanguage & 4) != 0);
			cbGerman.Checked	= ((iLanguage & 8) != 0);
			cbItalian.Checked	= ((iLanguage & 16) != 0);
		}

		private void SetButState()
		{
			bool bButState;
			int iExcProgCount = GetExcludePrgCount();

			// CheckedItems also counts excluded (Indeterminate) items, so Generate needs at least
			// one language and at least one truly checked item. For example, 5 checked with 2
			// excluded enables it, but 3 checked with 3 excluded does not.
			bButState = (cbFrench.Checked || cbEnglish.Checked || cbSpanish.Checked || cbGerman.Checked || cbItalian.Checked) &&
						checkedListBoxProg.CheckedItems.Count > 0 &&
						(checkedListBoxProg.CheckedItems.Count != iExcProgCount);
			btnGen.Enabled		= bButState;
			// Select All is offered only while some item is not checked; Deselect All only while
			// any item is checked or excluded.
			btnSelAll.Enabled	= checkedListBoxProg.CheckedItems.Count != checkedListBoxProg.Items.Count;
			btnSelNone.Enabled	= checkedListBoxProg.CheckedItems.Count != 0;
			btnExcludePrg.Enabled = checkedListBoxProg.SelectedItems.Count != 0;
		}

		#endregion

		private bool OnURepGenerationBegin(string strSysName, string strPrgName, LanguageCode eLang)
		{
			if (!m_bCancel)
			{
				// Writes "system.program" with the program left-padded to 30 columns, then the
				// language padded to 12, with no newline. OnURepGenerationEnd finishes the same
				// line with the status.
				string strTmp = string.Format("{0}.{1,-30}{2,-12}", strSysName, strPrgName, m_chcLstLang.GetDesc(((int)eLang) - 1));
				AppendTextToLog(editResults, strTmp);
			}

			// A true return tells the generator to stop.
			return m_bCancel;
		}

		/// <summary>
		/// Turns each lone CR into CRLF so the multiline TextBox breaks lines there. For example
		/// "a\rb" becomes "a\r\nb" and a trailing "\r" gains "\n". Existing CRLF pairs are left as
		/// they are, and after iPos++ the next search starts past the CR.
		/// </summary>
		private string ParseLog(string strLog)
		{
			int iPos = 0;

			do
			{
				iPos = strLog.IndexOf('\r', iPos);
				if (iPos != -1)
				{
					if (iPos + 1 < strLog.Length)
					{
						if (strLog[iPos + 1] != '\n')
						{
							strLog = strLog.Insert(iPos + 1, "\n");
						}
					}
					else
					{
						strLog += '\n';
					}
					iPos++;
				}
			} while (iPos != -1 && iPos < strLog.Length);

			return strLog;
		}

		private bool OnURepGenerationEnd(string strSysName, string strPrgName, LanguageCode eLang, ErrorCode eError)
		{
			if (!m_bCancel)
			{
				string strTmp, strLog, strWithLog;
				m_iProgCount++;

				// An empty log means nothing is added to the Logs tab and the status text gets no
				// "with log" suffix.
				strLog = m_URepGen.GetLogFileTxt(true);

				if (string.IsNullOrEmpty(strLog))
				{
					strWithLog = string.Empty;
				}
				else
				{
					strWithLog	= m_app.GetAtomText("txtWithLog", AtomType.Message);
					strLog		= ParseLog(strLog);
					AppendTextToLog(editLogs, strLog + Environment.NewLine);
				}
				// Any non-zero error code counts as a failure and is shown in the status text.
				if (eError != 0)
				{
					strTmp = string.Format(m_app.GetAtomText("txtError", AtomType.Message), strWithLog, eError);
					m_iErrorCount++;
				}
				else
				{
					strTmp = string.Format(m_app.GetAtomText("txtSucceed", AtomType.Message), strWithLog);
				}
				AppendTextToLog(editResults, strTmp + Environment.NewLine);

				// Update Progress infos
				progressBar.Increment(1);
				UpdateProgressInfos();

				// Pumping messages here is what lets a Cancel click be processed while the
				// generator is still running.
				System.Windows.Forms.Application.DoEvents();
			}

			return m_bCancel;
		}

		private void FillProgramListFromCurrentSystem()
		{
			string strSysName = comboBoxSys.SelectedItem.ToString();

			string[] lstPrg = m_URepGen.GetProgramList(strSysName, m_strSection);
			checkedListBoxProg.Items.Clear();

			checkedListBoxProg.Items.AddRange(lstPrg);
			// Items toggle on a single click, and every freshly loaded program starts as included.
			checkedListBoxProg.CheckOnClick = true;
			SetCheckState(true);

			SetButState();
		}

		private void GeneratesURep(string strSysName, string[] arrProg, URepGenerator.LangE eLang, bool bDalteRia, URepGenerator.OutputE eOutput)
		{
			// Counts the flag bits set in eLang. For example, French|English gives 2 languages,
			// and with 10 programs that makes 20 expected callbacks.
			Array arrAllLang = Enum.GetValues(eLang.GetType());
			int iLanguages = 0;
			foreach (URepGenerator.LangE l in arrAllLang)
			{
				if ((((URepGenerator.LangE)eLang) & l) != 0)
					++iLanguages;
			}
			int iProgAmount = arrProg.Length*iLanguages;
			// No programs or no languages yields zero work, so an error is shown and nothing runs.
			if (iProgAmount == 0)
			{
				MessageBox.Show(m_app.GetAtomText("errNoProgramFound", AtomType.ErrorMessage));
				return;
			}
			m_iProgCount = 0;
			m_iErrorCount = 0;
			progressBar.Minimum = 0;
			progressBar.Maximum = iProgAmount;
			progressBar.Value = 0;
			editResults.Text = string.Empty;
			// The Tag of each output box buffers text appended while it has focus, so the buffer
			// is cleared along with the text.
			editResults.Tag = string.Empty;
			editLogs.Text = string.Empty;
			editLogs.Tag = string.Empty;
			// Options are locked during the run; only Cancel stays usable to change state.
			pnlOptions.Enabled = false;
			btnSaveToFile.Enabled =	false;
			btnGen.Enabled = false;
			m_bCancel = false;
			btnCancel.Enabled = true;
			UpdateProgressInfos();
			System.Windows.Forms.Application.DoEvents();

			// A true return is treated as a user cancellation and noted in the results.
			if (m_URepGen.GeneratesURep(strSysName, arrProg, eLang, bDalteRia, eOutput))
			{
				AppendTextToLog(editResults, Environment.NewLine + m_app.GetAtomText("txtCancelByUser", AtomType.Message) + Environment.NewLine, true);
			}

			// Forced appends flush any focus-buffered text first, so the summary always appears
			// after it.
			AppendTextToLog(editResults, Environment.NewLine + string.Format(m_app.GetAtomText("txtEndGen", AtomType.Message), m_iErrorCount, m_iProgCount), true);
			if (rdFile.Checked)
				AppendTextToLog(editLogs, string.Empty, true);

			btnGen.Enabled = true;
			pnlOptions.Enabled = true;
			EnableSaveToFileBtn();
		}

		private string GetProgram(int iLineIndex)
		{
			string strProgName = string.Empty;

			if (iLineIndex < checkedListBoxProg.Items.Count)
			{
				// The program name is the first 16 characters of the list line, trimmed;
				// String.Remove throws if the line is shorter than 16. An index past the end
				// yields an empty string.
				strProgName = ((string)checkedListBoxProg.Items[iLineIndex]).Remove(16).Trim();
			}

			return strProgName;
		}

		private void SetOutputLog(URepGenerator.OutputE eOutputLog)
		{
			// Any value other than LogFile or None, including unknown stored values, selects the
			// message-box mode.
			switch (eOutputLog)
			{
				case URepGenerator.OutputE.LogFile:
					rdFile.Checked = true;
					break;

				case URepGenerator.OutputE.None:
					rdNone.Checked = true;
					break;

				default:
					rdNormal.Checked = true;
					break;
			}
		}

		private URepGenerator.OutputE GetOutputLog()
		{
			URepGenerator.OutputE eOutputLog;

			if (rdNormal.Checked)
				eOutputLog = URepGenerator.OutputE.Normal;
			else if (rdFile.Checked)
				eOutputLog = URepGenerator.OutputE.LogFile;
			else
				eOutputLog = URepGenerator.OutputE.None;
			return eOutputLog;
		}

//
// EVENTS
//

		private void butGen_Click(object sender, EventArgs e)
		{
			string strSysName		= comboBoxSys.SelectedItem.ToString();
			URepGenerator.LangE lang = 0;

			if (cbFrench.Checked)
				lang |= URepGenerator.LangE.eFrench;
			if (cbEnglish.Checked)
				lang |= URepGenerator.LangE.eEnglish;
			if (cbSpanish.Checked)
				lang |= URepGenerator.LangE.eSpanish;
			if (cbGerman.Checked)
				lang |= URepGenerator.LangE.eGerman;
			if (cbItalian.Checked)
				lang |= URepGenerator.LangE.eItalian;
			URepGenerator.OutputE eOutput = GetOutputLog();

			int iNbPrgCheck, iLine;
			bool bMicroRepType = rdDalteRia.Checked;

			iNbPrgCheck	= checkedListBoxProg.CheckedItems.Count;
			List<string>	arrProg = new List<string>(iNbPrgCheck);
			// CheckedIndices includes excluded items, so only items in the Checked state are
			// passed to the generator.
			for (int i = 0; i < iNbPrgCheck; ++i)
			{
				iLine = checkedListBoxProg.CheckedIndices[i];
				if (checkedListBoxProg.GetItemCheckState(iLine) == CheckState.Checked)
				{
					arrProg.Add(GetProgram(iLine));
				}
			}

			GeneratesURep(strSysName, arrProg.ToArray(), lang, bMicroRepType, eOutput);
		}

		private void SetCheckState(bool bChecked)
		{
			int iNbPrg = checkedListBoxProg.Items.Count;

			for (int ind = 0; ind < iNbPrg; ++ind)
			{
				checkedListBoxProg.SetItemChecked(ind, bChecked);
			}
		}

		private void checkBox_CheckedChanged(object sender, EventArgs e)
		{
			SetButState();
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			// Cancellation is cooperative: it takes effect when the generator next calls a begin
			// or end hook.
			m_bCancel = true;
			btnCancel.Enabled = false;
		}

		private void butSelAll_Click(object sender, EventArgs e)
		{
			SetCheckState(true);
			SetButState();
		}

		private void butSelNone_Click(object sender, EventArgs e)
		{
			SetCheckState(false);
			SetButState();
		}

		private void comboBoxSys_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				System.Windows.Forms.Application.DoEvents();
				m_app.Tool.SetWaitCursor(true);
				FillProgramListFromCurrentSystem();
				SetButState();

				if (comboBoxSys.SelectedItem != null)
				{
					ComboItemExt it = (ComboItemExt)comboBoxSys.SelectedItem;
					if (it.Tag != null)
					{
						// The tag holds the language bitmask parsed in FillSyst.
						SetLanguage((int)it.Tag);
					}
				}
			}
			finally
			{
				m_app.Tool.SetWaitCursor(false);
			}
		}

		private void checkedListBoxProg_SelectedValueChanged(object sender, EventArgs e)
		{
			SetButState();
		}

		private void ToggleVerticalAnchors()
		{
			// XOR swaps Top for Bottom on the labels and the progress bar, and removes Top from
			// the tab control. During the height change the lower controls follow the bottom edge
			// without resizing; the second call restores the original anchors.
			lblPercent.Anchor		^= (AnchorStyles.Bottom | AnchorStyles.Top);
			lblProgress.Anchor		^= (AnchorStyles.Bottom | AnchorStyles.Top);
			progressBar.Anchor		^= (AnchorStyles.Bottom | AnchorStyles.Top);
			tabCtrlResults.Anchor	^= AnchorStyles.Top;
		}

		private void OnCollapseBoxClicked(object sender)
		{
			ToggleVerticalAnchors();
			// The height change equals the difference between the full and collapsed group
			// heights. When collapsing, the minimum size is lowered before shrinking so the shrink
			// is not clamped. When expanding, it is raised only after growing.
			if (grpOptions.IsCollapsed)
			{
				MinimumSize		= new Size(698, 294);
				Height			-= grpOptions.FullHeight - grpOptions.CollapsedHeight;
			}
			else
			{
				Height			+= grpOptions.FullHeight - grpOptions.CollapsedHeight;
				MinimumSize		= new Size(698, 520);
			}
			ToggleVerticalAnchors();
		}

		private void ExcludeSelectedProgram()
		{
			int indexToExclude = checkedListBoxProg.SelectedIndex;
			if (indexToExclude != -1)
			{
				// Indeterminate marks exclusion; the item stays in CheckedIndices but generation
				// skips it.
				checkedListBoxProg.SetItemCheckState(indexToExclude, CheckState.Indeterminate);
				SetButState();
			}
		}

		private void btnExcludePrg_Click(object sender, EventArgs e)
		{
			ExcludeSelectedProgram();
		}

		private TextBox GetOutputFromCurrentTab()
		{
			if (tabCtrlResults.SelectedTab.Equals(tabPageResults))
				return editResults;
			return editLogs;
		}

		private void EnableSaveToFileBtn()
		{
			btnSaveToFile.Enabled = (GetOutputFromCurrentTab().Text != string.Empty);
		}

		private void tabCtrlResults_Selected(object sender, TabControlEventArgs e)
		{
			// While a run is in progress Generate is disabled, so the save button is not
			// re-enabled mid-run.
			if (btnGen.Enabled)
				EnableSaveToFileBtn();
		}

		private void SaveLogToFile()
		{
			StreamWriter writeFile = null;
			// Saves the text of whichever tab is shown. Write errors are shown in a message box,
			// and the writer is closed in every case.
			if (saveDlg.ShowDialog() == DialogResult.OK)
			{
				TextBox output = GetOutputFromCurrentTab();
				try
				{
					writeFile = new StreamWriter(saveDlg.FileName);
					writeFile.Write(output.Text);
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message);
				}
				finally
				{
					if (null != writeFile)
					{
						writeFile.Close();
						writeFile.Dispose();
					}
				}
			}
		}

		private void btnSaveToFile_Click(object sender, EventArgs e)
		{
			SaveLogToFile();
		}

		private int GetExcludePrgCount()
		{
			int iExclCount = 0;
			// Excluded items are exactly the Indeterminate ones, and these appear among
			// CheckedIndices.
			foreach (int indexPrgChecked in checkedListBoxProg.CheckedIndices)
			{
				if (checkedListBoxProg.GetItemCheckState(indexPrgChecked) == CheckState.Indeterminate)
				{
					iExclCount++;
				}
			}

			return iExclCount;
		}

		private void UpdateProgressInfos()
		{
			// Truncates to a whole percent; for example a value of 7 with a Maximum of 20 shows
			// "35 %".
			double dPercent = (double)(progressBar.Value - progressBar.Minimum) / (double)(progressBar.Maximum - progressBar.Minimum) * 100.0;
			int iPercent = (int)dPercent;
			lblPercent.Text = string.Format("{0} %", iPercent);

			lblProgress.Text = string.Format(m_app.GetAtomText("txtProgressInfos", AtomType.Message), progressBar.Value, progressBar.Maximum);
		}

		private void AppendTextToLog(TextBox txtSource, string strText)
		{
			AppendTextToLog(txtSource, strText, false);
		}

		private void AppendTextToLog(TextBox txtSource, string strText, bool bForce)
		{
			// While the box has focus and the append is not forced, text goes into Tag so the
			// user's caret and selection are not disturbed. The buffer is flushed before the next
			// unfocused or forced append, or on Leave, so the text keeps its order.
			if (!bForce && txtSource.Focused)
			{
				txtSource.Tag = txtSource.Tag + strText;
			}
			else
			{
				if (!string.IsNullOrEmpty((string)txtSource.Tag))
				{
					txtSource.AppendText((string)txtSource.Tag);
					txtSource.Tag = string.Empty;
				}

				txtSource.AppendText(strText);
			}
		}

		private void editOutputs_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Enter moves focus to the tab control; leaving the box raises Leave, which flushes
			// the buffered text.
			if (e.KeyChar == '\r')
			{
				tabCtrlResults.Select();
			}
		}

		private void editOutputs_Leave(object sender, EventArgs e)
		{
			TextBox txtSource = (TextBox)sender;
			if (!string.IsNullOrEmpty((string)txtSource.Tag))
			{
				txtSource.AppendText((string)txtSource.Tag);
				txtSource.Tag = string.Empty;
			}
		}

		#region IUIConfiguration Members

		public void LoadState(UIConfigurationHelper helper, XmlNode node)
		{
			// The stored integer is cast straight to OutputE; the default 0 is used when the
			// attribute is absent.
			int iOutputLog = helper.GetNodeAttribute(node, "OutputLog", 0);
			SetOutputLog((URepGenerator.OutputE)iOutputLog);

			if (grpMicroRepType.Visible)
			{
				// 1 selects Rep++; any other value, including the default 2, selects SQL Design.
				int iMicroRepType = helper.GetNodeAttribute(node, "MicroRepType", 2);
				if (iMicroRepType == 1)
				{
					rdDalteRia.Checked = true;
				}
				else
				{
					rdSQLD.Checked = true;
				}
			}
		}

		public void SaveState(UIConfigurationHelper helper, XmlNode node)
		{
			helper.SetNodeAttribute(node, "OutputLog", (int)GetOutputLog());

			if (grpMicroRepType.Visible)
			{
				// Written as 2 for SQL Design and 1 otherwise, matching what LoadState reads.
				helper.SetNodeAttribute(node, "MicroRepType", (rdSQLD.Checked ? 2 : 1));
			}
		}

		#endregion

		/// <summary>
		/// Exclude mode marks every listed program Indeterminate and leaves the others as they are.
		/// Include mode turns listed excluded programs back to Checked, leaves listed unchecked
		/// ones unchecked, and marks every unlisted program excluded.
		/// </summary>
		private void ExclInclPrgFromFile(bool bExcluded)
		{
			OpenFileDialog ofd = new OpenFileDialog();
			ofd.Filter = m_app.GetAtomText("txtFileTxtFilter", AtomType.Message);
			ofd.FilterIndex = 1;
			ofd.RestoreDirectory = true;
			if (ofd.ShowDialog(this) == DialogResult.OK)
			{
				Dictionary<string, int> dicExcluded = m_URepGen.GetProgramListFromFile(ofd.FileName);
				int iCount = checkedListBoxProg.Items.Count;
				for (int iProgram = 0; iProgram < iCount; iProgram++)
				{
					string strProgName = GetProgram(iProgram);
					// File keys are matched against the trimmed 16-character names produced by
					// GetProgram.
					if (dicExcluded.ContainsKey(strProgName))
					{
						if (bExcluded)
						{
							checkedListBoxProg.SetItemCheckState(iProgram, CheckState.Indeterminate);
						}
						else if (checkedListBoxProg.GetItemCheckState(iProgram) == CheckState.Indeterminate)
						{
							checkedListBoxProg.SetItemCheckState(iProgram, CheckState.Checked);
						}
					}
					else if (!bExcluded)
					{
						checkedListBoxProg.SetItemCheckState(iProgram, CheckState.Indeterminate);
					}
				}

				SetButState();
			}
		}

		private void SaveExclInclPrgToFile(bool bExcluded)
		{
			StreamWriter writeFile = null;
			if (saveDlg.ShowDialog() == DialogResult.OK)
			{
				try
				{
					writeFile = new StreamWriter(saveDlg.FileName);

					// Only checked and excluded items are visited, so unchecked programs are never
					// written in either mode.
					foreach (int indexPrgChecked in checkedListBoxProg.CheckedIndices)
					{
						CheckState state = checkedListBoxProg.GetItemCheckState(indexPrgChecked);
						if (((state == CheckState.Indeterminate) && (bExcluded == true)) || ((state != CheckState.Indeterminate) && (!bExcluded)))
						{
							writeFile.WriteLine(GetProgram(indexPrgChecked));
						}
					}
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message, m_app.GetAtomText("txtPrgTitle", AtomType.Message));
				}
				finally
				{
					if (null != writeFile)
					{
						writeFile.Close();
						writeFile.Dispose();
					}
				}
			}
		}

		private void ctxExclFromFile_Click(object sender, EventArgs e)
		{
			ExclInclPrgFromFile(true);
		}

		private void mnuExclFromFile_Click(object sender, EventArgs e)
		{
			ExclInclPrgFromFile(true);
		}

		private void ctxInclFromFile_Click(object sender, EventArgs e)
		{
			ExclInclPrgFromFile(false);
		}

		private void mnuInclFromFile_Click(object sender, EventArgs e)
		{
			ExclInclPrgFromFile(false);
		}

		private void ctxSaveExclToFile_Click(object sender, EventArgs e)
		{
			SaveExclInclPrgToFile(true);
		}

		private void mnuSaveExclToFile_Click(object sender, EventArgs e)
		{
			SaveExclInclPrgToFile(true);
		}

		private void ctxSaveInclToFile_Click(object sender, EventArgs e)
		{
			SaveExclInclPrgToFile(false);
		}

		private void mnuSaveInclToFile_Click(object sender, EventArgs e)
		{
			SaveExclInclPrgToFile(false);
		}

		private void mnuSaveLogToFile_Click(object sender, EventArgs e)
		{
			SaveLogToFile();
		}

		private void ctxExclProgram_Click(object sender, EventArgs e)
		{
			ExcludeSelectedProgram();
		}

		private void contextMenuStripURep_Opening(object sender, CancelEventArgs e)
		{
			int iCountProg		= checkedListBoxProg.Items.Count;
			int iCountExcluded	= GetExcludePrgCount();

			// Loading needs a non-empty list. Saving the excluded programs needs at least one
			// exclusion. Saving the included programs needs at least one item that is not
			// excluded.
			bool bPrgFind		= iCountProg != 0;
			bool bPrgExclFind	= bPrgFind && (iCountExcluded != 0);
			ctxExclFromFile.Enabled		= bPrgFind;
			ctxInclFromFile.Enabled		= bPrgFind;
			ctxSaveExclToFile.Enabled	= bPrgExclFind;
			ctxSaveInclToFile.Enabled	= bPrgFind && (iCountProg != iCountExcluded);
			ctxExclProgram.Enabled = checkedListBoxProg.SelectedItems.Count != 0;
		}

		private void fileToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
		{
			int iCountProg = checkedListBoxProg.Items.Count;
			int iCountExcluded = GetExcludePrgCount();

			bool bPrgFind = iCountProg != 0;
			bool bPrgExclFind = bPrgFind && (iCountExcluded != 0);

			mnuExclFromFile.Enabled = bPrgFind;
			mnuInclFromFile.Enabled = bPrgFind;
			mnuSaveExclToFile.Enabled = bPrgExclFind;
			mnuSaveInclToFile.Enabled = bPrgFind && (iCountProg != iCountExcluded);

			// The caption comes from a translated format filled with the current tab's name, where
			// index 0 is the Results tab.
			mnuSaveLogToFile.Text = string.Format(m_translator.GetItemText("mnuSaveLogToFile", "Text"), m_translator.GetItemText((tabCtrlResults.SelectedIndex == 0) ? "saveToFileResults" : "saveToFileLogs"));
			mnuSaveLogToFile.Enabled = (GetOutputFromCurrentTab().Text != string.Empty);
		}

		private void checkedListBoxProg_MouseDown(object sender, MouseEventArgs e)
		{
			// A right-click selects the item under the cursor before the context menu opens, so
			// Exclude Program acts on that item.
			if (e.Button == MouseButtons.Right)
			{
				int listIndex = checkedListBoxProg.IndexFromPoint(e.Location);
				if (listIndex != -1)
				{
					checkedListBoxProg.SelectedIndex = listIndex;
				}
			}
		}

		/// <summary>
		/// ToString returns the text, so the combo displays the system name and
		/// SelectedItem.ToString() gives it back. FillSyst stores the language bitmask in Tag.
		/// </summary>
		private class ComboItemExt
		{
			string m_strText;
			object m_tag;

			public ComboItemExt(string strText)
			{
				m_strText = strText;
				m_tag = null;
			}

			public string Text { get { return m_strText; } set { m_strText = value; } }
			public object Tag { get { return m_tag; } set { m_tag = value; } }

			public override string ToString() { return m_strText; }
		}
	}
}
