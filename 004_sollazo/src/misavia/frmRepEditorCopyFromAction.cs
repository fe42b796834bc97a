/*
 * A floating window lets the user pick entries from cascading lists and copy them as new lines
 * into a parent child editor. frmRepEditorCopyFrom keeps the parent editor and a rowset from the
 * given definition, and CopyFrom asks the parent to duplicate, and sometimes save, one line per
 * selected entry. frmRepEditorCopyFromAction binds four fields to the CFACTION rowset. On load and
 * on each selection change, a level rereads its choice list, picks an index and calls the next
 * level's handler directly, ending at the action list. Double-clicking that list or pressing Copy
 * runs CopyFrom.
 */
namespace misavia 
{
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using DalteRia;
using DalteRia.Framework.Window;
using DalteRia.Toolkit;
using DalteRia.Toolkit.Window;
using DalteRia.Toolkit.Window.Ext;

public class frmRepEditorCopyFrom : DalteRia.Toolkit.Window.frmSerializabledForm
{
	#region "Variable Declaration"
	protected frmRepEditorChild m_frmFather;
	protected Rowset m_rowset;

	protected DalteRia.DalteRiaStat staAdvice;
	protected System.Windows.Forms.PictureBox picAdvice;
	private System.ComponentModel.Container components = null;
	#endregion

	#region "Constructore & Destructor"
	/// <summary>
	/// A null definition leaves the rowset null. Otherwise the first existing rowset is reused, or
	/// a new one is created when there is none. ConfigHelper comes from the parent editor and is
	/// null without a parent.
	/// </summary>
	public frmRepEditorCopyFrom(DalteRia.RowsetDef rsDef, frmRepEditorChild frmFather)
	{
		InitializeComponent();
		m_frmFather = frmFather;
		ConfigHelper = frmFather==null? null : frmFather.RepositoryEditor.ConfigHelper;
		if (rsDef == null)
			m_rowset = null;
		else
			m_rowset = rsDef.Rowsets.Count==0? rsDef.Rowsets.Create(RowsetType.New) : rsDef.Rowsets[0];
	}
	public frmRepEditorCopyFrom() : this(null, null)
	{
	}

	protected override void Dispose( bool bDisposing )
	{
		if( bDisposing )
		{
			if(components != null)
				components.Dispose();
		}
		base.Dispose( bDisposing );
	}
	#endregion

	#region "Protected Methods"
	/// <summary>
	/// Does nothing without a parent editor. When no multi-select field is found, items is null,
	/// but the fld check routes the call to the single-line branch before items is read.
	/// </summary>
	protected void CopyFrom()
	{
		if (m_frmFather != null)
		{
			DalteRia.Application app = m_frmFather.RepositoryEditor.Application;
			DalteRiaField fld;

			string [] items = GetSelections(out fld);
			
			// Multiple selections
			if (fld != null && items.Length != 1)
			{
				FieldDef fldDef;
				foreach (string item in items)
				{
					// The field value is overwritten before each Validate, so each duplicated line
					// carries that item.
					fldDef = fld.FieldDef;
					fldDef.Value = item;
					fldDef.Validate();
					if (m_frmFather.DuplicateLine(m_rowset, true))
					{
						// When the save fails, the errors are shown and the current line is
						// deleted, so the loop goes on with the next item.
						if (!m_frmFather.SaveLine())
						{
							m_frmFather.RowsetTreeDefFramework.TriggerErrorsV();
							m_frmFather.DeleteCurrentLine();
						}
					}
					else
					{
						// A refused duplicate shows a message naming the item and does not stop
						// the loop.
						string strMsg = string.Format(app.GetAtomText("errCopyFromDuplicate", AtomType.Message), item);
						MessageBox.Show(this, strMsg, app.GetAtomText("txtPrgTitle", AtomType.Text));
					}
				}
			}
			else
			{
				if (fld != null)
					fld.FieldDef.Validate();
				// With Shift held the line is duplicated and saved, and a failed save reports
				// errors but keeps the line. Without Shift the line is only duplicated.
				bool bShift = (ModifierKeys == Keys.Shift);
				if (bShift)
				{
					if (m_frmFather.DuplicateLine(m_rowset, true))
					{
						if (!m_frmFather.SaveLine())
						{
							m_frmFather.RowsetTreeDefFramework.TriggerErrorsV();
						}
					}
				}
				else
					m_frmFather.DuplicateLine(m_rowset, false);
			}
		}
	}

	/// <summary>
	/// Depth-first search over the control tree that returns the first DalteRiaField whose type is
	/// MultSel or MultSelField, or null. It recurses into containers because grpActions holds the
	/// action list.
	/// </summary>
	private DalteRiaField FindMultiSelectControl(System.Windows.Forms.Control.ControlCollection controls)
	{
		DalteRiaField result = null;

		foreach (System.Windows.Forms.Control ctrl in controls)
		{
			DalteRiaField fld = ctrl as DalteRiaField;
			if (fld != null && (fld.FieldDef.Type == FieldType.MultSel || fld.FieldDef.Type == FieldType.MultSelField))
			{
				result = fld;
				break;
			}
			else if(ctrl.Controls.Count != 0)
			{
				result = FindMultiSelectControl(ctrl.Controls);
				if (result != null)
					break;
			}
		}
		return result;
	}
	/// <summary>
	/// Get multiple selections from a multiple select field on the window
	/// </summary>
	private string[] GetSelections(out DalteRiaField repFld)
	{
		string [] result = null;
		repFld = FindMultiSelectControl(Controls);
		if (repFld != null)
		{
			string val = repFld.FieldDef.Value;
			// Entries are not trimmed, so "a, b" yields "a" and " b".
			result = val.Split(new char[]{','});
		}

		return result;
	}
	/// <summary>
	/// Returns the current value's position in the choice list, for example 2 when it matches the
	/// third entry. It returns 0 for a null field, a null value, an empty list or a value that is
	/// not found.
	/// </summary>
	protected int GetExistingIndex(DalteRia.FieldDef fldDef)
	{
		int exInd = 0;
		if (fldDef != null && !fldDef.IsNull && fldDef.ChoiceList.Count != 0)
		{
			int ind = fldDef.ChoiceList.FindValue(fldDef.Value);
			if (ind != -1)
				exInd = ind;
		}
		return exInd;
	}
	#endregion

	#region "Component Designer generated code"
	private void InitializeComponent()
	{
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRepEditorCopyFrom));
		this.staAdvice = new DalteRia.DalteRiaStat();
		this.picAdvice = new System.Windows.Forms.PictureBox();
		((System.ComponentModel.ISupportInitialize)(this.picAdvice)).BeginInit();
		this.SuspendLayout();
		// 
		// staAdvice
		// 
		this.staAdvice.AtomName = "txtCopyFromAdvice";
		this.staAdvice.AtomType = DalteRia.AtomType.Text;
		this.staAdvice.ControlType = DalteRia.CtlType.StatText;
		this.staAdvice.Location = new System.Drawing.Point(34, 12);
		this.staAdvice.Name = "staAdvice";
		this.staAdvice.Prefix = false;
		this.staAdvice.Size = new System.Drawing.Size(188, 46);
		this.staAdvice.TabIndex = 7;
		this.staAdvice.TabStop = false;
		this.staAdvice.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
		// 
		// picAdvice
		// 
		this.picAdvice.Image = ((System.Drawing.Image)(resources.GetObject("picAdvice.Image")));
		this.picAdvice.Location = new System.Drawing.Point(12, 12);
		this.picAdvice.Name = "picAdvice";
		this.picAdvice.Size = new System.Drawing.Size(16, 16);
		this.picAdvice.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
		this.picAdvice.TabIndex = 6;
		this.picAdvice.TabStop = false;
		// 
		// frmRepEditorCopyFrom
		// 
		this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
		this.ClientSize = new System.Drawing.Size(292, 266);
		this.Controls.Add(this.staAdvice);
		this.Controls.Add(this.picAdvice);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
		this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
		this.Name = "frmRepEditorCopyFrom";
		this.ShowInTaskbar = false;
		this.Text = "frmRepEditorCopyFrom";
		((System.ComponentModel.ISupportInitialize)(this.picAdvice)).EndInit();
		this.ResumeLayout(false);
		this.PerformLayout();

	}
	#endregion
}

public class frmRepEditorCopyFromAction : frmRepEditorCopyFrom
{

	#region "Variable Declaration"
	private System.Windows.Forms.Button butClose;
	private DalteRia.DalteRiaStat staAPPSYSTNAME;
	private DalteRia.DalteRiaStat staSECTFULLPATH;
	private DalteRia.DalteRiaField fldAPPSYSTNAME;
	private DalteRia.DalteRiaField fldSECTFULLPATH;
	private System.Windows.Forms.Button butCopy;
	private DalteRia.DalteRiaInfo dalteRiaInfo;
	private DalteRia.DalteRiaField fldMODNAME;
	private DalteRia.DalteRiaStat staMODNAME;
	private DalteRia.DalteRiaField fldACTIONNAMECHOICE;
	private System.Windows.Forms.GroupBox grpActions;

	private System.ComponentModel.IContainer components;

	#endregion

	#region "Constructor & Destructor"
	/// <summary>
	/// Default constructor
	/// </summary>
	public frmRepEditorCopyFromAction() : base(null, null)
	{
		InitializeComponent();
	}

	/// <summary>
	/// Required constructor
	/// </summary>
	/// <param name="app">Application providing the rowset definitions and texts</param>
	/// <param name="frmFather">Child editor receiving the copied lines</param>
	public frmRepEditorCopyFromAction(DalteRia.Application app, frmRepEditorChild frmFather) : base(app.RowsetDefs["CFACTION"], frmFather)
	{
		
		InitializeComponent();

		SCUtil.SetControlText(app, butClose, butCopy, grpActions, this);

		// The Copy button and a double-click on the action list share one handler.
		fldAPPSYSTNAME.SelectedIndexChanged += new EventHandler(fldAPPSYSTNAME_SelectedIndexChanged);
		fldSECTFULLPATH.SelectedIndexChanged += new EventHandler(fldSECTFULLPATH_SelectedIndexChanged);
		fldMODNAME.SelectedIndexChanged += new EventHandler(fldMODNAME_SelectedIndexChanged);
		fldACTIONNAMECHOICE.DoubleClick += new EventHandler(fldACTIONNAMECHOICE_DoubleClick);
		butCopy.Click += new EventHandler(fldACTIONNAMECHOICE_DoubleClick);
	}

	/// <summary>
	/// Dispose resources
	/// </summary>
	protected override void Dispose( bool bDisposing )
	{
		if( bDisposing )
		{
			// The handlers are detached with new delegate instances, which works because delegates
			// compare equal by target and method.
			fldAPPSYSTNAME.SelectedIndexChanged -= new EventHandler(fldAPPSYSTNAME_SelectedIndexChanged);
			fldSECTFULLPATH.SelectedIndexChanged -= new EventHandler(fldSECTFULLPATH_SelectedIndexChanged);
			fldMODNAME.SelectedIndexChanged -= new EventHandler(fldMODNAME_SelectedIndexChanged);
			fldACTIONNAMECHOICE.DoubleClick -= new EventHandler(fldACTIONNAMECHOICE_DoubleClick);
			butCopy.Click -= new EventHandler(fldACTIONNAMECHOICE_DoubleClick);
			if(components != null)
				components.Dispose();
		}
		base.Dispose( bDisposing );
	}
	#endregion

	#region "Event Handlers"
	private void frmRepEditorCopyFromAction_Load(object sender, System.EventArgs e)
	{
		// When the list is empty, nothing below it is filled.
		fldAPPSYSTNAME.FieldDef.ReadChoiceList();
		if (fldAPPSYSTNAME.FieldDef.ChoiceList.Count != 0)
		{
			fldAPPSYSTNAME.SelectedIndex = GetExistingIndex(fldAPPSYSTNAME.FieldDef);
			fldAPPSYSTNAME_SelectedIndexChanged(this, EventArgs.Empty);
		}
	}
	private void fldAPPSYSTNAME_SelectedIndexChanged(object sender, System.EventArgs e)
	{
		fldSECTFULLPATH.FieldDef.ReadChoiceList();
		if (fldSECTFULLPATH.FieldDef.ChoiceList.Count != 0)
		{
			fldSECTFULLPATH.SelectedIndex = GetExistingIndex(fldSECTFULLPATH.FieldDef);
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
		if (fldMODNAME.FieldDef.ChoiceList.Count != 0)
		{
			fldMODNAME.SelectedIndex = GetExistingIndex(fldMODNAME.FieldDef);
			fldMODNAME_SelectedIndexChanged(this, EventArgs.Empty);
		}
		else
		{
			// Clearing the module empties the action list that follows.
			fldMODNAME.FieldDef.Value = string.Empty;
			fldMODNAME_SelectedIndexChanged(this, EventArgs.Empty);
		}
	}
	private void fldMODNAME_SelectedIndexChanged(object sender, System.EventArgs e)
	{
		fldACTIONNAMECHOICE.FieldDef.ReadChoiceList();
		// The button is disabled first so that it stays off when no actions are available.
		butCopy.Enabled = false;
		if (fldACTIONNAMECHOICE.FieldDef.ChoiceList.Count != 0)
		{
			fldACTIONNAMECHOICE.SelectedIndex = GetExistingIndex(fldACTIONNAMECHOICE.FieldDef);
			butCopy.Enabled = true;
		}
		else
		{
			fldACTIONNAMECHOICE.FieldDef.Value = string.Empty;
		}

	}
	private void butClose_Click(object sender, System.EventArgs e)
	{
		// Drops the parent's reference to this window. The button is also the form's CancelButton,
		// so Escape runs this handler.
		m_frmFather.CopyFromForm = null;
	}

	private void fldACTIONNAMECHOICE_DoubleClick(object sender, System.EventArgs e)
	{
		// Guards against copying from an empty action list.
		if (fldACTIONNAMECHOICE.FieldDef.ChoiceList.Count > 0)
			CopyFrom();
	}
	#endregion

	#region "Component Designer generated code"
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
		this.fldAPPSYSTNAME.ControlType = DalteRia.CtlType.ComboBox;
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
		this.staAPPSYSTNAME.AtomType = DalteRia.AtomType.Label;
		this.staAPPSYSTNAME.ControlType = DalteRia.CtlType.StatText;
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
		this.staSECTFULLPATH.AtomType = DalteRia.AtomType.Label;
		this.staSECTFULLPATH.ControlType = DalteRia.CtlType.StatText;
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
		this.fldSECTFULLPATH.ControlType = DalteRia.CtlType.ComboBox;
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
		this.fldACTIONNAMECHOICE.ControlType = DalteRia.CtlType.ListView;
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
		this.fldMODNAME.ControlType = DalteRia.CtlType.ComboBox;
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
		this.staMODNAME.AtomType = DalteRia.AtomType.Label;
		this.staMODNAME.ControlType = DalteRia.CtlType.StatText;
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
