/*
 * Lets the user pick an entry through three linked choice controls bound to the CFCOLUMN rowset
 * (APPSYSTNAME, then SECTFULLPATH, then COLNAMECHOICE) and passes the pick to the inherited
 * CopyFrom. Load fills the first list, and each handler then calls the next one directly, so a
 * change at any level re-reads every list below it. Copy is enabled only while the column list has
 * entries, and the button and a double-click on the list share one guarded handler. Close clears
 * the parent editor's CopyFromForm reference.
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
	/// <summary>
	/// Uses base members not declared here: the rowset passed to the base constructor, m_frmFather,
	/// GetExistingIndex, CopyFrom, and the staAdvice and picAdvice controls that the designer code
	/// places inside grpColumns.
	/// </summary>
	public class frmRepEditorCopyFromColumn : sollazo.frmRepEditorCopyFrom
	{
		#region Designer Declares
		private System.Windows.Forms.Button butClose;
		private DalteRia.DalteRiaStat staAPPSYSTNAME;
		private DalteRia.DalteRiaStat staSECTFULLPATH;
		private DalteRia.DalteRiaField fldAPPSYSTNAME;
		private DalteRia.DalteRiaField fldSECTFULLPATH;
		private DalteRia.DalteRiaField fldCOLNAMECHOICE;
		private System.Windows.Forms.Button butCopy;
		private System.Windows.Forms.GroupBox grpColumns;
		private DalteRia.DalteRiaInfo dalteRiaInfo;
		private System.ComponentModel.IContainer components;
		#endregion

		public frmRepEditorCopyFromColumn()
			: base(null, null)
		{
			InitializeComponent();
		}

		/// <summary>
		/// Looks up the CFCOLUMN rowset definition by name and hands it to the base; each field
		/// control's RowsetName in InitializeComponent names the same rowset.
		/// </summary>
		public frmRepEditorCopyFromColumn(DalteRia.Application app, sollazo.frmRepEditorChild frmFather) : base(app.RowsetDefs["CFCOLUMN"], frmFather)
		{
			InitializeComponent();

			SCUtil.SetControlText(app, new System.Object[] {
				this.butClose,
				this.butCopy,
				this.grpColumns,
				this});

			// The handlers are attached here and not in InitializeComponent, so the parameterless
			// constructor leaves them off; Dispose removes exactly this set.
			this.fldAPPSYSTNAME.SelectedIndexChanged += new System.EventHandler(this.fldAPPSYSTNAME_SelectedIndexChanged);
			this.fldSECTFULLPATH.SelectedIndexChanged += new System.EventHandler(this.fldSECTFULLPATH_SelectedIndexChanged);
			this.fldCOLNAMECHOICE.SelectedIndexChanged += new System.EventHandler(this.fldCOLNAMECHOICE_SelectedIndexChanged);
			this.fldCOLNAMECHOICE.DoubleClick += new System.EventHandler(this.fldCOLNAMECHOICE_DoubleClick);
			// Copy reuses the double-click handler, so both go through the same non-empty check
			// before CopyFrom.
			this.butCopy.Click += new System.EventHandler(this.fldCOLNAMECHOICE_DoubleClick);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool bDisposing )
		{
			// A new delegate with the same target and method equals the one subscribed, so each -=
			// removes the handler the constructor added.
			if( bDisposing )
			{
				//Events
				this.fldAPPSYSTNAME.SelectedIndexChanged -= new System.EventHandler(this.fldAPPSYSTNAME_SelectedIndexChanged);
				this.fldSECTFULLPATH.SelectedIndexChanged -= new System.EventHandler(this.fldSECTFULLPATH_SelectedIndexChanged);
				this.fldCOLNAMECHOICE.SelectedIndexChanged -= new System.EventHandler(this.fldCOLNAMECHOICE_SelectedIndexChanged);
				this.fldCOLNAMECHOICE.DoubleClick -= new System.EventHandler(this.fldCOLNAMECHOICE_DoubleClick);
				this.butCopy.Click -= new System.EventHandler(this.fldCOLNAMECHOICE_DoubleClick);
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
		/// If the first list is empty, nothing below it is read and Copy keeps the enabled state
		/// the designer left it in.
		/// </summary>
		private void frmRepEditorCopyFromColumn_Load(object sender, System.EventArgs e)
		{
			this.fldAPPSYSTNAME.FieldDef.ReadChoiceList();

			if (this.fldAPPSYSTNAME.FieldDef.ChoiceList.Count != 0)
			{
				this.fldAPPSYSTNAME.SelectedIndex = GetExistingIndex(this.fldAPPSYSTNAME.FieldDef);
				// Called directly so that the section and column lists are filled as soon as the
				// form opens.
				fldAPPSYSTNAME_SelectedIndexChanged(this, EventArgs.Empty);
			}
		}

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
				// No sections: the section is cleared, which empties its list, and the column list
				// follows it.
				this.fldSECTFULLPATH.FieldDef.Value = string.Empty;
				fldSECTFULLPATH_SelectedIndexChanged(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// An empty column list also blanks the column value, so a choice from the previous section
		/// is not left behind for CopyFrom.
		/// </summary>
		private void fldSECTFULLPATH_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			this.fldCOLNAMECHOICE.FieldDef.ReadChoiceList();

			if (this.fldCOLNAMECHOICE.FieldDef.ChoiceList.Count != 0)
			{
				this.fldCOLNAMECHOICE.SelectedIndex = GetExistingIndex(this.fldCOLNAMECHOICE.FieldDef);
				this.butCopy.Enabled = true;
			}
			else
			{
				this.fldCOLNAMECHOICE.FieldDef.Value = string.Empty;
				this.butCopy.Enabled = false;
			}
		}

		private void fldCOLNAMECHOICE_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			this.fldCOLNAMECHOICE.FieldDef.Validate();
		}

		private void butClose_Click(object sender, System.EventArgs e)
		{
			// Close is also the form's CancelButton, so pressing Escape runs this too.
			this.m_frmFather.CopyFromForm = null;
		}

		private void fldCOLNAMECHOICE_DoubleClick(object sender, System.EventArgs e)
		{
			// The count check also covers a double-click on an empty list, which the disabled Copy
			// button alone would not stop.
			if (this.fldCOLNAMECHOICE.FieldDef.ChoiceList.Count > 0) CopyFrom();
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRepEditorCopyFromColumn));
			this.fldAPPSYSTNAME = new DalteRia.DalteRiaField();
			this.staAPPSYSTNAME = new DalteRia.DalteRiaStat();
			this.staSECTFULLPATH = new DalteRia.DalteRiaStat();
			this.fldSECTFULLPATH = new DalteRia.DalteRiaField();
			this.butClose = new System.Windows.Forms.Button();
			this.fldCOLNAMECHOICE = new DalteRia.DalteRiaField();
			this.butCopy = new System.Windows.Forms.Button();
			this.grpColumns = new System.Windows.Forms.GroupBox();
			this.dalteRiaInfo = new DalteRia.DalteRiaInfo(this.components);
			((System.ComponentModel.ISupportInitialize)(this.picAdvice)).BeginInit();
			this.grpColumns.SuspendLayout();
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
			this.fldAPPSYSTNAME.RowsetName = "CFCOLUMN";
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
			this.staAPPSYSTNAME.RowsetName = "CFCOLUMN";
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
			this.staSECTFULLPATH.RowsetName = "CFCOLUMN";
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
			this.fldSECTFULLPATH.RowsetName = "CFCOLUMN";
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
			// fldCOLNAMECHOICE
			// 
			this.fldCOLNAMECHOICE.BackColor = System.Drawing.SystemColors.Window;
			this.fldCOLNAMECHOICE.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.fldCOLNAMECHOICE.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
			this.fldCOLNAMECHOICE.ControlType = ((DalteRia.CtlType)(6));
			this.fldCOLNAMECHOICE.DropDownWidth = 408;
			this.fldCOLNAMECHOICE.FieldName = "COLNAMECHOICE";
			this.fldCOLNAMECHOICE.Location = new System.Drawing.Point(8, 16);
			this.fldCOLNAMECHOICE.Name = "fldCOLNAMECHOICE";
			this.fldCOLNAMECHOICE.Placement = DalteRia.Placement.Default;
			this.fldCOLNAMECHOICE.RowsetName = "CFCOLUMN";
			this.fldCOLNAMECHOICE.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.fldCOLNAMECHOICE.Size = new System.Drawing.Size(408, 175);
			this.fldCOLNAMECHOICE.TabIndex = 0;
			this.fldCOLNAMECHOICE.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// butCopy
			// 
			this.butCopy.Location = new System.Drawing.Point(344, 197);
			this.butCopy.Name = "butCopy";
			this.butCopy.Size = new System.Drawing.Size(72, 24);
			this.butCopy.TabIndex = 2;
			this.butCopy.Text = "Copy";
			// 
			// grpColumns
			// 
			this.grpColumns.Controls.Add(this.fldCOLNAMECHOICE);
			this.grpColumns.Controls.Add(this.butCopy);
			this.grpColumns.Controls.Add(this.picAdvice);
			this.grpColumns.Controls.Add(this.staAdvice);
			this.grpColumns.Location = new System.Drawing.Point(8, 72);
			this.grpColumns.Name = "grpColumns";
			this.grpColumns.Size = new System.Drawing.Size(424, 240);
			this.grpColumns.TabIndex = 2;
			this.grpColumns.TabStop = false;
			this.grpColumns.Text = "Columns";
			this.grpColumns.Controls.SetChildIndex(this.staAdvice, 0);
			this.grpColumns.Controls.SetChildIndex(this.picAdvice, 0);
			this.grpColumns.Controls.SetChildIndex(this.butCopy, 0);
			this.grpColumns.Controls.SetChildIndex(this.fldCOLNAMECHOICE, 0);
			// 
			// frmRepEditorCopyFromColumn
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.butClose;
			this.ClientSize = new System.Drawing.Size(442, 352);
			this.Controls.Add(this.fldSECTFULLPATH);
			this.Controls.Add(this.staSECTFULLPATH);
			this.Controls.Add(this.staAPPSYSTNAME);
			this.Controls.Add(this.fldAPPSYSTNAME);
			this.Controls.Add(this.butClose);
			this.Controls.Add(this.grpColumns);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmRepEditorCopyFromColumn";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "frmRepEditorCopyFromColumn";
			this.Load += new System.EventHandler(this.frmRepEditorCopyFromColumn_Load);
			((System.ComponentModel.ISupportInitialize)(this.picAdvice)).EndInit();
			this.grpColumns.ResumeLayout(false);
			this.grpColumns.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
