using System;
using System.Windows.Forms;
using DalteRia;

namespace sollazo.ShowRowsetTree
{
	/// <summary>
	/// Dock pane of the show-rowset-tree window: the properties of the selected field
	/// (FieldDetails) in a property grid; a node selection leaves it as it is.
	/// </summary>
	public class CtrlFieldDetails : UserControl, ItemSelectionManager.IItemInfoControl
	{
		private PropertyGridEx m_propertyGrid;

		public CtrlFieldDetails()
		{
			m_propertyGrid = new PropertyGridEx();
			m_propertyGrid.Dock = DockStyle.Fill;
			m_propertyGrid.Name = "propertyGridField";
			Controls.Add(m_propertyGrid);
			Dock = DockStyle.Fill;
		}

		public void UpdateInfo(RowsetTreeDefNode node)
		{
		}

		public void UpdateInfo(FieldDef fld)
		{
			m_propertyGrid.SelectedObject = fld == null ? null : new FieldDetails(fld);
		}
	}
}
