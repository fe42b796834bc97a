/*
 * Lets the user pick a chaining entry through a cascade of four combo boxes over the CFCHAINING
 * rowset, then copy it with the base form's CopyFrom. On load the form fills the system list. Each
 * level's handler then rereads the next level's choice list, picks the index that GetExistingIndex
 * returns, and calls the next handler directly, so one change ripples down to the final list box.
 * When a level has no choices its value is set to empty, and the cascade still goes on so the
 * levels below are refreshed. The last level turns the Copy button on only when its list has
 * entries.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace misavia
{
	/// <summary>
	/// Summary description for frmRepEditorCopyFromChaining.
	/// </summary>
	public class frmRepEditorCopyFromChaining : misavia.frmRepEditorCopyFrom
	{
		private System.Windows.Forms.Button butClose;
		private DalteRia.DalteRiaStat staAPPSYSTNAME;
		private DalteRia.DalteRiaField fldAPPSYSTNAME;
		private System.Windows.Forms.Button butCopy;
		private DalteRia.DalteRiaInfo dalteRiaInfo;
		private System.Windows.Forms.GroupBox grpChainings;
		private DalteRia.DalteRiaField fldAPPSUBSYSTNAMECHOICE;
		private DalteRia.DalteRiaField fldSECTFULLPATH;
		private DalteRia.DalteRiaStat staSECTFULLPATH;
		private DalteRia.DalteRiaField fldMENUPOS;
		private DalteRia.DalteRiaStat staMENUPOS;
		private DalteRia.DalteRiaStat staAPPOWNSYSTNAME;
		private DalteRia.DalteRiaField fldAPPOWNSYSTNAME;
	
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Parameterless constructor for designer support; it hands null rowset definition and null
		/// parent to the base form.
		/// </summary>
		public frmRepEditorCopyFromChaining() : base(null, null)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Binds the base form to app's CFCHAINING rowset definition and to the parent editor; app
		/// must not be null, because its RowsetDefs is read before the body runs.
		/// </summary>
		public frmRepEditorCopyFromChaining(DalteRia.Application app, frmRepEditorChild frmFather) : base(app.RowsetDefs["CFCHAINING"], frmFather)
		{
			InitializeComponent();
			SCUtil.SetControlText(app, 
				butClose,
				butCopy,
				grpChainings,
				this);
			// The cascade handlers are hooked here rather than in the designer code, and Dispose
			// removes exactly these.
			fldAPPOWNSYSTNAME.SelectedIndexChanged +=new EventHandler(fldAPPOWNSYSTNAME_SelectedIndexChanged);
			fldAPPSYSTNAME.SelectedIndexChanged +=new EventHandler(fldAPPSYSTNAME_SelectedIndexChanged);
			fldSECTFULLPATH.SelectedIndexChanged +=new EventHandler(fldSECTFULLPATH_SelectedIndexChanged);
			fldMENUPOS.SelectedIndexChanged +=new EventHandler(fldMENUPOS_SelectedIndexChanged);

			fldAPPSUBSYSTNAMECHOICE.DoubleClick +=new EventHandler(fldAPPSUBSYSTNAMECHOICE_DoubleClick);
			// The Copy button shares the double-click handler, so both paths go through the same
			// non-empty check before copying.
			butCopy.Click += new EventHandler(fldAPPSUBSYSTNAMECHOICE_DoubleClick);
		}
		/// <summary>
				/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool bDisposing )
		{
			if( bDisposing )
			{
				// Removing with a new delegate works because delegates to the same method on the
				// same instance compare equal.
				fldAPPOWNSYSTNAME.SelectedIndexChanged -=new EventHandler(fldAPPOWNSYSTNAME_SelectedIndexChanged);
				fldAPPSYSTNAME.SelectedIndexChanged -=new EventHandler(fldAPPSYSTNAME_SelectedIndexChanged);
				fldSECTFULLPATH.SelectedIndexChanged -=new EventHandler(fldSECTFULLPATH_SelectedIndexChanged);
				fldMENUPOS.SelectedIndexChanged -=new EventHandler(fldMENUPOS_SelectedIndexChanged);

				fldAPPSUBSYSTNAMECHOICE.DoubleClick -=new EventHandler(fldAPPSUBSYSTNAMECHOICE_DoubleClick);
				butCopy.Click -= new EventHandler(fldAPPSUBSYSTNAMECHOICE_DoubleClick);

				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( bDisposing);
		}

		private void frmRepEditorCopyFromChaining_Load(object sender, System.EventArgs e)
		{
			fldAPPSYSTNAME.FieldDef.ReadChoiceList();
			// With no systems the cascade stops here and the lists below keep their old contents.
			if(fldAPPSYSTNAME.FieldDef.ChoiceList.Count > 0)
			{
				// GetExistingIndex chooses the preselected entry from the field definition, and
				// the next level is then rebuilt by calling its handler directly.
				fldAPPSYSTNAME.SelectedIndex = GetExistingIndex(fldAPPSYSTNAME.FieldDef);
				fldAPPSYSTNAME_SelectedIndexChanged(this, System.EventArgs.Empty);
			}
		}

		private void fldAPPSYSTNAME_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			fldSECTFULLPATH.FieldDef.ReadChoiceList();
			if(fldSECTFULLPATH.FieldDef.ChoiceList.Count > 0)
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
			fldAPPOWNSYSTNAME.FieldDef.ReadChoiceList();
			if(fldAPPOWNSYSTNAME.FieldDef.ChoiceList.Count > 0)
			{
				fldAPPOWNSYSTNAME.SelectedIndex = GetExistingIndex(fldAPPOWNSYSTNAME.FieldDef);
				fldAPPOWNSYSTNAME_SelectedIndexChanged(this, System.EventArgs.Empty);
			}
			else
			{
				fldAPPOWNSYSTNAME.FieldDef.Value = string.Empty;
				fldAPPOWNSYSTNAME_SelectedIndexChanged(this, System.EventArgs.Empty);
			}
		}

		private void fldAPPOWNSYSTNAME_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			fldMENUPOS.FieldDef.ReadChoiceList();
			if(fldMENUPOS.FieldDef.ChoiceList.Count > 0)
			{
				fldMENUPOS.SelectedIndex = GetExistingIndex(fldMENUPOS.FieldDef);
				fldMENUPOS_SelectedIndexChanged(this, System.EventArgs.Empty);
			}
			else
			{
				fldMENUPOS.FieldDef.Value = string.Empty;
				fldMENUPOS_SelectedIndexChanged(this, System.EventArgs.Empty);
			}

		}


		private void fldMENUPOS_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// End of the cascade: this list box holds the entries that can be copied, and butCopy
			// follows whether it has any.
			fldAPPSUBSYSTNAMECHOICE.FieldDef.ReadChoiceList();
			if(fldAPPSUBSYSTNAMECHOICE.FieldDef.ChoiceList.Count > 0)
			{
				fldAPPSUBSYSTNAMECHOICE.SelectedIndex = GetExistingIndex(fldAPPSUBSYSTNAMECHOICE.FieldDef);
				butCopy.Enabled = true;
			}
			else 
			{
				fldAPPSUBSYSTNAMECHOICE.FieldDef.Value = string.Empty;
				// A menu position with no chainings leaves Copy disabled, so only Close can be
				// used.
				butCopy.Enabled = false;
			}
		}

		private void butClose_Click(object sender, System.EventArgs e)
		{
			// Clearing the parent's reference tells it this copy form is gone; the OK DialogResult
			// set on butClose closes the form.
			m_frmFather.CopyFromForm = null;			
		}

		private void fldAPPSUBSYSTNAMECHOICE_DoubleClick(object sender, System.EventArgs e)
		{
			// The list can be double-clicked while it is empty, so the count is checked again
			// before CopyFrom.
			if(fldAPPSUBSYSTNAMECHOICE.FieldDef.ChoiceList.Count > 0)
			{
				CopyFrom();
			}
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// staAdvice and picAdvice belong to the base form; here they are moved into grpChainings
		/// next to the Copy button.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRepEditorCopyFromChaining));
			this.fldAPPSYSTNAME = new DalteRia.DalteRiaField();
			this.staAPPSYSTNAME = new DalteRia.DalteRiaStat();
			this.butClose = new System.Windows.Forms.Button();
			this.fldAPPSUBSYSTNAMECHOICE = new DalteRia.DalteRiaField();
			this.butCopy = new System.Windows.Forms.Button();
			this.grpChainings = new System.Windows.Forms.GroupBox();
			this.dalteRiaInfo = new DalteRia.DalteRiaInfo(this.components);
			this.fldMENUPOS = new DalteRia.DalteRiaField();
			this.staMENUPOS = new DalteRia.DalteRiaStat();
			this.fldSECTFULLPATH = new DalteRia.DalteRiaField();
			this.staSECTFULLPATH = new DalteRia.DalteRiaStat();
			this.staAPPOWNSYSTNAME = new DalteRia.DalteRiaStat();
			this.fldAPPOWNSYSTNAME = new DalteRia.DalteRiaField();
			((System.ComponentModel.ISupportInitialize)(this.picAdvice)).BeginInit();
			this.grpChainings.SuspendLayout();
			this.SuspendLayout();
			// 
			// staAdvice
			// 
			this.staAdvice.Location = new System.Drawing.Point(30, 197);
			this.staAdvice.Size = new System.Drawing.Size(308, 40);
			this.staAdvice.TabIndex = 1;
			this.picAdvice.Location = new System.Drawing.Point(8, 197);
			// 
			// fldAPPSYSTNAME
			// 
			this.fldAPPSYSTNAME.BackColor = System.Drawing.SystemColors.Window;
			this.fldAPPSYSTNAME.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.fldAPPSYSTNAME.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
			this.fldAPPSYSTNAME.ControlType = DalteRia.CtlType.ComboBox ;
			this.fldAPPSYSTNAME.DropDownWidth = 288;
			this.fldAPPSYSTNAME.FieldName = "APPSYSTNAME";
			this.fldAPPSYSTNAME.RowsetName = "CFCHAINING";
			this.fldAPPSYSTNAME.Location = new System.Drawing.Point(124, 16);
			this.fldAPPSYSTNAME.Name = "fldAPPSYSTNAME";
			this.fldAPPSYSTNAME.Placement = DalteRia.Placement.Contiguous ;
			this.fldAPPSYSTNAME.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.fldAPPSYSTNAME.SelectedIndex = 0;
			this.fldAPPSYSTNAME.Size = new System.Drawing.Size(308, 22);
			this.fldAPPSYSTNAME.TabIndex = 0;
			this.fldAPPSYSTNAME.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// staAPPSYSTNAME
			// 
			this.staAPPSYSTNAME.ControlType = DalteRia.CtlType.Label ;
			this.staAPPSYSTNAME.FieldName = "APPSYSTNAME";
			this.staAPPSYSTNAME.AtomType = DalteRia.AtomType.Char;
			this.staAPPSYSTNAME.RowsetName = "CFCHAINING";
			this.staAPPSYSTNAME.Location = new System.Drawing.Point(8, 19);
			this.staAPPSYSTNAME.Name = "staAPPSYSTNAME";
			this.staAPPSYSTNAME.Prefix = false;
			this.staAPPSYSTNAME.Size = new System.Drawing.Size(104, 16);
			this.staAPPSYSTNAME.TabIndex = 12;
			this.staAPPSYSTNAME.TabStop = false;
			this.staAPPSYSTNAME.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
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
			// fldAPPSUBSYSTNAMECHOICE
			// 
			this.fldAPPSUBSYSTNAMECHOICE.BackColor = System.Drawing.SystemColors.Window;
			this.fldAPPSUBSYSTNAMECHOICE.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.fldAPPSUBSYSTNAMECHOICE.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
			this.fldAPPSUBSYSTNAMECHOICE.ControlType = DalteRia.CtlType.ListBox ;
			this.fldAPPSUBSYSTNAMECHOICE.DropDownWidth = 408;
			this.fldAPPSUBSYSTNAMECHOICE.FieldName = "APPSUBSYSTNAMECHOICE";
			this.fldAPPSUBSYSTNAMECHOICE.RowsetName = "CFCHAINING";
			this.fldAPPSUBSYSTNAMECHOICE.Location = new System.Drawing.Point(8, 16);
			this.fldAPPSUBSYSTNAMECHOICE.Name = "fldAPPSUBSYSTNAMECHOICE";
			this.fldAPPSUBSYSTNAMECHOICE.Placement = DalteRia.Placement.Contiguous ;
			this.fldAPPSUBSYSTNAMECHOICE.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.fldAPPSUBSYSTNAMECHOICE.Size = new System.Drawing.Size(408, 175);
			this.fldAPPSUBSYSTNAMECHOICE.TabIndex = 0;
			this.fldAPPSUBSYSTNAMECHOICE.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// butCopy
			// 
			this.butCopy.Location = new System.Drawing.Point(344, 197);
			this.butCopy.Name = "butCopy";
			this.butCopy.Size = new System.Drawing.Size(72, 24);
			this.butCopy.TabIndex = 2;
			this.butCopy.Text = "Copy";
			// 
			// grpChainings
			// 
			this.grpChainings.Controls.Add(this.fldAPPSUBSYSTNAMECHOICE);
			this.grpChainings.Controls.Add(this.butCopy);
			this.grpChainings.Controls.Add(this.picAdvice);
			this.grpChainings.Controls.Add(this.staAdvice);
			this.grpChainings.Location = new System.Drawing.Point(8, 136);
			this.grpChainings.Name = "grpChainings";
			this.grpChainings.Size = new System.Drawing.Size(424, 240);
			this.grpChainings.TabIndex = 4;
			this.grpChainings.TabStop = false;
			this.grpChainings.Text = "Chaining Menus";
			this.grpChainings.Controls.SetChildIndex(this.staAdvice, 0);
			this.grpChainings.Controls.SetChildIndex(this.picAdvice, 0);
			this.grpChainings.Controls.SetChildIndex(this.butCopy, 0);
			this.grpChainings.Controls.SetChildIndex(this.fldAPPSUBSYSTNAMECHOICE, 0);
			// 
			// fldMENUPOS
			// 
			this.fldMENUPOS.BackColor = System.Drawing.SystemColors.Window;
			this.fldMENUPOS.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.fldMENUPOS.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
			this.fldMENUPOS.ControlType = DalteRia.CtlType.ComboBox ;
			this.fldMENUPOS.DropDownWidth = 288;
			this.fldMENUPOS.FieldName = "MENUPOS";
			this.fldMENUPOS.RowsetName = "CFCHAINING";
			this.fldMENUPOS.Location = new System.Drawing.Point(124, 103);
			this.fldMENUPOS.Name = "fldMENUPOS";
			this.fldMENUPOS.Placement = DalteRia.Placement.Contiguous ;
			this.fldMENUPOS.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.fldMENUPOS.SelectedIndex = 0;
			this.fldMENUPOS.Size = new System.Drawing.Size(308, 22);
			this.fldMENUPOS.TabIndex = 3;
			this.fldMENUPOS.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// staMENUPOS
			// 
			this.staMENUPOS.ControlType = DalteRia.CtlType.Label ;
			this.staMENUPOS.FieldName = "MENUPOS";
			this.staMENUPOS.AtomType = DalteRia.AtomType.Char;
			this.staMENUPOS.RowsetName = "CFCHAINING";
			this.staMENUPOS.Location = new System.Drawing.Point(8, 106);
			this.staMENUPOS.Name = "staMENUPOS";
			this.staMENUPOS.Prefix = false;
			this.staMENUPOS.Size = new System.Drawing.Size(104, 16);
			this.staMENUPOS.TabIndex = 15;
			this.staMENUPOS.TabStop = false;
			this.staMENUPOS.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// fldSECTFULLPATH
			// 
			this.fldSECTFULLPATH.BackColor = System.Drawing.SystemColors.Window;
			this.fldSECTFULLPATH.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.fldSECTFULLPATH.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
			this.fldSECTFULLPATH.ControlType = DalteRia.CtlType.ComboBox ;
			this.fldSECTFULLPATH.DropDownWidth = 288;
			this.fldSECTFULLPATH.FieldName = "SECTFULLPATH";
			this.fldSECTFULLPATH.RowsetName = "CFCHAINING";
			this.fldSECTFULLPATH.Location = new System.Drawing.Point(124, 45);
			this.fldSECTFULLPATH.Name = "fldSECTFULLPATH";
			this.fldSECTFULLPATH.Placement = DalteRia.Placement.Contiguous ;
			this.fldSECTFULLPATH.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.fldSECTFULLPATH.SelectedIndex = 0;
			this.fldSECTFULLPATH.Size = new System.Drawing.Size(308, 22);
			this.fldSECTFULLPATH.TabIndex = 1;
			this.fldSECTFULLPATH.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// staSECTFULLPATH
			// 
			this.staSECTFULLPATH.ControlType = DalteRia.CtlType.Label ;
			this.staSECTFULLPATH.FieldName = "SECTFULLPATH";
			this.staSECTFULLPATH.AtomType = DalteRia.AtomType.Char;
			this.staSECTFULLPATH.RowsetName = "CFCHAINING";
			this.staSECTFULLPATH.Location = new System.Drawing.Point(8, 48);
			this.staSECTFULLPATH.Name = "staSECTFULLPATH";
			this.staSECTFULLPATH.Prefix = false;
			this.staSECTFULLPATH.Size = new System.Drawing.Size(104, 16);
			this.staSECTFULLPATH.TabIndex = 13;
			this.staSECTFULLPATH.TabStop = false;
			this.staSECTFULLPATH.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// staAPPOWNSYSTNAME
			// 
			this.staAPPOWNSYSTNAME.ControlType = DalteRia.CtlType.Label ;
			this.staAPPOWNSYSTNAME.FieldName = "APPOWNSYSTNAME";
			this.staAPPOWNSYSTNAME.AtomType = DalteRia.AtomType.Char;
			this.staAPPOWNSYSTNAME.RowsetName = "CFCHAINING";
			this.staAPPOWNSYSTNAME.Location = new System.Drawing.Point(8, 77);
			this.staAPPOWNSYSTNAME.Name = "staAPPOWNSYSTNAME";
			this.staAPPOWNSYSTNAME.Prefix = false;
			this.staAPPOWNSYSTNAME.Size = new System.Drawing.Size(104, 16);
			this.staAPPOWNSYSTNAME.TabIndex = 17;
			this.staAPPOWNSYSTNAME.TabStop = false;
			this.staAPPOWNSYSTNAME.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// fldAPPOWNSYSTNAME
			// 
			this.fldAPPOWNSYSTNAME.BackColor = System.Drawing.SystemColors.Window;
			this.fldAPPOWNSYSTNAME.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.fldAPPOWNSYSTNAME.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
			this.fldAPPOWNSYSTNAME.ControlType = DalteRia.CtlType.ComboBox ;
			this.fldAPPOWNSYSTNAME.DropDownWidth = 288;
			this.fldAPPOWNSYSTNAME.FieldName = "APPOWNSYSTNAME";
			this.fldAPPOWNSYSTNAME.RowsetName = "CFCHAINING";
			this.fldAPPOWNSYSTNAME.Location = new System.Drawing.Point(124, 74);
			this.fldAPPOWNSYSTNAME.Name = "fldAPPOWNSYSTNAME";
			this.fldAPPOWNSYSTNAME.Placement = DalteRia.Placement.Contiguous ;
			this.fldAPPOWNSYSTNAME.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.fldAPPOWNSYSTNAME.SelectedIndex = 0;
			this.fldAPPOWNSYSTNAME.Size = new System.Drawing.Size(308, 22);
			this.fldAPPOWNSYSTNAME.TabIndex = 2;
			this.fldAPPOWNSYSTNAME.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// frmRepEditorCopyFromChaining
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.butClose;
			this.ClientSize = new System.Drawing.Size(442, 416);
			this.Controls.Add(this.staAPPOWNSYSTNAME);
			this.Controls.Add(this.fldAPPOWNSYSTNAME);
			this.Controls.Add(this.fldMENUPOS);
			this.Controls.Add(this.fldSECTFULLPATH);
			this.Controls.Add(this.fldAPPSYSTNAME);
			this.Controls.Add(this.staMENUPOS);
			this.Controls.Add(this.staSECTFULLPATH);
			this.Controls.Add(this.staAPPSYSTNAME);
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
