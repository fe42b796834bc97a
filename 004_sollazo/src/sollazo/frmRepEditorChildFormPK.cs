/*
 * Edits one LISTVIEWFORM rowset record through bound fields for APPSYSTNAME, SECTFULLPATH, MODNAME
 * and GRPNAMECASE. Each GRPNAMECASE change is copied uppercased into GRPNAME, and errors raised
 * for GRPNAME are reported against GRPNAMECASE. Character validation of GRPNAMECASE goes through
 * InnerFieldValid instead of the base check.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using DalteRia;

namespace sollazo
{
	public class frmRepEditorChildFormPK : sollazo.frmRepEditorChildPK
	{
		private DalteRiaField fldAPPSYSTNAME;
		private DalteRiaStat staAPPSYSTNAME;
		private DalteRiaField fldSECTFULLPATH;
		private DalteRiaStat staSECTFULLPATH;
		private DalteRiaField fldMODNAME;
		private DalteRiaStat staMODNAME;
		private DalteRiaField fldROWSETNAMECase;
		private DalteRiaStat staROWSETNAME;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public frmRepEditorChildFormPK() :
			base()
		{
			InitializeComponent();
		}

		public frmRepEditorChildFormPK(Rowset rs) :
			base(rs, "TITLE_NEW_FORM")
		{
			InitializeComponent();

		}
		protected override void Dispose( bool bDisposing )
		{
			if( bDisposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( bDisposing );
		}
		 
 		protected override void OnFieldChanged(object sender, FieldGenEventArgs e)
		{
			if ((fldROWSETNAMECase != null) &&
				(e.FldEvent == FldEvent.On_Field_Changed) &&
				(e.FieldDef == fldROWSETNAMECase.FieldDef))
			{
				// For example, typing "Sales" stores "SALES" in GRPNAME, before the base handler
				// runs.
				m_rs.RowsetDef.FieldDefs["GRPNAME"].Value = e.FieldDef.Value.ToUpper();
			}
			
			base.OnFieldChanged (sender, e);
		}
		protected override void AddFieldError(FieldDef fldDef, string strMessage)
		{
			FieldDef fldDef2;
			// No field control on this form is bound to GRPNAME, so its errors are shown at the
			// GRPNAMECASE field that feeds it.
			if (fldDef == m_rs.RowsetDef.FieldDefs["GRPNAME"])
			{
				fldDef2 = m_rs.RowsetDef.FieldDefs["GRPNAMECASE"];
			}
			else
			{
				fldDef2 = fldDef;
			}
			base.AddFieldError(fldDef2, strMessage);
 
		}

		protected override void OnFieldValidChr(object sender, FieldGenEventArgs e)
		{
			if ((fldROWSETNAMECase != null)&&
				(e.FieldDef == fldROWSETNAMECase.FieldDef))
			{
				InnerFieldValid(e);
				// Returning here keeps the base character check from also running on GRPNAMECASE.
				return;
			}
			base.OnFieldValidChr (sender, e);
		}
		private void InitializeComponent()
		{
			staMODNAME = new DalteRia.DalteRiaStat();
			staSECTFULLPATH = new DalteRia.DalteRiaStat();
			fldMODNAME = new DalteRia.DalteRiaField();
			fldSECTFULLPATH = new DalteRia.DalteRiaField();
			fldAPPSYSTNAME = new DalteRia.DalteRiaField();
			staAPPSYSTNAME = new DalteRia.DalteRiaStat();
			staROWSETNAME = new DalteRia.DalteRiaStat();
			fldROWSETNAMECase = new DalteRia.DalteRiaField();
			panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			panel1.Location = new System.Drawing.Point(0, 146);
			panel1.Size = new System.Drawing.Size(642, 38);
			butOk.Location = new System.Drawing.Point(468, 7);
			butCancel.Location = new System.Drawing.Point(555, 7);
			// 
			// staMODNAME
			// 
			staMODNAME.AtomName = "";
			staMODNAME.AtomType = DalteRia.AtomType.UNDEFINED;
			staMODNAME.ControlType = DalteRia.CtlType.NoControl;
			staMODNAME.FieldName = "MODNAME";
			staMODNAME.RowsetName = "LISTVIEWFORM";
			staMODNAME.Location = new System.Drawing.Point(8, 74);
			staMODNAME.Name = "staMODNAME";
			staMODNAME.Prefix = false;
			staMODNAME.Size = new System.Drawing.Size(64, 16);
			staMODNAME.TabIndex = 26;
			staMODNAME.TabStop = false;
			staMODNAME.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// staSECTFULLPATH
			// 
			staSECTFULLPATH.AtomName = "";
			staSECTFULLPATH.AtomType = DalteRia.AtomType.UNDEFINED;
			staSECTFULLPATH.ControlType = DalteRia.CtlType.NoControl;
			staSECTFULLPATH.FieldName = "SECTFULLPATH";
			staSECTFULLPATH.RowsetName = "LISTVIEWFORM";
			staSECTFULLPATH.Location = new System.Drawing.Point(8, 45);
			staSECTFULLPATH.Name = "staSECTFULLPATH";
			staSECTFULLPATH.Prefix = false;
			staSECTFULLPATH.Size = new System.Drawing.Size(64, 16);
			staSECTFULLPATH.TabIndex = 25;
			staSECTFULLPATH.TabStop = false;
			staSECTFULLPATH.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// fldMODNAME
			// 
			fldMODNAME.BackColor = System.Drawing.SystemColors.Window;
			fldMODNAME.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			fldMODNAME.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
			fldMODNAME.ControlType = DalteRia.CtlType.SINGLE_LINE_EDIT;
			fldMODNAME.DropDownWidth = 380;
			fldMODNAME.FieldName = "MODNAME";
			fldMODNAME.RowsetName = "LISTVIEWFORM";
			fldMODNAME.Location = new System.Drawing.Point(109, 71);
			fldMODNAME.Name = "fldMODNAME";
			fldMODNAME.Placement = DalteRia.Placement.OnLeft;
			fldMODNAME.ScrollBars = System.Windows.Forms.ScrollBars.None;
			fldMODNAME.Size = new System.Drawing.Size(380, 22);
			fldMODNAME.TabIndex = 2;
			fldMODNAME.TabStop = false;
			fldMODNAME.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// fldSECTFULLPATH
			// 
			fldSECTFULLPATH.BackColor = System.Drawing.SystemColors.Window;
			fldSECTFULLPATH.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			fldSECTFULLPATH.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			fldSECTFULLPATH.ControlType = DalteRia.CtlType.SINGLE_LINE_EDIT;
			fldSECTFULLPATH.DropDownWidth = 500;
			fldSECTFULLPATH.FieldName = "SECTFULLPATH";
			fldSECTFULLPATH.RowsetName = "LISTVIEWFORM";
			fldSECTFULLPATH.Location = new System.Drawing.Point(109, 42);
			fldSECTFULLPATH.Name = "fldSECTFULLPATH";
			fldSECTFULLPATH.Placement = DalteRia.Placement.OnLeft;
			fldSECTFULLPATH.ScrollBars = System.Windows.Forms.ScrollBars.None;
			fldSECTFULLPATH.Size = new System.Drawing.Size(500, 22);
			fldSECTFULLPATH.TabIndex = 1;
			fldSECTFULLPATH.TabStop = false;
			fldSECTFULLPATH.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// fldAPPSYSTNAME
			// 
			fldAPPSYSTNAME.BackColor = System.Drawing.SystemColors.Window;
			fldAPPSYSTNAME.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			fldAPPSYSTNAME.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
			fldAPPSYSTNAME.ControlType = DalteRia.CtlType.SINGLE_LINE_EDIT;
			fldAPPSYSTNAME.DropDownWidth = 200;
			fldAPPSYSTNAME.FieldName = "APPSYSTNAME";
			fldAPPSYSTNAME.RowsetName = "LISTVIEWFORM";
			fldAPPSYSTNAME.Location = new System.Drawing.Point(109, 13);
			fldAPPSYSTNAME.Name = "fldAPPSYSTNAME";
			fldAPPSYSTNAME.Placement = DalteRia.Placement.OnLeft;
			fldAPPSYSTNAME.ScrollBars = System.Windows.Forms.ScrollBars.None;
			fldAPPSYSTNAME.Size = new System.Drawing.Size(200, 22);
			fldAPPSYSTNAME.TabIndex = 0;
			fldAPPSYSTNAME.TabStop = false;
			fldAPPSYSTNAME.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			
			// 
			// staAPPSYSTNAME
			// 
			staAPPSYSTNAME.AtomName = "";
			staAPPSYSTNAME.AtomType = DalteRia.AtomType.UNDEFINED;
			staAPPSYSTNAME.ControlType = DalteRia.CtlType.NoControl;
			staAPPSYSTNAME.FieldName = "APPSYSTNAME";
			staAPPSYSTNAME.RowsetName = "LISTVIEWFORM";
			staAPPSYSTNAME.Location = new System.Drawing.Point(8, 16);
			staAPPSYSTNAME.Name = "staAPPSYSTNAME";
			staAPPSYSTNAME.Prefix = false;
			staAPPSYSTNAME.Size = new System.Drawing.Size(104, 16);
			staAPPSYSTNAME.TabIndex = 18;
			staAPPSYSTNAME.TabStop = false;
			staAPPSYSTNAME.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// staROWSETNAME
			// 
			staROWSETNAME.AtomName = "";
			staROWSETNAME.AtomType = DalteRia.AtomType.UNDEFINED;
			staROWSETNAME.ControlType = DalteRia.CtlType.NoControl;
			staROWSETNAME.FieldName = "GRPNAME";
			staROWSETNAME.RowsetName = "LISTVIEWFORM";
			staROWSETNAME.Location = new System.Drawing.Point(8, 103);
			staROWSETNAME.Name = "staROWSETNAME";
			staROWSETNAME.Prefix = false;
			staROWSETNAME.Size = new System.Drawing.Size(96, 16);
			staROWSETNAME.TabIndex = 28;
			staROWSETNAME.TabStop = false;
			staROWSETNAME.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// fldROWSETNAMECase
			// 
			fldROWSETNAMECase.BackColor = System.Drawing.SystemColors.Window;
			fldROWSETNAMECase.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			fldROWSETNAMECase.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
			fldROWSETNAMECase.ControlType = DalteRia.CtlType.SINGLE_LINE_EDIT;
			fldROWSETNAMECase.DropDownWidth = 380;
			fldROWSETNAMECase.FieldName = "GRPNAMECASE";
			fldROWSETNAMECase.RowsetName = "LISTVIEWFORM";
			fldROWSETNAMECase.Location = new System.Drawing.Point(109, 100);
			fldROWSETNAMECase.Name = "fldROWSETNAMECase";
			fldROWSETNAMECase.Placement = DalteRia.Placement.OnLeft;
			fldROWSETNAMECase.ScrollBars = System.Windows.Forms.ScrollBars.None;
			fldROWSETNAMECase.Size = new System.Drawing.Size(380, 22);
			fldROWSETNAMECase.TabIndex = 0;
			fldROWSETNAMECase.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// frmRepEditorChildFormPK
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(642, 184);
			this.Controls.Add(this.staROWSETNAME);
			this.Controls.Add(this.fldROWSETNAMECase);
			this.Controls.Add(this.staMODNAME);
			this.Controls.Add(this.staSECTFULLPATH);
			this.Controls.Add(this.fldMODNAME);
			this.Controls.Add(this.fldSECTFULLPATH);
			this.Controls.Add(this.fldAPPSYSTNAME);
			this.Controls.Add(this.staAPPSYSTNAME);
			this.Name = "frmRepEditorChildFormPK";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Controls.SetChildIndex(this.staAPPSYSTNAME, 0);
			this.Controls.SetChildIndex(this.fldAPPSYSTNAME, 0);
			this.Controls.SetChildIndex(this.fldSECTFULLPATH, 0);
			this.Controls.SetChildIndex(this.fldMODNAME, 0);
			this.Controls.SetChildIndex(this.staSECTFULLPATH, 0);
			this.Controls.SetChildIndex(this.staMODNAME, 0);
			this.Controls.SetChildIndex(this.fldROWSETNAMECase, 0);
			this.Controls.SetChildIndex(this.staROWSETNAME, 0);
			this.Controls.SetChildIndex(this.panel1, 0);
			panel1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
