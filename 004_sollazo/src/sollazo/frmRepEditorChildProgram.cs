/*
 * Edits one program record of the repository in a tabbed child form. The form covers its
 * definition fields, an ordered list of included modules, texts per language and notes, plus menu
 * and option settings in SQL design mode. The constructor wires the language handler and checkbox
 * events. PostInitV adds the tools menu, context menu and command-holder entries that Dispose
 * removes by the same keys, and AfterOpenV fills the form each time an item is opened.
 * EnforceSecurity and SetReadOnlyState turn permissions, version-control state and whether a
 * record exists into command states and control enablement. BeforeSaveB validates, AfterSaveB
 * creates a private module for a newly inserted program, and execution parameters are kept per
 * program in the configuration XML.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;

using DevComponents.DotNetBar;
using DalteRia;
using DalteRia.Framework.Window;
using DalteRia.Framework.Window.Ext;
using DalteRia.Toolkit;
using DalteRia.Toolkit.Window;
using DalteRia.Toolkit.Window.Ext;

namespace sollazo
{
    /// <summary>
    /// Works on the RepProgram tree that the base class exposes as RowsetTree; most behaviour hangs
    /// on base-class overrides that run during open, security checks, save, toolbar command
    /// execution and disposal, so their call order is set by the base editor rather than by this
    /// class.
    /// </summary>
    public sealed class frmRepEditorChildProgram : frmRepEditorChild // sd_T3012
    {
        /// <summary>
        /// Each command key below is used as the name of the tools-menu ButtonItem created in
        /// PostInitV and as the key in the editor's command holder, so Dispose can remove both menu
        /// item and command by the same string; PROPERTIES_PROGRAM is only a command key and never
        /// a menu item name.
        /// </summary>
        private const string EXPORT_PROGRAM     = "miExportProgram"; // sd_T3012
        private const string IMPORT_PROGRAM     = "miImportProgram"; // sd_T3012
        private const string COPY_AS_MODULE     = "miCopyAsModule"; // sd_T3012
        private const string CMD_MOVE_TO        = "miMoveTo"; // sd_T3012
        private const string COMPARE_PROGRAM    = "miCompareProgram"; // sd_T3012
        private const string EXECUTE_PROGRAM    = "miExecuteProgram"; // sd_T3012
        private const string PROPERTIES_PROGRAM = "btnProgramProperties"; // sd_T3012
        /// <summary>
        /// Key of the version-control submenu; the check-out, check-in and undo check-out entries
        /// are created as its children, and its command is registered without a handler because it
        /// only opens the submenu.
        /// </summary>
        private const string VCS_PROGRAM        = "miVCS";
        private const string CHECKOUT_PROGRAM   = "miCheckOut";
        private const string CHECKIN_PROGRAM    = "miCheckIn";
        private const string UNDO_CHECKOUT_PROGRAM = "miUndoCheckOut";

        /// <summary>
        /// The program tree, cast once in the constructor from the base RowsetTree; rsProgram is
        /// the program line used for names and keys, and rsProgramModule is the rowset behind the
        /// module list.
        /// </summary>
        private RepProgram m_program;

        /// <summary>
        /// Language handler shared with the program tree; it is disposed and cleared in Dispose.
        /// </summary>
        private SCMultiLangHandler m_langHandler;

        /// <summary>
        /// System name whose languages were last loaded into m_lstSystemLang; ReadSystemLangv
        /// compares against it to avoid reloading the same system.
        /// </summary>
        private string m_strLangSystemName = "";
        /// <summary>
        /// Launch parameters used when running the program in SQL design mode; loaded per program
        /// key from the configuration XML, edited by CmdPropertiesProgram and passed to the
        /// launcher. An empty string means no parameters and also selects the plain Execute caption
        /// in ctxMenu_Popup.
        /// </summary>
        private string m_strSqlDParameters = "";

        // menu young2 : élément de menu
        private DevComponents.DotNetBar.ButtonItem m_biTools;

        /// <summary>
        /// Configuration node handed over by LoadState; it is null until then, and the parameter
        /// load, parameter save, configuration save and module-list layout restore all do nothing
        /// while it is null.
        /// </summary>
        private XmlNode m_configNode;
        /// <summary>
        /// Module rowset last bound by BuildModuleListv; the reorder, move, add and lookup methods
        /// use it directly, so they rely on that method having found a non-null rsProgramModule.
        /// </summary>
        private Rowset m_rsModule;
        /// <summary>
        /// Languages defined for the program's system; ReadSystemLangv fills it, the language
        /// handler shows it, and AddMandatorySystemLangToProgramv seeds one text line per entry for
        /// a new program.
        /// </summary>
        private ChoiceList m_lstSystemLang;
        private FlowLayoutPanel flowLayoutPanel1;
        private Button btnCompare;
        private Button btnImport;
        private Button btnExport;
        private Button btnSecurity;
        private Button btnCheckOut;
        private Button btnCheckIn;
        private Button btnUndoCheckOut;
        private DalteRia.Toolkit.Window.IndicatorFieldFilled indicatorFldModNotes;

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
        private DalteRia.Toolkit.Window.FldLinkLabel staLinkSECTFULLPATH;
        private DalteRia.DalteRiaField fldAPPSYSTNAME;
        private DalteRia.Toolkit.Window.FldLinkLabel staLinkAPPSYSTNAME;
        private DalteRia.DalteRiaField fldAPPDESC;
        private DalteRia.Toolkit.Window.FldLinkLabel staLinkAPPDESC;
        private DalteRia.DalteRiaField fldAPPFULLNAME;
        private DalteRia.DalteRiaStat staAPPFULLNAME;
        private DalteRia.DalteRiaField fldLANGLIST;
        private DalteRia.DalteRiaStat staLANGLIST;
        private System.Windows.Forms.TabPage tabPageDef;
        private System.Windows.Forms.TabPage tabPageLang;
        private DalteRia.Framework.Window.RowsetTreeDefNodeToolbar nodeSYSTAPP;
        private DalteRia.Framework.Window.RowsetTreeDefNodeToolbar nodeSYSTAPPTXT;
        private DalteRia.Toolkit.Window.ListViewRowset lvModule;
        private System.Windows.Forms.Button butAdd;
        private System.Windows.Forms.Button butRemove;
        private System.Windows.Forms.Button butDown;
        private System.Windows.Forms.Button butUp;
        private System.Windows.Forms.GroupBox grpBoxModuleLst;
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
        private DalteRia.Toolkit.Window.FldCheckBox fldcbxSystemHelp;
        private DalteRia.Toolkit.Window.FldCheckBox fldcbxProgramHelp;
        private DalteRia.Toolkit.Window.FldCheckBox fldcbxFieldHelp;
        private DalteRia.Toolkit.Window.FldCheckBox fldcbxProcHelp;
        private DalteRia.Toolkit.Window.FldCheckBox fldcbxToolBoxes;
        private DalteRia.Toolkit.Window.FldCheckBox fldcbxScrFormat;
        private DalteRia.Toolkit.Window.FldCheckBox fldcbxDefValues;
        private DalteRia.Toolkit.Window.FldCheckBox fldcbxReports;
        private DalteRia.Toolkit.Window.FldCheckBox fldcbxReportFormat;
        private DalteRia.Toolkit.Window.FldCheckBox fldcbxPrinterSetup;
        private DalteRia.Toolkit.Window.FldCheckBox fldcbxQueryMacros;
        private DalteRia.Toolkit.Window.FldCheckBox fldcbxRstdManagement;
        private DalteRia.Toolkit.Window.FldCheckBox fldcbxSelectBox;
        private DalteRia.Toolkit.Window.FldCheckBox fldcbxPositioning;
        private DalteRia.Toolkit.Window.FldCheckBox fldcbxDirectSearch;
        private DalteRia.Toolkit.Window.FldCheckBox fldcbxCreateRstd;
        private DalteRia.Toolkit.Window.FldCheckBox fldcbxUpdateRstd;
        private DalteRia.Toolkit.Window.FldCheckBox fldcbxDeleteRstd;
        private DalteRia.Toolkit.Window.FldCheckBox fldcbxSelectMacro;
        private DalteRia.Toolkit.Window.FldCheckBox fldcbxManipMacro;
        private System.Windows.Forms.GroupBox grpMenu;
        private System.Windows.Forms.GroupBox grpSQLDLaunchPrg;
        private System.Windows.Forms.TabControl tabControlPrg;
        private System.Windows.Forms.TabPage tabPageNotes;
        private DalteRia.DalteRiaField fldAPPNOTES;
        private DalteRia.DalteRiaStat staAPPSDESC;
        private DalteRia.DalteRiaField fldAPPSDESC;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnExecSQLDPrg;
        private System.Windows.Forms.Button btnProgramProperties;

        /// <summary>
        /// Builds only the controls; m_program, the language handler and the system language list
        /// stay null with this constructor.
        /// </summary>
        public frmRepEditorChildProgram()
        {
            InitializeComponent();
        }
        
        public frmRepEditorChildProgram(DalteRia.Application app,
                                        frmBaseSBEditor repEditor,
                                        ISelectionBufferUI selectionBufferUI,
                                        DalteRia.UDA.frmUserDefAttr frmUserDefAttr,
                                        Rowset rsSelectionBuffer)
            : base(app, repEditor, selectionBufferUI, frmUserDefAttr, rsSelectionBuffer, "PROGRAM", RepEditorChildTypeE.RE_PROGRAM, "txtfrmRepProgram")
        {
            // Controls must exist before the lines below attach handlers to nodeSYSTAPPTXT,
            // fldLANGLIST and the two parent checkboxes.
            InitializeComponent();
            // The base constructor has already created the tree for type PROGRAM; every method
            // here reads it as a RepProgram through this field.
            m_program = (RepProgram)RowsetTree;

            InitSystemToolbarv(nodeSYSTAPP.Items);
            // The language-text toolbar gets its own node handler for the SYSTAPPTXT node of the
            // same tree definition, built on top of the framework handler; Dispose disposes this
            // handler explicitly.
            nodeSYSTAPPTXT.RowsetTreeDefNodeHandler = new RowsetTreeDefNodeHandler((DalteRia.Framework.Window.RowsetTreeDefNodeHandler)RowsetTreeDefFramework, m_program.RowsetTreeDef.FindNode("SYSTAPPTXT"), true);
            m_lstSystemLang = m_app.CreateChoiceList(DalteRia.ChoiceType.RepDBDefinitionSystemLang);
            // The multi-language handler links the SYSTAPPTXT handler, the language list field and
            // the system languages, and the same instance is assigned to the program tree on the
            // next line.
            m_langHandler = new SCMultiLangHandler(m_app, nodeSYSTAPPTXT.RowsetTreeDefNodeHandler, fldLANGLIST, m_lstSystemLang);
            m_program.LanguageHandler = m_langHandler;

            // Stays null until LoadState supplies the configuration node.
            m_configNode = null;

            ((ListView)lvModule).MultiSelect = true;

            ((CheckBox)fldcbxReports).CheckStateChanged += new EventHandler(fldcbxReportsCheckStateChanged);
            ((CheckBox)fldcbxRstdManagement).CheckStateChanged += new EventHandler(fldcbxRstdManagementCheckStateChanged);

            // Search-field attributes depend on whether the studio runs in SQL design mode; the
            // mode is read once here at construction.
            SetDSFields(frmMain.SQLDesignMode);
        }

        /// <summary>
        /// Unhooks what the constructor and PostInitV added, in this order: events, tools-menu
        /// items, command-holder entries, the language handler, components and finally the
        /// language-text node handler, before the base disposal.
        /// </summary>
        protected override void Dispose(bool bDisposing)
        {
            // Taken before anything is released so the SYSTAPPTXT handler created in the
            // constructor can still be disposed at the end of the disposing branch.
            RowsetTreeDefNodeHandler nodeDefSBIFW = nodeSYSTAPPTXT.RowsetTreeDefNodeHandler;

            if (bDisposing)
            {
                #region Libération des événements associés

                ((CheckBox)fldcbxReports).CheckStateChanged -= new EventHandler(fldcbxReportsCheckStateChanged);
                ((CheckBox)fldcbxRstdManagement).CheckStateChanged -= new EventHandler(fldcbxRstdManagementCheckStateChanged);
                // The Popup handler was attached in PostInitV, not in the constructor.
                m_ctxMenu.Popup -= new EventHandler(ctxMenu_Popup);

                #endregion Libération des événements associés

                if (m_repEditor != null)
                {
                    // The VCS submenu is fetched before anything is removed because its three
                    // children are removed from it by name and the submenu itself is then removed
                    // from the tools menu as an object.
                    ButtonItem m_biToolsVCS = (ButtonItem)m_biTools.SubItems[VCS_PROGRAM];
                    m_biTools.SubItems.Remove(EXPORT_PROGRAM);  // sd_T3012
                    m_biTools.SubItems.Remove(IMPORT_PROGRAM);  // sd_T3012
                    m_biTools.SubItems.Remove(CMD_MOVE_TO);  // sd_T3012
                    m_biTools.SubItems.Remove(COPY_AS_MODULE);  // sd_T3012
                    m_biTools.SubItems.Remove(COMPARE_PROGRAM);
                    m_biToolsVCS.SubItems.Remove(CHECKIN_PROGRAM);
                    m_biToolsVCS.SubItems.Remove(CHECKOUT_PROGRAM);
                    m_biToolsVCS.SubItems.Remove(UNDO_CHECKOUT_PROGRAM);
                    m_biTools.SubItems.Remove(m_biToolsVCS);


                    // Remove of commands
                    m_repEditor.m_cmdHolder.RemoveCmd(EXPORT_PROGRAM);  // sd_T3012
                    m_repEditor.m_cmdHolder.RemoveCmd(IMPORT_PROGRAM);  // sd_T3012
                    m_repEditor.m_cmdHolder.RemoveCmd(CMD_MOVE_TO); // sd_T3012
                    m_repEditor.m_cmdHolder.RemoveCmd(COPY_AS_MODULE); // sd_T3012
                    m_repEditor.m_cmdHolder.RemoveCmd(SECURITY);
                    m_repEditor.m_cmdHolder.RemoveCmd(COMPARE_PROGRAM);
                    m_repEditor.m_cmdHolder.RemoveCmd(VCS_PROGRAM);
                    m_repEditor.m_cmdHolder.RemoveCmd(CHECKOUT_PROGRAM);
                    m_repEditor.m_cmdHolder.RemoveCmd(CHECKIN_PROGRAM);
                    m_repEditor.m_cmdHolder.RemoveCmd(UNDO_CHECKOUT_PROGRAM);
                    // Execute and properties commands are only registered in SQL design mode, so
                    // they are removed under the same condition.
                    if (frmMain.SQLDesignMode)
                    {
                        m_repEditor.m_cmdHolder.RemoveCmd(EXECUTE_PROGRAM);
                        m_repEditor.m_cmdHolder.RemoveCmd(PROPERTIES_PROGRAM);
                    }
                }

                // unregister language handler of multi-langs
                if (m_langHandler != null)
                {
                    m_langHandler.Dispose();
                    m_langHandler = null;
                }

                if (components != null)
                {
                    components.Dispose();
                }

                #region libération des objets manuels

                // Disposes the node handler created in the constructor; the program toolbar's
                // handler is the framework itself and is not disposed here.
                if (nodeDefSBIFW != null)
                {
                    nodeDefSBIFW.Dispose();
                }

                m_configNode = null;
                #endregion
            }
            base.Dispose(bDisposing);
        }

        // can be null !
        string ApplicationName
        {
            // Upper-cased case-sensitive program name from APPNAMECASE; it is the program name
            // passed to the repository delete, export, move, copy-as-module and chained-menu
            // calls.
            get { return m_program.rsProgram.ApplicationNameCase.ToUpper(); } // Exception should be raised if ApplicationName == null
        }

        /// <summary>
        /// Runs after an item is opened and the order of steps matters: languages are read before
        /// mandatory language lines are added, the SQL page is removed before the tab handler is
        /// called, parameters are loaded once the record is present, and the base call comes last.
        /// </summary>
        public override void AfterOpenV(OpenItemModeE eMode)
        {
            switch (eMode)
            {
                // For a new or copied program, the case-sensitive name already entered in the
                // selection buffer is carried into the form's APPNAMECASE field.
                case OpenItemModeE.ITEM_OPEN_MODE_INSERT_START:
                case OpenItemModeE.ITEM_OPEN_MODE_INSERT_COPY:
                    FieldDef fldFrom = SelectionBufferRowset.RowsetDef.FieldDefs["APPNAMECASE"];
                    string sAPPNAME = fldFrom.Value;
                    fldAPPNAMECASE.FieldDef.Value = sAPPNAME;
                    break;
                // For an existing program, SCUtil.EnsureCaseSensitiveName is called with the
                // APPNAMECASE and APPNAME fields, the same call BeforeSaveB makes before
                // validation.
                case OpenItemModeE.ITEM_OPEN_MODE_EDIT:
                    {
                        RCProgram program = m_program.rsProgram;
                        SCUtil.EnsureCaseSensitiveName(program.fldAPPNAMECASE, program.fldAPPNAME);
                    }
                    break;
            }

            // Disable the menu dup ...
            System.Windows.Forms.ContextMenu contextMenu = m_repEditor.BaseContextMenu;
            Bar biMainMenu = m_repEditor.MainBar.Bars["mnuMain"];
            ButtonItem biToolFile = (ButtonItem)biMainMenu.Items["miFile"];
            ButtonItem biToolEdit = (ButtonItem)biMainMenu.Items["miTools"];
            ButtonItem biMainDup = (ButtonItem)biToolFile.SubItems["ItemDup"];
            
            // Duplicate is disabled in the File menu and in the context menu; context entries
            // carry no key here, so they are matched by caption against the ItemDup text.
            biMainDup.Enabled = false;
            foreach (MenuItem item in contextMenu.MenuItems)
            {
                if (item != null)
                {
                    if (string.Compare(item.Text, biMainDup.Text) == 0)
                    {
                        item.Enabled = false;
                    }
                }
            }

            ReadSystemLangv();

            // Only ITEM_OPEN_MODE_INSERT_START seeds the language lines; a copy does not get the
            // mandatory lines added here.
            if (eMode == OpenItemModeE.ITEM_OPEN_MODE_INSERT_START)
            {
                AddMandatorySystemLangToProgramv();
                Rowset m_rsLang = nodeSYSTAPPTXT.RowsetTreeDefNodeHandler.Rowset;
            }

            // Outside SQL design mode the SQL Design page is removed and the first page shown, so
            // tab index 3 no longer exists; in design mode the subsystem combo reloads its choice
            // list instead.
            if (!frmMain.SQLDesignMode)
            {
                tabControlPrg.Controls.Remove(this.tabPageSQL);
                tabControlPrg.SelectedIndex = 0;
            }
            else
            {
                fldAPPSUBSYSTNAME.FieldDef.ReadChoiceList();
            }
            BuildModuleListv();
            m_langHandler.BuildLangList();

            // Called directly so the checkbox dependencies of the SQL Design page are applied when
            // that page is already the selected one, since SelectedIndexChanged does not fire for
            // it.
            tabControlPrgSelectedIndexChanged(tabControlPrg, EventArgs.Empty);

            // Depends on the program fields for its key and reads nothing while m_configNode is
            // still null.
            LoadSQLDParameters();

            // The system and section links only open dialogs when a program record exists.
            bool bEnable = m_program.rsProgram.LineCount != 0;
            SCUtil.EnableControl(bEnable, new object[] { staLinkAPPSYSTNAME, staLinkSECTFULLPATH });

            base.AfterOpenV(eMode);
        }

        /// <summary>
        /// Sets ISNOTDIRSRCHFLD on eight field definitions, APPMENUNAME among them, taken from the
        /// same RowsetDef as APPDEFIMP. In SQL design mode an existing attribute is set to "1" and
        /// a missing one is left missing; otherwise a missing attribute is created with "0" and an
        /// existing one is reset to "0".
        /// </summary>
        void SetDSFields(bool bSqlD)
        {
            // Update isNotDIRSrchField attribute of some fields
            FieldDef[] fldDefs = new[] { 
            fldAPPDEFIMP.FieldDef, 
            fldAPPDEFLST.FieldDef, 
            fldAPPDEFQH.FieldDef, 
            fldAPPDEFQV.FieldDef,
            fldAPPLOCK.FieldDef,
            fldAPPSUBSYSTNAME.FieldDef,
            fldcbxCreateRstd.FieldDef,
            fldAPPDEFIMP.FieldDef.RowsetDef.FieldDefs["APPMENUNAME"]};
            foreach (FieldDef fldDef in fldDefs)
            {
                DalteRia.Attribute attrib = fldDef.Attributes["ISNOTDIRSRCHFLD"];
                if (bSqlD)
                {
                    if (attrib != null)
                    {
                        attrib.Value = "1";
                    }
                }
                else
                {
                    if (attrib == null)
                    {
                        attrib = fldDef.Attributes.Add("ISNOTDIRSRCHFLD", "0");
                    }
                    else
                    {
                        attrib.Value = "0";
                    }
                }
            }
        }

        /// <summary>
        /// Turns the rights of the current system, section and module, and its version-control
        /// state, into command states and insert, delete and update permissions;
        /// base.EnforceSecurity runs first and SetReadOnlyState runs last with the update right.
        /// </summary>
        protected override void EnforceSecurity()
        {
            sdProtec.Security sec = StudioSecurity;
            VCSUtil vcs = StudioVCS;
            SCBarCmdHolder cmdHolder = m_repEditor.m_cmdHolder;
            
            // bEnable collects the conditions for Copy as module: the export right and at least
            // one module creation right. For example, export allowed but neither global nor public
            // module creation allowed leaves bEnable false, so COPY_AS_MODULE is disabled.
            bool bEnable = true;
            base.EnforceSecurity();

            string strSysName = GetSystemFromEditor(), strSectName = GetSectionFromEditor(), strModule = GetModuleFromEditor();

            // Most commands need a stored program line; import and insert are evaluated without
            // it.
            bool bItemExist = m_program.rsProgram.LineCount > 0;
            bool bIsVSCControlled = vcs.IsVCSControlled(strSysName);

            // Security needs both a record and the program administration right.
            if (bItemExist && sec.CanAdminPrg(strSysName, strSectName, strModule))
            { 
                m_repEditor.m_cmdHolder.SetCmdState(SECURITY, CmdHolder.CmdStateE.CS_CLICKED);
            }
            else
            {
                m_repEditor.m_cmdHolder.SetCmdState(SECURITY, CmdHolder.CmdStateE.CMD_DISABLED);
            }

            if (bItemExist && sec.CanExportPrg(strSysName, strSectName, strModule))
            {   // sd_T3012 +
                cmdHolder.SetCmdState(EXPORT_PROGRAM, CmdHolder.CmdStateE.CS_CLICKED);  // sd_T3012
            }                                                                           // sd_T3012 +
            else
            {   // sd_T3012 +
                cmdHolder.SetCmdState(EXPORT_PROGRAM, CmdHolder.CmdStateE.CMD_DISABLED); // sd_T3012
                bEnable = false;                                                        // sd_T3012
            }

            // Import is decided by the import right alone, with no record check.
            if (sec.CanImportPrg(strSysName, strSectName, strModule))
            {   // sd_T3012 +
                cmdHolder.SetCmdState(IMPORT_PROGRAM, CmdHolder.CmdStateE.CS_CLICKED);  // sd_T3012
            }                                                                           // sd_T3012 +
            else
            {   // sd_T3012 +
                cmdHolder.SetCmdState(IMPORT_PROGRAM, CmdHolder.CmdStateE.CMD_DISABLED); // sd_T3012
            }                                                                           // sd_T3012 +

            // Under version control the submenu is enabled when a record exists, and check-in and
            // undo check-out share the CanCheckIn test; otherwise all four VCS entries are hidden
            // rather than disabled.
            if (bIsVSCControlled)
            {
                cmdHolder.SetCmdState(VCS_PROGRAM, bItemExist ? CmdHolder.CmdStateE.CMD_ENABLED : CmdHolder.CmdStateE.CMD_DISABLED);
                if (bItemExist && vcs.CanCheckOut(strSysName, strSectName, strModule))
                {
                    cmdHolder.SetCmdState(CHECKOUT_PROGRAM, CmdHolder.CmdStateE.CS_CLICKED);
                }
                else
                {
                    cmdHolder.SetCmdState(CHECKOUT_PROGRAM, CmdHolder.CmdStateE.CMD_DISABLED);
                }
                if (bItemExist && vcs.CanCheckIn(strSysName, strSectName, strModule))
                {
                    cmdHolder.SetCmdState(CHECKIN_PROGRAM, CmdHolder.CmdStateE.CS_CLICKED);
                    cmdHolder.SetCmdState(UNDO_CHECKOUT_PROGRAM, CmdHolder.CmdStateE.CS_CLICKED);
                }
                else
                {
                    cmdHolder.SetCmdState(CHECKIN_PROGRAM, CmdHolder.CmdStateE.CMD_DISABLED);
                    cmdHolder.SetCmdState(UNDO_CHECKOUT_PROGRAM, CmdHolder.CmdStateE.CMD_DISABLED);
                }
            }
            else
            {
                cmdHolder.SetCmdState(VCS_PROGRAM, CmdHolder.CmdStateE.CMD_HIDDEN);
                cmdHolder.SetCmdState(CHECKOUT_PROGRAM, CmdHolder.CmdStateE.CMD_HIDDEN);
                cmdHolder.SetCmdState(CHECKIN_PROGRAM, CmdHolder.CmdStateE.CMD_HIDDEN);
                cmdHolder.SetCmdState(UNDO_CHECKOUT_PROGRAM, CmdHolder.CmdStateE.CMD_HIDDEN);
            }

            // Module creation right in this section, global or public, is required on top of the
            // export right already folded into bEnable.
            if (!sec.CanCreateGlbMod(strSysName, strSectName) && !sec.CanCreatePubMod(strSysName, strSectName))

            {
                bEnable = false;
            }
            if (bItemExist && bEnable != false)
            {
                cmdHolder.SetCmdState(COPY_AS_MODULE, CmdHolder.CmdStateE.CS_CLICKED);
            }
            else
            {
                cmdHolder.SetCmdState(COPY_AS_MODULE, CmdHolder.CmdStateE.CMD_DISABLED);
            }

            // Deleting needs a record and the delete right; inserting below only needs the create
            // right for the section.
            if (bItemExist && sec.CanDeletePrg(strSysName, strSectName, strModule))
            {
                RowsetTreeDefFramework.AllowDelete = sdAllow.ALLOW_TRUE;
            }
            else
            {
                RowsetTreeDefFramework.AllowDelete = sdAllow.NOT_ALLOWED;
            }

            bool bCanCreate = sec.CanCreatePrg(strSysName, strSectName);
            if (bCanCreate)
            {
                RowsetTreeDefFramework.AllowInsert = sdAllow.ALLOW_TRUE;
            }
            else
            {
                RowsetTreeDefFramework.AllowInsert = sdAllow.NOT_ALLOWED;
            }

            // The update right also governs Rename in the context menu and label editing in the
            // multi-editor tree view.
            bool bCanEdit = sec.CanUpdatePrg(strSysName, strSectName, strModule);
            this.m_ctxMenu.MenuItems["ItemRename"].Enabled = bCanEdit;
            if (this.m_repEditor is frmMultiRepEditor)
            {
                (this.m_repEditor as frmMultiRepEditor).RepTreeView.LabelEdit = bCanEdit;
            }
            // With no record the form is read-only whatever the update right says.
            SetReadOnlyState(bItemExist ? bCanEdit : false);
        }

        /// <summary>
        /// Applies the base read-only handling, then narrows it so editing is only possible when a
        /// program line exists.
        /// </summary>
        protected override void SetReadOnlyState(bool bEnabled)
        {
            base.SetReadOnlyState(bEnabled);

            bEnabled = bEnabled && (m_program.rsProgram.LineCount != 0);

            RowsetTreeDefNodeHandler nodeSysTxt = nodeSYSTAPPTXT.RowsetTreeDefNodeHandler;

            // ALLOW_DEFAULT when editable, NOT_ALLOWED otherwise; the language-text node copies
            // the same value so both toolbars agree.
            RowsetTreeDefFramework.AllowUpdate = bEnabled ? (sdAllow.ALLOW_DEFAULT) : (sdAllow.NOT_ALLOWED);
            nodeSysTxt.AllowUpdate = RowsetTreeDefFramework.AllowUpdate;

            staLinkAPPDESC.Enabled = bEnabled;

            butAdd.Enabled = bEnabled;
            // Move and remove buttons are only ever switched off here, never on;
            // SetModuleListButtonStatev enables them from the selection. For example, butUp
            // disabled because the first row is selected stays disabled even when bEnabled is
            // true.
            butDown.Enabled = butDown.Enabled ? bEnabled : false;
            butRemove.Enabled = butRemove.Enabled ? bEnabled : false;
            butUp.Enabled = butUp.Enabled ? bEnabled : false;
            if (m_bReadOnlyEditor)
            {
                // For RCL, do no show the LINE selection
                lvModule.BackColor = Color.WhiteSmoke;
            }
            else
            {
                lvModule.BackColor = Color.White;
            }

            // Dependent option checkboxes follow both the edit state and their parent options.
            SetSubControlsReadonlyState(bEnabled);

            // Move-to follows the edit state, unlike execute and properties below.
            m_repEditor.m_cmdHolder.SetCmdState(CMD_MOVE_TO, bEnabled ? CmdHolder.CmdStateE.CS_CLICKED : CmdHolder.CmdStateE.CMD_DISABLED); // sd_T3012
            // In SQL design mode, execute and properties depend only on a record existing, not on
            // the update right.
            if (frmMain.SQLDesignMode)
            {
                bEnabled = m_program.rsProgram.LineCount > 0;
                m_repEditor.m_cmdHolder.SetCmdState(EXECUTE_PROGRAM, bEnabled ? CmdHolder.CmdStateE.CS_CLICKED : CmdHolder.CmdStateE.CMD_DISABLED); // sd_T3012
                m_repEditor.m_cmdHolder.SetCmdState(PROPERTIES_PROGRAM, bEnabled ? CmdHolder.CmdStateE.CS_CLICKED : CmdHolder.CmdStateE.CMD_DISABLED); // sd_T3012
            }
            // Copy-from is always disabled for programs.
            m_repEditor.m_cmdHolder.SetCmdState(CMD_COPY_FROM, CmdHolder.CmdStateE.CMD_DISABLED);
        }

        /// <summary>
        /// Each dependent option is enabled only when its parent option is checked and editing is
        /// allowed: eight depend on object management and two on reports. For example, bEnable true
        /// with Reports unchecked disables report format and printer setup.
        /// </summary>
        void SetSubControlsReadonlyState(bool bEnable)
        {
            bool bCtrlEnabled;

            // Dependant of standard RowsetDef attributes
            bCtrlEnabled = ((CheckBox)fldcbxRstdManagement).Checked ? bEnable : false;
            ((CheckBox)fldcbxSelectBox).Enabled = bCtrlEnabled;
            ((CheckBox)fldcbxPositioning).Enabled = bCtrlEnabled;
            ((CheckBox)fldcbxDirectSearch).Enabled = bCtrlEnabled;
            ((CheckBox)fldcbxCreateRstd).Enabled = bCtrlEnabled;
            ((CheckBox)fldcbxUpdateRstd).Enabled = bCtrlEnabled;
            ((CheckBox)fldcbxDeleteRstd).Enabled = bCtrlEnabled;
            ((CheckBox)fldcbxSelectMacro).Enabled = bCtrlEnabled;
            ((CheckBox)fldcbxManipMacro).Enabled = bCtrlEnabled;

            bCtrlEnabled = ((CheckBox)fldcbxReports).Checked ? bEnable : false;
            ((CheckBox)fldcbxReportFormat).Enabled = bCtrlEnabled;
            ((CheckBox)fldcbxPrinterSetup).Enabled = bCtrlEnabled;
        }
        #region Language handling

        /* private */

        void ReadSystemLangv()
        {
            // Reloads languages only when the system name differs from the last loaded one;
            // m_strLangSystemName is updated only when SCUtil.GetSystemLang returns true, so a
            // failed read is attempted again on the next call.
            FieldDef fldSysName = fldAPPSYSTNAME.FieldDef;
            if ((this.m_strLangSystemName != fldSysName.Value) && SCUtil.GetSystemLang(fldSysName.Value, m_lstSystemLang))
            {
                this.m_strLangSystemName = fldSysName.Value;
            }
        }


        void AddMandatorySystemLangToProgramv()
        {
            // Adds one SYSTAPPTXT line per entry of m_lstSystemLang, with the entry as LANGUE and
            // the upper-cased program name as APPFULLNAME; with an empty language list nothing is
            // added and no line is selected.
            Rowset rsLang = nodeSYSTAPPTXT.RowsetTreeDefNodeHandler.Rowset;
            FieldDefs fldDefs = rsLang.RowsetDef.FieldDefs;
            FieldDef fldLANGUE = fldDefs["LANGUE"];
            FieldDef fldScrFullname = fldDefs["APPFULLNAME"];

            // For each mandatory language, create a new APPTXT RowsetTree line if none already exist for this language
            for (int i = 0; i < m_lstSystemLang.Count; i++)
            {
                rsLang.AddBlankLine(true);
                fldLANGUE.Value = m_lstSystemLang.GetValue(i);
                fldScrFullname.Value = ApplicationName;
            }
            // The first language line is selected afterwards so the language page shows a line.
            if (rsLang.LineCount > 0)
            {
                rsLang.SelectLine(0);
            }
        }

        #endregion

        /* private */

        void BuildModuleListv()
        {
            // Rebinds the module list to rsProgramModule sorted by SEQNO; with no module rowset
            // the list is just cleared and m_rsModule keeps whatever it held before.
            if (m_program.rsProgramModule == null)
            {
                lvModule.Items.Clear();
            }
            else
            {
                m_rsModule = m_program.rsProgramModule;

                ((ListViewRowset)lvModule).RowsetDef = m_rsModule.RowsetDef;

                m_rsModule.Sort(new object[] { "SEQNO", Order.Ascending });

                // EndUpdate is in the finally block so the list redraws even if Fill or the layout
                // restore throws.
                lvModule.BeginUpdate();

                try
                {
                    lvModule.Fill(m_rsModule, false);

                    SCUtil.AutoAdjustListview(lvModule, SCUtil.AutoAdjustTypeE.AA_Column);

                    // The first row is selected both in the view and in the rowset (first
                    // undeleted line) so the two agree.
                    if (lvModule.Items.Count != 0)
                    {
                        lvModule.Items[0].Selected = true;
                        m_rsModule.SelectUndelLine(0);
                    }

                    // The saved column layout is restored only when a configuration node exists
                    // and contains the list's path.
                    if (m_configNode != null)
                    {
                        XmlNode node = m_configNode.SelectSingleNode("CTLPANELMAIN/CTLTABCONTROLPRG/CTLTABPAGEDEF/CTLGRPBOXMODULELST/CTLLVMODULE");
                        if (node != null)
                        {
                            lvModule.LoadState(m_configHelper, node);
                        }
                    }
                }
                finally
                {
                    lvModule.EndUpdate();
                }
            }
            // Button states always follow the new list contents, including the cleared case.
            SetModuleListButtonStatev();
        }

        string GetPrgPK()
        {
            // Key for stored parameters: system name, section full path and program name joined by
            // commas, e.g. SYS1, /A/B and PRG1 give "SYS1,/A/B,PRG1". It stays empty when there is
            // no program line, which makes both load and save do nothing.
            string strPK = string.Empty;
            if (m_program != null)
            {
                RCProgram rcPrg = m_program.rsProgram;
                if (rcPrg.LineCount != 0)
                {
                    strPK = string.Format("{0},{1},{2}", rcPrg.fldAPPSYSTNAME.Value, rcPrg.fldSECTFULLPATH.Value, rcPrg.fldAPPNAME.Value);
                }
            }
            return strPK;
        }

        void LoadSQLDParameters()
        {
            // Reset first, so a program without a stored entry, or with a VERSION other than "1",
            // runs with no parameters.
            m_strSqlDParameters = string.Empty;
            if (m_configNode != null && m_configHelper != null)
            {
                string strPK = GetPrgPK();
                if (!string.IsNullOrEmpty(strPK))
                {
                    XmlNode configNode = m_configHelper.FindNode(m_configNode, "SQLDPARAMETERS");
                    XmlNode node = m_configHelper.FindNodeUsingAttribute(configNode, "SQLDPARAMETER", "VALUE", strPK, false);
                    if (node != null)
                    {
                        string attVersion = m_configHelper.GetNodeAttribute(node, "VERSION");
                        if (attVersion != null && attVersion == "1")
                        {
                            m_strSqlDParameters = m_configHelper.GetNodeAttribute(node, "SQLDPARAMETERS");
                        }
                    }
                }
            }
        }

        void SaveSQLDParameters()
        {
            // Writes the current parameters under the program key together with VERSION "1", the
            // only version LoadSQLDParameters accepts.
            if (m_configNode != null && m_configHelper != null)
            {
                string strPK = GetPrgPK();
                if (!string.IsNullOrEmpty(strPK))
                {
                    XmlNode configNode = m_configHelper.FindNode(m_configNode, "SQLDPARAMETERS");
                    XmlNode node = m_configHelper.FindNodeUsingAttribute(configNode, "SQLDPARAMETER", "VALUE", strPK, true);
                    m_configHelper.SetNodeAttribute(node, "VERSION", "1");
                    m_configHelper.SetNodeAttribute(node, "SQLDPARAMETERS", m_strSqlDParameters);
                }
            }
        }

        #region Spécific access to configuration file

        public override void LoadState(UIConfigurationHelper configHelper, XmlNode node)
        {
            // The node is kept for the later module-list layout restore and parameter lookups.
            m_configNode = node;
            base.LoadState(configHelper, node);
        }
        
        public override void SaveConfigurationStateV()
        {
            // The SQLDPARAMETERS node is looked up before the base save and appended to
            // m_configNode afterwards, so the parameters written by SaveSQLDParameters end up in
            // the saved state.
            if (m_configHelper != null && m_configNode != null)
            {
                XmlNode configNode = m_configHelper.FindNode(m_configNode, "SQLDPARAMETERS");
                base.SaveConfigurationStateV();
                m_configNode.AppendChild(configNode);
            }
        }

        #endregion

        /// <summary>
        /// Builds the tools submenu, the context menu entries and the command-holder commands and
        /// triggers; Dispose removes the same keys, so any entry added here needs a matching
        /// removal there.
        /// </summary>
        public override void PostInitV()
        {
            this.m_ctxMenu.Popup += new EventHandler(ctxMenu_Popup);

            base.PostInitV();

            // tools extension
            #region Menu Item
            m_biTools = (ButtonItem)m_barMainMenu.Items["miTools"];
            
            // =============================================
            // Menu Vcs management
            // =============================================
            ButtonItem biToolsVcs      = new ButtonItem(VCS_PROGRAM, m_txtTranslator.GetItemText(VCS_PROGRAM, "Text"));
            // The three VCS entries become children of the VCS submenu below rather than direct
            // tools items.
            ButtonItem biToolsVCSCheckOut = new ButtonItem(CHECKOUT_PROGRAM, m_txtTranslator.GetItemText(CHECKOUT_PROGRAM, "Text"));
            ButtonItem biToolsVCSCheckIn  = new ButtonItem(CHECKIN_PROGRAM, m_txtTranslator.GetItemText(CHECKIN_PROGRAM, "Text"));
            ButtonItem biToolsVCSUndoCheckOut  = new ButtonItem(UNDO_CHECKOUT_PROGRAM, m_txtTranslator.GetItemText(UNDO_CHECKOUT_PROGRAM, "Text"));
            // =============================================

            ButtonItem biToolsExport   = new ButtonItem(EXPORT_PROGRAM,       m_txtTranslator.GetItemText(EXPORT_PROGRAM, "Text")); // sd_T3012
            biToolsExport.BeginGroup = true;
            ButtonItem biToolsImport   = new ButtonItem(IMPORT_PROGRAM,       m_txtTranslator.GetItemText(IMPORT_PROGRAM, "Text")); // sd_T3012
            ButtonItem biToolsMoveTo   = new ButtonItem(CMD_MOVE_TO,          m_txtTranslator.GetItemText(CMD_MOVE_TO, "Text")); // sd_T3012
            ButtonItem biToolsCopyAsModule = new ButtonItem(COPY_AS_MODULE,   m_txtTranslator.GetItemText(COPY_AS_MODULE, "Text")); // sd_T3012
            ButtonItem biToolsCompare  = new ButtonItem(COMPARE_PROGRAM,      m_txtTranslator.GetItemText(COMPARE_PROGRAM, "Text"));
                

            // re-arrange menu
            biToolsCompare.ImageIndex = 58;
            biToolsCompare.BeginGroup = true;

            // Second group
            biToolsVcs.BeginGroup = true;
            biToolsVcs.ImageIndex = 63;
            biToolsVcs.SubItems.AddRange(new BaseItem[] { biToolsVCSCheckOut, biToolsVCSCheckIn, biToolsVCSUndoCheckOut });

            // Tools menu order: VCS submenu, export, import, move-to, copy as module, compare.
            m_biTools.SubItems.AddRange(new BaseItem[] { biToolsVcs, biToolsExport, biToolsImport, // sd_T3012
                                                          biToolsMoveTo, biToolsCopyAsModule, biToolsCompare }); // sd_T2012
            #endregion

            #region Context Menu - Programm
            // Each separator is a separate instance because one MenuItem object can hold only one
            // place in a menu.
            MenuItem miSeparator1 = new MenuItem("-");
            MenuItem miSeparator2 = new MenuItem("-");
            MenuItem miSeparator3 = new MenuItem("-");
            MenuItem miSeparator4 = new MenuItem("-");
            MenuItem miSeparator5 = new MenuItem("-");
            // Context entries reuse the translated captions of the tools items so both menus read
            // the same.
            MenuItem miExport   = new MenuItem(biToolsExport.Text);  // sd_T3012
            MenuItem miImport   = new MenuItem(biToolsImport.Text);  // sd_T3012
            MenuItem miMoveTo   = new MenuItem(biToolsMoveTo.Text);  // sd_T3012
            MenuItem miCopyAsModule = new MenuItem(biToolsCopyAsModule.Text); // sd_T3012
            MenuItem miSecurity = new MenuItem(m_txtTranslator.GetItemText(SECURITY, "Text"));
            MenuItem miCompare  = new MenuItem(biToolsCompare.Text);
            // Created only in SQL design mode at the end of this method.
            MenuItem miExecute  = null;
            MenuItem miCheckOut = new MenuItem(biToolsVCSCheckOut.Text);
            MenuItem miCheckIn  = new MenuItem(biToolsVCSCheckIn.Text);
            MenuItem miUndoCheckOut  = new MenuItem(biToolsVCSUndoCheckOut.Text);

            // Affectation of tools in context menu
            m_ctxMenu.MenuItems.AddRange(new MenuItem[] {    // Add in menu
                                          miSeparator1, 
                                          miExport, miImport, 
                                          miSeparator2, 
                                          miCheckOut,
                                          miCheckIn,
                                          miUndoCheckOut,
                                          miSeparator3, 
                                          miMoveTo, miCopyAsModule, 
                                          miSeparator4, 
                                          miSecurity, 
                                          miSeparator5, 
                                          miCompare
                                      });
            #endregion

            #region Command / context menu management
            // ------------------------------------------------
            // Create commands in commands holder
            // ------------------------------------------------
            m_repEditor.m_cmdHolder.AddCmd(EXPORT_PROGRAM, new CmdHolder.OnCommand(CmdExportProgram), CmdHolder.CmdStateE.CS_CLICKED);  // sd_T3012
            m_repEditor.m_cmdHolder.AddCmd(IMPORT_PROGRAM, new CmdHolder.OnCommand(CmdImportProgram), CmdHolder.CmdStateE.CS_CLICKED);  // sd_T3012
            m_repEditor.m_cmdHolder.AddCmd(COPY_AS_MODULE, new CmdHolder.OnCommand(CmdCopyAsModule), CmdHolder.CmdStateE.CS_CLICKED); // sd_T3012
            m_repEditor.m_cmdHolder.AddCmd(CMD_MOVE_TO, new CmdHolder.OnCommand(CmdMoveTo), CmdHolder.CmdStateE.CS_CLICKED); // sd_T3012
            m_repEditor.m_cmdHolder.AddCmd(SECURITY, new CmdHolder.OnCommand(CmdSecurity), CmdHolder.CmdStateE.CS_CLICKED);
            m_repEditor.m_cmdHolder.AddCmd(COMPARE_PROGRAM, new CmdHolder.OnCommand(CmdCompareProgram), CmdHolder.CmdStateE.CS_CLICKED);
            // The check-out group starts disabled until EnforceSecurity evaluates the VCS state;
            // all other commands start clickable.
            m_repEditor.m_cmdHolder.AddCmd(VCS_PROGRAM, null, CmdHolder.CmdStateE.CMD_ENABLED);
            m_repEditor.m_cmdHolder.AddCmd(CHECKOUT_PROGRAM, new CmdHolder.OnCommand(CmdCheckOut), CmdHolder.CmdStateE.CMD_DISABLED);
            m_repEditor.m_cmdHolder.AddCmd(CHECKIN_PROGRAM, new CmdHolder.OnCommand(CmdCheckIn), CmdHolder.CmdStateE.CMD_DISABLED);
            m_repEditor.m_cmdHolder.AddCmd(UNDO_CHECKOUT_PROGRAM, new CmdHolder.OnCommand(CmdUndoCheckOut), CmdHolder.CmdStateE.CMD_DISABLED);

            // ------------------------------------
            // Assignes menu & command
            // Very important in right-click mode
            // ------------------------------------
            m_repEditor.m_cmdHolder.AddTrigger(null,
                                                EXPORT_PROGRAM,     // sd_T3012
                                                 biToolsExport,     // sd_T3012
                                                 miExport,
                                                 btnExport);
            // Each trigger binds one command key to its tools item, context entry and form button
            // so one state change updates all of them; move-to and copy as module have no form
            // button, security has no tools item, and the VCS submenu only has its tools item.
            m_repEditor.m_cmdHolder.AddTrigger(null,
                                                IMPORT_PROGRAM,     // sd_T3012
                                                 biToolsImport,     // sd_T3012
                                                 miImport,
                                                 btnImport);
            m_repEditor.m_cmdHolder.AddTrigger(null,
                                                CMD_MOVE_TO,        // sd_T3012
                                                biToolsMoveTo,      // sd_T3012
                                                miMoveTo);
            m_repEditor.m_cmdHolder.AddTrigger(null,
                                                COPY_AS_MODULE,	    // sd_T3012
                                                biToolsCopyAsModule,// sd_T3012
                                                miCopyAsModule);
            m_repEditor.m_cmdHolder.AddTrigger(null,
                                                SECURITY,
                                                 miSecurity,
                                                 btnSecurity);
            m_repEditor.m_cmdHolder.AddTrigger(null,
                                                COMPARE_PROGRAM,
                                                 biToolsCompare,
                                                 miCompare,
                                                 btnCompare);
            m_repEditor.m_cmdHolder.AddTrigger(null,
                                                VCS_PROGRAM,
                                                 biToolsVcs);
            m_repEditor.m_cmdHolder.AddTrigger(null,
                                                CHECKOUT_PROGRAM,
                                                 biToolsVCSCheckOut,
                                                 miCheckOut,
                                                 btnCheckOut);
            m_repEditor.m_cmdHolder.AddTrigger(null,
                                                CHECKIN_PROGRAM,
                                                 biToolsVCSCheckIn,
                                                 miCheckIn,
                                                 btnCheckIn);
            m_repEditor.m_cmdHolder.AddTrigger(null,
                                                UNDO_CHECKOUT_PROGRAM,
                                                 biToolsVCSUndoCheckOut,
                                                 miUndoCheckOut,
                                                 btnUndoCheckOut);
 
            #endregion

            // In SQL design mode Execute goes first in the context menu and gets its key as Name
            // so ctxMenu_Popup can find it by key; the properties command is reachable only
            // through its form button.
            if (frmMain.SQLDesignMode)
            {
                miExecute = new MenuItem(m_txtTranslator.GetItemText(EXECUTE_PROGRAM, "Text"));
                miExecute.Name = EXECUTE_PROGRAM;
                m_ctxMenu.MenuItems.Add(0, miExecute);
                m_repEditor.m_cmdHolder.AddCmd(EXECUTE_PROGRAM, new CmdHolder.OnCommand(CmdExecuteProgram), CmdHolder.CmdStateE.CS_CLICKED); // sd_T3012
                m_repEditor.m_cmdHolder.AddTrigger(null, EXECUTE_PROGRAM, btnExecSQLDPrg, miExecute);
                m_repEditor.m_cmdHolder.AddCmd(PROPERTIES_PROGRAM, new CmdHolder.OnCommand(CmdPropertiesProgram), CmdHolder.CmdStateE.CS_CLICKED); // sd_T3012
                m_repEditor.m_cmdHolder.AddTrigger(null, PROPERTIES_PROGRAM, btnProgramProperties);
            }
        }

        /// <summary>
        /// Asks for the new program's key in a modal dialog owned by the repository editor; the
        /// result is true only when the dialog closes with OK.
        /// </summary>
        public override bool AskForPrimaryKeyB(Rowset rs)
        {
            bool bOK = false;

            using (frmRepEditorChildProgramPK dlg = new frmRepEditorChildProgramPK(rs))
            {
                bOK = dlg.ShowDialog(m_repEditor) == DialogResult.OK;
            }

            return bOK;
        }

        /// <summary>
        /// After the base init, hides the user-flag column and binds the program toolbar to the
        /// framework handler itself, whereas the language toolbar received its own handler in the
        /// constructor.
        /// </summary>
        public override void InitV()
        {
            base.InitV();
            lvModule.IsUserFlagFieldShown = false;
            nodeSYSTAPP.RowsetTreeDefNodeHandler = (RowsetTreeDefNodeHandler)RowsetTreeDefFramework;
        }

        void ctxMenu_Popup(object sender, EventArgs e)
        {
            // Depending on SQLDesign mode and any parameters, the SQLD program launch could be different
            if (frmMain.SQLDesignMode)
            {
                // The entry is found by the Name set in PostInitV; a non-empty parameter string
                // switches to the btnExecSQLDPrgWithParam caption.
                m_ctxMenu.MenuItems[EXECUTE_PROGRAM].Text = string.IsNullOrEmpty(m_strSqlDParameters) ? m_txtTranslator.GetItemText(EXECUTE_PROGRAM, "Text") :
                                                                                                             m_txtTranslator.GetItemText("btnExecSQLDPrgWithParam", "Text");
            }
        }

        /// <summary>
        /// After an insert or a line duplication the language list, the saved configuration and the
        /// module list are rebuilt for the new current program line.
        /// </summary>
        protected override void OnAfterExecuteCmd(object sender, RowsetTreeDefNodeHandler.ExecuteCmdEventArgs e)
        {
            base.OnAfterExecuteCmd(sender, e);

            if (e.Cmd == sdToolbarCmd.CMD_INSERT || e.Cmd == sdToolbarCmd.sdDUPLICATE_LINE)
            {
                m_langHandler.BuildLangList();
                SaveConfigurationStateV();
                BuildModuleListv();
            }
        }

        protected override void OnBeforeExecuteCmd(object sender, RowsetTreeDefNodeHandler.ExecuteCmdEventArgs e)
        {
            switch (e.Cmd)
            {
                // Deleting a stored program calls the repository delete at once, without commit,
                // and a nonzero result cancels the command; a line still in insert state skips the
                // call. On success the line is set to insert state. Only commands other than
                // delete reach the base handler.
                case sdToolbarCmd.sdDELETE_LINE:
                    if (m_program != null)
                    {
                        if (m_program.rsProgram.LineState != LineState.LineState_Insert)
                        {
                            if (m_app.RepositoryConnection.DeleteProgram(fldAPPSYSTNAME.FieldDef.Value, ApplicationName, Commit.COMMIT_FALSE, Rep.YES) != 0)
                            {
                                e.Cancel = true;
                            }
                            else
                            {
                                m_program.rsProgram.LineState = LineState.LineState_Insert;
                            }
                        }
                    }
                    break;
                default:
                    base.OnBeforeExecuteCmd(sender, e);
                    break;
            }
        }

        bool CreateChainMenu()
        {
            // Adds a menu entry for the program to a new CHAINING tree and saves it; the result is
            // true when that tree definition does not exist or when UpdateToDb returns 0.
            bool bRet = true;
            // CHAINING
            RowsetTreeDef entTreeDefChaining;
            RowsetTree entTreeChaining;

            int iPosition = 0;

            entTreeDefChaining = m_app.RowsetTreeDefs["CHAINING"];
            if (entTreeDefChaining != null)
            {
                // CHAINING
                entTreeChaining = entTreeDefChaining.RowsetTrees.Create();

                try
                {
                    int iID;
                    string strFullName;
                    Rowset m_rsLang;

                    entTreeDefChaining.BuildSqlCommand(true);

                    // Query to know if children exist in the system
                    iPosition = SCUtil.GetLastMenuPosI(m_app.DataConnection,
                                                       fldAPPSYSTNAME.FieldDef.Value,
                                                       fldAPPSUBSYSTNAME.FieldDef.Value);

                    // Add the parent menu, caption is the system name
                    iID = SCUtil.AddChainMenuItemI(entTreeChaining,
                                              fldAPPSYSTNAME.FieldDef.Value,    // Caption
                                              fldAPPSUBSYSTNAME.FieldDef.Value, // ParentCaption
                                              fldAPPSYSTNAME.FieldDef.Value,    // User name
                                              fldSECTFULLPATH.FieldDef.Value,   // Section full path
                                              iPosition + 10,                   // Position
                                              /*LoadParam*/fldAPPSYSTNAME.FieldDef.Value + "," + ApplicationName);

                    // One caption per language line: the MENU_TAB text followed by that line's
                    // APPFULLNAME, stored under the id of the entry just added and the line's
                    // LANGUE converted to an integer.
                    m_rsLang = nodeSYSTAPPTXT.RowsetTreeDefNodeHandler.Rowset;
                    for (int i = 0; i < m_rsLang.LineCount; i++)
                    {
                        strFullName = m_app.GetAtomText("MENU_TAB", AtomType.ErrorMessage) +
                                      m_rsLang.GetFieldValue(fldAPPFULLNAME.FieldDef, i, false);

                        SCUtil.AddChainMenuItemTxtI(entTreeChaining,
                                                    iID,
                                                    SCUtil.ConvertToInt(m_rsLang.GetFieldValue(m_rsLang.RowsetDef.FieldDefs["LANGUE"], i, false)),
                                                    strFullName);
                    }
                    bRet = (entTreeChaining.UpdateToDb(false) == 0);
                }
                finally
                {
                    // The temporary tree is disposed whether or not the build or save throws.
                    if (entTreeChaining != null)
                    {
                        entTreeChaining.Dispose();
                    }
                }
            }
            return bRet;
        }

        public override bool AfterSaveB()
        {
            // After a successful base save of a newly inserted program, creates its private module
            // with the INSERT_PRIVATE_MODULE command and, in SQL design mode, offers a chained
            // menu; any exception, including a failed command, makes the result false.
            bool bRet = true;
            string strCol, strVal;

            SqlCommand sqlcMandatoryModule = null;
            string strMandModule = null;

            bRet = base.AfterSaveB();

            if (bRet)
            {
                // The root line state is still the insert state right after the base save; other
                // states skip module creation.
                LineState lsProgramState = this.RowsetTree.RootRowset.LineState;

                if (lsProgramState == LineState.LineState_Insert)
                {
                    // =================================================
                    // NEW CODE
                    // =================================================
                    // Now, ask if the programm must be created in batch (cf. SCStudioApplication::CreateFirstModule)
                    // Because batch mode is not available in RL05, do it manually from previous Windows verion code :
                    //
                    //  - Use Sql INSERT_PRIVATE_MODULE Module
                    //  - Set param SMODFULLNAME : Application Name
                    //  - Set param MOD_PRIVATE_DESC : Description
                    // =================================================
                    try
                    {
                        strMandModule = m_app.GetAtomText("INSERT_PRIVATE_MODULE", AtomType.SQLCOMMAND);
                        sqlcMandatoryModule = m_app.DataConnection.SqlCommands.Open(strMandModule, SqlOptimization.SQL_OPTIMIZE_FOR_DEFAULT); // remember: INSERT_PRIVATE_MODULE is native
                        try
                        {
                            strCol = m_app.GetAtomText("MOD_PRIVATE_NAME", AtomType.ErrorMessage);
                            strVal = m_app.GetAtomText("MOD_PRIVATE_DESC", AtomType.ErrorMessage);
                            // Modulename may be too long
                            strCol = m_app.Tool.FormatMessage(strCol, new object[] { m_program.rsProgram.fldAPPNAME.Value });
                            // MOD_PRIVATE_NAME is used as a format text with the program's APPNAME
                            // as its argument to form the module name, and MOD_PRIVATE_DESC is
                            // passed as its description.
                            sqlcMandatoryModule.SetParameterValue("SMODFULLNAME", strCol);
                            sqlcMandatoryModule.SetParameterValue("SMODDESC", strVal);

                            // A nonzero result is thrown with the connection's error message so
                            // the outer catch turns it into false.
                            if (sqlcMandatoryModule.Execute() != 0)
                            {
                                throw new Exception(m_app.DataConnection.ErrorMessage);
                            }
                            else
                            {
                                if (frmMain.SQLDesignMode)
                                {
                                    if (MessageBox.Show(m_app.GetAtomText("Ask_CreateChainMenu_Prg", AtomType.ErrorMessage),
                                                        m_app.GetAtomText("txtPrgTitle", AtomType.ErrorMessage),
                                                        MessageBoxButtons.YesNo,
                                                        MessageBoxIcon.Question) == DialogResult.Yes)
                                    {
                                        // Declining leaves bRet true; accepting replaces it with
                                        // the chained-menu result.
                                        bRet = CreateChainMenu();
                                    }
                                }
                            }
                            // Reached only when the module command returned 0; the security date
                            // is stamped with the current local time in yyyy-MM-dd HH:mm:ss form
                            // whether or not a chained menu was built.
                            m_app.SecurityProfiles.SetSecurityDate(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                        }
                        finally
                        {
                            // The SQL command is disposed even when Execute fails and the
                            // exception is thrown.
                            if (sqlcMandatoryModule != null)
                            {
                                sqlcMandatoryModule.Dispose();
                            }
                        }
                    }
                    catch
                    {
                        bRet = false;
                    }
                }
            }
            return bRet;
        }

        void SelectField(FieldDef fld) // sd_T3012
        {
            // Shows the page holding the field before focusing it: APPDEFQV sits on index 3 (SQL
            // Design) and LANGUE on index 1 (Langue); any other field leaves the page unchanged.
            switch (fld.Name)
            {
                case "APPDEFQV":
                    tabControlPrg.SelectedIndex = 3;
                    break;
                case "LANGUE":
                    tabControlPrg.SelectedIndex = 1;
                    break;
                default:
                    break;
            }
            // The control bound to the field is searched among panelMain's controls; if none is
            // found focus stays where it is.
            Control ctrl = FindRepFieldControl(panelMain.Controls, fld);
            if (ctrl != null)
            {
                ctrl.Select();
            }
        }

        public override bool BeforeSaveB()
        {
            // Fails outright when there is no program tree; a deleted program line skips name
            // alignment and validation.
            bool bRet = base.BeforeSaveB();

            if (m_program != null)
            {
                if (bRet)
                {
                    RCProgram rcPrg = m_program.rsProgram;
                    LineState lsProgram = rcPrg.LineState;

                    if (lsProgram != LineState.LineStateDeleted)
                    {
                        SCUtil.EnsureCaseSensitiveName(rcPrg.fldAPPNAMECASE, rcPrg.fldAPPNAME);
                        bRet = m_program.ValidateBeforeSave();
                        // On a failed validation the field named in ErrValidationInfos is brought
                        // to front and focused so the user sees where the error is.
                        if (!bRet && m_program.ErrValidationInfos.ErrorField != null) // sd_T3012
                        {
                            SelectField(m_program.ErrValidationInfos.ErrorField); // sd_T3012
                        }
                    }
                }
            }
            else
            {
                bRet = false;
            }
            return bRet;
        }
        #region Commands

        // ===============================================
        // CAUTION : Here's only presentation functions !!
        // ===============================================
        void CmdExportProgram()
        {
            // Export runs only with nothing unsaved; otherwise the ERR_COMPLETE_EXPORT_PROGRAM
            // message is shown instead.
            if (RowsetTreeDefFramework.IsDirtyB() == false)
            {
                m_app.DataConnection.ExportProgram(fldAPPSYSTNAME.FieldDef.Value, ApplicationName, "", Rep.YES);
            }
            else
            {
                MessageBox.Show(m_app.GetAtomText("ERR_COMPLETE_EXPORT_PROGRAM", AtomType.ErrorMessage),
                                m_app.GetAtomText("txtPrgTitle", AtomType.ErrorMessage), MessageBoxButtons.OK);
            }
        }

        void CmdImportProgram()
        {
            ImportProgram(m_app, m_repEditor, RowsetTreeDefFramework);
        }

        /// <summary>
        /// Static import routine taking the application, editor and framework as arguments, so it
        /// can be called without an instance of this form; nothing is imported while the framework
        /// has unsaved changes.
        /// </summary>
        public static void ImportProgram(DalteRia.Application app,
                                          frmBaseSBEditor frmRep,
                                          DalteRia.Framework.Window.RowsetTreeDefHandlerForSelectionBuffer rstdFwk)
        {
            if (rstdFwk.IsDirtyB() == false)
            {
                int iRet = app.DataConnection.ImportProgram("",
                                                            Replace.REPLACE_SYSTEM,
                                                            Rep.YES);
                // OK refreshes the editor; a protection violation and a missing system each get
                // their own message. BOOSTID and MULTISADEL show nothing and do not refresh, -1
                // shows nothing, and any other code is shown with SCUtil's description of it.
                if (iRet == SyncServerConstants.RETVAL_SDPROTEC_OK)
                {
                    frmRep.FormRefresh();
                }
                else if (iRet == SyncServerConstants.RETVAL_SDPROTEC_WPROTECVIOL)    // sd_T2016
                {
                    MessageBox.Show(app.GetAtomText("ERR_CANNOT_IMPORT_PRG_PROTEC_VIOLATION", AtomType.ErrorMessage),
                                    app.GetAtomText("txtPrgTitle", AtomType.ErrorMessage),
                                    MessageBoxButtons.OK);
                }
                else if (iRet == SyncServerConstants.RETVAL_SYSTEM_NOT_FOUND)
                {
                    MessageBox.Show(app.GetAtomText("ERR_CANNOT_IMPORT_PRG_SYSTEM_NOT_FOUND", AtomType.ErrorMessage),
                                    app.GetAtomText("txtPrgTitle", AtomType.ErrorMessage),
                                    MessageBoxButtons.OK);
                }
                else if (iRet != SyncServerConstants.RETVAL_SDPROTEC_OK && iRet != SyncServerConstants.RETVAL_SDPROTEC_BOOSTID && iRet != SyncServerConstants.RETVAL_SDPROTEC_MULTISADEL)
                {
                    if (iRet != -1)
                    {
                        MessageBox.Show(app.GetAtomText("ERR_CANNOT_IMPORT_PROGRAM", AtomType.ErrorMessage) + " " + SCUtil.GetErrorDescription(iRet),
                                        app.GetAtomText("txtPrgTitle", AtomType.ErrorMessage),
                                        MessageBoxButtons.OK);
                    }
                }
            }
            else
            {
                MessageBox.Show(app.GetAtomText("ERR_COMPLETE_IMPORT_PROGRAM", AtomType.ErrorMessage),
                                app.GetAtomText("txtPrgTitle", AtomType.ErrorMessage),
                                MessageBoxButtons.OK);
            }
        }
        
        void CmdMoveTo()
        {
            // Moving requires a saved state; on OK the whole editor is refreshed to show the new
            // location.
            if (RowsetTreeDefFramework.IsDirtyB() == false)
            {
                frmMoveTo dlgMove;
                using (dlgMove = new frmMoveTo(m_app, SCUtil.ComponentTypeE.CT_PRG, ApplicationName, fldAPPSYSTNAME.FieldDef.Value,
                                               fldSECTFULLPATH.FieldDef.Value, StudioSecurity, RepositoryEditor.ConfigHelper))
                {
                    if (dlgMove.ShowDialog() == DialogResult.OK)
                    {
                        m_repEditor.FormRefresh();
                        // Note : MoveTo already gives a message box with detailed moved elements.
                    }
                }
            }
            else
            {
                MessageBox.Show(m_app.GetAtomText("txtSaveBeforeMoveObject", AtomType.ErrorMessage), m_app.GetAtomText("txtPrgTitle", AtomType.ErrorMessage));
            }
        }

        void CmdCopyAsModule()
        {
            // Copies the program into a new module: checks for unsaved changes, asks for the
            // module key, exports the program to a temporary file, imports that file under the
            // chosen module name, runs SET_MODULE_TYPE, then commits on success and rolls back
            // otherwise.
            RowsetTree rtCopyAsModule;
            Rowset rsCopyAsModule;
            FieldDefs fldDefs;
            FieldDef fldModnamecase, fldModname, fldModtype;
            RowsetTreeDef rtCopyAsModuleDef;
            bool bRet = false;

            if (RowsetTreeDefFramework.IsDirtyB())
            {
                MessageBox.Show(m_app.GetAtomText("ERR_COMPLETE_COPY_AS_MODULE", AtomType.ErrorMessage), m_app.GetAtomText("txtPrgTitle", AtomType.ErrorMessage));
                return;
            }

            string strSQL = m_app.GetAtomText("SET_MODULE_TYPE", AtomType.SQLCOMMAND);
            rtCopyAsModuleDef = m_app.RowsetTreeDefs["MODULE"];
            using (rtCopyAsModule = rtCopyAsModuleDef.RowsetTrees.Create())
            {
                // Create a blank MODULE
                rsCopyAsModule = rtCopyAsModule.RootRowset;
                // A blank MODULE line receives the program's system and section, a generated full
                // name and the default module type before the key dialog opens.
                rsCopyAsModule.AddBlankLine();

                fldDefs = rsCopyAsModule.RowsetDef.FieldDefs;
                fldModnamecase = fldDefs["MODNAMECASE"];
                fldModname = fldDefs["MODNAME"];
                fldModtype = fldDefs["MODTYPECREATE"];

                fldDefs["APPSYSTNAME"].Value = fldAPPSYSTNAME.FieldDef.Value;
                fldDefs["SECTFULLPATH"].Value = fldSECTFULLPATH.FieldDef.Value;

                fldDefs["MODFULLNAME"].Value = m_app.GetAtomText("MOD_GENERATED_NAME", AtomType.ErrorMessage);
                fldDefs["MODTYPE"].Value = fldModtype.DefaultValue;

                using (frmRepEditorChildModulePK dlgPK = new frmRepEditorChildModulePK(rsCopyAsModule, m_repEditor))
                {
                    // The name and type fields are selectable only while the key dialog is shown
                    // and are reset afterwards whatever the dialog result.
                    fldModnamecase.IsSelectable = true;
                    fldModname.IsSelectable = true;
                    fldModtype.IsSelectable = true;
                    bRet = (dlgPK.ShowDialog(m_repEditor) == DialogResult.OK);
                }
                fldModnamecase.IsSelectable = false;
                fldModname.IsSelectable = false;
                fldModtype.IsSelectable = false;
                if (bRet)
                {
                    rtCopyAsModuleDef.BuildSqlCommand(true);
                    // bRet is reset so it becomes true only when export, import and the type
                    // update all succeed.
                    bRet = false;

                    int iResult;

                    string strFile = Path.GetTempFileName();
                    // The program is exported under its own name into the temporary file, then
                    // imported into the same system and section under the module name chosen in
                    // the dialog.
                    iResult = m_app.DataConnection.ExportModule(fldAPPSYSTNAME.FieldDef.Value,
                                                                ApplicationName,
                                                                strFile,
                                                                Rep.REP_NULL);
                    if (iResult != 0)
                    {
                        MessageBox.Show(m_app.GetAtomText("ERR_EXPORT_FAILED", AtomType.ErrorMessage) + iResult.ToString(),
                                        m_app.GetAtomText("txtPrgTitle", AtomType.ErrorMessage));
                    }
                    else
                    {
                        iResult = m_app.DataConnection.ImportModule(strFile,
                                                                    fldAPPSYSTNAME.FieldDef.Value,
                                                                    fldModnamecase.Value,
                                                                    fldSECTFULLPATH.FieldDef.Value,
                                                                    Replace.DATA_CONFVERSION_NAMEC,
                                                                    Rep.REP_NULL);
                        // Import must return the OK code; any other value is shown next to the
                        // ERR_IMPORT_FAILED text.
                        if (iResult != SyncServerConstants.RETVAL_SDPROTEC_OK)
                        {
                            MessageBox.Show(m_app.GetAtomText("ERR_IMPORT_FAILED", AtomType.ErrorMessage) + iResult.ToString(),
                                            m_app.GetAtomText("txtPrgTitle", AtomType.ErrorMessage));
                        }
                        else
                        {
                            // The module type update runs last, on the same connection as the
                            // import.
                            iResult = m_app.DataConnection.Execute(strSQL);
                            if (iResult != 0)
                            {
                                MessageBox.Show(m_app.Tool.DBErrorMessage,
                                                m_app.GetAtomText("txtPrgTitle", AtomType.ErrorMessage));
                            }
                            else
                            {
                                bRet = true;
                            }
                        }
                        File.Delete(strFile);
                    }
                    // On success the new module's modification date is updated before commit and
                    // the editor refreshed; any failure after the dialog rolls the connection
                    // back.
                    if (bRet)
                    {
                        SCStudioHelper.ModChgLastModifDateF(fldAPPSYSTNAME.FieldDef.Value, fldSECTFULLPATH.FieldDef.Value, fldModnamecase.Value);

                        m_app.DataConnection.Commit();
                        m_repEditor.FormRefresh();
                    }
                    else
                    {
                        m_app.DataConnection.Rollback();
                    }
                }
            } 
        }

        // CAUTION : Here's only presentation functions !!
        void CmdCompareProgram()
        {
            // Compares only after EnsureSavedState returns true, passing connection, user, system,
            // section, module and the SQL design mode.
            if (EnsureSavedState())
            {
                sollazo.Delta.DeltaFormsManager.ShowDelta(this.m_repEditor, m_app.ConnectionName, m_app.UserName,
                                                            "", CurrentSystemName, CurrentSectFullPath, null, CurrentModuleName, frmMain.SQLDesignMode);
            }
        }

        void RefreshStatus()
        {
            // the commands and the editor's state follow the new version-control state
            EnforceSecurity();
            // Only the multi-editor has a tree view to repaint.
            if (m_repEditor is frmMultiRepEditor)
            {
                (m_repEditor as frmMultiRepEditor).RepTreeView.Refresh();
            }
        }

        void CmdCheckOut()
        {
            // Commands are re-evaluated only when the check-out succeeds.
            if (StudioVCS.CheckOut(GetSystemFromEditor(), GetSectionFromEditor(), GetModuleFromEditor()))
            {
                RefreshStatus();
            }
        }

        void CmdCheckIn()
        {
            // After a successful check-in the VCS state is refreshed before the commands are
            // re-evaluated.
            if (StudioVCS.CheckIn(GetSystemFromEditor(), GetSectionFromEditor(), GetModuleFromEditor()))
            {
                StudioVCS.Refresh();
                RefreshStatus();
            }
        }

        void CmdUndoCheckOut()
        {
            if (StudioVCS.UndoCheckOut(GetSystemFromEditor(), GetSectionFromEditor(), GetModuleFromEditor()))
            {
                RefreshStatus();
            }
        }

        void CmdExecuteProgram()
        {
            // Launches only after EnsureSavedState and only when the main form's launcher is a
            // SQLDPrgLauncher, passing the case-sensitive name and the stored parameters.
            if (EnsureSavedState())
            {
                if (((frmMain)((frmEditor)m_repEditor).MainForm).SqlDPrgLauncher is SQLDPrgLauncher)
                {
                    ((frmMain)((frmEditor)m_repEditor).MainForm).SqlDPrgLauncher.LaunchNewProgram(fldAPPSYSTNAME.FieldDef.Value, fldAPPNAMECASE.FieldDef.Value, false, m_strSqlDParameters);
                }
            }
        }
        void CmdPropertiesProgram()
        {
            if (EnsureSavedState())
            {
                // The dialog edits m_strSqlDParameters by reference; the value is written to the
                // configuration only when it returns OK.
                DialogResult dRes = frmSQLDPrgLaunchParams.ShowDialog(m_app, this, ((frmMain)((frmEditor)m_repEditor).MainForm).SqlDPrgLauncher,
                                                                       fldAPPSYSTNAME.FieldDef.Value, fldAPPNAMECASE.FieldDef.Value, ref m_strSqlDParameters);
                if (dRes == DialogResult.OK)
                {
                    SaveSQLDParameters();
                }
            }
        }
        #endregion

        #region Module list management

        void ReorderModuleLstv()
        {
            // Renumbers undeleted module lines as 10, 20, 30 in their current order, skipping
            // deleted lines through LineFromUndelLine; e.g. undeleted lines with SEQNO 10, 40, 45
            // become 10, 20, 30. The rowset is then re-sorted and the list refilled.
            Field fldSeqNo = m_rsModule.Fields["SEQNO"];
            int iLine;

            for (int i = 0; i < m_rsModule.UndelLineCount; i++)
            {
                iLine = m_rsModule.LineFromUndelLine(i);
                fldSeqNo.SetValue(iLine, false, ((i + 1) * 10).ToString());
            }

            m_rsModule.Sort(new object[] { "SEQNO", Order.Ascending });
            lvModule.Fill(m_rsModule, false);
            nodeSYSTAPP.RowsetTreeDefNodeHandler.RaiseAdjustState();
        }

        public void AddModuleToProgramV(string strAppSystName, string strSectFullPath, string strModname)
        {
            // Appends a module reference through the application-level SYSTMODULELST field
            // definitions, then renumbers so SEQNO stays a multiple of 10 in list order.
            m_rsModule.AddBlankLine(true);

            // Fill the line
            FieldDef fldSysName = m_app.FieldDef("SYSTMODULELST", "INCSYSTNAME");
            FieldDef fldGrpName = m_app.FieldDef("SYSTMODULELST", "INCSECTFULLPATH");
            FieldDef fldModName = m_app.FieldDef("SYSTMODULELST", "INCMODNAME");

            fldSysName.Value = strAppSystName;
            fldGrpName.Value = strSectFullPath;
            fldModName.Value = strModname;
            ReorderModuleLstv();
            SetModuleListButtonStatev();
        }

        public bool IsModuleInProgramB(string strAppSystName, string strSectFullPath, string strModname)
        {
            bool bRet = false;

            // True only when FindValueInUndelLine returns 0 for the system, section and module
            // triple.
            if (m_rsModule.FindValueInUndelLine(false, "INCSYSTNAME", strAppSystName,
                                                            "INCSECTFULLPATH", strSectFullPath,
                                                            "INCMODNAME", strModname) == 0)
            {
                bRet = true;
            }
            return bRet;
        }
        #endregion

        #region events listeneners

        void OnAddClick(object sender, EventArgs e)
        {
            // The dialog receives this form and the current system and section texts; it is
            // disposed in the finally block even if ShowDialog throws, then the first row is
            // selected.
            frmModuleLst frmModLst = new frmModuleLst(m_app, this, fldAPPSYSTNAME.Text, fldSECTFULLPATH.Text);

            try
            {
                frmModLst.ShowDialog(m_repEditor);
            }
            finally
            {
                frmModLst.Dispose();
                frmModLst = null;
            }
            lvModule.SelectItem(0);

            SetModuleListButtonStatev();
            nodeSYSTAPP.RowsetTreeDefNodeHandler.RaiseAdjustState();
        }

        void OnRemoveClick(object sender, EventArgs e)
        {
            Rowset rsMT;
            string strMessage = "";
            string strCaption = "";
            // The confirmation text reports how many modules are selected when there are several.
            if (lvModule.SelectedItems.Count > 1)
            {
                strMessage = String.Format(m_app.GetAtomText("ASK_TO_REMOVE_MODULE_MULTIPLE", AtomType.ErrorMessage), lvModule.SelectedItems.Count);
            }
            else
            {
                strMessage = m_app.GetAtomText("ASK_TO_REMOVE_MODULE", AtomType.ErrorMessage);
            }
            strCaption = m_app.GetAtomText("TITLE_ASK_TO_REMOVE_MODULE", AtomType.ErrorMessage);
            if (MessageBox.Show(ParentForm, strMessage, strCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                if (lvModule.Items.Count > 0)
                {
                    // Remembered before deletion so selection can move to the row above
                    // afterwards.
                    int iListSelected = lvModule.SelectedItem.Index;

                    rsMT = lvModule.Rowset;
                    int iLnPos;

                    foreach (ListViewLineItem lviItem in lvModule.SelectedItems)
                    {
                        // Each selected item is mapped back to its rowset line by bookmark, that
                        // line is selected and deleted, and the list item removed.
                        iLnPos = rsMT.LineFromBookmark(lviItem.LineBookmark);

                        rsMT.SelectLine(iLnPos, false, false);
                        rsMT.DeleteLine();
                        lviItem.Remove();
                    }

                    ReorderModuleLstv();

                    // Reselects the row above the removed one, or the first row, e.g. removing
                    // index 2 selects index 1 and removing index 0 selects index 0.
                    if (lvModule.Items.Count > 0)
                    {
                        // fix value
                        lvModule.Items[iListSelected > 0 ? iListSelected - 1 : 0].Selected = true;
                        lvModule.SelectedItem.EnsureVisible();
                    }
                }
            }
            SetModuleListButtonStatev();
        }

        void MoveLinev(int iIndex, bool bUp)
        {
            // Swaps SEQNO between undeleted line iIndex and its neighbour, e.g. moving index 1 up
            // with SEQNO 10 and 20 gives them 20 and 10, so the sort puts them in swapped order.
            // Bookmarks track both lines, so their positions are read back after each SetValue
            // rather than reused.
            int iOtherIndex = bUp ? iIndex - 1 : iIndex + 1;
            Field fld = m_rsModule.Fields["SEQNO"];
            iIndex = m_rsModule.LineFromUndelLine(iIndex);
            iOtherIndex = m_rsModule.LineFromUndelLine(iOtherIndex);

            int iVal1, iVal2;
            IntPtr bm1 = m_rsModule.LineBookmark(iIndex);
            IntPtr bm2 = m_rsModule.LineBookmark(iOtherIndex);
            iVal1 = fld.GetValueAsInt(iIndex).Value;
            iVal2 = fld.GetValueAsInt(iOtherIndex).Value;
            fld.SetValue(iOtherIndex, false, iVal1.ToString());
            iIndex = m_rsModule.LineFromBookmark(bm1);
            fld.SetValue(iIndex, false, iVal2.ToString());
            iOtherIndex = m_rsModule.LineFromBookmark(bm2);
            // The moved line becomes the current line, then the rowset is re-sorted and the list
            // refilled.
            m_rsModule.SelectLine(iOtherIndex, false, false);

            m_rsModule.Sort(new object[] { "SEQNO", Order.Ascending });
            lvModule.Fill(m_rsModule, false);
            nodeSYSTAPP.RowsetTreeDefNodeHandler.RaiseAdjustState();
        }

        void OnUpClick(object sender, EventArgs e)
        {
            int iIndex = (int)(lvModule.SelectedItem.Index);

            // The first row cannot move up; the selection follows the moved row to its new index.
            if (iIndex != 0)
            {
                MoveLinev(iIndex, true);
                lvModule.Items[iIndex - 1].Selected = true;
                lvModule.SelectedItem.EnsureVisible();
            }
            SetModuleListButtonStatev();
        }

        void OnDownClick(object sender, EventArgs e)
        {
            int iIndex = (int)(lvModule.SelectedItem.Index);

            // The last row cannot move down; the selection follows the moved row.
            if (iIndex < (lvModule.Items.Count - 1))
            {
                MoveLinev(iIndex, false);
                lvModule.Items[iIndex + 1].Selected = true;
                lvModule.SelectedItem.EnsureVisible();
            }
            SetModuleListButtonStatev();
        }

        void SetModuleListButtonStatev()
        {
            // Index -1 means no selection. E.g. with 3 rows and index 2 selected: remove and up
            // enabled, down disabled; with nothing selected all three are disabled.
            int iIndex = -1;

            if (lvModule.SelectedIndices.Count > 0)
            {
                iIndex = lvModule.SelectedIndices[0];
            }

            butRemove.Enabled = (iIndex == -1) ? false : true;
            butUp.Enabled = (iIndex > 0) ? true : false;
            butDown.Enabled = (iIndex != -1) && (iIndex < (lvModule.Items.Count - 1)) ? true : false;
        }

        void OnModuleLstClicked(object sender, EventArgs e)
        {
            // In a read-only editor the buttons keep the state SetReadOnlyState gave them.
            if (m_bReadOnlyEditor == false)
            {
                SetModuleListButtonStatev();
            }
        }
        #region Link Labels

        void OnLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Dispatches on the field bound to the clicked label: system and section open their
            // dialogs, notes and description open the memo editor.
            FldLinkLabel lblLink = sender as FldLinkLabel;
            if (lblLink != null)
            {
                switch (lblLink.FieldName)
                {
                    case "APPSYSTNAME":
                        frmSingleRepEditor.ShowSystemDialog(this.m_repEditor, m_repEditor, fldAPPSYSTNAME.FieldDef.Value);
                        break;
                    case "SECTFULLPATH":
                        frmSingleRepEditor.ShowSectionDialog(this.m_repEditor, m_repEditor, fldAPPSYSTNAME.FieldDef.Value, fldSECTFULLPATH.FieldDef.Value);
                        break;
                    case "APPNOTES":
                        fldAPPNOTES.FieldDef.PopupMemoEditor();
                        break;
                    case "APPDESC":
                        fldAPPDESC.FieldDef.PopupMemoEditor();
                        break;
                    default:
                        break;
                }
            }
        }

        #endregion

        void fldcbxReportsCheckStateChanged(object sender, EventArgs e)
        {
			// Ignored while there is no program line, including events raised during loading of an
			// empty form.
			if(m_program.rsProgram.LineCount > 0)
			{
				bool bIsReport = ((CheckBox)fldcbxReports).Checked;
				((CheckBox)fldcbxReportFormat).Enabled = bIsReport;
				((CheckBox)fldcbxPrinterSetup).Enabled = bIsReport;

                // Unchecking always clears both dependent options; checking sets them only when
                // the Reports field IsChanged, so values already stored with the program are left
                // as they are.
                if (!bIsReport || fldcbxReports.FieldDef.IsChanged)
                {
                    // ...and check them when necessary
                    ((CheckBox)fldcbxReportFormat).Checked = bIsReport;
                    ((CheckBox)fldcbxPrinterSetup).Checked = bIsReport;
                }
			}
        }

        void fldcbxRstdManagementCheckStateChanged(object sender, EventArgs e)
        {
			if(m_program.rsProgram.LineCount > 0)
			{
				bool bChecked = ((CheckBox)fldcbxRstdManagement).Checked;
				// Unlike the reports handler, enablement here also honours m_bReadOnlyEditor.
				bool bEnable = bChecked && (!m_bReadOnlyEditor);
				((CheckBox)fldcbxSelectBox).Enabled = bEnable;
				((CheckBox)fldcbxPositioning).Enabled = bEnable;
				((CheckBox)fldcbxDirectSearch).Enabled = bEnable;
				((CheckBox)fldcbxCreateRstd).Enabled = bEnable;
				((CheckBox)fldcbxUpdateRstd).Enabled = bEnable;
				((CheckBox)fldcbxDeleteRstd).Enabled = bEnable;
				((CheckBox)fldcbxSelectMacro).Enabled = bEnable;
				((CheckBox)fldcbxManipMacro).Enabled = bEnable;

                // Same rule as for reports: unchecking clears all eight dependents, checking sets
                // them only when the management field IsChanged.
                if (!bChecked || fldcbxRstdManagement.FieldDef.IsChanged)
                {
					((CheckBox)fldcbxSelectBox).Checked = bChecked;
					((CheckBox)fldcbxPositioning).Checked = bChecked;
					((CheckBox)fldcbxDirectSearch).Checked = bChecked;
					((CheckBox)fldcbxCreateRstd).Checked = bChecked;
					((CheckBox)fldcbxUpdateRstd).Checked = bChecked;
					((CheckBox)fldcbxDeleteRstd).Checked = bChecked;
					((CheckBox)fldcbxSelectMacro).Checked = bChecked;
					((CheckBox)fldcbxManipMacro).Checked = bChecked;
                }
			}
        }
       
        void tabControlPrgSelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 3 is the SQL Design page; its dependent checkboxes are refreshed whenever it
            // is shown.
            if (tabControlPrg.SelectedIndex == 3)
            {
                fldcbxReportsCheckStateChanged(fldcbxReports, EventArgs.Empty);
                fldcbxRstdManagementCheckStateChanged(fldcbxRstdManagement, EventArgs.Empty);
            }
        }

        #endregion

        void lvModuleSetItemInfo(object sender, ListViewBase.SetItemInfoEventArgs e)
        {
            // Image : set by default to module image (6)
            e.Item.ImageIndex = 6;
        }

        /// <summary>
        /// Layout of the form: the pages are added as Définition, Langue, Notes and SQL Design,
        /// giving the indices 0 to 3 that SelectField and tabControlPrgSelectedIndexChanged use.
        /// Every option checkbox binds to a choice position of the one APPFUNCTION field, and those
        /// with BindEnabled false get their enabled state from code. lvModule is created
        /// single-select and switched to multi-select in the constructor.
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
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnCompare = new System.Windows.Forms.Button();
            this.btnImport = new System.Windows.Forms.Button();
            this.btnExport = new System.Windows.Forms.Button();
            this.btnSecurity = new System.Windows.Forms.Button();
            this.btnCheckIn = new System.Windows.Forms.Button();
            this.btnCheckOut = new System.Windows.Forms.Button();
            this.btnUndoCheckOut = new System.Windows.Forms.Button();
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
            this.flowLayoutPanel1.SuspendLayout();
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
            this.staAPPMODIF.AtomType = DalteRia.AtomType.UNDEFINED;
            this.staAPPMODIF.ControlType = DalteRia.CtlType.SINGLE_LINE_EDIT;
            this.staAPPMODIF.FieldName = "APPMODIF";
            this.staAPPMODIF.Location = new System.Drawing.Point(11, 231);
            this.staAPPMODIF.Name = "staAPPMODIF";
            this.staAPPMODIF.Prefix = false;
            this.staAPPMODIF.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.NotRequired;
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
            this.staAPPCREATION.AtomType = DalteRia.AtomType.UNDEFINED;
            this.staAPPCREATION.ControlType = DalteRia.CtlType.SINGLE_LINE_EDIT;
            this.staAPPCREATION.FieldName = "APPCREATION";
            this.staAPPCREATION.Location = new System.Drawing.Point(11, 203);
            this.staAPPCREATION.Name = "staAPPCREATION";
            this.staAPPCREATION.Prefix = false;
            this.staAPPCREATION.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.NotRequired;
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
            this.staAPPVERSION.AtomType = DalteRia.AtomType.UNDEFINED;
            this.staAPPVERSION.ControlType = DalteRia.CtlType.SINGLE_LINE_EDIT;
            this.staAPPVERSION.FieldName = "APPVERSION";
            this.staAPPVERSION.Location = new System.Drawing.Point(11, 175);
            this.staAPPVERSION.Name = "staAPPVERSION";
            this.staAPPVERSION.Prefix = false;
            this.staAPPVERSION.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.NotRequired;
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
            this.staAPPAUTHOR.AtomType = DalteRia.AtomType.UNDEFINED;
            this.staAPPAUTHOR.ControlType = DalteRia.CtlType.SINGLE_LINE_EDIT;
            this.staAPPAUTHOR.FieldName = "APPAUTHOR";
            this.staAPPAUTHOR.Location = new System.Drawing.Point(11, 147);
            this.staAPPAUTHOR.Name = "staAPPAUTHOR";
            this.staAPPAUTHOR.Prefix = false;
            this.staAPPAUTHOR.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.NotRequired;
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
            this.staAPPNAMECASE.AtomType = DalteRia.AtomType.UNDEFINED;
            this.staAPPNAMECASE.ControlType = DalteRia.CtlType.SINGLE_LINE_EDIT;
            this.staAPPNAMECASE.FieldName = "APPNAMECASE";
            this.staAPPNAMECASE.Location = new System.Drawing.Point(11, 90);
            this.staAPPNAMECASE.Name = "staAPPNAMECASE";
            this.staAPPNAMECASE.Prefix = false;
            this.staAPPNAMECASE.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.ALWAYS_REQUIRED;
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
            this.nodeSYSTAPP.Location = new System.Drawing.Point(0, 0);
            this.nodeSYSTAPP.Name = "nodeSYSTAPP";
            this.nodeSYSTAPP.Size = new System.Drawing.Size(653, 24);
            this.nodeSYSTAPP.TabIndex = 0;
            this.nodeSYSTAPP.ToolBarButtonSize = DalteRia.Framework.Window.RowsetTreeDefNodeToolbar.ToolBarSize.Small_16x16;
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
            this.tabPageDef.AutoScrollMinSize = new System.Drawing.Size(0, 520);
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
            this.groupBox1.AutoSize = true;
            this.groupBox1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBox1.Controls.Add(this.flowLayoutPanel1);
            this.groupBox1.Location = new System.Drawing.Point(410, 142);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(213, 222);
            this.groupBox1.TabIndex = 17;
            this.groupBox1.TabStop = false;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel1.Controls.Add(this.btnCompare);
            this.flowLayoutPanel1.Controls.Add(this.btnImport);
            this.flowLayoutPanel1.Controls.Add(this.btnExport);
            this.flowLayoutPanel1.Controls.Add(this.btnSecurity);
            this.flowLayoutPanel1.Controls.Add(this.btnCheckIn);
            this.flowLayoutPanel1.Controls.Add(this.btnCheckOut);
            this.flowLayoutPanel1.Controls.Add(this.btnUndoCheckOut);
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 16);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(207, 203);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // btnCompare
            // 
            this.btnCompare.Image = ((System.Drawing.Image)(resources.GetObject("btnCompare.Image")));
            this.btnCompare.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCompare.Location = new System.Drawing.Point(3, 0);
            this.btnCompare.Margin = new System.Windows.Forms.Padding(3, 0, 3, 6);
            this.btnCompare.Name = "btnCompare";
            this.btnCompare.Size = new System.Drawing.Size(201, 23);
            this.btnCompare.TabIndex = 0;
            this.btnCompare.Text = "Compare Program...";
            this.btnCompare.UseVisualStyleBackColor = true;
            // 
            // btnImport
            // 
            this.btnImport.Image = ((System.Drawing.Image)(resources.GetObject("btnImport.Image")));
            this.btnImport.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnImport.Location = new System.Drawing.Point(3, 29);
            this.btnImport.Margin = new System.Windows.Forms.Padding(3, 0, 3, 6);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(201, 23);
            this.btnImport.TabIndex = 1;
            this.btnImport.Text = "Import Program...";
            this.btnImport.UseVisualStyleBackColor = true;
            // 
            // btnExport
            // 
            this.btnExport.Image = ((System.Drawing.Image)(resources.GetObject("btnExport.Image")));
            this.btnExport.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExport.Location = new System.Drawing.Point(3, 58);
            this.btnExport.Margin = new System.Windows.Forms.Padding(3, 0, 3, 6);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(201, 23);
            this.btnExport.TabIndex = 2;
            this.btnExport.Text = "Export Program...";
            this.btnExport.UseVisualStyleBackColor = true;
            // 
            // btnSecurity
            // 
            this.btnSecurity.Image = ((System.Drawing.Image)(resources.GetObject("btnSecurity.Image")));
            this.btnSecurity.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSecurity.Location = new System.Drawing.Point(3, 87);
            this.btnSecurity.Margin = new System.Windows.Forms.Padding(3, 0, 3, 6);
            this.btnSecurity.Name = "btnSecurity";
            this.btnSecurity.Size = new System.Drawing.Size(201, 23);
            this.btnSecurity.TabIndex = 3;
            this.btnSecurity.Text = "Security...";
            this.btnSecurity.UseVisualStyleBackColor = true;
            // 
            // btnCheckIn
            // 
            this.btnCheckIn.Image = ((System.Drawing.Image)(resources.GetObject("btnCheckIn.Image")));
            this.btnCheckIn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCheckIn.Location = new System.Drawing.Point(3, 116);
            this.btnCheckIn.Margin = new System.Windows.Forms.Padding(3, 0, 3, 6);
            this.btnCheckIn.Name = "btnCheckIn";
            this.btnCheckIn.Size = new System.Drawing.Size(201, 23);
            this.btnCheckIn.TabIndex = 5;
            this.btnCheckIn.Text = "Check In...";
            this.btnCheckIn.UseVisualStyleBackColor = true;
            // 
            // btnCheckOut
            // 
            this.btnCheckOut.Image = ((System.Drawing.Image)(resources.GetObject("btnCheckOut.Image")));
            this.btnCheckOut.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCheckOut.Location = new System.Drawing.Point(3, 145);
            this.btnCheckOut.Margin = new System.Windows.Forms.Padding(3, 0, 3, 6);
            this.btnCheckOut.Name = "btnCheckOut";
            this.btnCheckOut.Size = new System.Drawing.Size(201, 23);
            this.btnCheckOut.TabIndex = 4;
            this.btnCheckOut.Text = "Check Out";
            this.btnCheckOut.UseVisualStyleBackColor = true;
            // 
            // btnUndoCheckOut
            // 
            this.btnUndoCheckOut.Image = ((System.Drawing.Image)(resources.GetObject("btnUndoCheckOut.Image")));
            this.btnUndoCheckOut.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnUndoCheckOut.Location = new System.Drawing.Point(3, 174);
            this.btnUndoCheckOut.Margin = new System.Windows.Forms.Padding(3, 0, 3, 6);
            this.btnUndoCheckOut.Name = "btnUndoCheckOut";
            this.btnUndoCheckOut.Size = new System.Drawing.Size(201, 23);
            this.btnUndoCheckOut.TabIndex = 6;
            this.btnUndoCheckOut.Text = "Undo Check Out";
            this.btnUndoCheckOut.UseVisualStyleBackColor = true;
            // 
            // staAPPSDESC
            // 
            this.staAPPSDESC.AtomType = DalteRia.AtomType.UNDEFINED;
            this.staAPPSDESC.ControlType = DalteRia.CtlType.SINGLE_LINE_EDIT;
            this.staAPPSDESC.FieldName = "APPSDESC";
            this.staAPPSDESC.Location = new System.Drawing.Point(11, 119);
            this.staAPPSDESC.Name = "staAPPSDESC";
            this.staAPPSDESC.Prefix = false;
            this.staAPPSDESC.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.NotRequired;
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
            this.staLinkAPPSYSTNAME.RequiredMode = DalteRia.Toolkit.Window.FldLabel.RequiredModeE.NotRequired;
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
            this.staLinkSECTFULLPATH.RequiredMode = DalteRia.Toolkit.Window.FldLabel.RequiredModeE.NotRequired;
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
            this.grpBoxModuleLst.Location = new System.Drawing.Point(8, 369);
            this.grpBoxModuleLst.MinimumSize = new System.Drawing.Size(0, 150);
            this.grpBoxModuleLst.Name = "grpBoxModuleLst";
            this.grpBoxModuleLst.Size = new System.Drawing.Size(616, 200);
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
            this.lvModule.Shaded = false;
            this.lvModule.Size = new System.Drawing.Size(486, 176);
            this.lvModule.SizeMethod = DalteRia.Toolkit.Window.ListViewBase.SizeMethodE.Proportional;
            this.lvModule.SmallImageList = this.images;
            this.lvModule.TabIndex = 0;
            this.lvModule.UpButton = null;
            this.lvModule.UseCompatibleStateImageBehavior = false;
            this.lvModule.UseDescription = true;
            this.lvModule.View = System.Windows.Forms.View.Details;
            this.lvModule.SetItemInfo += new DalteRia.Toolkit.Window.ListViewBase.SetItemInfoHandler(this.lvModuleSetItemInfo);
            this.lvModule.SelectedIndexChanged += new System.EventHandler(this.OnModuleLstClicked);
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
            this.fldLANGLIST.ControlType = DalteRia.CtlType.ChoiceScrollList;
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
            this.nodeSYSTAPPTXT.Location = new System.Drawing.Point(0, 0);
            this.nodeSYSTAPPTXT.Name = "nodeSYSTAPPTXT";
            this.nodeSYSTAPPTXT.Size = new System.Drawing.Size(645, 28);
            this.nodeSYSTAPPTXT.TabIndex = 0;
            this.nodeSYSTAPPTXT.ToolBarButtonSize = DalteRia.Framework.Window.RowsetTreeDefNodeToolbar.ToolBarSize.Small_16x16;
            // 
            // staAPPFULLNAME
            // 
            this.staAPPFULLNAME.AtomType = DalteRia.AtomType.UNDEFINED;
            this.staAPPFULLNAME.ControlType = DalteRia.CtlType.SINGLE_LINE_EDIT;
            this.staAPPFULLNAME.FieldName = "APPFULLNAME";
            this.staAPPFULLNAME.Location = new System.Drawing.Point(8, 125);
            this.staAPPFULLNAME.Name = "staAPPFULLNAME";
            this.staAPPFULLNAME.Prefix = false;
            this.staAPPFULLNAME.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.NotRequired;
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
            this.staLANGLIST.AtomType = DalteRia.AtomType.UNDEFINED;
            this.staLANGLIST.ControlType = DalteRia.CtlType.SINGLE_LINE_EDIT;
            this.staLANGLIST.FieldName = "DEFINEDLANGLIST";
            this.staLANGLIST.Location = new System.Drawing.Point(8, 32);
            this.staLANGLIST.Name = "staLANGLIST";
            this.staLANGLIST.Prefix = false;
            this.staLANGLIST.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.NotRequired;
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
            this.staLinkAPPDESC.RequiredMode = DalteRia.Toolkit.Window.FldLabel.RequiredModeE.NotRequired;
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
            this.tabPageSQL.AutoScroll = true;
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
            this.fldcbxPrinterSetup.Text = "Configurer l\'imprimante";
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
            this.fldcbxScrFormat.Text = "Formats d\'écran";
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
            this.fldcbxQueryMacros.Text = "Macros d\'interrogation";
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
            this.fldcbxToolBoxes.Text = "Boîtes d\'outils";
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
            this.staAPPDEFLST.AtomType = DalteRia.AtomType.UNDEFINED;
            this.staAPPDEFLST.ControlType = DalteRia.CtlType.SINGLE_LINE_EDIT;
            this.staAPPDEFLST.FieldName = "APPDEFLST";
            this.staAPPDEFLST.Location = new System.Drawing.Point(8, 114);
            this.staAPPDEFLST.Name = "staAPPDEFLST";
            this.staAPPDEFLST.Prefix = false;
            this.staAPPDEFLST.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.NotRequired;
            this.staAPPDEFLST.RowsetName = "SYSTAPP";
            this.staAPPDEFLST.Size = new System.Drawing.Size(128, 16);
            this.staAPPDEFLST.TabIndex = 6;
            this.staAPPDEFLST.TabStop = false;
            this.staAPPDEFLST.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // staAPPDEFIMP
            // 
            this.staAPPDEFIMP.AtomType = DalteRia.AtomType.UNDEFINED;
            this.staAPPDEFIMP.ControlType = DalteRia.CtlType.SINGLE_LINE_EDIT;
            this.staAPPDEFIMP.FieldName = "APPDEFIMP";
            this.staAPPDEFIMP.Location = new System.Drawing.Point(8, 85);
            this.staAPPDEFIMP.Name = "staAPPDEFIMP";
            this.staAPPDEFIMP.Prefix = false;
            this.staAPPDEFIMP.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.NotRequired;
            this.staAPPDEFIMP.RowsetName = "SYSTAPP";
            this.staAPPDEFIMP.Size = new System.Drawing.Size(96, 16);
            this.staAPPDEFIMP.TabIndex = 4;
            this.staAPPDEFIMP.TabStop = false;
            this.staAPPDEFIMP.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // staAPPDEFQH
            // 
            this.staAPPDEFQH.AtomType = DalteRia.AtomType.UNDEFINED;
            this.staAPPDEFQH.ControlType = DalteRia.CtlType.SINGLE_LINE_EDIT;
            this.staAPPDEFQH.FieldName = "APPDEFQH";
            this.staAPPDEFQH.Location = new System.Drawing.Point(8, 56);
            this.staAPPDEFQH.Name = "staAPPDEFQH";
            this.staAPPDEFQH.Prefix = false;
            this.staAPPDEFQH.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.NotRequired;
            this.staAPPDEFQH.RowsetName = "SYSTAPP";
            this.staAPPDEFQH.Size = new System.Drawing.Size(96, 16);
            this.staAPPDEFQH.TabIndex = 2;
            this.staAPPDEFQH.TabStop = false;
            this.staAPPDEFQH.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // staAPPDEFQV
            // 
            this.staAPPDEFQV.AtomType = DalteRia.AtomType.UNDEFINED;
            this.staAPPDEFQV.ControlType = DalteRia.CtlType.SINGLE_LINE_EDIT;
            this.staAPPDEFQV.FieldName = "APPDEFQV";
            this.staAPPDEFQV.Location = new System.Drawing.Point(8, 27);
            this.staAPPDEFQV.Name = "staAPPDEFQV";
            this.staAPPDEFQV.Prefix = false;
            this.staAPPDEFQV.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.NotRequired;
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
            this.fldAPPSUBSYSTNAME.ControlType = DalteRia.CtlType.IndependentComboBox;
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
            this.fldAPPLOCK.ControlType = DalteRia.CtlType.edMultiSelectListBox;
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
            this.staAPPSUBSYSTNAME.AtomType = DalteRia.AtomType.UNDEFINED;
            this.staAPPSUBSYSTNAME.ControlType = DalteRia.CtlType.SINGLE_LINE_EDIT;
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
            this.tabPageDef.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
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
    }
}
