namespace sollazo.Delta.TextDiffControls
{
    partial class TextDiffViewerControl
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.textDiffHighlighterControlLeft = new sollazo.Delta.TextDiffControls.TextDiffHighlighterControl();
            this.textDiffHighlighterControlRight = new sollazo.Delta.TextDiffControls.TextDiffHighlighterControl();
            this.Panel1.SuspendLayout();
            this.Panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // textDiffHighlighterControlLeft
            // 
            this.textDiffHighlighterControlLeft.DisplayLineNumber = true;
            this.textDiffHighlighterControlLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textDiffHighlighterControlLeft.IsRight = false;
            this.textDiffHighlighterControlLeft.Location = new System.Drawing.Point(0, 0);
            this.textDiffHighlighterControlLeft.Margin = new System.Windows.Forms.Padding(4);
            this.textDiffHighlighterControlLeft.Name = "textDiffHighlighterControlLeft";
            this.textDiffHighlighterControlLeft.RTBScrollPos = new System.Drawing.Point(0, 0);
            this.textDiffHighlighterControlLeft.Size = new System.Drawing.Size(48, 98);
            this.textDiffHighlighterControlLeft.TabIndex = 0;
            this.textDiffHighlighterControlLeft.VScrollEvent += new System.EventHandler(this.textDiffHighlighterControlLeft_VScrollEvent);
            // 
            // textDiffHighlighterControlRight
            // 
            this.textDiffHighlighterControlRight.DisplayLineNumber = true;
            this.textDiffHighlighterControlRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textDiffHighlighterControlRight.IsRight = true;
            this.textDiffHighlighterControlRight.Location = new System.Drawing.Point(0, 0);
            this.textDiffHighlighterControlRight.Margin = new System.Windows.Forms.Padding(4);
            this.textDiffHighlighterControlRight.Name = "textDiffHighlighterControlRight";
            this.textDiffHighlighterControlRight.RTBScrollPos = new System.Drawing.Point(0, 0);
            this.textDiffHighlighterControlRight.Size = new System.Drawing.Size(97, 98);
            this.textDiffHighlighterControlRight.TabIndex = 0;
            this.textDiffHighlighterControlRight.VScrollEvent += new System.EventHandler(this.textDiffHighlighterControlRight_VScrollEvent);
            // 
            // TextDiffViewerControl
            // 
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // 
            // Panel1
            // 
            this.Panel1.Controls.Add(this.textDiffHighlighterControlLeft);
            // 
            // Panel2
            // 
            this.Panel2.Controls.Add(this.textDiffHighlighterControlRight);
            this.SplitterWidth = 1;
            this.Panel1.ResumeLayout(false);
            this.Panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private TextDiffHighlighterControl textDiffHighlighterControlLeft;
        private TextDiffHighlighterControl textDiffHighlighterControlRight;
    }
}
