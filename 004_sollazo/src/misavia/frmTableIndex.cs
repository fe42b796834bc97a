/*
 * A modal dialog edits one index line of a table's index rowset together with that index's child
 * rowset of columns. The constructor copies the line and its columns into temporary rowsets so
 * that Cancel can restore them. It then builds a rowset of the table columns not yet used by the
 * index and binds the index columns to a grid through a node handler. The left and right buttons
 * move lines between these two rowsets and renumber COLPOS in steps of 10. OK validates the input
 * and stores the outcome in m_bCanClose, which the Closing handler reads to decide whether the
 * form may close.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using System.Resources;

using DalteRia;
using DalteRia.Toolkit;
using DalteRia.Toolkit.Window;
using DalteRia.Toolkit.Window.Ext;
using DalteRia.Framework.Window;
using DalteRia.Framework.Window.Ext;

namespace misavia
{
	/// <summary>
	/// Summary description for frmTableIndex.
	/// </summary>
	public class frmTableIndex : System.Windows.Forms.Form
	{
		private DalteRia.DalteRiaStat staINDEXNAMECASE;
		private DalteRia.DalteRiaField fldINDEXNAMECASE;
		private DalteRia.DalteRiaStat staINDEXTYPE;
		private System.Windows.Forms.Button butOk;
		private System.Windows.Forms.Button butLeft;
		private System.Windows.Forms.Button butRight;
		private DalteRia.DalteRiaStat staINDEXSDESC;
		private DalteRia.DalteRiaField fldINDEXDESC;
		private System.Windows.Forms.Button butDown;
		private System.Windows.Forms.Button butUp;
		private System.Windows.Forms.DataGrid dgSelectedCol;
		private System.Windows.Forms.Button butCancel;
		private DalteRia.DalteRiaField fldINDEXTYPE;
		private System.Windows.Forms.LinkLabel linkSelectedCol;
		private System.Windows.Forms.LinkLabel linkAvailableCol;
		private DalteRia.Toolkit.Window.ListViewRowset lvAvailableCol;

		/// <summary>
		/// Taken from the index rowset. It supplies message texts and the application-wide field
		/// events that the constructor subscribes to and Dispose unsubscribes from.
		/// </summary>
		private DalteRia.Application m_app;
		private DalteRia.Framework.Window.Ext.frmBaseSBEditor m_repEditor;

		/// <summary>
		/// Supplied by the caller and shared with it, so Dispose detaches its rowset and grid
		/// rather than disposing it.
		/// </summary>
		private RowsetTreeDefNodeHandler m_NodeIndCol;

		private Rowset m_rsTableInd;		// navigation pointer for sdMainForm
		/// <summary>
		/// The first child rowset of the index rowset. Its lines are the index columns, with COLPOS
		/// giving their order and ORDERTYPE their sort direction.
		/// </summary>
		private Rowset m_rsIndCol;
		/// <summary>
		/// A temporary rowset created from the same RowsetDef as m_rsIndCol. It holds the table
		/// columns that are not in the index, and Dispose deletes it.
		/// </summary>
		private Rowset m_rsAvailCol;		// same format as m_rsIndCol

		/// <summary>
		/// Its codes, read with GetCode, are compared against COLNAME values.
		/// </summary>
		private ChoiceList m_lstTableCol;

		/// <summary>
		/// A one-line snapshot of the index line as it was when the form opened, including its line
		/// state. Cancel copies it back.
		/// </summary>
		private Rowset m_rsIndGhost;
		/// <summary>
		/// A full copy of the index column lines, which Cancel copies back over m_rsIndCol.
		/// </summary>
		private Rowset m_rsIndColGhost;
		
		// for closing validation
		private bool m_bCanClose;

		private DalteRia.Toolkit.Window.FldLinkLabel staLinkINDEXDESC;
		private DalteRia.DalteRiaField fldINDEXSDESC;

		private System.ComponentModel.IContainer components = null;
		
		

		public frmTableIndex()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The snapshots are taken after the columns are sorted and before either list is filled,
		/// so Cancel restores exactly what the form first showed.
		/// </summary>
		public frmTableIndex(DalteRia.Framework.Window.Ext.frmBaseSBEditor repEditor, 
			                           Rowset rsTableInd, 
			                           RowsetTreeDefNodeHandler nodeIndCol,
									   ChoiceList lstTableCol,
				                       frmRepEditorChildTable.FormCmdE eCmd)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		
			// init member vars
			m_repEditor = repEditor;
			m_NodeIndCol = nodeIndCol;
			m_rsTableInd = rsTableInd;
			m_lstTableCol = lstTableCol;
			// Child rowset 0 must be the index columns; every later step depends on this.
			m_rsIndCol = m_rsTableInd.ChildRowsets[0];
			m_bCanClose = true;

			// init sorted form for index columns
			if (m_rsIndCol.LineCount > 0)
			{
				// Orders the lines by COLPOS so the grid opens in column-position order.
				m_rsIndCol.Sort("COLPOS",false);
			}

			// init table search tool node handler
			m_NodeIndCol.Rowset = null;				// avoid crash on link labels re-assignment
			m_NodeIndCol.Rowset = m_rsIndCol;		// associate the two columns listview to the rowset

			// set member vars
			m_app = m_rsTableInd.Application;

			// init escape rowsets
			m_rsIndGhost = m_rsTableInd.RowsetDef.Rowsets.Create(RowsetType.sdRowsetTmp);
			m_rsIndGhost.AddBlankLine();
			// Copying the values does not carry the line state, so the next line copies it
			// separately. Without it Cancel could not restore the new or modified status.
			m_rsIndGhost.CopyLineFrom(m_rsTableInd, CopyFieldOpt.sdCopyAll, false, false);
			m_rsIndGhost.LineState = m_rsTableInd.LineState;

			m_rsIndColGhost = m_rsIndCol.RowsetDef.Rowsets.Create(RowsetType.sdRowsetTmp);
			m_rsIndColGhost.CopyFrom(m_rsIndCol);

			// initialize lists
			m_rsTableInd.Select(false, true);		// make a given line the one that is selected and deselect any previously selected line
			m_rsAvailCol = m_rsIndCol.RowsetDef.Rowsets.Create(RowsetType.sdRowsetTmp);
			// The available list must be filled first. It hides ORDERTYPE on the RowsetDef it
			// shares with the index columns, and InitSelectedColListv makes ORDERTYPE visible
			// again for the grid.
			InitAvailableColListv();
			InitSelectedColListv();

			// set captions
			SCUtil.SetControlText(m_app, butCancel, linkAvailableCol, linkSelectedCol, this);
			// Add and duplicate share the create caption; every other command gets the modify
			// caption.
			if (eCmd == frmRepEditorChildTable.FormCmdE.sdFormAdd
				|| eCmd == frmRepEditorChildTable.FormCmdE.sdFormDuplicate)
			{
				this.Text = m_app.GetAtomText("CREATE_INDEX", AtomType.sdText);
			}
			else
			{
				this.Text = m_app.GetAtomText("MODIFY_INDEX", AtomType.sdText);
			}

			// wire on change handler
			m_app.FldChange += new FldChangeEventHandler(OnFieldChanged);

			// wire on keypress handler
			m_app.FldValidChr += new FldValidChrEventHandler(OnFieldValidChr);

			// wire available columns listview event handlers
			lvAvailableCol.SelectedIndexChanged += new System.EventHandler(OnAvailableSelectedIndexChanged);

			// init style
			dgSelectedCol.TableStyles[0].AllowSorting = false;
			dgSelectedCol.TableStyles[0].RowHeadersVisible = false;
			// The column style names must match field names of the index column rowset.
			dgSelectedCol.TableStyles[0].GridColumnStyles["COLNAME"].Width = 166;
			dgSelectedCol.TableStyles[0].GridColumnStyles["ORDERTYPE"].Width = 70;
			dgSelectedCol.TableStyles[0].SelectionBackColor = System.Drawing.Color.FromArgb(49, 106, 197);

		}

		// Dispose
		protected override void Dispose( bool bDisposing )
		{
			// The handlers are attached to the application object rather than to this form. If
			// they were not removed, field changes elsewhere would keep calling into a disposed
			// form.
			if (bDisposing)
			{
				// unwire on change handler
				m_app.FldChange -= new FldChangeEventHandler(OnFieldChanged);

				// unwire on keypress handler
				m_app.FldValidChr -= new FldValidChrEventHandler(OnFieldValidChr);

				if (components != null)
				{
					components.Dispose();
				}

				// Each temporary rowset is deleted and its field set to null, so a second Dispose
				// skips it.
				if (m_rsIndGhost != null)
				{
					m_rsIndGhost.Delete();
					m_rsIndGhost = null;
				}

				if (m_rsIndColGhost != null)
				{
					m_rsIndColGhost.Delete();
					m_rsIndColGhost = null;
				}

				if (m_rsAvailCol != null)
				{
					m_rsAvailCol.Delete();
					m_rsAvailCol = null;
				}

				// free table search node handler object
				if (m_NodeIndCol != null)
				{
					m_NodeIndCol.Rowset = null;				// avoid crash on link labels re-assignment
					m_NodeIndCol.DataGrid = null;		// this will make the associated columns listview objects doesn't wire on MakeLinks event
				}
			}

			base.Dispose( bDisposing );
		}

		/// <summary>
		/// Fills the available list with every table column whose name matches no undeleted index
		/// column line. For example, if the index holds B at COLPOS 30 and the table has A, B and
		/// C, then A gets 40 and C gets 50. A column deleted from the index earlier in this session
		/// counts as available again.
		/// </summary>
		private void InitAvailableColListv()
		{
			m_rsAvailCol.Select();

			// get the bigger position in index columns rowset
			int nLine, nRemovedLine;
			int nBiggerPos = SCUtil.GetMaxNumFieldValueI(m_rsIndCol, "COLPOS");

			FieldDef fldPos = m_rsAvailCol.RowsetDef.FieldDefs["COLPOS"];
			// fldName comes from the RowsetDef shared by both rowsets, so its value follows
			// whichever rowset was selected last. The Select calls before each read and write are
			// what aim it at the right rowset.
			FieldDef fldName = m_rsAvailCol.RowsetDef.FieldDefs["COLNAME"];

			// run throw the table columns
			for (nLine = 0; nLine < m_lstTableCol.Count; nLine++)	
			{
				string strName = m_lstTableCol.GetCode(nLine);

				// run throw the rowset to detect if the current table columns is NOT already present
				m_rsIndCol.Select();
				for (nRemovedLine = 0; nRemovedLine < m_rsIndCol.LineCount; nRemovedLine++)
				{
					if (m_rsIndCol.ThisLineState(nRemovedLine) != LineState.sdLineDeleted)
					{
						
						m_rsIndCol.SelectLine(nRemovedLine);
						if (fldName.Value == strName)
						{
							break;
						}
					}
				}
				// The inner loop ran to the end without a break, so no undeleted index line uses
				// this name.
				if (nRemovedLine == m_rsIndCol.LineCount)
				{
					m_rsAvailCol.Select();
					m_rsAvailCol.AddBlankLine(true);	// first add: reset line state

					nBiggerPos += 10;
					fldPos.Value = Convert.ToString(nBiggerPos);
					fldName.Value = strName;
				}
			}

			lvAvailableCol.MaxColumnSize = 25;	// default value

			m_rsAvailCol.RowsetDef.FieldDefs["ORDERTYPE"].IsVisible = false;
			lvAvailableCol.RowsetDef = m_rsAvailCol.RowsetDef;

			lvAvailableCol.Fill(m_rsAvailCol, false);	// reset lines highlights

			// update buttons visible state
			butLeft.Enabled = !(lvAvailableCol.SelectedItems.Count == 0);
		}
		/// <summary>
		/// Binds the index columns to the grid. The node handler allows insert and delete, and the
		/// up and down buttons reorder lines while renumbering COLPOS in steps of 10.
		/// </summary>
		private void InitSelectedColListv()
		{
			m_rsIndCol.Select();

			// init
			m_rsIndCol.RowsetDef.FieldDefs["ORDERTYPE"].IsVisible = true;
			m_NodeIndCol.AllowDelete = sdAllow.sdAYes;
			m_NodeIndCol.AllowInsert = sdAllow.sdAYes;

			m_NodeIndCol.DataGrid = dgSelectedCol;; // assign columns listview object to the navigation node handler object
			GridDataTable gridData = m_NodeIndCol.SCGridDataTable;
			gridData.DownButton = butDown;
			gridData.UpButton = butUp;
			gridData.AutoRenumIncrement = 10;
			gridData.AutoRenumField = m_rsIndCol.RowsetDef.FieldDefs["COLPOS"];
			gridData.Refresh();
			// Enabled while at least one undeleted index column remains.
			butRight.Enabled = !(m_rsIndCol.UndelLineCount == 0);
		}
	
		// provoke database refresh and update all controls that are concerned
		private void RefreshListsv()
		{
			// update right up/down arrow buttons and grid
			m_rsIndCol.Select();
			m_NodeIndCol.SCGridDataTable.Refresh(); // may fail if the user has deleted table, column or link
			butRight.Enabled = !(m_rsIndCol.UndelLineCount == 0);

			// update left buttons
			m_rsAvailCol.Select();
			lvAvailableCol.Fill(m_rsAvailCol, true);	// do NOT reset newly selected line highlights
			butLeft.Enabled = !(lvAvailableCol.SelectedItems.Count == 0);
		}

		/// <summary>
		/// Called when the form attempt to close.
		/// If nothing associated with the right window modality has changed, 
		/// returns true, else returns false and display appropriate modality selection form.
		/// The method also update the table assistant on screen.
		/// </summary>
		/// <returns>True if the form may close, false otherwise</returns>
		protected virtual bool CheckOldSizeCompatibility()
		{
			// Checks every changed field of the index rowset and stops at the first one the size
			// check rejects. m_repEditor must be a frmEditor whose MainForm is a frmMain, because
			// its Security is passed to the check.
			FieldDefs fldDefs = m_rsTableInd.RowsetDef.FieldDefs;

			bool bIsCanClose = true;
			frmMain form;
			string strSystem;
			string strSection;

			foreach (FieldDef fldDef in fldDefs)
			{
				if (fldDef.IsChanged)
				{
					SCUtil.GetSystemAndSectionUsingEditor(m_repEditor, out strSystem, out strSection);
					form = ((DalteRia.Toolkit.Window.Ext.frmEditor) m_repEditor).MainForm as frmMain;
					if (!SCUtil.CheckOldSizeCompatibility(form.Security, strSystem, strSection, fldDef))
					{
						bIsCanClose = false;
						break;
					}
				}
			}
			return bIsCanClose;
		}
		
		/// <summary>
		/// Moves each selected available column into the index. The list allows a single selection,
		/// so this is at most one column.
		/// </summary>
		private void AddIndex()
		{
			FieldDef fldPos = m_rsIndCol.RowsetDef.FieldDefs["COLPOS"];
			FieldDef fldOrder = m_rsIndCol.RowsetDef.FieldDefs["ORDERTYPE"];
			foreach (ListViewLineItem lvi in lvAvailableCol.SelectedItems)
			{
				// retrieve column
				m_rsAvailCol.Select();
				// List items hold bookmarks rather than line numbers, so the bookmark is converted
				// to the current line.
				int nAvailCol = m_rsAvailCol.LineFromBookmark(lvi.LineBookmark);
				m_rsAvailCol.SelectLine(nAvailCol);
		
				// add one child
				m_rsIndCol.Select();
				m_rsIndCol.AddBlankLine();
				// This copy also brings over the COLPOS that the available line was given. The
				// next lines replace it.
				m_rsIndCol.CopyLineFrom(m_rsAvailCol, CopyFieldOpt.sdCopyFieldDef);

				// number the order
				int nNewPos = SCUtil.GetMaxNumFieldValueI(m_rsIndCol, "COLPOS") + 10;
				fldPos.Value = nNewPos.ToString();
				fldOrder.Value = "1";

				// delete line from available list
				m_rsAvailCol.Select();
				m_rsAvailCol.LineState = LineState.sdLineNew;
				m_rsAvailCol.DeleteLine();
			}

			RefreshListsv();

			// update selected columns list and navigation
			m_rsIndCol.Select();
		}
		private void OnButLeftClick(object sender, System.EventArgs e)
		{
			AddIndex();
		}
		/// <summary>
		/// Moves the grid's current index column back to the available list, keeping its COLPOS.
		/// With no current line nothing moves, but the lists are still refreshed.
		/// </summary>
		private void RemoveIndex()
		{
			// retrieve column
			m_rsIndCol.Select();
			if (m_rsIndCol.CurrentLine != -1)
			{
				// one child will be unselected
				m_rsAvailCol.Select();
				m_rsAvailCol.AddBlankLine();
				m_rsAvailCol.CopyLineFrom(m_rsIndCol, CopyFieldOpt.sdCopyFieldDef);

				// one child will be deleted
				m_rsIndCol.Select();
				m_rsIndCol.DeleteLine();
			}

			dgSelectedCol.Select();
			RefreshListsv();
		}
		private void OnButRightClick(object sender, System.EventArgs e)
		{
			RemoveIndex();
		}

		/// <summary>
		/// The OK button has DialogResult OK, so a click also starts closing the form. This handler
		/// decides whether OnFormClosing lets that close go through. The checks run in a fixed
		/// order, and only the first failure is reported.
		/// </summary>
		private void OnButOkClick(object sender, System.EventArgs e)
		{
			// start by checking form modified data validity

			bool bIsCanClose = true;
			int nLine;
			string strMessage = string.Empty;

			// operate on index list to detect doubloon name
			// NOTE: the check is still valid when the type is PK; the answer engine rely on cursor property,
			// not index property; but we rule this case out because it violates database coherence not needed
			m_rsTableInd.Select(true);
			if (fldINDEXNAMECASE.FieldDef.IsNull)
			{
				strMessage = m_app.GetAtomText("FIELD_MANDATORY", AtomType.sdMessage);
				strMessage = m_app.Tool.FormatMessage(strMessage, fldINDEXNAMECASE.FieldDef.Prompt);
				fldINDEXNAMECASE.Select();
				bIsCanClose = false;

			}
			else if (m_rsIndCol.LineCount == m_rsIndCol.DeletedLineCount)
			{
				// This also covers an empty rowset, where both counts are 0.
				strMessage = m_app.GetAtomText("INDEX_AT_LEAST_1_COL", AtomType.sdMessage);
				bIsCanClose = false;
			}
			else
			{
				// The name is trimmed, and the comparison below ignores case, so "Idx1 " and
				// "IDX1" conflict.
				string strName = fldINDEXNAMECASE.FieldDef.Value.Trim();
				string strType = fldINDEXTYPE.FieldDef.Value;
				int nCurLine = m_rsTableInd.CurrentLine;

				// run throw rowset index list
				for (nLine = 0; nLine < m_rsTableInd.LineCount && bIsCanClose; nLine++)
				{
					if(nLine != nCurLine)
					{
						m_rsTableInd.SelectLine(nLine);
						// Deleted index lines take no part in either check.
						if(m_rsTableInd.LineState != LineState.sdLineDeleted)
						{
							if (string.Compare(strName, fldINDEXNAMECASE.FieldDef.Value.Trim(), true) == 0)
							{
								strMessage = m_app.GetAtomText("INDEX_NAME_NOT_UNIQUE", AtomType.sdMessage);
								fldINDEXNAMECASE.Select();
								bIsCanClose = false;
							}
							else if (strType == "3"		// primary key
								&& fldINDEXTYPE.FieldDef.Value == "3")
							{
								// Only one index line whose type value is "3" is accepted across
								// the table's index lines.
								strMessage = m_app.GetAtomText("INDEX_TOO_MANY_PRIM_KEY", AtomType.sdMessage);
								fldINDEXTYPE.Select();
								bIsCanClose = false;
							}
						}
					}
				}

				// restore the edited line
				if (m_rsTableInd.CurrentLine != nCurLine)
				{
					// Scanning moved the current line of the index rowset, so the edited line is
					// selected again.
					m_rsTableInd.SelectLine(nCurLine);
				}
			}
			if (! bIsCanClose)
			{
				// NOTE: with Rep++ Studio 1.5, MessageBox is used directly instead of SCUtil.ShowMessageBox
				// because of a bug that crash access of Opersys property 
				MessageBox.Show(strMessage, @"Rep++ Studio", MessageBoxButtons.OK);
			}
			else
			{
				// The size check runs only when all the checks above have passed.
				bIsCanClose = CheckOldSizeCompatibility();
			}

			m_bCanClose = bIsCanClose;
		}
		/// <summary>
		/// Restores the index line, its line state and all of its column lines from the snapshots,
		/// then allows the close that the button's Cancel DialogResult starts.
		/// </summary>
		private void OnButCancelClick(object sender, System.EventArgs e)
		{
			m_rsTableInd.Select(true);
			m_rsTableInd.CopyLineFrom(m_rsIndGhost, CopyFieldOpt.sdCopyLongChar, false, true);
			m_rsTableInd.LineState = m_rsIndGhost.LineState;
			
			m_rsIndCol.CopyFrom(m_rsIndColGhost);

			m_bCanClose = true;
		}

		/// <summary>
		/// Turns on the OK button at the first change to any field in the two index rowsets; it
		/// then stays enabled. Typed name text is mirrored in upper case into INDEXNAME, so "myIdx"
		/// becomes "MYIDX".
		/// </summary>
		private void OnFieldChanged(object sender, FieldGenEventArgs e)
		{
			if (!butOk.Enabled 
				&& (e.FieldDef.RowsetDef.Name == "SYSTTABLEIND" || e.FieldDef.RowsetDef.Name == "SYSTTABLEINDCOL"))
			{
				butOk.Enabled = true;
			}

			if (fldINDEXNAMECASE != null) // may occurr when MakeLink of static fldINDEXNAMECASE
			{
				if (e.FldEvent == FldEvent.sdFldTextChanged && (object) e.FieldDef == (object) fldINDEXNAMECASE.FieldDef)
				{
					m_rsTableInd.RowsetDef.FieldDefs["INDEXNAME"].Value = e.FieldDef.Value.ToUpper();
				}
			}
		}
		/// <summary>
		/// Filters keystrokes in the name field. The event is stopped by default and allowed to
		/// proceed only when the character is an ASCII letter, a digit, '$', '_' or '%'.
		/// </summary>
		private void OnFieldValidChr(object sender, FieldGenEventArgs e)
		{
            string cc = "$_%0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz";
			if((object) e.FieldDef == (object)fldINDEXNAMECASE.FieldDef)
			{
				e.EventState = EventState.sdEventStopProcess;
				for (int i= 0; i < cc.Length && e.EventState == EventState.sdEventStopProcess; i++)
				{
					if (cc[i] == e.Character)
					{
						e.EventState = EventState.sdEventProceed;
					}
				}
			}
		}

		/// <summary>
		/// Any close attempt, including the window's close box, uses the last value that OK or
		/// Cancel set. Before either is clicked that value is true.
		/// </summary>
		private void OnFormClosing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			e.Cancel = ! m_bCanClose;
		}

		private void OnLinkDescClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e) 
		{
			fldINDEXDESC.FieldDef.PopupMemoEditor();
		}

		/// <summary>
		/// Shows the column dialog for the current line of the available rowset.
		/// </summary>
		private void OnLinkAvailableColClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e) 
		{
			string strSystem;
			string strSection;
			SCUtil.GetSystemAndSectionUsingEditor(m_repEditor, out strSystem, out strSection);

			m_rsAvailCol.Select();

			FieldDef fldDef = m_rsAvailCol.RowsetDef.FieldDefs["COLNAME"];
			frmSingleRepEditor.ShowColumnDialog(this, m_repEditor, strSystem, strSection, fldDef.Value);
		}
		/// <summary>
		/// Shows the column dialog for the current line of the index column rowset.
		/// </summary>
		private void OnLinkSelectedColClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e) 
		{
			string strSystem;
			string strSection;
			SCUtil.GetSystemAndSectionUsingEditor(m_repEditor, out strSystem, out strSection);

			m_rsIndCol.Select();
			
			FieldDef fldDef = m_rsIndCol.RowsetDef.FieldDefs["COLNAME"];
			frmSingleRepEditor.ShowColumnDialog(this, m_repEditor, strSystem, strSection, fldDef.Value);
		}

		private void OnAvailableSelectedIndexChanged(object sender, System.EventArgs e)
		{
			// update button
			butLeft.Enabled = !(lvAvailableCol.SelectedItems.Count == 0);
		}

		/// <summary>
		/// Highlights the whole row that holds the current cell.
		/// </summary>
		private void dgSelectedCol_CurrentCellChanged(object sender, System.EventArgs e)
		{
			// ensure currently line is highlighted
			dgSelectedCol.Select(dgSelectedCol.CurrentCell.RowNumber);
		}

		/// <summary>
		/// A double-click adds the selected column, just as the left button does.
		/// </summary>
		private void lvAvailableCol_DoubleClick(object sender, System.EventArgs e)
		{
			// do nothing if no line is selected
			if (lvAvailableCol.SelectedItems.Count != 0)
			{
				AddIndex();
			}
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// The OK button starts disabled until a field changes. CancelButton is set to butCancel,
		/// so pressing Escape goes through OnButCancelClick.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTableIndex));
			this.butOk = new System.Windows.Forms.Button();
			this.butLeft = new System.Windows.Forms.Button();
			this.butRight = new System.Windows.Forms.Button();
			this.staINDEXNAMECASE = new DalteRia.DalteRiaStat();
			this.fldINDEXNAMECASE = new DalteRia.DalteRiaField();
			this.staINDEXTYPE = new DalteRia.DalteRiaStat();
			this.fldINDEXTYPE = new DalteRia.DalteRiaField();
			this.fldINDEXDESC = new DalteRia.DalteRiaField();
			this.butDown = new System.Windows.Forms.Button();
			this.butUp = new System.Windows.Forms.Button();
			this.dgSelectedCol = new System.Windows.Forms.DataGrid();
			this.butCancel = new System.Windows.Forms.Button();
			this.linkSelectedCol = new System.Windows.Forms.LinkLabel();
			this.linkAvailableCol = new System.Windows.Forms.LinkLabel();
			this.staLinkINDEXDESC = new DalteRia.Toolkit.Window.FldLinkLabel();
			this.lvAvailableCol = new DalteRia.Toolkit.Window.ListViewRowset();
			this.staINDEXSDESC = new DalteRia.DalteRiaStat();
			this.fldINDEXSDESC = new DalteRia.DalteRiaField();
			((System.ComponentModel.ISupportInitialize)(this.dgSelectedCol)).BeginInit();
			this.SuspendLayout();
			// 
			// butOk
			// 
			this.butOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.butOk.Enabled = false;
			this.butOk.Location = new System.Drawing.Point(584, 16);
			this.butOk.Name = "butOk";
			this.butOk.Size = new System.Drawing.Size(80, 24);
			this.butOk.TabIndex = 10;
			this.butOk.Text = "OK";
			this.butOk.Click += new System.EventHandler(this.OnButOkClick);
			// 
			// butLeft
			// 
			this.butLeft.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.butLeft.Image = ((System.Drawing.Image)(resources.GetObject("butLeft.Image")));
			this.butLeft.Location = new System.Drawing.Point(272, 253);
			this.butLeft.Name = "butLeft";
			this.butLeft.Size = new System.Drawing.Size(42, 24);
			this.butLeft.TabIndex = 6;
			this.butLeft.Click += new System.EventHandler(this.OnButLeftClick);
			// 
			// butRight
			// 
			this.butRight.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.butRight.Image = ((System.Drawing.Image)(resources.GetObject("butRight.Image")));
			this.butRight.Location = new System.Drawing.Point(272, 325);
			this.butRight.Name = "butRight";
			this.butRight.Size = new System.Drawing.Size(42, 24);
			this.butRight.TabIndex = 7;
			this.butRight.Click += new System.EventHandler(this.OnButRightClick);
			// 
			// staINDEXNAMECASE
			// 
			this.staINDEXNAMECASE.AtomType = DalteRia.AtomType.sdName;
			this.staINDEXNAMECASE.ControlType = DalteRia.CtlType.sdLabel;
			this.staINDEXNAMECASE.FieldName = "INDEXNAMECASE";
			this.staINDEXNAMECASE.Location = new System.Drawing.Point(16, 19);
			this.staINDEXNAMECASE.Name = "staINDEXNAMECASE";
			this.staINDEXNAMECASE.Prefix = false;
			this.staINDEXNAMECASE.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.sdAMandatory;
			this.staINDEXNAMECASE.RowsetName = "SYSTTABLEIND";
			this.staINDEXNAMECASE.Size = new System.Drawing.Size(72, 16);
			this.staINDEXNAMECASE.TabIndex = 92;
			this.staINDEXNAMECASE.TabStop = false;
			this.staINDEXNAMECASE.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// fldINDEXNAMECASE
			// 
			this.fldINDEXNAMECASE.BackColor = System.Drawing.SystemColors.Window;
			this.fldINDEXNAMECASE.DropDownWidth = 380;
			this.fldINDEXNAMECASE.FieldName = "INDEXNAMECASE";
			this.fldINDEXNAMECASE.Location = new System.Drawing.Point(88, 16);
			this.fldINDEXNAMECASE.Name = "fldINDEXNAMECASE";
			this.fldINDEXNAMECASE.RowsetName = "SYSTTABLEIND";
			this.fldINDEXNAMECASE.Size = new System.Drawing.Size(380, 22);
			this.fldINDEXNAMECASE.TabIndex = 0;
			// 
			// staINDEXTYPE
			// 
			this.staINDEXTYPE.AtomType = DalteRia.AtomType.sdName;
			this.staINDEXTYPE.ControlType = DalteRia.CtlType.sdLabel;
			this.staINDEXTYPE.FieldName = "INDEXTYPE";
			this.staINDEXTYPE.Location = new System.Drawing.Point(16, 48);
			this.staINDEXTYPE.Name = "staINDEXTYPE";
			this.staINDEXTYPE.Prefix = false;
			this.staINDEXTYPE.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.sdARequired;
			this.staINDEXTYPE.RowsetName = "SYSTTABLEIND";
			this.staINDEXTYPE.Size = new System.Drawing.Size(72, 16);
			this.staINDEXTYPE.TabIndex = 94;
			this.staINDEXTYPE.TabStop = false;
			this.staINDEXTYPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// fldINDEXTYPE
			// 
			this.fldINDEXTYPE.BackColor = System.Drawing.SystemColors.Window;
			this.fldINDEXTYPE.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.fldINDEXTYPE.DropDownWidth = 216;
			this.fldINDEXTYPE.FieldName = "INDEXTYPE";
			this.fldINDEXTYPE.Location = new System.Drawing.Point(88, 45);
			this.fldINDEXTYPE.Name = "fldINDEXTYPE";
			this.fldINDEXTYPE.RowsetName = "SYSTTABLEIND";
			this.fldINDEXTYPE.Size = new System.Drawing.Size(216, 22);
			this.fldINDEXTYPE.TabIndex = 1;
			// 
			// fldINDEXDESC
			// 
			this.fldINDEXDESC.AutoHScroll = false;
			this.fldINDEXDESC.AutoVScroll = true;
			this.fldINDEXDESC.BackColor = System.Drawing.SystemColors.Window;
			this.fldINDEXDESC.DropDownWidth = 560;
			this.fldINDEXDESC.FieldName = "INDEXDESC";
			this.fldINDEXDESC.Location = new System.Drawing.Point(88, 103);
			this.fldINDEXDESC.Multiline = true;
			this.fldINDEXDESC.Name = "fldINDEXDESC";
			this.fldINDEXDESC.RowsetName = "SYSTTABLEIND";
			this.fldINDEXDESC.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.fldINDEXDESC.Size = new System.Drawing.Size(488, 56);
			this.fldINDEXDESC.TabIndex = 3;
			// 
			// butDown
			// 
			this.butDown.Image = ((System.Drawing.Image)(resources.GetObject("butDown.Image")));
			this.butDown.Location = new System.Drawing.Point(584, 241);
			this.butDown.Name = "butDown";
			this.butDown.Size = new System.Drawing.Size(30, 30);
			this.butDown.TabIndex = 13;
			// 
			// butUp
			// 
			this.butUp.Image = ((System.Drawing.Image)(resources.GetObject("butUp.Image")));
			this.butUp.Location = new System.Drawing.Point(584, 205);
			this.butUp.Name = "butUp";
			this.butUp.Size = new System.Drawing.Size(30, 30);
			this.butUp.TabIndex = 12;
			// 
			// dgSelectedCol
			// 
			this.dgSelectedCol.AllowSorting = false;
			this.dgSelectedCol.CaptionBackColor = System.Drawing.SystemColors.Control;
			this.dgSelectedCol.CaptionVisible = false;
			this.dgSelectedCol.DataMember = "";
			this.dgSelectedCol.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgSelectedCol.LinkColor = System.Drawing.SystemColors.InactiveBorder;
			this.dgSelectedCol.Location = new System.Drawing.Point(336, 205);
			this.dgSelectedCol.Name = "dgSelectedCol";
			this.dgSelectedCol.ParentRowsVisible = false;
			this.dgSelectedCol.RowHeadersVisible = false;
			this.dgSelectedCol.Size = new System.Drawing.Size(240, 240);
			this.dgSelectedCol.TabIndex = 9;
			this.dgSelectedCol.CurrentCellChanged += new System.EventHandler(this.dgSelectedCol_CurrentCellChanged);
			// 
			// butCancel
			// 
			this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.butCancel.Location = new System.Drawing.Point(584, 48);
			this.butCancel.Name = "butCancel";
			this.butCancel.Size = new System.Drawing.Size(80, 24);
			this.butCancel.TabIndex = 11;
			this.butCancel.Text = "Cancel";
			this.butCancel.Click += new System.EventHandler(this.OnButCancelClick);
			// 
			// linkSelectedCol
			// 
			this.linkSelectedCol.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.linkSelectedCol.Location = new System.Drawing.Point(333, 186);
			this.linkSelectedCol.Name = "linkSelectedCol";
			this.linkSelectedCol.Size = new System.Drawing.Size(128, 16);
			this.linkSelectedCol.TabIndex = 8;
			this.linkSelectedCol.TabStop = true;
			this.linkSelectedCol.Text = "Colonnes séléctionnées";
			this.linkSelectedCol.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnLinkSelectedColClicked);
			// 
			// linkAvailableCol
			// 
			this.linkAvailableCol.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.linkAvailableCol.Location = new System.Drawing.Point(16, 186);
			this.linkAvailableCol.Name = "linkAvailableCol";
			this.linkAvailableCol.Size = new System.Drawing.Size(128, 16);
			this.linkAvailableCol.TabIndex = 4;
			this.linkAvailableCol.TabStop = true;
			this.linkAvailableCol.Text = "Colonnes disponibles";
			this.linkAvailableCol.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnLinkAvailableColClicked);
			// 
			// staLinkINDEXDESC
			// 
			this.staLinkINDEXDESC.BindVisible = true;
			this.staLinkINDEXDESC.FieldFullName = new DalteRia.Toolkit.FldFullName("SYSTTABLEIND", "INDEXDESC");
			this.staLinkINDEXDESC.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.staLinkINDEXDESC.Location = new System.Drawing.Point(16, 103);
			this.staLinkINDEXDESC.Name = "staLinkINDEXDESC";
			this.staLinkINDEXDESC.RequiredMode = DalteRia.Toolkit.Window.FldLabel.RequiredModeE.sdARequired;
			this.staLinkINDEXDESC.Size = new System.Drawing.Size(72, 16);
			this.staLinkINDEXDESC.TabIndex = 2;
			this.staLinkINDEXDESC.TabStop = true;
			this.staLinkINDEXDESC.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnLinkDescClicked);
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
			this.lvAvailableCol.Location = new System.Drawing.Point(16, 205);
			this.lvAvailableCol.MaxColumnSize = 40;
			this.lvAvailableCol.MinColumnSize = 5;
			this.lvAvailableCol.MultiSelect = false;
			this.lvAvailableCol.Name = "lvAvailableCol";
			this.lvAvailableCol.Rowset = null;
			this.lvAvailableCol.RowsetDef = null;
			this.lvAvailableCol.SelectedItem = null;
			this.lvAvailableCol.ShadeColor = System.Drawing.Color.WhiteSmoke;
			this.lvAvailableCol.Size = new System.Drawing.Size(240, 240);
			this.lvAvailableCol.SizeMethod = DalteRia.Toolkit.Window.ListViewBase.SizeMethodE.sdSizeOnHeader;
			this.lvAvailableCol.TabIndex = 5;
			this.lvAvailableCol.UpButton = null;
			this.lvAvailableCol.UseCompatibleStateImageBehavior = false;
			this.lvAvailableCol.View = System.Windows.Forms.View.Details;
			this.lvAvailableCol.DoubleClick += new System.EventHandler(this.lvAvailableCol_DoubleClick);
			// 
			// staINDEXSDESC
			// 
			this.staINDEXSDESC.AtomType = DalteRia.AtomType.sdName;
			this.staINDEXSDESC.ControlType = DalteRia.CtlType.sdLabel;
			this.staINDEXSDESC.FieldName = "INDEXSDESC";
			this.staINDEXSDESC.Location = new System.Drawing.Point(16, 76);
			this.staINDEXSDESC.Name = "staINDEXSDESC";
			this.staINDEXSDESC.Prefix = false;
			this.staINDEXSDESC.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.sdARequired;
			this.staINDEXSDESC.RowsetName = "SYSTTABLEIND";
			this.staINDEXSDESC.Size = new System.Drawing.Size(72, 16);
			this.staINDEXSDESC.TabIndex = 96;
			this.staINDEXSDESC.TabStop = false;
			this.staINDEXSDESC.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// fldINDEXSDESC
			// 
			this.fldINDEXSDESC.BackColor = System.Drawing.SystemColors.Window;
			this.fldINDEXSDESC.DropDownWidth = 380;
			this.fldINDEXSDESC.FieldName = "INDEXSDESC";
			this.fldINDEXSDESC.Location = new System.Drawing.Point(88, 73);
			this.fldINDEXSDESC.Name = "fldINDEXSDESC";
			this.fldINDEXSDESC.RowsetName = "SYSTTABLEIND";
			this.fldINDEXSDESC.Size = new System.Drawing.Size(488, 22);
			this.fldINDEXSDESC.TabIndex = 95;
			// 
			// frmTableIndex
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.butCancel;
			this.ClientSize = new System.Drawing.Size(674, 460);
			this.Controls.Add(this.fldINDEXSDESC);
			this.Controls.Add(this.staINDEXSDESC);
			this.Controls.Add(this.lvAvailableCol);
			this.Controls.Add(this.staLinkINDEXDESC);
			this.Controls.Add(this.linkSelectedCol);
			this.Controls.Add(this.linkAvailableCol);
			this.Controls.Add(this.butCancel);
			this.Controls.Add(this.fldINDEXDESC);
			this.Controls.Add(this.fldINDEXTYPE);
			this.Controls.Add(this.fldINDEXNAMECASE);
			this.Controls.Add(this.staINDEXTYPE);
			this.Controls.Add(this.staINDEXNAMECASE);
			this.Controls.Add(this.butDown);
			this.Controls.Add(this.butUp);
			this.Controls.Add(this.dgSelectedCol);
			this.Controls.Add(this.butRight);
			this.Controls.Add(this.butLeft);
			this.Controls.Add(this.butOk);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmTableIndex";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "frmTableIndex";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.OnFormClosing);
			((System.ComponentModel.ISupportInitialize)(this.dgSelectedCol)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
