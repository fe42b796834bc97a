using System;
using System.Windows.Forms;
using System.IO;
using DalteRia;
using DalteRia.Toolkit.Window;
using DalteRia.Toolkit.Window.Ext;
using DalteRia.Framework.Window.Ext;

namespace misavia.IntegrityTool
{
    /// <summary>
    /// Class that manages the integrity check wizard and the integrity check output window
    /// </summary>
    public class IntegrityCheck : IDisposable
    {
        #region member variables
        /// <summary>
        /// Remains null when the constructor was given an empty system name.
        /// </summary>
        private DalteRia.Application           m_app               = null;
        private RCIntegrityResults          m_rowsetResults     = null;
        private frmBaseSBEditor             m_frmBaseEditor     = null;
        private UIConfigurationHelper       m_configHelper      = null;
        private string                      m_strSystName       = "";
        // Hierarchy translator
        private HierarchyTranslator.StudioControlTextTranslator m_translator = null;

        #endregion

        #region public methods
        /// <summary>
        /// Initialises the member variables
        /// </summary>
        /// <param name="app">DalteRia application object</param>
        /// <param name="strSystName">Selected system name</param>
        public IntegrityCheck(frmBaseSBEditor frmBaseEditor, DalteRia.Application app, string strSystName)
        {
            // The translator is built before the system-name check, so it exists even when no
            // system is loaded; the cast assumes the editor's MainForm is a frmMain and throws
            // otherwise.
            m_translator = new HierarchyTranslator.StudioControlTextTranslator(app, new string[] {"frmRepIntegrityCheck", "frmIntegrityResults", 
                "frmChangeSystem", "frmAddRemoveError", "frmErrorProperties", "frmLanguageConverterDlg"}, 
                    ((frmMain)frmBaseEditor.MainForm).HierarchyTranslator);

            // Stored on both paths because LaunchIntegrityCheck tests this name; an empty name
            // leaves m_app, m_frmBaseEditor and m_configHelper null, and the launch then does
            // nothing.
            m_strSystName = strSystName;
            // check that atleast one system is loaded into the current hierarchy
            if (string.IsNullOrEmpty(strSystName))
                MessageBox.Show(app.GetAtomText("errNoSystemAvailable", 
                    DalteRia.AtomType.ATOMTYPE_ERROR), 
                    app.GetAtomText("txtPrgTitle", DalteRia.AtomType.ATOMTYPE_FUNCTION));
            else
            {
                // store member variables
                m_frmBaseEditor = frmBaseEditor;
                m_app = app;
                // Filled only by the wizard's out parameter; it stays null until a wizard run
                // completes.
                m_rowsetResults = null;

                // create configuration helper
                CreateConfigHelper();
            }
        }

        /// <summary>
        /// Implements IDisposable; nothing is held that needs releasing
        /// </summary>
        public void Dispose()
        {
        }
        #endregion

        #region private methods
        /// <summary>
        /// Displays the integrity check windows
        /// </summary>
        /// <returns>Dialog result from dialog box</returns>
        DialogResult ShowDialogWizard()
        {
            // launch framework wizard integrity check creation class
            return frmRepIntegrityCheck.ShowDialog(m_frmBaseEditor, m_translator, m_configHelper, m_app, m_strSystName, out m_rowsetResults);
        }

        /// <summary>
        /// Displays the queried integrity check results
        /// </summary>
        void ShowResults() {
            // check for valid numbers of rows before launching
            if ((m_rowsetResults != null) && (m_rowsetResults.LineCount != 0))
            {
                // launch new framework window to display the results
                frmIntegrityResults.Show(m_frmBaseEditor, m_translator, m_configHelper, m_app, m_rowsetResults);
            }
        }

        #endregion

        #region public methods

        /// <summary>
        /// Launches the integrity check wizard and the results window
        /// </summary>
        public void LaunchIntegrityCheck()
        {
            // execute the integrity check creation wizard
            if (!string.IsNullOrEmpty(m_strSystName))
            {
                // Results are shown only after OK; on cancel the wizard still assigns
                // m_rowsetResults, but it is never displayed.
                if (ShowDialogWizard() == DialogResult.OK)
                {
                    // execute the developed window to display results of integrity check
                    ShowResults();
                }
            }
        }

        /// <summary>
        /// Create a configuration helper for this window
        /// </summary>
        private void CreateConfigHelper()
        {
            // create configuration helper to cope with persisting some fields
            string strPath = Path.Combine(m_app.Tool.GetDir(DalteRia.DirType.DIR_INI), "DalteRia_CheckIntegrity.cfg");
            // The helper owns the path of DalteRia_CheckIntegrity.cfg in the application's INI
            // directory; the wizard and the results window share this one instance, so settings
            // saved by one are seen by the other.
            m_configHelper = new UIConfigurationHelper(strPath);
        }

        #endregion            
    }
}
