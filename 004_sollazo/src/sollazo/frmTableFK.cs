/*
 * A modal dialog that edits one foreign-key line of a table's key rowset together with its child
 * rowset of key columns. The constructor copies the key line and its columns into temporary
 * "ghost" rowsets, builds a temporary rowset of table columns not yet in the key, and binds the
 * two list views to a DoubleSelectList that moves items between them. It also hooks
 * application-wide field events that enable OK, keep FKNAME in upper case and filter typed
 * characters. OK runs the checks and stores the outcome in m_bCanClose, which the Closing handler
 * reads to keep the form open. Cancel copies the ghosts back, and Dispose unhooks the events and
 * deletes the temporary rowsets.
 */
using System;
using DalteRia;
using System.Windows.Forms;
using DalteRia.Toolkit;
using DalteRia.Toolkit.Window;
using DalteRia.Framework.Window.Ext;
using DalteRia.Framework.Window;

namespace sollazo
{
	/// <summary>
	/// Description résumée de frmTableFK.
	/// </summary>
	public class frmTableFK : sollazo.frmPopupChildEditor
	{
		private frmBaseSBEditor m_repEditor;
		private DalteRia.Application m_app;
		private Rowset m_rsTableFK;
		private Rowset m_rsFKCol;
		/// <summary>
		/// Temporary rowset built from the same RowsetDef as the key columns. It holds each table
		/// column that has no live line in m_rsFKCol.
		/// </summary>
		private Rowset m_rsAvailCol;
		private RowsetTreeDefNodeHandler m_nodeFKCol;
		/// <summary>
		/// One-line snapshot of the key line taken at construction, line state included, which
		/// Cancel copies back.
		/// </summary>
		private Rowset m_rsFKGhost;
		/// <summary>
		/// Full copy of the key's column lines taken at construction, which Cancel copies back over
		/// m_rsFKCol.
		/// </summary>
		private Rowset m_rsFKColGhost;
		private DalteRia.ChoiceList m_lstTableCol;
		/// <summary>
		/// Set by the OK and Cancel handlers and read in OnFormClosing. While false, the form
		/// cannot close.
		/// </summary>
		private bool m_bCanClose;
		private DoubleSelectList m_doubleSelectList;
		#region Windows Forms Générés
		private System.Windows.Forms.Panel pnlMain;
		private System.Windows.Forms.Button butOk;
		private System.Windows.Forms.Button butLeft;
		private System.Windows.Forms.Button butRight;
		private DalteRiaStat staFKNAMECASE;
		private DalteRiaStat staINDEXTYPE;
		private System.Windows.Forms.Button butDown;
		private System.Windows.Forms.Button butUp;
		private System.Windows.Forms.Button butCancel;
		private System.Windows.Forms.LinkLabel linkSelectedCol;
		private System.Windows.Forms.LinkLabel linkAvailableCol;
		private DalteRiaField fldFKNAMECASE;
		private DalteRiaField fldFKTYPE;
		private DalteRiaField fldFKDESC;
		private DalteRiaField fldRELTABLENAME;
		private FldLinkLabel staLinkFKDESC;
		private DalteRiaStat staRELTABLENAME;
		private DalteRia.Toolkit.Window.ListViewRowset lvSelectedCol;
		private DalteRia.Toolkit.Window.ListViewRowset lvAvailableCol;
		private DalteRiaField fldFKSDESC;
		private DalteRiaStat staFKSDESC;
		/// <summary>
		/// Variable requise par le Concepteur Windows Form.
		/// </summary>
		private System.ComponentModel.IContainer components;
		#endregion
		
		#region Constructors
		public frmTableFK() 
		{
			// Requis pour la conception Windows Form
			InitializeComponent();
		}
		
		public frmTableFK(frmBaseSBEditor repEditor, 
			Rowset rsTableFK, 
			RowsetTreeDefNodeHandler nodeFKCol,
			DalteRia.ChoiceList lstTableCol,
			sollazo.frmRepEditorChildTable.FormCmdE eCmd): base(repEditor.ControlTextTranslator, repEditor.CommandHolder)
		{
			// Requis pour la conception Windows Form
			InitializeComponent();
			
			m_repEditor = repEditor;
			m_rsTableFK = rsTableFK;
			// Takes the first child rowset of the key rowset as its column rowset.
			m_rsFKCol = m_rsTableFK.ChildRowsets[0] as Rowset;
			m_nodeFKCol = nodeFKCol;
			m_lstTableCol = lstTableCol;
			m_app = m_rsTableFK.Application;
			m_bCanClose = true;
			
			// trick to override the field name object in order to translate it
			m_nodeFKCol.Rowset = null;
			m_nodeFKCol.Rowset = m_rsFKCol;
			
			// Create ghosts
			m_rsFKGhost = m_rsTableFK.RowsetDef.Rowsets.Create(RowsetType.Temporary) as Rowset;
			// The temporary rowset starts empty, so a blank line is added first to receive the
			// copy.
			m_rsFKGhost.AddBlankLine();
			m_rsFKGhost.CopyLineFrom(m_rsTableFK,CopyFieldOpt.sdSelectSkipProtected, false, false);
			// The line state is copied as well, so Cancel can give the key line back its original
			// state and not only its values.
			m_rsFKGhost.LineState = m_rsTableFK.LineState;
			
			m_rsFKColGhost = m_rsFKCol.RowsetDef.Rowsets.Create(RowsetType.Temporary) as Rowset;
			m_rsFKColGhost.CopyFrom(m_rsFKCol, false, false);
			m_rsTableFK.Select(false, true);
			
			m_rsAvailCol = m_rsFKCol.RowsetDef.Rowsets.Create(RowsetType.Temporary) as Rowset;
			
			InitAvailableColListv();
			InitSelectedColListv();
			
			// build relative table name combo list
			string sSystemTableList = m_app.GetAtomText("GET_SYS_TABLE_LIST", AtomType.SQLCOMMAND);
			fldRELTABLENAME.FieldDef.ChoiceList.BuildFromDb(sSystemTableList);
			
			m_doubleSelectList = new DoubleSelectList(lvAvailableCol, true, lvSelectedCol,
				false, butLeft, butRight);
			
			SCUtil.SetControlText(m_app, new object[]{butCancel, linkAvailableCol, linkSelectedCol, this});
			if (eCmd == frmRepEditorChildTable.FormCmdE.sdFormAdd 
				|| eCmd == frmRepEditorChildTable.FormCmdE.sdFormDuplicate)
			{
				this.Text = m_app.GetAtomText("CREATE_FK", AtomType.Message);
			}
			else
			{
				this.Text = m_app.GetAtomText("MODIFY_FK", AtomType.Message);
			}

			// Only the column lists and their move buttons are disabled here. The header fields
			// are not touched.
			if (nodeFKCol.FatherRowsetTreeDefNodeHandler.AllowUpdate == sdAllow.NOT_ALLOWED)
			{
				butLeft.Enabled = false;
				butRight.Enabled = false;
				butUp.Enabled = false;
				butDown.Enabled = false;
				lvAvailableCol.Enabled = false;
				lvSelectedCol.Enabled = false;
			}

			// bind field change to ok button
			m_app.FldChange += new FldChangeEventHandler(OnFieldChanged);
			// Both events come from the application, so they fire for fields outside this form.
			// Each handler filters on rowset or field before acting.
			m_app.FldValidChr += new FldValidChrEventHandler(OnFieldValidChr);
		}
		#endregion
		
		#region Dispose
		/// <summary>
		/// Nettoyage des ressources utilisées.
		/// </summary>
		protected override void Dispose( bool bDisposing)
		{
			if (bDisposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
				// remove handler before disposing
				m_app.FldChange -= new FldChangeEventHandler(OnFieldChanged);
				m_app.FldValidChr -= new FldValidChrEventHandler(OnFieldValidChr);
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
			base.Dispose( bDisposing );
		}
		#endregion
		
		#region Functions
		/// <summary>
		/// Binds the key-column list view to m_rsFKCol. Moving lines with Up and Down renumbers
		/// COLPOS in steps of 10.
		/// </summary>
		private void InitSelectedColListv()
		{
			m_rsFKCol.Select(false, false);
			lvSelectedCol.MaxColumnSize = 25;
			lvSelectedCol.RowsetDef = m_rsFKCol.RowsetDef;
			lvSelectedCol.IsUserFlagFieldShown = false;
			lvSelectedCol.AutoMoveAllowed = true;
			lvSelectedCol.AutoRenumField = m_rsFKCol.RowsetDef.FieldDefs["COLPOS"];
			lvSelectedCol.AutoRenumIncrement = 10;
			lvSelectedCol.UpButton = butUp;
			lvSelectedCol.DownButton = butDown;
			lvSelectedCol.MultiSelect = true;
			lvSelectedCol.Fill(m_rsFKCol, false);
		}
		
		/// <summary>
		/// Fills m_rsAvailCol with every code in m_lstTableCol that has no non-deleted line in
		/// m_rsFKCol. New lines are numbered after the highest COLPOS already in the key, so a max
		/// of 30 with two missing columns gives 40 and 50.
		/// </summary>
		private void InitAvailableColListv()
		{
			FieldDef fldPosition;
			FieldDef fldColName;
			int i;
			int nPosition = SCUtil.GetMaxNumFieldValueI(m_rsFKCol, "COLPOS");
			fldPosition = m_rsAvailCol.RowsetDef.FieldDefs["COLPOS"];
			// m_rsAvailCol was created from m_rsFKCol's RowsetDef, so this FieldDef also serves
			// for reading COLNAME from m_rsFKCol in the search below.
			fldColName = m_rsAvailCol.RowsetDef.FieldDefs["COLNAME"];
			
			// copy all rows not cotained within the selected column to the available column
			for (i = 0; i < m_lstTableCol.Count; i++)
			{
				string sColName = m_lstTableCol.GetCode(i);
				m_rsFKCol.Select(false, false);

				int j = 0;
				bool bFound = false;
				// Linear scan per table column that skips deleted lines, so a column removed from
				// the key shows up again as available.
				while (j < m_rsFKCol.LineCount && !bFound)
				{
					if (m_rsFKCol.ThisLineState(j) != LineState.LineStateDeleted)
					{
						m_rsFKCol.SelectLine(j, false, false);
						if (fldColName.Value == sColName)
							bFound = true;
					}
					j++;
				}
				if (!bFound)
				{
					// The scan left m_rsFKCol selected, so m_rsAvailCol is selected again before a
					// line is added and its fields are set.
					m_rsAvailCol.Select(false, false);
					m_rsAvailCol.AddBlankLine(true);
					nPosition += 10;
					fldPosition.Value = System.Convert.ToString(nPosition);
					fldColName.Value = sColName;
				}
			}
			m_rsAvailCol.Select(false, false);
			lvAvailableCol.MaxColumnSize = 25;
			lvAvailableCol.MultiSelect = true;
			lvAvailableCol.RowsetDef = m_rsAvailCol.RowsetDef;
			lvAvailableCol.Fill(m_rsAvailCol, false);
		}
		
		/// <summary>
		/// Returns true when no field of the key rowset is marked changed. Otherwise it stops at
		/// the first changed field that SCUtil rejects for the editor's system and section.
		/// </summary>
		protected virtual bool CheckOldSizeCompatibility()
		{
			FieldDefs fldDefs = m_rsTableFK.RowsetDef.FieldDefs;
			bool bOK = true;
			
			foreach(FieldDef fldDef in fldDefs)
			{
				if (fldDef.IsChanged)
				{
					string sSystem;
					string sSection;
					SCUtil.GetSystemAndSectionUsingEditor(m_repEditor, 
						out sSystem, out sSection);
					if (!SCUtil.CheckOldSizeCompatibility((m_repEditor.MainForm
						as frmMain).Security,
						sSystem, sSection, fldDef))
					{
						bOK = false;
						break;
					}
				}
			}
			return bOK;
		}
		
		#endregion
		
		#region Event management
		private void OnFieldChanged(object sender, DalteRia.FieldGenEventArgs e)
		{
			if (e.FldEvent == FldEvent.FLDEV_AFTERUPDATE)
			{
				// enable the ok button
				if (butOk.Enabled == false)
				{
					// OK is disabled by the designer and stays so until a field of the key rowset,
					// the column rowset or SELECTEDCOL is updated.
					if (e.FieldDef.RowsetDef.Name == "SYSTTABLEFK" 
						|| e.FieldDef.Name == "SELECTEDCOL"
						|| e.FieldDef.RowsetDef.Name == "SYSTTABLEFKCOL")
					{
						butOk.Enabled = true;
					}
				}

				// capitalize fk name
				if (fldFKNAMECASE != null
					&& e.FieldDef == fldFKNAMECASE.FieldDef)
				{
					Field fld = e.Field;
					if (fld.Rowset.CurrentLine != -1)
					{
						// FKNAME mirrors FKNAMECASE in upper case, so "fk_Orders" stores
						// "FK_ORDERS". This is skipped when the rowset has no current line.
						m_rsTableFK.Fields["FKNAME"].Value = fld.Value.ToUpper();
					}
				}
			}
		}

		private void OnFieldValidChr(object sender, DalteRia.FieldGenEventArgs e)
		{
			string sValidChr = "$_%0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz";
			if (e.FieldDef == fldFKNAMECASE.FieldDef)
			{
				// Starts as fatal and turns ok only when the typed character is in sValidChr, so
				// any other character is refused in the FK name field.
				e.EventState = EventState.EventStateFatal;
				for (int i = 0; i < sValidChr.Length && e.EventState == EventState.EventStateFatal; i++)
				{
					if (sValidChr[i] == e.Character)
						e.EventState = EventState.sdStateOk;
				}
			}
		}


		private void OnButOkClick(object sender, System.EventArgs e)
		{
			bool bOk = true;
			int i;
			string sErrMsg = string.Empty;
			
			m_rsTableFK.Select(true, false);
			
			// The name is checked before the related table, so when both are empty only the name
			// is reported and focused.
			if (fldFKNAMECASE.FieldDef.IsNull || fldRELTABLENAME.FieldDef.IsNull)
			{
				sErrMsg = m_app.GetAtomText("FIELD_MANDATORY", AtomType.ErrorMessage);
				bOk = false;
				if (fldFKNAMECASE.FieldDef.IsNull)
				{
					sErrMsg = m_app.Tool.FormatMessage(sErrMsg, new object[]{fldFKNAMECASE.FieldDef.Prompt});
					fldFKNAMECASE.Select();
				}
				else
				{
					sErrMsg = m_app.Tool.FormatMessage(sErrMsg, new object[]{fldRELTABLENAME.FieldDef.Prompt});
					fldRELTABLENAME.Select();
				}
			}
			// at least one selected column is mandatory
			else
			{
				// This also catches an empty rowset, where both counts are 0.
				if (m_rsFKCol.DeletedLineCount == m_rsFKCol.LineCount)
				{
					sErrMsg = m_app.GetAtomText("FK_AT_LEAST_1_COL", AtomType.ErrorMessage);
					bOk = false;
				}
				else
				{
					// check name unicity
					string sName = fldFKNAMECASE.FieldDef.Value.Trim();
					i = 0;
					// The loop moves the current line to read other keys' names, so the line is
					// saved here and restored after the loop.
					int nCurrLine = m_rsTableFK.CurrentLine;
					while (i < m_rsTableFK.LineCount && bOk != false)
					{
						if (i != nCurrLine)
						{
							m_rsTableFK.SelectLine(i, false, false);
							if (m_rsTableFK.LineState != LineState.LineStateDeleted)
							{
								// The compare ignores case and both sides are trimmed, so
								// names that differ only in case or in edge spaces are judged
								// the same.
								if (String.Compare(sName, fldFKNAMECASE.FieldDef.Value.Trim(), true) == 0)
								{
									sErrMsg = m_app.GetAtomText("FK_NAME_NOT_UNIQUE", AtomType.ErrorMessage);
									fldFKNAMECASE.Select();
									bOk = false;
								}
							}
						}
						i++;
					}
					if (nCurrLine != -1)
					{
						if (m_rsTableFK.CurrentLine != nCurrLine)
						{
							m_rsTableFK.SelectLine(nCurrLine, false, false);
						}
					}
				}
			}
			
			if (!bOk)
			{
				MessageBox.Show(sErrMsg, "Rep++ Studio", MessageBoxButtons.OK);
			}
			else
			{
				bOk = CheckOldSizeCompatibility();
			}
			// The button's DialogResult would close the dialog, so a false value here is what
			// keeps it open on an error.
			m_bCanClose = bOk;
		}

		private void OnButCancelClick(object sender, System.EventArgs e)
		{
			// if the record was modified, we must restore it 
			// as it was before
			if (m_rsTableFK.IsModified())
			{
				// Restoration runs only when the key rowset reports a modification. The key line
				// is rewritten from its ghost and the column rowset is refilled from its ghost.
				m_rsTableFK.Select(true, false);
				m_rsTableFK.CopyLineFrom(m_rsFKGhost, CopyFieldOpt.sdSelectSkipProtected, false, true);
				m_rsTableFK.LineState = m_rsFKGhost.LineState;
				m_rsFKCol.Select(false, true);
				m_rsFKCol.CopyFrom(m_rsFKColGhost, false, false);
			}
			// Cancel always allows the dialog to close.
			m_bCanClose = true;
		}

		private void OnFormClosing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// The modal dialog closes only after the click handler has returned, so the flag set
			// by OK or Cancel is already in place.
			e.Cancel = !m_bCanClose;
		}
		
		private void OnLvSelectedColSelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Up is off on the first item and Down is off on the last. With 3 items and item 2
			// current, Up is on and Down is off.
			butUp.Enabled = (lvSelectedCol.GetCurrentItem() > 0);
			butDown.Enabled = (lvSelectedCol.GetCurrentItem() < (lvSelectedCol.GetItemCount() - 1));
		}
		
		private void OnLinkDescClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// Opens the memo editor of the FK description field.
			fldFKDESC.FieldDef.PopupMemoEditor();
		}

		private void OnLinkAvailableColClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			FieldDef fld;
			string sSystem;
			string sSection;
			
			SCUtil.GetSystemAndSectionUsingEditor(m_repEditor, 
				out sSystem, out sSection);
			
			m_rsAvailCol.Select(false, false);
			fld = m_rsAvailCol.RowsetDef.FieldDefs["COLNAME"];
			// Opens the column dialog for the COLNAME of the current line in the available-column
			// rowset.
			frmSingleRepEditor.ShowColumnDialog(this,
				m_repEditor, sSystem, sSection, fld.Value);
		}
		
		private void OnLinkSelectedColClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			FieldDef fld;
			string sSystem;
			string sSection;
			
			SCUtil.GetSystemAndSectionUsingEditor(m_repEditor, 
				out sSystem, out sSection);
			
			m_rsFKCol.Select(false, false);
			fld = m_rsFKCol.RowsetDef.FieldDefs["COLNAME"];
			// Same as the available-column link, but for the current line of the key's column
			// rowset.
			frmSingleRepEditor.ShowColumnDialog(this,
				m_repEditor, sSystem, sSection, fld.Value);
		}
		#endregion
		
		#region Generated code
		/// <summary>
		/// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
		/// le contenu de cette méthode avec l&apos;éditeur de code.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(sollazo.frmTableFK));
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
			this.pnlMain = new System.Windows.Forms.Panel();
			this.pnlMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// butOk
			// 
			this.butOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.butOk.Enabled = false;
			this.butOk.Location = new System.Drawing.Point(451, 520);
			this.butOk.Name = "butOk";
			this.butOk.Size = new System.Drawing.Size(80, 24);
			this.butOk.TabIndex = 2;
			this.butOk.Text = "OK";
			this.butOk.Click += new System.EventHandler(this.OnButOkClick);
			// 
			// butLeft
			// 
			this.butLeft.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.butLeft.Image = ((System.Drawing.Image)(resources.GetObject("butLeft.Image")));
			this.butLeft.Location = new System.Drawing.Point(277, 310);
			this.butLeft.Name = "butLeft";
			this.butLeft.Size = new System.Drawing.Size(42, 24);
			this.butLeft.TabIndex = 12;
			// 
			// butRight
			// 
			this.butRight.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.butRight.Image = ((System.Drawing.Image)(resources.GetObject("butRight.Image")));
			this.butRight.Location = new System.Drawing.Point(277, 363);
			this.butRight.Name = "butRight";
			this.butRight.Size = new System.Drawing.Size(42, 24);
			this.butRight.TabIndex = 13;
			// 
			// staFKNAMECASE
			// 
			this.staFKNAMECASE.AtomType = DalteRia.AtomType.UNDEFINED;
			this.staFKNAMECASE.ControlType = DalteRia.CtlType.StaticText;
			this.staFKNAMECASE.FieldName = "FKNAMECASE";
			this.staFKNAMECASE.Location = new System.Drawing.Point(22, 23);
			this.staFKNAMECASE.Name = "staFKNAMECASE";
			this.staFKNAMECASE.Prefix = false;
			this.staFKNAMECASE.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.ALWAYS_REQUIRED;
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
			this.fldFKNAMECASE.Location = new System.Drawing.Point(119, 23);
			this.fldFKNAMECASE.Name = "fldFKNAMECASE";
			this.fldFKNAMECASE.RowsetName = "SYSTTABLEFK";
			this.fldFKNAMECASE.Size = new System.Drawing.Size(358, 22);
			this.fldFKNAMECASE.TabIndex = 1;
			// 
			// staINDEXTYPE
			// 
			this.staINDEXTYPE.AtomType = DalteRia.AtomType.UNDEFINED;
			this.staINDEXTYPE.ControlType = DalteRia.CtlType.StaticText;
			this.staINDEXTYPE.FieldName = "FKTYPE";
			this.staINDEXTYPE.Location = new System.Drawing.Point(22, 52);
			this.staINDEXTYPE.Name = "staINDEXTYPE";
			this.staINDEXTYPE.Prefix = false;
			this.staINDEXTYPE.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.ALWAYS_REQUIRED;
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
			this.fldFKTYPE.Location = new System.Drawing.Point(119, 52);
			this.fldFKTYPE.Name = "fldFKTYPE";
			this.fldFKTYPE.RowsetName = "SYSTTABLEFK";
			this.fldFKTYPE.Size = new System.Drawing.Size(194, 22);
			this.fldFKTYPE.TabIndex = 3;
			// 
			// fldFKDESC
			// 
			this.fldFKDESC.AutoHScroll = false;
			this.fldFKDESC.AutoVScroll = true;
			this.fldFKDESC.BackColor = System.Drawing.SystemColors.Window;
			this.fldFKDESC.DropDownWidth = 488;
			this.fldFKDESC.FieldName = "FKDESC";
			this.fldFKDESC.Location = new System.Drawing.Point(119, 139);
			this.fldFKDESC.Multiline = true;
			this.fldFKDESC.Name = "fldFKDESC";
			this.fldFKDESC.RowsetName = "SYSTTABLEFK";
			this.fldFKDESC.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.fldFKDESC.Size = new System.Drawing.Size(460, 56);
			this.fldFKDESC.TabIndex = 9;
			// 
			// butDown
			// 
			this.butDown.Image = ((System.Drawing.Image)(resources.GetObject("butDown.Image")));
			this.butDown.Location = new System.Drawing.Point(587, 273);
			this.butDown.Name = "butDown";
			this.butDown.Size = new System.Drawing.Size(30, 30);
			this.butDown.TabIndex = 17;
			// 
			// butUp
			// 
			this.butUp.Image = ((System.Drawing.Image)(resources.GetObject("butUp.Image")));
			this.butUp.Location = new System.Drawing.Point(587, 236);
			this.butUp.Name = "butUp";
			this.butUp.Size = new System.Drawing.Size(30, 30);
			this.butUp.TabIndex = 16;
			// 
			// butCancel
			// 
			this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.butCancel.Location = new System.Drawing.Point(537, 520);
			this.butCancel.Name = "butCancel";
			this.butCancel.Size = new System.Drawing.Size(80, 24);
			this.butCancel.TabIndex = 3;
			this.butCancel.Text = "Cancel";
			this.butCancel.Click += new System.EventHandler(this.OnButCancelClick);
			// 
			// linkSelectedCol
			// 
			this.linkSelectedCol.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.linkSelectedCol.Location = new System.Drawing.Point(339, 217);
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
			this.linkAvailableCol.Location = new System.Drawing.Point(19, 217);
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
			this.fldRELTABLENAME.ControlType = DalteRia.CtlType.NoControl;
			this.fldRELTABLENAME.DropDownWidth = 384;
			this.fldRELTABLENAME.FieldName = "RELTABLENAME";
			this.fldRELTABLENAME.Location = new System.Drawing.Point(119, 81);
			this.fldRELTABLENAME.Name = "fldRELTABLENAME";
			this.fldRELTABLENAME.RowsetName = "SYSTTABLEFK";
			this.fldRELTABLENAME.SelectedIndex = 0;
			this.fldRELTABLENAME.Size = new System.Drawing.Size(362, 22);
			this.fldRELTABLENAME.TabIndex = 5;
			// 
			// staLinkFKDESC
			// 
			this.staLinkFKDESC.BindVisible = true;
			this.staLinkFKDESC.FieldFullName = new DalteRia.Toolkit.FldFullName("SYSTTABLEFK", "FKDESC");
			this.staLinkFKDESC.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.staLinkFKDESC.Location = new System.Drawing.Point(22, 136);
			this.staLinkFKDESC.Name = "staLinkFKDESC";
			this.staLinkFKDESC.RequiredMode = DalteRia.Toolkit.Window.FldLabel.RequiredModeE.ALWAYS_REQUIRED;
			this.staLinkFKDESC.Size = new System.Drawing.Size(72, 16);
			this.staLinkFKDESC.TabIndex = 8;
			this.staLinkFKDESC.TabStop = true;
			this.staLinkFKDESC.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnLinkDescClicked);
			// 
			// staRELTABLENAME
			// 
			this.staRELTABLENAME.AtomType = DalteRia.AtomType.UNDEFINED;
			this.staRELTABLENAME.ControlType = DalteRia.CtlType.StaticText;
			this.staRELTABLENAME.FieldName = "RELTABLENAME";
			this.staRELTABLENAME.Location = new System.Drawing.Point(22, 81);
			this.staRELTABLENAME.Name = "staRELTABLENAME";
			this.staRELTABLENAME.Prefix = false;
			this.staRELTABLENAME.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.ALWAYS_REQUIRED;
			this.staRELTABLENAME.RowsetName = "SYSTTABLEFK";
			this.staRELTABLENAME.Size = new System.Drawing.Size(91, 16);
			this.staRELTABLENAME.TabIndex = 4;
			this.staRELTABLENAME.TabStop = false;
			this.staRELTABLENAME.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// lvSelectedCol
			// 
			this.lvSelectedCol.AutoMoveAllowed = false;
			this.lvSelectedCol.AutoSort = false;
			this.lvSelectedCol.DownButton = null;
			this.lvSelectedCol.FullRowSelect = true;
			this.lvSelectedCol.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lvSelectedCol.HideSelection = false;
			this.lvSelectedCol.IsUserFlagFieldShown = true;
			this.lvSelectedCol.KeySearch = true;
			this.lvSelectedCol.Location = new System.Drawing.Point(339, 236);
			this.lvSelectedCol.MaxColumnSize = 40;
			this.lvSelectedCol.MinColumnSize = 5;
			this.lvSelectedCol.MultiSelect = false;
			this.lvSelectedCol.Name = "lvSelectedCol";
			this.lvSelectedCol.SelectedItem = null;
			this.lvSelectedCol.ShadeColor = System.Drawing.Color.WhiteSmoke;
			this.lvSelectedCol.Shaded = false;
			this.lvSelectedCol.Size = new System.Drawing.Size(240, 240);
			this.lvSelectedCol.SizeMethod = DalteRia.Toolkit.Window.ListViewBase.SizeMethodE.ListViewTextSizeMethod;
			this.lvSelectedCol.TabIndex = 15;
			this.lvSelectedCol.UpButton = null;
			this.lvSelectedCol.UseCompatibleStateImageBehavior = false;
			this.lvSelectedCol.UseDescription = true;
			this.lvSelectedCol.View = System.Windows.Forms.View.Details;
			this.lvSelectedCol.SelectedIndexChanged += new System.EventHandler(this.OnLvSelectedColSelectedIndexChanged);
			// 
			// lvAvailableCol
			// 
			this.lvAvailableCol.AutoMoveAllowed = false;
			this.lvAvailableCol.AutoSort = false;
			this.lvAvailableCol.DownButton = null;
			this.lvAvailableCol.FullRowSelect = true;
			this.lvAvailableCol.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lvAvailableCol.HideSelection = false;
			this.lvAvailableCol.IsUserFlagFieldShown = true;
			this.lvAvailableCol.KeySearch = true;
			this.lvAvailableCol.Location = new System.Drawing.Point(19, 236);
			this.lvAvailableCol.MaxColumnSize = 40;
			this.lvAvailableCol.MinColumnSize = 5;
			this.lvAvailableCol.MultiSelect = false;
			this.lvAvailableCol.Name = "lvAvailableCol";
			this.lvAvailableCol.SelectedItem = null;
			this.lvAvailableCol.ShadeColor = System.Drawing.Color.WhiteSmoke;
			this.lvAvailableCol.Shaded = false;
			this.lvAvailableCol.Size = new System.Drawing.Size(240, 240);
			this.lvAvailableCol.SizeMethod = DalteRia.Toolkit.Window.ListViewBase.SizeMethodE.ListViewTextSizeMethod;
			this.lvAvailableCol.TabIndex = 11;
			this.lvAvailableCol.UpButton = null;
			this.lvAvailableCol.UseCompatibleStateImageBehavior = false;
			this.lvAvailableCol.UseDescription = true;
			this.lvAvailableCol.View = System.Windows.Forms.View.Details;
			// 
			// fldFKSDESC
			// 
			this.fldFKSDESC.BackColor = System.Drawing.SystemColors.Window;
			this.fldFKSDESC.DropDownWidth = 380;
			this.fldFKSDESC.FieldName = "FKSDESC";
			this.fldFKSDESC.Location = new System.Drawing.Point(119, 109);
			this.fldFKSDESC.Name = "fldFKSDESC";
			this.fldFKSDESC.RowsetName = "SYSTTABLEFK";
			this.fldFKSDESC.Size = new System.Drawing.Size(460, 22);
			this.fldFKSDESC.TabIndex = 7;
			// 
			// staFKSDESC
			// 
			this.staFKSDESC.AtomType = DalteRia.AtomType.UNDEFINED;
			this.staFKSDESC.ControlType = DalteRia.CtlType.StaticText;
			this.staFKSDESC.FieldName = "FKSDESC";
			this.staFKSDESC.Location = new System.Drawing.Point(22, 109);
			this.staFKSDESC.Name = "staFKSDESC";
			this.staFKSDESC.Prefix = false;
			this.staFKSDESC.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.ALWAYS_REQUIRED;
			this.staFKSDESC.RowsetName = "SYSTTABLEFK";
			this.staFKSDESC.Size = new System.Drawing.Size(72, 16);
			this.staFKSDESC.TabIndex = 6;
			this.staFKSDESC.TabStop = false;
			this.staFKSDESC.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// pnlMain
			// 
			this.pnlMain.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pnlMain.Controls.Add(this.staINDEXTYPE);
			this.pnlMain.Controls.Add(this.fldFKSDESC);
			this.pnlMain.Controls.Add(this.butLeft);
			this.pnlMain.Controls.Add(this.staFKSDESC);
			this.pnlMain.Controls.Add(this.butRight);
			this.pnlMain.Controls.Add(this.lvAvailableCol);
			this.pnlMain.Controls.Add(this.butUp);
			this.pnlMain.Controls.Add(this.lvSelectedCol);
			this.pnlMain.Controls.Add(this.butDown);
			this.pnlMain.Controls.Add(this.staRELTABLENAME);
			this.pnlMain.Controls.Add(this.linkAvailableCol);
			this.pnlMain.Controls.Add(this.fldRELTABLENAME);
			this.pnlMain.Controls.Add(this.linkSelectedCol);
			this.pnlMain.Controls.Add(this.fldFKDESC);
			this.pnlMain.Controls.Add(this.staLinkFKDESC);
			this.pnlMain.Controls.Add(this.fldFKTYPE);
			this.pnlMain.Controls.Add(this.staFKNAMECASE);
			this.pnlMain.Controls.Add(this.fldFKNAMECASE);
			this.pnlMain.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlMain.Location = new System.Drawing.Point(0, 26);
			this.pnlMain.Name = "pnlMain";
			this.pnlMain.Size = new System.Drawing.Size(630, 488);
			this.pnlMain.TabIndex = 1;
			// 
			// frmTableFK
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.CancelButton = this.butCancel;
			this.ClientSize = new System.Drawing.Size(630, 551);
			this.Controls.Add(this.pnlMain);
			this.Controls.Add(this.butOk);
			this.Controls.Add(this.butCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmTableFK";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "frmTableFK";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.OnFormClosing);
			this.Controls.SetChildIndex(this.butCancel, 0);
			this.Controls.SetChildIndex(this.butOk, 0);
			this.Controls.SetChildIndex(this.pnlMain, 0);
			this.pnlMain.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
