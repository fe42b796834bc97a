/*
 * Runs integrity checks on one system, or on one section and optionally its children, in a
 * two-panel dialog, or loads a saved results file instead. On the first panel the user picks the
 * tests, the category filter, the error level and a blacklist of error ids. Next saves these
 * settings to the UI configuration XML, shows the second panel and runs the engine through the
 * nested helper. The helper calls back into this form to drive the progress bars, to poll for
 * cancel, to filter errors through IsErrorActive and to record each error through DeclareNewError.
 * Settings and occurrence lists are stored per system, under the upper-cased system code inside
 * the "Integrities" node. The results rowset reaches the caller only when the dialog closes with
 * OK.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;

using DalteRia;
using DalteRia.IntegrityCheckEngine;
using DalteRia.Toolkit.Window;
using DalteRia.Toolkit;
using System.Xml;
using DalteRia.Ext;

namespace sollazo.IntegrityTool {
  public partial class frmRepIntegrityCheck : Form, IUIConfiguration {
    private DalteRia.Application        m_app;
    private IntegrityCheckHelper     m_integrityHelper;
    /// <summary>
    /// Set by Cancel on the second panel and read back by the helper at each test and step.
    /// </summary>
    private bool                     m_bCancelTest;
    /// <summary>
    /// Counts every error added to the results during a run; its pre-incremented value becomes the
    /// id of each result line, so ids start at 1.
    /// </summary>
    private int                      m_iErrorFound;
    /// <summary>
    /// Filled on the first read of CategoryFilter and kept from then on, so changing the field
    /// later does not change the filter.
    /// </summary>
    private int?                     m_iCategoryFilter;

    // Table pour stocker les blackList en cours et les ignorer pendant les
    // tests d'integrite
    private RCIntegrityForm          m_rowsetForm;
    /// <summary>
    /// Receives every error from DeclareNewError, or the contents of a loaded file; the caller owns
    /// it only after an OK result.
    /// </summary>
    private RCIntegrityResults       m_rowsetResults;
    /// <summary>
    /// Occurrence keys loaded from the configuration for the current system, one per error already
    /// seen in earlier runs.
    /// </summary>
    private List<string>             m_errOccurrence;
    /// <summary>
    /// Built lazily; it receives only those occurrences from this run that were already in
    /// m_errOccurrence, and after a successful run it replaces the stored list.
    /// </summary>
    private List<string>             m_errTrueOccurrence;
    /// <summary>
    /// Error ids the user excluded; an empty list lets every error through.
    /// </summary>
    private List<int>                m_errUserBlackList;

    private UIConfigurationHelper    m_configHelper;
    private StudioControlTextTranslator m_translator;


    /// <summary>
    /// Builds only the controls; the full constructor chains to it before doing anything else.
    /// </summary>
    public frmRepIntegrityCheck() {
      InitializeComponent();
    }

    public frmRepIntegrityCheck(DalteRia.Application app,
                                StudioControlTextTranslator translator,
                                UIConfigurationHelper helper, 
                                string strSystName,
                                string strSectName) : this() {
      // Must be assigned before TranslateForm, which uses it, as does the change-system dialog
      // later.
      m_translator = translator;

      InitIntegrity(app, helper, strSystName, strSectName);

      // Change language based on the language of the application
      TranslateForm();
    }


    /// <summary>
    /// The form rowset and the helper are owned here, but the results rowset is not, because
    /// InnerShowDialog either hands it to the caller or has already disposed it.
    /// </summary>
    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();

        if (m_rowsetForm != null) {
          m_rowsetForm.Dispose();
          m_rowsetForm = null;
        }

        if (m_integrityHelper != null) {
          m_integrityHelper.Dispose();
          m_integrityHelper = null;
        }
      }

      base.Dispose(disposing);
    }

    public bool CancelTest {
      get {
        return m_bCancelTest;
      }
    }

    /// <summary>
    /// Trackbar position from 0 to 3, starting at 3; an error passes when this value is at least
    /// its severity, so a level of 1 lets severities 0 and 1 through.
    /// </summary>
    public int ErrorLevel {
      get {
        int iErrLevel = 0;

        if (tbErrorLevel != null) {
          iErrLevel = tbErrorLevel.Value;
        }

        return iErrLevel;
      }
    }

    /// <summary>
    /// A bitmask of categories; if the field is null it becomes 0, and then no error passes the
    /// bitwise test in IsErrorActive.
    /// </summary>
    public int CategoryFilter {
      get {
        if (!m_iCategoryFilter.HasValue) {
          m_iCategoryFilter = fldFilterCat.Field.IsNull() ? 0 : fldFilterCat.Field.ValueAsInt;
        }

        return m_iCategoryFilter.Value;
      }
    }

    public List<int> BlackList {
      get {
        return m_errUserBlackList;
      }
    }

    public List<string> ErrorOccurrence {
      get {
        return m_errOccurrence;
      }
    }

    /// <summary>
    /// Its capacity is sized from m_errOccurrence, so it must only be read after InitIntegrity has
    /// created that list.
    /// </summary>
    public List<string> TrueErrorOccurrence {
      get {
        if (m_errTrueOccurrence == null) {
          m_errTrueOccurrence = new List<string>(m_errOccurrence.Count);
        }

        return m_errTrueOccurrence;
      }
    }

    private void InitIntegrity(DalteRia.Application app, UIConfigurationHelper helper,
                               string strSystName, string strSectionName) {
      m_app              = app;
      // Both rowsets are created before anything else reads them; the form rowset holds the
      // system, component and category fields that the state methods save.
      m_rowsetForm       = RCIntegrityForm.CreateVertical(app);
      m_rowsetResults    = RCIntegrityResults.Create(app);

      // The choice list has to be read before the system value is set and before UpdateSysLabel
      // looks that value up.
      m_rowsetForm.fldIntegritySystem.FieldDef.ReadChoiceList();
      m_rowsetForm.fldIntegritySystem.Value = strSystName;

      // Sets one bit for each choice so that everything starts selected; with 4 choices, 2^4 - 1 =
      // 15, which is binary 1111.
      fldTestComp.Field.ValueAsInt   = (int)Math.Pow(2, fldTestComp.FieldDef.ChoiceList.Count) - 1;
      fldFilterCat.Field.ValueAsInt  = (int)Math.Pow(2, fldFilterCat.FieldDef.ChoiceList.Count) - 1;

      // The helper needs this form for every callback, so it is created only after the fields it
      // depends on are ready.
      m_integrityHelper = new IntegrityCheckHelper(app, this);

      int iCount = m_integrityHelper.Errors.Length;
      // Capacity is the number of errors the engine knows, which is as many ids as the blacklist
      // could ever hold.
      m_errUserBlackList = new List<int>(iCount);

      m_errOccurrence = new List<string>();

      m_bCancelTest = false;
      m_iErrorFound = 0;
      m_configHelper = helper;
      m_configHelper.AttachedForm = this;
      m_configHelper.RegisterForm(this);

      // With no section, the section box and the children option are disabled; with a section, the
      // system box and its change button are disabled instead.
      if (string.IsNullOrEmpty(strSectionName)) {
        txtSection.Text    = "";
        txtSection.Enabled = false;
        cbIncChild.Enabled = false;
      }
      else {
        txtSection.Text    = strSectionName;
        txtSystem.Enabled  = false;
        btnChangeSys.Enabled = false;
      }

      UpdateSysLabel();
    }

    private void TranslateForm() {

      // The column title comes from an application atom rather than from the control translator.
      colErrDesc.Text = m_app.GetAtomText("txtColErrDesc", AtomType.Message);

      // Update labels
      m_translator.TranslateControl(this);

      // Adjust position of button to label
      btnLoadRes.Left = lblLoadRes.Left + lblLoadRes.Width + 4;
    }

    private void UpdateSysLabel() {
      ChoiceList chlSy = m_rowsetForm.fldIntegritySystem.FieldDef.ChoiceList;
      string     strSysCode = m_rowsetForm.fldIntegritySystem.Value;
      int        iSysIndex  = chlSy.FindValue(strSysCode);
      string     strSysName = chlSy.GetDesc(iSysIndex);

      // Shows the system code and its description from the choice list, separated by a tab.
      txtSystem.Text = string.Format(CultureInfo.CurrentCulture, "{0}\t{1}", strSysCode, strSysName);
    }

    /// <summary>
    /// The form is disposed when this returns, but the results rowset is not; the caller receives
    /// it on OK and gets null otherwise.
    /// </summary>
    public static DialogResult ShowDialog(Form frmParent, 
                                          StudioControlTextTranslator translator,
                                          UIConfigurationHelper helper, 
                                          DalteRia.Application app, string strSystName,
                                          string strSectionName,
                                          out RCIntegrityResults rowsetResults) {
      DialogResult drShowDialog;

      using (frmRepIntegrityCheck frmIntegrity = new frmRepIntegrityCheck(app, translator, helper, strSystName, strSectionName)) {
        drShowDialog = frmIntegrity.InnerShowDialog(frmParent, out rowsetResults);
      }

      return drShowDialog;
    }

    public static DialogResult ShowDialog(Form frmParent, 
                                          StudioControlTextTranslator translator,
                                          UIConfigurationHelper helper, 
                                          DalteRia.Application app, string strSystName,
                                          out RCIntegrityResults rowsetResults) {
      // Passing an empty section name disables the section controls in InitIntegrity.
      return ShowDialog(frmParent, translator, helper, app, strSystName, string.Empty, out rowsetResults);
    }    

    private DialogResult InnerShowDialog(Form frmParent, out RCIntegrityResults rowsetResults) {
      DialogResult drShowDialog = ShowDialog(frmParent);

      // Any result other than OK disposes the results, so the out value is null in that case.
      if ((drShowDialog != DialogResult.OK) && (m_rowsetResults != null)) {
        m_rowsetResults.Dispose();
        m_rowsetResults = null;
      }

      rowsetResults = m_rowsetResults;
      
      return drShowDialog;
    }

    /// <summary>
    /// Runs the whole check synchronously on the UI thread; the helper calls DoEvents, which keeps
    /// Cancel clickable while the check runs.
    /// </summary>
    private void btnNext_Click(object sender, EventArgs e) {
      // Save the state of form components
      SaveState(m_configHelper, null);

      // Next is disabled so the run cannot start a second time while it is in progress.
      btnNext.Enabled  = false;
      pnlStep1.Visible = false;
      pnlStep2.Visible = true;
      lblTitle.Text    = m_app.GetAtomText("txtlblTitleStep2", AtomType.Message);
      lblSubTitle.Text = m_app.GetAtomText("txtlblSubTitleStep2", AtomType.Message);

      // If at least one test succedeed (no systeme error)
      if (m_integrityHelper.CheckIntegrities(m_rowsetForm.fldIntegritySystem.Value,
          txtSection.Text, cbIncChild.Checked,
          (IntegrityCheckEngine.IntegrityComponentTypeE)fldTestComp.Field.ValueAsInt.Value)) {
        // A clean run still ends with OK, so the caller receives an empty results rowset after the
        // message.
        if (m_rowsetResults.LineCount == 0) {
          MessageBox.Show(string.Format(
            m_app.GetAtomText("txtIntegrityWithoutProblem", AtomType.Message),
            m_rowsetForm.fldIntegritySystem.Value), 
            m_app.GetAtomText("txtPrgTitle", AtomType.Message));
        }

        // Save the list of error occured
        SaveOccurrenceList(m_configHelper, TrueErrorOccurrence);

        // Setting DialogResult closes the modal dialog once this handler returns.
        DialogResult = DialogResult.OK;
      }
      else {
        // Reached when CheckIntegrities returns false, which by the comment above means no test
        // ran without a system error.
        DialogResult = DialogResult.Cancel;
      }
    }

    private void btnCancel_Click(object sender, EventArgs e) {
      // A confirmation is asked only on the second panel; answering Yes sets the flag that the
      // helper reads at its next callback, and the cursor shows that the run is stopping.
      if (pnlStep2.Visible &&
          MessageBox.Show(this, m_app.GetAtomText("msgConfirmCancel", AtomType.Message),
                          m_app.GetAtomText("txtPrgTitle", AtomType.Message),
                          MessageBoxButtons.YesNo,
                          MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes) {
        m_bCancelTest       = true;
        btnCancel.Enabled  = false;
        Cursor             = Cursors.WaitCursor;
      }

      DialogResult = DialogResult.Cancel;
    }

    private void btnLoadRes_Click(object sender, EventArgs e) {
      // A file that loads with no lines is refused and the dialog stays open; only a file with
      // results closes it with OK.
      if (LoadPreviousResults()) {
        if (m_rowsetResults.LineCount == 0) {
          MessageBox.Show(m_app.GetAtomText("errSaveWithoutResults", AtomType.ErrorMessage), 
                          m_app.GetAtomText("txtPrgTitle", AtomType.Message));
        }
        else {
          // Si tout c'est bien passé on ferme la fenetre
          DialogResult = DialogResult.OK;
        }
      }
    }

    private void lvPrevRes_ColumnWidthChanging(object sender, ColumnWidthChangingEventArgs e) {
      // Putting back the current width and cancelling the event keeps both columns at their
      // designed widths, 24 and 548.
      e.NewWidth = lvPrevRes.Columns[e.ColumnIndex].Width;
      e.Cancel   = true;
    }

    private void btnAddRemTst_Click(object sender, EventArgs e) {
      // The chosen tests are edited through the component field of the shared form rowset, which
      // SaveState later writes out.
      using (frmAddRemoveItem frmAddRem = new frmAddRemoveItem(m_rowsetForm.fldIntegrityComponent, "frmAddRemoveTest")) {
        frmAddRem.ShowDialog(this);
      }
    }

    private void btnAddRemCat_Click(object sender, EventArgs e) {
      using (frmAddRemoveItem frmAddRem = new frmAddRemoveItem(m_rowsetForm.fldIntegrityCategory, "frmAddRemoveCategory")) {
        frmAddRem.ShowDialog(this);
      }
    }

    /// <summary>
    /// Called before each test and before that test's end increments the bar, so Value + 1 is the
    /// current test number: with Value 2 out of 7 it shows test 3 of 7.
    /// </summary>
    private void DisplayIntegrityProgress(string strIntegrityTitle) {
      // Progress total
      lblAllTestsTitle.Text = string.Format(
        m_app.GetAtomText("txtIntegrityProgress", AtomType.Message),
        strIntegrityTitle,
        pgAllTests.Value + 1,
        pgAllTests.Maximum);
    }

    private void InitProgress(ProgressBar pgBar, int iTestCount) {
      // Value is reset before Maximum is set, so it never sits above a smaller new maximum.
      pgBar.Value = 0;
      pgBar.Maximum = iTestCount;
    }

    private void InitIntegrityTestProgress(int iTestCount) {
      InitProgress(pgAllTests, iTestCount);
    }

    private void InitComponentTestProgress(int iTestCount) {
      InitProgress(pgCompTest, iTestCount);
    }

    private void IncIntegrityTestsProgress() {
      pgAllTests.Increment(1);

      UpdatePercentProgress(lblPercentAllTests, pgAllTests);
    }

    private void IncComponentTestProgress() {
      pgCompTest.Increment(1);

      UpdatePercentProgress(lblPercentTest, pgCompTest);
    }

    private void UpdatePercentProgress(Label lblPercent, ProgressBar pgBar) {
      // Percentage of the range, truncated: with Value 3, Minimum 0 and Maximum 12 it shows 25 %.
      int iPercent = (int)(((double)(pgBar.Value - pgBar.Minimum) / (double)(pgBar.Maximum - pgBar.Minimum)) * 100);

      lblPercent.Text = string.Format(CultureInfo.CurrentCulture, "{0} %", iPercent);
    }

    /// <summary>
    /// Returns the cancel flag; the helper reads it before calling DoEvents and throws
    /// UserCancelException when it is true, so a click handled during DoEvents takes effect at the
    /// next step.
    /// </summary>
    private bool InitIntegrityTest(string strFirstStatus, int iStepCount) {
      InitProgress(pgCompTest, iStepCount);
      UpdatePercentProgress(lblPercentTest, pgCompTest);

      lblStatus.Text = string.Format(
        m_app.GetAtomText("txtTestsPassed", AtomType.Message),
        strFirstStatus, 0, iStepCount);

      return m_bCancelTest;
    }

    private bool NextStepIntegrityTest(string strNextStatus) {
      // The bar is incremented first, so the label shows the number of steps already done, as in 4
      // of 10.
      IncComponentTestProgress();

      lblStatus.Text = string.Format(
        m_app.GetAtomText("txtTestsPassed", AtomType.Message),
        strNextStatus, pgCompTest.Value, pgCompTest.Maximum);
      UpdatePercentProgress(lblPercentTest, pgCompTest);

      return m_bCancelTest;
    }

    private void DeclareNewError(
      IntegrityCheckEngine.IntegrityErrorIdE    eError,
      IntegrityCheckEngine.SeverityE            eSeverity,
      IntegrityCheckEngine.IntegrityComponentTypeE eComponent,
      IntegrityCheckEngine.CategoryE            eCategory,
      string[]                                  arrPK,
      string[]                                  arrParams,
      string                                    strErrorMsg) {
      // Update translation
      strErrorMsg = HierarchyTranslator.ReplaceTagByDescription(strErrorMsg, frmMain.UseOldHierarchy);

      // Every error is stored in the results, including those the occurrence list already holds.
      m_rowsetResults.AddError(++m_iErrorFound, eError, eSeverity, eComponent, eCategory, arrPK, arrParams, strErrorMsg);

      string strOccurrence = m_rowsetResults.UniqueOccurrence;

      // Only occurrences missing from the loaded list are counted and shown in the preview; known
      // ones are just added to TrueErrorOccurrence.
      if (ErrorOccurrence.IndexOf(strOccurrence) == -1) {
        // Count only new error
        int iError  = m_iErrorFound - TrueErrorOccurrence.Count;
        string strAtom = iError == 1 ? "txtProblemFound" : "txtProblemsFound";

        lblPrevErrCount.Text = string.Format(m_app.GetAtomText(strAtom, AtomType.Message), iError);

        // Picks the image by its index in imageList: 0 for Critical, 1 for every other severity.
        int iImage = (eSeverity == IntegrityCheckEngine.SeverityE.Critical) ? 0 : 1;

        ListViewItem lviNew = lvPrevRes.Items.Add(new ListViewItem(new string[] { "", strErrorMsg }, iImage));
        // Scrolls to the newest line so the latest error stays in view while the run goes on.
        lviNew.EnsureVisible();
      }
      else {
        TrueErrorOccurrence.Add(strOccurrence);
      }
    }

    private bool IsAuthorizedError(int iErrorId) {
      bool bAuthorized = true;

      // An empty blacklist authorizes every id.
      if (BlackList.Count > 0) {
        bAuthorized = BlackList.IndexOf(iErrorId) == -1;
      }

      return bAuthorized;
    }

    public bool IsErrorActive(IntegrityCheckEngine.IntegrityError error) {
      bool bActiveError = false;

      // An error is active when its severity is within the level, its id is not blacklisted and
      // its category bit is in the filter; category 4 passes a filter of 15 but not one of 3.
      if ((ErrorLevel >= (int)error.Severity) && IsAuthorizedError((int)error.ErrorId)) {
        bActiveError = (((int)error.Category & CategoryFilter) != 0);
      }

      return bActiveError;
    }

    private void btnChangeSys_Click(object sender, EventArgs e) {
      string sSystemSelected;

      DialogResult drResult = frmChangeSystem.ShowDialog(this, m_translator,
        m_rowsetForm.fldIntegritySystem.FieldDef.ChoiceList, out sSystemSelected);

      if (drResult == DialogResult.OK) {
        // Settings are saved under the old system before switching and then loaded for the new
        // one, because both methods use the current system value as the key.
        SaveState(m_configHelper, null);
        m_rowsetForm.fldIntegritySystem.Value = sSystemSelected;
        UpdateSysLabel();
        LoadState(m_configHelper, null);
      }
    }

    #region xml_config

    private bool LoadPreviousResults() {
      bool           bResult   = false;
      LanguageCode   eLanguage;

      // Restore the last rowset for Integrity
      if (openFileDialog.ShowDialog() == DialogResult.OK) {
        try {
          System.Windows.Forms.Application.DoEvents();
          Cursor = Cursors.WaitCursor;

          // Any exception is swallowed by the empty catch, which leaves bResult false, so the
          // finally block reports the failure and resets the cursor.
          bResult = m_rowsetResults.Load(openFileDialog.FileName, out eLanguage);

          // If the opened file have not the same language result
          if (bResult && (eLanguage != m_app.LanguageCode)) {
            // Results written in another language go through the converter; cancelling it shows
            // its own message and then marks the load as failed.
            if (frmLanguageConverterDlg.ShowDialog(this, m_translator, m_rowsetResults) == DialogResult.Cancel) {
              MessageBox.Show(m_app.GetAtomText("txtOperationCancelled", AtomType.Message), 
                              m_app.GetAtomText("txtPrgTitle", AtomType.Message));
              bResult = false;
            }
          }
        }
        catch {
        }
        finally {
          if (!bResult) {
            MessageBox.Show(m_app.GetAtomText("errUnableToLoadResults", AtomType.ErrorMessage), 
                            m_app.GetAtomText("txtPrgTitle", AtomType.Message));
          }
          Cursor = Cursors.Default;
        }
      }

      return bResult;
    }

    private void UpdateBlackListInfos(List<int> blackList,
                                      Label lblInfos) {
      int    iCount      = blackList.Count;
      // The plural atom is used only above 1, so a count of 0 also uses the singular text.
      string strCountTxt = iCount > 1 ? "txtFilteredErrors" : "txtFilteredError";

      lblInfos.Text = string.Format(m_app.GetAtomText(strCountTxt, AtomType.Message), iCount);
    }

    private void UpdateBlackListUI() {
      UpdateBlackListInfos(m_errUserBlackList, lblUsrErrFiltered);
    }

    /// <summary>
    /// Load the blacklist
    /// </summary>
    private void LoadBlackList(string strBlackListName, UIConfigurationHelper helper, 
                               XmlNode node, List<int> blackList) {
      XmlDocument xmlDoc  = helper.XmlDocument;

      XmlNode xmlNodeBLs = helper.FindNode(node, "BlackList_" + strBlackListName);

      int iErrorId;

      // Add item in black list
      foreach (XmlNode nodeChild in xmlNodeBLs.ChildNodes) {
        // Children whose text is not an integer are skipped; ids are appended, so the caller has
        // to clear the list first.
        if (int.TryParse(nodeChild.InnerText, out iErrorId)) {
          blackList.Add(iErrorId);
        }
      }
    }

    /// <summary>
    /// Load the occurrence list
    /// </summary>
    private void LoadErrorOccurrence(UIConfigurationHelper helper, 
                                     XmlNode node, List<string> occurrenceList) {
      XmlDocument xmlDoc  = helper.XmlDocument;

      // Find occurrence node
      XmlNode nodeOcc = helper.FindNode(node, "OccurrenceErrors");

      // Add item in occurrence list
      foreach (XmlNode nodeChild in nodeOcc.ChildNodes) {
        // Texts are added as they are, duplicates included, to match the keys that DeclareNewError
        // compares.
        occurrenceList.Add(nodeChild.InnerText);
      }
    }

    /// <summary>
    /// Load the state of integrity form
    /// </summary>
    public void LoadState(UIConfigurationHelper helper, XmlNode node) {
      // Both lists are cleared first, so switching systems never merges two systems' data; when no
      // node exists for this system they stay empty.
      m_errUserBlackList.Clear();
      m_errOccurrence.Clear();

      // Find Integrities node
      XmlNode nodeIntegrities = helper.FindNode(null, "Integrities");

      if (nodeIntegrities != null) {
        // Find system info
        XmlNode nodeIntegrity = helper.FindNodeUsingAttribute(nodeIntegrities,
            "Integrity", "System", m_rowsetForm.fldIntegritySystem.Value.ToUpper(), false);

        if (nodeIntegrity != null) {
          int     iValue;
          string  strValue;
          
          // Restore Tests
          strValue = helper.GetNodeAttribute(nodeIntegrity, "Tests");
          // A missing or non-numeric Tests attribute leaves the field empty.
          m_rowsetForm.fldIntegrityComponent.Value = int.TryParse(strValue, out iValue) ? iValue.ToString() : string.Empty;
          
          // Restore Filter
          strValue = helper.GetNodeAttribute(nodeIntegrity, "CategoryFilter");
          m_rowsetForm.fldIntegrityCategory.Value = int.TryParse(strValue, out iValue) ? iValue.ToString() : string.Empty;

          // Restore ErrorLevel
          strValue = helper.GetNodeAttribute(nodeIntegrity, "ErrorLevel");
          // A missing or invalid level falls back to the maximum, 3.
          tbErrorLevel.Value = int.TryParse(strValue, out iValue) ? iValue : tbErrorLevel.Maximum;
          
          // Get banned errors list
          LoadBlackList("UserError", helper, nodeIntegrity, m_errUserBlackList);

          // Get the occurrence list
          LoadErrorOccurrence(helper, nodeIntegrity, m_errOccurrence);
        }
      }

      UpdateBlackListUI();
    }

    /// <summary>
    /// Save the specified black list
    /// </summary>
    private void SaveBlackList(string strBlackListName, UIConfigurationHelper helper, 
                               XmlNode node, List<int> blackList) {
      XmlDocument xmlDoc  = helper.XmlDocument;

      // Every existing child is dropped, and the node is rebuilt with one ErrorId element for each
      // id in the list.
      XmlNode xmlNodeBLs = helper.FindNode(node, "BlackList_" + strBlackListName);
      
      // Remove all child node
      xmlNodeBLs.RemoveAll();

      XmlNode xmlNodeError;

      foreach (int iErrorId in blackList) {
        xmlNodeError = xmlDoc.CreateElement("ErrorId");
        xmlNodeError.InnerText = iErrorId.ToString();

        xmlNodeBLs.AppendChild(xmlNodeError);
      }
    }

    /// <summary>
    /// Save the list of error occurred in the result file
    /// </summary>
    private void SaveOccurrenceList(UIConfigurationHelper helper,
                                    List<string> occurrenceList) {
      // Find Integrities node
      XmlNode nodeIntegrities = helper.FindNode(null, "Integrities");

      // Find system info
      XmlNode nodeIntegrity = helper.FindNodeUsingAttribute(nodeIntegrities,
          "Integrity", "System", m_rowsetForm.fldIntegritySystem.Value.ToUpper(), true);

      // Find occurrence node
      XmlNode nodeErrorOcc = helper.FindNode(nodeIntegrity, "OccurrenceErrors");

      // Remove all child node
      nodeErrorOcc.RemoveAll();

      XmlNode xmlNodeOccurrence;
      XmlDocument xmlDoc = helper.XmlDocument;

      foreach (string strOccurrence in occurrenceList) {
        xmlNodeOccurrence = xmlDoc.CreateElement("OccurrenceError");
        xmlNodeOccurrence.InnerText = strOccurrence;

        nodeErrorOcc.AppendChild(xmlNodeOccurrence);
      }

      // Save in any cases the file
      helper.SaveToFile();
    }

    /// <summary>
    /// Save the state of the form
    /// </summary>
    public void SaveState(UIConfigurationHelper helper, XmlNode node) {
      // Only changes the XML in memory; the file is written by SaveOccurrenceList after a
      // successful run.
      XmlDocument xmlDoc = helper.XmlDocument;

      // Find Integrities node
      XmlNode nodeIntegrities = helper.FindNode(null, "Integrities");

      // Find system info
      XmlNode nodeIntegrity = helper.FindNodeUsingAttribute(nodeIntegrities,
          "Integrity", "System", m_rowsetForm.fldIntegritySystem.Value.ToUpper(), true);

      // The keys match those LoadState reads: Tests, ErrorLevel and CategoryFilter, plus the
      // UserError blacklist.
      helper.SetNodeAttribute(nodeIntegrity, "Tests", m_rowsetForm.fldIntegrityComponent.Value);
      helper.SetNodeAttribute(nodeIntegrity, "ErrorLevel", tbErrorLevel.Value.ToString());
      helper.SetNodeAttribute(nodeIntegrity, "CategoryFilter", m_rowsetForm.fldIntegrityCategory.Value);

      // Save blacklists
      SaveBlackList("UserError", helper,  nodeIntegrity, m_errUserBlackList);
    }
    #endregion

    #region blackList_builder
    private void BuildBlackListFromRowset(RCIntegrityErrorList rowsetErrSel, 
                                          List<int> blackList) {
      // Rebuilds the list entirely from the rowset the user confirmed, so ids removed in the
      // dialog are dropped.
      blackList.Clear();

      int iLineCount = rowsetErrSel.LineCount;
      for (int i = 0; i < iLineCount; i++) {
        blackList.Add(rowsetErrSel.fldIntegrityErrorID.GetValueAsInt(i).Value);
      }
    }

    private DialogResult ShowBlackListErrorHelper(List<int> blackList,
                                                  RCIntegrityErrorList rowsetSrc,
                                                  RCIntegrityErrorList rowsetDest) {
      IntegrityCheckEngine.IntegrityError[] arrErrors     = m_integrityHelper.Errors;
      // Four placeholders let any message template with up to four parameters format; for example,
      // "Table {0} missing" becomes "Table '?' missing".
      string[]                              arrParams     = { "'?'", "'?'", "'?'", "'?'" };

      foreach (IntegrityCheckEngine.IntegrityError integrityError in arrErrors) {
        int iErrorId   = (int)integrityError.ErrorId;
        // Each known error goes to the destination rowset if it is already blacklisted, and to the
        // source rowset if not.
        RCIntegrityErrorList rowsetCurrent = blackList.IndexOf(iErrorId) != -1 ? rowsetDest : rowsetSrc;

        rowsetCurrent.AddBlankLine();

        rowsetCurrent.fldIntegrityErrorID.ValueAsInt    = iErrorId;
        rowsetCurrent.fldIntegrityCategory.ValueAsInt   = (int)integrityError.Category;
        rowsetCurrent.fldIntegrityComponent.ValueAsInt  = (int)integrityError.ComponentType;
        rowsetCurrent.fldIntegritySeverity.ValueAsInt   = (int)integrityError.Severity;
        rowsetCurrent.fldIntegrityMessage.Value         = string.Format(integrityError.Message, arrParams);
      }

      DialogResult drResult;

      using (frmAddRemoveError frmError = new frmAddRemoveError(m_app, m_translator,
                                                                rowsetSrc, rowsetDest, m_configHelper)) {
        drResult = frmError.ShowDialog(this);
      }
      
      return drResult;
    }

    private void BuildBlackListBuilder(List<int> blackList) {
      using (RCIntegrityErrorList rowsetSrc  = RCIntegrityErrorList.Create(m_app, m_translator.HierarchyTranslator))
      using (RCIntegrityErrorList rowsetDest = RCIntegrityErrorList.Create(m_app, m_translator.HierarchyTranslator)) {
        // The blacklist changes only on OK; both rowsets are disposed in either case.
        if (ShowBlackListErrorHelper(blackList, rowsetSrc, rowsetDest) == DialogResult.OK) {
          BuildBlackListFromRowset(rowsetDest, blackList);
        }
      }
    }

    private void btnAddRemoveErr_Click(object sender, EventArgs e) {
      BuildBlackListBuilder(m_errUserBlackList);
      // Refreshes the "n error(s) to ignore" label after any edit.
      UpdateBlackListUI();
    }
    #endregion

  }
}
