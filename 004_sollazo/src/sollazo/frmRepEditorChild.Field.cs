/*
 * Edits one repository field record, the SYSTQUEST rowset with its SYSTQUESTTXT language lines, on
 * top of the frmRepEditorChild lifecycle hooks that this class overrides. The constructor wires
 * the main toolbar, a separate language toolbar with a multi-language handler, the user-defined
 * attribute panel and a field-configuration listener. PostInitV then adds the generate and move-to
 * commands to the host editor's Tools menu and context menu, and Dispose removes them from the
 * menu and the command holder. On open, AfterOpenV loads the system's languages, seeds the name or
 * language lines by open mode and rebuilds the choice lists. It then sets which value, decimal and
 * mask inputs can be edited from QUTYPE. Field events keep QUTYPE, CTLTYPE, the chosen column and
 * the size limits consistent, and saving runs the base checks, RepField validation, the attribute
 * panel check and a section compatibility check in that order.
 */
using System;
using System.Windows.Forms;
using DalteRia;
using DalteRia.UDA;
using DevComponents.DotNetBar;
using DalteRia.Toolkit;
using DalteRia.Toolkit.Window;
using DalteRia.Framework.Window;
using DalteRia.Framework.Window.Ext;
using sdProtec;
using System.Collections.Generic;

namespace sollazo
{
    /// <summary>
    /// Sealed editor child bound to a RepField rowset tree; almost all behaviour comes from
    /// overriding the base hooks (InitV, PostInitV, AfterOpenV, BeforeSaveB, AfterValidateB,
    /// AfterSaveB) and the base field and toolbar event handlers.
    /// </summary>
    public sealed class frmRepEditorChildField : frmRepEditorChild
    {
        //------------------------------------------------------------------------------
        #region Constants
        private const int DEF_TAB_IDX = 0;
        /// <summary>
        /// Compared with tabField.SelectedIndex in OnTabSelectedIndexChanged to choose which
        /// control gets focus when the user switches tabs.
        /// </summary>
        private const int NOTE_TAB_IDX = 3;
        private const int LANG_TAB_IDX = 1;
        private const int UDA_TAB_IDX = 2;
        /// <summary>
        /// Command keys used as ButtonItem names in the Tools menu, as command holder keys, as
        /// translator item keys in PostInitV, and again in Dispose to remove both the items and the
        /// commands.
        /// </summary>
        private const string CMD_GEN_FIELD = "miGenerateField";
        private const string CMD_MOVE_TO = "miMoveTo";
        #endregion

        //------------------------------------------------------------------------------
        #region private Members
        private ChoiceList          m_lstSystemLang   = null;
        /// <summary>
        /// Created in the constructor over the language toolbar's node handler and fldLANGLIST,
        /// also handed to m_field.LanguageHandler, and disposed and nulled in Dispose.
        /// </summary>
        private SCMultiLangHandler  m_langHandler = null;
        /// <summary>
        /// System and section values seen at the last BuildChoiceLists rebuild; when either differs
        /// from the current field values the column, SQL command and section lists are read again.
        /// </summary>
        private string              m_strColSectFullPath = "";
        private string              m_strColSystName = "";
        /// <summary>
        /// System name whose languages were last loaded successfully into m_lstSystemLang by
        /// ReadSystemLangv; it stays empty until a load succeeds.
        /// </summary>
        private string              m_strLangSystemName = "";
        /// <summary>
        /// Kept as a field so Dispose can remove exactly this delegate from
        /// m_frmUserDefAttr.ValueChanged.
        /// </summary>
        private EventHandler        m_evFieldAttrChanged = null;
        /// <summary>
        /// The editor's rowset tree cast to RepField in the constructor; gives typed access to
        /// rsField (the field row) and rsFieldLanguage (the language lines).
        /// </summary>
        private RepField            m_field = null;
        #endregion

        //------------------------------------------------------------------------------
        #region Designer Members
        private System.Windows.Forms.TabControl tabField;
        private System.Windows.Forms.TabPage tabPageDef;
        private DalteRia.DalteRiaField fldAPPSYSTNAME;
        private DalteRia.DalteRiaField fldSECTFULLPATH;
        private DalteRia.DalteRiaField fldQUNAMECASE;
        private DalteRia.DalteRiaStat staQUNAMECASE;
        private DalteRia.DalteRiaField fldCOLNAME;
        private DalteRia.DalteRiaField fldQUTYPE;
        private DalteRia.DalteRiaStat staQUTYPE;
        /// <summary>
        /// Main toolbar; InitV assigns RowsetTreeDefFramework as its node handler, and the
        /// constructor adds system toolbar items to it.
        /// </summary>
        private DalteRia.Framework.Window.RowsetTreeDefNodeToolbar tbField;
        private DalteRia.DalteRiaField fldANSMAXVALUE;
        private DalteRia.DalteRiaStat staANSMAXVALUE;
        private DalteRia.DalteRiaField fldANSMINVALUE;
        private DalteRia.DalteRiaStat staANSMINVALUE;
        private System.Windows.Forms.TabPage tabPageLang;
        private DalteRia.DalteRiaField fldQUDESC;
        private DalteRia.DalteRiaStat staQUDESC;
        private DalteRia.DalteRiaStat staLANGUE;
        private DalteRia.DalteRiaField fldANSCHOICE;
        private DalteRia.DalteRiaField fldCOLDESC2;
        private DalteRia.DalteRiaStat staCOLDESC2;
        private DalteRia.DalteRiaField fldCOLDESC1;
        private DalteRia.DalteRiaStat staCOLDESC1;
        private DalteRia.DalteRiaField fldANSDEFAULT;
        private DalteRia.DalteRiaStat staANSDEFAULT;
        /// <summary>
        /// Language toolbar; the constructor gives it its own node handler on the SYSTQUESTTXT
        /// node, which is also the handler the language handler and SetReadOnlyState work with.
        /// </summary>
        private DalteRia.Framework.Window.RowsetTreeDefNodeToolbar tbFieldLang;
        private DalteRia.DalteRiaField fldQUNOTES;
        private System.Windows.Forms.GroupBox grpSize;
        private DalteRia.DalteRiaField fldANSNUMDEC;
        private DalteRia.DalteRiaStat staANSNUMDEC;
        private DalteRia.DalteRiaField fldANSMAXCHR;
        private DalteRia.DalteRiaStat staANSMAXCHR;
        private DalteRia.DalteRiaField fldANSMINCHR;
        private DalteRia.DalteRiaStat staANSMINCHR;
        private DalteRia.DalteRiaField fldCTLTYPE;
        private DalteRia.DalteRiaStat staCTLTYPE;
        private DalteRia.DalteRiaField fldCDNCMD;
        private DalteRia.DalteRiaStat staCDNCMD;
        private DalteRia.DalteRiaField fldOUTMASK;
        private DalteRia.DalteRiaStat staOUTMASK;
        private DalteRia.DalteRiaField fldINPMASK;
        private DalteRia.DalteRiaStat staINPMASK;
        private System.Windows.Forms.GroupBox grpMask;
        private System.Windows.Forms.GroupBox grpValue;
        /// <summary>
        /// Scroll list bound to DEFINEDLANGLIST and driven by m_langHandler; while it is the active
        /// field, First, Next and Last on the toolbar are cancelled in OnBeforeExecuteCmd.
        /// </summary>
        private DalteRia.DalteRiaField fldLANGLIST;
        private DalteRia.DalteRiaField fldQUHELP;
        private DalteRia.Toolkit.Window.FldLinkLabel staLinkAPPSYSTNAME;
        private DalteRia.Toolkit.Window.FldLinkLabel staLinkSECTFULLPATH;
        private DalteRia.Toolkit.Window.FldLinkLabel staLinkCOLNAME;
        private DalteRia.Toolkit.Window.FldLinkLabel staLinkHELP;
        private System.Windows.Forms.TabPage tabPageNotes;
        private System.Windows.Forms.TabPage tabPageUDA;
        private DalteRia.DalteRiaStat staANSCHOICE;
        /// <summary>
        /// Opens the choice list editor for ANSCHOICE; EditorFldConfChgEventHandler keeps its
        /// Visible and Enabled in step with the ANSCHOICE field configuration.
        /// </summary>
        private System.Windows.Forms.Button btnEditor;
        private System.ComponentModel.IContainer components;
        private DalteRia.DalteRiaField fldLISTSQLNAME;
        private DalteRia.DalteRiaField fldPROPNAME;
        private DalteRia.DalteRiaStat staPROPNAME;
        private DalteRia.DalteRiaField fldQUSDESC;
        private DalteRia.DalteRiaStat staQUSDESC;
        private DalteRia.Toolkit.Window.IndicatorFieldFilled indicatorFldModNotes;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private DalteRia.Toolkit.Window.FldLinkLabel staLinkLISTSQLNAME;
        /// <summary>
        /// Clickable image that opens ctxMenuAddSqlCmd just below itself; AfterOpenV hides it when
        /// no field line is loaded.
        /// </summary>
        private System.Windows.Forms.PictureBox picAddSqlCmdChoice;
        private System.Windows.Forms.ContextMenuStrip ctxMenuAddSqlCmd;
        private System.Windows.Forms.ToolStripMenuItem tsMenuNewCmdFromFK;
        #endregion

        //------------------------------------------------------------------------------
        #region constructor
        public frmRepEditorChildField():base()
        {
            // The parameterless constructor only builds the controls; none of the toolbar
            // handlers, language handler or event subscriptions of the full constructor are set
            // up.
            InitializeComponent();
        }
        /// <summary>
        /// Passes the rowset name FIELD, the child type RE_FIELD and the text resource key to the
        /// base; the body then relies on RowsetTree, m_app and m_frmUserDefAttr being available
        /// once the base constructor has run.
        /// </summary>
        public frmRepEditorChildField(DalteRia.Application app, frmBaseSBEditor repEditor, ISelectionBufferUI selectionBufferUI, frmUserDefAttr frmUserDefAttr, Rowset rsSelectionBuffer)
            : base(app, repEditor, selectionBufferUI, frmUserDefAttr, rsSelectionBuffer, "FIELD", frmRepEditorChild.RepEditorChildTypeE.RE_FIELD, "txtfrmRepField")
        {
            // Must come first: every statement below reads controls such as tbField, tbFieldLang,
            // tabPageUDA and fldLANGLIST that InitializeComponent creates.
            InitializeComponent();

            // The explicit cast throws InvalidCastException if the tree is not a RepField; every
            // later use of m_field depends on this assignment.
            m_field = (RepField)RowsetTree;

            //Tool bar
            InitSystemToolbarv(tbField.Items);
            // The language lines get a handler of their own on the SYSTQUESTTXT node of the same
            // tree definition, rather than sharing RowsetTreeDefFramework with the main toolbar.
            tbFieldLang.RowsetTreeDefNodeHandler = new RowsetTreeDefNodeHandler(RowsetTreeDefFramework, 
                base.RowsetTree.RowsetTreeDef.FindNode("SYSTQUESTTXT"), true);



            //frmUserDefAttr
            m_frmUserDefAttr.AttachToForm(tabPageUDA);

            //Language management
            m_lstSystemLang = m_app.CreateChoiceList(ChoiceType.RepDBDefinitionSystemLang);
            // The handler ties together the language toolbar's node handler, the fldLANGLIST
            // control and m_lstSystemLang, which ReadSystemLangv fills for the current system in
            // AfterOpenV and after the system dialog.
            m_langHandler = new SCMultiLangHandler(m_app, tbFieldLang.RowsetTreeDefNodeHandler,
                fldLANGLIST, m_lstSystemLang);
            // Gives the RepField the same handler instance the form uses, so both work on one
            // language list.
            m_field.LanguageHandler = m_langHandler;
            m_evFieldAttrChanged = new System.EventHandler(OnFieldAttrChanged);

            // Of the language toolbar's commands only ChoiceList is acted on, in
            // OnLangAfterExecuteCmd, which copies a choice list from another language line.
            tbFieldLang.RowsetTreeDefNodeHandler.AfterExecuteCmd += new RowsetTreeDefNodeHandler.ExecuteCmdEventHandler(OnLangAfterExecuteCmd);

            //Events
            m_frmUserDefAttr.ValueChanged += m_evFieldAttrChanged;

            #region FieldsConfiguration Management
            // Subscribed for the form's lifetime; Dispose unsubscribes with a new delegate of the
            // same target and method, which C# delegate equality treats as the same handler.
            EditorFieldConfiguration.FieldConfChangeEventHandler += new EventHandler<FieldConfChangeEventArgs>(EditorFldConfChgEventHandler);
            #endregion
        }
        #endregion End of constructor

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool bDisposing)
        {
            // Managed cleanup happens only when disposing; it reverses the constructor and
            // PostInitV registrations before the base releases the controls.
            if (bDisposing)
            {
                // The panel is passed in by the caller, so it is detached from tabPageUDA here
                // rather than disposed.
                m_frmUserDefAttr.DetachToForm(tabPageUDA);

                if (EditorFieldConfiguration != null)
                {
                    EditorFieldConfiguration.FieldConfChangeEventHandler -= new EventHandler<FieldConfChangeEventArgs>(EditorFldConfChgEventHandler);
                }

                //Unbind Command
                if (m_repEditor != null)
                {
                    // Repeats the lookup of PostInitV on the mnuMain bar and miTools item so the
                    // two items added there are removed by their names.
                    DevComponents.DotNetBar.Bar  bar     = m_repEditor.MainBar.Bars["mnuMain"];
                    DevComponents.DotNetBar.ButtonItem    mainMenu = (DevComponents.DotNetBar.ButtonItem)bar.Items["miTools"];


                    mainMenu.SubItems.Remove(CMD_GEN_FIELD);
                    mainMenu.SubItems.Remove(CMD_MOVE_TO);

                    // Removes the two commands that PostInitV registered in the host editor's
                    // command holder.
                    m_repEditor.m_cmdHolder.RemoveCmd(CMD_GEN_FIELD);
                    m_repEditor.m_cmdHolder.RemoveCmd(CMD_MOVE_TO);
                }

                if (m_langHandler != null)
                {
                    // Released before the language toolbar's node handler, on which it was built,
                    // is disposed further down.
                    m_langHandler.Dispose();
                    m_langHandler = null;
                }

                if (tbFieldLang != null)
                {
                    // Unsubscribes OnLangAfterExecuteCmd before the node handler itself is
                    // disposed.
                    tbFieldLang.RowsetTreeDefNodeHandler.AfterExecuteCmd -= new RowsetTreeDefNodeHandler.ExecuteCmdEventHandler(OnLangAfterExecuteCmd);
                }
                if (tbFieldLang.RowsetTreeDefNodeHandler != null)
                {
                    tbFieldLang.RowsetTreeDefNodeHandler.Dispose();
                }

                if (this.m_evFieldAttrChanged != null)
                {
                    // Detaches the attribute change handler and clears the field so this block
                    // does nothing on a second call.
                    this.m_frmUserDefAttr.ValueChanged -= this.m_evFieldAttrChanged;
                    this.m_evFieldAttrChanged = null;
                }

                if (this.components != null)
                {
                    // The container owns the components created with it, here the notes indicator
                    // and the context menu strip.
                    components.Dispose();
                }
            }
            // The base disposal runs in every case, also when called with bDisposing false.
            base.Dispose(bDisposing);
        }

        //------------------------------------------------------------------------------
        #region Properties
        string FieldName { get { return m_field.rsField.FieldNameCase.ToUpper(); } }
        #endregion

        //------------------------------------------------------------------------------
        #region Own Methods
        //--------------------------------------------------------------------------
        /// <summary>Method TranslateControlText.</summary>
        public override void TranslateControlText()
        {
            // The context menu item is not part of the form's control collection, so its text is
            // set here from the translator before the base translation runs.
            tsMenuNewCmdFromFK.Text = m_txtTranslator.GetItemText("tsMenuNewCmdFromFK.Text");

            base.TranslateControlText();
        }


        /// <summary>Method PostInitV.</summary>
        public override void PostInitV()
        {
            // Runs the base post-init first, then adds both commands to the host editor, each with
            // a Tools menu item and a context menu item bound to one handler through the command
            // holder.
            base.PostInitV();

            Bar mainBar = m_repEditor.MainBar.Bars["mnuMain"];

            ButtonItem toolsMenu = (ButtonItem)mainBar.Items["miTools"];

            // Each text is read from the translator with the command key as item name and Text as
            // property.
            ButtonItem genFieldBtnItem = new ButtonItem(CMD_GEN_FIELD, m_txtTranslator.GetItemText(CMD_GEN_FIELD, "Text"));
            ButtonItem moveToBtnItem = new ButtonItem(CMD_MOVE_TO, m_txtTranslator.GetItemText(CMD_MOVE_TO, "Text"));

            // BeginGroup draws a group separator before the generate item in the Tools menu.
            genFieldBtnItem.BeginGroup = true;

            toolsMenu.SubItems.AddRange(
                new BaseItem[] { genFieldBtnItem, moveToBtnItem });

            // The base context menu gets the move-to item, a separator and the generate item, in
            // that order, after its existing items.
            System.Windows.Forms.ContextMenu contextMenu = m_repEditor.BaseContextMenu;

            System.Windows.Forms.MenuItem sep;
            sep = new System.Windows.Forms.MenuItem("-");

            System.Windows.Forms.MenuItem genFieldMnu, moveToMnu;
            genFieldMnu = new System.Windows.Forms.MenuItem(genFieldBtnItem.Text);
            moveToMnu = new System.Windows.Forms.MenuItem(moveToBtnItem.Text);

            contextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] { moveToMnu, sep, genFieldMnu });

            // Both commands start enabled; SetReadOnlyState later switches them together between
            // enabled and disabled.
            m_repEditor.m_cmdHolder.AddCmd(CMD_GEN_FIELD, new DalteRia.Toolkit.Window.CmdHolder.OnCommand(this.CmdGenField), DalteRia.Toolkit.Window.CmdHolder.CmdStateE.CMD_ENABLED);
            m_repEditor.m_cmdHolder.AddCmd(CMD_MOVE_TO, new DalteRia.Toolkit.Window.CmdHolder.OnCommand(this.CmdMoveTo), DalteRia.Toolkit.Window.CmdHolder.CmdStateE.CMD_ENABLED);
            // Each trigger links a DotNetBar ButtonItem and a WinForms MenuItem to the command
            // key, so either entry invokes the registered handler.
            m_repEditor.m_cmdHolder.AddTrigger(null, CMD_GEN_FIELD, new object[] { genFieldBtnItem, genFieldMnu });
            m_repEditor.m_cmdHolder.AddTrigger(null, CMD_MOVE_TO, new object[] { moveToBtnItem, moveToMnu });

        }

        //--------------------------------------------------------------------------
        //--------------------------------------------------------------------------
        /// <summary>Method AskForPrimaryKeyB.</summary>
        public override bool AskForPrimaryKeyB(Rowset rs)
        {
            // Shows a modal key dialog for rs owned by the host editor; returns true only when it
            // closes with OK, and the using block disposes the dialog in every case.
            bool bOk = false;
            using (frmRepEditorChildFieldPK frmPK = new frmRepEditorChildFieldPK(rs))
            {
                bOk = (frmPK.ShowDialog(m_repEditor) == DialogResult.OK);
            }
            return bOk;
        }

        //--------------------------------------------------------------------------
        //--------------------------------------------------------------------------
        /// <summary>Method InitV.</summary>
        public override void InitV()
        {
            // Texts are translated after base initialization, then the main toolbar is attached to
            // the framework handler; the language toolbar already got its handler in the
            // constructor.
            base.InitV();
            TranslateControlText();
            // RowsetTreeDefNodeHandler
            tbField.RowsetTreeDefNodeHandler = RowsetTreeDefFramework;
        }

        //--------------------------------------------------------------------------
        /// <summary>Method AfterOpenV.</summary>
        public override void AfterOpenV(OpenItemModeE eMode)
        {
            // Read language list
            ReadSystemLangv(false);
            
            // Three open modes get their own setup; every other mode goes straight to the shared
            // steps below the switch.
            switch (eMode)
            {
                case OpenItemModeE.ITEM_OPEN_MODE_INSERT_COPY:

                    // A duplicate gets one language line per system language and then rebinds the
                    // language toolbar; binding to null first forces a refresh. A copy from another
                    // field comes with its language lines.
                    if (m_field.rsFieldLanguage.LineCount == 0)
                        AddLangChildv();
                    // A new copy takes the case-preserving name from the selection buffer's
                    // QUNAMECASE value.
                    FieldDef fldDef = SelectionBufferRowset.RowsetDef.FieldDefs["QUNAMECASE"];
                    fldQUNAMECASE.FieldDef.Value = fldDef.Value;

                    tbFieldLang.RowsetTreeDefNodeHandler.Rowset = null;
                    tbFieldLang.RowsetTreeDefNodeHandler.Rowset = m_field.rsFieldLanguage;
                    break;

                // A fresh insert also takes the name from the selection buffer but gets no
                // language lines here.
                case OpenItemModeE.ITEM_OPEN_MODE_INSERT_START:
                    fldDef = SelectionBufferRowset.RowsetDef.FieldDefs["QUNAMECASE"];
                    fldQUNAMECASE.FieldDef.Value = fldDef.Value;
                    break;

                // On edit, EnsureCaseSensitiveName reconciles QUNAMECASE with QUNAME before
                // anything else reads them; BeforeSaveB repeats the same call before saving.
                case OpenItemModeE.ITEM_OPEN_MODE_EDIT:
                    RCField rcField = m_field.rsField;
                    SCUtil.EnsureCaseSensitiveName(rcField.fldQUNAMECASE, rcField.fldQUNAME);
                    break;
                default:
                    break;
            }

            // Build choicelists
            this.BuildChoiceLists(false);

            // Load Language
            if (tbFieldLang.RowsetTreeDefNodeHandler.Rowset != null)
            {
                // The language list is built only when the language toolbar has a rowset bound.
                m_langHandler.BuildLangList();
            }
            // Read Field Type
            if (m_field.rsField.LineState != LineState.LineStateDeleted)
            {
                // Sets which value, decimal and mask inputs are selectable from the current
                // QUTYPE; skipped for a deleted line.
                OnFldTypeChangev();
            }

            // Read User-Defined Attributes
            LoadUsrDefAttrValuesv();

            // Enable / Disable
            bool bEnabled = (m_field.rsField.LineCount != 0);

            // With no field line loaded, the SQL command add image is hidden and the links,
            // attribute panel and choice list editor button are disabled.
            picAddSqlCmdChoice.Visible = bEnabled;
            SCUtil.EnableControl(bEnabled, new object[] { staLinkHELP, staLinkAPPSYSTNAME, staLinkSECTFULLPATH, staLinkCOLNAME, staLinkLISTSQLNAME, m_frmUserDefAttr, btnEditor });

            if (!bEnabled || m_bReadOnlyEditor == true)
            {
                // With no line or a read-only editor these four inputs are forced unselectable,
                // overriding what OnFldTypeChangev set from the type just above.
                fldANSMAXVALUE.FieldDef.IsSelectable = false;
                fldANSMINVALUE.FieldDef.IsSelectable = false;
                fldANSNUMDEC.FieldDef.IsSelectable = false;
                fldOUTMASK.FieldDef.IsSelectable = false;
            }


            // The base hook runs last, after this form's own state is in place.
            base.AfterOpenV(eMode);
        }

        protected override void EnforceSecurity()
        {
            // The base rules are applied first; this override only decides whether LISTSQLNAME can
            // be selected.
            base.EnforceSecurity();
            // Security is enforced unless the system is at hard compatibility with its section.
            bool bEnforceSecurity = !(StudioSecurity.GetSectionCompatbility(GetSystemFromEditor(), GetSectionFromEditor()) == sdProtec.CompatibilityLevelE.COMPATIBILITY_LEVEL_HARD); 
            // Selectable only when updates are allowed, a line is loaded and the level is not
            // hard; for example, a hard level keeps LISTSQLNAME closed even with full update
            // rights.
            fldLISTSQLNAME.FieldDef.IsSelectable = 
                (RowsetTreeDefFramework.AllowUpdate != sdAllow.NOT_ALLOWED) &&
                                                    (m_field.rsField.LineCount != 0) && bEnforceSecurity;
        }
        //--------------------------------------------------------------------------
        /// <summary>Method SetReadOnlyState.</summary>
        protected override void SetReadOnlyState(bool bEnabled)
        {
            base.SetReadOnlyState(bEnabled);

            // eCmose is the state given to both menu commands: enabled when the editor is
            // editable, disabled otherwise.
            CmdHolder.CmdStateE eCmose = bEnabled ? CmdHolder.CmdStateE.CMD_ENABLED : CmdHolder.CmdStateE.CMD_DISABLED;
            m_repEditor.m_cmdHolder.SetCmdState(CMD_GEN_FIELD, eCmose);
            m_repEditor.m_cmdHolder.SetCmdState(CMD_MOVE_TO, eCmose);

            // Développement des langues
            RowsetTreeDefNodeHandler hdl = tbFieldLang.RowsetTreeDefNodeHandler;
            // Insert rights follow bEnabled alone, so an empty rowset can still receive a new
            // line.
            sdAllow eAllow = bEnabled ? sdAllow.ALLOW_TRUE : sdAllow.NOT_ALLOWED;
            RowsetTreeDefFramework.AllowInsert = eAllow;
            hdl.AllowInsert = eAllow;
            // Update and delete also need a loaded line; for example, bEnabled true with LineCount
            // 0 gives insert allowed but update and delete not allowed on both handlers.
            bEnabled = bEnabled && (m_field.rsField.LineCount != 0);
            eAllow = bEnabled ? sdAllow.ALLOW_TRUE : sdAllow.NOT_ALLOWED;
            RowsetTreeDefFramework.AllowUpdate = eAllow;
            hdl.AllowUpdate = eAllow;
            RowsetTreeDefFramework.AllowDelete = eAllow;
            hdl.AllowDelete = eAllow;
            // The help link, attribute panel and editor button use the narrowed value, so they
            // stay disabled while no line is loaded.
            SCUtil.EnableControl(bEnabled, new object[] { staLinkHELP, m_frmUserDefAttr, btnEditor });
        }

        //--------------------------------------------------------------------------
        //--------------------------------------------------------------------------
        /// <summary>Method IsDirtyB.</summary>
        public override bool IsDirtyB()
        {
            // Dirty if the base reports so; otherwise falls back to the attribute panel's own
            // IsDirty flag, which AfterSaveB clears.
            bool bDirty = base.IsDirtyB();

            if (!bDirty)
            {
                if (m_frmUserDefAttr != null)
                    bDirty = m_frmUserDefAttr.IsDirty; 
            }
            return bDirty;
        }



        //--------------------------------------------------------------------------
        private bool EnsureVersionCompatibility()
        {
            // Only a boolean QUTYPE is checked: below full compatibility of the system and section
            // it adds a validation error and returns false at hard level, and adds a warning and
            // returns true at any other level.
            bool ret = true;
            if(!m_field.rsField.fldQUTYPE.IsNull())
            {
               if (m_field.rsField.fldQUTYPE.ValueAsInt == (int)FieldType.ptBooleanCompType)
               {
                   sdProtec.CompatibilityLevelE nCmp = StudioSecurity.GetSectionCompatbility(GetSystemFromEditor(), GetSectionFromEditor());
                   if (nCmp != sdProtec.CompatibilityLevelE.COMPATIBILITY_LEVEL_FULL)
                   {
                       string strWarning = m_app.GetAtomText("txtBoolWarning", AtomType.Message);
                       // The message is attached to the QUTYPE field definition by name and
                       // object, with the level chosen from the same compatibility value.
                       m_app.Errors.Add(0, 
                                       (nCmp == sdProtec.CompatibilityLevelE.COMPATIBILITY_LEVEL_HARD) ? 
                                       ErrorLevel.EL_VALIDATION_ERROR : ErrorLevel.ERROR_LEVEL_WARNING, strWarning,
                                       this.fldQUTYPE.FieldDef.Name, ObjType.OBJTYPE_FIELD_DEF, this.fldQUTYPE.FieldDef);
                       if (nCmp == sdProtec.CompatibilityLevelE.COMPATIBILITY_LEVEL_HARD)
                       {
                           ret = false;
                       }
                   }
               }
            }
            return ret;
        }
 


        //--------------------------------------------------------------------------
        //--------------------------------------------------------------------------
        /// <summary>Method BeforeSaveB.</summary>
        public override bool BeforeSaveB()
        {
            // The field-specific steps run only if the base allows the save; otherwise its false
            // is returned unchanged.
            bool bRetVal = base.BeforeSaveB();

            if (bRetVal)
            {
                RCField rcField = m_field.rsField;
                // Names are reconciled before the line state checks, so deleted and inserted lines
                // alike are saved with matching QUNAMECASE and QUNAME.
                SCUtil.EnsureCaseSensitiveName(rcField.fldQUNAMECASE, rcField.fldQUNAME);

                if (rcField.LineState == LineState.LineStateDeleted)
                {
                    // For a deleted line the RepField decides whether the deletion may go ahead,
                    // and its answer becomes the result.
                    bRetVal = m_field.ValidateBeforeDelete();
                }
                else if (rcField.LineState == LineState.LineState_Insert)
                {
                    // A newly inserted line starts with DISPFLG set to 0.
                    rcField.fldDISPFLG.ValueAsInt = 0;
                }
            }
            return bRetVal;
        }

        //--------------------------------------------------------------------------
        /// <summary>Method AfterValidateB.</summary>
        public override bool AfterValidateB()
        {
            // The validation chain is the base, RepField.ValidateBeforeSave, the attribute panel
            // and EnsureVersionCompatibility; each step runs only when every earlier one passed.
            bool bRetVal = base.AfterValidateB();
            if (bRetVal)
            {
                bRetVal = m_field.ValidateBeforeSave();
                if (bRetVal)
                {
                    bRetVal = m_frmUserDefAttr.IsValidB();
                    if (bRetVal == true)
                    {
                        bRetVal = EnsureVersionCompatibility();
                    }
                    // A non-empty LastError after a passing chain is only shown as a warning and
                    // does not block the save.
                    if (bRetVal == true && !string.IsNullOrEmpty(m_field.ErrValidationInfos.LastError))
                    {
                        MessageBox.Show(m_field.ErrValidationInfos.LastError, m_app.GetAtomText("txtPrgTitle", AtomType.Message), MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    }
                }
                else
                {
                    // When RepField validation fails, SelectField brings the tab holding the
                    // reported field forward and focuses its control.
                    if ((m_field.ErrValidationInfos.ErrorField) != null)
                    {
                        SelectField(m_field.ErrValidationInfos.ErrorField);
                    }
                }
            }
            return bRetVal;
        }

        //--------------------------------------------------------------------------
        /// <summary>Method AfterSaveB.</summary>
        public override bool AfterSaveB()
        {
            // The attribute panel's flag is cleared before the base runs, so IsDirtyB no longer
            // reports the saved attributes.
            m_frmUserDefAttr.IsDirty = false;
            bool bRetVal = base.AfterSaveB();
            return bRetVal;
        }



        //--------------------------------------------------------------------------
        //--------------------------------------------------------------------------
        /// <summary>Method LoadUsrDefAttrValuesv.</summary>
        private void LoadUsrDefAttrValuesv()
        {
            // Passes the root rowset's stored ATTRSVAL string with the system and section to the
            // panel under the Field category; OnFieldAttrChanged writes edits back into the same
            // ATTRSVAL field.
            FieldDef fldDef = base.RowsetTree.RootRowset.RowsetDef.FieldDefs["ATTRSVAL"];
            m_frmUserDefAttr.SelectItemV(fldDef.Value, fldAPPSYSTNAME.FieldDef.Value, 
                fldSECTFULLPATH.FieldDef.Value, frmUserDefAttr.AttrCategoryE.Field);
        }

        //--------------------------------------------------------------------------
        //--------------------------------------------------------------------------
        protected override void OnFldAfterValidAns(object sender, FieldEventArgs e)
        {
            // Only fields of the SYSTQUEST rowset are checked here; language line fields pass
            // without checks.
            if (e.FieldDef.RowsetDef.Name == "SYSTQUEST")
            {
                // Min / Max
                if (e.FieldDef == fldANSMAXCHR.FieldDef || e.FieldDef == fldANSMINCHR.FieldDef)
                {
                    string strErr;

                    string strMaxChar = fldANSMAXCHR.FieldDef.Value;
                    string strMinChar = fldANSMINCHR.FieldDef.Value;

                    // The limits are compared only when both are filled; for example, min 10 and
                    // max 5 raises MAX_LESS_THAN_MIN on ANSMAXCHR, while max 5 with an empty min
                    // passes.
                    if (!string.IsNullOrEmpty(strMaxChar) && !string.IsNullOrEmpty(strMinChar))
                    {
                        int nMax = SCUtil.ConvertToInt(strMaxChar);
                        int nMin = SCUtil.ConvertToInt(strMinChar);
                        if (nMax < nMin)
                        {
                            strErr = m_app.GetAtomText("MAX_LESS_THAN_MIN", AtomType.ErrorMessage);
                            m_app.Errors.Add(0, ErrorLevel.EL_VALIDATION_ERROR, strErr, this.fldANSMAXCHR.Name, ObjType.OBJTYPE_FIELD_DEF, fldANSMAXCHR.FieldDef);
                            SelectField(fldANSMAXCHR.FieldDef);
                            // Sets Cancel and Break on the event state and returns at once; every
                            // failed check in this handler uses the same combination.
                            e.EventState = EventState.Cancel | EventState.Break;
                            return;
                        }
                    }
                }
                // Field Type
                else if (e.FieldDef.Name == "QUTYPE")
                {
                    // A new QUTYPE is checked first against the column type and then against the
                    // control type; the first failure ends the handler.
                    if (!ValidateFldTypeb())
                    {
                        e.EventState = EventState.Cancel | EventState.Break;
                        return;
                    }
                    if (!ValidateCtlTypeb())
                    {
                        e.EventState = EventState.Cancel | EventState.Break;
                        return;
                    }
                }
                // Control Type
                else if (e.FieldDef.Name == "CTLTYPE")
                {
                    // A CTLTYPE change only needs the control type check against the current
                    // QUTYPE.
                    if (!ValidateCtlTypeb())
                        e.EventState = EventState.Cancel | EventState.Break;
                }
            }
        }

        //--------------------------------------------------------------------------
        protected override void OnFldChange(object sender, FieldGenEventArgs e)
        {
            // Reacts only to WhenValidate events of this editor's own tree with a current root
            // line that is not deleted; events from other trees sharing the definitions are
            // ignored.
            if (RowsetTree != null &&
                e.FieldDef.RowsetDef.ActiveRowset != null &&
                e.FieldDef.RowsetDef.ActiveRowset.RowsetTree == RowsetTree &&
                RowsetTree.RootRowset.CurrentLine >= 0 &&
                RowsetTree.RootRowset.LineState != LineState.LineStateDeleted &&
                e.FldEvent == FldEvent.WhenValidate)
            {
                // A new QUTYPE recomputes which value, decimal and mask inputs are selectable.
                if (e.FieldDef.Name == "QUTYPE")
                {
                    OnFldTypeChangev();
                }
                else if (e.FieldDef.Name == "ANSMINCHR" ||
                    e.FieldDef.Name == "ANSMAXCHR" ||
                    e.FieldDef.Name == "ANSMINVALUE")
                {
                    // Réinitialiser le IsValid pour déclencher la validation au prochain passage
                    this.m_field.rsField.fldOUTMASK.IsValid = false;
                }

            }
        }

        //--------------------------------------------------------------------------
        //--------------------------------------------------------------------------
        private void OnLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {

            // The five link labels on the definition and language tabs all share this handler,
            // which dispatches on the label's FieldName.
            DalteRia.Toolkit.Window.FldLinkLabel linkCtl = sender as DalteRia.Toolkit.Window.FldLinkLabel;
            if (linkCtl != null)
            {
                switch (linkCtl.FieldName)
                {
                    //-----------------------------------------
                    case "APPSYSTNAME":
                        // After the system dialog closes, the languages are read again with bForce
                        // true, bypassing the cached system name check.
                        frmSingleRepEditor.ShowSystemDialog(this.m_repEditor, this.m_repEditor, fldAPPSYSTNAME.FieldDef.Value);
                        ReadSystemLangv(true);
                        break;

                    case "SECTFULLPATH":
                        frmSingleRepEditor.ShowSectionDialog(this.m_repEditor, this.m_repEditor, fldAPPSYSTNAME.FieldDef.Value, fldSECTFULLPATH.FieldDef.Value);
                        break;

                    case "COLNAME":
                        frmSingleRepEditor.ShowColumnDialog(this.m_repEditor, this.m_repEditor, fldAPPSYSTNAME.FieldDef.Value, fldSECTFULLPATH.FieldDef.Value, fldCOLNAME.FieldDef.Value);
                        // The column choice list is rebuilt once the column dialog closes.
                        BuildColNameListv();
                        break;

                    case "LISTSQLNAME":
                        {
                            string strSysName, strSectPath, strQSTNAME;
                            // The SQL dialog opens only when FindAtom locates the command for the
                            // system and section, and it opens on the system, section and name
                            // that FindAtom returns.
                            if (RepAtomMessage.FindAtom(m_app, fldAPPSYSTNAME.FieldDef.Value, fldSECTFULLPATH.FieldDef.Value, fldLISTSQLNAME.FieldDef.Value, AtomType.SQLCOMMAND, out strSysName, out strSectPath, out strQSTNAME))
                            {
                                frmSingleRepEditor.ShowSQLDialog(this.m_repEditor, this.m_repEditor, strSysName, strSectPath, strQSTNAME, fldLISTSQLNAME.FieldDef.Value);
                            }
                        }
                        break;

                    case "QUHELP":
                        // Opens a popup memo editor on the field definition the help link is bound
                        // to, SYSTQUESTTXT.QUHELP.
                        DalteRia.FieldDef fldXXX = m_app.FieldDef(staLinkHELP.RowsetName, staLinkHELP.FieldName);
                        fldXXX.PopupMemoEditor();
                        break;
                    default:
                        break;
                }
            }
        }

        //--------------------------------------------------------------------------
        //--------------------------------------------------------------------------
        private void AddLangChildv()
        {
            // Takes the root's first child rowset as the language lines; adds one line per entry
            // of m_lstSystemLang, each with its language code and the field's QUNAME as starting
            // description.
            Rowset rsSystQuestTxt = RowsetTree.RootRowset.ChildRowsets[0];
            int i;
            string strQUNAME = RowsetTree.RootRowset.RowsetDef.FieldDefs["QUNAME"].Value;
            // AddBlankLine for all languages
            for (i = 0; i < m_lstSystemLang.Count; i++)
            {
                rsSystQuestTxt.AddBlankLine(true);
                // Selecting the new last line makes the FieldDefs assignments below write into
                // that line.
                rsSystQuestTxt.SelectLine(rsSystQuestTxt.LineCount - 1);
                rsSystQuestTxt.RowsetDef.FieldDefs["LANGUE"].Value = m_lstSystemLang.GetCode(i);
                rsSystQuestTxt.RowsetDef.FieldDefs["QUDESC"].Value = strQUNAME;
            }
            // Leaves the first line current; with an empty language list no line is added and the
            // selection is left alone.
            if (rsSystQuestTxt.LineCount > 0)
            {
                rsSystQuestTxt.SelectLine(0);
            }
        }

        //--------------------------------------------------------------------------
        //--------------------------------------------------------------------------
        private void OnFldTypeChangev()
        {
            // Max value
            bool bMaxValue = true;
            // Min value
            bool bMinValue = true;
            // Num Dec
            bool bNumDec = true;
            // Mask
            bool bMask = true;

            // When updates are not allowed, the selectable flags computed below are not applied.
            bool bRSMlight = base.RowsetTreeDefFramework.AllowUpdate == sdAllow.NOT_ALLOWED;

            // With no type chosen all four flags stay true.
            if (!fldQUTYPE.FieldDef.IsNull)
            {
                FieldType qutype = (FieldType)SCUtil.ConvertToInt(fldQUTYPE.FieldDef.Value);

                // Min and max values apply to each type whose enum value is at or below Money, so
                // this test depends on the FieldType ordering.
                bMaxValue = (int)qutype <= (int)(FieldType.Money);
                bMinValue = bMaxValue;
                // Masks apply to the five numeric types listed; decimals only to Money, Decimal
                // and percentage; for example, Integer gets a mask but no decimals.
                bMask = ((qutype == FieldType.Money) || (qutype == FieldType.Integer) || (qutype == FieldType.FieldType_Decimal) || (qutype == FieldType.ptLongIntCompType) || (qutype == FieldType.ptPercentageCompType));
                bNumDec = ((qutype == FieldType.Money) || (qutype == FieldType.FieldType_Decimal) || (qutype == FieldType.ptPercentageCompType));
                // A boolean type on a new line gets default boolean choices from RepField;
                // existing lines keep theirs.
                if (qutype == FieldType.ptBooleanCompType && this.m_field.rsField.LineState == LineState.LineState_Insert)
                {
                    m_field.SetDefaultBooleanChoices();
                }

                // Text label is different for input mask type DateInline.
                if (qutype == FieldType.DateInline)
                {
                    // DateInline uses the input mask prompt and help text; every other type uses
                    // the regular expression texts.
                    fldINPMASK.FieldDef.Prompt = this.m_app.GetAtomText("txtInputMask.Prompt", AtomType.Message);
                    fldINPMASK.FieldDef.HelpText = this.m_app.GetAtomText("txtInputMask.Help", AtomType.Message);
                }
                else
                {
                    fldINPMASK.FieldDef.Prompt = this.m_app.GetAtomText("txtRegularExpression.Prompt", AtomType.Message);
                    fldINPMASK.FieldDef.HelpText = this.m_app.GetAtomText("txtRegularExpression.Help", AtomType.Message);
                }
            }

            // The four flags are applied, then SetOriginalFieldProtection is called for each of
            // the same four fields.
            if (!bRSMlight)
            {
                fldANSMAXVALUE.FieldDef.IsSelectable = bMaxValue;
                fldANSMINVALUE.FieldDef.IsSelectable = bMinValue;
                fldANSNUMDEC.FieldDef.IsSelectable = bNumDec;
                fldOUTMASK.FieldDef.IsSelectable = bMask;

                RowsetTreeDefFramework.SetOriginalFieldProtection("ANSMAXVALUE");
                RowsetTreeDefFramework.SetOriginalFieldProtection("ANSMINVALUE");
                RowsetTreeDefFramework.SetOriginalFieldProtection("ANSNUMDEC");
                RowsetTreeDefFramework.SetOriginalFieldProtection("OUTMASK");
            }
        }

        //--------------------------------------------------------------------------
        //--------------------------------------------------------------------------
        private void OnColNameChangev()
        {
            // Validates COLNAME first, then fills QUTYPE and the size fields from the column's
            // COLTYPE, COLMAXSIZE and COLNUMDEC read from the field rowset.
            RCField rcField = m_field.rsField;
            rcField.fldCOLNAME.Validate();
            // An empty column selection clears the column type and maximum size instead of
            // deriving a type.
            if (fldCOLNAME.FieldDef.Value == string.Empty)
            {
                rcField.fldCOLTYPE.Value = string.Empty;
                rcField.fldCOLMAXSIZE.Value = string.Empty;
                rcField.fldCOLTYPE.Value = string.Empty;
            }
            else
            {
                // Each column type maps to a field type and size limits; for example, CT_DATE
                // gives Date with min and max 10, and CT_INTEGER_32 gives Integer with max 9 and
                // an empty min.
                RepColumn.ColTypeE colType = (RepColumn.ColTypeE)SCUtil.ConvertToInt(m_field.rsField.fldCOLTYPE.Value);
                switch (colType)
                {
                    case RepColumn.ColTypeE.CT_VAR_STRING:
                    case RepColumn.ColTypeE.CT_FIX_STRING:
                        rcField.fldQUTYPE.ValueAsInt = (int)FieldType.Alpha;

                        rcField.fldANSNUMDEC.Value = string.Empty;
                        break;
                    case RepColumn.ColTypeE.CT_DATE_TIME:
                        rcField.fldQUTYPE.ValueAsInt = (int)FieldType.FieldType_DateTime;
                        rcField.fldANSMINCHR.ValueAsInt = 19;
                        rcField.fldANSMAXCHR.ValueAsInt = 19;
                        rcField.fldANSNUMDEC.Value = string.Empty;
                        break;
                    case RepColumn.ColTypeE.CT_DECIMAL:
                        // Decimal columns with zero decimals become Integer; for example,
                        // COLNUMDEC 0 and COLMAXSIZE 8 give Integer, max 8, decimals 0, while
                        // COLNUMDEC 2 gives Decimal with 2 decimals.
                        bool bIntegerType = SCUtil.ConvertToInt(rcField.fldCOLNUMDEC.Value) == 0;
                        if(bIntegerType)
                        {
                            rcField.fldQUTYPE.ValueAsInt = (int)FieldType.Integer;
                            rcField.fldANSMINCHR.Value = string.Empty;
                            rcField.fldANSMAXCHR.Value = rcField.fldCOLMAXSIZE.Value;
                            rcField.fldANSNUMDEC.ValueAsInt = 0;
                        }
                        else
                        {
                            rcField.fldQUTYPE.ValueAsInt = (int)FieldType.FieldType_Decimal;
                            rcField.fldANSMINCHR.Value = string.Empty;
                            rcField.fldANSMAXCHR.Value = rcField.fldCOLMAXSIZE.Value;
                            rcField.fldANSNUMDEC.Value = rcField.fldCOLNUMDEC.Value;
                        }
                        
                        break;
                    case RepColumn.ColTypeE.CT_OBJECT:
                        rcField.fldANSMAXCHR.Value = rcField.fldCOLMAXSIZE.Value ;
                        rcField.fldANSNUMDEC.Value = string.Empty;
                        // Use since version 9.0
                        // For columns of more than 240 characters (text,NTEXT or a long VARCHAR or NVARCHAR),
                        // must exceed 240 characters with CT_OBJECT.
                        if (SCUtil.ConvertToInt(rcField.fldCOLMAXSIZE.Value) <= 240)
                        {
                            rcField.fldQUTYPE.ValueAsInt = (int)FieldType.FieldType_Memo;
                        }
                        else
                        {
                            rcField.fldQUTYPE.ValueAsInt = (int)FieldType.Html;
                        }
                        break;
                    case RepColumn.ColTypeE.CT_INTEGER_16:
                        rcField.fldQUTYPE.ValueAsInt = (int)FieldType.Integer;
                        rcField.fldANSMINCHR.Value = string.Empty;
                        rcField.fldANSMAXCHR.ValueAsInt = 6;
                        rcField.fldANSNUMDEC.Value = string.Empty;
                        break;
                    case RepColumn.ColTypeE.CT_INTEGER_32:
                        rcField.fldQUTYPE.ValueAsInt = (int)FieldType.Integer;
                        rcField.fldANSMINCHR.Value = string.Empty;
                        rcField.fldANSMAXCHR.ValueAsInt = 9;
                        rcField.fldANSNUMDEC.Value = string.Empty;
                        break;
                    // Float columns become Decimal with max 10 and 2 decimals, and ANSMINCHR keeps
                    // its value.
                    case RepColumn.ColTypeE.CT_FLOAT:
                        rcField.fldQUTYPE.ValueAsInt = (int)FieldType.FieldType_Decimal;
                        rcField.fldANSMAXCHR.ValueAsInt = 10;
                        rcField.fldANSNUMDEC.ValueAsInt = 2;
                        break;
                    case RepColumn.ColTypeE.CT_TIME:
                        rcField.fldQUTYPE.ValueAsInt = (int)FieldType.FieldType_Time;
                        rcField.fldANSMINCHR.ValueAsInt = 8;
                        rcField.fldANSMAXCHR.ValueAsInt = 8;
                        rcField.fldANSNUMDEC.Value = string.Empty;
                        break;
                    case RepColumn.ColTypeE.CT_DATE:
                        rcField.fldQUTYPE.ValueAsInt = (int)FieldType.FieldType_Date;
                        rcField.fldANSMINCHR.ValueAsInt = 10;
                        rcField.fldANSMAXCHR.ValueAsInt = 10;
                        rcField.fldANSNUMDEC.Value = string.Empty;
                        break;
                    // Boolean columns become the boolean type with exactly one character.
                    case RepColumn.ColTypeE.CT_BOOL:
                        rcField.fldQUTYPE.ValueAsInt = (int)FieldType.ptBooleanCompType;
                        rcField.fldANSMINCHR.ValueAsInt = 1;
                        rcField.fldANSMAXCHR.ValueAsInt = 1;
                        rcField.fldANSNUMDEC.Value = string.Empty;
                        break;
                    // Column types not listed leave QUTYPE and the sizes unchanged.
                    default:
                        break;
                }
            }
        }

        //--------------------------------------------------------------------------
        //--------------------------------------------------------------------------
        private bool ValidateCtlTypeb()
        {
            // Returns true when QUTYPE or CTLTYPE is empty; otherwise the base ValidateCtlTypeB
            // decides, and a mismatch focuses the CTLTYPE input.
            bool bRetVal = true;

            if (!fldQUTYPE.FieldDef.IsNull && !fldCTLTYPE.FieldDef.IsNull )
            {
                bRetVal = ValidateCtlTypeB(fldCTLTYPE.FieldDef, (FieldType)Convert.ToInt32(fldQUTYPE.FieldDef.Value));
                if (!bRetVal)
                {
                    SelectField(fldCTLTYPE.FieldDef);
                }
            }

            return bRetVal;
        }

        //--------------------------------------------------------------------------
        //--------------------------------------------------------------------------
        private bool ValidateFldTypeb()
        {
            // Checks QUTYPE against the column type only when a column is set and a type is
            // chosen; with no column every type passes.
            bool bRetVal = true;

            if (!m_field.rsField.fldCOLNAME.IsNull())
            {
                FieldDef fldDef = base.RowsetTree.RootRowset.RowsetDef.FieldDefs["COLTYPE"];
                RepColumn.ColTypeE colType = (RepColumn.ColTypeE)SCUtil.ConvertToInt(fldDef.Value);

                if (fldQUTYPE.FieldDef.Value != string.Empty)
                {
                    FieldType qutype = (FieldType)SCUtil.ConvertToInt(fldQUTYPE.FieldDef.Value);

                    // Column types not listed in the switch keep bRetVal true.
                    switch (colType)
                    {
                        case RepColumn.ColTypeE.CT_VAR_STRING:
                        case RepColumn.ColTypeE.CT_FIX_STRING:
                            // String columns accept the text-like types; numeric columns also
                            // accept Alpha, IdentifierLink, DateInline and Color, so Alpha on
                            // CT_INTEGER_32 passes while Date on CT_INTEGER_32 fails with TYPEINC.
                            bRetVal = (qutype == FieldType.Alpha || qutype == FieldType.IdentifierLink || qutype == FieldType.ExitPoint || qutype == FieldType.DateInline ||
                                qutype == FieldType.Html || qutype == FieldType.FIELDTYPE_VARCHAR || qutype == FieldType.Scan);
                            break;
                        case RepColumn.ColTypeE.CT_DATE_TIME:
                            bRetVal = (qutype == FieldType.FieldType_DateTime || qutype == FieldType.FieldType_Date || qutype == FieldType.FieldType_Time);
                            break;
                        case RepColumn.ColTypeE.CT_DECIMAL:
                        case RepColumn.ColTypeE.CT_INTEGER_16:
                        case RepColumn.ColTypeE.CT_INTEGER_32:
                        case RepColumn.ColTypeE.CT_FLOAT:
                            bRetVal = (qutype == FieldType.Integer || qutype == FieldType.FieldType_Decimal || qutype == FieldType.ptLongIntCompType || qutype == FieldType.ptPercentageCompType || qutype == FieldType.Money ||
                                qutype == FieldType.Duration || qutype == FieldType.Alpha || qutype == FieldType.IdentifierLink || qutype == FieldType.DateInline || qutype == FieldType.Color);
                            break;
                        case RepColumn.ColTypeE.CT_OBJECT:
                            bRetVal = (qutype == FieldType.Html || qutype == FieldType.FieldType_Memo);
                            break;
                        case RepColumn.ColTypeE.CT_DATE:
                            bRetVal = (qutype == FieldType.FieldType_Date);
                            break;
                        case RepColumn.ColTypeE.CT_TIME:
                            bRetVal = (qutype == FieldType.FieldType_Time);
                            break;
                        case RepColumn.ColTypeE.CT_BOOL:
                            bRetVal = (qutype == FieldType.ptBooleanCompType);
                            break;
                    }
                    // A mismatch records TYPEINC as a validation error on QUTYPE and focuses that
                    // input.
                    if (!bRetVal)
                    {
                        string strError = m_app.GetAtomText("TYPEINC", AtomType.ErrorMessage);
                        m_app.Errors.Add(0, ErrorLevel.EL_VALIDATION_ERROR, strError, this.fldQUTYPE.FieldDef.Name, ObjType.OBJTYPE_FIELD_DEF, this.fldQUTYPE.FieldDef);
                        SelectField(fldQUTYPE.FieldDef);
                    }
                    else if (qutype == FieldType.Integer || qutype == FieldType.ptLongIntCompType)
                    {
                        fldANSNUMDEC.FieldDef.Value = string.Empty;
                    }
                    else
                    {
                        // Other passing types also clear decimals and min and max values, except
                        // Decimal, percentage and Money, which keep them.
                        switch (qutype)
                        {
                            case FieldType.FieldType_Decimal:
                            case FieldType.ptPercentageCompType:
                            case FieldType.Money:
                                break;
                            default:
                                fldANSNUMDEC.FieldDef.SetValue(string.Empty, false, DalteRia.SetFieldOpt.MayGenerateFieldEvent);
                                fldANSMINVALUE.FieldDef.SetValue(string.Empty, false, DalteRia.SetFieldOpt.MayGenerateFieldEvent);
                                fldANSMAXVALUE.FieldDef.SetValue(string.Empty, false, DalteRia.SetFieldOpt.MayGenerateFieldEvent);
                                break;

                        }
                    }
                    // Runs after a match and a mismatch alike, whenever a column and a type are
                    // set, so ANSMAXCHR is marked not valid after every type check.
                    fldANSMAXCHR.FieldDef.IsValid = false;
                }
            }
            return bRetVal;
        }

        //--------------------------------------------------------------------------
        //--------------------------------------------------------------------------
        private void BuildChoiceLists(bool bForce)
        {
            // The column, SQL command and section lists are rebuilt only when forced or when the
            // system or section differs from the values cached at the last build; the cache is
            // updated after the lists are rebuilt.
            if (bForce || m_strColSystName != fldAPPSYSTNAME.FieldDef.Value || m_strColSectFullPath != fldSECTFULLPATH.FieldDef.Value)
            {
                BuildColNameListv();
                BuildListOfSqlCmds();
                // The section choice list is read again together with the column and SQL command
                // lists.
                fldSECTFULLPATH.FieldDef.ReadChoiceList();
                m_strColSystName = fldAPPSYSTNAME.FieldDef.Value;
                m_strColSectFullPath = fldSECTFULLPATH.FieldDef.Value;
            }
        }

        //--------------------------------------------------------------------------
        //--------------------------------------------------------------------------
        private void BuildColNameListv()
        {
            // COLNAME choices come from the database for the field's section and all its ancestor
            // sections; with no section the list is emptied.
            string strCondition = string.Empty;
            string strOrder = string.Empty;
            if (!fldSECTFULLPATH.FieldDef.IsNull)
            {
                // lstParent only collects the ancestor section codes that
                // BuildAncestorSectionListv fills in.
                ChoiceList lstParent = m_app.CreateChoiceList(ChoiceType.RepDBDefinitionSystemLang);
                SCUtil.BuildAncestorSectionListv(fldSECTFULLPATH.FieldDef.Value, lstParent);
                for (int i = 0; i < lstParent.Count; i++)
                {
                    // One equality per section is joined with OR; for example, codes A and A/B
                    // give " SECTFULLPATH = 'A' OR SECTFULLPATH = 'A/B'".
                    if (strCondition != string.Empty)
                    {
                        strCondition += " OR";
                    }
                    // Codes are trimmed and single quotes doubled before being placed in the SQL
                    // literal, so O'X becomes O''X.
                    strCondition += " SECTFULLPATH = '" + lstParent.GetCode(i).Trim().Replace("'", "''") + "'";
                }

                // READ_UPSTREAM_COL_LST is a stored SQL command text; FormatMessage fills it with
                // the quote-doubled system name, null read as empty, and the OR condition.
                strOrder = m_app.GetAtomText("READ_UPSTREAM_COL_LST", AtomType.SQLCOMMAND);
                strOrder = m_app.Tool.FormatMessage(strOrder, (fldAPPSYSTNAME.FieldDef.Value ?? string.Empty).Replace("'", "''"), strCondition);

                fldCOLNAME.FieldDef.ChoiceList.BuildFromDb(m_app.DataConnection, strOrder, SqlOptimization.Dynamic);

            }
            else
                fldCOLNAME.FieldDef.ChoiceList.List = "";

        }



        //--------------------------------------------------------------------------
        //--------------------------------------------------------------------------
        private void BuildListOfSqlCmds()
        {
            // LISTSQLNAME choices are built only when the section condition is non-empty;
            // otherwise the list keeps its previous content.
            string strCond = SCUtil.BuildSectWherePartStr(this.m_app, this.fldAPPSYSTNAME.FieldDef.Value, this.fldSECTFULLPATH.FieldDef.Value);
            if ((strCond != null) && (strCond != string.Empty))
            {
                string strSql = this.m_app.GetAtomText("ChoiceSqlCmdInSection", AtomType.SQLCOMMAND);
                // string.Format places the condition into the {0} placeholder of the
                // ChoiceSqlCmdInSection command text.
                strSql = string.Format(strSql, strCond);

                this.fldLISTSQLNAME.FieldDef.ChoiceList.BuildFromDb(strSql);
            }
        }

        //--------------------------------------------------------------------------
        //--------------------------------------------------------------------------
        private void SelectField(FieldDef fld)
        {
            // Brings forward the tab holding fld: index 0 for CTLTYPE, ANSMAXCHR and QUTYPE, index
            // 1 for ANSCHOICE, ANSDEFAULT and LANGUE; any other field keeps the current tab.
            switch (fld.Name)
            {
                case "CTLTYPE":
                case "ANSMAXCHR":
                case "QUTYPE":
                    tabField.SelectedIndex = 0;
                    break;
                case "ANSCHOICE":
                case "ANSDEFAULT":
                case "LANGUE":
                    tabField.SelectedIndex = 1;
                    break;
                default:
                    break;
            }
            // Then looks for the bound control inside panelMain and focuses it; nothing is focused
            // when no control matches.
            System.Windows.Forms.Control ctl = FindRepFieldControl(this.panelMain.Controls, fld);
            if (ctl != null)
            {
                ctl.Select();
            }
        }

        private void CmdGenField()
        {
            try
            {
                // BeforeGet, BeforeMove and BeforeValidateFields are switched off while the
                // generator dialog runs, and the finally block switches them back on even if the
                // dialog throws.
                m_app.SetEventState(EventMode.AND_OR, false, Event.BeforeGet, Event.BeforeMove, Event.BeforeValidateFields);
                frmFieldGenerator frmGen;
                using (frmGen = new frmFieldGenerator(m_app, m_repEditor))
                {
                    frmGen.ShowDialog(m_repEditor);
                }
            }
            finally
            {
                m_app.SetEventState(EventMode.AND_OR, true, Event.BeforeGet, Event.BeforeMove, Event.BeforeValidateFields);

            }
            // Afterwards the root rowset is selected again, when a tree exists, and the host
            // editor is refreshed.
            if (RowsetTree != null)
            {
                RowsetTree.RootRowset.Select(true);
            }
            m_repEditor.FormRefresh();
        }

        private void CmdMoveTo()
        {

            // Moving needs saved data: with unsaved changes the user gets txtSaveBeforeMoveObject
            // and no dialog opens.
            if (!RowsetTreeDefFramework.IsDirtyB())
            {
                frmMoveTo frmMove;
                // The dialog gets the upper-case field name, the current system and section, the
                // security object and the config helper; only an OK result refreshes the editor.
                using (frmMove = new frmMoveTo(m_app, SCUtil.ComponentTypeE.CT_Field, this.FieldName, fldAPPSYSTNAME.FieldDef.Value, fldSECTFULLPATH.FieldDef.Value, this.StudioSecurity, RepositoryEditor.ConfigHelper))
                {
                    if (frmMove.ShowDialog() == DialogResult.OK)
                    {
                        m_repEditor.FormRefresh();
                    }
                }
            }
            else
            {
                MessageBox.Show(m_app.GetAtomText("txtSaveBeforeMoveObject", AtomType.Message), m_app.GetAtomText("txtPrgTitle", AtomType.Message));
            }
        }

        //--------------------------------------------------------------------------
        //--------------------------------------------------------------------------
        protected override void CmdCopyFrom()
        {
            // The copy form is shown modeless, owned by the host editor and kept in CopyFromForm.
            this.CopyFromForm = new frmRepEditorCopyFromField(m_app, this);
            this.m_repEditor.AddOwnedForm(this.CopyFromForm);
            this.CopyFromForm.Show();
        }


        //--------------------------------------------------------------------------
        //--------------------------------------------------------------------------
        private void OnColNameSelectedIndexChanged(object sender, EventArgs e)
        {
            // Choosing another column derives QUTYPE and the size limits again through
            // OnColNameChangev.
            OnColNameChangev();
        }

        //--------------------------------------------------------------------------
        //--------------------------------------------------------------------------
        private void ReadSystemLangv(bool bForce)
        {
            // Reloads m_lstSystemLang when forced, or when the system name is non-empty and
            // differs from the cached one; reopening with the same system skips the load, and an
            // empty name never loads unless forced.
            FieldDef fldDef = fldAPPSYSTNAME.FieldDef;
            string strSystName = fldDef.Value;
            if (bForce || m_strLangSystemName != fldDef.Value && fldDef.Value != "")
            {
                // The cache is updated only when GetSystemLang reports success, so a failed load
                // is tried again on the next call.
                if (SCUtil.GetSystemLang(fldDef.Value, m_lstSystemLang))
                {
                    m_strLangSystemName = strSystName;
                }
            }
        }

        //--------------------------------------------------------------------------
        //--------------------------------------------------------------------------
        public override bool ModChgLastModifDateB()
        {
            // Runs ModChgLastModifDateEx with the system name and the key GETMODULEUSINGFIELD only
            // after the base succeeds; a failure in either step returns false.
            bool bRetVal = base.ModChgLastModifDateB();

            if (bRetVal)
            {
                bRetVal = this.ModChgLastModifDateEx(fldAPPSYSTNAME.FieldDef.Value, "GETMODULEUSINGFIELD");
            }

            return bRetVal;
        }

        //--------------------------------------------------------------------------
        //--------------------------------------------------------------------------
        protected override void OnBeforeExecuteCmd(object sender, RowsetTreeDefNodeHandler.ExecuteCmdEventArgs e)
        {
            // First, Next and Last are cancelled while fldLANGLIST is the active field, unless the
            // base already cancelled the command.
            base.OnBeforeExecuteCmd(sender, e);
            if (!e.Cancel)
            {
                if (e.Cmd == sdToolbarCmd.First ||
                    e.Cmd == sdToolbarCmd.Next ||
                    e.Cmd == sdToolbarCmd.Last)
                {
                    e.Cancel = (m_app.ActiveFieldDef == fldLANGLIST.FieldDef);
                }
            }
        }

        protected override void OnAfterExecuteCmd(object sender, RowsetTreeDefNodeHandler.ExecuteCmdEventArgs e)
        {
            // After a line delete or a cancelled insert the language list is rebuilt; a cancelled
            // insert also reloads the attribute panel from ATTRSVAL.
            base.OnAfterExecuteCmd(sender, e);

            switch (e.Cmd)
            {
                case sdToolbarCmd.sdDELETE_LINE:
                case sdToolbarCmd.CancelInsert:
                    if (e.Cmd == sdToolbarCmd.CancelInsert)
                    {
                        LoadUsrDefAttrValuesv();
                    }
                    m_langHandler.BuildLangList();
                    break;
                default:
                    break;
            }
        }

        private void OnTabSelectedIndexChanged(object sender, EventArgs e)
        {
            // Focuses a main input of the newly selected tab; indices without a case leave focus
            // where it is.
            switch (tabField.SelectedIndex)
            {
                case DEF_TAB_IDX:
                    fldCOLNAME.Select();
                    break;
                case LANG_TAB_IDX:
                    fldLANGLIST.Select();
                    break;
                case NOTE_TAB_IDX:
                    fldQUNOTES.Select();
                    break;
                default:
                    break;
            }
        }

        private void OnFieldAttrChanged(object sender, System.EventArgs e)
        {
            // Writes the panel's AttrsVal into the root rowset's ATTRSVAL each time the panel
            // raises ValueChanged.
            FieldDef fldDef = base.RowsetTree.RootRowset.RowsetDef.FieldDefs["ATTRSVAL"];
            fldDef.Value = m_frmUserDefAttr.AttrsVal;
        }

        private void OnBtnEditorClick(object sender, EventArgs e)
        {
            // The editor works on the language rowset's ANSCHOICE field with the choice type taken
            // from the field row; it is shown modally and disposed afterwards.
            RepField repField = (RepField)RowsetTree;
            ChoiceType choiceType = repField.rsField.GetChoiceListType();

            using (frmChoiceListEditor frmChoice = new frmChoiceListEditor(repField.rsFieldLanguage.fldANSCHOICE, choiceType, RepositoryEditor.ConfigHelper))
            {
                frmChoice.ShowDialog();
            }
        }

        //--------------------------------------------------------------------------
        //--------------------------------------------------------------------------
        private void OnLangAfterExecuteCmd(object sender, RowsetTreeDefNodeHandler.ExecuteCmdEventArgs e)
        {
            // After the language toolbar's ChoiceList command, the current language line's
            // ANSCHOICE is filled from another line.
            switch (e.Cmd)
            {
                case sdToolbarCmd.ChoiceList:
                    SetDefaultChoiceListValue();
                    break;
                default:
                    break;
            }
        }

        private void EditorFldConfChgEventHandler(object sender, FieldConfChangeEventArgs e)
        {
            // Only ANSCHOICE configuration changes matter; the editor button mirrors its
            // visibility and selectability, and each property is assigned only when it differs.
            if (e.FieldDefChanged == fldANSCHOICE.FieldDef)
            {
                if (fldANSCHOICE.FieldDef.IsVisible != btnEditor.Visible)
                {
                    btnEditor.Visible = fldANSCHOICE.FieldDef.IsVisible;
                }
                if (fldANSCHOICE.FieldDef.IsSelectable != btnEditor.Enabled)
                {
                    btnEditor.Enabled = fldANSCHOICE.FieldDef.IsSelectable;
                }
            }
        }

        private void SetDefaultChoiceListValue()
        {
            Rowset rsSqTxt = RowsetTree.RootRowset.ChildRowsets["SYSTQUESTTXT"];
            // The active rowset and line position are saved so the scan over all lines can be
            // undone afterwards.
            rsSqTxt.RowsetDef.SaveActiveRowset();
            rsSqTxt.SaveLinePos();
            rsSqTxt.Select();
            // Get the first non-null ANSCHOICE in another language
            // field definition
            FieldDef fldCL = rsSqTxt.RowsetDef.FieldDefs["ANSCHOICE"];
            // Current line number
            int nCurrentLine = rsSqTxt.CurrentLine;
            // value to set
            string strChoiceList = "";
            // iterate over all lines or until a value is found
            for (int line = 0; (line < rsSqTxt.LineCount) && (strChoiceList == ""); line++)
            {
                rsSqTxt.SelectLine(line, false, false);
                if (line != nCurrentLine && !fldCL.IsNull)
                {
                    strChoiceList = fldCL.Value;

                }
            }
            // The line position is restored before writing, so fldCL.Value goes into the original
            // line.
            rsSqTxt.RestoreLinePos(false);
            // set the value
            if (strChoiceList != "")
            {
                // When no other line holds a value, the current line is left unchanged.
                fldCL.Value = strChoiceList;
            }
            rsSqTxt.RowsetDef.RestoreActiveRowset(true);
        }

        private void picAddSqlCmd_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.PictureBox pictureBox = (System.Windows.Forms.PictureBox)sender;

            // Opens the menu under the image, 4 pixels below its bottom edge, and keeps the image
            // in Tag.
            this.ctxMenuAddSqlCmd.Show(pictureBox, 0, pictureBox.Height + 4);
            this.ctxMenuAddSqlCmd.Tag = pictureBox;
        }

        private string GetTableDlg(string strCurrentSection)
        {
            // Returns the chosen table name, or empty when no table exists or the user makes no
            // choice.
            string strRet = "";

            // A temporary rowset definition with a single TableName field provides a choice list
            // and popup outside the edited data; the using blocks release the definition, field
            // and rowset.
            DalteRia.RowsetDef rsdef = m_app.RowsetDefs.Create("AskTable", "", false);
            using (rsdef)
            {

                DalteRia.FieldDef fldDef = rsdef.FieldDefs.Create("TableName", 0, "", "", FieldType.FIELDTYPE_VARCHAR, FieldOptions.Nothing, 0, 255, 0, "", "", "", "");
                using (fldDef)
                {
                    DalteRia.Rowset rs = rsdef.Rowsets.Create();
                    using (rs)
                    {
                        rs.AddBlankLine();

                        ChoiceList lstChoice = fldDef.ChoiceList;
                        // The where clause built for the current section is formatted into the
                        // ChoiceColumnTables command text.
                        string strWhere = SCUtil.GetWhereClauseForSection(m_app.DataConnection, strCurrentSection, "SYSTTABLECOL", "SYSTQUEST.SECTFULLPATH");

                        lstChoice.BuildFromDb(m_app.DataConnection, string.Format(m_app.GetAtomText("ChoiceColumnTables", AtomType.SQLCOMMAND), strWhere), SqlOptimization.Dynamic);

                        // Zero tables shows a message and returns empty; exactly one is taken
                        // without asking; several open a popup after an explanatory message.
                        if (lstChoice.Count == 0)
                        {
                            MessageBox.Show(m_app.GetAtomText("errNoTableForTheColumn", AtomType.ErrorMessage), m_app.GetAtomText("txtPrgTitle", AtomType.Message), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else if (lstChoice.Count == 1)
                        {
                            strRet = lstChoice.GetValue(0);
                        }
                        else
                        {
                            MessageBox.Show(m_app.GetAtomText("msgAskSrcTableForSqlCmd", AtomType.Message), m_app.GetAtomText("txtPrgTitle", AtomType.Message), MessageBoxButtons.OK, MessageBoxIcon.Information);
                            // Only a popup result of 0 is taken as a selection, read from the
                            // single line of the temporary rowset.
                            if (fldDef.PopupChoiceList(m_app.GetAtomText("msgSelectTable", AtomType.Message)) == 0)
                            {
                                strRet = rs.Fields[0].Value;
                            }
                        }
                    }
                }
            
            }
            return strRet;
        }

        private void GenerateChoiceListFromColumn()
        {
            // Needs a loaded field line; asks for the source table, then lets
            // TableRelationshipHelper build choice list queries for it.
            RCField rsField = m_field.rsField;

            if (rsField.LineCount > 0)
            {
        
                string strTable = GetTableDlg(rsField.fldSECTFULLPATH.Value);

                if (!string.IsNullOrEmpty(strTable))
                {
                    Dictionary<string, string> dictQueries;
                    using (TableRelationshipHelper helper = new TableRelationshipHelper(this.m_app, strTable, rsField.fldAPPSYSTNAME.Value, rsField.fldSECTFULLPATH.Value))
                    {
                        // The key column is COLNAME, or QUNAME when no column is set.
                        string strFK = rsField.fldCOLNAME.IsNull() ? rsField.fldQUNAME.Value : rsField.fldCOLNAME.Value;

                        helper.GetChoiceListCmdByTable(strFK, out dictQueries);

                        // No queries for the table shows errChoiceListNoCompliantTable and changes
                        // nothing.
                        if (dictQueries.Count > 0)
                        {
                            // For example, key CUST_ID gives the proposed command name
                            // Choice_CUST_ID.
                            string strCmdName = string.Format("Choice_{0}", strFK);

                            // CreateAtomSqlCmd gets the system, section, $ALL, the name and the
                            // queries; a non-empty returned name is written into LISTSQLNAME
                            // through ExtValue.
                            string strProposedName = CreateAtomSqlCmd(rsField.fldAPPSYSTNAME.Value, rsField.fldSECTFULLPATH.Value, "$ALL", strCmdName, dictQueries);

                            if (!string.IsNullOrEmpty(strProposedName))
                            {
                                rsField.fldLISTSQLNAME.ExtValue = strProposedName;
                            }
                        }
                        else
                            MessageBox.Show(this.m_app.GetAtomText("errChoiceListNoCompliantTable", AtomType.ErrorMessage), this.m_app.GetAtomText("txtPrgTitle", AtomType.Message));
                    }
                }
            }
        }


        private void tsMenuNewCmdFromFK_Click(object sender, EventArgs e)
        {
            // Menu entry of ctxMenuAddSqlCmd; all the work happens in
            // GenerateChoiceListFromColumn.
            GenerateChoiceListFromColumn();
        }
   


        #endregion

        //------------------------------------------------------------------------------
        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRepEditorChildField));
            this.tabField = new System.Windows.Forms.TabControl();
            this.tabPageDef = new System.Windows.Forms.TabPage();
            this.picAddSqlCmdChoice = new System.Windows.Forms.PictureBox();
            this.staLinkLISTSQLNAME = new DalteRia.Toolkit.Window.FldLinkLabel();
            this.fldLISTSQLNAME = new DalteRia.DalteRiaField();
            this.fldPROPNAME = new DalteRia.DalteRiaField();
            this.staPROPNAME = new DalteRia.DalteRiaStat();
            this.fldQUSDESC = new DalteRia.DalteRiaField();
            this.staQUSDESC = new DalteRia.DalteRiaStat();
            this.staLinkCOLNAME = new DalteRia.Toolkit.Window.FldLinkLabel();
            this.staLinkSECTFULLPATH = new DalteRia.Toolkit.Window.FldLinkLabel();
            this.staLinkAPPSYSTNAME = new DalteRia.Toolkit.Window.FldLinkLabel();
            this.grpMask = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.staINPMASK = new DalteRia.DalteRiaStat();
            this.fldINPMASK = new DalteRia.DalteRiaField();
            this.staOUTMASK = new DalteRia.DalteRiaStat();
            this.fldOUTMASK = new DalteRia.DalteRiaField();
            this.staCDNCMD = new DalteRia.DalteRiaStat();
            this.fldCDNCMD = new DalteRia.DalteRiaField();
            this.fldCTLTYPE = new DalteRia.DalteRiaField();
            this.staCTLTYPE = new DalteRia.DalteRiaStat();
            this.grpSize = new System.Windows.Forms.GroupBox();
            this.fldANSNUMDEC = new DalteRia.DalteRiaField();
            this.staANSNUMDEC = new DalteRia.DalteRiaStat();
            this.fldANSMAXCHR = new DalteRia.DalteRiaField();
            this.staANSMAXCHR = new DalteRia.DalteRiaStat();
            this.fldANSMINCHR = new DalteRia.DalteRiaField();
            this.staANSMINCHR = new DalteRia.DalteRiaStat();
            this.grpValue = new System.Windows.Forms.GroupBox();
            this.fldANSMAXVALUE = new DalteRia.DalteRiaField();
            this.staANSMAXVALUE = new DalteRia.DalteRiaStat();
            this.fldANSMINVALUE = new DalteRia.DalteRiaField();
            this.staANSMINVALUE = new DalteRia.DalteRiaStat();
            this.fldQUTYPE = new DalteRia.DalteRiaField();
            this.staQUTYPE = new DalteRia.DalteRiaStat();
            this.fldCOLNAME = new DalteRia.DalteRiaField();
            this.fldQUNAMECASE = new DalteRia.DalteRiaField();
            this.staQUNAMECASE = new DalteRia.DalteRiaStat();
            this.fldSECTFULLPATH = new DalteRia.DalteRiaField();
            this.fldAPPSYSTNAME = new DalteRia.DalteRiaField();
            this.tabPageLang = new System.Windows.Forms.TabPage();
            this.btnEditor = new System.Windows.Forms.Button();
            this.staANSCHOICE = new DalteRia.DalteRiaStat();
            this.staLinkHELP = new DalteRia.Toolkit.Window.FldLinkLabel();
            this.fldQUHELP = new DalteRia.DalteRiaField();
            this.fldLANGLIST = new DalteRia.DalteRiaField();
            this.tbFieldLang = new DalteRia.Framework.Window.RowsetTreeDefNodeToolbar();
            this.fldANSDEFAULT = new DalteRia.DalteRiaField();
            this.staANSDEFAULT = new DalteRia.DalteRiaStat();
            this.fldANSCHOICE = new DalteRia.DalteRiaField();
            this.fldCOLDESC2 = new DalteRia.DalteRiaField();
            this.staCOLDESC2 = new DalteRia.DalteRiaStat();
            this.fldCOLDESC1 = new DalteRia.DalteRiaField();
            this.staCOLDESC1 = new DalteRia.DalteRiaStat();
            this.fldQUDESC = new DalteRia.DalteRiaField();
            this.staQUDESC = new DalteRia.DalteRiaStat();
            this.staLANGUE = new DalteRia.DalteRiaStat();
            this.tabPageNotes = new System.Windows.Forms.TabPage();
            this.fldQUNOTES = new DalteRia.DalteRiaField();
            this.tabPageUDA = new System.Windows.Forms.TabPage();
            this.tbField = new DalteRia.Framework.Window.RowsetTreeDefNodeToolbar();
            this.indicatorFldModNotes = new DalteRia.Toolkit.Window.IndicatorFieldFilled(this.components);
            this.ctxMenuAddSqlCmd = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsMenuNewCmdFromFK = new System.Windows.Forms.ToolStripMenuItem();
            this.panelMain.SuspendLayout();
            this.tabField.SuspendLayout();
            this.tabPageDef.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAddSqlCmdChoice)).BeginInit();
            this.grpMask.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.grpSize.SuspendLayout();
            this.grpValue.SuspendLayout();
            this.tabPageLang.SuspendLayout();
            this.tabPageNotes.SuspendLayout();
            this.ctxMenuAddSqlCmd.SuspendLayout();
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
            this.panelMain.Controls.Add(this.tabField);
            this.panelMain.Controls.Add(this.tbField);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelMain.Size = new System.Drawing.Size(703, 575);
            // 
            // tabField
            // 
            this.tabField.Controls.Add(this.tabPageDef);
            this.tabField.Controls.Add(this.tabPageLang);
            this.tabField.Controls.Add(this.tabPageNotes);
            this.tabField.Controls.Add(this.tabPageUDA);
            this.tabField.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabField.ImageList = this.images;
            this.tabField.Location = new System.Drawing.Point(0, 25);
            this.tabField.Name = "tabField";
            this.tabField.SelectedIndex = 0;
            this.tabField.Size = new System.Drawing.Size(703, 550);
            this.tabField.TabIndex = 1;
            this.tabField.SelectedIndexChanged += new System.EventHandler(this.OnTabSelectedIndexChanged);
            // 
            // tabPageDef
            // 
            this.tabPageDef.AutoScroll = true;
            this.tabPageDef.Controls.Add(this.picAddSqlCmdChoice);
            this.tabPageDef.Controls.Add(this.staLinkLISTSQLNAME);
            this.tabPageDef.Controls.Add(this.fldLISTSQLNAME);
            this.tabPageDef.Controls.Add(this.fldPROPNAME);
            this.tabPageDef.Controls.Add(this.staPROPNAME);
            this.tabPageDef.Controls.Add(this.fldQUSDESC);
            this.tabPageDef.Controls.Add(this.staQUSDESC);
            this.tabPageDef.Controls.Add(this.staLinkCOLNAME);
            this.tabPageDef.Controls.Add(this.staLinkSECTFULLPATH);
            this.tabPageDef.Controls.Add(this.staLinkAPPSYSTNAME);
            this.tabPageDef.Controls.Add(this.grpMask);
            this.tabPageDef.Controls.Add(this.fldCTLTYPE);
            this.tabPageDef.Controls.Add(this.staCTLTYPE);
            this.tabPageDef.Controls.Add(this.grpSize);
            this.tabPageDef.Controls.Add(this.grpValue);
            this.tabPageDef.Controls.Add(this.fldQUTYPE);
            this.tabPageDef.Controls.Add(this.staQUTYPE);
            this.tabPageDef.Controls.Add(this.fldCOLNAME);
            this.tabPageDef.Controls.Add(this.fldQUNAMECASE);
            this.tabPageDef.Controls.Add(this.staQUNAMECASE);
            this.tabPageDef.Controls.Add(this.fldSECTFULLPATH);
            this.tabPageDef.Controls.Add(this.fldAPPSYSTNAME);
            this.tabPageDef.ImageIndex = 0;
            this.tabPageDef.Location = new System.Drawing.Point(4, 23);
            this.tabPageDef.Name = "tabPageDef";
            this.tabPageDef.Size = new System.Drawing.Size(695, 523);
            this.tabPageDef.TabIndex = 0;
            this.tabPageDef.Text = "Definition";
            // 
            // picAddSqlCmdChoice
            // 
            this.picAddSqlCmdChoice.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picAddSqlCmdChoice.Image = ((System.Drawing.Image)(resources.GetObject("picAddSqlCmdChoice.Image")));
            this.picAddSqlCmdChoice.Location = new System.Drawing.Point(155, 261);
            this.picAddSqlCmdChoice.Name = "picAddSqlCmdChoice";
            this.picAddSqlCmdChoice.Size = new System.Drawing.Size(16, 16);
            this.picAddSqlCmdChoice.TabIndex = 79;
            this.picAddSqlCmdChoice.TabStop = false;
            this.picAddSqlCmdChoice.Click += new System.EventHandler(this.picAddSqlCmd_Click);
            // 
            // staLinkLISTSQLNAME
            // 
            this.staLinkLISTSQLNAME.BindVisible = true;
            this.staLinkLISTSQLNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("SYSTQUEST", "LISTSQLNAME");
            this.staLinkLISTSQLNAME.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.staLinkLISTSQLNAME.Location = new System.Drawing.Point(11, 261);
            this.staLinkLISTSQLNAME.Name = "staLinkLISTSQLNAME";
            this.staLinkLISTSQLNAME.RequiredMode = DalteRia.Toolkit.Window.FldLabel.RequiredModeE.AutomaticByAction;
            this.staLinkLISTSQLNAME.Size = new System.Drawing.Size(140, 16);
            this.staLinkLISTSQLNAME.TabIndex = 16;
            this.staLinkLISTSQLNAME.TabStop = true;
            this.staLinkLISTSQLNAME.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnLinkClicked);
            // 
            // fldLISTSQLNAME
            // 
            this.fldLISTSQLNAME.BackColor = System.Drawing.SystemColors.Window;
            this.fldLISTSQLNAME.ControlType = DalteRia.CtlType.IndependentComboBox;
            this.fldLISTSQLNAME.DropDownWidth = 380;
            this.fldLISTSQLNAME.FieldName = "LISTSQLNAME";
            this.fldLISTSQLNAME.Location = new System.Drawing.Point(177, 261);
            this.fldLISTSQLNAME.Name = "fldLISTSQLNAME";
            this.fldLISTSQLNAME.RowsetName = "SYSTQUEST";
            this.fldLISTSQLNAME.Size = new System.Drawing.Size(490, 22);
            this.fldLISTSQLNAME.TabIndex = 17;
            this.fldLISTSQLNAME.TabStop = false;
            // 
            // fldPROPNAME
            // 
            this.fldPROPNAME.BackColor = System.Drawing.SystemColors.Window;
            this.fldPROPNAME.DropDownWidth = 380;
            this.fldPROPNAME.FieldName = "PROPNAME";
            this.fldPROPNAME.Location = new System.Drawing.Point(177, 233);
            this.fldPROPNAME.Name = "fldPROPNAME";
            this.fldPROPNAME.RowsetName = "SYSTQUEST";
            this.fldPROPNAME.Size = new System.Drawing.Size(490, 22);
            this.fldPROPNAME.TabIndex = 15;
            this.fldPROPNAME.TabStop = false;
            // 
            // staPROPNAME
            // 
            this.staPROPNAME.AtomType = DalteRia.AtomType.UNDEFINED;
            this.staPROPNAME.ControlType = DalteRia.CtlType.StaticText;
            this.staPROPNAME.FieldName = "PROPNAME";
            this.staPROPNAME.Location = new System.Drawing.Point(11, 233);
            this.staPROPNAME.Name = "staPROPNAME";
            this.staPROPNAME.Prefix = false;
            this.staPROPNAME.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.AutomaticByAction;
            this.staPROPNAME.RowsetName = "SYSTQUEST";
            this.staPROPNAME.Size = new System.Drawing.Size(90, 16);
            this.staPROPNAME.TabIndex = 14;
            this.staPROPNAME.TabStop = false;
            this.staPROPNAME.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // fldQUSDESC
            // 
            this.fldQUSDESC.BackColor = System.Drawing.SystemColors.Window;
            this.fldQUSDESC.DropDownWidth = 380;
            this.fldQUSDESC.FieldName = "QUSDESC";
            this.fldQUSDESC.Location = new System.Drawing.Point(177, 205);
            this.fldQUSDESC.Name = "fldQUSDESC";
            this.fldQUSDESC.RowsetName = "SYSTQUEST";
            this.fldQUSDESC.Size = new System.Drawing.Size(490, 22);
            this.fldQUSDESC.TabIndex = 13;
            this.fldQUSDESC.TabStop = false;
            // 
            // staQUSDESC
            // 
            this.staQUSDESC.AtomType = DalteRia.AtomType.UNDEFINED;
            this.staQUSDESC.ControlType = DalteRia.CtlType.StaticText;
            this.staQUSDESC.FieldName = "QUSDESC";
            this.staQUSDESC.Location = new System.Drawing.Point(11, 205);
            this.staQUSDESC.Name = "staQUSDESC";
            this.staQUSDESC.Prefix = false;
            this.staQUSDESC.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.AutomaticByAction;
            this.staQUSDESC.RowsetName = "SYSTQUEST";
            this.staQUSDESC.Size = new System.Drawing.Size(90, 16);
            this.staQUSDESC.TabIndex = 12;
            this.staQUSDESC.TabStop = false;
            this.staQUSDESC.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // staLinkCOLNAME
            // 
            this.staLinkCOLNAME.BindVisible = true;
            this.staLinkCOLNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("SYSTQUEST", "COLNAME");
            this.staLinkCOLNAME.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.staLinkCOLNAME.Location = new System.Drawing.Point(8, 116);
            this.staLinkCOLNAME.Name = "staLinkCOLNAME";
            this.staLinkCOLNAME.RequiredMode = DalteRia.Toolkit.Window.FldLabel.RequiredModeE.AutomaticByAction;
            this.staLinkCOLNAME.Size = new System.Drawing.Size(90, 16);
            this.staLinkCOLNAME.TabIndex = 6;
            this.staLinkCOLNAME.TabStop = true;
            this.staLinkCOLNAME.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnLinkClicked);
            // 
            // staLinkSECTFULLPATH
            // 
            this.staLinkSECTFULLPATH.BindVisible = true;
            this.staLinkSECTFULLPATH.FieldFullName = new DalteRia.Toolkit.FldFullName("SYSTQUEST", "SECTFULLPATH");
            this.staLinkSECTFULLPATH.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.staLinkSECTFULLPATH.Location = new System.Drawing.Point(8, 60);
            this.staLinkSECTFULLPATH.Name = "staLinkSECTFULLPATH";
            this.staLinkSECTFULLPATH.RequiredMode = DalteRia.Toolkit.Window.FldLabel.RequiredModeE.AutomaticByAction;
            this.staLinkSECTFULLPATH.Size = new System.Drawing.Size(90, 16);
            this.staLinkSECTFULLPATH.TabIndex = 2;
            this.staLinkSECTFULLPATH.TabStop = true;
            this.staLinkSECTFULLPATH.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnLinkClicked);
            // 
            // staLinkAPPSYSTNAME
            // 
            this.staLinkAPPSYSTNAME.BindVisible = true;
            this.staLinkAPPSYSTNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("SYSTQUEST", "APPSYSTNAME");
            this.staLinkAPPSYSTNAME.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.staLinkAPPSYSTNAME.Location = new System.Drawing.Point(8, 31);
            this.staLinkAPPSYSTNAME.Name = "staLinkAPPSYSTNAME";
            this.staLinkAPPSYSTNAME.RequiredMode = DalteRia.Toolkit.Window.FldLabel.RequiredModeE.AutomaticByAction;
            this.staLinkAPPSYSTNAME.Size = new System.Drawing.Size(90, 16);
            this.staLinkAPPSYSTNAME.TabIndex = 0;
            this.staLinkAPPSYSTNAME.TabStop = true;
            this.staLinkAPPSYSTNAME.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnLinkClicked);
            // 
            // grpMask
            // 
            this.grpMask.AutoSize = true;
            this.grpMask.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.grpMask.Controls.Add(this.flowLayoutPanel1);
            this.grpMask.Location = new System.Drawing.Point(8, 403);
            this.grpMask.Name = "grpMask";
            this.grpMask.Padding = new System.Windows.Forms.Padding(5, 3, 16, 3);
            this.grpMask.Size = new System.Drawing.Size(498, 103);
            this.grpMask.TabIndex = 20;
            this.grpMask.TabStop = false;
            this.grpMask.Text = "Mask";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel1.Controls.Add(this.staINPMASK);
            this.flowLayoutPanel1.Controls.Add(this.fldINPMASK);
            this.flowLayoutPanel1.Controls.Add(this.staOUTMASK);
            this.flowLayoutPanel1.Controls.Add(this.fldOUTMASK);
            this.flowLayoutPanel1.Controls.Add(this.staCDNCMD);
            this.flowLayoutPanel1.Controls.Add(this.fldCDNCMD);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(5, 16);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(477, 84);
            this.flowLayoutPanel1.TabIndex = 6;
            // 
            // staINPMASK
            // 
            this.staINPMASK.AtomType = DalteRia.AtomType.UNDEFINED;
            this.staINPMASK.ControlType = DalteRia.CtlType.StaticText;
            this.staINPMASK.FieldName = "INPMASK";
            this.staINPMASK.Location = new System.Drawing.Point(3, 3);
            this.staINPMASK.Name = "staINPMASK";
            this.staINPMASK.Prefix = false;
            this.staINPMASK.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.AutomaticByAction;
            this.staINPMASK.RowsetName = "SYSTQUEST";
            this.staINPMASK.Size = new System.Drawing.Size(155, 16);
            this.staINPMASK.TabIndex = 0;
            this.staINPMASK.TabStop = false;
            this.staINPMASK.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // fldINPMASK
            // 
            this.fldINPMASK.BackColor = System.Drawing.SystemColors.Window;
            this.fldINPMASK.DropDownWidth = 309;
            this.fldINPMASK.FieldName = "INPMASK";
            this.flowLayoutPanel1.SetFlowBreak(this.fldINPMASK, true);
            this.fldINPMASK.Location = new System.Drawing.Point(164, 3);
            this.fldINPMASK.Name = "fldINPMASK";
            this.fldINPMASK.RowsetName = "SYSTQUEST";
            this.fldINPMASK.Size = new System.Drawing.Size(310, 22);
            this.fldINPMASK.TabIndex = 1;
            // 
            // staOUTMASK
            // 
            this.staOUTMASK.AtomType = DalteRia.AtomType.UNDEFINED;
            this.staOUTMASK.ControlType = DalteRia.CtlType.StaticText;
            this.staOUTMASK.FieldName = "OUTMASK";
            this.staOUTMASK.Location = new System.Drawing.Point(3, 31);
            this.staOUTMASK.Name = "staOUTMASK";
            this.staOUTMASK.Prefix = false;
            this.staOUTMASK.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.AutomaticByAction;
            this.staOUTMASK.RowsetName = "SYSTQUEST";
            this.staOUTMASK.Size = new System.Drawing.Size(155, 16);
            this.staOUTMASK.TabIndex = 2;
            this.staOUTMASK.TabStop = false;
            this.staOUTMASK.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // fldOUTMASK
            // 
            this.fldOUTMASK.BackColor = System.Drawing.SystemColors.Window;
            this.fldOUTMASK.DropDownWidth = 309;
            this.fldOUTMASK.FieldName = "OUTMASK";
            this.flowLayoutPanel1.SetFlowBreak(this.fldOUTMASK, true);
            this.fldOUTMASK.Location = new System.Drawing.Point(164, 31);
            this.fldOUTMASK.Name = "fldOUTMASK";
            this.fldOUTMASK.RowsetName = "SYSTQUEST";
            this.fldOUTMASK.Size = new System.Drawing.Size(310, 22);
            this.fldOUTMASK.TabIndex = 3;
            // 
            // staCDNCMD
            // 
            this.staCDNCMD.AtomType = DalteRia.AtomType.UNDEFINED;
            this.staCDNCMD.ControlType = DalteRia.CtlType.StaticText;
            this.staCDNCMD.FieldName = "CDNCMD";
            this.staCDNCMD.Location = new System.Drawing.Point(3, 59);
            this.staCDNCMD.Name = "staCDNCMD";
            this.staCDNCMD.Prefix = false;
            this.staCDNCMD.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.AutomaticByAction;
            this.staCDNCMD.RowsetName = "SYSTQUEST";
            this.staCDNCMD.Size = new System.Drawing.Size(155, 16);
            this.staCDNCMD.TabIndex = 4;
            this.staCDNCMD.TabStop = false;
            this.staCDNCMD.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // fldCDNCMD
            // 
            this.fldCDNCMD.BackColor = System.Drawing.SystemColors.Window;
            this.fldCDNCMD.DropDownWidth = 309;
            this.fldCDNCMD.FieldName = "CDNCMD";
            this.flowLayoutPanel1.SetFlowBreak(this.fldCDNCMD, true);
            this.fldCDNCMD.Location = new System.Drawing.Point(164, 59);
            this.fldCDNCMD.Name = "fldCDNCMD";
            this.fldCDNCMD.RowsetName = "SYSTQUEST";
            this.fldCDNCMD.Size = new System.Drawing.Size(310, 22);
            this.fldCDNCMD.TabIndex = 5;
            // 
            // fldCTLTYPE
            // 
            this.fldCTLTYPE.BackColor = System.Drawing.SystemColors.Window;
            this.fldCTLTYPE.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fldCTLTYPE.ControlType = DalteRia.CtlType.IndependentComboBox;
            this.fldCTLTYPE.DropDownWidth = 232;
            this.fldCTLTYPE.FieldName = "CTLTYPE";
            this.fldCTLTYPE.Location = new System.Drawing.Point(177, 177);
            this.fldCTLTYPE.Name = "fldCTLTYPE";
            this.fldCTLTYPE.RowsetName = "SYSTQUEST";
            this.fldCTLTYPE.Size = new System.Drawing.Size(258, 22);
            this.fldCTLTYPE.TabIndex = 11;
            // 
            // staCTLTYPE
            // 
            this.staCTLTYPE.AtomType = DalteRia.AtomType.UNDEFINED;
            this.staCTLTYPE.ControlType = DalteRia.CtlType.StaticText;
            this.staCTLTYPE.FieldName = "CTLTYPE";
            this.staCTLTYPE.Location = new System.Drawing.Point(11, 177);
            this.staCTLTYPE.Name = "staCTLTYPE";
            this.staCTLTYPE.Prefix = false;
            this.staCTLTYPE.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.AutomaticByAction;
            this.staCTLTYPE.RowsetName = "SYSTQUEST";
            this.staCTLTYPE.Size = new System.Drawing.Size(90, 16);
            this.staCTLTYPE.TabIndex = 10;
            this.staCTLTYPE.TabStop = false;
            this.staCTLTYPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // grpSize
            // 
            this.grpSize.Controls.Add(this.fldANSNUMDEC);
            this.grpSize.Controls.Add(this.staANSNUMDEC);
            this.grpSize.Controls.Add(this.fldANSMAXCHR);
            this.grpSize.Controls.Add(this.staANSMAXCHR);
            this.grpSize.Controls.Add(this.fldANSMINCHR);
            this.grpSize.Controls.Add(this.staANSMINCHR);
            this.grpSize.Location = new System.Drawing.Point(8, 293);
            this.grpSize.Name = "grpSize";
            this.grpSize.Size = new System.Drawing.Size(255, 103);
            this.grpSize.TabIndex = 18;
            this.grpSize.TabStop = false;
            this.grpSize.Text = "Size";
            // 
            // fldANSNUMDEC
            // 
            this.fldANSNUMDEC.BackColor = System.Drawing.SystemColors.Window;
            this.fldANSNUMDEC.DropDownWidth = 64;
            this.fldANSNUMDEC.FieldName = "ANSNUMDEC";
            this.fldANSNUMDEC.Location = new System.Drawing.Point(169, 74);
            this.fldANSNUMDEC.Name = "fldANSNUMDEC";
            this.fldANSNUMDEC.RowsetName = "SYSTQUEST";
            this.fldANSNUMDEC.Size = new System.Drawing.Size(64, 22);
            this.fldANSNUMDEC.TabIndex = 5;
            // 
            // staANSNUMDEC
            // 
            this.staANSNUMDEC.AtomType = DalteRia.AtomType.UNDEFINED;
            this.staANSNUMDEC.ControlType = DalteRia.CtlType.StaticText;
            this.staANSNUMDEC.FieldName = "ANSNUMDEC";
            this.staANSNUMDEC.Location = new System.Drawing.Point(8, 74);
            this.staANSNUMDEC.Name = "staANSNUMDEC";
            this.staANSNUMDEC.Prefix = false;
            this.staANSNUMDEC.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.AutomaticByAction;
            this.staANSNUMDEC.RowsetName = "SYSTQUEST";
            this.staANSNUMDEC.Size = new System.Drawing.Size(118, 16);
            this.staANSNUMDEC.TabIndex = 4;
            this.staANSNUMDEC.TabStop = false;
            this.staANSNUMDEC.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // fldANSMAXCHR
            // 
            this.fldANSMAXCHR.BackColor = System.Drawing.SystemColors.Window;
            this.fldANSMAXCHR.DropDownWidth = 64;
            this.fldANSMAXCHR.FieldName = "ANSMAXCHR";
            this.fldANSMAXCHR.Location = new System.Drawing.Point(169, 45);
            this.fldANSMAXCHR.Name = "fldANSMAXCHR";
            this.fldANSMAXCHR.RowsetName = "SYSTQUEST";
            this.fldANSMAXCHR.Size = new System.Drawing.Size(64, 22);
            this.fldANSMAXCHR.TabIndex = 3;
            // 
            // staANSMAXCHR
            // 
            this.staANSMAXCHR.AtomType = DalteRia.AtomType.UNDEFINED;
            this.staANSMAXCHR.ControlType = DalteRia.CtlType.StaticText;
            this.staANSMAXCHR.FieldName = "ANSMAXCHR";
            this.staANSMAXCHR.Location = new System.Drawing.Point(8, 45);
            this.staANSMAXCHR.Name = "staANSMAXCHR";
            this.staANSMAXCHR.Prefix = false;
            this.staANSMAXCHR.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.AutomaticByAction;
            this.staANSMAXCHR.RowsetName = "SYSTQUEST";
            this.staANSMAXCHR.Size = new System.Drawing.Size(118, 16);
            this.staANSMAXCHR.TabIndex = 2;
            this.staANSMAXCHR.TabStop = false;
            this.staANSMAXCHR.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // fldANSMINCHR
            // 
            this.fldANSMINCHR.BackColor = System.Drawing.SystemColors.Window;
            this.fldANSMINCHR.DropDownWidth = 64;
            this.fldANSMINCHR.FieldName = "ANSMINCHR";
            this.fldANSMINCHR.Location = new System.Drawing.Point(169, 16);
            this.fldANSMINCHR.Name = "fldANSMINCHR";
            this.fldANSMINCHR.RowsetName = "SYSTQUEST";
            this.fldANSMINCHR.Size = new System.Drawing.Size(64, 22);
            this.fldANSMINCHR.TabIndex = 1;
            // 
            // staANSMINCHR
            // 
            this.staANSMINCHR.AtomType = DalteRia.AtomType.UNDEFINED;
            this.staANSMINCHR.ControlType = DalteRia.CtlType.StaticText;
            this.staANSMINCHR.FieldName = "ANSMINCHR";
            this.staANSMINCHR.Location = new System.Drawing.Point(8, 16);
            this.staANSMINCHR.Name = "staANSMINCHR";
            this.staANSMINCHR.Prefix = false;
            this.staANSMINCHR.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.AutomaticByAction;
            this.staANSMINCHR.RowsetName = "SYSTQUEST";
            this.staANSMINCHR.Size = new System.Drawing.Size(118, 16);
            this.staANSMINCHR.TabIndex = 0;
            this.staANSMINCHR.TabStop = false;
            this.staANSMINCHR.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // grpValue
            // 
            this.grpValue.Controls.Add(this.fldANSMAXVALUE);
            this.grpValue.Controls.Add(this.staANSMAXVALUE);
            this.grpValue.Controls.Add(this.fldANSMINVALUE);
            this.grpValue.Controls.Add(this.staANSMINVALUE);
            this.grpValue.Location = new System.Drawing.Point(269, 293);
            this.grpValue.Name = "grpValue";
            this.grpValue.Size = new System.Drawing.Size(237, 103);
            this.grpValue.TabIndex = 19;
            this.grpValue.TabStop = false;
            this.grpValue.Text = "Value";
            // 
            // fldANSMAXVALUE
            // 
            this.fldANSMAXVALUE.BackColor = System.Drawing.SystemColors.Window;
            this.fldANSMAXVALUE.DropDownWidth = 96;
            this.fldANSMAXVALUE.FieldName = "ANSMAXVALUE";
            this.fldANSMAXVALUE.Location = new System.Drawing.Point(121, 44);
            this.fldANSMAXVALUE.Name = "fldANSMAXVALUE";
            this.fldANSMAXVALUE.RowsetName = "SYSTQUEST";
            this.fldANSMAXVALUE.Size = new System.Drawing.Size(97, 22);
            this.fldANSMAXVALUE.TabIndex = 3;
            // 
            // staANSMAXVALUE
            // 
            this.staANSMAXVALUE.AtomType = DalteRia.AtomType.UNDEFINED;
            this.staANSMAXVALUE.ControlType = DalteRia.CtlType.StaticText;
            this.staANSMAXVALUE.FieldName = "ANSMAXVALUE";
            this.staANSMAXVALUE.Location = new System.Drawing.Point(8, 45);
            this.staANSMAXVALUE.Name = "staANSMAXVALUE";
            this.staANSMAXVALUE.Prefix = false;
            this.staANSMAXVALUE.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.AutomaticByAction;
            this.staANSMAXVALUE.RowsetName = "SYSTQUEST";
            this.staANSMAXVALUE.Size = new System.Drawing.Size(94, 16);
            this.staANSMAXVALUE.TabIndex = 2;
            this.staANSMAXVALUE.TabStop = false;
            this.staANSMAXVALUE.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // fldANSMINVALUE
            // 
            this.fldANSMINVALUE.BackColor = System.Drawing.SystemColors.Window;
            this.fldANSMINVALUE.DropDownWidth = 96;
            this.fldANSMINVALUE.FieldName = "ANSMINVALUE";
            this.fldANSMINVALUE.Location = new System.Drawing.Point(122, 16);
            this.fldANSMINVALUE.Name = "fldANSMINVALUE";
            this.fldANSMINVALUE.RowsetName = "SYSTQUEST";
            this.fldANSMINVALUE.Size = new System.Drawing.Size(96, 22);
            this.fldANSMINVALUE.TabIndex = 1;
            // 
            // staANSMINVALUE
            // 
            this.staANSMINVALUE.AtomType = DalteRia.AtomType.UNDEFINED;
            this.staANSMINVALUE.ControlType = DalteRia.CtlType.StaticText;
            this.staANSMINVALUE.FieldName = "ANSMINVALUE";
            this.staANSMINVALUE.Location = new System.Drawing.Point(8, 16);
            this.staANSMINVALUE.Name = "staANSMINVALUE";
            this.staANSMINVALUE.Prefix = false;
            this.staANSMINVALUE.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.AutomaticByAction;
            this.staANSMINVALUE.RowsetName = "SYSTQUEST";
            this.staANSMINVALUE.Size = new System.Drawing.Size(94, 16);
            this.staANSMINVALUE.TabIndex = 0;
            this.staANSMINVALUE.TabStop = false;
            this.staANSMINVALUE.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // fldQUTYPE
            // 
            this.fldQUTYPE.BackColor = System.Drawing.SystemColors.Window;
            this.fldQUTYPE.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fldQUTYPE.ControlType = DalteRia.CtlType.IndependentComboBox;
            this.fldQUTYPE.DropDownWidth = 232;
            this.fldQUTYPE.FieldName = "QUTYPE";
            this.fldQUTYPE.Location = new System.Drawing.Point(177, 148);
            this.fldQUTYPE.Name = "fldQUTYPE";
            this.fldQUTYPE.RowsetName = "SYSTQUEST";
            this.fldQUTYPE.Size = new System.Drawing.Size(258, 22);
            this.fldQUTYPE.TabIndex = 9;
            // 
            // staQUTYPE
            // 
            this.staQUTYPE.AtomType = DalteRia.AtomType.UNDEFINED;
            this.staQUTYPE.ControlType = DalteRia.CtlType.StaticText;
            this.staQUTYPE.FieldName = "QUTYPE";
            this.staQUTYPE.Location = new System.Drawing.Point(11, 148);
            this.staQUTYPE.Name = "staQUTYPE";
            this.staQUTYPE.Prefix = false;
            this.staQUTYPE.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.AutomaticByAction;
            this.staQUTYPE.RowsetName = "SYSTQUEST";
            this.staQUTYPE.Size = new System.Drawing.Size(90, 16);
            this.staQUTYPE.TabIndex = 8;
            this.staQUTYPE.TabStop = false;
            this.staQUTYPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // fldCOLNAME
            // 
            this.fldCOLNAME.BackColor = System.Drawing.SystemColors.Window;
            this.fldCOLNAME.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fldCOLNAME.ControlType = DalteRia.CtlType.IndependentComboBox;
            this.fldCOLNAME.DropDownWidth = 380;
            this.fldCOLNAME.FieldName = "COLNAME";
            this.fldCOLNAME.Location = new System.Drawing.Point(177, 116);
            this.fldCOLNAME.Name = "fldCOLNAME";
            this.fldCOLNAME.RowsetName = "SYSTQUEST";
            this.fldCOLNAME.Size = new System.Drawing.Size(490, 22);
            this.fldCOLNAME.TabIndex = 7;
            this.fldCOLNAME.SelectedIndexChanged += new System.EventHandler(this.OnColNameSelectedIndexChanged);
            // 
            // fldQUNAMECASE
            // 
            this.fldQUNAMECASE.BackColor = System.Drawing.SystemColors.Window;
            this.fldQUNAMECASE.DropDownWidth = 380;
            this.fldQUNAMECASE.FieldName = "QUNAMECASE";
            this.fldQUNAMECASE.Location = new System.Drawing.Point(177, 88);
            this.fldQUNAMECASE.Name = "fldQUNAMECASE";
            this.fldQUNAMECASE.RowsetName = "SYSTQUEST";
            this.fldQUNAMECASE.Size = new System.Drawing.Size(258, 22);
            this.fldQUNAMECASE.TabIndex = 5;
            this.fldQUNAMECASE.TabStop = false;
            // 
            // staQUNAMECASE
            // 
            this.staQUNAMECASE.AtomType = DalteRia.AtomType.UNDEFINED;
            this.staQUNAMECASE.ControlType = DalteRia.CtlType.StaticText;
            this.staQUNAMECASE.FieldName = "QUNAMECASE";
            this.staQUNAMECASE.Location = new System.Drawing.Point(11, 88);
            this.staQUNAMECASE.Name = "staQUNAMECASE";
            this.staQUNAMECASE.Prefix = false;
            this.staQUNAMECASE.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.ALWAYS_REQUIRED;
            this.staQUNAMECASE.RowsetName = "SYSTQUEST";
            this.staQUNAMECASE.Size = new System.Drawing.Size(90, 16);
            this.staQUNAMECASE.TabIndex = 4;
            this.staQUNAMECASE.TabStop = false;
            this.staQUNAMECASE.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // fldSECTFULLPATH
            // 
            this.fldSECTFULLPATH.BackColor = System.Drawing.SystemColors.Window;
            this.fldSECTFULLPATH.ControlType = DalteRia.CtlType.IndependentComboBox;
            this.fldSECTFULLPATH.DropDownWidth = 500;
            this.fldSECTFULLPATH.FieldName = "SECTFULLPATH";
            this.fldSECTFULLPATH.Location = new System.Drawing.Point(177, 60);
            this.fldSECTFULLPATH.Name = "fldSECTFULLPATH";
            this.fldSECTFULLPATH.RowsetName = "SYSTQUEST";
            this.fldSECTFULLPATH.Size = new System.Drawing.Size(490, 22);
            this.fldSECTFULLPATH.TabIndex = 3;
            this.fldSECTFULLPATH.TabStop = false;
            // 
            // fldAPPSYSTNAME
            // 
            this.fldAPPSYSTNAME.BackColor = System.Drawing.SystemColors.Window;
            this.fldAPPSYSTNAME.ControlType = DalteRia.CtlType.IndependentComboBox;
            this.fldAPPSYSTNAME.DropDownWidth = 200;
            this.fldAPPSYSTNAME.FieldName = "APPSYSTNAME";
            this.fldAPPSYSTNAME.Location = new System.Drawing.Point(177, 31);
            this.fldAPPSYSTNAME.Name = "fldAPPSYSTNAME";
            this.fldAPPSYSTNAME.RowsetName = "SYSTQUEST";
            this.fldAPPSYSTNAME.Size = new System.Drawing.Size(258, 22);
            this.fldAPPSYSTNAME.TabIndex = 1;
            this.fldAPPSYSTNAME.TabStop = false;
            // 
            // tabPageLang
            // 
            this.tabPageLang.AutoScroll = true;
            this.tabPageLang.Controls.Add(this.btnEditor);
            this.tabPageLang.Controls.Add(this.staANSCHOICE);
            this.tabPageLang.Controls.Add(this.staLinkHELP);
            this.tabPageLang.Controls.Add(this.fldQUHELP);
            this.tabPageLang.Controls.Add(this.fldLANGLIST);
            this.tabPageLang.Controls.Add(this.tbFieldLang);
            this.tabPageLang.Controls.Add(this.fldANSDEFAULT);
            this.tabPageLang.Controls.Add(this.staANSDEFAULT);
            this.tabPageLang.Controls.Add(this.fldANSCHOICE);
            this.tabPageLang.Controls.Add(this.fldCOLDESC2);
            this.tabPageLang.Controls.Add(this.staCOLDESC2);
            this.tabPageLang.Controls.Add(this.fldCOLDESC1);
            this.tabPageLang.Controls.Add(this.staCOLDESC1);
            this.tabPageLang.Controls.Add(this.fldQUDESC);
            this.tabPageLang.Controls.Add(this.staQUDESC);
            this.tabPageLang.Controls.Add(this.staLANGUE);
            this.tabPageLang.ImageIndex = 2;
            this.tabPageLang.Location = new System.Drawing.Point(4, 23);
            this.tabPageLang.Name = "tabPageLang";
            this.tabPageLang.Size = new System.Drawing.Size(695, 523);
            this.tabPageLang.TabIndex = 4;
            this.tabPageLang.Text = "Language";
            // 
            // btnEditor
            // 
            this.btnEditor.Image = ((System.Drawing.Image)(resources.GetObject("btnEditor.Image")));
            this.btnEditor.Location = new System.Drawing.Point(660, 210);
            this.btnEditor.Name = "btnEditor";
            this.btnEditor.Size = new System.Drawing.Size(29, 22);
            this.btnEditor.TabIndex = 11;
            this.btnEditor.Click += new System.EventHandler(this.OnBtnEditorClick);
            // 
            // staANSCHOICE
            // 
            this.staANSCHOICE.AtomType = DalteRia.AtomType.UNDEFINED;
            this.staANSCHOICE.ControlType = DalteRia.CtlType.StaticText;
            this.staANSCHOICE.FieldName = "ANSCHOICE";
            this.staANSCHOICE.Location = new System.Drawing.Point(8, 213);
            this.staANSCHOICE.Name = "staANSCHOICE";
            this.staANSCHOICE.Prefix = false;
            this.staANSCHOICE.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.AutomaticByAction;
            this.staANSCHOICE.RowsetName = "SYSTQUESTTXT";
            this.staANSCHOICE.Size = new System.Drawing.Size(140, 16);
            this.staANSCHOICE.TabIndex = 9;
            this.staANSCHOICE.TabStop = false;
            this.staANSCHOICE.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // staLinkHELP
            // 
            this.staLinkHELP.BindVisible = true;
            this.staLinkHELP.FieldFullName = new DalteRia.Toolkit.FldFullName("SYSTQUESTTXT", "QUHELP");
            this.staLinkHELP.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.staLinkHELP.Location = new System.Drawing.Point(8, 268);
            this.staLinkHELP.Name = "staLinkHELP";
            this.staLinkHELP.Size = new System.Drawing.Size(140, 16);
            this.staLinkHELP.TabIndex = 14;
            this.staLinkHELP.TabStop = true;
            this.staLinkHELP.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnLinkClicked);
            // 
            // fldQUHELP
            // 
            this.fldQUHELP.AutoHScroll = false;
            this.fldQUHELP.AutoVScroll = true;
            this.fldQUHELP.BackColor = System.Drawing.SystemColors.Window;
            this.fldQUHELP.DropDownWidth = 500;
            this.fldQUHELP.FieldName = "QUHELP";
            this.fldQUHELP.Location = new System.Drawing.Point(154, 268);
            this.fldQUHELP.Multiline = true;
            this.fldQUHELP.Name = "fldQUHELP";
            this.fldQUHELP.RowsetName = "SYSTQUESTTXT";
            this.fldQUHELP.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.fldQUHELP.Size = new System.Drawing.Size(500, 120);
            this.fldQUHELP.TabIndex = 15;
            // 
            // fldLANGLIST
            // 
            this.fldLANGLIST.BackColor = System.Drawing.SystemColors.Window;
            this.fldLANGLIST.ControlType = DalteRia.CtlType.ChoiceScrollList;
            this.fldLANGLIST.DropDownWidth = 172;
            this.fldLANGLIST.FieldName = "DEFINEDLANGLIST";
            this.fldLANGLIST.Location = new System.Drawing.Point(154, 32);
            this.fldLANGLIST.Name = "fldLANGLIST";
            this.fldLANGLIST.RowsetName = "SYSTQUEST";
            this.fldLANGLIST.Size = new System.Drawing.Size(172, 88);
            this.fldLANGLIST.TabIndex = 2;
            // 
            // tbFieldLang
            // 
            this.tbFieldLang.AutoSize = false;
            this.tbFieldLang.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tbFieldLang.Location = new System.Drawing.Point(0, 0);
            this.tbFieldLang.Name = "tbFieldLang";
            this.tbFieldLang.Size = new System.Drawing.Size(695, 24);
            this.tbFieldLang.TabIndex = 0;
            // 
            // fldANSDEFAULT
            // 
            this.fldANSDEFAULT.BackColor = System.Drawing.SystemColors.Window;
            this.fldANSDEFAULT.DropDownWidth = 500;
            this.fldANSDEFAULT.FieldName = "ANSDEFAULT";
            this.fldANSDEFAULT.Location = new System.Drawing.Point(154, 239);
            this.fldANSDEFAULT.Name = "fldANSDEFAULT";
            this.fldANSDEFAULT.RowsetName = "SYSTQUESTTXT";
            this.fldANSDEFAULT.Size = new System.Drawing.Size(500, 22);
            this.fldANSDEFAULT.TabIndex = 13;
            // 
            // staANSDEFAULT
            // 
            this.staANSDEFAULT.AtomType = DalteRia.AtomType.UNDEFINED;
            this.staANSDEFAULT.ControlType = DalteRia.CtlType.StaticText;
            this.staANSDEFAULT.FieldName = "ANSDEFAULT";
            this.staANSDEFAULT.Location = new System.Drawing.Point(8, 242);
            this.staANSDEFAULT.Name = "staANSDEFAULT";
            this.staANSDEFAULT.Prefix = false;
            this.staANSDEFAULT.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.AutomaticByAction;
            this.staANSDEFAULT.RowsetName = "SYSTQUESTTXT";
            this.staANSDEFAULT.Size = new System.Drawing.Size(140, 16);
            this.staANSDEFAULT.TabIndex = 12;
            this.staANSDEFAULT.TabStop = false;
            this.staANSDEFAULT.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // fldANSCHOICE
            // 
            this.fldANSCHOICE.BackColor = System.Drawing.SystemColors.Window;
            this.fldANSCHOICE.DropDownWidth = 500;
            this.fldANSCHOICE.FieldName = "ANSCHOICE";
            this.fldANSCHOICE.Location = new System.Drawing.Point(154, 210);
            this.fldANSCHOICE.Name = "fldANSCHOICE";
            this.fldANSCHOICE.RowsetName = "SYSTQUESTTXT";
            this.fldANSCHOICE.Size = new System.Drawing.Size(500, 22);
            this.fldANSCHOICE.TabIndex = 10;
            // 
            // fldCOLDESC2
            // 
            this.fldCOLDESC2.BackColor = System.Drawing.SystemColors.Window;
            this.fldCOLDESC2.DropDownWidth = 500;
            this.fldCOLDESC2.FieldName = "COLDESC2";
            this.fldCOLDESC2.Location = new System.Drawing.Point(154, 181);
            this.fldCOLDESC2.Name = "fldCOLDESC2";
            this.fldCOLDESC2.RowsetName = "SYSTQUESTTXT";
            this.fldCOLDESC2.Size = new System.Drawing.Size(500, 22);
            this.fldCOLDESC2.TabIndex = 8;
            // 
            // staCOLDESC2
            // 
            this.staCOLDESC2.AtomType = DalteRia.AtomType.UNDEFINED;
            this.staCOLDESC2.ControlType = DalteRia.CtlType.StaticText;
            this.staCOLDESC2.FieldName = "COLDESC2";
            this.staCOLDESC2.Location = new System.Drawing.Point(8, 184);
            this.staCOLDESC2.Name = "staCOLDESC2";
            this.staCOLDESC2.Prefix = false;
            this.staCOLDESC2.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.AutomaticByAction;
            this.staCOLDESC2.RowsetName = "SYSTQUESTTXT";
            this.staCOLDESC2.Size = new System.Drawing.Size(140, 16);
            this.staCOLDESC2.TabIndex = 7;
            this.staCOLDESC2.TabStop = false;
            this.staCOLDESC2.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // fldCOLDESC1
            // 
            this.fldCOLDESC1.BackColor = System.Drawing.SystemColors.Window;
            this.fldCOLDESC1.DropDownWidth = 500;
            this.fldCOLDESC1.FieldName = "COLDESC1";
            this.fldCOLDESC1.Location = new System.Drawing.Point(154, 152);
            this.fldCOLDESC1.Name = "fldCOLDESC1";
            this.fldCOLDESC1.RowsetName = "SYSTQUESTTXT";
            this.fldCOLDESC1.Size = new System.Drawing.Size(500, 22);
            this.fldCOLDESC1.TabIndex = 6;
            // 
            // staCOLDESC1
            // 
            this.staCOLDESC1.AtomType = DalteRia.AtomType.UNDEFINED;
            this.staCOLDESC1.ControlType = DalteRia.CtlType.StaticText;
            this.staCOLDESC1.FieldName = "COLDESC1";
            this.staCOLDESC1.Location = new System.Drawing.Point(8, 155);
            this.staCOLDESC1.Name = "staCOLDESC1";
            this.staCOLDESC1.Prefix = false;
            this.staCOLDESC1.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.AutomaticByAction;
            this.staCOLDESC1.RowsetName = "SYSTQUESTTXT";
            this.staCOLDESC1.Size = new System.Drawing.Size(140, 16);
            this.staCOLDESC1.TabIndex = 5;
            this.staCOLDESC1.TabStop = false;
            this.staCOLDESC1.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // fldQUDESC
            // 
            this.fldQUDESC.BackColor = System.Drawing.SystemColors.Window;
            this.fldQUDESC.DropDownWidth = 500;
            this.fldQUDESC.FieldName = "QUDESC";
            this.fldQUDESC.Location = new System.Drawing.Point(154, 123);
            this.fldQUDESC.Name = "fldQUDESC";
            this.fldQUDESC.RowsetName = "SYSTQUESTTXT";
            this.fldQUDESC.Size = new System.Drawing.Size(500, 22);
            this.fldQUDESC.TabIndex = 4;
            // 
            // staQUDESC
            // 
            this.staQUDESC.AtomType = DalteRia.AtomType.UNDEFINED;
            this.staQUDESC.ControlType = DalteRia.CtlType.StaticText;
            this.staQUDESC.FieldName = "QUDESC";
            this.staQUDESC.Location = new System.Drawing.Point(8, 126);
            this.staQUDESC.Name = "staQUDESC";
            this.staQUDESC.Prefix = false;
            this.staQUDESC.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.AutomaticByAction;
            this.staQUDESC.RowsetName = "SYSTQUESTTXT";
            this.staQUDESC.Size = new System.Drawing.Size(140, 16);
            this.staQUDESC.TabIndex = 3;
            this.staQUDESC.TabStop = false;
            this.staQUDESC.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // staLANGUE
            // 
            this.staLANGUE.AtomType = DalteRia.AtomType.UNDEFINED;
            this.staLANGUE.ControlType = DalteRia.CtlType.StaticText;
            this.staLANGUE.FieldName = "DEFINEDLANGLIST";
            this.staLANGUE.Location = new System.Drawing.Point(8, 32);
            this.staLANGUE.Name = "staLANGUE";
            this.staLANGUE.Prefix = false;
            this.staLANGUE.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.AutomaticByAction;
            this.staLANGUE.RowsetName = "SYSTQUEST";
            this.staLANGUE.Size = new System.Drawing.Size(78, 16);
            this.staLANGUE.TabIndex = 1;
            this.staLANGUE.TabStop = false;
            this.staLANGUE.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // tabPageNotes
            // 
            this.tabPageNotes.AutoScroll = true;
            this.tabPageNotes.Controls.Add(this.fldQUNOTES);
            this.tabPageNotes.ImageIndex = 1;
            this.tabPageNotes.Location = new System.Drawing.Point(4, 23);
            this.tabPageNotes.Name = "tabPageNotes";
            this.tabPageNotes.Size = new System.Drawing.Size(695, 523);
            this.tabPageNotes.TabIndex = 0;
            this.tabPageNotes.Text = "Notes";
            // 
            // fldQUNOTES
            // 
            this.fldQUNOTES.AutoHScroll = false;
            this.fldQUNOTES.AutoScroll = true;
            this.fldQUNOTES.AutoVScroll = true;
            this.fldQUNOTES.BackColor = System.Drawing.SystemColors.Window;
            this.fldQUNOTES.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fldQUNOTES.DropDownWidth = 863;
            this.fldQUNOTES.FieldName = "QUNOTES";
            this.fldQUNOTES.Location = new System.Drawing.Point(0, 0);
            this.fldQUNOTES.Multiline = true;
            this.fldQUNOTES.Name = "fldQUNOTES";
            this.fldQUNOTES.Padding = new System.Windows.Forms.Padding(1);
            this.fldQUNOTES.RowsetName = "SYSTQUEST";
            this.fldQUNOTES.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.fldQUNOTES.Size = new System.Drawing.Size(695, 523);
            this.fldQUNOTES.TabIndex = 15;
            // 
            // tabPageUDA
            // 
            this.tabPageUDA.ImageIndex = 3;
            this.tabPageUDA.Location = new System.Drawing.Point(4, 23);
            this.tabPageUDA.Name = "tabPageUDA";
            this.tabPageUDA.Size = new System.Drawing.Size(695, 523);
            this.tabPageUDA.TabIndex = 5;
            this.tabPageUDA.Text = "User Attributes";
            // 
            // tbField
            // 
            this.tbField.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tbField.Location = new System.Drawing.Point(0, 0);
            this.tbField.Name = "tbField";
            this.tbField.Size = new System.Drawing.Size(703, 25);
            this.tbField.TabIndex = 0;
            // 
            // indicatorFldModNotes
            // 
            this.indicatorFldModNotes.BindedControl = this.tabPageNotes;
            this.indicatorFldModNotes.FieldFullName = new DalteRia.Toolkit.FldFullName("SYSTQUEST", "QUNOTES");
            // 
            // ctxMenuAddSqlCmd
            // 
            this.ctxMenuAddSqlCmd.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsMenuNewCmdFromFK});
            this.ctxMenuAddSqlCmd.Name = "ctxMenuField";
            this.ctxMenuAddSqlCmd.Size = new System.Drawing.Size(282, 26);
            // 
            // tsMenuNewCmdFromFK
            // 
            this.tsMenuNewCmdFromFK.Name = "tsMenuNewCmdFromFK";
            this.tsMenuNewCmdFromFK.Size = new System.Drawing.Size(281, 22);
            this.tsMenuNewCmdFromFK.Text = "Créer à partir de la définition de la table";
            this.tsMenuNewCmdFromFK.Click += new System.EventHandler(this.tsMenuNewCmdFromFK_Click);
            // 
            // frmRepEditorChildField
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(703, 571);
            this.Name = "frmRepEditorChildField";
            this.Text = "";
            this.Controls.SetChildIndex(this.panelMain, 0);
            this.panelMain.ResumeLayout(false);
            this.panelMain.PerformLayout();
            this.tabField.ResumeLayout(false);
            this.tabPageDef.ResumeLayout(false);
            this.tabPageDef.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAddSqlCmdChoice)).EndInit();
            this.grpMask.ResumeLayout(false);
            this.grpMask.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.grpSize.ResumeLayout(false);
            this.grpValue.ResumeLayout(false);
            this.tabPageLang.ResumeLayout(false);
            this.tabPageNotes.ResumeLayout(false);
            this.ctxMenuAddSqlCmd.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
