using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using DalteRia.Wizard.Generator.Info;
using DalteRia.Wizard.UI.Preview;

namespace DalteRia.Wizard.UI.Steps
{
	/// <summary>
	/// Editor layout step: for each node of the chosen rowset tree, where its rowset is shown and
	/// how (InfoEditor), with a preview of the selected node.
	/// </summary>
	public partial class StepEditorThickUIOptions : StepBase
	{
		/// <summary> The editor layout, shared through the context. </summary>
		private InfoEditor m_editorInfo;
		private NodePreviewControl m_preview;
		/// <summary> True while the option controls are filled from a node. </summary>
		private bool m_bFilling;

		/// <summary> Initializes a new instance of the DalteRia.Wizard.UI.Steps.StepEditorThickUIOptions class. </summary>
		public StepEditorThickUIOptions() : base("StepEditorThickUIOptionsConfig")
		{
			InitializeComponent();
			m_preview = new NodePreviewControl();
			this.wndPreviewHost.Child = m_preview;
			this.cboInclusion.ItemsSource = Enum.GetValues(typeof(InfoNodeThick.NodeInclusion));
			this.cboRepresentation.ItemsSource = Enum.GetValues(typeof(InfoNodeThick.FormRepresentation));
			this.cboTabInclusion.ItemsSource = Enum.GetValues(typeof(InfoNodeThick.FormTabInclusion));
		}

		/// <summary> The step shows only when predIsVisible says so. </summary>
		public StepEditorThickUIOptions(Predicate<StepBase> predIsVisible) : this()
		{
			IsVisiblePredicate = predIsVisible;
		}

		public override string Header
		{
			get { return Translations.ThickUIOptions_Header; }
		}

		public override string Description
		{
			get { return Translations.ThickUIOptions_Description; }
		}

		public override string[] DefaultTranslation
		{
			get { return Translations.ThickUIOptions_Controls.Replace("\r\n", "\n").Split('\n'); }
		}

		public override bool ValidatePrerequesite(out string strError)
		{
			return StepNodeTree.ValidatePrerequesite(m_wizUIEngine, out strError);
		}

		/// <summary> The node tree follows the chosen rowset tree: it is built again when the tree changed. </summary>
		public override void ShowStep(bool bFoward)
		{
			base.ShowStep(bFoward);
			RowsetTreeDef rowsetTreeDef = StepNodeTree.GetRowsetTreeDef(m_dictContext);
			if (m_dictContext.ContainsKey(ContextDicEntryName.EditorInfoEntry))
				m_editorInfo = (InfoEditor)m_dictContext[ContextDicEntryName.EditorInfoEntry];
			else
			{
				m_editorInfo = new InfoEditor();
				m_dictContext.Add(ContextDicEntryName.EditorInfoEntry, m_editorInfo);
			}
			if (rowsetTreeDef != null && rowsetTreeDef.Nodes.Count > 0 &&
				(m_editorInfo.RootNodeInfo == null || m_editorInfo.RootNodeInfo.TransactionNode != rowsetTreeDef.Nodes[0]))
				m_editorInfo.RootNodeInfo = StepNodeTree.Build<InfoNodeThick>(null, rowsetTreeDef.Nodes[0], (parent, node) => new InfoNodeThick(parent, node));
			StepNodeTree.Fill(this.tvNodes, m_editorInfo.RootNodeInfo);
		}

		private InfoNodeThick SelectedNode
		{
			get { return StepNodeTree.GetSelected(this.tvNodes) as InfoNodeThick; }
		}

		private void OnNodeSelected(object sender, RoutedPropertyChangedEventArgs<object> e)
		{
			InfoNodeThick node = SelectedNode;
			this.pnlNodeOptions.IsEnabled = node != null;
			if (node != null)
			{
				m_bFilling = true;
				this.cboInclusion.SelectedItem = node.Inclusion;
				this.cboRepresentation.SelectedItem = node.Representation;
				this.cboTabInclusion.SelectedItem = node.TabInclusion;
				this.chkCreateTabControl.IsChecked = node.CreateTabControl;
				this.chkReadOnly.IsChecked = node.ReadOnly;
				m_bFilling = false;
			}
			m_preview.Refresh(node);
		}

		private void OnOptionChanged(object sender, RoutedEventArgs e)
		{
			InfoNodeThick node = SelectedNode;
			if (m_bFilling || node == null)
				return;
			node.Inclusion = (InfoNodeThick.NodeInclusion)this.cboInclusion.SelectedItem;
			node.Representation = (InfoNodeThick.FormRepresentation)this.cboRepresentation.SelectedItem;
			node.TabInclusion = (InfoNodeThick.FormTabInclusion)this.cboTabInclusion.SelectedItem;
			node.CreateTabControl = this.chkCreateTabControl.IsChecked == true;
			node.ReadOnly = this.chkReadOnly.IsChecked == true;
			m_preview.Refresh(node);
		}
	}

	/// <summary>
	/// The node trees of the layout steps: one node for each node of the chosen rowset tree,
	/// shown in a tree view.
	/// </summary>
	internal static class StepNodeTree
	{
		/// <summary> The steps need the application and the chosen rowset tree. </summary>
		public static bool ValidatePrerequesite(Engine.IWizUIEngine wizUIEngine, out string strError)
		{
			return wizUIEngine.ValidatePrerequesite(new string[] { ContextDicEntryName.ApplicationEntry, ContextDicEntryName.TransactionGenerationInfoEntry },
			                                        new Type[] { typeof(Application), typeof(InfoTransactionGeneration) }, out strError);
		}

		public static RowsetTreeDef GetRowsetTreeDef(Dictionary<string, object> dictContext)
		{
			Application app = (Application)dictContext[ContextDicEntryName.ApplicationEntry];
			return app.RowsetTreeDefs[((InfoTransactionGeneration)dictContext[ContextDicEntryName.TransactionGenerationInfoEntry]).TransactionRowsetTreeName];
		}

		public static T Build<T>(T parent, RowsetTreeDefNode node, Func<T, RowsetTreeDefNode, T> createNode) where T : InfoNodeBase
		{
			T nodeInfo = createNode(parent, node);
			foreach (RowsetTreeDefNode child in node.Nodes)
				Build(nodeInfo, child, createNode);
			return nodeInfo;
		}

		public static void Fill(TreeView tvNodes, InfoNodeBase rootInfo)
		{
			tvNodes.Items.Clear();
			if (rootInfo != null)
				tvNodes.Items.Add(BuildTreeItem(rootInfo));
		}

		private static TreeViewItem BuildTreeItem(InfoNodeBase nodeInfo)
		{
			TreeViewItem item = new TreeViewItem() { Header = nodeInfo.Name, Tag = nodeInfo, IsExpanded = true };
			foreach (InfoNodeBase child in nodeInfo.Children)
				item.Items.Add(BuildTreeItem(child));
			return item;
		}

		public static object GetSelected(TreeView tvNodes)
		{
			return tvNodes.SelectedItem == null ? null : ((TreeViewItem)tvNodes.SelectedItem).Tag;
		}
	}
}
