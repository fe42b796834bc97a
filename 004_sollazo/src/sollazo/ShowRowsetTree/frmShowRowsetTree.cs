/*
 * Shows a rowset tree definition next to logical and physical table views, as a modal dialog
 * opened through ShowRowsetTree. The constructor loads the repository card, builds its dynamic
 * definition and opens two dictionary accesses, one for the repository and one for the database.
 * OnLoad then translates the form, sets the zoom, and has AssignCard read table information before
 * handing the definition to the three panels. Zoom works through a font ratio set on PanelItem
 * that every panel reapplies. Dispose frees the dynamic definition and the repository card.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DalteRia;
using DalteRia.Framework.Window.Ext;
using DalteRia.Toolkit.Window;
using DalteRia.Toolkit.Window.Ext;

namespace sollazo.ShowRowsetTree
{
	public partial class frmShowRowsetTree : frmSerializabledForm
	{
		#region Properties
		private DalteRia.Application m_app;
		private RowsetTreeDef m_card;
		private RepRowsetTree m_repCard;
		private DDAccess m_oDDAccessRep;
		private DDAccess m_oDDAccessDB;
		private ctlViews m_ctlViews;
		private CtrlNodeDetails m_ctrlNodeDetails;
		private CtrlFieldDetails m_ctrlFieldDetails;
		private ItemSelectionManager m_itemSelectionMgr;
		private StudioControlTextTranslator m_translator;
		private string m_strSystemName;
		private string m_strSectionFullPath;
		private string m_strDBTblOwnerName;

		/// <summary>
		/// Set only when the card or its dynamic definition cannot be built; the other fields then
		/// stay null, so the form must not be shown, which is why ShowRowsetTree checks this first.
		/// </summary>
		public string InitError { get; private set; }

		#endregion Properties

		#region Constructors

		/// <summary>
		/// Builds only the designer controls; the views and dictionary fields are set by the other
		/// constructor.
		/// </summary>
		public frmShowRowsetTree()
		{
			InitializeComponent();
		}

		public frmShowRowsetTree(frmBaseSBEditor repEditor, string strSystemName, string strSectionFullPath, string strModuleName, string strCardName,
										 string strDBTblOwnerName, Connection dbCnx)
			: this()
		{
			// repEditor must also be a frmManagedForm, or this cast throws InvalidCastException.
			m_app = ((frmManagedForm) repEditor).Application;

			m_repCard = RepRowsetTree.Load(m_app, strSystemName, strSectionFullPath, strModuleName, strCardName);

			if (m_repCard == null)
				InitError = HierarchyTranslator.ReplaceTagByDescription(m_app.GetAtomText("errShowCardUnableToCreateDynamicCard", AtomType.ErrorMessage), frmMain.UseOldHierarchy);
			else
			{
				m_card = m_repCard.BuildDynamicRowsetTreeDef(true, true);

				if (m_card == null)
					InitError = HierarchyTranslator.ReplaceTagByDescription(m_app.GetAtomText("errShowCardUnableToCreateDynamicCard", AtomType.ErrorMessage), frmMain.UseOldHierarchy);
				else
				{
					ConfigHelper = repEditor.ConfigHelper;

					m_strSystemName = strSystemName;
					m_strSectionFullPath = strSectionFullPath;
					m_strDBTblOwnerName = strDBTblOwnerName;

					m_oDDAccessRep = new DDAccess();
					m_oDDAccessDB = new DDAccess();

					// Init returns 0 on success. The repository access gets a zero handle, while
					// the database access uses the connection's handle. Unlike a card failure,
					// these failures throw instead of setting InitError.
					if (m_oDDAccessRep.Init(IntPtr.Zero) != 0)
						throw new Exception("Cannot initialize the repository dictionary access!!");

					if (m_oDDAccessDB.Init(dbCnx.Handle) != 0)
						throw new Exception("Cannot initialize the database dictionary access!!");

					m_ctlViews = new ctlViews(strCardName, m_oDDAccessRep, m_oDDAccessDB);
					m_ctrlNodeDetails = new CtrlNodeDetails();
					m_ctrlFieldDetails = new CtrlFieldDetails();

					Controls.Add(m_ctlViews);
					// WinForms docks controls from the back of the z-order, so index 0 makes the
					// views get the space left by the dock sites and status strip.
					Controls.SetChildIndex(m_ctlViews, 0);

					m_translator = new StudioControlTextTranslator(m_app, new[] {"txtFrmShowCard"},
																						((frmMain) repEditor.MainForm).HierarchyTranslator);
				}
			}
		}

		#endregion Constructors

		#region User Members

		static public void ShowRowsetTree(frmBaseSBEditor repEditor, string strSystemName, string strSectionFullPath, string strModuleName, string strCardName,
						string strDBTblOwnerName, Connection dbCnx)
		{
			// The using block disposes the form whether it was shown or not, which also frees the
			// dynamic definition and the repository card.
			using (frmShowRowsetTree frm = new frmShowRowsetTree(repEditor, strSystemName, strSectionFullPath, strModuleName, strCardName, strDBTblOwnerName, dbCnx))
			{
				if (string.IsNullOrEmpty(frm.InitError))
					frm.ShowDialog();
				else
					MessageBox.Show(frm.InitError, repEditor.Application.GetAtomText("txtPrgTitle", AtomType.Message), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		void Translate()
		{	// Use here of StudioForm.Translate is not valid cause it translates The GroupBox.Text and
			// for this GroupBox the title is already translated by m_ctlViews.scrollableLogicalView.Title,
			// ... that may cause the translation of the GroupBox content is not correct as it cannot identify the 'Text'
			// property is already translated, and translates again 
			CtrlNodeDetails.Init(m_translator);
			FieldDetails.Init(m_translator);
			Connector.Init(m_translator);
			PanelItemTable.Init(m_translator);
			PanelItemRowsetTreeDefNode.Init(m_translator);

			// The static helpers above receive the translator first, so the panel items they serve
			// can translate their own text.
			m_translator.TranslateControl(this);

			m_ctlViews.scrollableLogicalView.Title = m_translator.GetItemText("LogicalView", "Text");
			m_ctlViews.scrollablePhysical.Title = m_translator.GetItemText("PhysicalView", "Text");
		}

		#endregion User Members

		#region Event Handlers

		protected override void OnLoad(EventArgs e)
		{
			// base.OnLoad runs after translation. The font ratio is reset to 1 to match index 3
			// (100%). OnZoom is attached only after that index is set, so it does not fire during
			// load.
			Translate();
			base.OnLoad(e);

			PanelItem.SetFontRatio(1);

			ComboBoxItem cbxZoom = (ComboBoxItem) dotNetBarManager1.GetItem("cbxZoom");
			cbxZoom.SelectedIndex = 3;
			cbxZoom.ComboBoxEx.SelectedIndexChanged += OnZoom;

			AssignCard();

			// The selection manager is created after AssignCard, so every panel it watches already
			// holds the definition.
			m_itemSelectionMgr = new ItemSelectionManager();
			m_itemSelectionMgr.DisplayPanelRowsetTree = m_ctlViews.PanelRowsetTree;
			m_itemSelectionMgr.DisplayPanelTableLogical = m_ctlViews.PanelLogTable;
			m_itemSelectionMgr.DisplayPanelTablePhysical = m_ctlViews.PanelPhysTable;

			m_itemSelectionMgr.ItemInfoControls.Add(m_ctrlNodeDetails);
			m_itemSelectionMgr.ItemInfoControls.Add(m_ctrlFieldDetails);

			m_itemSelectionMgr.StatusStripMain = statusStrip1;

			// Highlight the first node
			m_ctlViews.PanelRowsetTree.SelectFirstItem();
		}

		private void AssignCard()
		{
			// If the card references no tables, the join gives an empty string and the selection
			// step below is skipped.
			string strListOfReferencedTables = String.Join(",", DisplayPanelTable.BuildListOfReferencedTable(m_card));

			if (m_oDDAccessRep.DbDrvReadTblListF(m_strSystemName, m_strSectionFullPath, 2, "", "%") != 0)
				throw new Exception("Cannot read the list of repository tables!!");

			if (!string.IsNullOrEmpty(strListOfReferencedTables))
			{
				if (m_oDDAccessRep.DbDrvSelectTblsF(strListOfReferencedTables) <= 0)
					throw new Exception("Cannot select the list of repository tables!!");
			}

			if (m_oDDAccessRep.DbDrvReadTblInfoF(m_strSystemName) != 0)
				throw new Exception("Cannot read the repository tables' information!!");

			// The database read takes the repository access as input, so the repository steps
			// above must finish first. Each call fails on a nonzero result, except SelectTbls,
			// which fails on zero or less.
			if (m_oDDAccessDB.DbDrvReadTblInfoF(m_oDDAccessRep, m_strDBTblOwnerName) != 0)
				throw new Exception("Cannot read the database tables' information!!");

			m_ctlViews.PanelRowsetTree.RepRowsetTree = m_repCard;
			m_ctlViews.PanelRowsetTree.RowsetTreeDef = m_card;
			m_ctlViews.PanelLogTable.RowsetTreeDef = m_card;
			m_ctlViews.PanelPhysTable.RowsetTreeDef = m_card;
		}

		/// <summary>
		/// Gives a dock container its control when the bar manager asks for it. Only dNodeDetails
		/// and dFieldDetails get a control, and other names are ignored.
		/// </summary>
		private void dotNetBarManager1_ContainerLoadControl(object sender, EventArgs e)
		{
			BaseItem mItem = sender as BaseItem;
			DockContainerItem item = null;

			switch (mItem.Name)
			{
				case "dNodeDetails":
					item = mItem as DockContainerItem;
					item.Control = m_ctrlNodeDetails;
					break;
				case "dFieldDetails":
					item = mItem as DockContainerItem;
					item.Control = m_ctrlFieldDetails;
					break;
			}
		}

		/// <summary>
		/// Indexes 0 to 7 map from 160% down to 20% in steps of 20; for example, index 5 gives 0.6.
		/// Both buttons are re-enabled first, so moving off either end restores the button that end
		/// had disabled. Any other index throws, including -1.
		/// </summary>
		private void OnZoom(object sender, EventArgs e)
		{
			float zoomPercent;

			ComboBoxItem item = (ComboBoxItem) dotNetBarManager1.GetItem("cbxZoom");
			BaseItem btnZoomIn = dotNetBarManager1.GetItem("btnZoomIn");
			BaseItem btnZoomOut = dotNetBarManager1.GetItem("btnZoomOut");

			btnZoomIn.Enabled = true;
			btnZoomOut.Enabled = true;

			switch (item.SelectedIndex)
			{
				case 0: // Zoom to 160 %
					zoomPercent = 1.6F;
					btnZoomIn.Enabled = false;
					break;
				case 1: // Zoom to 140 %
					zoomPercent = 1.4F;
					break;
				case 2: // Zoom to 120 %
					zoomPercent = 1.2F;
					break;
				case 3: // Zoom to 100 %
					zoomPercent = 1.0F;
					break;
				case 4: // Zoom to 80 %
					zoomPercent = 0.8F;
					break;
				case 5: // Zoom to 60 %
					zoomPercent = 0.6F;
					break;
				case 6: // Zoom to 40 %
					zoomPercent = 0.4F;
					break;
				case 7: // Zoom to 20 %
					zoomPercent = 0.2F;
					btnZoomOut.Enabled = false;
					break;
				default:
					throw new Exception("Unkown zoom factor");
			}

			// The ratio is stored on PanelItem, and each panel then recomputes its font from it.
			PanelItem.SetFontRatio(zoomPercent);

			m_ctlViews.PanelPhysTable.SetFont();
			m_ctlViews.PanelLogTable.SetFont();
			m_ctlViews.PanelRowsetTree.SetFont();
		}

		private void BarToogleVisible(Bar bar)
		{
			// The bar becomes visible only if it was hidden and not auto-hidden. A visible bar, or
			// an auto-hidden one, ends up hidden with AutoHide turned off.
			bar.Visible = !bar.AutoHide && !bar.Visible;

			if (!bar.Visible)
			{
				bar.AutoHide = false;
				bar.Visible = false;
			}
		}

		private void dotNetBarManager1_ItemClick(object sender, EventArgs e)
		{
			BaseItem item = sender as BaseItem;

			switch (item.Name)
			{
				case "btnZoomIn":
					{
						ComboBoxItem c = (ComboBoxItem) dotNetBarManager1.GetItem("cbxZoom");

						// A lower index means a larger zoom, so zoom in steps the index down,
						// stopping at 0. Changing SelectedIndex raises the ComboBoxEx event, which
						// runs OnZoom.
						if (c.SelectedIndex > 0)
							c.SelectedIndex -= 1;

						break;
					}
				case "btnZoomOut":
					{
						ComboBoxItem c = (ComboBoxItem) dotNetBarManager1.GetItem("cbxZoom");

						// Zoom out steps the index up, stopping at the last item.
						if (c.SelectedIndex < c.Items.Count - 1)
							c.SelectedIndex += 1;

						break;
					}
				case "btnExit":
					Close();
					break;
				case "btnHidePhysical":
					// The button's Checked state is flipped after the view is toggled, so it
					// follows the view's visibility.
					m_ctlViews.ShowHideView(false);
					((ButtonItem) item).Checked = !((ButtonItem) item).Checked;
					break;
				case "btnHideLogical":
					m_ctlViews.ShowHideView(true);
					((ButtonItem) item).Checked = !((ButtonItem) item).Checked;
					break;
				case "btnDetails":
					// One button toggles both detail bars, each on its own state.
					BarToogleVisible(dotNetBarManager1.Bars["barNodeDetails"]);
					BarToogleVisible(dotNetBarManager1.Bars["barFieldDetails"]);
					((ButtonItem) item).Checked = !((ButtonItem) item).Checked;
					break;
			}
            }

		#endregion Event Handlers
		#region Operations

		override public void SaveConfiguration()
		{
			// All three panels are moved back to the origin before the base class saves, so the
			// stored layout does not keep their moved positions.
			m_ctlViews.PanelRowsetTree.Left = 0;
			m_ctlViews.PanelRowsetTree.Top = 0;
			m_ctlViews.PanelLogTable.Left = 0;
			m_ctlViews.PanelLogTable.Top = 0;
			m_ctlViews.PanelPhysTable.Left = 0;
			m_ctlViews.PanelPhysTable.Top = 0;

			base.SaveConfiguration();
		}
		#endregion Operations

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Both checks allow Dispose to run after a constructor that stopped early, when
				// these fields may still be null. The card is nulled after Dispose, so a second
				// call skips it.
				if (m_card != null)
					RepRowsetTree.DestroyDynamicRowsetTreeDef(ref m_card);

				if (m_repCard != null)
				{
					m_repCard.Dispose();
					m_repCard = null;
				}

				if (components != null)
				{
					components.Dispose();
				}
			}

			base.Dispose(disposing);
		}
	}
}
