/*
 * Two Windows Forms panels draw a rowset tree definition as nested boxes, and a property set
 * describes one field. The first panel draws one box per rowset node, with warnings for that node.
 * The second draws one box per table, with each joined table nested under the table it joins from.
 * Each panel rebuilds when it is given a different tree: BuildPanel clears the panel,
 * BuildHierarchy creates the boxes recursively, AddRootItem attaches the root, and Redraw sizes
 * and places everything. The selection methods work on the inherited m_itemSelectedList and pause
 * item-selection events while they change list rows. FieldDetails turns a field definition's
 * attributes and option bits into labelled entries, and its static Init must run before any
 * instance is built.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Design;

namespace misavia.ShowRowsetTree
{
	/// <summary>
	/// Draws one box per RowsetTreeDefNode, nested in the same shape as the tree. Assign
	/// RepRowsetTree before RowsetTreeDef, because building the boxes reads each node's warnings
	/// from m_repRowsetTree.
	/// </summary>
	public class DisplayPanelRowsetTree : DisplayPanel
	{
		DalteRia.RowsetTreeDef m_rstd = null;
		RepRowsetTree m_repRowsetTree = null;
		bool m_bAllSameWidth = true;
		DalteRia.DDAccess m_oDDAccessRep; // for datadictionary references within REP files
		DalteRia.DDAccess m_oDDAccessDB;  // for datadictionary references to the database
		List<DalteRia.SCStudioHelper.Join> m_lstJoinPath = new List<DalteRia.SCStudioHelper.Join>();  // joins on the current join branch

		public DisplayPanelRowsetTree(DalteRia.DDAccess oDDAccessRep, DalteRia.DDAccess oDDAccessDB)
		{
			m_oDDAccessRep = oDDAccessRep;
			m_oDDAccessDB = oDDAccessDB;
		}

		/// <summary>
		/// The setter redraws only when the value really changes, so assigning the current value
		/// again does nothing.
		/// </summary>
		public bool AllSameWidth
		{
			get { return m_bAllSameWidth; }
			set
			{
				if (m_bAllSameWidth != value)
				{
					m_bAllSameWidth = value;
					Redraw();
				}
			}
		}

		/// <summary>
		/// Builds depth-first. Each child is built with this box as its parent argument, and the
		/// recursive call's return value is dropped, so a child joins the hierarchy only through
		/// the constructor. Only the root box comes back to BuildPanel.
		/// </summary>
		private PanelItemRowsetTreeDefNode BuildHierarchy(PanelItemRowsetTreeDefNode pNodeParent, DalteRia.RowsetTreeDefNode node)
		{
			PanelItemRowsetTreeDefNode ptblThis;

			int nLineNumOfNode = RepRowsetTree.GetLineNumOfDynamicNode(node);
			// The as cast gives null when Parent is not a RowsetTreeDefNode, and that null is
			// passed on unchanged.
			int nLineNumOfParent = RepRowsetTree.GetLineNumOfDynamicNode(node.Parent as DalteRia.RowsetTreeDefNode);

			// Warnings are looked up by the line numbers of both the node and its parent, so the
			// same node can get different text under a different parent.
			string strWarning = m_repRowsetTree.GetNodeWarnings(nLineNumOfNode, nLineNumOfParent);

			ptblThis = new PanelItemRowsetTreeDefNode(pNodeParent, node, m_oDDAccessRep, m_oDDAccessDB, strWarning);
			ptblThis.TabIndex = 0;

			foreach (DalteRia.RowsetTreeDefNode child in node.Nodes)
			{
				BuildHierarchy(ptblThis, child);
			}

			return ptblThis;
		}

		/// <summary>
		/// Sizing starts from the first root item only. SetAutoWidth returns the widest box width;
		/// when AllSameWidth is set, that width is applied through SetWidth and is also handed to
		/// PlaceItems. With no root items, only Refresh runs between hiding and showing the panel.
		/// </summary>
		protected override void Redraw()
		{
			this.Visible = false; // prevents flashing, as we're changing the size of various controls and 
													//   because of the reparenting, we have to make sure the Panel and all its children
													//   have the right size and position BEFORE we make the panel visible again.

			if (RootItems.Count > 0)
			{
				PanelItemRowsetTreeDefNode ptbl = RootItems[0] as PanelItemRowsetTreeDefNode;
				int nMaxItemWidth = ptbl.SetAutoWidth();

				if (m_bAllSameWidth)
				{
					ptbl.SetWidth(nMaxItemWidth);
				}
				PlaceItems(10, 10, 5, 5, nMaxItemWidth);
			}

			Refresh();
			this.Visible = true;
		}

		/// <summary>
		/// Clear runs first, so a null tree or a tree with no nodes leaves the panel empty, and in
		/// that case Redraw is not called. Only Nodes[0] is drawn; any further top-level nodes are
		/// ignored.
		/// </summary>
		public void BuildPanel()
		{
			Clear();

			if (m_rstd != null && m_rstd.Nodes.Count > 0)
			{
				PanelItemRowsetTreeDefNode ptblRoot =
					BuildHierarchy(null, m_rstd.Nodes[0]);
				AddRootItem(ptblRoot);

				Redraw();
			}
		}

		/// <summary>
		/// Setting this does not rebuild the panel, so new warnings appear only after the next
		/// BuildPanel.
		/// </summary>
		public RepRowsetTree RepRowsetTree
		{
			get { return m_repRowsetTree; }
			set { m_repRowsetTree = value; }
		}

		public DalteRia.RowsetTreeDef RowsetTreeDef
		{
			get { return m_rstd; }
			// The panel rebuilds only when a different value is assigned; assigning the same tree
			// again keeps the existing boxes.
			set
			{
				if (m_rstd != value)
				{
					m_rstd = value;

					BuildPanel();
				}
			}
		}

		/// <summary>
		/// Selects only the first item that Find returns for the node, clearing any earlier
		/// selection first, and then scrolls it into view. Nothing happens when Find returns no
		/// items.
		/// </summary>
		public void SelectPanelItemNode(DalteRia.RowsetTreeDefNode node)
		{
			List<DisplayPanel.IItem> lstItems = Find(node);
			if (lstItems.Count > 0)
			{
				// When the first selected entry is already an item with the same Name, the whole
				// block is skipped, so a repeated request for that node does not clear and
				// reselect it.
				if (m_itemSelectedList.Count == 0 || !(m_itemSelectedList[0] is DisplayPanel.IItem) ||
						((DisplayPanel.IItem)m_itemSelectedList[0]).Name != lstItems[0].Name)		// prevent infinite loop
				{
					foreach (DisplayPanel.ISelectable item in m_itemSelectedList)
					{
						item.Selected = false;
					}
					m_itemSelectedList.Clear();

					lstItems[0].Selected = true;
					m_itemSelectedList.Add((DisplayPanel.ISelectable)lstItems[0]);

					// make sure the Item is visible to the user
					EnsureVisible(lstItems[0]);
				}
			}
		}

		/// <summary>
		/// Searches every selected node box for a matching field and returns it, or null when
		/// nothing matches. With bJoinTable false, a field matches on TableName plus either
		/// ColPhysName or ColName, depending on bPhysical. With bJoinTable true, a field matches
		/// when a join to strTableName lists strColumnName among its destination fields. The search
		/// does not stop at the first box, so a later box that also matches replaces the result.
		/// For example, if two selected boxes both hold table T, column C, only the second box's
		/// row is highlighted.
		/// </summary>
		public DalteRia.FieldDef SelectFieldInSelectedNodes(string strTableName, string strColumnName, bool bJoinTable, bool bPhysical)
		{
			DalteRia.FieldDef fldFound = null;
			PanelItemRowsetTreeDefNode ptbl;
			PanelItemRowsetTreeDefNode ptblCorrect = null;

			// Events stay suspended until the clearing and highlighting below are finished, so
			// each intermediate list-selection change raises no item-selection event.
			SuspendItemSelectionEvent();

			foreach (DisplayPanel.ISelectable itm in m_itemSelectedList)
			{
				ptbl = itm as PanelItemRowsetTreeDefNode;
				if (ptbl != null)
				{
					if (!bJoinTable)
					{
						foreach (DalteRia.FieldDef fld in ptbl.RowsetTreeDefNode.RowsetDef.FieldDefs)
						{
							if (fld.TableName == strTableName && ((bPhysical && fld.ColPhysName == strColumnName) ||
																										 (!bPhysical && fld.ColName == strColumnName)))
							{
								ptblCorrect = ptbl;
								fldFound = fld;
								// This break leaves only the field loop; the outer loop still goes
								// on to the remaining selected boxes.
								break;
							}
						}
					}
					else
					{
						// The join list comes from parsing the rowset definition's Name. A null
						// result means the box has no joins to search.
						DalteRia.SCStudioHelper.GrpSqlSpicingInfo spicing =
							DalteRia.SCStudioHelper.ParseGetGrpInfoPt(ptbl.RowsetTreeDefNode.RowsetDef.Name);

						if (spicing != null)
						{
							foreach (DalteRia.SCStudioHelper.Join join in spicing.arrJoin)
							{
								if (join.strJoinTblName == strTableName)
								{
									string[] arrDestFld = join.arrDestFld;
									foreach (string strFldName in arrDestFld)
									{
										if (strFldName == strColumnName)
										{
											// The field is fetched by strColumnName and not by the
											// matched destination name. There is no break here, so
											// the last matching join wins.
											fldFound = ptbl.RowsetTreeDefNode.RowsetDef.FieldDefs[strColumnName];
											ptblCorrect = ptbl;
										}
									}
								}
							}
						}
					}
					// Every selected box has its row selection cleared, including boxes checked
					// after a match was found, so at most one highlighted row remains.
					ptbl.SelectedItems.Clear();
				}
			}

			// highlight the column
			if (fldFound != null)
			{
				// The row is found by the field's Name in the box where the match was recorded. If
				// no row has that key, nothing is highlighted, but the field is still returned.
				ListViewItem[] found = ptblCorrect.Items.Find(fldFound.Name, true);
				if (found.Length > 0)
				{
					found[0].Selected = true;
				}
			}

			ResumeItemSelectionEvent();

			return fldFound;
		}

		/// <summary>
		/// Gives focus to the root control and selects its first row, if it has one. Root items
		/// that are not PanelItem are ignored.
		/// </summary>
		public void SelectFirstItem()
		{
			if (RootItems.Count > 0 && RootItems[0] is PanelItem)
			{
				PanelItem pnl = RootItems[0] as PanelItem;
				pnl.Select();
				if (pnl.Items.Count > 0)
				{
					pnl.Items[0].Selected = true;
				}
			}
		}
	}

	/// <summary>
	/// Draws one box per table. A rowset node's main table becomes a TableBoss box, its child
	/// nodes' tables nest beneath it, and the join tables from each rowset definition's Name become
	/// TableUsed boxes under the table they join from.
	/// </summary>
	public class DisplayPanelTable : DisplayPanel
	{
		DalteRia.DDAccess m_oDDAccess;
		/// <summary>
		/// Chosen at construction and never changed; it adds either the Logical or the Physical bit
		/// to every box's item type.
		/// </summary>
		bool m_bLogicalTables;
		DalteRia.RowsetTreeDef m_rstd = null;
		bool m_bAllSameWidth = true;

		public DisplayPanelTable(DalteRia.DDAccess oDDAccess, bool bLogicalTables)
		{
			m_oDDAccess = oDDAccess;
			m_bLogicalTables = bLogicalTables;
		}

		public bool AllSameWidth
		{
			get { return m_bAllSameWidth; }
			set
			{
				if (m_bAllSameWidth != value)
				{
					m_bAllSameWidth = value;
					Redraw();
				}
			}
		}

		/// <summary>
		/// Uses the dictionary as a set: the value is always 0 and only the keys matter. A node
		/// whose main table name is null or empty adds nothing, and its children are not visited
		/// either, so that whole subtree is skipped.
		/// </summary>
		private static void FillDictWithTableNames(DalteRia.RowsetTreeDefNode node, Dictionary<string, int> dict)
		{
			DalteRia.RowsetDef rsd = node.RowsetDef;
			string strMainTblName = rsd.TableName;

			if (!string.IsNullOrEmpty(strMainTblName))
			{
				if (!dict.ContainsKey(strMainTblName))
				{
					dict.Add(strMainTblName, 0);
				}

				DalteRia.SCStudioHelper.GrpSqlSpicingInfo spicing = DalteRia.SCStudioHelper.ParseGetGrpInfoPt(rsd.Name);
				if (spicing != null)
				{
					foreach (DalteRia.SCStudioHelper.Join join in spicing.arrJoin)
					{
						if (!dict.ContainsKey(join.strJoinTblName))
						{
							dict.Add(join.strJoinTblName, 0);
						}
					}
				}

				foreach (DalteRia.RowsetTreeDefNode child in node.Nodes)
				{
					FillDictWithTableNames(child, dict);
				}
			}
		}

		/// <summary>
		/// Returns each referenced table name once, covering main tables and join tables. The
		/// default string comparer is case-sensitive, so "Tab" and "TAB" both appear. A tree with
		/// no nodes gives an empty array, and 64 is only the starting capacity.
		/// </summary>
		public static string[] BuildListOfReferencedTable(DalteRia.RowsetTreeDef rstd)
		{
			string[] arrayReferencedTables;

			Dictionary<string, int> dictReferencedTables = new Dictionary<string, int>(64);
			if (rstd.Nodes.Count > 0)
			{
				// we need only to start with the root node, as that node just be the one that has all the table names
				FillDictWithTableNames(rstd.Nodes[0], dictReferencedTables);
			}

			// Copies the dictionary keys into the array that is returned.
			arrayReferencedTables = new string[dictReferencedTables.Keys.Count];
			dictReferencedTables.Keys.CopyTo(arrayReferencedTables, 0);

			return arrayReferencedTables;
		}

		/// <summary>
		/// Adds join boxes under ptblParent, matching each join's source table against the box's
		/// Name. m_lstJoinPath acts as a stack that holds exactly the joins on the way down to the
		/// current box. For example, joins A→B and B→A produce A, then B, then A, and then stop,
		/// because A→B is already on the stack when the inner A is reached.
		/// </summary>
		private void BuildHierarchy(PanelItemTable ptblParent, DalteRia.SCStudioHelper.GrpSqlSpicingInfo spicing, DalteRia.RowsetTreeDefNode node)
		{
			PanelItemTable ptblThis;

			// Join boxes combine the TableUsed flag with the logical or physical flag. Main table
			// boxes use TableBoss instead.
			ItemTypeE ite = (ItemTypeE)((int)ItemTypeE.TableUsed | (m_bLogicalTables ? (int)ItemTypeE.Logical : (int)ItemTypeE.Physical));

			foreach (DalteRia.SCStudioHelper.Join join in spicing.arrJoin)
			{
				// The comparison ignores case. Each join whose source is this box becomes a child
				// box, and the recursion then looks for joins that start from that child, so
				// chains such as A→B→C nest three levels deep. A join already on the current
				// branch is not followed again, so a join cycle ends.
				if (string.Compare(join.strSrcTblName, ptblParent.Name, true) == 0 && !m_lstJoinPath.Contains(join))  // handle join hierarchy
				{
					ptblThis = new PanelItemTable(ptblParent, m_oDDAccess, join.strJoinTblName, node, ite, join.eType);
					m_lstJoinPath.Add(join);
					BuildHierarchy(ptblThis, spicing, node);  // recursion
					// Popping after the recursion lets the same join appear again on a sibling
					// branch; it is only barred from repeating on its own path.
					m_lstJoinPath.RemoveAt(m_lstJoinPath.Count - 1);
				}
			}
    }

		/// <summary>
		/// Returns null when the node's main table name is null or empty, and then neither its
		/// child nodes nor its joins are drawn. Child rowset boxes are created before join boxes,
		/// so child tables come ahead of joined tables under each parent.
		/// </summary>
		private PanelItemTable BuildHierarchy(PanelItemTable ptblParent, DalteRia.RowsetTreeDefNode node)
		{
			PanelItemTable ptblThis = null;

			DalteRia.RowsetDef rsd = node.RowsetDef;

			string strMainTblName = rsd.TableName;
			if (!string.IsNullOrEmpty(strMainTblName))
			{
				ItemTypeE ite = (ItemTypeE)((int)ItemTypeE.TableBoss | (m_bLogicalTables ? (int)ItemTypeE.Logical : (int)ItemTypeE.Physical));
				ptblThis = new PanelItemTable(ptblParent, m_oDDAccess, strMainTblName, node, ite);
				ptblThis.TabIndex = 0;

				foreach (DalteRia.RowsetTreeDefNode child in node.Nodes)
				{
					// A child whose table name is empty returns null here and simply adds no box.
					BuildHierarchy(ptblThis, child);
				}

				DalteRia.SCStudioHelper.GrpSqlSpicingInfo spicing = DalteRia.SCStudioHelper.ParseGetGrpInfoPt(rsd.Name);
				if (spicing != null)
				{
					BuildHierarchy(ptblThis, spicing, node);
				}
			}

			return ptblThis;
		}

		/// <summary>
		/// Works the same way as DisplayPanelRowsetTree.Redraw, with table boxes in place of node
		/// boxes.
		/// </summary>
		protected override void Redraw()
		{
			this.Visible = false; // prevents flashing, as we're changing the size of various controls and 
			              //   because of the reparenting, we have to make sure the Panel and all its children
			              //   have the right size and position BEFORE we make the panel visible again.

			if (RootItems.Count > 0)
			{
				PanelItemTable ptbl = RootItems[0] as PanelItemTable;
				int nMaxItemWidth = ptbl.SetAutoWidth();

				if (m_bAllSameWidth)
				{
					ptbl.SetWidth(nMaxItemWidth);
				}
				PlaceItems(10, 10, 5, 5, nMaxItemWidth);
			}

			Refresh();
			this.Visible = true;
		}

		/// <summary>
		/// Unlike the node panel, the root can be null here, when the root node has no table name.
		/// The panel is then redrawn with no root item.
		/// </summary>
		public void BuildPanel()
		{
			Clear();

			if (m_rstd != null && m_rstd.Nodes.Count > 0)
			{
				PanelItemTable ptblRoot = BuildHierarchy(null, m_rstd.Nodes[0]);

				if (ptblRoot != null)
				{
					AddRootItem(ptblRoot);
				}

				Redraw();
			}
		}

		public DalteRia.RowsetTreeDef RowsetTreeDef
		{
			get { return m_rstd; }
			set
			{
				if (m_rstd != value)
				{
					m_rstd = value;

					BuildPanel();
				}
			}
		}

		public DalteRia.DDAccess DDAccess
		{
			get { return m_oDDAccess; }
		}

		/// <summary>
		/// Clears the whole previous selection, then selects every item that Find returns for the
		/// node, not just the first. Each one is scrolled into view in turn. There is no same-item
		/// guard, so calling this again repeats the work.
		/// </summary>
		public void SelectAssociatedTables(DalteRia.RowsetTreeDefNode node)
		{
			// first clear the current displayed selection
			foreach (DisplayPanel.ISelectable item in m_itemSelectedList)
			{
				item.Selected = false;
			}
			m_itemSelectedList.Clear();

			// loop through the list of items
			List<DisplayPanel.IItem> lstItems = Find(node);
			foreach (DisplayPanel.IItem item in lstItems)
			{
				item.Selected = true;
				m_itemSelectedList.Add((DisplayPanel.ISelectable)item);

				// make sure the Item is visible to the user
				EnsureVisible(item);
			}
		}

		/// <summary>
		/// Returns the first sub-item text of the matched row, or null when no selected item is
		/// named strTableName or no row matches. Table names are compared case-sensitively, and the
		/// last selected item with that name wins. Every selected item is cast to ListView, so each
		/// one must be a ListView.
		/// </summary>
		public string SelectColumnInSelectedTables(string strTableName, string strColumnName, bool bLookInOtherName)
		{
			string strFoundColPhysName = null;
			DisplayPanel.IItem itemThatHoldTableItem = null;

			// we suspend ItemSelection to avoid flickering of the "PanelScrollingText" panel
			SuspendItemSelectionEvent();

			foreach (DisplayPanel.ISelectable itm in m_itemSelectedList)
			{
				DisplayPanel.IItem i = itm as DisplayPanel.IItem;
				if (i != null)
				{
					if (i.Name == strTableName)
					{
						itemThatHoldTableItem = i;
					}
					((ListView)i).SelectedItems.Clear();
				}
			}

			if (itemThatHoldTableItem != null)
			{
				// we search in all the columns of the Table
				if (bLookInOtherName)
				{
					foreach (ListViewItem li in ((ListView)itemThatHoldTableItem).Items)
					{
						// The match against the second column ignores case, and the first matching
						// row wins. For example, with "custno", a row whose second column shows
						// "CUSTNO" is selected and its first column's text is returned. Each row
						// must have at least two sub-items.
						if (string.Compare(li.SubItems[1].Text, strColumnName, true) == 0)
						{
							li.Selected = true;
							strFoundColPhysName = li.SubItems[0].Text;
							break;
						}
					}
				}
				else
				{
					// Items.Find matches the row key (the item Name) exactly, and only the first
					// hit is used.
					ListViewItem[] targetItem = ((ListView)itemThatHoldTableItem).Items.Find(strColumnName, true);

					if (targetItem.Length > 0)
					{
						targetItem[0].Selected = true;
						strFoundColPhysName = targetItem[0].SubItems[0].Text;
					}
				}
			}

			ResumeItemSelectionEvent();

			return strFoundColPhysName;
		}

		/// <summary>
		/// Finds the selected item named strTableName in the same way as
		/// SelectColumnInSelectedTables, then leaves every row of every selected item unselected.
		/// Events are suspended for the same reason as there.
		/// </summary>
		public void ClearSelectColumnInSelectedTables(string strTableName)
		{
			DisplayPanel.IItem itemThatHoldTableItem = null;

			// we suspend ItemSelection to avoid flickering of the "PanelScrollingText" panel
			SuspendItemSelectionEvent();

			foreach (DisplayPanel.ISelectable itm in m_itemSelectedList)
			{
				DisplayPanel.IItem i = itm as DisplayPanel.IItem;
				if (i != null)
				{
					if (i.Name == strTableName)
					{
						itemThatHoldTableItem = i;
					}
					((ListView)i).SelectedItems.Clear();
				}
			}

			if (itemThatHoldTableItem != null)
			{
				foreach (ListViewItem li in ((ListView)itemThatHoldTableItem).Items)
				{
					li.Selected = false;
				}
			}

			ResumeItemSelectionEvent();
		}
	}


	/// <summary>
	/// Builds the labelled entries for one field, grouped into a definition category and an options
	/// category. The labels are static and shared by all instances, and they are set by Init.
	/// </summary>
	public class FieldDetails : ItemProperties
	{
		static string m_strCatDefinition;
		static string m_strCatOptions;
		static string m_strFldDetailsNameName;
		static string m_strFldDetailsNameColumn;
		static string m_strFldDetailsNameType;
		static string m_strFldDetailsNameControlType;
		static string m_strFldDetailsNameDescription;
		static string m_strFldDetailsNamePropertyName;
		static string m_strFldDetailsNameSQLCmd;
		static string m_strFldDetailsNameSQLCmdForList;
		static string m_strFldDetailsNameSize;
		static string m_strFldDetailsNameValue;
		static string m_strFldDetailsNameMask;
		static string m_strFldOptNameInvisible;
		static string m_strFldOptNameNotSelectable;
		static string m_strFldOptNameFixDefAns;
		static string m_strFldOptNameNoEcho;
		static string m_strFldOptNameRequired;
		static string m_strFldOptNamePK;
		static string m_strFldOptNameNoDBUpd;
		static string m_strFldOptNameNotDBField;
		static string m_strFldOptNameSqlChoiceListOnce;
		static string m_strFldOptNameSqlChoiceListManyTime;
		static string m_strFldOptNameJoinAtValidation;
		static string m_strFldOptNameExecJoin;
		static string m_strFldOptNameValidJoin;
		static string m_strFldOptNameAutoUpdTimeStamp;
		static string m_strFldOptNameAutoInsTimeStamp;
		static string m_strFldOptNameDefValBySql;
		static string m_strFldOptNameWorkField;
		static string m_strFldOptNameUserFlag;
		static string m_strFldOptNameAutoIncrement;
		
		/// <summary>
		/// Every label is fetched with its own key and "Text". The nested classes are initialized
		/// here too, so a single call prepares all four types. m_bInit is set last, so if a lookup
		/// throws, the constructor keeps refusing to run. Calling Init again replaces the labels
		/// for instances built afterwards.
		/// </summary>
		internal static void Init(DalteRia.Toolkit.Window.ControlTextTranslator translator)
		{
			m_strCatDefinition = translator.GetItemText("CatDefinition", "Text");
			m_strCatOptions = translator.GetItemText("CatOptions", "Text");
			m_strFldDetailsNameName = translator.GetItemText("FldDetailsNameName", "Text");
			m_strFldDetailsNameColumn = translator.GetItemText("FldDetailsNameColumn", "Text");
			m_strFldDetailsNameType = translator.GetItemText("FldDetailsNameType", "Text");
			m_strFldDetailsNameControlType = translator.GetItemText("FldDetailsNameControlType", "Text");
			m_strFldDetailsNameDescription = translator.GetItemText("FldDetailsNameDescription", "Text");
			m_strFldDetailsNamePropertyName = translator.GetItemText("FldDetailsNamePropertyName", "Text");
			m_strFldDetailsNameSQLCmd = translator.GetItemText("FldDetailsNameSQLCmd", "Text");
			m_strFldDetailsNameSQLCmdForList = translator.GetItemText("FldDetailsNameSQLCmdForList", "Text");
			m_strFldDetailsNameSize = translator.GetItemText("FldDetailsNameSize", "Text");
			m_strFldDetailsNameValue = translator.GetItemText("FldDetailsNameValue", "Text");
			m_strFldDetailsNameMask = translator.GetItemText("FldDetailsNameMask", "Text");
			m_strFldOptNameInvisible = translator.GetItemText("FldOptNameInvisible", "Text");
			m_strFldOptNameNotSelectable = translator.GetItemText("FldOptNameNotSelectable", "Text");
			m_strFldOptNameFixDefAns = translator.GetItemText("FldOptNameFixDefAns", "Text");
			m_strFldOptNameNoEcho = translator.GetItemText("FldOptNameNoEcho", "Text");
			m_strFldOptNameRequired = translator.GetItemText("FldOptNameRequired", "Text");
			m_strFldOptNamePK = translator.GetItemText("FldOptNamePK", "Text");
			m_strFldOptNameNoDBUpd = translator.GetItemText("FldOptNameNoDBUpd", "Text");
			m_strFldOptNameNotDBField = translator.GetItemText("FldOptNameNotDBField", "Text");
			m_strFldOptNameSqlChoiceListOnce = translator.GetItemText("FldOptNameSqlChoiceListOnce", "Text");
			m_strFldOptNameSqlChoiceListManyTime = translator.GetItemText("FldOptNameSqlChoiceListManyTime", "Text");
			m_strFldOptNameJoinAtValidation = translator.GetItemText("FldOptNameJoinAtValidation", "Text");
			m_strFldOptNameExecJoin = translator.GetItemText("FldOptNameExecJoin", "Text");
			m_strFldOptNameValidJoin = translator.GetItemText("FldOptNameValidJoin", "Text");
			m_strFldOptNameAutoUpdTimeStamp = translator.GetItemText("FldOptNameAutoUpdTimeStamp", "Text");
			m_strFldOptNameAutoInsTimeStamp = translator.GetItemText("FldOptNameAutoInsTimeStamp", "Text");
			m_strFldOptNameDefValBySql = translator.GetItemText("FldOptNameDefValBySql", "Text");
			m_strFldOptNameWorkField = translator.GetItemText("FldOptNameWorkField", "Text");
			m_strFldOptNameUserFlag = translator.GetItemText("FldOptNameUserFlag", "Text");
      m_strFldOptNameAutoIncrement = translator.GetItemText("FldOptNameAutoIncrement", "Text");

			// initialize our private classes
			FieldDetails.FieldSize.Init(translator);
			FieldDetails.FieldValue.Init(translator);
			FieldDetails.FieldMask.Init(translator);

			m_bInit = true;
		}
		
		/// <summary>
		/// Set only by Init; the constructor checks it before using any label.
		/// </summary>
		static bool m_bInit = false;

		/// <summary>
		/// Every attribute is optional: a missing one leaves an empty string or 0. The ControlType
		/// and QuState values must parse as int, or they stay 0. For example, a ControlType of
		/// "abc" fails TryParse and the control type shown is 0.
		/// </summary>
		public FieldDetails(DalteRia.FieldDef fld) : base()
		{
			if (!m_bInit)
			{
				throw new Exception("Init not called");
			}

			// first, process the attributes
			DalteRia.Attributes attrs = fld.Attributes;

			string strProperty = string.Empty;
			int nTmp;

			DalteRia.Attribute attr = attrs["AlternateName"];
			if (attr != null)
				strProperty = attr.Value;

			DalteRia.CtlType ctlType = (DalteRia.CtlType)0;
			attr = attrs["ControlType"];
			if (attr != null)
			{
				if (int.TryParse(attr.Value, out nTmp))
					ctlType = (DalteRia.CtlType)nTmp;
			}

			string strChoiceListAtomName = string.Empty;
			attr = attrs["ChoiceListAtomName"];
			if (attr != null)
				strChoiceListAtomName = attr.Value;

			string strJoinAtomName = string.Empty;
			attr = attrs["JoinAtomName"];
			if (attr != null)
				strJoinAtomName = attr.Value;

			// Despite its name, oReadOnly holds the whole QuState bitmask, and each option entry
			// below tests one bit of it.
			DalteRia.FieldOptions oReadOnly = 0;

			attr = attrs["QuState"];
			if (attr != null)
			{
				if (int.TryParse(attr.Value, out nTmp))
					oReadOnly = (DalteRia.FieldOptions)nTmp;
			}

			Add(new CustomProperty(m_strFldDetailsNameName, string.Empty,
				m_strCatDefinition, fld.Name, true, true));

			Add(new CustomProperty(m_strFldDetailsNameColumn, string.Empty,
				m_strCatDefinition, fld.ColName, true, true));

			Add(new CustomProperty(m_strFldDetailsNameType, string.Empty,
				m_strCatDefinition, fld.Type, true, true));

			Add(new CustomProperty(m_strFldDetailsNameControlType, string.Empty,
				m_strCatDefinition, ctlType, true, true));

			Add(new CustomProperty(m_strFldDetailsNameDescription, string.Empty,
				m_strCatDefinition, fld.Desc1, true, true));

			// The AlternateName attribute is shown under the PropertyName label.
			Add(new CustomProperty(m_strFldDetailsNamePropertyName, string.Empty,
				m_strCatDefinition, strProperty, true, true));

			// The SQLCmd label shows JoinAtomName, and the SQLCmdForList label that follows shows
			// ChoiceListAtomName.
			Add(new CustomProperty(m_strFldDetailsNameSQLCmd, string.Empty,
				m_strCatDefinition, strJoinAtomName, true, true));

			Add(new CustomProperty(m_strFldDetailsNameSQLCmdForList, string.Empty,
				m_strCatDefinition, strChoiceListAtomName, true, true));

			// These three entries hold nested property objects instead of plain values, so size,
			// value range and masks each show their own sub-entries.
			Add(new CustomProperty(m_strFldDetailsNameSize, string.Empty,
				m_strCatDefinition, new FieldDetails.FieldSize(fld), true, true));

			Add(new CustomProperty(m_strFldDetailsNameValue, string.Empty,
				m_strCatDefinition, new FieldDetails.FieldValue(fld), true, true));

			Add(new CustomProperty(m_strFldDetailsNameMask, string.Empty,
				m_strCatDefinition, new FieldDetails.FieldMask(fld), true, true));

			// Each option entry is true exactly when its FieldOptions bit is set in QuState; with
			// no QuState attribute, every option reads false.
			Add(new CustomProperty(m_strFldOptNameInvisible, string.Empty,
				m_strCatOptions, ((oReadOnly & DalteRia.FieldOptions.QU_INVIS) != 0), true, true));

			Add(new CustomProperty(m_strFldOptNameNotSelectable, string.Empty,
				m_strCatOptions, ((oReadOnly & DalteRia.FieldOptions.QU_BYPASS) != 0), true, true));

			Add(new CustomProperty(m_strFldOptNameFixDefAns, string.Empty,
				m_strCatOptions, ((oReadOnly & DalteRia.FieldOptions.QU_NOCHNG) != 0), true, true));

			Add(new CustomProperty(m_strFldOptNameNoEcho, string.Empty,
				m_strCatOptions, ((oReadOnly & DalteRia.FieldOptions.QU_NOECHO) != 0), true, true));

			Add(new CustomProperty(m_strFldOptNameRequired, string.Empty,
				m_strCatOptions, ((oReadOnly & DalteRia.FieldOptions.QU_REQD) != 0), true, true));

			Add(new CustomProperty(m_strFldOptNamePK, string.Empty,
				m_strCatOptions, ((oReadOnly & DalteRia.FieldOptions.PK) != 0), true, true));

			Add(new CustomProperty(m_strFldOptNameNoDBUpd, string.Empty,
				m_strCatOptions, ((oReadOnly & DalteRia.FieldOptions.NODBUPD) != 0), true, true));

			Add(new CustomProperty(m_strFldOptNameNotDBField, string.Empty,
				m_strCatOptions, ((oReadOnly & DalteRia.FieldOptions.NOF) != 0), true, true));

			Add(new CustomProperty(m_strFldOptNameSqlChoiceListOnce, string.Empty,
				m_strCatOptions, ((oReadOnly & DalteRia.FieldOptions.QU_NEW_SQLLIST) != 0), true, true));

			Add(new CustomProperty(m_strFldOptNameSqlChoiceListManyTime, string.Empty,
				m_strCatOptions, ((oReadOnly & DalteRia.FieldOptions.QU_REDO_SQL) != 0), true, true));

			Add(new CustomProperty(m_strFldOptNameJoinAtValidation, string.Empty,
				m_strCatOptions, ((oReadOnly & DalteRia.FieldOptions.QU_NEW_VALIDATELIST) != 0), true, true));

			Add(new CustomProperty(m_strFldOptNameExecJoin, string.Empty,
				m_strCatOptions, ((oReadOnly & DalteRia.FieldOptions.EXEC_JOIN) != 0), true, true));

			Add(new CustomProperty(m_strFldOptNameValidJoin, string.Empty,
				m_strCatOptions, ((oReadOnly & DalteRia.FieldOptions.EXEC_VALID) != 0), true, true));

			Add(new CustomProperty(m_strFldOptNameAutoUpdTimeStamp, string.Empty,
				m_strCatOptions, ((oReadOnly & DalteRia.FieldOptions.UP_DATETIME) != 0), true, true));

			Add(new CustomProperty(m_strFldOptNameAutoInsTimeStamp, string.Empty,
				m_strCatOptions, ((oReadOnly & DalteRia.FieldOptions.CREAT_DATE) != 0), true, true));

			Add(new CustomProperty(m_strFldOptNameDefValBySql, string.Empty,
				m_strCatOptions, ((oReadOnly & DalteRia.FieldOptions.DEFAULTBYSQL) != 0), true, true));

			Add(new CustomProperty(m_strFldOptNameWorkField, string.Empty,
				m_strCatOptions, ((oReadOnly & DalteRia.FieldOptions.WORK) != 0), true, true));

			Add(new CustomProperty(m_strFldOptNameUserFlag, string.Empty,
				m_strCatOptions, ((oReadOnly & DalteRia.FieldOptions.UF) != 0), true, true));

			Add(new CustomProperty(m_strFldOptNameAutoIncrement, string.Empty,
				m_strCatOptions, ((oReadOnly & DalteRia.FieldOptions.FF_AUTO_INCR) != 0), true, true));
		}

		// private classes
		[TypeConverter(typeof(ExpandableNoNameObjectConverter))]
		[Editor(typeof(CustomCollectionEditor), typeof(UITypeEditor))]
		protected class FieldSize : ItemProperties
		{
			/// <summary>
			/// FieldSize label, set by FieldSize.Init; it stays null until Init runs, because this
			/// class does not check itself.
			/// </summary>
			static string m_strFldDetailsNameMinimun;
			static string m_strFldDetailsNameMaximum;
			static string m_strFldDetailsNamePrecision;

			internal static void Init(DalteRia.Toolkit.Window.ControlTextTranslator translator)
			{
				m_strFldDetailsNameMinimun = translator.GetItemText("FldDetailsNameMinimun", "Text");
				m_strFldDetailsNameMaximum = translator.GetItemText("FldDetailsNameMaximum", "Text");
				m_strFldDetailsNamePrecision = translator.GetItemText("FldDetailsNamePrecision", "Text");
			}

			/// <summary>
			/// Shows the field's MinSize, MaxSize and Precision exactly as FieldDef holds them,
			/// with no category.
			/// </summary>
			public FieldSize(DalteRia.FieldDef fld)
				: base()
			{
				Add(new CustomProperty(m_strFldDetailsNameMinimun, string.Empty,
					string.Empty, fld.MinSize, true, true));

				Add(new CustomProperty(m_strFldDetailsNameMaximum, string.Empty,
					string.Empty, fld.MaxSize, true, true));

				Add(new CustomProperty(m_strFldDetailsNamePrecision, string.Empty,
					string.Empty, fld.Precision, true, true));
			}
		}

		// private classes
		[TypeConverter(typeof(ExpandableNoNameObjectConverter))]
		[Editor(typeof(CustomCollectionEditor), typeof(UITypeEditor))]
		protected class FieldValue : ItemProperties
		{
			static string m_strFldDetailsNameMinimun;
			static string m_strFldDetailsNameMaximum;

			/// <summary>
			/// Uses the same two label keys as FieldSize, so both nested groups show the same
			/// minimum and maximum text.
			/// </summary>
			internal static void Init(DalteRia.Toolkit.Window.ControlTextTranslator translator)
			{
				m_strFldDetailsNameMinimun = translator.GetItemText("FldDetailsNameMinimun", "Text");
				m_strFldDetailsNameMaximum = translator.GetItemText("FldDetailsNameMaximum", "Text");
			}

			/// <summary>
			/// Reads MinValue and MaxValue from the attributes as raw strings with no parsing. A
			/// missing attribute shows as empty.
			/// </summary>
			public FieldValue(DalteRia.FieldDef fld)
				: base()
			{
				string strMaxValue = string.Empty;
				string strMinValue = string.Empty;

				DalteRia.Attributes attrs = fld.Attributes;

				DalteRia.Attribute attr = attrs["MaxValue"];
				if (attr != null)
					strMaxValue = attr.Value;

				attr = attrs["MinValue"];
				if (attr != null)
					strMinValue = attr.Value;

				Add(new CustomProperty(m_strFldDetailsNameMinimun, string.Empty,
					string.Empty, strMinValue, true, true));

				Add(new CustomProperty(m_strFldDetailsNameMaximum, string.Empty,
					string.Empty, strMaxValue, true, true));
			}
		}

		// private classes
		[TypeConverter(typeof(ExpandableNoNameObjectConverter))]
		[Editor(typeof(CustomCollectionEditor), typeof(UITypeEditor))]
		protected class FieldMask : ItemProperties
		{
			static string m_strFldDetailsNameRegExp;
			static string m_strFldDetailsNameDisplayMask;
			static string m_strFldDetailsNameCDNCmd;

			/// <summary>
			/// Called from FieldDetails.Init; FieldMask instances built before that would have null
			/// labels.
			/// </summary>
			internal static void Init(DalteRia.Toolkit.Window.ControlTextTranslator translator)
			{
				m_strFldDetailsNameRegExp = translator.GetItemText("FldDetailsNameRegExp", "Text");
				m_strFldDetailsNameDisplayMask = translator.GetItemText("FldDetailsNameDisplayMask", "Text");
				m_strFldDetailsNameCDNCmd = translator.GetItemText("FldDetailsNameCDNCmd", "Text");
			}

			/// <summary>
			/// The InputMask attribute is shown under the RegExp label, OutputMask under the
			/// display-mask label, and CDN under the CDN command label. Missing attributes show as
			/// empty.
			/// </summary>
			public FieldMask(DalteRia.FieldDef fld)
				: base()
			{
				string strOutputMask = string.Empty;
				string strInputMask = string.Empty;
				string strCDN = string.Empty;

				DalteRia.Attributes attrs = fld.Attributes;

				DalteRia.Attribute attr = attrs["OutputMask"];
				if (attr != null)
					strOutputMask = attr.Value;

				attr = attrs["InputMask"];
				if (attr != null)
					strInputMask = attr.Value;

				attr = attrs["CDN"];
				if (attr != null)
					strCDN = attr.Value;

				Add(new CustomProperty(m_strFldDetailsNameRegExp, string.Empty,
					string.Empty, strInputMask, true, true));

				Add(new CustomProperty(m_strFldDetailsNameDisplayMask, string.Empty,
					string.Empty, strOutputMask, true, true));

				Add(new CustomProperty(m_strFldDetailsNameCDNCmd, string.Empty,
					string.Empty, strCDN, true, true));
			}
		}
	}
}
