namespace sollazo.Delta.TextDiffControls
{
    partial class TextDiffHighlighterControl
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
            this.richTextBoxMarker = new System.Windows.Forms.RichTextBox();
            this.richTextBoxData = new System.Windows.Forms.RichTextBox();
            this.richTextBoxLine = new System.Windows.Forms.RichTextBox();
            this.SuspendLayout();
            // 
            // richTextBoxMarker
            // 
            this.richTextBoxMarker.BackColor = System.Drawing.Color.White;
            this.richTextBoxMarker.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBoxMarker.Dock = System.Windows.Forms.DockStyle.Left;
            this.richTextBoxMarker.Font = new System.Drawing.Font("Courier New", 9.75F);
            this.richTextBoxMarker.Location = new System.Drawing.Point(0, 0);
            this.richTextBoxMarker.Name = "richTextBoxMarker";
            this.richTextBoxMarker.ReadOnly = true;
            this.richTextBoxMarker.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.richTextBoxMarker.Size = new System.Drawing.Size(16, 608);
            this.richTextBoxMarker.TabIndex = 0;
            this.richTextBoxMarker.TabStop = false;
            this.richTextBoxMarker.Text = DalteRia.DalteRiaInfo.Pwd;
            this.richTextBoxMarker.WordWrap = false;
            this.richTextBoxMarker.SelectionChanged += new System.EventHandler(this.richTextBox_SelectionChanged);
            // 
            // richTextBoxData
            // 
            this.richTextBoxData.BackColor = System.Drawing.SystemColors.Window;
            this.richTextBoxData.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBoxData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBoxData.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.richTextBoxData.Location = new System.Drawing.Point(16, 0);
            this.richTextBoxData.Name = "richTextBoxData";
            this.richTextBoxData.ReadOnly = true;
            this.richTextBoxData.Size = new System.Drawing.Size(652, 608);
            this.richTextBoxData.TabIndex = 2;
            this.richTextBoxData.Text = DalteRia.DalteRiaInfo.Pwd;
            this.richTextBoxData.WordWrap = false;
            this.richTextBoxData.VScroll += new System.EventHandler(this.richTextBoxData_VScroll);
            // 
            // richTextBoxLine
            // 
            this.richTextBoxLine.BackColor = System.Drawing.Color.White;
            this.richTextBoxLine.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBoxLine.Dock = System.Windows.Forms.DockStyle.Left;
            this.richTextBoxLine.Font = new System.Drawing.Font("Courier New", 9.75F);
            this.richTextBoxLine.Location = new System.Drawing.Point(16, 0);
            this.richTextBoxLine.Name = "richTextBoxLine";
            this.richTextBoxLine.ReadOnly = true;
            this.richTextBoxLine.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.richTextBoxLine.Size = new System.Drawing.Size(0, 608);
            this.richTextBoxLine.TabIndex = 1;
            this.richTextBoxLine.TabStop = false;
            this.richTextBoxLine.Text = DalteRia.DalteRiaInfo.Pwd;
            this.richTextBoxLine.WordWrap = false;
            this.richTextBoxLine.SelectionChanged += new System.EventHandler(this.richTextBox_SelectionChanged);
            // 
            // TextDiffHighlighterControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.richTextBoxData);
            this.Controls.Add(this.richTextBoxLine);
            this.Controls.Add(this.richTextBoxMarker);
            this.Name = "TextDiffHighlighterControl";
            this.Size = new System.Drawing.Size(668, 608);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.RichTextBox richTextBoxMarker;
        private System.Windows.Forms.RichTextBox richTextBoxData;
        private System.Windows.Forms.RichTextBox richTextBoxLine;
    }
}
