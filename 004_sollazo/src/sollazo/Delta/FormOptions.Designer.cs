namespace sollazo.Delta
{
    partial class FormOptions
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
            this.groupBoxLablesColor = new System.Windows.Forms.GroupBox();
            this.buttonColorEquivalent = new System.Windows.Forms.Button();
            this.buttonColorOnlyInSrc2 = new System.Windows.Forms.Button();
            this.buttonColorOnlyInSrc1 = new System.Windows.Forms.Button();
            this.buttonColorModified = new System.Windows.Forms.Button();
            this.labelEquivalent = new System.Windows.Forms.Label();
            this.labelExistsOnlyInSource2 = new System.Windows.Forms.Label();
            this.labelExistsOnlyInSource1 = new System.Windows.Forms.Label();
            this.labelModified = new System.Windows.Forms.Label();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.groupBoxLablesColor.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxLablesColor
            // 
            this.groupBoxLablesColor.Controls.Add(this.buttonColorEquivalent);
            this.groupBoxLablesColor.Controls.Add(this.buttonColorOnlyInSrc2);
            this.groupBoxLablesColor.Controls.Add(this.buttonColorOnlyInSrc1);
            this.groupBoxLablesColor.Controls.Add(this.buttonColorModified);
            this.groupBoxLablesColor.Controls.Add(this.labelEquivalent);
            this.groupBoxLablesColor.Controls.Add(this.labelExistsOnlyInSource2);
            this.groupBoxLablesColor.Controls.Add(this.labelExistsOnlyInSource1);
            this.groupBoxLablesColor.Controls.Add(this.labelModified);
            this.groupBoxLablesColor.Location = new System.Drawing.Point(12, 12);
            this.groupBoxLablesColor.Name = "groupBoxLablesColor";
            this.groupBoxLablesColor.Size = new System.Drawing.Size(293, 149);
            this.groupBoxLablesColor.TabIndex = 0;
            this.groupBoxLablesColor.TabStop = false;
            this.groupBoxLablesColor.Text = "Labels Color";
            // 
            // buttonColorEquivalent
            // 
            this.buttonColorEquivalent.Location = new System.Drawing.Point(202, 111);
            this.buttonColorEquivalent.Name = "buttonColorEquivalent";
            this.buttonColorEquivalent.Size = new System.Drawing.Size(75, 23);
            this.buttonColorEquivalent.TabIndex = 7;
            this.buttonColorEquivalent.Text = "Custom...";
            this.buttonColorEquivalent.UseVisualStyleBackColor = true;
            this.buttonColorEquivalent.Click += new System.EventHandler(this.buttonColorEquivalent_Click);
            // 
            // buttonColorOnlyInSrc2
            // 
            this.buttonColorOnlyInSrc2.Location = new System.Drawing.Point(202, 83);
            this.buttonColorOnlyInSrc2.Name = "buttonColorOnlyInSrc2";
            this.buttonColorOnlyInSrc2.Size = new System.Drawing.Size(75, 23);
            this.buttonColorOnlyInSrc2.TabIndex = 6;
            this.buttonColorOnlyInSrc2.Text = "Custom...";
            this.buttonColorOnlyInSrc2.UseVisualStyleBackColor = true;
            this.buttonColorOnlyInSrc2.Click += new System.EventHandler(this.buttonColorOnlyInSrc2_Click);
            // 
            // buttonColorOnlyInSrc1
            // 
            this.buttonColorOnlyInSrc1.Location = new System.Drawing.Point(202, 54);
            this.buttonColorOnlyInSrc1.Name = "buttonColorOnlyInSrc1";
            this.buttonColorOnlyInSrc1.Size = new System.Drawing.Size(75, 23);
            this.buttonColorOnlyInSrc1.TabIndex = 5;
            this.buttonColorOnlyInSrc1.Text = "Custom...";
            this.buttonColorOnlyInSrc1.UseVisualStyleBackColor = true;
            this.buttonColorOnlyInSrc1.Click += new System.EventHandler(this.buttonColorOnlyInSrc1_Click);
            // 
            // buttonColorModified
            // 
            this.buttonColorModified.Location = new System.Drawing.Point(202, 23);
            this.buttonColorModified.Name = "buttonColorModified";
            this.buttonColorModified.Size = new System.Drawing.Size(75, 23);
            this.buttonColorModified.TabIndex = 4;
            this.buttonColorModified.Text = "Custom...";
            this.buttonColorModified.UseVisualStyleBackColor = true;
            this.buttonColorModified.Click += new System.EventHandler(this.buttonColorModified_Click);
            // 
            // labelEquivalent
            // 
            this.labelEquivalent.AutoSize = true;
            this.labelEquivalent.Location = new System.Drawing.Point(15, 116);
            this.labelEquivalent.Name = "labelEquivalent";
            this.labelEquivalent.Size = new System.Drawing.Size(57, 13);
            this.labelEquivalent.TabIndex = 3;
            this.labelEquivalent.Text = "Equivalent";
            // 
            // labelExistsOnlyInSource2
            // 
            this.labelExistsOnlyInSource2.AutoSize = true;
            this.labelExistsOnlyInSource2.Location = new System.Drawing.Point(15, 88);
            this.labelExistsOnlyInSource2.Name = "labelExistsOnlyInSource2";
            this.labelExistsOnlyInSource2.Size = new System.Drawing.Size(116, 13);
            this.labelExistsOnlyInSource2.TabIndex = 2;
            this.labelExistsOnlyInSource2.Text = "Exists Only In Source 2";
            // 
            // labelExistsOnlyInSource1
            // 
            this.labelExistsOnlyInSource1.AutoSize = true;
            this.labelExistsOnlyInSource1.Location = new System.Drawing.Point(15, 59);
            this.labelExistsOnlyInSource1.Name = "labelExistsOnlyInSource1";
            this.labelExistsOnlyInSource1.Size = new System.Drawing.Size(116, 13);
            this.labelExistsOnlyInSource1.TabIndex = 1;
            this.labelExistsOnlyInSource1.Text = "Exists Only In Source 1";
            // 
            // labelModified
            // 
            this.labelModified.AutoSize = true;
            this.labelModified.Location = new System.Drawing.Point(15, 28);
            this.labelModified.Name = "labelModified";
            this.labelModified.Size = new System.Drawing.Size(47, 13);
            this.labelModified.TabIndex = 0;
            this.labelModified.Text = "Modified";
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(230, 175);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(149, 175);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 2;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // FormOptions
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(317, 210);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.groupBoxLablesColor);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormOptions";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Options";
            this.Load += new System.EventHandler(this.FormOptions_Load);
            this.groupBoxLablesColor.ResumeLayout(false);
            this.groupBoxLablesColor.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBoxLablesColor;
        private System.Windows.Forms.Label labelModified;
        private System.Windows.Forms.ColorDialog colorDialog1;
        private System.Windows.Forms.Label labelEquivalent;
        private System.Windows.Forms.Label labelExistsOnlyInSource2;
        private System.Windows.Forms.Label labelExistsOnlyInSource1;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonColorEquivalent;
        private System.Windows.Forms.Button buttonColorOnlyInSrc2;
        private System.Windows.Forms.Button buttonColorOnlyInSrc1;
        private System.Windows.Forms.Button buttonColorModified;
    }
}
