/*
 * Lets the user pick an owning system and then a section from two combo boxes, lists the matching
 * chaining rows, and copies the selected row into the base form's rowset. Load fills the system
 * combo and calls its change handler, which refills the section combo and then refreshes the list
 * through FillChainingView. The view rowset and its select statement are built once in the
 * constructor and reused for every refresh. The Copy button and a double-click on the list share
 * one handler.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DalteRia;
using DalteRia.Toolkit.Window;

namespace sollazo
{
	/// <summary>
	/// Summary description for frmRepEditorCopyFromChaining.
	/// </summary>
	public class frmRepEditorCopyFromChaining : frmRepEditorCopyFrom
	{
		/// <summary>
		/// Find rowset created in the main constructor and released in Dispose; it stays null with
		/// the parameterless constructor, so FillChainingView then does nothing.
		/// </summary>
		private Rowset m_rsChainingView;
		/// <summary>
		/// Built once from an empty argument and passed unchanged to every ReadFromDb call.
		/// </summary>
		private string m_strSelect;

		private ListViewRowset lvChaining;
		private System.Windows.Forms.Button butClose;
		private System.Windows.Forms.Button butCopy;
		private DalteRiaInfo dalteRiaInfo;
		private System.Windows.Forms.GroupBox grpChainings;
		private DalteRiaField fldSECTFULLPATH;
		private DalteRiaStat staSECTFULLPATH;
		private DalteRiaStat staAPPOWNSYSTNAME;
		private DalteRiaField fldAPPOWNSYSTNAME;
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Builds the controls only: no rowsets, caption texts or combo handlers are set up.
		/// </summary>
		public frmRepEditorCopyFromChaining() : base(null, null)
		{
			m_rsChainingView = null;
			InitializeComponent();
		}

		public frmRepEditorCopyFromChaining(DalteRia.Application app, frmRepEditorChild frmFather) : base(app.RowsetDefs["CFCHAINING"], frmFather)
		{
			InitializeComponent();

			m_rsChainingView = app.RowsetDefs["CFChainingView"].Rowsets.Create(RowsetType.RowsetType_Find);

			string strOrderBy;

			// The three order-by outputs all land in the same local and are discarded; only the
			// select text is kept.
			m_rsChainingView.RowsetDef.BuildSqlCommand("", out m_strSelect, out strOrderBy, out strOrderBy, out strOrderBy);

			SCUtil.SetControlText(app, butClose, butCopy, grpChainings, this);

			fldAPPOWNSYSTNAME.SelectedIndexChanged += new EventHandler(fldAPPOWNSYSTNAME_SelectedIndexChanged);
			fldSECTFULLPATH.SelectedIndexChanged += new EventHandler(fldSECTFULLPATH_SelectedIndexChanged);
			// Copy reuses the double-click handler, so both actions copy the same way.
			butCopy.Click += new EventHandler(lvChaining_DoubleClick);
		}


		#region Common Methods

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="bDisposing"></param>
		protected override void Dispose(bool bDisposing)
		{
			if (bDisposing)
			{
				if (m_rsChainingView != null)
				{
					m_rsChainingView.Dispose();
					m_rsChainingView = null;
				}

				// Removal works with new delegates because delegates compare equal by target and
				// method.
				fldAPPOWNSYSTNAME.SelectedIndexChanged -= new EventHandler(fldAPPOWNSYSTNAME_SelectedIndexChanged);
				fldSECTFULLPATH.SelectedIndexChanged -= new EventHandler(fldSECTFULLPATH_SelectedIndexChanged);

				butCopy.Click -= new EventHandler(lvChaining_DoubleClick);

				if (components != null)
					components.Dispose();
			}

			base.Dispose(bDisposing);
		}

		private void frmRepEditorCopyFromChaining_Load(object sender, System.EventArgs e)
		{
			fldAPPOWNSYSTNAME.FieldDef.ReadChoiceList();
			if (fldAPPOWNSYSTNAME.FieldDef.ChoiceList.Count > 0)
			{
				fldAPPOWNSYSTNAME.SelectedIndex = GetExistingIndex(fldAPPOWNSYSTNAME.FieldDef);
				// Called directly so the section list and chaining view are filled as the form
				// opens.
				fldAPPOWNSYSTNAME_SelectedIndexChanged(this, EventArgs.Empty);
			}
		}
		#endregion

		#region "Event Handlers"
		private void fldAPPSYSTNAME_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			fldSECTFULLPATH.FieldDef.ReadChoiceList();
			if (fldSECTFULLPATH.FieldDef.ChoiceList.Count > 0)
			{
				fldSECTFULLPATH.SelectedIndex = GetExistingIndex(fldSECTFULLPATH.FieldDef);
				fldSECTFULLPATH_SelectedIndexChanged(this, EventArgs.Empty);
			}
		}

        /// <summary>
        /// Returns true only when the view rowset exists and ReadFromDb returns 0; on any other
        /// result the list keeps its previous rows.
        /// </summary>
        private bool FillChainingView()
        {
            bool bFilled = false;

            if (m_rsChainingView != null)
            {
                if (0 == m_rsChainingView.ReadFromDb(m_strSelect))
                {
                    lvChaining.Fill(m_rsChainingView);
                    lvChaining.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
                    bFilled = true;
                }
            }

            return bFilled;
        }

		private void fldSECTFULLPATH_SelectedIndexChanged(object sender, System.EventArgs e)
		{
            // Copy stays disabled after a failed refresh, even if a row is still selected.
            butCopy.Enabled = (FillChainingView() && lvChaining.SelectedItems.Count > 0);
		}

		private void fldAPPOWNSYSTNAME_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			fldSECTFULLPATH.FieldDef.ReadChoiceList();
			if (fldSECTFULLPATH.FieldDef.ChoiceList.Count > 0)
			{
				fldSECTFULLPATH.SelectedIndex = GetExistingIndex(fldSECTFULLPATH.FieldDef);
				fldSECTFULLPATH_SelectedIndexChanged(this, EventArgs.Empty);
			}
			else
			{
				// No sections: the section is cleared, which empties its list, and the chaining
				// list follows it.
				fldSECTFULLPATH.FieldDef.Value = string.Empty;
				fldSECTFULLPATH_SelectedIndexChanged(this, EventArgs.Empty);
			}
		}

		private void butClose_Click(object sender, System.EventArgs e)
		{
			// Drops the father's reference to this form; the button's DialogResult of OK then
			// closes it.
			m_frmFather.CopyFromForm = null;
		}

        private void lvChaining_DoubleClick(object sender, EventArgs e)
        {
            if (lvChaining.SelectedItems.Count > 0)
            {
                // Field values from the view definition go into the base rowset definition first,
                // so CopyFrom works on the chosen row.
                m_rowset.RowsetDef.CopyFieldsFrom(m_rsChainingView.RowsetDef, CopyFieldOpt.ExceptForAcaField);

                CopyFrom();
            }
        }

		private void lvChaining_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Keeps Copy in step with the selection, because MultiSelect is off and at most one
			// row can be chosen.
			butCopy.Enabled = (lvChaining.SelectedItems.Count > 0);
		}

		#endregion

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRepEditorCopyFromChaining));
			this.butClose = new System.Windows.Forms.Button();
			this.butCopy = new System.Windows.Forms.Button();
			this.grpChainings = new System.Windows.Forms.GroupBox();
			this.lvChaining = new DalteRia.Toolkit.Window.ListViewRowset();
			this.dalteRiaInfo = new DalteRia.DalteRiaInfo(this.components);
			this.fldSECTFULLPATH = new DalteRia.DalteRiaField();
			this.staSECTFULLPATH = new DalteRia.DalteRiaStat();
			this.staAPPOWNSYSTNAME = new DalteRia.DalteRiaStat();
			this.fldAPPOWNSYSTNAME = new DalteRia.DalteRiaField();
			((System.ComponentModel.ISupportInitialize)(this.picAdvice)).BeginInit();
			this.grpChainings.SuspendLayout();
			this.SuspendLayout();
			// 
			// staAdvice (Base Class)
			// 
			this.staAdvice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.staAdvice.Location = new System.Drawing.Point(30, 260);
			this.staAdvice.Size = new System.Drawing.Size(308, 40);
			this.staAdvice.TabIndex = 1;
			// 
			// picAdvice (Base Class)
			// 
			this.picAdvice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.picAdvice.Location = new System.Drawing.Point(8, 260);
			// 
			// butClose
			// 
			this.butClose.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.butClose.Location = new System.Drawing.Point(185, 384);
			this.butClose.Name = "butClose";
			this.butClose.Size = new System.Drawing.Size(80, 24);
			this.butClose.TabIndex = 5;
			this.butClose.Text = "Close";
			this.butClose.Click += new System.EventHandler(this.butClose_Click);
			// 
			// butCopy
			// 
			this.butCopy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.butCopy.Location = new System.Drawing.Point(344, 260);
			this.butCopy.Name = "butCopy";
			this.butCopy.Size = new System.Drawing.Size(72, 24);
			this.butCopy.TabIndex = 2;
			this.butCopy.Text = "Copy";
			// 
			// grpChainings
			// 
			this.grpChainings.Controls.Add(this.butCopy);
			this.grpChainings.Controls.Add(this.picAdvice);
			this.grpChainings.Controls.Add(this.staAdvice);
			this.grpChainings.Controls.Add(this.lvChaining);
			this.grpChainings.Location = new System.Drawing.Point(8, 73);
			this.grpChainings.Name = "grpChainings";
			this.grpChainings.Size = new System.Drawing.Size(424, 303);
			this.grpChainings.TabIndex = 4;
			this.grpChainings.TabStop = false;
			this.grpChainings.Text = "Chaining Menus";
			this.grpChainings.Controls.SetChildIndex(this.lvChaining, 0);
			this.grpChainings.Controls.SetChildIndex(this.staAdvice, 0);
			this.grpChainings.Controls.SetChildIndex(this.picAdvice, 0);
			this.grpChainings.Controls.SetChildIndex(this.butCopy, 0);
			// 
			// lvChaining
			// 
			this.lvChaining.AutoMoveAllowed = false;
			this.lvChaining.AutoSort = false;
			this.lvChaining.DownButton = null;
			this.lvChaining.FullRowSelect = true;
			this.lvChaining.HideSelection = false;
			this.lvChaining.IsUserFlagFieldShown = true;
			this.lvChaining.KeySearch = true;
			this.lvChaining.Location = new System.Drawing.Point(8, 16);
			this.lvChaining.MaxColumnSize = 40;
			this.lvChaining.MinColumnSize = 5;
			this.lvChaining.MultiSelect = false;
			this.lvChaining.Name = "lvChaining";
			this.lvChaining.SelectedItem = null;
			this.lvChaining.ShadeColor = System.Drawing.Color.WhiteSmoke;
			this.lvChaining.Shaded = false;
			this.lvChaining.Size = new System.Drawing.Size(408, 238);
			this.lvChaining.SizeMethod = DalteRia.Toolkit.Window.ListViewBase.SizeMethodE.ListViewTextSizeMethod;
			this.lvChaining.TabIndex = 0;
			this.lvChaining.UpButton = null;
			this.lvChaining.UseCompatibleStateImageBehavior = false;
			this.lvChaining.UseDescription = true;
			this.lvChaining.View = System.Windows.Forms.View.Details;
			this.lvChaining.SelectedIndexChanged += new System.EventHandler(this.lvChaining_SelectedIndexChanged);
			this.lvChaining.DoubleClick += new System.EventHandler(this.lvChaining_DoubleClick);
			// 
			// fldSECTFULLPATH
			// 
			this.fldSECTFULLPATH.BackColor = System.Drawing.SystemColors.Window;
			this.fldSECTFULLPATH.ControlType = DalteRia.CtlType.IndependentComboBox;
			this.fldSECTFULLPATH.DropDownWidth = 288;
			this.fldSECTFULLPATH.FieldName = "SECTFULLPATH";
			this.fldSECTFULLPATH.Location = new System.Drawing.Point(124, 45);
			this.fldSECTFULLPATH.Name = "fldSECTFULLPATH";
			this.fldSECTFULLPATH.RowsetName = "CFCHAINING";
			this.fldSECTFULLPATH.SelectedIndex = 0;
			this.fldSECTFULLPATH.Size = new System.Drawing.Size(308, 22);
			this.fldSECTFULLPATH.TabIndex = 3;
			// 
			// staSECTFULLPATH
			// 
			this.staSECTFULLPATH.AtomType = DalteRia.AtomType.UNDEFINED;
			this.staSECTFULLPATH.ControlType = DalteRia.CtlType.StaticText;
			this.staSECTFULLPATH.FieldName = "SECTFULLPATH";
			this.staSECTFULLPATH.Location = new System.Drawing.Point(8, 48);
			this.staSECTFULLPATH.Name = "staSECTFULLPATH";
			this.staSECTFULLPATH.Prefix = false;
			this.staSECTFULLPATH.RowsetName = "CFCHAINING";
			this.staSECTFULLPATH.Size = new System.Drawing.Size(104, 16);
			this.staSECTFULLPATH.TabIndex = 2;
			this.staSECTFULLPATH.TabStop = false;
			this.staSECTFULLPATH.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// staAPPOWNSYSTNAME
			// 
			this.staAPPOWNSYSTNAME.AtomType = DalteRia.AtomType.UNDEFINED;
			this.staAPPOWNSYSTNAME.ControlType = DalteRia.CtlType.StaticText;
			this.staAPPOWNSYSTNAME.FieldName = "APPOWNSYSTNAME";
			this.staAPPOWNSYSTNAME.Location = new System.Drawing.Point(8, 19);
			this.staAPPOWNSYSTNAME.Name = "staAPPOWNSYSTNAME";
			this.staAPPOWNSYSTNAME.Prefix = false;
			this.staAPPOWNSYSTNAME.RowsetName = "CFCHAINING";
			this.staAPPOWNSYSTNAME.Size = new System.Drawing.Size(104, 16);
			this.staAPPOWNSYSTNAME.TabIndex = 0;
			this.staAPPOWNSYSTNAME.TabStop = false;
			this.staAPPOWNSYSTNAME.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// fldAPPOWNSYSTNAME
			// 
			this.fldAPPOWNSYSTNAME.BackColor = System.Drawing.SystemColors.Window;
			this.fldAPPOWNSYSTNAME.ControlType = DalteRia.CtlType.IndependentComboBox;
			this.fldAPPOWNSYSTNAME.DropDownWidth = 288;
			this.fldAPPOWNSYSTNAME.FieldName = "APPOWNSYSTNAME";
			this.fldAPPOWNSYSTNAME.Location = new System.Drawing.Point(124, 16);
			this.fldAPPOWNSYSTNAME.Name = "fldAPPOWNSYSTNAME";
			this.fldAPPOWNSYSTNAME.RowsetName = "CFCHAINING";
			this.fldAPPOWNSYSTNAME.SelectedIndex = 0;
			this.fldAPPOWNSYSTNAME.Size = new System.Drawing.Size(308, 22);
			this.fldAPPOWNSYSTNAME.TabIndex = 1;
			// 
			// frmRepEditorCopyFromChaining
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.butClose;
			this.ClientSize = new System.Drawing.Size(442, 416);
			this.Controls.Add(this.staAPPOWNSYSTNAME);
			this.Controls.Add(this.fldAPPOWNSYSTNAME);
			this.Controls.Add(this.fldSECTFULLPATH);
			this.Controls.Add(this.staSECTFULLPATH);
			this.Controls.Add(this.butClose);
			this.Controls.Add(this.grpChainings);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmRepEditorCopyFromChaining";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "frmRepEditorCopyFromChaining";
			this.Load += new System.EventHandler(this.frmRepEditorCopyFromChaining_Load);
			((System.ComponentModel.ISupportInitialize)(this.picAdvice)).EndInit();
			this.grpChainings.ResumeLayout(false);
			this.grpChainings.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion
	}
}
