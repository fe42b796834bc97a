/*
 * Edits a new section record whose parent section is picked from a choice list and whose name is
 * typed. The full path field is rebuilt from the trimmed parent description and the trimmed name
 * whenever either of those two fields changes. Each keystroke in the name is checked against the
 * '$' rule and against the full path's maximum size. On save, the same '$' rule is applied and a
 * parent must be selected. The rowset constructor must bind the fields and load the choice list
 * before any of this runs.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DalteRia;

namespace misavia
{
	/// <summary>
	/// Editor for a new section: the parent section is chosen from a choice list and the
	/// full path is composed from the parent section and the typed section name.
	/// </summary>
	public class frmRepEditorChildSectionPK : frmRepEditorChildPK
	{
		/// <summary>
		/// Each field control shows the rowset field named in InitializeComponent, and the matching
		/// stat control is its label.
		/// </summary>
		DalteRiaField fldAPPSYSTNAME;
		DalteRiaStat staAPPSYSTNAME;
		DalteRiaField fldSECTFULLPATH;
		DalteRiaStat staSECTFULLPATH;
		DalteRiaField fldSECTNAME;
		DalteRiaStat staSECTNAME;
		DalteRiaField fldFATHERSECT;
		DalteRiaStat staFATHERSECT;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		// create empty for wizard
		public frmRepEditorChildSectionPK()
		{
			// No rowset binding or choice list loading happens here, so the parent list stays
			// unread.
			InitializeComponent();
		}

		public frmRepEditorChildSectionPK(Rowset rs):base(rs,"TITLE_NEW_SECTION",false)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Only the four field controls are rebound when the rowset name differs from the
			// designer's default. The labels keep their designer rowset names.
			string n=rs.RowsetDef.Name;
			if (fldAPPSYSTNAME.RowsetName != n)
				{
				// easier syntax - all are like this
				fldAPPSYSTNAME.RowsetName=n;
				fldSECTFULLPATH.RowsetName=n;
				fldFATHERSECT.RowsetName =n;
				fldSECTNAME.RowsetName=n;
				}

			// The list is loaded before its first code is taken, so the parent starts on entry 0
			// rather than null.
			fldFATHERSECT.FieldDef.ReadChoiceList();// populate the choicelist
			fldFATHERSECT.FieldDef.SetValue(fldFATHERSECT.FieldDef.ChoiceList.GetCode(0));
		}

		protected void GetFatherSectv(ref String strFatherSect)
		{
			ChoiceList cl;
			int nChoice = 0;
			cl= fldFATHERSECT.FieldDef.ChoiceList;
			// A code missing from the list gives a negative index, and so an empty parent.
			nChoice = cl.FindCode(fldFATHERSECT.FieldDef.Value);
			if (nChoice >= 0)
			{
				strFatherSect = cl.GetDesc(nChoice).Trim();
			}
			else
			{
				strFatherSect = "";
			}
		}

		protected int ComputeFullPathLengthi()
		{
			int nLen = 0;
			String strFatherSect = "";

			GetFatherSectv(ref strFatherSect);

			// With no parent, the length is 0 whatever the name holds. With parent "AB" and name
			// "cde", the length is 2+3+1 = 6.
			if (strFatherSect.Length > 0)
			{
				nLen = strFatherSect.Length  + fldSECTNAME.FieldDef.Value.Length;
				if (fldSECTNAME.FieldDef.Value.Length > 0)
					nLen ++; // for the separating "."
			}

			return nLen;
		}


		protected void UpdFullPathFldv( )
		{
			String strFullPath;
			String strFatherSect = "";
			String strSectName;
			int nLen = 0;

			nLen = ComputeFullPathLengthi();
			// Clearing the name still lets the path be rebuilt below, from the parent alone.
			if (nLen > fldSECTFULLPATH.FieldDef.MaxSize) // must end up inside limits
				fldSECTNAME.FieldDef.SetValue(""); // fail the 1st character but must continue edit
			
			GetFatherSectv(ref strFatherSect);

			strSectName =fldSECTNAME.FieldDef.Value.Trim(); 
			// The dot is appended after the name, and only when the trimmed name is not empty.
			strFullPath = strFatherSect + strSectName;
			if (strSectName.Length > 0)
				strFullPath += ".";
			fldSECTFULLPATH.FieldDef.SetValue(strFullPath);
		}


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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


		protected override void OnFieldChanged(object sender, FieldGenEventArgs e)
		{
			// Other events and fields skip the path update, but the base handler still runs in
			// every case.
			if (e.FldEvent == FldEvent.FieldChanged && e.FieldDef.IsSelectable)
			{
				if (e.FieldDef== fldFATHERSECT.FieldDef || e.FieldDef==fldSECTNAME.FieldDef)
						UpdFullPathFldv();
			}
			base.OnFieldChanged (sender, e);
		}

		protected override bool ValidateData()
		{
			bool bOk = base.ValidateData();

			if (bOk)
			{
				FieldDef fDef=fldSECTNAME.FieldDef;
				// The '$' check comes first, so a missing parent is reported only when the name
				// passes it.
				if (fDef.Value[0] == '$')
				{
					AddFieldError(fDef,m_app.GetAtomText("errCantBeginWithDollar", AtomType.Message));
					bOk = false;
				}
				else if(fldFATHERSECT.FieldDef.IsNull)
				{
					AddFieldError(fldFATHERSECT.FieldDef, m_app.GetAtomText("$ANSRE", AtomType.Message));
					bOk = false;
				}
			}

			return bOk;
		}
		protected override void OnFieldValidChr(object sender, FieldGenEventArgs e)
		{
			FieldDef fDef= e.FieldDef;
			if (fDef.Name == "SECTNAME")
			{
				char ch = (char)e.Character;
				bool bOk = ValidFieldChar(fDef,ch);
				if (bOk)
				{
					// '$' is refused only as the first character; later in the name it is
					// accepted.
					if (ch == '$'  && fDef.Value.Length == 0) 
					{
						AddFieldError(fDef,m_app.GetAtomText("errCantBeginWithDollar", AtomType.Message));
						bOk =false;
					}
					else if (ComputeFullPathLengthi() + 1 > fldSECTFULLPATH.FieldDef.MaxSize) // +1 for the typed character which has not affected the text
					{
						AddFieldError(fldSECTFULLPATH.FieldDef, m_app.GetAtomText("errSectFullPathTooLong", AtomType.Message));
						bOk =false;
					}
					
				}

				if (!bOk)
				{
					// A ValidFieldChar failure reaches this point without adding an error of its
					// own.
					e.EventState = EventState.InvalidCharacter;
				}
			}

		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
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
			this.butOk.Location = new System.Drawing.Point(446, 7);
			// 
			// butCancel
			// 
			this.butCancel.Location = new System.Drawing.Point(533, 7);
			// 
			// staAPPSYSTNAME
			// 
			this.staAPPSYSTNAME.AtomType = DalteRia.AtomType.Normal;
			this.staAPPSYSTNAME.ControlType = DalteRia.CtlType.Label;
			this.staAPPSYSTNAME.FieldName = "APPSYSTNAME";
			this.staAPPSYSTNAME.RowsetName = "TREESYS";
			this.staAPPSYSTNAME.Location = new System.Drawing.Point(8, 16);
			this.staAPPSYSTNAME.Name = "staAPPSYSTNAME";
			this.staAPPSYSTNAME.Prefix = false;
			this.staAPPSYSTNAME.Size = new System.Drawing.Size(96, 16);
			this.staAPPSYSTNAME.TabIndex = 0;
			this.staAPPSYSTNAME.TabStop = false;
			this.staAPPSYSTNAME.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// fldSECTNAME
			// 
			this.fldSECTNAME.BackColor = System.Drawing.SystemColors.Window;
			this.fldSECTNAME.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.fldSECTNAME.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
			this.fldSECTNAME.ControlType = DalteRia.CtlType.Text;
			this.fldSECTNAME.DropDownWidth = 200;
			this.fldSECTNAME.FieldName = "SECTNAME";
			this.fldSECTNAME.RowsetName = "TREESECT";
			this.fldSECTNAME.Location = new System.Drawing.Point(104, 100);
			this.fldSECTNAME.Name = "fldSECTNAME";
			this.fldSECTNAME.Placement = DalteRia.Placement.Field;
			this.fldSECTNAME.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.fldSECTNAME.Size = new System.Drawing.Size(200, 24);
			this.fldSECTNAME.TabIndex = 2;
			this.fldSECTNAME.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// staFATHERSECT
			// 
			this.staFATHERSECT.AtomType = DalteRia.AtomType.Normal;
			this.staFATHERSECT.ControlType = DalteRia.CtlType.Label;
			this.staFATHERSECT.FieldName = "FATHERSECT";
			this.staFATHERSECT.RowsetName = "TREESECT";
			this.staFATHERSECT.Location = new System.Drawing.Point(8, 74);
			this.staFATHERSECT.Name = "staFATHERSECT";
			this.staFATHERSECT.Prefix = false;
			this.staFATHERSECT.Size = new System.Drawing.Size(96, 16);
			this.staFATHERSECT.TabIndex = 7;
			this.staFATHERSECT.TabStop = false;
			this.staFATHERSECT.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// staSECTNAME
			// 
			this.staSECTNAME.AtomType = DalteRia.AtomType.Normal;
			this.staSECTNAME.ControlType = DalteRia.CtlType.Label;
			this.staSECTNAME.FieldName = "SECTNAME";
			this.staSECTNAME.RowsetName = "TREESECT";
			this.staSECTNAME.Location = new System.Drawing.Point(8, 103);
			this.staSECTNAME.Name = "staSECTNAME";
			this.staSECTNAME.Prefix = false;
			this.staSECTNAME.Size = new System.Drawing.Size(96, 16);
			this.staSECTNAME.TabIndex = 8;
			this.staSECTNAME.TabStop = false;
			this.staSECTNAME.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// fldSECTFULLPATH
			// 
			this.fldSECTFULLPATH.BackColor = System.Drawing.SystemColors.Window;
			this.fldSECTFULLPATH.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.fldSECTFULLPATH.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
			this.fldSECTFULLPATH.ControlType = DalteRia.CtlType.Text;
			this.fldSECTFULLPATH.DropDownWidth = 500;
			this.fldSECTFULLPATH.FieldName = "SECTFULLPATH";
			this.fldSECTFULLPATH.RowsetName = "TREESECT";
			this.fldSECTFULLPATH.Location = new System.Drawing.Point(104, 42);
			this.fldSECTFULLPATH.Name = "fldSECTFULLPATH";
			this.fldSECTFULLPATH.Placement = DalteRia.Placement.Field;
			this.fldSECTFULLPATH.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.fldSECTFULLPATH.Size = new System.Drawing.Size(500, 24);
			this.fldSECTFULLPATH.TabIndex = 20;
			this.fldSECTFULLPATH.TabStop = false;
			this.fldSECTFULLPATH.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// staSECTFULLPATH
			// 
			this.staSECTFULLPATH.AtomType = DalteRia.AtomType.Normal;
			this.staSECTFULLPATH.ControlType = DalteRia.CtlType.Label;
			this.staSECTFULLPATH.FieldName = "SECTFULLPATH";
			this.staSECTFULLPATH.RowsetName = "SYSTSECTION";
			this.staSECTFULLPATH.Location = new System.Drawing.Point(8, 45);
			this.staSECTFULLPATH.Name = "staSECTFULLPATH";
			this.staSECTFULLPATH.Prefix = false;
			this.staSECTFULLPATH.Size = new System.Drawing.Size(96, 16);
			this.staSECTFULLPATH.TabIndex = 11;
			this.staSECTFULLPATH.TabStop = false;
			this.staSECTFULLPATH.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// fldAPPSYSTNAME
			// 
			this.fldAPPSYSTNAME.BackColor = System.Drawing.SystemColors.Window;
			this.fldAPPSYSTNAME.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.fldAPPSYSTNAME.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
			this.fldAPPSYSTNAME.ControlType = DalteRia.CtlType.Text;
			this.fldAPPSYSTNAME.DropDownWidth = 200;
			this.fldAPPSYSTNAME.Enabled = false;
			this.fldAPPSYSTNAME.FieldName = "APPSYSTNAME";
			this.fldAPPSYSTNAME.RowsetName = "TREESECT";
			this.fldAPPSYSTNAME.Location = new System.Drawing.Point(104, 13);
			this.fldAPPSYSTNAME.Name = "fldAPPSYSTNAME";
			this.fldAPPSYSTNAME.Placement = DalteRia.Placement.Field;
			this.fldAPPSYSTNAME.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.fldAPPSYSTNAME.Size = new System.Drawing.Size(200, 24);
			this.fldAPPSYSTNAME.TabIndex = 10;
			this.fldAPPSYSTNAME.TabStop = false;
			this.fldAPPSYSTNAME.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// fldFATHERSECT
			// 
			this.fldFATHERSECT.BackColor = System.Drawing.SystemColors.Window;
			this.fldFATHERSECT.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.fldFATHERSECT.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.fldFATHERSECT.ControlType = DalteRia.CtlType.ChoiceList;
			this.fldFATHERSECT.DropDownWidth = 500;
			this.fldFATHERSECT.FieldName = "FATHERSECT";
			this.fldFATHERSECT.RowsetName = "TREESECT";
			this.fldFATHERSECT.Location = new System.Drawing.Point(104, 71);
			this.fldFATHERSECT.Name = "fldFATHERSECT";
			this.fldFATHERSECT.Placement = DalteRia.Placement.Field;
			this.fldFATHERSECT.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.fldFATHERSECT.SelectedIndex = 0;
			this.fldFATHERSECT.Size = new System.Drawing.Size(500, 24);
			this.fldFATHERSECT.TabIndex = 1;
			this.fldFATHERSECT.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// frmRepEditorChildSectionPK
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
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
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
