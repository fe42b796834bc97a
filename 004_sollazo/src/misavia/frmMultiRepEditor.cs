using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Drawing;

using DalteRia;
using DalteRia.Toolkit;
using DevComponents.DotNetBar;

using DalteRia.Toolkit.Window;
using DalteRia.Toolkit.Window.Ext;
using DalteRia.Framework.Window;
using DalteRia.Framework.Window.Ext;
using DalteRia.HtmlReportPreview;


namespace misavia
{
	/// <summary>
	/// Repository editor form built on the multi selection-buffer tree/list base; most of its
	/// behaviour lives in overrides of base hooks and in handlers wired in the constructor and
	/// CreateSCTreeViewSBEditorP.
	/// </summary>
	public class frmMultiRepEditor : frmMultiSBTreeViewListView, ISelectionBufferUI
	{
        /// <summary>
        /// Command keys: each is registered with CmdHolder.AddCmd in InitMenu and bound to its menu
        /// item by AddTrigger under the same key, so a key renamed in one place must be renamed in
        /// the other.
        /// </summary>
        private const string UPDATE_WIZARD = "UpdateWizard";
        private const string NORMALIZATION_WIZARD = "NormalizationWizard";
        private const string DELTA_WIZARD = "DeltaWizard";
        private const string INTEGRITY_WIZARD = "IntegrityWizard";
        private const string TRACE_PANEL = "TracePanel";
        private const string MANAGE_REPORT_SEL = "ManageReportSel";
        private const string MANAGE_REPORT_ALL = "ManageReportAll";
        private const string STUDIO_SETTINGS = "StudioSettings";
        internal const string EDITOR_SETTINGS = "EditorSettings";
        /// <summary>
        /// Data-object formats for drags: drop handlers tell whether a drag came from the list view
        /// or the tree view only by which of these two keys is present.
        /// </summary>
        private const string DRAG_LISTVIEW = "DragListview";
        private const string DRAG_TREEVIEW = "DragTreeview";

        /// <summary>
        /// Win32 activation message and the low-word value of its wParam that means deactivation;
        /// WndProc treats any other low word as an activation.
        /// </summary>
        private const int WM_ACTIVATE = 0x0006;
        private const int WA_INACTIVE = 0;

        /// <summary>
        /// Raised when the window is activated, also when a dialog window closes without activating another window.
        /// </summary>
        public event EventHandler WindowActivated;

        /// <summary>
        /// Repository tree data created and read in the constructor and handed to the base as
        /// RowsetTree; Dispose deletes it, so nothing may use it after disposal.
        /// </summary>
        private RowsetTree m_rstTreeRep;
        private SCRepEditorChildFactory m_editorFactory;
        private System.Windows.Forms.ToolTip m_toolTip;
        /// <summary>
        /// Per-user field configuration loaded from the config directory; EditorFieldConfiguration
        /// returns it and the editor settings dialog edits this same instance.
        /// </summary>
        private FieldConfiguration m_fieldConfiguration;
        /// <summary>
        /// Launcher used only to start the external trace panel when running on Windows XP.
        /// </summary>
        private SQLDPrgLauncher m_execLauncher;
        protected System.Windows.Forms.ImageList imageListRepTreeView16x16;
        private System.ComponentModel.IContainer components;

	    /// <summary>
	    /// Set by WndProc when an activation message arrives and cleared by OnActivated; if it is
	    /// still set once the base has handled the message, WindowActivated is raised and the flag
	    /// is reset.
	    /// </summary>
	    private bool m_bReActivate = false;

		/// <summary>
		/// Runs only the designer setup, so m_rstTreeRep, m_editorFactory, m_fieldConfiguration and
		/// m_execLauncher stay null in an instance built this way.
		/// </summary>
		public frmMultiRepEditor()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

        // Reminder: the constructor is called because of the resource manager: it loads form resources ie top menu.
        public frmMultiRepEditor(frmMain frmFather)
            : base(frmFather, null)
        {
            // Must run first: it creates imageListRepTreeView16x16, which is assigned to the tree
            // view further down.
            InitializeComponent();

            m_execLauncher = new SQLDPrgLauncher(m_app);

            m_toolTip = new System.Windows.Forms.ToolTip(); // TOOLTIP: initial instance for ALL treenode
            // The REPTREE definition describes the whole repository tree; its TREEMOD node is
            // adjusted before any data is read.
            RowsetTreeDef rstDefTreeRep = m_app.RowsetTreeDefs["REPTREE"];

            // The SQL commands are built before the TREEMOD node's select is edited, so the extra
            // condition goes into the generated command and is in effect when ReadFromDb runs
            // below.
            rstDefTreeRep.BuildSqlCommand(true);
            RowsetTreeDefNode nodeDef = rstDefTreeRep.FindNode("TREEMOD");
            // Appends a module-type condition to the existing where clause: a clause W becomes "W
            // AND MODTYPE<>3", so TREEMOD rows with MODTYPE 3 are never read into the tree.
            string strAddWhere = m_app.Tool.GetSqlWhere(nodeDef.SelectSqlCommand) + " AND MODTYPE<>3";
            nodeDef.SelectSqlCommand = m_app.Tool.SetSqlWhere(nodeDef.SelectSqlCommand, strAddWhere);
            // A new RowsetTree instance is added to the definition and filled from the database;
            // this instance is the one deleted in Dispose.
            m_rstTreeRep = rstDefTreeRep.RowsetTrees.Add();
            m_rstTreeRep.ReadFromDb();

            // The tree view takes the application-wide SQL design mode flag, which later decides
            // the macro filter in SetEditorWhereClause and the mode passed to the delta wizard.
            SCRepTreeView treeView = new SCRepTreeView(frmMain.SQLDesignMode);
            treeView.FatherForm = this;
            treeView.Application = m_app;
            treeView.ToolTip = m_toolTip; // TOOLTIP: for all treenode
            treeView.ImageList = imageListRepTreeView16x16;
            treeView.Name = "treeViewRep";

            // Reminder: the base call will size all controls based on client area
            TreeView = treeView;
            // The list view shares the tree's image list so that listView_SetItemInfo can give
            // list items the selected node's image index.
            lvSB.SmallImageList = treeView.ImageList;
            RowsetTree = m_rstTreeRep;
            
            // One configuration file per user in the config directory; for a user named NAME the
            // file is FieldConfiguration_NAME.cfg.
            string strFieldConfigFullPath = Path.Combine(m_app.Tool.GetDir(DirType.D_CONFIG), string.Format("FieldConfiguration_{0}.cfg", m_app.UserName));

            // The main filter is built on the rowset definition of the tree definition's first
            // node.
            MainFilter = new SBFilter(rstDefTreeRep.Nodes[0].RowsetDef, false);
            // The factory receives this form twice, once for each parameter the factory takes
            // besides the application.
            m_editorFactory = new SCRepEditorChildFactory(m_app, this, this);

            m_fieldConfiguration = new FieldConfiguration(m_app, strFieldConfigFullPath);

            // The factory is registered with the base only after it exists; the base then uses it
            // to open child editors for selected items.
            SetEditorFactoryV(m_editorFactory);
            CreateControlTextTranslator("txtfrmRepEditor");

            // Window state is not loaded by the config helper on its own; OnVisibleChanged loads
            // it when the form first becomes visible.
            ConfigHelper.DoNotLoadWindowState = true;

            // The wizard-closing handler is removed again in Dispose; keep both lines together
            // when changing either.
            WizCallback.WizardClosing += OnWizardClosing;

            this.Icon = new System.Drawing.Icon(this.GetType(), "studio.ico");
        }
 
		/// <summary>
		/// Releases resources only on explicit disposal: the tooltip, the repository tree through
		/// Delete, the factory and the wizard subscription; each field is set to null so a second
		/// call skips it.
		/// </summary>
		protected override void Dispose( bool bDisposing )
		{
			if( bDisposing )
			{
				if(m_toolTip != null)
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

				WizCallback.WizardClosing -= OnWizardClosing;

				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(bDisposing);
		}

		protected override void OnClosed(EventArgs e)
		{
            // ConfigHelper is set to null once the window closes, so code that needs it, such as
            // the window-state load in OnVisibleChanged, must run before close.
            ConfigHelper = null;
			base.OnClosed (e);
		}

        /// <summary>
        /// Returns the same instance the editor settings dialog edits, so a caller sees changes
        /// made there.
        /// </summary>
        public FieldConfiguration EditorFieldConfiguration
        {
            get
            {
                    return m_fieldConfiguration;
            }
        }
        /// <summary>
        /// Null when no child editor is current or when the current one is not a frmRepEditorChild.
        /// </summary>
        public frmRepEditorChild CurrentEditor
        {
            get
            {
                return m_baseSBEditor.CurrentEditor as frmRepEditorChild;
            }
        }

		
		/// <summary>
		/// Adds the repository-specific items to the navigation bar and to the File and Tools
		/// menus, registers a command for each, then lets the base finish the menus and adjusts the
		/// Help items.
		/// </summary>
		protected override void InitMenu()
		{
			Bar barNavigate = dotNetBarManagerMain.Bars["barNavigate"]; // don't use MainBar. Control not visible
			Bar barMainBar = MainBar.Bars["mnuMain"];
            ButtonItem mnuFile = (ButtonItem)barMainBar.Items["miFile"];
            ButtonItem mnuTools = (ButtonItem)barMainBar.Items["miTools"];

            // Every caption comes from the control text translator, keyed by item name with the
            // "Text" property, so captions follow the active language.
            string strMiToolsUDA = ((ControlTextTranslatorBase)this.ControlTextTranslator).GetItemText("miToolsUDAEditor", "Text");
            string strMiToolsSec = ((ControlTextTranslatorBase)this.ControlTextTranslator).GetItemText("miToolsSecEditor", "Text");
            string strMiToolsTrace = ((ControlTextTranslatorBase)this.ControlTextTranslator).GetItemText("miToolsTracePanel", "Text");
            string strMiToolsWizards = ((ControlTextTranslatorBase)this.ControlTextTranslator).GetItemText("miToolsWizards", "Text");
            string strMiToolsUpdateWizard = ((ControlTextTranslatorBase)this.ControlTextTranslator).GetItemText("miToolsDBWizard", "Text");
            string strMiToolsNormalizationWizard = ((ControlTextTranslatorBase)this.ControlTextTranslator).GetItemText("miToolsNormalizationWizard", "Text");
            string strMiToolsDeltaWizard = ((ControlTextTranslatorBase)this.ControlTextTranslator).GetItemText("miToolsDeltaWizard", "Text");
            string strMiToolsIntegrityWizard = ((ControlTextTranslatorBase)this.ControlTextTranslator).GetItemText("miToolsIntegrityWizard", "Text");
            string strMiToolsReport = ((ControlTextTranslatorBase)this.ControlTextTranslator).GetItemText("miToolsReport", "Text");
            string strMiToolsReportSel = ((ControlTextTranslatorBase)this.ControlTextTranslator).GetItemText("miToolsReportSel", "Text");
            string strMiToolsReportAll = ((ControlTextTranslatorBase)this.ControlTextTranslator).GetItemText("miToolsReportAll", "Text");
            string strMiToolsSettings = ((ControlTextTranslatorBase)this.ControlTextTranslator).GetItemText("miToolsStudioSettings", "Text");
            string strMiToolsEditorSettings = ((ControlTextTranslatorBase)this.ControlTextTranslator).GetItemText("miToolsEditorSettings", "Text");

            ButtonItem miToolsUDA = new ButtonItem("miToolsUDAEditor", strMiToolsUDA);
            ButtonItem miToolsSec = new ButtonItem("miToolsSecEditor", strMiToolsSec);
            ButtonItem miToolsTrace = new ButtonItem("miToolsTracePanel", strMiToolsTrace);
            ButtonItem miToolsWizards = new ButtonItem("miToolsWizards", strMiToolsWizards);
            ButtonItem miToolsUpdateWizard = new ButtonItem("miToolsDBWizard", strMiToolsUpdateWizard);
            ButtonItem miToolsNormalizationWizard = new ButtonItem("miToolsNormalizationWizard", strMiToolsNormalizationWizard);
            ButtonItem miToolsDeltaWizard = new ButtonItem("miToolsDeltaWizard", strMiToolsDeltaWizard);
            ButtonItem miToolsIntegrityWizard = new ButtonItem("miToolsIntegrityWizard", strMiToolsIntegrityWizard);
            ButtonItem miToolsReport = new ButtonItem("miToolsReport", strMiToolsReport);
            ButtonItem miToolsReportSel = new ButtonItem("miToolsReportSel", strMiToolsReportSel);
            ButtonItem miToolsReportAll = new ButtonItem("miToolsReportAll", strMiToolsReportAll);
            ButtonItem miToolsSettings = new ButtonItem("miToolsStudioSettings", strMiToolsSettings);
            ButtonItem miToolsEditorSettings = new ButtonItem("miToolsEditorSettings", strMiToolsEditorSettings);

            # region Tools

            miToolsUDA.ImageIndex = 1;
            miToolsUDA.DisabledImageIndex = 9;
            miToolsSec.ImageIndex = 49;
            miToolsSec.DisabledImageIndex = 50;
            miToolsTrace.ImageIndex = 57;
            miToolsTrace.Shortcuts.Add(eShortcut.CtrlP);

            miToolsWizards.ImageIndex = 51;
            // BeginGroup draws a separator before the item; every wizard entry sets it, so each
            // wizard sits in its own group.
            miToolsWizards.BeginGroup = true;
            miToolsUpdateWizard.ImageIndex = 55;
            miToolsUpdateWizard.BeginGroup = true;
            miToolsNormalizationWizard.ImageIndex = 54;
            miToolsNormalizationWizard.BeginGroup = true;
            miToolsDeltaWizard.ImageIndex = 56;
            miToolsDeltaWizard.BeginGroup = true;
            miToolsIntegrityWizard.ImageIndex = 53;
            miToolsIntegrityWizard.BeginGroup = true;

            // The UDA and security buttons first go on the navigation bar; new instances with the
            // same names are built below for the Tools menu, each with its own tooltip, rather
            // than reusing the ones already placed on the bar.
            barNavigate.Items.AddRange(new BaseItem[] { miToolsUDA, miToolsSec });

            miToolsUDA = new ButtonItem("miToolsUDAEditor", strMiToolsUDA);
            miToolsUDA.ImageIndex = 1;
            miToolsUDA.DisabledImageIndex = 9;
            miToolsUDA.Tooltip = ((ControlTextTranslatorBase)this.ControlTextTranslator).GetItemText("miToolsDBWizard", "Tooltip");
            miToolsSec = new ButtonItem("miToolsSecEditor", strMiToolsSec);
            miToolsSec.ImageIndex = 49;
            miToolsSec.DisabledImageIndex = 50;
            miToolsSec.Tooltip = ((ControlTextTranslatorBase)this.ControlTextTranslator).GetItemText("miToolsSecEditor", "Tooltip");

            miToolsReport.ImageIndex = 46;
            miToolsReport.BeginGroup = true;
            miToolsReportSel.ImageIndex = 47;
            miToolsReportAll.ImageIndex = 48;

            miToolsSettings.ImageIndex = 52;
            miToolsSettings.BeginGroup = true;

            // The report entry is inserted at position 5 of the File menu, and its two sub-items
            // report either the current selection or all rows of the selection buffer.
            mnuFile.SubItems.Insert(5, miToolsReport);
            miToolsReport.SubItems.AddRange(new BaseItem[] { miToolsReportSel, miToolsReportAll });
            mnuTools.SubItems.AddRange(new BaseItem[] { miToolsUDA, miToolsSec, miToolsTrace, miToolsWizards, miToolsSettings, miToolsEditorSettings});
            miToolsWizards.SubItems.AddRange(new BaseItem[] { miToolsUpdateWizard, miToolsNormalizationWizard, miToolsDeltaWizard, miToolsIntegrityWizard });

            // Each command pairs a key with a handler, and AddTrigger binds the same key to a menu
            // item; a trigger whose key has no registered command would not run anything.
            CmdHolder.AddCmd(TRACE_PANEL, CmdTracePanel);
            m_cmdHolder.AddTrigger(null, TRACE_PANEL, miToolsTrace);
            CmdHolder.AddCmd(UPDATE_WIZARD, CmdUpdateWizard);
            m_cmdHolder.AddTrigger(null, UPDATE_WIZARD, miToolsUpdateWizard);
            CmdHolder.AddCmd(NORMALIZATION_WIZARD, CmdNormalizationWizard);
            m_cmdHolder.AddTrigger(null, NORMALIZATION_WIZARD, miToolsNormalizationWizard);
            CmdHolder.AddCmd(DELTA_WIZARD, CmdDeltaWizard);
            m_cmdHolder.AddTrigger(null, DELTA_WIZARD, miToolsDeltaWizard);
            CmdHolder.AddCmd(INTEGRITY_WIZARD, CmdIntegrityWizard);
            m_cmdHolder.AddTrigger(null, INTEGRITY_WIZARD, miToolsIntegrityWizard);
            CmdHolder.AddCmd(MANAGE_REPORT_SEL, CmdManageReportSel);
            m_cmdHolder.AddTrigger(null, MANAGE_REPORT_SEL, miToolsReportSel);
            CmdHolder.AddCmd(MANAGE_REPORT_ALL, CmdManageReportAll);
            m_cmdHolder.AddTrigger(null, MANAGE_REPORT_ALL, miToolsReportAll);
            CmdHolder.AddCmd(STUDIO_SETTINGS, CmdStudioSettings);
            m_cmdHolder.AddTrigger(null, STUDIO_SETTINGS, miToolsSettings);
            CmdHolder.AddCmd(EDITOR_SETTINGS, CmdEditorSettings);
            m_cmdHolder.AddTrigger(null, EDITOR_SETTINGS, miToolsEditorSettings);


            # endregion
			// The base menu setup runs after the custom items are in place; the Help items are
			// looked up on the main bar only afterwards.
			base.InitMenu();

            ButtonItem miHelp = (ButtonItem)barMainBar.Items["miHelp"];
            ButtonItem miHelpContent = (ButtonItem)miHelp.SubItems["miHelpContent"];
			// Help content is hidden, and About is rebound to this form's own handler.
			miHelpContent.Visible = false;
			ButtonItem miHelpAbout = (ButtonItem)miHelp.SubItems["miHelpAbout"];
			CmdHolder.AddCmd("HelpAbout", CmdHelpAboutClick);
			m_cmdHolder.AddTrigger(null, "HelpAbout", miHelpAbout);
		}

	    /// <summary>
	    /// Replaces the hierarchy tags in each search method item's text and tooltip, according to
	    /// UseOldHierarchy, before the base adds the item to the menu.
	    /// </summary>
	    protected override void OnBeforeAddSearchMethodMenuItem(ButtonItem item)
	    {
            item.Text = HierarchyTranslator.ReplaceTagByDescription(item.Text, frmMain.UseOldHierarchy);
            item.Tooltip = HierarchyTranslator.ReplaceTagByDescription(item.Tooltip, frmMain.UseOldHierarchy);
            base.OnBeforeAddSearchMethodMenuItem(item);
	    }

	    /// <summary>
	    /// When the form is shown it selects the first root node, so that selection-dependent
	    /// members such as CurrentSystemName have a node, and then loads the saved window state.
	    /// </summary>
	    protected override void OnVisibleChanged(EventArgs e)
	    {
            if(this.Visible)
            {
                if(TreeView.Nodes.Count > 0)
                {
                    TreeView.SelectedNode = TreeView.Nodes[0];
                }

                ConfigHelper.LoadFormWindowState(this);
            }
	        base.OnVisibleChanged (e);
	    }

        /// <summary>
        /// Runs only if CloseRow succeeds; the wizard gets the window handle as a 64-bit value and
        /// the current system and section, and the form is refreshed after the call returns.
        /// </summary>
        private void CmdUpdateWizard()
		{
			if(CloseRow())
			{
				WizCallback.CallWizardF(Handle.ToInt64(), CurrentSystemName, CurrentSectFullPath);
				FormRefresh();
			}
		}

        /// <summary>
        /// Windows XP reports NT platform version 5.1, so only major 5 with minor 1 returns true;
        /// for example 6.1 and 5.2 both give false.
        /// </summary>
        bool IsWindowsXP()
        {
            bool bIsWindowsXP;
            OperatingSystem os = Environment.OSVersion;
            bIsWindowsXP = os.Platform == PlatformID.Win32NT && os.Version.Major == 5 && os.Version.Minor == 1;
            return bIsWindowsXP;
        }


        /// <summary>
        /// On XP the trace panel runs as a separate program; on other systems it is an in-process
        /// window owned by this form, and an existing one is brought to the front instead of
        /// opening a second.
        /// </summary>
        private void CmdTracePanel()
		{
			if (IsWindowsXP())
			{
				string strPathExec;
                string exeFilename = "sdpaneld.exe";
				// The external panel gets "/sqld" only in SQL design mode; otherwise it gets an
				// empty argument string.
				string strSqlDOption = frmMain.SQLDesignMode ? "/sqld" : string.Empty;
				string currDir = Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);
				// The executable is looked up three directories above the one holding the running
				// program; for a program in X\a\b\c the path resolves to X\sdpaneld.exe.
				strPathExec = string.Format(@"{0}\..\..\..\{1}", currDir, exeFilename);
				m_execLauncher.LaunchExec(strPathExec, strSqlDOption, false);
			}
			else
			{
				if (!SCUtil.BringToFrontWindow(this, typeof(frmTracePanel)))
				{
					frmTracePanel frmTrace = new frmTracePanel(m_app);
					frmTrace.Owner = this;
					frmTrace.Show(this);
				}
			}
		}

		/// <summary>
		/// Wizard-closing callback: when the closing wizard reports selected tables, it asks
		/// whether to normalize them and, on Yes, starts the normalization wizard with the same
		/// system, section, schema, tables and connection.
		/// </summary>
		private void OnWizardClosing(string strSysName, string strSectFullPath 
			, string strDbSchema, string strSelectedTables, DalteRia.Connection DBConnection)
		{
			// launch normalization wizard in case of creation of new components
			if(!string.IsNullOrEmpty(strSelectedTables) && strSelectedTables.Length > 0)
			{				
				DialogResult answer = MessageBox.Show
					(m_app.GetAtomText("lblAskToNormalize", AtomType.Text)
					,m_app.GetAtomText("txtPrgTitle", AtomType.Text)
					,MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				
				if (answer == DialogResult.Yes)
				{
                    LaunchNormalizationWizard(strSysName, strSectFullPath, strDbSchema, strSelectedTables, DBConnection);
				}
			}
		}

		/// <summary>
		/// Requires CloseRow to succeed. With no current section, the root path "$ROOT." is used;
		/// the table owner is null and the table list empty; the connection comes from the current
		/// child editor, which must be a frmRepEditorChild or the cast throws.
		/// </summary>
		private void CmdNormalizationWizard()
		{
			if(CloseRow())
			{
                string strSectFullPath = CurrentSectFullPath;
                LaunchNormalizationWizard(CurrentSystemName, string.IsNullOrEmpty(strSectFullPath) ? "$ROOT." : strSectFullPath, null, "",
                    ((frmRepEditorChild) m_baseSBEditor.CurrentEditor).DataConnection);
				FormRefresh();
			}
		}

        /// <summary>
        /// Opens the delta forms with the application's connection and user names, passing the
        /// tree's SQL design mode; unlike the update and normalization wizards, it doesn't refresh
        /// the form afterwards.
        /// </summary>
        private void CmdDeltaWizard()
        {
            if(CloseRow())
            {
                misavia.Delta.DeltaFormsManager.ShowDelta(this, m_app.ConnectionName, m_app.UserName, "", null, null, null, null, ((SCRepTreeView)(object)TreeView).SQLDesignMode);
            }
        }

		/// <summary>
		/// Reuses an open integrity results window if there is one; otherwise runs a check for the
		/// current system, and the check object is disposed as soon as LaunchIntegrityCheck
		/// returns.
		/// </summary>
		public void CmdIntegrityWizard()
		{
            if (!SCUtil.BringToFrontWindow(this, typeof(IntegrityTool.frmIntegrityResults)))
            {
                using (var inte = new IntegrityTool.IntegrityCheck(this, m_app, CurrentSystemName))
                {
                    inte.LaunchIntegrityCheck();
                }
            }
		}

		/// <summary>
		/// Every launch uses the same fixed values for the section prefix (empty), the field prefix
		/// ("%") and the step prompt (0); only system, section, tables, owner and connection vary.
		/// </summary>
		private void LaunchNormalizationWizard(string strSystemName, string strSectFullPath, string strDBTableOwnerName, string strRepTableNames, DalteRia.Connection connDb)
		{
			string strSectionPrefix = "" ;
			string strFieldPrefix = "%" ;
			int iStepPrompt = 0 ;
			Normalization.frmNormWiz.Show(this, m_app, strSystemName, strSectFullPath,strSectionPrefix, strFieldPrefix,strRepTableNames, strDBTableOwnerName,iStepPrompt, connDb);
		}

		/// <summary>
		/// Reports on the current child editor's rowset tree as it is now loaded.
		/// </summary>
		private void CmdManageReportSel()
		{
			GenerateReport(m_baseSBEditor.CurrentEditor.RowsetTree);
		}

		/// <summary>
		/// Reports on every row matching the selection buffer's where clause by reading them into a
		/// temporary rowset tree on the same definition, then restores the selection-buffer state.
		/// </summary>
		private void CmdManageReportAll()
		{
			frmSBChildEditor frmBSBE  = m_baseSBEditor.CurrentEditor;
			Rowset rsCurSB = frmBSBE.RowsetTree.RootRowset;
			Rowset rsSB = frmBSBE.RowsetTreeDefFramework.SelectionBufferRowset;

			// The active rowset is saved first because reading a second tree on the same
			// definition changes it; RestoreActiveRowset at the end depends on this save.
			rsCurSB.RowsetDef.SaveActiveRowset();
			// The selection buffer's current where clause is captured so it can be applied to the
			// temporary read and written back afterwards.
			string strCurWhere = rsSB.RowsetTreeDefNode.GetSelectSqlWhere();

			RowsetTreeDef rstDef = frmBSBE.RowsetTree.RowsetTreeDef;
			RowsetTreeDefNode node = rstDef.Nodes[0];
			// The temporary tree is disposed when the block ends, whether or not the report was
			// produced.
			using (RowsetTree rst = rstDef.RowsetTrees.Add())
			{
				rst.RootRowset.Select(true, false);
				node.SetSelectSqlWhere(strCurWhere);
				// The report is produced only when ReadFromDb returns 0; any other result skips it
				// without a message.
				if(rst.ReadFromDb() == 0)
				{
					GenerateReport(rst);
				}
			}
			// The where clause is put back on the selection buffer's node, the active rowset
			// restored and the current rowset reselected, leaving the editor as it was before the
			// report.
			rsSB.RowsetTreeDefNode.SetSelectSqlWhere(strCurWhere);
			rsCurSB.RowsetDef.RestoreActiveRowset(true);
			rsCurSB.Select(true, true);
		}

		/// <summary>
		/// Shows the studio settings dialog modally over this form and disposes it on return.
		/// </summary>
		private void CmdStudioSettings()
		{
			using(frmSettings theSettings = new frmSettings(m_app, (frmMain)MainForm))
			{
				theSettings.ShowDialog(this);
			}
		}

		/// <summary>
		/// The dialog edits m_fieldConfiguration using the current child editor's rowset tree
		/// handler, so a child editor must be current.
		/// </summary>
		private void CmdEditorSettings()
		{
            using (frmFieldConfigurationUI dialog = new frmFieldConfigurationUI(m_fieldConfiguration, m_baseSBEditor.CurrentEditor.RowsetTreeDefFramework))
			{
				dialog.ShowDialog(this);
			}
		}

		public virtual void CmdHelpAboutClick()
		{
			SCUtil.ShowAboutBox(this, m_app);
		}


		/// <summary>
		/// Maps each listed editor type to its tree node type, the reverse of
		/// GetEditorTypeFromNodeTypeE; any editor type not listed, such as RE_SYSTEM or RE_NONE,
		/// throws, so callers must only pass types that have a node type.
		/// </summary>
		static private SCRepTreeView.NodeTypeE GetNodeTypeFromEditorType(frmRepEditorChild.RepEditorChildTypeE eEditorType)
		{
			switch(eEditorType)
			{
				case frmRepEditorChild.RepEditorChildTypeE.RE_ROWSETTREE:
					return SCRepTreeView.NodeTypeE.ROWSETTREE;
				case frmRepEditorChild.RepEditorChildTypeE.RE_COLUMN:
					return SCRepTreeView.NodeTypeE.COLUMN;
				case frmRepEditorChild.RepEditorChildTypeE.RE_ERROR:
					return SCRepTreeView.NodeTypeE.ERROR;
				case frmRepEditorChild.RepEditorChildTypeE.RE_FIELD:
					return SCRepTreeView.NodeTypeE.FIELD;
				case frmRepEditorChild.RepEditorChildTypeE.RE_ROWSET:
					return SCRepTreeView.NodeTypeE.ROWSET;
				case frmRepEditorChild.RepEditorChildTypeE.RE_FORM:
					return SCRepTreeView.NodeTypeE.FORM;
				case frmRepEditorChild.RepEditorChildTypeE.RE_HTMLFILE:
					return SCRepTreeView.NodeTypeE.HTMLFILES;
				case frmRepEditorChild.RepEditorChildTypeE.RE_MESSAGE:
					return SCRepTreeView.NodeTypeE.MESSAGE;
				case frmRepEditorChild.RepEditorChildTypeE.RE_SQL:
					return SCRepTreeView.NodeTypeE.SQL;
				case frmRepEditorChild.RepEditorChildTypeE.RE_TABLE:
					return SCRepTreeView.NodeTypeE.TABLE;
				case frmRepEditorChild.RepEditorChildTypeE.RE_SCRIPT:
					return SCRepTreeView.NodeTypeE.SCRIPT;
				case frmRepEditorChild.RepEditorChildTypeE.RE_METASCRIPT:
					return SCRepTreeView.NodeTypeE.METASCRIPT;
				case frmRepEditorChild.RepEditorChildTypeE.RE_BLOB:
					return SCRepTreeView.NodeTypeE.BLOB;
				case frmRepEditorChild.RepEditorChildTypeE.RE_ACTION:
					return SCRepTreeView.NodeTypeE.ACTION;
				case frmRepEditorChild.RepEditorChildTypeE.RE_MENUITEM:
					return SCRepTreeView.NodeTypeE.MENUITEM;
				case frmRepEditorChild.RepEditorChildTypeE.RE_CHAINING:
					return SCRepTreeView.NodeTypeE.CHAINING;
				case frmRepEditorChild.RepEditorChildTypeE.RE_MACRO:
					return SCRepTreeView.NodeTypeE.MACRO;
				default:
					throw new Exception(string.Format("Unable to match a node type with the this editor type: {0:G}", eEditorType));
			}
		}

		/// <summary>
		/// Inverse of GetNodeTypeFromEditorType; unlike it, an unmatched node type yields RE_NONE
		/// instead of throwing, which DragOver relies on when comparing with the current editor
		/// type.
		/// </summary>
		static private frmRepEditorChild.RepEditorChildTypeE GetEditorTypeFromNodeTypeE(SCRepTreeView.NodeTypeE eNodeType)
		{
			switch(eNodeType)
			{
				case SCRepTreeView.NodeTypeE.ROWSETTREE:
					return frmRepEditorChild.RepEditorChildTypeE.RE_ROWSETTREE;
				case SCRepTreeView.NodeTypeE.COLUMN:
					return frmRepEditorChild.RepEditorChildTypeE.RE_COLUMN;
				case SCRepTreeView.NodeTypeE.ERROR:
					return frmRepEditorChild.RepEditorChildTypeE.RE_ERROR;
				case SCRepTreeView.NodeTypeE.FIELD:
					return frmRepEditorChild.RepEditorChildTypeE.RE_FIELD;
				case SCRepTreeView.NodeTypeE.ROWSET:
					return frmRepEditorChild.RepEditorChildTypeE.RE_ROWSET;
				case SCRepTreeView.NodeTypeE.FORM:
					return frmRepEditorChild.RepEditorChildTypeE.RE_FORM;
				case SCRepTreeView.NodeTypeE.HTMLFILES:
					return frmRepEditorChild.RepEditorChildTypeE.RE_HTMLFILE;
				case SCRepTreeView.NodeTypeE.MESSAGE:
					return frmRepEditorChild.RepEditorChildTypeE.RE_MESSAGE;
				case SCRepTreeView.NodeTypeE.SQL:
					return frmRepEditorChild.RepEditorChildTypeE.RE_SQL;
				case SCRepTreeView.NodeTypeE.TABLE:
					return frmRepEditorChild.RepEditorChildTypeE.RE_TABLE;
				case SCRepTreeView.NodeTypeE.SCRIPT:
					return frmRepEditorChild.RepEditorChildTypeE.RE_SCRIPT;
				case SCRepTreeView.NodeTypeE.METASCRIPT:
					return frmRepEditorChild.RepEditorChildTypeE.RE_METASCRIPT;
				case SCRepTreeView.NodeTypeE.BLOB:
					return frmRepEditorChild.RepEditorChildTypeE.RE_BLOB;
				case SCRepTreeView.NodeTypeE.ACTION:
					return frmRepEditorChild.RepEditorChildTypeE.RE_ACTION;
				case SCRepTreeView.NodeTypeE.MENUITEM:
					return frmRepEditorChild.RepEditorChildTypeE.RE_MENUITEM;
				case SCRepTreeView.NodeTypeE.CHAINING:
					return frmRepEditorChild.RepEditorChildTypeE.RE_CHAINING;
				case SCRepTreeView.NodeTypeE.MACRO:
					return frmRepEditorChild.RepEditorChildTypeE.RE_MACRO;
				default:
					return frmRepEditorChild.RepEditorChildTypeE.RE_NONE;
			}
		}

		/// <summary>
		/// Delegates to the factory's static mapping so the form and the factory always give the
		/// same editor type for a rowset definition name.
		/// </summary>
		public override int GetEditorTypeFromRowsetDefNameI(string strRowsetName)
		{
			return SCRepEditorChildFactory.GetRepEditorTypeFromRowsetName(strRowsetName);
		}

		/// <summary>
		/// Reads the system name from the TREESYS field definition, which holds the current row's
		/// values; with no selected node it returns an empty string.
		/// </summary>
		public string CurrentSystemName
		{
			get
			{
                return TreeView.SelectedNode != null ? m_app.FieldDef("TREESYS", "APPSYSTNAME").Value : "";
			}
		}

        /// <summary>
        /// Empty when nothing is selected or when the selected node belongs to a TREESYS rowset (a
        /// system has no section); otherwise the current TREESECT row's full path.
        /// </summary>
        public string CurrentSectFullPath
        {
            get
            {
                string strResult = "";
                if (TreeView.SelectedNode != null)
                {
                    TreeNodeRowset node = TreeView.SelectedNode as TreeNodeRowset;
                    if (node == null || node.Rowset.RowsetDef.Name != "TREESYS")
                    {
                        strResult = m_app.FieldDef("TREESECT", "SECTFULLPATH").Value;
                    }
                }
                return strResult;
            }
        }

        /// <summary>
        /// CurrentModuleName : return current module name.
        /// Used to extract images on system apply.
        /// </summary>
        public string CurrentModuleName
        {
            // Uses the selected node, or its parent when only the parent is a rowset node; the
            // name comes from APPNAME for a TREEPRG node and MODNAME for a TREEMOD node, and any
            // other case gives an empty string.
            get
            {
                string strResult = "";
                FieldDef fldDefModName = null;
                TreeNodeRowset rowsetNode = null;

                if (TreeView.SelectedNode is TreeNodeRowset)
                {
                    rowsetNode = TreeView.SelectedNode as TreeNodeRowset;
                }
                else if (TreeView.SelectedNode != null && TreeView.SelectedNode.Parent is TreeNodeRowset)
                {
                    rowsetNode = TreeView.SelectedNode.Parent as TreeNodeRowset;
                }
                if (rowsetNode != null)
                {
                    string strRstDefName = rowsetNode.Rowset.RowsetDef.Name;
                    if (strRstDefName == "TREEPRG")
                    {
                        fldDefModName = m_app.FieldDef("TREEPRG", "APPNAME");
                    }
                    else if (strRstDefName == "TREEMOD")
                    {
                        fldDefModName = m_app.FieldDef("TREEMOD", "MODNAME");
                    }

                    if (fldDefModName != null)
                    {
                        strResult = fldDefModName.Value;
                    }
                }
                return strResult;
            }
        }

        /// <summary>
        /// CurrentModuleType : return current module type.
        /// Used to extract images on system apply.
        /// </summary>
        public RepModule.ModuleTypeE CurrentModuleType
        {
            // Starts as System and changes only for program and module nodes, found the same way
            // as in CurrentModuleName.
            get
            {
                RepModule.ModuleTypeE eModuleType = RepModule.ModuleTypeE.System;
                TreeNodeRowset rowsetNode = null;

                if (TreeView.SelectedNode is TreeNodeRowset)
                {
                    rowsetNode = TreeView.SelectedNode as TreeNodeRowset;
                }
                else if (TreeView.SelectedNode != null && TreeView.SelectedNode.Parent is TreeNodeRowset)
                {
                    rowsetNode = TreeView.SelectedNode.Parent as TreeNodeRowset;
                }
                if (rowsetNode != null)
                {
                    // module type is known only for TreeNode on rootrowset of TREEPRG and TREEMOD rowsets.
                    string strRstDefName = rowsetNode.Rowset.RowsetDef.Name;
                    if (strRstDefName == "TREEPRG")
                    {
                        eModuleType = RepModule.ModuleTypeE.Private;
                    }
                    else if (strRstDefName == "TREEMOD")
                    {
                        // MODTYPE values "1" and "2" map to Global and Public; any other TREEMOD
                        // value leaves System, for example "4" returns System.
                        const string GLOBAL = "1";
                        const string PUBLIC = "2";
                        string strMODTYPE = m_app.FieldDef("TREEMOD", "MODTYPE").Value;
                        if (strMODTYPE == GLOBAL)
                        {
                            eModuleType = RepModule.ModuleTypeE.Global;
                        }
                        else if (strMODTYPE == PUBLIC)
                        {
                            eModuleType = RepModule.ModuleTypeE.Public;
                        }
                    }
                }
                return eModuleType;
            }
        }

		/// <summary>
		/// Uses the tree view's SQL design mode; the static overload lets other code apply the same
		/// rules without an instance.
		/// </summary>
		protected void SetEditorWhereClause(string strRowsetTreeName, ref string strWhereClause)
		{
            SetEditorWhereClause(strRowsetTreeName, ref strWhereClause, ((SCRepTreeView)(object)TreeView).SQLDesignMode);
		}

        /// <summary>
        /// Appends one extra condition chosen by the list view rowset tree name; for example "X=1"
        /// with LISTVIEWSQL becomes "X=1 AND STRTYPE=1". Names not listed leave the clause
        /// unchanged.
        /// </summary>
        internal static void SetEditorWhereClause(string strRowsetTreeName, ref string strWhereClause, bool bSQLDesignMode)
		{
			switch(strRowsetTreeName)
			{
				case "LISTVIEWHTMLFILE":
                    strWhereClause += " AND HTMLFILENAMEUC <> '$GLOBAL'";
					break;
				case "LISTVIEWSQL":
					strWhereClause += " AND STRTYPE=1";
					break;
				case "LISTVIEWMESSAGE":
					strWhereClause += " AND STRTYPE=3";
					break;
				case "LISTVIEWERROR":
					strWhereClause += " AND STRTYPE=2";
					break;
				case "LISTVIEWSCRIPT":
					strWhereClause += " AND STRTYPE=4";
					break;
				case "LISTVIEWMSCRIPT":
					strWhereClause += " AND STRTYPE=5";
					break;
				case "LISTVIEWMACRO":
                    // For macros the design mode chooses between rows with no CARDNAME and rows
                    // with one, so the two modes show disjoint macro sets.
                    if (bSQLDesignMode)
                        strWhereClause += " AND CARDNAME IS NULL";
                    else
					    strWhereClause += " AND CARDNAME IS NOT NULL";
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// Allowed only on list-view nodes, only if the base allows it and only if the user may
		/// update the application's current program at the root section "$ROOT.".
		/// </summary>
		protected override bool IsMacroManipulationAllowed()
		{
			bool bResult = false;

			TreeViewListViewSBEditor.TreeNodeListView node = TreeView.SelectedNode as TreeViewListViewSBEditor.TreeNodeListView;
			if(node == null)
			{
				bResult = false;
			}
			else
			{
				bResult = base.IsMacroManipulationAllowed();
				if(bResult)
				{
                    sdProtec.Security security = ((frmMain)MainForm).Security;
                    bResult = security.CanUpdatePrg(m_app.SystemName, "$ROOT.", m_app.ProgramName);
				}
			}
			return bResult;
		}

        /// <summary>
        /// Applies the same per-list-view conditions to search methods, so a search never returns
        /// rows the list view itself would exclude.
        /// </summary>
        protected override void OnBeforeSearchMethodExecute(ISearchMethod method, BeforeExecuteEventArgs e)
        {
            SetEditorWhereClause(e.RowsetTree.RowsetTreeDef.Name, ref e.SqlWhereClause);
        }

		/// <summary>
		/// Fills every APPSYSTNAME argument with the current system without asking; only if some
		/// other argument exists does the base collect values, for example arguments APPSYSTNAME
		/// and MODNAME still go to the base. With no other arguments it returns true.
		/// </summary>
		protected override bool GetSearchMethodArgsValues(ISearchMethod searchMethod)
		{
			bool bResult = false;
			SearchMacro macro = searchMethod as SearchMacro;
			bool bUseBase = false;
			// check if values has been already checked by condition macro
			foreach(MacroArg arg in macro.Macro.Arguments)
			{
				string strFldName = arg.FieldDef.Name;

                // The name comparison ignores case, so "appsystname" is matched as well.
                if (string.Compare(strFldName, "APPSYSTNAME", true) == 0)
				{
					arg.FieldDef.Value = CurrentSystemName;
				}
				else
                {
                    bUseBase = true;
				}
			}
			// the checking will be done by the base class
			if(bUseBase)
			{
				bResult = base.GetSearchMethodArgsValues(searchMethod);
			}
			else
			{
				bResult = true;
			}
			return bResult;
		}

		/// <summary>
		/// Null when the tree view is not an SCRepTreeView.
		/// </summary>
		public SCRepTreeView RepTreeView
		{
			get
			{
				return TreeView as SCRepTreeView;
			}
		}

		/// <summary>
		/// Hooks the tree view's label editing, selection and drag events to this form and the list
		/// view's item info event, then returns the nested editor that drives the list view and
		/// selection-buffer tabs.
		/// </summary>
		protected override TreeViewSBEditor CreateSCTreeViewSBEditorP(ITopSBEditor editorHolder, TreeViewRowsetTree treeView, RowsetTree rst)
		{
			// drag and drop setting
			TreeView.LabelEdit = true;
			TreeView.AllowDrop = true;
			TreeView.AfterSelect += new TreeViewEventHandler(AfterNodeSelected);
			TreeView.BeforeLabelEdit += new NodeLabelEditEventHandler(TreeView_BeforeLabelEdit);
            TreeView.AfterLabelEdit += new NodeLabelEditEventHandler(TreeView_AfterLabelEdit);
			TreeView.DragEnter += new DragEventHandler(TreeView_DragEnter);
			TreeView.DragOver += new DragEventHandler(TreeView_DragOver);
			TreeView.ItemDrag += new ItemDragEventHandler(TreeView_ItemDrag);
			TreeView.DragDrop += new DragEventHandler(TreeView_DragDrop);
            RepTreeView.AfterDragEvent += new EventHandler<DragEventArgs>(TreeView_AfterDragEvent);

            // listview SetItemInfo event to set image
            lvSB.SetItemInfo += listView_SetItemInfo;

			return new SCRepTreeViewListViewSBEditor(editorHolder, treeView, rst, lvSB, tabCtrlMultiSB, m_configHelper);
		}

        /// <summary>
        /// Picks the XSL resource name from the current editor type and marks some types as meta
        /// reports; a type with no case here leaves the name empty and no report is generated.
        /// </summary>
        private void GenerateReport(RowsetTree rst)
		{
			string strXslResource = "";
			bool bIsMetaReport = false;

			frmRepEditorChild.RepEditorChildTypeE eEditorType = (frmRepEditorChild.RepEditorChildTypeE)m_baseSBEditor.CurrentEditor.EditorType;
			switch(eEditorType)
			{
				case frmRepEditorChild.RepEditorChildTypeE.RE_SYSTEM:
					strXslResource = "xslReportSystem";
					break;
				case frmRepEditorChild.RepEditorChildTypeE.RE_SECTION:
					strXslResource = "xslReportSection";
					break;
				case frmRepEditorChild.RepEditorChildTypeE.RE_TABLE:
					strXslResource = "xslReportTable";
					bIsMetaReport = true;
					break;
				case frmRepEditorChild.RepEditorChildTypeE.RE_COLUMN:
					strXslResource = "xslReportColumn";
					break;
				case frmRepEditorChild.RepEditorChildTypeE.RE_FIELD:
					strXslResource = "xslReportField";
					bIsMetaReport = true;
					break;
				case frmRepEditorChild.RepEditorChildTypeE.RE_PROGRAM:
					strXslResource = "xslReportProgram";
					bIsMetaReport = true;
					break;
				case frmRepEditorChild.RepEditorChildTypeE.RE_MODULE:
					strXslResource = "xslReportModule";
					bIsMetaReport = true;
					break;
				case frmRepEditorChild.RepEditorChildTypeE.RE_ROWSET:
					strXslResource = "xslReportGroup";
					bIsMetaReport = true;
					break;
				case frmRepEditorChild.RepEditorChildTypeE.RE_FORM:
					strXslResource = "xslReportForm";
					bIsMetaReport = true;
					break;
				case frmRepEditorChild.RepEditorChildTypeE.RE_ROWSETTREE:
					strXslResource = "xslReportCard";
					bIsMetaReport = true;
					break;
				case frmRepEditorChild.RepEditorChildTypeE.RE_SQL:
					strXslResource = "xslReportSQL";
					break;
				case frmRepEditorChild.RepEditorChildTypeE.RE_MESSAGE:
					strXslResource = "xslReportMessage";
					bIsMetaReport = true;
					break;
				case frmRepEditorChild.RepEditorChildTypeE.RE_ERROR:
					strXslResource = "xslReportErrMessage";
					bIsMetaReport = true;
					break;
				case frmRepEditorChild.RepEditorChildTypeE.RE_HTMLFILE:
					strXslResource = "xslReportHtmlEditor";
					bIsMetaReport = true;
					break;
				case frmRepEditorChild.RepEditorChildTypeE.RE_CHAINING:
					strXslResource = "xslReportChaining";
					bIsMetaReport = true;
					break;
				case frmRepEditorChild.RepEditorChildTypeE.RE_SCRIPT:
					strXslResource = "xslReportScript";
					break;
				case frmRepEditorChild.RepEditorChildTypeE.RE_METASCRIPT:
					strXslResource = "xslReportMetaScript";
					break;
				case frmRepEditorChild.RepEditorChildTypeE.RE_BLOB:
					strXslResource = "xslReportBlob";
					break;
				case frmRepEditorChild.RepEditorChildTypeE.RE_ACTION:
					strXslResource = "xslReportAction";
					bIsMetaReport = true;
					break;
				case frmRepEditorChild.RepEditorChildTypeE.RE_MENUITEM:
					strXslResource = "xslReportMenuItem";
					bIsMetaReport = true;
					break;
				case frmRepEditorChild.RepEditorChildTypeE.RE_MACRO:
					strXslResource = "xslReportMacro";
					bIsMetaReport = true;
					break;
			}

			// Only the atom named by the resource is translated for the hierarchy tags; the
			// generator then writes an HTML file whose name is handed to the preview window.
			if(strXslResource != string.Empty)
			{
				// unexplained crash on app.DoEvents() at the first time we display wait cursor (mouse cursor image in vista)
				System.Windows.Forms.Application.DoEvents();
				Cursor.Current = Cursors.WaitCursor;

				// generate html report file ( process is a little slow )
				GenXSLReport gen = new GenXSLReport();
				string strFilename = gen.GenerateHTMLReport(rst, HierarchyTranslator.ReplaceTagByDescription(m_app.GetAtomText(strXslResource,AtomType.Text),frmMain.UseOldHierarchy), bIsMetaReport);

				Cursor.Current = Cursors.Default;

				// preview html report file in embedded window using webbrowser control
				frmHtmlReportPreview reportForm = new frmHtmlReportPreview(m_app, strFilename);

				// display resulting report

				reportForm.Show();
			}
		}

		/// <summary>
		/// Wired in InitializeComponent; only DotNetBar tooltips get the dock tooltip text, and
		/// other senders are left unchanged.
		/// </summary>
		private void dotNetBarManagerMainToolTipShowing(object sender, EventArgs e)
		{
            if (sender is DevComponents.DotNetBar.ToolTip)
			{
                var tooltip = sender as DevComponents.DotNetBar.ToolTip;
                tooltip.Text = m_app.GetAtomText("txtDockToolTip", AtomType.Text);
			}
		}

		#region treeview application custom behaviour
		/// <summary>
		/// Extends the base context menu with Rename at index 3 and a separator plus Synchronize at
		/// indexes 12 and 13; the items are named so that the popup handler and
		/// OnSelectedTabChanged can find them by key.
		/// </summary>
		protected override ContextMenu BuildContextMenuP()
		{
			ContextMenu contextMenuAppTreeView = base.BuildContextMenuP();
			MenuItem itemRename = new MenuItem(((ControlTextTranslatorBase)this.ControlTextTranslator).GetItemText("ItemRename", "Text"), new EventHandler(OnContextMenu_Rename), Shortcut.F2);
			itemRename.Name = "ItemRename";

            MenuItem separator1 = new MenuItem("-");
            separator1.Name = "SepSynchronize";

            MenuItem itemSyncInSB = new MenuItem(((ControlTextTranslatorBase)this.ControlTextTranslator).GetItemText("ItemSynchronize", "Text"), new EventHandler(OnContextMenu_SyncItem));
			// Synchronize starts disabled; OnSelectedTabChanged enables it when a selection-buffer
			// tab becomes current.
			itemSyncInSB.Enabled = false;
            itemSyncInSB.Name = "ItemSynchronize";

			contextMenuAppTreeView.MenuItems.Add(3, itemRename);
            contextMenuAppTreeView.MenuItems.Add(12, separator1);
            contextMenuAppTreeView.MenuItems.Add(13, itemSyncInSB);
			contextMenuAppTreeView.Popup += new EventHandler(OnContextMenu_Popup);
			
			return contextMenuAppTreeView;
		}

		/// <summary>
		/// True only when the handler allows updates, pending changes are saved, the list view has
		/// a rowset definition and a selected item, and the rename helper accepts that item for the
		/// user's rights.
		/// </summary>
		public bool CanListItemBeEdited(ListViewRowset listView)
		{
			bool bCan = true;
			RowsetTreeDefHandlerBase HandlerBase = m_baseSBEditor.CurrentEditor.RowsetTreeDefFramework;

			// SaveChangeB is evaluated only when updates are allowed, because of the
			// short-circuit, so a read-only handler never triggers a save.
			bCan = HandlerBase.AllowUpdate != sdAllow.No && HandlerBase.SaveChangeB() ;
			if(bCan && listView.RowsetDef != null && listView.SelectedItem != null)
			{
				frmRepEditorChild.RepEditorChildTypeE eType  = (frmRepEditorChild.RepEditorChildTypeE)GetEditorTypeFromRowsetDefNameI(listView.RowsetDef.Name);
				bCan = SCRenameHelper.CanItemBeEdited(eType, listView.SelectedItem.Text, ((frmMain)MainForm).Security);
			}
			else
			{
				bCan = false;
			}
			return bCan;
		}

		/// <summary>
		/// A null node cannot be edited. Otherwise the rename helper checks the type and rights,
		/// and then the current editor must reach a saved state, through EnsureSavedState for a
		/// repository child editor or SaveChangeB for others.
		/// </summary>
		private bool CanTreeNodeBeEdited(TreeNodeRowset node)
		{
			bool bCan = true;
			if(node == null)
			{
				bCan = false;
			}
			else
			{
				string strRowsetDefName = node.Rowset.RowsetDef.Name;
				frmRepEditorChild.RepEditorChildTypeE eType  = (frmRepEditorChild.RepEditorChildTypeE)GetEditorTypeFromRowsetDefNameI(strRowsetDefName);
				bCan = SCRenameHelper.CanItemBeEdited(eType, node.Text, ((frmMain)MainForm).Security);
                if (bCan)
                {
                    var currentEditor = m_baseSBEditor.CurrentEditor as frmRepEditorChild;
                    if (currentEditor != null)
                    {
                        bCan = currentEditor.EnsureSavedState();
                    }
                    else
                    {
                        bCan = m_baseSBEditor.CurrentEditor.RowsetTreeDefFramework.SaveChangeB();
                    }
                }
			}
			return bCan;
		}

		/// <summary>
		/// Cancels the edit before the label box opens whenever the node cannot be renamed.
		/// </summary>
		private void TreeView_BeforeLabelEdit(object sender, NodeLabelEditEventArgs e)
		{
			e.CancelEdit = !CanTreeNodeBeEdited(e.Node as TreeNodeRowset);
		}

        /// <summary>
        /// A null label means the edit was cancelled, so nothing happens; otherwise the helper
        /// renames the component after confirmation.
        /// </summary>
        private void TreeView_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            string strMessage = string.Empty;
            TreeNodeRowset node = e.Node as TreeNodeRowset;
            if (node != null && e.Label != null)
            {
                Rowset rsTreeView = m_treeViewSBEditor.CurrentEditor.RowsetTree.RootRowset;
                if (SCRenameHelper.ConfirmRename(rsTreeView))
                {
                    bool bSuccess = SCRenameHelper.RenameComponent(((frmMain)MainForm).Security, rsTreeView, e.Node.Text, e.Label,
                                                                   node.Rowset, CurrentSystemName, CurrentSectFullPath, ref strMessage);
                    if (!bSuccess)
                    {
                        if (!string.IsNullOrEmpty(strMessage))
                        {
                            MessageBox.Show(this, strMessage, m_app.GetAtomText("txtPrgTitle", AtomType.Text));
                        }
                    }
                    else
                    {
                        frmRepEditorChild childEditor = m_treeViewSBEditor.CurrentEditor as frmRepEditorChild;
                        if (childEditor != null)
                        {
                            // The rename is committed only if the child editor updates its
                            // last-modification date; if that fails everything is rolled back.
                            if (childEditor.ModChgLastModifDateB())
                            {
                                m_app.DataConnection.Commit();
                            }
                            else
                            {
                                m_app.DataConnection.Rollback();
                            }
                        }
                        // The node text is reset from its rowset.
                        node.SetNodeInfo();
                    }
                }
                // The typed label is always discarded by cancelling, so the tree shows only the
                // text SetNodeInfo produced, or the old text when the rename failed.
                e.CancelEdit = true;
            }
        }

		#endregion

		#region drag & drop (SCRepTreeview)
		/// <summary>
		/// Bit 8 of a drag key state is the Ctrl key: state 9 (Ctrl plus left button) gives Copy,
		/// and state 1 or 2 gives Move.
		/// </summary>
		private DragDropEffects GetDragEffectFromKey(int iKeyState)
		{
			DragDropEffects result = (iKeyState & 8) == 8 ? DragDropEffects.Copy : DragDropEffects.Move;
			return result;
		}

		/// <summary>
		/// The receiver finds the dragged node through the tree view's current item and selection,
		/// not in the data object.
		/// </summary>
		public DataObject CreateSBEditorTreeviewDragDataObject()
		{
			DataObject data = new DataObject();
			// only the treeview control object is store
			data.SetData(DRAG_TREEVIEW, TreeView);
			return data;
		}

		/// <summary>
		/// Compares the system in the current editor's root rowset with the second value of the
		/// first entry of the tree's current item key; equal names mean the drag stays within one
		/// system.
		/// </summary>
		private bool TVNodeIsIntraSystem()
		{
			string strSrcSystemName = ((SCRepTreeView)(object)TreeView).CurrentItemPK[0][1];
			bool bResult = m_treeViewSBEditor.CurrentEditor.RowsetTree.RootRowset.Fields["APPSYSTNAME"].Value == strSrcSystemName ;
			return bResult;
		}

		/// <summary>
		/// For tree drags, the node under the cursor becomes the selected node as soon as the drag
		/// enters, so the current item reflects that node.
		/// </summary>
		private void TreeView_DragEnter(object sender, DragEventArgs e)
		{
			if(e.Data.GetDataPresent(DRAG_TREEVIEW))
			{
				// test added to select doubled-clicked node
				Point ptLocationForm = PointToClient(new Point(e.X, e.Y));
				TreeNode clickedNode = ((SCRepTreeView)(object)TreeView).GetClientNodeAt(e.X, e.Y);
				if(clickedNode != TreeView.SelectedNode)
				{
					TreeView.SelectedNode = clickedNode;
				}
			}
		}

		private void TreeView_DragOver(object sender, DragEventArgs e)
		{
			// System <- System <- System : Change System Parent : Move
			// Section <- System : Move
			// Section <- Section : Move
			// Field <- Field : Move
			// System - Section - Field -> Macro Table : Copy
			
			SCRepTreeView.NodeTypeE nodeType;
			bool bTreeViewDragData;
			bool bListViewDragData;
			bool bCanDrop = false;

			bTreeViewDragData = e.Data.GetDataPresent (DRAG_TREEVIEW);
			bListViewDragData = e.Data.GetDataPresent (DRAG_LISTVIEW);
			// Anything other than the two internal formats is ignored, leaving the effect
			// untouched.
			if ( bTreeViewDragData || bListViewDragData)
			{
				Point dragPoint = TreeView.PointToClient(new Point(e.X, e.Y));
				TreeNode dragNode = TreeView.GetNodeAt(dragPoint);
                if (dragNode != null)
				{
					if(dragNode != ((SCRepTreeView)(object)TreeView).LastSelectedNode)
					{
						// A list item may only go onto a list-view node whose editor type matches
						// the current editor's type.
						if(bListViewDragData)
						{
                            if (dragNode is SCRepTreeView.RepTreeNodeListView)
							{
                                nodeType = (SCRepTreeView.NodeTypeE)((SCRepTreeView.RepTreeNodeListView)(object) dragNode).NodeType;
								if((int)GetEditorTypeFromNodeTypeE(nodeType) == m_treeViewSBEditor.CurrentEditor.EditorType)
								{
									bCanDrop = true;
								}
							}
						}
                        else // treenode
						{
							// if src and dest parent nodes are different
							if( dragNode is TreeNodeRowset && dragNode != ((SCRepTreeView)(object)TreeView).LastSelectedNode.Parent)
							{
                                // Among tree nodes, only a program or module moves onto a section,
                                // and only to a section other than its current parent.
                                string strTargetRowsetDefName = ((TreeNodeRowset)dragNode).Rowset.RowsetDef.Name;
                                string strSrcRowsetDefName = ((TreeView as SCRepTreeView).LastSelectedNode as TreeNodeRowset).Rowset.RowsetDef.Name;
                                if ((strSrcRowsetDefName == "TREEPRG" || strSrcRowsetDefName == "TREEMOD") && strTargetRowsetDefName == "TREESECT")
								{
									bCanDrop = true;
								}
							}
						}
					}
					// The key state gives Copy or Move; a copy within the same system and a tree
					// move across systems are both refused.
					if(bCanDrop)
					{
						// key state Copy = 09, Move = 02
						e.Effect = GetDragEffectFromKey(e.KeyState);
						bool bIntraSystem = TVNodeIsIntraSystem();
						if( ( bIntraSystem && e.Effect == DragDropEffects.Copy) ||
							( !bIntraSystem && bTreeViewDragData && e.Effect == DragDropEffects.Move) )
						{
							e.Effect = DragDropEffects.None;
						}
					}
				}
            }
		}

		private void TreeView_ItemDrag(object sender,ItemDragEventArgs e)
		{
		}

		/// <summary>
		/// Executes the drop through the current editor's typed rowset tree using the tree view's
		/// current item key; the result is stored in the data object afterwards for
		/// TreeView_AfterDragEvent.
		/// </summary>
		private void TreeView_DragDrop(object sender,DragEventArgs e)
		{
            bool bResult = false;
            try
			{
				// DragDrop en direction du Tree.
                if (e.Data.GetDataPresent(DRAG_LISTVIEW) || e.Data.GetDataPresent(DRAG_TREEVIEW))
				{
					frmSBChildEditor editor = m_treeViewSBEditor.CurrentEditor;
                    var SBrst = (BusinessObjets.StudioTypedRowsetTreeBase)editor.RowsetTree;

					//Drag & drop from TreeView to TreeView shouldn't be allow either, in this case the current editor has no useful data. 
                    if (editor.RowsetTreeDefFramework.IsDirtyB())
					{
						MessageBox.Show(m_app.GetAtomText("txtSaveBeforeMoveObject", AtomType.Text)
							, m_app.GetAtomText("txtPrgTitle", AtomType.Text));
					}
					else
					{
                        // Old validation errors are cleared so that LastError below reports only
                        // this operation.
                        SBrst.ErrValidationInfos.Clear();
						bool bIntraSystem = TVNodeIsIntraSystem();
						// Only Copy and Move are handled; any other effect throws, and the catch
						// below shows the message.
						switch(e.Effect)
						{
							case DragDropEffects.Copy:
                                bResult = SBrst.Copy(((SCRepTreeView)(object)TreeView).CurrentItemPK);
								break;
							case DragDropEffects.Move:
                                bResult = SBrst.Move(((SCRepTreeView)(object)TreeView).CurrentItemPK);
								// When a move from the list view fails, the current line is
								// selected again so the list and editor show the unchanged row.
								if(e.Data.GetDataPresent(DRAG_LISTVIEW))
								{
	                                if (!bResult)
	                                {
	                                    Rowset rsSB = editor.RowsetTree.RootRowset;
	                                    rsSB.SelectLine(rsSB.CurrentLine,true,true);
	                                }
								}
								break;
							default:
								throw new ApplicationException("Drop : Effect not supported !");
						}
                        if (!bResult)
                        {
                            string strInfo = SBrst.ErrValidationInfos.LastError;
                            if (!string.IsNullOrEmpty(strInfo))
                            {
                                MessageBox.Show(SBrst.ErrValidationInfos.LastError, m_app.GetAtomText("txtPrgTitle", AtomType.Text));                                
                            }
                        }
					}
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message, m_app.GetAtomText("txtPrgTitle", AtomType.Text));
			}
            // The result is always stored, also after an error, which then stores false;
            // TreeView_AfterDragEvent reads this bool to decide whether to refresh.
            e.Data.SetData(bResult);
		}
        /// <summary>
        /// Refreshes the form after a successful move.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.DragEventArgs"/> instance containing the event data.</param>
        private void TreeView_AfterDragEvent(object sender, DragEventArgs e)
		{
			// Refreshes only for Move with a true stored result; copies and failed moves leave the
			// form as it is.
			if(e.Effect == DragDropEffects.Move &&
                e.Data.GetDataPresent(typeof(bool)) )
			{
                bool bResult = (bool)e.Data.GetData(typeof(bool));
                if (bResult)
				{
					FormRefresh();
				}
			}
		}

		#endregion

		// symetric methods in tree and listview class
		public override void SetDragAndDropState(bool bEnable)
		{
            ((frmMultiRepEditor.SCRepTreeViewListViewSBEditor)(object)m_treeViewSBEditor).ListviewSB.AllowDrop = bEnable;
			// The list view and tree view are switched together before the base applies its own
			// state, so both controls always accept or refuse drops alike.
			m_treeViewSBEditor.TreeView.AllowDrop = bEnable;
			base.SetDragAndDropState(bEnable);
		}

		/// <summary>
		/// The base may cancel the tab change; only when it doesn't is Synchronize enabled or
		/// disabled, by whether the new tab is a selection-buffer tab.
		/// </summary>
		protected override void OnSelectedTabChanged(object sender, TabStripTabChangedEventArgs e)
		{
			base.OnSelectedTabChanged(sender, e);
			if(!e.Cancel)
			{
                MenuItem itemRename = (MenuItem)BaseContextMenu.MenuItems["ItemSynchronize"];
				itemRename.Enabled = e.NewTab is TabItemSB;
			}
		}

		/// <summary>
		/// Column and field filters are scoped to the current system and section before the base
		/// applies any filter; other filter types pass through unchanged.
		/// </summary>
		protected override void SetFilter(ISBFilter filter)
		{
            if (filter is SBFilterColumn)
            {
                ((SBFilterColumn)filter).InitializeFilter(CurrentSystemName, CurrentSectFullPath);
            }
            else if( filter is SBFilterField)
            {
                ((SBFilterField)filter).InitializeFilter(CurrentSystemName, CurrentSectFullPath);
            }
			
			base.SetFilter(filter);
		}

        /// <summary>
        /// Rename is shown only if the source control's item can be edited; Synchronize and its
        /// separator are shown only for list views, because synchronization starts from a list
        /// item.
        /// </summary>
        private void OnContextMenu_Popup(object sender, EventArgs e)
		{
			ContextMenu cM = (ContextMenu)sender;
			MenuItem itemRename = null;
			MenuItem itemSync = null;
            MenuItem itemSep = null;

			Control control = cM.SourceControl;
			bool bEditable = false;
            bool bSyncable = false;

            itemRename = cM.MenuItems["ItemRename"];
			if(itemRename != null)
			{
				if(control is TreeViewRowsetTree)
				{
					bEditable = CanTreeNodeBeEdited(((TreeViewRowsetTree)control).SelectedNode as TreeNodeRowset);
				}
				else if(control is ListViewRowset)
				{
					bEditable = CanListItemBeEdited((ListViewRowset)control);
				}
				itemRename.Visible = bEditable;
			}

            itemSync = cM.MenuItems["ItemSynchronize"];
            itemSep = cM.MenuItems["SepSynchronize"];

			if(itemSync != null && itemSep != null)
			{
				if(control is ListViewRowset)
				{
					bSyncable = true;
				}
				itemSep.Visible = bSyncable;
				itemSync.Visible = bSyncable;
			}
		}

        /// <summary>
        /// Starting the edit raises BeforeLabelEdit, so the same edit checks apply as when editing
        /// starts from the keyboard.
        /// </summary>
        private void OnContextMenu_Rename(object sender, EventArgs e)
		{
			Control control = ((ContextMenu)((MenuItem)sender).Parent).SourceControl;
			if(control is TreeViewRowsetTree)
			{
				((TreeViewRowsetTree)control).SelectedNode.BeginEdit();
			}
			else if(control is ListViewRowset && ((ListViewRowset)control).SelectedIndices.Count > 0)
			{
				((ListViewRowset)control).SelectedItem.BeginEdit();
			}
		}

		/// <summary>
		/// Does nothing without a selected list item; a failed synchronization shows a warning.
		/// </summary>
		private void OnContextMenu_SyncItem(object sender, EventArgs e)
		{
			Control control = ((ContextMenu)((MenuItem)sender).Parent).SourceControl;
            if (control is ListViewRowset && ((ListViewRowset)control).SelectedIndices.Count > 0)
			{
                var treeviewLsbEditor = m_treeViewSBEditor as SCRepTreeViewListViewSBEditor;
                if (treeviewLsbEditor != null)
                {
                    if (!treeviewLsbEditor.SyncTreeviewWithCurrentItem())
                        MessageBox.Show(m_app.GetAtomText("errCannotSynchronize", AtomType.Error),
                                        m_app.GetAtomText("txtPrgTitle", AtomType.Text), MessageBoxButtons.OK,
                                        MessageBoxIcon.Warning);
                }
			}
		}

        /// <summary>
        /// Each list item takes the selected tree node's selected image index, so every item in the
        /// list shows one image, the one of the node that filled it.
        /// </summary>
        private void listView_SetItemInfo(object sender, ListViewBase.SetItemInfoEventArgs e)
        {
			e.Item.ImageIndex = TreeView.SelectedNode.SelectedImageIndex ;
        }

        #region close dialog window repair
        /// <summary>
        /// The low word of wParam holds the activation state; any value other than inactive arms
        /// the flag before the base handles the message.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_ACTIVATE && (m.WParam.ToInt32() & 0xFFFF) != WA_INACTIVE)
            {
                m_bReActivate = true;
            }

            // Allow the base W/Proc to handle the msg first. This pseurdo-sends ACTIVATE msgs to the target control.
            base.WndProc(ref m);

            // OnActivated clears the flag if it runs while the base handles the message; only when
            // it did not run is WindowActivated raised here.
            if (m_bReActivate)
            {
                // Go notify (raise) events now .....
                OnWindowActivated(EventArgs.Empty);
                m_bReActivate = false;
            }
        }

        /// <summary>
        /// Clearing the flag here keeps WndProc from raising WindowActivated for this activation.
        /// </summary>
        protected override void OnActivated(EventArgs e)
        {
            m_bReActivate = false;
            base.OnActivated(e);
        }

        /// <summary>
        /// Raised with this form as sender; handlers are read once, and null means nobody is
        /// subscribed.
        /// </summary>
        protected virtual void OnWindowActivated(EventArgs e)
        {
            if (WindowActivated != null)
                WindowActivated(this, e);
        }

        #endregion

	    /// <summary>
	    /// The list view bar shows the filter and its title may contain hierarchy tags, so they are
	    /// replaced after every base display.
	    /// </summary>
	    protected override void DisplayFilter(TabItemSB tabItem)
	    {
	        base.DisplayFilter(tabItem);
            // leftbar hosts the filter : update translation each time.
            string strTextBar = dotNetBarManagerMain.Bars["barListView"].Text;
            dotNetBarManagerMain.Bars["barListView"].Text = HierarchyTranslator.ReplaceTagByDescription(strTextBar, frmMain.UseOldHierarchy);
        }

		# region Windows Form Designer generated code
		/// <summary>
		/// This method is required for Windows Form Designer support.
		/// Do not change the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMultiRepEditor));
            this.imageListRepTreeView16x16 = new System.Windows.Forms.ImageList(this.components);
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
            this.imageList16x16.Images.SetKeyName(46, "printer3.png");
            this.imageList16x16.Images.SetKeyName(47, "");
            this.imageList16x16.Images.SetKeyName(48, "");
            this.imageList16x16.Images.SetKeyName(49, "Protec16x16.bmp");
            this.imageList16x16.Images.SetKeyName(50, "Protec16x16Disabled.bmp");
            this.imageList16x16.Images.SetKeyName(51, "magic-wand2.png");
            this.imageList16x16.Images.SetKeyName(52, "preferences.png");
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
            this.imageList32X32.Images.SetKeyName(46, "printer3.png");
            this.imageList32X32.Images.SetKeyName(47, "gear.png");
            this.imageList32X32.Images.SetKeyName(48, "gears.png");
            this.imageList32X32.Images.SetKeyName(49, "lock.png");
            this.imageList32X32.Images.SetKeyName(50, "Protec32x32Disabled.bmp");
            this.imageList32X32.Images.SetKeyName(51, "magic-wand2.png");
            this.imageList32X32.Images.SetKeyName(52, "preferences.png");
            this.imageList32X32.Images.SetKeyName(53, "check2.png");
            this.imageList32X32.Images.SetKeyName(54, "signpost.png");
            this.imageList32X32.Images.SetKeyName(55, "replace2.png");
            this.imageList32X32.Images.SetKeyName(56, "exchange.png");
            this.imageList32X32.Images.SetKeyName(57, "flashlight.png");
            this.imageList32X32.Images.SetKeyName(58, "data_table.png");
            // 
            // dotNetBarManagerMain
            // 
            this.dotNetBarManagerMain.ToolTipShowing += new System.EventHandler(this.dotNetBarManagerMainToolTipShowing);
            // 
            // barLeftDockSite
            // 
            this.barLeftDockSite.Location = new System.Drawing.Point(0, 52);
            this.barLeftDockSite.Size = new System.Drawing.Size(202, 500);
            // 
            // barRightDockSite
            // 
            this.barRightDockSite.Location = new System.Drawing.Point(850, 52);
            this.barRightDockSite.Size = new System.Drawing.Size(0, 332);
            // 
            // barTopDockSite
            // 
            this.barTopDockSite.Size = new System.Drawing.Size(850, 52);
            // 
            // barBottomDockSite
            // 
            this.barBottomDockSite.Location = new System.Drawing.Point(202, 384);
            this.barBottomDockSite.Size = new System.Drawing.Size(648, 168);
            // 
            // panel1
            // 
            this.panel1.Location = new System.Drawing.Point(202, 52);
            this.panel1.Size = new System.Drawing.Size(648, 332);
            // 
            // mainStatusBar
            // 
            this.mainStatusBar.Location = new System.Drawing.Point(0, 552);
            this.mainStatusBar.Size = new System.Drawing.Size(850, 24);
            // 
            // statusBarPanel1
            // 
            this.statusBarPanel1.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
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
            // 
            // frmMultiRepEditor
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(850, 576);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmMultiRepEditor";
            ((System.ComponentModel.ISupportInitialize)(this.tabCtrlMultiSB)).EndInit();
            this.panelListView.ResumeLayout(false);
            this.panelTreeView.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).EndInit();
            this.ResumeLayout(false);

        }

		#endregion

		# region SCRepTreeViewListViewSBEditor class
		/// <summary>
		/// Drives the list view and selection-buffer tabs for the repository editor: it fills each
		/// list from the selected tree node, renames and drags list items, and keeps the tree view
		/// in step with list items and tabs.
		/// </summary>
		public class SCRepTreeViewListViewSBEditor : SCRepTreeViewListViewMultiSBEditor
		{
			/// <summary>
			/// The list view handlers added here are attached to the main list view; each new
			/// selection-buffer tab gets the same handlers in CreateSelectionBuffer and loses them
			/// in OnTabItemClose.
			/// </summary>
			public SCRepTreeViewListViewSBEditor(ITopSBEditor editorHolder, TreeViewRowsetTree treeView, RowsetTree rstTreeView, ListViewRowset listView, TabControlSB tabCtrlMultiSB, UIConfigurationHelper configHelper)
				: base(editorHolder, treeView, rstTreeView, listView, tabCtrlMultiSB, configHelper)
			{
				m_listView.LabelEdit = true;
                m_listView.AllowDrop = true;
                m_listView.BeforeLabelEdit += m_listView_BeforeLabelEdit;
                m_listView.AfterLabelEdit += m_listView_AfterLabelEdit;
                m_listView.ItemDrag += m_listView_ItemDrag;

				ChildNodeFactory = new SCRepTreeView.RepChildNodeFactory();
				tabCtrlMultiSB.TabContextMenu.MenuItems["miClose"].Text = m_app.GetAtomText("txtTabMiClose", AtomType.Text);				
			}

			/// <summary>
			/// Builds the where clause for the list view from the nearest rowset ancestor of the
			/// node, reads the matching rowset tree (through a search method, the node's filter or
			/// a plain read), then configures and fills the list view and selects an item.
			/// </summary>
			public override void FillListViewV(TreeViewListViewSBEditor.TreeNodeListView node, string strItemKey)
			{
				RowsetTreeDef rstDef;
				RowsetTree rst;
				Rowset rs;
				TreeNodeRowset nodeRstContainer;
				TreeNode nodeTmp;
				ListViewRowset listview;

				TabItemSB tabItemSB = null;
				string strSBRowsetTreeName;
				string strWhereClause;
				string strRstDefNode = string.Empty;

				// The configuration of the list view's previous content is saved before the list
				// switches to another rowset.
				SaveListViewConfigV();           

				listview = ListviewSB;
				// The context menu is removed while filling and given back at the end, so its
				// commands are not available on a half-filled list.
				listview.ContextMenu = null; 

				strWhereClause = string.Empty;

                // The root tab takes its rowset tree name from the node; any other tab keeps the
                // rowset tree it was created with.
                if (IsSBTabRoot)
				{
					strSBRowsetTreeName = node.SelectionBufferRowsetTreeName;
				}
				else
				{
					tabItemSB = SelectedTab as TabItemSB;
					strSBRowsetTreeName = tabItemSB.RowsetTree.RowsetTreeDef.Name;
				}

				// Walks up past non-rowset nodes to the closest TreeNodeRowset, whose current row
				// supplies the key conditions.
				nodeTmp = node.Parent;
				while( nodeTmp != null && ! (nodeTmp is TreeNodeRowset))
				{
					nodeTmp = nodeTmp.Parent;
				}

				nodeRstContainer = nodeTmp as TreeNodeRowset;
				if(nodeRstContainer != null)
				{
					// Key conditions from the ancestor rowset are renamed for the list's columns:
					// APPNAME= becomes MODNAME= except for macros, and for chaining APPSYSTNAME=
					// becomes APPOWNSYSTNAME=, so "APPNAME='P'" turns into "MODNAME='P'" for
					// LISTVIEWSQL.
					RowsetTreeDefHandlerForSelectionBuffer.BuildWhereClause(nodeRstContainer.Rowset, ref strWhereClause);

					if(strSBRowsetTreeName != "LISTVIEWMACRO") // all macros are displayed in treeview
					{
						// WARNING: Remark on "APPNAME=" replacement: there may be data in treeview and in list view with calculated where clause reference/ambiguous field names - authorized ?
						strWhereClause = strWhereClause.Replace("APPNAME=", "MODNAME=");
					}
                    if (strSBRowsetTreeName == "LISTVIEWCHAINING")
                    {
                        strWhereClause = strWhereClause.Replace("APPSYSTNAME=", "APPOWNSYSTNAME=");                        
                    }
				}
				((frmMultiRepEditor)m_editorHolder).SetEditorWhereClause(strSBRowsetTreeName, ref strWhereClause);
				if(strSBRowsetTreeName != null) // never null
				{
                    rstDef = m_app.RowsetTreeDefs[strSBRowsetTreeName];
					if(rstDef != null)
					{
                        strRstDefNode = rstDef.Nodes[0].SelectSqlCommand;
                        // DISTINCT MODE USED TO REMOVE DOUBLE ENTRY IN LIST VIEW
                        if(strRstDefNode.IndexOf("DISTINCT") <= 0)
						{
							// For message, error, SQL and blob lists, DISTINCT is added to the
							// definition's select command, and the changed command is stored on
							// the definition itself.
							switch(strSBRowsetTreeName)
							{
								case "LISTVIEWMESSAGE":
								case "LISTVIEWERROR":
								case "LISTVIEWSQL":
									strRstDefNode = strRstDefNode.Insert(strWhereClause.IndexOf("SELECT") + 8, "DISTINCT ");
									rstDef.Nodes[0].SelectSqlCommand = strRstDefNode;
									break;
                                case "LISTVIEWBLOB":
                                    strRstDefNode = strRstDefNode.Insert(strWhereClause.IndexOf("SELECT") + 8, "DISTINCT ");
                                    rstDef.Nodes[0].SelectSqlCommand = strRstDefNode;
                                    break;
                                default:
									break;
							}
						}

						// The combined clause is set on the first node of the list's rowset tree
						// definition before any read.
						rstDef.Nodes[0].SetSelectSqlWhere(strWhereClause);

                        // key change = new rowset instance on each click in same application node type
                        if (IsSBTabRoot)
                        {
                            // The root tab reuses the first rowset tree of the definition,
                            // creating it only if none exists.
                            rst = rstDef.RowsetTrees.Count == 0 ? rstDef.RowsetTrees.Add() : rstDef.RowsetTrees[0];
                        }
                        else
                        {
                            rst = tabItemSB.RowsetTree;
                            // A tab's Tag records how it was first filled: a string is a macro
                            // where clause for search method 0, and an int is the index of another
                            // search method.
                            if(tabItemSB.Tag != null)
                            {
                                if(tabItemSB.Tag is string)
                                {
                                    NextSearchMethodIndex = 0; // macro method
                                    ((DirectSearchMethod)SearchMethods[NextSearchMethodIndex]).WhereClause = (string)tabItemSB.Tag;
                                }
                                else
                                {
                                    NextSearchMethodIndex = (int)tabItemSB.Tag;
                                }                                
                            }
                        }
                        // Reset before reading; it gets a value again only if a search method read
                        // succeeds.
                        ActiveSearchMethodIndex = -1;
                        if(NextSearchMethodIndex != -1)
                        {
                            try
                            {
                                // While a search method reads, each line passes
                                // OnDbBeforeReadLine, and lines the user may not update are
                                // skipped; the finally block always removes the handler.
                                m_app.DbBeforeReadLine += OnDbBeforeReadLine;
                                SearchMethods[NextSearchMethodIndex].ReadRowsetTreeUsingSearchMethod(rst, SelectionBufferDataAccess);
                                ActiveSearchMethodIndex = NextSearchMethodIndex;
                                // The first read through a tab records its method in the tab's
                                // Tag, so a later refill of that tab uses the same search.
                                if(tabItemSB.Tag == null)
                                {
                                    if (NextSearchMethodIndex == 0) // macro method
                                    {
                                        tabItemSB.Tag = ((DirectSearchMethod)SearchMethods[NextSearchMethodIndex]).WhereClause;
                                    }
                                    else
                                    {
                                        tabItemSB.Tag = NextSearchMethodIndex;
                                    }                                    
                                }
                                NextSearchMethodIndex = -1;
                                // The list view's Tag is set only once, to the direct method's
                                // where clause or, if there is none, the method's description when
                                // it isn't empty.
                                if(listview.Tag == null)
                                {
                                    if(SearchMethods[ActiveSearchMethodIndex] is DirectSearchMethod)
                                    {
                                        listview.Tag = ((DirectSearchMethod)SearchMethods[ActiveSearchMethodIndex]).WhereClause;
                                    }
                                    else if(!string.IsNullOrEmpty(SearchMethods[ActiveSearchMethodIndex].Description))
                                    {
                                        listview.Tag = SearchMethods[ActiveSearchMethodIndex].Description;
                                    }
                                }
                            }
                            finally
                            {
                                m_app.DbBeforeReadLine -= OnDbBeforeReadLine;
                            }
                        }
                        else if (node.Filter != null)
						{
							// bypass macro definition
							node.Filter.ReadRowsetTreeUsingFilterV(rst,strWhereClause);
						}
                        else
                        {
                            // valid for all except systems
                            rstDef.Nodes[0].SetSelectSqlWhere(strWhereClause);
                            rst.ReadFromDb();
                        }

						// Name columns of the root rowset are made case sensitive for the list
						// types that have one.
						rs = rst.RootRowset;
						switch(strSBRowsetTreeName)
						{
							case "LISTVIEWMESSAGE":
							case "LISTVIEWERROR":
							case "LISTVIEWSQL":
							case "LISTVIEWSCRIPT":
							case "LISTVIEWMSCRIPT":
								// avoid underline on datagrid content 'Exception has occured in a missing component'
								SCUtil.EnsureCaseSensitiveName(rs, "STRNAMECASE", "STRNAME");
								break;
							case "LISTVIEWCOL":
								SCUtil.EnsureCaseSensitiveName(rs, "COLNAMECASE", "COLNAME");
								break;
							case "LISTVIEWTABLE":
								SCUtil.EnsureCaseSensitiveName(rs, "TABLENAMECASE", "TABLENAME");
								break;
							case "LISTVIEWFIELD":
								SCUtil.EnsureCaseSensitiveName(rs, "QUNAMECASE", "QUNAME");
								break;
							case "LISTVIEWBLOB":
								// avoid underline on datagrid content 'Exception has occured in a missing component'
								SCUtil.EnsureCaseSensitiveName(rs, "BLOBNAMECASE", "BLOBNAME");
								break;
                            case "LISTVIEWGROUP":
                            case "LISTVIEWFORM":
								SCUtil.EnsureCaseSensitiveName(rs, "GRPNAMECASE", "GRPNAME");
								break;
                            case "LISTVIEWCARD":
								SCUtil.EnsureCaseSensitiveName(rs, "CARDNAMECASE", "CARDNAME");
								break;
							default:
								break;
						}
						// Column width limits are set before the definition is assigned.
						listview.MinColumnSize = 5;
						listview.MaxColumnSize = 20;
						// While the saved configuration is loaded for the new definition, saving
						// is switched off so the load isn't written back as a change.
						m_bDontSaveConf = true;
						listview.RowsetDef = rst.RootRowset.RowsetDef;
						LoadListViewConfigV();
						m_bDontSaveConf = false;
						listview.Fill(rst.RootRowset, true);
						// The item with the given key is selected, or the first item if that key
						// isn't found; an empty list instead opens a child editor on the empty
						// root rowset.
						if(listview.Items.Count != 0)
						{
							if(!listview.SelectItemFromKey(strItemKey))
							{
								listview.Items[0].Selected = true;
							}
						}
						else
						{
							OpenChildEditorV(rst.RootRowset, true);
						}
						listview.ContextMenu = TreeView.ContextMenu;
					}
				}
			}

            /// <summary>
            /// Cancels the read of any line the user may not update, checked with the main form's
            /// security object.
            /// </summary>
            private void OnDbBeforeReadLine(object sender, RowsetEventArgs e)
            {
                e.EventState = IsLineAccessible(e.Rowset, ((frmMain) ((frmEditor) m_editorHolder).MainForm).Security)
                                   ? EventState.OK
                                   : EventState.Cancel;
            }

            /// <summary>
            /// Checks the right that matches the list type: module update for module-level lists,
            /// program update for program and macro lists, section update for section-level lists,
            /// system update for systems and chaining; any other rowset name returns false.
            /// </summary>
            public static bool IsLineAccessible(Rowset rs, sdProtec.Security security)
            {                
                DalteRia.Application app = rs.Application;
                bool bResult = false;
                switch(rs.RowsetDef.Name)
                {
                    case "LISTVIEWMESSAGE":
                    case "LISTVIEWERROR":
                    case "LISTVIEWSQL":
                    case "LISTVIEWSCRIPT":
                    case "LISTVIEWMSCRIPT":
                    case "LISTVIEWBLOB":
                    case "LISTVIEWGROUP":
                    case "LISTVIEWCARD":
                    case "LISTVIEWFORM":
                    case "LISTVIEWACTION":
                    case "LISTVIEWMENUITEM":
                    case "LISTVIEWHTMLFILE":
                    case "LISTVIEWMOD":
                        bResult = RepModule.CanUpdateModule(security, app.RepositoryConnection, rs.Fields["APPSYSTNAME"].Value, rs.Fields["SECTFULLPATH"].Value, rs.Fields["MODNAME"].Value);
                        break;
                    case "LISTVIEWPRG":
                    case "LISTVIEWMACRO":
                        bResult = RepProgram.CanUpdateProgram(security, app.RepositoryConnection, rs.Fields["APPSYSTNAME"].Value, rs.Fields["SECTFULLPATH"].Value, rs.Fields["APPNAME"].Value);
                        break;
                    case "LISTVIEWSECT":
                    case "LISTVIEWCOL":
                    case "LISTVIEWTABLE":
                    case "LISTVIEWFIELD":
                        bResult = security.CanUpdateSect(rs.Fields["APPSYSTNAME"].Value, rs.Fields["SECTFULLPATH"].Value);
                        break;
                    case "LISTVIEWSYST":
                    case "LISTVIEWCHAINING":
                        bResult = security.CanUpdateSys(rs.Fields["APPSYSTNAME"].Value);
                        break;				
                }
                return bResult;
            }

            /// <summary>
            /// When APPNAME is set as a key, the MODNAME field definition, if the rowset definition
            /// has one, gets the same value, matching the APPNAME= to MODNAME= replacement in
            /// FillListViewV.
            /// </summary>
            protected override void SetPrimaryKeyFieldV(Rowset rs, string strFldName, string strFldValue)
            {
                base.SetPrimaryKeyFieldV(rs, strFldName, strFldValue);

                if (strFldName == "APPNAME")
                {
                    FieldDef fldMODNAME = rs.RowsetDef.FieldDefs["MODNAME"];
                    if (fldMODNAME != null)
                    {
                        fldMODNAME.Value = strFldValue;
                    }
                }
            }

			#region listview custom behaviour
			/// <summary>
			/// Cancels the edit when the item cannot be renamed; otherwise the current primary key
			/// is saved before the label changes.
			/// </summary>
			private void m_listView_BeforeLabelEdit(object sender, LabelEditEventArgs e)
			{
				e.CancelEdit = !((frmMultiRepEditor)m_editorHolder).CanListItemBeEdited(ListviewSB);
				if(e.CancelEdit)
				{
					ListView listView = sender as ListView;
					if(listView.Items.Count > e.Item)
					{
						listView.Items[e.Item].Text = listView.Items[e.Item].Text;
					}
				}
				else
				{
					SaveCurrentPKey();
				}
			}

			/// <summary>
			/// Empties the list, then adds the rowset's primary-key field values in field order; it
			/// returns false with the list empty when there is no rowset.
			/// </summary>
			private bool GetCurrentPKey(List<string> arrPK)
			{
				bool bResult = false;
				arrPK.Clear();
				if(ListviewSB.Rowset != null)
				{
					foreach(Field field in ListviewSB.Rowset.Fields)
					{
						if(field.FieldDef.IsPrimaryKey)
						{
							arrPK.Add(field.Value);
						}
					}
					bResult = true;
				}
				return bResult;
			}

            /// <summary>
            /// Same rename flow as the tree view: confirm, rename through the helper, commit or
            /// roll back according to the last-modification update, and always cancel the edit so
            /// the item text comes from the data.
            /// </summary>
            private void m_listView_AfterLabelEdit(object sender, LabelEditEventArgs e)
            {
                bool bSuccess;
                string strMessage = string.Empty;
                if (e.Label != null)
                {
                    Rowset rsTreeView = CurrentEditor.RowsetTree.RootRowset;
                    if (SCRenameHelper.ConfirmRename(rsTreeView))
                    {
                        DalteRia.Application rpApp = rsTreeView.Application;
                        Rowset rsTarget = ListviewSB.Rowset;
                        frmMultiRepEditor frmME = ((frmRepEditorChild)CurrentEditor).RepositoryEditor as frmMultiRepEditor;
                        bSuccess = SCRenameHelper.RenameComponent(((frmMain)frmME.MainForm).Security, rsTreeView
                            , ListviewSB.Items[e.Item].Text, e.Label, rsTarget
                            , frmME.CurrentSystemName, frmME.CurrentSectFullPath, ref strMessage);
                        if (!bSuccess)
                        {
                            if (!string.IsNullOrEmpty(strMessage))
                            {
                                MessageBox.Show((CurrentEditor).ParentForm, strMessage, rpApp.GetAtomText("txtPrgTitle", AtomType.Text));
                            }
                        }
                        else
                        {
                            frmRepEditorChild childEditor = CurrentEditor as frmRepEditorChild;
                            if (childEditor != null)
                            {
                                if (childEditor.ModChgLastModifDateB())
                                {
                                    rpApp.DataConnection.Commit();
                                }
                                else
                                {
                                    rpApp.DataConnection.Rollback();
                                }
                            }

                            // After a rename, the renamed row is refreshed in this buffer and all
                            // buffer tabs are updated so every tab shows the new name.
                            ListviewSB.RefreshItemInSelectionBuffer(rsTarget); // at application creation, member can be double inserted in sb
                            UpdateAllTabSB();
                        }
                    }
                    e.CancelEdit = true;
                }
            }

			/// <summary>
			/// Offers both Copy and Move; the tree's DragOver narrows the allowed effect by target
			/// type, key state and system.
			/// </summary>
			private void m_listView_ItemDrag(object sender,ItemDragEventArgs e)
			{
				DataObject data = CreateSBEditorListviewDragDataObject();
				CurrentEditor.DoDragDrop(data, DragDropEffects.Copy | DragDropEffects.Move);
			}
			#endregion

			#region drag & drop (SCRepTreeViewListView)
			/// <summary>
			/// Only the list view control is stored; drop code reads the selection from the editor
			/// and tree view instead.
			/// </summary>
			private DataObject CreateSBEditorListviewDragDataObject()
			{
				DataObject data = new DataObject();
				// only the listview control object is stored
				data.SetData(DRAG_LISTVIEW, m_listView);
				return data;
			}
			#endregion

			/// <summary>
			/// When the visible root tab becomes current, the tree node that was selected before
			/// the last synchronization is restored.
			/// </summary>
			protected override void OnAfterSelectedTabChanged(object sender, EventArgs e)
			{
				if(SelectedTab.Visible)
				{
                    if (IsSBTabRoot)
                    {
                        SyncTreeviewWithSB();
                    }
				}
				base.OnAfterSelectedTabChanged(sender, e);
			}

            /// <summary>
            /// Handlers added in CreateSelectionBuffer are removed from the selected tab's list
            /// view before the base closes the tab.
            /// </summary>
            protected override void OnTabItemClose(object sender, TabStripActionEventArgs e)
			{
				TabItemSB tabSB = SelectedTab as TabItemSB;
				if(tabSB != null)
				{
					tabSB.Listview.BeforeLabelEdit -= m_listView_BeforeLabelEdit;
					tabSB.Listview.AfterLabelEdit -= m_listView_AfterLabelEdit;
					tabSB.Listview.ItemDrag -= m_listView_ItemDrag;
				}
				base.OnTabItemClose(sender, e);
			}


			/// <summary>
			/// Each new selection-buffer tab gets label editing and the same rename and drag
			/// handlers as the main list view.
			/// </summary>
			public override TabItemSB CreateSelectionBuffer()
			{
				TabItemSB sb = base.CreateSelectionBuffer();

				sb.Listview.LabelEdit = true;
				sb.Listview.BeforeLabelEdit += m_listView_BeforeLabelEdit;
				sb.Listview.AfterLabelEdit += m_listView_AfterLabelEdit;
				sb.Listview.ItemDrag += m_listView_ItemDrag;

				return sb;
			}

			#region synchronization screpTreeview with repListView

			/// <summary>
			/// Builds the current list item's primary key and the node type for the current editor,
			/// then selects the matching tree node; GetNodeTypeFromEditorType throws for editor
			/// types that have no node type.
			/// </summary>
			public bool SyncTreeviewWithCurrentItem()
			{                
                bool bSucceed = false;
                List<string> arrPK = new List<string>();
                if (GetCurrentPKey(arrPK))
                {
                    SCRepTreeView treeView = (SCRepTreeView)TreeView;
                    SCRepTreeView.NodeTypeE nodeType = GetNodeTypeFromEditorType((frmRepEditorChild.RepEditorChildTypeE)CurrentEditor.EditorType);
                    bSucceed = treeView.SyncTreeviewChildEditor(arrPK, nodeType);
                }
                return bSucceed;                
			}

			/// <summary>
			/// Returns whether the tree view could restore the node it had selected before the last
			/// synchronization.
			/// </summary>
			public bool SyncTreeviewWithSB()
			{
				SCRepTreeView treeView = (SCRepTreeView)TreeView;
				bool bSucceed = treeView.RestoreNodeBeforeLastSync();
				return bSucceed;
			}
			#endregion
		}
		# endregion
	}
}
