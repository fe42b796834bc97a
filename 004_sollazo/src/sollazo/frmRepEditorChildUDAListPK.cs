/*
 * Windows form that extends the base child editor form with one single-line edit field and its
 * static label, both bound to the ATTRLSTNAME field of the LISTVIEWUDALST rowset. Both
 * constructors build these controls through InitializeComponent.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DalteRia;

namespace sollazo
{
	/// <summary>
	/// Summary description for frmRepEditorChildUDAListPK.
	/// </summary>
	public class frmRepEditorChildUDAListPK : sollazo.frmRepEditorChildPK
	{
        private DalteRia.DalteRiaField fldATTRLSTNAME;
        private DalteRia.DalteRiaStat staATTRLSTNAME;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public frmRepEditorChildUDAListPK()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
        }
		/// <summary>
		/// Passes the rowset and a title key to the base constructor, which runs before
		/// InitializeComponent adds this form's controls.
		/// </summary>
		public frmRepEditorChildUDAListPK( DalteRia.Rowset rowset ) 
			: base( rowset, "TITLE_NEW_USRDEFATTRLST" )
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
        }

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool bDisposing )
		{
			// The components container is disposed only on the explicit disposing path; the base
			// form is disposed on both paths.
			if( bDisposing )
			{
				if(components != null)
					components.Dispose();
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
            this.fldATTRLSTNAME = new DalteRia.DalteRiaField();
            this.staATTRLSTNAME = new DalteRia.DalteRiaStat();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // fldATTRLSTNAME
            // 
            this.fldATTRLSTNAME.AutoComplete = false;
            this.fldATTRLSTNAME.AutoDropDown = false;
            this.fldATTRLSTNAME.AutoHScroll = true;
            this.fldATTRLSTNAME.AutoVScroll = false;
            this.fldATTRLSTNAME.BackColor = System.Drawing.SystemColors.Window;
            this.fldATTRLSTNAME.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.fldATTRLSTNAME.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.fldATTRLSTNAME.ControlType = DalteRia.CtlType.SINGLE_LINE_EDIT;
            this.fldATTRLSTNAME.DropDownWidth = 380;
            this.fldATTRLSTNAME.FieldName = "ATTRLSTNAME";
            this.fldATTRLSTNAME.RowsetName = "LISTVIEWUDALST";
            this.fldATTRLSTNAME.HideSelection = true;
            this.fldATTRLSTNAME.LeftText = false;
            this.fldATTRLSTNAME.Location = new System.Drawing.Point(109, 13);
            this.fldATTRLSTNAME.Multiline = false;
            this.fldATTRLSTNAME.Name = "fldATTRLSTNAME";
            this.fldATTRLSTNAME.Placement = DalteRia.Placement.ss_TOP;
            this.fldATTRLSTNAME.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.fldATTRLSTNAME.Size = new System.Drawing.Size(380, 22);
            this.fldATTRLSTNAME.TabIndex = 1;
            this.fldATTRLSTNAME.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // staATTRLSTNAME
            // 
            this.staATTRLSTNAME.AtomName = "";
            this.staATTRLSTNAME.AtomType = DalteRia.AtomType.UNDEFINED;
            this.staATTRLSTNAME.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.staATTRLSTNAME.ControlType = DalteRia.CtlType.StaticText;
            this.staATTRLSTNAME.FieldName = "ATTRLSTNAME";
            this.staATTRLSTNAME.RowsetName = "LISTVIEWUDALST";
            this.staATTRLSTNAME.Location = new System.Drawing.Point(8, 16);
            this.staATTRLSTNAME.Name = "staATTRLSTNAME";
            this.staATTRLSTNAME.Prefix = false;
            this.staATTRLSTNAME.Size = new System.Drawing.Size(96, 24);
            this.staATTRLSTNAME.TabIndex = 6;
            this.staATTRLSTNAME.TabStop = false;
            this.staATTRLSTNAME.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // frmRepEditorChildUDAListPK
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(514, 104);
            this.Controls.Add(this.staATTRLSTNAME);
            this.Controls.Add(this.fldATTRLSTNAME);
            this.Name = "frmRepEditorChildUDAListPK";
            this.Controls.SetChildIndex(this.fldATTRLSTNAME, 0);
            this.Controls.SetChildIndex(this.staATTRLSTNAME, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
		#endregion
	}
}
