namespace sollazo
{
  partial class frmSettings
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSettings));
      this.butCancel = new System.Windows.Forms.Button();
      this.butOK = new System.Windows.Forms.Button();
      this.gbxConfig = new System.Windows.Forms.GroupBox();
      this.cbxModes = new System.Windows.Forms.ComboBox();
      this.lblConfig = new System.Windows.Forms.Label();
      this.gbxDataCnx = new System.Windows.Forms.GroupBox();
      this.fldDATACONNECTION = new DalteRia.DalteRiaField();
      this.lblDataCnx = new System.Windows.Forms.Label();
      this.dalteRiaInfo = new DalteRia.DalteRiaInfo(this.components);
      this.tabCtrlConfig = new System.Windows.Forms.TabControl();
      this.tabPageData = new System.Windows.Forms.TabPage();
      this.tabPageAdvanced = new System.Windows.Forms.TabPage();
      this.grpAdvancedMode = new System.Windows.Forms.GroupBox();
      this.lblAdvancedMode = new System.Windows.Forms.Label();
      this.rbAdvModeNo = new System.Windows.Forms.RadioButton();
      this.rbAdvModeYes = new System.Windows.Forms.RadioButton();
      this.tabPageMisc = new System.Windows.Forms.TabPage();
      this.gbxSB = new System.Windows.Forms.GroupBox();
      this.rbSBNo = new System.Windows.Forms.RadioButton();
      this.rbSBYes = new System.Windows.Forms.RadioButton();
      this.lblSB = new System.Windows.Forms.Label();
      this.gbxConfig.SuspendLayout();
      this.gbxDataCnx.SuspendLayout();
      this.tabCtrlConfig.SuspendLayout();
      this.tabPageData.SuspendLayout();
      this.tabPageAdvanced.SuspendLayout();
      this.grpAdvancedMode.SuspendLayout();
      this.tabPageMisc.SuspendLayout();
      this.gbxSB.SuspendLayout();
      this.SuspendLayout();
      // 
      // butCancel
      // 
      this.butCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.butCancel.Location = new System.Drawing.Point(360, 246);
      this.butCancel.Name = "butCancel";
      this.butCancel.Size = new System.Drawing.Size(80, 24);
      this.butCancel.TabIndex = 2;
      this.butCancel.Text = "Cancel";
      // 
      // butOK
      // 
      this.butOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.butOK.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.butOK.Location = new System.Drawing.Point(272, 246);
      this.butOK.Name = "butOK";
      this.butOK.Size = new System.Drawing.Size(80, 24);
      this.butOK.TabIndex = 1;
      this.butOK.Text = "OK";
      this.butOK.Click += new System.EventHandler(this.butOK_Click);
      // 
      // gbxConfig
      // 
      this.gbxConfig.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
      | System.Windows.Forms.AnchorStyles.Right)));
      this.gbxConfig.Controls.Add(this.cbxModes);
      this.gbxConfig.Controls.Add(this.lblConfig);
      this.gbxConfig.Location = new System.Drawing.Point(7, 6);
      this.gbxConfig.Name = "gbxConfig";
      this.gbxConfig.Size = new System.Drawing.Size(407, 100);
      this.gbxConfig.TabIndex = 1;
      this.gbxConfig.TabStop = false;
      this.gbxConfig.Text = "Screen Configuration Save Mode";
      // 
      // cbxModes
      // 
      this.cbxModes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbxModes.FormattingEnabled = true;
      this.cbxModes.Location = new System.Drawing.Point(37, 66);
      this.cbxModes.Name = "cbxModes";
      this.cbxModes.Size = new System.Drawing.Size(344, 21);
      this.cbxModes.TabIndex = 1;
      // 
      // lblConfig
      // 
      this.lblConfig.Location = new System.Drawing.Point(5, 16);
      this.lblConfig.Name = "lblConfig";
      this.lblConfig.Size = new System.Drawing.Size(390, 47);
      this.lblConfig.TabIndex = 0;
      this.lblConfig.Text = "Rep++ Studio can remember the sizes and positions of the different forms and thei" +
    "r controls, you can specify how this information is saved:";
      // 
      // gbxDataCnx
      // 
      this.gbxDataCnx.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
      | System.Windows.Forms.AnchorStyles.Right)));
      this.gbxDataCnx.Controls.Add(this.fldDATACONNECTION);
      this.gbxDataCnx.Controls.Add(this.lblDataCnx);
      this.gbxDataCnx.Location = new System.Drawing.Point(7, 6);
      this.gbxDataCnx.Name = "gbxDataCnx";
      this.gbxDataCnx.Size = new System.Drawing.Size(407, 100);
      this.gbxDataCnx.TabIndex = 0;
      this.gbxDataCnx.TabStop = false;
      this.gbxDataCnx.Text = "Data Connection";
      // 
      // fldDATACONNECTION
      // 
      this.fldDATACONNECTION.BackColor = System.Drawing.SystemColors.Window;
      this.fldDATACONNECTION.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.fldDATACONNECTION.DropDownWidth = 344;
      this.fldDATACONNECTION.FieldName = "DATACONNECTION";
      this.fldDATACONNECTION.Location = new System.Drawing.Point(38, 66);
      this.fldDATACONNECTION.MaxDropDownItems = 4;
      this.fldDATACONNECTION.Name = "fldDATACONNECTION";
      this.fldDATACONNECTION.RowsetName = "SETTINGS";
      this.fldDATACONNECTION.ScrollBars = System.Windows.Forms.ScrollBars.Both;
      this.fldDATACONNECTION.Size = new System.Drawing.Size(344, 25);
      this.fldDATACONNECTION.TabIndex = 1;
      // 
      // lblDataCnx
      // 
      this.lblDataCnx.Location = new System.Drawing.Point(6, 16);
      this.lblDataCnx.Name = "lblDataCnx";
      this.lblDataCnx.Size = new System.Drawing.Size(396, 47);
      this.lblDataCnx.TabIndex = 0;
      this.lblDataCnx.Text = "When the repository and the data are not in the same database,  the \"Data Connecti" +
    "on\" is the name of the connection  that contains the data and it will be used t" +
    "o validate the SQL commands. ";
      // 
      // tabCtrlConfig
      // 
      this.tabCtrlConfig.Controls.Add(this.tabPageData);
      this.tabCtrlConfig.Controls.Add(this.tabPageAdvanced);
      this.tabCtrlConfig.Controls.Add(this.tabPageMisc);
      this.tabCtrlConfig.Location = new System.Drawing.Point(12, 12);
      this.tabCtrlConfig.Name = "tabCtrlConfig";
      this.tabCtrlConfig.SelectedIndex = 0;
      this.tabCtrlConfig.Size = new System.Drawing.Size(428, 228);
      this.tabCtrlConfig.TabIndex = 0;
      // 
      // tabPageData
      // 
      this.tabPageData.Controls.Add(this.gbxDataCnx);
      this.tabPageData.Location = new System.Drawing.Point(4, 22);
      this.tabPageData.Name = "tabPageData";
      this.tabPageData.Padding = new System.Windows.Forms.Padding(3);
      this.tabPageData.Size = new System.Drawing.Size(420, 202);
      this.tabPageData.TabIndex = 0;
      this.tabPageData.Text = "Data";
      this.tabPageData.UseVisualStyleBackColor = true;
      // 
      // tabPageAdvanced
      // 
      this.tabPageAdvanced.Controls.Add(this.grpAdvancedMode);
      this.tabPageAdvanced.Location = new System.Drawing.Point(4, 22);
      this.tabPageAdvanced.Name = "tabPageAdvanced";
      this.tabPageAdvanced.Padding = new System.Windows.Forms.Padding(3);
      this.tabPageAdvanced.Size = new System.Drawing.Size(420, 202);
      this.tabPageAdvanced.TabIndex = 3;
      this.tabPageAdvanced.Text = "Advanced";
      this.tabPageAdvanced.UseVisualStyleBackColor = true;
      // 
      // grpAdvancedMode
      // 
      this.grpAdvancedMode.Controls.Add(this.lblAdvancedMode);
      this.grpAdvancedMode.Controls.Add(this.rbAdvModeNo);
      this.grpAdvancedMode.Controls.Add(this.rbAdvModeYes);
      this.grpAdvancedMode.Location = new System.Drawing.Point(6, 6);
      this.grpAdvancedMode.Name = "grpAdvancedMode";
      this.grpAdvancedMode.Size = new System.Drawing.Size(405, 69);
      this.grpAdvancedMode.TabIndex = 4;
      this.grpAdvancedMode.TabStop = false;
      // 
      // lblAdvancedMode
      // 
      this.lblAdvancedMode.Location = new System.Drawing.Point(6, 16);
      this.lblAdvancedMode.Name = "lblAdvancedMode";
      this.lblAdvancedMode.Size = new System.Drawing.Size(390, 19);
      this.lblAdvancedMode.TabIndex = 0;
      this.lblAdvancedMode.Text = "Active the Advanced mode:";
      // 
      // rbAdvModeNo
      // 
      this.rbAdvModeNo.AutoSize = true;
      this.rbAdvModeNo.Checked = true;
      this.rbAdvModeNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.rbAdvModeNo.Location = new System.Drawing.Point(85, 38);
      this.rbAdvModeNo.Name = "rbAdvModeNo";
      this.rbAdvModeNo.Size = new System.Drawing.Size(39, 17);
      this.rbAdvModeNo.TabIndex = 2;
      this.rbAdvModeNo.TabStop = true;
      this.rbAdvModeNo.Text = "No";
      this.rbAdvModeNo.UseVisualStyleBackColor = true;
      // 
      // rbAdvModeYes
      // 
      this.rbAdvModeYes.AutoSize = true;
      this.rbAdvModeYes.Location = new System.Drawing.Point(38, 38);
      this.rbAdvModeYes.Name = "rbAdvModeYes";
      this.rbAdvModeYes.Size = new System.Drawing.Size(43, 17);
      this.rbAdvModeYes.TabIndex = 1;
      this.rbAdvModeYes.Text = "Yes";
      this.rbAdvModeYes.UseVisualStyleBackColor = true;
      // 
      // tabPageMisc
      // 
      this.tabPageMisc.Controls.Add(this.gbxSB);
      this.tabPageMisc.Controls.Add(this.gbxConfig);
      this.tabPageMisc.Location = new System.Drawing.Point(4, 22);
      this.tabPageMisc.Name = "tabPageMisc";
      this.tabPageMisc.Padding = new System.Windows.Forms.Padding(3);
      this.tabPageMisc.Size = new System.Drawing.Size(420, 202);
      this.tabPageMisc.TabIndex = 1;
      this.tabPageMisc.Text = "Misc.";
      this.tabPageMisc.UseVisualStyleBackColor = true;
      // 
      // gbxSB
      // 
      this.gbxSB.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
      | System.Windows.Forms.AnchorStyles.Right)));
      this.gbxSB.Controls.Add(this.rbSBNo);
      this.gbxSB.Controls.Add(this.rbSBYes);
      this.gbxSB.Controls.Add(this.lblSB);
      this.gbxSB.Location = new System.Drawing.Point(7, 112);
      this.gbxSB.Name = "gbxSB";
      this.gbxSB.Size = new System.Drawing.Size(407, 84);
      this.gbxSB.TabIndex = 2;
      this.gbxSB.TabStop = false;
      this.gbxSB.Text = "Selection Buffer";
      // 
      // rbSBNo
      // 
      this.rbSBNo.AutoSize = true;
      this.rbSBNo.Location = new System.Drawing.Point(84, 52);
      this.rbSBNo.Name = "rbSBNo";
      this.rbSBNo.Size = new System.Drawing.Size(39, 17);
      this.rbSBNo.TabIndex = 2;
      this.rbSBNo.Text = "No";
      this.rbSBNo.UseVisualStyleBackColor = true;
      // 
      // rbSBYes
      // 
      this.rbSBYes.AutoSize = true;
      this.rbSBYes.Checked = true;
      this.rbSBYes.Location = new System.Drawing.Point(37, 52);
      this.rbSBYes.Name = "rbSBYes";
      this.rbSBYes.Size = new System.Drawing.Size(43, 17);
      this.rbSBYes.TabIndex = 1;
      this.rbSBYes.TabStop = true;
      this.rbSBYes.Text = "Yes";
      this.rbSBYes.UseVisualStyleBackColor = true;
      // 
      // lblSB
      // 
      this.lblSB.Location = new System.Drawing.Point(5, 16);
      this.lblSB.Name = "lblSB";
      this.lblSB.Size = new System.Drawing.Size(390, 26);
      this.lblSB.TabIndex = 0;
      this.lblSB.Text = "Mémoriser le dernier item sélectionnée dans le tampon de sélection afin de le res" +
    "électionner au retour de ce type d\'éditeur:";
      // 
      // frmSettings
      // 
      this.AcceptButton = this.butOK;
      this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
      this.CancelButton = this.butCancel;
      this.ClientSize = new System.Drawing.Size(452, 282);
      this.Controls.Add(this.tabCtrlConfig);
      this.Controls.Add(this.butCancel);
      this.Controls.Add(this.butOK);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "frmSettings";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "Options";
      this.Load += new System.EventHandler(this.frmSettings_Load);
      this.gbxConfig.ResumeLayout(false);
      this.gbxDataCnx.ResumeLayout(false);
      this.tabCtrlConfig.ResumeLayout(false);
      this.tabPageData.ResumeLayout(false);
      this.tabPageAdvanced.ResumeLayout(false);
      this.grpAdvancedMode.ResumeLayout(false);
      this.grpAdvancedMode.PerformLayout();
      this.tabPageMisc.ResumeLayout(false);
      this.gbxSB.ResumeLayout(false);
      this.gbxSB.PerformLayout();
      this.ResumeLayout(false);

    }
    #endregion

    private System.Windows.Forms.TabPage tabPageAdvanced;
    private System.Windows.Forms.GroupBox grpAdvancedMode;
    private System.Windows.Forms.Label lblAdvancedMode;
    private System.Windows.Forms.RadioButton rbAdvModeNo;
    private System.Windows.Forms.RadioButton rbAdvModeYes;
    protected System.Windows.Forms.Button butCancel;
    private System.Windows.Forms.Button butOK;
    private DalteRia.DalteRiaInfo dalteRiaInfo;
    private DalteRia.DalteRiaField fldDATACONNECTION;
    private System.Windows.Forms.Label lblDataCnx;
    private System.Windows.Forms.GroupBox gbxConfig;
    private System.Windows.Forms.GroupBox gbxDataCnx;
    private System.Windows.Forms.Label lblConfig;
    private System.Windows.Forms.ComboBox cbxModes;
    private System.Windows.Forms.TabControl tabCtrlConfig;
    private System.Windows.Forms.TabPage tabPageData;
    private System.Windows.Forms.TabPage tabPageMisc;
    private System.Windows.Forms.GroupBox gbxSB;
    private System.Windows.Forms.RadioButton rbSBNo;
    private System.Windows.Forms.RadioButton rbSBYes;
    private System.Windows.Forms.Label lblSB;

  }
}
