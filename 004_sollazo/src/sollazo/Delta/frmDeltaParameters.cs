/*
 * Runs a dialog that collects what to compare between two repository sources and then drives the
 * comparison. Create calls the private constructor, which opens a separate application session,
 * binds the DELTA rowset tree and presets source 1 from the caller's system, section, module and
 * program names. On OK the dialog first offers to copy older repositories into temporary SQLite
 * stores, then turns the radio buttons and checkboxes into ThingToCompare bit flags and runs
 * FindDelta with a progress callback; a second OK opens the report window. Temporary connections
 * made here are tracked in m_hashNewConn and deleted in OnClosing, and the checkbox choices
 * persist through LoadState and SaveState.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Drawing;
using DalteRia;
using DalteRia.Toolkit.Window;
using DalteRia.Toolkit.Window.Ext;
using System.IO;
using System.Xml;

namespace sollazo.Delta
{
    /// <summary>
    /// Implements IUIConfiguration through LoadState and SaveState, which keep the option
    /// checkboxes, the level radio buttons and auto-select in a per-user configuration file under
    /// attribute names such as "Protec" or "RowsetDefs".
    /// </summary>
    public class frmDeltaParameters : Form, IUIConfiguration
    {
        #region Declaration

        /// <summary>
        /// Session created by this dialog's constructor and disposed in Dispose. Connections, atom
        /// texts and the DELTA definition all come from it rather than from repEditor.
        /// </summary>
        internal DalteRia.Application m_app;

        /// <summary>
        /// Owner of the report dialog opened from OnOK, and the source of the main form's hierarchy
        /// translator passed to m_translator.
        /// </summary>
        internal DalteRia.Framework.Window.Ext.frmBaseSBEditor m_repEditor;

        /// <summary>
        /// Comparison engine built on the DELTA rowset tree. It holds both source trees and
        /// connections, the ThingToCompare flags and the result of FindDelta, and it is disposed
        /// together with the form.
        /// </summary>
        internal RepDeltaObject m_deltaObj;
        /// <summary>
        /// Binds controls to rowset definitions of m_deltaObj; the constructor uses it once to
        /// attach the source 2 controls.
        /// </summary>
        internal DeltaObjectUIUtil m_deltaObjUIUtil;

        /// <summary>
        /// References to the name fields inside one source's rowset tree: the system name on the
        /// root rowset, the section path on its DeltaSection child, and the module and program
        /// names on children of that section rowset. AssignFields fills them.
        /// </summary>
        internal class SrcInfo
        {
            public Field m_fldSysName;
            public Field m_fldSecName;
            public Field m_fldProgName;
            public Field m_fldModName;
        }

        /// <summary>
        /// Field references for source 1 and source 2. Only source 1's fields receive the caller's
        /// preset names. ConvertConnection reads the system choice list from whichever side it
        /// converts.
        /// </summary>
        internal SrcInfo m_srcInfo1,
                         m_srcInfo2;

        /// <summary>
        /// Item to compare
        /// </summary>
        public enum ComparingWhatE
        {
            System,
            Section,
            Program,
            Module,
        }

        /// <summary>
        /// Current comparison level. The constructor chooses it from the caller's arguments, OnLoad
        /// pushes it to the radio buttons, and every radio change reads it back. StartComparing
        /// uses it to pick the rowset tree node.
        /// </summary>
        internal ComparingWhatE m_eWhat;

        /// <summary>
        /// True once the caller passed at least a system name. LoadState then leaves the radio
        /// buttons alone, so a saved level cannot replace the level the caller asked for.
        /// </summary>
        internal bool m_bSpecificItem;

        /// <summary>
        /// Values handed to Create, kept exactly as given.
        /// </summary>
        internal class DeltaParameters
        {
            public string m_strDefaultConnection;

            /// <summary>
            /// SQL design mode. SetSqlDOptions uses it to show the SQL design only checkboxes, and
            /// it is passed on to the report window.
            /// </summary>
            public bool m_bSQLD;

            /// <summary>
            /// Null means the name was not given. AssignFields presets a source 1 field only when
            /// its value is non-null.
            /// </summary>
            public string strSystem,
                          strSection,
                          strModule,
                          strProgram;
        }

        internal DeltaParameters m_deltaParams;

        /// <summary>
        /// Return value of FindDelta. A value of 0 is reported as one source being empty, and it is
        /// also forced to 0 when FindDelta throws. OnOK opens the report only when this is non-zero
        /// and m_iDeltaDiffCount is above 0.
        /// </summary>
        internal int m_iDeltaResult;
        /// <summary>
        /// Number of differences reported by FindDelta. It is shown in the subtitle and passed to
        /// the report window.
        /// </summary>
        internal int m_iDeltaDiffCount;

        /// <summary>
        /// Translator for this form and for the related delta forms whose text groups are listed in
        /// the constructor. It is shared with the report window.
        /// </summary>
        internal ControlTextTranslator m_translator;

        /// <summary>
        /// Per-user configuration store created by CreateConfigHelper and handed to the report
        /// window.
        /// </summary>
        private UIConfigurationHelper m_configHelper;

        /// <summary>
        /// Set by Cancel. The progress callback copies it into e.Cancel, so a running FindDelta can
        /// be asked to stop.
        /// </summary>
        private bool m_bCancel;

        /// <summary>
        /// Names of the temporary SQLite stores this dialog created. OnClosing closes and deletes
        /// each one; being a set, it never lists a name twice.
        /// </summary>
        private HashSet<string> m_hashNewConn;

        /// <summary>
        /// Translated texts cached by TranslateText for the progress callback, the result message
        /// and the two-state OK button.
        /// </summary>
        private string m_strDone,
                       m_strSystem,
                       m_strTables,
                       m_strFields,
                       m_strModule,
                       m_strProgram,
                       m_strRowsets,
                       m_strRowsetTrees,
                       m_strAtoms,
                       m_strActions,
                       m_strBlobs,
                       m_strMenuItems,
                       m_strItemsCmp,
                       m_strBtnOK,
                       m_strBtnView,
                       m_strBtnPrev,
                       m_strOneSourceIsEmpty,
                       m_strNoDifference,
                       m_strOneDifferenceFound,
                       m_strDifferencesFound,
                       m_strSubTitle;

        /// <summary>
        /// Used with BeginInvoke in OnOK, so DisplayInitialStep runs later through the message loop
        /// instead of inline.
        /// </summary>
        private delegate void InitDisplayDelegate();

        #endregion

        //===========================================================================
        /// <summary>
        /// Factory method
        /// </summary>
        /// <param name="strConnection"></param>
        /// <param name="strPassword"></param>
        /// <returns>null if error returned</returns>
        //===========================================================================
        #region Instance handling

        public frmDeltaParameters()
        {
            // Parameterless constructor for the designer. It skips everything the factory
            // constructor sets up, so m_app, m_deltaObj and the translator stay null.
            InitializeComponent();
        }

        //---------------------------------------------------------------------------
        /// <summary>
        /// Destructor
        /// </summary>
        //---------------------------------------------------------------------------
        protected override void Dispose(bool disposing)
        {
            // The comparison object is released before the session it was built from, then the
            // designer components are disposed.
            base.Dispose(disposing);
            if (disposing)
            {
                if (m_deltaObj != null)
                {
                    m_deltaObj.Dispose();
                    m_deltaObj = null;
                }
                // The dialog's own application: the studio's is the current one again.
                if (m_app != null)
                    m_app.Dispose();
                if (m_configHelper != null)
                    m_configHelper = null;
                if (components != null)
                {
                    components.Dispose();
                }
            }
        }

        /// <summary>
        /// Any exception thrown while building the dialog, including a missing DELTA definition or
        /// a failing Init, is shown in a message box and becomes a null return, so callers must
        /// test the result for null.
        /// </summary>
        public static frmDeltaParameters Create(DalteRia.Framework.Window.Ext.frmBaseSBEditor repEditor, string strConnection, string strUserName, string strPassword, string strSystem, string strSection, string strModule, string strProgram, bool bSQLDesign)
        {
            frmDeltaParameters frmObj;

            try
            {
                frmObj = new frmDeltaParameters(repEditor, strConnection, strUserName, strPassword, strSystem, strSection, strModule, strProgram, bSQLDesign);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Rep++ Studio", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }

            return frmObj;
        }

        /// <summary>
        /// Order matters here. The delta object must exist before AssignFields runs, translation
        /// must come before the group box titles are copied onto the checkboxes, and m_eWhat and
        /// m_bSpecificItem are set before CreateConfigHelper registers the form.
        /// </summary>
        private frmDeltaParameters(DalteRia.Framework.Window.Ext.frmBaseSBEditor repEditor, string strConnection, string strUserName, string strPassword, string strSystem, string strSection, string strModule, string strProgram, bool bSQLDesign)
        {
            DalteRia.RowsetTreeDef rowdef;

            InitializeComponent();

            m_deltaParams = new DeltaParameters();
            
            m_hashNewConn = new HashSet<string>();

            m_repEditor = repEditor;
            m_deltaParams.m_strDefaultConnection = strConnection;
            m_deltaParams.m_bSQLD = bSQLDesign;
            m_deltaParams.strSystem = strSystem;
            m_deltaParams.strSection = strSection;
            m_deltaParams.strModule = strModule;
            m_deltaParams.strProgram = strProgram;

            //-----------------------------------------------------
            // Delta RowsetTreeDef
            //-----------------------------------------------------

            #region User Interface initialisation

            m_app = DalteRia.Application.Create();

            // Opens a separate session with the caller's connection and credentials; the
            // RowsetTreeDefs of this session supply the DELTA definition below.
            m_app.Init("SOLLAZO", "MISAVIA", strConnection, strUserName, strPassword, LanguageCode.LangEnglishAmericanAnsi);

            // A null lookup skips the whole setup and reaches the exception at the end of the
            // constructor, which Create reports.
            rowdef = m_app.RowsetTreeDefs["DELTA"];
            if (rowdef != null)
            {
                // bSQLDesign goes to the engine as well as into m_deltaParams.
                m_deltaObj = new RepDeltaObject(rowdef, bSQLDesign);
                m_deltaObjUIUtil = new DeltaObjectUIUtil(m_deltaObj);

                m_srcInfo1 = new SrcInfo();
                m_srcInfo2 = new SrcInfo();

                // The text group names include the dialogs opened from this one, so a single
                // translator serves all of them.
                m_translator = new StudioControlTextTranslator(m_app, new string[] { "txtFrmDeltaParameters", "txtFormConnectionSelection", "txtFormNewConnection", "txtFormDeltaReportTreeView", "txtDiffTreeViewControl", "txtFormDeltaReportMDI",
                "txtFormTextDiffViewer", "txtFormOptions" }, ((frmMain)repEditor.MainForm).HierarchyTranslator);

                // Controls are translated first and item texts cached second; the checkbox copies
                // below read the group box titles after translation.
                m_translator.TranslateControl(this);
                TranslateText();

                // Make checkBoxComposantsModule and checkBoxComposantsSection take the text of their group box
                checkBoxComposantsModule.Text = groupBoxComposantsModule.Text;
                checkBoxComposantsSection.Text = groupBoxComposantsSection.Text;

                // Assign Field to SrcInfoX structure
                AssignFields();

                // Attach rowsetDef
                m_deltaObjUIUtil.AttachControlToRowsetDef(ctlSource2.Controls, m_srcInfo1.m_fldModName.Rowset.Node);
                // Like the call above, this needs AssignFields to have run, because the node is
                // reached through a field of m_srcInfo1.
                m_deltaObjUIUtil.AttachControlToRowsetDef(ctlSource2.Controls, m_srcInfo1.m_fldProgName.Rowset.Node);

                //---------------------------

                if (strSystem != null)
                {
                    // The level follows the deepest name given. Example: system and section only
                    // gives Section; adding a module gives Module; with both module and program
                    // given, Program wins because it is tested last. A module or program given
                    // without a section is ignored.
                    m_eWhat = ComparingWhatE.System;
                    m_bSpecificItem = true;
                    if (strSection != null)
                    {
                        m_eWhat = ComparingWhatE.Section;
                        m_bSpecificItem = true;
                        if (strModule != null)
                        {
                            m_eWhat = ComparingWhatE.Module;
                            m_bSpecificItem = true;
                        }
                        if (strProgram != null)
                        {
                            m_eWhat = ComparingWhatE.Program;
                            m_bSpecificItem = true;
                        }
                    }
                }

                #endregion

                // Runs after the level is chosen, so m_bSpecificItem is already set by the time
                // the helper is attached.
                CreateConfigHelper();

                // The success path returns here; reaching the throw below means the DELTA
                // definition was not found.
                return;
            }

            throw new Exception("DELTA RowsetTreeDef not found.");
        }

        /// <summary>
        /// Attaches this form to a configuration helper whose file name is built from the session's
        /// user name.
        /// </summary>
        private void CreateConfigHelper()
        {
            string path;

            // One configuration file per user. Example: user "ADMIN" gives
            // "DalteRia_Delta_ADMIN.cfg".
            path = Path.Combine(SCUtil.GetConfigationPath(), String.Format("DalteRia_Delta_{0}.cfg", m_app.UserName));
            m_configHelper = new UIConfigurationHelper(path);
            m_configHelper.RegisterForm(this);
            m_configHelper.AttachedForm = this;
        }

        /// <summary>
        /// Reads each text by item name and its "Text" property. It must run after m_translator
        /// exists and before any progress event or result message uses the cached fields.
        /// </summary>
        private void TranslateText()
        {
            m_strSubTitle = m_translator.GetItemText("lblSubTitle", "Text");

            m_strDone = m_translator.GetItemText("ProgressDone", "Text");
            m_strSystem = m_translator.GetItemText("ProgressSystem", "Text");
            m_strTables = m_translator.GetItemText("ProgressTables", "Text");
            m_strFields = m_translator.GetItemText("ProgressFields", "Text");
            m_strModule = m_translator.GetItemText("ProgressModule", "Text");
            m_strProgram = m_translator.GetItemText("ProgressProgram", "Text");
            m_strRowsets = m_translator.GetItemText("ProgressGroups", "Text");
            m_strRowsetTrees = m_translator.GetItemText("ProgressCards", "Text");
            m_strAtoms = m_translator.GetItemText("ProgressAtoms", "Text");
            m_strActions = m_translator.GetItemText("ProgressActions", "Text");
            m_strBlobs = m_translator.GetItemText("ProgressBlobs", "Text");
            m_strMenuItems = m_translator.GetItemText("ProgressMenuItems", "Text");
            m_strItemsCmp = m_translator.GetItemText("ProgressItemsCmp", "Text");
            m_strBtnOK = m_translator.GetItemText("btnOK", "Text");
            m_strBtnView = m_translator.GetItemText("btnView", "Text");
            m_strBtnPrev = m_translator.GetItemText("btnPrev", "Text");
            m_strOneSourceIsEmpty = m_translator.GetItemText("ResultOneSourceIsEmpty", "Text");
            m_strNoDifference = m_translator.GetItemText("ResultNoDifference", "Text");
            m_strOneDifferenceFound = m_translator.GetItemText("ResultDifferencesFound", "Text");
            m_strDifferencesFound = m_translator.GetItemText("ResultDifferencesFound", "Text");
        }

        //---------------------------------------------------------------------------
        /// <summary>
        /// Assign field
        /// </summary>
        //---------------------------------------------------------------------------
        private void AssignFields()
        {

            DalteRia.RowsetTreeDefNode rowsetTreeDefNode;
            Rowset rowsetSystem1, rowsetSystem2, rowsetSection1, rowsetSection2;

            // Both source trees come from the same DELTA definition, so child ids found in
            // Source1RowsetTreeDef index the child rowsets of either tree.
            Rowset src1Root = m_deltaObj.Source1RowsetTree.RootRowset;
            Rowset src2Root = m_deltaObj.Source2RowsetTree.RootRowset;

            // Only source 1 gets a preset value; source 2 starts without one.
            m_srcInfo1.m_fldSysName = src1Root.Fields["APPSYSTNAME"];
            if (m_deltaParams.strSystem != null)
                m_srcInfo1.m_fldSysName.Value = m_deltaParams.strSystem;
            m_srcInfo2.m_fldSysName = src2Root.Fields["APPSYSTNAME"];

            //---------------------------------------------
            // From DeltaSection
            // Get the SECTFULLPATH field
            //---------------------------------------------
            rowsetTreeDefNode = m_deltaObj.Source1RowsetTreeDef.FindNode("DeltaSection");
            // The DeltaSection child of the root holds SECTFULLPATH. The variable is named
            // rowsetSystem, but it holds the section-level rowset.
            rowsetSystem1 = src1Root.ChildRowsets[rowsetTreeDefNode.ChildId];
            rowsetSystem2 = src2Root.ChildRowsets[rowsetTreeDefNode.ChildId];
            m_srcInfo1.m_fldSecName = rowsetSystem1.Fields["SECTFULLPATH"];
            if (m_deltaParams.strSection != null)
                m_srcInfo1.m_fldSecName.Value = m_deltaParams.strSection;
            m_srcInfo2.m_fldSecName = rowsetSystem2.Fields["SECTFULLPATH"];

            //---------------------------------------------
            // From DeltaModule
            // Get the MODNAME field
            //---------------------------------------------
            rowsetTreeDefNode = m_deltaObj.Source1RowsetTreeDef.FindNode("DeltaModule");
            // The module and program rowsets are both looked up as children of the DeltaSection
            // rowset, and the rowsetSection variables are reused for each.
            rowsetSection1 = rowsetSystem1.ChildRowsets[rowsetTreeDefNode.ChildId];
            rowsetSection2 = rowsetSystem2.ChildRowsets[rowsetTreeDefNode.ChildId];
            m_srcInfo1.m_fldModName = rowsetSection1.Fields["MODNAME"];
            if (m_deltaParams.strModule != null)
                m_srcInfo1.m_fldModName.Value = m_deltaParams.strModule;
            m_srcInfo2.m_fldModName = rowsetSection2.Fields["MODNAME"];

            //---------------------------------------------
            // From DeltaProgram
            // Get the APPNAME field
            //---------------------------------------------
            rowsetTreeDefNode = m_deltaObj.Source1RowsetTreeDef.FindNode("DeltaProgram");
            rowsetSection1 = rowsetSystem1.ChildRowsets[rowsetTreeDefNode.ChildId];
            rowsetSection2 = rowsetSystem2.ChildRowsets[rowsetTreeDefNode.ChildId];
            m_srcInfo1.m_fldProgName = rowsetSection1.Fields["APPNAME"];
            if (m_deltaParams.strProgram != null)
                m_srcInfo1.m_fldProgName.Value = m_deltaParams.strProgram;
            m_srcInfo2.m_fldProgName = rowsetSection2.Fields["APPNAME"];
        }

        /// <summary>
        /// Asure that all connections are closed
        /// </summary>
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            // Cleanup runs only when the close is not cancelled, so a vetoed close keeps the
            // temporary stores usable.
            if (!e.Cancel)
            {
                Connections conns = m_app.Connections;

                foreach (string connName in m_hashNewConn)
                {
                    Connection conn, connNext;
                    // Find(name, previous) walks every open connection with this name. The next
                    // one is fetched before the current one is closed, so the walk does not depend
                    // on a closed entry.
                    for (conn = conns.Find(connName, null); conn != null; conn = connNext)
                    {
                        connNext = conns.Find(connName, conn);
                        conn.Close();
                    }
                    // The stored definition is deleted once no open connection of that name
                    // remains.
                    m_app.Connections.Delete("", true, connName);

                    // A source control still showing a deleted connection is cleared. The name
                    // comparison ignores case.
                    if (String.Compare(connName, ctlSource1.ConnectionName, true) == 0)
                        ctlSource1.Clear();

                    if (String.Compare(connName, ctlSource2.ConnectionName, true) == 0)
                        ctlSource2.Clear();
                }
                // Emptied so that a second OnClosing does not try to delete the same names again.
                m_hashNewConn.Clear();
            }
            base.OnClosing(e);
        }

        protected override void OnClosed(EventArgs e)
        {
            // Clears the reference held in DeltaFormsManager.frmGetParams once this dialog has
            // closed.
            DeltaFormsManager.frmGetParams = null;

            base.OnClosed(e);
        }

        #endregion

        #region Behavior

        /// <summary>
        /// Control states are set before base.OnLoad raises Load. The program checkboxes are
        /// adjusted and the source controls initialised after it.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            // Delta SQLDesign specific UI
            SetSqlDOptions();

            // Diff Type
            SetItemToCompareCtlVals();
            // Program components apply only when a single program is compared.
            groupBoxComposantsProgram.Enabled = m_eWhat == ComparingWhatE.Program;

            // Programs and Modules can be toggled only at System or Section level; at Program or
            // Module level it is forced checked. Example: m_eWhat Module gives Enabled false, so
            // Checked becomes true whatever it was before.
            checkBoxProgramsModules.Enabled = m_eWhat == ComparingWhatE.System || m_eWhat == ComparingWhatE.Section;
            checkBoxProgramsModules.Checked = checkBoxProgramsModules.Checked || !checkBoxProgramsModules.Enabled;



            base.OnLoad(e);

            //-------------------------------------------------------
            // Temporaire
            // Uncheck checkboxes wich can't be select for the moment
            //-------------------------------------------------------
            if (!groupBoxComposantsProgram.Enabled)
            {
                // While their group is disabled, the program checkboxes follow Programs and
                // Modules.
                bool isChecked = checkBoxProgramsModules.Checked;

                checkBoxMacros.Checked =
                checkBoxPublicModules.Checked =
                checkBoxGlobalModules.Checked = isChecked;
            }

            //===========================================================
            // Initialize source controls
            //===========================================================
            ctlSource1.Init();
            ctlSource2.Init();



            // With auto-select on, source 2 starts as a copy of source 1, and only after both
            // controls are initialised.
            if (cbAutoSelect.Checked)
            {
                ctlSource2.CopyValues(ctlSource1);
            }
        }

        /// <summary>
        /// In SQL design mode the SQL design only checkboxes are shown and checked; otherwise they
        /// are hidden and unchecked, and an unchecked box adds no bit in the Get methods that build
        /// ThingToCompare.
        /// </summary>
        private void SetSqlDOptions()
        {
            checkBoxChainingMenu.Visible = m_deltaParams.m_bSQLD;
            // Chaining Menu is checked only if it is also enabled. OnSystemChanged enables it only
            // when both sources name the same system.
            checkBoxChainingMenu.Checked = checkBoxChainingMenu.Enabled && m_deltaParams.m_bSQLD;

            checkBoxForms.Visible = m_deltaParams.m_bSQLD;
            checkBoxForms.Checked = m_deltaParams.m_bSQLD;

            checkBoxActions.Visible = m_deltaParams.m_bSQLD;
            checkBoxActions.Checked = m_deltaParams.m_bSQLD;

            checkBoxMenus.Visible = m_deltaParams.m_bSQLD;
            checkBoxMenus.Checked = m_deltaParams.m_bSQLD;

            checkBoxScripts.Visible = m_deltaParams.m_bSQLD;
            checkBoxScripts.Checked = m_deltaParams.m_bSQLD;

            checkBoxMetaScripts.Visible = m_deltaParams.m_bSQLD;
            checkBoxMetaScripts.Checked = m_deltaParams.m_bSQLD;
        }

        /// <summary>
        /// Checking a radio button raises its CheckedChanged event, so this call also runs
        /// OnItemToCompareChanged for the new level.
        /// </summary>
        private void SetItemToCompareCtlVals()
        {
            switch (m_eWhat)
            {
                case ComparingWhatE.System:
                    radioButtonSystem.Checked = true;
                    break;

                case ComparingWhatE.Section:
                    radioButtonSection.Checked = true;
                    break;

                case ComparingWhatE.Program:
                    radioButtonProgram.Checked = true;
                    break;

                case ComparingWhatE.Module:
                    radioButtonModule.Checked = true;
                    break;
            }
        }

        /// <summary>
        /// Resets ThingToCompare to the base value for the level: 0 for System and Section, and the
        /// Programs or Modules bit for the other two. The Get methods below then add component bits
        /// before each run.
        /// </summary>
        private void GetItemToCompareFromCtlVals()
        {
            if (radioButtonSystem.Checked)
            {
                m_eWhat = ComparingWhatE.System;
                m_deltaObj.ThingToCompare = 0;
                return;
            }

            if (radioButtonSection.Checked)
            {
                m_eWhat = ComparingWhatE.Section;
                m_deltaObj.ThingToCompare = 0;
                return;
            }

            if (radioButtonProgram.Checked)
            {
                m_eWhat = ComparingWhatE.Program;
                m_deltaObj.ThingToCompare = RepDeltaObject.ThingToCompareE.Programs;
                return;
            }

            if (radioButtonModule.Checked)
            {
                m_eWhat = ComparingWhatE.Module;
                m_deltaObj.ThingToCompare = RepDeltaObject.ThingToCompareE.Modules;
                return;
            }
        }

        // Get Items according to the selected item to compare
        private void GetSectionItemsToCompare()
        {
            // Clears only the section-owned flags and then sets them again from the checkboxes, so
            // flags handled by the program and module methods are left as they were.
            m_deltaObj.ThingToCompare &= ~(
                                            RepDeltaObject.ThingToCompareE.Columns |
                                            RepDeltaObject.ThingToCompareE.Tables |
                                            RepDeltaObject.ThingToCompareE.Fields |
                                            RepDeltaObject.ThingToCompareE.Programs |
                                            RepDeltaObject.ThingToCompareE.Modules |
                                            RepDeltaObject.ThingToCompareE.ChainingMenu |
                                            RepDeltaObject.ThingToCompareE.SecuritySystem
                                            );

            // Example: at Program level, Programs and Modules are cleared above and come back
            // here, because Programs and Modules is forced checked while it is disabled.
            m_deltaObj.ThingToCompare |=
                                        (checkBoxColumns.Checked ? RepDeltaObject.ThingToCompareE.Columns : 0) |
                                        (checkBoxTables.Checked ? RepDeltaObject.ThingToCompareE.Tables : 0) |
                                        (checkBoxFields.Checked ? RepDeltaObject.ThingToCompareE.Fields : 0) |
                                        (checkBoxProgramsModules.Checked ? RepDeltaObject.ThingToCompareE.Programs | RepDeltaObject.ThingToCompareE.Modules : 0) |
                                        (checkBoxChainingMenu.Checked ? RepDeltaObject.ThingToCompareE.ChainingMenu : 0) |
                                        (checkBoxProtec.Checked ? RepDeltaObject.ThingToCompareE.SecuritySystem : 0);
        }

        private void GetProgramItemsToCompare()
        {
            // Same clear-then-set pattern for program components. Global Modules is hidden in the
            // designer, so it changes only through the handlers that mirror Programs and Modules
            // or through saved state.
            m_deltaObj.ThingToCompare &= ~(
                                            RepDeltaObject.ThingToCompareE.GlobalModules |
                                            RepDeltaObject.ThingToCompareE.PublicModules |
                                            RepDeltaObject.ThingToCompareE.ApplicationMacros
                                            );

            m_deltaObj.ThingToCompare |=
                                        (checkBoxGlobalModules.Checked ? RepDeltaObject.ThingToCompareE.GlobalModules : 0) |
                                        (checkBoxPublicModules.Checked ? RepDeltaObject.ThingToCompareE.PublicModules : 0) |
                                        (checkBoxMacros.Checked ? RepDeltaObject.ThingToCompareE.ApplicationMacros : 0);
        }

        private void GetModuleItemsToCompare()
        {
            // Clears every module component flag and sets each one again from its checkbox, so
            // unchecking a box since the last run removes its flag.
            m_deltaObj.ThingToCompare &= ~(
                                            RepDeltaObject.ThingToCompareE.Rowset |
                                            RepDeltaObject.ThingToCompareE.RowsetTree |
                                            RepDeltaObject.ThingToCompareE.Blob |
                                            RepDeltaObject.ThingToCompareE.HTMLFile |
                                            RepDeltaObject.ThingToCompareE.Action |
                                            RepDeltaObject.ThingToCompareE.MenuItem |
                                            RepDeltaObject.ThingToCompareE.GeneralMessage |
                                            RepDeltaObject.ThingToCompareE.ErrorMessage |
                                            RepDeltaObject.ThingToCompareE.SQLCommand |
                                            RepDeltaObject.ThingToCompareE.ScriptAtom |
                                            RepDeltaObject.ThingToCompareE.MetaScriptAtom
                                            );

            m_deltaObj.ThingToCompare |=
                                        (checkBoxRowsets.Checked ? RepDeltaObject.ThingToCompareE.Rowset : 0) |
                                        (checkBoxRowsetTrees.Checked ? RepDeltaObject.ThingToCompareE.RowsetTree : 0) |
                                        (checkBoxHtmlFiles.Checked ? RepDeltaObject.ThingToCompareE.HTMLFile : 0) |
                                        (checkBoxBlobs.Checked ? RepDeltaObject.ThingToCompareE.Blob : 0) |
                                        (checkBoxActions.Checked ? RepDeltaObject.ThingToCompareE.Action : 0) |
                                        (checkBoxMenus.Checked ? RepDeltaObject.ThingToCompareE.MenuItem : 0) |
                                        (checkBoxGeneralMessages.Checked ? RepDeltaObject.ThingToCompareE.GeneralMessage : 0) |
                                        (checkBoxErrorMessages.Checked ? RepDeltaObject.ThingToCompareE.ErrorMessage : 0) |
                                        (checkBoxSQLCommands.Checked ? RepDeltaObject.ThingToCompareE.SQLCommand : 0) |
                                        (checkBoxScripts.Checked ? RepDeltaObject.ThingToCompareE.ScriptAtom : 0) |
                                        (checkBoxMetaScripts.Checked ? RepDeltaObject.ThingToCompareE.MetaScriptAtom : 0);
        }

        #endregion

        #region User Interface Behavior

        /// <summary>
        /// All four radio buttons are hooked here, so one switch raises this twice: once for the
        /// old button turning off and once for the new one turning on. Each call reads whichever
        /// button is checked, so both calls give the same result; the checkbox states then follow
        /// the level as in OnLoad.
        /// </summary>
        private void OnItemToCompareChanged(object sender, EventArgs e)
        {
            GetItemToCompareFromCtlVals();

            ctlSource1.OnItemToCompareChanged();
            ctlSource2.OnItemToCompareChanged();

            groupBoxComposantsProgram.Enabled = m_eWhat == ComparingWhatE.Program;

            checkBoxProgramsModules.Enabled = m_eWhat == ComparingWhatE.System || m_eWhat == ComparingWhatE.Section;
            checkBoxProgramsModules.Checked = checkBoxProgramsModules.Checked || !checkBoxProgramsModules.Enabled;
        }

        /// <summary>
        /// Setting checkBoxComposantsModule.Checked runs that checkbox's own handler, which
        /// cascades to every module component checkbox. The program component checkboxes mirror the
        /// same state.
        /// </summary>
        private void OnProgramsAndModulesChanged(object sender, EventArgs e)
        {
            bool isChecked = checkBoxProgramsModules.Checked;

            groupBoxComposantsModule.Enabled =
            checkBoxComposantsModule.Checked =
            checkBoxComposantsModule.Enabled = isChecked;

            checkBoxMacros.Checked =
            checkBoxPublicModules.Checked =
            checkBoxGlobalModules.Checked = isChecked;
        }

        //---------------------------------------------------------------------------
        /// <summary>
        /// Handle the checked state of alls atoms checkboxes
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        //---------------------------------------------------------------------------
        private void checkBoxAtoms_CheckedChanged(object sender, EventArgs e)
        {
            // This handler is also reached from checkBoxComposantsModule's handler, so the module
            // master checkbox drives the atom checkboxes in two steps.
            checkBoxGeneralMessages.Checked = checkBoxAtoms.Checked;
            checkBoxErrorMessages.Checked = checkBoxAtoms.Checked;
            checkBoxSQLCommands.Checked = checkBoxAtoms.Checked;
            checkBoxScripts.Checked = checkBoxAtoms.Checked;
            checkBoxMetaScripts.Checked = checkBoxAtoms.Checked;
        }

        //---------------------------------------------------------------------------
        /// <summary>
        /// Handle the checked state of alls sibling checkboxes
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        //---------------------------------------------------------------------------
        private void checkBoxComposantsSection_CheckedChanged(object sender, EventArgs e)
        {
            // The children follow the section master checkbox. Chaining Menu and Programs and
            // Modules are left alone while disabled, which keeps Programs and Modules forced
            // checked at Program or Module level.
            checkBoxColumns.Checked = checkBoxComposantsSection.Checked;
            checkBoxTables.Checked = checkBoxComposantsSection.Checked;
            checkBoxFields.Checked = checkBoxComposantsSection.Checked;
            if (checkBoxChainingMenu.Enabled)
                checkBoxChainingMenu.Checked = checkBoxComposantsSection.Checked;   /* Visual Delta only */
            if (checkBoxProgramsModules.Enabled)
                checkBoxProgramsModules.Checked = checkBoxComposantsSection.Checked;  /* Visual Delta only */
        }

        //---------------------------------------------------------------------------
        /// <summary>
        /// Handle the checked state of alls sibling checkboxes
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        //---------------------------------------------------------------------------
        private void checkBoxComposantsModule_CheckedChanged(object sender, EventArgs e)
        {
            checkBoxRowsets.Checked = checkBoxComposantsModule.Checked;
            checkBoxRowsetTrees.Checked = checkBoxComposantsModule.Checked;
            checkBoxBlobs.Checked = checkBoxComposantsModule.Checked;
            checkBoxHtmlFiles.Checked = checkBoxComposantsModule.Checked;

            checkBoxForms.Checked = checkBoxComposantsModule.Checked;   /* Visual Delta only */
            checkBoxActions.Checked = checkBoxComposantsModule.Checked;   /* Visual Delta only */
            checkBoxMenus.Checked = checkBoxComposantsModule.Checked;   /* Visual Delta only */
            // Setting checkBoxAtoms last triggers its own handler, which updates the five atom
            // checkboxes.
            checkBoxAtoms.Checked = checkBoxComposantsModule.Checked;
        }

        /// <summary>
        /// Returns the dialog to its option view: the OK text goes back to its normal label, the
        /// subtitle is reset (dropping the result StartComparing appended), and the progress
        /// picture is hidden. Refresh repaints at once.
        /// </summary>
        private void DisplayInitialStep()
        {
            btnOK.Text = m_strBtnOK;
            lblSubTitle.Text = m_strSubTitle;
            pbProgress.Visible = false;
            this.Refresh();
        }
        
        /// <summary>
        /// Builds the repository tables in a new store by running the install's sys81lit.sql one
        /// statement at a time inside one transaction. Returns true only after a commit.
        /// </summary>
        private bool CreateReposityDataFromConnection(Connection connection)
        {
            int res = 0;
            bool bRet = false;

            string dbScript = null;
            string[] sqlCommands = null;
            // The folders as the install ships them (rep/base), one path part each, so the path holds on any system.
            string strSQLPath = Path.Combine(DalteRia.Toolkit.Util.GetRepInstallDir(), "rep", "base", "sys81lit.sql");

            using (StreamReader sr = System.IO.File.OpenText(strSQLPath))
            {
                dbScript = sr.ReadToEnd();
            }
            if (!string.IsNullOrEmpty(dbScript))
            {
                // The script is cut at each ';' into separate statements; pieces that are empty
                // after trimming are skipped.
                sqlCommands = dbScript.Split(';');

                if (sqlCommands != null)
                {
                    foreach (string sqlCommand in sqlCommands)
                    {
                        // Trimming and removing CR LF pairs give a one-line statement. Each line
                        // break is dropped without a space taking its place.
                        string sql = sqlCommand.Trim().Replace("\r\n", "");

                        // Drops a one-digit prefix followed by a comma. Example: "1,CREATE TABLE T
                        // (...)" becomes "CREATE TABLE T (...)", while "12,X" keeps its text
                        // because its second character is a digit, not a comma.
                        if (sql.Length > 2 && sql[1] == ',')
                        {
                            int tmpVal;
                            if (Int32.TryParse(sql[0].ToString(), out tmpVal))
                            {
                                sql = sql.Substring(2);
                            }
                        }

                        if (!string.IsNullOrEmpty(sql))
                        {
                            // Any non-zero return stops the loop, and the rest of the script is
                            // not run.
                            res = connection.Execute(sql);

                            if (res != 0)
                                break;
                        }
                    }
                }
            }

            // If every statement returned 0, or there was nothing to run, the work is committed.
            // Otherwise everything run so far is rolled back and false is returned.
            if (res == 0)
            {
                connection.Commit();

                bRet = true;
            }
            else
                connection.Rollback();

            return bRet;
        }

        /// <summary>
        /// Creates a SQLite repository connection in the temp folder, opens it and fills it through
        /// CreateReposityDataFromConnection. On success the open connection is returned and its
        /// name recorded in m_hashNewConn; if filling fails, the connection is closed and its
        /// definition deleted.
        /// </summary>
        private bool CreateConnectionDBRepository(string strConnName, out Connection connNewRep)
        {
            bool bRet = false;
            Connection connNew;

            connNewRep = null;
            // The tick count makes the file name differ between calls that use the same connection
            // name.
            string cTime = DateTime.Now.Ticks.ToString();
            string tmpPath = Path.GetTempPath();
            // Removes the characters / ? : * " > < | from the file name only, not from the temp
            // folder path. Example: the name "SRC:1" with ticks "123" gives "SRC1123.lite".
            string connPath = Path.Combine(tmpPath, Regex.Replace(string.Format("{0}{1}.lite", strConnName, cTime), @"[\/?:*""><|]+",
                    "", RegexOptions.Compiled));
            int err;

            // The file path goes into the connection string as DBFileName. The user, company and
            // language come from this dialog's session.
            if (m_app.Connections.Create("", true, strConnName, DbDrvId.SQLite, ConnPwdOpt.CryptedOld, "", m_app.UserName, m_app.CompanyCode, m_app.LanguageCode, tmpPath, ConnType.RepositoryData, "DBFileName=" + connPath + ";TmpTable=File;CacheSize=1000", out err) == ReturnCode.SQL_SUCCESS)
            {
                connNew = m_app.Connections.Open(strConnName);
                if (connNew != null)
                {
                    bRet = CreateReposityDataFromConnection(connNew);

                    if (bRet)
                    {
                        connNewRep = connNew;
                        m_hashNewConn.Add(strConnName);
                    }
                    else
                    {
                        connNew.Close();
                        m_app.Connections.Delete("", true, strConnName);
                    }
                }
            }
            return bRet;
        }

        /// <summary>
        /// Once the user agrees, copies every system of an older repository into a new temporary
        /// SQLite store and points source 1 or source 2 at it. Returns false if the user cancels or
        /// if any export, import or reopen fails.
        /// </summary>
        private bool ConvertConnection(Connection connOri, bool bSrc1, Rep eRepBaseVer)
        {
            Connection connNew = null;
            String[] arrSys;
            String strConnOri,
                   strTmpPath,
                   tmpSysFile,
                   cTime,
                   listSystem;

            int i = 0;
            bool bRet = false;

            strConnOri = connOri.Name;
            // The temporary store has a name of its own: the original connection's definition and
            // open connection stay as they are (and are not deleted with the store on close).
            string strConnTmp = strConnOri + "_" + DateTime.Now.Ticks.ToString();
            // The question text is an atom in which {0} is replaced by the original connection
            // name.
            if (MessageBox.Show(String.Format(m_app.GetAtomText("txtAskForConvertConnection", DalteRia.AtomType.Message), strConnOri),
                                m_app.GetAtomText("txtPrgTitle", DalteRia.AtomType.Message),
                                MessageBoxButtons.OKCancel,
                                MessageBoxIcon.Question) == DialogResult.OK)
            {

                // The temporary store is created under its own name; the source is then opened by
                // that name below.
                bRet = CreateConnectionDBRepository(strConnTmp, out connNew);

                if (bRet)
                {
                    cTime = DateTime.Now.Ticks.ToString();
                    strTmpPath = Path.GetTempPath();
                    // The systems to copy come from the APPSYSTNAME choice list of the side being
                    // converted, given as a comma-separated string. Example: "SYSA,SYSB" exports
                    // SYSA and then SYSB.
                    listSystem = bSrc1 ? m_srcInfo1.m_fldSysName.FieldDef.ChoiceList.List : m_srcInfo2.m_fldSysName.FieldDef.ChoiceList.List;
                    arrSys = listSystem.Split(',');
                    // The loop stops at the first failed export or import, leaving bRet false.
                    for (; i < arrSys.Length && bRet != false; i++)
                    {
                        string strSys = arrSys[i];
                        // Each system goes through its own file in the temp folder, named from the
                        // system name and one tick count shared by the whole conversion.
                        tmpSysFile = Path.Combine(strTmpPath, string.Format("{0}{1}.sys", strSys, cTime));
                        // Exports in the older format given by eRepBaseVer; a successful export is
                        // then imported into the new store with commit.
                        bRet = connOri.ExportSystem(this.Handle, strSys, tmpSysFile, "", eRepBaseVer) == ReturnCode.SQL_SUCCESS;

                        if (bRet)
                        {
                            bRet = connNew.ImportSystem(tmpSysFile, Commit.COMMIT_YES, Replace.Ask, Rep.REP_NULL) == ReturnCode.SQL_SUCCESS;
                        }
                    }

                    // The store connection is closed whether or not the copy worked; the delta
                    // object reopens it by name below.
                    connNew.Close();

                    if (bRet)
                    {
                        // Opened by the temporary name, so the original connection is no longer
                        // the source for this side.
                        bRet = bSrc1 ? m_deltaObj.OpenSource1Connection(strConnTmp, "") : m_deltaObj.OpenSource2Connection(strConnTmp, "");

                        if (bRet)
                        {
                            // When both sides used the same original connection, converting source
                            // 1 also moves source 2 to the store, so the later check of source 2
                            // runs against the store.
                            if (bSrc1 && m_deltaObj.Source2Connection.Name == strConnOri)
                            {
                                bRet = m_deltaObj.OpenSource2Connection(strConnTmp, "");
                            }
                        }
                    }
                    else
                        m_app.Connections.Delete("", true, strConnTmp);
                }
            }

            return bRet;
        }

        /// <summary>
        /// Current repository versions pass unchanged and older ones are offered for conversion.
        /// Example: an SC7 source is exported in Release82Port format and an SC3 source in
        /// Release81Port format; any other version makes the check fail, and the comparison does
        /// not start.
        /// </summary>
        private bool ManageRepositoryVer(bool bUseSrc1)
        {
            Connection connOri = bUseSrc1 ? m_deltaObj.Source1Connection : m_deltaObj.Source2Connection;

            DalteRia.SCStudioHelper.RepositoryVersionE eRepVer = DalteRia.SCStudioHelper.GetRepositoryVersion(connOri);

            switch (eRepVer)
            {
                case DalteRia.SCStudioHelper.RepositoryVersionE.SCU:
                case DalteRia.SCStudioHelper.RepositoryVersionE.SCR:
                    return true;

                case DalteRia.SCStudioHelper.RepositoryVersionE.SC8:
                case DalteRia.SCStudioHelper.RepositoryVersionE.SC7:
                case DalteRia.SCStudioHelper.RepositoryVersionE.SC6:
                    return ConvertConnection(connOri, bUseSrc1, Rep.Release82Port);

                case DalteRia.SCStudioHelper.RepositoryVersionE.SC3:
                    return ConvertConnection(connOri, bUseSrc1, Rep.Release81Port);

                default:
                    return false;
            }
        }

        /// <summary>
        /// Source 1 is checked first and source 2 only if source 1 passed, so a declined conversion
        /// on source 1 skips the prompt for source 2.
        /// </summary>
        private bool ManageConnectionVersion()
        {
            bool bRet = false;

            bRet = ManageRepositoryVer(true);
            if (bRet)
                bRet = ManageRepositoryVer(false);

            return bRet;
        }

        //---------------------------------------------------------------------------
        /// <summary>
        /// Run the comparison, or show its result once it is done
        /// </summary>
        //---------------------------------------------------------------------------
        private void OnOK(object sender, EventArgs e)
        {
            // The progress picture is visible only after a run, so OK works as a second step: go
            // back to the options and, if differences exist, open the report.
            if (pbProgress.Visible)
            {
                // The view reset is queued through the message loop instead of running inline.
                this.BeginInvoke(new InitDisplayDelegate(this.DisplayInitialStep));
                // Example: m_iDeltaResult 1 with 4 differences opens the report; 0 differences or
                // an empty source only resets the view.
                if (m_iDeltaResult != 0 && m_iDeltaDiffCount > 0)
                {
                    FormDeltaReportMDI deltaReportMDIView = new FormDeltaReportMDI(m_repEditor, m_translator, m_configHelper, m_deltaParams.m_bSQLD);
                    deltaReportMDIView.deltaObj = m_deltaObj;
                    deltaReportMDIView.DiffCount = m_iDeltaDiffCount;
                    deltaReportMDIView.ShowDialog(m_repEditor);
                }
            }
            else
            {
                // Older repositories are converted first; refusing or failing a conversion leaves
                // the dialog unchanged.
                bool bContinue = ManageConnectionVersion();

                if (bContinue)
                {
                    m_app.Tool.SetWaitCursor(true);

                    pbProgress.Image = pbProgressing.Image;
                    btnOK.Enabled = false;
                    // pbProgress fills the client area between the header and the button bar and
                    // sits in front of the option controls, so it hides them while visible.
                    pbProgress.Visible = true;

                    ctlSource1.DisableEvents();
                    ctlSource2.DisableEvents();

                    // The flags are rebuilt from the checkboxes on every run, on top of the level
                    // base set by the last radio change.
                    GetSectionItemsToCompare();
                    GetProgramItemsToCompare();
                    GetModuleItemsToCompare();

                    // Runs synchronously on the UI thread; the progress callback keeps the window
                    // responsive with DoEvents.
                    StartComparing();

                    m_app.Tool.SetWaitCursor(false);
                    btnOK.Enabled = true;
                    // The done image marks the finished state that the next OK click detects
                    // through pbProgress.Visible.
                    pbProgress.Image = pbDone.Image;

                    // Lets pending paint messages run so the new image and texts appear.
                    System.Windows.Forms.Application.DoEvents();
                }
            }
        }

        /// <summary>
        /// During a run the flag reaches FindDelta through the progress callback; Close then starts
        /// the OnClosing cleanup of the temporary stores.
        /// </summary>
        private void OnCancel(object sender, EventArgs e)
        {
            m_bCancel = true;
            Close();
        }

        //---------------------------------------------------------------------------
        /// <summary>
        /// Lauch the comparisaison
        /// </summary>
        //---------------------------------------------------------------------------
        private void StartComparing()
        {
            // Maps the level to its node in source 1's tree, runs FindDelta with the chosen ignore
            // options, and appends the result text to the subtitle.
            RepDeltaObject.AtomIgnore ignoreFlags;
            DalteRia.RowsetTreeDefNode rowsetTreeDefNode = null;

            switch (m_eWhat)
            {
                case ComparingWhatE.System:
                    rowsetTreeDefNode = m_deltaObj.Source1RowsetTree.RowsetTreeDef.FindNode("DeltaSys");
                    break;

                case ComparingWhatE.Section:
                    rowsetTreeDefNode = m_deltaObj.Source1RowsetTree.RowsetTreeDef.FindNode("DeltaSection");
                    break;

                case ComparingWhatE.Module:
                    rowsetTreeDefNode = m_deltaObj.Source1RowsetTree.RowsetTreeDef.FindNode("DeltaModule");
                    break;

                case ComparingWhatE.Program:
                    rowsetTreeDefNode = m_deltaObj.Source1RowsetTree.RowsetTreeDef.FindNode("DeltaProgram");
                    break;

                default:
                    // Reached only if m_eWhat holds a value outside the four levels.
                    throw new Exception("Unknown comparaison item");
            }

            /* Register the call back function to display the progress bar */
            m_deltaObj.ProgressEvent += new RepDeltaObject.delProgressEvent(m_deltaObj_ProgressEvent);

            // If the level's node is not found, FindDelta is skipped and m_iDeltaResult and
            // m_iDeltaDiffCount keep their earlier values.
            if (rowsetTreeDefNode != null)
            {
                // The ignore options combine as bit flags. Example: with case and empty lines
                // checked, the value is Case | EmptyLine.
                ignoreFlags = 0;

                if (cbIgnoreCase.Checked)
                    ignoreFlags |= RepDeltaObject.AtomIgnore.Case;

                if (cbIgnoreBlank.Checked)
                    ignoreFlags |= RepDeltaObject.AtomIgnore.Blank;

                if (cbIgnoreEmptyLine.Checked)
                    ignoreFlags |= RepDeltaObject.AtomIgnore.EmptyLine;

                try
                {
                    // The versions chosen in the two source controls are passed together with the
                    // ignore flags.
                    m_iDeltaResult = m_deltaObj.FindDelta(rowsetTreeDefNode, out m_iDeltaDiffCount, ctlSource1.Version, ctlSource2.Version, ignoreFlags);
                }
                catch
                {
                    // Delta not able to compare with one side CU
                    MessageBox.Show(m_app.GetAtomText("ErrCannotCompare", DalteRia.AtomType.ErrorMessage), m_app.GetAtomText("txtPrgTitle", DalteRia.AtomType.Message));
                    // 0 makes the result text below report an empty source.
                    m_iDeltaResult = 0;
                }
            }

            string strEnd;

            // Result text: 0 means an empty source and leaves the OK text unchanged; no
            // differences sets OK to the previous-step text; otherwise the count leads the message
            // and OK becomes View. Example: 3 differences appends " [3 " followed by the found
            // text and "]".
            if (m_iDeltaResult == 0)
                strEnd = m_strOneSourceIsEmpty;
            else
                if (m_iDeltaDiffCount == 0)
                {
                    strEnd = m_strNoDifference;
                    btnOK.Text = m_strBtnPrev;
                }
                else
                {
                    if (m_iDeltaDiffCount == 1)
                        strEnd = (m_iDeltaDiffCount + " " + m_strOneDifferenceFound);
                    else
                        strEnd = (m_iDeltaDiffCount + " " + m_strDifferencesFound);
                    btnOK.Text = m_strBtnView;
                }
            // The result is appended, not replaced; DisplayInitialStep restores the cached
            // subtitle afterwards.
            lblSubTitle.Text += " [" + strEnd + "]";
        }

        // Properly show the current running operation
        private void m_deltaObj_ProgressEvent(object sender, RepDeltaObject.ProgressEventArgs e)
        {
            // Maps the rowset definition being compared to a cached label; a null definition means
            // the comparison has finished.
            string strMsg,
                   strLeft = "";

            // Pumps messages on each callback, so the window repaints and a Cancel click can be
            // handled while FindDelta runs.
            System.Windows.Forms.Application.DoEvents();
            if (e.RowsetDef == null)
                strMsg = m_strDone;
            else
                switch (e.RowsetDef.Name.ToUpper())
                {
                    case "DELTATABLE":
                        // Only the table step gets the system prefix. Example: a count of 12 shows
                        // the items-compared text, then " 12 - ", then the system text and the
                        // tables text.
                        strLeft = m_strSystem + " ";
                        strMsg = m_strTables;
                        break;

                    case "DELTAFLD":
                        strMsg = m_strFields;
                        break;

                    // The module and program steps set a prefix but no message, so the label is
                    // not updated for them. strLeft is local and is not kept for later events.
                    case "DELTAMODULE":
                        strLeft = m_strModule + " " + e.Rowset.Fields["MODNAME"].Value + ": ";
                        strMsg = null;
                        break;

                    case "DELTAPROGRAM":
                        strLeft = m_strProgram + " " + e.Rowset.Fields["APPNAME"].Value + ": ";
                        strMsg = null;
                        break;

                    case "DELTAGRP":
                        strMsg = m_strRowsets;
                        break;

                    case "DELTACRD":
                        strMsg = m_strRowsetTrees;
                        break;

                    case "DELTAATOM":
                        strMsg = m_strAtoms;
                        break;

                    case "DELTAACTION":
                        strMsg = m_strActions;
                        break;

                    case "DELTABLOB":
                        strMsg = m_strBlobs;
                        break;

                    case "DELTAMENUITEM":
                        strMsg = m_strMenuItems;
                        break;

                    // Definitions not listed above leave the label unchanged.
                    default:
                        strMsg = null;
                        break;
                }

            if (strMsg != null)
            {
                lblSubTitle.Text =
                    m_strItemsCmp + " " + e.ActualCount + " - " + strLeft + strMsg;
            }

            // Stopping is left to the engine, which reads e.Cancel.
            if (m_bCancel)
                e.Cancel = true;
        }

        /// <summary>
        /// Copies source 1 into source 2 only while auto-select is on. The two flags tell
        /// CopyValues which levels to leave alone; sender is not used.
        /// </summary>
        private void ApplyChanges(object sender, bool bIgnoreSystem, bool bIgnoreSection)
        {
            if (cbAutoSelect.Checked)
            {
                ctlSource2.CopyValues(ctlSource1, bIgnoreSystem, bIgnoreSection);
            }
        }
  
        // Source 1 connection changed, fill in source 2 fields with source 1 fields
        private void OnConnectionChanged(object sender, EventArgs e)
        {
            // A connection change copies every level.
            ApplyChanges(sender, false, false);
        }

        private void OnSystemChanged(object sender, EventArgs e)
        {
            // Chaining Menu can be compared only when both sources name the same system; a
            // mismatch also unchecks it.
            checkBoxChainingMenu.Checked = (ctlSource1.SystemName == ctlSource2.SystemName);
            checkBoxChainingMenu.Enabled = (ctlSource1.SystemName == ctlSource2.SystemName);

            // Source 2 raises SystemChanged too, but only a source 1 change is copied, so edits
            // made on source 2 are not overwritten.
            if (sender == ctlSource1)
            {
                ApplyChanges(sender, false, false);
            }
        }

        private void OnSectionChanged(object sender, EventArgs e)
        {
            // A section change keeps source 2's system.
            ApplyChanges(sender, true, false);
        }

        private void OnModuleChanged(object sender, EventArgs e)
        {
            // Wired to both ProgramChanged and ModuleChanged of source 1; the system and section
            // on source 2 are kept.
            ApplyChanges(sender, true, true);
        }

        private void OnCopyInfo(object sender, EventArgs e)
        {
            // Both arrow buttons share this handler; sender gives the direction, and the copy runs
            // whether or not auto-select is on.
            if (sender == btnOneToTwo)
                ctlSource2.CopyValues(ctlSource1);
            else
                ctlSource1.CopyValues(ctlSource2);
        }

        /// <summary>
        /// Load parameters to windows
        /// </summary>
        /// <param name="helper"></param>
        /// <param name="node"></param>
        public void LoadState(UIConfigurationHelper helper, XmlNode node)
        {
            // Restores only version 1 data that has a System attribute, so a missing node or one
            // of another version keeps the designer defaults.
            string v = helper.GetNodeAttribute(node, "VERSION");
            if (v != null &&
                v == "1" &&
                helper.GetNodeAttribute(node, "System") != null)
            {
                // A level asked for by the caller wins over the saved one.
                if (!m_bSpecificItem)
                {
                    radioButtonSystem.Checked = helper.GetNodeAttribute(node, "System") == Boolean.TrueString;
                    radioButtonSection.Checked = helper.GetNodeAttribute(node, "Section") == Boolean.TrueString;
                    radioButtonProgram.Checked = helper.GetNodeAttribute(node, "Program") == Boolean.TrueString;
                    radioButtonModule.Checked = helper.GetNodeAttribute(node, "Module") == Boolean.TrueString;
                }

                checkBoxProtec.Checked = helper.GetNodeAttribute(node, "Protec") == Boolean.TrueString;

                // Each master checkbox is loaded before its children. Its handler overwrites the
                // children first, and their saved values then replace that; loading a child before
                // its master would lose the child's saved value.
                checkBoxComposantsSection.Checked = helper.GetNodeAttribute(node, "ComposantsSection") == Boolean.TrueString;
                checkBoxColumns.Checked = helper.GetNodeAttribute(node, "Columns") == Boolean.TrueString;
                checkBoxTables.Checked = helper.GetNodeAttribute(node, "Tables") == Boolean.TrueString;
                checkBoxFields.Checked = helper.GetNodeAttribute(node, "FieldDefs") == Boolean.TrueString;
                // Its handler also rewrites the program checkboxes and the module master, which
                // are both loaded after it.
                checkBoxProgramsModules.Checked = helper.GetNodeAttribute(node, "ProgramsModules") == Boolean.TrueString;	/* Visual Delta only */
                checkBoxChainingMenu.Checked = helper.GetNodeAttribute(node, "ChainingMenu") == Boolean.TrueString;	/* Visual Delta only */

                checkBoxMacros.Checked = helper.GetNodeAttribute(node, "Macros") == Boolean.TrueString;
                checkBoxPublicModules.Checked = helper.GetNodeAttribute(node, "PublicModules") == Boolean.TrueString;
                checkBoxGlobalModules.Checked = helper.GetNodeAttribute(node, "GlobalModules") == Boolean.TrueString;

                checkBoxComposantsModule.Checked = helper.GetNodeAttribute(node, "ComposantsModule") == Boolean.TrueString;
                checkBoxRowsets.Checked = helper.GetNodeAttribute(node, "RowsetDefs") == Boolean.TrueString;
                checkBoxRowsetTrees.Checked = helper.GetNodeAttribute(node, "RowsetTreeDefs") == Boolean.TrueString;
                checkBoxBlobs.Checked = helper.GetNodeAttribute(node, "Blobs") == Boolean.TrueString;
                checkBoxHtmlFiles.Checked = helper.GetNodeAttribute(node, "HtmlFiles") == Boolean.TrueString;
                checkBoxForms.Checked = helper.GetNodeAttribute(node, "Forms") == Boolean.TrueString;	/* Visual Delta only */
                checkBoxActions.Checked = helper.GetNodeAttribute(node, "Actions") == Boolean.TrueString;	/* Visual Delta only */
                checkBoxMenus.Checked = helper.GetNodeAttribute(node, "Menus") == Boolean.TrueString;	/* Visual Delta only */
                // The Atoms master is loaded before the five atom checkboxes, for the same reason.
                checkBoxAtoms.Checked = helper.GetNodeAttribute(node, "Atoms") == Boolean.TrueString;
                checkBoxErrorMessages.Checked = helper.GetNodeAttribute(node, "ErrorMessages") == Boolean.TrueString;
                checkBoxGeneralMessages.Checked = helper.GetNodeAttribute(node, "GeneralMessages") == Boolean.TrueString;
                checkBoxSQLCommands.Checked = helper.GetNodeAttribute(node, "SQLCommands") == Boolean.TrueString;
                checkBoxScripts.Checked = helper.GetNodeAttribute(node, "Scripts") == Boolean.TrueString;
                checkBoxMetaScripts.Checked = helper.GetNodeAttribute(node, "MetaScripts") == Boolean.TrueString;

                cbIgnoreCase.Checked = helper.GetNodeAttribute(node, "AtomIgnoreCase") == Boolean.TrueString;
                cbIgnoreBlank.Checked = helper.GetNodeAttribute(node, "AtomIgnoreBlank") == Boolean.TrueString;
                cbIgnoreEmptyLine.Checked = helper.GetNodeAttribute(node, "AtomIgnoreEmptyLine") == Boolean.TrueString;

                cbAutoSelect.Checked = helper.GetNodeAttribute(node, "AutoSelect") == Boolean.TrueString;
            }
        }

        /// <summary>
        /// Save patameters to windows state
        /// </summary>
        /// <param name="helper"></param>
        /// <param name="node"></param>
        public void SaveState(UIConfigurationHelper helper, XmlNode node)
        {
            // Values are written with bool.ToString, giving "True" or "False", which LoadState
            // compares with Boolean.TrueString.
            helper.SetNodeAttribute(node, "VERSION", "1");

            helper.SetNodeAttribute(node, "System", radioButtonSystem.Checked.ToString());
            helper.SetNodeAttribute(node, "Section", radioButtonSection.Checked.ToString());
            helper.SetNodeAttribute(node, "Program", radioButtonProgram.Checked.ToString());
            helper.SetNodeAttribute(node, "Module", radioButtonModule.Checked.ToString());

            helper.SetNodeAttribute(node, "Protec", checkBoxProtec.Checked.ToString());

            helper.SetNodeAttribute(node, "ComposantsSection", checkBoxComposantsSection.Checked.ToString());
            helper.SetNodeAttribute(node, "Columns", checkBoxColumns.Checked.ToString());
            helper.SetNodeAttribute(node, "Tables", checkBoxTables.Checked.ToString());
            helper.SetNodeAttribute(node, "FieldDefs", checkBoxFields.Checked.ToString());
            helper.SetNodeAttribute(node, "ProgramsModules", checkBoxProgramsModules.Checked.ToString());
            helper.SetNodeAttribute(node, "ChainingMenu", checkBoxChainingMenu.Checked.ToString());

            helper.SetNodeAttribute(node, "Macros", checkBoxMacros.Checked.ToString());
            helper.SetNodeAttribute(node, "PublicModules", checkBoxPublicModules.Checked.ToString());
            helper.SetNodeAttribute(node, "GlobalModules", checkBoxGlobalModules.Checked.ToString());

            helper.SetNodeAttribute(node, "ComposantsModule", checkBoxComposantsModule.Checked.ToString());
            helper.SetNodeAttribute(node, "RowsetDefs", checkBoxRowsets.Checked.ToString());
            helper.SetNodeAttribute(node, "RowsetTreeDefs", checkBoxRowsetTrees.Checked.ToString());
            helper.SetNodeAttribute(node, "Blobs", checkBoxBlobs.Checked.ToString());
            helper.SetNodeAttribute(node, "HtmlFiles", checkBoxHtmlFiles.Checked.ToString());
            helper.SetNodeAttribute(node, "Forms", checkBoxForms.Checked.ToString());
            helper.SetNodeAttribute(node, "Actions", checkBoxActions.Checked.ToString());
            helper.SetNodeAttribute(node, "Menus", checkBoxMenus.Checked.ToString());
            helper.SetNodeAttribute(node, "Atoms", checkBoxAtoms.Checked.ToString());
            helper.SetNodeAttribute(node, "ErrorMessages", checkBoxErrorMessages.Checked.ToString());
            helper.SetNodeAttribute(node, "GeneralMessages", checkBoxGeneralMessages.Checked.ToString());
            helper.SetNodeAttribute(node, "SQLCommands", checkBoxSQLCommands.Checked.ToString());
            helper.SetNodeAttribute(node, "Scripts", checkBoxScripts.Checked.ToString());
            helper.SetNodeAttribute(node, "MetaScripts", checkBoxMetaScripts.Checked.ToString());

            helper.SetNodeAttribute(node, "AtomIgnoreCase", cbIgnoreCase.Checked.ToString());
            helper.SetNodeAttribute(node, "AtomIgnoreBlank", cbIgnoreBlank.Checked.ToString());
            helper.SetNodeAttribute(node, "AtomIgnoreEmptyLine", cbIgnoreEmptyLine.Checked.ToString());

            helper.SetNodeAttribute(node, "AutoSelect", cbAutoSelect.Checked.ToString());
        }

        private void OnAutoSelectChanged(object sender, EventArgs e)
        {
            // The checked and unchecked images come from two hidden picture boxes that only hold
            // images.
            cbAutoSelect.Image = cbAutoSelect.Checked ? pbCheckedAutoSelect.Image : pbUncheckedAutoSelect.Image;
        }

        #endregion

        /// <summary>
        /// Builds a temporary store under the given name and imports a system file into it. The
        /// name is registered in m_hashNewConn, so the store is deleted when the dialog closes, and
        /// the connection is closed before returning whether or not the import succeeded.
        /// </summary>
        public bool CreateVirtualConnectionFromSysFile(string strFileName, string strConnectionName)
        {
            Connection connNew = null;

            bool bRet = CreateConnectionDBRepository(strConnectionName, out connNew);
            if (bRet)
            {
                bRet = connNew.ImportSystem(strFileName, Commit.COMMIT_YES, Replace.Ask, Rep.REP_NULL) == ReturnCode.SQL_SUCCESS;
                connNew.Close();
            }

            return bRet;
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Container for the error provider and the tooltip; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Left source selector. Its connection, system, section, program and module events drive
        /// the auto-select copying.
        /// </summary>
        private ctlSourceSelection ctlSource1;
        /// <summary>
        /// Right source selector; only its SystemChanged event is wired.
        /// </summary>
        private ctlSourceSelection ctlSource2;
        private System.Windows.Forms.GroupBox groupBoxComposantsSection;
        private System.Windows.Forms.CheckBox checkBoxProtec;
        private System.Windows.Forms.CheckBox checkBoxChainingMenu;
        private System.Windows.Forms.CheckBox checkBoxProgramsModules;
        private System.Windows.Forms.CheckBox checkBoxColumns;
        private System.Windows.Forms.CheckBox checkBoxFields;
        private System.Windows.Forms.CheckBox checkBoxTables;
        private System.Windows.Forms.GroupBox groupBoxComposantsProgram;
        private System.Windows.Forms.CheckBox checkBoxGlobalModules;
        private System.Windows.Forms.CheckBox checkBoxPublicModules;
        private System.Windows.Forms.GroupBox groupBoxComposantsModule;
        private System.Windows.Forms.CheckBox checkBoxErrorMessages;
        private System.Windows.Forms.CheckBox checkBoxMetaScripts;
        private System.Windows.Forms.CheckBox checkBoxMenus;
        private System.Windows.Forms.CheckBox checkBoxGeneralMessages;
        private System.Windows.Forms.CheckBox checkBoxActions;
        private System.Windows.Forms.CheckBox checkBoxScripts;
        private System.Windows.Forms.CheckBox checkBoxForms;
        private System.Windows.Forms.CheckBox checkBoxSQLCommands;
        private System.Windows.Forms.CheckBox checkBoxAtoms;
        private System.Windows.Forms.CheckBox checkBoxBlobs;
        private System.Windows.Forms.CheckBox checkBoxHtmlFiles;
        private System.Windows.Forms.CheckBox checkBoxRowsetTrees;
        private System.Windows.Forms.CheckBox checkBoxRowsets;
        private System.Windows.Forms.GroupBox gbxAtomes;
        private System.Windows.Forms.GroupBox groupBoxComposantsSystem;
        private System.Windows.Forms.Button btnOneToTwo;
        private System.Windows.Forms.Button btnTwoToOne;
        private System.Windows.Forms.Panel pnlHeader;
        private System.Windows.Forms.Label lblSubTitle;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.PictureBox pbIcon;
        private System.Windows.Forms.Panel panelButtons;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Panel pnlButtonBright3d;
        private System.Windows.Forms.Panel pnlButtonDark3d;
        private System.Windows.Forms.GroupBox gbxItemToCmpSelection;
        private System.Windows.Forms.RadioButton radioButtonModule;
        private System.Windows.Forms.RadioButton radioButtonProgram;
        private System.Windows.Forms.RadioButton radioButtonSection;
        private System.Windows.Forms.RadioButton radioButtonSystem;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.Panel pnlHeaderDark3D;
        private System.Windows.Forms.Panel pnlHeaderBright3D;
        /// <summary>
        /// Its text switches between the OK, View and previous-step labels cached by TranslateText.
        /// </summary>
        public System.Windows.Forms.Button btnOK;
        /// <summary>
        /// Full-size picture shown during and after a run; OnOK reads its Visible flag as the
        /// two-state switch.
        /// </summary>
        private System.Windows.Forms.PictureBox pbProgress;
        /// <summary>
        /// Hidden picture box that holds the image shown on pbProgress once a run ends.
        /// </summary>
        private System.Windows.Forms.PictureBox pbDone;
        private System.Windows.Forms.CheckBox checkBoxComposantsSection;
        private System.Windows.Forms.CheckBox checkBoxComposantsModule;
        private System.Windows.Forms.CheckBox checkBoxMacros;
        /// <summary>
        /// Hidden picture box that holds the image shown on pbProgress while a run is going.
        /// </summary>
        private System.Windows.Forms.PictureBox pbProgressing;
        private System.Windows.Forms.GroupBox gbxIgnore;
        private System.Windows.Forms.CheckBox cbIgnoreEmptyLine;
        private System.Windows.Forms.CheckBox cbIgnoreBlank;
        private System.Windows.Forms.CheckBox cbIgnoreCase;
        private System.Windows.Forms.CheckBox cbAutoSelect;
        private System.Windows.Forms.PictureBox pbUncheckedAutoSelect;
        private System.Windows.Forms.PictureBox pbCheckedAutoSelect;
        private System.Windows.Forms.ToolTip toolTip1;

        /// <summary>
        /// Designer layout: system, section, program and module component groups with most
        /// component checkboxes checked (Global Modules hidden and unchecked, ignore options
        /// unchecked), four level radio buttons with System checked, the two source selectors, the
        /// copy and auto-select buttons, and the header and button bar. pbProgress is added first,
        /// so it sits in front and fills the remaining client area.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDeltaParameters));
            this.groupBoxComposantsSection = new System.Windows.Forms.GroupBox();
            this.checkBoxComposantsSection = new System.Windows.Forms.CheckBox();
            this.checkBoxChainingMenu = new System.Windows.Forms.CheckBox();
            this.checkBoxProgramsModules = new System.Windows.Forms.CheckBox();
            this.checkBoxColumns = new System.Windows.Forms.CheckBox();
            this.checkBoxFields = new System.Windows.Forms.CheckBox();
            this.checkBoxTables = new System.Windows.Forms.CheckBox();
            this.checkBoxProtec = new System.Windows.Forms.CheckBox();
            this.groupBoxComposantsProgram = new System.Windows.Forms.GroupBox();
            this.checkBoxMacros = new System.Windows.Forms.CheckBox();
            this.checkBoxGlobalModules = new System.Windows.Forms.CheckBox();
            this.checkBoxPublicModules = new System.Windows.Forms.CheckBox();
            this.groupBoxComposantsModule = new System.Windows.Forms.GroupBox();
            this.gbxAtomes = new System.Windows.Forms.GroupBox();
            this.gbxIgnore = new System.Windows.Forms.GroupBox();
            this.cbIgnoreEmptyLine = new System.Windows.Forms.CheckBox();
            this.cbIgnoreBlank = new System.Windows.Forms.CheckBox();
            this.cbIgnoreCase = new System.Windows.Forms.CheckBox();
            this.checkBoxAtoms = new System.Windows.Forms.CheckBox();
            this.checkBoxErrorMessages = new System.Windows.Forms.CheckBox();
            this.checkBoxSQLCommands = new System.Windows.Forms.CheckBox();
            this.checkBoxMetaScripts = new System.Windows.Forms.CheckBox();
            this.checkBoxScripts = new System.Windows.Forms.CheckBox();
            this.checkBoxGeneralMessages = new System.Windows.Forms.CheckBox();
            this.checkBoxComposantsModule = new System.Windows.Forms.CheckBox();
            this.checkBoxMenus = new System.Windows.Forms.CheckBox();
            this.checkBoxActions = new System.Windows.Forms.CheckBox();
            this.checkBoxForms = new System.Windows.Forms.CheckBox();
            this.checkBoxBlobs = new System.Windows.Forms.CheckBox();
            this.checkBoxHtmlFiles = new System.Windows.Forms.CheckBox();
            this.checkBoxRowsetTrees = new System.Windows.Forms.CheckBox();
            this.checkBoxRowsets = new System.Windows.Forms.CheckBox();
            this.groupBoxComposantsSystem = new System.Windows.Forms.GroupBox();
            this.btnOneToTwo = new System.Windows.Forms.Button();
            this.btnTwoToOne = new System.Windows.Forms.Button();
            this.pnlHeader = new System.Windows.Forms.Panel();
            this.pnlHeaderDark3D = new System.Windows.Forms.Panel();
            this.pnlHeaderBright3D = new System.Windows.Forms.Panel();
            this.pbIcon = new System.Windows.Forms.PictureBox();
            this.lblSubTitle = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.pbUncheckedAutoSelect = new System.Windows.Forms.PictureBox();
            this.pbCheckedAutoSelect = new System.Windows.Forms.PictureBox();
            this.pbProgressing = new System.Windows.Forms.PictureBox();
            this.pbDone = new System.Windows.Forms.PictureBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.pnlButtonBright3d = new System.Windows.Forms.Panel();
            this.pnlButtonDark3d = new System.Windows.Forms.Panel();
            this.gbxItemToCmpSelection = new System.Windows.Forms.GroupBox();
            this.radioButtonModule = new System.Windows.Forms.RadioButton();
            this.radioButtonProgram = new System.Windows.Forms.RadioButton();
            this.radioButtonSection = new System.Windows.Forms.RadioButton();
            this.radioButtonSystem = new System.Windows.Forms.RadioButton();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.pbProgress = new System.Windows.Forms.PictureBox();
            this.cbAutoSelect = new System.Windows.Forms.CheckBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.ctlSource2 = new ctlSourceSelection();
            this.ctlSource1 = new ctlSourceSelection();
            this.groupBoxComposantsSection.SuspendLayout();
            this.groupBoxComposantsProgram.SuspendLayout();
            this.groupBoxComposantsModule.SuspendLayout();
            this.gbxAtomes.SuspendLayout();
            this.gbxIgnore.SuspendLayout();
            this.groupBoxComposantsSystem.SuspendLayout();
            this.pnlHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbIcon)).BeginInit();
            this.panelButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbUncheckedAutoSelect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbCheckedAutoSelect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbProgressing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbDone)).BeginInit();
            this.gbxItemToCmpSelection.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbProgress)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxComposantsSection
            // 
            this.groupBoxComposantsSection.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBoxComposantsSection.Controls.Add(this.checkBoxComposantsSection);
            this.groupBoxComposantsSection.Controls.Add(this.checkBoxChainingMenu);
            this.groupBoxComposantsSection.Controls.Add(this.checkBoxProgramsModules);
            this.groupBoxComposantsSection.Controls.Add(this.checkBoxColumns);
            this.groupBoxComposantsSection.Controls.Add(this.checkBoxFields);
            this.groupBoxComposantsSection.Controls.Add(this.checkBoxTables);
            this.groupBoxComposantsSection.Location = new System.Drawing.Point(167, 285);
            this.groupBoxComposantsSection.Name = "groupBoxComposantsSection";
            this.groupBoxComposantsSection.Size = new System.Drawing.Size(151, 151);
            this.groupBoxComposantsSection.TabIndex = 8;
            this.groupBoxComposantsSection.TabStop = false;
            this.groupBoxComposantsSection.Text = "Composants Section";
            // 
            // checkBoxComposantsSection
            // 
            this.checkBoxComposantsSection.AutoSize = true;
            this.checkBoxComposantsSection.Checked = true;
            this.checkBoxComposantsSection.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxComposantsSection.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(70)))), ((int)(((byte)(213)))));
            this.checkBoxComposantsSection.Location = new System.Drawing.Point(6, -1);
            this.checkBoxComposantsSection.Name = "checkBoxComposantsSection";
            this.checkBoxComposantsSection.Size = new System.Drawing.Size(123, 17);
            this.checkBoxComposantsSection.TabIndex = 0;
            this.checkBoxComposantsSection.Text = "Composants Section";
            this.checkBoxComposantsSection.UseVisualStyleBackColor = true;
            this.checkBoxComposantsSection.CheckedChanged += new System.EventHandler(this.checkBoxComposantsSection_CheckedChanged);
            // 
            // checkBoxChainingMenu
            // 
            this.checkBoxChainingMenu.Checked = true;
            this.checkBoxChainingMenu.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxChainingMenu.Location = new System.Drawing.Point(6, 88);
            this.checkBoxChainingMenu.Name = "checkBoxChainingMenu";
            this.checkBoxChainingMenu.Size = new System.Drawing.Size(139, 17);
            this.checkBoxChainingMenu.TabIndex = 5;
            this.checkBoxChainingMenu.Text = "Chaining Menu";
            this.checkBoxChainingMenu.UseVisualStyleBackColor = true;
            // 
            // checkBoxProgramsModules
            // 
            this.checkBoxProgramsModules.Checked = true;
            this.checkBoxProgramsModules.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxProgramsModules.Location = new System.Drawing.Point(6, 71);
            this.checkBoxProgramsModules.Name = "checkBoxProgramsModules";
            this.checkBoxProgramsModules.Size = new System.Drawing.Size(143, 17);
            this.checkBoxProgramsModules.TabIndex = 4;
            this.checkBoxProgramsModules.Text = "Programs and Modules";
            this.checkBoxProgramsModules.UseVisualStyleBackColor = true;
            this.checkBoxProgramsModules.CheckedChanged += new System.EventHandler(this.OnProgramsAndModulesChanged);
            // 
            // checkBoxColumns
            // 
            this.checkBoxColumns.Checked = true;
            this.checkBoxColumns.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxColumns.Location = new System.Drawing.Point(6, 20);
            this.checkBoxColumns.Name = "checkBoxColumns";
            this.checkBoxColumns.Size = new System.Drawing.Size(139, 17);
            this.checkBoxColumns.TabIndex = 1;
            this.checkBoxColumns.Text = "Columns";
            this.checkBoxColumns.UseVisualStyleBackColor = true;
            // 
            // checkBoxFields
            // 
            this.checkBoxFields.Checked = true;
            this.checkBoxFields.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxFields.Location = new System.Drawing.Point(6, 54);
            this.checkBoxFields.Name = "checkBoxFields";
            this.checkBoxFields.Size = new System.Drawing.Size(139, 17);
            this.checkBoxFields.TabIndex = 3;
            this.checkBoxFields.Text = "FieldDefs";
            this.checkBoxFields.UseVisualStyleBackColor = true;
            // 
            // checkBoxTables
            // 
            this.checkBoxTables.Checked = true;
            this.checkBoxTables.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxTables.Location = new System.Drawing.Point(6, 37);
            this.checkBoxTables.Name = "checkBoxTables";
            this.checkBoxTables.Size = new System.Drawing.Size(139, 17);
            this.checkBoxTables.TabIndex = 2;
            this.checkBoxTables.Text = "Tables";
            this.checkBoxTables.UseVisualStyleBackColor = true;
            // 
            // checkBoxProtec
            // 
            this.checkBoxProtec.Checked = true;
            this.checkBoxProtec.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxProtec.Location = new System.Drawing.Point(6, 20);
            this.checkBoxProtec.Name = "checkBoxProtec";
            this.checkBoxProtec.Size = new System.Drawing.Size(141, 17);
            this.checkBoxProtec.TabIndex = 0;
            this.checkBoxProtec.Text = "Security System";
            this.checkBoxProtec.UseVisualStyleBackColor = true;
            // 
            // groupBoxComposantsProgram
            // 
            this.groupBoxComposantsProgram.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBoxComposantsProgram.Controls.Add(this.checkBoxMacros);
            this.groupBoxComposantsProgram.Controls.Add(this.checkBoxGlobalModules);
            this.groupBoxComposantsProgram.Controls.Add(this.checkBoxPublicModules);
            this.groupBoxComposantsProgram.Location = new System.Drawing.Point(325, 285);
            this.groupBoxComposantsProgram.Name = "groupBoxComposantsProgram";
            this.groupBoxComposantsProgram.Size = new System.Drawing.Size(151, 151);
            this.groupBoxComposantsProgram.TabIndex = 9;
            this.groupBoxComposantsProgram.TabStop = false;
            this.groupBoxComposantsProgram.Text = "Composants Program";
            // 
            // checkBoxMacros
            // 
            this.checkBoxMacros.Checked = true;
            this.checkBoxMacros.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxMacros.Location = new System.Drawing.Point(6, 20);
            this.checkBoxMacros.Name = "checkBoxMacros";
            this.checkBoxMacros.Size = new System.Drawing.Size(116, 17);
            this.checkBoxMacros.TabIndex = 0;
            this.checkBoxMacros.Text = "Macros";
            this.checkBoxMacros.UseVisualStyleBackColor = true;
            // 
            // checkBoxGlobalModules
            // 
            this.checkBoxGlobalModules.Location = new System.Drawing.Point(6, 54);
            this.checkBoxGlobalModules.Name = "checkBoxGlobalModules";
            this.checkBoxGlobalModules.Size = new System.Drawing.Size(116, 17);
            this.checkBoxGlobalModules.TabIndex = 2;
            this.checkBoxGlobalModules.Text = "Global Modules";
            this.checkBoxGlobalModules.UseVisualStyleBackColor = true;
            this.checkBoxGlobalModules.Visible = false;
            // 
            // checkBoxPublicModules
            // 
            this.checkBoxPublicModules.Checked = true;
            this.checkBoxPublicModules.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxPublicModules.Location = new System.Drawing.Point(6, 37);
            this.checkBoxPublicModules.Name = "checkBoxPublicModules";
            this.checkBoxPublicModules.Size = new System.Drawing.Size(116, 17);
            this.checkBoxPublicModules.TabIndex = 1;
            this.checkBoxPublicModules.Text = "Public Modules";
            this.checkBoxPublicModules.UseVisualStyleBackColor = true;
            // 
            // groupBoxComposantsModule
            // 
            this.groupBoxComposantsModule.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxComposantsModule.Controls.Add(this.gbxAtomes);
            this.groupBoxComposantsModule.Controls.Add(this.checkBoxComposantsModule);
            this.groupBoxComposantsModule.Controls.Add(this.checkBoxMenus);
            this.groupBoxComposantsModule.Controls.Add(this.checkBoxActions);
            this.groupBoxComposantsModule.Controls.Add(this.checkBoxForms);
            this.groupBoxComposantsModule.Controls.Add(this.checkBoxBlobs);
            this.groupBoxComposantsModule.Controls.Add(this.checkBoxHtmlFiles);
            this.groupBoxComposantsModule.Controls.Add(this.checkBoxRowsetTrees);
            this.groupBoxComposantsModule.Controls.Add(this.checkBoxRowsets);
            this.groupBoxComposantsModule.Location = new System.Drawing.Point(482, 284);
            this.groupBoxComposantsModule.Name = "groupBoxComposantsModule";
            this.groupBoxComposantsModule.Size = new System.Drawing.Size(343, 152);
            this.groupBoxComposantsModule.TabIndex = 10;
            this.groupBoxComposantsModule.TabStop = false;
            this.groupBoxComposantsModule.Text = "Composants Module";
            // 
            // gbxAtomes
            // 
            this.gbxAtomes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.gbxAtomes.Controls.Add(this.gbxIgnore);
            this.gbxAtomes.Controls.Add(this.checkBoxAtoms);
            this.gbxAtomes.Controls.Add(this.checkBoxErrorMessages);
            this.gbxAtomes.Controls.Add(this.checkBoxSQLCommands);
            this.gbxAtomes.Controls.Add(this.checkBoxMetaScripts);
            this.gbxAtomes.Controls.Add(this.checkBoxScripts);
            this.gbxAtomes.Controls.Add(this.checkBoxGeneralMessages);
            this.gbxAtomes.Location = new System.Drawing.Point(111, 20);
            this.gbxAtomes.Name = "gbxAtomes";
            this.gbxAtomes.Size = new System.Drawing.Size(226, 126);
            this.gbxAtomes.TabIndex = 8;
            this.gbxAtomes.TabStop = false;
            // 
            // gbxIgnore
            // 
            this.gbxIgnore.Controls.Add(this.cbIgnoreEmptyLine);
            this.gbxIgnore.Controls.Add(this.cbIgnoreBlank);
            this.gbxIgnore.Controls.Add(this.cbIgnoreCase);
            this.gbxIgnore.Location = new System.Drawing.Point(128, 43);
            this.gbxIgnore.Name = "gbxIgnore";
            this.gbxIgnore.Size = new System.Drawing.Size(92, 70);
            this.gbxIgnore.TabIndex = 6;
            this.gbxIgnore.TabStop = false;
            this.gbxIgnore.Text = "Ignore";
            // 
            // cbIgnoreEmptyLine
            // 
            this.cbIgnoreEmptyLine.Location = new System.Drawing.Point(6, 49);
            this.cbIgnoreEmptyLine.Name = "cbIgnoreEmptyLine";
            this.cbIgnoreEmptyLine.Size = new System.Drawing.Size(85, 19);
            this.cbIgnoreEmptyLine.TabIndex = 2;
            this.cbIgnoreEmptyLine.Text = "Empty lines";
            this.cbIgnoreEmptyLine.UseVisualStyleBackColor = true;
            // 
            // cbIgnoreBlank
            // 
            this.cbIgnoreBlank.Location = new System.Drawing.Point(6, 33);
            this.cbIgnoreBlank.Name = "cbIgnoreBlank";
            this.cbIgnoreBlank.Size = new System.Drawing.Size(68, 17);
            this.cbIgnoreBlank.TabIndex = 1;
            this.cbIgnoreBlank.Text = "Blanks";
            this.cbIgnoreBlank.UseVisualStyleBackColor = true;
            // 
            // cbIgnoreCase
            // 
            this.cbIgnoreCase.Location = new System.Drawing.Point(6, 16);
            this.cbIgnoreCase.Name = "cbIgnoreCase";
            this.cbIgnoreCase.Size = new System.Drawing.Size(58, 17);
            this.cbIgnoreCase.TabIndex = 0;
            this.cbIgnoreCase.Text = "Casse";
            this.cbIgnoreCase.UseVisualStyleBackColor = true;
            // 
            // checkBoxAtoms
            // 
            this.checkBoxAtoms.AutoSize = true;
            this.checkBoxAtoms.Checked = true;
            this.checkBoxAtoms.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxAtoms.Location = new System.Drawing.Point(9, 0);
            this.checkBoxAtoms.Name = "checkBoxAtoms";
            this.checkBoxAtoms.Size = new System.Drawing.Size(56, 17);
            this.checkBoxAtoms.TabIndex = 0;
            this.checkBoxAtoms.Text = "Atoms";
            this.checkBoxAtoms.UseVisualStyleBackColor = true;
            this.checkBoxAtoms.CheckedChanged += new System.EventHandler(this.checkBoxAtoms_CheckedChanged);
            // 
            // checkBoxErrorMessages
            // 
            this.checkBoxErrorMessages.Checked = true;
            this.checkBoxErrorMessages.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxErrorMessages.Location = new System.Drawing.Point(9, 20);
            this.checkBoxErrorMessages.Name = "checkBoxErrorMessages";
            this.checkBoxErrorMessages.Size = new System.Drawing.Size(129, 17);
            this.checkBoxErrorMessages.TabIndex = 1;
            this.checkBoxErrorMessages.Text = "Error Messages";
            this.checkBoxErrorMessages.UseVisualStyleBackColor = true;
            // 
            // checkBoxSQLCommands
            // 
            this.checkBoxSQLCommands.Checked = true;
            this.checkBoxSQLCommands.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxSQLCommands.Location = new System.Drawing.Point(9, 54);
            this.checkBoxSQLCommands.Name = "checkBoxSQLCommands";
            this.checkBoxSQLCommands.Size = new System.Drawing.Size(129, 17);
            this.checkBoxSQLCommands.TabIndex = 3;
            this.checkBoxSQLCommands.Text = "SQL Commands";
            this.checkBoxSQLCommands.UseVisualStyleBackColor = true;
            // 
            // checkBoxMetaScripts
            // 
            this.checkBoxMetaScripts.Checked = true;
            this.checkBoxMetaScripts.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxMetaScripts.Location = new System.Drawing.Point(9, 88);
            this.checkBoxMetaScripts.Name = "checkBoxMetaScripts";
            this.checkBoxMetaScripts.Size = new System.Drawing.Size(129, 17);
            this.checkBoxMetaScripts.TabIndex = 5;
            this.checkBoxMetaScripts.Text = "Meta-Scripts";
            this.checkBoxMetaScripts.UseVisualStyleBackColor = true;
            // 
            // checkBoxScripts
            // 
            this.checkBoxScripts.Checked = true;
            this.checkBoxScripts.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxScripts.Location = new System.Drawing.Point(9, 71);
            this.checkBoxScripts.Name = "checkBoxScripts";
            this.checkBoxScripts.Size = new System.Drawing.Size(129, 17);
            this.checkBoxScripts.TabIndex = 4;
            this.checkBoxScripts.Text = "Scripts";
            this.checkBoxScripts.UseVisualStyleBackColor = true;
            // 
            // checkBoxGeneralMessages
            // 
            this.checkBoxGeneralMessages.Checked = true;
            this.checkBoxGeneralMessages.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxGeneralMessages.Location = new System.Drawing.Point(9, 37);
            this.checkBoxGeneralMessages.Name = "checkBoxGeneralMessages";
            this.checkBoxGeneralMessages.Size = new System.Drawing.Size(129, 17);
            this.checkBoxGeneralMessages.TabIndex = 2;
            this.checkBoxGeneralMessages.Text = "General Messages";
            this.checkBoxGeneralMessages.UseVisualStyleBackColor = true;
            // 
            // checkBoxComposantsModule
            // 
            this.checkBoxComposantsModule.AutoSize = true;
            this.checkBoxComposantsModule.Checked = true;
            this.checkBoxComposantsModule.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxComposantsModule.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(70)))), ((int)(((byte)(213)))));
            this.checkBoxComposantsModule.Location = new System.Drawing.Point(6, 1);
            this.checkBoxComposantsModule.Name = "checkBoxComposantsModule";
            this.checkBoxComposantsModule.Size = new System.Drawing.Size(122, 17);
            this.checkBoxComposantsModule.TabIndex = 0;
            this.checkBoxComposantsModule.Text = "Composants Module";
            this.checkBoxComposantsModule.UseVisualStyleBackColor = true;
            this.checkBoxComposantsModule.CheckedChanged += new System.EventHandler(this.checkBoxComposantsModule_CheckedChanged);
            // 
            // checkBoxMenus
            // 
            this.checkBoxMenus.Checked = true;
            this.checkBoxMenus.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxMenus.Location = new System.Drawing.Point(6, 123);
            this.checkBoxMenus.Name = "checkBoxMenus";
            this.checkBoxMenus.Size = new System.Drawing.Size(99, 17);
            this.checkBoxMenus.TabIndex = 7;
            this.checkBoxMenus.Text = "Menus";
            this.checkBoxMenus.UseVisualStyleBackColor = true;
            // 
            // checkBoxActions
            // 
            this.checkBoxActions.Checked = true;
            this.checkBoxActions.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxActions.Location = new System.Drawing.Point(6, 106);
            this.checkBoxActions.Name = "checkBoxActions";
            this.checkBoxActions.Size = new System.Drawing.Size(90, 17);
            this.checkBoxActions.TabIndex = 6;
            this.checkBoxActions.Text = "Actions";
            this.checkBoxActions.UseVisualStyleBackColor = true;
            // 
            // checkBoxForms
            // 
            this.checkBoxForms.Checked = true;
            this.checkBoxForms.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxForms.Location = new System.Drawing.Point(6, 89);
            this.checkBoxForms.Name = "checkBoxForms";
            this.checkBoxForms.Size = new System.Drawing.Size(99, 17);
            this.checkBoxForms.TabIndex = 5;
            this.checkBoxForms.Text = "Forms";
            this.checkBoxForms.UseVisualStyleBackColor = true;
            // 
            // checkBoxBlobs
            // 
            this.checkBoxBlobs.Checked = true;
            this.checkBoxBlobs.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxBlobs.Location = new System.Drawing.Point(6, 55);
            this.checkBoxBlobs.Name = "checkBoxBlobs";
            this.checkBoxBlobs.Size = new System.Drawing.Size(99, 17);
            this.checkBoxBlobs.TabIndex = 3;
            this.checkBoxBlobs.Text = "Blobs";
            this.checkBoxBlobs.UseVisualStyleBackColor = true;
            // 
            // checkBoxHtmlFiles
            // 
            this.checkBoxHtmlFiles.Checked = true;
            this.checkBoxHtmlFiles.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxHtmlFiles.Location = new System.Drawing.Point(6, 72);
            this.checkBoxHtmlFiles.Name = "checkBoxHtmlFiles";
            this.checkBoxHtmlFiles.Size = new System.Drawing.Size(99, 17);
            this.checkBoxHtmlFiles.TabIndex = 4;
            this.checkBoxHtmlFiles.Text = "Html Files";
            this.checkBoxHtmlFiles.UseVisualStyleBackColor = true;
            // 
            // checkBoxRowsetTrees
            // 
            this.checkBoxRowsetTrees.Checked = true;
            this.checkBoxRowsetTrees.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxRowsetTrees.Location = new System.Drawing.Point(6, 38);
            this.checkBoxRowsetTrees.Name = "checkBoxRowsetTrees";
            this.checkBoxRowsetTrees.Size = new System.Drawing.Size(108, 17);
            this.checkBoxRowsetTrees.TabIndex = 2;
            this.checkBoxRowsetTrees.Text = "RowsetTreeDefs";
            this.checkBoxRowsetTrees.UseVisualStyleBackColor = true;
            // 
            // checkBoxRowsets
            // 
            this.checkBoxRowsets.Checked = true;
            this.checkBoxRowsets.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxRowsets.Location = new System.Drawing.Point(6, 21);
            this.checkBoxRowsets.Name = "checkBoxRowsets";
            this.checkBoxRowsets.Size = new System.Drawing.Size(99, 17);
            this.checkBoxRowsets.TabIndex = 1;
            this.checkBoxRowsets.Text = "RowsetDefs";
            this.checkBoxRowsets.UseVisualStyleBackColor = true;
            // 
            // groupBoxComposantsSystem
            // 
            this.groupBoxComposantsSystem.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBoxComposantsSystem.Controls.Add(this.checkBoxProtec);
            this.groupBoxComposantsSystem.Location = new System.Drawing.Point(10, 284);
            this.groupBoxComposantsSystem.Name = "groupBoxComposantsSystem";
            this.groupBoxComposantsSystem.Size = new System.Drawing.Size(151, 151);
            this.groupBoxComposantsSystem.TabIndex = 7;
            this.groupBoxComposantsSystem.TabStop = false;
            this.groupBoxComposantsSystem.Text = "Composants Système";
            // 
            // btnOneToTwo
            // 
            this.btnOneToTwo.Image = ((System.Drawing.Image)(resources.GetObject("btnOneToTwo.Image")));
            this.btnOneToTwo.Location = new System.Drawing.Point(403, 153);
            this.btnOneToTwo.Name = "btnOneToTwo";
            this.btnOneToTwo.Size = new System.Drawing.Size(29, 23);
            this.btnOneToTwo.TabIndex = 4;
            this.btnOneToTwo.UseVisualStyleBackColor = true;
            this.btnOneToTwo.Click += new System.EventHandler(this.OnCopyInfo);
            // 
            // btnTwoToOne
            // 
            this.btnTwoToOne.Image = ((System.Drawing.Image)(resources.GetObject("btnTwoToOne.Image")));
            this.btnTwoToOne.Location = new System.Drawing.Point(403, 182);
            this.btnTwoToOne.Name = "btnTwoToOne";
            this.btnTwoToOne.Size = new System.Drawing.Size(29, 23);
            this.btnTwoToOne.TabIndex = 5;
            this.btnTwoToOne.UseVisualStyleBackColor = true;
            this.btnTwoToOne.Click += new System.EventHandler(this.OnCopyInfo);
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
            this.pnlHeader.Size = new System.Drawing.Size(836, 72);
            this.pnlHeader.TabIndex = 0;
            // 
            // pnlHeaderDark3D
            // 
            this.pnlHeaderDark3D.BackColor = System.Drawing.SystemColors.ControlDark;
            this.pnlHeaderDark3D.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlHeaderDark3D.Location = new System.Drawing.Point(0, 70);
            this.pnlHeaderDark3D.Name = "pnlHeaderDark3D";
            this.pnlHeaderDark3D.Size = new System.Drawing.Size(836, 1);
            this.pnlHeaderDark3D.TabIndex = 2;
            // 
            // pnlHeaderBright3D
            // 
            this.pnlHeaderBright3D.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.pnlHeaderBright3D.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlHeaderBright3D.Location = new System.Drawing.Point(0, 71);
            this.pnlHeaderBright3D.Name = "pnlHeaderBright3D";
            this.pnlHeaderBright3D.Size = new System.Drawing.Size(836, 1);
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
            this.lblSubTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSubTitle.BackColor = System.Drawing.Color.White;
            this.lblSubTitle.Location = new System.Drawing.Point(82, 24);
            this.lblSubTitle.Name = "lblSubTitle";
            this.lblSubTitle.Size = new System.Drawing.Size(742, 41);
            this.lblSubTitle.TabIndex = 1;
            this.lblSubTitle.Text = "Select what you want to compare...";
            // 
            // lblTitle
            // 
            this.lblTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Location = new System.Drawing.Point(66, 6);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(163, 16);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "Repository Comparaison";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(663, 12);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 24);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.OnOK);
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add(this.pbUncheckedAutoSelect);
            this.panelButtons.Controls.Add(this.pbCheckedAutoSelect);
            this.panelButtons.Controls.Add(this.pbProgressing);
            this.panelButtons.Controls.Add(this.pbDone);
            this.panelButtons.Controls.Add(this.btnCancel);
            this.panelButtons.Controls.Add(this.pnlButtonBright3d);
            this.panelButtons.Controls.Add(this.btnOK);
            this.panelButtons.Controls.Add(this.pnlButtonDark3d);
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButtons.Location = new System.Drawing.Point(0, 441);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(836, 48);
            this.panelButtons.TabIndex = 11;
            // 
            // pbUncheckedAutoSelect
            // 
            this.pbUncheckedAutoSelect.Image = ((System.Drawing.Image)(resources.GetObject("pbUncheckedAutoSelect.Image")));
            this.pbUncheckedAutoSelect.Location = new System.Drawing.Point(144, 8);
            this.pbUncheckedAutoSelect.Name = "pbUncheckedAutoSelect";
            this.pbUncheckedAutoSelect.Size = new System.Drawing.Size(41, 33);
            this.pbUncheckedAutoSelect.TabIndex = 6;
            this.pbUncheckedAutoSelect.TabStop = false;
            this.pbUncheckedAutoSelect.Visible = false;
            // 
            // pbCheckedAutoSelect
            // 
            this.pbCheckedAutoSelect.Image = ((System.Drawing.Image)(resources.GetObject("pbCheckedAutoSelect.Image")));
            this.pbCheckedAutoSelect.Location = new System.Drawing.Point(97, 6);
            this.pbCheckedAutoSelect.Name = "pbCheckedAutoSelect";
            this.pbCheckedAutoSelect.Size = new System.Drawing.Size(41, 33);
            this.pbCheckedAutoSelect.TabIndex = 5;
            this.pbCheckedAutoSelect.TabStop = false;
            this.pbCheckedAutoSelect.Visible = false;
            // 
            // pbProgressing
            // 
            this.pbProgressing.Image = ((System.Drawing.Image)(resources.GetObject("pbProgressing.Image")));
            this.pbProgressing.Location = new System.Drawing.Point(50, 6);
            this.pbProgressing.Name = "pbProgressing";
            this.pbProgressing.Size = new System.Drawing.Size(41, 33);
            this.pbProgressing.TabIndex = 4;
            this.pbProgressing.TabStop = false;
            this.pbProgressing.Visible = false;
            // 
            // pbDone
            // 
            this.pbDone.Image = ((System.Drawing.Image)(resources.GetObject("pbDone.Image")));
            this.pbDone.Location = new System.Drawing.Point(3, 6);
            this.pbDone.Name = "pbDone";
            this.pbDone.Size = new System.Drawing.Size(41, 33);
            this.pbDone.TabIndex = 3;
            this.pbDone.TabStop = false;
            this.pbDone.Visible = false;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnCancel.Location = new System.Drawing.Point(749, 12);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.OnCancel);
            // 
            // pnlButtonBright3d
            // 
            this.pnlButtonBright3d.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.pnlButtonBright3d.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlButtonBright3d.Location = new System.Drawing.Point(0, 1);
            this.pnlButtonBright3d.Name = "pnlButtonBright3d";
            this.pnlButtonBright3d.Size = new System.Drawing.Size(836, 1);
            this.pnlButtonBright3d.TabIndex = 0;
            // 
            // pnlButtonDark3d
            // 
            this.pnlButtonDark3d.BackColor = System.Drawing.SystemColors.ControlDark;
            this.pnlButtonDark3d.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlButtonDark3d.Location = new System.Drawing.Point(0, 0);
            this.pnlButtonDark3d.Name = "pnlButtonDark3d";
            this.pnlButtonDark3d.Size = new System.Drawing.Size(836, 1);
            this.pnlButtonDark3d.TabIndex = 2;
            // 
            // gbxItemToCmpSelection
            // 
            this.gbxItemToCmpSelection.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gbxItemToCmpSelection.Controls.Add(this.radioButtonModule);
            this.gbxItemToCmpSelection.Controls.Add(this.radioButtonProgram);
            this.gbxItemToCmpSelection.Controls.Add(this.radioButtonSection);
            this.gbxItemToCmpSelection.Controls.Add(this.radioButtonSystem);
            this.gbxItemToCmpSelection.Location = new System.Drawing.Point(10, 78);
            this.gbxItemToCmpSelection.Name = "gbxItemToCmpSelection";
            this.gbxItemToCmpSelection.Size = new System.Drawing.Size(815, 36);
            this.gbxItemToCmpSelection.TabIndex = 1;
            this.gbxItemToCmpSelection.TabStop = false;
            this.gbxItemToCmpSelection.Text = "Please select the items that you would like to compare";
            // 
            // radioButtonModule
            // 
            this.radioButtonModule.AutoSize = true;
            this.radioButtonModule.Location = new System.Drawing.Point(515, 14);
            this.radioButtonModule.Name = "radioButtonModule";
            this.radioButtonModule.Size = new System.Drawing.Size(59, 17);
            this.radioButtonModule.TabIndex = 3;
            this.radioButtonModule.Text = "Module";
            this.radioButtonModule.UseVisualStyleBackColor = true;
            this.radioButtonModule.CheckedChanged += new System.EventHandler(this.OnItemToCompareChanged);
            // 
            // radioButtonProgram
            // 
            this.radioButtonProgram.AutoSize = true;
            this.radioButtonProgram.Location = new System.Drawing.Point(420, 14);
            this.radioButtonProgram.Name = "radioButtonProgram";
            this.radioButtonProgram.Size = new System.Drawing.Size(65, 17);
            this.radioButtonProgram.TabIndex = 2;
            this.radioButtonProgram.Text = "Program";
            this.radioButtonProgram.UseVisualStyleBackColor = true;
            this.radioButtonProgram.CheckedChanged += new System.EventHandler(this.OnItemToCompareChanged);
            // 
            // radioButtonSection
            // 
            this.radioButtonSection.AutoSize = true;
            this.radioButtonSection.Location = new System.Drawing.Point(330, 14);
            this.radioButtonSection.Name = "radioButtonSection";
            this.radioButtonSection.Size = new System.Drawing.Size(60, 17);
            this.radioButtonSection.TabIndex = 1;
            this.radioButtonSection.Text = "Section";
            this.radioButtonSection.UseVisualStyleBackColor = true;
            this.radioButtonSection.CheckedChanged += new System.EventHandler(this.OnItemToCompareChanged);
            // 
            // radioButtonSystem
            // 
            this.radioButtonSystem.AutoSize = true;
            this.radioButtonSystem.Checked = true;
            this.radioButtonSystem.Location = new System.Drawing.Point(240, 14);
            this.radioButtonSystem.Name = "radioButtonSystem";
            this.radioButtonSystem.Size = new System.Drawing.Size(60, 17);
            this.radioButtonSystem.TabIndex = 0;
            this.radioButtonSystem.TabStop = true;
            this.radioButtonSystem.Text = "System";
            this.radioButtonSystem.UseVisualStyleBackColor = true;
            this.radioButtonSystem.CheckedChanged += new System.EventHandler(this.OnItemToCompareChanged);
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // pbProgress
            // 
            this.pbProgress.BackColor = System.Drawing.Color.White;
            this.pbProgress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbProgress.Location = new System.Drawing.Point(0, 72);
            this.pbProgress.Name = "pbProgress";
            this.pbProgress.Size = new System.Drawing.Size(836, 369);
            this.pbProgress.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pbProgress.TabIndex = 11;
            this.pbProgress.TabStop = false;
            this.pbProgress.Visible = false;
            // 
            // cbAutoSelect
            // 
            this.cbAutoSelect.Appearance = System.Windows.Forms.Appearance.Button;
            this.cbAutoSelect.Image = ((System.Drawing.Image)(resources.GetObject("cbAutoSelect.Image")));
            this.cbAutoSelect.Location = new System.Drawing.Point(403, 120);
            this.cbAutoSelect.Name = "cbAutoSelect";
            this.cbAutoSelect.Size = new System.Drawing.Size(29, 23);
            this.cbAutoSelect.TabIndex = 3;
            this.cbAutoSelect.UseVisualStyleBackColor = true;
            this.cbAutoSelect.CheckedChanged += new System.EventHandler(this.OnAutoSelectChanged);
            // 
            // ctlSource2
            // 
            this.ctlSource2.ErrorProvider = this.errorProvider1;
            this.ctlSource2.Header = "Source 2";
            this.ctlSource2.IsSource1 = false;
            this.ctlSource2.Location = new System.Drawing.Point(437, 120);
            this.ctlSource2.Name = "ctlSource2";
            this.ctlSource2.Size = new System.Drawing.Size(387, 158);
            this.ctlSource2.TabIndex = 6;
            this.ctlSource2.SystemChanged += new System.EventHandler(this.OnSystemChanged);
            // 
            // ctlSource1
            // 
            this.ctlSource1.ErrorProvider = this.errorProvider1;
            this.ctlSource1.Header = "Source 1";
            this.ctlSource1.IsSource1 = true;
            this.ctlSource1.Location = new System.Drawing.Point(10, 120);
            this.ctlSource1.Name = "ctlSource1";
            this.ctlSource1.Size = new System.Drawing.Size(387, 158);
            this.ctlSource1.TabIndex = 2;
            this.ctlSource1.ConnectionChanged += new System.EventHandler(this.OnConnectionChanged);
            this.ctlSource1.SystemChanged += new System.EventHandler(this.OnSystemChanged);
            this.ctlSource1.SectionChanged += new System.EventHandler(this.OnSectionChanged);
            this.ctlSource1.ProgramChanged += new System.EventHandler(this.OnModuleChanged);
            this.ctlSource1.ModuleChanged += new System.EventHandler(this.OnModuleChanged);
            // 
            // frmDeltaParameters
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(836, 489);
            this.Controls.Add(this.pbProgress);
            this.Controls.Add(this.cbAutoSelect);
            this.Controls.Add(this.groupBoxComposantsSection);
            this.Controls.Add(this.gbxItemToCmpSelection);
            this.Controls.Add(this.panelButtons);
            this.Controls.Add(this.pnlHeader);
            this.Controls.Add(this.btnTwoToOne);
            this.Controls.Add(this.btnOneToTwo);
            this.Controls.Add(this.groupBoxComposantsSystem);
            this.Controls.Add(this.groupBoxComposantsModule);
            this.Controls.Add(this.groupBoxComposantsProgram);
            this.Controls.Add(this.ctlSource2);
            this.Controls.Add(this.ctlSource1);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDeltaParameters";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "frmDeltaParameters";
            this.groupBoxComposantsSection.ResumeLayout(false);
            this.groupBoxComposantsSection.PerformLayout();
            this.groupBoxComposantsProgram.ResumeLayout(false);
            this.groupBoxComposantsModule.ResumeLayout(false);
            this.groupBoxComposantsModule.PerformLayout();
            this.gbxAtomes.ResumeLayout(false);
            this.gbxAtomes.PerformLayout();
            this.gbxIgnore.ResumeLayout(false);
            this.groupBoxComposantsSystem.ResumeLayout(false);
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbIcon)).EndInit();
            this.panelButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbUncheckedAutoSelect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbCheckedAutoSelect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbProgressing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbDone)).EndInit();
            this.gbxItemToCmpSelection.ResumeLayout(false);
            this.gbxItemToCmpSelection.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbProgress)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
