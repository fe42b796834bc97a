/*
 * Builds a form of four label and field pairs bound to LISTVIEWMENUITEM columns; the first two
 * fields are disabled, leaving the module and item names editable.
 */
using System.Windows.Forms;
using DalteRia;

namespace sollazo
{
	public sealed class frmRepEditorChildMenuItemsPK : frmRepEditorChildPK
	{
		private DalteRiaField fldAPPSYSTNAME;
		private DalteRiaStat staAPPSYSTNAME;
		private DalteRiaField fldSECTFULLPATH;
		private DalteRiaStat staSECTFULLPATH;
		private DalteRiaField fldMODNAME;
		private DalteRiaStat staMODNAME;
		private DalteRiaField fldMITEMNAME;
		private DalteRiaStat staMITEMNAME;
		private System.ComponentModel.IContainer components;

		public frmRepEditorChildMenuItemsPK()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Hands the rowset and a title key to the base form before adding the bound controls.
		/// </summary>
		public frmRepEditorChildMenuItemsPK(DalteRia.Rowset rs) : base(rs, "TITLE_NEW_MENUITEM")
		{
			InitializeComponent();
		}


		protected override void Dispose(bool bDisposing)
		{
			if (bDisposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(bDisposing);
		}


		private void InitializeComponent()
		{
            this.fldAPPSYSTNAME = new DalteRia.DalteRiaField();
            this.staAPPSYSTNAME = new DalteRia.DalteRiaStat();
            this.fldSECTFULLPATH = new DalteRia.DalteRiaField();
            this.staSECTFULLPATH = new DalteRia.DalteRiaStat();
            this.fldMITEMNAME = new DalteRia.DalteRiaField();
            this.staMITEMNAME = new DalteRia.DalteRiaStat();
            this.staMODNAME = new DalteRia.DalteRiaStat();
            this.fldMODNAME = new DalteRia.DalteRiaField();
            this.SuspendLayout();
            // 
            // fldAPPSYSTNAME
            // 
            this.fldAPPSYSTNAME.AutoHScroll = true;
            this.fldAPPSYSTNAME.AutoVScroll = false;
            this.fldAPPSYSTNAME.BackColor = System.Drawing.SystemColors.Window;
            this.fldAPPSYSTNAME.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.fldAPPSYSTNAME.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.fldAPPSYSTNAME.ControlType = DalteRia.CtlType.SINGLE_LINE_EDIT;
            this.fldAPPSYSTNAME.Enabled = false;
            this.fldAPPSYSTNAME.FieldName = "APPSYSTNAME";
            this.fldAPPSYSTNAME.RowsetName = "LISTVIEWMENUITEM";
            this.fldAPPSYSTNAME.HideSelection = true;
            this.fldAPPSYSTNAME.LeftText = false;
            this.fldAPPSYSTNAME.Location = new System.Drawing.Point(104, 13);
            this.fldAPPSYSTNAME.Multiline = false;
            this.fldAPPSYSTNAME.Name = "fldAPPSYSTNAME";
            this.fldAPPSYSTNAME.Placement = DalteRia.Placement.Default;
            this.fldAPPSYSTNAME.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.fldAPPSYSTNAME.Size = new System.Drawing.Size(200, 22);
            this.fldAPPSYSTNAME.TabIndex = 11;
            this.fldAPPSYSTNAME.TabStop = false;
            this.fldAPPSYSTNAME.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // staAPPSYSTNAME
            // 
            this.staAPPSYSTNAME.AtomName = "";
            this.staAPPSYSTNAME.AtomType = DalteRia.AtomType.SQLCOMMAND;
            this.staAPPSYSTNAME.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.staAPPSYSTNAME.ControlType = DalteRia.CtlType.StaticText;
            this.staAPPSYSTNAME.FieldName = "APPSYSTNAME";
            this.staAPPSYSTNAME.RowsetName = "LISTVIEWMENUITEM";
            this.staAPPSYSTNAME.Location = new System.Drawing.Point(8, 16);
            this.staAPPSYSTNAME.Name = "staAPPSYSTNAME";
            this.staAPPSYSTNAME.Prefix = false;
            this.staAPPSYSTNAME.Size = new System.Drawing.Size(96, 16);
            this.staAPPSYSTNAME.TabIndex = 9;
            this.staAPPSYSTNAME.TabStop = false;
            this.staAPPSYSTNAME.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // fldSECTFULLPATH
            // 
            this.fldSECTFULLPATH.AutoHScroll = true;
            this.fldSECTFULLPATH.AutoVScroll = false;
            this.fldSECTFULLPATH.BackColor = System.Drawing.SystemColors.Window;
            this.fldSECTFULLPATH.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.fldSECTFULLPATH.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fldSECTFULLPATH.ControlType = DalteRia.CtlType.SINGLE_LINE_EDIT;
            this.fldSECTFULLPATH.Enabled = false;
            this.fldSECTFULLPATH.FieldName = "SECTFULLPATH";
            this.fldSECTFULLPATH.RowsetName = "LISTVIEWMENUITEM";
            this.fldSECTFULLPATH.HideSelection = true;
            this.fldSECTFULLPATH.LeftText = false;
            this.fldSECTFULLPATH.Location = new System.Drawing.Point(104, 42);
            this.fldSECTFULLPATH.Multiline = false;
            this.fldSECTFULLPATH.Name = "fldSECTFULLPATH";
            this.fldSECTFULLPATH.Placement = DalteRia.Placement.Default;
            this.fldSECTFULLPATH.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.fldSECTFULLPATH.Size = new System.Drawing.Size(500, 22);
            this.fldSECTFULLPATH.TabIndex = 14;
            this.fldSECTFULLPATH.TabStop = false;
            this.fldSECTFULLPATH.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // staSECTFULLPATH
            // 
            this.staSECTFULLPATH.AtomName = "";
            this.staSECTFULLPATH.AtomType = DalteRia.AtomType.SQLCOMMAND;
            this.staSECTFULLPATH.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.staSECTFULLPATH.ControlType = DalteRia.CtlType.StaticText;
            this.staSECTFULLPATH.FieldName = "SECTFULLPATH";
            this.staSECTFULLPATH.RowsetName = "LISTVIEWMENUITEM";
            this.staSECTFULLPATH.Location = new System.Drawing.Point(8, 45);
            this.staSECTFULLPATH.Name = "staSECTFULLPATH";
            this.staSECTFULLPATH.Prefix = false;
            this.staSECTFULLPATH.Size = new System.Drawing.Size(96, 16);
            this.staSECTFULLPATH.TabIndex = 16;
            this.staSECTFULLPATH.TabStop = false;
            this.staSECTFULLPATH.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // fldMITEMNAME
            // 
            this.fldMITEMNAME.AutoHScroll = true;
            this.fldMITEMNAME.AutoVScroll = false;
            this.fldMITEMNAME.BackColor = System.Drawing.SystemColors.Window;
            this.fldMITEMNAME.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.fldMITEMNAME.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.fldMITEMNAME.ControlType = DalteRia.CtlType.SINGLE_LINE_EDIT;
            this.fldMITEMNAME.FieldName = "MITEMNAME";
            this.fldMITEMNAME.RowsetName = "LISTVIEWMENUITEM";
            this.fldMITEMNAME.HideSelection = true;
            this.fldMITEMNAME.LeftText = false;
            this.fldMITEMNAME.Location = new System.Drawing.Point(104, 100);
            this.fldMITEMNAME.Multiline = false;
            this.fldMITEMNAME.Name = "fldMITEMNAME";
            this.fldMITEMNAME.Placement = DalteRia.Placement.Default;
            this.fldMITEMNAME.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.fldMITEMNAME.Size = new System.Drawing.Size(200, 22);
            this.fldMITEMNAME.TabIndex = 1;
            this.fldMITEMNAME.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // staMITEMNAME
            // 
            this.staMITEMNAME.AtomName = "";
            this.staMITEMNAME.AtomType = DalteRia.AtomType.SQLCOMMAND;
            this.staMITEMNAME.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.staMITEMNAME.ControlType = DalteRia.CtlType.StaticText;
            this.staMITEMNAME.FieldName = "MITEMNAME";
            this.staMITEMNAME.RowsetName = "LISTVIEWMENUITEM";
            this.staMITEMNAME.Location = new System.Drawing.Point(8, 103);
            this.staMITEMNAME.Name = "staMITEMNAME";
            this.staMITEMNAME.Prefix = false;
            this.staMITEMNAME.Size = new System.Drawing.Size(96, 16);
            this.staMITEMNAME.TabIndex = 17;
            this.staMITEMNAME.TabStop = false;
            this.staMITEMNAME.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // staMODNAME
            // 
            this.staMODNAME.AtomName = "";
            this.staMODNAME.AtomType = DalteRia.AtomType.SQLCOMMAND;
            this.staMODNAME.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.staMODNAME.ControlType = DalteRia.CtlType.StaticText;
            this.staMODNAME.FieldName = "MODNAME";
            this.staMODNAME.RowsetName = "LISTVIEWMENUITEM";
            this.staMODNAME.Location = new System.Drawing.Point(8, 74);
            this.staMODNAME.Name = "staMODNAME";
            this.staMODNAME.Prefix = false;
            this.staMODNAME.Size = new System.Drawing.Size(96, 16);
            this.staMODNAME.TabIndex = 28;
            this.staMODNAME.TabStop = false;
            this.staMODNAME.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // fldMODNAME
            // 
            this.fldMODNAME.AutoHScroll = true;
            this.fldMODNAME.AutoVScroll = false;
            this.fldMODNAME.BackColor = System.Drawing.SystemColors.Window;
            this.fldMODNAME.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.fldMODNAME.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.fldMODNAME.ControlType = DalteRia.CtlType.SINGLE_LINE_EDIT;
            this.fldMODNAME.FieldName = "MODNAME";
            this.fldMODNAME.RowsetName = "LISTVIEWMENUITEM";
            this.fldMODNAME.HideSelection = true;
            this.fldMODNAME.LeftText = false;
            this.fldMODNAME.Location = new System.Drawing.Point(104, 71);
            this.fldMODNAME.Multiline = false;
            this.fldMODNAME.Name = "fldMODNAME";
            this.fldMODNAME.Placement = DalteRia.Placement.Default;
            this.fldMODNAME.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.fldMODNAME.Size = new System.Drawing.Size(200, 22);
            this.fldMODNAME.TabIndex = 27;
            this.fldMODNAME.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // frmRepEditorChildMenuItemsPK
            // 
            this.AccessibleRole = System.Windows.Forms.AccessibleRole.WhiteSpace;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(634, 184);
            this.Controls.Add(this.staMODNAME);
            this.Controls.Add(this.fldMODNAME);
            this.Controls.Add(this.fldMITEMNAME);
            this.Controls.Add(this.staMITEMNAME);
            this.Controls.Add(this.staSECTFULLPATH);
            this.Controls.Add(this.fldSECTFULLPATH);
            this.Controls.Add(this.fldAPPSYSTNAME);
            this.Controls.Add(this.staAPPSYSTNAME);
            this.Name = "frmRepEditorChildMenuItemsPK";
            this.Controls.SetChildIndex(this.staAPPSYSTNAME, 0);
            this.Controls.SetChildIndex(this.fldAPPSYSTNAME, 0);
            this.Controls.SetChildIndex(this.fldSECTFULLPATH, 0);
            this.Controls.SetChildIndex(this.staSECTFULLPATH, 0);
            this.Controls.SetChildIndex(this.staMITEMNAME, 0);
            this.Controls.SetChildIndex(this.fldMITEMNAME, 0);
            this.Controls.SetChildIndex(this.fldMODNAME, 0);
            this.Controls.SetChildIndex(this.staMODNAME, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.ResumeLayout(false);
        }
	}
}
