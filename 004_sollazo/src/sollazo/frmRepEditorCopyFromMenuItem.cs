/*
 * Dialog that lets the user pick a menu item to copy, bound to the CFMENUITEM rowset definition.
 * Three drop-down lists form a cascade: choosing an application rereads the menu paths, a path
 * rereads the programs, and a program rereads the menu items. Each handler selects an entry and
 * then calls the next handler directly. Copying, by double-click or the Copy button, runs the
 * inherited CopyFrom only when the item list is not empty. Closing clears the parent editor's
 * CopyFromForm.
 */
namespace sollazo
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using DalteRia;

	public class frmRepEditorCopyFromMenuItem : frmRepEditorCopyFrom
	{
		private System.Windows.Forms.Button butClose;
		private DalteRia.DalteRiaStat staAPPSYSTNAME;
		private DalteRia.DalteRiaStat staSECTFULLPATH;
		private DalteRia.DalteRiaField fldAPPSYSTNAME;
		private DalteRia.DalteRiaField fldSECTFULLPATH;
		private System.Windows.Forms.Button butCopy;
		private DalteRia.DalteRiaInfo dalteRiaInfo;
		private DalteRia.DalteRiaField fldMODNAME;
		private DalteRia.DalteRiaStat staMODNAME;
		private DalteRia.DalteRiaField fldMITEMNAMECHOICE;
		private System.Windows.Forms.GroupBox grpMenuItems;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Passes no definition or parent, and wires only the designer handlers (Load and Close),
		/// not the selection cascade.
		/// </summary>
		public frmRepEditorCopyFromMenuItem()
			: base(null, null)
		{
			InitializeComponent();
		}

		public frmRepEditorCopyFromMenuItem(DalteRia.Application app, frmRepEditorChild frmFather)
			: base(app.RowsetDefs["CFMENUITEM"], frmFather)
		{
			InitializeComponent();

			SCUtil.SetControlText(app,
													new object[] { this.butClose,
                                        this.butCopy,
                                        this.grpMenuItems,
                                        this });

			// Cascade handlers are attached here, after InitializeComponent, so they exist only
			// when a definition and parent are given. The Copy button shares the double-click
			// handler.
			this.fldAPPSYSTNAME.SelectedIndexChanged += new EventHandler(this.fldAPPSYSTNAME_SelectedIndexChanged);
			this.fldSECTFULLPATH.SelectedIndexChanged += new EventHandler(this.fldSECTFULLPATH_SelectedIndexChanged);
			this.fldMODNAME.SelectedIndexChanged += new EventHandler(this.fldMODNAME_SelectedIndexChanged);
			this.fldMITEMNAMECHOICE.DoubleClick += new EventHandler(this.fldMITEMNAMECHOICE_DoubleClick);
			this.butCopy.Click += new EventHandler(this.fldMITEMNAMECHOICE_DoubleClick);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Removal works with a fresh delegate because delegates with the same target and
				// method compare equal.
				this.fldAPPSYSTNAME.SelectedIndexChanged -= new EventHandler(this.fldAPPSYSTNAME_SelectedIndexChanged);
				this.fldSECTFULLPATH.SelectedIndexChanged -= new EventHandler(this.fldSECTFULLPATH_SelectedIndexChanged);
				this.fldMODNAME.SelectedIndexChanged -= new EventHandler(this.fldMODNAME_SelectedIndexChanged);
				this.fldMITEMNAMECHOICE.DoubleClick -= new EventHandler(this.fldMITEMNAMECHOICE_DoubleClick);
				this.butCopy.Click -= new EventHandler(this.fldMITEMNAMECHOICE_DoubleClick);

				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void frmRepEditorCopyFromMenuItem_Load(object sender, System.EventArgs e)
		{
			fldAPPSYSTNAME.FieldDef.ReadChoiceList();

			// Vérifie s'il y a des applications définies
			if (this.fldAPPSYSTNAME.FieldDef.ChoiceList.Count != 0)
			{
				this.fldAPPSYSTNAME.SelectedIndex = GetExistingIndex(this.fldAPPSYSTNAME.FieldDef);
				// Called directly to start the cascade down to the item list.
				fldAPPSYSTNAME_SelectedIndexChanged(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Each change of application rereads the menu paths; with none, the path is cleared, which
		/// empties its list, and the program and item lists follow it.
		/// </summary>
		private void fldAPPSYSTNAME_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			fldSECTFULLPATH.FieldDef.ReadChoiceList();

			// Vérifie s'il y a des chemins de menu définis
			if (fldSECTFULLPATH.FieldDef.ChoiceList.Count != 0)
			{
				fldSECTFULLPATH.SelectedIndex = GetExistingIndex(fldSECTFULLPATH.FieldDef);
				fldSECTFULLPATH_SelectedIndexChanged(this, EventArgs.Empty);
			}
			else
			{
				fldSECTFULLPATH.FieldDef.Value = string.Empty;
				fldSECTFULLPATH_SelectedIndexChanged(this, EventArgs.Empty);
			}
		}

		private void fldSECTFULLPATH_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			fldMODNAME.FieldDef.ReadChoiceList();

			// Vérifie s'il y a des programmes dans le menu
			if (fldMODNAME.FieldDef.ChoiceList.Count != 0)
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
			fldMITEMNAMECHOICE.FieldDef.ReadChoiceList();

			if (fldMITEMNAMECHOICE.FieldDef.ChoiceList.Count != 0)
			{
				fldMITEMNAMECHOICE.SelectedIndex = GetExistingIndex(fldMITEMNAMECHOICE.FieldDef);
				// Copy is enabled only while there is at least one item; with none, the item value
				// is cleared and Copy is disabled.
				butCopy.Enabled = true;
			}
			else
			{
				fldMITEMNAMECHOICE.FieldDef.Value = string.Empty;
				butCopy.Enabled = false;
			}
		}

		/// <summary>
		/// Escape also reaches this handler because butClose is the form's CancelButton.
		/// </summary>
		private void butClose_Click(object sender, System.EventArgs e)
		{
			m_frmFather.CopyFromForm = null;
		}

		/// <summary>
		/// The count check guards both the double-click and the Copy button, since both are routed
		/// here.
		/// </summary>
		private void fldMITEMNAMECHOICE_DoubleClick(object sender, System.EventArgs e)
		{
			if (fldMITEMNAMECHOICE.FieldDef.ChoiceList.Count > 0)
				CopyFrom();
		}

		/// <summary>
		/// Designer layout. Besides placing controls, it wires the Load and Close handlers and
		/// binds each field control to a CFMENUITEM field by name.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRepEditorCopyFromMenuItem));
			this.fldAPPSYSTNAME = new DalteRia.DalteRiaField();
			this.staAPPSYSTNAME = new DalteRia.DalteRiaStat();
			this.staSECTFULLPATH = new DalteRia.DalteRiaStat();
			this.fldSECTFULLPATH = new DalteRia.DalteRiaField();
			this.butClose = new System.Windows.Forms.Button();
			this.fldMITEMNAMECHOICE = new DalteRia.DalteRiaField();
			this.butCopy = new System.Windows.Forms.Button();
			this.grpMenuItems = new System.Windows.Forms.GroupBox();
			this.dalteRiaInfo = new DalteRia.DalteRiaInfo(this.components);
			this.fldMODNAME = new DalteRia.DalteRiaField();
			this.staMODNAME = new DalteRia.DalteRiaStat();
			((System.ComponentModel.ISupportInitialize)(this.picAdvice)).BeginInit();
			this.grpMenuItems.SuspendLayout();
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
			this.fldAPPSYSTNAME.RowsetName = "CFMENUITEM";
			this.fldAPPSYSTNAME.Location = new System.Drawing.Point(124, 16);
			this.fldAPPSYSTNAME.Name = "fldAPPSYSTNAME";
			this.fldAPPSYSTNAME.Placement = DalteRia.Placement.OnLeft;
			this.fldAPPSYSTNAME.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.fldAPPSYSTNAME.Size = new System.Drawing.Size(308, 22);
			this.fldAPPSYSTNAME.TabIndex = 0;
			this.fldAPPSYSTNAME.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// staAPPSYSTNAME
			// 
			this.staAPPSYSTNAME.AtomType = DalteRia.AtomType.UNDEFINED;
			this.staAPPSYSTNAME.ControlType = DalteRia.CtlType.SINGLE_LINE_EDIT;
			this.staAPPSYSTNAME.FieldName = "APPSYSTNAME";
			this.staAPPSYSTNAME.RowsetName = "CFMENUITEM";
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
			this.staSECTFULLPATH.ControlType = DalteRia.CtlType.SINGLE_LINE_EDIT;
			this.staSECTFULLPATH.FieldName = "SECTFULLPATH";
			this.staSECTFULLPATH.RowsetName = "CFMENUITEM";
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
			this.fldSECTFULLPATH.RowsetName = "CFMENUITEM";
			this.fldSECTFULLPATH.Location = new System.Drawing.Point(124, 45);
			this.fldSECTFULLPATH.Name = "fldSECTFULLPATH";
			this.fldSECTFULLPATH.Placement = DalteRia.Placement.OnLeft;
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
			// fldMITEMNAMECHOICE
			// 
			this.fldMITEMNAMECHOICE.BackColor = System.Drawing.SystemColors.Window;
			this.fldMITEMNAMECHOICE.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.fldMITEMNAMECHOICE.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
			this.fldMITEMNAMECHOICE.ControlType = DalteRia.CtlType.ChoiceScrollList;
			this.fldMITEMNAMECHOICE.DropDownWidth = 408;
			this.fldMITEMNAMECHOICE.FieldName = "MITEMNAMECHOICE";
			this.fldMITEMNAMECHOICE.RowsetName = "CFMENUITEM";
			this.fldMITEMNAMECHOICE.Location = new System.Drawing.Point(8, 16);
			this.fldMITEMNAMECHOICE.Name = "fldMITEMNAMECHOICE";
			this.fldMITEMNAMECHOICE.Placement = DalteRia.Placement.OnLeft;
			this.fldMITEMNAMECHOICE.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.fldMITEMNAMECHOICE.Size = new System.Drawing.Size(408, 175);
			this.fldMITEMNAMECHOICE.TabIndex = 0;
			this.fldMITEMNAMECHOICE.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// butCopy
			// 
			this.butCopy.Location = new System.Drawing.Point(344, 197);
			this.butCopy.Name = "butCopy";
			this.butCopy.Size = new System.Drawing.Size(72, 24);
			this.butCopy.TabIndex = 2;
			this.butCopy.Text = "Copy";
			// 
			// grpMenuItems
			// 
			this.grpMenuItems.Controls.Add(this.fldMITEMNAMECHOICE);
			this.grpMenuItems.Controls.Add(this.butCopy);
			this.grpMenuItems.Controls.Add(this.picAdvice);
			this.grpMenuItems.Controls.Add(this.staAdvice);
			this.grpMenuItems.Location = new System.Drawing.Point(8, 104);
			this.grpMenuItems.Name = "grpMenuItems";
			this.grpMenuItems.Size = new System.Drawing.Size(424, 240);
			this.grpMenuItems.TabIndex = 3;
			this.grpMenuItems.TabStop = false;
			this.grpMenuItems.Text = "Menu Items";
			this.grpMenuItems.Controls.SetChildIndex(this.staAdvice, 0);
			this.grpMenuItems.Controls.SetChildIndex(this.picAdvice, 0);
			this.grpMenuItems.Controls.SetChildIndex(this.butCopy, 0);
			this.grpMenuItems.Controls.SetChildIndex(this.fldMITEMNAMECHOICE, 0);
			// 
			// fldMODNAME
			// 
			this.fldMODNAME.BackColor = System.Drawing.SystemColors.Window;
			this.fldMODNAME.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.fldMODNAME.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.fldMODNAME.ControlType = DalteRia.CtlType.IndependentComboBox;
			this.fldMODNAME.DropDownWidth = 288;
			this.fldMODNAME.FieldName = "MODNAME";
			this.fldMODNAME.RowsetName = "CFMENUITEM";
			this.fldMODNAME.Location = new System.Drawing.Point(124, 74);
			this.fldMODNAME.Name = "fldMODNAME";
			this.fldMODNAME.Placement = DalteRia.Placement.OnLeft;
			this.fldMODNAME.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.fldMODNAME.Size = new System.Drawing.Size(308, 22);
			this.fldMODNAME.TabIndex = 2;
			this.fldMODNAME.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// staMODNAME
			// 
			this.staMODNAME.AtomType = DalteRia.AtomType.UNDEFINED;
			this.staMODNAME.ControlType = DalteRia.CtlType.SINGLE_LINE_EDIT;
			this.staMODNAME.FieldName = "MODNAME";
			this.staMODNAME.RowsetName = "CFMENUITEM";
			this.staMODNAME.Location = new System.Drawing.Point(8, 77);
			this.staMODNAME.Name = "staMODNAME";
			this.staMODNAME.Prefix = false;
			this.staMODNAME.Size = new System.Drawing.Size(112, 16);
			this.staMODNAME.TabIndex = 11;
			this.staMODNAME.TabStop = false;
			this.staMODNAME.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// frmRepEditorCopyFromMenuItem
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
			this.Controls.Add(this.grpMenuItems);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmRepEditorCopyFromMenuItem";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "frmRepEditorCopyFromMenuItem";
			this.Load += new System.EventHandler(this.frmRepEditorCopyFromMenuItem_Load);
			((System.ComponentModel.ISupportInitialize)(this.picAdvice)).EndInit();
			this.grpMenuItems.ResumeLayout(false);
			this.grpMenuItems.PerformLayout();
			this.ResumeLayout(false);

		}
	}
}
