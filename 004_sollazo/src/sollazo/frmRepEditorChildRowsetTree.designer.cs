#pragma warning disable 1591

namespace sollazo
{
    partial class frmRepEditorChildRowsetTree
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRepEditorChildRowsetTree));
            this.tbSystem = new DalteRia.Framework.Window.RowsetTreeDefNodeToolbar();
            this.tabControlRowsetTree = new System.Windows.Forms.TabControl();
            this.tabPageDef = new System.Windows.Forms.TabPage();
            this.panelGeneral = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panelModNode = new System.Windows.Forms.Panel();
            this.treeViewRowsetTree = new DalteRia.Toolkit.Window.TreeViewRowsetTree();
            this.butDwn = new System.Windows.Forms.Button();
            this.butUp = new System.Windows.Forms.Button();
            this.tabControlNode = new System.Windows.Forms.TabControl();
            this.tabPageDef2 = new System.Windows.Forms.TabPage();
            this.flPnlMain = new System.Windows.Forms.FlowLayoutPanel();
            this.staLinkROWSETNAME = new DalteRia.Toolkit.Window.FldLinkLabel();
            this.fldROWSETNAME = new DalteRia.DalteRiaField();
            this.staNODESDESC = new DalteRia.DalteRiaStat();
            this.fldNODESDESC = new DalteRia.DalteRiaField();
            this.staNODECLASSNAME = new DalteRia.DalteRiaStat();
            this.fldNODECLASSNAME = new DalteRia.DalteRiaField();
            this.staROWSETTYPE = new DalteRia.DalteRiaStat();
            this.fldROWSETTYPE = new DalteRia.DalteRiaField();
            this.staDELAYREADING = new DalteRia.DalteRiaStat();
            this.fldDELAYREADING = new DalteRia.DalteRiaField();
            this.staISPKBROKEN = new DalteRia.DalteRiaStat();
            this.fldISPKBROKEN = new DalteRia.DalteRiaField();
            this.staISSELECTIVEUPDATE = new DalteRia.DalteRiaStat();
            this.fldISSELECTIVEUPDATE = new DalteRia.DalteRiaField();
            this.staSQLCACHEOPT = new DalteRia.DalteRiaStat();
            this.fldSQLCACHEOPT = new DalteRia.DalteRiaField();
            this.btnSqlCmds = new System.Windows.Forms.Button();
            this.fldNODEID = new DalteRia.DalteRiaField();
            this.fldFATHERNODEID = new DalteRia.DalteRiaField();
            this.tabPageAdvanced = new System.Windows.Forms.TabPage();
            this.flPnlAdv = new System.Windows.Forms.FlowLayoutPanel();
            this.staROWSETOPT = new DalteRia.DalteRiaStat();
            this.fldROWSETOPT = new DalteRia.DalteRiaField();
            this.staDATACACHESIZE = new DalteRia.DalteRiaStat();
            this.fldDATACACHESIZE = new DalteRia.DalteRiaField();
            this.staDELCACHESIZE = new DalteRia.DalteRiaStat();
            this.fldDELCACHESIZE = new DalteRia.DalteRiaField();
            this.staAUTOINCMODE = new DalteRia.DalteRiaStat();
            this.fldAUTOINCMODE = new DalteRia.DalteRiaField();
            this.staSEQNAME = new DalteRia.DalteRiaStat();
            this.fldSEQNAME = new DalteRia.DalteRiaField();
            this.tabPageFieldUDA = new System.Windows.Forms.TabPage();
            this.scNodeCtlModNode = new DalteRia.Framework.Window.RowsetTreeDefNodeToolbar();
            this.panelTop = new System.Windows.Forms.Panel();
            this.btnShowRowsetTree = new System.Windows.Forms.Button();
            this.staCLASSNAME = new DalteRia.DalteRiaStat();
            this.fldCLASSNAME = new DalteRia.DalteRiaField();
            this.fldROWSETTREESDESC = new DalteRia.DalteRiaField();
            this.staROWSETTREESDESC = new DalteRia.DalteRiaStat();
            this.staROWSETTREEOPT = new DalteRia.DalteRiaStat();
            this.fldROWSETTREENAMECASE = new DalteRia.DalteRiaField();
            this.staLinkSECTFULLPATH = new DalteRia.Toolkit.Window.FldLinkLabel();
            this.staLinkAPPSYSTNAME = new DalteRia.Toolkit.Window.FldLinkLabel();
            this.fldAPPSYSTNAME = new DalteRia.DalteRiaField();
            this.staLinkMODNAME = new DalteRia.Toolkit.Window.FldLinkLabel();
            this.fldSECTFULLPATH = new DalteRia.DalteRiaField();
            this.staROWSETTREENAMECASE = new DalteRia.DalteRiaStat();
            this.fldMODNAME = new DalteRia.DalteRiaField();
            this.fldROWSETTREEOPT = new DalteRia.DalteRiaField();
            this.tabPageDesc = new System.Windows.Forms.TabPage();
            this.fldROWSETTREEDESC = new DalteRia.DalteRiaField();
            this.tabPageUDA = new System.Windows.Forms.TabPage();
            this.indicatorFldModNotes = new DalteRia.Toolkit.Window.IndicatorFieldFilled(this.components);
            this.imagesSpicing = new System.Windows.Forms.ImageList(this.components);
            this.panelMain.SuspendLayout();
            this.tabControlRowsetTree.SuspendLayout();
            this.tabPageDef.SuspendLayout();
            this.panelGeneral.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panelModNode.SuspendLayout();
            this.tabControlNode.SuspendLayout();
            this.tabPageDef2.SuspendLayout();
            this.flPnlMain.SuspendLayout();
            this.tabPageAdvanced.SuspendLayout();
            this.flPnlAdv.SuspendLayout();
            this.panelTop.SuspendLayout();
            this.tabPageDesc.SuspendLayout();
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
            this.images.Images.SetKeyName(5, "Rowset16x16.png");
            // 
            // panelMain
            // 
            this.panelMain.AutoScroll = true;
            this.panelMain.Controls.Add(this.tabControlRowsetTree);
            this.panelMain.Controls.Add(this.tbSystem);
            this.panelMain.Size = new System.Drawing.Size(827, 636);
            // 
            // tbSystem
            // 
            this.tbSystem.Location = new System.Drawing.Point(0, 0);
            this.tbSystem.Name = "tbSystem";
            this.tbSystem.Size = new System.Drawing.Size(827, 24);
            this.tbSystem.TabIndex = 78;
            this.tbSystem.ToolBarButtonSize = DalteRia.Framework.Window.RowsetTreeDefNodeToolbar.ToolBarSize.Small_16x16;
            // 
            // tabControlRowsetTree
            // 
            this.tabControlRowsetTree.Controls.Add(this.tabPageDef);
            this.tabControlRowsetTree.Controls.Add(this.tabPageDesc);
            this.tabControlRowsetTree.Controls.Add(this.tabPageUDA);
            this.tabControlRowsetTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlRowsetTree.ImageList = this.images;
            this.tabControlRowsetTree.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.tabControlRowsetTree.Location = new System.Drawing.Point(0, 24);
            this.tabControlRowsetTree.Name = "tabControlRowsetTree";
            this.tabControlRowsetTree.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tabControlRowsetTree.SelectedIndex = 0;
            this.tabControlRowsetTree.Size = new System.Drawing.Size(827, 612);
            this.tabControlRowsetTree.TabIndex = 90;
            // 
            // tabPageDef
            // 
            this.tabPageDef.AutoScroll = true;
            this.tabPageDef.Controls.Add(this.panelGeneral);
            this.tabPageDef.ImageIndex = 0;
            this.tabPageDef.Location = new System.Drawing.Point(4, 23);
            this.tabPageDef.Name = "tabPageDef";
            this.tabPageDef.Size = new System.Drawing.Size(819, 585);
            this.tabPageDef.TabIndex = 0;
            this.tabPageDef.Text = "Général";
            // 
            // panelGeneral
            // 
            this.panelGeneral.AutoScroll = true;
            this.panelGeneral.AutoScrollMinSize = new System.Drawing.Size(785, 530);
            this.panelGeneral.Controls.Add(this.panel1);
            this.panelGeneral.Controls.Add(this.panelTop);
            this.panelGeneral.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelGeneral.Location = new System.Drawing.Point(0, 0);
            this.panelGeneral.Name = "panelGeneral";
            this.panelGeneral.Size = new System.Drawing.Size(819, 585);
            this.panelGeneral.TabIndex = 98;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panelModNode);
            this.panel1.Controls.Add(this.scNodeCtlModNode);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 184);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(819, 401);
            this.panel1.TabIndex = 95;
            // 
            // panelModNode
            // 
            this.panelModNode.Controls.Add(this.treeViewRowsetTree);
            this.panelModNode.Controls.Add(this.butDwn);
            this.panelModNode.Controls.Add(this.butUp);
            this.panelModNode.Controls.Add(this.tabControlNode);
            this.panelModNode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelModNode.Location = new System.Drawing.Point(0, 28);
            this.panelModNode.Name = "panelModNode";
            this.panelModNode.Size = new System.Drawing.Size(819, 373);
            this.panelModNode.TabIndex = 94;
            // 
            // treeViewRowsetTree
            // 
            this.treeViewRowsetTree.ConfigurationHelper = null;
            this.treeViewRowsetTree.HideSelection = false;
            this.treeViewRowsetTree.ImageIndex = 5;
            this.treeViewRowsetTree.ImageList = this.images;
            this.treeViewRowsetTree.Location = new System.Drawing.Point(10, 3);
            this.treeViewRowsetTree.Name = "treeViewRowsetTree";
            this.treeViewRowsetTree.SelectedImageIndex = 5;
            this.treeViewRowsetTree.Size = new System.Drawing.Size(240, 338);
            this.treeViewRowsetTree.TabIndex = 1;
            this.treeViewRowsetTree.ToolTip = null;
            this.treeViewRowsetTree.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.OnBeforeNodeSelected);
            this.treeViewRowsetTree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.OnAfterNodeSelected);
            // 
            // butDwn
            // 
            this.butDwn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.butDwn.Image = ((System.Drawing.Image)(resources.GetObject("butDwn.Image")));
            this.butDwn.Location = new System.Drawing.Point(257, 42);
            this.butDwn.Name = "butDwn";
            this.butDwn.Size = new System.Drawing.Size(30, 30);
            this.butDwn.TabIndex = 96;
            this.butDwn.Click += new System.EventHandler(this.OnClickDwn);
            // 
            // butUp
            // 
            this.butUp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.butUp.Image = ((System.Drawing.Image)(resources.GetObject("butUp.Image")));
            this.butUp.Location = new System.Drawing.Point(257, 5);
            this.butUp.Name = "butUp";
            this.butUp.Size = new System.Drawing.Size(30, 30);
            this.butUp.TabIndex = 95;
            this.butUp.Click += new System.EventHandler(this.OnClickUp);
            // 
            // tabControlNode
            // 
            this.tabControlNode.Controls.Add(this.tabPageDef2);
            this.tabControlNode.Controls.Add(this.tabPageAdvanced);
            this.tabControlNode.Controls.Add(this.tabPageFieldUDA);
            this.tabControlNode.ImageList = this.images;
            this.tabControlNode.Location = new System.Drawing.Point(294, 2);
            this.tabControlNode.Name = "tabControlNode";
            this.tabControlNode.SelectedIndex = 0;
            this.tabControlNode.Size = new System.Drawing.Size(517, 339);
            this.tabControlNode.TabIndex = 0;
            // 
            // tabPageDef2
            // 
            this.tabPageDef2.AutoScroll = true;
            this.tabPageDef2.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageDef2.Controls.Add(this.flPnlMain);
            this.tabPageDef2.Controls.Add(this.fldNODEID);
            this.tabPageDef2.Controls.Add(this.fldFATHERNODEID);
            this.tabPageDef2.ImageIndex = 0;
            this.tabPageDef2.Location = new System.Drawing.Point(4, 23);
            this.tabPageDef2.Name = "tabPageDef2";
            this.tabPageDef2.Size = new System.Drawing.Size(509, 312);
            this.tabPageDef2.TabIndex = 0;
            this.tabPageDef2.Text = "Général";
            // 
            // flPnlMain
            // 
            this.flPnlMain.Controls.Add(this.staLinkROWSETNAME);
            this.flPnlMain.Controls.Add(this.fldROWSETNAME);
            this.flPnlMain.Controls.Add(this.staNODESDESC);
            this.flPnlMain.Controls.Add(this.fldNODESDESC);
            this.flPnlMain.Controls.Add(this.staNODECLASSNAME);
            this.flPnlMain.Controls.Add(this.fldNODECLASSNAME);
            this.flPnlMain.Controls.Add(this.staROWSETTYPE);
            this.flPnlMain.Controls.Add(this.fldROWSETTYPE);
            this.flPnlMain.Controls.Add(this.staDELAYREADING);
            this.flPnlMain.Controls.Add(this.fldDELAYREADING);
            this.flPnlMain.Controls.Add(this.staISPKBROKEN);
            this.flPnlMain.Controls.Add(this.fldISPKBROKEN);
            this.flPnlMain.Controls.Add(this.staISSELECTIVEUPDATE);
            this.flPnlMain.Controls.Add(this.fldISSELECTIVEUPDATE);
            this.flPnlMain.Controls.Add(this.staSQLCACHEOPT);
            this.flPnlMain.Controls.Add(this.fldSQLCACHEOPT);
            this.flPnlMain.Controls.Add(this.btnSqlCmds);
            this.flPnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flPnlMain.Location = new System.Drawing.Point(0, 0);
            this.flPnlMain.Name = "flPnlMain";
            this.flPnlMain.Padding = new System.Windows.Forms.Padding(8, 12, 0, 0);
            this.flPnlMain.Size = new System.Drawing.Size(509, 312);
            this.flPnlMain.TabIndex = 0;
            // 
            // staLinkROWSETNAME
            // 
            this.staLinkROWSETNAME.BindVisible = true;
            this.staLinkROWSETNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("MODCARDGRP", "GRPNAME");
            this.staLinkROWSETNAME.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.staLinkROWSETNAME.Location = new System.Drawing.Point(11, 12);
            this.staLinkROWSETNAME.Name = "staLinkROWSETNAME";
            this.staLinkROWSETNAME.RequiredMode = DalteRia.Toolkit.Window.FldLabel.RequiredModeE.ALWAYS_REQUIRED;
            this.staLinkROWSETNAME.Size = new System.Drawing.Size(161, 16);
            this.staLinkROWSETNAME.TabIndex = 0;
            this.staLinkROWSETNAME.TabStop = true;
            this.staLinkROWSETNAME.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnLinkClicked);
            // 
            // fldROWSETNAME
            // 
            this.fldROWSETNAME.BackColor = System.Drawing.SystemColors.Window;
            this.fldROWSETNAME.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fldROWSETNAME.ControlType = DalteRia.CtlType.IndependentComboBox;
            this.fldROWSETNAME.DropDownWidth = 208;
            this.fldROWSETNAME.FieldName = "GRPNAME";
            this.flPnlMain.SetFlowBreak(this.fldROWSETNAME, true);
            this.fldROWSETNAME.Location = new System.Drawing.Point(178, 15);
            this.fldROWSETNAME.Name = "fldROWSETNAME";
            this.fldROWSETNAME.RowsetName = "MODCARDGRP";
            this.fldROWSETNAME.Size = new System.Drawing.Size(198, 22);
            this.fldROWSETNAME.TabIndex = 1;
            // 
            // staNODESDESC
            // 
            this.staNODESDESC.AtomType = DalteRia.AtomType.UNDEFINED;
            this.staNODESDESC.ControlType = DalteRia.CtlType.SINGLE_LINE_EDIT;
            this.staNODESDESC.FieldName = "CARDGRPSDESC";
            this.staNODESDESC.Location = new System.Drawing.Point(11, 43);
            this.staNODESDESC.Name = "staNODESDESC";
            this.staNODESDESC.Prefix = false;
            this.staNODESDESC.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.NotRequired;
            this.staNODESDESC.RowsetName = "MODCARDGRP";
            this.staNODESDESC.Size = new System.Drawing.Size(161, 16);
            this.staNODESDESC.TabIndex = 2;
            this.staNODESDESC.TabStop = false;
            this.staNODESDESC.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // fldNODESDESC
            // 
            this.fldNODESDESC.BackColor = System.Drawing.SystemColors.Window;
            this.fldNODESDESC.DropDownWidth = 120;
            this.fldNODESDESC.FieldName = "CARDGRPSDESC";
            this.flPnlMain.SetFlowBreak(this.fldNODESDESC, true);
            this.fldNODESDESC.Location = new System.Drawing.Point(178, 43);
            this.fldNODESDESC.Name = "fldNODESDESC";
            this.fldNODESDESC.RowsetName = "MODCARDGRP";
            this.fldNODESDESC.Size = new System.Drawing.Size(311, 22);
            this.fldNODESDESC.TabIndex = 3;
            // 
            // staNODECLASSNAME
            // 
            this.staNODECLASSNAME.AtomType = DalteRia.AtomType.UNDEFINED;
            this.staNODECLASSNAME.ControlType = DalteRia.CtlType.SINGLE_LINE_EDIT;
            this.staNODECLASSNAME.FieldName = "CLASSNAME";
            this.staNODECLASSNAME.Location = new System.Drawing.Point(11, 71);
            this.staNODECLASSNAME.Name = "staNODECLASSNAME";
            this.staNODECLASSNAME.Prefix = false;
            this.staNODECLASSNAME.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.NotRequired;
            this.staNODECLASSNAME.RowsetName = "MODCARDGRP";
            this.staNODECLASSNAME.Size = new System.Drawing.Size(161, 25);
            this.staNODECLASSNAME.TabIndex = 4;
            this.staNODECLASSNAME.TabStop = false;
            this.staNODECLASSNAME.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // fldNODECLASSNAME
            // 
            this.fldNODECLASSNAME.BackColor = System.Drawing.SystemColors.Window;
            this.fldNODECLASSNAME.DropDownWidth = 120;
            this.fldNODECLASSNAME.FieldName = "CLASSNAME";
            this.flPnlMain.SetFlowBreak(this.fldNODECLASSNAME, true);
            this.fldNODECLASSNAME.Location = new System.Drawing.Point(178, 71);
            this.fldNODECLASSNAME.Name = "fldNODECLASSNAME";
            this.fldNODECLASSNAME.RowsetName = "MODCARDGRP";
            this.fldNODECLASSNAME.Size = new System.Drawing.Size(311, 22);
            this.fldNODECLASSNAME.TabIndex = 5;
            // 
            // staROWSETTYPE
            // 
            this.staROWSETTYPE.AtomType = DalteRia.AtomType.UNDEFINED;
            this.staROWSETTYPE.ControlType = DalteRia.CtlType.SINGLE_LINE_EDIT;
            this.staROWSETTYPE.FieldName = "GRPTYPE";
            this.staROWSETTYPE.Location = new System.Drawing.Point(11, 102);
            this.staROWSETTYPE.Name = "staROWSETTYPE";
            this.staROWSETTYPE.Prefix = false;
            this.staROWSETTYPE.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.NotRequired;
            this.staROWSETTYPE.RowsetName = "MODCARDGRP";
            this.staROWSETTYPE.Size = new System.Drawing.Size(161, 16);
            this.staROWSETTYPE.TabIndex = 6;
            this.staROWSETTYPE.TabStop = false;
            this.staROWSETTYPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // fldROWSETTYPE
            // 
            this.fldROWSETTYPE.BackColor = System.Drawing.Color.Transparent;
            this.fldROWSETTYPE.ControlType = DalteRia.CtlType.CheckBox;
            this.fldROWSETTYPE.DropDownWidth = 72;
            this.fldROWSETTYPE.FieldName = "GRPTYPE";
            this.flPnlMain.SetFlowBreak(this.fldROWSETTYPE, true);
            this.fldROWSETTYPE.Location = new System.Drawing.Point(178, 102);
            this.fldROWSETTYPE.Name = "fldROWSETTYPE";
            this.fldROWSETTYPE.Placement = DalteRia.Placement.OnRight;
            this.fldROWSETTYPE.RowsetName = "MODCARDGRP";
            this.fldROWSETTYPE.Size = new System.Drawing.Size(311, 33);
            this.fldROWSETTYPE.TabIndex = 7;
            // 
            // staDELAYREADING
            // 
            this.staDELAYREADING.AtomType = DalteRia.AtomType.UNDEFINED;
            this.staDELAYREADING.ControlType = DalteRia.CtlType.SINGLE_LINE_EDIT;
            this.staDELAYREADING.FieldName = "DELAYREADING";
            this.staDELAYREADING.Location = new System.Drawing.Point(11, 141);
            this.staDELAYREADING.Name = "staDELAYREADING";
            this.staDELAYREADING.Prefix = false;
            this.staDELAYREADING.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.NotRequired;
            this.staDELAYREADING.RowsetName = "MODCARDGRP";
            this.staDELAYREADING.Size = new System.Drawing.Size(161, 16);
            this.staDELAYREADING.TabIndex = 8;
            this.staDELAYREADING.TabStop = false;
            this.staDELAYREADING.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // fldDELAYREADING
            // 
            this.fldDELAYREADING.BackColor = System.Drawing.Color.Transparent;
            this.fldDELAYREADING.DropDownWidth = 48;
            this.fldDELAYREADING.FieldName = "DELAYREADING";
            this.flPnlMain.SetFlowBreak(this.fldDELAYREADING, true);
            this.fldDELAYREADING.Location = new System.Drawing.Point(178, 141);
            this.fldDELAYREADING.Name = "fldDELAYREADING";
            this.fldDELAYREADING.Placement = DalteRia.Placement.OnLeft;
            this.fldDELAYREADING.RowsetName = "MODCARDGRP";
            this.fldDELAYREADING.Size = new System.Drawing.Size(311, 32);
            this.fldDELAYREADING.TabIndex = 9;
            // 
            // staISPKBROKEN
            // 
            this.staISPKBROKEN.AtomType = DalteRia.AtomType.UNDEFINED;
            this.staISPKBROKEN.ControlType = DalteRia.CtlType.SINGLE_LINE_EDIT;
            this.staISPKBROKEN.FieldName = "ISPKBROKEN";
            this.staISPKBROKEN.Location = new System.Drawing.Point(11, 179);
            this.staISPKBROKEN.Name = "staISPKBROKEN";
            this.staISPKBROKEN.Prefix = false;
            this.staISPKBROKEN.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.NotRequired;
            this.staISPKBROKEN.RowsetName = "MODCARDGRP";
            this.staISPKBROKEN.Size = new System.Drawing.Size(161, 32);
            this.staISPKBROKEN.TabIndex = 10;
            this.staISPKBROKEN.TabStop = false;
            this.staISPKBROKEN.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // fldISPKBROKEN
            // 
            this.fldISPKBROKEN.BackColor = System.Drawing.Color.Transparent;
            this.fldISPKBROKEN.DropDownWidth = 40;
            this.fldISPKBROKEN.FieldName = "ISPKBROKEN";
            this.flPnlMain.SetFlowBreak(this.fldISPKBROKEN, true);
            this.fldISPKBROKEN.Location = new System.Drawing.Point(178, 179);
            this.fldISPKBROKEN.Name = "fldISPKBROKEN";
            this.fldISPKBROKEN.Placement = DalteRia.Placement.OnLeft;
            this.fldISPKBROKEN.RowsetName = "MODCARDGRP";
            this.fldISPKBROKEN.Size = new System.Drawing.Size(311, 32);
            this.fldISPKBROKEN.TabIndex = 11;
            // 
            // staISSELECTIVEUPDATE
            // 
            this.staISSELECTIVEUPDATE.AtomType = DalteRia.AtomType.UNDEFINED;
            this.staISSELECTIVEUPDATE.ControlType = DalteRia.CtlType.SINGLE_LINE_EDIT;
            this.staISSELECTIVEUPDATE.FieldName = "ISSELECTIVEUPDATE";
            this.staISSELECTIVEUPDATE.Location = new System.Drawing.Point(11, 217);
            this.staISSELECTIVEUPDATE.Name = "staISSELECTIVEUPDATE";
            this.staISSELECTIVEUPDATE.Prefix = false;
            this.staISSELECTIVEUPDATE.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.NotRequired;
            this.staISSELECTIVEUPDATE.RowsetName = "MODCARDGRP";
            this.staISSELECTIVEUPDATE.Size = new System.Drawing.Size(161, 16);
            this.staISSELECTIVEUPDATE.TabIndex = 12;
            this.staISSELECTIVEUPDATE.TabStop = false;
            this.staISSELECTIVEUPDATE.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // fldISSELECTIVEUPDATE
            // 
            this.fldISSELECTIVEUPDATE.BackColor = System.Drawing.Color.Transparent;
            this.fldISSELECTIVEUPDATE.DropDownWidth = 40;
            this.fldISSELECTIVEUPDATE.FieldName = "ISSELECTIVEUPDATE";
            this.flPnlMain.SetFlowBreak(this.fldISSELECTIVEUPDATE, true);
            this.fldISSELECTIVEUPDATE.Location = new System.Drawing.Point(178, 217);
            this.fldISSELECTIVEUPDATE.Name = "fldISSELECTIVEUPDATE";
            this.fldISSELECTIVEUPDATE.Placement = DalteRia.Placement.OnLeft;
            this.fldISSELECTIVEUPDATE.RowsetName = "MODCARDGRP";
            this.fldISSELECTIVEUPDATE.Size = new System.Drawing.Size(311, 32);
            this.fldISSELECTIVEUPDATE.TabIndex = 13;
            // 
            // staSQLCACHEOPT
            // 
            this.staSQLCACHEOPT.AtomType = DalteRia.AtomType.UNDEFINED;
            this.staSQLCACHEOPT.ControlType = DalteRia.CtlType.SINGLE_LINE_EDIT;
            this.staSQLCACHEOPT.FieldName = "SQLCACHEOPT";
            this.staSQLCACHEOPT.Location = new System.Drawing.Point(11, 255);
            this.staSQLCACHEOPT.Name = "staSQLCACHEOPT";
            this.staSQLCACHEOPT.Prefix = false;
            this.staSQLCACHEOPT.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.NotRequired;
            this.staSQLCACHEOPT.RowsetName = "MODCARDGRP";
            this.staSQLCACHEOPT.Size = new System.Drawing.Size(158, 16);
            this.staSQLCACHEOPT.TabIndex = 14;
            this.staSQLCACHEOPT.TabStop = false;
            this.staSQLCACHEOPT.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // fldSQLCACHEOPT
            // 
            this.fldSQLCACHEOPT.BackColor = System.Drawing.SystemColors.Window;
            this.fldSQLCACHEOPT.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fldSQLCACHEOPT.ControlType = DalteRia.CtlType.IndependentComboBox;
            this.fldSQLCACHEOPT.DropDownWidth = 208;
            this.fldSQLCACHEOPT.FieldName = "SQLCACHEOPT";
            this.flPnlMain.SetFlowBreak(this.fldSQLCACHEOPT, true);
            this.fldSQLCACHEOPT.Location = new System.Drawing.Point(175, 255);
            this.fldSQLCACHEOPT.Name = "fldSQLCACHEOPT";
            this.fldSQLCACHEOPT.RowsetName = "MODCARDGRP";
            this.fldSQLCACHEOPT.Size = new System.Drawing.Size(198, 22);
            this.fldSQLCACHEOPT.TabIndex = 15;
            // 
            // btnSqlCmds
            // 
            this.btnSqlCmds.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSqlCmds.Location = new System.Drawing.Point(174, 283);
            this.btnSqlCmds.Margin = new System.Windows.Forms.Padding(166, 3, 3, 3);
            this.btnSqlCmds.Name = "btnSqlCmds";
            this.btnSqlCmds.Size = new System.Drawing.Size(315, 23);
            this.btnSqlCmds.TabIndex = 16;
            this.btnSqlCmds.Text = "Modify the Sql Commands for this RowsetTreeDefNode ...";
            this.btnSqlCmds.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSqlCmds.UseVisualStyleBackColor = true;
            this.btnSqlCmds.Click += new System.EventHandler(this.btnSqlCmds_Click);
            // 
            // fldNODEID
            // 
            this.fldNODEID.BackColor = System.Drawing.SystemColors.Window;
            this.fldNODEID.DropDownWidth = 120;
            this.fldNODEID.FieldName = "CARDGRPID";
            this.fldNODEID.Location = new System.Drawing.Point(369, 97);
            this.fldNODEID.Name = "fldNODEID";
            this.fldNODEID.RowsetName = "MODCARDGRP";
            this.fldNODEID.Size = new System.Drawing.Size(120, 22);
            this.fldNODEID.TabIndex = 17;
            this.fldNODEID.Visible = false;
            // 
            // fldFATHERNODEID
            // 
            this.fldFATHERNODEID.BackColor = System.Drawing.SystemColors.Window;
            this.fldFATHERNODEID.DropDownWidth = 120;
            this.fldFATHERNODEID.FieldName = "FATHERCARDGRPID";
            this.fldFATHERNODEID.Location = new System.Drawing.Point(369, 69);
            this.fldFATHERNODEID.Name = "fldFATHERNODEID";
            this.fldFATHERNODEID.RowsetName = "MODCARDGRP";
            this.fldFATHERNODEID.Size = new System.Drawing.Size(120, 22);
            this.fldFATHERNODEID.TabIndex = 16;
            this.fldFATHERNODEID.Visible = false;
            // 
            // tabPageAdvanced
            // 
            this.tabPageAdvanced.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageAdvanced.Controls.Add(this.flPnlAdv);
            this.tabPageAdvanced.ImageIndex = 4;
            this.tabPageAdvanced.Location = new System.Drawing.Point(4, 23);
            this.tabPageAdvanced.Name = "tabPageAdvanced";
            this.tabPageAdvanced.Size = new System.Drawing.Size(509, 312);
            this.tabPageAdvanced.TabIndex = 2;
            this.tabPageAdvanced.Text = "Advanced";
            // 
            // flPnlAdv
            // 
            this.flPnlAdv.Controls.Add(this.staROWSETOPT);
            this.flPnlAdv.Controls.Add(this.fldROWSETOPT);
            this.flPnlAdv.Controls.Add(this.staDATACACHESIZE);
            this.flPnlAdv.Controls.Add(this.fldDATACACHESIZE);
            this.flPnlAdv.Controls.Add(this.staDELCACHESIZE);
            this.flPnlAdv.Controls.Add(this.fldDELCACHESIZE);
            this.flPnlAdv.Controls.Add(this.staAUTOINCMODE);
            this.flPnlAdv.Controls.Add(this.fldAUTOINCMODE);
            this.flPnlAdv.Controls.Add(this.staSEQNAME);
            this.flPnlAdv.Controls.Add(this.fldSEQNAME);
            this.flPnlAdv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flPnlAdv.Location = new System.Drawing.Point(0, 0);
            this.flPnlAdv.Name = "flPnlAdv";
            this.flPnlAdv.Padding = new System.Windows.Forms.Padding(8, 12, 0, 0);
            this.flPnlAdv.Size = new System.Drawing.Size(509, 312);
            this.flPnlAdv.TabIndex = 16;
            // 
            // staROWSETOPT
            // 
            this.staROWSETOPT.AtomType = DalteRia.AtomType.UNDEFINED;
            this.staROWSETOPT.ControlType = DalteRia.CtlType.SINGLE_LINE_EDIT;
            this.staROWSETOPT.FieldName = "GRPINSTOPT";
            this.staROWSETOPT.Location = new System.Drawing.Point(11, 15);
            this.staROWSETOPT.Name = "staROWSETOPT";
            this.staROWSETOPT.Prefix = false;
            this.staROWSETOPT.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.NotRequired;
            this.staROWSETOPT.RowsetName = "MODCARDGRP";
            this.staROWSETOPT.Size = new System.Drawing.Size(167, 32);
            this.staROWSETOPT.TabIndex = 0;
            this.staROWSETOPT.TabStop = false;
            this.staROWSETOPT.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // fldROWSETOPT
            // 
            this.fldROWSETOPT.BackColor = System.Drawing.Color.Transparent;
            this.fldROWSETOPT.DropDownWidth = 208;
            this.fldROWSETOPT.FieldName = "GRPINSTOPT";
            this.flPnlAdv.SetFlowBreak(this.fldROWSETOPT, true);
            this.fldROWSETOPT.Location = new System.Drawing.Point(184, 15);
            this.fldROWSETOPT.Name = "fldROWSETOPT";
            this.fldROWSETOPT.Placement = DalteRia.Placement.OnRight;
            this.fldROWSETOPT.RowsetName = "MODCARDGRP";
            this.fldROWSETOPT.Size = new System.Drawing.Size(228, 81);
            this.fldROWSETOPT.TabIndex = 1;
            // 
            // staDATACACHESIZE
            // 
            this.staDATACACHESIZE.AtomType = DalteRia.AtomType.UNDEFINED;
            this.staDATACACHESIZE.ControlType = DalteRia.CtlType.SINGLE_LINE_EDIT;
            this.staDATACACHESIZE.FieldName = "DATACACHESIZE";
            this.staDATACACHESIZE.Location = new System.Drawing.Point(11, 102);
            this.staDATACACHESIZE.Name = "staDATACACHESIZE";
            this.staDATACACHESIZE.Prefix = false;
            this.staDATACACHESIZE.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.NotRequired;
            this.staDATACACHESIZE.RowsetName = "MODCARDGRP";
            this.staDATACACHESIZE.Size = new System.Drawing.Size(167, 16);
            this.staDATACACHESIZE.TabIndex = 2;
            this.staDATACACHESIZE.TabStop = false;
            this.staDATACACHESIZE.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // fldDATACACHESIZE
            // 
            this.fldDATACACHESIZE.BackColor = System.Drawing.SystemColors.Window;
            this.fldDATACACHESIZE.DropDownWidth = 120;
            this.fldDATACACHESIZE.FieldName = "DATACACHESIZE";
            this.flPnlAdv.SetFlowBreak(this.fldDATACACHESIZE, true);
            this.fldDATACACHESIZE.Location = new System.Drawing.Point(184, 102);
            this.fldDATACACHESIZE.Name = "fldDATACACHESIZE";
            this.fldDATACACHESIZE.RowsetName = "MODCARDGRP";
            this.fldDATACACHESIZE.Size = new System.Drawing.Size(120, 22);
            this.fldDATACACHESIZE.TabIndex = 3;
            // 
            // staDELCACHESIZE
            // 
            this.staDELCACHESIZE.AtomType = DalteRia.AtomType.UNDEFINED;
            this.staDELCACHESIZE.ControlType = DalteRia.CtlType.SINGLE_LINE_EDIT;
            this.staDELCACHESIZE.FieldName = "DELCACHESIZE";
            this.staDELCACHESIZE.Location = new System.Drawing.Point(11, 130);
            this.staDELCACHESIZE.Name = "staDELCACHESIZE";
            this.staDELCACHESIZE.Prefix = false;
            this.staDELCACHESIZE.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.NotRequired;
            this.staDELCACHESIZE.RowsetName = "MODCARDGRP";
            this.staDELCACHESIZE.Size = new System.Drawing.Size(167, 16);
            this.staDELCACHESIZE.TabIndex = 4;
            this.staDELCACHESIZE.TabStop = false;
            this.staDELCACHESIZE.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // fldDELCACHESIZE
            // 
            this.fldDELCACHESIZE.BackColor = System.Drawing.SystemColors.Window;
            this.fldDELCACHESIZE.DropDownWidth = 120;
            this.fldDELCACHESIZE.FieldName = "DELCACHESIZE";
            this.flPnlAdv.SetFlowBreak(this.fldDELCACHESIZE, true);
            this.fldDELCACHESIZE.Location = new System.Drawing.Point(184, 130);
            this.fldDELCACHESIZE.Name = "fldDELCACHESIZE";
            this.fldDELCACHESIZE.RowsetName = "MODCARDGRP";
            this.fldDELCACHESIZE.Size = new System.Drawing.Size(120, 22);
            this.fldDELCACHESIZE.TabIndex = 5;
            // 
            // staAUTOINCMODE
            // 
            this.staAUTOINCMODE.AtomType = DalteRia.AtomType.UNDEFINED;
            this.staAUTOINCMODE.ControlType = DalteRia.CtlType.SINGLE_LINE_EDIT;
            this.staAUTOINCMODE.FieldName = "AUTOINCMODE";
            this.staAUTOINCMODE.Location = new System.Drawing.Point(11, 158);
            this.staAUTOINCMODE.Name = "staAUTOINCMODE";
            this.staAUTOINCMODE.Prefix = false;
            this.staAUTOINCMODE.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.NotRequired;
            this.staAUTOINCMODE.RowsetName = "MODCARDGRP";
            this.staAUTOINCMODE.Size = new System.Drawing.Size(167, 21);
            this.staAUTOINCMODE.TabIndex = 6;
            this.staAUTOINCMODE.TabStop = false;
            this.staAUTOINCMODE.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // fldAUTOINCMODE
            // 
            this.fldAUTOINCMODE.BackColor = System.Drawing.SystemColors.Window;
            this.fldAUTOINCMODE.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fldAUTOINCMODE.DropDownWidth = 208;
            this.fldAUTOINCMODE.FieldName = "AUTOINCMODE";
            this.flPnlAdv.SetFlowBreak(this.fldAUTOINCMODE, true);
            this.fldAUTOINCMODE.Location = new System.Drawing.Point(184, 158);
            this.fldAUTOINCMODE.Name = "fldAUTOINCMODE";
            this.fldAUTOINCMODE.RowsetName = "MODCARDGRP";
            this.fldAUTOINCMODE.Size = new System.Drawing.Size(208, 22);
            this.fldAUTOINCMODE.TabIndex = 7;
            // 
            // staSEQNAME
            // 
            this.staSEQNAME.AtomType = DalteRia.AtomType.UNDEFINED;
            this.staSEQNAME.ControlType = DalteRia.CtlType.SINGLE_LINE_EDIT;
            this.staSEQNAME.FieldName = "SEQNAME";
            this.staSEQNAME.Location = new System.Drawing.Point(11, 186);
            this.staSEQNAME.Name = "staSEQNAME";
            this.staSEQNAME.Prefix = false;
            this.staSEQNAME.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.NotRequired;
            this.staSEQNAME.RowsetName = "MODCARDGRP";
            this.staSEQNAME.Size = new System.Drawing.Size(167, 16);
            this.staSEQNAME.TabIndex = 8;
            this.staSEQNAME.TabStop = false;
            this.staSEQNAME.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // fldSEQNAME
            // 
            this.fldSEQNAME.BackColor = System.Drawing.SystemColors.Window;
            this.fldSEQNAME.DropDownWidth = 120;
            this.fldSEQNAME.FieldName = "SEQNAME";
            this.flPnlAdv.SetFlowBreak(this.fldSEQNAME, true);
            this.fldSEQNAME.Location = new System.Drawing.Point(184, 186);
            this.fldSEQNAME.Name = "fldSEQNAME";
            this.fldSEQNAME.RowsetName = "MODCARDGRP";
            this.fldSEQNAME.Size = new System.Drawing.Size(120, 22);
            this.fldSEQNAME.TabIndex = 9;
            // 
            // tabPageFieldUDA
            // 
            this.tabPageFieldUDA.AllowDrop = true;
            this.tabPageFieldUDA.ImageIndex = 3;
            this.tabPageFieldUDA.Location = new System.Drawing.Point(4, 23);
            this.tabPageFieldUDA.Name = "tabPageFieldUDA";
            this.tabPageFieldUDA.Size = new System.Drawing.Size(509, 312);
            this.tabPageFieldUDA.TabIndex = 1;
            this.tabPageFieldUDA.Text = "UDA";
            this.tabPageFieldUDA.UseVisualStyleBackColor = true;
            this.tabPageFieldUDA.Visible = false;
            // 
            // scNodeCtlModNode
            // 
            this.scNodeCtlModNode.Location = new System.Drawing.Point(0, 0);
            this.scNodeCtlModNode.Name = "scNodeCtlModNode";
            this.scNodeCtlModNode.Size = new System.Drawing.Size(819, 28);
            this.scNodeCtlModNode.TabIndex = 0;
            this.scNodeCtlModNode.ToolBarButtonSize = DalteRia.Framework.Window.RowsetTreeDefNodeToolbar.ToolBarSize.Small_16x16;
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.btnShowRowsetTree);
            this.panelTop.Controls.Add(this.staCLASSNAME);
            this.panelTop.Controls.Add(this.fldCLASSNAME);
            this.panelTop.Controls.Add(this.fldROWSETTREESDESC);
            this.panelTop.Controls.Add(this.staROWSETTREESDESC);
            this.panelTop.Controls.Add(this.staROWSETTREEOPT);
            this.panelTop.Controls.Add(this.fldROWSETTREENAMECASE);
            this.panelTop.Controls.Add(this.staLinkSECTFULLPATH);
            this.panelTop.Controls.Add(this.staLinkAPPSYSTNAME);
            this.panelTop.Controls.Add(this.fldAPPSYSTNAME);
            this.panelTop.Controls.Add(this.staLinkMODNAME);
            this.panelTop.Controls.Add(this.fldSECTFULLPATH);
            this.panelTop.Controls.Add(this.staROWSETTREENAMECASE);
            this.panelTop.Controls.Add(this.fldMODNAME);
            this.panelTop.Controls.Add(this.fldROWSETTREEOPT);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(819, 184);
            this.panelTop.TabIndex = 0;
            // 
            // btnShowRowsetTree
            // 
            this.btnShowRowsetTree.Image = ((System.Drawing.Image)(resources.GetObject("btnShowRowsetTree.Image")));
            this.btnShowRowsetTree.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnShowRowsetTree.Location = new System.Drawing.Point(454, 147);
            this.btnShowRowsetTree.Name = "btnShowRowsetTree";
            this.btnShowRowsetTree.Size = new System.Drawing.Size(212, 23);
            this.btnShowRowsetTree.TabIndex = 102;
            this.btnShowRowsetTree.Text = "View RowsetTreeDef";
            this.btnShowRowsetTree.UseVisualStyleBackColor = true;
            this.btnShowRowsetTree.Click += new System.EventHandler(this.OnViewRowsetTree);
            // 
            // staCLASSNAME
            // 
            this.staCLASSNAME.AtomType = DalteRia.AtomType.UNDEFINED;
            this.staCLASSNAME.ControlType = DalteRia.CtlType.SINGLE_LINE_EDIT;
            this.staCLASSNAME.FieldName = "CLASSNAME";
            this.staCLASSNAME.Location = new System.Drawing.Point(378, 119);
            this.staCLASSNAME.Name = "staCLASSNAME";
            this.staCLASSNAME.Prefix = false;
            this.staCLASSNAME.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.NotRequired;
            this.staCLASSNAME.RowsetName = "MODCARD";
            this.staCLASSNAME.Size = new System.Drawing.Size(76, 25);
            this.staCLASSNAME.TabIndex = 101;
            this.staCLASSNAME.TabStop = false;
            this.staCLASSNAME.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // fldCLASSNAME
            // 
            this.fldCLASSNAME.BackColor = System.Drawing.SystemColors.Window;
            this.fldCLASSNAME.DropDownWidth = 200;
            this.fldCLASSNAME.FieldName = "CLASSNAME";
            this.fldCLASSNAME.Location = new System.Drawing.Point(454, 119);
            this.fldCLASSNAME.Name = "fldCLASSNAME";
            this.fldCLASSNAME.RowsetName = "MODCARD";
            this.fldCLASSNAME.Size = new System.Drawing.Size(319, 22);
            this.fldCLASSNAME.TabIndex = 100;
            // 
            // fldROWSETTREESDESC
            // 
            this.fldROWSETTREESDESC.BackColor = System.Drawing.SystemColors.Window;
            this.fldROWSETTREESDESC.DropDownWidth = 200;
            this.fldROWSETTREESDESC.FieldName = "CARDSDESC";
            this.fldROWSETTREESDESC.Location = new System.Drawing.Point(454, 90);
            this.fldROWSETTREESDESC.Name = "fldROWSETTREESDESC";
            this.fldROWSETTREESDESC.RowsetName = "MODCARD";
            this.fldROWSETTREESDESC.Size = new System.Drawing.Size(319, 22);
            this.fldROWSETTREESDESC.TabIndex = 98;
            // 
            // staROWSETTREESDESC
            // 
            this.staROWSETTREESDESC.AtomType = DalteRia.AtomType.UNDEFINED;
            this.staROWSETTREESDESC.ControlType = DalteRia.CtlType.SINGLE_LINE_EDIT;
            this.staROWSETTREESDESC.FieldName = "CARDSDESC";
            this.staROWSETTREESDESC.Location = new System.Drawing.Point(378, 90);
            this.staROWSETTREESDESC.Name = "staROWSETTREESDESC";
            this.staROWSETTREESDESC.Prefix = false;
            this.staROWSETTREESDESC.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.NotRequired;
            this.staROWSETTREESDESC.RowsetName = "MODCARD";
            this.staROWSETTREESDESC.Size = new System.Drawing.Size(76, 16);
            this.staROWSETTREESDESC.TabIndex = 99;
            this.staROWSETTREESDESC.TabStop = false;
            this.staROWSETTREESDESC.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // staROWSETTREEOPT
            // 
            this.staROWSETTREEOPT.AtomType = DalteRia.AtomType.UNDEFINED;
            this.staROWSETTREEOPT.ControlType = DalteRia.CtlType.SINGLE_LINE_EDIT;
            this.staROWSETTREEOPT.FieldName = "CARDOPT";
            this.staROWSETTREEOPT.Location = new System.Drawing.Point(11, 148);
            this.staROWSETTREEOPT.Name = "staROWSETTREEOPT";
            this.staROWSETTREEOPT.Prefix = false;
            this.staROWSETTREEOPT.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.NotRequired;
            this.staROWSETTREEOPT.RowsetName = "MODCARD";
            this.staROWSETTREEOPT.Size = new System.Drawing.Size(88, 28);
            this.staROWSETTREEOPT.TabIndex = 89;
            this.staROWSETTREEOPT.TabStop = false;
            this.staROWSETTREEOPT.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // fldROWSETTREENAMECASE
            // 
            this.fldROWSETTREENAMECASE.BackColor = System.Drawing.SystemColors.Window;
            this.fldROWSETTREENAMECASE.DropDownWidth = 200;
            this.fldROWSETTREENAMECASE.FieldName = "CARDNAMECASE";
            this.fldROWSETTREENAMECASE.Location = new System.Drawing.Point(104, 119);
            this.fldROWSETTREENAMECASE.Name = "fldROWSETTREENAMECASE";
            this.fldROWSETTREENAMECASE.RowsetName = "MODCARD";
            this.fldROWSETTREENAMECASE.Size = new System.Drawing.Size(268, 22);
            this.fldROWSETTREENAMECASE.TabIndex = 86;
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
            this.staLinkSECTFULLPATH.TabIndex = 96;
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
            this.staLinkAPPSYSTNAME.TabIndex = 95;
            this.staLinkAPPSYSTNAME.TabStop = true;
            this.staLinkAPPSYSTNAME.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnLinkClicked);
            // 
            // fldAPPSYSTNAME
            // 
            this.fldAPPSYSTNAME.BackColor = System.Drawing.SystemColors.Window;
            this.fldAPPSYSTNAME.DropDownWidth = 200;
            this.fldAPPSYSTNAME.FieldName = "APPSYSTNAME";
            this.fldAPPSYSTNAME.Location = new System.Drawing.Point(104, 32);
            this.fldAPPSYSTNAME.Name = "fldAPPSYSTNAME";
            this.fldAPPSYSTNAME.RowsetName = "MODCARD";
            this.fldAPPSYSTNAME.Size = new System.Drawing.Size(268, 22);
            this.fldAPPSYSTNAME.TabIndex = 80;
            this.fldAPPSYSTNAME.TabStop = false;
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
            this.staLinkMODNAME.TabIndex = 97;
            this.staLinkMODNAME.TabStop = true;
            this.staLinkMODNAME.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnLinkClicked);
            // 
            // fldSECTFULLPATH
            // 
            this.fldSECTFULLPATH.BackColor = System.Drawing.SystemColors.Window;
            this.fldSECTFULLPATH.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fldSECTFULLPATH.DropDownWidth = 500;
            this.fldSECTFULLPATH.FieldName = "SECTFULLPATH";
            this.fldSECTFULLPATH.Location = new System.Drawing.Point(104, 61);
            this.fldSECTFULLPATH.Name = "fldSECTFULLPATH";
            this.fldSECTFULLPATH.RowsetName = "MODCARD";
            this.fldSECTFULLPATH.Size = new System.Drawing.Size(500, 22);
            this.fldSECTFULLPATH.TabIndex = 81;
            this.fldSECTFULLPATH.TabStop = false;
            // 
            // staROWSETTREENAMECASE
            // 
            this.staROWSETTREENAMECASE.AtomType = DalteRia.AtomType.UNDEFINED;
            this.staROWSETTREENAMECASE.ControlType = DalteRia.CtlType.SINGLE_LINE_EDIT;
            this.staROWSETTREENAMECASE.FieldName = "CARDNAMECASE";
            this.staROWSETTREENAMECASE.Location = new System.Drawing.Point(11, 119);
            this.staROWSETTREENAMECASE.Name = "staROWSETTREENAMECASE";
            this.staROWSETTREENAMECASE.Prefix = false;
            this.staROWSETTREENAMECASE.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.ALWAYS_REQUIRED;
            this.staROWSETTREENAMECASE.RowsetName = "MODCARD";
            this.staROWSETTREENAMECASE.Size = new System.Drawing.Size(96, 16);
            this.staROWSETTREENAMECASE.TabIndex = 87;
            this.staROWSETTREENAMECASE.TabStop = false;
            this.staROWSETTREENAMECASE.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // fldMODNAME
            // 
            this.fldMODNAME.BackColor = System.Drawing.SystemColors.Window;
            this.fldMODNAME.DropDownWidth = 200;
            this.fldMODNAME.FieldName = "MODNAME";
            this.fldMODNAME.Location = new System.Drawing.Point(104, 90);
            this.fldMODNAME.Name = "fldMODNAME";
            this.fldMODNAME.RowsetName = "MODCARD";
            this.fldMODNAME.Size = new System.Drawing.Size(268, 22);
            this.fldMODNAME.TabIndex = 84;
            // 
            // fldROWSETTREEOPT
            // 
            this.fldROWSETTREEOPT.BackColor = System.Drawing.SystemColors.Window;
            this.fldROWSETTREEOPT.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fldROWSETTREEOPT.DropDownWidth = 288;
            this.fldROWSETTREEOPT.FieldName = "CARDOPT";
            this.fldROWSETTREEOPT.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fldROWSETTREEOPT.Location = new System.Drawing.Point(104, 148);
            this.fldROWSETTREEOPT.Name = "fldROWSETTREEOPT";
            this.fldROWSETTREEOPT.RowsetName = "MODCARD";
            this.fldROWSETTREEOPT.Size = new System.Drawing.Size(268, 24);
            this.fldROWSETTREEOPT.TabIndex = 88;
            // 
            // tabPageDesc
            // 
            this.tabPageDesc.AutoScroll = true;
            this.tabPageDesc.Controls.Add(this.fldROWSETTREEDESC);
            this.tabPageDesc.ImageIndex = 1;
            this.tabPageDesc.Location = new System.Drawing.Point(4, 23);
            this.tabPageDesc.Name = "tabPageDesc";
            this.tabPageDesc.Size = new System.Drawing.Size(819, 585);
            this.tabPageDesc.TabIndex = 2;
            this.tabPageDesc.Text = "Notes";
            // 
            // fldROWSETTREEDESC
            // 
            this.fldROWSETTREEDESC.AutoHScroll = false;
            this.fldROWSETTREEDESC.AutoScroll = true;
            this.fldROWSETTREEDESC.AutoVScroll = true;
            this.fldROWSETTREEDESC.BackColor = System.Drawing.SystemColors.Window;
            this.fldROWSETTREEDESC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fldROWSETTREEDESC.DropDownWidth = 848;
            this.fldROWSETTREEDESC.FieldName = "CARDDESC";
            this.fldROWSETTREEDESC.Location = new System.Drawing.Point(0, 0);
            this.fldROWSETTREEDESC.Multiline = true;
            this.fldROWSETTREEDESC.Name = "fldROWSETTREEDESC";
            this.fldROWSETTREEDESC.RowsetName = "MODCARD";
            this.fldROWSETTREEDESC.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.fldROWSETTREEDESC.Size = new System.Drawing.Size(819, 585);
            this.fldROWSETTREEDESC.TabIndex = 0;
            // 
            // tabPageUDA
            // 
            this.tabPageUDA.ImageIndex = 3;
            this.tabPageUDA.Location = new System.Drawing.Point(4, 23);
            this.tabPageUDA.Name = "tabPageUDA";
            this.tabPageUDA.Size = new System.Drawing.Size(819, 585);
            this.tabPageUDA.TabIndex = 0;
            this.tabPageUDA.Text = "UDA";
            // 
            // indicatorFldModNotes
            // 
            this.indicatorFldModNotes.BindedControl = this.tabPageDesc;
            this.indicatorFldModNotes.FieldFullName = new DalteRia.Toolkit.FldFullName("MODCARD", "CARDDESC");
            // 
            // imagesSpicing
            // 
            this.imagesSpicing.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imagesSpicing.ImageStream")));
            this.imagesSpicing.TransparentColor = System.Drawing.Color.Transparent;
            this.imagesSpicing.Images.SetKeyName(0, "lightbulb.png");
            this.imagesSpicing.Images.SetKeyName(1, "lightbulb_on.png");
            // 
            // frmRepEditorChildRowsetTree
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(827, 636);
            this.Name = "frmRepEditorChildRowsetTree";
            this.Text = "";
            this.panelMain.ResumeLayout(false);
            this.tabControlRowsetTree.ResumeLayout(false);
            this.tabPageDef.ResumeLayout(false);
            this.panelGeneral.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panelModNode.ResumeLayout(false);
            this.tabControlNode.ResumeLayout(false);
            this.tabPageDef2.ResumeLayout(false);
            this.flPnlMain.ResumeLayout(false);
            this.tabPageAdvanced.ResumeLayout(false);
            this.flPnlAdv.ResumeLayout(false);
            this.panelTop.ResumeLayout(false);
            this.tabPageDesc.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}

#pragma warning restore 1591
