namespace sollazo
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Drawing.Printing;
	using System.Windows.Forms;

	using DalteRia;
	using DalteRia.Toolkit;
	using DalteRia.Toolkit.Window;
	using DalteRia.Framework.Window;



    public sealed partial class frmRepEditorChildRowset : frmRepEditorChild
    {
        /// <summary>
        /// Builds the form's controls; checkbox ChoiceIndex values select bits of the bound state
        /// fields.
        /// </summary>
        void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRepEditorChildRowset));
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPageInfo = new System.Windows.Forms.TabPage();
            this.btnChangeTable = new System.Windows.Forms.Button();
            this.btnSqlCmds = new System.Windows.Forms.Button();
            this.fldCLASSNAME = new DalteRia.DalteRiaField();
            this.staCLASSNAME = new DalteRia.DalteRiaStat();
            this.fldROWSETSDESC = new DalteRia.DalteRiaField();
            this.staROWSETSDESC = new DalteRia.DalteRiaStat();
            this.staLinkTABLENAME = new DalteRia.Toolkit.Window.FldLinkLabel();
            this.staLinkMODNAME = new DalteRia.Toolkit.Window.FldLinkLabel();
            this.staLinkSECTFULLPATH = new DalteRia.Toolkit.Window.FldLinkLabel();
            this.staLinkAPPSYSTNAME = new DalteRia.Toolkit.Window.FldLinkLabel();
            this.fldTABLENAME = new DalteRia.DalteRiaField();
            this.fldROWSETNAMECASE = new DalteRia.DalteRiaField();
            this.staROWSETNAMECASE = new DalteRia.DalteRiaStat();
            this.fldMODNAME = new DalteRia.DalteRiaField();
            this.fldSECTFULLPATH = new DalteRia.DalteRiaField();
            this.fldAPPSYSTNAME = new DalteRia.DalteRiaField();
            this.tabPageField = new System.Windows.Forms.TabPage();
            this.panelDown = new System.Windows.Forms.Panel();
            this.tabControlField = new System.Windows.Forms.TabControl();
            this.tabPageFieldOpt = new System.Windows.Forms.TabPage();
            this.picAddSqlCmdJoin = new System.Windows.Forms.PictureBox();
            this.grpAttributes = new System.Windows.Forms.GroupBox();
            this.grpChoice = new System.Windows.Forms.GroupBox();
            this.flpFieldAttrChoiceList = new System.Windows.Forms.FlowLayoutPanel();
            this.grpChLstStatic = new System.Windows.Forms.GroupBox();
            this.fldCBChoiceLstOneTime = new DalteRia.Toolkit.Window.FldCheckBox();
            this.fldCBChoiceLstXTimes = new DalteRia.Toolkit.Window.FldCheckBox();
            this.grpChLstDynamic = new System.Windows.Forms.GroupBox();
            this.flpAutoRefresh = new System.Windows.Forms.FlowLayoutPanel();
            this.fldDynamicActivated = new DalteRia.Toolkit.Window.FldRadioButton();
            this.fldDynamicDeactivated = new DalteRia.Toolkit.Window.FldRadioButton();
            this.fldDynamicCompatibility = new DalteRia.Toolkit.Window.FldRadioButton();
            this.grpChLstErrorCnv = new System.Windows.Forms.GroupBox();
            this.grpUnknownValue = new System.Windows.Forms.GroupBox();
            this.fldRadioEmptyValue = new DalteRia.Toolkit.Window.FldRadioButton();
            this.fldRadioCopyInt = new DalteRia.Toolkit.Window.FldRadioButton();
            this.grpUnknownFldState = new System.Windows.Forms.GroupBox();
            this.fldRadioInvalidateDoNothing = new DalteRia.Toolkit.Window.FldRadioButton();
            this.fldRadioInvalidateValue = new DalteRia.Toolkit.Window.FldRadioButton();
            this.grpUI = new System.Windows.Forms.GroupBox();
            this.fldCBDefAnsFixed = new DalteRia.Toolkit.Window.FldCheckBox();
            this.fldCBSearchable = new System.Windows.Forms.CheckBox();
            this.fldCBFldNotAccessible = new DalteRia.Toolkit.Window.FldCheckBox();
            this.fldCBNoEcho = new DalteRia.Toolkit.Window.FldCheckBox();
            this.fldCBFldInvisible = new DalteRia.Toolkit.Window.FldCheckBox();
            this.grpDefaultVal = new System.Windows.Forms.GroupBox();
            this.fldCBStampUpd = new DalteRia.Toolkit.Window.FldCheckBox();
            this.fldCBStampInsert = new DalteRia.Toolkit.Window.FldCheckBox();
            this.fldCBDefAnsSql = new DalteRia.Toolkit.Window.FldCheckBox();
            this.fldCBAutoInc = new DalteRia.Toolkit.Window.FldCheckBox();
            this.grpJoin = new System.Windows.Forms.GroupBox();
            this.fldCBExecJoinReadTime = new DalteRia.Toolkit.Window.FldCheckBox();
            this.fldCBExecJoinValidation = new DalteRia.Toolkit.Window.FldCheckBox();
            this.fldCBValidateJoin = new DalteRia.Toolkit.Window.FldCheckBox();
            this.grpDB = new System.Windows.Forms.GroupBox();
            this.fldCBPK = new DalteRia.Toolkit.Window.FldCheckBox();
            this.fldCBNotDBField = new DalteRia.Toolkit.Window.FldCheckBox();
            this.fldCBUpdDBIgnored = new DalteRia.Toolkit.Window.FldCheckBox();
            this.fldCBAnsRequired = new DalteRia.Toolkit.Window.FldCheckBox();
            this.fldCBInsTrgr = new DalteRia.Toolkit.Window.FldCheckBox();
            this.grpAdvanced = new System.Windows.Forms.GroupBox();
            this.flpFieldAttrAdvanced = new System.Windows.Forms.FlowLayoutPanel();
            this.fldCBExecJoinAnyTime = new DalteRia.Toolkit.Window.FldCheckBox();
            this.fldCBFldOutOfRowset = new DalteRia.Toolkit.Window.FldCheckBox();
            this.fldCBUserFlag = new DalteRia.Toolkit.Window.FldCheckBox();
            this.fldPROPNAME = new DalteRia.DalteRiaField();
            this.fldCDNCMD = new DalteRia.DalteRiaField();
            this.fldOUTMASK = new DalteRia.DalteRiaField();
            this.fldINPMASK = new DalteRia.DalteRiaField();
            this.fldLISTSQLNAME = new DalteRia.DalteRiaField();
            this.fldSQLNAME = new DalteRia.DalteRiaField();
            this.picAddSqlCmdChoice = new System.Windows.Forms.PictureBox();
            this.staPROPNAME = new DalteRia.DalteRiaStat();
            this.staLinkLISTSQLNAME = new DalteRia.Toolkit.Window.FldLinkLabel();
            this.staLinkSQLNAME = new DalteRia.Toolkit.Window.FldLinkLabel();
            this.staCDNCMD = new DalteRia.DalteRiaStat();
            this.staOUTMASK = new DalteRia.DalteRiaStat();
            this.staINPMASK = new DalteRia.DalteRiaStat();
            this.tabPageLang = new System.Windows.Forms.TabPage();
            this.picInfoTooltip = new System.Windows.Forms.PictureBox();
            this.picInfoDefAns = new System.Windows.Forms.PictureBox();
            this.picInfoPrompt = new System.Windows.Forms.PictureBox();
            this.staLANGUE = new DalteRia.DalteRiaStat();
            this.fldDEFINEDLANGLIST = new DalteRia.DalteRiaField();
            this.tabLang = new DalteRia.Framework.Window.RowsetTreeDefNodeToolbar();
            this.staLinkHELP = new DalteRia.Toolkit.Window.FldLinkLabel();
            this.fldQUHELP = new DalteRia.DalteRiaField();
            this.fldANSDEFAULT = new DalteRia.DalteRiaField();
            this.staANSDEFAULT = new DalteRia.DalteRiaStat();
            this.fldQUDESC = new DalteRia.DalteRiaField();
            this.staQUDESC = new DalteRia.DalteRiaStat();
            this.tabPageFieldUDA = new System.Windows.Forms.TabPage();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.panelUp = new System.Windows.Forms.Panel();
            this.butInfo = new System.Windows.Forms.Button();
            this.listViewFields = new DalteRia.Framework.Window.ListViewAttachedToFW();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.butDwn = new System.Windows.Forms.Button();
            this.butAddField = new System.Windows.Forms.Button();
            this.butUp = new System.Windows.Forms.Button();
            this.butRemove = new System.Windows.Forms.Button();
            this.tabPageNotes = new System.Windows.Forms.TabPage();
            this.fldROWSETDESC = new DalteRia.DalteRiaField();
            this.tabPageUDA = new System.Windows.Forms.TabPage();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.tabMain = new DalteRia.Framework.Window.RowsetTreeDefNodeToolbar();
            this.indicatorFldModNotes = new DalteRia.Toolkit.Window.IndicatorFieldFilled(this.components);
            this.imagesSpicing = new System.Windows.Forms.ImageList(this.components);
            this.toolTipField = new System.Windows.Forms.ToolTip(this.components);
            this.ctxMenuField = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsMenuCopyFld = new System.Windows.Forms.ToolStripMenuItem();
            this.ctxMenuAddSqlCmd = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsMenuNewCmdFromFK = new System.Windows.Forms.ToolStripMenuItem();
            this.panelMain.SuspendLayout();
            this.tabControlMain.SuspendLayout();
            this.tabPageInfo.SuspendLayout();
            this.tabPageField.SuspendLayout();
            this.panelDown.SuspendLayout();
            this.tabControlField.SuspendLayout();
            this.tabPageFieldOpt.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAddSqlCmdJoin)).BeginInit();
            this.grpAttributes.SuspendLayout();
            this.grpChoice.SuspendLayout();
            this.flpFieldAttrChoiceList.SuspendLayout();
            this.grpChLstStatic.SuspendLayout();
            this.grpChLstDynamic.SuspendLayout();
            this.flpAutoRefresh.SuspendLayout();
            this.grpChLstErrorCnv.SuspendLayout();
            this.grpUnknownValue.SuspendLayout();
            this.grpUnknownFldState.SuspendLayout();
            this.grpUI.SuspendLayout();
            this.grpDefaultVal.SuspendLayout();
            this.grpJoin.SuspendLayout();
            this.grpDB.SuspendLayout();
            this.grpAdvanced.SuspendLayout();
            this.flpFieldAttrAdvanced.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAddSqlCmdChoice)).BeginInit();
            this.tabPageLang.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picInfoTooltip)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picInfoDefAns)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picInfoPrompt)).BeginInit();
            this.panelUp.SuspendLayout();
            this.tabPageNotes.SuspendLayout();
            this.ctxMenuField.SuspendLayout();
            this.ctxMenuAddSqlCmd.SuspendLayout();
            this.SuspendLayout();
            // 
            // images
            // 
            this.images.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("images.ImageStream")));
            this.images.Images.SetKeyName(0, "General16x16.bmp");
            this.images.Images.SetKeyName(1, "Note16x16.bmp");
            this.images.Images.SetKeyName(2, "Language16x16.bmp");
            this.images.Images.SetKeyName(3, "UDA16x16.bmp");
            this.images.Images.SetKeyName(4, "Advanced16x16.bmp");
            this.images.Images.SetKeyName(5, "Field16x16.png");
            // 
            // panelMain
            // 
            this.panelMain.AutoScroll = true;
            this.panelMain.Controls.Add(this.tabControlMain);
            this.panelMain.Controls.Add(this.tabMain);
            this.panelMain.Size = new System.Drawing.Size(809, 750);
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabPageInfo);
            this.tabControlMain.Controls.Add(this.tabPageField);
            this.tabControlMain.Controls.Add(this.tabPageNotes);
            this.tabControlMain.Controls.Add(this.tabPageUDA);
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.ImageList = this.images;
            this.tabControlMain.Location = new System.Drawing.Point(0, 25);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Size = new System.Drawing.Size(809, 725);
            this.tabControlMain.TabIndex = 0;
            // 
            // tabPageInfo
            // 
            this.tabPageInfo.AutoScroll = true;
            this.tabPageInfo.Controls.Add(this.btnChangeTable);
            this.tabPageInfo.Controls.Add(this.btnSqlCmds);
            this.tabPageInfo.Controls.Add(this.fldCLASSNAME);
            this.tabPageInfo.Controls.Add(this.staCLASSNAME);
            this.tabPageInfo.Controls.Add(this.fldROWSETSDESC);
            this.tabPageInfo.Controls.Add(this.staROWSETSDESC);
            this.tabPageInfo.Controls.Add(this.staLinkTABLENAME);
            this.tabPageInfo.Controls.Add(this.staLinkMODNAME);
            this.tabPageInfo.Controls.Add(this.staLinkSECTFULLPATH);
            this.tabPageInfo.Controls.Add(this.staLinkAPPSYSTNAME);
            this.tabPageInfo.Controls.Add(this.fldTABLENAME);
            this.tabPageInfo.Controls.Add(this.fldROWSETNAMECASE);
            this.tabPageInfo.Controls.Add(this.staROWSETNAMECASE);
            this.tabPageInfo.Controls.Add(this.fldMODNAME);
            this.tabPageInfo.Controls.Add(this.fldSECTFULLPATH);
            this.tabPageInfo.Controls.Add(this.fldAPPSYSTNAME);
            this.tabPageInfo.ImageIndex = 0;
            this.tabPageInfo.Location = new System.Drawing.Point(4, 23);
            this.tabPageInfo.Name = "tabPageInfo";
            this.tabPageInfo.Size = new System.Drawing.Size(801, 698);
            this.tabPageInfo.TabIndex = 1;
            this.tabPageInfo.Text = "Info";
            // 
            // btnChangeTable
            // 
            this.btnChangeTable.Location = new System.Drawing.Point(383, 148);
            this.btnChangeTable.Name = "btnChangeTable";
            this.btnChangeTable.Size = new System.Drawing.Size(75, 23);
            this.btnChangeTable.TabIndex = 41;
            this.btnChangeTable.Text = "Change...";
            this.btnChangeTable.UseVisualStyleBackColor = true;
            this.btnChangeTable.Click += new System.EventHandler(this.btnChangeTable_Click);
            // 
            // btnSqlCmds
            // 
            this.btnSqlCmds.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSqlCmds.Location = new System.Drawing.Point(109, 232);
            this.btnSqlCmds.Name = "btnSqlCmds";
            this.btnSqlCmds.Size = new System.Drawing.Size(268, 23);
            this.btnSqlCmds.TabIndex = 40;
            this.btnSqlCmds.Text = "Modify the Sql Commands for this RowsetDef ...";
            this.btnSqlCmds.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSqlCmds.UseVisualStyleBackColor = true;
            this.btnSqlCmds.Click += new System.EventHandler(this.btnSqlCmds_Click);
            // 
            // fldCLASSNAME
            // 
            this.fldCLASSNAME.BackColor = System.Drawing.SystemColors.Window;
            this.fldCLASSNAME.DropDownWidth = 176;
            this.fldCLASSNAME.FieldName = "CLASSNAME";
            this.fldCLASSNAME.Location = new System.Drawing.Point(109, 204);
            this.fldCLASSNAME.Name = "fldCLASSNAME";
            this.fldCLASSNAME.RowsetName = "GRPMODGRP";
            this.fldCLASSNAME.Size = new System.Drawing.Size(500, 22);
            this.fldCLASSNAME.TabIndex = 39;
            this.fldCLASSNAME.TabStop = false;
            // 
            // staCLASSNAME
            // 
            this.staCLASSNAME.AtomType = DalteRia.AtomType.UNDEFINED;
            this.staCLASSNAME.ControlType = DalteRia.CtlType.SINGLE_LINE_EDIT;
            this.staCLASSNAME.FieldName = "CLASSNAME";
            this.staCLASSNAME.Location = new System.Drawing.Point(11, 204);
            this.staCLASSNAME.Name = "staCLASSNAME";
            this.staCLASSNAME.Prefix = false;
            this.staCLASSNAME.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.ALWAYS_REQUIRED;
            this.staCLASSNAME.RowsetName = "GRPMODGRP";
            this.staCLASSNAME.Size = new System.Drawing.Size(96, 16);
            this.staCLASSNAME.TabIndex = 38;
            this.staCLASSNAME.TabStop = false;
            this.staCLASSNAME.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // fldROWSETSDESC
            // 
            this.fldROWSETSDESC.BackColor = System.Drawing.SystemColors.Window;
            this.fldROWSETSDESC.DropDownWidth = 176;
            this.fldROWSETSDESC.FieldName = "GRPSDESC";
            this.fldROWSETSDESC.Location = new System.Drawing.Point(109, 176);
            this.fldROWSETSDESC.Name = "fldROWSETSDESC";
            this.fldROWSETSDESC.RowsetName = "GRPMODGRP";
            this.fldROWSETSDESC.Size = new System.Drawing.Size(500, 22);
            this.fldROWSETSDESC.TabIndex = 37;
            this.fldROWSETSDESC.TabStop = false;
            // 
            // staROWSETSDESC
            // 
            this.staROWSETSDESC.AtomType = DalteRia.AtomType.UNDEFINED;
            this.staROWSETSDESC.ControlType = DalteRia.CtlType.SINGLE_LINE_EDIT;
            this.staROWSETSDESC.FieldName = "GRPSDESC";
            this.staROWSETSDESC.Location = new System.Drawing.Point(11, 176);
            this.staROWSETSDESC.Name = "staROWSETSDESC";
            this.staROWSETSDESC.Prefix = false;
            this.staROWSETSDESC.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.ALWAYS_REQUIRED;
            this.staROWSETSDESC.RowsetName = "GRPMODGRP";
            this.staROWSETSDESC.Size = new System.Drawing.Size(96, 16);
            this.staROWSETSDESC.TabIndex = 36;
            this.staROWSETSDESC.TabStop = false;
            this.staROWSETSDESC.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // staLinkTABLENAME
            // 
            this.staLinkTABLENAME.BindVisible = true;
            this.staLinkTABLENAME.FieldFullName = new DalteRia.Toolkit.FldFullName("MODGRP", "TABLENAME");
            this.staLinkTABLENAME.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.staLinkTABLENAME.Location = new System.Drawing.Point(8, 148);
            this.staLinkTABLENAME.Name = "staLinkTABLENAME";
            this.staLinkTABLENAME.RequiredMode = DalteRia.Toolkit.Window.FldLabel.RequiredModeE.ALWAYS_REQUIRED;
            this.staLinkTABLENAME.Size = new System.Drawing.Size(90, 16);
            this.staLinkTABLENAME.TabIndex = 35;
            this.staLinkTABLENAME.TabStop = true;
            this.staLinkTABLENAME.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnLinkClicked);
            // 
            // staLinkMODNAME
            // 
            this.staLinkMODNAME.BindVisible = true;
            this.staLinkMODNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("MODGRP", "MODNAME");
            this.staLinkMODNAME.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.staLinkMODNAME.Location = new System.Drawing.Point(8, 90);
            this.staLinkMODNAME.Name = "staLinkMODNAME";
            this.staLinkMODNAME.RequiredMode = DalteRia.Toolkit.Window.FldLabel.RequiredModeE.ALWAYS_REQUIRED;
            this.staLinkMODNAME.Size = new System.Drawing.Size(90, 16);
            this.staLinkMODNAME.TabIndex = 34;
            this.staLinkMODNAME.TabStop = true;
            this.staLinkMODNAME.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnLinkClicked);
            // 
            // staLinkSECTFULLPATH
            // 
            this.staLinkSECTFULLPATH.BindVisible = true;
            this.staLinkSECTFULLPATH.FieldFullName = new DalteRia.Toolkit.FldFullName("MODGRP", "SECTFULLPATH");
            this.staLinkSECTFULLPATH.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.staLinkSECTFULLPATH.Location = new System.Drawing.Point(8, 61);
            this.staLinkSECTFULLPATH.Name = "staLinkSECTFULLPATH";
            this.staLinkSECTFULLPATH.RequiredMode = DalteRia.Toolkit.Window.FldLabel.RequiredModeE.ALWAYS_REQUIRED;
            this.staLinkSECTFULLPATH.Size = new System.Drawing.Size(90, 16);
            this.staLinkSECTFULLPATH.TabIndex = 33;
            this.staLinkSECTFULLPATH.TabStop = true;
            this.staLinkSECTFULLPATH.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnLinkClicked);
            // 
            // staLinkAPPSYSTNAME
            // 
            this.staLinkAPPSYSTNAME.BindVisible = true;
            this.staLinkAPPSYSTNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("MODGRP", "APPSYSTNAME");
            this.staLinkAPPSYSTNAME.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.staLinkAPPSYSTNAME.Location = new System.Drawing.Point(8, 32);
            this.staLinkAPPSYSTNAME.Name = "staLinkAPPSYSTNAME";
            this.staLinkAPPSYSTNAME.RequiredMode = DalteRia.Toolkit.Window.FldLabel.RequiredModeE.ALWAYS_REQUIRED;
            this.staLinkAPPSYSTNAME.Size = new System.Drawing.Size(90, 16);
            this.staLinkAPPSYSTNAME.TabIndex = 32;
            this.staLinkAPPSYSTNAME.TabStop = true;
            this.staLinkAPPSYSTNAME.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnLinkClicked);
            // 
            // fldTABLENAME
            // 
            this.fldTABLENAME.BackColor = System.Drawing.SystemColors.Window;
            this.fldTABLENAME.DropDownWidth = 174;
            this.fldTABLENAME.FieldName = "TABLENAME";
            this.fldTABLENAME.Location = new System.Drawing.Point(109, 148);
            this.fldTABLENAME.Name = "fldTABLENAME";
            this.fldTABLENAME.RowsetName = "GRPMODGRP";
            this.fldTABLENAME.Size = new System.Drawing.Size(268, 22);
            this.fldTABLENAME.TabIndex = 27;
            this.fldTABLENAME.TabStop = false;
            // 
            // fldROWSETNAMECASE
            // 
            this.fldROWSETNAMECASE.BackColor = System.Drawing.SystemColors.Window;
            this.fldROWSETNAMECASE.DropDownWidth = 176;
            this.fldROWSETNAMECASE.FieldName = "GRPNAMECASE";
            this.fldROWSETNAMECASE.Location = new System.Drawing.Point(109, 119);
            this.fldROWSETNAMECASE.Name = "fldROWSETNAMECASE";
            this.fldROWSETNAMECASE.RowsetName = "GRPMODGRP";
            this.fldROWSETNAMECASE.Size = new System.Drawing.Size(268, 22);
            this.fldROWSETNAMECASE.TabIndex = 25;
            this.fldROWSETNAMECASE.TabStop = false;
            // 
            // staROWSETNAMECASE
            // 
            this.staROWSETNAMECASE.AtomType = DalteRia.AtomType.UNDEFINED;
            this.staROWSETNAMECASE.ControlType = DalteRia.CtlType.SINGLE_LINE_EDIT;
            this.staROWSETNAMECASE.FieldName = "GRPNAMECASE";
            this.staROWSETNAMECASE.Location = new System.Drawing.Point(11, 119);
            this.staROWSETNAMECASE.Name = "staROWSETNAMECASE";
            this.staROWSETNAMECASE.Prefix = false;
            this.staROWSETNAMECASE.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.ALWAYS_REQUIRED;
            this.staROWSETNAMECASE.RowsetName = "GRPMODGRP";
            this.staROWSETNAMECASE.Size = new System.Drawing.Size(96, 16);
            this.staROWSETNAMECASE.TabIndex = 24;
            this.staROWSETNAMECASE.TabStop = false;
            this.staROWSETNAMECASE.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // fldMODNAME
            // 
            this.fldMODNAME.BackColor = System.Drawing.SystemColors.Window;
            this.fldMODNAME.DropDownWidth = 176;
            this.fldMODNAME.FieldName = "MODNAME";
            this.fldMODNAME.Location = new System.Drawing.Point(109, 90);
            this.fldMODNAME.Name = "fldMODNAME";
            this.fldMODNAME.RowsetName = "GRPMODGRP";
            this.fldMODNAME.Size = new System.Drawing.Size(268, 22);
            this.fldMODNAME.TabIndex = 23;
            this.fldMODNAME.TabStop = false;
            // 
            // fldSECTFULLPATH
            // 
            this.fldSECTFULLPATH.BackColor = System.Drawing.SystemColors.Window;
            this.fldSECTFULLPATH.DropDownWidth = 350;
            this.fldSECTFULLPATH.FieldName = "SECTFULLPATH";
            this.fldSECTFULLPATH.Location = new System.Drawing.Point(109, 61);
            this.fldSECTFULLPATH.Name = "fldSECTFULLPATH";
            this.fldSECTFULLPATH.RowsetName = "GRPMODGRP";
            this.fldSECTFULLPATH.Size = new System.Drawing.Size(500, 22);
            this.fldSECTFULLPATH.TabIndex = 21;
            this.fldSECTFULLPATH.TabStop = false;
            // 
            // fldAPPSYSTNAME
            // 
            this.fldAPPSYSTNAME.BackColor = System.Drawing.SystemColors.Window;
            this.fldAPPSYSTNAME.DropDownWidth = 95;
            this.fldAPPSYSTNAME.FieldName = "APPSYSTNAME";
            this.fldAPPSYSTNAME.Location = new System.Drawing.Point(109, 32);
            this.fldAPPSYSTNAME.Name = "fldAPPSYSTNAME";
            this.fldAPPSYSTNAME.RowsetName = "GRPMODGRP";
            this.fldAPPSYSTNAME.Size = new System.Drawing.Size(268, 22);
            this.fldAPPSYSTNAME.TabIndex = 19;
            this.fldAPPSYSTNAME.TabStop = false;
            // 
            // tabPageField
            // 
            this.tabPageField.AutoScroll = true;
            this.tabPageField.Controls.Add(this.panelDown);
            this.tabPageField.Controls.Add(this.splitter1);
            this.tabPageField.Controls.Add(this.panelUp);
            this.tabPageField.ImageIndex = 5;
            this.tabPageField.Location = new System.Drawing.Point(4, 23);
            this.tabPageField.Name = "tabPageField";
            this.tabPageField.Size = new System.Drawing.Size(801, 698);
            this.tabPageField.TabIndex = 0;
            this.tabPageField.Text = "FieldDefs";
            // 
            // panelDown
            // 
            this.panelDown.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelDown.Controls.Add(this.tabControlField);
            this.panelDown.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelDown.Location = new System.Drawing.Point(0, 184);
            this.panelDown.Name = "panelDown";
            this.panelDown.Size = new System.Drawing.Size(801, 514);
            this.panelDown.TabIndex = 103;
            // 
            // tabControlField
            // 
            this.tabControlField.Controls.Add(this.tabPageFieldOpt);
            this.tabControlField.Controls.Add(this.tabPageLang);
            this.tabControlField.Controls.Add(this.tabPageFieldUDA);
            this.tabControlField.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlField.ImageList = this.images;
            this.tabControlField.Location = new System.Drawing.Point(0, 0);
            this.tabControlField.Name = "tabControlField";
            this.tabControlField.SelectedIndex = 0;
            this.tabControlField.Size = new System.Drawing.Size(797, 510);
            this.tabControlField.TabIndex = 0;
            this.tabControlField.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabControlField_Selecting);
            // 
            // tabPageFieldOpt
            // 
            this.tabPageFieldOpt.AutoScroll = true;
            this.tabPageFieldOpt.Controls.Add(this.picAddSqlCmdJoin);
            this.tabPageFieldOpt.Controls.Add(this.grpAttributes);
            this.tabPageFieldOpt.Controls.Add(this.fldPROPNAME);
            this.tabPageFieldOpt.Controls.Add(this.fldCDNCMD);
            this.tabPageFieldOpt.Controls.Add(this.fldOUTMASK);
            this.tabPageFieldOpt.Controls.Add(this.fldINPMASK);
            this.tabPageFieldOpt.Controls.Add(this.fldLISTSQLNAME);
            this.tabPageFieldOpt.Controls.Add(this.fldSQLNAME);
            this.tabPageFieldOpt.Controls.Add(this.picAddSqlCmdChoice);
            this.tabPageFieldOpt.Controls.Add(this.staPROPNAME);
            this.tabPageFieldOpt.Controls.Add(this.staLinkLISTSQLNAME);
            this.tabPageFieldOpt.Controls.Add(this.staLinkSQLNAME);
            this.tabPageFieldOpt.Controls.Add(this.staCDNCMD);
            this.tabPageFieldOpt.Controls.Add(this.staOUTMASK);
            this.tabPageFieldOpt.Controls.Add(this.staINPMASK);
            this.tabPageFieldOpt.ImageIndex = 4;
            this.tabPageFieldOpt.Location = new System.Drawing.Point(4, 23);
            this.tabPageFieldOpt.Name = "tabPageFieldOpt";
            this.tabPageFieldOpt.Size = new System.Drawing.Size(789, 483);
            this.tabPageFieldOpt.TabIndex = 0;
            this.tabPageFieldOpt.Text = "Option";
            // 
            // picAddSqlCmdJoin
            // 
            this.picAddSqlCmdJoin.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picAddSqlCmdJoin.Image = ((System.Drawing.Image)(resources.GetObject("picAddSqlCmdJoin.Image")));
            this.picAddSqlCmdJoin.Location = new System.Drawing.Point(161, 13);
            this.picAddSqlCmdJoin.Name = "picAddSqlCmdJoin";
            this.picAddSqlCmdJoin.Size = new System.Drawing.Size(16, 16);
            this.picAddSqlCmdJoin.TabIndex = 84;
            this.picAddSqlCmdJoin.TabStop = false;
            this.picAddSqlCmdJoin.Click += new System.EventHandler(this.picAddSqlCmd_Click);
            // 
            // grpAttributes
            // 
            this.grpAttributes.AutoSize = true;
            this.grpAttributes.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.grpAttributes.Controls.Add(this.grpChoice);
            this.grpAttributes.Controls.Add(this.grpUI);
            this.grpAttributes.Controls.Add(this.grpDefaultVal);
            this.grpAttributes.Controls.Add(this.grpJoin);
            this.grpAttributes.Controls.Add(this.grpDB);
            this.grpAttributes.Controls.Add(this.grpAdvanced);
            this.grpAttributes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpAttributes.Location = new System.Drawing.Point(10, 99);
            this.grpAttributes.MinimumSize = new System.Drawing.Size(762, 0);
            this.grpAttributes.Name = "grpAttributes";
            this.grpAttributes.Size = new System.Drawing.Size(762, 364);
            this.grpAttributes.TabIndex = 12;
            this.grpAttributes.TabStop = false;
            this.grpAttributes.Text = "Attributes";
            // 
            // grpChoice
            // 
            this.grpChoice.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.grpChoice.Controls.Add(this.flpFieldAttrChoiceList);
            this.grpChoice.ForeColor = System.Drawing.SystemColors.Highlight;
            this.grpChoice.Location = new System.Drawing.Point(16, 129);
            this.grpChoice.MinimumSize = new System.Drawing.Size(238, 107);
            this.grpChoice.Name = "grpChoice";
            this.grpChoice.Size = new System.Drawing.Size(435, 216);
            this.grpChoice.TabIndex = 3;
            this.grpChoice.TabStop = false;
            this.grpChoice.Text = "Choicelist";
            // 
            // flpFieldAttrChoiceList
            // 
            this.flpFieldAttrChoiceList.AutoSize = true;
            this.flpFieldAttrChoiceList.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flpFieldAttrChoiceList.BackColor = System.Drawing.SystemColors.Control;
            this.flpFieldAttrChoiceList.Controls.Add(this.grpChLstStatic);
            this.flpFieldAttrChoiceList.Controls.Add(this.grpChLstDynamic);
            this.flpFieldAttrChoiceList.Controls.Add(this.grpChLstErrorCnv);
            this.flpFieldAttrChoiceList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpFieldAttrChoiceList.Location = new System.Drawing.Point(3, 16);
            this.flpFieldAttrChoiceList.Name = "flpFieldAttrChoiceList";
            this.flpFieldAttrChoiceList.Padding = new System.Windows.Forms.Padding(3, 0, 0, 3);
            this.flpFieldAttrChoiceList.Size = new System.Drawing.Size(429, 197);
            this.flpFieldAttrChoiceList.TabIndex = 0;
            // 
            // grpChLstStatic
            // 
            this.grpChLstStatic.Controls.Add(this.fldCBChoiceLstOneTime);
            this.grpChLstStatic.Controls.Add(this.fldCBChoiceLstXTimes);
            this.grpChLstStatic.Location = new System.Drawing.Point(6, 0);
            this.grpChLstStatic.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.grpChLstStatic.Name = "grpChLstStatic";
            this.grpChLstStatic.Size = new System.Drawing.Size(206, 74);
            this.grpChLstStatic.TabIndex = 0;
            this.grpChLstStatic.TabStop = false;
            this.grpChLstStatic.Text = "Static";
            // 
            // fldCBChoiceLstOneTime
            // 
            this.fldCBChoiceLstOneTime.AutoSize = true;
            this.fldCBChoiceLstOneTime.BindEnabled = true;
            this.fldCBChoiceLstOneTime.BindVisible = false;
            this.fldCBChoiceLstOneTime.ChoiceIndex = ((short)(8));
            this.fldCBChoiceLstOneTime.FieldFullName = new DalteRia.Toolkit.FldFullName("GRPAPPQUEST", "QUSTATERowset");
            this.fldCBChoiceLstOneTime.ForeColor = System.Drawing.SystemColors.ControlText;
            this.fldCBChoiceLstOneTime.Location = new System.Drawing.Point(6, 16);
            this.fldCBChoiceLstOneTime.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.fldCBChoiceLstOneTime.Name = "fldCBChoiceLstOneTime";
            this.fldCBChoiceLstOneTime.Size = new System.Drawing.Size(190, 17);
            this.fldCBChoiceLstOneTime.TabIndex = 0;
            this.fldCBChoiceLstOneTime.Text = "Liste de choix par cmd SQL (1 fois)";
            this.fldCBChoiceLstOneTime.UseVisualStyleBackColor = true;
            // 
            // fldCBChoiceLstXTimes
            // 
            this.fldCBChoiceLstXTimes.AutoSize = true;
            this.fldCBChoiceLstXTimes.BindEnabled = true;
            this.fldCBChoiceLstXTimes.BindVisible = false;
            this.fldCBChoiceLstXTimes.ChoiceIndex = ((short)(9));
            this.fldCBChoiceLstXTimes.FieldFullName = new DalteRia.Toolkit.FldFullName("GRPAPPQUEST", "QUSTATERowset");
            this.fldCBChoiceLstXTimes.ForeColor = System.Drawing.SystemColors.ControlText;
            this.fldCBChoiceLstXTimes.Location = new System.Drawing.Point(6, 33);
            this.fldCBChoiceLstXTimes.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.fldCBChoiceLstXTimes.Name = "fldCBChoiceLstXTimes";
            this.fldCBChoiceLstXTimes.Size = new System.Drawing.Size(189, 17);
            this.fldCBChoiceLstXTimes.TabIndex = 1;
            this.fldCBChoiceLstXTimes.Text = "Liste de choix par cmd SQL (x fois)";
            this.fldCBChoiceLstXTimes.UseVisualStyleBackColor = true;
            // 
            // grpChLstDynamic
            // 
            this.grpChLstDynamic.Controls.Add(this.flpAutoRefresh);
            this.flpFieldAttrChoiceList.SetFlowBreak(this.grpChLstDynamic, true);
            this.grpChLstDynamic.Location = new System.Drawing.Point(218, 0);
            this.grpChLstDynamic.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.grpChLstDynamic.Name = "grpChLstDynamic";
            this.grpChLstDynamic.Size = new System.Drawing.Size(206, 74);
            this.grpChLstDynamic.TabIndex = 1;
            this.grpChLstDynamic.TabStop = false;
            this.grpChLstDynamic.Text = "Dynamic";
            // 
            // flpAutoRefresh
            // 
            this.flpAutoRefresh.AutoSize = true;
            this.flpAutoRefresh.Controls.Add(this.fldDynamicCompatibility);
            this.flpAutoRefresh.Controls.Add(this.fldDynamicDeactivated);
            this.flpAutoRefresh.Controls.Add(this.fldDynamicActivated);
            this.flpAutoRefresh.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpAutoRefresh.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpAutoRefresh.Location = new System.Drawing.Point(3, 16);
            this.flpAutoRefresh.Margin = new System.Windows.Forms.Padding(0);
            this.flpAutoRefresh.Name = "flpAutoRefresh";
            this.flpAutoRefresh.Size = new System.Drawing.Size(200, 55);
            this.flpAutoRefresh.TabIndex = 1;
            // 
            // fldDynamicActivated
            // 
            this.fldDynamicActivated.AutoSize = true;
            this.fldDynamicActivated.BindEnabled = true;
            this.fldDynamicActivated.BindVisible = true;
            this.fldDynamicActivated.ChoiceIndex = ((short)(1));
            this.fldDynamicActivated.FieldFullName = new DalteRia.Toolkit.FldFullName("GRPAPPQUEST", "QUSTATEChoiceAutoRefresh");
            this.fldDynamicActivated.ForeColor = System.Drawing.SystemColors.ControlText;
            this.fldDynamicActivated.Location = new System.Drawing.Point(3, 34);
            this.fldDynamicActivated.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.fldDynamicActivated.Name = "fldDynamicActivated";
            this.fldDynamicActivated.Size = new System.Drawing.Size(153, 17);
            this.fldDynamicActivated.TabIndex = 2;
            this.fldDynamicActivated.Text = "Rafraîchissement manuelle";
            this.fldDynamicActivated.UseVisualStyleBackColor = true;
            // 
            // fldDynamicDeactivated
            // 
            this.fldDynamicDeactivated.AutoSize = true;
            this.fldDynamicDeactivated.BindEnabled = true;
            this.fldDynamicDeactivated.BindVisible = true;
            this.fldDynamicDeactivated.ChoiceIndex = ((short)(2));
            this.fldDynamicDeactivated.FieldFullName = new DalteRia.Toolkit.FldFullName("GRPAPPQUEST", "QUSTATEChoiceAutoRefresh");
            this.fldDynamicDeactivated.ForeColor = System.Drawing.SystemColors.ControlText;
            this.fldDynamicDeactivated.Location = new System.Drawing.Point(3, 17);
            this.fldDynamicDeactivated.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.fldDynamicDeactivated.Name = "fldDynamicDeactivated";
            this.fldDynamicDeactivated.Size = new System.Drawing.Size(169, 17);
            this.fldDynamicDeactivated.TabIndex = 1;
            this.fldDynamicDeactivated.Text = "Rafraîchissement automatique";
            this.fldDynamicDeactivated.UseVisualStyleBackColor = true;
            // 
            // fldDynamicCompatibility
            // 
            this.fldDynamicCompatibility.AutoSize = true;
            this.fldDynamicCompatibility.BindEnabled = true;
            this.fldDynamicCompatibility.BindVisible = false;
            this.fldDynamicCompatibility.ChoiceIndex = ((short)(0));
            this.fldDynamicCompatibility.FieldFullName = new DalteRia.Toolkit.FldFullName("GRPAPPQUEST", "QUSTATEChoiceAutoRefresh");
            this.fldDynamicCompatibility.ForeColor = System.Drawing.SystemColors.ControlText;
            this.fldDynamicCompatibility.Location = new System.Drawing.Point(3, 0);
            this.fldDynamicCompatibility.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.fldDynamicCompatibility.Name = "fldDynamicCompatibility";
            this.fldDynamicCompatibility.Size = new System.Drawing.Size(100, 17);
            this.fldDynamicCompatibility.TabIndex = 0;
            this.fldDynamicCompatibility.Text = "Compatibilité V8";
            this.fldDynamicCompatibility.UseVisualStyleBackColor = true;
            // 
            // grpChLstErrorCnv
            // 
            this.grpChLstErrorCnv.Controls.Add(this.grpUnknownValue);
            this.grpChLstErrorCnv.Controls.Add(this.grpUnknownFldState);
            this.grpChLstErrorCnv.Location = new System.Drawing.Point(6, 77);
            this.grpChLstErrorCnv.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.grpChLstErrorCnv.Name = "grpChLstErrorCnv";
            this.grpChLstErrorCnv.Size = new System.Drawing.Size(418, 84);
            this.grpChLstErrorCnv.TabIndex = 2;
            this.grpChLstErrorCnv.TabStop = false;
            this.grpChLstErrorCnv.Text = "Conversion error handling";
            // 
            // grpUnknownValue
            // 
            this.grpUnknownValue.Controls.Add(this.fldRadioEmptyValue);
            this.grpUnknownValue.Controls.Add(this.fldRadioCopyInt);
            this.grpUnknownValue.Location = new System.Drawing.Point(9, 17);
            this.grpUnknownValue.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.grpUnknownValue.Name = "grpUnknownValue";
            this.grpUnknownValue.Size = new System.Drawing.Size(148, 54);
            this.grpUnknownValue.TabIndex = 0;
            this.grpUnknownValue.TabStop = false;
            this.grpUnknownValue.Text = "Field external value";
            // 
            // fldRadioEmptyValue
            // 
            this.fldRadioEmptyValue.AutoSize = true;
            this.fldRadioEmptyValue.BindEnabled = true;
            this.fldRadioEmptyValue.BindVisible = true;
            this.fldRadioEmptyValue.ChoiceIndex = ((short)(0));
            this.fldRadioEmptyValue.FieldFullName = new DalteRia.Toolkit.FldFullName("GRPAPPQUEST", "QUSTATEChoiceListBehavior");
            this.fldRadioEmptyValue.ForeColor = System.Drawing.SystemColors.ControlText;
            this.fldRadioEmptyValue.Location = new System.Drawing.Point(6, 16);
            this.fldRadioEmptyValue.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.fldRadioEmptyValue.Name = "fldRadioEmptyValue";
            this.fldRadioEmptyValue.Size = new System.Drawing.Size(49, 17);
            this.fldRadioEmptyValue.TabIndex = 0;
            this.fldRadioEmptyValue.Text = "Vider";
            this.fldRadioEmptyValue.UseVisualStyleBackColor = true;
            // 
            // fldRadioCopyInt
            // 
            this.fldRadioCopyInt.AutoSize = true;
            this.fldRadioCopyInt.BindEnabled = true;
            this.fldRadioCopyInt.BindVisible = true;
            this.fldRadioCopyInt.ChoiceIndex = ((short)(1));
            this.fldRadioCopyInt.FieldFullName = new DalteRia.Toolkit.FldFullName("GRPAPPQUEST", "QUSTATEChoiceListBehavior");
            this.fldRadioCopyInt.ForeColor = System.Drawing.SystemColors.ControlText;
            this.fldRadioCopyInt.Location = new System.Drawing.Point(6, 33);
            this.fldRadioCopyInt.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.fldRadioCopyInt.Name = "fldRadioCopyInt";
            this.fldRadioCopyInt.Size = new System.Drawing.Size(123, 17);
            this.fldRadioCopyInt.TabIndex = 1;
            this.fldRadioCopyInt.Text = "Utiliser valeur interne";
            this.fldRadioCopyInt.UseVisualStyleBackColor = true;
            // 
            // grpUnknownFldState
            // 
            this.grpUnknownFldState.Controls.Add(this.fldRadioInvalidateDoNothing);
            this.grpUnknownFldState.Controls.Add(this.fldRadioInvalidateValue);
            this.grpUnknownFldState.Location = new System.Drawing.Point(212, 17);
            this.grpUnknownFldState.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.grpUnknownFldState.Name = "grpUnknownFldState";
            this.grpUnknownFldState.Size = new System.Drawing.Size(148, 54);
            this.grpUnknownFldState.TabIndex = 1;
            this.grpUnknownFldState.TabStop = false;
            this.grpUnknownFldState.Text = "Field state";
            // 
            // fldRadioInvalidateDoNothing
            // 
            this.fldRadioInvalidateDoNothing.AutoSize = true;
            this.fldRadioInvalidateDoNothing.BindEnabled = true;
            this.fldRadioInvalidateDoNothing.BindVisible = true;
            this.fldRadioInvalidateDoNothing.ChoiceIndex = ((short)(0));
            this.fldRadioInvalidateDoNothing.FieldFullName = new DalteRia.Toolkit.FldFullName("GRPAPPQUEST", "QUSTATEChoiceInvalidate");
            this.fldRadioInvalidateDoNothing.ForeColor = System.Drawing.SystemColors.ControlText;
            this.fldRadioInvalidateDoNothing.Location = new System.Drawing.Point(6, 16);
            this.fldRadioInvalidateDoNothing.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.fldRadioInvalidateDoNothing.Name = "fldRadioInvalidateDoNothing";
            this.fldRadioInvalidateDoNothing.Size = new System.Drawing.Size(89, 17);
            this.fldRadioInvalidateDoNothing.TabIndex = 0;
            this.fldRadioInvalidateDoNothing.Text = "Laisser valide";
            this.fldRadioInvalidateDoNothing.UseVisualStyleBackColor = true;
            // 
            // fldRadioInvalidateValue
            // 
            this.fldRadioInvalidateValue.AutoSize = true;
            this.fldRadioInvalidateValue.BindEnabled = true;
            this.fldRadioInvalidateValue.BindVisible = true;
            this.fldRadioInvalidateValue.ChoiceIndex = ((short)(1));
            this.fldRadioInvalidateValue.FieldFullName = new DalteRia.Toolkit.FldFullName("GRPAPPQUEST", "QUSTATEChoiceInvalidate");
            this.fldRadioInvalidateValue.ForeColor = System.Drawing.SystemColors.ControlText;
            this.fldRadioInvalidateValue.Location = new System.Drawing.Point(6, 33);
            this.fldRadioInvalidateValue.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.fldRadioInvalidateValue.Name = "fldRadioInvalidateValue";
            this.fldRadioInvalidateValue.Size = new System.Drawing.Size(65, 17);
            this.fldRadioInvalidateValue.TabIndex = 1;
            this.fldRadioInvalidateValue.Text = "Invalider";
            this.fldRadioInvalidateValue.UseVisualStyleBackColor = true;
            // 
            // grpUI
            // 
            this.grpUI.Controls.Add(this.fldCBDefAnsFixed);
            this.grpUI.Controls.Add(this.fldCBSearchable);
            this.grpUI.Controls.Add(this.fldCBFldNotAccessible);
            this.grpUI.Controls.Add(this.fldCBNoEcho);
            this.grpUI.Controls.Add(this.fldCBFldInvisible);
            this.grpUI.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpUI.ForeColor = System.Drawing.SystemColors.Highlight;
            this.grpUI.Location = new System.Drawing.Point(16, 20);
            this.grpUI.Name = "grpUI";
            this.grpUI.Size = new System.Drawing.Size(238, 107);
            this.grpUI.TabIndex = 0;
            this.grpUI.TabStop = false;
            this.grpUI.Text = "User Interface";
            // 
            // fldCBDefAnsFixed
            // 
            this.fldCBDefAnsFixed.AutoSize = true;
            this.fldCBDefAnsFixed.BindEnabled = true;
            this.fldCBDefAnsFixed.BindVisible = false;
            this.fldCBDefAnsFixed.ChoiceIndex = ((short)(2));
            this.fldCBDefAnsFixed.FieldFullName = new DalteRia.Toolkit.FldFullName("GRPAPPQUEST", "QUSTATERowset");
            this.fldCBDefAnsFixed.ForeColor = System.Drawing.SystemColors.ControlText;
            this.fldCBDefAnsFixed.Location = new System.Drawing.Point(6, 84);
            this.fldCBDefAnsFixed.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.fldCBDefAnsFixed.Name = "fldCBDefAnsFixed";
            this.fldCBDefAnsFixed.Size = new System.Drawing.Size(191, 17);
            this.fldCBDefAnsFixed.TabIndex = 4;
            this.fldCBDefAnsFixed.Text = "Réponse par défaut non modifiable";
            this.fldCBDefAnsFixed.UseVisualStyleBackColor = true;
            // 
            // fldCBSearchable
            // 
            this.fldCBSearchable.AutoSize = true;
            this.fldCBSearchable.Checked = true;
            this.fldCBSearchable.CheckState = System.Windows.Forms.CheckState.Indeterminate;
            this.fldCBSearchable.ForeColor = System.Drawing.SystemColors.ControlText;
            this.fldCBSearchable.Location = new System.Drawing.Point(6, 67);
            this.fldCBSearchable.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.fldCBSearchable.Name = "fldCBSearchable";
            this.fldCBSearchable.Size = new System.Drawing.Size(157, 17);
            this.fldCBSearchable.TabIndex = 3;
            this.fldCBSearchable.Text = "Est un champ de recherche";
            this.fldCBSearchable.ThreeState = true;
            this.fldCBSearchable.UseVisualStyleBackColor = true;
            this.fldCBSearchable.CheckStateChanged += new System.EventHandler(this.fldCBSearchable_CheckStateChanged);
            // 
            // fldCBFldNotAccessible
            // 
            this.fldCBFldNotAccessible.AutoSize = true;
            this.fldCBFldNotAccessible.BindEnabled = true;
            this.fldCBFldNotAccessible.BindVisible = false;
            this.fldCBFldNotAccessible.ChoiceIndex = ((short)(1));
            this.fldCBFldNotAccessible.FieldFullName = new DalteRia.Toolkit.FldFullName("GRPAPPQUEST", "QUSTATERowset");
            this.fldCBFldNotAccessible.ForeColor = System.Drawing.SystemColors.ControlText;
            this.fldCBFldNotAccessible.Location = new System.Drawing.Point(6, 33);
            this.fldCBFldNotAccessible.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.fldCBFldNotAccessible.Name = "fldCBFldNotAccessible";
            this.fldCBFldNotAccessible.Size = new System.Drawing.Size(137, 17);
            this.fldCBFldNotAccessible.TabIndex = 1;
            this.fldCBFldNotAccessible.Text = "Champ en lecture seule";
            this.fldCBFldNotAccessible.UseVisualStyleBackColor = true;
            // 
            // fldCBNoEcho
            // 
            this.fldCBNoEcho.AutoSize = true;
            this.fldCBNoEcho.BindEnabled = true;
            this.fldCBNoEcho.BindVisible = false;
            this.fldCBNoEcho.ChoiceIndex = ((short)(3));
            this.fldCBNoEcho.FieldFullName = new DalteRia.Toolkit.FldFullName("GRPAPPQUEST", "QUSTATERowset");
            this.fldCBNoEcho.ForeColor = System.Drawing.SystemColors.ControlText;
            this.fldCBNoEcho.Location = new System.Drawing.Point(6, 50);
            this.fldCBNoEcho.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.fldCBNoEcho.Name = "fldCBNoEcho";
            this.fldCBNoEcho.Size = new System.Drawing.Size(77, 17);
            this.fldCBNoEcho.TabIndex = 2;
            this.fldCBNoEcho.Text = "Sans écho";
            this.fldCBNoEcho.UseVisualStyleBackColor = true;
            // 
            // fldCBFldInvisible
            // 
            this.fldCBFldInvisible.AutoSize = true;
            this.fldCBFldInvisible.BindEnabled = true;
            this.fldCBFldInvisible.BindVisible = false;
            this.fldCBFldInvisible.ChoiceIndex = ((short)(0));
            this.fldCBFldInvisible.FieldFullName = new DalteRia.Toolkit.FldFullName("GRPAPPQUEST", "QUSTATERowset");
            this.fldCBFldInvisible.ForeColor = System.Drawing.SystemColors.ControlText;
            this.fldCBFldInvisible.Location = new System.Drawing.Point(6, 16);
            this.fldCBFldInvisible.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.fldCBFldInvisible.Name = "fldCBFldInvisible";
            this.fldCBFldInvisible.Size = new System.Drawing.Size(99, 17);
            this.fldCBFldInvisible.TabIndex = 0;
            this.fldCBFldInvisible.Text = "Champ invisible";
            this.fldCBFldInvisible.UseVisualStyleBackColor = true;
            this.fldCBFldInvisible.EnabledChanged += new System.EventHandler(this.fldCBFldInvisible_EnabledChanged);
            // 
            // grpDefaultVal
            // 
            this.grpDefaultVal.Controls.Add(this.fldCBStampUpd);
            this.grpDefaultVal.Controls.Add(this.fldCBStampInsert);
            this.grpDefaultVal.Controls.Add(this.fldCBDefAnsSql);
            this.grpDefaultVal.Controls.Add(this.fldCBAutoInc);
            this.grpDefaultVal.ForeColor = System.Drawing.SystemColors.Highlight;
            this.grpDefaultVal.Location = new System.Drawing.Point(504, 20);
            this.grpDefaultVal.Name = "grpDefaultVal";
            this.grpDefaultVal.Size = new System.Drawing.Size(238, 107);
            this.grpDefaultVal.TabIndex = 2;
            this.grpDefaultVal.TabStop = false;
            this.grpDefaultVal.Text = "Default Value";
            // 
            // fldCBStampUpd
            // 
            this.fldCBStampUpd.AutoSize = true;
            this.fldCBStampUpd.BindEnabled = true;
            this.fldCBStampUpd.BindVisible = false;
            this.fldCBStampUpd.ChoiceIndex = ((short)(13));
            this.fldCBStampUpd.FieldFullName = new DalteRia.Toolkit.FldFullName("GRPAPPQUEST", "QUSTATERowset");
            this.fldCBStampUpd.ForeColor = System.Drawing.SystemColors.ControlText;
            this.fldCBStampUpd.Location = new System.Drawing.Point(6, 16);
            this.fldCBStampUpd.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.fldCBStampUpd.Name = "fldCBStampUpd";
            this.fldCBStampUpd.Size = new System.Drawing.Size(205, 17);
            this.fldCBStampUpd.TabIndex = 0;
            this.fldCBStampUpd.Text = "Réponse auto. = Date de modification";
            this.fldCBStampUpd.UseVisualStyleBackColor = true;
            // 
            // fldCBStampInsert
            // 
            this.fldCBStampInsert.AutoSize = true;
            this.fldCBStampInsert.BindEnabled = true;
            this.fldCBStampInsert.BindVisible = false;
            this.fldCBStampInsert.ChoiceIndex = ((short)(14));
            this.fldCBStampInsert.FieldFullName = new DalteRia.Toolkit.FldFullName("GRPAPPQUEST", "QUSTATERowset");
            this.fldCBStampInsert.ForeColor = System.Drawing.SystemColors.ControlText;
            this.fldCBStampInsert.Location = new System.Drawing.Point(6, 33);
            this.fldCBStampInsert.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.fldCBStampInsert.Name = "fldCBStampInsert";
            this.fldCBStampInsert.Size = new System.Drawing.Size(181, 17);
            this.fldCBStampInsert.TabIndex = 1;
            this.fldCBStampInsert.Text = "Réponse auto. = Date d\'insertion";
            this.fldCBStampInsert.UseVisualStyleBackColor = true;
            // 
            // fldCBDefAnsSql
            // 
            this.fldCBDefAnsSql.AutoSize = true;
            this.fldCBDefAnsSql.BindEnabled = true;
            this.fldCBDefAnsSql.BindVisible = false;
            this.fldCBDefAnsSql.ChoiceIndex = ((short)(15));
            this.fldCBDefAnsSql.FieldFullName = new DalteRia.Toolkit.FldFullName("GRPAPPQUEST", "QUSTATERowset");
            this.fldCBDefAnsSql.ForeColor = System.Drawing.SystemColors.ControlText;
            this.fldCBDefAnsSql.Location = new System.Drawing.Point(6, 67);
            this.fldCBDefAnsSql.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.fldCBDefAnsSql.Name = "fldCBDefAnsSql";
            this.fldCBDefAnsSql.Size = new System.Drawing.Size(185, 17);
            this.fldCBDefAnsSql.TabIndex = 3;
            this.fldCBDefAnsSql.Text = "Réponse par défaut par cmd SQL";
            this.fldCBDefAnsSql.UseVisualStyleBackColor = true;
            // 
            // fldCBAutoInc
            // 
            this.fldCBAutoInc.AutoSize = true;
            this.fldCBAutoInc.BindEnabled = true;
            this.fldCBAutoInc.BindVisible = false;
            this.fldCBAutoInc.ChoiceIndex = ((short)(18));
            this.fldCBAutoInc.FieldFullName = new DalteRia.Toolkit.FldFullName("GRPAPPQUEST", "QUSTATERowset");
            this.fldCBAutoInc.ForeColor = System.Drawing.SystemColors.ControlText;
            this.fldCBAutoInc.Location = new System.Drawing.Point(6, 50);
            this.fldCBAutoInc.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.fldCBAutoInc.Name = "fldCBAutoInc";
            this.fldCBAutoInc.Size = new System.Drawing.Size(171, 17);
            this.fldCBAutoInc.TabIndex = 2;
            this.fldCBAutoInc.Text = "Auto-incrémentation par SGBD";
            this.fldCBAutoInc.UseVisualStyleBackColor = true;
            // 
            // grpJoin
            // 
            this.grpJoin.Controls.Add(this.fldCBExecJoinReadTime);
            this.grpJoin.Controls.Add(this.fldCBExecJoinValidation);
            this.grpJoin.Controls.Add(this.fldCBValidateJoin);
            this.grpJoin.ForeColor = System.Drawing.SystemColors.Highlight;
            this.grpJoin.Location = new System.Drawing.Point(504, 129);
            this.grpJoin.Name = "grpJoin";
            this.grpJoin.Size = new System.Drawing.Size(238, 107);
            this.grpJoin.TabIndex = 4;
            this.grpJoin.TabStop = false;
            this.grpJoin.Text = "Join";
            // 
            // fldCBExecJoinReadTime
            // 
            this.fldCBExecJoinReadTime.AutoSize = true;
            this.fldCBExecJoinReadTime.BindEnabled = true;
            this.fldCBExecJoinReadTime.BindVisible = false;
            this.fldCBExecJoinReadTime.ChoiceIndex = ((short)(20));
            this.fldCBExecJoinReadTime.FieldFullName = new DalteRia.Toolkit.FldFullName("GRPAPPQUEST", "QUSTATERowset");
            this.fldCBExecJoinReadTime.ForeColor = System.Drawing.SystemColors.ControlText;
            this.fldCBExecJoinReadTime.Location = new System.Drawing.Point(6, 16);
            this.fldCBExecJoinReadTime.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.fldCBExecJoinReadTime.Name = "fldCBExecJoinReadTime";
            this.fldCBExecJoinReadTime.Size = new System.Drawing.Size(171, 17);
            this.fldCBExecJoinReadTime.TabIndex = 0;
            this.fldCBExecJoinReadTime.Text = "Exécuter la jointure à la lecture";
            this.fldCBExecJoinReadTime.UseVisualStyleBackColor = true;
            // 
            // fldCBExecJoinValidation
            // 
            this.fldCBExecJoinValidation.AutoSize = true;
            this.fldCBExecJoinValidation.BindEnabled = true;
            this.fldCBExecJoinValidation.BindVisible = false;
            this.fldCBExecJoinValidation.ChoiceIndex = ((short)(10));
            this.fldCBExecJoinValidation.FieldFullName = new DalteRia.Toolkit.FldFullName("GRPAPPQUEST", "QUSTATERowset");
            this.fldCBExecJoinValidation.ForeColor = System.Drawing.SystemColors.ControlText;
            this.fldCBExecJoinValidation.Location = new System.Drawing.Point(6, 33);
            this.fldCBExecJoinValidation.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.fldCBExecJoinValidation.Name = "fldCBExecJoinValidation";
            this.fldCBExecJoinValidation.Size = new System.Drawing.Size(219, 17);
            this.fldCBExecJoinValidation.TabIndex = 1;
            this.fldCBExecJoinValidation.Text = "Exécuter une jointure lors de la validation";
            this.fldCBExecJoinValidation.UseVisualStyleBackColor = true;
            // 
            // fldCBValidateJoin
            // 
            this.fldCBValidateJoin.AutoSize = true;
            this.fldCBValidateJoin.BindEnabled = true;
            this.fldCBValidateJoin.BindVisible = false;
            this.fldCBValidateJoin.ChoiceIndex = ((short)(12));
            this.fldCBValidateJoin.FieldFullName = new DalteRia.Toolkit.FldFullName("GRPAPPQUEST", "QUSTATERowset");
            this.fldCBValidateJoin.ForeColor = System.Drawing.SystemColors.ControlText;
            this.fldCBValidateJoin.Location = new System.Drawing.Point(6, 49);
            this.fldCBValidateJoin.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.fldCBValidateJoin.Name = "fldCBValidateJoin";
            this.fldCBValidateJoin.Size = new System.Drawing.Size(106, 17);
            this.fldCBValidateJoin.TabIndex = 2;
            this.fldCBValidateJoin.Text = "Valider la jointure";
            this.fldCBValidateJoin.UseVisualStyleBackColor = true;
            // 
            // grpDB
            // 
            this.grpDB.Controls.Add(this.fldCBPK);
            this.grpDB.Controls.Add(this.fldCBNotDBField);
            this.grpDB.Controls.Add(this.fldCBUpdDBIgnored);
            this.grpDB.Controls.Add(this.fldCBAnsRequired);
            this.grpDB.Controls.Add(this.fldCBInsTrgr);
            this.grpDB.ForeColor = System.Drawing.SystemColors.Highlight;
            this.grpDB.Location = new System.Drawing.Point(260, 20);
            this.grpDB.Name = "grpDB";
            this.grpDB.Size = new System.Drawing.Size(238, 107);
            this.grpDB.TabIndex = 1;
            this.grpDB.TabStop = false;
            this.grpDB.Text = "Database";
            // 
            // fldCBPK
            // 
            this.fldCBPK.AutoSize = true;
            this.fldCBPK.BindEnabled = true;
            this.fldCBPK.BindVisible = false;
            this.fldCBPK.ChoiceIndex = ((short)(5));
            this.fldCBPK.FieldFullName = new DalteRia.Toolkit.FldFullName("GRPAPPQUEST", "QUSTATERowset");
            this.fldCBPK.ForeColor = System.Drawing.SystemColors.ControlText;
            this.fldCBPK.Location = new System.Drawing.Point(6, 15);
            this.fldCBPK.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.fldCBPK.Name = "fldCBPK";
            this.fldCBPK.Size = new System.Drawing.Size(146, 17);
            this.fldCBPK.TabIndex = 0;
            this.fldCBPK.Text = "Membre de la clé primaire";
            this.fldCBPK.UseVisualStyleBackColor = true;
            // 
            // fldCBNotDBField
            // 
            this.fldCBNotDBField.AutoSize = true;
            this.fldCBNotDBField.BindEnabled = true;
            this.fldCBNotDBField.BindVisible = false;
            this.fldCBNotDBField.ChoiceIndex = ((short)(7));
            this.fldCBNotDBField.FieldFullName = new DalteRia.Toolkit.FldFullName("GRPAPPQUEST", "QUSTATERowset");
            this.fldCBNotDBField.ForeColor = System.Drawing.SystemColors.ControlText;
            this.fldCBNotDBField.Location = new System.Drawing.Point(6, 66);
            this.fldCBNotDBField.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.fldCBNotDBField.Name = "fldCBNotDBField";
            this.fldCBNotDBField.Size = new System.Drawing.Size(151, 17);
            this.fldCBNotDBField.TabIndex = 3;
            this.fldCBNotDBField.Text = "Champ géré manuellement";
            this.fldCBNotDBField.UseVisualStyleBackColor = true;
            // 
            // fldCBUpdDBIgnored
            // 
            this.fldCBUpdDBIgnored.AutoSize = true;
            this.fldCBUpdDBIgnored.BindEnabled = true;
            this.fldCBUpdDBIgnored.BindVisible = false;
            this.fldCBUpdDBIgnored.ChoiceIndex = ((short)(6));
            this.fldCBUpdDBIgnored.FieldFullName = new DalteRia.Toolkit.FldFullName("GRPAPPQUEST", "QUSTATERowset");
            this.fldCBUpdDBIgnored.ForeColor = System.Drawing.SystemColors.ControlText;
            this.fldCBUpdDBIgnored.Location = new System.Drawing.Point(6, 49);
            this.fldCBUpdDBIgnored.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.fldCBUpdDBIgnored.Name = "fldCBUpdDBIgnored";
            this.fldCBUpdDBIgnored.Size = new System.Drawing.Size(151, 17);
            this.fldCBUpdDBIgnored.TabIndex = 2;
            this.fldCBUpdDBIgnored.Text = "Non modifiable dans la BD";
            this.fldCBUpdDBIgnored.UseVisualStyleBackColor = true;
            // 
            // fldCBAnsRequired
            // 
            this.fldCBAnsRequired.AutoSize = true;
            this.fldCBAnsRequired.BindEnabled = true;
            this.fldCBAnsRequired.BindVisible = false;
            this.fldCBAnsRequired.ChoiceIndex = ((short)(4));
            this.fldCBAnsRequired.FieldFullName = new DalteRia.Toolkit.FldFullName("GRPAPPQUEST", "QUSTATERowset");
            this.fldCBAnsRequired.ForeColor = System.Drawing.SystemColors.ControlText;
            this.fldCBAnsRequired.Location = new System.Drawing.Point(6, 32);
            this.fldCBAnsRequired.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.fldCBAnsRequired.Name = "fldCBAnsRequired";
            this.fldCBAnsRequired.Size = new System.Drawing.Size(106, 17);
            this.fldCBAnsRequired.TabIndex = 1;
            this.fldCBAnsRequired.Text = "Réponse requise";
            this.fldCBAnsRequired.UseVisualStyleBackColor = true;
            // 
            // fldCBInsTrgr
            // 
            this.fldCBInsTrgr.AutoSize = true;
            this.fldCBInsTrgr.BindEnabled = true;
            this.fldCBInsTrgr.BindVisible = false;
            this.fldCBInsTrgr.ChoiceIndex = ((short)(19));
            this.fldCBInsTrgr.FieldFullName = new DalteRia.Toolkit.FldFullName("GRPAPPQUEST", "QUSTATERowset");
            this.fldCBInsTrgr.ForeColor = System.Drawing.SystemColors.ControlText;
            this.fldCBInsTrgr.Location = new System.Drawing.Point(6, 83);
            this.fldCBInsTrgr.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.fldCBInsTrgr.Name = "fldCBInsTrgr";
            this.fldCBInsTrgr.Size = new System.Drawing.Size(197, 17);
            this.fldCBInsTrgr.TabIndex = 4;
            this.fldCBInsTrgr.Text = "Déclenche cmd SQL avant insertion";
            this.fldCBInsTrgr.UseVisualStyleBackColor = true;
            // 
            // grpAdvanced
            // 
            this.grpAdvanced.Controls.Add(this.flpFieldAttrAdvanced);
            this.grpAdvanced.ForeColor = System.Drawing.SystemColors.Highlight;
            this.grpAdvanced.Location = new System.Drawing.Point(504, 238);
            this.grpAdvanced.Name = "grpAdvanced";
            this.grpAdvanced.Size = new System.Drawing.Size(238, 107);
            this.grpAdvanced.TabIndex = 5;
            this.grpAdvanced.TabStop = false;
            this.grpAdvanced.Tag = "";
            this.grpAdvanced.Text = "Advanced";
            // 
            // flpFieldAttrAdvanced
            // 
            this.flpFieldAttrAdvanced.Controls.Add(this.fldCBExecJoinAnyTime);
            this.flpFieldAttrAdvanced.Controls.Add(this.fldCBFldOutOfRowset);
            this.flpFieldAttrAdvanced.Controls.Add(this.fldCBUserFlag);
            this.flpFieldAttrAdvanced.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpFieldAttrAdvanced.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpFieldAttrAdvanced.Location = new System.Drawing.Point(3, 16);
            this.flpFieldAttrAdvanced.Name = "flpFieldAttrAdvanced";
            this.flpFieldAttrAdvanced.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.flpFieldAttrAdvanced.Size = new System.Drawing.Size(232, 88);
            this.flpFieldAttrAdvanced.TabIndex = 16;
            // 
            // fldCBExecJoinAnyTime
            // 
            this.fldCBExecJoinAnyTime.AutoSize = true;
            this.fldCBExecJoinAnyTime.BindEnabled = true;
            this.fldCBExecJoinAnyTime.BindVisible = false;
            this.fldCBExecJoinAnyTime.ChoiceIndex = ((short)(11));
            this.fldCBExecJoinAnyTime.FieldFullName = new DalteRia.Toolkit.FldFullName("GRPAPPQUEST", "QUSTATERowset");
            this.fldCBExecJoinAnyTime.ForeColor = System.Drawing.SystemColors.ControlText;
            this.fldCBExecJoinAnyTime.Location = new System.Drawing.Point(3, 0);
            this.fldCBExecJoinAnyTime.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.fldCBExecJoinAnyTime.Name = "fldCBExecJoinAnyTime";
            this.fldCBExecJoinAnyTime.Size = new System.Drawing.Size(193, 17);
            this.fldCBExecJoinAnyTime.TabIndex = 0;
            this.fldCBExecJoinAnyTime.Text = "Exécuter une jointure en tout temps";
            this.fldCBExecJoinAnyTime.UseVisualStyleBackColor = true;
            // 
            // fldCBFldOutOfRowset
            // 
            this.fldCBFldOutOfRowset.AutoSize = true;
            this.fldCBFldOutOfRowset.BindEnabled = true;
            this.fldCBFldOutOfRowset.BindVisible = false;
            this.fldCBFldOutOfRowset.ChoiceIndex = ((short)(16));
            this.fldCBFldOutOfRowset.FieldFullName = new DalteRia.Toolkit.FldFullName("GRPAPPQUEST", "QUSTATERowset");
            this.fldCBFldOutOfRowset.ForeColor = System.Drawing.SystemColors.ControlText;
            this.fldCBFldOutOfRowset.Location = new System.Drawing.Point(3, 17);
            this.fldCBFldOutOfRowset.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.fldCBFldOutOfRowset.Name = "fldCBFldOutOfRowset";
            this.fldCBFldOutOfRowset.Size = new System.Drawing.Size(134, 17);
            this.fldCBFldOutOfRowset.TabIndex = 1;
            this.fldCBFldOutOfRowset.Text = "Champ hors %groupe%";
            this.fldCBFldOutOfRowset.UseVisualStyleBackColor = true;
            // 
            // fldCBUserFlag
            // 
            this.fldCBUserFlag.AutoSize = true;
            this.fldCBUserFlag.BindEnabled = true;
            this.fldCBUserFlag.BindVisible = false;
            this.fldCBUserFlag.ChoiceIndex = ((short)(17));
            this.fldCBUserFlag.FieldFullName = new DalteRia.Toolkit.FldFullName("GRPAPPQUEST", "QUSTATERowset");
            this.fldCBUserFlag.ForeColor = System.Drawing.SystemColors.ControlText;
            this.fldCBUserFlag.Location = new System.Drawing.Point(3, 34);
            this.fldCBUserFlag.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.fldCBUserFlag.Name = "fldCBUserFlag";
            this.fldCBUserFlag.Size = new System.Drawing.Size(114, 17);
            this.fldCBUserFlag.TabIndex = 2;
            this.fldCBUserFlag.Text = "Drapeau utilisateur";
            this.fldCBUserFlag.UseVisualStyleBackColor = true;
            // 
            // fldPROPNAME
            // 
            this.fldPROPNAME.BackColor = System.Drawing.SystemColors.Window;
            this.fldPROPNAME.DropDownWidth = 208;
            this.fldPROPNAME.FieldName = "PROPNAME";
            this.fldPROPNAME.Location = new System.Drawing.Point(564, 71);
            this.fldPROPNAME.Name = "fldPROPNAME";
            this.fldPROPNAME.RowsetName = "GRPAPPQUEST";
            this.fldPROPNAME.Size = new System.Drawing.Size(208, 22);
            this.fldPROPNAME.TabIndex = 11;
            // 
            // fldCDNCMD
            // 
            this.fldCDNCMD.BackColor = System.Drawing.SystemColors.Window;
            this.fldCDNCMD.DropDownWidth = 208;
            this.fldCDNCMD.FieldName = "CDNCMD";
            this.fldCDNCMD.Location = new System.Drawing.Point(183, 71);
            this.fldCDNCMD.Name = "fldCDNCMD";
            this.fldCDNCMD.RowsetName = "GRPAPPQUEST";
            this.fldCDNCMD.Size = new System.Drawing.Size(208, 22);
            this.fldCDNCMD.TabIndex = 5;
            // 
            // fldOUTMASK
            // 
            this.fldOUTMASK.BackColor = System.Drawing.SystemColors.Window;
            this.fldOUTMASK.DropDownWidth = 208;
            this.fldOUTMASK.FieldName = "OUTMASK";
            this.fldOUTMASK.Location = new System.Drawing.Point(564, 42);
            this.fldOUTMASK.Name = "fldOUTMASK";
            this.fldOUTMASK.RowsetName = "GRPAPPQUEST";
            this.fldOUTMASK.Size = new System.Drawing.Size(208, 22);
            this.fldOUTMASK.TabIndex = 9;
            // 
            // fldINPMASK
            // 
            this.fldINPMASK.BackColor = System.Drawing.SystemColors.Window;
            this.fldINPMASK.DropDownWidth = 208;
            this.fldINPMASK.FieldName = "INPMASK";
            this.fldINPMASK.Location = new System.Drawing.Point(564, 13);
            this.fldINPMASK.Name = "fldINPMASK";
            this.fldINPMASK.RowsetName = "GRPAPPQUEST";
            this.fldINPMASK.Size = new System.Drawing.Size(208, 22);
            this.fldINPMASK.TabIndex = 7;
            // 
            // fldLISTSQLNAME
            // 
            this.fldLISTSQLNAME.BackColor = System.Drawing.SystemColors.Window;
            this.fldLISTSQLNAME.ControlType = DalteRia.CtlType.StaticText;
            this.fldLISTSQLNAME.DropDownWidth = 208;
            this.fldLISTSQLNAME.FieldName = "LISTSQLNAME";
            this.fldLISTSQLNAME.Location = new System.Drawing.Point(183, 42);
            this.fldLISTSQLNAME.Name = "fldLISTSQLNAME";
            this.fldLISTSQLNAME.RowsetName = "GRPAPPQUEST";
            this.fldLISTSQLNAME.Size = new System.Drawing.Size(208, 22);
            this.fldLISTSQLNAME.TabIndex = 3;
            // 
            // fldSQLNAME
            // 
            this.fldSQLNAME.BackColor = System.Drawing.SystemColors.Window;
            this.fldSQLNAME.ControlType = DalteRia.CtlType.StaticText;
            this.fldSQLNAME.DropDownWidth = 208;
            this.fldSQLNAME.FieldName = "SQLNAME";
            this.fldSQLNAME.Location = new System.Drawing.Point(183, 13);
            this.fldSQLNAME.Name = "fldSQLNAME";
            this.fldSQLNAME.RowsetName = "GRPAPPQUEST";
            this.fldSQLNAME.Size = new System.Drawing.Size(208, 22);
            this.fldSQLNAME.TabIndex = 1;
            // 
            // picAddSqlCmdChoice
            // 
            this.picAddSqlCmdChoice.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picAddSqlCmdChoice.Image = ((System.Drawing.Image)(resources.GetObject("picAddSqlCmdChoice.Image")));
            this.picAddSqlCmdChoice.Location = new System.Drawing.Point(161, 42);
            this.picAddSqlCmdChoice.Name = "picAddSqlCmdChoice";
            this.picAddSqlCmdChoice.Size = new System.Drawing.Size(16, 16);
            this.picAddSqlCmdChoice.TabIndex = 78;
            this.picAddSqlCmdChoice.TabStop = false;
            this.picAddSqlCmdChoice.Click += new System.EventHandler(this.picAddSqlCmd_Click);
            // 
            // staPROPNAME
            // 
            this.staPROPNAME.AtomType = DalteRia.AtomType.UNDEFINED;
            this.staPROPNAME.ControlType = DalteRia.CtlType.SINGLE_LINE_EDIT;
            this.staPROPNAME.FieldName = "PROPNAME";
            this.staPROPNAME.Location = new System.Drawing.Point(429, 71);
            this.staPROPNAME.Name = "staPROPNAME";
            this.staPROPNAME.Prefix = false;
            this.staPROPNAME.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.ALWAYS_REQUIRED;
            this.staPROPNAME.RowsetName = "GRPAPPQUEST";
            this.staPROPNAME.Size = new System.Drawing.Size(129, 16);
            this.staPROPNAME.TabIndex = 10;
            this.staPROPNAME.TabStop = false;
            this.staPROPNAME.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // staLinkLISTSQLNAME
            // 
            this.staLinkLISTSQLNAME.BindVisible = true;
            this.staLinkLISTSQLNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("GRPAPPQUEST", "LISTSQLNAME");
            this.staLinkLISTSQLNAME.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.staLinkLISTSQLNAME.Location = new System.Drawing.Point(8, 42);
            this.staLinkLISTSQLNAME.Name = "staLinkLISTSQLNAME";
            this.staLinkLISTSQLNAME.RequiredMode = DalteRia.Toolkit.Window.FldLabel.RequiredModeE.ALWAYS_REQUIRED;
            this.staLinkLISTSQLNAME.Size = new System.Drawing.Size(157, 16);
            this.staLinkLISTSQLNAME.TabIndex = 2;
            this.staLinkLISTSQLNAME.TabStop = true;
            this.staLinkLISTSQLNAME.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnLinkClicked);
            // 
            // staLinkSQLNAME
            // 
            this.staLinkSQLNAME.BindVisible = true;
            this.staLinkSQLNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("GRPAPPQUEST", "SQLNAME");
            this.staLinkSQLNAME.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.staLinkSQLNAME.Location = new System.Drawing.Point(8, 13);
            this.staLinkSQLNAME.Name = "staLinkSQLNAME";
            this.staLinkSQLNAME.RequiredMode = DalteRia.Toolkit.Window.FldLabel.RequiredModeE.ALWAYS_REQUIRED;
            this.staLinkSQLNAME.Size = new System.Drawing.Size(157, 16);
            this.staLinkSQLNAME.TabIndex = 0;
            this.staLinkSQLNAME.TabStop = true;
            this.staLinkSQLNAME.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnLinkClicked);
            // 
            // staCDNCMD
            // 
            this.staCDNCMD.AtomType = DalteRia.AtomType.UNDEFINED;
            this.staCDNCMD.ControlType = DalteRia.CtlType.SINGLE_LINE_EDIT;
            this.staCDNCMD.FieldName = "CDNCMD";
            this.staCDNCMD.Location = new System.Drawing.Point(11, 71);
            this.staCDNCMD.Name = "staCDNCMD";
            this.staCDNCMD.Prefix = false;
            this.staCDNCMD.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.ALWAYS_REQUIRED;
            this.staCDNCMD.RowsetName = "GRPAPPQUEST";
            this.staCDNCMD.Size = new System.Drawing.Size(154, 16);
            this.staCDNCMD.TabIndex = 4;
            this.staCDNCMD.TabStop = false;
            this.staCDNCMD.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // staOUTMASK
            // 
            this.staOUTMASK.AtomType = DalteRia.AtomType.UNDEFINED;
            this.staOUTMASK.ControlType = DalteRia.CtlType.SINGLE_LINE_EDIT;
            this.staOUTMASK.FieldName = "OUTMASK";
            this.staOUTMASK.Location = new System.Drawing.Point(429, 42);
            this.staOUTMASK.Name = "staOUTMASK";
            this.staOUTMASK.Prefix = false;
            this.staOUTMASK.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.ALWAYS_REQUIRED;
            this.staOUTMASK.RowsetName = "GRPAPPQUEST";
            this.staOUTMASK.Size = new System.Drawing.Size(129, 16);
            this.staOUTMASK.TabIndex = 8;
            this.staOUTMASK.TabStop = false;
            this.staOUTMASK.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // staINPMASK
            // 
            this.staINPMASK.AtomType = DalteRia.AtomType.UNDEFINED;
            this.staINPMASK.ControlType = DalteRia.CtlType.SINGLE_LINE_EDIT;
            this.staINPMASK.FieldName = "INPMASK";
            this.staINPMASK.Location = new System.Drawing.Point(429, 13);
            this.staINPMASK.Name = "staINPMASK";
            this.staINPMASK.Prefix = false;
            this.staINPMASK.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.ALWAYS_REQUIRED;
            this.staINPMASK.RowsetName = "GRPAPPQUEST";
            this.staINPMASK.Size = new System.Drawing.Size(129, 16);
            this.staINPMASK.TabIndex = 6;
            this.staINPMASK.TabStop = false;
            this.staINPMASK.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // tabPageLang
            // 
            this.tabPageLang.AutoScroll = true;
            this.tabPageLang.Controls.Add(this.picInfoTooltip);
            this.tabPageLang.Controls.Add(this.picInfoDefAns);
            this.tabPageLang.Controls.Add(this.picInfoPrompt);
            this.tabPageLang.Controls.Add(this.staLANGUE);
            this.tabPageLang.Controls.Add(this.fldDEFINEDLANGLIST);
            this.tabPageLang.Controls.Add(this.tabLang);
            this.tabPageLang.Controls.Add(this.staLinkHELP);
            this.tabPageLang.Controls.Add(this.fldQUHELP);
            this.tabPageLang.Controls.Add(this.fldANSDEFAULT);
            this.tabPageLang.Controls.Add(this.staANSDEFAULT);
            this.tabPageLang.Controls.Add(this.fldQUDESC);
            this.tabPageLang.Controls.Add(this.staQUDESC);
            this.tabPageLang.ImageIndex = 2;
            this.tabPageLang.Location = new System.Drawing.Point(4, 23);
            this.tabPageLang.Name = "tabPageLang";
            this.tabPageLang.Size = new System.Drawing.Size(789, 483);
            this.tabPageLang.TabIndex = 1;
            this.tabPageLang.Text = "Language";
            // 
            // picInfoTooltip
            // 
            this.picInfoTooltip.Image = ((System.Drawing.Image)(resources.GetObject("picInfoTooltip.Image")));
            this.picInfoTooltip.Location = new System.Drawing.Point(486, 181);
            this.picInfoTooltip.Name = "picInfoTooltip";
            this.picInfoTooltip.Size = new System.Drawing.Size(16, 16);
            this.picInfoTooltip.TabIndex = 79;
            this.picInfoTooltip.TabStop = false;
            this.picInfoTooltip.Click += new System.EventHandler(this.picInfo_Click);
            // 
            // picInfoDefAns
            // 
            this.picInfoDefAns.Image = ((System.Drawing.Image)(resources.GetObject("picInfoDefAns.Image")));
            this.picInfoDefAns.Location = new System.Drawing.Point(350, 152);
            this.picInfoDefAns.Name = "picInfoDefAns";
            this.picInfoDefAns.Size = new System.Drawing.Size(16, 16);
            this.picInfoDefAns.TabIndex = 78;
            this.picInfoDefAns.TabStop = false;
            this.picInfoDefAns.Click += new System.EventHandler(this.picInfo_Click);
            // 
            // picInfoPrompt
            // 
            this.picInfoPrompt.Image = ((System.Drawing.Image)(resources.GetObject("picInfoPrompt.Image")));
            this.picInfoPrompt.Location = new System.Drawing.Point(350, 123);
            this.picInfoPrompt.Name = "picInfoPrompt";
            this.picInfoPrompt.Size = new System.Drawing.Size(16, 16);
            this.picInfoPrompt.TabIndex = 77;
            this.picInfoPrompt.TabStop = false;
            this.picInfoPrompt.Click += new System.EventHandler(this.picInfo_Click);
            // 
            // staLANGUE
            // 
            this.staLANGUE.AtomType = DalteRia.AtomType.UNDEFINED;
            this.staLANGUE.ControlType = DalteRia.CtlType.SINGLE_LINE_EDIT;
            this.staLANGUE.FieldName = "DEFINEDLANGLIST";
            this.staLANGUE.Location = new System.Drawing.Point(11, 30);
            this.staLANGUE.Name = "staLANGUE";
            this.staLANGUE.Prefix = false;
            this.staLANGUE.RowsetName = "GRPMODGRP";
            this.staLANGUE.Size = new System.Drawing.Size(78, 16);
            this.staLANGUE.TabIndex = 76;
            this.staLANGUE.TabStop = false;
            this.staLANGUE.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // fldDEFINEDLANGLIST
            // 
            this.fldDEFINEDLANGLIST.BackColor = System.Drawing.SystemColors.Window;
            this.fldDEFINEDLANGLIST.ControlType = DalteRia.CtlType.ChoiceScrollList;
            this.fldDEFINEDLANGLIST.DropDownWidth = 172;
            this.fldDEFINEDLANGLIST.FieldName = "DEFINEDLANGLIST";
            this.fldDEFINEDLANGLIST.Location = new System.Drawing.Point(128, 30);
            this.fldDEFINEDLANGLIST.Name = "fldDEFINEDLANGLIST";
            this.fldDEFINEDLANGLIST.RowsetName = "GRPMODGRP";
            this.fldDEFINEDLANGLIST.Size = new System.Drawing.Size(172, 88);
            this.fldDEFINEDLANGLIST.TabIndex = 75;
            // 
            // tabLang
            // 
            this.tabLang.AutoSize = false;
            this.tabLang.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tabLang.Location = new System.Drawing.Point(0, 0);
            this.tabLang.Name = "tabLang";
            this.tabLang.Size = new System.Drawing.Size(789, 24);
            this.tabLang.TabIndex = 74;
            // 
            // staLinkHELP
            // 
            this.staLinkHELP.BindVisible = true;
            this.staLinkHELP.FieldFullName = new DalteRia.Toolkit.FldFullName("GRPAPPQUESTTXT", "QUHELP");
            this.staLinkHELP.Location = new System.Drawing.Point(8, 178);
            this.staLinkHELP.Name = "staLinkHELP";
            this.staLinkHELP.Size = new System.Drawing.Size(90, 16);
            this.staLinkHELP.TabIndex = 73;
            this.staLinkHELP.TabStop = true;
            this.staLinkHELP.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnLinkClicked);
            // 
            // fldQUHELP
            // 
            this.fldQUHELP.AutoHScroll = false;
            this.fldQUHELP.AutoVScroll = true;
            this.fldQUHELP.BackColor = System.Drawing.SystemColors.Window;
            this.fldQUHELP.DropDownWidth = 352;
            this.fldQUHELP.FieldName = "QUHELP";
            this.fldQUHELP.Location = new System.Drawing.Point(128, 178);
            this.fldQUHELP.Multiline = true;
            this.fldQUHELP.Name = "fldQUHELP";
            this.fldQUHELP.RowsetName = "GRPAPPQUESTTXT";
            this.fldQUHELP.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.fldQUHELP.Size = new System.Drawing.Size(352, 64);
            this.fldQUHELP.TabIndex = 72;
            // 
            // fldANSDEFAULT
            // 
            this.fldANSDEFAULT.BackColor = System.Drawing.SystemColors.Window;
            this.fldANSDEFAULT.DropDownWidth = 216;
            this.fldANSDEFAULT.FieldName = "ANSDEFAULT";
            this.fldANSDEFAULT.Location = new System.Drawing.Point(128, 149);
            this.fldANSDEFAULT.Name = "fldANSDEFAULT";
            this.fldANSDEFAULT.RowsetName = "GRPAPPQUESTTXT";
            this.fldANSDEFAULT.Size = new System.Drawing.Size(216, 22);
            this.fldANSDEFAULT.TabIndex = 70;
            // 
            // staANSDEFAULT
            // 
            this.staANSDEFAULT.AtomType = DalteRia.AtomType.UNDEFINED;
            this.staANSDEFAULT.ControlType = DalteRia.CtlType.SINGLE_LINE_EDIT;
            this.staANSDEFAULT.FieldName = "ANSDEFAULT";
            this.staANSDEFAULT.Location = new System.Drawing.Point(11, 149);
            this.staANSDEFAULT.Name = "staANSDEFAULT";
            this.staANSDEFAULT.Prefix = false;
            this.staANSDEFAULT.RowsetName = "GRPAPPQUESTTXT";
            this.staANSDEFAULT.Size = new System.Drawing.Size(104, 16);
            this.staANSDEFAULT.TabIndex = 69;
            this.staANSDEFAULT.TabStop = false;
            this.staANSDEFAULT.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // fldQUDESC
            // 
            this.fldQUDESC.BackColor = System.Drawing.SystemColors.Window;
            this.fldQUDESC.DropDownWidth = 216;
            this.fldQUDESC.FieldName = "QUDESC";
            this.fldQUDESC.Location = new System.Drawing.Point(128, 120);
            this.fldQUDESC.Name = "fldQUDESC";
            this.fldQUDESC.RowsetName = "GRPAPPQUESTTXT";
            this.fldQUDESC.Size = new System.Drawing.Size(216, 22);
            this.fldQUDESC.TabIndex = 68;
            // 
            // staQUDESC
            // 
            this.staQUDESC.AtomType = DalteRia.AtomType.UNDEFINED;
            this.staQUDESC.ControlType = DalteRia.CtlType.SINGLE_LINE_EDIT;
            this.staQUDESC.FieldName = "QUDESC";
            this.staQUDESC.Location = new System.Drawing.Point(11, 120);
            this.staQUDESC.Name = "staQUDESC";
            this.staQUDESC.Prefix = false;
            this.staQUDESC.RowsetName = "GRPAPPQUESTTXT";
            this.staQUDESC.Size = new System.Drawing.Size(88, 16);
            this.staQUDESC.TabIndex = 67;
            this.staQUDESC.TabStop = false;
            this.staQUDESC.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // tabPageFieldUDA
            // 
            this.tabPageFieldUDA.AutoScroll = true;
            this.tabPageFieldUDA.ImageIndex = 3;
            this.tabPageFieldUDA.Location = new System.Drawing.Point(4, 23);
            this.tabPageFieldUDA.Name = "tabPageFieldUDA";
            this.tabPageFieldUDA.Size = new System.Drawing.Size(789, 483);
            this.tabPageFieldUDA.TabIndex = 2;
            this.tabPageFieldUDA.Text = "User Attributes";
            // 
            // splitter1
            // 
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitter1.Location = new System.Drawing.Point(0, 180);
            this.splitter1.MinSize = 180;
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(801, 4);
            this.splitter1.TabIndex = 102;
            this.splitter1.TabStop = false;
            // 
            // panelUp
            // 
            this.panelUp.AutoScroll = true;
            this.panelUp.AutoScrollMinSize = new System.Drawing.Size(320, 0);
            this.panelUp.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelUp.Controls.Add(this.butInfo);
            this.panelUp.Controls.Add(this.listViewFields);
            this.panelUp.Controls.Add(this.butDwn);
            this.panelUp.Controls.Add(this.butAddField);
            this.panelUp.Controls.Add(this.butUp);
            this.panelUp.Controls.Add(this.butRemove);
            this.panelUp.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelUp.Location = new System.Drawing.Point(0, 0);
            this.panelUp.Name = "panelUp";
            this.panelUp.Size = new System.Drawing.Size(801, 180);
            this.panelUp.TabIndex = 101;
            // 
            // butInfo
            // 
            this.butInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.butInfo.Image = ((System.Drawing.Image)(resources.GetObject("butInfo.Image")));
            this.butInfo.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.butInfo.Location = new System.Drawing.Point(641, 146);
            this.butInfo.Name = "butInfo";
            this.butInfo.Size = new System.Drawing.Size(96, 24);
            this.butInfo.TabIndex = 4;
            this.butInfo.Text = "Proprierties...";
            this.butInfo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.butInfo.Click += new System.EventHandler(this.butInfo_Click);
            // 
            // listViewFields
            // 
            this.listViewFields.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewFields.AutoMoveAllowed = false;
            this.listViewFields.AutoSort = false;
            this.listViewFields.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader7,
            this.columnHeader8});
            this.listViewFields.DownButton = null;
            this.listViewFields.FullRowSelect = true;
            this.listViewFields.HideSelection = false;
            this.listViewFields.IsUserFlagFieldShown = true;
            this.listViewFields.KeySearch = true;
            this.listViewFields.Location = new System.Drawing.Point(8, 8);
            this.listViewFields.MaxColumnSize = 40;
            this.listViewFields.MinColumnSize = 5;
            this.listViewFields.MultiSelect = false;
            this.listViewFields.Name = "listViewFields";
            this.listViewFields.RowsetTreeDefNodeHandler = null;
            this.listViewFields.SelectedItem = null;
            this.listViewFields.ShadeColor = System.Drawing.Color.WhiteSmoke;
            this.listViewFields.Shaded = false;
            this.listViewFields.Size = new System.Drawing.Size(625, 160);
            this.listViewFields.SizeMethod = DalteRia.Toolkit.Window.ListViewBase.SizeMethodE.Proportional;
            this.listViewFields.SmallImageList = this.images;
            this.listViewFields.TabIndex = 100;
            this.listViewFields.UpButton = null;
            this.listViewFields.UseCompatibleStateImageBehavior = false;
            this.listViewFields.UseDescription = true;
            this.listViewFields.View = System.Windows.Forms.View.Details;
            this.listViewFields.SetItemInfo += new DalteRia.Toolkit.Window.ListViewBase.SetItemInfoHandler(this.listViewFields_SetItemInfo);
            this.listViewFields.Enter += new System.EventHandler(this.OnLVFieldFocus);
            this.listViewFields.Leave += new System.EventHandler(this.OnLVFieldFocus);
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Name";
            this.columnHeader5.Width = 108;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Type";
            this.columnHeader6.Width = 79;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "Size";
            this.columnHeader7.Width = 66;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "Column";
            this.columnHeader8.Width = 118;
            // 
            // butDwn
            // 
            this.butDwn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.butDwn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.butDwn.Image = ((System.Drawing.Image)(resources.GetObject("butDwn.Image")));
            this.butDwn.Location = new System.Drawing.Point(641, 45);
            this.butDwn.Name = "butDwn";
            this.butDwn.Size = new System.Drawing.Size(30, 30);
            this.butDwn.TabIndex = 1;
            // 
            // butAddField
            // 
            this.butAddField.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.butAddField.Image = ((System.Drawing.Image)(resources.GetObject("butAddField.Image")));
            this.butAddField.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.butAddField.Location = new System.Drawing.Point(641, 82);
            this.butAddField.Name = "butAddField";
            this.butAddField.Size = new System.Drawing.Size(96, 24);
            this.butAddField.TabIndex = 2;
            this.butAddField.Text = "Add...";
            this.butAddField.Click += new System.EventHandler(this.butAddField_Click);
            // 
            // butUp
            // 
            this.butUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.butUp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.butUp.Image = ((System.Drawing.Image)(resources.GetObject("butUp.Image")));
            this.butUp.Location = new System.Drawing.Point(641, 8);
            this.butUp.Name = "butUp";
            this.butUp.Size = new System.Drawing.Size(30, 30);
            this.butUp.TabIndex = 0;
            // 
            // butRemove
            // 
            this.butRemove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.butRemove.Image = ((System.Drawing.Image)(resources.GetObject("butRemove.Image")));
            this.butRemove.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.butRemove.Location = new System.Drawing.Point(641, 114);
            this.butRemove.Name = "butRemove";
            this.butRemove.Size = new System.Drawing.Size(96, 24);
            this.butRemove.TabIndex = 3;
            this.butRemove.Text = "Remove";
            this.butRemove.Click += new System.EventHandler(this.butRemoveField_Click);
            // 
            // tabPageNotes
            // 
            this.tabPageNotes.Controls.Add(this.fldROWSETDESC);
            this.tabPageNotes.ImageIndex = 1;
            this.tabPageNotes.Location = new System.Drawing.Point(4, 23);
            this.tabPageNotes.Name = "tabPageNotes";
            this.tabPageNotes.Size = new System.Drawing.Size(801, 698);
            this.tabPageNotes.TabIndex = 3;
            this.tabPageNotes.Text = "Notes";
            // 
            // fldROWSETDESC
            // 
            this.fldROWSETDESC.AutoHScroll = false;
            this.fldROWSETDESC.AutoScroll = true;
            this.fldROWSETDESC.AutoVScroll = true;
            this.fldROWSETDESC.BackColor = System.Drawing.SystemColors.Window;
            this.fldROWSETDESC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fldROWSETDESC.DropDownWidth = 568;
            this.fldROWSETDESC.FieldName = "GRPDESC";
            this.fldROWSETDESC.Location = new System.Drawing.Point(0, 0);
            this.fldROWSETDESC.Multiline = true;
            this.fldROWSETDESC.Name = "fldROWSETDESC";
            this.fldROWSETDESC.RowsetName = "GRPMODGRP";
            this.fldROWSETDESC.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.fldROWSETDESC.Size = new System.Drawing.Size(801, 698);
            this.fldROWSETDESC.TabIndex = 32;
            // 
            // tabPageUDA
            // 
            this.tabPageUDA.ImageIndex = 3;
            this.tabPageUDA.Location = new System.Drawing.Point(4, 23);
            this.tabPageUDA.Name = "tabPageUDA";
            this.tabPageUDA.Size = new System.Drawing.Size(801, 698);
            this.tabPageUDA.TabIndex = 2;
            this.tabPageUDA.Text = "User Attributes";
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Name";
            this.columnHeader1.Width = 108;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Type";
            this.columnHeader2.Width = 79;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Size";
            this.columnHeader3.Width = 66;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Column";
            this.columnHeader4.Width = 118;
            // 
            // tabMain
            // 
            this.tabMain.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tabMain.Location = new System.Drawing.Point(0, 0);
            this.tabMain.Name = "tabMain";
            this.tabMain.Size = new System.Drawing.Size(809, 25);
            this.tabMain.TabIndex = 3;
            // 
            // indicatorFldModNotes
            // 
            this.indicatorFldModNotes.BindedControl = this.tabPageNotes;
            this.indicatorFldModNotes.FieldFullName = new DalteRia.Toolkit.FldFullName("GRPMODGRP", "GRPDESC");
            // 
            // imagesSpicing
            // 
            this.imagesSpicing.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imagesSpicing.ImageStream")));
            this.imagesSpicing.TransparentColor = System.Drawing.Color.Transparent;
            this.imagesSpicing.Images.SetKeyName(0, "lightbulb.png");
            this.imagesSpicing.Images.SetKeyName(1, "lightbulb_on.png");
            // 
            // toolTipField
            // 
            this.toolTipField.IsBalloon = true;
            this.toolTipField.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            // 
            // ctxMenuField
            // 
            this.ctxMenuField.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsMenuCopyFld});
            this.ctxMenuField.Name = "ctxMenuField";
            this.ctxMenuField.Size = new System.Drawing.Size(209, 26);
            // 
            // tsMenuCopyFld
            // 
            this.tsMenuCopyFld.Image = ((System.Drawing.Image)(resources.GetObject("tsMenuCopyFld.Image")));
            this.tsMenuCopyFld.Name = "tsMenuCopyFld";
            this.tsMenuCopyFld.Size = new System.Drawing.Size(208, 22);
            this.tsMenuCopyFld.Text = "Coller du champ système";
            this.tsMenuCopyFld.Click += new System.EventHandler(this.tsMenuCopyFld_Click);
            // 
            // ctxMenuAddSqlCmd
            // 
            this.ctxMenuAddSqlCmd.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsMenuNewCmdFromFK});
            this.ctxMenuAddSqlCmd.Name = "ctxMenuField";
            this.ctxMenuAddSqlCmd.Size = new System.Drawing.Size(282, 26);
            // 
            // tsMenuNewCmdFromFK
            // 
            this.tsMenuNewCmdFromFK.Name = "tsMenuNewCmdFromFK";
            this.tsMenuNewCmdFromFK.Size = new System.Drawing.Size(281, 22);
            this.tsMenuNewCmdFromFK.Text = "Créer à partir de la définition de la table";
            this.tsMenuNewCmdFromFK.Click += new System.EventHandler(this.tsMenuNewCmdFromFK_Click);
            // 
            // frmRepEditorChildRowset
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(809, 750);
            this.Name = "frmRepEditorChildRowset";
            this.Text = "";
            this.Controls.SetChildIndex(this.panelMain, 0);
            this.panelMain.ResumeLayout(false);
            this.panelMain.PerformLayout();
            this.tabControlMain.ResumeLayout(false);
            this.tabPageInfo.ResumeLayout(false);
            this.tabPageField.ResumeLayout(false);
            this.panelDown.ResumeLayout(false);
            this.tabControlField.ResumeLayout(false);
            this.tabPageFieldOpt.ResumeLayout(false);
            this.tabPageFieldOpt.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAddSqlCmdJoin)).EndInit();
            this.grpAttributes.ResumeLayout(false);
            this.grpChoice.ResumeLayout(false);
            this.grpChoice.PerformLayout();
            this.flpFieldAttrChoiceList.ResumeLayout(false);
            this.grpChLstStatic.ResumeLayout(false);
            this.grpChLstStatic.PerformLayout();
            this.grpChLstDynamic.ResumeLayout(false);
            this.grpChLstDynamic.PerformLayout();
            this.flpAutoRefresh.ResumeLayout(false);
            this.flpAutoRefresh.PerformLayout();
            this.grpChLstErrorCnv.ResumeLayout(false);
            this.grpUnknownValue.ResumeLayout(false);
            this.grpUnknownValue.PerformLayout();
            this.grpUnknownFldState.ResumeLayout(false);
            this.grpUnknownFldState.PerformLayout();
            this.grpUI.ResumeLayout(false);
            this.grpUI.PerformLayout();
            this.grpDefaultVal.ResumeLayout(false);
            this.grpDefaultVal.PerformLayout();
            this.grpJoin.ResumeLayout(false);
            this.grpJoin.PerformLayout();
            this.grpDB.ResumeLayout(false);
            this.grpDB.PerformLayout();
            this.grpAdvanced.ResumeLayout(false);
            this.flpFieldAttrAdvanced.ResumeLayout(false);
            this.flpFieldAttrAdvanced.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAddSqlCmdChoice)).EndInit();
            this.tabPageLang.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picInfoTooltip)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picInfoDefAns)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picInfoPrompt)).EndInit();
            this.panelUp.ResumeLayout(false);
            this.tabPageNotes.ResumeLayout(false);
            this.ctxMenuField.ResumeLayout(false);
            this.ctxMenuAddSqlCmd.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
