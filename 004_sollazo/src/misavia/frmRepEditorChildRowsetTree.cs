/*
 * Edits one rowset tree item in the repository editor. The top panel is bound to the tree's own
 * record, m_rowsetTree.rsRowsetTree. The TreeView mirrors the node lines held by m_scNode's
 * rowset, and each TreeNode's Tag carries the bookmark of its line. Parent links come from
 * CARDGRPID/FATHERCARDGRPID: FillTreeView rebuilds the hierarchy from them, and new nodes take the
 * largest id seen plus 10. Toolbar and context-menu commands pass through m_scNode's
 * BeforeExecuteCmd/AfterExecuteCmd handlers, which keep tree and rowset in step. Tree selection
 * drives the current node line and the node UDA panel, and BeforeSaveB chains the validations.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using DalteRia;
using DalteRia.Framework.Window;
using DalteRia.Toolkit.Window;
using DalteRia.UDA;
using misavia.ShowRowsetTree;

namespace misavia
{
	/// <summary>
	/// Works on two rowsets through two handlers: the framework handler (RowsetTreeDefFramework)
	/// for the tree record and m_scNode for the MODCARDGRP node lines.
	/// </summary>
	public sealed class frmRepEditorChildRowsetTree : frmRepEditorChild
	{
#region members

		#region constants
		/// <summary>
		/// Used as the translation key for the menu text, as the MenuItem.Name, and as the key
		/// OnNodeMouseClick uses to find the item again.
		/// </summary>
		private const string NEW_NODE = "miItemNewNode";
		private const string DELETE_NODE = "miDelNode";
		#endregion

		#region application
		/// <summary>
		/// The delegates are stored so that Dispose can remove the same instances from m_scNode.
		/// </summary>
		private RowsetTreeDefNodeHandler.ExecuteCmdEventHandler	 	m_evAfterExecuteCmd = null;
		private RowsetTreeDefNodeHandler.ExecuteCmdEventHandler	 	m_evBeforeExecuteCmd = null;
		#endregion

		/// <summary>
		/// Together with the next two fields, these hold the system, section and module the GRPNAME
		/// choice list was last built for, so BuildRowsetNameChoiceLst can skip a rebuild when none
		/// of them has changed.
		/// </summary>
		private string m_strSystemName;
		private string m_strSectFullPath;
		private string m_strModuleName;

		// for new nodes ( fields default answer )
		private string m_strFatherRowsetId;
		/// <summary>
		/// Filled by AskForPrimaryKeyB when its dialog returns OK, then written to the first node's
		/// GRPNAME when a NEW item is opened.
		/// </summary>
		private string m_strRootRowsetName;
		/// <summary>
		/// Highest CARDGRPID met while filling the tree; ItemNew gives the next node this value
		/// plus 10 (ids 10, 20, 30 give 40).
		/// </summary>
		private int m_iBiggestRowsetID;

		// UDA
		private frmUserDefAttr		m_frmUDANode = null;

		// Nodes
		private RowsetTreeDefNodeHandler m_scNode = null;

		private EventHandler		m_evRowsetTreeAttrChanged = null;
		private EventHandler		m_evNodeAttrChanged = null;

		private FldGetDefAnsEventHandler	m_evFldGetDefAns = null;

		// misavia specific 
		private RepRowsetTree			m_rowsetTree = null;

		/// <summary>
		/// True only while OnNodeMouseClick sets SelectedNode in code, so the Before/AfterSelect
		/// handlers act as they do for a mouse selection; otherwise they ignore programmatic
		/// selections.
		/// </summary>
		private bool m_bForceNodeSelection = false;
#endregion

		
		#region Windows Form Designer generated code

		private System.Windows.Forms.Panel panelModNode;
		private RowsetTreeDefNodeToolbar scNodeCtlModNode;

		private DalteRiaField fldMODNAME;
		private DalteRiaStat staSEQNAME;
		private DalteRiaField fldSEQNAME;
		private DalteRiaField fldISPKBROKEN;
		private DalteRiaStat staSQLCACHEOPT;
		private DalteRiaField fldSQLCACHEOPT;
		private DalteRiaField fldDELAYREADING;
		private DalteRiaField fldROWSETTYPE;
		private DalteRiaField fldROWSETNAME;
		/// <summary>
		/// Hidden field bound to CARDGRPID of the current node line; the code reads and writes it
		/// to maintain parent links and ids.
		/// </summary>
		private DalteRiaField fldNODEID;
		/// <summary>
		/// Hidden field bound to FATHERCARDGRPID; the value 0 marks the root created for a NEW
		/// item.
		/// </summary>
		private DalteRiaField fldFATHERNODEID;
		private DalteRiaStat staROWSETTREENAMECASE;
		private DalteRiaField fldROWSETTREENAMECASE;
		private DalteRiaField fldROWSETTREEOPT;
		private DalteRiaStat staROWSETTREEOPT;
		private DalteRiaField fldROWSETTREEDESC;
		private System.ComponentModel.IContainer components = null;
		private RowsetTreeDefNodeToolbar tbSystem;
		private TabControl tabControlRowsetTree;
		private DalteRiaField fldAPPSYSTNAME;
		private DalteRiaField fldSECTFULLPATH;

		private TabControl tabControlNode;
		private TabPage tabPageDef;
		private TabPage tabPageDef2;
		private TabPage tabPageFieldUDA;
		private TabPage tabPageDesc;
		private FldLinkLabel staLinkAPPSYSTNAME;
		private FldLinkLabel staLinkSECTFULLPATH;
		private FldLinkLabel staLinkMODNAME;
		private FldLinkLabel staLinkROWSETNAME;
		private Button butDwn;
		private Button butUp;
		private Panel panelTop;
		private System.Windows.Forms.Panel panelGeneral;
		private System.Windows.Forms.TabPage tabPageUDA;
		private TreeViewRowsetTree treeViewRowsetTree;
		private TabPage tabPageAdvanced;
		private DalteRiaStat staAUTOINCMODE;
		private DalteRiaField fldAUTOINCMODE;
		private DalteRiaStat staDELCACHESIZE;
		private DalteRiaField fldDELCACHESIZE;
		private DalteRiaStat staDATACACHESIZE;
		private DalteRiaField fldDATACACHESIZE;
		private DalteRiaStat staROWSETOPT;
		private DalteRiaField fldROWSETOPT;
		private DalteRiaStat staISPKBROKEN;
		private DalteRiaStat staDELAYREADING;
		private DalteRiaStat staROWSETTYPE;
		private DalteRiaField fldROWSETTREESDESC;
		private DalteRiaStat staROWSETTREESDESC;
		private DalteRiaStat staNODESDESC;
		private DalteRiaField fldNODESDESC;
		private DalteRiaField fldCLASSNAME;
		private DalteRiaStat staCLASSNAME;
		private DalteRiaStat staNODECLASSNAME;
		private DalteRiaField fldNODECLASSNAME;
		private Button btnSqlCmds;
		private Panel panel1;
		private DalteRiaField fldISSELECTIVEUPDATE;
		private DalteRiaStat staISSELECTIVEUPDATE;
		private DalteRia.Toolkit.Window.IndicatorFieldFilled indicatorFldModNotes;
		private Button btnShowRowsetTree;
		/// <summary>
		/// Index 0 is shown on btnSqlCmds when the current node is not spiced, index 1 when it is
		/// (see UpdateSpicingIndicator).
		/// </summary>
		private ImageList imagesSpicing;

		/// <summary>
		/// Builds only the controls; none of the rowset handlers, UDA panels or event subscriptions
		/// of the other constructor are set up.
		/// </summary>
		public frmRepEditorChildRowsetTree()
		{
			InitializeComponent();
		}

		public frmRepEditorChildRowsetTree( DalteRia.Application app, DalteRia.Framework.Window.Ext.frmBaseSBEditor repEditor, DalteRia.Toolkit.Window.ISelectionBufferUI selectionBufferUI, frmUserDefAttr frmUserDefAttr, Rowset rsSelectionBuffer ) : base( app, repEditor, selectionBufferUI, frmUserDefAttr, rsSelectionBuffer, "CARD", RepEditorChildTypeE.RE_ROWSETTREE, "txtfrmRepCard" )
		{
			m_strRootRowsetName = string.Empty;

			m_strSystemName = string.Empty;
			m_strSectFullPath = string.Empty;
			m_strModuleName = string.Empty;
			m_strFatherRowsetId = string.Empty;

#region misavia specific
			// The cast throws InvalidCastException if the base RowsetTree is not a RepRowsetTree.
			m_rowsetTree = (RepRowsetTree)RowsetTree;
#endregion
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			InitSystemToolbarv( tbSystem.Buttons );

			// The node handler is built on the MODCARDGRP definition node, so m_scNode.Rowset
			// holds the node lines that fldNODEID, fldFATHERNODEID and fldROWSETNAME are bound to.
			RowsetTreeDefNode rowsetDefNode = RowsetTree.RowsetTreeDef.FindNode( "MODCARDGRP" );
			m_scNode = new RowsetTreeDefNodeHandler( ( RowsetTreeDefNodeHandler )RowsetTreeDefFramework, rowsetDefNode, false );

			// hide unwanted buttons
			scNodeCtlModNode.Buttons[0].Visible = false; // search
			scNodeCtlModNode.Buttons[1].Visible = false; // select
			scNodeCtlModNode.Buttons[2].Visible = false; // back
			scNodeCtlModNode.Buttons[3].Visible = false; // parenthood path
			scNodeCtlModNode.Buttons[6].Visible = false; // stub / shortdesc
			scNodeCtlModNode.Buttons[8].Visible = false; // custom hier.
			scNodeCtlModNode.RowsetTreeDefNodeHandler = m_scNode;

			// init with the root node rowsetId
			m_iBiggestRowsetID = 0;

			// Two UDA panels: the inherited one holds the tree-level attributes, and m_frmUDANode,
			// owned and disposed by this form, holds the attributes of the selected node.
			m_frmUserDefAttr.AttachToForm( tabPageUDA );
			m_frmUDANode = new frmUserDefAttr( m_app );
			m_frmUDANode.AttachToForm( tabPageFieldUDA );

			m_evAfterExecuteCmd = new RowsetTreeDefNodeHandler.ExecuteCmdEventHandler( OnRowsetAfterExecuteCmd );
			m_scNode.AfterExecuteCmd += m_evAfterExecuteCmd;

			m_evBeforeExecuteCmd = new RowsetTreeDefNodeHandler.ExecuteCmdEventHandler(OnRowsetBeforeExecuteCmd);
			m_scNode.BeforeExecuteCmd += m_evBeforeExecuteCmd;

			// FldGetDefAns is an application-wide event, so OnFldGetDefAns must filter the fields
			// it touches, and Dispose must unsubscribe it.
			m_evFldGetDefAns = new FldGetDefAnsEventHandler( OnFldGetDefAns );
			m_app.FldGetDefAns += m_evFldGetDefAns;

			m_evRowsetTreeAttrChanged = new EventHandler( OnRowsetTreeAttrChanged );
			m_frmUserDefAttr.ValueChanged += m_evRowsetTreeAttrChanged;

			m_evNodeAttrChanged = new EventHandler(OnNodeAttrChanged );
			m_frmUDANode.ValueChanged += m_evNodeAttrChanged;

			// In SQL design mode the GRPINSTOPT default comes from the GrpInstOptDefValSqld text
			// instead of the field definition.
			if( frmMain.SQLDesignMode )
			{
				fldROWSETOPT.FieldDef.DefaultValue = m_app.GetAtomText("GrpInstOptDefValSqld", AtomType.OTHER);
			}
		}

		/// <summary>
		/// Detaches both UDA panels and removes every handler added in the constructor before the
		/// node handler is disposed, so later events from m_scNode, m_app or the UDA panels do not
		/// reach a disposed form.
		/// </summary>
		protected override void Dispose( bool bDisposing )
		{
			if( bDisposing )
			{
				m_frmUserDefAttr.DetachToForm( tabPageUDA );

				m_frmUDANode.DetachToForm( tabPageFieldUDA );
				if( m_evNodeAttrChanged != null )
				{
					m_frmUDANode.ValueChanged -= m_evNodeAttrChanged;
					m_evNodeAttrChanged = null;
				}
				m_frmUDANode.Dispose();

				if( m_evAfterExecuteCmd != null )
				{
					m_scNode.AfterExecuteCmd -= m_evAfterExecuteCmd;
					m_evAfterExecuteCmd = null;
				}

				if( m_evBeforeExecuteCmd != null )
				{
					m_scNode.BeforeExecuteCmd -= m_evBeforeExecuteCmd;
					m_evBeforeExecuteCmd = null;
				}

				if( m_evFldGetDefAns != null )
				{
					m_app.FldGetDefAns -= m_evFldGetDefAns;
					m_evFldGetDefAns = null;
				}

				if( components != null )
				{
					components.Dispose();
				}

				if( m_scNode != null )
				{
					m_scNode.Dispose();
					m_scNode = null;
				}

				if( m_evRowsetTreeAttrChanged != null )
				{
					m_frmUserDefAttr.ValueChanged -= m_evRowsetTreeAttrChanged;
					m_evRowsetTreeAttrChanged = null;
				}
			}
		
			base.Dispose (bDisposing);
		}
		#endregion

#region methods
		#region db access
		/// <summary>
		/// Lazily fills the GRPNAME choice list from the LISTVIEWCARD system, section and module,
		/// then shows the key dialog with the node definition's GRPNAME list. On OK it keeps the
		/// chosen LISTVIEWCARD GRPNAME as the root node name for AfterOpenV.
		/// </summary>
		public override bool AskForPrimaryKeyB( DalteRia.Rowset rs )
		{
			bool bRes = false;
			if( fldROWSETNAME.FieldDef.ChoiceList.List == string.Empty )
			{
				FieldDef f1, f2, f3;
				f1 = m_app.FieldDef( "LISTVIEWCARD", "APPSYSTNAME" );
				f2 = m_app.FieldDef( "LISTVIEWCARD", "SECTFULLPATH" );
				f3 = m_app.FieldDef( "LISTVIEWCARD", "MODNAME" );
				BuildRowsetNameChoiceLst( f1.Value, f2.Value, f3.Value );
			}

			using( frmRepEditorChildRowsetTreePK f = new frmRepEditorChildRowsetTreePK( rs, scNodeCtlModNode.RowsetTreeDefNodeHandler.RowsetTreeDefNode.RowsetDef.FieldDefs["GRPNAME"].ChoiceList.List ) )
			{
				bRes = ( f.ShowDialog( m_repEditor ) == DialogResult.OK );
				if( bRes == true )
				{
					FieldDef fldRootNode = m_app.FieldDef( "LISTVIEWCARD", "GRPNAME" );
					m_strRootRowsetName = fldRootNode.Value;
				}
			}
			return bRes;
		}
		#endregion

		public override void InitV()
		{
			base.InitV ();

			// The system toolbar drives the tree record through the framework handler, while
			// scNodeCtlModNode drives the node lines through m_scNode.
			tbSystem.RowsetTreeDefNodeHandler = ( RowsetTreeDefNodeHandler )RowsetTreeDefFramework;

// dynamically build ChoiceList only when needed
			fldROWSETNAME.FieldDef.ChoiceList.List = string.Empty;

			// They stay disabled until UpdateButtonStatev runs with a selected node.
			butUp.Enabled = false;
			butDwn.Enabled = false;
		}

		/// <summary>
		/// Adds a context menu with new and delete items to the tree and registers them with the
		/// node handler's command holder under ItemNew and ItemDel.
		/// </summary>
		public override void PostInitV()
		{
			base.PostInitV();

			ContextMenu menu = new ContextMenu();
			string strNewNodeText = m_txtTranslator.GetItemText( NEW_NODE, "Text" );
			string strDelNodeText = m_txtTranslator.GetItemText( DELETE_NODE, "Text" );

			CmdHolder CmdHolder = scNodeCtlModNode.RowsetTreeDefNodeHandler.CommandHolder;
			MenuItem miNewNode = new MenuItem( strNewNodeText );
			miNewNode.Name = NEW_NODE;
			MenuItem miDelNode = new MenuItem( strDelNodeText );
			miDelNode.Name = DELETE_NODE;

			menu.MenuItems.Add( 0, miNewNode );
			menu.MenuItems.Add( 1, miDelNode );
			treeViewRowsetTree.ContextMenu = menu;
			treeViewRowsetTree.NodeMouseClick += new TreeNodeMouseClickEventHandler( OnNodeMouseClick );

			CmdHolder.AddTrigger( null, "ItemNew", miNewNode );
			CmdHolder.AddTrigger( null, "ItemDel", miDelNode );

		}

		/// <summary>
		/// On a right click, enables delete only for nodes that have a parent, so the root cannot
		/// be deleted from the menu. It also moves the selection to the clicked node so the menu
		/// acts on it; the finally block clears the flag even if a selection handler throws.
		/// </summary>
		private void OnNodeMouseClick( object sender, System.Windows.Forms.TreeNodeMouseClickEventArgs e )
		{
			if( e.Button == MouseButtons.Right )
			{
				treeViewRowsetTree.ContextMenu.MenuItems[DELETE_NODE].Enabled = (e.Node != null && e.Node.Parent != null);
				if( e.Node != treeViewRowsetTree.SelectedNode )
				{
					try
					{
						m_bForceNodeSelection = true;
						treeViewRowsetTree.SelectedNode = e.Node;
					}
					finally
					{
						m_bForceNodeSelection = false;
					}
				}
			}
		}

		/// <summary>
		/// Runs only when a tree record is loaded. NEW and COPY take the name case from the
		/// selection buffer, OPEN and COPY load the selective-update value, and NEW adds the root
		/// node line before the tree is built. With no record, the tree and node UDA panel are
		/// emptied.
		/// </summary>
		public override void AfterOpenV( OpenItemModeE eMode )
		{
			RCRowsetTree rs = m_rowsetTree.rsRowsetTree;

			if( rs.LineCount > 0 )
			{
				switch( eMode )
				{
					case OpenItemModeE.NEW:
					case OpenItemModeE.COPY:
					{
						FieldDef f = SelectionBufferRowset.RowsetDef.FieldDefs["CARDNAMECASE"];
						fldROWSETTREENAMECASE.FieldDef.Value = f.Value;
					}
						break;

					case OpenItemModeE.OPEN:
						SCUtil.EnsureCaseSensitiveName( rs.fldCARDNAMECASE, rs.fldCARDNAME );
						break;
				}

				if( ( eMode == OpenItemModeE.OPEN ) || ( eMode == OpenItemModeE.COPY ) )
				{
					m_rowsetTree.rsRowsetTreeDefNode.SetIsSelectiveUpdateValue();
				}

				BuildRowsetNameChoiceLst( fldAPPSYSTNAME.FieldDef.Value, fldSECTFULLPATH.FieldDef.Value, fldMODNAME.FieldDef.Value );

				if( eMode == OpenItemModeE.NEW )
				{
					m_scNode.Rowset.AddBlankLine( true );
					fldROWSETNAME.FieldDef.Value = m_strRootRowsetName;
					fldFATHERNODEID.FieldDef.Value = "0";
					fldNODEID.FieldDef.Value = "10";	
				}
				
				this.BeginFillTreeView();
				UpdateButtonStatev();

				m_frmUserDefAttr.SelectItemV( rs.fldATTRSVAL.Value, fldAPPSYSTNAME.FieldDef.Value, fldSECTFULLPATH.FieldDef.Value, frmUserDefAttr.AttrCategoryE.RowsetTree );
			}
			else
			{
				treeViewRowsetTree.Nodes.Clear();

				if( m_frmUserDefAttr != null )
				{
					m_frmUDANode.ClearUDAPanel();
				}
			}

			// Links and buttons that open other editors or dialogs are enabled only while a tree
			// record exists.
			bool bEnableCompControls = !( m_rowsetTree.rsRowsetTree.LineCount == 0 );
			SCUtil.EnableControl( bEnableCompControls, staLinkAPPSYSTNAME, staLinkSECTFULLPATH, staLinkMODNAME, staLinkROWSETNAME, btnSqlCmds, btnShowRowsetTree );

			base.AfterOpenV( eMode );		
		}

		/// <summary>
		/// The SQL commands button needs all three: an updatable node handler, a loaded record and
		/// a section whose compatibility level is not eJVS.
		/// </summary>
		protected override void EnforceSecurity()
		{
			base.EnforceSecurity();

			btnSqlCmds.Enabled = ( m_scNode.AllowUpdate != sdAllow.eNever ) && ( m_rowsetTree.rsRowsetTree.LineCount > 0 ) && ( StudioSecurity.GetSectionCompatbility( CurrentSystemName, CurrentSectFullPath ) != sdProtec.CompatibilityLevelE.eJVS );
		}

		/// <summary>
		/// Updates are allowed only when the caller enables them and a record is loaded. For
		/// example, bEnabled true with zero tree lines gives eNever. The same update, insert and
		/// delete permission is applied to both handlers, and the field configuration ignores both
		/// rowset definitions when editing is off.
		/// </summary>
		protected override void SetReadOnlyState( bool bEnabled )
		{
			base.SetReadOnlyState( bEnabled );

			bEnabled = bEnabled && ( m_rowsetTree.rsRowsetTree.LineCount != 0 );
			sdAllow allow = bEnabled ? sdAllow.eAlways : sdAllow.eNever;

			( ( RowsetTreeDefNodeHandler )this.RowsetTreeDefFramework ).AllowUpdate = allow;
			m_scNode.AllowUpdate = allow;
			( ( RowsetTreeDefNodeHandler )this.RowsetTreeDefFramework ).AllowInsert = allow;
			m_scNode.AllowInsert = allow;
			( ( RowsetTreeDefNodeHandler )this.RowsetTreeDefFramework ).AllowDelete = allow;
			m_scNode.AllowDelete = allow;

			SCUtil.EnableControl( bEnabled, staLinkAPPSYSTNAME, staLinkSECTFULLPATH, staLinkMODNAME, staLinkROWSETNAME, btnSqlCmds, btnShowRowsetTree, treeViewRowsetTree );
			EditorFieldConfiguration.IgnoreRowsetDefs( !bEnabled, ( ( RowsetTreeDefNodeHandler )RowsetTreeDefFramework ).Rowset.RowsetDef, m_scNode.Rowset.RowsetDef );
		}

		/// <summary>
		/// Runs the base checks first. For an item that is kept, the checks run in order and each
		/// runs only if the previous one passed. An item marked deleted only gets
		/// ValidateBeforeDelete.
		/// </summary>
		public override bool BeforeSaveB()
		{
			bool bRes = true;
			string strMsg = string.Empty;
			string strDetails = string.Empty;

			bRes = base.BeforeSaveB();
			if( bRes )
			{
#region misavia specific
				RCRowsetTree rs = m_rowsetTree.rsRowsetTree;

				//
				// unless to be deleted
				//
				if( m_scNode.GetItemState() != LineState.Deleted )
				{
					SCUtil.EnsureCaseSensitiveName( rs.fldCARDNAMECASE, rs.fldCARDNAME );

					//
					// get selected item from list
					//
					m_rowsetTree.rsRowsetTreeDefNode.GetIsSelectiveUpdateValue();
					bRes = m_rowsetTree.ValidateBeforeSave();

					//
					// never delete top line !!!
					//
					if( bRes == true )
					{
						// ValidActiveLine returns 0 when the current node line is valid; any other
						// value blocks the save.
						bRes = ( m_scNode.Rowset.ValidActiveLine() == 0 );
					}

					if( bRes == true )
					{
						// Validates recursively from the first top-level node. A message returned
						// with a true result is shown as a warning, and the save continues.
						bRes = m_rowsetTree.ValidateNodes( treeViewRowsetTree.Nodes[0], null, ref strMsg );
						if( bRes == true && strMsg != string.Empty )
						{
							MessageBox.Show( strMsg, m_app.GetAtomText( "txtPrgTitle", AtomType.OTHER ), MessageBoxButtons.OK, MessageBoxIcon.Warning );
						}
					}

					if( bRes == true )
					{
						bRes = m_frmUserDefAttr.IsValidB();
					}

					if( bRes == true )
					{
						bRes = m_frmUDANode.IsValidB();
					}
				}
				else
				{
					bRes = m_rowsetTree.ValidateBeforeDelete();
				}
#endregion
			}

			return bRes;
		}
#endregion

		#region private stuff


		/// <summary>
		/// Rebuilds the GRPNAME choice list only when all three keys are non-empty and at least one
		/// differs from the cached ones, then caches them. Two calls with the same system, section
		/// and module query RepRowset once.
		/// </summary>
		public void BuildRowsetNameChoiceLst( string strSystName, string strSectFullPath, string strModName )
		{
			if( strSystName != string.Empty && strSectFullPath != string.Empty && strModName != string.Empty )
			{
				if( m_strSystemName != strSystName || m_strSectFullPath != strSectFullPath || m_strModuleName != strModName )
				{
					fldROWSETNAME.FieldDef.ChoiceList.List = RepRowset.BuildRowsetNameChoiceLst( m_app, strSystName, strSectFullPath, strModName );
					m_strSystemName = strSystName;
					m_strSectFullPath = strSectFullPath;
					m_strModuleName = strModName;
				}
			}
		}

		/// <summary>
		/// Depth-first build: each call scans every line for non-deleted children of iFatherNodeId,
		/// adds a tree node tagged with the line's bookmark and recurses with that line's
		/// CARDGRPID. Lines (10,f0), (20,f10), (30,f10) give root 10 with children 20 and 30 in
		/// line order.
		/// </summary>
		private void FillTreeView( TreeNodeCollection nodes , RCRowsetTreeDefNode rs, int iFatherNodeId )
		{
			TreeNode tn;
			int iCardGrpId;

			int iCountRowsetLines = rs.LineCount;
			tn = null;

			if( rs != null )
			{
				for( int i=0; i<iCountRowsetLines; i++ )
				{
					if( rs.fldFATHERCARDGRPID.GetValueAsInt( i ) == iFatherNodeId && 
						rs.ThisLineState( i ) != LineState.Deleted )
					{
						tn = InsertNode( nodes, rs.LineBookmark( i ), rs.fldGRPNAME.GetValue( i, false ) );
						iCardGrpId = rs.fldCARDGRPID.GetValueAsInt( i );

						if( m_iBiggestRowsetID < iCardGrpId )
						{
							m_iBiggestRowsetID = iCardGrpId;
						}

						FillTreeView( tn.Nodes, rs, rs.fldCARDGRPID.GetValueAsInt( i ));
					}
				}
			}
		}

		private void BeginFillTreeView()
		{
			treeViewRowsetTree.BeginUpdate();

			// Starting below any real id lets the first CARDGRPID read replace it.
			m_iBiggestRowsetID = -1;

			treeViewRowsetTree.Nodes.Clear();
			RCRowsetTreeDefNode rc = m_scNode.Rowset as RCRowsetTreeDefNode;
			FillTreeView( treeViewRowsetTree.Nodes, rc, SCUtil.ConvertToInt( rc.fldFATHERCARDGRPID.GetValue( 0, false ) ) );

			if( treeViewRowsetTree.Nodes.Count > 0 )
			{
				treeViewRowsetTree.SelectedNode = treeViewRowsetTree.Nodes[0];
				m_scNode.Rowset.SelectLine( 0 );
			}

			m_frmUDANode.SelectItemV( m_scNode.Rowset.RowsetDef.FieldDefs["ATTRSVAL"].Value, fldAPPSYSTNAME.FieldDef.Value, fldSECTFULLPATH.FieldDef.Value, frmUserDefAttr.AttrCategoryE.RowsetTreeItem );

			treeViewRowsetTree.EndUpdate();
			treeViewRowsetTree.ExpandAll();
		}

		/// <summary>
		/// A null collection means the top level. The Tag stores a bookmark instead of a line index
		/// because indexes shift as lines are added or deleted; callers convert it back with
		/// LineFromBookmark. The selection set here is programmatic, so the select handlers do not
		/// react to it.
		/// </summary>
		private TreeNode InsertNode( TreeNodeCollection nodes, IntPtr iLineBmrk, string strText )
		{

			TreeNode tn = null;

			if( nodes == null )
			{
				nodes = treeViewRowsetTree.Nodes;
			}

			tn = new TreeNode( strText );
			tn.Tag = (object) iLineBmrk;
			nodes.Add( tn );
			treeViewRowsetTree.SelectedNode = tn;

			return tn;
		}

		/// <summary>
		/// Called after the ItemDel command. It removes the node's descendant lines and the node
		/// itself, then selects the sibling now at the same index, else the previous sibling, else
		/// the parent. Deleting index 2 of three children leaves a count of 2, so index 1 is
		/// chosen; deleting an only child selects the parent. The root cannot reach this, because
		/// the menu item and toolbar button 9 are disabled for it.
		/// </summary>
		private void DeleteNode( TreeNode node )
		{
			TreeNode tnParent = node.Parent;
			int iNodeInx = node.Index;

			int iCurrentLine = m_scNode.CurrentLine;

			DeleteLines( node );
			node.Remove();

			//
			// only go to father node if next index contains no more node
			//
			if( ! ( iNodeInx < tnParent.Nodes.Count ) )
				iNodeInx--;

			if( iNodeInx == -1 ) // first children was deleted
			{
				treeViewRowsetTree.SelectedNode = tnParent;
			}
			else
			{
				treeViewRowsetTree.SelectedNode = tnParent.Nodes[iNodeInx];
			}

			// The current line is found again through the new selection's bookmark, since the
			// deletions shifted line indexes.
			iCurrentLine = m_scNode.Rowset.LineFromBookmark( (IntPtr) treeViewRowsetTree.SelectedNode.Tag );

			m_scNode.Rowset.SelectLine( iCurrentLine, false, true );
			UpdateButtonStatev();
		}

		/// <summary>
		/// Deletes descendant lines bottom-up, never the line of node itself. Every pass removes
		/// Nodes[0], so the count is read once before the loop and the first child is taken each
		/// time.
		/// </summary>
		private void DeleteLines( TreeNode node )
		{
			int iChildrenNumber;
			TreeNode tn = null;
			Rowset rs = m_scNode.Rowset;

			iChildrenNumber = node.Nodes.Count;

			for( int i = 0; i < iChildrenNumber; i++)
			{	
				tn = node.Nodes[0];

				if( tn.Nodes.Count > 0 )
				{	
					DeleteLines( tn );
				}

				rs.SelectLine( rs.LineFromBookmark((IntPtr) tn.Tag), false, false );
				rs.DeleteLine();
				tn.Remove();
			}
		}

		/// <summary>
		/// Swaps the selected node with its neighbour by removing it and reinserting it at index
		/// minus or plus 1; butUp and butDwn are disabled at the ends, so the index stays in range.
		/// For siblings A(0) and B(1), moving B up leaves A at index 1, and UpdateLines receives A
		/// then B.
		/// </summary>
		private void MoveNode( TreeNode node, bool bUp )
		{
			TreeNodeCollection nodes;
			TreeNode tn = node.TreeView.SelectedNode;

			int iNextIndex;
			int iFirstItmIndex = tn.Index;

			nodes = ( tn.Parent == null ) ? treeViewRowsetTree.Nodes : tn.Parent.Nodes;
			iNextIndex = bUp ? node.Index - 1 : node.Index + 1;

			nodes.Remove( node as TreeNode );
			nodes.Insert( iNextIndex, node as TreeNode );
			node.TreeView.SelectedNode = tn as TreeNode;

			UpdateLines( new TreeNode[] { nodes[iFirstItmIndex], tn} );

			UpdateButtonStatev();
		}

		/// <summary>
		/// Swaps the CARDGRPIDs of the two nodes. newId starts as the selected node's id, each node
		/// takes the previous id, and its children's FATHERCARDGRPID follows. With A=20 and B=30,
		/// moving B up gives A=30 and B=20. Each line is copied to a new line at the end and the
		/// old one deleted, so the rowset's line order matches the new sibling order that
		/// FillTreeView rebuilds from.
		/// </summary>
		private void UpdateLines( TreeNode[] nodelst )
		{
			Rowset rs = m_scNode.Rowset;

			int m = rs.LineFromBookmark((IntPtr) treeViewRowsetTree.SelectedNode.Tag);
			rs.SelectLine( m, false, false );

			int ins;
			int curLine;
			int nodeCount;
			int newId = Convert.ToInt32( fldNODEID.FieldDef.Value );
			int tmpId;

			foreach( TreeNode td in nodelst )
			{
				rs.SelectLine( rs.LineFromBookmark( ( IntPtr ) td.Tag ), false, false );
				curLine = rs.CurrentLine;

			// First update data of the old order
				tmpId = Convert.ToInt32( fldNODEID.FieldDef.Value );

			// Children have to use tmpId as FATHERNODEID if this row is different as 0
				fldNODEID.FieldDef.SetValue( newId.ToString(), true, SetFieldOpt.Execute );
				fldFATHERNODEID.FieldDef.Value = fldFATHERNODEID.FieldDef.Value;
		
				rs.AddBlankLine( true );
				rs.CopyLineFrom( rs, CopyFieldOpt.Exclusive, false, true );
				// The Tag is pointed at the copy, because the old line is deleted next.
				td.Tag = rs.LineBookmark( rs.LineCount - 1 );
				
				rs.SelectLine( curLine );
				rs.DeleteLine();

			// Then update fatherNodeId of children if any
				nodeCount = td.GetNodeCount( false );
				for( int i = 0; i < nodeCount; i++ )
				{
					rs.SelectLine( rs.LineFromBookmark( ( IntPtr )td.Nodes[i].Tag ), false, false );
					fldFATHERNODEID.FieldDef.Value = newId.ToString();
				}
			
				newId = tmpId;
				rs.SelectLine( rs.LineFromBookmark( ( IntPtr ) td.Tag ), false, false );
				m = rs.LineFromBookmark( ( IntPtr ) td.Tag );
			}

			rs.SelectLine( m, false, true );
		}

		/// <summary>
		/// Up is enabled unless the node is its parent's first child, and down unless it is the
		/// last; with three siblings and the third selected, only up is enabled. Toolbar button 9
		/// is disabled on the first top-level node.
		/// </summary>
		private void UpdateButtonStatev()
		{
			TreeNodeCollection tnCol;
			TreeNode tn = treeViewRowsetTree.SelectedNode;

			if( tn != null )
			{
				tnCol = ( tn.Parent == null ) ? treeViewRowsetTree.Nodes : tn.Parent.Nodes;
				butUp.Enabled = ( tn.Index != 0 );
				butDwn.Enabled = ( tn.Index < ( tnCol.Count - 1 ) );
				scNodeCtlModNode.Buttons[9].Enabled =
					( treeViewRowsetTree.Nodes.Count > 0 &&
						treeViewRowsetTree.Nodes[0] != tn );

				UpdateSpicingIndicator();
			}
		}

		/// <summary>
		/// Opens the editor dialog for the field the clicked label is bound to, passing the values
		/// that identify it.
		/// </summary>
		private void OnLinkClicked( object sender, LinkLabelLinkClickedEventArgs e )
		{
			FldLinkLabel lbl = sender as FldLinkLabel;

			if( lbl != null )
			{
				switch( lbl.FieldName )
				{
					case "APPSYSTNAME":
						frmSingleRepEditor.ShowSystemDialog( m_repEditor, m_repEditor, fldAPPSYSTNAME.FieldDef.Value );
						break;

					case "SECTFULLPATH":
						frmSingleRepEditor.ShowSectionDialog( m_repEditor, m_repEditor, fldAPPSYSTNAME.FieldDef.Value, fldSECTFULLPATH.FieldDef.Value );
						break;

					case "MODNAME":
						frmSingleRepEditor.ShowModuleDialog( m_repEditor, m_repEditor, fldAPPSYSTNAME.FieldDef.Value, fldSECTFULLPATH.FieldDef.Value, fldMODNAME.FieldDef.Value );
						break;

					case "GRPNAME":
						frmSingleRepEditor.ShowRowsetDialog( m_repEditor, m_repEditor, fldAPPSYSTNAME.FieldDef.Value, fldSECTFULLPATH.FieldDef.Value, fldMODNAME.FieldDef.Value, fldROWSETNAME.FieldDef.Value );
						break;
				}
			}
		}

		/// <summary>
		/// For a real, non-null change of a node's GRPNAME, a name already used by another node is
		/// blanked; otherwise the selected tree node is renamed. The event always reaches the base
		/// handler.
		/// </summary>
		protected override void OnFldChange( object sender, FieldGenEventArgs e )
		{
			//
			// change treenode text when change rowset name
			//
			if( e.FldEvent == FldEvent.OnChange && e.FieldDef.Name == "GRPNAME" && e.FieldDef.IsChanged && !e.FieldDef.IsNull && e.FieldDef.RowsetDef.Name == "MODCARDGRP" )
			{
				TreeNode node = treeViewRowsetTree.SelectedNode;

				if( IsNodeAlreadyInRowsetTree( e.FieldDef ) )
				{
					e.FieldDef.Value = string.Empty;
				}
				else
				{
					if( node != null )
					{
						node.Text = fldROWSETNAME.FieldDef.Value;
					}
				}
			}

			base.OnFldChange( sender, e );
		}

		/// <summary>
		/// Handles ItemNew itself and cancels the command so the default insert does not run. It
		/// needs a valid current line, and takes the selected node's id as the new line's father
		/// before InsertNewLine moves the current line. The id is 10 if this is the only line, else
		/// the biggest id plus 10; with ids up to 30 the new node gets 40. It is added under the
		/// selected tree node with the placeholder text "node".
		/// </summary>
		private void OnRowsetBeforeExecuteCmd( object sender, RowsetTreeDefNodeHandler.ExecuteCmdEventArgs e )
		{
#region misavia specific

			Rowset rowset = m_scNode.Rowset;

			if( e.Cmd == sdToolbarCmd.ItemNew )
			{
				if( rowset.ValidActiveLine() != 0 )
				{
					e.Cancel = true;
					return;
				}

				m_strFatherRowsetId = fldNODEID.FieldDef.Value;
				m_scNode.InsertNewLine( true );

				m_iBiggestRowsetID = ( m_scNode.LineCount != 1 ) ? m_iBiggestRowsetID + 10 : 10;
				fldFATHERNODEID.FieldDef.Value = m_strFatherRowsetId;
				fldNODEID.FieldDef.Value = m_iBiggestRowsetID.ToString();
				InsertNode( treeViewRowsetTree.SelectedNode.Nodes, m_scNode.Rowset.LineBookmark( m_scNode.Rowset.CurrentLine ), "node" );

				UpdateButtonStatev();
				e.Cancel = true;
			}
#endregion
		}

		/// <summary>
		/// Keeps the tree in step after a node command. ItemDel removes the node and its descendant
		/// lines. Navigation commands only move the tree highlight; because that selection is
		/// programmatic, OnAfterNodeSelected does not change the current line.
		/// </summary>
		private void OnRowsetAfterExecuteCmd( object sender, RowsetTreeDefNodeHandler.ExecuteCmdEventArgs e )
		{
#region misavia specific
			switch( e.Cmd )
			{
				case sdToolbarCmd.ItemNew:
					break;
				
				case sdToolbarCmd.ItemDel:
					DeleteNode( treeViewRowsetTree.SelectedNode as TreeNode );
					m_scNode.RaiseAdjustState();
					break;
				
				case sdToolbarCmd.NextRecord:
					treeViewRowsetTree.SelectedNode = treeViewRowsetTree.SelectedNode.NextVisibleNode;
					break;

				case sdToolbarCmd.PrevRecord:
					treeViewRowsetTree.SelectedNode = treeViewRowsetTree.SelectedNode.PrevVisibleNode;
					break;

				case sdToolbarCmd.FirstRecord:
					treeViewRowsetTree.SelectedNode = treeViewRowsetTree.Nodes[0];
					break;

				case sdToolbarCmd.LastRecord:
					// Goes at most two levels deep: the last child of the root's last child if
					// there is one, else the root's last child.
					if( treeViewRowsetTree.Nodes[0].LastNode.LastNode != null )
					{
						treeViewRowsetTree.SelectedNode = treeViewRowsetTree.Nodes[0].LastNode.LastNode;
					}
					else
					{
						treeViewRowsetTree.SelectedNode = treeViewRowsetTree.Nodes[0].LastNode;
					}
					break;
				}

			UpdateButtonStatev();
#endregion
		}


		/// <summary>
		/// AskRecord loads another tree record, so the tree, the tree UDA panel, the
		/// selective-update value and the spicing icon are all refreshed.
		/// </summary>
		protected override void OnAfterExecuteCmd( object sender, RowsetTreeDefNodeHandler.ExecuteCmdEventArgs e )
		{
			base.OnAfterExecuteCmd (sender, e);

			switch( e.Cmd )
			{
				case sdToolbarCmd.AskRecord:
					this.BeginFillTreeView();
					m_frmUserDefAttr.SelectItemV( m_rowsetTree.rsRowsetTree.fldATTRSVAL.Value, fldAPPSYSTNAME.FieldDef.Value, fldSECTFULLPATH.FieldDef.Value, frmUserDefAttr.AttrCategoryE.RowsetTree );
					m_rowsetTree.rsRowsetTreeDefNode.SetIsSelectiveUpdateValue();
					UpdateSpicingIndicator();
					break;
			}
		}

		/// <summary>
		/// For mouse or forced selections, makes the node's line current by its bookmark, then
		/// refreshes the buttons and the node UDA panel and lets the handler adjust its state.
		/// </summary>
		private void OnAfterNodeSelected( object sender, TreeViewEventArgs e )
		{
			//
			// for other than left mouse button, let it do through BeforeSelected event
			// otherwise MouseDown gets fired once the changed if confirmed
			//
			if( e.Action == TreeViewAction.ByMouse || m_bForceNodeSelection )
			{
				int currLine;
				Rowset rs = m_scNode.Rowset;

				currLine = rs.LineFromBookmark((IntPtr) e.Node.Tag);
				rs.SelectLine( currLine, false, true );
				UpdateButtonStatev();

				m_frmUDANode.SelectItemV( rs.RowsetDef.FieldDefs["ATTRSVAL"].Value, fldAPPSYSTNAME.FieldDef.Value, fldSECTFULLPATH.FieldDef.Value, frmUserDefAttr.AttrCategoryE.RowsetTreeItem );

				m_scNode.RaiseAdjustState();
			}
		}

		/// <summary>
		/// Refuses to leave the current node while its line fails ValidActiveLine or its UDA panel
		/// is invalid, so errors must be fixed before moving on.
		/// </summary>
		private void OnBeforeNodeSelected( object sender, TreeViewCancelEventArgs e )
		{
			//
			// for other than left mouse button, let the nodeSelected event do the work
			// otherwise MouseDown gets fired once the changed if confirmed
			//
			if( e.Action == TreeViewAction.ByMouse || m_bForceNodeSelection )
			{
				Rowset rs = m_scNode.Rowset;

				if( rs.ValidActiveLine() != 0 )
				{
					e.Cancel = true;
				}

				if( e.Cancel == false )
				{
					e.Cancel = !m_frmUDANode.IsValidB();
				}
			}
		}

		public override bool IsDirtyB()
		{
			bool bRes = false;

			bRes = base.IsDirtyB();

			return bRes;
		}


		private void OnClickUp( object sender, EventArgs e )
		{
			MoveNode( treeViewRowsetTree.SelectedNode, true );
		}

		private void OnClickDwn( object sender, EventArgs e )
		{
			MoveNode( treeViewRowsetTree.SelectedNode, false );
		}

		/// <summary>
		/// Sets the DELAYREADING default to 1 for MODCARDGRP lines only when more than one node
		/// line exists, so the root, while it is the only line, keeps its own default.
		/// </summary>
		private void OnFldGetDefAns( object sender, FieldGenEventArgs e )
		{
			// Writes always delay reading to 1 but only for openable items;
			// Changing the default value text will not have any effect, because it is matched against the translation of delayreading !!!
			if( e.FieldDef.Name == "DELAYREADING" && e.FieldDef.RowsetDef.Name == "MODCARDGRP" && m_scNode.LineCount > 1 )
			{
				e.FieldDef.Value = "1";
			}
		}

		private void OnBeforeCollapse( object sender, TreeViewCancelEventArgs e )
		{
		}

		/// <summary>
		/// Writes the tree UDA values into the tree record's ATTRSVAL, but only when a record is
		/// loaded. It is also wired to the node toolbar's Click.
		/// </summary>
		private void OnRowsetTreeAttrChanged( object sender, EventArgs e )
		{
			if( m_rowsetTree.rsRowsetTree.LineCount > 0 )
			{
				m_rowsetTree.rsRowsetTree.fldATTRSVAL.Value = m_frmUserDefAttr.AttrsVal;
			}
		}

		/// <summary>
		/// Writes the node UDA values into ATTRSVAL of the current node line.
		/// </summary>
		private void OnNodeAttrChanged(object sender, EventArgs e )
		{
#region misavia specific
			m_rowsetTree.rsRowsetTreeDefNode.fldATTRSVAL.Value = m_frmUDANode.AttrsVal;
#endregion
		}

		/// <summary>
		/// The copy form is modeless and owned by the editor, so this returns immediately.
		/// </summary>
		protected override void CmdCopyFrom()
		{
			CopyFromForm = new frmRepEditorCopyFromRowsetTree( m_app, this );
            
			m_repEditor.AddOwnedForm( CopyFromForm );
			CopyFromForm.Show();
		}

		/// <summary>
		/// Compares the field's new value with the same field on every other non-deleted line,
		/// skipping the current line, which holds the value itself. The first match shows an error
		/// and returns true; a detached or null rowset gives false.
		/// </summary>
		bool IsNodeAlreadyInRowsetTree( FieldDef fld )
		{
			Rowset rs;
			int n;
			bool bRes = false;

			rs = m_scNode.Rowset;
			if( rs != null && rs.IsDetached == false )
			{		
				n = rs.LineCount;
				for( int i = 0; i < n; i++ )
				{
					//
					// don't compare with me 
					//
					if( rs.CurrentLine != i )
					{
						if( rs.ThisLineState( i ) != LineState.Deleted )
						{
							if( rs.GetFieldValue( fld,i, false ) == fld.Value )
							{
								MessageBox.Show( HierarchyTranslator.ReplaceTagByDescription( m_app.GetAtomText( "ERR_GROUP_ALREADY_IN_CARD", AtomType.MSG ), frmMain.UseOldHierarchy ), m_app.GetAtomText( "txtPrgTitle", AtomType.OTHER ), MessageBoxButtons.OK, MessageBoxIcon.Error );
								bRes = true;
								break;
							}
						}
					}
				}
			}

			return bRes;
		}

		/// <summary>
		/// Needs a GRPNAME on the node first. The SQL editor is shown only if it could be built,
		/// and the spicing icon is refreshed after it closes.
		/// </summary>
		private void btnSqlCmds_Click(object sender, EventArgs e)
		{
			if( m_rowsetTree.rsRowsetTreeDefNode.fldGRPNAME.IsNull() )
			{
				MessageBox.Show( HierarchyTranslator.ReplaceTagByDescription( m_app.GetAtomText( "ERR_GROUP_NAME_NOT_SET", AtomType.MSG ), frmMain.UseOldHierarchy ), m_app.GetAtomText( "txtPrgTitle", AtomType.OTHER ), MessageBoxButtons.OK, MessageBoxIcon.Error );
			}
			else
			{
				using( frmSqlCmdsEditor form = new frmSqlCmdsEditor( this, m_rowsetTree, HierarchyTranslator ) )
				{
					if( form.IsValid )
					{
						form.ShowDialog( m_repEditor );

						UpdateSpicingIndicator();
					}
					else
					{
						MessageBox.Show( HierarchyTranslator.ReplaceTagByDescription( m_app.GetAtomText( "ERR_CANNOT_CREATE_DYNAMIC_CARD", AtomType.MSG ), frmMain.UseOldHierarchy ), m_app.GetAtomText( "txtPrgTitle", AtomType.OTHER ), MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
			}
		}

		private void UpdateSpicingIndicator()
		{
			btnSqlCmds.Image = this.imagesSpicing.Images[( m_rowsetTree.rsRowsetTreeDefNode.IsSpiced ) ? 1 : 0];
		}

		/// <summary>
		/// Opens the tree viewer for this item only if EnsureSavedState returns true.
		/// </summary>
		private void OnViewRowsetTree(object sender, EventArgs e)
		{
			if( EnsureSavedState() )
			{
				frmShowRowsetTree.ShowRowsetTree( m_repEditor, m_rowsetTree.rsRowsetTree.fldAPPSYSTNAME.Value, m_rowsetTree.rsRowsetTree.fldSECTFULLPATH.Value, m_rowsetTree.rsRowsetTree.fldMODNAME.Value, m_rowsetTree.rsRowsetTree.fldCARDNAME.Value, null, DataConnection );
			}
		}

#endregion
		/// <summary>
		/// Designer layout. It also wires the tree's BeforeSelect/AfterSelect, the up and down
		/// buttons, the link labels, the SQL and view buttons, and the node toolbar's Click to the
		/// handlers above.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRepEditorChildRowsetTree));
			this.tbSystem = new RowsetTreeDefNodeToolbar();
			this.tabControlRowsetTree = new System.Windows.Forms.TabControl();
			this.tabPageDef = new System.Windows.Forms.TabPage();
			this.panelGeneral = new System.Windows.Forms.Panel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.scNodeCtlModNode = new RowsetTreeDefNodeToolbar();
			this.panelModNode = new System.Windows.Forms.Panel();
			this.treeViewRowsetTree = new TreeViewRowsetTree();
			this.butDwn = new System.Windows.Forms.Button();
			this.butUp = new System.Windows.Forms.Button();
			this.tabControlNode = new System.Windows.Forms.TabControl();
			this.tabPageDef2 = new System.Windows.Forms.TabPage();
			this.fldISSELECTIVEUPDATE = new DalteRiaField();
			this.staISSELECTIVEUPDATE = new DalteRiaStat();
			this.staNODECLASSNAME = new DalteRiaStat();
			this.fldNODECLASSNAME = new DalteRiaField();
			this.staNODESDESC = new DalteRiaStat();
			this.fldNODESDESC = new DalteRiaField();
			this.fldISPKBROKEN = new DalteRiaField();
			this.staISPKBROKEN = new DalteRiaStat();
			this.fldDELAYREADING = new DalteRiaField();
			this.staDELAYREADING = new DalteRiaStat();
			this.fldROWSETTYPE = new DalteRiaField();
			this.staROWSETTYPE = new DalteRiaStat();
			this.staLinkROWSETNAME = new FldLinkLabel();
			this.staSQLCACHEOPT = new DalteRiaStat();
			this.fldSQLCACHEOPT = new DalteRiaField();
			this.fldROWSETNAME = new DalteRiaField();
			this.fldNODEID = new DalteRiaField();
			this.fldFATHERNODEID = new DalteRiaField();
			this.tabPageAdvanced = new System.Windows.Forms.TabPage();
			this.fldROWSETOPT = new DalteRiaField();
			this.btnSqlCmds = new System.Windows.Forms.Button();
			this.staAUTOINCMODE = new DalteRiaStat();
			this.fldAUTOINCMODE = new DalteRiaField();
			this.staDELCACHESIZE = new DalteRiaStat();
			this.fldDELCACHESIZE = new DalteRiaField();
			this.staDATACACHESIZE = new DalteRiaStat();
			this.fldDATACACHESIZE = new DalteRiaField();
			this.staROWSETOPT = new DalteRiaStat();
			this.staSEQNAME = new DalteRiaStat();
			this.fldSEQNAME = new DalteRiaField();
			this.tabPageFieldUDA = new System.Windows.Forms.TabPage();
			this.panelTop = new System.Windows.Forms.Panel();
			this.btnShowRowsetTree = new System.Windows.Forms.Button();
			this.staCLASSNAME = new DalteRiaStat();
			this.fldCLASSNAME = new DalteRiaField();
			this.fldROWSETTREESDESC = new DalteRiaField();
			this.staROWSETTREESDESC = new DalteRiaStat();
			this.staROWSETTREEOPT = new DalteRiaStat();
			this.fldROWSETTREENAMECASE = new DalteRiaField();
			this.staLinkSECTFULLPATH = new FldLinkLabel();
			this.staLinkAPPSYSTNAME = new FldLinkLabel();
			this.fldAPPSYSTNAME = new DalteRiaField();
			this.staLinkMODNAME = new FldLinkLabel();
			this.fldSECTFULLPATH = new DalteRiaField();
			this.staROWSETTREENAMECASE = new DalteRiaStat();
			this.fldMODNAME = new DalteRiaField();
			this.fldROWSETTREEOPT = new DalteRiaField();
			this.tabPageDesc = new System.Windows.Forms.TabPage();
			this.fldROWSETTREEDESC = new DalteRiaField();
			this.tabPageUDA = new System.Windows.Forms.TabPage();
			this.indicatorFldModNotes = new DalteRia.Toolkit.Window.IndicatorFieldFilled(this.components);
			this.imagesSpicing = new System.Windows.Forms.ImageList(this.components);
			this.panelMain.SuspendLayout();
			this.tabControlRowsetTree.SuspendLayout();
			this.tabPageDef.SuspendLayout();
			this.panelGeneral.SuspendLayout();
			this.panel1.SuspendLayout();
			this.panelModNode.SuspendLayout();
			this.tabControlNode.SuspendLayout();
			this.tabPageDef2.SuspendLayout();
			this.tabPageAdvanced.SuspendLayout();
			this.panelTop.SuspendLayout();
			this.tabPageDesc.SuspendLayout();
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
			this.images.Images.SetKeyName(5, "Rowset16x16.png");
			// 
			// panelMain
			// 
			this.panelMain.AutoScroll = true;
			this.panelMain.Controls.Add(this.tabControlRowsetTree);
			this.panelMain.Controls.Add(this.tbSystem);
			this.panelMain.Size = new System.Drawing.Size(856, 584);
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
			this.tbSystem.Size = new System.Drawing.Size(856, 24);
			this.tbSystem.TabIndex = 78;
			this.tbSystem.TextAlign = System.Windows.Forms.ToolBarTextAlign.Right;
			this.tbSystem.ToolBarButtonSize = DalteRia.Framework.Window.RowsetTreeDefNodeToolbar.ToolBarSize.Small;
			// 
			// tabControlRowsetTree
			// 
			this.tabControlRowsetTree.Controls.Add(this.tabPageDef);
			this.tabControlRowsetTree.Controls.Add(this.tabPageDesc);
			this.tabControlRowsetTree.Controls.Add(this.tabPageUDA);
			this.tabControlRowsetTree.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControlRowsetTree.ImageList = this.images;
			this.tabControlRowsetTree.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.tabControlRowsetTree.Location = new System.Drawing.Point(0, 24);
			this.tabControlRowsetTree.Name = "tabControlRowsetTree";
			this.tabControlRowsetTree.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.tabControlRowsetTree.SelectedIndex = 0;
			this.tabControlRowsetTree.Size = new System.Drawing.Size(856, 560);
			this.tabControlRowsetTree.TabIndex = 90;
			// 
			// tabPageDef
			// 
			this.tabPageDef.AutoScroll = true;
			this.tabPageDef.Controls.Add(this.panelGeneral);
			this.tabPageDef.ImageIndex = 0;
			this.tabPageDef.Location = new System.Drawing.Point(4, 23);
			this.tabPageDef.Name = "tabPageDef";
			this.tabPageDef.Size = new System.Drawing.Size(848, 533);
			this.tabPageDef.TabIndex = 0;
			this.tabPageDef.Text = "Général";
			// 
			// panelGeneral
			// 
			this.panelGeneral.AutoScroll = true;
			this.panelGeneral.Controls.Add(this.panel1);
			this.panelGeneral.Controls.Add(this.panelTop);
			this.panelGeneral.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelGeneral.Location = new System.Drawing.Point(0, 0);
			this.panelGeneral.Name = "panelGeneral";
			this.panelGeneral.Size = new System.Drawing.Size(848, 533);
			this.panelGeneral.TabIndex = 98;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.scNodeCtlModNode);
			this.panel1.Controls.Add(this.panelModNode);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 184);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(848, 349);
			this.panel1.TabIndex = 95;
			// 
			// scNodeCtlModNode
			// 
			this.scNodeCtlModNode.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.scNodeCtlModNode.DropDownArrows = true;
			this.scNodeCtlModNode.Location = new System.Drawing.Point(0, 0);
			this.scNodeCtlModNode.Name = "scNodeCtlModNode";
			this.scNodeCtlModNode.RowsetTreeDefNodeHandler = null;
			this.scNodeCtlModNode.ShowToolTips = true;
			this.scNodeCtlModNode.Size = new System.Drawing.Size(848, 28);
			this.scNodeCtlModNode.TabIndex = 0;
			this.scNodeCtlModNode.TextAlign = System.Windows.Forms.ToolBarTextAlign.Right;
			this.scNodeCtlModNode.ToolBarButtonSize = DalteRia.Framework.Window.RowsetTreeDefNodeToolbar.ToolBarSize.Small;
			this.scNodeCtlModNode.Click += new System.EventHandler(this.OnRowsetTreeAttrChanged);
			// 
			// panelModNode
			// 
			this.panelModNode.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.panelModNode.AutoScroll = true;
			this.panelModNode.Controls.Add(this.treeViewRowsetTree);
			this.panelModNode.Controls.Add(this.butDwn);
			this.panelModNode.Controls.Add(this.butUp);
			this.panelModNode.Controls.Add(this.tabControlNode);
			this.panelModNode.Location = new System.Drawing.Point(0, 35);
			this.panelModNode.Name = "panelModNode";
			this.panelModNode.Size = new System.Drawing.Size(848, 314);
			this.panelModNode.TabIndex = 94;
			// 
			// treeViewRowsetTree
			// 
			this.treeViewRowsetTree.ConfigurationHelper = null;
			this.treeViewRowsetTree.HideSelection = false;
			this.treeViewRowsetTree.ImageIndex = 5;
			this.treeViewRowsetTree.ImageList = this.images;
			this.treeViewRowsetTree.Location = new System.Drawing.Point(10, 3);
			this.treeViewRowsetTree.Name = "treeViewRowsetTree";
			this.treeViewRowsetTree.SelectedImageIndex = 5;
			this.treeViewRowsetTree.Size = new System.Drawing.Size(240, 307);
			this.treeViewRowsetTree.TabIndex = 1;
			this.treeViewRowsetTree.ToolTip = null;
			this.treeViewRowsetTree.BeforeCollapse += new System.Windows.Forms.TreeViewCancelEventHandler(this.OnBeforeCollapse);
			this.treeViewRowsetTree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.OnAfterNodeSelected);
			this.treeViewRowsetTree.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.OnBeforeNodeSelected);
			// 
			// butDwn
			// 
			this.butDwn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.butDwn.Image = ((System.Drawing.Image)(resources.GetObject("butDwn.Image")));
			this.butDwn.Location = new System.Drawing.Point(257, 42);
			this.butDwn.Name = "butDwn";
			this.butDwn.Size = new System.Drawing.Size(30, 30);
			this.butDwn.TabIndex = 96;
			this.butDwn.Click += new System.EventHandler(this.OnClickDwn);
			// 
			// butUp
			// 
			this.butUp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.butUp.Image = ((System.Drawing.Image)(resources.GetObject("butUp.Image")));
			this.butUp.Location = new System.Drawing.Point(257, 5);
			this.butUp.Name = "butUp";
			this.butUp.Size = new System.Drawing.Size(30, 30);
			this.butUp.TabIndex = 95;
			this.butUp.Click += new System.EventHandler(this.OnClickUp);
			// 
			// tabControlNode
			// 
			this.tabControlNode.Controls.Add(this.tabPageDef2);
			this.tabControlNode.Controls.Add(this.tabPageAdvanced);
			this.tabControlNode.Controls.Add(this.tabPageFieldUDA);
			this.tabControlNode.ImageList = this.images;
			this.tabControlNode.Location = new System.Drawing.Point(294, 2);
			this.tabControlNode.Name = "tabControlNode";
			this.tabControlNode.SelectedIndex = 0;
			this.tabControlNode.Size = new System.Drawing.Size(524, 308);
			this.tabControlNode.TabIndex = 0;
			// 
			// tabPageDef2
			// 
			this.tabPageDef2.AutoScroll = true;
			this.tabPageDef2.BackColor = System.Drawing.SystemColors.Control;
			this.tabPageDef2.Controls.Add(this.fldISSELECTIVEUPDATE);
			this.tabPageDef2.Controls.Add(this.staISSELECTIVEUPDATE);
			this.tabPageDef2.Controls.Add(this.staNODECLASSNAME);
			this.tabPageDef2.Controls.Add(this.fldNODECLASSNAME);
			this.tabPageDef2.Controls.Add(this.staNODESDESC);
			this.tabPageDef2.Controls.Add(this.fldNODESDESC);
			this.tabPageDef2.Controls.Add(this.fldISPKBROKEN);
			this.tabPageDef2.Controls.Add(this.staISPKBROKEN);
			this.tabPageDef2.Controls.Add(this.fldDELAYREADING);
			this.tabPageDef2.Controls.Add(this.staDELAYREADING);
			this.tabPageDef2.Controls.Add(this.fldROWSETTYPE);
			this.tabPageDef2.Controls.Add(this.staROWSETTYPE);
			this.tabPageDef2.Controls.Add(this.staLinkROWSETNAME);
			this.tabPageDef2.Controls.Add(this.staSQLCACHEOPT);
			this.tabPageDef2.Controls.Add(this.fldSQLCACHEOPT);
			this.tabPageDef2.Controls.Add(this.fldROWSETNAME);
			this.tabPageDef2.Controls.Add(this.fldNODEID);
			this.tabPageDef2.Controls.Add(this.fldFATHERNODEID);
			this.tabPageDef2.ImageIndex = 0;
			this.tabPageDef2.Location = new System.Drawing.Point(4, 23);
			this.tabPageDef2.Name = "tabPageDef2";
			this.tabPageDef2.Size = new System.Drawing.Size(516, 281);
			this.tabPageDef2.TabIndex = 0;
			this.tabPageDef2.Text = "Général";
			// 
			// fldISSELECTIVEUPDATE
			// 
			this.fldISSELECTIVEUPDATE.BackColor = System.Drawing.Color.Transparent;
			this.fldISSELECTIVEUPDATE.DropDownWidth = 40;
			this.fldISSELECTIVEUPDATE.FieldName = "ISSELECTIVEUPDATE";
			this.fldISSELECTIVEUPDATE.Location = new System.Drawing.Point(160, 216);
			this.fldISSELECTIVEUPDATE.Name = "fldISSELECTIVEUPDATE";
			this.fldISSELECTIVEUPDATE.Placement = DalteRia.Placement.Yes_No;
			this.fldISSELECTIVEUPDATE.RowsetName = "MODCARDGRP";
			this.fldISSELECTIVEUPDATE.Size = new System.Drawing.Size(40, 32);
			this.fldISSELECTIVEUPDATE.TabIndex = 13;
			// 
			// staISSELECTIVEUPDATE
			// 
			this.staISSELECTIVEUPDATE.AtomType = DalteRia.AtomType.FIELD;
			this.staISSELECTIVEUPDATE.ControlType = DalteRia.CtlType.Label;
			this.staISSELECTIVEUPDATE.FieldName = "ISSELECTIVEUPDATE";
			this.staISSELECTIVEUPDATE.Location = new System.Drawing.Point(11, 216);
			this.staISSELECTIVEUPDATE.Name = "staISSELECTIVEUPDATE";
			this.staISSELECTIVEUPDATE.Prefix = false;
			this.staISSELECTIVEUPDATE.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.Mandatory;
			this.staISSELECTIVEUPDATE.RowsetName = "MODCARDGRP";
			this.staISSELECTIVEUPDATE.Size = new System.Drawing.Size(143, 16);
			this.staISSELECTIVEUPDATE.TabIndex = 12;
			this.staISSELECTIVEUPDATE.TabStop = false;
			this.staISSELECTIVEUPDATE.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// staNODECLASSNAME
			// 
			this.staNODECLASSNAME.AtomType = DalteRia.AtomType.FIELD;
			this.staNODECLASSNAME.ControlType = DalteRia.CtlType.Label;
			this.staNODECLASSNAME.FieldName = "CLASSNAME";
			this.staNODECLASSNAME.Location = new System.Drawing.Point(11, 69);
			this.staNODECLASSNAME.Name = "staNODECLASSNAME";
			this.staNODECLASSNAME.Prefix = false;
			this.staNODECLASSNAME.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.Mandatory;
			this.staNODECLASSNAME.RowsetName = "MODCARDGRP";
			this.staNODECLASSNAME.Size = new System.Drawing.Size(143, 25);
			this.staNODECLASSNAME.TabIndex = 4;
			this.staNODECLASSNAME.TabStop = false;
			this.staNODECLASSNAME.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// fldNODECLASSNAME
			// 
			this.fldNODECLASSNAME.BackColor = System.Drawing.SystemColors.Window;
			this.fldNODECLASSNAME.DropDownWidth = 120;
			this.fldNODECLASSNAME.FieldName = "CLASSNAME";
			this.fldNODECLASSNAME.Location = new System.Drawing.Point(160, 69);
			this.fldNODECLASSNAME.Name = "fldNODECLASSNAME";
			this.fldNODECLASSNAME.RowsetName = "MODCARDGRP";
			this.fldNODECLASSNAME.Size = new System.Drawing.Size(340, 22);
			this.fldNODECLASSNAME.TabIndex = 5;
			// 
			// staNODESDESC
			// 
			this.staNODESDESC.AtomType = DalteRia.AtomType.FIELD;
			this.staNODESDESC.ControlType = DalteRia.CtlType.Label;
			this.staNODESDESC.FieldName = "CARDGRPSDESC";
			this.staNODESDESC.Location = new System.Drawing.Point(11, 41);
			this.staNODESDESC.Name = "staNODESDESC";
			this.staNODESDESC.Prefix = false;
			this.staNODESDESC.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.Mandatory;
			this.staNODESDESC.RowsetName = "MODCARDGRP";
			this.staNODESDESC.Size = new System.Drawing.Size(143, 16);
			this.staNODESDESC.TabIndex = 2;
			this.staNODESDESC.TabStop = false;
			this.staNODESDESC.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// fldNODESDESC
			// 
			this.fldNODESDESC.BackColor = System.Drawing.SystemColors.Window;
			this.fldNODESDESC.DropDownWidth = 120;
			this.fldNODESDESC.FieldName = "CARDGRPSDESC";
			this.fldNODESDESC.Location = new System.Drawing.Point(160, 41);
			this.fldNODESDESC.Name = "fldNODESDESC";
			this.fldNODESDESC.RowsetName = "MODCARDGRP";
			this.fldNODESDESC.Size = new System.Drawing.Size(340, 22);
			this.fldNODESDESC.TabIndex = 3;
			// 
			// fldISPKBROKEN
			// 
			this.fldISPKBROKEN.BackColor = System.Drawing.Color.Transparent;
			this.fldISPKBROKEN.DropDownWidth = 40;
			this.fldISPKBROKEN.FieldName = "ISPKBROKEN";
			this.fldISPKBROKEN.Location = new System.Drawing.Point(160, 178);
			this.fldISPKBROKEN.Name = "fldISPKBROKEN";
			this.fldISPKBROKEN.Placement = DalteRia.Placement.Yes_No;
			this.fldISPKBROKEN.RowsetName = "MODCARDGRP";
			this.fldISPKBROKEN.Size = new System.Drawing.Size(40, 32);
			this.fldISPKBROKEN.TabIndex = 11;
			// 
			// staISPKBROKEN
			// 
			this.staISPKBROKEN.AtomType = DalteRia.AtomType.FIELD;
			this.staISPKBROKEN.ControlType = DalteRia.CtlType.Label;
			this.staISPKBROKEN.FieldName = "ISPKBROKEN";
			this.staISPKBROKEN.Location = new System.Drawing.Point(11, 178);
			this.staISPKBROKEN.Name = "staISPKBROKEN";
			this.staISPKBROKEN.Prefix = false;
			this.staISPKBROKEN.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.Mandatory;
			this.staISPKBROKEN.RowsetName = "MODCARDGRP";
			this.staISPKBROKEN.Size = new System.Drawing.Size(143, 32);
			this.staISPKBROKEN.TabIndex = 10;
			this.staISPKBROKEN.TabStop = false;
			this.staISPKBROKEN.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// fldDELAYREADING
			// 
			this.fldDELAYREADING.BackColor = System.Drawing.Color.Transparent;
			this.fldDELAYREADING.DropDownWidth = 48;
			this.fldDELAYREADING.FieldName = "DELAYREADING";
			this.fldDELAYREADING.Location = new System.Drawing.Point(160, 139);
			this.fldDELAYREADING.Name = "fldDELAYREADING";
			this.fldDELAYREADING.Placement = DalteRia.Placement.Yes_No;
			this.fldDELAYREADING.RowsetName = "MODCARDGRP";
			this.fldDELAYREADING.Size = new System.Drawing.Size(48, 32);
			this.fldDELAYREADING.TabIndex = 9;
			// 
			// staDELAYREADING
			// 
			this.staDELAYREADING.AtomType = DalteRia.AtomType.FIELD;
			this.staDELAYREADING.ControlType = DalteRia.CtlType.Label;
			this.staDELAYREADING.FieldName = "DELAYREADING";
			this.staDELAYREADING.Location = new System.Drawing.Point(11, 139);
			this.staDELAYREADING.Name = "staDELAYREADING";
			this.staDELAYREADING.Prefix = false;
			this.staDELAYREADING.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.Mandatory;
			this.staDELAYREADING.RowsetName = "MODCARDGRP";
			this.staDELAYREADING.Size = new System.Drawing.Size(143, 16);
			this.staDELAYREADING.TabIndex = 8;
			this.staDELAYREADING.TabStop = false;
			this.staDELAYREADING.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// fldROWSETTYPE
			// 
			this.fldROWSETTYPE.BackColor = System.Drawing.Color.Transparent;
			this.fldROWSETTYPE.ControlType = DalteRia.CtlType.Checkbox;
			this.fldROWSETTYPE.DropDownWidth = 72;
			this.fldROWSETTYPE.FieldName = "GRPTYPE";
			this.fldROWSETTYPE.Location = new System.Drawing.Point(160, 100);
			this.fldROWSETTYPE.Name = "fldROWSETTYPE";
			this.fldROWSETTYPE.Placement = DalteRia.Placement.RIGHT;
			this.fldROWSETTYPE.RowsetName = "MODCARDGRP";
			this.fldROWSETTYPE.Size = new System.Drawing.Size(120, 33);
			this.fldROWSETTYPE.TabIndex = 7;
			// 
			// staROWSETTYPE
			// 
			this.staROWSETTYPE.AtomType = DalteRia.AtomType.FIELD;
			this.staROWSETTYPE.ControlType = DalteRia.CtlType.Label;
			this.staROWSETTYPE.FieldName = "GRPTYPE";
			this.staROWSETTYPE.Location = new System.Drawing.Point(11, 100);
			this.staROWSETTYPE.Name = "staROWSETTYPE";
			this.staROWSETTYPE.Prefix = false;
			this.staROWSETTYPE.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.Mandatory;
			this.staROWSETTYPE.RowsetName = "MODCARDGRP";
			this.staROWSETTYPE.Size = new System.Drawing.Size(143, 16);
			this.staROWSETTYPE.TabIndex = 6;
			this.staROWSETTYPE.TabStop = false;
			this.staROWSETTYPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// staLinkROWSETNAME
			// 
			this.staLinkROWSETNAME.BindVisible = true;
			this.staLinkROWSETNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("MODCARDGRP", "GRPNAME");
			this.staLinkROWSETNAME.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.staLinkROWSETNAME.Location = new System.Drawing.Point(8, 13);
			this.staLinkROWSETNAME.Name = "staLinkROWSETNAME";
			this.staLinkROWSETNAME.RequiredMode = FldLabel.RequiredModeE.Mandatory;
			this.staLinkROWSETNAME.Size = new System.Drawing.Size(146, 16);
			this.staLinkROWSETNAME.TabIndex = 0;
			this.staLinkROWSETNAME.TabStop = true;
			this.staLinkROWSETNAME.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnLinkClicked);
			// 
			// staSQLCACHEOPT
			// 
			this.staSQLCACHEOPT.AtomType = DalteRia.AtomType.FIELD;
			this.staSQLCACHEOPT.ControlType = DalteRia.CtlType.Label;
			this.staSQLCACHEOPT.FieldName = "SQLCACHEOPT";
			this.staSQLCACHEOPT.Location = new System.Drawing.Point(11, 254);
			this.staSQLCACHEOPT.Name = "staSQLCACHEOPT";
			this.staSQLCACHEOPT.Prefix = false;
			this.staSQLCACHEOPT.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.Mandatory;
			this.staSQLCACHEOPT.RowsetName = "MODCARDGRP";
			this.staSQLCACHEOPT.Size = new System.Drawing.Size(143, 16);
			this.staSQLCACHEOPT.TabIndex = 14;
			this.staSQLCACHEOPT.TabStop = false;
			this.staSQLCACHEOPT.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// fldSQLCACHEOPT
			// 
			this.fldSQLCACHEOPT.BackColor = System.Drawing.SystemColors.Window;
			this.fldSQLCACHEOPT.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.fldSQLCACHEOPT.ControlType = DalteRia.CtlType.Combobox;
			this.fldSQLCACHEOPT.DropDownWidth = 208;
			this.fldSQLCACHEOPT.FieldName = "SQLCACHEOPT";
			this.fldSQLCACHEOPT.Location = new System.Drawing.Point(160, 254);
			this.fldSQLCACHEOPT.Name = "fldSQLCACHEOPT";
			this.fldSQLCACHEOPT.RowsetName = "MODCARDGRP";
			this.fldSQLCACHEOPT.Size = new System.Drawing.Size(208, 22);
			this.fldSQLCACHEOPT.TabIndex = 15;
			// 
			// fldROWSETNAME
			// 
			this.fldROWSETNAME.BackColor = System.Drawing.SystemColors.Window;
			this.fldROWSETNAME.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.fldROWSETNAME.ControlType = DalteRia.CtlType.Combobox;
			this.fldROWSETNAME.DropDownWidth = 208;
			this.fldROWSETNAME.FieldName = "GRPNAME";
			this.fldROWSETNAME.Location = new System.Drawing.Point(160, 13);
			this.fldROWSETNAME.Name = "fldROWSETNAME";
			this.fldROWSETNAME.RowsetName = "MODCARDGRP";
			this.fldROWSETNAME.Size = new System.Drawing.Size(208, 22);
			this.fldROWSETNAME.TabIndex = 1;
			// 
			// fldNODEID
			// 
			this.fldNODEID.BackColor = System.Drawing.SystemColors.Window;
			this.fldNODEID.DropDownWidth = 120;
			this.fldNODEID.FieldName = "CARDGRPID";
			this.fldNODEID.Location = new System.Drawing.Point(380, 128);
			this.fldNODEID.Name = "fldNODEID";
			this.fldNODEID.RowsetName = "MODCARDGRP";
			this.fldNODEID.Size = new System.Drawing.Size(120, 22);
			this.fldNODEID.TabIndex = 17;
			this.fldNODEID.Visible = false;
			// 
			// fldFATHERNODEID
			// 
			this.fldFATHERNODEID.BackColor = System.Drawing.SystemColors.Window;
			this.fldFATHERNODEID.DropDownWidth = 120;
			this.fldFATHERNODEID.FieldName = "FATHERCARDGRPID";
			this.fldFATHERNODEID.Location = new System.Drawing.Point(380, 100);
			this.fldFATHERNODEID.Name = "fldFATHERNODEID";
			this.fldFATHERNODEID.RowsetName = "MODCARDGRP";
			this.fldFATHERNODEID.Size = new System.Drawing.Size(120, 22);
			this.fldFATHERNODEID.TabIndex = 16;
			this.fldFATHERNODEID.Visible = false;
			// 
			// tabPageAdvanced
			// 
			this.tabPageAdvanced.BackColor = System.Drawing.SystemColors.Control;
			this.tabPageAdvanced.Controls.Add(this.fldROWSETOPT);
			this.tabPageAdvanced.Controls.Add(this.btnSqlCmds);
			this.tabPageAdvanced.Controls.Add(this.staAUTOINCMODE);
			this.tabPageAdvanced.Controls.Add(this.fldAUTOINCMODE);
			this.tabPageAdvanced.Controls.Add(this.staDELCACHESIZE);
			this.tabPageAdvanced.Controls.Add(this.fldDELCACHESIZE);
			this.tabPageAdvanced.Controls.Add(this.staDATACACHESIZE);
			this.tabPageAdvanced.Controls.Add(this.fldDATACACHESIZE);
			this.tabPageAdvanced.Controls.Add(this.staROWSETOPT);
			this.tabPageAdvanced.Controls.Add(this.staSEQNAME);
			this.tabPageAdvanced.Controls.Add(this.fldSEQNAME);
			this.tabPageAdvanced.ImageIndex = 4;
			this.tabPageAdvanced.Location = new System.Drawing.Point(4, 23);
			this.tabPageAdvanced.Name = "tabPageAdvanced";
			this.tabPageAdvanced.Size = new System.Drawing.Size(516, 281);
			this.tabPageAdvanced.TabIndex = 2;
			this.tabPageAdvanced.Text = "Advanced";
			// 
			// fldROWSETOPT
			// 
			this.fldROWSETOPT.BackColor = System.Drawing.Color.Transparent;
			this.fldROWSETOPT.DropDownWidth = 208;
			this.fldROWSETOPT.FieldName = "GRPINSTOPT";
			this.fldROWSETOPT.Location = new System.Drawing.Point(160, 13);
			this.fldROWSETOPT.Name = "fldROWSETOPT";
			this.fldROWSETOPT.Placement = DalteRia.Placement.RIGHT;
			this.fldROWSETOPT.RowsetName = "MODCARDGRP";
			this.fldROWSETOPT.Size = new System.Drawing.Size(208, 81);
			this.fldROWSETOPT.TabIndex = 1;
			// 
			// btnSqlCmds
			// 
			this.btnSqlCmds.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnSqlCmds.Location = new System.Drawing.Point(160, 213);
			this.btnSqlCmds.Name = "btnSqlCmds";
			this.btnSqlCmds.Size = new System.Drawing.Size(346, 23);
			this.btnSqlCmds.TabIndex = 8;
			this.btnSqlCmds.Text = "Modify the Sql Commands for this RowsetTreeDefNode ...";
			this.btnSqlCmds.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnSqlCmds.UseVisualStyleBackColor = true;
			this.btnSqlCmds.Click += new System.EventHandler(this.btnSqlCmds_Click);
			// 
			// staAUTOINCMODE
			// 
			this.staAUTOINCMODE.AtomType = DalteRia.AtomType.FIELD;
			this.staAUTOINCMODE.ControlType = DalteRia.CtlType.Label;
			this.staAUTOINCMODE.FieldName = "AUTOINCMODE";
			this.staAUTOINCMODE.Location = new System.Drawing.Point(8, 158);
			this.staAUTOINCMODE.Name = "staAUTOINCMODE";
			this.staAUTOINCMODE.Prefix = false;
			this.staAUTOINCMODE.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.Mandatory;
			this.staAUTOINCMODE.RowsetName = "MODCARDGRP";
			this.staAUTOINCMODE.Size = new System.Drawing.Size(150, 24);
			this.staAUTOINCMODE.TabIndex = 6;
			this.staAUTOINCMODE.TabStop = false;
			this.staAUTOINCMODE.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// fldAUTOINCMODE
			// 
			this.fldAUTOINCMODE.BackColor = System.Drawing.SystemColors.Window;
			this.fldAUTOINCMODE.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.fldAUTOINCMODE.DropDownWidth = 208;
			this.fldAUTOINCMODE.FieldName = "AUTOINCMODE";
			this.fldAUTOINCMODE.Location = new System.Drawing.Point(160, 158);
			this.fldAUTOINCMODE.Name = "fldAUTOINCMODE";
			this.fldAUTOINCMODE.RowsetName = "MODCARDGRP";
			this.fldAUTOINCMODE.Size = new System.Drawing.Size(208, 22);
			this.fldAUTOINCMODE.TabIndex = 7;
			// 
			// staDELCACHESIZE
			// 
			this.staDELCACHESIZE.AtomType = DalteRia.AtomType.FIELD;
			this.staDELCACHESIZE.ControlType = DalteRia.CtlType.Label;
			this.staDELCACHESIZE.FieldName = "DELCACHESIZE";
			this.staDELCACHESIZE.Location = new System.Drawing.Point(8, 129);
			this.staDELCACHESIZE.Name = "staDELCACHESIZE";
			this.staDELCACHESIZE.Prefix = false;
			this.staDELCACHESIZE.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.Mandatory;
			this.staDELCACHESIZE.RowsetName = "MODCARDGRP";
			this.staDELCACHESIZE.Size = new System.Drawing.Size(150, 16);
			this.staDELCACHESIZE.TabIndex = 4;
			this.staDELCACHESIZE.TabStop = false;
			this.staDELCACHESIZE.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// fldDELCACHESIZE
			// 
			this.fldDELCACHESIZE.BackColor = System.Drawing.SystemColors.Window;
			this.fldDELCACHESIZE.DropDownWidth = 120;
			this.fldDELCACHESIZE.FieldName = "DELCACHESIZE";
			this.fldDELCACHESIZE.Location = new System.Drawing.Point(160, 129);
			this.fldDELCACHESIZE.Name = "fldDELCACHESIZE";
			this.fldDELCACHESIZE.RowsetName = "MODCARDGRP";
			this.fldDELCACHESIZE.Size = new System.Drawing.Size(120, 22);
			this.fldDELCACHESIZE.TabIndex = 5;
			// 
			// staDATACACHESIZE
			// 
			this.staDATACACHESIZE.AtomType = DalteRia.AtomType.FIELD;
			this.staDATACACHESIZE.ControlType = DalteRia.CtlType.Label;
			this.staDATACACHESIZE.FieldName = "DATACACHESIZE";
			this.staDATACACHESIZE.Location = new System.Drawing.Point(8, 100);
			this.staDATACACHESIZE.Name = "staDATACACHESIZE";
			this.staDATACACHESIZE.Prefix = false;
			this.staDATACACHESIZE.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.Mandatory;
			this.staDATACACHESIZE.RowsetName = "MODCARDGRP";
			this.staDATACACHESIZE.Size = new System.Drawing.Size(150, 16);
			this.staDATACACHESIZE.TabIndex = 2;
			this.staDATACACHESIZE.TabStop = false;
			this.staDATACACHESIZE.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// fldDATACACHESIZE
			// 
			this.fldDATACACHESIZE.BackColor = System.Drawing.SystemColors.Window;
			this.fldDATACACHESIZE.DropDownWidth = 120;
			this.fldDATACACHESIZE.FieldName = "DATACACHESIZE";
			this.fldDATACACHESIZE.Location = new System.Drawing.Point(160, 100);
			this.fldDATACACHESIZE.Name = "fldDATACACHESIZE";
			this.fldDATACACHESIZE.RowsetName = "MODCARDGRP";
			this.fldDATACACHESIZE.Size = new System.Drawing.Size(120, 22);
			this.fldDATACACHESIZE.TabIndex = 3;
			// 
			// staROWSETOPT
			// 
			this.staROWSETOPT.AtomType = DalteRia.AtomType.FIELD;
			this.staROWSETOPT.ControlType = DalteRia.CtlType.Label;
			this.staROWSETOPT.FieldName = "GRPINSTOPT";
			this.staROWSETOPT.Location = new System.Drawing.Point(8, 13);
			this.staROWSETOPT.Name = "staROWSETOPT";
			this.staROWSETOPT.Prefix = false;
			this.staROWSETOPT.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.Mandatory;
			this.staROWSETOPT.RowsetName = "MODCARDGRP";
			this.staROWSETOPT.Size = new System.Drawing.Size(146, 32);
			this.staROWSETOPT.TabIndex = 0;
			this.staROWSETOPT.TabStop = false;
			this.staROWSETOPT.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// staSEQNAME
			// 
			this.staSEQNAME.AtomType = DalteRia.AtomType.FIELD;
			this.staSEQNAME.ControlType = DalteRia.CtlType.Label;
			this.staSEQNAME.FieldName = "SEQNAME";
			this.staSEQNAME.Location = new System.Drawing.Point(8, 185);
			this.staSEQNAME.Name = "staSEQNAME";
			this.staSEQNAME.Prefix = false;
			this.staSEQNAME.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.Mandatory;
			this.staSEQNAME.RowsetName = "MODCARDGRP";
			this.staSEQNAME.Size = new System.Drawing.Size(143, 16);
			this.staSEQNAME.TabIndex = 14;
			this.staSEQNAME.TabStop = false;
			this.staSEQNAME.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// fldSEQNAME
			// 
			this.fldSEQNAME.BackColor = System.Drawing.SystemColors.Window;
			this.fldSEQNAME.DropDownWidth = 120;
			this.fldSEQNAME.FieldName = "SEQNAME";
			this.fldSEQNAME.Location = new System.Drawing.Point(160, 185);
			this.fldSEQNAME.Name = "fldSEQNAME";
			this.fldSEQNAME.RowsetName = "MODCARDGRP";
			this.fldSEQNAME.Size = new System.Drawing.Size(120, 22);
			this.fldSEQNAME.TabIndex = 15;
			// 
			// tabPageFieldUDA
			// 
			this.tabPageFieldUDA.AllowDrop = true;
			this.tabPageFieldUDA.ImageIndex = 3;
			this.tabPageFieldUDA.Location = new System.Drawing.Point(4, 23);
			this.tabPageFieldUDA.Name = "tabPageFieldUDA";
			this.tabPageFieldUDA.Size = new System.Drawing.Size(516, 281);
			this.tabPageFieldUDA.TabIndex = 1;
			this.tabPageFieldUDA.Text = "UDA";
			this.tabPageFieldUDA.UseVisualStyleBackColor = true;
			this.tabPageFieldUDA.Visible = false;
			// 
			// panelTop
			// 
			this.panelTop.AutoScroll = true;
			this.panelTop.Controls.Add(this.btnShowRowsetTree);
			this.panelTop.Controls.Add(this.staCLASSNAME);
			this.panelTop.Controls.Add(this.fldCLASSNAME);
			this.panelTop.Controls.Add(this.fldROWSETTREESDESC);
			this.panelTop.Controls.Add(this.staROWSETTREESDESC);
			this.panelTop.Controls.Add(this.staROWSETTREEOPT);
			this.panelTop.Controls.Add(this.fldROWSETTREENAMECASE);
			this.panelTop.Controls.Add(this.staLinkSECTFULLPATH);
			this.panelTop.Controls.Add(this.staLinkAPPSYSTNAME);
			this.panelTop.Controls.Add(this.fldAPPSYSTNAME);
			this.panelTop.Controls.Add(this.staLinkMODNAME);
			this.panelTop.Controls.Add(this.fldSECTFULLPATH);
			this.panelTop.Controls.Add(this.staROWSETTREENAMECASE);
			this.panelTop.Controls.Add(this.fldMODNAME);
			this.panelTop.Controls.Add(this.fldROWSETTREEOPT);
			this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelTop.Location = new System.Drawing.Point(0, 0);
			this.panelTop.Name = "panelTop";
			this.panelTop.Size = new System.Drawing.Size(848, 184);
			this.panelTop.TabIndex = 0;
			// 
			// btnShowRowsetTree
			// 
			this.btnShowRowsetTree.Image = ((System.Drawing.Image)(resources.GetObject("btnShowRowsetTree.Image")));
			this.btnShowRowsetTree.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnShowRowsetTree.Location = new System.Drawing.Point(454, 147);
			this.btnShowRowsetTree.Name = "btnShowRowsetTree";
			this.btnShowRowsetTree.Size = new System.Drawing.Size(212, 23);
			this.btnShowRowsetTree.TabIndex = 102;
			this.btnShowRowsetTree.Text = "View RowsetTreeDef";
			this.btnShowRowsetTree.UseVisualStyleBackColor = true;
			this.btnShowRowsetTree.Click += new System.EventHandler(this.OnViewRowsetTree);
			// 
			// staCLASSNAME
			// 
			this.staCLASSNAME.AtomType = DalteRia.AtomType.FIELD;
			this.staCLASSNAME.ControlType = DalteRia.CtlType.Label;
			this.staCLASSNAME.FieldName = "CLASSNAME";
			this.staCLASSNAME.Location = new System.Drawing.Point(378, 119);
			this.staCLASSNAME.Name = "staCLASSNAME";
			this.staCLASSNAME.Prefix = false;
			this.staCLASSNAME.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.Mandatory;
			this.staCLASSNAME.RowsetName = "MODCARD";
			this.staCLASSNAME.Size = new System.Drawing.Size(76, 25);
			this.staCLASSNAME.TabIndex = 101;
			this.staCLASSNAME.TabStop = false;
			this.staCLASSNAME.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// fldCLASSNAME
			// 
			this.fldCLASSNAME.BackColor = System.Drawing.SystemColors.Window;
			this.fldCLASSNAME.DropDownWidth = 200;
			this.fldCLASSNAME.FieldName = "CLASSNAME";
			this.fldCLASSNAME.Location = new System.Drawing.Point(454, 119);
			this.fldCLASSNAME.Name = "fldCLASSNAME";
			this.fldCLASSNAME.RowsetName = "MODCARD";
			this.fldCLASSNAME.Size = new System.Drawing.Size(350, 22);
			this.fldCLASSNAME.TabIndex = 100;
			// 
			// fldROWSETTREESDESC
			// 
			this.fldROWSETTREESDESC.BackColor = System.Drawing.SystemColors.Window;
			this.fldROWSETTREESDESC.DropDownWidth = 200;
			this.fldROWSETTREESDESC.FieldName = "CARDSDESC";
			this.fldROWSETTREESDESC.Location = new System.Drawing.Point(454, 90);
			this.fldROWSETTREESDESC.Name = "fldROWSETTREESDESC";
			this.fldROWSETTREESDESC.RowsetName = "MODCARD";
			this.fldROWSETTREESDESC.Size = new System.Drawing.Size(350, 22);
			this.fldROWSETTREESDESC.TabIndex = 98;
			// 
			// staROWSETTREESDESC
			// 
			this.staROWSETTREESDESC.AtomType = DalteRia.AtomType.FIELD;
			this.staROWSETTREESDESC.ControlType = DalteRia.CtlType.Label;
			this.staROWSETTREESDESC.FieldName = "CARDSDESC";
			this.staROWSETTREESDESC.Location = new System.Drawing.Point(378, 90);
			this.staROWSETTREESDESC.Name = "staROWSETTREESDESC";
			this.staROWSETTREESDESC.Prefix = false;
			this.staROWSETTREESDESC.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.Mandatory;
			this.staROWSETTREESDESC.RowsetName = "MODCARD";
			this.staROWSETTREESDESC.Size = new System.Drawing.Size(76, 16);
			this.staROWSETTREESDESC.TabIndex = 99;
			this.staROWSETTREESDESC.TabStop = false;
			this.staROWSETTREESDESC.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// staROWSETTREEOPT
			// 
			this.staROWSETTREEOPT.AtomType = DalteRia.AtomType.FIELD;
			this.staROWSETTREEOPT.ControlType = DalteRia.CtlType.Label;
			this.staROWSETTREEOPT.FieldName = "CARDOPT";
			this.staROWSETTREEOPT.Location = new System.Drawing.Point(11, 148);
			this.staROWSETTREEOPT.Name = "staROWSETTREEOPT";
			this.staROWSETTREEOPT.Prefix = false;
			this.staROWSETTREEOPT.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.Mandatory;
			this.staROWSETTREEOPT.RowsetName = "MODCARD";
			this.staROWSETTREEOPT.Size = new System.Drawing.Size(88, 28);
			this.staROWSETTREEOPT.TabIndex = 89;
			this.staROWSETTREEOPT.TabStop = false;
			this.staROWSETTREEOPT.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// fldROWSETTREENAMECASE
			// 
			this.fldROWSETTREENAMECASE.BackColor = System.Drawing.SystemColors.Window;
			this.fldROWSETTREENAMECASE.DropDownWidth = 200;
			this.fldROWSETTREENAMECASE.FieldName = "CARDNAMECASE";
			this.fldROWSETTREENAMECASE.Location = new System.Drawing.Point(104, 119);
			this.fldROWSETTREENAMECASE.Name = "fldROWSETTREENAMECASE";
			this.fldROWSETTREENAMECASE.RowsetName = "MODCARD";
			this.fldROWSETTREENAMECASE.Size = new System.Drawing.Size(268, 22);
			this.fldROWSETTREENAMECASE.TabIndex = 86;
			// 
			// staLinkSECTFULLPATH
			// 
			this.staLinkSECTFULLPATH.BindVisible = true;
			this.staLinkSECTFULLPATH.FieldFullName = new DalteRia.Toolkit.FldFullName("MODGRP", "SECTFULLPATH");
			this.staLinkSECTFULLPATH.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.staLinkSECTFULLPATH.Location = new System.Drawing.Point(8, 61);
			this.staLinkSECTFULLPATH.Name = "staLinkSECTFULLPATH";
			this.staLinkSECTFULLPATH.RequiredMode = FldLabel.RequiredModeE.Mandatory;
			this.staLinkSECTFULLPATH.Size = new System.Drawing.Size(90, 16);
			this.staLinkSECTFULLPATH.TabIndex = 96;
			this.staLinkSECTFULLPATH.TabStop = true;
			this.staLinkSECTFULLPATH.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnLinkClicked);
			// 
			// staLinkAPPSYSTNAME
			// 
			this.staLinkAPPSYSTNAME.BindVisible = true;
			this.staLinkAPPSYSTNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("MODGRP", "APPSYSTNAME");
			this.staLinkAPPSYSTNAME.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.staLinkAPPSYSTNAME.Location = new System.Drawing.Point(8, 32);
			this.staLinkAPPSYSTNAME.Name = "staLinkAPPSYSTNAME";
			this.staLinkAPPSYSTNAME.RequiredMode = FldLabel.RequiredModeE.Mandatory;
			this.staLinkAPPSYSTNAME.Size = new System.Drawing.Size(90, 16);
			this.staLinkAPPSYSTNAME.TabIndex = 95;
			this.staLinkAPPSYSTNAME.TabStop = true;
			this.staLinkAPPSYSTNAME.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnLinkClicked);
			// 
			// fldAPPSYSTNAME
			// 
			this.fldAPPSYSTNAME.BackColor = System.Drawing.SystemColors.Window;
			this.fldAPPSYSTNAME.DropDownWidth = 200;
			this.fldAPPSYSTNAME.FieldName = "APPSYSTNAME";
			this.fldAPPSYSTNAME.Location = new System.Drawing.Point(104, 32);
			this.fldAPPSYSTNAME.Name = "fldAPPSYSTNAME";
			this.fldAPPSYSTNAME.RowsetName = "MODCARD";
			this.fldAPPSYSTNAME.Size = new System.Drawing.Size(268, 22);
			this.fldAPPSYSTNAME.TabIndex = 80;
			this.fldAPPSYSTNAME.TabStop = false;
			// 
			// staLinkMODNAME
			// 
			this.staLinkMODNAME.BindVisible = true;
			this.staLinkMODNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("MODGRP", "MODNAME");
			this.staLinkMODNAME.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.staLinkMODNAME.Location = new System.Drawing.Point(8, 90);
			this.staLinkMODNAME.Name = "staLinkMODNAME";
			this.staLinkMODNAME.RequiredMode = FldLabel.RequiredModeE.Mandatory;
			this.staLinkMODNAME.Size = new System.Drawing.Size(90, 16);
			this.staLinkMODNAME.TabIndex = 97;
			this.staLinkMODNAME.TabStop = true;
			this.staLinkMODNAME.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnLinkClicked);
			// 
			// fldSECTFULLPATH
			// 
			this.fldSECTFULLPATH.BackColor = System.Drawing.SystemColors.Window;
			this.fldSECTFULLPATH.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.fldSECTFULLPATH.DropDownWidth = 500;
			this.fldSECTFULLPATH.FieldName = "SECTFULLPATH";
			this.fldSECTFULLPATH.Location = new System.Drawing.Point(104, 61);
			this.fldSECTFULLPATH.Name = "fldSECTFULLPATH";
			this.fldSECTFULLPATH.RowsetName = "MODCARD";
			this.fldSECTFULLPATH.Size = new System.Drawing.Size(500, 22);
			this.fldSECTFULLPATH.TabIndex = 81;
			this.fldSECTFULLPATH.TabStop = false;
			// 
			// staROWSETTREENAMECASE
			// 
			this.staROWSETTREENAMECASE.AtomType = DalteRia.AtomType.FIELD;
			this.staROWSETTREENAMECASE.ControlType = DalteRia.CtlType.Label;
			this.staROWSETTREENAMECASE.FieldName = "CARDNAMECASE";
			this.staROWSETTREENAMECASE.Location = new System.Drawing.Point(11, 119);
			this.staROWSETTREENAMECASE.Name = "staROWSETTREENAMECASE";
			this.staROWSETTREENAMECASE.Prefix = false;
			this.staROWSETTREENAMECASE.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.Forbidden;
			this.staROWSETTREENAMECASE.RowsetName = "MODCARD";
			this.staROWSETTREENAMECASE.Size = new System.Drawing.Size(96, 16);
			this.staROWSETTREENAMECASE.TabIndex = 87;
			this.staROWSETTREENAMECASE.TabStop = false;
			this.staROWSETTREENAMECASE.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// fldMODNAME
			// 
			this.fldMODNAME.BackColor = System.Drawing.SystemColors.Window;
			this.fldMODNAME.DropDownWidth = 200;
			this.fldMODNAME.FieldName = "MODNAME";
			this.fldMODNAME.Location = new System.Drawing.Point(104, 90);
			this.fldMODNAME.Name = "fldMODNAME";
			this.fldMODNAME.RowsetName = "MODCARD";
			this.fldMODNAME.Size = new System.Drawing.Size(268, 22);
			this.fldMODNAME.TabIndex = 84;
			// 
			// fldROWSETTREEOPT
			// 
			this.fldROWSETTREEOPT.BackColor = System.Drawing.SystemColors.Window;
			this.fldROWSETTREEOPT.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.fldROWSETTREEOPT.DropDownWidth = 288;
			this.fldROWSETTREEOPT.FieldName = "CARDOPT";
			this.fldROWSETTREEOPT.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.fldROWSETTREEOPT.Location = new System.Drawing.Point(104, 148);
			this.fldROWSETTREEOPT.Name = "fldROWSETTREEOPT";
			this.fldROWSETTREEOPT.RowsetName = "MODCARD";
			this.fldROWSETTREEOPT.Size = new System.Drawing.Size(268, 24);
			this.fldROWSETTREEOPT.TabIndex = 88;
			// 
			// tabPageDesc
			// 
			this.tabPageDesc.AutoScroll = true;
			this.tabPageDesc.Controls.Add(this.fldROWSETTREEDESC);
			this.tabPageDesc.ImageIndex = 1;
			this.tabPageDesc.Location = new System.Drawing.Point(4, 23);
			this.tabPageDesc.Name = "tabPageDesc";
			this.tabPageDesc.Size = new System.Drawing.Size(848, 533);
			this.tabPageDesc.TabIndex = 2;
			this.tabPageDesc.Text = "Notes";
			// 
			// fldROWSETTREEDESC
			// 
			this.fldROWSETTREEDESC.AutoHScroll = false;
			this.fldROWSETTREEDESC.AutoScroll = true;
			this.fldROWSETTREEDESC.AutoVScroll = true;
			this.fldROWSETTREEDESC.BackColor = System.Drawing.SystemColors.Window;
			this.fldROWSETTREEDESC.Dock = System.Windows.Forms.DockStyle.Fill;
			this.fldROWSETTREEDESC.DropDownWidth = 848;
			this.fldROWSETTREEDESC.FieldName = "CARDDESC";
			this.fldROWSETTREEDESC.Location = new System.Drawing.Point(0, 0);
			this.fldROWSETTREEDESC.Multiline = true;
			this.fldROWSETTREEDESC.Name = "fldROWSETTREEDESC";
			this.fldROWSETTREEDESC.RowsetName = "MODCARD";
			this.fldROWSETTREEDESC.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.fldROWSETTREEDESC.Size = new System.Drawing.Size(848, 533);
			this.fldROWSETTREEDESC.TabIndex = 0;
			// 
			// tabPageUDA
			// 
			this.tabPageUDA.ImageIndex = 3;
			this.tabPageUDA.Location = new System.Drawing.Point(4, 23);
			this.tabPageUDA.Name = "tabPageUDA";
			this.tabPageUDA.Size = new System.Drawing.Size(848, 533);
			this.tabPageUDA.TabIndex = 0;
			this.tabPageUDA.Text = "UDA";
			// 
			// indicatorFldModNotes
			// 
			this.indicatorFldModNotes.BindedControl = this.tabPageDesc;
			this.indicatorFldModNotes.FieldFullName = new DalteRia.Toolkit.FldFullName("MODCARD", "CARDDESC");
			// 
			// imagesSpicing
			// 
			this.imagesSpicing.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imagesSpicing.ImageStream")));
			this.imagesSpicing.TransparentColor = System.Drawing.Color.Transparent;
			this.imagesSpicing.Images.SetKeyName(0, "lightbulb.png");
			this.imagesSpicing.Images.SetKeyName(1, "lightbulb_on.png");
			// 
			// frmRepEditorChildRowsetTree
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(856, 584);
			this.Name = "frmRepEditorChildRowsetTree";
			this.Text = "";
			this.panelMain.ResumeLayout(false);
			this.tabControlRowsetTree.ResumeLayout(false);
			this.tabPageDef.ResumeLayout(false);
			this.panelGeneral.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.panelModNode.ResumeLayout(false);
			this.tabControlNode.ResumeLayout(false);
			this.tabPageDef2.ResumeLayout(false);
			this.tabPageAdvanced.ResumeLayout(false);
			this.panelTop.ResumeLayout(false);
			this.tabPageDesc.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
