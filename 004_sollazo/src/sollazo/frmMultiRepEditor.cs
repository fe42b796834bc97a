using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DalteRia;
using DalteRia.Framework.Window;
using DalteRia.Framework.Window.Ext;
using DalteRia.Toolkit;
using DalteRia.Toolkit.Window;
using DalteRia.Toolkit.Window.Ext;
using DevComponents.DotNetBar;
using System.Drawing;
using DalteRia.HtmlReportPreview;
using System.Diagnostics;
using System.IO;
using System.ComponentModel;


namespace sollazo
{
    public class frmMultiRepEditor : frmMultiSBTreeViewListView
    {
        #region Consts
        /// <summary>
        /// Keys under which the commands below are registered in m_cmdHolder; InitMenu pairs each
        /// one with its menu item through AddTrigger.
        /// </summary>
        const string UPDATE_WIZARD = "UpdateWizard";
        const string NORMALIZATION_WIZARD = "NormalizationWizard";
        const string DELTA_WIZARD = "DeltaWizard";
        const string INTEGRITY_WIZARD = "IntegrityWizard";
        const string TRACE_PANEL = "TracePanel";
        const string MANAGE_REPORT_SEL = "ManageReportSel";
        const string MANAGE_REPORT_ALL = "ManageReportAll";
        const string STUDIO_SETTINGS = "StudioSettings";
        /// <summary>
        /// Internal rather than private, so other code in the same assembly can use this command
        /// key.
        /// </summary>
        internal const string EDITOR_SETTINGS = "EditorSettings";
        /// <summary>
        /// Clipboard format names for drag data. A list drag carries DRAG_LISTVIEW with the source
        /// list, and a tree drag carries DRAG_TREEVIEW with the tree. DragOver and DragDrop test
        /// for these formats to tell the two kinds apart.
        /// </summary>
        const string DRAG_LISTVIEW = "DragListview";
        const string DRAG_TREEVIEW = "DragTreeview";
        const string CREATE_RUNTIME = "CreateRTwf";
        /// <summary>
        /// Win32 WM_ACTIVATE message number, watched in WndProc to raise WindowActivated.
        /// </summary>
        const int WM_ACTIVATE = 0x0006;
        #endregion

        #region Members
        /// <summary>
        /// Backing delegate of the WindowActivated event, invoked by OnWindowActivated.
        /// </summary>
        EventHandler                m_evtWinActivatedEvent;
        /// <summary>
        /// Repository tree data, read once in the constructor and released with Delete in Dispose.
        /// </summary>
        RowsetTree                  m_rstTreeRep;
        SCRepEditorChildFactory     m_editorFactory;
        System.Windows.Forms.ToolTip m_toolTip;
        /// <summary>
        /// Per-user field layout loaded from a file in the configuration folder, edited through the
        /// Editor Settings dialog and exposed by EditorFieldConfiguration.
        /// </summary>
        FieldConfiguration          m_fieldConfiguration;
        /// <summary>
        /// Set by WndProc when an activating WM_ACTIVATE arrives and cleared by OnActivated; if it
        /// is still set after base processing, WindowActivated is raised.
        /// </summary>
        bool                        m_bReActivate = false;
        /// <summary>
        /// Launches the external trace panel program used on Windows XP.
        /// </summary>
        SQLDPrgLauncher             m_execLauncher;
        /// <summary>
        /// Tree and list icons; BuildVCSDeletedCompPictures combines them with the DeletedMask
        /// image from imageListMask through SCUtil.BuildMaskedPictures.
        /// </summary>
        protected System.Windows.Forms.ImageList imageListRepTreeView16x16;
        private System.Windows.Forms.ImageList imageListMask;
        private System.ComponentModel.IContainer components;
        #endregion

        #region Constructors
        /// <summary>
        /// Builds only the designer layout. None of the data, tree view, filter or factories set up
        /// by the other constructor exist after this one.
        /// </summary>
        public frmMultiRepEditor()
            : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Wires the editor to the main form: it reads the repository tree, builds the tree view,
        /// list, filter and child-editor factory, and subscribes to the wizard-closing event. Order
        /// matters here: the masked pictures need the image lists that InitializeComponent loads,
        /// and the TREEMOD command must be changed before the tree is read.
        /// </summary>
        public frmMultiRepEditor(frmMain frmFather)
            : base(frmFather, null)
        {
            this.InitializeComponent();

            // create images for deleted components
            BuildVCSDeletedCompPictures();

            m_execLauncher = new SQLDPrgLauncher(m_app);
            m_toolTip = new System.Windows.Forms.ToolTip();

            // Create the RowsetTreeDef used by the program
			RowsetTreeDef rstDef = m_app.RowsetTreeDefs["REPTREE"];
			// Builds the definition's SQL commands first, so the TREEMOD select edited below
			// starts from the built command.
			rstDef.BuildSqlCommand(true);

            DalteRia.RowsetTreeDefNode nodeLabel = rstDef.FindNode("TREEMOD");
            // Keeps the TREEMOD node's existing WHERE and adds MODTYPE<>3, so modules of type 3
            // never reach the tree. For example, A=1 becomes A=1 AND MODTYPE<>3. This happens
            // before ReadFromDb, so the first read already uses it.
            string strMod = m_app.Tool.GetSqlWhere(nodeLabel.SelectSqlCommand) + " AND MODTYPE<>3";
            nodeLabel.SelectSqlCommand = m_app.Tool.SetSqlWhere(nodeLabel.SelectSqlCommand, strMod);

            // Create the RowsetTree that will hold the system data
			m_rstTreeRep = rstDef.RowsetTrees.Create();

			// Fill the RowsetTree
			m_rstTreeRep.ReadFromDb();

            // Create the tree view containing the systems
            SCRepTreeView tv = new SCRepTreeView(frmMain.SQLDesignMode);
            tv.FatherForm = this;
			tv.Application = m_app;
            tv.ToolTip = m_toolTip;
            tv.ImageList = imageListRepTreeView16x16;
            tv.Name = "treeViewRep";
            TreeView = tv;

			// Put the same image list everywhere.
			lvSB.SmallImageList = tv.ImageList;
            // The context menu the tree and list share is built with its texts from here.
            this.CreateControlTextTranslator("txtfrmRepEditor");
			RowsetTree = m_rstTreeRep;

            // One configuration file per user; for example, user ABC gets
            // FieldConfiguration_ABC.cfg in the configuration folder.
            string cfgPath = Path.Combine(SCUtil.GetConfigationPath(),string.Format("FieldConfiguration_{0}.cfg", m_app.UserName));

            // The main filter works on the rowset definition of the REPTREE definition's first
            // node.
            MainFilter = new SBFilterSystem(rstDef.Nodes[0].RowsetDef,false);
            m_editorFactory = new SCRepEditorChildFactory(m_app, this, this);
            m_fieldConfiguration = new FieldConfiguration(m_app,cfgPath);
            // Hands the factory to the base class. m_editorFactory keeps ownership and disposes it
            // in Dispose.
            SetEditorFactoryV(m_editorFactory);

            // WizardClosing is reached through the type, so it is static; this form stays
            // referenced by it until Dispose removes the handler.
            WizCallback.WizardClosing += new WizCallback.WizardEventHandler(OnWizardClosing);

            // Replaces the designer icon with the studio.ico resource embedded beside this type.
            this.Icon = new System.Drawing.Icon(this.GetType(), "studio.ico");
        }
        #endregion

        #region Destructors

        /// <summary>
        /// Lets the search-and-replace window react to this form closing, but only when no earlier
        /// handler has cancelled; the base closing logic runs in every case.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            if (!e.Cancel)
                frmSearchAndReplace.OnParentFormClosing(e);
            base.OnClosing(e);
        }
        /// <summary>
        /// Releases the tooltip, the repository tree data, the editor factory and the designer
        /// components. Each field is nulled after release, so a repeated call skips it.
        /// </summary>
        protected override void Dispose(bool bDisposing)
        {
            if (bDisposing == true)
            {
                if (m_toolTip != null)
                {
                    m_toolTip.Dispose();
                    m_toolTip = null;
                }
                if (m_rstTreeRep != null)
                {
                    m_rstTreeRep.Delete();
                    m_rstTreeRep = null;
                }
                if (m_editorFactory != null)
                {
                    m_editorFactory.Dispose();
                    m_editorFactory = null;
                }
                // The wizard's event is the process's: an editor closed no longer offers the normalization.
                WizCallback.WizardClosing -= new WizCallback.WizardEventHandler(OnWizardClosing);
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(bDisposing);
        }

        /// <summary>
        /// Derives the deleted-component icons from imageListRepTreeView16x16 and the DeletedMask
        /// image; both lists must already be loaded by InitializeComponent.
        /// </summary>
        private void BuildVCSDeletedCompPictures()
        {
            SCUtil.BuildMaskedPictures(imageListMask, imageListRepTreeView16x16, "DeletedMask");
        }


        /// <summary>
        /// Clears the configuration helper before the base's closed logic runs.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            ConfigHelper = null;
            base.OnClosed(e);
        }
        #endregion

        #region Properties

        /// <summary>
        /// The per-user field configuration built in the constructor; null when the parameterless
        /// constructor was used.
        /// </summary>
        public FieldConfiguration EditorFieldConfiguration
        {
            get
            {
                return m_fieldConfiguration;
            }
        }

        /// <summary>
        /// The current child editor as a frmRepEditorChild, or null when it is another kind of
        /// editor.
        /// </summary>
        public frmRepEditorChild CurrentEditor
        {
            get
            {
                return BaseSBEditor.CurrentEditor as frmRepEditorChild;
            }
        }

        #endregion

        #region Highly Method member

        /// <summary>
        /// Adds the studio's Tools, Reports and Help entries to the menus and toolbar. Each entry
        /// is bound to a command through m_cmdHolder before base.InitMenu runs.
        /// </summary>
        protected override void InitMenu()
        {
            DevComponents.DotNetBar.Bar bar;
            DevComponents.DotNetBar.Bar tbBar = dotNetBarManagerMain.Bars["barNavigate"];
            bar = base.MainBar.Bars["mnuMain"];
            DevComponents.DotNetBar.ButtonItem miFile = (DevComponents.DotNetBar.ButtonItem)bar.Items["miFile"];
            DevComponents.DotNetBar.ButtonItem miTools = (DevComponents.DotNetBar.ButtonItem)bar.Items["miTools"];


            DevComponents.DotNetBar.ButtonItem miToolsUDAEditor, miToolsSecEditor;
            DevComponents.DotNetBar.ButtonItem miToolsWizards, miToolsDBWizard, miToolsIntegrityWizard,
                miToolsNormalizationWizard, miToolsDeltaWizard, miToolsTracePanel, miToolsReport, miToolsReportSel,
                miToolsReportAll, miToolsStudioSettings, miToolsEditorSettings, miToolsCreateRuntime;
            // Texts come from the translator created in the constructor under txtfrmRepEditor,
            // looked up by item name.
            string s1 = ControlTextTranslator.GetItemText("miToolsUDAEditor", "Text");
            string s2 = ControlTextTranslator.GetItemText("miToolsSecEditor", "Text");
            string s3 = ControlTextTranslator.GetItemText("miToolsTracePanel", "Text");
            string s4 = ControlTextTranslator.GetItemText("miToolsCreateRuntime", "Text");
            string s5 = ControlTextTranslator.GetItemText("miToolsWizards", "Text");
            string s6 = ControlTextTranslator.GetItemText("miToolsDBWizard", "Text");
            string s7 = ControlTextTranslator.GetItemText("miToolsNormalizationWizard", "Text");
            string s8 = ControlTextTranslator.GetItemText("miToolsDeltaWizard", "Text");
            string s9 = ControlTextTranslator.GetItemText("miToolsIntegrityWizard", "Text");
            string s10 = ControlTextTranslator.GetItemText("miToolsReport", "Text");
            string s11 = ControlTextTranslator.GetItemText("miToolsReportSel", "Text");
            string s12 = ControlTextTranslator.GetItemText("miToolsReportAll", "Text");
            string s13 = ControlTextTranslator.GetItemText("miToolsStudioSettings", "Text");
            string s14 = ControlTextTranslator.GetItemText("miToolsEditorSettings", "Text");
            // ImageIndex and DisabledImageIndex pick the pictures shown when the item is enabled
            // and when it is disabled.
            miToolsUDAEditor = new DevComponents.DotNetBar.ButtonItem("miToolsUDAEditor", s1);
            miToolsUDAEditor.ImageIndex=1;
            miToolsUDAEditor.DisabledImageIndex = 9;
            miToolsSecEditor = new DevComponents.DotNetBar.ButtonItem("miToolsSecEditor", s2);
            miToolsSecEditor.ImageIndex=51;
            miToolsSecEditor.DisabledImageIndex = 52;
            miToolsTracePanel = new DevComponents.DotNetBar.ButtonItem("miToolsTracePanel", s3);
            miToolsTracePanel.ImageIndex=59;
            // Ctrl+P opens the trace panel.
            miToolsTracePanel.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlP);
            miToolsCreateRuntime = new DevComponents.DotNetBar.ButtonItem("miToolsCreateRuntime", s4);
            miToolsCreateRuntime.ImageIndex = 65;
            miToolsWizards = new DevComponents.DotNetBar.ButtonItem("miToolsWizards", s5);
            miToolsWizards.ImageIndex=53;
            // BeginGroup draws a separator before the item in its menu.
            miToolsWizards.BeginGroup = true;
            miToolsDBWizard = new DevComponents.DotNetBar.ButtonItem("miToolsDBWizard", s6);
            miToolsDBWizard.ImageIndex=57;
            miToolsDBWizard.BeginGroup = true;
            miToolsNormalizationWizard = new DevComponents.DotNetBar.ButtonItem("miToolsNormalizationWizard", s7);
            miToolsNormalizationWizard.ImageIndex=56;
            miToolsNormalizationWizard.BeginGroup = true;
            miToolsDeltaWizard = new DevComponents.DotNetBar.ButtonItem("miToolsDeltaWizard", s8);
            miToolsDeltaWizard.ImageIndex=58;
            miToolsDeltaWizard.BeginGroup = true;
            miToolsIntegrityWizard = new DevComponents.DotNetBar.ButtonItem("miToolsIntegrityWizard", s9);
            miToolsIntegrityWizard.ImageIndex=55;
            miToolsIntegrityWizard.BeginGroup = true;
            // This first UDA and security pair goes to the navigation toolbar. A fresh pair of
            // objects is built below for the Tools menu, so each container holds its own items.
            tbBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] { miToolsUDAEditor, miToolsSecEditor});

            miToolsUDAEditor = new DevComponents.DotNetBar.ButtonItem("miToolsUDAEditor", s1);
            miToolsUDAEditor.ImageIndex=1;
            miToolsUDAEditor.DisabledImageIndex = 9;
            miToolsSecEditor = new DevComponents.DotNetBar.ButtonItem("miToolsSecEditor", s2);
            miToolsSecEditor.ImageIndex=51;
            miToolsSecEditor.DisabledImageIndex = 52;
            // Only the menu's security item gets a tooltip.
            miToolsSecEditor.Tooltip = ControlTextTranslator.GetItemText("miToolsSecEditor", "Tooltip");
            
            miToolsReport = new DevComponents.DotNetBar.ButtonItem("miToolsReport", s10);
            miToolsReport.ImageIndex=48;
            miToolsReport.BeginGroup = true;
            miToolsReportSel = new DevComponents.DotNetBar.ButtonItem("miToolsReportSel", s11);
            miToolsReportSel.ImageIndex=49;
            miToolsReportAll = new DevComponents.DotNetBar.ButtonItem("miToolsReportAll", s12);
            miToolsReportAll.ImageIndex=50;
            miToolsStudioSettings = new DevComponents.DotNetBar.ButtonItem("miToolsStudioSettings", s13);
            miToolsStudioSettings.ImageIndex=54;
            miToolsStudioSettings.BeginGroup = true;
            // After this item, the report entry is inserted at position 5 of the File menu with
            // its selection and all-items entries beneath it. The Tools menu receives the two
            // editors, the trace panel, the runtime builder, the wizards submenu and both settings
            // items, in that order.
            miToolsEditorSettings = new DevComponents.DotNetBar.ButtonItem("miToolsEditorSettings", s14);
            (miFile).SubItems.Insert(5, miToolsReport);
            (miToolsReport).SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] { miToolsReportSel, miToolsReportAll });
            (miTools).SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] { miToolsUDAEditor, miToolsSecEditor, miToolsTracePanel, miToolsCreateRuntime, miToolsWizards,
                miToolsStudioSettings, miToolsEditorSettings});
            (miToolsWizards).SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] { miToolsDBWizard,  miToolsNormalizationWizard, miToolsDeltaWizard,
                miToolsIntegrityWizard});


            // AddCmd registers a handler under a key, and AddTrigger binds a menu item to that
            // key.
            m_cmdHolder.AddCmd(TRACE_PANEL, CmdTracePanel);
            m_cmdHolder.AddTrigger(null, TRACE_PANEL, miToolsTracePanel);

            m_cmdHolder.AddCmd(CREATE_RUNTIME, CmdCreateRuntime);
            m_cmdHolder.AddTrigger(null, CREATE_RUNTIME, miToolsCreateRuntime);


            m_cmdHolder.AddCmd(UPDATE_WIZARD, CmdUpdateWizard);
            m_cmdHolder.AddTrigger(null, UPDATE_WIZARD, miToolsDBWizard);


            m_cmdHolder.AddCmd(NORMALIZATION_WIZARD, CmdNormalizationWizard);
            m_cmdHolder.AddTrigger(null, NORMALIZATION_WIZARD, miToolsNormalizationWizard);

            m_cmdHolder.AddCmd(DELTA_WIZARD, CmdDeltaWizard);
            m_cmdHolder.AddTrigger(null, DELTA_WIZARD, miToolsDeltaWizard);


            m_cmdHolder.AddCmd(INTEGRITY_WIZARD, CmdIntegrityWizard);
            m_cmdHolder.AddTrigger(null, INTEGRITY_WIZARD, miToolsIntegrityWizard);

            m_cmdHolder.AddCmd(MANAGE_REPORT_SEL, CmdManageReportSel);
            m_cmdHolder.AddTrigger(null, MANAGE_REPORT_SEL, miToolsReportSel);

            m_cmdHolder.AddCmd(MANAGE_REPORT_ALL, CmdManageReportAll);
            m_cmdHolder.AddTrigger(null, MANAGE_REPORT_ALL, miToolsReportAll);

            m_cmdHolder.AddCmd(STUDIO_SETTINGS, CmdStudioSettings);
            m_cmdHolder.AddTrigger(null, STUDIO_SETTINGS, miToolsStudioSettings);

            m_cmdHolder.AddCmd(EDITOR_SETTINGS, CmdEditorSettings);
            m_cmdHolder.AddTrigger(null, EDITOR_SETTINGS, miToolsEditorSettings);

            // The base menu setup runs after these commands are registered.
            base.InitMenu();

            // Help items are looked up only after base.InitMenu. The contents entry is hidden, and
            // About is bound to CmdHelpAboutClick.
            DevComponents.DotNetBar.ButtonItem miHelp = (DevComponents.DotNetBar.ButtonItem)bar.Items["miHelp"];
            DevComponents.DotNetBar.ButtonItem miHelpContent = (DevComponents.DotNetBar.ButtonItem)miHelp.SubItems["miHelpContent"];
            miHelpContent.Visible = false;
            DevComponents.DotNetBar.ButtonItem miHelpAbout = (DevComponents.DotNetBar.ButtonItem)miHelp.SubItems["miHelpAbout"];

            m_cmdHolder.AddCmd("HelpAbout", CmdHelpAboutClick);
            m_cmdHolder.AddTrigger(null, "HelpAbout", miHelpAbout);
        }

        /// <summary>
        /// Replaces hierarchy tags in each search method's menu text and tooltip with their
        /// descriptions, following frmMain.UseOldHierarchy, before the base adds the item.
        /// </summary>
        protected override void OnBeforeAddSearchMethodMenuItem(DevComponents.DotNetBar.ButtonItem item)
        {
            item.Text = HierarchyTranslator.ReplaceTagByDescription(item.Text, frmMain.UseOldHierarchy); 
            item.Tooltip = HierarchyTranslator.ReplaceTagByDescription(item.Tooltip, frmMain.UseOldHierarchy); 
            base.OnBeforeAddSearchMethodMenuItem(item);
        }


        /// <summary>
        /// Selects the first root node whenever the form becomes visible with a non-empty tree, so
        /// a node is current as soon as the form shows.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            if (Visible && TreeView.Nodes.Count > 0)
                TreeView.SelectedNode = TreeView.Nodes[0];
            base.OnVisibleChanged(e);
        }

        /// <summary>
        /// Builds the title from a format atom chosen by mode. The base sets Text, which then fills
        /// the format's placeholder; for example, a format of "Studio - {0}" with title Repo gives
        /// "Studio - Repo".
        /// </summary>
        public override void SetFormTextV(string strTitle)
        {
            base.SetFormTextV(strTitle);
			string strTrameTitle = frmMain.SQLDesignMode ? m_app.GetAtomText("TITLE_SQLDMode") : m_app.GetAtomText("TITLE_DALTERIAMode");
            this.Text = string.Format(strTrameTitle, this.Text);
        }

        /// <summary>
        /// Runs the database update wizard for the current system and section with the current
        /// child editor's connection, but only after CloseRow succeeds, then refreshes the form.
        /// The cast requires the current editor to be a frmRepEditorChild.
        /// </summary>
        void CmdUpdateWizard()
        {
            if (CloseRow())
            {
                WizCallback.CallWizardF(Handle, this.CurrentSystemName, this.CurrentSectFullPath, ((frmRepEditorChild)BaseSBEditor.CurrentEditor).DataConnection);
                FormRefresh();
            }
        }

        /// <summary>
        /// True only on the NT platform with version 5.1, the Windows XP kernel version. For
        /// example, 5.1 gives true and 6.1 gives false.
        /// </summary>
        bool IsWindowsXP()
        {
            bool bIsWindowsXP;
            OperatingSystem os = System.Environment.OSVersion;
            bIsWindowsXP =  os.Platform == System.PlatformID.Win32NT && // Is it the NT kernel?
                        os.Version.Major == 5 && // 5 for XP
                        os.Version.Minor == 1;  // 1 for XP
            return bIsWindowsXP;
        }

        /// <summary>
        /// On Windows XP, starts the external sdpanel.exe, passing /sqld in SQL design mode and no
        /// option otherwise. Elsewhere, it brings an open frmTracePanel to the front, or opens a
        /// new one owned by this form.
        /// </summary>
        void CmdTracePanel()
        {
                  
           // only for XP
           
            if (this.IsWindowsXP())
            {
                
                
                        string opt;
                        if (frmMain.SQLDesignMode)
                        {
                            opt = "/sqld";
                        }
                        else
                        {
                            opt = String.Empty;
                        }
                       
                        string CurrentPath = System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath).ToString();
                        // The program is looked up two folders above the directory of the running
                        // executable.
                        string dir = string.Format(@"{0}\..\..\sdpanel.exe",CurrentPath); 

                        m_execLauncher.LaunchExec(dir, opt, false);


            }
            else{
                 if (!SCUtil.BringToFrontWindow(this, typeof(frmTracePanel)))
                {
                    frmTracePanel frm = new frmTracePanel(m_app);
                    frm.Owner = this;
                    frm.Show(this);
                }

            }
        }



        /// <summary>
        /// Starts sdCreateRTwf.exe from the application base directory in a normal window, without
        /// the shell and without redirected output.
        /// </summary>
        void CmdCreateRuntime()
        {
            Process proc = null;
            // The program beside the studio's assemblies (as the runtime launcher sdrun is found),
            // its path made of parts so it holds on any system.
            string exeName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sdCreateRTwf.exe");
 
            proc = Process.Start(
                    new ProcessStartInfo()
                    {
                        CreateNoWindow = false,
                        UseShellExecute = false,
                        FileName = exeName,
                        WindowStyle = ProcessWindowStyle.Normal,
                        RedirectStandardOutput = false,
                        RedirectStandardError = false,

                    }

                 );
            // WaitForExit blocks the UI thread, so this form neither handles input nor repaints
            // until the program ends.
            proc.WaitForExit();
        }

        /// <summary>
        /// Handler of the static wizard-closing event. When the wizard reports selected tables, it
        /// asks whether to normalize them; on Yes it opens the normalization wizard with the same
        /// system, section, schema, tables and connection. A null or empty table list asks nothing.
        /// </summary>
        void OnWizardClosing(string strSysName, string strSectFullPath, string strDbSchema, string strSelectedTables, DalteRia.Connection DBConnection)
        {

            if (!String.IsNullOrEmpty(strSelectedTables) && strSelectedTables.Length > 0)
            {
                DialogResult dlgRes = MessageBox.Show(m_app.GetAtomText("lblAskToNormalize"), m_app.GetAtomText("txtPrgTitle"),  MessageBoxButtons.YesNo, MessageBoxIcon.Question);
	            if (dlgRes == DialogResult.Yes)
	            {
                    LaunchNormalizationWizard(strSysName, strSectFullPath, strDbSchema, strSelectedTables,  DBConnection);
	            }
            }

            return;
        }

        /// <summary>
        /// Opens the normalization wizard for the current system after CloseRow succeeds, with no
        /// table owner and no preselected tables. An empty section path becomes $ROOT., as happens
        /// when a system node is selected.
        /// </summary>
        void CmdNormalizationWizard()
        {
            if (CloseRow())
            {
                string sectFullPath = this.CurrentSectFullPath;
                LaunchNormalizationWizard(this.CurrentSystemName,
                                          String.IsNullOrEmpty(sectFullPath) ? "$ROOT." : sectFullPath,
                                          null, "",
                                          ((frmRepEditorChild)BaseSBEditor.CurrentEditor).DataConnection);
                FormRefresh();
            }
        }

        /// <summary>
        /// Opens the delta forms for the application's connection and user, passing the SQL design
        /// mode. Nothing happens if CloseRow fails.
        /// </summary>
        void CmdDeltaWizard()
        {
            if (CloseRow())
                sollazo.Delta.DeltaFormsManager.ShowDelta(this, m_app.ConnectionName, m_app.UserName, "", null, null, null, null, RepTreeView.SQLDesignMode);
        }

        /// <summary>
        /// Brings an open integrity results window to the front. Only when none exists does it run
        /// a new check for the current system, disposing the checker when the check returns.
        /// </summary>
        public void CmdIntegrityWizard()
        {
            if (!SCUtil.BringToFrontWindow(this, typeof(sollazo.IntegrityTool.frmIntegrityResults)))
            {
                using (sollazo.IntegrityTool.IntegrityCheck ic = new sollazo.IntegrityTool.IntegrityCheck(this, m_app, this.CurrentSystemName))
                    ic.LaunchIntegrityCheck();
            }
        }

        /// <summary>
        /// Opens the normalization wizard with an empty database name, the % connection filter and
        /// 0 for the iXSD argument; the other values come from the caller.
        /// </summary>
        void LaunchNormalizationWizard(string strSystemName, string strSectFullPath, string strDBTableOwnerName, string strRepTableNames, DalteRia.Connection connDb)
        {
			// m_frmFather necessary to refresh after wizard
			sollazo.Normalization.frmNormWiz.Show(this,
				m_app,
				strSystemName,
				strSectFullPath,
				/* strDBName*/ "",
				/* strDBConnectionFilter */ "%",
				strRepTableNames,
				strDBTableOwnerName,
				/* iXSD */ 0, connDb);
        }

        /// <summary>
        /// Reports on the current editor's own rowset tree, that is, the item being edited.
        /// </summary>
        void CmdManageReportSel()
        {
            GenerateReport(BaseSBEditor.CurrentEditor.RowsetTree);
        }

        /// <summary>
        /// Reports on every item the current selection buffer lists. It reads a separate rowset
        /// tree with the same WHERE clause, then restores the editor's active line.
        /// </summary>
        void CmdManageReportAll()
        {
            Rowset rstRoot = BaseSBEditor.CurrentEditor.RowsetTree.RootRowset;
            Rowset rstSB = BaseSBEditor.CurrentEditor.RowsetTreeDefFramework.SelectionBufferRowset;

            // Fill the RowsetTreeDef of the editor rowset tree to prevent executing this query for each
            // rowset tree created below
            rstRoot.RowsetDef.SaveActiveRowset();

            RowsetTreeDef rstDef = BaseSBEditor.CurrentEditor.RowsetTree.RowsetTreeDef;
			RowsetTreeDefNode node = rstDef.Nodes[0];
			if (node != null)
			{
				// Create another rowset_tree object to avoid messing up editor rowset_tree.
				RowsetTree rstReport = rstDef.RowsetTrees.Create();
                string strWhere;
				try
				{
                    // Uses the WHERE clause that OnDbBeforeReadRowsetTree stored in the tab
                    // panel's Tag. When the tab holds none, it falls back to the selection buffer
                    // node's own clause.
                    TabControlPanelExt ctrl = tabCtrlMultiSB.SelectedTab.AttachedControl as TabControlPanelExt;
                    strWhere = ctrl.Tag != null ? ctrl.Tag as string : rstSB.Node.GetSelectSqlWhere();
					rstReport.RootRowset.Select(true, false);
                    node.SetSelectSqlWhere(strWhere);
					// The report is produced only when the read returns 0.
					if (rstReport.ReadFromDb() == 0)
						GenerateReport(rstReport);
				}
				finally
				{
                    // The temporary tree is disposed even when the read or the report throws.
                    if (rstReport != null)
                        rstReport.Dispose();
				}
			}

            // Restores the current record in the selection buffer
            rstRoot.RowsetDef.RestoreActiveRowset(true);
            // Reselects the editor's root rowset so the restored line becomes current again.
            rstRoot.Select(true, true);
        }

        /// <summary>
        /// Opens the studio settings dialog; on OK the current child editor applies the new
        /// settings, which requires it to be a frmRepEditorChild.
        /// </summary>
        void CmdStudioSettings()
        {
            
             using (frmSettings frm = new frmSettings(m_app, (frmMain)this.MainForm))
             {
                 if (frm.ShowDialog(this) == DialogResult.OK)
                     ((frmRepEditorChild)this.BaseSBEditor.CurrentEditor).ApplySettings();
             }       
        }

        /// <summary>
        /// Edits the per-user field configuration against the current editor's rowset tree
        /// framework, in a modal dialog that is disposed on return.
        /// </summary>
        void CmdEditorSettings()
        {
            using (frmFieldConfigurationUI frm = new frmFieldConfigurationUI(this.m_fieldConfiguration, this.BaseSBEditor.CurrentEditor.RowsetTreeDefFramework))
                frm.ShowDialog(this);
        }
 
        /// <summary>
        /// Shows the about box; the method is virtual, so a derived form can override it.
        /// </summary>
        public virtual void CmdHelpAboutClick()
        {
            SCUtil.ShowAboutBox(this,m_app);
        }
        #endregion

        #region EditorType / NodeType Management

        /// <summary>
        /// Maps an editor type to the tree node type of the same kind, which is used to find the
        /// node to synchronize. Editor types that have no tree node here, such as RE_SYSTEM or
        /// RE_MODULE, reach the default branch and throw.
        /// </summary>
        static SCRepTreeView.NodeTypeE GetNodeTypeFromEditorType(frmRepEditorChild.RepEditorChildTypeE eEditorType)
        {
            SCRepTreeView.NodeTypeE eNodeType;
            switch (eEditorType)
            {
                case frmRepEditorChild.RepEditorChildTypeE.RE_ROWSETTREE:
                    eNodeType = SCRepTreeView.NodeTypeE.ROWSETTREE;
                    break;

                case frmRepEditorChild.RepEditorChildTypeE.RE_COLUMN:
                    eNodeType = SCRepTreeView.NodeTypeE.COLUMN;
                    break;

                case frmRepEditorChild.RepEditorChildTypeE.RE_ERROR:
                    eNodeType = SCRepTreeView.NodeTypeE.ERROR;
                    break;

                case frmRepEditorChild.RepEditorChildTypeE.RE_FIELD:
                    eNodeType = SCRepTreeView.NodeTypeE.FIELD;
                    break;
                case frmRepEditorChild.RepEditorChildTypeE.RE_ROWSET:
                    eNodeType = SCRepTreeView.NodeTypeE.ROWSET;
                    break;

                case frmRepEditorChild.RepEditorChildTypeE.RE_FORM:
                    eNodeType = SCRepTreeView.NodeTypeE.FORM;
                    break;

                case frmRepEditorChild.RepEditorChildTypeE.RE_HTMLFILE:
                    eNodeType = SCRepTreeView.NodeTypeE.HTMLFILES;
                    break;

                case frmRepEditorChild.RepEditorChildTypeE.RE_MESSAGE:
                    eNodeType = SCRepTreeView.NodeTypeE.MESSAGE;
                    break;

                case frmRepEditorChild.RepEditorChildTypeE.RE_SQL:
                    eNodeType = SCRepTreeView.NodeTypeE.SQL;
                    break;

                case frmRepEditorChild.RepEditorChildTypeE.RE_TABLE:
                    eNodeType = SCRepTreeView.NodeTypeE.TABLE;
                    break;
                case frmRepEditorChild.RepEditorChildTypeE.RE_SCRIPT:
                    eNodeType = SCRepTreeView.NodeTypeE.SCRIPT;
                    break;
                case frmRepEditorChild.RepEditorChildTypeE.RE_METASCRIPT:
                    eNodeType = SCRepTreeView.NodeTypeE.METASCRIPT;
                    break;
                case frmRepEditorChild.RepEditorChildTypeE.RE_BLOB:
                    eNodeType = SCRepTreeView.NodeTypeE.BLOB;
                    break;

                case frmRepEditorChild.RepEditorChildTypeE.RE_ACTION:
                    eNodeType = SCRepTreeView.NodeTypeE.ACTION;
                    break;

                case frmRepEditorChild.RepEditorChildTypeE.RE_MENUITEM:
                    eNodeType = SCRepTreeView.NodeTypeE.MENUITEM;
                    break;

                case frmRepEditorChild.RepEditorChildTypeE.RE_CHAINING:
                    eNodeType = SCRepTreeView.NodeTypeE.CHAINING;
                    break;

                case frmRepEditorChild.RepEditorChildTypeE.RE_MACRO:
                    eNodeType = SCRepTreeView.NodeTypeE.MACRO;
                    break;

                default:
                    throw new Exception(String.Format("Unable to match a node type with the this editor type: {0:G}", eEditorType));
            }

            return eNodeType;
        }

        /// <summary>
        /// Inverse mapping from tree node type to editor type, used by DragOver. Unlike the other
        /// direction, unknown node types yield RE_NONE instead of throwing, so a drop target of
        /// another kind matches no editor.
        /// </summary>
        static frmRepEditorChild.RepEditorChildTypeE GetEditorTypeFromNodeTypeE(SCRepTreeView.NodeTypeE eNodeType)
        {
            frmRepEditorChild.RepEditorChildTypeE editorType;
            
            switch(eNodeType)
            {
            case SCRepTreeView.NodeTypeE.ROWSETTREE:
                editorType = frmRepEditorChild.RepEditorChildTypeE.RE_ROWSETTREE;
                break;

            case SCRepTreeView.NodeTypeE.COLUMN:
                editorType = frmRepEditorChild.RepEditorChildTypeE.RE_COLUMN;
                break;
            case SCRepTreeView.NodeTypeE.ERROR:
                editorType = frmRepEditorChild.RepEditorChildTypeE.RE_ERROR;
                break;

            case SCRepTreeView.NodeTypeE.FIELD:
                editorType = frmRepEditorChild.RepEditorChildTypeE.RE_FIELD;
                break;

            case SCRepTreeView.NodeTypeE.ROWSET:
                editorType = frmRepEditorChild.RepEditorChildTypeE.RE_ROWSET;
                break;

            case SCRepTreeView.NodeTypeE.FORM:
                editorType = frmRepEditorChild.RepEditorChildTypeE.RE_FORM;
                break;
            case SCRepTreeView.NodeTypeE.HTMLFILES:
                editorType = frmRepEditorChild.RepEditorChildTypeE.RE_HTMLFILE;
                break;
            case SCRepTreeView.NodeTypeE.MESSAGE:
                editorType = frmRepEditorChild.RepEditorChildTypeE.RE_MESSAGE;
                break;
            case SCRepTreeView.NodeTypeE.SQL:
                editorType = frmRepEditorChild.RepEditorChildTypeE.RE_SQL;
                break;
            case SCRepTreeView.NodeTypeE.TABLE:
                editorType = frmRepEditorChild.RepEditorChildTypeE.RE_TABLE;
                break;
            case SCRepTreeView.NodeTypeE.SCRIPT:
                editorType = frmRepEditorChild.RepEditorChildTypeE.RE_SCRIPT;
                break;
            case SCRepTreeView.NodeTypeE.METASCRIPT:
                editorType = frmRepEditorChild.RepEditorChildTypeE.RE_METASCRIPT;
                break;
            case SCRepTreeView.NodeTypeE.BLOB:
                editorType = frmRepEditorChild.RepEditorChildTypeE.RE_BLOB;
                break;
            case SCRepTreeView.NodeTypeE.ACTION:
                editorType = frmRepEditorChild.RepEditorChildTypeE.RE_ACTION;
                break;
            case SCRepTreeView.NodeTypeE.MENUITEM:
                editorType = frmRepEditorChild.RepEditorChildTypeE.RE_MENUITEM;
                break;
            case SCRepTreeView.NodeTypeE.CHAINING:
                editorType = frmRepEditorChild.RepEditorChildTypeE.RE_CHAINING;
                break;
            case SCRepTreeView.NodeTypeE.MACRO:
                editorType = frmRepEditorChild.RepEditorChildTypeE.RE_MACRO;
                break;

            default:
                editorType = frmRepEditorChild.RepEditorChildTypeE.RE_NONE;
                break;
             }
            
            return editorType;
        }            
        
        /// <summary>
        /// Asks the child-editor factory which editor type handles a rowset definition name.
        /// </summary>
        public override int GetEditorTypeFromRowsetDefNameI(string strRowsetName)
        {
            return SCRepEditorChildFactory.GetRepEditorTypeFromRowsetName(strRowsetName);
        }

        /// <summary>
        /// Name of the selected system, read from the current value of the TREESYS APPSYSTNAME
        /// field definition; empty when no node is selected.
        /// </summary>
        public string CurrentSystemName
        {
            get
            {
                string strSysName;
                if (TreeView.SelectedNode != null)
                {
                    FieldDef fldDef = m_app.FieldDef("TREESYS", "APPSYSTNAME");
                    strSysName = fldDef.Value;
                }
                else
                {
                    strSysName = "";
                }
                return strSysName;
            }
        }

        /// <summary>
        /// Section path from TREESECT SECTFULLPATH for any selected node except a system rowset
        /// node. For a system node, and when nothing is selected, it stays empty.
        /// </summary>
        public string CurrentSectFullPath
        {
            get
            {
                string strSectFullPath = "";
                if (TreeView.SelectedNode != null)
                {
                    TreeNodeRowset node = TreeView.SelectedNode as TreeNodeRowset;
                    if (node == null || node.Rowset.RowsetDef.Name != "TREESYS")
                    {
                        FieldDef fldDef = m_app.FieldDef("TREESECT", "SECTFULLPATH");
                        strSectFullPath = fldDef.Value;
                    }
                }
                return strSectFullPath;
            }
        }

        /// <summary>
        /// Name of the selected node, or of its parent when the node itself is not a
        /// TreeNodeRowset. A TREEPRG node gives APPNAME, a TREEMOD node gives MODNAME, and anything
        /// else gives an empty string.
        /// </summary>
        public string CurrentModuleName
        {
            get
            {
                string strModuleName = "";
                FieldDef fldDef = null;
                TreeNodeRowset node = null;

                if (TreeView.SelectedNode is TreeNodeRowset) 
                    node = TreeView.SelectedNode as TreeNodeRowset;

                else if(TreeView.SelectedNode != null && TreeView.SelectedNode.Parent is TreeNodeRowset)
                    node = TreeView.SelectedNode.Parent as TreeNodeRowset;
                    

                if (node != null)
	            {
                    string strRowsetDefName = ((TreeNodeRowset)node).Rowset.RowsetDef.Name;

	                if (strRowsetDefName == "TREEPRG")
	                {
	                    fldDef = m_app.FieldDef("TREEPRG", "APPNAME");
	                }
	                else if (strRowsetDefName == "TREEMOD")
	                {
	                    fldDef = m_app.FieldDef("TREEMOD", "MODNAME");
	                }

	                if (fldDef != null)
	                {
	                    strModuleName = fldDef.Value;
	                }
	            }


                return strModuleName;
            }
        }

        /// <summary>
        /// Kind of the selected program or module, found the same way as CurrentModuleName. TREEPRG
        /// gives Private; TREEMOD gives Global for MODTYPE 1 and Public for MODTYPE 2. Everything
        /// else, including other MODTYPE values and no selection, stays System.
        /// </summary>
        public RepModule.ModuleTypeE CurrentModuleType
        {
            get
            {
                RepModule.ModuleTypeE modType = RepModule.ModuleTypeE.System;

                TreeNodeRowset node = null;

                if (TreeView.SelectedNode is TreeNodeRowset)
                    node = TreeView.SelectedNode as TreeNodeRowset;

                else if (TreeView.SelectedNode != null && TreeView.SelectedNode.Parent is TreeNodeRowset)
                    node = TreeView.SelectedNode.Parent as TreeNodeRowset;


                if (node != null)
                {
                    string strRowsetDefName = ((TreeNodeRowset)node).Rowset.RowsetDef.Name;

                    if (strRowsetDefName == "TREEPRG")
                    {
                        modType = RepModule.ModuleTypeE.Private;
                    }
                    else if (strRowsetDefName == "TREEMOD")
                    {
                        string modTypeValue = m_app.FieldDef("TREEMOD", "MODTYPE").Value;

                        if (modTypeValue == "1")
                        {
                            modType = RepModule.ModuleTypeE.Global;
                        }
                        else if (modTypeValue == "2")
                        {
                            modType = RepModule.ModuleTypeE.Public;
                        }
                    }
                }

                return modType;
            }
        }

        /// <summary>
        /// Applies the static overload with the tree view's SQL design mode.
        /// </summary>
        protected void SetEditorWhereClause(string strRowsetTreeName, ref string strWhereClause)
        {
            SetEditorWhereClause(strRowsetTreeName, ref strWhereClause, this.RepTreeView.SQLDesignMode);
        }

        /// <summary>
        /// Appends list-specific conditions to a WHERE clause. Each begins with AND, so the clause
        /// must already hold a condition; for example, for LISTVIEWSQL, A='1' becomes A='1' AND
        /// APPSTR.STRTYPE=1. Tree names not listed leave the clause unchanged.
        /// </summary>
        internal static void SetEditorWhereClause(string strRowsetTreeName, ref string strWhereClause, bool bSQLDesignMode)
        {
            // Change the where clause of some rowset tree name (LISTVIEWHTMLFILE for example)
            switch (strRowsetTreeName)
            {
                case "LISTVIEWHTMLFILE":
                    // this htmlfile is the fake $GLOBAL one (see also fake apmacro $PARAMS.XXX ...)
                    strWhereClause += " AND HTMLFILENAMEUC <> '$GLOBAL'";
                    break;
                case "LISTVIEWSQL":
                    // The SQL, error, message, script and meta script lists share APPSTR and
                    // differ only by STRTYPE: 1, 2, 3, 4 and 5 respectively.
                    strWhereClause += " AND APPSTR.STRTYPE=1";
                    break;

                case "LISTVIEWMESSAGE":
                    strWhereClause += " AND APPSTR.STRTYPE=3";
                    break;

                case "LISTVIEWERROR":
                    strWhereClause += " AND APPSTR.STRTYPE=2";
                    break;
                case "LISTVIEWSCRIPT":
                    strWhereClause += " AND APPSTR.STRTYPE=4";
                    break;
                case "LISTVIEWMSCRIPT":
                    strWhereClause += " AND APPSTR.STRTYPE=5";
                    break;
                case "LISTVIEWMACRO":
                    // In SQL design mode only macros without a CARDNAME are listed; otherwise only
                    // those with one.
                    if (bSQLDesignMode)
                        strWhereClause += " AND CARDNAME IS NULL";
                    else
                        strWhereClause += " AND CARDNAME IS NOT NULL";
                    break;

            }
        }

        /// <summary>
        /// Macro changes need both the base's permission and update rights on the application's
        /// current program at the $ROOT. section. The security check is skipped when the base
        /// already refuses.
        /// </summary>
        protected override bool IsMacroManipulationAllowed()
        {
            bool bManipulationAllowed =  base.IsMacroManipulationAllowed();
            if(bManipulationAllowed)
            {
                sdProtec.Security security = (MainForm as frmMain).Security;
                bManipulationAllowed = security.CanUpdatePrg(m_app.SystemName, "$ROOT.", m_app.ProgramName);
            }
            return bManipulationAllowed;   
        }
        #endregion

        #region SearchMethod

        /// <summary>
        /// Search methods run with the same list-specific filters as the selection buffer lists.
        /// </summary>
        protected override void OnBeforeSearchMethodExecute(ISearchMethod method, BeforeExecuteEventArgs e)
        {
            SetEditorWhereClause(e.RowsetTree.RowsetTreeDef.Name, ref e.SqlWhereClause);
                       
        }
        
        /// <summary>
        /// Fills every APPSYSTNAME argument, matched case-insensitively, with the current system.
        /// If all arguments are of that kind, or there are none, it returns true without asking.
        /// Any other argument passes the search method to the base to collect values; the system
        /// arguments are already filled by then.
        /// </summary>
        protected override bool GetSearchMethodArgsValues(ISearchMethod searchMethod)
        {
           SearchMacro searchMacro = (SearchMacro)searchMethod;
           bool bCancel = true;
           foreach(MacroArg arg in searchMacro.Macro.Arguments)
           {
               string fieldName = arg.FieldDef.Name; 
               if(string.Compare(fieldName, "APPSYSTNAME",true) == 0)
               {
                   arg.FieldDef.Value = CurrentSystemName;
               }
               else
               {
                   bCancel = false;
               }
           }
           return bCancel ? true : base.GetSearchMethodArgsValues(searchMethod);           
        }
        #endregion

        #region Overridable methods
        /// <summary>
        /// The tree view as SCRepTreeView, or null if another kind of tree was set.
        /// </summary>
        public SCRepTreeView RepTreeView
        {
            get
            {
                return  TreeView as SCRepTreeView;
            }
        }

        /// <summary>
        /// Enables label editing and dropping on the tree and hooks the selection, rename and drag
        /// handlers. It then returns the list-and-tab selection buffer editor that this form uses.
        /// </summary>
        protected override TreeViewSBEditor CreateSCTreeViewSBEditorP(ITopSBEditor editorHolder, TreeViewRowsetTree treeView, RowsetTree rst)
        {
            // Drag and drop enabled and event handlers.
            treeView.LabelEdit = true;
            treeView.AllowDrop = true;
            treeView.AfterSelect += new TreeViewEventHandler(AfterNodeSelected);
            treeView.BeforeLabelEdit += new NodeLabelEditEventHandler(TreeView_BeforeLabelEdit);
            treeView.AfterLabelEdit += new NodeLabelEditEventHandler(TreeView_AfterLabelEdit);

            treeView.DragEnter += new DragEventHandler(TreeView_DragEnter);
            treeView.DragOver += new DragEventHandler(TreeView_DragOver);
            treeView.ItemDrag += new ItemDragEventHandler(TreeView_ItemDrag);
            treeView.DragDrop += new DragEventHandler(TreeView_DragDrop);

            // AfterDragEvent is hooked on the form's own SCRepTreeView, where
            // TreeView_AfterDragEvent refreshes after a successful move.
            this.RepTreeView.AfterDragEvent += new EventHandler<DragEventArgs>(TreeView_AfterDragEvent);

            return new SCRepTreeViewListViewSBEditor(editorHolder, treeView, rst, this.lvSB, this.tabCtrlMultiSB, this.m_configHelper);
        }


        /// <summary>
        /// Picks the XSL report atom from the current editor's type, together with whether blob
        /// properties are included. It then generates an HTML report for the given rowset tree and
        /// shows it in a preview window. Editor types not listed leave the name empty and produce
        /// no report.
        /// </summary>
        void GenerateReport(RowsetTree rst)
        {
            // The type comes from the current editor even when rst is a separate tree, as in
            // CmdManageReportAll.
            frmRepEditorChild.RepEditorChildTypeE iEditorType = (frmRepEditorChild.RepEditorChildTypeE)(BaseSBEditor.CurrentEditor.EditorType);
            string strXSLReportFileName = "";
            string strHtmlFileName;
			bool bIncludeBlobProperty = false;

			switch (iEditorType)
			{
				case frmRepEditorChild.RepEditorChildTypeE.RE_SYSTEM:
					strXSLReportFileName = "xslReportSystem";
					break;

				case frmRepEditorChild.RepEditorChildTypeE.RE_SECTION:
					strXSLReportFileName = "xslReportSection";
					break;

				case frmRepEditorChild.RepEditorChildTypeE.RE_TABLE:
					strXSLReportFileName = "xslReportTable";
					bIncludeBlobProperty = true;
					break;

				case frmRepEditorChild.RepEditorChildTypeE.RE_COLUMN:
					strXSLReportFileName = "xslReportColumn";
					break;

				case frmRepEditorChild.RepEditorChildTypeE.RE_FIELD:
					strXSLReportFileName = "xslReportField";
					bIncludeBlobProperty = true;
					break;

				case frmRepEditorChild.RepEditorChildTypeE.RE_PROGRAM:
					strXSLReportFileName = "xslReportProgram";
					bIncludeBlobProperty = true;
					break;

                case frmRepEditorChild.RepEditorChildTypeE.RE_MODULE:
                    strXSLReportFileName = "xslReportModule";
                   	bIncludeBlobProperty = true;
                    break;

				case frmRepEditorChild.RepEditorChildTypeE.RE_ROWSET:
					strXSLReportFileName = "xslReportGroup";
					bIncludeBlobProperty = true;
					break;

				case frmRepEditorChild.RepEditorChildTypeE.RE_FORM:
					strXSLReportFileName = "xslReportForm";
					bIncludeBlobProperty = true;
					break;

				case frmRepEditorChild.RepEditorChildTypeE.RE_ROWSETTREE:
					strXSLReportFileName = "xslReportCard";
					bIncludeBlobProperty = true;
					break;

				case frmRepEditorChild.RepEditorChildTypeE.RE_SQL:
					strXSLReportFileName = "xslReportSQL";
					break;

				case frmRepEditorChild.RepEditorChildTypeE.RE_MESSAGE:
					strXSLReportFileName = "xslReportMessage";
					bIncludeBlobProperty = true;
					break;

				case frmRepEditorChild.RepEditorChildTypeE.RE_ERROR:
					strXSLReportFileName = "xslReportErrMessage";
					bIncludeBlobProperty = true;
					break;

				case frmRepEditorChild.RepEditorChildTypeE.RE_HTMLFILE:
					strXSLReportFileName = "xslReportHtmlEditor";
					bIncludeBlobProperty = true;
					break;

				case frmRepEditorChild.RepEditorChildTypeE.RE_CHAINING:
					strXSLReportFileName = "xslReportChaining";
					bIncludeBlobProperty = true;
					break;
				case frmRepEditorChild.RepEditorChildTypeE.RE_SCRIPT:
					strXSLReportFileName = "xslReportScript";
					break;
				case frmRepEditorChild.RepEditorChildTypeE.RE_METASCRIPT:
					strXSLReportFileName = "xslReportMetaScript";
					break;
				case frmRepEditorChild.RepEditorChildTypeE.RE_BLOB:
					strXSLReportFileName = "xslReportBlob";
					bIncludeBlobProperty = true;
					break;
				case frmRepEditorChild.RepEditorChildTypeE.RE_ACTION:
					strXSLReportFileName = "xslReportAction";
					bIncludeBlobProperty = true;
					break;
				case frmRepEditorChild.RepEditorChildTypeE.RE_MENUITEM:
					strXSLReportFileName = "xslReportMenuItem";
					bIncludeBlobProperty = true;
					break;
                case frmRepEditorChild.RepEditorChildTypeE.RE_MACRO:
                    strXSLReportFileName = "xslReportMacro";
                    bIncludeBlobProperty = true;
                    break;
            }

			if (strXSLReportFileName != string.Empty)
			{
				// Pending messages are processed first, so the screen repaints before the wait
				// cursor and the generation.
				System.Windows.Forms.Application.DoEvents();
				Cursor.Current = Cursors.WaitCursor;
				DalteRia.Toolkit.GenXSLReport r = new DalteRia.Toolkit.GenXSLReport();
				// The report's XSL is the atom text with hierarchy tags replaced by descriptions.
				// GenerateHTMLReport returns the file name that the modeless preview then opens.
				strHtmlFileName = r.GenerateHTMLReport(rst, HierarchyTranslator.ReplaceTagByDescription(m_app.GetAtomText(strXSLReportFileName), frmMain.UseOldHierarchy), bIncludeBlobProperty);
				Cursor.Current = Cursors.Default;
				frmHtmlReportPreview frmHTMLReport = new frmHtmlReportPreview(m_app,strHtmlFileName); 
                frmHTMLReport.Show();
			}
        }

        /// <summary>
        /// Sets DotNetBar tooltips to the txtDockToolTip atom text; the handler is hooked to the
        /// bar manager in InitializeComponent.
        /// </summary>
        void dotNetBarManagerMainToolTipShowing(object sender, EventArgs e)
        {
            DevComponents.DotNetBar.ToolTip tt = sender as DevComponents.DotNetBar.ToolTip;
            if(tt != null)
                tt.Text = m_app.GetAtomText("txtDockToolTip");
        }

        /// <summary>
        /// Extends the shared context menu with Rename (F2) at index 3, then a separator and
        /// Synchronize at 12 and 13; these positions count the already inserted Rename. Synchronize
        /// starts disabled until OnSelectedTabChanged enables it on selection buffer tabs. The
        /// Popup handler decides visibility.
        /// </summary>
        protected override ContextMenu BuildContextMenuP()
        {
            ContextMenu menu = base.BuildContextMenuP();

            MenuItem mnuRename = new MenuItem(ControlTextTranslator.GetItemText("ItemRename", "Text"),new EventHandler(OnContextMenu_Rename),Shortcut.F2);
            mnuRename.Name = "ItemRename";
            
            MenuItem separatorSync = new MenuItem("-");
            separatorSync.Name = "SepSynchronize";
            
            MenuItem mnuSync = new MenuItem(ControlTextTranslator.GetItemText("ItemSynchronize", "Text"),new EventHandler(OnContextMenu_SyncItem));
            mnuSync.Enabled = false;
            mnuSync.Name = "ItemSynchronize";
      
            menu.MenuItems.Add(3, mnuRename);
            menu.MenuItems.Add(12, separatorSync);
            menu.MenuItems.Add(13, mnuSync);

            menu.Popup += new EventHandler(OnContextMenu_Popup);
            return menu; 
        }

        /// <summary>
        /// A list item may be renamed only when all of these hold: the current editor allows
        /// updates, SaveChangeB returns true, the list has a rowset definition and a selected item,
        /// and SCRenameHelper permits that item under the user's security. Any failed step gives
        /// false.
        /// </summary>
        public bool CanListItemBeEdited(ListViewRowset listView)
        {
                  
            bool bCanEdit = true;
            
            //Verify if update rights are granted
            frmRepEditorChild.RepEditorChildTypeE iEditorType;
            RowsetTreeDefHandlerBase rst = this.BaseSBEditor.CurrentEditor.RowsetTreeDefFramework;

            // sdAllow.NOT_ALLOWED refuses at once; otherwise SaveChangeB must also return true.
            bCanEdit = (rst.AllowUpdate != sdAllow.NOT_ALLOWED
                && rst.SaveChangeB() == true);
            
            //Check if the item is locked and if we need to rename the parameter accross the end_user apps
            if (bCanEdit && listView.RowsetDef != null && listView.SelectedItem != null)
            {
                iEditorType = (frmRepEditorChild.RepEditorChildTypeE)this.GetEditorTypeFromRowsetDefNameI(listView.RowsetDef.Name);
                bCanEdit = SCRenameHelper.CanItemBeEdited(iEditorType, listView.SelectedItem.Text, (this.MainForm as frmMain).Security);
            }
            else
            {
                bCanEdit = false;
            }

            return bCanEdit; 
        }

        /// <summary>
        /// Null nodes cannot be renamed. For other nodes, the rename helper checks the item first,
        /// and only then are the current editor's changes saved, through EnsureSavedState for
        /// repository editors or SaveChangeB otherwise. A refused node therefore triggers no save.
        /// </summary>
        bool CanTreeNodeBeEdited(TreeNodeRowset node)
        {
            frmRepEditorChild.RepEditorChildTypeE iEditorType;
            bool bCanEdit = true;
            
            if(node == null)
            {
                bCanEdit = false;
                return bCanEdit;
            }

            string strRowsetDefName = node.Rowset.RowsetDef.Name; 
            
            iEditorType = (frmRepEditorChild.RepEditorChildTypeE)this.GetEditorTypeFromRowsetDefNameI(strRowsetDefName);
            
            bCanEdit = SCRenameHelper.CanItemBeEdited(iEditorType, node.Text, (this.MainForm as frmMain).Security);
            if(bCanEdit)
            {
                if (this.BaseSBEditor.CurrentEditor is frmRepEditorChild)
                    bCanEdit = (this.BaseSBEditor.CurrentEditor as frmRepEditorChild).EnsureSavedState();
                else
                    bCanEdit = this.BaseSBEditor.CurrentEditor.RowsetTreeDefFramework.SaveChangeB();
            }

            return bCanEdit;
        }

        /// <summary>
        /// Cancels the tree edit unless CanTreeNodeBeEdited allows it.
        /// </summary>
        void TreeView_BeforeLabelEdit(Object sender, NodeLabelEditEventArgs e)
        {
            e.CancelEdit = !CanTreeNodeBeEdited(e.Node as TreeNodeRowset);
        }

        /// <summary>
        /// Performs a tree rename once the edit box closes. A null Label means the edit was
        /// cancelled, and nothing happens.
        /// </summary>
        void TreeView_AfterLabelEdit(Object sender, NodeLabelEditEventArgs e)
        {
            TreeNodeRowset node = e.Node as TreeNodeRowset;
            string strErrMsg = string.Empty; 


            if(node != null && e.Label != null)
            {
                bool bSuccess;

                Rowset rs = this.SCTreeViewSBEditor.CurrentEditor.RowsetTree.RootRowset;
                // the node's line is the one the rename's selection buffer fields stand for
                node.Rowset.SelectLine(node.Rowset.LineFromBookmark(node.LineBookmark), false, false);

				// Nothing is renamed unless the user confirms.
				if (SCRenameHelper.ConfirmRename(rs))
				{
					// Renames from the node's old text to the typed label within the current
					// system and section; strErrMsg receives any error text.
					bSuccess = SCRenameHelper.RenameComponent((this.MainForm as frmMain).Security
                       , rs, e.Node.Text
						, e.Label
						, node.Rowset
						, this.CurrentSystemName
						, this.CurrentSectFullPath
						, ref strErrMsg);
                           
                    if (!bSuccess)
                    {
                        if (!string.IsNullOrEmpty(strErrMsg))
                        {
                            MessageBox.Show(this, strErrMsg, m_app.GetAtomText("txtPrgTitle"));
                        }
                    }
                    else
                    {
                        frmRepEditorChild frpEditorChild = this.SCTreeViewSBEditor.CurrentEditor as frmRepEditorChild;
                        if (frpEditorChild != null)
                        {
                            // A rename that updated the last-modification date is committed;
                            // otherwise the connection is rolled back.
                            if (frpEditorChild.ModChgLastModifDateB())
                                this.m_app.DataConnection.Commit();
                            else
                                this.m_app.DataConnection.Rollback();
                        }
                        // The node text is refreshed from its rowset data rather than taken from
                        // the typed label.
                        node.SetNodeInfo(); 
                    }
				}

                // we set label manually
                e.CancelEdit = true; 
            }

        }

        /// <summary>
        /// Ctrl, bit 8 of the key state, asks for a copy; anything else moves. For example, the
        /// left button with Ctrl gives 9, and 9 &amp; 8 = 8 selects Copy; the left button alone
        /// gives 1 and Move.
        /// </summary>
        DragDropEffects GetDragEffectFromKey(int iKeyState)
        {
            return (iKeyState & 8) == 8 ? DragDropEffects.Copy : DragDropEffects.Move;
        }

        /// <summary>
        /// Drag data for a tree drag carries the tree under the DRAG_TREEVIEW format.
        /// </summary>
        public DataObject CreateSBEditorTreeviewDragDataObject()
        {
            DataObject data = new DataObject();
            data.SetData(DRAG_TREEVIEW, TreeView);
            return data;
        }

        /// <summary>
        /// Check if the current item (of treeview of the first tab) is the same as the last item selected (of treeview of editor)
        /// </summary>
        /// <returns></returns>
        bool TVNodeIsIntraSystem()
        {

            // Element [0][1] of the tree's current item key is compared with the APPSYSTNAME of
            // the editor's root rowset.
            string strPKBufferSystemCode = RepTreeView.CurrentItemPK[0][1];
            bool systemeIsTheSame = (m_treeViewSBEditor.CurrentEditor.RowsetTree.RootRowset.Fields["APPSYSTNAME"].Value == strPKBufferSystemCode);

            return systemeIsTheSame;
        }

        /// <summary>
        /// During a tree drag, the node under the pointer becomes the selected node as the pointer
        /// enters. List drags change no selection here.
        /// </summary>
        void TreeView_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DRAG_TREEVIEW))
            {
                Point point = PointToClient(new Point(e.X, e.Y));
                TreeNode destNode = RepTreeView.GetClientNodeAt(e.X, e.Y);
                if (destNode != RepTreeView.SelectedNode)
                    RepTreeView.SelectedNode = destNode;
            }
        }

        /// <summary>
        /// Decides the drop effect. Setting bEffectNone to true marks an acceptable target. For a
        /// list drag, that is a list-view node whose editor type equals the current editor's type.
        /// For a tree drag, it is a section rowset node that is not the dragged program or module
        /// node's parent. The last selected node itself is never a target, and without an
        /// acceptable target the effect is left as it is.
        /// </summary>
        void TreeView_DragOver(object sender, DragEventArgs e)
        {
            bool bEffectNone = false;
            bool bCanMove = e.Data.GetDataPresent(DRAG_TREEVIEW);
            bool bCanCopy = e.Data.GetDataPresent(DRAG_LISTVIEW);

            if (bCanMove || bCanCopy)
            {

                Point point = TreeView.PointToClient(new Point(e.X, e.Y));
                TreeNode destNode = RepTreeView.GetNodeAt(point);
                if (destNode != null)
                {
                    if (destNode != RepTreeView.LastSelectedNode)
                    {
                        if (bCanCopy)
                        {
                            // The target's node type is mapped back to an editor type; a different
                            // type, or a node that is not a list-view node, rejects the drop.
                            if (destNode is SCRepTreeView.RepTreeNodeListView)
                            {
                                SCRepTreeView.NodeTypeE nodeType = (SCRepTreeView.NodeTypeE)((SCRepTreeView.RepTreeNodeListView)destNode).NodeType;
                                frmRepEditorChild.RepEditorChildTypeE editorNeeded = GetEditorTypeFromNodeTypeE(nodeType);
                                if (editorNeeded == (frmRepEditorChild.RepEditorChildTypeE)m_treeViewSBEditor.CurrentEditor.EditorType)
                                {
                                    bEffectNone = true;
                                }
                            }
                        }
                        else
                        {
                            // For a tree drag, the target may not be the dragged node's own
                            // parent.
                            if (destNode is TreeNodeRowset && destNode != RepTreeView.LastSelectedNode.Parent)
                            {

                                string rowsetDefNameNode = ((TreeNodeRowset)destNode).Rowset.RowsetDef.Name;
                                string rowsetDefNameSelectedNode = ((TreeNodeRowset)(TreeView as SCRepTreeView).LastSelectedNode).Rowset.RowsetDef.Name;
                                if ((rowsetDefNameSelectedNode == "TREEPRG" || rowsetDefNameSelectedNode == "TREEMOD") && rowsetDefNameNode == "TREESECT")
                                {
                                    bEffectNone = true;

                                }

                            }

                        }
                    }

                    // Ctrl chooses Copy, otherwise Move. A copy inside the same system, or a tree
                    // move into another system, is then turned to None. For example, a list drag
                    // without Ctrl into another system stays Move.
                    if (bEffectNone)
                    {
                        e.Effect = GetDragEffectFromKey(e.KeyState);
                        bool bIsIntraSystem = TVNodeIsIntraSystem();
                        
                        if(bIsIntraSystem && (e.Effect == DragDropEffects.Copy) || (!bIsIntraSystem && bCanMove) && e.Effect == DragDropEffects.Move)
                            e.Effect = DragDropEffects.None;
                    }
                }
            }
        }

        void TreeView_ItemDrag(object sender, ItemDragEventArgs e)
        {
        }

        /// <summary>
        /// Drops only when the source editor has no unsaved changes and its rowset tree allows the
        /// target key under the user's security. It then copies or moves to the key of the tree's
        /// current item, and any exception is shown in a message box.
        /// </summary>
        void TreeView_DragDrop(object sender, DragEventArgs e)
        {
            bool bOK = false;
            try
            {
                if (e.Data.GetDataPresent(DRAG_LISTVIEW) || e.Data.GetDataPresent(DRAG_TREEVIEW))
                {
                    // The source is the current child editor, whose rowset tree must be a
                    // StudioTypedRowsetTreeBase; otherwise the cast throws and the catch shows the
                    // message.
                    frmSBChildEditor source = m_treeViewSBEditor.CurrentEditor;
                    sollazo.BusinessObjets.StudioTypedRowsetTreeBase rstSource = (sollazo.BusinessObjets.StudioTypedRowsetTreeBase)source.RowsetTree;
                    if (source.RowsetTreeDefFramework.IsDirtyB())
                    {
                        MessageBox.Show(m_app.GetAtomText("txtSaveBeforeMoveObject"), m_app.GetAtomText("txtPrgTitle"));
                    }
                    else
                    {

                        if (!rstSource.DestIsAllowed((this.MainForm as frmMain).Security,RepTreeView.CurrentItemPK))
                        {
                            MessageBox.Show(m_app.GetAtomText("errDestNotAllowed", (AtomType)SCUtil.ErrorVisibility.VisibilityMsgBox), m_app.GetAtomText("txtPrgTitle"));

                        }
                        else
                        {

                            // Old validation errors are cleared, so LastError below reflects only
                            // this drop.
                            rstSource.ErrValidationInfos.Clear();
                            bool b = TVNodeIsIntraSystem();

                            switch (e.Effect)
                            {
                                case DragDropEffects.Copy:
                                    bOK = rstSource.Copy(RepTreeView.CurrentItemPK);

                                    break;

                                case DragDropEffects.Move:
                                    bOK = rstSource.Move(RepTreeView.CurrentItemPK);
                                    if (e.Data.GetDataPresent(DRAG_LISTVIEW)) // DND from treeview to tab
                                    {
                                        if (!bOK)
                                        {
                                            // Refresh rowset, otherwise is shows that object has been colocated  !!!
                                            Rowset rs = source.RowsetTree.RootRowset;
                                            rs.SelectLine(rs.CurrentLine, true, true);// true : to avoid the click on tab laucnhing the deletion again !!!
                                        }
                                    }
                                    break;

                                default:
                                    // Any effect other than Copy or Move throws into the catch
                                    // below and is shown as a message.
                                    throw new ApplicationException("Drop : Effect not supported !");

                            }

                            if (!bOK)
                            {
                                string strMsg = rstSource.ErrValidationInfos.LastError;
                                if (!string.IsNullOrEmpty(strMsg))
                                {

                                    MessageBox.Show(rstSource.ErrValidationInfos.LastError
                                        , m_app.GetAtomText("txtPrgTitle"));
                                }
                            }
                        }

                    }

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, m_app.GetAtomText("txtPrgTitle"));

            }
            // The result is stored in the data object as a bool, which TreeView_AfterDragEvent
            // reads to decide on a refresh. It stays false on any failure or exception.
            e.Data.SetData(bOK);
        }

        /// <summary>
        /// Refreshes the form after a successful move only; copies and failed drops are not
        /// refreshed here.
        /// </summary>
        void TreeView_AfterDragEvent(object sender, DragEventArgs e)
        {
            if (e.Effect == DragDropEffects.Move && e.Data.GetDataPresent(typeof(bool)))
            {
                bool b = (bool)e.Data.GetData(typeof(bool));

                if (b)
                {
                    FormRefresh();
                }
            }
        }
        /// <summary>
        /// Turns dropping on the root list and on the tree on or off together, before the base
        /// applies its own state.
        /// </summary>
        public override void SetDragAndDropState(bool bEnable)
        {
            ((SCRepTreeViewListViewSBEditor)this.m_treeViewSBEditor).ListviewSB.AllowDrop = bEnable;
            this.m_treeViewSBEditor.TreeView.AllowDrop = bEnable;
            base.SetDragAndDropState(bEnable);
        }

        /// <summary>
        /// After the base handles the tab change, and unless that change was cancelled, Synchronize
        /// is enabled only when the new tab is a selection buffer tab.
        /// </summary>
        protected override void OnSelectedTabChanged(object sender, TabStripTabChangedEventArgs e)
        {
            base.OnSelectedTabChanged(sender, e);
            if (!e.Cancel)
                this.BaseContextMenu.MenuItems["ItemSynchronize"].Enabled = (e.NewTab is TabItemSB);
        }

        /// <summary>
        /// Column and field filters are first scoped to the current system and section, then the
        /// base applies the filter.
        /// </summary>
        protected override void SetFilter(ISBFilter filter)
        {
            if (filter is SBFilterColumn)
                (filter as SBFilterColumn).InitializeFilter(this.CurrentSystemName, this.CurrentSectFullPath);
            else if (filter is SBFilterField)
                (filter as SBFilterField).InitializeFilter(this.CurrentSystemName, this.CurrentSectFullPath);

            base.SetFilter(filter);
        }

        #endregion

        #region Context menu

        /// <summary>
        /// Rename is shown only for a tree node or list item that can be edited, and is hidden for
        /// any other source control. Synchronize and its separator are shown only for list views.
        /// </summary>
        void OnContextMenu_Popup(object sender, EventArgs e)
        {
            ContextMenu cont;
            MenuItem itemRename = null, itemSync = null;
            MenuItem itemSep = null; 
            Control ctrl;
            bool bShow = false, bShowSep = false;

            cont = (ContextMenu)sender;
            ctrl = cont.SourceControl;

            itemRename = cont.MenuItems["ItemRename"];
            if (itemRename != null)
            {
                if (ctrl is TreeViewRowsetTree)
                    bShow = CanTreeNodeBeEdited(((TreeViewRowsetTree)ctrl).SelectedNode as TreeNodeRowset);
                else if (ctrl is ListViewRowset)
                    bShow = this.CanListItemBeEdited((ListViewRowset)ctrl);

                itemRename.Visible = bShow;
            }

            itemSync = cont.MenuItems["ItemSynchronize"];
            itemSep = cont.MenuItems["SepSynchronize"];
            if (itemSync != null && itemSep != null)
            {
                if (ctrl is ListViewRowset )
                {
                    bShowSep = true;
                }
                
                itemSep.Visible = bShowSep;
                itemSync.Visible = bShowSep;
            }
        }

        /// <summary>
        /// Starts in-place editing on the source control's selected node or item, which fires the
        /// label edit checks. A list view needs a selected item first.
        /// </summary>
        void OnContextMenu_Rename(object sender, EventArgs e)
        {
            ContextMenu cont;
            Control ctrl;

            cont = (ContextMenu)((MenuItem)sender).Parent;
            ctrl = cont.SourceControl;
            
            if (ctrl is TreeViewRowsetTree)
            {
                ((TreeViewRowsetTree)ctrl).SelectedNode.BeginEdit();
            }
            else if(ctrl is ListViewRowset && ((ListViewRowset)ctrl).SelectedIndices.Count > 0)
            {
                ((ListViewRowset)ctrl).SelectedItem.BeginEdit();
            }
        }

        /// <summary>
        /// Synchronizes the tree with the list view's selected item, and warns when the tree
        /// reports no match.
        /// </summary>
        void OnContextMenu_SyncItem(object sender, EventArgs e)
        {
            ContextMenu cont;
            Control ctrl;
            SCRepTreeViewListViewSBEditor rowsetTreeSBEditor;

            cont = (ContextMenu)((MenuItem)sender).Parent;
            ctrl = cont.SourceControl;

            if (ctrl is ListViewRowset &&  ((ListViewRowset)ctrl).SelectedIndices.Count > 0)
            {
                    rowsetTreeSBEditor = m_treeViewSBEditor as SCRepTreeViewListViewSBEditor;
                    if (rowsetTreeSBEditor != null)
                    {
                        if (rowsetTreeSBEditor.SyncTreeviewWithCurrentItem() == false)
                        {
                            MessageBox.Show(m_app.GetAtomText("errCannotSynchronize", (AtomType)SCUtil.ErrorVisibility.VisibilityMsgBox), m_app.GetAtomText("txtPrgTitle"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
            }
        }

        #endregion

        #region Winodw message Dispatching
        /// <summary>
        /// An activating WM_ACTIVATE, whose WParam low word is nonzero, sets m_bReActivate before
        /// base processing. If OnActivated runs during that processing, it clears the flag, so
        /// WindowActivated is raised only for activations that did not also raise Activated.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if(m.Msg == WM_ACTIVATE)
            {
                if ((m.WParam.ToInt32() & 0xFFFF) != 0)
                {
                    m_bReActivate = true;
                }
            }

            base.WndProc(ref m);

            if (m_bReActivate)
            {
                OnWindowActivated(new EventArgs());
                m_bReActivate = false;
            }
        }

        protected override void OnActivated(EventArgs e)
        {
            m_bReActivate = false;
            base.OnActivated(e);
        }

        /// <summary>
        /// Custom accessors keep the subscribers in m_evtWinActivatedEvent.
        /// </summary>
        public event EventHandler WindowActivated
        {
            add
            {
                m_evtWinActivatedEvent += value;
            }

            remove
            {
                m_evtWinActivatedEvent -= value;
            }
        }

        /// <summary>
        /// Raises WindowActivated with this form as sender; without subscribers nothing happens.
        /// </summary>
        protected virtual void OnWindowActivated(EventArgs e)
        {
            if (m_evtWinActivatedEvent != null)
                m_evtWinActivatedEvent(this, e);
        }
        #endregion

        #region SBFilter
        /// <summary>
        /// Replaces hierarchy tags in the list bar's filter text after the base has displayed the
        /// filter.
        /// </summary>
        protected override void DisplayFilter(TabItemSB tabItem)
        {
            base.DisplayFilter(tabItem);

            string strFilterListViewBar = ListViewBar.Text;
            ListViewBar.Text= HierarchyTranslator.ReplaceTagByDescription(strFilterListViewBar, frmMain.UseOldHierarchy);
        }
        #endregion

        #region direct search

        /// <summary>
        /// When the selected node is not a list-view node, maps the current editor's tree
        /// definition to its list counterpart: SYSTEM to LISTVIEWSYST, SECTION to LISTVIEWSECT,
        /// PROGRAM to LISTVIEWPRG and MODULE to LISTVIEWMOD. Any other name throws. List-view nodes
        /// use the base definition.
        /// </summary>
        public override RowsetTreeDef GetSearchMethodsRowsetTreeDef()
        {
            RowsetTreeDef rstDef = null;
            string strRowsetTreeName;
            if (!(TreeView.SelectedNode is SCRepTreeView.RepTreeNodeListView))
            {
                switch (this.BaseSBEditor.CurrentEditor.RowsetTree.RowsetTreeDef.Name)
                {
                    case "SYSTEM":
                        strRowsetTreeName = "LISTVIEWSYST";
                        break;
                    case "SECTION":
                        strRowsetTreeName = "LISTVIEWSECT";
                        break;
                    case "PROGRAM":
                        strRowsetTreeName = "LISTVIEWPRG";
                        break;
                    case "MODULE":
                        strRowsetTreeName = "LISTVIEWMOD";
                        break;
                    default :
                        throw new ApplicationException("Invalid RowsetTreeDef name");
                }
                rstDef = this.Application.RowsetTreeDefs[strRowsetTreeName];
            }
            else
            {
                rstDef = base.GetSearchMethodsRowsetTreeDef();
            }

            return rstDef;
        }

        /// <summary>
        /// From a node that is not a list-view node, results open through frmSingleRepEditor with
        /// the mapped list definition; from a list-view node, the base runs the search.
        /// </summary>
        protected override void ExecuteSearchMethod(int iSearchMethodIndex, string strWhereClause, string strJoinClause)
        {
            if (!(TreeView.SelectedNode is SCRepTreeView.RepTreeNodeListView))
            {
                frmSingleRepEditor.ShowSearchMethodResults(this, iSearchMethodIndex, strWhereClause, strJoinClause, GetSearchMethodsRowsetTreeDef().Name);
            }
            else
            {
                base.ExecuteSearchMethod(iSearchMethodIndex, strWhereClause, strJoinClause);
            }
        }

        /// <summary>
        /// The SYSTMENULIST node searches with a chaining filter, and other nodes use the plain
        /// dialog. Returns the dialog's result, with the join and where clauses in the out
        /// parameters.
        /// </summary>
        public override bool CallDirectSearchDialog(DalteRia.RowsetTreeDefNode node, FieldDef fldDef, string strSearchVal, ControlTextTranslator trans, UIConfigurationHelper configHelper, out string strJoinClause, out string strWhereClause)
        {
            bool bRet;
            if (node.Name == "SYSTMENULIST")
            {
                SBFilterChaining filter = new SBFilterChaining();
                bRet = frmSBDirectSearch.Show(node, fldDef, filter, strSearchVal, trans, out strJoinClause, out strWhereClause);
            }
            else
            {
                bRet = frmSBDirectSearch.Show(node, fldDef, strSearchVal, trans, out strJoinClause, out strWhereClause);
            }
            return bRet;

        }

        /// <summary>
        /// Same split as the dialog version, but builds the clauses directly without showing a
        /// dialog.
        /// </summary>
        public override void CallDirectSearch(DalteRia.RowsetTreeDefNode node, FieldDef fldDef, string strSearchVal, out string strJoinClause, out string strWhereClause)
        {
            if (node.Name == "SYSTMENULIST")
            {
                SBFilterChaining filter = new SBFilterChaining();
                frmSBDirectSearch.GetSimpleSearchClauses(node, fldDef, filter, strSearchVal, out strJoinClause, out strWhereClause);
            }
            else
            {
                base.CallDirectSearch(node, fldDef, strSearchVal, out strJoinClause, out strWhereClause);
            }
        }

        /// <summary>
        /// When the selected node in the treeview is a listview one, direct search tool is hide
        /// </summary>
        public override bool DirectSearchVisible
        {
            get
            {
                return base.DirectSearchVisible;
            }
            set
            {
                // Only for a list-view node can the tool be hidden; for any other node, a request
                // to hide it shows it instead.
                if (!(TreeView.SelectedNode is SCRepTreeView.RepTreeNodeListView) && value == false)
                    base.DirectSearchVisible = true;
                else
                    base.DirectSearchVisible = value;
            }
        }
        #endregion

        /// <summary>
        /// Items whose rowset tree is marked as deleted in version control are not removed from the
        /// selection buffer.
        /// </summary>
        public override void DeleteItemFromSelectionBuffer(bool bReselect)
        {
            if (!(this.BaseSBEditor.CurrentEditor.RowsetTree is VCSUtil.IVCSSupport && ((VCSUtil.IVCSSupport)this.BaseSBEditor.CurrentEditor.RowsetTree).IsVCSDeleted))
                base.DeleteItemFromSelectionBuffer(bReselect);
        }


        /// <summary>
        /// Refreshes the main form's version control state, when there is one, before the base
        /// refresh.
        /// </summary>
        public override void FormRefresh()
        {

            VCSUtil vcs = (this.MainForm as frmMain).VCS;

            if(vcs != null)
                vcs.Refresh();

            base.FormRefresh();
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Designer layout: loads the image lists from resources, including the tree icons and the
        /// DeletedMask image, hooks the bar manager's tooltip event and sizes the docking areas. It
        /// must run before anything that uses these image lists.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMultiRepEditor));
            this.imageListRepTreeView16x16 = new System.Windows.Forms.ImageList(this.components);
            this.imageListMask = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.tabCtrlMultiSB)).BeginInit();
            this.panelListView.SuspendLayout();
            this.panelTreeView.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).BeginInit();
            this.SuspendLayout();
            // 
            // tabCtrlMultiSB
            // 
            this.tabCtrlMultiSB.ColorScheme.TabBackground = System.Drawing.SystemColors.Control;
            // 
            // imageListTreeView16x16
            // 
            this.imageListTreeView16x16.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListTreeView16x16.ImageStream")));
            this.imageListTreeView16x16.Images.SetKeyName(0, "");
            this.imageListTreeView16x16.Images.SetKeyName(1, "");
            this.imageListTreeView16x16.Images.SetKeyName(2, "");
            this.imageListTreeView16x16.Images.SetKeyName(3, "");
            this.imageListTreeView16x16.Images.SetKeyName(4, "");
            this.imageListTreeView16x16.Images.SetKeyName(5, "");
            this.imageListTreeView16x16.Images.SetKeyName(6, "");
            this.imageListTreeView16x16.Images.SetKeyName(7, "");
            this.imageListTreeView16x16.Images.SetKeyName(8, "");
            this.imageListTreeView16x16.Images.SetKeyName(9, "");
            this.imageListTreeView16x16.Images.SetKeyName(10, "");
            this.imageListTreeView16x16.Images.SetKeyName(11, "");
            this.imageListTreeView16x16.Images.SetKeyName(12, "");
            // 
            // imageList16x16
            // 
            this.imageList16x16.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList16x16.ImageStream")));
            this.imageList16x16.Images.SetKeyName(0, "");
            this.imageList16x16.Images.SetKeyName(1, "UDA16x16.bmp");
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
            this.imageList16x16.Images.SetKeyName(18, "undo.png");
            this.imageList16x16.Images.SetKeyName(19, "UNDO16x16_Disabled.png");
            this.imageList16x16.Images.SetKeyName(20, "");
            this.imageList16x16.Images.SetKeyName(21, "");
            this.imageList16x16.Images.SetKeyName(22, "");
            this.imageList16x16.Images.SetKeyName(23, "");
            this.imageList16x16.Images.SetKeyName(24, "");
            this.imageList16x16.Images.SetKeyName(25, "");
            this.imageList16x16.Images.SetKeyName(26, "");
            this.imageList16x16.Images.SetKeyName(27, "");
            this.imageList16x16.Images.SetKeyName(28, "");
            this.imageList16x16.Images.SetKeyName(29, "");
            this.imageList16x16.Images.SetKeyName(30, "");
            this.imageList16x16.Images.SetKeyName(31, "");
            this.imageList16x16.Images.SetKeyName(32, "");
            this.imageList16x16.Images.SetKeyName(33, "");
            this.imageList16x16.Images.SetKeyName(34, "");
            this.imageList16x16.Images.SetKeyName(35, "");
            this.imageList16x16.Images.SetKeyName(36, "");
            this.imageList16x16.Images.SetKeyName(37, "");
            this.imageList16x16.Images.SetKeyName(38, "");
            this.imageList16x16.Images.SetKeyName(39, "");
            this.imageList16x16.Images.SetKeyName(40, "");
            this.imageList16x16.Images.SetKeyName(41, "");
            this.imageList16x16.Images.SetKeyName(42, "");
            this.imageList16x16.Images.SetKeyName(43, "");
            this.imageList16x16.Images.SetKeyName(44, "delete2.png");
            this.imageList16x16.Images.SetKeyName(45, "DEL16x16_Disabled.png");
            this.imageList16x16.Images.SetKeyName(46, "Find");
            this.imageList16x16.Images.SetKeyName(47, "Find_Disabled");
            this.imageList16x16.Images.SetKeyName(48, "printer3.png");
            this.imageList16x16.Images.SetKeyName(49, "");
            this.imageList16x16.Images.SetKeyName(50, "");
            this.imageList16x16.Images.SetKeyName(51, "Protec16x16.bmp");
            this.imageList16x16.Images.SetKeyName(52, "Protec16x16Disabled.bmp");
            this.imageList16x16.Images.SetKeyName(53, "magic-wand2.png");
            this.imageList16x16.Images.SetKeyName(54, "preferences.png");
            // 
            // imageList32X32
            // 
            this.imageList32X32.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList32X32.ImageStream")));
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
            this.imageList32X32.Images.SetKeyName(18, "undo.png");
            this.imageList32X32.Images.SetKeyName(19, "UNDO32x32_Disabled.png");
            this.imageList32X32.Images.SetKeyName(20, "");
            this.imageList32X32.Images.SetKeyName(21, "");
            this.imageList32X32.Images.SetKeyName(22, "");
            this.imageList32X32.Images.SetKeyName(23, "");
            this.imageList32X32.Images.SetKeyName(24, "");
            this.imageList32X32.Images.SetKeyName(25, "");
            this.imageList32X32.Images.SetKeyName(26, "");
            this.imageList32X32.Images.SetKeyName(27, "");
            this.imageList32X32.Images.SetKeyName(28, "");
            this.imageList32X32.Images.SetKeyName(29, "");
            this.imageList32X32.Images.SetKeyName(30, "");
            this.imageList32X32.Images.SetKeyName(31, "");
            this.imageList32X32.Images.SetKeyName(32, "");
            this.imageList32X32.Images.SetKeyName(33, "");
            this.imageList32X32.Images.SetKeyName(34, "");
            this.imageList32X32.Images.SetKeyName(35, "");
            this.imageList32X32.Images.SetKeyName(36, "");
            this.imageList32X32.Images.SetKeyName(37, "");
            this.imageList32X32.Images.SetKeyName(38, "");
            this.imageList32X32.Images.SetKeyName(39, "");
            this.imageList32X32.Images.SetKeyName(40, "");
            this.imageList32X32.Images.SetKeyName(41, "");
            this.imageList32X32.Images.SetKeyName(42, "");
            this.imageList32X32.Images.SetKeyName(43, "");
            this.imageList32X32.Images.SetKeyName(44, "delete2.png");
            this.imageList32X32.Images.SetKeyName(45, "DEL32x32_Disabled.png");
            this.imageList32X32.Images.SetKeyName(46, "Find");
            this.imageList32X32.Images.SetKeyName(47, "Find_Disabled");
            this.imageList32X32.Images.SetKeyName(48, "printer3.png");
            this.imageList32X32.Images.SetKeyName(49, "gear.png");
            this.imageList32X32.Images.SetKeyName(50, "gears.png");
            this.imageList32X32.Images.SetKeyName(51, "lock.png");
            this.imageList32X32.Images.SetKeyName(52, "Protec32x32Disabled.bmp");
            this.imageList32X32.Images.SetKeyName(53, "magic-wand2.png");
            this.imageList32X32.Images.SetKeyName(54, "preferences.png");
            this.imageList32X32.Images.SetKeyName(55, "check2.png");
            this.imageList32X32.Images.SetKeyName(56, "signpost.png");
            this.imageList32X32.Images.SetKeyName(57, "replace2.png");
            this.imageList32X32.Images.SetKeyName(58, "exchange.png");
            this.imageList32X32.Images.SetKeyName(59, "flashlight.png");
            this.imageList32X32.Images.SetKeyName(60, "data_table.png");
            this.imageList32X32.Images.SetKeyName(61, "pasteField.png");
            this.imageList32X32.Images.SetKeyName(62, "pasteFieldDisabled.png");
            this.imageList32X32.Images.SetKeyName(63, "VCS32x32");
            this.imageList32X32.Images.SetKeyName(64, "VCS32x32Disabled");
            this.imageList32X32.Images.SetKeyName(65, "gear.png");
            // 
            // dotNetBarManagerMain
            // 
            this.dotNetBarManagerMain.ToolTipShowing += new System.EventHandler(this.dotNetBarManagerMainToolTipShowing);
            // 
            // barLeftDockSite
            // 
            this.barLeftDockSite.Size = new System.Drawing.Size(202, 499);
            // 
            // barRightDockSite
            // 
            this.barRightDockSite.Location = new System.Drawing.Point(850, 53);
            this.barRightDockSite.Size = new System.Drawing.Size(0, 331);
            // 
            // barTopDockSite
            // 
            this.barTopDockSite.Size = new System.Drawing.Size(850, 53);
            // 
            // barBottomDockSite
            // 
            this.barBottomDockSite.Location = new System.Drawing.Point(202, 384);
            this.barBottomDockSite.Size = new System.Drawing.Size(648, 168);
            // 
            // panel1
            // 
            this.panel1.Location = new System.Drawing.Point(202, 53);
            this.panel1.Size = new System.Drawing.Size(648, 331);
            // 
            // mainStatusBar
            // 
            this.mainStatusBar.Location = new System.Drawing.Point(0, 552);
            this.mainStatusBar.Size = new System.Drawing.Size(850, 24);
            // 
            // statusBarPanel1
            // 
            this.statusBarPanel1.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
            this.statusBarPanel1.BorderStyle = System.Windows.Forms.StatusBarPanelBorderStyle.None;
            this.statusBarPanel1.Width = 833;
            // 
            // imageListRepTreeView16x16
            // 
            this.imageListRepTreeView16x16.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListRepTreeView16x16.ImageStream")));
            this.imageListRepTreeView16x16.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListRepTreeView16x16.Images.SetKeyName(0, "earth_view.png");
            this.imageListRepTreeView16x16.Images.SetKeyName(1, "branch_element_new.png");
            this.imageListRepTreeView16x16.Images.SetKeyName(2, "environment.png");
            this.imageListRepTreeView16x16.Images.SetKeyName(3, "4_2.png");
            this.imageListRepTreeView16x16.Images.SetKeyName(4, "table_selection_column.png");
            this.imageListRepTreeView16x16.Images.SetKeyName(5, "table_selection_all.png");
            this.imageListRepTreeView16x16.Images.SetKeyName(6, "7_2.png");
            this.imageListRepTreeView16x16.Images.SetKeyName(7, "form_red.png");
            this.imageListRepTreeView16x16.Images.SetKeyName(8, "window_colors.png");
            this.imageListRepTreeView16x16.Images.SetKeyName(9, "10_2.png");
            this.imageListRepTreeView16x16.Images.SetKeyName(10, "data_refresh.png");
            this.imageListRepTreeView16x16.Images.SetKeyName(11, "text.png");
            this.imageListRepTreeView16x16.Images.SetKeyName(12, "text_marked.png");
            this.imageListRepTreeView16x16.Images.SetKeyName(13, "window_earth.png");
            this.imageListRepTreeView16x16.Images.SetKeyName(14, "gear.png");
            this.imageListRepTreeView16x16.Images.SetKeyName(15, "gears.png");
            this.imageListRepTreeView16x16.Images.SetKeyName(16, "photo_portrait.png");
            this.imageListRepTreeView16x16.Images.SetKeyName(17, "18_2.png");
            this.imageListRepTreeView16x16.Images.SetKeyName(18, "element_into_input.png");
            this.imageListRepTreeView16x16.Images.SetKeyName(19, "elements_selection.png");
            this.imageListRepTreeView16x16.Images.SetKeyName(20, "media_play.png");
            this.imageListRepTreeView16x16.Images.SetKeyName(21, "PrgCheckoutAccess.png");
            this.imageListRepTreeView16x16.Images.SetKeyName(22, "ModCheckoutAccess.png");
            this.imageListRepTreeView16x16.Images.SetKeyName(23, "PrgCheckoutNone.png");
            this.imageListRepTreeView16x16.Images.SetKeyName(24, "ModCheckoutNone.png");
            this.imageListRepTreeView16x16.Images.SetKeyName(25, "VcsControlled.png");
            // 
            // imageListMask
            // 
            this.imageListMask.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListMask.ImageStream")));
            this.imageListMask.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListMask.Images.SetKeyName(0, "DeletedMask");
            // 
            // frmMultiRepEditor
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(850, 576);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(800, 600);
            this.Name = "frmMultiRepEditor";
            ((System.ComponentModel.ISupportInitialize)(this.tabCtrlMultiSB)).EndInit();
            this.panelListView.ResumeLayout(false);
            this.panelTreeView.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #region SCRepTreeViewListViewSBEditor
        /// <summary>
        /// Selection buffer editor for this form. It fills the root list and the search tabs for
        /// the selected tree node, enables rename and drag on each list it creates, and remembers
        /// per list and parent key which item was last selected.
        /// </summary>
        public class SCRepTreeViewListViewSBEditor : frmMultiSBTreeViewListView.SCRepTreeViewListViewMultiSBEditor
        {
            #region Members
            /// <summary>
            /// Maps "list tree name,parent key" to the key of the item last selected in the root
            /// list; for example, LISTVIEWSQL,K1 maps to the key of that SQL item.
            /// </summary>
            Dictionary<string, string> m_arrEditorLastPK;
            /// <summary>
            /// True while a tab change is being processed, so SelectSBItem does not record that
            /// selection.
            /// </summary>
            bool                       m_bTabChanging;
            /// <summary>
            /// Tab just created by CreateSelectionBuffer and not yet filled. FillListViewV fills
            /// and selects it, and OnDbBeforeReadRowsetTree stores its WHERE clause in its panel.
            /// </summary>
            TabItemSB                  m_tabItemLastCreated;
            #endregion

            #region Constructors
            /// <summary>
            /// Enables rename and drag on the root list and translates the close text of the tab
            /// context menu.
            /// </summary>
            public SCRepTreeViewListViewSBEditor(ITopSBEditor editorHolder, TreeViewRowsetTree treeView, RowsetTree rstTreeView,
                                        ListViewRowset listView, TabControlSB tabCtrlMultiSB
                                        , UIConfigurationHelper configHelper)
                : base(editorHolder, treeView, rstTreeView, listView, tabCtrlMultiSB, configHelper)
            {
                m_arrEditorLastPK = new Dictionary<string, string>(); 
                m_tabItemLastCreated = null;
                m_bTabChanging = false;

                m_listView.LabelEdit = true;
                m_listView.AllowDrop = true;
                m_listView.BeforeLabelEdit += new LabelEditEventHandler(m_listView_BeforeLabelEdit);
                m_listView.AfterLabelEdit += new LabelEditEventHandler(m_listView_AfterLabelEdit);
                m_listView.ItemDrag += new ItemDragEventHandler(m_listView_ItemDrag);
                ((TabControlExt)tabCtrlMultiSB).TabContextMenu.MenuItems["miClose"].Text = m_app.GetAtomText("txtTabMiClose");
            }
            #endregion

            #region Overridden methods

            /// <summary>
            /// Key of the node's parent rowset node, as SCRepTreeView builds it; empty when the
            /// node or its parent is missing.
            /// </summary>
            string GetPKFromNode(DalteRia.Framework.Window.TreeViewListViewSBEditor.TreeNodeListView node)
            {
                TreeNode parent;
                string strPK = string.Empty;
                if (node != null)
                {
                    parent = node.Parent;
                    if (parent != null)
                    {
                        strPK = ((SCRepTreeView)(this.TreeView)).GetPKFromNode(parent as TreeNodeRowset);
                    }
                }

                return strPK;
            }

            /// <summary>
            /// Fills the list for a tree node. The target is the pending new tab, the root list or
            /// the selected tab, and its WHERE clause comes from the nearest rowset ancestor, with
            /// column names adjusted and list filters added. The read goes through the tab's search
            /// method, the node's filter or a plain read. Case-sensitive names are then fixed, the
            /// list is filled, and the requested, memorized or first item is selected.
            /// </summary>
            public override void FillListViewV(DalteRia.Framework.Window.TreeViewListViewSBEditor.TreeNodeListView node, string strItemKey)
            {
                frmMain frmKeeper;
                RowsetTreeDef rstDef;

                Rowset rstPrim;
                RowsetTree rst;
                TreeNodeRowset nodeRowsetTree;
                TreeNode parentNode;
                TabItemSB tabItem = null;
                ListViewRowset listView;

                string strRowsetTreeName, strWhere = string.Empty;
                string strSql = string.Empty;
                string strPkCurrent = string.Empty;


                // Save configuration of the previous listview
                SaveListViewConfigV();

                // Parent key of the node, used to build the memorization key.
                strPkCurrent = GetPKFromNode(node);

                frmKeeper = ((frmEditor)m_editorHolder).MainForm as frmMain;
                frmRepEditorChild editor = (frmRepEditorChild)(this.CurrentEditor);

                // A tab made by CreateSelectionBuffer takes priority over the selected tab.
                if (m_tabItemLastCreated != null)
                {
                    tabItem = m_tabItemLastCreated;
                    strRowsetTreeName = tabItem.RowsetTree.RowsetTreeDef.Name;
                    listView = tabItem.Listview;
                }
                else
                {
                    if (IsSBTabRoot)
                    {
                        strRowsetTreeName = node.SelectionBufferRowsetTreeName;
                        listView = ListviewSB;
                    }
                    else
                    {
                        tabItem = SelectedTab as TabItemSB;
                        strRowsetTreeName = tabItem.RowsetTree.RowsetTreeDef.Name;
                        listView = tabItem.Listview;
                    }
                }

                // The ContextMenu is set only for ListViewRowsetB and this object has a RowsetTreeDef.
                // So before this object has a RowsetTreeDef, we set contextmenu to null.
                // As a result, ContextMenu will always be null until the real ContextMenu is set
                // But we need this ContextMenu to be set, so we set it again at the end of this method
                listView.ContextMenu = null;

                // SB filter the same as editor access filter 
                parentNode = node.Parent;
                while (parentNode != null && !(parentNode is TreeNodeRowset)) parentNode = parentNode.Parent;

                // Without a rowset ancestor, no key conditions are built.
                nodeRowsetTree = parentNode as TreeNodeRowset;
                if (nodeRowsetTree != null)
                {
                    // the keys are those of the ancestor's own line, not of the line its rowset was left on
                    nodeRowsetTree.Rowset.SelectLine(nodeRowsetTree.Rowset.LineFromBookmark(nodeRowsetTree.LineBookmark), false, false);
                    // Key conditions come from the ancestor's line, matched against the table name
                    // of the list's rowset definition.
                    RowsetTreeDefHandlerForSelectionBuffer.BuildWhereClause(m_app.RowsetDefs[strRowsetTreeName].TableName, nodeRowsetTree.Rowset, ref strWhere);

                    // These lists hold the program's name in MODNAME, so APPNAME= becomes
                    // MODNAME=; for example, APPNAME='P' gives MODNAME='P'. The macro list keeps
                    // APPNAME.
                    if (strRowsetTreeName != "LISTVIEWMACRO")
                    {
                        // this is necessary
                        strWhere = strWhere.Replace("APPNAME=", "MODNAME=");
                    }
                    // The chaining list matches the system through APPOWNSYSTNAME instead of
                    // APPSYSTNAME.
                    if (strRowsetTreeName == "LISTVIEWCHAINING")
                    {
                        strWhere = strWhere.Replace("APPSYSTNAME=", "APPOWNSYSTNAME=");
                    }
                }

                // General additions to the WHERE clause of this rowset
                ((frmMultiRepEditor)m_editorHolder).SetEditorWhereClause(strRowsetTreeName, ref strWhere);

                if (strRowsetTreeName != null)
                {
                    rstDef = m_app.RowsetTreeDefs[strRowsetTreeName];

                    if (rstDef != null)
                    {
                        strSql = rstDef.Nodes[0].SelectSqlCommand;

                        // For the listed trees, DISTINCT is added when it is not found past the
                        // command's start. The command is stored back on the shared definition, so
                        // later fills find it and skip this step.
                        if (strSql.IndexOf("DISTINCT") <= 0)
                        {
                            switch (strRowsetTreeName)
                            {
                                case "LISTVIEWMESSAGE":
                                case "LISTVIEWERROR":
                                case "LISTVIEWSQL":
                                case "LISTVIEWBLOB":
                                case "LISTVIEWMACRO":
                                    strSql = strSql.Insert(strWhere.IndexOf("SELECT") + 8, "DISTINCT ");
                                    rstDef.Nodes[0].SelectSqlCommand = strSql;
                                    break;
                            }
                        }

                        // The WHERE clause is set on the definition's first node before any read
                        // below.
                        rstDef.Nodes[0].SetSelectSqlWhere(strWhere);

                        // Without a tab, the definition's first rowset tree is reused. On the
                        // first fill it is created, with version control attached when the tree
                        // supports it.
                        if (tabItem == null)
                        {
                            if (rstDef.RowsetTrees.Count == 0)
                            {
                                rst = rstDef.RowsetTrees.Create();
                                if (rst is VCSUtil.IVCSSupport)
                                    ((VCSUtil.IVCSSupport)rst).AttachVCS(editor.StudioVCS);
                            }
                            else
                            {
                                rst = rstDef.RowsetTrees[0];
                            }
                        }
                        else
                        {
                            // A tab keeps its own tree, and its Tag replays the search that
                            // created it. A string is a direct search clause set on method 0; an
                            // int is a search method index.
                            rst = tabItem.RowsetTree;
                            // Executes the defined SM for the tab
                            if (tabItem.Tag != null)
                            {
                                if (tabItem.Tag is string)
                                {
                                    NextSearchMethodIndex = 0; // the search methodIndex of a DirectSearchMacro ! if a direct search macro, this is the only one in the array !
                                    ((DirectSearchMethod)SearchMethods[NextSearchMethodIndex]).WhereClause = (string)tabItem.Tag;
                                }
                                else
                                {
                                    NextSearchMethodIndex = (int)tabItem.Tag;
                                }
                            }
                        }
                        try
                        {
                            // While reading, OnDbBeforeReadRowsetTree records the WHERE clause in
                            // the tab panel's Tag. The handler is removed in finally, even if the
                            // read throws.
                            m_app.DbBeforeReadRowsetTree += new DbBeforeReadRowsetTreeEventHandler(OnDbBeforeReadRowsetTree);
                            // Reset so that only a successful search run sets the active index.
                            ActiveSearchMethodIndex = -1;
                            if (NextSearchMethodIndex != -1)
                            {
                                try
                                {
                                    m_app.DbBeforeReadLine += new DbBeforeReadLineEventHandler(OnDbBeforeReadLine);
                                    // Reads through the search method; afterwards the pending tab,
                                    // if any, becomes the selected tab and stops being pending.
                                    SearchMethods[NextSearchMethodIndex].ReadRowsetTreeUsingSearchMethod(rst, this.SelectionBufferDataAccess);
                                    m_tabCtrlMultiSB.SelectedTab = m_tabItemLastCreated;
                                    m_tabItemLastCreated = null;
                                    ActiveSearchMethodIndex = NextSearchMethodIndex;

                                    // The first run stores what repeats it in the tab's Tag:
                                    // method 0's clause, or the method index.
                                    if (tabItem.Tag == null)
                                    {
                                        if (NextSearchMethodIndex == 0)
                                            tabItem.Tag = (object)((DirectSearchMethod)(SearchMethods[NextSearchMethodIndex])).WhereClause;
                                        else
                                            tabItem.Tag = (object)NextSearchMethodIndex;
                                    }

                                    // -1 means no search is pending for the next fill.
                                    NextSearchMethodIndex = -1;
                                    // The list's Tag gets the direct search clause or the method's
                                    // description, only when it holds nothing yet.
                                    if (listView.Tag == null)
                                    {
                                        if (SearchMethods[ActiveSearchMethodIndex] is DirectSearchMethod)
                                        {
                                            listView.Tag = ((DirectSearchMethod)SearchMethods[ActiveSearchMethodIndex]).WhereClause;
                                        }
                                        else if (!string.IsNullOrEmpty(SearchMethods[ActiveSearchMethodIndex].Description))
                                        {
                                            listView.Tag = SearchMethods[ActiveSearchMethodIndex].Description;
                                        }
                                    }
                                }
                                finally
                                {
                                    m_app.DbBeforeReadLine -= new DbBeforeReadLineEventHandler(OnDbBeforeReadLine);
                                }

                            }
                            else if (node.Filter != null)
                            {
                                ((ISBFilter)node.Filter).ReadRowsetTreeUsingFilterV(rst, strWhere);
                            }
                            else
                            {
                                rstDef.Nodes[0].SetSelectSqlWhere(strWhere);
                                // A plain read sets the same WHERE clause on the definition again
                                // and reads without a search or filter.
                                rst.ReadFromDb();
                            }
                        }
                        finally
                        {
                            m_app.DbBeforeReadRowsetTree -= new DbBeforeReadRowsetTreeEventHandler(OnDbBeforeReadRowsetTree);
                        }

                        // Lists with a *NAMECASE column get their case-sensitive name ensured from
                        // the matching plain name column.
                        rstPrim = rst.RootRowset;
                        switch(strRowsetTreeName)
                        {
                            case "LISTVIEWMESSAGE":
                            case "LISTVIEWERROR":
                            case "LISTVIEWSQL":
                            case "LISTVIEWSCRIPT":
                            case "LISTVIEWMSCRIPT":
                                SCUtil.EnsureCaseSensitiveName(rstPrim, "STRNAMECASE", "STRNAME");
                                break;
                            case "LISTVIEWCOL":
                                SCUtil.EnsureCaseSensitiveName(rstPrim, "COLNAMECASE", "COLNAME");
                                break;
                            case "LISTVIEWTABLE":
                                SCUtil.EnsureCaseSensitiveName(rstPrim, "TABLENAMECASE", "TABLENAME");
                                break;
                            case "LISTVIEWFIELD":
                                SCUtil.EnsureCaseSensitiveName(rstPrim, "QUNAMECASE", "QUNAME");
                                break;
                            case "LISTVIEWBLOB":
                                SCUtil.EnsureCaseSensitiveName(rstPrim, "BLOBNAMECASE", "BLOBNAME");
                                break;
                            case "LISTVIEWGROUP":
                            case "LISTVIEWFORM":
                                SCUtil.EnsureCaseSensitiveName(rstPrim, "GRPNAMECASE", "GRPNAME");
                                break;
                            case "LISTVIEWCARD":
                                SCUtil.EnsureCaseSensitiveName(rstPrim, "CARDNAMECASE", "CARDNAME");
                                break;
                        }

                        listView.MinColumnSize = 5;
                        listView.MaxColumnSize = 20;

                        // m_bDontSaveConf is raised around the RowsetDef change, so the switch
                        // does not save the list's configuration.
                        m_bDontSaveConf = true;
                        listView.RowsetDef = rstPrim.RowsetDef;// !!!
                        m_bDontSaveConf = false;

                        // Fills the list, then loads the saved configuration for the new
                        // definition.
                        listView.Fill(rst.RootRowset, true);
                        LoadListViewConfigV();
                        if (listView.Items.Count != 0)
                        {
                            string keyEditorSBP = string.Concat(strRowsetTreeName, ",", strPkCurrent);

                            // The memorized item is used only when MemorizeSBPosition is on, the
                            // root tab is active and the caller named no item. For example, key
                            // LISTVIEWSQL,K1 restores the SQL item last selected under K1.
                            if (frmKeeper.MemorizeSBPosition && IsSBTabRoot && string.IsNullOrEmpty(strItemKey) && m_arrEditorLastPK.ContainsKey(keyEditorSBP))
                            {
                                strItemKey = m_arrEditorLastPK[keyEditorSBP];
                            }
                            // If the key matches no item, the first item is selected.
                            if (!listView.SelectItemFromKey(strItemKey))
                            {
                                listView.Items[0].Selected = true;
                            }
                        }
                        else
                        {
                            // An empty list opens the child editor on the empty root rowset.
                            OpenChildEditorV(rst.RootRowset, true);
                        }

                        // Restores the context menu cleared above, now that the list has its
                        // definition.
                        listView.ContextMenu = this.TreeView.ContextMenu;

                    }
                }
            }

            /// <summary>
            /// After the base selects an item, records its key under "list tree name,parent key".
            /// This happens only when memorizing is on, the root tab is active and no tab change is
            /// running. Empty item keys and empty parent keys are not stored.
            /// </summary>
            protected override void SelectSBItem()
            {
                frmMain frmKeeper = ((frmEditor)m_editorHolder).MainForm as frmMain;

                base.SelectSBItem();

                if (!m_bTabChanging && frmKeeper.MemorizeSBPosition && IsSBTabRoot)
                {
                    DalteRia.Framework.Window.TreeViewListViewSBEditor.TreeNodeListView selectedNode = this.TreeView.SelectedNode as DalteRia.Framework.Window.TreeViewListViewSBEditor.TreeNodeListView;
                    if (selectedNode != null)
                    {
                        string strItemKey = this.ListviewSB.GetItemKey();

                        if (!string.IsNullOrEmpty(strItemKey))
                        {
                            string strCurrPK = GetPKFromNode(selectedNode);
                            if (!string.IsNullOrEmpty(strCurrPK))
                            {
                                string strKey = string.Concat(selectedNode.SelectionBufferRowsetTreeName, ",", strCurrPK);
                                if (m_arrEditorLastPK.ContainsKey(strKey))
                                {
                                    m_arrEditorLastPK[strKey] = strItemKey;
                                }
                                else
                                {
                                    m_arrEditorLastPK.Add(strKey, strItemKey);
                                }
                            }
                        }
                    }
                }
            }

            void OnDbBeforeReadRowsetTree(object sender, DalteRia.RowsetTreeEventArgs e)
            {
                RowsetTreeDefNode node = e.RowsetTree.RowsetTreeDef.Nodes[0];
                if (node != null)
                {
                    string strWhere;
                    // The panel's Tag keeps the WHERE clause used for the tab being filled: a
                    // search's new tab, selected only after its read, else the selected tab.
                    // CmdManageReportAll reads it back to report on the same rows.
                    TabControlPanelExt panel = (m_tabItemLastCreated ?? SelectedTab).AttachedControl as TabControlPanelExt;

                    strWhere = node.GetSelectSqlWhere();
                    panel.Tag = strWhere;
                }
            }

            void OnDbBeforeReadLine(object sender, RowsetEventArgs e)
            {
            }

            /// <summary>
            /// After the base sets a key field, APPNAME is copied into MODNAME when the definition
            /// has that field, matching the APPNAME to MODNAME rewrite in FillListViewV.
            /// </summary>
            protected override void SetPrimaryKeyFieldV(Rowset rs, string strFldName, string strFldValue)
            {
                base.SetPrimaryKeyFieldV(rs, strFldName, strFldValue);
                if (strFldName == "APPNAME")
                {
                    FieldDef fldDef = rs.RowsetDef.FieldDefs["MODNAME"];
                    if (fldDef != null)
                        fldDef.Value = strFldValue;
                }
            }

            /// <summary>
            /// Cancels the list edit unless the form allows it; when the edit is allowed, the
            /// current key is saved first.
            /// </summary>
            void m_listView_BeforeLabelEdit(object sender, LabelEditEventArgs e)
            {
                e.CancelEdit = !((frmMultiRepEditor)m_editorHolder).CanListItemBeEdited(ListviewSB);

                if (e.CancelEdit)
                {
                    ListView view = sender as ListView;
                    if (view.Items.Count > e.Item)
                        view.Items[e.Item].Text = view.Items[e.Item].Text;
                }
                else
                {
                    SaveCurrentPKey();
                }
            }

            /// <summary>
            /// Collects the values of all primary key fields of the root list's rowset, in field
            /// order. Returns false with an empty list when the list has no rowset, and true
            /// otherwise, even when there are no key fields.
            /// </summary>
            bool GetCurrentPKey(List<string> arrPK)
            {
                bool bSuccess = false;
                arrPK.Clear();
                if (ListviewSB.Rowset != null)
                {
                    foreach (Field fld in ListviewSB.Rowset.Fields)
                    {
                        if (fld.FieldDef.IsPrimaryKey)
                        {
                            arrPK.Add(fld.Value);
                        }
                    }
                    bSuccess = true;
                }

                return bSuccess;
            }

            /// <summary>
            /// Once the list edit box closes, renames the item when a label was typed and the user
            /// confirms, from the old item text to the new label within the editor's current system
            /// and section. On success it commits or rolls back as tree renames do, refreshes the
            /// item and updates all tabs.
            /// </summary>
            void m_listView_AfterLabelEdit(object sender, LabelEditEventArgs e)
            {
                bool bSucess;
                string strErrMsg = string.Empty;

                if (e.Label != null)
                {
                    ListViewRowset userLvRst = ListviewSB;

                    Rowset rs = this.CurrentEditor.RowsetTree.RootRowset;

                    if (SCRenameHelper.ConfirmRename(rs))
                    {
                        DalteRia.Application app = rs.Application;
                        Rowset rstRenamed = userLvRst.Rowset;

                        frmMultiRepEditor frmRepEditor = ((frmRepEditorChild)this.CurrentEditor).RepositoryEditor as frmMultiRepEditor;

                        bSucess = SCRenameHelper.RenameComponent((frmRepEditor.MainForm as frmMain).Security
                           , rs
                            , userLvRst.Items[e.Item].Text
                            , e.Label
                            , rstRenamed
                            , frmRepEditor.CurrentSystemName
                            , frmRepEditor.CurrentSectFullPath,
                             ref strErrMsg);

                        if (!bSucess)
                        {
                            if (!string.IsNullOrEmpty(strErrMsg))
                            {
                                MessageBox.Show((Form)this.CurrentEditor.ParentForm, strErrMsg, app.GetAtomText("txtPrgTitle"));
                            }
                        }
                        else
                        {
                            frmRepEditorChild frpEditorChild = this.CurrentEditor as frmRepEditorChild;
                            if (frpEditorChild != null)
                            {
                                if (frpEditorChild.ModChgLastModifDateB())
                                    app.DataConnection.Commit();
                                else
                                    app.DataConnection.Rollback();
                            }
                            userLvRst.RefreshItemInSelectionBuffer(rstRenamed);
                            UpdateAllTabSB();
                        }
                    }

                    // we set label manually
                    e.CancelEdit = true;
                }
            }

            /// <summary>
            /// A list drag offers both copy and move, and is started from the current child editor.
            /// </summary>
            void m_listView_ItemDrag(object sender, ItemDragEventArgs e)
            {
                DataObject data = CreateSBEditorListviewDragDataObject();
                CurrentEditor.DoDragDrop(data, DragDropEffects.Copy | DragDropEffects.Move);
            }

            /// <summary>
            /// List drag data carries the source list under the DRAG_LISTVIEW format.
            /// </summary>
            DataObject CreateSBEditorListviewDragDataObject()
            {
                DataObject data = new DataObject();
                data.SetData(frmMultiRepEditor.DRAG_LISTVIEW, m_listView);
                return data;
            }

            /// <summary>
            /// A visible root tab first brings the tree back to its node. The base change then runs
            /// with m_bTabChanging set, which finally resets even on exceptions.
            /// </summary>
            protected override void OnAfterSelectedTabChanged(object sender, EventArgs e)
            {
                if (SelectedTab.Visible && IsSBTabRoot)
                {
                   SyncTreeviewWithSB();
                }
                m_bTabChanging = true;
                try
                {
                    base.OnAfterSelectedTabChanged(sender, e);
                }
                finally
                {
                    m_bTabChanging = false;
                }
            }

            /// <summary>
            /// Unhooks this editor's rename and drag handlers from the selected tab's list before
            /// the base closes the tab.
            /// </summary>
            protected override void OnTabItemClose(object sender, DevComponents.DotNetBar.TabStripActionEventArgs e)
            {
                TabItemSB tabSB = SelectedTab as TabItemSB;

                if (tabSB != null)
                {
					tabSB.Listview.BeforeLabelEdit -= new LabelEditEventHandler(m_listView_BeforeLabelEdit);
					tabSB.Listview.AfterLabelEdit -= new LabelEditEventHandler(m_listView_AfterLabelEdit);
					tabSB.Listview.ItemDrag -= new ItemDragEventHandler(m_listView_ItemDrag);
                }
                base.OnTabItemClose(sender, e);
            }
            #endregion

            #region public methods
            /// <summary>
            /// Creates a search tab whose list gets rename and drag handlers, plus version control
            /// when the tree supports it, and marks it pending for the next FillListViewV.
            /// </summary>
            public override TabItemSB CreateSelectionBuffer()
            {
                TabItemSB tabItem = base.CreateSelectionBuffer(false);
                tabItem.Listview.LabelEdit = true;
                tabItem.Listview.BeforeLabelEdit += new LabelEditEventHandler(m_listView_BeforeLabelEdit);
                tabItem.Listview.AfterLabelEdit += new LabelEditEventHandler(m_listView_AfterLabelEdit);
                tabItem.Listview.ItemDrag += new ItemDragEventHandler(m_listView_ItemDrag);

                if(tabItem.RowsetTree is VCSUtil.IVCSSupport)
                    ((VCSUtil.IVCSSupport)tabItem.RowsetTree).AttachVCS(((frmRepEditorChild)this.CurrentEditor).StudioVCS);

                m_tabItemLastCreated = tabItem;
                return tabItem;
            }

            /// <summary>
            /// Maps the current editor type to a node type and asks the tree to select the node for
            /// the list's current key. Returns false when the list has no rowset or the tree
            /// reports no match; editor types without a node type throw in the mapping.
            /// </summary>
            public bool SyncTreeviewWithCurrentItem()
            {
                SCRepTreeView repTV;
                SCRepTreeView.NodeTypeE iNodeType;
                List<string> arrPK;

                arrPK = new List<string>();
                bool bSynchronized = false;

                if (GetCurrentPKey(arrPK))
                {
                    repTV = (SCRepTreeView)this.TreeView;
                    iNodeType = frmMultiRepEditor.GetNodeTypeFromEditorType((frmRepEditorChild.RepEditorChildTypeE)this.CurrentEditor.EditorType);
                    bSynchronized = repTV.SyncTreeviewChildEditor(arrPK, iNodeType);
                }

                return bSynchronized;
            }

            /// <summary>
            /// Explore the tree in order to find a node linked with the object owned by the current tab.
            /// </summary>
            public bool SyncTreeviewWithSB()
            {
                // Returns what RestoreNodeBeforeLastSync reports.
                SCRepTreeView repTV = (SCRepTreeView)this.TreeView;
                bool bSynchronized = repTV.RestoreNodeBeforeLastSync();
                return bSynchronized;
            }

            /// <summary>
            /// Gives each list item the selected tree node's selected image. In version-controlled
            /// rowsets, lines whose MODCODE is 2 use the image half the list's count further on;
            /// for example, with 52 images, index 5 becomes 31. A line that cannot be found (-1)
            /// keeps the base image.
            /// </summary>
            protected override void OnListviewSetItemInfo(object sender, ListViewBase.SetItemInfoEventArgs e)
            {
                // Overwrites the images used by the current node
                if (this.TreeView.SelectedNode != null)
                {
                    ListViewRowset lvRowset = (ListViewRowset)e.Item.ListView;
                    ListViewLineItem item;

                    int iImageIndex = this.TreeView.SelectedNode.SelectedImageIndex;
                    Rowset rowset = lvRowset.Rowset;
                    if(rowset.RowsetTree is VCSUtil.IVCSSupport)
                    {
                        item = e.Item as ListViewLineItem;
                        int iCurrentLine = rowset.LineFromBookmark(item.LineBookmark);
                        if( iCurrentLine != -1 && rowset.Fields["MODCODE"].GetValue(iCurrentLine,false) == "2")
                            iImageIndex += e.Item.ImageList.Images.Count / 2;
                    }
                   
                    e.Item.ImageIndex = iImageIndex;
                }
            }
            #endregion

        }
        #endregion
    }
}
