/*
 * Provides the editor page for one repository column, whose field controls are bound to the
 * SYSTCOL rowset. The base editor builds the row tree, and the constructor casts it to RepColumn.
 * InitV wires the toolbar. PostInitV adds a move-to entry to the Tools bar menu and the context
 * menu and registers its command; Dispose removes the Tools entry and the command again.
 * AfterOpenV, SetReadOnlyState and ChangeFieldProtectionv decide which fields, links and rowset
 * rights are usable, based on the column type and whether the rowset has lines. OnFldAfterValidAns
 * checks size, decimals, type and name after each field validation, and BeforeSaveB and
 * ModChgLastModifDateB run before a save completes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using DevComponents.DotNetBar;

using DalteRia.Framework.Window;
using DalteRia.Framework.Window.Ext;
using DalteRia.Toolkit;
using DalteRia.Toolkit.Window;
using DalteRia.Toolkit.Window.Ext;
using DalteRia.UDA;

namespace misavia
{
    /// <summary>
    /// Summary description for frmRepEditorChildColumn.
    /// </summary>
    public sealed class frmRepEditorChildColumn : frmRepEditorChild
    {
        #region field

        /// <summary>
        /// One key serves as the bar item name, the command-holder key and the translator lookup.
        /// Dispose removes both the item and the command by this same key, so all of these uses
        /// must stay identical.
        /// </summary>
        const string CMD_MOVE_TO  = "miMoveTo";

        /// <summary>
        /// Typed view of the base RowsetTree, set in the full constructor. Every handler reads
        /// column data through its rsColumn.
        /// </summary>
        private RepColumn m_column;
        private DalteRia.DalteRiaField fldCOLDESC;
        private DalteRia.DalteRiaField fldCOLVERSION;
        private DalteRia.DalteRiaStat staCOLVERSION;
        private DalteRia.DalteRiaField fldCOLAUTHOR;
        private DalteRia.DalteRiaStat staCOLAUTHOR;
        private DalteRia.DalteRiaField fldCOLSYNONYM;
        private DalteRia.DalteRiaStat staCOLSYNONYM;
        private DalteRia.DalteRiaField fldCOLTYPE;
        private DalteRia.DalteRiaStat staCOLTYPE;
        private DalteRia.DalteRiaField fldCOLFULLNAME;
        private DalteRia.DalteRiaStat staCOLFULLNAME;
        private DalteRia.DalteRiaField fldCOLNAMECASE;
        private DalteRia.DalteRiaStat staCOLNAMECASE;
        private DalteRia.DalteRiaField fldSECTFULLPATH;
        private DalteRia.Toolkit.Window.FldLinkLabel staLinkSECTFULLPATH;
        private DalteRia.DalteRiaField fldAPPSYSTNAME;
        private DalteRia.Toolkit.Window.FldLinkLabel staLinkAPPSYSTNAME;
        private DalteRia.DalteRiaField fldCOLMAXSIZE;
        private DalteRia.DalteRiaStat staCOLMAXSIZE;
        private DalteRia.DalteRiaField fldCOLNUMDEC;
        private DalteRia.DalteRiaStat staCOLNUMDEC;
        private DalteRia.DalteRiaField fldCOLCREATION;
        private DalteRia.DalteRiaStat staCOLCREATION;
        private DalteRia.DalteRiaField fldCOLMODIF;
        private DalteRia.DalteRiaStat staCOLMODIF;
        private DalteRia.Framework.Window.RowsetTreeDefNodeToolbar tbSystem;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.TabControl tabColumn;
        private System.Windows.Forms.TabPage tabPageDef;
        private System.Windows.Forms.TabPage tabPageNotes;
        private System.Windows.Forms.GroupBox grpSize;
        private DalteRia.Toolkit.Window.IndicatorFieldFilled indicatorFldModNotes;
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Constructors and Destructor

        /// <summary>
        /// Builds only the controls. It leaves m_column unset and hands no buttons to the system
        /// toolbar.
        /// </summary>
        public frmRepEditorChildColumn()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Passes the object kind "COLUMN", the column child type and the translation key to the
        /// base, which builds the row tree used below.
        /// </summary>
        public frmRepEditorChildColumn(DalteRia.Application app,
                                             frmBaseSBEditor repEditor, 
                                             ISelectionBufferUI selectionBufferUI,
                                             DalteRia.UDA.frmUserDefAttr frmUserDefAttr,
                                             DalteRia.Rowset rsSelectionBuffer
                                            ) : base (app, 
                                                      repEditor, 
                                                      selectionBufferUI,
                                                      frmUserDefAttr,
                                                      rsSelectionBuffer, 
                                                      "COLUMN", 
                                                      RepEditorChildTypeE.RE_COLUMN,
                                                      "txtfrmRepColumn")
        {
           //
           // Required for Windows Form Designer support
           //
            InitializeComponent();
            // The cast needs the base to have produced a RepColumn; any other tree type throws
            // InvalidCastException here.
            m_column = (RepColumn)RowsetTree;
            // Must follow InitializeComponent, because tbSystem is created there.
            InitSystemToolbarv(tbSystem.Buttons);
        }

        protected override void Dispose(bool bDisposing)
        {
            if (bDisposing)
            {
                // The repository editor reference can be absent, for example after the
                // parameterless constructor, so menu cleanup is skipped then.
                if (m_repEditor != null)
                {
                    Bar miainBar        = m_repEditor.MainBar.Bars["mnuMain"];
                    ButtonItem miTools  = (ButtonItem) miainBar.Items["miTools"];
                    // Undoes the Tools entry added in PostInitV and then the command registration,
                    // both found by CMD_MOVE_TO.
                    miTools.SubItems.Remove(frmRepEditorChildColumn.CMD_MOVE_TO);
                    m_repEditor.m_cmdHolder.RemoveCmd(frmRepEditorChildColumn.CMD_MOVE_TO);
                }
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // Runs after this form's own cleanup, so the base is disposed last.
            base.Dispose(bDisposing);
        }
        #endregion Constructors and Destructor

        #region Properties
        /// <summary>
        /// Upper-cased form of the case-sensitive name, handed to the move dialog; for example
        /// "CustId" becomes "CUSTID".
        /// </summary>
        string ColumnName   
        { 
            get {return m_column.rsColumn.ColumnNameCase.ToUpper();}
        }
        #endregion Properties

        #region Public Functions

        // called when Database/Style/Rule in section is being modified
        public override bool AskForPrimaryKeyB (DalteRia.Rowset rs)
        {
            // Shows a modal dialog owned by the repository editor. The using block disposes it,
            // and the result is true only when the user closes it with OK.
            frmRepEditorChildColumnPK dlg;
            bool      b = false;
            using (dlg = new frmRepEditorChildColumnPK(rs))
            {
                b = (dlg.ShowDialog(m_repEditor) == DialogResult.OK);
            }
            return b;
        }


        public override void InitV()
        {
            // The base initialisation runs before the toolbar receives its handler below.
            base.InitV();
            tbSystem.RowsetTreeDefNodeHandler   = RowsetTreeDefFramework; // must called before using tbSystem !!
        }

        public override void PostInitV()
        {
            // Base setup runs first. The menu lookups below then use the string keys "mnuMain",
            // "miFile" and "miTools", and a cast throws if an item is not a ButtonItem.
            base.PostInitV();
        
            ContextMenu cm      = m_repEditor.BaseContextMenu;
            Bar mainBar         = m_repEditor.MainBar.Bars["mnuMain"];
            ButtonItem miFile   = (ButtonItem) mainBar.Items ["miFile"];
            ButtonItem miTools  = (ButtonItem) mainBar.Items ["miTools"];

            ButtonItem miNew    = (ButtonItem) miFile.SubItems["ItemNew"];
            ButtonItem miDelete = (ButtonItem) miFile.SubItems["ItemDel"];
            
            // The caption comes from the translator's "Text" entry for the command key.
            ButtonItem miMoveTo     = new ButtonItem(CMD_MOVE_TO,  this.m_txtTranslator.GetItemText(CMD_MOVE_TO    , "Text"));

            // AddRange is used with a single item for the Tools menu.
            miTools.SubItems.AddRange(new BaseItem [] {miMoveTo});


            //Context Menu
            MenuItem miCmSep        = new MenuItem("-");
            // The context entry copies the caption of the bar item, so both show the same
            // translated text.
            MenuItem miCmMoveTo      = new MenuItem(miMoveTo    .Text);
            cm.MenuItems.AddRange(new MenuItem [] {miCmSep,miCmMoveTo});

            // Command
            m_repEditor.m_cmdHolder.AddCmd(CMD_MOVE_TO  , new CmdHolder.OnCommand(CmdMoveTo   ), CmdHolder.CmdStateE.CMDST_CHECKED | CmdHolder.CmdStateE.CMDST_ENABLED);
            // Both the bar item and the context item are passed to the command holder under
            // CMD_MOVE_TO, after the command itself is registered as checked and enabled.
            m_repEditor.m_cmdHolder.AddTrigger(null, CMD_MOVE_TO, new object [] {miMoveTo, miCmMoveTo});
        }


        // AfterOpen
        public override void AfterOpenV (OpenItemModeE eMode)
        {
            RCColumn rsColumn;
            switch (eMode)
            {
                // For a copy, the case-sensitive name is taken from the selection buffer's
                // COLNAMECASE field rather than from the copied row.
                case DalteRia.Framework.Window.OpenItemModeE.OPENOBJMODE_NEW_COPY:
                case DalteRia.Framework.Window.OpenItemModeE.OPENOBJMODE_COPY:
                    DalteRia.FieldDef fldSB     = SelectionBufferRowset.RowsetDef.FieldDefs["COLNAMECASE"];
                    fldCOLNAMECASE.FieldDef.Value    = fldSB.Value;
                    break;
                case DalteRia.Framework.Window.OpenItemModeE.OPENOBJMODE_OPEN:
                    // On a plain open, the case-sensitive name is made consistent with COLNAME
                    // through SCUtil.EnsureCaseSensitiveName.
                    rsColumn = m_column.rsColumn;
                    SCUtil.EnsureCaseSensitiveName(rsColumn.fldCOLNAMECASE, rsColumn.fldCOLNAME);
                    break;
            }

            // Enable links in DEF screen
            bool bLines= m_column.rsColumn.LineCount != 0;
            // The system and section links stay disabled while the column rowset has no lines.
            SCUtil.EnableControl(bLines, this.staLinkAPPSYSTNAME, this.staLinkSECTFULLPATH);

            // Passing false updates only selectability and tab stops, so field values loaded from
            // storage are kept.
            ChangeFieldProtectionv(false);                          // Do not change value

            // The base runs last, after names and protection have been settled.
            base.AfterOpenV(eMode);
        }

        protected override void SetReadOnlyState(bool bEnabled)
        {
            base.SetReadOnlyState(bEnabled);
            // Editing stays on only if the caller asks for it and the rowset has at least one
            // line. For example, a request to enable with LineCount 0 turns off update, insert and
            // delete rights and disables the links.
            bEnabled = (bEnabled) && m_column.rsColumn.LineCount != 0;

            sdAllow myAllow = bEnabled ? sdAllow.sdALLOW_Yes : sdAllow.sdALLOW_No;                      
            RowsetTreeDefFramework.AllowUpdate = myAllow;
            RowsetTreeDefFramework.AllowInsert = myAllow;
            RowsetTreeDefFramework.AllowDelete = myAllow;

            SCUtil.EnableControl(bEnabled, this.staLinkAPPSYSTNAME, this.staLinkSECTFULLPATH);

            // When editing is off, the framework node's rowset definitions are excluded from the
            // editor field configuration; when it is on, they are included again.
            this.EditorFieldConfiguration.IgnoreRowsetDefs(!bEnabled, RowsetTreeDefFramework.RowsetTreeDefNode.RowsetDef);
        }
        
        public override bool  BeforeSaveB()
        {
            bool isOK;
            // A row marked deleted only needs the delete checks. Any other state gets its name
            // normalised before the save checks, so validation sees the final COLNAMECASE.
            DalteRia.LineState ls = m_column.rsColumn.LineState;
            if (ls == DalteRia.LineState.LS_DELETED)
            {
                isOK = m_column.ValidateBeforeDelete();
            }
            else
            {
                SCUtil.EnsureCaseSensitiveName(m_column.rsColumn.fldCOLNAMECASE, m_column.rsColumn.fldCOLNAME);
                isOK = m_column.ValidateBeforeSave();
            }
            return isOK;
        }

        // Change Last Modif Date in REP - only if there is no error
        public override bool ModChgLastModifDateB()
        {
            // The REP-wide modification date is pushed to modules using this column, looked up by
            // the owning system name, only if the base step succeeded.
            bool isOk = base.ModChgLastModifDateB();
            if (isOk == true)
            {
                isOk = ModChgLastModifDateEx(fldAPPSYSTNAME.FieldDef.Value, "GetModulesUsingColumn");
            }
            return isOk;
        }
        #endregion Public Functions

        #region Event Handlers

        /// <summary>
        /// Dispatches on the field that just passed validation; only one branch runs per event.
        /// </summary>
        protected override void OnFldAfterValidAns(object sender,DalteRia.FieldEventArgs e)
        {
            System.String strError;
            int             nVal;
            RepColumn.ColTypeE  eVal;
            // Varchar
            // Width
            if (e.FieldDef == this.fldCOLMAXSIZE.FieldDef)
            {
                nVal         = SCUtil.ConvertToInt(this.fldCOLMAXSIZE.FieldDef.Value);
                eVal         = (RepColumn.ColTypeE) SCUtil.ConvertToInt(this.fldCOLTYPE.FieldDef.Value);
                // Max size 0 is rejected only for sized types. For example, type CT_VAR_STRING
                // with size 0 logs an error, returns focus to the size field and sets NO_GO plus
                // NO_UPDATE.
                if ((nVal == 0) && (eVal == RepColumn.ColTypeE.CT_VAR_STRING || eVal == RepColumn.ColTypeE.CT_DECIMAL || eVal == RepColumn.ColTypeE.CT_OBJECT || eVal == RepColumn.ColTypeE.CT_FIX_STRING))
                {
                    strError = m_app.GetAtomText("BAD_COL_MAX_SIZE", DalteRia.AtomType.ATOMTYPE_MSG);
                    m_app.Errors.Add(0, DalteRia.ErrorLevel.errLEV_ERROR, strError, this.fldCOLMAXSIZE.Name, DalteRia.ObjType.OBJT_FIELD, e.FieldDef);
                    fldCOLMAXSIZE.Select();
                    e.EventState = DalteRia.EventState.PEVTST_NO_GO | DalteRia.EventState.PEVTST_NO_UPDATE;
                }
            }
            // Decimal
            else if (e.FieldDef == this.fldCOLNUMDEC.FieldDef)
            {
                nVal         = SCUtil.ConvertToInt(this.fldCOLNUMDEC.FieldDef.Value);
                eVal         = (RepColumn.ColTypeE) SCUtil.ConvertToInt(this.fldCOLTYPE.FieldDef.Value);
                // For a decimal column, an empty decimal count is filled with "0". Other types
                // leave the value as typed.
                if (this.fldCOLNUMDEC.FieldDef.IsNull && (eVal == RepColumn.ColTypeE.CT_DECIMAL))
                {
                    this.fldCOLNUMDEC.FieldDef.SetValue("0");
                }
            }
            // Type
            else if (e.FieldDef == this.fldCOLTYPE.FieldDef)
            {
                eVal         = (RepColumn.ColTypeE) SCUtil.ConvertToInt(this.fldCOLTYPE.FieldDef.Value);
                // Types without a size clear both size and decimals. The three string types clear
                // decimals and mark size invalid so its own check runs again. Decimal keeps both
                // values.
                switch (eVal)
                {
                    case RepColumn.ColTypeE.CT_DATE_TIME:    // Date & Time
                    case RepColumn.ColTypeE.CT_INTEGER_16:   // Integer
                    case RepColumn.ColTypeE.CT_INTEGER_32:   // Long Integer
                    case RepColumn.ColTypeE.CT_FLOAT:        // Real
                    case RepColumn.ColTypeE.CT_DATE:         // Date
                    case RepColumn.ColTypeE.CT_TIME:         
                    case RepColumn.ColTypeE.CT_BOOL:         // Boolean
                        this.fldCOLMAXSIZE.FieldDef.SetValue("");
                        this.fldCOLNUMDEC.FieldDef.SetValue("");
                        break;
                    case RepColumn.ColTypeE.CT_VAR_STRING:   // Varchar
                    case RepColumn.ColTypeE.CT_OBJECT:       // Blob (long text)
                    case RepColumn.ColTypeE.CT_FIX_STRING:   // Text (fixed)
                        this.fldCOLMAXSIZE.FieldDef.IsValid = false;// Force ANS to fire (weird !)
                        this.fldCOLNUMDEC.FieldDef.SetValue("");
                        break;
                    case RepColumn.ColTypeE.CT_DECIMAL:      // Decimal
                        break;
                }
            }
            // Name
            else if (e.FieldDef == this.fldCOLNAMECASE.FieldDef)
            {
                // A name longer than 16 characters after trimming adds only a warning and does not
                // block the change.
                if (e.FieldDef.Value.Trim().Length > 16)
                {
                    strError = m_app.GetAtomText("WARNING_COL_SIZE", DalteRia.AtomType.ATOMTYPE_MSG);
                    m_app.Errors.Add(0, DalteRia.ErrorLevel.errLEV_WARNING, strError,  e.FieldDef.Name, DalteRia.ObjType.OBJT_FIELD, e.FieldDef);  
                }
            }

            // Go to parent event ONLY IF we have no errors
            if (e.EventState != (DalteRia.EventState.PEVTST_NO_UPDATE | DalteRia.EventState.PEVTST_NO_GO))
            {
                // The base handler is skipped only when the state equals exactly the NO_UPDATE and
                // NO_GO combination set by the size check above.
                base.OnFldAfterValidAns (sender,e);
            }
            return;
        }

        // with force, the fonctionn is call after SetFocus
        // WARNING : Setvalue must be called afterwars : exemple able to evaluate Is null
        private void ChangeFieldProtectionv (bool bSetValue)
        {
            // Both flags default to true, so a type value outside the switch leaves size and
            // decimals open. bDesigner is true when updates are not allowed, and then field
            // selectability is not touched.
            bool bMAXSIZE       = true;
            bool bNUMDEC        = true;
            bool bDesigner      = this.RowsetTreeDefFramework.AllowUpdate == sdAllow.sdALLOW_No;
            // 0 means there is no current line or the current line is deleted; in that case the
            // method changes nothing.
            int nCurrentState   = (m_column.rsColumn.CurrentLine <0 ) || (m_column.rsColumn.LineState == DalteRia.LineState.LS_DELETED) ? 0 : 1;

            if (nCurrentState > 0)
            {
                switch ((RepColumn.ColTypeE)SCUtil.ConvertToInt(fldCOLTYPE.FieldDef.Value))
                {
                    case RepColumn.ColTypeE.CT_DATE_TIME:    // Date & Time
                    case RepColumn.ColTypeE.CT_INTEGER_16:   // Integer
                    case RepColumn.ColTypeE.CT_INTEGER_32:   // Long Integer
                    case RepColumn.ColTypeE.CT_FLOAT:        // Real
                    case RepColumn.ColTypeE.CT_DATE:         // Date
                    case RepColumn.ColTypeE.CT_TIME:       
                    case RepColumn.ColTypeE.CT_BOOL:         // Boolean
                        bMAXSIZE = false;
                        bNUMDEC  = false;
                        break;
                    case RepColumn.ColTypeE.CT_VAR_STRING:   // Varchar
                    case RepColumn.ColTypeE.CT_OBJECT:       // Blob (long text)
                    case RepColumn.ColTypeE.CT_FIX_STRING:   // Text (fixed)
                        bMAXSIZE = true;
                        bNUMDEC  = false;
                        break;
                    case RepColumn.ColTypeE.CT_DECIMAL:      // Decimal
                        bMAXSIZE = true;
                        bNUMDEC  = true;
                        break;
                }

                // Varchar
                if (bMAXSIZE == false &&  bSetValue == true)
                {
                    fldCOLMAXSIZE.FieldDef.SetValue("");
                }
                if (bDesigner == false)
                {
                    fldCOLMAXSIZE.FieldDef.IsSelectable = bMAXSIZE;
                    fldCOLMAXSIZE.TabStop = bMAXSIZE;
                    // Applied after each change in selectability for that field.
                    RowsetTreeDefFramework.SetOriginalFieldProtection("COLMAXSIZE");
                }
                // Number Decimal
                if (bSetValue == true)
                {
                    // When the type uses decimals, the count is reset to "0" instead of left
                    // empty.
                    if (bNUMDEC == false)
                    {
                        fldCOLNUMDEC.FieldDef.SetValue("");
                    }
                    else
                    {
                        // Empty forbidden when Decimal
                        fldCOLNUMDEC.FieldDef.SetValue("0");
                    }
                }
                if (bDesigner == false)
                {
                    fldCOLNUMDEC.FieldDef.IsSelectable = bNUMDEC;
                    fldCOLNUMDEC.TabStop = bNUMDEC;
                    RowsetTreeDefFramework.SetOriginalFieldProtection("COLNUMDEC");
                }
            }
        }

        #region OnLinkClicked
        /// <summary>
        /// Routes by the FieldName of the clicked label. Clicks from any other sender type, or from
        /// an unlisted field name, are ignored.
        /// </summary>
        private void OnLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            FldLinkLabel flb = sender as FldLinkLabel;
            if (flb != null)
            {
                switch (flb.FieldName)
                {
                    case "APPSYSTNAME" :
                        frmSingleRepEditor.ShowSystemDialog(m_repEditor, m_repEditor, fldAPPSYSTNAME.FieldDef.Value);
                        break;
                    case "SECTFULLPATH" :
                        // The section dialog needs the system name as well as the section path to
                        // locate the section.
                        frmSingleRepEditor.ShowSectionDialog(m_repEditor, m_repEditor, fldAPPSYSTNAME.FieldDef.Value, fldSECTFULLPATH.FieldDef.Value);
                        break;
                    case "COLDESC" :
                        fldCOLDESC.FieldDef.PopupMemoEditor();
                        break;
                }
            }
        }
        #endregion

        #region OnColTypeSelectedIndexChanged
        private void OnColTypeSelectedIndexChanged(object sender, System.EventArgs e)
        {
            // True here makes a type change also reset size and decimal values, unlike the calls
            // made from open and delete.
            ChangeFieldProtectionv(true);
        }
        #endregion
        #endregion

        #region Protected

        protected override void OnAfterExecuteCmd(object sender, RowsetTreeDefNodeHandler.ExecuteCmdEventArgs e)
        {
            base.OnAfterExecuteCmd (sender, e);
            // Protection is recomputed after a toolbar delete. If the current line is now gone or
            // deleted, ChangeFieldProtectionv returns without changes.
            if (e.Cmd == sdToolbarCmd.TB_DEL)
            {
                ChangeFieldProtectionv(false);
            }
        }
        #endregion Protected
        #region Menu

        private  void CmdMoveTo()
        {
            // Moving is offered only when the framework reports no unsaved changes; otherwise the
            // user is told to save first.
            if (RowsetTreeDefFramework.IsDirtyB() == false)
            {
                using (frmMoveTo dlg = new frmMoveTo (m_app, SCUtil.ComponentTypeE.CT_Column, ColumnName, fldAPPSYSTNAME.FieldDef.Value, fldSECTFULLPATH.FieldDef.Value, StudioSecurity, RepositoryEditor.ConfigHelper))
                {
                    if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        // The editor is refreshed only when the dialog returns OK.
                        m_repEditor.FormRefresh();
                    }
                }
            }
            else
            {
                MessageBox.Show(m_app.GetAtomText("txtSaveBeforeMoveObject", DalteRia.AtomType.ATOMTYPE_TEXT),
                                m_app.GetAtomText("txtPrgTitle"            , DalteRia.AtomType.ATOMTYPE_TEXT));
            }
        }


        // new forms
        protected override void CmdCopyFrom()
        {
            // Opened modeless and owned by the repository editor, so the editor continues to
            // accept input.
            CopyFromForm = new frmRepEditorCopyFromColumn(m_app, this);
            m_repEditor.AddOwnedForm(CopyFromForm);
            CopyFromForm.Show();
        }

        protected override void CmdOpenInNewWindow()
        {
            RCColumn rsColumn  = m_column.rsColumn;
            // The separate editor is located by system, section and stored COLNAME, not by the
            // case-sensitive name.
            frmSingleRepEditor.ShowColumnDialog(m_repEditor, m_repEditor, rsColumn.fldAPPSYSTNAME.Value, rsColumn.fldSECTFULLPATH.Value,
                rsColumn.fldCOLNAME.Value, true, false);
        }
        #endregion Menu
        #region Windows Form Designer generated code
        /// <summary>
        /// Designer-generated layout that binds each field and label to SYSTCOL by field name. It
        /// hooks the type combo's SelectedIndexChanged to OnColTypeSelectedIndexChanged and both
        /// link labels to OnLinkClicked, and ties the notes indicator to the Notes tab and the
        /// COLDESC field.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRepEditorChildColumn));
            this.fldCOLDESC = new DalteRia.DalteRiaField();
            this.fldCOLVERSION = new DalteRia.DalteRiaField();
            this.staCOLVERSION = new DalteRia.DalteRiaStat();
            this.fldCOLAUTHOR = new DalteRia.DalteRiaField();
            this.staCOLAUTHOR = new DalteRia.DalteRiaStat();
            this.fldCOLSYNONYM = new DalteRia.DalteRiaField();
            this.staCOLSYNONYM = new DalteRia.DalteRiaStat();
            this.fldCOLTYPE = new DalteRia.DalteRiaField();
            this.staCOLTYPE = new DalteRia.DalteRiaStat();
            this.fldCOLFULLNAME = new DalteRia.DalteRiaField();
            this.staCOLFULLNAME = new DalteRia.DalteRiaStat();
            this.fldCOLNAMECASE = new DalteRia.DalteRiaField();
            this.staCOLNAMECASE = new DalteRia.DalteRiaStat();
            this.fldSECTFULLPATH = new DalteRia.DalteRiaField();
            this.fldAPPSYSTNAME = new DalteRia.DalteRiaField();
            this.tbSystem = new DalteRia.Framework.Window.RowsetTreeDefNodeToolbar();
            this.grpSize = new System.Windows.Forms.GroupBox();
            this.fldCOLNUMDEC = new DalteRia.DalteRiaField();
            this.staCOLNUMDEC = new DalteRia.DalteRiaStat();
            this.fldCOLMAXSIZE = new DalteRia.DalteRiaField();
            this.staCOLMAXSIZE = new DalteRia.DalteRiaStat();
            this.fldCOLMODIF = new DalteRia.DalteRiaField();
            this.staCOLMODIF = new DalteRia.DalteRiaStat();
            this.fldCOLCREATION = new DalteRia.DalteRiaField();
            this.staCOLCREATION = new DalteRia.DalteRiaStat();
            this.staLinkAPPSYSTNAME = new DalteRia.Toolkit.Window.FldLinkLabel();
            this.staLinkSECTFULLPATH = new DalteRia.Toolkit.Window.FldLinkLabel();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.tabColumn = new System.Windows.Forms.TabControl();
            this.tabPageDef = new System.Windows.Forms.TabPage();
            this.tabPageNotes = new System.Windows.Forms.TabPage();
            this.indicatorFldModNotes = new DalteRia.Toolkit.Window.IndicatorFieldFilled(this.components);
            this.panelMain.SuspendLayout();
            this.grpSize.SuspendLayout();
            this.tabColumn.SuspendLayout();
            this.tabPageDef.SuspendLayout();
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
            this.panelMain.Controls.Add(this.tabColumn);
            this.panelMain.Controls.Add(this.tbSystem);
            this.panelMain.Size = new System.Drawing.Size(624, 614);
            // 
            // fldCOLDESC
            // 
            this.fldCOLDESC.AutoHScroll = false;
            this.fldCOLDESC.AutoVScroll = true;
            this.fldCOLDESC.BackColor = System.Drawing.SystemColors.Window;
            this.fldCOLDESC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fldCOLDESC.DropDownWidth = 500;
            this.fldCOLDESC.FieldName = "COLDESC";
            this.fldCOLDESC.Location = new System.Drawing.Point(0, 0);
            this.fldCOLDESC.Multiline = true;
            this.fldCOLDESC.Name = "fldCOLDESC";
            this.fldCOLDESC.RowsetName = "SYSTCOL";
            this.fldCOLDESC.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.fldCOLDESC.Size = new System.Drawing.Size(616, 564);
            this.fldCOLDESC.TabIndex = 9;
            // 
            // fldCOLVERSION
            // 
            this.fldCOLVERSION.BackColor = System.Drawing.SystemColors.Window;
            this.fldCOLVERSION.DropDownWidth = 77;
            this.fldCOLVERSION.FieldName = "COLVERSION";
            this.fldCOLVERSION.Location = new System.Drawing.Point(109, 235);
            this.fldCOLVERSION.Name = "fldCOLVERSION";
            this.fldCOLVERSION.RowsetName = "SYSTCOL";
            this.fldCOLVERSION.Size = new System.Drawing.Size(77, 22);
            this.fldCOLVERSION.TabIndex = 8;
            // 
            // staCOLVERSION
            // 
            this.staCOLVERSION.AtomType = DalteRia.AtomType.ATOMTYPE_FIELD;
            this.staCOLVERSION.ControlType = DalteRia.CtlType.CTRLTYPE_EDIT;
            this.staCOLVERSION.FieldName = "COLVERSION";
            this.staCOLVERSION.Location = new System.Drawing.Point(8, 238);
            this.staCOLVERSION.Name = "staCOLVERSION";
            this.staCOLVERSION.Prefix = false;
            this.staCOLVERSION.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.REQUIREDMODE_NEVER;
            this.staCOLVERSION.RowsetName = "SYSTCOL";
            this.staCOLVERSION.Size = new System.Drawing.Size(78, 16);
            this.staCOLVERSION.TabIndex = 70;
            this.staCOLVERSION.TabStop = false;
            this.staCOLVERSION.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // fldCOLAUTHOR
            // 
            this.fldCOLAUTHOR.BackColor = System.Drawing.SystemColors.Window;
            this.fldCOLAUTHOR.DropDownWidth = 268;
            this.fldCOLAUTHOR.FieldName = "COLAUTHOR";
            this.fldCOLAUTHOR.Location = new System.Drawing.Point(109, 206);
            this.fldCOLAUTHOR.Name = "fldCOLAUTHOR";
            this.fldCOLAUTHOR.RowsetName = "SYSTCOL";
            this.fldCOLAUTHOR.Size = new System.Drawing.Size(268, 22);
            this.fldCOLAUTHOR.TabIndex = 7;
            // 
            // staCOLAUTHOR
            // 
            this.staCOLAUTHOR.AtomType = DalteRia.AtomType.ATOMTYPE_FIELD;
            this.staCOLAUTHOR.ControlType = DalteRia.CtlType.CTRLTYPE_EDIT;
            this.staCOLAUTHOR.FieldName = "COLAUTHOR";
            this.staCOLAUTHOR.Location = new System.Drawing.Point(8, 209);
            this.staCOLAUTHOR.Name = "staCOLAUTHOR";
            this.staCOLAUTHOR.Prefix = false;
            this.staCOLAUTHOR.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.REQUIREDMODE_NEVER;
            this.staCOLAUTHOR.RowsetName = "SYSTCOL";
            this.staCOLAUTHOR.Size = new System.Drawing.Size(78, 16);
            this.staCOLAUTHOR.TabIndex = 68;
            this.staCOLAUTHOR.TabStop = false;
            this.staCOLAUTHOR.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // fldCOLSYNONYM
            // 
            this.fldCOLSYNONYM.BackColor = System.Drawing.SystemColors.Window;
            this.fldCOLSYNONYM.DropDownWidth = 268;
            this.fldCOLSYNONYM.FieldName = "COLSYNONYM";
            this.fldCOLSYNONYM.Location = new System.Drawing.Point(109, 177);
            this.fldCOLSYNONYM.Name = "fldCOLSYNONYM";
            this.fldCOLSYNONYM.RowsetName = "SYSTCOL";
            this.fldCOLSYNONYM.Size = new System.Drawing.Size(268, 22);
            this.fldCOLSYNONYM.TabIndex = 6;
            // 
            // staCOLSYNONYM
            // 
            this.staCOLSYNONYM.AtomType = DalteRia.AtomType.ATOMTYPE_FIELD;
            this.staCOLSYNONYM.ControlType = DalteRia.CtlType.CTRLTYPE_EDIT;
            this.staCOLSYNONYM.FieldName = "COLSYNONYM";
            this.staCOLSYNONYM.Location = new System.Drawing.Point(8, 180);
            this.staCOLSYNONYM.Name = "staCOLSYNONYM";
            this.staCOLSYNONYM.Prefix = false;
            this.staCOLSYNONYM.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.REQUIREDMODE_NEVER;
            this.staCOLSYNONYM.RowsetName = "SYSTCOL";
            this.staCOLSYNONYM.Size = new System.Drawing.Size(78, 16);
            this.staCOLSYNONYM.TabIndex = 62;
            this.staCOLSYNONYM.TabStop = false;
            this.staCOLSYNONYM.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // fldCOLTYPE
            // 
            this.fldCOLTYPE.BackColor = System.Drawing.SystemColors.Window;
            this.fldCOLTYPE.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fldCOLTYPE.DropDownWidth = 159;
            this.fldCOLTYPE.FieldName = "COLTYPE";
            this.fldCOLTYPE.Location = new System.Drawing.Point(109, 148);
            this.fldCOLTYPE.Name = "fldCOLTYPE";
            this.fldCOLTYPE.RowsetName = "SYSTCOL";
            this.fldCOLTYPE.Size = new System.Drawing.Size(159, 20);
            this.fldCOLTYPE.TabIndex = 2;
            this.fldCOLTYPE.SelectedIndexChanged += new System.EventHandler(this.OnColTypeSelectedIndexChanged);
            // 
            // staCOLTYPE
            // 
            this.staCOLTYPE.AtomType = DalteRia.AtomType.ATOMTYPE_FIELD;
            this.staCOLTYPE.ControlType = DalteRia.CtlType.CTRLTYPE_EDIT;
            this.staCOLTYPE.FieldName = "COLTYPE";
            this.staCOLTYPE.Location = new System.Drawing.Point(8, 150);
            this.staCOLTYPE.Name = "staCOLTYPE";
            this.staCOLTYPE.Prefix = false;
            this.staCOLTYPE.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.REQUIREDMODE_NEVER;
            this.staCOLTYPE.RowsetName = "SYSTCOL";
            this.staCOLTYPE.Size = new System.Drawing.Size(78, 16);
            this.staCOLTYPE.TabIndex = 60;
            this.staCOLTYPE.TabStop = false;
            this.staCOLTYPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // fldCOLFULLNAME
            // 
            this.fldCOLFULLNAME.BackColor = System.Drawing.SystemColors.Window;
            this.fldCOLFULLNAME.DropDownWidth = 500;
            this.fldCOLFULLNAME.FieldName = "COLFULLNAME";
            this.fldCOLFULLNAME.Location = new System.Drawing.Point(109, 119);
            this.fldCOLFULLNAME.Name = "fldCOLFULLNAME";
            this.fldCOLFULLNAME.RowsetName = "SYSTCOL";
            this.fldCOLFULLNAME.Size = new System.Drawing.Size(500, 22);
            this.fldCOLFULLNAME.TabIndex = 1;
            // 
            // staCOLFULLNAME
            // 
            this.staCOLFULLNAME.AtomType = DalteRia.AtomType.ATOMTYPE_FIELD;
            this.staCOLFULLNAME.ControlType = DalteRia.CtlType.CTRLTYPE_EDIT;
            this.staCOLFULLNAME.FieldName = "COLFULLNAME";
            this.staCOLFULLNAME.Location = new System.Drawing.Point(8, 122);
            this.staCOLFULLNAME.Name = "staCOLFULLNAME";
            this.staCOLFULLNAME.Prefix = false;
            this.staCOLFULLNAME.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.REQUIREDMODE_NEVER;
            this.staCOLFULLNAME.RowsetName = "SYSTCOL";
            this.staCOLFULLNAME.Size = new System.Drawing.Size(78, 16);
            this.staCOLFULLNAME.TabIndex = 58;
            this.staCOLFULLNAME.TabStop = false;
            this.staCOLFULLNAME.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // fldCOLNAMECASE
            // 
            this.fldCOLNAMECASE.BackColor = System.Drawing.SystemColors.Window;
            this.fldCOLNAMECASE.DropDownWidth = 380;
            this.fldCOLNAMECASE.FieldName = "COLNAMECASE";
            this.fldCOLNAMECASE.Location = new System.Drawing.Point(109, 90);
            this.fldCOLNAMECASE.Name = "fldCOLNAMECASE";
            this.fldCOLNAMECASE.RowsetName = "SYSTCOL";
            this.fldCOLNAMECASE.Size = new System.Drawing.Size(268, 22);
            this.fldCOLNAMECASE.TabIndex = 55;
            this.fldCOLNAMECASE.TabStop = false;
            // 
            // staCOLNAMECASE
            // 
            this.staCOLNAMECASE.AtomType = DalteRia.AtomType.ATOMTYPE_FIELD;
            this.staCOLNAMECASE.ControlType = DalteRia.CtlType.CTRLTYPE_EDIT;
            this.staCOLNAMECASE.FieldName = "COLNAMECASE";
            this.staCOLNAMECASE.Location = new System.Drawing.Point(8, 93);
            this.staCOLNAMECASE.Name = "staCOLNAMECASE";
            this.staCOLNAMECASE.Prefix = false;
            this.staCOLNAMECASE.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.REQUIREDMODE_NEVER;
            this.staCOLNAMECASE.RowsetName = "SYSTCOL";
            this.staCOLNAMECASE.Size = new System.Drawing.Size(78, 16);
            this.staCOLNAMECASE.TabIndex = 56;
            this.staCOLNAMECASE.TabStop = false;
            this.staCOLNAMECASE.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // fldSECTFULLPATH
            // 
            this.fldSECTFULLPATH.BackColor = System.Drawing.SystemColors.Window;
            this.fldSECTFULLPATH.ControlType = DalteRia.CtlType.CTRLTYPE_LOOKUP_VALIDATE;
            this.fldSECTFULLPATH.DropDownWidth = 500;
            this.fldSECTFULLPATH.FieldName = "SECTFULLPATH";
            this.fldSECTFULLPATH.Location = new System.Drawing.Point(109, 61);
            this.fldSECTFULLPATH.Name = "fldSECTFULLPATH";
            this.fldSECTFULLPATH.RowsetName = "SYSTCOL";
            this.fldSECTFULLPATH.Size = new System.Drawing.Size(500, 22);
            this.fldSECTFULLPATH.TabIndex = 54;
            this.fldSECTFULLPATH.TabStop = false;
            // 
            // fldAPPSYSTNAME
            // 
            this.fldAPPSYSTNAME.BackColor = System.Drawing.SystemColors.Window;
            this.fldAPPSYSTNAME.ControlType = DalteRia.CtlType.CTRLTYPE_LOOKUP_VALIDATE;
            this.fldAPPSYSTNAME.DropDownWidth = 200;
            this.fldAPPSYSTNAME.FieldName = "APPSYSTNAME";
            this.fldAPPSYSTNAME.Location = new System.Drawing.Point(109, 32);
            this.fldAPPSYSTNAME.Name = "fldAPPSYSTNAME";
            this.fldAPPSYSTNAME.RowsetName = "SYSTCOL";
            this.fldAPPSYSTNAME.Size = new System.Drawing.Size(268, 22);
            this.fldAPPSYSTNAME.TabIndex = 53;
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
            this.tbSystem.Size = new System.Drawing.Size(624, 24);
            this.tbSystem.TabIndex = 78;
            this.tbSystem.TextAlign = System.Windows.Forms.ToolBarTextAlign.Right;
            this.tbSystem.ToolBarButtonSize = DalteRia.Framework.Window.RowsetTreeDefNodeToolbar.ToolBarSize.TB_Small;
            // 
            // grpSize
            // 
            this.grpSize.Controls.Add(this.fldCOLNUMDEC);
            this.grpSize.Controls.Add(this.staCOLNUMDEC);
            this.grpSize.Controls.Add(this.fldCOLMAXSIZE);
            this.grpSize.Controls.Add(this.staCOLMAXSIZE);
            this.grpSize.Location = new System.Drawing.Point(424, 148);
            this.grpSize.Name = "grpSize";
            this.grpSize.Size = new System.Drawing.Size(185, 99);
            this.grpSize.TabIndex = 3;
            this.grpSize.TabStop = false;
            this.grpSize.Text = "Size";
            // 
            // fldCOLNUMDEC
            // 
            this.fldCOLNUMDEC.BackColor = System.Drawing.SystemColors.Window;
            this.fldCOLNUMDEC.DropDownWidth = 64;
            this.fldCOLNUMDEC.FieldName = "COLNUMDEC";
            this.fldCOLNUMDEC.Location = new System.Drawing.Point(105, 58);
            this.fldCOLNUMDEC.Name = "fldCOLNUMDEC";
            this.fldCOLNUMDEC.RowsetName = "SYSTCOL";
            this.fldCOLNUMDEC.Size = new System.Drawing.Size(64, 22);
            this.fldCOLNUMDEC.TabIndex = 5;
            // 
            // staCOLNUMDEC
            // 
            this.staCOLNUMDEC.AtomType = DalteRia.AtomType.ATOMTYPE_FIELD;
            this.staCOLNUMDEC.ControlType = DalteRia.CtlType.CTRLTYPE_EDIT;
            this.staCOLNUMDEC.FieldName = "COLNUMDEC";
            this.staCOLNUMDEC.Location = new System.Drawing.Point(16, 61);
            this.staCOLNUMDEC.Name = "staCOLNUMDEC";
            this.staCOLNUMDEC.Prefix = false;
            this.staCOLNUMDEC.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.REQUIREDMODE_NEVER;
            this.staCOLNUMDEC.RowsetName = "SYSTCOL";
            this.staCOLNUMDEC.Size = new System.Drawing.Size(78, 16);
            this.staCOLNUMDEC.TabIndex = 68;
            this.staCOLNUMDEC.TabStop = false;
            this.staCOLNUMDEC.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // fldCOLMAXSIZE
            // 
            this.fldCOLMAXSIZE.BackColor = System.Drawing.SystemColors.Window;
            this.fldCOLMAXSIZE.DropDownWidth = 64;
            this.fldCOLMAXSIZE.FieldName = "COLMAXSIZE";
            this.fldCOLMAXSIZE.Location = new System.Drawing.Point(105, 29);
            this.fldCOLMAXSIZE.Name = "fldCOLMAXSIZE";
            this.fldCOLMAXSIZE.RowsetName = "SYSTCOL";
            this.fldCOLMAXSIZE.Size = new System.Drawing.Size(64, 22);
            this.fldCOLMAXSIZE.TabIndex = 4;
            // 
            // staCOLMAXSIZE
            // 
            this.staCOLMAXSIZE.AtomType = DalteRia.AtomType.ATOMTYPE_FIELD;
            this.staCOLMAXSIZE.ControlType = DalteRia.CtlType.CTRLTYPE_EDIT;
            this.staCOLMAXSIZE.FieldName = "COLMAXSIZE";
            this.staCOLMAXSIZE.Location = new System.Drawing.Point(16, 29);
            this.staCOLMAXSIZE.Name = "staCOLMAXSIZE";
            this.staCOLMAXSIZE.Prefix = false;
            this.staCOLMAXSIZE.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.REQUIREDMODE_NEVER;
            this.staCOLMAXSIZE.RowsetName = "SYSTCOL";
            this.staCOLMAXSIZE.Size = new System.Drawing.Size(78, 16);
            this.staCOLMAXSIZE.TabIndex = 66;
            this.staCOLMAXSIZE.TabStop = false;
            this.staCOLMAXSIZE.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // fldCOLMODIF
            // 
            this.fldCOLMODIF.BackColor = System.Drawing.SystemColors.Window;
            this.fldCOLMODIF.DropDownWidth = 128;
            this.fldCOLMODIF.FieldName = "COLMODIF";
            this.fldCOLMODIF.Location = new System.Drawing.Point(109, 293);
            this.fldCOLMODIF.Name = "fldCOLMODIF";
            this.fldCOLMODIF.RowsetName = "SYSTCOL";
            this.fldCOLMODIF.Size = new System.Drawing.Size(128, 22);
            this.fldCOLMODIF.TabIndex = 66;
            this.fldCOLMODIF.TabStop = false;
            // 
            // staCOLMODIF
            // 
            this.staCOLMODIF.AtomType = DalteRia.AtomType.ATOMTYPE_FIELD;
            this.staCOLMODIF.ControlType = DalteRia.CtlType.CTRLTYPE_EDIT;
            this.staCOLMODIF.FieldName = "COLMODIF";
            this.staCOLMODIF.Location = new System.Drawing.Point(8, 296);
            this.staCOLMODIF.Name = "staCOLMODIF";
            this.staCOLMODIF.Prefix = false;
            this.staCOLMODIF.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.REQUIREDMODE_NEVER;
            this.staCOLMODIF.RowsetName = "SYSTCOL";
            this.staCOLMODIF.Size = new System.Drawing.Size(78, 16);
            this.staCOLMODIF.TabIndex = 76;
            this.staCOLMODIF.TabStop = false;
            this.staCOLMODIF.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // fldCOLCREATION
            // 
            this.fldCOLCREATION.BackColor = System.Drawing.SystemColors.Window;
            this.fldCOLCREATION.DropDownWidth = 128;
            this.fldCOLCREATION.FieldName = "COLCREATION";
            this.fldCOLCREATION.Location = new System.Drawing.Point(109, 264);
            this.fldCOLCREATION.Name = "fldCOLCREATION";
            this.fldCOLCREATION.RowsetName = "SYSTCOL";
            this.fldCOLCREATION.Size = new System.Drawing.Size(128, 22);
            this.fldCOLCREATION.TabIndex = 65;
            this.fldCOLCREATION.TabStop = false;
            // 
            // staCOLCREATION
            // 
            this.staCOLCREATION.AtomType = DalteRia.AtomType.ATOMTYPE_FIELD;
            this.staCOLCREATION.ControlType = DalteRia.CtlType.CTRLTYPE_EDIT;
            this.staCOLCREATION.FieldName = "COLCREATION";
            this.staCOLCREATION.Location = new System.Drawing.Point(8, 267);
            this.staCOLCREATION.Name = "staCOLCREATION";
            this.staCOLCREATION.Prefix = false;
            this.staCOLCREATION.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.REQUIREDMODE_NEVER;
            this.staCOLCREATION.RowsetName = "SYSTCOL";
            this.staCOLCREATION.Size = new System.Drawing.Size(78, 16);
            this.staCOLCREATION.TabIndex = 74;
            this.staCOLCREATION.TabStop = false;
            this.staCOLCREATION.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // staLinkAPPSYSTNAME
            // 
            this.staLinkAPPSYSTNAME.BindVisible = true;
            this.staLinkAPPSYSTNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("SYSTQUEST", "APPSYSTNAME");
            this.staLinkAPPSYSTNAME.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.staLinkAPPSYSTNAME.Location = new System.Drawing.Point(8, 35);
            this.staLinkAPPSYSTNAME.Name = "staLinkAPPSYSTNAME";
            this.staLinkAPPSYSTNAME.RequiredMode = DalteRia.Toolkit.Window.FldLabel.RequiredModeE.REQUIREDMODE_NEVER;
            this.staLinkAPPSYSTNAME.Size = new System.Drawing.Size(96, 16);
            this.staLinkAPPSYSTNAME.TabIndex = 81;
            this.staLinkAPPSYSTNAME.TabStop = true;
            this.staLinkAPPSYSTNAME.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnLinkClicked);
            // 
            // staLinkSECTFULLPATH
            // 
            this.staLinkSECTFULLPATH.BindVisible = true;
            this.staLinkSECTFULLPATH.FieldFullName = new DalteRia.Toolkit.FldFullName("SYSTQUEST", "SECTFULLPATH");
            this.staLinkSECTFULLPATH.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.staLinkSECTFULLPATH.Location = new System.Drawing.Point(8, 64);
            this.staLinkSECTFULLPATH.Name = "staLinkSECTFULLPATH";
            this.staLinkSECTFULLPATH.RequiredMode = DalteRia.Toolkit.Window.FldLabel.RequiredModeE.REQUIREDMODE_NEVER;
            this.staLinkSECTFULLPATH.Size = new System.Drawing.Size(90, 16);
            this.staLinkSECTFULLPATH.TabIndex = 82;
            this.staLinkSECTFULLPATH.TabStop = true;
            this.staLinkSECTFULLPATH.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnLinkClicked);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(0, 0);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 0;
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(0, 0);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 0;
            // 
            // tabColumn
            // 
            this.tabColumn.Controls.Add(this.tabPageDef);
            this.tabColumn.Controls.Add(this.tabPageNotes);
            this.tabColumn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabColumn.ImageList = this.images;
            this.tabColumn.ItemSize = new System.Drawing.Size(0, 18);
            this.tabColumn.Location = new System.Drawing.Point(0, 24);
            this.tabColumn.Name = "tabColumn";
            this.tabColumn.SelectedIndex = 0;
            this.tabColumn.Size = new System.Drawing.Size(624, 590);
            this.tabColumn.TabIndex = 83;
            // 
            // tabPageDef
            // 
            this.tabPageDef.AutoScroll = true;
            this.tabPageDef.Controls.Add(this.fldCOLSYNONYM);
            this.tabPageDef.Controls.Add(this.fldCOLTYPE);
            this.tabPageDef.Controls.Add(this.staCOLTYPE);
            this.tabPageDef.Controls.Add(this.fldCOLFULLNAME);
            this.tabPageDef.Controls.Add(this.staCOLFULLNAME);
            this.tabPageDef.Controls.Add(this.fldCOLNAMECASE);
            this.tabPageDef.Controls.Add(this.staCOLNAMECASE);
            this.tabPageDef.Controls.Add(this.fldSECTFULLPATH);
            this.tabPageDef.Controls.Add(this.grpSize);
            this.tabPageDef.Controls.Add(this.fldCOLMODIF);
            this.tabPageDef.Controls.Add(this.fldAPPSYSTNAME);
            this.tabPageDef.Controls.Add(this.fldCOLVERSION);
            this.tabPageDef.Controls.Add(this.fldCOLCREATION);
            this.tabPageDef.Controls.Add(this.staCOLMODIF);
            this.tabPageDef.Controls.Add(this.staCOLVERSION);
            this.tabPageDef.Controls.Add(this.fldCOLAUTHOR);
            this.tabPageDef.Controls.Add(this.staCOLCREATION);
            this.tabPageDef.Controls.Add(this.staCOLAUTHOR);
            this.tabPageDef.Controls.Add(this.staLinkAPPSYSTNAME);
            this.tabPageDef.Controls.Add(this.staCOLSYNONYM);
            this.tabPageDef.Controls.Add(this.staLinkSECTFULLPATH);
            this.tabPageDef.ImageIndex = 0;
            this.tabPageDef.Location = new System.Drawing.Point(4, 22);
            this.tabPageDef.Name = "tabPageDef";
            this.tabPageDef.Size = new System.Drawing.Size(616, 564);
            this.tabPageDef.TabIndex = 0;
            this.tabPageDef.Text = "Definition";
            // 
            // tabPageNotes
            // 
            this.tabPageNotes.AutoScroll = true;
            this.tabPageNotes.Controls.Add(this.fldCOLDESC);
            this.tabPageNotes.ImageIndex = 1;
            this.tabPageNotes.Location = new System.Drawing.Point(4, 22);
            this.tabPageNotes.Name = "tabPageNotes";
            this.tabPageNotes.Size = new System.Drawing.Size(616, 564);
            this.tabPageNotes.TabIndex = 0;
            this.tabPageNotes.Text = "Notes";
            this.tabPageNotes.Visible = false;
            // 
            // indicatorFldModNotes
            // 
            this.indicatorFldModNotes.BindedControl = this.tabPageNotes;
            this.indicatorFldModNotes.FieldFullName = new DalteRia.Toolkit.FldFullName("SYSTCOL", "COLDESC");
            // 
            // frmRepEditorChildColumn
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(624, 614);
            this.Name = "frmRepEditorChildColumn";
            this.Text = "";
            this.panelMain.ResumeLayout(false);
            this.grpSize.ResumeLayout(false);
            this.tabColumn.ResumeLayout(false);
            this.tabPageDef.ResumeLayout(false);
            this.tabPageNotes.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
