namespace misavia.Delta
{
    partial class FormDeltaReportDetails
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormDeltaReportDetails));
            this.splitContainerResults = new System.Windows.Forms.SplitContainer();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabelState = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripToolbar = new System.Windows.Forms.ToolStrip();
            this.tsBtnEditLeft = new System.Windows.Forms.ToolStripButton();
            this.tsBtnEditRight = new System.Windows.Forms.ToolStripButton();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.splitContainerResults.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.toolStripToolbar.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainerResults
            // 
            this.splitContainerResults.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitContainerResults.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerResults.Location = new System.Drawing.Point(0, 39);
            this.splitContainerResults.Name = "splitContainerResults";
            // 
            // splitContainerResults.Panel1
            // 
            this.splitContainerResults.Panel1.AutoScroll = true;
            // 
            // splitContainerResults.Panel2
            // 
            this.splitContainerResults.Panel2.AutoScroll = true;
            this.splitContainerResults.Size = new System.Drawing.Size(1042, 577);
            this.splitContainerResults.SplitterDistance = 515;
            this.splitContainerResults.TabIndex = 2;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabelState});
            this.statusStrip1.Location = new System.Drawing.Point(0, 616);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1042, 22);
            this.statusStrip1.TabIndex = 1;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabelState
            // 
            this.toolStripStatusLabelState.Name = "toolStripStatusLabelState";
            this.toolStripStatusLabelState.Size = new System.Drawing.Size(0, 17);
            // 
            // toolStripToolbar
            // 
            this.toolStripToolbar.GripMargin = new System.Windows.Forms.Padding(4);
            this.toolStripToolbar.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripToolbar.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolStripToolbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsBtnEditLeft,
            this.tsBtnEditRight});
            this.toolStripToolbar.Location = new System.Drawing.Point(0, 0);
            this.toolStripToolbar.Margin = new System.Windows.Forms.Padding(4);
            this.toolStripToolbar.Name = "toolStripToolbar";
            this.toolStripToolbar.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.toolStripToolbar.Size = new System.Drawing.Size(1042, 39);
            this.toolStripToolbar.TabIndex = 3;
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
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "EditLeft.png");
            this.imageList1.Images.SetKeyName(1, "EditRight.png");
            // 
            // FormDeltaReportDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1042, 638);
            this.Controls.Add(this.splitContainerResults);
            this.Controls.Add(this.toolStripToolbar);
            this.Controls.Add(this.statusStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormDeltaReportDetails";
            this.Text = "FormDeltaReportDetails";
            this.Load += new System.EventHandler(this.FormDeltaReportDetails_Load);
            this.splitContainerResults.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.toolStripToolbar.ResumeLayout(false);
            this.toolStripToolbar.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainerResults;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelState;
        private System.Windows.Forms.ToolStrip toolStripToolbar;
        private System.Windows.Forms.ToolStripButton tsBtnEditLeft;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ToolStripButton tsBtnEditRight;
    }
}
