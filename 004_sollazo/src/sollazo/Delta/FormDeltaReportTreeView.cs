/*
 * Shows a comparison report as two linked tree views: the left one for source 1 and the right one
 * for source 2, both built from one DeltaObject. Setting deltaObj clears both trees and walks the
 * delta node hierarchy recursively. Each node is added to both trees, and children are grouped
 * under translated folder nodes by rowset name. Selection in the left tree drives the toolbar
 * buttons and status text, and one context menu serves both trees. Showing a difference raises
 * DeltaNodeDetailEvent, while editing is handed to the parent FormDeltaReportMDI.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;

using DevComponents.DotNetBar;

using DalteRia;
using DalteRia.Toolkit;
using DalteRia.Toolkit.Window;
using DalteRia.Toolkit.Window.Ext;


namespace sollazo.Delta
{
    /// <summary>
    /// Form hosting the two trees side by side in a split container, with a toolbar above and a
    /// status strip below.
    /// </summary>
    public class FormDeltaReportTreeView : Form
    {
        /// <summary>
        /// Raised by LaunchShowDifference whenever a node's difference should be displayed:
        /// double-click, menu item, toolbar button, or next/previous navigation.
        /// </summary>
        public event EventHandler<DeltaNodeDetailEventArgs> DeltaNodeDetailEvent;

        /// <summary>
        /// Used as the Name of the context menu items so the Opening handler can find the Edit item
        /// in the menu's Items collection by key.
        /// </summary>
        private const string CTX_MENU_EDIT = "tsMenuItemEdit";
        private const string CTX_MENU_SHOWDIFF = "tsMenuItemShowDifference";

        /// <summary>
        /// Used only to fetch the "cannot edit" message shown as a toolbar tooltip when a side is
        /// not on the repository connection.
        /// </summary>
        private DalteRia.Application m_app = null;
        private DeltaObject m_deltaObj = null;
        private UIConfigurationHelper m_configHelper;
        /// <summary>
        /// These English defaults are replaced by translated texts in the constructor and are later
        /// combined by the DiffCount setter.
        /// </summary>
        private string m_strStatusLabelReportNoDiff = "No difference";
        private string m_strStatusLabelReportChanges = "changes";
        private string m_strStatusLabelReportChange = "change";
        /// <summary>
        /// Kept for after construction, because folder names and toolbar tooltips are translated
        /// while the trees are filled and selected.
        /// </summary>
        private ControlTextTranslator m_translator = null;

        private System.ComponentModel.IContainer components = null;
        private DiffTreeViewControl treeViewSrc1;
        private DiffTreeViewControl treeViewSrc2;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelInfo;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelReport;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripTV;
        private System.Windows.Forms.ImageList imageListMenu;
        private System.Windows.Forms.ToolStrip toolStripToolbar;
        private System.Windows.Forms.ToolStripButton tsBtnEditLeft;
        private System.Windows.Forms.ToolStripButton tsBtnEditRight;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsBtnShowDiff;

        /// <summary>
        /// Order matters here. InitializeComponent must come first because BuildContextMenu reads
        /// images from imageListMenu. The explicit button texts are set after TranslateControl so
        /// they overwrite whatever it assigned.
        /// </summary>
        public FormDeltaReportTreeView(DalteRia.Application app, ControlTextTranslator translator, UIConfigurationHelper configHelper)
        {
            InitializeComponent();

            BuildContextMenu(translator);
            // Links the two trees to each other; the form relies on this pairing whenever it
            // selects through SelectedNodeSync.
            DiffTreeViewControl.LinkDiffTreeView(treeViewSrc1, treeViewSrc2);

            translator.TranslateControl(this);

            m_strStatusLabelReportNoDiff = translator.GetItemText("StatusLabelReportNoDiff", "Text");
            m_strStatusLabelReportChanges = translator.GetItemText("StatusLabelReportChanges", "Text");
            m_strStatusLabelReportChange = translator.GetItemText("StatusLabelReportChange", "Text");

            tsBtnEditLeft.Text = translator.GetItemText("tsBtnEditLeft", "Text");
            tsBtnEditRight.Text = translator.GetItemText("tsBtnEditRight", "Text");
            tsBtnShowDiff.Text = translator.GetItemText("tsBtnShowDiff", "Text");

            m_configHelper = configHelper;
            m_configHelper.RegisterForm(this);

            treeViewSrc1.TranslateText(translator);
            treeViewSrc2.TranslateText(translator);
            // Only the left tree drives the toolbar state, so only its AfterSelect is handled.
            treeViewSrc1.AfterSelect += new TreeViewEventHandler(treeViewSrc1_AfterSelect);


            m_app = app;
            m_translator = translator;
        }

        /// <summary>
        /// Write-only; the value must not be null, because its RootDeltaNode is read to rebuild
        /// both trees. Setting a new object discards all previous nodes in both trees.
        /// </summary>
        public DeltaObject deltaObj
        {
            set
            {
                this.m_deltaObj = value;
                this.treeViewSrc1.DeltaObj = value;
                this.treeViewSrc2.DeltaObj = value;

                this.treeViewSrc1.Nodes.Clear();
                this.treeViewSrc2.Nodes.Clear();

                // The argument is not used for the walk; the overload always starts from the
                // stored object's root.
                this.FillTreeNode(this.m_deltaObj.RootDeltaNode);
                this.treeViewSrc1.ExpandAll();
                this.treeViewSrc2.ExpandAll();

                // Selects the first top-level node so the toolbar and status bar reflect a real
                // selection right after loading; an empty delta leaves nothing selected.
                if (this.treeViewSrc1.Nodes.Count > 0)
                {
                    this.treeViewSrc1.SelectedNodeSync = this.treeViewSrc1.Nodes[0];
                }
            }
        }

        /// <summary>
        /// Formats the report label, for example 0 gives the no-difference text, 1 gives "1 change"
        /// and 5 gives "5 changes".
        /// </summary>
        public int DiffCount
        {
            set
            {
                if (value == 0)
                    toolStripStatusLabelReport.Text = m_strStatusLabelReportNoDiff;
                else
                    toolStripStatusLabelReport.Text = value.ToString() + " " + (value > 1 ? m_strStatusLabelReportChanges : m_strStatusLabelReportChange);
            }
        }

        #region Private methods

        /// <summary>
        /// Both trees share contextMenuStripTV, so the two items built here serve either side.
        /// Image 0 is the gear icon and image 1 the edit icon, as keyed in InitializeComponent.
        /// Clearing first means a second call cannot duplicate the items.
        /// </summary>
        private void BuildContextMenu(ControlTextTranslator translator)
        {
            ToolStripMenuItem ctxMenuItemShowDiff = new ToolStripMenuItem(translator.GetItemText("ContextMenuDiffTreeViewShowDiff", "Text"), imageListMenu.Images [0], new EventHandler(tsItemShowDiff_Click));
            ctxMenuItemShowDiff.Name = CTX_MENU_SHOWDIFF;

            ToolStripMenuItem ctxMenuItemEdit = new ToolStripMenuItem(translator.GetItemText("ContextMenuDiffTreeViewEdit", "Text"), imageListMenu.Images[1], new EventHandler(tsItemEdit_Click));
            ctxMenuItemEdit.Name = CTX_MENU_EDIT;

            this.contextMenuStripTV.Items.Clear();
            this.contextMenuStripTV.Items.Add(ctxMenuItemShowDiff);
            this.contextMenuStripTV.Items.Add(ctxMenuItemEdit);
        }

        /// <summary>
        /// Decides whether children of this rowset are grouped under a folder node and returns the
        /// translated folder label. Most listed rowsets map to their own name. DELTAATOM is split
        /// by its first primary key value; for example "2" gives the DELTAATOM_ERROR_MSG label and
        /// "9" gives DELTAATOM_OTHER. Any other rowset returns false with an empty name.
        /// </summary>
        private bool CanAddFolder(string strRowsetName, DeltaObject.DeltaNode nodeDelta, out string strFolderName)
        {
            bool bRes = false;
            strFolderName = string.Empty;

            switch (strRowsetName)
            {
                case "DELTACOL":
                case "DELTATABLE":
                case "DELTATABLEIND":
                case "DELTATABLEFK":
                case "DELTAFLD":
                case "DELTAGRP":
                case "DELTACRD":
                case "DELTAHTMLFILE":
                case "DELTABLOB":
                case "DELTAACTION":
                case "DELTAMENUITEM":
                case "DELTAPROENTRY":
                case "DELTAPROFUNCTION":
                case "DELTAPROROLE":
                case "DELTAPROPRGGRP":
                    strFolderName = this.m_translator.GetItemText(strRowsetName, "Node");
                    bRes = true;
                    break;

                case "DELTAATOM":
                    // Reads the first primary key value, so a DELTAATOM node must carry at least
                    // one key value.
                    switch (nodeDelta.PrimaryKeyItem[0])
                    {
                        case "1": strRowsetName = "DELTAATOM_SQL_CMD";
                            break;

                        case "2": strRowsetName = "DELTAATOM_ERROR_MSG";
                            break;

                        case "3": strRowsetName = "DELTAATOM_MSG";
                            break;

                        case "4": strRowsetName = "DELTAATOM_SCRIPT";
                            break;

                        case "5": strRowsetName = "DELTAATOM_META_SCRIPT";
                            break;

                        default: strRowsetName = "DELTAATOM_OTHER";
                            break;
                    }
                    strFolderName = this.m_translator.GetItemText(strRowsetName, "Node");
                    bRes = true;
                    break;
            }

            return bRes;
        }

        /// <summary>
        /// Starts the recursion with a null key and null parents, so the root gets no tree node and
        /// its children become top-level entries.
        /// </summary>
        private void FillTreeNode(DeltaObject.DeltaNode nodeDelta)
        {
            this.FillTreeNode(null, null, null, this.m_deltaObj.RootDeltaNode);
        }

        /// <summary>
        /// Returns the existing folder under refNode, or at the tree's top level when refNode is
        /// null, or creates one. The ContainsKey lookup only finds folders whose key equals the
        /// folder name, which lets repeated rowsets reuse one folder.
        /// </summary>
        private TreeNode AddFolder(DiffTreeViewControl treeviewSrc, TreeNode refNode, string strFolderName)
        {
            TreeNodeCollection nodes = refNode == null ? treeviewSrc.Nodes : refNode.Nodes;

            TreeNode treenodeRes;
            if (nodes.ContainsKey(strFolderName))
            {
                treenodeRes = nodes[strFolderName];
            }
            else
            {
                treenodeRes = treeviewSrc.AddFolder(nodes, strFolderName);
            }
            return treenodeRes;
        }

        /// <summary>
        /// Adds nodeDelta to both trees under the given parents, then recurses into its children. A
        /// null pkItem marks the root, and nodes of the DELTABLOBDATA rowset get no tree node at
        /// all. In both of these cases the children receive null parents.
        /// </summary>
        private void FillTreeNode(DeltaObject.PrimaryKeyItem pkItem, TreeNode nodeFatherSrc1, TreeNode nodeFatherSrc2, DeltaObject.DeltaNode nodeDelta)
        {
            TreeNode nodeTvSrc1;
            TreeNode nodeTvSrc2;
            TreeNode treenodeRes;
            string strRowsetName = string.Empty;
            string strRowsetNameOld = string.Empty;
            string strPrimaryKeyItem = string.Empty;
            string strPrimaryKeyItemOld = string.Empty;

            nodeTvSrc1 = null;
            nodeTvSrc2 = null;

            if (pkItem != null && nodeDelta.PrimaryKeyItem.m_strRowsetDefName.ToUpper() != "DELTABLOBDATA")
            {
                // A null parent means top level; the boolean passed to Add is true only in that
                // case.
                if (nodeFatherSrc1 == null)
                {
                    treenodeRes = this.treeViewSrc1.Add(this.treeViewSrc1.Nodes, nodeDelta, true);
                }
                else
                {
                    treenodeRes = this.treeViewSrc1.Add(nodeFatherSrc1.Nodes, nodeDelta, false);
                }

                nodeTvSrc1 = treenodeRes;

                if (nodeFatherSrc2 == null)
                {
                    treenodeRes = this.treeViewSrc2.Add(this.treeViewSrc2.Nodes, nodeDelta, true);
                }
                else
                {
                    treenodeRes = this.treeViewSrc2.Add(nodeFatherSrc2.Nodes, nodeDelta, false);
                }

                nodeTvSrc2 = treenodeRes;
            }

            // The current parent for children starts as this node itself and switches to a folder
            // once a grouped rowset is met.
            TreeNode nodeTvFatherSrc1 = nodeTvSrc1;
            TreeNode nodeTvFatherSrc2 = nodeTvSrc2;
            string strFolderName;
            foreach (DeltaObject.PrimaryKeyItem newPkItem in nodeDelta.Child.Keys)
            {
                DeltaObject.DeltaNode newDeltaNode = nodeDelta.Child[newPkItem];

                strRowsetName = newDeltaNode.PrimaryKeyItem.m_strRowsetDefName.ToUpper();
                strPrimaryKeyItem = (newDeltaNode.PrimaryKeyItem.Count > 0) ? newDeltaNode.PrimaryKeyItem[0] : string.Empty;

                // The folder is only re-evaluated when the rowset changes from the previous child,
                // or for DELTAATOM when its first key changes. For example, children DELTATABLE,
                // DELTATABLE, DELTACOL create the table folder, reuse it for the second child and
                // then switch to the column folder.
                if ((strRowsetName != strRowsetNameOld) || ((strRowsetName == "DELTAATOM") && (strPrimaryKeyItem != strPrimaryKeyItemOld)))
                {
                    if (this.CanAddFolder(strRowsetName, newDeltaNode, out strFolderName))
                    {
                        nodeTvFatherSrc1 = this.AddFolder(this.treeViewSrc1, nodeTvSrc1, strFolderName);
                        nodeTvFatherSrc2 = this.AddFolder(this.treeViewSrc2, nodeTvSrc2, strFolderName);
                    }
                    else
                    {
                        // Rowsets without a folder attach straight under this node, and this also
                        // resets the parent after a folder group ends.
                        nodeTvFatherSrc1 = nodeTvSrc1;
                        nodeTvFatherSrc2 = nodeTvSrc2;
                    }

                }

                // The previous-rowset trackers are updated only after the recursive call, so they
                // always describe the previous sibling.
                this.FillTreeNode(newPkItem, nodeTvFatherSrc1, nodeTvFatherSrc2, newDeltaNode);
                strRowsetNameOld = strRowsetName;
                strPrimaryKeyItemOld = strPrimaryKeyItem;
            }
        }

        /// <summary>
        /// Copying the delegate to a local keeps the null check and the call on the same value;
        /// with no subscribers nothing happens.
        /// </summary>
        private void LaunchShowDifference(DeltaObject.DeltaNode deltaNode)
        {
            EventHandler<DeltaNodeDetailEventArgs> handler = DeltaNodeDetailEvent;

            if (handler != null)
            {
                handler(this, new DeltaNodeDetailEventArgs(deltaNode));
            }
        }

        #endregion

        #region Control Events

        /// <summary>
        /// Both trees share this handler, so a double-click on either side shows the clicked node's
        /// difference.
        /// </summary>
        private void treeViewSrc_DeltaNodeDoubleClickedEvent(object sender, DiffTreeViewControl.DeltaNodeDoubleClickedEventArgs e)
        {
            this.LaunchShowDifference(e.Node);
        }

        /// <summary>
        /// Asks each tree to refresh all its nodes starting from the top level.
        /// </summary>
        public void RefreshNodesColor()
        {
            treeViewSrc1.RefreshNodes(treeViewSrc1.Nodes);
            treeViewSrc2.RefreshNodes(treeViewSrc2.Nodes);
        }

        /// <summary>
        /// Méthode appelée pour gérer le menu contextuel
        /// </summary>
        private void contextMenuStripTV_Opening(object sender, CancelEventArgs e)
        {
            // The menu opens only when the right-clicked tree has a delta node selected; otherwise
            // opening is cancelled. Edit is enabled only when all three hold. First, the clicked
            // tree's side uses the repository's connection. Second, the rowset is not
            // protected. Third, the type is Modified, Conflicting or Replaced on either side,
            // Added on the left only, or Removed on the right only.
            DiffTreeViewControl trvTmp;
            ContextMenuStrip ctxMenuSrc = sender as ContextMenuStrip;
            DeltaObject.DeltaNode deltaNodeTmp;
            bool bEditMode;
            bool bCancel = true;

            // Because the menu is shared, SourceControl tells which tree was right-clicked.
            trvTmp = ctxMenuSrc.SourceControl as DiffTreeViewControl;

            if (trvTmp.SelectedNode != null)
            {
                if (trvTmp.SelectedNode is DiffTreeViewControl.TreeNodeDelta)
                {
                    deltaNodeTmp = ((DiffTreeViewControl.TreeNodeDelta)trvTmp.SelectedNode).NodeDelta;

                    bEditMode = (trvTmp.IsSource1 && (trvTmp.DeltaObj.Source1Connection == trvTmp.DeltaObj.RepositoryConnection)) || (!trvTmp.IsSource1 && (trvTmp.DeltaObj.Source2Connection == trvTmp.DeltaObj.RepositoryConnection));

                    // Only the Edit item's state changes here; the show-difference item stays
                    // enabled whenever the menu opens.
                    ToolStripItem tsiTmp = ctxMenuSrc.Items[CTX_MENU_EDIT];
                    if (bEditMode && !this.IsProtecItem(deltaNodeTmp.PrimaryKeyItem.m_strRowsetDefName.ToUpper()))
                    {
                        tsiTmp.Enabled = (deltaNodeTmp.DifferenceType == DeltaObject.DiffTypeE.DTE_Modified) || (deltaNodeTmp.DifferenceType == DeltaObject.DiffTypeE.DTE_Equivalent) || (deltaNodeTmp.DifferenceType == DeltaObject.DiffTypeE.DTE_Modified)
                        || ((deltaNodeTmp.DifferenceType == DeltaObject.DiffTypeE.DTE_Source1Only) && (trvTmp == this.treeViewSrc1)) || ((deltaNodeTmp.DifferenceType == DeltaObject.DiffTypeE.DTE_Source2Only) && (trvTmp == this.treeViewSrc2));
                    }
                    else
                        tsiTmp.Enabled = false;

                    // The menu still opens with Edit disabled; only a missing or non-delta
                    // selection cancels it.
                    bCancel = false;
                }
            }

            e.Cancel = bCancel;
        }

        /// <summary>
        /// Lists nine upper-cased rowset names that can never be edited from the context menu,
        /// whatever their difference type.
        /// </summary>
        private bool IsProtecItem(string strRowsetName)
        {
            bool bRes = (strRowsetName == "DELTAPROENTRY") ||
                    (strRowsetName == "DELTAPROFUNCROLE") ||
                    (strRowsetName == "DELTAPROFUNCTION") ||
                    (strRowsetName == "DELTAPROFUNCTXT") ||
                    (strRowsetName == "DELTAPROPRGGRP") ||
                    (strRowsetName == "DELTAPROPRGGRPMB") ||
                    (strRowsetName == "DELTAPROROLE") ||
                    (strRowsetName == "DELTAPROROLEFUNC") ||
                    (strRowsetName == "DELTAPROROLETXT");

            return bRes;
        }

        /// <summary>
        /// Reads only the left tree's selection, whichever tree or button triggered it; folder
        /// nodes are ignored.
        /// </summary>
        private void ShowComposentDifferences()
        {
            if (treeViewSrc1.SelectedNode != null)
            {
                if (treeViewSrc1.SelectedNode is DiffTreeViewControl.TreeNodeDelta)
                {
                    LaunchShowDifference(((DiffTreeViewControl.TreeNodeDelta)treeViewSrc1.SelectedNode).NodeDelta);
                }
            }
        }

        private void tsItemShowDiff_Click(object sender, EventArgs e)
        {
            ShowComposentDifferences();
        }

        /// <summary>
        /// Finds the clicked tree through the menu item's parent strip. The flag passed to
        /// LaunchEditor is true for the right tree, matching the toolbar handler. ParentForm must
        /// be a FormDeltaReportMDI or the cast fails.
        /// </summary>
        private void tsItemEdit_Click(object sender, EventArgs e)
        {
            DiffTreeViewControl trvTmp = (((sender as ToolStripItem).GetCurrentParent() as ContextMenuStrip).SourceControl as DiffTreeViewControl);
            if (trvTmp.SelectedNode != null)
            {
                if (trvTmp.SelectedNode is DiffTreeViewControl.TreeNodeDelta)
                {
                    bool bIsSource1;
                    DeltaObject.DeltaNode deltaNodeTmp;

                    bIsSource1 = trvTmp == this.treeViewSrc2 ? true : false;
                    deltaNodeTmp = ((DiffTreeViewControl.TreeNodeDelta)trvTmp.SelectedNode).NodeDelta;

                    ((FormDeltaReportMDI)this.ParentForm).LaunchEditor(deltaNodeTmp, bIsSource1);

                }
            }
        }

        /// <summary>
        /// Both edit buttons and show-difference are enabled only when both trees' selections are
        /// delta nodes; folders disable all three. Both connection checks use the left tree's
        /// DeltaObj, which the deltaObj setter makes the same object as the right tree's.
        /// </summary>
        private void treeViewSrc1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            DiffTreeViewControl.TreeNodeDelta deltaNodeSrc1 = e.Node as DiffTreeViewControl.TreeNodeDelta;

            if (deltaNodeSrc1 != null && this.treeViewSrc2.SelectedNode is DiffTreeViewControl.TreeNodeDelta)
            {
                DiffTreeViewControl.TreeNodeDelta deltaNodeSrc2 = (DiffTreeViewControl.TreeNodeDelta)this.treeViewSrc2.SelectedNode;

                bool bEditConnection1 = this.treeViewSrc1.DeltaObj.Source1Connection == this.treeViewSrc1.DeltaObj.RepositoryConnection;
                bool bEditConnection2 = this.treeViewSrc1.DeltaObj.Source2Connection == this.treeViewSrc1.DeltaObj.RepositoryConnection;

                // Left edit needs source 1 on the repository connection and a node that is
                // Source1Only, Modified or Equivalent.
                this.tsBtnEditLeft.Enabled = bEditConnection1 && (deltaNodeSrc1.NodeDelta.DifferenceType == DeltaObject.DiffTypeE.DTE_Source1Only ||
                    deltaNodeSrc1.NodeDelta.DifferenceType == DeltaObject.DiffTypeE.DTE_Modified ||
                    deltaNodeSrc1.NodeDelta.DifferenceType == DeltaObject.DiffTypeE.DTE_Equivalent);

                this.tsBtnEditRight.Enabled = bEditConnection2 && (deltaNodeSrc2.NodeDelta.DifferenceType == DeltaObject.DiffTypeE.DTE_Source2Only ||
                    deltaNodeSrc2.NodeDelta.DifferenceType == DeltaObject.DiffTypeE.DTE_Modified ||
                    deltaNodeSrc2.NodeDelta.DifferenceType == DeltaObject.DiffTypeE.DTE_Equivalent);

                this.tsBtnShowDiff.Enabled = true;

                // The tooltip explains a disabled button: the translated button text when the
                // connection allows editing, else the "cannot edit" message.
                this.tsBtnEditLeft.ToolTipText = bEditConnection1 ? this.m_translator.GetItemText(this.tsBtnEditLeft.Name, "Text") : this.m_app.GetAtomText("lblCantEditConnection", AtomType.Message);
                this.tsBtnEditRight.ToolTipText = bEditConnection2 ? this.m_translator.GetItemText(this.tsBtnEditRight.Name, "Text") : this.m_app.GetAtomText("lblCantEditConnection", AtomType.Message);

            }
            else
            {
                this.tsBtnEditLeft.Enabled = false;
                this.tsBtnEditRight.Enabled = false;
                this.tsBtnShowDiff.Enabled = false;
            }
            // Runs for every selection, folders included; for example a tooltip "Table\nModified"
            // shows as "Table - Modified".
            this.toolStripStatusLabelInfo.Text = e.Node.ToolTipText.Replace("\n", " - ");

        }

        #endregion

        /// <summary>
        /// Shared by both edit buttons, with sender telling them apart. The selection is cast
        /// directly, so this relies on the buttons being enabled only while a delta node is
        /// selected.
        /// </summary>
        private void tsBtnEdit_Click(object sender, EventArgs e)
        {
            DiffTreeViewControl.TreeNodeDelta treeNodeDeltaTmp;
            bool bIsSource1;

            if (sender == this.tsBtnEditRight)
            {
                treeNodeDeltaTmp = (DiffTreeViewControl.TreeNodeDelta)this.treeViewSrc2.SelectedNode;
                bIsSource1 = true;
            }
            else
            {
                treeNodeDeltaTmp = (DiffTreeViewControl.TreeNodeDelta)this.treeViewSrc1.SelectedNode;
                bIsSource1 = false;
            }

            ((FormDeltaReportMDI)this.ParentForm).LaunchEditor(treeNodeDeltaTmp.NodeDelta, bIsSource1);


        }

        private void tsBtnShowDiff_Click(object sender, EventArgs e)
        {
            ShowComposentDifferences();
        }

        /// <summary>
        /// Searches from nodeDelta in the left tree, backwards when bPrev is true. On a hit it
        /// selects through SelectedNodeSync and raises the detail event. It returns false and
        /// changes nothing when no node is found.
        /// </summary>
        private bool MoveIntoDifference(DeltaObject.DeltaNode nodeDelta, bool bPrev)
        {
            DiffTreeViewControl.TreeNodeDelta nodeNext = bPrev ? this.treeViewSrc1.FindPreviousNode(nodeDelta) : this.treeViewSrc1.FindNextNode(nodeDelta);
            if (nodeNext != null)
            {
                this.treeViewSrc1.SelectedNodeSync = nodeNext;
                this.LaunchShowDifference(nodeNext.NodeDelta);

                return true;
            }
            else
            {
                return false;
            }

        }

        /// <summary>
        /// Runs the same search as NextDifference without moving the selection, so a caller can
        /// enable or disable its navigation command first.
        /// </summary>
        public bool CanNextDifference(DeltaObject.DeltaNode nodeDelta)
        {
            return this.treeViewSrc1.FindNextNode(nodeDelta) != null;
        }

        public bool NextDifference(DeltaObject.DeltaNode nodeDelta)
        {
            return this.MoveIntoDifference(nodeDelta, false);
        }

        public bool CanPreviousDifference(DeltaObject.DeltaNode nodeDelta)
        {
            return this.treeViewSrc1.FindPreviousNode(nodeDelta) != null;
        }

        public bool PreviousDifference(DeltaObject.DeltaNode nodeDelta)
        {
            return this.MoveIntoDifference(nodeDelta, true);
        }

        /// <summary>
        /// Delegates to the left tree and returns null only if that tree does not exist yet.
        /// </summary>
        public Icon GetIconFromDeltaNode(DeltaObject.DeltaNode nodeDelta)
        {
            Icon icResult = null;

            if (this.treeViewSrc1 != null)
            {
                icResult = this.treeViewSrc1.GetIconFromDeltaNode(nodeDelta);
            }

            return icResult;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. The split container is added before the toolbar and status strip, so
        /// its fill docking takes the space left after those two dock. Both trees share one context
        /// menu and one double-click handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormDeltaReportTreeView));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.contextMenuStripTV = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabelInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelReport = new System.Windows.Forms.ToolStripStatusLabel();
            this.imageListMenu = new System.Windows.Forms.ImageList(this.components);
            this.toolStripToolbar = new System.Windows.Forms.ToolStrip();
            this.tsBtnEditLeft = new System.Windows.Forms.ToolStripButton();
            this.tsBtnEditRight = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsBtnShowDiff = new System.Windows.Forms.ToolStripButton();
            this.treeViewSrc1 = new sollazo.Delta.DiffTreeViewControl();
            this.treeViewSrc2 = new sollazo.Delta.DiffTreeViewControl();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.toolStripToolbar.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 39);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.treeViewSrc1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.treeViewSrc2);
            this.splitContainer1.Size = new System.Drawing.Size(992, 583);
            this.splitContainer1.SplitterDistance = 492;
            this.splitContainer1.TabIndex = 1;
            // 
            // contextMenuStripTV
            // 
            this.contextMenuStripTV.Name = "contextMenuStripTV";
            this.contextMenuStripTV.Size = new System.Drawing.Size(61, 4);
            this.contextMenuStripTV.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripTV_Opening);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabelInfo,
            this.toolStripStatusLabelReport});
            this.statusStrip1.Location = new System.Drawing.Point(0, 622);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(992, 22);
            this.statusStrip1.TabIndex = 2;
            this.statusStrip1.Text = "statusStripDeltaReport";
            // 
            // toolStripStatusLabelInfo
            // 
            this.toolStripStatusLabelInfo.Name = "toolStripStatusLabelInfo";
            this.toolStripStatusLabelInfo.Size = new System.Drawing.Size(973, 17);
            this.toolStripStatusLabelInfo.Spring = true;
            this.toolStripStatusLabelInfo.Text = "The comparison is complete";
            this.toolStripStatusLabelInfo.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // toolStripStatusLabelReport
            // 
            this.toolStripStatusLabelReport.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
            this.toolStripStatusLabelReport.Name = "toolStripStatusLabelReport";
            this.toolStripStatusLabelReport.Size = new System.Drawing.Size(4, 17);
            // 
            // imageListMenu
            // 
            this.imageListMenu.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListMenu.ImageStream")));
            this.imageListMenu.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListMenu.Images.SetKeyName(0, "documents_gear.png");
            this.imageListMenu.Images.SetKeyName(1, "window_edit.png");
            // 
            // toolStripToolbar
            // 
            this.toolStripToolbar.GripMargin = new System.Windows.Forms.Padding(4);
            this.toolStripToolbar.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripToolbar.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolStripToolbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsBtnEditLeft,
            this.tsBtnEditRight,
            this.toolStripSeparator1,
            this.tsBtnShowDiff});
            this.toolStripToolbar.Location = new System.Drawing.Point(0, 0);
            this.toolStripToolbar.Margin = new System.Windows.Forms.Padding(4);
            this.toolStripToolbar.Name = "toolStripToolbar";
            this.toolStripToolbar.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.toolStripToolbar.Size = new System.Drawing.Size(992, 39);
            this.toolStripToolbar.TabIndex = 4;
            this.toolStripToolbar.Text = "toolStrip1";
            // 
            // tsBtnEditLeft
            // 
            this.tsBtnEditLeft.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsBtnEditLeft.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnEditLeft.Image")));
            this.tsBtnEditLeft.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnEditLeft.Name = "tsBtnEditLeft";
            this.tsBtnEditLeft.Size = new System.Drawing.Size(153, 36);
            this.tsBtnEditLeft.Text = "Edit component left";
            this.tsBtnEditLeft.Click += new System.EventHandler(this.tsBtnEdit_Click);
            // 
            // tsBtnEditRight
            // 
            this.tsBtnEditRight.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsBtnEditRight.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnEditRight.Image")));
            this.tsBtnEditRight.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnEditRight.Name = "tsBtnEditRight";
            this.tsBtnEditRight.Size = new System.Drawing.Size(161, 36);
            this.tsBtnEditRight.Text = "Edit component right";
            this.tsBtnEditRight.Click += new System.EventHandler(this.tsBtnEdit_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 39);
            // 
            // tsBtnShowDiff
            // 
            this.tsBtnShowDiff.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.tsBtnShowDiff.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnShowDiff.Image")));
            this.tsBtnShowDiff.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnShowDiff.Name = "tsBtnShowDiff";
            this.tsBtnShowDiff.Size = new System.Drawing.Size(139, 36);
            this.tsBtnShowDiff.Text = "Show differences";
            this.tsBtnShowDiff.Click += new System.EventHandler(this.tsBtnShowDiff_Click);
            // 
            // treeViewSrc1
            // 
            this.treeViewSrc1.ContextMenuStrip = this.contextMenuStripTV;
            this.treeViewSrc1.DeltaObj = null;
            this.treeViewSrc1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewSrc1.HideSelection = false;
            this.treeViewSrc1.ImageIndex = 0;
            this.treeViewSrc1.Location = new System.Drawing.Point(0, 0);
            this.treeViewSrc1.Name = "treeViewSrc1";
            this.treeViewSrc1.SelectedImageIndex = 0;
            this.treeViewSrc1.SelectedNodeSync = null;
            this.treeViewSrc1.ShowNodeToolTips = true;
            this.treeViewSrc1.Size = new System.Drawing.Size(492, 583);
            this.treeViewSrc1.TabIndex = 0;
            this.treeViewSrc1.DeltaNodeDoubleClickedEvent += new System.EventHandler<sollazo.Delta.DiffTreeViewControl.DeltaNodeDoubleClickedEventArgs>(this.treeViewSrc_DeltaNodeDoubleClickedEvent);
            // 
            // treeViewSrc2
            // 
            this.treeViewSrc2.ContextMenuStrip = this.contextMenuStripTV;
            this.treeViewSrc2.DeltaObj = null;
            this.treeViewSrc2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewSrc2.HideSelection = false;
            this.treeViewSrc2.ImageIndex = 0;
            this.treeViewSrc2.Location = new System.Drawing.Point(0, 0);
            this.treeViewSrc2.Name = "treeViewSrc2";
            this.treeViewSrc2.SelectedImageIndex = 0;
            this.treeViewSrc2.SelectedNodeSync = null;
            this.treeViewSrc2.ShowNodeToolTips = true;
            this.treeViewSrc2.Size = new System.Drawing.Size(496, 583);
            this.treeViewSrc2.TabIndex = 1;
            this.treeViewSrc2.DeltaNodeDoubleClickedEvent += new System.EventHandler<sollazo.Delta.DiffTreeViewControl.DeltaNodeDoubleClickedEventArgs>(this.treeViewSrc_DeltaNodeDoubleClickedEvent);
            // 
            // FormDeltaReportTreeView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(992, 644);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.toolStripToolbar);
            this.Controls.Add(this.statusStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormDeltaReportTreeView";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Delta Report";
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.toolStripToolbar.ResumeLayout(false);
            this.toolStripToolbar.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #region Support class

        /// <summary>
        /// Carries the delta node whose difference is to be shown to DeltaNodeDetailEvent
        /// subscribers.
        /// </summary>
        public class DeltaNodeDetailEventArgs : EventArgs
        {
            DeltaObject.DeltaNode m_nodeDelta;

            public DeltaNodeDetailEventArgs(DeltaObject.DeltaNode nodeDelta)
            {
                this.m_nodeDelta = nodeDelta;
            }

            public DeltaObject.DeltaNode Node
            {
                get { return this.m_nodeDelta; }
            }
        }

        #endregion

    }
}
