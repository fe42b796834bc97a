/*
 * Runs the program's startup and its small main window. Main calls Loader, which parses the
 * command line, optionally shows a splash, runs the add-on hooks, logs in, and checks that the
 * repository's system version matches this assembly's version, importing a newer system file when
 * the user is allowed to. If that succeeds, Main builds frmMain and runs it. The form registers
 * object factories, restores per-user settings, and wires menu and toolbar commands. Whenever it
 * opens an editor or the security console it hides itself, then closes once none of them remain,
 * which ends Application.Run. Static fields carry command-line choices from Loader, which runs
 * before any instance exists, to the form and to other code.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

using DevComponents.DotNetBar;

using DalteRia.Framework.Window;
using DalteRia.Toolkit.Window;
using DalteRia.Toolkit.Window.Ext;

using sollazo.Properties;

using System.IO;

namespace sollazo
{
    /// <summary>
    /// Main window of the program and owner of every editor it opens; it also holds the static
    /// entry point and the startup helpers.
    /// </summary>
    public class frmMain : frmBaseMain
    {
        /// <summary>
        /// Static because Loader and other code read it through SQLDesignMode without a form
        /// reference; the constructor copies the launch flag into it.
        /// </summary>
        private static bool m_bSQLDesignMode = false;

        /// <summary>
        /// Single security console instance; null whenever no console is open. ShowSecurityConsole
        /// reuses it, the terminate handler clears it, and ChildFormClosing reads it to decide
        /// whether the main window may close.
        /// </summary>
        private sdProtec.SCProtec m_securityConsole = null;
        /// <summary>
        /// Created first in the constructor because the VCS helper, the permission checks and the
        /// tool commands all go through it; disposed in Dispose.
        /// </summary>
        private sdProtec.Security m_security = null;

        private VCSUtil m_vcs = null;

        /// <summary>
        /// Defaults to true in the constructor; LoadState may replace it from the
        /// MEMORIZESBPOSITION attribute and SaveState writes it back.
        /// </summary>
        public bool MemorizeSBPosition
        {
            get;
            set;
        }

        /// <summary>
        /// Created when the type is first used, so Loader can call its before-connect and
        /// after-connect hooks before any form exists.
        /// </summary>
        private static AddOnManager m_addOnManager = new AddOnManager();

        /// <summary>
        /// Forced to false by Loader in SQL design mode; LoadState reads and SaveState writes it
        /// only outside that mode.
        /// </summary>
        public bool AdvancedMode
        {
            get;
            set;
        }

        /// <summary>
        /// Filled by Loader from the -S: argument and read by the constructor through SqlDIniPath
        /// when it builds the SQL design launcher; it stays empty when the argument is absent.
        /// </summary>
        private static string m_strSqldIniPath = string.Empty;
        /// <summary>
        /// Copied from the launch flag in the constructor; Loader already turns it on whenever SQL
        /// design mode is on.
        /// </summary>
        private static bool m_bUseOldHierarchy = false;

        /// <summary>
        /// Null unless the form was built in SQL design mode.
        /// </summary>
        private SQLDPrgLauncher m_sqldPrgLauncher;
        private HierarchyTranslator m_hierarchyTranslator;
        /// <summary>
        /// Whether the repository editor should open when the form is first shown; already reduced
        /// by the user's rights in the constructor.
        /// </summary>
        private bool m_bRepositoryEditor;
        private bool m_bProtecEditor;
        private bool m_bUDAEditor;
        /// <summary>
        /// Guards LoadState so that only its first call applies the saved layout and flags.
        /// </summary>
        private bool m_bStateLoaded;

        private DevComponents.DotNetBar.DotNetBarManager dotNetBarManagerMain;
        private DevComponents.DotNetBar.DockSite barLeftDockSite;
        private DevComponents.DotNetBar.DockSite barRightDockSite;
        private DevComponents.DotNetBar.DockSite barTopDockSite;
        private DevComponents.DotNetBar.DockSite barBottomDockSite;
        private System.Windows.Forms.ImageList imageList16x16;
        private System.Windows.Forms.ImageList imageList32X32;

        /// <summary>
        /// Builds the main window from the values Loader produced. The three editor flags are
        /// passed by ref so the caller also sees them cleared when the user lacks the matching
        /// right. Example: launched with -repositoryeditor by a user for whom IsRepUser returns
        /// false, bRepositoryEditor becomes false and OnShown does not open that editor.
        /// </summary>
        public frmMain(DalteRia.Application app, bool bSqlDesignMode, ref bool bRepositoryEditor,
            ref bool bProtecEditor, ref bool bUDAEditor, bool bUseOldHierarchy, bool bAdvancedMode)
        {
            this.MemorizeSBPosition = true;

            this.m_security = new sdProtec.Security(app);
            this.m_vcs = new VCSUtil(this.m_security);

            // Runs before InitializeComponent so the factory and the hierarchy translator already
            // exist while the form is being set up.
            this.InitFactory(app, bUseOldHierarchy);

            this.InitializeComponent();
            this.m_securityConsole = null;
            // Non-short-circuit AND, so the permission check runs even when the flag is already
            // false; the result is the same as with &&.
            bRepositoryEditor = bRepositoryEditor & Security.IsRepUser();
            bProtecEditor = bProtecEditor & Security.IsProtecUser();
            bUDAEditor = bUDAEditor & Security.IsUDAUser();
            
            // Reads SqlDIniPath, which Loader has already set from -S: before this constructor
            // runs.
            this.m_sqldPrgLauncher = bSqlDesignMode ? new SQLDPrgLauncher(app, this.SqlDIniPath) : null;

            m_bSQLDesignMode = bSqlDesignMode;

            // Tells the native helper which mode is active; it receives true outside SQL design
            // mode.
            DalteRia.SCStudioHelper.PrgSetDalteRiaModeV(!m_bSQLDesignMode);

            m_bUseOldHierarchy = bUseOldHierarchy;
            this.AdvancedMode = bAdvancedMode;

            string strTitle;

            if (bSqlDesignMode) {
                // <Rep++ Studio. Version SQLDesign.
                strTitle = app.GetAtomText("TITLE_SQLDMode");
            } else {
                // <Rep++ Studio. Version Expert.
                strTitle = app.GetAtomText("TITLE_DalteRiaMode");
            }

            // <Rep++ Studio. Version Expert - {0} - Connection to '{1}' as '{2}'>
            this.Text = string.Format(strTitle,
                string.Format(app.GetAtomText("TITLE_MAIN"), app.DataConnection.Name, app.UserName));

            string strConfigPath;
            // The layout file is kept per user, for example DalteRiaStudio_JOHN.cfg for user JOHN.
            strConfigPath = Path.Combine(SCUtil.GetConfigationPath(), string.Format("DalteRiaStudio_{0}.cfg", app.UserName));

            //app, ArrayList formList (for save/restore position), Form baseForm,
            //Fullpath of the configuration (serializing info), Version info, controlName prefix string
            this.InitV(app, new ArrayList(), null, strConfigPath, "2", "txtfrmMain");
            // Replaces the icon set by InitializeComponent with the studio.ico resource embedded
            // next to this type.
            this.Icon = new Icon(this.GetType(), "studio.ico");

            this.m_bStateLoaded = false;
            this.m_bRepositoryEditor = bRepositoryEditor;
            this.m_bProtecEditor = bProtecEditor;
            this.m_bUDAEditor = bUDAEditor;

            // Static setting on the direct search form, applied each time a main window is
            // constructed.
            frmSBDirectSearch.IgnoreFldHavingAttribute("ISNOTDIRSRCHFLD", "0"); // searchbox direct
        }

        /// <summary>
        /// Releases the designer components and the security object. The security console is
        /// disposed separately, in OnSecurityConsoleProtecTerminate.
        /// </summary>
        protected override void Dispose(bool bDisposing)
        {
            if (bDisposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }

                if (this.m_security != null)
                {
                    this.m_security.Dispose();
                    this.m_security = null;
                }
            }

            base.Dispose(bDisposing);
        }

        /// <summary>
        /// Opens the editors requested on the command line only after the form is on screen, so
        /// each editor can be shown with this form as owner. If several flags are set, they open in
        /// order: repository, security, then UDA. Each handler hides this window first.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            if (this.m_bRepositoryEditor)
            {
                this.OnToolsRepEditorClick();
            }

            if (this.m_bProtecEditor)
            {
                this.OnToolsSecEditorClick();
            }

            if (this.m_bUDAEditor)
            {
                this.OnToolsUDAEditorClick();
            }
        }

        /// <summary>
        /// Builds one StudioFactory with the shared hierarchy translator and registers it with the
        /// application for five object types, so objects of those types are produced through this
        /// one factory.
        /// </summary>
        private void InitFactory(DalteRia.Application app, bool bUseOldHierarchy)
        {
            this.m_hierarchyTranslator = new HierarchyTranslator(bUseOldHierarchy);
            StudioFactory o = new StudioFactory(app, this.m_hierarchyTranslator, bUseOldHierarchy);
            app.SetObjFactory(typeof(DalteRia.RowsetTreeDef), o);
            app.SetObjFactory(typeof(DalteRia.Macro), o);
            app.SetObjFactory(typeof(DalteRia.FieldDef), o);
            app.SetObjFactory(typeof(DalteRia.Field), o);
            app.SetObjFactory(typeof(DalteRia.ChoiceList), o);
        }

        /// <summary>
        /// Applies the saved per-user state only once. The base call may restore a size, but the
        /// size the form had before the call is put back right after, so the form keeps its current
        /// size. Boolean flags go through TryParse, which accepts "True" or "false" in any case; a
        /// missing or unreadable attribute leaves the property unchanged.
        /// </summary>
        public override void LoadState(UIConfigurationHelper configHelper, XmlNode node)
        {
            Size currentSize = this.Size;
            if (!this.m_bStateLoaded)
            {
                base.LoadState(configHelper, node);
                this.Size = currentSize;

                // MemorizeSBPosition
                string s = configHelper.GetNodeAttribute(node, "MEMORIZESBPOSITION");
                bool result;
                if (!String.IsNullOrEmpty(s) && Boolean.TryParse(s, out result))
                {
                    this.MemorizeSBPosition = result;
                }

                // In SQL design mode AdvancedMode is not read, so it keeps the false value Loader
                // forced.
                if (!SQLDesignMode)
                {
                    // AdvancedMode
                    s = configHelper.GetNodeAttribute(node, "ADVANCEDMODE");
                    if (!String.IsNullOrEmpty(s) && Boolean.TryParse(s, out result))
                    {
                        this.AdvancedMode = result;
                    }
                }

                this.m_bStateLoaded = true;
            }
        }

        /// <summary>
        /// Writes bool.ToString values ("True"/"False"), which LoadState parses back. ADVANCEDMODE
        /// is left unwritten in SQL design mode, matching LoadState.
        /// </summary>
        public override void SaveState(UIConfigurationHelper configHelper, XmlNode node)
        {
            base.SaveState(configHelper, node);

            configHelper.SetNodeAttribute(node, "MEMORIZESBPOSITION", this.MemorizeSBPosition.ToString());
            if (!SQLDesignMode)
            {
                configHelper.SetNodeAttribute(node, "ADVANCEDMODE", this.AdvancedMode.ToString());
            }
        }

        /// <summary>
        /// Global read-only view of the launch mode, set once in the constructor.
        /// </summary>
        public static bool SQLDesignMode
        {
            get
            {
                return m_bSQLDesignMode;
            }
        }

        public static bool UseOldHierarchy
        {
            get
            {
                return m_bUseOldHierarchy;
            }
        }

        public sdProtec.Security Security
        {
            get
            {
                return this.m_security;
            }
        }

        public VCSUtil VCS
        {
            get
            {
                return this.m_vcs;
            }
        }

        public SQLDPrgLauncher SqlDPrgLauncher
        {
            get
            {
                return this.m_sqldPrgLauncher;
            }
        }

        public HierarchyTranslator HierarchyTranslator
        {
            get
            {
                return this.m_hierarchyTranslator;
            }
        }

        public string SqlDIniPath
        {
            get
            {
                return m_strSqldIniPath;
            }
        }

        /// <summary>
        /// Finds the repository, security and UDA items by name in a tools menu and a tool bar,
        /// registers the three tool commands, and binds each item found to its command. It serves
        /// both the main window and the security console, so a missing menu, bar or item is skipped
        /// rather than treated as an error. Each command is enabled only when the matching Security
        /// check passes for the current user.
        /// </summary>
        public override void InitToolsCmd(ButtonItem miTools, Bar barTools, CmdHolder cmdHolder)
        {
            ButtonItem miToolsRepEditor = null, tbTools_RepositoryEditor = null;
            ButtonItem miToolsSecEditor = null, tbTools_SecurityEditor = null;
            ButtonItem miToolsUDAEditor = null, tbTools_UDAEditor = null;

            if (miTools != null)
            {
                if (miTools.SubItems.Contains("miToolsRepEditor"))
                {
                    miToolsRepEditor = (ButtonItem)miTools.SubItems["miToolsRepEditor"];
                }
                if (miTools.SubItems.Contains("miToolsSecEditor"))
                {
                    miToolsSecEditor = (ButtonItem)miTools.SubItems["miToolsSecEditor"];
                }
                if (miTools.SubItems.Contains("miToolsUDAEditor"))
                {
                    miToolsUDAEditor = (ButtonItem)miTools.SubItems["miToolsUDAEditor"];
                }
            }

            if (barTools != null)
            {
                // The toolbar items are looked up under the same "miTools..." names used for the
                // menu items.
                if (miTools.SubItems.Contains("miToolsRepEditor"))
                {
                    tbTools_RepositoryEditor = (ButtonItem)barTools.Items["miToolsRepEditor"];
                }
                if (miTools.SubItems.Contains("miToolsSecEditor"))
                {
                    tbTools_SecurityEditor = (ButtonItem)barTools.Items["miToolsSecEditor"];
                }
                if (miTools.SubItems.Contains("miToolsUDAEditor"))
                {
                    tbTools_UDAEditor = (ButtonItem)barTools.Items["miToolsUDAEditor"];
                }
            }
            // The same command name can be bound to both a menu item and a toolbar button, so one
            // handler and one enabled state serve both.
            cmdHolder.AddCmd("ToolsRepEditor", new CmdHolder.OnCommand(this.OnToolsRepEditorClick),
                Security.IsRepUser() ? CmdHolder.CmdStateE.CMD_ENABLED : CmdHolder.CmdStateE.CMD_DISABLED);
            cmdHolder.AddCmd("ToolsSecEditor", new CmdHolder.OnCommand(this.OnToolsSecEditorClick),
                Security.IsProtecUser() ? CmdHolder.CmdStateE.CMD_ENABLED : CmdHolder.CmdStateE.CMD_DISABLED);
            cmdHolder.AddCmd("ToolsUDAEditor", new CmdHolder.OnCommand(this.OnToolsUDAEditorClick),
                Security.IsUDAUser() ? CmdHolder.CmdStateE.CMD_ENABLED : CmdHolder.CmdStateE.CMD_DISABLED);
            if (miToolsRepEditor != null)
            {
                cmdHolder.AddTrigger(null, "ToolsRepEditor", miToolsRepEditor);
            }
            if (tbTools_RepositoryEditor != null)
            {
                cmdHolder.AddTrigger(null, "ToolsRepEditor", tbTools_RepositoryEditor);
            }
            if (miToolsSecEditor != null)
            {
                cmdHolder.AddTrigger(null, "ToolsSecEditor", miToolsSecEditor);
            }
            if (tbTools_SecurityEditor != null)
            {
                cmdHolder.AddTrigger(null, "ToolsSecEditor", tbTools_SecurityEditor);
            }
            if (miToolsUDAEditor != null)
            {
                cmdHolder.AddTrigger(null, "ToolsUDAEditor", miToolsUDAEditor);
            }
            if (tbTools_UDAEditor != null)
            {
                cmdHolder.AddTrigger(null, "ToolsUDAEditor", tbTools_UDAEditor);
            }
        }

        /// <summary>
        /// Wires the main window's own menu. The Windows menu and Save configuration are hidden,
        /// the tools commands are bound to the barNavigate toolbar, and the Exit, Help and About
        /// commands are added before base.InitMenu runs. The help content item is hidden after the
        /// translation pass, although its command stays registered.
        /// </summary>
        protected override void InitMenu()
        {
            Bar mnuMain = this.dotNetBarManagerMain.Bars["mnuMain"];
            mnuMain.Items["miWindows"].Visible = false;

            Bar tbCommand = this.dotNetBarManagerMain.Bars["barNavigate"];

            ButtonItem miFile = (ButtonItem)mnuMain.Items["miFile"];
            ButtonItem miFileSaveConfig = (ButtonItem)miFile.SubItems["miFileSaveConfig"];
            miFileSaveConfig.Visible = false; // hide this menu item because no configuration have to be set
            ButtonItem miFileExit = (ButtonItem)miFile.SubItems["miFileExit"];

            ButtonItem miTools = (ButtonItem)mnuMain.Items["miTools"];
            this.InitToolsCmd(miTools, tbCommand, this.m_cmdHolder);

            ButtonItem miHelp = (ButtonItem)mnuMain.Items["miHelp"];
            ButtonItem miHelpContent = (ButtonItem)miHelp.SubItems["miHelpContent"];
            ButtonItem miHelpAbout = (ButtonItem)miHelp.SubItems["miHelpAbout"];

            // Initialization of the commands and bind them with the associated controls

            this.m_cmdHolder.AddCmd("FileExit", new CmdHolder.OnCommand(this.OnFileExitClick), CmdHolder.CmdStateE.CMD_ENABLED);
            this.m_cmdHolder.AddCmd("HelpContent", new CmdHolder.OnCommand(this.OnHelpContentClick), CmdHolder.CmdStateE.CMD_ENABLED);
            this.m_cmdHolder.AddCmd("HelpAbout", new CmdHolder.OnCommand(this.OnHelpAboutClick), CmdHolder.CmdStateE.CMD_ENABLED);

            this.m_cmdHolder.AddTrigger(null, "FileExit", miFileExit);
            this.m_cmdHolder.AddTrigger(null, "HelpContent", miHelpContent);
            this.m_cmdHolder.AddTrigger(null, "HelpAbout", miHelpAbout);

            // To do after because of translation information
            base.InitMenu();

            // Translates the texts of this form's controls.
            this.BaseControlTextTranslator.TranslateControl(this);
            miHelpContent.Visible = false;
        }

        /// <summary>
        /// Reached only through the base class's save-configuration command; its menu item is
        /// hidden in InitMenu. On failure the exception message and stack trace are shown together
        /// in one error box.
        /// </summary>
        protected override void OnFileSaveConfigClick()
        {
            try
            {
                this.SaveConfigurationToFile();
                MessageBox.Show(this.m_app.GetAtomText("CONFIGURATION_SAVED"),
                    this.m_app.GetAtomText("TITLE_CONFIGURATION_SAVED"),
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + ex.StackTrace,
                    this.m_app.GetAtomText("TITLE_CONFIGURATION_NOT_SAVED", DalteRia.AtomType.Message),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void OnFileExitClick()
        {
            // Close the main window
            this.Close();
        }

        /// <summary>
        /// Selects which editor CreateEditor opens.
        /// </summary>
        public enum EditorTypeE
        {
            RepEdit,
            SecEdit,
            UDAEdit
        }

        /// <summary>
        /// Shows at most one repository editor and one UDA editor. An existing managed form of that
        /// type is activated; otherwise a new one is created and shown with this window as owner.
        /// SecEdit never yields a form here: ShowSecurityConsole handles it, frmEdit stays null and
        /// the second switch skips it. The wait cursor is restored in finally even if building the
        /// editor throws.
        /// </summary>
        public void CreateEditor(EditorTypeE eType)
        {
            frmEditor frmEdit = null;

            try
            {
                Cursor.Current = Cursors.WaitCursor;
                switch (eType)
                {
                    case EditorTypeE.RepEdit:
                        frmEdit = (frmEditor)FindManagedForm(typeof(frmMultiRepEditor));
                        break;
                    case EditorTypeE.SecEdit:
                        ShowSecurityConsole();
                        break;
                    case EditorTypeE.UDAEdit:
                        frmEdit = (frmEditor)FindManagedForm(typeof(frmUDAEditor));
                        break;
                    default:
                        break;
                }
                if (frmEdit != null)
                {
                    frmEdit.Activate();
                }
                else
                {
                    switch (eType)
                    {
                        case EditorTypeE.RepEdit:
                            frmEdit = new frmMultiRepEditor(this);
                            break;
                        case EditorTypeE.UDAEdit:
                            frmEdit = new frmUDAEditor(this);
                            break;
                        default:
                            break;
                    }
                    if (frmEdit != null)
                    {
                        frmEdit.Show(this);
                    }
                }
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Hides the main window before opening the editor; ChildFormClosing later closes it when
        /// no editor remains.
        /// </summary>
        private void OnToolsRepEditorClick()
        {
            this.Visible = false;
            this.CreateEditor(EditorTypeE.RepEdit);
        }

        private void OnToolsSecEditorClick()
        {
            this.Visible = false;
            this.CreateEditor(EditorTypeE.SecEdit);
        }

        private void OnToolsUDAEditorClick()
        {
            this.Visible = false;
            this.CreateEditor(EditorTypeE.UDAEdit);
        }

        /// <summary>
        /// Builds the help file path from the startup folder: the text is cut just before the last
        /// occurrence of "sdwin32", and "\sdwin32\repppnet.chm" is appended to what remains.
        /// </summary>
        private void OnHelpContentClick()
        {
            string strPath = Application.StartupPath;
            int pos = strPath.LastIndexOf("sdwin32");
            string path2 = strPath.Substring(0, pos);
            strPath = path2 + @"\sdwin32\repppnet.chm";
            Help.ShowHelp(this, strPath);
        }

        /// <summary>
        /// Modal About box owned by this window; the using block disposes it once closed.
        /// </summary>
        private void OnHelpAboutClick()
        {
            using (DalteRia.About.frmAbout frm = new DalteRia.About.frmAbout(m_app))
            {
                frm.ShowDialog(this);
            }
        }

        /// <summary>
        /// Opens the security console once, or brings the existing one to the front. The console is
        /// given repository and UDA buttons on its user bar and at the top of its tool menu. Its
        /// own three tool commands are then removed and re-registered through InitToolsCmd, so
        /// those buttons run this window's handlers and follow this user's rights. The new items
        /// use the names InitToolsCmd looks up, which is how it finds them.
        /// </summary>
        private void ShowSecurityConsole()
        {
            if (this.m_securityConsole != null)
            {
                this.m_securityConsole.BringToFront();
            }
            else
            {
                sdProtec.SCProtec.EditorParamsStruct sEditorParams = new sdProtec.SCProtec.EditorParamsStruct();
                sEditorParams.bAllowGroupRecursion = true;
                sEditorParams.bConstraintCategory = false;
                sEditorParams.bForUser = false;
                sEditorParams.bShowCategory = false;
                sEditorParams.bShowProtecEntry = true;
                sEditorParams.bUsersFromLDAP = false;

                // The console receives this form as its second argument.
                this.m_securityConsole = new sdProtec.SCProtec(sEditorParams, this);

                string strUDA = this.BaseControlTextTranslator.GetItemText("miToolsUDAEditor", "Text");
                string strRep = this.BaseControlTextTranslator.GetItemText("miToolsRepEditor", "Text");
                ButtonItem buttonTools_UserMenuRepEditor = new ButtonItem("miToolsRepEditor", strRep);
                buttonTools_UserMenuRepEditor.ImageIndex = 3; //rep++ but
                buttonTools_UserMenuRepEditor.Tooltip = this.BaseControlTextTranslator.GetItemText("miToolsRepEditor", "Tooltip");
                buttonTools_UserMenuRepEditor.DisabledImageIndex = 11;                
                ButtonItem buttonTools_UserMenuSecEditor = new ButtonItem("miToolsUDAEditor", strUDA);
                buttonTools_UserMenuSecEditor.ImageIndex = 1; //UDA but
                buttonTools_UserMenuSecEditor.DisabledImageIndex = 9;
                buttonTools_UserMenuSecEditor.Tooltip = this.BaseControlTextTranslator.GetItemText("miToolsUDAEditor", "Tooltip");
                
                ButtonItem buttonTools_RepositoryEditor = new ButtonItem("miToolsRepEditor", strRep);
                buttonTools_RepositoryEditor.ImageIndex = 3; //rep++ but
                buttonTools_RepositoryEditor.DisabledImageIndex = 11;
                ButtonItem buttonTools_UDAEditor = new ButtonItem("miToolsUDAEditor", strUDA);
                buttonTools_UDAEditor.ImageIndex = 1; //UDA but
                buttonTools_UDAEditor.DisabledImageIndex = 9;
                this.m_securityConsole.UserBar.Items.AddRange(new ButtonItem[] {
                    buttonTools_UserMenuRepEditor, buttonTools_UserMenuSecEditor});

                this.m_securityConsole.ToolMenu.SubItems.Insert(0, buttonTools_RepositoryEditor);
                this.m_securityConsole.ToolMenu.SubItems.Insert(1, buttonTools_UDAEditor);                

                // Lays out the user bar again after items were added to it in code.
                this.m_securityConsole.UserBar.RecalcLayout();
                this.m_securityConsole.CommandHolder.RemoveCmd("ToolsRepEditor");
                this.m_securityConsole.CommandHolder.RemoveCmd("ToolsSecEditor");
                this.m_securityConsole.CommandHolder.RemoveCmd("ToolsUDAEditor");                
                this.InitToolsCmd(this.m_securityConsole.ToolMenu, this.m_securityConsole.UserBar,
                                        this.m_securityConsole.CommandHolder);

                // The terminate handler disposes and forgets the console; without it
                // m_securityConsole would stay set and ChildFormClosing would never close the main
                // window.
                this.m_securityConsole.OnProtecTerminate += this.OnSecurityConsoleProtecTerminate;
            }
        }

        /// <summary>
        /// Replaces the standard message box button captions with the translated texts under
        /// "txtMessageBoxButtons". It does so only when the application language and the UI culture
        /// differ: a French application on a non-"fr" culture, or a non-French one on a non-"en"
        /// culture. Example: application language French, UI culture English gives "fr" expected,
        /// "en" found, so the captions are registered.
        /// </summary>
        private static void RegisterMessageBox(DalteRia.Application app)
        {
            ControlTextTranslator td;
            System.Globalization.CultureInfo ci = System.Threading.Thread.CurrentThread.CurrentUICulture;
            if ((app.LanguageCode == DalteRia.LanguageCode.LANGUAGE_FRENCH &&
                ci.TwoLetterISOLanguageName != "fr") ||
                (app.LanguageCode != DalteRia.LanguageCode.LANGUAGE_FRENCH &&
                ci.TwoLetterISOLanguageName != "en"))
            {
                td = new ControlTextTranslator(app, new string[] { "txtMessageBoxButtons" });
                MessageBoxManager.OK = td.GetItemText("OK");
                MessageBoxManager.Cancel = td.GetItemText("Cancel");
                MessageBoxManager.Ignore = td.GetItemText("Ignore");
                MessageBoxManager.Retry = td.GetItemText("Retry");
                MessageBoxManager.Abort = td.GetItemText("Abort");
                MessageBoxManager.Yes = td.GetItemText("Yes");
                MessageBoxManager.No = td.GetItemText("No");
                MessageBoxManager.Apply = td.GetItemText("Apply");
                MessageBoxManager.Register();
            }
        }

        /// <summary>
        /// Entry point. Loader does all pre-login work and login; only when it returns true is the
        /// main window built and run. SCIgnoreException ends startup silently. Any other exception
        /// rolls back the current data connection if there is one and shows the full exception
        /// text. The finally block always runs the quit signal for the value from /U: and
        /// unregisters the message box captions.
        /// </summary>
        [STAThread]
        private static void Main(string[] args)
        {
            DalteRia.Application app = null;
            frmMain frmMain = null;
            bool bSqlDesignMode;
            bool bRepositoryEditor, bProtecEditor, bUDAEditor, bUseOldHierarchy, bAdvancedMode;
            // Receives the /U: value through Loader's last out parameter; it stays 0 when the
            // argument is absent or when Loader throws first.
            int iGodWnd = 0;
            
            try
            {
                Application.EnableVisualStyles(); // use Winxp style
                // Lets pending window messages run before the slower startup work begins.
                Application.DoEvents();

                if (Loader(args, out app, out bSqlDesignMode,
                    out bRepositoryEditor, out bProtecEditor, out bUDAEditor,
                    out bUseOldHierarchy, out bAdvancedMode, out iGodWnd))
                {
                    try
                    {
                        Cursor.Current = Cursors.WaitCursor;
                        // Built under a wait cursor because the constructor sets up the factory,
                        // the security objects and the saved layout.
                        frmMain = new frmMain(app, bSqlDesignMode,
                            ref bRepositoryEditor, ref bProtecEditor, ref bUDAEditor,
                            bUseOldHierarchy, bAdvancedMode);
                    }
                    finally
                    {
                        Cursor.Current = Cursors.Default;
                    }

                    // Returns when the main window closes, either from File Exit or after the last
                    // editor or console ends.
                    Application.Run(frmMain);
                }
            }
            catch (SCIgnoreException)
            {
                // do nothing
            }
            catch (Exception e)
            {
                // Loader may have thrown before app was assigned, so the running application
                // instance is fetched to reach its connection.
                if (app == null)
                {
                    app = DalteRia.Application.GetApplication();
                }
                if (app != null && app.DataConnection != null)
                {
                    DalteRia.Application.GetApplication().DataConnection.Rollback();
                    MessageBox.Show(e.ToString(), "...",
                       MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(e.ToString(), "Rep++ Studio System Error",
                       MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            finally
            {
                // A nonzero value means a value was passed with /U:; the helper is sent a quit
                // with that value, and the stored window is then cleared.
                if (iGodWnd != 0)
                {
                    //send a message to the god window
                    DalteRia.SCStudioHelper.SendQuitToGodWndV(iGodWnd, 0);

                    DalteRia.SCStudioHelper.SetGodWndV(System.IntPtr.Zero);
                }

                MessageBoxManager.Unregister();
            }
        }

        /// <summary>
        /// Called when a managed child form closes. The main window is usually hidden at this
        /// point, so closing it when no managed form and no console remain is what ends the
        /// program.
        /// </summary>
        public override void ChildFormClosing(frmManagedForm frmChild)
        {
            if (this.ManagedFormListArray.Count == 0 && this.m_securityConsole == null)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Detaches and disposes the console, then closes the main window if no managed editor is
        /// still open, mirroring ChildFormClosing.
        /// </summary>
        private void OnSecurityConsoleProtecTerminate(object sender, EventArgs e)
        {
            if (this.m_securityConsole != null)
            {
                this.m_securityConsole.OnProtecTerminate -= this.OnSecurityConsoleProtecTerminate;
                this.m_securityConsole.Dispose();
                this.m_securityConsole = null;
            }

            if (this.ManagedFormListArray.Count == 0)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Tries to bring the repository's system up to this version by importing SOLLAZO.SYS. It
        /// needs import rights and the user's consent, and it looks for the file under the install
        /// folder or a folder the user picks. When export rights allow, it first exports a backup.
        /// After a successful import the application is released and recreated with the same
        /// settings, which is why app is passed by ref. Returns true only when the recreated
        /// application passes IsCorrectStudioVersion.
        /// </summary>
        private static bool UpdateStudioRepository(ref DalteRia.Application app)
        {
            string sysName, studioSysFileName = String.Empty, error = String.Empty;
            string sInstallDir, sollazoSysFileDir, sollazoSysFilePath, sFirstPart, sRepName;
            string sBackupFilePath = string.Empty;
            string sUserName, sProgName;
            IntPtr gWnd;
            bool bModified = false;
            bool bIsStudioUpdatedToCurrentVersion = false;
            int iRetVal;
            DalteRia.LanguageCode iLCod;

            if (app != null)
            {
                // A separate security object used only for these rights checks, disposed at the
                // end of the using block.
                using (sdProtec.Security security = new sdProtec.Security(app))
                {
                    sysName = app.SystemName;
                    if (security.CanImportSys(sysName))
                    {
                        studioSysFileName = app.IsAtomExist("msgAskForImportNewRep") ?
                            app.GetAtomText("msgAskForImportNewRep") :
                            "The misavia system is not up to date. " +
                            "Do you want import the latest version of studio in your repository ?";
                        // Declining leaves error empty, so the method returns false without
                        // showing a further message.
                        if (MessageBox.Show(studioSysFileName, "Rep++Studio", MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            sInstallDir = DalteRia.Toolkit.Util.GetRepInstallDir();
                            if (string.IsNullOrEmpty(sInstallDir))
                            {
                                // Used when no install folder is reported; the path is relative to
                                // the current directory.
                                sInstallDir = @"..\..\..\..";
                            }
                            sollazoSysFileDir = Path.Combine(sInstallDir, @"rep\base");
                            sollazoSysFilePath = Path.Combine(sollazoSysFileDir, "SOLLAZO.SYS");

                            if (!File.Exists(sollazoSysFilePath))
                            {
                                using (FolderBrowserDialog fbd = new FolderBrowserDialog())
                                {
                                    fbd.SelectedPath = sInstallDir;
                                    fbd.ShowNewFolderButton = false;
                                    fbd.Description = app.IsAtomExist("msgBrowseForImportNewRep") ?
                                        app.GetAtomText("msgBrowseForImportNewRep") :
                                        "Unable to find the install directory to get the new system.\r\n" +
                                        "Please choose your install directory:";
                                    if (fbd.ShowDialog() == DialogResult.OK)
                                    {
                                        sollazoSysFileDir = Path.Combine(fbd.SelectedPath, @"rep\base");
                                        sollazoSysFilePath = Path.Combine(sollazoSysFileDir, "SOLLAZO.SYS");
                                    }
                                }
                            }
                            if (File.Exists(sollazoSysFilePath))
                            {
                                sRepName = app.ConnectionName;
                                if (security.CanExportSys(sysName))
                                {
                                    // The backup goes next to the system file being imported. Its
                                    // name is SOLLAZO_Backup_, then the connection name, then a
                                    // 12-digit timestamp in yyMMddHHmmss form, then .SYS.
                                    sBackupFilePath = Path.Combine(sollazoSysFileDir,
                                        string.Format("SOLLAZO_Backup_{0}_{1:yyMMddHHmmss}.SYS",
                                        sRepName, DateTime.Now));
                                    // bModified is true only when the export returned 0; it
                                    // decides whether the backup path is reported to the user.
                                    bModified = (app.DataConnection.ExportSystem(sysName, sBackupFilePath, DalteRia.Rep.REP_NULL) == 0);
                                }
                                // Zero means success; any other return value leads to the
                                // errImportNewRep message.
                                iRetVal = app.DataConnection.ImportSystem(sollazoSysFilePath,
                                    DalteRia.Commit.COMMIT_YES, DalteRia.Replace.REPLACE_SYSTEM, DalteRia.Rep.REP_NULL);
                                if (iRetVal == 0)
                                {
                                    studioSysFileName = app.IsAtomExist("msgSuccessImportNewRep") ?
                                        app.GetAtomText("msgSuccessImportNewRep") :
                                        "Repository Successfully Updated.\r\n{0}\r\n" +
                                        "The repository should be reloaded now.";
                                    if (bModified)
                                    {
                                        sFirstPart = app.IsAtomExist("msgSuccessImportBackupInfo") ?
                                            app.GetAtomText("msgSuccessImportBackupInfo") :
                                            "A backup of the old system has been taken. You could find It here :\r\n{0}\r\n";
                                        sFirstPart = string.Format(sFirstPart, sBackupFilePath);
                                        // The success text has a {0} placeholder that receives
                                        // either the backup notice, itself formatted with the
                                        // backup path, or an empty string.
                                        studioSysFileName = string.Format(studioSysFileName, sFirstPart);
                                    }
                                    else
                                    {
                                        studioSysFileName = string.Format(studioSysFileName, string.Empty);
                                    }
                                    MessageBox.Show(studioSysFileName, "Rep++Studio");
                                    // The user, program, language and parent window are captured
                                    // before Release so the new application can be set up
                                    // identically.
                                    sUserName = app.UserName;
                                    sProgName = app.ProgramName;
                                    iLCod = app.LanguageCode;
                                    gWnd = app.FatherWnd;
                                    app.Release();
                                    app = DalteRia.Application.Create();
                                    app.FatherWnd = gWnd;
                                    // A nonzero return from Init aborts the whole startup through
                                    // SCIgnoreException, which CheckStudioVersion rethrows and
                                    // Main ignores.
                                    if (app.Init(sysName, sProgName, sRepName, sUserName, "", iLCod) != 0)
                                    {
                                        throw new SCIgnoreException();
                                    }
                                    // The recreated application is checked again; a system that is
                                    // still wrong sets the errCantImportNewRep message.
                                    bIsStudioUpdatedToCurrentVersion = IsCorrectStudioVersion(app);
                                    if (!bIsStudioUpdatedToCurrentVersion)
                                    {
                                        error = app.IsAtomExist("errCantImportNewRep", DalteRia.AtomType.Message) ?
                                            app.GetAtomText("errCantImportNewRep", DalteRia.AtomType.Message) :
                                            "The misavia system is not up to date. " +
                                            "Please contacts misavia admin to reimport the latest version of misavia in your repository.";
                                    }
                                }
                                else
                                {
                                    error = app.IsAtomExist("errImportNewRep", DalteRia.AtomType.Message) ?
                                        app.GetAtomText("errImportNewRep", DalteRia.AtomType.Message) :
                                        "Error during update the system. " +
                                        "Please contacts misavia admin to try to " +
                                        "reimport the latest version of misavia in your repository.";
                                }
                            }
                            else
                            {
                                error = app.IsAtomExist("errUnableFindNewRep", DalteRia.AtomType.Message) ?
                                    app.GetAtomText("errUnableFindNewRep", DalteRia.AtomType.Message) :
                                    "Unable to find the misavia file to import it. " +
                                    "Please contacts misavia admin to " +
                                    "reimport the latest version of misavia in your repository.";
                            }
                        }
                    }
                    else
                    {
                        error = app.IsAtomExist("errCantImportNewRep", DalteRia.AtomType.Message) ?
                            app.GetAtomText("errCantImportNewRep", DalteRia.AtomType.Message) :
                            "The misavia system is not up to date. " +
                            "Please contacts misavia admin to reimport the latest version of misavia in your repository.";
                    }
                }
                // An error is shown only when the system is still out of date and a message was
                // set; a declined import shows nothing.
                if (!bIsStudioUpdatedToCurrentVersion && !string.IsNullOrEmpty(error))
                {
                    MessageBox.Show(error, app.IsAtomExist("txtPrgTitle") ?
                        app.GetAtomText("txtPrgTitle") : "Rep++Studio");
                }
            }
            return bIsStudioUpdatedToCurrentVersion;
        }

        private static bool IsCorrectStudioVersion(DalteRia.Application app)
        {
            Version currentStudioVersion, myVersion;
            string dbStudioVersion;
            bool bIsStudioUpdatedToCurrentVersion = false;
            if (app != null)
            {
                // Check version
                currentStudioVersion = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
                dbStudioVersion = app.IsAtomExist("Version", DalteRia.AtomType.Message)
                    ? app.GetAtomText("Version", DalteRia.AtomType.Message) + ".0.0"
                    : "0.0.0.0";
                myVersion = new Version(dbStudioVersion);
                bIsStudioUpdatedToCurrentVersion = currentStudioVersion == myVersion ? true : false;
            }
            return bIsStudioUpdatedToCurrentVersion;
        }

        /// <summary>
        /// Returns true when the version already matches or an update succeeded. Any exception
        /// except SCIgnoreException becomes the errAnormalRepository message and a false result;
        /// SCIgnoreException is rethrown so Main can end startup silently. app is passed by ref
        /// because UpdateStudioRepository may replace it.
        /// </summary>
        private static bool CheckStudioVersion(ref DalteRia.Application app)
        {
            string error;
            bool bIsStudioUpdatedToCurrentVersion = false;
            if (app != null)
            {
                try
                {
                    bIsStudioUpdatedToCurrentVersion = IsCorrectStudioVersion(app);
                    if (!bIsStudioUpdatedToCurrentVersion)
                    {
                        bIsStudioUpdatedToCurrentVersion = UpdateStudioRepository(ref app);
                    }
                }
                catch (Exception exn)
                {
                    if (exn is SCIgnoreException)
                    {
                        throw;
                    }
                    error = app != null && app.IsAtomExist("errAnormalRepository", DalteRia.AtomType.Message)
                        ? app.GetAtomText("errAnormalRepository", DalteRia.AtomType.Message)
                        : "The misavia system is not set correctly with your application. " +
                        "Please contacts technical support !";
                    MessageBox.Show(error, app != null && app.IsAtomExist("txtPrgTitle")
                        ? app.GetAtomText("txtPrgTitle") : "Rep++Studio");
                }
            }
            return bIsStudioUpdatedToCurrentVersion;
        }

        /// <summary>
        /// Parses the arguments, validates the mode, shows the splash, creates and initializes the
        /// application with a login prompt, checks the version and runs the add-on hooks. Returns
        /// true only when all of these succeed. The help switch, a blocked SQL design launch, an
        /// add-on refusing the connection, a failed version check or a failed after-connect hook
        /// all return false, and Main then exits without a main window.
        /// </summary>
        private static bool Loader(string[] args, out DalteRia.Application app, out bool bSQLDesignMode,
            out bool bRepositoryEditor, out bool bProtecEditor, out bool bUDAEditor,
            out bool bUseOldHierarchy, out bool bAdvancedMode, out int iPrgId)
        {
            frmSplash myForm = null;

            DalteRia.LanguageCode iLang = 0;
            string sUpperArg = "";
            string sPara = "";
            string Rep = "";
            string Language = "";
            string sVar;
            Int32 iVal = 0;
            Int32 iRetVal;
            Int64 iHandle;
            IntPtr iGodWnd = IntPtr.Zero;
            bool bSplash = true;
            bool bDisplayHelp = false;

            bool bPostLogin = false;

            app = null;
            iPrgId = 0;
            bSQLDesignMode = false;
            bRepositoryEditor = false;
            bProtecEditor = false;
            bUDAEditor = false;
            bUseOldHierarchy = false;
            bAdvancedMode = false;
            bool bIs64Bit = (IntPtr.Size == 8);

            // Arguments are compared upper-cased, so switches are case-insensitive, but the values
            // taken from -C:, -S: and -L: are upper-cased too. When a switch is repeated, its last
            // value wins. /M: and /U: are recognized only with the slash prefix.
            for (int i = 0; i < args.Length; i++)
            {
                sUpperArg = args[i].ToUpper();
                if (sUpperArg == "/H" || sUpperArg == "/?" || sUpperArg == "-H" || sUpperArg == "-?")
                {
                    bDisplayHelp = true;
                }
                else if (sUpperArg == "/NOSPLASH" || sUpperArg == "-NOSPLASH")
                {
                    bSplash = false;
                }
                else if (sUpperArg.StartsWith("/C:") || sUpperArg.StartsWith("-C:"))
                {
                    Rep = sUpperArg.Substring(3, sUpperArg.Length - 3);
                }
                else if (sUpperArg.StartsWith("/S:") || sUpperArg.StartsWith("-S:"))
                {
                    sPara = sUpperArg.Substring(3);
                    m_strSqldIniPath = sPara;
                }
                else if (sUpperArg.StartsWith("/L:") || sUpperArg.StartsWith("-L:"))
                {
                    // A numeric language outside the range from LANGUAGE_DEFAULT to
                    // LangEnglishAmericanAnsi falls back to LANGUAGE_DEFAULT; a non-numeric value
                    // leaves iLang at its initial 0.
                    Language = sUpperArg.Substring(3, sUpperArg.Length - 3);
                    if (Int32.TryParse(Language, out iVal))
                    {
                        iLang = (DalteRia.LanguageCode)iVal;
                        if (iLang < DalteRia.LanguageCode.LANGUAGE_DEFAULT || iLang > DalteRia.LanguageCode.LangEnglishAmericanAnsi)
                        {
                            iLang = DalteRia.LanguageCode.LANGUAGE_DEFAULT;
                        }
                    }
                }
                else if (sUpperArg == "/SQLD" || sUpperArg == "-SQLD")
                {
                    bSQLDesignMode = true;
                }
                else if (sUpperArg == "/REPOSITORYEDITOR" || sUpperArg == "-REPOSITORYEDITOR")
                {
                    bRepositoryEditor = true;
                }
                else if (sUpperArg == "/SECURITYEDITOR" || sUpperArg == "-SECURITYEDITOR")
                {
                    bProtecEditor = true;
                }
                else if (sUpperArg == "/UDAEDITOR" || sUpperArg == "-UDAEDITOR")
                {
                    bUDAEditor = true;
                }
                else if (sUpperArg == "/OLDHIERARCHY" || sUpperArg == "-OLDHIERARCHY")
                {
                    bUseOldHierarchy = true;
                }
                else if (sUpperArg == "/ADVANCEDMODE" || sUpperArg == "-ADVANCEDMODE")
                {
                    bAdvancedMode = true;
                }
                else if (sUpperArg.StartsWith("/M:"))
                {
                    // Values that do not parse as Int64 are ignored, so the window handle stays
                    // IntPtr.Zero.
                    if (Int64.TryParse(sUpperArg.Substring(3), out iHandle))
                        iGodWnd = (IntPtr)iHandle;
                }
                else if (sUpperArg.StartsWith("/U:"))
                {
                    if (Int64.TryParse(sUpperArg.Substring(3), out iHandle))
                        iPrgId = (int)iHandle;
                }
            }

            // With the help switch, only the usage text is shown; app stays null and false is
            // returned, so every other switch is ignored.
            if (bDisplayHelp)
            {
                sVar = "Rep++ Studio command line:\r\n\r\n" +
                    "sollazo\t[-C:Connection] [-S:File] [-L:Language] [-sqld] [-nosplah]\r\n\t" +
                    "[-repositoryeditor] [-securityeditor] [-udaeditor] [-oldhierarchy]\r\n\t" +
                    "[-advancedmode]\r\n" +
                    "\r\n" +
                    "-C:Connection\tLaunch Rep++ Studio using the specified connection.\r\n" +
                    "-S:File\t\tLaunch Rep++ Studio using the specified ini file.\r\n" +
                    "\t\tThe argument can specify the \"path\".\r\n" +
                    "-L:Language\tSelect the default language in the login screen,\r\n" +
                    "\t\tusing the following values:\r\n" +
                    "\t\t0 (default) or 1 (French) or 2 (English).\r\n" +
                    "-sqld\t\tLaunch Rep++ Studio for SQL Design.\r\n" +
                    "-nosplash\t\tLaunch Rep++ Studio without splash screen.\r\n" +
                    "-repositoryeditor\tLaunch directly the repository editor.\r\n" +
                    "-securityeditor\tLaunch directly the security editor.\r\n" +
                    "-udaeditor\tLaunch directly the UDA editor.\r\n" +
                    "-oldhierarchy\tDisplay the old hierarchy names instead of the new.\r\n" +
                    "-advancedmode\tUsing the user interface in advanced mode\r\n" +
                    "\t\t(not available for SqlDesign).\r\n" +
                    "\r\n" +
                    "Example:\r\n" +
                    "\tsollazo -nosplash -repositoryeditor -sqld\r\n" +
                    "\tsollazo -S:\"C:\\MARVIN8\\bin\\sdwin32\\test_sqld.ini\"\r\n" +
                    "\tsollazo -C:MISAVIADEV8 -L:1";
                MessageBox.Show(sVar, "Rep++ Studio");
            }
            else
            {
                app = DalteRia.Application.GetApplication();

                if(bSQLDesignMode) {
                    // SQL design mode is refused in a 64-bit process (IntPtr.Size of 8) or when
                    // the native library uses the Unicode character set. The method returns before
                    // the splash is shown, so nothing needs cleaning up.
                    if (bIs64Bit || DalteRia.Application.NativeDllCharSetOption == DalteRia.CharSetOption.Unicode) {
                        MessageBox.Show("Rep++Studio cannot be launched "+
                            "with the 64 bits and/or unicode executable for "+
                            "SQL Design compatibility purpose.", "Rep++ Studio", 
                            MessageBoxButtons.OK, MessageBoxIcon.Error);

                        bPostLogin = false;
                        return bPostLogin;
                    }
                }

                // for SQLD mode, force old hierarchy (SQLD does not support the new one)
                bUseOldHierarchy = bUseOldHierarchy || bSQLDesignMode;

                // for SQLD, force mode basic (old hierarchy does not support the advanced mode)
                bAdvancedMode = bAdvancedMode && !bSQLDesignMode;

                //call all addOn that want to be loaded/called before the connection
                bool bConnexion = m_addOnManager.CallBeforeConnect(args);
                // When an add-on returns false from the before-connect hook, no splash is shown
                // and later no login is attempted, so Loader returns false.
                if (bConnexion)
                {
                    // Splash screen
                    if (bSplash)
                    {
                        myForm = new frmSplash(false);
                        myForm.Show();
                    }
                }
                else
                {
                    bSplash = false;
                }

                // Can take several seconds
                Cursor.Current = Cursors.WaitCursor;

                // Allow to change dynamically the sqld launcher
                if (!String.IsNullOrEmpty(sPara))
                {
                    DalteRia.SCStudioHelper.SetSqldIniPath(sPara);
                }

                // Created after the splash so the splash window handle can be given to it as
                // parent for the login prompt; with no splash the parent is IntPtr.Zero.
                app = DalteRia.Application.Create();
                app.FatherWnd = bSplash ? myForm.Handle : IntPtr.Zero;

                Cursor.Current = Cursors.Default;

                if (app != null)
                {
                    //mini-dump manager
                    try
                    {
                        // Mini-dump handling uses the application settings. The hash key overload
                        // is used only when the key setting is not empty. A nonzero result only
                        // warns, and any exception is swallowed, so startup continues either way.
                        app.MiniDumpMode = Settings.Default.MiniDumpMode;
                        if (Settings.Default.MiniDumpHashKey == "")
                        {
                            iRetVal = app.ProcessMiniDumpFiles
                                          (Settings.Default.MiniDumpProcessOption,
                                           Settings.Default.MiniDumpCopyPath,
                                           Settings.Default.MiniDumpHostName,
                                           Settings.Default.MiniDumpPageName,
                                           (int)Settings.Default.MiniDumpPort,
                                           Settings.Default.MiniDumpSSL);
                        }
                        else
                        {
                            iRetVal = app.ProcessMiniDumpFiles
                                          (Settings.Default.MiniDumpProcessOption,
                                           Settings.Default.MiniDumpCopyPath,
                                           Settings.Default.MiniDumpHostName,
                                           Settings.Default.MiniDumpPageName,
                                           (int)Settings.Default.MiniDumpPort,
                                           Settings.Default.MiniDumpSSL,
                                           Settings.Default.MiniDumpHashKey);
                        }


                        //errors => show message box but not stop the app
                        if (iRetVal != 0)
                        {
                            MessageBox.Show("Cannot process mini-dumps.", "Rep++ Studio",
                                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                    catch { }

                    /***************************************/
                    //pass God window to system in order to able it to close all opened windows:
                    // - we are launched by the Mainframe
                    // - a md_Quit will be send to god Window when we are closed
                    if (iGodWnd != IntPtr.Zero)
                    {
                        // The handle from /M: is handed to the helper only when one was given.
                        DalteRia.SCStudioHelper.SetGodWndV(iGodWnd);
                    }
                    /***************************************/

                    if (bConnexion)
                    {
                        // Init prompts for login. A nonzero result throws SCIgnoreException, which
                        // Main catches without a message.
                        app.PromptLogin = true;
                        // changed sysName in SOLLAZO
                        if (app.Init("SOLLAZO", "MISAVIA", Rep, "", "", iLang) != 0)
                        {
                            throw new SCIgnoreException();
                        }
                        bPostLogin = CheckStudioVersion(ref app);
                        // The after-connect hook runs only when the version check passed, because
                        // && stops at the first false. Both must succeed before the connection
                        // option is set and the typed instances are registered.
                        if (bPostLogin && m_addOnManager.CallAfterConnect(app))
                        {
                            app.DataConnection.SetOption("SS_TransMode", "All");
                            app.TypedInstance.RegisterAll(true);
                        }
                        else
                        {
                            bPostLogin = false;
                        }
                    }
                }
                // The parent window is cleared before the splash is disposed, so the application
                // does not keep the handle of a destroyed window.
                if (myForm != null)
                {
                    app.FatherWnd = IntPtr.Zero;
                    myForm.Dispose();
                    myForm = null;
                }
            }

            return bPostLogin;
        }

        /// <summary>
        /// Thrown to stop startup without an error dialog: Main catches it and does nothing, and
        /// CheckStudioVersion rethrows it past its general handler.
        /// </summary>
        public class SCIgnoreException : ApplicationException
        {
            public SCIgnoreException()
                : base()
            {
            }
        }

        /// <summary>
        /// Container for the designer components; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Designer-generated setup: the bar manager loads its bar definitions from the
        /// frmMain.dotNetBarManagerMain.xml definition and uses the four dock sites and two image
        /// lists. The form is set up as a fixed, auto-sized tool window without minimize or
        /// maximize boxes. InitMenu later looks up the menus and bars created here by name.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.dotNetBarManagerMain = new DevComponents.DotNetBar.DotNetBarManager(this.components);
            this.barBottomDockSite = new DevComponents.DotNetBar.DockSite();
            this.imageList32X32 = new System.Windows.Forms.ImageList(this.components);
            this.imageList16x16 = new System.Windows.Forms.ImageList(this.components);
            this.barLeftDockSite = new DevComponents.DotNetBar.DockSite();
            this.barRightDockSite = new DevComponents.DotNetBar.DockSite();
            this.barTopDockSite = new DevComponents.DotNetBar.DockSite();
            this.SuspendLayout();
            // 
            // dotNetBarManagerMain
            // 
            this.dotNetBarManagerMain.BottomDockSite = this.barBottomDockSite;
            this.dotNetBarManagerMain.DefinitionName = "frmMain.dotNetBarManagerMain.xml";
            this.dotNetBarManagerMain.Images = this.imageList32X32;
            this.dotNetBarManagerMain.ImagesLarge = this.imageList32X32;
            this.dotNetBarManagerMain.ImagesMedium = this.imageList16x16;
            this.dotNetBarManagerMain.LeftDockSite = this.barLeftDockSite;
            this.dotNetBarManagerMain.ParentForm = this;
            this.dotNetBarManagerMain.RightDockSite = this.barRightDockSite;
            this.dotNetBarManagerMain.TopDockSite = this.barTopDockSite;
            // 
            // barBottomDockSite
            // 
            this.barBottomDockSite.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.barBottomDockSite.BackgroundImageAlpha = ((byte)(255));
            this.barBottomDockSite.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barBottomDockSite.Location = new System.Drawing.Point(0, 83);
            this.barBottomDockSite.Name = "barBottomDockSite";
            this.barBottomDockSite.Size = new System.Drawing.Size(498, 0);
            this.barBottomDockSite.TabIndex = 3;
            this.barBottomDockSite.TabStop = false;
            // 
            // imageList32X32
            // 
            this.imageList32X32.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList32X32.ImageStream")));
            this.imageList32X32.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList32X32.Images.SetKeyName(0, "");
            this.imageList32X32.Images.SetKeyName(1, "component_edit.png");
            this.imageList32X32.Images.SetKeyName(2, "");
            this.imageList32X32.Images.SetKeyName(3, "");
            this.imageList32X32.Images.SetKeyName(4, "");
            this.imageList32X32.Images.SetKeyName(5, "");
            this.imageList32X32.Images.SetKeyName(6, "");
            this.imageList32X32.Images.SetKeyName(7, "");
            this.imageList32X32.Images.SetKeyName(8, "");
            this.imageList32X32.Images.SetKeyName(9, "");
            this.imageList32X32.Images.SetKeyName(10, "");
            this.imageList32X32.Images.SetKeyName(11, "");
            this.imageList32X32.Images.SetKeyName(12, "");
            this.imageList32X32.Images.SetKeyName(13, "");
            this.imageList32X32.Images.SetKeyName(14, "");
            this.imageList32X32.Images.SetKeyName(15, "");
            this.imageList32X32.Images.SetKeyName(16, "");
            this.imageList32X32.Images.SetKeyName(17, "");
            this.imageList32X32.Images.SetKeyName(18, "lock.png");
            this.imageList32X32.Images.SetKeyName(19, "Protec32x32Disabled.bmp");
            // 
            // imageList16x16
            // 
            this.imageList16x16.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList16x16.ImageStream")));
            this.imageList16x16.TransparentColor = System.Drawing.Color.Magenta;
            this.imageList16x16.Images.SetKeyName(0, "");
            this.imageList16x16.Images.SetKeyName(1, "");
            this.imageList16x16.Images.SetKeyName(2, "");
            this.imageList16x16.Images.SetKeyName(3, "");
            this.imageList16x16.Images.SetKeyName(4, "");
            this.imageList16x16.Images.SetKeyName(5, "");
            this.imageList16x16.Images.SetKeyName(6, "");
            this.imageList16x16.Images.SetKeyName(7, "");
            this.imageList16x16.Images.SetKeyName(8, "");
            this.imageList16x16.Images.SetKeyName(9, "");
            this.imageList16x16.Images.SetKeyName(10, "");
            this.imageList16x16.Images.SetKeyName(11, "");
            this.imageList16x16.Images.SetKeyName(12, "");
            this.imageList16x16.Images.SetKeyName(13, "");
            this.imageList16x16.Images.SetKeyName(14, "");
            this.imageList16x16.Images.SetKeyName(15, "");
            this.imageList16x16.Images.SetKeyName(16, "");
            this.imageList16x16.Images.SetKeyName(17, "");
            this.imageList16x16.Images.SetKeyName(18, "Protec16x16.bmp");
            this.imageList16x16.Images.SetKeyName(19, "Protec16x16Disabled.bmp");
            // 
            // barLeftDockSite
            // 
            this.barLeftDockSite.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.barLeftDockSite.BackgroundImageAlpha = ((byte)(255));
            this.barLeftDockSite.Dock = System.Windows.Forms.DockStyle.Left;
            this.barLeftDockSite.Location = new System.Drawing.Point(0, 83);
            this.barLeftDockSite.Name = "barLeftDockSite";
            this.barLeftDockSite.Size = new System.Drawing.Size(0, 0);
            this.barLeftDockSite.TabIndex = 0;
            this.barLeftDockSite.TabStop = false;
            // 
            // barRightDockSite
            // 
            this.barRightDockSite.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.barRightDockSite.BackgroundImageAlpha = ((byte)(255));
            this.barRightDockSite.Dock = System.Windows.Forms.DockStyle.Right;
            this.barRightDockSite.Location = new System.Drawing.Point(498, 83);
            this.barRightDockSite.Name = "barRightDockSite";
            this.barRightDockSite.Size = new System.Drawing.Size(0, 0);
            this.barRightDockSite.TabIndex = 1;
            this.barRightDockSite.TabStop = false;
            // 
            // barTopDockSite
            // 
            this.barTopDockSite.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.barTopDockSite.BackColor = System.Drawing.SystemColors.Control;
            this.barTopDockSite.BackgroundImageAlpha = ((byte)(255));
            this.barTopDockSite.Dock = System.Windows.Forms.DockStyle.Top;
            this.barTopDockSite.Location = new System.Drawing.Point(0, 0);
            this.barTopDockSite.Name = "barTopDockSite";
            this.barTopDockSite.Size = new System.Drawing.Size(498, 83);
            this.barTopDockSite.TabIndex = 2;
            this.barTopDockSite.TabStop = false;
            // 
            // frmMain
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(498, 83);
            this.Controls.Add(this.barLeftDockSite);
            this.Controls.Add(this.barRightDockSite);
            this.Controls.Add(this.barTopDockSite);
            this.Controls.Add(this.barBottomDockSite);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMain";
            this.Text = "frmMain";
            this.ResumeLayout(false);
        }
    }
}
