/*
 * Runs an integrity check on a chosen system as a two-step wizard dialog and returns a results
 * rowset to the caller. In step 1 the user picks the system, the components to test, a category
 * mask, a severity level and a list of error ids to ignore, all saved per system in an XML
 * configuration through the UI configuration helper. Next saves those settings, shows step 2 and
 * starts the engine through the nested helper, whose overrides pass progress, cancel checks and
 * each found error back to the form's progress bars, preview list and results rowset. Cancel sets
 * a shared flag that the helper turns into a UserCancelException at the next step. A saved results
 * file can be loaded instead of running the tests.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using DalteRia;
using DalteRia.Ext;
using DalteRia.Toolkit;
using DalteRia.Toolkit.Window;
using DalteRia.Toolkit.Window.Ext;

using HierarchyTranslator;
using System.Drawing;
using System.IO;
using System.Xml;

namespace misavia.IntegrityTool
{
  public class frmRepIntegrityCheck : Form, IUIConfiguration
  {
    #region Internal class of IntegrityHelper
    /// <summary>
    /// Connects the engine's overridable callbacks to the parent form. Every step and error
    /// callback pumps the message loop, so the dialog keeps repainting and can process a Cancel
    /// click while the check runs synchronously on the UI thread.
    /// </summary>
    public class IntegrityCheckHelper : IntegrityCheckEngine
    {
      private frmRepIntegrityCheck m_frmParent = null;

      public IntegrityCheckHelper(DalteRia.Application app, frmRepIntegrityCheck frmParent)
        : base(app, app.GetAtomText("IntegrityErrorList", AtomType.Error))
      {
        m_frmParent = frmParent;
      }

      private void ProcessMessages()
      {
        // Without this the window would freeze during CheckIntegrities, and btnCancel_Click could
        // never run to raise the cancel flag. Note that other handlers of the form can also run
        // re-entrantly from here.
        System.Windows.Forms.Application.DoEvents();
      }


      protected override void BeginAllTests(List<IntegrityComponentTypeE> arrCompTest)
      {
        m_frmParent.InitIntegrityTestProgress(arrCompTest.Count);
      }

      protected override void CompleteAllTests()
      {
      }

      /// <summary>
      /// Returns true once the user has confirmed a cancel; the title shown uses the all-tests bar
      /// position before it is incremented.
      /// </summary>
      protected override bool NewIntegrityTest(string strTestTitle)
      {
        m_frmParent.DisplayIntegrityProgress(strTestTitle);
        return m_frmParent.CancelTest;
      }

      protected override void EndIntegrityTest()
      {
        m_frmParent.IncIntegrityTestsProgress();
      }

      /// <summary>
      /// The flag is read before DoEvents, so a Cancel click processed by this DoEvents is only
      /// seen at the next callback.
      /// </summary>
      protected override void InitIntegrityTest(string strStatus, int iStepCount)
      {
        bool bCancel;

        bCancel = m_frmParent.InitIntegrityTest(strStatus, iStepCount);
        ProcessMessages();

        if (bCancel)
          throw new UserCancelException();
      }

      protected override void NextStepIntegrityTest(string strNextStatus)
      {
        bool bCancel;

        bCancel = m_frmParent.NextStepIntegrityTest(strNextStatus);
        ProcessMessages();

        if (bCancel)
          throw new UserCancelException();
      }

      /// <summary>
      /// Pumps messages after each error so the preview list shows it right away.
      /// </summary>
      protected override void TriggerError(IntegrityError error, string[] arrPK, string[] arrParams)
      {
        m_frmParent.DeclareNewError(
          error.ErrorId,
          error.Severity,
          error.ComponentType,
          error.Category,
          arrPK,
          arrParams,
          error.GetFormattedMessage(arrPK, arrParams));
        ProcessMessages();
      }

      /// <summary>
      /// Whether an error is reported depends entirely on the form's severity, blacklist and
      /// category filters.
      /// </summary>
      public override bool IsErrorActive(IntegrityError error)
      {
        return m_frmParent.IsErrorActive(error);
      }

    }
    #endregion

    DalteRia.Application m_app = null;
    IntegrityCheckHelper m_integrityHelper = null;
    /// <summary>
    /// Raised only by a confirmed Cancel in step 2 and read by the helper at each callback.
    /// </summary>
    bool m_bCancelTest = false;
    /// <summary>
    /// Running count of declared errors; it is pre-incremented, so the first error gets number 1.
    /// </summary>
    int m_iErrorFound = 0;
    /// <summary>
    /// Cache for CategoryFilter; it is filled on the first read and never cleared, so later edits
    /// of fldFilterCat are not seen by the filter.
    /// </summary>
    int? m_iCategoryFilter = null;
    /// <summary>
    /// The vertical form rowset holds the system, component and category fields; the results rowset
    /// collects the errors and is handed to the caller on OK.
    /// </summary>
    RCIntegrityForm m_rowsetForm = null;
    RCIntegrityResults m_rowsetResults = null;
    /// <summary>
    /// Occurrence keys loaded from the configuration for the current system.
    /// </summary>
    List<String> m_errOccurrence;
    /// <summary>
    /// Created lazily; holds the keys from this run that were already in m_errOccurrence, and it is
    /// what gets saved after a successful run.
    /// </summary>
    List<String> m_errTrueOccurrence = null;
    /// <summary>
    /// Ids of errors the user chose to ignore; an empty list lets all ids through.
    /// </summary>
    List<Int32> m_errUserBlackList = null;

    UIConfigurationHelper m_configHelper = null;

    StudioControlTextTranslator m_translator = null;

    private System.ComponentModel.IContainer components = null;

    private Panel pnlHeader;
    private Panel pnlHeaderDark3D;
    private Panel pnlHeaderBright3D;
    private PictureBox pbIcon;
    private Label lblSubTitle;
    private Label lblTitle;
    private Panel panelButtons;
    private Button btnCancel;
    private Panel pnlButtonBright3d;
    public Button btnNext;
    private Panel pnlButtonDark3d;
    private Panel pnlStep1;
    private Panel pnlStep2;
    private ProgressBar pgAllTests;
    private Label lblPercentAllTests;
    private Label label2;
    private ProgressBar pgCompTest;
    private Label lblPercentTest;
    private Label lblStatus;
    private Label lblAllTestsTitle;
    private Button btnChangeSys;
    private ImageList imageList;
    private ListView lvPrevRes;
    private Label lblPrevErrCount;
    private ColumnHeader colErrLevel;
    private ColumnHeader colErrDesc;
    private Label lblAllErrAndWarn;
    private GroupBox grpErrorType;
    private TrackBar tbErrorLevel;
    private Label lblOnlyErr;
    private Label lblOnlyCritErr;
    private Label lblErrSerAndCritErr;
    private Button btnAddRemTst;
    private DalteRiaInfo dalteRiaInfo;
    private FldTextBox fldTestComp;
    private FldLabel fldLabel1;
    private FldLabel fldLabel2;
    private GroupBox grpFilter;
    private Button btnAddRemCat;
    private FldTextBox fldFilterCat;
    private FldLabel fldLabel3;
    private Button btnAddRemoveErr;
    private OpenFileDialog openFileDialog;
    private Label lblUsrErrFiltered;
    private TextBox txtSystem;
    private Button btnLoadRes;
    private Label lblLoadRes;
    private Label lblFilterByError;

    public frmRepIntegrityCheck()
    {
      InitializeComponent();
    }

    /// <summary>
    /// InitIntegrity must run before TranslateForm, because the translation reads atom texts
    /// through m_app.
    /// </summary>
    public frmRepIntegrityCheck(
      DalteRia.Application app,
      StudioControlTextTranslator translator,
      UIConfigurationHelper helper,
      string strSystName)
        : this()
    {
      m_translator = translator;
      InitIntegrity(app, helper, strSystName);
      TranslateForm();
    }

    /// <summary>
    /// m_rowsetResults is not disposed here. On OK its ownership passes to the caller of
    /// ShowDialog, and on any other result InnerShowDialog has already disposed it.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
        if (m_rowsetForm != null)
        {
          m_rowsetForm.Dispose();
          m_rowsetForm = null;
        }
        if (m_integrityHelper != null)
        {
          m_integrityHelper.Dispose();
          m_integrityHelper = null;
        }
          
      }
      base.Dispose(disposing);
    }

    public bool CancelTest
    {
      get { return m_bCancelTest; }
    }

    /// <summary>
    /// The track bar runs from 0 to 3 and starts at 3. IsErrorActive keeps an error only when this
    /// level is at least the error's severity as an int.
    /// </summary>
    public int ErrorLevel
    {
      get
      {
        int iErrLevel = 0;
        if (tbErrorLevel != null)
        {
          iErrLevel = tbErrorLevel.Value;
        }

        return iErrLevel;
      }
    }

    /// <summary>
    /// A null category field gives 0, and with a mask of 0 the bitwise test in IsErrorActive
    /// rejects every error.
    /// </summary>
    public int CategoryFilter
    {
      get
      {
        if (!m_iCategoryFilter.HasValue)
        {
          m_iCategoryFilter = fldFilterCat.Field.IsNull()
            ? 0
            : fldFilterCat.Field.ValueAsInt;
        }
        return (int)m_iCategoryFilter;
      }
    }
    public List<Int32> BlackList
    {
      get
      {
        return m_errUserBlackList;
      }
    }

    public List<String> ErrorOccurrence
    {
      get
      {
        return m_errOccurrence;
      }
    }

    /// <summary>
    /// Its capacity comes from m_errOccurrence, so m_errOccurrence must already exist
    /// (InitIntegrity creates it).
    /// </summary>
    public List<String> TrueErrorOccurrence
    {
      get
      {
        if( m_errTrueOccurrence == null )
        {
          m_errTrueOccurrence = new List<string>(m_errOccurrence.Count);
        }

        return m_errTrueOccurrence;
      }
    }

    void InitIntegrity(
      DalteRia.Application app,
      UIConfigurationHelper helper,
      string strSystName)
    {
      m_app = app;
      m_rowsetForm = RCIntegrityForm.CreateVertical(app);
      m_rowsetResults = RCIntegrityResults.Create(app, RowsetFlag.kRowsetFlag_None);

      m_rowsetForm.fldIntegritySystem.FieldDef.ReadChoiceList();
      m_rowsetForm.fldIntegritySystem.Value = strSystName;

      // Selects every choice as a bit mask of 2^n - 1. For example, 4 choices give 15, which is
      // binary 1111. Math.Pow returns a double, hence the cast.
      fldTestComp.Field.ValueAsInt =
          (int)Math.Pow(2, fldTestComp.FieldDef.ChoiceList.Count) - 1;
      fldFilterCat.Field.ValueAsInt =
          (int)Math.Pow(2, fldFilterCat.FieldDef.ChoiceList.Count) - 1;

      m_integrityHelper = new frmRepIntegrityCheck.IntegrityCheckHelper(app, this);
      // The capacity is the number of errors the engine knows, which is the most the blacklist can
      // hold.
      m_errUserBlackList = new List<int>(m_integrityHelper.Errors.Length);

      m_errOccurrence = new List<string>();

      m_bCancelTest = false;
      m_iErrorFound = 0;

      m_configHelper = helper;
      m_configHelper.AttachedForm = this;
      m_configHelper.RegisterForm(this);

      UpdateSysLabel();
    }

    private void TranslateForm()
    {
      colErrDesc.Text = m_app.GetAtomText("txtColErrDesc", AtomType.Text);

      m_translator.TranslateControl(this);

      // Translation can change the label's width, so the button is moved back to sit 4 pixels
      // right of the label.
      btnLoadRes.Left = lblLoadRes.Left + lblLoadRes.Width + 4;
    }

    private void UpdateSysLabel()
    {
      ChoiceList lstChoice = m_rowsetForm.fldIntegritySystem.FieldDef.ChoiceList;
      string strSysName = m_rowsetForm.fldIntegritySystem.Value;
      string strSysDesc = lstChoice.GetDesc(lstChoice.FindValue(strSysName));

      // Shows the system name and its choice-list description, separated by a tab.
      txtSystem.Text = strSysName + "\t" + strSysDesc;
    }

    /// <summary>
    /// The using block disposes the form but not the results rowset passed out; on OK the caller
    /// owns it and must dispose it.
    /// </summary>
    static public DialogResult ShowDialog(
      Form frmParent,
      StudioControlTextTranslator translator,
      UIConfigurationHelper helper,
      DalteRia.Application app,
      string strSystName,
      out RCIntegrityResults rowsetResults)
    {
      DialogResult dlgRes;
      using (frmRepIntegrityCheck frm =
        new frmRepIntegrityCheck(app, translator, helper, strSystName))
      {
        dlgRes = frm.InnerShowDialog(frmParent, out rowsetResults);
      }
      return dlgRes;
    }

    private DialogResult InnerShowDialog(Form frmParent, out RCIntegrityResults rowsetResults)
    {
      // Any result other than OK disposes the results rowset and returns null through the out
      // parameter.
      DialogResult dlgRes = ShowDialog(frmParent);
      if (dlgRes != DialogResult.OK && m_rowsetResults != null)
      {
        m_rowsetResults.Dispose();
        m_rowsetResults = null;
      }
      rowsetResults = m_rowsetResults;

      return dlgRes;
    }

    private void btnNext_Click(object sender, EventArgs e)
    {
      // Settings are saved before the run, so they persist even if the run is cancelled or fails.
      SaveState(m_configHelper, null);
      btnNext.Enabled = false;
      pnlStep1.Visible = false;
      pnlStep2.Visible = true;

      lblTitle.Text = m_app.GetAtomText("txtlblTitleStep2", AtomType.Text);
      lblSubTitle.Text = m_app.GetAtomText("txtlblSubTitleStep2", AtomType.Text);

      // Runs the whole check synchronously; the helper's DoEvents calls keep the dialog alive
      // until it returns.
      if (m_integrityHelper.CheckIntegrities(
        m_rowsetForm.fldIntegritySystem.Value,
        fldTestComp.Field.ValueAsInt))
      {
        // A clean run shows a message but still ends with OK, returning an empty results rowset.
        if( m_rowsetResults.LineCount == 0 )
        {
          MessageBox.Show(
            string.Format(
              m_app.GetAtomText("txtIntegrityWithoutProblem", AtomType.Text),
              m_rowsetForm.fldIntegritySystem.Value),
            m_app.GetAtomText("txtPrgTitle", AtomType.Text));
        }

        // Writes only the keys seen again in this run and saves the configuration file at once.
        SaveOccurrenceList( m_configHelper, TrueErrorOccurrence );
        DialogResult = DialogResult.OK;
      }
      else
      {
        DialogResult = DialogResult.Cancel;
      }
    }

    /// <summary>
    /// The dialog result is set to Cancel on every path. In step 2, a Yes answer also raises the
    /// cancel flag, which the next engine callback turns into a UserCancelException.
    /// </summary>
    private void btnCancel_Click(object sender, EventArgs e)
    {
      if (pnlStep2.Visible)
      {
        if (MessageBox.Show(m_app.GetAtomText("msgConfirmCancel", AtomType.Text),
          m_app.GetAtomText("txtPrgTitle", AtomType.Text),
          MessageBoxButtons.YesNo,
          MessageBoxIcon.Question,
          MessageBoxDefaultButton.Button2) == DialogResult.Yes)
        {
          m_bCancelTest = true;
          btnCancel.Enabled = false;
        }
      }
      DialogResult = DialogResult.Cancel;
    }

    /// <summary>
    /// A loaded file with no lines keeps the dialog open. Otherwise OK closes it, and the loaded
    /// rowset becomes the result.
    /// </summary>
    private void btnLoadRes_Click(object sender, EventArgs e)
    {
      if (LoadPreviousResults())
      {
        if (m_rowsetResults.LineCount == 0)
        {
          MessageBox.Show(m_app.GetAtomText("errSaveWithoutResults", AtomType.Error),
            m_app.GetAtomText("txtPrgTitle", AtomType.Text));
        }
        else
        {
          DialogResult = DialogResult.OK;
        }
      }
    }

    private void lvPrevRes_ColumnWidthChanging(object sender, ColumnWidthChangingEventArgs e)
    {
      //Keep the current column's width.
      e.NewWidth = lvPrevRes.Columns[e.ColumnIndex].Width;
      // Cancel the resizing.
      e.Cancel = true;
    }

    /// <summary>
    /// The sub-dialog gets the rowset form's component field and its key; its dialog result is not
    /// used here.
    /// </summary>
    private void btnAddRemTst_Click(object sender, EventArgs e)
    {
      using (frmAddRemoveItem frmChoice = new frmAddRemoveItem(
        m_rowsetForm.fldIntegrityComponent, "frmAddRemoveTest"))
      {
        frmChoice.ShowDialog(this);
      }
    }

    private void btnAddRemCat_Click(object sender, EventArgs e)
    {
      using (frmAddRemoveItem frmChoice = new frmAddRemoveItem(
        m_rowsetForm.fldIntegrityCategory, "frmAddRemoveCategory"))
      {
        frmChoice.ShowDialog(this);
      }
    }

    private void DisplayIntegrityProgress( String strIntegrityTitle )
    {
      // Shows a 1-based position: with the bar at 0 of 5, the label reads test 1 of 5.
      lblAllTestsTitle.Text = string.Format(m_app.GetAtomText("txtIntegrityProgress", AtomType.Text),
        strIntegrityTitle, pgAllTests.Value + 1, pgAllTests.Maximum);
    }

    private void InitProgress(ProgressBar pgBar, int iTestCount)
    {
      pgBar.Value = 0;
      pgBar.Maximum = iTestCount;
    }

    private void InitIntegrityTestProgress(int iTestCount)
    {
      InitProgress(pgAllTests, iTestCount);
    }

    private void InitComponentTestProgress(int iTestCount)
    {
      InitProgress(pgCompTest, iTestCount);
    }

    private void IncIntegrityTestsProgress()
    {
      pgAllTests.Increment(1);
      UpdatePercentProgress(lblPercentAllTests, pgAllTests);
    }

    private void IncComponentTestProgress()
    {
      pgCompTest.Increment(1);
      UpdatePercentProgress(lblPercentTest, pgCompTest);
    }

    private void UpdatePercentProgress(Label lblPercent, ProgressBar pgBar)
    {
      // The ratio is computed in double and then truncated; for example, 1 step of 3 gives 33 %.
      int iPercent = (int)((double)(pgBar.Value - pgBar.Minimum) /
        (pgBar.Maximum - pgBar.Minimum) * 100);
      lblPercent.Text = string.Format("{0} %", iPercent);
    }

    /// <summary>
    /// Resets the per-test bar to the new step count and shows the first status as 0 of n steps.
    /// </summary>
    private bool InitIntegrityTest(
      string strFirstStatus,
      int iStepCount)
    {
      InitProgress(pgCompTest, iStepCount);
      UpdatePercentProgress(lblPercentTest, pgCompTest);

      lblStatus.Text = string.Format(m_app.GetAtomText("txtTestsPassed", AtomType.Text),
        strFirstStatus, 0, iStepCount);

      return m_bCancelTest;
    }

    /// <summary>
    /// Advances the per-test bar by one, then shows its new value against the maximum.
    /// </summary>
    private bool NextStepIntegrityTest(string strNextStatus)
    {
      // Indique le nombre d'élements traités
      IncComponentTestProgress();
      lblStatus.Text = string.Format(m_app.GetAtomText("txtTestsPassed", AtomType.Text),
        strNextStatus, pgCompTest.Value, pgCompTest.Maximum);
      UpdatePercentProgress(lblPercentTest, pgCompTest);

      return m_bCancelTest;
    }

    private void DeclareNewError(
      IntegrityCheckEngine.IntegrityErrorIdE eError,
      IntegrityCheckEngine.SeverityE eSeverity,
      IntegrityCheckEngine.IntegrityComponentTypeE eComponent,
      IntegrityCheckEngine.CategoryE eCategory,
      string[] arrPK,
      string[] arrParams,
      string strErrorMsg)
    {
      // Hierarchy tags in the message are replaced by their descriptions before the error is
      // stored.
      strErrorMsg = HierarchyTranslator.ReplaceTagByDescription(strErrorMsg, frmMain.UseOldHierarchy);
      m_rowsetResults.AddError(++m_iErrorFound, eError, eSeverity, eComponent, eCategory, arrPK, arrParams, strErrorMsg);

      // The occurrence key is read from the results rowset just after the error was added to it.
      string strNewMsg = m_rowsetResults.UniqueOccurrence;
      // A key missing from the stored list counts as a new problem. The label shows errors found
      // minus keys already known; for example, 5 errors with 2 known shows 3. The preview row uses
      // image 0 (warning) or 1 (error).
      if (ErrorOccurrence.IndexOf(strNewMsg) == -1)
      {
        int iErrNewCount = m_iErrorFound - TrueErrorOccurrence.Count;
        string strListErr = iErrNewCount == 1 ? "txtProblemFound" : "txtProblemsFound";
        lblPrevErrCount.Text = string.Format(m_app.GetAtomText(strListErr, AtomType.Text),
          iErrNewCount);

        // On ajoute une nouvelle occurrence à la liste
        int iErrImageIndex = (eSeverity == IntegrityCheckEngine.SeverityE.Warning) ? 0 : 1;
        var lisvYtem = lvPrevRes.Items.Add(new ListViewItem(new[] { string.Empty, strErrorMsg }, iErrImageIndex));
        lisvYtem.EnsureVisible();
      }
      else
      {
        // Si il y a des occurrences on passe dans cette ligne.
        TrueErrorOccurrence.Add(strNewMsg);
      }
    }

    /// <summary>
    /// With an empty blacklist every id is allowed; otherwise the id must not appear in it.
    /// </summary>
    private bool IsAuthorizedError(int iErrorId)
    {
      bool bAuthorized = true;

      // Si il y a des erreurs bloquees on regarde si
      // l'erreur doit être rejetées
      if (BlackList.Count > 0)
      {
        bAuthorized = BlackList.IndexOf(iErrorId) == -1;
      }

      return bAuthorized;
    }

    /// <summary>
    /// Three filters must all pass: severity within ErrorLevel, an id that is not blacklisted, and
    /// a category bit that overlaps the mask. For example, category 4 with mask 5 gives 4 &amp; 5 =
    /// 4, so the error is active; with mask 3 it gives 0, so it is not.
    /// </summary>
    public bool IsErrorActive(IntegrityCheckEngine.IntegrityError error)
    {
      bool bActive = false;

      if (ErrorLevel >= (int)error.Severity && IsAuthorizedError((int)error.ErrorId))
      {
        bActive = !(((int)error.Category & CategoryFilter) == 0);
      }
      return bActive;
    }

    private void btnChangeSys_Click(object sender, EventArgs e)
    {
      string strSystem;

      if (frmChangeSystem.ShowDialog(this, m_translator,
        m_rowsetForm.fldIntegritySystem.FieldDef.ChoiceList,
        out strSystem) == DialogResult.OK)
      {
        // This first save keeps the settings of the current system.
        SaveState(m_configHelper, null);
        // Changing the system only after the save keeps the old settings stored under the old
        // system's key; LoadState then reads the new system's settings.
        m_rowsetForm.fldIntegritySystem.Value = strSystem;
        UpdateSysLabel();
        LoadState(m_configHelper, null);
      }
    }

    /// <summary>
    /// Any exception during loading is swallowed and leaves bResult false, so the finally block
    /// shows the load-failure message. A cancelled language conversion returns through the finally
    /// block too, so that message follows the cancellation message.
    /// </summary>
    private bool LoadPreviousResults()
    {
      LanguageCode eLangue;
      bool bResult = false;
      if (openFileDialog.ShowDialog() == DialogResult.OK)
      {
        try
        {
          // Processes pending window messages, such as repaints left by the closed file dialog,
          // before the wait cursor is shown.
          System.Windows.Forms.Application.DoEvents();
          Cursor = Cursors.WaitCursor;
          
          // When the file's language differs from the application's, the loaded rowset must be
          // converted or the load is treated as failed.
          bResult = m_rowsetResults.Load(openFileDialog.FileName, out eLangue);
          if( bResult && eLangue != m_app.LanguageCode )
          {
            if( frmLanguageConverterDlg.ShowDialog(this, m_translator, m_rowsetResults)
              == System.Windows.Forms.DialogResult.Cancel )
            {
              MessageBox.Show(m_app.GetAtomText("txtOperationCancelled", AtomType.Text),
                m_app.GetAtomText("txtPrgTitle", AtomType.Text));
              bResult = false;
              return bResult;
            }
          }
        }
        catch
        { }
        finally
        {
          if (!bResult)
          {
            MessageBox.Show(m_app.GetAtomText("errUnableToLoadResults", AtomType.Error),
              m_app.GetAtomText("txtPrgTitle", AtomType.Text));
          }

          Cursor = Cursors.Default;
        }
      }

      return bResult;
    }

    /// <summary>
    /// Picks the singular key for 0 or 1 ids and the plural key above 1.
    /// </summary>
    private void UpdateBlackListInfos(
      List<int> blackList,
      Label lblInfos)
    {
      String strErrorTracKey;
      int iErrorCount;

      iErrorCount = blackList.Count;
      strErrorTracKey = iErrorCount > 1
        ? "txtFilteredErrors" : "txtFilteredError";

      lblInfos.Text = string.Format(
        m_app.GetAtomText(strErrorTracKey, AtomType.Text),
        iErrorCount);
    }

    private void UpdateBlackListUI()
    {
      UpdateBlackListInfos(m_errUserBlackList, lblUsrErrFiltered);
    }


    /// <summary>
    /// Reads one id from each child of the BlackList_&lt;name&gt; node; entries that do not parse
    /// as integers are skipped.
    /// </summary>
    private void LoadBlackList(
      string strBlackListName,
      UIConfigurationHelper helper,
      XmlNode node,
      List<int> blackList)
    {
      XmlDocument doc = helper.XmlDocument;
      XmlNode nodeBlackList = helper.FindNode(node, "BlackList_" + strBlackListName);
      int iErrorId;

      foreach (XmlNode nodeError in nodeBlackList.ChildNodes)
      {
        if( Int32.TryParse(nodeError.InnerText, out iErrorId) )
        {
          blackList.Add(iErrorId);
        }
      }
    }

    private void LoadErrorOccurrence(
      UIConfigurationHelper helper,
      XmlNode node,
      List<String> occurrenceList)
    {
      XmlDocument doc = helper.XmlDocument;
      XmlNode nodeError = helper.FindNode(node, "OccurrenceErrors");

      foreach (XmlNode nodeErrorOccur in nodeError.ChildNodes)
      {
        occurrenceList.Add(nodeErrorOccur.InnerText);
      }
    }

    /// <summary>
    /// Both lists are cleared first, so a system with no saved settings ends up with empty lists.
    /// The node argument is ignored. The system name is upper-cased, as in SaveState, so the lookup
    /// keys match.
    /// </summary>
    public void LoadState(
      DalteRia.Toolkit.Window.UIConfigurationHelper helper,
      XmlNode node)
    {
      m_errUserBlackList.Clear();
      m_errOccurrence.Clear();

      XmlNode nodeElts = helper.FindNode(null, "Integrities");
      if (nodeElts != null)
      {
        XmlNode nodeElt = helper.FindNodeUsingAttribute(
          nodeElts,
          "Integrity", "System", m_rowsetForm.fldIntegritySystem.Value.ToUpper(),
          false);

        if (nodeElt != null)
        {
          int iTest;

          // Unparsable values leave the component and category fields empty and set the level to
          // the track bar maximum, 3.
          m_rowsetForm.fldIntegrityComponent.Value = Int32.TryParse(
            helper.GetNodeAttribute(nodeElt, "Tests"), out iTest) ? iTest.ToString() : string.Empty;

          m_rowsetForm.fldIntegrityCategory.Value = Int32.TryParse(
            helper.GetNodeAttribute(nodeElt, "CategoryFilter"), out iTest) ? iTest.ToString() : string.Empty;

          tbErrorLevel.Value = Int32.TryParse(
            helper.GetNodeAttribute(nodeElt, "ErrorLevel"), out iTest) ? iTest : tbErrorLevel.Maximum;

          LoadBlackList("UserError", helper, nodeElt, m_errUserBlackList);


          LoadErrorOccurrence(helper, nodeElt, m_errOccurrence);

        }
      }

      UpdateBlackListUI();
    }

    /// <summary>
    /// RemoveAll empties the node before writing, so the saved list replaces the old one instead of
    /// adding to it. One ErrorId element is written per id.
    /// </summary>
    private void SaveBlackList(
      string strBlackListName,
      UIConfigurationHelper helper,
      XmlNode node,
      List<int> blackList)
    {
      XmlDocument doc = helper.XmlDocument;
      XmlNode nodeBlackList = helper.FindNode(node, "BlackList_" + strBlackListName);
      nodeBlackList.RemoveAll();

      foreach (int iErrorId in blackList)
      {
        XmlNode nodeErrorId = doc.CreateElement("ErrorId");
        nodeErrorId.InnerText = iErrorId.ToString();
        nodeBlackList.AppendChild(nodeErrorId);
      }
    }

    /// <summary>
    /// The occurrence node under the current system's Integrity element is rebuilt from the list,
    /// and the file is written immediately.
    /// </summary>
    private void SaveOccurrenceList(
      UIConfigurationHelper helper,
      List<String> occurrenceList)
    {
      XmlNode nodeElts = helper.FindNode(null, "Integrities");
      XmlNode nodeElt = helper.FindNodeUsingAttribute(
        nodeElts,
        "Integrity", "System", m_rowsetForm.fldIntegritySystem.Value.ToUpper(),
        true);
      XmlNode nodeOccurrence = helper.FindNode(nodeElt, "OccurrenceErrors");
      XmlDocument doc = helper.XmlDocument;
      nodeOccurrence.RemoveAll();

      foreach (string strOccurrence in occurrenceList)
      {
        XmlNode nodeError = doc.CreateElement("OccurrenceError");
        nodeError.InnerText = strOccurrence;
        nodeOccurrence.AppendChild(nodeError);
      }

      // On sauvegarde à chaque fois l'info dans le fichier
      // afin d'être sur que l'info soit passée
      helper.SaveToFile();
    }

    /// <summary>
    /// Writes the tests, level and category settings as attributes of the current system's element,
    /// plus the user blacklist; the node argument is ignored.
    /// </summary>
    public void SaveState(
      DalteRia.Toolkit.Window.UIConfigurationHelper helper,
      XmlNode node)
    {
      XmlDocument doc = helper.XmlDocument;
      XmlNode nodeElts = helper.FindNode(null, "Integrities");
      XmlNode nodeElt = helper.FindNodeUsingAttribute(
        nodeElts,
        "Integrity", "System", m_rowsetForm.fldIntegritySystem.Value.ToUpper(),
        true);

      helper.SetNodeAttribute(nodeElt, "Tests",
        m_rowsetForm.fldIntegrityComponent.Value);
      helper.SetNodeAttribute(nodeElt, "ErrorLevel",
        tbErrorLevel.Value.ToString());
      helper.SetNodeAttribute(nodeElt, "CategoryFilter",
        m_rowsetForm.fldIntegrityCategory.Value);

      SaveBlackList("UserError", helper, nodeElt, m_errUserBlackList);
    }

    /// <summary>
    /// Replaces the blacklist with the error ids of every line in the selected rowset.
    /// </summary>
    private void BuildUserBlackListHelper(RCIntegrityErrorList rowsetErrSel)
    {
      m_errUserBlackList.Clear();
      int iCount = rowsetErrSel.LineCount;

      for (int i = 0; i < iCount; ++i)
      {
        m_errUserBlackList.Add(rowsetErrSel.fldIntegrityErrorID.GetValueAsInt(i));
      }
    }

    private DialogResult ShowUserBlackListErrorHelper(
      RCIntegrityErrorList rowsetSrc,
      RCIntegrityErrorList rowsetDest)
    {
      DialogResult result;

      // Four placeholder values fill the {0} to {3} slots of each message, so the list shows
      // generic text instead of real table and field names.
      string[] arrOrig = new String[]
      {
        "'?'", /* table name */
        "'?'", /* table desc */
        "'?'", /* field name */
        "'?'", /* field desc */
      };

      // Each known error goes into exactly one rowset: the destination if it is blacklisted,
      // otherwise the source.
      foreach (IntegrityCheckEngine.IntegrityError error in m_integrityHelper.Errors)
      {
        int iErrorId = (int)error.ErrorId;
        RCIntegrityErrorList rowset = m_errUserBlackList.IndexOf(iErrorId) == -1
          ? rowsetSrc : rowsetDest;
        
        rowset.AddBlankLine();
        rowset.fldIntegrityErrorID.ValueAsInt = iErrorId;
        rowset.fldIntegrityCategory.ValueAsInt = (int)error.Category;
        rowset.fldIntegrityComponent.ValueAsInt = (int)error.ComponentType;
        rowset.fldIntegritySeverity.ValueAsInt = (int)error.Severity;
        rowset.fldIntegrityMessage.Value =
          String.Format(error.Message, arrOrig);
      }

      using (frmAddRemoveError frmAddRem = 
          new frmAddRemoveError(m_app, m_translator, rowsetSrc, rowsetDest, m_configHelper))
      {
        result = frmAddRem.ShowDialog(this);
      }
      return result;
    }

    /// <summary>
    /// Both rowsets are disposed on exit; the blacklist is replaced only when the sub-dialog
    /// returns OK.
    /// </summary>
    private void BuildUserBlackListBuilder()
    {
      RCIntegrityErrorList rowsetSrc;
      RCIntegrityErrorList rowsetDest;
      using (rowsetSrc = RCIntegrityErrorList.Create(m_app, m_translator.HierarchyTranslator))
      {
        using (rowsetDest = RCIntegrityErrorList.Create(m_app, m_translator.HierarchyTranslator))
        {
          if (ShowUserBlackListErrorHelper(rowsetSrc, rowsetDest) == DialogResult.OK)
          {
            BuildUserBlackListHelper(rowsetDest);
          }
        }
      }
    }

    private void btnAddRemoveErr_Click(object sender, EventArgs e)
    {
      BuildUserBlackListBuilder();
      // Refreshes the filtered-error count label after the possible change.
      UpdateBlackListUI();
    }

    /// <summary>
    /// Designer layout: the step 1 and step 2 panels share the same bounds, with step 2 hidden at
    /// first. Next is the accept button. Cancel is the cancel button and carries a Cancel dialog
    /// result. Image indexes 0 and 1 are the warning and error icons used by the preview list.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRepIntegrityCheck));
      this.pnlHeader = new System.Windows.Forms.Panel();
      this.pnlHeaderDark3D = new System.Windows.Forms.Panel();
      this.pnlHeaderBright3D = new System.Windows.Forms.Panel();
      this.pbIcon = new System.Windows.Forms.PictureBox();
      this.lblSubTitle = new System.Windows.Forms.Label();
      this.lblTitle = new System.Windows.Forms.Label();
      this.panelButtons = new System.Windows.Forms.Panel();
      this.btnCancel = new System.Windows.Forms.Button();
      this.pnlButtonBright3d = new System.Windows.Forms.Panel();
      this.btnNext = new System.Windows.Forms.Button();
      this.pnlButtonDark3d = new System.Windows.Forms.Panel();
      this.pnlStep1 = new System.Windows.Forms.Panel();
      this.btnLoadRes = new System.Windows.Forms.Button();
      this.lblLoadRes = new System.Windows.Forms.Label();
      this.txtSystem = new System.Windows.Forms.TextBox();
      this.grpFilter = new System.Windows.Forms.GroupBox();
      this.lblFilterByError = new System.Windows.Forms.Label();
      this.btnAddRemoveErr = new System.Windows.Forms.Button();
      this.lblUsrErrFiltered = new System.Windows.Forms.Label();
      this.btnAddRemCat = new System.Windows.Forms.Button();
      this.fldFilterCat = new DalteRia.Toolkit.Window.FldTextBox();
      this.fldLabel3 = new DalteRia.Toolkit.Window.FldLabel();
      this.fldLabel2 = new DalteRia.Toolkit.Window.FldLabel();
      this.fldTestComp = new DalteRia.Toolkit.Window.FldTextBox();
      this.fldLabel1 = new DalteRia.Toolkit.Window.FldLabel();
      this.btnAddRemTst = new System.Windows.Forms.Button();
      this.btnChangeSys = new System.Windows.Forms.Button();
      this.grpErrorType = new System.Windows.Forms.GroupBox();
      this.lblOnlyCritErr = new System.Windows.Forms.Label();
      this.lblErrSerAndCritErr = new System.Windows.Forms.Label();
      this.lblOnlyErr = new System.Windows.Forms.Label();
      this.lblAllErrAndWarn = new System.Windows.Forms.Label();
      this.tbErrorLevel = new System.Windows.Forms.TrackBar();
      this.pnlStep2 = new System.Windows.Forms.Panel();
      this.lblPrevErrCount = new System.Windows.Forms.Label();
      this.lvPrevRes = new System.Windows.Forms.ListView();
      this.colErrLevel = new System.Windows.Forms.ColumnHeader();
      this.colErrDesc = new System.Windows.Forms.ColumnHeader();
      this.imageList = new System.Windows.Forms.ImageList(this.components);
      this.pgCompTest = new System.Windows.Forms.ProgressBar();
      this.lblPercentTest = new System.Windows.Forms.Label();
      this.pgAllTests = new System.Windows.Forms.ProgressBar();
      this.lblPercentAllTests = new System.Windows.Forms.Label();
      this.label2 = new System.Windows.Forms.Label();
      this.lblStatus = new System.Windows.Forms.Label();
      this.lblAllTestsTitle = new System.Windows.Forms.Label();
      this.dalteRiaInfo = new DalteRia.DalteRiaInfo(this.components);
      this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
      this.pnlHeader.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pbIcon)).BeginInit();
      this.panelButtons.SuspendLayout();
      this.pnlStep1.SuspendLayout();
      this.grpFilter.SuspendLayout();
      this.grpErrorType.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.tbErrorLevel)).BeginInit();
      this.pnlStep2.SuspendLayout();
      this.SuspendLayout();
      // 
      // pnlHeader
      // 
      this.pnlHeader.BackColor = System.Drawing.Color.White;
      this.pnlHeader.Controls.Add(this.pnlHeaderDark3D);
      this.pnlHeader.Controls.Add(this.pnlHeaderBright3D);
      this.pnlHeader.Controls.Add(this.pbIcon);
      this.pnlHeader.Controls.Add(this.lblSubTitle);
      this.pnlHeader.Controls.Add(this.lblTitle);
      this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
      this.pnlHeader.Location = new System.Drawing.Point(0, 0);
      this.pnlHeader.Name = "pnlHeader";
      this.pnlHeader.Size = new System.Drawing.Size(614, 72);
      this.pnlHeader.TabIndex = 1;
      // 
      // pnlHeaderDark3D
      // 
      this.pnlHeaderDark3D.BackColor = System.Drawing.SystemColors.ControlDark;
      this.pnlHeaderDark3D.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.pnlHeaderDark3D.Location = new System.Drawing.Point(0, 70);
      this.pnlHeaderDark3D.Name = "pnlHeaderDark3D";
      this.pnlHeaderDark3D.Size = new System.Drawing.Size(614, 1);
      this.pnlHeaderDark3D.TabIndex = 0;
      // 
      // pnlHeaderBright3D
      // 
      this.pnlHeaderBright3D.BackColor = System.Drawing.SystemColors.ControlLightLight;
      this.pnlHeaderBright3D.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.pnlHeaderBright3D.Location = new System.Drawing.Point(0, 71);
      this.pnlHeaderBright3D.Name = "pnlHeaderBright3D";
      this.pnlHeaderBright3D.Size = new System.Drawing.Size(614, 1);
      this.pnlHeaderBright3D.TabIndex = 4;
      // 
      // pbIcon
      // 
      this.pbIcon.Image = ((System.Drawing.Image)(resources.GetObject("pbIcon.Image")));
      this.pbIcon.Location = new System.Drawing.Point(12, 6);
      this.pbIcon.Name = "pbIcon";
      this.pbIcon.Size = new System.Drawing.Size(48, 48);
      this.pbIcon.TabIndex = 2;
      this.pbIcon.TabStop = false;
      // 
      // lblSubTitle
      // 
      this.lblSubTitle.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      this.lblSubTitle.BackColor = System.Drawing.Color.White;
      this.lblSubTitle.Location = new System.Drawing.Point(82, 24);
      this.lblSubTitle.Name = "lblSubTitle";
      this.lblSubTitle.Size = new System.Drawing.Size(520, 41);
      this.lblSubTitle.TabIndex = 1;
      this.lblSubTitle.Text = "Select option and click Next to continue";
      // 
      // lblTitle
      // 
      this.lblTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.lblTitle.AutoSize = true;
      this.lblTitle.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblTitle.Location = new System.Drawing.Point(66, 6);
      this.lblTitle.Name = "lblTitle";
      this.lblTitle.Size = new System.Drawing.Size(103, 16);
      this.lblTitle.TabIndex = 0;
      this.lblTitle.Text = "Integrity Check";
      // 
      // panelButtons
      // 
      this.panelButtons.Controls.Add(this.btnCancel);
      this.panelButtons.Controls.Add(this.pnlButtonBright3d);
      this.panelButtons.Controls.Add(this.btnNext);
      this.panelButtons.Controls.Add(this.pnlButtonDark3d);
      this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panelButtons.Location = new System.Drawing.Point(0, 360);
      this.panelButtons.Name = "panelButtons";
      this.panelButtons.Size = new System.Drawing.Size(614, 48);
      this.panelButtons.TabIndex = 0;
      // 
      // btnCancel
      // 
      this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.btnCancel.Location = new System.Drawing.Point(527, 12);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new System.Drawing.Size(75, 23);
      this.btnCancel.TabIndex = 1;
      this.btnCancel.Text = "&Cancel";
      this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
      // 
      // pnlButtonBright3d
      // 
      this.pnlButtonBright3d.BackColor = System.Drawing.SystemColors.ControlLightLight;
      this.pnlButtonBright3d.Dock = System.Windows.Forms.DockStyle.Top;
      this.pnlButtonBright3d.Location = new System.Drawing.Point(0, 1);
      this.pnlButtonBright3d.Name = "pnlButtonBright3d";
      this.pnlButtonBright3d.Size = new System.Drawing.Size(614, 1);
      this.pnlButtonBright3d.TabIndex = 0;
      // 
      // btnNext
      // 
      this.btnNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnNext.Location = new System.Drawing.Point(441, 12);
      this.btnNext.Name = "btnNext";
      this.btnNext.Size = new System.Drawing.Size(80, 24);
      this.btnNext.TabIndex = 0;
      this.btnNext.Text = "&Next";
      this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
      // 
      // pnlButtonDark3d
      // 
      this.pnlButtonDark3d.BackColor = System.Drawing.SystemColors.ControlDark;
      this.pnlButtonDark3d.Dock = System.Windows.Forms.DockStyle.Top;
      this.pnlButtonDark3d.Location = new System.Drawing.Point(0, 0);
      this.pnlButtonDark3d.Name = "pnlButtonDark3d";
      this.pnlButtonDark3d.Size = new System.Drawing.Size(614, 1);
      this.pnlButtonDark3d.TabIndex = 2;
      // 
      // pnlStep1
      // 
      this.pnlStep1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.pnlStep1.Controls.Add(this.btnLoadRes);
      this.pnlStep1.Controls.Add(this.lblLoadRes);
      this.pnlStep1.Controls.Add(this.txtSystem);
      this.pnlStep1.Controls.Add(this.grpFilter);
      this.pnlStep1.Controls.Add(this.fldLabel2);
      this.pnlStep1.Controls.Add(this.fldTestComp);
      this.pnlStep1.Controls.Add(this.fldLabel1);
      this.pnlStep1.Controls.Add(this.btnAddRemTst);
      this.pnlStep1.Controls.Add(this.btnChangeSys);
      this.pnlStep1.Controls.Add(this.grpErrorType);
      this.pnlStep1.Location = new System.Drawing.Point(0, 72);
      this.pnlStep1.Name = "pnlStep1";
      this.pnlStep1.Size = new System.Drawing.Size(614, 288);
      this.pnlStep1.TabIndex = 2;
      // 
      // btnLoadRes
      // 
      this.btnLoadRes.Location = new System.Drawing.Point(217, 232);
      this.btnLoadRes.Name = "btnLoadRes";
      this.btnLoadRes.Size = new System.Drawing.Size(29, 20);
      this.btnLoadRes.TabIndex = 9;
      this.btnLoadRes.Text = "...";
      this.btnLoadRes.UseVisualStyleBackColor = true;
      this.btnLoadRes.Click += new System.EventHandler(this.btnLoadRes_Click);
      // 
      // lblLoadRes
      // 
      this.lblLoadRes.AutoSize = true;
      this.lblLoadRes.Location = new System.Drawing.Point(9, 236);
      this.lblLoadRes.Name = "lblLoadRes";
      this.lblLoadRes.Size = new System.Drawing.Size(202, 13);
      this.lblLoadRes.TabIndex = 8;
      this.lblLoadRes.Text = "Or load a previous Intregrity check results";
      // 
      // txtSystem
      // 
      this.txtSystem.AcceptsTab = true;
      this.txtSystem.Location = new System.Drawing.Point(12, 27);
      this.txtSystem.Name = "txtSystem";
      this.txtSystem.ReadOnly = true;
      this.txtSystem.Size = new System.Drawing.Size(450, 20);
      this.txtSystem.TabIndex = 1;
      // 
      // grpFilter
      // 
      this.grpFilter.Controls.Add(this.lblFilterByError);
      this.grpFilter.Controls.Add(this.btnAddRemoveErr);
      this.grpFilter.Controls.Add(this.lblUsrErrFiltered);
      this.grpFilter.Controls.Add(this.btnAddRemCat);
      this.grpFilter.Controls.Add(this.fldFilterCat);
      this.grpFilter.Controls.Add(this.fldLabel3);
      this.grpFilter.Location = new System.Drawing.Point(289, 105);
      this.grpFilter.Name = "grpFilter";
      this.grpFilter.Size = new System.Drawing.Size(313, 118);
      this.grpFilter.TabIndex = 7;
      this.grpFilter.TabStop = false;
      this.grpFilter.Text = "Error Filter";
      // 
      // lblFilterByError
      // 
      this.lblFilterByError.AutoSize = true;
      this.lblFilterByError.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblFilterByError.Location = new System.Drawing.Point(6, 65);
      this.lblFilterByError.Name = "lblFilterByError";
      this.lblFilterByError.Size = new System.Drawing.Size(85, 13);
      this.lblFilterByError.TabIndex = 11;
      this.lblFilterByError.Text = "By specific error:";
      // 
      // btnAddRemoveErr
      // 
      this.btnAddRemoveErr.Location = new System.Drawing.Point(118, 65);
      this.btnAddRemoveErr.Name = "btnAddRemoveErr";
      this.btnAddRemoveErr.Size = new System.Drawing.Size(149, 31);
      this.btnAddRemoveErr.TabIndex = 13;
      this.btnAddRemoveErr.Text = "Add/Remove error...";
      this.btnAddRemoveErr.UseVisualStyleBackColor = true;
      this.btnAddRemoveErr.Click += new System.EventHandler(this.btnAddRemoveErr_Click);
      // 
      // lblUsrErrFiltered
      // 
      this.lblUsrErrFiltered.AutoSize = true;
      this.lblUsrErrFiltered.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblUsrErrFiltered.ForeColor = System.Drawing.SystemColors.Highlight;
      this.lblUsrErrFiltered.Location = new System.Drawing.Point(6, 83);
      this.lblUsrErrFiltered.Name = "lblUsrErrFiltered";
      this.lblUsrErrFiltered.Size = new System.Drawing.Size(81, 13);
      this.lblUsrErrFiltered.TabIndex = 12;
      this.lblUsrErrFiltered.Text = "0 error to ignore";
      // 
      // btnAddRemCat
      // 
      this.btnAddRemCat.Location = new System.Drawing.Point(274, 38);
      this.btnAddRemCat.Name = "btnAddRemCat";
      this.btnAddRemCat.Size = new System.Drawing.Size(29, 20);
      this.btnAddRemCat.TabIndex = 10;
      this.btnAddRemCat.Text = "...";
      this.btnAddRemCat.UseVisualStyleBackColor = true;
      this.btnAddRemCat.Click += new System.EventHandler(this.btnAddRemCat_Click);
      // 
      // fldFilterCat
      // 
      this.fldFilterCat.BindReadOnly = true;
      this.fldFilterCat.BindVisible = true;
      this.fldFilterCat.FieldFullName = new DalteRia.Toolkit.FldFullName("INTEGRITYFORM", "INTEGRITYCATEGORY");
      this.fldFilterCat.Location = new System.Drawing.Point(9, 38);
      this.fldFilterCat.Name = "fldFilterCat";
      this.fldFilterCat.Size = new System.Drawing.Size(258, 20);
      this.fldFilterCat.TabIndex = 9;
      // 
      // fldLabel3
      // 
      this.fldLabel3.AutoSize = true;
      this.fldLabel3.BindVisible = true;
      this.fldLabel3.FieldFullName = new DalteRia.Toolkit.FldFullName("INTEGRITYFORM", "INTEGRITYCATEGORY");
      this.fldLabel3.Location = new System.Drawing.Point(6, 22);
      this.fldLabel3.Name = "fldLabel3";
      this.fldLabel3.Size = new System.Drawing.Size(73, 13);
      this.fldLabel3.TabIndex = 8;
      // 
      // fldLabel2
      // 
      this.fldLabel2.AutoSize = true;
      this.fldLabel2.BindVisible = true;
      this.fldLabel2.FieldFullName = new DalteRia.Toolkit.FldFullName("INTEGRITYFORM", "INTEGRITYSYSTEM");
      this.fldLabel2.Location = new System.Drawing.Point(9, 12);
      this.fldLabel2.Name = "fldLabel2";
      this.fldLabel2.Size = new System.Drawing.Size(50, 13);
      this.fldLabel2.TabIndex = 0;
      // 
      // fldTestComp
      // 
      this.fldTestComp.BindReadOnly = true;
      this.fldTestComp.BindVisible = true;
      this.fldTestComp.FieldFullName = new DalteRia.Toolkit.FldFullName("INTEGRITYFORM", "INTEGRITYCOMPONENT");
      this.fldTestComp.Location = new System.Drawing.Point(12, 70);
      this.fldTestComp.Name = "fldTestComp";
      this.fldTestComp.Size = new System.Drawing.Size(450, 20);
      this.fldTestComp.TabIndex = 4;
      // 
      // fldLabel1
      // 
      this.fldLabel1.AutoSize = true;
      this.fldLabel1.BindVisible = true;
      this.fldLabel1.FieldFullName = new DalteRia.Toolkit.FldFullName("INTEGRITYFORM", "INTEGRITYCOMPONENT");
      this.fldLabel1.Location = new System.Drawing.Point(9, 54);
      this.fldLabel1.Name = "fldLabel1";
      this.fldLabel1.Size = new System.Drawing.Size(101, 13);
      this.fldLabel1.TabIndex = 3;
      // 
      // btnAddRemTst
      // 
      this.btnAddRemTst.Location = new System.Drawing.Point(468, 70);
      this.btnAddRemTst.Name = "btnAddRemTst";
      this.btnAddRemTst.Size = new System.Drawing.Size(29, 20);
      this.btnAddRemTst.TabIndex = 5;
      this.btnAddRemTst.Text = "...";
      this.btnAddRemTst.UseVisualStyleBackColor = true;
      this.btnAddRemTst.Click += new System.EventHandler(this.btnAddRemTst_Click);
      // 
      // btnChangeSys
      // 
      this.btnChangeSys.Location = new System.Drawing.Point(468, 27);
      this.btnChangeSys.Name = "btnChangeSys";
      this.btnChangeSys.Size = new System.Drawing.Size(29, 20);
      this.btnChangeSys.TabIndex = 2;
      this.btnChangeSys.Text = "...";
      this.btnChangeSys.UseVisualStyleBackColor = true;
      this.btnChangeSys.Click += new System.EventHandler(this.btnChangeSys_Click);
      // 
      // grpErrorType
      // 
      this.grpErrorType.Controls.Add(this.lblOnlyCritErr);
      this.grpErrorType.Controls.Add(this.lblErrSerAndCritErr);
      this.grpErrorType.Controls.Add(this.lblOnlyErr);
      this.grpErrorType.Controls.Add(this.lblAllErrAndWarn);
      this.grpErrorType.Controls.Add(this.tbErrorLevel);
      this.grpErrorType.Location = new System.Drawing.Point(12, 105);
      this.grpErrorType.Name = "grpErrorType";
      this.grpErrorType.Size = new System.Drawing.Size(264, 118);
      this.grpErrorType.TabIndex = 6;
      this.grpErrorType.TabStop = false;
      this.grpErrorType.Text = "Error level";
      // 
      // lblOnlyCritErr
      // 
      this.lblOnlyCritErr.AutoSize = true;
      this.lblOnlyCritErr.Location = new System.Drawing.Point(43, 87);
      this.lblOnlyCritErr.Name = "lblOnlyCritErr";
      this.lblOnlyCritErr.Size = new System.Drawing.Size(126, 13);
      this.lblOnlyCritErr.TabIndex = 4;
      this.lblOnlyCritErr.Text = "Include only critical errors";
      // 
      // lblErrSerAndCritErr
      // 
      this.lblErrSerAndCritErr.AutoSize = true;
      this.lblErrSerAndCritErr.Location = new System.Drawing.Point(43, 65);
      this.lblErrSerAndCritErr.Name = "lblErrSerAndCritErr";
      this.lblErrSerAndCritErr.Size = new System.Drawing.Size(161, 13);
      this.lblErrSerAndCritErr.TabIndex = 3;
      this.lblErrSerAndCritErr.Text = "Include serious and critical errors";
      // 
      // lblOnlyErr
      // 
      this.lblOnlyErr.AutoSize = true;
      this.lblOnlyErr.Location = new System.Drawing.Point(43, 44);
      this.lblOnlyErr.Name = "lblOnlyErr";
      this.lblOnlyErr.Size = new System.Drawing.Size(84, 13);
      this.lblOnlyErr.TabIndex = 2;
      this.lblOnlyErr.Text = "Include all errors";
      // 
      // lblAllErrAndWarn
      // 
      this.lblAllErrAndWarn.AutoSize = true;
      this.lblAllErrAndWarn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblAllErrAndWarn.Location = new System.Drawing.Point(43, 22);
      this.lblAllErrAndWarn.Name = "lblAllErrAndWarn";
      this.lblAllErrAndWarn.Size = new System.Drawing.Size(116, 13);
      this.lblAllErrAndWarn.TabIndex = 1;
      this.lblAllErrAndWarn.Text = "Include all and warning";
      // 
      // tbErrorLevel
      // 
      this.tbErrorLevel.AutoSize = false;
      this.tbErrorLevel.LargeChange = 1;
      this.tbErrorLevel.Location = new System.Drawing.Point(6, 16);
      this.tbErrorLevel.Maximum = 3;
      this.tbErrorLevel.Name = "tbErrorLevel";
      this.tbErrorLevel.Orientation = System.Windows.Forms.Orientation.Vertical;
      this.tbErrorLevel.Size = new System.Drawing.Size(35, 92);
      this.tbErrorLevel.TabIndex = 0;
      this.tbErrorLevel.Value = 3;
      // 
      // pnlStep2
      // 
      this.pnlStep2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.pnlStep2.Controls.Add(this.lblPrevErrCount);
      this.pnlStep2.Controls.Add(this.lvPrevRes);
      this.pnlStep2.Controls.Add(this.pgCompTest);
      this.pnlStep2.Controls.Add(this.lblPercentTest);
      this.pnlStep2.Controls.Add(this.pgAllTests);
      this.pnlStep2.Controls.Add(this.lblPercentAllTests);
      this.pnlStep2.Controls.Add(this.label2);
      this.pnlStep2.Controls.Add(this.lblStatus);
      this.pnlStep2.Controls.Add(this.lblAllTestsTitle);
      this.pnlStep2.Location = new System.Drawing.Point(0, 72);
      this.pnlStep2.Name = "pnlStep2";
      this.pnlStep2.Size = new System.Drawing.Size(614, 288);
      this.pnlStep2.TabIndex = 3;
      this.pnlStep2.Visible = false;
      // 
      // lblPrevErrCount
      // 
      this.lblPrevErrCount.AutoSize = true;
      this.lblPrevErrCount.Location = new System.Drawing.Point(9, 121);
      this.lblPrevErrCount.Name = "lblPrevErrCount";
      this.lblPrevErrCount.Size = new System.Drawing.Size(81, 13);
      this.lblPrevErrCount.TabIndex = 6;
      this.lblPrevErrCount.Text = "Preview results:";
      // 
      // lvPrevRes
      // 
      this.lvPrevRes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.lvPrevRes.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colErrLevel,
            this.colErrDesc});
      this.lvPrevRes.FullRowSelect = true;
      this.lvPrevRes.Location = new System.Drawing.Point(8, 138);
      this.lvPrevRes.MultiSelect = false;
      this.lvPrevRes.Name = "lvPrevRes";
      this.lvPrevRes.Size = new System.Drawing.Size(594, 129);
      this.lvPrevRes.SmallImageList = this.imageList;
      this.lvPrevRes.TabIndex = 7;
      this.lvPrevRes.UseCompatibleStateImageBehavior = false;
      this.lvPrevRes.View = System.Windows.Forms.View.Details;
      this.lvPrevRes.ColumnWidthChanging += new System.Windows.Forms.ColumnWidthChangingEventHandler(this.lvPrevRes_ColumnWidthChanging);
      // 
      // colErrLevel
      // 
      this.colErrLevel.Width = 24;
      // 
      // colErrDesc
      // 
      this.colErrDesc.Text = "Results";
      this.colErrDesc.Width = 548;
      // 
      // imageList
      // 
      this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
      this.imageList.TransparentColor = System.Drawing.Color.Transparent;
      this.imageList.Images.SetKeyName(0, "Warning.png");
      this.imageList.Images.SetKeyName(1, "Error.png");
      // 
      // pgCompTest
      // 
      this.pgCompTest.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.pgCompTest.Location = new System.Drawing.Point(8, 83);
      this.pgCompTest.Name = "pgCompTest";
      this.pgCompTest.Size = new System.Drawing.Size(594, 16);
      this.pgCompTest.TabIndex = 5;
      // 
      // lblPercentTest
      // 
      this.lblPercentTest.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.lblPercentTest.Location = new System.Drawing.Point(563, 67);
      this.lblPercentTest.Name = "lblPercentTest";
      this.lblPercentTest.Size = new System.Drawing.Size(39, 13);
      this.lblPercentTest.TabIndex = 4;
      this.lblPercentTest.Text = "0 %";
      this.lblPercentTest.TextAlign = System.Drawing.ContentAlignment.TopRight;
      // 
      // pgAllTests
      // 
      this.pgAllTests.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.pgAllTests.Location = new System.Drawing.Point(8, 32);
      this.pgAllTests.Name = "pgAllTests";
      this.pgAllTests.Size = new System.Drawing.Size(594, 16);
      this.pgAllTests.TabIndex = 2;
      // 
      // lblPercentAllTests
      // 
      this.lblPercentAllTests.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.lblPercentAllTests.Location = new System.Drawing.Point(560, 16);
      this.lblPercentAllTests.Name = "lblPercentAllTests";
      this.lblPercentAllTests.Size = new System.Drawing.Size(42, 13);
      this.lblPercentAllTests.TabIndex = 1;
      this.lblPercentAllTests.Text = "0 %";
      this.lblPercentAllTests.TextAlign = System.Drawing.ContentAlignment.TopRight;
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Location = new System.Drawing.Point(-125, 96);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(76, 13);
      this.label2.TabIndex = 4;
      this.label2.Text = "0 / 0 programs";
      // 
      // lblStatus
      // 
      this.lblStatus.AutoSize = true;
      this.lblStatus.Location = new System.Drawing.Point(9, 67);
      this.lblStatus.Name = "lblStatus";
      this.lblStatus.Size = new System.Drawing.Size(72, 13);
      this.lblStatus.TabIndex = 3;
      this.lblStatus.Text = "Test en cours";
      // 
      // lblAllTestsTitle
      // 
      this.lblAllTestsTitle.AutoSize = true;
      this.lblAllTestsTitle.Location = new System.Drawing.Point(9, 16);
      this.lblAllTestsTitle.Name = "lblAllTestsTitle";
      this.lblAllTestsTitle.Size = new System.Drawing.Size(25, 13);
      this.lblAllTestsTitle.TabIndex = 0;
      this.lblAllTestsTitle.Text = "???";
      // 
      // openFileDialog
      // 
      this.openFileDialog.FileName = "CheckIntegrityResults.res";
      this.openFileDialog.Filter = "Results files (*.res)|*.res|All files (*.*)|*.*";
      this.openFileDialog.RestoreDirectory = true;
      // 
      // frmRepIntegrityCheck
      // 
      this.AcceptButton = this.btnNext;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.btnCancel;
      this.ClientSize = new System.Drawing.Size(614, 408);
      this.Controls.Add(this.panelButtons);
      this.Controls.Add(this.pnlHeader);
      this.Controls.Add(this.pnlStep1);
      this.Controls.Add(this.pnlStep2);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "frmRepIntegrityCheck";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Integrity Check";
      this.pnlHeader.ResumeLayout(false);
      this.pnlHeader.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pbIcon)).EndInit();
      this.panelButtons.ResumeLayout(false);
      this.pnlStep1.ResumeLayout(false);
      this.pnlStep1.PerformLayout();
      this.grpFilter.ResumeLayout(false);
      this.grpFilter.PerformLayout();
      this.grpErrorType.ResumeLayout(false);
      this.grpErrorType.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.tbErrorLevel)).EndInit();
      this.pnlStep2.ResumeLayout(false);
      this.pnlStep2.PerformLayout();
      this.ResumeLayout(false);

    }
  }
}
