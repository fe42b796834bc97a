/*
 * Provides the editor child form for one column record held in a RepColumn tree, binding the
 * designer fields to the column rowset and adding column-specific behavior on top of
 * frmRepEditorChild. The base constructor supplies RowsetTree, which is cast once to RepColumn and
 * then shared by the open, validation, protection and save handlers. PostInitV adds a move command
 * to the host editor's Tools menu, context menu and command holder, and Dispose removes it from
 * the Tools menu and the command holder by its key. The column type decides whether the size and
 * decimal fields can be edited and what they hold, both during field validation and when the type
 * combo changes. Saving runs RepColumn's delete or save validation, depending on the line state.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DalteRia;
using DalteRia.UDA;
using DalteRia.Framework;
using DalteRia.Framework.Window;
using DalteRia.Framework.Window.Ext;
using DalteRia.Toolkit;
using DalteRia.Toolkit.Window;

namespace sollazo
{
	/// <summary>
	/// Summary description for frmColumn.
	/// </summary>
	public sealed partial class frmRepEditorChildColumn : frmRepEditorChild
	{
        /// <summary>
        /// command translator key for move column, table or view command
        /// </summary>
        const string CMD_MOVE_TO = "miMoveTo";
        
        /// <summary>
        /// Column structure representation ( see RepColumn.cs ).
        /// Manipulation with system table column.
        /// </summary>
        RepColumn	m_column; 
        /// <summary>
        /// Return column name  
        /// </summary>
        private string ColumnName { get { return m_column.rsColumn.ColumnNameCase.ToUpper(); } }
        #region designer fields
        /// <summary>
        /// Value fields and their labels are bound in the designer by FieldName to columns of the
        /// SYSTCOL rowset; each fld control is paired with a sta label that has the same FieldName.
        /// </summary>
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
        /// <summary>
        /// Link label bound to SECTFULLPATH of SYSTQUEST; its click goes to OnLinkClicked, which
        /// opens the section dialog.
        /// </summary>
        private DalteRia.Toolkit.Window.FldLinkLabel staLinkSECTFULLPATH;
        private DalteRia.DalteRiaField fldCOLMAXSIZE;
        private DalteRia.DalteRiaStat staCOLMAXSIZE;
        private DalteRia.DalteRiaField fldCOLNUMDEC;
        private DalteRia.DalteRiaStat staCOLNUMDEC;
        private DalteRia.DalteRiaField fldCOLCREATION;
        private DalteRia.DalteRiaStat staCOLCREATION;
        private DalteRia.DalteRiaField fldCOLMODIF;
        private DalteRia.DalteRiaStat staCOLMODIF;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Toolbar whose node handler is set to RowsetTreeDefFramework in InitV, after the base
        /// initialization has run.
        /// </summary>
        private RowsetTreeDefNodeToolbar tbSystem;
        private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.TabControl tabColumn;
		private System.Windows.Forms.TabPage tabPageDef;
		private System.Windows.Forms.TabPage tabPageNotes;
		private System.Windows.Forms.GroupBox grpSize;
		/// <summary>
		/// Tied in the designer to the Notes tab page and to the COLDESC field of SYSTCOL.
		/// </summary>
		private DalteRia.Toolkit.Window.IndicatorFieldFilled indicatorFldModNotes;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private DalteRia.Toolkit.Window.FldLinkLabel staLinkAPPSYSTNAME;
        private DalteRia.DalteRiaField fldAPPSYSTNAME;
        #endregion
        /// <summary>
        /// Default constructor
        /// </summary>
        public frmRepEditorChildColumn()
        {
            // Only builds the controls; m_column stays unset, so the handlers that read the column
            // rowset need the other constructor.
            InitializeComponent();
        }

		#region Constructors
        /// <summary>
        /// Base Constructor 
        /// </summary>
        public frmRepEditorChildColumn( 
            DalteRia.Application app,
            DalteRia.Framework.Window.Ext.frmBaseSBEditor repEditor,
            ISelectionBufferUI selectionBufferUI,
            frmUserDefAttr frmUserDefAttr, 
            Rowset rsSelectionBuffer)
			: base(
                app, 
                repEditor,
                selectionBufferUI,
                frmUserDefAttr,
                rsSelectionBuffer,		
                "COLUMN", 
                RepEditorChildTypeE.RE_COLUMN,
                "txtfrmRepColumn")
        {
            // Must run before InitSystemToolbarv, because tbSystem is created here.
            InitializeComponent();

            // The cast assumes the base built a RepColumn for the "COLUMN" / RE_COLUMN kind; any
            // other tree type would throw InvalidCastException here.
            m_column = (RepColumn) RowsetTree;
            InitSystemToolbarv( this.tbSystem.Items );
        }
		#endregion

        #region override methods
        /// <summary>
        /// On disposing, takes the move item out of the host's Tools menu and unregisters its
        /// command, both found by the CMD_MOVE_TO key used in PostInitV; nothing is touched when
        /// m_repEditor is null.
        /// </summary>
        protected override void Dispose(bool bDisposing)
        {
            if (bDisposing)
            {
                if (m_repEditor != null)
                {
                    Bar menu = m_repEditor.MainBar.Bars["mnuMain"];
                    ButtonItem tools = menu.Items["miTools"] as ButtonItem;
                    // Removal is by name, which works because PostInitV created the ButtonItem
                    // with CMD_MOVE_TO as its name.
                    tools.SubItems.Remove(CMD_MOVE_TO);
                    m_repEditor.m_cmdHolder.RemoveCmd(CMD_MOVE_TO);
                }
                if (components != null) components.Dispose();              
            }
            base.Dispose(bDisposing);
        }

		/// <summary>
		/// Shows the primary key dialog for the given rowset modally, owned by the host editor, and
		/// returns true only for DialogResult.OK; the using block disposes the dialog whatever the
		/// result.
		/// </summary>
		public override bool AskForPrimaryKeyB(Rowset rs)
		{
			bool t_bRetValue = false;
			DialogResult t_eDialogResult;
			using(frmRepEditorChildColumnPK t_frmPK = new frmRepEditorChildColumnPK(rs) )
			{
				t_eDialogResult = t_frmPK.ShowDialog(m_repEditor);
				if( t_eDialogResult == DialogResult.OK ) 
					t_bRetValue = true;
			}
			return t_bRetValue;
		}

        /// <summary>
        /// Initialization method for toolbar actions, field protections  etc...
        /// </summary>
        public override void InitV()
        {
            // The base initialization runs first so RowsetTreeDefFramework is ready before the
            // toolbar is linked to it.
            base.InitV();
            this.tbSystem.RowsetTreeDefNodeHandler = RowsetTreeDefFramework;
        }

        /// <summary>
        /// Initialization of menu items for this window.
        /// </summary>
        public override void PostInitV()
        {
            // Runs after the base post-initialization, because it needs the host editor's main bar
            // and context menu to exist.
            base.PostInitV();
            System.Windows.Forms.MenuItem t_mi;         
            System.Windows.Forms.ContextMenu t_mnuCtx = m_repEditor.BaseContextMenu;
			Bar t_bar = m_repEditor.MainBar.Bars["mnuMain"];	
			ButtonItem t_biFiles  = t_bar.Items["miFile"] as ButtonItem;
            ButtonItem t_biFilesTools = t_bar.Items["miTools"] as ButtonItem;
			ButtonItem t_biFileNew   = t_biFiles.SubItems["ItemNew"] as ButtonItem;
			ButtonItem t_biFileDel   = t_biFiles.SubItems["ItemDel"] as ButtonItem;
            // The item is named by CMD_MOVE_TO so Dispose can find it again; its caption comes
            // from the text translator under the same key.
            ButtonItem t_biFileMoveTo = new ButtonItem(CMD_MOVE_TO, m_txtTranslator.GetItemText(CMD_MOVE_TO, "Text"));
            t_biFilesTools.SubItems.AddRange(new BaseItem[] { t_biFileMoveTo });
            // A "-" item is a separator, placed in the context menu just before the move entry.
            t_mi = new MenuItem("-");
            MenuItem t_miMoveTo = new MenuItem(t_biFileMoveTo.Text);
            t_mnuCtx.MenuItems.AddRange(new System.Windows.Forms.MenuItem[]{t_mi,t_miMoveTo});
            // Registers CmdMoveTo as the command action, starting enabled; SetReadOnlyState later
            // switches it with the form's edit state.
            m_repEditor.m_cmdHolder.AddCmd(CMD_MOVE_TO, this.CmdMoveTo, CmdHolder.CmdStateE.CMD_ENABLED);
            // Links both the Tools menu button and the context menu item to the same command, so
            // either one runs CmdMoveTo and follows its enabled state.
            m_repEditor.m_cmdHolder.AddTrigger(null, CMD_MOVE_TO, t_biFileMoveTo, t_miMoveTo);
        }

        /// <summary>
        /// Method called after open procedure.
        /// Setup document name and calls ValidateFilledRecord method for validation
        /// field dependencies ( see RepColumn.Validate method ).
        /// </summary>
        public override void AfterOpenV(OpenItemModeE eMode)
        {
            // In both insert modes the case-sensitive name is taken from the selection buffer's
            // COLNAMECASE definition; in edit mode the stored names are reconciled through SCUtil
            // instead.
            switch(eMode)
            {
                case OpenItemModeE.ITEM_OPEN_MODE_INSERT_START:
                case OpenItemModeE.ITEM_OPEN_MODE_INSERT_COPY:
                    FieldDef t_colnamecase = SelectionBufferRowset.RowsetDef.FieldDefs["COLNAMECASE"];
                    fldCOLNAMECASE.FieldDef.Value = t_colnamecase.Value;
                    break;
                case OpenItemModeE.ITEM_OPEN_MODE_EDIT:
                    RCColumn rsColumn = m_column.rsColumn;
                    SCUtil.EnsureCaseSensitiveName(rsColumn.fldCOLNAMECASE, rsColumn.fldCOLNAME);
                    break;
            }
            // The system and section links are enabled only when the column rowset holds at least
            // one line, since their dialogs read the current values.
            bool t_enabled = (m_column.rsColumn.LineCount != 0);       
            SCUtil.EnableControl( t_enabled, new object[] { staLinkAPPSYSTNAME, staLinkSECTFULLPATH } );
            // The system and section lists are read again for this column's system.
            fldAPPSYSTNAME.FieldDef.ReadChoiceList();
            fldSECTFULLPATH.FieldDef.ReadChoiceList();
			// Passes false so that opening a record only sets selectability and never overwrites
			// the stored size or decimals.
			this.ChangeFieldProtectionv(false);
            // The base open handling runs last, after the field values and protections here are
            // set.
            base.AfterOpenV(eMode);
        }

        /// <summary>
        /// bEnabled true means editable. The move command and insert follow it directly, while
        /// update and delete also need a line in the rowset; for example, an editable form with an
        /// empty rowset allows insert but not update or delete.
        /// </summary>
        protected override void SetReadOnlyState(bool bEnabled)
        {
            base.SetReadOnlyState(bEnabled);

            // m_repEditor bude mit zmeneny tlacidla  (SingleRepEditor)
            CmdHolder.CmdStateE eCmdStateE = bEnabled ? CmdHolder.CmdStateE.CMD_ENABLED : CmdHolder.CmdStateE.CMD_DISABLED;
            m_repEditor.m_cmdHolder.SetCmdState(CMD_MOVE_TO, eCmdStateE);
            this.RowsetTreeDefFramework.AllowInsert = bEnabled ? sdAllow.ALLOW_TRUE : sdAllow.NOT_ALLOWED;

            bEnabled = (bEnabled && m_column.rsColumn.LineCount != 0);
            sdAllow eAllow = bEnabled ? sdAllow.ALLOW_TRUE : sdAllow.NOT_ALLOWED;
            this.RowsetTreeDefFramework.AllowUpdate = eAllow;
            this.RowsetTreeDefFramework.AllowDelete = eAllow;
        }

        /// <summary>
        /// Validate record and if record is valid return true.
        /// </summary>
        /// <returns></returns>
        public override bool BeforeSaveB()
        {
            // A deleted line gets only ValidateBeforeDelete; any other state reconciles the name
            // fields and then runs ValidateBeforeSave, and that result is returned unchanged.
            bool t_btmp;
            LineState t_line_state = m_column.rsColumn.LineState;
            if (LineState.LineStateDeleted == t_line_state )
            {
                t_btmp = m_column.ValidateBeforeDelete();
            }
            else 
            {
                // Called before ValidateBeforeSave so the validation sees the name fields as
                // SCUtil leaves them.
                SCUtil.EnsureCaseSensitiveName(m_column.rsColumn.fldCOLNAMECASE, m_column.rsColumn.fldCOLNAME);
                t_btmp = m_column.ValidateBeforeSave();
            }
            return (t_btmp);
        }
        /// <summary>
        ///  Check and change the state of modification the main array member
        ///  that corresponds to a current column  and change the date of last modification.
        /// </summary>
        public override bool ModChgLastModifDateB()
        {
            // The extended modification check, for the column's system and
            // "GetModulesUsingColumn", runs only when the base check succeeds; a false from the
            // base is returned as is.
            bool ret = base.ModChgLastModifDateB();
            if (ret)
            {
                ret = this.ModChgLastModifDateEx(
                   this.fldAPPSYSTNAME.FieldDef.Value,
                   "GetModulesUsingColumn" );
            }
            return ret;
        }

        /// <summary>
        /// On Validate handler ( should be handled only two fields COLMAXSIZE, COLNUMDEC and COLTYPE )
        /// </summary>
        protected override void OnFldAfterValidAns(object sender, FieldEventArgs e)
        {
            // For a variable string, decimal, object or fixed string column, a max size that
            // converts to 0 records a validation error, moves focus back to the size field and
            // cancels the event; other types accept 0.
            if (e.FieldDef == fldCOLMAXSIZE.FieldDef)
            {
                int t_ivalue = SCUtil.ConvertToInt(fldCOLMAXSIZE.FieldDef.Value);
                RepColumn.ColTypeE t_coltype = (RepColumn.ColTypeE)SCUtil.ConvertToInt(fldCOLTYPE.FieldDef.Value);
                if (0 == t_ivalue)
                {
                    switch (t_coltype)
                    {
                        case RepColumn.ColTypeE.CT_VAR_STRING:
                        case RepColumn.ColTypeE.CT_DECIMAL:
                        case RepColumn.ColTypeE.CT_OBJECT:
                        case RepColumn.ColTypeE.CT_FIX_STRING:
                            String text = m_app.GetAtomText("BAD_COL_MAX_SIZE", AtomType.Message);
                            m_app.Errors.Add(0, ErrorLevel.EL_VALIDATION_ERROR, text, fldCOLMAXSIZE.Name, ObjType.OBJTYPE_FIELD_DEF, e.FieldDef);

                            this.fldCOLMAXSIZE.Select();
                            e.EventState = EventState.Cancel;
                            break;
                        default:
                            break;
                    }
                }
            }
            else if (e.FieldDef == fldCOLNUMDEC.FieldDef)
            {
                // A decimal column whose decimal count is null gets "0"; other types leave a null
                // value as it is.
                RepColumn.ColTypeE t_coltype = (RepColumn.ColTypeE)SCUtil.ConvertToInt(fldCOLTYPE.FieldDef.Value);
                if (fldCOLNUMDEC.FieldDef.IsNull)
                {
                    if (t_coltype == RepColumn.ColTypeE.CT_DECIMAL)
                    {
                        fldCOLNUMDEC.FieldDef.SetValue("0");
                    }
                }
            }
            else if (e.FieldDef == fldCOLTYPE.FieldDef)
            {
                // Types with an implied size clear both size and decimals; string and object types
                // mark the size as not valid and clear decimals. CT_DECIMAL and any unlisted value
                // leave both fields unchanged.
                RepColumn.ColTypeE t_coltype = (RepColumn.ColTypeE)SCUtil.ConvertToInt(fldCOLTYPE.FieldDef.Value);
                switch (t_coltype)
                {
                    case RepColumn.ColTypeE.CT_DATE_TIME:
                    case RepColumn.ColTypeE.CT_INTEGER_16:
                    case RepColumn.ColTypeE.CT_INTEGER_32:
                    case RepColumn.ColTypeE.CT_FLOAT:
                    case RepColumn.ColTypeE.CT_DATE:
                    case RepColumn.ColTypeE.CT_TIME:
                    case RepColumn.ColTypeE.CT_BOOL:
                        fldCOLMAXSIZE.FieldDef.SetValue(string.Empty);
                        fldCOLNUMDEC.FieldDef.SetValue(string.Empty );
                        break;
                    case RepColumn.ColTypeE.CT_VAR_STRING:
                    case RepColumn.ColTypeE.CT_OBJECT:
                    case RepColumn.ColTypeE.CT_FIX_STRING:
                        fldCOLMAXSIZE.FieldDef.IsValid = false;
                        fldCOLNUMDEC.FieldDef.SetValue(string.Empty);
                        break;
                }
            }
            else if (e.FieldDef == fldCOLNAMECASE.FieldDef)
            {
                // A trimmed name longer than 16 characters only adds a warning and does not
                // cancel. For example, a 17-character name warns and still reaches the base
                // handler.
                if (e.FieldDef.Value.Trim().Length > 16)
                {
                    String text = m_app.GetAtomText("WARNING_COL_SIZE", AtomType.Message);
                    m_app.Errors.Add(0, ErrorLevel.ERROR_LEVEL_WARNING, text, e.FieldDef.Name, ObjType.OBJTYPE_FIELD_DEF, e.FieldDef);
                }
            }

            // Skipping the base handler keeps a cancelled value from being processed further.
            if( e.EventState != EventState.Cancel )
                base.OnFldAfterValidAns(sender, e);
        }
        #endregion

        #region private methods
        /// <summary>
        /// ts1 controls the max size field and ts2 the decimals; the work is done only when there
        /// is a current line that is not deleted. setValue true also rewrites the values, and false
        /// changes selectability alone.
        /// </summary>
        private void ChangeFieldProtectionv(bool setValue)
        {
            RCColumn column = this.m_column.rsColumn;
            Rowset rs = column;
            if( rs.CurrentLine >= 0  && rs.LineState != LineState.LineStateDeleted)
			{
				bool ts1 = true, ts2 = true;
				// bEnableUpdate is true when updates are not allowed, so the selectability blocks
				// below run only while updates are allowed.
				bool bEnableUpdate = this.RowsetTreeDefFramework.AllowUpdate == sdAllow.NOT_ALLOWED ;
				
				RepColumn.ColTypeE eColType = (RepColumn.ColTypeE) SCUtil.ConvertToInt(this.fldCOLTYPE.FieldDef.Value);				
				// Enum values not listed here keep both flags true, so both fields stay
				// selectable.
				switch(eColType)
				{
					case RepColumn.ColTypeE.CT_DATE_TIME:
					case RepColumn.ColTypeE.CT_INTEGER_16:
					case RepColumn.ColTypeE.CT_INTEGER_32: 
					case RepColumn.ColTypeE.CT_FLOAT:      
					case RepColumn.ColTypeE.CT_DATE:       
					case RepColumn.ColTypeE.CT_TIME:       
					case RepColumn.ColTypeE.CT_BOOL:		
						ts1 = false;
						ts2 = false;
						break;
					case RepColumn.ColTypeE.CT_VAR_STRING:  
					case RepColumn.ColTypeE.CT_OBJECT:     
					case RepColumn.ColTypeE.CT_FIX_STRING:
						ts1 = true;
						ts2 = false;
						break;
					case RepColumn.ColTypeE.CT_DECIMAL:    
						ts1 = true;
						ts2 = true;
						break;
				}
				// The size value is cleared only on an explicit type change (setValue), never on
				// open or insert.
				if( !ts1 )
				{
					if( setValue )
						this.fldCOLMAXSIZE.FieldDef.SetValue(string.Empty);
				}
				// After setting selectability and tab stop, SetOriginalFieldProtection reapplies
				// the framework's own protection for COLMAXSIZE.
				if( !bEnableUpdate )
				{
					this.fldCOLMAXSIZE.FieldDef.IsSelectable = ts1;
					this.fldCOLMAXSIZE.TabStop = ts1;
					RowsetTreeDefFramework.SetOriginalFieldProtection("COLMAXSIZE");
				}

                // With setValue, decimals are cleared when not allowed and reset to "0" when
                // allowed; for example, choosing CT_DECIMAL in the combo keeps the size and sets
                // COLNUMDEC to "0".
                if (setValue)
                {
                    if (!ts2)
                    {
                        fldCOLNUMDEC.FieldDef.SetValue( string.Empty );
                    }
                    else
                    {
                        fldCOLNUMDEC.FieldDef.SetValue("0" );
                    }
                }
				if( !bEnableUpdate )
				{
					this.fldCOLNUMDEC.FieldDef.IsSelectable = ts2;
					this.fldCOLNUMDEC.TabStop = ts2;
					RowsetTreeDefFramework.SetOriginalFieldProtection("COLNUMDEC");
				}								
			}
        }

        private void OnLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Dispatches on the label's FieldName: the system dialog gets the system name, and the
            // section dialog gets both the system name and the section path from the current
            // fields.
            FldLinkLabel flink = sender as FldLinkLabel;
            if (flink != null)
            {
                switch (flink.FieldName)
                {
                    case "APPSYSTNAME":
                        frmSingleRepEditor.ShowSystemDialog(m_repEditor, m_repEditor, fldAPPSYSTNAME.FieldDef.Value);
                        break;
                    case "SECTFULLPATH":
                        frmSingleRepEditor.ShowSectionDialog(m_repEditor, m_repEditor,fldAPPSYSTNAME.FieldDef.Value,fldSECTFULLPATH.FieldDef.Value);
                        break;
                    case "COLDESC":
                        fldCOLDESC.FieldDef.PopupMemoEditor();
                        break;
                }
            }
        }

        /// <summary>
        /// Passes true so the size and decimal values are rewritten to match the newly selected
        /// type.
        /// </summary>
        private void OnColTypeSelectedIndexChanged(object sender, System.EventArgs e)
        {
            ChangeFieldProtectionv(true);
        }


        /// <summary>
        /// OnAfterCommands handler. Check if command ADD is After command and if yes
        /// then changed protections for fields COLMAXSIZE and COLNUMDEC.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void OnAfterExecuteCmd(object sender, RowsetTreeDefNodeHandler.ExecuteCmdEventArgs e)
        {
            // After an insert, the protections are reapplied without changing values, so the new
            // row's size and decimal fields match its type.
            base.OnAfterExecuteCmd(sender, e);
            if (e.Cmd == sdToolbarCmd.CMD_INSERT)
            {
                this.ChangeFieldProtectionv(false);
            }
        }

        private void CmdMoveTo()
        {
            // Moving is offered only when the framework reports no unsaved changes; otherwise a
            // message asks the user to save first.
            if (!RowsetTreeDefFramework.IsDirtyB())
            {
                frmMoveTo t_frmMoveTo;
                // The column name is passed in upper case through ColumnName, together with the
                // current system and section values.
                using (t_frmMoveTo = new frmMoveTo(m_app, SCUtil.ComponentTypeE.CT_Column, this.ColumnName,
                                                    this.fldAPPSYSTNAME.FieldDef.Value, this.fldSECTFULLPATH.FieldDef.Value,
                                                    StudioSecurity,RepositoryEditor.ConfigHelper))
                {
                    DialogResult t_eResult = t_frmMoveTo.ShowDialog();
                    if (t_eResult == DialogResult.OK)
                    {
                        // The host editor is refreshed only after a confirmed move, so the tree
                        // shows the column's new place.
                        m_repEditor.FormRefresh();
                    }
                }
            }
            else
            {
                MessageBox.Show(m_app.GetAtomText("txtSaveBeforeMoveObject", AtomType.Message), m_app.GetAtomText("txtPrgTitle", AtomType.Message));
            }

        }
		protected override void CmdCopyFrom()
		{
			// The copy form is owned by the host editor and shown modeless, so the editor stays
			// usable while it is open.
			CopyFromForm = new frmRepEditorCopyFromColumn(m_app, this);
			m_repEditor.AddOwnedForm((Form)CopyFromForm);
			((Form)CopyFromForm).Show();
		}
        #endregion
        protected override void CmdOpenInNewWindow()
        {
            // Opens the column in its own editor, found by the system, section and column name
            // values of the current row.
            RCColumn column = m_column.rsColumn;
            frmSingleRepEditor.ShowColumnDialog(m_repEditor, m_repEditor, column.fldAPPSYSTNAME.Value,
                column.fldSECTFULLPATH.Value, column.fldCOLNAME.Value, true, false);
        }

	}
}
