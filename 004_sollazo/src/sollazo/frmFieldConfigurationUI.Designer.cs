namespace sollazo
{
    partial class frmFieldConfigurationUI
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmFieldConfigurationUI));
            this.dataGrdViewField = new DalteRia.Toolkit.Window.DataGridViewRowset();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.butOk = new System.Windows.Forms.Button();
            this.butCancel = new System.Windows.Forms.Button();
            this.dalteRiaInfo = new DalteRia.DalteRiaInfo(this.components);
            this.picAdvice = new System.Windows.Forms.PictureBox();
            this.staAdvice = new DalteRia.DalteRiaStat();
            this.butApply = new System.Windows.Forms.Button();
            this.staIntroduction = new DalteRia.DalteRiaStat();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrdViewField)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAdvice)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGrdViewField
            // 
            this.dataGrdViewField.AllowUserToAddRows = false;
            this.dataGrdViewField.AllowUserToDeleteRows = false;
            this.dataGrdViewField.AllowUserToResizeColumns = false;
            this.dataGrdViewField.AllowUserToResizeRows = false;
            this.dataGrdViewField.AutoGenerateColumns = false;
            this.dataGrdViewField.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            this.dataGrdViewField.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGrdViewField.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn3});
            this.dataGrdViewField.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGrdViewField.Location = new System.Drawing.Point(12, 23);
            this.dataGrdViewField.MultiSelect = false;
            this.dataGrdViewField.Name = "dataGrdViewField";
            this.dataGrdViewField.RowHeadersVisible = false;
            this.dataGrdViewField.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGrdViewField.RowsetTreeDefNodeFullName = new DalteRia.Toolkit.RowsetTreeDefNodeFullName("FLDCONFIG", "FLDCONFIG");
            this.dataGrdViewField.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGrdViewField.ShowDescription = true;
            this.dataGrdViewField.Size = new System.Drawing.Size(523, 177);
            this.dataGrdViewField.TabIndex = 1;
            this.dataGrdViewField.WhereClause = null;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.DataPropertyName = "FieldConfigurationPrompt";
            this.dataGridViewTextBoxColumn1.HeaderText = "Available Fields";
            this.dataGridViewTextBoxColumn1.MaxInputLength = 80;
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Width = 400;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.DataPropertyName = "FieldConfigurationState";
            this.dataGridViewTextBoxColumn3.HeaderText = "State";
            this.dataGridViewTextBoxColumn3.Items.AddRange(new object[] {
            "Default",
            "Mandatory",
            "Disabled",
            "Hidden"});
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewTextBoxColumn3.Width = 103;
            // 
            // butOk
            // 
            this.butOk.Location = new System.Drawing.Point(541, 23);
            this.butOk.Name = "butOk";
            this.butOk.Size = new System.Drawing.Size(75, 23);
            this.butOk.TabIndex = 2;
            this.butOk.Text = "&Ok";
            this.butOk.UseVisualStyleBackColor = true;
            this.butOk.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // butCancel
            // 
            this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.butCancel.Location = new System.Drawing.Point(541, 52);
            this.butCancel.Name = "butCancel";
            this.butCancel.Size = new System.Drawing.Size(75, 23);
            this.butCancel.TabIndex = 3;
            this.butCancel.Text = "&Cancel";
            this.butCancel.UseVisualStyleBackColor = true;
            // 
            // picAdvice
            // 
            this.picAdvice.Image = ((System.Drawing.Image)(resources.GetObject("picAdvice.Image")));
            this.picAdvice.Location = new System.Drawing.Point(12, 207);
            this.picAdvice.Name = "picAdvice";
            this.picAdvice.Size = new System.Drawing.Size(16, 16);
            this.picAdvice.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picAdvice.TabIndex = 4;
            this.picAdvice.TabStop = false;
            // 
            // staAdvice
            // 
            this.staAdvice.AtomName = "txtFieldConfigurationAdvice";
            this.staAdvice.AtomType = DalteRia.AtomType.SQLCOMMAND;
            this.staAdvice.ControlType = DalteRia.CtlType.StaticText;
            this.staAdvice.Location = new System.Drawing.Point(34, 207);
            this.staAdvice.Name = "staAdvice";
            this.staAdvice.Prefix = false;
            this.staAdvice.Size = new System.Drawing.Size(501, 46);
            this.staAdvice.TabIndex = 5;
            this.staAdvice.TabStop = false;
            this.staAdvice.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // butApply
            // 
            this.butApply.Location = new System.Drawing.Point(541, 91);
            this.butApply.Name = "butApply";
            this.butApply.Size = new System.Drawing.Size(75, 23);
            this.butApply.TabIndex = 4;
            this.butApply.Text = "&Apply";
            this.butApply.UseVisualStyleBackColor = true;
            this.butApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // staIntroduction
            // 
            this.staIntroduction.AtomName = "txtFieldConfigurationIntroduction";
            this.staIntroduction.AtomType = DalteRia.AtomType.SQLCOMMAND;
            this.staIntroduction.ControlType = DalteRia.CtlType.StaticText;
            this.staIntroduction.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.staIntroduction.Location = new System.Drawing.Point(12, 4);
            this.staIntroduction.Name = "staIntroduction";
            this.staIntroduction.Prefix = false;
            this.staIntroduction.Size = new System.Drawing.Size(523, 13);
            this.staIntroduction.TabIndex = 0;
            this.staIntroduction.TabStop = false;
            this.staIntroduction.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // frmFieldConfigurationUI
            // 
            this.AcceptButton = this.butOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.butCancel;
            this.ClientSize = new System.Drawing.Size(621, 255);
            this.Controls.Add(this.butApply);
            this.Controls.Add(this.staAdvice);
            this.Controls.Add(this.picAdvice);
            this.Controls.Add(this.butCancel);
            this.Controls.Add(this.butOk);
            this.Controls.Add(this.dataGrdViewField);
            this.Controls.Add(this.staIntroduction);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmFieldConfigurationUI";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Configuration des champs de saisies";
            ((System.ComponentModel.ISupportInitialize)(this.dataGrdViewField)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAdvice)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DalteRia.Toolkit.Window.DataGridViewRowset dataGrdViewField;
        private System.Windows.Forms.Button butOk;
        private System.Windows.Forms.Button butCancel;
        private DalteRia.DalteRiaInfo dalteRiaInfo;
        private System.Windows.Forms.PictureBox picAdvice;
        private DalteRia.DalteRiaStat staAdvice;
        private System.Windows.Forms.Button butApply;
        private DalteRia.DalteRiaStat staIntroduction;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewComboBoxColumn dataGridViewTextBoxColumn3;
    }
}
