/*
 * Provides the editor page for SYSTMENULIST rows, with a second node, SYSTMENULISTTXT, holding one
 * description line per language. The constructor casts the base rowset tree to RepChainingMenu,
 * gives the text node its own handler, and builds an SCMultiLangHandler from that handler,
 * fldLANGLIST and a defined-language choice list; the same language handler is then handed to the
 * chaining menu. On open, AfterOpenV loads the owner system's languages, seeds text lines for a
 * new item and flags a bad PROTECPRGID entry. The validation and save hooks pass the real checks
 * to RepChainingMenu, and SetReadOnlyState sets insert, update and delete rights on both node
 * handlers together.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DalteRia.Framework.Window;
using DalteRia.Toolkit.Window;
using DalteRia;

namespace sollazo
{
    public sealed class frmRepEditorChildChaining : frmRepEditorChild
    {
        #region Declaraciones
        /// <summary>
        /// Created in the full constructor and shared with m_chainingMenu; its language list is
        /// rebuilt after open, insert and line delete, and it is disposed before the text node
        /// handler it was built from.
        /// </summary>
        private SCMultiLangHandler m_langHandler;      
        /// <summary>
        /// Name of the system whose languages are now in m_lstSystemLang; it stays empty until a
        /// load succeeds.
        /// </summary>
        private string m_strLangSystemName = "";
        private ChoiceList m_lstSystemLang;
        /// <summary>
        /// The base rowset tree cast once, so a tree of another type makes the full constructor
        /// throw InvalidCastException.
        /// </summary>
        private RepChainingMenu m_chainingMenu;

        #endregion

        #region Constructors
        /// <summary>
        /// Only builds the controls, leaving m_chainingMenu and m_langHandler null, so members that
        /// use them need the other constructor.
        /// </summary>
        public frmRepEditorChildChaining()
        {
            InitializeComponent();
        }

        public frmRepEditorChildChaining(DalteRia.Application app, DalteRia.Framework.Window.Ext.frmBaseSBEditor repEditor, DalteRia.Toolkit.Window.ISelectionBufferUI selectionBufferUI, DalteRia.UDA.frmUserDefAttr frmUserDefAttr, DalteRia.Rowset rsSelectionBuffer)
            : base(app, repEditor, selectionBufferUI, frmUserDefAttr, rsSelectionBuffer, "CHAINING", RepEditorChildTypeE.RE_CHAINING, "txtfrmRepChaining")
        {
            InitializeComponent();
    		m_chainingMenu = (RepChainingMenu)base.RowsetTree;

            InitSystemToolbarv(this.nodeSYSTMENULIST.Items);

            this.nodeSYSTMENULISTTXT.RowsetTreeDefNodeHandler = new RowsetTreeDefNodeHandler(
                base.RowsetTreeDefFramework,
                base.RowsetTree.RowsetTreeDef.FindNode("SYSTMENULISTTXT"), true);

            // @@Lang
            m_lstSystemLang = m_app.CreateChoiceList(ChoiceType.CHT_DEFINEDLANGUAGE);
            m_langHandler = new SCMultiLangHandler(m_app, this.nodeSYSTMENULISTTXT.RowsetTreeDefNodeHandler, this.fldLANGLIST, m_lstSystemLang);
            m_chainingMenu.LanguageHandler = m_langHandler;
            // @@Lang
        }

        #endregion

        /////////////////////////////////////
        //
        //  Metodos
        // 
        /////////////////////////////////////

        #region Overrides

        protected override void Dispose(bool bDisposing)
        {
            // The handler is read before anything is disposed; it is disposed after m_langHandler,
            // which was built on it.
            RowsetTreeDefNodeHandler rt2;
            rt2 = this.nodeSYSTMENULISTTXT.RowsetTreeDefNodeHandler;

            if (bDisposing)
            {
                if (m_langHandler != null)
                {
                    m_langHandler.Dispose();
                    m_langHandler = null;
                }

                if (components != null)
                {
                    components.Dispose();
                }

                if (rt2 != null)
                    rt2.Dispose();
            }
            base.Dispose(bDisposing);
        }

        /// <summary>
        /// ReadSystemLangv runs first because AddLangChildv seeds lines from the language list it
        /// fills.
        /// </summary>
        public override void AfterOpenV(OpenItemModeE eMode)
        {
            ReadSystemLangv();
            if (eMode == OpenItemModeE.ITEM_OPEN_MODE_INSERT_START)
            {
                AddLangChildv();
            }

            // A text node with no rowset gets no language list build.
            if (this.nodeSYSTMENULISTTXT.RowsetTreeDefNodeHandler.Rowset != null)
                m_langHandler.BuildLangList();

            bool bHasLines = m_chainingMenu.rsChainingMenu.LineCount != 0;
            SCUtil.EnableControl(bHasLines, new object[] { staLinkAPPOWNSYSTNAME, staLinkSECTFULLPATH, staLinkMENUDESC });
            // The section list is read again for this item's owner system.
            fldSECTFULLPATH.FieldDef.ReadChoiceList();

            // A form with no father handler may always update; under a father it keeps the
            // framework default.
            this.RowsetTreeDefFramework.AllowUpdate = this.RowsetTreeDefFramework.FatherRowsetTreeDefNodeHandler == null ? sdAllow.ALLOW_TRUE : sdAllow.ALLOW_DEFAULT;

            // The protection check runs only when there are lines and the editor is writable; a
            // failure is queued as a validation error on PROTECPRGID and shown at once.
            if (bHasLines && !m_bReadOnlyEditor && !m_chainingMenu.CheckIfCurrentProtectEntryIsValid())
            {
                Field fldProtect = m_chainingMenu.rsChainingMenu.fldPROTECPRGID;
                m_app.Errors.Add(0, ErrorLevel.EL_VALIDATION_ERROR,
                    string.Format(m_app.GetAtomText("ENTRY_DOESNT_EXISTS", AtomType.Message), fldProtect.Value),
                    fldProtect.FieldDef.Name, ObjType.OBJTYPE_FIELD_DEF, fldProtect.FieldDef);
                this.RowsetTreeDefFramework.TriggerErrorsV();
            }

            base.AfterOpenV(eMode);
        }


        // @@Lang
        // Utilizado para la reentrada en la pantalla despues de salvar un system nuevo
        // Lee el Lang de mantenimiento del sysmenulanglist del System activo
        // Verifica la caida en memoria de la variable local m_strLangSystemName que controla el cambio del system activo
        // Como esta pantalla se usa tambien para el editor de ScreenIO no hay seguridad de que ApplyAllV() este donde
        // probablemente deberia estar, despues de leer el .ini del usuario
        private void ReadSystemLangv()
        {
            // A reload happens only for a non-empty name that differs from the last loaded one.
            // For example, opening under SYS1 loads once, and opening under SYS1 again reuses the
            // list. A failed load leaves the name unrecorded, so the next open tries again.
            FieldDef fld = this.fldAPPOWNSYSTNAME.FieldDef;
            if (m_strLangSystemName != fld.Value && fld.Value != "")
            {
                if (SCUtil.GetSystemLang(fld.Value, m_lstSystemLang))
                    m_strLangSystemName = fld.Value;
            }
        }

        /// <summary>
        /// Adds one text line per language in the choice list, in list order. With three languages,
        /// three lines are added and the first is selected; with none, nothing is added or
        /// selected.
        /// </summary>
        private void AddLangChildv()
        {
            int i;
            Rowset rsText = this.nodeSYSTMENULISTTXT.RowsetTreeDefNodeHandler.Rowset;
            FieldDefs flds = rsText.RowsetDef.FieldDefs;
            FieldDef fldMenuLangue = flds["LANGUE"];

            for (i = 0; i < m_lstSystemLang.Count; i++)
            {
                rsText.AddBlankLine(true);
                // Lang SCSOURCE_GENERIC_CONTEXT
                 fldMenuLangue.Value = m_lstSystemLang.GetValue(i);
            }

            if (rsText.LineCount > 0)
                rsText.SelectLine(0);
        }

        /// <summary>
        /// Shows the key dialog modally over m_repEditor and returns true only on OK; the dialog is
        /// disposed either way.
        /// </summary>
        public override bool AskForPrimaryKeyB(Rowset rs)
        {
            bool bRet = false;
            using (var f = new frmRepEditorChildChainPK(rs))
            {
                bRet = f.ShowDialog(m_repEditor) == System.Windows.Forms.DialogResult.OK;
            }

            return bRet;
        }

        public override void InitV()
        {
            base.InitV();

            // Runs after base.InitV, binding the main toolbar to the framework handler.
            this.nodeSYSTMENULIST.RowsetTreeDefNodeHandler = RowsetTreeDefFramework;
        }
        
        // @@Lang
        override protected void OnAfterExecuteCmd(Object sender, RowsetTreeDefNodeHandler.ExecuteCmdEventArgs e)
        {
            base.OnAfterExecuteCmd(sender, e);

            switch (e.Cmd)
            {
                case sdToolbarCmd.CMD_INSERT:		// Insert
                    m_langHandler.BuildLangList();
                    break;

                case sdToolbarCmd.sdDELETE_LINE:		// Delete
                    m_langHandler.BuildLangList();
                    break;
            }
        }

        // Se ejecuta despues de validada una linea 
        public override bool AfterValidateB()
        {
            bool bIsValid = base.AfterValidateB();
            if (bIsValid)
            {
                // New or changed lines get the full pre-save check, a deleted one none (its language
                // lines go with it), and all other lines only get the language check.
                switch (m_chainingMenu.rsChainingMenu.LineState)
                {
                    case LineState.LineStateDeleted:
                        break;
                    case LineState.LineState_Insert:
                    case LineState.LS_Modified:
                        bIsValid = m_chainingMenu.ValidateBeforeSave();
						// Tab index 1 is the language page, the second page added in
						// InitializeComponent, so a LANGUE error brings the user to the field at
						// fault.
						if (!bIsValid && m_chainingMenu.ErrValidationInfos.ErrorField == m_chainingMenu.rsChainingMenuLanguage.fldLANGUE.FieldDef)
                            tabControlRowsetTree.SelectedIndex = 1;
                        break;
                    default:
                        bIsValid = m_chainingMenu.ValidateLangInfo();
                        if (!bIsValid)
                            tabControlRowsetTree.SelectedIndex = 1;
                        break;
                }
            }
            
            return bIsValid;
        }

        public override bool BeforeSaveB()
        {
            // When the base check fails, the chaining checks are skipped and false is returned.
            bool bIsValid = base.BeforeSaveB();
            if (bIsValid)
            {
                // Deleting a line is checked only after the base checks pass; any other line is
                // checked for saving (which also packs the item's target into MENUPROG).
                if (m_chainingMenu.rsChainingMenu.LineState == LineState.LineStateDeleted)
                    bIsValid = m_chainingMenu.ValidateBeforeDelete();
                else
                    bIsValid = m_chainingMenu.ValidateBeforeSave();
            }
            return bIsValid;
        }

        /// <summary>
        /// Insert follows bEnabled alone, but update, delete and the MENUDESC link also need at
        /// least one line. For example, an enabled editor with zero lines can insert but cannot
        /// modify or delete.
        /// </summary>
        protected override void SetReadOnlyState(bool bEnabled)
        {
            base.SetReadOnlyState(bEnabled);

            var treeHdl = this.nodeSYSTMENULISTTXT.RowsetTreeDefNodeHandler;
            var state = bEnabled ? sdAllow.ALLOW_TRUE : sdAllow.NOT_ALLOWED;
            
            // des/habilitamos toolbar insert
            this.RowsetTreeDefFramework.AllowInsert = state;
            treeHdl.AllowInsert = state;

            // Si no hay lineas en Chainingmenu, las opciones quedan descativadas
            bEnabled = bEnabled && m_chainingMenu.rsChainingMenu.LineCount != 0;

            state = bEnabled ? sdAllow.ALLOW_TRUE : sdAllow.NOT_ALLOWED;

            // des/habilitamos toolbar modify
            this.RowsetTreeDefFramework.AllowUpdate = state;
            treeHdl.AllowUpdate = state;

            // des/habilitamos toolbar delete
            this.RowsetTreeDefFramework.AllowDelete = state;
            treeHdl.AllowDelete = state;


            // des/habilitamos link menudesc
            SCUtil.EnableControl(bEnabled, new object[] { staLinkMENUDESC });
        }

        #endregion

        #region Events


        /// <summary>
        /// Shared by the three link labels, which tell themselves apart by field name; a sender
        /// that is not a FldLinkLabel, or an unlisted field name, does nothing.
        /// </summary>
        private void OnLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            FldLinkLabel lnk = sender as FldLinkLabel;
            if (lnk == null)
                return;

            switch (lnk.FieldName)
            {
                case "APPOWNSYSTNAME":
                    frmSingleRepEditor.ShowSystemDialog(m_repEditor, m_repEditor, this.fldAPPOWNSYSTNAME.FieldDef.Value);

                    break;
                case "SECTFULLPATH":
                    // The section dialog gets the owner system as well as the section path.
                    frmSingleRepEditor.ShowSectionDialog(m_repEditor, m_repEditor, fldAPPOWNSYSTNAME.FieldDef.Value, fldSECTFULLPATH.FieldDef.Value);

                    break;
                case "MENUDESC":
                    fldMENUDESC.FieldDef.PopupMemoEditor();

                    break;
            }
        }

        private void OnNOTESLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.fldMENUNOTES.FieldDef.PopupMemoEditor();
        }      

        /// <summary>
        /// Each call makes a new copy-from form, owned by the repository editor and shown
        /// modelessly.
        /// </summary>
        protected override void CmdCopyFrom()
        {
            CopyFromForm = new frmRepEditorCopyFromChaining(this.m_app, this);
            m_repEditor.AddOwnedForm(CopyFromForm);
            CopyFromForm.Show();
        }
        /// <summary>
        /// Keeps APPSYSTNAME across the base key copy and moves the value the base wrote into
        /// APPOWNSYSTNAME. For example, with APPSYSTNAME "A" and the base writing "B", the result
        /// is APPOWNSYSTNAME "B" and APPSYSTNAME "A".
        /// </summary>
        public override void SetAncesterPrimaryKey(Rowset rs)
        {
            Field fld = rs.Fields["APPSYSTNAME"];
            Field fld2 = rs.Fields["APPOWNSYSTNAME"];

            string s = fld.Value;
            base.SetAncesterPrimaryKey(rs);
            fld2.Value = fld.Value;
            fld.Value = s;
        }

        #endregion

       #region SC_INTERNAL_UE_DECLARATION
		#region Windows Form Designer generated code

		private System.Windows.Forms.TabPage tabPageLang;
		private System.Windows.Forms.TabPage tabPageDef;
        private System.Windows.Forms.TabPage tabPageNotes;
		/// <summary>
		/// Its pages are added as definition, language and notes, indexes 0 to 2, which
		/// AfterValidateB relies on.
		/// </summary>
		private System.Windows.Forms.TabControl tabControlRowsetTree;
		private DalteRia.Framework.Window.RowsetTreeDefNodeToolbar nodeSYSTMENULIST;
		private System.Windows.Forms.GroupBox grpRUN;
		private System.Windows.Forms.GroupBox grpTYPE;
		/// <summary>
		/// Toolbar of the text node; its handler is set in the full constructor and disposed in
		/// Dispose.
		/// </summary>
		private DalteRia.Framework.Window.RowsetTreeDefNodeToolbar nodeSYSTMENULISTTXT;
		private System.Windows.Forms.GroupBox grpOWNER;
		
		private DalteRia.Toolkit.Window.FldLinkLabel staLinkAPPOWNSYSTNAME;
		
		private DalteRia.DalteRiaField fldMENUPOS;
		private DalteRia.DalteRiaStat staMENUPOS;
		
		private DalteRia.DalteRiaField fldAPPSUBSYSTNAME;
        private DalteRia.DalteRiaField fldAPPOWNSYSTNAME;
		
		
		private DalteRia.DalteRiaField fldMENUNOTES;
		
		private DalteRia.DalteRiaField fldACCESSCAT;
		private DalteRia.DalteRiaStat staACCESSCAT;

		private DalteRia.DalteRiaStat staMENUSDESC;
		private DalteRia.DalteRiaField fldMENUSDESC;
		
		
		/// <summary>
		/// Holds designer components such as indicatorFldModNotes and is disposed in Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components;

		#region Variables Generadas

		/// <summary>
		/// Its choice list is read again on every open, after the owner system may have changed.
		/// </summary>
		private DalteRia.DalteRiaField fldSECTFULLPATH;

		private DalteRia.DalteRiaField fldAPPSYSTNAME;
		private DalteRia.DalteRiaStat staAPPSYSTNAME;
		private DalteRia.DalteRiaStat staAPPSUBSYSTNAME;
		private DalteRia.DalteRiaStat staLANGUE;
		
		private DalteRia.Toolkit.Window.FldLinkLabel staLinkSECTFULLPATH;
		private DalteRia.Toolkit.Window.FldLinkLabel staLinkMENUDESC;

		private DalteRia.DalteRiaField fldMENUDESC;
		/// <summary>
		/// Bound to DEFINEDLANGLIST and passed to the language handler at construction.
		/// </summary>
		private DalteRia.DalteRiaField fldLANGLIST;

		private DalteRia.Toolkit.Window.IndicatorFieldFilled indicatorFldModNotes;
		/// <summary>
		/// The four type radio buttons share MENU_ITEM_TYPE and stand for choices 0 to 3.
		/// </summary>
		private DalteRia.Toolkit.Window.FldRadioButton fldMENU_ITEM_TYPE1;
		private DalteRia.Toolkit.Window.FldLabel fldLabelMENU_APPL;
		private DalteRia.Toolkit.Window.FldComboBox fldMENU_SYSTEM;
		private DalteRia.Toolkit.Window.FldLabel fldLabelMENU_SYSTEM;
		private DalteRia.Toolkit.Window.FldLabel fldLabelMENU_MENU;
		private DalteRia.Toolkit.Window.FldComboBox fldMENU_APPL;
		private DalteRia.Toolkit.Window.FldComboBox fldMENU_MENU;
		private DalteRia.Toolkit.Window.FldLabel fldLabelPROTECPRGID;
		private DalteRia.Toolkit.Window.FldComboBox fldPROTECPRGID;
		private DalteRia.Toolkit.Window.FldLabel fldLabelMENU_PROG;
		/// <summary>
		/// MENU_PROG, MENU_MENU and MENU_APPL sit at the same spot with BindVisible set.
		/// </summary>
		private DalteRia.Toolkit.Window.FldTextBox fldMENU_PROG;
		private DalteRia.Toolkit.Window.FldRadioButton fldMENU_ITEM_TYPE2;
		private DalteRia.Toolkit.Window.FldRadioButton fldMENU_ITEM_TYPE3;
		private DalteRia.Toolkit.Window.FldRadioButton fldMENU_ITEM_TYPE4;
		#endregion

		/// <summary>
		/// Binds most fields by RowsetName and FieldName to SYSTMENULIST and the description field
		/// to SYSTMENULISTTXT, and wires the three field links to OnLinkClicked.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRepEditorChildChaining));
            this.fldMENUPOS = new DalteRia.DalteRiaField();
            this.staMENUPOS = new DalteRia.DalteRiaStat();
            this.fldAPPSUBSYSTNAME = new DalteRia.DalteRiaField();
            this.fldAPPOWNSYSTNAME = new DalteRia.DalteRiaField();
            this.nodeSYSTMENULIST = new DalteRia.Framework.Window.RowsetTreeDefNodeToolbar();
            this.tabControlRowsetTree = new System.Windows.Forms.TabControl();
            this.tabPageDef = new System.Windows.Forms.TabPage();
            this.staLinkSECTFULLPATH = new DalteRia.Toolkit.Window.FldLinkLabel();
            this.staMENUSDESC = new DalteRia.DalteRiaStat();
            this.fldSECTFULLPATH = new DalteRia.DalteRiaField();
            this.fldMENUSDESC = new DalteRia.DalteRiaField();
            this.grpOWNER = new System.Windows.Forms.GroupBox();
            this.fldAPPSYSTNAME = new DalteRia.DalteRiaField();
            this.staAPPSYSTNAME = new DalteRia.DalteRiaStat();
            this.staAPPSUBSYSTNAME = new DalteRia.DalteRiaStat();
            this.fldACCESSCAT = new DalteRia.DalteRiaField();
            this.staACCESSCAT = new DalteRia.DalteRiaStat();
            this.staLinkAPPOWNSYSTNAME = new DalteRia.Toolkit.Window.FldLinkLabel();
            this.grpRUN = new System.Windows.Forms.GroupBox();
            this.fldLabelMENU_MENU = new DalteRia.Toolkit.Window.FldLabel();
            this.fldMENU_MENU = new DalteRia.Toolkit.Window.FldComboBox();
            this.fldMENU_PROG = new DalteRia.Toolkit.Window.FldTextBox();
            this.grpTYPE = new System.Windows.Forms.GroupBox();
            this.fldMENU_ITEM_TYPE1 = new DalteRia.Toolkit.Window.FldRadioButton();
            this.fldMENU_ITEM_TYPE2 = new DalteRia.Toolkit.Window.FldRadioButton();
            this.fldMENU_ITEM_TYPE3 = new DalteRia.Toolkit.Window.FldRadioButton();
            this.fldMENU_ITEM_TYPE4 = new DalteRia.Toolkit.Window.FldRadioButton();
            this.fldLabelMENU_PROG = new DalteRia.Toolkit.Window.FldLabel();
            this.fldLabelMENU_SYSTEM = new DalteRia.Toolkit.Window.FldLabel();
            this.fldLabelMENU_APPL = new DalteRia.Toolkit.Window.FldLabel();
            this.fldMENU_APPL = new DalteRia.Toolkit.Window.FldComboBox();
            this.fldLabelPROTECPRGID = new DalteRia.Toolkit.Window.FldLabel();
            this.fldMENU_SYSTEM = new DalteRia.Toolkit.Window.FldComboBox();
            this.fldPROTECPRGID = new DalteRia.Toolkit.Window.FldComboBox();
            this.tabPageLang = new System.Windows.Forms.TabPage();
            this.staLinkMENUDESC = new DalteRia.Toolkit.Window.FldLinkLabel();
            this.fldLANGLIST = new DalteRia.DalteRiaField();
            this.nodeSYSTMENULISTTXT = new DalteRia.Framework.Window.RowsetTreeDefNodeToolbar();
            this.staLANGUE = new DalteRia.DalteRiaStat();
            this.fldMENUDESC = new DalteRia.DalteRiaField();
            this.tabPageNotes = new System.Windows.Forms.TabPage();
            this.fldMENUNOTES = new DalteRia.DalteRiaField();
            this.indicatorFldModNotes = new DalteRia.Toolkit.Window.IndicatorFieldFilled(this.components);
            this.panelMain.SuspendLayout();
            this.tabControlRowsetTree.SuspendLayout();
            this.tabPageDef.SuspendLayout();
            this.grpOWNER.SuspendLayout();
            this.grpRUN.SuspendLayout();
            this.grpTYPE.SuspendLayout();
            this.tabPageLang.SuspendLayout();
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
            this.panelMain.Controls.Add(this.tabControlRowsetTree);
            this.panelMain.Controls.Add(this.nodeSYSTMENULIST);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelMain.Location = new System.Drawing.Point(0, -1);
            this.panelMain.Size = new System.Drawing.Size(640, 608);
            // 
            // fldMENUPOS
            // 
            this.fldMENUPOS.BackColor = System.Drawing.SystemColors.Window;
            this.fldMENUPOS.DropDownWidth = 38;
            this.fldMENUPOS.FieldName = "MENUPOS";
            this.fldMENUPOS.Location = new System.Drawing.Point(109, 174);
            this.fldMENUPOS.Name = "fldMENUPOS";
            this.fldMENUPOS.RowsetName = "SYSTMENULIST";
            this.fldMENUPOS.Size = new System.Drawing.Size(38, 22);
            this.fldMENUPOS.TabIndex = 5;
            // 
            // staMENUPOS
            // 
            this.staMENUPOS.AtomType = DalteRia.AtomType.UNDEFINED;
            this.staMENUPOS.ControlType = DalteRia.CtlType.StaticText;
            this.staMENUPOS.FieldName = "MENUPOS";
            this.staMENUPOS.Location = new System.Drawing.Point(11, 173);
            this.staMENUPOS.Name = "staMENUPOS";
            this.staMENUPOS.Prefix = false;
            this.staMENUPOS.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.ALWAYS_REQUIRED;
            this.staMENUPOS.RowsetName = "SYSTMENULIST";
            this.staMENUPOS.Size = new System.Drawing.Size(61, 16);
            this.staMENUPOS.TabIndex = 4;
            this.staMENUPOS.TabStop = false;
            this.staMENUPOS.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // fldAPPSUBSYSTNAME
            // 
            this.fldAPPSUBSYSTNAME.BackColor = System.Drawing.SystemColors.Window;
            this.fldAPPSUBSYSTNAME.DropDownWidth = 500;
            this.fldAPPSUBSYSTNAME.FieldName = "APPSUBSYSTNAME";
            this.fldAPPSUBSYSTNAME.Location = new System.Drawing.Point(104, 46);
            this.fldAPPSUBSYSTNAME.Name = "fldAPPSUBSYSTNAME";
            this.fldAPPSUBSYSTNAME.RowsetName = "SYSTMENULIST";
            this.fldAPPSUBSYSTNAME.Size = new System.Drawing.Size(478, 22);
            this.fldAPPSUBSYSTNAME.TabIndex = 3;
            // 
            // fldAPPOWNSYSTNAME
            // 
            this.fldAPPOWNSYSTNAME.BackColor = System.Drawing.SystemColors.Window;
            this.fldAPPOWNSYSTNAME.DropDownWidth = 200;
            this.fldAPPOWNSYSTNAME.FieldName = "APPOWNSYSTNAME";
            this.fldAPPOWNSYSTNAME.Location = new System.Drawing.Point(109, 32);
            this.fldAPPOWNSYSTNAME.Name = "fldAPPOWNSYSTNAME";
            this.fldAPPOWNSYSTNAME.RowsetName = "SYSTMENULIST";
            this.fldAPPOWNSYSTNAME.Size = new System.Drawing.Size(268, 22);
            this.fldAPPOWNSYSTNAME.TabIndex = 1;
            // 
            // nodeSYSTMENULIST
            // 
            this.nodeSYSTMENULIST.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.nodeSYSTMENULIST.Location = new System.Drawing.Point(0, 0);
            this.nodeSYSTMENULIST.Name = "nodeSYSTMENULIST";
            this.nodeSYSTMENULIST.Size = new System.Drawing.Size(640, 25);
            this.nodeSYSTMENULIST.TabIndex = 0;
            // 
            // tabControlRowsetTree
            // 
            this.tabControlRowsetTree.Controls.Add(this.tabPageDef);
            this.tabControlRowsetTree.Controls.Add(this.tabPageLang);
            this.tabControlRowsetTree.Controls.Add(this.tabPageNotes);
            this.tabControlRowsetTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlRowsetTree.ImageList = this.images;
            this.tabControlRowsetTree.Location = new System.Drawing.Point(0, 25);
            this.tabControlRowsetTree.Name = "tabControlRowsetTree";
            this.tabControlRowsetTree.SelectedIndex = 0;
            this.tabControlRowsetTree.Size = new System.Drawing.Size(640, 583);
            this.tabControlRowsetTree.TabIndex = 1;
            // 
            // tabPageDef
            // 
            this.tabPageDef.AutoScroll = true;
            this.tabPageDef.Controls.Add(this.staLinkSECTFULLPATH);
            this.tabPageDef.Controls.Add(this.staMENUSDESC);
            this.tabPageDef.Controls.Add(this.fldSECTFULLPATH);
            this.tabPageDef.Controls.Add(this.fldMENUSDESC);
            this.tabPageDef.Controls.Add(this.grpOWNER);
            this.tabPageDef.Controls.Add(this.fldACCESSCAT);
            this.tabPageDef.Controls.Add(this.staACCESSCAT);
            this.tabPageDef.Controls.Add(this.staLinkAPPOWNSYSTNAME);
            this.tabPageDef.Controls.Add(this.fldAPPOWNSYSTNAME);
            this.tabPageDef.Controls.Add(this.staMENUPOS);
            this.tabPageDef.Controls.Add(this.fldMENUPOS);
            this.tabPageDef.Controls.Add(this.grpRUN);
            this.tabPageDef.ImageIndex = 0;
            this.tabPageDef.Location = new System.Drawing.Point(4, 23);
            this.tabPageDef.Name = "tabPageDef";
            this.tabPageDef.Size = new System.Drawing.Size(632, 556);
            this.tabPageDef.TabIndex = 0;
            this.tabPageDef.Text = "Définition";
            // 
            // staLinkSECTFULLPATH
            // 
            this.staLinkSECTFULLPATH.BindVisible = true;
            this.staLinkSECTFULLPATH.FieldFullName = new DalteRia.Toolkit.FldFullName("SYSTMENULIST", "SECTFULLPATH");
            this.staLinkSECTFULLPATH.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.staLinkSECTFULLPATH.Location = new System.Drawing.Point(8, 61);
            this.staLinkSECTFULLPATH.Name = "staLinkSECTFULLPATH";
            this.staLinkSECTFULLPATH.RequiredMode = DalteRia.Toolkit.Window.FldLabel.RequiredModeE.ALWAYS_REQUIRED;
            this.staLinkSECTFULLPATH.Size = new System.Drawing.Size(96, 16);
            this.staLinkSECTFULLPATH.TabIndex = 11;
            this.staLinkSECTFULLPATH.TabStop = true;
            this.staLinkSECTFULLPATH.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnLinkClicked);
            // 
            // staMENUSDESC
            // 
            this.staMENUSDESC.AtomType = DalteRia.AtomType.UNDEFINED;
            this.staMENUSDESC.ControlType = DalteRia.CtlType.StaticText;
            this.staMENUSDESC.FieldName = "MENUSDESC";
            this.staMENUSDESC.Location = new System.Drawing.Point(11, 203);
            this.staMENUSDESC.Name = "staMENUSDESC";
            this.staMENUSDESC.Prefix = false;
            this.staMENUSDESC.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.ALWAYS_REQUIRED;
            this.staMENUSDESC.RowsetName = "SYSTMENULIST";
            this.staMENUSDESC.Size = new System.Drawing.Size(60, 16);
            this.staMENUSDESC.TabIndex = 8;
            this.staMENUSDESC.TabStop = false;
            this.staMENUSDESC.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // fldSECTFULLPATH
            // 
            this.fldSECTFULLPATH.BackColor = System.Drawing.SystemColors.Window;
            this.fldSECTFULLPATH.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fldSECTFULLPATH.ControlType = DalteRia.CtlType.IndependentComboBox;
            this.fldSECTFULLPATH.DropDownWidth = 478;
            this.fldSECTFULLPATH.FieldName = "SECTFULLPATH";
            this.fldSECTFULLPATH.Location = new System.Drawing.Point(109, 61);
            this.fldSECTFULLPATH.Name = "fldSECTFULLPATH";
            this.fldSECTFULLPATH.RowsetName = "SYSTMENULIST";
            this.fldSECTFULLPATH.Size = new System.Drawing.Size(478, 22);
            this.fldSECTFULLPATH.TabIndex = 3;
            // 
            // fldMENUSDESC
            // 
            this.fldMENUSDESC.BackColor = System.Drawing.SystemColors.Window;
            this.fldMENUSDESC.DropDownWidth = 500;
            this.fldMENUSDESC.FieldName = "MENUSDESC";
            this.fldMENUSDESC.Location = new System.Drawing.Point(109, 203);
            this.fldMENUSDESC.Name = "fldMENUSDESC";
            this.fldMENUSDESC.RowsetName = "SYSTMENULIST";
            this.fldMENUSDESC.Size = new System.Drawing.Size(500, 22);
            this.fldMENUSDESC.TabIndex = 9;
            // 
            // grpOWNER
            // 
            this.grpOWNER.Controls.Add(this.fldAPPSYSTNAME);
            this.grpOWNER.Controls.Add(this.staAPPSYSTNAME);
            this.grpOWNER.Controls.Add(this.fldAPPSUBSYSTNAME);
            this.grpOWNER.Controls.Add(this.staAPPSUBSYSTNAME);
            this.grpOWNER.Location = new System.Drawing.Point(5, 86);
            this.grpOWNER.Name = "grpOWNER";
            this.grpOWNER.Size = new System.Drawing.Size(604, 78);
            this.grpOWNER.TabIndex = 0;
            this.grpOWNER.TabStop = false;
            this.grpOWNER.Text = "Menu Location";
            // 
            // fldAPPSYSTNAME
            // 
            this.fldAPPSYSTNAME.BackColor = System.Drawing.SystemColors.Window;
            this.fldAPPSYSTNAME.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fldAPPSYSTNAME.DropDownWidth = 478;
            this.fldAPPSYSTNAME.FieldName = "APPSYSTNAME";
            this.fldAPPSYSTNAME.Location = new System.Drawing.Point(104, 18);
            this.fldAPPSYSTNAME.Name = "fldAPPSYSTNAME";
            this.fldAPPSYSTNAME.RowsetName = "SYSTMENULIST";
            this.fldAPPSYSTNAME.Size = new System.Drawing.Size(478, 22);
            this.fldAPPSYSTNAME.TabIndex = 1;
            // 
            // staAPPSYSTNAME
            // 
            this.staAPPSYSTNAME.AtomType = DalteRia.AtomType.UNDEFINED;
            this.staAPPSYSTNAME.ControlType = DalteRia.CtlType.StaticText;
            this.staAPPSYSTNAME.FieldName = "APPSYSTNAME";
            this.staAPPSYSTNAME.Location = new System.Drawing.Point(6, 18);
            this.staAPPSYSTNAME.Name = "staAPPSYSTNAME";
            this.staAPPSYSTNAME.Prefix = false;
            this.staAPPSYSTNAME.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.ALWAYS_REQUIRED;
            this.staAPPSYSTNAME.RowsetName = "SYSTMENULIST";
            this.staAPPSYSTNAME.Size = new System.Drawing.Size(51, 16);
            this.staAPPSYSTNAME.TabIndex = 0;
            this.staAPPSYSTNAME.TabStop = false;
            this.staAPPSYSTNAME.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // staAPPSUBSYSTNAME
            // 
            this.staAPPSUBSYSTNAME.AtomType = DalteRia.AtomType.UNDEFINED;
            this.staAPPSUBSYSTNAME.ControlType = DalteRia.CtlType.StaticText;
            this.staAPPSUBSYSTNAME.FieldName = "APPSUBSYSTNAME";
            this.staAPPSUBSYSTNAME.Location = new System.Drawing.Point(6, 46);
            this.staAPPSUBSYSTNAME.Name = "staAPPSUBSYSTNAME";
            this.staAPPSUBSYSTNAME.Prefix = false;
            this.staAPPSUBSYSTNAME.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.ALWAYS_REQUIRED;
            this.staAPPSUBSYSTNAME.RowsetName = "SYSTMENULIST";
            this.staAPPSUBSYSTNAME.Size = new System.Drawing.Size(60, 16);
            this.staAPPSUBSYSTNAME.TabIndex = 2;
            this.staAPPSUBSYSTNAME.TabStop = false;
            this.staAPPSUBSYSTNAME.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // fldACCESSCAT
            // 
            this.fldACCESSCAT.BackColor = System.Drawing.SystemColors.Window;
            this.fldACCESSCAT.DropDownWidth = 84;
            this.fldACCESSCAT.FieldName = "ACCESSCAT";
            this.fldACCESSCAT.Location = new System.Drawing.Point(525, 173);
            this.fldACCESSCAT.Name = "fldACCESSCAT";
            this.fldACCESSCAT.RowsetName = "SYSTMENULIST";
            this.fldACCESSCAT.Size = new System.Drawing.Size(84, 22);
            this.fldACCESSCAT.TabIndex = 7;
            // 
            // staACCESSCAT
            // 
            this.staACCESSCAT.AtomType = DalteRia.AtomType.UNDEFINED;
            this.staACCESSCAT.ControlType = DalteRia.CtlType.StaticText;
            this.staACCESSCAT.FieldName = "ACCESSCAT";
            this.staACCESSCAT.Location = new System.Drawing.Point(392, 177);
            this.staACCESSCAT.Name = "staACCESSCAT";
            this.staACCESSCAT.Prefix = false;
            this.staACCESSCAT.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.ALWAYS_REQUIRED;
            this.staACCESSCAT.RowsetName = "SYSTMENULIST";
            this.staACCESSCAT.Size = new System.Drawing.Size(96, 16);
            this.staACCESSCAT.TabIndex = 6;
            this.staACCESSCAT.TabStop = false;
            this.staACCESSCAT.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // staLinkAPPOWNSYSTNAME
            // 
            this.staLinkAPPOWNSYSTNAME.BindVisible = true;
            this.staLinkAPPOWNSYSTNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("SYSTMENULIST", "APPOWNSYSTNAME");
            this.staLinkAPPOWNSYSTNAME.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.staLinkAPPOWNSYSTNAME.Location = new System.Drawing.Point(8, 31);
            this.staLinkAPPOWNSYSTNAME.Name = "staLinkAPPOWNSYSTNAME";
            this.staLinkAPPOWNSYSTNAME.RequiredMode = DalteRia.Toolkit.Window.FldLabel.RequiredModeE.ALWAYS_REQUIRED;
            this.staLinkAPPOWNSYSTNAME.Size = new System.Drawing.Size(66, 16);
            this.staLinkAPPOWNSYSTNAME.TabIndex = 0;
            this.staLinkAPPOWNSYSTNAME.TabStop = true;
            this.staLinkAPPOWNSYSTNAME.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnLinkClicked);
            // 
            // grpRUN
            // 
            this.grpRUN.Controls.Add(this.fldLabelMENU_MENU);
            this.grpRUN.Controls.Add(this.fldMENU_MENU);
            this.grpRUN.Controls.Add(this.fldMENU_PROG);
            this.grpRUN.Controls.Add(this.grpTYPE);
            this.grpRUN.Controls.Add(this.fldLabelMENU_PROG);
            this.grpRUN.Controls.Add(this.fldLabelMENU_SYSTEM);
            this.grpRUN.Controls.Add(this.fldLabelMENU_APPL);
            this.grpRUN.Controls.Add(this.fldMENU_APPL);
            this.grpRUN.Controls.Add(this.fldLabelPROTECPRGID);
            this.grpRUN.Controls.Add(this.fldMENU_SYSTEM);
            this.grpRUN.Controls.Add(this.fldPROTECPRGID);
            this.grpRUN.Location = new System.Drawing.Point(11, 233);
            this.grpRUN.Name = "grpRUN";
            this.grpRUN.Size = new System.Drawing.Size(598, 146);
            this.grpRUN.TabIndex = 10;
            this.grpRUN.TabStop = false;
            this.grpRUN.Text = "Execute";
            // 
            // fldLabelMENU_MENU
            // 
            this.fldLabelMENU_MENU.BindVisible = true;
            this.fldLabelMENU_MENU.FieldFullName = new DalteRia.Toolkit.FldFullName("SYSTMENULIST", "MENU_MENU");
            this.fldLabelMENU_MENU.Location = new System.Drawing.Point(329, 56);
            this.fldLabelMENU_MENU.Name = "fldLabelMENU_MENU";
            this.fldLabelMENU_MENU.Size = new System.Drawing.Size(121, 13);
            this.fldLabelMENU_MENU.TabIndex = 12;
            // 
            // fldMENU_MENU
            // 
            this.fldMENU_MENU.BindEnabled = true;
            this.fldMENU_MENU.BindVisible = true;
            this.fldMENU_MENU.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fldMENU_MENU.DropDownWidth = 350;
            this.fldMENU_MENU.FieldFullName = new DalteRia.Toolkit.FldFullName("SYSTMENULIST", "MENU_MENU");
            this.fldMENU_MENU.FormattingEnabled = true;
            this.fldMENU_MENU.Location = new System.Drawing.Point(332, 72);
            this.fldMENU_MENU.Name = "fldMENU_MENU";
            this.fldMENU_MENU.Size = new System.Drawing.Size(249, 21);
            this.fldMENU_MENU.TabIndex = 13;
            // 
            // fldMENU_PROG
            // 
            this.fldMENU_PROG.BindReadOnly = true;
            this.fldMENU_PROG.BindVisible = true;
            this.fldMENU_PROG.FieldFullName = new DalteRia.Toolkit.FldFullName("SYSTMENULIST", "MENU_PROG");
            this.fldMENU_PROG.Location = new System.Drawing.Point(332, 72);
            this.fldMENU_PROG.Name = "fldMENU_PROG";
            this.fldMENU_PROG.Size = new System.Drawing.Size(249, 20);
            this.fldMENU_PROG.TabIndex = 18;
            // 
            // grpTYPE
            // 
            this.grpTYPE.Controls.Add(this.fldMENU_ITEM_TYPE1);
            this.grpTYPE.Controls.Add(this.fldMENU_ITEM_TYPE2);
            this.grpTYPE.Controls.Add(this.fldMENU_ITEM_TYPE3);
            this.grpTYPE.Controls.Add(this.fldMENU_ITEM_TYPE4);
            this.grpTYPE.Location = new System.Drawing.Point(13, 26);
            this.grpTYPE.Name = "grpTYPE";
            this.grpTYPE.Size = new System.Drawing.Size(300, 105);
            this.grpTYPE.TabIndex = 0;
            this.grpTYPE.TabStop = false;
            this.grpTYPE.Text = "Type";
            // 
            // fldMENU_ITEM_TYPE1
            // 
            this.fldMENU_ITEM_TYPE1.AutoSize = true;
            this.fldMENU_ITEM_TYPE1.BindEnabled = true;
            this.fldMENU_ITEM_TYPE1.BindVisible = true;
            this.fldMENU_ITEM_TYPE1.ChoiceIndex = 0;
            this.fldMENU_ITEM_TYPE1.FieldFullName = new DalteRia.Toolkit.FldFullName("SYSTMENULIST", "MENU_ITEM_TYPE");
            this.fldMENU_ITEM_TYPE1.Location = new System.Drawing.Point(19, 22);
            this.fldMENU_ITEM_TYPE1.Margin = new System.Windows.Forms.Padding(0);
            this.fldMENU_ITEM_TYPE1.Name = "fldMENU_ITEM_TYPE1";
            this.fldMENU_ITEM_TYPE1.Size = new System.Drawing.Size(175, 17);
            this.fldMENU_ITEM_TYPE1.TabIndex = 0;
            this.fldMENU_ITEM_TYPE1.TabStop = true;
            this.fldMENU_ITEM_TYPE1.Text = "Enchaînement à un autre menu";
            this.fldMENU_ITEM_TYPE1.UseVisualStyleBackColor = true;
            // 
            // fldMENU_ITEM_TYPE2
            // 
            this.fldMENU_ITEM_TYPE2.AutoSize = true;
            this.fldMENU_ITEM_TYPE2.BindEnabled = true;
            this.fldMENU_ITEM_TYPE2.BindVisible = true;
            this.fldMENU_ITEM_TYPE2.ChoiceIndex = 1;
            this.fldMENU_ITEM_TYPE2.FieldFullName = new DalteRia.Toolkit.FldFullName("SYSTMENULIST", "MENU_ITEM_TYPE");
            this.fldMENU_ITEM_TYPE2.Location = new System.Drawing.Point(19, 39);
            this.fldMENU_ITEM_TYPE2.Margin = new System.Windows.Forms.Padding(0);
            this.fldMENU_ITEM_TYPE2.Name = "fldMENU_ITEM_TYPE2";
            this.fldMENU_ITEM_TYPE2.Size = new System.Drawing.Size(189, 17);
            this.fldMENU_ITEM_TYPE2.TabIndex = 1;
            this.fldMENU_ITEM_TYPE2.TabStop = true;
            this.fldMENU_ITEM_TYPE2.Text = "Programme sans fichier exécutable";
            this.fldMENU_ITEM_TYPE2.UseVisualStyleBackColor = true;
            // 
            // fldMENU_ITEM_TYPE3
            // 
            this.fldMENU_ITEM_TYPE3.AutoSize = true;
            this.fldMENU_ITEM_TYPE3.BindEnabled = true;
            this.fldMENU_ITEM_TYPE3.BindVisible = true;
            this.fldMENU_ITEM_TYPE3.ChoiceIndex = 2;
            this.fldMENU_ITEM_TYPE3.FieldFullName = new DalteRia.Toolkit.FldFullName("SYSTMENULIST", "MENU_ITEM_TYPE");
            this.fldMENU_ITEM_TYPE3.Location = new System.Drawing.Point(19, 56);
            this.fldMENU_ITEM_TYPE3.Margin = new System.Windows.Forms.Padding(0);
            this.fldMENU_ITEM_TYPE3.Name = "fldMENU_ITEM_TYPE3";
            this.fldMENU_ITEM_TYPE3.Size = new System.Drawing.Size(191, 17);
            this.fldMENU_ITEM_TYPE3.TabIndex = 2;
            this.fldMENU_ITEM_TYPE3.TabStop = true;
            this.fldMENU_ITEM_TYPE3.Text = "Programme avec fichier exécutable";
            this.fldMENU_ITEM_TYPE3.UseVisualStyleBackColor = true;
            // 
            // fldMENU_ITEM_TYPE4
            // 
            this.fldMENU_ITEM_TYPE4.AutoSize = true;
            this.fldMENU_ITEM_TYPE4.BindEnabled = true;
            this.fldMENU_ITEM_TYPE4.BindVisible = true;
            this.fldMENU_ITEM_TYPE4.ChoiceIndex = 3;
            this.fldMENU_ITEM_TYPE4.FieldFullName = new DalteRia.Toolkit.FldFullName("SYSTMENULIST", "MENU_ITEM_TYPE");
            this.fldMENU_ITEM_TYPE4.Location = new System.Drawing.Point(19, 73);
            this.fldMENU_ITEM_TYPE4.Margin = new System.Windows.Forms.Padding(0);
            this.fldMENU_ITEM_TYPE4.Name = "fldMENU_ITEM_TYPE4";
            this.fldMENU_ITEM_TYPE4.Size = new System.Drawing.Size(153, 17);
            this.fldMENU_ITEM_TYPE4.TabIndex = 3;
            this.fldMENU_ITEM_TYPE4.TabStop = true;
            this.fldMENU_ITEM_TYPE4.Text = "Ligne titre ou de séparation";
            this.fldMENU_ITEM_TYPE4.UseVisualStyleBackColor = true;
            // 
            // fldLabelMENU_PROG
            // 
            this.fldLabelMENU_PROG.BindVisible = true;
            this.fldLabelMENU_PROG.FieldFullName = new DalteRia.Toolkit.FldFullName("SYSTMENULIST", "MENU_PROG");
            this.fldLabelMENU_PROG.Location = new System.Drawing.Point(329, 56);
            this.fldLabelMENU_PROG.Name = "fldLabelMENU_PROG";
            this.fldLabelMENU_PROG.Size = new System.Drawing.Size(121, 13);
            this.fldLabelMENU_PROG.TabIndex = 16;
            // 
            // fldLabelMENU_SYSTEM
            // 
            this.fldLabelMENU_SYSTEM.BindVisible = true;
            this.fldLabelMENU_SYSTEM.FieldFullName = new DalteRia.Toolkit.FldFullName("SYSTMENULIST", "MENU_SYSTEM");
            this.fldLabelMENU_SYSTEM.Location = new System.Drawing.Point(329, 16);
            this.fldLabelMENU_SYSTEM.Name = "fldLabelMENU_SYSTEM";
            this.fldLabelMENU_SYSTEM.Size = new System.Drawing.Size(121, 13);
            this.fldLabelMENU_SYSTEM.TabIndex = 0;
            // 
            // fldLabelMENU_APPL
            // 
            this.fldLabelMENU_APPL.BindVisible = true;
            this.fldLabelMENU_APPL.FieldFullName = new DalteRia.Toolkit.FldFullName("SYSTMENULIST", "MENU_APPL");
            this.fldLabelMENU_APPL.Location = new System.Drawing.Point(329, 56);
            this.fldLabelMENU_APPL.Name = "fldLabelMENU_APPL";
            this.fldLabelMENU_APPL.Size = new System.Drawing.Size(121, 13);
            this.fldLabelMENU_APPL.TabIndex = 14;
            // 
            // fldMENU_APPL
            // 
            this.fldMENU_APPL.BindEnabled = true;
            this.fldMENU_APPL.BindVisible = true;
            this.fldMENU_APPL.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fldMENU_APPL.DropDownWidth = 350;
            this.fldMENU_APPL.FieldFullName = new DalteRia.Toolkit.FldFullName("SYSTMENULIST", "MENU_APPL");
            this.fldMENU_APPL.FormattingEnabled = true;
            this.fldMENU_APPL.Location = new System.Drawing.Point(332, 72);
            this.fldMENU_APPL.Name = "fldMENU_APPL";
            this.fldMENU_APPL.Size = new System.Drawing.Size(249, 21);
            this.fldMENU_APPL.TabIndex = 15;
            // 
            // fldLabelPROTECPRGID
            // 
            this.fldLabelPROTECPRGID.BindVisible = true;
            this.fldLabelPROTECPRGID.FieldFullName = new DalteRia.Toolkit.FldFullName("SYSTMENULIST", "PROTECPRGID");
            this.fldLabelPROTECPRGID.Location = new System.Drawing.Point(329, 96);
            this.fldLabelPROTECPRGID.Name = "fldLabelPROTECPRGID";
            this.fldLabelPROTECPRGID.Size = new System.Drawing.Size(252, 13);
            this.fldLabelPROTECPRGID.TabIndex = 5;
            // 
            // fldMENU_SYSTEM
            // 
            this.fldMENU_SYSTEM.BindEnabled = true;
            this.fldMENU_SYSTEM.BindVisible = true;
            this.fldMENU_SYSTEM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fldMENU_SYSTEM.DropDownWidth = 350;
            this.fldMENU_SYSTEM.FieldFullName = new DalteRia.Toolkit.FldFullName("SYSTMENULIST", "MENU_SYSTEM");
            this.fldMENU_SYSTEM.FormattingEnabled = true;
            this.fldMENU_SYSTEM.Location = new System.Drawing.Point(332, 32);
            this.fldMENU_SYSTEM.Name = "fldMENU_SYSTEM";
            this.fldMENU_SYSTEM.Size = new System.Drawing.Size(249, 21);
            this.fldMENU_SYSTEM.TabIndex = 1;
            // 
            // fldPROTECPRGID
            // 
            this.fldPROTECPRGID.BindEnabled = true;
            this.fldPROTECPRGID.BindVisible = true;
            this.fldPROTECPRGID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fldPROTECPRGID.DropDownWidth = 350;
            this.fldPROTECPRGID.FieldFullName = new DalteRia.Toolkit.FldFullName("SYSTMENULIST", "PROTECPRGID");
            this.fldPROTECPRGID.FormattingEnabled = true;
            this.fldPROTECPRGID.Location = new System.Drawing.Point(332, 112);
            this.fldPROTECPRGID.Name = "fldPROTECPRGID";
            this.fldPROTECPRGID.Size = new System.Drawing.Size(249, 21);
            this.fldPROTECPRGID.TabIndex = 6;
            // 
            // tabPageLang
            // 
            this.tabPageLang.AutoScroll = true;
            this.tabPageLang.Controls.Add(this.staLinkMENUDESC);
            this.tabPageLang.Controls.Add(this.fldLANGLIST);
            this.tabPageLang.Controls.Add(this.nodeSYSTMENULISTTXT);
            this.tabPageLang.Controls.Add(this.staLANGUE);
            this.tabPageLang.Controls.Add(this.fldMENUDESC);
            this.tabPageLang.ImageIndex = 2;
            this.tabPageLang.Location = new System.Drawing.Point(4, 23);
            this.tabPageLang.Name = "tabPageLang";
            this.tabPageLang.Size = new System.Drawing.Size(632, 556);
            this.tabPageLang.TabIndex = 2;
            this.tabPageLang.Text = "Langue";
            // 
            // staLinkMENUDESC
            // 
            this.staLinkMENUDESC.BindVisible = true;
            this.staLinkMENUDESC.FieldFullName = new DalteRia.Toolkit.FldFullName("SYSTMENULISTTXT", "MENUDESC");
            this.staLinkMENUDESC.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.staLinkMENUDESC.Location = new System.Drawing.Point(8, 124);
            this.staLinkMENUDESC.Name = "staLinkMENUDESC";
            this.staLinkMENUDESC.RequiredMode = DalteRia.Toolkit.Window.FldLabel.RequiredModeE.ALWAYS_REQUIRED;
            this.staLinkMENUDESC.Size = new System.Drawing.Size(95, 34);
            this.staLinkMENUDESC.TabIndex = 3;
            this.staLinkMENUDESC.TabStop = true;
            this.staLinkMENUDESC.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnLinkClicked);
            // 
            // fldLANGLIST
            // 
            this.fldLANGLIST.BackColor = System.Drawing.SystemColors.Window;
            this.fldLANGLIST.ControlType = DalteRia.CtlType.SINGLE_LINE_EDIT;
            this.fldLANGLIST.DropDownWidth = 172;
            this.fldLANGLIST.FieldName = "DEFINEDLANGLIST";
            this.fldLANGLIST.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.fldLANGLIST.Location = new System.Drawing.Point(109, 32);
            this.fldLANGLIST.Name = "fldLANGLIST";
            this.fldLANGLIST.RowsetName = "SYSTMENULIST";
            this.fldLANGLIST.Size = new System.Drawing.Size(172, 88);
            this.fldLANGLIST.TabIndex = 2;
            // 
            // nodeSYSTMENULISTTXT
            // 
            this.nodeSYSTMENULISTTXT.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.nodeSYSTMENULISTTXT.Location = new System.Drawing.Point(0, 0);
            this.nodeSYSTMENULISTTXT.Name = "nodeSYSTMENULISTTXT";
            this.nodeSYSTMENULISTTXT.Size = new System.Drawing.Size(632, 138);
            this.nodeSYSTMENULISTTXT.TabIndex = 0;
            // 
            // staLANGUE
            // 
            this.staLANGUE.AtomType = DalteRia.AtomType.UNDEFINED;
            this.staLANGUE.ControlType = DalteRia.CtlType.StaticText;
            this.staLANGUE.FieldName = "DEFINEDLANGLIST";
            this.staLANGUE.Location = new System.Drawing.Point(8, 32);
            this.staLANGUE.Name = "staLANGUE";
            this.staLANGUE.Prefix = false;
            this.staLANGUE.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.ALWAYS_REQUIRED;
            this.staLANGUE.RowsetName = "SYSTMENULIST";
            this.staLANGUE.Size = new System.Drawing.Size(62, 16);
            this.staLANGUE.TabIndex = 1;
            this.staLANGUE.TabStop = false;
            this.staLANGUE.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // fldMENUDESC
            // 
            this.fldMENUDESC.AutoHScroll = false;
            this.fldMENUDESC.BackColor = System.Drawing.SystemColors.Window;
            this.fldMENUDESC.DropDownWidth = 508;
            this.fldMENUDESC.FieldName = "MENUDESC";
            this.fldMENUDESC.HideSelection = false;
            this.fldMENUDESC.Location = new System.Drawing.Point(109, 120);
            this.fldMENUDESC.Name = "fldMENUDESC";
            this.fldMENUDESC.RowsetName = "SYSTMENULISTTXT";
            this.fldMENUDESC.Size = new System.Drawing.Size(508, 24);
            this.fldMENUDESC.TabIndex = 4;
            // 
            // tabPageNotes
            // 
            this.tabPageNotes.Controls.Add(this.fldMENUNOTES);
            this.tabPageNotes.ImageIndex = 1;
            this.tabPageNotes.Location = new System.Drawing.Point(4, 23);
            this.tabPageNotes.Name = "tabPageNotes";
            this.tabPageNotes.Size = new System.Drawing.Size(632, 556);
            this.tabPageNotes.TabIndex = 3;
            this.tabPageNotes.Text = "Notes";
            // 
            // fldMENUNOTES
            // 
            this.fldMENUNOTES.AutoHScroll = false;
            this.fldMENUNOTES.AutoVScroll = true;
            this.fldMENUNOTES.BackColor = System.Drawing.SystemColors.Window;
            this.fldMENUNOTES.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fldMENUNOTES.DropDownWidth = 501;
            this.fldMENUNOTES.FieldName = "MENUNOTES";
            this.fldMENUNOTES.Location = new System.Drawing.Point(0, 0);
            this.fldMENUNOTES.Multiline = true;
            this.fldMENUNOTES.Name = "fldMENUNOTES";
            this.fldMENUNOTES.RowsetName = "SYSTMENULIST";
            this.fldMENUNOTES.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.fldMENUNOTES.Size = new System.Drawing.Size(632, 556);
            this.fldMENUNOTES.TabIndex = 0;
            // 
            // indicatorFldModNotes
            // 
            this.indicatorFldModNotes.BindedControl = this.tabPageNotes;
            this.indicatorFldModNotes.FieldFullName = new DalteRia.Toolkit.FldFullName("","");
            // 
            // frmRepEditorChildChaining
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(640, 607);
            this.Name = "frmRepEditorChildChaining";
            this.Text = "";
            this.panelMain.ResumeLayout(false);
            this.panelMain.PerformLayout();
            this.tabControlRowsetTree.ResumeLayout(false);
            this.tabPageDef.ResumeLayout(false);
            this.grpOWNER.ResumeLayout(false);
            this.grpRUN.ResumeLayout(false);
            this.grpRUN.PerformLayout();
            this.grpTYPE.ResumeLayout(false);
            this.grpTYPE.PerformLayout();
            this.tabPageLang.ResumeLayout(false);
            this.tabPageLang.PerformLayout();
            this.tabPageNotes.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		#endregion

    }
}
