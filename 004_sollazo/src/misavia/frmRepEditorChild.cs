/*
 * Hosts one child editor inside a repository editor window, which is either the multi-editor or
 * the single-editor form. It works out the current system, section, module and data connection
 * from that host. The constructor wires framework and application events to handlers here, and
 * InitV installs the Copy From menu entries and commands that Dispose later removes. After a load,
 * AfterOpenV applies security to decide what stays editable. After a successful save, AfterSaveB
 * stamps the last-modification date of the system, section or module the edited row belongs to.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Printing;

using DevComponents.DotNetBar;
using Microsoft.Win32;
using DalteRia;
using DalteRia.Framework.Window;
using DalteRia.Framework.Window.Ext;
using DalteRia.Toolkit.Window;
using DalteRia.Toolkit.Window.Ext;
using DalteRia.UDA;

using sdProtec;

namespace misavia
{
    public class frmRepEditorChild : frmSBChildEditorInTop
    {
        /// <summary>
        /// These protected error numbers are not read anywhere in this class.
        /// </summary>
        protected const int ERR_PROTECTION_VIOLATION = 47;
        protected const int ERR_SYSTEM_NOT_FOUND = 95;
        protected const int ERR_SYSTEM_IMPORT_CANCELED = 71;

        protected const string CMD_COPY_FROM = "miCopyFrom";
        protected const string CMD_OPEN_IN_NEW_WINDOW = "miOpenInNewWindow";
        protected const string SECURITY = "miSecurity";
        protected const string SET_FILTER = "SetFilter";
        protected const string RESET_FILTER = "ResetFilter";
        protected const string CMD_ADMINREPLACE = "miAdminReplace";

        /// <summary>
        /// Each entry pairs a numeric control-type code with a display label; ValidateCtlTypeB
        /// builds a numeric choice list from one of these strings and looks up the control code in
        /// it, so only the codes listed here are accepted for a field type.
        /// </summary>
        protected const string CHOICE_LST_ALL = "0=0:None,10=10:Edit text,6=6:List box,7=7:Combo box,8=8:Radio button,9=9:Check box";
        protected const string CHOICE_LST_DATE = "0=0:None,10=10:Edit text,16=16:Date";
        protected const string CHOICE_LST_FMT = "0=0:None,15=15:Formatted string";
        protected const string CHOICE_LST_MEMO = "0=0:None,10=10:Edit text";
        
		/// <summary>
		/// Values go to the base constructor as an int and are cast back from m_iType in the switch
		/// statements below, so every member needs its own number; RE_NONE reaches the default
		/// branch of ModChgLastModifDateB and throws there.
		/// </summary>
		public enum RepEditorChildTypeE
		{
			RE_NONE = -1,
			RE_SYSTEM = 0,
			RE_SECTION = 1,
			RE_COLUMN = 2,
			RE_TABLE = 3,
			RE_FIELD = 4,
			RE_PROGRAM = 5,
			RE_MODULE = 6,
			RE_ROWSET = 7,
			RE_FORM = 8,
			RE_ROWSETTREE = 9,
			RE_HTMLFILE = 10,
			RE_SQL = 11,
			RE_MESSAGE = 12,
			RE_ERROR = 13,
			RE_UDALIST = 14,
			RE_SCRIPT = 15,
			RE_METASCRIPT = 16,
			RE_BLOB = 17,
			RE_ACTION = 18,
			RE_MENUITEM = 19,
			RE_CHAINING = 20,
			RE_MACRO = 21,
		}

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Owned copy-from dialog; the CopyFromForm setter and Dispose close it before dropping the
        /// reference.
        /// </summary>
        private frmRepEditorCopyFrom m_frmCopyFrom = null;
        /// <summary>
        /// Keeps the separator and the Copy From item that InitMenuV adds to the host's context
        /// menu, so Dispose can remove exactly those two items; both stay null until InitMenuV
        /// runs.
        /// </summary>
        private MenuItem m_miCopyFromSep = null;
        private MenuItem m_miCopyFrom = null;

        protected frmBaseSBEditor m_repEditor;
        protected ISelectionBufferUI m_selectionBufferUI;
        protected frmUserDefAttr m_frmUserDefAttr;
        protected Bar m_barMainMenu = null;
        protected ContextMenu m_ctxMenu = null;
        /// <summary>
        /// Cache for the DataConnection getter, reused while its Name still equals the connection
        /// named in the settings.
        /// </summary>
        protected Connection m_dataConnection = null;
        protected DalteRiaInfo dalteRiaInfo;
        protected ImageList images;

        public frmRepEditorChild()
        {
            // Required for Windows Form designer
            InitializeComponent();
        }

        /// <summary>
        /// The editor type is handed to the base as an int and later read back as m_iType. The
        /// inherited m_app is used below, so it must be available once the base constructor
        /// returns.
        /// </summary>
        protected frmRepEditorChild(DalteRia.Application app, frmBaseSBEditor repEditor, ISelectionBufferUI selectionBufferUI, frmUserDefAttr frmUserDefAttr, Rowset rsSelectionBuffer, string strRowsetTreeName, RepEditorChildTypeE eType, string strTranslatorAtomName):base(repEditor, selectionBufferUI, rsSelectionBuffer, strRowsetTreeName, (int)eType, strTranslatorAtomName)
        {
            // Required for Windows Form designer
            InitializeComponent();
            m_repEditor = repEditor;
			m_selectionBufferUI = selectionBufferUI;
			m_frmUserDefAttr = frmUserDefAttr;

			// The framework reports field errors and error resets through these handlers, which
			// write to the host's ErrorProvider and status bar; AutoCommit is switched on for the
			// framework.
			RowsetTreeDefFramework.ErrorOccurred += new RowsetTreeDefNodeHandler.ErrorOccurredEventHandler(this.OnErrorOccurred);
			RowsetTreeDefFramework.ResetFieldError += new System.EventHandler(this.OnResetFieldError);
			RowsetTreeDefFramework.AutoCommit = true;

			// These application-level events are removed again in Dispose, so the application does
			// not keep calling a disposed form.
			m_app.DbAfterReadRowsetTree += new DalteRia.DbAfterReadRowsetTreeEventHandler(this.OnDbAfterReadRowsetTree);
			m_app.FldAfterValidAns += new DalteRia.FldAfterValidAnsEventHandler(this.OnFldAfterValidAns);
			m_app.FldChange += new DalteRia.FldChangeEventHandler(this.OnFldChange);
			m_app.FldOnError += new DalteRia.FldOnErrorEventHandler(this.OnFieldError);

			// The erase-all and default-all field commands are hidden for every repository child
			// editor.
			m_repEditor.CommandHolder.SetCmdState("FieldEraseAll", CmdHolder.CmdStateE.INVISIBLE);
			m_repEditor.CommandHolder.SetCmdState("FieldDefaultAll", CmdHolder.CmdStateE.INVISIBLE);
        }

        protected override void Dispose(bool bDisposing )
        {
            if (bDisposing)
            {
                if (components != null)
					components.Dispose();
                // Undoes InitMenuV: removes the Tools submenu entry by name, then the two
                // context-menu items by reference, then the two commands registered on the host.
                if (m_repEditor != null)
                {
                    Bar bar = m_repEditor.MainBar.Bars["mnuMain"];
                    ButtonItem toolItem = (ButtonItem)bar.Items["miTools"];
                    toolItem.SubItems.Remove(CMD_COPY_FROM);
                    // The null check keeps a second Dispose, or a Dispose with no InitMenuV before
                    // it, from removing items that were never added.
                    if (m_miCopyFrom != null)
                    {
                        m_repEditor.BaseContextMenu.MenuItems.Remove(m_miCopyFromSep);
                        m_repEditor.BaseContextMenu.MenuItems.Remove(m_miCopyFrom);
                        m_miCopyFromSep = null;
                        m_miCopyFrom = null;
                    }
                    m_repEditor.m_cmdHolder.RemoveCmd(CMD_COPY_FROM);
                    m_repEditor.m_cmdHolder.RemoveCmd(CMD_OPEN_IN_NEW_WINDOW);
                }

				// Each delegate is rebuilt for removal; a delegate with the same target and method
				// equals the one added, so the subscription made in the constructor is dropped.
				if (m_app != null) {
	                m_app.DbAfterReadRowsetTree -= new DalteRia.DbAfterReadRowsetTreeEventHandler(this.OnDbAfterReadRowsetTree);
	                m_app.FldAfterValidAns -= new DalteRia.FldAfterValidAnsEventHandler(this.OnFldAfterValidAns);
	                m_app.FldChange -= new DalteRia.FldChangeEventHandler(this.OnFldChange);
					m_app.FldOnError -= new DalteRia.FldOnErrorEventHandler(this.OnFieldError);
				}

                if (m_frmCopyFrom!=null)
                {
                    m_frmCopyFrom.Close();
                    m_frmCopyFrom=null;
                }
            }
            base.Dispose(bDisposing);
        }

        /// <summary>
        /// After the base attaches the panel, the host window's title is set to this child's text,
        /// so it shows the current editor.
        /// </summary>
        protected override void AttachPanelV()
        {
            base.AttachPanelV();
            if (m_repEditor != null)
                m_repEditor.SetFormTextV(this.Text);
        }

        /// <summary>
        /// The primary key is not kept here; it is passed on to the host editor.
        /// </summary>
        public override void SetAncesterPrimaryKey(Rowset rs)
        {
            m_repEditor.SetPrimaryKey(rs);
        }

        /// <summary>
        /// Returns the host's current system name when the host is a multi-editor or single-editor,
        /// and an empty string when there is no host or it is of another type.
        /// </summary>
        public string CurrentSystemName
        {
            get
            {
                string strRet = String.Empty;

                if (m_repEditor != null)
                {
                    if (m_repEditor is frmMultiRepEditor)
                    {
                        strRet = (m_repEditor as frmMultiRepEditor).CurrentSystemName;
                    }
                    else if (m_repEditor is frmSingleRepEditor)
                    {
                        strRet = (m_repEditor as frmSingleRepEditor).CurrentSystemName;
                    }
                }
                return strRet;
            }
        }
        public string CurrentSectFullPath
        {
            get
            {
                string strRet = String.Empty;

                if (m_repEditor != null)
                {
                    if (m_repEditor is frmMultiRepEditor)
                    {
                        strRet = (m_repEditor as frmMultiRepEditor).CurrentSectFullPath;
                    }
                    else if (m_repEditor is frmSingleRepEditor)
                    {
                        strRet = (m_repEditor as frmSingleRepEditor).CurrentSectFullPath;
                    }
                }


                return strRet;
            }
        }
        public string CurrentModuleName
        {
            get
            {
                string strRet = String.Empty;

                if (m_repEditor != null)
                {
                    if (m_repEditor is frmMultiRepEditor)
                    {
                        strRet = (m_repEditor as frmMultiRepEditor).CurrentModuleName;
                    }
                    else
                    {
                        strRet = (m_repEditor as frmSingleRepEditor).CurrentModuleName;
                    }
                }

                return strRet;
            }
        }
        /// <summary>
        /// Falls back to System when there is no host; otherwise the host's module type is
        /// returned.
        /// </summary>
        public RepModule.ModuleTypeE CurrentModuleType
        {
            get
            {
                RepModule.ModuleTypeE ctRet = RepModule.ModuleTypeE.System;

                if (m_repEditor != null)
                {
                    if (m_repEditor is frmMultiRepEditor)
                    {
                        ctRet = (m_repEditor as frmMultiRepEditor).CurrentModuleType;
                    }
                    else
                    {
                        ctRet = (m_repEditor as frmSingleRepEditor).CurrentModuleType;
                    }
                }
                

                return ctRet;
            }
        }

        public frmBaseSBEditor RepositoryEditor
        {
            get { return m_repEditor; }
        }

        /// <summary>
        /// Null when the host is neither editor type; LoadFieldConfiguration makes the same choice.
        /// </summary>
        public FieldConfiguration EditorFieldConfiguration
        {
            get
            {
                FieldConfiguration fcRet = null;

                if (m_repEditor is frmMultiRepEditor)
                {
                    fcRet = (m_repEditor as frmMultiRepEditor).EditorFieldConfiguration;
                }
                else if (m_repEditor is frmSingleRepEditor)
                {
                    fcRet = (m_repEditor as frmSingleRepEditor).EditorFieldConfiguration;
                }
                return fcRet;
            }
        }

        /// <summary>
        /// Both this property and StudioSecurity read from the host's main form cast to frmMain,
        /// and give null while the host or its main form is missing.
        /// </summary>
        public HierarchyTranslator HierarchyTranslator
        {
            get
            {
                HierarchyTranslator trtRet = null;
                if (m_repEditor != null && m_repEditor.MainForm != null)
                {
                    trtRet = (m_repEditor.MainForm as frmMain).HierarchyTranslator;
                }
                return trtRet;
            }
        }

        public Security StudioSecurity
        {
            get
            {
                Security secRet = null;
                if (m_repEditor != null && m_repEditor.MainForm != null)
                {
                    secRet = (m_repEditor.MainForm as frmMain).Security;
                }

                return secRet;
            }
        }

        /// <summary>
        /// Each read reloads the settings and compares the configured connection name with the
        /// cached one, showing a wait cursor meanwhile. With a name set, a matching cached
        /// connection is reused, or else that connection is opened. With no name set, the
        /// repository connection is used.
        /// </summary>
        public Connection DataConnection
        {
            get
            {
                Connection connRet = null;
                if (m_app != null)
                {
                    m_app.Tool.SetWaitCursor(true);
                    frmSettings.Settings settings = new frmSettings.Settings(m_app);
                    string strConn = settings.DataConnection;

                    if (m_dataConnection != null && m_dataConnection.Name == strConn)
                    {
                        connRet = m_dataConnection;
                    }
                    else
                    {
                        // Example: settings name "X" and an open failure gives null, and the null
                        // is also cached, so the next read tries to open "X" again.
                        if (strConn != null && strConn != string.Empty)
                        {
                            try
                            {
                                connRet = m_app.Connections.Open(strConn);
                            }
                            catch
                            {
                                connRet = null;
                            }
                        }
                        else
                        {
                            connRet = m_app.RepositoryConnection;
                        }
                    }

                    // The result, including null, replaces the cache each time.
                    m_dataConnection = connRet;

                    m_app.Tool.SetWaitCursor(false);
                }

                return connRet;
            }
        }

        /// <summary>
        /// A null or empty command returns at once with no message. Otherwise the application's
        /// data connection is temporarily replaced by the configured one, the command is opened and
        /// closed, and a success message is shown. The previous connection is always restored in
        /// the outer finally.
        /// </summary>
        public void ValidateSqlCommand(string strSqlCmd)
        {
            string strValidationMsg;
            SqlCommand sqlCmd=null;
            Connection saveConnection = null;

            if (string.IsNullOrEmpty(strSqlCmd))
                return;
            else if (DataConnection != null)
            {
                try
                {
                    saveConnection = m_app.DataConnection;
                    m_app.DataConnection = DataConnection;

                    if (strSqlCmd.Length >= 0)
                    {
                        // DelayedPrepare is turned off only while the command is opened and is
                        // restored in the finally block, even when Open throws.
                        bool bSaveDelayedPrepare = m_app.DataConnection.DelayedPrepare;

                        m_app.DataConnection.DelayedPrepare = false;
                        try
                        {
                            // Any exception from opening the command is swallowed by the empty
                            // catch, so this method shows no message for a command that fails to
                            // open.
                            sqlCmd = m_app.DataConnection.SqlCommands.Open(strSqlCmd);

                            sqlCmd.Close();
                            
                            strValidationMsg = m_app.GetAtomText("SQL_CMD_VALID", AtomType.MESSAGE);
                            MessageBox.Show(strValidationMsg);
                        }
                        catch
                        { }
                        finally
                        {
                            m_app.DataConnection.DelayedPrepare = bSaveDelayedPrepare;
                        }
                    }
                }
                finally
                {
                    m_app.DataConnection = saveConnection;
                }
            }
            else
                MessageBox.Show(m_app.GetAtomText("txtBadDataConnection", AtomType.MESSAGE), m_app.GetAtomText("txtPrgTitle", AtomType.MESSAGE));
        }
        
        /// <summary>
        /// The translator is created on first use with the first atom name given; later calls reuse
        /// it and only look up the Text item of the new atom name.
        /// </summary>
        protected override void TranslateFormHeader(string strAtomName)
        {
            if (strAtomName != null)
            {
                if (m_txtTranslator == null)
                    m_txtTranslator = new HierarchyTranslator.StudioControlTextTranslator(m_app, new string[] { strAtomName }, m_txtTranslatorBase, this.HierarchyTranslator);
                Text = m_txtTranslator.GetItemText(strAtomName, "Text");
            }
        }

        /// <summary>
        /// With an atom name, the host editor is translated through the hierarchy-aware translator,
        /// which is built lazily as in TranslateFormHeader; with null, the base translator is used
        /// directly.
        /// </summary>
        protected override void TranslateControlText(string strAtomName)
        {
            if (strAtomName!= null)
            {
                if (m_txtTranslator == null)
                    m_txtTranslator = new HierarchyTranslator.StudioControlTextTranslator(m_app, new string[] { strAtomName }, m_txtTranslatorBase, this.HierarchyTranslator);
                m_txtTranslator.TranslateControl((Control)m_repEditor);
            }
            else
                m_txtTranslatorBase.TranslateControl((Control)m_repEditor);
        }

        /// <summary>
        /// The host's child panel stays hidden during base initialisation and is shown again by
        /// AfterOpenV once data is loaded.
        /// </summary>
        public override void InitV()
        {
            m_repEditor.ChildPanel.Visible = false;
            base.InitV();
            m_repEditor.Refresh();

            // These references must be captured before InitMenuV, which subclasses may override to
            // add to the same menu and bar.
            m_ctxMenu = m_repEditor.BaseContextMenu;
            m_barMainMenu = m_repEditor.MainBar.Bars["mnuMain"];

            InitMenuV();
        }

        /// <summary>
        /// Hides toolbar buttons 6 to 9; the collection must hold at least ten buttons, or the
        /// indexer throws.
        /// </summary>
        protected virtual void InitSystemToolbarv(ToolBar.ToolBarButtonCollection buts)
        {
            buts[6].Visible = false;
            buts[7].Visible = false;
            buts[8].Visible = false;
            buts[9].Visible = false;
        }

        /// <summary>
        /// Adds Copy From to the Tools submenu, under a group break, and to the host's context
        /// menu, under a separator. It registers Copy From and Open in New Window as enabled
        /// commands bound to CmdCopyFrom and CmdOpenInNewWindow, with the menu items as their
        /// triggers.
        /// </summary>
        protected virtual void InitMenuV()
        {
            bool bSetFilter = false;
            ContextMenu menu = m_repEditor.BaseContextMenu;
            Bar bar = m_repEditor.MainBar.Bars["mnuMain"];
            ButtonItem toolItem = (ButtonItem)bar.Items["miTools"];
            ButtonItem copyFromBtnItem = new ButtonItem(CMD_COPY_FROM, m_app.GetAtomText("txtCopyFrom", AtomType.MESSAGE));
            MenuItem miOpenInNewWinMenuItem = new MenuItem("Ouvrir dans une nouvelle fenêtre");
            MenuItem copyFromMenuItem = new MenuItem(copyFromBtnItem.Text);
            copyFromMenuItem.Name = CMD_COPY_FROM;
            MenuItem sep1 = new MenuItem("-");
            MenuItem sep2 = new MenuItem("-");

            copyFromBtnItem.BeginGroup = true;
            toolItem.SubItems.AddRange(new BaseItem[] { copyFromBtnItem });
            menu.MenuItems.AddRange(new MenuItem[] { sep1, copyFromMenuItem });
            m_miCopyFromSep = sep1;
            m_miCopyFrom = copyFromMenuItem;

            m_repEditor.m_cmdHolder.AddCmd(CMD_OPEN_IN_NEW_WINDOW, new CmdHolder.OnCommand(this.CmdOpenInNewWindow), CmdHolder.CmdStateE.ENABLED);
            m_repEditor.m_cmdHolder.AddCmd(CMD_COPY_FROM, new CmdHolder.OnCommand(this.CmdCopyFrom), CmdHolder.CmdStateE.ENABLED);
            m_repEditor.m_cmdHolder.AddTrigger(null, CMD_OPEN_IN_NEW_WINDOW, new object[] { miOpenInNewWinMenuItem });
            m_repEditor.m_cmdHolder.AddTrigger(null, CMD_COPY_FROM, new object[] { copyFromBtnItem, copyFromMenuItem });
        
            // On a multi-editor, the filter commands are enabled only when the selected tree node
            // is a list-view node; for example, a plain tree node disables both. The single editor
            // leaves their state unchanged.
            if (m_repEditor is frmMultiRepEditor)
            {
                if (((m_repEditor as frmMultiRepEditor).TreeView).SelectedNode is TreeViewListViewSBEditor.TreeNodeListView)
                    bSetFilter = true;
                m_repEditor.m_cmdHolder.SetCmdState(SET_FILTER, bSetFilter ? CmdHolder.CmdStateE.ENABLED : CmdHolder.CmdStateE.DISABLED);
                m_repEditor.m_cmdHolder.SetCmdState(RESET_FILTER, bSetFilter ? CmdHolder.CmdStateE.ENABLED : CmdHolder.CmdStateE.DISABLED);
            }
        }

        /// <summary>
        /// Only acts when the host is the active form, so an editor in the background does not
        /// overwrite the shown error. The provider is reset first, leaving a single marked field,
        /// and the status bar shows the field prompt and the message.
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
        /// Clears both the status bar text and the error provider markers set by OnFieldError or
        /// OnErrorOccurred.
        /// </summary>
        protected virtual void OnResetFieldError(object sender, System.EventArgs e)
        {
            if (m_repEditor != null)
            {
                m_repEditor.mainStatusBar.Panels[0].Text = "";
                m_repEditor.ErrorProvider.Reset();
            }
        }

		/// <summary>
		/// Field-level errors with ERROR level go to the status bar and, when the object is a
		/// FieldDef, to the error provider. Anything else, such as a warning or a non-field error,
		/// or any error while there is no host, is shown in a message box instead.
		/// </summary>
		protected virtual void OnErrorOccurred(object sender, RowsetTreeDefNodeHandler.ErrorOccurredEventArgs e)
		{
			if (e.Error.Level == ErrorLevel.ERROR && e.Error.ObjType == ObjType.FIELD && m_repEditor != null)
			{
				// erreur de champ
				FieldDef fld = e.Error.Obj() as FieldDef;

				if (fld != null)
				{
					m_repEditor.ErrorProvider.Reset();
					m_repEditor.ErrorProvider.AddError(panelMain, fld, e.Error.Msg);
				}

				// The status text is set even when the error object is not a FieldDef.
				m_repEditor.mainStatusBar.Panels[0].Text = e.Error.Msg;
			}
			else
			{
				MessageBox.Show(e.Error.Msg, "Rep++ Studio", MessageBoxButtons.OK);
			}
		}

        // Référence au form permettant la copie à partir d'une table
        public frmRepEditorCopyFrom CopyFromForm
        {
            get
            {

                return m_frmCopyFrom;
            }
            // Assigning a different form closes the current one first. Assigning the same instance
            // keeps it open, and assigning null closes and drops the current form.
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

        /// <summary>
        /// Hook that subclasses override; the private overload calls it only after this editor's
        /// own rowset tree has been read.
        /// </summary>
        protected virtual void OnDbAfterReadRowsetTree()
        {
        }

        /// <summary>
        /// Only selectable fields outside the selection-buffer rowset are checked. If the old-size
        /// compatibility check fails for the current system and section, the event state is set to
        /// cancel and reset the error.
        /// </summary>
        protected virtual void OnFldAfterValidAns(object sender, FieldEventArgs e)
        {
            if (e.FieldDef.IsSelectable && e.FieldDef.RowsetDef != SelectionBufferRowset.RowsetDef)
            {
                if (!SCUtil.CheckOldSizeCompatibility(StudioSecurity,
                                                    CurrentSystemName,
                                                    CurrentSectFullPath,
                                                    e.FieldDef))
                    e.EventState = EventState.CANCEL_RESUME_RESETERROR;
            }
        }

        /// <summary>
        /// The application raises this event for every rowset tree read, so it is filtered to the
        /// tree of this editor before the virtual hook runs.
        /// </summary>
        private void OnDbAfterReadRowsetTree(object sender, DalteRia.RowsetTreeEventArgs e)
        {
            if (e.RowsetTree == RowsetTreeDefFramework.RowsetTree)
                OnDbAfterReadRowsetTree();
        }

		protected virtual void OnFldChange(object sender, FieldGenEventArgs e)
		{
		}

		/// <summary>
		/// Maps a field type to the control types allowed for it. For example, DATE gives None,
		/// Edit text and Date, NUMERIC gives only None and Formatted string, and a type not listed
		/// gives an empty string, so no control code is found.
		/// </summary>
		protected virtual string GetAuthorizedCtrlList(FieldType eFldType)
		{
			string strCtrlList;
			switch (eFldType)
			{
				case DalteRia.FieldType.OTHERS:
				case DalteRia.FieldType.FLOAT:
				case DalteRia.FieldType.SMALLINT:
				case DalteRia.FieldType.DECIMAL:
				case DalteRia.FieldType.INTEGER:
				case DalteRia.FieldType.LOGICAL:
				case DalteRia.FieldType.TIMESTAMP:
				case DalteRia.FieldType.TIME:
				case DalteRia.FieldType.LOCAL:
				case DalteRia.FieldType.CHAR:
				case DalteRia.FieldType.STRING:
				case DalteRia.FieldType.SERIAL:
				case DalteRia.FieldType.VMEMO:
				case DalteRia.FieldType.BLOB:
					strCtrlList = CHOICE_LST_ALL;
					break;
				case DalteRia.FieldType.DATE:
				case DalteRia.FieldType.MONTH:
				case DalteRia.FieldType.MDAY:
					strCtrlList = CHOICE_LST_DATE;
					break;
				case DalteRia.FieldType.NUMERIC:
					strCtrlList = CHOICE_LST_FMT;
					break;
				case DalteRia.FieldType.MEMO:
					strCtrlList = CHOICE_LST_MEMO;
					break;
				default:
					strCtrlList = string.Empty;
					break;
			}
			return strCtrlList;
		}

		/// <summary>
		/// Reads the field value as an int control code and checks that it is in the list
		/// GetAuthorizedCtrlList returns for the field type. Convert.ToInt32 throws on a
		/// non-numeric value.
		/// </summary>
		protected bool ValidateCtlTypeB(FieldDef fldCtlType, DalteRia.FieldType eFldType)
		{
			ChoiceList clCtlType;
			CtlType eCtlType = (CtlType)Convert.ToInt32(fldCtlType.Value);
			clCtlType = m_app.CreateChoiceList(ChoiceType.NUMERIC, GetAuthorizedCtrlList(eFldType));

			// FindCode returns -1 when the code is absent. Example: NUMERIC with code 10 looks in
			// a list holding only 0 and 15, so the check fails.
			bool bSuccess = (clCtlType.FindCode(((int)eCtlType).ToString()) != -1);
			string strMsg;

			// The error is added at ERROR level with a FIELD object type and the field as object,
			// the combination that OnErrorOccurred shows on the status bar.
			if (!bSuccess)
			{
				strMsg = m_app.GetAtomText("BAD_CTL_TYPE", AtomType.ERROR);
				m_app.Errors.Add(0, ErrorLevel.ERROR, strMsg, fldCtlType.Name, ObjType.FIELD, fldCtlType);
			}
			return bSuccess;
		}

		/// <summary>
		/// This and the two helpers below forward unchanged to RepField, so subclasses can call
		/// them as members.
		/// </summary>
		protected bool ValidateAnsChoiceB(FieldDef fldAnsChoice, DalteRia.FieldType eFldType, ChoiceType eChoiceType, int iMaxLength, bool bSupportAtom, LanguageCode eLangCode)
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

		/// <summary>
		/// Security is applied before the base finishes opening. The panel hidden in InitV is then
		/// shown again.
		/// </summary>
		public override void AfterOpenV(OpenItemModeE eMode)
		{
			EnforceSecurity();
			base.AfterOpenV(eMode);
			
			m_repEditor.ChildPanel.Visible = true;

			// With rows loaded, the field configuration is applied to the panel. With no rows, the
			// user-defined attribute panel is cleared and, on a multi-editor, EditorSettings is
			// disabled.
			if (RowsetTreeDefFramework.RowsetTree.RootRowset.LineCount > 0)
			{
                LoadFieldConfiguration(m_rowsetTreeDefHandler);
			}
			else
			{
				if (m_frmUserDefAttr != null)
					m_frmUserDefAttr.ClearUDAPanel();
				if (m_repEditor is frmMultiRepEditor)
					m_repEditor.CommandHolder.SetCmdState("EditorSettings", CmdHolder.CmdStateE.DISABLED);
			}
		}

		/// <summary>
		/// The modification date is stamped only after a successful base save; a stamping failure
		/// then makes the whole result false.
		/// </summary>
		public override bool AfterSaveB()
		{
			bool bRet = base.AfterSaveB();

			if (bRet)
				bRet = ModChgLastModifDateB();

			return bRet;
		}

		/// <summary>
		/// Collects the system name, section path and module name of the root row, according to the
		/// editor type, and passes them to the helper that records a modification date. A non-zero
		/// result from the helper gives false.
		/// </summary>
		public virtual bool ModChgLastModifDateB()
		{
			bool bRet = true;
			string strSystemName=null, strSectFullPath=null, strModuleName=null;
			Rowset rst = RowsetTree.RootRowset;

			//le systemName est toujours bon
			try
			{
				// Any exception while reading the system name is ignored, leaving it null.
				FieldDef fld = rst.RowsetDef.FieldDefs["APPSYSTNAME"];
				if (fld != null)
					strSystemName = fld.Value;
			}
			catch (Exception) {}

			// Module-level types send section and module; section-level types send the section
			// only; chaining sends only the system.
			switch ((RepEditorChildTypeE)m_iType)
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
					strSectFullPath = rst.RowsetDef.FieldDefs["SECTFULLPATH"].Value;
					strModuleName = rst.RowsetDef.FieldDefs["MODNAME"].Value;
					break;
				case RepEditorChildTypeE.RE_SECTION:
				case RepEditorChildTypeE.RE_COLUMN:
				case RepEditorChildTypeE.RE_TABLE:
				case RepEditorChildTypeE.RE_FIELD:
					strSectFullPath = rst.RowsetDef.FieldDefs["SECTFULLPATH"].Value;
					strModuleName = null;
					break;
				// A deleted program row sends no module name, so only its section is stamped.
				case RepEditorChildTypeE.RE_PROGRAM:
					strSectFullPath = rst.RowsetDef.FieldDefs["SECTFULLPATH"].Value;
					if (rst.LineState != LineState.DELETED)
						strModuleName = rst.RowsetDef.FieldDefs["APPNAME"].Value;
					else
						strModuleName = null;
					break;
				case RepEditorChildTypeE.RE_MACRO:
					strSectFullPath = rst.RowsetDef.FieldDefs["SECTFULLPATH"].Value;
					strModuleName = rst.RowsetDef.FieldDefs["APPNAME"].Value;
					break;
				case RepEditorChildTypeE.RE_CHAINING:
					strSectFullPath = null;
					strModuleName = null;
					break;
				// For this type the literal "$SYSTEM" replaces the system name read from the row.
				case RepEditorChildTypeE.RE_UDALIST:
					//chaine SQL qui liste l'ensemble des systèmes
					strSystemName = "$SYSTEM";
					break;
				case RepEditorChildTypeE.RE_SYSTEM:
					break;
				// RE_NONE, or any value outside the enum, throws here instead of stamping nothing.
				default:
					throw new ApplicationException("frmRepEditorChild.ModChgLastModifDateB is not set for this editor");
			}

			if (SCStudioHelper.ModChgLastModifDateF(strSystemName, strSectFullPath, strModuleName) != 0)
				bRet = false;

			return bRet;
		}

		/// <summary>
		/// Runs the SQL held in the named atom, then stamps each module name from its first column
		/// with a null section path. A non-zero status from Execute throws with the connection's
		/// error message.
		/// </summary>
		public virtual bool ModChgLastModifDateEx(string strSystemName, string strModulesSqlAtomName)
		{
			bool bRet = true;
			string sqlCmd = m_app.GetAtomText(strModulesSqlAtomName, AtomType.SQL);
			string strModuleName;
			SqlCursor sqlCur;
			int iStatusCode;

			iStatusCode = m_app.DataConnection.Execute(sqlCmd, out sqlCur);
			if (iStatusCode != 0)
				throw new Exception(m_app.DataConnection.ErrorMessage);

			// The cursor is disposed when the loop ends. The loop stops at the end of the rows, or
			// at the first module whose stamping fails, and the method then returns false.
			using (sqlCur)
			{
				// Start timestamp for modules
				while (sqlCur.Next() == 0 && bRet)
				{
					strModuleName = sqlCur.GetColumnValue(0) as string;
					if(SCStudioHelper.ModChgLastModifDateF(strSystemName,null, strModuleName) != 0)
						bRet = false;
				}
			}

			return bRet;
		}

		/// <summary>
		/// These three hooks do nothing here; subclasses give them behaviour. The two commands are
		/// bound in InitMenuV.
		/// </summary>
		public virtual void FormRefresh(bool bForceClose)
		{
		}
		
		protected virtual void CmdCopyFrom()
		{
		}

		protected virtual void CmdOpenInNewWindow()
		{
		}
		
		/// <summary>
		/// Pending changes must save first; if EnsureSavedState fails, the security dialog is not
		/// opened.
		/// </summary>
		protected virtual void CmdSecurity()
		{
			if (EnsureSavedState())
			{
				SecurityEdit.TypeE eEditType;
				// Each module type maps to the matching security edit type; any other value
				// throws.
				switch (CurrentModuleType)
				{
					case RepModule.ModuleTypeE.System:
						eEditType = SecurityEdit.TypeE.System;
						break;
					case RepModule.ModuleTypeE.Global:
						eEditType = SecurityEdit.TypeE.Global;
						break;
					case RepModule.ModuleTypeE.Public:
						eEditType = SecurityEdit.TypeE.Public;
						break;
					case RepModule.ModuleTypeE.Private:
						eEditType = SecurityEdit.TypeE.Private;
						break;
					default:
						throw new Exception("Unknown value");
				}

				using (frmSecurity security = new frmSecurity(m_app, CurrentSystemName, CurrentSectFullPath, CurrentModuleName, eEditType))
				{
					security.ShowDialog(m_repEditor);

					// Security is applied again only when the dialog reports a change.
					if (security.SecurityChanged)
						// refresh based on read/write state
						OnSecurityChanged();
				}
			}
		}

		/// <summary>
		/// Re-applies read/write state; on a multi-editor, the repository tree is also refreshed.
		/// </summary>
		protected virtual void OnSecurityChanged()
		{
            EnforceSecurity();

			if (m_repEditor is frmMultiRepEditor)
				(m_repEditor as frmMultiRepEditor).RepTreeView.Refresh();
		}

        /// <summary>
        /// Decides what may be edited, by editor type and the current security. The text-like types
        /// (message, error, script, metascript, SQL) also depend on source-control settings for the
        /// current system.
        /// </summary>
        protected virtual void EnforceSecurity()
		{
			string strSystemName = null;
			string strSectFullPath = null;
			string strModuleName = null;
			Rowset rst;
			RepEditorChildTypeE eType;
			Security sec;

			// bAlreadyReadOnly stays true except for macros, where it is replaced by a section
			// compatibility check.
			bool bVCSControled = false;
			bool bAlreadyReadOnly = true;
			
			eType = (RepEditorChildTypeE)m_iType;
			sec = StudioSecurity;
		
			if (eType == RepEditorChildTypeE.RE_MESSAGE ||
				eType == RepEditorChildTypeE.RE_ERROR ||
				eType == RepEditorChildTypeE.RE_METASCRIPT ||
				eType == RepEditorChildTypeE.RE_SCRIPT ||
				eType == RepEditorChildTypeE.RE_SQL)
			{
				strSystemName = CurrentSystemName;
				// Admin Replace is enabled for a source-control admin of the current system and
				// made invisible for everyone else; with no system name, its state is left as it
				// was.
				if (!String.IsNullOrEmpty(strSystemName))
					m_repEditor.m_cmdHolder.SetCmdState(CMD_ADMINREPLACE, (sec.IsVCSAdmin(strSystemName) ? CmdHolder.CmdStateE.ENABLED : CmdHolder.CmdStateE.INVISIBLE));
			}

			if (RowsetTree != null)
			{
				if (eType == RepEditorChildTypeE.RE_MESSAGE ||
					eType == RepEditorChildTypeE.RE_ERROR ||
					eType == RepEditorChildTypeE.RE_METASCRIPT ||
					eType == RepEditorChildTypeE.RE_SCRIPT ||
					eType == RepEditorChildTypeE.RE_SQL)
				{
					// Source control is checked against the host's current system name, even
					// though the row's own system name is read further down.
					bVCSControled = sec.IsVCSControlled(strSystemName);
				}

				// With no rows loaded, a source-controlled text editor gets
				// SetReadOnlyState(false); otherwise the state is left unchanged.
				if (RowsetTree.RootRowset.LineCount == 0)
				{
					if (bVCSControled)
					{
						SetReadOnlyState(false);
					}
				}
				else
				{
					rst = RowsetTree.RootRowset;
					switch (eType)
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
							// The system, section and module of the root row are used for the
							// module update check; macros take their module name from APPNAME
							// instead of MODNAME.
							strSystemName = rst.Fields["APPSYSTNAME"].Value;
							strSectFullPath = rst.Fields["SECTFULLPATH"].Value;
							if (eType == RepEditorChildTypeE.RE_MACRO)
								strModuleName = rst.Fields["APPNAME"].Value;
							else
								strModuleName = rst.Fields["MODNAME"].Value;
								
							bool bMayModify = RepModule.CanUpdateModule(sec, m_app.RepositoryConnection, strSystemName, strSectFullPath, strModuleName);

							if (eType == RepEditorChildTypeE.RE_MACRO)
								bAlreadyReadOnly = (sec.GetSectionCompatbility(strSystemName, strSectFullPath) != CompatibilityLevelE.NONE);

							// Passes true only when the editor is not under source control, the
							// module may be updated and bAlreadyReadOnly is true. For a macro,
							// that last value is true only when the section compatibility is NONE.
							SetReadOnlyState(!(bVCSControled || bMayModify == false) && bAlreadyReadOnly);
							break;
						// Section-level types pass the section update right, and chaining passes
						// the system update right, straight to SetReadOnlyState.
						case RepEditorChildTypeE.RE_COLUMN:
						case RepEditorChildTypeE.RE_TABLE:
						case RepEditorChildTypeE.RE_FIELD:
							strSystemName = rst.Fields["APPSYSTNAME"].Value;
							strSectFullPath = rst.Fields["SECTFULLPATH"].Value;

							bool bMayModifySect = sec.CanUpdateSect(strSystemName, strSectFullPath);
							
							SetReadOnlyState(bMayModifySect);
							break;
						case RepEditorChildTypeE.RE_CHAINING:
							strSystemName = rst.Fields["APPSYSTNAME"].Value;
							bool bMayModifySys = sec.CanUpdateSys(strSystemName);						
							SetReadOnlyState(bMayModifySys);
							break;
						default:
							break;
					}
				}
			}
		}

		/// <summary>
		/// True enables Copy From and, on a multi-editor, drag and drop; false disables them. Only
		/// the text-like types are affected here; other types do nothing in this class.
		/// </summary>
		protected virtual void SetReadOnlyState(bool bEnabled)
		{
			switch ((RepEditorChildTypeE)m_iType)
			{
				case RepEditorChildTypeE.RE_SQL:
				case RepEditorChildTypeE.RE_MESSAGE:
				case RepEditorChildTypeE.RE_ERROR:
				case RepEditorChildTypeE.RE_SCRIPT:
				case RepEditorChildTypeE.RE_METASCRIPT:
					m_repEditor.m_cmdHolder.SetCmdState(CMD_COPY_FROM, bEnabled ? CmdHolder.CmdStateE.ENABLED : CmdHolder.CmdStateE.DISABLED);
					if (m_repEditor is frmMultiRepEditor)
						(m_repEditor as frmMultiRepEditor).SetDragAndDropState(bEnabled);
					break;
			}
		}
		
		/// <summary>
		/// Clears earlier errors so only errors from this save are seen.
		/// </summary>
		public virtual bool EnsureSavedState()
		{
			bool bRet;
			m_app.Errors.Clear();
			bRet = RowsetTreeDefFramework.SaveChangeB();
			// Errors left in the application list after a failed save are raised through the
			// framework, which reaches OnErrorOccurred, and are then cleared.
			if (!bRet && m_app.Errors.Count > 0)
			{
				// Error not catched at the level of RowsetHandler
				RowsetTreeDefFramework.TriggerErrorsV();
				m_app.Errors.Clear();
			}
			return bRet;
		}
		
		/// <summary>
		/// Depth-first search through nested controls for the field control bound to the given
		/// FieldDef. It returns the first match, or null if none is found.
		/// </summary>
		protected Control FindRepFieldControl(Control.ControlCollection arrCtrl, FieldDef fld)
		{
			Control ctrl;
			Control ctrlRetValue = null;
			DalteRiaField repField;

			// The loop condition also checks ctrlRetValue, so a match found in a nested collection
			// ends the search at this level too.
			for (int i=0;i < arrCtrl.Count && ctrlRetValue == null;i++)
			{
				ctrl = arrCtrl[i];
				repField = ctrl as DalteRiaField;
				if (repField != null && repField.FieldDef == fld)
					ctrlRetValue = ctrl;
				else if (ctrl.Controls.Count > 0)
					ctrlRetValue = FindRepFieldControl(ctrl.Controls, fld);
			}

			return ctrlRetValue;
		}

		/// <summary>
		/// The configuration comes from whichever editor type hosts this child, and nothing happens
		/// when there is none.
		/// </summary>
		private void LoadFieldConfiguration(RowsetTreeDefNodeHandler rstNodeHandler)
		{
			FieldConfiguration fc = null;
			frmMultiRepEditor multiRepEditor = null;

			if (m_repEditor is frmMultiRepEditor && m_repEditor != null)
			{
				multiRepEditor = m_repEditor as frmMultiRepEditor;
				fc = multiRepEditor.EditorFieldConfiguration;
			}
			else if (m_repEditor is frmSingleRepEditor)
				fc = (m_repEditor as frmSingleRepEditor).EditorFieldConfiguration;

			if (fc != null)
			{
				fc.LoadConfFromForm(this, m_repEditor.ChildPanel, rstNodeHandler);
				// On a multi-editor, EditorSettings is enabled only when the loaded configuration
				// has at least one rowset field.
				if (m_repEditor is frmMultiRepEditor && m_repEditor != null)
					multiRepEditor.CommandHolder.SetCmdState(
                        "EditorSettings",
                        (fc.RowsetFieldsCount > 0) ? CmdHolder.CmdStateE.ENABLED : CmdHolder.CmdStateE.DISABLED);
			}
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRepEditorChild));
            this.images = new System.Windows.Forms.ImageList(this.components);
            this.dalteRiaInfo = new DalteRia.DalteRiaInfo(this.components);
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
            // frmRepEditorChild
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(640, 382);
            this.Name = "frmRepEditorChild";
            this.ResumeLayout(false);

		}
		#endregion
	}
}
