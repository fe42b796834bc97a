/*
 * Dialog for entering a new column under a chosen system and section. Edits to COLNAMECASE are
 * copied into the rowset's COLNAME field in upper case. Errors raised against COLNAME are shown on
 * COLNAMECASE instead, and character checks for COLNAMECASE go through InnerFieldValid rather than
 * the base class.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DalteRia;
namespace sollazo 
{
	public class frmRepEditorChildColumnPK : frmRepEditorChildPK
	{
		private DalteRia.DalteRiaField fldAPPSYSTNAME;
		private DalteRia.DalteRiaStat staAPPSYSTNAME;

		private DalteRia.DalteRiaField fldSECTFULLPATH;
		private DalteRia.DalteRiaStat staSECTFULLPATH;
		private DalteRia.DalteRiaField fldCOLNAMECASE;
		private DalteRia.DalteRiaStat staCOLNAMECASE;

		private System.ComponentModel.IContainer components;
		
		public frmRepEditorChildColumnPK()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		/// <summary>
		/// ReadChoiceList must follow InitializeComponent, because fldSECTFULLPATH is created
		/// there.
		/// </summary>
		public frmRepEditorChildColumnPK(Rowset rs)
			:base(rs,"TITLE_NEW_COLUMN")
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// The section list is read again for the new column's system.
			fldSECTFULLPATH.FieldDef.ReadChoiceList();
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
			base.Dispose(bDisposing);
		}




		//-------------------- DalteRia events ---------------------
		protected override void OnFieldChanged(Object sender, FieldGenEventArgs e)
		{
			// Guards against events that arrive while fldCOLNAMECASE is still null, for example
			// before InitializeComponent has run.
			if(fldCOLNAMECASE != null )
				if(e.FldEvent == FldEvent.On_Field_Changed && e.FieldDef == fldCOLNAMECASE.FieldDef)
					m_rs.RowsetDef.FieldDefs["COLNAME"].Value = e.FieldDef.Value.ToUpper();

			base.OnFieldChanged(sender,e);
		}
		protected override void AddFieldError(FieldDef fldDef, string strMessage)
		{
			FieldDef fldDefBase;
			// This form adds no control for COLNAME, so its errors are moved to the COLNAMECASE
			// edit box, where the user can see them.
			if(fldDef==m_rs.RowsetDef.FieldDefs["COLNAME"])
				fldDefBase = (FieldDef)m_rs.RowsetDef.FieldDefs["COLNAMECASE"];
			else
				fldDefBase = (FieldDef)fldDef;

			base.AddFieldError(fldDefBase,strMessage);
		}
		protected override void OnFieldValidChr(Object sender, FieldGenEventArgs e)
		{
			// COLNAMECASE is checked by InnerFieldValid only, skipping the base check.
			if(fldCOLNAMECASE != null && e.FieldDef == fldCOLNAMECASE.FieldDef)
				InnerFieldValid(e);
			else
				base.OnFieldValidChr(sender,e);
		}

		#region Windows Form Designer generated code
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.staCOLNAMECASE = new DalteRia.DalteRiaStat();
			this.staSECTFULLPATH = new DalteRia.DalteRiaStat();
			this.fldCOLNAMECASE = new DalteRia.DalteRiaField();
			this.fldSECTFULLPATH = new DalteRia.DalteRiaField();
			this.fldAPPSYSTNAME = new DalteRia.DalteRiaField();
			this.staAPPSYSTNAME = new DalteRia.DalteRiaStat();
			this.SuspendLayout();
			// 
			// staCOLNAMECASE
			// 
			this.staCOLNAMECASE.AtomName = "";
			this.staCOLNAMECASE.AtomType = ((DalteRia.AtomType)(0));
			this.staCOLNAMECASE.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.staCOLNAMECASE.ControlType = DalteRia.CtlType.StaticText;
			this.staCOLNAMECASE.FieldName = "COLNAMECASE";
			this.staCOLNAMECASE.Location = new System.Drawing.Point(8, 74);
			this.staCOLNAMECASE.Name = "staCOLNAMECASE";
			this.staCOLNAMECASE.Prefix = false;
			this.staCOLNAMECASE.RowsetName = "LISTVIEWCOL";
			this.staCOLNAMECASE.Size = new System.Drawing.Size(88, 16);
			this.staCOLNAMECASE.TabIndex = 26;
			this.staCOLNAMECASE.TabStop = false;
			this.staCOLNAMECASE.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// staSECTFULLPATH
			// 
			this.staSECTFULLPATH.AtomName = "";
			this.staSECTFULLPATH.AtomType = ((DalteRia.AtomType)(0));
			this.staSECTFULLPATH.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.staSECTFULLPATH.ControlType = DalteRia.CtlType.StaticText;
			this.staSECTFULLPATH.FieldName = "SECTFULLPATH";
			this.staSECTFULLPATH.Location = new System.Drawing.Point(8, 45);
			this.staSECTFULLPATH.Name = "staSECTFULLPATH";
			this.staSECTFULLPATH.Prefix = false;
			this.staSECTFULLPATH.RowsetName = "LISTVIEWCOL";
			this.staSECTFULLPATH.Size = new System.Drawing.Size(88, 16);
			this.staSECTFULLPATH.TabIndex = 25;
			this.staSECTFULLPATH.TabStop = false;
			this.staSECTFULLPATH.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// fldCOLNAMECASE
			// 
			this.fldCOLNAMECASE.AutoHScroll = true;
			this.fldCOLNAMECASE.AutoVScroll = false;
			this.fldCOLNAMECASE.BackColor = System.Drawing.SystemColors.Window;
			this.fldCOLNAMECASE.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.fldCOLNAMECASE.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
			this.fldCOLNAMECASE.ControlType = DalteRia.CtlType.SINGLE_LINE_EDIT;
			this.fldCOLNAMECASE.FieldName = "COLNAMECASE";
			this.fldCOLNAMECASE.HideSelection = true;
			this.fldCOLNAMECASE.LeftText = false;
			this.fldCOLNAMECASE.Location = new System.Drawing.Point(104, 71);
			this.fldCOLNAMECASE.Multiline = false;
			this.fldCOLNAMECASE.Name = "fldCOLNAMECASE";
			this.fldCOLNAMECASE.Placement = DalteRia.Placement.Default;
			this.fldCOLNAMECASE.RowsetName = "LISTVIEWCOL";
			this.fldCOLNAMECASE.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.fldCOLNAMECASE.Size = new System.Drawing.Size(380, 22);
			this.fldCOLNAMECASE.TabIndex = 0;
			this.fldCOLNAMECASE.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// fldSECTFULLPATH
			// 
			this.fldSECTFULLPATH.AutoHScroll = true;
			this.fldSECTFULLPATH.AutoVScroll = false;
			this.fldSECTFULLPATH.BackColor = System.Drawing.SystemColors.Window;
			this.fldSECTFULLPATH.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.fldSECTFULLPATH.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.fldSECTFULLPATH.ControlType = DalteRia.CtlType.IndependentComboBox;
			this.fldSECTFULLPATH.FieldName = "SECTFULLPATH";
			this.fldSECTFULLPATH.HideSelection = true;
			this.fldSECTFULLPATH.LeftText = false;
			this.fldSECTFULLPATH.Location = new System.Drawing.Point(104, 42);
			this.fldSECTFULLPATH.Multiline = false;
			this.fldSECTFULLPATH.Name = "fldSECTFULLPATH";
			this.fldSECTFULLPATH.Placement = DalteRia.Placement.Default;
			this.fldSECTFULLPATH.RowsetName = "LISTVIEWCOL";
			this.fldSECTFULLPATH.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.fldSECTFULLPATH.Size = new System.Drawing.Size(500, 22);
			this.fldSECTFULLPATH.TabIndex = 5;
			this.fldSECTFULLPATH.TabStop = false;
			this.fldSECTFULLPATH.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// fldAPPSYSTNAME
			// 
			this.fldAPPSYSTNAME.AutoHScroll = true;
			this.fldAPPSYSTNAME.AutoVScroll = false;
			this.fldAPPSYSTNAME.BackColor = System.Drawing.SystemColors.Window;
			this.fldAPPSYSTNAME.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.fldAPPSYSTNAME.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
			this.fldAPPSYSTNAME.ControlType = DalteRia.CtlType.IndependentComboBox;
			this.fldAPPSYSTNAME.FieldName = "APPSYSTNAME";
			this.fldAPPSYSTNAME.HideSelection = true;
			this.fldAPPSYSTNAME.LeftText = false;
			this.fldAPPSYSTNAME.Location = new System.Drawing.Point(104, 13);
			this.fldAPPSYSTNAME.Multiline = false;
			this.fldAPPSYSTNAME.Name = "fldAPPSYSTNAME";
			this.fldAPPSYSTNAME.Placement = DalteRia.Placement.Default;
			this.fldAPPSYSTNAME.RowsetName = "LISTVIEWCOL";
			this.fldAPPSYSTNAME.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.fldAPPSYSTNAME.Size = new System.Drawing.Size(200, 22);
			this.fldAPPSYSTNAME.TabIndex = 4;
			this.fldAPPSYSTNAME.TabStop = false;
			this.fldAPPSYSTNAME.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// staAPPSYSTNAME
			// 
			this.staAPPSYSTNAME.AtomName = "";
			this.staAPPSYSTNAME.AtomType = ((DalteRia.AtomType)(0));
			this.staAPPSYSTNAME.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.staAPPSYSTNAME.ControlType = DalteRia.CtlType.StaticText;
			this.staAPPSYSTNAME.FieldName = "APPSYSTNAME";
			this.staAPPSYSTNAME.Location = new System.Drawing.Point(8, 16);
			this.staAPPSYSTNAME.Name = "staAPPSYSTNAME";
			this.staAPPSYSTNAME.Prefix = false;
			this.staAPPSYSTNAME.RowsetName = "LISTVIEWCOL";
			this.staAPPSYSTNAME.Size = new System.Drawing.Size(88, 16);
			this.staAPPSYSTNAME.TabIndex = 18;
			this.staAPPSYSTNAME.TabStop = false;
			this.staAPPSYSTNAME.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// frmRepEditorChildColumnPK
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(613, 153);
			this.Controls.Add(this.staCOLNAMECASE);
			this.Controls.Add(this.staSECTFULLPATH);
			this.Controls.Add(this.fldCOLNAMECASE);
			this.Controls.Add(this.fldSECTFULLPATH);
			this.Controls.Add(this.fldAPPSYSTNAME);
			this.Controls.Add(this.staAPPSYSTNAME);
			this.Name = "frmRepEditorChildColumnPK";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Controls.SetChildIndex(this.staAPPSYSTNAME, 0);
			this.Controls.SetChildIndex(this.fldAPPSYSTNAME, 0);
			this.Controls.SetChildIndex(this.fldSECTFULLPATH, 0);
			this.Controls.SetChildIndex(this.fldCOLNAMECASE, 0);
			this.Controls.SetChildIndex(this.staSECTFULLPATH, 0);
			this.Controls.SetChildIndex(this.staCOLNAMECASE, 0);
			this.Controls.SetChildIndex(this.panel1, 0);
			this.ResumeLayout(false);

		}
		#endregion

	
	}

}
