namespace sollazo
{
	partial class frmIntegrityTable
	{
		#region Code généré par le Concepteur Windows Form
        private System.Windows.Forms.Panel pnlOptions;
        private System.Windows.Forms.CheckBox cbDeleteTableLink;
        private System.Windows.Forms.CheckBox cbDeleteAssociationFieldTable;
        private System.Windows.Forms.GroupBox grpTableDeleteOptions;

		/// <summary>
		/// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
		/// le contenu de cette méthode avec l'éditeur de code.
		/// </summary>
		private void InitializeComponent()
		{
            this.pnlOptions = new System.Windows.Forms.Panel();
            this.grpTableDeleteOptions = new System.Windows.Forms.GroupBox();
            this.cbDeleteAssociationFieldTable = new System.Windows.Forms.CheckBox();
            this.cbDeleteTableLink = new System.Windows.Forms.CheckBox();
            this.pnlTop.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.pnlOptions.SuspendLayout();
            this.grpTableDeleteOptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.pnlOptions);
            this.pnlTop.Size = new System.Drawing.Size(482, 112);
            this.pnlTop.Controls.SetChildIndex(this.lblIntegMessage, 0);
            this.pnlTop.Controls.SetChildIndex(this.pnlOptions, 0);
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
            this.pnlOptions.Controls.Add(this.grpTableDeleteOptions);
            this.pnlOptions.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlOptions.Location = new System.Drawing.Point(0, 40);
            this.pnlOptions.Name = "pnlOptions";
            this.pnlOptions.Size = new System.Drawing.Size(482, 72);
            this.pnlOptions.TabIndex = 12;
            // 
            // grpTableDeleteOptions
            // 
            this.grpTableDeleteOptions.Controls.Add(this.cbDeleteAssociationFieldTable);
            this.grpTableDeleteOptions.Controls.Add(this.cbDeleteTableLink);
            this.grpTableDeleteOptions.Location = new System.Drawing.Point(5, 0);
            this.grpTableDeleteOptions.Name = "grpTableDeleteOptions";
            this.grpTableDeleteOptions.Size = new System.Drawing.Size(473, 66);
            this.grpTableDeleteOptions.TabIndex = 3;
            this.grpTableDeleteOptions.TabStop = false;
            this.grpTableDeleteOptions.Text = "Options d\'effacement";
            // 
            // cbDeleteAssociationFieldTable
            // 
            this.cbDeleteAssociationFieldTable.AutoSize = true;
            this.cbDeleteAssociationFieldTable.Location = new System.Drawing.Point(8, 43);
            this.cbDeleteAssociationFieldTable.Name = "cbDeleteAssociationFieldTable";
            this.cbDeleteAssociationFieldTable.Size = new System.Drawing.Size(239, 17);
            this.cbDeleteAssociationFieldTable.TabIndex = 1;
            this.cbDeleteAssociationFieldTable.Text = "Détacher les champs de la table des groupes";
            this.cbDeleteAssociationFieldTable.UseVisualStyleBackColor = true;
            // 
            // cbDeleteTableLink
            // 
            this.cbDeleteTableLink.AutoSize = true;
            this.cbDeleteTableLink.Checked = true;
            this.cbDeleteTableLink.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbDeleteTableLink.Location = new System.Drawing.Point(8, 20);
            this.cbDeleteTableLink.Name = "cbDeleteTableLink";
            this.cbDeleteTableLink.Size = new System.Drawing.Size(206, 17);
            this.cbDeleteTableLink.TabIndex = 0;
            this.cbDeleteTableLink.Text = "Effacer le lien de la table sur le groupe";
            this.cbDeleteTableLink.UseVisualStyleBackColor = true;
            // 
            // frmIntegrityTable
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(482, 336);
            this.Name = "frmIntegrityTable";
            this.pnlTop.ResumeLayout(false);
            this.pnlBottom.ResumeLayout(false);
            this.pnlOptions.ResumeLayout(false);
            this.grpTableDeleteOptions.ResumeLayout(false);
            this.grpTableDeleteOptions.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion
	}
}
