/*
 * Keeps the rowset-tree panel and the logical and physical table panels in step. A click or column
 * selection in one panel is mirrored into the others and pushed to every registered info control.
 * The panel setters store a panel and subscribe the two shared handlers to its events. All three
 * panels and the info-control list must therefore be in place before the first event fires. Item
 * clicks map a tree node to its tables. Column selections go through helpers that translate
 * between tree fields, logical column names and physical column names.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using DalteRia;

namespace sollazo.ShowRowsetTree
{
    internal class ItemSelectionManager
    {
        /// <summary>
        /// Implemented by views that show details of the latest selection. They get a node on item
        /// clicks and a field, possibly null, on column selections.
        /// </summary>
        public interface IItemInfoControl
        {
            void UpdateInfo(RowsetTreeDefNode node);
            void UpdateInfo(FieldDef fld);
        }

        DisplayPanelRowsetTree m_displayPanelRowsetTree;
        DisplayPanelTable m_displayPanelTableLogical;
        DisplayPanelTable m_displayPanelTablePhysical;
        /// <summary>
        /// Created on the first read of ItemInfoControls. The handlers loop over it directly, so
        /// that getter must have been read before any panel event is raised.
        /// </summary>
        List<IItemInfoControl> m_arrItemInfoControls;
        System.Windows.Forms.StatusStrip m_statusStripMain;

        #region Initializer properties setters *************************
        public DisplayPanelRowsetTree DisplayPanelRowsetTree
        {
            set
            {
                m_displayPanelRowsetTree = value;
                // Assigning a panel again adds both handlers a second time.
                m_displayPanelRowsetTree.ItemClicked += new DisplayPanel.ItemClickedEventDelegate(DisplayPanel_ItemClicked);
                m_displayPanelRowsetTree.SubItemSelectionChanged += new DisplayPanel.SubItemSelectionChangedEventDelegate(DisplayPanel_SubItemSelectionChanged);
            }
        }

        public DisplayPanelTable DisplayPanelTableLogical
        {
            set
            {
                m_displayPanelTableLogical = value;
                m_displayPanelTableLogical.ItemClicked += new DisplayPanel.ItemClickedEventDelegate(DisplayPanel_ItemClicked);
                m_displayPanelTableLogical.SubItemSelectionChanged += new DisplayPanel.SubItemSelectionChangedEventDelegate(DisplayPanel_SubItemSelectionChanged);
            }
        }

        public DisplayPanelTable DisplayPanelTablePhysical
        {
            set
            {
                m_displayPanelTablePhysical = value;
                m_displayPanelTablePhysical.ItemClicked += new DisplayPanel.ItemClickedEventDelegate(DisplayPanel_ItemClicked);
                m_displayPanelTablePhysical.SubItemSelectionChanged += new DisplayPanel.SubItemSelectionChangedEventDelegate(DisplayPanel_SubItemSelectionChanged);
            }
        }

        public List<IItemInfoControl> ItemInfoControls
        {
            get
            {
                if (m_arrItemInfoControls == null)
                {
                    m_arrItemInfoControls = new List<IItemInfoControl>(4);
                }

                return m_arrItemInfoControls;
            }
        }

        public StatusStrip StatusStripMain
        {
            set
            {
                m_statusStripMain = value;
            }
        }
        #endregion

        #region Event Handlers ****************************************
        void DisplayPanel_ItemClicked(object sender, DisplayPanel.ItemClickedEventArgs e)
        {
            RowsetTreeDefNode node = null;

            // Only items carrying a tree node drive selection. The node is selected in the tree,
            // and the tables it uses are selected in both table panels.
            if (e.ItemClicked is DisplayPanel.IItem)
            {
                node = ((PanelItem)(object)e.ItemClicked).RowsetTreeDefNode;
                if (node != null)
                {
                    m_displayPanelRowsetTree.SelectPanelItemNode(node as RowsetTreeDefNode);

                    m_displayPanelTableLogical.SelectAssociatedTables(node);
                    m_displayPanelTablePhysical.SelectAssociatedTables(node);
                }
            }
            else if (e.ItemClicked is DisplayPanel.IConnector)
            {
                if (sender != m_displayPanelRowsetTree)
                    m_displayPanelRowsetTree.SelectConnector(e.ItemClicked as DisplayPanel.IConnector);
                if (sender != m_displayPanelTableLogical)
                    m_displayPanelTableLogical.SelectConnector(e.ItemClicked as DisplayPanel.IConnector);
                if (sender != m_displayPanelTablePhysical)
                    m_displayPanelTablePhysical.SelectConnector(e.ItemClicked as DisplayPanel.IConnector);
            }

            if (node != null)
            {
                foreach (IItemInfoControl itemInfoControl in m_arrItemInfoControls)
                {
                    itemInfoControl.UpdateInfo(node);
                }
            }
        }

        void DisplayPanel_SubItemSelectionChanged(object sender, DisplayPanel.SubItemSelectionChangedEventArgs e)
        {
            FieldDef fld = null;

            // The sender is the panel item whose column changed, and its type decides the mapping.
            // A tree node looks up the field by sub-item name, and a table item branches on the
            // Logical bit of its type.
            if (sender is PanelItemRowsetTreeDefNode)
            {
                fld = (sender as PanelItemRowsetTreeDefNode).RowsetTreeDefNode.RowsetDef.FieldDefs[e.SubItemName];
                SelectTableItemsFromNodeItem((sender as PanelItemRowsetTreeDefNode).RowsetTreeDefNode, fld);
            }
            else if (sender is PanelItemTable)
            {
                if ((((PanelItemTable)sender).Type & DisplayPanel.ItemTypeE.Logical) != 0)
                {
                    fld = SelectNodeItemAndTableItemFromLogTableItem((sender as PanelItemTable).Name, e.SubItemName, e.SubItemTag, (sender as PanelItemTable).Type);
                }
                else
                {
                    fld = SelectNodeItemAndTableItemFromPhysTableItem((sender as PanelItemTable).Name, e.SubItemName, e.SubItemTag, (sender as PanelItemTable).Type);
                }
            }

            // fld is null when the sender is neither item type or when a table helper found no
            // tree field. The info controls receive that null as it is.
            foreach (IItemInfoControl itemInfoControl in m_arrItemInfoControls)
            {
                itemInfoControl.UpdateInfo(fld);
            }
        }

        /// <summary>
        /// Maps a physical column to the tree and then to the logical panel. When a selected tree
        /// node holds the field, its ColName is highlighted in the logical panel with false as the
        /// last argument. Otherwise the sub-item tag is used as the name with true. The found
        /// field, or null, is returned.
        /// </summary>
        FieldDef SelectNodeItemAndTableItemFromPhysTableItem(string strTableName, string strColPhysName, string strOtherColumnName, DisplayPanel.ItemTypeE ItemType)
        {
            FieldDef fld;
            bool bJoin;
            string strColumnName;
            bool bIsSelectionWithColName = false;

            // Only the Join bit of the item type is forwarded to the tree lookup.
            bJoin = ((ItemType & DisplayPanel.ItemTypeE.Join) != 0) ? true : false;
            fld = m_displayPanelRowsetTree.SelectFieldInSelectedNodes(strTableName, strColPhysName, bJoin, true);
            if (fld != null)
            {
                strColumnName = fld.ColName;
            }
            else
            {
                strColumnName = strOtherColumnName;
                bIsSelectionWithColName = true;
            }

            m_displayPanelTableLogical.SelectColumnInSelectedTables(strTableName, strColumnName, bIsSelectionWithColName);

            return fld;
        }

        /// <summary>
        /// Mirrors the physical helper. A found field supplies its ColPhysName, otherwise the
        /// sub-item tag is used as the physical name. The physical panel is always called with
        /// false as its last argument.
        /// </summary>
        FieldDef SelectNodeItemAndTableItemFromLogTableItem(string strTableName, string strColumnName, string strOtherColumnName, DisplayPanel.ItemTypeE ItemType)
        {
            bool bJoin;
            FieldDef fld;
            string strColPhysName;

            bJoin = ((ItemType & DisplayPanel.ItemTypeE.Join) != 0) ? true : false;
            fld = m_displayPanelRowsetTree.SelectFieldInSelectedNodes(strTableName, strColumnName, bJoin, false);
            if (fld != null)
            {
                strColPhysName = fld.ColPhysName;
            }
            else
            {
                strColPhysName = strOtherColumnName;
            }

            m_displayPanelTablePhysical.SelectColumnInSelectedTables(strTableName, strColPhysName, false);

            return fld;
        }

        /// <summary>
        /// Highlights the logical and physical table columns behind a tree field. When no backing
        /// table and column can be resolved, it clears the column highlight in the rowset's own
        /// table instead.
        /// </summary>
        void SelectTableItemsFromNodeItem(RowsetTreeDefNode node, FieldDef fld)
        {
            string strTableName = "";
            string strColumnName = "";
            string strColPhysName = "";
            string strOtherColumnName = "";
            SCStudioHelper.GrpSqlSpicingInfo Gsi;
            bool bFound = false;
            int i1 = 0, i2 = 0;

            // A database-linked field carries its table and both column names directly.
            if (fld.IsDatabaseLinked)
            {
                strTableName = fld.TableName;
                strColumnName = fld.ColName;
                strColPhysName = fld.ColPhysName;
            }
            else if (fld.ColName.Length > 0)
            {
                // Check the Join field definitions as well.
                Gsi = SCStudioHelper.ParseGetGrpInfoPt(node.RowsetDef.Name);
                if (Gsi != null)
                {
                    // The !bFound test in both loop conditions stops at the first join whose
                    // destination fields contain the column. For example, with
                    // arrJoin[0].arrDestFld = {A, X} and ColName X, the table becomes
                    // arrJoin[0].strJoinTblName and the column X, while strColPhysName stays
                    // empty.
                    for (i1 = 0; !bFound && i1 < Gsi.arrJoin.Length; i1++)
                    {
                        for (i2 = 0; !bFound && i2 < Gsi.arrJoin[i1].arrDestFld.Length; i2++)
                        {
                            if (fld.ColName == Gsi.arrJoin[i1].arrDestFld[i2])
                            {
                                bFound = true;
                                strTableName = Gsi.arrJoin[i1].strJoinTblName;
                                strColumnName = Gsi.arrJoin[i1].arrDestFld[i2];
                            }
                        }
                    }
                }
            }

            if (strTableName.Length > 0 && strColumnName.Length > 0)
            {
                // Highlight the logical table field.
                strOtherColumnName = m_displayPanelTableLogical.SelectColumnInSelectedTables(strTableName, strColumnName);
                // In the join case no physical name is known, so the name returned by the logical
                // panel's selection is used.
                if (string.IsNullOrEmpty(strColPhysName))
                {
                    strColPhysName = strOtherColumnName;
                }

                m_displayPanelTablePhysical.SelectColumnInSelectedTables(strTableName, strColPhysName);
            }
            else
            {
                // Reached for fields with an empty ColName, fields found in no join, rowsets with
                // no parsed group info, or linked fields with an empty table or column name. An
                // empty rowset table name leaves both panels untouched.
                strTableName = fld.RowsetDef.TableName;
                if (strTableName.Length > 0)
                {
                    m_displayPanelTableLogical.ClearSelectColumnInSelectedTables(strTableName);
                    m_displayPanelTablePhysical.ClearSelectColumnInSelectedTables(strTableName);
                }
            }
        }
        #endregion
    }
}
