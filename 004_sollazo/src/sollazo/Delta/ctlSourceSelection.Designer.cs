namespace sollazo.Delta
{
    partial class ctlSourceSelection
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlSourceSelection));
            this.lblAPPNAME = new DalteRia.Toolkit.Window.FldLabel();
            this.fldAPPNAME = new DalteRia.Toolkit.Window.FldComboBox();
            this.btnConnect = new System.Windows.Forms.Button();
            this.txtConnectionName = new System.Windows.Forms.TextBox();
            this.lblConnection = new System.Windows.Forms.Label();
            this.lblSECTFULLPATH = new DalteRia.Toolkit.Window.FldLabel();
            this.fldSECTFULLPATH = new DalteRia.Toolkit.Window.FldComboBox();
            this.lblAPPSYSTNAME = new DalteRia.Toolkit.Window.FldLabel();
            this.fldAPPSYSTNAME = new DalteRia.Toolkit.Window.FldComboBox();
            this.gbxSource = new System.Windows.Forms.GroupBox();
            this.fldMODNAME = new DalteRia.Toolkit.Window.FldComboBox();
            this.lblMODNAME = new DalteRia.Toolkit.Window.FldLabel();
            this.lblVersion = new System.Windows.Forms.Label();
            this.cbxVersion = new System.Windows.Forms.ComboBox();
            this.gbxSource.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblAPPNAME
            // 
            this.lblAPPNAME.BindVisible = true;
            this.lblAPPNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAPROGRAM", "APPNAME");
            this.lblAPPNAME.Location = new System.Drawing.Point(6, 105);
            this.lblAPPNAME.Name = "lblAPPNAME";
            this.lblAPPNAME.Size = new System.Drawing.Size(67, 13);
            this.lblAPPNAME.TabIndex = 7;
            // 
            // fldAPPNAME
            // 
            this.fldAPPNAME.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)); 
            this.fldAPPNAME.BindEnabled = true;
            this.fldAPPNAME.BindVisible = false;
            this.fldAPPNAME.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fldAPPNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAPROGRAM", "APPNAME");
            this.fldAPPNAME.FormattingEnabled = true;
            this.fldAPPNAME.Location = new System.Drawing.Point(76, 102);
            this.fldAPPNAME.Name = "fldAPPNAME";
            this.fldAPPNAME.Size = new System.Drawing.Size(193, 21);
            this.fldAPPNAME.TabIndex = 8;
            // 
            // btnConnect
            // 
            this.btnConnect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)
            )); 
            this.btnConnect.Image = ((System.Drawing.Image)(resources.GetObject("btnConnect.Image")));
            this.btnConnect.Location = new System.Drawing.Point(273, 20);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new System.Drawing.Size(29, 23);
            this.btnConnect.TabIndex = 2;
            this.btnConnect.UseVisualStyleBackColor = true;
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // txtConnectionName
            // 
            this.txtConnectionName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                                    | System.Windows.Forms.AnchorStyles.Right)); 
            this.txtConnectionName.Location = new System.Drawing.Point(76, 22);
            this.txtConnectionName.Name = "txtConnectionName";
            this.txtConnectionName.ReadOnly = true;
            this.txtConnectionName.Size = new System.Drawing.Size(193, 20);
            this.txtConnectionName.TabIndex = 1;
            // 
            // lblConnection
            // 
            this.lblConnection.AutoSize = true;
            this.lblConnection.Location = new System.Drawing.Point(6, 25);
            this.lblConnection.Name = "lblConnection";
            this.lblConnection.Size = new System.Drawing.Size(64, 13);
            this.lblConnection.TabIndex = 0;
            this.lblConnection.Text = "Connection:";
            // 
            // lblSECTFULLPATH
            // 
            this.lblSECTFULLPATH.BindVisible = true;
            this.lblSECTFULLPATH.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTASECTION", "SECTFULLPATH");
            this.lblSECTFULLPATH.Location = new System.Drawing.Point(6, 78);
            this.lblSECTFULLPATH.Name = "lblSECTFULLPATH";
            this.lblSECTFULLPATH.Size = new System.Drawing.Size(67, 18);
            this.lblSECTFULLPATH.TabIndex = 5;
            // 
            // fldSECTFULLPATH
            // 
            this.fldSECTFULLPATH.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)); 
            this.fldSECTFULLPATH.BindEnabled = true;
            this.fldSECTFULLPATH.BindVisible = false;
            this.fldSECTFULLPATH.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fldSECTFULLPATH.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTASECTION", "SECTFULLPATH");
            this.fldSECTFULLPATH.FormattingEnabled = true;
            this.fldSECTFULLPATH.Location = new System.Drawing.Point(76, 75);
            this.fldSECTFULLPATH.Name = "fldSECTFULLPATH";
            this.fldSECTFULLPATH.Size = new System.Drawing.Size(193, 21);
            this.fldSECTFULLPATH.TabIndex = 6;
            this.fldSECTFULLPATH.SelectedIndexChanged += new System.EventHandler(this.fldSECTFULLPATH_SelectedIndexChanged);
            // 
            // lblAPPSYSTNAME
            // 
            this.lblAPPSYSTNAME.BindVisible = true;
            this.lblAPPSYSTNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTASYS", "APPSYSTNAME");
            this.lblAPPSYSTNAME.Location = new System.Drawing.Point(6, 51);
            this.lblAPPSYSTNAME.Name = "lblAPPSYSTNAME";
            this.lblAPPSYSTNAME.Size = new System.Drawing.Size(67, 18);
            this.lblAPPSYSTNAME.TabIndex = 3;
            // 
            // fldAPPSYSTNAME
            // 
            this.fldAPPSYSTNAME.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)); 
            this.fldAPPSYSTNAME.BindEnabled = true;
            this.fldAPPSYSTNAME.BindVisible = false;
            this.fldAPPSYSTNAME.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fldAPPSYSTNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTASYS", "APPSYSTNAME");
            this.fldAPPSYSTNAME.FormattingEnabled = true;
            this.fldAPPSYSTNAME.Location = new System.Drawing.Point(76, 48);
            this.fldAPPSYSTNAME.Name = "fldAPPSYSTNAME";
            this.fldAPPSYSTNAME.Size = new System.Drawing.Size(193, 21);
            this.fldAPPSYSTNAME.TabIndex = 4;
            this.fldAPPSYSTNAME.SelectedIndexChanged += new System.EventHandler(this.fldAPPSYSTNAME_SelectedIndexChanged);
            // 
            // gbxSource
            // 
            this.gbxSource.Controls.Add(this.cbxVersion);
            this.gbxSource.Controls.Add(this.lblVersion);
            this.gbxSource.Controls.Add(this.lblConnection);
            this.gbxSource.Controls.Add(this.lblAPPNAME);
            this.gbxSource.Controls.Add(this.fldAPPSYSTNAME);
            this.gbxSource.Controls.Add(this.fldAPPNAME);
            this.gbxSource.Controls.Add(this.lblAPPSYSTNAME);
            this.gbxSource.Controls.Add(this.btnConnect);
            this.gbxSource.Controls.Add(this.fldSECTFULLPATH);
            this.gbxSource.Controls.Add(this.txtConnectionName);
            this.gbxSource.Controls.Add(this.lblSECTFULLPATH);
            this.gbxSource.Controls.Add(this.fldMODNAME);
            this.gbxSource.Controls.Add(this.lblMODNAME);
            this.gbxSource.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbxSource.Location = new System.Drawing.Point(0, 0);
            this.gbxSource.Name = "gbxSource";
            this.gbxSource.Size = new System.Drawing.Size(307, 158);
            this.gbxSource.TabIndex = 0;
            this.gbxSource.TabStop = false;
            this.gbxSource.Text = "Source #";
            // 
            // fldMODNAME
            // 
            this.fldMODNAME.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.fldMODNAME.BindEnabled = true;
            this.fldMODNAME.BindVisible = false;
            this.fldMODNAME.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fldMODNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAMODULE", "MODNAME");
            this.fldMODNAME.FormattingEnabled = true;
            this.fldMODNAME.Location = new System.Drawing.Point(76, 102);
            this.fldMODNAME.Name = "fldMODNAME";
            this.fldMODNAME.Size = new System.Drawing.Size(193, 21);
            this.fldMODNAME.TabIndex = 10;
            // 
            // lblMODNAME
            // 
            this.lblMODNAME.BindVisible = true;
            this.lblMODNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAMODULE", "MODNAME");
            this.lblMODNAME.Location = new System.Drawing.Point(6, 105);
            this.lblMODNAME.Name = "lblMODNAME";
            this.lblMODNAME.Size = new System.Drawing.Size(62, 13);
            this.lblMODNAME.TabIndex = 9;
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.Location = new System.Drawing.Point(6, 132);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(42, 13);
            this.lblVersion.TabIndex = 11;
            this.lblVersion.Text = "Version";
            // 
            // cbxVersion
            // 
            this.cbxVersion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            this.cbxVersion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxVersion.FormattingEnabled = true;
            this.cbxVersion.Items.AddRange(new object[] {
            "Not Checked Out",
            "Checked Out To Me",
            "Checked Out To Anyone"});
            this.cbxVersion.Location = new System.Drawing.Point(76, 129);
            this.cbxVersion.Name = "cbxVersion";
            this.cbxVersion.Size = new System.Drawing.Size(193, 21);
            this.cbxVersion.TabIndex = 12;
            // 
            // ctlSourceSelection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbxSource);
            this.Name = "ctlSourceSelection";
            this.Size = new System.Drawing.Size(307, 158);
            this.gbxSource.ResumeLayout(false);
            this.gbxSource.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private DalteRia.Toolkit.Window.FldLabel lblAPPNAME;
        private DalteRia.Toolkit.Window.FldComboBox fldAPPNAME;
        private System.Windows.Forms.Button btnConnect;
        private System.Windows.Forms.TextBox txtConnectionName;
        private System.Windows.Forms.Label lblConnection;
        private DalteRia.Toolkit.Window.FldLabel lblSECTFULLPATH;
        private DalteRia.Toolkit.Window.FldComboBox fldSECTFULLPATH;
        private DalteRia.Toolkit.Window.FldLabel lblAPPSYSTNAME;
        private DalteRia.Toolkit.Window.FldComboBox fldAPPSYSTNAME;
        private System.Windows.Forms.GroupBox gbxSource;
        private DalteRia.Toolkit.Window.FldComboBox fldMODNAME;
        private DalteRia.Toolkit.Window.FldLabel lblMODNAME;
        private System.Windows.Forms.ComboBox cbxVersion;
        private System.Windows.Forms.Label lblVersion;

    }
}
