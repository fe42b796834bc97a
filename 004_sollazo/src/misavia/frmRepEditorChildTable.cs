/*
 * Edits one table definition: its header fields plus grids for its columns, indexes and foreign
 * keys. The constructor builds a node handler for each grid from the tree definition nodes
 * SYSTTABLECOL, SYSTTABLEIND and SYSTTABLEFK. Inserting a column, index or foreign key is routed
 * through handler events into modal dialogs, which fill the child rowsets; the grids are then
 * rebound by setting the handler rowset to null and back. Column physical names default to the
 * logical names: BeforeSaveB blanks the ones that match before saving, and AfterSaveB refills null
 * ones from the logical name, so the two steps must stay paired. PostInitV adds the Move To
 * command to the editor's menus, and Dispose removes it by name and detaches the application and
 * handler events held in fields.
 */
#region Using directives

using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;

using DalteRia;
using DalteRia.Toolkit;
using DalteRia.Toolkit.Util;
using DalteRia.Toolkit.Window;
using DalteRia.Framework.Window;

#endregion

namespace misavia
{
	/// <summary>
	/// The base constructor receives the fixed key "TABLE", RepEditorChildTypeE.RE_TABLE and the
	/// text resource "txtfrmRepTable"; the rest of the table setup is done by the second
	/// constructor and the overrides below.
	/// </summary>
	public class frmRepEditorChildTable : frmRepEditorChild
	{        
        /// <summary>
        /// Designer component container; Dispose releases it, and with it the notes indicator that
        /// InitializeComponent creates on it.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Choice list of the column names available to the table's system and section.
        /// BuildColAvailableListv fills it, the column dialog receives it, and CheckUnusedColumns
        /// searches it to decide whether an inserted column can lead to a delete prompt.
        /// </summary>
        private ChoiceList m_lstAvailableCol       = null;
        private Button btnUpdate;
        private Button btnNormalize;
        /// <summary>
        /// Kept in a field so Dispose can remove this same delegate from the application's
        /// FldAfterJoin event; otherwise the application would keep calling OnFldAfterJoin on a
        /// disposed form.
        /// </summary>
        private FldAfterJoinEventHandler m_evFldAfterJoin;
        /// <summary>
        /// Child handler for index columns (SYSTTABLEINDCOL), parented to the index handler; every
        /// frmTableIndex dialog receives it, and Dispose disposes it.
        /// </summary>
        private RowsetTreeDefNodeHandler m_nodeIndCol;
        /// <summary>
        /// Same role for foreign key columns (SYSTTABLEFKCOL) under the foreign key handler; every
        /// frmTableFK dialog receives it.
        /// </summary>
        private RowsetTreeDefNodeHandler m_nodeFKCol;
        /// <summary>
        /// The three command delegates are held so Dispose can detach exactly the instances
        /// attached in the constructor; they are nulled afterwards, so a second pass skips the
        /// detach.
        /// </summary>
        private RowsetTreeDefNodeHandler.ExecuteCmdEventHandler m_evColBeforeExecuteCmd;
        private RowsetTreeDefNodeHandler.ExecuteCmdEventHandler m_evIndAfterExecuteCmd;
        private RowsetTreeDefNodeHandler.ExecuteCmdEventHandler m_evFKAfterExecuteCmd;
        /// <summary>
        /// Shared key for the Move To menu item and its command-holder entry. PostInitV adds both
        /// under this name and Dispose removes them by the same name, so the two must match.
        /// </summary>
        private const string CMD_MOVE_TO			= "miMoveTo";
        /// <summary>
        /// These two command names are wired to the wizard buttons only when the editor is a
        /// frmMultiRepEditor, and they are added with m_app as the first argument, unlike Move To,
        /// which passes null.
        /// </summary>
        private const string UPDATE_WIZARD            = "UpdateWizard";
        private const string NORMALIZATION_WIZARD     = "NormalizationWizard";

        /// <summary>
        /// The parameterless constructor builds only the designer controls: no handlers, events or
        /// m_table are set, so methods that use them need the full constructor.
        /// </summary>
        public frmRepEditorChildTable() : base()
        {
			InitializeComponent();
        }
        /// <summary>
        /// Constructor 
        /// </summary>
        /// <param name="app">Application instance</param>
        /// <param name="repEditor">Rep Editor Form (frmRepEditor)</param>
        /// <param name="selectionBufferUI">Selection buffer UI</param>
        /// <param name="frmUserDefAttr">User Defined Attribute Form</param>
        /// <param name="rsSelectionBuffer">Selection buffer row set</param>
        public frmRepEditorChildTable(DalteRia.Application app,
									          DalteRia.Framework.Window.Ext.frmBaseSBEditor repEditor, 
                                              ISelectionBufferUI selectionBufferUI,
                                              DalteRia.UDA.frmUserDefAttr frmUserDefAttr, 
                                              Rowset rsSelectionBuffer) 
			: base(app, repEditor, selectionBufferUI, frmUserDefAttr, rsSelectionBuffer, "TABLE", RepEditorChildTypeE.RE_TABLE, "txtfrmRepTable")
		{           
            // Required by the designer
            //
            InitializeComponent();

            // Must run after InitializeComponent, because it works on tbTable's buttons, which
            // exist only once the designer code has created the toolbar.
            this.InitSystemToolbarv( tbTable.Buttons);

            // Initialize additional stuffs
            m_table = (RepTable) RowsetTree;

            // Create handlers
            //
            RowsetTreeDef rstDef = m_table.RowsetTreeDef;
            GridDataTable tableHelper;
            
            // Set DataGrid columns , set column and datagrid for columns, index, and fks
            // Columns
            //
            RowsetTreeDefNode nodeCol = rstDef.FindNode("SYSTTABLECOL");
            // Columns are read in COLPOS order, the same field the grid helper renumbers below, so
            // the grid shows the stored column order.
            nodeCol.SetSelectSqlOrderBy(" ORDER BY COLPOS");
            // These two replacements remove COLNAME from the insert statement's column list and
            // its :SYSTTABLECOL.COLNAME parameter from the value list, so a new column row is
            // written without COLNAME. Each Replace changes the statement only if it contains that
            // exact text; otherwise the statement is left as it is.
            nodeCol.InsertSqlCommand = nodeCol.InsertSqlCommand.Replace("COLPHYSNAME,COLNAME", "COLPHYSNAME");
            // For example, a value list containing ",:SYSTTABLECOL.COLNAME," keeps a single comma
            // in its place, so the value list stays aligned with the column list shortened above.
            nodeCol.InsertSqlCommand = nodeCol.InsertSqlCommand.Replace(",:SYSTTABLECOL.COLNAME,", ",");
            
            // Columns use the protected handler, which reports the Update action as disabled and
            // forces field protection to read-only, so columns come in through the insert dialog
            // rather than being edited in the grid.
            tbTableColumn.RowsetTreeDefNodeHandler = new SCProtectedNodeHandler(dgColumn, (RowsetTreeDefNodeHandler) RowsetTreeDefFramework, rstDef.FindNode("SYSTTABLECOL"), false);
                                   
            // Index
            //
            tbTableIndex.RowsetTreeDefNodeHandler = new RowsetTreeDefNodeHandler((RowsetTreeDefNodeHandler) RowsetTreeDefFramework, RowsetTree.RowsetTreeDef.FindNode("SYSTTABLEIND"), false);
            // The index and foreign key handlers share the framework handler as parent, like the
            // column handler, and each one gets its grid right after it is built.
            tbTableIndex.RowsetTreeDefNodeHandler.DataGrid = dgIndex;
                                   
            // Foreign key
            //
            tbTableFK.RowsetTreeDefNodeHandler = new RowsetTreeDefNodeHandler((RowsetTreeDefNodeHandler) RowsetTreeDefFramework, RowsetTree.RowsetTreeDef.FindNode("SYSTTABLEFK"), false);
            tbTableFK.RowsetTreeDefNodeHandler.DataGrid = dgFK;
            
            // Child nodes
            m_nodeIndCol    = new SCProtectedNodeHandler(tbTableIndex.RowsetTreeDefNodeHandler, rstDef.FindNode("SYSTTABLEINDCOL"), false);
            m_nodeFKCol     = new RowsetTreeDefNodeHandler(tbTableFK.RowsetTreeDefNodeHandler, rstDef.FindNode("SYSTTABLEFKCOL"), false);
                                                             
            // Create the field join event handler
            m_evFldAfterJoin = new FldAfterJoinEventHandler(OnFldAfterJoin);
            // The application event is not tied to this form, so the subscription stays alive
            // until Dispose removes it.
            this.m_app.FldAfterJoin += m_evFldAfterJoin;

            // Create also the list of available columns
            m_lstAvailableCol = this.m_app.CreateChoiceList(ChoiceType.CT_Invalid);
            
            // We need to track the beforeExecuteCmd event to perform additional checking
            m_evColBeforeExecuteCmd = new RowsetTreeDefNodeHandler.ExecuteCmdEventHandler(this.OnColBeforeExecuteCmd);
            // These subscriptions need the handlers created above; subscribing before they exist
            // would hit a null handler.
            tbTableColumn.RowsetTreeDefNodeHandler.BeforeExecuteCmd += m_evColBeforeExecuteCmd;
            m_evIndAfterExecuteCmd = new RowsetTreeDefNodeHandler.ExecuteCmdEventHandler(this.OnIndAfterExecuteCmd);
            // Index and foreign key dialogs run after the default command, whereas columns are
            // intercepted before it, so the default column insert can be cancelled.
            tbTableIndex.RowsetTreeDefNodeHandler.AfterExecuteCmd += m_evIndAfterExecuteCmd;
            m_evFKAfterExecuteCmd = new RowsetTreeDefNodeHandler.ExecuteCmdEventHandler(this.OnFKAfterExecuteCmd);
            tbTableFK.RowsetTreeDefNodeHandler.AfterExecuteCmd += m_evFKAfterExecuteCmd;

            // Set the grid parameters
            tableHelper = tbTableColumn.RowsetTreeDefNodeHandler.SCGridDataTable;
            // The column grid's own new-row entry is switched off, so rows are added through the
            // insert command path rather than typed into a blank grid row.
            tableHelper.AllowNew = false;
            tableHelper.IsAllowNewPermanent = true;
            // SetReadOnlyState can later detach these up/down buttons again by setting them to
            // null when editing is not allowed.
            tableHelper.DownButton = butDown;
            tableHelper.UpButton = butUp;
            // COLPOS is named as the field the helper renumbers, with a step of 10.
            tableHelper.AutoRenumIncrement = 10;
            tableHelper.AutoRenumField = this.m_app.FieldDef("SYSTTABLECOL", "COLPOS");
            // Grid row errors get a message built from a column logical name in
            // scgridDataTable_DataRowError.
            tableHelper.DataRowError += new DataRowErrorEventHandler(scgridDataTable_DataRowError);
            // The logical name column is shown as a choice list; its items come from the
            // COLNAME_LOGICAL field definition's choice list, which BuildColAvailableListv
            // rebuilds.
            tableHelper.SetColumnControlType(this.m_app.FieldDef("SYSTTABLECOL", "COLNAME_LOGICAL"), CtlType.CT_CHOICE_LIST, false, false);
            // These toolbars also raise plain button clicks, which open the edit dialog for the
            // selected index or foreign key.
            this.tbTableIndex.ButtonClick += new ToolBarButtonClickEventHandler(OnToolBarIndexButtonClick);
            this.tbTableFK.ButtonClick += new ToolBarButtonClickEventHandler(OnToolBarFKButtonClick);

		}
		/// <summary>
		/// Events are removed from each node handler before that handler is disposed, and the base
		/// Dispose runs last, after this form's own cleanup.
		/// </summary>
		protected override void Dispose(bool bDisposing)
		{
            if (bDisposing)
			{
                // The menu item and command are removed only when an editor is attached; they are
                // the ones PostInitV added to that editor's Tools menu and command holder.
                if (m_repEditor != null)
                {
                    DevComponents.DotNetBar.Bar tb = m_repEditor.MainBar.Bars["mnuMain"];
                    DevComponents.DotNetBar.ButtonItem item = (DevComponents.DotNetBar.ButtonItem)tb.Items["miTools"];
                    item.SubItems.Remove(CMD_MOVE_TO);
                    m_repEditor.m_cmdHolder.RemoveCmd(CMD_MOVE_TO);
                    
                }
                if (components != null) 
				    components.Dispose();

                // Remove the events
                if (m_evColBeforeExecuteCmd != null)
                {
                    this.tbTableColumn.RowsetTreeDefNodeHandler.BeforeExecuteCmd -= m_evColBeforeExecuteCmd;
                    m_evColBeforeExecuteCmd = null;
                }
                if (m_evIndAfterExecuteCmd != null)
                {
                    this.tbTableIndex.RowsetTreeDefNodeHandler.AfterExecuteCmd -= m_evIndAfterExecuteCmd;
                    m_evIndAfterExecuteCmd = null;
                }
                if (m_evFKAfterExecuteCmd != null)
                {
                    this.tbTableFK.RowsetTreeDefNodeHandler.AfterExecuteCmd -= m_evFKAfterExecuteCmd;
                    m_evFKAfterExecuteCmd = null;
                }
                
                // Free the handlers
                //
                if (tbTableColumn.RowsetTreeDefNodeHandler != null) tbTableColumn.RowsetTreeDefNodeHandler.Dispose();
                if (tbTableIndex.RowsetTreeDefNodeHandler != null) tbTableIndex.RowsetTreeDefNodeHandler.Dispose();
                if (tbTableFK.RowsetTreeDefNodeHandler    != null) tbTableFK.RowsetTreeDefNodeHandler.Dispose();

                // Free related nodes
                if (m_nodeIndCol != null)
                {
                    m_nodeIndCol.Dispose();
                    m_nodeIndCol = null;
                }
                if (m_nodeFKCol != null)
                {
                    m_nodeFKCol.Dispose();
                    m_nodeFKCol = null;
                }
                
                // Free event handlers
                //
                if (m_evFldAfterJoin != null)
                {
                    this.m_app.FldAfterJoin -= m_evFldAfterJoin;
                    m_evFldAfterJoin = null;
                }
			}
			base.Dispose( bDisposing );
		}

        /// <summary>
        /// Get the table name
        /// </summary>
        private string TableName
        {
            get 
            { 
                // Upper-cases the mixed-case table name, for example "Customer" becomes
                // "CUSTOMER"; CmdMoveTo passes this value to the move dialog.
                return this.m_table.rsTable.TableNameCase.ToUpper();
            }
        }

        /// <summary>
        /// Ask the user for the primary key
        /// </summary>
        /// <param name="rs"></param>
        /// <returns></returns>
        public override bool AskForPrimaryKeyB( DalteRia.Rowset rs)
        {
            // Returns true only when the primary key dialog closes with OK; any other result gives
            // false, and the using block disposes the dialog in every case.
            bool                    res = false;
            frmRepEditorChildTablePK frmTablePK = null;

            using (frmTablePK = new frmRepEditorChildTablePK(rs))
            {
                res = frmTablePK.ShowDialog(m_repEditor) == DialogResult.OK;
            }

            return res;
        }
        
        /// <summary>
        /// Initialize the form after the initial load (i.e. menu attach)
        /// </summary>
        public override void  InitV()
		{
            // base.InitV runs first, so the button and handler changes below are applied on top of
            // the base setup.
            base.InitV();

            // Hide this column toolbar button - should not be visible
            tbTableColumn.Buttons[8].Visible = false;
            // The table toolbar is bound to the framework handler here, after base.InitV, rather
            // than in the constructor.
            tbTable.RowsetTreeDefNodeHandler = (RowsetTreeDefNodeHandler) RowsetTreeDefFramework;

            // Change tooltip for the control button
            //
            this.tbTableIndex.Buttons[10].ToolTipText = m_app.GetAtomText("txtButOpen", AtomType.DICT_STRING);
            this.tbTableFK.Buttons[10].ToolTipText = m_app.GetAtomText("txtButOpen", AtomType.DICT_STRING);
		}

        /// <summary>
        /// End the initialization
        /// </summary>
        public override void PostInitV()
        {
            // base.PostInitV runs first, so the entries added below come after whatever the base
            // has put into the Tools menu and the context menu.
            base.PostInitV();

            DevComponents.DotNetBar.Bar tb;
            // Context menu 
            ContextMenu repEditorContextMenu = m_repEditor.BaseContextMenu;

            tb = m_repEditor.MainBar.Bars["mnuMain"];
            DevComponents.DotNetBar.ButtonItem toolMenuItem = (DevComponents.DotNetBar.ButtonItem)tb.Items["miTools"];
            // The caption comes from the text translator under the command key; the context menu
            // entry below reuses that caption, so both entries read the same.
            DevComponents.DotNetBar.ButtonItem miMoveTo      = new DevComponents.DotNetBar.ButtonItem(CMD_MOVE_TO,      m_txtTranslator.GetItemText(CMD_MOVE_TO, "Text"));

            // Build menus for tool bar
            toolMenuItem.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {miMoveTo});

            // Build menu for popup menu
            MenuItem separator        = new MenuItem("-");
            MenuItem miRepEditTableMoveTo = new MenuItem(miMoveTo.Text);

            repEditorContextMenu.MenuItems.AddRange(new MenuItem[] { separator, 
                                                                         miRepEditTableMoveTo});

            // default cmd holder
            m_repEditor.m_cmdHolder.AddCmd(CMD_MOVE_TO,                new CmdHolder.OnCommand(this.CmdMoveTo), CmdHolder.CmdStateE.sdCmdEnabled);                                              
    
            // The Tools menu item and the context menu item both trigger the same registered
            // command, so either one runs CmdMoveTo.
            m_repEditor.m_cmdHolder.AddTrigger(null, CMD_MOVE_TO,                  miMoveTo, miRepEditTableMoveTo);

            // For any other editor type, no trigger is attached to the two wizard buttons here.
            if (m_repEditor is frmMultiRepEditor)
            {
                m_repEditor.m_cmdHolder.AddTrigger(m_app, UPDATE_WIZARD,           btnUpdate);
                m_repEditor.m_cmdHolder.AddTrigger(m_app, NORMALIZATION_WIZARD,    btnNormalize);
            }
        }
        
        /// <summary>
        /// BeforeOpen followup step
        /// </summary>
        /// <param name="eMode"></param>
        /// <returns>bool of successfull load of the current instance</returns>
		public override bool BeforeOpenB(OpenItemModeE eMode)
		{
            // Passing false makes the list builder also empty the undo tree and the framework
            // rowset before the open, provided the selection buffer has an undeleted line; the
            // base result decides whether the open goes on.
            BuildColAvailableListv(false);
			
            return base.BeforeOpenB(eMode);
        }

        /// <summary>
        /// We need to make sure we are comparing sensitive names to build the system
        /// </summary>
        private void EnsureCaseSensitiveIndex()
        {
            // Index name
            //
            SCUtil.EnsureCaseSensitiveName(m_table.rsTableIndex, "INDEXNAMECASE", "INDEXNAME");
            // FK name
            //
            SCUtil.EnsureCaseSensitiveName(m_table.rsTableForeignKey, "FKNAMECASE", "FKNAME");
        }

        /// <summary>
        /// Necessary work after the open (as getting current state)
        /// </summary>
        public override void AfterOpenV(OpenItemModeE eMode)
        {
            // New and duplicate share one branch: the mixed-case table name is copied from the
            // selection buffer's TABLENAMECASE field, and only a new table also rebuilds the
            // available column list with force.
            switch (eMode)
            {
                case OpenItemModeE.OP_MODE_DUP:
                case OpenItemModeE.OP_MODE_NEW:
                    // Special fields to override
                    //
                    DalteRia.FieldDef fldOri = this.SelectionBufferRowset.RowsetDef.FieldDefs["TABLENAMECASE"];
                    this.fldTABLENAMECASE.FieldDef.Value = fldOri.Value;
                    this.EnsureCaseSensitiveIndex();
                    // Choice list of editor based on choosed system
                    if (eMode == OpenItemModeE.OP_MODE_NEW)
                        BuildColAvailableListv(true);
                    break;
                // An opened table only has its names made case-consistent; BeforeOpenB has already
                // built the available column list.
                case OpenItemModeE.OP_MODE_OPEN:  
                    // Cast to RCTable to reach its typed table name fields.
                    RCTable m_rsTable    = (RCTable) m_table.rsTable;

                    // Ensure that we are case sensitive
                    SCUtil.EnsureCaseSensitiveName(m_rsTable.fldTABLENAMECASE, m_rsTable.fldTABLENAME);
                    EnsureCaseSensitiveIndex();
                    break;
            }
                        
            // With no table line there is nothing to default or bind, so the grids keep the
            // rowsets they had and the controls below stay disabled.
            if (m_table.rsTable.LineCount > 0)
            {
                // In case we duplicate the table (copy from), the column default names
                // may be missing => set them.
                SetDefaultPhysicalColNames();

                RowsetTreeDefNodeHandler handler;

                // Load child rowset after system and version are setted.
                handler = tbTableColumn.RowsetTreeDefNodeHandler;
                // Clearing the rowset first makes the assignment a change even when it is the same
                // rowset object, so the grid is rebound to the loaded rows. The dialogs below use
                // the same pattern.
                handler.Rowset = null;
                handler.Rowset = m_table.rsTableColumn;
                

                handler = tbTableIndex.RowsetTreeDefNodeHandler;
                handler.Rowset = null;
                handler.Rowset = m_table.rsTableIndex;

                handler = tbTableFK.RowsetTreeDefNodeHandler;
                handler.Rowset = null;
                handler.Rowset = m_table.rsTableForeignKey;
            }


            // For example, a table with no line yet leaves column toolbar button 7, the two links
            // and the column editor button disabled; SetReadOnlyState later applies the same rule.
            SCUtil.EnableControl(m_table.rsTable.LineCount != 0, 
                ((ToolBar) tbTableColumn).Buttons[7], 
                staLinkAPPSYSTNAME, 
                staLinkSECTFULLPATH,
                butAvailableCols);

            // At this level (first level of the DalteRiaGrid) we should be unsortable;
            // at this level sorting has a meaning (order), on the child level the sorting is less interesting
            //
            dgColumn.TableStyles[0].AllowSorting = false;
                    
            // Set the default table type and start the column insertion now
            //
            if (eMode == OpenItemModeE.OP_MODE_NEW)
            {
                // Set tableType to table
                fldTABLETYPE.FieldDef.Value = "1";

                // This goes through the same column insert command the toolbar uses, so the column
                // dialog opens right away for the new table.
                tbTableColumn.RowsetTreeDefNodeHandler.HandleCommand(sdToolbarCmd.sdCmdInsert, true);
            }
            
            // base.AfterOpenV runs last, after the rowsets are bound and, for a new table, after
            // the column insert dialog has been shown.
            base.AfterOpenV(eMode);
        }
        
        /// <summary>
        /// Change read/write according to property
        /// </summary>
        /// <param name="bEnabled">Property</param>
        protected override void SetReadOnlyState(bool bEnabled)
        {
            // The base state is applied first, then narrowed: editing is allowed only when the
            // caller enables it and the table has at least one line. For example, bEnabled true
            // with LineCount 0 gives sdAllow_No everywhere.
            base.SetReadOnlyState(bEnabled);
                        
            bEnabled = (bEnabled && (m_table.rsTable.LineCount != 0));

            RowsetTreeDefNodeHandler colWrapper   = (RowsetTreeDefNodeHandler) this.tbTableColumn.RowsetTreeDefNodeHandler;
            RowsetTreeDefNodeHandler indexWrapper = (RowsetTreeDefNodeHandler) this.tbTableIndex.RowsetTreeDefNodeHandler;
            RowsetTreeDefNodeHandler fkWrapper    = (RowsetTreeDefNodeHandler) this.tbTableFK.RowsetTreeDefNodeHandler;
            GridDataTable colHelper = this.tbTableColumn.RowsetTreeDefNodeHandler.SCGridDataTable;

            // One permission value is applied to update, insert and delete on all four handlers
            // (table, column, index, foreign key), so they never differ.
            sdAllow allow = bEnabled ? sdAllow.sdAllow_Yes : sdAllow.sdAllow_No;

			((RowsetTreeDefNodeHandler) RowsetTreeDefFramework).AllowUpdate = allow;
			colWrapper.AllowUpdate         = allow;
            indexWrapper.AllowUpdate       = allow;
            fkWrapper.AllowUpdate          = allow;

            ((RowsetTreeDefNodeHandler) RowsetTreeDefFramework).AllowInsert = allow;
            colWrapper.AllowInsert         = allow;
            indexWrapper.AllowInsert       = allow;
            fkWrapper.AllowInsert          = allow;

            ((RowsetTreeDefNodeHandler) RowsetTreeDefFramework).AllowDelete = allow;
            colWrapper.AllowDelete         = allow;
            indexWrapper.AllowDelete       = allow;
            fkWrapper.AllowDelete          = allow;

            // Up/down are disabled first and then attached to the helper only when editing is
            // allowed; a null button leaves the helper without move controls, so rows cannot be
            // reordered in read-only mode.
            SCUtil.EnableControl(false, this.butDown, this.butUp);
            colHelper.DownButton = bEnabled?this.butDown:null;
            colHelper.UpButton   = bEnabled?this.butUp:null;

            // The incomming columns should be limited by builder to the system
            // So we should not permit the deletion here
            SCUtil.EnableControl(bEnabled, 
                ((ToolBar) tbTableColumn).Buttons[7], 
                staLinkAPPSYSTNAME, 
                staLinkSECTFULLPATH,
                butAvailableCols);
               
            // The four rowset definitions (table, column, index, foreign key) are passed with true
            // exactly when editing is not allowed.
            EditorFieldConfiguration.IgnoreRowsetDefs(!bEnabled, ((RowsetTreeDefNodeHandler) RowsetTreeDefFramework).RowsetTreeDefNode.RowsetDef,
                                                    colWrapper.RowsetTreeDefNode.RowsetDef,
                                                    indexWrapper.RowsetTreeDefNode.RowsetDef,
                                                    fkWrapper.RowsetTreeDefNode.RowsetDef);
													
        }

        public override bool BeforeSaveB()
        {
            // The table checks run only if the base validation passed; a false from any step is
            // returned.
            bool bValidated = base.BeforeSaveB();
            
            if (bValidated)
            {
                // A table line marked Deleted gets the delete validation instead of the save
                // validation and skips the case-sensitive name step.
                if (m_table.rsTable.LineState != LineState.Deleted)
                {
                    SCUtil.EnsureCaseSensitiveName(m_table.rsTable.fldTABLENAMECASE, m_table.rsTable.fldTABLENAME);
                    
                    bValidated = m_table.ValidateBeforeSave();
                }
                else bValidated = m_table.ValidateBeforeDelete();

                // The column passes run for saves and deletes alike once validation has passed;
                // blanking the default physical names comes last, and AfterSaveB undoes it.
                if (bValidated)
                {
                    // Check if an unused columns if any
                    CheckUnusedColumns(); 

                    // default physical col names
                    RemoveDefaultPhysicalColNames();
                }
            }
            return bValidated;
        }

        /// <summary>
        /// After Save is handled to reset default stuffs
        /// </summary>
        /// <returns>The status of the operation</returns>
        public override bool AfterSaveB()
        {
            // Replace new value for newly inserted columns (logical_name <=> physical_name)
            EnsureNewColNames();

            // Default all columns
            SetDefaultPhysicalColNames();

            // The base step runs only after both column passes above, so it sees the restored
            // physical names.
            return base.AfterSaveB();
        }

        /// <summary>
        /// The extended update runs only when the base one succeeds. It receives this table's
        /// system name and the GetModulesUsingTable key, and its result becomes the return value.
        /// </summary>
        public override bool ModChgLastModifDateB()
        {
            bool bRes = base.ModChgLastModifDateB();
            
            if (bRes)
            {
                bRes = ModChgLastModifDateEx(fldAPPSYSTNAME.FieldDef.Value, "GetModulesUsingTable");
            }
            
            return bRes;
        }

        /// <summary>
        /// Ensure that the column name follows the logical name
        /// </summary>
        private void EnsureNewColNames()
        {
            // The root's first child rowset is read as the column rowset, as in the other column
            // passes of this form.
            Rowset      rsCol = RowsetTree.RootRowset.ChildRowsets[0];
            FieldDefs   fields = rsCol.RowsetDef.FieldDefs;
            FieldDef    fldColName = fields["COLNAME"];
            FieldDef    fldColLogicalName = fields["COLNAME_LOGICAL"];

            // Keep pos & rows state
            rsCol.SaveLinePos();
            
            // Go for inserted & updated columns
            try
            {
                int nLines = rsCol.LineCount;
                for (int i = 0; i < nLines; i++)
                {
                    // SelectLine makes row i current, so the shared field definitions read and
                    // write that row; the finally block restores the saved position even if a step
                    // throws.
                    rsCol.SelectLine(i, false, false);

                    // For example, COLNAME "ADDR" with COLNAME_LOGICAL "ADDRESS" gets COLNAME
                    // "ADDRESS"; rows where the two already match are left untouched.
                    if (fldColName.Value != fldColLogicalName.Value)
                    {
                        // The line is marked Updated while the value is set and then set to Valid,
                        // so the row ends in the Valid state rather than Updated.
                        rsCol.LineState = LineState.Updated;
                        fldColName.SetValue(fldColLogicalName.Value, false, SetFieldOpt.SF_NO_VALIDATION);
                        rsCol.LineState = LineState.Valid;
                    }
                }
            }
            finally
            {
                // Free
                rsCol.RestoreLinePos(true);
            }
        }

        /// <summary>
        /// Make sure that physical name = logical name by default
        /// Tool will take care of it later but not as there is a mechanism
        /// for default values
        /// </summary>
        private void SetDefaultPhysicalColNames()
        {
            Rowset      rsCol    = RowsetTree.RootRowset.ChildRowsets[0];
            FieldDefs   fields      = rsCol.RowsetDef.FieldDefs;
            FieldDef    fldLogName  = fields["COLNAME_LOGICAL"];
            FieldDef    fldPhysName = fields["COLPHYSNAME"];

            // Keep pos & rows state
            rsCol.SaveLinePos();
            
            // Go for inserted & updated columns
            try
            {
                int nLines = rsCol.LineCount;

                for (int i=0; i < nLines; i++)
                {
                    rsCol.SelectLine(i, false, false);
                    
                    // Only null physical names are filled: logical "ADDR" with a null physical
                    // name gets physical "ADDR", and a physical name that already has a value is
                    // kept.
                    if (fldPhysName.IsNull)
                    {
                        fldPhysName.SetValue(fldLogName.Value, false, SetFieldOpt.SF_NO_VALIDATION);
                    }
                }
            }
            finally
            {
                // Free
                rsCol.RestoreLinePos(true);
            }
        }

        /// <summary>
        /// Reverse of SetDefaultPhysicalColNames for rows about to be saved: only Inserted or
        /// Updated lines are checked, and a physical name equal to the logical name is cleared to
        /// an empty string, so only physical names that differ from the logical name keep a value.
        /// </summary>
        private void RemoveDefaultPhysicalColNames()
        {
            Rowset      rsCol      = RowsetTree.RootRowset.ChildRowsets[0];
            FieldDefs   fields     = rsCol.RowsetDef.FieldDefs;
            FieldDef    fldLogName  = fields["COLNAME_LOGICAL"];
            FieldDef    fldPhysName = fields["COLPHYSNAME"];
            LineState   state;

            // Keep pos & rows state
            rsCol.SaveLinePos();
            
            // Go for inserted & updated columns
            try
            {
                int nLines = rsCol.LineCount;
                for (int i = 0; i < nLines; i++)
                {
                    // ThisLineState reads line i's state without selecting it, so only changed
                    // rows are selected.
                    state = rsCol.ThisLineState(i);

                    if (state == LineState.Updated || state == LineState.Inserted)
                    {
                        rsCol.SelectLine(i, false, false);

                        // For example, an Inserted row with logical "ADDR" and physical "ADDR"
                        // gets an empty physical name, while physical "ADDR_1" stays.
                        if (fldPhysName.Value == fldLogName.Value)
                        {
                            fldPhysName.SetValue(string.Empty, false, SetFieldOpt.SF_NO_VALIDATION);
                        }
                    }
                }
            }
            finally
            {
                // Free
                rsCol.RestoreLinePos(true);
            }
        }

        /// <summary>
        /// This top level is just used to warn if an inserted column is not used
        /// </summary>
        private void CheckUnusedColumns()
        {
            Rowset      rsCols;
            LineState   state;
            DialogResult dr;
            FieldDefs   fdCols;
            FieldDef    fldColNameDeleted, fldColLogicalName;
            int         nLines;
            // The delete statement is fetched from the dictionary at most once per call, the first
            // time a deletion is confirmed, and then reused for later columns.
            string      sSqlDelete = string.Empty;
            
            rsCols = RowsetTree.RootRowset.ChildRowsets[0];
            fdCols = rsCols.RowsetDef.FieldDefs;
            fldColNameDeleted = fdCols["COLNAME"];
            fldColLogicalName = fdCols["COLNAME_LOGICAL"];

            // Keep pos & rows state
            rsCols.SaveLinePos();
            
            // Go for inserted columns
            try
            {
                nLines = rsCols.LineCount;
                for (int i = 0; i < nLines; i++)
                {
                    state = rsCols.ThisLineState(i);
                    
                    // Only Inserted rows are examined; updated or unchanged rows never lead to the
                    // delete prompt.
                    if (state == LineState.Inserted)
                    {
                        // Selecting the row lets the two field definitions read its values; a
                        // candidate is a row whose COLNAME is in the available list and differs
                        // from its logical name.
                        rsCols.SelectLine(i, false, false);
                        // Check if colname is available, and names (logical & physical) differ
                        if (m_lstAvailableCol.FindCode(fldColNameDeleted.Value) != -1 && 
                            fldColNameDeleted.Value != fldColLogicalName.Value)
                        {
                            // Check if this col is used - if not warn a delete in database will be done
                            //
                            if (IsColumnUsed() == false)
                            {
                                // The prompt text is the column name followed by the dictionary
                                // message; nothing is deleted unless the user answers Yes and
                                // ManageColumnIntegrity returns true.
                                dr = MessageBox.Show(fldColNameDeleted.Value + m_app.GetAtomText("DEL_COL_NOT_USED", AtomType.DICT_STRING), 
                                                    "Rep++ Studio", 
                                                    MessageBoxButtons.YesNo);
                                if (dr == DialogResult.Yes)
                                {
                                    // Check for index and foreign key if any that may be 
                                    //
                                    if (ManageColumnIntegrity(rsCols, fldColNameDeleted) == true)
                                    {                                        
                                        // Set the delete statement
                                        if (sSqlDelete == string.Empty) sSqlDelete = m_app.GetAtomText("DEL_UNUSED_COL", AtomType.SQL_STRING);
                                        // Do deletion
                                        //
                                        if (m_app.DataConnection.Execute(sSqlDelete) != 0)
                                            MessageBox.Show(m_app.Tool.DBErrorMessage, "Rep++ Studio");
                                    }
                                }
                            } // is not used
                        } // is available
                    } // is inserted
                } // for
            }
            finally
            {
                // Free
                rsCols.RestoreLinePos(true);
            }
        }
        /// <summary>
        /// Look for index and fk possibly using the refencing column
        /// </summary>
        /// <param name="rsCols">Columns intended to be deleted</param>
        /// <param name="fldColName">DalteRia name</param>
        /// <returns>False if a Check dialog show that reference should be avoided</returns>
        private bool ManageColumnIntegrity(DalteRia.Rowset rsCols, FieldDef fldColName)
        {
            // Returns the result of IsRefencedBy, which checks SYSTQUEST rows matching this
            // table's system name and the column name and lists SECTFULLPATH and QUNAME for each
            // reference; CheckUnusedColumns deletes only when this is true.
            bool            bQuit;
            frmIntegrityColumn  checkRef;

            // The WHERE clause binds :SYSTTABLE.APPSYSTNAME and :SYSTTABLECOL.COLNAME, so it
            // depends on the current table line and on the column line the caller has selected.
            using (checkRef = new frmIntegrityColumn(m_app, "WHERE APPSYSTNAME=:SYSTTABLE.APPSYSTNAME AND COLNAME=:SYSTTABLECOL.COLNAME"))
            {
                bQuit = checkRef.IsRefencedBy(rsCols,
                        new string[] {"SYSTQUEST"}, 
                        new string[][] {new string[] {"APPSYSTNAME", "COLNAME"}},
                        new FieldDef[][] {new FieldDef[] {fldAPPSYSTNAME.FieldDef, fldColName}},
                        new string[][] {new string[] {"SECTFULLPATH", "QUNAME"}},
                        m_app.GetAtomText("txtIntegrityColumn", AtomType.DICT_STRING),
                        new string[] {m_app.GetAtomText("txtIntegrityColumnFieldTitle", AtomType.DICT_STRING)},
                        m_app.GetAtomText("txtIntegrityColumnUsedByFields", AtomType.DICT_STRING));
            }

            return bQuit;
        }

        /// <summary>
        /// Check if a column is used by intented to be deleted
        /// </summary>
        private bool IsColumnUsed()
        {
            string          sql;
            SqlCursor       curTable;
            bool            bUsed = true;   // Default assume that it is used - a warning could be unfrequent

            sql = m_app.GetAtomText("IS_COL_USED", AtomType.SQL_STRING);

            // If the query fails, bUsed stays true and no delete prompt is shown; the cursor is
            // closed only when the query succeeded and opened it.
            if (m_app.DataConnection.Execute(sql, out curTable) == 0)
            {
                // The column counts as unused only when the first Next call returns 30; any other
                // return code keeps it marked as used.
                bUsed = curTable.Next() != 30;
                curTable.Close();
            }
            
            return bUsed;
        }

        /// <summary>
        /// Build list of column available for system
        /// </summary>
        private void BuildColAvailableListv(bool bForce)
        {
            // With no undeleted line in the selection buffer nothing happens here: no clearing and
            // no list builds.
            if (this.SelectionBufferRowset.UndelLineCount > 0)
            {
                string sApp, sSect;
                FieldDefs fdefs;

                fdefs = this.SelectionBufferRowset.RowsetDef.FieldDefs;
                // The system and section come from the selection buffer's current field values,
                // not from this form's fields.
                sApp  = fdefs["APPSYSTNAME"].Value;
                sSect = fdefs["SECTFULLPATH"].Value;
                // Only the non-forced call from BeforeOpenB empties the undo tree and the
                // framework rowset; the forced calls elsewhere keep the loaded rows.
                if (bForce == false)
                {
                    // Free Undo object and rowset
                    ((RowsetTreeDefHandlerBase) RowsetTreeDefFramework).UndoRowsetTree.Empty();
                    ((RowsetTreeDefNodeHandler) RowsetTreeDefFramework).Rowset.Empty();
                }
                // Should be first
                SCUtil.BuildColNameListV(this.m_app, sApp, sSect, this.m_app.FieldDef("SYSTTABLECOL", "COLNAME_LOGICAL").ChoiceList, true);
                // This list should never be RO only RW (grid operation for the UI)
                SCUtil.BuildColNameListV(this.m_app, sApp, sSect, m_lstAvailableCol, false);
            }
        }


        /// <summary>
        /// Join event: set the column type description
        /// </summary>
        private void OnFldAfterJoin(object sender, FieldEventArgs e)
        {
            // Only joins on COLNAME or COLNAME_LOGICAL are handled; every other field join the
            // application raises is ignored.
            if (e.FieldDef.Name == "COLNAME" ||
                e.FieldDef.Name == "COLNAME_LOGICAL")
            {
                RepColumn.ColTypeE eType;
                // Reads the active rowset of the column node, so the description is written into
                // whichever column row is current at join time.
                Rowset rsColumn = RowsetTree.RowsetTreeDef.FindNode("SYSTTABLECOL").RowsetDef.ActiveRowset;
                FieldDefs fdefs = rsColumn.RowsetDef.FieldDefs;
                FieldDef  fdColType = fdefs["COLTYPE"];
                FieldDef  fdColMaxSize = fdefs["COLMAXSIZE"];
                FieldDef  fdColNumDec = fdefs["COLNUMDEC"];
                FieldDef  fdColTypeDesc = fdefs["COLTYPEDESC"];

                // COLTYPE is converted to an int and cast to the enum; a value that matches no
                // case falls through to default.
                eType = (RepColumn.ColTypeE)SCUtil.ConvertToInt(fdColType.Value);
                string sDesc = string.Empty;
                int nLineNo;

                switch (eType)
                {
                    case RepColumn.ColTypeE.CT_VAR_STRING :
                        // Sized types format their dictionary text with COLMAXSIZE; decimal and
                        // float also pass COLNUMDEC.
                        sDesc = m_app.Tool.FormatMessage(m_app.GetAtomText("COL_TYPE_DESC_VARCHAR", AtomType.DICT_STRING), fdColMaxSize.Value);
                        break;
                    case RepColumn.ColTypeE.CT_DATE_TIME :
                        sDesc = m_app.GetAtomText("COL_TYPE_DESC_DATETIME", AtomType.DICT_STRING);
                        break;
                    case RepColumn.ColTypeE.CT_DECIMAL :
                        sDesc = m_app.Tool.FormatMessage(m_app.GetAtomText("COL_TYPE_DESC_DECIMAL", AtomType.DICT_STRING), fdColMaxSize.Value, fdColNumDec.Value);
                        break;
                    case RepColumn.ColTypeE.CT_OBJECT :
                        sDesc = m_app.Tool.FormatMessage(m_app.GetAtomText("COL_TYPE_DESC_LONG", AtomType.DICT_STRING), fdColMaxSize.Value);
                        break;
                    case RepColumn.ColTypeE.CT_INTEGER_16 :
                        sDesc = m_app.GetAtomText("COL_TYPE_DESC_INT_16", AtomType.DICT_STRING);
                        break;
                    case RepColumn.ColTypeE.CT_INTEGER_32 :
                        sDesc =m_app.GetAtomText("COL_TYPE_DESC_INT_32", AtomType.DICT_STRING);
                        break;
                    case RepColumn.ColTypeE.CT_FLOAT:
                        sDesc = m_app.Tool.FormatMessage(m_app.GetAtomText("COL_TYPE_DESC_FLOAT", AtomType.DICT_STRING), fdColMaxSize.Value, fdColNumDec.Value);
                        break;
                    case RepColumn.ColTypeE.CT_FIX_STRING :
                        sDesc = m_app.Tool.FormatMessage(m_app.GetAtomText("COL_TYPE_DESC_CHAR", AtomType.DICT_STRING), fdColMaxSize.Value);
                        break;
                    case RepColumn.ColTypeE.CT_DATE:
                        sDesc = m_app.GetAtomText("COL_TYPE_DESC_DATE", AtomType.DICT_STRING);
                        break;
                    case RepColumn.ColTypeE.CT_TIME :
                        sDesc = m_app.GetAtomText("COL_TYPE_DESC_TIME", AtomType.DICT_STRING);
                        break;
                    default :
                        // Unlisted types take their description from COLTYPE's own choice list; a
                        // value not in that list leaves the description empty.
                        nLineNo = fdColType.ChoiceList.FindValue(fdColType.Value);
                        if (nLineNo != -1)
                        {
                           sDesc = fdColType.ChoiceList.GetDesc(nLineNo);
                        }
                        break;
                }
                // An empty description leaves COLTYPEDESC as it was; otherwise the text is cut to
                // the field size, so a 40-character text with MaxSize 30 keeps its first 30
                // characters.
                if (sDesc != string.Empty)    
                    fdColTypeDesc.Value = sDesc.Substring(0, Math.Min(sDesc.Length, fdColTypeDesc.MaxSize));
            }
        }
        protected override void OnFldAfterValidAns(object sender, FieldEventArgs e)
        {
        }
        private void scgridDataTable_DataRowError(object sender, DataRowErrorEventArgs e)
        {
            RCTableColumn colSource;

            // The message is formatted with the logical name from the column rowset's current
            // line.
            colSource = m_table.rsTableColumn;
            if (colSource != null)
            {
                e.RowError.RowError = string.Format(m_app.GetAtomText("errColNotFound", AtomType.DICT_AUTO), colSource.fldCOLNAME_LOGICAL.Value);
            }       
        }
        /// <summary>
        /// We couldn't integrate SCHSpecialHandler here
        /// since the window form is quite specific
        /// Ind cols.
        /// </summary>
        private void OnColBeforeExecuteCmd(object sender, RowsetTreeDefNodeHandler.ExecuteCmdEventArgs e)
        {
            Rowset rSet, rsCol;
            frmTableColumn frmCol;

            // The column rowset is the root's first child, and the dialog edits it directly.
            rSet = RowsetTree.RootRowset;
            rsCol = rSet.ChildRowsets[0];

            switch (e.Cmd)
            {
                // The dialog fully replaces the insert: e.Cancel is set whether the dialog
                // returned OK or not, so the handler's default insert never runs.
                case sdToolbarCmd.sdCmdInsert :
                    // Make sure we don't have new stuffs
                    //
                    BuildColAvailableListv(true);

                    // The dialog receives the freshly rebuilt available list and edits rsCol in
                    // place.
                    frmCol = new frmTableColumn(m_repEditor, rsCol, m_lstAvailableCol);
                    if (frmCol.ShowDialog(m_repEditor) == DialogResult.OK)
                    {
                        // refresh the choice list ctrl
                        // to be re-built
                        if (frmCol.IsColumnEditorOpened) BuildColAvailableListv(true);

                        // Rebinding and then refreshing the data table shows the rows the dialog
                        // added, with their current line states.
                        this.tbTableColumn.RowsetTreeDefNodeHandler.Rowset = null;
                        this.tbTableColumn.RowsetTreeDefNodeHandler.Rowset = rsCol;

                        // refresh row states
                        ((DataTableRowset) tbTableColumn.RowsetTreeDefNodeHandler.SCGridDataTable).Refresh();

                    }
                    frmCol.Dispose();
                    frmCol = null;
                    // rsCol is selected again after the dialog is disposed, whatever the dialog's
                    // result.
                    rsCol.Select();

                    // Cancel auto command if any
                    //
                    e.Cancel = true;
                    break;
                // The delete goes ahead only if CheckColIndexesAndFKs returns an empty string; any
                // other text is shown to the user and cancels the delete.
                case sdToolbarCmd.sdCmdDelete :
                    string        sqlError;
                    FieldDef      fldColName = rsCol.RowsetDef.FieldDefs["COLNAME"];

                    sqlError = m_table.CheckColIndexesAndFKs(fldColName, rSet);
                    if (sqlError != string.Empty)
                    {
                        MessageBox.Show(sqlError, "Rep++ Studio", MessageBoxButtons.OK);
                        e.Cancel = true;
                    }
                    break;
            }
        }

        private void OnIndAfterExecuteCmd(object sender, RowsetTreeDefNodeHandler.ExecuteCmdEventArgs e)
        {
            Rowset              rsIndex;
            ChoiceList          listNameCol;
            frmTableIndex       frmIndex;

            rsIndex     = m_table.rsTableIndex;

            switch (e.Cmd)
            {
                // Insert and duplicate share one path: the COLNAME values of the table's columns
                // become the dialog's choice list, and the dialog opens in add mode on the index
                // rowset.
                case sdToolbarCmd.sdCmdInsert :
                case sdToolbarCmd.sdCmdDuplicate :
                    SCUtil.BuildItemListFromRowsetV(m_table.rsTableColumn, "COLNAME", out listNameCol);
                    frmIndex = new frmTableIndex(this.m_repEditor, rsIndex, m_nodeIndCol, 
                                                         listNameCol, FormCmdE.sdFormAdd);

					// Cancel deletes the current index line, so an abandoned insert or duplicate
					// leaves no new line behind.
					if (frmIndex.ShowDialog(m_repEditor) ==  DialogResult.Cancel )
					{
						rsIndex.DeleteLine(); 
					}
                    // The grid is rebound whether the dialog was confirmed or cancelled.
                    tbTableIndex.RowsetTreeDefNodeHandler.Rowset = null;
                    tbTableIndex.RowsetTreeDefNodeHandler.Rowset = rsIndex;

                    frmIndex.Dispose();
                    frmIndex = null;
                    
                    // We do create the rowset
                    // and the modification stuffs are handled
                    //
                    // Cancel auto command
                    //
                    e.Cancel = true;
                    break;
            }
        }

        /// <summary>
        /// Open dialog
        /// </summary>
        private void OnToolBarIndexButtonClick(System.Object sender,System.Windows.Forms.ToolBarButtonClickEventArgs e)
        {
            // Only a button whose Tag text is "200" is handled here; this handler does nothing for
            // the other buttons.
            if (e.Button.Tag.ToString() == "200")
            {
                // A negative CurrentLine means no index row is selected, and then no dialog opens.
                if ((m_table.rsTableIndex.CurrentLine >= 0))
                {
                    Rowset              rsIndex;
                    ChoiceList          listNameCol;
                    frmTableIndex       frmIndex;

                    rsIndex     = m_table.rsTableIndex;

                    SCUtil.BuildItemListFromRowsetV(m_table.rsTableColumn, "COLNAME", out listNameCol);

                    // Same dialog as for insert, but in modify mode on the selected line; Cancel
                    // leaves the grid binding as it was.
                    frmIndex = new frmTableIndex(this.m_repEditor, rsIndex, m_nodeIndCol, 
                                                             listNameCol, FormCmdE.sdFormModify);
                    if (frmIndex.ShowDialog(m_repEditor) != DialogResult.Cancel)
                    {
                        // refresh row states
                        tbTableIndex.RowsetTreeDefNodeHandler.Rowset = null;
                        tbTableIndex.RowsetTreeDefNodeHandler.Rowset = rsIndex;
                    }
                    
                    frmIndex.Dispose();
                    frmIndex = null;
                }
            }
        }

        private void OnFKAfterExecuteCmd(object sender, RowsetTreeDefNodeHandler.ExecuteCmdEventArgs e)
        {
            Rowset              rsFK;
            ChoiceList          listNameCol;
            frmTableFK          frmFK;
            
            rsFK    = m_table.rsTableForeignKey;

            switch (e.Cmd)
            {
                // Mirrors the index path, except that Cancel deletes the current foreign key line
                // and the grid is rebound after the dialog is disposed.
                case sdToolbarCmd.sdCmdInsert :
                case sdToolbarCmd.sdCmdDuplicate :
                    SCUtil.BuildItemListFromRowsetV(m_table.rsTableColumn, "COLNAME", out listNameCol);
                    frmFK = new frmTableFK(this.m_repEditor, rsFK, m_nodeFKCol, 
                                                   listNameCol, FormCmdE.sdFormAdd);
                    if (frmFK.ShowDialog(m_repEditor) == DialogResult.Cancel)
                    {
                        rsFK.DeleteLine();
                    }

                    frmFK.Dispose();
                    frmFK = null;
                                        
                    // We do create the rowset
                    // and the modification stuffs are handled
                    //
                    // Cancel auto command
                    //
                    e.Cancel = true;
                    tbTableFK.RowsetTreeDefNodeHandler.Rowset = null;
                    tbTableFK.RowsetTreeDefNodeHandler.Rowset = rsFK;
                    break;
            }
        }
        private void OnToolBarFKButtonClick(object sender, ToolBarButtonClickEventArgs e)
        {
            // Same Tag and selected-line rules as the index toolbar handler, applied to the
            // foreign key rowset.
            if (e.Button.Tag.ToString() == "200")
            {
                if ((m_table.rsTableForeignKey.CurrentLine >= 0))
                {
                    Rowset              rsFK;
                    ChoiceList          listNameCol;
                    frmTableFK          frmFK;
            
                    rsFK    = m_table.rsTableForeignKey;

                    SCUtil.BuildItemListFromRowsetV(m_table.rsTableColumn, "COLNAME", out listNameCol);
                   
                    frmFK = new frmTableFK(this.m_repEditor, rsFK, m_nodeFKCol, 
                                              listNameCol, FormCmdE.sdFormModify);
                    if (frmFK.ShowDialog(m_repEditor) != DialogResult.Cancel)
                    {
                        // refresh row states
                        tbTableFK.RowsetTreeDefNodeHandler.Rowset = null;
                        tbTableFK.RowsetTreeDefNodeHandler.Rowset = rsFK;
                    }
                    
                    frmFK.Dispose();
                    frmFK = null;
                }
            }
        }
        /// <summary>
        /// Opens the selected foreign key in modify mode like the toolbar handler, but refreshes
        /// the grid's data table instead of rebinding the rowset.
        /// </summary>
        private void OnButOpenFKClick(object sender, EventArgs e)
        {
            Rowset              rsFK;
            ChoiceList          listNameCol;
            frmTableFK          frmFK;
            
            rsFK    = m_table.rsTableForeignKey;

            if ((rsFK.CurrentLine >= 0))
            {
                SCUtil.BuildItemListFromRowsetV(m_table.rsTableColumn, "COLNAME", out listNameCol);
                
                frmFK = new frmTableFK(this.m_repEditor, rsFK, m_nodeFKCol, 
                                                     listNameCol, FormCmdE.sdFormModify);
                if (frmFK.ShowDialog(m_repEditor) != DialogResult.Cancel)
                {
                    ((DataTableRowset) tbTableFK.RowsetTreeDefNodeHandler.SCGridDataTable).Refresh();
                }
                
                frmFK.Dispose();
                frmFK = null;
            }
        }

        /// <summary>
        /// Handle the link
        /// </summary>
        private void OnLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            FldLinkLabel    staLink;
            
            // The as-cast gives null for any sender that is not a FldLinkLabel, and then nothing
            // happens.
            staLink = sender as FldLinkLabel;
            
            if (staLink != null)
            {
                // Show Link form according to the passed rowset name
                switch (staLink.FieldName)
                {
                    // Both dialogs take this table's system name; the section dialog also takes
                    // the section path.
                    case "APPSYSTNAME" :
                        frmSingleRepEditor.ShowSystemDialog((Form) m_repEditor, m_repEditor, this.fldAPPSYSTNAME.FieldDef.Value);
                        break;
                    case "SECTFULLPATH" :
                        frmSingleRepEditor.ShowSectionDialog((Form) m_repEditor, m_repEditor, this.fldAPPSYSTNAME.FieldDef.Value, this.fldSECTFULLPATH.FieldDef.Value);
                        break;
                }
            }
        }

        private void butAvailableCols_Click(object sender, EventArgs e)
        {
            string sSystemName, sSectFullPath;

            // Any editor that is not a frmMultiRepEditor is cast to frmSingleRepEditor, so any
            // other editor type would throw InvalidCastException here.
            if (m_repEditor is frmMultiRepEditor)
            {
                sSystemName    = ((frmMultiRepEditor) m_repEditor).CurrentSystemName;
                sSectFullPath  = ((frmMultiRepEditor) m_repEditor).CurrentSectFullPath;
            }
            else
            {
                sSystemName    = ((frmSingleRepEditor) m_repEditor).CurrentSystemName;
                sSectFullPath  = ((frmSingleRepEditor) m_repEditor).CurrentSectFullPath;  
            }

            // The column dialog receives an empty string as its last argument.
            frmSingleRepEditor.ShowColumnDialog(this, m_repEditor, sSystemName, sSectFullPath, string.Empty);
            // After the column editor closes, the lists are rebuilt with force, so they pick up
            // changes made there without clearing the loaded rows.
            BuildColAvailableListv(true);

        }

        private void CmdMoveTo()
        {
            // Moving is refused while the framework handler reports unsaved changes; in that case
            // the user is told to save first.
            if (!((RowsetTreeDefNodeHandler) RowsetTreeDefFramework).IsDirtyB())
            {
                frmMoveTo   frmMove;

                // The move dialog receives the upper-cased table name, the system and section, the
                // security object and the editor's configuration helper, so the editor must be a
                // frmSerializabledForm.
                using (frmMove = new frmMoveTo(m_app, SCUtil.ComponentTypeE.CT_Table, 
                                                 TableName, fldAPPSYSTNAME.FieldDef.Value, 
                                                 fldSECTFULLPATH.FieldDef.Value, 
                                                 StudioSecurity, 
                                                 ((frmSerializabledForm) this.RepositoryEditor).ConfigHelper)
                       )
                {
                    // Only an OK result refreshes the editor; cancelling leaves the form as it is.
                    if (frmMove.ShowDialog() == DialogResult.OK)
                    {
                        // Force reopen of this top document
                        m_repEditor.FormRefresh();
                    }
                }
            }
            else
            {
                MessageBox.Show(m_app.GetAtomText("txtSaveBeforeMoveObject", AtomType.DICT_STRING), 
                                m_app.GetAtomText("txtPrgTitle", AtomType.DICT_STRING));
            }
        }


        #region FormCmd

        protected override void CmdCopyFrom()
        {
            // The copy-from form is shown modeless and owned by the editor, so it stays above the
            // editor and closes with it; it is kept in CopyFromForm.
            CopyFromForm = new frmRepEditorCopyFromTable(m_app, this);
            m_repEditor.AddOwnedForm(CopyFromForm);
            CopyFromForm.Show();
        }

        #endregion
        #region Code generated by the Designer

        private Button butAvailableCols;
		#region "Form variables"
        /// <summary>
        /// Modes passed to the index and foreign key dialogs: sdFormAdd after insert or duplicate,
        /// and sdFormModify when opening the selected line.
        /// </summary>
        public enum FormCmdE
        {
            sdFormNone   = 0,
            sdFormAdd    = 1,
            sdFormDuplicate=2,
            sdFormModify = 3
        }       
        #endregion
		#region "Node definition"
        #endregion
		#region Nested Class
        /// <summary>
        /// Need to overide the file path control for detailled grid type
        /// </summary>
        public class SCProtectedNodeHandler : RowsetTreeDefNodeHandler
        {
			/// <summary>
			/// Used for the column grid handler and for the index-column child handler.
			/// </summary>
			public SCProtectedNodeHandler(RowsetTreeDefNodeHandler nodeFather, RowsetTreeDefNode node, bool bSeeDelLine) : base(nodeFather, node, bSeeDelLine) 
			{
			}
            /// <summary>
            /// Chains to the plain constructor and then attaches the grid, so the grid is set only
            /// after the base handler is built.
            /// </summary>
            public SCProtectedNodeHandler(DataGrid dataGrid, RowsetTreeDefNodeHandler nodeFather, RowsetTreeDefNode node, bool bSeeDelLine) : this(nodeFather, node, bSeeDelLine)
            {
                this.DataGrid = dataGrid;
            }
            /// <summary>
            /// Update is always reported as disabled, whatever read-only state the form sets; the
            /// base class answers for every other action.
            /// </summary>
            public override bool GetActionState(sdAction eAction)
            {
                bool bEnabled;

                switch(eAction)
                {
                    case sdAction.sdAction_Update :
                        bEnabled = false;
                        break;
                    default :
                        bEnabled = base.GetActionState (eAction);
                        break;
                }

                return bEnabled;
            }

            /// <summary>
            /// The getter returns the base value; the setter ignores the value it is given and
            /// always stores READ_ONLY, so callers cannot make these fields editable.
            /// </summary>
            public override FldSelectableState.SelStateE FieldProtection
            {
                get
                {
                    return base.FieldProtection;
                }
                set
                {

                    // Set to read-only always
                    base.FieldProtection = FldSelectableState.SelStateE.READ_ONLY;
                }
            }
        }
        #endregion
        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRepEditorChildTable));
			this.tabTableChild = new System.Windows.Forms.TabControl();
			this.tabPageColumn = new System.Windows.Forms.TabPage();
			this.butAvailableCols = new System.Windows.Forms.Button();
			this.butDown = new System.Windows.Forms.Button();
			this.butUp = new System.Windows.Forms.Button();
			this.dgColumn = new System.Windows.Forms.DataGrid();
			this.tbTableColumn = new DalteRia.Framework.Window.RowsetTreeDefNodeToolbar();
			this.tabPageIndex = new System.Windows.Forms.TabPage();
			this.dgIndex = new System.Windows.Forms.DataGrid();
			this.tbTableIndex = new misavia.SCRepNodeCtl();
			this.tabPageFK = new System.Windows.Forms.TabPage();
			this.dgFK = new System.Windows.Forms.DataGrid();
			this.tbTableFK = new misavia.SCRepNodeCtl();
			this.fldTABLEMODIF = new DalteRia.DalteRiaField();
			this.staTABLEMODIF = new DalteRia.DalteRiaStat();
			this.fldTABLECREATION = new DalteRia.DalteRiaField();
			this.staTABLECREATION = new DalteRia.DalteRiaStat();
			this.fldTABLEVERSION = new DalteRia.DalteRiaField();
			this.staTABLEVERSION = new DalteRia.DalteRiaStat();
			this.fldTABLEAUTHOR = new DalteRia.DalteRiaField();
			this.staTABLEAUTHOR = new DalteRia.DalteRiaStat();
			this.fldTABLESUFFIX = new DalteRia.DalteRiaField();
			this.staTABLESUFFIX = new DalteRia.DalteRiaStat();
			this.fldTABLEPREFIX = new DalteRia.DalteRiaField();
			this.staTABLEPREFIX = new DalteRia.DalteRiaStat();
			this.fldTABLENAMECASE = new DalteRia.DalteRiaField();
			this.staTABLENAMECASE = new DalteRia.DalteRiaStat();
			this.fldSECTFULLPATH = new DalteRia.DalteRiaField();
			this.fldAPPSYSTNAME = new DalteRia.DalteRiaField();
			this.tbTable = new DalteRia.Framework.Window.RowsetTreeDefNodeToolbar();
			this.tabTable = new System.Windows.Forms.TabControl();
			this.tabPageDef = new System.Windows.Forms.TabPage();
			this.btnUpdate = new System.Windows.Forms.Button();
			this.btnNormalize = new System.Windows.Forms.Button();
			this.grpDB = new System.Windows.Forms.GroupBox();
			this.fldTABLETYPE = new DalteRia.DalteRiaField();
			this.lblTABLETYPE = new DalteRia.DalteRiaStat();
			this.fldTABLESDESC = new DalteRia.DalteRiaField();
			this.staTABLESDESC = new DalteRia.DalteRiaStat();
			this.staLinkSECTFULLPATH = new DalteRia.Toolkit.Window.FldLinkLabel();
			this.staLinkAPPSYSTNAME = new DalteRia.Toolkit.Window.FldLinkLabel();
			this.tabPageNotes = new System.Windows.Forms.TabPage();
			this.fldTABLEDESC = new DalteRia.DalteRiaField();
			this.indicatorFldModNotes = new DalteRia.Toolkit.Window.IndicatorFieldFilled(this.components);
			this.panelMain.SuspendLayout();
			this.tabTableChild.SuspendLayout();
			this.tabPageColumn.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgColumn)).BeginInit();
			this.tabPageIndex.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgIndex)).BeginInit();
			this.tabPageFK.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgFK)).BeginInit();
			this.tabTable.SuspendLayout();
			this.tabPageDef.SuspendLayout();
			this.grpDB.SuspendLayout();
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
			this.images.Images.SetKeyName(5, "Column16x16.bmp");
			this.images.Images.SetKeyName(6, "Index16x16.bmp");
			this.images.Images.SetKeyName(7, "ForeignKey16x16.bmp");
			// 
			// panelMain
			// 
			this.panelMain.Controls.Add(this.tabTable);
			this.panelMain.Controls.Add(this.tbTable);
			this.panelMain.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelMain.Location = new System.Drawing.Point(0, 29);
			this.panelMain.Size = new System.Drawing.Size(712, 694);
			// 
			// tabTableChild
			// 
			this.tabTableChild.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right);
			this.tabTableChild.Controls.Add(this.tabPageColumn);
			this.tabTableChild.Controls.Add(this.tabPageIndex);
			this.tabTableChild.Controls.Add(this.tabPageFK);
			this.tabTableChild.ImageList = this.images;
			this.tabTableChild.Location = new System.Drawing.Point(8, 292);
			this.tabTableChild.Name = "tabTableChild";
			this.tabTableChild.SelectedIndex = 0;
			this.tabTableChild.Size = new System.Drawing.Size(688, 340);
			this.tabTableChild.TabIndex = 19;
			// 
			// tabPageColumn
			// 
			this.tabPageColumn.Controls.Add(this.butAvailableCols);
			this.tabPageColumn.Controls.Add(this.butDown);
			this.tabPageColumn.Controls.Add(this.butUp);
			this.tabPageColumn.Controls.Add(this.dgColumn);
			this.tabPageColumn.Controls.Add(this.tbTableColumn);
			this.tabPageColumn.ImageIndex = 5;
			this.tabPageColumn.Location = new System.Drawing.Point(4, 23);
			this.tabPageColumn.Name = "tabPageColumn";
			this.tabPageColumn.Size = new System.Drawing.Size(680, 313);
			this.tabPageColumn.TabIndex = 59;
			this.tabPageColumn.Text = "Column";
			// 
			// butAvailableCols
			// 
			this.butAvailableCols.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.butAvailableCols.Image = ((System.Drawing.Image)(resources.GetObject("butAvailableCols.Image")));
			this.butAvailableCols.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.butAvailableCols.Location = new System.Drawing.Point(481, 280);
			this.butAvailableCols.Name = "butAvailableCols";
			this.butAvailableCols.Size = new System.Drawing.Size(156, 26);
			this.butAvailableCols.TabIndex = 4;
			this.butAvailableCols.Text = "Columns Editor...";
			this.butAvailableCols.Click += new System.EventHandler(this.butAvailableCols_Click);
			// 
			// butDown
			// 
			this.butDown.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.butDown.Image = ((System.Drawing.Image)(resources.GetObject("butDown.Image")));
			this.butDown.Location = new System.Drawing.Point(643, 69);
			this.butDown.Name = "butDown";
			this.butDown.Size = new System.Drawing.Size(30, 30);
			this.butDown.TabIndex = 3;
			// 
			// butUp
			// 
			this.butUp.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.butUp.Image = ((System.Drawing.Image)(resources.GetObject("butUp.Image")));
			this.butUp.Location = new System.Drawing.Point(643, 32);
			this.butUp.Name = "butUp";
			this.butUp.Size = new System.Drawing.Size(30, 30);
			this.butUp.TabIndex = 2;
			// 
			// dgColumn
			// 
			this.dgColumn.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right);
			this.dgColumn.CaptionBackColor = System.Drawing.SystemColors.Control;
			this.dgColumn.DataMember = DalteRiaInfo.Pwd;
			this.dgColumn.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgColumn.LinkColor = System.Drawing.SystemColors.InactiveBorder;
			this.dgColumn.Location = new System.Drawing.Point(16, 32);
			this.dgColumn.Name = "dgColumn";
			this.dgColumn.SelectionBackColor = System.Drawing.SystemColors.Control;
			this.dgColumn.SelectionForeColor = System.Drawing.SystemColors.ControlLight;
			this.dgColumn.Size = new System.Drawing.Size(621, 239);
			this.dgColumn.TabIndex = 1;
			// 
			// tbTableColumn
			// 
			this.tbTableColumn.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.tbTableColumn.AutoSize = false;
			this.tbTableColumn.Divider = false;
			this.tbTableColumn.DropDownArrows = true;
			this.tbTableColumn.Location = new System.Drawing.Point(0, 0);
			this.tbTableColumn.Name = "tbTableColumn";
			this.tbTableColumn.RowsetTreeDefNodeHandler = null;
			this.tbTableColumn.ShowToolTips = true;
			this.tbTableColumn.Size = new System.Drawing.Size(680, 24);
			this.tbTableColumn.TabIndex = 0;
			this.tbTableColumn.TextAlign = System.Windows.Forms.ToolBarTextAlign.Right;
			this.tbTableColumn.ToolBarButtonSize = DalteRia.Framework.Window.RowsetTreeDefNodeToolbar.ToolBarSize.ToolBarNormal;
			// 
			// tabPageIndex
			// 
			this.tabPageIndex.Controls.Add(this.dgIndex);
			this.tabPageIndex.Controls.Add(this.tbTableIndex);
			this.tabPageIndex.ImageIndex = 6;
			this.tabPageIndex.Location = new System.Drawing.Point(4, 23);
			this.tabPageIndex.Name = "tabPageIndex";
			this.tabPageIndex.Size = new System.Drawing.Size(680, 313);
			this.tabPageIndex.TabIndex = 43;
			this.tabPageIndex.Text = "Index";
			// 
			// dgIndex
			// 
			this.dgIndex.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right);
			this.dgIndex.CaptionBackColor = System.Drawing.SystemColors.Control;
			this.dgIndex.DataMember = DalteRiaInfo.Pwd;
			this.dgIndex.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgIndex.Location = new System.Drawing.Point(16, 32);
			this.dgIndex.Name = "dgIndex";
			this.dgIndex.ReadOnly = true;
			this.dgIndex.Size = new System.Drawing.Size(648, 239);
			this.dgIndex.TabIndex = 45;
			// 
			// tbTableIndex
			// 
			this.tbTableIndex.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.tbTableIndex.AutoSize = false;
			this.tbTableIndex.Divider = false;
			this.tbTableIndex.DropDownArrows = true;
			this.tbTableIndex.Location = new System.Drawing.Point(0, 0);
			this.tbTableIndex.Name = "tbTableIndex";
			this.tbTableIndex.RowsetTreeDefNodeHandler = null;
			this.tbTableIndex.ShowToolTips = true;
			this.tbTableIndex.Size = new System.Drawing.Size(680, 24);
			this.tbTableIndex.TabIndex = 44;
			this.tbTableIndex.TextAlign = System.Windows.Forms.ToolBarTextAlign.Right;
			this.tbTableIndex.ToolBarButtonSize = DalteRia.Framework.Window.RowsetTreeDefNodeToolbar.ToolBarSize.ToolBarNormal;
			// 
			// tabPageFK
			// 
			this.tabPageFK.Controls.Add(this.dgFK);
			this.tabPageFK.Controls.Add(this.tbTableFK);
			this.tabPageFK.ImageIndex = 7;
			this.tabPageFK.Location = new System.Drawing.Point(4, 23);
			this.tabPageFK.Name = "tabPageFK";
			this.tabPageFK.Size = new System.Drawing.Size(680, 313);
			this.tabPageFK.TabIndex = 27;
			this.tabPageFK.Text = "Foreign Key";
			// 
			// dgFK
			// 
			this.dgFK.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right);
			this.dgFK.CaptionBackColor = System.Drawing.SystemColors.Control;
			this.dgFK.DataMember = DalteRiaInfo.Pwd;
			this.dgFK.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgFK.Location = new System.Drawing.Point(16, 32);
			this.dgFK.Name = "dgFK";
			this.dgFK.ReadOnly = true;
			this.dgFK.Size = new System.Drawing.Size(648, 239);
			this.dgFK.TabIndex = 46;
			// 
			// tbTableFK
			// 
			this.tbTableFK.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.tbTableFK.AutoSize = false;
			this.tbTableFK.Divider = false;
			this.tbTableFK.DropDownArrows = true;
			this.tbTableFK.Location = new System.Drawing.Point(0, 0);
			this.tbTableFK.Name = "tbTableFK";
			this.tbTableFK.RowsetTreeDefNodeHandler = null;
			this.tbTableFK.ShowToolTips = true;
			this.tbTableFK.Size = new System.Drawing.Size(680, 24);
			this.tbTableFK.TabIndex = 28;
			this.tbTableFK.TextAlign = System.Windows.Forms.ToolBarTextAlign.Right;
			this.tbTableFK.ToolBarButtonSize = DalteRia.Framework.Window.RowsetTreeDefNodeToolbar.ToolBarSize.ToolBarNormal;
			// 
			// fldTABLEMODIF
			// 
			this.fldTABLEMODIF.BackColor = System.Drawing.SystemColors.Window;
			this.fldTABLEMODIF.DropDownWidth = 128;
			this.fldTABLEMODIF.FieldName = "TABLEMODIF";
			this.fldTABLEMODIF.Location = new System.Drawing.Point(109, 235);
			this.fldTABLEMODIF.Name = "fldTABLEMODIF";
			this.fldTABLEMODIF.RowsetName = "SYSTTABLE";
			this.fldTABLEMODIF.Size = new System.Drawing.Size(128, 22);
			this.fldTABLEMODIF.TabIndex = 15;
			this.fldTABLEMODIF.TabStop = false;
			// 
			// staTABLEMODIF
			// 
			this.staTABLEMODIF.AtomType = DalteRia.AtomType.DICT_FIELD;
			this.staTABLEMODIF.ControlType = DalteRia.CtlType.CT_STATIC_TEXT;
			this.staTABLEMODIF.FieldName = "TABLEMODIF";
			this.staTABLEMODIF.Location = new System.Drawing.Point(11, 235);
			this.staTABLEMODIF.Name = "staTABLEMODIF";
			this.staTABLEMODIF.Prefix = false;
			this.staTABLEMODIF.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.RD_MDF_AUTO_VALUE;
			this.staTABLEMODIF.RowsetName = "SYSTTABLE";
			this.staTABLEMODIF.Size = new System.Drawing.Size(72, 22);
			this.staTABLEMODIF.TabIndex = 14;
			this.staTABLEMODIF.TabStop = false;
			this.staTABLEMODIF.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// fldTABLECREATION
			// 
			this.fldTABLECREATION.BackColor = System.Drawing.SystemColors.Window;
			this.fldTABLECREATION.DropDownWidth = 128;
			this.fldTABLECREATION.FieldName = "TABLECREATION";
			this.fldTABLECREATION.Location = new System.Drawing.Point(109, 206);
			this.fldTABLECREATION.Name = "fldTABLECREATION";
			this.fldTABLECREATION.RowsetName = "SYSTTABLE";
			this.fldTABLECREATION.Size = new System.Drawing.Size(128, 22);
			this.fldTABLECREATION.TabIndex = 13;
			this.fldTABLECREATION.TabStop = false;
			// 
			// staTABLECREATION
			// 
			this.staTABLECREATION.AtomType = DalteRia.AtomType.DICT_FIELD;
			this.staTABLECREATION.ControlType = DalteRia.CtlType.CT_STATIC_TEXT;
			this.staTABLECREATION.FieldName = "TABLECREATION";
			this.staTABLECREATION.Location = new System.Drawing.Point(11, 206);
			this.staTABLECREATION.Name = "staTABLECREATION";
			this.staTABLECREATION.Prefix = false;
			this.staTABLECREATION.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.RD_MDF_AUTO_VALUE;
			this.staTABLECREATION.RowsetName = "SYSTTABLE";
			this.staTABLECREATION.Size = new System.Drawing.Size(78, 22);
			this.staTABLECREATION.TabIndex = 12;
			this.staTABLECREATION.TabStop = false;
			this.staTABLECREATION.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// fldTABLEVERSION
			// 
			this.fldTABLEVERSION.BackColor = System.Drawing.SystemColors.Window;
			this.fldTABLEVERSION.DropDownWidth = 72;
			this.fldTABLEVERSION.FieldName = "TABLEVERSION";
			this.fldTABLEVERSION.Location = new System.Drawing.Point(109, 177);
			this.fldTABLEVERSION.Name = "fldTABLEVERSION";
			this.fldTABLEVERSION.RowsetName = "SYSTTABLE";
			this.fldTABLEVERSION.Size = new System.Drawing.Size(72, 22);
			this.fldTABLEVERSION.TabIndex = 11;
			// 
			// staTABLEVERSION
			// 
			this.staTABLEVERSION.AtomType = DalteRia.AtomType.DICT_FIELD;
			this.staTABLEVERSION.ControlType = DalteRia.CtlType.CT_STATIC_TEXT;
			this.staTABLEVERSION.FieldName = "TABLEVERSION";
			this.staTABLEVERSION.Location = new System.Drawing.Point(11, 177);
			this.staTABLEVERSION.Name = "staTABLEVERSION";
			this.staTABLEVERSION.Prefix = false;
			this.staTABLEVERSION.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.RD_MDF_AUTO_VALUE;
			this.staTABLEVERSION.RowsetName = "SYSTTABLE";
			this.staTABLEVERSION.Size = new System.Drawing.Size(78, 22);
			this.staTABLEVERSION.TabIndex = 10;
			this.staTABLEVERSION.TabStop = false;
			this.staTABLEVERSION.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// fldTABLEAUTHOR
			// 
			this.fldTABLEAUTHOR.BackColor = System.Drawing.SystemColors.Window;
			this.fldTABLEAUTHOR.DropDownWidth = 230;
			this.fldTABLEAUTHOR.FieldName = "TABLEAUTHOR";
			this.fldTABLEAUTHOR.Location = new System.Drawing.Point(109, 148);
			this.fldTABLEAUTHOR.Name = "fldTABLEAUTHOR";
			this.fldTABLEAUTHOR.RowsetName = "SYSTTABLE";
			this.fldTABLEAUTHOR.Size = new System.Drawing.Size(268, 22);
			this.fldTABLEAUTHOR.TabIndex = 9;
			// 
			// staTABLEAUTHOR
			// 
			this.staTABLEAUTHOR.AtomType = DalteRia.AtomType.DICT_FIELD;
			this.staTABLEAUTHOR.ControlType = DalteRia.CtlType.CT_STATIC_TEXT;
			this.staTABLEAUTHOR.FieldName = "TABLEAUTHOR";
			this.staTABLEAUTHOR.Location = new System.Drawing.Point(11, 148);
			this.staTABLEAUTHOR.Name = "staTABLEAUTHOR";
			this.staTABLEAUTHOR.Prefix = false;
			this.staTABLEAUTHOR.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.RD_MDF_AUTO_VALUE;
			this.staTABLEAUTHOR.RowsetName = "SYSTTABLE";
			this.staTABLEAUTHOR.Size = new System.Drawing.Size(78, 22);
			this.staTABLEAUTHOR.TabIndex = 8;
			this.staTABLEAUTHOR.TabStop = false;
			this.staTABLEAUTHOR.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// fldTABLESUFFIX
			// 
			this.fldTABLESUFFIX.BackColor = System.Drawing.SystemColors.Window;
			this.fldTABLESUFFIX.DropDownWidth = 178;
			this.fldTABLESUFFIX.FieldName = "TABLESUFFIX";
			this.fldTABLESUFFIX.Location = new System.Drawing.Point(54, 82);
			this.fldTABLESUFFIX.Name = "fldTABLESUFFIX";
			this.fldTABLESUFFIX.RowsetName = "SYSTTABLE";
			this.fldTABLESUFFIX.Size = new System.Drawing.Size(159, 22);
			this.fldTABLESUFFIX.TabIndex = 5;
			// 
			// staTABLESUFFIX
			// 
			this.staTABLESUFFIX.AtomType = DalteRia.AtomType.DICT_FIELD;
			this.staTABLESUFFIX.ControlType = DalteRia.CtlType.CT_STATIC_TEXT;
			this.staTABLESUFFIX.FieldName = "TABLESUFFIX";
			this.staTABLESUFFIX.Location = new System.Drawing.Point(8, 82);
			this.staTABLESUFFIX.Name = "staTABLESUFFIX";
			this.staTABLESUFFIX.Prefix = false;
			this.staTABLESUFFIX.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.RD_MDF_AUTO_VALUE;
			this.staTABLESUFFIX.RowsetName = "SYSTTABLE";
			this.staTABLESUFFIX.Size = new System.Drawing.Size(40, 22);
			this.staTABLESUFFIX.TabIndex = 4;
			this.staTABLESUFFIX.TabStop = false;
			this.staTABLESUFFIX.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// fldTABLEPREFIX
			// 
			this.fldTABLEPREFIX.BackColor = System.Drawing.SystemColors.Window;
			this.fldTABLEPREFIX.DropDownWidth = 178;
			this.fldTABLEPREFIX.FieldName = "TABLEPREFIX";
			this.fldTABLEPREFIX.Location = new System.Drawing.Point(54, 54);
			this.fldTABLEPREFIX.Name = "fldTABLEPREFIX";
			this.fldTABLEPREFIX.RowsetName = "SYSTTABLE";
			this.fldTABLEPREFIX.Size = new System.Drawing.Size(159, 22);
			this.fldTABLEPREFIX.TabIndex = 3;
			// 
			// staTABLEPREFIX
			// 
			this.staTABLEPREFIX.AtomType = DalteRia.AtomType.DICT_FIELD;
			this.staTABLEPREFIX.ControlType = DalteRia.CtlType.CT_STATIC_TEXT;
			this.staTABLEPREFIX.FieldName = "TABLEPREFIX";
			this.staTABLEPREFIX.Location = new System.Drawing.Point(8, 54);
			this.staTABLEPREFIX.Name = "staTABLEPREFIX";
			this.staTABLEPREFIX.Prefix = false;
			this.staTABLEPREFIX.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.RD_MDF_AUTO_VALUE;
			this.staTABLEPREFIX.RowsetName = "SYSTTABLE";
			this.staTABLEPREFIX.Size = new System.Drawing.Size(40, 22);
			this.staTABLEPREFIX.TabIndex = 2;
			this.staTABLEPREFIX.TabStop = false;
			this.staTABLEPREFIX.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// fldTABLENAMECASE
			// 
			this.fldTABLENAMECASE.BackColor = System.Drawing.SystemColors.Window;
			this.fldTABLENAMECASE.DropDownWidth = 380;
			this.fldTABLENAMECASE.FieldName = "TABLENAMECASE";
			this.fldTABLENAMECASE.Location = new System.Drawing.Point(109, 90);
			this.fldTABLENAMECASE.Name = "fldTABLENAMECASE";
			this.fldTABLENAMECASE.RowsetName = "SYSTTABLE";
			this.fldTABLENAMECASE.Size = new System.Drawing.Size(268, 22);
			this.fldTABLENAMECASE.TabIndex = 5;
			this.fldTABLENAMECASE.TabStop = false;
			// 
			// staTABLENAMECASE
			// 
			this.staTABLENAMECASE.AtomType = DalteRia.AtomType.DICT_FIELD;
			this.staTABLENAMECASE.ControlType = DalteRia.CtlType.CT_STATIC_TEXT;
			this.staTABLENAMECASE.FieldName = "TABLENAMECASE";
			this.staTABLENAMECASE.Location = new System.Drawing.Point(11, 90);
			this.staTABLENAMECASE.Name = "staTABLENAMECASE";
			this.staTABLENAMECASE.Prefix = false;
			this.staTABLENAMECASE.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.RD_MDF_INPUT;
			this.staTABLENAMECASE.RowsetName = "SYSTTABLE";
			this.staTABLENAMECASE.Size = new System.Drawing.Size(78, 22);
			this.staTABLENAMECASE.TabIndex = 4;
			this.staTABLENAMECASE.TabStop = false;
			this.staTABLENAMECASE.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// fldSECTFULLPATH
			// 
			this.fldSECTFULLPATH.BackColor = System.Drawing.SystemColors.Window;
			this.fldSECTFULLPATH.DropDownWidth = 500;
			this.fldSECTFULLPATH.FieldName = "SECTFULLPATH";
			this.fldSECTFULLPATH.Location = new System.Drawing.Point(109, 61);
			this.fldSECTFULLPATH.Name = "fldSECTFULLPATH";
			this.fldSECTFULLPATH.RowsetName = "SYSTTABLE";
			this.fldSECTFULLPATH.Size = new System.Drawing.Size(500, 22);
			this.fldSECTFULLPATH.TabIndex = 3;
			this.fldSECTFULLPATH.TabStop = false;
			// 
			// fldAPPSYSTNAME
			// 
			this.fldAPPSYSTNAME.BackColor = System.Drawing.SystemColors.Window;
			this.fldAPPSYSTNAME.DropDownWidth = 200;
			this.fldAPPSYSTNAME.FieldName = "APPSYSTNAME";
			this.fldAPPSYSTNAME.Location = new System.Drawing.Point(109, 32);
			this.fldAPPSYSTNAME.Name = "fldAPPSYSTNAME";
			this.fldAPPSYSTNAME.RowsetName = "SYSTTABLE";
			this.fldAPPSYSTNAME.Size = new System.Drawing.Size(268, 22);
			this.fldAPPSYSTNAME.TabIndex = 1;
			this.fldAPPSYSTNAME.TabStop = false;
			// 
			// tbTable
			// 
			this.tbTable.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.tbTable.AutoSize = false;
			this.tbTable.Divider = false;
			this.tbTable.DropDownArrows = true;
			this.tbTable.Location = new System.Drawing.Point(0, 0);
			this.tbTable.Name = "tbTable";
			this.tbTable.RowsetTreeDefNodeHandler = null;
			this.tbTable.ShowToolTips = true;
			this.tbTable.Size = new System.Drawing.Size(712, 24);
			this.tbTable.TabIndex = 0;
			this.tbTable.TextAlign = System.Windows.Forms.ToolBarTextAlign.Right;
			this.tbTable.ToolBarButtonSize = DalteRia.Framework.Window.RowsetTreeDefNodeToolbar.ToolBarSize.ToolBarNormal;
			// 
			// tabTable
			// 
			this.tabTable.Controls.Add(this.tabPageDef);
			this.tabTable.Controls.Add(this.tabPageNotes);
			this.tabTable.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabTable.ImageList = this.images;
			this.tabTable.Location = new System.Drawing.Point(0, 24);
			this.tabTable.Name = "tabTable";
			this.tabTable.SelectedIndex = 0;
			this.tabTable.Size = new System.Drawing.Size(712, 670);
			this.tabTable.TabIndex = 1;
			// 
			// tabPageDef
			// 
			this.tabPageDef.AutoScroll = true;
			this.tabPageDef.Controls.Add(this.btnUpdate);
			this.tabPageDef.Controls.Add(this.btnNormalize);
			this.tabPageDef.Controls.Add(this.grpDB);
			this.tabPageDef.Controls.Add(this.fldTABLESDESC);
			this.tabPageDef.Controls.Add(this.staTABLESDESC);
			this.tabPageDef.Controls.Add(this.staLinkSECTFULLPATH);
			this.tabPageDef.Controls.Add(this.staLinkAPPSYSTNAME);
			this.tabPageDef.Controls.Add(this.tabTableChild);
			this.tabPageDef.Controls.Add(this.fldTABLEMODIF);
			this.tabPageDef.Controls.Add(this.fldTABLECREATION);
			this.tabPageDef.Controls.Add(this.staTABLECREATION);
			this.tabPageDef.Controls.Add(this.fldTABLEVERSION);
			this.tabPageDef.Controls.Add(this.staTABLEVERSION);
			this.tabPageDef.Controls.Add(this.fldTABLEAUTHOR);
			this.tabPageDef.Controls.Add(this.staTABLEAUTHOR);
			this.tabPageDef.Controls.Add(this.fldTABLENAMECASE);
			this.tabPageDef.Controls.Add(this.staTABLENAMECASE);
			this.tabPageDef.Controls.Add(this.fldSECTFULLPATH);
			this.tabPageDef.Controls.Add(this.fldAPPSYSTNAME);
			this.tabPageDef.Controls.Add(this.staTABLEMODIF);
			this.tabPageDef.ImageIndex = 0;
			this.tabPageDef.Location = new System.Drawing.Point(4, 23);
			this.tabPageDef.Name = "tabPageDef";
			this.tabPageDef.Size = new System.Drawing.Size(704, 643);
			this.tabPageDef.TabIndex = 0;
			this.tabPageDef.Text = "Definition";
			// 
			// btnUpdate
			// 
			this.btnUpdate.Image = ((System.Drawing.Image)(resources.GetObject("btnUpdate.Image")));
			this.btnUpdate.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnUpdate.Location = new System.Drawing.Point(109, 263);
			this.btnUpdate.Name = "btnUpdate";
			this.btnUpdate.Size = new System.Drawing.Size(247, 23);
			this.btnUpdate.TabIndex = 17;
			this.btnUpdate.Text = "Launch Update Wizard...";
			this.btnUpdate.UseVisualStyleBackColor = true;
			// 
			// btnNormalize
			// 
			this.btnNormalize.Image = ((System.Drawing.Image)(resources.GetObject("btnNormalize.Image")));
			this.btnNormalize.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnNormalize.Location = new System.Drawing.Point(362, 263);
			this.btnNormalize.Name = "btnNormalize";
			this.btnNormalize.Size = new System.Drawing.Size(247, 23);
			this.btnNormalize.TabIndex = 18;
			this.btnNormalize.Text = "Launch Normalization Wizard...";
			this.btnNormalize.UseVisualStyleBackColor = true;
			// 
			// grpDB
			// 
			this.grpDB.Controls.Add(this.fldTABLETYPE);
			this.grpDB.Controls.Add(this.staTABLEPREFIX);
			this.grpDB.Controls.Add(this.fldTABLEPREFIX);
			this.grpDB.Controls.Add(this.lblTABLETYPE);
			this.grpDB.Controls.Add(this.fldTABLESUFFIX);
			this.grpDB.Controls.Add(this.staTABLESUFFIX);
			this.grpDB.Location = new System.Drawing.Point(383, 148);
			this.grpDB.Name = "grpDB";
			this.grpDB.Size = new System.Drawing.Size(226, 109);
			this.grpDB.TabIndex = 16;
			this.grpDB.TabStop = false;
			this.grpDB.Text = "Database";
			// 
			// fldTABLETYPE
			// 
			this.fldTABLETYPE.BackColor = System.Drawing.Color.Transparent;
			this.fldTABLETYPE.DropDownWidth = 178;
			this.fldTABLETYPE.FieldName = "TABLETYPE";
			this.fldTABLETYPE.Location = new System.Drawing.Point(54, 16);
			this.fldTABLETYPE.Name = "fldTABLETYPE";
			this.fldTABLETYPE.Placement = DalteRia.Placement.PL_HORIZONTAL;
			this.fldTABLETYPE.RowsetName = "SYSTTABLE";
			this.fldTABLETYPE.Size = new System.Drawing.Size(136, 32);
			this.fldTABLETYPE.TabIndex = 1;
			// 
			// lblTABLETYPE
			// 
			this.lblTABLETYPE.AtomType = DalteRia.AtomType.DICT_FIELD;
			this.lblTABLETYPE.ControlType = DalteRia.CtlType.CT_STATIC_TEXT;
			this.lblTABLETYPE.FieldName = "TABLETYPE";
			this.lblTABLETYPE.Location = new System.Drawing.Point(8, 16);
			this.lblTABLETYPE.Name = "lblTABLETYPE";
			this.lblTABLETYPE.Prefix = false;
			this.lblTABLETYPE.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.RD_MDF_AUTO_VALUE;
			this.lblTABLETYPE.RowsetName = "SYSTTABLE";
			this.lblTABLETYPE.Size = new System.Drawing.Size(40, 18);
			this.lblTABLETYPE.TabIndex = 0;
			this.lblTABLETYPE.TabStop = false;
			this.lblTABLETYPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// fldTABLESDESC
			// 
			this.fldTABLESDESC.BackColor = System.Drawing.SystemColors.Window;
			this.fldTABLESDESC.DropDownWidth = 230;
			this.fldTABLESDESC.FieldName = "TABLESDESC";
			this.fldTABLESDESC.Location = new System.Drawing.Point(109, 120);
			this.fldTABLESDESC.Name = "fldTABLESDESC";
			this.fldTABLESDESC.RowsetName = "SYSTTABLE";
			this.fldTABLESDESC.Size = new System.Drawing.Size(500, 22);
			this.fldTABLESDESC.TabIndex = 7;
			// 
			// staTABLESDESC
			// 
			this.staTABLESDESC.AtomType = DalteRia.AtomType.DICT_FIELD;
			this.staTABLESDESC.ControlType = DalteRia.CtlType.CT_STATIC_TEXT;
			this.staTABLESDESC.FieldName = "TABLESDESC";
			this.staTABLESDESC.Location = new System.Drawing.Point(11, 120);
			this.staTABLESDESC.Name = "staTABLESDESC";
			this.staTABLESDESC.Prefix = false;
			this.staTABLESDESC.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.RD_MDF_AUTO_VALUE;
			this.staTABLESDESC.RowsetName = "SYSTTABLE";
			this.staTABLESDESC.Size = new System.Drawing.Size(78, 22);
			this.staTABLESDESC.TabIndex = 6;
			this.staTABLESDESC.TabStop = false;
			this.staTABLESDESC.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// staLinkSECTFULLPATH
			// 
			this.staLinkSECTFULLPATH.BindVisible = true;
			this.staLinkSECTFULLPATH.FieldFullName = new DalteRia.Toolkit.FldFullName("SYSTTABLE", "SECTFULLPATH");
			this.staLinkSECTFULLPATH.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.staLinkSECTFULLPATH.Location = new System.Drawing.Point(8, 61);
			this.staLinkSECTFULLPATH.Name = "staLinkSECTFULLPATH";
			this.staLinkSECTFULLPATH.RequiredMode = DalteRia.Toolkit.Window.FldLabel.RequiredModeE.RD_MDF_AUTO_VALUE;
			this.staLinkSECTFULLPATH.Size = new System.Drawing.Size(92, 24);
			this.staLinkSECTFULLPATH.TabIndex = 2;
			this.staLinkSECTFULLPATH.TabStop = true;
			this.staLinkSECTFULLPATH.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnLinkClicked);
			// 
			// staLinkAPPSYSTNAME
			// 
			this.staLinkAPPSYSTNAME.BindVisible = true;
			this.staLinkAPPSYSTNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("SYSTTABLE", "APPSYSTNAME");
			this.staLinkAPPSYSTNAME.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.staLinkAPPSYSTNAME.Location = new System.Drawing.Point(8, 31);
			this.staLinkAPPSYSTNAME.Name = "staLinkAPPSYSTNAME";
			this.staLinkAPPSYSTNAME.RequiredMode = DalteRia.Toolkit.Window.FldLabel.RequiredModeE.RD_MDF_AUTO_VALUE;
			this.staLinkAPPSYSTNAME.Size = new System.Drawing.Size(92, 24);
			this.staLinkAPPSYSTNAME.TabIndex = 0;
			this.staLinkAPPSYSTNAME.TabStop = true;
			this.staLinkAPPSYSTNAME.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnLinkClicked);
			// 
			// tabPageNotes
			// 
			this.tabPageNotes.Controls.Add(this.fldTABLEDESC);
			this.tabPageNotes.ImageIndex = 1;
			this.tabPageNotes.Location = new System.Drawing.Point(4, 23);
			this.tabPageNotes.Name = "tabPageNotes";
			this.tabPageNotes.Size = new System.Drawing.Size(704, 643);
			this.tabPageNotes.TabIndex = 1;
			this.tabPageNotes.Text = "Notes";
			// 
			// fldTABLEDESC
			// 
			this.fldTABLEDESC.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right);
			this.fldTABLEDESC.AutoHScroll = false;
			this.fldTABLEDESC.AutoScroll = true;
			this.fldTABLEDESC.AutoVScroll = true;
			this.fldTABLEDESC.BackColor = System.Drawing.SystemColors.Window;
			this.fldTABLEDESC.DropDownWidth = 776;
			this.fldTABLEDESC.FieldName = "TABLEDESC";
			this.fldTABLEDESC.HideSelection = false;
			this.fldTABLEDESC.Location = new System.Drawing.Point(3, 1);
			this.fldTABLEDESC.Multiline = true;
			this.fldTABLEDESC.Name = "fldTABLEDESC";
			this.fldTABLEDESC.RowsetName = "SYSTTABLE";
			this.fldTABLEDESC.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.fldTABLEDESC.Size = new System.Drawing.Size(703, 642);
			this.fldTABLEDESC.TabIndex = 0;
			// 
			// indicatorFldModNotes
			// 
			this.indicatorFldModNotes.BindedControl = this.tabPageNotes;
			this.indicatorFldModNotes.FieldFullName = new DalteRia.Toolkit.FldFullName("SYSTTABLE", "TABLEDESC");
			// 
			// frmRepEditorChildTable
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(712, 723);
			this.Name = "frmRepEditorChildTable";
			this.Text = "";
			this.panelMain.ResumeLayout(false);
			this.tabTableChild.ResumeLayout(false);
			this.tabPageColumn.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgColumn)).EndInit();
			this.tabPageIndex.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgIndex)).EndInit();
			this.tabPageFK.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgFK)).EndInit();
			this.tabTable.ResumeLayout(false);
			this.tabPageDef.ResumeLayout(false);
			this.grpDB.ResumeLayout(false);
			this.tabPageNotes.ResumeLayout(false);
			this.ResumeLayout(false);

        }			
        #endregion
        /// <summary>
        /// The table object behind RowsetTree, cast in the constructor; its rowsets feed the grids,
        /// the dialogs and the save validation.
        /// </summary>
        private RepTable m_table;
        #region "Events"
        #endregion
        #region "Private variables"
		/// <summary>
		/// System name field; its value is used for the modification-date update, the integrity
		/// check, the links and the move dialog.
		/// </summary>
		private DalteRia.DalteRiaField fldAPPSYSTNAME;
		/// <summary>
		/// The index and foreign key toolbars are SCRepNodeCtl instances whose ButtonClick goes to
		/// the Tag "200" handlers above.
		/// </summary>
		private SCRepNodeCtl tbTableFK;
		private DalteRia.DalteRiaField fldSECTFULLPATH;
		private DalteRia.DalteRiaStat staTABLENAMECASE;
		private DalteRia.DalteRiaField fldTABLENAMECASE;
		private DalteRia.DalteRiaStat staTABLEPREFIX;
		private DalteRia.DalteRiaField fldTABLEPREFIX;
		private DalteRia.DalteRiaStat staTABLESUFFIX;
		private DalteRia.DalteRiaField fldTABLESUFFIX;
		private DalteRia.DalteRiaStat staTABLEAUTHOR;
		private DalteRia.DalteRiaField fldTABLEAUTHOR;
		private DalteRia.DalteRiaStat staTABLEVERSION;
		private DalteRia.DalteRiaField fldTABLEVERSION;
		private DalteRia.DalteRiaStat staTABLECREATION;
		private DalteRia.DalteRiaField fldTABLECREATION;
		private DalteRia.DalteRiaStat staTABLEMODIF;
		private DalteRia.DalteRiaField fldTABLEMODIF;
		private System.Windows.Forms.TabPage tabPageColumn;
		/// <summary>
		/// Column toolbar; the constructor gives it the protected column handler.
		/// </summary>
		private DalteRia.Framework.Window.RowsetTreeDefNodeToolbar tbTableColumn;
		private System.Windows.Forms.TabPage tabPageIndex;
		private misavia.SCRepNodeCtl tbTableIndex;
		private System.Windows.Forms.TabPage tabPageFK;
		/// <summary>
		/// Table toolbar; InitSystemToolbarv prepares its buttons, and InitV binds it to the
		/// framework handler.
		/// </summary>
		private DalteRia.Framework.Window.RowsetTreeDefNodeToolbar tbTable;
		private System.Windows.Forms.DataGrid dgColumn;
		private System.Windows.Forms.Button butDown;
		private System.Windows.Forms.Button butUp;
		private System.Windows.Forms.DataGrid dgIndex;
		private System.Windows.Forms.DataGrid dgFK;
		private System.Windows.Forms.TabControl tabTableChild;
		private System.Windows.Forms.TabPage tabPageDef;
		private System.Windows.Forms.TabPage tabPageNotes;
		private System.Windows.Forms.TabControl tabTable;
		private DalteRia.DalteRiaField fldTABLEDESC;
		private DalteRia.Toolkit.Window.FldLinkLabel staLinkAPPSYSTNAME;
		private DalteRia.Toolkit.Window.FldLinkLabel staLinkSECTFULLPATH;
		private System.Windows.Forms.GroupBox grpDB;
		/// <summary>
		/// AfterOpenV sets TABLETYPE to "1" for a new table.
		/// </summary>
		private DalteRia.DalteRiaField fldTABLETYPE;
		private DalteRia.DalteRiaStat lblTABLETYPE;
        private DalteRia.DalteRiaField fldTABLESDESC;
		private DalteRia.DalteRiaStat staTABLESDESC;
		/// <summary>
		/// Indicator tied to the Notes tab and the TABLEDESC field; it is created on the components
		/// container, so it is released when that container is disposed.
		/// </summary>
		private DalteRia.Toolkit.Window.IndicatorFieldFilled indicatorFldModNotes;
		#endregion
        #endregion
    }
}
