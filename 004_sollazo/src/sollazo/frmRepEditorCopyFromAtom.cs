/*
 * Runs a dialog where the user picks one atom of a given type and copies it into the parent report
 * editor. The constructor chooses a rowset definition, form name, group name and choice-list atom
 * name for the atom type. It then points every data field at that rowset and stores the atom type
 * in its STRTYPE field. On load, a cascade of choice lists runs from application system to section
 * to module to atom names, and each level re-reads its list before refreshing the level below. The
 * Copy button and a double-click on the atom list share one handler, which copies only when the
 * atom list has entries.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DalteRia;

namespace sollazo
{
	public class frmRepEditorCopyFromAtom : sollazo.frmRepEditorCopyFrom
	{
		/// <summary>
		/// Base rowset definition name; the definition for each atom type appends the type's
		/// integer value to it.
		/// </summary>
		private const string RSDEFCOPYFROM = "CFALLATOM";
		private DalteRia.Application m_app;
		private System.Windows.Forms.Button butClose;
		private DalteRia.DalteRiaStat staAPPSYSTNAME;
		private DalteRia.DalteRiaStat staSECTFULLPATH;
		private DalteRia.DalteRiaField fldAPPSYSTNAME;
		private DalteRia.DalteRiaField fldSECTFULLPATH;
		private System.Windows.Forms.Button butCopy;
		private DalteRia.DalteRiaInfo dalteRiaInfo;
		private DalteRia.DalteRiaField fldMODNAME;
		private DalteRia.DalteRiaStat staMODNAME;
		private DalteRia.DalteRiaField fldSTRNAMECHOICE;
		private System.Windows.Forms.GroupBox grpAtoms;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Passes null for both base arguments and leaves m_app unset, so no rowset definition is
		/// attached.
		/// </summary>
		public frmRepEditorCopyFromAtom() : base(null, null)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		/// <summary>
		/// GetAtomRowsetDef runs before the base constructor, so the base receives the rowset
		/// definition for this atom type; atom types not listed in the switch use the MESSAGE
		/// settings.
		/// </summary>
		public frmRepEditorCopyFromAtom(DalteRia.Application app, frmRepEditorChild frmFather, DalteRia.AtomType eAtomType)
			:base(GetAtomRowsetDef(app, eAtomType), frmFather)
		{
			m_app = app;
			string strFormName;
			string strGroupName;
			string strAtomName;
			switch(eAtomType)
			{
				case AtomType.SQLCOMMAND:
					strFormName = "frmRepEditorCopyFromSqlCommand";
					strGroupName = "grpSqlCommands";
					strAtomName = "SQLCOMMAND";
					break;
				case AtomType.ScriptText:
					strFormName = "frmRepEditorCopyFromScript";
					strGroupName = "grpScripts";
					strAtomName = "SCRIPT";
					break;
				case AtomType.MetaScriptAtom:
					strFormName = "frmRepEditorCopyFromMetaScript";
					strGroupName = "grpMetaScripts";
					strAtomName = "METASCRIPT";
					break;
				case AtomType.ErrorMessage:
					strFormName = "frmRepEditorCopyFromMessageError";
					strGroupName = "grpErrorMessages";
					strAtomName = "MESSAGEERROR";
					break;
				default:
					strFormName = "frmRepEditorCopyFromMessage";
					strGroupName = "grpMessages";
					strAtomName = "MESSAGE";
					break;
			}
			InitializeComponent();

			// Must follow InitializeComponent: the designer binds every field to CFALLATOM, and
			// InitDefaultValue rebinds them to the rowset for this atom type.
			InitDefaultValue(eAtomType);
			Name = strFormName;
			grpAtoms.Name = strGroupName;
			fldSTRNAMECHOICE.FieldDef.ChoiceListAtomName = strAtomName;
			SCUtil.SetControlText(app, new object[]{this.butClose, this.butCopy, this.grpAtoms, this});
			fldAPPSYSTNAME.SelectedIndexChanged+=new EventHandler(fldAPPSYSTNAME_SelectedIndexChanged);
			fldSECTFULLPATH.SelectedIndexChanged+=new EventHandler(fldSECTFULLPATH_SelectedIndexChanged);
			fldMODNAME.SelectedIndexChanged+=new EventHandler(fldMODNAME_SelectedIndexChanged);
			fldSTRNAMECHOICE.DoubleClick+=new EventHandler(fldSTRNAMECHOICE_DoubleClick);
			// Copy shares the double-click handler, so both paths go through the same check for a
			// non-empty atom list.
			butCopy.Click+=new EventHandler(fldSTRNAMECHOICE_DoubleClick);
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// A new delegate over the same method and target matches the one attached in the
				// constructor, so each of these lines detaches it.
				fldAPPSYSTNAME.SelectedIndexChanged-=new EventHandler(fldAPPSYSTNAME_SelectedIndexChanged);
				fldSECTFULLPATH.SelectedIndexChanged-=new EventHandler(fldSECTFULLPATH_SelectedIndexChanged);
				fldMODNAME.SelectedIndexChanged-=new EventHandler(fldMODNAME_SelectedIndexChanged);
				fldSTRNAMECHOICE.DoubleClick-=new EventHandler(fldSTRNAMECHOICE_DoubleClick);
				butCopy.Click-=new EventHandler(fldSTRNAMECHOICE_DoubleClick);
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRepEditorCopyFromAtom));
			this.fldAPPSYSTNAME = new DalteRia.DalteRiaField();
			this.staAPPSYSTNAME = new DalteRia.DalteRiaStat();
			this.staSECTFULLPATH = new DalteRia.DalteRiaStat();
			this.fldSECTFULLPATH = new DalteRia.DalteRiaField();
			this.butClose = new System.Windows.Forms.Button();
			this.fldSTRNAMECHOICE = new DalteRia.DalteRiaField();
			this.butCopy = new System.Windows.Forms.Button();
			this.grpAtoms = new System.Windows.Forms.GroupBox();
			this.dalteRiaInfo = new DalteRia.DalteRiaInfo(this.components);
			this.fldMODNAME = new DalteRia.DalteRiaField();
			this.staMODNAME = new DalteRia.DalteRiaStat();
			((System.ComponentModel.ISupportInitialize)(this.picAdvice)).BeginInit();
			this.grpAtoms.SuspendLayout();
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
			this.fldAPPSYSTNAME.ControlType = DalteRia.CtlType.SINGLE_LINE_EDIT;
			this.fldAPPSYSTNAME.DropDownWidth = 288;
			this.fldAPPSYSTNAME.FieldName = "APPSYSTNAME";
			this.fldAPPSYSTNAME.RowsetName = "CFALLATOM";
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
			this.staAPPSYSTNAME.RowsetName = "CFALLATOM";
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
			this.staSECTFULLPATH.RowsetName = "CFALLATOM";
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
			this.fldSECTFULLPATH.ControlType = DalteRia.CtlType.SINGLE_LINE_EDIT;
			this.fldSECTFULLPATH.DropDownWidth = 288;
			this.fldSECTFULLPATH.FieldName = "SECTFULLPATH";
			this.fldSECTFULLPATH.RowsetName = "CFALLATOM";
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
			this.butClose.Location = new System.Drawing.Point(184, 352);
			this.butClose.Name = "butClose";
			this.butClose.Size = new System.Drawing.Size(80, 24);
			this.butClose.TabIndex = 4;
			this.butClose.Text = "Close";
			this.butClose.Click += new System.EventHandler(this.butClose_Click);
			// 
			// fldSTRNAMECHOICE
			// 
			this.fldSTRNAMECHOICE.BackColor = System.Drawing.SystemColors.Window;
			this.fldSTRNAMECHOICE.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.fldSTRNAMECHOICE.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
			this.fldSTRNAMECHOICE.ControlType = DalteRia.CtlType.ChoiceScrollList;
			this.fldSTRNAMECHOICE.DropDownWidth = 408;
			this.fldSTRNAMECHOICE.FieldName = "STRNAMECHOICE";
			this.fldSTRNAMECHOICE.RowsetName = "CFALLATOM";
			this.fldSTRNAMECHOICE.Location = new System.Drawing.Point(8, 16);
			this.fldSTRNAMECHOICE.Name = "fldSTRNAMECHOICE";
			this.fldSTRNAMECHOICE.Placement = DalteRia.Placement.Default;
			this.fldSTRNAMECHOICE.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.fldSTRNAMECHOICE.Size = new System.Drawing.Size(408, 185);
			this.fldSTRNAMECHOICE.TabIndex = 0;
			this.fldSTRNAMECHOICE.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// butCopy
			// 
			this.butCopy.Location = new System.Drawing.Point(344, 197);
			this.butCopy.Name = "butCopy";
			this.butCopy.Size = new System.Drawing.Size(72, 24);
			this.butCopy.TabIndex = 2;
			this.butCopy.Text = "Copy";
			// 
			// grpAtoms
			// 
			this.grpAtoms.Controls.Add(this.staAdvice);
			this.grpAtoms.Controls.Add(this.picAdvice);
			this.grpAtoms.Controls.Add(this.butCopy);
			this.grpAtoms.Controls.Add(this.fldSTRNAMECHOICE);
			this.grpAtoms.Location = new System.Drawing.Point(8, 104);
			this.grpAtoms.Name = "grpAtoms";
			this.grpAtoms.Size = new System.Drawing.Size(424, 240);
			this.grpAtoms.TabIndex = 3;
			this.grpAtoms.TabStop = false;
			this.grpAtoms.Text = "Atoms";
			this.grpAtoms.Controls.SetChildIndex(this.fldSTRNAMECHOICE, 0);
			this.grpAtoms.Controls.SetChildIndex(this.butCopy, 0);
			this.grpAtoms.Controls.SetChildIndex(this.picAdvice, 0);
			this.grpAtoms.Controls.SetChildIndex(this.staAdvice, 0);
			// 
			// fldMODNAME
			// 
			this.fldMODNAME.BackColor = System.Drawing.SystemColors.Window;
			this.fldMODNAME.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.fldMODNAME.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.fldMODNAME.ControlType = DalteRia.CtlType.SINGLE_LINE_EDIT;
			this.fldMODNAME.DropDownWidth = 288;
			this.fldMODNAME.FieldName = "MODNAME";
			this.fldMODNAME.RowsetName = "CFALLATOM";
			this.fldMODNAME.Location = new System.Drawing.Point(124, 74);
			this.fldMODNAME.Name = "fldMODNAME";
			this.fldMODNAME.Placement = DalteRia.Placement.Default;
			this.fldMODNAME.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.fldMODNAME.Size = new System.Drawing.Size(308, 22);
			this.fldMODNAME.TabIndex = 2;
			this.fldMODNAME.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// staMODNAME
			// 
			this.staMODNAME.AtomType = DalteRia.AtomType.UNDEFINED;
			this.staMODNAME.ControlType = DalteRia.CtlType.StaticText;
			this.staMODNAME.FieldName = "MODNAME";
			this.staMODNAME.RowsetName = "CFALLATOM";
			this.staMODNAME.Location = new System.Drawing.Point(8, 77);
			this.staMODNAME.Name = "staMODNAME";
			this.staMODNAME.Prefix = false;
			this.staMODNAME.Size = new System.Drawing.Size(112, 16);
			this.staMODNAME.TabIndex = 11;
			this.staMODNAME.TabStop = false;
			this.staMODNAME.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// frmRepEditorCopyFromAtom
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
			this.Controls.Add(this.grpAtoms);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmRepEditorCopyFromAtom";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "frmRepEditorCopyFromAtom";
			this.Load += new System.EventHandler(this.frmRepEditorCopyFromAtom_Load);
			((System.ComponentModel.ISupportInitialize)(this.picAdvice)).EndInit();
			this.grpAtoms.ResumeLayout(false);
			this.grpAtoms.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		#region class methods
		/// <summary>
		/// Returns null when app is null. Otherwise it looks up CFALLATOM followed by the type's
		/// integer value, so a value of 3 gives CFALLATOM3; if no definition has that name, it
		/// clones the CFALLATOM definition under the new name and keeps its table name.
		/// </summary>
		private static DalteRia.RowsetDef GetAtomRowsetDef(DalteRia.Application app, DalteRia.AtomType eAtomType)
		{
			DalteRia.RowsetDef rowsetDef = null;
			if(app!=null)
			{
				DalteRia.RowsetDef oriRowsetDef;
				DalteRia.RowsetDef tempRowsetDef;
				string strRsDef = RSDEFCOPYFROM + (int)eAtomType;
				oriRowsetDef = app.RowsetDefs[strRsDef];
				if(oriRowsetDef==null)
				{
					tempRowsetDef = app.RowsetDefs[RSDEFCOPYFROM];
					rowsetDef = tempRowsetDef.Clone(strRsDef, tempRowsetDef.TableName, true);
				}
				else
				{
					rowsetDef = oriRowsetDef;
				}
			}
			return rowsetDef;
		}
		/// <summary>
		/// Walks the control tree depth first, so fields nested in containers, such as the atom
		/// list inside grpAtoms, are rebound too.
		/// </summary>
		private void AssignRowsetDef(string strRsDefName, System.Windows.Forms.Control.ControlCollection arrCtrls)
		{
			foreach(System.Windows.Forms.Control ctrlChild in arrCtrls)
			{
				if(ctrlChild is DalteRiaField)
					(ctrlChild as DalteRiaField).RowsetName = strRsDefName;
				if(ctrlChild.Controls.Count>0)
					AssignRowsetDef(strRsDefName, ctrlChild.Controls);
			}
		}
		private void InitDefaultValue(DalteRia.AtomType eAtomType)
		{
			if(m_rowset!=null)
			{
				AssignRowsetDef(m_rowset.RowsetDef.Name, this.Controls);
				// Stores the atom type number as text in the STRTYPE field of the rowset
				// definition.
				m_rowset.RowsetDef.FieldDefs["STRTYPE"].Value = ((int)eAtomType).ToString();
			}
		}
		#endregion

		#region events
		private void frmRepEditorCopyFromAtom_Load(object sender, System.EventArgs e)
		{
			//read app sys name
			fldAPPSYSTNAME.FieldDef.ReadChoiceList();
			// With no systems the cascade stops here and the lower lists keep what they held
			// before.
			if(fldAPPSYSTNAME.FieldDef.ChoiceList.Count>0)
			{
				fldAPPSYSTNAME.SelectedIndex = GetExistingIndex(fldAPPSYSTNAME.FieldDef);
				// Called directly to start the cascade; each handler re-reads its own list and
				// then refreshes the next level down.
				fldAPPSYSTNAME_SelectedIndexChanged(this, EventArgs.Empty);
			}		
		}
		private void fldAPPSYSTNAME_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			//read sect full path
			fldSECTFULLPATH.FieldDef.ReadChoiceList();
			if(fldSECTFULLPATH.FieldDef.ChoiceList.Count>0)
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
			//read module name
			fldMODNAME.FieldDef.ReadChoiceList();
			if(fldMODNAME.FieldDef.ChoiceList.Count>0)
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
			//read atom names
			fldSTRNAMECHOICE.FieldDef.ReadChoiceList();
			if(fldSTRNAMECHOICE.FieldDef.ChoiceList.Count>0)
			{
				fldSTRNAMECHOICE.SelectedIndex = GetExistingIndex(fldSTRNAMECHOICE.FieldDef);
				butCopy.Enabled = true;
			}
			else
			{
				// With no atoms the choice is cleared and Copy stays disabled until a later
				// refresh finds entries.
				fldSTRNAMECHOICE.FieldDef.Value = string.Empty;
				butCopy.Enabled = false;
			}
		}
		private void butClose_Click(object sender, System.EventArgs e)
		{
			// Clears the parent editor's reference to this dialog; butClose is also the form's
			// CancelButton, so pressing Escape runs this too.
			m_frmFather.CopyFromForm = null;	
		}
		private void fldSTRNAMECHOICE_DoubleClick(object sender, System.EventArgs e)
		{
			// A double-click reaches this handler even while Copy is disabled, so the atom list is
			// checked again here.
			if(fldSTRNAMECHOICE.FieldDef.ChoiceList.Count>0)
				CopyFrom();
		}
		#endregion
	}
}
