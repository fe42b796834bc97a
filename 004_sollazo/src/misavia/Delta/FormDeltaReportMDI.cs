/*
 * Hosts one comparison result as an MDI container whose first child is a maximized tree view built
 * in the Load handler from the DeltaObject and diff count set through the write-only properties. A
 * detail request from the tree opens a details child, after closing any details child for the same
 * rowset definition name; a text-difference request from a details child opens a text viewer,
 * after closing every existing viewer. A confirmed Options dialog makes each child refresh its
 * colors. OnShown and OnClosed set and clear DeltaFormsManager.frmReport. LaunchEditor maps a
 * delta node's rowset definition name to a frmSingleRepEditor dialog, gathering keys from the node
 * and its ancestors through GetTreePrimaryKey.
 */
using System;
using System.Windows.Forms;
using DalteRia.Toolkit.Window;
using DalteRia.Toolkit.Window.Ext;
using DalteRia.Framework.Window.Ext;

namespace misavia.Delta
{
    public partial class FormDeltaReportMDI : Form
    {
        // SDEditor main form reference
        frmBaseSBEditor m_repEditor = null;

        // Translator reference
        ControlTextTranslator m_translator = null;

        // Result of comparison engine
        DeltaObject m_deltaObj = null;

        // SQLD flag
        bool m_bSQLD = false;
        
        // Diff count
        int m_iDiffCount = 0;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="repEditor">main form reference</param>
        /// <param name="translator">translator reference</param>
        public FormDeltaReportMDI(frmBaseSBEditor repEditor, ControlTextTranslator translator, bool bSQLD)
        {
            // InitializeComponent has to come first, because TranslateControl walks controls that
            // only exist after it runs; a null translator throws here, in the constructor.
            InitializeComponent();

            // Save references
            m_repEditor = repEditor;
            // The same translator is handed to every child form and to the Options dialog, so this
            // reference must stay valid while the form is open.
            m_translator = translator;

            // Translate controls
            m_translator.TranslateControl(this);

            // SQLD flag
            m_bSQLD = bSQLD;
        }
        #region Public properties
        // DeltaObject
        public DeltaObject deltaObj
        {
            // Write-only. The value is read in three places: the Load handler passes it to the
            // tree view, each new details form receives it, and the About handler reads its
            // Source1Connection. It therefore has to be set before Show; the About handler
            // dereferences it without a null check.
            set { m_deltaObj = value; }
        }
        // DiffCount
        public int DiffCount
        {
            // Read only once, when the Load handler copies it into the tree view. Setting it after
            // the form has loaded does not reach the tree view that already exists.
            set { m_iDiffCount = value; }
        }
        #endregion
        #region Form events
        /// <summary>
        /// Form load event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormDeltaReportMDI_Load(object sender, EventArgs e)
        {
            // Table viewer
            FormDeltaReportTreeView frmDeltaReport = new FormDeltaReportTreeView(((frmManagedForm)m_repEditor).Application, m_translator);

            // Assign DeltaObj
            frmDeltaReport.deltaObj = m_deltaObj;

            // Assign diff count
            frmDeltaReport.DiffCount = m_iDiffCount;

            // Set MDI parent
            frmDeltaReport.MdiParent = this;

            // Maximize
            frmDeltaReport.WindowState = FormWindowState.Maximized;

            // No control box
            frmDeltaReport.ControlBox = false;

            // Hook event
            frmDeltaReport.DeltaNodeDetailEvent += new EventHandler<FormDeltaReportTreeView.DeltaNodeDetailEventArgs>(frmDeltaReport_DeltaNodeDetailEvent);

            // Show
            frmDeltaReport.Show();
        }

        // Report details request from tree
        private void frmDeltaReport_DeltaNodeDetailEvent(object sender, FormDeltaReportTreeView.DeltaNodeDetailEventArgs e)
        {
            // Instanciate FormDeltaReportDetails
            FormDeltaReportDetails frmDeltaReportDetails = new FormDeltaReportDetails(m_translator, m_bSQLD);

            // First close any previous details of same type
            foreach (Form mdiChild in this.MdiChildren)
            {
                // Child form is details?
                FormDeltaReportDetails childFrmDeltaReportDetails = mdiChild as FormDeltaReportDetails;
                // The as-cast yields null for the tree view and the text viewers, so only details
                // windows are tested. The new details form is not an MDI child yet, so this loop
                // cannot close it. Closing children during the loop is possible because
                // MdiChildren returns an array built at the time of the call. Example: with
                // details windows open for DELTATABLE and DELTACOL nodes, a request for another
                // DELTATABLE node closes the first window and keeps the DELTACOL one.
                if (childFrmDeltaReportDetails != null)
                {
                    // Same type?
                    if (childFrmDeltaReportDetails.nodeDelta.PrimaryKeyItem.m_strRowsetDefName == e.Node.PrimaryKeyItem.m_strRowsetDefName)
                        // Close it
                        childFrmDeltaReportDetails.Close();
                }
            }

            // Assign DeltaObj
            frmDeltaReportDetails.deltaObj = m_deltaObj;

            // Set MDI parent
            frmDeltaReportDetails.MdiParent = this;

            // Avoid form unpolite delayed display by setting it invisible for now
            frmDeltaReportDetails.WindowState = FormWindowState.Minimized;

            // Assign DeltaNode
            frmDeltaReportDetails.nodeDelta = e.Node;

            // Hook event
            frmDeltaReportDetails.TextDiffDetailEvent += new EventHandler<FormDeltaReportDetails.TextDiffDetailEventArgs>(frmDeltaReportDetails_TextDiffDetailEvent);

            // Show
            frmDeltaReportDetails.Show();

            // Now maximized
            frmDeltaReportDetails.WindowState = FormWindowState.Maximized;
        }
        // Details about text difference requested
        private void frmDeltaReportDetails_TextDiffDetailEvent(object sender, FormDeltaReportDetails.TextDiffDetailEventArgs e)
        {
            // First close any previous viewer
            foreach (Form mdiChild in this.MdiChildren)
            {
                // Child form is viewer?
                FormTextDiffViewer childFTDV = mdiChild as FormTextDiffViewer;
                // Unlike details windows, viewers are closed without comparing anything, so at
                // most one text viewer is open once the new one is shown.
                if (childFTDV != null)
                {
                    // The replacement viewer is created after this loop ends, so it cannot be
                    // closed here.
                    childFTDV.Close();
                }
            }
            // Instanciate viewer
            FormTextDiffViewer frmTextDiffViewer = new FormTextDiffViewer(m_translator, e.SrcName1, e.SrcName2, e.Text1, e.Text2);

            // Set title
            frmTextDiffViewer.Text = e.Title;

            // Set MDI parent
            frmTextDiffViewer.MdiParent = this;

            // Avoid form unpolite delayed display
            frmTextDiffViewer.WindowState = FormWindowState.Minimized;

            // Show
            frmTextDiffViewer.Show();
            // Now maximized
            frmTextDiffViewer.WindowState = FormWindowState.Maximized;
        }
        #endregion
        #region Menus
        /// <summary>
        /// Exit menu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Closing the parent also closes its MDI children, and OnClosed then clears the
            // DeltaFormsManager reference.
            this.Close();
        }

        /// <summary>
        /// Only details windows are closed here; the tree view and any text viewer stay open.
        /// </summary>
        private void closeAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Close all details child forms
            foreach (Form childFrm in this.MdiChildren)
            {
                // The as-cast returns null for the other child types, and those are skipped.
                FormDeltaReportDetails childDetail = childFrm as FormDeltaReportDetails;
                if (childDetail != null)
                    childDetail.Close();
            }
        }

        /// <summary>
        /// Help menu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void helpToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // HTML HELP
            string strHelpFile = @"file://" + Environment.CurrentDirectory + @"\DeltaWizard.chm";
            Help.ShowHelp(this, strHelpFile);
        }

        /// <summary>
        /// About menu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Build About dialog
            DalteRia.About.frmAbout frm = new DalteRia.About.frmAbout(m_deltaObj.Source1Connection.Application);

            // Display modal
            using (frm)
            {
                // The dialog is modal and owned by this form; the using block disposes it once
                // ShowDialog returns. It is built from the application of the first source
                // connection, so m_deltaObj must already be set.
                frm.ShowDialog(this);
            }
        }

        /// <summary>
        /// Options menu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void optionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The options form gets the shared translator so that its texts are translated like
            // the rest of the report.
            FormOptions frmOptions = new FormOptions(m_translator);
            using (frmOptions)
            {
                // Only OK triggers the color refresh; any other result leaves the open children as
                // they are.
                if (frmOptions.ShowDialog(this) == DialogResult.OK)
                {
                    // Refresh all forms?
                    foreach (Form child in MdiChildren)
                    {
                        // The dispatch compares the simple type name as a string, so a child whose
                        // runtime type has another name, including a derived class, matches no
                        // case and is skipped.
                        switch (child.GetType().Name)
                        {
                            // Viewer
                            case "FormDeltaReportTreeView":
                                FormDeltaReportTreeView frmDeltaReportTreeView = child as FormDeltaReportTreeView;
                                // Recolors the tree nodes from the options just saved.
                                frmDeltaReportTreeView.RefreshNodesColor();
                                break;
                            // Detail
                            case "FormDeltaReportDetails":
                                FormDeltaReportDetails frmDeltaReportDetails = child as FormDeltaReportDetails;
                                // Recolors the labels of this details window.
                                frmDeltaReportDetails.RefreshLabelsColor();
                                break;
                            // Text Viewer
                            case "FormTextDiffViewer":
                                FormTextDiffViewer frmTextDiffViewer = child as FormTextDiffViewer;
                                // Recolors the text of the open text viewer.
                                frmTextDiffViewer.RefreshTextColor();
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Arrange MDI children - horizontal
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MosaiqueHorzToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Tiles the open children one under another; the Window menu also lists them, because
            // it is set as the strip's MdiWindowListItem.
            this.LayoutMdi(MdiLayout.TileHorizontal);
        }
        /// <summary>
        /// Arrange MDI children - vertical
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MosaiqueVertToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Tiles the open children side by side.
            this.LayoutMdi(MdiLayout.TileVertical);
        }
        /// <summary>
        /// Arrange MDI children - cascade
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CascadeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Arranges the open children in overlapping cascade.
            this.LayoutMdi(MdiLayout.Cascade);
        }
        #endregion
        #region Private methods
        /// <summary>
        /// OnShow
        /// </summary>
        /// <param name="e"></param>
        protected override void OnShown(EventArgs e)
        {
            // Assign form so that the tree-view can close it if necessary
            DeltaFormsManager.frmReport = this;

            // Registration waits for the first Shown event, so until then DeltaFormsManager does
            // not refer to this form, even though it has been constructed and loaded.
            base.OnShown(e);
        }

        /// <summary>
        /// OnClosed
        /// </summary>
        /// <param name="e"></param>
        protected override void OnClosed(EventArgs e)
        {
            // Release form
            DeltaFormsManager.frmReport = null;

            // The reference is cleared before base.OnClosed raises the Closed event, so Closed
            // handlers already see no registered report form.
            base.OnClosed(e);
        }

        /// <summary>
        /// Get primary key string for a given treeview node,
        /// and choose to get the second source or first source primary key
        /// </summary>
        /// <param name="primaryKeyItem">Node primary key</param>
        /// <param name="iIndex">Index of item (0 if any)</param>
        /// <param name="bSecondSourcePK">TRUE for second source, FALSE for first</param>
        /// <returns></returns>
        private string GetTreePrimaryKey(DeltaObject.PrimaryKeyItem primaryKeyItem, int iIndex, bool bSecondSourcePK)
        {
            // Holds the key taken from whichever source the two tests below pick.
            string strPrimaryKey;

            // The second source is used only when it is requested and the item is a
            // DoublePrimaryKeyItem. A plain PrimaryKeyItem falls back to its own first-source key
            // even when bSecondSourcePK is true.
            if (bSecondSourcePK
                && primaryKeyItem is DeltaObject.DoublePrimaryKeyItem)
                // Get second item
                strPrimaryKey = (primaryKeyItem as DeltaObject.DoublePrimaryKeyItem).SecondPrimaryKeyItem[iIndex];
            else
                // Work on first item
                strPrimaryKey = primaryKeyItem[iIndex];
            
            // Which index is valid depends on the item; callers in LaunchEditor pass 0, 1 or 2
            // according to the rowset definition.
            return strPrimaryKey;
        }
        /// <summary>
        /// Get primary key string for a given treeview node,
        /// and choose to get the second source or first source primary key
        /// </summary>
        /// <param name="primaryKeyItem">Node primary key</param>
        /// <param name="bSecondSourcePK">TRUE for second source, FALSE for first</param>
        /// <returns></returns>
        private string GetTreePrimaryKey(DeltaObject.PrimaryKeyItem primaryKeyItem, bool bSecondSourcePK)
        {
            // Shorthand for key index 0, the form used by most calls in LaunchEditor.
            return GetTreePrimaryKey(primaryKeyItem, 0, bSecondSourcePK);
        }

        /// <summary>
        /// Launch editor for a given node
        /// </summary>
        /// <param name="deltaNode">item to edit</param>
        /// <param name="bIsSecondSource">second source flag</param>
        public void LaunchEditor(DeltaObject.DeltaNode deltaNode, bool bIsSecondSource)
        {
            // ToUpper makes the match ignore case. Every case reads keys from the node and a fixed
            // number of ancestors, so the node must have that many parents. A name that matches no
            // case does nothing. Example: for DELTATABLEINDCOL the keys come from
            // Parent.Parent.Parent.Parent, Parent.Parent.Parent and Parent.Parent, the same three
            // levels that DELTATABLE reads from the node itself upward, so the table dialog opens
            // for the node's grandparent.
            switch (deltaNode.PrimaryKeyItem.m_strRowsetDefName.ToUpper())
            {
                case "DELTASYS":
                    // Needs only the node's own key.
                    frmSingleRepEditor.ShowSystemDialog(this, m_repEditor, GetTreePrimaryKey(deltaNode.PrimaryKeyItem, bIsSecondSource), true);
                    break;
                case "DELTASECTION":
                    // Passes the parent key before the node key, outermost first, as the deeper
                    // cases do.
                    frmSingleRepEditor.ShowSectionDialog(this, m_repEditor, GetTreePrimaryKey(deltaNode.Parent.PrimaryKeyItem, bIsSecondSource), GetTreePrimaryKey(deltaNode.PrimaryKeyItem, bIsSecondSource), true);
                    break;
                case "DELTACOL":
                    // The column dialog takes one extra flag after true, passed here as false.
                    frmSingleRepEditor.ShowColumnDialog(this, m_repEditor, GetTreePrimaryKey(deltaNode.Parent.Parent.PrimaryKeyItem, bIsSecondSource), GetTreePrimaryKey(deltaNode.Parent.PrimaryKeyItem, bIsSecondSource), GetTreePrimaryKey(deltaNode.PrimaryKeyItem, bIsSecondSource), true, false);
                    break;
                case "DELTATABLE":
                    // Reads three levels: grandparent, parent and the node itself.
                    frmSingleRepEditor.ShowTableDialog(this, m_repEditor, GetTreePrimaryKey(deltaNode.Parent.Parent.PrimaryKeyItem, bIsSecondSource), GetTreePrimaryKey(deltaNode.Parent.PrimaryKeyItem, bIsSecondSource), GetTreePrimaryKey(deltaNode.PrimaryKeyItem, bIsSecondSource), true);
                    break;
                case "DELTATABLECOL":
                case "DELTATABLEIND":
                case "DELTATABLEFK":
                    // The keys are shifted up one level from DELTATABLE, so the dialog opens for
                    // the parent node.
                    frmSingleRepEditor.ShowTableDialog(this, m_repEditor, GetTreePrimaryKey(deltaNode.Parent.Parent.Parent.PrimaryKeyItem, bIsSecondSource), GetTreePrimaryKey(deltaNode.Parent.Parent.PrimaryKeyItem, bIsSecondSource), GetTreePrimaryKey(deltaNode.Parent.PrimaryKeyItem, bIsSecondSource), true);
                    break;
                case "DELTATABLEINDCOL":
                case "DELTATABLEFKCOL":
                    // Shifted up two levels, so the dialog opens for the grandparent node.
                    frmSingleRepEditor.ShowTableDialog(this, m_repEditor, GetTreePrimaryKey(deltaNode.Parent.Parent.Parent.Parent.PrimaryKeyItem, bIsSecondSource), GetTreePrimaryKey(deltaNode.Parent.Parent.Parent.PrimaryKeyItem, bIsSecondSource), GetTreePrimaryKey(deltaNode.Parent.Parent.PrimaryKeyItem, bIsSecondSource), true);
                    break;
                case "DELTAFLD":
                    // Three levels, ending with the node's own key.
                    frmSingleRepEditor.ShowFieldDialog(this, m_repEditor, GetTreePrimaryKey(deltaNode.Parent.Parent.PrimaryKeyItem, bIsSecondSource), GetTreePrimaryKey(deltaNode.Parent.PrimaryKeyItem, bIsSecondSource), GetTreePrimaryKey(deltaNode.PrimaryKeyItem, bIsSecondSource), true);
                    break;
                case "DELTAFLDTXT":
                    // Shifted up one level from DELTAFLD, so the field dialog opens for the
                    // parent.
                    frmSingleRepEditor.ShowFieldDialog(this, m_repEditor, GetTreePrimaryKey(deltaNode.Parent.Parent.Parent.PrimaryKeyItem, bIsSecondSource), GetTreePrimaryKey(deltaNode.Parent.Parent.PrimaryKeyItem, bIsSecondSource), GetTreePrimaryKey(deltaNode.Parent.PrimaryKeyItem, bIsSecondSource), true);
                    break;
                case "DELTAPROGRAM":
                case "DELTAMODULE":
                    // Both names share one module dialog and read three levels up to the node
                    // itself.
                    frmSingleRepEditor.ShowModuleDialog(this, m_repEditor, GetTreePrimaryKey(deltaNode.Parent.Parent.PrimaryKeyItem, bIsSecondSource), GetTreePrimaryKey(deltaNode.Parent.PrimaryKeyItem, bIsSecondSource), GetTreePrimaryKey(deltaNode.PrimaryKeyItem, bIsSecondSource), true);
                    break;
                case "DELTAAPPMACRO":
                    // Besides the four keys at index 0 from great-grandparent down to the node,
                    // the node's key at index 1 is passed as a fifth argument.
                    frmSingleRepEditor.ShowMacroDialog(this, m_repEditor, GetTreePrimaryKey(deltaNode.Parent.Parent.Parent.PrimaryKeyItem, bIsSecondSource), GetTreePrimaryKey(deltaNode.Parent.Parent.PrimaryKeyItem, bIsSecondSource), GetTreePrimaryKey(deltaNode.Parent.PrimaryKeyItem, bIsSecondSource), GetTreePrimaryKey(deltaNode.PrimaryKeyItem, bIsSecondSource), GetTreePrimaryKey(deltaNode.PrimaryKeyItem, 1, bIsSecondSource), true);
                    break;
                case "DELTAAPPMACROARG":
                    // The DELTAAPPMACRO layout shifted up one level, including index 1 taken from
                    // the parent rather than the node.
                    frmSingleRepEditor.ShowMacroDialog(this, m_repEditor, GetTreePrimaryKey(deltaNode.Parent.Parent.Parent.Parent.PrimaryKeyItem, bIsSecondSource), GetTreePrimaryKey(deltaNode.Parent.Parent.Parent.PrimaryKeyItem, bIsSecondSource), GetTreePrimaryKey(deltaNode.Parent.Parent.PrimaryKeyItem, bIsSecondSource), GetTreePrimaryKey(deltaNode.Parent.PrimaryKeyItem, bIsSecondSource), GetTreePrimaryKey(deltaNode.Parent.PrimaryKeyItem, 1, bIsSecondSource), true);
                    break;
                case "DELTAPROGRAMTXT":
                case "DELTAMODULELST":
                    // The module layout shifted up one level, so the dialog opens for the parent.
                    frmSingleRepEditor.ShowModuleDialog(this, m_repEditor, GetTreePrimaryKey(deltaNode.Parent.Parent.Parent.PrimaryKeyItem, bIsSecondSource), GetTreePrimaryKey(deltaNode.Parent.Parent.PrimaryKeyItem, bIsSecondSource), GetTreePrimaryKey(deltaNode.Parent.PrimaryKeyItem, bIsSecondSource), true);
                    break;
                case "DELTAGRP":
                    // Four levels, from great-grandparent down to the node.
                    frmSingleRepEditor.ShowRowsetDialog(this, m_repEditor, GetTreePrimaryKey(deltaNode.Parent.Parent.Parent.PrimaryKeyItem, bIsSecondSource), GetTreePrimaryKey(deltaNode.Parent.Parent.PrimaryKeyItem, bIsSecondSource), GetTreePrimaryKey(deltaNode.Parent.PrimaryKeyItem, bIsSecondSource), GetTreePrimaryKey(deltaNode.PrimaryKeyItem, bIsSecondSource), true);
                    break;
                case "DELTAGRPTXT":
                case "DELTAGRPFLD":
                case "DELTAGRPFLDTXT":
                    // The three names share the DELTAGRP layout shifted up one level.
                    frmSingleRepEditor.ShowRowsetDialog(this, m_repEditor, GetTreePrimaryKey(deltaNode.Parent.Parent.Parent.Parent.PrimaryKeyItem, bIsSecondSource), GetTreePrimaryKey(deltaNode.Parent.Parent.Parent.PrimaryKeyItem, bIsSecondSource), GetTreePrimaryKey(deltaNode.Parent.Parent.PrimaryKeyItem, bIsSecondSource), GetTreePrimaryKey(deltaNode.Parent.PrimaryKeyItem, bIsSecondSource), true);
                    break;
                case "DELTACRD":
                    // Four levels, ending with the node's own key.
                    frmSingleRepEditor.ShowRowsetTreeDefDialog(this, m_repEditor, GetTreePrimaryKey(deltaNode.Parent.Parent.Parent.PrimaryKeyItem, bIsSecondSource), GetTreePrimaryKey(deltaNode.Parent.Parent.PrimaryKeyItem, bIsSecondSource), GetTreePrimaryKey(deltaNode.Parent.PrimaryKeyItem, bIsSecondSource), GetTreePrimaryKey(deltaNode.PrimaryKeyItem, bIsSecondSource), true);
                    break;
                case "DELTACRDGRP":
                    // The DELTACRD layout shifted up one level.
                    frmSingleRepEditor.ShowRowsetTreeDefDialog(this, m_repEditor, GetTreePrimaryKey(deltaNode.Parent.Parent.Parent.Parent.PrimaryKeyItem, bIsSecondSource), GetTreePrimaryKey(deltaNode.Parent.Parent.Parent.PrimaryKeyItem, bIsSecondSource), GetTreePrimaryKey(deltaNode.Parent.Parent.PrimaryKeyItem, bIsSecondSource), GetTreePrimaryKey(deltaNode.Parent.PrimaryKeyItem, bIsSecondSource), true);
                    break;
                case "DELTAHTMLFILE":
                    // Four levels, ending with the node's own key.
                    frmSingleRepEditor.ShowHTMLFileDialog(this, m_repEditor, GetTreePrimaryKey(deltaNode.Parent.Parent.Parent.PrimaryKeyItem, bIsSecondSource), GetTreePrimaryKey(deltaNode.Parent.Parent.PrimaryKeyItem, bIsSecondSource), GetTreePrimaryKey(deltaNode.Parent.PrimaryKeyItem, bIsSecondSource), GetTreePrimaryKey(deltaNode.PrimaryKeyItem, bIsSecondSource), true);
                    break;
                case "DELTAHTMLFILELST":
                    // The DELTAHTMLFILE layout shifted up one level.
                    frmSingleRepEditor.ShowHTMLFileDialog(this, m_repEditor, GetTreePrimaryKey(deltaNode.Parent.Parent.Parent.Parent.PrimaryKeyItem, bIsSecondSource), GetTreePrimaryKey(deltaNode.Parent.Parent.Parent.PrimaryKeyItem, bIsSecondSource), GetTreePrimaryKey(deltaNode.Parent.Parent.PrimaryKeyItem, bIsSecondSource), GetTreePrimaryKey(deltaNode.Parent.PrimaryKeyItem, bIsSecondSource), true);
                    break;
                case "DELTAATOM":
                {
                    // Key index 0 of the node selects the dialog; indexes 1 and 2 then supply
                    // further arguments.
                    string strDeltaType = GetTreePrimaryKey(deltaNode.PrimaryKeyItem, bIsSecondSource);
                    switch (strDeltaType)
                    {
                        // SQLD only
                        case "1":
                            // Passes key index 2 as the fourth key where the atom dialog would
                            // pass index 0.
                            frmSingleRepEditor.ShowSQLDialog(this, m_repEditor, GetTreePrimaryKey(deltaNode.Parent.Parent.Parent.PrimaryKeyItem, bIsSecondSource), GetTreePrimaryKey(deltaNode.Parent.Parent.PrimaryKeyItem, bIsSecondSource), GetTreePrimaryKey(deltaNode.Parent.PrimaryKeyItem, bIsSecondSource), GetTreePrimaryKey(deltaNode.PrimaryKeyItem, 2, bIsSecondSource), true);
                            break;
                        default:
                            // Passes index 2 before index 1 after the four index-0 keys.
                            frmSingleRepEditor.ShowAtomDialog(this, m_repEditor, GetTreePrimaryKey(deltaNode.Parent.Parent.Parent.PrimaryKeyItem, bIsSecondSource), GetTreePrimaryKey(deltaNode.Parent.Parent.PrimaryKeyItem, bIsSecondSource), GetTreePrimaryKey(deltaNode.Parent.PrimaryKeyItem, bIsSecondSource), GetTreePrimaryKey(deltaNode.PrimaryKeyItem, bIsSecondSource), GetTreePrimaryKey(deltaNode.PrimaryKeyItem, 2, bIsSecondSource), GetTreePrimaryKey(deltaNode.PrimaryKeyItem, 1, bIsSecondSource), true);
                            break;
                    }
                }
                    // The inner switch needs its own block and break, because the outer case must
                    // not fall through to DELTABLOB.
                    break;
                case "DELTABLOB":
                    // Index 1 is passed before index 0 for the node's key.
                    frmSingleRepEditor.ShowBlobDialog(this, m_repEditor, GetTreePrimaryKey(deltaNode.Parent.Parent.Parent.PrimaryKeyItem, bIsSecondSource), GetTreePrimaryKey(deltaNode.Parent.Parent.PrimaryKeyItem, bIsSecondSource), GetTreePrimaryKey(deltaNode.Parent.PrimaryKeyItem, bIsSecondSource), GetTreePrimaryKey(deltaNode.PrimaryKeyItem, 1, bIsSecondSource), GetTreePrimaryKey(deltaNode.PrimaryKeyItem, 0, bIsSecondSource), true);
                    break;
                case "DELTABLOBDATA":
                    // The DELTABLOB layout shifted up one level, with index 1 and index 0 both
                    // read from the parent.
                    frmSingleRepEditor.ShowBlobDialog(this, m_repEditor, GetTreePrimaryKey(deltaNode.Parent.Parent.Parent.Parent.PrimaryKeyItem, bIsSecondSource), GetTreePrimaryKey(deltaNode.Parent.Parent.Parent.PrimaryKeyItem, bIsSecondSource), GetTreePrimaryKey(deltaNode.Parent.Parent.PrimaryKeyItem, bIsSecondSource), GetTreePrimaryKey(deltaNode.Parent.PrimaryKeyItem, 1, bIsSecondSource), GetTreePrimaryKey(deltaNode.Parent.PrimaryKeyItem, 0, bIsSecondSource), true);
                    break;
                case "DELTAACTION":
                    // Four levels, ending with the node's own key.
                    frmSingleRepEditor.ShowActionDialog(this, m_repEditor, GetTreePrimaryKey(deltaNode.Parent.Parent.Parent.PrimaryKeyItem, bIsSecondSource), GetTreePrimaryKey(deltaNode.Parent.Parent.PrimaryKeyItem, bIsSecondSource), GetTreePrimaryKey(deltaNode.Parent.PrimaryKeyItem, bIsSecondSource), GetTreePrimaryKey(deltaNode.PrimaryKeyItem, bIsSecondSource), true);
                    break;
                case "DELTAACTIONTXT":
                    // The DELTAACTION layout shifted up one level.
                    frmSingleRepEditor.ShowActionDialog(this, m_repEditor, GetTreePrimaryKey(deltaNode.Parent.Parent.Parent.Parent.PrimaryKeyItem, bIsSecondSource), GetTreePrimaryKey(deltaNode.Parent.Parent.Parent.PrimaryKeyItem, bIsSecondSource), GetTreePrimaryKey(deltaNode.Parent.Parent.PrimaryKeyItem, bIsSecondSource), GetTreePrimaryKey(deltaNode.Parent.PrimaryKeyItem, bIsSecondSource), true);
                    break;
                case "DELTAMENUITEM":
                    // Four levels, ending with the node's own key.
                    frmSingleRepEditor.ShowMenuItemDialog(this, m_repEditor, GetTreePrimaryKey(deltaNode.Parent.Parent.Parent.PrimaryKeyItem, bIsSecondSource), GetTreePrimaryKey(deltaNode.Parent.Parent.PrimaryKeyItem, bIsSecondSource), GetTreePrimaryKey(deltaNode.Parent.PrimaryKeyItem, bIsSecondSource), GetTreePrimaryKey(deltaNode.PrimaryKeyItem, bIsSecondSource), true);
                    break;
                case "DELTAMENUITEMTXT":
                    // The DELTAMENUITEM layout shifted up one level.
                    frmSingleRepEditor.ShowMenuItemDialog(this, m_repEditor, GetTreePrimaryKey(deltaNode.Parent.Parent.Parent.Parent.PrimaryKeyItem, bIsSecondSource), GetTreePrimaryKey(deltaNode.Parent.Parent.Parent.PrimaryKeyItem, bIsSecondSource), GetTreePrimaryKey(deltaNode.Parent.Parent.PrimaryKeyItem, bIsSecondSource), GetTreePrimaryKey(deltaNode.Parent.PrimaryKeyItem, bIsSecondSource), true);
                    break;
                case "DELTAMENULIST":
                    // Unlike the other cases, the keys go from the node outward: node, parent,
                    // grandparent, then the node's keys at index 1 and 2.
                    frmSingleRepEditor.ShowChainingMenuDialog(this, m_repEditor, GetTreePrimaryKey(deltaNode.PrimaryKeyItem, bIsSecondSource), GetTreePrimaryKey(deltaNode.Parent.PrimaryKeyItem, bIsSecondSource), GetTreePrimaryKey(deltaNode.Parent.Parent.PrimaryKeyItem, bIsSecondSource), GetTreePrimaryKey(deltaNode.PrimaryKeyItem, 1, bIsSecondSource), GetTreePrimaryKey(deltaNode.PrimaryKeyItem, 2, bIsSecondSource), true);
                    break;
                case "DELTAMENULISTTXT":
                    // The DELTAMENULIST layout shifted up one level, with index 1 and 2 read from
                    // the parent.
                    frmSingleRepEditor.ShowChainingMenuDialog(this, m_repEditor, GetTreePrimaryKey(deltaNode.Parent.PrimaryKeyItem, bIsSecondSource), GetTreePrimaryKey(deltaNode.Parent.Parent.PrimaryKeyItem, bIsSecondSource), GetTreePrimaryKey(deltaNode.Parent.Parent.Parent.PrimaryKeyItem, bIsSecondSource), GetTreePrimaryKey(deltaNode.Parent.PrimaryKeyItem, 1, bIsSecondSource), GetTreePrimaryKey(deltaNode.Parent.PrimaryKeyItem, 2, bIsSecondSource), true);
                    break;
                case "DELTAPROENTRY":
                    // Recognized names that open no dialog, so selecting them does nothing.
                    break;
                case "DELTAPROFUNCTION":
                case "DELTAPROFUNCTXT":
                case "DELTAPROROLEFUNC":
                    break;
                case "DELTAPROROLE":
                case "DELTAPROROLETXT":
                case "DELTAPROFUNCROLE":
                    break;
                case "DELTAPROPRGGRP":
                case "DELTAPROPRGGRPMB":
                    break;
            }
        }
        #endregion
    }
}
