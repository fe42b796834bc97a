namespace sollazo
{
	partial class frmIntegrityColumn
	{
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.pnlOptions = new System.Windows.Forms.Panel();
            this.grpOptions = new System.Windows.Forms.GroupBox();
            this.rdNullifyCol = new System.Windows.Forms.RadioButton();
            this.rdDeleteFld = new System.Windows.Forms.RadioButton();
            this.pnlTop.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.pnlOptions.SuspendLayout();
            this.grpOptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.pnlOptions);
            this.pnlTop.Size = new System.Drawing.Size(482, 112);
            this.pnlTop.Controls.SetChildIndex(this.lblIntegMessage, 0);
            this.pnlTop.Controls.SetChildIndex(this.pnlOptions, 0);
            // 
            // lblIntegMessage
            // 
            this.lblIntegMessage.Size = new System.Drawing.Size(464, 32);
            // 
            // pnlMain
            // 
            this.pnlMain.Location = new System.Drawing.Point(0, 112);
            this.pnlMain.Size = new System.Drawing.Size(482, 186);
            // 
            // pnlBottom
            // 
            this.pnlBottom.Location = new System.Drawing.Point(0, 298);
            // 
            // btnOK
            // 
            this.btnOK.Click += new System.EventHandler(this.OnbtnOKClick);
            // 
            // pnlOptions
            // 
            this.pnlOptions.Controls.Add(this.grpOptions);
            this.pnlOptions.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlOptions.Location = new System.Drawing.Point(0, 40);
            this.pnlOptions.Name = "pnlOptions";
            this.pnlOptions.Size = new System.Drawing.Size(482, 72);
            this.pnlOptions.TabIndex = 11;
            // 
            // grpOptions
            // 
            this.grpOptions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.grpOptions.Controls.Add(this.rdNullifyCol);
            this.grpOptions.Controls.Add(this.rdDeleteFld);
            this.grpOptions.Location = new System.Drawing.Point(5, 0);
            this.grpOptions.Name = "grpOptions";
            this.grpOptions.Size = new System.Drawing.Size(473, 72);
            this.grpOptions.TabIndex = 3;
            this.grpOptions.TabStop = false;
            this.grpOptions.Text = "Options d\'effacement";
            // 
            // rdNullifyCol
            // 
            this.rdNullifyCol.Checked = true;
            this.rdNullifyCol.Location = new System.Drawing.Point(8, 16);
            this.rdNullifyCol.Name = "rdNullifyCol";
            this.rdNullifyCol.Size = new System.Drawing.Size(288, 24);
            this.rdNullifyCol.TabIndex = 2;
            this.rdNullifyCol.TabStop = true;
            this.rdNullifyCol.Text = "Nullifier la colonne des champs";
            // 
            // rdDeleteFld
            // 
            this.rdDeleteFld.Location = new System.Drawing.Point(8, 48);
            this.rdDeleteFld.Name = "rdDeleteFld";
            this.rdDeleteFld.Size = new System.Drawing.Size(288, 16);
            this.rdDeleteFld.TabIndex = 1;
            this.rdDeleteFld.Text = "Effacer les champs à la colonne";
            // 
            // frmIntegrityColumn
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(482, 336);
            this.Name = "frmIntegrityColumn";
            this.Text = "frmIntegrityColumn";
            this.Shown += new System.EventHandler(this.frmIntegrityColumn_Shown);
            this.pnlTop.ResumeLayout(false);
            this.pnlBottom.ResumeLayout(false);
            this.pnlOptions.ResumeLayout(false);
            this.grpOptions.ResumeLayout(false);
            this.ResumeLayout(false);
        }
		#endregion
	}
}
