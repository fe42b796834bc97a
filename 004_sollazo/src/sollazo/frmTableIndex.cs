/*
 * Provides a dialog for creating or editing one table index. The user moves column names between a
 * list of available table columns and a grid holding the index's columns, orders them, and edits
 * the index name, type and descriptions. The constructor copies the index line and its column
 * lines into temporary "ghost" rowsets so that Cancel can restore them. It then fills the
 * available list from the table's column choice list, leaving out columns the index already uses.
 * AddIndex and RemoveIndex move lines between m_rsAvailCol and m_rsIndCol, and RefreshListsv
 * redraws both sides. OK validates and sets m_bCanClose, which the Closing handler reads to keep
 * the dialog open after a failed check.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using SCU=sollazo.SCUtil;

namespace sollazo
{
	public class frmTableIndex : sollazo.frmPopupChildEditor
	{
		private DalteRia.Application                                m_app;
		private DalteRia.Framework.Window.Ext.frmBaseSBEditor           m_repEditor;
		private DalteRia.Framework.Window.RowsetTreeDefNodeHandler      m_NodeIndCol;          
		/// <summary>
		/// The index rowset. Its current line is the index being edited, and the OK check compares
		/// that line with the other lines.
		/// </summary>
		private DalteRia.Rowset                                     m_rsTableInd;           
		/// <summary>
		/// The first child rowset of m_rsTableInd, holding the index's columns with their COLPOS
		/// and ORDERTYPE.
		/// </summary>
		private DalteRia.Rowset                                     m_rsIndCol;           
		/// <summary>
		/// A temporary rowset built on m_rsIndCol's definition, holding table columns not in the
		/// index. It is deleted in Dispose.
		/// </summary>
		private DalteRia.Rowset                                     m_rsAvailCol;           
		private DalteRia.ChoiceList                                 m_lstTableCol; 
		/// <summary>
		/// A one-line temporary copy of the index line and its line state, taken at construction
		/// and written back by Cancel.
		/// </summary>
		private DalteRia.Rowset                                     m_rsIndGhost;
		/// <summary>
		/// A temporary copy of every column line of the index as it was at construction, written
		/// back by Cancel.
		/// </summary>
		private DalteRia.Rowset                                     m_rsIndColGhost;
		/// <summary>
		/// Starts true, is set by the OK and Cancel click handlers, and is read by OnFormClosing to
		/// veto closing.
		/// </summary>
		private bool                                             m_bCanClose;		  
		private System.Windows.Forms.Panel pnlMain;
		private System.Windows.Forms.Button butOk;
		private System.Windows.Forms.Button butLeft;
		private System.Windows.Forms.Button butRight;
		private DalteRia.DalteRiaStat staINDEXNAMECASE;
		private DalteRia.DalteRiaField fldINDEXNAMECASE;
		private DalteRia.DalteRiaStat staINDEXTYPE;
		private DalteRia.DalteRiaField fldINDEXDESC;
		private DalteRia.DalteRiaField fldINDEXTYPE;
		private System.Windows.Forms.Button butDown;
		private System.Windows.Forms.Button butUp;
		private System.Windows.Forms.DataGrid dgSelectedCol;
		private System.Windows.Forms.Button butCancel;
		private System.Windows.Forms.LinkLabel linkSelectedCol;
		private System.Windows.Forms.LinkLabel linkAvailableCol;
		private DalteRia.Toolkit.Window.FldLinkLabel staLinkINDEXDESC;
		private DalteRia.Toolkit.Window.ListViewRowset lvAvailableCol;		  
		private DalteRia.DalteRiaField fldINDEXSDESC;
		private DalteRia.DalteRiaStat staINDEXSDESC;
    
    private System.ComponentModel.IContainer components;

		/// <summary>
		/// Designer-only constructor; it leaves all rowsets null, so the dialog cannot run with it.
		/// </summary>
		public frmTableIndex()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

		} 
		/// <summary>
		/// Wires the dialog to the editor's rowsets. The ghost copies are taken before any editing,
		/// and m_rsAvailCol is created before the two Init methods that fill and bind the lists.
		/// </summary>
		public frmTableIndex( DalteRia.Framework.Window.Ext.frmBaseSBEditor repEditor, DalteRia.Rowset rsTableInd, DalteRia.Framework.Window.RowsetTreeDefNodeHandler nodeIndCol, DalteRia.ChoiceList lstTableCol, frmRepEditorChildTable.FormCmdE eCmd ) : base( repEditor.ControlTextTranslator, repEditor.CommandHolder )
		{
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			m_repEditor    = repEditor;
			m_NodeIndCol   = nodeIndCol;
			m_rsTableInd   = rsTableInd;
			m_lstTableCol  = lstTableCol;
      // Assumes the column rowset is the first child of the index rowset.
      m_rsIndCol     = m_rsTableInd.ChildRowsets[0];
      m_bCanClose    = true;

      if (m_rsIndCol.LineCount>0)
      {
        m_rsIndCol.Sort(new object[] { "COLPOS", false } );
      }
      m_NodeIndCol.Rowset = null;
      m_NodeIndCol.Rowset = m_rsIndCol;

      // Create De Cancel
      m_app = m_rsTableInd.Application;
      // The blank line gives CopyLineFrom a target. Copying LineState as well lets Cancel restore
      // the line's state, not only its values.
      m_rsIndGhost = m_rsTableInd.RowsetDef.Rowsets.Create( DalteRia.RowsetType.Temporary );
      m_rsIndGhost.AddBlankLine();
      m_rsIndGhost.CopyLineFrom( m_rsTableInd, DalteRia.CopyFieldOpt.sdOverwriteBlank, false, false );
      m_rsIndGhost.LineState = m_rsTableInd.LineState;

      m_rsIndColGhost = m_rsIndCol.RowsetDef.Rowsets.Create( DalteRia.RowsetType.Temporary );
      m_rsIndColGhost.CopyFrom( m_rsIndCol, false, false );

      
		// Initialisation pour la partie Choix des champs de l'index
		//
    m_rsTableInd.Select( false, true );
    
		// Shares m_rsIndCol's RowsetDef, so a FieldDef taken from either rowset reads or writes
		// whichever of the two was selected last.
		m_rsAvailCol = m_rsIndCol.RowsetDef.Rowsets.Create( DalteRia.RowsetType.Temporary );
    InitAvailableColListv();
    InitSelectedColListv();

    // Apply control text 
    SCUtil.SetControlText( m_app, butCancel, linkAvailableCol, linkSelectedCol, this);

    // Add and Duplicate both get the create title; every other command gets the modify title.
    if ( eCmd == frmRepEditorChildTable.FormCmdE.sdFormAdd || 
         eCmd == frmRepEditorChildTable.FormCmdE.sdFormDuplicate )
    {
      Text = m_app.GetAtomText( "CREATE_INDEX", DalteRia.AtomType.Message );
    }
    else
    {
      Text = m_app.GetAtomText( "MODIFY_INDEX", DalteRia.AtomType.Message );
    }
    // Subscribe to Application events
    m_app.FldChange += new DalteRia.FldChangeEventHandler( OnFieldChanged );
    m_app.FldValidChr += new DalteRia.FldValidChrEventHandler( OnFieldValidChr );
    lvAvailableCol.SelectedIndexChanged +=new System.EventHandler(this.OnAvailableSelectedIndexChanged);
    lvAvailableCol.MultiSelect = true;

    // Datagrid
    dgSelectedCol.TableStyles[0].AllowSorting = false;
    dgSelectedCol.TableStyles[0].RowHeadersVisible = false;
    dgSelectedCol.TableStyles[0].GridColumnStyles["COLNAME"].Width = 166;
    dgSelectedCol.TableStyles[0].GridColumnStyles["ORDERTYPE"].Width = 70;

    dgSelectedCol.TableStyles[0].SelectionBackColor = dgSelectedCol.SelectionBackColor;
		
    // When the parent node disallows updates, every control that moves or reorders columns is
    // disabled and the grid is made read-only.
    if ( (nodeIndCol.FatherRowsetTreeDefNodeHandler).AllowUpdate == DalteRia.Framework.Window.sdAllow.NOT_ALLOWED )
    {
      butLeft.Enabled    = false;
      butRight.Enabled   = false;
      butUp.Enabled      = false;
      butDown.Enabled    = false;
      lvAvailableCol.Enabled = false;
      dgSelectedCol.ReadOnly = true;
    }
	}
    /// <summary>
    /// Unsubscribes from the application events, deletes the three temporary rowsets and detaches
    /// the node handler from the rowset and the grid of this form.
    /// </summary>
    protected override void Dispose( bool bDisposing )
    {
      if (bDisposing)
      {
        // Unsubscribe to Application events
        if (m_app != null)
        {
          // Removing a fresh delegate works because delegates compare equal when they share target
          // and method.
          m_app.FldChange -= new DalteRia.FldChangeEventHandler( OnFieldChanged );
          m_app.FldValidChr -= new DalteRia.FldValidChrEventHandler( OnFieldValidChr );
        }

        if ( components != null )
        {
          components.Dispose();
        }
        if (null != m_rsIndGhost)
        {
          m_rsIndGhost.Delete();
          m_rsIndGhost = null;
        }
        if (null != m_rsIndColGhost)
        {
          m_rsIndColGhost.Delete();
          m_rsIndColGhost = null;
        }
        if (null != m_rsAvailCol)
        {
          m_rsAvailCol.Delete();
          m_rsAvailCol = null;
        }
        if (null != m_NodeIndCol)
        {
          m_NodeIndCol.Rowset = null;
          m_NodeIndCol.DataGrid = null;
        }
      }
      base.Dispose( bDisposing );
    }
    
//========================================================================
// CreateIndex methods
//========================================================================
    private void InitAvailableColListv()
    {
      m_rsAvailCol.Select(false, false);
      int  ii, jj;
      // COLPOS numbering for new available lines starts above the index's highest COLPOS.
      int newcolpos = SCUtil.GetMaxNumFieldValueI(m_rsIndCol, "COLPOS");
      DalteRia.FieldDef fdCOLPOS  = m_rsAvailCol.RowsetDef.FieldDefs["COLPOS"];
      // fdCOLNAME comes from the shared definition, so the Select and SelectLine calls below
      // decide whether it reads an index column or writes an available column.
      DalteRia.FieldDef fdCOLNAME = m_rsAvailCol.RowsetDef.FieldDefs["COLNAME"];

      for (ii=0; ii<m_lstTableCol.Count; ii++)
      {
        string sColName = m_lstTableCol.GetCode(ii);

        m_rsIndCol.Select(false, false);
        
        bool bColExists=false;
        for (jj=0; jj<m_rsIndCol.LineCount && !bColExists; jj++)
				{
          // Deleted index lines are skipped, so a column removed from the index counts as
          // available again.
          if (m_rsIndCol.ThisLineState(jj)!=DalteRia.LineState.LineStateDeleted)
				  {
				    m_rsIndCol.SelectLine(jj, false, false);
					  if (fdCOLNAME.Value==sColName)
						  bColExists = true;
				  }
				}

				if (!bColExists)
				{
          m_rsAvailCol.Select(false, false);
          m_rsAvailCol.AddBlankLine(true);
          // For example, if the highest COLPOS in the index is 20, the available columns get 30,
          // 40, 50 and so on.
          newcolpos = newcolpos + 10;// factor 10
          fdCOLPOS.Value  = System.Convert.ToString(newcolpos);
          fdCOLNAME.Value = sColName;
				}
      }

      lvAvailableCol.MaxColumnSize = 25;
      // ORDERTYPE is hidden in the available list and shown again for the grid in
      // InitSelectedColListv.
      m_rsAvailCol.RowsetDef.FieldDefs["ORDERTYPE"].IsVisible = false;
      lvAvailableCol.RowsetDef =  m_rsAvailCol.RowsetDef;
      lvAvailableCol.Fill(m_rsAvailCol, false);
      butLeft.Enabled = (lvAvailableCol.SelectedItems.Count>0);
    }

    /// <summary>
    /// Binds m_rsIndCol to the grid through the node handler. The grid table's up and down buttons
    /// reorder rows and renumber COLPOS in steps of 10.
    /// </summary>
    private void InitSelectedColListv()
    {
      m_rsIndCol.Select(false, false);
      m_rsIndCol.RowsetDef.FieldDefs["ORDERTYPE"].IsVisible = true;
      m_NodeIndCol.AllowDelete = DalteRia.Framework.Window.sdAllow.ALLOW_TRUE;
      m_NodeIndCol.AllowInsert = DalteRia.Framework.Window.sdAllow.ALLOW_TRUE;
      m_NodeIndCol.DataGrid = dgSelectedCol;

      DalteRia.Toolkit.Window.GridDataTable tbl = (DalteRia.Toolkit.Window.GridDataTable) ( m_NodeIndCol.SCGridDataTable );

      tbl.DownButton = butDown;
      tbl.UpButton   = butUp;
      tbl.AutoRenumIncrement = 10;
      tbl.AutoRenumField = m_rsIndCol.RowsetDef.FieldDefs["COLPOS"];
      tbl.Refresh();

      // The remove button is usable only while the index has an undeleted column.
      butRight.Enabled   = (m_rsIndCol.UndelLineCount>0);
    }

    /// <summary>
    /// Redraws both sides after a move. It then selects the list item for m_rsAvailCol's current
    /// line and scrolls to it, and disables the add button when nothing is left to add.
    /// </summary>
    private void RefreshListsv()
    {
      m_rsIndCol.Select(false, false);
      m_NodeIndCol.SCGridDataTable.Refresh();

      butRight.Enabled = (m_rsIndCol.UndelLineCount>0);

      m_rsAvailCol.Select(false, false);
      lvAvailableCol.Fill(m_rsAvailCol, true);

      if (m_rsAvailCol.LineCount!=0)
      {
        butLeft.Enabled = true;
        DalteRia.Toolkit.Window.ListViewLineItem lviAvailColItem = (DalteRia.Toolkit.Window.ListViewLineItem)lvAvailableCol.FindItemFromLineBookmark(m_rsAvailCol.LineBookmark(m_rsAvailCol.CurrentLine));
        
        lvAvailableCol.SelectedItem = lviAvailColItem;
        lviAvailColItem.EnsureVisible();
      }
      else
        butLeft.Enabled = false;

    }     

    /// <summary>
    /// Checks each changed field of the index rowset with SCUtil, using the main form's security
    /// and the editor's system and section. It returns false at the first incompatible field.
    /// </summary>
    protected virtual bool CheckOldSizeCompatibility()
    {
      DalteRia.FieldDefs fds = m_rsTableInd.RowsetDef.FieldDefs;
      bool bResult = true;
      foreach(DalteRia.FieldDef fd1 in fds )
      {
        if (fd1.IsChanged)
        {
          string sSystem, sSection;
          SCUtil.GetSystemAndSectionUsingEditor(m_repEditor, out sSystem, out sSection);
          if(!SCUtil.CheckOldSizeCompatibility((((DalteRia.Toolkit.Window.Ext.frmEditor)m_repEditor).MainForm as frmMain).Security, sSystem, sSection, fd1))
          {
            bResult = false;
            break;
          }
        }
      }
      return bResult;
    }//CheckOldSize
//========================================================================
// Moves
//========================================================================
    private void AddIndex()
    {
      DalteRia.FieldDef     fdCOLPOS,
                        fdORDERTYPE;

        fdCOLPOS  = m_rsIndCol.RowsetDef.FieldDefs["COLPOS"];
        fdORDERTYPE = m_rsIndCol.RowsetDef.FieldDefs["ORDERTYPE"];
        int newcolpos, ii;

        foreach (DalteRia.Toolkit.Window.ListViewLineItem lviAvailCol in lvAvailableCol.SelectedItems)
        {
          m_rsAvailCol.Select(false, false);
          ii = (m_rsAvailCol.LineFromBookmark(lviAvailCol.LineBookmark));
          m_rsAvailCol.SelectLine(ii);

          m_rsIndCol.Select(false, false);
          m_rsIndCol.AddBlankLine();
          m_rsIndCol.CopyLineFrom( m_rsAvailCol, DalteRia.CopyFieldOpt.sdOverwriteNoBlank, false, false);

          // For example, with COLPOS values 10, 20 and 30 in the index, the added column gets 40
          // whatever COLPOS it had in the available list.
          newcolpos = SCUtil.GetMaxNumFieldValueI( m_rsIndCol, "COLPOS" ) + 10;
          fdCOLPOS.Value = newcolpos.ToString();
          fdORDERTYPE.Value = "1";

          m_rsAvailCol.Select(false, false);
          m_rsAvailCol.LineState = DalteRia.LineState.LineState_Insert;
          m_rsAvailCol.DeleteLine();
        }

      RefreshListsv();
      m_rsIndCol.Select(false, false);

    }   

    private void OnButLeftClick(object sender, System.EventArgs e)
    {
      AddIndex();      
    }

    /// <summary>
    /// Moves the grid's current column back to the available rowset, keeping its copied values, and
    /// deletes it from m_rsIndCol. With no current line nothing moves, but both lists are still
    /// redrawn.
    /// </summary>
    private void RemoveIndex()
    { 
      m_rsIndCol.Select(false, false);
      if (m_rsIndCol.CurrentLine != -1)
      {
        m_rsAvailCol.Select(false, false);
        m_rsAvailCol.AddBlankLine();
        m_rsAvailCol.CopyLineFrom( m_rsIndCol, DalteRia.CopyFieldOpt.sdOverwriteNoBlank, false, false);

        m_rsIndCol.Select(false, false);
        m_rsIndCol.DeleteLine();
      }
      RefreshListsv();
    }      

    private void OnButRightClick(object sender, System.EventArgs e)
    { 
      RemoveIndex();
    }

//========================================================================
// OK, Annulation
//========================================================================
    private void OnButOkClick(object sender, System.EventArgs e)
    {
      bool bCheckOK     = true;
      int  ii;
      string sMessage  = string.Empty;

      // Warning! this removes the multiple selection in m_rsIndexes in case of Duplicate/Update
      m_rsTableInd.Select(true, false);

      //if Empty message
      if (fldINDEXNAMECASE.FieldDef.IsNull)
      {
        sMessage = m_app.GetAtomText( "FIELD_MANDATORY", DalteRia.AtomType.ErrorMessage );
        sMessage = m_app.Tool.FormatMessage( sMessage, fldINDEXNAMECASE.FieldDef.Prompt);
        fldINDEXNAMECASE.Select();
        bCheckOK = false;
      }
      else if (m_rsIndCol.LineCount==m_rsIndCol.DeletedLineCount)
      {
        sMessage = m_app.GetAtomText( "INDEX_AT_LEAST_1_COL", DalteRia.AtomType.ErrorMessage );
        bCheckOK = false;
      }
      else
      {
        int iCurline;
        string sIndexName;
        string sType;
        sType      = fldINDEXTYPE.FieldDef.Value;
        sIndexName = fldINDEXNAMECASE.FieldDef.Value.Trim();

        iCurline = m_rsTableInd.CurrentLine;
        // The loop stops at the first clash, because bCheckOK is part of its condition.
        for (ii=0; ii<m_rsTableInd.LineCount && bCheckOK!=false; ii++)
        {
          if (ii!=iCurline)
          {
            m_rsTableInd.SelectLine(ii, false, false);
            if (m_rsTableInd.LineState!=DalteRia.LineState.LineStateDeleted)
            {
              // The names are trimmed and compared ignoring case, so "Ix_A " clashes with "IX_A".
              if (string.Compare(sIndexName, fldINDEXNAMECASE.FieldDef.Value.Trim(), true)==0)
              {
                sMessage = m_app.GetAtomText( "INDEX_NAME_NOT_UNIQUE", DalteRia.AtomType.ErrorMessage );
                fldINDEXNAMECASE.Select();
                bCheckOK = false;
              }
              else if (sType=="3" && fldINDEXTYPE.FieldDef.Value == "3")
              {
                sMessage = m_app.GetAtomText( "INDEX_TOO_MANY_PRIM_KEY", DalteRia.AtomType.ErrorMessage );
                fldINDEXTYPE.Select();
                bCheckOK = false;
              }
            }
          }
        }
        // The scan moved the current line with SelectLine, so it is moved back so that later field
        // access hits the edited index.
        if (m_rsTableInd.CurrentLine!=iCurline)
		      m_rsTableInd.SelectLine(iCurline,false, false);  
      }

      if (!bCheckOK)
      {
        MessageBox.Show( sMessage, "Rep++ Studio", MessageBoxButtons.OK );
      } 
      else
      {
        bCheckOK = CheckOldSizeCompatibility();
      }
      m_bCanClose = bCheckOK;
    }

    /// <summary>
    /// Restores the index line's values and state and all of its column lines from the ghost
    /// copies, but only when m_rsTableInd reports a change. Closing is always allowed.
    /// </summary>
    private void OnButCancelClick(object sender, System.EventArgs e)
    {
      if (m_rsTableInd.IsModified())
      {
        m_rsTableInd.Select(true, false);
        m_rsTableInd.CopyLineFrom( m_rsIndGhost, DalteRia.CopyFieldOpt.sdCopyAll, false, true);
        m_rsTableInd.LineState = m_rsIndGhost.LineState;
        m_rsIndCol.CopyFrom(m_rsIndColGhost, false, false);
      }
      m_bCanClose = true;
    }

//========================================================================
// Application events
//========================================================================
    private void OnFieldChanged(object sender, DalteRia.FieldGenEventArgs e)
    {
      if (e.FldEvent == DalteRia.FldEvent.On_Field_Changed)
      {
        if (!butOk.Enabled)
        {
          if ( (e.FieldDef.RowsetDef.Name=="SYSTTABLEIND") ||
            (e.FieldDef.RowsetDef.Name=="SYSTTABLEINDCOL") )
            butOk.Enabled = true;
        }
        if (fldINDEXNAMECASE!=null)
        {
          if (e.FieldDef==fldINDEXNAMECASE.FieldDef)
          {
            DalteRia.Field fldIndexName = e.Field;
            if (fldIndexName.Rowset.CurrentLine!=-1)
              m_rsTableInd.Fields["INDEXNAME"].Value = e.Field.Value.ToUpper();
          }
        }
      }
    }

    /// <summary>
    /// Runs for each typed character. For the index name field, the character starts as rejected
    /// and is accepted only if it is in the allowed set, so '$' passes while '-' or a space is
    /// refused.
    /// </summary>
    private void OnFieldValidChr(object sender, DalteRia.FieldGenEventArgs e)
    {
      string sValidCharacters = "$_%0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz";

      if (e.FieldDef==fldINDEXNAMECASE.FieldDef)
      {
        e.EventState = DalteRia.EventState.EventStateFatal;
        for (int ii=0; ii<sValidCharacters.Length && e.EventState==DalteRia.EventState.EventStateFatal; ii++)
        {
          if (sValidCharacters[ii] == e.Character)
            e.EventState = DalteRia.EventState.sdStateOk;
        }
      }
    }

    /// <summary>
    /// Vetoes closing after a failed OK check and allows it otherwise.
    /// </summary>
    private void OnFormClosing(object sender, System.ComponentModel.CancelEventArgs e)
    {
      e.Cancel = !(m_bCanClose);
    }

    private void OnLinkDescClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
    {
      fldINDEXDESC.FieldDef.PopupMemoEditor();
    }  


    /// <summary>
    /// Opens the column dialog for the COLNAME of the available rowset's current line. The Select
    /// is needed because the FieldDef is shared with m_rsIndCol.
    /// </summary>
    private void OnLinkAvailableColClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
    {
      string sSystem, sSection;
      SCUtil.GetSystemAndSectionUsingEditor(m_repEditor, out sSystem, out sSection);
      m_rsAvailCol.Select(false, false);
      DalteRia.FieldDef fdField = m_rsAvailCol.RowsetDef.FieldDefs["COLNAME"];
      frmSingleRepEditor.ShowColumnDialog(this, m_repEditor, sSystem, sSection, fdField.Value);
    }

    /// <summary>
    /// Same as the available link, but for the current column of the index grid.
    /// </summary>
    private void OnLinkSelectedColClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
    {
      string sSystem, sSection;
      SCUtil.GetSystemAndSectionUsingEditor(m_repEditor, out sSystem, out sSection);
      m_rsIndCol.Select(false, false);
      DalteRia.FieldDef fdField = m_rsIndCol.RowsetDef.FieldDefs["COLNAME"];
      frmSingleRepEditor.ShowColumnDialog(this, m_repEditor, sSystem, sSection, fdField.Value);
    }

    /// <summary>
    /// Keeps the add button in step with the list selection.
    /// </summary>
    private void OnAvailableSelectedIndexChanged(object sender, System.EventArgs e)
    {
      butLeft.Enabled = (lvAvailableCol.SelectedItems.Count>0);
    }

    /// <summary>
    /// Highlights the whole row of the grid's current cell.
    /// </summary>
    private void dgSelectedCol_CurrentCellChanged(object sender, System.EventArgs e)
    {
      dgSelectedCol.Select(dgSelectedCol.CurrentCell.RowNumber);
    }

    /// <summary>
    /// Double-click is a shortcut for the add button and does nothing when no item is selected.
    /// </summary>
    private void lvAvailableCol_DoubleClick(object sender, System.EventArgs e)
    {
      if (lvAvailableCol.SelectedItems.Count!=0)
      {
        AddIndex();
      }
    }

    /// <summary>
    /// Releasing Space with items selected adds them, the same as the add button.
    /// </summary>
    private void lvAvailableCol_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
    {
      if ( lvAvailableCol.SelectedItems.Count!=0 && 
           e.KeyCode==System.Windows.Forms.Keys.Space)
      {
        AddIndex();
      }
    }
    /// <summary>
    /// Designer layout. butOk starts disabled, butCancel is the form's CancelButton, and Closing is
    /// wired to OnFormClosing. The list starts single-select, and the constructor switches it to
    /// multi-select.
    /// </summary>
    private void InitializeComponent() {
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
      this.fldINDEXSDESC = new DalteRia.DalteRiaField();
      this.staINDEXSDESC = new DalteRia.DalteRiaStat();
      this.pnlMain = new System.Windows.Forms.Panel();
      ((System.ComponentModel.ISupportInitialize)(this.dgSelectedCol)).BeginInit();
      this.pnlMain.SuspendLayout();
      this.SuspendLayout();
      // 
      // butOk
      // 
      this.butOk.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.butOk.Enabled = false;
      this.butOk.Location = new System.Drawing.Point(453, 499);
      this.butOk.Name = "butOk";
      this.butOk.Size = new System.Drawing.Size(80, 24);
      this.butOk.TabIndex = 2;
      this.butOk.Text = "OK";
      this.butOk.Click += new System.EventHandler(this.OnButOkClick);
      // 
      // butLeft
      // 
      this.butLeft.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.butLeft.Image = ((System.Drawing.Image)(resources.GetObject("butLeft.Image")));
      this.butLeft.Location = new System.Drawing.Point(277, 293);
      this.butLeft.Name = "butLeft";
      this.butLeft.Size = new System.Drawing.Size(42, 24);
      this.butLeft.TabIndex = 9;
      this.butLeft.Click += new System.EventHandler(this.OnButLeftClick);
      // 
      // butRight
      // 
      this.butRight.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.butRight.Image = ((System.Drawing.Image)(resources.GetObject("butRight.Image")));
      this.butRight.Location = new System.Drawing.Point(277, 346);
      this.butRight.Name = "butRight";
      this.butRight.Size = new System.Drawing.Size(42, 24);
      this.butRight.TabIndex = 10;
      this.butRight.Click += new System.EventHandler(this.OnButRightClick);
      // 
      // staINDEXNAMECASE
      // 
      this.staINDEXNAMECASE.AtomType = DalteRia.AtomType.UNDEFINED;
      this.staINDEXNAMECASE.ControlType = DalteRia.CtlType.StaticText;
      this.staINDEXNAMECASE.FieldName = "INDEXNAMECASE";
      this.staINDEXNAMECASE.Location = new System.Drawing.Point(22, 23);
      this.staINDEXNAMECASE.Name = "staINDEXNAMECASE";
      this.staINDEXNAMECASE.Prefix = false;
      this.staINDEXNAMECASE.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.ALWAYS_REQUIRED;
      this.staINDEXNAMECASE.RowsetName = "SYSTTABLEIND";
      this.staINDEXNAMECASE.Size = new System.Drawing.Size(72, 16);
      this.staINDEXNAMECASE.TabIndex = 0;
      this.staINDEXNAMECASE.TabStop = false;
      this.staINDEXNAMECASE.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
      // 
      // fldINDEXNAMECASE
      // 
      this.fldINDEXNAMECASE.BackColor = System.Drawing.SystemColors.Window;
      this.fldINDEXNAMECASE.DropDownWidth = 380;
      this.fldINDEXNAMECASE.FieldName = "INDEXNAMECASE";
      this.fldINDEXNAMECASE.Location = new System.Drawing.Point(97, 23);
      this.fldINDEXNAMECASE.Name = "fldINDEXNAMECASE";
      this.fldINDEXNAMECASE.RowsetName = "SYSTTABLEIND";
      this.fldINDEXNAMECASE.Size = new System.Drawing.Size(482, 22);
      this.fldINDEXNAMECASE.TabIndex = 0;
      // 
      // staINDEXTYPE
      // 
      this.staINDEXTYPE.AtomType = DalteRia.AtomType.UNDEFINED;
      this.staINDEXTYPE.ControlType = DalteRia.CtlType.StaticText;
      this.staINDEXTYPE.FieldName = "INDEXTYPE";
      this.staINDEXTYPE.Location = new System.Drawing.Point(19, 52);
      this.staINDEXTYPE.Name = "staINDEXTYPE";
      this.staINDEXTYPE.Prefix = false;
      this.staINDEXTYPE.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.ALWAYS_REQUIRED;
      this.staINDEXTYPE.RowsetName = "SYSTTABLEIND";
      this.staINDEXTYPE.Size = new System.Drawing.Size(72, 16);
      this.staINDEXTYPE.TabIndex = 1;
      this.staINDEXTYPE.TabStop = false;
      this.staINDEXTYPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
      // 
      // fldINDEXTYPE
      // 
      this.fldINDEXTYPE.BackColor = System.Drawing.SystemColors.Window;
      this.fldINDEXTYPE.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.fldINDEXTYPE.DropDownWidth = 216;
      this.fldINDEXTYPE.FieldName = "INDEXTYPE";
      this.fldINDEXTYPE.Location = new System.Drawing.Point(97, 52);
      this.fldINDEXTYPE.Name = "fldINDEXTYPE";
      this.fldINDEXTYPE.RowsetName = "SYSTTABLEIND";
      this.fldINDEXTYPE.Size = new System.Drawing.Size(210, 22);
      this.fldINDEXTYPE.TabIndex = 2;
      // 
      // fldINDEXDESC
      // 
      this.fldINDEXDESC.AutoHScroll = false;
      this.fldINDEXDESC.AutoVScroll = true;
      this.fldINDEXDESC.BackColor = System.Drawing.SystemColors.Window;
      this.fldINDEXDESC.DropDownWidth = 560;
      this.fldINDEXDESC.FieldName = "INDEXDESC";
      this.fldINDEXDESC.Location = new System.Drawing.Point(97, 110);
      this.fldINDEXDESC.Multiline = true;
      this.fldINDEXDESC.Name = "fldINDEXDESC";
      this.fldINDEXDESC.RowsetName = "SYSTTABLEIND";
      this.fldINDEXDESC.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
      this.fldINDEXDESC.Size = new System.Drawing.Size(482, 71);
      this.fldINDEXDESC.TabIndex = 6;
      // 
      // butDown
      // 
      this.butDown.Image = ((System.Drawing.Image)(resources.GetObject("butDown.Image")));
      this.butDown.Location = new System.Drawing.Point(587, 249);
      this.butDown.Name = "butDown";
      this.butDown.Size = new System.Drawing.Size(30, 30);
      this.butDown.TabIndex = 14;
      // 
      // butUp
      // 
      this.butUp.Image = ((System.Drawing.Image)(resources.GetObject("butUp.Image")));
      this.butUp.Location = new System.Drawing.Point(587, 213);
      this.butUp.Name = "butUp";
      this.butUp.Size = new System.Drawing.Size(30, 30);
      this.butUp.TabIndex = 13;
      // 
      // dgSelectedCol
      // 
      this.dgSelectedCol.AllowSorting = false;
      this.dgSelectedCol.CaptionBackColor = System.Drawing.SystemColors.Control;
      this.dgSelectedCol.CaptionVisible = false;
      this.dgSelectedCol.DataMember = "";
      this.dgSelectedCol.HeaderForeColor = System.Drawing.SystemColors.ControlText;
      this.dgSelectedCol.LinkColor = System.Drawing.SystemColors.InactiveBorder;
      this.dgSelectedCol.Location = new System.Drawing.Point(339, 213);
      this.dgSelectedCol.Name = "dgSelectedCol";
      this.dgSelectedCol.ParentRowsVisible = false;
      this.dgSelectedCol.RowHeadersVisible = false;
      this.dgSelectedCol.SelectionBackColor = System.Drawing.SystemColors.Highlight;
      this.dgSelectedCol.Size = new System.Drawing.Size(240, 240);
      this.dgSelectedCol.TabIndex = 12;
      this.dgSelectedCol.CurrentCellChanged += new System.EventHandler(this.dgSelectedCol_CurrentCellChanged);
      // 
      // butCancel
      // 
      this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.butCancel.Location = new System.Drawing.Point(539, 499);
      this.butCancel.Name = "butCancel";
      this.butCancel.Size = new System.Drawing.Size(80, 24);
      this.butCancel.TabIndex = 3;
      this.butCancel.Text = "Cancel";
      this.butCancel.Click += new System.EventHandler(this.OnButCancelClick);
      // 
      // linkSelectedCol
      // 
      this.linkSelectedCol.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
      this.linkSelectedCol.Location = new System.Drawing.Point(339, 194);
      this.linkSelectedCol.Name = "linkSelectedCol";
      this.linkSelectedCol.Size = new System.Drawing.Size(128, 16);
      this.linkSelectedCol.TabIndex = 11;
      this.linkSelectedCol.TabStop = true;
      this.linkSelectedCol.Text = "Colonnes séléctionnées";
      this.linkSelectedCol.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnLinkSelectedColClicked);
      // 
      // linkAvailableCol
      // 
      this.linkAvailableCol.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
      this.linkAvailableCol.Location = new System.Drawing.Point(19, 194);
      this.linkAvailableCol.Name = "linkAvailableCol";
      this.linkAvailableCol.Size = new System.Drawing.Size(128, 16);
      this.linkAvailableCol.TabIndex = 7;
      this.linkAvailableCol.TabStop = true;
      this.linkAvailableCol.Text = "Colonnes disponibles";
      this.linkAvailableCol.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnLinkAvailableColClicked);
      // 
      // staLinkINDEXDESC
      // 
      this.staLinkINDEXDESC.BindVisible = true;
      this.staLinkINDEXDESC.FieldFullName = new DalteRia.Toolkit.FldFullName("SYSTTABLEIND", "INDEXDESC");
      this.staLinkINDEXDESC.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
      this.staLinkINDEXDESC.Location = new System.Drawing.Point(19, 110);
      this.staLinkINDEXDESC.Name = "staLinkINDEXDESC";
      this.staLinkINDEXDESC.RequiredMode = DalteRia.Toolkit.Window.FldLabel.RequiredModeE.ALWAYS_REQUIRED;
      this.staLinkINDEXDESC.Size = new System.Drawing.Size(72, 16);
      this.staLinkINDEXDESC.TabIndex = 5;
      this.staLinkINDEXDESC.TabStop = true;
      this.staLinkINDEXDESC.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnLinkDescClicked);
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
      this.lvAvailableCol.Location = new System.Drawing.Point(19, 213);
      this.lvAvailableCol.MaxColumnSize = 40;
      this.lvAvailableCol.MinColumnSize = 5;
      this.lvAvailableCol.MultiSelect = false;
      this.lvAvailableCol.Name = "lvAvailableCol";
      this.lvAvailableCol.SelectedItem = null;
      this.lvAvailableCol.ShadeColor = System.Drawing.Color.WhiteSmoke;
      this.lvAvailableCol.Shaded = false;
      this.lvAvailableCol.Size = new System.Drawing.Size(240, 240);
      this.lvAvailableCol.SizeMethod = DalteRia.Toolkit.Window.ListViewBase.SizeMethodE.ListViewTextSizeMethod;
      this.lvAvailableCol.TabIndex = 8;
      this.lvAvailableCol.UpButton = null;
      this.lvAvailableCol.UseCompatibleStateImageBehavior = false;
      this.lvAvailableCol.UseDescription = true;
      this.lvAvailableCol.View = System.Windows.Forms.View.Details;
      this.lvAvailableCol.DoubleClick += new System.EventHandler(this.lvAvailableCol_DoubleClick);
      this.lvAvailableCol.KeyUp += new System.Windows.Forms.KeyEventHandler(this.lvAvailableCol_KeyUp);
      // 
      // fldINDEXSDESC
      // 
      this.fldINDEXSDESC.BackColor = System.Drawing.SystemColors.Window;
      this.fldINDEXSDESC.DropDownWidth = 380;
      this.fldINDEXSDESC.FieldName = "INDEXSDESC";
      this.fldINDEXSDESC.Location = new System.Drawing.Point(97, 80);
      this.fldINDEXSDESC.Name = "fldINDEXSDESC";
      this.fldINDEXSDESC.RowsetName = "SYSTTABLEIND";
      this.fldINDEXSDESC.Size = new System.Drawing.Size(482, 22);
      this.fldINDEXSDESC.TabIndex = 4;
      // 
      // staINDEXSDESC
      // 
      this.staINDEXSDESC.AtomType = DalteRia.AtomType.UNDEFINED;
      this.staINDEXSDESC.ControlType = DalteRia.CtlType.StaticText;
      this.staINDEXSDESC.FieldName = "INDEXSDESC";
      this.staINDEXSDESC.Location = new System.Drawing.Point(22, 80);
      this.staINDEXSDESC.Name = "staINDEXSDESC";
      this.staINDEXSDESC.Prefix = false;
      this.staINDEXSDESC.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.ALWAYS_REQUIRED;
      this.staINDEXSDESC.RowsetName = "SYSTTABLEIND";
      this.staINDEXSDESC.Size = new System.Drawing.Size(72, 16);
      this.staINDEXSDESC.TabIndex = 3;
      this.staINDEXSDESC.TabStop = false;
      this.staINDEXSDESC.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
      // 
      // pnlMain
      // 
      this.pnlMain.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.pnlMain.Controls.Add(this.staINDEXNAMECASE);
      this.pnlMain.Controls.Add(this.butLeft);
      this.pnlMain.Controls.Add(this.fldINDEXSDESC);
      this.pnlMain.Controls.Add(this.butRight);
      this.pnlMain.Controls.Add(this.staINDEXSDESC);
      this.pnlMain.Controls.Add(this.dgSelectedCol);
      this.pnlMain.Controls.Add(this.lvAvailableCol);
      this.pnlMain.Controls.Add(this.butUp);
      this.pnlMain.Controls.Add(this.staLinkINDEXDESC);
      this.pnlMain.Controls.Add(this.butDown);
      this.pnlMain.Controls.Add(this.linkSelectedCol);
      this.pnlMain.Controls.Add(this.staINDEXTYPE);
      this.pnlMain.Controls.Add(this.linkAvailableCol);
      this.pnlMain.Controls.Add(this.fldINDEXNAMECASE);
      this.pnlMain.Controls.Add(this.fldINDEXTYPE);
      this.pnlMain.Controls.Add(this.fldINDEXDESC);
      this.pnlMain.Dock = System.Windows.Forms.DockStyle.Top;
      this.pnlMain.Location = new System.Drawing.Point(0, 26);
      this.pnlMain.Name = "pnlMain";
      this.pnlMain.Size = new System.Drawing.Size(630, 467);
      this.pnlMain.TabIndex = 1;
      // 
      // frmTableIndex
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.CancelButton = this.butCancel;
      this.ClientSize = new System.Drawing.Size(630, 531);
      this.Controls.Add(this.pnlMain);
      this.Controls.Add(this.butCancel);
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
      this.Controls.SetChildIndex(this.butOk, 0);
      this.Controls.SetChildIndex(this.butCancel, 0);
      this.Controls.SetChildIndex(this.pnlMain, 0);
      ((System.ComponentModel.ISupportInitialize)(this.dgSelectedCol)).EndInit();
      this.pnlMain.ResumeLayout(false);
      this.ResumeLayout(false);
    }
  }
}
