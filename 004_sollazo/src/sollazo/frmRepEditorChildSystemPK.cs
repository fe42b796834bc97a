/*
 * Provides an editor dialog in which the user types a system name in mixed case into the
 * APPSYSTNAMECASE field, and each change is copied in uppercase into APPSYSTNAME. Errors raised
 * against APPSYSTNAME are shown on the input field instead. Character checks for the input field
 * go to InnerFieldValid rather than to the base handler.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DalteRia;

namespace sollazo
{
	public class frmRepEditorChildSystemPK : frmRepEditorChildPK
	{
		private DalteRiaStat staAPPSYSTNAMECASE;
		private DalteRiaField fldAPPSYSTNAMECASE;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public frmRepEditorChildSystemPK()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		public frmRepEditorChildSystemPK(Rowset rs) : base(rs, "TITLE_NEW_SYSTEM")
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			string strName = rs.RowsetDef.Name;

			// The designer binds the field to TREESYS, so it is rebound here to the name of the
			// rowset actually passed in.
			if(fldAPPSYSTNAMECASE.RowsetName != strName)
				fldAPPSYSTNAMECASE.RowsetName = strName;

		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool bDisposing )
		{
			if( bDisposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( bDisposing );
		}

		protected override void OnFieldChanged(object sender, FieldGenEventArgs e)
		{

			if(fldAPPSYSTNAMECASE != null && e.FldEvent == DalteRia.FldEvent.On_Field_Changed && e.FieldDef == fldAPPSYSTNAMECASE.FieldDef)
			{
				// Typing Payroll stores PAYROLL in APPSYSTNAME, and this copy is made before the
				// base handler runs.
				m_rs.RowsetDef.FieldDefs["APPSYSTNAME"].Value = e.FieldDef.Value.ToUpper();
			}

			base.OnFieldChanged(sender, e);
		}

		protected override void AddFieldError(FieldDef fldDef, string strMessage)
		{
			FieldDef fd;

			// APPSYSTNAMECASE is the temporary field in which we catch user input 
			// in mixed case before converting it uppercase in APPSYSTNAME
			if(fldDef == m_rs.RowsetDef.FieldDefs["APPSYSTNAME"])
				fd = m_rs.RowsetDef.FieldDefs["APPSYSTNAMECASE"];
			else
				fd = fldDef;

			base.AddFieldError(fd, strMessage);
		}

		protected override void OnFieldValidChr(object sender,FieldGenEventArgs e)
		{
			if(fldAPPSYSTNAMECASE != null && e.FieldDef == fldAPPSYSTNAMECASE.FieldDef)
			{
				// InnerFieldValid handles this field alone, and returning here skips the base
				// OnFieldValidChr.
				InnerFieldValid(e);
				return;
			}

			base.OnFieldValidChr(sender, e);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.staAPPSYSTNAMECASE = new DalteRia.DalteRiaStat();
			this.fldAPPSYSTNAMECASE = new DalteRia.DalteRiaField();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Location = new System.Drawing.Point(0, 43);
			this.panel1.Size = new System.Drawing.Size(330, 38);
			this.butOk.Location = new System.Drawing.Point(156, 7);
			this.butCancel.Location = new System.Drawing.Point(243, 7);
			// 
			// staAPPSYSTNAMECASE
			// 
			this.staAPPSYSTNAMECASE.AtomType = DalteRia.AtomType.UNDEFINED;
			this.staAPPSYSTNAMECASE.ControlType = DalteRia.CtlType.StaticText;
			this.staAPPSYSTNAMECASE.FieldName = "APPSYSTNAMECASE";
			this.staAPPSYSTNAMECASE.RowsetName = "TREESYS";
			this.staAPPSYSTNAMECASE.Location = new System.Drawing.Point(8, 16);
			this.staAPPSYSTNAMECASE.Name = "staAPPSYSTNAMECASE";
			this.staAPPSYSTNAMECASE.Prefix = false;
			this.staAPPSYSTNAMECASE.Size = new System.Drawing.Size(96, 16);
			this.staAPPSYSTNAMECASE.TabIndex = 0;
			this.staAPPSYSTNAMECASE.TabStop = false;
			this.staAPPSYSTNAMECASE.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// fldAPPSYSTNAMECASE
			// 
			this.fldAPPSYSTNAMECASE.BackColor = System.Drawing.SystemColors.Window;
			this.fldAPPSYSTNAMECASE.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.fldAPPSYSTNAMECASE.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
			this.fldAPPSYSTNAMECASE.ControlType = DalteRia.CtlType.SINGLE_LINE_EDIT;
			this.fldAPPSYSTNAMECASE.DropDownWidth = 200;
			this.fldAPPSYSTNAMECASE.FieldName = "APPSYSTNAMECASE";
			this.fldAPPSYSTNAMECASE.RowsetName = "TREESYS";
			this.fldAPPSYSTNAMECASE.Location = new System.Drawing.Point(109, 13);
			this.fldAPPSYSTNAMECASE.Name = "fldAPPSYSTNAMECASE";
			this.fldAPPSYSTNAMECASE.Placement = DalteRia.Placement.ss_TOP;
			this.fldAPPSYSTNAMECASE.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.fldAPPSYSTNAMECASE.Size = new System.Drawing.Size(214, 22);
			this.fldAPPSYSTNAMECASE.TabIndex = 0;
			this.fldAPPSYSTNAMECASE.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// frmRepEditorChildSystemPK
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(330, 81);
			this.Controls.Add(this.fldAPPSYSTNAMECASE);
			this.Controls.Add(this.staAPPSYSTNAMECASE);
			this.Name = "frmRepEditorChildSystemPK";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Controls.SetChildIndex(this.panel1, 0);
			this.Controls.SetChildIndex(this.staAPPSYSTNAMECASE, 0);
			this.Controls.SetChildIndex(this.fldAPPSYSTNAMECASE, 0);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
