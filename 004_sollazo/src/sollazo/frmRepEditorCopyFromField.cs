/*
 * Lets the user pick a field entry through three cascading choice controls on the CFFIELD rowset
 * (APPSYSTNAME, SECTFULLPATH, QUNAMECHOICE) and copy it with the inherited CopyFrom. Opening the
 * form reads the first list and chains directly through the section and field handlers, so each
 * level's list is refreshed from the one above it. The Copy button follows whether the field list
 * has entries, and it shares the double-click handler, which checks the list again before copying.
 * Closing clears the parent's CopyFromForm reference.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.XPath;
using System.Resources;
using DalteRia;

namespace sollazo
{
	public class frmRepEditorCopyFromField : sollazo.frmRepEditorCopyFrom
	{
		#region Designer Declares
		private System.Windows.Forms.Button butClose;
		private DalteRia.DalteRiaStat staAPPSYSTNAME;
		private DalteRia.DalteRiaStat staSECTFULLPATH;
		private DalteRia.DalteRiaField fldAPPSYSTNAME;
		private DalteRia.DalteRiaField fldSECTFULLPATH;
		private DalteRia.DalteRiaField fldQUNAMECHOICE;
		private System.Windows.Forms.GroupBox grpFields;
		private System.Windows.Forms.Button butCopy;
		private DalteRia.DalteRiaInfo dalteRiaInfo;
		private System.ComponentModel.IContainer components;
		#endregion

		public frmRepEditorCopyFromField()
			: base(null, null)
		{
			InitializeComponent();
		}

		/// <summary>
		/// Passes the CFFIELD rowset definition to the base, matching the RowsetName set on each
		/// field control in InitializeComponent.
		/// </summary>
		public frmRepEditorCopyFromField(DalteRia.Application app, sollazo.frmRepEditorChild frmFather) : base(app.RowsetDefs["CFFIELD"], frmFather)
		{
			InitializeComponent();

			SCUtil.SetControlText(app, new System.Object[] {
				this.butClose,
				this.butCopy,
				this.grpFields,
				this});

			// Only this constructor wires the cascade and copy handlers, so a form built with the
			// parameterless constructor reacts to none of them.
			this.fldAPPSYSTNAME.SelectedIndexChanged += new System.EventHandler(this.fldAPPSYSTNAME_SelectedIndexChanged);
			this.fldSECTFULLPATH.SelectedIndexChanged += new System.EventHandler(this.fldSECTFULLPATH_SelectedIndexChanged);
			this.fldQUNAMECHOICE.DoubleClick += new System.EventHandler(this.fldQUNAMECHOICE_DoubleClick);
			// Clicking Copy and double-clicking the list both reach CopyFrom through the same
			// check.
			this.butCopy.Click += new System.EventHandler(this.fldQUNAMECHOICE_DoubleClick);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool bDisposing )
		{
			// Each handler removal matches the one added in the constructor, because delegates
			// compare equal by target and method.
			if( bDisposing )
			{
				//Events
				this.fldAPPSYSTNAME.SelectedIndexChanged -= new System.EventHandler(this.fldAPPSYSTNAME_SelectedIndexChanged);
				this.fldSECTFULLPATH.SelectedIndexChanged -= new System.EventHandler(this.fldSECTFULLPATH_SelectedIndexChanged);
				this.fldQUNAMECHOICE.DoubleClick -= new System.EventHandler(this.fldQUNAMECHOICE_DoubleClick);
				this.butCopy.Click -= new System.EventHandler(this.fldQUNAMECHOICE_DoubleClick);
				//Objects
				if(this.components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( bDisposing );
		}

		#region Events
		/// <summary>
		/// With an empty system list, the section and field lists are not read at all.
		/// </summary>
		private void frmRepEditorCopyFromField_Load(object sender, System.EventArgs e)
		{
			this.fldAPPSYSTNAME.FieldDef.ReadChoiceList();

			if (this.fldAPPSYSTNAME.FieldDef.ChoiceList.Count != 0)
			{
				this.fldAPPSYSTNAME.SelectedIndex = GetExistingIndex(this.fldAPPSYSTNAME.FieldDef);
				fldAPPSYSTNAME_SelectedIndexChanged(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Selecting a system always ends by re-running the field step, whether or not the new
		/// system has sections.
		/// </summary>
		private void fldAPPSYSTNAME_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			this.fldSECTFULLPATH.FieldDef.ReadChoiceList();

			if (this.fldSECTFULLPATH.FieldDef.ChoiceList.Count != 0)
			{
				this.fldSECTFULLPATH.SelectedIndex = GetExistingIndex(this.fldSECTFULLPATH.FieldDef);
				fldSECTFULLPATH_SelectedIndexChanged(this, EventArgs.Empty);
			}
			else
			{
				// No sections: the section is cleared, which empties its list, and the field list
				// follows it.
				this.fldSECTFULLPATH.FieldDef.Value = string.Empty;
				fldSECTFULLPATH_SelectedIndexChanged(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Example: a section with no fields sets the field value to empty and disables Copy;
		/// picking a section that has fields re-selects an index and enables Copy again.
		/// </summary>
		private void fldSECTFULLPATH_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			this.fldQUNAMECHOICE.FieldDef.ReadChoiceList();

			if (this.fldQUNAMECHOICE.FieldDef.ChoiceList.Count != 0)
			{
				this.fldQUNAMECHOICE.SelectedIndex = GetExistingIndex(this.fldQUNAMECHOICE.FieldDef);
				this.butCopy.Enabled = true;
			}
			else
			{
				this.fldQUNAMECHOICE.FieldDef.Value = string.Empty;
				this.butCopy.Enabled = false;
			}
		}

		private void butClose_Click(object sender, System.EventArgs e)
		{
			// butClose is the CancelButton as well, so Escape also clears the parent's reference.
			this.m_frmFather.CopyFromForm = null;
		}

		private void fldQUNAMECHOICE_DoubleClick(object sender, System.EventArgs e)
		{
			// Rechecks the field list, because a double-click reaches this handler even when Copy
			// is disabled.
			if (this.fldQUNAMECHOICE.FieldDef.ChoiceList.Count > 0) CopyFrom();
		}
		#endregion

		#region Designer Generated Code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRepEditorCopyFromField));
			this.fldAPPSYSTNAME = new DalteRia.DalteRiaField();
			this.staAPPSYSTNAME = new DalteRia.DalteRiaStat();
			this.staSECTFULLPATH = new DalteRia.DalteRiaStat();
			this.fldSECTFULLPATH = new DalteRia.DalteRiaField();
			this.butClose = new System.Windows.Forms.Button();
			this.fldQUNAMECHOICE = new DalteRia.DalteRiaField();
			this.butCopy = new System.Windows.Forms.Button();
			this.grpFields = new System.Windows.Forms.GroupBox();
			this.dalteRiaInfo = new DalteRia.DalteRiaInfo(this.components);
			((System.ComponentModel.ISupportInitialize)(this.picAdvice)).BeginInit();
			this.grpFields.SuspendLayout();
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
			this.fldAPPSYSTNAME.ControlType = ((DalteRia.CtlType)(7));
			this.fldAPPSYSTNAME.DropDownWidth = 288;
			this.fldAPPSYSTNAME.FieldName = "APPSYSTNAME";
			this.fldAPPSYSTNAME.Location = new System.Drawing.Point(124, 16);
			this.fldAPPSYSTNAME.Name = "fldAPPSYSTNAME";
			this.fldAPPSYSTNAME.Placement = DalteRia.Placement.Default;
			this.fldAPPSYSTNAME.RowsetName = "CFFIELD";
			this.fldAPPSYSTNAME.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.fldAPPSYSTNAME.Size = new System.Drawing.Size(308, 22);
			this.fldAPPSYSTNAME.TabIndex = 0;
			this.fldAPPSYSTNAME.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// staAPPSYSTNAME
			// 
			this.staAPPSYSTNAME.AtomType = DalteRia.AtomType.UNDEFINED;
			this.staAPPSYSTNAME.ControlType = DalteRia.CtlType.StaticText;
			this.staAPPSYSTNAME.FieldName = "APPSYSTNAME";
			this.staAPPSYSTNAME.Location = new System.Drawing.Point(8, 19);
			this.staAPPSYSTNAME.Name = "staAPPSYSTNAME";
			this.staAPPSYSTNAME.Prefix = false;
			this.staAPPSYSTNAME.RowsetName = "CFFIELD";
			this.staAPPSYSTNAME.Size = new System.Drawing.Size(104, 16);
			this.staAPPSYSTNAME.TabIndex = 1;
			this.staAPPSYSTNAME.TabStop = false;
			this.staAPPSYSTNAME.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// staSECTFULLPATH
			// 
			this.staSECTFULLPATH.AtomType = DalteRia.AtomType.UNDEFINED;
			this.staSECTFULLPATH.ControlType = DalteRia.CtlType.StaticText;
			this.staSECTFULLPATH.FieldName = "SECTFULLPATH";
			this.staSECTFULLPATH.Location = new System.Drawing.Point(8, 48);
			this.staSECTFULLPATH.Name = "staSECTFULLPATH";
			this.staSECTFULLPATH.Prefix = false;
			this.staSECTFULLPATH.RowsetName = "CFFIELD";
			this.staSECTFULLPATH.Size = new System.Drawing.Size(104, 16);
			this.staSECTFULLPATH.TabIndex = 2;
			this.staSECTFULLPATH.TabStop = false;
			this.staSECTFULLPATH.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// fldSECTFULLPATH
			// 
			this.fldSECTFULLPATH.BackColor = System.Drawing.SystemColors.Window;
			this.fldSECTFULLPATH.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.fldSECTFULLPATH.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.fldSECTFULLPATH.ControlType = ((DalteRia.CtlType)(7));
			this.fldSECTFULLPATH.DropDownWidth = 288;
			this.fldSECTFULLPATH.FieldName = "SECTFULLPATH";
			this.fldSECTFULLPATH.Location = new System.Drawing.Point(124, 45);
			this.fldSECTFULLPATH.Name = "fldSECTFULLPATH";
			this.fldSECTFULLPATH.Placement = DalteRia.Placement.Default;
			this.fldSECTFULLPATH.RowsetName = "CFFIELD";
			this.fldSECTFULLPATH.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.fldSECTFULLPATH.Size = new System.Drawing.Size(308, 22);
			this.fldSECTFULLPATH.TabIndex = 1;
			this.fldSECTFULLPATH.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// butClose
			// 
			this.butClose.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.butClose.Location = new System.Drawing.Point(185, 320);
			this.butClose.Name = "butClose";
			this.butClose.Size = new System.Drawing.Size(80, 24);
			this.butClose.TabIndex = 3;
			this.butClose.Text = "Close";
			this.butClose.Click += new System.EventHandler(this.butClose_Click);
			// 
			// fldQUNAMECHOICE
			// 
			this.fldQUNAMECHOICE.BackColor = System.Drawing.SystemColors.Window;
			this.fldQUNAMECHOICE.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.fldQUNAMECHOICE.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
			this.fldQUNAMECHOICE.ControlType = ((DalteRia.CtlType)(6));
			this.fldQUNAMECHOICE.DropDownWidth = 408;
			this.fldQUNAMECHOICE.FieldName = "QUNAMECHOICE";
			this.fldQUNAMECHOICE.Location = new System.Drawing.Point(8, 16);
			this.fldQUNAMECHOICE.Name = "fldQUNAMECHOICE";
			this.fldQUNAMECHOICE.Placement = DalteRia.Placement.Default;
			this.fldQUNAMECHOICE.RowsetName = "CFFIELD";
			this.fldQUNAMECHOICE.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.fldQUNAMECHOICE.Size = new System.Drawing.Size(408, 175);
			this.fldQUNAMECHOICE.TabIndex = 0;
			this.fldQUNAMECHOICE.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// butCopy
			// 
			this.butCopy.Location = new System.Drawing.Point(344, 197);
			this.butCopy.Name = "butCopy";
			this.butCopy.Size = new System.Drawing.Size(72, 24);
			this.butCopy.TabIndex = 2;
			this.butCopy.Text = "Copy";
			// 
			// grpFields
			// 
			this.grpFields.Controls.Add(this.fldQUNAMECHOICE);
			this.grpFields.Controls.Add(this.butCopy);
			this.grpFields.Controls.Add(this.picAdvice);
			this.grpFields.Controls.Add(this.staAdvice);
			this.grpFields.Location = new System.Drawing.Point(8, 72);
			this.grpFields.Name = "grpFields";
			this.grpFields.Size = new System.Drawing.Size(424, 240);
			this.grpFields.TabIndex = 2;
			this.grpFields.TabStop = false;
			this.grpFields.Text = "FieldDefs";
			this.grpFields.Controls.SetChildIndex(this.staAdvice, 0);
			this.grpFields.Controls.SetChildIndex(this.picAdvice, 0);
			this.grpFields.Controls.SetChildIndex(this.butCopy, 0);
			this.grpFields.Controls.SetChildIndex(this.fldQUNAMECHOICE, 0);
			// 
			// frmRepEditorCopyFromField
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.butClose;
			this.ClientSize = new System.Drawing.Size(442, 352);
			this.Controls.Add(this.fldSECTFULLPATH);
			this.Controls.Add(this.staSECTFULLPATH);
			this.Controls.Add(this.staAPPSYSTNAME);
			this.Controls.Add(this.fldAPPSYSTNAME);
			this.Controls.Add(this.butClose);
			this.Controls.Add(this.grpFields);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmRepEditorCopyFromField";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "frmRepEditorCopyFromField";
			this.Load += new System.EventHandler(this.frmRepEditorCopyFromField_Load);
			((System.ComponentModel.ISupportInitialize)(this.picAdvice)).EndInit();
			this.grpFields.ResumeLayout(false);
			this.grpFields.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
