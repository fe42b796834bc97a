namespace sollazo
{
    partial class frmRepEditorChildColumn
    {
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRepEditorChildColumn));
			this.fldCOLDESC = new DalteRia.DalteRiaField();
			this.fldCOLVERSION = new DalteRia.DalteRiaField();
			this.staCOLVERSION = new DalteRia.DalteRiaStat();
			this.fldCOLAUTHOR = new DalteRia.DalteRiaField();
			this.staCOLAUTHOR = new DalteRia.DalteRiaStat();
			this.fldCOLSYNONYM = new DalteRia.DalteRiaField();
			this.staCOLSYNONYM = new DalteRia.DalteRiaStat();
			this.fldCOLTYPE = new DalteRia.DalteRiaField();
			this.staCOLTYPE = new DalteRia.DalteRiaStat();
			this.fldCOLFULLNAME = new DalteRia.DalteRiaField();
			this.staCOLFULLNAME = new DalteRia.DalteRiaStat();
			this.fldCOLNAMECASE = new DalteRia.DalteRiaField();
			this.staCOLNAMECASE = new DalteRia.DalteRiaStat();
			this.fldSECTFULLPATH = new DalteRia.DalteRiaField();
			this.tbSystem = new DalteRia.Framework.Window.RowsetTreeDefNodeToolbar();
			this.grpSize = new System.Windows.Forms.GroupBox();
			this.fldCOLNUMDEC = new DalteRia.DalteRiaField();
			this.staCOLNUMDEC = new DalteRia.DalteRiaStat();
			this.fldCOLMAXSIZE = new DalteRia.DalteRiaField();
			this.staCOLMAXSIZE = new DalteRia.DalteRiaStat();
			this.fldCOLMODIF = new DalteRia.DalteRiaField();
			this.staCOLMODIF = new DalteRia.DalteRiaStat();
			this.fldCOLCREATION = new DalteRia.DalteRiaField();
			this.staCOLCREATION = new DalteRia.DalteRiaStat();
			this.staLinkSECTFULLPATH = new DalteRia.Toolkit.Window.FldLinkLabel();
			this.button1 = new System.Windows.Forms.Button();
			this.button2 = new System.Windows.Forms.Button();
			this.tabColumn = new System.Windows.Forms.TabControl();
			this.tabPageDef = new System.Windows.Forms.TabPage();
			this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
			this.staLinkAPPSYSTNAME = new DalteRia.Toolkit.Window.FldLinkLabel();
			this.fldAPPSYSTNAME = new DalteRia.DalteRiaField();
			this.tabPageNotes = new System.Windows.Forms.TabPage();
			this.indicatorFldModNotes = new DalteRia.Toolkit.Window.IndicatorFieldFilled(this.components);
			this.panelMain.SuspendLayout();
			this.grpSize.SuspendLayout();
			this.tabColumn.SuspendLayout();
			this.tabPageDef.SuspendLayout();
			this.flowLayoutPanel1.SuspendLayout();
			this.tabPageNotes.SuspendLayout();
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
			// 
			// panelMain
			// 
			this.panelMain.AutoScroll = true;
			this.panelMain.Controls.Add(this.tabColumn);
			this.panelMain.Controls.Add(this.tbSystem);
			this.panelMain.Size = new System.Drawing.Size(751, 614);
			// 
			// fldCOLDESC
			// 
			this.fldCOLDESC.AutoHScroll = false;
			this.fldCOLDESC.AutoVScroll = true;
			this.fldCOLDESC.BackColor = System.Drawing.SystemColors.Window;
			this.fldCOLDESC.Dock = System.Windows.Forms.DockStyle.Fill;
			this.fldCOLDESC.DropDownWidth = 500;
			this.fldCOLDESC.FieldName = "COLDESC";
			this.fldCOLDESC.Location = new System.Drawing.Point(0, 0);
			this.fldCOLDESC.Multiline = true;
			this.fldCOLDESC.Name = "fldCOLDESC";
			this.fldCOLDESC.RowsetName = "SYSTCOL";
			this.fldCOLDESC.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.fldCOLDESC.Size = new System.Drawing.Size(743, 564);
			this.fldCOLDESC.TabIndex = 9;
			// 
			// fldCOLVERSION
			// 
			this.fldCOLVERSION.BackColor = System.Drawing.SystemColors.Window;
			this.fldCOLVERSION.DropDownWidth = 77;
			this.fldCOLVERSION.FieldName = "COLVERSION";
			this.flowLayoutPanel1.SetFlowBreak(this.fldCOLVERSION, true);
			this.fldCOLVERSION.Location = new System.Drawing.Point(111, 228);
			this.fldCOLVERSION.Name = "fldCOLVERSION";
			this.fldCOLVERSION.RowsetName = "SYSTCOL";
			this.fldCOLVERSION.Size = new System.Drawing.Size(77, 22);
			this.fldCOLVERSION.TabIndex = 8;
			// 
			// staCOLVERSION
			// 
			this.staCOLVERSION.AtomType = DalteRia.AtomType.UNDEFINED;
			this.staCOLVERSION.ControlType = DalteRia.CtlType.StaticText;
			this.staCOLVERSION.FieldName = "COLVERSION";
			this.staCOLVERSION.Location = new System.Drawing.Point(9, 230);
			this.staCOLVERSION.Margin = new System.Windows.Forms.Padding(3, 5, 3, 0);
			this.staCOLVERSION.Name = "staCOLVERSION";
			this.staCOLVERSION.Prefix = false;
			this.staCOLVERSION.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.NotRequired;
			this.staCOLVERSION.RowsetName = "SYSTCOL";
			this.staCOLVERSION.Size = new System.Drawing.Size(96, 16);
			this.staCOLVERSION.TabIndex = 70;
			this.staCOLVERSION.TabStop = false;
			this.staCOLVERSION.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// fldCOLAUTHOR
			// 
			this.fldCOLAUTHOR.BackColor = System.Drawing.SystemColors.Window;
			this.fldCOLAUTHOR.DropDownWidth = 268;
			this.fldCOLAUTHOR.FieldName = "COLAUTHOR";
			this.flowLayoutPanel1.SetFlowBreak(this.fldCOLAUTHOR, true);
			this.fldCOLAUTHOR.Location = new System.Drawing.Point(111, 200);
			this.fldCOLAUTHOR.Name = "fldCOLAUTHOR";
			this.fldCOLAUTHOR.RowsetName = "SYSTCOL";
			this.fldCOLAUTHOR.Size = new System.Drawing.Size(268, 22);
			this.fldCOLAUTHOR.TabIndex = 7;
			// 
			// staCOLAUTHOR
			// 
			this.staCOLAUTHOR.AtomType = DalteRia.AtomType.UNDEFINED;
			this.staCOLAUTHOR.ControlType = DalteRia.CtlType.StaticText;
			this.staCOLAUTHOR.FieldName = "COLAUTHOR";
			this.staCOLAUTHOR.Location = new System.Drawing.Point(9, 202);
			this.staCOLAUTHOR.Margin = new System.Windows.Forms.Padding(3, 5, 3, 0);
			this.staCOLAUTHOR.Name = "staCOLAUTHOR";
			this.staCOLAUTHOR.Prefix = false;
			this.staCOLAUTHOR.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.NotRequired;
			this.staCOLAUTHOR.RowsetName = "SYSTCOL";
			this.staCOLAUTHOR.Size = new System.Drawing.Size(96, 16);
			this.staCOLAUTHOR.TabIndex = 68;
			this.staCOLAUTHOR.TabStop = false;
			this.staCOLAUTHOR.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// fldCOLSYNONYM
			// 
			this.fldCOLSYNONYM.BackColor = System.Drawing.SystemColors.Window;
			this.fldCOLSYNONYM.DropDownWidth = 268;
			this.fldCOLSYNONYM.FieldName = "COLSYNONYM";
			this.flowLayoutPanel1.SetFlowBreak(this.fldCOLSYNONYM, true);
			this.fldCOLSYNONYM.Location = new System.Drawing.Point(111, 172);
			this.fldCOLSYNONYM.Name = "fldCOLSYNONYM";
			this.fldCOLSYNONYM.RowsetName = "SYSTCOL";
			this.fldCOLSYNONYM.Size = new System.Drawing.Size(268, 22);
			this.fldCOLSYNONYM.TabIndex = 6;
			this.fldCOLSYNONYM.Visible = false;
			// 
			// staCOLSYNONYM
			// 
			this.staCOLSYNONYM.AtomType = DalteRia.AtomType.UNDEFINED;
			this.staCOLSYNONYM.ControlType = DalteRia.CtlType.StaticText;
			this.staCOLSYNONYM.FieldName = "COLSYNONYM";
			this.staCOLSYNONYM.Location = new System.Drawing.Point(9, 174);
			this.staCOLSYNONYM.Margin = new System.Windows.Forms.Padding(3, 5, 3, 0);
			this.staCOLSYNONYM.Name = "staCOLSYNONYM";
			this.staCOLSYNONYM.Prefix = false;
			this.staCOLSYNONYM.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.NotRequired;
			this.staCOLSYNONYM.RowsetName = "SYSTCOL";
			this.staCOLSYNONYM.Size = new System.Drawing.Size(96, 16);
			this.staCOLSYNONYM.TabIndex = 62;
			this.staCOLSYNONYM.TabStop = false;
			this.staCOLSYNONYM.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.staCOLSYNONYM.Visible = false;
			// 
			// fldCOLTYPE
			// 
			this.fldCOLTYPE.BackColor = System.Drawing.SystemColors.Window;
			this.fldCOLTYPE.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.fldCOLTYPE.DropDownWidth = 159;
			this.fldCOLTYPE.FieldName = "COLTYPE";
			this.flowLayoutPanel1.SetFlowBreak(this.fldCOLTYPE, true);
			this.fldCOLTYPE.Location = new System.Drawing.Point(111, 146);
			this.fldCOLTYPE.Name = "fldCOLTYPE";
			this.fldCOLTYPE.RowsetName = "SYSTCOL";
			this.fldCOLTYPE.Size = new System.Drawing.Size(159, 20);
			this.fldCOLTYPE.TabIndex = 2;
			this.fldCOLTYPE.SelectedIndexChanged += new System.EventHandler(this.OnColTypeSelectedIndexChanged);
			// 
			// staCOLTYPE
			// 
			this.staCOLTYPE.AtomType = DalteRia.AtomType.UNDEFINED;
			this.staCOLTYPE.ControlType = DalteRia.CtlType.StaticText;
			this.staCOLTYPE.FieldName = "COLTYPE";
			this.staCOLTYPE.Location = new System.Drawing.Point(9, 148);
			this.staCOLTYPE.Margin = new System.Windows.Forms.Padding(3, 5, 3, 0);
			this.staCOLTYPE.Name = "staCOLTYPE";
			this.staCOLTYPE.Prefix = false;
			this.staCOLTYPE.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.NotRequired;
			this.staCOLTYPE.RowsetName = "SYSTCOL";
			this.staCOLTYPE.Size = new System.Drawing.Size(96, 16);
			this.staCOLTYPE.TabIndex = 60;
			this.staCOLTYPE.TabStop = false;
			this.staCOLTYPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// fldCOLFULLNAME
			// 
			this.fldCOLFULLNAME.BackColor = System.Drawing.SystemColors.Window;
			this.fldCOLFULLNAME.DropDownWidth = 500;
			this.fldCOLFULLNAME.FieldName = "COLFULLNAME";
			this.flowLayoutPanel1.SetFlowBreak(this.fldCOLFULLNAME, true);
			this.fldCOLFULLNAME.Location = new System.Drawing.Point(111, 118);
			this.fldCOLFULLNAME.Name = "fldCOLFULLNAME";
			this.fldCOLFULLNAME.RowsetName = "SYSTCOL";
			this.fldCOLFULLNAME.Size = new System.Drawing.Size(500, 22);
			this.fldCOLFULLNAME.TabIndex = 1;
			// 
			// staCOLFULLNAME
			// 
			this.staCOLFULLNAME.AtomType = DalteRia.AtomType.UNDEFINED;
			this.staCOLFULLNAME.ControlType = DalteRia.CtlType.StaticText;
			this.staCOLFULLNAME.FieldName = "COLFULLNAME";
			this.staCOLFULLNAME.Location = new System.Drawing.Point(9, 120);
			this.staCOLFULLNAME.Margin = new System.Windows.Forms.Padding(3, 5, 3, 0);
			this.staCOLFULLNAME.Name = "staCOLFULLNAME";
			this.staCOLFULLNAME.Prefix = false;
			this.staCOLFULLNAME.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.NotRequired;
			this.staCOLFULLNAME.RowsetName = "SYSTCOL";
			this.staCOLFULLNAME.Size = new System.Drawing.Size(96, 16);
			this.staCOLFULLNAME.TabIndex = 58;
			this.staCOLFULLNAME.TabStop = false;
			this.staCOLFULLNAME.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// fldCOLNAMECASE
			// 
			this.fldCOLNAMECASE.BackColor = System.Drawing.SystemColors.Window;
			this.fldCOLNAMECASE.DropDownWidth = 380;
			this.fldCOLNAMECASE.FieldName = "COLNAMECASE";
			this.flowLayoutPanel1.SetFlowBreak(this.fldCOLNAMECASE, true);
			this.fldCOLNAMECASE.Location = new System.Drawing.Point(111, 90);
			this.fldCOLNAMECASE.Name = "fldCOLNAMECASE";
			this.fldCOLNAMECASE.RowsetName = "SYSTCOL";
			this.fldCOLNAMECASE.Size = new System.Drawing.Size(268, 22);
			this.fldCOLNAMECASE.TabIndex = 55;
			this.fldCOLNAMECASE.TabStop = false;
			// 
			// staCOLNAMECASE
			// 
			this.staCOLNAMECASE.AtomType = DalteRia.AtomType.UNDEFINED;
			this.staCOLNAMECASE.ControlType = DalteRia.CtlType.StaticText;
			this.staCOLNAMECASE.FieldName = "COLNAMECASE";
			this.staCOLNAMECASE.Location = new System.Drawing.Point(9, 92);
			this.staCOLNAMECASE.Margin = new System.Windows.Forms.Padding(3, 5, 3, 0);
			this.staCOLNAMECASE.Name = "staCOLNAMECASE";
			this.staCOLNAMECASE.Prefix = false;
			this.staCOLNAMECASE.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.NotRequired;
			this.staCOLNAMECASE.RowsetName = "SYSTCOL";
			this.staCOLNAMECASE.Size = new System.Drawing.Size(96, 16);
			this.staCOLNAMECASE.TabIndex = 56;
			this.staCOLNAMECASE.TabStop = false;
			this.staCOLNAMECASE.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// fldSECTFULLPATH
			// 
			this.fldSECTFULLPATH.BackColor = System.Drawing.SystemColors.Window;
			this.fldSECTFULLPATH.ControlType = DalteRia.CtlType.IndependentComboBox;
			this.fldSECTFULLPATH.DropDownWidth = 500;
			this.fldSECTFULLPATH.FieldName = "SECTFULLPATH";
			this.flowLayoutPanel1.SetFlowBreak(this.fldSECTFULLPATH, true);
			this.fldSECTFULLPATH.Location = new System.Drawing.Point(111, 62);
			this.fldSECTFULLPATH.Name = "fldSECTFULLPATH";
			this.fldSECTFULLPATH.RowsetName = "SYSTCOL";
			this.fldSECTFULLPATH.Size = new System.Drawing.Size(500, 22);
			this.fldSECTFULLPATH.TabIndex = 54;
			this.fldSECTFULLPATH.TabStop = false;
			// 
			// tbSystem
			// 
			this.tbSystem.Location = new System.Drawing.Point(0, 0);
			this.tbSystem.Name = "tbSystem";
			this.tbSystem.Size = new System.Drawing.Size(751, 24);
			this.tbSystem.TabIndex = 78;
			this.tbSystem.ToolBarButtonSize = DalteRia.Framework.Window.RowsetTreeDefNodeToolbar.ToolBarSize.CX_24_CY_24;
			// 
			// grpSize
			// 
			this.grpSize.Controls.Add(this.fldCOLNUMDEC);
			this.grpSize.Controls.Add(this.staCOLNUMDEC);
			this.grpSize.Controls.Add(this.fldCOLMAXSIZE);
			this.grpSize.Controls.Add(this.staCOLMAXSIZE);
			this.grpSize.Location = new System.Drawing.Point(427, 143);
			this.grpSize.Name = "grpSize";
			this.grpSize.Size = new System.Drawing.Size(185, 99);
			this.grpSize.TabIndex = 3;
			this.grpSize.TabStop = false;
			this.grpSize.Text = "Size";
			// 
			// fldCOLNUMDEC
			// 
			this.fldCOLNUMDEC.BackColor = System.Drawing.SystemColors.Window;
			this.fldCOLNUMDEC.DropDownWidth = 64;
			this.fldCOLNUMDEC.FieldName = "COLNUMDEC";
			this.fldCOLNUMDEC.Location = new System.Drawing.Point(105, 58);
			this.fldCOLNUMDEC.Name = "fldCOLNUMDEC";
			this.fldCOLNUMDEC.RowsetName = "SYSTCOL";
			this.fldCOLNUMDEC.Size = new System.Drawing.Size(64, 22);
			this.fldCOLNUMDEC.TabIndex = 5;
			// 
			// staCOLNUMDEC
			// 
			this.staCOLNUMDEC.AtomType = DalteRia.AtomType.UNDEFINED;
			this.staCOLNUMDEC.ControlType = DalteRia.CtlType.StaticText;
			this.staCOLNUMDEC.FieldName = "COLNUMDEC";
			this.staCOLNUMDEC.Location = new System.Drawing.Point(16, 61);
			this.staCOLNUMDEC.Name = "staCOLNUMDEC";
			this.staCOLNUMDEC.Prefix = false;
			this.staCOLNUMDEC.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.NotRequired;
			this.staCOLNUMDEC.RowsetName = "SYSTCOL";
			this.staCOLNUMDEC.Size = new System.Drawing.Size(78, 16);
			this.staCOLNUMDEC.TabIndex = 68;
			this.staCOLNUMDEC.TabStop = false;
			this.staCOLNUMDEC.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// fldCOLMAXSIZE
			// 
			this.fldCOLMAXSIZE.BackColor = System.Drawing.SystemColors.Window;
			this.fldCOLMAXSIZE.DropDownWidth = 64;
			this.fldCOLMAXSIZE.FieldName = "COLMAXSIZE";
			this.fldCOLMAXSIZE.Location = new System.Drawing.Point(105, 29);
			this.fldCOLMAXSIZE.Name = "fldCOLMAXSIZE";
			this.fldCOLMAXSIZE.RowsetName = "SYSTCOL";
			this.fldCOLMAXSIZE.Size = new System.Drawing.Size(64, 22);
			this.fldCOLMAXSIZE.TabIndex = 4;
			// 
			// staCOLMAXSIZE
			// 
			this.staCOLMAXSIZE.AtomType = DalteRia.AtomType.UNDEFINED;
			this.staCOLMAXSIZE.ControlType = DalteRia.CtlType.StaticText;
			this.staCOLMAXSIZE.FieldName = "COLMAXSIZE";
			this.staCOLMAXSIZE.Location = new System.Drawing.Point(16, 29);
			this.staCOLMAXSIZE.Name = "staCOLMAXSIZE";
			this.staCOLMAXSIZE.Prefix = false;
			this.staCOLMAXSIZE.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.NotRequired;
			this.staCOLMAXSIZE.RowsetName = "SYSTCOL";
			this.staCOLMAXSIZE.Size = new System.Drawing.Size(78, 16);
			this.staCOLMAXSIZE.TabIndex = 66;
			this.staCOLMAXSIZE.TabStop = false;
			this.staCOLMAXSIZE.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// fldCOLMODIF
			// 
			this.fldCOLMODIF.BackColor = System.Drawing.SystemColors.Window;
			this.fldCOLMODIF.DropDownWidth = 128;
			this.fldCOLMODIF.FieldName = "COLMODIF";
			this.fldCOLMODIF.Location = new System.Drawing.Point(111, 284);
			this.fldCOLMODIF.Name = "fldCOLMODIF";
			this.fldCOLMODIF.RowsetName = "SYSTCOL";
			this.fldCOLMODIF.Size = new System.Drawing.Size(128, 22);
			this.fldCOLMODIF.TabIndex = 66;
			this.fldCOLMODIF.TabStop = false;
			// 
			// staCOLMODIF
			// 
			this.staCOLMODIF.AtomType = DalteRia.AtomType.UNDEFINED;
			this.staCOLMODIF.ControlType = DalteRia.CtlType.StaticText;
			this.staCOLMODIF.FieldName = "COLMODIF";
			this.staCOLMODIF.Location = new System.Drawing.Point(9, 286);
			this.staCOLMODIF.Margin = new System.Windows.Forms.Padding(3, 5, 3, 0);
			this.staCOLMODIF.Name = "staCOLMODIF";
			this.staCOLMODIF.Prefix = false;
			this.staCOLMODIF.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.NotRequired;
			this.staCOLMODIF.RowsetName = "SYSTCOL";
			this.staCOLMODIF.Size = new System.Drawing.Size(96, 16);
			this.staCOLMODIF.TabIndex = 76;
			this.staCOLMODIF.TabStop = false;
			this.staCOLMODIF.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// fldCOLCREATION
			// 
			this.fldCOLCREATION.BackColor = System.Drawing.SystemColors.Window;
			this.fldCOLCREATION.DropDownWidth = 128;
			this.fldCOLCREATION.FieldName = "COLCREATION";
			this.flowLayoutPanel1.SetFlowBreak(this.fldCOLCREATION, true);
			this.fldCOLCREATION.Location = new System.Drawing.Point(111, 256);
			this.fldCOLCREATION.Name = "fldCOLCREATION";
			this.fldCOLCREATION.RowsetName = "SYSTCOL";
			this.fldCOLCREATION.Size = new System.Drawing.Size(128, 22);
			this.fldCOLCREATION.TabIndex = 65;
			this.fldCOLCREATION.TabStop = false;
			// 
			// staCOLCREATION
			// 
			this.staCOLCREATION.AtomType = DalteRia.AtomType.UNDEFINED;
			this.staCOLCREATION.ControlType = DalteRia.CtlType.StaticText;
			this.staCOLCREATION.FieldName = "COLCREATION";
			this.staCOLCREATION.Location = new System.Drawing.Point(9, 258);
			this.staCOLCREATION.Margin = new System.Windows.Forms.Padding(3, 5, 3, 0);
			this.staCOLCREATION.Name = "staCOLCREATION";
			this.staCOLCREATION.Prefix = false;
			this.staCOLCREATION.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.NotRequired;
			this.staCOLCREATION.RowsetName = "SYSTCOL";
			this.staCOLCREATION.Size = new System.Drawing.Size(96, 16);
			this.staCOLCREATION.TabIndex = 74;
			this.staCOLCREATION.TabStop = false;
			this.staCOLCREATION.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// staLinkSECTFULLPATH
			// 
			this.staLinkSECTFULLPATH.BindVisible = true;
			this.staLinkSECTFULLPATH.FieldFullName = new DalteRia.Toolkit.FldFullName("SYSTQUEST", "SECTFULLPATH");
			this.staLinkSECTFULLPATH.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.staLinkSECTFULLPATH.Location = new System.Drawing.Point(9, 64);
			this.staLinkSECTFULLPATH.Margin = new System.Windows.Forms.Padding(3, 5, 3, 0);
			this.staLinkSECTFULLPATH.Name = "staLinkSECTFULLPATH";
			this.staLinkSECTFULLPATH.RequiredMode = DalteRia.Toolkit.Window.FldLabel.RequiredModeE.NotRequired;
			this.staLinkSECTFULLPATH.Size = new System.Drawing.Size(96, 16);
			this.staLinkSECTFULLPATH.TabIndex = 82;
			this.staLinkSECTFULLPATH.TabStop = true;
			this.staLinkSECTFULLPATH.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnLinkClicked);
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(0, 0);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(75, 23);
			this.button1.TabIndex = 0;
			// 
			// button2
			// 
			this.button2.Location = new System.Drawing.Point(0, 0);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(75, 23);
			this.button2.TabIndex = 0;
			// 
			// tabColumn
			// 
			this.tabColumn.Controls.Add(this.tabPageDef);
			this.tabColumn.Controls.Add(this.tabPageNotes);
			this.tabColumn.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabColumn.ImageList = this.images;
			this.tabColumn.ItemSize = new System.Drawing.Size(0, 18);
			this.tabColumn.Location = new System.Drawing.Point(0, 24);
			this.tabColumn.Name = "tabColumn";
			this.tabColumn.SelectedIndex = 0;
			this.tabColumn.Size = new System.Drawing.Size(751, 590);
			this.tabColumn.TabIndex = 83;
			// 
			// tabPageDef
			// 
			this.tabPageDef.AutoScroll = true;
			this.tabPageDef.Controls.Add(this.grpSize);
			this.tabPageDef.Controls.Add(this.flowLayoutPanel1);
			this.tabPageDef.ImageIndex = 0;
			this.tabPageDef.Location = new System.Drawing.Point(4, 22);
			this.tabPageDef.Name = "tabPageDef";
			this.tabPageDef.Size = new System.Drawing.Size(743, 564);
			this.tabPageDef.TabIndex = 0;
			this.tabPageDef.Text = "Definition";
			// 
			// flowLayoutPanel1
			// 
			this.flowLayoutPanel1.Controls.Add(this.staLinkAPPSYSTNAME);
			this.flowLayoutPanel1.Controls.Add(this.fldAPPSYSTNAME);
			this.flowLayoutPanel1.Controls.Add(this.staLinkSECTFULLPATH);
			this.flowLayoutPanel1.Controls.Add(this.fldSECTFULLPATH);
			this.flowLayoutPanel1.Controls.Add(this.staCOLNAMECASE);
			this.flowLayoutPanel1.Controls.Add(this.fldCOLNAMECASE);
			this.flowLayoutPanel1.Controls.Add(this.staCOLFULLNAME);
			this.flowLayoutPanel1.Controls.Add(this.fldCOLFULLNAME);
			this.flowLayoutPanel1.Controls.Add(this.staCOLTYPE);
			this.flowLayoutPanel1.Controls.Add(this.fldCOLTYPE);
			this.flowLayoutPanel1.Controls.Add(this.staCOLSYNONYM);
			this.flowLayoutPanel1.Controls.Add(this.fldCOLSYNONYM);
			this.flowLayoutPanel1.Controls.Add(this.staCOLAUTHOR);
			this.flowLayoutPanel1.Controls.Add(this.fldCOLAUTHOR);
			this.flowLayoutPanel1.Controls.Add(this.staCOLVERSION);
			this.flowLayoutPanel1.Controls.Add(this.fldCOLVERSION);
			this.flowLayoutPanel1.Controls.Add(this.staCOLCREATION);
			this.flowLayoutPanel1.Controls.Add(this.fldCOLCREATION);
			this.flowLayoutPanel1.Controls.Add(this.staCOLMODIF);
			this.flowLayoutPanel1.Controls.Add(this.fldCOLMODIF);
			this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			this.flowLayoutPanel1.Name = "flowLayoutPanel1";
			this.flowLayoutPanel1.Padding = new System.Windows.Forms.Padding(6, 31, 0, 0);
			this.flowLayoutPanel1.Size = new System.Drawing.Size(743, 564);
			this.flowLayoutPanel1.TabIndex = 84;
			// 
			// staLinkAPPSYSTNAME
			// 
			this.staLinkAPPSYSTNAME.BindVisible = true;
			this.staLinkAPPSYSTNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("SYSTQUEST", "APPSYSTNAME");
			this.staLinkAPPSYSTNAME.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.staLinkAPPSYSTNAME.Location = new System.Drawing.Point(9, 36);
			this.staLinkAPPSYSTNAME.Margin = new System.Windows.Forms.Padding(3, 5, 3, 0);
			this.staLinkAPPSYSTNAME.Name = "staLinkAPPSYSTNAME";
			this.staLinkAPPSYSTNAME.RequiredMode = DalteRia.Toolkit.Window.FldLabel.RequiredModeE.NotRequired;
			this.staLinkAPPSYSTNAME.Size = new System.Drawing.Size(96, 16);
			this.staLinkAPPSYSTNAME.TabIndex = 81;
			this.staLinkAPPSYSTNAME.TabStop = true;
			this.staLinkAPPSYSTNAME.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnLinkClicked);
			// 
			// fldAPPSYSTNAME
			// 
			this.fldAPPSYSTNAME.BackColor = System.Drawing.SystemColors.Window;
			this.fldAPPSYSTNAME.ControlType = DalteRia.CtlType.IndependentComboBox;
			this.fldAPPSYSTNAME.DropDownWidth = 200;
			this.fldAPPSYSTNAME.FieldName = "APPSYSTNAME";
			this.flowLayoutPanel1.SetFlowBreak(this.fldAPPSYSTNAME, true);
			this.fldAPPSYSTNAME.Location = new System.Drawing.Point(111, 34);
			this.fldAPPSYSTNAME.Name = "fldAPPSYSTNAME";
			this.fldAPPSYSTNAME.RowsetName = "SYSTCOL";
			this.fldAPPSYSTNAME.Size = new System.Drawing.Size(268, 22);
			this.fldAPPSYSTNAME.TabIndex = 53;
			this.fldAPPSYSTNAME.TabStop = false;
			// 
			// tabPageNotes
			// 
			this.tabPageNotes.AutoScroll = true;
			this.tabPageNotes.Controls.Add(this.fldCOLDESC);
			this.tabPageNotes.ImageIndex = 1;
			this.tabPageNotes.Location = new System.Drawing.Point(4, 22);
			this.tabPageNotes.Name = "tabPageNotes";
			this.tabPageNotes.Size = new System.Drawing.Size(743, 564);
			this.tabPageNotes.TabIndex = 0;
			this.tabPageNotes.Text = "Notes";
			this.tabPageNotes.Visible = false;
			// 
			// indicatorFldModNotes
			// 
			this.indicatorFldModNotes.BindedControl = this.tabPageNotes;
			this.indicatorFldModNotes.FieldFullName = new DalteRia.Toolkit.FldFullName("SYSTCOL", "COLDESC");
			// 
			// frmRepEditorChildColumn
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(751, 614);
			this.Name = "frmRepEditorChildColumn";
			this.Text = "";
			this.panelMain.ResumeLayout(false);
			this.grpSize.ResumeLayout(false);
			this.tabColumn.ResumeLayout(false);
			this.tabPageDef.ResumeLayout(false);
			this.flowLayoutPanel1.ResumeLayout(false);
			this.tabPageNotes.ResumeLayout(false);
			this.ResumeLayout(false);

        }
	}
}
