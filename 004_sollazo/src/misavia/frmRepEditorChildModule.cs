/*
 * Edits a single module record of the SYSTMODULE rowset inside the repository editor and adds
 * module commands to it: export, import, change type, move, copy as program, security and compare.
 * PostInitV builds Tools menu entries and context menu entries and registers their commands and
 * triggers with the editor's command holder. Dispose removes the same entries by the same names,
 * so the two methods must stay in step. EnforceSecurity then enables or disables each command from
 * the module type and the security rights, and finishes through SetReadOnlyState. Commands that
 * change repository data first check that the form has no unsaved edits; AfterOpenV and
 * BeforeSaveB adjust name and type fields around opening and saving.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DalteRia;
using DalteRia.Toolkit;
using DalteRia.Toolkit.Window;
using DalteRia.Framework.Window;
using DalteRia.Framework.Window.Ext;
using misavia.Code;
using DalteRia.DEK;
using misavia.Configuration.Themes;
using misavia.Configuration;

namespace misavia
{
    /// <summary>
    /// Child editor page for one module. It adds module-only commands to the shared repository
    /// editor, and stops the framework's delete for rows that cannot or could not be removed from
    /// the database.
    /// </summary>
    public sealed class frmRepEditorChildModule : frmRepEditorChild
    {
        /// <summary>
        /// Each name below is used four ways: as a DotNetBar item name, as a context MenuItem.Name,
        /// as a command key in m_cmdHolder, and as a translator key for the caption. Renaming one
        /// constant changes all four, and Dispose must remove the same set that PostInitV adds.
        /// </summary>
        private const string EXPORT_MODULE = "miExportModule";
        private const string IMPORT_MODULE = "miImportModule";
        private const string CHANGE_TYPE = "miChangeType";
        private const string COPY_AS_PROGRAM = "miCopyAsProgram";
        private const string CMD_MOVE_TO = "miMoveTo";
        private const string COMPARE_MODULE = "miCompareModule";

        /// <summary>
        /// The module tree behind this page, taken from RowsetTree in the full constructor. The
        /// parameterless constructor leaves it null, which is why delete handling and BeforeSaveB
        /// test it before use.
        /// </summary>
        RepModule m_module;
        /// <summary>
        /// Holds the exact context menu items PostInitV added so that Dispose can remove them by
        /// reference; it is null before PostInitV runs and after Dispose.
        /// </summary>
        System.Windows.Forms.MenuItem[] m_ctxMenuItems;
        DalteRia.DalteRiaField fldMODDESC;
        DalteRia.DalteRiaField fldLASTMODIFDATE;
        DalteRia.DalteRiaStat staLASTMODIFDATE;
        DalteRia.DalteRiaField fldCREATIONDATE;
        DalteRia.DalteRiaStat staCREATIONDATE;
        DalteRia.DalteRiaField fldAUTHOR;
        DalteRia.DalteRiaStat staAUTHOR;
        /// <summary>
        /// Holds the module type as an int that is cast to RepModule.ModuleTypeE. It decides which
        /// security checks apply and which commands can run, and CmdChangeType writes the flipped
        /// value back here.
        /// </summary>
        DalteRia.DalteRiaField fldMODTYPE;
        DalteRia.DalteRiaStat staMODTYPE;
        DalteRia.DalteRiaField fldMODFULLNAME;
        DalteRia.DalteRiaStat staMODFULLNAME;
        DalteRia.DalteRiaField fldMODNAMECASE;
        DalteRia.DalteRiaStat staMODNAMECASE;
        DalteRia.DalteRiaField fldSECTFULLPATH;
        /// <summary>
        /// Clickable label for the section path; OnLinkClicked opens the section dialog for the
        /// current system and path.
        /// </summary>
        DalteRia.Toolkit.Window.FldLinkLabel staLinkSECTFULLPATH;
        DalteRia.DalteRiaField fldAPPSYSTNAME;
        /// <summary>
        /// Clickable label for the system name; AfterOpenV enables it, together with the section
        /// link, only when the module rowset has at least one line.
        /// </summary>
        DalteRia.Toolkit.Window.FldLinkLabel staLinkAPPSYSTNAME;
        System.Windows.Forms.TabControl tabControl1;
        System.Windows.Forms.TabPage tabPageDef;
        System.Windows.Forms.TabPage tabPageNotes;
        /// <summary>
        /// Record toolbar; it gets its handler in InitV and its buttons in PostInitV.
        /// </summary>
        DalteRia.Framework.Window.RowsetTreeDefNodeToolbar tbSystem;
        System.Windows.Forms.GroupBox groupBox1;
        System.Windows.Forms.Button btnCompare;
        System.Windows.Forms.Button btnSecurity;
        System.Windows.Forms.Button btnExport;
        System.Windows.Forms.Button btnImport;
        /// <summary>
        /// Bound to the Notes tab and the MODDESC field in InitializeComponent.
        /// </summary>
        DalteRia.Toolkit.Window.IndicatorFieldFilled indicatorFldModNotes;
        private System.ComponentModel.IContainer components = null;

        public frmRepEditorChildModule()
            : base()
        {
            // Designer-only path: no editor or module is set, so m_module stays null.
            InitializeComponent();
        }

        public frmRepEditorChildModule(DalteRia.Application app, frmBaseSBEditor repEditor,
            DalteRia.Toolkit.Window.ISelectionBufferUI selectionBufferUI, DalteRia.UDA.frmUserDefAttr frmUserDefAttr,
            DalteRia.Rowset rsSelectionBuffer)
			: base(app, repEditor, selectionBufferUI, frmUserDefAttr, rsSelectionBuffer,
			"MODULE", frmRepEditorChild.RepEditorChildTypeE.RE_MODULE, "txtfrmRepModule")
        {
            // Controls must exist before the base class and later PostInitV use them.
            InitializeComponent();

            // Throws InvalidCastException if the base supplies a tree that is not a RepModule.
            m_module = (RepModule)this.RowsetTree;
        }

        /// <summary>
        /// Removes everything PostInitV attached to the shared editor, because the menus, context
        /// menu and command holder outlive this child page.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Without an editor nothing was registered in PostInitV, so only the components
                // are disposed.
                if (m_repEditor != null)
                {
                    DevComponents.DotNetBar.Bar mnuBar = m_repEditor.MainBar.Bars["mnuMain"];
                    DevComponents.DotNetBar.ButtonItem mnuTools = ((DevComponents.DotNetBar.ButtonItem)mnuBar.Items["miTools"]);
                    // Tools entries are removed by name; SECURITY has no Tools entry, so it
                    // appears only in the command removals below.
                    mnuTools.SubItems.Remove(EXPORT_MODULE);
                    mnuTools.SubItems.Remove(IMPORT_MODULE);
                    mnuTools.SubItems.Remove(CMD_MOVE_TO);
                    mnuTools.SubItems.Remove(CHANGE_TYPE);
                    mnuTools.SubItems.Remove(COPY_AS_PROGRAM);
                    mnuTools.SubItems.Remove(COMPARE_MODULE);

                    // The null check covers pages disposed before PostInitV ran; clearing the
                    // field makes a second Dispose skip this loop.
                    if (m_ctxMenuItems != null)
                    {
                        foreach (System.Windows.Forms.MenuItem item in m_ctxMenuItems)
                        {
                            m_repEditor.BaseContextMenu.MenuItems.Remove(item);
                        }
                        m_ctxMenuItems = null;
                    }

                    // Commands are dropped after their menu triggers are gone, so the holder keeps
                    // no handlers that point into this disposed form.
                    m_repEditor.m_cmdHolder.RemoveCmd(EXPORT_MODULE);
                    m_repEditor.m_cmdHolder.RemoveCmd(IMPORT_MODULE);
                    m_repEditor.m_cmdHolder.RemoveCmd(CMD_MOVE_TO);
                    m_repEditor.m_cmdHolder.RemoveCmd(CHANGE_TYPE);
                    m_repEditor.m_cmdHolder.RemoveCmd(COPY_AS_PROGRAM);
                    m_repEditor.m_cmdHolder.RemoveCmd(SECURITY);
                    m_repEditor.m_cmdHolder.RemoveCmd(COMPARE_MODULE);
                }
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Upper-case form of the case-preserving name, for example "MyMod" becomes "MYMOD". It is
        /// passed to the data connection calls and compared with "$ALL", so "$all" is treated the
        /// same as "$ALL".
        /// </summary>
        private string ModuleName
        {
            get
            {
                return m_module.rsModule.ModuleNameCase.ToUpper();
            }
        }

        /// <summary>
        /// Runs after base setup, so m_repEditor, its main bar and m_txtTranslator are available
        /// here.
        /// </summary>
        public override void PostInitV()
        {
            base.PostInitV();

            InitSystemToolbarv(tbSystem.Buttons);

            ContextMenu mnuCtx = m_repEditor.BaseContextMenu;

            DevComponents.DotNetBar.Bar mnuBar = m_repEditor.MainBar.Bars["mnuMain"];

            DevComponents.DotNetBar.ButtonItem mnuFile = ((DevComponents.DotNetBar.ButtonItem)mnuBar.Items["miFile"]);
            DevComponents.DotNetBar.ButtonItem mnuTools = ((DevComponents.DotNetBar.ButtonItem)mnuBar.Items["miTools"]);

            // Captions come from the translator keyed by the command name, and the context items
            // below reuse these captions so both menus show the same text.
            DevComponents.DotNetBar.ButtonItem mnuExportModule = new DevComponents.DotNetBar.ButtonItem(EXPORT_MODULE,
                m_txtTranslator.GetItemText(EXPORT_MODULE, "Text"));
            DevComponents.DotNetBar.ButtonItem mnuImportModule = new DevComponents.DotNetBar.ButtonItem(IMPORT_MODULE,
                m_txtTranslator.GetItemText(IMPORT_MODULE, "Text"));
            DevComponents.DotNetBar.ButtonItem mnuChangeType = new DevComponents.DotNetBar.ButtonItem(CHANGE_TYPE,
                m_txtTranslator.GetItemText(CHANGE_TYPE, "Text"));
            DevComponents.DotNetBar.ButtonItem mnuCopyAsProgram = new DevComponents.DotNetBar.ButtonItem(COPY_AS_PROGRAM,
                m_txtTranslator.GetItemText(COPY_AS_PROGRAM, "Text"));
            DevComponents.DotNetBar.ButtonItem mnuCmdMoveTo = new DevComponents.DotNetBar.ButtonItem(CMD_MOVE_TO,
                m_txtTranslator.GetItemText(CMD_MOVE_TO, "Text"));
            DevComponents.DotNetBar.ButtonItem mnuCmdCompareModule = new DevComponents.DotNetBar.ButtonItem(COMPARE_MODULE,
                m_txtTranslator.GetItemText(COMPARE_MODULE, "Text"));
			// BeginGroup puts a separator before Compare, and one before Export further down,
			// splitting the Tools additions into two groups.
			mnuCmdCompareModule.ImageIndex = 56;
			mnuCmdCompareModule.BeginGroup = true;

            mnuExportModule.BeginGroup = true;
            mnuTools.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[]
            {
				mnuExportModule, 
				mnuImportModule, 
				mnuChangeType,
				mnuCmdMoveTo, 
				mnuCopyAsProgram,
				mnuCmdCompareModule
            });

            // Context separators are plain "-" items; each is stored in m_ctxMenuItems so Dispose
            // can remove it with the rest.
            System.Windows.Forms.MenuItem m_menuItemSep1 = new System.Windows.Forms.MenuItem("-");
            System.Windows.Forms.MenuItem m_menuItemSep2 = new System.Windows.Forms.MenuItem("-");
            System.Windows.Forms.MenuItem m_menuItemSep3 = new System.Windows.Forms.MenuItem("-");

            System.Windows.Forms.MenuItem m_menuItemExportModule = new System.Windows.Forms.MenuItem(mnuExportModule.Text);
            m_menuItemExportModule.Name = EXPORT_MODULE;

            System.Windows.Forms.MenuItem m_menuItemImportModule = new System.Windows.Forms.MenuItem(mnuImportModule.Text);
            m_menuItemImportModule.Name = IMPORT_MODULE;

            System.Windows.Forms.MenuItem m_menuItemChangeType = new System.Windows.Forms.MenuItem(mnuChangeType.Text);
            m_menuItemChangeType.Name = CHANGE_TYPE;

            System.Windows.Forms.MenuItem m_menuItemCopyAsProgram = new System.Windows.Forms.MenuItem(mnuCopyAsProgram.Text);
            m_menuItemCopyAsProgram.Name = COPY_AS_PROGRAM;

            // Security has no Tools entry, so its caption is read from the translator directly
            // instead of copied from a DotNetBar item.
            System.Windows.Forms.MenuItem m_menuItemCmdSecurity = new System.Windows.Forms.MenuItem(
                m_txtTranslator.GetItemText(SECURITY, "Text"));
            m_menuItemCmdSecurity.Name = SECURITY;

            System.Windows.Forms.MenuItem m_menuItemMoveTo = new System.Windows.Forms.MenuItem(mnuCmdMoveTo.Text);
            m_menuItemMoveTo.Name = CMD_MOVE_TO;

            System.Windows.Forms.MenuItem m_menuItemCompareModule = new System.Windows.Forms.MenuItem(mnuCmdCompareModule.Text);
            m_menuItemCompareModule.Name = COMPARE_MODULE;

            // The order here is the display order in the context menu; Dispose walks this same
            // array.
            m_ctxMenuItems = new System.Windows.Forms.MenuItem[] {
                m_menuItemSep1,
                m_menuItemExportModule,
                m_menuItemImportModule,
                m_menuItemChangeType,
                m_menuItemMoveTo,
                m_menuItemCopyAsProgram,
                m_menuItemSep2,
                m_menuItemCmdSecurity,
                m_menuItemSep3,
                m_menuItemCompareModule};
            mnuCtx.MenuItems.AddRange(m_ctxMenuItems);

            // Every command starts enabled; EnforceSecurity and SetReadOnlyState later set the
            // real state for the loaded module.
            m_repEditor.m_cmdHolder.AddCmd(EXPORT_MODULE, new CmdHolder.OnCommand(CmdExportModule),
                CmdHolder.CmdStateE.ENABLED);
            m_repEditor.m_cmdHolder.AddCmd(IMPORT_MODULE, new CmdHolder.OnCommand(CmdImportModule),
                CmdHolder.CmdStateE.ENABLED);
            m_repEditor.m_cmdHolder.AddCmd(COPY_AS_PROGRAM, new CmdHolder.OnCommand(CmdCopyAsProgram),
                CmdHolder.CmdStateE.ENABLED);
            m_repEditor.m_cmdHolder.AddCmd(CHANGE_TYPE, new CmdHolder.OnCommand(CmdChangeType),
                CmdHolder.CmdStateE.ENABLED);
            m_repEditor.m_cmdHolder.AddCmd(CMD_MOVE_TO, new CmdHolder.OnCommand(CmdMoveTo),
                CmdHolder.CmdStateE.ENABLED);
            m_repEditor.m_cmdHolder.AddCmd(SECURITY, new CmdHolder.OnCommand(CmdSecurity),
                CmdHolder.CmdStateE.ENABLED);
            m_repEditor.m_cmdHolder.AddCmd(COMPARE_MODULE, new CmdHolder.OnCommand(CmdCompareModule),
                CmdHolder.CmdStateE.ENABLED);

            // AddTrigger ties each menu item or button to its command, which is how btnExport,
            // btnImport, btnSecurity and btnCompare act: they have no Click handlers of their own.
            // SetCmdState on a command then applies to all of its triggers at once.
            m_repEditor.m_cmdHolder.AddTrigger(null, EXPORT_MODULE, mnuExportModule, m_menuItemExportModule, btnExport);
            m_repEditor.m_cmdHolder.AddTrigger(null, IMPORT_MODULE, mnuImportModule, m_menuItemImportModule, btnImport);
            m_repEditor.m_cmdHolder.AddTrigger(null, COPY_AS_PROGRAM, mnuCopyAsProgram, m_menuItemCopyAsProgram);
            m_repEditor.m_cmdHolder.AddTrigger(null, CHANGE_TYPE, mnuChangeType, m_menuItemChangeType);
            m_repEditor.m_cmdHolder.AddTrigger(null, CMD_MOVE_TO, mnuCmdMoveTo, m_menuItemMoveTo);
            m_repEditor.m_cmdHolder.AddTrigger(null, SECURITY, m_menuItemCmdSecurity, btnSecurity);
			m_repEditor.m_cmdHolder.AddTrigger(null, COMPARE_MODULE, mnuCmdCompareModule, m_menuItemCompareModule, btnCompare);
        }

        /// <summary>
        /// Shows the module key dialog modally over the editor and returns true only when the user
        /// confirms with OK; any other close means no key was given.
        /// </summary>
        public override bool AskForPrimaryKeyB(Rowset rs)
        {
            bool b = false;

            using (frmRepEditorChildModulePK dlg = new frmRepEditorChildModulePK(rs, m_repEditor))
            {
                b = dlg.ShowDialog(m_repEditor) == DialogResult.OK;
            }

            return b;
        }

        /// <summary>
        /// Binds the record toolbar to the framework handler once base init has created it; the
        /// cast throws if that handler is of another type.
        /// </summary>
        public override void InitV()
        {
            base.InitV();

            tbSystem.RowsetTreeDefNodeHandler = (RowsetTreeDefNodeHandler)this.RowsetTreeDefFramework;
        }

        #region Toolbar Cmds

        /// <summary>
        /// Intercepts DELETE so that the module is removed through the data connection before the
        /// framework continues; every other command goes straight to the base.
        /// </summary>
        protected override void OnBeforeExecuteCmd(object sender, RowsetTreeDefNodeHandler.ExecuteCmdEventArgs e)
        {
            switch (e.Cmd)
            {
                case sdToolbarCmd.DELETE:

                    if (m_module != null)
                    {
                        RCModule rc = this.m_module.rsModule;

                        // A line still in Insert state has never been saved, so no database delete
                        // is needed and the command runs on.
                        if (rc.LineState != LineState.Insert)
                        {
                            // The "$ALL" module can never be deleted; a warning is logged against
                            // the rowset and the command is cancelled.
                            if (this.ModuleName == "$ALL")
                            {
                                string sError =
                                    m_app.GetAtomText("UNABLE_TO_DELETE_$ALL", AtomType.TextMsg);
                                m_app.Errors.Add(0, ErrorLevel.Warning, sError,
                                        RowsetTree.RowsetTreeDef.Name,
                                        ObjType.otRowset, RowsetTree);
                                e.Cancel = true;
                            }
                            else
                            {
                                // Deletes the module in the database by system name and upper-case
                                // module name, passing the current commit number.
                                int hr = this.m_app.DataConnection.DeleteModule(
                                    this.fldAPPSYSTNAME.FieldDef.Value,
                                    this.ModuleName,
                                    Commit.CommitNo, Rep.Application);
                                if (hr == (int)ErrorCodes.ER_O)
                                {
                                    // On success the line is set to Insert, the same state that
                                    // skips the database call above, so the framework does not
                                    // treat it as a saved row.
                                    rc.LineState = LineState.Insert;
                                }
                                else
                                {
                                    // Any non-success code cancels the framework delete, so the
                                    // row stays on screen.
                                    e.Cancel = true;
                                }
                            }
                        }
                    }
                    break;
                default:
                    // Only non-DELETE commands reach the base handler; DELETE is handled entirely
                    // by the case above.
                    base.OnBeforeExecuteCmd(sender, e);
                    break;
            }
        }

        /// <summary>
        /// Exports only when the form holds no unsaved edits; otherwise it shows a message that
        /// asks the user to finish first.
        /// </summary>
        private void CmdExportModule()
        {
            if (!RowsetTreeDefFramework.IsDirtyB())
            {
                int hr = m_app.DataConnection.ExportModule(
                            this.fldAPPSYSTNAME.FieldDef.Value,
                            this.ModuleName, "", Rep.GUI);
            }
            else
            {
                MessageBox.Show(m_app.GetAtomText("ERR_COMPLETE_EXPORT_MODULE", AtomType.TextMsg),
                    m_app.GetAtomText("txtPrgTitle", AtomType.Message), MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Instance wrapper that passes this page's application, editor and framework to the shared
        /// static routine.
        /// </summary>
        private void CmdImportModule()
        {
            ImportModule(m_app, m_repEditor, RowsetTreeDefFramework);
        }

        /// <summary>
        /// Public and static so other editors can run the same import with their own app, form and
        /// framework. Nothing is imported while the framework is dirty.
        /// </summary>
        public static void ImportModule(DalteRia.Application app, frmBaseSBEditor frmRep, RowsetTreeDefHandlerForSelectionBuffer rstdFwk)
        {
            if (!rstdFwk.IsDirtyB())
            {
                // Import is done with Replace.Modify and the GUI mode, with an empty file
                // argument.
                int hr = app.DataConnection.ImportModule("", Replace.Modify, Rep.GUI);
                if (hr == (int)ErrorCodes.ER_O)
                {
                    // Only a successful import refreshes the editor form.
                    frmRep.FormRefresh();
                }
                else if (hr == (int)ErrorCodes.EROOR_METAMODEL_PROTECTED_MODULES_DETECTED)
                {
                    // Protected-module violations get a dedicated message instead of the generic
                    // failure text.
                    MessageBox.Show(app.GetAtomText("ERR_CANNOT_IMPORT_MDL_PROTEC_VIOLATION", AtomType.TextMsg),
                    app.GetAtomText("txtPrgTitle", AtomType.Message), MessageBoxButtons.OK);
                }
                else if (!(hr == (int)ErrorCodes.ER_O || hr == (int)ErrorCodes.EROOR_IMPORT_CANCELLED ||
                                hr == (int)ErrorCodes.EROOR_METAMODEL_VERSION_UNSUPPORTED || hr == -1))
                {
                    // Generic failure text plus SCUtil's description of hr. Cancelled imports,
                    // unsupported metamodel versions and -1 show nothing here.
                    MessageBox.Show(app.GetAtomText("ERR_IMPORT_FAILED",
                        AtomType.TextMsg) + " " + SCUtil.GetErrorDescription(hr),
                    app.GetAtomText("txtPrgTitle", AtomType.Message), MessageBoxButtons.OK);
                }
            }
            else
            {
                MessageBox.Show(app.GetAtomText("ERR_COMPLETE_IMPORT_MODULE", AtomType.TextMsg),
                app.GetAtomText("txtPrgTitle", AtomType.Message), MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Moves a Public or Global module to another place through frmMoveTo; modules of any other
        /// type are left unchanged and get no message.
        /// </summary>
        void CmdMoveTo()
        {
            if (!RowsetTreeDefFramework.IsDirtyB())
            {
                RepModule.ModuleTypeE moduleType = (RepModule.ModuleTypeE)this.fldMODTYPE.FieldDef.ValueAsInt;
                if (moduleType == RepModule.ModuleTypeE.Public || moduleType == RepModule.ModuleTypeE.Global)
                {
                    // Maps the module type to the matching component type the move dialog expects.
                    SCUtil.ComponentTypeE type =
                        moduleType == RepModule.ModuleTypeE.Public ? SCUtil.ComponentTypeE.Public_module :
                        SCUtil.ComponentTypeE.Global_module;
                    using (frmMoveTo dlg = new frmMoveTo(m_app, type,
                            ModuleName, fldAPPSYSTNAME.FieldDef.Value,
                            fldSECTFULLPATH.FieldDef.Value, StudioSecurity, this.RepositoryEditor.ConfigHelper))
                    {
                        // Refreshes the editor only when the dialog returns OK.
                        if (dlg.ShowDialog() == DialogResult.OK)
                        {
                            m_repEditor.FormRefresh();
                        }
                    }
                }
            }
            else
            {
                // Unsaved edits block the move; the message asks the user to save first.
                MessageBox.Show(m_app.GetAtomText(
                    "txtSaveBeforeMoveObject", AtomType.Message),
                    m_app.GetAtomText("txtPrgTitle", AtomType.Message));
            }
        }

        /// <summary>
        /// Switches a module between Public and Global and saves the line. bIsError stays true
        /// while each step succeeds, and the type is flipped only when it is still true at the end.
        /// </summary>
        void CmdChangeType()
        {
            if (RowsetTreeDefFramework.IsDirtyB())
            {
                MessageBox.Show(m_app.GetAtomText(
                   "ERR_COMPLETE_CHANGE_TYPE", AtomType.TextMsg),
                 m_app.GetAtomText(
                   "txtPrgTitle", AtomType.Message));
            }
            else
            {
                // Both query texts are loaded from atoms up front, though only the Public branch
                // runs them.
                string strSql1 = m_app.GetAtomText("CHECK_EXTSYS_USAGE", AtomType.QryObject);
                string strSql2 = m_app.GetAtomText("DELETE_INCLUSIONS", AtomType.QryObject);

                RepModule.ModuleTypeE moduleType = (RepModule.ModuleTypeE)this.fldMODTYPE.FieldDef.ValueAsInt;
                if (moduleType == RepModule.ModuleTypeE.Public || moduleType == RepModule.ModuleTypeE.Global)
                {
                    DialogResult dr = DialogResult.Yes;
                    SqlCursor cr;
                    bool bIsUsed = false;
                    bool bIsError = true;

                    // Only Public modules are checked and cleaned up first; Global modules skip
                    // straight to the flip.
                    if (moduleType == RepModule.ModuleTypeE.Public)
                    {
                        if (m_app.DataConnection.Execute(strSql1, out cr) == (int)ErrorCodes.ER_O)
                        {
                            // bIsUsed is true when the first cr.Next() returns 0; the cursor is
                            // closed right after that single read.
                            bIsUsed = cr.Next() == 0;
                            cr.Close();
                        }
                        else
                        {
                            // A failed usage query clears bIsError, so the DB error is shown and
                            // the type stays unchanged.
                            bIsError = false;
                            MessageBox.Show(m_app.Tool.DBErrorMessage,
                              m_app.GetAtomText("txtPrgTitle", AtomType.Message));
                        }

                        if (bIsError)
                        {
                            if (bIsUsed)
                            {
                                // The user is asked to confirm only when bIsUsed is set; otherwise
                                // dr keeps its default of Yes and the inclusions are deleted
                                // without a prompt.
                                dr =
                                    MessageBox.Show(
                                       m_app.GetAtomText("CONFIRM_TYPE_CHANGE", AtomType.Message),
                                       m_app.GetAtomText("txtPrgTitle", AtomType.Message),
                                       MessageBoxButtons.YesNo,
                                       MessageBoxIcon.Question);
                            }

                            if (dr == DialogResult.Yes)
                            {
                                // A failure deleting inclusions also stops the type change.
                                if (m_app.DataConnection.Execute(strSql2) != (int)ErrorCodes.ER_O)
                                {
                                    bIsError = false;
                                    MessageBox.Show(m_app.Tool.DBErrorMessage,
                                       m_app.GetAtomText("txtPrgTitle", AtomType.Message));
                                }
                            }
                            else
                            {
                                // Answering No leaves the module as it was.
                                bIsError = false;
                            }
                        }
                    }

                    if (bIsError)
                    {
                        // Example: a Public module becomes Global, and any other value (here
                        // Global) becomes Public. SaveLine then stores the new value.
                        fldMODTYPE.FieldDef.ValueAsInt = moduleType == RepModule.ModuleTypeE.Public ?
                            (int)RepModule.ModuleTypeE.Global : (int)RepModule.ModuleTypeE.Public;

                        SaveLine();
                    }
                }
            }
        }

        /// <summary>
        /// Creates a program from this module: the module is exported to a temp file and imported
        /// back as a program, then the transaction is committed or rolled back as a whole.
        /// </summary>
        void CmdCopyAsProgram()
        {
            if (RowsetTreeDefFramework.IsDirtyB())
            {
                MessageBox.Show(m_app.GetAtomText(
                   "ERR_COMPLETE_COPY_AS_PROGRAM", AtomType.TextMsg),
                 m_app.GetAtomText(
                   "txtPrgTitle", AtomType.Message));
            }
            else
            {
                //Set module to private type
                string strSqlPrvType = m_app.GetAtomText("SET_MODULE_PRIVATE", AtomType.QryObject);
                // A fresh PROGRAM tree with one blank line holds the new program's key; the using
                // block disposes it on every path.
                RowsetTreeDef treeDef = m_app.RowsetTreeDefs["PROGRAM"];
                using (RowsetTree prgTree = treeDef.RowsetTrees.Add())
                {
                    Rowset rs = prgTree.RootRowset;
                    rs.AddBlankLine();
                    Fields fds = rs.Fields;
                    //set APPSYSTNAME and SECTFULLPATH to the same as the Module
                    fds["APPSYSTNAME"].Value = fldAPPSYSTNAME.FieldDef.Value;
                    fds["SECTFULLPATH"].Value = fldSECTFULLPATH.FieldDef.Value;
                    Field fd = fds["APPNAME"];
                    Field fd1 = fds["APPNAMECASE"];
                    // APPNAME and APPNAMECASE are made selectable only while the key dialog is
                    // open, and both are reset right after it closes.
                    fd.FieldDef.IsSelectable = true;
                    fd1.FieldDef.IsSelectable = true;
                    bool bIsOkPressed = false;
                    using (frmRepEditorChildProgramPK dlgPrgPK =
                                                    new frmRepEditorChildProgramPK(rs))
                    {
                        bIsOkPressed = dlgPrgPK.ShowDialog(m_repEditor) == DialogResult.OK;
                    }
                    fd.FieldDef.IsSelectable = false;
                    fd1.FieldDef.IsSelectable = false;

                    if (bIsOkPressed)
                    {
                        // SQL is rebuilt before the insert text of SYSTMODULELST is patched, so
                        // the patch applies to the current command. The patch rewrites every
                        // ",APPNAME," to ",MODNAME,", and only where APPNAME has a comma on both
                        // sides.
                        treeDef.BuildSqlCommand(true);
                        RowsetTreeDefNode rsn = treeDef.FindNode("SYSTMODULELST");
                        if (rsn != null)
                        {
                            rsn.InsertSqlCommand = rsn.InsertSqlCommand.Replace(",APPNAME,", ",MODNAME,");
                        }
                        bool bIsError = false;
                        // GetTempFileName creates an empty file on disk; the export writes into
                        // it.
                        string tempXmlFile = System.IO.Path.GetTempFileName();
                        // Rep.None is passed here, as in the import below, unlike the GUI mode of
                        // CmdExportModule.
                        int hr = m_app.DataConnection.ExportModule(
                                    fldAPPSYSTNAME.FieldDef.Value,
                                    ModuleName, tempXmlFile, Rep.None);
                        if (hr != (int)ErrorCodes.ER_O)
                        {
                            // The failure message appends the raw numeric hr to the text.
                            MessageBox.Show(m_app.GetAtomText("ERR_EXPORT_FAILED",
                                AtomType.TextMsg) + hr.ToString(),
                            m_app.GetAtomText("txtPrgTitle", AtomType.Message));
                        }
                        else
                        {
                            //import the module as a program
                            hr = m_app.DataConnection.ImportModule(tempXmlFile,
                                fldAPPSYSTNAME.FieldDef.Value,
                                fd.Value,
                                fldSECTFULLPATH.FieldDef.Value,
                                Replace.NameClash, Rep.None);
                            if (hr != (int)ErrorCodes.ER_O)
                            {
                                MessageBox.Show(m_app.GetAtomText("ERR_IMPORT_FAILED",
                                                    AtomType.TextMsg) + hr.ToString(),
                                       m_app.GetAtomText("txtPrgTitle", AtomType.Message));
                            }
                            else
                            {
                                // Sets the module to private only after the import has succeeded.
                                hr = m_app.DataConnection.Execute(strSqlPrvType);
                                if (hr != (int)ErrorCodes.ER_O)
                                {
                                    MessageBox.Show(m_app.Tool.DBErrorMessage,
                                        m_app.GetAtomText("txtPrgTitle", AtomType.Message));
                                }
                                else
                                {
                                    // Writes the new program tree last; only success at this step
                                    // sets bIsError to true.
                                    hr = prgTree.UpdateToDb();
                                    if (hr != (int)ErrorCodes.ER_O)
                                    {
                                        MessageBox.Show(m_app.Tool.DBErrorMessage,
                                        m_app.GetAtomText("txtPrgTitle", AtomType.Message));
                                    }
                                    else
                                    {
                                        bIsError = true;
                                    }
                                }
                            }
                            // The temp file is deleted once the import path has run, whatever its
                            // result.
                            System.IO.File.Delete(tempXmlFile);
                        }
                        if (bIsError)
                        {
                            // bIsError true here means all four steps succeeded, so the work is
                            // committed and the editor refreshed; any failure rolls back.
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
        }

        void CmdCompareModule()
        {
            //Prompt the dialog if the selected module has been updated, but not yet saved.
			if (EnsureSavedState())
			{
				// Opens the delta view for the current system, section and module on this
				// connection and user, in the SQL design mode from frmMain.
				Delta.DeltaFormsManager.ShowDelta(m_repEditor, m_app.ConnectionName,
					m_app.UserName, "", CurrentSystemName, CurrentSectFullPath,
                    CurrentModuleName, null, frmMain.SQLDesignMode);
			}
        }

        #endregion

        /// <summary>
        /// Adjusts fields after a module is opened, then turns off Duplicate and Copy-From for this
        /// page before base processing runs.
        /// </summary>
        public override void AfterOpenV(OpenItemModeE eMode)
        {
            RCModule rs = this.m_module.rsModule;

            switch (eMode)
            {
                case OpenItemModeE.Duplicate:
                case OpenItemModeE.CopyFrom:
                    // Copying reads the source row from the selection buffer; the type comes from
                    // its MODTYPECREATE column, not from MODTYPE.
                    FieldDefs fdsSrc = this.SelectionBufferRowset.RowsetDef.FieldDefs;

                    fldMODNAMECASE.FieldDef.Value =
                        fdsSrc["MODNAMECASE"].Value;
                    fldMODTYPE.FieldDef.Value =
                        fdsSrc["MODTYPECREATE"].Value;
                    break;
                case OpenItemModeE.OpenExist:
                    // For existing modules the case-preserving and upper-case name fields are
                    // reconciled by SCUtil.
                    SCUtil.EnsureCaseSensitiveName(
                                        rs.fldMODNAMECASE,
                                        rs.fldMODNAME);
                    break;
            }

            ContextMenu mnuCtx = m_repEditor.BaseContextMenu;

            DevComponents.DotNetBar.Bar mnuBar = m_repEditor.MainBar.Bars["mnuMain"];

            DevComponents.DotNetBar.ButtonItem mnuFile = ((DevComponents.DotNetBar.ButtonItem)mnuBar.Items["miFile"]);
            DevComponents.DotNetBar.ButtonItem mnuTools = ((DevComponents.DotNetBar.ButtonItem)mnuBar.Items["miTools"]);
            
            DevComponents.DotNetBar.ButtonItem mnuDuplicate = ((DevComponents.DotNetBar.ButtonItem)mnuFile.SubItems["ItemDup"]);
            // Copy-From is looked up in the Tools submenu by CMD_COPY_FROM; both items are
            // disabled for module pages.
            DevComponents.DotNetBar.ButtonItem mnuCopyFrom = ((DevComponents.DotNetBar.ButtonItem)mnuTools.SubItems[CMD_COPY_FROM]);
            mnuDuplicate.Enabled = false;
            mnuCopyFrom.Enabled = false;

            bool bNotEmpty = rs.LineCount != 0;
            // Context items carry no stable name link to the DotNetBar items, so they are matched
            // by caption text; null entries are skipped.
            foreach (System.Windows.Forms.MenuItem item in mnuCtx.MenuItems)
            {
                if (item != null && (string.Compare(item.Text, mnuDuplicate.Text) == 0 ||
                    string.Compare(item.Text, mnuCopyFrom.Text) == 0))
                {
                    item.Enabled = false;
                }
            }

            // Links to the system and section dialogs are usable only when a module line is
            // loaded.
            SCUtil.EnableControl(bNotEmpty, staLinkAPPSYSTNAME, staLinkSECTFULLPATH);

            // Base runs last, after the menus and fields are set.
            base.AfterOpenV(eMode);
        }

        /// <summary>
        /// Recomputes which commands are allowed for the current module from its type and the
        /// rights in StudioSecurity.
        /// </summary>
        protected override void EnforceSecurity()
        {
            base.EnforceSecurity();

            bool bNotEmpty = m_module.rsModule.LineCount > 0;
            bool bCanCopyAsProgram = true;
            bool bCanDo;

            sdProtec.Security sdSecurity = StudioSecurity;
            bool bCanDoPlat = sdSecurity.CanAdminAll();

            CmdHolder cmdHolder = m_repEditor.m_cmdHolder;
            string sys = CurrentSystemName;
            string path = CurrentSectFullPath;
            string mod = CurrentModuleName;
            // With no line loaded the type defaults to System, but every enable test below also
            // requires bNotEmpty, except the one for b.
            RepModule.ModuleTypeE type = RepModule.ModuleTypeE.System;

            if (bNotEmpty)
            {
                type = (RepModule.ModuleTypeE)fldMODTYPE.FieldDef.ValueAsInt;
            }

            // Security admin: Global and Public modules need their own admin right for this
            // system, path and module, while System modules need CanAdminAll.
            bCanDo = bNotEmpty && (((type == RepModule.ModuleTypeE.Global) && sdSecurity.CanAdminGlbMod(sys, path, mod)) ||
                                   ((type == RepModule.ModuleTypeE.Public) && sdSecurity.CanAdminPubMod(sys, path, mod)) ||
                                   ((type == RepModule.ModuleTypeE.System) && bCanDoPlat));
            if (!bCanDo)
            {
                m_repEditor.m_cmdHolder.SetCmdState(SECURITY, CmdHolder.CmdStateE.DISABLED);
            }
            else
            {
                m_repEditor.m_cmdHolder.SetCmdState(SECURITY, CmdHolder.CmdStateE.ENABLED);
            }

            // Export follows the same pattern; losing export rights also blocks Copy as program,
            // which needs an export.
            bCanDo = bNotEmpty && (((type == RepModule.ModuleTypeE.Global) && sdSecurity.CanExportGlbMod(sys, path, mod)) ||
                                   ((type == RepModule.ModuleTypeE.Public) && sdSecurity.CanExportPubMod(sys, path, mod)) ||
                                   ((type == RepModule.ModuleTypeE.System) && bCanDoPlat));
            if (!bCanDo)
            {
                cmdHolder.SetCmdState(EXPORT_MODULE, CmdHolder.CmdStateE.DISABLED);
                bCanCopyAsProgram = false;
            }
            else
            {
                cmdHolder.SetCmdState(EXPORT_MODULE, CmdHolder.CmdStateE.ENABLED);
            }

            // Copy as program also needs the right to create programs in this system and path.
            if (!sdSecurity.CanCreatePrg(sys, path))
            {
                bCanCopyAsProgram = false;
            }

            if (bNotEmpty && bCanCopyAsProgram)
            {
                cmdHolder.SetCmdState(COPY_AS_PROGRAM, CmdHolder.CmdStateE.ENABLED);
            }
            else
            {
                cmdHolder.SetCmdState(COPY_AS_PROGRAM, CmdHolder.CmdStateE.DISABLED);
            }

            // Change type needs update rights on the current type and create rights for the target
            // type. Example: a Global module is switchable only if the user can update Global and
            // create Public modules here; "$ALL" and System modules are never switchable.
            if (bNotEmpty && ModuleName != "$ALL" &&
                (((type == RepModule.ModuleTypeE.Global) && sdSecurity.CanUpdateGlbMod(sys, path, mod)) ||
                                   ((type == RepModule.ModuleTypeE.Public) && sdSecurity.CanUpdatePubMod(sys, path, mod))))
            {
                if ((type == RepModule.ModuleTypeE.Global && sdSecurity.CanCreatePubMod(sys, path))
                  || (type == RepModule.ModuleTypeE.Public && sdSecurity.CanCreateGlbMod(sys, path)))
                {
                    cmdHolder.SetCmdState(CHANGE_TYPE, CmdHolder.CmdStateE.ENABLED);
                }
                else
                {
                    cmdHolder.SetCmdState(CHANGE_TYPE, CmdHolder.CmdStateE.DISABLED);
                }
            }
            else
            {
                cmdHolder.SetCmdState(CHANGE_TYPE, CmdHolder.CmdStateE.DISABLED);
            }

            if (bNotEmpty &&
                (((type == RepModule.ModuleTypeE.Global) && sdSecurity.CanDeleteGlbMod(sys, path, mod)) ||
                                   ((type == RepModule.ModuleTypeE.Public) && sdSecurity.CanDeletePubMod(sys, path, mod))))
            {
                // Deletion follows the delete right, except for "$ALL", which is never deletable
                // here.
                this.RowsetTreeDefFramework.AllowDelete = ModuleName != "$ALL" ? sdAllow.Default : sdAllow.DontUse;
            }
            else
            {
                this.RowsetTreeDefFramework.AllowDelete = sdAllow.DontUse;
            }

            // Insert is allowed when the user may create either Public or Global modules in this
            // system and path.
            if (bNotEmpty &&
                    (sdSecurity.CanCreatePubMod(sys, path) || sdSecurity.CanCreateGlbMod(sys, path)))
            {
                this.RowsetTreeDefFramework.AllowInsert = sdAllow.Default;
            }
            else
            {
                this.RowsetTreeDefFramework.AllowInsert = sdAllow.DontUse;
            }

            // Update right for the current type (CanAdminAll for System) drives renaming, in-tree
            // label editing and, when a line is loaded, read-only state.
            bool b = ((type == RepModule.ModuleTypeE.Global) && sdSecurity.CanUpdateGlbMod(sys, path, mod)) ||
                        ((type == RepModule.ModuleTypeE.Public) && sdSecurity.CanUpdatePubMod(sys, path, mod)) ||
                        ((type == RepModule.ModuleTypeE.System) && bCanDoPlat);
            m_ctxMenu.MenuItems["ItemRename"].Enabled = b;
            if (m_repEditor is frmMultiRepEditor)
            {
                (m_repEditor as frmMultiRepEditor).RepTreeView.LabelEdit = b;
            }

            // SetReadOnlyState is called last, so its Compare and Move states win over any earlier
            // setting.
            this.SetReadOnlyState(bNotEmpty && b);
        }

        /// <summary>
        /// Turns editing on or off and keeps Compare and Move in step with it: both are usable only
        /// on an editable module.
        /// </summary>
        protected override void SetReadOnlyState(bool bEnabled)
        {
            base.SetReadOnlyState(bEnabled);

            this.RowsetTreeDefFramework.AllowUpdate = bEnabled ? sdAllow.Use : sdAllow.DontUse;

            m_repEditor.m_cmdHolder.SetCmdState(COMPARE_MODULE, bEnabled ? CmdHolder.CmdStateE.ENABLED : CmdHolder.CmdStateE.DISABLED);
            m_repEditor.m_cmdHolder.SetCmdState(CMD_MOVE_TO, bEnabled ? CmdHolder.CmdStateE.ENABLED : CmdHolder.CmdStateE.DISABLED);

            // The flag passed is the inverse: a read-only page passes true for the module rowset
            // definition.
            EditorFieldConfiguration.IgnoreRowsetDefs(!bEnabled, this.RowsetTreeDefFramework.Rowset.RowsetDef);
        }

        /// <summary>
        /// Returns false when there is no module or validation fails, which stops the save.
        /// </summary>
        public override bool BeforeSaveB()
        {
            bool bOk = false;
            RCModule rc;

            if (this.m_module != null)
            {
                bOk = this.m_module.ValidateBeforeSave();
                if (bOk)
                {
                    rc = this.m_module.rsModule;
                    // A new line gets its upper-case key from the typed name, for example "Orders"
                    // stored as "ORDERS"; existing lines keep their key.
                    if (rc.LineState == LineState.Insert)
                    {
                        rc.fldMODNAME.Value = fldMODNAMECASE.FieldDef.Value.ToUpper();
                    }

                    SCUtil.EnsureCaseSensitiveName(
                        rc.fldMODNAMECASE,
                        rc.fldMODNAME);
                }
            }

            return bOk;
        }

        /// <summary>
        /// Routes link clicks by the label's field name; names not listed do nothing.
        /// </summary>
        private void OnLinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            FldLinkLabel lnkLabel = sender as FldLinkLabel;
            if (lnkLabel != null)
            {
                string sFieldName = lnkLabel.FieldName;
                switch (sFieldName)
                {
                    case "APPSYSTNAME":
                        frmSingleRepEditor.ShowSystemDialog(
                                m_repEditor, 
                                m_repEditor,
                                this.fldAPPSYSTNAME.FieldDef.Value);
                        break;
                    case "SECTFULLPATH":
                        frmSingleRepEditor.ShowSectionDialog(
                                m_repEditor, 
                                m_repEditor,
                                this.fldAPPSYSTNAME.FieldDef.Value,
                                this.fldSECTFULLPATH.FieldDef.Value);
                        break;
                    case "MODDESC":
                        // The description opens in a popup memo editor.
                        this.fldMODDESC.FieldDef.PopupMemoEditor();
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Creates and lays out the controls. Every fld* control binds to the SYSTMODULE rowset,
        /// the two link labels bind to SYSTQUEST fields and share OnLinkClicked, and the four
        /// buttons get their actions from the AddTrigger calls in PostInitV.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRepEditorChildModule));
            this.fldMODDESC = new DalteRia.DalteRiaField();
            this.fldLASTMODIFDATE = new DalteRia.DalteRiaField();
            this.staLASTMODIFDATE = new DalteRia.DalteRiaStat();
            this.fldCREATIONDATE = new DalteRia.DalteRiaField();
            this.staCREATIONDATE = new DalteRia.DalteRiaStat();
            this.fldAUTHOR = new DalteRia.DalteRiaField();
            this.staAUTHOR = new DalteRia.DalteRiaStat();
            this.fldMODTYPE = new DalteRia.DalteRiaField();
            this.staMODTYPE = new DalteRia.DalteRiaStat();
            this.fldMODFULLNAME = new DalteRia.DalteRiaField();
            this.staMODFULLNAME = new DalteRia.DalteRiaStat();
            this.fldMODNAMECASE = new DalteRia.DalteRiaField();
            this.staMODNAMECASE = new DalteRia.DalteRiaStat();
            this.fldSECTFULLPATH = new DalteRia.DalteRiaField();
            this.fldAPPSYSTNAME = new DalteRia.DalteRiaField();
            this.tbSystem = new DalteRia.Framework.Window.RowsetTreeDefNodeToolbar();
            this.staLinkAPPSYSTNAME = new DalteRia.Toolkit.Window.FldLinkLabel();
            this.staLinkSECTFULLPATH = new DalteRia.Toolkit.Window.FldLinkLabel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageDef = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnCompare = new System.Windows.Forms.Button();
            this.btnSecurity = new System.Windows.Forms.Button();
            this.btnExport = new System.Windows.Forms.Button();
            this.btnImport = new System.Windows.Forms.Button();
            this.tabPageNotes = new System.Windows.Forms.TabPage();
            this.indicatorFldModNotes = new DalteRia.Toolkit.Window.IndicatorFieldFilled(this.components);
            this.panelMain.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPageDef.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabPageNotes.SuspendLayout();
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
            // 
            // panelMain
            // 
            this.panelMain.AutoScroll = true;
            this.panelMain.Controls.Add(this.tabControl1);
            this.panelMain.Controls.Add(this.tbSystem);
            this.panelMain.Size = new System.Drawing.Size(640, 590);
            // 
            // fldMODDESC
            // 
            this.fldMODDESC.AutoHScroll = false;
            this.fldMODDESC.AutoVScroll = true;
            this.fldMODDESC.BackColor = System.Drawing.SystemColors.Window;
            this.fldMODDESC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fldMODDESC.DropDownWidth = 500;
            this.fldMODDESC.FieldName = "MODDESC";
            this.fldMODDESC.Location = new System.Drawing.Point(0, 0);
            this.fldMODDESC.Multiline = true;
            this.fldMODDESC.Name = "fldMODDESC";
            this.fldMODDESC.RowsetName = "SYSTMODULE";
            this.fldMODDESC.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.fldMODDESC.Size = new System.Drawing.Size(632, 539);
            this.fldMODDESC.TabIndex = 3;
            // 
            // fldLASTMODIFDATE
            // 
            this.fldLASTMODIFDATE.BackColor = System.Drawing.SystemColors.Window;
            this.fldLASTMODIFDATE.DropDownWidth = 128;
            this.fldLASTMODIFDATE.FieldName = "LASTMODIFDATE";
            this.fldLASTMODIFDATE.Location = new System.Drawing.Point(109, 228);
            this.fldLASTMODIFDATE.Name = "fldLASTMODIFDATE";
            this.fldLASTMODIFDATE.RowsetName = "SYSTMODULE";
            this.fldLASTMODIFDATE.Size = new System.Drawing.Size(128, 22);
            this.fldLASTMODIFDATE.TabIndex = 39;
            this.fldLASTMODIFDATE.TabStop = false;
            // 
            // staLASTMODIFDATE
            // 
            this.staLASTMODIFDATE.AtomType = DalteRia.AtomType.TextItm;
            this.staLASTMODIFDATE.ControlType = DalteRia.CtlType.ddDateTime;
            this.staLASTMODIFDATE.FieldName = "LASTMODIFDATE";
            this.staLASTMODIFDATE.Location = new System.Drawing.Point(11, 228);
            this.staLASTMODIFDATE.Name = "staLASTMODIFDATE";
            this.staLASTMODIFDATE.Prefix = false;
            this.staLASTMODIFDATE.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.Default;
            this.staLASTMODIFDATE.RowsetName = "SYSTMODULE";
            this.staLASTMODIFDATE.Size = new System.Drawing.Size(78, 16);
            this.staLASTMODIFDATE.TabIndex = 38;
            this.staLASTMODIFDATE.TabStop = false;
            this.staLASTMODIFDATE.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // fldCREATIONDATE
            // 
            this.fldCREATIONDATE.BackColor = System.Drawing.SystemColors.Window;
            this.fldCREATIONDATE.DropDownWidth = 128;
            this.fldCREATIONDATE.FieldName = "CREATIONDATE";
            this.fldCREATIONDATE.Location = new System.Drawing.Point(109, 200);
            this.fldCREATIONDATE.Name = "fldCREATIONDATE";
            this.fldCREATIONDATE.RowsetName = "SYSTMODULE";
            this.fldCREATIONDATE.Size = new System.Drawing.Size(128, 22);
            this.fldCREATIONDATE.TabIndex = 37;
            this.fldCREATIONDATE.TabStop = false;
            // 
            // staCREATIONDATE
            // 
            this.staCREATIONDATE.AtomType = DalteRia.AtomType.TextItm;
            this.staCREATIONDATE.ControlType = DalteRia.CtlType.ddDateTime;
            this.staCREATIONDATE.FieldName = "CREATIONDATE";
            this.staCREATIONDATE.Location = new System.Drawing.Point(11, 200);
            this.staCREATIONDATE.Name = "staCREATIONDATE";
            this.staCREATIONDATE.Prefix = false;
            this.staCREATIONDATE.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.Default;
            this.staCREATIONDATE.RowsetName = "SYSTMODULE";
            this.staCREATIONDATE.Size = new System.Drawing.Size(96, 16);
            this.staCREATIONDATE.TabIndex = 36;
            this.staCREATIONDATE.TabStop = false;
            this.staCREATIONDATE.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // fldAUTHOR
            // 
            this.fldAUTHOR.BackColor = System.Drawing.SystemColors.Window;
            this.fldAUTHOR.DropDownWidth = 200;
            this.fldAUTHOR.FieldName = "AUTHOR";
            this.fldAUTHOR.Location = new System.Drawing.Point(109, 171);
            this.fldAUTHOR.Name = "fldAUTHOR";
            this.fldAUTHOR.RowsetName = "SYSTMODULE";
            this.fldAUTHOR.Size = new System.Drawing.Size(268, 22);
            this.fldAUTHOR.TabIndex = 2;
            // 
            // staAUTHOR
            // 
            this.staAUTHOR.AtomType = DalteRia.AtomType.TextItm;
            this.staAUTHOR.ControlType = DalteRia.CtlType.ddDateTime;
            this.staAUTHOR.FieldName = "AUTHOR";
            this.staAUTHOR.Location = new System.Drawing.Point(11, 171);
            this.staAUTHOR.Name = "staAUTHOR";
            this.staAUTHOR.Prefix = false;
            this.staAUTHOR.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.Default;
            this.staAUTHOR.RowsetName = "SYSTMODULE";
            this.staAUTHOR.Size = new System.Drawing.Size(96, 16);
            this.staAUTHOR.TabIndex = 34;
            this.staAUTHOR.TabStop = false;
            this.staAUTHOR.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // fldMODTYPE
            // 
            this.fldMODTYPE.BackColor = System.Drawing.Color.Transparent;
            this.fldMODTYPE.ControlType = DalteRia.CtlType.ddPLC;
            this.fldMODTYPE.DropDownWidth = 330;
            this.fldMODTYPE.FieldName = "MODTYPE";
            this.fldMODTYPE.Location = new System.Drawing.Point(109, 148);
            this.fldMODTYPE.Name = "fldMODTYPE";
            this.fldMODTYPE.RowsetName = "SYSTMODULE";
            this.fldMODTYPE.Size = new System.Drawing.Size(330, 16);
            this.fldMODTYPE.TabIndex = 20;
            this.fldMODTYPE.TabStop = false;
            // 
            // staMODTYPE
            // 
            this.staMODTYPE.AtomType = DalteRia.AtomType.TextItm;
            this.staMODTYPE.ControlType = DalteRia.CtlType.ddDateTime;
            this.staMODTYPE.FieldName = "MODTYPE";
            this.staMODTYPE.Location = new System.Drawing.Point(11, 148);
            this.staMODTYPE.Name = "staMODTYPE";
            this.staMODTYPE.Prefix = false;
            this.staMODTYPE.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.Default;
            this.staMODTYPE.RowsetName = "SYSTMODULE";
            this.staMODTYPE.Size = new System.Drawing.Size(96, 16);
            this.staMODTYPE.TabIndex = 32;
            this.staMODTYPE.TabStop = false;
            this.staMODTYPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // fldMODFULLNAME
            // 
            this.fldMODFULLNAME.BackColor = System.Drawing.SystemColors.Window;
            this.fldMODFULLNAME.DropDownWidth = 500;
            this.fldMODFULLNAME.FieldName = "MODFULLNAME";
            this.fldMODFULLNAME.Location = new System.Drawing.Point(109, 119);
            this.fldMODFULLNAME.Name = "fldMODFULLNAME";
            this.fldMODFULLNAME.RowsetName = "SYSTMODULE";
            this.fldMODFULLNAME.Size = new System.Drawing.Size(500, 22);
            this.fldMODFULLNAME.TabIndex = 1;
            // 
            // staMODFULLNAME
            // 
            this.staMODFULLNAME.AtomType = DalteRia.AtomType.TextItm;
            this.staMODFULLNAME.ControlType = DalteRia.CtlType.ddDateTime;
            this.staMODFULLNAME.FieldName = "MODFULLNAME";
            this.staMODFULLNAME.Location = new System.Drawing.Point(11, 119);
            this.staMODFULLNAME.Name = "staMODFULLNAME";
            this.staMODFULLNAME.Prefix = false;
            this.staMODFULLNAME.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.Default;
            this.staMODFULLNAME.RowsetName = "SYSTMODULE";
            this.staMODFULLNAME.Size = new System.Drawing.Size(96, 16);
            this.staMODFULLNAME.TabIndex = 30;
            this.staMODFULLNAME.TabStop = false;
            this.staMODFULLNAME.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // fldMODNAMECASE
            // 
            this.fldMODNAMECASE.BackColor = System.Drawing.SystemColors.Window;
            this.fldMODNAMECASE.DropDownWidth = 200;
            this.fldMODNAMECASE.FieldName = "MODNAMECASE";
            this.fldMODNAMECASE.Location = new System.Drawing.Point(109, 90);
            this.fldMODNAMECASE.Name = "fldMODNAMECASE";
            this.fldMODNAMECASE.RowsetName = "SYSTMODULE";
            this.fldMODNAMECASE.Size = new System.Drawing.Size(268, 22);
            this.fldMODNAMECASE.TabIndex = 29;
            this.fldMODNAMECASE.TabStop = false;
            // 
            // staMODNAMECASE
            // 
            this.staMODNAMECASE.AtomType = DalteRia.AtomType.TextItm;
            this.staMODNAMECASE.ControlType = DalteRia.CtlType.ddDateTime;
            this.staMODNAMECASE.FieldName = "MODNAMECASE";
            this.staMODNAMECASE.Location = new System.Drawing.Point(11, 90);
            this.staMODNAMECASE.Name = "staMODNAMECASE";
            this.staMODNAMECASE.Prefix = false;
            this.staMODNAMECASE.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.Mandatory;
            this.staMODNAMECASE.RowsetName = "SYSTMODULE";
            this.staMODNAMECASE.Size = new System.Drawing.Size(96, 16);
            this.staMODNAMECASE.TabIndex = 28;
            this.staMODNAMECASE.TabStop = false;
            this.staMODNAMECASE.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // fldSECTFULLPATH
            // 
            this.fldSECTFULLPATH.BackColor = System.Drawing.SystemColors.Window;
            this.fldSECTFULLPATH.DropDownWidth = 500;
            this.fldSECTFULLPATH.FieldName = "SECTFULLPATH";
            this.fldSECTFULLPATH.Location = new System.Drawing.Point(109, 61);
            this.fldSECTFULLPATH.Name = "fldSECTFULLPATH";
            this.fldSECTFULLPATH.RowsetName = "SYSTMODULE";
            this.fldSECTFULLPATH.Size = new System.Drawing.Size(500, 22);
            this.fldSECTFULLPATH.TabIndex = 27;
            this.fldSECTFULLPATH.TabStop = false;
            // 
            // fldAPPSYSTNAME
            // 
            this.fldAPPSYSTNAME.BackColor = System.Drawing.SystemColors.Window;
            this.fldAPPSYSTNAME.DropDownWidth = 200;
            this.fldAPPSYSTNAME.FieldName = "APPSYSTNAME";
            this.fldAPPSYSTNAME.Location = new System.Drawing.Point(109, 32);
            this.fldAPPSYSTNAME.Name = "fldAPPSYSTNAME";
            this.fldAPPSYSTNAME.RowsetName = "SYSTMODULE";
            this.fldAPPSYSTNAME.Size = new System.Drawing.Size(268, 22);
            this.fldAPPSYSTNAME.TabIndex = 25;
            this.fldAPPSYSTNAME.TabStop = false;
            // 
            // tbSystem
            // 
            this.tbSystem.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.tbSystem.AutoSize = false;
            this.tbSystem.DropDownArrows = true;
            this.tbSystem.Location = new System.Drawing.Point(0, 0);
            this.tbSystem.Name = "tbSystem";
            this.tbSystem.RowsetTreeDefNodeHandler = null;
            this.tbSystem.ShowToolTips = true;
            this.tbSystem.Size = new System.Drawing.Size(640, 24);
            this.tbSystem.TabIndex = 23;
            this.tbSystem.TextAlign = System.Windows.Forms.ToolBarTextAlign.Right;
            this.tbSystem.ToolBarButtonSize = DalteRia.Framework.Window.RowsetTreeDefNodeToolbar.ToolBarSize.Small;
            // 
            // staLinkAPPSYSTNAME
            // 
            this.staLinkAPPSYSTNAME.BindVisible = true;
            this.staLinkAPPSYSTNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("SYSTQUEST", "APPSYSTNAME");
            this.staLinkAPPSYSTNAME.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.staLinkAPPSYSTNAME.Location = new System.Drawing.Point(8, 32);
            this.staLinkAPPSYSTNAME.Name = "staLinkAPPSYSTNAME";
            this.staLinkAPPSYSTNAME.RequiredMode = DalteRia.Toolkit.Window.FldLabel.RequiredModeE.Mandatory;
            this.staLinkAPPSYSTNAME.Size = new System.Drawing.Size(96, 16);
            this.staLinkAPPSYSTNAME.TabIndex = 82;
            this.staLinkAPPSYSTNAME.TabStop = true;
            this.staLinkAPPSYSTNAME.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnLinkClicked);
            // 
            // staLinkSECTFULLPATH
            // 
            this.staLinkSECTFULLPATH.BindVisible = true;
            this.staLinkSECTFULLPATH.FieldFullName = new DalteRia.Toolkit.FldFullName("SYSTQUEST", "SECTFULLPATH");
            this.staLinkSECTFULLPATH.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.staLinkSECTFULLPATH.Location = new System.Drawing.Point(8, 61);
            this.staLinkSECTFULLPATH.Name = "staLinkSECTFULLPATH";
            this.staLinkSECTFULLPATH.RequiredMode = DalteRia.Toolkit.Window.FldLabel.RequiredModeE.Mandatory;
            this.staLinkSECTFULLPATH.Size = new System.Drawing.Size(96, 16);
            this.staLinkSECTFULLPATH.TabIndex = 83;
            this.staLinkSECTFULLPATH.TabStop = true;
            this.staLinkSECTFULLPATH.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnLinkClicked);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPageDef);
            this.tabControl1.Controls.Add(this.tabPageNotes);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.ImageList = this.images;
            this.tabControl1.Location = new System.Drawing.Point(0, 24);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(640, 566);
            this.tabControl1.TabIndex = 84;
            // 
            // tabPageDef
            // 
            this.tabPageDef.Controls.Add(this.groupBox1);
            this.tabPageDef.Controls.Add(this.fldLASTMODIFDATE);
            this.tabPageDef.Controls.Add(this.staLASTMODIFDATE);
            this.tabPageDef.Controls.Add(this.staAUTHOR);
            this.tabPageDef.Controls.Add(this.fldCREATIONDATE);
            this.tabPageDef.Controls.Add(this.staCREATIONDATE);
            this.tabPageDef.Controls.Add(this.fldAUTHOR);
            this.tabPageDef.Controls.Add(this.fldAPPSYSTNAME);
            this.tabPageDef.Controls.Add(this.staLinkSECTFULLPATH);
            this.tabPageDef.Controls.Add(this.fldMODTYPE);
            this.tabPageDef.Controls.Add(this.staMODFULLNAME);
            this.tabPageDef.Controls.Add(this.staMODNAMECASE);
            this.tabPageDef.Controls.Add(this.fldMODNAMECASE);
            this.tabPageDef.Controls.Add(this.staMODTYPE);
            this.tabPageDef.Controls.Add(this.staLinkAPPSYSTNAME);
            this.tabPageDef.Controls.Add(this.fldSECTFULLPATH);
            this.tabPageDef.Controls.Add(this.fldMODFULLNAME);
            this.tabPageDef.ImageIndex = 0;
            this.tabPageDef.Location = new System.Drawing.Point(4, 23);
            this.tabPageDef.Name = "tabPageDef";
            this.tabPageDef.Size = new System.Drawing.Size(632, 539);
            this.tabPageDef.TabIndex = 0;
            this.tabPageDef.Text = "Definition";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnCompare);
            this.groupBox1.Controls.Add(this.btnSecurity);
            this.groupBox1.Controls.Add(this.btnExport);
            this.groupBox1.Controls.Add(this.btnImport);
            this.groupBox1.Location = new System.Drawing.Point(109, 256);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(214, 131);
            this.groupBox1.TabIndex = 84;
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
            this.btnCompare.Text = "Compare Module...";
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
            this.btnExport.Text = "Export Module...";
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
            this.btnImport.Text = "Import Module...";
            this.btnImport.UseVisualStyleBackColor = true;
            // 
            // tabPageNotes
            // 
            this.tabPageNotes.Controls.Add(this.fldMODDESC);
            this.tabPageNotes.ImageIndex = 1;
            this.tabPageNotes.Location = new System.Drawing.Point(4, 23);
            this.tabPageNotes.Name = "tabPageNotes";
            this.tabPageNotes.Size = new System.Drawing.Size(632, 539);
            this.tabPageNotes.TabIndex = 1;
            this.tabPageNotes.Text = "Notes";
            // 
            // indicatorFldModNotes
            // 
            this.indicatorFldModNotes.BindedControl = this.tabPageNotes;
            this.indicatorFldModNotes.FieldFullName = new DalteRia.Toolkit.FldFullName("SYSTMODULE", "MODDESC");
            // 
            // frmRepEditorChildModule
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(640, 590);
            this.Name = "frmRepEditorChildModule";
            this.Text = "";
            this.panelMain.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPageDef.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.tabPageNotes.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
