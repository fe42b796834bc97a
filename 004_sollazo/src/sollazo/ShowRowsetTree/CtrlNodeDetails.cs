using System;
using System.Windows.Forms;
using DalteRia;

namespace sollazo.ShowRowsetTree
{
	/// <summary>
	/// Dock pane of the show-rowset-tree window: the properties of the selected node (NodeDetails)
	/// in a property grid.
	/// </summary>
	public class CtrlNodeDetails : UserControl, ItemSelectionManager.IItemInfoControl
	{
		private PropertyGridEx m_propertyGrid;

		public CtrlNodeDetails()
		{
			m_propertyGrid = new PropertyGridEx();
			m_propertyGrid.Dock = DockStyle.Fill;
			m_propertyGrid.Name = "propertyGridNode";
			Controls.Add(m_propertyGrid);
			Dock = DockStyle.Fill;
		}

		public static void Init(DalteRia.Toolkit.Window.ControlTextTranslator translator)
		{
			NodeDetails.Init(translator);
		}

		public void UpdateInfo(RowsetTreeDefNode node)
		{
			m_propertyGrid.SelectedObject = node == null ? null : new NodeDetails(node);
		}

		public void UpdateInfo(FieldDef fld)
		{
		}
	}
}
