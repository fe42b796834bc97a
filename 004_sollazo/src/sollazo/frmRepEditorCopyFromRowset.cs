/*
 * A dialog bound to the CFGROUP rowset picks a group through four cascading lists and copies it
 * with the base class's CopyFrom. Load fills the first list. Each list's change handler rereads
 * the next list's choices, selects an entry and calls the next handler, so a change higher up
 * refreshes every list below it. An empty list clears its value and the cascade still runs down,
 * ending with Copy disabled when no group is left. Closing clears the father editor's CopyFromForm
 * reference.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DalteRia;


namespace sollazo
{
	/// <summary>
	/// Summary description for frmRepEditorCopyFromRowset.
	/// </summary>
	public class frmRepEditorCopyFromRowset : sollazo.frmRepEditorCopyFrom
	{
		private System.Windows.Forms.Button butClose;
		private DalteRiaStat staAPPSYSTNAME;
		private DalteRiaStat staSECTFULLPATH;
		private DalteRiaField fldAPPSYSTNAME;
		private DalteRiaField fldSECTFULLPATH;
		private System.Windows.Forms.Button butCopy;
		private DalteRiaInfo dalteRiaInfo;
		private System.Windows.Forms.GroupBox grpGroups;
		private DalteRiaField fldMODNAME;
		private DalteRiaStat staMODNAME;
		private DalteRiaField fldGRPNAMECHOICE;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public frmRepEditorCopyFromRowset() : base(null, null)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Builds the dialog on the application's CFGROUP rowset definition and passes frmFather to
		/// the base. The handlers are wired in code rather than in the designer code, and Dispose
		/// detaches the same six.
		/// </summary>
		public frmRepEditorCopyFromRowset(DalteRia.Application app, frmRepEditorChild frmFather, bool bCopyForm)
			:base(app.RowsetDefs["CFGROUP"], frmFather)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// This runs after InitializeComponent, which names the form frmRepEditorCopyFromGroup,
			// so this name replaces that one.
			if (bCopyForm)
				Name = "frmRepEditorCopyFromForm";

			SCUtil.SetControlText(app,
				new object [] {
								   butClose,
								   butCopy,
								   grpGroups,
								   this});
			fldAPPSYSTNAME.SelectedIndexChanged += new System.EventHandler(this.fldAPPSYSTNAME_SelectedIndexChanged);
			fldSECTFULLPATH.SelectedIndexChanged += new System.EventHandler(this.fldSECTFULLPATH_SelectedIndexChanged);
			fldGRPNAMECHOICE.SelectedIndexChanged += new System.EventHandler(this.fldGRPNAMECHOICE_SelectedIndexChanged);
			fldMODNAME.SelectedIndexChanged += new System.EventHandler(this.fldMODNAME_SelectedIndexChanged);
			fldGRPNAMECHOICE.DoubleClick += new System.EventHandler(this.fldGRPNAMECHOICE_DoubleClick);
			// The Copy button shares the double-click handler, so both paths apply the same
			// non-empty check before copying.
			butCopy.Click += new System.EventHandler(this.fldGRPNAMECHOICE_DoubleClick);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
				fldAPPSYSTNAME.SelectedIndexChanged -= new System.EventHandler(this.fldAPPSYSTNAME_SelectedIndexChanged);
				fldSECTFULLPATH.SelectedIndexChanged -= new System.EventHandler(this.fldSECTFULLPATH_SelectedIndexChanged);
				fldMODNAME.SelectedIndexChanged -= new System.EventHandler(this.fldMODNAME_SelectedIndexChanged);
				fldGRPNAMECHOICE.SelectedIndexChanged -= new System.EventHandler(this.fldGRPNAMECHOICE_SelectedIndexChanged);
				fldGRPNAMECHOICE.DoubleClick -= new System.EventHandler(this.fldGRPNAMECHOICE_DoubleClick);
				butCopy.Click -= new System.EventHandler(this.fldGRPNAMECHOICE_DoubleClick);
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRepEditorCopyFromRowset));
			this.fldAPPSYSTNAME = new DalteRia.DalteRiaField();
			this.staAPPSYSTNAME = new DalteRia.DalteRiaStat();
			this.staSECTFULLPATH = new DalteRia.DalteRiaStat();
			this.fldSECTFULLPATH = new DalteRia.DalteRiaField();
			this.butClose = new System.Windows.Forms.Button();
			this.fldGRPNAMECHOICE = new DalteRia.DalteRiaField();
			this.butCopy = new System.Windows.Forms.Button();
			this.grpGroups = new System.Windows.Forms.GroupBox();
			this.dalteRiaInfo = new DalteRia.DalteRiaInfo(this.components);
			this.fldMODNAME = new DalteRia.DalteRiaField();
			this.staMODNAME = new DalteRia.DalteRiaStat();
			((System.ComponentModel.ISupportInitialize)(this.picAdvice)).BeginInit();
			this.grpGroups.SuspendLayout();
			this.SuspendLayout();
			// 
			// staAdvice
			// 
			this.staAdvice.Location = new System.Drawing.Point(30, 197);
			this.staAdvice.Size = new System.Drawing.Size(308, 40);
			this.staAdvice.TabIndex = 1;
			// 
			// picAdvice
			// 
			this.picAdvice.Location = new System.Drawing.Point(8, 197);
			// 
			// fldAPPSYSTNAME
			// 
			this.fldAPPSYSTNAME.BackColor = System.Drawing.SystemColors.Window;
			this.fldAPPSYSTNAME.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.fldAPPSYSTNAME.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.fldAPPSYSTNAME.ControlType = DalteRia.CtlType.IndependentComboBox;
			this.fldAPPSYSTNAME.DropDownWidth = 288;
			this.fldAPPSYSTNAME.FieldName = "APPSYSTNAME";
			this.fldAPPSYSTNAME.RowsetName = "CFGROUP";
			this.fldAPPSYSTNAME.Location = new System.Drawing.Point(124, 16);
			this.fldAPPSYSTNAME.Name = "fldAPPSYSTNAME";
			this.fldAPPSYSTNAME.Placement = DalteRia.Placement.Default;
			this.fldAPPSYSTNAME.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.fldAPPSYSTNAME.Size = new System.Drawing.Size(308, 22);
			this.fldAPPSYSTNAME.TabIndex = 0;
			this.fldAPPSYSTNAME.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// staAPPSYSTNAME
			// 
			this.staAPPSYSTNAME.AtomType = DalteRia.AtomType.SQLCOMMAND;
			this.staAPPSYSTNAME.ControlType = DalteRia.CtlType.StaticText;
			this.staAPPSYSTNAME.FieldName = "APPSYSTNAME";
			this.staAPPSYSTNAME.RowsetName = "CFGROUP";
			this.staAPPSYSTNAME.Location = new System.Drawing.Point(8, 19);
			this.staAPPSYSTNAME.Name = "staAPPSYSTNAME";
			this.staAPPSYSTNAME.Prefix = false;
			this.staAPPSYSTNAME.Size = new System.Drawing.Size(112, 16);
			this.staAPPSYSTNAME.TabIndex = 1;
			this.staAPPSYSTNAME.TabStop = false;
			this.staAPPSYSTNAME.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// staSECTFULLPATH
			// 
			this.staSECTFULLPATH.AtomType = DalteRia.AtomType.SQLCOMMAND;
			this.staSECTFULLPATH.ControlType = DalteRia.CtlType.StaticText;
			this.staSECTFULLPATH.FieldName = "SECTFULLPATH";
			this.staSECTFULLPATH.RowsetName = "CFGROUP";
			this.staSECTFULLPATH.Location = new System.Drawing.Point(8, 48);
			this.staSECTFULLPATH.Name = "staSECTFULLPATH";
			this.staSECTFULLPATH.Prefix = false;
			this.staSECTFULLPATH.Size = new System.Drawing.Size(112, 16);
			this.staSECTFULLPATH.TabIndex = 2;
			this.staSECTFULLPATH.TabStop = false;
			this.staSECTFULLPATH.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// fldSECTFULLPATH
			// 
			this.fldSECTFULLPATH.BackColor = System.Drawing.SystemColors.Window;
			this.fldSECTFULLPATH.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.fldSECTFULLPATH.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.fldSECTFULLPATH.ControlType = DalteRia.CtlType.IndependentComboBox;
			this.fldSECTFULLPATH.DropDownWidth = 288;
			this.fldSECTFULLPATH.FieldName = "SECTFULLPATH";
			this.fldSECTFULLPATH.RowsetName = "CFGROUP";
			this.fldSECTFULLPATH.Location = new System.Drawing.Point(124, 45);
			this.fldSECTFULLPATH.Name = "fldSECTFULLPATH";
			this.fldSECTFULLPATH.Placement = DalteRia.Placement.Default;
			this.fldSECTFULLPATH.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.fldSECTFULLPATH.Size = new System.Drawing.Size(308, 22);
			this.fldSECTFULLPATH.TabIndex = 1;
			this.fldSECTFULLPATH.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// butClose
			// 
			this.butClose.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.butClose.Location = new System.Drawing.Point(184, 352);
			this.butClose.Name = "butClose";
			this.butClose.Size = new System.Drawing.Size(80, 24);
			this.butClose.TabIndex = 4;
			this.butClose.Text = "Close";
			this.butClose.Click += new System.EventHandler(this.butClose_Click);
			// 
			// fldGRPNAMECHOICE
			// 
			this.fldGRPNAMECHOICE.BackColor = System.Drawing.SystemColors.Window;
			this.fldGRPNAMECHOICE.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.fldGRPNAMECHOICE.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
			this.fldGRPNAMECHOICE.ControlType = DalteRia.CtlType.ChoiceScrollList;
			this.fldGRPNAMECHOICE.DropDownWidth = 408;
			this.fldGRPNAMECHOICE.FieldName = "GRPNAMECHOICE";
			this.fldGRPNAMECHOICE.RowsetName = "CFGROUP";
			this.fldGRPNAMECHOICE.Location = new System.Drawing.Point(8, 16);
			this.fldGRPNAMECHOICE.Name = "fldGRPNAMECHOICE";
			this.fldGRPNAMECHOICE.Placement = DalteRia.Placement.Default;
			this.fldGRPNAMECHOICE.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.fldGRPNAMECHOICE.Size = new System.Drawing.Size(408, 175);
			this.fldGRPNAMECHOICE.TabIndex = 0;
			this.fldGRPNAMECHOICE.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// butCopy
			// 
			this.butCopy.Location = new System.Drawing.Point(344, 197);
			this.butCopy.Name = "butCopy";
			this.butCopy.Size = new System.Drawing.Size(72, 24);
			this.butCopy.TabIndex = 2;
			this.butCopy.Text = "Copy";
			// 
			// grpGroups
			// 
			this.grpGroups.Controls.Add(this.fldGRPNAMECHOICE);
			this.grpGroups.Controls.Add(this.butCopy);
			this.grpGroups.Controls.Add(this.picAdvice);
			this.grpGroups.Controls.Add(this.staAdvice);
			this.grpGroups.Location = new System.Drawing.Point(8, 104);
			this.grpGroups.Name = "grpGroups";
			this.grpGroups.Size = new System.Drawing.Size(424, 240);
			this.grpGroups.TabIndex = 3;
			this.grpGroups.TabStop = false;
			this.grpGroups.Text = "RowsetDefs";
			this.grpGroups.Controls.SetChildIndex(this.staAdvice, 0);
			this.grpGroups.Controls.SetChildIndex(this.picAdvice, 0);
			this.grpGroups.Controls.SetChildIndex(this.butCopy, 0);
			this.grpGroups.Controls.SetChildIndex(this.fldGRPNAMECHOICE, 0);
			// 
			// fldMODNAME
			// 
			this.fldMODNAME.BackColor = System.Drawing.SystemColors.Window;
			this.fldMODNAME.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.fldMODNAME.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.fldMODNAME.ControlType = DalteRia.CtlType.IndependentComboBox;
			this.fldMODNAME.DropDownWidth = 288;
			this.fldMODNAME.FieldName = "MODNAME";
			this.fldMODNAME.RowsetName = "CFGROUP";
			this.fldMODNAME.Location = new System.Drawing.Point(124, 74);
			this.fldMODNAME.Name = "fldMODNAME";
			this.fldMODNAME.Placement = DalteRia.Placement.Default;
			this.fldMODNAME.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.fldMODNAME.Size = new System.Drawing.Size(308, 22);
			this.fldMODNAME.TabIndex = 2;
			this.fldMODNAME.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// staMODNAME
			// 
			this.staMODNAME.AtomType = DalteRia.AtomType.SQLCOMMAND;
			this.staMODNAME.ControlType = DalteRia.CtlType.StaticText;
			this.staMODNAME.FieldName = "MODNAME";
			this.staMODNAME.RowsetName = "CFGROUP";
			this.staMODNAME.Location = new System.Drawing.Point(8, 77);
			this.staMODNAME.Name = "staMODNAME";
			this.staMODNAME.Prefix = false;
			this.staMODNAME.Size = new System.Drawing.Size(112, 16);
			this.staMODNAME.TabIndex = 11;
			this.staMODNAME.TabStop = false;
			this.staMODNAME.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// frmRepEditorCopyFromGroup
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.butClose;
			this.ClientSize = new System.Drawing.Size(442, 384);
			this.Controls.Add(this.fldMODNAME);
			this.Controls.Add(this.staMODNAME);
			this.Controls.Add(this.fldSECTFULLPATH);
			this.Controls.Add(this.staSECTFULLPATH);
			this.Controls.Add(this.staAPPSYSTNAME);
			this.Controls.Add(this.fldAPPSYSTNAME);
			this.Controls.Add(this.butClose);
			this.Controls.Add(this.grpGroups);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmRepEditorCopyFromGroup";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "frmRepEditorCopyFromGroup";
			this.Load += new System.EventHandler(this.frmRepEditorCopyFromGroup_Load);
			((System.ComponentModel.ISupportInitialize)(this.picAdvice)).EndInit();
			this.grpGroups.ResumeLayout(false);
			this.grpGroups.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Only the first list is filled here; the lower lists are filled by the cascade this
		/// starts. With no application systems, the lower lists are left untouched.
		/// </summary>
		private void frmRepEditorCopyFromGroup_Load(object sender, System.EventArgs e)
		{
			fldAPPSYSTNAME.FieldDef.ReadChoiceList();
			if (fldAPPSYSTNAME.FieldDef.ChoiceList.Count > 0)
			{
				fldAPPSYSTNAME.SelectedIndex = GetExistingIndex(fldAPPSYSTNAME.FieldDef);
				fldAPPSYSTNAME_SelectedIndexChanged(this, System.EventArgs.Empty);
			}
		}

		private void fldAPPSYSTNAME_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			fldSECTFULLPATH.FieldDef.ReadChoiceList();
			if (fldSECTFULLPATH.FieldDef.ChoiceList.Count > 0)
			{
				fldSECTFULLPATH.SelectedIndex = GetExistingIndex(fldSECTFULLPATH.FieldDef);
				fldSECTFULLPATH_SelectedIndexChanged(this, System.EventArgs.Empty);
			}
			else
			{
				// No sections: the section is cleared, which empties its list, and the lists below
				// follow it.
				fldSECTFULLPATH.FieldDef.Value = string.Empty;
				fldSECTFULLPATH_SelectedIndexChanged(this, System.EventArgs.Empty);
			}
		}

		private void fldSECTFULLPATH_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			fldMODNAME.FieldDef.ReadChoiceList();
			if (fldMODNAME.FieldDef.ChoiceList.Count > 0)
			{
				fldMODNAME.SelectedIndex = GetExistingIndex(fldMODNAME.FieldDef);
				fldMODNAME_SelectedIndexChanged(this, System.EventArgs.Empty);
			}
			else
			{
				// The empty case is handled the same way one level down: the module value is
				// cleared, then the cascade continues so the group list is reread.
				fldMODNAME.FieldDef.Value = string.Empty;
				fldMODNAME_SelectedIndexChanged(this, System.EventArgs.Empty);
			}
		}

		/// <summary>
		/// This is the last level of the cascade. Copy is enabled only while the group list has
		/// entries; for example, a module with no groups leaves Copy disabled and the group value
		/// empty.
		/// </summary>
		private void fldMODNAME_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			fldGRPNAMECHOICE.FieldDef.ReadChoiceList();
			if (fldGRPNAMECHOICE.FieldDef.ChoiceList.Count > 0)
			{
				fldGRPNAMECHOICE.SelectedIndex = GetExistingIndex(fldGRPNAMECHOICE.FieldDef);
				butCopy.Enabled = true;
				fldGRPNAMECHOICE_SelectedIndexChanged(this, System.EventArgs.Empty);
			}
			else
			{
				fldGRPNAMECHOICE.FieldDef.Value = string.Empty;
				butCopy.Enabled = false;
			}

		}

		private void fldGRPNAMECHOICE_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// This runs both when the user changes the selection and when the cascade sets the
			// index.
			fldGRPNAMECHOICE.FieldDef.Validate();
		}

		private void butClose_Click(object sender, System.EventArgs e)
		{
			// butClose is also the form's CancelButton, so pressing Escape takes this path too.
			m_frmFather.CopyFromForm = null;
		}

		private void fldGRPNAMECHOICE_DoubleClick(object sender, System.EventArgs e)
		{
			// A double-click can happen on an empty list even while Copy is disabled, so the count
			// is checked again here.
			if (fldGRPNAMECHOICE.FieldDef.ChoiceList.Count > 0)
			{
				CopyFrom();
			}
		}
	}
}
