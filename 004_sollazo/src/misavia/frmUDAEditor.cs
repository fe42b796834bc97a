/*
 * Provides an editor window for UDA rows, built on the list-view selection-buffer editor. The full
 * constructor installs a child-editor factory, layers this form's text translator over the
 * inherited one, and builds a filter from the configured rowset tree. InitMenu adds import,
 * export, repository-editor and security-editor items to the Tools menu and navigate bar. It also
 * registers the import, export and About commands and binds them to their buttons before calling
 * the base InitMenu. Import and export both go through ImportExportUDA, which opens its dialog
 * only when the current editor has no unsaved changes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DalteRia.Toolkit.Window;
using DalteRia.Toolkit.Window.Ext;
using DalteRia.Framework.Window;
using DalteRia.Framework.Window.Ext;
using DalteRia;

#pragma warning disable 1591
#pragma warning disable 1573
#pragma warning disable 1587

namespace misavia {
    public class frmUDAEditor : frmListViewSBEditor {
        /// <summary>
        /// These keys link each AddCmd registration to its AddTrigger call in InitMenu, so both
        /// calls must use the same constant.
        /// </summary>
        public const string MANAGE_UDA_EXPORT="ManageUDAExport";
        public const string MANAGE_UDA_IMPORT="ManageUDAImport";

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolTip toolTip;

		/// <summary>
		/// This constructor sets no factory, translator or filter, so the window it builds is not
		/// tied to any data.
		/// </summary>
		public frmUDAEditor()
		{
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        public frmUDAEditor(frmMain frmFather):base(frmFather, "LISTVIEWUDALST", null, null) {
            InitializeComponent();

            // The form passes itself as both the owning editor and the selection-buffer UI.
            SetEditorFactoryV(new SCUDAEditorChildFactory(m_app, this, this));

            // The existing translator is passed in, so the new one is layered over it rather than
            // replacing it.
            ControlTextTranslator=new BarControlTextTranslator(m_app, new string[] {"txtfrmUDAEditor"}, ControlTextTranslator);            

            // The filter is built only when a tree definition name is set, and only from the
            // rowset definition of the tree's first node.
            if(!string.IsNullOrEmpty(m_strSBRowsetTreeDefName)) {
                RowsetTreeDef rowsetTreeDef=m_app.RowsetTreeDefs[m_strSBRowsetTreeDefName];
                m_filterMain=new SBFilter(rowsetTreeDef.Nodes[0].RowsetDef);
            }

            // This replaces the icon that InitializeComponent loaded from the form's resources
            // with the embedded studio.ico found next to this type.
            this.Icon=new Icon(this.GetType(), "studio.ico");
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool bDisposing ) {
            if(bDisposing) {
                if(components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(bDisposing);
        }

        protected override void OnClosed(System.EventArgs e) {
            this.ConfigHelper=null;
            base.OnClosed(e);
        }

        #region menu
        protected override void InitMenu() {
			Bar barNavigate=this.dotNetBarManagerMain.Bars["barNavigate"];
			Bar mnuMain=this.MainBar.Bars["mnuMain"];

            ButtonItem oMenuTool=(ButtonItem)mnuMain.Items["miTools"];
            
            // Each text is looked up once by item name, so the navigate-bar shortcut and its Tools
            // menu twin show the same caption.
            string strRepEditor=ControlTextTranslator.GetItemText("miToolsRepEditor", "Text");
            string strSecEditor=ControlTextTranslator.GetItemText("miToolsSecEditor", "Text");
            string strUDAImport=ControlTextTranslator.GetItemText("miToolsUDAImport", "Text");
            string strUDAExport=ControlTextTranslator.GetItemText("miToolsUDAExport", "Text");

            ButtonItem btnUDAImport=new ButtonItem("miUDAImport", strUDAImport);
            // Indexes 48 and 49 are the last of the 50 images that InitializeComponent names in
            // each image list.
            btnUDAImport.ImageIndex=48;

            ButtonItem btnUDAExport=new ButtonItem("miUDAExport", strUDAExport);
            btnUDAExport.ImageIndex=49;

            // These shortcuts share names and images with the Tools items built below but are
            // separate instances, and this method attaches no command to them.
            ButtonItem miShortCutRepEditor=new ButtonItem("miToolsRepEditor", strRepEditor);
            miShortCutRepEditor.ImageIndex=3;
            miShortCutRepEditor.DisabledImageIndex=11;
            ButtonItem miShortCutSecEditor=new ButtonItem("miToolsSecEditor", strSecEditor);
            miShortCutSecEditor.ImageIndex=46;
            miShortCutSecEditor.DisabledImageIndex=47;

            barNavigate.Items.AddRange(new BaseItem[] {
	              		                               miShortCutRepEditor,
	              		                               miShortCutSecEditor});

            ButtonItem miToolsRepEditor=new ButtonItem("miToolsRepEditor", strRepEditor);
            miToolsRepEditor.ImageIndex=3;
            miToolsRepEditor.DisabledImageIndex=11;
            // BeginGroup starts a new group in the Tools menu, separating the editor items from
            // the import and export items above them.
            miToolsRepEditor.BeginGroup=true;
            miToolsRepEditor.Tooltip=ControlTextTranslator.GetItemText("miToolsRepEditor", "Tooltip");

            ButtonItem miToolsSecEditor=new ButtonItem("miToolsSecEditor", strSecEditor);
            miToolsSecEditor.ImageIndex=46;
            miToolsSecEditor.DisabledImageIndex=47;
            miToolsSecEditor.Tooltip=ControlTextTranslator.GetItemText("miToolsSecEditor", "Tooltip");

            oMenuTool.SubItems.AddRange(new BaseItem[] {
                    btnUDAImport,
                    btnUDAExport,
                    miToolsRepEditor,
                    miToolsSecEditor});

            // The command starts enabled, and the cast below requires the command holder to be an
            // SCBarCmdHolder at runtime.
            m_cmdHolder.AddCmd(MANAGE_UDA_IMPORT, new CmdHolder.OnCommand(CmdManageUDAImport), CmdHolder.CmdStateE.CMDSTATE_ENABLED);
            ((SCBarCmdHolder)m_cmdHolder).AddTrigger(null, MANAGE_UDA_IMPORT, new Object[] {
	                                                     btnUDAImport});

            m_cmdHolder.AddCmd(MANAGE_UDA_EXPORT, new CmdHolder.OnCommand(CmdManageUDAExport), CmdHolder.CmdStateE.CMDSTATE_ENABLED);
            ((SCBarCmdHolder)m_cmdHolder).AddTrigger(null, MANAGE_UDA_EXPORT, new Object[] {
	                                                     btnUDAExport});


            ButtonItem oMenuHelp=(ButtonItem)mnuMain.Items["miHelp"];
            ButtonItem btnHelp=(ButtonItem)oMenuHelp.SubItems["miHelpContent"];
            // The help-content entry is hidden, so only About stays usable in the Help menu.
            btnHelp.Visible=false;
            ButtonItem btnAbout=(ButtonItem)oMenuHelp.SubItems["miHelpAbout"];
            m_cmdHolder.AddCmd("HelpAbout", new CmdHolder.OnCommand(CmdHelpAboutClick), CmdHolder.CmdStateE.CMDSTATE_ENABLED);
            ((SCBarCmdHolder)m_cmdHolder).AddTrigger(null, "HelpAbout", new Object[] {
                    btnAbout});

            base.InitMenu();
        }
        #endregion menu

        #region "Window"
        /// <summary>
        /// Every rowset definition name maps to type 14, and SCUDAEditorChildFactory ignores the
        /// type anyway.
        /// </summary>
        public override int GetEditorTypeFromRowsetDefNameI(String strRsDefName) {
            return 14;
        }

        private void ImportExportUDA(frmUDAImportExport.UDAActionTypeE eUDAAction) {
            // If the current editor has unsaved changes, no dialog opens and a message box is
            // shown instead.
            if(!m_baseSBEditor.CurrentEditor.RowsetTreeDefFramework.IsDirtyB()) {
                using(frmUDAImportExport frmUDAImportExport=new frmUDAImportExport(m_app, eUDAAction)) {
                    // The dialog is modal and owned by this form, and the using block disposes it
                    // after it closes. Only an import confirmed with OK refreshes the form, since
                    // an export leaves the listed data unchanged.
                    if(frmUDAImportExport.ShowDialog(this)==DialogResult.OK) {
                        if(eUDAAction==frmUDAImportExport.UDAActionTypeE.UDAImport) {
                            FormRefresh();
                        }
                    }
                }
            } else {
                MessageBox.Show(m_app.GetAtomText("ERR_COMPLETE_UDA", AtomType.Message), m_app.GetAtomText("txtPrgTitle", AtomType.Caption), MessageBoxButtons.OK);
            }
        }

        private void CmdManageUDAExport() {
            ImportExportUDA(frmUDAImportExport.UDAActionTypeE.UDAExport);
        }

        private void CmdManageUDAImport() {
            ImportExportUDA(frmUDAImportExport.UDAActionTypeE.UDAImport);
        }

        /// <summary>
        /// InitMenu binds this method to the HelpAbout command.
        /// </summary>
        public virtual void CmdHelpAboutClick() {
            SCUtil.ShowAboutBox(this, m_app);
        }

        /// <summary>
        /// Creates child editors with the application, editor form and selection-buffer UI it was
        /// given at construction.
        /// </summary>
        private class SCUDAEditorChildFactory:ISBChildEditorFactory {
            private DalteRia.Application m_app;
            private frmListViewSBEditor m_frmEditor;
            private ISelectionBufferUI m_selectionBufferUI;

            public SCUDAEditorChildFactory(DalteRia.Application app, frmListViewSBEditor frmEditor, ISelectionBufferUI  selectionBufferUI) {
                m_app=app;
                m_frmEditor=frmEditor;
                m_selectionBufferUI=selectionBufferUI;
            }

            /// <summary>
            /// Every call builds a UDA list child editor whatever iEditorType is, passing null as
            /// the fourth argument.
            /// </summary>
            public virtual frmSBChildEditor CreateEditor(Rowset rowsetSelectionBuffer, int iEditorType) {
                return new frmRepEditorChildUDAList(
                    m_app
                    , m_frmEditor
                    , m_selectionBufferUI
	                , null
	                , rowsetSelectionBuffer
                    );
            }//CreateEditor
        }//SCUDAEditorChildFactory

        /// <summary>
        /// Loads the two 50-image lists from resources and sets dock-site and panel bounds. Layout
        /// and statusBarPanel1 setup are suspended until the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmUDAEditor));
		    this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).BeginInit();
			this.SuspendLayout();
			this.imageList16x16.ImageStream =
			    ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList16x16.ImageStream")));
			this.imageList16x16.Images.SetKeyName(0, "");
			this.imageList16x16.Images.SetKeyName(1, "");
			this.imageList16x16.Images.SetKeyName(2, "");
			this.imageList16x16.Images.SetKeyName(3, "");
			this.imageList16x16.Images.SetKeyName(4, "");
			this.imageList16x16.Images.SetKeyName(5, "");
			this.imageList16x16.Images.SetKeyName(6, "");
			this.imageList16x16.Images.SetKeyName(7, "");
			this.imageList16x16.Images.SetKeyName(8, "");
			this.imageList16x16.Images.SetKeyName(9, "");
			this.imageList16x16.Images.SetKeyName(10, "");
			this.imageList16x16.Images.SetKeyName(11, "");
			this.imageList16x16.Images.SetKeyName(12, "");
			this.imageList16x16.Images.SetKeyName(13, "");
			this.imageList16x16.Images.SetKeyName(14, "");
			this.imageList16x16.Images.SetKeyName(15, "");
			this.imageList16x16.Images.SetKeyName(16, "");
			this.imageList16x16.Images.SetKeyName(17, "");
			this.imageList16x16.Images.SetKeyName(18, "");
			this.imageList16x16.Images.SetKeyName(19, "");
			this.imageList16x16.Images.SetKeyName(20, "");
			this.imageList16x16.Images.SetKeyName(21, "");
			this.imageList16x16.Images.SetKeyName(22, "");
			this.imageList16x16.Images.SetKeyName(23, "");
			this.imageList16x16.Images.SetKeyName(24, "");
			this.imageList16x16.Images.SetKeyName(25, "");
			this.imageList16x16.Images.SetKeyName(26, "");
			this.imageList16x16.Images.SetKeyName(27, "");
			this.imageList16x16.Images.SetKeyName(28, "");
			this.imageList16x16.Images.SetKeyName(29, "");
			this.imageList16x16.Images.SetKeyName(30, "");
			this.imageList16x16.Images.SetKeyName(31, "");
			this.imageList16x16.Images.SetKeyName(32, "");
			this.imageList16x16.Images.SetKeyName(33, "");
			this.imageList16x16.Images.SetKeyName(34, "");
			this.imageList16x16.Images.SetKeyName(35, "");
			this.imageList16x16.Images.SetKeyName(36, "");
			this.imageList16x16.Images.SetKeyName(37, "");
			this.imageList16x16.Images.SetKeyName(38, "");
			this.imageList16x16.Images.SetKeyName(39, "");
			this.imageList16x16.Images.SetKeyName(40, "");
			this.imageList16x16.Images.SetKeyName(41, "");
			this.imageList16x16.Images.SetKeyName(42, "");
			this.imageList16x16.Images.SetKeyName(43, "");
			this.imageList16x16.Images.SetKeyName(44, "");
			this.imageList16x16.Images.SetKeyName(45, "");
			this.imageList16x16.Images.SetKeyName(46, "");
			this.imageList16x16.Images.SetKeyName(47, "");
			this.imageList16x16.Images.SetKeyName(48, "");
			this.imageList16x16.Images.SetKeyName(49, "");
			this.imageList32X32.ImageStream =
			    ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList32X32.ImageStream")));
			this.imageList32X32.Images.SetKeyName(0, "");
			this.imageList32X32.Images.SetKeyName(1, "");
			this.imageList32X32.Images.SetKeyName(2, "");
			this.imageList32X32.Images.SetKeyName(3, "");
			this.imageList32X32.Images.SetKeyName(4, "");
			this.imageList32X32.Images.SetKeyName(5, "");
			this.imageList32X32.Images.SetKeyName(6, "");
			this.imageList32X32.Images.SetKeyName(7, "");
			this.imageList32X32.Images.SetKeyName(8, "");
			this.imageList32X32.Images.SetKeyName(9, "");
			this.imageList32X32.Images.SetKeyName(10, "");
			this.imageList32X32.Images.SetKeyName(11, "");
			this.imageList32X32.Images.SetKeyName(12, "");
			this.imageList32X32.Images.SetKeyName(13, "");
			this.imageList32X32.Images.SetKeyName(14, "");
			this.imageList32X32.Images.SetKeyName(15, "");
			this.imageList32X32.Images.SetKeyName(16, "");
			this.imageList32X32.Images.SetKeyName(17, "");
			this.imageList32X32.Images.SetKeyName(18, "");
			this.imageList32X32.Images.SetKeyName(19, "");
			this.imageList32X32.Images.SetKeyName(20, "");
			this.imageList32X32.Images.SetKeyName(21, "");
			this.imageList32X32.Images.SetKeyName(22, "");
			this.imageList32X32.Images.SetKeyName(23, "");
			this.imageList32X32.Images.SetKeyName(24, "");
			this.imageList32X32.Images.SetKeyName(25, "");
			this.imageList32X32.Images.SetKeyName(26, "");
			this.imageList32X32.Images.SetKeyName(27, "");
			this.imageList32X32.Images.SetKeyName(28, "");
			this.imageList32X32.Images.SetKeyName(29, "");
			this.imageList32X32.Images.SetKeyName(30, "");
			this.imageList32X32.Images.SetKeyName(31, "");
			this.imageList32X32.Images.SetKeyName(32, "");
			this.imageList32X32.Images.SetKeyName(33, "");
			this.imageList32X32.Images.SetKeyName(34, "");
			this.imageList32X32.Images.SetKeyName(35, "");
			this.imageList32X32.Images.SetKeyName(36, "");
			this.imageList32X32.Images.SetKeyName(37, "");
			this.imageList32X32.Images.SetKeyName(38, "");
			this.imageList32X32.Images.SetKeyName(39, "");
			this.imageList32X32.Images.SetKeyName(40, "");
			this.imageList32X32.Images.SetKeyName(41, "");
			this.imageList32X32.Images.SetKeyName(42, "");
			this.imageList32X32.Images.SetKeyName(43, "");
			this.imageList32X32.Images.SetKeyName(44, "");
			this.imageList32X32.Images.SetKeyName(45, "");
			this.imageList32X32.Images.SetKeyName(46, "");
			this.imageList32X32.Images.SetKeyName(47, "");
			this.imageList32X32.Images.SetKeyName(48, "");
			this.imageList32X32.Images.SetKeyName(49, "");
			this.barRightDockSite.Location = new System.Drawing.Point(856, 48);
			this.barRightDockSite.Size = new System.Drawing.Size(0, 342);
			this.barTopDockSite.Size = new System.Drawing.Size(856, 48);
			this.barBottomDockSite.Location = new System.Drawing.Point(0, 390);
			this.barBottomDockSite.Size = new System.Drawing.Size(856, 168);
			this.panel1.Location = new System.Drawing.Point(0, 48);
			this.panel1.Size = new System.Drawing.Size(856, 342);
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(856, 582);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmUDAEditor";
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).EndInit();
			this.ResumeLayout(false);
        }
        #endregion
    }
}
