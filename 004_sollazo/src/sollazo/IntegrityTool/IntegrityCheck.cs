namespace sollazo.IntegrityTool
{
  using System;
  using System.IO;
  using System.Windows.Forms;
  using DalteRia;
  using DalteRia.Toolkit;
  using DalteRia.Toolkit.Window;
  using DalteRia.Framework.Window.Ext;
  
  /// <summary>
  /// Class for Check Repository Integrity
  /// </summary>
  public class IntegrityCheck : IDisposable
  {
    private DalteRia.Application m_app;
    private RCIntegrityResults m_rowsetResults;
    private frmBaseSBEditor m_frmBaseEditor;
    private string m_strSystName;
    private string m_strSectionName;
    private UIConfigurationHelper m_configHelper;
    private StudioControlTextTranslator m_translator;

    //----------------------------------------------------------------------- 
    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="frmBaseEditor">owner form</param>
    /// <param name="app">Reportline application</param>
    /// <param name="strSystName">system name</param>
    /// <param name="strSectionName">section name</param>
    public IntegrityCheck(DalteRia.Framework.Window.Ext.frmBaseSBEditor frmBaseEditor, DalteRia.Application app, string strSystName, string strSectionName)
    {
      // The translator is built before the empty-system check, so it exists even when the
      // constructor returns early; these names are the forms whose texts it translates.
      string[] ssFormNames = new string[6] { "frmRepIntegrityCheck", "frmIntegrityResults", "frmChangeSystem", 
                                             "frmAddRemoveError", "frmErrorProperties", "frmLanguageConverterDlg" };
      m_translator = new StudioControlTextTranslator(app, ssFormNames, 
                                                     ((frmMain)(frmBaseEditor.MainForm)).HierarchyTranslator);

      m_strSystName = strSystName;
      m_strSectionName = strSectionName;
      // With no system the constructor warns and returns early, leaving m_app, m_frmBaseEditor and
      // m_configHelper null; callers must go through LaunchIntegrityCheck, which makes the same
      // check first.
      if (string.IsNullOrEmpty(strSystName))
      {
        // display error
        MessageBox.Show(app.GetAtomText("errNoSystemAvailable", DalteRia.AtomType.ErrorMessage), 
                        app.GetAtomText("txtPrgTitle", DalteRia.AtomType.Message));
        return;
      }
      
      // Assigned only after the system check, so a missing system leaves this object unusable
      // except for LaunchIntegrityCheck.
      m_frmBaseEditor = frmBaseEditor;
      m_app = app;
      m_rowsetResults = null;

      // Needs m_app set first, because the file name includes the user name.
      CreateConfigHelper();
    }
    public IntegrityCheck(DalteRia.Framework.Window.Ext.frmBaseSBEditor frmBaseEditor, DalteRia.Application app, string strSystName)
      : this(frmBaseEditor, app, strSystName, string.Empty)
    {
    }

    #region IDisposable Members

    public void Dispose()
    {
    }

    #endregion

    //-------------------------------------------------------------------------
    /// <summary>
    /// Launch the Reports Integrity Check form for options
    /// </summary>
    private DialogResult ShowDialogWizard()
    {
      // The dialog fills m_rowsetResults through the out parameter, replacing any earlier results.
      return frmRepIntegrityCheck.ShowDialog(m_frmBaseEditor, m_translator, m_configHelper, 
                                             m_app, m_strSystName, m_strSectionName, out m_rowsetResults);
    }

    //------------------------------------------------------------------------
    /// <summary>
    /// Display the Check repository integrity form
    /// </summary>
    private void ShowResults()
    {
      // The results window opens only when the check produced at least one line; a null or empty
      // rowset shows nothing.
      if (m_rowsetResults != null && m_rowsetResults.LineCount != 0)
      {
        frmIntegrityResults.Show(m_frmBaseEditor, m_translator, m_configHelper, m_app, m_rowsetResults);
      }
    }
    
    /// <summary>
    /// Show the Options and the Results of the sections from an System
    /// </summary>
    public void LaunchIntegrityCheck()
    {
      // Matches the constructor's early return, when the fields the dialog needs were never set.
      if (string.IsNullOrEmpty(m_strSystName))
      {
        //No system selected
        return;
      }
      //show the options to the user
      if (ShowDialogWizard() == System.Windows.Forms.DialogResult.OK)
      {
        this.ShowResults();
      }
    }
    
    /// <summary>
    /// Create an configuration file to save the form differents sizes
    /// </summary>
    private void CreateConfigHelper()
    {
      // Create the form process based on configuration 
      string strPath = Path.Combine(SCUtil.GetConfigationPath(), "DalteRia_CheckIntegrity_" + m_app.UserName + ".cfg");
      // One file per user keeps each user's window sizes apart.
      m_configHelper = new UIConfigurationHelper(strPath);
    }
  }
}
