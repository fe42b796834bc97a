/*
 * Edits one repository system record inside the repository editor. It adds system-level commands
 * to the editor's shared main menu, to its context menu and to the buttons on this form: new
 * section, export, import, section import, micro-repository generation, integrity check, compare
 * and security. PostInitV registers these items and their handlers with the editor's command
 * holder. EnforceSecurity and SetReadOnlyState then enable or disable them from the user's rights,
 * and Dispose removes them again. On save, BeforeSaveB, AfterSaveB and AfterCommitV run in turn: a
 * newly inserted system gets a default section, a default module and optionally a chaining menu,
 * and a committed update rereads the selected tree node's children.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

using DalteRia;
using DalteRia.Framework.Window;
using DalteRia.Framework.Window.Ext;
using DalteRia.Toolkit;
using DalteRia.Toolkit.Window;
using DalteRia.Toolkit.Window.Ext;

using sdProtec;

using sollazo.Delta;
using sollazo.IntegrityTool;
using sollazo.MicroRepGenerator;

namespace sollazo
{
    /// <summary>
    /// Class that manages the child repository editor for the SYSTEM table.
    /// </summary>
    public sealed class frmRepEditorChildSystem : frmRepEditorChild
    {

        #region Static fields

        /// <summary>
        /// Each of these strings is both the Name of the item built in PostInitV and the key of its
        /// command in the command holder, so Dispose can remove the menu item and the command with
        /// the same string.
        /// </summary>
        private const string EXPORT_SYSTEM = "miExportSystem";
        private const string IMPORT_SYSTEM = "miImportSystem";
        private const string IMPORT_SECTION = "miImportSection";
        private const string CHECK_INTEGR = "miCheckIntegr";
        private const string NEW_SECTION = "miNewSection";
        private const string COMPARE_SYSTEM = "miCompareSystem";
        private const string GEN_UREP = "miURepGen";
        #endregion

        #region Other fields

        /// <summary>
        /// The system object.
        /// </summary>
        private RepSystem m_system;

        /// <summary>
        /// Menu item from duplicate items list in context menu.
        /// </summary>
        private MenuItem m_miDupSystem;

        /// <summary>
        /// Tools menu from bar main menu.
        /// </summary>
        private ButtonItem m_biTools;

        /// <summary>
        /// Form button that fires GEN_UREP through the trigger registered in PostInitV.
        /// </summary>
        private Button btnURepGen;

        /// <summary>
        /// File menu of the shared main bar, set in PostInitV; the new-section item is inserted
        /// into it there, and Dispose and AfterOpenV use it again.
        /// </summary>
        private ButtonItem m_biFile;

        /// <summary>
        /// Designer component container, disposed in Dispose.
        /// </summary>
        private IContainer components;

        private System.Windows.Forms.TabPage tabPageDef;
        private System.Windows.Forms.TabPage tabPageNotes;
        private DalteRiaField fldSYSTDESC;
        private DalteRiaStat staLASTMODIFDATE;
        private DalteRiaField fldLASTMODIFDATE;
        private DalteRiaStat staSYSTMODIF;
        private DalteRiaStat staSYSTLANGUE;
        private DalteRiaField fldSYSTLANGUE;
        private DalteRiaStat staCREATIONDATE;
        private DalteRiaField fldSYSTMODIF;
        private DalteRiaField fldAPPSYSTNAMECASE;
        private DalteRiaField fldCREATIONDATE;
        private DalteRiaStat staSYSTDESC;
        private DalteRiaStat staAPPSYSTNAMECASE;
        private DalteRiaField fldSYSTNOTES;
        private System.Windows.Forms.TabControl tabSystem;
        private RowsetTreeDefNodeToolbar tbSystem;
        private System.Windows.Forms.Button btnSecurity;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.Button btnImport;
        private System.Windows.Forms.Button btnVerify;
        private System.Windows.Forms.Button btnCompare;
        private System.Windows.Forms.GroupBox groupBox1;
        /// <summary>
        /// Bound in InitializeComponent to the Notes tab page and to the SYSTSYST.SYSTNOTES field.
        /// </summary>
        private IndicatorFieldFilled indicatorFldModNotes;

        /// <summary>
        /// Selects which default component CreateSystemSubComp builds; CT_NONE makes that method do
        /// nothing.
        /// </summary>
        private enum CompTypeE { CT_NONE, CT_SECTION, CT_MODULE }

        #endregion

        #region Constructor and init methods

        /// <summary>
        /// Default constructor necessary for the Visual Studio designer.
        /// </summary>
        public frmRepEditorChildSystem()
        {
            // Only the controls are built here; m_system stays null, and only AfterSaveB and
            // OnBeforeExecuteCmd check for that case.
            InitializeComponent();
        }

        /// <summary>
        /// Temporary constructor for the system child repository editor.
        /// </summary>
        /// <param name="app">The main application object.</param>
        /// <param name="repEditor">The system repository editor.</param>
        public frmRepEditorChildSystem(
            DalteRia.Application app,
            frmBaseSBEditor repEditor,
            DalteRia.Toolkit.Window.ISelectionBufferUI selectionBufferUI,
            DalteRia.UDA.frmUserDefAttr frmUserDefAttr,
            Rowset rsSelectionBuffer)
            : base(app, repEditor, selectionBufferUI, frmUserDefAttr, rsSelectionBuffer,
            "SYSTEM", RepEditorChildTypeE.RE_SYSTEM, "txtfrmRepSystem")
        {
            // Controls must exist before the lines below, because tbSystem is created by
            // InitializeComponent.
            InitializeComponent();

            // The base constructor has built the rowset tree for the SYSTEM table; the cast
            // exposes its rsSystem rowset, which most members of this class read.
            m_system = (RepSystem)RowsetTree;

            this.InitSystemToolbarv(tbSystem.Items);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool bDisposing)
        {
            if (bDisposing)
            {
                // Menu items and commands were only registered by PostInitV through the editor.
                // They are taken off the shared menus and command holder here, so they don't stay
                // behind after this child is gone.
                if (m_repEditor != null)
                {
                    m_biFile.SubItems.Remove(NEW_SECTION);
                    m_biTools.SubItems.Remove(EXPORT_SYSTEM);
                    m_biTools.SubItems.Remove(IMPORT_SYSTEM);
                    m_biTools.SubItems.Remove(IMPORT_SECTION);
                    m_biTools.SubItems.Remove(GEN_UREP);
                    m_biTools.SubItems.Remove(CHECK_INTEGR);
                    m_biTools.SubItems.Remove(COMPARE_SYSTEM);

                    // SECURITY has a command and a trigger but no menu bar item, so it only
                    // appears in this list of removals.
                    m_repEditor.m_cmdHolder.RemoveCmd(NEW_SECTION);
                    m_repEditor.m_cmdHolder.RemoveCmd(EXPORT_SYSTEM);
                    m_repEditor.m_cmdHolder.RemoveCmd(IMPORT_SYSTEM);
                    m_repEditor.m_cmdHolder.RemoveCmd(IMPORT_SECTION);
                    m_repEditor.m_cmdHolder.RemoveCmd(GEN_UREP);
                    m_repEditor.m_cmdHolder.RemoveCmd(CHECK_INTEGR);
                    m_repEditor.m_cmdHolder.RemoveCmd(SECURITY);
                    m_repEditor.m_cmdHolder.RemoveCmd(COMPARE_SYSTEM);
                }

                if (components != null)
                {
                    components.Dispose();
                }
            }

            // Base disposal runs last, after this child's own registrations are gone.
            base.Dispose(bDisposing);
        }

        #endregion

        /// <summary>
        /// System name.
        /// </summary>
        private string SystemName { get { return (m_system.rsSystem.SystemNameCase).ToUpper(); } }

        

        /// <summary>
        /// Method that is called after instantiation, once implementation object was set.
        /// </summary>
        public override void PostInitV()
        {
            base.PostInitV();

            // The File and Tools menus are looked up by key in the shared bar, so PostInitV
            // depends on the base menu layout having these keys.
            m_biFile = (ButtonItem)m_barMainMenu.Items["miFile"];
            m_biTools = (ButtonItem)m_barMainMenu.Items["miTools"];
            // The duplicate item is taken by position 2 before the new-section entry is inserted
            // at index 1 below; reading it afterwards would return a different item.
            m_miDupSystem = m_ctxMenu.MenuItems[2];

            ButtonItem biNewSection = new ButtonItem(NEW_SECTION, m_txtTranslator.GetItemText(NEW_SECTION, "Text"));
            // Index 1 places New Section directly after the first File menu entry.
            m_biFile.SubItems.Add(biNewSection, 1);

            ButtonItem biExportSystem = new ButtonItem(EXPORT_SYSTEM, m_txtTranslator.GetItemText(EXPORT_SYSTEM, "Text"));
            biExportSystem.BeginGroup = true;

            ButtonItem biImportSystem = new ButtonItem(IMPORT_SYSTEM, m_txtTranslator.GetItemText(IMPORT_SYSTEM, "Text"));
            ButtonItem biImportSection = new ButtonItem(IMPORT_SECTION, m_txtTranslator.GetItemText(IMPORT_SECTION, "Text"));

            ButtonItem biGenURep = new ButtonItem(GEN_UREP, m_txtTranslator.GetItemText(GEN_UREP, "Text"));
            biGenURep.ImageIndex = 60;
            biGenURep.BeginGroup = true;

            ButtonItem biCheckIntegr = new ButtonItem(CHECK_INTEGR, m_txtTranslator.GetItemText(CHECK_INTEGR, "Text"));
            biCheckIntegr.ImageIndex = 55;
            biCheckIntegr.BeginGroup = true;

            ButtonItem biCompareSystem = new ButtonItem(COMPARE_SYSTEM, m_txtTranslator.GetItemText(COMPARE_SYSTEM, "Text"));
            biCompareSystem.ImageIndex = 58;
            biCompareSystem.BeginGroup = true;

            // The six items are appended to the end of Tools; BeginGroup starts a new group before
            // export, micro-repository generation, integrity check and compare.
            m_biTools.SubItems.AddRange(new BaseItem[] { biExportSystem, biImportSystem, biImportSection, biGenURep, biCheckIntegr, biCompareSystem });

            // Context menu items

            MenuItem miNewSection = new MenuItem(biNewSection.Text);
            // Inserted at index 1, after m_miDupSystem was already captured.
            m_ctxMenu.MenuItems.Add(1, miNewSection);

            MenuItem miExportSystem = new MenuItem(biExportSystem.Text);
            MenuItem miImportSystem = new MenuItem(biImportSystem.Text);
            MenuItem miImportSection = new MenuItem(biImportSection.Text);
            MenuItem miCheckIntegr = new MenuItem(biCheckIntegr.Text);
            MenuItem miCompareSystem = new MenuItem(biCompareSystem.Text);
            MenuItem miSecurity = new MenuItem(m_txtTranslator.GetItemText(SECURITY, "Text"));

            // Separators are plain "-" MenuItems. The context menu has no entry for
            // micro-repository generation.
            m_ctxMenu.MenuItems.AddRange(new MenuItem[] { new MenuItem("-"), miExportSystem, miImportSystem, miImportSection, new MenuItem("-"), miCheckIntegr, new MenuItem("-"), miSecurity, new MenuItem("-"), miCompareSystem });

            // New Section starts enabled only in a multi-repository editor, because CmdNewSection
            // creates the child through frmMultiRepEditor.
            m_repEditor.m_cmdHolder.AddCmd(NEW_SECTION, new CmdHolder.OnCommand(CmdNewSection),
                (m_repEditor is frmMultiRepEditor) ? CmdHolder.CmdStateE.CMD_ENABLED : CmdHolder.CmdStateE.CMD_DISABLED);
            m_repEditor.m_cmdHolder.AddCmd(EXPORT_SYSTEM, new CmdHolder.OnCommand(CmdExportSystem), CmdHolder.CmdStateE.CMD_ENABLED);
            m_repEditor.m_cmdHolder.AddCmd(IMPORT_SYSTEM, new CmdHolder.OnCommand(CmdImportSystem), CmdHolder.CmdStateE.CMD_ENABLED);
            m_repEditor.m_cmdHolder.AddCmd(IMPORT_SECTION, new CmdHolder.OnCommand(CmdImportSection), CmdHolder.CmdStateE.CMD_ENABLED);
            m_repEditor.m_cmdHolder.AddCmd(GEN_UREP, new DalteRia.Toolkit.Window.CmdHolder.OnCommand(CmdGenURep), DalteRia.Toolkit.Window.CmdHolder.CmdStateE.CMD_ENABLED);
            m_repEditor.m_cmdHolder.AddCmd(CHECK_INTEGR, new CmdHolder.OnCommand(CmdCheckIntegrity), CmdHolder.CmdStateE.CMD_ENABLED);
            m_repEditor.m_cmdHolder.AddCmd(COMPARE_SYSTEM, new DalteRia.Toolkit.Window.CmdHolder.OnCommand(CmdCompareSystem), CmdHolder.CmdStateE.CMD_ENABLED);
            m_repEditor.m_cmdHolder.AddCmd(SECURITY, new DalteRia.Toolkit.Window.CmdHolder.OnCommand(CmdSecurity), CmdHolder.CmdStateE.CMD_ENABLED);

            // Each trigger lists the menu item, context item and form button that fire the named
            // command.
            m_repEditor.m_cmdHolder.AddTrigger(null, biNewSection.Name, new Object[] { biNewSection, miNewSection });
            m_repEditor.m_cmdHolder.AddTrigger(null, EXPORT_SYSTEM, new Object[] { biExportSystem, miExportSystem, btnExport });
            m_repEditor.m_cmdHolder.AddTrigger(null, IMPORT_SYSTEM, new Object[] { biImportSystem, miImportSystem, btnImport });
            m_repEditor.m_cmdHolder.AddTrigger(null, IMPORT_SECTION, new Object[] { biImportSection, miImportSection });
            m_repEditor.m_cmdHolder.AddTrigger(null, GEN_UREP, new Object[] { biGenURep, btnURepGen });
            m_repEditor.m_cmdHolder.AddTrigger(null, CHECK_INTEGR, new Object[] { biCheckIntegr, miCheckIntegr, btnVerify });
            m_repEditor.m_cmdHolder.AddTrigger(null, COMPARE_SYSTEM, new Object[] { biCompareSystem, miCompareSystem, btnCompare });
            m_repEditor.m_cmdHolder.AddTrigger(null, SECURITY, new Object[] { miSecurity, btnSecurity });

            // Filtering is always available for systems, independent of the security checks below.
            m_repEditor.m_cmdHolder.SetCmdState(SET_FILTER, CmdHolder.CmdStateE.CMD_ENABLED);
            m_repEditor.m_cmdHolder.SetCmdState(RESET_FILTER, CmdHolder.CmdStateE.CMD_ENABLED);
        }

        #region Base class overriden methods

        /// <summary>
        /// Ask for the primary key of the root rowset. If user cancels, all rowsets must be closed and disposed.
        /// This base method is empty and should be overriden.
        /// If return value is true and the new selection buffer is closed, the program will ask user to create a new primary key.
        /// </summary>
        /// <param name="rs">The primary key rowset.</param>
        /// <returns>True if the keys were entered, else false.</returns>
        public override bool AskForPrimaryKeyB(Rowset rs)
        {
            // The key dialog is modal and owned by the editor; only OK counts as keys entered, and
            // the using block disposes the dialog in either case.
            bool bResult = false;

            using (frmRepEditorChildSystemPK frmSelectOnePK = new frmRepEditorChildSystemPK(rs))
                bResult = (frmSelectOnePK.ShowDialog(m_repEditor) == DialogResult.OK);

            if (bResult)
            {
                // Set the default system language.
                int nLanguageCode = (int)this.m_app.DataConnection.Application.LanguageCode;
                // The application language code is 1-based and the choice list index is 0-based,
                // so code 1 selects the code of the first choice. That code becomes the field
                // default, which Refresh makes take effect.
                String sLanguageValue = fldSYSTLANGUE.FieldDef.ChoiceList.GetCode(nLanguageCode - 1);
                fldSYSTLANGUE.FieldDef.DefaultValue = sLanguageValue;
                fldSYSTLANGUE.FieldDef.Refresh();
                // the new system's line is made before its key is asked: it takes the default as well
                fldSYSTLANGUE.FieldDef.Value = sLanguageValue;
            }

            return bResult;
        }

        /// <summary>
        /// Execute just after the associated item (for Create or Update) was opened,
        /// in order registry field synchroninzation or other child process.
        /// </summary>
        /// <param name="eMode">Last opened mode: Create, Update, Create from, Query.</param>
        public override void AfterOpenV(OpenItemModeE eMode)
        {
            // The toolbar is rebound on every open, so it always drives the framework of the item
            // that was just opened.
            tbSystem.RowsetTreeDefNodeHandler = (RowsetTreeDefNodeHandler)RowsetTreeDefFramework;
            FieldDef fldDef;
            RCSystem rsSystem;

            switch (eMode)
            {
                case DalteRia.Framework.Window.OpenItemModeE.ITEM_OPEN_MODE_INSERT_START:
                case DalteRia.Framework.Window.OpenItemModeE.ITEM_OPEN_MODE_INSERT_COPY:
                    // Avoid getting system name from temporary system name field.
                    fldDef = SelectionBufferRowset.RowsetDef.FieldDefs["APPSYSTNAMECASE"];
                    // The name typed in the selection buffer is copied into the form's
                    // case-sensitive name field.
                    fldAPPSYSTNAMECASE.FieldDef.Value = fldDef.Value;

                    break;

                case DalteRia.Framework.Window.OpenItemModeE.ITEM_OPEN_MODE_EDIT:
                    rsSystem = m_system.rsSystem;
                    // When editing, the case-sensitive name is reconciled with APPSYSTNAME;
                    // BeforeSaveB does the same before each save.
                    SCUtil.EnsureCaseSensitiveName(rsSystem.fldAPPSYSTNAMECASE, rsSystem.fldAPPSYSTNAME);

                    break;
            }

            // Duplicating a system is turned off in every open mode, both in the File menu and in
            // the context menu item captured in PostInitV.
            m_biFile.SubItems["ItemDup"].Enabled = false;
            m_miDupSystem.Enabled = false;

            base.AfterOpenV(eMode);
        }

        /// <summary>
        /// Recomputes the state of every system command from the studio security profile for the
        /// system shown in the editor.
        /// </summary>
        protected override void EnforceSecurity()
        {
            base.EnforceSecurity();

            Security sec = StudioSecurity;
            SCBarCmdHolder cmdHolder = m_repEditor.m_cmdHolder;

            // An empty system rowset keeps security, export, delete, new section and update off
            // whatever the user's rights are; import and insert depend on the rights alone.
            bool bHasFields = (m_system.rsSystem.LineCount > 0);
            string sSystemName = GetSystemFromEditor();

            if (bHasFields && sec.CanAdminSys(sSystemName))
                cmdHolder.SetCmdState(SECURITY, CmdHolder.CmdStateE.CMD_ENABLED);
            else
                cmdHolder.SetCmdState(SECURITY, CmdHolder.CmdStateE.CMD_DISABLED);

            if (bHasFields && sec.CanExportSys(sSystemName))
                cmdHolder.SetCmdState(EXPORT_SYSTEM, CmdHolder.CmdStateE.CMD_ENABLED);
            else
                cmdHolder.SetCmdState(EXPORT_SYSTEM, CmdHolder.CmdStateE.CMD_DISABLED);

            if (sec.CanImportSys(sSystemName))
                cmdHolder.SetCmdState(IMPORT_SYSTEM, CmdHolder.CmdStateE.CMD_ENABLED);
            else
                cmdHolder.SetCmdState(IMPORT_SYSTEM, CmdHolder.CmdStateE.CMD_DISABLED);

            // The $SYSTEM system is never deletable, even when the user has delete rights on it.
            if (bHasFields && sec.CanDeleteSys(sSystemName))
                RowsetTreeDefFramework.AllowDelete = (sSystemName != "$SYSTEM") ? sdAllow.ALLOW_DEFAULT : sdAllow.NOT_ALLOWED;
            else
                RowsetTreeDefFramework.AllowDelete = sdAllow.NOT_ALLOWED;

            // Creating a system is checked without a system name, so it doesn't depend on the
            // system being shown.
            if (sec.CanCreateSys())
                RowsetTreeDefFramework.AllowInsert = sdAllow.ALLOW_DEFAULT;
            else
                RowsetTreeDefFramework.AllowInsert = sdAllow.NOT_ALLOWED;

            // New Section needs rows, section-create rights and a multi-repository editor,
            // matching the initial state set in PostInitV.
            if (bHasFields && sec.CanCreateSect(sSystemName) && m_repEditor is frmMultiRepEditor)
                cmdHolder.SetCmdState(NEW_SECTION, CmdHolder.CmdStateE.CMD_ENABLED);
            else
                cmdHolder.SetCmdState(NEW_SECTION, CmdHolder.CmdStateE.CMD_DISABLED);

            // Update rights are applied through SetReadOnlyState, so section import follows the
            // same rule as editing.
            SetReadOnlyState(bHasFields && sec.CanUpdateSys(sSystemName));
        }

        protected override void SetReadOnlyState(bool bEnabled)
        {
            base.SetReadOnlyState(bEnabled);

            // An editable system gets ALLOW_TRUE here, while delete and insert use ALLOW_DEFAULT
            // in EnforceSecurity.
            this.RowsetTreeDefFramework.AllowUpdate = bEnabled ? sdAllow.ALLOW_TRUE : sdAllow.NOT_ALLOWED;

            // Copy-from stays disabled for systems whatever bEnabled is.
            m_repEditor.m_cmdHolder.SetCmdState(CMD_COPY_FROM, CmdHolder.CmdStateE.CMD_DISABLED);
            // Importing a section changes the system, so it is only enabled when the system can be
            // updated.
            m_repEditor.m_cmdHolder.SetCmdState(IMPORT_SECTION, bEnabled ? CmdHolder.CmdStateE.CMD_ENABLED : CmdHolder.CmdStateE.CMD_DISABLED);
        }

        /// <summary>
        /// Micro-repositories generator.
        /// </summary>
        private void CmdGenURep()
        {
            // If CloseRow returns false, the generator is not opened.
            if (CloseRow())
            {

                // The global window handle is saved and cleared while the dialog is open, then
                // restored in finally even if the dialog throws.
                IntPtr godWndH = DalteRia.SCStudioHelper.GetGodWndH();
                try
                {

                    DalteRia.SCStudioHelper.SetGodWndV(IntPtr.Zero);

                    // The generator receives the upper-cased SystemName and the main form's SQL
                    // design mode flag.
                    using (frmGenMicroRep repURepGen = new frmGenMicroRep(m_app, frmMain.SQLDesignMode, SystemName))
                    {
                        repURepGen.ShowDialog(m_repEditor);
                    }
                }
                finally
                {
                    DalteRia.SCStudioHelper.SetGodWndV(godWndH);
                }
            }
        }

        /// <summary>
        /// Check system integrity.
        /// </summary>
        public void CmdCheckIntegrity()
        {
            // If an integrity results window is already open, it is brought to the front and no
            // new check runs.
            if (SCUtil.BringToFrontWindow(m_repEditor, typeof(frmIntegrityResults)))
                return;

            // The check only starts once EnsureSavedState agrees; the checker is disposed after
            // LaunchIntegrityCheck returns.
            if (EnsureSavedState())
            {
                using (IntegrityCheck integrCheck = new IntegrityCheck(m_repEditor, m_app, SystemName))
                {
                    integrCheck.LaunchIntegrityCheck();
                }
            }
        }

        public void CmdCompareSystem()
        {
            if (EnsureSavedState())
            {
                // Opens the delta view for the current system with this connection and user name,
                // after the same saved-state check as the integrity check.
                DeltaFormsManager.ShowDelta(m_repEditor, this.m_app.ConnectionName, this.m_app.UserName, "",
                                            CurrentSystemName, null, null, null, frmMain.SQLDesignMode);
            }
        }

        /// <summary>
        /// Init callback.
        /// </summary>
        public override void InitV()
        {
            base.InitV();
        }

        /// <summary>
        /// Delete command.
        /// </summary>
        protected override void OnBeforeExecuteCmd(object sender, RowsetTreeDefNodeHandler.ExecuteCmdEventArgs e)
        {
            // Deletion is done in the database here, before the framework handles the command;
            // every other command goes to the base class.
            switch (e.Cmd)
            {
                case sdToolbarCmd.sdDELETE_LINE:
                    // A line still in insert state has no system in the database yet, so only the
                    // framework's own handling applies to it.
                    if (m_system != null && m_system.rsSystem.LineState != LineState.LineState_Insert)
                    {
                        // DeleteSystem commits immediately. On 0, the line is switched to insert
                        // state, the same state that skips this block; any other result cancels
                        // the command.
                        if (m_app.DataConnection.DeleteSystem(this.SystemName, DalteRia.Commit.COMMIT_YES, DalteRia.Rep.REP_NULL) == 0)
                            m_system.rsSystem.LineState = LineState.LineState_Insert;
                        else
                            e.Cancel = true;
                    }

                    break;
                default:
                    base.OnBeforeExecuteCmd(sender, e);
                    break;
            }
        }

        /// <summary>
        /// Creates the system chaining menu using the $SYSTEM chaining menu.
        /// </summary>
        private void CreateChainMenu()
        {
            RowsetTreeDef rstdChaining;
            RowsetTree rstChaining = null;
            int nLastPos = 0;
            int nPosition;
            string sDesc;

            // LANGUAGES holds every language, and SYSTLANGUE is a bitmask in which bit i selects
            // entry i of that list.
            ChoiceList clLangList = m_app.CreateChoiceList(ChoiceType.ChoiceType_Char);
            clLangList.List = m_app.GetAtomText("LANGUAGES", AtomType.Message);

            ChoiceList clSysLang = m_app.CreateChoiceList(ChoiceType.ChoiceType_Char);

            for (int i = 0; i < clLangList.Count; i++)
            {
                // For example, a SYSTLANGUE value of 5 has the bits for 1 and 4 set, so entries 0
                // and 2 of LANGUAGES are copied into clSysLang.
                if ((SCUtil.ConvertToInt(fldSYSTLANGUE.FieldDef.Value) & (int)Math.Pow(2, i)) > 0)
                {
                    clSysLang.AddChoice(clLangList.GetValue(i), clLangList.GetCode(i), clLangList.GetDesc(i), -1);
                }
            }

            // If no CHAINING tree definition exists, nothing is written and no error is raised.
            rstdChaining = m_app.RowsetTreeDefs["CHAINING"];

            if (rstdChaining != null)
            {
                // The using block below disposes this freshly created rowset tree when menu
                // building ends.
                rstChaining = rstdChaining.RowsetTrees.Create();

                using (rstChaining)
                {
                    rstdChaining.BuildSqlCommand(true);

                    // get the last menu position for the $SYSTEM chain menu
                    nLastPos = SCUtil.GetLastMenuPosI(m_app.DataConnection, "$SYSTEM", "MENU");

                    // Adding top system menu.
                    nPosition = SCUtil.AddChainMenuItemI(rstChaining, "$SYSTEM", "MENU", this.SystemName, "$ROOT.", nLastPos + 10, "~" + this.SystemName + ",MENU");

                    // The top entry was placed 10 after the last $SYSTEM menu position and points
                    // to the system's own MENU; the position it returns keys the per-language
                    // texts. From here on, clLangList is reloaded with a different message for
                    // each entry.
                    clLangList.List = m_app.GetAtomText("MAIN_MENU_HOOK", AtomType.Message);

                    for (int i = 0; i < clSysLang.Count; i++)
                    {
                        // Language values are 1-based: a value of 3 reads description index 2 of
                        // the loaded message, and the system name is formatted into it.
                        sDesc = m_app.Tool.FormatMessage(clLangList.GetDesc(SCUtil.ConvertToInt(clSysLang.GetValue(i)) - 1), new object[] { this.SystemName });
                        SCUtil.AddChainMenuItemTxtI(rstChaining, nPosition, SCUtil.ConvertToInt(clSysLang.GetValue(i)), sDesc);
                    }

                    // Adding second system menu.

                    nPosition = SCUtil.AddChainMenuItemI(rstChaining, this.SystemName, "MENU", this.SystemName, "$ROOT.", 5, "");

                    // The system's own menu gets entries at fixed positions: 5 for the title, 10
                    // for a separator, 15 for the link back to the $SYSTEM menu, and 20 for a
                    // second separator.
                    clLangList.List = m_app.GetAtomText("SYS_MENU_TITLE", AtomType.Message);

                    for (int i = 0; i < clSysLang.Count; i++)
                    {
                        sDesc = m_app.Tool.FormatMessage(clLangList.GetDesc(SCUtil.ConvertToInt(clSysLang.GetValue(i)) - 1), new object[] { this.SystemName });
                        SCUtil.AddChainMenuItemTxtI(rstChaining, nPosition, SCUtil.ConvertToInt(clSysLang.GetValue(i)), sDesc);
                    }

                    // Menu separator 1.

                    nPosition = SCUtil.AddChainMenuItemI(rstChaining, this.SystemName, "MENU", this.SystemName, "$ROOT.", 10, "");

                    // The separator text is one message, written unchanged for every selected
                    // language.
                    sDesc = m_app.GetAtomText("MENU_SEPARATOR", AtomType.Message);

                    for (int i = 0; i < clSysLang.Count; i++)
                    {
                        SCUtil.AddChainMenuItemTxtI(rstChaining, nPosition, SCUtil.ConvertToInt(clSysLang.GetValue(i)), sDesc);
                    }

                    // Exit system instruction.

                    nPosition = SCUtil.AddChainMenuItemI(rstChaining, this.SystemName, "MENU", this.SystemName, "$ROOT.", 15, "~$SYSTEM,MENU");

                    clLangList.List = m_app.GetAtomText("SYS_MENU_BACK_HOOK", AtomType.Message);

                    for (int i = 0; i < clSysLang.Count; i++)
                    {
                        // The back-link text is used as is, without the system name.
                        sDesc = clLangList.GetDesc(SCUtil.ConvertToInt(clSysLang.GetValue(i)) - 1);
                        SCUtil.AddChainMenuItemTxtI(rstChaining, nPosition, SCUtil.ConvertToInt(clSysLang.GetValue(i)), sDesc);
                    }

                    // Menu separator 2.

                    nPosition = SCUtil.AddChainMenuItemI(rstChaining, this.SystemName, "MENU", this.SystemName, "$ROOT.", 20, "");

                    sDesc = m_app.GetAtomText("MENU_SEPARATOR", AtomType.Message);

                    for (int i = 0; i < clSysLang.Count; i++)
                    {
                        SCUtil.AddChainMenuItemTxtI(rstChaining, nPosition, SCUtil.ConvertToInt(clSysLang.GetValue(i)), sDesc);
                    }

                    // All entries are written in one UpdateToDb call; a nonzero result throws with
                    // the connection's error message, and AfterSaveB turns that exception into a
                    // false result.
                    if (rstChaining.UpdateToDb(false) != 0)
                        throw new Exception(m_app.DataConnection.ErrorMessage);

                }
            }
        }

        /// <summary>
        /// Creates a default section or default module.
        /// </summary>
        /// <param name="eCompType">The kind of component to create: section or module.</param>
        private void CreateSystemSubComp(CompTypeE eCompType)
        {
            string sDefFullNameAtom = null;
            string sDefDescAtom = null;
            string sDefScFlatCmd = null;
            SqlCommand sqlCommand = null;

            bool bCreateComp = false;

            // Each kind maps to three atom names: a full-name message, a description message and
            // the SQL command that creates the component.
            switch (eCompType)
            {
                case CompTypeE.CT_SECTION:
                    sDefFullNameAtom = "DEFAULT_SECTION_FULLNAME";
                    sDefDescAtom = "DEFAULT_SECTION_DESC";
                    sDefScFlatCmd = "CREATE_DEFAULT_SECTION";
                    bCreateComp = true;
                    break;

                case CompTypeE.CT_MODULE:
                    sDefFullNameAtom = "DEFAULT_MODULE_FULLNAME";
                    sDefDescAtom = "DEFAULT_MODULE_DESC";
                    sDefScFlatCmd = "CREATE_DEFAULT_MODULE";
                    bCreateComp = true;
                    break;
            }

            // CT_NONE leaves bCreateComp false, so the method returns without touching the
            // database.
            if (bCreateComp == true)
            {
                // The full-name message gets the upper-cased system name formatted into it.
                sDefFullNameAtom = m_app.Tool.FormatMessage(
                    m_app.GetAtomText(sDefFullNameAtom, AtomType.Message),
                    new object[] { this.SystemName });

                sDefDescAtom = m_app.GetAtomText(sDefDescAtom, AtomType.Message);

                // The command text itself comes from an atom of type SQLCOMMAND.
                sqlCommand = m_app.DataConnection.SqlCommands.Open(
                    m_app.GetAtomText(sDefScFlatCmd, AtomType.SQLCOMMAND));

                using (sqlCommand)
                {
                    // Parameter 1 receives the full name and parameter 2 the description.
                    sqlCommand.SetParameterValue(1, sDefFullNameAtom);
                    sqlCommand.SetParameterValue(2, sDefDescAtom);

                    // A nonzero result throws with the connection's error message, which stops
                    // AfterSaveB's remaining steps.
                    if (sqlCommand.Execute() != 0)
                    {
                        throw new Exception(m_app.DataConnection.ErrorMessage);
                    }
                }
            }
        }

        public override bool BeforeSaveB()
        {
            // The case-sensitive name is reconciled before the base save logic runs.
            SCUtil.EnsureCaseSensitiveName(m_system.rsSystem.fldAPPSYSTNAMECASE,
                m_system.rsSystem.fldAPPSYSTNAME);

            return base.BeforeSaveB();
        }

        /// <summary>
        /// It will execute some callbacks after the SAVE execution.
        /// </summary>
        /// <returns>
        /// Return true if everything is fine
        /// </returns>
        public override bool AfterSaveB()
        {
            bool bResult = base.AfterSaveB();

            // The extra steps run only when the base save succeeded and the system line is still
            // in insert state, which means the system is newly created.
            if (bResult && m_system != null &&
                m_system.rsSystem.LineState == LineState.LineState_Insert)
            {
                try
                {
                    // The section is created before the module; if the section step throws, no
                    // module is created.
                    CreateSystemSubComp(CompTypeE.CT_SECTION);
                    CreateSystemSubComp(CompTypeE.CT_MODULE);

                    // The chaining menu is only offered in SQL design mode, and it is only created
                    // if the user answers Yes.
                    if (frmMain.SQLDesignMode == true && MessageBox.Show(m_app.GetAtomText("Ask_CreateChainMenu_Sys", AtomType.Message),
                        m_app.GetAtomText("txtPrgTitle", AtomType.Message),
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        CreateChainMenu();
                    }

                    // The security profiles are stamped with the current local time in yyyy-MM-dd
                    // HH:mm:ss form.
                    m_app.SecurityProfiles.SetSecurityDate(System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));

                    bResult = true;
                }
                catch
                {
                    // Any exception from the steps above gives false without a message here; work
                    // already committed by earlier steps is not undone.
                    bResult = false;
                }
            }

            return bResult;
        }

        public override void AfterCommitV(DalteRia.RowsetState eReason)
        {
            base.AfterCommitV(eReason);

            // Only commits whose reason includes the UPDATE flag, made in a multi-repository
            // editor, refresh the tree.
            if ((eReason & DalteRia.RowsetState.UPDATE) != 0 && m_repEditor is frmMultiRepEditor)
            {
                frmMultiRepEditor frmMultiRep = m_repEditor as frmMultiRepEditor;
                TreeNodeRowset node = frmMultiRep.RepTreeView.SelectedNode as TreeNodeRowset;

                if (node != null)
                {
                    Rowset rs = node.Rowset;

                    // Each child rowset of the selected node is reread with its own select
                    // command.
                    foreach (Rowset childrs in rs.ChildRowsets)
                    {
                        childrs.ReadFromDb(childrs.Node.SelectSqlCommand);
                    }

                    // After the reread, the node's rowset is marked as normal again.
                    rs.LineState = LineState.LineStateNormal;

                    // Clearing IsChildrenRead before ReadChildren makes the node rebuild its
                    // subtree instead of keeping the old children.
                    node.IsChildrenRead = false;

                    node.ReadChildren();
                }
            }
        }

        protected override void OnFldAfterValidAns(object sender, DalteRia.FieldEventArgs e)
        {
            // An empty language is a fatal validation error. The message is queued in m_app.Errors
            // for the field, focus returns to the field and the event state becomes fatal; base
            // handling still runs afterwards.
            if (e.FieldDef == fldSYSTLANGUE.FieldDef && e.FieldDef.Value == "")
            {
                string sText = m_app.GetAtomText("LANGUAGE_MANDATORY", AtomType.ErrorMessage);

                m_app.Errors.Add(0, DalteRia.ErrorLevel.EL_VALIDATION_ERROR, sText, fldSYSTLANGUE.Name, ObjType.OBJTYPE_FIELD_DEF, e.FieldDef);

                fldSYSTLANGUE.Select();
                e.EventState = EventState.EventStateFatal;
            }

            base.OnFldAfterValidAns(sender, e);
        }

        #endregion

        private void CmdNewSection()
        {
            frmMultiRepEditor frmMrep = this.m_repEditor as frmMultiRepEditor;

            // Creates a TREESECT child in the multi-repository tree; this command is only enabled
            // when the editor is a frmMultiRepEditor.
            frmMrep.CreateChildItem(m_app.RowsetDefs["TREESECT"]);
        }

        private void CmdExportSystem()
        {
            // Export refuses unsaved changes and shows ERR_COMPLETE_EXPORT_SYSTEM instead.
            if (!RowsetTreeDefFramework.IsDirtyB())
            {
                int result = m_app.DataConnection.ExportSystem(SystemName, "", DalteRia.Rep.REP_NULL);

                switch (result)
                {
                    // Results 0 and 71 show nothing; any other code is passed to String.Format
                    // into the error atom's text.
                    case 0:
                    case 71:
                        break;

                    default:
                        MessageBox.Show(
                            String.Format(m_app.GetAtomText("ERR_IMPORT_SYSTEM", AtomType.ErrorMessage), result),
                            m_app.GetAtomText("txtPrgTitle", AtomType.Message), MessageBoxButtons.OK);
                        break;
                }
            }
            else
            {
                MessageBox.Show(
                    m_app.GetAtomText("ERR_COMPLETE_EXPORT_SYSTEM", AtomType.ErrorMessage),
                    m_app.GetAtomText("txtPrgTitle", AtomType.Message), MessageBoxButtons.OK);
            }
        }

        private void CmdImportSystem()
        {
            // Delegates to the static ImportSystem with this child's application, editor and
            // framework.
            ImportSystem(m_app, m_repEditor, RowsetTreeDefFramework);
        }

        /// <summary>
        /// Imports a system from sdf file
        /// </summary>
        /// <param name="frmRep"></param>
        /// <param name="rstdFwk">current system</param>
        public static void ImportSystem(DalteRia.Application app, frmBaseSBEditor frmRep, RowsetTreeDefHandlerForSelectionBuffer rstdFwk)
        {
            // Static, so it depends only on its arguments. Import is refused while the framework
            // holds unsaved changes.
            if (!rstdFwk.IsDirtyB())
            {
                try
                {
                    // The import commits immediately and uses the replace-system mode.
                    int result = app.DataConnection.ImportSystem("", DalteRia.Commit.COMMIT_YES, DalteRia.Replace.REPLACE_SYSTEM, DalteRia.Rep.REP_NULL);

                    // Result 0 refreshes the editor form, 47 shows a specific message, 71 shows
                    // nothing, and every other code shows the generic message.
                    if (result == 0)
                        frmRep.FormRefresh();
                    else if (result == 47)
                        MessageBox.Show(app.GetAtomText("ERR_CANNOT_IMPORT_SYSTEM", AtomType.ErrorMessage),
                            app.GetAtomText("txtPrgTitle", AtomType.Message), MessageBoxButtons.OK);
                    else if (result != 71)
                        MessageBox.Show(app.GetAtomText("ERR_CANNOT_IMPORT_SYSTEM_GENERIC", AtomType.ErrorMessage),
                            app.GetAtomText("txtPrgTitle", AtomType.Message), MessageBoxButtons.OK);
                }
                catch (AccessViolationException)
                {
                    // An AccessViolationException from the import call is reported with the same
                    // generic message.
                    MessageBox.Show(app.GetAtomText("ERR_CANNOT_IMPORT_SYSTEM_GENERIC", AtomType.ErrorMessage),
                            app.GetAtomText("txtPrgTitle", AtomType.Message), MessageBoxButtons.OK);
                    return;
                }
            }
            else
            {
                MessageBox.Show(
                    app.GetAtomText("ERR_COMPLETE_IMPORT_SYSTEM", AtomType.ErrorMessage),
                    app.GetAtomText("txtPrgTitle", AtomType.Message),
                    MessageBoxButtons.OK);
            }
        }

        private void CmdImportSection()
        {
           // Uses the section editor's static import with this child's application, editor and
           // framework.
           frmRepEditorChildSection.ImportSection(m_app, m_repEditor, RowsetTreeDefFramework);
        }

        private void OnNOTESLinkClicked(object sender,  LinkLabelLinkClickedEventArgs e)
        {
            // Opens the memo editor for the notes field.
            fldSYSTNOTES.FieldDef.PopupMemoEditor();
        }

        protected override void OnFldChange(object sender, FieldGenEventArgs e)
        {
            base.OnFldChange(sender, e);

            // Editing the description rebuilds the selected tree node's tooltip from the
            // case-sensitive name, adding " - " and the description's external value when it isn't
            // null; for example, Sales with Orders gives "Sales - Orders".
            if (e.FieldDef == fldSYSTDESC.FieldDef &&
                m_repEditor is frmMultiRepEditor)
            {
                frmMultiRepEditor frmMultiRep = m_repEditor as frmMultiRepEditor;
                TreeNodeRowset node = frmMultiRep.RepTreeView.SelectedNode as TreeNodeRowset;

                if (node != null)
                {
                    node.Tooltip = m_system.rsSystem.SystemNameCase;

                    if (!fldSYSTDESC.FieldDef.IsNull)
                    {
                        node.Tooltip += " - " + fldSYSTDESC.FieldDef.ExtValue;
                    }
                }
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Lays out a toolbar above a tab control with a Definition page (SYSTSYST fields, labels
        /// and the button group) and a Notes page. No Click handlers are set on the buttons here;
        /// they fire through the triggers registered in PostInitV.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmRepEditorChildSystem));
            this.tbSystem = new RowsetTreeDefNodeToolbar();
            this.tabSystem = new System.Windows.Forms.TabControl();
            this.tabPageDef = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnURepGen = new System.Windows.Forms.Button();
            this.btnCompare = new System.Windows.Forms.Button();
            this.btnSecurity = new System.Windows.Forms.Button();
            this.btnVerify = new System.Windows.Forms.Button();
            this.btnExport = new System.Windows.Forms.Button();
            this.btnImport = new System.Windows.Forms.Button();
            this.fldSYSTDESC = new DalteRiaField();
            this.staLASTMODIFDATE = new DalteRiaStat();
            this.fldLASTMODIFDATE = new DalteRiaField();
            this.staSYSTMODIF = new DalteRiaStat();
            this.staSYSTLANGUE = new DalteRiaStat();
            this.fldSYSTLANGUE = new DalteRiaField();
            this.staCREATIONDATE = new DalteRiaStat();
            this.fldSYSTMODIF = new DalteRiaField();
            this.fldAPPSYSTNAMECASE = new DalteRiaField();
            this.fldCREATIONDATE = new DalteRiaField();
            this.staSYSTDESC = new DalteRiaStat();
            this.staAPPSYSTNAMECASE = new DalteRiaStat();
            this.tabPageNotes = new System.Windows.Forms.TabPage();
            this.fldSYSTNOTES = new DalteRiaField();
            this.indicatorFldModNotes = new IndicatorFieldFilled(this.components);
            this.panelMain.SuspendLayout();
            this.tabSystem.SuspendLayout();
            this.tabPageDef.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabPageNotes.SuspendLayout();
            this.SuspendLayout();
            // 
            // images
            // 
            this.images.ImageStream = ((ImageListStreamer)(resources.GetObject("images.ImageStream")));
            this.images.Images.SetKeyName(0, "General16x16.bmp");
            this.images.Images.SetKeyName(1, "Note16x16.bmp");
            this.images.Images.SetKeyName(2, "Language16x16.bmp");
            this.images.Images.SetKeyName(3, "UDA16x16.bmp");
            this.images.Images.SetKeyName(4, "Advanced16x16.bmp");
            // 
            // panelMain
            // 
            this.panelMain.AutoScroll = true;
            this.panelMain.Controls.Add(this.tabSystem);
            this.panelMain.Controls.Add(this.tbSystem);
            this.panelMain.Size = new Size(856, 606);
            this.panelMain.TabIndex = 2;
            // 
            // tbSystem
            // 
            this.tbSystem.AutoSize = false;
            this.tbSystem.Location = new Point(0, 0);
            this.tbSystem.Name = "tbSystem";
            this.tbSystem.Size = new Size(856, 24);
            this.tbSystem.TabIndex = 40;
            this.tbSystem.ToolBarButtonSize = RowsetTreeDefNodeToolbar.ToolBarSize.Small_16x16;
            // 
            // tabSystem
            // 
            this.tabSystem.Controls.Add(this.tabPageDef);
            this.tabSystem.Controls.Add(this.tabPageNotes);
            this.tabSystem.Dock = DockStyle.Fill;
            this.tabSystem.ImageList = this.images;
            this.tabSystem.ItemSize = new Size(0, 18);
            this.tabSystem.Location = new Point(0, 24);
            this.tabSystem.Name = "tabSystem";
            this.tabSystem.SelectedIndex = 0;
            this.tabSystem.Size = new Size(856, 582);
            this.tabSystem.TabIndex = 41;
            // 
            // tabPageDef
            // 
            this.tabPageDef.AutoScroll = true;
            this.tabPageDef.Controls.Add(this.groupBox1);
            this.tabPageDef.Controls.Add(this.fldSYSTDESC);
            this.tabPageDef.Controls.Add(this.staLASTMODIFDATE);
            this.tabPageDef.Controls.Add(this.fldLASTMODIFDATE);
            this.tabPageDef.Controls.Add(this.staSYSTMODIF);
            this.tabPageDef.Controls.Add(this.staSYSTLANGUE);
            this.tabPageDef.Controls.Add(this.fldSYSTLANGUE);
            this.tabPageDef.Controls.Add(this.staCREATIONDATE);
            this.tabPageDef.Controls.Add(this.fldSYSTMODIF);
            this.tabPageDef.Controls.Add(this.fldAPPSYSTNAMECASE);
            this.tabPageDef.Controls.Add(this.fldCREATIONDATE);
            this.tabPageDef.Controls.Add(this.staSYSTDESC);
            this.tabPageDef.Controls.Add(this.staAPPSYSTNAMECASE);
            this.tabPageDef.ImageIndex = 0;
            this.tabPageDef.Location = new Point(4, 22);
            this.tabPageDef.Name = "tabPageDef";
            this.tabPageDef.Size = new Size(848, 556);
            this.tabPageDef.TabIndex = 0;
            this.tabPageDef.Text = "Definition";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnURepGen);
            this.groupBox1.Controls.Add(this.btnCompare);
            this.groupBox1.Controls.Add(this.btnSecurity);
            this.groupBox1.Controls.Add(this.btnVerify);
            this.groupBox1.Controls.Add(this.btnExport);
            this.groupBox1.Controls.Add(this.btnImport);
            this.groupBox1.Location = new Point(109, 238);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(236, 187);
            this.groupBox1.TabIndex = 56;
            this.groupBox1.TabStop = false;
            // 
            // btnURepGen
            // 
            this.btnURepGen.Image = ((Image)(resources.GetObject("btnURepGen.Image")));
            this.btnURepGen.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnURepGen.Location = new Point(6, 158);
            this.btnURepGen.Name = "btnURepGen";
            this.btnURepGen.Size = new Size(224, 23);
            this.btnURepGen.TabIndex = 0;
            this.btnURepGen.Text = "Generation micro-repository...";
            this.btnURepGen.UseVisualStyleBackColor = true;
            // 
            // btnCompare
            // 
            this.btnCompare.Image = ((Image)(resources.GetObject("btnCompare.Image")));
            this.btnCompare.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnCompare.Location = new Point(6, 15);
            this.btnCompare.Name = "btnCompare";
            this.btnCompare.Size = new Size(224, 23);
            this.btnCompare.TabIndex = 1;
            this.btnCompare.Text = "Compare System...";
            this.btnCompare.UseVisualStyleBackColor = true;
            // 
            // btnSecurity
            // 
            this.btnSecurity.Image = ((Image)(resources.GetObject("btnSecurity.Image")));
            this.btnSecurity.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnSecurity.Location = new Point(7, 131);
            this.btnSecurity.Name = "btnSecurity";
            this.btnSecurity.Size = new Size(223, 23);
            this.btnSecurity.TabIndex = 5;
            this.btnSecurity.Text = "Security...";
            this.btnSecurity.UseVisualStyleBackColor = true;
            // 
            // btnVerify
            // 
            this.btnVerify.Image = ((Image)(resources.GetObject("btnVerify.Image")));
            this.btnVerify.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnVerify.Location = new Point(6, 44);
            this.btnVerify.Name = "btnVerify";
            this.btnVerify.Size = new Size(224, 23);
            this.btnVerify.TabIndex = 2;
            this.btnVerify.Text = "Verify System Integrity...";
            this.btnVerify.UseVisualStyleBackColor = true;
            // 
            // btnExport
            // 
            this.btnExport.Image = ((Image)(resources.GetObject("btnExport.Image")));
            this.btnExport.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnExport.Location = new Point(6, 102);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new Size(224, 23);
            this.btnExport.TabIndex = 4;
            this.btnExport.Text = "Export System...";
            this.btnExport.UseVisualStyleBackColor = true;
            // 
            // btnImport
            // 
            this.btnImport.Image = ((Image)(resources.GetObject("btnImport.Image")));
            this.btnImport.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnImport.Location = new Point(7, 73);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new Size(223, 23);
            this.btnImport.TabIndex = 3;
            this.btnImport.Text = "Import System...";
            this.btnImport.UseVisualStyleBackColor = true;
            // 
            // fldSYSTDESC
            // 
            this.fldSYSTDESC.BackColor = SystemColors.Window;
            this.fldSYSTDESC.DropDownWidth = 500;
            this.fldSYSTDESC.FieldName = "SYSTDESC";
            this.fldSYSTDESC.Location = new Point(109, 61);
            this.fldSYSTDESC.Name = "fldSYSTDESC";
            this.fldSYSTDESC.RowsetName = "SYSTSYST";
            this.fldSYSTDESC.Size = new Size(500, 22);
            this.fldSYSTDESC.TabIndex = 39;
            // 
            // staLASTMODIFDATE
            // 
            this.staLASTMODIFDATE.AtomType = AtomType.UNDEFINED;
            this.staLASTMODIFDATE.ControlType = CtlType.StaticText;
            this.staLASTMODIFDATE.FieldName = "LASTMODIFDATE";
            this.staLASTMODIFDATE.Location = new Point(8, 210);
            this.staLASTMODIFDATE.Name = "staLASTMODIFDATE";
            this.staLASTMODIFDATE.Prefix = false;
            this.staLASTMODIFDATE.RequiredMode = DalteRiaStat.RequiredModeE.AutomaticByAction;
            this.staLASTMODIFDATE.RowsetName = "SYSTSYST";
            this.staLASTMODIFDATE.Size = new Size(78, 16);
            this.staLASTMODIFDATE.TabIndex = 47;
            this.staLASTMODIFDATE.TabStop = false;
            this.staLASTMODIFDATE.TextAlign = HorizontalAlignment.Left;
            // 
            // fldLASTMODIFDATE
            // 
            this.fldLASTMODIFDATE.BackColor = SystemColors.Window;
            this.fldLASTMODIFDATE.DropDownWidth = 128;
            this.fldLASTMODIFDATE.FieldName = "LASTMODIFDATE";
            this.fldLASTMODIFDATE.Location = new Point(109, 210);
            this.fldLASTMODIFDATE.Name = "fldLASTMODIFDATE";
            this.fldLASTMODIFDATE.RowsetName = "SYSTSYST";
            this.fldLASTMODIFDATE.Size = new Size(128, 22);
            this.fldLASTMODIFDATE.TabIndex = 48;
            this.fldLASTMODIFDATE.TabStop = false;
            // 
            // staSYSTMODIF
            // 
            this.staSYSTMODIF.AtomType = AtomType.UNDEFINED;
            this.staSYSTMODIF.ControlType = CtlType.StaticText;
            this.staSYSTMODIF.FieldName = "SYSTMODIF";
            this.staSYSTMODIF.Location = new Point(303, 210);
            this.staSYSTMODIF.Name = "staSYSTMODIF";
            this.staSYSTMODIF.Prefix = false;
            this.staSYSTMODIF.RowsetName = "SYSTSYST";
            this.staSYSTMODIF.Size = new Size(128, 16);
            this.staSYSTMODIF.TabIndex = 49;
            this.staSYSTMODIF.TabStop = false;
            this.staSYSTMODIF.TextAlign = HorizontalAlignment.Left;
            // 
            // staSYSTLANGUE
            // 
            this.staSYSTLANGUE.AtomType = AtomType.UNDEFINED;
            this.staSYSTLANGUE.ControlType = CtlType.StaticText;
            this.staSYSTLANGUE.FieldName = "SYSTLANGUE";
            this.staSYSTLANGUE.Location = new Point(8, 90);
            this.staSYSTLANGUE.Name = "staSYSTLANGUE";
            this.staSYSTLANGUE.Prefix = false;
            this.staSYSTLANGUE.RequiredMode = DalteRiaStat.RequiredModeE.AutomaticByAction;
            this.staSYSTLANGUE.RowsetName = "SYSTSYST";
            this.staSYSTLANGUE.Size = new Size(78, 16);
            this.staSYSTLANGUE.TabIndex = 44;
            this.staSYSTLANGUE.TabStop = false;
            this.staSYSTLANGUE.TextAlign = HorizontalAlignment.Left;
            // 
            // fldSYSTLANGUE
            // 
            this.fldSYSTLANGUE.BackColor = Color.Transparent;
            this.fldSYSTLANGUE.DropDownWidth = 259;
            this.fldSYSTLANGUE.FieldName = "SYSTLANGUE";
            this.fldSYSTLANGUE.Location = new Point(109, 90);
            this.fldSYSTLANGUE.Name = "fldSYSTLANGUE";
            this.fldSYSTLANGUE.Placement = Placement.ss_TOP;
            this.fldSYSTLANGUE.RowsetName = "SYSTSYST";
            this.fldSYSTLANGUE.Size = new Size(259, 84);
            this.fldSYSTLANGUE.TabIndex = 40;
            // 
            // staCREATIONDATE
            // 
            this.staCREATIONDATE.AtomType = AtomType.UNDEFINED;
            this.staCREATIONDATE.ControlType = CtlType.StaticText;
            this.staCREATIONDATE.FieldName = "CREATIONDATE";
            this.staCREATIONDATE.Location = new Point(8, 181);
            this.staCREATIONDATE.Name = "staCREATIONDATE";
            this.staCREATIONDATE.Prefix = false;
            this.staCREATIONDATE.RequiredMode = DalteRiaStat.RequiredModeE.AutomaticByAction;
            this.staCREATIONDATE.RowsetName = "SYSTSYST";
            this.staCREATIONDATE.Size = new Size(78, 16);
            this.staCREATIONDATE.TabIndex = 45;
            this.staCREATIONDATE.TabStop = false;
            this.staCREATIONDATE.TextAlign = HorizontalAlignment.Left;
            // 
            // fldSYSTMODIF
            // 
            this.fldSYSTMODIF.BackColor = SystemColors.Window;
            this.fldSYSTMODIF.DropDownWidth = 128;
            this.fldSYSTMODIF.FieldName = "SYSTMODIF";
            this.fldSYSTMODIF.Location = new Point(481, 210);
            this.fldSYSTMODIF.Name = "fldSYSTMODIF";
            this.fldSYSTMODIF.RowsetName = "SYSTSYST";
            this.fldSYSTMODIF.Size = new Size(128, 22);
            this.fldSYSTMODIF.TabIndex = 50;
            this.fldSYSTMODIF.TabStop = false;
            // 
            // fldAPPSYSTNAMECASE
            // 
            this.fldAPPSYSTNAMECASE.BackColor = SystemColors.Window;
            this.fldAPPSYSTNAMECASE.DropDownWidth = 200;
            this.fldAPPSYSTNAMECASE.FieldName = "APPSYSTNAMECASE";
            this.fldAPPSYSTNAMECASE.Location = new Point(109, 32);
            this.fldAPPSYSTNAMECASE.Name = "fldAPPSYSTNAMECASE";
            this.fldAPPSYSTNAMECASE.RowsetName = "SYSTSYST";
            this.fldAPPSYSTNAMECASE.Size = new Size(268, 22);
            this.fldAPPSYSTNAMECASE.TabIndex = 42;
            this.fldAPPSYSTNAMECASE.TabStop = false;
            // 
            // fldCREATIONDATE
            // 
            this.fldCREATIONDATE.BackColor = SystemColors.Window;
            this.fldCREATIONDATE.DropDownWidth = 128;
            this.fldCREATIONDATE.FieldName = "CREATIONDATE";
            this.fldCREATIONDATE.Location = new Point(109, 181);
            this.fldCREATIONDATE.Name = "fldCREATIONDATE";
            this.fldCREATIONDATE.RowsetName = "SYSTSYST";
            this.fldCREATIONDATE.Size = new Size(128, 22);
            this.fldCREATIONDATE.TabIndex = 46;
            this.fldCREATIONDATE.TabStop = false;
            // 
            // staSYSTDESC
            // 
            this.staSYSTDESC.AtomType = AtomType.UNDEFINED;
            this.staSYSTDESC.ControlType = CtlType.StaticText;
            this.staSYSTDESC.FieldName = "SYSTDESC";
            this.staSYSTDESC.Location = new Point(8, 61);
            this.staSYSTDESC.Name = "staSYSTDESC";
            this.staSYSTDESC.Prefix = false;
            this.staSYSTDESC.RequiredMode = DalteRiaStat.RequiredModeE.AutomaticByAction;
            this.staSYSTDESC.RowsetName = "SYSTSYST";
            this.staSYSTDESC.Size = new Size(78, 16);
            this.staSYSTDESC.TabIndex = 43;
            this.staSYSTDESC.TabStop = false;
            this.staSYSTDESC.TextAlign = HorizontalAlignment.Left;
            // 
            // staAPPSYSTNAMECASE
            // 
            this.staAPPSYSTNAMECASE.AtomType = AtomType.UNDEFINED;
            this.staAPPSYSTNAMECASE.ControlType = CtlType.StaticText;
            this.staAPPSYSTNAMECASE.FieldName = "APPSYSTNAMECASE";
            this.staAPPSYSTNAMECASE.Location = new Point(8, 32);
            this.staAPPSYSTNAMECASE.Name = "staAPPSYSTNAMECASE";
            this.staAPPSYSTNAMECASE.Prefix = false;
            this.staAPPSYSTNAMECASE.RequiredMode = DalteRiaStat.RequiredModeE.ALWAYS_REQUIRED;
            this.staAPPSYSTNAMECASE.RowsetName = "SYSTSYST";
            this.staAPPSYSTNAMECASE.Size = new Size(78, 16);
            this.staAPPSYSTNAMECASE.TabIndex = 41;
            this.staAPPSYSTNAMECASE.TabStop = false;
            this.staAPPSYSTNAMECASE.TextAlign = HorizontalAlignment.Left;
            // 
            // tabPageNotes
            // 
            this.tabPageNotes.AutoScroll = true;
            this.tabPageNotes.Controls.Add(this.fldSYSTNOTES);
            this.tabPageNotes.ImageIndex = 1;
            this.tabPageNotes.Location = new Point(4, 22);
            this.tabPageNotes.Name = "tabPageNotes";
            this.tabPageNotes.Size = new Size(848, 556);
            this.tabPageNotes.TabIndex = 0;
            this.tabPageNotes.Text = "Notes";
            this.tabPageNotes.Visible = false;
            // 
            // fldSYSTNOTES
            // 
            this.fldSYSTNOTES.AutoHScroll = false;
            this.fldSYSTNOTES.AutoVScroll = true;
            this.fldSYSTNOTES.BackColor = SystemColors.Window;
            this.fldSYSTNOTES.Dock = DockStyle.Fill;
            this.fldSYSTNOTES.DropDownWidth = 500;
            this.fldSYSTNOTES.FieldName = "SYSTNOTES";
            this.fldSYSTNOTES.Location = new Point(0, 0);
            this.fldSYSTNOTES.Multiline = true;
            this.fldSYSTNOTES.Name = "fldSYSTNOTES";
            this.fldSYSTNOTES.RowsetName = "SYSTSYST";
            this.fldSYSTNOTES.ScrollBars = ScrollBars.Vertical;
            this.fldSYSTNOTES.Size = new Size(848, 556);
            this.fldSYSTNOTES.TabIndex = 4;
            // 
            // indicatorFldModNotes
            // 
            this.indicatorFldModNotes.BindedControl = this.tabPageNotes;
            this.indicatorFldModNotes.FieldFullName = new FldFullName("SYSTSYST", "SYSTNOTES");
            // 
            // frmRepEditorChildSystem
            // 
            this.AutoScaleBaseSize = new Size(5, 13);
            this.AutoScroll = true;
            this.ClientSize = new Size(856, 606);
            this.Name = "frmRepEditorChildSystem";
            this.Text = "";
            this.panelMain.ResumeLayout(false);
            this.tabSystem.ResumeLayout(false);
            this.tabPageDef.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.tabPageNotes.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
