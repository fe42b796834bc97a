/*
 * A dialog for choosing a system, its languages and its programs, which then runs micro-rep
 * generation and shows the progress and per-program results. The nested LocalURepGenerator
 * forwards each begin and end callback to the form. The form logs the text, counts programs and
 * errors, moves the progress bar and returns its cancel flag to the generator. Each program in the
 * list is checked, unchecked or Indeterminate, and Indeterminate means excluded; exclusions can be
 * loaded from a file or saved to one. Text that arrives while an output box has focus is held in
 * the box's Tag and added when focus leaves it or when a forced append runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using DalteRia;
using DalteRia.Toolkit;
using DalteRia.Toolkit.Window;

namespace misavia.MicroRepGenerator
{
    /// <summary>
    /// Interface de g√©n√©ration des microrep des syst√®mes.
    /// </summary>
	public class frmGenMicroRep: System.Windows.Forms.Form
	{
        /// <summary>
        /// D√©finition du g√©n√©rateur de URep √† utiliser.
        /// </summary>
        class LocalURepGenerator: URepGenerator
        {
            /// <summary>
            /// Form that receives the forwarded callbacks; set once by the constructor.
            /// </summary>
            frmGenMicroRep m_frmFather;
            
            public LocalURepGenerator(frmGenMicroRep frmFather, DalteRia.Application app)
                :base(app)
            {
                m_frmFather = frmFather;
            }

            /// <summary>
            /// Returns the form's cancel flag, so the generator gets true from every callback once
            /// Cancel has been clicked.
            /// </summary>
            protected override bool OnURepGenerationBegin(string strSysName, string strPrgName, DalteRia.LanguageCode eLang)
            {
                return m_frmFather.OnURepGenerationBegin(strSysName, strPrgName, eLang);
            }

            /// <summary>
            /// Same forwarding as the begin callback; the form's return value is the cancel flag.
            /// </summary>
            protected override bool OnURepGenerationEnd(string strSysName, string strPrgName, DalteRia.LanguageCode eLang, DalteRia.ErrorCode eError)
            {
                return m_frmFather.OnURepGenerationEnd(strSysName, strPrgName, eLang, eError);
            }
        }

        #region MembersData
        /// <summary>
        /// Source of translated atom texts, of the language choice list and of the wait cursor.
        /// </summary>
        DalteRia.Application m_app = null;

        /// <summary>
        /// Liste de choix des langages d√©finis dans la v11.
        /// </summary>
        private ChoiceList m_chcLstLang;
	    
	    /// <summary>
	    /// Set by btnCancel_Click, reset to false at the start of each run, and returned by both
	    /// generation callbacks.
	    /// </summary>
	    private bool m_bCancel = false;
        /// <summary>
        /// Created in InitUI before anything else uses it; it supplies the system list, program
        /// lists, exclusion files, the generation itself and per-program log text.
        /// </summary>
        private URepGenerator m_URepGen;

        /// <summary>
        /// Number of programs finished in the current run while not cancelled; reset in
        /// GeneratesURep and shown in the end summary.
        /// </summary>
        private int m_iProgCount = 0;
        /// <summary>
        /// Number of finished programs whose error code was not Success; reset with m_iProgCount.
        /// </summary>
        private int m_iErrorCount = 0;
	    #endregion MembersData

        #region Windows Form Designer generated code
        private System.Windows.Forms.Button btnGen;
        private System.Windows.Forms.Label lblSyst;
        private System.Windows.Forms.ComboBox comboBoxSys;
        private System.Windows.Forms.Label lblLangs;
        private System.Windows.Forms.CheckBox cbFrench;
        private System.Windows.Forms.CheckBox cbEnglish;
        private System.Windows.Forms.RadioButton rdDalteRia;
        private System.Windows.Forms.RadioButton rdSQLD;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.TextBox editResults;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.CheckedListBox checkedListBoxProg;
        private System.Windows.Forms.Button btnSelAll;
        private System.Windows.Forms.Button btnSelNone;
        private System.Windows.Forms.Button btnExclFromFile;
        private System.Windows.Forms.GroupBox grpLogOutput;
        private System.Windows.Forms.RadioButton rdNone;
        private System.Windows.Forms.RadioButton rdFile;
        private System.Windows.Forms.RadioButton rdNormal;
        private System.Windows.Forms.GroupBox grpMicroRepType;
        private System.Windows.Forms.TabControl tabCtrlResults;
        private System.Windows.Forms.TabPage tabPageResults;
        private DevComponents.DotNetBar.TabItem tabItem1;
        private System.Windows.Forms.TabPage tabPageLogs;
        private DalteRia.Toolkit.Window.CollapsibleGroupBox grpOptions;
        private System.Windows.Forms.Label lblPercent;
        private System.Windows.Forms.Label lblProgress;
        private System.Windows.Forms.Button btnSaveExclToFile;
        private System.Windows.Forms.Label lblPrgList;
        private System.Windows.Forms.CheckBox cbGerman;
        private System.Windows.Forms.CheckBox cbItalian;
        private System.Windows.Forms.CheckBox cbSpanish;
        private System.Windows.Forms.Button btnSaveToFile;
        private System.Windows.Forms.Button btnExcludePrg;
        private System.Windows.Forms.TextBox editLogs;
        private System.Windows.Forms.SaveFileDialog saveDlg;
        private System.Windows.Forms.Panel pnlOptions;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Builds and lays out the controls and wires their events. Both output boxes share the
        /// KeyPress and Leave handlers, and all five language check boxes share
        /// checkBox_CheckedChanged.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmGenMicroRep));
            this.btnGen = new System.Windows.Forms.Button();
            this.lblSyst = new System.Windows.Forms.Label();
            this.comboBoxSys = new System.Windows.Forms.ComboBox();
            this.lblLangs = new System.Windows.Forms.Label();
            this.cbFrench = new System.Windows.Forms.CheckBox();
            this.cbEnglish = new System.Windows.Forms.CheckBox();
            this.rdDalteRia = new System.Windows.Forms.RadioButton();
            this.rdSQLD = new System.Windows.Forms.RadioButton();
            this.editResults = new System.Windows.Forms.TextBox();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.btnCancel = new System.Windows.Forms.Button();
            this.checkedListBoxProg = new System.Windows.Forms.CheckedListBox();
            this.btnSelAll = new System.Windows.Forms.Button();
            this.btnSelNone = new System.Windows.Forms.Button();
            this.btnExclFromFile = new System.Windows.Forms.Button();
            this.grpLogOutput = new System.Windows.Forms.GroupBox();
            this.rdNone = new System.Windows.Forms.RadioButton();
            this.rdFile = new System.Windows.Forms.RadioButton();
            this.rdNormal = new System.Windows.Forms.RadioButton();
            this.grpMicroRepType = new System.Windows.Forms.GroupBox();
            this.tabItem1 = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabCtrlResults = new System.Windows.Forms.TabControl();
            this.tabPageResults = new System.Windows.Forms.TabPage();
            this.tabPageLogs = new System.Windows.Forms.TabPage();
            this.editLogs = new System.Windows.Forms.TextBox();
            this.grpOptions = new DalteRia.Toolkit.Window.CollapsibleGroupBox();
            this.pnlOptions = new System.Windows.Forms.Panel();
            this.cbItalian = new System.Windows.Forms.CheckBox();
            this.btnSaveExclToFile = new System.Windows.Forms.Button();
            this.cbSpanish = new System.Windows.Forms.CheckBox();
            this.cbGerman = new System.Windows.Forms.CheckBox();
            this.lblPrgList = new System.Windows.Forms.Label();
            this.btnExcludePrg = new System.Windows.Forms.Button();
            this.lblPercent = new System.Windows.Forms.Label();
            this.lblProgress = new System.Windows.Forms.Label();
            this.btnSaveToFile = new System.Windows.Forms.Button();
            this.saveDlg = new System.Windows.Forms.SaveFileDialog();
            this.grpLogOutput.SuspendLayout();
            this.grpMicroRepType.SuspendLayout();
            this.tabCtrlResults.SuspendLayout();
            this.tabPageResults.SuspendLayout();
            this.tabPageLogs.SuspendLayout();
            this.grpOptions.SuspendLayout();
            this.pnlOptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnGen
            // 
            this.btnGen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnGen.Location = new System.Drawing.Point(670, 532);
            this.btnGen.Name = "btnGen";
            this.btnGen.Size = new System.Drawing.Size(75, 23);
            this.btnGen.TabIndex = 6;
            this.btnGen.Text = "Generates";
            this.btnGen.UseVisualStyleBackColor = true;
            this.btnGen.Click += new System.EventHandler(this.butGen_Click);
            // 
            // lblSyst
            // 
            this.lblSyst.AutoSize = true;
            this.lblSyst.Location = new System.Drawing.Point(0, -1);
            this.lblSyst.Name = "lblSyst";
            this.lblSyst.Size = new System.Drawing.Size(75, 13);
            this.lblSyst.TabIndex = 0;
            this.lblSyst.Text = "System Name:";
            // 
            // comboBoxSys
            // 
            this.comboBoxSys.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSys.FormattingEnabled = true;
            this.comboBoxSys.Location = new System.Drawing.Point(3, 17);
            this.comboBoxSys.Name = "comboBoxSys";
            this.comboBoxSys.Size = new System.Drawing.Size(272, 21);
            this.comboBoxSys.TabIndex = 1;
            this.comboBoxSys.SelectedIndexChanged += new System.EventHandler(this.comboBoxSys_SelectedIndexChanged);
            // 
            // lblLangs
            // 
            this.lblLangs.AutoSize = true;
            this.lblLangs.Location = new System.Drawing.Point(0, 51);
            this.lblLangs.Name = "lblLangs";
            this.lblLangs.Size = new System.Drawing.Size(63, 13);
            this.lblLangs.TabIndex = 2;
            this.lblLangs.Text = "Languages:";
            // 
            // cbFrench
            // 
            this.cbFrench.AutoSize = true;
            this.cbFrench.Location = new System.Drawing.Point(69, 51);
            this.cbFrench.Name = "cbFrench";
            this.cbFrench.Size = new System.Drawing.Size(59, 17);
            this.cbFrench.TabIndex = 3;
            this.cbFrench.Text = "French";
            this.cbFrench.UseVisualStyleBackColor = true;
            this.cbFrench.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // cbEnglish
            // 
            this.cbEnglish.AutoSize = true;
            this.cbEnglish.Location = new System.Drawing.Point(138, 51);
            this.cbEnglish.Name = "cbEnglish";
            this.cbEnglish.Size = new System.Drawing.Size(60, 17);
            this.cbEnglish.TabIndex = 4;
            this.cbEnglish.Text = "English";
            this.cbEnglish.UseVisualStyleBackColor = true;
            this.cbEnglish.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // rdDalteRia
            // 
            this.rdDalteRia.AutoSize = true;
            this.rdDalteRia.Location = new System.Drawing.Point(6, 20);
            this.rdDalteRia.Name = "rdDalteRia";
            this.rdDalteRia.Size = new System.Drawing.Size(57, 17);
            this.rdDalteRia.TabIndex = 0;
            this.rdDalteRia.TabStop = true;
            this.rdDalteRia.Text = "Rep++";
            this.rdDalteRia.UseVisualStyleBackColor = true;
            // 
            // rdSQLD
            // 
            this.rdSQLD.AutoSize = true;
            this.rdSQLD.Location = new System.Drawing.Point(6, 43);
            this.rdSQLD.Name = "rdSQLD";
            this.rdSQLD.Size = new System.Drawing.Size(82, 17);
            this.rdSQLD.TabIndex = 1;
            this.rdSQLD.TabStop = true;
            this.rdSQLD.Text = "SQL Design";
            this.rdSQLD.UseVisualStyleBackColor = true;
            // 
            // editResults
            // 
            this.editResults.Dock = System.Windows.Forms.DockStyle.Fill;
            this.editResults.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editResults.Location = new System.Drawing.Point(3, 3);
            this.editResults.Multiline = true;
            this.editResults.Name = "editResults";
            this.editResults.ReadOnly = true;
            this.editResults.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.editResults.Size = new System.Drawing.Size(804, 195);
            this.editResults.TabIndex = 0;
            this.editResults.Leave += new System.EventHandler(this.editOutputs_Leave);
            this.editResults.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.editOutputs_KeyPress);
            // 
            // progressBar
            // 
            this.progressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBar.Location = new System.Drawing.Point(12, 277);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(818, 16);
            this.progressBar.TabIndex = 3;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(751, 532);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // checkedListBoxProg
            // 
            this.checkedListBoxProg.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.checkedListBoxProg.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkedListBoxProg.FormattingEnabled = true;
            this.checkedListBoxProg.HorizontalScrollbar = true;
            this.checkedListBoxProg.Location = new System.Drawing.Point(336, 17);
            this.checkedListBoxProg.Name = "checkedListBoxProg";
            this.checkedListBoxProg.Size = new System.Drawing.Size(359, 199);
            this.checkedListBoxProg.TabIndex = 11;
            this.checkedListBoxProg.SelectedValueChanged += new System.EventHandler(this.checkedListBoxProg_SelectedValueChanged);
            // 
            // btnSelAll
            // 
            this.btnSelAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSelAll.Location = new System.Drawing.Point(701, 17);
            this.btnSelAll.Name = "btnSelAll";
            this.btnSelAll.Size = new System.Drawing.Size(110, 23);
            this.btnSelAll.TabIndex = 12;
            this.btnSelAll.Text = "Select All";
            this.btnSelAll.UseVisualStyleBackColor = true;
            this.btnSelAll.Click += new System.EventHandler(this.butSelAll_Click);
            // 
            // btnSelNone
            // 
            this.btnSelNone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSelNone.Location = new System.Drawing.Point(701, 46);
            this.btnSelNone.Name = "btnSelNone";
            this.btnSelNone.Size = new System.Drawing.Size(110, 23);
            this.btnSelNone.TabIndex = 13;
            this.btnSelNone.Text = "Deselect All";
            this.btnSelNone.UseVisualStyleBackColor = true;
            this.btnSelNone.Click += new System.EventHandler(this.butSelNone_Click);
            // 
            // btnExclFromFile
            // 
            this.btnExclFromFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExclFromFile.Location = new System.Drawing.Point(701, 140);
            this.btnExclFromFile.Name = "btnExclFromFile";
            this.btnExclFromFile.Size = new System.Drawing.Size(110, 34);
            this.btnExclFromFile.TabIndex = 15;
            this.btnExclFromFile.Text = "Excludes Program from file...";
            this.btnExclFromFile.UseVisualStyleBackColor = true;
            this.btnExclFromFile.Click += new System.EventHandler(this.butExclFromFile_Click);
            // 
            // grpLogOutput
            // 
            this.grpLogOutput.Controls.Add(this.rdNone);
            this.grpLogOutput.Controls.Add(this.rdFile);
            this.grpLogOutput.Controls.Add(this.rdNormal);
            this.grpLogOutput.Location = new System.Drawing.Point(3, 111);
            this.grpLogOutput.Name = "grpLogOutput";
            this.grpLogOutput.Size = new System.Drawing.Size(133, 90);
            this.grpLogOutput.TabIndex = 8;
            this.grpLogOutput.TabStop = false;
            this.grpLogOutput.Text = "Log Output";
            // 
            // rdNone
            // 
            this.rdNone.AutoSize = true;
            this.rdNone.Location = new System.Drawing.Point(7, 66);
            this.rdNone.Name = "rdNone";
            this.rdNone.Size = new System.Drawing.Size(51, 17);
            this.rdNone.TabIndex = 2;
            this.rdNone.TabStop = true;
            this.rdNone.Text = "None";
            this.rdNone.UseVisualStyleBackColor = true;
            // 
            // rdFile
            // 
            this.rdFile.AutoSize = true;
            this.rdFile.Location = new System.Drawing.Point(7, 43);
            this.rdFile.Name = "rdFile";
            this.rdFile.Size = new System.Drawing.Size(44, 17);
            this.rdFile.TabIndex = 1;
            this.rdFile.TabStop = true;
            this.rdFile.Text = "Tab";
            this.rdFile.UseVisualStyleBackColor = true;
            // 
            // rdNormal
            // 
            this.rdNormal.AutoSize = true;
            this.rdNormal.Location = new System.Drawing.Point(7, 20);
            this.rdNormal.Name = "rdNormal";
            this.rdNormal.Size = new System.Drawing.Size(89, 17);
            this.rdNormal.TabIndex = 0;
            this.rdNormal.TabStop = true;
            this.rdNormal.Text = "Message Box";
            this.rdNormal.UseVisualStyleBackColor = true;
            // 
            // grpMicroRepType
            // 
            this.grpMicroRepType.Controls.Add(this.rdDalteRia);
            this.grpMicroRepType.Controls.Add(this.rdSQLD);
            this.grpMicroRepType.Location = new System.Drawing.Point(142, 111);
            this.grpMicroRepType.Name = "grpMicroRepType";
            this.grpMicroRepType.Size = new System.Drawing.Size(133, 90);
            this.grpMicroRepType.TabIndex = 9;
            this.grpMicroRepType.TabStop = false;
            this.grpMicroRepType.Text = "Micro-Rep Type";
            // 
            // tabItem1
            // 
            this.tabItem1.Name = "tabItem1";
            this.tabItem1.PredefinedColor = DevComponents.DotNetBar.eTabItemColor.Default;
            this.tabItem1.Text = "tabItem1";
            // 
            // tabCtrlResults
            // 
            this.tabCtrlResults.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tabCtrlResults.Controls.Add(this.tabPageResults);
            this.tabCtrlResults.Controls.Add(this.tabPageLogs);
            this.tabCtrlResults.Location = new System.Drawing.Point(12, 299);
            this.tabCtrlResults.Name = "tabCtrlResults";
            this.tabCtrlResults.SelectedIndex = 0;
            this.tabCtrlResults.Size = new System.Drawing.Size(818, 227);
            this.tabCtrlResults.TabIndex = 4;
            this.tabCtrlResults.Selected += new System.Windows.Forms.TabControlEventHandler(this.tabCtrlResults_Selected);
            // 
            // tabPageResults
            // 
            this.tabPageResults.Controls.Add(this.editResults);
            this.tabPageResults.Location = new System.Drawing.Point(4, 22);
            this.tabPageResults.Name = "tabPageResults";
            this.tabPageResults.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageResults.Size = new System.Drawing.Size(810, 201);
            this.tabPageResults.TabIndex = 0;
            this.tabPageResults.Text = "Results";
            this.tabPageResults.UseVisualStyleBackColor = true;
            // 
            // tabPageLogs
            // 
            this.tabPageLogs.Controls.Add(this.editLogs);
            this.tabPageLogs.Location = new System.Drawing.Point(4, 22);
            this.tabPageLogs.Name = "tabPageLogs";
            this.tabPageLogs.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageLogs.Size = new System.Drawing.Size(810, 201);
            this.tabPageLogs.TabIndex = 1;
            this.tabPageLogs.Text = "Logs";
            this.tabPageLogs.UseVisualStyleBackColor = true;
            // 
            // editLogs
            // 
            this.editLogs.AcceptsReturn = true;
            this.editLogs.AcceptsTab = true;
            this.editLogs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.editLogs.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editLogs.Location = new System.Drawing.Point(3, 3);
            this.editLogs.Multiline = true;
            this.editLogs.Name = "editLogs";
            this.editLogs.ReadOnly = true;
            this.editLogs.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.editLogs.Size = new System.Drawing.Size(804, 195);
            this.editLogs.TabIndex = 0;
            this.editLogs.Leave += new System.EventHandler(this.editOutputs_Leave);
            this.editLogs.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.editOutputs_KeyPress);
            // 
            // grpOptions
            // 
            this.grpOptions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.grpOptions.Controls.Add(this.pnlOptions);
            this.grpOptions.Location = new System.Drawing.Point(12, 12);
            this.grpOptions.Name = "grpOptions";
            this.grpOptions.Size = new System.Drawing.Size(818, 246);
            this.grpOptions.TabIndex = 0;
            this.grpOptions.TabStop = false;
            this.grpOptions.Text = "Options";
            this.grpOptions.CollapseBoxClickedEvent += new DalteRia.Toolkit.Window.CollapsibleGroupBox.CollapseBoxClickedEventHandler(this.OnCollapseBoxClicked);
            // 
            // pnlOptions
            // 
            this.pnlOptions.Controls.Add(this.cbItalian);
            this.pnlOptions.Controls.Add(this.btnSaveExclToFile);
            this.pnlOptions.Controls.Add(this.cbSpanish);
            this.pnlOptions.Controls.Add(this.btnSelAll);
            this.pnlOptions.Controls.Add(this.cbGerman);
            this.pnlOptions.Controls.Add(this.btnSelNone);
            this.pnlOptions.Controls.Add(this.cbEnglish);
            this.pnlOptions.Controls.Add(this.checkedListBoxProg);
            this.pnlOptions.Controls.Add(this.lblPrgList);
            this.pnlOptions.Controls.Add(this.btnExclFromFile);
            this.pnlOptions.Controls.Add(this.grpLogOutput);
            this.pnlOptions.Controls.Add(this.btnExcludePrg);
            this.pnlOptions.Controls.Add(this.cbFrench);
            this.pnlOptions.Controls.Add(this.lblSyst);
            this.pnlOptions.Controls.Add(this.grpMicroRepType);
            this.pnlOptions.Controls.Add(this.comboBoxSys);
            this.pnlOptions.Controls.Add(this.lblLangs);
            this.pnlOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlOptions.Location = new System.Drawing.Point(3, 16);
            this.pnlOptions.Name = "pnlOptions";
            this.pnlOptions.Size = new System.Drawing.Size(812, 227);
            this.pnlOptions.TabIndex = 17;
            // 
            // cbItalian
            // 
            this.cbItalian.AutoSize = true;
            this.cbItalian.Location = new System.Drawing.Point(138, 74);
            this.cbItalian.Name = "cbItalian";
            this.cbItalian.Size = new System.Drawing.Size(54, 17);
            this.cbItalian.TabIndex = 7;
            this.cbItalian.Text = "Italian";
            this.cbItalian.UseVisualStyleBackColor = true;
            this.cbItalian.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // btnSaveExclToFile
            // 
            this.btnSaveExclToFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSaveExclToFile.Location = new System.Drawing.Point(701, 180);
            this.btnSaveExclToFile.Name = "btnSaveExclToFile";
            this.btnSaveExclToFile.Size = new System.Drawing.Size(110, 34);
            this.btnSaveExclToFile.TabIndex = 16;
            this.btnSaveExclToFile.Text = "Enregistrer les\r\nexclusions...";
            this.btnSaveExclToFile.UseVisualStyleBackColor = true;
            this.btnSaveExclToFile.Click += new System.EventHandler(this.btnSaveExclToFile_Click);
            // 
            // cbSpanish
            // 
            this.cbSpanish.AutoSize = true;
            this.cbSpanish.Location = new System.Drawing.Point(204, 51);
            this.cbSpanish.Name = "cbSpanish";
            this.cbSpanish.Size = new System.Drawing.Size(64, 17);
            this.cbSpanish.TabIndex = 5;
            this.cbSpanish.Text = "Spanish";
            this.cbSpanish.UseVisualStyleBackColor = true;
            this.cbSpanish.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // cbGerman
            // 
            this.cbGerman.AutoSize = true;
            this.cbGerman.Location = new System.Drawing.Point(69, 74);
            this.cbGerman.Name = "cbGerman";
            this.cbGerman.Size = new System.Drawing.Size(63, 17);
            this.cbGerman.TabIndex = 6;
            this.cbGerman.Text = "German";
            this.cbGerman.UseVisualStyleBackColor = true;
            this.cbGerman.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // lblPrgList
            // 
            this.lblPrgList.AutoSize = true;
            this.lblPrgList.Location = new System.Drawing.Point(333, -1);
            this.lblPrgList.Name = "lblPrgList";
            this.lblPrgList.Size = new System.Drawing.Size(69, 13);
            this.lblPrgList.TabIndex = 10;
            this.lblPrgList.Text = "Programs list:";
            // 
            // btnExcludePrg
            // 
            this.btnExcludePrg.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExcludePrg.Location = new System.Drawing.Point(701, 111);
            this.btnExcludePrg.Name = "btnExcludePrg";
            this.btnExcludePrg.Size = new System.Drawing.Size(110, 23);
            this.btnExcludePrg.TabIndex = 14;
            this.btnExcludePrg.Text = "Excludes Program";
            this.btnExcludePrg.UseVisualStyleBackColor = true;
            this.btnExcludePrg.Click += new System.EventHandler(this.btnExcludePrg_Click);
            // 
            // lblPercent
            // 
            this.lblPercent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPercent.Location = new System.Drawing.Point(780, 261);
            this.lblPercent.Name = "lblPercent";
            this.lblPercent.Size = new System.Drawing.Size(50, 13);
            this.lblPercent.TabIndex = 2;
            this.lblPercent.Text = "0 %";
            this.lblPercent.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblProgress
            // 
            this.lblProgress.AutoSize = true;
            this.lblProgress.Location = new System.Drawing.Point(12, 261);
            this.lblProgress.Name = "lblProgress";
            this.lblProgress.Size = new System.Drawing.Size(76, 13);
            this.lblProgress.TabIndex = 1;
            this.lblProgress.Text = "0 / 0 programs";
            // 
            // btnSaveToFile
            // 
            this.btnSaveToFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSaveToFile.Enabled = false;
            this.btnSaveToFile.Location = new System.Drawing.Point(12, 532);
            this.btnSaveToFile.Name = "btnSaveToFile";
            this.btnSaveToFile.Size = new System.Drawing.Size(110, 23);
            this.btnSaveToFile.TabIndex = 5;
            this.btnSaveToFile.Text = "Save to file...";
            this.btnSaveToFile.UseVisualStyleBackColor = true;
            this.btnSaveToFile.Click += new System.EventHandler(this.btnSaveToFile_Click);
            // 
            // saveDlg
            // 
            this.saveDlg.Filter = "txt files (*.txt)|*.txt|All files (*.*)|*.*";
            this.saveDlg.RestoreDirectory = true;
            // 
            // frmGenMicroRep
            // 
            this.AcceptButton = this.btnGen;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(838, 565);
            this.Controls.Add(this.btnSaveToFile);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.grpOptions);
            this.Controls.Add(this.tabCtrlResults);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnGen);
            this.Controls.Add(this.lblPercent);
            this.Controls.Add(this.lblProgress);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(698, 520);
            this.Name = "frmGenMicroRep";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Generates u-Rep";
            this.grpLogOutput.ResumeLayout(false);
            this.grpLogOutput.PerformLayout();
            this.grpMicroRepType.ResumeLayout(false);
            this.grpMicroRepType.PerformLayout();
            this.tabCtrlResults.ResumeLayout(false);
            this.tabPageResults.ResumeLayout(false);
            this.tabPageResults.PerformLayout();
            this.tabPageLogs.ResumeLayout(false);
            this.tabPageLogs.PerformLayout();
            this.grpOptions.ResumeLayout(false);
            this.pnlOptions.ResumeLayout(false);
            this.pnlOptions.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
		
		#region Constrcuteurs
        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="app"></param>
        /// <param name="bSqlDesignMode"></param>
        /// <param name="strSystemName"></param>
        public frmGenMicroRep(DalteRia.Application app, bool bSqlDesignMode, string strSystemName)
		{
			// Order matters here: the choice list and the controls must exist before Translate and
			// InitUI, and InitUI creates the generator that FillSyst needs.
			m_app = app;
            
            // Used only by OnURepGenerationBegin to turn a language code into its description.
            m_chcLstLang = app.CreateChoiceList(ChoiceType.IDC_OPTION_CHOIX_TYPE, m_app.GetAtomText("LANGUAGES"));
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            // Runs after InitializeComponent, so the texts it sets take the place of the
            // designer's English texts.
            Translate();
            InitUI(strSystemName, bSqlDesignMode);
		}

        /// <summary>
        /// Applies translated texts to the whole form through a translator keyed on
        /// "txtfrmGenMicroRep".
        /// </summary>
        private void Translate()
        {
            DalteRia.Toolkit.Window.ControlTextTranslator translator = new DalteRia.Toolkit.Window.ControlTextTranslator(m_app, "txtfrmGenMicroRep");
            // Replaces the designer's save filter with the translated one; the same atom is used
            // for the open dialog in butExclFromFile_Click.
            saveDlg.Filter = m_app.GetAtomText("txtFileTxtFilter");

            // le forms
            translator.TranslateControl(this);
        }

        /// <summary>
        /// Puts the form in its starting state, then loads the systems. Selecting the initial
        /// system can fill the program list and the language boxes.
        /// </summary>
        private void InitUI(string strSystemName, bool bSqlDesignMode)
        {
            // Must come before FillSyst, which calls GetSystemList on it.
            m_URepGen = new LocalURepGenerator(this, m_app);

            // init the checks box
            cbFrench.Checked = true;
            // Each language change fires checkBox_CheckedChanged, so SetButState already runs
            // while these defaults are set.
            cbEnglish.Checked = false;
            cbSpanish.Checked = false;
            cbGerman.Checked = false;
            cbItalian.Checked = false;
            // The two radio buttons are exclusive: Rep++ when not in SQL design mode, SQL Design
            // otherwise.
            rdDalteRia.Checked = !bSqlDesignMode;
            rdSQLD.Checked = bSqlDesignMode;
            // Default output mode is Message Box, which butGen_Click maps to OutputE.Normal.
            rdNormal.Checked = true;

            // All option buttons start disabled; SetButState below re-enables those that apply.
            btnSaveToFile.Enabled = false;
            btnSelAll.Enabled = false;
            btnSelNone.Enabled = false;
            btnExcludePrg.Enabled = false;
            btnExclFromFile.Enabled = false;
            btnSaveExclToFile.Enabled = false;

            // Outside SQL design mode the type group is hidden, so rdDalteRia stays checked and
            // every run uses that type.
            grpMicroRepType.Visible = bSqlDesignMode;

            // Selecting the matching item fires comboBoxSys_SelectedIndexChanged, which loads the
            // programs and languages for that system.
            FillSyst(strSystemName);
            SetButState();
        }

	    /// <summary>
	    /// Mets √† jour la combobox avec les diff√©rents syst√®mes disponibles
	    /// </summary>
	    private void FillSyst(string strSystemName)
	    {
            // Each entry holds the system name at index 0 and, at index 1, a number that is parsed
            // into the item's Tag and later read as a language bit mask.
            List<string[]> Systems = m_URepGen.GetSystemList();
            comboBoxSys.Items.Clear();
            ComboItemExt itemInit = null;
            foreach (string[] arrItem in Systems)
            {
                ComboItemExt item = new ComboItemExt(arrItem[0]);
                item.Tag = int.Parse(arrItem[1]);
                comboBoxSys.Items.Add(item);
                // Exact, case-sensitive comparison; if two names match, the last one wins.
                if( strSystemName == item.Text )
                {
                    itemInit = item;
                }
            }
            // With no match nothing is selected, so the program list stays empty and Generate
            // stays disabled.
            if (comboBoxSys.Items.Count != 0 && itemInit != null)
            {
                comboBoxSys.SelectedItem = itemInit;
            }
	    }

        /// <summary>
        /// Decodes a language bit mask: 1 French, 2 English, 4 Spanish, 8 German, 16 Italian. For
        /// example, 5 checks French and Spanish and clears the rest.
        /// </summary>
        private void SetLanguage(int iLanguage)
        {
            cbFrench.Checked = ((iLanguage & 1) != 0);
            cbEnglish.Checked = ((iLanguage & 2) != 0);
            cbSpanish.Checked = ((iLanguage & 4) != 0);
            cbGerman.Checked = ((iLanguage & 8) != 0);
            cbItalian.Checked = ((iLanguage & 16) != 0);
        }

	    /// <summary>
	    /// Recomputes every button's enabled state from the language boxes and the program list;
	    /// called after any change to either.
	    /// </summary>
	    private void SetButState()
	    {
	        // CheckedItems also holds Indeterminate (excluded) items, so their count is taken out.
	        // With 3 items in CheckedItems of which 3 are excluded, nothing is left to generate
	        // and Generate is disabled.
	        int iExcludedCount = GetExcludePrgCount();
	        bool bEnable = ( cbFrench.Checked || cbEnglish.Checked || cbSpanish.Checked || cbGerman.Checked || cbItalian.Checked ) && 
                            checkedListBoxProg.CheckedItems.Count != 0 &&
                            checkedListBoxProg.CheckedItems.Count != iExcludedCount;
	        	        
	        btnGen.Enabled = bEnable;
            // Select All stays enabled while any item is unchecked; excluded items count as
            // checked here.
            btnSelAll.Enabled = (checkedListBoxProg.CheckedItems.Count != checkedListBoxProg.Items.Count);
            btnSelNone.Enabled = (checkedListBoxProg.CheckedItems.Count != 0);
            
	        // le bouton d'exclusion est actif lorsqu'un programme est s√©lectionn√©
            btnExcludePrg.Enabled = checkedListBoxProg.SelectedItems.Count != 0;

            // le charger depuis fichier est actif s'il y a des prog √† charger
            btnExclFromFile.Enabled = checkedListBoxProg.Items.Count != 0;

	        // Only exclusions that exist can be saved.
	        btnSaveExclToFile.Enabled = ( iExcludedCount != 0 );
	    }
        #endregion

        #region MesagesHandlersForWindow
        /// <summary>
        /// M√©thode appell√©e au d√©but de la g√©n√©ration du programme d'un micro-rep pour un syst√®me. Les informations re√ßues sont ajoutees dans les logs.
        /// </summary>
        /// <param name="strSysName">nom du systeme pour lequel on genere les programmes</param>
        /// <param name="strPrgName">nom du programme pour lequel on vient de commencer la generation du micro-rep</param>
        /// <param name="eLang">code de la langue</param>
        /// <returns>true si la g√©n√©ration a √©t√© annul√©e</returns>
        private bool OnURepGenerationBegin(string strSysName, string strPrgName, DalteRia.LanguageCode eLang)
        {
            // After a cancel, nothing more is logged, but the flag is still returned.
            if (!m_bCancel)
            {
                // Builds "system.program" with the program padded to 30 characters, then the
                // language description padded to 12. The choice list is zero-based, so code 1
                // reads entry 0. No newline is added, so the end callback finishes this line.
                string strText = string.Format("{0}.{1,-30}{2,-12}", strSysName, strPrgName, m_chcLstLang.GetDesc((int)(eLang - 1)));

                // Not forced, so the text waits in Tag if the user has focus in the results box.
                AppendTextToLog(this.editResults, strText);
            }
            return m_bCancel;
        }

        /// <summary>
        /// Makes every '\r' be followed by '\n' so the multiline TextBox breaks lines. For example,
        /// "a\rb" becomes "a\r\nb", "a\r" becomes "a\r\n", and "a\r\n" stays as it is.
        /// </summary>
        private string ParseLog(string strLog)
        {
            // tous les '\r' doivent √™tre suivi d'un '\n'. Si ce n'est pas le cas il faut l'injecter.
            int iIdx = 0;
            do
            {
                // Searches from the current position, which has already moved past the '\r'
                // handled in the last pass.
                iIdx = strLog.IndexOf('\r', iIdx);
                if (iIdx != -1)
                {
                    // le prochain caract√®re doit √™tre '\n'
                    if( iIdx +1 < strLog.Length )
                    {
                        char cNext = strLog[iIdx +1];
                        if (cNext != '\n')
                        {
                            // il ne l'est pas on doit injecter le '\n'
                            strLog = strLog.Insert(iIdx +1, "\n");
                        }
                    }
                    else
                    {
                        // le '\r' est en fin de cha√Æne, on en ajoute un √† la fin
                        strLog += '\n';
                    }
                    // on avance d'un caract√®re pour ne pas se reprendre le prochain '\r' qui peut suivre le '\n'
                    // qu'on vient d'ajouter
                    iIdx++;
                }
            } while (iIdx != -1 && iIdx < strLog.Length);

            // A string with no '\r' comes back unchanged after one search.
            return strLog;
        }
            
        /// <summary>
        /// M√©thode appell√©e √† la fin de la g√©n√©ration du programme d'un micro-rep pour un syst√®me. Les informations re√ßues sont ajoutees dans les logs.
        /// </summary>
        /// <param name="strSysName">nom du systeme pour lequel on a genere le programme</param>
        /// <param name="strPrgName">nom du programme pour lequel on vient terminer la generation du micro-rep</param>
        /// <param name="eLang">code de la langue</param>
        /// <param name="eError">erreur √©ventuelle survenue lors de la generation</param>
        /// <returns>true si la g√©n√©ration a √©t√© annul√©e</returns>
        private bool OnURepGenerationEnd(string strSysName, string strPrgName, DalteRia.LanguageCode eLang, ErrorCode eError)
        {
            // Once cancelled, callbacks no longer count, log or move the bar.
            if (!m_bCancel)
            {
                m_iProgCount++;
                string strResText;
                // When this program produced log text, the result line gets the "with log" atom
                // and the normalized log goes to the Logs tab.
                string strLogTxt = m_URepGen.GetLogFileTxt(true);
                string strWithLog;
                if( string.IsNullOrEmpty(strLogTxt ) )
                { 
                    strWithLog = string.Empty;
                }
                else
                {
                    strWithLog= m_app.GetAtomText("txtWithLog");
                    strLogTxt = ParseLog(strLogTxt);
                    AppendTextToLog(editLogs, strLogTxt + Environment.NewLine);
                }
                // txtError takes {0} as the with-log text and {1} as the error code; txtSucceed
                // takes only {0}.
                if (eError != DalteRia.ErrorCode.Success)
                {
                    strResText = string.Format(m_app.GetAtomText("txtError"), strWithLog, eError);

                    m_iErrorCount++;
                }
                else
                {
                    strResText = string.Format(m_app.GetAtomText("txtSucceed"), strWithLog);

                }
                // Completes the line that OnURepGenerationBegin started for this program and
                // language.
                AppendTextToLog(editResults, strResText + Environment.NewLine);

                // Advances once per program and language pair, matching the Maximum that
                // GeneratesURep sets to programs times languages.
                progressBar.Increment(1);
                UpdateProgressInfos();
                // Lets the form repaint and process a Cancel click while the generation call is
                // still running; the options panel and Generate are disabled so they cannot be
                // used again meanwhile.
                System.Windows.Forms.Application.DoEvents();
            }
            return m_bCancel;
        }

	    /// <summary>
	    /// Reads the selected system's name through ComboItemExt.ToString, reloads its programs,
	    /// checks all of them and refreshes the buttons.
	    /// </summary>
	    private void FillProgramListFromCurrentSystem()
	    {
	        string strSysName = comboBoxSys.SelectedItem.ToString();
            string[] lstStrSystems = m_URepGen.GetProgramList(strSysName);
            //
            // remplissage du checked list box des programmes
            //
            checkedListBoxProg.Items.Clear();
            // GetProgram later reads each program's name from the first 16 characters of these
            // entries.
            checkedListBoxProg.Items.AddRange(lstStrSystems);
            // With CheckOnClick, a single click toggles an item's check state.
            checkedListBoxProg.CheckOnClick = true;
            SetCheckState(true);
            SetButState();
	    }

        /// <summary>
        /// Lance la g√©n√©ration des micro-rep des programmes pour les langues demand√©es.
        /// </summary>
        private void GeneratesURep(string strSysName, string[] arrProg, URepGenerator.LangE eLang, bool bDalteRia, URepGenerator.OutputE eOutput)
        {
            // Counts the language flags that are set by testing each enum value against the mask;
            // French with Spanish gives 2. With 4 programs that makes 8 progress steps.
            Array arrLangsE = Enum.GetValues(eLang.GetType());
            int iLangCount = 0;
            foreach ( URepGenerator.LangE eLangItem in arrLangsE )
            {
                if ( ( eLang & eLangItem ) != 0 )
                    iLangCount++;
            }
            int iProgCount = arrProg.Length * iLangCount;
            // Zero means no programs or no language; the message is shown and nothing is reset or
            // started.
            if (iProgCount == 0)
            {
                MessageBox.Show(m_app.GetAtomText("errNoProgramFound", DalteRia.AtomType.Error));
                return;
            }
            m_iProgCount = 0;
            m_iErrorCount = 0;

            progressBar.Minimum = 0;
            progressBar.Maximum = iProgCount;
            progressBar.Value = 0;

            // Clearing the Tags too drops any text still held back from the last run.
            editResults.Text = string.Empty;
            editResults.Tag = string.Empty;

            editLogs.Text = string.Empty;
            editLogs.Tag = string.Empty;

            // The options panel and Generate stay disabled until the run returns, which keeps a
            // second run from starting during DoEvents.
            pnlOptions.Enabled = false;
            btnSaveToFile.Enabled = false;
            btnGen.Enabled = false;

            // Cleared before the run so a cancel from an earlier run does not stop this one at
            // once.
            m_bCancel = false;
            btnCancel.Enabled = true;
            UpdateProgressInfos();

            // Paints the reset bar and labels before the blocking generation call.
            System.Windows.Forms.Application.DoEvents();

            // A true result is reported as cancelled by the user; this and the summary are forced
            // so any held-back text is flushed first.
            if (m_URepGen.GeneratesURep(strSysName, arrProg, eLang, bDalteRia, eOutput))
                AppendTextToLog(editResults, Environment.NewLine + m_app.GetAtomText("txtCancelByUser") + Environment.NewLine, true);

            // txtEndGen gets {0} as the error count and {1} as the finished program count.
            AppendTextToLog(editResults, Environment.NewLine + string.Format(m_app.GetAtomText("txtEndGen"), m_iErrorCount, m_iProgCount), true);

            // In the Tab (LogFile) mode, an empty forced append flushes any log text still held in
            // the Logs tab's Tag.
            if (rdFile.Checked)
                AppendTextToLog(editLogs, string.Empty, true);

            btnGen.Enabled = true;
            pnlOptions.Enabled = true;

            // Enables saving only if the tab now shown has text.
            EnableSaveToFileBtn();
        }
        #endregion

        #region MesagesHandlersForWindow
        /// <summary>
        /// Keeps the first 16 characters of the entry and trims them. An index past the end gives
        /// an empty string.
        /// </summary>
        private string GetProgram(int iLineIndex)
        {
            string strProg = string.Empty;
            if (iLineIndex < checkedListBoxProg.Items.Count)
            {
                strProg = (checkedListBoxProg.Items[iLineIndex] as string).Remove(16).Trim();
            }
            return strProg;
        }

        /// <summary>
        /// Lance la generation de microrep en fonction de ce qui est pr√©cis√© dans l'interface.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void butGen_Click(object sender, System.EventArgs e)
        {
            //
            // R√©cup√©ration des syst√®mes pour lesquels on veut g√©n√©rer un microrep
            //
            string strSysName = comboBoxSys.SelectedItem.ToString();

            //
            // R√©cup√©ration des langages
            //
            URepGenerator.LangE eLang;
            // Builds the language mask from the check boxes with the same flag values that
            // GeneratesURep counts.
            eLang = 0;
            if (cbFrench.Checked)
                eLang |= URepGenerator.LangE.eFrench;
            if (cbEnglish.Checked)
                eLang |= URepGenerator.LangE.eEnglish;
            if (cbSpanish.Checked)
                eLang |= URepGenerator.LangE.eSpanish;
            if (cbGerman.Checked)
                eLang |= URepGenerator.LangE.eGerman;
            if (cbItalian.Checked)
                eLang |= URepGenerator.LangE.eItalian;

            //
            // Type de g√©n√©ration
            //
            bool bDalteRia = rdDalteRia.Checked;
            // The radio labelled "Tab" maps to OutputE.LogFile, and "None" is the fallback when
            // neither of the other two is checked.
            URepGenerator.OutputE eOutput;
            if (rdNormal.Checked)
                eOutput = URepGenerator.OutputE.Normal;
            else if (rdFile.Checked)
                eOutput = URepGenerator.OutputE.LogFile;
            else
                eOutput = URepGenerator.OutputE.None;


            //
            // R√©cup√©ration des programmes checker
            int iLineCount = checkedListBoxProg.CheckedItems.Count;
            // CheckedIndices includes excluded (Indeterminate) items, so only fully checked ones
            // are passed on.
            List<string> lstPrg = new List<string>(iLineCount);
            for( int iLineIndex = 0; iLineIndex < iLineCount; iLineIndex++ )
            {
                int iLine = checkedListBoxProg.CheckedIndices[iLineIndex];
                CheckState eState = checkedListBoxProg.GetItemCheckState(iLine);
                if( eState == CheckState.Checked )
                    lstPrg.Add( GetProgram(iLine) );
            }

            // Runs synchronously; the callbacks update the UI during the call.
            GeneratesURep(strSysName, lstPrg.ToArray(), eLang, bDalteRia, eOutput);

        }

        /// <summary>
        /// check or uncheck all items in the checklistbox
        /// </summary>
        /// <param name="bChecked">true to check all items, false to uncheck all items</param>
        private void SetCheckState( bool bChecked )
        {
            // Setting every item to checked or unchecked also clears any Indeterminate exclusion
            // marks.
            int iCount = checkedListBoxProg.Items.Count;
            for( int iItem = 0; iItem < iCount; iItem++ )
            {
                checkedListBoxProg.SetItemChecked(iItem, bChecked);
            }
        }

        /// <summary>
        /// changement d'√©tat d'une des checkbox langages
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox_CheckedChanged(object sender, System.EventArgs e)
        {
            // A language change can decide whether Generate is enabled.
            SetButState();
        }

        /// <summary>
        /// Stopper la g√©n√©ration.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            // on indique juste qu'on veut stopper la g√©n√©ration
            m_bCancel = true;
            // Only raises the flag; the running generation sees it as the return value of its next
            // callback.
            btnCancel.Enabled = false;
        }

        /// <summary>
        /// Lister les programmes dans le checkedListBox.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void butListProg_Click(object sender, System.EventArgs e)
        {
            // Rebuilds the program list for the selected system, all items checked, as
            // FillProgramListFromCurrentSystem does.
            string strSysName = comboBoxSys.SelectedItem.ToString();
            string[] lstStrSystems = m_URepGen.GetProgramList(strSysName);
            //
            // remplissage du checked list box des programmes
            //
            checkedListBoxProg.Items.Clear();
            checkedListBoxProg.Items.AddRange(lstStrSystems);
            checkedListBoxProg.CheckOnClick = true;
            SetCheckState(true);
            SetButState();
        }

        /// <summary>
        /// Tout checker
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void butSelAll_Click(object sender, System.EventArgs e)
        {
            // Also turns excluded items back into plain checked ones.
            SetCheckState(true);
            SetButState();
        }

        /// <summary>
        /// rien checker
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void butSelNone_Click(object sender, System.EventArgs e)
        {
            // Also clears exclusion marks.
            SetCheckState(false);
            SetButState();
        }

        private void comboBoxSys_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Processes pending messages before the wait cursor is shown for the program list
                // load.
                System.Windows.Forms.Application.DoEvents();
                m_app.Tool.SetWaitCursor(true);
                
                // The programs are loaded before the languages; SetLanguage then fires SetButState
                // again with the new language state.
                FillProgramListFromCurrentSystem();
                SetButState();

                if (comboBoxSys.SelectedItem != null)
                {
                    ComboItemExt item = (ComboItemExt)comboBoxSys.SelectedItem;
                    // FillSyst stores the parsed int here, so the cast matches what it stored.
                    if( item.Tag != null )
                    {
                        int iLanguage = (int)item.Tag;
                        SetLanguage(iLanguage);
                    }
                }
            }
            finally
            {
                // In finally, so the cursor is restored even if loading fails.
                m_app.Tool.SetWaitCursor(false);
            }
        }

        /// <summary>
        /// Selection decides whether Exclude Program is enabled.
        /// </summary>
        private void checkedListBoxProg_SelectedValueChanged(object sender, System.EventArgs e)
        {
            // il faut activer bouton exclusion ou pas ?
            SetButState();
        }

        /// <summary>
        /// Loads a list of names from a file and marks the matching programs as excluded.
        /// </summary>
        private void butExclFromFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = m_app.GetAtomText("txtFileTxtFilter");
            dlg.FilterIndex = 1;
            dlg.RestoreDirectory = true;

            if (dlg.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
            {
                // r√©cup√©ration des prgs √† exclure
                Dictionary<string, int> dicPrgExcl = m_URepGen.GetProgramListFromFile(dlg.FileName);

                // on passe toute la collection charg√©e
                int iCount = checkedListBoxProg.Items.Count;
                // Matches each trimmed name from GetProgram against the dictionary keys; the
                // values are not used. A match becomes Indeterminate whatever its earlier state,
                // even if unchecked, and items that do not match are left as they are.
                for (int idxPrg = 0; idxPrg < iCount; idxPrg++)
                {
                    // r√©cup√©ration du prg
                    string strProg = GetProgram(idxPrg);
                    // si le prg est trouv√© on l'exclue
                    if (dicPrgExcl.ContainsKey(strProg))
                    {
                        checkedListBoxProg.SetItemCheckState(idxPrg, CheckState.Indeterminate);
                    }
                }

                SetButState();
            }
        }
        #endregion

        #region Gestion de l'UI
        /// <summary>
        /// XOR flips the Top and Bottom anchor bits, so a second call restores the first state. The
        /// progress bar and labels go from Top to Bottom anchoring, and the tab control goes from
        /// Top|Bottom to Bottom only.
        /// </summary>
        private void ToggleVerticalAnchors()
        {
            lblPercent.Anchor ^= (AnchorStyles.Top | AnchorStyles.Bottom);
            lblProgress.Anchor ^= (AnchorStyles.Top | AnchorStyles.Bottom);
            progressBar.Anchor ^= (AnchorStyles.Top | AnchorStyles.Bottom);

            tabCtrlResults.Anchor ^= AnchorStyles.Top;
        }

        /// <summary>
        /// The anchors are switched only around the height change: the controls below the options
        /// follow the bottom edge by the collapsed amount instead of staying in place or
        /// stretching.
        /// </summary>
        private void OnCollapseBoxClicked(Object sender)
        {
            ToggleVerticalAnchors();

            if (grpOptions.IsCollapsed)
            {
                // The minimum is lowered before shrinking so the smaller height is allowed. For
                // example, if FullHeight is 246 and CollapsedHeight is 20, the form loses 226
                // pixels.
                this.MinimumSize = new System.Drawing.Size(698, 294);
                this.Height -= grpOptions.FullHeight - grpOptions.CollapsedHeight;
            }
            else
            {
                // Grows the form first, then raises the minimum, so the new minimum does not
                // change the height on its own.
                this.Height += grpOptions.FullHeight - grpOptions.CollapsedHeight;
                this.MinimumSize = new System.Drawing.Size(698, 520);
            }

            ToggleVerticalAnchors();
        }

        /// <summary>
        /// Marks the selected program as excluded by setting it to Indeterminate; with no selection
        /// it does nothing.
        /// </summary>
        private void btnExcludePrg_Click(object sender, EventArgs e)
        {
            int iItem = checkedListBoxProg.SelectedIndex;
            if (iItem != -1)
            {
                checkedListBoxProg.SetItemCheckState(iItem, CheckState.Indeterminate);                
                SetButState();
            }
        }
        #endregion

        #region Gestion des logs et des r√©sultats
        /// <summary>
        /// Results tab maps to editResults; any other tab maps to editLogs.
        /// </summary>
        private TextBox GetOutputFromCurrentTab()
        {
            return tabCtrlResults.SelectedTab.Equals(tabPageResults) ? editResults : editLogs;
        }

        private void EnableSaveToFileBtn()
        {
            // Only the visible Text counts; text still held in Tag is not included.
            btnSaveToFile.Enabled = (GetOutputFromCurrentTab().Text != string.Empty);
        }

        private void tabCtrlResults_Selected(object sender, TabControlEventArgs e)
        {
            // Skipped while Generate is disabled, which includes the whole time a run is going.
            if (btnGen.Enabled)
                EnableSaveToFileBtn();
        }

        private void btnSaveToFile_Click(object sender, EventArgs e)
        {
            StreamWriter swFile = null;

            // saveDlg is shared with the exclusion save, so both keep the same filter and restore
            // the directory.
            if (saveDlg.ShowDialog() == DialogResult.OK)
            {
                TextBox tbOutput = GetOutputFromCurrentTab();

                try
                {
                    // ouvrir le fichier pour ecrire dedans
                    swFile = new StreamWriter(saveDlg.FileName);

                    // Writes only the box's Text, not text still held in its Tag.
                    swFile.Write(tbOutput.Text);
                }
                catch (Exception exc)
                {
                    // A failed open or write is reported, and finally still closes any writer that
                    // was opened.
                    MessageBox.Show(exc.Message);
                }
                finally
                {
                    if (swFile != null)
                    {
                        swFile.Close();
                        swFile.Dispose();
                    }
                }
            }
        }

        private void btnSaveExclToFile_Click(object sender, EventArgs e)
        {
            StreamWriter swFile = null;

            if (saveDlg.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // ouvrir le fichier pour ecrire dedans
                    swFile = new StreamWriter(saveDlg.FileName);

                    // CheckedIndices also returns Indeterminate items; only those are written, one
                    // trimmed name per line, the same form butExclFromFile_Click compares against.
                    foreach (int i in checkedListBoxProg.CheckedIndices)
                    {
                        if (checkedListBoxProg.GetItemCheckState(i) == CheckState.Indeterminate)
                            swFile.WriteLine(GetProgram(i));
                    }
                }
                catch (Exception exc)
                {
                    // Errors are shown with the translated program title.
                    MessageBox.Show(exc.Message, m_app.GetAtomText("txtPrgTitle"));
                }
                finally
                {
                    if (swFile != null)
                    {
                        swFile.Close();
                        swFile.Dispose();
                    }
                }
            }
        }
        #endregion

        #region Gestion informations sur les programmes
        /// <summary>
        /// Counts the excluded programs, which sit among the checked indices in the Indeterminate
        /// state.
        /// </summary>
        private int GetExcludePrgCount()
        {
            int iCount = 0;
            foreach (int i in checkedListBoxProg.CheckedIndices)
            {
                if (checkedListBoxProg.GetItemCheckState(i) == CheckState.Indeterminate)
                    iCount++;
            }
            return iCount;
        }

        /// <summary>
        /// Checked indices minus excluded ones gives the count of fully checked programs.
        /// </summary>
        private int GetSelectedPrgCount()
        {
            return Math.Abs(checkedListBoxProg.CheckedIndices.Count - GetExcludePrgCount());
        }
        #endregion

        #region Gestion de la progression
        private void UpdateProgressInfos()
        {
            // For example, Value 3 with Minimum 0 and Maximum 8 gives 37.5, which the cast cuts to
            // 37. GeneratesURep sets Maximum above zero before the first call.
            int iPercent = (int)(((double)(progressBar.Value - progressBar.Minimum) / (double)(progressBar.Maximum - progressBar.Minimum)) * 100);
            lblPercent.Text = string.Format("{0} %", iPercent);
            // txtProgressInfos gets {0} as the current value and {1} as the total.
            lblProgress.Text = string.Format(m_app.GetAtomText("txtProgressInfos"), progressBar.Value, progressBar.Maximum);
        }
        #endregion

        #region Gestion logs : etouffage des logs trop long pour le TextBox
        /// <summary>
        /// Non-forced form: held back while the box has focus.
        /// </summary>
        private void AppendTextToLog(TextBox txtSource, string strText)
        {
            AppendTextToLog(txtSource, strText, false);
        }

        /// <summary>
        /// While the box has focus and the append is not forced, the text is added to Tag.
        /// Otherwise Tag is flushed before the new text so the output keeps its order.
        /// </summary>
        private void AppendTextToLog(TextBox txtSource, string strText, bool bForce)
        {
            if (!bForce && txtSource.Focused)
            {
                txtSource.Tag += strText;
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
            // Enter moves focus to the tab control, which fires Leave and flushes the held-back
            // text.
            if (e.KeyChar == '\r')
                tabCtrlResults.Select();
        }

        /// <summary>
        /// Adds the text held in Tag while the box had focus, then empties it.
        /// </summary>
        private void editOutputs_Leave(object sender, EventArgs e)
        {
            TextBox txtEdit = (TextBox)sender;
            if (!string.IsNullOrEmpty((string)txtEdit.Tag))
            {
                txtEdit.AppendText((string)txtEdit.Tag);
                txtEdit.Tag = string.Empty;
            }
        }
        #endregion

        #region classe interne de combo item
        /// <summary>
        /// Classe interne sert √† rajouter les informations complementaires aux syst√®mes.
        /// </summary>
        class ComboItemExt
        {
            /// <summary>
            /// Nom du syst√®me
            /// </summary>
            private string m_strText;
            /// <summary>
            /// Langage du syst√®me (une combinaison des bits des langages).
            /// </summary>
            private object m_tag;

            /// <summary>
            /// Constructeur √† partir d'un nom de syst√®me.
            /// </summary>
            /// <param name="strText">nom du syst√®me</param>
            public ComboItemExt(string strText)
            {
                // The Tag starts null; FillSyst sets it to the language mask.
                m_strText = strText;
                m_tag = null;
            }

            /// <summary>
            /// Propri√©t√© Texte, le nom du syst√®me.
            /// </summary>
            public string Text
            {
                get { return m_strText; }
                set { m_strText = value; }
            }

            /// <summary>
            /// Propri√©t√© des informations compl√©mentaires, ici un champ bits√©.
            /// </summary>
            public object Tag
            {
                get { return m_tag; }
                set { m_tag = value; }
            }

            /// <summary>
            /// Shown as the combo entry and used as the system name wherever
            /// SelectedItem.ToString() is read.
            /// </summary>
            public override string ToString()
            {
                return m_strText;
            }
        }
        #endregion
    }
}
