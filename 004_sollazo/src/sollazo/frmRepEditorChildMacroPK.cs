/*
 * A form derived from frmRepEditorChildPK that lays out label and field pairs bound to the
 * APPSYSTNAME, SECTFULLPATH, APPNAME and MACROUNIQUENAME columns of the LISTVIEWMACRO rowset. The
 * system-name and section-path fields are created disabled.
 */
namespace sollazo
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using DalteRia;

	public sealed class frmRepEditorChildMacroPK : frmRepEditorChildPK
	{
		private DalteRiaField fldAPPSYSTNAME;
		private DalteRiaStat staAPPSYSTNAME;
		private DalteRiaField fldSECTFULLPATH;
		private DalteRiaStat staSECTFULLPATH;
		private DalteRiaField fldAPPNAME;
		private DalteRiaStat staAPPNAME;
		private DalteRiaField fldMACROUNIQUENAME;
		private DalteRiaStat staMACROUNIQUENAME;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public frmRepEditorChildMacroPK() : base()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Hands the rowset and the "TITLE_NEW_MACRO" key to the base constructor before this
		/// form's own controls are built.
		/// </summary>
		public frmRepEditorChildMacroPK(Rowset rs) :
			base(rs, "TITLE_NEW_MACRO")
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		protected override void Dispose( bool bDisposing )
		{
			// Designer components are released only on explicit disposal, and the base form is
			// disposed in both cases.
			if( bDisposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( bDisposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.fldAPPSYSTNAME = new DalteRiaField();
			this.staAPPSYSTNAME = new DalteRiaStat();
			this.fldSECTFULLPATH = new DalteRiaField();
			this.staSECTFULLPATH = new DalteRiaStat();
			this.fldMACROUNIQUENAME = new DalteRiaField();
			this.staMACROUNIQUENAME = new DalteRiaStat();
			this.staAPPNAME = new DalteRiaStat();
			this.fldAPPNAME = new DalteRiaField();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.fldErrProvider)).BeginInit();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Location = new System.Drawing.Point(0, 132);
			this.panel1.Size = new System.Drawing.Size(618, 38);
			this.panel1.TabIndex = 8;
			// 
			// butOk
			// 
			this.butOk.Location = new System.Drawing.Point(451, 7);
			this.butOk.TabIndex = 0;
			// 
			// butCancel
			// 
			this.butCancel.Location = new System.Drawing.Point(531, 7);
			this.butCancel.TabIndex = 1;
			// 
			// fldAPPSYSTNAME
			// 
			this.fldAPPSYSTNAME.BackColor = System.Drawing.SystemColors.Window;
			this.fldAPPSYSTNAME.DropDownWidth = 200;
			this.fldAPPSYSTNAME.Enabled = false;
			this.fldAPPSYSTNAME.FieldName = "APPSYSTNAME";
			this.fldAPPSYSTNAME.Location = new System.Drawing.Point(104, 13);
			this.fldAPPSYSTNAME.Name = "fldAPPSYSTNAME";
			this.fldAPPSYSTNAME.RowsetName = "LISTVIEWMACRO";
			this.fldAPPSYSTNAME.Size = new System.Drawing.Size(200, 22);
			this.fldAPPSYSTNAME.TabIndex = 1;
			this.fldAPPSYSTNAME.TabStop = false;
			// 
			// staAPPSYSTNAME
			// 
			this.staAPPSYSTNAME.AtomType = DalteRia.AtomType.UNDEFINED;
			this.staAPPSYSTNAME.ControlType = DalteRia.CtlType.CheckBox;
			this.staAPPSYSTNAME.FieldName = "APPSYSTNAME";
			this.staAPPSYSTNAME.Location = new System.Drawing.Point(8, 16);
			this.staAPPSYSTNAME.Name = "staAPPSYSTNAME";
			this.staAPPSYSTNAME.Prefix = false;
			this.staAPPSYSTNAME.RowsetName = "LISTVIEWMACRO";
			this.staAPPSYSTNAME.Size = new System.Drawing.Size(96, 16);
			this.staAPPSYSTNAME.TabIndex = 0;
			this.staAPPSYSTNAME.TabStop = false;
			this.staAPPSYSTNAME.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// fldSECTFULLPATH
			// 
			this.fldSECTFULLPATH.BackColor = System.Drawing.SystemColors.Window;
			this.fldSECTFULLPATH.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.fldSECTFULLPATH.DropDownWidth = 500;
			this.fldSECTFULLPATH.Enabled = false;
			this.fldSECTFULLPATH.FieldName = "SECTFULLPATH";
			this.fldSECTFULLPATH.Location = new System.Drawing.Point(104, 42);
			this.fldSECTFULLPATH.Name = "fldSECTFULLPATH";
			this.fldSECTFULLPATH.RowsetName = "LISTVIEWMACRO";
			this.fldSECTFULLPATH.Size = new System.Drawing.Size(500, 22);
			this.fldSECTFULLPATH.TabIndex = 3;
			this.fldSECTFULLPATH.TabStop = false;
			// 
			// staSECTFULLPATH
			// 
			this.staSECTFULLPATH.AtomType = DalteRia.AtomType.UNDEFINED;
			this.staSECTFULLPATH.ControlType = DalteRia.CtlType.CheckBox;
			this.staSECTFULLPATH.FieldName = "SECTFULLPATH";
			this.staSECTFULLPATH.Location = new System.Drawing.Point(8, 45);
			this.staSECTFULLPATH.Name = "staSECTFULLPATH";
			this.staSECTFULLPATH.Prefix = false;
			this.staSECTFULLPATH.RowsetName = "LISTVIEWMACRO";
			this.staSECTFULLPATH.Size = new System.Drawing.Size(96, 16);
			this.staSECTFULLPATH.TabIndex = 2;
			this.staSECTFULLPATH.TabStop = false;
			this.staSECTFULLPATH.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// fldMACROUNIQUENAME
			// 
			this.fldMACROUNIQUENAME.BackColor = System.Drawing.SystemColors.Window;
			this.fldMACROUNIQUENAME.DropDownWidth = 200;
			this.fldMACROUNIQUENAME.FieldName = "MACROUNIQUENAME";
			this.fldMACROUNIQUENAME.Location = new System.Drawing.Point(104, 100);
			this.fldMACROUNIQUENAME.Name = "fldMACROUNIQUENAME";
			this.fldMACROUNIQUENAME.RowsetName = "LISTVIEWMACRO";
			this.fldMACROUNIQUENAME.Size = new System.Drawing.Size(200, 22);
			this.fldMACROUNIQUENAME.TabIndex = 7;
			// 
			// staMACROUNIQUENAME
			// 
			this.staMACROUNIQUENAME.AtomType = DalteRia.AtomType.UNDEFINED;
			this.staMACROUNIQUENAME.ControlType = DalteRia.CtlType.CheckBox;
			this.staMACROUNIQUENAME.FieldName = "MACROUNIQUENAME";
			this.staMACROUNIQUENAME.Location = new System.Drawing.Point(8, 103);
			this.staMACROUNIQUENAME.Name = "staMACROUNIQUENAME";
			this.staMACROUNIQUENAME.Prefix = false;
			this.staMACROUNIQUENAME.RowsetName = "LISTVIEWMACRO";
			this.staMACROUNIQUENAME.Size = new System.Drawing.Size(96, 16);
			this.staMACROUNIQUENAME.TabIndex = 6;
			this.staMACROUNIQUENAME.TabStop = false;
			this.staMACROUNIQUENAME.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// staAPPNAME
			// 
			this.staAPPNAME.AtomType = DalteRia.AtomType.UNDEFINED;
			this.staAPPNAME.ControlType = DalteRia.CtlType.CheckBox;
			this.staAPPNAME.FieldName = "APPNAME";
			this.staAPPNAME.Location = new System.Drawing.Point(8, 74);
			this.staAPPNAME.Name = "staAPPNAME";
			this.staAPPNAME.Prefix = false;
			this.staAPPNAME.RowsetName = "LISTVIEWMACRO";
			this.staAPPNAME.Size = new System.Drawing.Size(56, 16);
			this.staAPPNAME.TabIndex = 4;
			this.staAPPNAME.TabStop = false;
			this.staAPPNAME.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// fldAPPNAME
			// 
			this.fldAPPNAME.BackColor = System.Drawing.SystemColors.Window;
			this.fldAPPNAME.DropDownWidth = 200;
			this.fldAPPNAME.FieldName = "APPNAME";
			this.fldAPPNAME.Location = new System.Drawing.Point(104, 71);
			this.fldAPPNAME.Name = "fldAPPNAME";
			this.fldAPPNAME.RowsetName = "LISTVIEWMACRO";
			this.fldAPPNAME.Size = new System.Drawing.Size(200, 22);
			this.fldAPPNAME.TabIndex = 5;
			this.fldAPPNAME.TabStop = false;
			// 
			// frmRepEditorChildMacroPK
			// 
			this.AccessibleRole = System.Windows.Forms.AccessibleRole.WhiteSpace;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(618, 170);
			this.Controls.Add(this.staAPPNAME);
			this.Controls.Add(this.fldAPPNAME);
			this.Controls.Add(this.fldMACROUNIQUENAME);
			this.Controls.Add(this.staMACROUNIQUENAME);
			this.Controls.Add(this.staSECTFULLPATH);
			this.Controls.Add(this.fldSECTFULLPATH);
			this.Controls.Add(this.fldAPPSYSTNAME);
			this.Controls.Add(this.staAPPSYSTNAME);
			this.Name = "frmRepEditorChildMacroPK";
			this.Controls.SetChildIndex(this.staAPPSYSTNAME, 0);
			this.Controls.SetChildIndex(this.fldAPPSYSTNAME, 0);
			this.Controls.SetChildIndex(this.fldSECTFULLPATH, 0);
			this.Controls.SetChildIndex(this.staSECTFULLPATH, 0);
			this.Controls.SetChildIndex(this.staMACROUNIQUENAME, 0);
			this.Controls.SetChildIndex(this.fldMACROUNIQUENAME, 0);
			this.Controls.SetChildIndex(this.fldAPPNAME, 0);
			this.Controls.SetChildIndex(this.staAPPNAME, 0);
			this.Controls.SetChildIndex(this.panel1, 0);
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.fldErrProvider)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

	}
}
