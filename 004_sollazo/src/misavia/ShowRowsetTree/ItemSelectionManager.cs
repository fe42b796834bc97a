/*
 * Keeps three display panels (the rowset tree, the logical tables and the physical tables) and a
 * list of info controls in step with each other. Each panel setter hooks that panel's item-click
 * and sub-item-selection events to the same two handlers. The handlers use all three panel fields,
 * so all three setters must be called before any event fires. A clicked item or connector is
 * mirrored into the other panels. A selected sub-item is mapped to a field and to matching
 * columns, and the field is then pushed to every info control.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

namespace misavia.ShowRowsetTree
{
	internal class ItemSelectionManager
	{
		/// <summary>
		/// Receives the current selection; the field overload can be passed null when a sub-item
		/// maps to no field.
		/// </summary>
		public interface IItemInfoControl
		{
			void UpdateInfo(DalteRia.RowsetTreeDefNode node);
			void UpdateInfo(DalteRia.FieldDef fld);
		}

		private DisplayPanelRowsetTree	m_displayPanelRowsetTree;
		private DisplayPanelTable	m_displayPanelTableLogical;
		private DisplayPanelTable	m_displayPanelTablePhysical;

		private	List<IItemInfoControl>	m_arrItemInfoControls;
		private	StatusStrip		m_statusStripMain;

		public DisplayPanelRowsetTree DisplayPanelRowsetTree
		{
			set
			{
				m_displayPanelRowsetTree	= value;
				// The value is dereferenced at once, so a null panel throws here.
				m_displayPanelRowsetTree.ItemClicked				+= new DisplayPanel.ItemClickedEventDelegate			(DisplayPanel_ItemClicked);
				m_displayPanelRowsetTree.SubItemSelectionChanged	+= new DisplayPanel.SubItemSelectionChangedEventDelegate	(DisplayPanel_SubItemSelectionChanged);
			}
		}

		public DisplayPanelTable DisplayPanelTableLogical
		{
			set
			{
				m_displayPanelTableLogical	= value;
				m_displayPanelTableLogical.ItemClicked				+= new DisplayPanel.ItemClickedEventDelegate			(DisplayPanel_ItemClicked);
				m_displayPanelTableLogical.SubItemSelectionChanged	+= new DisplayPanel.SubItemSelectionChangedEventDelegate	(DisplayPanel_SubItemSelectionChanged);
			}
		}

		public DisplayPanelTable DisplayPanelTablePhysical
		{
			set
			{
				m_displayPanelTablePhysical	= value;
				m_displayPanelTablePhysical.ItemClicked				+= new DisplayPanel.ItemClickedEventDelegate			(DisplayPanel_ItemClicked);
				m_displayPanelTablePhysical.SubItemSelectionChanged	+= new DisplayPanel.SubItemSelectionChangedEventDelegate	(DisplayPanel_SubItemSelectionChanged);
			}
		}

		public List<IItemInfoControl>	ItemInfoControls
		{
			get
			{
				// The list is created on first access with capacity 4, and callers register info
				// controls by adding to it.
				if (m_arrItemInfoControls == null)
					m_arrItemInfoControls	= new List<IItemInfoControl>(4);

				return m_arrItemInfoControls;
			}
		}

		public StatusStrip StatusStripMain
		{
			set
			{
				m_statusStripMain	= value;
			}
		}

		private void DisplayPanel_ItemClicked(object sender, DisplayPanel.ItemClickedEventArgs e)
		{
			DalteRia.RowsetTreeDefNode	nodeSelected	= null;

			// Only item clicks set nodeSelected, so connector clicks leave the info controls
			// unchanged.
			if (e.ItemClicked is DisplayPanel.IItem)
			{
				nodeSelected	= ((PanelItem)e.ItemClicked).RowsetTreeDefNode;
				if (nodeSelected != null)
				{
					m_displayPanelRowsetTree.SelectPanelItemNode(nodeSelected);
					m_displayPanelTableLogical.SelectAssociatedTables(nodeSelected);
					m_displayPanelTablePhysical.SelectAssociatedTables(nodeSelected);
				}
			}
			else if (e.ItemClicked is DisplayPanel.IConnector)
			{
				// The connector is forwarded only to the panels other than the one that raised the
				// click.
				if(sender != m_displayPanelRowsetTree)
					m_displayPanelRowsetTree.SelectConnector((DisplayPanel.IConnector)e.ItemClicked);
				if (sender != m_displayPanelTableLogical)
					m_displayPanelTableLogical.SelectConnector((DisplayPanel.IConnector)e.ItemClicked);
				if (sender != m_displayPanelTablePhysical)
					m_displayPanelTablePhysical.SelectConnector((DisplayPanel.IConnector)e.ItemClicked);
			}

			if (nodeSelected != null)
			{
				foreach(IItemInfoControl infoControl in ItemInfoControls)
				{
					infoControl.UpdateInfo(nodeSelected);
				}
			}
		}

		private void DisplayPanel_SubItemSelectionChanged(object sender, DisplayPanel.SubItemSelectionChangedEventArgs e)
		{
			DalteRia.FieldDef		fldSelected	= null;

			// Here the sender is the panel item, not the panel. For a tree node the field is
			// looked up by sub-item name in the node's field defs.
			if (sender is PanelItemRowsetTreeDefNode)
			{
				fldSelected	= ((PanelItemRowsetTreeDefNode)sender).RowsetTreeDefNode.RowsetDef.FieldDefs[e.SubItemName];
				SelectTableItemsFromNodeItem(((PanelItemRowsetTreeDefNode)sender).RowsetTreeDefNode, fldSelected);
			}
			else if (sender is PanelItemTable)
			{
				// The Logical bit chooses the helper, and any other table item is handled as
				// physical.
				if ((((PanelItemTable)sender).Type & DisplayPanel.ItemTypeE.Logical) != 0)
				{
					fldSelected	= SelectNodeItemAndTableItemFromLogTableItem(((PanelItemTable)sender).Name, e.SubItemName, e.SubItemTag, ((PanelItemTable)sender).Type);
				}
				else
				{
					fldSelected	= SelectNodeItemAndTableItemFromPhysTableItem(((PanelItemTable)sender).Name, e.SubItemName, e.SubItemTag, ((PanelItemTable)sender).Type);
				}
			}

			// Runs even when fldSelected stayed null, so the info controls are then updated with
			// null.
			foreach(IItemInfoControl infoControl in ItemInfoControls)
			{
				infoControl.UpdateInfo(fldSelected);
			}
		}

		/// <summary>
		/// Searches the selected tree nodes by physical column name (last argument true). On a
		/// match, the logical panel is searched by the field's ColName. Otherwise it falls back to
		/// the sub-item tag and asks the logical panel to drop the selection from other rows.
		/// </summary>
		private DalteRia.FieldDef SelectNodeItemAndTableItemFromPhysTableItem(string strTableName, string strColPhysName, string strOtherColumnName, DisplayPanel.ItemTypeE ItemType)
		{
			DalteRia.FieldDef	fldSelected;

			bool	bIsJoin;
			string	strColNameToSearch;

			bool	bShouldRemoveSelectionFromOtherRows	= false;

			bIsJoin	= ((ItemType & DisplayPanel.ItemTypeE.Join) != 0 ? true : false);
			fldSelected	= m_displayPanelRowsetTree.SelectFieldInSelectedNodes(strTableName, strColPhysName, bIsJoin, true);

			if (fldSelected != null)
				strColNameToSearch	= fldSelected.ColName;
			else
			{
				strColNameToSearch	= strOtherColumnName;

				bShouldRemoveSelectionFromOtherRows	= true;
			}
			m_displayPanelTableLogical.SelectColumnInSelectedTables(strTableName, strColNameToSearch, bShouldRemoveSelectionFromOtherRows);

			return fldSelected;
		}

		/// <summary>
		/// Mirror of the physical case: searches the tree by logical name and selects the physical
		/// column by the field's ColPhysName or the tag. It never clears other rows.
		/// </summary>
		private DalteRia.FieldDef SelectNodeItemAndTableItemFromLogTableItem(string strTableName, string strColumnName, string strOtherColumnName, DisplayPanel.ItemTypeE ItemType)
		{
			bool	bIsJoin;

			bIsJoin	= ((ItemType & DisplayPanel.ItemTypeE.Join) != 0 ? true : false);
			DalteRia.FieldDef	fldSelected	= m_displayPanelRowsetTree.SelectFieldInSelectedNodes(strTableName, strColumnName, bIsJoin, false);

			string	strColPhysNameToSearch;
			if (fldSelected != null)
				strColPhysNameToSearch	= fldSelected.ColPhysName;
			else
				strColPhysNameToSearch	= strOtherColumnName;
			m_displayPanelTablePhysical.SelectColumnInSelectedTables(strTableName, strColPhysNameToSearch, false);

			return fldSelected;
		}

		private void SelectTableItemsFromNodeItem(DalteRia.RowsetTreeDefNode node, DalteRia.FieldDef fld)
		{
			string	strTableName	= "";
			string	strColName	= "";
			string	strColPhysName	= "";

			string	strColNameLogTableSide	= "";

			// Database-linked fields carry their table and both column names directly.
			if (fld.IsDatabaseLinked)
			{
				strTableName	= fld.TableName;
				strColName	= fld.ColName;
				strColPhysName	= fld.ColPhysName;
			}
			else if(fld.ColName.Length > 0)
			{
				// For an unlinked named field, the rowset def name is parsed into join info. The
				// first join whose destination fields contain the column supplies the table name.
				// No physical name is set on this path.
				DalteRia.SCStudioHelper.GrpSqlSpicingInfo	grpSlqSpicingInfo	= DalteRia.SCStudioHelper.ParseGetGrpInfoPt(node.RowsetDef.Name);
				if (grpSlqSpicingInfo != null)
				{
					bool	bIsFound	= false;
					int	idxJoin	= 0;

					while(!bIsFound && idxJoin < grpSlqSpicingInfo.arrJoin.Length)
					{
						int	idxDestFld	= 0;

						while(!bIsFound && idxDestFld < grpSlqSpicingInfo.arrJoin[idxJoin].arrDestFld.Length)
						{
							if (fld.ColName == grpSlqSpicingInfo.arrJoin[idxJoin].arrDestFld[idxDestFld])
							{
								bIsFound	= true;
								strTableName	= grpSlqSpicingInfo.arrJoin[idxJoin].strJoinTblName;
								strColName	= grpSlqSpicingInfo.arrJoin[idxJoin].arrDestFld[idxDestFld];
							}

							idxDestFld++;
						}

						idxJoin++;
					}
				}
			}

			// Both names are needed. The logical panel returns a column name, which becomes the
			// physical name when the field gave none, as on the join path above.
			if (strTableName.Length > 0 && strColName.Length > 0)
			{
				strColNameLogTableSide	= m_displayPanelTableLogical.SelectColumnInSelectedTables(strTableName, strColName, false);

				if (string.IsNullOrEmpty(strColPhysName))
					strColPhysName	= strColNameLogTableSide;

				m_displayPanelTablePhysical.SelectColumnInSelectedTables(strTableName, strColPhysName, false);
			}
			else
			{
				// No column was resolved, so column selection is cleared for the rowset's own
				// table in both table panels. Nothing happens if that table name is empty.
				strTableName	= fld.RowsetDef.TableName;

				if (strTableName.Length > 0)
				{
					m_displayPanelTableLogical.ClearSelectColumnInSelectedTables(strTableName);
					m_displayPanelTablePhysical.ClearSelectColumnInSelectedTables(strTableName);
				}
			}
		}
	}
}
