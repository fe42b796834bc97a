/*
 * Drives the editor pane for one repository section, a SYSTSECTION row, inside a parent repository
 * editor. The constructor binds m_section to the inherited RowsetTree. PostInitV then adds section
 * commands to the parent's shared main bar and context menu and registers them in its command
 * holder, and Dispose removes the bar items and commands under the same name constants. AfterOpenV
 * seeds a new record from the selection buffer, disables duplicate and copy-from, and refreshes
 * the version controls. EnforceSecurity turns each command on or off from the security checks. A
 * toolbar Delete runs the server-side delete in OnBeforeExecuteCmd and cleans up the tree and
 * selection buffer in OnAfterExecuteCmd, using the node text remembered between the two calls.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

using System.ComponentModel;

using sd=DalteRia;
using sdc=DalteRia.Toolkit;
using sdm=DalteRia.Framework.Window;
using sdw=DalteRia.Toolkit.Window;
using sdmh=DalteRia.Toolkit.Window.CmdHolder;

namespace misavia
{
	/// <summary>
	/// Summary description for frmRepEditorChildSection.
	/// </summary>
	public sealed class frmRepEditorChildSection : misavia.frmRepEditorChild
	{
		/// <summary>
		/// Each constant serves at once as the bar item name, the translator key for its text and
		/// the command-holder key. PostInitV adds and Dispose removes by these same strings, so a
		/// changed value must still match in all three places.
		/// </summary>
		private const string EXPORT_SECTION = "miExportSection";
        private const string IMPORT_SECTION = "miImportSection";
        private const string IMPORT_MODULE = "miImportModule";
        private const string IMPORT_PROGRAM = "miImportProgram";
        private const string NEW_PROGRAM = "miItemNewProgram";
        private const string NEW_MODULE = "miItemNewModule";
        private const string COMPARE_SECTION = "miCompareSection";
		
        /// <summary>
        /// Set only by the full constructor, from RowsetTree. With the parameterless constructor it
        /// stays null, and BeforeSaveB then returns false.
        /// </summary>
        private RepSection m_section=null;

        /// <summary>
        /// Holds the text of the tree node selected when a delete succeeded. OnBeforeExecuteCmd
        /// sets it, OnAfterExecuteCmd uses it and resets it to empty. Empty means no delete is
        /// pending, because the matching loop requires Length &gt; 0.
        /// </summary>
        private string m_strLastDeletedSection;

		#region Designer variables declarations
		/// <summary>
		/// Required designer variable.
		/// </summary>
        private Button btnCompatibility;
        /// <summary>
        /// The designer text holds a {0} placeholder that UpdateVersionDisplay fills, after keeping
        /// the template in Tag.
        /// </summary>
        private Label lblCurrentVersion;
        private DalteRia.DalteRiaField fldLASTMODIFDATE;
        private DalteRia.DalteRiaStat staLASTMODIFDATE;
        private DalteRia.DalteRiaField fldSECTCREATION;
        private DalteRia.DalteRiaStat staSECTCREATION;
        private DalteRia.DalteRiaField fldSECTDESC;
        private DalteRia.DalteRiaField fldFATHERSECT;
        private DalteRia.DalteRiaStat staFATHERSECT;
        private DalteRia.DalteRiaField fldSECTFULLNAME;
        private DalteRia.DalteRiaStat staSECTFULLNAME;
        private DalteRia.DalteRiaField fldSECTNAME;
        private DalteRia.DalteRiaStat staSECTNAME;
        private DalteRia.DalteRiaField fldSECTFULLPATH;
        private DalteRia.DalteRiaStat staSECTFULLPATH;
        private DalteRia.DalteRiaField fldAPPSYSTNAME;
		private DalteRia.Toolkit.Window.FldLinkLabel staLinkAPPSYSTNAME;
        private System.Windows.Forms.TabPage tabPageDef;
		private System.Windows.Forms.TabPage tabPageNotes;
		private System.Windows.Forms.TabControl tabSection;
        private DalteRia.Framework.Window.RowsetTreeDefNodeToolbar tbSystemSect;
		private GroupBox groupBox2;
        private GroupBox groupBox1;
        private Button btnCompare;
        private Button btnSecurity;
        private Button btnExport;
        private Button btnImport;
        /// <summary>
        /// Ties the Notes tab page to the SECTDESC field of SYSTSECTION.
        /// </summary>
        private DalteRia.Toolkit.Window.IndicatorFieldFilled indicatorFldModNotes;
		//---------------------------------




        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
		#endregion

		#region Designer code elements
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRepEditorChildSection));
            this.fldLASTMODIFDATE = new DalteRia.DalteRiaField();
            this.staLASTMODIFDATE = new DalteRia.DalteRiaStat();
            this.fldSECTCREATION = new DalteRia.DalteRiaField();
            this.staSECTCREATION = new DalteRia.DalteRiaStat();
            this.fldSECTDESC = new DalteRia.DalteRiaField();
            this.fldFATHERSECT = new DalteRia.DalteRiaField();
            this.staFATHERSECT = new DalteRia.DalteRiaStat();
            this.fldSECTFULLNAME = new DalteRia.DalteRiaField();
            this.staSECTFULLNAME = new DalteRia.DalteRiaStat();
            this.fldSECTNAME = new DalteRia.DalteRiaField();
            this.staSECTNAME = new DalteRia.DalteRiaStat();
            this.fldSECTFULLPATH = new DalteRia.DalteRiaField();
            this.staSECTFULLPATH = new DalteRia.DalteRiaStat();
            this.fldAPPSYSTNAME = new DalteRia.DalteRiaField();
            this.tbSystemSect = new DalteRia.Framework.Window.RowsetTreeDefNodeToolbar();
            this.staLinkAPPSYSTNAME = new DalteRia.Toolkit.Window.FldLinkLabel();
            this.tabSection = new System.Windows.Forms.TabControl();
            this.tabPageDef = new System.Windows.Forms.TabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnCompatibility = new System.Windows.Forms.Button();
            this.lblCurrentVersion = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnCompare = new System.Windows.Forms.Button();
            this.btnSecurity = new System.Windows.Forms.Button();
            this.btnExport = new System.Windows.Forms.Button();
            this.btnImport = new System.Windows.Forms.Button();
            this.tabPageNotes = new System.Windows.Forms.TabPage();
            this.indicatorFldModNotes = new DalteRia.Toolkit.Window.IndicatorFieldFilled(this.components);
            this.panelMain.SuspendLayout();
            this.tabSection.SuspendLayout();
            this.tabPageDef.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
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
            this.panelMain.Controls.Add(this.tabSection);
            this.panelMain.Controls.Add(this.tbSystemSect);
            this.panelMain.Size = new System.Drawing.Size(640, 518);
            // 
            // fldLASTMODIFDATE
            // 
            this.fldLASTMODIFDATE.BackColor = System.Drawing.SystemColors.Window;
            this.fldLASTMODIFDATE.DropDownWidth = 128;
            this.fldLASTMODIFDATE.FieldName = "LASTMODIFDATE";
            this.fldLASTMODIFDATE.Location = new System.Drawing.Point(109, 191);
            this.fldLASTMODIFDATE.Name = "fldLASTMODIFDATE";
            this.fldLASTMODIFDATE.RowsetName = "SYSTSECTION";
            this.fldLASTMODIFDATE.Size = new System.Drawing.Size(128, 21);
            this.fldLASTMODIFDATE.TabIndex = 13;
            this.fldLASTMODIFDATE.TabStop = false;
            // 
            // staLASTMODIFDATE
            // 
            this.staLASTMODIFDATE.AtomType = DalteRia.AtomType.Atom;
            this.staLASTMODIFDATE.ControlType = DalteRia.CtlType.Label;
            this.staLASTMODIFDATE.FieldName = "LASTMODIFDATE";
            this.staLASTMODIFDATE.Location = new System.Drawing.Point(11, 191);
            this.staLASTMODIFDATE.Name = "staLASTMODIFDATE";
            this.staLASTMODIFDATE.Prefix = false;
            this.staLASTMODIFDATE.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.ReadOnly;
            this.staLASTMODIFDATE.RowsetName = "SYSTSECTION";
            this.staLASTMODIFDATE.Size = new System.Drawing.Size(78, 15);
            this.staLASTMODIFDATE.TabIndex = 12;
            this.staLASTMODIFDATE.TabStop = false;
            this.staLASTMODIFDATE.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // fldSECTCREATION
            // 
            this.fldSECTCREATION.BackColor = System.Drawing.SystemColors.Window;
            this.fldSECTCREATION.DropDownWidth = 128;
            this.fldSECTCREATION.FieldName = "SECTCREATION";
            this.fldSECTCREATION.Location = new System.Drawing.Point(109, 164);
            this.fldSECTCREATION.Name = "fldSECTCREATION";
            this.fldSECTCREATION.RowsetName = "SYSTSECTION";
            this.fldSECTCREATION.Size = new System.Drawing.Size(128, 21);
            this.fldSECTCREATION.TabIndex = 11;
            this.fldSECTCREATION.TabStop = false;
            // 
            // staSECTCREATION
            // 
            this.staSECTCREATION.AtomType = DalteRia.AtomType.Atom;
            this.staSECTCREATION.ControlType = DalteRia.CtlType.Label;
            this.staSECTCREATION.FieldName = "SECTCREATION";
            this.staSECTCREATION.Location = new System.Drawing.Point(11, 164);
            this.staSECTCREATION.Name = "staSECTCREATION";
            this.staSECTCREATION.Prefix = false;
            this.staSECTCREATION.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.ReadOnly;
            this.staSECTCREATION.RowsetName = "SYSTSECTION";
            this.staSECTCREATION.Size = new System.Drawing.Size(78, 15);
            this.staSECTCREATION.TabIndex = 10;
            this.staSECTCREATION.TabStop = false;
            this.staSECTCREATION.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // fldSECTDESC
            // 
            this.fldSECTDESC.AutoHScroll = false;
            this.fldSECTDESC.AutoVScroll = true;
            this.fldSECTDESC.BackColor = System.Drawing.SystemColors.Window;
            this.fldSECTDESC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fldSECTDESC.DropDownWidth = 500;
            this.fldSECTDESC.FieldName = "SECTDESC";
            this.fldSECTDESC.Location = new System.Drawing.Point(0, 0);
            this.fldSECTDESC.Multiline = true;
            this.fldSECTDESC.Name = "fldSECTDESC";
            this.fldSECTDESC.RowsetName = "SYSTSECTION";
            this.fldSECTDESC.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.fldSECTDESC.Size = new System.Drawing.Size(632, 470);
            this.fldSECTDESC.TabIndex = 2;
            // 
            // fldFATHERSECT
            // 
            this.fldFATHERSECT.BackColor = System.Drawing.SystemColors.Window;
            this.fldFATHERSECT.DropDownWidth = 500;
            this.fldFATHERSECT.FieldName = "FATHERSECT";
            this.fldFATHERSECT.Location = new System.Drawing.Point(109, 84);
            this.fldFATHERSECT.Name = "fldFATHERSECT";
            this.fldFATHERSECT.RowsetName = "SYSTSECTION";
            this.fldFATHERSECT.Size = new System.Drawing.Size(500, 20);
            this.fldFATHERSECT.TabIndex = 5;
            this.fldFATHERSECT.TabStop = false;
            // 
            // staFATHERSECT
            // 
            this.staFATHERSECT.AtomType = DalteRia.AtomType.Atom;
            this.staFATHERSECT.ControlType = DalteRia.CtlType.Label;
            this.staFATHERSECT.FieldName = "FATHERSECT";
            this.staFATHERSECT.Location = new System.Drawing.Point(11, 84);
            this.staFATHERSECT.Name = "staFATHERSECT";
            this.staFATHERSECT.Prefix = false;
            this.staFATHERSECT.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.ReadOnly;
            this.staFATHERSECT.RowsetName = "SYSTSECTION";
            this.staFATHERSECT.Size = new System.Drawing.Size(78, 14);
            this.staFATHERSECT.TabIndex = 4;
            this.staFATHERSECT.TabStop = false;
            this.staFATHERSECT.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // fldSECTFULLNAME
            // 
            this.fldSECTFULLNAME.BackColor = System.Drawing.SystemColors.Window;
            this.fldSECTFULLNAME.DropDownWidth = 500;
            this.fldSECTFULLNAME.FieldName = "SECTFULLNAME";
            this.fldSECTFULLNAME.Location = new System.Drawing.Point(109, 137);
            this.fldSECTFULLNAME.Name = "fldSECTFULLNAME";
            this.fldSECTFULLNAME.RowsetName = "SYSTSECTION";
            this.fldSECTFULLNAME.Size = new System.Drawing.Size(500, 21);
            this.fldSECTFULLNAME.TabIndex = 9;
            // 
            // staSECTFULLNAME
            // 
            this.staSECTFULLNAME.AtomType = DalteRia.AtomType.Atom;
            this.staSECTFULLNAME.ControlType = DalteRia.CtlType.Label;
            this.staSECTFULLNAME.FieldName = "SECTFULLNAME";
            this.staSECTFULLNAME.Location = new System.Drawing.Point(11, 137);
            this.staSECTFULLNAME.Name = "staSECTFULLNAME";
            this.staSECTFULLNAME.Prefix = false;
            this.staSECTFULLNAME.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.ReadOnly;
            this.staSECTFULLNAME.RowsetName = "SYSTSECTION";
            this.staSECTFULLNAME.Size = new System.Drawing.Size(78, 15);
            this.staSECTFULLNAME.TabIndex = 8;
            this.staSECTFULLNAME.TabStop = false;
            this.staSECTFULLNAME.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // fldSECTNAME
            // 
            this.fldSECTNAME.BackColor = System.Drawing.SystemColors.Window;
            this.fldSECTNAME.DropDownWidth = 200;
            this.fldSECTNAME.FieldName = "SECTNAME";
            this.fldSECTNAME.Location = new System.Drawing.Point(109, 110);
            this.fldSECTNAME.Name = "fldSECTNAME";
            this.fldSECTNAME.RowsetName = "SYSTSECTION";
            this.fldSECTNAME.Size = new System.Drawing.Size(268, 21);
            this.fldSECTNAME.TabIndex = 7;
            this.fldSECTNAME.TabStop = false;
            // 
            // staSECTNAME
            // 
            this.staSECTNAME.AtomType = DalteRia.AtomType.Atom;
            this.staSECTNAME.ControlType = DalteRia.CtlType.Label;
            this.staSECTNAME.FieldName = "SECTNAME";
            this.staSECTNAME.Location = new System.Drawing.Point(11, 110);
            this.staSECTNAME.Name = "staSECTNAME";
            this.staSECTNAME.Prefix = false;
            this.staSECTNAME.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.ReadOnly;
            this.staSECTNAME.RowsetName = "SYSTSECTION";
            this.staSECTNAME.Size = new System.Drawing.Size(78, 15);
            this.staSECTNAME.TabIndex = 6;
            this.staSECTNAME.TabStop = false;
            this.staSECTNAME.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // fldSECTFULLPATH
            // 
            this.fldSECTFULLPATH.BackColor = System.Drawing.SystemColors.Window;
            this.fldSECTFULLPATH.DropDownWidth = 500;
            this.fldSECTFULLPATH.FieldName = "SECTFULLPATH";
            this.fldSECTFULLPATH.Location = new System.Drawing.Point(109, 57);
            this.fldSECTFULLPATH.Name = "fldSECTFULLPATH";
            this.fldSECTFULLPATH.RowsetName = "SYSTSECTION";
            this.fldSECTFULLPATH.Size = new System.Drawing.Size(500, 20);
            this.fldSECTFULLPATH.TabIndex = 3;
            this.fldSECTFULLPATH.TabStop = false;
            // 
            // staSECTFULLPATH
            // 
            this.staSECTFULLPATH.AtomType = DalteRia.AtomType.Atom;
            this.staSECTFULLPATH.ControlType = DalteRia.CtlType.Label;
            this.staSECTFULLPATH.FieldName = "SECTFULLPATH";
            this.staSECTFULLPATH.Location = new System.Drawing.Point(11, 57);
            this.staSECTFULLPATH.Name = "staSECTFULLPATH";
            this.staSECTFULLPATH.Prefix = false;
            this.staSECTFULLPATH.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.ReadOnly;
            this.staSECTFULLPATH.RowsetName = "SYSTSECTION";
            this.staSECTFULLPATH.Size = new System.Drawing.Size(78, 14);
            this.staSECTFULLPATH.TabIndex = 2;
            this.staSECTFULLPATH.TabStop = false;
            this.staSECTFULLPATH.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // fldAPPSYSTNAME
            // 
            this.fldAPPSYSTNAME.BackColor = System.Drawing.SystemColors.Window;
            this.fldAPPSYSTNAME.DropDownWidth = 200;
            this.fldAPPSYSTNAME.FieldName = "APPSYSTNAME";
            this.fldAPPSYSTNAME.Location = new System.Drawing.Point(109, 30);
            this.fldAPPSYSTNAME.Name = "fldAPPSYSTNAME";
            this.fldAPPSYSTNAME.RowsetName = "SYSTSECTION";
            this.fldAPPSYSTNAME.Size = new System.Drawing.Size(268, 20);
            this.fldAPPSYSTNAME.TabIndex = 1;
            this.fldAPPSYSTNAME.TabStop = false;
            // 
            // tbSystemSect
            // 
            this.tbSystemSect.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.tbSystemSect.AutoSize = false;
            this.tbSystemSect.DropDownArrows = true;
            this.tbSystemSect.Location = new System.Drawing.Point(0, 0);
            this.tbSystemSect.Name = "tbSystemSect";
            this.tbSystemSect.RowsetTreeDefNodeHandler = null;
            this.tbSystemSect.ShowToolTips = true;
            this.tbSystemSect.Size = new System.Drawing.Size(640, 22);
            this.tbSystemSect.TabIndex = 0;
            this.tbSystemSect.TextAlign = System.Windows.Forms.ToolBarTextAlign.Right;
            this.tbSystemSect.ToolBarButtonSize = DalteRia.Framework.Window.RowsetTreeDefNodeToolbar.ToolBarSize.Large;
            // 
            // staLinkAPPSYSTNAME
            // 
            this.staLinkAPPSYSTNAME.BindVisible = true;
            this.staLinkAPPSYSTNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("SYSTQUEST", "APPSYSTNAME");
            this.staLinkAPPSYSTNAME.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.staLinkAPPSYSTNAME.Location = new System.Drawing.Point(8, 30);
            this.staLinkAPPSYSTNAME.Name = "staLinkAPPSYSTNAME";
            this.staLinkAPPSYSTNAME.RequiredMode = DalteRia.Toolkit.Window.FldLabel.RequiredModeE.ReadOnly;
            this.staLinkAPPSYSTNAME.Size = new System.Drawing.Size(90, 15);
            this.staLinkAPPSYSTNAME.TabIndex = 0;
            this.staLinkAPPSYSTNAME.TabStop = true;
            this.staLinkAPPSYSTNAME.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnAPPSYSTNAMELinkClicked);
            // 
            // tabSection
            // 
            this.tabSection.Controls.Add(this.tabPageDef);
            this.tabSection.Controls.Add(this.tabPageNotes);
            this.tabSection.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabSection.ImageList = this.images;
            this.tabSection.ItemSize = new System.Drawing.Size(0, 18);
            this.tabSection.Location = new System.Drawing.Point(0, 22);
            this.tabSection.Name = "tabSection";
            this.tabSection.SelectedIndex = 0;
            this.tabSection.Size = new System.Drawing.Size(640, 496);
            this.tabSection.TabIndex = 1;
            // 
            // tabPageDef
            // 
            this.tabPageDef.AutoScroll = true;
            this.tabPageDef.Controls.Add(this.groupBox2);
            this.tabPageDef.Controls.Add(this.groupBox1);
            this.tabPageDef.Controls.Add(this.fldLASTMODIFDATE);
            this.tabPageDef.Controls.Add(this.staFATHERSECT);
            this.tabPageDef.Controls.Add(this.staLinkAPPSYSTNAME);
            this.tabPageDef.Controls.Add(this.fldSECTFULLNAME);
            this.tabPageDef.Controls.Add(this.staLASTMODIFDATE);
            this.tabPageDef.Controls.Add(this.staSECTFULLPATH);
            this.tabPageDef.Controls.Add(this.fldSECTCREATION);
            this.tabPageDef.Controls.Add(this.staSECTFULLNAME);
            this.tabPageDef.Controls.Add(this.fldAPPSYSTNAME);
            this.tabPageDef.Controls.Add(this.staSECTCREATION);
            this.tabPageDef.Controls.Add(this.staSECTNAME);
            this.tabPageDef.Controls.Add(this.fldSECTNAME);
            this.tabPageDef.Controls.Add(this.fldSECTFULLPATH);
            this.tabPageDef.Controls.Add(this.fldFATHERSECT);
            this.tabPageDef.ImageIndex = 0;
            this.tabPageDef.Location = new System.Drawing.Point(4, 22);
            this.tabPageDef.Name = "tabPageDef";
            this.tabPageDef.Size = new System.Drawing.Size(632, 470);
            this.tabPageDef.TabIndex = 0;
            this.tabPageDef.Text = "Definition";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btnCompatibility);
            this.groupBox2.Controls.Add(this.lblCurrentVersion);
            this.groupBox2.Location = new System.Drawing.Point(109, 218);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(342, 46);
            this.groupBox2.TabIndex = 16;
            this.groupBox2.TabStop = false;
            // 
            // btnCompatibility
            // 
            this.btnCompatibility.Location = new System.Drawing.Point(6, 19);
            this.btnCompatibility.Name = "btnCompatibility";
            this.btnCompatibility.Size = new System.Drawing.Size(201, 21);
            this.btnCompatibility.TabIndex = 1;
            this.btnCompatibility.Text = "Change the Version Compatibility...";
            this.btnCompatibility.UseVisualStyleBackColor = true;
            this.btnCompatibility.Click += new System.EventHandler(this.OnChangeCompatibility);
            // 
            // lblCurrentVersion
            // 
            this.lblCurrentVersion.AutoSize = true;
            this.lblCurrentVersion.Location = new System.Drawing.Point(6, 0);
            this.lblCurrentVersion.Name = "lblCurrentVersion";
            this.lblCurrentVersion.Size = new System.Drawing.Size(213, 13);
            this.lblCurrentVersion.TabIndex = 0;
            this.lblCurrentVersion.Text = "This section is currently compatible with: {0}";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnCompare);
            this.groupBox1.Controls.Add(this.btnSecurity);
            this.groupBox1.Controls.Add(this.btnExport);
            this.groupBox1.Controls.Add(this.btnImport);
            this.groupBox1.Location = new System.Drawing.Point(109, 270);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(214, 131);
            this.groupBox1.TabIndex = 17;
            this.groupBox1.TabStop = false;
            // 
            // btnCompare
            // 
            this.btnCompare.Image = ((System.Drawing.Image)(resources.GetObject("btnCompare.Image")));
            this.btnCompare.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCompare.Location = new System.Drawing.Point(6, 13);
            this.btnCompare.Name = "btnCompare";
            this.btnCompare.Size = new System.Drawing.Size(201, 23);
            this.btnCompare.TabIndex = 0;
            this.btnCompare.Text = "Compare Section...";
            this.btnCompare.UseVisualStyleBackColor = true;
            // 
            // btnSecurity
            // 
            this.btnSecurity.Image = ((System.Drawing.Image)(resources.GetObject("btnSecurity.Image")));
            this.btnSecurity.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSecurity.Location = new System.Drawing.Point(6, 100);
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
            this.btnExport.Location = new System.Drawing.Point(6, 71);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(201, 23);
            this.btnExport.TabIndex = 2;
            this.btnExport.Text = "Export Section...";
            this.btnExport.UseVisualStyleBackColor = true;
            // 
            // btnImport
            // 
            this.btnImport.Image = ((System.Drawing.Image)(resources.GetObject("btnImport.Image")));
            this.btnImport.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnImport.Location = new System.Drawing.Point(6, 42);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(201, 23);
            this.btnImport.TabIndex = 1;
            this.btnImport.Text = "Import Section...";
            this.btnImport.UseVisualStyleBackColor = true;
            // 
            // tabPageNotes
            // 
            this.tabPageNotes.AutoScroll = true;
            this.tabPageNotes.Controls.Add(this.fldSECTDESC);
            this.tabPageNotes.ImageIndex = 1;
            this.tabPageNotes.Location = new System.Drawing.Point(4, 22);
            this.tabPageNotes.Name = "tabPageNotes";
            this.tabPageNotes.Size = new System.Drawing.Size(632, 470);
            this.tabPageNotes.TabIndex = 0;
            this.tabPageNotes.Text = "Notes";
            this.tabPageNotes.Visible = false;
            // 
            // indicatorFldModNotes
            // 
            this.indicatorFldModNotes.BindedControl = this.tabPageNotes;
            this.indicatorFldModNotes.FieldFullName = new DalteRia.Toolkit.FldFullName("SYSTSECTION", "SECTDESC");
            // 
            // frmRepEditorChildSection
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(640, 518);
            this.Name = "frmRepEditorChildSection";
            this.Text = "";
            this.panelMain.ResumeLayout(false);
            this.tabSection.ResumeLayout(false);
            this.tabPageDef.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.tabPageNotes.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

        /// <summary>
        /// Designer-only constructor: m_section stays null and the section toolbar buttons are not
        /// initialised.
        /// </summary>
        public frmRepEditorChildSection()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }
        /// <summary>
        /// Passes the "SECTION" item type, the RE_SECTION child kind and the "txtfrmRepSection"
        /// translator form name to the base editor child.
        /// </summary>
        public frmRepEditorChildSection(sd.Application app, sdm.Ext.frmBaseSBEditor repEditor, sdw.ISelectionBufferUI selectionBufferUI, sd.UDA.frmUserDefAttr frmUserDefAttr, sd.Rowset rsSelectionBuffer)
            : base(app, repEditor, selectionBufferUI, frmUserDefAttr, rsSelectionBuffer, "SECTION", RepEditorChildTypeE.RE_SECTION, "txtfrmRepSection")
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // The base sets up RowsetTree, and it must be a RepSection here, or this cast throws
            // InvalidCastException.
            m_section = (RepSection)RowsetTree;


            // Only the buttons are set up here. The toolbar's RowsetTreeDefNodeHandler stays null
            // until InitV assigns it.
            InitSystemToolbarv(tbSystemSect.Buttons);

            // Start with no pending deletion so the prefix match in OnAfterExecuteCmd cannot fire.
            m_strLastDeletedSection = string.Empty;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool bDisposing)
        {
            // Managed cleanup runs only on explicit disposal, not from the finalizer path.
            if (bDisposing)
            {
                // The main bar and command holder belong to the parent editor and outlive this
                // child. Unless PostInitV's items and commands are removed here, the next section
                // child would add them a second time.
                if (m_repEditor != null)
                {
                    //Remove special buttons, and mnu items.
                    sdc.Window.BarCtrl.BarSetMgr barMgr = m_repEditor.MainBar;
                    // Looked up by name, so the parent bar must still contain "mnuMain", "miFile"
                    // and "miTools" at dispose time.
                    DevComponents.DotNetBar.Bar m_barMain = barMgr.Bars["mnuMain"];

                    DevComponents.DotNetBar.ButtonItem file = (DevComponents.DotNetBar.ButtonItem)m_barMain.Items["miFile"];
                    DevComponents.DotNetBar.ButtonItem tools = (DevComponents.DotNetBar.ButtonItem)m_barMain.Items["miTools"];

                    file.SubItems.Remove(frmRepEditorChildSection.NEW_PROGRAM);
                    file.SubItems.Remove(frmRepEditorChildSection.NEW_MODULE);
                    tools.SubItems.Remove(frmRepEditorChildSection.COMPARE_SECTION);
                    tools.SubItems.Remove(frmRepEditorChildSection.EXPORT_SECTION);
                    tools.SubItems.Remove(frmRepEditorChildSection.IMPORT_SECTION);
                    tools.SubItems.Remove(frmRepEditorChildSection.IMPORT_MODULE);
                    tools.SubItems.Remove(frmRepEditorChildSection.IMPORT_PROGRAM);

                    // SECURITY is removed as a command even though it has no main-bar item;
                    // PostInitV registers it for the context menu and the Security button.
                    m_repEditor.m_cmdHolder.RemoveCmd(frmRepEditorChildSection.NEW_PROGRAM);
                    m_repEditor.m_cmdHolder.RemoveCmd(frmRepEditorChildSection.NEW_MODULE);
                    m_repEditor.m_cmdHolder.RemoveCmd(frmRepEditorChildSection.COMPARE_SECTION);
                    m_repEditor.m_cmdHolder.RemoveCmd(frmRepEditorChildSection.EXPORT_SECTION);
                    m_repEditor.m_cmdHolder.RemoveCmd(frmRepEditorChildSection.IMPORT_SECTION);
                    m_repEditor.m_cmdHolder.RemoveCmd(frmRepEditorChildSection.IMPORT_MODULE);
                    m_repEditor.m_cmdHolder.RemoveCmd(frmRepEditorChildSection.IMPORT_PROGRAM);
                    m_repEditor.m_cmdHolder.RemoveCmd(frmRepEditorChildSection.SECURITY);
                }

                // The designer container owns indicatorFldModNotes, which was built with it.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(bDisposing);
        }


        
        /// <summary>
        /// Runs after base.PostInitV and needs m_repEditor's "mnuMain" bar with "miFile" and
        /// "miTools" items. Each new item is named after its constant, and its caption comes from
        /// m_txtTranslator under the same key.
        /// </summary>
        public override void PostInitV()
        {
            base.PostInitV();

            //Initialize special buttons/items
            sdc.Window.BarCtrl.BarSetMgr barMgr = m_repEditor.MainBar;
            DevComponents.DotNetBar.Bar m_barMain = barMgr.Bars["mnuMain"];


            ContextMenu m_ctxFile = m_repEditor.BaseContextMenu;

            //get the parent items
            DevComponents.DotNetBar.ButtonItem file = (DevComponents.DotNetBar.ButtonItem)m_barMain.Items["miFile"];
            DevComponents.DotNetBar.ButtonItem tools = (DevComponents.DotNetBar.ButtonItem)m_barMain.Items["miTools"];

            DevComponents.DotNetBar.ButtonItem miNewProgram = new DevComponents.DotNetBar.ButtonItem(frmRepEditorChildSection.NEW_PROGRAM,
                m_txtTranslator.GetItemText(frmRepEditorChildSection.NEW_PROGRAM, "Text"));


            DevComponents.DotNetBar.ButtonItem miNewModule = new DevComponents.DotNetBar.ButtonItem(frmRepEditorChildSection.NEW_MODULE,
                m_txtTranslator.GetItemText(frmRepEditorChildSection.NEW_MODULE, "Text"));

            DevComponents.DotNetBar.ButtonItem miCompSection = new DevComponents.DotNetBar.ButtonItem(frmRepEditorChildSection.COMPARE_SECTION,
                m_txtTranslator.GetItemText(frmRepEditorChildSection.COMPARE_SECTION, "Text"));
            // BeginGroup makes the compare item start its own group in the Tools menu.
            miCompSection.ImageIndex = 56;
            miCompSection.BeginGroup = true;

            DevComponents.DotNetBar.ButtonItem miExportSection = new DevComponents.DotNetBar.ButtonItem(frmRepEditorChildSection.EXPORT_SECTION,
                m_txtTranslator.GetItemText(frmRepEditorChildSection.EXPORT_SECTION, "Text"));
            DevComponents.DotNetBar.ButtonItem miImportSection = new DevComponents.DotNetBar.ButtonItem(frmRepEditorChildSection.IMPORT_SECTION,
                m_txtTranslator.GetItemText(frmRepEditorChildSection.IMPORT_SECTION, "Text"));
            DevComponents.DotNetBar.ButtonItem miImportModule = new DevComponents.DotNetBar.ButtonItem(frmRepEditorChildSection.IMPORT_MODULE,
                m_txtTranslator.GetItemText(frmRepEditorChildSection.IMPORT_MODULE, "Text"));
            DevComponents.DotNetBar.ButtonItem miImportProgram = new DevComponents.DotNetBar.ButtonItem(frmRepEditorChildSection.IMPORT_PROGRAM,
                m_txtTranslator.GetItemText(frmRepEditorChildSection.IMPORT_PROGRAM, "Text"));
            // The export item starts the import/export group, so the Tools order reads: export,
            // import section, import module, import program, then the separately grouped compare
            // item.
            miExportSection.BeginGroup = true;

            // Inserted at indexes 1 and 2, so the two new-item commands sit right after the first
            // existing File entry.
            file.SubItems.Add(miNewProgram, 1);
            file.SubItems.Add(miNewModule, 2);
            tools.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] { miExportSection, miImportSection, miImportModule, miImportProgram, miCompSection });

            //Standard Context menu
            System.Windows.Forms.MenuItem sx3 = new System.Windows.Forms.MenuItem("-");
            System.Windows.Forms.MenuItem sx4 = new System.Windows.Forms.MenuItem("-");
            System.Windows.Forms.MenuItem sx5 = new System.Windows.Forms.MenuItem("-");
            // Context menu entries copy the translated captions of the bar items, and AfterOpenV
            // likewise matches context entries by caption text.
            System.Windows.Forms.MenuItem miNewProgramc = new System.Windows.Forms.MenuItem(miNewProgram.Text);
            System.Windows.Forms.MenuItem miNewModulec = new System.Windows.Forms.MenuItem(miNewModule.Text);
            System.Windows.Forms.MenuItem miCompSectionc = new System.Windows.Forms.MenuItem(miCompSection.Text);
            System.Windows.Forms.MenuItem miExportSectionc = new System.Windows.Forms.MenuItem(miExportSection.Text);
            System.Windows.Forms.MenuItem miImportSectionc = new System.Windows.Forms.MenuItem(miImportSection.Text);
            System.Windows.Forms.MenuItem miImportModulec = new System.Windows.Forms.MenuItem(miImportModule.Text);
            System.Windows.Forms.MenuItem miImportProgramc = new System.Windows.Forms.MenuItem(miImportProgram.Text);
            System.Windows.Forms.MenuItem miSecurityc = new System.Windows.Forms.MenuItem(m_txtTranslator.GetItemText(frmRepEditorChildSection.SECURITY, "Text"));

            // The two new-item entries mirror the File menu positions. The other entries are
            // appended with "-" separators, grouping import/export, then security, then compare.
            m_ctxFile.MenuItems.Add(1, miNewProgramc);
            m_ctxFile.MenuItems.Add(2, miNewModulec);
            m_ctxFile.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            sx3, miExportSectionc, miImportSectionc, miImportModulec, miImportProgramc, 
            sx4, miSecurityc, sx5, miCompSectionc});


            // New program and new module start enabled only in a frmMultiRepEditor, because their
            // handlers cast m_repEditor to that type. EnforceSecurity re-checks the same
            // condition.
            m_repEditor.m_cmdHolder.AddCmd(frmRepEditorChildSection.NEW_PROGRAM,
                new sdw.CmdHolder.OnCommand(CmdNewProgram),
                (m_repEditor is frmMultiRepEditor) ? CmdHolder.CmdStateE.Enabled : CmdHolder.CmdStateE.Disabled);

            m_repEditor.m_cmdHolder.AddCmd(frmRepEditorChildSection.NEW_MODULE,
                new sdw.CmdHolder.OnCommand(CmdNewModule),
                (m_repEditor is frmMultiRepEditor) ? CmdHolder.CmdStateE.Enabled : CmdHolder.CmdStateE.Disabled);

            m_repEditor.m_cmdHolder.AddCmd(frmRepEditorChildSection.COMPARE_SECTION,
                new sdw.CmdHolder.OnCommand(CmdCompareSection),
                CmdHolder.CmdStateE.Enabled);

            m_repEditor.m_cmdHolder.AddCmd(frmRepEditorChildSection.EXPORT_SECTION,
                new sdw.CmdHolder.OnCommand(CmdExportSection),
                CmdHolder.CmdStateE.Enabled);

            m_repEditor.m_cmdHolder.AddCmd(frmRepEditorChildSection.IMPORT_SECTION,
                new sdw.CmdHolder.OnCommand(CmdImportSection),
                CmdHolder.CmdStateE.Enabled);

            m_repEditor.m_cmdHolder.AddCmd(frmRepEditorChildSection.IMPORT_MODULE,
                new sdw.CmdHolder.OnCommand(CmdImportModule),
                CmdHolder.CmdStateE.Enabled);

            m_repEditor.m_cmdHolder.AddCmd(frmRepEditorChildSection.IMPORT_PROGRAM,
                new sdw.CmdHolder.OnCommand(CmdImportProgram),
                CmdHolder.CmdStateE.Enabled);

            m_repEditor.m_cmdHolder.AddCmd(frmRepEditorChildSection.SECURITY,
                new sdw.CmdHolder.OnCommand(CmdSecurity),
                CmdHolder.CmdStateE.Enabled);

            // Each trigger links one command to all its UI elements (bar item, context entry and,
            // for four commands, a Definition tab button), so a single SetCmdState updates them
            // together. SECURITY has no bar item, only its context entry and btnSecurity.
            m_repEditor.m_cmdHolder.AddTrigger(null, frmRepEditorChildSection.NEW_PROGRAM, miNewProgram, miNewProgramc);
            m_repEditor.m_cmdHolder.AddTrigger(null, frmRepEditorChildSection.NEW_MODULE, miNewModule, miNewModulec);
            m_repEditor.m_cmdHolder.AddTrigger(null, frmRepEditorChildSection.COMPARE_SECTION, miCompSection, miCompSectionc, btnCompare);
            m_repEditor.m_cmdHolder.AddTrigger(null, frmRepEditorChildSection.EXPORT_SECTION, miExportSection, miExportSectionc, btnExport);
            m_repEditor.m_cmdHolder.AddTrigger(null, frmRepEditorChildSection.IMPORT_SECTION, miImportSection, miImportSectionc, btnImport);
            m_repEditor.m_cmdHolder.AddTrigger(null, frmRepEditorChildSection.IMPORT_MODULE, miImportModule, miImportModulec);
            m_repEditor.m_cmdHolder.AddTrigger(null, frmRepEditorChildSection.IMPORT_PROGRAM, miImportProgram, miImportProgramc);
            m_repEditor.m_cmdHolder.AddTrigger(null, frmRepEditorChildSection.SECURITY, miSecurityc, btnSecurity);
            
        }	

        /// <summary>
        /// Shows the primary-key dialog for the given rowset modally, owned by the parent editor.
        /// Returns true only when the dialog closes with OK, and the using block disposes the
        /// dialog either way.
        /// </summary>
        public override bool AskForPrimaryKeyB(sd.Rowset rs)
        {
            //Perform te ask.
            bool bYes = false;
            using (frmRepEditorChildSectionPK frm = new frmRepEditorChildSectionPK(rs))
            {
                bYes = frm.ShowDialog(m_repEditor) == DialogResult.OK;
            }
            return bYes;
        }

        /// <summary>
        /// Runs on each open. It looks up the shared bar items by name and disables duplicate and
        /// copy-from, which this child does not support.
        /// </summary>
        public override void AfterOpenV(sdm.OpenItemModeE eMode)
        {
            System.Windows.Forms.ContextMenu m_ctxMain = m_repEditor.BaseContextMenu;
            
            sdc.Window.BarCtrl.BarSetMgr barMgr = m_repEditor.MainBar;
            DevComponents.DotNetBar.Bar barMain = barMgr.Bars["mnuMain"];
            DevComponents.DotNetBar.Bar m_barCard = barMgr.Bars["barCard"];

            DevComponents.DotNetBar.ButtonItem m_miFile = (DevComponents.DotNetBar.ButtonItem)barMain.Items["miFile"];
            DevComponents.DotNetBar.ButtonItem m_miTools = (DevComponents.DotNetBar.ButtonItem)barMain.Items["miTools"];
            DevComponents.DotNetBar.ButtonItem m_miItemDuplicate = (DevComponents.DotNetBar.ButtonItem)m_barCard.Items["ItemDup"];
            DevComponents.DotNetBar.ButtonItem m_miDupFile = (DevComponents.DotNetBar.ButtonItem)m_miFile.SubItems["ItemDup"];
            DevComponents.DotNetBar.ButtonItem m_miCopyFrom = (DevComponents.DotNetBar.ButtonItem)m_miTools.SubItems[frmRepEditorChild.CMD_COPY_FROM];

            m_miDupFile.Enabled = false;									//Disable duplicate commands
            m_miCopyFrom.Enabled = false;

            // In insert or replace mode the new record takes its SECTNAME and FATHERSECT from the
            // current selection buffer row, so it lands under the same parent section.
            if (eMode == sdm.OpenItemModeE.INSERT_MODE || eMode == sdm.OpenItemModeE.REPLACE_MODE)
            {
                //Retain Section Name and FatherSect when Inserting new items and Replacing existing ones
                sd.FieldDef fldSBSectName = SelectionBufferRowset.RowsetDef.FieldDefs["SECTNAME"];
                sd.FieldDef fldSBFatherSect = SelectionBufferRowset.RowsetDef.FieldDefs["FATHERSECT"];

                fldSECTNAME.FieldDef.Value = fldSBSectName.Value;
                fldFATHERSECT.FieldDef.Value = fldSBFatherSect.Value;
            }

            //Context Menu
            ((DevComponents.DotNetBar.ButtonItem)barMain.Items["miFile"]).SubItems["ItemDup"].Enabled = false;   //Disable duplicate commands
            m_miItemDuplicate.Enabled = false;

            // Context menu items carry no names here, so duplicate and copy-from are found by
            // comparing captions with the bar items' texts. Null entries are skipped.
            foreach (System.Windows.Forms.MenuItem item in m_ctxMain.MenuItems)
            {
                if (item != null && (string.Compare(item.Text, m_miDupFile.Text) == 0 || string.Compare(item.Text, m_miCopyFrom.Text) == 0))
                    item.Enabled = false;
            }

            // The version label and button are refreshed before the base open logic runs.
            UpdateVersionDisplay();
            UpdateVersionState();
            base.AfterOpenV(eMode);
        }

        /// <summary>
        /// Recomputes command states after the base checks. Security, export, delete and update all
        /// require a loaded section line plus the matching permission for the current system and
        /// full path.
        /// </summary>
        protected override void EnforceSecurity()
        {
            base.EnforceSecurity();

            // With zero lines in rsSection, security, export, delete and update are all off.
            // Insert and the new-item commands are still decided by their own checks.
            bool bNotEmpty = m_section.rsSection.LineCount > 0;

            sdProtec.Security security = StudioSecurity;
            sdmh pp = m_repEditor.m_cmdHolder;

            string systemName = CurrentSystemName;
            string strSectionName = CurrentSectFullPath;

            //mod tab, section security
            if (bNotEmpty && security.CanAdminSect(systemName, strSectionName))
                pp.SetCmdState(SECURITY, CmdHolder.CmdStateE.Enabled);
            else
                pp.SetCmdState(SECURITY, CmdHolder.CmdStateE.Disabled);

            //mod tab, export commands
            if (bNotEmpty && security.CanExportSect(systemName, strSectionName))
                pp.SetCmdState(EXPORT_SECTION, CmdHolder.CmdStateE.Enabled);
            else
                pp.SetCmdState(EXPORT_SECTION, CmdHolder.CmdStateE.Disabled);

            //toolbar, delete
            if (bNotEmpty && security.CanDeleteSect(systemName, strSectionName))
            {
                // The "$ROOT." section is never deletable; any other section gets sdAllow.unknown
                // rather than No.
                RowsetTreeDefFramework.AllowDelete = CurrentSectFullPath != "$ROOT." ? sdm.sdAllow.unknown : sdm.sdAllow.No;
            }
            else
            {
                RowsetTreeDefFramework.AllowDelete = sdm.sdAllow.No;
            }

            //toolbar, new
            if (security.CanCreateSect(systemName))
            {
                // Insert depends only on section creation rights for the system, not on the
                // current section or on bNotEmpty.
                RowsetTreeDefFramework.AllowInsert = sdm.sdAllow.unknown;
            }
            else
            {
                RowsetTreeDefFramework.AllowInsert = sdm.sdAllow.No;
            }


            //File-New Menus
            if ((m_repEditor is frmMultiRepEditor) && security.CanCreatePrg(systemName, strSectionName))
                pp.SetCmdState(NEW_PROGRAM, CmdHolder.CmdStateE.Enabled);
            else
                pp.SetCmdState(NEW_PROGRAM, CmdHolder.CmdStateE.Disabled);

            // New module is enabled if the user may create either public or global modules in this
            // section, and only in a frmMultiRepEditor.
            if ((m_repEditor is frmMultiRepEditor) && (security.CanCreatePubMod(systemName, strSectionName) || security.CanCreateGlbMod(systemName, strSectionName)))
                pp.SetCmdState(NEW_MODULE, CmdHolder.CmdStateE.Enabled);
            else
                pp.SetCmdState(NEW_MODULE, CmdHolder.CmdStateE.Disabled);


            // The whole pane is editable only when a line is loaded and CanUpdateSect allows it.
            SetReadOnlyState(bNotEmpty && security.CanUpdateSect(systemName, strSectionName));
        }

        /// <summary>
        /// Shows the section's compatibility level by formatting the label template.
        /// </summary>
        private void UpdateVersionDisplay()
        {
            // On first use the designer template is kept in Tag. Later calls format from Tag,
            // because the visible text no longer contains {0} once substituted.
            if (lblCurrentVersion.Tag == null)
            {
                lblCurrentVersion.Tag = lblCurrentVersion.Text;
            }

            // The translator returns a comma-separated list. The compatibility value indexes it,
            // so it must be below the entry count: for "A,B,C" and a value of 1 the label shows B.
            string strCompatibilityDescr = m_txtTranslator.GetItemText("cbxCompatibility", "Items");
            string[] compatibilityDescr = strCompatibilityDescr.Split(new char[] { ',' });

            lblCurrentVersion.Text = string.Format(lblCurrentVersion.Tag.ToString(),
                compatibilityDescr[(int)StudioSecurity.GetSectionCompatbility(this.CurrentSystemName, this.CurrentSectFullPath)]);
        }

        /// <summary>
        /// Enables the compatibility button only when all of these hold: the user name is not
        /// "$SUPERUSER" (compared case-insensitively), the user may update this section, and the
        /// row is already stored rather than Inserted or Replaced. It is called after open and
        /// after every toolbar command.
        /// </summary>
        private void UpdateVersionState()
        {
          btnCompatibility.Enabled = string.Compare(m_app.UserName, "$SUPERUSER", true ) != 0 
              && StudioSecurity.CanUpdateSect(this.CurrentSystemName, this.CurrentSectFullPath)
              && RowsetTreeDefFramework.Rowset.LineState != sd.LineState.Inserted 
              && RowsetTreeDefFramework.Rowset.LineState != sd.LineState.Replaced;
        }

		/// <summary>
		/// Applies the editable state to the base fields and then to this pane's extras: the
		/// framework update permission, the system link, the compare command and the field
		/// configuration. When read-only, the node's rowset definitions are ignored by
		/// EditorFieldConfiguration.
		/// </summary>
		protected override void SetReadOnlyState(bool bEnabled)
		{
			base.SetReadOnlyState(bEnabled);
			//Update Child fields' readonly state
            RowsetTreeDefFramework.AllowUpdate = bEnabled ? sdm.sdAllow.Yes : sdm.sdAllow.No;
			staLinkAPPSYSTNAME.Enabled = bEnabled;
			m_repEditor.m_cmdHolder.SetCmdState(COMPARE_SECTION, bEnabled? CmdHolder.CmdStateE.Enabled : CmdHolder.CmdStateE.Disabled);
			EditorFieldConfiguration.IgnoreRowsetDefs(!bEnabled, RowsetTreeDefFramework.RowsetTreeDefNode.RowsetDef);
		}

        //------------------------------------
		public override void InitV()
        {
			// The section toolbar gets its handler only after base.InitV has created
			// RowsetTreeDefFramework.
			base.InitV();

			//Field initializations.
			tbSystemSect.RowsetTreeDefNodeHandler = RowsetTreeDefFramework;
		}
		
		/// <summary>
		/// Only Delete gets special handling, and that branch returns without calling the base, so
		/// the base never sees a Delete. All other commands go straight to the base.
		/// </summary>
		protected override void OnBeforeExecuteCmd(object sender, sdm.RowsetTreeDefNodeHandler.ExecuteCmdEventArgs e)
        {
            //Execute Special Commands
            switch (e.Cmd)
            {
                case sdm.sdToolbarCmd.Delete:
			        // An unsaved (Inserted) row or a missing section skips the server delete, and
			        // the command is not cancelled.
			        if(m_section != null && m_section.rsSection.LineState != sd.LineState.Inserted)
			        {
				        // The root section cannot be deleted: an error is logged against this
				        // window and the command is cancelled.
				        if(fldSECTFULLPATH.FieldDef.Value == "$ROOT.")
                        {
					        string strTheMsg = m_app.GetAtomText("UNABLE_TO_DELETE_$ROOT", sd.AtomType.ERROR_MESSAGE);
					        m_app.Errors.Add(0, sd.ErrorLevel.ERROR, strTheMsg, RowsetTree.RowsetTreeDef.Name,
						        sd.ObjType.WINDOW, RowsetTree);
					        e.Cancel = true;
				        }
				        else
				        {
					        // Deletes the section on the server with a commit prompt and Rep.ALL;
					        // a return of 0 means success.
					        if(m_app.DataConnection.DeleteSection(fldAPPSYSTNAME.FieldDef.Value, fldSECTFULLPATH.FieldDef.Value, 
						        sd.Commit.PROMPT, sd.Rep.ALL) == 0)
					        {
						        // Marking the row Inserted means a repeated Delete skips the
						        // server call, and UpdateVersionState disables the compatibility
						        // button.
						        m_section.rsSection.LineState = sd.LineState.Inserted;
						        
                                if (m_repEditor is frmMultiRepEditor)
                                {
                                    SCRepTreeView RepTreeView = (m_repEditor as frmMultiRepEditor).RepTreeView;
                                    // Keeps the selected node's text so OnAfterExecuteCmd can find
                                    // the matching tree entries.
                                    m_strLastDeletedSection = RepTreeView.SelectedNode.Text;
                                }
					        }
					        else
					        {
						        // Any non-zero result, including a declined prompt, cancels the
						        // toolbar delete.
						        e.Cancel = true;
					        }
				        }
			        }
                    return;
            }
			base.OnBeforeExecuteCmd(sender, e);
		}
        /// <summary>
        /// The version button is refreshed after every command, since a delete or save changes the
        /// row's line state.
        /// </summary>
        protected override void OnAfterExecuteCmd(object sender, sdm.RowsetTreeDefNodeHandler.ExecuteCmdEventArgs e)
        {
            UpdateVersionState();

            if (e.Cmd == sdm.sdToolbarCmd.Delete)
            {
                if (m_repEditor is frmMultiRepEditor)
                {
                    SCRepTreeView RepTreeView = (m_repEditor as frmMultiRepEditor).RepTreeView;

                    // Scans the siblings of the selected node. Each one whose text starts with the
                    // remembered name is selected and removed from the selection buffer. The match
                    // is by prefix: a stored "Sales" also matches a sibling "SalesArchive".
                    TreeNode parentNode = RepTreeView.SelectedNode.Parent;
                    foreach (TreeNode section in parentNode.Nodes)
                    {
                        if (m_strLastDeletedSection.Length > 0 && section.Text.StartsWith(m_strLastDeletedSection))
                        {
                            RepTreeView.SelectedNode = section;
                            m_selectionBufferUI.DeleteItemFromSelectionBuffer(true);
                        }
                    }

                    // Cleared so a later Delete that did not reach the server delete matches
                    // nothing.
                    m_strLastDeletedSection = string.Empty;
                }
                else
                {
                    // Outside the multi-item editor there is no tree to clean up, so the whole
                    // form is refreshed instead.
                    m_repEditor.FormRefresh();
                }
            }

            base.OnAfterExecuteCmd(sender, e);
        }

        /// <summary>
        /// Creates a program under this section via the TREEPRG rowset definition, after
        /// EnsureSavedState succeeds. It depends on m_repEditor being a frmMultiRepEditor, which is
        /// the only case where the command is enabled.
        /// </summary>
        private void CmdNewProgram()
        {
            if (EnsureSavedState())
            {
                (m_repEditor as frmMultiRepEditor).CreateChildItem(m_app.RowsetDefs["TREEPRG"]);
            }
        }

        /// <summary>
        /// Same flow as CmdNewProgram, but with the TREEMOD rowset definition.
        /// </summary>
        private void CmdNewModule()
        {
            if (EnsureSavedState())
            {
                (m_repEditor as frmMultiRepEditor).CreateChildItem(m_app.RowsetDefs["TREEMOD"]);
            }
        }

        /// <summary>
        /// Returns the section's own validation result, or false when no section is bound.
        /// </summary>
        public override bool BeforeSaveB()
        {
            bool res = false;

			if( m_section!= null )
			{
				res = m_section.ValidateBeforeSave();
			}

            return res;
		}
		
		/// <summary>
		/// Forwards to the static importer with this pane's application, editor and framework
		/// handler.
		/// </summary>
		private void CmdImportSection()
		{
			frmRepEditorChildSection.ImportSection(m_app, m_repEditor, RowsetTreeDefFramework);
		}
		/// <summary>
		/// Imports a section into frmRep
		/// </summary>
		/// <param name="app">the app.</param>
		/// <param name="frmRep">form editor whose section is to be imported.</param>
		public static void ImportSection(sd.Application app, sdm.Ext.frmBaseSBEditor frmRep, sdm.RowsetTreeDefHandlerForSelectionBuffer rstdFwk)
		{
			if(!rstdFwk.IsDirtyB())
			{
				// Called with an empty string and Rep.NONE. 0 refreshes the form, 47 shows the
				// protection-violation message, 71, 89 and -1 show nothing, and any other code
				// shows the generic error plus SCUtil's description.
				int iSuccess = app.DataConnection.ImportSection("", sd.Rep.NONE);
				if(iSuccess == 0)
				{
					frmRep.FormRefresh();
				}
				else if(iSuccess == 47)
				{
					System.Windows.Forms.MessageBox.Show(app.GetAtomText("ERR_CANNOT_IMPORT_SECTION_PROTEC_VIOLATION",
						sd.AtomType.ERROR_MESSAGE),
						app.GetAtomText("txtPrgTitle", sd.AtomType.APP_TOOLBAR_ITEM),
						System.Windows.Forms.MessageBoxButtons.OK);
				}
				else if(iSuccess == 71 || iSuccess == 89)
				{
					//Do nothing, contine and go out.
				}
				else if(iSuccess != -1)
				{
					System.Windows.Forms.MessageBox.Show(app.GetAtomText("ERR_CANNOT_IMPORT_SECTION", 
						sd.AtomType.ERROR_MESSAGE)+" "+SCUtil.GetErrorDescription(iSuccess),
						app.GetAtomText("txtPrgTitle", sd.AtomType.APP_TOOLBAR_ITEM),
						System.Windows.Forms.MessageBoxButtons.OK);
				}
			}
			else
			{
				System.Windows.Forms.MessageBox.Show(app.GetAtomText("ERR_COMPLETE_IMPORT_SECTION", 
					sd.AtomType.ERROR_MESSAGE),
					app.GetAtomText("txtPrgTitle", sd.AtomType.APP_TOOLBAR_ITEM),
					System.Windows.Forms.MessageBoxButtons.OK);
			}
		}
		/// <summary>
		/// Reuses the module importer with this pane's handler, so the same unsaved-changes rule
		/// applies there.
		/// </summary>
		private void CmdImportModule()
		{
			frmRepEditorChildModule.ImportModule(m_app, m_repEditor, RowsetTreeDefFramework);
		}
		/// <summary>
		/// Reuses the program importer in the same way.
		/// </summary>
		private void CmdImportProgram()
		{
            frmRepEditorChildProgram.ImportProgram(m_app, m_repEditor, RowsetTreeDefFramework);
		}
		/// <summary>
		/// Exports the current system and section path with an empty string and Rep.NONE, but only
		/// when nothing is unsaved; otherwise it shows a message. The export call's return value is
		/// not checked.
		/// </summary>
		private void CmdExportSection()
		{
			if(!RowsetTreeDefFramework.IsDirtyB())
			{
				m_app.DataConnection.ExportSection(fldAPPSYSTNAME.FieldDef.Value, fldSECTFULLPATH.FieldDef.Value, "", sd.Rep.NONE);
			}
			else
			{
				System.Windows.Forms.MessageBox.Show(m_app.GetAtomText("ERR_COMPLETE_EXPORT_SECTION", sd.AtomType.ERROR_MESSAGE),
					m_app.GetAtomText("txtPrgTitle", sd.AtomType.APP_TOOLBAR_ITEM),
					System.Windows.Forms.MessageBoxButtons.OK);
			}
		}

        /// <summary>
        /// Compares only after EnsureSavedState succeeds. It passes the connection, user, current
        /// system and section full path to the delta viewer, plus the main form's SQL design mode.
        /// </summary>
        private void CmdCompareSection()
        {
            if( EnsureSavedState() )
            {
                //Call Section delta
                Delta.DeltaFormsManager.ShowDelta(m_repEditor, m_app.ConnectionName, m_app.UserName, "", CurrentSystemName,
                    CurrentSectFullPath, null, null, frmMain.SQLDesignMode);
            }
        }
        //-------------------------------------------------------------------
        // EVENT HANDLERS
        //-------------------------------------------------------------------
		private void OnDESCLinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// Opens the memo editor on the SECTDESC field.
			fldSECTDESC.FieldDef.PopupMemoEditor();
		}
		private void OnAPPSYSTNAMELinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// Opens the system dialog for the system named in APPSYSTNAME, with the parent editor
			// passed for both editor arguments.
			frmSingleRepEditor.ShowSystemDialog(m_repEditor, m_repEditor, fldAPPSYSTNAME.FieldDef.Value);
		}

        /// <summary>
        /// Opens the version dialog on this section. The label is reformatted only when the dialog
        /// returns OK, and the using block disposes the dialog.
        /// </summary>
        private void OnChangeCompatibility(object sender, EventArgs e)
        {
            using (frmSectionVersion frm = new frmSectionVersion(m_txtTranslator, StudioSecurity, this.m_section))
            {
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    UpdateVersionDisplay();
                }
            }
        }

    }
}
