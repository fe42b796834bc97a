/*
 * Builds a key entry form with four caption/field pairs, each bound through FieldName to the
 * rowset LISTVIEWACTION. The application system, section path and module fields are disabled and
 * skipped by Tab. Only the action name field can be edited. The Rowset constructor passes the
 * rowset and the title key "TITLE_NEW_ACTION" to the base form.
 */
#region Using Directives

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DalteRia;

#endregion

namespace sollazo
{
	/// <summary>
	/// Key entry form for a new action.
	/// </summary>
	public sealed class frmRepEditorChildActionPK : frmRepEditorChildPK
	{

		/// <summary>
		/// Each field and its DalteRiaStat title share a FieldName and the rowset name LISTVIEWACTION;
		/// renaming one without the other breaks the binding.
		/// </summary>
		private DalteRiaField fldAPPSYSTNAME;
		private DalteRiaStat staAPPSYSTNAME;
		/// <summary>
		/// The section path field is 500 wide, against 200 for the other fields, and uses the
		/// DropDownList combo style.
		/// </summary>
		private DalteRiaField fldSECTFULLPATH;
		private DalteRiaStat staSECTFULLPATH;
		private DalteRiaField fldMODNAME;
		private DalteRiaStat staMODNAME;
		/// <summary>
		/// This is the only field left enabled and tab-stoppable, and it comes first in the tab
		/// order (TabIndex 0).
		/// </summary>
		private DalteRiaField fldACTIONNAME;
		private DalteRiaStat staACTIONNAME;

		private System.ComponentModel.IContainer components;


		#region Constructors

		/// <summary>
		/// frmRepEditorChildActionPK constructor
		/// </summary>
		public frmRepEditorChildActionPK()
		{
			//
			// Required for Windows Form Designer support
			//
			this.InitializeComponent();
		}

		/// <summary>
		/// frmRepEditorChildActionPK constructor
		/// </summary>
		public frmRepEditorChildActionPK(Rowset rs) : base(rs,"TITLE_NEW_ACTION")
		{
			//
			// Required for Windows Form Designer support
			//
			this.InitializeComponent();
		}
		#endregion


	
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool bDisposing)
		{
			// Owned components are released only on explicit disposal, and base.Dispose runs on
			// both paths.
			if (bDisposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(bDisposing);
		}


		#region Windows Form Designer generated code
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
			this.fldACTIONNAME = new DalteRia.DalteRiaField();
			this.staACTIONNAME = new DalteRia.DalteRiaStat();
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
			this.fldAPPSYSTNAME.RowsetName = "LISTVIEWACTION";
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
			this.staAPPSYSTNAME.ControlType = DalteRia.CtlType.StaticText;
			this.staAPPSYSTNAME.FieldName = "APPSYSTNAME";
			this.staAPPSYSTNAME.RowsetName = "LISTVIEWACTION";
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
			this.fldSECTFULLPATH.RowsetName = "LISTVIEWACTION";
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
			this.staSECTFULLPATH.ControlType = DalteRia.CtlType.StaticText;
			this.staSECTFULLPATH.FieldName = "SECTFULLPATH";
			this.staSECTFULLPATH.RowsetName = "LISTVIEWACTION";
			this.staSECTFULLPATH.Location = new System.Drawing.Point(8, 45);
			this.staSECTFULLPATH.Name = "staSECTFULLPATH";
			this.staSECTFULLPATH.Prefix = false;
			this.staSECTFULLPATH.Size = new System.Drawing.Size(96, 16);
			this.staSECTFULLPATH.TabIndex = 16;
			this.staSECTFULLPATH.TabStop = false;
			this.staSECTFULLPATH.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// fldACTIONNAME
			// 
			this.fldACTIONNAME.AutoHScroll = true;
			this.fldACTIONNAME.AutoVScroll = false;
			this.fldACTIONNAME.BackColor = System.Drawing.SystemColors.Window;
			this.fldACTIONNAME.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.fldACTIONNAME.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
			this.fldACTIONNAME.ControlType = DalteRia.CtlType.SINGLE_LINE_EDIT;
			this.fldACTIONNAME.FieldName = "ACTIONNAME";
			this.fldACTIONNAME.RowsetName = "LISTVIEWACTION";
			this.fldACTIONNAME.HideSelection = true;
			this.fldACTIONNAME.LeftText = false;
			this.fldACTIONNAME.Location = new System.Drawing.Point(104, 100);
			this.fldACTIONNAME.Multiline = false;
			this.fldACTIONNAME.Name = "fldACTIONNAME";
			this.fldACTIONNAME.Placement = DalteRia.Placement.OnLeft;
			this.fldACTIONNAME.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.fldACTIONNAME.Size = new System.Drawing.Size(200, 22);
			this.fldACTIONNAME.TabIndex = 0;
			this.fldACTIONNAME.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// staACTIONNAME
			// 
			this.staACTIONNAME.AtomName = "";
			this.staACTIONNAME.AtomType = DalteRia.AtomType.UNDEFINED;
			this.staACTIONNAME.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.staACTIONNAME.ControlType = DalteRia.CtlType.StaticText;
			this.staACTIONNAME.FieldName = "ACTIONNAME";
			this.staACTIONNAME.RowsetName = "LISTVIEWACTION";
			this.staACTIONNAME.Location = new System.Drawing.Point(8, 103);
			this.staACTIONNAME.Name = "staACTIONNAME";
			this.staACTIONNAME.Prefix = false;
			this.staACTIONNAME.Size = new System.Drawing.Size(96, 16);
			this.staACTIONNAME.TabIndex = 17;
			this.staACTIONNAME.TabStop = false;
			this.staACTIONNAME.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// staMODNAME
			// 
			this.staMODNAME.AtomName = "";
			this.staMODNAME.AtomType = DalteRia.AtomType.UNDEFINED;
			this.staMODNAME.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.staMODNAME.ControlType = DalteRia.CtlType.StaticText;
			this.staMODNAME.FieldName = "MODNAME";
			this.staMODNAME.RowsetName = "LISTVIEWACTION";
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
			this.fldMODNAME.Enabled = false;
			this.fldMODNAME.FieldName = "MODNAME";
			this.fldMODNAME.RowsetName = "LISTVIEWACTION";
			this.fldMODNAME.HideSelection = true;
			this.fldMODNAME.LeftText = false;
			this.fldMODNAME.Location = new System.Drawing.Point(104, 71);
			this.fldMODNAME.Multiline = false;
			this.fldMODNAME.Name = "fldMODNAME";
			this.fldMODNAME.Placement = DalteRia.Placement.OnLeft;
			this.fldMODNAME.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.fldMODNAME.Size = new System.Drawing.Size(200, 22);
			this.fldMODNAME.TabIndex = 27;
			this.fldMODNAME.TabStop = false;
			this.fldMODNAME.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// frmRepEditorChildActionPK
			// 
			this.AccessibleRole = System.Windows.Forms.AccessibleRole.WhiteSpace;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(634, 192);
			this.Controls.Add(this.staMODNAME);
			this.Controls.Add(this.fldMODNAME);
			this.Controls.Add(this.fldACTIONNAME);
			this.Controls.Add(this.staACTIONNAME);
			this.Controls.Add(this.staSECTFULLPATH);
			this.Controls.Add(this.fldSECTFULLPATH);
			this.Controls.Add(this.fldAPPSYSTNAME);
			this.Controls.Add(this.staAPPSYSTNAME);
			this.Name = "frmRepEditorChildActionPK";
			this.Controls.SetChildIndex(this.staAPPSYSTNAME, 0);
			this.Controls.SetChildIndex(this.fldAPPSYSTNAME, 0);
			this.Controls.SetChildIndex(this.fldSECTFULLPATH, 0);
			this.Controls.SetChildIndex(this.staSECTFULLPATH, 0);
			this.Controls.SetChildIndex(this.staACTIONNAME, 0);
			this.Controls.SetChildIndex(this.fldACTIONNAME, 0);
			this.Controls.SetChildIndex(this.fldMODNAME, 0);
			this.Controls.SetChildIndex(this.staMODNAME, 0);
			this.Controls.SetChildIndex(this.panel1, 0);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
