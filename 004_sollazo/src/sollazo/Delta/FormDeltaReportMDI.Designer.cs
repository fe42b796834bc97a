namespace sollazo.Delta
{
    partial class FormDeltaReportMDI
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormDeltaReportMDI));
            this.menuStripDeltaReport = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportXmlToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.windowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.NextWindowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.PreviousWindowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.MosaiqueHorzToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MosaiqueVertToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CascadeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.closeAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpHelpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tabItem1 = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabStripWorkSheet = new DevComponents.DotNetBar.TabStrip();
            this.tabItem2 = new DevComponents.DotNetBar.TabItem(this.components);
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.menuStripDeltaReport.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStripDeltaReport
            // 
            this.menuStripDeltaReport.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.toolsToolStripMenuItem,
            this.windowToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStripDeltaReport.Location = new System.Drawing.Point(0, 0);
            this.menuStripDeltaReport.MdiWindowListItem = this.windowToolStripMenuItem;
            this.menuStripDeltaReport.Name = "menuStripDeltaReport";
            this.menuStripDeltaReport.Size = new System.Drawing.Size(1016, 24);
            this.menuStripDeltaReport.TabIndex = 1;
            this.menuStripDeltaReport.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exportXmlToolStripMenuItem,
            this.printToolStripMenuItem,
            this.toolStripSeparator1,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // exportXmlToolStripMenuItem
            // 
            this.exportXmlToolStripMenuItem.Name = "exportXmlToolStripMenuItem";
            this.exportXmlToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            this.exportXmlToolStripMenuItem.Text = "&Export results to Xml...";
            this.exportXmlToolStripMenuItem.Click += new System.EventHandler(this.exportXmlToolStripMenuItem_Click);
            // 
            // printToolStripMenuItem
            // 
            this.printToolStripMenuItem.Enabled = false;
            this.printToolStripMenuItem.Name = "printToolStripMenuItem";
            this.printToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P)));
            this.printToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            this.printToolStripMenuItem.Text = "Print...";
            this.printToolStripMenuItem.Visible = false;
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(188, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.F4)));
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            this.exitToolStripMenuItem.Text = "E&xit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.optionsToolStripMenuItem});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Size = new System.Drawing.Size(48, 20);
            this.toolsToolStripMenuItem.Text = "Tools";
            // 
            // optionsToolStripMenuItem
            // 
            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            this.optionsToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
            this.optionsToolStripMenuItem.Text = "Options...";
            this.optionsToolStripMenuItem.Click += new System.EventHandler(this.optionsToolStripMenuItem_Click);
            // 
            // windowToolStripMenuItem
            // 
            this.windowToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.NextWindowToolStripMenuItem,
            this.PreviousWindowToolStripMenuItem,
            this.toolStripSeparator2,
            this.MosaiqueHorzToolStripMenuItem,
            this.MosaiqueVertToolStripMenuItem,
            this.CascadeToolStripMenuItem,
            this.toolStripSeparator3,
            this.closeAllToolStripMenuItem,
            this.toolStripMenuItem1});
            this.windowToolStripMenuItem.Name = "windowToolStripMenuItem";
            this.windowToolStripMenuItem.Size = new System.Drawing.Size(63, 20);
            this.windowToolStripMenuItem.Text = "Window";
            // 
            // NextWindowToolStripMenuItem
            // 
            this.NextWindowToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("NextWindowToolStripMenuItem.Image")));
            this.NextWindowToolStripMenuItem.Name = "NextWindowToolStripMenuItem";
            this.NextWindowToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Tab)));
            this.NextWindowToolStripMenuItem.Size = new System.Drawing.Size(252, 22);
            this.NextWindowToolStripMenuItem.Text = "&Next Window";
            this.NextWindowToolStripMenuItem.Click += new System.EventHandler(this.NextWindowToolStripMenuItem_Click);
            // 
            // PreviousWindowToolStripMenuItem
            // 
            this.PreviousWindowToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("PreviousWindowToolStripMenuItem.Image")));
            this.PreviousWindowToolStripMenuItem.Name = "PreviousWindowToolStripMenuItem";
            this.PreviousWindowToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.Tab)));
            this.PreviousWindowToolStripMenuItem.Size = new System.Drawing.Size(252, 22);
            this.PreviousWindowToolStripMenuItem.Text = "&Previous Window";
            this.PreviousWindowToolStripMenuItem.Click += new System.EventHandler(this.PreviousWindowToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(249, 6);
            // 
            // MosaiqueHorzToolStripMenuItem
            // 
            this.MosaiqueHorzToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("MosaiqueHorzToolStripMenuItem.Image")));
            this.MosaiqueHorzToolStripMenuItem.Name = "MosaiqueHorzToolStripMenuItem";
            this.MosaiqueHorzToolStripMenuItem.Size = new System.Drawing.Size(252, 22);
            this.MosaiqueHorzToolStripMenuItem.Text = "Mosaique &horizontale";
            this.MosaiqueHorzToolStripMenuItem.Click += new System.EventHandler(this.MosaiqueHorzToolStripMenuItem_Click);
            // 
            // MosaiqueVertToolStripMenuItem
            // 
            this.MosaiqueVertToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("MosaiqueVertToolStripMenuItem.Image")));
            this.MosaiqueVertToolStripMenuItem.Name = "MosaiqueVertToolStripMenuItem";
            this.MosaiqueVertToolStripMenuItem.Size = new System.Drawing.Size(252, 22);
            this.MosaiqueVertToolStripMenuItem.Text = "Mosaique &verticale";
            this.MosaiqueVertToolStripMenuItem.Click += new System.EventHandler(this.MosaiqueVertToolStripMenuItem_Click);
            // 
            // CascadeToolStripMenuItem
            // 
            this.CascadeToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("CascadeToolStripMenuItem.Image")));
            this.CascadeToolStripMenuItem.Name = "CascadeToolStripMenuItem";
            this.CascadeToolStripMenuItem.Size = new System.Drawing.Size(252, 22);
            this.CascadeToolStripMenuItem.Text = "&Cascade";
            this.CascadeToolStripMenuItem.Click += new System.EventHandler(this.CascadeToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(249, 6);
            // 
            // closeAllToolStripMenuItem
            // 
            this.closeAllToolStripMenuItem.Name = "closeAllToolStripMenuItem";
            this.closeAllToolStripMenuItem.Size = new System.Drawing.Size(252, 22);
            this.closeAllToolStripMenuItem.Text = "Close All Details Windows";
            this.closeAllToolStripMenuItem.Click += new System.EventHandler(this.closeAllToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(249, 6);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpHelpToolStripMenuItem,
            this.toolStripSeparator4,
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
            this.helpHelpToolStripMenuItem.Click += new System.EventHandler(this.helpToolStripMenuItem1_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(113, 6);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(116, 22);
            this.aboutToolStripMenuItem.Text = "About...";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // tabItem1
            // 
            this.tabItem1.Name = "tabItem1";
            this.tabItem1.PredefinedColor = DevComponents.DotNetBar.eTabItemColor.Default;
            this.tabItem1.Text = "tabItem1";
            // 
            // tabStripWorkSheet
            // 
            this.tabStripWorkSheet.AutoHideSystemBox = true;
            this.tabStripWorkSheet.CanReorderTabs = true;
            this.tabStripWorkSheet.CloseButtonVisible = false;
            this.tabStripWorkSheet.ColorScheme.TabItemText = System.Drawing.SystemColors.ControlText;
            this.tabStripWorkSheet.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tabStripWorkSheet.Location = new System.Drawing.Point(0, 713);
            this.tabStripWorkSheet.MdiTabbedDocuments = true;
            this.tabStripWorkSheet.Name = "tabStripWorkSheet";
            this.tabStripWorkSheet.SelectedTab = null;
            this.tabStripWorkSheet.SelectedTabFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabStripWorkSheet.Size = new System.Drawing.Size(1016, 23);
            this.tabStripWorkSheet.TabAlignment = DevComponents.DotNetBar.eTabStripAlignment.Top;
            this.tabStripWorkSheet.TabIndex = 5;
            this.tabStripWorkSheet.Text = "WorkSheet";
            this.tabStripWorkSheet.VariableTabWidth = false;
            this.tabStripWorkSheet.SelectedTabChanged += new DevComponents.DotNetBar.TabStrip.SelectedTabChangedEventHandler(this.tabStripWorkSheet_SelectedTabChanged);
            // 
            // tabItem2
            // 
            this.tabItem2.Name = "tabItem2";
            this.tabItem2.PredefinedColor = DevComponents.DotNetBar.eTabItemColor.Default;
            this.tabItem2.Text = "tabItem2";
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.Filter = "Xml files|*.xml";
            this.saveFileDialog.Title = "Export the result to a xml file";
            // 
            // FormDeltaReportMDI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1016, 736);
            this.Controls.Add(this.tabStripWorkSheet);
            this.Controls.Add(this.menuStripDeltaReport);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStripDeltaReport;
            this.Name = "FormDeltaReportMDI";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FormDeltaReportMDI";
            this.MdiChildActivate += new System.EventHandler(this.FormDeltaReportMDI_MdiChildActivate);
            this.menuStripDeltaReport.ResumeLayout(false);
            this.menuStripDeltaReport.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStripDeltaReport;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem windowToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem closeAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpHelpToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem optionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem MosaiqueVertToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem MosaiqueHorzToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem CascadeToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem printToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem NextWindowToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem PreviousWindowToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private DevComponents.DotNetBar.TabItem tabItem1;
        private DevComponents.DotNetBar.TabStrip tabStripWorkSheet;
        private DevComponents.DotNetBar.TabItem tabItem2;
        private System.Windows.Forms.ToolStripMenuItem exportXmlToolStripMenuItem;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
    }
}
