/*
 * A modal dialog that edits one foreign-key line of a table rowset together with its child rowset
 * of key columns. The constructor snapshots the current key line and its columns into ghost
 * rowsets, builds a rowset of table columns the key does not use yet, and links the two list views
 * so columns can move between them. Application-wide field events enable OK and copy the typed key
 * name, in upper case, into FKNAME. OK checks the required fields, that at least one column is
 * kept, that the name is unique and that sizes stay compatible, then sets a flag that the Closing
 * handler reads to veto the close. Cancel copies the snapshots back, and Dispose unhooks the
 * events and deletes the extra rowsets.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using DalteRia;
using DalteRia.Toolkit;
using DalteRia.Toolkit.Window;
using DalteRia.Toolkit.Window.Ext;

namespace misavia
{
	/// <summary>
	/// Summary description for frmTableFK.
	/// </summary>
	public class frmTableFK : System.Windows.Forms.Form
	{
		private DalteRia.Framework.Window.Ext.frmBaseSBEditor m_repEditor;
		private DalteRia.Application m_app;
		private DalteRia.Rowset m_rsTableFK;
		private DalteRia.Rowset m_rsFKCol;
		private DalteRia.Rowset m_rsAvailCol;
		private DalteRia.Framework.Window.RowsetTreeDefNodeHandler m_nodeFKCol;
		/// <summary>
		/// Copy of the foreign-key line as it was when the dialog opened; Cancel copies it back,
		/// line state included.
		/// </summary>
		private DalteRia.Rowset m_rsFKGhost;
		/// <summary>
		/// Copy of every column line of the key at open time; Cancel copies it back over the column
		/// rowset.
		/// </summary>
		private DalteRia.Rowset m_rsFKColGhost;
		private DalteRia.ChoiceList m_lstTableCol;
		/// <summary>
		/// Set by the OK and Cancel handlers and read in OnFormClosing; while false, the close that
		/// the buttons' DialogResult starts is cancelled.
		/// </summary>
		private bool	m_bCanClose;

		private DalteRia.Toolkit.Window.DoubleSelectList m_doubleSelectList;
		private System.Windows.Forms.Button butOk;
		private System.Windows.Forms.Button butLeft;
		private System.Windows.Forms.Button butRight;
		private DalteRia.DalteRiaStat staFKNAMECASE;
		private DalteRia.DalteRiaStat staINDEXTYPE;
		private System.Windows.Forms.Button butDown;
		private System.Windows.Forms.Button butUp;
		private System.Windows.Forms.Button butCancel;
		private System.Windows.Forms.LinkLabel linkSelectedCol;
		private System.Windows.Forms.LinkLabel linkAvailableCol;
        private DalteRia.DalteRiaField fldFKNAMECASE;
		private DalteRia.DalteRiaField fldFKTYPE;
		private DalteRia.DalteRiaField fldFKDESC;
		private DalteRia.DalteRiaField fldRELTABLENAME;
		private DalteRia.Toolkit.Window.FldLinkLabel staLinkFKDESC;
		private DalteRia.DalteRiaStat staRELTABLENAME;
		private DalteRia.Toolkit.Window.ListViewRowset lvSelectedCol;
		private DalteRia.Toolkit.Window.ListViewRowset lvAvailableCol;
        private DalteRia.DalteRiaField fldFKSDESC;
        private DalteRia.DalteRiaStat staFKSDESC;


		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public frmTableFK()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		public frmTableFK(DalteRia.Framework.Window.Ext.frmBaseSBEditor repEditor,DalteRia.Rowset rsTableFK,DalteRia.Framework.Window.RowsetTreeDefNodeHandler nodeFKCol,DalteRia.ChoiceList lstTableCol,frmRepEditorChildTable.FormCmdE eCmd)
		{
			InitializeComponent();

			m_repEditor = repEditor;
			m_rsTableFK = rsTableFK;
			// The column rowset is taken as the first child rowset, so rsTableFK must have at
			// least one child.
			m_rsFKCol = m_rsTableFK.ChildRowsets[0];
			m_nodeFKCol = nodeFKCol;
			m_lstTableCol = lstTableCol;

			m_app = m_rsTableFK.Application;
			m_bCanClose = true;

			// Attach rowset for tree handler node
			m_nodeFKCol.Rowset = null;
			m_nodeFKCol.Rowset = m_rsFKCol;

			// Create ghost rowset
			m_rsFKGhost = m_rsTableFK.RowsetDef.Rowsets.Create(DalteRia.RowsetType.sdGhostRowset);
			// The ghost rowset starts empty, so a blank line is added to receive the copy of the
			// current key line.
			m_rsFKGhost.AddBlankLine();
			m_rsFKGhost.CopyLineFrom(m_rsTableFK,DalteRia.CopyFieldOpt.sdAllButInfrastructure,false,false);
			m_rsFKGhost.LineState = m_rsTableFK.LineState;
			m_rsFKColGhost = m_rsFKCol.RowsetDef.Rowsets.Create(DalteRia.RowsetType.sdGhostRowset);
			m_rsFKColGhost.CopyFrom(m_rsFKCol,false,false);

			// Reset edit fields
			m_rsTableFK.Select(false,true);

			// Create availavle rowset
			m_rsAvailCol = m_rsFKCol.RowsetDef.Rowsets.Create(DalteRia.RowsetType.sdGhostRowset);

			// m_rsAvailCol must exist before this call, which fills it with the unused table
			// columns.
			InitAvailableColListv();
			InitSelectedColListv();

			string sSQL = m_app.GetAtomText("GET_SYS_TABLE_LIST");
			// The related-table choices come from SQL text looked up by atom name, so the list
			// reflects the database at open time.
			fldRELTABLENAME.FieldDef.ChoiceList.BuildFromDb(sSQL);

			// Built after both lists are filled; butLeft and butRight move items between the
			// available and selected lists.
			m_doubleSelectList = new DalteRia.Toolkit.Window.DoubleSelectList(lvAvailableCol,true,lvSelectedCol,false,butLeft,butRight);

			SCUtil.SetControlText(m_app,butCancel,linkAvailableCol,linkSelectedCol,
								  this);

			// Add and duplicate share the "create" title; every other command gets the "modify"
			// title.
			if ((eCmd == frmRepEditorChildTable.FormCmdE.sdFormAdd) || (eCmd ==frmRepEditorChildTable.FormCmdE.sdFormDuplicate))
			{
				Text = m_app.GetAtomText("CREATE_FK",DalteRia.AtomType.sdFormTitle);
			}
			else
			{
				Text = m_app.GetAtomText("MODIFY_FK",DalteRia.AtomType.sdFormTitle);
			}
			
			// These events fire for every field of the application, so each handler filters by
			// rowset or field; Dispose removes both subscriptions.
			m_app.FldChange += new DalteRia.FldChangeEventHandler(OnFieldChanged);
			m_app.FldValidChr += new DalteRia.FldValidChrEventHandler(OnFieldValidChr);

		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}

				// A new delegate instance removes the subscription because delegate equality
				// compares target and method.
				m_app.FldChange -= new DalteRia.FldChangeEventHandler(OnFieldChanged);
				m_app.FldValidChr -= new DalteRia.FldValidChrEventHandler(OnFieldValidChr);
				if (m_doubleSelectList != null)
				{
					m_doubleSelectList.Dispose();
					m_doubleSelectList = null;
				}
				if (m_rsFKGhost != null)
				{
					m_rsFKGhost.Delete();
					m_rsFKGhost = null;
				}
				if (m_rsFKColGhost != null)
				{
					m_rsFKColGhost.Delete();
					m_rsFKColGhost = null;
				}
				if (m_rsAvailCol != null)
				{
					m_rsAvailCol.Delete();
					m_rsAvailCol = null;
				}
				
			}
			base.Dispose( disposing );
		}

		private void InitSelectedColListv()
		{
			m_rsFKCol.Select(false,false);

			lvSelectedCol.MaxColumnSize = 25;
			lvSelectedCol.RowsetDef = m_rsFKCol.RowsetDef;
			lvSelectedCol.IsUserFlagFieldShown = false;
			lvSelectedCol.AutoMoveAllowed = true;
			// Moving a line renumbers COLPOS in steps of 10, keeping positions ordered with gaps.
			lvSelectedCol.AutoRenumField = m_rsFKCol.RowsetDef.FieldDefs["COLPOS"];
			lvSelectedCol.AutoRenumIncrement = 10;
			lvSelectedCol.UpButton = butUp;
			lvSelectedCol.DownButton = butDown;

			lvSelectedCol.Fill(m_rsFKCol,false);

		}

		private void InitAvailableColListv()
		{
			bool bFound;
			int i,iLastColPosNum,j;
			FieldDef fldColPos,fldColName;
			string sColName;

			// Available columns are numbered after the highest COLPOS already in the key, e.g.
			// with a maximum of 30 they get 40, 50, 60 and so on.
			iLastColPosNum = SCUtil.GetMaxNumFieldValueI(m_rsFKCol,"COLPOS");

			// Get field definitions
			fldColPos = m_rsAvailCol.RowsetDef.FieldDefs["COLPOS"];
			// m_rsAvailCol was created from m_rsFKCol's definition, so these FieldDefs read
			// whichever line of either rowset was selected last; the scan below uses that to read
			// m_rsFKCol.
			fldColName = m_rsAvailCol.RowsetDef.FieldDefs["COLNAME"];

			for(i=0;i < m_lstTableCol.Count;i++)
			{
				sColName = m_lstTableCol.GetCode(i);

				// check if col isnt already used
				m_rsFKCol.Select(false,false);
				j = 0;
				bFound = false;
				// For each table column the key's lines are scanned linearly, skipping deleted
				// lines, and the scan stops at the first match.
				while((j < m_rsFKCol.LineCount) && !bFound)
				{
					if (m_rsFKCol.ThisLineState(j) != DalteRia.LineState.sdDeletedLine)
					{
						m_rsFKCol.SelectLine(j,false,false);
						if (fldColName.Value == sColName)
						{
							bFound = true;
						}
					}
					j++;
				}

				if (bFound == false)
				{
					// Add item
					m_rsAvailCol.Select(false,false);
					// The values set next go to the line just added.
					m_rsAvailCol.AddBlankLine(true);
					iLastColPosNum += 10;
					fldColPos.Value = Convert.ToString(iLastColPosNum);
					fldColName.Value = sColName;
				}
			}

			m_rsAvailCol.Select(false,false);

			lvAvailableCol.MaxColumnSize = 25;
			lvAvailableCol.RowsetDef = m_rsAvailCol.RowsetDef;

			lvAvailableCol.Fill(m_rsAvailCol,false);
		}

		/// <summary>
		/// Checks only fields whose IsChanged is set and stops at the first field that fails; with
		/// no changed field it returns true.
		/// </summary>
		protected virtual bool CheckOldSizeCompatibility()
		{
			
			string sSystemID,sSection;
			bool bCompatible = true;
			FieldDefs flds;
			
			flds = m_rsTableFK.RowsetDef.FieldDefs;
			foreach(FieldDef tmpFieldDef in flds)
			{
				if (tmpFieldDef.IsChanged)
				{
					SCUtil.GetSystemAndSectionUsingEditor(m_repEditor,out sSystemID,out sSection);
					// Requires m_repEditor to be a frmEditor whose MainForm is a frmMain, since
					// its Security object is passed on.
					if (!SCUtil.CheckOldSizeCompatibility((((frmEditor)m_repEditor).MainForm as frmMain).Security,
														 sSystemID,sSection,
														 tmpFieldDef))
					{
						bCompatible = false;
						break;
					}					
				}
			}

			return(bCompatible);

		}

		/// <summary>
		/// OK starts disabled and is enabled by the first change in the key rowset, the column
		/// rowset or the SELECTEDCOL field; nothing here disables it again.
		/// </summary>
		private void OnFieldChanged(object sender,DalteRia.FieldGenEventArgs e)
		{
			// Allow changing list order
			if (butOk.Enabled == false)
			{
				if ((e.FieldDef.RowsetDef.Name == "SYSTTABLEFK") ||
					(e.FieldDef.Name == "SELECTEDCOL") ||
					(e.FieldDef.RowsetDef.Name == "SYSTTABLEFKCOL"))
				{
					butOk.Enabled = true;
				};
			}

			if (fldFKNAMECASE != null)
			{
				if ((e.FldEvent == DalteRia.FldEvent.sdFldExit) && (((object)(e.FieldDef)) == ((object)(fldFKNAMECASE.FieldDef))))
				{
					// On leaving the name field, FKNAME receives the upper-case copy, e.g.
					// "fk_Order" becomes "FK_ORDER".
					m_rsTableFK.RowsetDef.FieldDefs["FKNAME"].Value = e.FieldDef.Value.ToUpper();
				}
			}
		}


		private void OnFieldValidChr(object sender,DalteRia.FieldGenEventArgs e)
		{
			string sValidChr = "$_%0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz";

			// Compared by reference, so only this dialog's name field is filtered.
			if (((object)e.FieldDef) == ((object)(fldFKNAMECASE.FieldDef)))
			{
				// The key is rejected unless a matching character is found; the loop ends at the
				// first match, e.g. '-' or a space is rejected.
				e.EventState = DalteRia.EventState.sdIncompleteData;
				for(int i=0;(i < sValidChr.Length) && (e.EventState == DalteRia.EventState.sdIncompleteData);i++)
				{
					// Check if character is valid
					if (sValidChr[i] == e.Character)
					{
						e.EventState = DalteRia.EventState.sdDefault;
					}
				}
			}
		}

		private void OnButOkClick(object sender, System.EventArgs e)
		{
			bool bOk = true;
			int i,iCurLine;
			string sFieldName,sMsg = String.Empty;

			//
			// Remarks : It's better to use an internal variable and set DialogResult prop.
			//			 ( MSDN says so ).
			//

			// The field selections must be finish
			m_rsTableFK.Select(true,false);

			// Only one missing field is reported and focused, and the name field is checked before
			// the related table.
			if (fldFKNAMECASE.FieldDef.IsNull || fldRELTABLENAME.FieldDef.IsNull)
			{
				// One or all of the require print field are missings
				sMsg = m_app.GetAtomText("FIELD_MANDATORY",DalteRia.AtomType.sdMsgText);
				bOk = false;
				if (fldFKNAMECASE.FieldDef.IsNull)
				{
					sMsg = m_app.Tool.FormatMessage(sMsg,fldFKNAMECASE.FieldDef.Prompt);
					fldFKNAMECASE.Select();
				}
				else
				{
					sMsg = m_app.Tool.FormatMessage(sMsg,fldRELTABLENAME.FieldDef.Prompt);
					fldRELTABLENAME.Select();
				}
				
			}

			// Fails when every column line is deleted, and also when there are no lines at all,
			// since 0 equals 0.
			if ((bOk == true) && (m_rsFKCol.DeletedLineCount == m_rsFKCol.LineCount))
			{
				sMsg = m_app.GetAtomText("FK_AT_LEAST_1_COL",DalteRia.AtomType.sdMsgText);
				bOk = false;
			}


			// Check if the FKNAME is unique
			if (bOk == true)
			{
				// The comparison trims both sides and ignores case, since FKNAME is stored as the
				// upper-case copy.
				sFieldName = fldFKNAMECASE.FieldDef.Value.Trim();
				i = 0;
				// SelectLine below moves the current line, so its index is saved and restored
				// after the scan.
				iCurLine = m_rsTableFK.CurrentLine;
				while((i < m_rsTableFK.LineCount) && (bOk == true) )
				{	
					if (i != iCurLine)
					{			
						// Select Line == Don't velidate modifications 
						m_rsTableFK.SelectLine(i,false,false);
						if (m_rsTableFK.LineState != DalteRia.LineState.sdDeletedLine)
						{
							// Case-insensitive after trimming, so "fk_a " on another line matches
							// "FK_A".
							if (String.Compare(sFieldName,fldFKNAMECASE.FieldDef.Value.Trim(),true) == 0)
							{
								// FK NAME not unique
								sMsg = m_app.GetAtomText("FK_NAME_NOT_UNIQUE",DalteRia.AtomType.sdMsgText);
                                fldFKNAMECASE.Select();
								bOk = false;
							}
						}
					}					

					i++;
				}

				// Check if selected line has changed
				if ((iCurLine != -1) && (m_rsTableFK.CurrentLine != iCurLine))
				{
					m_rsTableFK.SelectLine(iCurLine,false,false);
				}

			}

			if (bOk == false)
			{
                
				MessageBox.Show(sMsg,"Rep++ Studio",MessageBoxButtons.OK);
			}
			else
			{
				// The size check runs only after the other checks pass, and its result alone
				// decides whether the dialog may close.
				bOk = CheckOldSizeCompatibility();
			}

			m_bCanClose = bOk;
		}


		private void OnButCancelClick(object sender, System.EventArgs e)
		{
			// Reset edit fields
			m_rsTableFK.Select(true,false);

			// Reset values
			m_rsTableFK.CopyLineFrom(m_rsFKGhost,DalteRia.CopyFieldOpt.sdAllButInfrastructure,false,true);
			// The line state is restored too, so a line that was new or unmodified keeps that
			// state after Cancel.
			m_rsTableFK.LineState = m_rsFKGhost.LineState;
			m_rsFKCol.Select(false,true);
			// The column rowset is replaced by the snapshot, undoing moves made through the lists.
			m_rsFKCol.CopyFrom(m_rsFKColGhost,false,false);

			// Cancel always allows the close, even after a failed OK.
			m_bCanClose = true;
		}

		private void OnFormClosing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			e.Cancel = !m_bCanClose;
			
		}

		private void OnLvSelectedColSelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Up is enabled except on the first item, and Down except on the last.
			butUp.Enabled = (lvSelectedCol.GetCurrentItem() > 0);
			butDown.Enabled = (lvSelectedCol.GetCurrentItem() < lvSelectedCol.GetItemCount()-1);
		}


		private void OnLinkDescClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			fldFKDESC.FieldDef.PopupMemoEditor();
		}

		private void OnLinkAvailableColClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			FieldDef fldColName;
			string sSystemID,sSection;
			
			SCUtil.GetSystemAndSectionUsingEditor(m_repEditor,out sSystemID,out sSection);

			// Go to the current item in the list
			m_rsAvailCol.Select(false,false);
			fldColName = m_rsAvailCol.RowsetDef.FieldDefs["COLNAME"];

			// Opens the column dialog for the line currently selected in the available rowset.
			frmSingleRepEditor.ShowColumnDialog(this,m_repEditor,sSystemID,sSection,fldColName.Value);
		}

		private void OnLinkSelectedColClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			FieldDef fldColName;
			string sSystemID,sSection;
			
			SCUtil.GetSystemAndSectionUsingEditor(m_repEditor,out sSystemID,out sSection);

			// Go to the current item in the list
			m_rsFKCol.Select(false,false);
			fldColName = m_rsFKCol.RowsetDef.FieldDefs["COLNAME"];

			// Same as the available-column link, but for the line selected in the key's column
			// rowset.
			frmSingleRepEditor.ShowColumnDialog(this,m_repEditor,sSystemID,sSection,fldColName.Value);
		}
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTableFK));
            this.butOk = new System.Windows.Forms.Button();
            this.butLeft = new System.Windows.Forms.Button();
            this.butRight = new System.Windows.Forms.Button();
            this.staFKNAMECASE = new DalteRia.DalteRiaStat();
            this.fldFKNAMECASE = new DalteRia.DalteRiaField();
            this.staINDEXTYPE = new DalteRia.DalteRiaStat();
            this.fldFKTYPE = new DalteRia.DalteRiaField();
            this.fldFKDESC = new DalteRia.DalteRiaField();
            this.butDown = new System.Windows.Forms.Button();
            this.butUp = new System.Windows.Forms.Button();
            this.butCancel = new System.Windows.Forms.Button();
            this.linkSelectedCol = new System.Windows.Forms.LinkLabel();
            this.linkAvailableCol = new System.Windows.Forms.LinkLabel();
            this.fldRELTABLENAME = new DalteRia.DalteRiaField();
            this.staLinkFKDESC = new DalteRia.Toolkit.Window.FldLinkLabel();
            this.staRELTABLENAME = new DalteRia.DalteRiaStat();
            this.lvSelectedCol = new DalteRia.Toolkit.Window.ListViewRowset();
            this.lvAvailableCol = new DalteRia.Toolkit.Window.ListViewRowset();
            this.fldFKSDESC = new DalteRia.DalteRiaField();
            this.staFKSDESC = new DalteRia.DalteRiaStat();
            this.SuspendLayout();
            // 
            // butOk
            // 
            this.butOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.butOk.Enabled = false;
            this.butOk.Location = new System.Drawing.Point(584, 16);
            this.butOk.Name = "butOk";
            this.butOk.Size = new System.Drawing.Size(80, 24);
            this.butOk.TabIndex = 18;
            this.butOk.Text = "OK";
            this.butOk.Click += new System.EventHandler(this.OnButOkClick);
            // 
            // butLeft
            // 
            this.butLeft.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.butLeft.Image = ((System.Drawing.Image)(resources.GetObject("butLeft.Image")));
            this.butLeft.Location = new System.Drawing.Point(272, 277);
            this.butLeft.Name = "butLeft";
            this.butLeft.Size = new System.Drawing.Size(48, 24);
            this.butLeft.TabIndex = 12;
            // 
            // butRight
            // 
            this.butRight.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.butRight.Image = ((System.Drawing.Image)(resources.GetObject("butRight.Image")));
            this.butRight.Location = new System.Drawing.Point(272, 349);
            this.butRight.Name = "butRight";
            this.butRight.Size = new System.Drawing.Size(48, 24);
            this.butRight.TabIndex = 13;
            // 
            // staFKNAMECASE
            // 
            this.staFKNAMECASE.AtomType = DalteRia.AtomType.sdComponentText;
            this.staFKNAMECASE.ControlType = DalteRia.CtlType.sdControl;
            this.staFKNAMECASE.FieldName = "FKNAMECASE";
            this.staFKNAMECASE.Location = new System.Drawing.Point(16, 19);
            this.staFKNAMECASE.Name = "staFKNAMECASE";
            this.staFKNAMECASE.Prefix = false;
            this.staFKNAMECASE.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.sdRequired;
            this.staFKNAMECASE.RowsetName = "SYSTTABLEFK";
            this.staFKNAMECASE.Size = new System.Drawing.Size(72, 16);
            this.staFKNAMECASE.TabIndex = 0;
            this.staFKNAMECASE.TabStop = false;
            this.staFKNAMECASE.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // fldFKNAMECASE
            // 
            this.fldFKNAMECASE.BackColor = System.Drawing.SystemColors.Window;
            this.fldFKNAMECASE.DropDownWidth = 380;
            this.fldFKNAMECASE.FieldName = "FKNAMECASE";
            this.fldFKNAMECASE.Location = new System.Drawing.Point(88, 16);
            this.fldFKNAMECASE.Name = "fldFKNAMECASE";
            this.fldFKNAMECASE.RowsetName = "SYSTTABLEFK";
            this.fldFKNAMECASE.Size = new System.Drawing.Size(380, 22);
            this.fldFKNAMECASE.TabIndex = 1;
            // 
            // staINDEXTYPE
            // 
            this.staINDEXTYPE.AtomType = DalteRia.AtomType.sdComponentText;
            this.staINDEXTYPE.ControlType = DalteRia.CtlType.sdControl;
            this.staINDEXTYPE.FieldName = "FKTYPE";
            this.staINDEXTYPE.Location = new System.Drawing.Point(16, 48);
            this.staINDEXTYPE.Name = "staINDEXTYPE";
            this.staINDEXTYPE.Prefix = false;
            this.staINDEXTYPE.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.sdMandatory;
            this.staINDEXTYPE.RowsetName = "SYSTTABLEFK";
            this.staINDEXTYPE.Size = new System.Drawing.Size(72, 16);
            this.staINDEXTYPE.TabIndex = 2;
            this.staINDEXTYPE.TabStop = false;
            this.staINDEXTYPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // fldFKTYPE
            // 
            this.fldFKTYPE.BackColor = System.Drawing.SystemColors.Window;
            this.fldFKTYPE.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fldFKTYPE.DropDownWidth = 216;
            this.fldFKTYPE.FieldName = "FKTYPE";
            this.fldFKTYPE.Location = new System.Drawing.Point(88, 45);
            this.fldFKTYPE.Name = "fldFKTYPE";
            this.fldFKTYPE.RowsetName = "SYSTTABLEFK";
            this.fldFKTYPE.Size = new System.Drawing.Size(216, 22);
            this.fldFKTYPE.TabIndex = 3;
            // 
            // fldFKDESC
            // 
            this.fldFKDESC.AutoHScroll = false;
            this.fldFKDESC.AutoVScroll = true;
            this.fldFKDESC.BackColor = System.Drawing.SystemColors.Window;
            this.fldFKDESC.DropDownWidth = 488;
            this.fldFKDESC.FieldName = "FKDESC";
            this.fldFKDESC.Location = new System.Drawing.Point(88, 132);
            this.fldFKDESC.Multiline = true;
            this.fldFKDESC.Name = "fldFKDESC";
            this.fldFKDESC.RowsetName = "SYSTTABLEFK";
            this.fldFKDESC.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.fldFKDESC.Size = new System.Drawing.Size(488, 56);
            this.fldFKDESC.TabIndex = 9;
            // 
            // butDown
            // 
            this.butDown.Image = ((System.Drawing.Image)(resources.GetObject("butDown.Image")));
            this.butDown.Location = new System.Drawing.Point(584, 266);
            this.butDown.Name = "butDown";
            this.butDown.Size = new System.Drawing.Size(30, 30);
            this.butDown.TabIndex = 17;
            // 
            // butUp
            // 
            this.butUp.Image = ((System.Drawing.Image)(resources.GetObject("butUp.Image")));
            this.butUp.Location = new System.Drawing.Point(584, 229);
            this.butUp.Name = "butUp";
            this.butUp.Size = new System.Drawing.Size(30, 30);
            this.butUp.TabIndex = 16;
            // 
            // butCancel
            // 
            this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.butCancel.Location = new System.Drawing.Point(584, 48);
            this.butCancel.Name = "butCancel";
            this.butCancel.Size = new System.Drawing.Size(80, 24);
            this.butCancel.TabIndex = 19;
            this.butCancel.Text = "Cancel";
            this.butCancel.Click += new System.EventHandler(this.OnButCancelClick);
            // 
            // linkSelectedCol
            // 
            this.linkSelectedCol.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkSelectedCol.Location = new System.Drawing.Point(340, 210);
            this.linkSelectedCol.Name = "linkSelectedCol";
            this.linkSelectedCol.Size = new System.Drawing.Size(128, 16);
            this.linkSelectedCol.TabIndex = 14;
            this.linkSelectedCol.TabStop = true;
            this.linkSelectedCol.Text = "Colonnes séléctionnées";
            this.linkSelectedCol.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnLinkSelectedColClicked);
            // 
            // linkAvailableCol
            // 
            this.linkAvailableCol.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkAvailableCol.Location = new System.Drawing.Point(16, 210);
            this.linkAvailableCol.Name = "linkAvailableCol";
            this.linkAvailableCol.Size = new System.Drawing.Size(128, 16);
            this.linkAvailableCol.TabIndex = 10;
            this.linkAvailableCol.TabStop = true;
            this.linkAvailableCol.Text = "Colonnes disponibles";
            this.linkAvailableCol.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnLinkAvailableColClicked);
            // 
            // fldRELTABLENAME
            // 
            this.fldRELTABLENAME.BackColor = System.Drawing.SystemColors.Window;
            this.fldRELTABLENAME.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fldRELTABLENAME.ControlType = DalteRia.CtlType.sdChoiceList;
            this.fldRELTABLENAME.DropDownWidth = 384;
            this.fldRELTABLENAME.FieldName = "RELTABLENAME";
            this.fldRELTABLENAME.Location = new System.Drawing.Point(88, 74);
            this.fldRELTABLENAME.Name = "fldRELTABLENAME";
            this.fldRELTABLENAME.RowsetName = "SYSTTABLEFK";
            this.fldRELTABLENAME.SelectedIndex = 0;
            this.fldRELTABLENAME.Size = new System.Drawing.Size(384, 22);
            this.fldRELTABLENAME.TabIndex = 5;
            // 
            // staLinkFKDESC
            // 
            this.staLinkFKDESC.BindVisible = true;
            this.staLinkFKDESC.FieldFullName = new DalteRia.Toolkit.FldFullName("SYSTTABLEFK", "FKDESC");
            this.staLinkFKDESC.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.staLinkFKDESC.Location = new System.Drawing.Point(16, 132);
            this.staLinkFKDESC.Name = "staLinkFKDESC";
            this.staLinkFKDESC.RequiredMode = DalteRia.Toolkit.Window.FldLabel.RequiredModeE.sdMandatory;
            this.staLinkFKDESC.Size = new System.Drawing.Size(72, 16);
            this.staLinkFKDESC.TabIndex = 8;
            this.staLinkFKDESC.TabStop = true;
            this.staLinkFKDESC.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnLinkDescClicked);
            // 
            // staRELTABLENAME
            // 
            this.staRELTABLENAME.AtomType = DalteRia.AtomType.sdComponentText;
            this.staRELTABLENAME.ControlType = DalteRia.CtlType.sdControl;
            this.staRELTABLENAME.FieldName = "RELTABLENAME";
            this.staRELTABLENAME.Location = new System.Drawing.Point(16, 77);
            this.staRELTABLENAME.Name = "staRELTABLENAME";
            this.staRELTABLENAME.Prefix = false;
            this.staRELTABLENAME.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.sdMandatory;
            this.staRELTABLENAME.RowsetName = "SYSTTABLEFK";
            this.staRELTABLENAME.Size = new System.Drawing.Size(72, 16);
            this.staRELTABLENAME.TabIndex = 4;
            this.staRELTABLENAME.TabStop = false;
            this.staRELTABLENAME.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // lvSelectedCol
            // 
            this.lvSelectedCol.AutoMoveAllowed = false;
            this.lvSelectedCol.AutoRenumField = null;
            this.lvSelectedCol.AutoRenumIncrement = 10;
            this.lvSelectedCol.AutoSort = false;
            this.lvSelectedCol.DownButton = null;
            this.lvSelectedCol.FullRowSelect = true;
            this.lvSelectedCol.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvSelectedCol.HideSelection = false;
            this.lvSelectedCol.IsUserFlagFieldShown = true;
            this.lvSelectedCol.KeySearch = true;
            this.lvSelectedCol.Location = new System.Drawing.Point(336, 229);
            this.lvSelectedCol.MaxColumnSize = 40;
            this.lvSelectedCol.MinColumnSize = 5;
            this.lvSelectedCol.MultiSelect = false;
            this.lvSelectedCol.Name = "lvSelectedCol";
            this.lvSelectedCol.Rowset = null;
            this.lvSelectedCol.RowsetDef = null;
            this.lvSelectedCol.SelectedItem = null;
            this.lvSelectedCol.ShadeColor = System.Drawing.Color.WhiteSmoke;
            this.lvSelectedCol.Size = new System.Drawing.Size(240, 240);
            this.lvSelectedCol.SizeMethod = DalteRia.Toolkit.Window.ListViewBase.SizeMethodE.sdRowsetDef;
            this.lvSelectedCol.TabIndex = 15;
            this.lvSelectedCol.UpButton = null;
            this.lvSelectedCol.UseCompatibleStateImageBehavior = false;
            this.lvSelectedCol.View = System.Windows.Forms.View.Details;
            this.lvSelectedCol.SelectedIndexChanged += new System.EventHandler(this.OnLvSelectedColSelectedIndexChanged);
            // 
            // lvAvailableCol
            // 
            this.lvAvailableCol.AutoMoveAllowed = false;
            this.lvAvailableCol.AutoRenumField = null;
            this.lvAvailableCol.AutoRenumIncrement = 10;
            this.lvAvailableCol.AutoSort = false;
            this.lvAvailableCol.DownButton = null;
            this.lvAvailableCol.FullRowSelect = true;
            this.lvAvailableCol.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvAvailableCol.HideSelection = false;
            this.lvAvailableCol.IsUserFlagFieldShown = true;
            this.lvAvailableCol.KeySearch = true;
            this.lvAvailableCol.Location = new System.Drawing.Point(16, 229);
            this.lvAvailableCol.MaxColumnSize = 40;
            this.lvAvailableCol.MinColumnSize = 5;
            this.lvAvailableCol.MultiSelect = false;
            this.lvAvailableCol.Name = "lvAvailableCol";
            this.lvAvailableCol.Rowset = null;
            this.lvAvailableCol.RowsetDef = null;
            this.lvAvailableCol.SelectedItem = null;
            this.lvAvailableCol.ShadeColor = System.Drawing.Color.WhiteSmoke;
            this.lvAvailableCol.Size = new System.Drawing.Size(240, 240);
            this.lvAvailableCol.SizeMethod = DalteRia.Toolkit.Window.ListViewBase.SizeMethodE.sdRowsetDef;
            this.lvAvailableCol.TabIndex = 11;
            this.lvAvailableCol.UpButton = null;
            this.lvAvailableCol.UseCompatibleStateImageBehavior = false;
            this.lvAvailableCol.View = System.Windows.Forms.View.Details;
            // 
            // fldFKSDESC
            // 
            this.fldFKSDESC.BackColor = System.Drawing.SystemColors.Window;
            this.fldFKSDESC.DropDownWidth = 380;
            this.fldFKSDESC.FieldName = "FKSDESC";
            this.fldFKSDESC.Location = new System.Drawing.Point(88, 102);
            this.fldFKSDESC.Name = "fldFKSDESC";
            this.fldFKSDESC.RowsetName = "SYSTTABLEFK";
            this.fldFKSDESC.Size = new System.Drawing.Size(488, 22);
            this.fldFKSDESC.TabIndex = 7;
            // 
            // staFKSDESC
            // 
            this.staFKSDESC.AtomType = DalteRia.AtomType.sdComponentText;
            this.staFKSDESC.ControlType = DalteRia.CtlType.sdControl;
            this.staFKSDESC.FieldName = "FKSDESC";
            this.staFKSDESC.Location = new System.Drawing.Point(16, 105);
            this.staFKSDESC.Name = "staFKSDESC";
            this.staFKSDESC.Prefix = false;
            this.staFKSDESC.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.sdMandatory;
            this.staFKSDESC.RowsetName = "SYSTTABLEFK";
            this.staFKSDESC.Size = new System.Drawing.Size(72, 16);
            this.staFKSDESC.TabIndex = 6;
            this.staFKSDESC.TabStop = false;
            this.staFKSDESC.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // frmTableFK
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.butCancel;
            this.ClientSize = new System.Drawing.Size(674, 481);
            this.Controls.Add(this.fldFKSDESC);
            this.Controls.Add(this.staFKSDESC);
            this.Controls.Add(this.lvAvailableCol);
            this.Controls.Add(this.lvSelectedCol);
            this.Controls.Add(this.staRELTABLENAME);
            this.Controls.Add(this.fldRELTABLENAME);
            this.Controls.Add(this.fldFKDESC);
            this.Controls.Add(this.fldFKTYPE);
            this.Controls.Add(this.fldFKNAMECASE);
            this.Controls.Add(this.staINDEXTYPE);
            this.Controls.Add(this.staFKNAMECASE);
            this.Controls.Add(this.staLinkFKDESC);
            this.Controls.Add(this.linkSelectedCol);
            this.Controls.Add(this.linkAvailableCol);
            this.Controls.Add(this.butCancel);
            this.Controls.Add(this.butDown);
            this.Controls.Add(this.butUp);
            this.Controls.Add(this.butRight);
            this.Controls.Add(this.butLeft);
            this.Controls.Add(this.butOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmTableFK";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "frmTableFK";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.OnFormClosing);
            this.ResumeLayout(false);

        }
	}
}
