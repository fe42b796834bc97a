/*
 * Edits one table definition held in the repository editor: the table row and its column, index
 * and foreign-key child rowsets, each shown in a grid driven by a node handler. The constructor
 * wires the node handlers and event sinks. PostInitV adds menu items and command-holder entries,
 * and Dispose removes them by the same names. The base editor calls the open, save and read-only
 * overrides: AfterOpenV fills default physical column names and rebinds the grids, BeforeSaveB
 * validates, offers to drop unused new columns and blanks physical names equal to the logical
 * ones, and AfterSaveB copies logical names into COLNAME and refills the physical names. Column
 * inserts go through a column dialog, and index and foreign-key inserts open their own dialogs, so
 * the framework's default insert is cancelled.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using DalteRia;
using DalteRia.Toolkit;
using DalteRia.Toolkit.Window;
using DalteRia.Framework.Window;
using DalteRia.Framework.Window.Ext;
using DalteRia.UDA;
using System.ComponentModel.Design;
using System.Collections.Generic;
using DevComponents.DotNetBar;


namespace sollazo
{
	/// <summary>
	/// Child form of the repository editor for a table item; the base constructor receives the
	/// TABLE item type, its child type and the text resource name. m_table is the same object as
	/// RowsetTree, cast to RepTable, so every rowset it exposes belongs to the tree that the base
	/// class loads and saves.
	/// </summary>
	public class frmRepEditorChildTable : frmRepEditorChild
	{
		/// <summary>
		/// Builds the controls only; none of the handlers, rowsets, event sinks or commands that
		/// the other constructor sets up exist on this path.
		/// </summary>
		public frmRepEditorChildTable()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

        /// <summary>
        /// Command names serve as keys in the editor's command holder and as the names of the Tools
        /// menu items, so Dispose can remove each one with the same string.
        /// </summary>
        private const string CMD_MOVE_TO = "miMoveTo";
        private const string CMD_EDIT_INDEX = "miEditIndex";
        private const string CMD_EDIT_FK = "miEditFK";
        private const string UPDATE_WIZARD = "miUpdateWizard";
        private const string NORMALIZATION_WIZARD = "miNormalizationWizard";

        /// <summary>
        /// Column names available for the current system and section, filled by
        /// BuildColAvailableListv and searched with FindCode by CheckUnusedColumns.
        /// </summary>
        private DalteRia.ChoiceList m_lstAvailableCol;
        /// <summary>
        /// Kept so Dispose can remove this exact delegate from the application's FldAfterJoin
        /// event; until it is removed, the application's event holds a reference to this form.
        /// </summary>
        private DalteRia.FldAfterJoinEventHandler m_evFldAfterJoin;
        /// <summary>
        /// Handler for the index column lines, created as a child of the index toolbar's handler
        /// and passed to frmTableIndex in both add and modify mode.
        /// </summary>
        private DalteRia.Framework.Window.RowsetTreeDefNodeHandler m_nodeIndCol;
        /// <summary>
        /// Handler for the foreign-key column lines, created as a child of the FK toolbar's handler
        /// and passed to frmTableFK.
        /// </summary>
        private DalteRia.Framework.Window.RowsetTreeDefNodeHandler m_nodeFKCol;
        /// <summary>
        /// Toolbar command delegates are stored so Dispose can unsubscribe the same instances.
        /// </summary>
        private DalteRia.Framework.Window.RowsetTreeDefNodeHandler.ExecuteCmdEventHandler m_evColBeforeExecuteCmd;
        private DalteRia.Framework.Window.RowsetTreeDefNodeHandler.ExecuteCmdEventHandler m_evIndAfterExecuteCmd;
        private DalteRia.Framework.Window.RowsetTreeDefNodeHandler.ExecuteCmdEventHandler m_evFKAfterExecuteCmd;
        /// <summary>
        /// The rowset tree cast to RepTable, which gives typed access to the table, column, index
        /// and foreign-key rowsets.
        /// </summary>
        private RepTable m_table;

        /// <summary>
        /// Order matters here: the SYSTTABLECOL node's SQL is changed before the column handler is
        /// built on that node, the three grid handlers exist before the child handlers that take
        /// them as parents, and the event sinks attach to handlers already assigned to the
        /// toolbars.
        /// </summary>
        public frmRepEditorChildTable(DalteRia.Application app, frmBaseSBEditor repEditor, ISelectionBufferUI selectionBufferUI, frmUserDefAttr frmUserDefAttr, DalteRia.Rowset rsSelectionBuffer)
            : base(app, repEditor, selectionBufferUI, frmUserDefAttr, rsSelectionBuffer, "TABLE", frmRepEditorChild.RepEditorChildTypeE.RE_TABLE, "txtfrmRepTable")
        {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            // Toolbar setup runs before the handlers exist; the override hides the Duplicate
            // button of the column toolbar.
            InitSystemToolbarv (tbTable.Items);

            m_table = (RepTable) RowsetTree;

            DalteRia.RowsetTreeDef repTreeDef = RowsetTree.RowsetTreeDef;

            GridDataTable dgTable;
            RowsetTreeDefNode node;

            // Column lines are read in COLPOS order, and COLNAME is removed from the insert
            // statement: the column list "COLPHYSNAME,COLNAME" becomes "COLPHYSNAME" and the
            // parameter ",:SYSTTABLECOL.COLNAME," becomes ",". Both replacements must find their
            // text for the column list and the values to stay the same length.
            node = repTreeDef.FindNode("SYSTTABLECOL");
            node.SetSelectSqlOrderBy(" ORDER BY COLPOS");
            node.InsertSqlCommand = node.InsertSqlCommand.Replace("COLPHYSNAME,COLNAME", "COLPHYSNAME");
            node.InsertSqlCommand = node.InsertSqlCommand.Replace(",:SYSTTABLECOL.COLNAME,", ",");

            // Each grid gets a handler that refuses IsAllowChange. All three are children of the
            // framework handler, so GetRootHandler can climb from them to the root.
            tbTableColumn.RowsetTreeDefNodeHandler = new SCProtectedNodeHandler(dgColumn, RowsetTreeDefFramework, repTreeDef.FindNode("SYSTTABLECOL"), false);
            tbTableIndex.RowsetTreeDefNodeHandler = new SCProtectedNodeHandler(dgIndex, RowsetTreeDefFramework, RowsetTree.RowsetTreeDef.FindNode("SYSTTABLEIND"), false);
            tbTableFK.RowsetTreeDefNodeHandler = new SCProtectedNodeHandler(dgFK, RowsetTreeDefFramework, RowsetTree.RowsetTreeDef.FindNode("SYSTTABLEFK"), false);

            //keep local ref and connect the evt handler
            m_nodeIndCol = new SCProtectedNodeHandler(tbTableIndex.RowsetTreeDefNodeHandler, repTreeDef.FindNode("SYSTTABLEINDCOL"), false);

            // Foreign-key column lines use the plain handler, so neither the IsAllowChange block
            // nor the forwarding of field selection applies to them.
            m_nodeFKCol = new DalteRia.Framework.Window.RowsetTreeDefNodeHandler(tbTableFK.RowsetTreeDefNodeHandler, repTreeDef.FindNode("SYSTTABLEFKCOL"), false);

            // The handler runs for joins on any rowset in the application and filters by field
            // name itself.
            m_evFldAfterJoin = new DalteRia.FldAfterJoinEventHandler(OnFldAfterJoin);
            m_app.FldAfterJoin += m_evFldAfterJoin;

            // Created empty here; BuildColAvailableListv fills it before the item opens.
            m_lstAvailableCol = m_app.CreateChoiceList(ChoiceType.CHP_TABCOLLOGUNUSED);

            // The before-command sink on columns lets the column dialog replace inserts and lets
            // deletes be vetoed. The after-command sinks on indexes and FKs run once the framework
            // has added the new line that their dialogs then edit.
            m_evColBeforeExecuteCmd = new DalteRia.Framework.Window.RowsetTreeDefNodeHandler.ExecuteCmdEventHandler(OnColBeforeExecuteCmd);
            tbTableColumn.RowsetTreeDefNodeHandler.BeforeExecuteCmd += m_evColBeforeExecuteCmd;

            m_evIndAfterExecuteCmd = new DalteRia.Framework.Window.RowsetTreeDefNodeHandler.ExecuteCmdEventHandler(OnIndAfterExecuteCmd);
            tbTableIndex.RowsetTreeDefNodeHandler.AfterExecuteCmd += m_evIndAfterExecuteCmd;
            
            m_evFKAfterExecuteCmd = new DalteRia.Framework.Window.RowsetTreeDefNodeHandler.ExecuteCmdEventHandler(OnFKAfterExecuteCmd);
            tbTableFK.RowsetTreeDefNodeHandler.AfterExecuteCmd += m_evFKAfterExecuteCmd;

            // The column grid never adds rows by itself, because inserts go through the column
            // dialog. Moving rows with butUp and butDown renumbers COLPOS in steps of 10, and
            // COLPOS is the field the select sorts on.
            dgTable = tbTableColumn.RowsetTreeDefNodeHandler.SCGridDataTable;
            dgTable.AllowNew = false;
            dgTable.IsAllowNewPermanent = true;
            dgTable.DownButton = butDown;
            dgTable.UpButton = butUp;
            dgTable.AutoRenumIncrement = 10;
            dgTable.AutoRenumField = m_app.FieldDef("SYSTTABLECOL", "COLPOS");
            // COLNAME_LOGICAL is shown as an independent combo box whose choice list
            // BuildColAvailableListv fills.
            dgTable.DataRowError += new DataRowErrorEventHandler(scgridDataTable_DataRowError);
            dgTable.SetColumnControlType(m_app.FieldDef("SYSTTABLECOL", "COLNAME_LOGICAL"), CtlType.IndependentComboBox, false, false);
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool bDisposing )
		{
			// Managed cleanup undoes the constructor and PostInitV in this order: commands and
			// Tools items, event subscriptions, node handlers, and last the application event.
			if( bDisposing )
			{
                // When m_repEditor is null, no commands or menu items are touched. CMD_EDIT_INDEX
                // and CMD_EDIT_FK were registered only as commands tied to toolbar buttons, so
                // only their commands are removed.
                if (m_repEditor != null)
				{
                    Bar mainBar = m_repEditor.MainBar.Bars["mnuMain"];
                    ButtonItem miTools =(ButtonItem) mainBar.Items["miTools"];
                    m_repEditor.m_cmdHolder.RemoveCmd(CMD_EDIT_INDEX);
                    m_repEditor.m_cmdHolder.RemoveCmd(CMD_EDIT_FK);
                    miTools.SubItems.Remove(CMD_MOVE_TO);
                    m_repEditor.m_cmdHolder.RemoveCmd(CMD_MOVE_TO);
                    miTools.SubItems.Remove(UPDATE_WIZARD);
                    m_repEditor.m_cmdHolder.RemoveCmd(UPDATE_WIZARD);
                    miTools.SubItems.Remove(NORMALIZATION_WIZARD);
                    m_repEditor.m_cmdHolder.RemoveCmd(NORMALIZATION_WIZARD);
				}

				if(components != null)
				{
					components.Dispose();
				}
				
				// Each sink is unsubscribed before its handler is disposed, and each field is set
				// to null so a second Dispose skips it.
				if(m_evColBeforeExecuteCmd != null)
				{
					tbTableColumn.RowsetTreeDefNodeHandler.BeforeExecuteCmd -= m_evColBeforeExecuteCmd;
					m_evColBeforeExecuteCmd = null;
				}
				if(m_evIndAfterExecuteCmd != null)
				{
					tbTableIndex.RowsetTreeDefNodeHandler.AfterExecuteCmd -= m_evIndAfterExecuteCmd;
					m_evIndAfterExecuteCmd = null;
				}
				if(m_evFKAfterExecuteCmd != null)
				{
					tbTableFK.RowsetTreeDefNodeHandler.AfterExecuteCmd -= m_evFKAfterExecuteCmd;
					m_evFKAfterExecuteCmd = null;
				}

				if (tbTableColumn.RowsetTreeDefNodeHandler != null)
				{
					tbTableColumn.RowsetTreeDefNodeHandler.Dispose();
				}
				if (tbTableIndex.RowsetTreeDefNodeHandler != null)
				{
					tbTableIndex.RowsetTreeDefNodeHandler.Dispose();
				}
				if (tbTableFK.RowsetTreeDefNodeHandler != null)
				{
					tbTableFK.RowsetTreeDefNodeHandler.Dispose();
				}
				if(m_nodeIndCol != null)
				{
					m_nodeIndCol.Dispose();
					m_nodeIndCol = null;
				}
				if(m_nodeFKCol != null)
				{
					m_nodeFKCol.Dispose();
					m_nodeFKCol = null;
				}
				// The application's join event is detached last, so the application no longer
				// refers to this form.
				if(m_evFldAfterJoin != null)
				{
					m_app.FldAfterJoin -= m_evFldAfterJoin;
					m_evFldAfterJoin =null;
				}

			}
			base.Dispose( bDisposing );
		}

		/// <summary>
		/// Upper-case form of TABLENAMECASE, passed to the move dialog as the table name.
		/// </summary>
		private string TableName
		{
			get {return m_table.rsTable.TableNameCase.ToUpper();}
		}

		/// <summary>
		/// Hides Duplicate on the column toolbar; InitV hides it again after its own base call.
		/// </summary>
		protected override void InitSystemToolbarv(ToolStripItemCollection buts)
		{
			base.InitSystemToolbarv(buts);
			tbTableColumn.Items["butDuplicate"].Visible = false;
		}

		/// <summary>
		/// Asks for the primary key in a modal dialog owned by the editor. Returns true only when
		/// the user confirms with OK, and the dialog is disposed either way.
		/// </summary>
		public override bool AskForPrimaryKeyB( DalteRia.Rowset rs )
		{
            bool bRes = false ;
			frmRepEditorChildTablePK frmTablePK ;
            using ( frmTablePK = new frmRepEditorChildTablePK(rs) ) { bRes = frmTablePK.ShowDialog(m_repEditor) == DialogResult.OK ; }
            return bRes ;
		}

		/// <summary>
		/// Binds the table toolbar to the framework handler that drives the root rowset.
		/// </summary>
		public override void InitV() 
		{
			base.InitV ();
			tbTableColumn.Items["butDuplicate"].Visible = false;
			tbTable.RowsetTreeDefNodeHandler = RowsetTreeDefFramework;
		}

        /// <summary>
        /// Adds Move To, Update Wizard and Normalization Wizard to the Tools menu and to the
        /// editor's context menu, registers all five commands as enabled, then ties each command to
        /// its buttons and menu items by name.
        /// </summary>
        public override void PostInitV()
        {
            base.PostInitV();
            Bar mainBar;
            ContextMenu baseMenu = m_repEditor.BaseContextMenu;
            mainBar = m_repEditor.MainBar.Bars["mnuMain"];
            ButtonItem miTools = (ButtonItem)mainBar.Items["miTools"];

            MenuItem miMenuMoveTo;
            MenuItem miMenuUpdateWizard;
            MenuItem miMenuNormalizeBar;
            MenuItem miMenuSeparator;
            MenuItem miMenuSeparator1;

            // The butOpen buttons of the index and FK toolbars become the triggers for the edit
            // commands, which open the current index or key in its dialog.
            ToolStripButton butAddIndex = (ToolStripButton)tbTableIndex.Items["butOpen"];
            ToolStripButton butAddFK = (ToolStripButton)tbTableFK.Items["butOpen"];

            ButtonItem miMoveTo;
            ButtonItem miUpdateWizard = new ButtonItem(UPDATE_WIZARD, m_txtTranslator.GetItemText("btnUpdate", "Text"));
            miUpdateWizard.BeginGroup = true;
            miUpdateWizard.ImageIndex = 57;
            ButtonItem miNormalizeWizard = new ButtonItem(NORMALIZATION_WIZARD, m_txtTranslator.GetItemText("btnNormalize", "Text"));
            miNormalizeWizard.ImageIndex = 56;
            //create new menu item in the tree element of main menu bar
            miMoveTo = new ButtonItem(CMD_MOVE_TO, this.m_txtTranslator.GetItemText(CMD_MOVE_TO, "Text"));
            miTools.SubItems.AddRange(new BaseItem[] { miMoveTo, miUpdateWizard, miNormalizeWizard });

            //create new menu items in the tree element of ContexMenu (right button)
            miMenuSeparator = new MenuItem("-");
            miMenuSeparator1 =new MenuItem("-");
            miMenuMoveTo = new MenuItem(miMoveTo.Text);
            miMenuUpdateWizard = new MenuItem(miUpdateWizard.Text);
            miMenuNormalizeBar = new MenuItem(miNormalizeWizard.Text);
            baseMenu.MenuItems.AddRange(new MenuItem[] { miMenuSeparator, miMenuMoveTo, miMenuSeparator1, miMenuUpdateWizard, miMenuNormalizeBar });
            
            //register commands handled by editor to perform cmds
            m_repEditor.m_cmdHolder.AddCmd(CMD_EDIT_INDEX, new CmdHolder.OnCommand(CmdEditIndex), CmdHolder.CmdStateE.CMD_ENABLED);
            m_repEditor.m_cmdHolder.AddCmd(CMD_EDIT_FK, new CmdHolder.OnCommand(CmdEditFK), CmdHolder.CmdStateE.CMD_ENABLED);
            m_repEditor.m_cmdHolder.AddCmd(CMD_MOVE_TO, new CmdHolder.OnCommand(CmdMoveTo), CmdHolder.CmdStateE.CMD_ENABLED);
            m_repEditor.m_cmdHolder.AddCmd(UPDATE_WIZARD, new CmdHolder.OnCommand(CmdUpdateWizard), CmdHolder.CmdStateE.CMD_ENABLED);
            m_repEditor.m_cmdHolder.AddCmd(NORMALIZATION_WIZARD, new CmdHolder.OnCommand(CmdNormalizationWizard), CmdHolder.CmdStateE.CMD_ENABLED);
            //assign cmds to various primary fnc buttons
            m_repEditor.m_cmdHolder.AddTrigger(m_app, CMD_EDIT_INDEX, new object[] { butAddIndex});
            m_repEditor.m_cmdHolder.AddTrigger(m_app, CMD_EDIT_FK, new object[] { butAddFK});
            //now add all triggers
            m_repEditor.m_cmdHolder.AddTrigger(m_app, CMD_MOVE_TO, new object[] { miMoveTo, miMenuMoveTo});
            // btnUpdate and btnNormalize have no click handlers of their own; they run their
            // commands only through these triggers.
            m_repEditor.m_cmdHolder.AddTrigger(m_app, UPDATE_WIZARD, new object[] { btnUpdate, miUpdateWizard, miMenuUpdateWizard });
            m_repEditor.m_cmdHolder.AddTrigger(m_app, NORMALIZATION_WIZARD, new object[] { btnNormalize, miNormalizeWizard, miMenuNormalizeBar});

        }
        		
        /// <summary>
        /// Rebuilds the available-column lists before the base open. With bForce false, the
        /// framework's undo tree and root rowset are emptied first.
        /// </summary>
        public override bool BeforeOpenB(OpenItemModeE eMode)
        {
            BuildColAvailableListv(false);
            return base.BeforeOpenB(eMode);
        }

		// If Case sensitive isn't assigned, provide a default value.
		private void EnsureCaseSensitiveIndex()
		{
			SCUtil.EnsureCaseSensitiveName(m_table.rsTableIndex, "INDEXNAMECASE", "INDEXNAME");
			SCUtil.EnsureCaseSensitiveName(m_table.rsTableForeignKey, "FKNAMECASE", "FKNAME");
		}

		/// <summary>
		/// Mode-specific defaults come first, then default physical names and grid rebinding,
		/// control enabling and, for a fresh insert, an automatic column insert. The base call
		/// comes last.
		/// </summary>
		public override void AfterOpenV(OpenItemModeE eMode)
		{		
			RCTable rs = m_table.rsTable;

			switch(eMode)
			{
				// Both insert modes take TABLENAMECASE from the selection buffer's current value
				// and rebuild the column lists again with bForce true, which skips emptying the
				// framework rowsets.
				case OpenItemModeE.ITEM_OPEN_MODE_INSERT_COPY:
				case OpenItemModeE.ITEM_OPEN_MODE_INSERT_START:
					FieldDef fldDef = SelectionBufferRowset.RowsetDef.FieldDefs["TABLENAMECASE"];
					fldTABLENAMECASE.FieldDef.Value = fldDef.Value;
					//case sensitive for index
					EnsureCaseSensitiveIndex();
					BuildColAvailableListv(true);
					break;

				// Edit mode sets no name defaults.
				case OpenItemModeE.ITEM_OPEN_MODE_EDIT:
					break;

				// All other modes fill the case-sensitive table name and the index and FK names
				// from their plain names where these are missing.
				default:
					//case sensitive for table
					SCUtil.EnsureCaseSensitiveName(rs.fldTABLENAMECASE, rs.fldTABLENAME);
					//case sensitive for index
					EnsureCaseSensitiveIndex();
					break;
			}

			// When a table row is present, empty COLPHYSNAME values are filled with the logical
			// name. Each grid handler's rowset is then set to null and back, so the handler binds
			// again to the reloaded rowset.
			if (rs.LineCount > 0)
			{
				SetDefaultPhysicalColNames();

				RowsetTreeDefNodeHandler currentNode = tbTableColumn.RowsetTreeDefNodeHandler;
				currentNode.Rowset = null;
				currentNode.Rowset = m_table.rsTableColumn;

				currentNode = tbTableIndex.RowsetTreeDefNodeHandler;
				currentNode.Rowset = null;
				currentNode.Rowset = m_table.rsTableIndex;

				currentNode = tbTableFK.RowsetTreeDefNodeHandler;
				currentNode.Rowset = null;
                currentNode.Rowset = m_table.rsTableForeignKey;
            }

            // Adding columns, both links and the columns editor button need a table row. Sorting
            // the column grid is turned off because the grid's order comes from COLPOS.
            bool bOk = ( ((Rowset)rs).LineCount != 0 );
			SCUtil.EnableControl(bOk, 
                tbTableColumn.Items["butNew"], 
                staLinkAPPSYSTNAME, 
				staLinkSECTFULLPATH,
                butAvailableCols);
			dgColumn.TableStyles[0].AllowSorting = false;	

            // A brand-new table gets TABLETYPE "1" and opens the column dialog at once, through
            // the same CMD_INSERT path that OnColBeforeExecuteCmd intercepts.
            if (eMode == OpenItemModeE.ITEM_OPEN_MODE_INSERT_START)
            {
                fldTABLETYPE.FieldDef.Value = "1";
                tbTableColumn.RowsetTreeDefNodeHandler.HandleCommand(sdToolbarCmd.CMD_INSERT, true);
            }

            base.AfterOpenV(eMode);
		}

		/// <summary>
		/// Insert permission follows bEnabled alone, while update, delete and the move buttons also
		/// need a table row. For example, bEnabled true with no table row gives insert ALLOW_TRUE
		/// but update and delete NOT_ALLOWED.
		/// </summary>
		protected override void SetReadOnlyState(bool bEnabled)
		{
			base.SetReadOnlyState(bEnabled);

			RowsetTreeDefNodeHandler nodeCol = tbTableColumn.RowsetTreeDefNodeHandler;
			RowsetTreeDefNodeHandler nodeInd = tbTableIndex.RowsetTreeDefNodeHandler;
			RowsetTreeDefNodeHandler nodeFK = tbTableFK.RowsetTreeDefNodeHandler;

			//update toolbars
			m_repEditor.m_cmdHolder.SetCmdState(CMD_EDIT_INDEX, 
				(bEnabled && ((Rowset)m_table.rsTable).LineCount != 0 ? CmdHolder.CmdStateE.CMD_ENABLED : CmdHolder.CmdStateE.CMD_DISABLED));
            m_repEditor.m_cmdHolder.SetCmdState(NORMALIZATION_WIZARD,
            	(bEnabled && ((Rowset)m_table.rsTable).LineCount != 0 ? CmdHolder.CmdStateE.CMD_ENABLED : CmdHolder.CmdStateE.CMD_DISABLED));

            m_repEditor.m_cmdHolder.SetCmdState(CMD_MOVE_TO, (bEnabled && ((Rowset)m_table.rsTable).LineCount != 0 ? CmdHolder.CmdStateE.CMD_ENABLED : CmdHolder.CmdStateE.CMD_DISABLED));
            m_repEditor.m_cmdHolder.SetCmdState(UPDATE_WIZARD, (bEnabled ? CmdHolder.CmdStateE.CMD_ENABLED : CmdHolder.CmdStateE.CMD_DISABLED));
 			// The index and FK edit states depend on their grids having lines. This CMD_EDIT_INDEX
 			// setting comes after the earlier one and is the one that holds.
 			m_repEditor.m_cmdHolder.SetCmdState(CMD_EDIT_INDEX, (bEnabled && nodeInd.LineCount != 0 ? CmdHolder.CmdStateE.CMD_ENABLED : CmdHolder.CmdStateE.CMD_DISABLED));
			m_repEditor.m_cmdHolder.SetCmdState(CMD_EDIT_FK, (bEnabled && nodeFK.LineCount != 0 ? CmdHolder.CmdStateE.CMD_ENABLED : CmdHolder.CmdStateE.CMD_DISABLED));

			sdAllow allow = (bEnabled ? sdAllow.ALLOW_TRUE : sdAllow.NOT_ALLOWED);
			RowsetTreeDefFramework.AllowInsert = allow;
			nodeCol.AllowInsert = allow;
			nodeInd.AllowInsert = allow;
			nodeFK.AllowInsert = allow;

			bEnabled = (bEnabled && ((Rowset)m_table.rsTable).LineCount != 0);

			allow = (bEnabled ? sdAllow.ALLOW_TRUE : sdAllow.NOT_ALLOWED);
			RowsetTreeDefFramework.AllowUpdate = allow;
			nodeCol.AllowUpdate = allow;
			nodeInd.AllowUpdate = allow;
			nodeFK.AllowUpdate = allow;

			RowsetTreeDefFramework.AllowDelete = allow;
			nodeCol.AllowDelete = allow;
			nodeInd.AllowDelete = allow;
			nodeFK.AllowDelete = allow;

			// Up and down are disabled first. When editing is allowed the grid is given them
			// again; otherwise they stay disabled with no grid attached.
			SCUtil.EnableControl(
				false,
				butDown, butUp);

			GridDataTable dgTable = tbTableColumn.RowsetTreeDefNodeHandler.SCGridDataTable;
			dgTable.DownButton = (bEnabled ? butDown :null);
			dgTable.UpButton = (bEnabled ? butUp : null);

			SCUtil.EnableControl(
				bEnabled,
				tbTableColumn.Items["butNew"], 
                butAvailableCols); 

			// Grids are attached to the handlers only when a table row exists.
			if (((Rowset)m_table.rsTable).LineCount != 0)
			{
				nodeCol.DataGrid = dgColumn;
				nodeInd.DataGrid = dgIndex;
				nodeFK.DataGrid = dgFK;
			}
		}

        /// <summary>
        /// Ends any in-progress cell edit in the column grid, so the typed value reaches the rowset
        /// before validation reads it. Does nothing if the toolbar or its handler is missing.
        /// </summary>
        private void CommitEndEditColumnGrid ()
        {
            if (tbTableColumn != null && tbTableColumn.RowsetTreeDefNodeHandler != null)
            {
                tbTableColumn.RowsetTreeDefNodeHandler.SCGridDataTable.EndEditV(false);
            }
        }

		/// <summary>
		/// Runs only after the base check passes. A deleted table is checked with
		/// ValidateBeforeDelete; a new or changed one gets its case-sensitive name filled and goes
		/// through ValidateBeforeSave. Unused new columns are offered for deletion and default
		/// physical names are blanked only when that check passes, so a failed validation leaves
		/// the lines unchanged.
		/// </summary>
		public override bool BeforeSaveB()
		{
			bool bOk = base.BeforeSaveB();
			if (bOk)
			{
                CommitEndEditColumnGrid();
				LineState state = ((Rowset)m_table.rsTable).LineState;

				if (state == LineState.LineStateDeleted)
				{
					bOk = m_table.ValidateBeforeDelete();
				}
				else
				{
					//NEW LINE or UPDATED LINE
					SCUtil.EnsureCaseSensitiveName(m_table.rsTable.fldTABLENAMECASE, m_table.rsTable.fldTABLENAME);
					bOk = m_table.ValidateBeforeSave();
				}

				if (bOk)
				{
                    CheckUnusedColumns();
                    RemoveDefaultPhysicalColNames();
                }
			}
			return bOk;
		}

		/// <summary>
		/// After saving, COLNAME is made equal to COLNAME_LOGICAL, and the physical names that
		/// BeforeSaveB blanked show the logical name again.
		/// </summary>
		public override bool AfterSaveB()
		{
            EnsureNewColNames();
            SetDefaultPhysicalColNames();
			return base.AfterSaveB();
		}

        /// <summary>
        /// Runs the extra last-modified update for the modules that use this table, keyed by
        /// APPSYSTNAME, only when the base update succeeds.
        /// </summary>
        public override bool ModChgLastModifDateB()
        {
            bool bOk = base.ModChgLastModifDateB();
            if (bOk)
            {
                bOk = ModChgLastModifDateEx(fldAPPSYSTNAME.FieldDef.Value, "GetModulesUsingTable");
            }
            return bOk;
        }

		/// <summary>
		/// Updates columns names (COLNAME) to new previously created columns in 
		/// column names table
		/// </summary>
		private void EnsureNewColNames()
		{
			// Child rowset 0 of the root is the column rowset, as in the other column helpers
			// below. The current line is saved, and restored in finally, so the loop's line
			// selection never stays on the grid, even after an exception.
			Rowset rsCol = RowsetTree.RootRowset.ChildRowsets[0]; //COLUMN rowset

			FieldDefs colfldDefs = rsCol.RowsetDef.FieldDefs;
			FieldDef colname = colfldDefs["COLNAME"];
			FieldDef colLogicalname = colfldDefs["COLNAME_LOGICAL"];

			rsCol.SaveLinePos();
			try
			{
				int nLines = rsCol.LineCount;
				for (int i=0; i<nLines; i++)
				{
					rsCol.SelectLine(i, false, false);
					// Only lines whose COLNAME differs are touched; for example, COLNAME empty and
					// COLNAME_LOGICAL "CUSTNO" gives COLNAME "CUSTNO". The line is set back to
					// normal afterwards, so this copy does not leave the just-saved line marked as
					// changed.
					if (colname.Value != colLogicalname.Value)
					{
						//LineState will be updated by field change
						rsCol.LineState = LineState.LS_Modified;
						colname.SetValue(colLogicalname.Value);
						rsCol.LineState = LineState.LineStateNormal;
					}
				}
			}
			finally
				{
					rsCol.RestoreLinePos();
				}
		}

        /// <summary>
        /// Fills every column line whose COLPHYSNAME is null with COLNAME_LOGICAL, so the grid
        /// shows a physical name for each column. RemoveDefaultPhysicalColNames undoes this before
        /// saving.
        /// </summary>
        private void SetDefaultPhysicalColNames()
        {
            Rowset rsCol = RowsetTree.RootRowset.ChildRowsets[0];

            FieldDefs colfldDefs = rsCol.RowsetDef.FieldDefs;
            FieldDef logicalname = colfldDefs["COLNAME_LOGICAL"];
            FieldDef physname = colfldDefs["COLPHYSNAME"];

            rsCol.SaveLinePos();
            try
            {
                int nLines = rsCol.LineCount;
                for (int i = 0; i < nLines; i++)
                {
                    rsCol.SelectLine(i, false, false);
                    if (physname.IsNull)
                    {
                        physname.SetValue(logicalname.Value);
                    }
                }
            }
            finally
            {
                rsCol.RestoreLinePos();
            }
        }

        /// <summary>
        /// Before saving, on inserted and modified lines only, a COLPHYSNAME equal to
        /// COLNAME_LOGICAL is set to empty, so only physical names that differ from the logical one
        /// are stored. For example, logical "AMOUNT" with physical "AMOUNT" is stored empty, while
        /// physical "AMT" is kept. Line states are read by index, so unchanged lines are never
        /// selected.
        /// </summary>
        private void RemoveDefaultPhysicalColNames()
        {
            Rowset rsCol = RowsetTree.RootRowset.ChildRowsets[0];

            FieldDefs colfldDefs = rsCol.RowsetDef.FieldDefs;
            FieldDef logicalname = colfldDefs["COLNAME_LOGICAL"];
            FieldDef physname = colfldDefs["COLPHYSNAME"];

            rsCol.SaveLinePos();
            try
            {
                int nLines = rsCol.LineCount;
                for (int i = 0; i < nLines; i++)
                {
                    LineState state = rsCol.ThisLineState(i);
                    if (state == LineState.LS_Modified || state == LineState.LineState_Insert)
                    {
                        rsCol.SelectLine(i, false, false);

                        if (physname.Value == logicalname.Value)
                        {
                            // If the logical name is the physical name then clear the 
                            // physical field to save a new column name.
                            physname.SetValue(string.Empty);
                        }
                    }
                }
            }
            finally
            {
                rsCol.RestoreLinePos();
            }
        }

        /// <summary>
        /// Checks each inserted column line whose COLNAME is in the available list, differs from
        /// COLNAME_LOGICAL and is unused according to IsColumnUsed. For each such line it asks
        /// whether to delete the column, and on Yes with a true result from ManageColumnIntegrity
        /// it runs the DEL_UNUSED_COL statement.
        /// </summary>
        private void CheckUnusedColumns ()
        {
			Rowset rsCol;
			LineState state;
			DialogResult diares;
			FieldDefs colfldDefs;
			FieldDef colname;
			FieldDef colLogicalname;
			string strSQL = string.Empty;
			int number;

			rsCol = RowsetTree.RootRowset.ChildRowsets[0];

			colfldDefs = rsCol.RowsetDef.FieldDefs;
			colname = colfldDefs["COLNAME"];
			colLogicalname = colfldDefs["COLNAME_LOGICAL"];

			rsCol.SaveLinePos();
			try
			{
				number = rsCol.LineCount;
				for (int i=0; i<number; i++)
				{
					state = rsCol.ThisLineState(i);
					if (state == LineState.LineState_Insert)
					{
						rsCol.SelectLine(i, false, false);

						if (m_lstAvailableCol.FindCode(colname.Value) != -1 && colname.Value != colLogicalname.Value && !IsColumnUsed())
						{	
							//column has been added and is not used
							diares = System.Windows.Forms.MessageBox.Show(colname.Value + m_app.GetAtomText("DEL_COL_NOT_USED"),"Rep++ Studio", System.Windows.Forms.MessageBoxButtons.YesNo);	
							if (diares == DialogResult.Yes) //column deleted
							{
								if (ManageColumnIntegrity(rsCol, colname))
								{										
									// The statement text is loaded once and reused for later lines
									// in the loop.
									if (strSQL == string.Empty)
									{
										strSQL = m_app.GetAtomText("DEL_UNUSED_COL",AtomType.SQLCOMMAND); //delete statement
									}
									
									// A non-zero return shows the database error message, and the
									// loop goes on with the next line.
									if (m_app.DataConnection.Execute(strSQL) != 0) 
									{
										System.Windows.Forms.MessageBox.Show(m_app.Tool.DBErrorMessage, "Rep++ Studio"); 
									}
									
								}		
							}
						}
					}		
				}
			}
			finally
			{
				rsCol.RestoreLinePos();
			}
            
        }

		/// <summary>
		/// Opens the column-integrity form for the current column line. It checks SYSTQUEST rows
		/// with the same APPSYSTNAME and COLNAME and lists their SECTFULLPATH and QUNAME.
		/// CheckUnusedColumns deletes only when this returns true, and the form is disposed after
		/// the check.
		/// </summary>
		private bool ManageColumnIntegrity(Rowset rsCols, FieldDef fldColName)
		{
			bool bOk;

			frmIntegrityColumn frmInt = new frmIntegrityColumn(m_app, "WHERE APPSYSTNAME=:SYSTTABLE.APPSYSTNAME AND COLNAME=:SYSTTABLECOL.COLNAME");
			using (frmInt)
			{						
				bOk = frmInt.IsRefencedBy(
					rsCols,
					new string[] { "SYSTQUEST"},                                      //tablenames referencing
					new string[][] { new string[] { "APPSYSTNAME","COLNAME"}},        //fieldnames referencing
					new DalteRia.FieldDef[][] { new DalteRia.FieldDef[] { fldAPPSYSTNAME.FieldDef, fldColName}},	//fieldDefs referencing
					new string[][] { new string[] { "SECTFULLPATH","QUNAME"}},        //fieldnames referenced - seen by the user
					m_app.GetAtomText("txtIntegrityColumn",AtomType.Message),           //message for the user
					new string[] {m_app.GetAtomText("txtIntegrityColumnFieldTitle",AtomType.Message)}, //message for the fieldtitle label
					m_app.GetAtomText("txtIntegrityColumnUsedByFields",AtomType.Message));  //message for the refferenced table label

			}
			return bOk;
		}
		
		/// <summary>
		/// Runs the IS_COL_USED statement and reports the column as used when a row is fetched. If
		/// the statement fails to execute, the result stays true, so the column counts as used and
		/// CheckUnusedColumns leaves it alone.
		/// </summary>
		private bool IsColumnUsed()
		{
			string		strSQL;
			SqlCursor	cNotes;
			bool		bReturn = true;

			strSQL = m_app.GetAtomText("IS_COL_USED",AtomType.SQLCOMMAND);
			if (m_app.DataConnection.Execute(strSQL, out cNotes) == 0)
			{
				//fetch results
				bReturn = !(cNotes.Fetch() == ReturnCode.SQL_NO_DATA_FOUND);
				cNotes.Close();
			}
			return bReturn;
		}

        /// <summary>
        /// Does nothing when the selection buffer has no undeleted line. Otherwise it reads
        /// APPSYSTNAME and SECTFULLPATH from the buffer's current line and fills both the
        /// COLNAME_LOGICAL choice list and m_lstAvailableCol for that system and section.
        /// </summary>
        private void BuildColAvailableListv(bool bForce)
        {
            if (SelectionBufferRowset.UndelLineCount > 0)
            {
                string appSystName;
                string sectFullPath;
                FieldDefs fldDefs = SelectionBufferRowset.RowsetDef.FieldDefs;
                appSystName = fldDefs["APPSYSTNAME"].Value;
                sectFullPath = fldDefs["SECTFULLPATH"].Value;

                // Without bForce, the framework's undo tree and root rowset are emptied first. The
                // forced calls, made after an insert open, after the column editor and after the
                // columns dialog, keep the loaded data.
                if (!bForce) //regenerate list
                {
                    RowsetTreeDefFramework.UndoRowsetTree.Empty();
                    RowsetTreeDefFramework.Rowset.Empty();
                }

                //joined field
                SCUtil.BuildColNameListV(m_app, appSystName, sectFullPath, m_app.FieldDef("SYSTTABLECOL", "COLNAME_LOGICAL").ChoiceList, true);
                //list to search if field exists

                SCUtil.BuildColNameListV(m_app, appSystName, sectFullPath, m_lstAvailableCol, false);
            }
        }

        #region UI EVENTS
        /// <summary>
        /// After a COLNAME or COLNAME_LOGICAL join, builds COLTYPEDESC for the active column line
        /// from COLTYPE, COLMAXSIZE and COLNUMDEC; joins of other fields are ignored.
        /// </summary>
        private void OnFldAfterJoin(object sender, DalteRia.FieldEventArgs e)
        {
            if (e.FieldDef.Name == "COLNAME" || e.FieldDef.Name == "COLNAME_LOGICAL")
            {
                RepColumn.ColTypeE eColType;
                Rowset rs = RowsetTree.RowsetTreeDef.FindNode("SYSTTABLECOL").RowsetDef.ActiveRowset;

                //fields defs
                FieldDefs fldDefs = rs.RowsetDef.FieldDefs;
                FieldDef colType = fldDefs["COLTYPE"];
                FieldDef colMaxSize = fldDefs["COLMAXSIZE"];
                FieldDef colnumDec = fldDefs["COLNUMDEC"];
                FieldDef colTypeDesc = fldDefs["COLTYPEDESC"];

                // Sized types format their text atom with the size, and decimal and float also
                // with the number of decimals; the other listed types use a fixed atom.
                eColType = (RepColumn.ColTypeE)SCUtil.ConvertToInt(colType.Value);

                string strColTypeDesc = string.Empty;
                int n;
                switch (eColType)
                {
                    case RepColumn.ColTypeE.CT_VAR_STRING:
                        strColTypeDesc = m_app.Tool.FormatMessage(m_app.GetAtomText("COL_TYPE_DESC_VARCHAR"), colMaxSize.Value);
                        break;

                    case RepColumn.ColTypeE.CT_DATE_TIME:
                        strColTypeDesc = m_app.GetAtomText("COL_TYPE_DESC_DATETIME");
                        break;

                    case RepColumn.ColTypeE.CT_DECIMAL:
                        strColTypeDesc = m_app.Tool.FormatMessage(m_app.GetAtomText("COL_TYPE_DESC_DECIMAL"), colMaxSize.Value, colnumDec.Value);
                        break;

                    case RepColumn.ColTypeE.CT_OBJECT:
                        strColTypeDesc = m_app.Tool.FormatMessage(m_app.GetAtomText("COL_TYPE_DESC_LONG"), colMaxSize.Value);
                        break;

                    case RepColumn.ColTypeE.CT_INTEGER_16:
                        strColTypeDesc = m_app.GetAtomText("COL_TYPE_DESC_INT_16");
                        break;

                    case RepColumn.ColTypeE.CT_INTEGER_32:
                        strColTypeDesc = m_app.GetAtomText("COL_TYPE_DESC_INT_32");
                        break;

                    case RepColumn.ColTypeE.CT_FLOAT:
                        strColTypeDesc = m_app.Tool.FormatMessage(m_app.GetAtomText("COL_TYPE_DESC_FLOAT"), colMaxSize.Value, colnumDec.Value);
                        break;

                    case RepColumn.ColTypeE.CT_FIX_STRING:
                        strColTypeDesc = m_app.Tool.FormatMessage(m_app.GetAtomText("COL_TYPE_DESC_CHAR"), colMaxSize.Value);
                        break;

                    case RepColumn.ColTypeE.CT_DATE:
                        strColTypeDesc = m_app.GetAtomText("COL_TYPE_DESC_DATE");
                        break;

                    case RepColumn.ColTypeE.CT_TIME:
                        strColTypeDesc = m_app.GetAtomText("COL_TYPE_DESC_TIME");
                        break;

                    // Unlisted types fall back to the description in the COLTYPE choice list. If
                    // the value is not in that list, the description stays empty and COLTYPEDESC
                    // is left as it was.
                    default:
                        n = colType.ChoiceList.FindValue(colType.Value);
                        if (n != -1)
                        {
                            strColTypeDesc = colType.ChoiceList.GetDesc(n);
                        }
                        break;
                }
                // The text is cut to the field's MaxSize; for example, a 45-character description
                // with MaxSize 40 keeps its first 40 characters.
                if (strColTypeDesc != string.Empty)
                {
                    colTypeDesc.Value = strColTypeDesc.Substring(0, Math.Min(strColTypeDesc.Length, colTypeDesc.MaxSize));
                }
            }
        }

        /// <summary>
        /// The empty body has no base call, so the base class's handling does not run for this
        /// form.
        /// </summary>
        protected override void OnFldAfterValidAns(object sender, FieldEventArgs e)
        {
        }
        #endregion

		/// <summary>
		/// Sets the row error text from the errColNotFound message, with the current line's
		/// COLNAME_LOGICAL as its argument.
		/// </summary>
		private void scgridDataTable_DataRowError(object sender, DataRowErrorEventArgs e)
		{
			RCTableColumn tableColumn = m_table.rsTableColumn;

			if (tableColumn != null)
			{
				e.RowError.RowError = String.Format(m_app.GetAtomText("errColNotFound", AtomType.ErrorMessage), ((Field) tableColumn.fldCOLNAME_LOGICAL).Value);
			}			
		}

        #region COL EVENTS
        /// <summary>
        /// Insert is replaced by the column dialog and always cancelled. Delete is cancelled when
        /// CheckColIndexesAndFKs returns a message.
        /// </summary>
        private void OnColBeforeExecuteCmd(object sender, DalteRia.Framework.Window.RowsetTreeDefNodeHandler.ExecuteCmdEventArgs e)
        {
            Rowset rsIndex;
            Rowset rsIndexCol;
            frmTableColumn frmTColumn;

            // Here rsIndex holds the root table rowset and rsIndexCol holds its first child, the
            // column rowset.
            rsIndex = RowsetTree.RootRowset;
            rsIndexCol = rsIndex.ChildRowsets[0];

            switch (e.Cmd)
            {
                case DalteRia.Framework.Window.sdToolbarCmd.CMD_INSERT:
                    using (frmTColumn = new frmTableColumn(this.m_repEditor, m_table.rsTableColumn))
                    {

                        if (frmTColumn.ShowDialog(m_repEditor) == DialogResult.OK)
                        {
                            // When the dialog has opened the column editor, the available lists
                            // are rebuilt so the columns there are offered.
                            if (frmTColumn.IsColumnEditorOpened)
                            {
                                BuildColAvailableListv(true);
                            }
                            //the rowset assigned to the control needs to be recreated.
                            tbTableColumn.RowsetTreeDefNodeHandler.Rowset = null;
                            tbTableColumn.RowsetTreeDefNodeHandler.Rowset = rsIndexCol;
                            tbTableColumn.RowsetTreeDefNodeHandler.SCGridDataTable.Refresh();

                        }
                    }
                    // Selecting the column rowset and cancelling happen for OK and Cancel alike,
                    // so the framework's own insert never runs.
                    rsIndexCol.Select();
                    e.Cancel = true;
                    break;

                case DalteRia.Framework.Window.sdToolbarCmd.sdDELETE_LINE:
                    {
                        string msg;
                        FieldDef colName;
                        colName = rsIndexCol.RowsetDef.FieldDefs["COLNAME"];
                        // A non-empty message is shown to the user and keeps the column line.
                        msg = m_table.CheckColIndexesAndFKs(colName, rsIndex);
                        if (msg != string.Empty)
                        {
                            System.Windows.Forms.MessageBox.Show(msg, "Rep++ Studio", MessageBoxButtons.OK);
                            e.Cancel = true;
                        }
                    }
                    break;
           }
        }
        #endregion

        #region IND EVENTs
        /// <summary>
        /// Runs after the framework has added an index line for Insert or Duplicate. The add-mode
        /// dialog edits that line, and Cancel deletes it. The handler is then rebound, and the
        /// edit-index command is enabled only for an editable form with index lines.
        /// </summary>
        private void OnIndAfterExecuteCmd(object sender, DalteRia.Framework.Window.RowsetTreeDefNodeHandler.ExecuteCmdEventArgs e)
        {
            Rowset rsIndex = m_table.rsTableIndex;

            switch (e.Cmd)
            {
                case sdToolbarCmd.CMD_INSERT:
                case sdToolbarCmd.sdDUPLICATE_LINE:
                    frmTableIndex frmTIndex;
                    DalteRia.ChoiceList lstTableColName;
                    SCUtil.BuildItemListFromRowsetV(m_table.rsTableColumn, "COLNAME", out lstTableColName);
                    frmTIndex = new frmTableIndex(m_repEditor, rsIndex, m_nodeIndCol, lstTableColName, frmRepEditorChildTable.FormCmdE.sdFormAdd);
                    if (frmTIndex.ShowDialog(m_repEditor) == DialogResult.Cancel)
                    {
                        rsIndex.DeleteLine();
                    }

                    tbTableIndex.RowsetTreeDefNodeHandler.Rowset = null;
                    tbTableIndex.RowsetTreeDefNodeHandler.Rowset = rsIndex;

                    frmTIndex.Dispose();
                    frmTIndex = null;
                    e.Cancel = true;
                    break;
            }

            //update toolbars
            m_repEditor.m_cmdHolder.SetCmdState(CMD_EDIT_INDEX, (!m_bReadOnlyEditor && rsIndex.LineCount != 0 ? CmdHolder.CmdStateE.CMD_ENABLED : CmdHolder.CmdStateE.CMD_DISABLED));
        }

        /// <summary>
        /// Opens the current index in modify mode, with the table's COLNAME values as the column
        /// choices. Nothing happens when there is no current line, and the grid is rebound unless
        /// the dialog was cancelled.
        /// </summary>
        private void LaunchIndexEditor()
        {
            frmTableIndex frmTIndex;
            Rowset rsIndex = m_table.rsTableIndex;
            if (rsIndex.CurrentLine >= 0)
            {
                DalteRia.ChoiceList lstTableColName;
                SCUtil.BuildItemListFromRowsetV(m_table.rsTableColumn, "COLNAME", out lstTableColName);

                using (frmTIndex = new frmTableIndex(m_repEditor, rsIndex, m_nodeIndCol, lstTableColName, frmRepEditorChildTable.FormCmdE.sdFormModify))
                {
                    if (frmTIndex.ShowDialog(m_repEditor) != DialogResult.Cancel)
                    {
                        tbTableIndex.RowsetTreeDefNodeHandler.Rowset = null;
                        tbTableIndex.RowsetTreeDefNodeHandler.Rowset = rsIndex;
                    }
                }
            }
        }
        #endregion

        #region FK EVENTS
        /// <summary>
        /// Same flow as the index handler, for foreign keys; here the dialog is disposed before the
        /// rebind.
        /// </summary>
        private void OnFKAfterExecuteCmd(object sender, DalteRia.Framework.Window.RowsetTreeDefNodeHandler.ExecuteCmdEventArgs e)
        {
            frmTableFK frmFk;
            Rowset rsFk = m_table.rsTableForeignKey;
            
           switch (e.Cmd)
           {
               case sdToolbarCmd.CMD_INSERT:
               case sdToolbarCmd.sdDUPLICATE_LINE:
                   DalteRia.ChoiceList lstTableColName;
                   SCUtil.BuildItemListFromRowsetV(m_table.rsTableColumn, "COLNAME", out lstTableColName);

                   frmFk = new frmTableFK(m_repEditor, rsFk, m_nodeFKCol, lstTableColName,frmRepEditorChildTable.FormCmdE.sdFormAdd);
                   if (frmFk.ShowDialog(m_repEditor) == DialogResult.Cancel)
                   {
                       rsFk.DeleteLine();
                   }

                   frmFk.Dispose();
                   frmFk = null;            
                   e.Cancel = true;

                   tbTableFK.RowsetTreeDefNodeHandler.Rowset = null;
                   tbTableFK.RowsetTreeDefNodeHandler.Rowset = rsFk;
                   break;
           }

            //update toolbars
            m_repEditor.m_cmdHolder.SetCmdState(CMD_EDIT_FK, (!m_bReadOnlyEditor && rsFk.LineCount != 0 ? CmdHolder.CmdStateE.CMD_ENABLED : CmdHolder.CmdStateE.CMD_DISABLED));

        }

        /// <summary>
        /// Modify-mode counterpart for the current foreign key, called by CMD_EDIT_FK and by
        /// double-clicks on the FK grid.
        /// </summary>
        private void LaunchForeingKeyEditor()
        {
            frmTableFK frmFk;
            Rowset rsFk = m_table.rsTableForeignKey;
            if (rsFk.CurrentLine >= 0)
            {
                DalteRia.ChoiceList lstTableColName;
                SCUtil.BuildItemListFromRowsetV(m_table.rsTableColumn, "COLNAME", out lstTableColName);
                using (frmFk = new frmTableFK(m_repEditor, rsFk, m_nodeFKCol, lstTableColName, frmRepEditorChildTable.FormCmdE.sdFormModify))
                {
                    if (frmFk.ShowDialog(m_repEditor) != DialogResult.Cancel)
                    {
                        tbTableFK.RowsetTreeDefNodeHandler.Rowset = null;
                        tbTableFK.RowsetTreeDefNodeHandler.Rowset = rsFk;
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Both link labels share this handler; FieldName chooses between the system dialog and the
        /// section dialog for the table's own APPSYSTNAME and SECTFULLPATH.
        /// </summary>
        private void OnLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            FldLinkLabel linkCtrl = sender as FldLinkLabel;
            if (linkCtrl != null)
            {
                switch (linkCtrl.FieldName)
                {
                    case "APPSYSTNAME":
                        frmSingleRepEditor.ShowSystemDialog(m_repEditor, m_repEditor, fldAPPSYSTNAME.FieldDef.Value);
                        break;
                    case "SECTFULLPATH":
                        frmSingleRepEditor.ShowSectionDialog(m_repEditor, m_repEditor, fldAPPSYSTNAME.FieldDef.Value, fldSECTFULLPATH.FieldDef.Value);
                        break;
                }
            }
        }

        /// <summary>
        /// Takes the current system and section from the multi-item or single-item editor and opens
        /// the columns dialog for them. Afterwards it forces the available-column lists to be
        /// rebuilt, so new columns appear in the COLNAME_LOGICAL choice list.
        /// </summary>
        private void butAvailableCols_Click(object sender, System.EventArgs e)
        {
            string appSysName, sectFullPath;
            if (this.m_repEditor is frmMultiRepEditor)
            {
                appSysName = (this.m_repEditor as frmMultiRepEditor).CurrentSystemName;
                sectFullPath = (this.m_repEditor as frmMultiRepEditor).CurrentSectFullPath;
            }
            else
            {
                appSysName = (this.m_repEditor as frmSingleRepEditor).CurrentSystemName;
                sectFullPath = (this.m_repEditor as frmSingleRepEditor).CurrentSectFullPath;

            }
            frmSingleRepEditor.ShowColumnDialog(this, this.m_repEditor, appSysName, sectFullPath, "");

            //Update the list of non used columns which is used in the user views.
           BuildColAvailableListv(true);  

        }

        /// <summary>
        /// Command-holder callback for CMD_EDIT_INDEX; CmdEditFK below does the same for
        /// CMD_EDIT_FK.
        /// </summary>
        private void CmdEditIndex()
        {
            LaunchIndexEditor();
        }

        private void CmdEditFK()
        {
            LaunchForeingKeyEditor();
        }

        /// <summary>
        /// Moving needs saved data: while there are unsaved changes, the user is told to save
        /// first. After a confirmed move the whole editor is refreshed.
        /// </summary>
        private void CmdMoveTo()
        {
            if (!RowsetTreeDefFramework.IsDirtyB())
            {
                frmMoveTo frm;
                using (frm = new frmMoveTo(m_app, SCUtil.ComponentTypeE.CT_Table, TableName, fldAPPSYSTNAME.FieldDef.Value, fldSECTFULLPATH.FieldDef.Value, StudioSecurity, RepositoryEditor.ConfigHelper))
                {
                    if (frm.ShowDialog() == DialogResult.OK)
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

        /// <summary>
        /// Runs the update wizard only when m_table exists and CloseRow succeeds. It passes the
        /// editor's window handle, system, section and connection, and the form is refreshed
        /// afterwards.
        /// </summary>
        private void CmdUpdateWizard ()
        {
            if (m_table != null && CloseRow())  
            {
                DalteRia.WizCallback.CallWizardF(m_repEditor.Handle, GetSystemFromEditor(), GetSectionFromEditor(), DataConnection);
                FormRefresh(false);
            }

        }

        /// <summary>
        /// Opens the normalization wizard for this table's system and section, only when a table
        /// row is loaded.
        /// </summary>
        private void CmdNormalizationWizard()
        {
            if (m_table != null && m_table.rsTable.LineCount != 0)
            {
                sollazo.Normalization.frmNormWiz.Show(this.m_repEditor, m_app, m_table.rsTable.fldAPPSYSTNAME.Value, m_table.rsTable.fldSECTFULLPATH.Value, "", "%", "", null, 0, DataConnection);
            }
        }

        /// <summary>
        /// Opens the copy-from form modeless, owned by the repository editor and kept in
        /// CopyFromForm.
        /// </summary>
        protected override void CmdCopyFrom()
        {
            CopyFromForm = new frmRepEditorCopyFromTable(m_app, this);
            m_repEditor.AddOwnedForm(CopyFromForm);
            CopyFromForm.Show();
        }

        /// <summary>
        /// Only double-clicks on a row header or cell open the editor, so clicks on column headers
        /// or empty space do nothing.
        /// </summary>
        private void dgIndex_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            DataGrid.HitTestInfo hittest = dgIndex.HitTest(e.Location);
            if (hittest.Type == DataGrid.HitTestType.RowHeader || hittest.Type == DataGrid.HitTestType.Cell)
            {
                LaunchIndexEditor();
            }
        }

        private void dgFK_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            DataGrid.HitTestInfo hittest = dgFK.HitTest(e.Location);
            if (hittest.Type == DataGrid.HitTestType.RowHeader || hittest.Type == DataGrid.HitTestType.Cell)
            {
                LaunchForeingKeyEditor();
            }
        }

		#region Windows Form Designer generated code
		/// <summary>
		/// Designer layout: the Column, Index and Foreign Key tabs sit inside the Definition tab,
		/// and the field controls bind to SYSTTABLE through RowsetName and FieldName.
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
            this.tbTableIndex = new sollazo.SCRepNodeCtl();
            this.tabPageFK = new System.Windows.Forms.TabPage();
            this.dgFK = new System.Windows.Forms.DataGrid();
            this.tbTableFK = new sollazo.SCRepNodeCtl();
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
            this.grpDB = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.lblTABLETYPE = new DalteRia.DalteRiaStat();
            this.fldTABLETYPE = new DalteRia.DalteRiaField();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.btnNormalize = new System.Windows.Forms.Button();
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
            this.flowLayoutPanel1.SuspendLayout();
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
            this.tabTableChild.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabTableChild.Controls.Add(this.tabPageColumn);
            this.tabTableChild.Controls.Add(this.tabPageIndex);
            this.tabTableChild.Controls.Add(this.tabPageFK);
            this.tabTableChild.ImageList = this.images;
            this.tabTableChild.Location = new System.Drawing.Point(8, 292);
            this.tabTableChild.MinimumSize = new System.Drawing.Size(0, 150);
            this.tabTableChild.Name = "tabTableChild";
            this.tabTableChild.SelectedIndex = 0;
            this.tabTableChild.Size = new System.Drawing.Size(671, 288);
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
            this.tabPageColumn.Size = new System.Drawing.Size(680, 312);
            this.tabPageColumn.TabIndex = 59;
            this.tabPageColumn.Text = "Column";
            // 
            // butAvailableCols
            // 
            this.butAvailableCols.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.butAvailableCols.Image = ((System.Drawing.Image)(resources.GetObject("butAvailableCols.Image")));
            this.butAvailableCols.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.butAvailableCols.Location = new System.Drawing.Point(464, 228);
            this.butAvailableCols.Name = "butAvailableCols";
            this.butAvailableCols.Size = new System.Drawing.Size(156, 26);
            this.butAvailableCols.TabIndex = 4;
            this.butAvailableCols.Text = "Columns Editor...";
            this.butAvailableCols.Click += new System.EventHandler(this.butAvailableCols_Click);
            // 
            // butDown
            // 
            this.butDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.butDown.Image = ((System.Drawing.Image)(resources.GetObject("butDown.Image")));
            this.butDown.Location = new System.Drawing.Point(626, 69);
            this.butDown.Name = "butDown";
            this.butDown.Size = new System.Drawing.Size(30, 30);
            this.butDown.TabIndex = 3;
            // 
            // butUp
            // 
            this.butUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.butUp.Image = ((System.Drawing.Image)(resources.GetObject("butUp.Image")));
            this.butUp.Location = new System.Drawing.Point(626, 32);
            this.butUp.Name = "butUp";
            this.butUp.Size = new System.Drawing.Size(30, 30);
            this.butUp.TabIndex = 2;
            // 
            // dgColumn
            // 
            this.dgColumn.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgColumn.CaptionBackColor = System.Drawing.SystemColors.Control;
            this.dgColumn.DataMember = "";
            this.dgColumn.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dgColumn.LinkColor = System.Drawing.SystemColors.InactiveBorder;
            this.dgColumn.Location = new System.Drawing.Point(16, 32);
            this.dgColumn.Name = "dgColumn";
            this.dgColumn.SelectionBackColor = System.Drawing.SystemColors.Control;
            this.dgColumn.SelectionForeColor = System.Drawing.SystemColors.ControlLight;
            this.dgColumn.Size = new System.Drawing.Size(604, 187);
            this.dgColumn.TabIndex = 1;
            // 
            // tbTableColumn
            // 
            this.tbTableColumn.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tbTableColumn.Location = new System.Drawing.Point(0, 0);
            this.tbTableColumn.Name = "tbTableColumn";
            this.tbTableColumn.Size = new System.Drawing.Size(680, 25);
            this.tbTableColumn.TabIndex = 0;
            // 
            // tabPageIndex
            // 
            this.tabPageIndex.Controls.Add(this.dgIndex);
            this.tabPageIndex.Controls.Add(this.tbTableIndex);
            this.tabPageIndex.ImageIndex = 6;
            this.tabPageIndex.Location = new System.Drawing.Point(4, 23);
            this.tabPageIndex.Name = "tabPageIndex";
            this.tabPageIndex.Size = new System.Drawing.Size(663, 261);
            this.tabPageIndex.TabIndex = 43;
            this.tabPageIndex.Text = "Index";
            // 
            // dgIndex
            // 
            this.dgIndex.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgIndex.CaptionBackColor = System.Drawing.SystemColors.Control;
            this.dgIndex.DataMember = "";
            this.dgIndex.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dgIndex.Location = new System.Drawing.Point(16, 32);
            this.dgIndex.Name = "dgIndex";
            this.dgIndex.ReadOnly = true;
            this.dgIndex.Size = new System.Drawing.Size(631, 188);
            this.dgIndex.TabIndex = 45;
            this.dgIndex.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.dgIndex_MouseDoubleClick);
            // 
            // tbTableIndex
            // 
            this.tbTableIndex.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tbTableIndex.Location = new System.Drawing.Point(0, 0);
            this.tbTableIndex.Name = "tbTableIndex";
            this.tbTableIndex.Size = new System.Drawing.Size(663, 25);
            this.tbTableIndex.TabIndex = 44;
            // 
            // tabPageFK
            // 
            this.tabPageFK.Controls.Add(this.dgFK);
            this.tabPageFK.Controls.Add(this.tbTableFK);
            this.tabPageFK.ImageIndex = 7;
            this.tabPageFK.Location = new System.Drawing.Point(4, 23);
            this.tabPageFK.Name = "tabPageFK";
            this.tabPageFK.Size = new System.Drawing.Size(680, 312);
            this.tabPageFK.TabIndex = 27;
            this.tabPageFK.Text = "Foreign Key";
            // 
            // dgFK
            // 
            this.dgFK.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgFK.CaptionBackColor = System.Drawing.SystemColors.Control;
            this.dgFK.DataMember = "";
            this.dgFK.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dgFK.Location = new System.Drawing.Point(16, 32);
            this.dgFK.Name = "dgFK";
            this.dgFK.ReadOnly = true;
            this.dgFK.Size = new System.Drawing.Size(648, 239);
            this.dgFK.TabIndex = 46;
            this.dgFK.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.dgFK_MouseDoubleClick);
            // 
            // tbTableFK
            // 
            this.tbTableFK.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tbTableFK.Location = new System.Drawing.Point(0, 0);
            this.tbTableFK.Name = "tbTableFK";
            this.tbTableFK.Size = new System.Drawing.Size(680, 25);
            this.tbTableFK.TabIndex = 28;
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
            this.staTABLEMODIF.AtomType = DalteRia.AtomType.UNDEFINED;
            this.staTABLEMODIF.ControlType = DalteRia.CtlType.StaticText;
            this.staTABLEMODIF.FieldName = "TABLEMODIF";
            this.staTABLEMODIF.Location = new System.Drawing.Point(11, 235);
            this.staTABLEMODIF.Name = "staTABLEMODIF";
            this.staTABLEMODIF.Prefix = false;
            this.staTABLEMODIF.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.NotRequired;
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
            this.staTABLECREATION.AtomType = DalteRia.AtomType.UNDEFINED;
            this.staTABLECREATION.ControlType = DalteRia.CtlType.StaticText;
            this.staTABLECREATION.FieldName = "TABLECREATION";
            this.staTABLECREATION.Location = new System.Drawing.Point(11, 206);
            this.staTABLECREATION.Name = "staTABLECREATION";
            this.staTABLECREATION.Prefix = false;
            this.staTABLECREATION.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.NotRequired;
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
            this.staTABLEVERSION.AtomType = DalteRia.AtomType.UNDEFINED;
            this.staTABLEVERSION.ControlType = DalteRia.CtlType.StaticText;
            this.staTABLEVERSION.FieldName = "TABLEVERSION";
            this.staTABLEVERSION.Location = new System.Drawing.Point(11, 177);
            this.staTABLEVERSION.Name = "staTABLEVERSION";
            this.staTABLEVERSION.Prefix = false;
            this.staTABLEVERSION.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.NotRequired;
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
            this.staTABLEAUTHOR.AtomType = DalteRia.AtomType.UNDEFINED;
            this.staTABLEAUTHOR.ControlType = DalteRia.CtlType.StaticText;
            this.staTABLEAUTHOR.FieldName = "TABLEAUTHOR";
            this.staTABLEAUTHOR.Location = new System.Drawing.Point(11, 148);
            this.staTABLEAUTHOR.Name = "staTABLEAUTHOR";
            this.staTABLEAUTHOR.Prefix = false;
            this.staTABLEAUTHOR.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.NotRequired;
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
            this.fldTABLESUFFIX.Location = new System.Drawing.Point(52, 69);
            this.fldTABLESUFFIX.Name = "fldTABLESUFFIX";
            this.fldTABLESUFFIX.RowsetName = "SYSTTABLE";
            this.fldTABLESUFFIX.Size = new System.Drawing.Size(159, 22);
            this.fldTABLESUFFIX.TabIndex = 5;
            // 
            // staTABLESUFFIX
            // 
            this.staTABLESUFFIX.AtomType = DalteRia.AtomType.UNDEFINED;
            this.staTABLESUFFIX.ControlType = DalteRia.CtlType.StaticText;
            this.staTABLESUFFIX.FieldName = "TABLESUFFIX";
            this.staTABLESUFFIX.Location = new System.Drawing.Point(6, 69);
            this.staTABLESUFFIX.Name = "staTABLESUFFIX";
            this.staTABLESUFFIX.Prefix = false;
            this.staTABLESUFFIX.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.NotRequired;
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
            this.flowLayoutPanel1.SetFlowBreak(this.fldTABLEPREFIX, true);
            this.fldTABLEPREFIX.Location = new System.Drawing.Point(52, 41);
            this.fldTABLEPREFIX.Name = "fldTABLEPREFIX";
            this.fldTABLEPREFIX.RowsetName = "SYSTTABLE";
            this.fldTABLEPREFIX.Size = new System.Drawing.Size(159, 22);
            this.fldTABLEPREFIX.TabIndex = 3;
            // 
            // staTABLEPREFIX
            // 
            this.staTABLEPREFIX.AtomType = DalteRia.AtomType.UNDEFINED;
            this.staTABLEPREFIX.ControlType = DalteRia.CtlType.StaticText;
            this.staTABLEPREFIX.FieldName = "TABLEPREFIX";
            this.staTABLEPREFIX.Location = new System.Drawing.Point(6, 41);
            this.staTABLEPREFIX.Name = "staTABLEPREFIX";
            this.staTABLEPREFIX.Prefix = false;
            this.staTABLEPREFIX.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.NotRequired;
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
            this.staTABLENAMECASE.AtomType = DalteRia.AtomType.UNDEFINED;
            this.staTABLENAMECASE.ControlType = DalteRia.CtlType.StaticText;
            this.staTABLENAMECASE.FieldName = "TABLENAMECASE";
            this.staTABLENAMECASE.Location = new System.Drawing.Point(11, 90);
            this.staTABLENAMECASE.Name = "staTABLENAMECASE";
            this.staTABLENAMECASE.Prefix = false;
            this.staTABLENAMECASE.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.ALWAYS_REQUIRED;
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
            this.tbTable.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tbTable.Location = new System.Drawing.Point(0, 0);
            this.tbTable.Name = "tbTable";
            this.tbTable.Size = new System.Drawing.Size(712, 25);
            this.tbTable.TabIndex = 0;
            // 
            // tabTable
            // 
            this.tabTable.Controls.Add(this.tabPageDef);
            this.tabTable.Controls.Add(this.tabPageNotes);
            this.tabTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabTable.ImageList = this.images;
            this.tabTable.Location = new System.Drawing.Point(0, 25);
            this.tabTable.Name = "tabTable";
            this.tabTable.SelectedIndex = 0;
            this.tabTable.Size = new System.Drawing.Size(712, 669);
            this.tabTable.TabIndex = 1;
            // 
            // tabPageDef
            // 
            this.tabPageDef.AutoScroll = true;
            this.tabPageDef.AutoScrollMinSize = new System.Drawing.Size(0, 591);
            this.tabPageDef.Controls.Add(this.grpDB);
            this.tabPageDef.Controls.Add(this.btnUpdate);
            this.tabPageDef.Controls.Add(this.btnNormalize);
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
            this.tabPageDef.Size = new System.Drawing.Size(704, 642);
            this.tabPageDef.TabIndex = 0;
            this.tabPageDef.Text = "Definition";
            // 
            // grpDB
            // 
            this.grpDB.AutoSize = true;
            this.grpDB.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.grpDB.Controls.Add(this.flowLayoutPanel1);
            this.grpDB.Location = new System.Drawing.Point(383, 148);
            this.grpDB.MaximumSize = new System.Drawing.Size(0, 110);
            this.grpDB.Name = "grpDB";
            this.grpDB.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.grpDB.Size = new System.Drawing.Size(223, 110);
            this.grpDB.TabIndex = 16;
            this.grpDB.TabStop = false;
            this.grpDB.Text = "Database";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel1.Controls.Add(this.lblTABLETYPE);
            this.flowLayoutPanel1.Controls.Add(this.fldTABLETYPE);
            this.flowLayoutPanel1.Controls.Add(this.staTABLEPREFIX);
            this.flowLayoutPanel1.Controls.Add(this.fldTABLEPREFIX);
            this.flowLayoutPanel1.Controls.Add(this.staTABLESUFFIX);
            this.flowLayoutPanel1.Controls.Add(this.fldTABLESUFFIX);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 13);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.flowLayoutPanel1.Size = new System.Drawing.Size(217, 94);
            this.flowLayoutPanel1.TabIndex = 6;
            // 
            // lblTABLETYPE
            // 
            this.lblTABLETYPE.AtomType = DalteRia.AtomType.UNDEFINED;
            this.lblTABLETYPE.ControlType = DalteRia.CtlType.StaticText;
            this.lblTABLETYPE.FieldName = "TABLETYPE";
            this.lblTABLETYPE.Location = new System.Drawing.Point(6, 3);
            this.lblTABLETYPE.Name = "lblTABLETYPE";
            this.lblTABLETYPE.Prefix = false;
            this.lblTABLETYPE.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.NotRequired;
            this.lblTABLETYPE.RowsetName = "SYSTTABLE";
            this.lblTABLETYPE.Size = new System.Drawing.Size(40, 18);
            this.lblTABLETYPE.TabIndex = 0;
            this.lblTABLETYPE.TabStop = false;
            this.lblTABLETYPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // fldTABLETYPE
            // 
            this.fldTABLETYPE.BackColor = System.Drawing.Color.Transparent;
            this.fldTABLETYPE.DropDownWidth = 178;
            this.fldTABLETYPE.FieldName = "TABLETYPE";
            this.flowLayoutPanel1.SetFlowBreak(this.fldTABLETYPE, true);
            this.fldTABLETYPE.Location = new System.Drawing.Point(52, 3);
            this.fldTABLETYPE.Name = "fldTABLETYPE";
            this.fldTABLETYPE.Placement = DalteRia.Placement.ss_TOP;
            this.fldTABLETYPE.RowsetName = "SYSTTABLE";
            this.fldTABLETYPE.Size = new System.Drawing.Size(159, 32);
            this.fldTABLETYPE.TabIndex = 1;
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
            this.staTABLESDESC.AtomType = DalteRia.AtomType.UNDEFINED;
            this.staTABLESDESC.ControlType = DalteRia.CtlType.StaticText;
            this.staTABLESDESC.FieldName = "TABLESDESC";
            this.staTABLESDESC.Location = new System.Drawing.Point(11, 120);
            this.staTABLESDESC.Name = "staTABLESDESC";
            this.staTABLESDESC.Prefix = false;
            this.staTABLESDESC.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.NotRequired;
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
            this.staLinkSECTFULLPATH.RequiredMode = DalteRia.Toolkit.Window.FldLabel.RequiredModeE.ALWAYS_REQUIRED;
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
            this.staLinkAPPSYSTNAME.RequiredMode = DalteRia.Toolkit.Window.FldLabel.RequiredModeE.ALWAYS_REQUIRED;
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
            this.fldTABLEDESC.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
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
            this.panelMain.PerformLayout();
            this.tabTableChild.ResumeLayout(false);
            this.tabPageColumn.ResumeLayout(false);
            this.tabPageColumn.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgColumn)).EndInit();
            this.tabPageIndex.ResumeLayout(false);
            this.tabPageIndex.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgIndex)).EndInit();
            this.tabPageFK.ResumeLayout(false);
            this.tabPageFK.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgFK)).EndInit();
            this.tabTable.ResumeLayout(false);
            this.tabPageDef.ResumeLayout(false);
            this.tabPageDef.PerformLayout();
            this.grpDB.ResumeLayout(false);
            this.grpDB.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.tabPageNotes.ResumeLayout(false);
            this.ResumeLayout(false);
		}
		#endregion

		#region SCProtectedNodeHandler Class
		/// <summary>
		/// Node handler that always reports IsAllowChange as false and defers every other action to
		/// the base. When a grid field is selected, it records the field on the root handler and
		/// raises that handler's AdjustState before the base handling runs.
		/// </summary>
		public class SCProtectedNodeHandler : RowsetTreeDefNodeHandler
		{
			public SCProtectedNodeHandler(RowsetTreeDefNodeHandler nodeFather, RowsetTreeDefNode node, bool bSeeDelLine)
				: base(nodeFather, node, bSeeDelLine)
			{ }

			/// <summary>
			/// Overload that also attaches the grid to the handler.
			/// </summary>
			public SCProtectedNodeHandler(DataGrid dataGrid, RowsetTreeDefNodeHandler nodeFather, RowsetTreeDefNode node, bool bSeeDelLine)
				: this(nodeFather, node, bSeeDelLine)
			{
				this.DataGrid = dataGrid;
			}

			public override bool GetActionState(DalteRia.Framework.Window.sdAction eAction)
			{
				bool abrir = true;
                switch (eAction)
				{
					
					case sdAction.IsAllowChange:
						abrir = false;
						break;
				
					default:
						abrir = base.GetActionState(eAction);
						break;
				}
				return abrir;
			}

			/// <summary>
			/// Climbs the father chain to its top. Returns null when this handler has no father or
			/// when the top handler is not a RowsetTreeDefHandlerBase.
			/// </summary>
			private RowsetTreeDefHandlerBase GetRootHandler()
			{
				RowsetTreeDefNodeHandler curNodeHandler = null;
				RowsetTreeDefNodeHandler  fatherNodeHandler = this.FatherRowsetTreeDefNodeHandler;

				while (fatherNodeHandler != null)
				{
					curNodeHandler = fatherNodeHandler;
					fatherNodeHandler = curNodeHandler.FatherRowsetTreeDefNodeHandler;
				}

				RowsetTreeDefHandlerBase defHandler = (curNodeHandler != null ? curNodeHandler as RowsetTreeDefHandlerBase : null);
				return defHandler;
			}

			protected override void OnGridFieldSelectedSink(FieldSelectedEventArgs e)
			{
				RowsetTreeDefHandlerBase defHandler = GetRootHandler();

				if (defHandler != null)
				{
					defHandler.CurrentFieldDef = e.fldDef;
					defHandler.RaiseAdjustState();
				}
				base.OnGridFieldSelectedSink(e);
			}
		}
		#endregion 

        private DalteRia.DalteRiaField fldAPPSYSTNAME;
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
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.TabPage tabPageColumn;
        private DalteRia.Framework.Window.RowsetTreeDefNodeToolbar tbTableColumn;
        private System.Windows.Forms.TabPage tabPageIndex;
        private SCRepNodeCtl tbTableIndex;
        private System.Windows.Forms.TabPage tabPageFK;
        private SCRepNodeCtl tbTableFK;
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
        private DalteRia.DalteRiaField fldTABLETYPE;
        private DalteRia.DalteRiaStat lblTABLETYPE;
        private System.Windows.Forms.Button butAvailableCols;
        private DalteRia.DalteRiaField fldTABLESDESC;
        private DalteRia.DalteRiaStat staTABLESDESC;
        private System.ComponentModel.IContainer components;
        private Button btnUpdate;
        private Button btnNormalize;
        private DalteRia.Toolkit.Window.IndicatorFieldFilled indicatorFldModNotes;
		/// <summary>
		/// Mode passed to the index and FK dialogs; this form uses sdFormAdd for new lines and
		/// sdFormModify for editing.
		/// </summary>
		public enum FormCmdE
		{
			sdFormNone,
			sdFormAdd,
			sdFormDuplicate,
			sdFormModify
		}
	}
}
