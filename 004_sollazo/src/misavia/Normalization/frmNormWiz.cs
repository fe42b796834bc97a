/*
 * Runs a modal window that shows the repository's tables and the database's tables side by side,
 * row by row, and lets the user associate, create, save and clean up repository columns. The
 * static Show builds the form. Its constructor sets up two DDAccess objects and reads the table
 * lists and table info. Show then calls SelectTables and opens the dialog only when that returns
 * true. On load, CreateTableControls builds paired DDTableCtl controls in a scrolling panel, and
 * their events update one shared RepChange log, the error total and the column list. Saving
 * applies the log and reloads both dictionaries; closing or switching tables first asks to save.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

using DalteRia;
using DalteRia.Toolkit.Window;

namespace misavia.Normalization
{
    /// <summary>
    /// Summary description for frmNormWiz.
    /// </summary>
    /// <remarks>
    /// Constructor is private since we do not want the user
    /// to call it. We will use the static <see cref="frmNormWiz.Show"/>method
    /// instead.
    /// </remarks>
    public class frmNormWiz :
		System.Windows.Forms.Form
    {
        #region Fields
        /// <summary>
        /// Number of characters used to size the table columns; ComputeColsWidth measures this many
        /// 'W' glyphs in the form's font.
        /// </summary>
        private const int m_ciMaxFldNameSize = 30;

        private System.Windows.Forms.Form m_frmOwner;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Label labelDBView;
        private System.Windows.Forms.Label labelRepView;
        private System.Windows.Forms.ListView listViewColList;
        private System.Windows.Forms.Label labelRepColumns;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.Panel panelTbl;
        private System.Windows.Forms.Panel panelMainContainer;
        /// <summary>
        /// Created in the constructor and handed to every DDTableCtl and to the selection and
        /// delete dialogs, so they all take their texts from the same source.
        /// </summary>
        private ControlTextTranslator m_translator = null;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelError;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelStatus;
        private System.Windows.Forms.ImageList images;
        private System.Windows.Forms.ContextMenuStrip ctxMenu;
        private System.Windows.Forms.ToolStripMenuItem mnuRename;
        private System.Windows.Forms.ToolStripMenuItem mnuUndo;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem mnuFile;
        private System.Windows.Forms.ToolStripMenuItem mnuSave;
        private System.Windows.Forms.ToolStripMenuItem mnuExit;
        private System.Windows.Forms.ImageList imageCol;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton btnSave;
        private System.Windows.Forms.ToolStripDropDownButton btnColumns;
        private System.Windows.Forms.ToolStripSeparator toolStripButton2;
        private System.Windows.Forms.ToolStripMenuItem btnAllColumns;
        private System.Windows.Forms.ToolStripMenuItem btnAssociatedColumns;
        private System.Windows.Forms.ToolStripDropDownButton btnTables;
        private System.Windows.Forms.ToolStripMenuItem btnAllTables;
        private System.Windows.Forms.ToolStripMenuItem btnErrorTables;
        private System.Windows.Forms.ToolStripMenuItem btnSelectedTables;
        private ToolStripProgressBar prgLoading;
        private ToolStripLabel lblProgress;
        private IContainer components = null;
        /// <summary>
        /// Used for atom texts and passed to the change log when columns are loaded, applied,
        /// deleted or checked for use.
        /// </summary>
        private DalteRia.Application m_app = null;
        /// <summary>
        /// The system name, section path and section type are kept so RefreshDDs can repeat the
        /// constructor's reads with the same arguments.
        /// </summary>
        private string m_strSystemName = String.Empty;
        private string m_strSectionFullPath = String.Empty;
        private int m_iSectionType = 0;
        /// <summary>
        /// Repository-side access, initialised with IntPtr.Zero; its table list drives table
        /// selection and its column list filters FillColList.
        /// </summary>
        private DDAccess m_oDDAccessRep = null;
        /// <summary>
        /// Database-side access, initialised with the connection's handle; its table info is read
        /// with the repository access as an argument.
        /// </summary>
        private DDAccess m_oDDAccessDb = null;
        /// <summary>
        /// Controls currently shown, one array per side; null until the first build, then sized to
        /// the full name counts and trimmed to the number actually created.
        /// </summary>
        private DDTableCtl[] m_arrTableCtlRep = null;
        private DDTableCtl[] m_arrTableCtlDb = null;
        /// <summary>
        /// Sum of ErrorCount over the database-side controls; reset by each build and adjusted by
        /// RenameRepositoryColumn.
        /// </summary>
        private int m_iErrCount = 0;
        private RepChange m_repChangesLog = null;
        /// <summary>
        /// Table names to show; when null and error mode is off, every table is skipped.
        /// </summary>
        private string[] m_arrSelectedTables = null;
        /// <summary>
        /// When true, CreateTableControls ignores m_arrSelectedTables and keeps a row only if its
        /// database control reports an error.
        /// </summary>
        private bool m_bShowInError = false;
        private string m_strRepTableOwnerName = null;
        private string m_strRepTableName = null;
        private string m_strRepTablesToAnalyze = null;
        private string m_strDBTableOwnerName = null;
        /// <summary>
        /// Pixel widths set by ComputeColsWidth: the repository control, the database control and
        /// the whole drawing that holds both plus a gap.
        /// </summary>
        private int m_iDrawingWidth = 0;
        private int m_iRepTableWidth = 0;
        private int m_iDbTableWidth = 0;
        #endregion

        #region Enums
        /// <summary>
        /// Values are used directly as image indices into imageCol by ColumnCreated, FillColList
        /// and MarkNewColsAsSaved.
        /// </summary>
        enum ColumnStateE
        {
            Existing = 0,	// Also the ImageIndex
            New = 1
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Default constructor. 
        /// This window should never be created without passing a reference
        /// to <see cref="DalteRia.Application">Application</see> and a reference 
        /// to its parent window
        /// Therefore, default constructor is private
        /// </summary>
        private frmNormWiz()
        {
            // 
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <remarks>
        /// Constructor is hidden within the <see cref="frmNormWiz.Show"/> method.
        /// </remarks>
        /// <param name="frmOwner">The form that owns this form</param>
        /// <param name="app">
        /// The <see cref="DalteRia.Application">Application</see> object
        /// that represents the Clarion application.
        /// </param>
        /// <param name="strSystemName">The logical name of the current system</param>
        /// <param name="strSectionFullPath">
        /// Full path of the section which should be analyzed
        /// </param>
        /// <param name="strRepTableOwnerName">
        /// Filter for the tables to analyzed on the repository side
        /// </param>
        /// <param name="strRepTableName">
        /// Filter for the tables to analyzed on the repository side
        /// </param>
        /// <param name="strRepTablesToAnalyze">
        /// List of the repository tables to analyze, or an empty string to
        /// open the table selection window
        /// </param>
        /// <param name="strDBTableOwnerName">
        /// Filter for the tables to analyzed on the database side
        /// </param>
        /// <param name="iSectionType">SEC_TYPE_PROGRAM or SEC_TYPE_DLL</param>
        /// <param name="connDb">A connection to the database to analyze</param>
        /// <exception cref="System.Exception">Thrown when the constructor cannot read 
        /// any of the dictionaries</exception>
        private frmNormWiz(System.Windows.Forms.Form frmOwner,
            DalteRia.Application app, string strSystemName,
            string strSectionFullPath,
            string strRepTableOwnerName, string strRepTableName,
            string strRepTablesToAnalyze,
            string strDBTableOwnerName,
            int iSectionType,
            Connection connDb
            ) : this()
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

            // The log must exist before anything reads RepChangeLog; LoadListOfColsFromRep fills
            // it further down, and every table control gets this same instance.
            m_repChangesLog = new RepChange();
            m_arrSelectedTables = null;
            m_bShowInError = false;

            //
            // Initialize dictionary accesses
            //
            m_oDDAccessRep = new DDAccess();
            m_oDDAccessDb = new DDAccess();

            // A nonzero return from any step below aborts construction with an exception; Show has
            // no catch, so the exception reaches its caller and no window is shown.
            if (m_oDDAccessRep.Init(IntPtr.Zero) != 0)
            {
                throw new Exception("Cannot initialize the repository dictionary access!!");
            }
            if (m_oDDAccessDb.Init(connDb.Handle) != 0)
            {
                throw new Exception("Cannot initialize the database dictionary access!!");
            }

            // The repository table list is read first; the optional selection and both info reads
            // below depend on it.
            if (m_oDDAccessRep.DbDrvReadTblListF(m_strSystemName,
                m_strSectionFullPath, iSectionType,
                m_strRepTableOwnerName, m_strRepTableName) != 0)
            {
                throw new Exception("Cannot read the list of repository tables!!");
            }

            // Info is read when no table list was given or DbDrvSelectTblsF returns a positive
            // value; otherwise both info reads are skipped without an error. The database read
            // takes the repository access, so it must come second.
            if ((String.IsNullOrEmpty(m_strRepTablesToAnalyze)) ||
                (m_oDDAccessRep.DbDrvSelectTblsF(m_strRepTablesToAnalyze) > 0))
            {
                if (m_oDDAccessRep.DbDrvReadTblInfoF(m_strSystemName) != 0)
                {
                    throw new Exception("Cannot read the repository tables' information!!");
                }
                if (m_oDDAccessDb.DbDrvReadTblInfoF(m_oDDAccessRep,
                    m_strDBTableOwnerName) != 0)
                {
                    throw new Exception("Cannot read the database tables' information!!");
                }
            }

            // The widths must exist before AdjustCtlsPosAndSize uses them; no table controls exist
            // yet, so at this point it only sizes and places the labels and the splitter minimum.
            ComputeColsWidth();
            AdjustCtlsPosAndSize();

            // Fills the log's column set, which FillColList reads when the form loads.
            RepChangeLog.LoadListOfColsFromRep(m_app, m_strSystemName, m_strSectionFullPath);

            // The translator walks the form's controls; the two list headers are then set by name
            // from the same translator.
            m_translator = new ControlTextTranslator(m_app, new string[] { "txtFrmNormWiz" });
            m_translator.TranslateControl(this);

            this.columnHeader1.Text = this.m_translator.GetItemText("columnHeader1", "Text");
            this.columnHeader2.Text = this.m_translator.GetItemText("columnHeader2", "Text");
        }
        #endregion	// Constructors

        #region Methods

        /// <summary>
        /// Public way to call this window.
        /// </summary>
        /// <remarks>
        /// It is mandatory to use this method because it instanciates the window.
        /// </remarks>
        /// <param name="frmOwner">The form that owns this form</param>
        /// <param name="app">
        /// The <see cref="DalteRia.Application">Application</see> object
        /// that represents the Clarion application.
        /// </param>
        /// <param name="strSystemName">The logical name of the current system</param>
        /// <param name="strSectionFullPath">
        /// Full path of the section which should be analyzed
        /// </param>
        /// <param name="strRepTableOwnerName">
        /// Filter for the tables to analyzed on the repository side
        /// </param>
        /// <param name="strRepTableName">
        /// Filter for the tables to analyzed on the repository side
        /// </param>
        /// <param name="strRepTablesToAnalyze">
        /// List of the repository tables to analyze, or an empty string to
        /// open the table selection window
        /// </param>
        /// <param name="strDBTableOwnerName">
        /// Filter for the tables to analyzed on the database side
        /// </param>
        /// <param name="iSectionType">SEC_TYPE_PROGRAM or SEC_TYPE_DLL</param>
        /// <param name="connDB">A connection to the database to analyze</param>
        public static void Show(
            System.Windows.Forms.Form frmOwner,
            DalteRia.Application app,
            string strSystemName, string strSectionFullPath,
            string strRepTableOwnerName, string strRepTableName,
            string strRepTablesToAnalyze,
            string strDBTableOwnerName,
            int iSectionType,
            Connection connDB)
        {
            // The using block disposes the form both after the dialog closes and when SelectTables
            // returns false, in which case ShowDialog is never called.
            using(frmNormWiz frmWiz = new frmNormWiz(frmOwner, app, strSystemName,
                strSectionFullPath, strRepTableOwnerName, strRepTableName,
                strRepTablesToAnalyze, strDBTableOwnerName, iSectionType, 
                connDB))
            {
                if (frmWiz.SelectTables())
                {
                    frmWiz.ShowDialog(frmOwner);
                }
            }
        }

        private void panelTbl_MouseWheel(object sender, MouseEventArgs e)
        {
            // Delta is positive when the wheel turns away from the user, so subtracting it scrolls
            // up; e.g. value 200 and delta 120 give 80. The result is clamped to the scroll bar's
            // Minimum and Maximum before it is assigned.
            int i = panelTbl.VerticalScroll.Value - e.Delta;
            if (i >= panelTbl.VerticalScroll.Maximum)
            {
                i = panelTbl.VerticalScroll.Maximum;
            }
            else if (i <= panelTbl.VerticalScroll.Minimum)
            {
                i = panelTbl.VerticalScroll.Minimum;
            }
            panelTbl.VerticalScroll.Value = i;
            panelTbl.VerticalScroll.Value = i;
        }

        protected override void OnResizeBegin(EventArgs e)
        {
            base.OnResizeBegin(e);

            // Holds off redrawing of the column list and every table control while the border is
            // dragged; OnResizeEnd releases the same set. The null checks cover a resize before
            // the first build.
            listViewColList.BeginUpdate();
            if (m_arrTableCtlRep != null)
            {
                foreach (DDTableCtl ctl in m_arrTableCtlRep)
                {
                    ctl.BeginUpdate();
                }
            }
            if(m_arrTableCtlDb != null)
            {
                foreach (DDTableCtl ctl in m_arrTableCtlDb)
                {
                    ctl.BeginUpdate();
                }
            }
        }
        protected override void OnResizeEnd(EventArgs e)
        {
            // Releases the updates started in OnResizeBegin before the base handler runs.
            listViewColList.EndUpdate();
            if (m_arrTableCtlRep != null)
            {
                foreach (DDTableCtl ctl in m_arrTableCtlRep)
                {
                    ctl.EndUpdate();
                }
            }
            if (m_arrTableCtlDb != null)
            {
                foreach (DDTableCtl ctl in m_arrTableCtlDb)
                {
                    ctl.EndUpdate();
                }
            }
            base.OnResizeEnd(e);
        }
        #endregion	// Methods

        #region Properties
        /// <summary>
        /// The one log created in the constructor; it is passed to every DDTableCtl, its IsDirty
        /// drives the save buttons, and this form applies it, discards it or queries it for new and
        /// unused columns.
        /// </summary>
        public RepChange RepChangeLog
        {
            get
            {
                return m_repChangesLog;
            }
        }
        #endregion //Properties

        private void frmNormWiz_Load(object sender, System.EventArgs e)
        {
            //
            // create the controls
            //
            CreateTableControls();
            // Runs after CreateTableControls because that build resets and sums m_iErrCount; the
            // column list starts filtered, matching the designer's checked associated-columns
            // item.
            UpdateErrorDisplay();
            FillColList(false);
        }

        private void ctl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Handles both SelectedIndexChanged and GotFocus for every table control. Only a
            // focused control writes the status text, so a change in another control does not
            // overwrite it; an empty selection clears the text.
            DDTableCtl ctl = sender as DDTableCtl;
            if (ctl.Focused)
            {
                if (ctl.SelectedItems.Count == 0)
                {
                    toolStripStatusLabelStatus.Text = String.Empty;
                }
                else
                {
                    DDTableCtl.ListViewItemCol lvi = ctl.SelectedItems[0] as DDTableCtl.ListViewItemCol;
                    toolStripStatusLabelStatus.Text = lvi.GetStatusText();
                }
            }
        }

        /// <summary>
        /// Splits the container by the given fraction and returns the midpoint of each part. E.g.
        /// width 723 and fraction 0.5052 give left 365 and right 358, so the centres are 182 and
        /// 365 + 179 = 544.
        /// </summary>
        private void GetCenterLeftRightPos(int iContainerWidth, float fLeftPercentage,
            out int iCenterLeft, out int iCenterRight)
        {
            int iLeftWidth = (int)((float)iContainerWidth * fLeftPercentage);
            int iRightWidth = iContainerWidth - iLeftWidth;
            iCenterLeft = iLeftWidth / 2;
            iCenterRight = iLeftWidth + (iRightWidth / 2);
        }

        /// <summary>
        /// Splits the container in proportion to the two item widths, then moves back by half of
        /// each item's width so each item is centred on its midpoint. With widths 340 and 333 in
        /// 723: 182 − 170 = 12 and 544 − 166 = 378. A negative result, for an item wider than twice
        /// its midpoint, is clamped to 0.
        /// </summary>
        private void GetItemCenterLeftRightPos(int iContainerWidth, int iLeftItemWidth,
            int iRightItemWidth, out int iCenterLeft, out int iCenterRight)
        {
            float fLeftPercentage = (float)iLeftItemWidth / (float)(iLeftItemWidth + iRightItemWidth);
            GetCenterLeftRightPos(iContainerWidth, fLeftPercentage,
                out iCenterLeft, out iCenterRight);

            iCenterLeft = iCenterLeft - (iLeftItemWidth / 2);
            if (iCenterLeft < 0)
            {
                iCenterLeft = 0;
            }
            iCenterRight = iCenterRight - (iRightItemWidth / 2);
            if (iCenterRight < 0)
            {
                iCenterRight = 0;
            }
        }

        private void AdjustCtlsPosAndSize()
        {
            // Keeps the table side at least as wide as the drawing plus 15 pixels, so the splitter
            // cannot cover the tables.
            this.splitContainer1.Panel2MinSize = m_iDrawingWidth + 15;

            int iCenterLeft;
            int iCenterRight;
            GetItemCenterLeftRightPos(m_iDrawingWidth, m_iRepTableWidth, m_iDbTableWidth,
                out iCenterLeft, out iCenterRight);
            // The labels get their column's width and then share the same left edge as the
            // controls below them, so each heading sits exactly over its column.
            if (labelRepView.Width != m_iRepTableWidth)
            {
                labelRepView.Width = m_iRepTableWidth;
            }
            if (labelDBView.Width != m_iDbTableWidth)
            {
                labelDBView.Width = m_iDbTableWidth;
            }

            labelRepView.Left = iCenterLeft;
            labelDBView.Left = iCenterRight;
            if (m_arrTableCtlRep != null)
            {
                foreach (Control ctl in m_arrTableCtlRep)
                {
                    ctl.Left = iCenterLeft;
                }
            }
            if (m_arrTableCtlDb != null)
            {
                foreach (Control ctl in m_arrTableCtlDb)
                {
                    ctl.Left = iCenterRight;
                }
            }
        }

        private void ComputeColsWidth()
        {
            // Measured with the list's Graphics and the form's font. E.g. 30 'W's at 300.2 px
            // round up to 301 and '*' at 6.3 to 7, giving a repository width of 301 + 7 + 32 =
            // 340, a database width of 333 and a drawing width of 340 + 333 + 50 = 723.
            using (Graphics grap = this.listViewColList.CreateGraphics())
            {
                SizeF csiF1 = grap.MeasureString(new string('W', m_ciMaxFldNameSize), this.Font);
                SizeF csiF2 = grap.MeasureString("*", this.Font);
                int iChars = (int)Math.Ceiling(csiF1.Width);
                int iAt = (int)Math.Ceiling(csiF2.Width);
                m_iRepTableWidth = iChars + iAt + 32;
                m_iDbTableWidth = iChars + 32;
                m_iDrawingWidth = m_iRepTableWidth + m_iDbTableWidth + 50;
            }
            // The list's first column gets the database control's width.
            this.listViewColList.Columns[0].Width = m_iDbTableWidth;
        }

        /// <summary>
        /// Merges the repository and database table names into one sorted list without duplicates.
        /// It keeps the selected names, or in error mode the names whose database control reports
        /// an error. For each kept name it builds one row with a database control, a repository
        /// control or both. It returns false, after placing a no-tables label, when no control was
        /// created.
        /// </summary>
        public bool CreateTableControls()
        {
            List<string> lstTablesName = null;
            DDTableCtl ctlRep, ctlDb;
            string[] arrTablesNameRep, arrTablesNameDb;
            string strTableName;
            bool bReturn = true;

            m_iErrCount = 0;
            arrTablesNameRep = m_oDDAccessRep.DbDrvGetTblListArr();
            arrTablesNameDb = m_oDDAccessDb.DbDrvGetTblListArr();

            // Repository names go in first; a database name is added only if absent, so a table
            // present on both sides appears once.
            lstTablesName = new List<string>(arrTablesNameRep.Length +
                arrTablesNameDb.Length);
            foreach (string strRep in arrTablesNameRep)
            {
                strTableName = strRep;
                lstTablesName.Add(strTableName);
            }
            foreach (string strDb in arrTablesNameDb)
            {
                strTableName = strDb;
                if (!lstTablesName.Contains(strTableName))
                {
                    lstTablesName.Add(strTableName);
                }
            }

            lstTablesName.Sort();

            int iRepTable = 0, iDbTable = 0, iMargin = 10, iHeight;
            this.m_arrTableCtlRep = new DDTableCtl[arrTablesNameRep.Length];
            this.m_arrTableCtlDb = new DDTableCtl[arrTablesNameDb.Length];
            int iCenterLeft;
            int iCenterRight;
            GetItemCenterLeftRightPos(m_iDrawingWidth, m_iRepTableWidth, m_iDbTableWidth,
                out iCenterLeft, out iCenterRight);

            // The bar's Maximum is the merged count, and Value rises once per name before any
            // filtering, so it ends exactly at Maximum. DoEvents lets the bar repaint during the
            // loop.
            StartLongTaskUI(lstTablesName.Count);
            foreach (string strTable in lstTablesName)
            {
                strTableName = strTable;
                System.Windows.Forms.Application.DoEvents();
                prgLoading.Value++;
                // Outside error mode, a name not in m_arrSelectedTables is skipped; a null
                // selection skips every name.
                if (!m_bShowInError &&
                    ((m_arrSelectedTables == null) || 
                    (Array.IndexOf(m_arrSelectedTables, strTableName) == -1)))
                {
                    continue;
                }
                iHeight = 0;
                ctlDb = null;
                ctlRep = null;
                // The database control is built first so error mode can drop the whole row before
                // a repository control is made. A table present only in the repository has no
                // database control, so its row is still shown in error mode.
                if (Array.IndexOf(arrTablesNameDb, strTableName) != -1)
                {
                    ctlDb = new DDTableCtl(m_translator,
                        this.RepChangeLog, this.m_oDDAccessDb,
                        strTableName, false, this.images, m_iDbTableWidth);
                    if (m_bShowInError)
                    {
                        if (!ctlDb.IsTableInError(m_oDDAccessDb, strTableName))
                        {
                            continue;
                        }
                    }
                    // Both controls of a row share the same Top; they are wired to the same
                    // handlers and context menu, and to the panel's wheel scrolling.
                    ctlDb.Top = iMargin;
                    ctlDb.Left = iCenterRight;
                    ctlDb.SelectedIndexChanged += new EventHandler(ctl_SelectedIndexChanged);
                    ctlDb.GotFocus += new EventHandler(ctl_SelectedIndexChanged);
                    ctlDb.ChangeRepositoryColumn +=
                        new DDTableCtl.ChangeRepositoryColumnDelegate(RenameRepositoryColumn);
                    ctlDb.ContextMenuStrip = this.ctxMenu;
                    ctlDb.ColumnCreated += new DDTableCtl.ColumnCreatedDelegate(ColumnCreated);
                    ctlDb.MouseWheel += new MouseEventHandler(panelTbl_MouseWheel);
                    m_arrTableCtlDb[iDbTable++] = ctlDb;
                    panelTbl.Controls.Add(ctlDb);
                }
                if (Array.IndexOf(arrTablesNameRep, strTableName) != -1)
                {
                    ctlRep = new DDTableCtl(m_translator,
                        this.RepChangeLog, this.m_oDDAccessRep,
                        strTableName, true, this.images, m_iRepTableWidth);
                    // The repository control is initialised with no partner; its height is the
                    // starting height of the row.
                    ctlRep.Init(null);
                    ctlRep.Top = iMargin;
                    ctlRep.Left = iCenterLeft;
                    iHeight = ctlRep.Height;
                    ctlRep.SelectedIndexChanged += new EventHandler(ctl_SelectedIndexChanged);
                    ctlRep.GotFocus += new EventHandler(ctl_SelectedIndexChanged);
                    ctlRep.ChangeRepositoryColumn +=
                        new DDTableCtl.ChangeRepositoryColumnDelegate(RenameRepositoryColumn);
                    ctlRep.ContextMenuStrip = this.ctxMenu;
                    ctlRep.ColumnCreated += new DDTableCtl.ColumnCreatedDelegate(ColumnCreated);
                    ctlRep.MouseWheel += new MouseEventHandler(panelTbl_MouseWheel);
                    m_arrTableCtlRep[iRepTable++] = ctlRep;
                    panelTbl.Controls.Add(ctlRep);
                }
                // The database control is initialised only here, with the row's repository control
                // or null. Its ErrorCount feeds the total, and the taller of the two controls sets
                // the row height.
                if (ctlDb != null)
                {
                    ctlDb.Init(ctlRep);
                    m_iErrCount += ctlDb.ErrorCount;
                    if (ctlDb.Height > iHeight)
                    {
                        iHeight = ctlDb.Height;
                    }
                }
                // Rows stack downward with a gap of 10; e.g. a first row at Top 10 with heights
                // 120 and 150 puts the next row at 10 + 150 + 10 = 170.
                iMargin += iHeight + 10;
            }
            EndLongTaskUI();
            // Both counters are zero when the filter kept nothing, so the panel gets the no-tables
            // label instead.
            if ((iRepTable == 0) && (iDbTable == 0))
            {
                DisplayNoTables();
                bReturn = false;
            }

            // Trimming makes later loops over the arrays, such as resizing and saving, touch only
            // controls that were created.
            if (iRepTable != this.m_arrTableCtlRep.Length)
            {
                Array.Resize(ref m_arrTableCtlRep, iRepTable);
            }
            if (iDbTable != this.m_arrTableCtlDb.Length)
            {
                Array.Resize(ref m_arrTableCtlDb, iDbTable);
            }
            return bReturn;
        }

        /// <summary>
        /// The table and column drop-downs are disabled during the build, because DoEvents would
        /// otherwise let them start another rebuild or refill midway.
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
            // The label fills the panel and shows the no-tables atom text in the middle.
            Label lblMessage = new System.Windows.Forms.Label();
            lblMessage.Dock = DockStyle.Fill;
            lblMessage.TextAlign = ContentAlignment.MiddleCenter;
            lblMessage.Text = m_app.GetAtomText("lblErrNoTables", AtomType.Misc);
            panelTbl.Controls.Add(lblMessage);
        }

        private void UpdateErrorDisplay()
        {
            // The count and the atom text are joined with no separator added by the code.
            toolStripStatusLabelError.Text = m_iErrCount.ToString() +
                m_app.GetAtomText("lblErrors", AtomType.Window);
        }

        private void SetSaveState()
        {
            // The menu and toolbar Save entries both follow the log's IsDirty; the designer leaves
            // both disabled at start.
            bool b = RepChangeLog.IsDirty;
            mnuSave.Enabled = b;
            btnSave.Enabled = b;
        }

        private void ColumnCreated(string strNewColName, int iColType, int iColMaxSize, int iColNumDec)
        {
            // The name serves as both key and text, so RemoveByKey and Items[name] can find the
            // item later; the New image stays until MarkNewColsAsSaved switches it.
            ListViewItem lvi = this.listViewColList.Items.Add(strNewColName, strNewColName, (int)ColumnStateE.New);
            lvi.SubItems.Add(DDTableCtl.ListViewItemCol.BuildColType(iColType, iColMaxSize, iColNumDec));
        }

        private void RenameRepositoryColumn(DDTableCtl.ListViewItemCol lvi,
            string strNewColName)
        {
            // The related control's old ErrorCount is taken off before the rename and its new one
            // added after, so the total moves by the change alone. E.g. total 7, related 3: 7 − 3
            // = 4, then a related count of 1 gives 5.
            DDTableCtl ctl = (DDTableCtl)lvi.ListView;
            DDTableCtl ctlRelated = ctl.RelatedTableCtl;
            if (ctlRelated != null)
            {
                m_iErrCount -= ctlRelated.ErrorCount;
            }
            
            lvi.RenameColumn(strNewColName);

            if (ctlRelated != null)
            {
                m_iErrCount += ctlRelated.ErrorCount;
                UpdateErrorDisplay();
            }

            SetSaveState();
            toolStripStatusLabelStatus.Text = lvi.GetStatusText();
        }

        private void FillColList(bool bShowAll)
        {
            ListViewItem lvi;
            string[] arrCols = null;
            this.listViewColList.Items.Clear();
            // The repository column list is fetched only for the filtered view; when bShowAll is
            // true, the || stops early, so the null array is never searched.
            if (!bShowAll)
            {
                arrCols = m_oDDAccessRep.DbDrvGetColListArr();
            }
            foreach (Column csCol in RepChangeLog.Columns.Values)
            {
                // A column shows if all columns are wanted, if it is new (not yet in the
                // repository), or if it is in the repository's current column list.
                if (bShowAll || !csCol.ExistsInRep ||
                    (Array.IndexOf(arrCols, csCol.ColName) != -1))
                {
                    lvi = listViewColList.Items.Add(csCol.ColName,
                        csCol.ColName,
                        csCol.ExistsInRep?(int)ColumnStateE.Existing:(int)ColumnStateE.New);
                    string strColType = DDTableCtl.ListViewItemCol.BuildColType(csCol.ColType,
                        csCol.ColMaxSize, csCol.ColNumDec);
                    lvi.SubItems.Add(strColType);
                }
            }
        }

        /// <summary>
        /// Starts a move drag with the ListViewItem itself as the data; DoDragDrop returns when the
        /// drag ends.
        /// </summary>
        protected virtual void listViewColList_ItemDrag(object sender, ItemDragEventArgs e)
        {
            // Start the drag-and-drop operation with a UI feedback effect.
            this.DoDragDrop(e.Item, DragDropEffects.Move);
        }

        /// <summary>
        /// Reloads both dictionaries in the same order as the constructor, with the section type
        /// the constructor was given. Any failure throws.
        /// </summary>
        private void RefreshDDs()
        {
            if (m_oDDAccessRep.DbDrvReadTblListF(m_strSystemName, m_strSectionFullPath, m_iSectionType,
                m_strRepTableOwnerName, m_strRepTableName) == 0)
            {
                // As in the constructor, when a table list was given and DbDrvSelectTblsF returns
                // zero or less, both info reads are skipped and nothing is thrown.
                if ((String.IsNullOrEmpty(m_strRepTablesToAnalyze)) ||
                    (m_oDDAccessRep.DbDrvSelectTblsF(m_strRepTablesToAnalyze) > 0))
                {
                    if (m_oDDAccessRep.DbDrvReadTblInfoF(m_strSystemName) == 0)
                    {
                        if (m_oDDAccessDb.DbDrvReadTblInfoF(m_oDDAccessRep, m_strDBTableOwnerName) !=
                            0)
                        {
                            throw new Exception("Cannot refresh the data dictionaries");
                        }
                    }
                    else
                    {
                        throw new Exception("Cannot refresh the data dictionaries");
                    }
                }
            }
            else
            {
                throw new Exception("Cannot refresh the data dictionaries");
            }
        }

        /// <summary>
        /// Serves both Save entries. On success the steps run in order: clear the repository
        /// controls' dirty flags, drop the removed columns from the list, switch new columns to the
        /// existing image, offer unused columns for deletion, reload both dictionaries, then
        /// recompute the save state. On failure the log's message is shown under the wizard's
        /// caption.
        /// </summary>
        private void OnMnuSave(object sender, System.EventArgs e)
        {
            List<string> lstColsToDel, lstCols, lstNewCols;
            string strErrMessage;
            if (RepChangeLog.ApplyChanges(
                m_app, m_strSystemName, m_strSectionFullPath,
                out lstNewCols, out lstCols, out strErrMessage))
            {
                //
                // Remove the is dirty on the tables controls.
                //
                foreach (DDTableCtl ctl in m_arrTableCtlRep)
                {
                    ctl.ClearIsDirty();
                }

                //
                // Removed columns from the list view
                //
                if (lstCols.Count > 0)
                {
                    DeleteColsFromListView(lstCols.ToArray());
                }

                //
                // Mark the new columns as saved (i.e. remove the 
                // added image
                //
                if (lstNewCols.Count > 0)
                {
                    MarkNewColsAsSaved(lstNewCols);
                }

                //
                // Delete unused columns
                //
                lstColsToDel = DeleteUnusedCols();
                if (lstColsToDel.Count > 0)
                {
                    DeleteColsFromListView(lstColsToDel.ToArray());
                }

                //
                // Since the dictionary has probably been updated,
                // refresh it so the db view will be updated.
                //
                RefreshDDs();
                // Runs last, so the buttons reflect the log's state after the apply, the deletions
                // and the reload.
                SetSaveState();
            }
            else
            {
                MessageBox.Show(strErrMessage,
                    m_app.GetAtomText("lblNormalizationWizard", AtomType.Window),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Returns false when the user cancels. Yes saves; the method returns false if the save
        /// fails and shows its error. No removes the unsaved new columns from the list and
        /// discards every logged change.
        /// </summary>
        private bool AskToSave()
        {
            string[] arrNewCols;
            if (RepChangeLog.IsDirty)
            {
                switch (MessageBox.Show(
                    m_app.GetAtomText("lblAskToSave", AtomType.Window),
                    m_app.GetAtomText("lblNormalizationWizard", AtomType.Window),
                    MessageBoxButtons.YesNoCancel,
                    MessageBoxIcon.Question))
                {
                    case DialogResult.Yes:
                        this.OnMnuSave(this.mnuSave, System.EventArgs.Empty);
                        // A dirty flag that is still set after OnMnuSave is taken as a failed
                        // save, so the close or the table switch is cancelled.
                        if (RepChangeLog.IsDirty)
                        {
                            return false;
                        }
                        break;
                    case DialogResult.No:
                        // The new column names are read before DiscardChanges, so their list items
                        // can still be found and removed.
                        arrNewCols = RepChangeLog.GetNewCols();
                        if (arrNewCols.Length > 0)
                        {
                            DeleteColsFromListView(arrNewCols);
                        }
                        RepChangeLog.DiscardChanges();
                        SetSaveState();
                        break;
                    default:
                        return false;
                }
            }
            return true;
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            // Cancelling here keeps the window open after the save prompt is dismissed or a save
            // fails.
            if (!AskToSave())
            {
                e.Cancel = true;
            }
            base.OnClosing(e);
        }

        private void OnMnuExit(object sender, System.EventArgs e)
        {
            // Close raises OnClosing, so Exit goes through the same save prompt.
            Close();
        }

        private void DeleteColsFromListView(string[] arrCols)
        {
            foreach (string strCol in arrCols)
            {
                // RemoveByKey does nothing when no item has the given key.
                this.listViewColList.Items.RemoveByKey(strCol);
            }
        }

        private void MarkNewColsAsSaved(List<string> lstCols)
        {
            foreach (string strCol in lstCols)
            {
                // Looks up the item by the key that ColumnCreated or FillColList gave it, the
                // column name.
                this.listViewColList.Items[strCol].ImageIndex = 
                    (int)ColumnStateE.Existing;
            }
        }


        /// <summary>
        /// Prompts the user for columns to delete
        /// </summary>
        /// <returns>A collection of columns to delete</returns>
        public List<string> DeleteUnusedCols()
        {
            List<string> lstColsToDelete;
            List<string> lstListOfUnusedCols;
            // Stays empty unless a deletion succeeds, so callers remove list items only for
            // columns actually deleted.
            List<string> lstCleanedUp = new List<string>();
            string strMessageOut;

            //
            // Get the list of unused columns
            //
            lstListOfUnusedCols = RepChangeLog.GetListOfUnusedCols(m_app,
                m_strSystemName, m_strSectionFullPath);

            if(lstListOfUnusedCols.Count > 0)
            {
                // The dialog returns the user's chosen subset of the unused columns through
                // lstColsToDelete.
                frmDelUnusedCol.Show(m_translator, lstListOfUnusedCols, out lstColsToDelete);
                if(lstColsToDelete.Count > 0)
                {
                    //
                    // Try to delete the columns, and display if an error
                    // occurs during euh deletion.
                    //
                    if(RepChangeLog.DeleteCols(m_app, m_strSystemName, 
                        m_strSectionFullPath, lstColsToDelete, out strMessageOut))
                    {
                        lstCleanedUp = lstColsToDelete;
                    }
                    else
                    {
                        // On failure, the log's message is shown and an empty list is returned.
                        MessageBox.Show(strMessageOut);
                    }
                }
            }

            return lstCleanedUp ;
        }

        private void OnShowColumns(object sender, EventArgs e)
        {
            bool bHandled = true;
            bool bShowAll;
            // Acts only when the clicked entry is not already checked; clicking the current choice
            // returns early. The two entries are then kept mutually exclusive.
            if ((sender == this.btnAllColumns) && (!this.btnAllColumns.Checked))
            {
                bShowAll = true;
            }
            else if ((sender == this.btnAssociatedColumns) && 
                (!this.btnAssociatedColumns.Checked))
            {
                bShowAll = false;
            }
            else
            {
                bHandled = false;
                return;
            }
            this.FillColList(bShowAll);
            this.btnAssociatedColumns.Checked = !bShowAll;
            this.btnAllColumns.Checked = bShowAll;
        }
        private void OnShowTables(object sender, EventArgs e)
        {
            bool bHandled = true;
            // The save prompt comes first because the rebuild discards the current controls;
            // cancelling leaves the display untouched. All tables uses the full repository list as
            // the selection, error mode clears the selection, and selected tables reopens the
            // selection dialog.
            if (this.AskToSave())
            {
                m_bShowInError = false;
                m_arrSelectedTables = null;
                if (sender == this.btnAllTables)
                {
                    m_arrSelectedTables = m_oDDAccessRep.DbDrvGetTblListArr();
                }
                else if (sender == this.btnErrorTables)
                {
                    m_bShowInError = true;
                }
                else if (sender == this.btnSelectedTables)
                {
                    SelectTables();
                }
                else
                {
                    return;
                }
                // The panel stays hidden while its controls are cleared and rebuilt, and only the
                // entry that was clicked ends up checked.
                this.panelTbl.Visible = false;
                this.panelTbl.Controls.Clear();
                this.CreateTableControls();
                this.panelTbl.Visible = true;
                this.btnAllTables.Checked = (sender == this.btnAllTables);
                this.btnErrorTables.Checked = (sender == this.btnErrorTables);
                this.btnSelectedTables.Checked = (sender == this.btnSelectedTables);
            }
        }

        /// <summary>
        /// Returns false and shows a message when the repository list is empty. A given
        /// m_strRepTablesToAnalyze is split on commas without trimming; otherwise the selection
        /// dialog's result decides.
        /// </summary>
        public bool SelectTables()
        {
            string[] arrTableList = m_oDDAccessRep.DbDrvGetTblListArr();
            bool bReturn = arrTableList.Length > 0;
            if (bReturn)
            {
                if (string.IsNullOrEmpty(m_strRepTablesToAnalyze))
                {
                    bReturn = frmSelectTables.Show(m_frmOwner, m_translator, 
                        arrTableList, out m_arrSelectedTables);
                }
                else
                {
                    m_arrSelectedTables = m_strRepTablesToAnalyze.Split(',');
                }
            }
            else
            {
                MessageBox.Show(m_app.GetAtomText("lblErrNoTables", AtomType.Misc),
                    m_app.GetAtomText("lblNormalizationWizard", AtomType.Window),
                    MessageBoxButtons.OK, MessageBoxIcon.Information);

            }
            return bReturn;
        }

        #region Windows Form Designer
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container holds the two image lists and the context menu created with it in
            // InitializeComponent.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        /// <summary>
        /// Builds and wires the child controls. It hooks the list's ItemDrag, the menu and toolbar
        /// Click handlers and the Load handler, and leaves both Save entries disabled until
        /// SetSaveState enables them.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmNormWiz));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.listViewColList = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.imageCol = new System.Windows.Forms.ImageList(this.components);
            this.labelRepColumns = new System.Windows.Forms.Label();
            this.panelTbl = new System.Windows.Forms.Panel();
            this.labelRepView = new System.Windows.Forms.Label();
            this.labelDBView = new System.Windows.Forms.Label();
            this.images = new System.Windows.Forms.ImageList(this.components);
            this.panelMainContainer = new System.Windows.Forms.Panel();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabelError = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.ctxMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuUndo = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRename = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.mnuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSave = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btnSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripSeparator();
            this.btnColumns = new System.Windows.Forms.ToolStripDropDownButton();
            this.btnAssociatedColumns = new System.Windows.Forms.ToolStripMenuItem();
            this.btnAllColumns = new System.Windows.Forms.ToolStripMenuItem();
            this.btnTables = new System.Windows.Forms.ToolStripDropDownButton();
            this.btnAllTables = new System.Windows.Forms.ToolStripMenuItem();
            this.btnErrorTables = new System.Windows.Forms.ToolStripMenuItem();
            this.btnSelectedTables = new System.Windows.Forms.ToolStripMenuItem();
            this.prgLoading = new System.Windows.Forms.ToolStripProgressBar();
            this.lblProgress = new System.Windows.Forms.ToolStripLabel();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panelMainContainer.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.ctxMenu.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.listViewColList);
            this.splitContainer1.Panel1.Controls.Add(this.labelRepColumns);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.panelTbl);
            this.splitContainer1.Panel2.Controls.Add(this.labelRepView);
            this.splitContainer1.Panel2.Controls.Add(this.labelDBView);
            this.splitContainer1.Size = new System.Drawing.Size(1288, 559);
            this.splitContainer1.SplitterDistance = 495;
            this.splitContainer1.TabIndex = 0;
            // 
            // listViewColList
            // 
            this.listViewColList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewColList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.listViewColList.FullRowSelect = true;
            this.listViewColList.HideSelection = false;
            this.listViewColList.Location = new System.Drawing.Point(3, 35);
            this.listViewColList.MultiSelect = false;
            this.listViewColList.Name = "listViewColList";
            this.listViewColList.ShowItemToolTips = true;
            this.listViewColList.Size = new System.Drawing.Size(483, 519);
            this.listViewColList.SmallImageList = this.imageCol;
            this.listViewColList.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.listViewColList.TabIndex = 2;
            this.listViewColList.UseCompatibleStateImageBehavior = false;
            this.listViewColList.View = System.Windows.Forms.View.Details;
            this.listViewColList.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.listViewColList_ItemDrag);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Column Name";
            this.columnHeader1.Width = 357;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Column Type";
            this.columnHeader2.Width = 105;
            // 
            // imageCol
            // 
            this.imageCol.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageCol.ImageStream")));
            this.imageCol.TransparentColor = System.Drawing.Color.Transparent;
            this.imageCol.Images.SetKeyName(0, "column.png");
            this.imageCol.Images.SetKeyName(1, "column_add.png");
            // 
            // labelRepColumns
            // 
            this.labelRepColumns.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.labelRepColumns.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelRepColumns.Location = new System.Drawing.Point(12, -1);
            this.labelRepColumns.Name = "labelRepColumns";
            this.labelRepColumns.Size = new System.Drawing.Size(474, 33);
            this.labelRepColumns.TabIndex = 1;
            this.labelRepColumns.Text = "Repository Columns";
            this.labelRepColumns.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelTbl
            // 
            this.panelTbl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panelTbl.AutoScroll = true;
            this.panelTbl.Location = new System.Drawing.Point(3, 45);
            this.panelTbl.Name = "panelTbl";
            this.panelTbl.Size = new System.Drawing.Size(781, 509);
            this.panelTbl.TabIndex = 2;
            this.panelTbl.TabStop = true;
            // 
            // labelRepView
            // 
            this.labelRepView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelRepView.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelRepView.Location = new System.Drawing.Point(111, 9);
            this.labelRepView.Name = "labelRepView";
            this.labelRepView.Size = new System.Drawing.Size(105, 33);
            this.labelRepView.TabIndex = 0;
            this.labelRepView.Text = "Repository View";
            this.labelRepView.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelDBView
            // 
            this.labelDBView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelDBView.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDBView.Location = new System.Drawing.Point(480, 9);
            this.labelDBView.Name = "labelDBView";
            this.labelDBView.Size = new System.Drawing.Size(106, 33);
            this.labelDBView.TabIndex = 1;
            this.labelDBView.Text = "Database View";
            this.labelDBView.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // images
            // 
            this.images.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("images.ImageStream")));
            this.images.TransparentColor = System.Drawing.Color.Transparent;
            this.images.Images.SetKeyName(0, "document_edit.png");
            this.images.Images.SetKeyName(1, "document_stop.png");
            this.images.Images.SetKeyName(2, "document.png");
            // 
            // panelMainContainer
            // 
            this.panelMainContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panelMainContainer.Controls.Add(this.splitContainer1);
            this.panelMainContainer.Location = new System.Drawing.Point(0, 52);
            this.panelMainContainer.Name = "panelMainContainer";
            this.panelMainContainer.Size = new System.Drawing.Size(1288, 559);
            this.panelMainContainer.TabIndex = 1;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabelError,
            this.toolStripStatusLabelStatus});
            this.statusStrip1.Location = new System.Drawing.Point(0, 614);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1288, 22);
            this.statusStrip1.TabIndex = 2;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabelError
            // 
            this.toolStripStatusLabelError.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.toolStripStatusLabelError.Name = "toolStripStatusLabelError";
            this.toolStripStatusLabelError.Size = new System.Drawing.Size(63, 17);
            this.toolStripStatusLabelError.Text = "xx Error(s)";
            // 
            // toolStripStatusLabelStatus
            // 
            this.toolStripStatusLabelStatus.Name = "toolStripStatusLabelStatus";
            this.toolStripStatusLabelStatus.Size = new System.Drawing.Size(1210, 17);
            this.toolStripStatusLabelStatus.Spring = true;
            // 
            // ctxMenu
            // 
            this.ctxMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuUndo,
            this.mnuRename});
            this.ctxMenu.Name = "ctxMenu";
            this.ctxMenu.Size = new System.Drawing.Size(269, 48);
            // 
            // mnuUndo
            // 
            this.mnuUndo.Image = ((System.Drawing.Image)(resources.GetObject("mnuUndo.Image")));
            this.mnuUndo.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.mnuUndo.Name = "mnuUndo";
            this.mnuUndo.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Z | System.Windows.Forms.Keys.Control)));
            this.mnuUndo.Size = new System.Drawing.Size(268, 22);
            this.mnuUndo.Text = "Undo";
            this.mnuUndo.Visible = false;
            // 
            // mnuRename
            // 
            this.mnuRename.Image = ((System.Drawing.Image)(resources.GetObject("mnuRename.Image")));
            this.mnuRename.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.mnuRename.Name = "mnuRename";
            this.mnuRename.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.A | System.Windows.Forms.Keys.Control)));
            this.mnuRename.Size = new System.Drawing.Size(268, 22);
            this.mnuRename.Text = "Associate a repository column...";
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFile});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1288, 24);
            this.menuStrip1.TabIndex = 3;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // mnuFile
            // 
            this.mnuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuSave,
            this.mnuExit});
            this.mnuFile.Name = "mnuFile";
            this.mnuFile.Size = new System.Drawing.Size(35, 20);
            this.mnuFile.Text = "&File";
            // 
            // mnuSave
            // 
            this.mnuSave.Enabled = false;
            this.mnuSave.Image = ((System.Drawing.Image)(resources.GetObject("mnuSave.Image")));
            this.mnuSave.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.mnuSave.Name = "mnuSave";
            this.mnuSave.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.S | System.Windows.Forms.Keys.Control)));
            this.mnuSave.Size = new System.Drawing.Size(136, 22);
            this.mnuSave.Text = "&Save";
            this.mnuSave.Click += new System.EventHandler(this.OnMnuSave);
            // 
            // mnuExit
            // 
            this.mnuExit.Image = ((System.Drawing.Image)(resources.GetObject("mnuExit.Image")));
            this.mnuExit.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.mnuExit.Name = "mnuExit";
            this.mnuExit.Size = new System.Drawing.Size(136, 22);
            this.mnuExit.Text = "E&xit";
            this.mnuExit.Click += new System.EventHandler(this.OnMnuExit);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnSave,
            this.toolStripButton2,
            this.btnColumns,
            this.btnTables,
            this.prgLoading,
            this.lblProgress});
            this.toolStrip1.Location = new System.Drawing.Point(0, 24);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1288, 25);
            this.toolStrip1.TabIndex = 4;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // btnSave
            // 
            this.btnSave.Enabled = false;
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(51, 22);
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.OnMnuSave);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(6, 25);
            // 
            // btnColumns
            // 
            this.btnColumns.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnAssociatedColumns,
            this.btnAllColumns});
            this.btnColumns.Image = ((System.Drawing.Image)(resources.GetObject("btnColumns.Image")));
            this.btnColumns.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnColumns.Name = "btnColumns";
            this.btnColumns.Size = new System.Drawing.Size(103, 22);
            this.btnColumns.Text = "Show columns";
            // 
            // btnAssociatedColumns
            // 
            this.btnAssociatedColumns.Checked = true;
            this.btnAssociatedColumns.CheckState = System.Windows.Forms.CheckState.Checked;
            this.btnAssociatedColumns.Name = "btnAssociatedColumns";
            this.btnAssociatedColumns.Size = new System.Drawing.Size(250, 22);
            this.btnAssociatedColumns.Text = "Only columns associated with a table";
            this.btnAssociatedColumns.Click += new System.EventHandler(this.OnShowColumns);
            // 
            // btnAllColumns
            // 
            this.btnAllColumns.Name = "btnAllColumns";
            this.btnAllColumns.Size = new System.Drawing.Size(250, 22);
            this.btnAllColumns.Text = "Show all columns";
            this.btnAllColumns.Click += new System.EventHandler(this.OnShowColumns);
            // 
            // btnTables
            // 
            this.btnTables.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnAllTables,
            this.btnErrorTables,
            this.btnSelectedTables});
            this.btnTables.Image = ((System.Drawing.Image)(resources.GetObject("btnTables.Image")));
            this.btnTables.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnTables.Name = "btnTables";
            this.btnTables.Size = new System.Drawing.Size(94, 22);
            this.btnTables.Text = "Show tables";
            // 
            // btnAllTables
            // 
            this.btnAllTables.Checked = true;
            this.btnAllTables.CheckState = System.Windows.Forms.CheckState.Checked;
            this.btnAllTables.Name = "btnAllTables";
            this.btnAllTables.Size = new System.Drawing.Size(190, 22);
            this.btnAllTables.Text = "Show all tables";
            this.btnAllTables.Click += new System.EventHandler(this.OnShowTables);
            // 
            // btnErrorTables
            // 
            this.btnErrorTables.Name = "btnErrorTables";
            this.btnErrorTables.Size = new System.Drawing.Size(190, 22);
            this.btnErrorTables.Text = "Only tables with errors";
            this.btnErrorTables.Click += new System.EventHandler(this.OnShowTables);
            // 
            // btnSelectedTables
            // 
            this.btnSelectedTables.Name = "btnSelectedTables";
            this.btnSelectedTables.Size = new System.Drawing.Size(190, 22);
            this.btnSelectedTables.Text = "Show selected tables ...";
            this.btnSelectedTables.Visible = false;
            this.btnSelectedTables.Click += new System.EventHandler(this.OnShowTables);
            // 
            // prgLoading
            // 
            this.prgLoading.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.prgLoading.Name = "prgLoading";
            this.prgLoading.Size = new System.Drawing.Size(200, 22);
            // 
            // lblProgress
            // 
            this.lblProgress.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.lblProgress.Image = ((System.Drawing.Image)(resources.GetObject("lblProgress.Image")));
            this.lblProgress.Name = "lblProgress";
            this.lblProgress.Size = new System.Drawing.Size(192, 22);
            this.lblProgress.Text = "Please wait while loading the tables";
            // 
            // frmNormWiz
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1288, 636);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.panelMainContainer);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(900, 400);
            this.Name = "frmNormWiz";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Data Dictionary Normalization Wizard";
            this.Load += new System.EventHandler(this.frmNormWiz_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.panelMainContainer.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ctxMenu.ResumeLayout(false);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        
    }
}
