/*
 * Edits a chaining row of the LISTVIEWCHAINING rowset in a dialog derived from
 * frmRepEditorChildPK. The rowset constructor loads the choice lists and preselects a section
 * path, and entering or changing the system list reloads the section path choices.
 */
namespace misavia
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using DalteRia;
	using DalteRia.Ext;

	public class frmRepEditorChildChainPK : frmRepEditorChildPK
	{
		private DalteRia.DalteRiaField fldAPPSYSTNAME;
		private DalteRia.DalteRiaStat staAPPSYSTNAME;
		private DalteRia.DalteRiaField fldAPPSUBSYSTNAME;
		private DalteRia.DalteRiaStat staAPPSUBSYSTNAME;
		private DalteRia.DalteRiaField fldMENUPOS;
		private DalteRia.DalteRiaStat staMENUPOS;
		private DalteRia.DalteRiaField fldAPPOWNSYSTNAME;
		private DalteRia.DalteRiaStat staAPPOWNSYSTNAME;
		private DalteRia.DalteRiaField fldSECTFULLPATH;
		private DalteRia.DalteRiaStat staSECTFULLPATH;

		private System.ComponentModel.IContainer components = null;

		public frmRepEditorChildChainPK()
		{
			InitializeComponent();
		}
		public frmRepEditorChildChainPK(DalteRia.Rowset rs) : base (rs, "TITLE_NEW_CHAINING")
		{

			// Runs first because the fields used below are created in InitializeComponent.
			InitializeComponent();

			this.fldAPPSUBSYSTNAME.FieldDef.ReadChoiceList();

			// Control and field names cross here: the list bound to APPSYSTNAME supplies the value
			// copied into the non-tab-stop field bound to APPOWNSYSTNAME.
			fldAPPSYSTNAME.FieldDef.SetValue(this.fldAPPOWNSYSTNAME.FieldDef.Value);

			// Read file info
			this.fldSECTFULLPATH.FieldDef.ReadChoiceList();

			this.fldSECTFULLPATH.SelectedIndex = 0;

		}

		protected override void Dispose( bool bDisposing )
		{
			if(bDisposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( bDisposing );
		}

		protected override bool ValidFieldChar(DalteRia.FieldDef fldDef, char cr)
	{
		bool bret = true;
		// Characters typed into these two fields skip the base class check and are always
		// accepted.
		if ((fldDef.Name != "APPOWNSYSTNAME") && (fldDef.Name != "SECTFULLPATH"))
			bret = base.ValidFieldChar(fldDef, cr);
		return bret;
	}

		/// <summary>
		/// Both handlers reread the section path choices when the system list is entered or its
		/// selection changes.
		/// </summary>
		private void onAPPOWNSYSTNAMEEnter(object sender, System.EventArgs e)
		{
			fldSECTFULLPATH.FieldDef.ReadChoiceList();
		}

		private void onAPPOWNSYSTNAMESelectedIndexChanged(object sender, System.EventArgs e)
		{
			fldSECTFULLPATH.FieldDef.ReadChoiceList();
		}
private void InitializeComponent()
		{
			this.fldAPPSYSTNAME = new DalteRia.DalteRiaField();
			this.staAPPSYSTNAME = new DalteRia.DalteRiaStat();
			this.staAPPSUBSYSTNAME = new DalteRia.DalteRiaStat();
			this.fldMENUPOS = new DalteRia.DalteRiaField();
			this.staMENUPOS = new DalteRia.DalteRiaStat();
			this.staAPPOWNSYSTNAME = new DalteRia.DalteRiaStat();
			this.staSECTFULLPATH = new DalteRia.DalteRiaStat();
			this.fldAPPSUBSYSTNAME = new DalteRia.DalteRiaField();
			this.fldAPPOWNSYSTNAME = new DalteRia.DalteRiaField();
			this.fldSECTFULLPATH = new DalteRia.DalteRiaField();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.fldErrProvider)).BeginInit();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Location = new System.Drawing.Point(0, 186);
			this.panel1.Size = new System.Drawing.Size(650, 38);
			// 
			// butOk
			// 
			this.butOk.Location = new System.Drawing.Point(483, 7);
			// 
			// butCancel
			// 
			this.butCancel.Location = new System.Drawing.Point(563, 7);
			// 
			// fldAPPSYSTNAME
			// 
			this.fldAPPSYSTNAME.BackColor = System.Drawing.SystemColors.Window;
			this.fldAPPSYSTNAME.DropDownWidth = 200;
			this.fldAPPSYSTNAME.FieldName = "APPOWNSYSTNAME";
			this.fldAPPSYSTNAME.Location = new System.Drawing.Point(115, 13);
			this.fldAPPSYSTNAME.Name = "fldAPPSYSTNAME";
			this.fldAPPSYSTNAME.RowsetName = "LISTVIEWCHAINING";
			this.fldAPPSYSTNAME.Size = new System.Drawing.Size(200, 22);
			this.fldAPPSYSTNAME.TabIndex = 11;
			this.fldAPPSYSTNAME.TabStop = false;
			// 
			// staAPPSYSTNAME
			// 
			this.staAPPSYSTNAME.AtomType = DalteRia.AtomType.USE_CONTROL_TYPE;
			this.staAPPSYSTNAME.ControlType = DalteRia.CtlType.STATIC;
			this.staAPPSYSTNAME.FieldName = "APPOWNSYSTNAME";
			this.staAPPSYSTNAME.Location = new System.Drawing.Point(8, 16);
			this.staAPPSYSTNAME.Name = "staAPPSYSTNAME";
			this.staAPPSYSTNAME.Prefix = false;
			this.staAPPSYSTNAME.RowsetName = "LISTVIEWCHAINING";
			this.staAPPSYSTNAME.Size = new System.Drawing.Size(96, 16);
			this.staAPPSYSTNAME.TabIndex = 9;
			this.staAPPSYSTNAME.TabStop = false;
			this.staAPPSYSTNAME.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// staAPPSUBSYSTNAME
			// 
			this.staAPPSUBSYSTNAME.AtomType = DalteRia.AtomType.USE_CONTROL_TYPE;
			this.staAPPSUBSYSTNAME.ControlType = DalteRia.CtlType.STATIC;
			this.staAPPSUBSYSTNAME.FieldName = "APPSUBSYSTNAME";
			this.staAPPSUBSYSTNAME.Location = new System.Drawing.Point(8, 45);
			this.staAPPSUBSYSTNAME.Name = "staAPPSUBSYSTNAME";
			this.staAPPSUBSYSTNAME.Prefix = false;
			this.staAPPSUBSYSTNAME.RowsetName = "LISTVIEWCHAINING";
			this.staAPPSUBSYSTNAME.Size = new System.Drawing.Size(96, 16);
			this.staAPPSUBSYSTNAME.TabIndex = 16;
			this.staAPPSUBSYSTNAME.TabStop = false;
			this.staAPPSUBSYSTNAME.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// fldMENUPOS
			// 
			this.fldMENUPOS.BackColor = System.Drawing.SystemColors.Window;
			this.fldMENUPOS.DropDownWidth = 64;
			this.fldMENUPOS.FieldName = "MENUPOS";
			this.fldMENUPOS.Location = new System.Drawing.Point(115, 129);
			this.fldMENUPOS.Name = "fldMENUPOS";
			this.fldMENUPOS.RowsetName = "LISTVIEWCHAINING";
			this.fldMENUPOS.Size = new System.Drawing.Size(64, 22);
			this.fldMENUPOS.TabIndex = 3;
			// 
			// staMENUPOS
			// 
			this.staMENUPOS.AtomType = DalteRia.AtomType.USE_CONTROL_TYPE;
			this.staMENUPOS.ControlType = DalteRia.CtlType.STATIC;
			this.staMENUPOS.FieldName = "MENUPOS";
			this.staMENUPOS.Location = new System.Drawing.Point(8, 132);
			this.staMENUPOS.Name = "staMENUPOS";
			this.staMENUPOS.Prefix = false;
			this.staMENUPOS.RowsetName = "LISTVIEWCHAINING";
			this.staMENUPOS.Size = new System.Drawing.Size(96, 16);
			this.staMENUPOS.TabIndex = 17;
			this.staMENUPOS.TabStop = false;
			this.staMENUPOS.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// staAPPOWNSYSTNAME
			// 
			this.staAPPOWNSYSTNAME.AtomType = DalteRia.AtomType.USE_CONTROL_TYPE;
			this.staAPPOWNSYSTNAME.ControlType = DalteRia.CtlType.STATIC;
			this.staAPPOWNSYSTNAME.FieldName = "APPSYSTNAME";
			this.staAPPOWNSYSTNAME.Location = new System.Drawing.Point(8, 72);
			this.staAPPOWNSYSTNAME.Name = "staAPPOWNSYSTNAME";
			this.staAPPOWNSYSTNAME.Prefix = false;
			this.staAPPOWNSYSTNAME.RowsetName = "LISTVIEWCHAINING";
			this.staAPPOWNSYSTNAME.Size = new System.Drawing.Size(96, 25);
			this.staAPPOWNSYSTNAME.TabIndex = 18;
			this.staAPPOWNSYSTNAME.TabStop = false;
			this.staAPPOWNSYSTNAME.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// staSECTFULLPATH
			// 
			this.staSECTFULLPATH.AtomType = DalteRia.AtomType.USE_CONTROL_TYPE;
			this.staSECTFULLPATH.ControlType = DalteRia.CtlType.STATIC;
			this.staSECTFULLPATH.FieldName = "SECTFULLPATH";
			this.staSECTFULLPATH.Location = new System.Drawing.Point(8, 103);
			this.staSECTFULLPATH.Name = "staSECTFULLPATH";
			this.staSECTFULLPATH.Prefix = false;
			this.staSECTFULLPATH.RowsetName = "LISTVIEWCHAINING";
			this.staSECTFULLPATH.Size = new System.Drawing.Size(96, 16);
			this.staSECTFULLPATH.TabIndex = 21;
			this.staSECTFULLPATH.TabStop = false;
			this.staSECTFULLPATH.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// fldAPPSUBSYSTNAME
			// 
			this.fldAPPSUBSYSTNAME.BackColor = System.Drawing.SystemColors.Window;
			this.fldAPPSUBSYSTNAME.ControlType = DalteRia.CtlType.LIST;
			this.fldAPPSUBSYSTNAME.DropDownWidth = 496;
			this.fldAPPSUBSYSTNAME.FieldName = "APPSUBSYSTNAME";
			this.fldAPPSUBSYSTNAME.Location = new System.Drawing.Point(115, 42);
			this.fldAPPSUBSYSTNAME.Name = "fldAPPSUBSYSTNAME";
			this.fldAPPSUBSYSTNAME.RowsetName = "LISTVIEWCHAINING";
			this.fldAPPSUBSYSTNAME.SelectedIndex = 0;
			this.fldAPPSUBSYSTNAME.Size = new System.Drawing.Size(496, 24);
			this.fldAPPSUBSYSTNAME.TabIndex = 0;
			// 
			// fldAPPOWNSYSTNAME
			// 
			this.fldAPPOWNSYSTNAME.BackColor = System.Drawing.SystemColors.Window;
			this.fldAPPOWNSYSTNAME.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.fldAPPOWNSYSTNAME.ControlType = DalteRia.CtlType.LIST;
			this.fldAPPOWNSYSTNAME.DropDownWidth = 496;
			this.fldAPPOWNSYSTNAME.FieldName = "APPSYSTNAME";
			this.fldAPPOWNSYSTNAME.Location = new System.Drawing.Point(115, 71);
			this.fldAPPOWNSYSTNAME.Name = "fldAPPOWNSYSTNAME";
			this.fldAPPOWNSYSTNAME.RowsetName = "LISTVIEWCHAINING";
			this.fldAPPOWNSYSTNAME.SelectedIndex = 0;
			this.fldAPPOWNSYSTNAME.Size = new System.Drawing.Size(496, 24);
			this.fldAPPOWNSYSTNAME.TabIndex = 1;
			this.fldAPPOWNSYSTNAME.Enter += new System.EventHandler(this.onAPPOWNSYSTNAMEEnter);
			this.fldAPPOWNSYSTNAME.SelectedIndexChanged += new System.EventHandler(this.onAPPOWNSYSTNAMESelectedIndexChanged);
			// 
			// fldSECTFULLPATH
			// 
			this.fldSECTFULLPATH.BackColor = System.Drawing.SystemColors.Window;
			this.fldSECTFULLPATH.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.fldSECTFULLPATH.ControlType = DalteRia.CtlType.LIST;
			this.fldSECTFULLPATH.DropDownWidth = 496;
			this.fldSECTFULLPATH.FieldName = "SECTFULLPATH";
			this.fldSECTFULLPATH.Location = new System.Drawing.Point(115, 100);
			this.fldSECTFULLPATH.Name = "fldSECTFULLPATH";
			this.fldSECTFULLPATH.RowsetName = "LISTVIEWCHAINING";
			this.fldSECTFULLPATH.SelectedIndex = 0;
			this.fldSECTFULLPATH.Size = new System.Drawing.Size(496, 24);
			this.fldSECTFULLPATH.TabIndex = 2;
			// 
			// frmRepEditorChildChainPK
			// 
			this.AccessibleRole = System.Windows.Forms.AccessibleRole.WhiteSpace;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(650, 224);
			this.Controls.Add(this.fldSECTFULLPATH);
			this.Controls.Add(this.fldAPPOWNSYSTNAME);
			this.Controls.Add(this.fldAPPSUBSYSTNAME);
			this.Controls.Add(this.staSECTFULLPATH);
			this.Controls.Add(this.staAPPOWNSYSTNAME);
			this.Controls.Add(this.fldMENUPOS);
			this.Controls.Add(this.staMENUPOS);
			this.Controls.Add(this.staAPPSUBSYSTNAME);
			this.Controls.Add(this.fldAPPSYSTNAME);
			this.Controls.Add(this.staAPPSYSTNAME);
			this.Name = "frmRepEditorChildChainPK";
			this.Controls.SetChildIndex(this.staAPPSYSTNAME, 0);
			this.Controls.SetChildIndex(this.fldAPPSYSTNAME, 0);
			this.Controls.SetChildIndex(this.staAPPSUBSYSTNAME, 0);
			this.Controls.SetChildIndex(this.staMENUPOS, 0);
			this.Controls.SetChildIndex(this.fldMENUPOS, 0);
			this.Controls.SetChildIndex(this.staAPPOWNSYSTNAME, 0);
			this.Controls.SetChildIndex(this.staSECTFULLPATH, 0);
			this.Controls.SetChildIndex(this.fldAPPSUBSYSTNAME, 0);
			this.Controls.SetChildIndex(this.fldAPPOWNSYSTNAME, 0);
			this.Controls.SetChildIndex(this.fldSECTFULLPATH, 0);
			this.Controls.SetChildIndex(this.panel1, 0);
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.fldErrProvider)).EndInit();
			this.ResumeLayout(false);

		}
	}
}
