/*
 * A Windows Forms dialog for creating a section: the user picks a father section from a drop-down
 * choice list and types a section name, and the form fills the full-path field with the father's
 * path, the trimmed name and a trailing period. The constructor rebinds the fields to the given
 * rowset and preselects the first father entry. Changes to either input field rebuild the full
 * path. Each keystroke in the name rejects a leading '$' and any character that would make the
 * path longer than the full-path field's maximum size. ValidateData repeats the dollar check and
 * requires a father section.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DalteRia;

namespace sollazo
{
	/// <summary>
	/// create new section
	/// </summary>
	public class frmRepEditorChildSectionPK : frmRepEditorChildPK
	{
		private DalteRiaField fldAPPSYSTNAME;
		private DalteRiaStat staAPPSYSTNAME;
		private DalteRiaField fldSECTFULLPATH;
		private DalteRiaStat staSECTFULLPATH;
		private DalteRiaField fldSECTNAME;
		private DalteRiaStat staSECTNAME;
		private DalteRiaField fldFATHERSECT;
		private DalteRiaStat staFATHERSECT;
        private System.ComponentModel.Container components = null;
		/*----------------------------------------------------------------*
			Constructors,destructors,etc.
		 *----------------------------------------------------------------*/
		// ctor
		public frmRepEditorChildSectionPK()
		{
			InitializeComponent(); // fields must exist for UI editor
		}
		// ctor
		public frmRepEditorChildSectionPK(DalteRia.Rowset rs) : base(rs, "TITLE_NEW_SECTION", false) // no current row or mode yet
		{
			InitializeComponent();
			// The designer binds the fields to "TREESECT"; the rowset name is compared only
			// through APPSYSTNAME, and when it differs the four fields are rebound together.
			string rsName = rs.RowsetDef.Name;
			if(fldAPPSYSTNAME.RowsetName != rsName)
			{
				fldAPPSYSTNAME.RowsetName = rsName;
				fldSECTFULLPATH.RowsetName = rsName;
				fldFATHERSECT.RowsetName = rsName;
				fldSECTNAME.RowsetName = rsName;
			}
			// The choice list is loaded before its first code is taken, so the father section
			// starts on the first entry.
			fldFATHERSECT.FieldDef.ReadChoiceList();
			fldFATHERSECT.FieldDef.SetValue(fldFATHERSECT.FieldDef.ChoiceList.GetCode(0));
		}

		/*----------------------------------------------------------------*
			Functions
		 *----------------------------------------------------------------*/
		// return full path of father section
		protected void GetFatherSectv(ref string strFatherSect) // No err hand because of below    throws IIException
		{

			ChoiceList ch;
			int inx = 0;
			ch = fldFATHERSECT.FieldDef.ChoiceList;
			// A negative index means the current value has no entry, and the father path then
			// becomes empty.
			inx = ch.FindCode(fldFATHERSECT.FieldDef.Value);    // can raise errors
			if(inx >= 0) // must exist
				strFatherSect = ch.GetDesc(inx).Trim();
			else
				strFatherSect = "";
			return;

		}
		// compute the length of the full path of the new section, including the period after the name
		protected int ComputeFullPathLengthi()   // no err handling, because below       throws IIException
		{

			int off = 0;
			string fathSect = "";
			GetFatherSectv(ref fathSect);
			// With no father path the result is 0 even when a name is typed. Example: father
			// "A.B." (4) and name "cd" (2) give 4 + 2 + 1 = 7. The name is counted untrimmed here.
			if(fathSect.Length > 0)  // must have father otherwise nothing
			{
				off = fathSect.Length;
				off += fldSECTNAME.FieldDef.Value.Length;
				if(fldSECTNAME.FieldDef.Value.Length > 0) // if name present, add 1 for the trailing period
					off++;
			}

			// return
			return off;

		}
		// update the full path field with the given father section and own name
		protected void UpdFullPathFldv() // no err handling, because below        throws IIException
		{

			string fullPath = "";
			string fathSect = "";
			string ownSecName;
			int off = 0;

			off = ComputeFullPathLengthi();
			// An oversized name is cleared before the path is built, so the path falls back to the
			// father path alone.
			if(off > fldSECTFULLPATH.FieldDef.MaxSize)	// SECTNAME's length isn't unlimited because full path is limited
				fldSECTNAME.FieldDef.SetValue(""); // clear
			GetFatherSectv(ref fathSect);

			ownSecName = fldSECTNAME.FieldDef.Value.Trim(); // preserve original and remove surrounding spaces
			// Example: "A.B." + "cd" + "." gives "A.B.cd.".
			fullPath = fathSect + ownSecName;
			if(ownSecName.Length > 0) // if name present, append the period
				fullPath += ".";
			fldSECTFULLPATH.FieldDef.SetValue(fullPath);

		}

		/*----------------------------------------------------------------*
			Virtual function override
		 *----------------------------------------------------------------*/
		// On any dispose
		protected override void Dispose(bool bDisposing )
		{
			if(bDisposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(bDisposing);
		}
		// field changed
		protected override void OnFieldChanged(object sender,FieldGenEventArgs e)
		{
			if(e.FldEvent == FldEvent.On_Field_Changed && e.FieldDef.IsSelectable)  // ignore otherwise
			{
				// Reference comparison through object casts matches the exact FieldDef instances.
				// The null checks cover events raised before InitializeComponent has created the
				// fields.
				if(((object)fldFATHERSECT != null && (object)e.FieldDef == (object)fldFATHERSECT.FieldDef)
				|| ((object)fldSECTNAME != null && (object)e.FieldDef == (object)fldSECTNAME.FieldDef))
				{
					UpdFullPathFldv();    // IIException caught in base
				}

			}

			// normal handler
			base.OnFieldChanged(sender,e);
		}
		// validate data
		protected override bool ValidateData()
		{
			// The local checks run only if the base validation passes, and at most one of them
			// reports an error.
			bool retv = base.ValidateData();
			if(retv)  // so far ok
			{
				FieldDef fld = fldSECTNAME.FieldDef;
				if(fld.Value.Length > 0 && fld.Value[0] == '$')
				{
					AddFieldError(fld,m_app.GetAtomText("errCantBeginWithDollar",AtomType.Message));
					retv = false;
				}
				else if(fldFATHERSECT.FieldDef.IsNull)
				{
					AddFieldError(fldFATHERSECT.FieldDef,m_app.GetAtomText("$ANSRE",AtomType.Message));  // ANSWER_REQUIRED
					retv = false;
				}
			}
			return retv;
		}
		// on field valid char
		protected override void OnFieldValidChr(object sender,FieldGenEventArgs e)
		{
			FieldDef fld = e.FieldDef; 
			if(fld.Name == "SECTNAME")
			{
				char chr = (char)e.Character;
				bool stillValid = ValidFieldChar(fld,chr);
				if(stillValid)
				{
					if(chr == '$' && fld.Value.Length == 0)
					{
						AddFieldError(fld,m_app.GetAtomText("errCantBeginWithDollar",AtomType.Message));
						stillValid = false;
					}
					else if(ComputeFullPathLengthi() + 1 > fldSECTFULLPATH.FieldDef.MaxSize)  // trying to add the char to the name
					{
						AddFieldError(fldSECTFULLPATH.FieldDef,m_app.GetAtomText("errSectFullPathTooLong",AtomType.Message));
						stillValid = false;
					}
				}
				// Setting both flags drops the key, so it never reaches the field value.
				if(!stillValid)
					e.EventState = EventState.KillChar | EventState.InvalidChar;
			}
		}


		#region Windows Form Designer generated code
		/// <summary>
		/// This method is required for Windows Form designer support.
		/// Do not change the content of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.staAPPSYSTNAME = new DalteRia.DalteRiaStat();
			this.fldSECTNAME = new DalteRia.DalteRiaField();
			this.staFATHERSECT = new DalteRia.DalteRiaStat();
			this.staSECTNAME = new DalteRia.DalteRiaStat();
			this.fldSECTFULLPATH = new DalteRia.DalteRiaField();
			this.staSECTFULLPATH = new DalteRia.DalteRiaStat();
			this.fldAPPSYSTNAME = new DalteRia.DalteRiaField();
			this.fldFATHERSECT = new DalteRia.DalteRiaField();
			((System.ComponentModel.ISupportInitialize)(this.fldErrProvider)).BeginInit();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Location = new System.Drawing.Point(0, 146);
			this.panel1.Size = new System.Drawing.Size(620, 38);
			// 
			// butOk
			// 
			this.butOk.Location = new System.Drawing.Point(453, 7);
			// 
			// butCancel
			// 
			this.butCancel.Location = new System.Drawing.Point(533, 7);
			// 
			// staAPPSYSTNAME
			// 
			this.staAPPSYSTNAME.AtomType = DalteRia.AtomType.UNDEFINED;
			this.staAPPSYSTNAME.ControlType = DalteRia.CtlType.SINGLE_LINE_EDIT;
			this.staAPPSYSTNAME.FieldName = "APPSYSTNAME";
			this.staAPPSYSTNAME.Location = new System.Drawing.Point(8, 16);
			this.staAPPSYSTNAME.Name = "staAPPSYSTNAME";
			this.staAPPSYSTNAME.Prefix = false;
			this.staAPPSYSTNAME.RowsetName = "TREESYS";
			this.staAPPSYSTNAME.Size = new System.Drawing.Size(96, 16);
			this.staAPPSYSTNAME.TabIndex = 0;
			this.staAPPSYSTNAME.TabStop = false;
			this.staAPPSYSTNAME.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// fldSECTNAME
			// 
			this.fldSECTNAME.BackColor = System.Drawing.SystemColors.Window;
			this.fldSECTNAME.DropDownWidth = 200;
			this.fldSECTNAME.FieldName = "SECTNAME";
			this.fldSECTNAME.Location = new System.Drawing.Point(104, 100);
			this.fldSECTNAME.Name = "fldSECTNAME";
			this.fldSECTNAME.RowsetName = "TREESECT";
			this.fldSECTNAME.Size = new System.Drawing.Size(200, 24);
			this.fldSECTNAME.TabIndex = 2;
			// 
			// staFATHERSECT
			// 
			this.staFATHERSECT.AtomType = DalteRia.AtomType.UNDEFINED;
			this.staFATHERSECT.ControlType = DalteRia.CtlType.SINGLE_LINE_EDIT;
			this.staFATHERSECT.FieldName = "FATHERSECT";
			this.staFATHERSECT.Location = new System.Drawing.Point(8, 74);
			this.staFATHERSECT.Name = "staFATHERSECT";
			this.staFATHERSECT.Prefix = false;
			this.staFATHERSECT.RowsetName = "TREESECT";
			this.staFATHERSECT.Size = new System.Drawing.Size(96, 16);
			this.staFATHERSECT.TabIndex = 7;
			this.staFATHERSECT.TabStop = false;
			this.staFATHERSECT.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// staSECTNAME
			// 
			this.staSECTNAME.AtomType = DalteRia.AtomType.UNDEFINED;
			this.staSECTNAME.ControlType = DalteRia.CtlType.SINGLE_LINE_EDIT;
			this.staSECTNAME.FieldName = "SECTNAME";
			this.staSECTNAME.Location = new System.Drawing.Point(8, 103);
			this.staSECTNAME.Name = "staSECTNAME";
			this.staSECTNAME.Prefix = false;
			this.staSECTNAME.RowsetName = "TREESECT";
			this.staSECTNAME.Size = new System.Drawing.Size(96, 16);
			this.staSECTNAME.TabIndex = 8;
			this.staSECTNAME.TabStop = false;
			this.staSECTNAME.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// fldSECTFULLPATH
			// 
			this.fldSECTFULLPATH.BackColor = System.Drawing.SystemColors.Window;
			this.fldSECTFULLPATH.DropDownWidth = 500;
			this.fldSECTFULLPATH.FieldName = "SECTFULLPATH";
			this.fldSECTFULLPATH.Location = new System.Drawing.Point(104, 42);
			this.fldSECTFULLPATH.Name = "fldSECTFULLPATH";
			this.fldSECTFULLPATH.RowsetName = "TREESECT";
			this.fldSECTFULLPATH.Size = new System.Drawing.Size(500, 24);
			this.fldSECTFULLPATH.TabIndex = 20;
			this.fldSECTFULLPATH.TabStop = false;
			// 
			// staSECTFULLPATH
			// 
			this.staSECTFULLPATH.AtomType = DalteRia.AtomType.UNDEFINED;
			this.staSECTFULLPATH.ControlType = DalteRia.CtlType.SINGLE_LINE_EDIT;
			this.staSECTFULLPATH.FieldName = "SECTFULLPATH";
			this.staSECTFULLPATH.Location = new System.Drawing.Point(8, 45);
			this.staSECTFULLPATH.Name = "staSECTFULLPATH";
			this.staSECTFULLPATH.Prefix = false;
			this.staSECTFULLPATH.RowsetName = "SYSTSECTION";
			this.staSECTFULLPATH.Size = new System.Drawing.Size(96, 16);
			this.staSECTFULLPATH.TabIndex = 11;
			this.staSECTFULLPATH.TabStop = false;
			this.staSECTFULLPATH.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// fldAPPSYSTNAME
			// 
			this.fldAPPSYSTNAME.BackColor = System.Drawing.SystemColors.Window;
			this.fldAPPSYSTNAME.DropDownWidth = 200;
			this.fldAPPSYSTNAME.FieldName = "APPSYSTNAME";
			this.fldAPPSYSTNAME.Location = new System.Drawing.Point(104, 13);
			this.fldAPPSYSTNAME.Name = "fldAPPSYSTNAME";
			this.fldAPPSYSTNAME.RowsetName = "TREESECT";
			this.fldAPPSYSTNAME.Size = new System.Drawing.Size(200, 24);
			this.fldAPPSYSTNAME.TabIndex = 10;
			this.fldAPPSYSTNAME.TabStop = false;
			// 
			// fldFATHERSECT
			// 
			this.fldFATHERSECT.BackColor = System.Drawing.SystemColors.Window;
			this.fldFATHERSECT.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.fldFATHERSECT.ControlType = DalteRia.CtlType.IndependentComboBox;
			this.fldFATHERSECT.DropDownWidth = 500;
			this.fldFATHERSECT.FieldName = "FATHERSECT";
			this.fldFATHERSECT.Location = new System.Drawing.Point(104, 71);
			this.fldFATHERSECT.Name = "fldFATHERSECT";
			this.fldFATHERSECT.RowsetName = "TREESECT";
			this.fldFATHERSECT.Size = new System.Drawing.Size(500, 24);
			this.fldFATHERSECT.TabIndex = 1;
			// 
			// frmRepEditorChildSectionPK
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6.0F, 13.0F);
			this.ClientSize = new System.Drawing.Size(620, 184);
			this.Controls.Add(this.fldAPPSYSTNAME);
			this.Controls.Add(this.fldSECTFULLPATH);
			this.Controls.Add(this.fldSECTNAME);
			this.Controls.Add(this.staSECTFULLPATH);
			this.Controls.Add(this.staSECTNAME);
			this.Controls.Add(this.staFATHERSECT);
			this.Controls.Add(this.staAPPSYSTNAME);
			this.Controls.Add(this.fldFATHERSECT);
			this.Name = "frmRepEditorChildSectionPK";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Controls.SetChildIndex(this.fldFATHERSECT, 0);
			this.Controls.SetChildIndex(this.staAPPSYSTNAME, 0);
			this.Controls.SetChildIndex(this.staFATHERSECT, 0);
			this.Controls.SetChildIndex(this.staSECTNAME, 0);
			this.Controls.SetChildIndex(this.staSECTFULLPATH, 0);
			this.Controls.SetChildIndex(this.fldSECTNAME, 0);
			this.Controls.SetChildIndex(this.fldSECTFULLPATH, 0);
			this.Controls.SetChildIndex(this.fldAPPSYSTNAME, 0);
			this.Controls.SetChildIndex(this.panel1, 0);
			((System.ComponentModel.ISupportInitialize)(this.fldErrProvider)).EndInit();
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
