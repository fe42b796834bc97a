using System;
using System.Windows;
using System.Windows.Controls;
using DalteRia.Wizard.Generator.Info;

namespace DalteRia.Wizard.UI.Steps
{
	/// <summary>
	/// Report layout step: for each node of the chosen rowset tree, whether and how its rowset is
	/// printed (the node tree of InfoReport).
	/// </summary>
	public partial class StepReportOptions : StepBase
	{
		/// <summary> The report settings, shared through the context. </summary>
		private InfoReport m_reportInfo;
		/// <summary> True while the option controls are filled from a node. </summary>
		private bool m_bFilling;

		/// <summary> Initializes a new instance of the DalteRia.Wizard.UI.Steps.StepReportOptions class. </summary>
		public StepReportOptions() : base("StepReportOptionsConfig")
		{
			InitializeComponent();
			this.cboRepresentation.ItemsSource = Enum.GetValues(typeof(InfoNodeReport.ReportRepresentation));
		}

		public override string Header
		{
			get { return Translations.ReportOptions_Header; }
		}

		public override string Description
		{
			get { return Translations.ReportOptions_Description; }
		}

		public override string[] DefaultTranslation
		{
			get { return Translations.ReportOptions_Controls.Replace("\r\n", "\n").Split('\n'); }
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
			if (m_dictContext.ContainsKey(ContextDicEntryName.ReportInfoEntry))
				m_reportInfo = (InfoReport)m_dictContext[ContextDicEntryName.ReportInfoEntry];
			else
			{
				m_reportInfo = new InfoReport();
				m_dictContext.Add(ContextDicEntryName.ReportInfoEntry, m_reportInfo);
			}
			if (rowsetTreeDef != null && rowsetTreeDef.Nodes.Count > 0 &&
				(m_reportInfo.RootNodeInfo == null || m_reportInfo.RootNodeInfo.TransactionNode != rowsetTreeDef.Nodes[0]))
				m_reportInfo.RootNodeInfo = StepNodeTree.Build<InfoNodeReport>(null, rowsetTreeDef.Nodes[0], (parent, node) => new InfoNodeReport(parent, node));
			StepNodeTree.Fill(this.tvNodes, m_reportInfo.RootNodeInfo);
		}

		private InfoNodeReport SelectedNode
		{
			get { return StepNodeTree.GetSelected(this.tvNodes) as InfoNodeReport; }
		}

		private void OnNodeSelected(object sender, RoutedPropertyChangedEventArgs<object> e)
		{
			InfoNodeReport node = SelectedNode;
			this.pnlNodeOptions.IsEnabled = node != null;
			if (node != null)
			{
				m_bFilling = true;
				this.chkVisible.IsChecked = node.Visible;
				this.chkOffset.IsChecked = node.Offset;
				this.chkPageBreak.IsChecked = node.PageBreak;
				this.cboRepresentation.SelectedItem = node.Representation;
				this.txtFormColumnCount.Text = node.FormColumnCount.ToString();
				m_bFilling = false;
			}
		}

		/// <summary> A column count that is not a number keeps the node's count. </summary>
		private void OnOptionChanged(object sender, RoutedEventArgs e)
		{
			InfoNodeReport node = SelectedNode;
			if (m_bFilling || node == null)
				return;
			node.Visible = this.chkVisible.IsChecked == true;
			node.Offset = this.chkOffset.IsChecked == true;
			node.PageBreak = this.chkPageBreak.IsChecked == true;
			node.Representation = (InfoNodeReport.ReportRepresentation)this.cboRepresentation.SelectedItem;
			int iCount;
			if (int.TryParse(this.txtFormColumnCount.Text, out iCount) && iCount > 0)
				node.FormColumnCount = iCount;
		}
	}
}
