/*
 * Adds fields for the application system name, the section path and a case-preserving table name
 * to the base child editor form, all bound to the LISTVIEWTABLE rowset. Edits to the
 * case-preserving name are copied upper-cased into TABLENAME. Errors raised on TABLENAME are shown
 * on the edited field, and that field's characters are validated by InnerFieldValid instead of the
 * base check.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using DalteRia;
using DalteRiaInternal;

namespace sollazo
{
	public class frmRepEditorChildTablePK : frmRepEditorChildPK
	{

		private DalteRia.DalteRiaStat staTABLENAMECASE;
		private DalteRia.DalteRiaStat staSECTFULLPATH;
		private DalteRia.DalteRiaField fldTABLENAMECASE;
		private DalteRia.DalteRiaField fldSECTFULLPATH;
		private DalteRia.DalteRiaField fldAPPSYSTNAME;
		private DalteRia.DalteRiaStat staAPPSYSTNAME;

		#region " Constructors and Destructors "

		// Required by the Windows Form Designer
		public frmRepEditorChildTablePK()
		{
			// Required for Windows Form Designer support
			InitializeComponent();
		}

		public frmRepEditorChildTablePK(DalteRia.Rowset rs) : base(rs, "TITLE_NEW_TABLE")
		{

			//This call is required by the Windows Form Designer.
			InitializeComponent();

		}

		// Required by the Windows Form Designer
		private System.ComponentModel.Container components;

		protected override void Dispose(bool bDisposing)
		{
			if (bDisposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(bDisposing);
		}

		#endregion

		#region " Events "

		/// <summary>
		/// Only a change to the TABLENAMECASE field copies its text, so for example "Orders" sets
		/// TABLENAME to "ORDERS".
		/// </summary>
		protected override void OnFieldChanged(object sender, FieldGenEventArgs e)
		{
			if (fldTABLENAMECASE != null && e.FldEvent == FldEvent.On_Field_Changed && e.FieldDef == fldTABLENAMECASE.FieldDef)
			{
				m_rs.RowsetDef.FieldDefs["TABLENAME"].Value = e.FieldDef.Value.ToUpper();
			}
			base.OnFieldChanged(sender, e);
		}

		/// <summary>
		/// TABLENAME is filled only from TABLENAMECASE, so its errors are attached to the field the
		/// user actually edits.
		/// </summary>
		protected override void AddFieldError(DalteRia.FieldDef fldDef, string strMessage)
		{
			FieldDef fldError;

			if (fldDef == m_rs.RowsetDef.FieldDefs["TABLENAME"])
			{
				fldError = m_rs.RowsetDef.FieldDefs["TABLENAMECASE"];
			}
			else
			{
				fldError = fldDef;
			}
            base.AddFieldError(fldError, strMessage);
		}
		/// <summary>
		/// TABLENAMECASE characters bypass the base character check entirely.
		/// </summary>
		protected override void OnFieldValidChr(object sender, DalteRia.FieldGenEventArgs e)
		{
			if (fldTABLENAMECASE != null && e.FieldDef == fldTABLENAMECASE.FieldDef)
			{
				InnerFieldValid(e);
			}
			else
			{
				base.OnFieldValidChr(sender, e);
			}
		}

		#endregion

		#region " Windows Form Designer generated code "

		private void InitializeComponent()
		{
			this.staTABLENAMECASE = new DalteRia.DalteRiaStat();
			this.staSECTFULLPATH = new DalteRia.DalteRiaStat();
			this.fldTABLENAMECASE = new DalteRia.DalteRiaField();
			this.fldSECTFULLPATH = new DalteRia.DalteRiaField();
			this.fldAPPSYSTNAME = new DalteRia.DalteRiaField();
			this.staAPPSYSTNAME = new DalteRia.DalteRiaStat();
			this.SuspendLayout();
			this.staTABLENAMECASE.AtomName = "";
			this.staTABLENAMECASE.AtomType = (DalteRia.AtomType)(0);
			this.staTABLENAMECASE.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.staTABLENAMECASE.ControlType = (DalteRia.CtlType)(1);
			this.staTABLENAMECASE.FieldName = "TABLENAMECASE";
			this.staTABLENAMECASE.RowsetName = "LISTVIEWTABLE";
			this.staTABLENAMECASE.Location = new System.Drawing.Point(8, 74);
			this.staTABLENAMECASE.Name = "staTABLENAMECASE";
			this.staTABLENAMECASE.Prefix = false;
			this.staTABLENAMECASE.Size = new System.Drawing.Size(80, 22);
            this.staTABLENAMECASE.TabIndex = 35;
            this.staTABLENAMECASE.TabStop = false;
            this.staTABLENAMECASE.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.staSECTFULLPATH.AtomName = "";
            this.staSECTFULLPATH.AtomType = (DalteRia.AtomType)(0);
            this.staSECTFULLPATH.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.staSECTFULLPATH.ControlType = (DalteRia.CtlType)(1);
            this.staSECTFULLPATH.FieldName = "SECTFULLPATH";
            this.staSECTFULLPATH.RowsetName = "LISTVIEWTABLE";
            this.staSECTFULLPATH.Location = new System.Drawing.Point(8, 45);
            this.staSECTFULLPATH.Name = "staSECTFULLPATH";
            this.staSECTFULLPATH.Prefix = false;
            this.staSECTFULLPATH.Size = new System.Drawing.Size(80, 22);
            this.staSECTFULLPATH.TabIndex = 34;
            this.staSECTFULLPATH.TabStop = false;
            this.staSECTFULLPATH.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.fldTABLENAMECASE.AutoHScroll = true;
            this.fldTABLENAMECASE.AutoVScroll = false;
            this.fldTABLENAMECASE.BackColor = System.Drawing.SystemColors.Window;
            this.fldTABLENAMECASE.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.fldTABLENAMECASE.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.fldTABLENAMECASE.ControlType = (DalteRia.CtlType)(0);
            this.fldTABLENAMECASE.FieldName = "TABLENAMECASE";
            this.fldTABLENAMECASE.RowsetName = "LISTVIEWTABLE";
            this.fldTABLENAMECASE.HideSelection = true;
            this.fldTABLENAMECASE.LeftText = false;
            this.fldTABLENAMECASE.Location = new System.Drawing.Point(104, 71);
            this.fldTABLENAMECASE.Multiline = false;
            this.fldTABLENAMECASE.Name = "fldTABLENAMECASE";
            this.fldTABLENAMECASE.Placement = (DalteRia.Placement)(3);
            this.fldTABLENAMECASE.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.fldTABLENAMECASE.Size = new System.Drawing.Size(380, 22);
            this.fldTABLENAMECASE.TabIndex = 0;
            this.fldTABLENAMECASE.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.fldSECTFULLPATH.AutoHScroll = true;
            this.fldSECTFULLPATH.AutoVScroll = false;
            this.fldSECTFULLPATH.BackColor = System.Drawing.SystemColors.Window;
            this.fldSECTFULLPATH.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.fldSECTFULLPATH.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fldSECTFULLPATH.ControlType = (DalteRia.CtlType)(0);
            this.fldSECTFULLPATH.FieldName = "SECTFULLPATH";
            this.fldSECTFULLPATH.RowsetName = "LISTVIEWTABLE";
            this.fldSECTFULLPATH.HideSelection = true;
            this.fldSECTFULLPATH.LeftText = false;
            this.fldSECTFULLPATH.Location = new System.Drawing.Point(104, 42);
            this.fldSECTFULLPATH.Multiline = false;
            this.fldSECTFULLPATH.Name = "fldSECTFULLPATH";
            this.fldSECTFULLPATH.Placement = (DalteRia.Placement)(3);
            this.fldSECTFULLPATH.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.fldSECTFULLPATH.Size = new System.Drawing.Size(500, 22);
            this.fldSECTFULLPATH.TabIndex = 27;
            this.fldSECTFULLPATH.TabStop = false;
            this.fldSECTFULLPATH.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.fldAPPSYSTNAME.AutoHScroll = true;
            this.fldAPPSYSTNAME.AutoVScroll = false;
            this.fldAPPSYSTNAME.BackColor = System.Drawing.SystemColors.Window;
            this.fldAPPSYSTNAME.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.fldAPPSYSTNAME.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.fldAPPSYSTNAME.ControlType = (DalteRia.CtlType)(0);
            this.fldAPPSYSTNAME.FieldName = "APPSYSTNAME";
            this.fldAPPSYSTNAME.RowsetName = "LISTVIEWTABLE";
            this.fldAPPSYSTNAME.HideSelection = true;
            this.fldAPPSYSTNAME.LeftText = false;
            this.fldAPPSYSTNAME.Location = new System.Drawing.Point(104, 13);
            this.fldAPPSYSTNAME.Multiline = false;
            this.fldAPPSYSTNAME.Name = "fldAPPSYSTNAME";
            this.fldAPPSYSTNAME.Placement = (DalteRia.Placement)(3);
            this.fldAPPSYSTNAME.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.fldAPPSYSTNAME.Size = new System.Drawing.Size(200, 22);
            this.fldAPPSYSTNAME.TabIndex = 28;
            this.fldAPPSYSTNAME.TabStop = false;
            this.fldAPPSYSTNAME.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.staAPPSYSTNAME.AtomName = "";
            this.staAPPSYSTNAME.AtomType = (DalteRia.AtomType)(0);
            this.staAPPSYSTNAME.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.staAPPSYSTNAME.ControlType = (DalteRia.CtlType)(1);
            this.staAPPSYSTNAME.FieldName = "APPSYSTNAME";
            this.staAPPSYSTNAME.RowsetName = "LISTVIEWTABLE";
            this.staAPPSYSTNAME.Location = new System.Drawing.Point(8, 16);
            this.staAPPSYSTNAME.Name = "staAPPSYSTNAME";
            this.staAPPSYSTNAME.Prefix = false;
            this.staAPPSYSTNAME.Size = new System.Drawing.Size(80, 22);
            this.staAPPSYSTNAME.TabIndex = 36;
            this.staAPPSYSTNAME.TabStop = false;
            this.staAPPSYSTNAME.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(626, 152);
            this.Controls.Add(this.staTABLENAMECASE);
			this.Controls.Add(this.staSECTFULLPATH);
			this.Controls.Add(this.fldTABLENAMECASE);
			this.Controls.Add(this.fldSECTFULLPATH);
			this.Controls.Add(this.fldAPPSYSTNAME);
			this.Controls.Add(this.staAPPSYSTNAME);
			this.Name = "frmRepEditorChildTablePK";
			this.Controls.SetChildIndex(this.staAPPSYSTNAME, 0);
			this.Controls.SetChildIndex(this.fldAPPSYSTNAME, 0);
			this.Controls.SetChildIndex(this.fldSECTFULLPATH, 0);
			this.Controls.SetChildIndex(this.fldTABLENAMECASE, 0);
			this.Controls.SetChildIndex(this.staSECTFULLPATH, 0);
			this.Controls.SetChildIndex(this.staTABLENAMECASE, 0);
			this.Controls.SetChildIndex(this.panel1, 0);
			this.ResumeLayout(false);
		}

		#endregion
	}
}
