namespace sollazo.Delta.DeltaReportForms
{
    partial class DeltaProRoleControl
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
            this.grpDeltaProtecRole = new System.Windows.Forms.GroupBox();
            this.fldROLECAT = new DalteRia.Toolkit.Window.FldComboBox();
            this.fldCREATIONDATE = new DalteRia.Toolkit.Window.FldTextBox();
            this.fldLabelModuleModNameCase = new DalteRia.Toolkit.Window.FldLabel();
            this.lblROLEID = new DalteRia.Toolkit.Window.FldLabel();
            this.fldLabelSysAppSystName = new DalteRia.Toolkit.Window.FldLabel();
            this.fldROLEID = new DalteRia.Toolkit.Window.FldTextBox();
            this.fldAPPSYSTNAMECASE = new DalteRia.Toolkit.Window.FldTextBox();
            this.lblROLENOTES = new DalteRia.Toolkit.Window.FldLinkLabel();
            this.fldROLENOTES = new DalteRia.DalteRiaField();
            this.fldLASTMODIFDATE = new DalteRia.Toolkit.Window.FldTextBox();
            this.lblACTIONFULLNAME = new DalteRia.Toolkit.Window.FldLabel();
            this.lblROLECAT = new DalteRia.Toolkit.Window.FldLabel();
            this.grpDeltaProtecRole.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpDeltaProtecRole
            // 
            this.grpDeltaProtecRole.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.grpDeltaProtecRole.Controls.Add(this.fldROLECAT);
            this.grpDeltaProtecRole.Controls.Add(this.fldCREATIONDATE);
            this.grpDeltaProtecRole.Controls.Add(this.fldLabelModuleModNameCase);
            this.grpDeltaProtecRole.Controls.Add(this.lblROLEID);
            this.grpDeltaProtecRole.Controls.Add(this.fldLabelSysAppSystName);
            this.grpDeltaProtecRole.Controls.Add(this.fldROLEID);
            this.grpDeltaProtecRole.Controls.Add(this.fldAPPSYSTNAMECASE);
            this.grpDeltaProtecRole.Controls.Add(this.lblROLENOTES);
            this.grpDeltaProtecRole.Controls.Add(this.fldROLENOTES);
            this.grpDeltaProtecRole.Controls.Add(this.fldLASTMODIFDATE);
            this.grpDeltaProtecRole.Controls.Add(this.lblACTIONFULLNAME);
            this.grpDeltaProtecRole.Controls.Add(this.lblROLECAT);
            this.grpDeltaProtecRole.Location = new System.Drawing.Point(15, 15);
            this.grpDeltaProtecRole.Name = "grpDeltaProtecRole";
            this.grpDeltaProtecRole.Size = new System.Drawing.Size(468, 394);
            this.grpDeltaProtecRole.TabIndex = 0;
            this.grpDeltaProtecRole.TabStop = false;
            this.grpDeltaProtecRole.Text = "DeltaProRole";
            // 
            // fldROLECAT
            // 
            this.fldROLECAT.BindEnabled = true;
            this.fldROLECAT.BindVisible = true;
            this.fldROLECAT.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAPROROLE", "ROLECAT");
            this.fldROLECAT.FormattingEnabled = true;
            this.fldROLECAT.Location = new System.Drawing.Point(143, 74);
            this.fldROLECAT.Name = "fldROLECAT";
            this.fldROLECAT.Size = new System.Drawing.Size(245, 21);
            this.fldROLECAT.TabIndex = 7;
            // 
            // fldCREATIONDATE
            // 
            this.fldCREATIONDATE.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.fldCREATIONDATE.BindReadOnly = true;
            this.fldCREATIONDATE.BindVisible = true;
            this.fldCREATIONDATE.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAPROROLE", "CREATIONDATE");
            this.fldCREATIONDATE.Location = new System.Drawing.Point(143, 101);
            this.fldCREATIONDATE.Name = "fldCREATIONDATE";
            this.fldCREATIONDATE.Size = new System.Drawing.Size(245, 20);
            this.fldCREATIONDATE.TabIndex = 5;
            // 
            // fldLabelModuleModNameCase
            // 
            this.fldLabelModuleModNameCase.AutoSize = true;
            this.fldLabelModuleModNameCase.BindVisible = true;
            this.fldLabelModuleModNameCase.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAPROROLE", "CREATIONDATE");
            this.fldLabelModuleModNameCase.Location = new System.Drawing.Point(12, 104);
            this.fldLabelModuleModNameCase.Name = "fldLabelModuleModNameCase";
            this.fldLabelModuleModNameCase.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldLabelModuleModNameCase.Size = new System.Drawing.Size(46, 13);
            this.fldLabelModuleModNameCase.TabIndex = 4;
            // 
            // lblROLEID
            // 
            this.lblROLEID.AutoSize = true;
            this.lblROLEID.BindVisible = true;
            this.lblROLEID.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAPROROLE", "ROLEID");
            this.lblROLEID.Location = new System.Drawing.Point(12, 51);
            this.lblROLEID.Name = "lblROLEID";
            this.lblROLEID.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblROLEID.Size = new System.Drawing.Size(29, 13);
            this.lblROLEID.TabIndex = 2;
            // 
            // fldLabelSysAppSystName
            // 
            this.fldLabelSysAppSystName.AutoSize = true;
            this.fldLabelSysAppSystName.BindVisible = true;
            this.fldLabelSysAppSystName.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTASYS", "APPSYSTNAME");
            this.fldLabelSysAppSystName.Location = new System.Drawing.Point(12, 25);
            this.fldLabelSysAppSystName.Name = "fldLabelSysAppSystName";
            this.fldLabelSysAppSystName.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldLabelSysAppSystName.Size = new System.Drawing.Size(41, 13);
            this.fldLabelSysAppSystName.TabIndex = 0;
            // 
            // fldROLEID
            // 
            this.fldROLEID.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.fldROLEID.BindReadOnly = true;
            this.fldROLEID.BindVisible = true;
            this.fldROLEID.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAPROROLE", "ROLEID");
            this.fldROLEID.Location = new System.Drawing.Point(143, 48);
            this.fldROLEID.Name = "fldROLEID";
            this.fldROLEID.Size = new System.Drawing.Size(165, 20);
            this.fldROLEID.TabIndex = 3;
            // 
            // fldAPPSYSTNAMECASE
            // 
            this.fldAPPSYSTNAMECASE.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.fldAPPSYSTNAMECASE.BindReadOnly = true;
            this.fldAPPSYSTNAMECASE.BindVisible = true;
            this.fldAPPSYSTNAMECASE.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTASYS", "APPSYSTNAMECASE");
            this.fldAPPSYSTNAMECASE.Location = new System.Drawing.Point(143, 22);
            this.fldAPPSYSTNAMECASE.Name = "fldAPPSYSTNAMECASE";
            this.fldAPPSYSTNAMECASE.Size = new System.Drawing.Size(165, 20);
            this.fldAPPSYSTNAMECASE.TabIndex = 1;
            // 
            // lblROLENOTES
            // 
            this.lblROLENOTES.AutoSize = true;
            this.lblROLENOTES.BindVisible = true;
            this.lblROLENOTES.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAPROROLE", "ROLENOTES");
            this.lblROLENOTES.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lblROLENOTES.Location = new System.Drawing.Point(12, 153);
            this.lblROLENOTES.Name = "lblROLENOTES";
            this.lblROLENOTES.Size = new System.Drawing.Size(35, 13);
            this.lblROLENOTES.TabIndex = 14;
            // 
            // fldROLENOTES
            // 
            this.fldROLENOTES.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.fldROLENOTES.BackColor = System.Drawing.SystemColors.Window;
            this.fldROLENOTES.DropDownWidth = 326;
            this.fldROLENOTES.FieldName = "ROLENOTES";
            this.fldROLENOTES.Location = new System.Drawing.Point(143, 153);
            this.fldROLENOTES.Multiline = true;
            this.fldROLENOTES.Name = "fldROLENOTES";
            this.fldROLENOTES.RowsetName = "DELTAPROROLE";
            this.fldROLENOTES.Size = new System.Drawing.Size(318, 235);
            this.fldROLENOTES.TabIndex = 15;
            // 
            // fldLASTMODIFDATE
            // 
            this.fldLASTMODIFDATE.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.fldLASTMODIFDATE.BindReadOnly = true;
            this.fldLASTMODIFDATE.BindVisible = true;
            this.fldLASTMODIFDATE.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAPROROLE", "LASTMODIFDATE");
            this.fldLASTMODIFDATE.Location = new System.Drawing.Point(143, 127);
            this.fldLASTMODIFDATE.Name = "fldLASTMODIFDATE";
            this.fldLASTMODIFDATE.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldLASTMODIFDATE.Size = new System.Drawing.Size(245, 20);
            this.fldLASTMODIFDATE.TabIndex = 9;
            // 
            // lblACTIONFULLNAME
            // 
            this.lblACTIONFULLNAME.AutoSize = true;
            this.lblACTIONFULLNAME.BindVisible = true;
            this.lblACTIONFULLNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAPROROLE", "LASTMODIFDATE");
            this.lblACTIONFULLNAME.Location = new System.Drawing.Point(12, 130);
            this.lblACTIONFULLNAME.Name = "lblACTIONFULLNAME";
            this.lblACTIONFULLNAME.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblACTIONFULLNAME.Size = new System.Drawing.Size(64, 13);
            this.lblACTIONFULLNAME.TabIndex = 8;
            // 
            // lblROLECAT
            // 
            this.lblROLECAT.AutoSize = true;
            this.lblROLECAT.BindVisible = true;
            this.lblROLECAT.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAPROROLE", "ROLECAT");
            this.lblROLECAT.Location = new System.Drawing.Point(12, 77);
            this.lblROLECAT.Name = "lblROLECAT";
            this.lblROLECAT.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblROLECAT.Size = new System.Drawing.Size(49, 13);
            this.lblROLECAT.TabIndex = 6;
            // 
            // DeltaProRoleControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpDeltaProtecRole);
            this.MinimumSize = new System.Drawing.Size(500, 435);
            this.Name = "DeltaProRoleControl";
            this.Size = new System.Drawing.Size(500, 435);
            this.grpDeltaProtecRole.ResumeLayout(false);
            this.grpDeltaProtecRole.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grpDeltaProtecRole;
        private DalteRia.Toolkit.Window.FldTextBox fldLASTMODIFDATE;
        private DalteRia.Toolkit.Window.FldLabel lblACTIONFULLNAME;
        private DalteRia.Toolkit.Window.FldLabel lblROLECAT;
        private DalteRia.DalteRiaField fldROLENOTES;
        private DalteRia.Toolkit.Window.FldLinkLabel lblROLENOTES;
        private DalteRia.Toolkit.Window.FldLabel lblROLEID;
        private DalteRia.Toolkit.Window.FldLabel fldLabelSysAppSystName;
        private DalteRia.Toolkit.Window.FldTextBox fldROLEID;
        private DalteRia.Toolkit.Window.FldTextBox fldAPPSYSTNAMECASE;
        private DalteRia.Toolkit.Window.FldTextBox fldCREATIONDATE;
        private DalteRia.Toolkit.Window.FldLabel fldLabelModuleModNameCase;
        private DalteRia.Toolkit.Window.FldComboBox fldROLECAT;
    }
}
