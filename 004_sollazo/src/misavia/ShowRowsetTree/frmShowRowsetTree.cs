/*
 * Loads a rowset tree definition from the repository, builds a dynamic definition from it, and
 * shows it in a modal window with a tree panel, a logical table panel and a physical table panel.
 * The constructor loads both definitions and initializes two dictionary accesses: the repository
 * one gets a null handle and the database one gets the connection handle. OnLoad then translates
 * texts, sets the initial zoom, reads table information through both accesses, passes the
 * definition to the three panels and wires the selection manager, in that order. Toolbar clicks
 * and the zoom combo change a shared font ratio and which views are shown. Dispose releases the
 * dynamic definition and the loaded repository object.
 */
using System;
using System.Windows.Forms;
using sdprotec;
using DalteRia.Toolkit;
using DalteRia.Framework.Window.Ext;
using DevComponents.DotNetBar;
using misavia.ProjectManagement;
using System.Xml.Serialization;
using System.Drawing.Design;

namespace misavia.ShowRowsetTree
{
	public partial class frmShowRowsetTree : DalteRia.Toolkit.Window.frmSerializabledForm
	{
		#region Members

		private DalteRia.Application m_app = null;
		private DalteRia.DDAccess m_oDDAccessRep = null;
		private DalteRia.DDAccess m_oDDAccessDB = null;

		private DalteRia.RowsetTreeDef m_card = null;
		private RepRowsetTree m_repCard = null;

		private ctlViews m_ctlViews = null;
		private CtrlDetails m_ctrlDetails = null;
		private ItemSelectionManager m_itemSelectionMgr = null;

		private HierarchyTranslator.StudioControlTextTranslator m_translator = null;

		private string m_strSystemName = null;
		private string m_strSectionFullPath = null;
		private string m_strDBTblOwnerName = null;

		#endregion

		#region Constructor

		public frmShowRowsetTree()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Any load, build or Init failure throws here, so ShowRowsetTree never reaches ShowDialog
		/// for that definition.
		/// </summary>
		public frmShowRowsetTree( DalteRia.Framework.Window.Ext.frmBaseSBEditor repEditor, string strSystemName, string strSectionFullPath, string strModuleName, string strCardName, string strDBTblOwnerName, DalteRia.Connection dbCnx ) : this()
		{
			m_app = repEditor.Application;
			m_repCard = RepRowsetTree.Load( m_app, strSystemName, strSectionFullPath, strModuleName, strCardName );
			if( m_repCard == null )
				throw new Exception( "RowsetTreeDef not found" );

			m_card = m_repCard.BuildDynamicRowsetTreeDef( true, true );
			if( m_card == null )
				throw new Exception( "Cannot create dynamic card" );

			ConfigHelper = repEditor.ConfigHelper;

			m_strSystemName = strSystemName;
			m_strSectionFullPath = strSectionFullPath;
			m_strDBTblOwnerName = strDBTblOwnerName;

			m_oDDAccessRep = new DalteRia.DDAccess();
			m_oDDAccessDB = new DalteRia.DDAccess();

			// Init returns 0 on success; any other value aborts construction.
			if( m_oDDAccessRep.Init( IntPtr.Zero ) != 0 )
				throw new Exception( "Cannot initialize the repository dictionary access!!" );

			if( m_oDDAccessDB.Init( dbCnx.Handle ) != 0 )
				throw new Exception( "Cannot initialize the database dictionary access!!" );


			m_ctlViews = new ctlViews( strCardName, m_oDDAccessRep, m_oDDAccessDB );
			m_ctrlDetails = new CtrlDetails();

			this.Controls.Add( m_ctlViews );
			// Index 0 puts the views control at the top of the z-order, so WinForms lays it out
			// after the dock sites and the status strip.
			this.Controls.SetChildIndex( m_ctlViews, 0 );


			// repEditor.MainForm is expected to be a frmMain; for any other form the as-cast
			// yields null.
			m_translator = new HierarchyTranslator.StudioControlTextTranslator( m_app, new string[] { "txtFrmShowCard" }, (repEditor.MainForm as frmMain).HierarchyTranslator );
		}

		/// <summary>
		/// The using block disposes the form once the dialog closes, which runs the Dispose
		/// override below.
		/// </summary>
		public static void ShowRowsetTree( DalteRia.Framework.Window.Ext.frmBaseSBEditor repEditor, string strSystemName, string strSectionFullPath, string strModuleName, string strCardName, string strDBTblOwnerName, DalteRia.Connection dbCnx )
		{
			using( frmShowRowsetTree frmShowCard = new frmShowRowsetTree( repEditor, strSystemName, strSectionFullPath, strModuleName, strCardName, strDBTblOwnerName, dbCnx ) )
			{
				frmShowCard.ShowDialog();
			}
		}

		#endregion

		#region Private methods

		/// <summary>
		/// The static Init calls hand the translator to the detail and panel item types before
		/// TranslateControl runs on the form; the two view titles are then set from the
		/// "LogicalView" and "PhysicalView" entries.
		/// </summary>
		private void Translate()
		{
			CtrlNodeDetails.Init( m_translator );
			FieldDetails.Init( m_translator );

			Connector.Init( m_translator );
			PanelItemTable.Init( m_translator );
			PanelItemRowsetTreeDefNode.Init( m_translator );

			m_translator.TranslateControl( this );

			m_ctlViews.scrollableLogicalView.Title = m_translator.GetItemText( "LogicalView", "Text" );
			m_ctlViews.scrollablePhysical.Title = m_translator.GetItemText( "PhysicalView", "Text" );
		}

		#endregion

		#region Interface

		protected override void OnLoad( EventArgs e )
		{
			Translate();

			base.OnLoad( e );
			PanelItem.SetFontRatio( 1.0f );
			
			// Index 3 maps to factor 1 in OnZoom, matching the ratio just set; the handler is
			// attached only afterwards, so this assignment does not run OnZoom.
			ComboBoxItem cboZoom = (ComboBoxItem)dotNetBarManager1.GetItem( "cbxZoom" );
			cboZoom.SelectedIndex = 3;
			cboZoom.ComboBoxEx.SelectedIndexChanged += new System.EventHandler( OnZoom );
			
			AssignCard();

			// The panels have their definitions before they are handed to the selection manager,
			// and SelectFirstItem runs last so that first selection reaches the details control
			// and the status strip.
			m_itemSelectionMgr = new ItemSelectionManager();
			m_itemSelectionMgr.DisplayPanelRowsetTree = m_ctlViews.PanelRowsetTree;
			m_itemSelectionMgr.DisplayPanelTableLogical = m_ctlViews.PanelLogTable;
			m_itemSelectionMgr.DisplayPanelTablePhysical = m_ctlViews.PanelPhysTable;
			m_itemSelectionMgr.ItemInfoControls.Add( m_ctrlDetails );
			m_itemSelectionMgr.StatusStripMain = statusStrip1;

			m_ctlViews.PanelRowsetTree.SelectFirstItem();
		}

		private void AssignCard()
		{
			// For a definition that references tables A and B, the list is "A,B"; an empty list
			// skips the selection step below.
			string strTableList = string.Join( ",", DisplayPanelTable.BuildListOfReferencedTable( m_card ) );

			// The repository reads the full table list with the "%" pattern, narrows it to the
			// referenced tables, and reads their information; the database side then reads its
			// information through the repository access and the owner name.
			if( m_oDDAccessRep.DbDrvReadTblListF( m_strSystemName, m_strSectionFullPath, 0, "", "%" ) != 0 )
				throw new Exception( "Cannot read the list of repository tables!!" );
			if( !string.IsNullOrEmpty( strTableList ) )
				if( m_oDDAccessRep.DbDrvSelectTblsF( strTableList ) <= 0 )
					throw new Exception( "Cannot select the list of repository tables!!" );
			if( m_oDDAccessRep.DbDrvReadTblInfoF( m_strSystemName ) != 0 )
				throw new Exception( "Cannot read the repository tables' information!!" );
			if( m_oDDAccessDB.DbDrvReadTblInfoF( m_oDDAccessRep, m_strDBTblOwnerName ) != 0 )
				throw new Exception( "Cannot read the database tables' information!!" );
			


			// The panels receive the definition only after both dictionaries hold table
			// information.
			m_ctlViews.PanelRowsetTree.RepRowsetTree = m_repCard;
			m_ctlViews.PanelRowsetTree.RowsetTreeDef = m_card;
			m_ctlViews.PanelLogTable.RowsetTreeDef = m_card;
			m_ctlViews.PanelPhysTable.RowsetTreeDef = m_card;
		}

		private void dotNetBarManager1_ContainerLoadControl( object sender, EventArgs e )
		{
			BaseItem cmd = sender as BaseItem;

			DockContainerItem ctrlHolder = null;

			// Only the "dDetails" container receives a control; any other container is left as it
			// is.
			if( cmd.Name == "dDetails" )
			{
				ctrlHolder = cmd as DockContainerItem;
				ctrlHolder.Control = m_ctrlDetails;
			}
		}

		private void OnZoom( object sender, EventArgs e )
		{
			ComboBoxItem cboZoom = (ComboBoxItem)dotNetBarManager1.GetItem( "cbxZoom" );
			BaseItem btnZoomIn = dotNetBarManager1.GetItem( "btnZoomIn" );
			BaseItem btnZoomOut = dotNetBarManager1.GetItem( "btnZoomOut" );

			// Both buttons are enabled first and then disabled only at an end of the range: index
			// 0 disables zoom in and index 7 disables zoom out.
			btnZoomIn.Enabled = true;
			btnZoomOut.Enabled = true;

			float zoomFactor = 0;
			// Factors fall by 0.2 per index, from 1.6 at index 0 to 0.2 at index 7; any other
			// index throws.
			switch( cboZoom.SelectedIndex )
			{
				case 0:
					zoomFactor = 1.6f;
					btnZoomIn.Enabled = false;
					break;
				case 1:
					zoomFactor = 1.4f;
					break;
				case 2:
					zoomFactor = 1.2f;
					break;
				case 3:
					zoomFactor = 1;
					break;
				case 4:
					zoomFactor = 0.8f;
					break;
				case 5:
					zoomFactor = 0.6f;
					break;
				case 6:
					zoomFactor = 0.4f;
					break;
				case 7:
					zoomFactor = 0.2f;
					btnZoomOut.Enabled = false;
					break;
				default:
					throw new Exception( "Unkown zoom factor" );
			}
			// The shared ratio is set first and each panel then reapplies its font from it.
			PanelItem.SetFontRatio( zoomFactor );

			m_ctlViews.PanelPhysTable.SetFont();
			m_ctlViews.PanelLogTable.SetFont();
			m_ctlViews.PanelRowsetTree.SetFont();

			return;
		}

		private void dotNetBarManager1_ItemClick( object sender, EventArgs e )
		{
			BaseItem cmd = sender as BaseItem;
			
			// Zooming in lowers the combo index, which means a larger factor, and stops at 0; the
			// SelectedIndex change runs OnZoom through the handler attached in OnLoad.
			if( cmd.Name == "btnZoomIn" ) //ZOOM IN
			{
				ComboBoxItem cboZoom = (ComboBoxItem)dotNetBarManager1.GetItem( "cbxZoom" );
				if( cboZoom.SelectedIndex > 0 )
					cboZoom.SelectedIndex -= 1;
			}
			else if( cmd.Name == "btnZoomOut" )
			{
				ComboBoxItem cboZoom = (ComboBoxItem)dotNetBarManager1.GetItem( "cbxZoom" );
				// Zooming out raises the index and stops at the last item.
				if( cboZoom.SelectedIndex < cboZoom.Items.Count-1 )
					cboZoom.SelectedIndex += 1;
			}
			else if( cmd.Name == "btnExit" ) //EXIT
			{//EXIT
				Close();
			}
			else if( cmd.Name == "btnHidePhysical" ) //HIDE PHYSICAL
			{//HIDE PHYSICAL
				// The physical button passes false and the logical button passes true, and each
				// toggles its own checked state.
				m_ctlViews.ShowHideView( false );
				((cmd as ButtonItem).Checked = !(cmd as ButtonItem).Checked);
			}
			else if( cmd.Name == "btnHideLogical" ) //HIDE LOGICAL
			{//HIDE LOGICAL
				m_ctlViews.ShowHideView( true );
				((cmd as ButtonItem).Checked = !(cmd as ButtonItem).Checked);
			}
			else if( cmd.Name == "btnDetails" ) //DETAILS
			{//DETAILS
				Bar cmdDetails = dotNetBarManager1.Bars[ "barDetails" ];
				// A bar that is hidden and not auto-hidden becomes visible; a bar that is visible
				// or auto-hidden ends up hidden with auto-hide turned off, and the button's check
				// follows the result.
				cmdDetails.Visible = !cmdDetails.AutoHide && !cmdDetails.Visible;
				if( !cmdDetails.Visible )
				{
					cmdDetails.AutoHide = false;
					cmdDetails.Visible = false;
				}
				((cmd as ButtonItem).Checked = cmdDetails.Visible);
			}
		}

		public override void SaveConfiguration()
		{
			// All three panels are moved to 0,0 before the base class saves the configuration, so
			// the save sees them at the origin.
			m_ctlViews.PanelRowsetTree.Left = 0;
			m_ctlViews.PanelRowsetTree.Top = 0;
			m_ctlViews.PanelLogTable.Left = 0;
			m_ctlViews.PanelLogTable.Top = 0;
			m_ctlViews.PanelPhysTable.Left = 0;
			m_ctlViews.PanelPhysTable.Top = 0;

			base.SaveConfiguration();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// Only when disposing: the dynamic definition is released by reference, the
				// repository object is disposed and nulled, and the designer components go last;
				// the null checks cover fields that were never assigned.
				if( m_card != null )
					RepRowsetTree.DestroyDynamicRowsetTreeDef( ref m_card );

				if( m_repCard != null )
				{
					m_repCard.Dispose();
					m_repCard = null;
				}

				if( components != null )
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion

	}
}
