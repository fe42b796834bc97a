namespace sollazo
{
    partial class frmRepEditorChildModule
    {

        #region Designer generated code

        /// <summary>
        /// Initialize Controls
        /// </summary>
        private void InitializeComponent()
        {
            // Component initialization
            this.components = new System.ComponentModel.Container();

            // get image list and texts for the toolbar
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRepEditorChildModule));
            
			// User controls initialization
			this.fldMODDESC = new DalteRia.DalteRiaField();
			this.fldLASTMODIFDATE = new DalteRia.DalteRiaField();
			this.staLASTMODIFDATE = new DalteRia.DalteRiaStat();
			this.fldCREATIONDATE = new DalteRia.DalteRiaField();
			this.staCREATIONDATE = new DalteRia.DalteRiaStat();
			this.fldAUTHOR = new DalteRia.DalteRiaField();
			this.staAUTHOR = new DalteRia.DalteRiaStat();
			this.fldMODTYPE = new DalteRia.DalteRiaField();
			this.staMODTYPE = new DalteRia.DalteRiaStat();
			this.fldMODFULLNAME = new DalteRia.DalteRiaField();
			this.staMODFULLNAME = new DalteRia.DalteRiaStat();
			this.fldMODNAMECASE = new DalteRia.DalteRiaField();
			this.staMODNAMECASE = new DalteRia.DalteRiaStat();
			this.fldSECTFULLPATH = new DalteRia.DalteRiaField();
			this.fldAPPSYSTNAME = new DalteRia.DalteRiaField();
			this.tbSystem = new DalteRia.Framework.Window.RowsetTreeDefNodeToolbar();
            this.staLinkAPPSYSTNAME = new DalteRia.Toolkit.Window.FldLinkLabel();
            this.staLinkSECTFULLPATH = new DalteRia.Toolkit.Window.FldLinkLabel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageDef = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnUndoCheckOut = new System.Windows.Forms.Button();
            this.btnCheckOut = new System.Windows.Forms.Button();
            this.btnCheckIn = new System.Windows.Forms.Button();
            this.btnCompare = new System.Windows.Forms.Button();
            this.btnSecurity = new System.Windows.Forms.Button();
            this.btnExport = new System.Windows.Forms.Button();
            this.btnImport = new System.Windows.Forms.Button();
            this.tabPageNotes = new System.Windows.Forms.TabPage();
			this.indicatorFldModNotes = new DalteRia.Toolkit.Window.IndicatorFieldFilled(this.components);
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();

            this.panelMain.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPageDef.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabPageNotes.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();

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
			this.panelMain.Controls.Add(this.tabControl1);
			this.panelMain.Controls.Add(this.tbSystem);
			this.panelMain.Size = new System.Drawing.Size(640, 590);
            
			// 
			// fldMODDESC
			// 
			this.fldMODDESC.AutoHScroll = false;
			this.fldMODDESC.AutoVScroll = true;
			this.fldMODDESC.BackColor = System.Drawing.SystemColors.Window;
			this.fldMODDESC.Dock = System.Windows.Forms.DockStyle.Fill;
			this.fldMODDESC.DropDownWidth = 500;
			this.fldMODDESC.FieldName = "MODDESC";
			this.fldMODDESC.Location = new System.Drawing.Point(0, 0);
			this.fldMODDESC.Multiline = true;
			this.fldMODDESC.Name = "fldMODDESC";
			this.fldMODDESC.RowsetName = "SYSTMODULE";
			this.fldMODDESC.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.fldMODDESC.Size = new System.Drawing.Size(632, 539);
			this.fldMODDESC.TabIndex = 3;
			// 
			// fldLASTMODIFDATE
			// 
			this.fldLASTMODIFDATE.BackColor = System.Drawing.SystemColors.Window;
			this.fldLASTMODIFDATE.DropDownWidth = 128;
			this.fldLASTMODIFDATE.FieldName = "LASTMODIFDATE";
			this.fldLASTMODIFDATE.Location = new System.Drawing.Point(109, 228);
			this.fldLASTMODIFDATE.Name = "fldLASTMODIFDATE";
			this.fldLASTMODIFDATE.RowsetName = "SYSTMODULE";
			this.fldLASTMODIFDATE.Size = new System.Drawing.Size(128, 22);
			this.fldLASTMODIFDATE.TabIndex = 39;
			this.fldLASTMODIFDATE.TabStop = false;
			// 
			// staLASTMODIFDATE
			// 
			this.staLASTMODIFDATE.AtomType = DalteRia.AtomType.UNDEFINED;
			this.staLASTMODIFDATE.ControlType = DalteRia.CtlType.StaticText;
			this.staLASTMODIFDATE.FieldName = "LASTMODIFDATE";
			this.staLASTMODIFDATE.Location = new System.Drawing.Point(11, 228);
			this.staLASTMODIFDATE.Name = "staLASTMODIFDATE";
			this.staLASTMODIFDATE.Prefix = false;
			this.staLASTMODIFDATE.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.AutomaticByAction;
			this.staLASTMODIFDATE.RowsetName = "SYSTMODULE";
			this.staLASTMODIFDATE.Size = new System.Drawing.Size(78, 16);
			this.staLASTMODIFDATE.TabIndex = 38;
			this.staLASTMODIFDATE.TabStop = false;
			this.staLASTMODIFDATE.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// fldCREATIONDATE
			// 
			this.fldCREATIONDATE.BackColor = System.Drawing.SystemColors.Window;
			this.fldCREATIONDATE.DropDownWidth = 128;
			this.fldCREATIONDATE.FieldName = "CREATIONDATE";
			this.fldCREATIONDATE.Location = new System.Drawing.Point(109, 200);
			this.fldCREATIONDATE.Name = "fldCREATIONDATE";
			this.fldCREATIONDATE.RowsetName = "SYSTMODULE";
			this.fldCREATIONDATE.Size = new System.Drawing.Size(128, 22);
			this.fldCREATIONDATE.TabIndex = 37;
			this.fldCREATIONDATE.TabStop = false;
			// 
			// staCREATIONDATE
			// 
			this.staCREATIONDATE.AtomType = DalteRia.AtomType.UNDEFINED;
			this.staCREATIONDATE.ControlType = DalteRia.CtlType.StaticText;
			this.staCREATIONDATE.FieldName = "CREATIONDATE";
			this.staCREATIONDATE.Location = new System.Drawing.Point(11, 200);
			this.staCREATIONDATE.Name = "staCREATIONDATE";
			this.staCREATIONDATE.Prefix = false;
			this.staCREATIONDATE.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.AutomaticByAction;
			this.staCREATIONDATE.RowsetName = "SYSTMODULE";
			this.staCREATIONDATE.Size = new System.Drawing.Size(96, 16);
			this.staCREATIONDATE.TabIndex = 36;
			this.staCREATIONDATE.TabStop = false;
			this.staCREATIONDATE.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// fldAUTHOR
			// 
			this.fldAUTHOR.BackColor = System.Drawing.SystemColors.Window;
			this.fldAUTHOR.DropDownWidth = 200;
			this.fldAUTHOR.FieldName = "AUTHOR";
			this.fldAUTHOR.Location = new System.Drawing.Point(109, 171);
			this.fldAUTHOR.Name = "fldAUTHOR";
			this.fldAUTHOR.RowsetName = "SYSTMODULE";
			this.fldAUTHOR.Size = new System.Drawing.Size(268, 22);
			this.fldAUTHOR.TabIndex = 2;
			// 
			// staAUTHOR
			// 
			this.staAUTHOR.AtomType = DalteRia.AtomType.UNDEFINED;
			this.staAUTHOR.ControlType = DalteRia.CtlType.StaticText;
			this.staAUTHOR.FieldName = "AUTHOR";
			this.staAUTHOR.Location = new System.Drawing.Point(11, 171);
			this.staAUTHOR.Name = "staAUTHOR";
			this.staAUTHOR.Prefix = false;
			this.staAUTHOR.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.AutomaticByAction;
			this.staAUTHOR.RowsetName = "SYSTMODULE";
			this.staAUTHOR.Size = new System.Drawing.Size(96, 16);
			this.staAUTHOR.TabIndex = 34;
			this.staAUTHOR.TabStop = false;
			this.staAUTHOR.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// fldMODTYPE
			// 
			this.fldMODTYPE.BackColor = System.Drawing.Color.Transparent;
			this.fldMODTYPE.ControlType = DalteRia.CtlType.IndependentComboBox;
			this.fldMODTYPE.DropDownWidth = 330;
			this.fldMODTYPE.FieldName = "MODTYPE";
			this.fldMODTYPE.Location = new System.Drawing.Point(109, 148);
			this.fldMODTYPE.Name = "fldMODTYPE";
			this.fldMODTYPE.RowsetName = "SYSTMODULE";
			this.fldMODTYPE.Size = new System.Drawing.Size(330, 16);
			this.fldMODTYPE.TabIndex = 20;
			this.fldMODTYPE.TabStop = false;
			// 
			// staMODTYPE
			// 
			this.staMODTYPE.AtomType = DalteRia.AtomType.UNDEFINED;
			this.staMODTYPE.ControlType = DalteRia.CtlType.StaticText;
			this.staMODTYPE.FieldName = "MODTYPE";
			this.staMODTYPE.Location = new System.Drawing.Point(11, 148);
			this.staMODTYPE.Name = "staMODTYPE";
			this.staMODTYPE.Prefix = false;
			this.staMODTYPE.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.AutomaticByAction;
			this.staMODTYPE.RowsetName = "SYSTMODULE";
			this.staMODTYPE.Size = new System.Drawing.Size(96, 16);
			this.staMODTYPE.TabIndex = 32;
			this.staMODTYPE.TabStop = false;
			this.staMODTYPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// fldMODFULLNAME
			// 
			this.fldMODFULLNAME.BackColor = System.Drawing.SystemColors.Window;
			this.fldMODFULLNAME.DropDownWidth = 500;
			this.fldMODFULLNAME.FieldName = "MODFULLNAME";
			this.fldMODFULLNAME.Location = new System.Drawing.Point(109, 119);
			this.fldMODFULLNAME.Name = "fldMODFULLNAME";
			this.fldMODFULLNAME.RowsetName = "SYSTMODULE";
			this.fldMODFULLNAME.Size = new System.Drawing.Size(500, 22);
			this.fldMODFULLNAME.TabIndex = 1;
			// 
			// staMODFULLNAME
			// 
			this.staMODFULLNAME.AtomType = DalteRia.AtomType.UNDEFINED;
			this.staMODFULLNAME.ControlType = DalteRia.CtlType.StaticText;
			this.staMODFULLNAME.FieldName = "MODFULLNAME";
			this.staMODFULLNAME.Location = new System.Drawing.Point(11, 119);
			this.staMODFULLNAME.Name = "staMODFULLNAME";
			this.staMODFULLNAME.Prefix = false;
			this.staMODFULLNAME.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.AutomaticByAction;
			this.staMODFULLNAME.RowsetName = "SYSTMODULE";
			this.staMODFULLNAME.Size = new System.Drawing.Size(96, 16);
			this.staMODFULLNAME.TabIndex = 30;
			this.staMODFULLNAME.TabStop = false;
			this.staMODFULLNAME.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// fldMODNAMECASE
			// 
			this.fldMODNAMECASE.BackColor = System.Drawing.SystemColors.Window;
			this.fldMODNAMECASE.DropDownWidth = 200;
			this.fldMODNAMECASE.FieldName = "MODNAMECASE";
			this.fldMODNAMECASE.Location = new System.Drawing.Point(109, 90);
			this.fldMODNAMECASE.Name = "fldMODNAMECASE";
			this.fldMODNAMECASE.RowsetName = "SYSTMODULE";
			this.fldMODNAMECASE.Size = new System.Drawing.Size(268, 22);
			this.fldMODNAMECASE.TabIndex = 29;
			this.fldMODNAMECASE.TabStop = false;
			// 
			// staMODNAMECASE
			// 
			this.staMODNAMECASE.AtomType = DalteRia.AtomType.UNDEFINED;
			this.staMODNAMECASE.ControlType = DalteRia.CtlType.StaticText;
			this.staMODNAMECASE.FieldName = "MODNAMECASE";
			this.staMODNAMECASE.Location = new System.Drawing.Point(11, 90);
			this.staMODNAMECASE.Name = "staMODNAMECASE";
			this.staMODNAMECASE.Prefix = false;
			this.staMODNAMECASE.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.ALWAYS_REQUIRED;
			this.staMODNAMECASE.RowsetName = "SYSTMODULE";
			this.staMODNAMECASE.Size = new System.Drawing.Size(96, 16);
			this.staMODNAMECASE.TabIndex = 28;
			this.staMODNAMECASE.TabStop = false;
			this.staMODNAMECASE.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// fldSECTFULLPATH
			// 
			this.fldSECTFULLPATH.BackColor = System.Drawing.SystemColors.Window;
			this.fldSECTFULLPATH.DropDownWidth = 500;
			this.fldSECTFULLPATH.FieldName = "SECTFULLPATH";
			this.fldSECTFULLPATH.Location = new System.Drawing.Point(109, 61);
			this.fldSECTFULLPATH.Name = "fldSECTFULLPATH";
			this.fldSECTFULLPATH.RowsetName = "SYSTMODULE";
			this.fldSECTFULLPATH.Size = new System.Drawing.Size(500, 22);
			this.fldSECTFULLPATH.TabIndex = 27;
			this.fldSECTFULLPATH.TabStop = false;
			//
			// fldAPPSYSTNAME
			// 
			this.fldAPPSYSTNAME.BackColor = System.Drawing.SystemColors.Window;
			this.fldAPPSYSTNAME.DropDownWidth = 200;
			this.fldAPPSYSTNAME.FieldName = "APPSYSTNAME";
			this.fldAPPSYSTNAME.Location = new System.Drawing.Point(109, 32);
			this.fldAPPSYSTNAME.Name = "fldAPPSYSTNAME";
			this.fldAPPSYSTNAME.RowsetName = "SYSTMODULE";
			this.fldAPPSYSTNAME.Size = new System.Drawing.Size(268, 22);
			this.fldAPPSYSTNAME.TabIndex = 25;
			this.fldAPPSYSTNAME.TabStop = false;
			//
			// tbSystem
			//
			this.tbSystem.Location = new System.Drawing.Point(0, 0);
			this.tbSystem.Name = "tbSystem";
			this.tbSystem.Size = new System.Drawing.Size(640, 24);
			this.tbSystem.TabIndex = 23;
			this.tbSystem.ToolBarButtonSize = DalteRia.Framework.Window.RowsetTreeDefNodeToolbar.ToolBarSize.CX_24_CY_24;
            //
            // staLinkAPPSYSTNAME
            //
            this.staLinkAPPSYSTNAME.BindVisible = true;
            this.staLinkAPPSYSTNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("SYSTQUEST", "APPSYSTNAME");
            this.staLinkAPPSYSTNAME.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.staLinkAPPSYSTNAME.Location = new System.Drawing.Point(8, 32);
            this.staLinkAPPSYSTNAME.Name = "staLinkAPPSYSTNAME";
            this.staLinkAPPSYSTNAME.RequiredMode = DalteRia.Toolkit.Window.FldLabel.RequiredModeE.AutomaticByAction;
            this.staLinkAPPSYSTNAME.Size = new System.Drawing.Size(96, 16);
            this.staLinkAPPSYSTNAME.TabIndex = 82;
            this.staLinkAPPSYSTNAME.TabStop = true;
            this.staLinkAPPSYSTNAME.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnLinkClicked);
            //
            // staLinkSECTFULLPATH
            //
            this.staLinkSECTFULLPATH.BindVisible = true;
            this.staLinkSECTFULLPATH.FieldFullName = new DalteRia.Toolkit.FldFullName("SYSTQUEST", "SECTFULLPATH");
            this.staLinkSECTFULLPATH.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.staLinkSECTFULLPATH.Location = new System.Drawing.Point(8, 61);
            this.staLinkSECTFULLPATH.Name = "staLinkSECTFULLPATH";
            this.staLinkSECTFULLPATH.RequiredMode = DalteRia.Toolkit.Window.FldLabel.RequiredModeE.AutomaticByAction;
            this.staLinkSECTFULLPATH.Size = new System.Drawing.Size(96, 16);
            this.staLinkSECTFULLPATH.TabIndex = 83;
            this.staLinkSECTFULLPATH.TabStop = true;
            this.staLinkSECTFULLPATH.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnLinkClicked);
            //
            // tabControl1
            //
            this.tabControl1.Controls.Add(this.tabPageDef);
            this.tabControl1.Controls.Add(this.tabPageNotes);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.ImageList = this.images;
            this.tabControl1.Location = new System.Drawing.Point(0, 24);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(640, 566);
            this.tabControl1.TabIndex = 84;

            //
            // tabPageDef
            //
            this.tabPageDef.AutoScroll = true;
            this.tabPageDef.Controls.Add(this.groupBox1);
            this.tabPageDef.Controls.Add(this.fldLASTMODIFDATE);
            this.tabPageDef.Controls.Add(this.staLASTMODIFDATE);
            this.tabPageDef.Controls.Add(this.staAUTHOR);
            this.tabPageDef.Controls.Add(this.fldCREATIONDATE);
            this.tabPageDef.Controls.Add(this.staCREATIONDATE);
            this.tabPageDef.Controls.Add(this.fldAUTHOR);
            this.tabPageDef.Controls.Add(this.fldAPPSYSTNAME);
            this.tabPageDef.Controls.Add(this.staLinkSECTFULLPATH);
            this.tabPageDef.Controls.Add(this.fldMODTYPE);
            this.tabPageDef.Controls.Add(this.staMODFULLNAME);
            this.tabPageDef.Controls.Add(this.staMODNAMECASE);
            this.tabPageDef.Controls.Add(this.fldMODNAMECASE);
            this.tabPageDef.Controls.Add(this.staMODTYPE);
            this.tabPageDef.Controls.Add(this.staLinkAPPSYSTNAME);
            this.tabPageDef.Controls.Add(this.fldSECTFULLPATH);
            this.tabPageDef.Controls.Add(this.fldMODFULLNAME);
            this.tabPageDef.ImageIndex = 0;
            this.tabPageDef.Location = new System.Drawing.Point(4, 23);
            this.tabPageDef.Name = "tabPageDef";
            this.tabPageDef.Size = new System.Drawing.Size(632, 539);
            this.tabPageDef.TabIndex = 0;
            this.tabPageDef.Text = "Definition";

            //
            // groupBox1
            //
            this.groupBox1.AutoSize = true;
            this.groupBox1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBox1.Controls.Add(this.flowLayoutPanel1);
            this.groupBox1.Location = new System.Drawing.Point(109, 256);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(213, 222);
            this.groupBox1.TabIndex = 84;
            this.groupBox1.TabStop = false;
			// 
			// btnCompare
			// 
			this.btnCompare.Image = ((System.Drawing.Image)(resources.GetObject("btnCompare.Image")));
			this.btnCompare.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnCompare.Location = new System.Drawing.Point(3, 0);
			this.btnCompare.Margin = new System.Windows.Forms.Padding(3, 0, 3, 6);
			this.btnCompare.Name = "btnCompare";
			this.btnCompare.Size = new System.Drawing.Size(201, 23);
			this.btnCompare.TabIndex = 0;
			this.btnCompare.Text = "Compare Module...";
			this.btnCompare.UseVisualStyleBackColor = true;
			// 
			// btnUndoCheckOut
			// 
			this.btnUndoCheckOut.Image = ((System.Drawing.Image)(resources.GetObject("btnUndoCheckOut.Image")));
			this.btnUndoCheckOut.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnUndoCheckOut.Location = new System.Drawing.Point(3, 174);
			this.btnUndoCheckOut.Margin = new System.Windows.Forms.Padding(3, 0, 3, 6);
			this.btnUndoCheckOut.Name = "btnUndoCheckOut";
			this.btnUndoCheckOut.Size = new System.Drawing.Size(201, 23);
			this.btnUndoCheckOut.TabIndex = 5;
			this.btnUndoCheckOut.Text = "Undo Check Out";
			this.btnUndoCheckOut.UseVisualStyleBackColor = true;
			// 
			// btnCheckOut
			// 
			this.btnCheckOut.Image = ((System.Drawing.Image)(resources.GetObject("btnCheckOut.Image")));
			this.btnCheckOut.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnCheckOut.Location = new System.Drawing.Point(3, 145);
			this.btnCheckOut.Margin = new System.Windows.Forms.Padding(3, 0, 3, 6);
			this.btnCheckOut.Name = "btnCheckOut";
			this.btnCheckOut.Size = new System.Drawing.Size(201, 23);
			this.btnCheckOut.TabIndex = 4;
			this.btnCheckOut.Text = "Check Out";
			this.btnCheckOut.UseVisualStyleBackColor = true;
			// 
			// btnCheckIn
			// 
			this.btnCheckIn.Image = ((System.Drawing.Image)(resources.GetObject("btnCheckIn.Image")));
			this.btnCheckIn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnCheckIn.Location = new System.Drawing.Point(3, 116);
			this.btnCheckIn.Margin = new System.Windows.Forms.Padding(3, 0, 3, 6);
			this.btnCheckIn.Name = "btnCheckIn";
			this.btnCheckIn.Size = new System.Drawing.Size(201, 23);
			this.btnCheckIn.TabIndex = 6;
			this.btnCheckIn.Text = "Check In...";
			this.btnCheckIn.UseVisualStyleBackColor = true;
			// 
			// btnSecurity
			// 
			this.btnSecurity.Image = ((System.Drawing.Image)(resources.GetObject("btnSecurity.Image")));
			this.btnSecurity.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnSecurity.Location = new System.Drawing.Point(3, 87);
			this.btnSecurity.Margin = new System.Windows.Forms.Padding(3, 0, 3, 6);
			this.btnSecurity.Name = "btnSecurity";
			this.btnSecurity.Size = new System.Drawing.Size(201, 23);
			this.btnSecurity.TabIndex = 3;
			this.btnSecurity.Text = "Security...";
			this.btnSecurity.UseVisualStyleBackColor = true;
			// 
			// btnExport
			// 
			this.btnExport.Image = ((System.Drawing.Image)(resources.GetObject("btnExport.Image")));
			this.btnExport.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnExport.Location = new System.Drawing.Point(3, 58);
			this.btnExport.Margin = new System.Windows.Forms.Padding(3, 0, 3, 6);
			this.btnExport.Name = "btnExport";
			this.btnExport.Size = new System.Drawing.Size(201, 23);
			this.btnExport.TabIndex = 2;
			this.btnExport.Text = "Export Module...";
			this.btnExport.UseVisualStyleBackColor = true;
			// 
			// btnImport
			// 
			this.btnImport.Image = ((System.Drawing.Image)(resources.GetObject("btnImport.Image")));
			this.btnImport.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnImport.Location = new System.Drawing.Point(3, 29);
			this.btnImport.Margin = new System.Windows.Forms.Padding(3, 0, 3, 6);
			this.btnImport.Name = "btnImport";
			this.btnImport.Size = new System.Drawing.Size(201, 23);
			this.btnImport.TabIndex = 1;
			this.btnImport.Text = "Import Module...";
			this.btnImport.UseVisualStyleBackColor = true;
            //
            // tabPageNotes
            //
            this.tabPageNotes.Controls.Add(this.fldMODDESC);
            this.tabPageNotes.ImageIndex = 1;
            this.tabPageNotes.Location = new System.Drawing.Point(4, 23);
            this.tabPageNotes.Name = "tabPageNotes";
            this.tabPageNotes.Size = new System.Drawing.Size(632, 539);
            this.tabPageNotes.TabIndex = 1;
            this.tabPageNotes.Text = "Notes";
			// 
			// indicatorFldModNotes
			// 
			this.indicatorFldModNotes.BindedControl = this.tabPageNotes;
			this.indicatorFldModNotes.FieldFullName = new DalteRia.Toolkit.FldFullName("SYSTMODULE", "MODDESC");
			// 
			// flowLayoutPanel1
			// 
			this.flowLayoutPanel1.AutoSize = true;
			this.flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.flowLayoutPanel1.Controls.Add(this.btnCompare);
			this.flowLayoutPanel1.Controls.Add(this.btnImport);
			this.flowLayoutPanel1.Controls.Add(this.btnExport);
			this.flowLayoutPanel1.Controls.Add(this.btnSecurity);
			this.flowLayoutPanel1.Controls.Add(this.btnCheckIn);
			this.flowLayoutPanel1.Controls.Add(this.btnCheckOut);
			this.flowLayoutPanel1.Controls.Add(this.btnUndoCheckOut);
			this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 16);
			this.flowLayoutPanel1.Name = "flowLayoutPanel1";
			this.flowLayoutPanel1.Size = new System.Drawing.Size(207, 203);
			this.flowLayoutPanel1.TabIndex = 0;

			//
            // frmRepEditorChildModule
            //
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(640, 590);
            this.Name = "frmRepEditorChildModule";
            this.Text = "";
            this.panelMain.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPageDef.ResumeLayout(false);
            this.tabPageDef.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabPageNotes.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);				
		}
		#endregion

        #region Controls

        private System.ComponentModel.IContainer components;

        private DalteRia.DalteRiaField fldMODDESC;
		private DalteRia.DalteRiaField fldLASTMODIFDATE;
		private DalteRia.DalteRiaStat staLASTMODIFDATE;
		private DalteRia.DalteRiaField fldCREATIONDATE;
		private DalteRia.DalteRiaStat staCREATIONDATE;
		private DalteRia.DalteRiaField fldAUTHOR;
		private DalteRia.DalteRiaStat staAUTHOR;
		private DalteRia.DalteRiaField fldMODTYPE;
		private DalteRia.DalteRiaStat staMODTYPE;
		private DalteRia.DalteRiaField fldMODFULLNAME;
		private DalteRia.DalteRiaStat staMODFULLNAME;
		private DalteRia.DalteRiaField fldMODNAMECASE;
		private DalteRia.DalteRiaStat staMODNAMECASE;
		private DalteRia.DalteRiaField fldSECTFULLPATH;
		private DalteRia.DalteRiaField fldAPPSYSTNAME;
		
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPageDef;
        private System.Windows.Forms.TabPage tabPageNotes;
        private DalteRia.Framework.Window.RowsetTreeDefNodeToolbar tbSystem;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnCompare;
        private System.Windows.Forms.Button btnSecurity;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.Button btnImport;
        private System.Windows.Forms.Button btnCheckIn;
        private System.Windows.Forms.Button btnUndoCheckOut;
        private System.Windows.Forms.Button btnCheckOut;
        private DalteRia.Toolkit.Window.IndicatorFieldFilled indicatorFldModNotes;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private DalteRia.Toolkit.Window.FldLinkLabel staLinkAPPSYSTNAME;
        private DalteRia.Toolkit.Window.FldLinkLabel staLinkSECTFULLPATH;
        #endregion

    }
}
