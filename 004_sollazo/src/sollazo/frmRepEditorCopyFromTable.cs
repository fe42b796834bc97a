/*
 * Lets the user pick an application system, then a section, then tables, from cascading lists
 * bound to the CFTABLE rowset, and copies the chosen tables through the inherited CopyFrom. On
 * load the first list is read, and each selection change reloads the list below it. Each handler
 * picks an index and then calls the next handler directly, so the chain always runs down to the
 * table list. Copy is enabled only while the table list has entries. Closing clears the parent
 * editor's reference to this form.
 */
namespace sollazo
{
	using DalteRia;
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	public class frmRepEditorCopyFromTable : frmRepEditorCopyFrom
	{
		private System.Windows.Forms.Button butClose;
		private DalteRia.DalteRiaStat staAPPSYSTNAME;
		private DalteRia.DalteRiaStat staSECTFULLPATH;
		private DalteRia.DalteRiaField fldAPPSYSTNAME;
		private DalteRia.DalteRiaField fldSECTFULLPATH;
		private System.Windows.Forms.Button butCopy;
		private DalteRia.DalteRiaField fldTABLENAMECHOICE;
		private System.Windows.Forms.GroupBox grpTables;
		private DalteRia.DalteRiaInfo dalteRiaInfo;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Passes null for both the rowset definition and the parent form, and then only builds the
		/// layout. No labels are applied and no cascade handlers are attached.
		/// </summary>
		public frmRepEditorCopyFromTable():base(null,null)
		{
			InitializeComponent();
		}
		public frmRepEditorCopyFromTable(DalteRia.Application app,frmRepEditorChild frmFather):base(app.RowsetDefs["CFTABLE"],frmFather)
		{
			InitializeComponent();
			//apply labels
			SCUtil.SetControlText(app, 
													 this.butClose, 
													 this.butCopy,	
													 this.grpTables,
													 this);
			// The handlers are attached here rather than in InitializeComponent, so only this
			// constructor wires up the cascade.
			this.fldAPPSYSTNAME.SelectedIndexChanged += new System.EventHandler(this.fldAPPSYSTNAME_SelectedIndexChanged);
			this.fldSECTFULLPATH.SelectedIndexChanged += new System.EventHandler(this.fldSECTFULLPATH_SelectedIndexChanged);
			this.fldTABLENAMECHOICE.SelectedIndexChanged += new EventHandler(this.fldTABLENAMECHOICE_SelectedIndexChanged);
			this.fldTABLENAMECHOICE.DoubleClick += new EventHandler(this.fldTABLENAMECHOICE_DoubleClick);
			// The Copy button reuses the double-click handler, so both paths go through the same
			// empty-list check.
			this.butCopy.Click += new EventHandler(this.fldTABLENAMECHOICE_DoubleClick);
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool bDisposing )
		{
			if( bDisposing )
			{
				this.fldAPPSYSTNAME.SelectedIndexChanged -= new System.EventHandler(this.fldAPPSYSTNAME_SelectedIndexChanged);
				this.fldSECTFULLPATH.SelectedIndexChanged -= new System.EventHandler(this.fldSECTFULLPATH_SelectedIndexChanged);
				this.fldTABLENAMECHOICE.DoubleClick -= new EventHandler(this.fldTABLENAMECHOICE_DoubleClick);
				this.butCopy.Click -= new EventHandler(this.fldTABLENAMECHOICE_DoubleClick);
				if(components != null)
					components.Dispose();
			}
			base.Dispose( bDisposing );
		}


		private void frmRepEditorCopyFromTable_Load(object sender, System.EventArgs e)
		{
			fldAPPSYSTNAME.FieldDef.ReadChoiceList();
			if(fldAPPSYSTNAME.FieldDef.ChoiceList.Count > 0)
			{
				fldAPPSYSTNAME.SelectedIndex = GetExistingIndex(fldAPPSYSTNAME.FieldDef);
				// Called directly so the section list is refreshed on load whether or not the
				// index assignment raises the event.
				fldAPPSYSTNAME_SelectedIndexChanged(this, EventArgs.Empty);
			}
		}

		private void fldAPPSYSTNAME_SelectedIndexChanged(object sender, EventArgs e)
		{
			fldSECTFULLPATH.FieldDef.ReadChoiceList();
			if(fldSECTFULLPATH.FieldDef.ChoiceList.Count > 0)
			{
				fldSECTFULLPATH.SelectedIndex = GetExistingIndex(fldSECTFULLPATH.FieldDef);
				fldSECTFULLPATH_SelectedIndexChanged(this, EventArgs.Empty);
			}
			else
			{
				// No sections: the section is cleared, which empties its list, and the table list
				// follows it.
				fldSECTFULLPATH.FieldDef.Value = string.Empty;
				// The table list is reread even with no sections, so stale tables from the
				// previous system are not left behind.
				fldSECTFULLPATH_SelectedIndexChanged(this, EventArgs.Empty);
			}
		}

		private void fldSECTFULLPATH_SelectedIndexChanged(object sender, EventArgs e)
		{
			fldTABLENAMECHOICE.FieldDef.ReadChoiceList();
			if(fldTABLENAMECHOICE.FieldDef.ChoiceList.Count > 0)
			{
				fldTABLENAMECHOICE.SelectedIndex = GetExistingIndex(fldTABLENAMECHOICE.FieldDef);
				// Copy is enabled only here, when the reread table list is non-empty.
				this.butCopy.Enabled = true;
			}
			else
			{
				// With no tables, the value is blanked and Copy is disabled.
				this.fldTABLENAMECHOICE.FieldDef.Value = string.Empty;
				this.butCopy.Enabled = false;
			}
		}

		private void fldTABLENAMECHOICE_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.fldTABLENAMECHOICE.FieldDef.Validate();
		}

		private void butClose_Click(object sender, System.EventArgs e)
		{
			// butClose is also the CancelButton, so pressing Escape runs this too and clears the
			// parent's reference.
			m_frmFather.CopyFromForm = null;	//clear CopyFromForm instance since frmRepEditorCopyFromTable is closed
		}

		private void fldTABLENAMECHOICE_DoubleClick(object sender, EventArgs e)
		{
			// Guards against a double-click or Copy click on an empty list.
			if(fldTABLENAMECHOICE.FieldDef.ChoiceList.Count > 0)
			{
				CopyFrom();
			}
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// staAdvice and picAdvice come from the base form. They are moved into the Tables group
		/// here.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRepEditorCopyFromTable));
			this.fldAPPSYSTNAME = new DalteRia.DalteRiaField();
			this.staAPPSYSTNAME = new DalteRia.DalteRiaStat();
			this.staSECTFULLPATH = new DalteRia.DalteRiaStat();
			this.fldSECTFULLPATH = new DalteRia.DalteRiaField();
			this.butClose = new System.Windows.Forms.Button();
			this.fldTABLENAMECHOICE = new DalteRia.DalteRiaField();
			this.butCopy = new System.Windows.Forms.Button();
			this.grpTables = new System.Windows.Forms.GroupBox();
			this.dalteRiaInfo = new DalteRia.DalteRiaInfo(this.components);
			((System.ComponentModel.ISupportInitialize)(this.picAdvice)).BeginInit();
			this.grpTables.SuspendLayout();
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
			this.fldAPPSYSTNAME.RowsetName = "CFTABLE";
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
			this.staAPPSYSTNAME.AtomType = DalteRia.AtomType.UNDEFINED;
			this.staAPPSYSTNAME.ControlType = DalteRia.CtlType.StaticText;
			this.staAPPSYSTNAME.FieldName = "APPSYSTNAME";
			this.staAPPSYSTNAME.RowsetName = "CFTABLE";
			this.staAPPSYSTNAME.Location = new System.Drawing.Point(8, 19);
			this.staAPPSYSTNAME.Name = "staAPPSYSTNAME";
			this.staAPPSYSTNAME.Prefix = false;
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
			this.staSECTFULLPATH.RowsetName = "CFTABLE";
			this.staSECTFULLPATH.Location = new System.Drawing.Point(8, 48);
			this.staSECTFULLPATH.Name = "staSECTFULLPATH";
			this.staSECTFULLPATH.Prefix = false;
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
			this.fldSECTFULLPATH.ControlType = DalteRia.CtlType.IndependentComboBox;
			this.fldSECTFULLPATH.DropDownWidth = 288;
			this.fldSECTFULLPATH.FieldName = "SECTFULLPATH";
			this.fldSECTFULLPATH.RowsetName = "CFTABLE";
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
			this.butClose.Location = new System.Drawing.Point(185, 320);
			this.butClose.Name = "butClose";
			this.butClose.Size = new System.Drawing.Size(80, 24);
			this.butClose.TabIndex = 3;
			this.butClose.Text = "Close";
			this.butClose.Click += new System.EventHandler(this.butClose_Click);
			// 
			// fldTABLENAMECHOICE
			// 
			this.fldTABLENAMECHOICE.BackColor = System.Drawing.SystemColors.Window;
			this.fldTABLENAMECHOICE.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.fldTABLENAMECHOICE.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
			this.fldTABLENAMECHOICE.ControlType = DalteRia.CtlType.edMultiSelectListBox;
			this.fldTABLENAMECHOICE.DropDownWidth = 408;
			this.fldTABLENAMECHOICE.FieldName = "TABLENAMECHOICE";
			this.fldTABLENAMECHOICE.RowsetName = "CFTABLE";
			this.fldTABLENAMECHOICE.Location = new System.Drawing.Point(8, 16);
			this.fldTABLENAMECHOICE.Name = "fldTABLENAMECHOICE";
			this.fldTABLENAMECHOICE.Placement = DalteRia.Placement.Default;
			this.fldTABLENAMECHOICE.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.fldTABLENAMECHOICE.Size = new System.Drawing.Size(408, 175);
			this.fldTABLENAMECHOICE.TabIndex = 0;
			this.fldTABLENAMECHOICE.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// butCopy
			// 
			this.butCopy.Location = new System.Drawing.Point(344, 197);
			this.butCopy.Name = "butCopy";
			this.butCopy.Size = new System.Drawing.Size(72, 24);
			this.butCopy.TabIndex = 2;
			this.butCopy.Text = "Copy";
			// 
			// grpTables
			// 
			this.grpTables.Controls.Add(this.fldTABLENAMECHOICE);
			this.grpTables.Controls.Add(this.butCopy);
			this.grpTables.Controls.Add(this.picAdvice);
			this.grpTables.Controls.Add(this.staAdvice);
			this.grpTables.Location = new System.Drawing.Point(8, 72);
			this.grpTables.Name = "grpTables";
			this.grpTables.Size = new System.Drawing.Size(424, 240);
			this.grpTables.TabIndex = 2;
			this.grpTables.TabStop = false;
			this.grpTables.Text = "Tables";
			this.grpTables.Controls.SetChildIndex(this.staAdvice, 0);
			this.grpTables.Controls.SetChildIndex(this.picAdvice, 0);
			this.grpTables.Controls.SetChildIndex(this.butCopy, 0);
			this.grpTables.Controls.SetChildIndex(this.fldTABLENAMECHOICE, 0);
			// 
			// frmRepEditorCopyFromTable
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.butClose;
			this.ClientSize = new System.Drawing.Size(442, 352);
			this.Controls.Add(this.fldSECTFULLPATH);
			this.Controls.Add(this.staSECTFULLPATH);
			this.Controls.Add(this.staAPPSYSTNAME);
			this.Controls.Add(this.fldAPPSYSTNAME);
			this.Controls.Add(this.butClose);
			this.Controls.Add(this.grpTables);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmRepEditorCopyFromTable";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "frmRepEditorCopyFromTable";
			this.Load += new System.EventHandler(this.frmRepEditorCopyFromTable_Load);
			((System.ComponentModel.ISupportInitialize)(this.picAdvice)).EndInit();
			this.grpTables.ResumeLayout(false);
			this.grpTables.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
