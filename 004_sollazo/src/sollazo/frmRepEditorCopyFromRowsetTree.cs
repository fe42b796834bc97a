/*
 * Lets the user pick a card for the parent editor form from four cascading choice lists on the
 * CFCARD rowset. The levels are application system, section path, module and card name. Each
 * level's SelectedIndexChanged handler reloads the next level's list, picks an index with
 * GetExistingIndex and then calls the next handler directly. A change at any level therefore
 * refreshes every level below it, and the Load handler starts the chain from the top. The Copy
 * button and a double-click on the card list both run the inherited CopyFrom, but only when the
 * card list has entries.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DalteRia;

namespace sollazo {
	public class frmRepEditorCopyFromRowsetTree : frmRepEditorCopyFrom {
		private System.Windows.Forms.Button					butClose;
		private DalteRiaStat									staAPPSYSTNAME;
		private DalteRiaStat									staSECTFULLPATH;
		private DalteRiaField									fldAPPSYSTNAME;
		private DalteRiaField									fldSECTFULLPATH;
		private Button										butCopy;
		private	DalteRiaInfo									dalteRiaInfo;
		private System.ComponentModel.IContainer			components;
        private DalteRiaField fldMODNAME;
        private DalteRiaStat staMODNAME;
		private DalteRiaField									fldCARDNAMECHOICE;
		private GroupBox									grpCards;

		/// <summary>
		/// Passes a null rowset definition and father to the base, and skips the event wiring done
		/// by the other constructor, so the cascade handlers are not attached on instances built
		/// this way.
		/// </summary>
		public frmRepEditorCopyFromRowsetTree()
				: base(null, null) {
			InitializeComponent();
		}

		public frmRepEditorCopyFromRowsetTree(DalteRia.Application app, frmRepEditorChild frmFather)
				: base(app.RowsetDefs["CFCARD"], frmFather) {
			InitializeComponent();

			SCUtil.SetControlText(app, butClose, butCopy, grpCards, this);

			// Have to set event manually because some of the events of the controls on this form
			// can't be determined through the field attributes
			fldAPPSYSTNAME.SelectedIndexChanged += new System.EventHandler(this.fldAPPSYSTNAME_SelectedIndexChanged);
			fldSECTFULLPATH.SelectedIndexChanged += new System.EventHandler(this.fldSECTFULLPATH_SelectedIndexChanged);
			fldMODNAME.SelectedIndexChanged +=new System.EventHandler(this.fldMODNAME_SelectedIndexChanged);
			fldCARDNAMECHOICE.SelectedIndexChanged += new System.EventHandler(this.fldCARDNAMECHOICE_SelectedIndexChanged);
			fldCARDNAMECHOICE.DoubleClick += new System.EventHandler(this.fldCARDNAMECHOICE_DoubleClick);
			// The Copy button reuses the double-click handler, so both ways of copying share its
			// empty-list check.
			butCopy.Click += new System.EventHandler(this.fldCARDNAMECHOICE_DoubleClick);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool bDisposing) {
			// Each handler removed here matches one added in the constructor; removal by a new
			// delegate works because delegates compare equal by target and method.
			if (bDisposing) {
				fldAPPSYSTNAME.SelectedIndexChanged -= new System.EventHandler(this.fldAPPSYSTNAME_SelectedIndexChanged);
				fldSECTFULLPATH.SelectedIndexChanged -= new System.EventHandler(this.fldSECTFULLPATH_SelectedIndexChanged);
				fldMODNAME.SelectedIndexChanged -= new System.EventHandler(this.fldMODNAME_SelectedIndexChanged);
				fldCARDNAMECHOICE.SelectedIndexChanged -= new System.EventHandler(this.fldCARDNAMECHOICE_SelectedIndexChanged);
				fldCARDNAMECHOICE.DoubleClick -= new System.EventHandler(this.fldCARDNAMECHOICE_DoubleClick);
				butCopy.Click -= new System.EventHandler(this.fldCARDNAMECHOICE_DoubleClick);

				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(bDisposing);
		}

		private void frmRepEditorCopyFromCard_Load(object sender, System.EventArgs e) {
			// First load up the choice list
			fldAPPSYSTNAME.FieldDef.ReadChoiceList();
			if (fldAPPSYSTNAME.FieldDef.ChoiceList.Count != 0) {
				// If the top list is empty, nothing is selected and the lower lists are not loaded
				// at all.
				fldAPPSYSTNAME.SelectedIndex = GetExistingIndex(fldAPPSYSTNAME.FieldDef);
				fldAPPSYSTNAME_SelectedIndexChanged(this, System.EventArgs.Empty);
			}
		}

		private void fldAPPSYSTNAME_SelectedIndexChanged(object sender, System.EventArgs e) {
			//Load choice list
			fldSECTFULLPATH.FieldDef.ReadChoiceList();
			// If a list comes back empty, its field is cleared, which empties the list, and the
			// lower lists follow it.
			if (fldSECTFULLPATH.FieldDef.ChoiceList.Count != 0) {
                fldSECTFULLPATH.SelectedIndex = GetExistingIndex(fldSECTFULLPATH.FieldDef);
                // Called directly after the index is set, so the module and card lists load from
                // this selection.
                fldSECTFULLPATH_SelectedIndexChanged(this, System.EventArgs.Empty);

			} else {
				fldSECTFULLPATH.FieldDef.Value = string.Empty;
				fldSECTFULLPATH_SelectedIndexChanged(this, System.EventArgs.Empty);
			}
		}

		private void fldSECTFULLPATH_SelectedIndexChanged(object sender, System.EventArgs e) {
			//Load choice list
			fldMODNAME.FieldDef.ReadChoiceList();
			if (fldMODNAME.FieldDef.ChoiceList.Count != 0) {
				fldMODNAME.SelectedIndex = GetExistingIndex(fldMODNAME.FieldDef);
				fldMODNAME_SelectedIndexChanged(this, System.EventArgs.Empty);
			} else {
				// Same rule as the section level: an empty module list clears the module value and
				// still reloads the card list beneath it.
				fldMODNAME.FieldDef.Value = string.Empty;
				fldMODNAME_SelectedIndexChanged(this, System.EventArgs.Empty);
			}
		}

		private void fldMODNAME_SelectedIndexChanged(object sender, System.EventArgs e) {
			//Load choice list
				fldCARDNAMECHOICE.FieldDef.ReadChoiceList();
				// The card list is the last level, so the chain ends here and only the Copy
				// button's state follows from the count.
				if (fldCARDNAMECHOICE.FieldDef.ChoiceList.Count != 0) {
                    fldCARDNAMECHOICE.SelectedIndex = GetExistingIndex(fldCARDNAMECHOICE.FieldDef);
					butCopy.Enabled = true;
				} else {
					fldCARDNAMECHOICE.FieldDef.Value = string.Empty;
					butCopy.Enabled = false;
				}
		}

		private void fldCARDNAMECHOICE_SelectedIndexChanged(object sender, System.EventArgs e) {
			// Runs field validation each time the card selection changes.
			fldCARDNAMECHOICE.FieldDef.Validate();
		}

		/// <summary>
		/// The Close button is also the form's CancelButton, so pressing Escape runs this reset
		/// too.
		/// </summary>
		private void butClose_Click(object sender, System.EventArgs e) {
			// Reset the edit to zero so that the next child document doesn't copy from here as well
			m_frmFather.CopyFromForm = null;
		}

		private void fldCARDNAMECHOICE_DoubleClick(object sender, System.EventArgs e) {
			// For example, a double-click on an empty card list does nothing, because the count is
			// 0.
			if (fldCARDNAMECHOICE.FieldDef.ChoiceList.Count > 0) {
				CopyFrom();
			}
		}

		
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRepEditorCopyFromRowsetTree));
			this.fldAPPSYSTNAME = new DalteRia.DalteRiaField();
			this.staAPPSYSTNAME = new DalteRia.DalteRiaStat();
			this.staSECTFULLPATH = new DalteRia.DalteRiaStat();
			this.fldSECTFULLPATH = new DalteRia.DalteRiaField();
			this.butClose = new System.Windows.Forms.Button();
			this.fldCARDNAMECHOICE = new DalteRia.DalteRiaField();
			this.butCopy = new System.Windows.Forms.Button();
			this.grpCards = new System.Windows.Forms.GroupBox();
			this.dalteRiaInfo = new DalteRia.DalteRiaInfo(this.components);
			this.fldMODNAME = new DalteRia.DalteRiaField();
			this.staMODNAME = new DalteRia.DalteRiaStat();
			((System.ComponentModel.ISupportInitialize)(this.picAdvice)).BeginInit();
			this.grpCards.SuspendLayout();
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
			this.fldAPPSYSTNAME.RowsetName = "CFCARD";
			this.fldAPPSYSTNAME.Location = new System.Drawing.Point(124, 16);
			this.fldAPPSYSTNAME.Name = "fldAPPSYSTNAME";
			this.fldAPPSYSTNAME.Placement = DalteRia.Placement.Default;
			this.fldAPPSYSTNAME.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.fldAPPSYSTNAME.Size = new System.Drawing.Size(308, 23);
			this.fldAPPSYSTNAME.TabIndex = 0;
			this.fldAPPSYSTNAME.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// staAPPSYSTNAME
			// 
			this.staAPPSYSTNAME.AtomType = DalteRia.AtomType.UNDEFINED;
			this.staAPPSYSTNAME.ControlType = DalteRia.CtlType.StaticText;
			this.staAPPSYSTNAME.FieldName = "APPSYSTNAME";
			this.staAPPSYSTNAME.RowsetName = "CFCARD";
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
			this.staSECTFULLPATH.AtomType = DalteRia.AtomType.UNDEFINED;
			this.staSECTFULLPATH.ControlType = DalteRia.CtlType.StaticText;
			this.staSECTFULLPATH.FieldName = "SECTFULLPATH";
			this.staSECTFULLPATH.RowsetName = "CFCARD";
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
			this.fldSECTFULLPATH.RowsetName = "CFCARD";
			this.fldSECTFULLPATH.Location = new System.Drawing.Point(124, 45);
			this.fldSECTFULLPATH.Name = "fldSECTFULLPATH";
			this.fldSECTFULLPATH.Placement = DalteRia.Placement.Default;
			this.fldSECTFULLPATH.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.fldSECTFULLPATH.Size = new System.Drawing.Size(308, 23);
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
			// fldCARDNAMECHOICE
			// 
			this.fldCARDNAMECHOICE.BackColor = System.Drawing.SystemColors.Window;
			this.fldCARDNAMECHOICE.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.fldCARDNAMECHOICE.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
			this.fldCARDNAMECHOICE.ControlType = DalteRia.CtlType.IndependentComboBox;
			this.fldCARDNAMECHOICE.DropDownWidth = 408;
			this.fldCARDNAMECHOICE.FieldName = "CARDNAMECHOICE";
			this.fldCARDNAMECHOICE.RowsetName = "CFCARD";
			this.fldCARDNAMECHOICE.Location = new System.Drawing.Point(8, 16);
			this.fldCARDNAMECHOICE.Name = "fldCARDNAMECHOICE";
			this.fldCARDNAMECHOICE.Placement = DalteRia.Placement.Default;
			this.fldCARDNAMECHOICE.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.fldCARDNAMECHOICE.Size = new System.Drawing.Size(408, 175);
			this.fldCARDNAMECHOICE.TabIndex = 0;
			this.fldCARDNAMECHOICE.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// butCopy
			// 
			this.butCopy.Location = new System.Drawing.Point(344, 197);
			this.butCopy.Name = "butCopy";
			this.butCopy.Size = new System.Drawing.Size(72, 24);
			this.butCopy.TabIndex = 2;
			this.butCopy.Text = "Copy";
			// 
			// grpCards
			// 
			this.grpCards.Controls.Add(this.fldCARDNAMECHOICE);
			this.grpCards.Controls.Add(this.butCopy);
			this.grpCards.Controls.Add(this.picAdvice);
			this.grpCards.Controls.Add(this.staAdvice);
			this.grpCards.Location = new System.Drawing.Point(8, 104);
			this.grpCards.Name = "grpCards";
			this.grpCards.Size = new System.Drawing.Size(424, 240);
			this.grpCards.TabIndex = 3;
			this.grpCards.TabStop = false;
			this.grpCards.Text = "RowsetTreeDefs";
			this.grpCards.Controls.SetChildIndex(this.staAdvice, 0);
			this.grpCards.Controls.SetChildIndex(this.picAdvice, 0);
			this.grpCards.Controls.SetChildIndex(this.butCopy, 0);
			this.grpCards.Controls.SetChildIndex(this.fldCARDNAMECHOICE, 0);
			// 
			// fldMODNAME
			// 
			this.fldMODNAME.BackColor = System.Drawing.SystemColors.Window;
			this.fldMODNAME.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.fldMODNAME.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.fldMODNAME.ControlType = DalteRia.CtlType.IndependentComboBox;
			this.fldMODNAME.DropDownWidth = 288;
			this.fldMODNAME.FieldName = "MODNAME";
			this.fldMODNAME.RowsetName = "CFCARD";
			this.fldMODNAME.Location = new System.Drawing.Point(124, 74);
			this.fldMODNAME.Name = "fldMODNAME";
			this.fldMODNAME.Placement = DalteRia.Placement.Default;
			this.fldMODNAME.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.fldMODNAME.Size = new System.Drawing.Size(308, 23);
			this.fldMODNAME.TabIndex = 2;
			this.fldMODNAME.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// staMODNAME
			// 
			this.staMODNAME.AtomType = DalteRia.AtomType.UNDEFINED;
			this.staMODNAME.ControlType = DalteRia.CtlType.StaticText;
			this.staMODNAME.FieldName = "MODNAME";
			this.staMODNAME.RowsetName = "CFCARD";
			this.staMODNAME.Location = new System.Drawing.Point(8, 77);
			this.staMODNAME.Name = "staMODNAME";
			this.staMODNAME.Prefix = false;
			this.staMODNAME.Size = new System.Drawing.Size(112, 16);
			this.staMODNAME.TabIndex = 11;
			this.staMODNAME.TabStop = false;
			this.staMODNAME.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// frmRepEditorCopyFromRowsetTree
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
			this.Controls.Add(this.grpCards);
			this.Controls.Add(this.butClose);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmRepEditorCopyFromCard";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "frmRepEditorCopyFromCard";
			this.Load += new System.EventHandler(this.frmRepEditorCopyFromCard_Load);
			((System.ComponentModel.ISupportInitialize)(this.picAdvice)).EndInit();
			this.grpCards.ResumeLayout(false);
			this.grpCards.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
