/*
 * Edits one script record of the APPSTRSCRIPT rowset and adds find, replace and
 * administrative-replace commands to the host repository editor. The constructor casts the rowset
 * tree to RepScriptRoutine and sets default field values. PostInitV builds an Edit submenu and a
 * context submenu and registers the three commands with the editor's command holder; Dispose
 * removes the submenu and the commands again. AfterOpenV and SetReadOnlyState enable the link
 * labels and grid editing from the routine's line count and the editable state. Clicking a link
 * label opens the system, section or module dialog, or a memo editor for the description.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using DevComponents.DotNetBar;

using DalteRia;
using DalteRia.Framework.Window;
using DalteRia.Framework.Window.Ext;
using DalteRia.Toolkit;
using DalteRia.Toolkit.Window;
using DalteRia.UDA;

namespace misavia {
    //==========================================================

    /// <summary>
    /// Repository editor child for a script.
    /// </summary>
    public class frmRepEditorChildScript : frmRepEditorChild {
        /// <summary>
        /// Parent command received from the toolstrip command handler.
        /// </summary>
        private const string CMD_FIND = "miFind";
        /// <summary>
        /// Parent command received from the toolstrip command handler.
        /// </summary>
        private const string CMD_REPLACE = "miReplace";

        /// <summary>
        /// Panel buttons for the three commands. PostInitV reuses their images for the menu items
        /// and registers each button as a trigger. btnAdminReplace is created hidden.
        /// </summary>
        private System.Windows.Forms.Button btnAdminReplace;
        private System.Windows.Forms.Button btnReplace;
        private System.Windows.Forms.Button btnFind;

        /// <summary>
        /// The editor's rowset tree, cast in the constructor. Its rsScriptRoutine record is read by
        /// AfterOpenV, SetReadOnlyState and BeforeSaveB.
        /// </summary>
        private RepScriptRoutine m_scriptRoutine;

        /// <summary>
        /// Controls bound to APPSTRSCRIPT columns. The values of fldAPPSYSTNAME, fldSECTFULLPATH
        /// and fldMODNAME are passed to the dialogs opened from the link labels.
        /// </summary>
        private DalteRiaField fldSTRNAMECASE;
        private DalteRiaField fldMODNAME;
        private DalteRiaField fldSECTFULLPATH;
        private DalteRiaField fldAPPSYSTNAME;
        private DalteRiaStat staSTRNAMECASE;
        /// <summary>
        /// Link labels whose clicks all go to OnLinkClicked, which tells them apart by FieldName.
        /// </summary>
        private FldLinkLabel staLinkSTRDESC;
        private RowsetTreeDefNodeToolbar nodeAPPSTR;
        private DalteRiaField fldSTRDESC;
        private FldLinkLabel staLinkAPPSYSTNAME;
        private FldLinkLabel staLinkSECTFULLPATH;
        private FldLinkLabel staLinkMODNAME;
        /// <summary>
        /// System name whose language records were last loaded into m_lstSystemLang.
        /// ReadSystemLangv reloads only when the current name differs from it, and updates it only
        /// after a successful load, so a failed load is tried again on the next call.
        /// </summary>
        private string m_strLangSystemName = "";

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Choice list of kind CT_STRCLASS, created in the constructor and filled by
        /// SCUtil.GetSystemLang in ReadSystemLangv.
        /// </summary>
        DalteRia.ChoiceList m_lstSystemLang;

        //==========================================================

        public frmRepEditorChildScript() {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        //==========================================================

        public frmRepEditorChildScript(DalteRia.Application app, frmBaseSBEditor repEditor, ISelectionBufferUI selectionBufferUI, frmUserDefAttr frmUserDefAttr, DalteRia.Rowset rsSelectionBuffer, RepEditorChildTypeE eAtomType)
            : base(app, repEditor, selectionBufferUI, frmUserDefAttr, rsSelectionBuffer, "SCRIPT", eAtomType, "txtfrmRepScript") {
            // This must run before InitSystemToolbarv, because nodeAPPSTR is created here.
            InitializeComponent();
            // The cast throws InvalidCastException if the base class supplied a rowset tree of
            // another type.
            m_scriptRoutine = (RepScriptRoutine) this.RowsetTree;
            InitSystemToolbarv(this.nodeAPPSTR.Buttons);

        //---  Set the default values.
            FieldDefs fdefs = m_app.RowsetDefs["APPSTRSCRIPT"].FieldDefs;
            // These defaults are set on the field definitions held by the application's rowset
            // definition, not on this form's controls.
            fdefs["LANGUE"].DefaultValue = "1";  // 1- E
            fdefs["STRTYPE"].DefaultValue = "4";  // 4- script

            m_lstSystemLang = m_app.CreateChoiceList(ChoiceType.CT_STRCLASS);
        }

        //==========================================================

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool bDisposing) {

            // Managed teardown runs only on explicit disposal. The finalizer path goes straight to
            // the base class.
            if (bDisposing) {
            //---
                if (m_repEditor != null) {

                    // Undoes PostInitV: it removes the Edit submenu by name and the three
                    // commands. The command holder would otherwise keep delegates that point at
                    // this disposed child.
                    Bar barMain = m_repEditor.MainBar.Bars["mnuMain"];
                    
                    DevComponents.DotNetBar.ButtonItem miEdit = (DevComponents.DotNetBar.ButtonItem)barMain.Items["miEdit"];
                    miEdit.SubItems.Remove("biSearchAndReplace");
                    
                    m_repEditor.m_cmdHolder.RemoveCmd(CMD_FIND);
                    m_repEditor.m_cmdHolder.RemoveCmd(CMD_REPLACE);
                    m_repEditor.m_cmdHolder.RemoveCmd(CMD_ADMINREPLACE);
                    
                }
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(bDisposing);
        }

        //==========================================================

        public override void InitV() {
            base.InitV();
            // The toolbar's node handler is assigned only after base.InitV has run, so it receives
            // the framework as base initialization left it.
            this.nodeAPPSTR.RowsetTreeDefNodeHandler = this.RowsetTreeDefFramework;
        }

        //==========================================================

        /// <summary>
        /// Post window initialization code.
        /// </summary>
        public override void PostInitV() {
            base.PostInitV();

            // The same three commands are exposed in three places: a DotNetBar submenu under Edit,
            // a WinForms submenu in the base context menu, and the panel buttons.
            System.Windows.Forms.ContextMenu cm = m_repEditor.BaseContextMenu;
            Bar barMain = m_repEditor.MainBar.Bars["mnuMain"];
            DevComponents.DotNetBar.ButtonItem miEdit = (DevComponents.DotNetBar.ButtonItem)barMain.Items["miEdit"];

            DevComponents.DotNetBar.ButtonItem biSearchAndReplace = new DevComponents.DotNetBar.ButtonItem("biSearchAndReplace");
            // Captions come from the translator, keyed by item name. The context-menu items below
            // copy these texts, so both menus show the same captions.
            biSearchAndReplace.Text = m_txtTranslator.GetItemText(biSearchAndReplace.Name, "Text");
            DevComponents.DotNetBar.ButtonItem miFind = new DevComponents.DotNetBar.ButtonItem(CMD_FIND);
            miFind.Image = btnFind.Image;
            miFind.Text = m_txtTranslator.GetItemText(CMD_FIND, "Text");
            DevComponents.DotNetBar.ButtonItem miReplace = new DevComponents.DotNetBar.ButtonItem(CMD_REPLACE);
            miReplace.Image = btnReplace.Image;
            miReplace.Text = m_txtTranslator.GetItemText(CMD_REPLACE, "Text");
            DevComponents.DotNetBar.ButtonItem miAdminReplace = new DevComponents.DotNetBar.ButtonItem(CMD_ADMINREPLACE);
            miAdminReplace.Image = btnAdminReplace.Image;
            miAdminReplace.Text = m_txtTranslator.GetItemText(CMD_ADMINREPLACE, "Text");

            // Ctrl+Shift+F runs find, Ctrl+H runs replace and Ctrl+Shift+H runs administrative
            // replace.
            miFind.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlShiftF);
            miReplace.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlH);
            miAdminReplace.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlShiftH);


            miEdit.SubItems.Add(biSearchAndReplace);
            biSearchAndReplace.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
                                    miFind, miReplace, miAdminReplace
                                  });
            System.Windows.Forms.MenuItem mcmSearchAndReplace =
                                         new System.Windows.Forms.MenuItem(biSearchAndReplace.Text);
            System.Windows.Forms.MenuItem mcmFind =
                                         new System.Windows.Forms.MenuItem(miFind.Text);
            System.Windows.Forms.MenuItem mcmReplace =
                                         new System.Windows.Forms.MenuItem(miReplace.Text);
            System.Windows.Forms.MenuItem mcmAdminReplace =
                                         new System.Windows.Forms.MenuItem(miAdminReplace.Text);
            cm.MenuItems.Add(mcmSearchAndReplace);
            mcmSearchAndReplace.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                    mcmFind, mcmReplace, mcmAdminReplace
                                  });

            //-------------------------

            //---  Add new commands to the command holder.
            m_repEditor.m_cmdHolder.AddCmd(CMD_FIND,
                                           new CmdHolder.OnCommand(CmdFind),
                                           CmdHolder.CmdStateE.Enabled);
            // Find and replace are registered Enabled. Administrative replace is registered with
            // CmdStateE.None instead.
            m_repEditor.m_cmdHolder.AddCmd(CMD_REPLACE,
                                           new CmdHolder.OnCommand(CmdReplace),
                                           CmdHolder.CmdStateE.Enabled);
            m_repEditor.m_cmdHolder.AddCmd(CMD_ADMINREPLACE,
                                           new CmdHolder.OnCommand(CmdAdminReplace),
                                           CmdHolder.CmdStateE.None);

            //--- Associate triggers with the commands.
            m_repEditor.m_cmdHolder.AddTrigger(null, CMD_FIND,
                                               miFind, mcmFind, btnFind);
            // Each trigger ties one command to its menu item, its context-menu item and its panel
            // button, so any of the three runs the same handler.
            m_repEditor.m_cmdHolder.AddTrigger(null, CMD_REPLACE,
                                               miReplace, mcmReplace, btnReplace);
            m_repEditor.m_cmdHolder.AddTrigger(null, CMD_ADMINREPLACE,
                                               miAdminReplace, mcmAdminReplace, btnAdminReplace);
        }

        //==========================================================

        public override void AfterOpenV(OpenItemModeE eMode) {
            // Read once before the switch because both the ReadOnly branch and the line-count
            // check below use it.
            RCScriptRoutine rcRoutine = m_scriptRoutine.rsScriptRoutine;

            switch (eMode) {
                // Duplicate and Copy take the case-sensitive name from the STRNAMECASE field
                // definition of the selection-buffer rowset. Other modes leave it as loaded.
                case OpenItemModeE.Duplicate:
                case OpenItemModeE.Copy:
                    DalteRia.FieldDef fdef = SelectionBufferRowset.RowsetDef.FieldDefs["STRNAMECASE"];
                    this.fldSTRNAMECASE.FieldDef.Value = fdef.Value;
                    break;
                case OpenItemModeE.ReadOnly:
                    // Only read-only opens pass the record's STRNAMECASE and STRNAME fields to
                    // SCUtil.EnsureCaseSensitiveName.
                    SCUtil.EnsureCaseSensitiveName(rcRoutine.fldSTRNAMECASE, rcRoutine.fldSTRNAME);
                    break;
            }

            // The four links are enabled only when the routine has at least one line. With
            // LineCount 0, all four are disabled.
            SCUtil.EnableControl(rcRoutine.LineCount != 0,
                                 staLinkAPPSYSTNAME, staLinkSECTFULLPATH, staLinkMODNAME, staLinkSTRDESC);

            // The base class runs after this child's adjustments, not before them.
            base.AfterOpenV(eMode);
        }

        //==========================================================

        protected override void SetReadOnlyState(bool bEnabled) {
            base.SetReadOnlyState(bEnabled);

            //---  Enable/Disable editing of the grids.
            DalteRia.Framework.Window.sdAllow mode;
            // One mode governs update, insert and delete together: true gives sdAllow.Yes for all
            // three, false gives sdAllow.No.
            mode = (bEnabled ? sdAllow.Yes : sdAllow.No);
            this.RowsetTreeDefFramework.AllowUpdate = mode;
            this.RowsetTreeDefFramework.AllowInsert = mode;
            this.RowsetTreeDefFramework.AllowDelete = mode;

            // Requires both editing and a non-empty routine. For example, editable with LineCount
            // 0 still leaves the description link disabled.
            staLinkSTRDESC.Enabled = bEnabled && (m_scriptRoutine.rsScriptRoutine.LineCount != 0);

            // The argument is inverted, so the framework rowset definition is ignored by
            // EditorFieldConfiguration exactly when editing is off.
            EditorFieldConfiguration.IgnoreRowsetDefs(!bEnabled, this.RowsetTreeDefFramework.Rowset.RowsetDef);
        }

        //==========================================================
        //
        //                      Command Implementation
        //
        //==========================================================   

        /// <summary>
        /// Shows the global find dialog.
        /// </summary>
        private void CmdFind() {
            // The current module name fills exactly one of two slots: the second one for a private
            // module, otherwise the first. The other slot gets null.
            frmSearchAndReplace.ShowSearchAndReplace(
                                   m_repEditor,
                                   false,
                                   CurrentSystemName,
                                   CurrentSectFullPath,
                                   (CurrentModuleType == RepModule.ModuleTypeE.Private) ? null : CurrentModuleName,
                                   (CurrentModuleType == RepModule.ModuleTypeE.Private) ? CurrentModuleName : null,
                                   RepEditorChildTypeE.RE_SCRIPT,
                                   false,
                                   frmMain.SQLDesignMode);
        }


        /// <summary>
        /// Shows the global replace dialog.
        /// </summary>
        private void CmdReplace() {
            // Same arguments as CmdFind, except the second argument is true.
            frmSearchAndReplace.ShowSearchAndReplace(
                                   m_repEditor,
                                   true,
                                   CurrentSystemName,
                                   CurrentSectFullPath,
                                   (CurrentModuleType == RepModule.ModuleTypeE.Private) ? null : CurrentModuleName,
                                   (CurrentModuleType == RepModule.ModuleTypeE.Private) ? CurrentModuleName : null,
                                   RepEditorChildTypeE.RE_SCRIPT,
                                   false,
                                   frmMain.SQLDesignMode);
        }



        /// <summary>
        /// Shows the administrative replace dialog.
        /// </summary>
        private void CmdAdminReplace() {
            // Same arguments as CmdReplace, except the eighth argument is true.
            frmSearchAndReplace.ShowSearchAndReplace(
                                   m_repEditor,
                                   true,
                                   CurrentSystemName,
                                   CurrentSectFullPath,
                                   (CurrentModuleType == RepModule.ModuleTypeE.Private) ? null : CurrentModuleName,
                                   (CurrentModuleType == RepModule.ModuleTypeE.Private) ? CurrentModuleName : null,
                                   RepEditorChildTypeE.RE_SCRIPT,
                                   true,
                                   frmMain.SQLDesignMode);
        }


        //==========================================================

        public override bool BeforeSaveB() {
            RCScriptRoutine rcRoutine = m_scriptRoutine.rsScriptRoutine;

            // Records still in the Insert state are skipped, so only existing records pass through
            // EnsureCaseSensitiveName before saving.
            if (rcRoutine.LineState != LineState.Insert) {
                SCUtil.EnsureCaseSensitiveName(rcRoutine.fldSTRNAMECASE, rcRoutine.fldSTRNAME);
            }

            // Nothing here can block the save.
            return true;
        }

        //==========================================================

        public override bool AskForPrimaryKeyB(Rowset rs) {
            bool bOkToOpen = false;
            frmRepEditorChildAtomPK frmKey;
            // The using block disposes the key dialog once ShowDialog returns. Only a DialogResult
            // of OK lets the item open.
            using (frmKey = new frmRepEditorChildAtomPK(rs,
                             AtomType.ATOM_SCRIPT, "TITLE_NEW_SCRIPT")) {
                bOkToOpen = (frmKey.ShowDialog(m_repEditor) == DialogResult.OK);
            }
            return bOkToOpen;
        }

        //==========================================================

        private void ReadSystemLangv() {
            FieldDef fdefSystemName = this.fldAPPSYSTNAME.FieldDef;
            // Plain string comparison: the same system name twice in a row triggers no reload.
            if (m_strLangSystemName != fdefSystemName.Value) {
                //---  Get any new language records.
                if (SCUtil.GetSystemLang(fdefSystemName.Value, m_lstSystemLang)) {
                    m_strLangSystemName = fdefSystemName.Value;
                }
            }
        }

        //==========================================================

        //==========================================================

        private void OnLinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e) {
            // The as cast yields null for any other sender type, and a FieldName not listed below
            // is ignored.
            FldLinkLabel ctl = sender as FldLinkLabel;
            if (ctl != null) {
                switch(ctl.FieldName) {
                    case "APPSYSTNAME" :
                        frmSingleRepEditor.ShowSystemDialog(m_repEditor, this.m_repEditor,
                                                                    fldAPPSYSTNAME.FieldDef.Value);
                        // After the system dialog closes, the language list is reloaded only if
                        // the system field now differs from the name last loaded.
                        ReadSystemLangv();
                        break;
                    case "SECTFULLPATH" :
                        frmSingleRepEditor.ShowSectionDialog(m_repEditor, m_repEditor,
                                                                    fldAPPSYSTNAME.FieldDef.Value,
                                                                    fldSECTFULLPATH.FieldDef.Value);
                        break;
                    case "MODNAME" :
                        frmSingleRepEditor.ShowModuleDialog(m_repEditor, m_repEditor,
                                                                 fldAPPSYSTNAME.FieldDef.Value,
                                                                 fldSECTFULLPATH.FieldDef.Value,
                                                                 fldMODNAME.FieldDef.Value);
                        break;
                    case "STRDESC" :
                        // The description link opens the field's memo editor instead of a
                        // repository dialog.
                        this.fldSTRDESC.FieldDef.PopupMemoEditor();
                        break;
                }
            }
        }

        //==========================================================

        protected override void CmdCopyFrom() {
            //---  The child is owned and disposed by the parent atom form.
            CopyFromForm = new frmRepEditorCopyFromAtom(this.m_app,
                                                        this,
                                                        AtomType.ATOM_SCRIPT);
            // Registered as an owned form of the repository editor, so WinForms keeps it above
            // that window and closes it with it.
            this.m_repEditor.AddOwnedForm(CopyFromForm);
            CopyFromForm.Show();
        }

        //==========================================================
        //
        //                 WINDOWS GENERATED CODE
        //
        //==========================================================

        #region Windows Form Designer generated code

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRepEditorChildScript));
            this.fldSTRNAMECASE = new DalteRia.DalteRiaField();
            this.fldMODNAME = new DalteRia.DalteRiaField();
            this.fldSECTFULLPATH = new DalteRia.DalteRiaField();
            this.fldAPPSYSTNAME = new DalteRia.DalteRiaField();
            this.staSTRNAMECASE = new DalteRia.DalteRiaStat();
            this.staLinkSTRDESC = new DalteRia.Toolkit.Window.FldLinkLabel();
            this.fldSTRDESC = new DalteRia.DalteRiaField();
            this.nodeAPPSTR = new DalteRia.Framework.Window.RowsetTreeDefNodeToolbar();
            this.staLinkAPPSYSTNAME = new DalteRia.Toolkit.Window.FldLinkLabel();
            this.staLinkSECTFULLPATH = new DalteRia.Toolkit.Window.FldLinkLabel();
            this.staLinkMODNAME = new DalteRia.Toolkit.Window.FldLinkLabel();
            this.btnAdminReplace = new System.Windows.Forms.Button();
            this.btnReplace = new System.Windows.Forms.Button();
            this.btnFind = new System.Windows.Forms.Button();
            panelMain.SuspendLayout();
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
            this.panelMain.Controls.Add(this.btnAdminReplace);
            this.panelMain.Controls.Add(this.btnReplace);
            this.panelMain.Controls.Add(this.btnFind);
            this.panelMain.Controls.Add(this.staLinkMODNAME);
            this.panelMain.Controls.Add(this.staLinkSECTFULLPATH);
            this.panelMain.Controls.Add(this.staLinkAPPSYSTNAME);
            this.panelMain.Controls.Add(this.fldSTRDESC);
            this.panelMain.Controls.Add(this.fldSTRNAMECASE);
            this.panelMain.Controls.Add(this.fldMODNAME);
            this.panelMain.Controls.Add(this.fldSECTFULLPATH);
            this.panelMain.Controls.Add(this.fldAPPSYSTNAME);
            this.panelMain.Controls.Add(this.staSTRNAMECASE);
            this.panelMain.Controls.Add(this.nodeAPPSTR);
            this.panelMain.Controls.Add(this.staLinkSTRDESC);
            this.panelMain.Size = new System.Drawing.Size(648, 510);
            // 
            // fldSTRNAMECASE
            // 
            this.fldSTRNAMECASE.BackColor = System.Drawing.SystemColors.Window;
            this.fldSTRNAMECASE.DropDownWidth = 300;
            this.fldSTRNAMECASE.FieldName = "STRNAMECASE";
            this.fldSTRNAMECASE.Location = new System.Drawing.Point(109, 143);
            this.fldSTRNAMECASE.Name = "fldSTRNAMECASE";
            this.fldSTRNAMECASE.RowsetName = "APPSTRSCRIPT";
            this.fldSTRNAMECASE.Size = new System.Drawing.Size(268, 22);
            this.fldSTRNAMECASE.TabIndex = 8;
            this.fldSTRNAMECASE.TabStop = false;
            // 
            // fldMODNAME
            // 
            this.fldMODNAME.BackColor = System.Drawing.SystemColors.Window;
            this.fldMODNAME.DropDownWidth = 200;
            this.fldMODNAME.FieldName = "MODNAME";
            this.fldMODNAME.Location = new System.Drawing.Point(109, 114);
            this.fldMODNAME.Name = "fldMODNAME";
            this.fldMODNAME.RowsetName = "APPSTRSCRIPT";
            this.fldMODNAME.Size = new System.Drawing.Size(268, 22);
            this.fldMODNAME.TabIndex = 6;
            this.fldMODNAME.TabStop = false;
            // 
            // fldSECTFULLPATH
            // 
            this.fldSECTFULLPATH.BackColor = System.Drawing.SystemColors.Window;
            this.fldSECTFULLPATH.DropDownWidth = 500;
            this.fldSECTFULLPATH.FieldName = "SECTFULLPATH";
            this.fldSECTFULLPATH.Location = new System.Drawing.Point(109, 85);
            this.fldSECTFULLPATH.Name = "fldSECTFULLPATH";
            this.fldSECTFULLPATH.RowsetName = "APPSTRSCRIPT";
            this.fldSECTFULLPATH.Size = new System.Drawing.Size(500, 22);
            this.fldSECTFULLPATH.TabIndex = 4;
            this.fldSECTFULLPATH.TabStop = false;
            // 
            // fldAPPSYSTNAME
            // 
            this.fldAPPSYSTNAME.BackColor = System.Drawing.SystemColors.Window;
            this.fldAPPSYSTNAME.DropDownWidth = 200;
            this.fldAPPSYSTNAME.FieldName = "APPSYSTNAME";
            this.fldAPPSYSTNAME.Location = new System.Drawing.Point(109, 56);
            this.fldAPPSYSTNAME.Name = "fldAPPSYSTNAME";
            this.fldAPPSYSTNAME.RowsetName = "APPSTRSCRIPT";
            this.fldAPPSYSTNAME.Size = new System.Drawing.Size(268, 22);
            this.fldAPPSYSTNAME.TabIndex = 2;
            this.fldAPPSYSTNAME.TabStop = false;
            // 
            // staSTRNAMECASE
            // 
            this.staSTRNAMECASE.AtomType = DalteRia.AtomType.ATOM_NA;
            this.staSTRNAMECASE.ControlType = DalteRia.CtlType.CT_EDIT;
            this.staSTRNAMECASE.FieldName = "STRNAMECASE";
            this.staSTRNAMECASE.Location = new System.Drawing.Point(8, 146);
            this.staSTRNAMECASE.Name = "staSTRNAMECASE";
            this.staSTRNAMECASE.Prefix = false;
            this.staSTRNAMECASE.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.Required;
            this.staSTRNAMECASE.RowsetName = "APPSTRSCRIPT";
            this.staSTRNAMECASE.Size = new System.Drawing.Size(96, 16);
            this.staSTRNAMECASE.TabIndex = 7;
            this.staSTRNAMECASE.TabStop = false;
            this.staSTRNAMECASE.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // staLinkSTRDESC
            // 
            this.staLinkSTRDESC.BindVisible = true;
            this.staLinkSTRDESC.FieldFullName = new DalteRia.Toolkit.FldFullName("APPSTRSCRIPT", "STRDESC");
            this.staLinkSTRDESC.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.staLinkSTRDESC.Location = new System.Drawing.Point(5, 198);
            this.staLinkSTRDESC.Name = "staLinkSTRDESC";
            this.staLinkSTRDESC.RequiredMode = DalteRia.Toolkit.Window.FldLabel.RequiredModeE.Required;
            this.staLinkSTRDESC.Size = new System.Drawing.Size(96, 16);
            this.staLinkSTRDESC.TabIndex = 12;
            this.staLinkSTRDESC.TabStop = true;
            this.staLinkSTRDESC.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnLinkClicked);
            // 
            // fldSTRDESC
            // 
            this.fldSTRDESC.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldSTRDESC.AutoHScroll = false;
            this.fldSTRDESC.AutoVScroll = true;
            this.fldSTRDESC.BackColor = System.Drawing.SystemColors.Window;
            this.fldSTRDESC.DropDownWidth = 500;
            this.fldSTRDESC.FieldName = "STRDESC";
            this.fldSTRDESC.HideSelection = false;
            this.fldSTRDESC.Location = new System.Drawing.Point(109, 198);
            this.fldSTRDESC.Multiline = true;
            this.fldSTRDESC.Name = "fldSTRDESC";
            this.fldSTRDESC.RowsetName = "APPSTRSCRIPT";
            this.fldSTRDESC.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.fldSTRDESC.Size = new System.Drawing.Size(500, 298);
            this.fldSTRDESC.TabIndex = 13;
            // 
            // nodeAPPSTR
            // 
            this.nodeAPPSTR.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.nodeAPPSTR.DropDownArrows = true;
            this.nodeAPPSTR.Location = new System.Drawing.Point(0, 0);
            this.nodeAPPSTR.Name = "nodeAPPSTR";
            this.nodeAPPSTR.RowsetTreeDefNodeHandler = null;
            this.nodeAPPSTR.ShowToolTips = true;
            this.nodeAPPSTR.Size = new System.Drawing.Size(648, 28);
            this.nodeAPPSTR.TabIndex = 0;
            this.nodeAPPSTR.TextAlign = System.Windows.Forms.ToolBarTextAlign.Right;
            this.nodeAPPSTR.ToolBarButtonSize = DalteRia.Framework.Window.RowsetTreeDefNodeToolbar.ToolBarSize.Normal;
            // 
            // staLinkAPPSYSTNAME
            // 
            this.staLinkAPPSYSTNAME.BindVisible = true;
            this.staLinkAPPSYSTNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("APPSTRSCRIPT", "APPSYSTNAME");
            this.staLinkAPPSYSTNAME.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.staLinkAPPSYSTNAME.Location = new System.Drawing.Point(5, 61);
            this.staLinkAPPSYSTNAME.Name = "staLinkAPPSYSTNAME";
            this.staLinkAPPSYSTNAME.RequiredMode = DalteRia.Toolkit.Window.FldLabel.RequiredModeE.Required;
            this.staLinkAPPSYSTNAME.Size = new System.Drawing.Size(96, 16);
            this.staLinkAPPSYSTNAME.TabIndex = 1;
            this.staLinkAPPSYSTNAME.TabStop = true;
            this.staLinkAPPSYSTNAME.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnLinkClicked);
            // 
            // staLinkSECTFULLPATH
            // 
            this.staLinkSECTFULLPATH.BindVisible = true;
            this.staLinkSECTFULLPATH.FieldFullName = new DalteRia.Toolkit.FldFullName("APPSTRSCRIPT", "SECTFULLPATH");
            this.staLinkSECTFULLPATH.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.staLinkSECTFULLPATH.Location = new System.Drawing.Point(5, 90);
            this.staLinkSECTFULLPATH.Name = "staLinkSECTFULLPATH";
            this.staLinkSECTFULLPATH.RequiredMode = DalteRia.Toolkit.Window.FldLabel.RequiredModeE.Required;
            this.staLinkSECTFULLPATH.Size = new System.Drawing.Size(96, 16);
            this.staLinkSECTFULLPATH.TabIndex = 3;
            this.staLinkSECTFULLPATH.TabStop = true;
            this.staLinkSECTFULLPATH.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnLinkClicked);
            // 
            // staLinkMODNAME
            // 
            this.staLinkMODNAME.BindVisible = true;
            this.staLinkMODNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("APPSTRSCRIPT", "MODNAME");
            this.staLinkMODNAME.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.staLinkMODNAME.Location = new System.Drawing.Point(5, 119);
            this.staLinkMODNAME.Name = "staLinkMODNAME";
            this.staLinkMODNAME.RequiredMode = DalteRia.Toolkit.Window.FldLabel.RequiredModeE.Required;
            this.staLinkMODNAME.Size = new System.Drawing.Size(96, 16);
            this.staLinkMODNAME.TabIndex = 5;
            this.staLinkMODNAME.TabStop = true;
            this.staLinkMODNAME.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnLinkClicked);
            // 
            // btnAdminReplace
            // 
            this.btnAdminReplace.AutoSize = true;
            this.btnAdminReplace.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.btnAdminReplace.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(237)))));
            this.btnAdminReplace.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(237)))));
            this.btnAdminReplace.Image = ((System.Drawing.Image)(resources.GetObject("btnAdminReplace.Image")));
            this.btnAdminReplace.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAdminReplace.Location = new System.Drawing.Point(383, 167);
            this.btnAdminReplace.Name = "btnAdminReplace";
            this.btnAdminReplace.Size = new System.Drawing.Size(203, 25);
            this.btnAdminReplace.TabIndex = 11;
            this.btnAdminReplace.Text = "Administrative Replace...";
            this.btnAdminReplace.UseVisualStyleBackColor = true;
            this.btnAdminReplace.Visible = false;
            // 
            // btnReplace
            // 
            this.btnReplace.AutoSize = true;
            this.btnReplace.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.btnReplace.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(237)))));
            this.btnReplace.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(237)))));
            this.btnReplace.Image = ((System.Drawing.Image)(resources.GetObject("btnReplace.Image")));
            this.btnReplace.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnReplace.Location = new System.Drawing.Point(383, 140);
            this.btnReplace.Name = "btnReplace";
            this.btnReplace.Size = new System.Drawing.Size(203, 25);
            this.btnReplace.TabIndex = 10;
            this.btnReplace.Text = "Global Replace...";
            this.btnReplace.UseVisualStyleBackColor = true;
            // 
            // btnFind
            // 
            this.btnFind.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.btnFind.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(237)))));
            this.btnFind.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(237)))));
            this.btnFind.Image = ((System.Drawing.Image)(resources.GetObject("btnFind.Image")));
            this.btnFind.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnFind.Location = new System.Drawing.Point(383, 113);
            this.btnFind.Name = "btnFind";
            this.btnFind.Size = new System.Drawing.Size(203, 25);
            this.btnFind.TabIndex = 9;
            this.btnFind.Text = "Global Find...";
            this.btnFind.UseVisualStyleBackColor = true;
            // 
            // frmRepEditorChildScript
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(648, 510);
            this.Name = "frmRepEditorChildScript";
            this.Text = "";
            panelMain.ResumeLayout(false);
            panelMain.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
