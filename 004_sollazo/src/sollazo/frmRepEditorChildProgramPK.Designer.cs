namespace sollazo
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using System.ComponentModel;
	using DalteRia;
	using DevComponents.DotNetBar;
	using GC = System.GC;
	
	partial class frmRepEditorChildProgramPK : sollazo.frmRepEditorChildPK
	{
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool bDisposing )
		{
			if ( bDisposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( bDisposing );
		}
		#region Windows Form Designer generated code

		#region Form generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.fldAPPSYSTNAME = new DalteRia.DalteRiaField();
			this.staAPPSYSTNAME = new DalteRia.DalteRiaStat();
			this.fldSECTFULLPATH = new DalteRia.DalteRiaField();
			this.staSECTFULLPATH = new DalteRia.DalteRiaStat();
			this.fldAPPNAMECASE = new DalteRia.DalteRiaField();
			this.staAPPNAMECASE = new DalteRia.DalteRiaStat();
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
			this.fldAPPSYSTNAME.RowsetName = "TREEPRG";
			this.fldAPPSYSTNAME.HideSelection = true;
			this.fldAPPSYSTNAME.LeftText = false;
			this.fldAPPSYSTNAME.Location = new System.Drawing.Point(104, 13);
			this.fldAPPSYSTNAME.Multiline = false;
			this.fldAPPSYSTNAME.Name = "fldAPPSYSTNAME";
			this.fldAPPSYSTNAME.Placement = DalteRia.Placement.OnLeft;
			this.fldAPPSYSTNAME.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.fldAPPSYSTNAME.Size = new System.Drawing.Size(200, 22);
			this.fldAPPSYSTNAME.TabIndex = 11;
			this.fldAPPSYSTNAME.TabStop = false;
			this.fldAPPSYSTNAME.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// staAPPSYSTNAME
			// 
			this.staAPPSYSTNAME.AtomName = "";
			this.staAPPSYSTNAME.AtomType = DalteRia.AtomType.UNDEFINED;
			this.staAPPSYSTNAME.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.staAPPSYSTNAME.ControlType = DalteRia.CtlType.SINGLE_LINE_EDIT;
			this.staAPPSYSTNAME.FieldName = "APPSYSTNAME";
			this.staAPPSYSTNAME.RowsetName = "TREEPRG";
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
			this.fldSECTFULLPATH.RowsetName = "TREEPRG";
			this.fldSECTFULLPATH.HideSelection = true;
			this.fldSECTFULLPATH.LeftText = false;
			this.fldSECTFULLPATH.Location = new System.Drawing.Point(104, 42);
			this.fldSECTFULLPATH.Multiline = false;
			this.fldSECTFULLPATH.Name = "fldSECTFULLPATH";
			this.fldSECTFULLPATH.Placement = DalteRia.Placement.OnLeft;
			this.fldSECTFULLPATH.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.fldSECTFULLPATH.Size = new System.Drawing.Size(500, 22);
			this.fldSECTFULLPATH.TabIndex = 14;
			this.fldSECTFULLPATH.TabStop = false;
			this.fldSECTFULLPATH.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// staSECTFULLPATH
			// 
			this.staSECTFULLPATH.AtomName = "";
			this.staSECTFULLPATH.AtomType = DalteRia.AtomType.UNDEFINED;
			this.staSECTFULLPATH.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.staSECTFULLPATH.ControlType = DalteRia.CtlType.SINGLE_LINE_EDIT;
			this.staSECTFULLPATH.FieldName = "SECTFULLPATH";
			this.staSECTFULLPATH.RowsetName = "TREEPRG";
			this.staSECTFULLPATH.Location = new System.Drawing.Point(8, 45);
			this.staSECTFULLPATH.Name = "staSECTFULLPATH";
			this.staSECTFULLPATH.Prefix = false;
			this.staSECTFULLPATH.Size = new System.Drawing.Size(96, 16);
			this.staSECTFULLPATH.TabIndex = 16;
			this.staSECTFULLPATH.TabStop = false;
			this.staSECTFULLPATH.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// fldAPPNAMECASE
			// 
			this.fldAPPNAMECASE.AutoHScroll = true;
			this.fldAPPNAMECASE.AutoVScroll = false;
			this.fldAPPNAMECASE.BackColor = System.Drawing.SystemColors.Window;
			this.fldAPPNAMECASE.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.fldAPPNAMECASE.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
			this.fldAPPNAMECASE.ControlType = DalteRia.CtlType.SINGLE_LINE_EDIT;
			this.fldAPPNAMECASE.FieldName = "APPNAMECASE";
			this.fldAPPNAMECASE.RowsetName = "TREEPRG";
			this.fldAPPNAMECASE.HideSelection = true;
			this.fldAPPNAMECASE.LeftText = false;
			this.fldAPPNAMECASE.Location = new System.Drawing.Point(104, 71);
			this.fldAPPNAMECASE.Multiline = false;
			this.fldAPPNAMECASE.Name = "fldAPPNAMECASE";
			this.fldAPPNAMECASE.Placement = DalteRia.Placement.OnLeft;
			this.fldAPPNAMECASE.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.fldAPPNAMECASE.Size = new System.Drawing.Size(200, 22);
			this.fldAPPNAMECASE.TabIndex = 1;
			this.fldAPPNAMECASE.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// staAPPNAMECASE
			// 
			this.staAPPNAMECASE.AtomName = "";
			this.staAPPNAMECASE.AtomType = DalteRia.AtomType.UNDEFINED;
			this.staAPPNAMECASE.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.staAPPNAMECASE.ControlType = DalteRia.CtlType.SINGLE_LINE_EDIT;
			this.staAPPNAMECASE.FieldName = "APPNAMECASE";
			this.staAPPNAMECASE.RowsetName = "TREEPRG";
			this.staAPPNAMECASE.Location = new System.Drawing.Point(8, 74);
			this.staAPPNAMECASE.Name = "staAPPNAMECASE";
			this.staAPPNAMECASE.Prefix = false;
			this.staAPPNAMECASE.Size = new System.Drawing.Size(96, 16);
			this.staAPPNAMECASE.TabIndex = 17;
			this.staAPPNAMECASE.TabStop = false;
			this.staAPPNAMECASE.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// frmRepEditorChildProgramPK
			// 
			this.AccessibleRole = System.Windows.Forms.AccessibleRole.WhiteSpace;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(620, 160);
			this.Controls.Add(this.fldAPPNAMECASE);
			this.Controls.Add(this.staAPPNAMECASE);
			this.Controls.Add(this.staSECTFULLPATH);
			this.Controls.Add(this.fldSECTFULLPATH);
			this.Controls.Add(this.fldAPPSYSTNAME);
			this.Controls.Add(this.staAPPSYSTNAME);
			this.Name = "frmRepEditorChildProgramPK";
			this.Controls.SetChildIndex(this.staAPPSYSTNAME, 0);
			this.Controls.SetChildIndex(this.fldAPPSYSTNAME, 0);
			this.Controls.SetChildIndex(this.fldSECTFULLPATH, 0);
			this.Controls.SetChildIndex(this.staSECTFULLPATH, 0);
			this.Controls.SetChildIndex(this.staAPPNAMECASE, 0);
			this.Controls.SetChildIndex(this.fldAPPNAMECASE, 0);
			this.Controls.SetChildIndex(this.panel1, 0);
			this.ResumeLayout(false);
		}
		#endregion
		#endregion		
		
		private DalteRia.DalteRiaField fldSECTFULLPATH;
		private DalteRia.DalteRiaStat staSECTFULLPATH;
		private DalteRia.DalteRiaField fldAPPSYSTNAME;
		private DalteRia.DalteRiaStat staAPPSYSTNAME;
		private DalteRia.DalteRiaField fldAPPNAMECASE;
		private DalteRia.DalteRiaStat staAPPNAMECASE;
		private System.ComponentModel.IContainer components;
	}
}
