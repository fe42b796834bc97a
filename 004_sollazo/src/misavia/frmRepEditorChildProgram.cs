/*
 * Edits one program record of the repository in a child form of the repository editor. The form
 * binds the SYSTAPP rowset, its per-language SYSTAPPTXT texts and its ordered module list to tab
 * pages. It also adds program commands to the host editor's Tools menu, context menu and buttons.
 * The constructor wires the language handler and check-box events, PostInitV registers the
 * commands, and AfterOpenV prepares each opened record before EnforceSecurity and SetReadOnlyState
 * gate commands and editing by permission and by whether a program row is loaded. BeforeSaveB
 * normalises and validates, and for a newly created program AfterSaveB inserts a private module
 * and, when a CHAINING definition exists, a menu entry. Dispose removes the same command names
 * that PostInitV registers, so the constants must match in both places.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using DalteRia;
using DalteRia.Framework.Window;
using DalteRia.Framework.Window.Ext;
using DalteRia.Toolkit.Window;
using DalteRia.Toolkit.Window.Ext;
using System.Xml;
using DevComponents.DotNetBar;
using System.Reflection;
using System.Collections.Generic;
using DevComponents.DotNetBar.Controls;

namespace misavia
{
	/// <summary>
	/// Editeur de lourd de programmes.
	/// </summary>
    public sealed class frmRepEditorChildProgram : frmRepEditorChild
	{
        /// <summary>
        /// Each command name is used as the key of the Tools sub-item, the command-holder key and
        /// the translator key for its caption. Dispose removes the commands by these same strings.
        /// </summary>
        private const string EXPORT_PROGRAM = "miExportProgram";
        private const string IMPORT_PROGRAM = "miImportProgram";
        private const string COPY_AS_MODULE = "miCopyAsModule";
        private const string CMD_MOVE_TO = "miMoveTo";
        private const string COMPARE_PROGRAM = "miCompareProgram";
        /// <summary>
        /// Also set as the Name of the context-menu item so that ctxMenu_Popup can look it up by
        /// key. Like PROPERTIES_PROGRAM, it is registered only in SQL design mode.
        /// </summary>
        private const string EXECUTE_PROGRAM = "miExecuteProgram";
        /// <summary>
        /// Its value matches the designer name of the properties button, and it is the key of the
        /// command that opens the execution-parameters dialog.
        /// </summary>
        private const string PROPERTIES_PROGRAM = "btnProgramProperties";

        /// <summary>
        /// The constructor casts it from the base RowsetTree. Every read of the program row
        /// (rsProgram) and of its module rowset goes through it.
        /// </summary>
        private RepProgram m_program;
        /// <summary>
        /// Created in the constructor from the SYSTAPPTXT node handler, the language list box and
        /// the system language list. It is disposed and cleared in Dispose.
        /// </summary>
        private SCMultiLangHandler m_langHandler;

		//Champs
        private DalteRia.DalteRiaField fldAPPMODIF;
        private DalteRia.DalteRiaStat staAPPMODIF;
        private DalteRia.DalteRiaField fldAPPCREATION;
        private DalteRia.DalteRiaStat staAPPCREATION;
        private DalteRia.DalteRiaField fldAPPVERSION;
        private DalteRia.DalteRiaStat staAPPVERSION;
        private DalteRia.DalteRiaField fldAPPAUTHOR;
        private DalteRia.DalteRiaStat staAPPAUTHOR;
        private DalteRia.DalteRiaField fldAPPNAMECASE;
        private DalteRia.DalteRiaStat staAPPNAMECASE;
        private DalteRia.DalteRiaField fldSECTFULLPATH;
        /// <summary>
        /// The three FldLinkLabel fields send LinkClicked to OnLinkClicked, which chooses its
        /// action from the label's FieldName rather than from which control fired.
        /// </summary>
        private FldLinkLabel staLinkSECTFULLPATH;
        private DalteRia.DalteRiaField fldAPPSYSTNAME;
        private FldLinkLabel staLinkAPPSYSTNAME;
        private DalteRia.DalteRiaField fldAPPDESC;
        private FldLinkLabel staLinkAPPDESC;
        private DalteRia.DalteRiaField fldAPPFULLNAME;
        private DalteRia.DalteRiaStat staAPPFULLNAME;
        private DalteRia.DalteRiaField fldLANGLIST;
        private DalteRia.DalteRiaStat staLANGLIST;

        //Onglet
        private System.Windows.Forms.TabPage tabPageDef;
        private System.Windows.Forms.TabPage tabPageLang;
		
        //RowsetTreeDefNodeToolbar
        private DalteRia.Framework.Window.RowsetTreeDefNodeToolbar nodeSYSTAPP;
        private DalteRia.Framework.Window.RowsetTreeDefNodeToolbar nodeSYSTAPPTXT;
        /// <summary>
        /// Shows the lines of m_rsModule in SEQNO order. MoveLinev and the up and down handlers
        /// treat a list item's index as that line's position among the undeleted lines of the
        /// rowset.
        /// </summary>
        private DalteRia.Toolkit.Window.ListViewRowset lvModule;
        private System.Windows.Forms.Button butAdd;
        private System.Windows.Forms.Button butRemove;
        private System.Windows.Forms.GroupBox grpBoxModuleLst;
        private System.Windows.Forms.Button butDown;
        private System.Windows.Forms.Button butUp;
        private System.Windows.Forms.TabPage tabPageSQL;
        private System.Windows.Forms.GroupBox grpStdGrp;
        private DalteRia.DalteRiaField fldAPPDEFLST;
        private DalteRia.DalteRiaField fldAPPDEFIMP;
        private DalteRia.DalteRiaField fldAPPDEFQH;
        private DalteRia.DalteRiaField fldAPPDEFQV;
        private DalteRia.DalteRiaStat staAPPDEFLST;
        private DalteRia.DalteRiaStat staAPPDEFIMP;
        private DalteRia.DalteRiaStat staAPPDEFQH;
        private DalteRia.DalteRiaStat staAPPDEFQV;
        private DalteRia.DalteRiaField fldAPPLOCK;
        private DalteRia.DalteRiaField fldAPPSUBSYSTNAME;
        private DalteRia.DalteRiaStat staAPPSUBSYSTNAME;
        private System.Windows.Forms.GroupBox grpOptions;
        /// <summary>
        /// Every fldcbx check box is bound to SYSTAPP.APPFUNCTION with its own ChoiceIndex. Reports
        /// and RstdManagement act as master boxes whose state enables and resets their dependent
        /// boxes.
        /// </summary>
        private FldCheckBox fldcbxSystemHelp;
        private FldCheckBox fldcbxProgramHelp;
        private FldCheckBox fldcbxFieldHelp;
        private FldCheckBox fldcbxProcHelp;
        private FldCheckBox fldcbxToolBoxes;
        private FldCheckBox fldcbxScrFormat;
        private FldCheckBox fldcbxDefValues;
        private FldCheckBox fldcbxReports;
        private FldCheckBox fldcbxReportFormat;
        private FldCheckBox fldcbxPrinterSetup;
        private FldCheckBox fldcbxQueryMacros;
        private FldCheckBox fldcbxRstdManagement;
        private FldCheckBox fldcbxSelectBox;
        private FldCheckBox fldcbxPositioning;
        private FldCheckBox fldcbxDirectSearch;
        private FldCheckBox fldcbxCreateRstd;
        private FldCheckBox fldcbxUpdateRstd;
        private FldCheckBox fldcbxDeleteRstd;
        private FldCheckBox fldcbxSelectMacro;
        private FldCheckBox fldcbxManipMacro;
        private GroupBox grpMenu;
        private GroupBox grpSQLDLaunchPrg;
        private TabControl tabControlPrg;
        /// <summary>
        /// Resolved from the main menu in PostInitV and used again in Dispose to remove the
        /// sub-items that were added.
        /// </summary>
        private ButtonItem m_biTools;
        /// <summary>
        /// Application-language choice list, reloaded for the program's system by ReadSystemLangv.
        /// It feeds AddMandatorySystemLangToProgramv and the language handler.
        /// </summary>
        private DalteRia.ChoiceList m_lstSystemLang;
        private TabPage tabPageNotes;
        private DalteRia.DalteRiaField fldAPPNOTES;
        private DalteRia.DalteRiaStat staAPPSDESC;
        private DalteRia.DalteRiaField fldAPPSDESC;
        private GroupBox groupBox1;
        private Button btnCompare;
        private Button btnSecurity;
        private Button btnExport;
        private Button btnImport;
        private Button btnExecSQLDPrg;
        private Button btnProgramProperties;
        /// <summary>
        /// Assigned only in BuildModuleListv when the program has a module rowset. Add, reorder and
        /// move use it directly, so they depend on that assignment having happened.
        /// </summary>
        private DalteRia.Rowset m_rsModule;
        /// <summary>
        /// Stored by LoadState so that BuildModuleListv can reapply the saved list-view state each
        /// time the list is rebuilt. It is cleared in Dispose.
        /// </summary>
        private System.Xml.XmlNode m_configNode;
        private IndicatorFieldFilled indicatorFldModNotes;
        /// <summary>
        /// Name of the system whose languages were last loaded into m_lstSystemLang, so
        /// ReadSystemLangv skips reloading for the same system.
        /// </summary>
        private string m_strLangSystemName = "";
        private System.ComponentModel.IContainer components = null;

        #region Constructeurs

        /// <summary>Construit l'interface</summary>
        public frmRepEditorChildProgram() {
            // Builds only the controls. m_program, m_langHandler and the event subscriptions of
            // the full constructor stay unset on an instance made this way.
            InitializeComponent();
        }

        /// <summary>Construit l'interface</summary>
        public frmRepEditorChildProgram(
            DalteRia.Application app,
            DalteRia.Framework.Window.Ext.frmBaseSBEditor repEditor, 
            DalteRia.Toolkit.Window.ISelectionBufferUI selectionBufferUI, 
            DalteRia.UDA.frmUserDefAttr frmUserDefAttr,
            DalteRia.Rowset rsSelectionBuffer)
            : base(app, repEditor, selectionBufferUI, frmUserDefAttr, rsSelectionBuffer, "PROGRAM", frmRepEditorChild.RepEditorChildTypeE.RE_PROGRAM, "txtfrmRepProgram")
        {
            // Must run first because the lines below use nodeSYSTAPP, nodeSYSTAPPTXT, fldLANGLIST
            // and the check boxes that it creates.
            InitializeComponent();

            // The base constructor built the rowset tree for the "PROGRAM" definition. The cast
            // assumes that tree is a RepProgram.
            m_program = (RepProgram)RowsetTree;

            //button bar
            InitSystemToolbarv(nodeSYSTAPP.Buttons);
            // The language-text node gets a handler of its own, built on the main framework and
            // the SYSTAPPTXT node of the program's definition. SetReadOnlyState and Dispose later
            // reach it through this toolbar.
            nodeSYSTAPPTXT.RowsetTreeDefNodeHandler = new DalteRia.Framework.Window.RowsetTreeDefNodeHandler(
                RowsetTreeDefFramework,
                m_program.RowsetTreeDef.FindNode("SYSTAPPTXT"),
                true);

            //système lang
            m_lstSystemLang = m_app.CreateChoiceList(DalteRia.ChoiceType.CT_APP_LANGUAGE);

            // The handler links the text node, the DEFINEDLANGLIST list box and the language
            // choice list, so BuildLangList can fill the list box from them.
            m_langHandler = new SCMultiLangHandler(
                m_app,
                nodeSYSTAPPTXT.RowsetTreeDefNodeHandler,
                fldLANGLIST,
                m_lstSystemLang);

            // The program keeps a reference to the same handler instance that this form disposes
            // in Dispose.
            m_program.LanguageHandler = m_langHandler;

            m_configNode = null;
            // Dispose detaches both subscriptions. tabControlPrgSelectedIndexChanged also calls
            // the two handlers directly to resynchronise the dependent boxes.
            fldcbxReports.CheckStateChanged += new EventHandler(fldcbxReportsCheckStateChanged);
            fldcbxRstdManagement.CheckStateChanged += new EventHandler(fldcbxRstdManagementCheckStateChanged);

            // The direct-search attributes are set once per form from the current design mode,
            // before any record is opened.
            SetDSFields(frmMain.SQLDesignMode);
        }
        #endregion

        #region Dispose
        /// <exclude/>
		protected override void Dispose( bool bDisposing )
		{
            // Read before the disposing branch so the text handler can be disposed last, after the
            // language handler that was built on it has been released.
            RowsetTreeDefNodeHandler rstdLangTxtFwk = nodeSYSTAPPTXT.RowsetTreeDefNodeHandler;

			if( bDisposing )
			{				
                fldcbxReports.CheckStateChanged -= new EventHandler(fldcbxReportsCheckStateChanged);
                fldcbxRstdManagement.CheckStateChanged -= new EventHandler(fldcbxRstdManagementCheckStateChanged);
                // Paired with the subscription made in PostInitV.
                m_ctxMenu.Popup -= new EventHandler(ctxMenu_Popup);

                // Registration happened against m_repEditor in PostInitV, so cleanup is possible
                // only when an editor is attached. SECURITY had no Tools sub-item, so it is
                // removed only from the command holder.
                if (m_repEditor != null)
                {
                    m_biTools.SubItems.Remove(EXPORT_PROGRAM);
                    m_biTools.SubItems.Remove(IMPORT_PROGRAM);
                    m_biTools.SubItems.Remove(CMD_MOVE_TO);
                    m_biTools.SubItems.Remove(COPY_AS_MODULE);
                    m_biTools.SubItems.Remove(COMPARE_PROGRAM);

                    m_repEditor.m_cmdHolder.RemoveCmd(EXPORT_PROGRAM);
                    m_repEditor.m_cmdHolder.RemoveCmd(IMPORT_PROGRAM);
                    m_repEditor.m_cmdHolder.RemoveCmd(CMD_MOVE_TO);
                    m_repEditor.m_cmdHolder.RemoveCmd(COPY_AS_MODULE);
                    m_repEditor.m_cmdHolder.RemoveCmd(SECURITY);
                    m_repEditor.m_cmdHolder.RemoveCmd(COMPARE_PROGRAM);

                    // These two commands are registered only in SQL design mode, so removing them
                    // under the same test assumes the mode has not changed while the form was
                    // open.
                    if (frmMain.SQLDesignMode)
                    {
                        m_repEditor.m_cmdHolder.RemoveCmd(EXECUTE_PROGRAM);
                        m_repEditor.m_cmdHolder.RemoveCmd(PROPERTIES_PROGRAM);
                    }
                }

                //toolbar
                if (m_langHandler != null)
                {
                    m_langHandler.Dispose();
                    m_langHandler = null;
                }

				if (components != null) 
				{
					components.Dispose();
				}

                if (rstdLangTxtFwk != null)
                    rstdLangTxtFwk.Dispose();
                
                m_configNode = null;
			}
			// Base disposal runs after this form's own cleanup, in both the disposing and the
			// non-disposing case.
			base.Dispose( bDisposing );
		}
        #endregion

        #region AfterOpenV
        /// <exclude/>
        private string ApplicationName
        {
            get
            {
                // Upper-cased case-sensitive name; for example "MyPrg" gives "MYPRG". It is the
                // program key for the repository delete, export, move and module-export calls, and
                // the default full name of new language lines.
                return m_program.rsProgram.ApplicationNameCase.ToUpper();
            }
        }

        /// <summary>Gets or sets the parameters to use when launching the program with SQLD</summary>
        private string SqlDParameters
        {
            get
            {
                // The parameters are kept on the selected tree node, not on the form. The getter
                // returns "" when there is no editor or the selected node is not a
                // TreeNodeRowsetPrg, and the cast assumes the editor is a frmMultiRepEditor.
                string strAppParams = "";
                if (m_repEditor != null)
                {
                    TreeNode node = ((frmMultiRepEditor)m_repEditor).RepTreeView.SelectedNode;
                    if (node is SCRepTreeView.TreeNodeRowsetPrg)
                    {
                        strAppParams = ((SCRepTreeView.TreeNodeRowsetPrg)node).SqlDParameters;
                    }
                }
                return strAppParams;
            }
            set
            {
                // Does nothing when there is no editor or the selected node is of another type, so
                // the value can be lost without notice.
                if (m_repEditor != null)
                {
                    TreeNode node = ((frmMultiRepEditor)m_repEditor).RepTreeView.SelectedNode;
                    if (node is SCRepTreeView.TreeNodeRowsetPrg)
                    {
                        ((SCRepTreeView.TreeNodeRowsetPrg)node).SqlDParameters = value;
                    }
                }
            }
        }

        /// <exclude/>
        public override void AfterOpenV(DalteRia.Framework.Window.OpenItemModeE eMode) {
            #region Champs non modifiables par l'utilisateur
            // Only the new, duplicate and existing modes touch the name field. Any other mode
            // leaves it as loaded.
            switch (eMode)
            {
                case DalteRia.Framework.Window.OpenItemModeE.OIM_NEW:
                case DalteRia.Framework.Window.OpenItemModeE.OIM_DUPLICATE:
                    // En création ou en duplication, on force le nom tel qu'il apparaît dans le buffer de sélection.
                    DalteRia.FieldDef fd = this.SelectionBufferRowset.RowsetDef.FieldDefs["APPNAMECASE"];
                    // The name is copied from the selection-buffer field definition, not from the
                    // loaded row, so a new or duplicated program takes the name that was typed
                    // before opening.
                    fldAPPNAMECASE.FieldDef.Value = fd.Value;
                    break;
                case DalteRia.Framework.Window.OpenItemModeE.OIM_EXISTING:
                    // En modification, on s'assure que le nom case sensitive collera avec le nom dans la BD.
                    RCProgram rs = m_program.rsProgram;
                    SCUtil.EnsureCaseSensitiveName(rs.fldAPPNAMECASE, rs.fldAPPNAME);
                    break;
            }
            #endregion

            #region Désactivation des commandes non supportées par ce type d'éditeur
            // Duplicate and Copy From are turned off in the main menu and then in the context
            // menu. Context items carry no key, so they are matched by caption text.
            System.Windows.Forms.ContextMenu ctxMenu = m_repEditor.BaseContextMenu;
            Bar mainBar = m_repEditor.MainBar.Bars["mnuMain"];
            ButtonItem fileMenu = (ButtonItem)mainBar.Items["miFile"];
            ButtonItem toolsItem = (ButtonItem)mainBar.Items["miTools"];
            ButtonItem barDup = (ButtonItem)fileMenu.SubItems["ItemDup"];
            ButtonItem barCpy = (ButtonItem)toolsItem.SubItems[CMD_COPY_FROM];
            barDup.Enabled = false;
            barCpy.Enabled = false;
            foreach (System.Windows.Forms.MenuItem mi in ctxMenu.MenuItems)
            {
                if (mi != null)
                {
                    // string.Compare is case-sensitive and culture-aware. Any context item whose
                    // caption equals either menu caption is disabled, including a different
                    // command that happens to share the caption.
                    if (string.Compare(mi.Text, barDup.Text) == 0 || string.Compare(mi.Text, barCpy.Text) == 0)
                    {
                        mi.Enabled = false;
                    }
                }
            }
            #endregion

            // The system languages must be loaded before AddMandatorySystemLangToProgramv and
            // BuildLangList read m_lstSystemLang.
            ReadSystemLangv();

            if (eMode == DalteRia.Framework.Window.OpenItemModeE.OIM_NEW)
            {
                // Sur la création, la langue par défaut doit être la langue principale du système.
                AddMandatorySystemLangToProgramv();
            }

            // SQL Designer
            if (!frmMain.SQLDesignMode)
            {
                // The SQL Design page is the fourth page added, at index 3. Once it is removed,
                // index 3 no longer exists, so tabControlPrgSelectedIndexChanged never refreshes
                // the option boxes outside design mode.
                tabControlPrg.Controls.Remove(tabPageSQL);
                tabControlPrg.SelectedIndex = 0;
            }
            else
            {
                // The sub-system combo box lives on the SQL Design page, so its choices are read
                // only when that page stays.
                fldAPPSUBSYSTNAME.FieldDef.ReadChoiceList();
            }

            //Liste des modules
            BuildModuleListv();

            //Préparation de la liste
            m_langHandler.BuildLangList();

            //Désactivation des boutons
            tabControlPrgSelectedIndexChanged(tabControlPrg, EventArgs.Empty);

            // Base processing runs after the language lines, module list and button states are
            // prepared, so it sees the finished record.
            base.AfterOpenV(eMode);
        }

        /// <summary>Sets the the 'not in default value' attribute</summary>
        /// <param name="bSqlD">true if field definitions should be in SQLDesign Mode</param>
        private void SetDSFields(bool bSqlD)
        {
            // APPMENUNAME is taken from the rowset definition because no control on this form
            // binds it. The other entries come from the bound controls.
            DalteRia.FieldDef[] fdArray = new DalteRia.FieldDef[] {
                fldAPPDEFIMP.FieldDef,
                fldAPPDEFLST.FieldDef,
                fldAPPDEFQH.FieldDef,
                fldAPPDEFQV.FieldDef,
                fldAPPLOCK.FieldDef,
                fldAPPSUBSYSTNAME.FieldDef,
                fldcbxCreateRstd.FieldDef,
                fldAPPDEFIMP.FieldDef.RowsetDef.FieldDefs["APPMENUNAME"] //not in attribute
            };

            foreach (DalteRia.FieldDef fd in fdArray)
            {
                // In design mode only existing attributes are set to "1", and none is created.
                // Outside design mode every listed field ends with the attribute at "0", creating
                // it if missing.
                DalteRia.Attribute attr = fd.Attributes["ISNOTDIRSRCHFLD"];
                if (bSqlD)
                {
                    if (attr != null)
                        attr.Value = "1";
                }
                else
                {
                    if (attr == null)
                        attr = fd.Attributes.Add("ISNOTDIRSRCHFLD", "0");
                    else
                        attr.Value = "0";
                }
            }
        }
        #endregion

        #region EnforceSecurity
        /// <exclude/>
        protected override void EnforceSecurity()
        {
            // Permissions are checked for the current system, section and module. The base rules
            // are applied first, and this method then overrides the program-specific commands.
            base.EnforceSecurity();

            sdProtec.Security security = StudioSecurity;
            var cmdHolder = m_repEditor.m_cmdHolder;
            string strSystemName = this.CurrentSystemName;
            string strSectFullPath = this.CurrentSectFullPath;
            string strModuleName = this.CurrentModuleName;

            // Cleared when export is not allowed or when the user can create neither a global nor
            // a public module. It decides only the copy-as-module command.
            bool bCanExport = true;

            //isolate prg
            bool bIsolate = m_program.rsProgram.LineCount > 0;

            // bIsolate is true when a program row is loaded. Without a row, security, export and
            // copy-as-module stay visible but disabled, deletion is refused and the form is
            // read-only, while insert still follows CanCreatePrg.
            if (bIsolate && security.CanAdminPrg(strSystemName, strSectFullPath, strModuleName))
            {
                m_repEditor.m_cmdHolder.SetCmdState(SECURITY, CmdHolder.CmdStateE.Visible | CmdHolder.CmdStateE.Enable);
            }
            else
            {
                m_repEditor.m_cmdHolder.SetCmdState(SECURITY, CmdHolder.CmdStateE.Visible);
            }

            if (bIsolate && security.CanExportPrg(strSystemName, strSectFullPath, strModuleName))
            {
                cmdHolder.SetCmdState(EXPORT_PROGRAM, CmdHolder.CmdStateE.Visible | CmdHolder.CmdStateE.Enable);
            }
            else
            {
                cmdHolder.SetCmdState(EXPORT_PROGRAM, CmdHolder.CmdStateE.Visible);
                bCanExport = false;
            }

            // Copy-as-module creates a module, so it needs at least one module-creation right in
            // addition to export. For example, export allowed with both create rights refused
            // disables it.
            if (!security.CanCreateGlbMod(strSystemName, strSectFullPath) && !security.CanCreatePubMod(strSystemName, strSectFullPath))
            {
                //cannot create any module type.
                bCanExport = false;
            }

            if ((bIsolate && bCanExport))
            {
                cmdHolder.SetCmdState(COPY_AS_MODULE, CmdHolder.CmdStateE.Visible | CmdHolder.CmdStateE.Enable);
            }
            else
            {
                cmdHolder.SetCmdState(COPY_AS_MODULE, CmdHolder.CmdStateE.Visible);
            }


            // sdDefault hands the choice back to the framework, while sdNotAllowed forces deletion
            // off.
            if (bIsolate && security.CanDeletePrg(strSystemName, strSectFullPath, strModuleName))
            {
                RowsetTreeDefFramework.AllowDelete = sdAllow.sdDefault;
            }
            else
            {
                RowsetTreeDefFramework.AllowDelete = sdAllow.sdNotAllowed;
            }

            // Insert does not depend on bIsolate, so creating a program stays possible even with
            // no row loaded.
            if (security.CanCreatePrg(strSystemName, strSectFullPath))
            {
                RowsetTreeDefFramework.AllowInsert = sdAllow.sdDefault;
            }
            else
            {
                RowsetTreeDefFramework.AllowInsert = sdAllow.sdNotAllowed;
            }

            bool bAllowUpdate = security.CanUpdatePrg(strSystemName, strSectFullPath, strModuleName);
            // Renaming from the context menu and editing tree labels follow the update right
            // alone, even when no row is loaded.
            m_ctxMenu.MenuItems["ItemRename"].Enabled = bAllowUpdate;

            if (m_repEditor is frmMultiRepEditor)
                ((frmMultiRepEditor)m_repEditor).RepTreeView.LabelEdit = bAllowUpdate;

            // Editing is enabled only when a row is loaded and the update right is granted.
            SetReadOnlyState(bIsolate && bAllowUpdate);
        }
        #endregion

        #region SetReadOnlyState
        /// <exclude/>
        protected override void SetReadOnlyState(bool bEnabled)
        {
            // Applies one editable/read-only state to both node handlers, the link labels, the
            // module-list controls, several commands and the field configuration.
            base.SetReadOnlyState(bEnabled);
            DalteRia.Framework.Window.RowsetTreeDefNodeHandler rstdLangTxtFwk = nodeSYSTAPPTXT.RowsetTreeDefNodeHandler;

            // The text handler copies the main handler's resulting AllowUpdate, so language texts
            // are never editable when the main record is not.
            RowsetTreeDefFramework.AllowUpdate = bEnabled ? sdAllow.sdAllowed : sdAllow.sdNotAllowed;
            rstdLangTxtFwk.AllowUpdate = RowsetTreeDefFramework.AllowUpdate;

            staLinkAPPDESC.Enabled = bEnabled;
            staLinkAPPSYSTNAME.Enabled = bEnabled;
            staLinkSECTFULLPATH.Enabled = bEnabled;

            butAdd.Enabled = bEnabled;
            // Down, Remove and Up keep their selection-based state from SetModuleListButtonStatev
            // and can only be switched off here. Add needs no selection, so it follows bEnabled
            // directly.
            butDown.Enabled = butDown.Enabled && bEnabled;
            butRemove.Enabled = butRemove.Enabled && bEnabled;
            butUp.Enabled = butUp.Enabled && bEnabled;
            lvModule.Enabled = bEnabled;

            // Recomputes the dependent option boxes so that read-only mode disables them even when
            // their master box is checked.
            SetSubControlsReadonlyState(bEnabled);

            // Compare and move follow the editable state. When read-only, they stay visible but
            // are disabled.
            m_repEditor.m_cmdHolder.SetCmdState(COMPARE_PROGRAM, bEnabled ? CmdHolder.CmdStateE.Visible | CmdHolder.CmdStateE.Enable : CmdHolder.CmdStateE.Visible);
            m_repEditor.m_cmdHolder.SetCmdState(CMD_MOVE_TO, bEnabled ? CmdHolder.CmdStateE.Visible | CmdHolder.CmdStateE.Enable : CmdHolder.CmdStateE.Visible);

            if (frmMain.SQLDesignMode)
            {
                m_repEditor.m_cmdHolder.SetCmdState(EXECUTE_PROGRAM, bEnabled ? CmdHolder.CmdStateE.Visible | CmdHolder.CmdStateE.Enable : CmdHolder.CmdStateE.Visible);
                m_repEditor.m_cmdHolder.SetCmdState(PROPERTIES_PROGRAM, bEnabled ? CmdHolder.CmdStateE.Visible | CmdHolder.CmdStateE.Enable : CmdHolder.CmdStateE.Visible);
            }

            //standard locking
            EditorFieldConfiguration.IgnoreRowsetDefs(!bEnabled, RowsetTreeDefFramework.Rowset.RowsetDef);
            // The text rowset may not exist yet. In that case only the main rowset definition's
            // fields are locked or unlocked.
            if (rstdLangTxtFwk.Rowset != null) 
                EditorFieldConfiguration.IgnoreRowsetDefs(!bEnabled, rstdLangTxtFwk.Rowset.RowsetDef);
        }

        /// <summary>
        /// A dependent box is enabled only when its master box is checked and the form is editable.
        /// For example, Reports checked but bEnable false leaves ReportFormat and PrinterSetup
        /// disabled.
        /// </summary>
        private void SetSubControlsReadonlyState(bool bEnable)
        {
            bool bChkd;

            bChkd = (fldcbxRstdManagement.Checked && bEnable);
            fldcbxSelectBox.Enabled = bChkd;
            fldcbxPositioning.Enabled = bChkd;
            fldcbxDirectSearch.Enabled = bChkd;
            fldcbxCreateRstd.Enabled = bChkd;
            fldcbxUpdateRstd.Enabled = bChkd;
            fldcbxDeleteRstd.Enabled = bChkd;
            fldcbxSelectMacro.Enabled = bChkd;
            fldcbxManipMacro.Enabled = bChkd;

            bChkd = (fldcbxReports.Checked && bEnable);
            fldcbxReportFormat.Enabled = bChkd;
            fldcbxPrinterSetup.Enabled = bChkd;
        }
        #endregion

        #region Méthodes publiques

        /// <exclude/>
        private void ReadSystemLangv()
        {
            // Reloads the language list only when the system name differs from the cached one. If
            // GetSystemLang reports failure, the cache is not updated, so the next call tries
            // again.
            DalteRia.FieldDef fd = fldAPPSYSTNAME.FieldDef;

            if (m_strLangSystemName != fd.Value)
            {
                if (SCUtil.GetSystemLang(fd.Value, m_lstSystemLang))
                {
                    m_strLangSystemName = fd.Value;
                }
            }
        }

        /// <exclude/>
        private void AddMandatorySystemLangToProgramv()
        {
            // Adds one language-text line per language of the system list. Each line gets its
            // LANGUE and the upper-case program name as APPFULLNAME; for example, two system
            // languages give two lines.
            DalteRia.Rowset rsTxt = nodeSYSTAPPTXT.RowsetTreeDefNodeHandler.Rowset;
            DalteRia.FieldDefs rsTxtFd = rsTxt.RowsetDef.FieldDefs;
            DalteRia.FieldDef fdLANGUE = rsTxtFd["LANGUE"];
            DalteRia.FieldDef fdAPPFULLNAME = rsTxtFd["APPFULLNAME"];

            for (int i = 0; i < m_lstSystemLang.Count; i++)
            {
                rsTxt.AddBlankLine(true);
                fdLANGUE.Value = m_lstSystemLang.GetValue(i);
                fdAPPFULLNAME.Value = this.ApplicationName;
            }

            // The first line is selected so the language page shows a row. When the list was
            // empty, no line was added and nothing is selected.
            if (rsTxt.LineCount > 0)
                rsTxt.SelectLine(0);
        }

        /// <summary>
        /// Construit la liste des modules et remplit le listview avec
        /// </summary>
        private void BuildModuleListv()
        {
            // Without a module rowset the list is only cleared, and m_rsModule keeps whatever
            // value it had before.
            if (m_program.rsProgramModule == null)
            {
                lvModule.Items.Clear();
            }
            else
            {
                m_rsModule = m_program.rsProgramModule;

                lvModule.RowsetDef = m_rsModule.RowsetDef;
                // Sorting before the fill makes list positions match SEQNO order, which the up,
                // down and remove handlers rely on.
                m_rsModule.Sort("SEQNO", DalteRia.Order.O_ASCENDING);
                // The finally block ends the update even if the fill or state restore throws, so
                // the list view does not stay frozen.
                lvModule.BeginUpdate();
                try
                {                    
                    lvModule.Fill(m_rsModule, false);
                    SCUtil.AutoAdjustListview(lvModule, SCUtil.AutoAdjustTypeE.AA_Column);

                    if (lvModule.Items.Count != 0)
                    {
                        lvModule.Items[0].Selected = true;
                        // The rowset's current line is matched to the selected item, so the later
                        // Up, Down and Remove actions start from the same module in both.
                        m_rsModule.SelectUndelLine(0); // sélection de la première ligne dans le rowset pour le bouton [Up].
                    }

                    //config
                    if (m_configNode != null)
                    {
                        // Column layout is restored from a fixed path under the remembered
                        // configuration node. A missing node leaves the auto-adjusted layout.
                        XmlNode nodeLv = m_configNode.SelectSingleNode("CTLPANELMAIN/CTLTABCONTROLPRG/CTLTABPAGEDEF/CTLGRPBOXMODULELST/CTLLVMODULE");
                        if (nodeLv != null) lvModule.LoadState(m_configHelper, nodeLv);
                    }
                }
                finally
                {
                    lvModule.EndUpdate();
                }
            }
            // Runs on both branches, so an empty or cleared list always leaves Remove, Up and Down
            // disabled.
            SetModuleListButtonStatev();
        }

        /// <summary>
        /// Mémorise le noeud de configuration puis charge l'état.
        /// </summary>
        /// <param name="configHelper"></param>
        /// <param name="node"></param>
        public override void LoadState(UIConfigurationHelper configHelper, XmlNode node)
        {
            // Stored before the base load so that every later BuildModuleListv, including the one
            // after save or duplicate, can reapply the list-view state.
            m_configNode = node;
            base.LoadState(configHelper, node);
        }
        #endregion

        #region Post init, CmdHolder
        /// <exclude/>
        public override void PostInitV() {
            // The Popup handler is attached before base initialisation, and Dispose detaches it.
            m_ctxMenu.Popup += new EventHandler(ctxMenu_Popup);
            base.PostInitV();

            // The Tools entry is found by the key "miTools" and cast to ButtonItem. The new items
            // are appended after whatever the base placed there.
            m_biTools = (ButtonItem)m_barMainMenu.Items["miTools"];
            // Pour chaque action dans la barre du menu [Outils].
            ButtonItem itemExportPrg = new ButtonItem(EXPORT_PROGRAM, m_txtTranslator.GetItemText(EXPORT_PROGRAM, "Text"));
            // BeginGroup starts a separated group before export and again before compare.
            itemExportPrg.BeginGroup = true;
            ButtonItem itemImportPrg = new ButtonItem(IMPORT_PROGRAM, m_txtTranslator.GetItemText(IMPORT_PROGRAM, "Text"));
            ButtonItem itemMoveTo = new ButtonItem(CMD_MOVE_TO, m_txtTranslator.GetItemText(CMD_MOVE_TO, "Text"));
            ButtonItem itemCopyAsModule = new ButtonItem(COPY_AS_MODULE, m_txtTranslator.GetItemText(COPY_AS_MODULE, "Text"));
            ButtonItem itemCompare = new ButtonItem(COMPARE_PROGRAM, m_txtTranslator.GetItemText(COMPARE_PROGRAM, "Text"));
            itemCompare.ImageIndex = 56;
            itemCompare.BeginGroup = true;
            // Le programme est ajouté à la page [Outils] toolbar.
            m_biTools.SubItems.AddRange(new BaseItem[] { itemExportPrg, itemImportPrg, itemMoveTo, itemCopyAsModule, itemCompare });

            // Pour chaque action dans le menu contextuel:
            MenuItem miSep1 = new MenuItem("-");
            // The three separators split the context menu into transfer, security and compare
            // groups. Security appears only in the context menu and as a button, not under Tools.
            MenuItem miSep2 = new MenuItem("-");
            MenuItem miSep3 = new MenuItem("-");
            MenuItem menuExportPrg = new MenuItem(itemExportPrg.Text);
            MenuItem menuImportPrg = new MenuItem(itemImportPrg.Text);
            MenuItem menuMoveTo = new MenuItem(itemMoveTo.Text);
            MenuItem menuCopyAsModule = new MenuItem(itemCopyAsModule.Text);
            MenuItem menuSecurity = new MenuItem(m_txtTranslator.GetItemText(SECURITY, "Text"));
            MenuItem menuCompareRSU = new MenuItem(itemCompare.Text);
            // Le programme est ajouté au menu contextuel.
            m_ctxMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] { miSep1, menuExportPrg, menuImportPrg, 
                menuMoveTo, menuCopyAsModule, miSep2, menuSecurity, miSep3, menuCompareRSU});

            //
            // Add commands
            //
            m_repEditor.m_cmdHolder.AddCmd(EXPORT_PROGRAM, new CmdHolder.OnCommand(CmdExportProgram), CmdHolder.CmdStateE.Visible | CmdHolder.CmdStateE.Enable);
            // Every command starts visible and enabled. EnforceSecurity and SetReadOnlyState later
            // narrow these states per permission and edit mode.
            m_repEditor.m_cmdHolder.AddCmd(IMPORT_PROGRAM, new CmdHolder.OnCommand(CmdImportProgram), CmdHolder.CmdStateE.Visible | CmdHolder.CmdStateE.Enable);
            m_repEditor.m_cmdHolder.AddCmd(COPY_AS_MODULE, new CmdHolder.OnCommand(CmdCopyAsModule), CmdHolder.CmdStateE.Visible | CmdHolder.CmdStateE.Enable);
            m_repEditor.m_cmdHolder.AddCmd(CMD_MOVE_TO, new CmdHolder.OnCommand(CmdMoveTo), CmdHolder.CmdStateE.Visible | CmdHolder.CmdStateE.Enable);
            m_repEditor.m_cmdHolder.AddCmd(SECURITY, new CmdHolder.OnCommand(CmdSecurity), CmdHolder.CmdStateE.Visible | CmdHolder.CmdStateE.Enable);
            m_repEditor.m_cmdHolder.AddCmd(COMPARE_PROGRAM, new CmdHolder.OnCommand(CmdCompareProgram), CmdHolder.CmdStateE.Visible | CmdHolder.CmdStateE.Enable);

            // Each trigger ties a menu item, a context item and, where present, a form button to
            // one command name. Move and copy-as-module have no button.
            m_repEditor.m_cmdHolder.AddTrigger(null, EXPORT_PROGRAM, itemExportPrg, menuExportPrg, btnExport);
            m_repEditor.m_cmdHolder.AddTrigger(null, IMPORT_PROGRAM, itemImportPrg, menuImportPrg, btnImport);
            m_repEditor.m_cmdHolder.AddTrigger(null, CMD_MOVE_TO, itemMoveTo, menuMoveTo);
            m_repEditor.m_cmdHolder.AddTrigger(null, COPY_AS_MODULE, itemCopyAsModule, menuCopyAsModule);
            m_repEditor.m_cmdHolder.AddTrigger(null, SECURITY, menuSecurity, btnSecurity);
            m_repEditor.m_cmdHolder.AddTrigger(null, COMPARE_PROGRAM, itemCompare, menuCompareRSU, btnCompare);

            if (frmMain.SQLDesignMode)
            {
                // Pour chaque action dans le menu contextuel:
                MenuItem menuExec = new MenuItem(m_txtTranslator.GetItemText(EXECUTE_PROGRAM, "Text"));
                menuExec.Name = EXECUTE_PROGRAM;
                // Inserted at position 0, so it is the first context item. It gets a Name so
                // ctxMenu_Popup can find it by key.
                m_ctxMenu.MenuItems.Add(0, menuExec);

                //
                // Add commands
                //
                m_repEditor.m_cmdHolder.AddCmd(EXECUTE_PROGRAM, new CmdHolder.OnCommand(CmdExecuteProgram), CmdHolder.CmdStateE.Visible | CmdHolder.CmdStateE.Enable);
                m_repEditor.m_cmdHolder.AddTrigger(null, EXECUTE_PROGRAM, btnExecSQLDPrg, menuExec);

                m_repEditor.m_cmdHolder.AddCmd(PROPERTIES_PROGRAM, new CmdHolder.OnCommand(CmdPropertiesProgram), CmdHolder.CmdStateE.Visible | CmdHolder.CmdStateE.Enable);
                // The properties command is bound only to its button; it has no menu or context
                // item.
                m_repEditor.m_cmdHolder.AddTrigger(null, PROPERTIES_PROGRAM, btnProgramProperties);
            }
        }
        #endregion

        #region AskForPrimaryKeyB
        /// <exclude/>
        public override bool AskForPrimaryKeyB(DalteRia.Rowset rs) {
            // Shows the modal program-key dialog owned by the editor. It returns true only when
            // the user confirms with OK, and the dialog is disposed by the using block either way.
            bool bOk = false;
            using (frmRepEditorChildProgramPK DlgPK = new frmRepEditorChildProgramPK(rs)) {
                bOk = (DlgPK.ShowDialog(m_repEditor) == DialogResult.OK);
            }
            return bOk;
        }
        #endregion

        #region InitV
        /// <exclude/>
        public override void InitV() {
            base.InitV();

            // Runs after base.InitV, which must already have created RowsetTreeDefFramework before
            // the main toolbar is bound to it.
            lvModule.IsUserFlagFieldShown = false;
            nodeSYSTAPP.RowsetTreeDefNodeHandler = RowsetTreeDefFramework;
        }
        #endregion

        #region Gestionnaires d'événements
        /// <summary>
        /// Met à jour le texte de la commande d'exécution selon les paramètres.
        /// </summary>
        private void ctxMenu_Popup(object sender, EventArgs e)
        {
            // The caption switches to the "with parameters" text whenever the selected tree node
            // carries non-empty launch parameters.
            if (frmMain.SQLDesignMode)
            {
                m_ctxMenu.MenuItems[EXECUTE_PROGRAM].Text = string.IsNullOrEmpty(this.SqlDParameters) ? m_txtTranslator.GetItemText(EXECUTE_PROGRAM, "Text") : m_txtTranslator.GetItemText("btnExecSQLDPrgWithParam", "Text");
            }
        }

        /// <exclude/>
        protected override void OnAfterExecuteCmd(object sender, RowsetTreeDefNodeHandler.ExecuteCmdEventArgs e)
        {
            // After a save (sdCmdImage) or a duplicate, the language list and the module list are
            // rebuilt so they reflect the rowsets as now stored.
            base.OnAfterExecuteCmd(sender, e);

            // Si on vient d'effectuer une duplication ou la commande Save,
            // raffraichir la liste des langues et la liste des modules.
            if (e.Cmd == sdToolbarCmd.sdCmdImage /*save*/ ||
                e.Cmd == sdToolbarCmd.sdCmdIDup /*duplication*/)
            {
                //préparation de liste des données
                m_langHandler.BuildLangList();

                //pour mettre à nouveau liste des données en config
                this.SaveConfigurationStateV();
                // The state is saved before the list is refilled, and BuildModuleListv then
                // reapplies the state found under m_configNode.
                BuildModuleListv();
            }
        }

        /// <exclude/>
        protected override void OnBeforeExecuteCmd(object sender, RowsetTreeDefNodeHandler.ExecuteCmdEventArgs e)
        {
            // Only the delete command is handled here. Every other command goes to the base, and
            // deletion does not call the base handler.
            switch (e.Cmd)
            {
                case sdToolbarCmd.sdCmdIDel:
                    // The object cast compares references, bypassing any overloaded == on
                    // RepProgram.
                    if ((object)m_program != null)
                    {
                        //active suppresion des lignes filles si non nouveau
                        if (m_program.rsProgram.LineState != LineState.Created)
                        {
                            if (m_app.RepositoryConnection.DeleteProgram(fldAPPSYSTNAME.FieldDef.Value, ApplicationName, Commit.I_DEFERRED, Rep.I_CUR_RESPOSITORY) == 0)
                                m_program.rsProgram.LineState = LineState.Created;
                            else
                                e.Cancel = true;
                        }
                    }
                    break;
                default:
                    // All commands other than delete keep the base behaviour.
                    base.OnBeforeExecuteCmd(sender, e);
                    break;
            }
        }
        #endregion

        #region BeforeSaveB
        /// <exclude/>
        private void CreateChainMenu()
        {
            // Runs only when the application defines a CHAINING rowset tree definition. Otherwise
            // no menu entry is made and no error is raised.
            DalteRia.RowsetTreeDef rstdChain = m_app.RowsetTreeDefs["CHAINING"];

            //?chainage dynamique utilisé?
            if (rstdChain != null)
            {
                using (DalteRia.RowsetTree tree = rstdChain.RowsetTrees.Add())
                {
                    //construction sql d'init de chainage
                    rstdChain.BuildSqlCommand(true);
                    int iPos = SCUtil.GetLastMenuPosI(m_app.DataConnection, fldAPPSYSTNAME.FieldDef.Value, "MENU");

                    // The new item is placed 10 after the last position of the system's "MENU";
                    // for example, a last position of 40 gives 50. Its last argument joins the
                    // system name and the upper-case program name with a comma.
                    int iMnuRefId = SCUtil.AddChainMenuItemI(tree, fldAPPSYSTNAME.FieldDef.Value, "MENU", fldAPPSYSTNAME.FieldDef.Value, fldSECTFULLPATH.FieldDef.Value, iPos + 10, fldAPPSYSTNAME.FieldDef.Value + "," + ApplicationName);

                    DalteRia.Rowset rsSystAppTxt = nodeSYSTAPPTXT.RowsetTreeDefNodeHandler.Rowset;
                    // One menu text is written per SYSTAPPTXT line. Each text is the MENU_TAB
                    // message followed by that line's APPFULLNAME, stored under the line's LANGUE
                    // converted to an integer.
                    for (int i = 0; i < rsSystAppTxt.LineCount; i++)
                    {
                        //point de menu = menu tab + nom du programme (apppfullname)
                        string strAppName = m_app.GetAtomText("MENU_TAB", DalteRia.AtomType.AT_MESSAGE) + rsSystAppTxt.GetFieldValue(fldAPPFULLNAME.FieldDef, i, false);

                        SCUtil.AddChainMenuItemTxtI(tree, iMnuRefId, SCUtil.ConvertToInt(rsSystAppTxt.GetFieldValue(rsSystAppTxt.RowsetDef.FieldDefs["LANGUE"], i, false)), strAppName);
                    }

                    // A non-zero result throws with the connection's error message. The only
                    // caller, AfterSaveB, catches it and reports false.
                    if (tree.UpdateToDb(false) != 0)
                        throw new Exception(m_app.DataConnection.ErrorMessage);
                }
            }
        }

        /// <exclude/>
        public override bool AfterSaveB()
        {
            // Extra work runs only after a successful base save and only for a root row still in
            // the Created state. Saves of an existing program return right after the base result.
            bool bRet = base.AfterSaveB();
            if (bRet)
            {
                DalteRia.LineState lst = base.RowsetTree.RootRowset.LineState;

                //si ligne n'est pas nouvelle >> debarque
                if (lst != LineState.Created)
                    return bRet;

                try
                {
                    // The INSERT_PRIVATE_MODULE SQL atom is opened as a one-time command and
                    // disposed by the using block after it runs.
                    string strSqlSmod = m_app.GetAtomText("INSERT_PRIVATE_MODULE", DalteRia.AtomType.AT_SQL);
                    DalteRia.SqlCommand sqlInsSmod = m_app.DataConnection.SqlCommands.Open(strSqlSmod, SqlOptimization.O_ONE_TIME);
                    using (sqlInsSmod)
                    {
                        string strSmodFullName = m_app.GetAtomText("MOD_PRIVATE_NAME", AtomType.AT_MESSAGE);
                        string strSmodDesc = m_app.GetAtomText("MOD_PRIVATE_DESC", AtomType.AT_MESSAGE);

                        // The private module's full name is the MOD_PRIVATE_NAME message formatted
                        // with the program's APPNAME. Its description is the MOD_PRIVATE_DESC
                        // message as it stands.
                        strSmodFullName = m_app.Tool.FormatMessage(strSmodFullName, m_program.rsProgram.fldAPPNAME.Value);

                        sqlInsSmod.SetParameterValue("SMODFULLNAME", strSmodFullName);
                        sqlInsSmod.SetParameterValue("SMODDESC", strSmodDesc);

                        // A non-zero result aborts the rest: no chaining menu and no security date
                        // are written.
                        if (sqlInsSmod.Execute() != 0)
                            throw new Exception(m_app.DataConnection.ErrorMessage);

                        CreateChainMenu();

                        // The security date is stamped with the local time in "yyyy-MM-dd
                        // HH:mm:ss" form after the module and menu entries succeed.
                        m_app.SecurityProfiles.SetSecurityDate(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                    }
                    bRet = true;
                }
                catch
                {
                    // Any exception from the insert, the chaining menu or the security stamp turns
                    // into false without a message here.
                    bRet = false;
                }
            }
            return bRet;
        }

        /// <exclude/>
        public override bool BeforeSaveB() {
            // Runs the base checks first. Program checks run only when these pass, when m_program
            // exists and when the row is not being deleted.
            bool bRet = base.BeforeSaveB();

            //Validations
            if ((object)m_program != null)
            {
                if (bRet)
                {
                    RCProgram curRowset = m_program.rsProgram;
                    DalteRia.LineState lst = curRowset.LineState;

                    //si ligne n'est pas supprimée
                    if(lst != LineState.Deleted)
                    {
                        //par defaut APPNAMECASE = APPNAMECASE
                        SCUtil.EnsureCaseSensitiveName(curRowset.fldAPPNAMECASE, curRowset.fldAPPNAME);

                        //Validation avant sauvegarder (classe program)
                        bRet = m_program.ValidateBeforeSave();
                        // After a failed program validation the tab at index 1, the Langue page in
                        // designer order, is selected.
                        if (!bRet)
                            tabControlPrg.SelectedIndex = 1;
                    }
                }
            }
            else
                bRet = false;

            return bRet;
        }
        #endregion

        #region CmdExportProgram
        #region CmdExportProgram

        /// <exclude/>
        private void CmdExportProgram()
        {
            // Export runs only when nothing is pending. Unsaved edits lead to a message instead,
            // so exported data matches what is stored.
            if (!RowsetTreeDefFramework.IsDirtyB())
            {
                m_app.DataConnection.ExportProgram(
                    fldAPPSYSTNAME.FieldDef.Value,
                    ApplicationName,
                    "",
                    Rep.I_CUR_RESPOSITORY);
            }
            else
            {
            	MessageBox.Show(m_app.GetAtomText("ERR_COMPLETE_EXPORT_PROGRAM",AtomType.AT_ERROR),m_app.GetAtomText("txtPrgTitle",AtomType.AT_MESSAGE),MessageBoxButtons.OK);
            }
        }
        #endregion
        #endregion

        #region CmdImportProgram
        #region CmdImportProgram

        /// <exclude/>
        private void CmdImportProgram()
        {
            // Delegates to the static ImportProgram so that other callers can run the same import
            // with their own application, editor and framework.
            ImportProgram(m_app, m_repEditor, RowsetTreeDefFramework);
        }

        /// <summary>
        /// Imports Program
        /// </summary>
        /// <param name="app"></param>
        /// <param name="frmRep"></param>
        /// <param name="rstdFwk"></param>
        public static void ImportProgram(DalteRia.Application app, frmBaseSBEditor frmRep, RowsetTreeDefHandlerForSelectionBuffer rstdFwk)
        {
            // Unsaved edits block the import with a message.
            if (!rstdFwk.IsDirtyB())
            {
                // The import uses replace mode I_SELECT and an empty path argument, targeting the
                // current repository.
                Int32 iRetCode = app.DataConnection.ImportProgram("", DalteRia.Replace.I_SELECT /*May overwrite*/, Rep.I_CUR_RESPOSITORY);
                // Only R_OK refreshes the editor. The read-only and undefined-system codes get
                // their own messages, and other codes fall to the switch below.
                if (iRetCode == (Int32)ErrorCode.R_OK)
                {
                    frmRep.FormRefresh();
                }
                else if (iRetCode == (Int32)ErrorCode.I_ERR_READ_ONLY_CANNOT_UPD_DEL_INFO)
                {
                    System.Windows.Forms.MessageBox.Show(
                        app.GetAtomText("ERR_CANNOT_IMPORT_PRG_PROTEC_VIOLATION", DalteRia.AtomType.AT_ERROR),
                        app.GetAtomText("txtPrgTitle", DalteRia.AtomType.AT_MESSAGE),
                        System.Windows.Forms.MessageBoxButtons.OK);
                }
                else if (iRetCode == (Int32)ErrorCode.I_ERR_SYSTEM_NOT_DEFINED_IN_REPOSITORY)
                {
                    System.Windows.Forms.MessageBox.Show(
                        app.GetAtomText("ERR_CANNOT_IMPORT_PRG_SYSTEM_NOT_FOUND", DalteRia.AtomType.AT_ERROR),
                        app.GetAtomText("txtPrgTitle", DalteRia.AtomType.AT_MESSAGE),
                        System.Windows.Forms.MessageBoxButtons.OK);
                }
                else
                {
                    // R_OK cannot reach here. Nothing-to-do, the conditional warning and -1 stay
                    // silent, and every other code shows the generic message followed by SCUtil's
                    // description of the code.
                    switch (iRetCode)
                    {
                        case (Int32)ErrorCode.R_OK:
                        case (Int32)ErrorCode.R_NOTHING_TO_DO:
                        case (Int32)ErrorCode.I_IMPORT_CONDITIONNAL_WARNING:
                            break;
                        default:
                            if (iRetCode != -1)
                            {
                                System.Windows.Forms.MessageBox.Show(
                                    app.GetAtomText("ERR_CANNOT_IMPORT_PROGRAM", DalteRia.AtomType.AT_ERROR) + @" " + SCUtil.GetErrorDescription(iRetCode),
                                    app.GetAtomText("txtPrgTitle", DalteRia.AtomType.AT_MESSAGE),
                                    System.Windows.Forms.MessageBoxButtons.OK);
                            }
                            break;
                    }
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(
                    app.GetAtomText("ERR_COMPLETE_IMPORT_PROGRAM", DalteRia.AtomType.AT_ERROR),
                    app.GetAtomText("txtPrgTitle", DalteRia.AtomType.AT_MESSAGE),
                    System.Windows.Forms.MessageBoxButtons.OK);
            }
        }
        #endregion
        #endregion

        #region CmdMoveTo

        /// <summary>Moves program to another system</summary>
        /// <exclude/>
        private void CmdMoveTo()
        {
            // Unsaved edits block the move and show the save-first message instead.
            if (!RowsetTreeDefFramework.IsDirtyB())
            {
                using (frmMoveTo frm = new frmMoveTo(m_app,
                    SCUtil.ComponentTypeE.CT_PRG,
                    this.ApplicationName,
                    fldAPPSYSTNAME.FieldDef.Value,
                    fldSECTFULLPATH.FieldDef.Value,
                    this.StudioSecurity,
                    this.RepositoryEditor.ConfigHelper))
                {
                    // The editor is refreshed only when the dialog returns OK, so the tree shows
                    // the program in its new place.
                    if (frm.ShowDialog() == DialogResult.OK)
                        m_repEditor.FormRefresh();
                }
            }
            else
            {
                MessageBox.Show(m_app.GetAtomText("txtSaveBeforeMoveObject", AtomType.AT_MESSAGE),
                    m_app.GetAtomText("txtPrgTitle", AtomType.AT_MESSAGE));
            }
        }
        #endregion

        #region CmdCopyAsModule

        /// <exclude/>
        private void CmdCopyAsModule() {
            // Copies the program as a new module in the same system and section by exporting it to
            // a temporary file, importing it as a module and applying the SET_MODULE_TYPE SQL.
            // Everything is committed only if all three steps succeed.
            bool bOk = false;

            if (RowsetTreeDefFramework.IsDirtyB()) {
                MessageBox.Show(m_app.GetAtomText("ERR_COMPLETE_COPY_AS_MODULE", AtomType.AT_ERROR), m_app.GetAtomText("txtPrgTitle", AtomType.AT_MESSAGE));
            }
            else {
                // Fetched before the dialog and executed only after a successful import.
                string strSet_Module_Type = m_app.GetAtomText("SET_MODULE_TYPE", AtomType.AT_SQL);
                DalteRia.RowsetTreeDef rstdModule = m_app.RowsetTreeDefs["MODULE"];

                // A temporary MODULE tree supplies one blank row prefilled with the system, the
                // section, the generated name and the default creation type, for the key dialog to
                // complete.
                using (DalteRia.RowsetTree tree = rstdModule.RowsetTrees.Add()) {
                    DalteRia.Rowset rsMOD = tree.RootRowset;

                    rsMOD.AddBlankLine();
                    DalteRia.FieldDefs fdMOD = rsMOD.RowsetDef.FieldDefs;
                    DalteRia.FieldDef fdMODNAMECASE = fdMOD["MODNAMECASE"];
                    DalteRia.FieldDef fdMODNAME = fdMOD["MODNAME"];
                    DalteRia.FieldDef fdMODTYPECREATE = fdMOD["MODTYPECREATE"];
                    fdMOD["APPSYSTNAME"].Value = fldAPPSYSTNAME.FieldDef.Value;
                    fdMOD["SECTFULLPATH"].Value = fldSECTFULLPATH.FieldDef.Value;
                    fdMOD["MODFULLNAME"].Value = m_app.GetAtomText("MOD_GENERATED_NAME", AtomType.AT_MESSAGE);
                    fdMOD["MODTYPE"].Value = fdMODTYPECREATE.DefaultValue;
                    // The key fields are selectable only while the dialog is open, and are reset
                    // after it closes whatever the result.
                    fdMODNAMECASE.IsSelectable = true;
                    fdMODNAME.IsSelectable = true;
                    fdMODTYPECREATE.IsSelectable = true;

                    //
                    // Prompt for Module primary keys
                    //
                    using (frmRepEditorChildModulePK fPrimKeys = new frmRepEditorChildModulePK(rsMOD, m_repEditor)) {
                        bOk = fPrimKeys.ShowDialog(m_repEditor) == DialogResult.OK;
                    }

                    fdMODNAMECASE.IsSelectable = false;
                    fdMODNAME.IsSelectable = false;
                    fdMODTYPECREATE.IsSelectable = false;

                    if (bOk) {
                        // The SQL is built only after the user confirms the keys.
                        rstdModule.BuildSqlCommand(true);
                        // Reset so that only a 0 result from each of export, import and the type
                        // update sets it back to true.
                        bOk = false;

                        // GetTempFileName creates an empty temporary file that receives the
                        // exported program. It is deleted after the import has been attempted.
                        string strTempFile = Path.GetTempFileName();
                        int nRet = m_app.DataConnection.ExportModule(fldAPPSYSTNAME.FieldDef.Value, ApplicationName, strTempFile, DalteRia.Rep.I_CUR_REPOSITORY);
                        if (nRet != 0) {
                            MessageBox.Show(m_app.GetAtomText("ERR_EXPORT_FAILED", AtomType.AT_ERROR) + nRet, m_app.GetAtomText("txtPrgTitle", AtomType.AT_MESSAGE));
                        }
                        else {
                            // Imports under the module name entered in the dialog, with replace
                            // mode I_REP_ABORT, into the current repository.
                            nRet = m_app.DataConnection.ImportModule(strTempFile, fldAPPSYSTNAME.FieldDef.Value, fdMODNAMECASE.Value, fldSECTFULLPATH.FieldDef.Value, DalteRia.Replace.I_REP_ABORT, DalteRia.Rep.I_CUR_REPOSITORY);
                            if (nRet != 0) {
                                MessageBox.Show(m_app.GetAtomText("ERR_IMPORT_FAILED", AtomType.AT_ERROR) + nRet, m_app.GetAtomText("txtPrgTitle", AtomType.AT_MESSAGE));
                            }
                            else {
                                nRet = m_app.DataConnection.Execute(strSet_Module_Type);
                                if (nRet != 0) {
                                    MessageBox.Show(m_app.Tool.DBErrorMessage, m_app.GetAtomText("txtPrgTitle", AtomType.AT_MESSAGE));
                                }
                                else
                                    bOk = true;
                            }
                            System.IO.File.Delete(strTempFile);
                        }

                        // On success the module's modification date is updated and the work
                        // committed. Any failure after confirmation rolls back instead.
                        if (bOk) {                            
                            DalteRia.SCStudioHelper.ModChgLastModifDateF(fldAPPSYSTNAME.FieldDef.Value, fldSECTFULLPATH.FieldDef.Value, fdMODNAMECASE.Value);
                            m_app.DataConnection.Commit();
                            m_repEditor.FormRefresh(); //Necessaire pour que nouvelle module copié s'affiche auto. dans l'arbre
                        }
                        else
                            m_app.DataConnection.Rollback();
                    }
                }
            }
        }
        #endregion

        #region CmdCompareProgram
        /// <exclude/>
        private void CmdCompareProgram()
        {
            // Comparison runs only when EnsureSavedState reports the record saved, and is scoped
            // to the current system, section and module.
            if (EnsureSavedState())
            {
                misavia.Delta.DeltaFormsManager.ShowDelta(m_repEditor, m_app.ConnectionName, m_app.UserName, "", this.CurrentSystemName, this.CurrentSectFullPath, null, this.CurrentModuleName, frmMain.SQLDesignMode);
            }
        }
        #endregion

        #region CmdExecuteProgram
        /// <summary>
        /// Launches through the main form's launcher using the program's system and case-sensitive
        /// name plus the parameters stored on the tree node. Nothing happens when no launcher
        /// exists.
        /// </summary>
        private void CmdExecuteProgram()
        {
            if (EnsureSavedState())
            {
                SQLDPrgLauncher prgLauncher = ((frmMain)m_repEditor.MainForm).SqlDPrgLauncher;
                if (prgLauncher != null)
                {
                    prgLauncher.LaunchNewProgram(this.fldAPPSYSTNAME.FieldDef.Value, this.fldAPPNAMECASE.FieldDef.Value, false, this.SqlDParameters);
                }
            }
        }

        /// <summary>
        /// The dialog edits a copy of the parameters passed by ref. They are written back to the
        /// tree node only when the dialog returns OK.
        /// </summary>
        private void CmdPropertiesProgram()
        {
            if (EnsureSavedState())
            {
                string strParam = this.SqlDParameters;
                if (frmSQLDPrgLaunchParams.ShowDialog(m_app, this, ((frmMain)m_repEditor.MainForm).SqlDPrgLauncher, this.fldAPPSYSTNAME.FieldDef.Value, this.fldAPPNAMECASE.FieldDef.Value, ref strParam) == DialogResult.OK)
                {
                    this.SqlDParameters = strParam;
                }
            }
        }
        #endregion

        #region ReorderModuleLstv

        // On suppose ici que le rowset de la liste des modules est en état PAS EAGER
        /// <exclude/>
        private void ReorderModuleLstv() {
            DalteRia.Field fldSEQNO = m_rsModule.Fields["SEQNO"];
            int iLine;
            for (int i = 0; i < m_rsModule.UndelLineCount; i++) {
                iLine = m_rsModule.LineFromUndelLine(i);
                fldSEQNO.SetValue(iLine, false, ((i + 1) * 10).ToString());
            }
            m_rsModule.Sort("SEQNO", DalteRia.Order.O_ASCENDING);
            lvModule.Fill(m_rsModule, false);
            // Signals the toolbar handler that the rowset changed, so its button states are
            // recomputed.
            nodeSYSTAPP.RowsetTreeDefNodeHandler.RaiseAdjustState();
        }
        #endregion

        #region AddModuleToProgramv
        /// <summary>
        /// Ajout d'un module à la liste des modules spécifiés dans Program
        /// </summary>
        /// <param name="strAppSystName">Nom du système dans lequel le programme existe.</param>
        /// <param name="strSectFullPath">Nom du section dans laquelle le programme existe.</param>
        /// <param name="strModname">Nom du module à ajouter</param>
        public void AddModuleToProgramV(string strAppSystName, string strSectFullPath, string strModname) {
            // A blank line is added and filled through the application's SYSTMODULELST field
            // definitions. ReorderModuleLstv then gives it a SEQNO from its position among the
            // undeleted lines.
            m_rsModule.AddBlankLine(true);
            DalteRia.FieldDef fldSYSTNAME = m_app.FieldDef("SYSTMODULELST", "INCSYSTNAME");
            DalteRia.FieldDef fldSECTFULLPATH = m_app.FieldDef("SYSTMODULELST", "INCSECTFULLPATH");
            DalteRia.FieldDef fldMODNAME = m_app.FieldDef("SYSTMODULELST", "INCMODNAME");

            fldSYSTNAME.Value = strAppSystName;
            fldSECTFULLPATH.Value = strSectFullPath;
            fldMODNAME.Value = strModname;

            ReorderModuleLstv();
            SetModuleListButtonStatev();
        }
        #endregion

        #region IsModuleInProgramB

        /// <summary>
        /// Vérification de la liste de modules contenus dans le Program pour voir si le module spécifié y est.
        /// </summary>
        /// <param name="strAppSystName">Nom du système dans lequel le programme existe.</param>
        /// <param name="strSectFullPath">Nom du section dans laquelle le programme existe.</param>
        /// <param name="strModname">NOm du module à vérifier.</param>
        /// <returns>Vrai si le module spécifié existe, faux autrement</returns>
        public bool IsModuleInProgramB(string strAppSystName, string strSectFullPath, string strModname) {
            bool bFound = false;
            // True only when FindValueInUndelLine returns 0 for the system, section and module
            // triple. Deleted lines are not counted, so a removed module can be added again.
            if (m_rsModule.FindValueInUndelLine(false, new object[] { "INCSYSTNAME", strAppSystName, "INCSECTFULLPATH", strSectFullPath, "INCMODNAME", strModname }) == 0) {
                bFound = true;
            }
            return bFound;
        }
        #endregion

        #region OnAddClick
        /// <exclude/>
        private void OnAddClick(object sender, System.EventArgs e) {
            // The module picker receives this form and the current system and section texts. It is
            // disposed in finally even if ShowDialog throws.
            frmModuleLst frmLst = new frmModuleLst(m_app, this, fldAPPSYSTNAME.Text, fldSECTFULLPATH.Text);
            try {
                frmLst.ShowDialog(m_repEditor);
            }
            finally {
                frmLst.Dispose();
                frmLst = null;
            }
            lvModule.SelectItem(0);
            SetModuleListButtonStatev();
            nodeSYSTAPP.RowsetTreeDefNodeHandler.RaiseAdjustState();
        }
        #endregion

        #region OnRemoveClick
        /// <exclude/>
        private void OnRemoveClick(object sender, System.EventArgs e) {
            //demande si sûr
            string strMessage = m_app.GetAtomText("ASK_TO_REMOVE_MODULE", AtomType.AT_MESSAGE);
            string strTitle = m_app.GetAtomText("TITLE_ASK_TO_REMOVE_MODULE", AtomType.AT_MESSAGE);

            // Answering No changes nothing except the button refresh at the end.
            if (MessageBox.Show(this.ParentForm, strMessage, strTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
                if (lvModule.Items.Count > 0) {
                    // The index is read before the item is removed so it can be used to choose the
                    // next selection.
                    int iSelected = lvModule.SelectedItem.Index;

                    //enleve liste grid ligne selectionné
                    lvModule.Items[iSelected].Remove();

                    //enlève ligne de rowset
                    lvModule.Rowset.DeleteLine();

                    // DeleteLine takes no index, so it relies on the rowset's current line being
                    // the selected module. Renumbering afterwards closes the gap in SEQNO.
                    ReorderModuleLstv();

                    // The previous item is selected, or item 0 when the first was removed; for
                    // example, removing index 2 selects index 1.
                    if (lvModule.Items.Count > 0) {
                        //sélection ligne précédente si première ligne enlevé, autre prendre ligne suivante
                        lvModule.Items[iSelected > 0 ? iSelected - 1 : 0].Selected = true;
                        lvModule.SelectedItem.EnsureVisible();
                    }
                }
            }

            SetModuleListButtonStatev();
        }
        #endregion

        #region MoveLinev

        // On suppose ici que le rowset de la liste des modules est en état PAS EAGER
        /// <exclude/>
        private void MoveLinev(int iIndex, bool bUp) {
            //Bouge liste
            int iIndexTmp = bUp ? iIndex - 1 : iIndex + 1;

            //Bouge ligne rowset
            DalteRia.Field fldSEQNO = m_rsModule.Fields["SEQNO"];
            // The list indices are positions among undeleted lines and are turned into physical
            // line numbers before the fields are read.
            iIndex = m_rsModule.LineFromUndelLine(iIndex);
            iIndexTmp = m_rsModule.LineFromUndelLine(iIndexTmp);

            int iSeq1;
            int iSeq2;
            // Bookmarks are taken because line numbers may shift after each SetValue. Each line is
            // found again through its bookmark before the next write.
            IntPtr iBkm = m_rsModule.LineBookmark(iIndex);
            IntPtr iBkmTmp = m_rsModule.LineBookmark(iIndexTmp);
            iSeq1 = fldSEQNO.GetValueAsInt(iIndex);
            iSeq2 = fldSEQNO.GetValueAsInt(iIndexTmp);
            fldSEQNO.SetValue(iIndexTmp, false, iSeq1.ToString());
            iIndex = m_rsModule.LineFromBookmark(iBkm);
            fldSEQNO.SetValue(iIndex, false, iSeq2.ToString());
            iIndexTmp = m_rsModule.LineFromBookmark(iBkmTmp);
            // The moved line becomes the rowset's current line so that it matches the list
            // selection set by the caller after the refill.
            m_rsModule.SelectLine(iIndexTmp, false, false);

            m_rsModule.Sort("SEQNO", DalteRia.Order.O_ASCENDING);
            lvModule.Fill(m_rsModule, false);

            nodeSYSTAPP.RowsetTreeDefNodeHandler.RaiseAdjustState();
        }
        #endregion

        #region OnUpClick, OnDownClick
        /// <exclude/>
        private void OnUpClick(object sender, System.EventArgs e) {
            // Assumes an item is selected. At the top nothing moves, and after the move the item
            // one place higher is selected.
            int iSelected = lvModule.SelectedItem.Index;
            if (iSelected != 0) {
                //Déplacement dans le rowset
                MoveLinev(iSelected, true);

                //Sélection
                lvModule.Items[iSelected - 1].Selected = true;
                lvModule.SelectedItem.EnsureVisible();
            }
            SetModuleListButtonStatev();
        }

        /// <exclude/>
        private void OnDownClick(object sender, System.EventArgs e) {
            int iSelected = lvModule.SelectedItem.Index;
            // At the last item nothing moves. Otherwise the swap is done and the item one place
            // lower is selected.
            if (iSelected < lvModule.Items.Count - 1) {
                //Déplacement dans le rowset
                MoveLinev(iSelected, false);

                //Sélection
                lvModule.Items[iSelected + 1].Selected = true;
                lvModule.SelectedItem.EnsureVisible();
            }
            SetModuleListButtonStatev();
        }
        #endregion

        #region SetModuleListButtonStatev
        /// <summary>
        /// Sets the state of the Module List buttons including delete, up and down.
        /// </summary>
        private void SetModuleListButtonStatev() {
            // For example, with three items: selecting 0 enables Remove and Down, selecting 2
            // enables Remove and Up, and no selection disables all three.
            int iSelected = -1;
            if (lvModule.SelectedIndices.Count > 0) {
                iSelected = lvModule.SelectedIndices[0];
            }

            butRemove.Enabled = (iSelected != -1);
            butUp.Enabled = (iSelected > 0);
            butDown.Enabled = (iSelected != -1 && iSelected < lvModule.Items.Count - 1);
        }
        #endregion

        #region OnModuleLstClicked
        /// <exclude/>
        private void OnModuleLstClicked(object sender, System.EventArgs e) {
            // Runs on every selection change so the three buttons follow the current item.
            SetModuleListButtonStatev();
        }
        #endregion

        #region OnLinkClicked
        /// <exclude/>
        private void OnLinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            // Senders that are not FldLinkLabel and field names without a case are ignored.
            DalteRia.Toolkit.Window.FldLinkLabel fldLink = sender as DalteRia.Toolkit.Window.FldLinkLabel;
            if (fldLink != null) {
                switch (fldLink.FieldName) {
                    case "APPSYSTNAME":
                        frmSingleRepEditor.ShowSystemDialog(m_repEditor, m_repEditor, fldAPPSYSTNAME.FieldDef.Value);
                        break;
                    case "SECTFULLPATH":
                        frmSingleRepEditor.ShowSectionDialog(m_repEditor, m_repEditor, fldAPPSYSTNAME.FieldDef.Value, fldSECTFULLPATH.FieldDef.Value);
                        break;
                    case "APPNOTES":
                        fldAPPNOTES.FieldDef.PopupMemoEditor();
                        break;
                    case "APPDESC":
                        fldAPPDESC.FieldDef.PopupMemoEditor();
                        break;
                }
            }
        }

        #endregion        

        #region fldcbxReportsCheckStateChanged

        private void fldcbxReportsCheckStateChanged(object sender, EventArgs e)
        {
            // Runs only when a program row is loaded. The dependents are enabled by the master
            // box's state.
            if (m_program.rsProgram.LineCount > 0)
            {
                bool bChk = fldcbxReports.Checked;
                fldcbxReportFormat.Enabled = bChk;
                fldcbxPrinterSetup.Enabled = bChk;

                // Dependents are forced to the master's state when it is unchecked or when the
                // user changed it. An unchanged checked master, as just after opening, keeps the
                // stored dependent values.
                if (!bChk || fldcbxReports.FieldDef.IsChanged)
                {
                    fldcbxReportFormat.Checked = bChk;
                    fldcbxPrinterSetup.Checked = bChk;
                }
            }
        }
        #endregion

        #region fldcbxRstdManagementCheckStateChanged

        private void fldcbxRstdManagementCheckStateChanged(object sender, EventArgs e)
        {
            // Same rule as for Reports, applied to the eight object-management dependents.
            if (m_program.rsProgram.LineCount > 0)
            {
                bool bChk = fldcbxRstdManagement.Checked;
                fldcbxSelectBox.Enabled = bChk;
                fldcbxPositioning.Enabled = bChk;
                fldcbxDirectSearch.Enabled = bChk;
                fldcbxCreateRstd.Enabled = bChk;
                fldcbxUpdateRstd.Enabled = bChk;
                fldcbxDeleteRstd.Enabled = bChk;
                fldcbxSelectMacro.Enabled = bChk;
                fldcbxManipMacro.Enabled = bChk;
                
                // Unchecking the master clears all eight dependents. Checking it after a user
                // change sets all eight.
                if (!bChk || fldcbxRstdManagement.FieldDef.IsChanged)
                {
                    fldcbxSelectBox.Checked = bChk;
                    fldcbxPositioning.Checked = bChk;
                    fldcbxDirectSearch.Checked = bChk;
                    fldcbxCreateRstd.Checked = bChk;
                    fldcbxUpdateRstd.Checked = bChk;
                    fldcbxDeleteRstd.Checked = bChk;
                    fldcbxSelectMacro.Checked = bChk;
                    fldcbxManipMacro.Checked = bChk;
                }
            }
        }
        #endregion

        #region tabControlPrgSelectedIndexChanged
        private void tabControlPrgSelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 3 is the SQL Design page, which exists only in design mode. Showing it
            // resynchronises both master boxes with their dependents.
            if (tabControlPrg.SelectedIndex == 3)
            {
                this.fldcbxReportsCheckStateChanged(fldcbxReports, EventArgs.Empty);
                this.fldcbxRstdManagementCheckStateChanged(fldcbxRstdManagement, EventArgs.Empty);
            }
        }
        #endregion

        #region lvModule_SetItemInfo ()
        // Ajoute une icône à chaque item du listview des modules programme.
        private void lvModuleSetItemInfo(object sender, DalteRia.Toolkit.Window.ListViewBase.SetItemInfoEventArgs e) {
            // Index 6 of the images list is the entry keyed "Module.png", so every module item
            // shows the same icon.
            e.Item.ImageIndex = 6; // Ligne 6 du imagelist
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Creates and lays out the controls. Each data control binds through RowsetName and
        /// FieldName, or through FieldFullName, while events are hooked here for the module
        /// buttons, links, list and tab control. Dependent option boxes have BindEnabled false,
        /// leaving their enabling to the check-state handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRepEditorChildProgram));
            this.fldAPPMODIF = new DalteRia.DalteRiaField();
            this.staAPPMODIF = new DalteRia.DalteRiaStat();
            this.fldAPPCREATION = new DalteRia.DalteRiaField();
            this.staAPPCREATION = new DalteRia.DalteRiaStat();
            this.fldAPPVERSION = new DalteRia.DalteRiaField();
            this.staAPPVERSION = new DalteRia.DalteRiaStat();
            this.fldAPPAUTHOR = new DalteRia.DalteRiaField();
            this.staAPPAUTHOR = new DalteRia.DalteRiaStat();
            this.fldAPPNAMECASE = new DalteRia.DalteRiaField();
            this.staAPPNAMECASE = new DalteRia.DalteRiaStat();
            this.fldSECTFULLPATH = new DalteRia.DalteRiaField();
            this.fldAPPSYSTNAME = new DalteRia.DalteRiaField();
            this.nodeSYSTAPP = new DalteRia.Framework.Window.RowsetTreeDefNodeToolbar();
            this.tabControlPrg = new System.Windows.Forms.TabControl();
            this.tabPageDef = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnCompare = new System.Windows.Forms.Button();
            this.btnSecurity = new System.Windows.Forms.Button();
            this.btnExport = new System.Windows.Forms.Button();
            this.btnImport = new System.Windows.Forms.Button();
            this.staAPPSDESC = new DalteRia.DalteRiaStat();
            this.fldAPPSDESC = new DalteRia.DalteRiaField();
            this.staLinkAPPSYSTNAME = new DalteRia.Toolkit.Window.FldLinkLabel();
            this.staLinkSECTFULLPATH = new DalteRia.Toolkit.Window.FldLinkLabel();
            this.grpBoxModuleLst = new System.Windows.Forms.GroupBox();
            this.butDown = new System.Windows.Forms.Button();
            this.butUp = new System.Windows.Forms.Button();
            this.butRemove = new System.Windows.Forms.Button();
            this.butAdd = new System.Windows.Forms.Button();
            this.lvModule = new DalteRia.Toolkit.Window.ListViewRowset();
            this.tabPageLang = new System.Windows.Forms.TabPage();
            this.fldLANGLIST = new DalteRia.DalteRiaField();
            this.nodeSYSTAPPTXT = new DalteRia.Framework.Window.RowsetTreeDefNodeToolbar();
            this.staAPPFULLNAME = new DalteRia.DalteRiaStat();
            this.fldAPPFULLNAME = new DalteRia.DalteRiaField();
            this.staLANGLIST = new DalteRia.DalteRiaStat();
            this.fldAPPDESC = new DalteRia.DalteRiaField();
            this.staLinkAPPDESC = new DalteRia.Toolkit.Window.FldLinkLabel();
            this.tabPageNotes = new System.Windows.Forms.TabPage();
            this.fldAPPNOTES = new DalteRia.DalteRiaField();
            this.tabPageSQL = new System.Windows.Forms.TabPage();
            this.grpOptions = new System.Windows.Forms.GroupBox();
            this.fldcbxReports = new DalteRia.Toolkit.Window.FldCheckBox();
            this.fldcbxPrinterSetup = new DalteRia.Toolkit.Window.FldCheckBox();
            this.fldcbxFieldHelp = new DalteRia.Toolkit.Window.FldCheckBox();
            this.fldcbxScrFormat = new DalteRia.Toolkit.Window.FldCheckBox();
            this.fldcbxSelectBox = new DalteRia.Toolkit.Window.FldCheckBox();
            this.fldcbxCreateRstd = new DalteRia.Toolkit.Window.FldCheckBox();
            this.fldcbxSelectMacro = new DalteRia.Toolkit.Window.FldCheckBox();
            this.fldcbxQueryMacros = new DalteRia.Toolkit.Window.FldCheckBox();
            this.fldcbxManipMacro = new DalteRia.Toolkit.Window.FldCheckBox();
            this.fldcbxDefValues = new DalteRia.Toolkit.Window.FldCheckBox();
            this.fldcbxDeleteRstd = new DalteRia.Toolkit.Window.FldCheckBox();
            this.fldcbxPositioning = new DalteRia.Toolkit.Window.FldCheckBox();
            this.fldcbxRstdManagement = new DalteRia.Toolkit.Window.FldCheckBox();
            this.fldcbxDirectSearch = new DalteRia.Toolkit.Window.FldCheckBox();
            this.fldcbxUpdateRstd = new DalteRia.Toolkit.Window.FldCheckBox();
            this.fldcbxToolBoxes = new DalteRia.Toolkit.Window.FldCheckBox();
            this.fldcbxSystemHelp = new DalteRia.Toolkit.Window.FldCheckBox();
            this.fldcbxProcHelp = new DalteRia.Toolkit.Window.FldCheckBox();
            this.fldcbxReportFormat = new DalteRia.Toolkit.Window.FldCheckBox();
            this.fldcbxProgramHelp = new DalteRia.Toolkit.Window.FldCheckBox();
            this.grpStdGrp = new System.Windows.Forms.GroupBox();
            this.fldAPPDEFLST = new DalteRia.DalteRiaField();
            this.fldAPPDEFIMP = new DalteRia.DalteRiaField();
            this.fldAPPDEFQH = new DalteRia.DalteRiaField();
            this.fldAPPDEFQV = new DalteRia.DalteRiaField();
            this.staAPPDEFLST = new DalteRia.DalteRiaStat();
            this.staAPPDEFIMP = new DalteRia.DalteRiaStat();
            this.staAPPDEFQH = new DalteRia.DalteRiaStat();
            this.staAPPDEFQV = new DalteRia.DalteRiaStat();
            this.grpMenu = new System.Windows.Forms.GroupBox();
            this.grpSQLDLaunchPrg = new System.Windows.Forms.GroupBox();
            this.btnProgramProperties = new System.Windows.Forms.Button();
            this.btnExecSQLDPrg = new System.Windows.Forms.Button();
            this.fldAPPSUBSYSTNAME = new DalteRia.DalteRiaField();
            this.fldAPPLOCK = new DalteRia.DalteRiaField();
            this.staAPPSUBSYSTNAME = new DalteRia.DalteRiaStat();
            this.indicatorFldModNotes = new DalteRia.Toolkit.Window.IndicatorFieldFilled(this.components);
            this.panelMain.SuspendLayout();
            this.tabControlPrg.SuspendLayout();
            this.tabPageDef.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.grpBoxModuleLst.SuspendLayout();
            this.tabPageLang.SuspendLayout();
            this.tabPageNotes.SuspendLayout();
            this.tabPageSQL.SuspendLayout();
            this.grpOptions.SuspendLayout();
            this.grpStdGrp.SuspendLayout();
            this.grpMenu.SuspendLayout();
            this.grpSQLDLaunchPrg.SuspendLayout();
            this.SuspendLayout();
            // 
            // images
            // 
            this.images.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("images.ImageStream")));
            this.images.Images.SetKeyName(0, "General16x16.bmp");
            this.images.Images.SetKeyName(1, "Note16x16.bmp");
            this.images.Images.SetKeyName(2, "Language16x16.bmp");
            this.images.Images.SetKeyName(3, "UDA16x16.bmp");
            this.images.Images.SetKeyName(4, "Advanced16x16.bmp");
            this.images.Images.SetKeyName(5, "SQLD.png");
            this.images.Images.SetKeyName(6, "Module.png");
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.tabControlPrg);
            this.panelMain.Controls.Add(this.nodeSYSTAPP);
            this.panelMain.Size = new System.Drawing.Size(653, 623);
            // 
            // fldAPPMODIF
            // 
            this.fldAPPMODIF.BackColor = System.Drawing.SystemColors.Window;
            this.fldAPPMODIF.DropDownWidth = 128;
            this.fldAPPMODIF.FieldName = "APPMODIF";
            this.fldAPPMODIF.Location = new System.Drawing.Point(109, 231);
            this.fldAPPMODIF.Name = "fldAPPMODIF";
            this.fldAPPMODIF.RowsetName = "SYSTAPP";
            this.fldAPPMODIF.Size = new System.Drawing.Size(128, 22);
            this.fldAPPMODIF.TabIndex = 15;
            this.fldAPPMODIF.TabStop = false;
            // 
            // staAPPMODIF
            // 
            this.staAPPMODIF.AtomType = DalteRia.AtomType.AT_FIELD;
            this.staAPPMODIF.ControlType = DalteRia.CtlType.CT_STATIC;
            this.staAPPMODIF.FieldName = "APPMODIF";
            this.staAPPMODIF.Location = new System.Drawing.Point(11, 231);
            this.staAPPMODIF.Name = "staAPPMODIF";
            this.staAPPMODIF.Prefix = false;
            this.staAPPMODIF.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.RM_NOT_REQUIRED;
            this.staAPPMODIF.RowsetName = "SYSTAPP";
            this.staAPPMODIF.Size = new System.Drawing.Size(62, 16);
            this.staAPPMODIF.TabIndex = 14;
            this.staAPPMODIF.TabStop = false;
            this.staAPPMODIF.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // fldAPPCREATION
            // 
            this.fldAPPCREATION.BackColor = System.Drawing.SystemColors.Window;
            this.fldAPPCREATION.DropDownWidth = 128;
            this.fldAPPCREATION.FieldName = "APPCREATION";
            this.fldAPPCREATION.Location = new System.Drawing.Point(109, 203);
            this.fldAPPCREATION.Name = "fldAPPCREATION";
            this.fldAPPCREATION.RowsetName = "SYSTAPP";
            this.fldAPPCREATION.Size = new System.Drawing.Size(128, 22);
            this.fldAPPCREATION.TabIndex = 13;
            this.fldAPPCREATION.TabStop = false;
            // 
            // staAPPCREATION
            // 
            this.staAPPCREATION.AtomType = DalteRia.AtomType.AT_FIELD;
            this.staAPPCREATION.ControlType = DalteRia.CtlType.CT_STATIC;
            this.staAPPCREATION.FieldName = "APPCREATION";
            this.staAPPCREATION.Location = new System.Drawing.Point(11, 203);
            this.staAPPCREATION.Name = "staAPPCREATION";
            this.staAPPCREATION.Prefix = false;
            this.staAPPCREATION.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.RM_NOT_REQUIRED;
            this.staAPPCREATION.RowsetName = "SYSTAPP";
            this.staAPPCREATION.Size = new System.Drawing.Size(62, 16);
            this.staAPPCREATION.TabIndex = 12;
            this.staAPPCREATION.TabStop = false;
            this.staAPPCREATION.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // fldAPPVERSION
            // 
            this.fldAPPVERSION.BackColor = System.Drawing.SystemColors.Window;
            this.fldAPPVERSION.DropDownWidth = 72;
            this.fldAPPVERSION.FieldName = "APPVERSION";
            this.fldAPPVERSION.Location = new System.Drawing.Point(109, 175);
            this.fldAPPVERSION.Name = "fldAPPVERSION";
            this.fldAPPVERSION.RowsetName = "SYSTAPP";
            this.fldAPPVERSION.Size = new System.Drawing.Size(72, 22);
            this.fldAPPVERSION.TabIndex = 11;
            // 
            // staAPPVERSION
            // 
            this.staAPPVERSION.AtomType = DalteRia.AtomType.AT_FIELD;
            this.staAPPVERSION.ControlType = DalteRia.CtlType.CT_STATIC;
            this.staAPPVERSION.FieldName = "APPVERSION";
            this.staAPPVERSION.Location = new System.Drawing.Point(11, 175);
            this.staAPPVERSION.Name = "staAPPVERSION";
            this.staAPPVERSION.Prefix = false;
            this.staAPPVERSION.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.RM_NOT_REQUIRED;
            this.staAPPVERSION.RowsetName = "SYSTAPP";
            this.staAPPVERSION.Size = new System.Drawing.Size(62, 16);
            this.staAPPVERSION.TabIndex = 10;
            this.staAPPVERSION.TabStop = false;
            this.staAPPVERSION.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // fldAPPAUTHOR
            // 
            this.fldAPPAUTHOR.BackColor = System.Drawing.SystemColors.Window;
            this.fldAPPAUTHOR.DropDownWidth = 200;
            this.fldAPPAUTHOR.FieldName = "APPAUTHOR";
            this.fldAPPAUTHOR.Location = new System.Drawing.Point(109, 147);
            this.fldAPPAUTHOR.Name = "fldAPPAUTHOR";
            this.fldAPPAUTHOR.RowsetName = "SYSTAPP";
            this.fldAPPAUTHOR.Size = new System.Drawing.Size(200, 22);
            this.fldAPPAUTHOR.TabIndex = 9;
            // 
            // staAPPAUTHOR
            // 
            this.staAPPAUTHOR.AtomType = DalteRia.AtomType.AT_FIELD;
            this.staAPPAUTHOR.ControlType = DalteRia.CtlType.CT_STATIC;
            this.staAPPAUTHOR.FieldName = "APPAUTHOR";
            this.staAPPAUTHOR.Location = new System.Drawing.Point(11, 147);
            this.staAPPAUTHOR.Name = "staAPPAUTHOR";
            this.staAPPAUTHOR.Prefix = false;
            this.staAPPAUTHOR.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.RM_NOT_REQUIRED;
            this.staAPPAUTHOR.RowsetName = "SYSTAPP";
            this.staAPPAUTHOR.Size = new System.Drawing.Size(62, 16);
            this.staAPPAUTHOR.TabIndex = 8;
            this.staAPPAUTHOR.TabStop = false;
            this.staAPPAUTHOR.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // fldAPPNAMECASE
            // 
            this.fldAPPNAMECASE.BackColor = System.Drawing.SystemColors.Window;
            this.fldAPPNAMECASE.DropDownWidth = 200;
            this.fldAPPNAMECASE.FieldName = "APPNAMECASE";
            this.fldAPPNAMECASE.Location = new System.Drawing.Point(109, 90);
            this.fldAPPNAMECASE.Name = "fldAPPNAMECASE";
            this.fldAPPNAMECASE.RowsetName = "SYSTAPP";
            this.fldAPPNAMECASE.Size = new System.Drawing.Size(200, 22);
            this.fldAPPNAMECASE.TabIndex = 5;
            // 
            // staAPPNAMECASE
            // 
            this.staAPPNAMECASE.AtomType = DalteRia.AtomType.AT_FIELD;
            this.staAPPNAMECASE.ControlType = DalteRia.CtlType.CT_STATIC;
            this.staAPPNAMECASE.FieldName = "APPNAMECASE";
            this.staAPPNAMECASE.Location = new System.Drawing.Point(11, 90);
            this.staAPPNAMECASE.Name = "staAPPNAMECASE";
            this.staAPPNAMECASE.Prefix = false;
            this.staAPPNAMECASE.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.RM_REQUIRED;
            this.staAPPNAMECASE.RowsetName = "SYSTAPP";
            this.staAPPNAMECASE.Size = new System.Drawing.Size(96, 16);
            this.staAPPNAMECASE.TabIndex = 4;
            this.staAPPNAMECASE.TabStop = false;
            this.staAPPNAMECASE.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // fldSECTFULLPATH
            // 
            this.fldSECTFULLPATH.BackColor = System.Drawing.SystemColors.Window;
            this.fldSECTFULLPATH.DropDownWidth = 500;
            this.fldSECTFULLPATH.FieldName = "SECTFULLPATH";
            this.fldSECTFULLPATH.Location = new System.Drawing.Point(109, 61);
            this.fldSECTFULLPATH.Name = "fldSECTFULLPATH";
            this.fldSECTFULLPATH.RowsetName = "SYSTAPP";
            this.fldSECTFULLPATH.Size = new System.Drawing.Size(515, 22);
            this.fldSECTFULLPATH.TabIndex = 3;
            // 
            // fldAPPSYSTNAME
            // 
            this.fldAPPSYSTNAME.BackColor = System.Drawing.SystemColors.Window;
            this.fldAPPSYSTNAME.DropDownWidth = 200;
            this.fldAPPSYSTNAME.FieldName = "APPSYSTNAME";
            this.fldAPPSYSTNAME.Location = new System.Drawing.Point(109, 32);
            this.fldAPPSYSTNAME.Name = "fldAPPSYSTNAME";
            this.fldAPPSYSTNAME.RowsetName = "SYSTAPP";
            this.fldAPPSYSTNAME.Size = new System.Drawing.Size(200, 22);
            this.fldAPPSYSTNAME.TabIndex = 1;
            // 
            // nodeSYSTAPP
            // 
            this.nodeSYSTAPP.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.nodeSYSTAPP.AutoSize = false;
            this.nodeSYSTAPP.Divider = false;
            this.nodeSYSTAPP.DropDownArrows = true;
            this.nodeSYSTAPP.Location = new System.Drawing.Point(0, 0);
            this.nodeSYSTAPP.Name = "nodeSYSTAPP";
            this.nodeSYSTAPP.RowsetTreeDefNodeHandler = null;
            this.nodeSYSTAPP.ShowToolTips = true;
            this.nodeSYSTAPP.Size = new System.Drawing.Size(653, 24);
            this.nodeSYSTAPP.TabIndex = 0;
            this.nodeSYSTAPP.TextAlign = System.Windows.Forms.ToolBarTextAlign.Right;
            this.nodeSYSTAPP.ToolBarButtonSize = DalteRia.Framework.Window.RowsetTreeDefNodeToolbar.ToolBarSize.TBS_SMALL;
            // 
            // tabControlPrg
            // 
            this.tabControlPrg.Controls.Add(this.tabPageDef);
            this.tabControlPrg.Controls.Add(this.tabPageLang);
            this.tabControlPrg.Controls.Add(this.tabPageNotes);
            this.tabControlPrg.Controls.Add(this.tabPageSQL);
            this.tabControlPrg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPrg.ImageList = this.images;
            this.tabControlPrg.Location = new System.Drawing.Point(0, 24);
            this.tabControlPrg.Name = "tabControlPrg";
            this.tabControlPrg.SelectedIndex = 0;
            this.tabControlPrg.Size = new System.Drawing.Size(653, 599);
            this.tabControlPrg.TabIndex = 1;
            this.tabControlPrg.SelectedIndexChanged += new System.EventHandler(this.tabControlPrgSelectedIndexChanged);
            // 
            // tabPageDef
            // 
            this.tabPageDef.AutoScroll = true;
            this.tabPageDef.Controls.Add(this.groupBox1);
            this.tabPageDef.Controls.Add(this.staAPPSDESC);
            this.tabPageDef.Controls.Add(this.fldAPPSDESC);
            this.tabPageDef.Controls.Add(this.staLinkAPPSYSTNAME);
            this.tabPageDef.Controls.Add(this.staLinkSECTFULLPATH);
            this.tabPageDef.Controls.Add(this.fldAPPSYSTNAME);
            this.tabPageDef.Controls.Add(this.fldSECTFULLPATH);
            this.tabPageDef.Controls.Add(this.staAPPNAMECASE);
            this.tabPageDef.Controls.Add(this.fldAPPNAMECASE);
            this.tabPageDef.Controls.Add(this.staAPPAUTHOR);
            this.tabPageDef.Controls.Add(this.fldAPPAUTHOR);
            this.tabPageDef.Controls.Add(this.staAPPVERSION);
            this.tabPageDef.Controls.Add(this.fldAPPVERSION);
            this.tabPageDef.Controls.Add(this.staAPPCREATION);
            this.tabPageDef.Controls.Add(this.fldAPPCREATION);
            this.tabPageDef.Controls.Add(this.staAPPMODIF);
            this.tabPageDef.Controls.Add(this.fldAPPMODIF);
            this.tabPageDef.Controls.Add(this.grpBoxModuleLst);
            this.tabPageDef.ImageIndex = 0;
            this.tabPageDef.Location = new System.Drawing.Point(4, 23);
            this.tabPageDef.Name = "tabPageDef";
            this.tabPageDef.Size = new System.Drawing.Size(645, 572);
            this.tabPageDef.TabIndex = 0;
            this.tabPageDef.Text = "Définition";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnCompare);
            this.groupBox1.Controls.Add(this.btnSecurity);
            this.groupBox1.Controls.Add(this.btnExport);
            this.groupBox1.Controls.Add(this.btnImport);
            this.groupBox1.Location = new System.Drawing.Point(410, 142);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(214, 131);
            this.groupBox1.TabIndex = 17;
            this.groupBox1.TabStop = false;
            // 
            // btnCompare
            // 
            this.btnCompare.Image = ((System.Drawing.Image)(resources.GetObject("btnCompare.Image")));
            this.btnCompare.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCompare.Location = new System.Drawing.Point(6, 13);
            this.btnCompare.Name = "btnCompare";
            this.btnCompare.Size = new System.Drawing.Size(201, 23);
            this.btnCompare.TabIndex = 0;
            this.btnCompare.Text = "Compare Program...";
            this.btnCompare.UseVisualStyleBackColor = true;
            // 
            // btnSecurity
            // 
            this.btnSecurity.Image = ((System.Drawing.Image)(resources.GetObject("btnSecurity.Image")));
            this.btnSecurity.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSecurity.Location = new System.Drawing.Point(6, 100);
            this.btnSecurity.Name = "btnSecurity";
            this.btnSecurity.Size = new System.Drawing.Size(201, 23);
            this.btnSecurity.TabIndex = 3;
            this.btnSecurity.Text = "Security...";
            this.btnSecurity.UseVisualStyleBackColor = true;
            // 
            // btnExport
            // 
            this.btnExport.Image = ((System.Drawing.Image)(resources.GetObject("btnExport.Image")));
            this.btnExport.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExport.Location = new System.Drawing.Point(6, 71);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(201, 23);
            this.btnExport.TabIndex = 2;
            this.btnExport.Text = "Export Program...";
            this.btnExport.UseVisualStyleBackColor = true;
            // 
            // btnImport
            // 
            this.btnImport.Image = ((System.Drawing.Image)(resources.GetObject("btnImport.Image")));
            this.btnImport.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnImport.Location = new System.Drawing.Point(6, 42);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(201, 23);
            this.btnImport.TabIndex = 1;
            this.btnImport.Text = "Import Program...";
            this.btnImport.UseVisualStyleBackColor = true;
            // 
            // staAPPSDESC
            // 
            this.staAPPSDESC.AtomType = DalteRia.AtomType.AT_FIELD;
            this.staAPPSDESC.ControlType = DalteRia.CtlType.CT_STATIC;
            this.staAPPSDESC.FieldName = "APPSDESC";
            this.staAPPSDESC.Location = new System.Drawing.Point(11, 119);
            this.staAPPSDESC.Name = "staAPPSDESC";
            this.staAPPSDESC.Prefix = false;
            this.staAPPSDESC.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.RM_NOT_REQUIRED;
            this.staAPPSDESC.RowsetName = "SYSTAPP";
            this.staAPPSDESC.Size = new System.Drawing.Size(96, 16);
            this.staAPPSDESC.TabIndex = 6;
            this.staAPPSDESC.TabStop = false;
            this.staAPPSDESC.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // fldAPPSDESC
            // 
            this.fldAPPSDESC.BackColor = System.Drawing.SystemColors.Window;
            this.fldAPPSDESC.DropDownWidth = 200;
            this.fldAPPSDESC.FieldName = "APPSDESC";
            this.fldAPPSDESC.Location = new System.Drawing.Point(109, 119);
            this.fldAPPSDESC.Name = "fldAPPSDESC";
            this.fldAPPSDESC.RowsetName = "SYSTAPP";
            this.fldAPPSDESC.Size = new System.Drawing.Size(515, 22);
            this.fldAPPSDESC.TabIndex = 7;
            // 
            // staLinkAPPSYSTNAME
            // 
            this.staLinkAPPSYSTNAME.BindVisible = true;
            this.staLinkAPPSYSTNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("SYSTAPP", "APPSYSTNAME");
            this.staLinkAPPSYSTNAME.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.staLinkAPPSYSTNAME.Location = new System.Drawing.Point(8, 35);
            this.staLinkAPPSYSTNAME.Name = "staLinkAPPSYSTNAME";
            this.staLinkAPPSYSTNAME.RequiredMode = DalteRia.Toolkit.Window.FldLabel.RequiredModeE.RM_NOT_REQUIRED;
            this.staLinkAPPSYSTNAME.Size = new System.Drawing.Size(96, 16);
            this.staLinkAPPSYSTNAME.TabIndex = 0;
            this.staLinkAPPSYSTNAME.TabStop = true;
            this.staLinkAPPSYSTNAME.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnLinkClicked);
            // 
            // staLinkSECTFULLPATH
            // 
            this.staLinkSECTFULLPATH.BindVisible = true;
            this.staLinkSECTFULLPATH.FieldFullName = new DalteRia.Toolkit.FldFullName("SYSTAPP", "SECTFULLPATH");
            this.staLinkSECTFULLPATH.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.staLinkSECTFULLPATH.Location = new System.Drawing.Point(8, 64);
            this.staLinkSECTFULLPATH.Name = "staLinkSECTFULLPATH";
            this.staLinkSECTFULLPATH.RequiredMode = DalteRia.Toolkit.Window.FldLabel.RequiredModeE.RM_NOT_REQUIRED;
            this.staLinkSECTFULLPATH.Size = new System.Drawing.Size(96, 16);
            this.staLinkSECTFULLPATH.TabIndex = 2;
            this.staLinkSECTFULLPATH.TabStop = true;
            this.staLinkSECTFULLPATH.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnLinkClicked);
            // 
            // grpBoxModuleLst
            // 
            this.grpBoxModuleLst.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.grpBoxModuleLst.Controls.Add(this.butDown);
            this.grpBoxModuleLst.Controls.Add(this.butUp);
            this.grpBoxModuleLst.Controls.Add(this.butRemove);
            this.grpBoxModuleLst.Controls.Add(this.butAdd);
            this.grpBoxModuleLst.Controls.Add(this.lvModule);
            this.grpBoxModuleLst.Location = new System.Drawing.Point(8, 279);
            this.grpBoxModuleLst.Name = "grpBoxModuleLst";
            this.grpBoxModuleLst.Size = new System.Drawing.Size(616, 285);
            this.grpBoxModuleLst.TabIndex = 16;
            this.grpBoxModuleLst.TabStop = false;
            this.grpBoxModuleLst.Text = "Liste des modules";
            // 
            // butDown
            // 
            this.butDown.Image = ((System.Drawing.Image)(resources.GetObject("butDown.Image")));
            this.butDown.Location = new System.Drawing.Point(507, 54);
            this.butDown.Name = "butDown";
            this.butDown.Size = new System.Drawing.Size(30, 30);
            this.butDown.TabIndex = 2;
            this.butDown.Click += new System.EventHandler(this.OnDownClick);
            // 
            // butUp
            // 
            this.butUp.Image = ((System.Drawing.Image)(resources.GetObject("butUp.Image")));
            this.butUp.Location = new System.Drawing.Point(507, 17);
            this.butUp.Name = "butUp";
            this.butUp.Size = new System.Drawing.Size(30, 30);
            this.butUp.TabIndex = 1;
            this.butUp.Click += new System.EventHandler(this.OnUpClick);
            // 
            // butRemove
            // 
            this.butRemove.Image = ((System.Drawing.Image)(resources.GetObject("butRemove.Image")));
            this.butRemove.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.butRemove.Location = new System.Drawing.Point(507, 122);
            this.butRemove.Name = "butRemove";
            this.butRemove.Size = new System.Drawing.Size(96, 24);
            this.butRemove.TabIndex = 4;
            this.butRemove.Text = "Enlever";
            this.butRemove.Click += new System.EventHandler(this.OnRemoveClick);
            // 
            // butAdd
            // 
            this.butAdd.Image = ((System.Drawing.Image)(resources.GetObject("butAdd.Image")));
            this.butAdd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.butAdd.Location = new System.Drawing.Point(507, 91);
            this.butAdd.Name = "butAdd";
            this.butAdd.Size = new System.Drawing.Size(96, 24);
            this.butAdd.TabIndex = 3;
            this.butAdd.Text = "Ajouter";
            this.butAdd.Click += new System.EventHandler(this.OnAddClick);
            // 
            // lvModule
            // 
            this.lvModule.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lvModule.AutoMoveAllowed = false;
            this.lvModule.AutoSort = false;
            this.lvModule.DownButton = null;
            this.lvModule.FullRowSelect = true;
            this.lvModule.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvModule.HideSelection = false;
            this.lvModule.IsUserFlagFieldShown = true;
            this.lvModule.KeySearch = true;
            this.lvModule.Location = new System.Drawing.Point(8, 17);
            this.lvModule.MaxColumnSize = 150;
            this.lvModule.MinColumnSize = 80;
            this.lvModule.MultiSelect = false;
            this.lvModule.Name = "lvModule";
            this.lvModule.SelectedItem = null;
            this.lvModule.ShadeColor = System.Drawing.Color.WhiteSmoke;
            this.lvModule.Size = new System.Drawing.Size(486, 261);
            this.lvModule.SizeMethod = DalteRia.Toolkit.Window.ListViewBase.SizeMethodE.SM_AUTO;
            this.lvModule.SmallImageList = this.images;
            this.lvModule.TabIndex = 0;
            this.lvModule.UpButton = null;
            this.lvModule.UseCompatibleStateImageBehavior = false;
            this.lvModule.UseDescription = true;
            this.lvModule.View = System.Windows.Forms.View.Details;
            this.lvModule.SelectedIndexChanged += new System.EventHandler(this.OnModuleLstClicked);
            this.lvModule.SetItemInfo += new DalteRia.Toolkit.Window.ListViewBase.SetItemInfoHandler(this.lvModuleSetItemInfo);
            // 
            // tabPageLang
            // 
            this.tabPageLang.AutoScroll = true;
            this.tabPageLang.Controls.Add(this.fldLANGLIST);
            this.tabPageLang.Controls.Add(this.nodeSYSTAPPTXT);
            this.tabPageLang.Controls.Add(this.staAPPFULLNAME);
            this.tabPageLang.Controls.Add(this.fldAPPFULLNAME);
            this.tabPageLang.Controls.Add(this.staLANGLIST);
            this.tabPageLang.Controls.Add(this.fldAPPDESC);
            this.tabPageLang.Controls.Add(this.staLinkAPPDESC);
            this.tabPageLang.ImageIndex = 2;
            this.tabPageLang.Location = new System.Drawing.Point(4, 23);
            this.tabPageLang.Name = "tabPageLang";
            this.tabPageLang.Size = new System.Drawing.Size(645, 572);
            this.tabPageLang.TabIndex = 2;
            this.tabPageLang.Text = "Langue";
            // 
            // fldLANGLIST
            // 
            this.fldLANGLIST.BackColor = System.Drawing.SystemColors.Window;
            this.fldLANGLIST.ControlType = DalteRia.CtlType.CT_LISTBOX;
            this.fldLANGLIST.DropDownWidth = 96;
            this.fldLANGLIST.FieldName = "DEFINEDLANGLIST";
            this.fldLANGLIST.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.fldLANGLIST.Location = new System.Drawing.Point(109, 32);
            this.fldLANGLIST.Name = "fldLANGLIST";
            this.fldLANGLIST.RowsetName = "SYSTAPP";
            this.fldLANGLIST.Size = new System.Drawing.Size(96, 88);
            this.fldLANGLIST.TabIndex = 2;
            // 
            // nodeSYSTAPPTXT
            // 
            this.nodeSYSTAPPTXT.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.nodeSYSTAPPTXT.DropDownArrows = true;
            this.nodeSYSTAPPTXT.Location = new System.Drawing.Point(0, 0);
            this.nodeSYSTAPPTXT.Name = "nodeSYSTAPPTXT";
            this.nodeSYSTAPPTXT.RowsetTreeDefNodeHandler = null;
            this.nodeSYSTAPPTXT.ShowToolTips = true;
            this.nodeSYSTAPPTXT.Size = new System.Drawing.Size(645, 28);
            this.nodeSYSTAPPTXT.TabIndex = 0;
            this.nodeSYSTAPPTXT.TextAlign = System.Windows.Forms.ToolBarTextAlign.Right;
            this.nodeSYSTAPPTXT.ToolBarButtonSize = DalteRia.Framework.Window.RowsetTreeDefNodeToolbar.ToolBarSize.TBS_SMALL;
            // 
            // staAPPFULLNAME
            // 
            this.staAPPFULLNAME.AtomType = DalteRia.AtomType.AT_FIELD;
            this.staAPPFULLNAME.ControlType = DalteRia.CtlType.CT_STATIC;
            this.staAPPFULLNAME.FieldName = "APPFULLNAME";
            this.staAPPFULLNAME.Location = new System.Drawing.Point(8, 125);
            this.staAPPFULLNAME.Name = "staAPPFULLNAME";
            this.staAPPFULLNAME.Prefix = false;
            this.staAPPFULLNAME.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.RM_NOT_REQUIRED;
            this.staAPPFULLNAME.RowsetName = "SYSTAPPTXT";
            this.staAPPFULLNAME.Size = new System.Drawing.Size(95, 16);
            this.staAPPFULLNAME.TabIndex = 3;
            this.staAPPFULLNAME.TabStop = false;
            this.staAPPFULLNAME.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // fldAPPFULLNAME
            // 
            this.fldAPPFULLNAME.BackColor = System.Drawing.SystemColors.Window;
            this.fldAPPFULLNAME.DropDownWidth = 496;
            this.fldAPPFULLNAME.FieldName = "APPFULLNAME";
            this.fldAPPFULLNAME.Location = new System.Drawing.Point(109, 122);
            this.fldAPPFULLNAME.Name = "fldAPPFULLNAME";
            this.fldAPPFULLNAME.RowsetName = "SYSTAPPTXT";
            this.fldAPPFULLNAME.Size = new System.Drawing.Size(496, 22);
            this.fldAPPFULLNAME.TabIndex = 4;
            // 
            // staLANGLIST
            // 
            this.staLANGLIST.AtomType = DalteRia.AtomType.AT_FIELD;
            this.staLANGLIST.ControlType = DalteRia.CtlType.CT_STATIC;
            this.staLANGLIST.FieldName = "DEFINEDLANGLIST";
            this.staLANGLIST.Location = new System.Drawing.Point(8, 32);
            this.staLANGLIST.Name = "staLANGLIST";
            this.staLANGLIST.Prefix = false;
            this.staLANGLIST.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.RM_NOT_REQUIRED;
            this.staLANGLIST.RowsetName = "SYSTAPP";
            this.staLANGLIST.Size = new System.Drawing.Size(62, 16);
            this.staLANGLIST.TabIndex = 1;
            this.staLANGLIST.TabStop = false;
            this.staLANGLIST.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // fldAPPDESC
            // 
            this.fldAPPDESC.AutoHScroll = false;
            this.fldAPPDESC.AutoVScroll = true;
            this.fldAPPDESC.BackColor = System.Drawing.SystemColors.Window;
            this.fldAPPDESC.DropDownWidth = 496;
            this.fldAPPDESC.FieldName = "APPDESC";
            this.fldAPPDESC.HideSelection = false;
            this.fldAPPDESC.Location = new System.Drawing.Point(109, 151);
            this.fldAPPDESC.Multiline = true;
            this.fldAPPDESC.Name = "fldAPPDESC";
            this.fldAPPDESC.RowsetName = "SYSTAPPTXT";
            this.fldAPPDESC.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.fldAPPDESC.Size = new System.Drawing.Size(496, 120);
            this.fldAPPDESC.TabIndex = 6;
            // 
            // staLinkAPPDESC
            // 
            this.staLinkAPPDESC.BindVisible = true;
            this.staLinkAPPDESC.FieldFullName = new DalteRia.Toolkit.FldFullName("SYSTAPPTXT", "APPDESC");
            this.staLinkAPPDESC.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.staLinkAPPDESC.Location = new System.Drawing.Point(8, 151);
            this.staLinkAPPDESC.Name = "staLinkAPPDESC";
            this.staLinkAPPDESC.RequiredMode = DalteRia.Toolkit.Window.FldLabel.RequiredModeE.RM_NOT_REQUIRED;
            this.staLinkAPPDESC.Size = new System.Drawing.Size(62, 16);
            this.staLinkAPPDESC.TabIndex = 5;
            this.staLinkAPPDESC.TabStop = true;
            this.staLinkAPPDESC.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnLinkClicked);
            // 
            // tabPageNotes
            // 
            this.tabPageNotes.Controls.Add(this.fldAPPNOTES);
            this.tabPageNotes.ImageIndex = 1;
            this.tabPageNotes.Location = new System.Drawing.Point(4, 23);
            this.tabPageNotes.Name = "tabPageNotes";
            this.tabPageNotes.Size = new System.Drawing.Size(645, 572);
            this.tabPageNotes.TabIndex = 4;
            this.tabPageNotes.Text = "Notes";
            // 
            // fldAPPNOTES
            // 
            this.fldAPPNOTES.AutoHScroll = false;
            this.fldAPPNOTES.AutoVScroll = true;
            this.fldAPPNOTES.BackColor = System.Drawing.SystemColors.Window;
            this.fldAPPNOTES.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fldAPPNOTES.DropDownWidth = 500;
            this.fldAPPNOTES.FieldName = "APPNOTES";
            this.fldAPPNOTES.Location = new System.Drawing.Point(0, 0);
            this.fldAPPNOTES.Multiline = true;
            this.fldAPPNOTES.Name = "fldAPPNOTES";
            this.fldAPPNOTES.RowsetName = "SYSTAPP";
            this.fldAPPNOTES.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.fldAPPNOTES.Size = new System.Drawing.Size(645, 572);
            this.fldAPPNOTES.TabIndex = 0;
            // 
            // tabPageSQL
            // 
            this.tabPageSQL.Controls.Add(this.grpOptions);
            this.tabPageSQL.Controls.Add(this.grpStdGrp);
            this.tabPageSQL.Controls.Add(this.grpMenu);
            this.tabPageSQL.ImageIndex = 5;
            this.tabPageSQL.Location = new System.Drawing.Point(4, 23);
            this.tabPageSQL.Name = "tabPageSQL";
            this.tabPageSQL.Size = new System.Drawing.Size(645, 572);
            this.tabPageSQL.TabIndex = 3;
            this.tabPageSQL.Text = "SQL Design";
            // 
            // grpOptions
            // 
            this.grpOptions.Controls.Add(this.fldcbxReports);
            this.grpOptions.Controls.Add(this.fldcbxPrinterSetup);
            this.grpOptions.Controls.Add(this.fldcbxFieldHelp);
            this.grpOptions.Controls.Add(this.fldcbxScrFormat);
            this.grpOptions.Controls.Add(this.fldcbxSelectBox);
            this.grpOptions.Controls.Add(this.fldcbxCreateRstd);
            this.grpOptions.Controls.Add(this.fldcbxSelectMacro);
            this.grpOptions.Controls.Add(this.fldcbxQueryMacros);
            this.grpOptions.Controls.Add(this.fldcbxManipMacro);
            this.grpOptions.Controls.Add(this.fldcbxDefValues);
            this.grpOptions.Controls.Add(this.fldcbxDeleteRstd);
            this.grpOptions.Controls.Add(this.fldcbxPositioning);
            this.grpOptions.Controls.Add(this.fldcbxRstdManagement);
            this.grpOptions.Controls.Add(this.fldcbxDirectSearch);
            this.grpOptions.Controls.Add(this.fldcbxUpdateRstd);
            this.grpOptions.Controls.Add(this.fldcbxToolBoxes);
            this.grpOptions.Controls.Add(this.fldcbxSystemHelp);
            this.grpOptions.Controls.Add(this.fldcbxProcHelp);
            this.grpOptions.Controls.Add(this.fldcbxReportFormat);
            this.grpOptions.Controls.Add(this.fldcbxProgramHelp);
            this.grpOptions.Location = new System.Drawing.Point(24, 168);
            this.grpOptions.Name = "grpOptions";
            this.grpOptions.Size = new System.Drawing.Size(592, 184);
            this.grpOptions.TabIndex = 2;
            this.grpOptions.TabStop = false;
            this.grpOptions.Text = "Options";
            // 
            // fldcbxReports
            // 
            this.fldcbxReports.BindEnabled = true;
            this.fldcbxReports.BindVisible = true;
            this.fldcbxReports.ChoiceIndex = 13;
            this.fldcbxReports.FieldFullName = new DalteRia.Toolkit.FldFullName("SYSTAPP", "APPFUNCTION");
            this.fldcbxReports.Location = new System.Drawing.Point(184, 24);
            this.fldcbxReports.Name = "fldcbxReports";
            this.fldcbxReports.Size = new System.Drawing.Size(168, 16);
            this.fldcbxReports.TabIndex = 7;
            this.fldcbxReports.Text = "Rapports";
            // 
            // fldcbxPrinterSetup
            // 
            this.fldcbxPrinterSetup.BindEnabled = false;
            this.fldcbxPrinterSetup.BindVisible = true;
            this.fldcbxPrinterSetup.ChoiceIndex = 15;
            this.fldcbxPrinterSetup.FieldFullName = new DalteRia.Toolkit.FldFullName("SYSTAPP", "APPFUNCTION");
            this.fldcbxPrinterSetup.Location = new System.Drawing.Point(200, 56);
            this.fldcbxPrinterSetup.Name = "fldcbxPrinterSetup";
            this.fldcbxPrinterSetup.Size = new System.Drawing.Size(168, 16);
            this.fldcbxPrinterSetup.TabIndex = 9;
            this.fldcbxPrinterSetup.Text = "Configurer l'imprimante";
            // 
            // fldcbxFieldHelp
            // 
            this.fldcbxFieldHelp.BindEnabled = true;
            this.fldcbxFieldHelp.BindVisible = true;
            this.fldcbxFieldHelp.ChoiceIndex = 2;
            this.fldcbxFieldHelp.FieldFullName = new DalteRia.Toolkit.FldFullName("SYSTAPP", "APPFUNCTION");
            this.fldcbxFieldHelp.Location = new System.Drawing.Point(16, 56);
            this.fldcbxFieldHelp.Name = "fldcbxFieldHelp";
            this.fldcbxFieldHelp.Size = new System.Drawing.Size(168, 16);
            this.fldcbxFieldHelp.TabIndex = 2;
            this.fldcbxFieldHelp.Text = "Aide champ";
            // 
            // fldcbxScrFormat
            // 
            this.fldcbxScrFormat.BindEnabled = true;
            this.fldcbxScrFormat.BindVisible = true;
            this.fldcbxScrFormat.ChoiceIndex = 5;
            this.fldcbxScrFormat.FieldFullName = new DalteRia.Toolkit.FldFullName("SYSTAPP", "APPFUNCTION");
            this.fldcbxScrFormat.Location = new System.Drawing.Point(16, 120);
            this.fldcbxScrFormat.Name = "fldcbxScrFormat";
            this.fldcbxScrFormat.Size = new System.Drawing.Size(168, 16);
            this.fldcbxScrFormat.TabIndex = 5;
            this.fldcbxScrFormat.Text = "Formats d'écran";
            // 
            // fldcbxSelectBox
            // 
            this.fldcbxSelectBox.BindEnabled = false;
            this.fldcbxSelectBox.BindVisible = true;
            this.fldcbxSelectBox.ChoiceIndex = 8;
            this.fldcbxSelectBox.FieldFullName = new DalteRia.Toolkit.FldFullName("SYSTAPP", "APPFUNCTION");
            this.fldcbxSelectBox.Location = new System.Drawing.Point(384, 40);
            this.fldcbxSelectBox.Name = "fldcbxSelectBox";
            this.fldcbxSelectBox.Size = new System.Drawing.Size(160, 16);
            this.fldcbxSelectBox.TabIndex = 12;
            this.fldcbxSelectBox.Text = "Boîte de sélection";
            // 
            // fldcbxCreateRstd
            // 
            this.fldcbxCreateRstd.BindEnabled = false;
            this.fldcbxCreateRstd.BindVisible = true;
            this.fldcbxCreateRstd.ChoiceIndex = 16;
            this.fldcbxCreateRstd.FieldFullName = new DalteRia.Toolkit.FldFullName("SYSTAPP", "APPFUNCTION");
            this.fldcbxCreateRstd.Location = new System.Drawing.Point(384, 88);
            this.fldcbxCreateRstd.Name = "fldcbxCreateRstd";
            this.fldcbxCreateRstd.Size = new System.Drawing.Size(160, 16);
            this.fldcbxCreateRstd.TabIndex = 15;
            this.fldcbxCreateRstd.Text = "Créer un objet %Fiche%";
            // 
            // fldcbxSelectMacro
            // 
            this.fldcbxSelectMacro.BindEnabled = false;
            this.fldcbxSelectMacro.BindVisible = true;
            this.fldcbxSelectMacro.ChoiceIndex = 10;
            this.fldcbxSelectMacro.FieldFullName = new DalteRia.Toolkit.FldFullName("SYSTAPP", "APPFUNCTION");
            this.fldcbxSelectMacro.Location = new System.Drawing.Point(384, 136);
            this.fldcbxSelectMacro.Name = "fldcbxSelectMacro";
            this.fldcbxSelectMacro.Size = new System.Drawing.Size(160, 16);
            this.fldcbxSelectMacro.TabIndex = 18;
            this.fldcbxSelectMacro.Text = "Macros de sélection";
            // 
            // fldcbxQueryMacros
            // 
            this.fldcbxQueryMacros.BindEnabled = true;
            this.fldcbxQueryMacros.BindVisible = true;
            this.fldcbxQueryMacros.ChoiceIndex = 12;
            this.fldcbxQueryMacros.FieldFullName = new DalteRia.Toolkit.FldFullName("SYSTAPP", "APPFUNCTION");
            this.fldcbxQueryMacros.Location = new System.Drawing.Point(184, 104);
            this.fldcbxQueryMacros.Name = "fldcbxQueryMacros";
            this.fldcbxQueryMacros.Size = new System.Drawing.Size(168, 16);
            this.fldcbxQueryMacros.TabIndex = 10;
            this.fldcbxQueryMacros.Text = "Macros d'interrogation";
            // 
            // fldcbxManipMacro
            // 
            this.fldcbxManipMacro.BindEnabled = false;
            this.fldcbxManipMacro.BindVisible = true;
            this.fldcbxManipMacro.ChoiceIndex = 19;
            this.fldcbxManipMacro.FieldFullName = new DalteRia.Toolkit.FldFullName("SYSTAPP", "APPFUNCTION");
            this.fldcbxManipMacro.Location = new System.Drawing.Point(384, 152);
            this.fldcbxManipMacro.Name = "fldcbxManipMacro";
            this.fldcbxManipMacro.Size = new System.Drawing.Size(160, 16);
            this.fldcbxManipMacro.TabIndex = 19;
            this.fldcbxManipMacro.Text = "Macros de manipulation";
            // 
            // fldcbxDefValues
            // 
            this.fldcbxDefValues.BindEnabled = true;
            this.fldcbxDefValues.BindVisible = true;
            this.fldcbxDefValues.ChoiceIndex = 6;
            this.fldcbxDefValues.FieldFullName = new DalteRia.Toolkit.FldFullName("SYSTAPP", "APPFUNCTION");
            this.fldcbxDefValues.Location = new System.Drawing.Point(16, 136);
            this.fldcbxDefValues.Name = "fldcbxDefValues";
            this.fldcbxDefValues.Size = new System.Drawing.Size(168, 16);
            this.fldcbxDefValues.TabIndex = 6;
            this.fldcbxDefValues.Text = "Valeurs par défaut";
            // 
            // fldcbxDeleteRstd
            // 
            this.fldcbxDeleteRstd.BindEnabled = false;
            this.fldcbxDeleteRstd.BindVisible = true;
            this.fldcbxDeleteRstd.ChoiceIndex = 18;
            this.fldcbxDeleteRstd.FieldFullName = new DalteRia.Toolkit.FldFullName("SYSTAPP", "APPFUNCTION");
            this.fldcbxDeleteRstd.Location = new System.Drawing.Point(384, 120);
            this.fldcbxDeleteRstd.Name = "fldcbxDeleteRstd";
            this.fldcbxDeleteRstd.Size = new System.Drawing.Size(160, 16);
            this.fldcbxDeleteRstd.TabIndex = 17;
            this.fldcbxDeleteRstd.Text = "Supprimer un objet %Fiche%";
            // 
            // fldcbxPositioning
            // 
            this.fldcbxPositioning.BindEnabled = false;
            this.fldcbxPositioning.BindVisible = true;
            this.fldcbxPositioning.ChoiceIndex = 9;
            this.fldcbxPositioning.FieldFullName = new DalteRia.Toolkit.FldFullName("SYSTAPP", "APPFUNCTION");
            this.fldcbxPositioning.Location = new System.Drawing.Point(384, 56);
            this.fldcbxPositioning.Name = "fldcbxPositioning";
            this.fldcbxPositioning.Size = new System.Drawing.Size(160, 16);
            this.fldcbxPositioning.TabIndex = 13;
            this.fldcbxPositioning.Text = "Positionnement";
            // 
            // fldcbxRstdManagement
            // 
            this.fldcbxRstdManagement.BindEnabled = true;
            this.fldcbxRstdManagement.BindVisible = true;
            this.fldcbxRstdManagement.ChoiceIndex = 7;
            this.fldcbxRstdManagement.FieldFullName = new DalteRia.Toolkit.FldFullName("SYSTAPP", "APPFUNCTION");
            this.fldcbxRstdManagement.Location = new System.Drawing.Point(368, 24);
            this.fldcbxRstdManagement.Name = "fldcbxRstdManagement";
            this.fldcbxRstdManagement.Size = new System.Drawing.Size(168, 16);
            this.fldcbxRstdManagement.TabIndex = 11;
            this.fldcbxRstdManagement.Text = "Gestion des objets %Fiche%";
            // 
            // fldcbxDirectSearch
            // 
            this.fldcbxDirectSearch.BindEnabled = false;
            this.fldcbxDirectSearch.BindVisible = true;
            this.fldcbxDirectSearch.ChoiceIndex = 11;
            this.fldcbxDirectSearch.FieldFullName = new DalteRia.Toolkit.FldFullName("SYSTAPP", "APPFUNCTION");
            this.fldcbxDirectSearch.Location = new System.Drawing.Point(384, 72);
            this.fldcbxDirectSearch.Name = "fldcbxDirectSearch";
            this.fldcbxDirectSearch.Size = new System.Drawing.Size(160, 16);
            this.fldcbxDirectSearch.TabIndex = 14;
            this.fldcbxDirectSearch.Text = "Recherche directe";
            // 
            // fldcbxUpdateRstd
            // 
            this.fldcbxUpdateRstd.BindEnabled = false;
            this.fldcbxUpdateRstd.BindVisible = true;
            this.fldcbxUpdateRstd.ChoiceIndex = 17;
            this.fldcbxUpdateRstd.FieldFullName = new DalteRia.Toolkit.FldFullName("SYSTAPP", "APPFUNCTION");
            this.fldcbxUpdateRstd.Location = new System.Drawing.Point(384, 104);
            this.fldcbxUpdateRstd.Name = "fldcbxUpdateRstd";
            this.fldcbxUpdateRstd.Size = new System.Drawing.Size(160, 16);
            this.fldcbxUpdateRstd.TabIndex = 16;
            this.fldcbxUpdateRstd.Text = "Actualiser un objet %Fiche%";
            // 
            // fldcbxToolBoxes
            // 
            this.fldcbxToolBoxes.BindEnabled = true;
            this.fldcbxToolBoxes.BindVisible = true;
            this.fldcbxToolBoxes.ChoiceIndex = 4;
            this.fldcbxToolBoxes.FieldFullName = new DalteRia.Toolkit.FldFullName("SYSTAPP", "APPFUNCTION");
            this.fldcbxToolBoxes.Location = new System.Drawing.Point(16, 104);
            this.fldcbxToolBoxes.Name = "fldcbxToolBoxes";
            this.fldcbxToolBoxes.Size = new System.Drawing.Size(168, 16);
            this.fldcbxToolBoxes.TabIndex = 4;
            this.fldcbxToolBoxes.Text = "Boîtes d'outils";
            // 
            // fldcbxSystemHelp
            // 
            this.fldcbxSystemHelp.BindEnabled = true;
            this.fldcbxSystemHelp.BindVisible = true;
            this.fldcbxSystemHelp.ChoiceIndex = 0;
            this.fldcbxSystemHelp.FieldFullName = new DalteRia.Toolkit.FldFullName("SYSTAPP", "APPFUNCTION");
            this.fldcbxSystemHelp.Location = new System.Drawing.Point(16, 24);
            this.fldcbxSystemHelp.Name = "fldcbxSystemHelp";
            this.fldcbxSystemHelp.Size = new System.Drawing.Size(168, 16);
            this.fldcbxSystemHelp.TabIndex = 0;
            this.fldcbxSystemHelp.Text = "Aide système";
            // 
            // fldcbxProcHelp
            // 
            this.fldcbxProcHelp.BindEnabled = true;
            this.fldcbxProcHelp.BindVisible = true;
            this.fldcbxProcHelp.ChoiceIndex = 3;
            this.fldcbxProcHelp.FieldFullName = new DalteRia.Toolkit.FldFullName("SYSTAPP", "APPFUNCTION");
            this.fldcbxProcHelp.Location = new System.Drawing.Point(16, 72);
            this.fldcbxProcHelp.Name = "fldcbxProcHelp";
            this.fldcbxProcHelp.Size = new System.Drawing.Size(168, 16);
            this.fldcbxProcHelp.TabIndex = 3;
            this.fldcbxProcHelp.Text = "Aide procédurale";
            // 
            // fldcbxReportFormat
            // 
            this.fldcbxReportFormat.BindEnabled = false;
            this.fldcbxReportFormat.BindVisible = true;
            this.fldcbxReportFormat.ChoiceIndex = 14;
            this.fldcbxReportFormat.FieldFullName = new DalteRia.Toolkit.FldFullName("SYSTAPP", "APPFUNCTION");
            this.fldcbxReportFormat.Location = new System.Drawing.Point(200, 40);
            this.fldcbxReportFormat.Name = "fldcbxReportFormat";
            this.fldcbxReportFormat.Size = new System.Drawing.Size(168, 16);
            this.fldcbxReportFormat.TabIndex = 8;
            this.fldcbxReportFormat.Text = "Format de rapport";
            // 
            // fldcbxProgramHelp
            // 
            this.fldcbxProgramHelp.BindEnabled = true;
            this.fldcbxProgramHelp.BindVisible = true;
            this.fldcbxProgramHelp.ChoiceIndex = 1;
            this.fldcbxProgramHelp.FieldFullName = new DalteRia.Toolkit.FldFullName("SYSTAPP", "APPFUNCTION");
            this.fldcbxProgramHelp.Location = new System.Drawing.Point(16, 40);
            this.fldcbxProgramHelp.Name = "fldcbxProgramHelp";
            this.fldcbxProgramHelp.Size = new System.Drawing.Size(168, 16);
            this.fldcbxProgramHelp.TabIndex = 1;
            this.fldcbxProgramHelp.Text = "Aide programme";
            // 
            // grpStdGrp
            // 
            this.grpStdGrp.Controls.Add(this.fldAPPDEFLST);
            this.grpStdGrp.Controls.Add(this.fldAPPDEFIMP);
            this.grpStdGrp.Controls.Add(this.fldAPPDEFQH);
            this.grpStdGrp.Controls.Add(this.fldAPPDEFQV);
            this.grpStdGrp.Controls.Add(this.staAPPDEFLST);
            this.grpStdGrp.Controls.Add(this.staAPPDEFIMP);
            this.grpStdGrp.Controls.Add(this.staAPPDEFQH);
            this.grpStdGrp.Controls.Add(this.staAPPDEFQV);
            this.grpStdGrp.Location = new System.Drawing.Point(368, 16);
            this.grpStdGrp.Name = "grpStdGrp";
            this.grpStdGrp.Size = new System.Drawing.Size(248, 144);
            this.grpStdGrp.TabIndex = 1;
            this.grpStdGrp.TabStop = false;
            this.grpStdGrp.Text = "Standard RowsetDefs";
            // 
            // fldAPPDEFLST
            // 
            this.fldAPPDEFLST.BackColor = System.Drawing.SystemColors.Window;
            this.fldAPPDEFLST.DropDownWidth = 72;
            this.fldAPPDEFLST.FieldName = "APPDEFLST";
            this.fldAPPDEFLST.Location = new System.Drawing.Point(142, 111);
            this.fldAPPDEFLST.Name = "fldAPPDEFLST";
            this.fldAPPDEFLST.RowsetName = "SYSTAPP";
            this.fldAPPDEFLST.Size = new System.Drawing.Size(96, 22);
            this.fldAPPDEFLST.TabIndex = 7;
            // 
            // fldAPPDEFIMP
            // 
            this.fldAPPDEFIMP.BackColor = System.Drawing.SystemColors.Window;
            this.fldAPPDEFIMP.DropDownWidth = 72;
            this.fldAPPDEFIMP.FieldName = "APPDEFIMP";
            this.fldAPPDEFIMP.Location = new System.Drawing.Point(143, 82);
            this.fldAPPDEFIMP.Name = "fldAPPDEFIMP";
            this.fldAPPDEFIMP.RowsetName = "SYSTAPP";
            this.fldAPPDEFIMP.Size = new System.Drawing.Size(96, 22);
            this.fldAPPDEFIMP.TabIndex = 5;
            // 
            // fldAPPDEFQH
            // 
            this.fldAPPDEFQH.BackColor = System.Drawing.SystemColors.Window;
            this.fldAPPDEFQH.DropDownWidth = 72;
            this.fldAPPDEFQH.FieldName = "APPDEFQH";
            this.fldAPPDEFQH.Location = new System.Drawing.Point(142, 53);
            this.fldAPPDEFQH.Name = "fldAPPDEFQH";
            this.fldAPPDEFQH.RowsetName = "SYSTAPP";
            this.fldAPPDEFQH.Size = new System.Drawing.Size(96, 22);
            this.fldAPPDEFQH.TabIndex = 3;
            // 
            // fldAPPDEFQV
            // 
            this.fldAPPDEFQV.BackColor = System.Drawing.SystemColors.Window;
            this.fldAPPDEFQV.DropDownWidth = 72;
            this.fldAPPDEFQV.FieldName = "APPDEFQV";
            this.fldAPPDEFQV.Location = new System.Drawing.Point(142, 24);
            this.fldAPPDEFQV.Name = "fldAPPDEFQV";
            this.fldAPPDEFQV.RowsetName = "SYSTAPP";
            this.fldAPPDEFQV.Size = new System.Drawing.Size(96, 22);
            this.fldAPPDEFQV.TabIndex = 1;
            // 
            // staAPPDEFLST
            // 
            this.staAPPDEFLST.AtomType = DalteRia.AtomType.AT_FIELD;
            this.staAPPDEFLST.ControlType = DalteRia.CtlType.CT_STATIC;
            this.staAPPDEFLST.FieldName = "APPDEFLST";
            this.staAPPDEFLST.Location = new System.Drawing.Point(8, 114);
            this.staAPPDEFLST.Name = "staAPPDEFLST";
            this.staAPPDEFLST.Prefix = false;
            this.staAPPDEFLST.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.RM_NOT_REQUIRED;
            this.staAPPDEFLST.RowsetName = "SYSTAPP";
            this.staAPPDEFLST.Size = new System.Drawing.Size(128, 16);
            this.staAPPDEFLST.TabIndex = 6;
            this.staAPPDEFLST.TabStop = false;
            this.staAPPDEFLST.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // staAPPDEFIMP
            // 
            this.staAPPDEFIMP.AtomType = DalteRia.AtomType.AT_FIELD;
            this.staAPPDEFIMP.ControlType = DalteRia.CtlType.CT_STATIC;
            this.staAPPDEFIMP.FieldName = "APPDEFIMP";
            this.staAPPDEFIMP.Location = new System.Drawing.Point(8, 85);
            this.staAPPDEFIMP.Name = "staAPPDEFIMP";
            this.staAPPDEFIMP.Prefix = false;
            this.staAPPDEFIMP.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.RM_NOT_REQUIRED;
            this.staAPPDEFIMP.RowsetName = "SYSTAPP";
            this.staAPPDEFIMP.Size = new System.Drawing.Size(96, 16);
            this.staAPPDEFIMP.TabIndex = 4;
            this.staAPPDEFIMP.TabStop = false;
            this.staAPPDEFIMP.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // staAPPDEFQH
            // 
            this.staAPPDEFQH.AtomType = DalteRia.AtomType.AT_FIELD;
            this.staAPPDEFQH.ControlType = DalteRia.CtlType.CT_STATIC;
            this.staAPPDEFQH.FieldName = "APPDEFQH";
            this.staAPPDEFQH.Location = new System.Drawing.Point(8, 56);
            this.staAPPDEFQH.Name = "staAPPDEFQH";
            this.staAPPDEFQH.Prefix = false;
            this.staAPPDEFQH.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.RM_NOT_REQUIRED;
            this.staAPPDEFQH.RowsetName = "SYSTAPP";
            this.staAPPDEFQH.Size = new System.Drawing.Size(96, 16);
            this.staAPPDEFQH.TabIndex = 2;
            this.staAPPDEFQH.TabStop = false;
            this.staAPPDEFQH.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // staAPPDEFQV
            // 
            this.staAPPDEFQV.AtomType = DalteRia.AtomType.AT_FIELD;
            this.staAPPDEFQV.ControlType = DalteRia.CtlType.CT_STATIC;
            this.staAPPDEFQV.FieldName = "APPDEFQV";
            this.staAPPDEFQV.Location = new System.Drawing.Point(8, 27);
            this.staAPPDEFQV.Name = "staAPPDEFQV";
            this.staAPPDEFQV.Prefix = false;
            this.staAPPDEFQV.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.RM_NOT_REQUIRED;
            this.staAPPDEFQV.RowsetName = "SYSTAPP";
            this.staAPPDEFQV.Size = new System.Drawing.Size(131, 13);
            this.staAPPDEFQV.TabIndex = 0;
            this.staAPPDEFQV.TabStop = false;
            this.staAPPDEFQV.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // grpMenu
            // 
            this.grpMenu.Controls.Add(this.grpSQLDLaunchPrg);
            this.grpMenu.Controls.Add(this.fldAPPSUBSYSTNAME);
            this.grpMenu.Controls.Add(this.fldAPPLOCK);
            this.grpMenu.Controls.Add(this.staAPPSUBSYSTNAME);
            this.grpMenu.Location = new System.Drawing.Point(24, 16);
            this.grpMenu.Name = "grpMenu";
            this.grpMenu.Size = new System.Drawing.Size(336, 144);
            this.grpMenu.TabIndex = 0;
            this.grpMenu.TabStop = false;
            // 
            // grpSQLDLaunchPrg
            // 
            this.grpSQLDLaunchPrg.Controls.Add(this.btnProgramProperties);
            this.grpSQLDLaunchPrg.Controls.Add(this.btnExecSQLDPrg);
            this.grpSQLDLaunchPrg.Location = new System.Drawing.Point(114, 61);
            this.grpSQLDLaunchPrg.Name = "grpSQLDLaunchPrg";
            this.grpSQLDLaunchPrg.Size = new System.Drawing.Size(214, 72);
            this.grpSQLDLaunchPrg.TabIndex = 3;
            this.grpSQLDLaunchPrg.TabStop = false;
            // 
            // btnProgramProperties
            // 
            this.btnProgramProperties.Image = ((System.Drawing.Image)(resources.GetObject("btnProgramProperties.Image")));
            this.btnProgramProperties.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnProgramProperties.Location = new System.Drawing.Point(7, 42);
            this.btnProgramProperties.Name = "btnProgramProperties";
            this.btnProgramProperties.Size = new System.Drawing.Size(201, 23);
            this.btnProgramProperties.TabIndex = 1;
            this.btnProgramProperties.Text = "Execution parameters...";
            this.btnProgramProperties.UseVisualStyleBackColor = true;
            // 
            // btnExecSQLDPrg
            // 
            this.btnExecSQLDPrg.Image = ((System.Drawing.Image)(resources.GetObject("btnExecSQLDPrg.Image")));
            this.btnExecSQLDPrg.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExecSQLDPrg.Location = new System.Drawing.Point(6, 13);
            this.btnExecSQLDPrg.Name = "btnExecSQLDPrg";
            this.btnExecSQLDPrg.Size = new System.Drawing.Size(201, 23);
            this.btnExecSQLDPrg.TabIndex = 0;
            this.btnExecSQLDPrg.Text = "Execute Program...";
            this.btnExecSQLDPrg.UseVisualStyleBackColor = true;
            // 
            // fldAPPSUBSYSTNAME
            // 
            this.fldAPPSUBSYSTNAME.BackColor = System.Drawing.SystemColors.Window;
            this.fldAPPSUBSYSTNAME.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fldAPPSUBSYSTNAME.ControlType = DalteRia.CtlType.CT_COMBOBOX;
            this.fldAPPSUBSYSTNAME.DropDownWidth = 200;
            this.fldAPPSUBSYSTNAME.FieldName = "APPSUBSYSTNAME";
            this.fldAPPSUBSYSTNAME.Location = new System.Drawing.Point(80, 16);
            this.fldAPPSUBSYSTNAME.Name = "fldAPPSUBSYSTNAME";
            this.fldAPPSUBSYSTNAME.RowsetName = "SYSTAPP";
            this.fldAPPSUBSYSTNAME.SelectedIndex = 0;
            this.fldAPPSUBSYSTNAME.Size = new System.Drawing.Size(248, 24);
            this.fldAPPSUBSYSTNAME.TabIndex = 1;
            // 
            // fldAPPLOCK
            // 
            this.fldAPPLOCK.BackColor = System.Drawing.Color.Transparent;
            this.fldAPPLOCK.ControlType = DalteRia.CtlType.CT_CHECKBOX;
            this.fldAPPLOCK.DropDownWidth = 142;
            this.fldAPPLOCK.FieldName = "APPLOCK";
            this.fldAPPLOCK.Location = new System.Drawing.Point(80, 48);
            this.fldAPPLOCK.Name = "fldAPPLOCK";
            this.fldAPPLOCK.RowsetName = "SYSTAPP";
            this.fldAPPLOCK.Size = new System.Drawing.Size(142, 22);
            this.fldAPPLOCK.TabIndex = 2;
            // 
            // staAPPSUBSYSTNAME
            // 
            this.staAPPSUBSYSTNAME.AtomType = DalteRia.AtomType.AT_FIELD;
            this.staAPPSUBSYSTNAME.ControlType = DalteRia.CtlType.CT_STATIC;
            this.staAPPSUBSYSTNAME.FieldName = "APPSUBSYSTNAME";
            this.staAPPSUBSYSTNAME.Location = new System.Drawing.Point(8, 16);
            this.staAPPSUBSYSTNAME.Name = "staAPPSUBSYSTNAME";
            this.staAPPSUBSYSTNAME.Prefix = false;
            this.staAPPSUBSYSTNAME.RowsetName = "SYSTAPP";
            this.staAPPSUBSYSTNAME.Size = new System.Drawing.Size(72, 16);
            this.staAPPSUBSYSTNAME.TabIndex = 0;
            this.staAPPSUBSYSTNAME.TabStop = false;
            this.staAPPSUBSYSTNAME.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // indicatorFldModNotes
            // 
            this.indicatorFldModNotes.BindedControl = this.tabPageNotes;
            this.indicatorFldModNotes.FieldFullName = new DalteRia.Toolkit.FldFullName("SYSTAPP", "APPNOTES");
            // 
            // frmRepEditorChildProgram
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(653, 623);
            this.Name = "frmRepEditorChildProgram";
            this.Text = "";
            this.panelMain.ResumeLayout(false);
            this.tabControlPrg.ResumeLayout(false);
            this.tabPageDef.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.grpBoxModuleLst.ResumeLayout(false);
            this.tabPageLang.ResumeLayout(false);
            this.tabPageLang.PerformLayout();
            this.tabPageNotes.ResumeLayout(false);
            this.tabPageSQL.ResumeLayout(false);
            this.grpOptions.ResumeLayout(false);
            this.grpStdGrp.ResumeLayout(false);
            this.grpMenu.ResumeLayout(false);
            this.grpSQLDLaunchPrg.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
