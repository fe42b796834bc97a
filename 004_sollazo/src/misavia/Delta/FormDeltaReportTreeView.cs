/*
 * Shows the result of a comparison as two side-by-side trees: the left one for the first source
 * and the right one for the second. Setting deltaObj clears both trees and refills them in a
 * single recursive walk of the DeltaNode hierarchy, which adds each node to both trees at once.
 * Runs of sibling nodes from the same rowset are grouped under translated folder nodes. A
 * selection on the left tree enables or disables the toolbar. A right-click context menu offers
 * show-difference and edit actions. Show-difference raises DeltaNodeDetailEvent for the host, and
 * edit is passed to the parent FormDeltaReportMDI with a flag telling which side was chosen.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using DalteRia.Toolkit.Window;
using DalteRia.Toolkit.Window.Ext;
using System.Drawing.Drawing2D;

namespace misavia.Delta
{
    public class FormDeltaReportTreeView : Form 
    {
        #region Internal classes

        /// <summary>
        /// Carries the DeltaNode whose details the subscriber to DeltaNodeDetailEvent should
        /// display.
        /// </summary>
        public class DeltaNodeDetailEventArgs : EventArgs
        {
            DeltaObject.DeltaNode m_nodeDelta;

            public DeltaNodeDetailEventArgs(DeltaObject.DeltaNode nodeDelta)
            {
                m_nodeDelta = nodeDelta;
            }

            public DeltaObject.DeltaNode Node
            {
                get { return m_nodeDelta; }
            }
        }

        #endregion

        #region Constants

        /// <summary>
        /// The item names given to the context menu entries in BuildContextMenu, so that the
        /// Opening handler can find the edit item with Items[CTX_MENU_EDIT].
        /// </summary>
        const string CTX_MENU_EDIT = "tsMenuItemEdit";
        const string CTX_MENU_SHOWDIFF = "tsMenuItemShowDifference";

        #endregion

        #region Private data

        DalteRia.Application m_app;

        DeltaObject m_deltaObj = null;
        /// <summary>
        /// English fallbacks for the report label; the constructor replaces all three with
        /// translated text before DiffCount can use them.
        /// </summary>
        string m_strStatusLabelReportNoDiff = "No difference";
        string m_strStatusLabelReportChanges = "changes";
        string m_strStatusLabelReportChange = "change";

        /// <summary>
        /// Kept for use after construction: CanAddFolder reads folder captions through it and the
        /// AfterSelect handler reads tooltips.
        /// </summary>
        ControlTextTranslator m_translator = null;

        #endregion

        #region Controls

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

        #endregion

        #region Events

        /// <summary>
        /// Raised by LaunchShowDifference on a double-click in either tree, the context menu's
        /// show-difference item, or the toolbar button.
        /// </summary>
        public event EventHandler<DeltaNodeDetailEventArgs> DeltaNodeDetailEvent;

        #endregion

        #region Constructor

        public FormDeltaReportTreeView(DalteRia.Application app, ControlTextTranslator translator)
        {
            // Must run first, because BuildContextMenu reads imageListMenu and contextMenuStripTV,
            // which are created here.
            InitializeComponent();

            BuildContextMenu(translator);

            DiffTreeViewControl.LinkDiffTreeView(this.treeViewSrc1, this.treeViewSrc2);

            translator.TranslateControl(this);

            // These strings override the defaults held in the fields, so DiffCount uses the
            // translated words.
            m_strStatusLabelReportNoDiff = translator.GetItemText("StatusLabelReportNoDiff", "Text"); ;
		    m_strStatusLabelReportChanges = translator.GetItemText("StatusLabelReportChanges", "Text"); ;
		    m_strStatusLabelReportChange = translator.GetItemText("StatusLabelReportChange", "Text"); ;


            this.tsBtnEditLeft.Text = translator.GetItemText("tsBtnEditLeft", "Text");
            this.tsBtnEditRight.Text = translator.GetItemText("tsBtnEditRight", "Text");
            this.tsBtnShowDiff.Text = translator.GetItemText("tsBtnShowDiff", "Text");

            this.treeViewSrc1.TranslateText(translator);
            this.treeViewSrc2.TranslateText(translator);

            // Only the left tree drives the toolbar state; the right tree's selection is read
            // inside this handler rather than having a handler of its own.
            this.treeViewSrc1.AfterSelect += new TreeViewEventHandler(treeViewSrc1_AfterSelect);

            // m_app and m_translator are set last, which is safe only because none of the calls
            // above them reads these fields.
            m_app = app;
		    m_translator = translator;
        }
        #endregion

        #region Properties

        /// <summary>
        /// Write-only; the value must be non-null, because RootDeltaNode is read from it. Both
        /// trees are given the DeltaObject before filling, and their old nodes are cleared, so a
        /// second assignment replaces the display rather than adding to it.
        /// </summary>
        public DeltaObject deltaObj
        {
            set { 
                    m_deltaObj = value;
                    treeViewSrc1.DeltaObj = value;
                    treeViewSrc2.DeltaObj = value;

                    treeViewSrc1.Nodes.Clear();
                    treeViewSrc2.Nodes.Clear();

                    FillTreeNode(m_deltaObj.RootDeltaNode);
                    treeViewSrc1.ExpandAll();
                    treeViewSrc2.ExpandAll();

                    // Selecting the first top-level node on the left raises AfterSelect, which
                    // sets the toolbar and the info label for the new data.
                    if (treeViewSrc1.Nodes.Count > 0)
			    {
				    treeViewSrc1.SelectedNode = treeViewSrc1.Nodes[0];
            }
			    if (treeViewSrc2.Nodes.Count > 0)
			    {
				    treeViewSrc2.SelectedNode = treeViewSrc2.Nodes[0];
            }
		    }
        }

        /// <summary>
        /// Builds the report label text from the count: 0 gives the no-difference text, 1 gives "1
        /// change", 3 gives "3 changes". A negative value also takes the singular word, because
        /// only values above 1 choose the plural.
        /// </summary>
        public int DiffCount
        {
		    set
		    {
			    if (value == 0)
			    {
				    //No difference between the 2 files
				    toolStripStatusLabelReport.Text = m_strStatusLabelReportNoDiff;
			    }
			    else
			    {
				    // 1 change(s) were found
				    toolStripStatusLabelReport.Text = value.ToString() + " " + 
													    ((value > 1) ? m_strStatusLabelReportChanges : m_strStatusLabelReportChange);
			    }
		    }
	    }
        #endregion

        #region Private Methods

        /// <summary>
        /// Replaces whatever items the designer left in contextMenuStripTV. Image 0 goes to
        /// show-difference and image 1 to edit, which matches the key order set on imageListMenu in
        /// InitializeComponent.
        /// </summary>
        private void BuildContextMenu(ControlTextTranslator translator)
        {
            ToolStripMenuItem tsMenuItemShowDifference = new ToolStripMenuItem(translator.GetItemText("ContextMenuDiffTreeViewShowDiff", "Text"),
                this.imageListMenu.Images[0], tsItemShowDiff_Click);

            tsMenuItemShowDifference.Name = CTX_MENU_SHOWDIFF;

            ToolStripMenuItem tsMenuItemEdit = new ToolStripMenuItem(translator.GetItemText("ContextMenuDiffTreeViewEdit", "Text"),
                this.imageListMenu.Images[1], tsItemEdit_Click);

            tsMenuItemEdit.Name = CTX_MENU_EDIT;

            contextMenuStripTV.Items.Clear();
            contextMenuStripTV.Items.Add(tsMenuItemShowDifference);
            contextMenuStripTV.Items.Add(tsMenuItemEdit);
        }

        // Returns True if all subitems shall be under a specific node
        private bool CanAddFolder(string strRowsetName, DeltaObject.DeltaNode nodeDelta, out string strFolderName)
        {
            // strRowsetName is a by-value string, so the rewrite in the DELTAATOM branch only
            // changes which translation key is read; the caller's rowset name is untouched. Any
            // rowset not listed gets false and an empty folder name.
            bool retVal = false;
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
				    strFolderName = m_translator.GetItemText(strRowsetName, "Node");
				    retVal = true;
				    break;

			    case "DELTAATOM":
                    // Reads the first primary key value of the child node. For example, "4" reads
                    // the caption under DELTAATOM_SCRIPT, and any value without a case falls back
                    // to DELTAATOM_OTHER.
                    switch(nodeDelta.PrimaryKeyItem[0])
				    {
					    case "1": // SQL
						    strRowsetName = "DELTAATOM_SQL_CMD";
						    break;

					    case "2": // ERR
                            strRowsetName = "DELTAATOM_ERROR_MSG";
						    break;

					    case "3": // MSG
                            strRowsetName = "DELTAATOM_MSG";
						    break;

					    case "4":
                            strRowsetName = "DELTAATOM_SCRIPT";
						    break;

					    case "5":
                            strRowsetName = "DELTAATOM_META_SCRIPT";
						    break;

					    default:
						    strRowsetName = "DELTAATOM_OTHER";
						    break;
				    }

				    strFolderName = m_translator.GetItemText(strRowsetName, "Node");
				    retVal = true;
				    break;

			    default: // This item can be added directly
				    break;
		    }
            
		    return retVal;
        }

        /// <summary>
        /// Starts the recursion at the root of m_deltaObj, with no key and no parent nodes, so the
        /// root itself is never added and its children begin at the top level of each tree.
        /// </summary>
        private void FillTreeNode(DeltaObject.DeltaNode nodeDelta)
        {
            FillTreeNode(null, null, null, m_deltaObj.RootDeltaNode);
        }

        /// <summary>
        /// Adds nodeDelta to both trees under the given parents, then walks its children in the
        /// order of Child.Keys and recurses into each with the parent nodes that should receive it.
        /// Both trees always receive the same structure, so their nodes stay side by side.
        /// </summary>
        private void FillTreeNode(DeltaObject.PrimaryKeyItem pkItem, TreeNode nodeFatherSrc1, TreeNode nodeFatherSrc2, DeltaObject.DeltaNode nodeDelta)
        {
            TreeNode nodeAdded;

            TreeNode nodeChildSrc1 = null;
		    TreeNode nodeChildSrc2 = null;

            TreeNode nodeAddedSrc1 = null;
		    TreeNode nodeAddedSrc2 = null;

            // Skipped for the root call, where pkItem is null.
            if (pkItem != null)
            {
                // BLOB may be too large
                if (nodeDelta.PrimaryKeyItem.m_strRowsetDefName.ToUpper() != "DELTABLOBDATA")
                {
                    // A null parent means the node goes to the tree's top level; the third
                    // argument of Add is true only in that case.
                    if (nodeFatherSrc1 == null)
                    {
                        nodeAdded = treeViewSrc1.Add(treeViewSrc1.Nodes, nodeDelta, true);
                    }
                    else
                    {
                        nodeAdded = treeViewSrc1.Add(nodeFatherSrc1.Nodes, nodeDelta, false);
                    }

                    // nodeChildSrc1 starts as the node itself, and nodeAddedSrc1 is kept as the
                    // anchor under which the loop below creates folders.
                    nodeChildSrc1 = nodeAdded;
			        nodeAddedSrc1 = nodeAdded;

                    if (nodeFatherSrc2 == null)
			        {
                        nodeAdded = treeViewSrc2.Add(treeViewSrc2.Nodes, nodeDelta, true);
			        }
			        else
			        {
                        nodeAdded = treeViewSrc2.Add(nodeFatherSrc2.Nodes, nodeDelta, false);
			        }

                    nodeChildSrc2 = nodeAdded;
			        nodeAddedSrc2 = nodeAdded;
                }
            }

            string strRowsetActual = string.Empty;
		    string strRowsetPrevious = string.Empty;

		    string primaryPKValue = string.Empty;
		    string previousPKValue = string.Empty;
            
            foreach (DeltaObject.PrimaryKeyItem pk in nodeDelta.Child.Keys)
			{
                DeltaObject.DeltaNode nodeChild = nodeDelta.Child[pk];

				strRowsetActual = nodeChild.PrimaryKeyItem.m_strRowsetDefName.ToUpper();
				primaryPKValue = (nodeChild.PrimaryKeyItem.Count > 0) ? nodeChild.PrimaryKeyItem[0] : string.Empty;

				// A new group starts when the rowset name differs from the previous sibling's, or,
				// for DELTAATOM, when the first key value changes. Example: children DELTAFLD,
				// DELTAFLD, DELTAGRP give one DELTAFLD folder with two entries, then a DELTAGRP
				// folder. Only adjacent siblings share a folder, so a rowset that appears again
				// after another one opens a second folder.
				if (strRowsetActual != strRowsetPrevious || (strRowsetActual == "DELTAATOM" && primaryPKValue != previousPKValue))
				{
					string strFolderName;
					if (CanAddFolder(strRowsetActual,nodeChild, out strFolderName))
					{
                        // A folder hangs under the node just added, or at the top level when no
                        // node was added at this level.
                        nodeChildSrc1 = treeViewSrc1.AddFolder(((nodeAddedSrc1 == null) ? treeViewSrc1.Nodes : nodeAddedSrc1.Nodes), strFolderName);
                        nodeChildSrc2 = treeViewSrc2.AddFolder(((nodeAddedSrc2 == null) ? treeViewSrc2.Nodes : nodeAddedSrc2.Nodes), strFolderName);
					}
					else
					{
						// Rowsets without a folder attach directly to the current node, or to the
						// top level when it is null.
						nodeChildSrc1 = nodeAddedSrc1;
						nodeChildSrc2 = nodeAddedSrc2;
					}
				}

                FillTreeNode(pk, nodeChildSrc1, nodeChildSrc2, nodeChild);

				// Updated after the recursive call, so the next sibling is compared with this one.
				strRowsetPrevious = strRowsetActual;
				previousPKValue = primaryPKValue;
            }
        }

        private void LaunchShowDifference(DeltaObject.DeltaNode deltaNode)
        {
            // The delegate is copied to a local before the null check, so that a handler removed
            // between the check and the call cannot make the call fail.
            EventHandler<DeltaNodeDetailEventArgs> evtHandler = DeltaNodeDetailEvent;
            if (evtHandler != null)
            {
                evtHandler.Invoke(this, new DeltaNodeDetailEventArgs(deltaNode));
            }
        }

        private void treeViewSrc_DeltaNodeDoubleClickedEvent(object sender, DiffTreeViewControl.DeltaNodeDoubleClickedEventArgs e)
        {
            LaunchShowDifference(e.Node);
        }

        #endregion

        /// <summary>
        /// Passes each tree's top-level nodes to RefreshNodes; the node objects are not rebuilt.
        /// </summary>
        public void RefreshNodesColor()
        {
		    treeViewSrc1.RefreshNodes(treeViewSrc1.Nodes);
		    treeViewSrc2.RefreshNodes(treeViewSrc2.Nodes);
        }

        #region Private Methods

        /// <summary>
        /// The menu opens only when the clicked tree's selected node is a TreeNodeDelta; for any
        /// other selection, or none, e.Cancel stays true. The same menu serves both trees, so
        /// SourceControl tells which side was clicked.
        /// </summary>
        private void contextMenuStripTV_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            DiffTreeViewControl treeView;
            ContextMenuStrip contextMenuStrip;
            DiffTreeViewControl.TreeNodeDelta oTreeNodeDelta;

            DeltaObject.DeltaNode dltNode;

            bool cancelCtxMenu = true;

            contextMenuStrip = sender as ContextMenuStrip;
            treeView = contextMenuStrip.SourceControl as DiffTreeViewControl;
            if (treeView.SelectedNode != null)
            {
                oTreeNodeDelta = treeView.SelectedNode as DiffTreeViewControl.TreeNodeDelta;
                if (oTreeNodeDelta != null) // User has clicked a valid selection
                {
                    dltNode = oTreeNodeDelta.m_nodeDelta;

                    // Editing is offered only on the side whose connection is the application's
                    // repository connection.
                    bool isRepositoryConnection = ((treeView.IsSource1 && (treeView.DeltaObj.Source1Connection == m_app.RepositoryConnection)) ||
						    (!treeView.IsSource1 && (treeView.DeltaObj.Source2Connection == m_app.RepositoryConnection)));

                    ToolStripItem tsCtxMenuItemEdit = contextMenuStrip.Items[CTX_MENU_EDIT];
                    // Edit is enabled only for the repository side and for rowsets outside
                    // IsProtecItem. Identical, SpecialChange and Different nodes qualify on either
                    // tree; Deleted nodes qualify only on the left and Added nodes only on the
                    // right.
                    tsCtxMenuItemEdit.Enabled = isRepositoryConnection &&
                        !IsProtecItem(dltNode.PrimaryKeyItem.m_strRowsetDefName.ToUpper()) &&
                        (dltNode.DifferenceType == DeltaObject.DiffTypeE.Identical ||
                        dltNode.DifferenceType == DeltaObject.DiffTypeE.SpecialChange ||
                        dltNode.DifferenceType == DeltaObject.DiffTypeE.Different ||
                        ((dltNode.DifferenceType == DeltaObject.DiffTypeE.Deleted) && (treeView == treeViewSrc1)) ||
                        ((dltNode.DifferenceType == DeltaObject.DiffTypeE.Added) && (treeView == treeViewSrc2)));

                    cancelCtxMenu = false;
                }
            }

            e.Cancel = cancelCtxMenu;
        }

        /// <summary>
        /// Expects an uppercased rowset name. Any of these nine names disables the context-menu
        /// edit item.
        /// </summary>
        private bool IsProtecItem(string strRowsetName)
        {
            return ((strRowsetName == "DELTAPROENTRY")
                || (strRowsetName == "DELTAPROFUNCROLE")
			    || (strRowsetName == "DELTAPROFUNCTION")
			    || (strRowsetName == "DELTAPROFUNCTXT")
			    || (strRowsetName == "DELTAPROPRGGRP")
			    || (strRowsetName == "DELTAPROPRGGRPMB")
			    || (strRowsetName == "DELTAPROROLE")
			    || (strRowsetName == "DELTAPROROLEFUNC")
			    || (strRowsetName == "DELTAPROROLETXT"));
        }

        /// <summary>
        /// Reads only the left tree's selection, whichever tree the menu or button came from.
        /// Nothing happens when the selection is empty or is not a TreeNodeDelta.
        /// </summary>
        private void ShowComposentDifferences()
        {
            if (treeViewSrc1.SelectedNode != null)
            {
                DiffTreeViewControl.TreeNodeDelta oTreeNodeDelta = this.treeViewSrc1.SelectedNode as DiffTreeViewControl.TreeNodeDelta;
                if (oTreeNodeDelta != null) // User has clicked a valid selection
                {
                    LaunchShowDifference(oTreeNodeDelta.m_nodeDelta);
                }
            }
        }

        private void tsItemShowDiff_Click(object sender, EventArgs e)
        {
            ShowComposentDifferences();
        }

        /// <summary>
        /// Finds the clicked tree through the menu's SourceControl and passes true as the second
        /// argument when that tree is the right one. The form must be hosted by a
        /// FormDeltaReportMDI for the ParentForm cast to succeed.
        /// </summary>
        private void tsItemEdit_Click(object sender, EventArgs e)
        {
            ToolStripItem tsItem = sender as ToolStripItem;
            ContextMenuStrip contextMenuStrip = tsItem.GetCurrentParent() as ContextMenuStrip;
            DiffTreeViewControl treeView = contextMenuStrip.SourceControl as DiffTreeViewControl;
            if (treeView.SelectedNode != null)
            {
                DiffTreeViewControl.TreeNodeDelta oTreeNodeDelta = treeView.SelectedNode as DiffTreeViewControl.TreeNodeDelta;
                if (oTreeNodeDelta != null) // User has clicked a valid selection
                {
                    ((FormDeltaReportMDI)this.ParentForm).LaunchEditor(oTreeNodeDelta.m_nodeDelta, treeView == this.treeViewSrc2);
                }
            }
        }

        private void treeViewSrc1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // The toolbar is enabled only when both the new left node and the right tree's current
            // selection are TreeNodeDelta; otherwise all three buttons are disabled.
            DiffTreeViewControl.TreeNodeDelta oTreeNodeLeft = e.Node as DiffTreeViewControl.TreeNodeDelta;

            if (oTreeNodeLeft != null && treeViewSrc2.SelectedNode is DiffTreeViewControl.TreeNodeDelta)
            {
                DiffTreeViewControl.TreeNodeDelta oTreeNodeRight = treeViewSrc2.SelectedNode as DiffTreeViewControl.TreeNodeDelta;

                // Both flags read the DeltaObj of the left tree, which the deltaObj setter gives
                // the same object as the right tree.
                bool isRepositoryConnectionL = treeViewSrc1.DeltaObj.Source1Connection == m_app.RepositoryConnection;
			    bool isRepositoryConnectionR = treeViewSrc1.DeltaObj.Source2Connection == m_app.RepositoryConnection;
			
			    // Unlike the context menu, the toolbar does not offer edit on Identical nodes and
			    // does not check IsProtecItem: left edit needs Deleted, Different or
			    // SpecialChange, and right edit needs Added, Different or SpecialChange.
			    tsBtnEditLeft.Enabled = isRepositoryConnectionL && 
				    ((oTreeNodeLeft.m_nodeDelta.DifferenceType == DeltaObject.DiffTypeE.Deleted) ||
					    (oTreeNodeLeft.m_nodeDelta.DifferenceType == DeltaObject.DiffTypeE.Different) ||
					    (oTreeNodeLeft.m_nodeDelta.DifferenceType == DeltaObject.DiffTypeE.SpecialChange));
			
			    tsBtnEditRight.Enabled = isRepositoryConnectionR && 
				    ((oTreeNodeRight.m_nodeDelta.DifferenceType == DeltaObject.DiffTypeE.Added) ||
					    (oTreeNodeRight.m_nodeDelta.DifferenceType == DeltaObject.DiffTypeE.Different) ||
					    (oTreeNodeRight.m_nodeDelta.DifferenceType == DeltaObject.DiffTypeE.SpecialChange));
			
			    tsBtnShowDiff.Enabled = true;
			
			    // On a non-repository side the tooltip shows the application's cannot-edit text
			    // instead of the translated button text.
			    tsBtnEditLeft.ToolTipText = isRepositoryConnectionL ? m_translator.GetItemText(tsBtnEditLeft.Name, "Text") : m_app.GetAtomText("lblCantEditConnection", DalteRia.AtomType.Literal);
			    tsBtnEditRight.ToolTipText = isRepositoryConnectionR ? m_translator.GetItemText(tsBtnEditRight.Name, "Text") : m_app.GetAtomText("lblCantEditConnection", DalteRia.AtomType.Literal);
            }
            else
            {
                tsBtnEditLeft.Enabled = false;
                tsBtnEditRight.Enabled = false;
                tsBtnShowDiff.Enabled = false;
            }

            // Runs for every selection, grouping nodes included. A tooltip of "A\nB" becomes "A -
            // B" so that it fits the single-line status label.
            toolStripStatusLabelInfo.Text = e.Node.ToolTipText.Replace("\n", " - ");
        }

        /// <summary>
        /// Relies on AfterSelect having enabled the button only when the relevant selection is a
        /// TreeNodeDelta. The sender decides the side, so the right button passes true to
        /// LaunchEditor and the left button passes false.
        /// </summary>
        private void tsBtnEdit_Click(object sender, EventArgs e)
        {
            DiffTreeViewControl.TreeNodeDelta oTreeNodeDelta;
            bool isSource2;

            if (sender == tsBtnEditRight)
            {
                oTreeNodeDelta = (DiffTreeViewControl.TreeNodeDelta)this.treeViewSrc2.SelectedNode;
                isSource2 = true;
            }
            else
            {
                oTreeNodeDelta = (DiffTreeViewControl.TreeNodeDelta)this.treeViewSrc1.SelectedNode;
                isSource2 = false;
            }

            ((FormDeltaReportMDI)this.ParentForm).LaunchEditor(oTreeNodeDelta.m_nodeDelta, isSource2);
        }

        private void tsBtnShowDiff_Click(object sender, EventArgs e)
        {
            ShowComposentDifferences();
        }
        #endregion

        #region Designer

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both trees share contextMenuStripTV and the double-click handler. The two edit buttons
        /// share tsBtnEdit_Click, which tells them apart by sender.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormDeltaReportTreeView));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.treeViewSrc1 = new DiffTreeViewControl();
            this.contextMenuStripTV = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.treeViewSrc2 = new DiffTreeViewControl();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabelInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelReport = new System.Windows.Forms.ToolStripStatusLabel();
            this.imageListMenu = new System.Windows.Forms.ImageList(this.components);
            this.toolStripToolbar = new System.Windows.Forms.ToolStrip();
            this.tsBtnEditLeft = new System.Windows.Forms.ToolStripButton();
            this.tsBtnEditRight = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsBtnShowDiff = new System.Windows.Forms.ToolStripButton();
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
            this.splitContainer1.Panel1.Controls.Add(this.treeViewSrc1);
            this.splitContainer1.Panel2.Controls.Add(this.treeViewSrc2);
            this.splitContainer1.Size = new System.Drawing.Size(1016, 673);
            this.splitContainer1.SplitterDistance = 504;
            this.splitContainer1.TabIndex = 1;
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
            this.treeViewSrc1.ShowNodeToolTips = true;
            this.treeViewSrc1.Size = new System.Drawing.Size(504, 673);
            this.treeViewSrc1.TabIndex = 0;
            this.treeViewSrc1.DeltaNodeDoubleClickedEvent += new System.EventHandler<DiffTreeViewControl.DeltaNodeDoubleClickedEventArgs>(this.treeViewSrc_DeltaNodeDoubleClickedEvent);
            // 
            // contextMenuStripTV
            // 
            this.contextMenuStripTV.Name = "contextMenuStripTV";
            this.contextMenuStripTV.Size = new System.Drawing.Size(61, 4);
            this.contextMenuStripTV.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripTV_Opening);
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
            this.treeViewSrc2.ShowNodeToolTips = true;
            this.treeViewSrc2.Size = new System.Drawing.Size(508, 673);
            this.treeViewSrc2.TabIndex = 1;
            this.treeViewSrc2.DeltaNodeDoubleClickedEvent += new System.EventHandler<DiffTreeViewControl.DeltaNodeDoubleClickedEventArgs>(this.treeViewSrc_DeltaNodeDoubleClickedEvent);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabelInfo,
            this.toolStripStatusLabelReport});
            this.statusStrip1.Location = new System.Drawing.Point(0, 712);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1016, 22);
            this.statusStrip1.TabIndex = 2;
            this.statusStrip1.Text = "statusStripDeltaReport";
            // 
            // toolStripStatusLabelInfo
            // 
            this.toolStripStatusLabelInfo.Name = "toolStripStatusLabelInfo";
            this.toolStripStatusLabelInfo.Size = new System.Drawing.Size(997, 17);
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
            this.toolStripToolbar.Size = new System.Drawing.Size(1016, 39);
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
            // FormDeltaReportTreeView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1016, 734);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.toolStripToolbar);
            this.Controls.Add(this.statusStrip1);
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

        #endregion
    }
}
