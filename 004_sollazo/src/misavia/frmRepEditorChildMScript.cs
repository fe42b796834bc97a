/*
 * Provides the repository editor page for a meta-script record in the APPSTRMSCRIPT rowset. It
 * shows the record's system, section, module, case-sensitive name and description, and adds Find,
 * Replace and Administrative Replace commands to the host editor. The constructor binds the page
 * to the host's rowset tree, and InitV connects the node toolbar. PostInitV adds menu entries and
 * command registrations to the host, and Dispose removes them again. AfterOpenV and BeforeSaveB
 * keep the case-sensitive name filled from the plain name. The link labels open the dialog of the
 * referenced system, section or module, or the memo editor for the description.
 */
namespace misavia
{
    using DalteRia;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using DalteRia.Toolkit;
    using DalteRia.Toolkit.Window;
    using DalteRia.Framework.Window;
    using DalteRia.Framework.Window.Ext;

    public class frmRepEditorChildMScript : frmRepEditorChild
    {
        /// <summary>
        /// Command names that are shared by the command holder registration, the trigger bindings
        /// and the removal in Dispose, so all three must use the same strings.
        /// </summary>
        private const string CMD_FIND = "miFind";
        private const string CMD_REPLACE = "miReplace";
        /// <summary>
        /// Typed view of the inherited RowsetTree; set only by the full constructor.
        /// </summary>
        private RepMetaScript m_metaScript;
        private ChoiceList m_lstSystemLang;
        /// <summary>
        /// Name of the system whose language was last loaded into m_lstSystemLang; the empty start
        /// value makes the first real system name count as a change.
        /// </summary>
        private string m_strLangSystemName = "";
        /// <summary>
        /// Kept so Dispose can remove this exact context-menu entry; null until PostInitV has run.
        /// </summary>
        private MenuItem m_miSearchAndReplace;
        private IContainer components = null;
        private Button btnAdminReplace;
        private Button btnReplace;
        private Button btnFind;
        private DalteRiaField fldSTRNAMECASE;
        private DalteRiaField fldMODNAME;
        private DalteRiaField fldSECTFULLPATH;
        private DalteRiaField fldAPPSYSTNAME;
        private DalteRiaStat staSTRNAMECASE;
        private FldLinkLabel staLinkSTRDESC;
        private RowsetTreeDefNodeToolbar nodeAPPSTR;
        private DalteRiaField fldSTRDESC;
        private FldLinkLabel staLinkAPPSYSTNAME;
        private FldLinkLabel staLinkSECTFULLPATH;
        private FldLinkLabel staLinkMODNAME;

        /// <summary>
        /// Builds only the controls; m_metaScript and m_lstSystemLang stay null, so members that
        /// read them need the full constructor.
        /// </summary>
        public frmRepEditorChildMScript()
        {
            this.InitializeComponent();
        }

        public frmRepEditorChildMScript(DalteRia.Application app, frmBaseSBEditor repEditor,
                                        DalteRia.Toolkit.Window.ISelectionBufferUI selectionBufferUI, DalteRia.UDA.frmUserDefAttr frmUserDefAttr, 
                                        DalteRia.Rowset rsSelectionBuffer, frmRepEditorChild.RepEditorChildTypeE eAtomType) : 
                         base(app, repEditor, selectionBufferUI, frmUserDefAttr, rsSelectionBuffer, "METASCRIPT", 
                              eAtomType, "txtfrmRepMetaScript")
        {
            this.InitializeComponent();
            // The cast throws InvalidCastException if the base class built a tree of another type
            // for "METASCRIPT".
            this.m_metaScript = (RepMetaScript) this.RowsetTree;
            this.InitSystemToolbarv(((ToolBar) this.nodeAPPSTR).Buttons);
            // New APPSTRMSCRIPT rows take these default LANGUE and STRTYPE values, set on the
            // field definitions reached through the application object.
            FieldDefs fieldDefs = this.m_app.RowsetDefs["APPSTRMSCRIPT"].FieldDefs;
            fieldDefs["LANGUE"].DefaultValue = "1";
            fieldDefs["STRTYPE"].DefaultValue = "5";
            this.m_lstSystemLang = this.m_app.CreateChoiceList(ChoiceType.SystemLang);
        }

        /// <summary>
        /// Undoes what PostInitV added to the host editor, which outlives this page, so the shared
        /// menus and command holder don't keep dead entries pointing at this instance.
        /// </summary>
        protected override void Dispose(bool bDisposing)
        {
            if (bDisposing)
            {                
                if (this.m_repEditor != null)
                {
                    DevComponents.DotNetBar.Bar bar = this.m_repEditor.MainBar.Bars["mnuMain"];

                    DevComponents.DotNetBar.ButtonItem item = (DevComponents.DotNetBar.ButtonItem) (bar.Items)["miEdit"];
                    // The menu bar entry is removed by name; the context menu entry added in
                    // PostInitV is removed by reference.
                    item.SubItems.Remove("biSearchAndReplace");
                    if (this.m_miSearchAndReplace != null)
                    {
                        this.m_repEditor.BaseContextMenu.MenuItems.Remove(this.m_miSearchAndReplace);
                    }

                    // The commands go after their menu items, which unregisters every name that
                    // PostInitV added.
                    this.m_repEditor.m_cmdHolder.RemoveCmd(CMD_FIND);
                    this.m_repEditor.m_cmdHolder.RemoveCmd(CMD_REPLACE);
                    this.m_repEditor.m_cmdHolder.RemoveCmd(CMD_ADMINREPLACE);
                }

                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(bDisposing);
        }

        public override void InitV()
        {
            base.InitV();

            // Runs after base.InitV so the framework object exists; the toolbar's buttons then act
            // on the page's rowset tree node.
            this.nodeAPPSTR.RowsetTreeDefNodeHandler = (RowsetTreeDefNodeHandler)this.RowsetTreeDefFramework;            
        }

        /// <summary>
        /// Builds a Search and Replace submenu under the main bar's miEdit entry and a matching
        /// submenu in the host's context menu. Each command is then bound through AddTrigger to its
        /// main-menu item, context item and panel button. Images are copied from the panel buttons,
        /// so InitializeComponent must have run first.
        /// </summary>
        public override void PostInitV()
        {
            base.PostInitV();

            ContextMenu cmnuForm = this.m_repEditor.BaseContextMenu;

            DevComponents.DotNetBar.Bar barMain = this.m_repEditor.MainBar.Bars["mnuMain"];
            DevComponents.DotNetBar.ButtonItem itemMain = (DevComponents.DotNetBar.ButtonItem) (barMain.Items)["miEdit"];

            DevComponents.DotNetBar.ButtonItem itemSearchAndReplace = new DevComponents.DotNetBar.ButtonItem("biSearchAndReplace");
            itemSearchAndReplace.Text = m_txtTranslator.GetItemText(itemSearchAndReplace.Name, "Text");

            DevComponents.DotNetBar.ButtonItem itemFind = new DevComponents.DotNetBar.ButtonItem(CMD_FIND);
            itemFind.Image = btnFind.Image;
            itemFind.Text = m_txtTranslator.GetItemText(itemFind.Name, "Text");

            DevComponents.DotNetBar.ButtonItem itemReplace = new DevComponents.DotNetBar.ButtonItem(CMD_REPLACE);
            itemReplace.Image = btnReplace.Image;
            itemReplace.Text = m_txtTranslator.GetItemText(itemReplace.Name, "Text");

            DevComponents.DotNetBar.ButtonItem itemAdminReplace = new DevComponents.DotNetBar.ButtonItem(CMD_ADMINREPLACE);
            itemAdminReplace.Image = btnAdminReplace.Image;
            itemAdminReplace.Text = m_txtTranslator.GetItemText(itemAdminReplace.Name, "Text");

            // Keyboard shortcuts: Ctrl+Shift+F finds, Ctrl+H replaces, Ctrl+Shift+H runs the
            // administrative replace.
            itemFind.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlShiftF);
            itemReplace.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlH);
            itemAdminReplace.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlShiftH);

            itemMain.SubItems.Add(itemSearchAndReplace);
            itemSearchAndReplace.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {itemFind, itemReplace, itemAdminReplace});

            // The context-menu entries copy the translated texts, so they are created only after
            // the main-bar items have their Text set.
            this.m_miSearchAndReplace = new MenuItem(itemSearchAndReplace.Text);
            MenuItem miFind = new MenuItem(itemFind.Text);
            MenuItem miReplace = new MenuItem(itemReplace.Text);
            MenuItem miAdminReplace = new MenuItem(itemAdminReplace.Text);

            cmnuForm.MenuItems.Add(this.m_miSearchAndReplace);
            this.m_miSearchAndReplace.MenuItems.AddRange(new MenuItem[] {miFind, miReplace, miAdminReplace});
            
            this.m_repEditor.m_cmdHolder.AddCmd(CMD_FIND, new CmdHolder.OnCommand(CmdFind), CmdHolder.CmdStateE.Enabled | CmdHolder.CmdStateE.Visible);
            this.m_repEditor.m_cmdHolder.AddCmd(CMD_REPLACE, new CmdHolder.OnCommand(CmdReplace), CmdHolder.CmdStateE.Enabled | CmdHolder.CmdStateE.Visible);
            // Administrative replace is registered Enabled but without Visible, in line with
            // btnAdminReplace being hidden in the designer.
            this.m_repEditor.m_cmdHolder.AddCmd(CMD_ADMINREPLACE, new CmdHolder.OnCommand(CmdAdminReplace), CmdHolder.CmdStateE.Enabled);

            this.m_repEditor.m_cmdHolder.AddTrigger(null, CMD_FIND, itemFind, miFind, btnFind);
            this.m_repEditor.m_cmdHolder.AddTrigger(null, CMD_REPLACE, itemReplace, miReplace, btnReplace);
            this.m_repEditor.m_cmdHolder.AddTrigger(null, CMD_ADMINREPLACE, itemAdminReplace, miAdminReplace, btnAdminReplace);
        }

        /// <summary>
        /// Prepares the case-sensitive name according to how the record was opened, then enables
        /// the four link labels only when the rowset holds at least one line. The base class runs
        /// last, after these fields are set.
        /// </summary>
        public override void AfterOpenV(OpenItemModeE eMode)
        {
            FieldDef fldDef;

            switch (eMode)
            {
                case OpenItemModeE.Copy:
                case OpenItemModeE.Parameter:
                    // Copy and Parameter modes take the STRNAMECASE value from the
                    // selection-buffer rowset rather than from the copied record.
                    fldDef = this.SelectionBufferRowset.RowsetDef.FieldDefs["STRNAMECASE"];
                    this.fldSTRNAMECASE.FieldDef.Value = fldDef.Value;                    
                    break;
                
                case OpenItemModeE.Insert:
                    RCMetaScript rsMetaScript = this.m_metaScript.rsMetaScript;

                    // A freshly inserted record gets its case-sensitive name set from STRNAME
                    // through SCUtil.
                    SCUtil.EnsureCaseSensitiveName(rsMetaScript.fldSTRNAMECASE, rsMetaScript.fldSTRNAME);
                   
                        break;
            }

            SCUtil.EnableControl(this.m_metaScript.rsMetaScript.LineCount != 0, this.staLinkAPPSYSTNAME, this.staLinkSECTFULLPATH,
                                 this.staLinkMODNAME, this.staLinkSTRDESC);
            base.AfterOpenV(eMode);
        }

        /// <summary>
        /// Switches insert, update and delete on the rowset tree framework together. The
        /// description link needs both edit mode and a loaded line. The other three links keep the
        /// state that AfterOpenV gave them.
        /// </summary>
        protected override void SetReadOnlyState(bool bEnabled)
        {
            base.SetReadOnlyState(bEnabled);

            sdAllow state = bEnabled ? sdAllow.YES : sdAllow.NO;
            this.RowsetTreeDefFramework.AllowUpdate = state;
            this.RowsetTreeDefFramework.AllowInsert = state;
            this.RowsetTreeDefFramework.AllowDelete = state;            

            this.staLinkSTRDESC.Enabled = bEnabled && (this.m_metaScript.rsMetaScript.LineCount != 0);

            // Field configuration ignores this rowset's definitions exactly when the page is
            // read-only.
            this.EditorFieldConfiguration.IgnoreRowsetDefs(!bEnabled, this.RowsetTreeDefFramework.Rowset.RowsetDef);
        }

        /// <summary>
        /// The module name goes into one of two argument slots. For a private module the public
        /// slot is null and the private slot gets the name; for any other type it is the reverse.
        /// The three commands differ only in the replace flag (second argument) and the
        /// administrative flag (eighth argument).
        /// </summary>
        private void CmdFind()
        {
            frmSearchAndReplace.ShowSearchAndReplace(this.m_repEditor, false, this.CurrentSystemName, this.CurrentSectFullPath,
                                                     this.CurrentModuleType == RepModule.ModuleTypeE.Private ? null : this.CurrentModuleName,
                                                     this.CurrentModuleType == RepModule.ModuleTypeE.Private ? this.CurrentModuleName : null, RepEditorChildTypeE.RE_METASCRIPT, false, frmMain.SQLDesignMode);
        }

        private void CmdReplace()
        {
            frmSearchAndReplace.ShowSearchAndReplace(this.m_repEditor, true, this.CurrentSystemName, this.CurrentSectFullPath,
                                                     this.CurrentModuleType == RepModule.ModuleTypeE.Private ? null : this.CurrentModuleName,
                                                     this.CurrentModuleType == RepModule.ModuleTypeE.Private ? this.CurrentModuleName : null, RepEditorChildTypeE.RE_METASCRIPT, false, frmMain.SQLDesignMode);
        }

        private void CmdAdminReplace()
        {
            frmSearchAndReplace.ShowSearchAndReplace(this.m_repEditor, true, this.CurrentSystemName, this.CurrentSectFullPath,
                                                     this.CurrentModuleType == RepModule.ModuleTypeE.Private ? null : this.CurrentModuleName,
                                                     this.CurrentModuleType == RepModule.ModuleTypeE.Private ? this.CurrentModuleName : null,
                                                     RepEditorChildTypeE.RE_METASCRIPT, true, frmMain.SQLDesignMode);
        }

        /// <summary>
        /// Rows in any state other than Inserted have their case-sensitive name refreshed from
        /// STRNAME here; inserted rows were handled in AfterOpenV. The method always returns true,
        /// so it never cancels a save.
        /// </summary>
        public override bool BeforeSaveB()
        {
            var rs = (RCMetaScript) this.m_metaScript.rsMetaScript;

            if (rs.LineState != LineState.Inserted) 
            {
                SCUtil.EnsureCaseSensitiveName(rs.fldSTRNAMECASE, rs.fldSTRNAME);
            }
            return true;
        }

        /// <summary>
        /// Asks for the new key in a modal dialog owned by the host editor. It returns true only
        /// when the user confirms with OK, and the using block disposes the dialog either way.
        /// </summary>
        public override bool AskForPrimaryKeyB(DalteRia.Rowset rs)
        {
            bool bRet = false;

            using (frmRepEditorChildAtomPK frmPrimKey = new frmRepEditorChildAtomPK(rs, AtomType.MScript, "TITLE_NEW_MSCRIPT"))
            {
                bRet = (frmPrimKey.ShowDialog(this.m_repEditor) == DialogResult.OK);
            }

            return bRet;
        }

        /// <summary>
        /// Reloads the language list only when the system name differs from the cached one. The
        /// cache is updated only when SCUtil.GetSystemLang returns true, so a failed load is
        /// retried on the next call. For example, a value equal to the cache does nothing, while a
        /// new value whose load fails leaves the cache as it was.
        /// </summary>
        private void ReadSystemLangv()
        {
            FieldDef fldDef = this.fldAPPSYSTNAME.FieldDef;

            if (this.m_strLangSystemName != fldDef.Value)
            {
                if (SCUtil.GetSystemLang(fldDef.Value, this.m_lstSystemLang))
                {
                    this.m_strLangSystemName = fldDef.Value;
                }
            }
        }

        /// <summary>
        /// Dispatches on the label's bound field name; the section and module dialogs receive the
        /// parent key values read from the fields. Senders that aren't FldLinkLabel, and names with
        /// no case, are ignored.
        /// </summary>
        private void OnLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            FldLinkLabel pLabel = sender as FldLinkLabel;

            if (pLabel != null)
            {
                switch (pLabel.FieldName)
                {
                    case "APPSYSTNAME":
                        frmSingleRepEditor.ShowSystemDialog(this.m_repEditor, this.m_repEditor, this.fldAPPSYSTNAME.FieldDef.Value);
                        // Runs after the system dialog so that the cached language follows the
                        // system name now in the field.
                        this.ReadSystemLangv();
                        break;

                    case "SECTFULLPATH":
                        frmSingleRepEditor.ShowSectionDialog(this.m_repEditor, this.m_repEditor, 
                                                             this.fldAPPSYSTNAME.FieldDef.Value, this.fldSECTFULLPATH.FieldDef.Value);
                        break;

                    case "MODNAME":
                        frmSingleRepEditor.ShowModuleDialog(this.m_repEditor, this.m_repEditor, this.fldAPPSYSTNAME.FieldDef.Value, 
                                                            this.fldSECTFULLPATH.FieldDef.Value, this.fldMODNAME.FieldDef.Value);
                        break;

                    case "STRDESC":
                        this.fldSTRDESC.FieldDef.PopupMemoEditor();
                        break;
                }
            }
        }

        /// <summary>
        /// Opens the copy-from window without a modal loop; it is owned by the host editor and kept
        /// in CopyFromForm.
        /// </summary>
        protected override void CmdCopyFrom()
        {
            this.CopyFromForm = new frmRepEditorCopyFromAtom(this.m_app, this, AtomType.MScript);

            this.m_repEditor.AddOwnedForm(this.CopyFromForm);
            this.CopyFromForm.Show();
        }

        /// <summary>
        /// Designer layout: the buttons start the three search commands, and each link label's
        /// LinkClicked event goes to OnLinkClicked.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmRepEditorChildMScript));
            this.fldSTRNAMECASE = new DalteRiaField();
            this.fldMODNAME = new DalteRiaField();
            this.fldSECTFULLPATH = new DalteRiaField();
            this.fldAPPSYSTNAME = new DalteRiaField();
            this.staSTRNAMECASE = new DalteRiaStat();
            this.staLinkSTRDESC = new FldLinkLabel();
            this.fldSTRDESC = new DalteRiaField();
            this.nodeAPPSTR = new RowsetTreeDefNodeToolbar();
            this.staLinkAPPSYSTNAME = new FldLinkLabel();
            this.staLinkSECTFULLPATH = new FldLinkLabel();
            this.staLinkMODNAME = new FldLinkLabel();
            this.btnAdminReplace = new Button();
            this.btnReplace = new Button();
            this.btnFind = new Button();
            this.panelMain.SuspendLayout();
            base.SuspendLayout();
            this.images.ImageStream = (ImageListStreamer) resources.GetObject("images.ImageStream");
            this.images.Images.SetKeyName(0, "General16x16.bmp");
            this.images.Images.SetKeyName(1, "Note16x16.bmp");
            this.images.Images.SetKeyName(2, "Language16x16.bmp");
            this.images.Images.SetKeyName(3, "UDA16x16.bmp");
            this.images.Images.SetKeyName(4, "Advanced16x16.bmp");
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
            this.panelMain.Size = new Size(640, 0x1c6);
            this.fldSTRNAMECASE.BackColor = SystemColors.Window;
            this.fldSTRNAMECASE.DropDownWidth = 300;
            this.fldSTRNAMECASE.FieldName = "STRNAMECASE";
            this.fldSTRNAMECASE.Location = new Point(0x6d, 0x8f);
            this.fldSTRNAMECASE.Name = "fldSTRNAMECASE";
            this.fldSTRNAMECASE.RowsetName = "APPSTRMSCRIPT";
            this.fldSTRNAMECASE.Size = new Size(0x10c, 0x16);
            this.fldSTRNAMECASE.TabIndex = 8;
            this.fldSTRNAMECASE.TabStop = false;
            this.fldMODNAME.BackColor = SystemColors.Window;
            this.fldMODNAME.DropDownWidth = 200;
            this.fldMODNAME.FieldName = "MODNAME";
            this.fldMODNAME.Location = new Point(0x6d, 0x72);
            this.fldMODNAME.Name = "fldMODNAME";
            this.fldMODNAME.RowsetName = "APPSTRMSCRIPT";
            this.fldMODNAME.Size = new Size(0x10c, 0x16);
            this.fldMODNAME.TabIndex = 6;
            this.fldMODNAME.TabStop = false;
            this.fldSECTFULLPATH.BackColor = SystemColors.Window;
            this.fldSECTFULLPATH.DropDownWidth = 500;
            this.fldSECTFULLPATH.FieldName = "SECTFULLPATH";
            this.fldSECTFULLPATH.Location = new Point(0x6d, 0x55);
            this.fldSECTFULLPATH.Name = "fldSECTFULLPATH";
            this.fldSECTFULLPATH.RowsetName = "APPSTRMSCRIPT";
            this.fldSECTFULLPATH.Size = new Size(500, 0x16);
            this.fldSECTFULLPATH.TabIndex = 4;
            this.fldSECTFULLPATH.TabStop = false;
            this.fldAPPSYSTNAME.BackColor = SystemColors.Window;
            this.fldAPPSYSTNAME.DropDownWidth = 200;
            this.fldAPPSYSTNAME.FieldName = "APPSYSTNAME";
            this.fldAPPSYSTNAME.Location = new Point(0x6d, 0x38);
            this.fldAPPSYSTNAME.Name = "fldAPPSYSTNAME";
            this.fldAPPSYSTNAME.RowsetName = "APPSTRMSCRIPT";
            this.fldAPPSYSTNAME.Size = new Size(0x10c, 0x16);
            this.fldAPPSYSTNAME.TabIndex = 2;
            this.fldAPPSYSTNAME.TabStop = false;
            this.staSTRNAMECASE.AtomType = AtomType.Table;
            this.staSTRNAMECASE.ControlType = CtlType.Text;
            this.staSTRNAMECASE.FieldName = "STRNAMECASE";
            this.staSTRNAMECASE.Location = new Point(11, 0x8f);
            this.staSTRNAMECASE.Name = "staSTRNAMECASE";
            this.staSTRNAMECASE.Prefix = false;
            this.staSTRNAMECASE.RequiredMode = DalteRiaStat.RequiredModeE.Insert;
            this.staSTRNAMECASE.RowsetName = "APPSTRMSCRIPT";
            this.staSTRNAMECASE.Size = new Size(0x60, 0x10);
            this.staSTRNAMECASE.TabIndex = 7;
            this.staSTRNAMECASE.TabStop = false;
            this.staSTRNAMECASE.TextAlign = HorizontalAlignment.Left;
            this.staLinkSTRDESC.BindVisible = true;
            this.staLinkSTRDESC.FieldFullName = new FldFullName("APPSTRMSCRIPT", "STRDESC");
            this.staLinkSTRDESC.LinkBehavior = LinkBehavior.HoverUnderline;
            this.staLinkSTRDESC.Location = new Point(8, 0xc6);
            this.staLinkSTRDESC.Name = "staLinkSTRDESC";
            this.staLinkSTRDESC.RequiredMode = FldLabel.RequiredModeE.None;
            this.staLinkSTRDESC.Size = new Size(0x60, 0x10);
            this.staLinkSTRDESC.TabIndex = 12;
            this.staLinkSTRDESC.TabStop = true;
            this.staLinkSTRDESC.LinkClicked += new LinkLabelLinkClickedEventHandler(this.OnLinkClicked);
            this.fldSTRDESC.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.fldSTRDESC.AutoHScroll = false;
            this.fldSTRDESC.AutoVScroll = true;
            this.fldSTRDESC.BackColor = SystemColors.Window;
            this.fldSTRDESC.DropDownWidth = 500;
            this.fldSTRDESC.FieldName = "STRDESC";
            this.fldSTRDESC.HideSelection = false;
            this.fldSTRDESC.Location = new Point(0x6d, 0xc6);
            this.fldSTRDESC.Multiline = true;
            this.fldSTRDESC.Name = "fldSTRDESC";
            this.fldSTRDESC.RowsetName = "APPSTRMSCRIPT";
            this.fldSTRDESC.ScrollBars = ScrollBars.Vertical;
            this.fldSTRDESC.Size = new Size(500, 0xf2);
            this.fldSTRDESC.TabIndex = 13;
            this.nodeAPPSTR.Appearance = ToolBarAppearance.Flat;
            this.nodeAPPSTR.DropDownArrows = true;
            this.nodeAPPSTR.Location = new Point(0, 0);
            this.nodeAPPSTR.Name = "nodeAPPSTR";
            this.nodeAPPSTR.RowsetTreeDefNodeHandler = null;
            this.nodeAPPSTR.ShowToolTips = true;
            this.nodeAPPSTR.Size = new Size(640, 0x1c);
            this.nodeAPPSTR.TabIndex = 0;
            this.nodeAPPSTR.TextAlign = ToolBarTextAlign.Right;
            this.nodeAPPSTR.ToolBarButtonSize = RowsetTreeDefNodeToolbar.ToolBarSize.Small;
            this.staLinkAPPSYSTNAME.BindVisible = true;
            this.staLinkAPPSYSTNAME.FieldFullName = new FldFullName("APPSTRMSCRIPT", "APPSYSTNAME");
            this.staLinkAPPSYSTNAME.LinkBehavior = LinkBehavior.HoverUnderline;
            this.staLinkAPPSYSTNAME.Location = new Point(8, 0x3b);
            this.staLinkAPPSYSTNAME.Name = "staLinkAPPSYSTNAME";
            this.staLinkAPPSYSTNAME.RequiredMode = FldLabel.RequiredModeE.None;
            this.staLinkAPPSYSTNAME.Size = new Size(0x60, 0x10);
            this.staLinkAPPSYSTNAME.TabIndex = 1;
            this.staLinkAPPSYSTNAME.TabStop = true;
            this.staLinkAPPSYSTNAME.LinkClicked += new LinkLabelLinkClickedEventHandler(this.OnLinkClicked);
            this.staLinkSECTFULLPATH.BindVisible = true;
            this.staLinkSECTFULLPATH.FieldFullName = new FldFullName("APPSTRMSCRIPT", "SECTFULLPATH");
            this.staLinkSECTFULLPATH.LinkBehavior = LinkBehavior.HoverUnderline;
            this.staLinkSECTFULLPATH.Location = new Point(8, 0x58);
            this.staLinkSECTFULLPATH.Name = "staLinkSECTFULLPATH";
            this.staLinkSECTFULLPATH.RequiredMode = FldLabel.RequiredModeE.None;
            this.staLinkSECTFULLPATH.Size = new Size(0x60, 0x10);
            this.staLinkSECTFULLPATH.TabIndex = 3;
            this.staLinkSECTFULLPATH.TabStop = true;
            this.staLinkSECTFULLPATH.LinkClicked += new LinkLabelLinkClickedEventHandler(this.OnLinkClicked);
            this.staLinkMODNAME.BindVisible = true;
            this.staLinkMODNAME.FieldFullName = new FldFullName("APPSTRMSCRIPT", "MODNAME");
            this.staLinkMODNAME.LinkBehavior = LinkBehavior.HoverUnderline;
            this.staLinkMODNAME.Location = new Point(8, 0x75);
            this.staLinkMODNAME.Name = "staLinkMODNAME";
            this.staLinkMODNAME.RequiredMode = FldLabel.RequiredModeE.None;
            this.staLinkMODNAME.Size = new Size(0x60, 0x10);
            this.staLinkMODNAME.TabIndex = 5;
            this.staLinkMODNAME.TabStop = true;
            this.staLinkMODNAME.LinkClicked += new LinkLabelLinkClickedEventHandler(this.OnLinkClicked);
            this.btnAdminReplace.AutoSize = true;
            this.btnAdminReplace.FlatAppearance.BorderColor = SystemColors.Control;
            this.btnAdminReplace.FlatAppearance.MouseDownBackColor = Color.FromArgb(0xf3, 0xf3, 0xed);
            this.btnAdminReplace.FlatAppearance.MouseOverBackColor = Color.FromArgb(0xf3, 0xf3, 0xed);
            this.btnAdminReplace.Image = (Image) resources.GetObject("btnAdminReplace.Image");
            this.btnAdminReplace.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnAdminReplace.Location = new Point(0x17f, 0xa7);
            this.btnAdminReplace.Name = "btnAdminReplace";
            this.btnAdminReplace.Size = new Size(0xcb, 0x19);
            this.btnAdminReplace.TabIndex = 11;
            this.btnAdminReplace.Text = "Administrative Replace...";
            this.btnAdminReplace.UseVisualStyleBackColor = true;
            this.btnAdminReplace.Visible = false;
            this.btnReplace.AutoSize = true;
            this.btnReplace.FlatAppearance.BorderColor = SystemColors.Control;
            this.btnReplace.FlatAppearance.MouseDownBackColor = Color.FromArgb(0xf3, 0xf3, 0xed);
            this.btnReplace.FlatAppearance.MouseOverBackColor = Color.FromArgb(0xf3, 0xf3, 0xed);
            this.btnReplace.Image = (Image) resources.GetObject("btnReplace.Image");
            this.btnReplace.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnReplace.Location = new Point(0x17f, 140);
            this.btnReplace.Name = "btnReplace";
            this.btnReplace.Size = new Size(0xcb, 0x19);
            this.btnReplace.TabIndex = 10;
            this.btnReplace.Text = "Global Replace...";
            this.btnReplace.UseVisualStyleBackColor = true;
            this.btnFind.FlatAppearance.BorderColor = SystemColors.Control;
            this.btnFind.FlatAppearance.MouseDownBackColor = Color.FromArgb(0xf3, 0xf3, 0xed);
            this.btnFind.FlatAppearance.MouseOverBackColor = Color.FromArgb(0xf3, 0xf3, 0xed);
            this.btnFind.Image = (Image) resources.GetObject("btnFind.Image");
            this.btnFind.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnFind.Location = new Point(0x17f, 0x71);
            this.btnFind.Name = "btnFind";
            this.btnFind.Size = new Size(0xcb, 0x19);
            this.btnFind.TabIndex = 9;
            this.btnFind.Text = "Global Find...";
            this.btnFind.UseVisualStyleBackColor = true;
            base.AutoScaleBaseSize = new Size(5, 13);
            base.ClientSize = new Size(640, 0x1c6);
            base.Name = "frmRepEditorChildMScript";
            this.Text ="";
            this.panelMain.ResumeLayout(false);
            this.panelMain.PerformLayout();
            base.ResumeLayout(false);
        }
    }
}
