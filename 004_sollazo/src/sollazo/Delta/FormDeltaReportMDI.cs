/*
 * Hosts a comparison report as an MDI container. OnLoad creates a tree-view child from the delta
 * object and difference count, which must be set through deltaObj and DiffCount before the form is
 * first shown. When the tree raises its node-detail event, the form either reuses the details
 * window already showing that node's rowset type or opens a new one. Details windows raise
 * text-diff events that replace any open diff viewer with a new one. LaunchEditor maps a tree node
 * and its ancestors' keys onto a studio editor dialog, with the studio's application made current
 * for the call. The remaining menu and window handlers deal with layout, navigation, colour
 * options, XML export, closing, and registering the form in DeltaFormsManager while it is shown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using DalteRia.Toolkit;
using DalteRia.Toolkit.Window;
using sollazo.Delta;
using DalteRia.Toolkit.Window.Ext;
using DalteRia.Framework.Window;
using DalteRia.Framework.Window.Ext;

namespace sollazo.Delta
{
    public partial class FormDeltaReportMDI : Form
    {
        #region Members
        /// <summary>
        /// Win32 message id sent by SuspendDrawing with false to stop repainting, and by
        /// ResumeDrawing with true to allow it again.
        /// </summary>
        const int WM_SETREDRAW = 0x000B;

        /// <summary>
        /// Tree-view child built in OnLoad and null before that. UpdateTabItemIcon asks it for the
        /// icon of a details window's node.
        /// </summary>
        public FormDeltaReportTreeView FormDeltaTreeview;
        /// <summary>
        /// Whether the close command in the window's system menu is enabled. It starts enabled, and
        /// SetCloseBoxState applies it on each change and on every paint.
        /// </summary>
        private bool                     m_bCloseBox = true;
        /// <summary>
        /// Application of the repository editor, read in the constructor. LaunchEditor makes it
        /// current, and OnClosing reads its message texts.
        /// </summary>
        private DalteRia.Application           m_app = null;
        private frmBaseSBEditor          m_repEditor = null;
        /// <summary>
        /// Comparison result. It is handed to the tree in OnLoad and to each new details window,
        /// cast to RepDeltaObject for export, and used by the About dialog.
        /// </summary>
        private DeltaObject              m_deltaObj = null;
        /// <summary>
        /// Difference count, read only once, when OnLoad passes it to the tree.
        /// </summary>
        private int                      m_iDiffCount = 0;
        private ControlTextTranslator    m_translator;
        /// <summary>
        /// Layout helper: the form registers with it in the constructor, and OnClosed writes it to
        /// file.
        /// </summary>
        private UIConfigurationHelper   m_configHelper;
        /// <summary>
        /// Flag passed unchanged to every details window this form creates.
        /// </summary>
        private bool                    m_bSQLD;
        #endregion

        #region Constructors
        /// <summary>
        /// The order matters: InitializeComponent must run first so that the tab strip and menu
        /// items exist before they are linked to this form and translated.
        /// </summary>
        public FormDeltaReportMDI(DalteRia.Framework.Window.Ext.frmBaseSBEditor repEditor, ControlTextTranslator translator, UIConfigurationHelper configHelper, bool bSQLD)
        {
            this.InitializeComponent();
            // Links the tab strip to this form's MDI children. The handlers below treat each tab's
            // AttachedControl as one of those child forms.
            tabStripWorkSheet.MdiForm = this;
            m_app = repEditor.Application;
            m_repEditor = repEditor;
            m_translator = translator;
            m_configHelper = configHelper;
            m_bSQLD = bSQLD;

            // Translation runs after InitializeComponent, so every designer control is already
            // there to be translated.
            m_translator.TranslateControl(this);

            // Registered with the same helper that OnClosed later saves to file.
            configHelper.RegisterForm(this);
        }               
        #endregion

        #region Properties
        /// <summary>
        /// Write-only. It must be set before the form loads, because OnLoad copies the value into
        /// the tree. Details windows read the field each time one is created.
        /// </summary>
        public DeltaObject deltaObj
        {
            set
            {
                m_deltaObj = value;
            }
        }

        /// <summary>
        /// Write-only, and read only in OnLoad, so setting it after the form has loaded has no
        /// effect on the tree.
        /// </summary>
        public int DiffCount
        {
            set { m_iDiffCount = value; }
        }

        /// <summary>
        /// The setter touches the system menu only when the value really changes. OnPaint reapplies
        /// the current value in any case.
        /// </summary>
        public bool CloseBox
        {
            get { return m_bCloseBox; }
            set
            {
                if (m_bCloseBox != value)
                {
                    m_bCloseBox = value;
                    SetCloseBoxState();
                }
            }
        }
        #endregion

        #region Event Handlers
        /// <summary>
        /// The base load runs first. Then the single tree child is created, given the delta object
        /// and count, and shown inside this container.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {

            base.OnLoad(e);
            /* CREATION DE LA CHILD FORM TREEVIEW */
            FormDeltaTreeview = new FormDeltaReportTreeView(m_repEditor.Application, m_translator, m_configHelper);
            FormDeltaTreeview.deltaObj = m_deltaObj;

            FormDeltaTreeview.DiffCount = m_iDiffCount;

            // MdiParent is set before Show so the tree opens inside this container and not as a
            // top-level window.
            FormDeltaTreeview.MdiParent = this;
            // With no control box, the tree's caption offers no minimise or close buttons.
            FormDeltaTreeview.ControlBox = false;
            // Subscribing before Show means the handler is in place before the tree can raise its
            // first detail request.
            FormDeltaTreeview.DeltaNodeDetailEvent += new EventHandler<FormDeltaReportTreeView.DeltaNodeDetailEventArgs>(frmDeltaReport_DeltaNodeDetailEvent);
            FormDeltaTreeview.Show();
        }

        /// <summary>
        /// user32 imports used by SetCloseBoxState and by the drawing suspend and resume pair
        /// below.
        /// </summary>
        [DllImport("user32")]
        private static extern int EnableMenuItem(IntPtr hWndMenu, int itemID, int enable);
        [DllImport("user32")]
        private static extern IntPtr GetSystemMenu(IntPtr hWnd, int revert);
        /// <summary>
        /// The next line also begins SuspendDrawing, which sends WM_SETREDRAW with false so the
        /// window stops repainting. It does so only on Win32NT platforms.
        /// </summary>
        [DllImport("user32")]
        public static extern int SendMessage(IntPtr hWnd, int wMsg, bool wParam, int lParam); public void SuspendDrawing()
        {
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                SendMessage(this.Handle, WM_SETREDRAW, false, 0);
        }
        public void ResumeDrawing()
        {
            // Re-enables drawing only where SuspendDrawing disabled it. Refresh runs on every
            // platform, forcing one full repaint of what changed while drawing was off.
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                SendMessage(this.Handle, WM_SETREDRAW, true, 0);
            this.Refresh();
        }
        /// <summary>
        /// Used for tabs whose child is a details window. It asks the tree for the icon matching
        /// that window's node, and only on a change does it store the icon and make the layout run
        /// again.
        /// </summary>
        private void UpdateTabItemIcon(DevComponents.DotNetBar.TabItem tabItem)
        {
            if (tabItem.AttachedControl is FormDeltaReportDetails)
            {
                FormDeltaReportDetails frmDetails = (FormDeltaReportDetails)(tabItem.AttachedControl);
                // Icon.Equals and == compare references, so any different Icon object counts as a
                // change here, even if it looks the same.
                System.Drawing.Icon icon = FormDeltaTreeview.GetIconFromDeltaNode(frmDetails.NodeDelta);
                if (icon != tabItem.Icon)
                {
                    tabItem.Icon = icon;
                    // The finally re-enables drawing even if UpdateBounds throws, so the form
                    // never stays frozen.
                    try
                    {
                        SuspendDrawing();
                        // Grows the client height by one pixel and shrinks it back, for example
                        // 712 to 713 to 712, so the layout is recalculated with the new tab icon.
                        // Drawing stays suspended, so the user sees no flicker.
                        UpdateBounds(Location.X, Location.Y, Width, Height, ClientRectangle.Width, ClientRectangle.Height + 1);
                        UpdateBounds(Location.X, Location.Y, Width, Height, ClientRectangle.Width, ClientRectangle.Height - 1);
                    }
                    finally
                    {
                        this.ResumeDrawing();
                    }
                }
            }
        }

        /// <summary>
        /// Keeps one details window per rowset-definition name. A request for a node whose type is
        /// already shown just moves that window to the new node, and otherwise a new window is
        /// built.
        /// </summary>
        private void frmDeltaReport_DeltaNodeDetailEvent(object sender, FormDeltaReportTreeView.DeltaNodeDetailEventArgs e)
        {
            FormDeltaReportTreeView frmTree;
            FormDeltaReportDetails frmDetails;
            FormDeltaReportDetails frmDetailsCopy;
            FormDeltaReportDetails frmDetailsToUpdate = null;

            // The sending tree is later passed to any new details window. The cast yields null if
            // the sender is some other object.
            frmTree = sender as FormDeltaReportTreeView;

            // Atom windows are also FormDeltaReportDetails, since they are stored in that type
            // below, so they take part in this search. The loop stops at the first match.
            foreach (Form child in this.MdiChildren)
            {
                frmDetailsCopy = child as FormDeltaReportDetails;
                if (frmDetailsCopy != null)
                {
                    // Plain string equality, so names that differ only in letter case count as
                    // different rowset types.
                    if (frmDetailsCopy.NodeDelta.PrimaryKeyItem.m_strRowsetDefName == e.Node.PrimaryKeyItem.m_strRowsetDefName)
                    {
                        frmDetailsToUpdate = frmDetailsCopy;
                        break;
                    }
                }
            }

            if (frmDetailsToUpdate != null)
            {
                // Le travail est déjà largement entammé : il suffit d'afficher les nouvelles
                // informations
                frmDetailsToUpdate.NodeDelta = e.Node;
            }
            else
            {
                // ToUpper makes the atom test ignore case, so "DeltaAtom" also gets the
                // atom-specific details window.
                if (e.Node.PrimaryKeyItem.m_strRowsetDefName.ToUpper() == "DELTAATOM")
                {
                    frmDetails = new FormDeltaAtomDetails(frmTree, m_translator, m_configHelper, m_bSQLD);
                }
                else
                {
                    frmDetails = new FormDeltaReportDetails(frmTree, m_translator, m_configHelper, m_bSQLD);
                }
                // Both the delta object and the node are set before MdiParent and Show, so the
                // window has its content when it first appears.
                frmDetails.DeltaObj = m_deltaObj;
                frmDetails.NodeDelta = e.Node;
                frmDetails.MdiParent = this;
                // Only new windows get the handler. A reused window already has it, so it is never
                // attached twice.
                frmDetails.TextDiffDetailEvent += new EventHandler<FormDeltaReportDetails.TextDiffDetailEventArgs>(frmDeltaReportDetails_TextDiffDetailEvent);
                frmDetails.Show();
            }
            // Refreshes the icon of whichever tab is selected once the window has been shown or
            // updated.
            UpdateTabItemIcon(tabStripWorkSheet.SelectedTab);
        }

        /// <summary>
        /// Replaces any open diff viewers with one new viewer built from the event's two source
        /// names, two texts and title.
        /// </summary>
        private void frmDeltaReportDetails_TextDiffDetailEvent(object sender, FormDeltaReportDetails.TextDiffDetailEventArgs e)
        {
            FormTextDiffViewer frmDiff;
            FormTextDiffViewer frmDiffCopy;
            // MdiChildren returns an array, so closing viewers inside the loop does not change the
            // set being iterated.
            foreach (Form frm in this.MdiChildren)
            {
                frmDiffCopy = frm as FormTextDiffViewer;
                if (frmDiffCopy != null)
                {
                    frmDiffCopy.Close();
                }
            }
            frmDiff = new FormTextDiffViewer(m_translator, e.SrcName1,e.SrcName2,e.Text1,e.Text2);
            frmDiff.Text = e.Title;
            frmDiff.MdiParent = this;
            // Force une mise à jour de la fenetre, car bon désob ! 
            frmDiff.WindowState = FormWindowState.Minimized;
            frmDiff.Show();
            // The viewer is shown minimised first and then maximised, so it ends up maximised
            // inside this container.
            frmDiff.WindowState = FormWindowState.Maximized;
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Closing goes through OnClosing, which asks the user to confirm and then closes every
            // child.
            this.Close();
        }

        /// <summary>
        /// Closes only details windows, atom details included because they derive from that type.
        /// The tree and any diff viewer stay open.
        /// </summary>
        private void closeAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormDeltaReportDetails frmDetails;
            foreach (Form frm in this.MdiChildren)
            {
                frmDetails = frm as FormDeltaReportDetails;
                if (frmDetails != null)
                {
                    frmDetails.Close();
                }
            }
        }

        private void helpToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // The help file's path is built from the process's current directory, so it depends on
            // where the process was started from, not where the executable lives.
            String strHelp = ("file://" + System.Environment.CurrentDirectory + "\\DeltaWizard.chm");
            System.Windows.Forms.Help.ShowHelp(this, strHelp);
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The dialog gets the application of the delta object's first source connection, not
            // m_app, so m_deltaObj must already be set.
            using (DalteRia.About.frmAbout dlg = new DalteRia.About.frmAbout(m_deltaObj.Source1Connection.Application))
            {
                dlg.ShowDialog(this);
            }
        }

        private void optionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (FormOptions frmOptions = new FormOptions(m_translator))
            {
                // Colours are refreshed only when the options dialog returns OK. Cancel leaves
                // every child unchanged.
                if(frmOptions.ShowDialog(this) == DialogResult.OK)
                {
                    foreach (Form frm in this.MdiChildren)
                    {
                        // Matches the exact runtime type name. Children whose type name is not
                        // listed are skipped.
                        switch (frm.GetType().Name)
                        {
                            case "FormDeltaReportTreeView":
                                ((FormDeltaReportTreeView)frm).RefreshNodesColor();
                                break;
                            case "FormDeltaReportDetails":
                                ((FormDeltaReportDetails)frm).RefreshLabelsColor();
                                break;
                            case "FormTextDiffViewer":
                                ((FormTextDiffViewer)frm).RefreshTextColor();
                                break;

                        }

                    }
                }

            }
        }

        private void MosaiqueVertToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LayoutMdi(MdiLayout.TileVertical);
        }

        private void MosaiqueHorzToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LayoutMdi(MdiLayout.TileHorizontal);
        }

        private void CascadeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LayoutMdi(MdiLayout.Cascade);
        }

        /// <summary>
        /// Steps one place through MdiChildren order from the active child and brings that form to
        /// the front. There is no wrap-around: with three children and the active one at index 2,
        /// "next" gives 3, which is out of range, so nothing happens.
        /// </summary>
        private void MoveToWindow(bool bPrev)
        {
            const int WindowsIncr = 1;
            const int WindowsDecr = (-1);

            Form child = this.ActiveMdiChild;
            if (child != null)
            {
                List<Form> liForm = new List<Form>(MdiChildren);

                // IndexOf returns -1 when the active form is not in the list, and then nothing
                // moves.
                int iCurrentIndex = liForm.IndexOf(child);
                if (iCurrentIndex != -1)
                {
                    iCurrentIndex += (bPrev ? WindowsDecr : WindowsIncr);
                    if ((iCurrentIndex >= 0) && (iCurrentIndex < liForm.Count))
                    {
                        liForm[iCurrentIndex].BringToFront();
                    }
                }
            }
        }

        /// <summary>
        /// Next moves to a higher index in MdiChildren order.
        /// </summary>
        private void NextWindowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MoveToWindow(false);
        }

        /// <summary>
        /// Previous moves to a lower index in MdiChildren order.
        /// </summary>
        private void PreviousWindowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MoveToWindow(true);
        }

        /// <summary>
        /// Runs on every child activation. It keeps the navigation items in line with
        /// MoveToWindow's no-wrap rule, then has a details window reload its node.
        /// </summary>
        private void FormDeltaReportMDI_MdiChildActivate(object sender, EventArgs e)
        {
            Form child = this.ActiveMdiChild;
            if (child != null)
            {
                List<Form> liForm = new List<Form>(this.MdiChildren);

                int iCurrentIndex = liForm.IndexOf(child);

                // Example: with three children, the first one active disables Previous, the last
                // disables Next, and the middle one enables both. A single child disables both.
                PreviousWindowToolStripMenuItem.Enabled = iCurrentIndex == 0 ? false : true;
                NextWindowToolStripMenuItem.Enabled = iCurrentIndex == (liForm.Count - 1) ? false : true;

                // A details window shows its item's lines again: the rowsets it shows are shared by
                // the windows of other items, which read their own lines into them.
                FormDeltaReportDetails frmDetails = child as FormDeltaReportDetails;
                // Skipped when the activated child is not a details window or has no node yet.
                // Assigning the property to itself triggers its setter's reload.
                if (frmDetails != null && frmDetails.NodeDelta != null)
                    frmDetails.NodeDelta = frmDetails.NodeDelta;
            }
        }

        protected override void OnShown(EventArgs e)
        {
            // The form is registered in the shared DeltaFormsManager before the base raises Shown,
            // so Shown handlers already find it.
            DeltaFormsManager.frmReport = this;

            base.OnShown(e);
        }

        protected override void OnClosed(EventArgs e)
        {
            // The registration is cleared first, so nothing reaches this form through the manager
            // while it finishes closing.
            DeltaFormsManager.frmReport = null;

            // Sauvegarde des informations des editeur (taille, position) déjà ouvert
            if (m_configHelper != null)
            {
                m_configHelper.SaveToFile();
            }
            base.OnClosed(e);
        }

        /// <summary>
        /// Returns part iIndex of an item's key. Source 2's key comes back only when the second
        /// source is asked for and the item holds two keys. A single-key item answers with its one
        /// key for either source.
        /// </summary>
        private string GetTreePrimaryKey(DeltaObject.PrimaryKeyItem primaryKeyItem, int iIndex, bool bSecondSourcePK)
        {
            string strItem;

            if (bSecondSourcePK == true
                && primaryKeyItem is  DeltaObject.DoublePrimaryKeyItem)
            {
                // Renvoi de la PK de la Source 2 : la source 1 ayant été renvoyée
                // à deux reprises
                strItem = ((primaryKeyItem as DeltaObject.DoublePrimaryKeyItem).SecondPrimaryKeyItem)[iIndex];
            }
            else
            {
                // Renvoi de la PK de la Source 1 
                strItem = primaryKeyItem[iIndex];
            }

            return (strItem);
        }

        /// <summary>
        /// Shorthand for the first key part, index 0.
        /// </summary>
        private string GetTreePrimaryKey(DeltaObject.PrimaryKeyItem primaryKeyItem, bool bSecondSourcePK)
        {
            return (this.GetTreePrimaryKey(primaryKeyItem, 0, bSecondSourcePK)); 
        }

        public void LaunchEditor(DeltaObject.DeltaNode deltaNode, bool bIsSecondSource)
        {
            // The editor shows the studio's repository: the studio's application is the current
            // one while it is open, not the comparison's own, so its fields show the item.
            DalteRia.Application appDelta = DalteRia.Application.SetApplication(m_app);
            try
            {
                LaunchStudioEditor(deltaNode, bIsSecondSource);
            }
            finally
            {
                // Restoring in finally puts the previous application back even if the editor
                // throws.
                DalteRia.Application.SetApplication(appDelta);
            }
        }

        /// <summary>
        /// Dispatches on the upper-cased rowset name. Each case collects keys from the node and its
        /// ancestors, outermost ancestor first, and opens the matching editor dialog. Nodes for
        /// sub-items such as texts, lists or table parts open their owner's dialog, so their keys
        /// start one level higher. Names not listed open nothing.
        /// </summary>
        private void LaunchStudioEditor(DeltaObject.DeltaNode deltaNode, bool bIsSecondSource)
        {
            switch (deltaNode.PrimaryKeyItem.m_strRowsetDefName.ToUpper())
            {
                case "DELTASYS":
                    frmSingleRepEditor.ShowSystemDialog(this, m_repEditor,
                        GetTreePrimaryKey(deltaNode.PrimaryKeyItem,bIsSecondSource),true);
                    break;
                case "DELTASECTION":
                    frmSingleRepEditor.ShowSectionDialog(this, m_repEditor,
                        GetTreePrimaryKey(deltaNode.Parent.PrimaryKeyItem, bIsSecondSource),
                        GetTreePrimaryKey(deltaNode.PrimaryKeyItem, bIsSecondSource), true);
                    break;
                // Keys run grandparent, parent, then the column node itself. This is the only call
                // that also passes false.
                case "DELTACOL": // Colonne dans une section
                    frmSingleRepEditor.ShowColumnDialog(this, m_repEditor,
                        GetTreePrimaryKey(deltaNode.Parent.Parent.PrimaryKeyItem, bIsSecondSource),
                        GetTreePrimaryKey(deltaNode.Parent.PrimaryKeyItem, bIsSecondSource),
                        GetTreePrimaryKey(deltaNode.PrimaryKeyItem, bIsSecondSource), true, false);
                    break;
                case "DELTATABLE":
                    frmSingleRepEditor.ShowTableDialog(this, m_repEditor, GetTreePrimaryKey(deltaNode.Parent.Parent.PrimaryKeyItem, bIsSecondSource),
                        GetTreePrimaryKey(deltaNode.Parent.PrimaryKeyItem, bIsSecondSource),
                        GetTreePrimaryKey(deltaNode.PrimaryKeyItem, bIsSecondSource), true);
                    break;
                // Columns, indexes and foreign keys open their table's dialog, so the keys run
                // from great-grandparent to parent.
                case "DELTATABLECOL":
                case "DELTATABLEIND":
                case "DELTATABLEFK":
                    frmSingleRepEditor.ShowTableDialog(this, m_repEditor, GetTreePrimaryKey(deltaNode.Parent.Parent.Parent.PrimaryKeyItem, bIsSecondSource),
                        GetTreePrimaryKey(deltaNode.Parent.Parent.PrimaryKeyItem, bIsSecondSource),
                        GetTreePrimaryKey(deltaNode.Parent.PrimaryKeyItem, bIsSecondSource), true);
                    break;
                // These sit one level below DELTATABLEIND and DELTATABLEFK, so the chain starts
                // one ancestor higher to reach the same table.
                case "DELTATABLEINDCOL":
                case "DELTATABLEFKCOL":
                    frmSingleRepEditor.ShowTableDialog(this, m_repEditor, GetTreePrimaryKey(deltaNode.Parent.Parent.Parent.Parent.PrimaryKeyItem, bIsSecondSource),
                        GetTreePrimaryKey(deltaNode.Parent.Parent.Parent.PrimaryKeyItem, bIsSecondSource),
                        GetTreePrimaryKey(deltaNode.Parent.Parent.PrimaryKeyItem, bIsSecondSource), true);
                    break;
                // Keys run grandparent, parent, then the field node.
                case "DELTAFLD":
                    frmSingleRepEditor.ShowFieldDialog(this, m_repEditor, GetTreePrimaryKey(deltaNode.Parent.Parent.PrimaryKeyItem, bIsSecondSource),
                        GetTreePrimaryKey(deltaNode.Parent.PrimaryKeyItem, bIsSecondSource),
                        GetTreePrimaryKey(deltaNode.PrimaryKeyItem, bIsSecondSource), true);
                    break;
                // A field text opens its field's dialog, so the keys are shifted up one level
                // compared with DELTAFLD.
                case "DELTAFLDTXT":
                    frmSingleRepEditor.ShowFieldDialog(this, m_repEditor, GetTreePrimaryKey(deltaNode.Parent.Parent.Parent.PrimaryKeyItem, bIsSecondSource),
                        GetTreePrimaryKey(deltaNode.Parent.Parent.PrimaryKeyItem, bIsSecondSource),
                        GetTreePrimaryKey(deltaNode.Parent.PrimaryKeyItem, bIsSecondSource), true);
                    break;
                // Programs and modules share the module dialog, with keys from grandparent down to
                // the node.
                case "DELTAPROGRAM":
                case "DELTAMODULE":
                    frmSingleRepEditor.ShowModuleDialog(this, m_repEditor, GetTreePrimaryKey(deltaNode.Parent.Parent.PrimaryKeyItem, bIsSecondSource),
                        GetTreePrimaryKey(deltaNode.Parent.PrimaryKeyItem, bIsSecondSource),
                        GetTreePrimaryKey(deltaNode.PrimaryKeyItem, bIsSecondSource), true);
                    break;
                // Four single keys from great-grandparent to node, plus the node's second key part
                // at index 1.
                case "DELTAAPPMACRO":
                    frmSingleRepEditor.ShowMacroDialog(this, m_repEditor,
                        GetTreePrimaryKey(deltaNode.Parent.Parent.Parent.PrimaryKeyItem, bIsSecondSource),
                        GetTreePrimaryKey(deltaNode.Parent.Parent.PrimaryKeyItem, bIsSecondSource),
                        GetTreePrimaryKey(deltaNode.Parent.PrimaryKeyItem, bIsSecondSource),
                        GetTreePrimaryKey(deltaNode.PrimaryKeyItem, bIsSecondSource),
                        GetTreePrimaryKey(deltaNode.PrimaryKeyItem, 1, bIsSecondSource), true);
                    break;
                // An argument opens its macro, so the chain is shifted up one level, including the
                // second key part now read from the parent.
                case "DELTAAPPMACROARG":
                    frmSingleRepEditor.ShowMacroDialog(this, m_repEditor,
                        GetTreePrimaryKey(deltaNode.Parent.Parent.Parent.Parent.PrimaryKeyItem, bIsSecondSource),
                        GetTreePrimaryKey(deltaNode.Parent.Parent.Parent.PrimaryKeyItem, bIsSecondSource),
                        GetTreePrimaryKey(deltaNode.Parent.Parent.PrimaryKeyItem, bIsSecondSource),
                        GetTreePrimaryKey(deltaNode.Parent.PrimaryKeyItem, bIsSecondSource),
                        GetTreePrimaryKey(deltaNode.Parent.PrimaryKeyItem, 1, bIsSecondSource), true);
                    break;
                // Program texts and module lists open their owning module, with keys from
                // great-grandparent down to parent.
                case "DELTAPROGRAMTXT":
                case "DELTAMODULELST":
                    frmSingleRepEditor.ShowModuleDialog(this, m_repEditor, GetTreePrimaryKey(deltaNode.Parent.Parent.Parent.PrimaryKeyItem, bIsSecondSource),
                        GetTreePrimaryKey(deltaNode.Parent.Parent.PrimaryKeyItem, bIsSecondSource),
                        GetTreePrimaryKey(deltaNode.Parent.PrimaryKeyItem, bIsSecondSource), true);

                    break;
                // Keys run from great-grandparent down to the group node.
                case "DELTAGRP":
                    frmSingleRepEditor.ShowRowsetDialog(this, m_repEditor, GetTreePrimaryKey(deltaNode.Parent.Parent.Parent.PrimaryKeyItem, bIsSecondSource),
                        GetTreePrimaryKey(deltaNode.Parent.Parent.PrimaryKeyItem, bIsSecondSource),
                        GetTreePrimaryKey(deltaNode.Parent.PrimaryKeyItem, bIsSecondSource),
                        GetTreePrimaryKey(deltaNode.PrimaryKeyItem, bIsSecondSource), true);
                    break;
                // Group texts and fields open their group's dialog, so the chain starts one level
                // higher than for DELTAGRP.
                case "DELTAGRPTXT":
                case "DELTAGRPFLD":
                case "DELTAGRPFLDTXT":
                    frmSingleRepEditor.ShowRowsetDialog(this, m_repEditor, GetTreePrimaryKey(deltaNode.Parent.Parent.Parent.Parent.PrimaryKeyItem, bIsSecondSource),
                        GetTreePrimaryKey(deltaNode.Parent.Parent.Parent.PrimaryKeyItem, bIsSecondSource),
                        GetTreePrimaryKey(deltaNode.Parent.Parent.PrimaryKeyItem, bIsSecondSource),
                        GetTreePrimaryKey(deltaNode.Parent.PrimaryKeyItem, bIsSecondSource), true);
                    break;
                // Keys run from great-grandparent down to the node.
                case "DELTACRD":
                    frmSingleRepEditor.ShowRowsetTreeDefDialog(this, m_repEditor, GetTreePrimaryKey(deltaNode.Parent.Parent.Parent.PrimaryKeyItem, bIsSecondSource),
                        GetTreePrimaryKey(deltaNode.Parent.Parent.PrimaryKeyItem, bIsSecondSource),
                        GetTreePrimaryKey(deltaNode.Parent.PrimaryKeyItem, bIsSecondSource),
                        GetTreePrimaryKey(deltaNode.PrimaryKeyItem, bIsSecondSource), true);
                    break;
                // Shifted one level up from DELTACRD, so the node's parent takes the last place.
                case "DELTACRDGRP":
                    frmSingleRepEditor.ShowRowsetTreeDefDialog(this, m_repEditor, GetTreePrimaryKey(deltaNode.Parent.Parent.Parent.Parent.PrimaryKeyItem, bIsSecondSource),
                        GetTreePrimaryKey(deltaNode.Parent.Parent.Parent.PrimaryKeyItem, bIsSecondSource),
                        GetTreePrimaryKey(deltaNode.Parent.Parent.PrimaryKeyItem, bIsSecondSource),
                        GetTreePrimaryKey(deltaNode.Parent.PrimaryKeyItem, bIsSecondSource), true);
                    break;
                // Keys run from great-grandparent down to the file node.
                case "DELTAHTMLFILE":
                    frmSingleRepEditor.ShowHTMLFileDialog(this, m_repEditor, GetTreePrimaryKey(deltaNode.Parent.Parent.Parent.PrimaryKeyItem, bIsSecondSource),
                        GetTreePrimaryKey(deltaNode.Parent.Parent.PrimaryKeyItem, bIsSecondSource),
                        GetTreePrimaryKey(deltaNode.Parent.PrimaryKeyItem, bIsSecondSource),
                        GetTreePrimaryKey(deltaNode.PrimaryKeyItem, bIsSecondSource), true);
                    break;
                // A list entry opens its HTML file, with keys from the great-great-grandparent
                // down to the parent.
                case "DELTAHTMLFILELST":
                    frmSingleRepEditor.ShowHTMLFileDialog(this, m_repEditor, GetTreePrimaryKey(deltaNode.Parent.Parent.Parent.Parent.PrimaryKeyItem, bIsSecondSource),
                        GetTreePrimaryKey(deltaNode.Parent.Parent.Parent.PrimaryKeyItem, bIsSecondSource),
                        GetTreePrimaryKey(deltaNode.Parent.Parent.PrimaryKeyItem, bIsSecondSource),
                        GetTreePrimaryKey(deltaNode.Parent.PrimaryKeyItem, bIsSecondSource), true);
                    break;
                case "DELTAATOM":
                    string strValue;

                    strValue = GetTreePrimaryKey(deltaNode.PrimaryKeyItem, bIsSecondSource);
                    // The node's first key part chooses the dialog: "1" opens the SQL dialog with
                    // key part 1, and any other value, null included, opens the atom dialog with
                    // key parts 0, 1 and 2.
                    if (strValue != null && strValue == "1")
                    {
                        // Gestion ATOMs par les SQLs
                        frmSingleRepEditor.ShowSQLDialog(this, m_repEditor,
                            GetTreePrimaryKey(deltaNode.Parent.Parent.Parent.PrimaryKeyItem, bIsSecondSource),
                            GetTreePrimaryKey(deltaNode.Parent.Parent.PrimaryKeyItem, bIsSecondSource),
                            GetTreePrimaryKey(deltaNode.Parent.PrimaryKeyItem, bIsSecondSource),
                            GetTreePrimaryKey(deltaNode.PrimaryKeyItem,1, bIsSecondSource), true);
                    }
                    else
                    {
                        // Gestion ATOMs par les répertoires
                        frmSingleRepEditor.ShowAtomDialog(this, m_repEditor,
                            GetTreePrimaryKey(deltaNode.Parent.Parent.Parent.PrimaryKeyItem, bIsSecondSource),
                            GetTreePrimaryKey(deltaNode.Parent.Parent.PrimaryKeyItem, bIsSecondSource),
                            GetTreePrimaryKey(deltaNode.Parent.PrimaryKeyItem, bIsSecondSource),
                            GetTreePrimaryKey(deltaNode.PrimaryKeyItem, bIsSecondSource),
                            GetTreePrimaryKey(deltaNode.PrimaryKeyItem, 1, bIsSecondSource),
                            GetTreePrimaryKey(deltaNode.PrimaryKeyItem, 2, bIsSecondSource), true);
                    }
                    break;
                // The node's key part at index 1 is passed before its part at index 0.
                case "DELTABLOB":
                    frmSingleRepEditor.ShowBlobDialog(this, m_repEditor,
                        GetTreePrimaryKey(deltaNode.Parent.Parent.Parent.PrimaryKeyItem, bIsSecondSource),
                        GetTreePrimaryKey(deltaNode.Parent.Parent.PrimaryKeyItem, bIsSecondSource),
                        GetTreePrimaryKey(deltaNode.Parent.PrimaryKeyItem, bIsSecondSource),
                        GetTreePrimaryKey(deltaNode.PrimaryKeyItem, 1, bIsSecondSource),
                        GetTreePrimaryKey(deltaNode.PrimaryKeyItem, bIsSecondSource), true);
                    break;
                // Blob data opens its blob, so the keys come from the parent, with parts 1 and 0
                // in the same order as DELTABLOB.
                case "DELTABLOBDATA":
                    frmSingleRepEditor.ShowBlobDialog(this, m_repEditor,
                        GetTreePrimaryKey(deltaNode.Parent.Parent.Parent.Parent.PrimaryKeyItem, bIsSecondSource),
                        GetTreePrimaryKey(deltaNode.Parent.Parent.Parent.PrimaryKeyItem, bIsSecondSource),
                        GetTreePrimaryKey(deltaNode.Parent.Parent.PrimaryKeyItem, bIsSecondSource),
                        GetTreePrimaryKey(deltaNode.Parent.PrimaryKeyItem,1, bIsSecondSource),
                        GetTreePrimaryKey(deltaNode.Parent.PrimaryKeyItem, bIsSecondSource), true);
                    break;
                // Keys run from great-grandparent down to the action node.
                case "DELTAACTION":
                    frmSingleRepEditor.ShowActionDialog(this, m_repEditor,
                        GetTreePrimaryKey(deltaNode.Parent.Parent.Parent.PrimaryKeyItem, bIsSecondSource),
                        GetTreePrimaryKey(deltaNode.Parent.Parent.PrimaryKeyItem, bIsSecondSource),
                        GetTreePrimaryKey(deltaNode.Parent.PrimaryKeyItem, bIsSecondSource),
                        GetTreePrimaryKey(deltaNode.PrimaryKeyItem, bIsSecondSource), true);
                    break;
                // An action text opens its action, with the chain starting one level higher.
                case "DELTAACTIONTXT":
                    frmSingleRepEditor.ShowActionDialog(this, m_repEditor,
                        GetTreePrimaryKey(deltaNode.Parent.Parent.Parent.Parent.PrimaryKeyItem, bIsSecondSource),
                        GetTreePrimaryKey(deltaNode.Parent.Parent.Parent.PrimaryKeyItem, bIsSecondSource),
                        GetTreePrimaryKey(deltaNode.Parent.Parent.PrimaryKeyItem, bIsSecondSource),
                        GetTreePrimaryKey(deltaNode.Parent.PrimaryKeyItem, bIsSecondSource), true);
                    break;
                // Keys run from great-grandparent down to the menu item node.
                case "DELTAMENUITEM":
                    frmSingleRepEditor.ShowMenuItemDialog(this, m_repEditor,
                        GetTreePrimaryKey(deltaNode.Parent.Parent.Parent.PrimaryKeyItem, bIsSecondSource),
                        GetTreePrimaryKey(deltaNode.Parent.Parent.PrimaryKeyItem, bIsSecondSource),
                        GetTreePrimaryKey(deltaNode.Parent.PrimaryKeyItem, bIsSecondSource),
                        GetTreePrimaryKey(deltaNode.PrimaryKeyItem, bIsSecondSource), true);
                    break;
                // A menu item text opens its item, with the chain starting one level higher.
                case "DELTAMENUITEMTXT":
                    frmSingleRepEditor.ShowMenuItemDialog(this, m_repEditor,
                        GetTreePrimaryKey(deltaNode.Parent.Parent.Parent.Parent.PrimaryKeyItem, bIsSecondSource),
                        GetTreePrimaryKey(deltaNode.Parent.Parent.Parent.PrimaryKeyItem, bIsSecondSource),
                        GetTreePrimaryKey(deltaNode.Parent.Parent.PrimaryKeyItem, bIsSecondSource),
                        GetTreePrimaryKey(deltaNode.Parent.PrimaryKeyItem, bIsSecondSource), true);
                    break;
                // Unlike the other cases, the keys run from the node upward to its grandparent,
                // then give the node's key parts 1 and 2.
                case "DELTAMENULIST":
                    frmSingleRepEditor.ShowChainingMenuDialog(this, m_repEditor,
                        GetTreePrimaryKey(deltaNode.PrimaryKeyItem, bIsSecondSource),
                        GetTreePrimaryKey(deltaNode.Parent.PrimaryKeyItem, bIsSecondSource),
                        GetTreePrimaryKey(deltaNode.Parent.Parent.PrimaryKeyItem, bIsSecondSource),
                        GetTreePrimaryKey(deltaNode.PrimaryKeyItem, 1, bIsSecondSource),
                        GetTreePrimaryKey(deltaNode.PrimaryKeyItem, 2, bIsSecondSource), true);
                    break;
                // The same order as DELTAMENULIST, but starting from the parent, so a list text
                // opens its list.
                case "DELTAMENULISTTXT":
                    frmSingleRepEditor.ShowChainingMenuDialog(this, m_repEditor,
                        GetTreePrimaryKey(deltaNode.Parent.PrimaryKeyItem, bIsSecondSource),
                        GetTreePrimaryKey(deltaNode.Parent.Parent.PrimaryKeyItem, bIsSecondSource),
                        GetTreePrimaryKey(deltaNode.Parent.Parent.Parent.PrimaryKeyItem, bIsSecondSource),
                        GetTreePrimaryKey(deltaNode.Parent.PrimaryKeyItem, 1, bIsSecondSource),
                        GetTreePrimaryKey(deltaNode.Parent.PrimaryKeyItem, 2, bIsSecondSource), true);
                    break;
                //////// Note : Partie PortalProfile Ignorée, pas la peine d'avoir de lien vers des dialogues inexistants////////
                case "DELTAPROENTRY":
                    break;
                case "DELTAPROFUNCTION":
                    break;
                case "DELTAPROFUNCTXT":
                    break;
                case "DELTAPROROLEFUNC":
                    break;
                case "DELTAPROROLE":
                    break;
                case "DELTAPROROLETXT":
                    break;
                case "DELTAPROFUNCROLE":
                    break;
                case "DELTAPROPRGGRP":
                    break;
                case "DELTAPROPRGGRPMB":
                    break;
            }
        }

        /// <summary>
        /// Called by the CloseBox setter and on every paint.
        /// </summary>
        private void SetCloseBoxState()
        {
            // Outside Windows there is no user32 system menu; the close box stays as the window system draws it.
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
                return;
            int iEnable = (m_bCloseBox ? 0x0000 : 0x0001); // 0x0000 = Enable   0x0001 = Disable
            // GetSystemMenu with revert 0 returns the window's current system menu. Command 0xf060
            // is disabled or enabled there according to m_bCloseBox.
            EnableMenuItem(GetSystemMenu(this.Handle, 0), 0xf060, iEnable); // 0xf060 = SC_CLOSE
        }

        /// <summary>
        /// The base paint runs first, then the close-box state is applied again, on every repaint.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            SetCloseBoxState();
        }   

        /// <summary>
        /// Asks for confirmation with texts from m_app. Only when the close goes ahead are all
        /// children closed, before the base raises Closing.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            if (MessageBox.Show(m_app.GetAtomText("txtAskToLeaveDelta", DalteRia.AtomType.Message), m_app.GetAtomText("txtPrgTitle", DalteRia.AtomType.Message),
                                     MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
            {
                e.Cancel = true;
            }

            // A Yes answer does not clear a cancel that was already set before this override ran,
            // so children stay open in that case too.
            if (!e.Cancel)
            {
                foreach (Form frm in this.MdiChildren)
                {
                    frm.Close();
                }
            }
            base.OnClosing(e);
        }

        /// <summary>
        /// NewTab is null when no tab is selected. Selecting the tab of a minimised child form
        /// restores it to normal size, while tabs not attached to a form are ignored.
        /// </summary>
        private void tabStripWorkSheet_SelectedTabChanged(object sender, DevComponents.DotNetBar.TabStripTabChangedEventArgs e)
        {
            if (e.NewTab!=null)
            {
                Form widget;
                widget = e.NewTab.AttachedControl as Form;
                if (widget != null)
                {
                    if (widget.WindowState== FormWindowState.Minimized)
                    {
                        widget.WindowState = FormWindowState.Normal;
                    }
                }
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Replaces the designer's dialog title and filter with translated texts each time.
        /// Cancelling the dialog does nothing.
        /// </summary>
        private void exportXmlToolStripMenuItem_Click(object sender, EventArgs e)
        {

            this.saveFileDialog.Title = m_translator.GetItemText("saveFileDialogExportXml", "Title");
            this.saveFileDialog.Filter = m_translator.GetItemText("saveFileDialogExportXml", "Filter");

            if (this.saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                // A direct cast, so a delta object of any other type throws InvalidCastException
                // here.
                RepDeltaObject obj = (RepDeltaObject)m_deltaObj;
                obj.ExportToXmlFile(this.saveFileDialog.FileName);
                // The export read each item's lines into the rowsets the windows show: the active one reads its item again.
                FormDeltaReportMDI_MdiChildActivate(this, EventArgs.Empty);
            }
        }
        #endregion
    }
}
