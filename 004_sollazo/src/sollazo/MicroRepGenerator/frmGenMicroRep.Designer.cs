using DalteRia.Toolkit.Window;
namespace sollazo.MicroRepGenerator
{
	partial class frmGenMicroRep
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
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
            this.contextMenuStripURep = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ctxExclFromFile = new System.Windows.Forms.ToolStripMenuItem();
            this.ctxInclFromFile = new System.Windows.Forms.ToolStripMenuItem();
            this.ctxSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.ctxSaveExclToFile = new System.Windows.Forms.ToolStripMenuItem();
            this.ctxSaveInclToFile = new System.Windows.Forms.ToolStripMenuItem();
            this.btnSelAll = new System.Windows.Forms.Button();
            this.btnSelNone = new System.Windows.Forms.Button();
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
            this.editSection = new System.Windows.Forms.TextBox();
            this.lblSection = new System.Windows.Forms.Label();
            this.cbItalian = new System.Windows.Forms.CheckBox();
            this.cbSpanish = new System.Windows.Forms.CheckBox();
            this.cbGerman = new System.Windows.Forms.CheckBox();
            this.lblPrgList = new System.Windows.Forms.Label();
            this.btnExcludePrg = new System.Windows.Forms.Button();
            this.lblPercent = new System.Windows.Forms.Label();
            this.lblProgress = new System.Windows.Forms.Label();
            this.btnSaveToFile = new System.Windows.Forms.Button();
            this.saveDlg = new System.Windows.Forms.SaveFileDialog();
            this.menuStripURep = new System.Windows.Forms.MenuStrip();
            this.mnuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExclFromFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuInclFromFile = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuSaveExclToFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSaveInclToFile = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuSaveLogToFile = new System.Windows.Forms.ToolStripMenuItem();
            this.ctxSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.ctxExclProgram = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripURep.SuspendLayout();
            this.grpLogOutput.SuspendLayout();
            this.grpMicroRepType.SuspendLayout();
            this.tabCtrlResults.SuspendLayout();
            this.tabPageResults.SuspendLayout();
            this.tabPageLogs.SuspendLayout();
            this.grpOptions.SuspendLayout();
            this.pnlOptions.SuspendLayout();
            this.menuStripURep.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnGen
            // 
            this.btnGen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnGen.Location = new System.Drawing.Point(658, 547);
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
            this.lblSyst.Location = new System.Drawing.Point(10, -1);
            this.lblSyst.Name = "lblSyst";
            this.lblSyst.Size = new System.Drawing.Size(75, 13);
            this.lblSyst.TabIndex = 0;
            this.lblSyst.Text = "System Name:";
            // 
            // comboBoxSys
            // 
            this.comboBoxSys.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSys.FormattingEnabled = true;
            this.comboBoxSys.Location = new System.Drawing.Point(6, 16);
            this.comboBoxSys.Name = "comboBoxSys";
            this.comboBoxSys.Size = new System.Drawing.Size(272, 21);
            this.comboBoxSys.TabIndex = 1;
            this.comboBoxSys.SelectedIndexChanged += new System.EventHandler(this.comboBoxSys_SelectedIndexChanged);
            // 
            // lblLangs
            // 
            this.lblLangs.AutoSize = true;
            this.lblLangs.Location = new System.Drawing.Point(3, 89);
            this.lblLangs.Name = "lblLangs";
            this.lblLangs.Size = new System.Drawing.Size(63, 13);
            this.lblLangs.TabIndex = 4;
            this.lblLangs.Text = "Languages:";
            // 
            // cbFrench
            // 
            this.cbFrench.AutoSize = true;
            this.cbFrench.Location = new System.Drawing.Point(72, 89);
            this.cbFrench.Name = "cbFrench";
            this.cbFrench.Size = new System.Drawing.Size(59, 17);
            this.cbFrench.TabIndex = 5;
            this.cbFrench.Text = "French";
            this.cbFrench.UseVisualStyleBackColor = true;
            this.cbFrench.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // cbEnglish
            // 
            this.cbEnglish.AutoSize = true;
            this.cbEnglish.Location = new System.Drawing.Point(141, 89);
            this.cbEnglish.Name = "cbEnglish";
            this.cbEnglish.Size = new System.Drawing.Size(60, 17);
            this.cbEnglish.TabIndex = 6;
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
            this.editResults.Size = new System.Drawing.Size(788, 182);
            this.editResults.TabIndex = 0;
            this.editResults.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.editOutputs_KeyPress);
            this.editResults.Leave += new System.EventHandler(this.editOutputs_Leave);
            // 
            // progressBar
            // 
            this.progressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBar.Location = new System.Drawing.Point(12, 305);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(802, 16);
            this.progressBar.TabIndex = 3;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(739, 547);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // checkedListBoxProg
            // 
            this.checkedListBoxProg.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.checkedListBoxProg.ContextMenuStrip = this.contextMenuStripURep;
            this.checkedListBoxProg.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkedListBoxProg.FormattingEnabled = true;
            this.checkedListBoxProg.HorizontalScrollbar = true;
            this.checkedListBoxProg.Location = new System.Drawing.Point(295, 15);
            this.checkedListBoxProg.Name = "checkedListBoxProg";
            this.checkedListBoxProg.Size = new System.Drawing.Size(385, 214);
            this.checkedListBoxProg.TabIndex = 13;
            this.checkedListBoxProg.SelectedValueChanged += new System.EventHandler(this.checkedListBoxProg_SelectedValueChanged);
            this.checkedListBoxProg.MouseDown += new System.Windows.Forms.MouseEventHandler(this.checkedListBoxProg_MouseDown);
            // 
            // contextMenuStripURep
            // 
            this.contextMenuStripURep.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ctxExclProgram,
            this.ctxSeparator1,
            this.ctxExclFromFile,
            this.ctxSaveExclToFile,
            this.ctxSeparator2,
            this.ctxInclFromFile,
            this.ctxSaveInclToFile});
            this.contextMenuStripURep.Name = "contextMenuStripURep";
            this.contextMenuStripURep.Size = new System.Drawing.Size(231, 126);
            this.contextMenuStripURep.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripURep_Opening);
            // 
            // ctxExclFromFile
            // 
            this.ctxExclFromFile.Name = "ctxExclFromFile";
            this.ctxExclFromFile.Size = new System.Drawing.Size(230, 22);
            this.ctxExclFromFile.Text = "&Excludes Programs from file...";
            this.ctxExclFromFile.Click += new System.EventHandler(this.ctxExclFromFile_Click);
            // 
            // ctxInclFromFile
            // 
            this.ctxInclFromFile.Name = "ctxInclFromFile";
            this.ctxInclFromFile.Size = new System.Drawing.Size(230, 22);
            this.ctxInclFromFile.Text = "&Includes Programs from file...";
            this.ctxInclFromFile.Click += new System.EventHandler(this.ctxInclFromFile_Click);
            // 
            // ctxSeparator2
            // 
            this.ctxSeparator2.Name = "ctxSeparator2";
            this.ctxSeparator2.Size = new System.Drawing.Size(227, 6);
            // 
            // ctxSaveExclToFile
            // 
            this.ctxSaveExclToFile.Name = "ctxSaveExclToFile";
            this.ctxSaveExclToFile.Size = new System.Drawing.Size(230, 22);
            this.ctxSaveExclToFile.Text = "Saves Excluded Programs...";
            this.ctxSaveExclToFile.Click += new System.EventHandler(this.ctxSaveExclToFile_Click);
            // 
            // ctxSaveInclToFile
            // 
            this.ctxSaveInclToFile.Name = "ctxSaveInclToFile";
            this.ctxSaveInclToFile.Size = new System.Drawing.Size(230, 22);
            this.ctxSaveInclToFile.Text = "Saves Included Programs...";
            this.ctxSaveInclToFile.Click += new System.EventHandler(this.ctxSaveInclToFile_Click);
            // 
            // btnSelAll
            // 
            this.btnSelAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSelAll.Location = new System.Drawing.Point(685, 17);
            this.btnSelAll.Name = "btnSelAll";
            this.btnSelAll.Size = new System.Drawing.Size(110, 23);
            this.btnSelAll.TabIndex = 14;
            this.btnSelAll.Text = "Select All";
            this.btnSelAll.UseVisualStyleBackColor = true;
            this.btnSelAll.Click += new System.EventHandler(this.butSelAll_Click);
            // 
            // btnSelNone
            // 
            this.btnSelNone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSelNone.Location = new System.Drawing.Point(685, 46);
            this.btnSelNone.Name = "btnSelNone";
            this.btnSelNone.Size = new System.Drawing.Size(110, 23);
            this.btnSelNone.TabIndex = 15;
            this.btnSelNone.Text = "Deselect All";
            this.btnSelNone.UseVisualStyleBackColor = true;
            this.btnSelNone.Click += new System.EventHandler(this.butSelNone_Click);
            // 
            // grpLogOutput
            // 
            this.grpLogOutput.Controls.Add(this.rdNone);
            this.grpLogOutput.Controls.Add(this.rdFile);
            this.grpLogOutput.Controls.Add(this.rdNormal);
            this.grpLogOutput.Location = new System.Drawing.Point(6, 140);
            this.grpLogOutput.Name = "grpLogOutput";
            this.grpLogOutput.Size = new System.Drawing.Size(133, 90);
            this.grpLogOutput.TabIndex = 10;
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
            this.grpMicroRepType.Location = new System.Drawing.Point(145, 140);
            this.grpMicroRepType.Name = "grpMicroRepType";
            this.grpMicroRepType.Size = new System.Drawing.Size(133, 90);
            this.grpMicroRepType.TabIndex = 11;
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
            this.tabCtrlResults.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabCtrlResults.Controls.Add(this.tabPageResults);
            this.tabCtrlResults.Controls.Add(this.tabPageLogs);
            this.tabCtrlResults.Location = new System.Drawing.Point(12, 327);
            this.tabCtrlResults.Name = "tabCtrlResults";
            this.tabCtrlResults.SelectedIndex = 0;
            this.tabCtrlResults.Size = new System.Drawing.Size(802, 214);
            this.tabCtrlResults.TabIndex = 4;
            this.tabCtrlResults.Selected += new System.Windows.Forms.TabControlEventHandler(this.tabCtrlResults_Selected);
            // 
            // tabPageResults
            // 
            this.tabPageResults.Controls.Add(this.editResults);
            this.tabPageResults.Location = new System.Drawing.Point(4, 22);
            this.tabPageResults.Name = "tabPageResults";
            this.tabPageResults.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageResults.Size = new System.Drawing.Size(794, 188);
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
            this.tabPageLogs.Size = new System.Drawing.Size(794, 188);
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
            this.editLogs.Size = new System.Drawing.Size(788, 182);
            this.editLogs.TabIndex = 0;
            this.editLogs.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.editOutputs_KeyPress);
            this.editLogs.Leave += new System.EventHandler(this.editOutputs_Leave);
            // 
            // grpOptions
            // 
            this.grpOptions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpOptions.Controls.Add(this.pnlOptions);
            this.grpOptions.Location = new System.Drawing.Point(12, 27);
            this.grpOptions.Name = "grpOptions";
            this.grpOptions.Size = new System.Drawing.Size(802, 259);
            this.grpOptions.TabIndex = 0;
            this.grpOptions.TabStop = false;
            this.grpOptions.Text = "Options";
            this.grpOptions.CollapseBoxClickedEvent += new DalteRia.Toolkit.Window.CollapsibleGroupBox.CollapseBoxClickedEventHandler(this.OnCollapseBoxClicked);
            // 
            // pnlOptions
            // 
            this.pnlOptions.Controls.Add(this.lblSyst);
            this.pnlOptions.Controls.Add(this.editSection);
            this.pnlOptions.Controls.Add(this.lblSection);
            this.pnlOptions.Controls.Add(this.cbItalian);
            this.pnlOptions.Controls.Add(this.cbSpanish);
            this.pnlOptions.Controls.Add(this.btnSelAll);
            this.pnlOptions.Controls.Add(this.cbGerman);
            this.pnlOptions.Controls.Add(this.btnSelNone);
            this.pnlOptions.Controls.Add(this.cbEnglish);
            this.pnlOptions.Controls.Add(this.checkedListBoxProg);
            this.pnlOptions.Controls.Add(this.lblPrgList);
            this.pnlOptions.Controls.Add(this.grpLogOutput);
            this.pnlOptions.Controls.Add(this.btnExcludePrg);
            this.pnlOptions.Controls.Add(this.cbFrench);
            this.pnlOptions.Controls.Add(this.grpMicroRepType);
            this.pnlOptions.Controls.Add(this.lblLangs);
            this.pnlOptions.Controls.Add(this.comboBoxSys);
            this.pnlOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlOptions.Location = new System.Drawing.Point(3, 16);
            this.pnlOptions.Name = "pnlOptions";
            this.pnlOptions.Size = new System.Drawing.Size(796, 240);
            this.pnlOptions.TabIndex = 17;
            // 
            // editSection
            // 
            this.editSection.Location = new System.Drawing.Point(6, 56);
            this.editSection.Name = "editSection";
            this.editSection.ReadOnly = true;
            this.editSection.Size = new System.Drawing.Size(272, 20);
            this.editSection.TabIndex = 3;
            // 
            // lblSection
            // 
            this.lblSection.AutoSize = true;
            this.lblSection.Location = new System.Drawing.Point(10, 40);
            this.lblSection.Name = "lblSection";
            this.lblSection.Size = new System.Drawing.Size(46, 13);
            this.lblSection.TabIndex = 2;
            this.lblSection.Text = "Section:";
            // 
            // cbItalian
            // 
            this.cbItalian.AutoSize = true;
            this.cbItalian.Location = new System.Drawing.Point(141, 112);
            this.cbItalian.Name = "cbItalian";
            this.cbItalian.Size = new System.Drawing.Size(54, 17);
            this.cbItalian.TabIndex = 9;
            this.cbItalian.Text = "Italian";
            this.cbItalian.UseVisualStyleBackColor = true;
            this.cbItalian.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // cbSpanish
            // 
            this.cbSpanish.AutoSize = true;
            this.cbSpanish.Location = new System.Drawing.Point(207, 89);
            this.cbSpanish.Name = "cbSpanish";
            this.cbSpanish.Size = new System.Drawing.Size(64, 17);
            this.cbSpanish.TabIndex = 7;
            this.cbSpanish.Text = "Spanish";
            this.cbSpanish.UseVisualStyleBackColor = true;
            this.cbSpanish.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // cbGerman
            // 
            this.cbGerman.AutoSize = true;
            this.cbGerman.Location = new System.Drawing.Point(72, 112);
            this.cbGerman.Name = "cbGerman";
            this.cbGerman.Size = new System.Drawing.Size(63, 17);
            this.cbGerman.TabIndex = 8;
            this.cbGerman.Text = "German";
            this.cbGerman.UseVisualStyleBackColor = true;
            this.cbGerman.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // lblPrgList
            // 
            this.lblPrgList.AutoSize = true;
            this.lblPrgList.Location = new System.Drawing.Point(292, -1);
            this.lblPrgList.Name = "lblPrgList";
            this.lblPrgList.Size = new System.Drawing.Size(69, 13);
            this.lblPrgList.TabIndex = 12;
            this.lblPrgList.Text = "Programs list:";
            // 
            // btnExcludePrg
            // 
            this.btnExcludePrg.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExcludePrg.Location = new System.Drawing.Point(685, 83);
            this.btnExcludePrg.Name = "btnExcludePrg";
            this.btnExcludePrg.Size = new System.Drawing.Size(110, 23);
            this.btnExcludePrg.TabIndex = 16;
            this.btnExcludePrg.Text = "Excludes Program";
            this.btnExcludePrg.UseVisualStyleBackColor = true;
            this.btnExcludePrg.Click += new System.EventHandler(this.btnExcludePrg_Click);
            // 
            // lblPercent
            // 
            this.lblPercent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPercent.Location = new System.Drawing.Point(764, 274);
            this.lblPercent.Name = "lblPercent";
            this.lblPercent.Size = new System.Drawing.Size(50, 13);
            this.lblPercent.TabIndex = 2;
            this.lblPercent.Text = "0 %";
            this.lblPercent.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblProgress
            // 
            this.lblProgress.AutoSize = true;
            this.lblProgress.Location = new System.Drawing.Point(12, 289);
            this.lblProgress.Name = "lblProgress";
            this.lblProgress.Size = new System.Drawing.Size(76, 13);
            this.lblProgress.TabIndex = 1;
            this.lblProgress.Text = "0 / 0 programs";
            // 
            // btnSaveToFile
            // 
            this.btnSaveToFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSaveToFile.Enabled = false;
            this.btnSaveToFile.Location = new System.Drawing.Point(16, 547);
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
            // menuStripURep
            // 
            this.menuStripURep.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFile});
            this.menuStripURep.Location = new System.Drawing.Point(0, 0);
            this.menuStripURep.Name = "menuStripURep";
            this.menuStripURep.Size = new System.Drawing.Size(822, 24);
            this.menuStripURep.TabIndex = 8;
            this.menuStripURep.Text = "menuStrip1";
            // 
            // mnuFile
            // 
            this.mnuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuExclFromFile,
            this.mnuInclFromFile,
            this.toolStripSeparator1,
            this.mnuSaveExclToFile,
            this.mnuSaveInclToFile,
            this.toolStripSeparator2,
            this.mnuSaveLogToFile});
            this.mnuFile.Name = "mnuFile";
            this.mnuFile.Size = new System.Drawing.Size(37, 20);
            this.mnuFile.Text = "&File";
            this.mnuFile.DropDownOpening += new System.EventHandler(this.fileToolStripMenuItem_DropDownOpening);
            // 
            // mnuExclFromFile
            // 
            this.mnuExclFromFile.Name = "mnuExclFromFile";
            this.mnuExclFromFile.Size = new System.Drawing.Size(225, 22);
            this.mnuExclFromFile.Text = "&Excludes Program from file...";
            this.mnuExclFromFile.Click += new System.EventHandler(this.mnuExclFromFile_Click);
            // 
            // mnuInclFromFile
            // 
            this.mnuInclFromFile.Name = "mnuInclFromFile";
            this.mnuInclFromFile.Size = new System.Drawing.Size(225, 22);
            this.mnuInclFromFile.Text = "&Includes Program from file...";
            this.mnuInclFromFile.Click += new System.EventHandler(this.mnuInclFromFile_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(222, 6);
            // 
            // mnuSaveExclToFile
            // 
            this.mnuSaveExclToFile.Name = "mnuSaveExclToFile";
            this.mnuSaveExclToFile.Size = new System.Drawing.Size(225, 22);
            this.mnuSaveExclToFile.Text = "Saves Excluded Programs...";
            this.mnuSaveExclToFile.Click += new System.EventHandler(this.mnuSaveExclToFile_Click);
            // 
            // mnuSaveInclToFile
            // 
            this.mnuSaveInclToFile.Name = "mnuSaveInclToFile";
            this.mnuSaveInclToFile.Size = new System.Drawing.Size(225, 22);
            this.mnuSaveInclToFile.Text = "Saves Included Programs...";
            this.mnuSaveInclToFile.Click += new System.EventHandler(this.mnuSaveInclToFile_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(222, 6);
            // 
            // mnuSaveLogToFile
            // 
            this.mnuSaveLogToFile.Name = "mnuSaveLogToFile";
            this.mnuSaveLogToFile.Size = new System.Drawing.Size(225, 22);
            this.mnuSaveLogToFile.Text = "Save &log to file...";
            this.mnuSaveLogToFile.Click += new System.EventHandler(this.mnuSaveLogToFile_Click);
            // 
            // ctxSeparator1
            // 
            this.ctxSeparator1.Name = "ctxSeparator1";
            this.ctxSeparator1.Size = new System.Drawing.Size(227, 6);
            // 
            // ctxExclProgram
            // 
            this.ctxExclProgram.Name = "ctxExclProgram";
            this.ctxExclProgram.Size = new System.Drawing.Size(230, 22);
            this.ctxExclProgram.Text = "Exclude Program";
            this.ctxExclProgram.Click += new System.EventHandler(this.ctxExclProgram_Click);
            // 
            // frmGenMicroRep
            // 
            this.AcceptButton = this.btnGen;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(822, 575);
            this.Controls.Add(this.btnSaveToFile);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.grpOptions);
            this.Controls.Add(this.tabCtrlResults);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnGen);
            this.Controls.Add(this.lblPercent);
            this.Controls.Add(this.lblProgress);
            this.Controls.Add(this.menuStripURep);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStripURep;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(698, 520);
            this.Name = "frmGenMicroRep";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Generates u-Rep";
            this.contextMenuStripURep.ResumeLayout(false);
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
            this.menuStripURep.ResumeLayout(false);
            this.menuStripURep.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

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
		private System.Windows.Forms.GroupBox grpLogOutput;
		private System.Windows.Forms.RadioButton rdNone;
		private System.Windows.Forms.RadioButton rdFile;
		private System.Windows.Forms.RadioButton rdNormal;
		private System.Windows.Forms.GroupBox grpMicroRepType;
		private System.Windows.Forms.TabControl tabCtrlResults;
		private System.Windows.Forms.TabPage tabPageResults;
		private System.Windows.Forms.TabPage tabPageLogs;
		private DevComponents.DotNetBar.TabItem tabItem1;
		private CollapsibleGroupBox grpOptions;
		private System.Windows.Forms.Label lblPercent;
		private System.Windows.Forms.Label lblProgress;
		private System.Windows.Forms.Label lblPrgList;
		private System.Windows.Forms.CheckBox cbGerman;
		private System.Windows.Forms.CheckBox cbItalian;
		private System.Windows.Forms.CheckBox cbSpanish;
		private System.Windows.Forms.Button btnSaveToFile;
		private System.Windows.Forms.Button btnExcludePrg;
		private System.Windows.Forms.TextBox editLogs;
		private System.Windows.Forms.SaveFileDialog saveDlg;
		private System.Windows.Forms.Panel pnlOptions;
		private System.Windows.Forms.Label lblSection;
		private System.Windows.Forms.TextBox editSection;
        private System.Windows.Forms.MenuStrip menuStripURep;
        private System.Windows.Forms.ToolStripMenuItem mnuFile;
        private System.Windows.Forms.ToolStripMenuItem mnuExclFromFile;
        private System.Windows.Forms.ToolStripMenuItem mnuInclFromFile;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem mnuSaveExclToFile;
        private System.Windows.Forms.ToolStripMenuItem mnuSaveInclToFile;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem mnuSaveLogToFile;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripURep;
        private System.Windows.Forms.ToolStripMenuItem ctxExclFromFile;
        private System.Windows.Forms.ToolStripMenuItem ctxInclFromFile;
        private System.Windows.Forms.ToolStripSeparator ctxSeparator2;
        private System.Windows.Forms.ToolStripMenuItem ctxSaveExclToFile;
        private System.Windows.Forms.ToolStripMenuItem ctxSaveInclToFile;
        private System.Windows.Forms.ToolStripSeparator ctxSeparator1;
        private System.Windows.Forms.ToolStripMenuItem ctxExclProgram;
	}
}
