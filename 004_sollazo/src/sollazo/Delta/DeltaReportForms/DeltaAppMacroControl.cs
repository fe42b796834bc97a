/*
 * A form control that shows one DELTAAPPMACRO record, with context fields from the DELTASYS,
 * DELTASECTION and DeltaProgram rowsets, each bound through its RowsetName and FieldName. The
 * constructor builds every control through InitializeComponent. OnLoad runs the base load first,
 * then connects the shortcut editor to the hidden MACROACCKEY field. Clicking the link above the
 * SQL command box passes that field's definition to the base class for a text comparison.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using DalteRia;
using DalteRia.Toolkit;
using DalteRia.Toolkit.Window;
using DalteRia.Framework.Window;

 
namespace sollazo.Delta.DeltaReportForms
{
	public class DeltaAppMacroControl : sollazo.Delta.DeltaReportForms.DeltaReportBaseControl
	{
		#region Private member data

		private System.ComponentModel.IContainer components;


		#endregion

		#region Protected member data

		private System.Windows.Forms.GroupBox grpDeltaAppMacro;
		private DalteRia.DalteRiaField fldMACROSQLCMD;
		private System.Windows.Forms.GroupBox grpAccess;
		private DalteRia.DalteRiaField fldMACROACCESS;
		private DalteRia.DalteRiaStat staMACROACCESS;
		private DalteRia.DalteRiaField fldMACRORELNAME;
		private DalteRia.DalteRiaStat staMACRORELNAME;
		private System.Windows.Forms.GroupBox gbShortcut;
		private ShortcutUI ctlMACROACCKEY;
		private DalteRia.DalteRiaField fldROWSETTREENAME;
		private DalteRia.DalteRiaField fldLANGUE;
		private DalteRia.DalteRiaStat staMACROUNIQUENAME;
		private DalteRia.DalteRiaField fldMACROUNIQUENAME;
		private DalteRia.DalteRiaStat staMACRONAME;
		private DalteRia.DalteRiaField fldMACRONAME;
		private DalteRia.DalteRiaStat staLANGLIST;
		private DalteRia.DalteRiaStat staMACRODESC;
		private DalteRia.DalteRiaField fldAPPNAME;
		private DalteRia.DalteRiaStat staAPPNAME;
		private DalteRia.DalteRiaField fldSECTFULLPATH;		
		private DalteRia.DalteRiaField fldAPPSYSTNAME;
		private DalteRia.DalteRiaField fldMACRODESC;
		private DalteRia.DalteRiaStat staROWSETTREENAME;
		private DalteRia.DalteRiaStat dalteRiaStat1;
		private DalteRia.DalteRiaStat dalteRiaStat2;
		private DalteRia.Toolkit.Window.FldLinkLabel fldLinkLabelMACROSQLCMD;
		private DalteRia.DalteRiaField fldMACROACCKEY;

		#endregion

		#region Constructors 
		public DeltaAppMacroControl(ControlTextTranslator translator, bool bSQLD)
            : base(translator)
		{
			InitializeComponent();
		}


		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			// InitializeComponent leaves fldAccelerationKey null, so the shortcut editor receives
			// the hidden field's definition only here.
			this.ctlMACROACCKEY.fldAccelerationKey = this.fldMACROACCKEY.FieldDef;
		}

		#endregion

		#region IMultiControlForm Members

		/// <summary>
		/// Hands the base class the MACROUNIQUENAME field as this form's key control.
		/// </summary>
		protected override Control GetKeyField()
		{
			return this.fldMACROUNIQUENAME;
		}

		#endregion

		#region	Event Handlers

		private void fldLinkLabelMACROSQLCMD_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			RaiseTextComparisonEvent(this.fldMACROSQLCMD.FieldDef);
		}
	
		#endregion
		
		#region Component Designer generated code


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// InitializeComponent never assigns components, so it can be null, and this check
			// skips disposing it.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Layout is suspended on the control and its three group boxes while children are added
		/// and placed, then resumed at the end.
		/// </summary>
		private void InitializeComponent()
		{
			this.grpDeltaAppMacro = new System.Windows.Forms.GroupBox();
			this.fldMACROACCKEY = new DalteRia.DalteRiaField();
			this.fldLinkLabelMACROSQLCMD = new DalteRia.Toolkit.Window.FldLinkLabel();
			this.dalteRiaStat2 = new DalteRia.DalteRiaStat();
			this.dalteRiaStat1 = new DalteRia.DalteRiaStat();
			this.fldMACROSQLCMD = new DalteRia.DalteRiaField();
			this.grpAccess = new System.Windows.Forms.GroupBox();
			this.fldMACROACCESS = new DalteRia.DalteRiaField();
			this.staMACROACCESS = new DalteRia.DalteRiaStat();
			this.fldMACRORELNAME = new DalteRia.DalteRiaField();
			this.staMACRORELNAME = new DalteRia.DalteRiaStat();
			this.gbShortcut = new System.Windows.Forms.GroupBox();
			this.ctlMACROACCKEY = new ShortcutUI();
			this.fldROWSETTREENAME = new DalteRia.DalteRiaField();
			this.fldLANGUE = new DalteRia.DalteRiaField();
			this.staMACROUNIQUENAME = new DalteRia.DalteRiaStat();
			this.fldMACROUNIQUENAME = new DalteRia.DalteRiaField();
			this.staMACRONAME = new DalteRia.DalteRiaStat();
			this.fldMACRONAME = new DalteRia.DalteRiaField();
			this.staLANGLIST = new DalteRia.DalteRiaStat();
			this.staMACRODESC = new DalteRia.DalteRiaStat();
			this.fldAPPNAME = new DalteRia.DalteRiaField();
			this.staAPPNAME = new DalteRia.DalteRiaStat();
			this.fldSECTFULLPATH = new DalteRia.DalteRiaField();
			this.fldAPPSYSTNAME = new DalteRia.DalteRiaField();
			this.fldMACRODESC = new DalteRia.DalteRiaField();
			this.staROWSETTREENAME = new DalteRia.DalteRiaStat();
			this.grpDeltaAppMacro.SuspendLayout();
			this.grpAccess.SuspendLayout();
			this.gbShortcut.SuspendLayout();
			this.SuspendLayout();
			// 
			// grpDeltaAppMacro
			// 
			this.grpDeltaAppMacro.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
			this.grpDeltaAppMacro.Controls.Add(this.fldMACROACCKEY);
			this.grpDeltaAppMacro.Controls.Add(this.fldLinkLabelMACROSQLCMD);
			this.grpDeltaAppMacro.Controls.Add(this.dalteRiaStat2);
			this.grpDeltaAppMacro.Controls.Add(this.dalteRiaStat1);
			this.grpDeltaAppMacro.Controls.Add(this.fldMACROSQLCMD);
			this.grpDeltaAppMacro.Controls.Add(this.grpAccess);
			this.grpDeltaAppMacro.Controls.Add(this.gbShortcut);
			this.grpDeltaAppMacro.Controls.Add(this.fldROWSETTREENAME);
			this.grpDeltaAppMacro.Controls.Add(this.fldLANGUE);
			this.grpDeltaAppMacro.Controls.Add(this.staMACROUNIQUENAME);
			this.grpDeltaAppMacro.Controls.Add(this.fldMACROUNIQUENAME);
			this.grpDeltaAppMacro.Controls.Add(this.staMACRONAME);
			this.grpDeltaAppMacro.Controls.Add(this.fldMACRONAME);
			this.grpDeltaAppMacro.Controls.Add(this.staLANGLIST);
			this.grpDeltaAppMacro.Controls.Add(this.staMACRODESC);
			this.grpDeltaAppMacro.Controls.Add(this.fldAPPNAME);
			this.grpDeltaAppMacro.Controls.Add(this.staAPPNAME);
			this.grpDeltaAppMacro.Controls.Add(this.fldSECTFULLPATH);
			this.grpDeltaAppMacro.Controls.Add(this.fldAPPSYSTNAME);
			this.grpDeltaAppMacro.Controls.Add(this.fldMACRODESC);
			this.grpDeltaAppMacro.Controls.Add(this.staROWSETTREENAME);
			this.grpDeltaAppMacro.Location = new System.Drawing.Point(14, 14);
			this.grpDeltaAppMacro.Name = "grpDeltaAppMacro";
			this.grpDeltaAppMacro.Size = new System.Drawing.Size(469, 482);
			this.grpDeltaAppMacro.TabIndex = 3;
			this.grpDeltaAppMacro.TabStop = false;
            this.grpDeltaAppMacro.Text = "DeltaAppMacro";
			// 
			// fldMACROACCKEY
			// 
			this.fldMACROACCKEY.BackColor = System.Drawing.SystemColors.Window;
			this.fldMACROACCKEY.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.fldMACROACCKEY.DropDownWidth = 174;
			this.fldMACROACCKEY.FieldName = "MACROACCKEY";
			this.fldMACROACCKEY.Location = new System.Drawing.Point(272, 159);
			this.fldMACROACCKEY.Name = "fldMACROACCKEY";
			this.fldMACROACCKEY.RowsetName = "DELTAAPPMACRO";
			this.fldMACROACCKEY.Size = new System.Drawing.Size(183, 22);
			this.fldMACROACCKEY.TabIndex = 46;
			this.fldMACROACCKEY.Visible = false;
			// 
			// fldLinkLabelMACROSQLCMD
			// 
			this.fldLinkLabelMACROSQLCMD.BindVisible = true;
			this.fldLinkLabelMACROSQLCMD.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAAPPMACRO", "MACROSQLCMD");
			this.fldLinkLabelMACROSQLCMD.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.fldLinkLabelMACROSQLCMD.Location = new System.Drawing.Point(6, 376);
			this.fldLinkLabelMACROSQLCMD.Name = "fldLinkLabelMACROSQLCMD";
			this.fldLinkLabelMACROSQLCMD.Size = new System.Drawing.Size(162, 13);
			this.fldLinkLabelMACROSQLCMD.TabIndex = 45;
			this.fldLinkLabelMACROSQLCMD.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.fldLinkLabelMACROSQLCMD_LinkClicked);
			// 
			// dalteRiaStat2
			// 
			this.dalteRiaStat2.AtomType = DalteRia.AtomType.UNDEFINED;
			this.dalteRiaStat2.ControlType = DalteRia.CtlType.StaticText;
			this.dalteRiaStat2.FieldName = "SECTFULLPATH";
			this.dalteRiaStat2.Location = new System.Drawing.Point(9, 45);
			this.dalteRiaStat2.Name = "dalteRiaStat2";
			this.dalteRiaStat2.Prefix = false;
			this.dalteRiaStat2.RowsetName = "DELTASECTION";
			this.dalteRiaStat2.Size = new System.Drawing.Size(96, 16);
			this.dalteRiaStat2.TabIndex = 43;
			this.dalteRiaStat2.TabStop = false;
			this.dalteRiaStat2.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// dalteRiaStat1
			// 
			this.dalteRiaStat1.AtomType = DalteRia.AtomType.UNDEFINED;
			this.dalteRiaStat1.ControlType = DalteRia.CtlType.StaticText;
			this.dalteRiaStat1.FieldName = "APPSYSTNAME";
			this.dalteRiaStat1.Location = new System.Drawing.Point(9, 16);
			this.dalteRiaStat1.Name = "dalteRiaStat1";
			this.dalteRiaStat1.Prefix = false;
			this.dalteRiaStat1.RowsetName = "DELTASYS";
			this.dalteRiaStat1.Size = new System.Drawing.Size(96, 16);
			this.dalteRiaStat1.TabIndex = 42;
			this.dalteRiaStat1.TabStop = false;
			this.dalteRiaStat1.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// fldMACROSQLCMD
			// 
			this.fldMACROSQLCMD.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right) 
            | System.Windows.Forms.AnchorStyles.Top)));
			this.fldMACROSQLCMD.AutoHScroll = false;
			this.fldMACROSQLCMD.AutoVScroll = true;
			this.fldMACROSQLCMD.BackColor = System.Drawing.SystemColors.Window;
			this.fldMACROSQLCMD.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.fldMACROSQLCMD.DropDownWidth = 480;
			this.fldMACROSQLCMD.FieldName = "MACROSQLCMD";
			this.fldMACROSQLCMD.Location = new System.Drawing.Point(6, 392);
			this.fldMACROSQLCMD.Multiline = true;
			this.fldMACROSQLCMD.Name = "fldMACROSQLCMD";
			this.fldMACROSQLCMD.RowsetName = "DELTAAPPMACRO";
			this.fldMACROSQLCMD.Size = new System.Drawing.Size(457, 84);
			this.fldMACROSQLCMD.TabIndex = 41;
			// 
			// grpAccess
			// 
			this.grpAccess.Controls.Add(this.fldMACROACCESS);
			this.grpAccess.Controls.Add(this.staMACROACCESS);
			this.grpAccess.Controls.Add(this.fldMACRORELNAME);
			this.grpAccess.Controls.Add(this.staMACRORELNAME);
			this.grpAccess.Location = new System.Drawing.Point(107, 299);
			this.grpAccess.Name = "grpAccess";
			this.grpAccess.Size = new System.Drawing.Size(298, 74);
			this.grpAccess.TabIndex = 39;
			this.grpAccess.TabStop = false;
			// 
			// fldMACROACCESS
			// 
			this.fldMACROACCESS.BackColor = System.Drawing.SystemColors.Window;
			this.fldMACROACCESS.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.fldMACROACCESS.DropDownWidth = 176;
			this.fldMACROACCESS.FieldName = "MACROACCESS";
			this.fldMACROACCESS.Location = new System.Drawing.Point(115, 18);
			this.fldMACROACCESS.Name = "fldMACROACCESS";
			this.fldMACROACCESS.RowsetName = "DELTAAPPMACRO";
			this.fldMACROACCESS.Size = new System.Drawing.Size(173, 22);
			this.fldMACROACCESS.TabIndex = 1;
			// 
			// staMACROACCESS
			// 
			this.staMACROACCESS.AtomType = DalteRia.AtomType.UNDEFINED;
			this.staMACROACCESS.ControlType = DalteRia.CtlType.StaticText;
			this.staMACROACCESS.FieldName = "MACROACCESS";
			this.staMACROACCESS.Location = new System.Drawing.Point(8, 18);
			this.staMACROACCESS.Name = "staMACROACCESS";
			this.staMACROACCESS.Prefix = false;
			this.staMACROACCESS.RowsetName = "DELTAAPPMACRO";
			this.staMACROACCESS.Size = new System.Drawing.Size(78, 16);
			this.staMACROACCESS.TabIndex = 0;
			this.staMACROACCESS.TabStop = false;
			this.staMACROACCESS.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// fldMACRORELNAME
			// 
			this.fldMACRORELNAME.BackColor = System.Drawing.SystemColors.Window;
			this.fldMACRORELNAME.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.fldMACRORELNAME.DropDownWidth = 174;
			this.fldMACRORELNAME.FieldName = "MACRORELNAME";
			this.fldMACRORELNAME.Location = new System.Drawing.Point(115, 46);
			this.fldMACRORELNAME.Name = "fldMACRORELNAME";
			this.fldMACRORELNAME.RowsetName = "DELTAAPPMACRO";
			this.fldMACRORELNAME.Size = new System.Drawing.Size(173, 22);
			this.fldMACRORELNAME.TabIndex = 3;
			// 
			// staMACRORELNAME
			// 
			this.staMACRORELNAME.AtomType = DalteRia.AtomType.UNDEFINED;
			this.staMACRORELNAME.ControlType = DalteRia.CtlType.StaticText;
			this.staMACRORELNAME.FieldName = "MACRORELNAME";
			this.staMACRORELNAME.Location = new System.Drawing.Point(8, 46);
			this.staMACRORELNAME.Name = "staMACRORELNAME";
			this.staMACRORELNAME.Prefix = false;
			this.staMACRORELNAME.RowsetName = "DELTAAPPMACRO";
			this.staMACRORELNAME.Size = new System.Drawing.Size(108, 19);
			this.staMACRORELNAME.TabIndex = 2;
			this.staMACRORELNAME.TabStop = false;
			this.staMACRORELNAME.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// gbShortcut
			// 
			this.gbShortcut.Controls.Add(this.ctlMACROACCKEY);
			this.gbShortcut.Location = new System.Drawing.Point(107, 243);
			this.gbShortcut.Name = "gbShortcut";
			this.gbShortcut.Size = new System.Drawing.Size(298, 50);
			this.gbShortcut.TabIndex = 38;
			this.gbShortcut.TabStop = false;
			this.gbShortcut.Text = "Shortcut Key";
			// 
			// ctlMACROACCKEY
			// 
			this.ctlMACROACCKEY.AutoSize = true;
			this.ctlMACROACCKEY.ErrorProvider = null;
			this.ctlMACROACCKEY.fldAccelerationKey = null;
			this.ctlMACROACCKEY.Location = new System.Drawing.Point(6, 18);
			this.ctlMACROACCKEY.Name = "ctlMACROACCKEY";
			this.ctlMACROACCKEY.Size = new System.Drawing.Size(286, 27);
			this.ctlMACROACCKEY.TabIndex = 0;
			// 
			// fldROWSETTREENAME
			// 
			this.fldROWSETTREENAME.BackColor = System.Drawing.SystemColors.Window;
			this.fldROWSETTREENAME.DropDownWidth = 200;
			this.fldROWSETTREENAME.FieldName = "CARDNAME";
			this.fldROWSETTREENAME.Location = new System.Drawing.Point(107, 215);
			this.fldROWSETTREENAME.Name = "fldROWSETTREENAME";
			this.fldROWSETTREENAME.RowsetName = "DELTAAPPMACRO";
			this.fldROWSETTREENAME.Size = new System.Drawing.Size(159, 22);
			this.fldROWSETTREENAME.TabIndex = 37;
			// 
			// fldLANGUE
			// 
			this.fldLANGUE.BackColor = System.Drawing.SystemColors.Window;
			this.fldLANGUE.DropDownWidth = 199;
			this.fldLANGUE.FieldName = "LANGUE";
			this.fldLANGUE.Location = new System.Drawing.Point(107, 159);
			this.fldLANGUE.Name = "fldLANGUE";
			this.fldLANGUE.RowsetName = "DELTAAPPMACRO";
			this.fldLANGUE.Size = new System.Drawing.Size(159, 22);
			this.fldLANGUE.TabIndex = 33;
			// 
			// staMACROUNIQUENAME
			// 
			this.staMACROUNIQUENAME.AtomType = DalteRia.AtomType.UNDEFINED;
			this.staMACROUNIQUENAME.ControlType = DalteRia.CtlType.StaticText;
			this.staMACROUNIQUENAME.FieldName = "MACROUNIQUENAME";
			this.staMACROUNIQUENAME.Location = new System.Drawing.Point(9, 103);
			this.staMACROUNIQUENAME.Name = "staMACROUNIQUENAME";
			this.staMACROUNIQUENAME.Prefix = false;
			this.staMACROUNIQUENAME.RowsetName = "DELTAAPPMACRO";
			this.staMACROUNIQUENAME.Size = new System.Drawing.Size(96, 16);
			this.staMACROUNIQUENAME.TabIndex = 28;
			this.staMACROUNIQUENAME.TabStop = false;
			this.staMACROUNIQUENAME.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// fldMACROUNIQUENAME
			// 
			this.fldMACROUNIQUENAME.BackColor = System.Drawing.SystemColors.Window;
			this.fldMACROUNIQUENAME.DropDownWidth = 480;
			this.fldMACROUNIQUENAME.FieldName = "MACROUNIQUENAME";
			this.fldMACROUNIQUENAME.Location = new System.Drawing.Point(107, 103);
			this.fldMACROUNIQUENAME.Name = "fldMACROUNIQUENAME";
			this.fldMACROUNIQUENAME.RowsetName = "DELTAAPPMACRO";
			this.fldMACROUNIQUENAME.Size = new System.Drawing.Size(356, 22);
			this.fldMACROUNIQUENAME.TabIndex = 29;
			// 
			// staMACRONAME
			// 
			this.staMACRONAME.AtomType = DalteRia.AtomType.UNDEFINED;
			this.staMACRONAME.ControlType = DalteRia.CtlType.StaticText;
			this.staMACRONAME.FieldName = "MACRONAME";
			this.staMACRONAME.Location = new System.Drawing.Point(9, 187);
			this.staMACRONAME.Name = "staMACRONAME";
			this.staMACRONAME.Prefix = false;
			this.staMACRONAME.RowsetName = "DELTAAPPMACRO";
			this.staMACRONAME.Size = new System.Drawing.Size(78, 16);
			this.staMACRONAME.TabIndex = 34;
			this.staMACRONAME.TabStop = false;
			this.staMACRONAME.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// fldMACRONAME
			// 
			this.fldMACRONAME.BackColor = System.Drawing.SystemColors.Window;
			this.fldMACRONAME.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.fldMACRONAME.DropDownWidth = 200;
			this.fldMACRONAME.FieldName = "MACRONAME";
			this.fldMACRONAME.Location = new System.Drawing.Point(107, 187);
			this.fldMACRONAME.Name = "fldMACRONAME";
			this.fldMACRONAME.RowsetName = "DELTAAPPMACRO";
			this.fldMACRONAME.Size = new System.Drawing.Size(159, 22);
			this.fldMACRONAME.TabIndex = 35;
			// 
			// staLANGLIST
			// 
			this.staLANGLIST.AtomType = DalteRia.AtomType.UNDEFINED;
			this.staLANGLIST.ControlType = DalteRia.CtlType.StaticText;
			this.staLANGLIST.FieldName = "DEFINEDLANGLIST";
			this.staLANGLIST.Location = new System.Drawing.Point(9, 159);
			this.staLANGLIST.Name = "staLANGLIST";
			this.staLANGLIST.Prefix = false;
			this.staLANGLIST.RowsetName = "DELTAAPPMACRO";
			this.staLANGLIST.Size = new System.Drawing.Size(96, 16);
			this.staLANGLIST.TabIndex = 32;
			this.staLANGLIST.TabStop = false;
			this.staLANGLIST.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// staMACRODESC
			// 
			this.staMACRODESC.AtomType = DalteRia.AtomType.UNDEFINED;
			this.staMACRODESC.ControlType = DalteRia.CtlType.StaticText;
			this.staMACRODESC.FieldName = "MACRODESC";
			this.staMACRODESC.Location = new System.Drawing.Point(9, 131);
			this.staMACRODESC.Name = "staMACRODESC";
			this.staMACRODESC.Prefix = false;
			this.staMACRODESC.RowsetName = "DELTAAPPMACRO";
			this.staMACRODESC.Size = new System.Drawing.Size(78, 16);
			this.staMACRODESC.TabIndex = 30;
			this.staMACRODESC.TabStop = false;
			this.staMACRODESC.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// fldAPPNAME
			// 
			this.fldAPPNAME.BackColor = System.Drawing.SystemColors.Window;
			this.fldAPPNAME.DropDownWidth = 480;
			this.fldAPPNAME.FieldName = "APPNAME";
			this.fldAPPNAME.Location = new System.Drawing.Point(107, 74);
			this.fldAPPNAME.Name = "fldAPPNAME";
			this.fldAPPNAME.RowsetName = "DeltaProgram";
			this.fldAPPNAME.Size = new System.Drawing.Size(356, 22);
			this.fldAPPNAME.TabIndex = 27;
			// 
			// staAPPNAME
			// 
			this.staAPPNAME.AtomType = DalteRia.AtomType.UNDEFINED;
			this.staAPPNAME.ControlType = DalteRia.CtlType.StaticText;
			this.staAPPNAME.FieldName = "APPNAME";
			this.staAPPNAME.Location = new System.Drawing.Point(9, 74);
			this.staAPPNAME.Name = "staAPPNAME";
			this.staAPPNAME.Prefix = false;
			this.staAPPNAME.RowsetName = "DELTAPROGRAM";
			this.staAPPNAME.Size = new System.Drawing.Size(96, 16);
			this.staAPPNAME.TabIndex = 26;
			this.staAPPNAME.TabStop = false;
			this.staAPPNAME.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// fldSECTFULLPATH
			// 
			this.fldSECTFULLPATH.BackColor = System.Drawing.SystemColors.Window;
			this.fldSECTFULLPATH.DropDownWidth = 480;
			this.fldSECTFULLPATH.FieldName = "SECTFULLPATH";
			this.fldSECTFULLPATH.Location = new System.Drawing.Point(107, 45);
			this.fldSECTFULLPATH.Name = "fldSECTFULLPATH";
			this.fldSECTFULLPATH.RowsetName = "DELTASECTION";
			this.fldSECTFULLPATH.Size = new System.Drawing.Size(356, 22);
			this.fldSECTFULLPATH.TabIndex = 25;
			// 
			// fldAPPSYSTNAME
			// 
			this.fldAPPSYSTNAME.BackColor = System.Drawing.SystemColors.Window;
			this.fldAPPSYSTNAME.DropDownWidth = 480;
			this.fldAPPSYSTNAME.FieldName = "APPSYSTNAME";
			this.fldAPPSYSTNAME.Location = new System.Drawing.Point(107, 16);
			this.fldAPPSYSTNAME.Name = "fldAPPSYSTNAME";
			this.fldAPPSYSTNAME.RowsetName = "DELTASYS";
			this.fldAPPSYSTNAME.Size = new System.Drawing.Size(268, 22);
			this.fldAPPSYSTNAME.TabIndex = 22;
			// 
			// fldMACRODESC
			// 
			this.fldMACRODESC.BackColor = System.Drawing.SystemColors.Window;
			this.fldMACRODESC.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.fldMACRODESC.DropDownWidth = 480;
			this.fldMACRODESC.FieldName = "MACRODESC";
			this.fldMACRODESC.Location = new System.Drawing.Point(107, 131);
			this.fldMACRODESC.Name = "fldMACRODESC";
			this.fldMACRODESC.RowsetName = "DELTAAPPMACRO";
			this.fldMACRODESC.Size = new System.Drawing.Size(356, 22);
			this.fldMACRODESC.TabIndex = 31;
			// 
			// staROWSETTREENAME
			// 
			this.staROWSETTREENAME.AtomType = DalteRia.AtomType.UNDEFINED;
			this.staROWSETTREENAME.ControlType = DalteRia.CtlType.StaticText;
			this.staROWSETTREENAME.FieldName = "CARDNAME";
			this.staROWSETTREENAME.Location = new System.Drawing.Point(9, 215);
			this.staROWSETTREENAME.Name = "staROWSETTREENAME";
			this.staROWSETTREENAME.Prefix = false;
			this.staROWSETTREENAME.RowsetName = "DELTAAPPMACRO";
			this.staROWSETTREENAME.Size = new System.Drawing.Size(78, 16);
			this.staROWSETTREENAME.TabIndex = 36;
			this.staROWSETTREENAME.TabStop = false;
			this.staROWSETTREENAME.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// DeltaAppMacroControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.grpDeltaAppMacro);
			this.MinimumSize = new System.Drawing.Size(500, 509);
			this.Name = "DeltaAppMacroControl";
			this.Size = new System.Drawing.Size(500, 509);
			this.grpDeltaAppMacro.ResumeLayout(false);
			this.grpAccess.ResumeLayout(false);
			this.gbShortcut.ResumeLayout(false);
			this.gbShortcut.PerformLayout();
			this.ResumeLayout(false);


		}
		#endregion
		#endregion
    }
}
