/*
 * Creates fields in a destination section from database columns the user picks. The source section
 * and the filter radio buttons choose a query that fills a virtual list of columns and, only when
 * its tab is opened, a checkbox tree that groups the same columns by table. Picks in either view
 * are copied to the other, and two flags stop each copy from echoing back. Changes to the
 * CREATEFIELD fields arrive through the application-wide FldChange handler, which is subscribed in
 * the constructor and removed in Dispose. The create button collects the picked names and reports
 * how many fields were made.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DalteRia;
using DalteRia.Toolkit;
using DalteRia.Toolkit.Window;
using DalteRia.Toolkit.Window.Ext;
using DalteRia.Framework.Window.Ext;
using sdProtec;
using sollazo.Internal;

namespace sollazo
{
	public class frmFieldGenerator : Form
	{
		private DalteRia.Application m_app;

		private frmBaseSBEditor m_repEditor;

		/// <summary>
		/// Kept so Dispose can remove this exact delegate from the application's FldChange event;
		/// otherwise the application would keep calling into a disposed form.
		/// </summary>
		private FldChangeEventHandler m_evFldChange;

		private Rowset m_rsForm;

		/// <summary>
		/// Backs the virtual list: the list item index equals the rowset row index, and the
		/// retrieval, search and selection handlers rely on this.
		/// </summary>
		private Rowset m_rsLvColumnList;

		/// <summary>
		/// Rows go into the tree in read order, and one table node is made per run of rows that
		/// share a TableName.
		/// </summary>
		private Rowset m_rsTvColumnList;

		/// <summary>
		/// True while list selection is being copied into tree checks; ReflectTVSelectionToListview
		/// returns early so the change does not come back to the list.
		/// </summary>
		private bool m_bManualNodeChecked;

		/// <summary>
		/// True while tree checks are being copied into list selection;
		/// ReflectLVSelectionToTreeview returns early so the resulting selection events do not come
		/// back to the tree.
		/// </summary>
		private bool m_bManualListviewItemSelected;

		private IContainer components;

		private DalteRiaField fldAPPSYSTNAME;

		private FldLinkLabel linklblAPPSYSTNAME;

		private FldLinkLabel linkLblSECTFULLPATHDEST;

		private FldLinkLabel linkLblSECTFULLPATHSRC;

		private DalteRiaField fldSECTFULLPATHDEST;

		private DalteRiaField fldSECTFULLPATHSRC;

		private FldLinkLabel linkLblCOLUMN_LIST;

		private DalteRiaInfo dalteRiaInfo;

		private SCUtil.TreeViewBugLess tvColumnList;

		private Button butClose;

		private Button butCreateFields;

		private ListView lvColumn;

		private ColumnHeader colName;

		private ColumnHeader colDesc;

		private ImageList imageListLV;

		private FldRadioButton fldColOrphan;

		private FldRadioButton fldAllCols;

		private TabControl tabControlFilterCol;

		private TabPage tabByColumn;

		private TabPage tabByTable;

		public frmFieldGenerator()
		{
			InitializeComponent();
		}

		public frmFieldGenerator(DalteRia.Application app, frmBaseSBEditor repEditor)
		{
			InitializeComponent();
			string appFilterValue;
			string sectionFilterValue;
			// The starting system and destination section come from the editor that opened this
			// form.
			SCUtil.GetSystemAndSectionUsingEditor(repEditor, out appFilterValue, out sectionFilterValue);
			m_app = app;
			m_repEditor = repEditor;
			m_bManualNodeChecked = false;
			m_bManualListviewItemSelected = false;
			m_rsForm = app.RowsetDefs["CREATEFIELD"].Rowsets.Create(RowsetType.Default);
			m_rsLvColumnList = app.RowsetDefs["LvCreateField"].Rowsets.Create();
			m_rsTvColumnList = app.RowsetDefs["TvCreateField"].Rowsets.Create();
			m_evFldChange = OnFldChange;
			m_app.FldChange += m_evFldChange;
			fldAPPSYSTNAME.FieldDef.Value = appFilterValue;
			fldSECTFULLPATHDEST.FieldDef.Value = sectionFilterValue;
			// The destination sections are read again for this system.
			fldSECTFULLPATHDEST.FieldDef.ReadChoiceList();
			fldColOrphan.Checked = true;
			// The source choices are filled from the destination section's ancestors, and the
			// source then starts equal to the destination.
			SCUtil.BuildAncestorSectionListv(fldSECTFULLPATHDEST.FieldDef.Value, fldSECTFULLPATHSRC.FieldDef.ChoiceList);
			fldSECTFULLPATHSRC.FieldDef.Value = fldSECTFULLPATHDEST.FieldDef.Value;
			ControlTextTranslator controlTextTranslator = new ControlTextTranslator(m_app, "txtfrmFieldGenerator");
			controlTextTranslator.TranslateControl(this);
			// Column headers are components, not controls, so their captions are fetched by name
			// after the form is translated.
			colName.Text = controlTextTranslator.GetItemText("colName", "Text");
			colDesc.Text = controlTextTranslator.GetItemText("colDesc", "Text");
			SCUtil.SetListviewDoubleBuffer(lvColumn);
		}

		protected override void Dispose(bool bDisposing)
		{
			if (bDisposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
				// The handler is removed before the rowsets are disposed, so a late field change
				// cannot reach a disposed rowset.
				if (m_evFldChange != null)
				{
					m_app.FldChange -= m_evFldChange;
					m_evFldChange = null;
				}
				if (m_rsForm != null)
				{
					m_rsForm.Dispose();
					m_rsForm = null;
				}
				if (m_rsLvColumnList != null)
				{
					m_rsLvColumnList.Dispose();
					m_rsLvColumnList = null;
				}
				if (m_rsTvColumnList != null)
				{
					m_rsTvColumnList.Dispose();
					m_rsTvColumnList = null;
				}
			}
			base.Dispose(bDisposing);
		}

		private void EnableCreateField()
		{
			// Only list selection counts here; tree checks enable the button once
			// ReflectTVSelectionToListview has copied them into the list selection.
			butCreateFields.Enabled = (!fldAPPSYSTNAME.FieldDef.IsNull && !fldSECTFULLPATHSRC.FieldDef.IsNull && !fldSECTFULLPATHDEST.FieldDef.IsNull && lvColumn.SelectedIndices.Count != 0);
		}

		/// <summary>
		/// Events from other rowsets are ignored. A change to the source section or to the filter
		/// rereads the columns, and any CREATEFIELD change rechecks the button.
		/// </summary>
		private void OnFldChange(object sender, FieldGenEventArgs e)
		{
			if (e.FieldDef.RowsetDef.Name != "CREATEFIELD")
			{
				return;
			}
			string name = e.FieldDef.Name;
			if (name != null && (name == "SECTFULLPATHSRC" || name == "ORPHAN_COL_TYPE"))
			{
				BuildColumnListv();
			}
			EnableCreateField();
		}

		/// <summary>
		/// Builds a comma-separated list of upper-cased names: selected list rows first, then
		/// checked columns under checked tables, skipping names already added. For example, list
		/// picks "Id" and "Name" plus tree checks Name and Code under one table give
		/// "ID,NAME,CODE". The trailing comma is cut off, and nothing picked gives an empty string.
		/// </summary>
		private string GetColumnList()
		{
			Field field = m_rsLvColumnList.Fields["ColNameCase"];
			List<string> list = new List<string>(lvColumn.SelectedIndices.Count * 2);
			string text = string.Empty;
			foreach (int selectedIndex in lvColumn.SelectedIndices)
			{
				string text2 = field.GetValue(selectedIndex, useDefaultOnNull: true).ToUpper();
				text += text2;
				text += ",";
				list.Add(text2);
			}
			foreach (TreeNode node in tvColumnList.Nodes)
			{
				if (!node.Checked)
				{
					continue;
				}
				foreach (TreeNode node2 in node.Nodes)
				{
					string text3 = node2.Text.ToUpper();
					if (node2.Checked && !list.Contains(text3))
					{
						text += text3;
						text += ",";
						list.Add(text3);
					}
				}
			}
			if (text != string.Empty)
			{
				text = text.Remove(text.Length - 1);
			}
			return text;
		}

		/// <summary>
		/// Asks the security object for the destination section's compatibility level, creates the
		/// fields, then builds one message. It starts with a none, single or multiple success text
		/// that takes the count, and adds at most one note. Skipped columns take precedence over
		/// warnings, and a comma in the returned list picks the plural text.
		/// </summary>
		private void OnCreateClick(object sender, EventArgs e)
		{
			string columnList = GetColumnList();
			using (RepField rf = BaseRepField.Create(m_app))
			{
				Security security = (((frmEditor)m_repEditor).MainForm as frmMain).Security;
				CompatibilityLevelE sectionCompatbility = security.GetSectionCompatbility(fldAPPSYSTNAME.FieldDef.Value, fldSECTFULLPATHDEST.FieldDef.Value);
				int count = rf.CreateFieldFromColsID(fldAPPSYSTNAME.FieldDef.Value, fldSECTFULLPATHDEST.FieldDef.Value, columnList, sectionCompatbility, out string skippedColsList, out string warningColsList);
				string text;
				if (count == 0)
				{
					text = m_app.GetAtomText("CREATE_SUCCESS_NONE", AtomType.Message);
				}
				else
				{
					text = m_app.GetAtomText((count > 1) ? "CREATE_SUCCESS_MULTIPLE" : "CREATE_SUCCESS_SINGLE", AtomType.Message);
					text = string.Format(text, count);
				}
				if (skippedColsList != string.Empty)
				{
					text += string.Format(m_app.GetAtomText(skippedColsList.Contains(",") ? "CREATE_SKIPPED_MULTIPLE" : "CREATE_SKIPPED_SINGLE", AtomType.Message), skippedColsList);
				}
				else if (warningColsList != string.Empty)
				{
					text += string.Format(m_app.GetAtomText(warningColsList.Contains(",") ? "CREATE_WARNING_MULTIPLE" : "CREATE_WARNING_SINGLE", AtomType.Message), warningColsList);
				}
				MessageBox.Show(text, m_app.GetAtomText("txtPrgTitle", AtomType.Message));
				// The list is reread after a creation only under the filter checked at startup.
				if (count > 0 && fldColOrphan.Checked)
				{
					BuildColumnListv();
				}
			}
		}

		private void OnLinkSystemClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			frmSingleRepEditor.ShowSystemDialog(this, m_repEditor, fldAPPSYSTNAME.FieldDef.Value);
		}

		private void OnLinkDestSectionClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			frmSingleRepEditor.ShowSectionDialog(this, m_repEditor, fldAPPSYSTNAME.FieldDef.Value, fldSECTFULLPATHDEST.FieldDef.Value);
		}

		private void OnLinkSrcSectionClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			frmSingleRepEditor.ShowSectionDialog(this, m_repEditor, fldAPPSYSTNAME.FieldDef.Value, fldSECTFULLPATHSRC.FieldDef.Value);
		}

		private void OnLinkColListClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// The list is reread after the dialog closes, and this clears the current selection.
			frmSingleRepEditor.ShowColumnDialog(this, m_repEditor, fldAPPSYSTNAME.FieldDef.Value, fldSECTFULLPATHSRC.FieldDef.Value, "");
			BuildColumnListv();
		}

		/// <summary>
		/// The query atom name is built from the target view and the filter: list with the startup
		/// filter gives "GetLvOrphanColumns", tree with the other filter gives "GetTvAllColumns".
		/// </summary>
		private void ReadColumnList(bool bReadLV)
		{
			Rowset rowset;
			string atomText;
			string arg;
			if (bReadLV)
			{
				rowset = m_rsLvColumnList;
				arg = "Lv";
			}
			else
			{
				rowset = m_rsTvColumnList;
				arg = "Tv";
			}
			if (fldColOrphan.Checked)
			{
				atomText = m_app.GetAtomText($"Get{arg}OrphanColumns", AtomType.SQLCOMMAND);
			}
			else
			{
				atomText = m_app.GetAtomText($"Get{arg}AllColumns", AtomType.SQLCOMMAND);
			}
			rowset.ReadFromDb(m_app.DataConnection, atomText, SqlOptimization.FirstRow, false, false);
		}

		/// <summary>
		/// Setting Tag marks the tree as built, so the tab handler does not rebuild it. Node Name
		/// is set to its text so that Nodes.Find can locate columns. Rows T1/a, T1/b, T2/a give two
		/// table nodes. After filling, the current list selection is applied to the tree's checks.
		/// </summary>
		private void BuildTreeViewColumnList()
		{
			tvColumnList.BeginUpdate();
			tvColumnList.Tag = true;
			ReadColumnList(bReadLV: false);
			try
			{
				tvColumnList.Nodes.Clear();
				Field field = m_rsTvColumnList.Fields["TableName"];
				Field field2 = m_rsTvColumnList.Fields["ColNameCase"];
				TreeNode treeNode = null;
				for (int i = 0; i < m_rsTvColumnList.LineCount; i++)
				{
					string value = field.GetValue(i, useDefaultOnNull: true);
					if (treeNode == null || treeNode.Text != value)
					{
						treeNode = new TreeNode(value);
						treeNode.Name = value;
						tvColumnList.Nodes.Add(treeNode);
					}
					string value2 = field2.GetValue(i, useDefaultOnNull: true);
					TreeNode treeNode2 = treeNode.Nodes.Add(value2);
					treeNode2.Name = value2;
					treeNode2.ImageIndex = 0;
					treeNode2.SelectedImageIndex = 0;
				}
				if (tvColumnList.Nodes.Count != 0)
				{
					tvColumnList.Nodes[0].EnsureVisible();
				}
				field2 = m_rsLvColumnList.Fields["ColNameCase"];
				foreach (int selectedIndex in lvColumn.SelectedIndices)
				{
					ReflectLVSelectionToTreeview(field2.GetValue(selectedIndex, useDefaultOnNull: true), bSelected: true);
				}
			}
			finally
			{
				tvColumnList.EndUpdate();
			}
		}

		/// <summary>
		/// Setting the size to 0 first stops the list from asking for rows while the rowset is
		/// reread. Old selected indices are cleared because they point at the previous rows. With
		/// no source section the list stays empty.
		/// </summary>
		private void BuildColumnListv()
		{
			lvColumn.VirtualListSize = 0;
			if (!fldSECTFULLPATHSRC.FieldDef.IsNull)
			{
				lvColumn.SelectedIndices.Clear();
				ReadColumnList(bReadLV: true);
				lvColumn.VirtualListSize = m_rsLvColumnList.LineCount;
				// A width of -2 sizes each column to fit both the header and its contents (an empty
				// list keeps its widths: Mono measures a virtual list's items by enumerating them).
				if (lvColumn.VirtualListSize > 0)
				{
					colName.Width = -2;
					colDesc.Width = -2;
				}
				// The tree is rebuilt only while its tab is shown; otherwise it is emptied and its
				// Tag cleared, so the tab handler builds it on first view.
				if (tabControlFilterCol.SelectedTab == tabByTable)
				{
					BuildTreeViewColumnList();
				}
				else
				{
					tvColumnList.Tag = null;
					tvColumnList.Nodes.Clear();
				}
			}
		}

		/// <summary>
		/// Each row is built on demand from the rowset row at the requested index.
		/// </summary>
		private void lvColumn_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
		{
			ListViewItem listViewItem = new ListViewItem(m_rsLvColumnList.Fields["COLNAMECASE"].GetValue(e.ItemIndex, useDefaultOnNull: true));
			listViewItem.SubItems.Add(m_rsLvColumnList.Fields["COLFULLNAME"].GetValue(e.ItemIndex, useDefaultOnNull: true));
			listViewItem.ImageIndex = 0;
			listViewItem.Checked = false;
			e.Item = listViewItem;
		}

		/// <summary>
		/// Goes on only when FindValue returns 0 for a case-sensitive match on ColNameCase, then
		/// uses the rowset's CurrentLine as the list index.
		/// </summary>
		private void ReflectTVSelectionToListview(string strColName, bool bSelected)
		{
			if (m_bManualNodeChecked || m_rsLvColumnList.FindValue(0, false, caseSense: true, "ColNameCase", strColName) != 0)
			{
				return;
			}
			int currentLine = m_rsLvColumnList.CurrentLine;
			try
			{
				m_bManualListviewItemSelected = true;
				if (bSelected)
				{
					lvColumn.SelectedIndices.Add(currentLine);
				}
				else
				{
					lvColumn.SelectedIndices.Remove(currentLine);
				}
			}
			finally
			{
				m_bManualListviewItemSelected = false;
			}
		}

		/// <summary>
		/// Find searches every level by node Name. Table nodes that share the column's name are
		/// skipped, and each matched column's table is rechecked.
		/// </summary>
		private void ReflectLVSelectionToTreeview(string strColName, bool bSelected)
		{
			if (m_bManualListviewItemSelected)
			{
				return;
			}
			TreeNode[] array = tvColumnList.Nodes.Find(strColName, searchAllChildren: true);
			m_bManualNodeChecked = true;
			try
			{
				TreeNode[] array2 = array;
				foreach (TreeNode nodeChild in array2)
				{
					if (nodeChild.Parent == null)
					{
						continue;
					}
					nodeChild.Checked = bSelected;
					CheckedFatherNode(nodeChild);
				}
			}
			finally
			{
				m_bManualNodeChecked = false;
			}
		}

		private void lvColumn_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
		{
			EnableCreateField();
			ReflectLVSelectionToTreeview(e.Item.Text, e.IsSelected);
		}

		/// <summary>
		/// In virtual mode a range selection raises this event, not one event per item, so each row
		/// in the range is copied to the tree.
		/// </summary>
		private void lvColumn_VirtualItemsSelectionRangeChanged(object sender, ListViewVirtualItemsSelectionRangeChangedEventArgs e)
		{
			Field field = m_rsLvColumnList.Fields["ColNameCase"];
			for (int i = e.StartIndex; i <= e.EndIndex; i++)
			{
				ReflectLVSelectionToTreeview(field.GetValue(i, useDefaultOnNull: true), e.IsSelected);
			}
		}

		/// <summary>
		/// A table is checked when any of its columns is checked, so GetColumnList still looks into
		/// it: children a on and b off leave the parent on. Callers pass only nodes that have a
		/// parent.
		/// </summary>
		private void CheckedFatherNode(TreeNode nodeChild)
		{
			if (nodeChild == null)
			{
				return;
			}
			bool flag = false;
			TreeNode parent = nodeChild.Parent;
			foreach (TreeNode node in parent.Nodes)
			{
				flag |= node.Checked;
			}
			parent.Checked = flag;
		}

		private void SelectIdenticalNode(TreeNode nodeSrc)
		{
			bool @checked = nodeSrc.Checked;
			// Find matches on Name, which is set to the column text, so the same column under
			// several tables is kept in step; a table node of that name is skipped.
			TreeNode[] array = tvColumnList.Nodes.Find(nodeSrc.Text, searchAllChildren: true);
			foreach (TreeNode treeNode in array)
			{
				if (treeNode != nodeSrc && treeNode.Parent != null)
				{
					treeNode.Checked = @checked;
					CheckedFatherNode(treeNode);
				}
			}
		}

		/// <summary>
		/// Checks set in code arrive with Action Unknown and are ignored, which stops the cascade
		/// below from calling itself again. Checking a table node sets every column under it;
		/// checking a column rechecks its table. In both cases the change is copied to same-named
		/// columns under other tables and to the list.
		/// </summary>
		private void tvColumnList_AfterCheck(object sender, TreeViewEventArgs e)
		{
			if (e.Action == TreeViewAction.Unknown)
			{
				return;
			}
			bool @checked = e.Node.Checked;
			if (e.Node.Parent == null)
			{
				TreeNode node = e.Node;
				foreach (TreeNode node2 in node.Nodes)
				{
					node2.Checked = @checked;
					SelectIdenticalNode(node2);
					ReflectTVSelectionToListview(node2.Text, @checked);
				}
			}
			else
			{
				CheckedFatherNode(e.Node);
				ReflectTVSelectionToListview(e.Node.Text, @checked);
				SelectIdenticalNode(e.Node);
			}
			EnableCreateField();
		}

		/// <summary>
		/// The tree is built on first view after each reread, and focus moves to the control of the
		/// tab being opened.
		/// </summary>
		private void tabControlFilterCol_Selecting(object sender, TabControlCancelEventArgs e)
		{
			if (e.TabPage == tabByTable)
			{
				if (tvColumnList.Tag == null)
				{
					BuildTreeViewColumnList();
				}
				tvColumnList.Select();
			}
			else
			{
				lvColumn.Select();
			}
		}

		/// <summary>
		/// Searches from StartIndex and then wraps to row 0; when neither search returns a row
		/// (-1), Index is left unset and the list reports no match.
		/// </summary>
		private void lvColumn_SearchForVirtualItem(object sender, SearchForVirtualItemEventArgs e)
		{
			if (e.IsTextSearch && e.StartIndex < m_rsLvColumnList.LineCount)
			{
				int num = SCUtil.RowsetFindFirstOccurence(m_rsLvColumnList.Fields["ColNameCase"], e.StartIndex, e.Text);
				if (num == -1)
				{
					num = SCUtil.RowsetFindFirstOccurence(m_rsLvColumnList.Fields["ColNameCase"], 0, e.Text);
				}
				if (num != -1)
				{
					e.Index = num;
				}
			}
		}

		/// <summary>
		/// Lays out the form. Both radio buttons are bound to ORPHAN_COL_TYPE, as choices 0 and 1.
		/// Enter activates the create button and Escape the close button.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmFieldGenerator));
			fldAPPSYSTNAME = new DalteRiaField();
			linklblAPPSYSTNAME = new FldLinkLabel();
			linkLblSECTFULLPATHDEST = new FldLinkLabel();
			linkLblSECTFULLPATHSRC = new FldLinkLabel();
			fldSECTFULLPATHDEST = new DalteRiaField();
			fldSECTFULLPATHSRC = new DalteRiaField();
			butCreateFields = new System.Windows.Forms.Button();
			butClose = new System.Windows.Forms.Button();
			linkLblCOLUMN_LIST = new FldLinkLabel();
			dalteRiaInfo = new DalteRiaInfo(components);
			tabControlFilterCol = new System.Windows.Forms.TabControl();
			tabByColumn = new System.Windows.Forms.TabPage();
			lvColumn = new System.Windows.Forms.ListView();
			colName = new System.Windows.Forms.ColumnHeader();
			colDesc = new System.Windows.Forms.ColumnHeader();
			imageListLV = new System.Windows.Forms.ImageList(components);
			tabByTable = new System.Windows.Forms.TabPage();
			tvColumnList = new SCUtil.TreeViewBugLess();
			fldColOrphan = new DalteRia.Toolkit.Window.FldRadioButton();
			fldAllCols = new DalteRia.Toolkit.Window.FldRadioButton();
			tabControlFilterCol.SuspendLayout();
			tabByColumn.SuspendLayout();
			tabByTable.SuspendLayout();
			SuspendLayout();
			fldAPPSYSTNAME.BackColor = System.Drawing.SystemColors.Window;
			fldAPPSYSTNAME.ControlType = CtlType.IndependentComboBox;
			fldAPPSYSTNAME.DropDownWidth = 200;
			fldAPPSYSTNAME.FieldName = "APPSYSTNAME";
			fldAPPSYSTNAME.Location = new System.Drawing.Point(124, 16);
			fldAPPSYSTNAME.Name = "fldAPPSYSTNAME";
			fldAPPSYSTNAME.RowsetName = "CREATEFIELD";
			fldAPPSYSTNAME.Size = new System.Drawing.Size(200, 22);
			fldAPPSYSTNAME.TabIndex = 81;
			fldAPPSYSTNAME.TabStop = false;
			linklblAPPSYSTNAME.BindVisible = true;
			linklblAPPSYSTNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("CREATEFIELD", "APPSYSTNAME");
			linklblAPPSYSTNAME.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			linklblAPPSYSTNAME.Location = new System.Drawing.Point(12, 16);
			linklblAPPSYSTNAME.Name = "linklblAPPSYSTNAME";
			linklblAPPSYSTNAME.RequiredMode = DalteRia.Toolkit.Window.FldLabel.RequiredModeE.NotRequired;
			linklblAPPSYSTNAME.Size = new System.Drawing.Size(104, 16);
			linklblAPPSYSTNAME.TabIndex = 82;
			linklblAPPSYSTNAME.TabStop = true;
			linklblAPPSYSTNAME.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(OnLinkSystemClicked);
			linkLblSECTFULLPATHDEST.BindVisible = true;
			linkLblSECTFULLPATHDEST.FieldFullName = new DalteRia.Toolkit.FldFullName("CREATEFIELD", "SECTFULLPATHDEST");
			linkLblSECTFULLPATHDEST.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			linkLblSECTFULLPATHDEST.Location = new System.Drawing.Point(12, 45);
			linkLblSECTFULLPATHDEST.Name = "linkLblSECTFULLPATHDEST";
			linkLblSECTFULLPATHDEST.RequiredMode = DalteRia.Toolkit.Window.FldLabel.RequiredModeE.NotRequired;
			linkLblSECTFULLPATHDEST.Size = new System.Drawing.Size(104, 16);
			linkLblSECTFULLPATHDEST.TabIndex = 83;
			linkLblSECTFULLPATHDEST.TabStop = true;
			linkLblSECTFULLPATHDEST.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(OnLinkDestSectionClicked);
			linkLblSECTFULLPATHSRC.BindVisible = true;
			linkLblSECTFULLPATHSRC.FieldFullName = new DalteRia.Toolkit.FldFullName("CREATEFIELD", "SECTFULLPATHSRC");
			linkLblSECTFULLPATHSRC.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			linkLblSECTFULLPATHSRC.Location = new System.Drawing.Point(12, 74);
			linkLblSECTFULLPATHSRC.Name = "linkLblSECTFULLPATHSRC";
			linkLblSECTFULLPATHSRC.RequiredMode = DalteRia.Toolkit.Window.FldLabel.RequiredModeE.NotRequired;
			linkLblSECTFULLPATHSRC.Size = new System.Drawing.Size(104, 16);
			linkLblSECTFULLPATHSRC.TabIndex = 84;
			linkLblSECTFULLPATHSRC.TabStop = true;
			linkLblSECTFULLPATHSRC.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(OnLinkSrcSectionClicked);
			fldSECTFULLPATHDEST.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			fldSECTFULLPATHDEST.BackColor = System.Drawing.SystemColors.Window;
			fldSECTFULLPATHDEST.ControlType = CtlType.IndependentComboBox;
			fldSECTFULLPATHDEST.DropDownWidth = 500;
			fldSECTFULLPATHDEST.FieldName = "SECTFULLPATHDEST";
			fldSECTFULLPATHDEST.Location = new System.Drawing.Point(124, 45);
			fldSECTFULLPATHDEST.Name = "fldSECTFULLPATHDEST";
			fldSECTFULLPATHDEST.RowsetName = "CREATEFIELD";
			fldSECTFULLPATHDEST.Size = new System.Drawing.Size(500, 22);
			fldSECTFULLPATHDEST.TabIndex = 85;
			fldSECTFULLPATHDEST.TabStop = false;
			fldSECTFULLPATHSRC.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			fldSECTFULLPATHSRC.BackColor = System.Drawing.SystemColors.Window;
			fldSECTFULLPATHSRC.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			fldSECTFULLPATHSRC.ControlType = CtlType.edMultiSelectListBox;
			fldSECTFULLPATHSRC.DropDownWidth = 500;
			fldSECTFULLPATHSRC.FieldName = "SECTFULLPATHSRC";
			fldSECTFULLPATHSRC.Location = new System.Drawing.Point(124, 74);
			fldSECTFULLPATHSRC.Name = "fldSECTFULLPATHSRC";
			fldSECTFULLPATHSRC.RowsetName = "CREATEFIELD";
			fldSECTFULLPATHSRC.Size = new System.Drawing.Size(500, 22);
			fldSECTFULLPATHSRC.TabIndex = 86;
			butCreateFields.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			butCreateFields.Enabled = false;
			butCreateFields.Location = new System.Drawing.Point(649, 16);
			butCreateFields.Name = "butCreateFields";
			butCreateFields.Size = new System.Drawing.Size(92, 24);
			butCreateFields.TabIndex = 2;
			butCreateFields.Text = "Create Fields";
			butCreateFields.Click += new System.EventHandler(OnCreateClick);
			butClose.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			butClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			butClose.Location = new System.Drawing.Point(649, 48);
			butClose.Name = "butClose";
			butClose.Size = new System.Drawing.Size(92, 24);
			butClose.TabIndex = 3;
			butClose.Text = "Close";
			linkLblCOLUMN_LIST.BindVisible = true;
			linkLblCOLUMN_LIST.FieldFullName = new DalteRia.Toolkit.FldFullName("CREATEFIELD", "COLUMN_LIST");
			linkLblCOLUMN_LIST.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			linkLblCOLUMN_LIST.Location = new System.Drawing.Point(12, 128);
			linkLblCOLUMN_LIST.Name = "linkLblCOLUMN_LIST";
			linkLblCOLUMN_LIST.RequiredMode = DalteRia.Toolkit.Window.FldLabel.RequiredModeE.NotRequired;
			linkLblCOLUMN_LIST.Size = new System.Drawing.Size(104, 16);
			linkLblCOLUMN_LIST.TabIndex = 92;
			linkLblCOLUMN_LIST.TabStop = true;
			linkLblCOLUMN_LIST.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(OnLinkColListClicked);
			tabControlFilterCol.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			tabControlFilterCol.Controls.Add(tabByColumn);
			tabControlFilterCol.Controls.Add(tabByTable);
			tabControlFilterCol.Location = new System.Drawing.Point(124, 128);
			tabControlFilterCol.Name = "tabControlFilterCol";
			tabControlFilterCol.SelectedIndex = 0;
			tabControlFilterCol.Size = new System.Drawing.Size(624, 383);
			tabControlFilterCol.TabIndex = 93;
			tabControlFilterCol.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(tabControlFilterCol_Selecting);
			tabByColumn.Controls.Add(lvColumn);
			tabByColumn.Location = new System.Drawing.Point(4, 22);
			tabByColumn.Name = "tabByColumn";
			tabByColumn.Padding = new System.Windows.Forms.Padding(3);
			tabByColumn.Size = new System.Drawing.Size(616, 357);
			tabByColumn.TabIndex = 0;
			tabByColumn.Text = " By Column";
			tabByColumn.UseVisualStyleBackColor = true;
			lvColumn.Activation = System.Windows.Forms.ItemActivation.OneClick;
			lvColumn.Columns.AddRange(new System.Windows.Forms.ColumnHeader[2] { colName, colDesc });
			lvColumn.Dock = System.Windows.Forms.DockStyle.Fill;
			lvColumn.FullRowSelect = true;
			lvColumn.HideSelection = false;
			lvColumn.Location = new System.Drawing.Point(3, 3);
			lvColumn.Name = "lvColumn";
			lvColumn.Size = new System.Drawing.Size(610, 351);
			lvColumn.SmallImageList = imageListLV;
			lvColumn.TabIndex = 94;
			lvColumn.UseCompatibleStateImageBehavior = false;
			lvColumn.View = System.Windows.Forms.View.Details;
			lvColumn.VirtualMode = true;
			lvColumn.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(lvColumn_ItemSelectionChanged);
			lvColumn.RetrieveVirtualItem += new System.Windows.Forms.RetrieveVirtualItemEventHandler(lvColumn_RetrieveVirtualItem);
			lvColumn.SearchForVirtualItem += new System.Windows.Forms.SearchForVirtualItemEventHandler(lvColumn_SearchForVirtualItem);
			lvColumn.VirtualItemsSelectionRangeChanged += new System.Windows.Forms.ListViewVirtualItemsSelectionRangeChangedEventHandler(lvColumn_VirtualItemsSelectionRangeChanged);
			colName.Text = "Column";
			colName.Width = 47;
			colDesc.Text = "Description";
			colDesc.Width = 559;
			imageListLV.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("imageListLV.ImageStream");
			imageListLV.TransparentColor = System.Drawing.Color.Transparent;
			imageListLV.Images.SetKeyName(0, "table_selection_column.png");
			imageListLV.Images.SetKeyName(1, "table_selection_all.png");
			tabByTable.Controls.Add(tvColumnList);
			tabByTable.Location = new System.Drawing.Point(4, 22);
			tabByTable.Name = "tabByTable";
			tabByTable.Padding = new System.Windows.Forms.Padding(3);
			tabByTable.Size = new System.Drawing.Size(616, 357);
			tabByTable.TabIndex = 1;
			tabByTable.Text = "By Table";
			tabByTable.UseVisualStyleBackColor = true;
			tvColumnList.CheckBoxes = true;
			tvColumnList.Dock = System.Windows.Forms.DockStyle.Fill;
			tvColumnList.ImageIndex = 1;
			tvColumnList.ImageList = imageListLV;
			tvColumnList.Location = new System.Drawing.Point(3, 3);
			tvColumnList.Name = "tvColumnList";
			tvColumnList.SelectedImageIndex = 1;
			tvColumnList.Size = new System.Drawing.Size(610, 351);
			tvColumnList.TabIndex = 0;
			tvColumnList.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(tvColumnList_AfterCheck);
			fldColOrphan.AutoSize = true;
			fldColOrphan.BindEnabled = true;
			fldColOrphan.BindVisible = true;
			fldColOrphan.ChoiceIndex = 0;
			fldColOrphan.FieldFullName = new DalteRia.Toolkit.FldFullName("CREATEFIELD", "ORPHAN_COL_TYPE");
			fldColOrphan.Location = new System.Drawing.Point(124, 102);
			fldColOrphan.Name = "fldColOrphan";
			fldColOrphan.Size = new System.Drawing.Size(129, 17);
			fldColOrphan.TabIndex = 94;
			fldColOrphan.TabStop = true;
			fldColOrphan.Text = "Colonnes sans champ";
			fldColOrphan.UseVisualStyleBackColor = true;
			fldAllCols.AutoSize = true;
			fldAllCols.BindEnabled = true;
			fldAllCols.BindVisible = true;
			fldAllCols.ChoiceIndex = 1;
			fldAllCols.FieldFullName = new DalteRia.Toolkit.FldFullName("CREATEFIELD", "ORPHAN_COL_TYPE");
			fldAllCols.Location = new System.Drawing.Point(259, 102);
			fldAllCols.Name = "fldAllCols";
			fldAllCols.Size = new System.Drawing.Size(120, 17);
			fldAllCols.TabIndex = 95;
			fldAllCols.TabStop = true;
			fldAllCols.Text = "Toutes les colonnes";
			fldAllCols.UseVisualStyleBackColor = true;
			base.AcceptButton = butCreateFields;
			base.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			base.CancelButton = butClose;
			base.ClientSize = new System.Drawing.Size(762, 521);
			base.Controls.Add(fldAllCols);
			base.Controls.Add(tabControlFilterCol);
			base.Controls.Add(linkLblCOLUMN_LIST);
			base.Controls.Add(butClose);
			base.Controls.Add(butCreateFields);
			base.Controls.Add(fldSECTFULLPATHSRC);
			base.Controls.Add(fldSECTFULLPATHDEST);
			base.Controls.Add(fldAPPSYSTNAME);
			base.Controls.Add(linkLblSECTFULLPATHSRC);
			base.Controls.Add(linkLblSECTFULLPATHDEST);
			base.Controls.Add(linklblAPPSYSTNAME);
			base.Controls.Add(fldColOrphan);
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.MinimumSize = new System.Drawing.Size(600, 400);
			base.Name = "frmFieldGenerator";
			base.ShowIcon = false;
			base.ShowInTaskbar = false;
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			Text = "frmFieldGenerator";
			tabControlFilterCol.ResumeLayout(false);
			tabByColumn.ResumeLayout(false);
			tabByTable.ResumeLayout(false);
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
