namespace sollazo.Delta
{
    partial class FormTextDiffViewer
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormTextDiffViewer));
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabelStats = new System.Windows.Forms.ToolStripStatusLabel();
            this.textDiffViewerControl1 = new sollazo.Delta.TextDiffControls.TextDiffViewerControl();
            this.txtLocationSrc1 = new System.Windows.Forms.TextBox();
            this.txtLocationSrc2 = new System.Windows.Forms.TextBox();
            this.statusStrip1.SuspendLayout();
            this.textDiffViewerControl1.Panel1.SuspendLayout();
            this.textDiffViewerControl1.Panel2.SuspendLayout();
            this.textDiffViewerControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabelStats});
            this.statusStrip1.Location = new System.Drawing.Point(0, 712);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.statusStrip1.Size = new System.Drawing.Size(1016, 22);
            this.statusStrip1.TabIndex = 1;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabelStats
            // 
            this.toolStripStatusLabelStats.Name = "toolStripStatusLabelStats";
            this.toolStripStatusLabelStats.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.toolStripStatusLabelStats.Size = new System.Drawing.Size(53, 17);
            this.toolStripStatusLabelStats.Text = "Statistics";
            // 
            // textDiffViewerControl1
            // 
            this.textDiffViewerControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textDiffViewerControl1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.textDiffViewerControl1.Location = new System.Drawing.Point(3, 3);
            this.textDiffViewerControl1.Name = "textDiffViewerControl1";
            // 
            // textDiffViewerControl1.Panel1
            // 
            this.textDiffViewerControl1.Panel1.Controls.Add(this.txtLocationSrc1);
            // 
            // textDiffViewerControl1.Panel2
            // 
            this.textDiffViewerControl1.Panel2.Controls.Add(this.txtLocationSrc2);
            this.textDiffViewerControl1.Size = new System.Drawing.Size(1009, 706);
            this.textDiffViewerControl1.SplitterDistance = 505;
            this.textDiffViewerControl1.SplitterWidth = 3;
            this.textDiffViewerControl1.TabIndex = 0;
            this.textDiffViewerControl1.TabStop = false;
            // 
            // txtLocationSrc1
            // 
            this.txtLocationSrc1.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtLocationSrc1.Location = new System.Drawing.Point(0, 0);
            this.txtLocationSrc1.Name = "txtLocationSrc1";
            this.txtLocationSrc1.ReadOnly = true;
            this.txtLocationSrc1.Size = new System.Drawing.Size(501, 20);
            this.txtLocationSrc1.TabIndex = 0;
            this.txtLocationSrc1.TabStop = false;
            this.txtLocationSrc1.Text = "...";
            // 
            // txtLocationSrc2
            // 
            this.txtLocationSrc2.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtLocationSrc2.Location = new System.Drawing.Point(0, 0);
            this.txtLocationSrc2.Name = "txtLocationSrc2";
            this.txtLocationSrc2.ReadOnly = true;
            this.txtLocationSrc2.Size = new System.Drawing.Size(497, 20);
            this.txtLocationSrc2.TabIndex = 0;
            this.txtLocationSrc2.TabStop = false;
            this.txtLocationSrc2.Text = "...";
            // 
            // FormTextDiffViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1016, 734);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.textDiffViewerControl1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimizeBox = false;
            this.Name = "FormTextDiffViewer";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FormTextDiffViewer";
            this.Load += new System.EventHandler(this.FormTextDiffViewer_Load);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.textDiffViewerControl1.Panel1.ResumeLayout(false);
            this.textDiffViewerControl1.Panel1.PerformLayout();
            this.textDiffViewerControl1.Panel2.ResumeLayout(false);
            this.textDiffViewerControl1.Panel2.PerformLayout();
            this.textDiffViewerControl1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private sollazo.Delta.TextDiffControls.TextDiffViewerControl textDiffViewerControl1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelStats;
        private System.Windows.Forms.TextBox txtLocationSrc1;
        private System.Windows.Forms.TextBox txtLocationSrc2;
    }
}
