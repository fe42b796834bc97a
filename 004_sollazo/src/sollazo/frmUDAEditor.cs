/*
 * A list-view editor window for UDA entries, built on frmListViewSBEditor. The constructor
 * installs a nested factory that returns a frmRepEditorChildUDAList child for every request, wraps
 * the text translator, and builds a filter from the first node of the rowset tree definition when
 * a name is set. InitMenu adds Tools-menu and navigate-bar buttons, binds the import, export and
 * about commands through m_cmdHolder, and then calls the base. Import and export share one path:
 * it blocks the dialog while the current child editor has unsaved changes, and it refreshes the
 * form only after a confirmed import.
 */
using System;

namespace sollazo
{
    #region Using 
    using System.Drawing;
    #endregion
    /// <summary>
    /// Summary description for frmUDAEditor.
    /// </summary>
    public class frmUDAEditor : DalteRia.Framework.Window.Ext.frmListViewSBEditor
    {
        /// <summary>
        /// Holds the tooltip created in InitializeComponent, and Dispose releases it along with the
        /// form.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Command key for export, used by both AddCmd and AddTrigger in InitMenu, so the two calls
        /// must use the same value.
        /// </summary>
        public const string MANAGE_UDA_EXPORT = "ManageUDAExport";
        public const string MANAGE_UDA_IMPORT = "ManageUDAImport";
        private System.Windows.Forms.ToolTip toolTip;

        /// <summary>
        /// Runs only the designer setup, so no child factory, translator or filter is installed.
        /// </summary>
        public frmUDAEditor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The father form and a name string go to the base editor, with nulls for its other two
        /// arguments.
        /// </summary>
        public frmUDAEditor(frmMain frmFather)
            : base(frmFather, "LISTVIEWUDALST", null, null)
		{
            InitializeComponent();
            //Create a factory that will create child editors of the correct type.
            SetEditorFactoryV(new SCUDAEditorChildFactory(m_app, this, this));
            // The existing translator is passed in, so it is wrapped instead of dropped, and the
            // new one adds the txtfrmUDAEditor text set.
            this.ControlTextTranslator = new DalteRia.Toolkit.Window.Ext.BarControlTextTranslator(m_app
                , new string[] { "txtfrmUDAEditor" }
                , this.ControlTextTranslator);

            // With no tree definition name, no filter is built. Otherwise Nodes[0] is read, so the
            // definition must have at least one node.
            if (!string.IsNullOrEmpty(m_strSBRowsetTreeDefName))
            {
                DalteRia.RowsetTreeDef rowsetTreeDef = m_app.RowsetTreeDefs[m_strSBRowsetTreeDefName];
                m_filterMain = new DalteRia.Framework.Window.SBFilter(rowsetTreeDef.Nodes[0].RowsetDef);
            }
            // Reads the embedded "studio.ico" next to this type's namespace, replacing the icon
            // that InitializeComponent set from resources.
            this.Icon = new Icon(this.GetType(), "studio.ico");
        }

        #region Dispose original
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region OnClosed
        protected override void OnClosed(EventArgs e)
        {
            // Cleared before the base close handling runs.
            ConfigHelper = null;
            base.OnClosed(e);
        }
        #endregion OnClosed
        #region InitMenuI

        protected override void InitMenu()
        {
            // Receives the rep and security buttons, but not the import and export buttons.
            DevComponents.DotNetBar.Bar mainBar = this.dotNetBarManagerMain.Bars["barNavigate"];

            // Find "Tools" menu
            DevComponents.DotNetBar.Bar menuBarMain = this.MainBar.Bars["mnuMain"];
            DevComponents.DotNetBar.ButtonItem miTools = ((DevComponents.DotNetBar.ButtonItem)menuBarMain.Items["miTools"]);


            string tDispTools1 = this.ControlTextTranslator.GetItemText("miToolsRepEditor", "Text");
            string tDispTools4 = this.ControlTextTranslator.GetItemText("miToolsSecEditor", "Text");
            string tDispMenuUDAImport = this.ControlTextTranslator.GetItemText("miToolsUDAImport", "Text");
            string tDispMenuUDAExport = this.ControlTextTranslator.GetItemText("miToolsUDAExport", "Text");

            //Create menu items
            DevComponents.DotNetBar.ButtonItem miUDAImportTool = new DevComponents.DotNetBar.ButtonItem("miUDAImport", tDispMenuUDAImport);
            miUDAImportTool.ImageIndex = 50;
            DevComponents.DotNetBar.ButtonItem miUDAExportTool = new DevComponents.DotNetBar.ButtonItem("miUDAExport", tDispMenuUDAExport);
            miUDAExportTool.ImageIndex = 51;

            DevComponents.DotNetBar.ButtonItem miToolsRep = new DevComponents.DotNetBar.ButtonItem("miToolsRepEditor", tDispTools1);
            miToolsRep.ImageIndex = 03;
            miToolsRep.DisabledImageIndex = 11;
            DevComponents.DotNetBar.ButtonItem miToolSecurity = new DevComponents.DotNetBar.ButtonItem("miToolsSecEditor", tDispTools4);
            miToolSecurity.ImageIndex = 48;
            miToolSecurity.DisabledImageIndex = 49;

            // add buttons to navigate bar as well
            mainBar.Items.Add(miToolsRep);
            mainBar.Items.Add(miToolSecurity);

            // New items with the same names are built for the Tools menu instead of reusing the
            // ones already placed on the navigate bar.
            DevComponents.DotNetBar.ButtonItem miToolsRepTool = new DevComponents.DotNetBar.ButtonItem("miToolsRepEditor", tDispTools1);
            miToolsRepTool.ImageIndex = 03;
            miToolsRepTool.DisabledImageIndex = 11;
            // Starts a new group, so the rep and security items sit apart from import and export
            // in the Tools menu.
            miToolsRepTool.BeginGroup = true;
            miToolsRepTool.Tooltip = this.ControlTextTranslator.GetItemText("miToolsRepEditor", "Tooltip");

            //Create menu items
            DevComponents.DotNetBar.ButtonItem miToolSecurityTool = new DevComponents.DotNetBar.ButtonItem("miToolsSecEditor", tDispTools4);
            miToolSecurityTool.ImageIndex = 48;
            miToolSecurityTool.DisabledImageIndex = 49;
            miToolSecurityTool.Tooltip = this.ControlTextTranslator.GetItemText("miToolsSecEditor", "Tooltip");

            // Add menu items to "Tools" menu           
            miTools.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] { 
				miUDAImportTool,miUDAExportTool, miToolsRepTool, miToolSecurityTool});

            // Registered as enabled. The trigger below links the menu item, so clicking it runs
            // CmdManageUDAImport. No command is bound here for the rep or security items.
            this.m_cmdHolder.AddCmd(MANAGE_UDA_IMPORT, new DalteRia.Toolkit.Window.CmdHolder.OnCommand(this.CmdManageUDAImport), DalteRia.Toolkit.Window.CmdHolder.CmdStateE.CMD_ENABLED);
            m_cmdHolder.AddTrigger(null, MANAGE_UDA_IMPORT, new object[] { miUDAImportTool });  //create Menu
            this.m_cmdHolder.AddCmd(MANAGE_UDA_EXPORT, new DalteRia.Toolkit.Window.CmdHolder.OnCommand(this.CmdManageUDAExport), DalteRia.Toolkit.Window.CmdHolder.CmdStateE.CMD_ENABLED);
            m_cmdHolder.AddTrigger(null, MANAGE_UDA_EXPORT, new object[] { miUDAExportTool });  //create Menu item
            //===============================================================================
            // Find help menu item
            DevComponents.DotNetBar.ButtonItem btiRoot = ((DevComponents.DotNetBar.ButtonItem)menuBarMain.Items["miHelp"]);
            // Find Help Content   
            DevComponents.DotNetBar.ButtonItem subItemTop = (DevComponents.DotNetBar.ButtonItem)btiRoot.SubItems["miHelpContent"];
            // Help Content is hidden rather than removed, so the item can still be found by name.
            subItemTop.Visible = false;


            DevComponents.DotNetBar.ButtonItem miHelpAbout = (DevComponents.DotNetBar.ButtonItem)btiRoot.SubItems["miHelpAbout"];
            this.m_cmdHolder.AddCmd("HelpAbout", new DalteRia.Toolkit.Window.CmdHolder.OnCommand(this.CmdHelpAboutClick), DalteRia.Toolkit.Window.CmdHolder.CmdStateE.CMD_ENABLED);
            m_cmdHolder.AddTrigger(null, "HelpAbout", new object[] { miHelpAbout });
            // Called last, after every item and command added above already exists.
            base.InitMenu();
        }
        public override int GetEditorTypeFromRowsetDefNameI(string strRsDefName)
        {
            // Returns 14 whatever the name is, and the factory's CreateEditor ignores the type
            // anyway.
            return 14;
        }
        #endregion

        private void ImportExportUDA(frmUDAImportExport.UDAActionTypeE eUDAAction)
        {

            // The cast throws if the current editor's framework is not a RowsetTreeDefNodeHandler.
            // Unsaved changes route to the error message instead of the dialog.
            if (((DalteRia.Framework.Window.RowsetTreeDefNodeHandler)this.m_baseSBEditor.CurrentEditor.RowsetTreeDefFramework).IsDirtyB() == false)
            {
                frmUDAImportExport frmUDA;
                // The using block disposes the dialog once ShowDialog returns, whatever the
                // result.
                using (frmUDA = new frmUDAImportExport(this.m_app, eUDAAction))
                {
                    // Only an OK import reloads the list. An OK export changes nothing shown, so
                    // it is not refreshed.
                    if ((frmUDA.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                        && (eUDAAction == frmUDAImportExport.UDAActionTypeE.UDAImport))
                    {
                        this.FormRefresh();
                    }
                }
            }
            else
            {
                // The body and the title both come from message atoms, ERR_COMPLETE_UDA and
                // txtPrgTitle.
                System.Windows.Forms.MessageBox.Show(m_app.GetAtomText("ERR_COMPLETE_UDA", DalteRia.AtomType.Message), m_app.GetAtomText("txtPrgTitle", DalteRia.AtomType.Message), System.Windows.Forms.MessageBoxButtons.OK);
            }
        }

        private void CmdManageUDAExport()
        {
            ImportExportUDA(frmUDAImportExport.UDAActionTypeE.UDAExport);
        }

        private void CmdManageUDAImport()
        {
             ImportExportUDA(frmUDAImportExport.UDAActionTypeE.UDAImport);
        }

        /// <summary>
        /// Virtual, so a derived editor can replace the about-box behaviour bound in InitMenu.
        /// </summary>
        public virtual void CmdHelpAboutClick()
        {
            sollazo.SCUtil.ShowAboutBox(this, m_app);
        }

        #region ISBChildEditorsFactory
        /// <summary>
        /// Keeps the app, the owning editor and the selection-buffer UI from construction, and
        /// passes them to each child it creates.
        /// </summary>
        class SCUDAEditorChildFactory : DalteRia.Framework.Window.ISBChildEditorFactory
        {
            DalteRia.Application m_app;
            DalteRia.Framework.Window.Ext.frmListViewSBEditor m_frmEditor;
            DalteRia.Toolkit.Window.ISelectionBufferUI m_selectionBufferUI;
            public SCUDAEditorChildFactory(DalteRia.Application app, DalteRia.Framework.Window.Ext.frmListViewSBEditor frmEditor
                , DalteRia.Toolkit.Window.ISelectionBufferUI selectionBufferUI)
            {
                m_app = app;
                m_frmEditor = frmEditor;
                m_selectionBufferUI = selectionBufferUI;
            }

            /// <summary>
            /// Method called to create a child editor for a given type
            /// </summary>
            public virtual DalteRia.Framework.Window.frmSBChildEditor CreateEditor(DalteRia.Rowset rowsetSelectionBuffer, int iEditorType)
            {
                // iEditorType is ignored, so every request yields a UDA list child. The fourth
                // argument is always null.
                return new frmRepEditorChildUDAList(m_app, m_frmEditor, m_selectionBufferUI, null, rowsetSelectionBuffer);

            } // CreateEditor
        }
        #endregion
        /// <summary>
        /// Designer-generated layout: it fills both image lists from resources, keys entries 46 and
        /// 47 as Find and FindDisabled, and sizes the dock sites and panel. The statusBarPanel1
        /// initialization is bracketed by BeginInit and EndInit.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmUDAEditor));
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).BeginInit();
            this.SuspendLayout();
            // 
            // imageList16x16
            // 
            this.imageList16x16.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList16x16.ImageStream")));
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
            this.imageList16x16.Images.SetKeyName(46, "Find");
            this.imageList16x16.Images.SetKeyName(47, "FindDisabled");
            this.imageList16x16.Images.SetKeyName(48, "");
            this.imageList16x16.Images.SetKeyName(49, "");
            this.imageList16x16.Images.SetKeyName(50, "");
            this.imageList16x16.Images.SetKeyName(51, "");
            // 
            // imageList32X32
            // 
            this.imageList32X32.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList32X32.ImageStream")));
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
            this.imageList32X32.Images.SetKeyName(46, "Find");
            this.imageList32X32.Images.SetKeyName(47, "FindDisabled");
            this.imageList32X32.Images.SetKeyName(48, "");
            this.imageList32X32.Images.SetKeyName(49, "");
            this.imageList32X32.Images.SetKeyName(50, "");
            this.imageList32X32.Images.SetKeyName(51, "");
            // 
            // barLeftDockSite
            // 
            this.barLeftDockSite.Size = new System.Drawing.Size(0, 505);
            // 
            // barRightDockSite
            // 
            this.barRightDockSite.Location = new System.Drawing.Point(856, 53);
            this.barRightDockSite.Size = new System.Drawing.Size(0, 337);
            // 
            // barTopDockSite
            // 
            this.barTopDockSite.Size = new System.Drawing.Size(856, 53);
            // 
            // barBottomDockSite
            // 
            this.barBottomDockSite.Location = new System.Drawing.Point(0, 390);
            this.barBottomDockSite.Size = new System.Drawing.Size(856, 168);
            // 
            // panel1
            // 
            this.panel1.Location = new System.Drawing.Point(0, 53);
            this.panel1.Size = new System.Drawing.Size(856, 337);
            // 
            // frmUDAEditor
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(856, 582);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmUDAEditor";
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).EndInit();
            this.ResumeLayout(false);

        }

    }
}
