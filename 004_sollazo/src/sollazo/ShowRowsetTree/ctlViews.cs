using System;
using System.Windows.Forms;
using DalteRia;

namespace sollazo.ShowRowsetTree
{
	/// <summary>
	/// The three views of the show-rowset-tree window: the rowset tree's nodes (titled with the
	/// rowset tree's name) beside the logical (repository) tables over the physical (database)
	/// tables, each in its own scrollable panel.
	/// </summary>
	public class ctlViews : UserControl
	{
		public CtrlScrollableDisplayPanel scrollableRowsetTree;
		public CtrlScrollableDisplayPanel scrollableLogicalView;
		public CtrlScrollableDisplayPanel scrollablePhysical;
		private SplitContainer splitMain;
		private SplitContainer splitTables;

		public ctlViews(string strCardName, DDAccess oDDAccessRep, DDAccess oDDAccessDB)
		{
			PanelRowsetTree = new DisplayPanelRowsetTree(oDDAccessRep, oDDAccessDB);
			PanelLogTable = new DisplayPanelTable(oDDAccessRep, true);
			PanelPhysTable = new DisplayPanelTable(oDDAccessDB, false);

			scrollableRowsetTree = new CtrlScrollableDisplayPanel();
			scrollableRowsetTree.Title = strCardName;
			scrollableRowsetTree.AddPanel(PanelRowsetTree);
			scrollableLogicalView = new CtrlScrollableDisplayPanel();
			scrollableLogicalView.AddPanel(PanelLogTable);
			scrollablePhysical = new CtrlScrollableDisplayPanel();
			scrollablePhysical.AddPanel(PanelPhysTable);

			splitTables = new SplitContainer();
			splitTables.Dock = DockStyle.Fill;
			splitTables.Orientation = Orientation.Horizontal;
			splitTables.Panel1.Controls.Add(scrollableLogicalView);
			splitTables.Panel2.Controls.Add(scrollablePhysical);

			splitMain = new SplitContainer();
			splitMain.Dock = DockStyle.Fill;
			splitMain.Panel1.Controls.Add(scrollableRowsetTree);
			splitMain.Panel2.Controls.Add(splitTables);

			Controls.Add(splitMain);
			Dock = DockStyle.Fill;
		}

		public DisplayPanelRowsetTree PanelRowsetTree { get; private set; }

		public DisplayPanelTable PanelLogTable { get; private set; }

		public DisplayPanelTable PanelPhysTable { get; private set; }

		/// <summary>
		/// Hides the logical (true) or physical (false) view when it is shown, shows it again
		/// otherwise; the other view takes the room.
		/// </summary>
		public void ShowHideView(bool bLogical)
		{
			if (bLogical)
				splitTables.Panel1Collapsed = !splitTables.Panel1Collapsed;
			else
				splitTables.Panel2Collapsed = !splitTables.Panel2Collapsed;
		}
	}
}
