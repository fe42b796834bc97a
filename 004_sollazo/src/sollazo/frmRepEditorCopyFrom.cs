/*
 * Base dialog for copying lines into a parent editor's rowset. The constructor binds it to the
 * first rowset of the given definition and makes sure that rowset has a line, and derived forms
 * call CopyFrom to act on the user's choice. CopyFrom finds the first multiple-choice field among
 * the form's controls and splits its comma-separated value. For each selected value it writes that
 * value into the field, then asks the parent to duplicate the line and save it. With no such
 * field, or exactly one entry, it makes a single duplicate instead, saving it only when Shift
 * alone is held.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using DalteRia;
using DalteRia.Toolkit.Window;
using DalteRia.Toolkit.Window.Ext;

namespace sollazo
{
	public class frmRepEditorCopyFrom : frmSerializabledForm
	{
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Parent editor that does the duplicating and saving; when null, CopyFrom does nothing and
		/// ConfigHelper stays null.
		/// </summary>
		protected frmRepEditorChild	m_frmFather;
		/// <summary>
		/// Rowset whose line holds the dialog's field values and is passed to DuplicateLine; null
		/// when no definition was given.
		/// </summary>
		protected Rowset			m_rowset;
		protected DalteRiaStat staAdvice;
		protected System.Windows.Forms.PictureBox picAdvice;

		#region Constructor
		public frmRepEditorCopyFrom(RowsetDef rsDef, frmRepEditorChild frmFather)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			
			m_frmFather = frmFather;
			ConfigHelper = (m_frmFather == null ? null : m_frmFather.RepositoryEditor.ConfigHelper);
			
			//set the rowset instance to use when duplicating 
			if (rsDef != null)
			{
				// Reuses the definition's first rowset, creating a default one only when none
				// exists.
				m_rowset = rsDef.Rowsets.Count > 0 ? rsDef.Rowsets[0] : rsDef.Rowsets.Create(RowsetType.Default);
				// the dialog's choices are the fields of its one line
				if (m_rowset.LineCount == 0)
					m_rowset.AddBlankLine();
			}
			else
				m_rowset = null;
		}
		/// <summary>
		/// Without a parent or a rowset, CopyFrom has nothing to act on.
		/// </summary>
		public frmRepEditorCopyFrom() : this(null, null)
		{
		}
		#endregion

		#region Protected
		//*********************************************
		protected override void Dispose( bool bDisposing )
		{
			if( bDisposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( bDisposing );
		}
		//*********************************************
		///<summary>CopyFrom()   
		///Called when the Copy button is clicked. Copies selected lines from the tree otherwise duplicates
		///copyied line in tree .
		///</summary>
		///<history>Revisions: 
		/// 	1.0 10/07/2004: Creation
		///</history>
		protected void CopyFrom()
		{
			if(m_frmFather!=null)
			{
				DalteRia.Application app=m_frmFather.RepositoryEditor.Application;
				DalteRiaField rField;
				FieldDef AcFieldDef;
				string[] selections=GetSelections(out rField);
				// A value with no comma splits into one entry, so only two or more selections take
				// the copy path: "A,B" gives two copies, while "A" or an empty value goes to the
				// single duplicate below.
				if(rField!=null && selections.Length!=1)
				{
					//copy
					foreach(string selcted in selections)								 
					{
						AcFieldDef=rField.FieldDef;			
						// Each pass narrows the field to one selection before duplicating, so each
						// new line carries one value; after the loop the field holds the last one.
						AcFieldDef.Value =selcted;
						AcFieldDef.Validate();
						if(m_frmFather.DuplicateLine(m_rowset,true))
						{
							// A line that fails to save is reported and then deleted, so no
							// unsaved copy is left behind, and the loop goes on with the next
							// selection.
							if(!m_frmFather.SaveLine())
							{
								m_frmFather.RowsetTreeDefFramework.TriggerErrorsV();
								m_frmFather.DeleteCurrentLine();
							}
						}
						else
						{
							// The failed selection fills the message's first placeholder.
							string sMessage = String.Format(app.GetAtomText("errCopyFromDuplicate",AtomType.ErrorMessage),selcted);
							MessageBox.Show(this,sMessage,app.GetAtomText("txtPrgTitle",AtomType.Message));
						}
					}
				}
				else
				{
					//duplicate
					if(rField!=null)
					{
						rField.FieldDef.Validate();
					}
					// The equality test means Shift alone; Shift held with Ctrl or Alt takes the
					// other branch.
					bool bShiftKey = Control.ModifierKeys == Keys.Shift;
					if(bShiftKey)
					{
						if (m_frmFather.DuplicateLine(m_rowset, true))
						{
							if(!m_frmFather.SaveLine())
							{
								m_frmFather.RowsetTreeDefFramework.TriggerErrorsV();
							}
						}
					}
					else
					{
						// Without Shift the duplicate is made with false and nothing is saved
						// here.
						m_frmFather.DuplicateLine(m_rowset, false);
					}
				}
			}
		}

		//*********************************************
		///<summary>FindMultiSelectControl   
		///Searches all controls of the form for the multiselect box
		///and returns it.
		///</summary>
		///<history>Revisions: 
		/// 	1.0 10/07/2004: Creation
		///</history>
		private DalteRiaField FindMultiSelectControl(Control.ControlCollection controls)
		{
			DalteRiaField repFld = null;
			DalteRiaField RepFld;
			// Depth-first search in control order. The first field of either multiple-choice type
			// wins, and a control's children are searched only when the control itself does not
			// match, which lets it find fields inside containers such as group boxes.
			foreach(Control cl in controls)
			{
				RepFld=cl as DalteRiaField;
				if(RepFld!=null)
				{
					if(RepFld.FieldDef.Type==FieldType.MultipleCheckboxes || RepFld.FieldDef.Type==FieldType.multiChoiceOrdered)
					{
						repFld=RepFld;
						break;
					}
				}
				if (cl.Controls.Count > 0)
				{
					repFld = FindMultiSelectControl(cl.Controls);
					if(repFld!=null)
					{
						break;
					}
				}
			}
			return repFld;
		}
		private string[] GetSelections  (out DalteRiaField repFld)
		{
			// Stays null when no multiple-choice field is found, so callers must test repFld
			// before using the array.
			string[] selections=null;
			//finds the multiselect field controll for the multi selection
			repFld=	FindMultiSelectControl(Controls);
			if (repFld!=null)
			{
				selections = repFld.FieldDef.Value.Split(',');
			}
			return selections;
		}
		//*********************************************
		///<summary>GetExistingIndex   
		///Returns the index of the field's current value in its choice list, or 0.
		///</summary>
		///<history>Revisions: 
		/// 	1.0 10/07/2004: Creation
		///</history>
		protected int GetExistingIndex(FieldDef fldDef)
		{
			int	nIndex = 0;
			if (fldDef != null &&
				!fldDef.IsNull &&
				fldDef.ChoiceList.Count > 0)
			{
				// A value missing from the list falls back to 0, the first entry, as does a null
				// field, a null value or an empty list.
				int nFound = fldDef.ChoiceList.FindValue(fldDef.Value);
				if (nFound != -1)
				{
					nIndex = nFound;
				}
			}
			return nIndex;
		}
		#endregion	
	
	#region Designer generated code
	/// <summary>
	/// Required method for Designer support - do not modify
	/// the contents of this method with the code editor.
	/// </summary>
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
			this.staAdvice.AtomType = DalteRia.AtomType.Message;
			this.staAdvice.ControlType = DalteRia.CtlType.StaticText;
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

}
