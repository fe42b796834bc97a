namespace misavia.IntegrityTool
{
    partial class frmIntegrityResults
    {
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmIntegrityResults));
            this.lvErrors = new System.Windows.Forms.ListView();
            this.colErrTyp = new System.Windows.Forms.ColumnHeader();
            this.colCompType = new System.Windows.Forms.ColumnHeader();
            this.colCompName = new System.Windows.Forms.ColumnHeader();
            this.colCategory = new System.Windows.Forms.ColumnHeader();
            this.colMessage = new System.Windows.Forms.ColumnHeader();
            this.colLocation = new System.Windows.Forms.ColumnHeader();
            this.ctxMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsProperties = new System.Windows.Forms.ToolStripMenuItem();
            this.tsGoto = new System.Windows.Forms.ToolStripMenuItem();
            this.tsSepCopy = new System.Windows.Forms.ToolStripSeparator();
            this.tsCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.tsSepRemove = new System.Windows.Forms.ToolStripSeparator();
            this.tsIgnoreError = new System.Windows.Forms.ToolStripMenuItem();
            this.tsReIntegrate = new System.Windows.Forms.ToolStripMenuItem();
            this.imgListSeverity = new System.Windows.Forms.ImageList(this.components);
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.statusBar = new System.Windows.Forms.StatusStrip();
            this.tsLocalisator = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsCritical = new System.Windows.Forms.ToolStripButton();
            this.tsSerious = new System.Windows.Forms.ToolStripButton();
            this.tsLow = new System.Windows.Forms.ToolStripButton();
            this.tsWarning = new System.Windows.Forms.ToolStripButton();
            this.tsSpacer = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsOccurence = new System.Windows.Forms.ToolStripButton();
            this.menuStripIntegrity = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveResultsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.printToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.propertiesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSepErr = new System.Windows.Forms.ToolStripSeparator();
            this.ignoreToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reintegrateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gotoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.windowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MosaiqueVertToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MosaiqueHorzToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CascadeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.closeAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpHelpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imgListGeneral = new System.Windows.Forms.ImageList(this.components);
            this.ctxMenu.SuspendLayout();
            this.statusBar.SuspendLayout();
            this.menuStripIntegrity.SuspendLayout();
            this.SuspendLayout();
            // 
            // lvErrors
            // 
            this.lvErrors.AllowColumnReorder = true;
            this.lvErrors.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colErrTyp,
            this.colCompType,
            this.colCompName,
            this.colCategory,
            this.colMessage,
            this.colLocation});
            this.lvErrors.ContextMenuStrip = this.ctxMenu;
            this.lvErrors.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvErrors.FullRowSelect = true;
            this.lvErrors.HideSelection = false;
            this.lvErrors.Location = new System.Drawing.Point(0, 24);
            this.lvErrors.Name = "lvErrors";
            this.lvErrors.ShowItemToolTips = true;
            this.lvErrors.Size = new System.Drawing.Size(1147, 585);
            this.lvErrors.SmallImageList = this.imgListSeverity;
            this.lvErrors.TabIndex = 1;
            this.lvErrors.UseCompatibleStateImageBehavior = false;
            this.lvErrors.View = System.Windows.Forms.View.Details;
            this.lvErrors.VirtualMode = true;
            this.lvErrors.DoubleClick += new System.EventHandler(this.lvErrors_DoubleClick);
            this.lvErrors.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvErrors_ColumnClick);
            this.lvErrors.RetrieveVirtualItem += new System.Windows.Forms.RetrieveVirtualItemEventHandler(this.lvErrors_RetrieveVirtualItem);
            this.lvErrors.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.lvErrors_ItemSelectionChanged);
            this.lvErrors.ColumnReordered += new System.Windows.Forms.ColumnReorderedEventHandler(this.lvErrors_ColumnReordered);
            // 
            // colErrTyp
            // 
            this.colErrTyp.Tag = "IntegritySeverity";
            this.colErrTyp.Width = 20;
            // 
            // colCompType
            // 
            this.colCompType.Text = "Type";
            this.colCompType.Width = 58;
            // 
            // colCompName
            // 
            this.colCompName.Text = "Name";
            this.colCompName.Width = 130;
            // 
            // colCategory
            // 
            this.colCategory.Text = "Category";
            this.colCategory.Width = 72;
            // 
            // colMessage
            // 
            this.colMessage.Text = "Message";
            this.colMessage.Width = 402;
            // 
            // colLocation
            // 
            this.colLocation.Text = "Location";
            this.colLocation.Width = 154;
            // 
            // ctxMenu
            // 
            this.ctxMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsProperties,
            this.tsGoto,
            this.tsSepCopy,
            this.tsCopy,
            this.tsSepRemove,
            this.tsIgnoreError,
            this.tsReIntegrate});
            this.ctxMenu.Name = "ctxMenu";
            this.ctxMenu.Size = new System.Drawing.Size(205, 126);
            this.ctxMenu.Opening += new System.ComponentModel.CancelEventHandler(this.ctxMenu_Opening);
            // 
            // tsProperties
            // 
            this.tsProperties.Name = "tsProperties";
            this.tsProperties.Size = new System.Drawing.Size(204, 22);
            this.tsProperties.Text = "Properties...";
            this.tsProperties.Click += new System.EventHandler(this.tsProperties_Click);
            // 
            // tsGoto
            // 
            this.tsGoto.Name = "tsGoto";
            this.tsGoto.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.G)));
            this.tsGoto.Size = new System.Drawing.Size(204, 22);
            this.tsGoto.Text = "Goto...";
            this.tsGoto.Click += new System.EventHandler(this.tsGoto_Click);
            // 
            // tsSepCopy
            // 
            this.tsSepCopy.Name = "tsSepCopy";
            this.tsSepCopy.Size = new System.Drawing.Size(201, 6);
            // 
            // tsCopy
            // 
            this.tsCopy.Name = "tsCopy";
            this.tsCopy.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this.tsCopy.Size = new System.Drawing.Size(204, 22);
            this.tsCopy.Text = "Copy";
            this.tsCopy.Click += new System.EventHandler(this.tsCopy_Click);
            // 
            // tsSepRemove
            // 
            this.tsSepRemove.Name = "tsSepRemove";
            this.tsSepRemove.Size = new System.Drawing.Size(201, 6);
            // 
            // tsIgnoreError
            // 
            this.tsIgnoreError.Name = "tsIgnoreError";
            this.tsIgnoreError.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.I)));
            this.tsIgnoreError.Size = new System.Drawing.Size(204, 22);
            this.tsIgnoreError.Text = "Ignore Error";
            this.tsIgnoreError.Click += new System.EventHandler(this.tsIgnoreError_Click);
            // 
            // tsReIntegrate
            // 
            this.tsReIntegrate.Name = "tsReIntegrate";
            this.tsReIntegrate.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.R)));
            this.tsReIntegrate.Size = new System.Drawing.Size(204, 22);
            this.tsReIntegrate.Text = "Re-integrate Error";
            this.tsReIntegrate.Click += new System.EventHandler(this.tsReIntegrate_Click);
            // 
            // imgListSeverity
            // 
            this.imgListSeverity.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgListSeverity.ImageStream")));
            this.imgListSeverity.TransparentColor = System.Drawing.Color.Transparent;
            this.imgListSeverity.Images.SetKeyName(0, "trafficlight_red.png");
            this.imgListSeverity.Images.SetKeyName(1, "trafficlight_red_yellow.png");
            this.imgListSeverity.Images.SetKeyName(2, "trafficlight_yellow.png");
            this.imgListSeverity.Images.SetKeyName(3, "trafficlight_green.png");
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.FileName = "CheckIntegrityResults.res";
            this.saveFileDialog.Filter = "Results files (*.res)|*.res|All files (*.*)|*.*";
            this.saveFileDialog.RestoreDirectory = true;
            // 
            // statusBar
            // 
            this.statusBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsLocalisator,
            this.tsSeparator1,
            this.tsCritical,
            this.tsSerious,
            this.tsLow,
            this.tsWarning,
            this.tsSpacer,
            this.tsSeparator2,
            this.tsOccurence});
            this.statusBar.Location = new System.Drawing.Point(0, 609);
            this.statusBar.Name = "statusBar";
            this.statusBar.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.statusBar.Size = new System.Drawing.Size(1147, 23);
            this.statusBar.TabIndex = 2;
            this.statusBar.Text = "statusStrip1";
            // 
            // tsLocalisator
            // 
            this.tsLocalisator.Name = "tsLocalisator";
            this.tsLocalisator.Size = new System.Drawing.Size(70, 18);
            this.tsLocalisator.Text = "Problem x/x";
            // 
            // tsSeparator1
            // 
            this.tsSeparator1.Name = "tsSeparator1";
            this.tsSeparator1.Size = new System.Drawing.Size(6, 23);
            // 
            // tsCritical
            // 
            this.tsCritical.Checked = true;
            this.tsCritical.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsCritical.Margin = new System.Windows.Forms.Padding(2, 2, 0, 1);
            this.tsCritical.Name = "tsCritical";
            this.tsCritical.Size = new System.Drawing.Size(58, 20);
            this.tsCritical.Text = "X Critical";
            this.tsCritical.Click += new System.EventHandler(this.tsButton_Click);
            // 
            // tsSerious
            // 
            this.tsSerious.Checked = true;
            this.tsSerious.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsSerious.Margin = new System.Windows.Forms.Padding(2, 2, 0, 1);
            this.tsSerious.Name = "tsSerious";
            this.tsSerious.Size = new System.Drawing.Size(59, 20);
            this.tsSerious.Text = "X Serious";
            this.tsSerious.Click += new System.EventHandler(this.tsButton_Click);
            // 
            // tsLow
            // 
            this.tsLow.Checked = true;
            this.tsLow.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsLow.Margin = new System.Windows.Forms.Padding(2, 2, 0, 1);
            this.tsLow.Name = "tsLow";
            this.tsLow.Size = new System.Drawing.Size(43, 20);
            this.tsLow.Text = "X Low";
            this.tsLow.Click += new System.EventHandler(this.tsButton_Click);
            // 
            // tsWarning
            // 
            this.tsWarning.Checked = true;
            this.tsWarning.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsWarning.Margin = new System.Windows.Forms.Padding(2, 2, 0, 1);
            this.tsWarning.Name = "tsWarning";
            this.tsWarning.Size = new System.Drawing.Size(66, 20);
            this.tsWarning.Text = "X Warning";
            this.tsWarning.Click += new System.EventHandler(this.tsButton_Click);
            // 
            // tsSpacer
            // 
            this.tsSpacer.Name = "tsSpacer";
            this.tsSpacer.Size = new System.Drawing.Size(34, 18);
            this.tsSpacer.Text = "         ";
            // 
            // tsSeparator2
            // 
            this.tsSeparator2.Name = "tsSeparator2";
            this.tsSeparator2.Size = new System.Drawing.Size(6, 23);
            // 
            // tsOccurence
            // 
            this.tsOccurence.Margin = new System.Windows.Forms.Padding(2, 2, 0, 1);
            this.tsOccurence.Name = "tsOccurence";
            this.tsOccurence.Size = new System.Drawing.Size(78, 20);
            this.tsOccurence.Text = "X Occurence";
            this.tsOccurence.Click += new System.EventHandler(this.tsButton_Click);
            // 
            // menuStripIntegrity
            // 
            this.menuStripIntegrity.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.editToolStripMenuItem,
            this.toolsToolStripMenuItem,
            this.windowToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStripIntegrity.Location = new System.Drawing.Point(0, 0);
            this.menuStripIntegrity.MdiWindowListItem = this.windowToolStripMenuItem;
            this.menuStripIntegrity.Name = "menuStripIntegrity";
            this.menuStripIntegrity.Size = new System.Drawing.Size(1147, 24);
            this.menuStripIntegrity.TabIndex = 0;
            this.menuStripIntegrity.Text = "menuStripIntegrity";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveResultsToolStripMenuItem,
            this.toolStripSeparator5,
            this.printToolStripMenuItem,
            this.toolStripSeparator2,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // saveResultsToolStripMenuItem
            // 
            this.saveResultsToolStripMenuItem.Name = "saveResultsToolStripMenuItem";
            this.saveResultsToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.saveResultsToolStripMenuItem.Size = new System.Drawing.Size(175, 22);
            this.saveResultsToolStripMenuItem.Text = "&Save results";
            this.saveResultsToolStripMenuItem.Click += new System.EventHandler(this.saveResultsToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(172, 6);
            // 
            // printToolStripMenuItem
            // 
            this.printToolStripMenuItem.Name = "printToolStripMenuItem";
            this.printToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P)));
            this.printToolStripMenuItem.Size = new System.Drawing.Size(175, 22);
            this.printToolStripMenuItem.Text = "Print...";
            this.printToolStripMenuItem.Click += new System.EventHandler(this.printToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(172, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(175, 22);
            this.exitToolStripMenuItem.Text = "E&xit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // editToolStripMenuItem
            // 
            this.editToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.propertiesToolStripMenuItem,
            this.toolStripSeparator4,
            this.copyToolStripMenuItem,
            this.toolStripSepErr,
            this.ignoreToolStripMenuItem,
            this.reintegrateToolStripMenuItem});
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            this.editToolStripMenuItem.Size = new System.Drawing.Size(39, 20);
            this.editToolStripMenuItem.Text = "Edit";
            // 
            // propertiesToolStripMenuItem
            // 
            this.propertiesToolStripMenuItem.Name = "propertiesToolStripMenuItem";
            this.propertiesToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.propertiesToolStripMenuItem.Text = "Properties...";
            this.propertiesToolStripMenuItem.Click += new System.EventHandler(this.propertiesToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(201, 6);
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this.copyToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.copyToolStripMenuItem.Text = "Copy";
            this.copyToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
            // 
            // toolStripSepErr
            // 
            this.toolStripSepErr.Name = "toolStripSepErr";
            this.toolStripSepErr.Size = new System.Drawing.Size(201, 6);
            // 
            // ignoreToolStripMenuItem
            // 
            this.ignoreToolStripMenuItem.Name = "ignoreToolStripMenuItem";
            this.ignoreToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.I)));
            this.ignoreToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.ignoreToolStripMenuItem.Text = "Ignore Error";
            this.ignoreToolStripMenuItem.Click += new System.EventHandler(this.ignoreToolStripMenuItem_Click);
            // 
            // reintegrateToolStripMenuItem
            // 
            this.reintegrateToolStripMenuItem.Name = "reintegrateToolStripMenuItem";
            this.reintegrateToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.R)));
            this.reintegrateToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.reintegrateToolStripMenuItem.Text = "Re-integrate Error";
            this.reintegrateToolStripMenuItem.Click += new System.EventHandler(this.reintegrateToolStripMenuItem_Click);
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.gotoToolStripMenuItem});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Size = new System.Drawing.Size(48, 20);
            this.toolsToolStripMenuItem.Text = "Tools";
            // 
            // gotoToolStripMenuItem
            // 
            this.gotoToolStripMenuItem.Name = "gotoToolStripMenuItem";
            this.gotoToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.G)));
            this.gotoToolStripMenuItem.Size = new System.Drawing.Size(257, 22);
            this.gotoToolStripMenuItem.Text = "Goto component in error...";
            this.gotoToolStripMenuItem.Click += new System.EventHandler(this.gotoToolStripMenuItem_Click);
            // 
            // windowToolStripMenuItem
            // 
            this.windowToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MosaiqueVertToolStripMenuItem,
            this.MosaiqueHorzToolStripMenuItem,
            this.CascadeToolStripMenuItem,
            this.toolStripSeparator1,
            this.closeAllToolStripMenuItem,
            this.toolStripMenuItem1});
            this.windowToolStripMenuItem.Name = "windowToolStripMenuItem";
            this.windowToolStripMenuItem.Size = new System.Drawing.Size(63, 20);
            this.windowToolStripMenuItem.Text = "Window";
            this.windowToolStripMenuItem.Visible = false;
            // 
            // MosaiqueVertToolStripMenuItem
            // 
            this.MosaiqueVertToolStripMenuItem.Name = "MosaiqueVertToolStripMenuItem";
            this.MosaiqueVertToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.MosaiqueVertToolStripMenuItem.Text = "Mosaique &verticale";
            // 
            // MosaiqueHorzToolStripMenuItem
            // 
            this.MosaiqueHorzToolStripMenuItem.Name = "MosaiqueHorzToolStripMenuItem";
            this.MosaiqueHorzToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.MosaiqueHorzToolStripMenuItem.Text = "Mosaique &horizontale";
            // 
            // CascadeToolStripMenuItem
            // 
            this.CascadeToolStripMenuItem.Name = "CascadeToolStripMenuItem";
            this.CascadeToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.CascadeToolStripMenuItem.Text = "&Cascade";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(207, 6);
            // 
            // closeAllToolStripMenuItem
            // 
            this.closeAllToolStripMenuItem.Name = "closeAllToolStripMenuItem";
            this.closeAllToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.closeAllToolStripMenuItem.Text = "Close All Details Windows";
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(207, 6);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpHelpToolStripMenuItem,
            this.toolStripMenuItem2,
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // helpHelpToolStripMenuItem
            // 
            this.helpHelpToolStripMenuItem.Enabled = false;
            this.helpHelpToolStripMenuItem.Name = "helpHelpToolStripMenuItem";
            this.helpHelpToolStripMenuItem.Size = new System.Drawing.Size(116, 22);
            this.helpHelpToolStripMenuItem.Text = "Help...";
            this.helpHelpToolStripMenuItem.Visible = false;
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(113, 6);
            this.toolStripMenuItem2.Visible = false;
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(116, 22);
            this.aboutToolStripMenuItem.Text = "About...";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // imgListGeneral
            // 
            this.imgListGeneral.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgListGeneral.ImageStream")));
            this.imgListGeneral.TransparentColor = System.Drawing.Color.Transparent;
            this.imgListGeneral.Images.SetKeyName(0, "VoidIndicator");
            this.imgListGeneral.Images.SetKeyName(1, "IgnoreErr");
            this.imgListGeneral.Images.SetKeyName(2, "ReIntegrate");
            this.imgListGeneral.Images.SetKeyName(3, "Properties");
            this.imgListGeneral.Images.SetKeyName(4, "Copy");
            this.imgListGeneral.Images.SetKeyName(5, "Goto");
            this.imgListGeneral.Images.SetKeyName(6, "Print");
            this.imgListGeneral.Images.SetKeyName(7, "Save");
            // 
            // frmIntegrityResults
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1147, 632);
            this.Controls.Add(this.lvErrors);
            this.Controls.Add(this.menuStripIntegrity);
            this.Controls.Add(this.statusBar);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmIntegrityResults";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Integrity check Results";
            this.Load += new System.EventHandler(this.frmIntegrityResults_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmIntegrityResults_FormClosing);
            this.ctxMenu.ResumeLayout(false);
            this.statusBar.ResumeLayout(false);
            this.statusBar.PerformLayout();
            this.menuStripIntegrity.ResumeLayout(false);
            this.menuStripIntegrity.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ListView lvErrors;
        private System.Windows.Forms.ColumnHeader colErrTyp;
        private System.Windows.Forms.ColumnHeader colCompType;
        private System.Windows.Forms.ColumnHeader colCategory;
        private System.Windows.Forms.ColumnHeader colLocation;
        private System.Windows.Forms.ColumnHeader colMessage;
        private System.Windows.Forms.ImageList imgListSeverity;
        private System.Windows.Forms.ColumnHeader colCompName;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.StatusStrip statusBar;
        private System.Windows.Forms.MenuStrip menuStripIntegrity;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem printToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem windowToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem MosaiqueVertToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem MosaiqueHorzToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem CascadeToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem closeAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpHelpToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripStatusLabel tsLocalisator;
        private System.Windows.Forms.ToolStripSeparator tsSeparator1;
        private System.Windows.Forms.ToolStripButton tsCritical;
        private System.Windows.Forms.ToolStripButton tsSerious;
        private System.Windows.Forms.ToolStripButton tsLow;
        private System.Windows.Forms.ToolStripButton tsWarning;
        private System.Windows.Forms.ToolStripSeparator tsSeparator2;
        private System.Windows.Forms.ToolStripButton tsOccurence;
        private System.Windows.Forms.ContextMenuStrip ctxMenu;
        private System.Windows.Forms.ToolStripMenuItem tsProperties;
        private System.Windows.Forms.ToolStripMenuItem tsGoto;
        private System.Windows.Forms.ToolStripSeparator tsSepCopy;
        private System.Windows.Forms.ToolStripMenuItem tsCopy;
        private System.Windows.Forms.ToolStripSeparator tsSepRemove;
        private System.Windows.Forms.ToolStripMenuItem tsIgnoreError;
        private System.Windows.Forms.ImageList imgListGeneral;
        private System.Windows.Forms.ToolStripMenuItem tsReIntegrate;
        private System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem propertiesToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSepErr;
        private System.Windows.Forms.ToolStripMenuItem ignoreToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem reintegrateToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gotoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveResultsToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripStatusLabel tsSpacer;
    }
}
