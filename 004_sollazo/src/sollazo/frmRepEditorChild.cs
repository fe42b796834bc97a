/*
 * Hosts one editing page inside a repository editor window and connects it to that parent window's
 * menus, command holder, status bar and error provider. The constructor subscribes to application
 * field events and rowset tree framework events. InitV then saves a copy of the shared context
 * menu, and InitMenuV adds the copy-from and search/replace items. Dispose removes those items and
 * events and restores the saved menu. AfterOpenV loads and applies the field configuration and
 * computes the read-only state through EnforceSecurity. After a successful save, AfterSaveB stamps
 * a last-modified date whose scope depends on the editor kind in m_iType. System, section and
 * module context is read either from the root rowset's fields or from the parent, which is handled
 * as either a multi editor or a single editor.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DalteRia;
using DalteRia.Framework.Window;
using DalteRia.Framework.Window.Ext;
using DalteRia.Toolkit.Window;
using DalteRia.Toolkit.Window.Ext;
using DalteRia.UDA;
using sdProtec;
using DevComponents.DotNetBar;

namespace sollazo
{
    /// <summary>
    /// Common base for the repository child editors. m_iType holds the RepEditorChildTypeE value
    /// passed to the base constructor, and date stamping, security enforcement and the search
    /// commands cast it back to choose their behaviour.
    /// </summary>
    public class frmRepEditorChild : frmSBChildEditorInTop
    {
        /// <summary>
        /// Kind of repository object a child editor edits. RE_NONE is -1 and the others count up
        /// from RE_SYSTEM at 0. The constructor passes the value to the base as an int, so the
        /// order of the members must stay fixed.
        /// </summary>
        public enum RepEditorChildTypeE
        {
            RE_NONE = -1,
            RE_SYSTEM = 0,
            RE_SECTION,
            RE_COLUMN,
            RE_TABLE,
            RE_FIELD,
            RE_PROGRAM,
            RE_MODULE,
            RE_ROWSET,
            RE_FORM,
            RE_ROWSETTREE,
            RE_HTMLFILE,
            RE_SQL,
            RE_MESSAGE,
            RE_ERROR,
            RE_UDALIST,
            RE_SCRIPT,
            RE_METASCRIPT,
            RE_BLOB,
            RE_ACTION,
            RE_MENUITEM,
            RE_CHAINING,
            RE_MACRO
        }

        protected const int ERR_PROTECTION_VIOLATION = 47;
        protected const int ERR_SYSTEM_NOT_FOUND = 95;
        protected const int ERR_SYSTEM_IMPORT_CANCELED = 71;

        /// <summary>
        /// Names of the menu items and commands that InitMenuV registers on the parent's command
        /// holder and that Dispose removes again by the same names.
        /// </summary>
        protected const string CMD_COPY_FROM = "miCopyFrom";
        protected const string CMD_OPEN_IN_NEW_WINDOW = "miOpenInNewWindow";
        protected const string SECURITY = "miSecurity";
        protected const string SET_FILTER = "SetFilter";
        protected const string RESET_FILTER = "ResetFilter";
        protected const string CMD_FIND = "miFind";
        protected const string CMD_REPLACE = "miReplace";
        protected const string CMD_ADMINREPLACE = "miAdminReplace";
        protected const string CMD_SEARCH_REPLACE = "biSearchAndReplace";

        /// <summary>
        /// Lists of allowed control types returned by GetAuthorizedCtrlList. Each comma-separated
        /// entry pairs a numeric code with a label. ValidateCtlTypeB builds a string choice list
        /// from one of these lists and looks up the control type's integer as a code.
        /// </summary>
        protected const string CHOICE_LST_MISC = "0=0:None,10=10:Edit text,6=6:List box,7=7:Combo box,11=11:Binary object";
        protected const string CHOICE_LST_SQLD_EDIT = "10=10:Edit text";
        protected const string CHOICE_LST_SQLD_STRING = "10=10:Edit text,6=6:List box";
        protected const string CHOICE_LST_SQLD_SIMPLE = "0=0:None,10=10:Edit text,6=6:List box,7=7:Combo box,8=8:Radio button";
        protected const string CHOICE_LST_DATE = "0=0:None,10=10:Edit text,16=16:Date";
        protected const string CHOICE_LST_FMT = "0=0:None,15=15:Formatted string";
        protected const string CHOICE_LST_MEMO = "0=0:None,10=10:Edit text";
        protected const string CHOICE_LST_SIMPLE = "0=0:None,10=10:Edit text,6=6:List box,7=7:Combo box,8=8:Radio button";
        protected const string CHOICE_LST_MULTI = "0=0:None,10=10:Edit text,6=6:List box,9=9:Check box,19=19:Multiple selection";
        protected const string CHOICE_LST_BOOLEAN = "0=0:None,10=10:Edit text,6=6:List box,7=7:Combo box,8=8:Radio button,9=9:Check box";

        /// <summary>
        /// Created in the constructor, switched between advanced and simple mode by ApplySettings,
        /// flushed by BeforeOpenB, and unsubscribed and disposed in Dispose.
        /// </summary>
        protected AdvancedModeHelper m_advModeHelper;

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// At most one copy-from window is kept open. The CopyFromForm setter closes the previous
        /// window when it is replaced, and Dispose closes whatever window is still set.
        /// </summary>
        private frmRepEditorCopyFrom m_frmCopyFrom;
        /// <summary>
        /// Parent editor window. It supplies the command holder, main bar, context menu, status
        /// bar, error provider and the current system, section and module context used throughout
        /// the class.
        /// </summary>
        protected frmBaseSBEditor m_repEditor;
        protected ISelectionBufferUI m_selectionBufferUI;
        protected frmUserDefAttr m_frmUserDefAttr;
        protected Bar m_barMainMenu;
        protected ContextMenu m_ctxMenu;
        // the shared context menu's items before this editor added its own (they go with it)
        private MenuItem[] m_arrCtxMenuBase;
        /// <summary>
        /// False at construction. SetReadOnlyState sets it to the opposite of its argument, and the
        /// ReadOnly property exposes it.
        /// </summary>
        protected bool m_bReadOnlyEditor;
        private ImageList imageListStatic;
        /// <summary>
        /// Makes LoadFieldConfiguration run only once per editor. ApplyFieldConfiguration does
        /// nothing until this flag is true.
        /// </summary>
        protected bool m_bConfLoaded;

        protected DalteRiaInfo dalteRiaInfo;

        protected ImageList images;

        public frmRepEditorChild()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds the editor and wires it to the application and the parent window. Every handler
        /// added here has a matching removal in Dispose.
        /// </summary>
        protected frmRepEditorChild(DalteRia.Application app, frmBaseSBEditor repEditor, ISelectionBufferUI selectionBufferUI, frmUserDefAttr frmUserDefAttr, Rowset rsSelectionBuffer, string strRowsetTreeName, RepEditorChildTypeE eType, string strTranslatorAtomName)
            : base(repEditor, selectionBufferUI, rsSelectionBuffer, strRowsetTreeName, (int)eType, strTranslatorAtomName)
        {
            InitializeComponent();

            // Reading Handle forces the window handle to exist so it can be registered as the
            // application's father window. Dispose resets it to IntPtr.Zero.
            app.FatherWnd = this.Handle;

            m_repEditor = repEditor;
            m_selectionBufferUI = selectionBufferUI;
            m_frmUserDefAttr = frmUserDefAttr;
            m_bReadOnlyEditor = false;
            m_bConfLoaded = false;

            m_advModeHelper = new AdvancedModeHelper(this);
            // Removed in Dispose before the helper is disposed.
            m_advModeHelper.ShowAdvancedFieldEventHandler += OnShowAdvancedField;

            // Framework errors and error resets reach the parent's error provider and status bar
            // through OnErrorOccurred and OnResetFieldError.
            this.RowsetTreeDefFramework.ErrorOccurred += new RowsetTreeDefNodeHandler.ErrorOccurredEventHandler(OnErrorOccurred);
            this.RowsetTreeDefFramework.ResetFieldError += new EventHandler(OnResetFieldError);
            this.RowsetTreeDefFramework.AutoCommit = true;
            // These events belong to the application object, which outlives this form. If Dispose
            // did not remove the handlers, the application would keep calling them on a disposed
            // editor.
            m_app.FldAfterValidAns += new FldAfterValidAnsEventHandler(OnFldAfterValidAns);
            m_app.FldChange += new FldChangeEventHandler(OnFldChange);
            m_app.FldOnError += new FldOnErrorEventHandler(OnFieldError);

            // The erase-all and default-all field commands of the parent are disabled whenever
            // this kind of child is attached.
            m_repEditor.CommandHolder.SetCmdState("FieldEraseAll", CmdHolder.CmdStateE.CMD_DISABLED);
            m_repEditor.CommandHolder.SetCmdState("FieldDefaultAll", CmdHolder.CmdStateE.CMD_DISABLED);
        }

        /// <summary>
        /// Undoes the constructor and InitMenuV in reverse. It releases the helper, removes the
        /// added menu items and commands, restores the context menu, detaches the application
        /// events and closes any copy-from window before the base cleanup runs.
        /// </summary>
        protected override void Dispose(bool bDisposing)
        {
            if (bDisposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                if (m_advModeHelper != null)
                {
                    m_advModeHelper.ShowAdvancedFieldEventHandler -= OnShowAdvancedField;
                    m_advModeHelper.Dispose();
                    m_advModeHelper = null;
                }
                if (m_repEditor != null)
                {
                    Bar bar = m_repEditor.MainBar.Bars["mnuMain"];
                    ButtonItem miTools = (ButtonItem)bar.Items["miTools"];
                    miTools.SubItems.Remove(CMD_COPY_FROM);
                    // The saved copy exists only after InitV has run. Clearing the menu and adding
                    // back the saved items drops everything InitMenuV appended.
                    if (m_arrCtxMenuBase != null)
                    {
                        m_ctxMenu.MenuItems.Clear();
                        m_ctxMenu.MenuItems.AddRange(m_arrCtxMenuBase);
                    }
                    // Command names must match the ones registered in InitMenuV. Removing a name
                    // that was not registered is left to the command holder.
                    m_repEditor.m_cmdHolder.RemoveCmd(CMD_COPY_FROM);
                    m_repEditor.m_cmdHolder.RemoveCmd(CMD_OPEN_IN_NEW_WINDOW);

                    ButtonItem miEdit = (ButtonItem)m_barMainMenu.Items["miEdit"];
                    miEdit.SubItems.Remove(CMD_SEARCH_REPLACE);
                    m_repEditor.m_cmdHolder.RemoveCmd(CMD_FIND);
                    m_repEditor.m_cmdHolder.RemoveCmd(CMD_REPLACE);
                    m_repEditor.m_cmdHolder.RemoveCmd(CMD_ADMINREPLACE);
                }
                if(m_app != null)
                {
                    // Clears the father window set in the constructor so the application does not
                    // refer to this form's handle after it is gone.
                    m_app.FatherWnd = IntPtr.Zero;
                    // Removing a new delegate instance works because delegates compare equal when
                    // their target and method are the same.
                    m_app.FldAfterValidAns -= new FldAfterValidAnsEventHandler(OnFldAfterValidAns);
                    m_app.FldChange -= new FldChangeEventHandler(OnFldChange);
                    m_app.FldOnError -= new FldOnErrorEventHandler(OnFieldError);
                }

                if (m_frmCopyFrom != null)
                {
                    m_frmCopyFrom.Close();
                    m_frmCopyFrom = null;
                }
            }
            base.Dispose(bDisposing);
        }

        #region PROPERTIES
        public frmBaseSBEditor RepEditor
        {
            get { return m_repEditor; }
        }

        #endregion

        #region SYSTEM REPOSITORY ENVIRONMENT

        /// <summary>
        /// After the base attaches the panel, the parent window's caption is set to this child's
        /// Text, which TranslateFormHeader fills from the translator.
        /// </summary>
        protected override void AttachPanelV()
        {
            base.AttachPanelV();

            if (m_repEditor != null)
            {
                m_repEditor.SetFormTextV(Text);
            }
        }

        /// <summary>
        /// The ancestor's primary key is handed to the parent editor rather than being kept by the
        /// child.
        /// </summary>
        public override void SetAncesterPrimaryKey(Rowset rs)
        {
            m_repEditor.SetPrimaryKey(rs);
        }

        /// <summary>
        /// Reads the system name from the parent editor according to its concrete type. The result
        /// is an empty string when there is no parent or the parent is of neither type.
        /// </summary>
        public string CurrentSystemName
        {
            get
            {
                string _systemName = string.Empty;
                if (m_repEditor != null)
                {
                    if (m_repEditor is frmMultiRepEditor)
                    {
                        _systemName = (m_repEditor as frmMultiRepEditor).CurrentSystemName;
                    }
                    else if (m_repEditor is frmSingleRepEditor)
                    {
                        _systemName = (m_repEditor as frmSingleRepEditor).CurrentSystemName;
                    }
                }
                return _systemName;
            }
        }

        /// <summary>
        /// Same lookup as CurrentSystemName, applied to the section full path. The result is an
        /// empty string when there is no parent or it is of neither type.
        /// </summary>
        public string CurrentSectFullPath
        {
            get
            {
                string _sectFullPath = string.Empty;
                if (m_repEditor != null)
                {
                    if (m_repEditor is frmMultiRepEditor)
                    {
                        _sectFullPath = (m_repEditor as frmMultiRepEditor).CurrentSectFullPath;
                    }
                    else if (m_repEditor is frmSingleRepEditor)
                    {
                        _sectFullPath = (m_repEditor as frmSingleRepEditor).CurrentSectFullPath;
                    }
                }
                return _sectFullPath;
            }
        }

        /// <summary>
        /// Any parent that is not a multi editor is read as a single editor. Without a parent the
        /// result is an empty string.
        /// </summary>
        public string CurrentModuleName
        {
            get
            {
                string _moduleName = string.Empty;
                if (m_repEditor != null)
                {
                    if (m_repEditor is frmMultiRepEditor)
                    {
                        _moduleName = (m_repEditor as frmMultiRepEditor).CurrentModuleName;
                    }
                    else
                    {
                        _moduleName = (m_repEditor as frmSingleRepEditor).CurrentModuleName;
                    }
                }
                return _moduleName;
            }
        }

        /// <summary>
        /// Defaults to ModuleTypeE.System when there is no parent editor. CmdSecurity and the
        /// search commands branch on this value.
        /// </summary>
        public RepModule.ModuleTypeE CurrentModuleType
        {
            get
            {
                RepModule.ModuleTypeE _moduleType = RepModule.ModuleTypeE.System;
                if (m_repEditor != null)
                {
                    if (m_repEditor is frmMultiRepEditor)
                    {
                        _moduleType = (m_repEditor as frmMultiRepEditor).CurrentModuleType;
                    }
                    else
                    {
                        _moduleType = (m_repEditor as frmSingleRepEditor).CurrentModuleType;
                    }
                }
                return _moduleType;
            }
        }

        public frmBaseSBEditor RepositoryEditor
        {
            get { return m_repEditor; }
        }

        /// <summary>
        /// The result is null when the parent is neither editor type. The field configuration
        /// methods below check for null before using it.
        /// </summary>
        public FieldConfiguration EditorFieldConfiguration
        {
            get
            {
                FieldConfiguration _config = null;
                if (m_repEditor is frmMultiRepEditor)
                {
                    _config = (m_repEditor as frmMultiRepEditor).EditorFieldConfiguration;
                }
                else if (m_repEditor is frmSingleRepEditor)
                {
                    _config = (m_repEditor as frmSingleRepEditor).EditorFieldConfiguration;
                }
                return _config;
            }
        }

        /// <summary>
        /// The main form's translator, or null when the parent or its main form is missing.
        /// TranslateFormHeader and TranslateControlText pass it to the text translator they create.
        /// </summary>
        public HierarchyTranslator HierarchyTranslator
        {
            get
            {
                HierarchyTranslator _translator = null;

                if (m_repEditor != null && m_repEditor.MainForm != null)
                {
                    _translator = (m_repEditor.MainForm as frmMain).HierarchyTranslator;
                }

                return _translator;
            }
        }

        /// <summary>
        /// The main form's security object. EnforceSecurity, CmdSecurity and OnFldAfterValidAns
        /// call through it.
        /// </summary>
        public sdProtec.Security StudioSecurity
        {
            get
            {
                Security _security = null;

                if (m_repEditor != null && m_repEditor.MainForm != null)
                {
                    _security = (m_repEditor.MainForm as frmMain).Security;
                }

                return _security;
            }
        }

        /// <summary>
        /// The main form's version control helper. EnforceSecurity uses it for module lock states
        /// and CreateAtomSqlCmd attaches it to new atoms.
        /// </summary>
        public VCSUtil StudioVCS
        {
            get
            {
                VCSUtil _vcs = null;

                if (m_repEditor != null && m_repEditor.MainForm != null)
                {
                    _vcs = (m_repEditor.MainForm as frmMain).VCS;
                }

                return _vcs;
            }
        }

        /// <summary>
        /// Every read builds the settings again and repeats the lookup under a wait cursor, so a
        /// caller that reads this property twice does the work twice. A named connection is looked
        /// up among the open connections first and opened if it is not found. With no name
        /// configured, the repository connection is returned.
        /// </summary>
        public Connection DataConnection
        {
            get
            {
                Connection _conn = null;
                frmSettings.Settings _settings;

                if (m_app != null)
                {
                    m_app.Tool.SetWaitCursor(true);

                    _settings = new frmSettings.Settings(m_app);
                    string _strDataConnection = _settings.DataConnection;
                    if (_strDataConnection != null && _strDataConnection != string.Empty)
                    {
                        try
                        {
                            _conn = m_app.Connections.Find(_strDataConnection, null);
                            if (_conn == null)
                            {
                                _conn = m_app.Connections.Open(_strDataConnection);
                            }
                        }
                        catch
                        {
                            // Any failure while finding or opening the connection yields null.
                            // ValidateSqlCommand reports a null result with the bad data
                            // connection message.
                            _conn = null;
                        }
                    }
                    else
                    {
                        _conn = m_app.RepositoryConnection;
                    }

                    m_app.Tool.SetWaitCursor(false);
                }

                return _conn;
            }
        }

        public bool ReadOnly
        {
            get
            {
                return m_bReadOnlyEditor;
            }
        }

        /// <summary>
        /// Test-opens a SQL command on the configured data connection and shows a confirmation on
        /// success. A null or empty command does nothing.
        /// </summary>
        public void ValidateSqlCommand(string strSqlCmd)
        {
            string _strText;
            SqlCommand _sqlCmd = null;
            Connection _oldDataConn = null;

            if (!string.IsNullOrEmpty(strSqlCmd))
            {
                if (DataConnection != null)
                {
                    try
                    {
                        // The application's data connection is switched to the configured one only
                        // for this test. The finally block puts the previous connection back even
                        // when opening throws.
                        _oldDataConn = m_app.DataConnection;
                        m_app.DataConnection = DataConnection;
                        if (strSqlCmd.Length >= 0)
                        {
                            // DelayedPrepare is switched off only while the command is opened and
                            // closed. The inner finally restores the previous value on both
                            // success and exception.
                            bool _bOldDelayPrepare = m_app.DataConnection.DelayedPrepare;
                            m_app.DataConnection.DelayedPrepare = false;
                            try
                            {
                                _sqlCmd = m_app.DataConnection.SqlCommands.Open(strSqlCmd);
                                _sqlCmd.Close();

                                _strText = m_app.GetAtomText("SQL_CMD_VALID");
                                // The confirmation appears only when both Open and Close return
                                // without throwing. An exception skips it and is not reported
                                // here.
                                MessageBox.Show(_strText);
                            }
                            catch
                            {
                                // intentionally left blank
                            }
                            finally
                            {
                                m_app.DataConnection.DelayedPrepare = _bOldDelayPrepare;
                            }
                        }
                    }
                    finally
                    {
                        m_app.DataConnection = _oldDataConn;
                    }
                }
                else
                {
                    MessageBox.Show(m_app.GetAtomText("txtBadDataConnection"), m_app.GetAtomText("txtPrgTitle"));
                }
            }
        }
        #endregion

        #region OVERRIDABLES
        /// <summary>
        /// Creates the text translator on first use for the given atom, chained to the base
        /// translator and the main form's hierarchy translator. Only the form title is taken from
        /// it, and a null atom leaves Text unchanged.
        /// </summary>
        protected override void TranslateFormHeader(string strAtomName)
        {
            if (strAtomName != null)
            {
                if (m_txtTranslator == null)
                {
                    m_txtTranslator = new StudioControlTextTranslator(m_app
                                                                    , new string[] { strAtomName }
                                                                    , m_txtTranslatorBase
                                                                    , HierarchyTranslator);
                }

                // nous ne desirons que le titre de la feuille
                Text = m_txtTranslator.GetItemText(strAtomName, "Text");
            }
        }

        /// <summary>
        /// Shares the translator created lazily with TranslateFormHeader, so whichever method runs
        /// first decides its atom. It translates the parent editor's controls, and with a null atom
        /// the base translator is used instead.
        /// </summary>
        protected override void TranslateControlText(string strAtomName)
        {
            if (strAtomName != null)
            {
                if (m_txtTranslator == null)
                {
                    m_txtTranslator = new StudioControlTextTranslator(m_app
                                                                    , new string[] { strAtomName }
                                                                    , m_txtTranslatorBase
                                                                    , HierarchyTranslator);
                }

                m_txtTranslator.TranslateControl(m_repEditor);
            }
            else
            {
                m_txtTranslatorBase.TranslateControl(m_repEditor);
            }
        }

        /// <summary>
        /// The child panel stays hidden during the base initialisation, and AfterOpenV shows it
        /// again.
        /// </summary>
        public override void InitV()
        {
            m_repEditor.ChildPanel.Visible = false;

            base.InitV();

            m_repEditor.Refresh();

            // The context menu's current items are copied before InitMenuV appends its own, so
            // Dispose can restore them. m_barMainMenu must also be set before InitMenuV reads it.
            m_ctxMenu = m_repEditor.BaseContextMenu;
            m_arrCtxMenuBase = new MenuItem[m_ctxMenu.MenuItems.Count];
            m_ctxMenu.MenuItems.CopyTo(m_arrCtxMenuBase, 0);
            m_barMainMenu = m_repEditor.MainBar.Bars["mnuMain"];

            InitMenuV();
        }

        /// <summary>
        /// Hides the separator and the new, duplicate and delete toolbar buttons by their keys in
        /// the given collection.
        /// </summary>
        protected virtual void InitSystemToolbarv(ToolStripItemCollection buts)
        {
            buts["butSep1"].Visible = false;
            buts["butNew"].Visible = false;
            buts["butDuplicate"].Visible = false;
            buts["butDelete"].Visible = false;
        }

        /// <summary>
        /// Adds Copy From to the Tools menu and the context menu, and adds a search-and-replace
        /// submenu to the Edit menu and the context menu. It then registers the commands and binds
        /// each bar item and its matching context item to a command through triggers.
        /// </summary>
        protected virtual void InitMenuV()
        {
            bool _bAllowMultiSelect = false;

            ButtonItem miEdit = (ButtonItem)m_barMainMenu.Items["miEdit"];
            ButtonItem miTools = (ButtonItem)m_barMainMenu.Items["miTools"];

            ButtonItem miCopyFrom = new ButtonItem(CMD_COPY_FROM, m_app.GetAtomText("txtCopyFrom"));
            MenuItem miOpenInNewWindow = new MenuItem("Ouvrir dans une nouvelle fenêtre");
            MenuItem miCopyFromCtx = new MenuItem(miCopyFrom.Text) { Name = CMD_COPY_FROM };
            MenuItem miSep2 = new MenuItem("-");
            miCopyFrom.BeginGroup = true;

            miTools.SubItems.AddRange(new BaseItem[] { miCopyFrom });
            m_ctxMenu.MenuItems.AddRange(new MenuItem[] { miSep2, miCopyFromCtx });

            ButtonItem miSearchAndReplace = new ButtonItem(CMD_SEARCH_REPLACE);
            // Item texts come from m_txtTranslator, so TranslateFormHeader or TranslateControlText
            // must have created it with a non-null atom before this runs.
            miSearchAndReplace.Text = m_txtTranslator.GetItemText(miSearchAndReplace.Name, "Text");

            ButtonItem miFind = new ButtonItem(CMD_FIND);
            miFind.Text = m_txtTranslator.GetItemText(miFind.Name, "Text");
            // imageListStatic holds two images: index 0 is used for Find, and index 1 for both
            // Replace and Admin Replace.
            miFind.Image = (Image)imageListStatic.Images[0];

            ButtonItem miReplace = new ButtonItem(CMD_REPLACE);
            miReplace.Text = m_txtTranslator.GetItemText(miReplace.Name, "Text");
            miReplace.Image = (Image)imageListStatic.Images[1];

            ButtonItem miAdminReplace = new ButtonItem(CMD_ADMINREPLACE);
            miAdminReplace.Text = m_txtTranslator.GetItemText(miAdminReplace.Name, "Text");
            miAdminReplace.Image = (Image)imageListStatic.Images[1];

            miFind.Shortcuts.Add(eShortcut.CtrlShiftF);
            miReplace.Shortcuts.Add(eShortcut.CtrlH);
            miAdminReplace.Shortcuts.Add(eShortcut.CtrlShiftH);

            miEdit.SubItems.Add(miSearchAndReplace);
            miSearchAndReplace.SubItems.AddRange(new BaseItem[] { miFind, miReplace, miAdminReplace });

            MenuItem miSearchAndReplaceCtx = new MenuItem(miSearchAndReplace.Text);
            MenuItem miFindCtx = new MenuItem(miFind.Text);
            MenuItem miReplaceCtx = new MenuItem(miReplace.Text);
            MenuItem miAdminReplaceCtx = new MenuItem(miAdminReplace.Text);

            m_ctxMenu.MenuItems.Add(miSearchAndReplaceCtx);
            miSearchAndReplaceCtx.MenuItems.AddRange(new MenuItem[] { miFindCtx, miReplaceCtx, miAdminReplaceCtx });

            m_repEditor.m_cmdHolder.AddCmd(CMD_OPEN_IN_NEW_WINDOW, new CmdHolder.OnCommand(CmdOpenInNewWindow), CmdHolder.CmdStateE.CMD_ENABLED);
            m_repEditor.m_cmdHolder.AddCmd(CMD_COPY_FROM, new CmdHolder.OnCommand(CmdCopyFrom), CmdHolder.CmdStateE.CMD_ENABLED);
            m_repEditor.m_cmdHolder.AddCmd(CMD_FIND, CmdFind, CmdHolder.CmdStateE.CMD_ENABLED);
            m_repEditor.m_cmdHolder.AddCmd(CMD_REPLACE, CmdReplace, CmdHolder.CmdStateE.CMD_ENABLED);
            // Admin replace starts disabled. EnforceSecurity enables it only for
            // version-controlled systems where the user is a version control administrator.
            m_repEditor.m_cmdHolder.AddCmd(CMD_ADMINREPLACE, CmdAdminReplace, CmdHolder.CmdStateE.CMD_DISABLED);

            m_repEditor.m_cmdHolder.AddTrigger(null, CMD_FIND, new object[] { miFind, miFindCtx });
            m_repEditor.m_cmdHolder.AddTrigger(null, CMD_REPLACE, new object[] { miReplace, miReplaceCtx });
            m_repEditor.m_cmdHolder.AddTrigger(null, CMD_ADMINREPLACE, new object[] { miAdminReplace, miAdminReplaceCtx });
            m_repEditor.m_cmdHolder.AddTrigger(null, CMD_OPEN_IN_NEW_WINDOW, new object[] { miOpenInNewWindow });
            m_repEditor.m_cmdHolder.AddTrigger(null, CMD_COPY_FROM, new object[] { miCopyFrom, miCopyFromCtx });

            // In a multi editor, the filter commands are enabled only when the selected tree node
            // is a list-view node. Otherwise they are set to CMD_VISIBLE.
            if (m_repEditor is frmMultiRepEditor)
            {
                if ((m_repEditor as frmMultiRepEditor).TreeView.SelectedNode is TreeViewListViewSBEditor.TreeNodeListView)
                {
                    _bAllowMultiSelect = true;
                }

                m_repEditor.m_cmdHolder.SetCmdState(SET_FILTER, _bAllowMultiSelect ? CmdHolder.CmdStateE.CMD_ENABLED : CmdHolder.CmdStateE.CMD_VISIBLE);
                m_repEditor.m_cmdHolder.SetCmdState(RESET_FILTER, _bAllowMultiSelect ? CmdHolder.CmdStateE.CMD_ENABLED : CmdHolder.CmdStateE.CMD_VISIBLE);
            }
        }

        /// <summary>
        /// Shows a field error only when the parent is the active form. The error provider is reset
        /// first so that one field is marked at a time. The status bar gets "prompt - error", for
        /// example "Name - Required".
        /// </summary>
        protected virtual void OnFieldError(object sender, FieldGenEventArgs e)
        {
            if (m_repEditor != null && m_repEditor == Form.ActiveForm)
            {
                m_repEditor.ErrorProvider.Reset();
                m_repEditor.ErrorProvider.AddError(panelMain, e.FieldDef, e.ErrorText);
                m_repEditor.mainStatusBar.Panels[0].Text = e.FieldDef.Prompt + " - " + e.ErrorText;
            }
        }

        /// <summary>
        /// Clears both the status bar text and the error marks set by OnFieldError and
        /// OnErrorOccurred.
        /// </summary>
        protected virtual void OnResetFieldError(object sender, EventArgs e)
        {
            if (m_repEditor != null)
            {
                m_repEditor.mainStatusBar.Panels[0].Text = "";
                m_repEditor.ErrorProvider.Reset();
            }
        }

        /// <summary>
        /// A validation error on a field definition marks that field on the panel and puts the
        /// message on the status bar. If the error object is not a FieldDef, only the status bar
        /// text changes. Every other error is shown in a message box, with the warning icon for the
        /// warning level and the error icon otherwise.
        /// </summary>
        protected virtual void OnErrorOccurred(object sender, RowsetTreeDefNodeHandler.ErrorOccurredEventArgs e)
        {
            FieldDef _fld;

            if (e.Error.Level == ErrorLevel.EL_VALIDATION_ERROR && e.Error.ObjType == ObjType.OBJTYPE_FIELD_DEF && m_repEditor != null)
            {
                _fld = e.Error.Obj() as FieldDef;
                if (_fld != null)
                {
                    m_repEditor.ErrorProvider.Reset();
                    m_repEditor.ErrorProvider.AddError(panelMain, _fld, e.Error.Msg);
                }
                m_repEditor.mainStatusBar.Panels[0].Text = e.Error.Msg;
            }
            else
            {
                MessageBox.Show(e.Error.Msg, "Rep++ Studio", MessageBoxButtons.OK, e.Error.Level == ErrorLevel.ERROR_LEVEL_WARNING ? MessageBoxIcon.Warning : MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Assigning the instance that is already set keeps it open. Assigning another window or
        /// null closes the current one first.
        /// </summary>
        public frmRepEditorCopyFrom CopyFromForm
        {
            get { return m_frmCopyFrom; }
            set 
            {
                if (m_frmCopyFrom != null && m_frmCopyFrom != value)
                {
                    m_frmCopyFrom.Close();
                    m_frmCopyFrom = null;
                }
                m_frmCopyFrom = value; 
            }
        }
        #endregion

        protected virtual void OnDbAfterReadRowsetTree()
        {
        }

        #region EVENTS GESTION
        /// <summary>
        /// Only selectable fields outside the selection buffer rowset are checked against the old
        /// size rules for the current system and section. A failing check sets the Break and Waited
        /// flags on the event state it returns.
        /// </summary>
        protected virtual void OnFldAfterValidAns(object sender, FieldEventArgs e)
        {
            if (e.FieldDef.IsSelectable && e.FieldDef.RowsetDef != SelectionBufferRowset.RowsetDef)
            {
                if (!SCUtil.CheckOldSizeCompatibility(StudioSecurity, CurrentSystemName, CurrentSectFullPath, e.FieldDef))
                {
                    e.EventState = EventState.Break | EventState.Waited;
                }
            }
        }

        protected virtual void OnFldChange(object sender, FieldGenEventArgs e)
        {
        }
        #endregion

        #region APPLICATION SETTINGS

        /// <summary>
        /// Does nothing in SQL design mode or after the helper has been disposed. Otherwise it
        /// applies advanced or simple mode according to the main form's AdvancedMode flag.
        /// AfterOpenV calls it once the panel is shown.
        /// </summary>
        public virtual void ApplySettings()
        {
            if (!frmMain.SQLDesignMode && m_advModeHelper != null)
            {
                frmMain _ownerForm = (frmMain)m_repEditor.MainForm;
                if (_ownerForm.AdvancedMode)
                {
                    m_advModeHelper.ApplyAdvancedMode();
                }
                else
                {
                    m_advModeHelper.ApplySimpleMode();
                }
            }
        }
        #endregion

        #region PRIVATE FUNCTIONS
        /// <summary>
        /// Maps a field type to its list of allowed control types. For example, an Integer field
        /// gets only the edit-text entry in SQL design mode and the general list otherwise. Date,
        /// DateTime and Duration all get the date list, and any type not listed gets an empty
        /// string.
        /// </summary>
        protected virtual string GetAuthorizedCtrlList(FieldType eFldType, bool bSqlDesignMode)
        {
            string _strCtrlList;

            switch (eFldType)
            {
                case FieldType.Alpha:
                case FieldType.FIELDTYPE_VARCHAR:
                case FieldType.Integer:
                case FieldType.ptSmallIntCompType:
                case FieldType.NumString:
                case FieldType.FieldType_Double:
                case FieldType.NumerotedString:
                    _strCtrlList = bSqlDesignMode ? CHOICE_LST_SQLD_EDIT : CHOICE_LST_MISC;
                    break;
                case FieldType.ptBooleanCompType:
                    _strCtrlList = CHOICE_LST_BOOLEAN;
                    break;
                case FieldType.CharCount:
                case FieldType.FT_ENHANCED_STRING:
                    _strCtrlList = bSqlDesignMode ? CHOICE_LST_SQLD_STRING : CHOICE_LST_MISC;
                    break;
                case FieldType.FieldType_Date:
                case FieldType.FieldType_DateTime:
                case FieldType.Duration:
                    _strCtrlList = CHOICE_LST_DATE;
                    break;
                case FieldType.FormatedString:
                    _strCtrlList = CHOICE_LST_FMT;
                    break;
                case FieldType.FieldType_Memo:
                    _strCtrlList =  CHOICE_LST_MEMO;
                    break;
                case FieldType.singleChoice:
                case FieldType.NumStringWithList:
                    _strCtrlList = CHOICE_LST_SIMPLE;
                    break;
                case FieldType.multiChoiceOrdered:
                case FieldType.MultipleCheckboxes:
                    _strCtrlList = CHOICE_LST_MULTI;
                    break;
                default:
                    _strCtrlList = String.Empty;
                    break;
            }
            return _strCtrlList;
        }

        /// <summary>
        /// Reads the control type field's value as an integer and checks whether that code appears
        /// in the list allowed for the field type. For example, with a Date field, value "16" is
        /// found in CHOICE_LST_DATE and the check passes. Value "6" is not in that list, so
        /// FindCode returns -1 and the check fails.
        /// </summary>
        protected bool ValidateCtlTypeB(FieldDef fldCtlType, FieldType eFldType)
        {
            CtlType _eCtrlType;
            ChoiceList _clAuthorizedCtrlType;
            Int32 _iAuthorizedCtrlType;
            string _strAuthorizedCtrlType;
            string _strErr;

            // Convert.ToInt32 turns a null string into 0 and throws FormatException for
            // non-numeric text.
            _eCtrlType = (CtlType)(Convert.ToInt32(fldCtlType.Value));
            _strAuthorizedCtrlType = GetAuthorizedCtrlList(eFldType, frmMain.SQLDesignMode);
            _clAuthorizedCtrlType = m_app.CreateChoiceList(ChoiceType.CHOICE_TYPE_STRING, _strAuthorizedCtrlType);
            _iAuthorizedCtrlType = _clAuthorizedCtrlType.FindCode(((int)_eCtrlType).ToString());

            bool _bStateCtrl = _iAuthorizedCtrlType != -1;
            if (!_bStateCtrl)
            {
                // The failure is recorded as a validation error on the field definition, which is
                // the shape OnErrorOccurred marks on the panel. The method itself only returns
                // false.
                _strErr = m_app.GetAtomText("BAD_CTL_TYPE", AtomType.Message);
                m_app.Errors.Add(0, ErrorLevel.EL_VALIDATION_ERROR, _strErr, fldCtlType.Name, ObjType.OBJTYPE_FIELD_DEF, fldCtlType);
            }

            return _bStateCtrl;
        }

        /// <summary>
        /// Thin wrappers that pass their arguments straight to the shared RepField validators.
        /// </summary>
        protected bool ValidateAnsChoiceB(FieldDef fldAnsChoice, FieldType eFldType, ChoiceType eChoiceType, int iMaxLength, bool bSupportAtom, LanguageCode eLangCode)
        {
            return RepField.ValidateAnsChoice(fldAnsChoice, eFldType, eChoiceType, iMaxLength, bSupportAtom, eLangCode);
        }

        protected bool IsChoiceLengthValidB(string strAnsChoice, ChoiceType eChoiceType, int iMaxLength)
        {
            return RepField.IsChoiceLengthValid(m_app, strAnsChoice, eChoiceType, iMaxLength);
        }

        protected bool ValidateDefValueB(FieldDef fldDefValue, int iMaxLength)
        {
            return RepField.ValidateDefValue(fldDefValue, iMaxLength);
        }
        #endregion

        /// <summary>
        /// The order matters. The field configuration is loaded once, security then sets the
        /// read-only state, and the configuration is applied before the base open runs. After that,
        /// the panel hidden in InitV is shown and the mode settings are applied. An empty root
        /// rowset also clears the user-defined attribute panel.
        /// </summary>
        public override void AfterOpenV(OpenItemModeE eMode)
        {
            LoadFieldConfiguration();
            EnforceSecurity();
            ApplyFieldConfiguration();
            base.AfterOpenV(eMode);
            m_repEditor.ChildPanel.Visible = true;

            ApplySettings();

            if (RowsetTreeDefFramework.RowsetTree.RootRowset.LineCount == 0 && m_frmUserDefAttr != null)
            {
                m_frmUserDefAttr.ClearUDAPanel();
            }
        }

        /// <summary>
        /// The advanced mode helper's parameters are flushed only when the base allows the open to
        /// proceed.
        /// </summary>
        public override bool BeforeOpenB(OpenItemModeE eMode)
        {
            bool _bRet;

            _bRet = base.BeforeOpenB(eMode);
            if (_bRet && m_advModeHelper != null)
            {
                m_advModeHelper.FlushParams();
            }
            return _bRet;
        }

        /// <summary>
        /// The last-modified date is stamped only after the base save succeeds. A stamping failure
        /// turns the overall result to false.
        /// </summary>
        public override bool AfterSaveB()
        {
            bool _bRet;

            _bRet = base.AfterSaveB();
            if (_bRet)
            {
                _bRet = ModChgLastModifDateB();
            }

            return _bRet;
        }

        #region Last modidie date management

        /// <summary>
        /// Stamps the last-modified date at the scope that fits the editor kind. Module-level kinds
        /// pass system, section and module, section-level kinds pass system and section, and
        /// chaining and system pass only the system. A non-zero helper result makes the method
        /// return false, and an editor kind without a case throws ApplicationException.
        /// </summary>
        public virtual bool ModChgLastModifDateB()
        {
            bool _bRet = true;

            string _strSystemName = null;
            string _strSectFullPath = null;
            string _strModuleName = null;
            Rowset _curRowset = this.RowsetTree.RootRowset;
            FieldDef _fldDef;

            // obtins systemName (for all, even $SYSTEM in $RSETTREE)
            try
            {
                // A missing APPSYSTNAME field or any exception while reading it leaves the system
                // name null.
                _fldDef = _curRowset.RowsetDef.FieldDefs["APPSYSTNAME"];
                if (_fldDef != null)
                {
                    _strSystemName = _fldDef.Value;
                }
            }
            catch (Exception)
            {
                // Intentionally left blank
            }

            switch ((RepEditorChildTypeE)(m_iType))
            {
                case RepEditorChildTypeE.RE_MODULE:
                case RepEditorChildTypeE.RE_ROWSET:
                case RepEditorChildTypeE.RE_FORM:
                case RepEditorChildTypeE.RE_ROWSETTREE:
                case RepEditorChildTypeE.RE_HTMLFILE:
                case RepEditorChildTypeE.RE_SQL:
                case RepEditorChildTypeE.RE_MESSAGE:
                case RepEditorChildTypeE.RE_ERROR:
                case RepEditorChildTypeE.RE_SCRIPT:
                case RepEditorChildTypeE.RE_METASCRIPT:
                case RepEditorChildTypeE.RE_BLOB:
                case RepEditorChildTypeE.RE_ACTION:
                case RepEditorChildTypeE.RE_MENUITEM:
                    _strSectFullPath = _curRowset.RowsetDef.FieldDefs["SECTFULLPATH"].Value;
                    _strModuleName = _curRowset.RowsetDef.FieldDefs["MODNAME"].Value;

                    if (SCStudioHelper.ModChgLastModifDateF(_strSystemName, _strSectFullPath, _strModuleName) != 0)
                    {
                        _bRet = false;
                    };
                    break;

                // Section-level editors stamp with a null module name. For example, a field editor
                // whose SECTFULLPATH is "S" stamps (system, "S", null).
                case RepEditorChildTypeE.RE_SECTION:
                case RepEditorChildTypeE.RE_COLUMN:
                case RepEditorChildTypeE.RE_TABLE:
                case RepEditorChildTypeE.RE_FIELD:
                    _strSectFullPath = _curRowset.RowsetDef.FieldDefs["SECTFULLPATH"].Value;
                    _strModuleName = null;

                    if (SCStudioHelper.ModChgLastModifDateF(_strSystemName, _strSectFullPath, _strModuleName) != 0)
                    {
                        _bRet = false;
                    };
                    break;
                case RepEditorChildTypeE.RE_PROGRAM:
                    _strSectFullPath = _curRowset.RowsetDef.FieldDefs["SECTFULLPATH"].Value;

                    // A program on an inserted line is stamped at section scope. Only an existing
                    // program passes its APPNAME as the module name.
                    if (_curRowset.LineState != LineState.LineState_Insert)
                    {
                        _strModuleName = _curRowset.RowsetDef.FieldDefs["APPNAME"].Value;

                        if (SCStudioHelper.ModChgLastModifDateF(_strSystemName, _strSectFullPath, _strModuleName) != 0)
                        {
                            _bRet = false;
                        };
                    }
                    else
                    {
                        _strModuleName = null;
                        if (SCStudioHelper.ModChgLastModifDateF(_strSystemName, _strSectFullPath, _strModuleName) != 0)
                        {
                            _bRet = false;
                        }
                    }

                    break;

                case RepEditorChildTypeE.RE_MACRO:

                    _strSectFullPath = _curRowset.RowsetDef.FieldDefs["SECTFULLPATH"].Value;
                    _strModuleName = _curRowset.RowsetDef.FieldDefs["APPNAME"].Value;

                    if (SCStudioHelper.ModChgLastModifDateF(_strSystemName, _strSectFullPath, _strModuleName) != 0)
                        {
                            _bRet = false;
                        };
                    break;

                case RepEditorChildTypeE.RE_CHAINING:
                    _strSectFullPath = null;
                    _strModuleName = null;

                    if (SCStudioHelper.ModChgLastModifDateF(_strSystemName, _strSectFullPath, _strModuleName) != 0)
                    {
                        _bRet = false;
                    };
                    break;

                case RepEditorChildTypeE.RE_SYSTEM:
                    if (SCStudioHelper.ModChgLastModifDateF(_strSystemName, null, null) != 0)
                    {
                        _bRet = false;
                    };
                    break;
                case RepEditorChildTypeE.RE_UDALIST:
                    // The user-defined attribute list is always stamped under the "$SYSTEM" name,
                    // whatever APPSYSTNAME held.
                    _strSystemName = "$SYSTEM";
                    if (SCStudioHelper.ModChgLastModifDateF(_strSystemName, null, null) != 0)
                    {
                        _bRet = false;
                    };
                    break;
                default:
                    throw new ApplicationException("frmRepEditorChild.ModChgLastModifDateB is not set for this editor");
            }

            return _bRet;
        }

        /// <summary>
        /// Runs the SQL command stored under the given atom and stamps each returned module, taking
        /// its name from column 0 and passing a null section. A failing Execute throws with the
        /// connection's error message.
        /// </summary>
        public virtual bool ModChgLastModifDateEx(string strSystemName, string strModulesSqlAtomName)
        {
            bool _bRet = true;
            string _strSqlCmd = m_app.GetAtomText(strModulesSqlAtomName, AtomType.SQLCOMMAND);
            SqlCursor _sqlCur;
            string _strModname;

            if (m_app.DataConnection.Execute(_strSqlCmd, out _sqlCur) != 0)
            {
                throw new Exception(m_app.DataConnection.ErrorMessage);
            }
            using (_sqlCur)
            {
                // The loop stops at the first row whose stamp fails, so later modules are left
                // unstamped and the method returns false. The using block disposes the cursor on
                // every path.
                while (_sqlCur.Fetch() == 0 && _bRet != false)
                {
                    _strModname = _sqlCur.GetColumnValue(0);
                    if (SCStudioHelper.ModChgLastModifDateF(strSystemName, null, _strModname) != 0)
                    {
                        _bRet = false;
                    };
                }
            }

            return _bRet;
        }

        #endregion

        #region COMMANDS
        /// <summary>
        /// Delegates the refresh to the parent editor.
        /// </summary>
        public virtual void FormRefresh(bool bForceClose)
        {
            m_repEditor.FormRefresh(bForceClose);
        }

        /// <summary>
        /// Empty hooks registered as command handlers in InitMenuV. Derived editors override them
        /// to do the actual work.
        /// </summary>
        protected virtual void CmdCopyFrom()
        {
        }

        protected virtual void CmdOpenInNewWindow()
        {
        }

        /// <summary>
        /// Pending changes are saved first, and a failed save cancels the command. The module type
        /// is mapped to the security dialog's type, and an unmapped value throws. The dialog is
        /// modal and owned by the parent. If it reports changed security, the read-only state is
        /// recomputed.
        /// </summary>
        protected virtual void CmdSecurity()
        {
            if (EnsureSavedState())
            {
                sdProtec.SecurityEdit.TypeE _eSecurityType;

                switch (CurrentModuleType)
                {
                    case RepModule.ModuleTypeE.System:
                        _eSecurityType = sdProtec.SecurityEdit.TypeE.System;
                        break;
                    case RepModule.ModuleTypeE.Global:
                        _eSecurityType = sdProtec.SecurityEdit.TypeE.Global;
                        break;
                    case RepModule.ModuleTypeE.Public:
                        _eSecurityType = sdProtec.SecurityEdit.TypeE.Public;
                        break;
                    case RepModule.ModuleTypeE.Private:
                        _eSecurityType = sdProtec.SecurityEdit.TypeE.Private;
                        break;
                    default:
                        throw new Exception("Unknown value");
                }

                using (sdProtec.frmSecurity _frmSecurity = new sdProtec.frmSecurity(m_app, CurrentSystemName, CurrentSectFullPath, CurrentModuleName, _eSecurityType))
                {
                    _frmSecurity.ShowDialog(m_repEditor);
                    if (_frmSecurity.SecurityChanged)
                    {
                        OnSecurityChanged();
                    }
                }
            }
        }

        /// <summary>
        /// A private module's name is passed as the second module argument and the first becomes
        /// null. For example, private "M" gives (null, "M") and public "M" gives ("M", null). The
        /// boolean after the editor kind is false here, and it is true only in CmdAdminReplace.
        /// </summary>
        protected virtual void CmdFind()
        {
            frmSearchAndReplace.ShowSearchAndReplace(m_repEditor
                                                    , false
                                                    , CurrentSystemName
                                                    , CurrentSectFullPath
                                                    , (CurrentModuleType == RepModule.ModuleTypeE.Private) ? null : CurrentModuleName
                                                    , CurrentModuleType == RepModule.ModuleTypeE.Private ? CurrentModuleName : null
                                                    , (RepEditorChildTypeE)m_iType
                                                    , false
                                                    , frmMain.SQLDesignMode);
        }

        /// <summary>
        /// Same call as CmdFind, but with the replace flag set to true.
        /// </summary>
        protected virtual void CmdReplace()
        {
            frmSearchAndReplace.ShowSearchAndReplace(m_repEditor
                                                    , true
                                                    , CurrentSystemName
                                                    , CurrentSectFullPath
                                                    , (CurrentModuleType == RepModule.ModuleTypeE.Private) ? null : CurrentModuleName
                                                    , CurrentModuleType == RepModule.ModuleTypeE.Private ? CurrentModuleName : null
                                                    , (RepEditorChildTypeE)m_iType
                                                    , false
                                                    , frmMain.SQLDesignMode);
        }

        /// <summary>
        /// The only search call with the admin flag set. Its command starts disabled and is enabled
        /// by EnforceSecurity.
        /// </summary>
        protected virtual void CmdAdminReplace()
        {
            frmSearchAndReplace.ShowSearchAndReplace(m_repEditor
                                                    , true
                                                    , CurrentSystemName
                                                    , CurrentSectFullPath
                                                    , (CurrentModuleType == RepModule.ModuleTypeE.Private) ? null : CurrentModuleName
                                                    , CurrentModuleType == RepModule.ModuleTypeE.Private ? CurrentModuleName : null
                                                    , (RepEditorChildTypeE)m_iType
                                                    , true
                                                    , frmMain.SQLDesignMode);
        }

        /// <summary>
        /// Recomputes the read-only state after the security dialog changes rights, then redraws
        /// the multi editor's repository tree.
        /// </summary>
        protected virtual void OnSecurityChanged()
        {
            EnforceSecurity();
            if (m_repEditor is frmMultiRepEditor)
            {
                (m_repEditor as frmMultiRepEditor).RepTreeView.Refresh();
            }
        }
        #endregion

        #region Fields from Rowset for security management
        /// <summary>
        /// Prefers the root rowset's APPNAME field and falls back to MODNAME when APPNAME is
        /// absent. An empty result falls back to the parent's current module. For example, a rowset
        /// with only MODNAME "M1" yields "M1".
        /// </summary>
        protected string GetModuleFromEditor()
        {
            string _strModule = string.Empty;
            Rowset _rs;
            Field _fld;

            if (RowsetTree != null)
            {
                _rs = RowsetTree.RootRowset;
                _fld = _rs.Fields["APPNAME"];
                if (_fld == null)
                {
                    _fld = _rs.Fields["MODNAME"];
                }
                if (_fld != null)
                {
                    _strModule = _fld.Value;
                }
            }

            if (String.IsNullOrEmpty(_strModule))
            {
                _strModule = CurrentModuleName;
            }

            return _strModule;
        }

        /// <summary>
        /// Reads SECTFULLPATH from the root rowset and uses the parent's current section when that
        /// is missing or empty.
        /// </summary>
        protected string GetSectionFromEditor()
        {
            string _strSection = string.Empty;
            Rowset _rs;
            Field _fld;

            if (RowsetTree != null)
            {
                _rs = RowsetTree.RootRowset;
                _fld = _rs.Fields["SECTFULLPATH"];
                if (_fld != null)
                {
                    _strSection = _fld.Value;
                }
            }

            if (String.IsNullOrEmpty(_strSection))
            {
                _strSection = CurrentSectFullPath;
            }

            return _strSection;
        }

        /// <summary>
        /// Reads APPSYSTNAME from the root rowset and uses the parent's current system when that is
        /// missing or empty.
        /// </summary>
        protected string GetSystemFromEditor()
        {
            string _strSystem = string.Empty;
            Rowset _rs;
            Field _fld;

            if (RowsetTree != null)
            {
                _rs = RowsetTree.RootRowset;
                _fld = _rs.Fields["APPSYSTNAME"];
                if (_fld != null)
                {
                    _strSystem = _fld.Value;
                }
            }

            if (String.IsNullOrEmpty(_strSystem))
            {
                _strSystem = CurrentSystemName;
            }

            return _strSystem;
        }
        #endregion

        #region Security
        /// <summary>
        /// Computes whether the current object may be edited and passes the result to
        /// SetReadOnlyState. Program, module, user-defined attribute list, system and section
        /// editors are left unchanged, so they keep their previous read-only flag.
        /// </summary>
        protected virtual void EnforceSecurity()
        {
            RepEditorChildTypeE _eType;
            Security _studioSecurity;
            string _strSystem = null;
            string _strSection = null;
            string _strModule = null;
            string _strLockedUsername;

            bool _bCompatibilityMode = true;
            bool _bIsVCSControlled = false;

            _eType = (RepEditorChildTypeE)m_iType;
            _studioSecurity = StudioSecurity;

            // Only the text-atom kinds (message, error, meta script, script and SQL) adjust admin
            // replace. It is enabled when their system is version-controlled and the user is a
            // version control administrator for it.
            if (_eType == RepEditorChildTypeE.RE_MESSAGE
                || _eType == RepEditorChildTypeE.RE_ERROR
                || _eType == RepEditorChildTypeE.RE_METASCRIPT
                || _eType == RepEditorChildTypeE.RE_SCRIPT
                || _eType == RepEditorChildTypeE.RE_SQL)
            {
                _strSystem = GetSystemFromEditor();
                if (!String.IsNullOrEmpty(_strSystem))
                {
                    m_repEditor.m_cmdHolder.SetCmdState(CMD_ADMINREPLACE, _studioSecurity.IsVCSControlled(_strSystem) && _studioSecurity.IsVCSAdmin(_strSystem) ? CmdHolder.CmdStateE.CMD_ENABLED : CmdHolder.CmdStateE.CMD_DISABLED);
                }
            }

            if (RowsetTree != null)
            {
                if (_eType == RepEditorChildTypeE.RE_MESSAGE
                    || _eType == RepEditorChildTypeE.RE_ERROR
                    || _eType == RepEditorChildTypeE.RE_METASCRIPT
                    || _eType == RepEditorChildTypeE.RE_SCRIPT
                    || _eType == RepEditorChildTypeE.RE_SQL)
                {
                    // The version control flag is computed only for the same five text-atom kinds,
                    // so the lock check below applies only to them.
                    _bIsVCSControlled = _studioSecurity.IsVCSControlled(_strSystem);
                }

                switch (_eType)
                {
                    case RepEditorChildTypeE.RE_ROWSET:
                    case RepEditorChildTypeE.RE_FORM:
                    case RepEditorChildTypeE.RE_ROWSETTREE:
                    case RepEditorChildTypeE.RE_HTMLFILE:
                    case RepEditorChildTypeE.RE_SQL:
                    case RepEditorChildTypeE.RE_MESSAGE:
                    case RepEditorChildTypeE.RE_ERROR:
                    case RepEditorChildTypeE.RE_SCRIPT:
                    case RepEditorChildTypeE.RE_METASCRIPT:
                    case RepEditorChildTypeE.RE_BLOB:
                    case RepEditorChildTypeE.RE_ACTION:
                    case RepEditorChildTypeE.RE_MENUITEM:
                    case RepEditorChildTypeE.RE_MACRO:
                        _strSystem = GetSystemFromEditor();
                        _strSection = GetSectionFromEditor();
                        _strModule = GetModuleFromEditor();
                        bool _bEditable = RepModule.CanUpdateModule(_studioSecurity, m_app.RepositoryConnection, _strSystem, _strSection, _strModule);

                        if (_eType == RepEditorChildTypeE.RE_MACRO)
                        {
                            // A macro is also blocked when its section's compatibility level is
                            // COMPATIBILITY_LEVEL_HARD.
                            _bCompatibilityMode = (_studioSecurity.GetSectionCompatbility(_strSystem, _strSection) != CompatibilityLevelE.COMPATIBILITY_LEVEL_HARD);
                        }

                        if (_bIsVCSControlled)
                        {
                            // For a version-controlled system, this result replaces the module
                            // rights instead of combining with them. Editing is allowed only when
                            // the state lookup returns 0 and the module is locked by the current
                            // user, compared without regard to case. A module locked by someone
                            // else is read-only even when CanUpdateModule allowed it.
                            _bEditable = (StudioVCS.GetVCSModuleStateFromDB(_strSystem, _strSection, _strModule, out _strLockedUsername) == 0) && String.Compare(_strLockedUsername, m_app.UserName, true) == 0;
                        }

                        SetReadOnlyState(_bEditable && _bCompatibilityMode);
                        break;
                    // Column, table and field editors depend only on the section rights, and the
                    // chaining editor only on the system rights.
                    case RepEditorChildTypeE.RE_COLUMN:
                    case RepEditorChildTypeE.RE_TABLE:
                    case RepEditorChildTypeE.RE_FIELD:
                        _strSystem = GetSystemFromEditor();
                        _strSection = GetSectionFromEditor();
                        _bEditable = _studioSecurity.CanUpdateSect(_strSystem, _strSection);
                        SetReadOnlyState(_bEditable);
                        break;
                    case RepEditorChildTypeE.RE_CHAINING:
                        _strSystem = GetSystemFromEditor();
                        _bEditable = _studioSecurity.CanUpdateSys(_strSystem);
                        SetReadOnlyState(_bEditable);
                        break;
                    case RepEditorChildTypeE.RE_PROGRAM:
                    case RepEditorChildTypeE.RE_MODULE:
                        break;
                    case RepEditorChildTypeE.RE_UDALIST:
                        break;
                }
            }
        }

        /// <summary>
        /// The argument means editable. True enables Copy From and drag-and-drop, and false leaves
        /// Copy From in CMD_VISIBLE and clears the read-only flag's opposite, so m_bReadOnlyEditor
        /// always ends up as its inverse.
        /// </summary>
        protected virtual void SetReadOnlyState(bool bEnabled)
        {
            m_repEditor.m_cmdHolder.SetCmdState(CMD_COPY_FROM, bEnabled ? CmdHolder.CmdStateE.CMD_ENABLED : CmdHolder.CmdStateE.CMD_VISIBLE);
            if (m_repEditor is frmMultiRepEditor)
            {
                (m_repEditor as frmMultiRepEditor).SetDragAndDropState(bEnabled);
            }
            m_bReadOnlyEditor = !bEnabled;
        }
        #endregion

        /// <summary>
        /// Saves pending changes and returns whether the save succeeded. The error list is cleared
        /// first so that only errors from this save are counted. After a failed save they are
        /// raised through the framework and then cleared.
        /// </summary>
        public virtual bool EnsureSavedState()
        {
            bool _bSavedState;

            m_app.Errors.Clear();
            _bSavedState = RowsetTreeDefFramework.SaveChangeB();
            if (!_bSavedState)
            {
                if (m_app.Errors.Count > 0)
                {
                    RowsetTreeDefFramework.TriggerErrorsV();
                    m_app.Errors.Clear();
                }
            }
            return _bSavedState;
        }

        /// <summary>
        /// Depth-first search of a control tree for the DalteRiaField bound to the same FieldDef
        /// reference. The loop stops at the first match, and only non-matching controls with
        /// children are searched further. Returns null when no control matches.
        /// </summary>
        protected Control FindRepFieldControl(Control.ControlCollection arrCtrl, FieldDef fld)
        {
            DalteRiaField _ctrl;
            Control _controlToFind = null;
            Control _tempCtrl;

            for (int i = 0; i < arrCtrl.Count && _controlToFind == null; i++)
            {
                _tempCtrl = arrCtrl[i];
                _ctrl = _tempCtrl as DalteRiaField;
                if (_ctrl != null && _ctrl.FieldDef == fld)
                {
                    _controlToFind = _tempCtrl;
                }
                else if (_tempCtrl.Controls.Count != 0)
                {
                    _controlToFind = FindRepFieldControl(_tempCtrl.Controls, fld);
                }
            }

            return _controlToFind;
        }

        #region FIELD CONFIGURATION
        /// <summary>
        /// Runs once per editor. When the parent is a multi editor, its EditorSettings command is
        /// enabled only if the configuration found rowset fields, and is left in CMD_VISIBLE
        /// otherwise.
        /// </summary>
        private void LoadFieldConfiguration()
        {
            if (m_rowsetTreeDefHandler != null && m_repEditor != null && EditorFieldConfiguration != null && !m_bConfLoaded)
            {
                FieldConfiguration _config = EditorFieldConfiguration;
                _config.LoadConfFromForm(this, m_repEditor.ChildPanel, m_rowsetTreeDefHandler, false);
                if (m_repEditor is frmMultiRepEditor)
                {
                    m_repEditor.m_cmdHolder.SetCmdState("EditorSettings", _config.RowsetFieldsCount > 0 ? CmdHolder.CmdStateE.CMD_ENABLED : CmdHolder.CmdStateE.CMD_VISIBLE);
                }
                m_bConfLoaded = true;
            }
        }

        /// <summary>
        /// Applies the configuration only after LoadFieldConfiguration has set m_bConfLoaded.
        /// </summary>
        private void ApplyFieldConfiguration()
        {
            if (m_rowsetTreeDefHandler != null && m_repEditor != null && EditorFieldConfiguration != null && m_bConfLoaded)
            {
                EditorFieldConfiguration.ApplyFieldModification(m_rowsetTreeDefHandler);
            }
        }

        /// <summary>
        /// Restores the last search from the LastSearch node, whose Field attribute holds a
        /// "rowset.field" pair and whose Value attribute holds the text. A value such as "A.B.C"
        /// does not split into exactly two parts and is ignored, which leaves the current search
        /// unchanged. An empty Field clears the search.
        /// </summary>
        public override void LoadState(UIConfigurationHelper configHelper, System.Xml.XmlNode node)
        {
            if (m_repEditor != null)
            {
                FieldDef _fld;
                System.Xml.XmlNode _nodeLastSearched = configHelper.FindNode(node, "LastSearch");
                string _strFieldContent = configHelper.GetNodeAttribute(_nodeLastSearched, "Field");
                string _strFieldValue = configHelper.GetNodeAttribute(_nodeLastSearched, "Value");
                if (!string.IsNullOrEmpty(_strFieldContent))
                {
                    string[] _arrComponent = _strFieldContent.Split('.');
                    if (_arrComponent != null && _arrComponent.Length == 2)
                    {
                        _fld = m_app.FieldDef(_arrComponent[0], _arrComponent[1]);
                        m_repEditor.SetSearchFieldValue(_fld, _strFieldValue);
                    }
                }
                else
                {
                    m_repEditor.ClearSearchFieldValue();
                }
            }
            base.LoadState(configHelper, node);
        }

        /// <summary>
        /// The base state is written first. The search field is stored as the rowset definition
        /// name and the field name joined by a dot, which is the form LoadState splits. Nothing is
        /// written when no search field is set.
        /// </summary>
        public override void SaveState(UIConfigurationHelper configHelper, System.Xml.XmlNode node)
        {
            base.SaveState(configHelper, node);
            if (m_repEditor != null)
            {
                FieldDef _fld;
                string _strFirstFindValue;
                System.Xml.XmlNode _nodeLastSearched = configHelper.FindNode(node, "LastSearch");
                _fld = m_repEditor.GetSearchFieldValue(out _strFirstFindValue);
                if (_fld != null)
                {
                    configHelper.SetNodeAttribute(_nodeLastSearched, "Field", _fld.RowsetDef.Name + "." + _fld.Name);
                    configHelper.SetNodeAttribute(_nodeLastSearched, "Value", _strFirstFindValue);
                }
            }
        }

        /// <summary>
        /// The configuration's definition state is restored on the handler before the base saves
        /// its own configuration state.
        /// </summary>
        public override void SaveConfigurationStateV()
        {
            if (m_rowsetTreeDefHandler != null && EditorFieldConfiguration != null)
            {
                EditorFieldConfiguration.RestoreDefinitionState(m_rowsetTreeDefHandler);
            }
            base.SaveConfigurationStateV();
        }
        #endregion

        /// <summary>
        /// Empty hook subscribed to the advanced mode helper in the constructor and unsubscribed in
        /// Dispose. Derived editors override it.
        /// </summary>
        protected virtual void OnShowAdvancedField(object sender, AdvancedModeHelper.ShowAdvancedFieldEventArgs e)
        {
        }

        #region Helper
        /// <summary>
        /// Builds a throwaway rowset definition with one single-choice field and a blank line. Each
        /// table name is added as both code and label, and the choice popup is shown. The chosen
        /// value is returned only when the popup returns 0, and an empty string otherwise. The
        /// using blocks dispose the rowset, field and definition in that order.
        /// </summary>
        private string AskTableDlg(string[] arrTable)
        {
            string _strTable = "";
            RowsetDef _rec;
            Rowset _rs;
            FieldDef _fldTable;
            ChoiceList _chk;

            _rec = m_app.RowsetDefs.Create("AskTable", "", false);

            using (_rec)
            {
                _fldTable = _rec.FieldDefs.Create("TableName", 0,
                                                           "",
                                                           "",
                                                           FieldType.singleChoice,
                                                           FieldOptions.Nothing,
                                                           0,
                                                           255,
                                                           0,
                                                           "",
                                                           "",
                                                           "",
                                                           "");
                using (_fldTable)
                {
                    _rs = _rec.Rowsets.Create();
                    using (_rs)
                    {
                        _rs.AddBlankLine();
                        _chk = _fldTable.ChoiceList;
                        foreach (string _strXTable in arrTable)
                        {
                            _chk.AddChoice(_strXTable, _strXTable, "", -1);
                        }
                        int _iValid = _fldTable.PopupChoiceList(m_app.GetAtomText("msgSelectTable"));
                        if (_iValid == 0)
                        {
                            _strTable = _rs.Fields[0].Value;
                        }
                    }
                }
            }
            return _strTable;
        }

        /// <summary>
        /// Creates a new SQL command atom for a table and returns its name, or an empty string when
        /// the table choice or the key dialog is cancelled.
        /// </summary>
        protected string CreateAtomSqlCmd(string strSystem, string strSection, string strModule, string strDefaultName, Dictionary<string, string> dicChoiceListByTable)
        {
            string _strAtomName = "";
            RCListviewSql _rsAtomSqlCmd;
            RepAtomSqlCmd _repAtomSqlCmd;
            RCAtomSqlCmd _rsAtomSqlCmdEx;

            using (_rsAtomSqlCmd = RCListviewSql.Create(m_app))
            {
                _rsAtomSqlCmd.AddBlankLine();

                // Adjust lenth of default field
                int _iMaxFieldLen = _rsAtomSqlCmd.fldSTRNAMECASE.FieldDef.MaxSize;
                // The default name is cut to the maximum size of the STRNAMECASE field, and an
                // upper-case copy goes into STRNAME. For example, with a maximum of 10,
                // "CustomerSelect" becomes "CustomerSe" and "CUSTOMERSE".
                if (strDefaultName.Length > _iMaxFieldLen)
                {
                    strDefaultName = strDefaultName.Substring(0, _iMaxFieldLen);
                }
                _rsAtomSqlCmd.fldAPPSYSTNAME.Value = strSystem;
                _rsAtomSqlCmd.fldSECTFULLPATH.Value = strSection;
                _rsAtomSqlCmd.fldMODNAME.Value = strModule;
                _rsAtomSqlCmd.fldSTRNAMECASE.Value = strDefaultName;
                _rsAtomSqlCmd.fldSTRNAME.Value = strDefaultName.ToUpper();

                // Prompt user
                string _strTableName;
                using (frmRepEditorChildAtomPK _frmAtomPK = new frmRepEditorChildAtomPK(_rsAtomSqlCmd, AtomType.SQLCOMMAND, "TITLE_NEW_SQL"))
                {
                    // With more than one table the user is told to pick one and then asked. With
                    // exactly one, that key is used. An empty dictionary makes First throw
                    // InvalidOperationException.
                    if (dicChoiceListByTable.Count > 1)
                    {
                        MessageBox.Show(m_app.GetAtomText("msgAskTableForSqlCmd"), m_app.GetAtomText("txtPrgTitle"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        // ask table name
                        _strTableName = AskTableDlg(dicChoiceListByTable.Keys.ToArray());
                    }
                    else
                    {
                        _strTableName = dicChoiceListByTable.Keys.First();
                    }

                    if (!string.IsNullOrEmpty(_strTableName) && _frmAtomPK.ShowDialog(m_repEditor) == DialogResult.OK && !String.IsNullOrEmpty(_strTableName))
                    {
                        // Atom was created
                        _strAtomName = _rsAtomSqlCmd.fldSTRNAMECASE.ExtValue;
                        // The atom name is set before saving, so it is returned whether or not the
                        // database update succeeds.
                        using (_repAtomSqlCmd = RepAtomSqlCmd.Create(m_app))
                        {
                            _repAtomSqlCmd.AttachVCS(StudioVCS);
                            _rsAtomSqlCmdEx = _repAtomSqlCmd.rsAtomSqlCmd;
                            _rsAtomSqlCmdEx.AddBlankLine();
                            _rsAtomSqlCmdEx.fldSTRDESC.Value = dicChoiceListByTable[_strTableName];
                            _rsAtomSqlCmdEx.RowsetDef.CopyFieldsFrom(_rsAtomSqlCmd.RowsetDef, CopyFieldOpt.BufferToBuffer | CopyFieldOpt.CopyValue);

                            // _iStateAtom stays -1 if UpdateLineToDb throws, so the finally block
                            // rolls back before the exception propagates. Only a result of 0
                            // commits.
                            int _iStateAtom = -1;
                            try
                            {
                                _iStateAtom = _repAtomSqlCmd.UpdateLineToDb(true);
                            }
                            finally
                            {
                                if (_iStateAtom == 0)
                                {
                                    m_app.DataConnection.Commit();
                                }
                                else
                                {
                                    m_app.DataConnection.Rollback();
                                }
                            }
                            if (_iStateAtom == 0)
                            {
                                // After a successful save, a single editor opens on the SQL list
                                // view. It is keyed to the system, section, module and string type
                                // "1", and filtered to the new atom's upper-case name.
                                string[] _arrPrimaryKey = new string[]
                                    {
                                        "APPSTR.APPSYSTNAME", strSystem, "APPSTR.SECTFULLPATH", strSection, "APPSTR.MODNAME", strModule, "APPSTR.STRTYPE", "1"
                                    };
                                string[] _arrFilters = new string[]
                                    {
                                        "APPSTR.APPSYSTNAME", strSystem, "APPSTR.SECTFULLPATH", strSection, "APPSTR.MODNAME", strModule, "APPSTR.STRNAME", _rsAtomSqlCmd.fldSTRNAME.Value, "APPSTR.STRTYPE", "1"
                                    };
                                using (frmSingleRepEditor repEdit = new frmSingleRepEditor(m_repEditor, "LISTVIEWSQL", _arrPrimaryKey, _arrFilters))
                                {
                                    repEdit.ShowDialog();
                                }
                            }
                        }
                    }
                }
            }
            return _strAtomName;
        }
        #endregion

        /// <summary>
        /// Designer setup. It creates the component container and the two image lists
        /// (imageListStatic supplies the two menu images used by InitMenuV) and sets the panel and
        /// client size.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRepEditorChild));
            this.images = new System.Windows.Forms.ImageList(this.components);
            this.dalteRiaInfo = new DalteRia.DalteRiaInfo(this.components);
            this.imageListStatic = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // panelMain
            // 
            this.panelMain.Size = new System.Drawing.Size(640, 382);
            // 
            // images
            // 
            this.images.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("images.ImageStream")));
            this.images.TransparentColor = System.Drawing.Color.Transparent;
            this.images.Images.SetKeyName(0, "General16x16.bmp");
            this.images.Images.SetKeyName(1, "Note16x16.bmp");
            this.images.Images.SetKeyName(2, "Language16x16.bmp");
            this.images.Images.SetKeyName(3, "UDA16x16.bmp");
            this.images.Images.SetKeyName(4, "Advanced16x16.bmp");
            // 
            // imageListStatic
            // 
            this.imageListStatic.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListStatic.ImageStream")));
            this.imageListStatic.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListStatic.Images.SetKeyName(0, "");
            this.imageListStatic.Images.SetKeyName(1, "");
            // 
            // frmRepEditorChild
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(640, 382);
            this.Name = "frmRepEditorChild";
            this.ResumeLayout(false);

        }
    }
}
