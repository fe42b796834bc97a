/*
 * A dialog that narrows a choice from application system to section to module to blob, then calls
 * CopyFrom on the chosen blobs. Each selection handler reloads the choice list of the next field
 * down and calls that field's handler itself, so a change at any level flows down to the blob
 * list. Load starts this chain at the top. The Copy button and a double-click on the blob list
 * share one handler. The constructor hooks these handlers, and Dispose unhooks them.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DalteRia;

namespace sollazo
{
	public class frmRepEditorCopyFromBlob : frmRepEditorCopyFrom
	{
		private DalteRia.Application m_app = null;
		private System.Windows.Forms.Button butClose;
		private DalteRia.DalteRiaStat staAPPSYSTNAME;
		private DalteRia.DalteRiaStat staSECTFULLPATH;
		private DalteRia.DalteRiaField fldAPPSYSTNAME;
		private DalteRia.DalteRiaField fldSECTFULLPATH;
		private System.Windows.Forms.Button butCopy;
		private DalteRia.DalteRiaInfo dalteRiaInfo;
		private DalteRia.DalteRiaField fldMODNAME;
		private DalteRia.DalteRiaStat staMODNAME;
		private DalteRia.DalteRiaField fldBLOBNAMECHOICE;
		private System.Windows.Forms.GroupBox grpBlobs;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Passes null for both base arguments, so only the designer layout is built: the selection
		/// handlers are not hooked and m_app stays null.
		/// </summary>
		public frmRepEditorCopyFromBlob() : base (null, null)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// The base gets the "CFBLOB" rowset definition, the same rowset named by every field in
		/// InitializeComponent.
		/// </summary>
		public frmRepEditorCopyFromBlob(DalteRia.Application app, frmRepEditorChild frmFather) : base(app.RowsetDefs["CFBLOB"], frmFather)
		{
			//
			// Required for Windows Form Designer support
			//
			m_app = app;
			// Must run before SetControlText and the handler hookups below, because it creates the
			// controls they use.
			InitializeComponent();
			SCUtil.SetControlText
			(
				app,
				new object[]
				{
					butClose,
					butCopy,
					grpBlobs,
					this
				}
			);
			fldAPPSYSTNAME.SelectedIndexChanged
				+= new System.EventHandler(this.fldAPPSYSTNAME_SelectedIndexChanged);
			fldSECTFULLPATH.SelectedIndexChanged
				+= new System.EventHandler(this.fldSECTFULLPATH_SelectedIndexChanged);
			fldMODNAME.SelectedIndexChanged
				+= new System.EventHandler(this.fldMODNAME_SelectedIndexChanged);
			fldBLOBNAMECHOICE.SelectedIndexChanged
				+= new System.EventHandler(this.fldBLOBNAMECHOICE_SelectedIndexChanged);
			fldBLOBNAMECHOICE.DoubleClick
				+= new System.EventHandler(this.fldBLOBNAMECHOICE_DoubleClick);
			// Sharing the double-click handler means Copy also gets its check for a non-empty blob
			// list.
			butCopy.Click
				+= new System.EventHandler(this.fldBLOBNAMECHOICE_DoubleClick);

		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool bDisposing)
		{
			// Each `-=` builds a new delegate, which still matches the one added in the
			// constructor because delegates compare by target and method.
			if (bDisposing)
			{
				fldAPPSYSTNAME.SelectedIndexChanged
					-= new System.EventHandler(this.fldAPPSYSTNAME_SelectedIndexChanged);
				fldSECTFULLPATH.SelectedIndexChanged
					-= new System.EventHandler(this.fldSECTFULLPATH_SelectedIndexChanged);
				fldMODNAME.SelectedIndexChanged
					-= new System.EventHandler(this.fldMODNAME_SelectedIndexChanged);
				fldBLOBNAMECHOICE.SelectedIndexChanged
					-= new System.EventHandler(this.fldBLOBNAMECHOICE_SelectedIndexChanged);
				fldBLOBNAMECHOICE.DoubleClick
					-= new System.EventHandler(this.fldBLOBNAMECHOICE_DoubleClick);
				butCopy.Click
					-= new System.EventHandler(this.fldBLOBNAMECHOICE_DoubleClick);
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( bDisposing );
		}

		private void frmRepEditorCopyFromBlob_Load(object sender, System.EventArgs e)
		{
			fldAPPSYSTNAME.FieldDef.ReadChoiceList();
			// With no application systems, nothing below is loaded and butCopy keeps its designer
			// state.
			if (fldAPPSYSTNAME.FieldDef.ChoiceList.Count > 0)
			{
				fldAPPSYSTNAME.SelectedIndex = GetExistingIndex(fldAPPSYSTNAME.FieldDef);
				fldAPPSYSTNAME_SelectedIndexChanged(this, EventArgs.Empty);
			}
		}

		private void fldAPPSYSTNAME_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			fldSECTFULLPATH.FieldDef.ReadChoiceList();
			if (fldSECTFULLPATH.FieldDef.ChoiceList.Count > 0)
			{
				fldSECTFULLPATH.SelectedIndex = GetExistingIndex(fldSECTFULLPATH.FieldDef);
				// Called directly, so the module and blob lists are rebuilt from the section just
				// chosen.
				fldSECTFULLPATH_SelectedIndexChanged(this, EventArgs.Empty);
			}		
			else
			{
				// No sections: the section is cleared, which empties its list, and the lists below
				// follow it.
				fldSECTFULLPATH.FieldDef.Value = string.Empty;
				fldSECTFULLPATH_SelectedIndexChanged(this, EventArgs.Empty);
			}
		}

		private void fldSECTFULLPATH_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			fldMODNAME.FieldDef.ReadChoiceList();
			if (fldMODNAME.FieldDef.ChoiceList.Count > 0)
			{
				fldMODNAME.SelectedIndex = GetExistingIndex(fldMODNAME.FieldDef);
				fldMODNAME_SelectedIndexChanged(this, EventArgs.Empty);
			}		
			else
			{
				fldMODNAME.FieldDef.Value = string.Empty;
				fldMODNAME_SelectedIndexChanged(this, EventArgs.Empty);
			}
		}

		private void fldMODNAME_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			fldBLOBNAMECHOICE.FieldDef.ReadChoiceList();
			if (fldBLOBNAMECHOICE.FieldDef.ChoiceList.Count > 0)
			{
				fldBLOBNAMECHOICE.SelectedIndex = GetExistingIndex(fldBLOBNAMECHOICE.FieldDef);
				// Copy is enabled only while the blob list has entries; it is turned off again in
				// the else branch.
				butCopy.Enabled = true;
				fldBLOBNAMECHOICE_SelectedIndexChanged(this, EventArgs.Empty);
			}		
			else
			{
				fldBLOBNAMECHOICE.FieldDef.Value = string.Empty;
				butCopy.Enabled = false;
			}
		}

		private void fldBLOBNAMECHOICE_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Each change of the blob selection is validated through the field definition.
			fldBLOBNAMECHOICE.FieldDef.Validate();
		}

		private void butClose_Click(object sender, System.EventArgs e)
		{
			// butClose is also the form's CancelButton, so pressing Escape runs this too and
			// clears the parent's reference to this dialog.
			m_frmFather.CopyFromForm = null;
		}

		private void fldBLOBNAMECHOICE_DoubleClick(object sender, System.EventArgs e)
		{
			// Guards the double-click path, which stays live even when butCopy is disabled.
			if (fldBLOBNAMECHOICE.FieldDef.ChoiceList.Count > 0)
			{
				CopyFrom();
			}		
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRepEditorCopyFromBlob));
			this.fldAPPSYSTNAME = new DalteRia.DalteRiaField();
			this.staAPPSYSTNAME = new DalteRia.DalteRiaStat();
			this.staSECTFULLPATH = new DalteRia.DalteRiaStat();
			this.fldSECTFULLPATH = new DalteRia.DalteRiaField();
			this.butClose = new System.Windows.Forms.Button();
			this.fldBLOBNAMECHOICE = new DalteRia.DalteRiaField();
			this.butCopy = new System.Windows.Forms.Button();
			this.grpBlobs = new System.Windows.Forms.GroupBox();
			this.dalteRiaInfo = new DalteRia.DalteRiaInfo(this.components);
			this.fldMODNAME = new DalteRia.DalteRiaField();
			this.staMODNAME = new DalteRia.DalteRiaStat();
			((System.ComponentModel.ISupportInitialize)(this.picAdvice)).BeginInit();
			this.grpBlobs.SuspendLayout();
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
			this.fldAPPSYSTNAME.RowsetName = "CFBLOB";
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
			this.staAPPSYSTNAME.RowsetName = "CFBLOB";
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
			this.staSECTFULLPATH.RowsetName = "CFBLOB";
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
			this.fldSECTFULLPATH.RowsetName = "CFBLOB";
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
			// fldBLOBNAMECHOICE
			//
			this.fldBLOBNAMECHOICE.BackColor = System.Drawing.SystemColors.Window;
			this.fldBLOBNAMECHOICE.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.fldBLOBNAMECHOICE.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
			this.fldBLOBNAMECHOICE.ControlType = DalteRia.CtlType.edMultiSelectListBox;
			this.fldBLOBNAMECHOICE.DropDownWidth = 408;
			this.fldBLOBNAMECHOICE.FieldName = "BLOBNAMECHOICE";
			this.fldBLOBNAMECHOICE.RowsetName = "CFBLOB";
			this.fldBLOBNAMECHOICE.Location = new System.Drawing.Point(8, 16);
			this.fldBLOBNAMECHOICE.Name = "fldBLOBNAMECHOICE";
			this.fldBLOBNAMECHOICE.Placement = DalteRia.Placement.Default;
			this.fldBLOBNAMECHOICE.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.fldBLOBNAMECHOICE.Size = new System.Drawing.Size(408, 175);
			this.fldBLOBNAMECHOICE.TabIndex = 0;
			this.fldBLOBNAMECHOICE.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			//
			// butCopy
			//
			this.butCopy.Location = new System.Drawing.Point(344, 197);
			this.butCopy.Name = "butCopy";
			this.butCopy.Size = new System.Drawing.Size(72, 24);
			this.butCopy.TabIndex = 2;
			this.butCopy.Text = "Copy";
			//
			// grpBlobs
			//
			this.grpBlobs.Controls.Add(this.staAdvice);
			this.grpBlobs.Controls.Add(this.fldBLOBNAMECHOICE);
			this.grpBlobs.Controls.Add(this.picAdvice);
			this.grpBlobs.Controls.Add(this.butCopy);
			this.grpBlobs.Location = new System.Drawing.Point(8, 104);
			this.grpBlobs.Name = "grpBlobs";
			this.grpBlobs.Size = new System.Drawing.Size(424, 240);
			this.grpBlobs.TabIndex = 3;
			this.grpBlobs.TabStop = false;
			this.grpBlobs.Text = "Blobs";
			this.grpBlobs.Controls.SetChildIndex(this.butCopy, 0);
			this.grpBlobs.Controls.SetChildIndex(this.picAdvice, 0);
			this.grpBlobs.Controls.SetChildIndex(this.fldBLOBNAMECHOICE, 0);
			this.grpBlobs.Controls.SetChildIndex(this.staAdvice, 0);
			//
			// fldMODNAME
			//
			this.fldMODNAME.BackColor = System.Drawing.SystemColors.Window;
			this.fldMODNAME.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.fldMODNAME.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.fldMODNAME.ControlType = DalteRia.CtlType.IndependentComboBox;
			this.fldMODNAME.DropDownWidth = 288;
			this.fldMODNAME.FieldName = "MODNAME";
			this.fldMODNAME.RowsetName = "CFBLOB";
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
			this.staMODNAME.RowsetName = "CFBLOB";
			this.staMODNAME.Location = new System.Drawing.Point(8, 77);
			this.staMODNAME.Name = "staMODNAME";
			this.staMODNAME.Prefix = false;
			this.staMODNAME.Size = new System.Drawing.Size(112, 16);
			this.staMODNAME.TabIndex = 11;
			this.staMODNAME.TabStop = false;
			this.staMODNAME.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			//
			// frmRepEditorCopyFromBlob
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
			this.Controls.Add(this.grpBlobs);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmRepEditorCopyFromBlob";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "frmRepEditorCopyFromBlob";
			this.Load += new System.EventHandler(this.frmRepEditorCopyFromBlob_Load);
			((System.ComponentModel.ISupportInitialize)(this.picAdvice)).EndInit();
			this.grpBlobs.ResumeLayout(false);
			this.grpBlobs.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
