/*
 * Hosts a modal window that shows the repository data dictionary's tables beside the matching
 * database tables and lists the repository's columns. Column renames and creations are recorded in
 * a change log, which can be saved or discarded. The constructor initializes two dictionary
 * accessors, reads the table lists and table information, sizes the layout and loads the columns
 * into the log. Show then asks which tables to display before opening the dialog. On Load, one
 * control per table side is built in name order and the column list is filled. Events from the
 * table controls keep the error count, column list and save state current, and saving applies the
 * log, removes deleted columns, may offer to delete unused ones and rereads both dictionaries.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DalteRia;
using DalteRia.Toolkit.Window;

#endregion

namespace sollazo.Normalization
{
  /// <summary>
  /// The main window for the Normalization Wizard.
  /// </summary>
  /// <remarks>
  /// This window has a splitted view.
  /// 
  /// The left part shows the list of the repository columns.
  /// The items can be dragged and dropped in the repository table controls.
  /// 
  /// The right part shows the repository tables beside the database tables.
  /// </remarks>
  public class frmNormWiz : Form
  {
    #region Members

    /// <summary>
    /// Number of characters used to measure the widest column name: ComputeColsWidth builds a
    /// string of this many 'W' characters to size the table views.
    /// </summary>
    private const int m_ciMaxFldNameSize = 30;

    /// <summary>
    /// Owner window, also used as the parent of the table selection window in SelectTables.
    /// </summary>
    private Form m_frmOwner;
    private DalteRia.Application m_app;
    private string m_strSystemName;
    private string m_strSectionFullPath;
    /// <summary>
    /// Section type, passed again by RefreshDDs when the table list is reread.
    /// </summary>
    private int m_iSectionType;
    /// <summary>
    /// Dictionary accessor over the repository, initialized with a zero handle; it supplies the
    /// table list that drives selection and the column list that filters the left pane.
    /// </summary>
    private DDAccess m_oDDAccessRep;
    /// <summary>
    /// Dictionary accessor over the database connection; its table information is read against the
    /// repository accessor, so it is always read after it.
    /// </summary>
    private DDAccess m_oDDAccessDb;
    /// <summary>
    /// Repository-side table controls, trimmed to the number actually created by
    /// CreateTableControls; null until its first call, which is why the resize handlers check for
    /// null.
    /// </summary>
    private DDTableCtl[] m_arrTableCtlRep;
    /// <summary>
    /// Database-side table controls, trimmed and null-checked in the same way as m_arrTableCtlRep.
    /// </summary>
    private DDTableCtl[] m_arrTableCtlDb;
    /// <summary>
    /// Total error count summed from the database-side controls only; RenameRepositoryColumn keeps
    /// it current by subtracting a control's count before a rename and adding it back after.
    /// </summary>
    private int m_iErrCount;
    private RepChange m_repChangesLog;
    /// <summary>
    /// Names of the tables to display; when null, no table is shown unless m_bShowInError is set.
    /// Filled by SelectTables and by the all-tables command.
    /// </summary>
    private string[] m_arrSelectedTables;
    /// <summary>
    /// When true, CreateTableControls ignores m_arrSelectedTables and keeps only tables whose
    /// database control reports an error.
    /// </summary>
    private bool m_bShowInError;
    private string m_strRepTableOwnerName;
    private string m_strRepTableName;
    /// <summary>
    /// Comma-separated table names; when empty the user picks tables in a dialog, otherwise the
    /// names are used directly and also filter the repository table list.
    /// </summary>
    private string m_strRepTablesToAnalyze;
    private string m_strDBTableOwnerName;
    /// <summary>
    /// Width needed for both table columns side by side plus a margin; set by ComputeColsWidth
    /// together with the two table widths below.
    /// </summary>
    private int m_iDrawingWidth;
    private int m_iRepTableWidth;
    private int m_iDbTableWidth;
    private ControlTextTranslator m_translator;

    private IContainer components;
    private SplitContainer splitContainer1;
    private Label labelDBView;
    private Label labelRepView;
    private ListView listViewColList;
    private Label labelRepColumns;
    private ColumnHeader columnHeader1;
    private ColumnHeader columnHeader2;
    private Panel panelTbl;
    private Panel panelMainContainer;
    private StatusStrip statusStrip1;
    private ToolStripStatusLabel toolStripStatusLabelError;
    private ToolStripStatusLabel toolStripStatusLabelStatus;
    private ImageList images;
    private ContextMenuStrip ctxMenu;
    private ToolStripMenuItem mnuRename;
    private ToolStripMenuItem mnuUndo;
    private MenuStrip menuStrip1;
    private ToolStripMenuItem mnuFile;
    private ToolStripMenuItem mnuSave;
    private ToolStripMenuItem mnuExit;
    private ImageList imageCol;
    private ToolStrip toolStrip1;
    private ToolStripButton btnSave;
    private ToolStripDropDownButton btnColumns;
    private ToolStripSeparator toolStripButton2;
    private ToolStripMenuItem btnAllColumns;
    private ToolStripMenuItem btnAssociatedColumns;
    private ToolStripDropDownButton btnTables;
    private ToolStripMenuItem btnAllTables;
    private ToolStripMenuItem btnErrorTables;
    private ToolStripMenuItem btnSelectedTables;
    private ToolStripProgressBar prgLoading;
    private ToolStripLabel lblProgress;
    private ToolStripMenuItem mnuEdit;
    private ToolStripMenuItem mnuMainUndo;
    private ToolStripMenuItem mnuMainRename;

    /// <summary>
    /// Image indexes in imageCol: 0 for a column that exists in the repository, 1 for a column
    /// created in this session and not yet saved.
    /// </summary>
    private enum ColumnStateE : int
    {
      Existing = 0,
      New = 1,
    }

    #endregion

    #region Construction

    private frmNormWiz()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Any failure to initialize or read a dictionary throws, so Show never reaches the dialog in
    /// that case and the exception goes to its caller.
    /// </summary>
    private frmNormWiz(Form frmOwner, DalteRia.Application app, string strSystemName, string strSectionFullPath,
                       string strRepTableOwnerName, string strRepTableName, string strRepTablesToAnalyze,
											 string strDBTableOwnerName, int iSectionType, DalteRia.Connection connDb)
      : this()
    {
      m_frmOwner = frmOwner;
      m_app = app;
      m_strSystemName = strSystemName;
      m_strSectionFullPath = strSectionFullPath;
      m_iSectionType = iSectionType;
      m_strRepTableOwnerName = strRepTableOwnerName;
      m_strRepTableName = strRepTableName;
      m_strRepTablesToAnalyze = strRepTablesToAnalyze;
			m_strDBTableOwnerName = strDBTableOwnerName;

      m_repChangesLog = new RepChange();
      m_arrSelectedTables = null;
      m_bShowInError = false;

      m_oDDAccessRep = new DDAccess();
      m_oDDAccessDb = new DDAccess();

      if (m_oDDAccessRep.Init(IntPtr.Zero) != 0)
      {
        throw new Exception("Cannot initialize the repository dictionary access!!");
      }

      if (m_oDDAccessDb.Init(connDb.Handle) != 0)
      {
        throw new Exception("Cannot initialize the database dictionary access!!");
      }

      if (m_oDDAccessRep.DbDrvReadTblListF(m_strSystemName, m_strSectionFullPath, iSectionType, m_strRepTableOwnerName, m_strRepTableName) != 0)
      {
        throw new Exception("Cannot read the list of repository tables!!");
      }

      // When the filter matches no table, the table information is not read and no exception is
      // raised here.
      if (string.IsNullOrEmpty(m_strRepTablesToAnalyze)
       || m_oDDAccessRep.DbDrvSelectTblsF(m_strRepTablesToAnalyze) > 0)
      {
        if (m_oDDAccessRep.DbDrvReadTblInfoF(m_strSystemName) != 0)
        {
          throw new Exception("Cannot read the repository tables' information!!");
        }

        if (m_oDDAccessDb.DbDrvReadTblInfoF(m_oDDAccessRep, m_strDBTableOwnerName) != 0)
        {
          throw new Exception("Cannot read the database tables' information!!");
        }
      }

      // Widths must be computed before positions, since AdjustCtlsPosAndSize centres the header
      // labels using them; no table control exists yet, so only the labels move.
      ComputeColsWidth();
      AdjustCtlsPosAndSize();

      // Fills the change log with the section's columns before Load runs FillColList, which reads
      // them from RepChangeLog.Columns.
      RepChangeLog.LoadListOfColsFromRep(m_app, m_strSystemName, m_strSectionFullPath);

      m_translator = new ControlTextTranslator(m_app, new string[] { "txtFrmNormWiz" });
      m_translator.TranslateControl((Control)this);
      // ColumnHeader is not a Control, so the header texts are fetched by item name.
      columnHeader1.Text = m_translator.GetItemText("columnHeader1", "Text");
      columnHeader2.Text = m_translator.GetItemText("columnHeader2", "Text");
    }

    /// <summary>
    /// Builds the window, lets SelectTables choose the tables, and opens the dialog only when that
    /// returns true; the using block disposes the form in both cases.
    /// </summary>
    public static void Show(Form frmOwner, DalteRia.Application app, string strSystemName, string strSectionFullPath,
                            string strRepTableOwnerName, string strRepTableName, string strRepTablesToAnalyze,
														string strDBTableOwnerName, int iSectionType, DalteRia.Connection connDB)
    {
      using (frmNormWiz frm = new frmNormWiz(frmOwner, app, strSystemName, strSectionFullPath, strRepTableOwnerName,
                                             strRepTableName, strRepTablesToAnalyze, strDBTableOwnerName, iSectionType, connDB))
      {
        if (frm.SelectTables())
        {
          frm.ShowDialog(frmOwner);
        }
      }
    }

    #endregion

    #region Resize / scroll operations

    /// <summary>
    /// Attached to each table control, so turning the wheel over a table scrolls the whole panel.
    /// Subtracting Delta scrolls up for a positive delta: value 300 and delta 120 give 180, which
    /// is then clamped to Minimum..Maximum.
    /// </summary>
    private void panelTbl_MouseWheel(object sender, MouseEventArgs e)
    {
      int newScrollValue = panelTbl.VerticalScroll.Value;

      newScrollValue -= e.Delta;

      if (newScrollValue >= panelTbl.VerticalScroll.Maximum)
      {
        newScrollValue = panelTbl.VerticalScroll.Maximum;
      }
      else if (newScrollValue <= panelTbl.VerticalScroll.Minimum)
      {
        newScrollValue = panelTbl.VerticalScroll.Minimum;
      }
      panelTbl.VerticalScroll.Value = newScrollValue;

      // The value is set twice, because the first time the scrollbar is not
      // always moved to the requested position
      panelTbl.VerticalScroll.Value = newScrollValue;
    }

    /// <summary>
    /// Suspends repainting of the column list and every table control while the window edge is
    /// dragged; OnResizeEnd resumes the same set.
    /// </summary>
    protected override void OnResizeBegin(EventArgs e)
    {
      base.OnResizeBegin(e);
      listViewColList.BeginUpdate();

      if (null != m_arrTableCtlRep)
      {
        foreach (DDTableCtl ctl in m_arrTableCtlRep)
        {
          ctl.BeginUpdate();
        }
      }

      if (null != m_arrTableCtlDb)
      {
        foreach (DDTableCtl ctl in m_arrTableCtlDb)
        {
          ctl.BeginUpdate();
        }
      }
    }

    /// <summary>
    /// The controls are resumed before base runs, so they repaint at the final size; the arrays
    /// must hold the same controls as at OnResizeBegin for the Begin/End calls to pair up.
    /// </summary>
    protected override void OnResizeEnd(EventArgs e)
    {
      listViewColList.EndUpdate();

      if (null != m_arrTableCtlRep)
      {
        foreach (DDTableCtl ctl in m_arrTableCtlRep)
        {
          ctl.EndUpdate();
        }
      }

      if (null != m_arrTableCtlDb)
      {
        foreach (DDTableCtl ctl in m_arrTableCtlDb)
        {
          ctl.EndUpdate();
        }
      }

      base.OnResizeEnd(e);
    }
    #endregion

    #region Events

    /// <summary>
    /// Change log shared with every table control; it records renames and new columns and reports
    /// whether a save is needed.
    /// </summary>
    public RepChange RepChangeLog
    {
      get
      {
        return m_repChangesLog;
      }
    }
    
    /// <summary>
    /// Order matters: CreateTableControls sets m_iErrCount, which UpdateErrorDisplay then shows.
    /// The column list starts with associated columns only, matching the item checked in the
    /// designer.
    /// </summary>
    private void frmNormWiz_Load(object sender, EventArgs e)
    {
      CreateTableControls();
      UpdateErrorDisplay();
      FillColList(false);
    }

    /// <summary>
    /// Also attached to GotFocus, so focusing a table shows the status of its selected column. Only
    /// the focused control writes the status, so selection changes in an unfocused control leave it
    /// alone.
    /// </summary>
    private void ctl_SelectedIndexChanged(object sender, EventArgs e)
    {
      DDTableCtl ctl = sender as DDTableCtl;

      if (ctl.Focused)
      {
        if (ctl.SelectedItems.Count == 0)
        {
          toolStripStatusLabelStatus.Text = string.Empty;
        }
        else
        {
          DDTableCtl.ListViewItemCol lvi = ctl.SelectedItems[0] as DDTableCtl.ListViewItemCol;
          toolStripStatusLabelStatus.Text = lvi.GetStatusText();
        }
      }
    }
    #endregion

    #region Properties

    #endregion

    #region Methods

    /// <summary>
    /// Splits a width at a percentage and returns the centre of each part. Example: width 1000 and
    /// 0.4 give parts of 400 and 600, with centres 200 and 700.
    /// </summary>
    private void GetCenterLeftRightPos(int iContainerWidth, float fLeftPercentage, out int iCenterLeft, out int iCenterRight)
    {
      int iLeftContainerWidth = (int)((float)iContainerWidth * fLeftPercentage);
      int iRightContainerWidth = iContainerWidth - iLeftContainerWidth;

      iCenterLeft = iLeftContainerWidth / 2;
      iCenterRight = iLeftContainerWidth + iRightContainerWidth / 2;
    }

    /// <summary>
    /// Returns left edges that centre two items within shares of the width proportional to their
    /// widths. Example: width 500 with items 200 and 300 gives percentage 0.4, centres 100 and 350,
    /// then left edges 0 and 200; a negative edge is clamped to 0.
    /// </summary>
    private void GetItemCenterLeftRightPos(int iContainerWidth, int iLeftItemWidth, int iRightItemWidth, out int iCenterLeft, out int iCenterRight)
    {
      float fLeftPercentage = (float)iLeftItemWidth / (float)(iLeftItemWidth + iRightItemWidth);

      GetCenterLeftRightPos(iContainerWidth, fLeftPercentage, out iCenterLeft, out iCenterRight);

      iCenterLeft -= iLeftItemWidth / 2;
      if (iCenterLeft < 0)
      {
        iCenterLeft = 0;
      }
      iCenterRight -= iRightItemWidth / 2;
      if (iCenterRight < 0)
      {
        iCenterRight = 0;
      }
    }

    private void AdjustCtlsPosAndSize()
    {
      // Panel2 must fit both table columns plus 15 pixels; since Panel2 is the fixed panel, the
      // column list on the left takes the rest.
      splitContainer1.Panel2MinSize = m_iDrawingWidth + 15;

      int iLeft, iRight;

      GetItemCenterLeftRightPos(m_iDrawingWidth, m_iRepTableWidth, m_iDbTableWidth, out iLeft, out iRight);

      if (labelRepView.Width != m_iRepTableWidth)
      {
        labelRepView.Width = m_iRepTableWidth;
      }
      if (labelDBView.Width != m_iDbTableWidth)
      {
        labelDBView.Width = m_iDbTableWidth;
      }
      labelRepView.Left = iLeft;
      labelDBView.Left = iRight;

      // Existing table controls move with the labels; before CreateTableControls runs the arrays
      // are null and only the labels are placed.
      if (m_arrTableCtlRep != null)
      {
        foreach (Control ctl in m_arrTableCtlRep)
        {
          ctl.Left = iLeft;
        }
      }

      if (m_arrTableCtlDb != null)
      {
        foreach (Control ctl in m_arrTableCtlDb)
        {
          ctl.Left = iRight;
        }
      }
    }

    /// <summary>
    /// Widths come from measuring the sample name and marker in the form's font. Example: if the
    /// name measures 240.3 and '*' 6.2, the repository width is 241+7+32=280, the database width
    /// 241+32=273 and the drawing width 280+273+50=603.
    /// </summary>
    private void ComputeColsWidth()
    {
      #region Compute the required width for the table views 
      string strColNameOnRep = new string('W', m_ciMaxFldNameSize);
      string strMarker = "*";
      int iColNameWidth, iMarkerWidth;

      using (var gLvColRep = listViewColList.CreateGraphics())
      {
        SizeF sz = gLvColRep.MeasureString(strColNameOnRep, Font);

        iColNameWidth = (int)Math.Ceiling(sz.Width);
        iMarkerWidth = (int)Math.Ceiling(gLvColRep.MeasureString(strMarker, Font).Width);
      }

      m_iRepTableWidth = iColNameWidth + iMarkerWidth + 32;
      m_iDbTableWidth = iColNameWidth + 32;

      m_iDrawingWidth = m_iRepTableWidth + m_iDbTableWidth + 50;

      // The first column of the column list gets the database table width.
      listViewColList.Columns[0].Width = m_iDbTableWidth;
      #endregion
    }

    /// <summary>
    /// Rewrites each unqualified name in arrFirst to the qualified form found in arrSecond,
    /// matching the part after the first dot without regard to case; names that contain a dot, or
    /// have no match, are kept. The result has arrFirst's order and length, and when two qualified
    /// names share a suffix the first wins. Example: arrFirst {"ORDERS"} and arrSecond
    /// {"sales.orders"} give {"sales.orders"}.
    /// </summary>
    private List<string> NormalizeTblName(string[] arrFirst, string[] arrSecond)
    {
      IList<string> arrResult = new List<string>(arrFirst.Length);
      IDictionary<string, string> dictOrdinal = new Dictionary<string, string>(arrSecond.Length, StringComparer.OrdinalIgnoreCase);
      int iIndice;
      string strComp;

      foreach (string strTable in arrSecond)
      {
        iIndice = strTable.IndexOf('.');
        if (iIndice != -1)
        {
          strComp = strTable.Substring(iIndice + 1);
          if (!dictOrdinal.ContainsKey(strComp))
          {
            dictOrdinal.Add(strComp, strTable);
          }
        }
      }

      foreach (string strTable in arrFirst)
      {
        iIndice = strTable.IndexOf('.');
        if (-1 != iIndice)
        {
          arrResult.Add(strTable);
        }
        else if (dictOrdinal.TryGetValue(strTable, out strComp))
        {
          arrResult.Add(strComp);
        }
        else
        {
          arrResult.Add(strTable);
        }
      }
      // The cast holds because arrResult was created as a List.
      return (List<string>)arrResult;
    }

    /// <summary>
    /// Normalizes each side against the other, so a qualified name on one side and its bare form on
    /// the other become the same string, then merges both into lstTblName without duplicates. The
    /// HashSet uses the default comparer, so names that differ only in case stay separate entries.
    /// </summary>
    private void BuildTblList(string[] arrFirst, string[] arrSecond,
                              out List<string> lstTblName, out List<string> lstFirst, out List<string> lstSecond)
    {
      lstFirst = NormalizeTblName(arrFirst, arrSecond);
      lstSecond = NormalizeTblName(arrSecond, arrFirst);

      HashSet<string> hsNames = new HashSet<string>(lstFirst);

      foreach (string strTbl in lstSecond)
      {
        if (!hsNames.Contains(strTbl))
        {
          hsNames.Add(strTbl);
        }
      }
      lstTblName = new List<string>(hsNames);
    }

    /// <summary>
    /// Creates the list view controls.
    /// </summary>
    /// <returns>
    /// True if normalization can go further.
    /// False if there is no table to process.
    /// </returns>
    public bool CreateTableControls()
    {
      bool bResult = true;

      // Reset because every control is rebuilt and each database control's count is added again
      // below.
      m_iErrCount = 0;

      DDTableCtl ddTableCtl;
      DDTableCtl ddTableCtlDb;

      string[] arrTblRep = m_oDDAccessRep.DbDrvGetTblListArr();
      string[] arrTblDb = m_oDDAccessDb.DbDrvGetTblListArr();

      List<string> lstTblName, lstRep, lstDb;
      BuildTblList(arrTblRep, arrTblDb, out lstTblName, out lstRep, out lstDb);

      // Sorting by name sets the top-to-bottom order of the table rows.
      lstTblName.Sort();

      // Sized for the most controls possible and trimmed after the loop.
      m_arrTableCtlRep = new DDTableCtl[arrTblRep.Length];
      m_arrTableCtlDb = new DDTableCtl[arrTblDb.Length];

      int iIndexTableCtlRep = 0;
      int iIndexTableCtlDb = 0;
      // Each row starts at iY; the next row starts 10 pixels below the taller control of the
      // current row.
      int iY = 10;

      int iCenterRepLeft;
      int iCenterDbLeft;
      GetItemCenterLeftRightPos(m_iDrawingWidth, m_iRepTableWidth, m_iDbTableWidth, out iCenterRepLeft, out iCenterDbLeft);

      StartLongTaskUI(lstTblName.Count);

      foreach (string strTblName in lstTblName)
      {
        // DoEvents keeps the window painting so the progress bar advances one step per table name;
        // StartLongTaskUI has disabled the table and column buttons meanwhile.
        System.Windows.Forms.Application.DoEvents();
        prgLoading.Value = prgLoading.Value + 1;

        // In error mode every name is a candidate; otherwise a table is shown only when its
        // normalized name is in m_arrSelectedTables, matched exactly and with case.
        if (m_bShowInError
         || (null != m_arrSelectedTables && Array.IndexOf(m_arrSelectedTables, strTblName) != -1))
        {
          int iMaxHeight = 0;

          ddTableCtlDb = null;
          ddTableCtl = null;

          // The database control is built first so that, in error mode, a table whose database
          // side has no error is skipped before anything is added to the panel. A table with no
          // database side is still shown in error mode through its repository control.
          if (lstDb.Contains(strTblName, StringComparer.OrdinalIgnoreCase))
          {
            ddTableCtlDb = new DDTableCtl(m_translator, RepChangeLog, m_oDDAccessDb, strTblName, false, images, m_iDbTableWidth);
            if (m_bShowInError && !ddTableCtlDb.IsTableInError(m_oDDAccessDb, strTblName))
            {
              continue;
            }
            ddTableCtlDb.Top = iY;
            ddTableCtlDb.Left = iCenterDbLeft;
            ddTableCtlDb.SelectedIndexChanged += new EventHandler(ctl_SelectedIndexChanged);
            ddTableCtlDb.GotFocus += new EventHandler(ctl_SelectedIndexChanged);
            ddTableCtlDb.ChangeRepositoryColumn += new DDTableCtl.ChangeRepositoryColumnDelegate(RenameRepositoryColumn);
            ddTableCtlDb.ContextMenuStrip = ctxMenu;
            ddTableCtlDb.ColumnCreated += new DDTableCtl.ColumnCreatedDelegate(ColumnCreated);
            ddTableCtlDb.MouseWheel += new MouseEventHandler(panelTbl_MouseWheel);
            m_arrTableCtlDb[iIndexTableCtlDb++] = ddTableCtlDb;
            panelTbl.Controls.Add(ddTableCtlDb);
          }

          if (lstRep.Contains(strTblName, StringComparer.OrdinalIgnoreCase))
          {
            ddTableCtl = new DDTableCtl(m_translator, RepChangeLog, m_oDDAccessRep, strTblName, true, images, m_iRepTableWidth);
            // Init(null) lays out the repository control on its own; its height is the first
            // candidate for the row height.
            ddTableCtl.Init(null);
            ddTableCtl.Top = iY;
            ddTableCtl.Left = iCenterRepLeft;
            iMaxHeight = ddTableCtl.Height;

            ddTableCtl.SelectedIndexChanged += new EventHandler(ctl_SelectedIndexChanged);
            ddTableCtl.GotFocus += new EventHandler(ctl_SelectedIndexChanged);
            ddTableCtl.ChangeRepositoryColumn += new DDTableCtl.ChangeRepositoryColumnDelegate(RenameRepositoryColumn);
            ddTableCtl.ContextMenuStrip = ctxMenu;
            ddTableCtl.ColumnCreated += new DDTableCtl.ColumnCreatedDelegate(ColumnCreated);
            ddTableCtl.MouseWheel += new MouseEventHandler(panelTbl_MouseWheel);

            m_arrTableCtlRep[iIndexTableCtlRep++] = ddTableCtl;
            panelTbl.Controls.Add(ddTableCtl);
          }

          // Allow the Db table control to initialize member related
          // to the repository table control : we can only initialize
          // the DB table control when we know the items sizes in both tables.
          if (ddTableCtlDb != null)
          {
            ddTableCtlDb.Init(ddTableCtl);

            // Only database-side controls add to the error count.
            m_iErrCount += ddTableCtlDb.ErrorCount;

            if (ddTableCtlDb.Height > iMaxHeight)
            {
              iMaxHeight = ddTableCtlDb.Height;
            }
          }

          iY += iMaxHeight + 10;
        }
      }

      EndLongTaskUI();

      // With no control on either side, a message label fills the panel and false is returned;
      // Load ignores this result.
      if (iIndexTableCtlRep == 0 && iIndexTableCtlDb == 0)
      {
        DisplayNoTables();
        bResult = false;
      }

      // Resize TblCtl arrays to an exact size
      if (iIndexTableCtlRep != m_arrTableCtlRep.Length)
      {
        // After trimming, the array lengths equal the controls in the panel, which the resize
        // handlers and OnMnuSave iterate.
        Array.Resize(ref m_arrTableCtlRep, iIndexTableCtlRep);
      }
      if (iIndexTableCtlDb != m_arrTableCtlDb.Length)
      {
        Array.Resize(ref m_arrTableCtlDb, iIndexTableCtlDb);
      }

      return bResult;
    }

    /// <summary>
    /// Sets the progress bar to one step per table name and disables the column and table menus
    /// until EndLongTaskUI.
    /// </summary>
    private void StartLongTaskUI(int iMaximum)
    {
      lblProgress.Visible = true;
      prgLoading.Visible = true;
      prgLoading.Value = 0;
      prgLoading.Maximum = iMaximum;
      btnColumns.Enabled = false;
      btnTables.Enabled = false;
    }

    private void EndLongTaskUI()
    {
      prgLoading.Visible = false;
      lblProgress.Visible = false;
      btnColumns.Enabled = true;
      btnTables.Enabled = true;
    }

    private void DisplayNoTables()
    {
      // Docked to fill panelTbl, so it takes the empty table area; OnShowTables removes it when it
      // clears the panel.
      Label lblNoTables = new Label();

      lblNoTables.Dock = DockStyle.Fill;
      lblNoTables.TextAlign = ContentAlignment.MiddleCenter;
      lblNoTables.Text = m_app.GetAtomText("lblErrNoTables", AtomType.ErrorMessage);
      panelTbl.Controls.Add(lblNoTables);
    }

    private void UpdateErrorDisplay()
    {
      // Shows the count followed by a translated suffix text.
      toolStripStatusLabelError.Text = m_iErrCount.ToString() + m_app.GetAtomText("lblErrors", AtomType.Message);
    }

    /// <summary>
    /// Updates the Save menu and button state regarding the dirty state of the Normalization.
    /// </summary>
    private void SetSaveState()
    {
      // Called after each action that can change IsDirty: a rename, a save and a discard.
      bool bSaveNeed = RepChangeLog.IsDirty;

      mnuSave.Enabled = bSaveNeed;
      btnSave.Enabled = bSaveNeed;
    }

    /// <summary>
    /// This event handler is called by the tablectl controls when they create a new column (with the default fields param`) in their table.
    /// </summary>
    /// <param name="strNewColName">The name of the new column.</param>
    /// <param name="iColType">The type of the new column.</param>
    /// <param name="iColMaxSize">The maximum size of the new column.</param>
    /// <param name="iColNumDec">The number of decimal of the new column.</param>
    private void ColumnCreated(string strNewColName, int iColType, int iColMaxSize, int iColNumDec)
    {
      // The item key is the column name, which DeleteColsFromListView and MarkNewColsAsSaved use
      // to find it again; the New image stays until a save.
      ListViewItem item = listViewColList.Items.Add(strNewColName, strNewColName, (int)ColumnStateE.New);

      item.SubItems.Add(DDTableCtl.ListViewItemCol.BuildColType(iColType, iColMaxSize, iColNumDec));
    }

    /// <summary>
    /// This event handler is called by repository's table controls when a user executes
    /// a rename action om a column.
    /// </summary>
    /// <param name="lvi">The item that started the renaming operation.</param>
    /// <param name="strNewColName">The new name of the column.</param>
    private void RenameRepositoryColumn(DDTableCtl.ListViewItemCol lvi, string strNewColName)
    {
      // The related control's error count is subtracted before the rename and added after, so
      // m_iErrCount follows the change without a full recount. Example: a total of 5 with a
      // related count of 2 before and 1 after gives 4. Without a related control only the save
      // state and status are refreshed.
      DDTableCtl oldTableCtl = (DDTableCtl)lvi.ListView;
      DDTableCtl tableCtl = oldTableCtl.RelatedTableCtl;

      if (null != tableCtl)
      {
        m_iErrCount -= tableCtl.ErrorCount;
      }
      lvi.RenameColumn(strNewColName);
      if (null != tableCtl)
      {
        m_iErrCount += tableCtl.ErrorCount;
        UpdateErrorDisplay();
      }
      SetSaveState();
      toolStripStatusLabelStatus.Text = lvi.GetStatusText();
    }

    /// <summary>
    ///   Displays or not columns not associated with tables.
    /// </summary>
    /// <param name="bShowAll">
    ///   If true, the columns not in use are shown in the list.
    /// </param>
    /// <remarks>
    ///   This methods gets the names of the columns in the repository DD.
    ///   It gets the names of the columns in the change log.
    ///   - If a name is not in the repository DD, the column is in the change log and not
    ///     yet in the repository DD. It must be because it has been created by the user.
    ///   - If the name of a column is in the list of columns in use, it is displayed.
    ///   - If the name of a column is not in the list of columns in use, the column is displayed
    ///     only if the user asks to display unused column.
    /// </remarks>
    private void FillColList(bool bShowAll)
    {
      // arrColNames is only read when bShowAll is false: otherwise the first operand of the || is
      // true and IndexOf is never reached. Columns not yet in the repository are always listed;
      // the rest need an exact, case-sensitive match in the repository column list.
      ListViewItem item;
      string[] arrColNames = null;

      listViewColList.Items.Clear();
      if (!bShowAll)
      {
        arrColNames = m_oDDAccessRep.DbDrvGetColListArr();
      }
      foreach (Column col in RepChangeLog.Columns.Values)
      {
        if (bShowAll || !col.ExistsInRep || Array.IndexOf(arrColNames, col.ColName) != -1)
        {
          item = listViewColList.Items.Add(col.ColName, col.ColName, (col.ExistsInRep) ? (int)ColumnStateE.Existing : (int)ColumnStateE.New);

          string strColType = DDTableCtl.ListViewItemCol.BuildColType(col.ColType, col.ColMaxSize, col.ColNumDec);

          item.SubItems.Add(strColType);
        }
      }
    }

    /// <summary>
    /// The ListViewItem itself is the drag data, and only a move is offered.
    /// </summary>
    protected virtual void listViewColList_ItemDrag(object sender, ItemDragEventArgs e)
    {
      // Set the drag event to perform a move
      DoDragDrop(e.Item, DragDropEffects.Move);
    }

    private void RefreshDDs()
    {
      // As in the constructor, with its section type. If the filter selects no table, the
      // information is not re-read and no exception is raised.
      int iRes = m_oDDAccessRep.DbDrvReadTblListF(m_strSystemName, m_strSectionFullPath, m_iSectionType, m_strRepTableOwnerName, m_strRepTableName);

      if (iRes == 0
       && (string.IsNullOrEmpty(m_strRepTablesToAnalyze)
        || m_oDDAccessRep.DbDrvSelectTblsF(m_strRepTablesToAnalyze) > 0))
      {
        iRes = m_oDDAccessRep.DbDrvReadTblInfoF(m_strSystemName);
        if (iRes == 0)
        {
          iRes = m_oDDAccessDb.DbDrvReadTblInfoF(m_oDDAccessRep, m_strDBTableOwnerName);
        }
      }
      // iRes holds the result of the last step run, so a failing step stops the later reads and is
      // reported here.
      if (iRes != 0)
      {
        throw new Exception("Cannot refresh the data dictionaries");
      }
    }

    /// <summary>
    /// On success, repository controls clear their dirty flags, deleted columns leave the list and
    /// new ones take the Existing image; then the unused-column dialog may delete more before the
    /// dictionaries are reread. On failure, the log's message is shown and nothing else changes.
    /// </summary>
    private void OnMnuSave(object sender, EventArgs e)
    {
      string strMessage;
      List<string> lstNewCols;
      List<string> lstDeleteCols;
      List<string> lstUnuseCols;

      if (RepChangeLog.ApplyChanges(m_app, m_strSystemName, m_strSectionFullPath, out lstNewCols, out lstDeleteCols, out strMessage))
      {
        foreach (DDTableCtl ctl in m_arrTableCtlRep)
        {
          ctl.ClearIsDirty();
        }
        if (lstDeleteCols.Count > 0)
        {
          DeleteColsFromListView(lstDeleteCols.ToArray());
        }
        if (lstNewCols.Count > 0)
        {
          MarkNewColsAsSaved(lstNewCols);
        }

        // Delete unsued columns in the repository DD
        lstUnuseCols = DeleteUnusedCols();
        if (lstUnuseCols.Count > 0)
        {
          DeleteColsFromListView(lstUnuseCols.ToArray());
        }

        // Rereads after the deletions so the dictionaries include them; SetSaveState then disables
        // Save when the log is clean.
        RefreshDDs();
        SetSaveState();
      }
      else
      {
        MessageBox.Show(strMessage, m_app.GetAtomText("lblNormalizationWizard", AtomType.Message), MessageBoxButtons.OK, MessageBoxIcon.Stop);
      }
    }

    /// <summary>
    /// Asks the user to save if some modifications have been made.
    /// </summary>
    /// <returns>
    /// <value>
    /// True if the user is sure to close the windows
    /// False if the user cancel the close action.
    /// </value>
    /// </returns>
    private bool AskToSave()
    {
      // Yes saves, and returns true only if the log is clean afterwards, so a failed save keeps
      // the window open. No removes the session's new columns from the list before discarding the
      // log. Cancel, or closing the box, returns false.
      bool bResult = true;

      if (RepChangeLog.IsDirty)
      {
        string[] arrColNames;
        DialogResult askToSaveResult = MessageBox.Show(m_app.GetAtomText("lblAskToSave", AtomType.Message),
                                                       m_app.GetAtomText("lblNormalizationWizard", AtomType.Message),
                                                       MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

        switch (askToSaveResult)
        {
          case DialogResult.Yes:
            OnMnuSave(mnuSave, EventArgs.Empty);
            bResult = !RepChangeLog.IsDirty;
            break;
          case DialogResult.No:
            // We discard the changes of the workspace

            // We delete new columns from the listview
            arrColNames = RepChangeLog.GetNewCols();
            if (arrColNames.Length > 0)
            {
              DeleteColsFromListView(arrColNames);
            }
            RepChangeLog.DiscardChanges();
            SetSaveState();
            break;
          default:
            bResult = false;
            break;
        }
      }
      return bResult;
    }

    protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
    {
      // Cancel is set before base runs, so the close is aborted when the user cancels or the save
      // leaves the log dirty.
      if (!AskToSave())
      {
        e.Cancel = true;
      }
      base.OnClosing(e);
    }

    private void OnMnuExit(object sender, EventArgs e)
    {
      Close();
    }

    /// <summary>
    /// Each item is found by its key, which is the column name given when it was added.
    /// </summary>
    private void DeleteColsFromListView(string[] arrCols)
    {
      foreach (string strColName in arrCols)
      {
        listViewColList.Items.RemoveByKey(strColName);
      }
    }

    /// <summary>
    /// Switches each saved column to the Existing image, finding the item by its name key.
    /// </summary>
    private void MarkNewColsAsSaved(List<string> lstCols)
    {
      foreach (string strColName in lstCols)
      {
        listViewColList.Items[strColName].ImageIndex = (int)ColumnStateE.Existing;
      }
    }

    /// <summary>
    /// Opens the delete unused column window.
    /// </summary>
    /// <returns>
    ///   The list of columns deleted from the repository DD.
    /// </returns>
    /// <remarks>
    /// This method is a facilitator for calling frmDelUnusedCol.
    /// </remarks>
    public List<string> DeleteUnusedCols()
    {
      // Returns an empty list when there are no unused columns, the user selects none, or the
      // deletion fails after its message is shown; otherwise the selected names.
      List<string> lstSelectedCols;
      List<string> lstUnusedCols;
      List<string> lstDeletedCols = new List<string>();

      lstUnusedCols = RepChangeLog.GetListOfUnusedCols(m_app, m_strSystemName, m_strSectionFullPath);

      if (lstUnusedCols.Count>0)
      {
        frmDelUnusedCol.Show(m_translator, lstUnusedCols, out lstSelectedCols);
        if (lstSelectedCols.Count > 0)
        {
          string strMessage;

          if (RepChangeLog.DeleteCols(m_app, m_strSystemName, m_strSectionFullPath, lstSelectedCols, out strMessage))
          {
            lstDeletedCols = lstSelectedCols;
          }
          else
          {
            MessageBox.Show(strMessage);
          }
        }
      }
      return lstDeletedCols;
    }

    /// <summary>
    /// This event handler is called when a user asks to switch column viewing mode
    /// of the operation.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void OnShowColumns(object sender, EventArgs e)
    {
      // Clicking the item that is already checked does nothing; only a switch refills the list and
      // swaps both check marks.
      bool bHandled = true;
      bool bShowAll = false;

      if (sender == btnAllColumns && !btnAllColumns.Checked)
      {
        bShowAll = true;
      }
      else if (sender == btnAssociatedColumns && !btnAssociatedColumns.Checked)
      {
        bShowAll = false;
      }
      else
      {
        bHandled = false;
      }
      if (bHandled)
      {
        FillColList(bShowAll);

        btnAssociatedColumns.Checked = !bShowAll;
        btnAllColumns.Checked = bShowAll;
      }
    }

    /// <summary>
    /// This event handler is called when a user asks to switch table viewing mode
    /// of the operation.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void OnShowTables(object sender, EventArgs e)
    {
      bool bHandled = true;

      // Unsaved changes must be saved or discarded first because the controls are rebuilt; if the
      // user cancels, the current view stays.
      if (AskToSave())
      {
        m_bShowInError = false;
        m_arrSelectedTables = null;
        if (sender == btnAllTables)
        {
          // All-tables mode reuses the selection filter, filled with every repository table name.
          m_arrSelectedTables = m_oDDAccessRep.DbDrvGetTblListArr();
        }
        else if (sender == btnErrorTables)
        {
          m_bShowInError = true;
        }
        else if (sender == btnSelectedTables)
        {
          // This code should never be executed because this menu item
          // is hidden. However, we let it in cas of the other code would
          // be broken. In this case, we avoid later NullPointerException
          SelectTables();
        }
        else
        {
          bHandled = false;
        }
        
        if (bHandled)
        {
          // The panel stays hidden while its controls are removed and rebuilt, so they appear
          // together.
          panelTbl.Visible = false;
          panelTbl.Controls.Clear();

          CreateTableControls();

          panelTbl.Visible = true;

          // Only the clicked item ends up checked.
          btnAllTables.Checked = (sender == btnAllTables);
          btnErrorTables.Checked = (sender == btnErrorTables);
          btnSelectedTables.Checked = (sender == btnSelectedTables);
        }
      }
    }

    /// <summary>
    /// Selects a table to show in controls.
    /// </summary>
    /// <returns>
    /// True if some tables have been selected.
    /// False if no table has been found in the repository DDs or if the user has
    /// canceled the hosting window.
    /// </returns>
    public bool SelectTables()
    {
      // With a filter string, the names come from splitting it on commas without trimming, and no
      // dialog appears; otherwise the dialog's result decides. CreateTableControls compares these
      // names exactly.
      string[] arrTables = m_oDDAccessRep.DbDrvGetTblListArr();

      bool bResult = arrTables.Length > 0;

      if (bResult)
      {
        if (string.IsNullOrEmpty(m_strRepTablesToAnalyze))
        { 
          bResult = frmSelectTables.Show(m_frmOwner, m_translator, arrTables, out m_arrSelectedTables);
        }
        else
        {
          m_arrSelectedTables = m_strRepTablesToAnalyze.Split(new char[] { ',' });
        }
      }
      else
      {
        // Display a message box if the repository does not contain tables.
        MessageBox.Show(m_app.GetAtomText("lblErrNoTables", AtomType.ErrorMessage),
                        m_app.GetAtomText("lblNormalizationWizard", AtomType.Message),
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
      }
      return bResult;
    }

    /// <summary>
    /// Finds the table control that has the focus, in order to enable/disable
    /// the rename and undo commands.
    /// </summary>
    private DDTableCtl FindDDTableActive()
    {
      DDTableCtl ddTable;
      DDTableCtl ddTableResult = null;

      // Only direct children of panelTbl are checked, and the first focused table control is
      // returned; null when focus is outside the panel.
      if (panelTbl.ContainsFocus)
      {
        Control.ControlCollection ctls = panelTbl.Controls;
        for (int i=0; i < ctls.Count && ddTableResult == null; i++)
        {
          ddTable = ctls[i] as DDTableCtl;
          if (ddTable != null && ddTable.Focused)
          {
            ddTableResult = ddTable;
          }
        }
      }
      return ddTableResult;
    }

    private void editToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
    {
      // Undo is enabled only when the focused table can undo; Rename whenever a table has focus.
      DDTableCtl ddTable = FindDDTableActive();

      if (ddTable != null)
      {
        mnuMainUndo.Enabled = ddTable.CanUndo;
        mnuMainRename.Enabled = true;
      }
      else
      {
        mnuMainUndo.Enabled = false;
        mnuMainRename.Enabled = false;
      }
    }

    private void OnMnuUndo(object sender, EventArgs e)
    {
      // Does nothing when no table control has focus.
      DDTableCtl ddTable = FindDDTableActive();

      if (ddTable != null)
      {
        ddTable.Undo();
      }
    }

    private void OnMnuRename(object sender, EventArgs e)
    {
      DDTableCtl ddTable = FindDDTableActive();

      if (ddTable != null)
      {
        ddTable.Rename();
      }
    }
    #endregion

    #region Designer

    protected override void Dispose(bool disposing)
    {
      // The components container owns the image lists and the context menu; child controls are
      // disposed by the base form.
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the menu, toolbar, status bar and a split container with the column list on the left
    /// and the table panel on the right. Panel2 is fixed, so resizing the window changes the column
    /// list's side. Save starts disabled, the associated-columns and all-tables items start
    /// checked, and the selected-tables item is hidden.
    /// </summary>
    private void InitializeComponent()
    {
      components = new Container();
      ComponentResourceManager resources = new ComponentResourceManager(typeof(frmNormWiz));
      splitContainer1 = new SplitContainer();
      listViewColList = new ListView();
      columnHeader1 = new ColumnHeader();
      columnHeader2 = new ColumnHeader();
      imageCol = new ImageList(components);
      labelRepColumns = new Label();
      panelTbl = new Panel();
      labelRepView = new Label();
      labelDBView = new Label();
      images = new ImageList(components);
      panelMainContainer = new Panel();
      statusStrip1 = new StatusStrip();
      toolStripStatusLabelError = new ToolStripStatusLabel();
      toolStripStatusLabelStatus = new ToolStripStatusLabel();
      ctxMenu = new ContextMenuStrip(components);
      mnuUndo = new ToolStripMenuItem();
      mnuRename = new ToolStripMenuItem();
      menuStrip1 = new MenuStrip();
      mnuFile = new ToolStripMenuItem();
      mnuSave = new ToolStripMenuItem();
      mnuExit = new ToolStripMenuItem();
      mnuEdit = new ToolStripMenuItem();
      mnuMainUndo = new ToolStripMenuItem();
      mnuMainRename = new ToolStripMenuItem();
      toolStrip1 = new ToolStrip();
      btnSave = new ToolStripButton();
      toolStripButton2 = new ToolStripSeparator();
      btnColumns = new ToolStripDropDownButton();
      btnAssociatedColumns = new ToolStripMenuItem();
      btnAllColumns = new ToolStripMenuItem();
      btnTables = new ToolStripDropDownButton();
      btnAllTables = new ToolStripMenuItem();
      btnErrorTables = new ToolStripMenuItem();
      btnSelectedTables = new ToolStripMenuItem();
      prgLoading = new ToolStripProgressBar();
      lblProgress = new ToolStripLabel();
      ((ISupportInitialize)splitContainer1).BeginInit();
      splitContainer1.Panel1.SuspendLayout();
      splitContainer1.Panel2.SuspendLayout();
      splitContainer1.SuspendLayout();
      panelMainContainer.SuspendLayout();
      statusStrip1.SuspendLayout();
      ctxMenu.SuspendLayout();
      menuStrip1.SuspendLayout();
      toolStrip1.SuspendLayout();
      SuspendLayout();
      // 
      // splitContainer1
      // 
      splitContainer1.BorderStyle = BorderStyle.FixedSingle;
      splitContainer1.Dock = DockStyle.Fill;
      splitContainer1.FixedPanel = FixedPanel.Panel2;
      splitContainer1.Location = new Point(0, 0);
      splitContainer1.Name = "splitContainer1";
      splitContainer1.Panel1.Controls.Add(listViewColList);
      splitContainer1.Panel1.Controls.Add(labelRepColumns);
      splitContainer1.Panel2.Controls.Add(panelTbl);
      splitContainer1.Panel2.Controls.Add(labelRepView);
      splitContainer1.Panel2.Controls.Add(labelDBView);
      splitContainer1.Size = new Size(1288, 559);
      splitContainer1.SplitterDistance = 495;
      splitContainer1.TabIndex = 0;
      // 
      // listViewColList
      // 
      listViewColList.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      listViewColList.Columns.AddRange(new ColumnHeader[] { columnHeader1, columnHeader2 });
      listViewColList.FullRowSelect = true;
      listViewColList.HideSelection = false;
      listViewColList.Location = new Point(3, 35);
      listViewColList.MultiSelect = false;
      listViewColList.Name = "listViewColList";
      listViewColList.ShowItemToolTips = true;
      listViewColList.Size = new Size(483, 519);
      listViewColList.SmallImageList = imageCol;
      listViewColList.Sorting = SortOrder.Ascending;
      listViewColList.TabIndex = 2;
      listViewColList.UseCompatibleStateImageBehavior = false;
      listViewColList.View = View.Details;
      listViewColList.ItemDrag += new ItemDragEventHandler(listViewColList_ItemDrag);
      // 
      // columnHeader1
      // 
      columnHeader1.Text = "Column Name";
      columnHeader1.Width = 357;
      // 
      // columnHeader2
      // 
      columnHeader2.Text = "Column Type";
      columnHeader2.Width = 105;
      // 
      // imageCol
      // 
      imageCol.ImageStream = (ImageListStreamer)resources.GetObject("imageCol.ImageStream");
      imageCol.TransparentColor = Color.Transparent;
      imageCol.Images.SetKeyName(0, "column.png");
      imageCol.Images.SetKeyName(1, "column_add.png");
      // 
      // labelRepColumns
      // 
      labelRepColumns.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      labelRepColumns.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
      labelRepColumns.Location = new Point(12, -1);
      labelRepColumns.Name = "labelRepColumns";
      labelRepColumns.Size = new Size(474, 33);
      labelRepColumns.TabIndex = 1;
      labelRepColumns.Text = "Repository Columns";
      labelRepColumns.TextAlign = ContentAlignment.MiddleCenter;
      // 
      // panelTbl
      // 
      panelTbl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      panelTbl.AutoScroll = true;
      panelTbl.Location = new Point(3, 45);
      panelTbl.Name = "panelTbl";
      panelTbl.Size = new Size(781, 509);
      panelTbl.TabIndex = 2;
      panelTbl.TabStop = true;
      // 
      // labelRepView
      // 
      labelRepView.BorderStyle = BorderStyle.FixedSingle;
      labelRepView.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
      labelRepView.Location = new Point(111, 9);
      labelRepView.Name = "labelRepView";
      labelRepView.Size = new Size(105, 33);
      labelRepView.TabIndex = 0;
      labelRepView.Text = "Repository View";
      labelRepView.TextAlign = ContentAlignment.MiddleCenter;
      // 
      // labelDBView
      // 
      labelDBView.BorderStyle = BorderStyle.FixedSingle;
      labelDBView.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
      labelDBView.Location = new Point(480, 9);
      labelDBView.Name = "labelDBView";
      labelDBView.Size = new Size(106, 33);
      labelDBView.TabIndex = 1;
      labelDBView.Text = "Database View";
      labelDBView.TextAlign = ContentAlignment.MiddleCenter;
      // 
      // images
      // 
      images.ImageStream = (ImageListStreamer)resources.GetObject("images.ImageStream");
      images.TransparentColor = Color.Transparent;
      images.Images.SetKeyName(0, "document_edit.png");
      images.Images.SetKeyName(1, "document_stop.png");
      images.Images.SetKeyName(2, "document.png");
      // 
      // panelMainContainer
      // 
      panelMainContainer.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      panelMainContainer.Controls.Add(splitContainer1);
      panelMainContainer.Location = new Point(0, 52);
      panelMainContainer.Name = "panelMainContainer";
      panelMainContainer.Size = new Size(1288, 559);
      panelMainContainer.TabIndex = 1;
      // 
      // statusStrip1
      // 
      statusStrip1.Items.AddRange(new ToolStripItem[] { toolStripStatusLabelError, toolStripStatusLabelStatus });
      statusStrip1.Location = new Point(0, 612);
      statusStrip1.Name = "statusStrip1";
      statusStrip1.Size = new Size(1288, 24);
      statusStrip1.TabIndex = 2;
      statusStrip1.Text = "statusStrip1";
      // 
      // toolStripStatusLabelError
      // 
      toolStripStatusLabelError.BorderSides = ToolStripStatusLabelBorderSides.Right;
      toolStripStatusLabelError.Name = "toolStripStatusLabelError";
      toolStripStatusLabelError.Size = new Size(62, 19);
      toolStripStatusLabelError.Text = "xx Error(s)";
      // 
      // toolStripStatusLabelStatus
      // 
      toolStripStatusLabelStatus.Name = "toolStripStatusLabelStatus";
      toolStripStatusLabelStatus.Size = new Size(1211, 19);
      toolStripStatusLabelStatus.Spring = true;
      // 
      // ctxMenu
      // 
      ctxMenu.Items.AddRange(new ToolStripItem[] { mnuUndo, mnuRename });
      ctxMenu.Name = "ctxMenu";
      ctxMenu.Size = new Size(285, 48);
      // 
      // mnuUndo
      // 
      mnuUndo.Image = (Image)resources.GetObject("mnuUndo.Image");
      mnuUndo.ImageScaling = ToolStripItemImageScaling.None;
      mnuUndo.Name = "mnuUndo";
      mnuUndo.ShortcutKeys = Keys.Control | Keys.Z;
      mnuUndo.Size = new Size(284, 22);
      mnuUndo.Text = "Undo";
      mnuUndo.Visible = false;
      // 
      // mnuRename
      // 
      mnuRename.Image = (Image)resources.GetObject("mnuRename.Image");
      mnuRename.ImageScaling = ToolStripItemImageScaling.None;
      mnuRename.Name = "mnuRename";
      mnuRename.ShortcutKeys = Keys.Control | Keys.A;
      mnuRename.Size = new Size(284, 22);
      mnuRename.Text = "Associate a repository column...";
      // 
      // menuStrip1
      // 
      menuStrip1.Items.AddRange(new ToolStripItem[] { mnuFile, mnuEdit });
      menuStrip1.Location = new Point(0, 0);
      menuStrip1.Name = "menuStrip1";
      menuStrip1.Size = new Size(1288, 24);
      menuStrip1.TabIndex = 3;
      menuStrip1.Text = "menuStrip1";
      // 
      // mnuFile
      // 
      mnuFile.DropDownItems.AddRange(new ToolStripItem[] { mnuSave, mnuExit });
      mnuFile.Name = "mnuFile";
      mnuFile.Size = new Size(37, 20);
      mnuFile.Text = "&File";
      // 
      // mnuSave
      // 
      mnuSave.Enabled = false;
      mnuSave.Image = (Image)resources.GetObject("mnuSave.Image");
      mnuSave.ImageScaling = ToolStripItemImageScaling.None;
      mnuSave.Name = "mnuSave";
      mnuSave.ShortcutKeys = Keys.Control | Keys.S;
      mnuSave.Size = new Size(152, 22);
      mnuSave.Text = "&Save";
      mnuSave.Click += new EventHandler(OnMnuSave);
      // 
      // mnuExit
      // 
      mnuExit.Image = (Image)resources.GetObject("mnuExit.Image");
      mnuExit.ImageScaling = ToolStripItemImageScaling.None;
      mnuExit.Name = "mnuExit";
      mnuExit.Size = new Size(152, 22);
      mnuExit.Text = "E&xit";
      mnuExit.Click += new EventHandler(OnMnuExit);
      // 
      // mnuEdit
      // 
      mnuEdit.DropDownItems.AddRange(new ToolStripItem[] { mnuMainUndo, mnuMainRename });
      mnuEdit.Name = "mnuEdit";
      mnuEdit.Size = new Size(39, 20);
      mnuEdit.Text = "&Edit";
      mnuEdit.DropDownOpening += new EventHandler(editToolStripMenuItem_DropDownOpening);
      // 
      // mnuMainUndo
      // 
      mnuMainUndo.Image = (Image)resources.GetObject("mnuMainUndo.Image");
      mnuMainUndo.Name = "mnuMainUndo";
      mnuMainUndo.ShortcutKeys = Keys.Control | Keys.Z;
      mnuMainUndo.Size = new Size(284, 22);
      mnuMainUndo.Text = "&Undo";
      mnuMainUndo.Click += new EventHandler(OnMnuUndo);
      // 
      // mnuMainRename
      // 
      mnuMainRename.Image = (Image)resources.GetObject("mnuMainRename.Image");
      mnuMainRename.Name = "mnuMainRename";
      mnuMainRename.ShortcutKeys = Keys.Control | Keys.A;
      mnuMainRename.Size = new Size(284, 22);
      mnuMainRename.Text = "Associate a repository column...";
      mnuMainRename.Click += new EventHandler(OnMnuRename);
      // 
      // toolStrip1
      // 
      toolStrip1.Items.AddRange(new ToolStripItem[] { btnSave, toolStripButton2, btnColumns, btnTables, prgLoading, lblProgress });
      toolStrip1.Location = new Point(0, 24);
      toolStrip1.Name = "toolStrip1";
      toolStrip1.Size = new Size(1288, 25);
      toolStrip1.TabIndex = 4;
      toolStrip1.Text = "toolStrip1";
      // 
      // btnSave
      // 
      btnSave.Enabled = false;
      btnSave.Image = (Image)resources.GetObject("btnSave.Image");
      btnSave.ImageTransparentColor = Color.Magenta;
      btnSave.Name = "btnSave";
      btnSave.Size = new Size(51, 22);
      btnSave.Text = "Save";
      btnSave.Click += new EventHandler(OnMnuSave);
      // 
      // toolStripButton2
      // 
      toolStripButton2.Name = "toolStripButton2";
      toolStripButton2.Size = new Size(6, 25);
      // 
      // btnColumns
      // 
      btnColumns.DropDownItems.AddRange(new ToolStripItem[] { btnAssociatedColumns, btnAllColumns });
      btnColumns.Image = (Image)resources.GetObject("btnColumns.Image");
      btnColumns.ImageTransparentColor = Color.Magenta;
      btnColumns.Name = "btnColumns";
      btnColumns.Size = new Size(114, 22);
      btnColumns.Text = "Show columns";
      // 
      // btnAssociatedColumns
      // 
      btnAssociatedColumns.Checked = true;
      btnAssociatedColumns.CheckState = CheckState.Checked;
      btnAssociatedColumns.Name = "btnAssociatedColumns";
      btnAssociatedColumns.Size = new Size(270, 22);
      btnAssociatedColumns.Text = "Only columns associated with a table";
      btnAssociatedColumns.Click += new EventHandler(OnShowColumns);
      // 
      // btnAllColumns
      // 
      btnAllColumns.Name = "btnAllColumns";
      btnAllColumns.Size = new Size(270, 22);
      btnAllColumns.Text = "Show all columns";
      btnAllColumns.Click += new EventHandler(OnShowColumns);
      // 
      // btnTables
      // 
      btnTables.DropDownItems.AddRange(new ToolStripItem[] { btnAllTables, btnErrorTables, btnSelectedTables });
      btnTables.Image = (Image)resources.GetObject("btnTables.Image");
      btnTables.ImageTransparentColor = Color.Magenta;
      btnTables.Name = "btnTables";
      btnTables.Size = new Size(99, 22);
      btnTables.Text = "Show tables";
      // 
      // btnAllTables
      // 
      btnAllTables.Checked = true;
      btnAllTables.CheckState = CheckState.Checked;
      btnAllTables.Name = "btnAllTables";
      btnAllTables.Size = new Size(195, 22);
      btnAllTables.Text = "Show all tables";
      btnAllTables.Click += new EventHandler(OnShowTables);
      // 
      // btnErrorTables
      // 
      btnErrorTables.Name = "btnErrorTables";
      btnErrorTables.Size = new Size(195, 22);
      btnErrorTables.Text = "Only tables with errors";
      btnErrorTables.Click += new EventHandler(OnShowTables);
      // 
      // btnSelectedTables
      // 
      btnSelectedTables.Name = "btnSelectedTables";
      btnSelectedTables.Size = new Size(195, 22);
      btnSelectedTables.Text = "Show selected tables ...";
      btnSelectedTables.Visible = false;
      btnSelectedTables.Click += new EventHandler(OnShowTables);
      // 
      // prgLoading
      // 
      prgLoading.Alignment = ToolStripItemAlignment.Right;
      prgLoading.Name = "prgLoading";
      prgLoading.Size = new Size(200, 22);
      // 
      // lblProgress
      // 
      lblProgress.Alignment = ToolStripItemAlignment.Right;
      lblProgress.Image = (Image)resources.GetObject("lblProgress.Image");
      lblProgress.Name = "lblProgress";
      lblProgress.Size = new Size(209, 22);
      lblProgress.Text = "Please wait while loading the tables";
      // 
      // frmNormWiz
      // 
      AutoScaleDimensions = new SizeF(6F, 13F);
      AutoScaleMode = AutoScaleMode.Font;
      ClientSize = new Size(1288, 636);
      Controls.Add(toolStrip1);
      Controls.Add(statusStrip1);
      Controls.Add(menuStrip1);
      Controls.Add(panelMainContainer);
      Icon = (Icon)resources.GetObject("$this.Icon");
      MinimumSize = new Size(900, 400);
      Name = "frmNormWiz";
      StartPosition = FormStartPosition.CenterScreen;
      Text = "Data Dictionary Normalization Wizard";
      Load += new EventHandler(frmNormWiz_Load);
      splitContainer1.Panel1.ResumeLayout(false);
      splitContainer1.Panel2.ResumeLayout(false);
      ((ISupportInitialize)splitContainer1).EndInit();
      splitContainer1.ResumeLayout(false);
      panelMainContainer.ResumeLayout(false);
      statusStrip1.ResumeLayout(false);
      statusStrip1.PerformLayout();
      ctxMenu.ResumeLayout(false);
      menuStrip1.ResumeLayout(false);
      menuStrip1.PerformLayout();
      toolStrip1.ResumeLayout(false);
      toolStrip1.PerformLayout();
      ResumeLayout(false);
      PerformLayout();
    }

    #endregion
  }
}
