/*
 * Dialog for copying actions, with drop-downs for application, section and module, each of which
 * refills the list below it, ending in the action list bound to the same CFACTION rowset. Load
 * reads the application list and starts the chain. Each handler rereads the next list, preselects
 * the entry matching the current value and calls the next handler directly, so one change cascades
 * to the bottom. The Copy button is enabled only while the action list has entries, and both it
 * and a double-click on the list run the base CopyFrom.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using DalteRia;
using DalteRia.Toolkit.Window;
using DalteRia.Toolkit.Window.Ext;

namespace sollazo
{
	public class frmRepEditorCopyFromAction : frmRepEditorCopyFrom
	{
		private System.Windows.Forms.Button butClose;
		private DalteRiaStat staAPPSYSTNAME;
		private DalteRiaStat staSECTFULLPATH;
		private DalteRiaField fldAPPSYSTNAME;
		private DalteRiaField fldSECTFULLPATH;
		private System.Windows.Forms.Button butCopy;
		private DalteRiaInfo dalteRiaInfo;
		private DalteRiaField fldMODNAME;
		private DalteRiaStat staMODNAME;
		/// <summary>
		/// Sits inside grpActions, so the base class's field search reaches it by recursing into
		/// the group box.
		/// </summary>
		private DalteRiaField fldACTIONNAMECHOICE;
		private System.Windows.Forms.GroupBox grpActions;
		private System.ComponentModel.IContainer components;

		#region Constructors
		public frmRepEditorCopyFromAction() : base(null, null)
		{
			InitializeComponent();
		}
		/// <summary>
		/// The base constructor takes its rowset from the CFACTION definition, the same rowset name
		/// all the fields are bound to.
		/// </summary>
		public frmRepEditorCopyFromAction(DalteRia.Application app, frmRepEditorChild frmFather) : base(app.RowsetDefs["CFACTION"], frmFather)
		{
			InitializeComponent();
			SCUtil.SetControlText(app, this.butClose, this.butCopy, this.grpActions, this);

			fldAPPSYSTNAME.SelectedIndexChanged += new EventHandler(fldAPPSYSTNAME_SelectedIndexChanged);
			fldSECTFULLPATH.SelectedIndexChanged += new EventHandler(fldSECTFULLPATH_SelectedIndexChanged);
			fldMODNAME.SelectedIndexChanged += new EventHandler(fldMODNAME_SelectedIndexChanged);
			fldACTIONNAMECHOICE.DoubleClick += new EventHandler(fldACTIONNAMECHOICE_DoubleClick);
			// Copy and double-click share one handler, so both go through its empty-list check.
			butCopy.Click += new EventHandler(fldACTIONNAMECHOICE_DoubleClick);
		}

		protected override void Dispose( bool bDisposing )
		{
			if( bDisposing )
			{
				// A new delegate with the same target and method equals the one added, so these
				// lines do detach the handlers.
				fldAPPSYSTNAME.SelectedIndexChanged -= new EventHandler(fldAPPSYSTNAME_SelectedIndexChanged);
				fldSECTFULLPATH.SelectedIndexChanged -= new EventHandler(fldSECTFULLPATH_SelectedIndexChanged);
				fldMODNAME.SelectedIndexChanged -= new EventHandler(fldMODNAME_SelectedIndexChanged);
				fldACTIONNAMECHOICE.DoubleClick -= new EventHandler(fldACTIONNAMECHOICE_DoubleClick);
				butCopy.Click -= new EventHandler(fldACTIONNAMECHOICE_DoubleClick);

				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( bDisposing );
		}
		#endregion

		#region Event handlers
		private void frmRepEditorCopyFromAction_Load(object sender, System.EventArgs e)
		{
			//Gets the list of applications
			fldAPPSYSTNAME.FieldDef.ReadChoiceList();
			// When the application list is empty, the lower lists are neither reread nor cleared
			// and keep what they had.
			if(fldAPPSYSTNAME.FieldDef.ChoiceList.Count>0)
			{
				//finds the current application
				fldAPPSYSTNAME.SelectedIndex=GetExistingIndex(fldAPPSYSTNAME.FieldDef);
				//populates the sect fld determined by the app fld
				fldAPPSYSTNAME_SelectedIndexChanged(this, EventArgs.Empty);
			}
		}

		private void fldAPPSYSTNAME_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Each level rereads its choice list from the level above it; an empty list clears
			// its field, which empties the list, and the lower lists follow it.
			fldSECTFULLPATH.FieldDef.ReadChoiceList();
			if(fldSECTFULLPATH.FieldDef.ChoiceList.Count>0)
			{
				//finds the current activity
				fldSECTFULLPATH.SelectedIndex=GetExistingIndex(fldSECTFULLPATH.FieldDef);
				//populates the module fld determined by the sect fld
				fldSECTFULLPATH_SelectedIndexChanged(this, EventArgs.Empty);
			}
			else
			{
				fldSECTFULLPATH.FieldDef.Value=string.Empty;
				fldSECTFULLPATH_SelectedIndexChanged(this, EventArgs.Empty);
			}
		}

		private void fldSECTFULLPATH_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			fldMODNAME.FieldDef.ReadChoiceList();
			if(fldMODNAME.FieldDef.ChoiceList.Count>0)
			{
				fldMODNAME.SelectedIndex=GetExistingIndex(fldMODNAME.FieldDef);
				fldMODNAME_SelectedIndexChanged(this, EventArgs.Empty);
			}
			else
			{
				fldMODNAME.FieldDef.Value=string.Empty;
				fldMODNAME_SelectedIndexChanged(this, EventArgs.Empty);
			}
		}

		private void fldMODNAME_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			fldACTIONNAMECHOICE.FieldDef.ReadChoiceList();
			// The Copy button tracks the action list, enabled while it has entries and disabled
			// when it is empty.
			if(fldACTIONNAMECHOICE.FieldDef.ChoiceList.Count>0)
			{
				fldACTIONNAMECHOICE.SelectedIndex=GetExistingIndex(fldACTIONNAMECHOICE.FieldDef);
				butCopy.Enabled=true;
			}
			else
			{
				fldACTIONNAMECHOICE.FieldDef.Value=string.Empty;
				butCopy.Enabled=false;
			}
		}

		private void butClose_Click(object sender, System.EventArgs e)
		{
			// Clears the parent's reference to this dialog; the button's OK result closes the
			// form, and as CancelButton it also runs on Escape.
			m_frmFather.CopyFromForm=null;
		}

		private void fldACTIONNAMECHOICE_DoubleClick(object sender, EventArgs e)
		{
			// Blocks double-clicks on an empty list, which the disabled Copy button alone cannot
			// prevent.
			if(fldACTIONNAMECHOICE.FieldDef.ChoiceList.Count>0)
				CopyFrom();
		}
		#endregion

		#region Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRepEditorCopyFromAction));
			this.fldAPPSYSTNAME = new DalteRia.DalteRiaField();
			this.staAPPSYSTNAME = new DalteRia.DalteRiaStat();
			this.staSECTFULLPATH = new DalteRia.DalteRiaStat();
			this.fldSECTFULLPATH = new DalteRia.DalteRiaField();
			this.butClose = new System.Windows.Forms.Button();
			this.fldACTIONNAMECHOICE = new DalteRia.DalteRiaField();
			this.butCopy = new System.Windows.Forms.Button();
			this.grpActions = new System.Windows.Forms.GroupBox();
			this.dalteRiaInfo = new DalteRia.DalteRiaInfo(this.components);
			this.fldMODNAME = new DalteRia.DalteRiaField();
			this.staMODNAME = new DalteRia.DalteRiaStat();
			((System.ComponentModel.ISupportInitialize)(this.picAdvice)).BeginInit();
			this.grpActions.SuspendLayout();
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
			this.fldAPPSYSTNAME.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.fldAPPSYSTNAME.ControlType = DalteRia.CtlType.IndependentComboBox;
			this.fldAPPSYSTNAME.DropDownWidth = 288;
			this.fldAPPSYSTNAME.FieldName = "APPSYSTNAME";
			this.fldAPPSYSTNAME.Location = new System.Drawing.Point(124, 16);
			this.fldAPPSYSTNAME.Name = "fldAPPSYSTNAME";
			this.fldAPPSYSTNAME.RowsetName = "CFACTION";
			this.fldAPPSYSTNAME.Size = new System.Drawing.Size(308, 22);
			this.fldAPPSYSTNAME.TabIndex = 0;
			// 
			// staAPPSYSTNAME
			// 
			this.staAPPSYSTNAME.AtomType = DalteRia.AtomType.UNDEFINED;
			this.staAPPSYSTNAME.ControlType = DalteRia.CtlType.StaticText;
			this.staAPPSYSTNAME.FieldName = "APPSYSTNAME";
			this.staAPPSYSTNAME.Location = new System.Drawing.Point(8, 19);
			this.staAPPSYSTNAME.Name = "staAPPSYSTNAME";
			this.staAPPSYSTNAME.Prefix = false;
			this.staAPPSYSTNAME.RowsetName = "CFACTION";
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
			this.staSECTFULLPATH.Location = new System.Drawing.Point(8, 48);
			this.staSECTFULLPATH.Name = "staSECTFULLPATH";
			this.staSECTFULLPATH.Prefix = false;
			this.staSECTFULLPATH.RowsetName = "CFACTION";
			this.staSECTFULLPATH.Size = new System.Drawing.Size(112, 16);
			this.staSECTFULLPATH.TabIndex = 2;
			this.staSECTFULLPATH.TabStop = false;
			this.staSECTFULLPATH.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// fldSECTFULLPATH
			// 
			this.fldSECTFULLPATH.BackColor = System.Drawing.SystemColors.Window;
			this.fldSECTFULLPATH.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.fldSECTFULLPATH.ControlType = DalteRia.CtlType.IndependentComboBox;
			this.fldSECTFULLPATH.DropDownWidth = 288;
			this.fldSECTFULLPATH.FieldName = "SECTFULLPATH";
			this.fldSECTFULLPATH.Location = new System.Drawing.Point(124, 45);
			this.fldSECTFULLPATH.Name = "fldSECTFULLPATH";
			this.fldSECTFULLPATH.RowsetName = "CFACTION";
			this.fldSECTFULLPATH.Size = new System.Drawing.Size(308, 22);
			this.fldSECTFULLPATH.TabIndex = 1;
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
			// fldACTIONNAMECHOICE
			// 
			this.fldACTIONNAMECHOICE.BackColor = System.Drawing.SystemColors.Window;
			this.fldACTIONNAMECHOICE.ControlType = DalteRia.CtlType.ChoiceScrollList;
			this.fldACTIONNAMECHOICE.DropDownWidth = 408;
			this.fldACTIONNAMECHOICE.FieldName = "ACTIONNAMECHOICE";
			this.fldACTIONNAMECHOICE.Location = new System.Drawing.Point(8, 16);
			this.fldACTIONNAMECHOICE.Name = "fldACTIONNAMECHOICE";
			this.fldACTIONNAMECHOICE.RowsetName = "CFACTION";
			this.fldACTIONNAMECHOICE.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.fldACTIONNAMECHOICE.Size = new System.Drawing.Size(408, 185);
			this.fldACTIONNAMECHOICE.TabIndex = 0;
			// 
			// butCopy
			// 
			this.butCopy.Location = new System.Drawing.Point(344, 197);
			this.butCopy.Name = "butCopy";
			this.butCopy.Size = new System.Drawing.Size(72, 24);
			this.butCopy.TabIndex = 2;
			this.butCopy.Text = "Copy";
			// 
			// grpActions
			// 
			this.grpActions.Controls.Add(this.staAdvice);
			this.grpActions.Controls.Add(this.butCopy);
			this.grpActions.Controls.Add(this.picAdvice);
			this.grpActions.Controls.Add(this.fldACTIONNAMECHOICE);
			this.grpActions.Location = new System.Drawing.Point(8, 104);
			this.grpActions.Name = "grpActions";
			this.grpActions.Size = new System.Drawing.Size(424, 240);
			this.grpActions.TabIndex = 3;
			this.grpActions.TabStop = false;
			this.grpActions.Text = "Actions";
			this.grpActions.Controls.SetChildIndex(this.fldACTIONNAMECHOICE, 0);
			this.grpActions.Controls.SetChildIndex(this.picAdvice, 0);
			this.grpActions.Controls.SetChildIndex(this.butCopy, 0);
			this.grpActions.Controls.SetChildIndex(this.staAdvice, 0);
			// 
			// fldMODNAME
			// 
			this.fldMODNAME.BackColor = System.Drawing.SystemColors.Window;
			this.fldMODNAME.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.fldMODNAME.ControlType = DalteRia.CtlType.IndependentComboBox;
			this.fldMODNAME.DropDownWidth = 288;
			this.fldMODNAME.FieldName = "MODNAME";
			this.fldMODNAME.Location = new System.Drawing.Point(124, 74);
			this.fldMODNAME.Name = "fldMODNAME";
			this.fldMODNAME.RowsetName = "CFACTION";
			this.fldMODNAME.Size = new System.Drawing.Size(308, 22);
			this.fldMODNAME.TabIndex = 2;
			// 
			// staMODNAME
			// 
			this.staMODNAME.AtomType = DalteRia.AtomType.UNDEFINED;
			this.staMODNAME.ControlType = DalteRia.CtlType.StaticText;
			this.staMODNAME.FieldName = "MODNAME";
			this.staMODNAME.Location = new System.Drawing.Point(8, 77);
			this.staMODNAME.Name = "staMODNAME";
			this.staMODNAME.Prefix = false;
			this.staMODNAME.RowsetName = "CFACTION";
			this.staMODNAME.Size = new System.Drawing.Size(112, 16);
			this.staMODNAME.TabIndex = 11;
			this.staMODNAME.TabStop = false;
			this.staMODNAME.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// frmRepEditorCopyFromAction
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.butClose;
			this.ClientSize = new System.Drawing.Size(442, 384);
			this.Controls.Add(this.grpActions);
			this.Controls.Add(this.fldMODNAME);
			this.Controls.Add(this.fldSECTFULLPATH);
			this.Controls.Add(this.fldAPPSYSTNAME);
			this.Controls.Add(this.staMODNAME);
			this.Controls.Add(this.staSECTFULLPATH);
			this.Controls.Add(this.staAPPSYSTNAME);
			this.Controls.Add(this.butClose);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmRepEditorCopyFromAction";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "frmRepEditorCopyFromAction";
			this.Load += new System.EventHandler(this.frmRepEditorCopyFromAction_Load);
			((System.ComponentModel.ISupportInitialize)(this.picAdvice)).EndInit();
			this.grpActions.ResumeLayout(false);
			this.grpActions.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
