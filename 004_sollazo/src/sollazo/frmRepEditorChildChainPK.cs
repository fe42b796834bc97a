/*
 * Editor form for adding a chaining entry, built on frmRepEditorChildPK with the rowset passed to
 * the constructor and a title key. Its controls are all bound to fields of the LISTVIEWCHAINING
 * rowset. After the controls are created, the sub-application and section path choice lists are
 * re-read. Whenever the application name combo box gets focus or changes its selection, the
 * sub-application list is rebuilt. The character filter skips two fields.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using DalteRia;

namespace sollazo
{
	/// <summary>
	/// Editor form for a new chaining entry.
	/// </summary>
	public class frmRepEditorChildChainPK : frmRepEditorChildPK
	{
		// These fields must match the names of the repository fields
		private DalteRiaField fldAPPOWNSYSTNAME;
		/// <summary>
		/// Each fld editor has a st label control set to the same FieldName.
		/// </summary>
		private DalteRiaStat staAPPOWNSYSTNAME;
		private DalteRiaField fldAPPSUBSYSTNAME;
		private DalteRiaStat staAPPSUBSYSTNAME;
		private DalteRiaField fldMENUPOS;
		private DalteRiaStat staMENUPOS;
		private DalteRiaField fldAPPSYSTNAME;
		private DalteRiaStat staAPPSYSTNAME;
		private DalteRiaField fldSECTFULLPATH;
		private DalteRiaStat staSECTFULLPATH;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Constructor
		/// </summary>
		public frmRepEditorChildChainPK() 
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		/// <summary>
		/// App call
		/// </summary>
		public frmRepEditorChildChainPK ( Rowset rs ) : base ( rs, "TITLE_NEW_CHAINING")
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			//
			// When the fields list was built, the choice list was originally
			// read based on the current application name.
			//
			fldAPPSUBSYSTNAME.FieldDef.ReadChoiceList();
			// Both reads must come after InitializeComponent, because the fields are only created
			// there.
			fldSECTFULLPATH.FieldDef.ReadChoiceList();
			//
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool bDisposing )
		{
			// Designer components are released only on explicit disposal, but base.Dispose runs in
			// both cases.
			if( bDisposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( bDisposing );
		}

		/// <summary>
		/// Returns true for APPOWNSYSTNAME and SECTFULLPATH whatever the character, so the base
		/// character check applies only to the other fields.
		/// </summary>
		protected override bool ValidFieldChar(FieldDef fldDef, Char cr)
		{
			bool bOk = true;
			if ( fldDef.Name != "APPOWNSYSTNAME"
				&& fldDef.Name != "SECTFULLPATH" )
				bOk = base.ValidFieldChar ( fldDef, cr );
			return bOk;
		}
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.fldAPPOWNSYSTNAME = new DalteRia.DalteRiaField();
			this.staAPPOWNSYSTNAME = new DalteRia.DalteRiaStat();
			this.staAPPSUBSYSTNAME = new DalteRia.DalteRiaStat();
			this.fldMENUPOS = new DalteRia.DalteRiaField();
			this.staMENUPOS = new DalteRia.DalteRiaStat();
			this.staAPPSYSTNAME = new DalteRia.DalteRiaStat();
			this.staSECTFULLPATH = new DalteRia.DalteRiaStat();
			this.fldAPPSUBSYSTNAME = new DalteRia.DalteRiaField();
			this.fldAPPSYSTNAME = new DalteRia.DalteRiaField();
			this.fldSECTFULLPATH = new DalteRia.DalteRiaField();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.fldErrProvider)).BeginInit();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Location = new System.Drawing.Point(0, 186);
			this.panel1.Size = new System.Drawing.Size(650, 38);
			this.panel1.TabIndex = 10;
			// 
			// butOk
			// 
			this.butOk.Location = new System.Drawing.Point(483, 7);
			this.butOk.TabIndex = 0;
			// 
			// butCancel
			// 
			this.butCancel.Location = new System.Drawing.Point(563, 7);
			this.butCancel.TabIndex = 1;
			// 
			// fldAPPOWNSYSTNAME
			// 
			this.fldAPPOWNSYSTNAME.BackColor = System.Drawing.SystemColors.Window;
			this.fldAPPOWNSYSTNAME.DropDownWidth = 200;
			this.fldAPPOWNSYSTNAME.FieldName = "APPOWNSYSTNAME";
			this.fldAPPOWNSYSTNAME.Location = new System.Drawing.Point(115, 13);
			this.fldAPPOWNSYSTNAME.Name = "fldAPPOWNSYSTNAME";
			this.fldAPPOWNSYSTNAME.RowsetName = "LISTVIEWCHAINING";
			this.fldAPPOWNSYSTNAME.Size = new System.Drawing.Size(200, 22);
			this.fldAPPOWNSYSTNAME.TabIndex = 1;
			this.fldAPPOWNSYSTNAME.TabStop = false;
			// 
			// staAPPOWNSYSTNAME
			// 
			this.staAPPOWNSYSTNAME.AtomType = DalteRia.AtomType.Message;
			this.staAPPOWNSYSTNAME.ControlType = DalteRia.CtlType.SINGLE_LINE_EDIT;
			this.staAPPOWNSYSTNAME.FieldName = "APPOWNSYSTNAME";
			this.staAPPOWNSYSTNAME.Location = new System.Drawing.Point(8, 16);
			this.staAPPOWNSYSTNAME.Name = "staAPPOWNSYSTNAME";
			this.staAPPOWNSYSTNAME.Prefix = false;
			this.staAPPOWNSYSTNAME.RowsetName = "LISTVIEWCHAINING";
			this.staAPPOWNSYSTNAME.Size = new System.Drawing.Size(96, 16);
			this.staAPPOWNSYSTNAME.TabIndex = 0;
			this.staAPPOWNSYSTNAME.TabStop = false;
			this.staAPPOWNSYSTNAME.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// staAPPSUBSYSTNAME
			// 
			this.staAPPSUBSYSTNAME.AtomType = DalteRia.AtomType.Message;
			this.staAPPSUBSYSTNAME.ControlType = DalteRia.CtlType.SINGLE_LINE_EDIT;
			this.staAPPSUBSYSTNAME.FieldName = "APPSUBSYSTNAME";
			this.staAPPSUBSYSTNAME.Location = new System.Drawing.Point(8, 102);
			this.staAPPSUBSYSTNAME.Name = "staAPPSUBSYSTNAME";
			this.staAPPSUBSYSTNAME.Prefix = false;
			this.staAPPSUBSYSTNAME.RowsetName = "LISTVIEWCHAINING";
			this.staAPPSUBSYSTNAME.Size = new System.Drawing.Size(96, 16);
			this.staAPPSUBSYSTNAME.TabIndex = 6;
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
			this.fldMENUPOS.TabIndex = 9;
			// 
			// staMENUPOS
			// 
			this.staMENUPOS.AtomType = DalteRia.AtomType.Message;
			this.staMENUPOS.ControlType = DalteRia.CtlType.SINGLE_LINE_EDIT;
			this.staMENUPOS.FieldName = "MENUPOS";
			this.staMENUPOS.Location = new System.Drawing.Point(8, 132);
			this.staMENUPOS.Name = "staMENUPOS";
			this.staMENUPOS.Prefix = false;
			this.staMENUPOS.RowsetName = "LISTVIEWCHAINING";
			this.staMENUPOS.Size = new System.Drawing.Size(96, 16);
			this.staMENUPOS.TabIndex = 8;
			this.staMENUPOS.TabStop = false;
			this.staMENUPOS.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// staAPPSYSTNAME
			// 
			this.staAPPSYSTNAME.AtomType = DalteRia.AtomType.Message;
			this.staAPPSYSTNAME.ControlType = DalteRia.CtlType.SINGLE_LINE_EDIT;
			this.staAPPSYSTNAME.FieldName = "APPSYSTNAME";
			this.staAPPSYSTNAME.Location = new System.Drawing.Point(8, 71);
			this.staAPPSYSTNAME.Name = "staAPPSYSTNAME";
			this.staAPPSYSTNAME.Prefix = false;
			this.staAPPSYSTNAME.RowsetName = "LISTVIEWCHAINING";
			this.staAPPSYSTNAME.Size = new System.Drawing.Size(107, 25);
			this.staAPPSYSTNAME.TabIndex = 4;
			this.staAPPSYSTNAME.TabStop = false;
			this.staAPPSYSTNAME.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// staSECTFULLPATH
			// 
			this.staSECTFULLPATH.AtomType = DalteRia.AtomType.Message;
			this.staSECTFULLPATH.ControlType = DalteRia.CtlType.SINGLE_LINE_EDIT;
			this.staSECTFULLPATH.FieldName = "SECTFULLPATH";
			this.staSECTFULLPATH.Location = new System.Drawing.Point(8, 44);
			this.staSECTFULLPATH.Name = "staSECTFULLPATH";
			this.staSECTFULLPATH.Prefix = false;
			this.staSECTFULLPATH.RowsetName = "LISTVIEWCHAINING";
			this.staSECTFULLPATH.Size = new System.Drawing.Size(96, 16);
			this.staSECTFULLPATH.TabIndex = 2;
			this.staSECTFULLPATH.TabStop = false;
			this.staSECTFULLPATH.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// fldAPPSUBSYSTNAME
			// 
			this.fldAPPSUBSYSTNAME.BackColor = System.Drawing.SystemColors.Window;
			this.fldAPPSUBSYSTNAME.ControlType = DalteRia.CtlType.IndependentComboBox;
			this.fldAPPSUBSYSTNAME.DropDownWidth = 496;
			this.fldAPPSUBSYSTNAME.FieldName = "APPSUBSYSTNAME";
			this.fldAPPSUBSYSTNAME.Location = new System.Drawing.Point(115, 99);
			this.fldAPPSUBSYSTNAME.Name = "fldAPPSUBSYSTNAME";
			this.fldAPPSUBSYSTNAME.RowsetName = "LISTVIEWCHAINING";
			this.fldAPPSUBSYSTNAME.SelectedIndex = 0;
			this.fldAPPSUBSYSTNAME.Size = new System.Drawing.Size(496, 24);
			this.fldAPPSUBSYSTNAME.TabIndex = 7;
			// 
			// fldAPPSYSTNAME
			// 
			this.fldAPPSYSTNAME.BackColor = System.Drawing.SystemColors.Window;
			this.fldAPPSYSTNAME.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.fldAPPSYSTNAME.ControlType = DalteRia.CtlType.IndependentComboBox;
			this.fldAPPSYSTNAME.DropDownWidth = 496;
			this.fldAPPSYSTNAME.FieldName = "APPSYSTNAME";
			this.fldAPPSYSTNAME.Location = new System.Drawing.Point(115, 70);
			this.fldAPPSYSTNAME.Name = "fldAPPSYSTNAME";
			this.fldAPPSYSTNAME.RowsetName = "LISTVIEWCHAINING";
			this.fldAPPSYSTNAME.SelectedIndex = 0;
			this.fldAPPSYSTNAME.Size = new System.Drawing.Size(496, 24);
			this.fldAPPSYSTNAME.TabIndex = 5;
			this.fldAPPSYSTNAME.SelectedIndexChanged += new System.EventHandler(this.onAPPOWNSYSTNAMESelectedIndexChanged);
			this.fldAPPSYSTNAME.Enter += new System.EventHandler(this.onAPPOWNSYSTNAMEEnter);
			// 
			// fldSECTFULLPATH
			// 
			this.fldSECTFULLPATH.BackColor = System.Drawing.SystemColors.Window;
			this.fldSECTFULLPATH.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.fldSECTFULLPATH.ControlType = DalteRia.CtlType.IndependentComboBox;
			this.fldSECTFULLPATH.DropDownWidth = 496;
			this.fldSECTFULLPATH.FieldName = "SECTFULLPATH";
			this.fldSECTFULLPATH.Location = new System.Drawing.Point(115, 41);
			this.fldSECTFULLPATH.Name = "fldSECTFULLPATH";
			this.fldSECTFULLPATH.RowsetName = "LISTVIEWCHAINING";
			this.fldSECTFULLPATH.SelectedIndex = 0;
			this.fldSECTFULLPATH.Size = new System.Drawing.Size(496, 24);
			this.fldSECTFULLPATH.TabIndex = 3;
			// 
			// frmRepEditorChildChainPK
			// 
			this.AccessibleRole = System.Windows.Forms.AccessibleRole.WhiteSpace;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(650, 224);
			this.Controls.Add(this.fldSECTFULLPATH);
			this.Controls.Add(this.fldAPPSYSTNAME);
			this.Controls.Add(this.fldAPPSUBSYSTNAME);
			this.Controls.Add(this.staSECTFULLPATH);
			this.Controls.Add(this.staAPPSYSTNAME);
			this.Controls.Add(this.fldMENUPOS);
			this.Controls.Add(this.staMENUPOS);
			this.Controls.Add(this.staAPPSUBSYSTNAME);
			this.Controls.Add(this.fldAPPOWNSYSTNAME);
			this.Controls.Add(this.staAPPOWNSYSTNAME);
			this.Name = "frmRepEditorChildChainPK";
			this.Controls.SetChildIndex(this.staAPPOWNSYSTNAME, 0);
			this.Controls.SetChildIndex(this.fldAPPOWNSYSTNAME, 0);
			this.Controls.SetChildIndex(this.staAPPSUBSYSTNAME, 0);
			this.Controls.SetChildIndex(this.staMENUPOS, 0);
			this.Controls.SetChildIndex(this.fldMENUPOS, 0);
			this.Controls.SetChildIndex(this.staAPPSYSTNAME, 0);
			this.Controls.SetChildIndex(this.staSECTFULLPATH, 0);
			this.Controls.SetChildIndex(this.fldAPPSUBSYSTNAME, 0);
			this.Controls.SetChildIndex(this.fldAPPSYSTNAME, 0);
			this.Controls.SetChildIndex(this.fldSECTFULLPATH, 0);
			this.Controls.SetChildIndex(this.panel1, 0);
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.fldErrProvider)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Wired to the Enter event of fldAPPSYSTNAME, so the sub-application list is refreshed
		/// each time focus reaches that combo box.
		/// </summary>
		private void onAPPOWNSYSTNAMEEnter(object sender, System.EventArgs e)
		{
			//
			// On entry to the application name, have to update the sub-application
			// name list to match the current field value. This is a workaround for a
			// framework quirk, which is this: The fields set does not contain
			// detail information about how a field should behave if it is under
			// the influence of another field. The app name being a master to the
			// sub-app name, the sub-app name list should be built based on a 
			// subapp filter, but the set does not include it.
			//
			// Every time the app name changes, the choice list for subapp name should
			// be rebuilt, this is the reason for this handler.
			//
			fldAPPSUBSYSTNAME.FieldDef.ReadChoiceList();

		}

		/// <summary>
		/// Wired to the SelectedIndexChanged event of fldAPPSYSTNAME, so each new application
		/// selection rebuilds the sub-application list at once.
		/// </summary>
		private void onAPPOWNSYSTNAMESelectedIndexChanged(object sender, System.EventArgs e)
		{
			fldAPPSUBSYSTNAME.FieldDef.ReadChoiceList();
		}

	}
}
