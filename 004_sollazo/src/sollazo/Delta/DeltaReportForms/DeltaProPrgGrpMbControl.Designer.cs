namespace sollazo.Delta.DeltaReportForms
{
    partial class DeltaProPrgGrpMbControl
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
            this.grpDeltaProPrgGrpMb = new System.Windows.Forms.GroupBox();
            this.fldMBRTYPE = new DalteRia.Toolkit.Window.FldComboBox();
            this.fldMBRID = new DalteRia.Toolkit.Window.FldTextBox();
            this.lblMBRID = new DalteRia.Toolkit.Window.FldLabel();
            this.lblPRGGRPID = new DalteRia.Toolkit.Window.FldLabel();
            this.lblAPPSYSTNAME = new DalteRia.Toolkit.Window.FldLabel();
            this.fldPRGGRPID = new DalteRia.Toolkit.Window.FldTextBox();
            this.fldAPPSYSTNAMECASE = new DalteRia.Toolkit.Window.FldTextBox();
            this.fldMBRSYSTID = new DalteRia.Toolkit.Window.FldTextBox();
            this.lblMBRTYPE = new DalteRia.Toolkit.Window.FldLabel();
            this.lblMBRSYSTID = new DalteRia.Toolkit.Window.FldLabel();
            this.grpDeltaProPrgGrpMb.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpDeltaProPrgGrpMb
            // 
            this.grpDeltaProPrgGrpMb.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.grpDeltaProPrgGrpMb.Controls.Add(this.fldMBRTYPE);
            this.grpDeltaProPrgGrpMb.Controls.Add(this.fldMBRID);
            this.grpDeltaProPrgGrpMb.Controls.Add(this.lblMBRID);
            this.grpDeltaProPrgGrpMb.Controls.Add(this.lblPRGGRPID);
            this.grpDeltaProPrgGrpMb.Controls.Add(this.lblAPPSYSTNAME);
            this.grpDeltaProPrgGrpMb.Controls.Add(this.fldPRGGRPID);
            this.grpDeltaProPrgGrpMb.Controls.Add(this.fldAPPSYSTNAMECASE);
            this.grpDeltaProPrgGrpMb.Controls.Add(this.fldMBRSYSTID);
            this.grpDeltaProPrgGrpMb.Controls.Add(this.lblMBRTYPE);
            this.grpDeltaProPrgGrpMb.Controls.Add(this.lblMBRSYSTID);
            this.grpDeltaProPrgGrpMb.Location = new System.Drawing.Point(15, 15);
            this.grpDeltaProPrgGrpMb.Name = "grpDeltaProPrgGrpMb";
            this.grpDeltaProPrgGrpMb.Size = new System.Drawing.Size(468, 394);
            this.grpDeltaProPrgGrpMb.TabIndex = 0;
            this.grpDeltaProPrgGrpMb.TabStop = false;
            this.grpDeltaProPrgGrpMb.Text = "DeltaProPrgGrpMb";
            // 
            // fldMBRTYPE
            // 
            this.fldMBRTYPE.BindEnabled = true;
            this.fldMBRTYPE.BindVisible = true;
            this.fldMBRTYPE.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAPROPRGGRPMB", "MBRTYPE");
            this.fldMBRTYPE.FormattingEnabled = true;
            this.fldMBRTYPE.Location = new System.Drawing.Point(143, 126);
            this.fldMBRTYPE.Name = "fldMBRTYPE";
            this.fldMBRTYPE.Size = new System.Drawing.Size(245, 21);
            this.fldMBRTYPE.TabIndex = 7;
            // 
            // fldMBRID
            // 
            this.fldMBRID.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.fldMBRID.BindReadOnly = true;
            this.fldMBRID.BindVisible = true;
            this.fldMBRID.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAPROPRGGRPMB", "MBRID");
            this.fldMBRID.Location = new System.Drawing.Point(143, 74);
            this.fldMBRID.Name = "fldMBRID";
            this.fldMBRID.Size = new System.Drawing.Size(165, 20);
            this.fldMBRID.TabIndex = 5;
            // 
            // lblMBRID
            // 
            this.lblMBRID.AutoSize = true;
            this.lblMBRID.BindVisible = true;
            this.lblMBRID.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAPROPRGGRPMB", "MBRID");
            this.lblMBRID.Location = new System.Drawing.Point(12, 77);
            this.lblMBRID.Name = "lblMBRID";
            this.lblMBRID.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblMBRID.Size = new System.Drawing.Size(45, 13);
            this.lblMBRID.TabIndex = 4;
            // 
            // lblPRGGRPID
            // 
            this.lblPRGGRPID.AutoSize = true;
            this.lblPRGGRPID.BindVisible = true;
            this.lblPRGGRPID.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAPROPRGGRP", "PRGGRPID");
            this.lblPRGGRPID.Location = new System.Drawing.Point(12, 51);
            this.lblPRGGRPID.Name = "lblPRGGRPID";
            this.lblPRGGRPID.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblPRGGRPID.Size = new System.Drawing.Size(42, 13);
            this.lblPRGGRPID.TabIndex = 2;
            // 
            // lblAPPSYSTNAME
            // 
            this.lblAPPSYSTNAME.AutoSize = true;
            this.lblAPPSYSTNAME.BindVisible = true;
            this.lblAPPSYSTNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTASYS", "APPSYSTNAME");
            this.lblAPPSYSTNAME.Location = new System.Drawing.Point(12, 25);
            this.lblAPPSYSTNAME.Name = "lblAPPSYSTNAME";
            this.lblAPPSYSTNAME.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblAPPSYSTNAME.Size = new System.Drawing.Size(47, 13);
            this.lblAPPSYSTNAME.TabIndex = 0;
            // 
            // fldPRGGRPID
            // 
            this.fldPRGGRPID.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.fldPRGGRPID.BindReadOnly = true;
            this.fldPRGGRPID.BindVisible = true;
            this.fldPRGGRPID.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAPROPRGGRP", "PRGGRPID");
            this.fldPRGGRPID.Location = new System.Drawing.Point(143, 48);
            this.fldPRGGRPID.Name = "fldPRGGRPID";
            this.fldPRGGRPID.Size = new System.Drawing.Size(165, 20);
            this.fldPRGGRPID.TabIndex = 3;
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
            // fldMBRSYSTID
            // 
            this.fldMBRSYSTID.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.fldMBRSYSTID.BindReadOnly = true;
            this.fldMBRSYSTID.BindVisible = true;
            this.fldMBRSYSTID.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAPROPRGGRPMB", "MBRSYSTID");
            this.fldMBRSYSTID.Location = new System.Drawing.Point(143, 100);
            this.fldMBRSYSTID.Name = "fldMBRSYSTID";
            this.fldMBRSYSTID.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldMBRSYSTID.Size = new System.Drawing.Size(319, 20);
            this.fldMBRSYSTID.TabIndex = 9;
            // 
            // lblMBRTYPE
            // 
            this.lblMBRTYPE.AutoSize = true;
            this.lblMBRTYPE.BindVisible = true;
            this.lblMBRTYPE.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAPROPRGGRPMB", "MBRTYPE");
            this.lblMBRTYPE.Location = new System.Drawing.Point(12, 130);
            this.lblMBRTYPE.Name = "lblMBRTYPE";
            this.lblMBRTYPE.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblMBRTYPE.Size = new System.Drawing.Size(29, 13);
            this.lblMBRTYPE.TabIndex = 8;
            // 
            // lblMBRSYSTID
            // 
            this.lblMBRSYSTID.AutoSize = true;
            this.lblMBRSYSTID.BindVisible = true;
            this.lblMBRSYSTID.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAPROPRGGRPMB", "MBRSYSTID");
            this.lblMBRSYSTID.Location = new System.Drawing.Point(12, 103);
            this.lblMBRSYSTID.Name = "lblMBRSYSTID";
            this.lblMBRSYSTID.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblMBRSYSTID.Size = new System.Drawing.Size(31, 13);
            this.lblMBRSYSTID.TabIndex = 6;
            // 
            // DeltaProPrgGrpMbControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpDeltaProPrgGrpMb);
            this.MinimumSize = new System.Drawing.Size(500, 435);
            this.Name = "DeltaProPrgGrpMbControl";
            this.Size = new System.Drawing.Size(500, 435);
            this.grpDeltaProPrgGrpMb.ResumeLayout(false);
            this.grpDeltaProPrgGrpMb.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grpDeltaProPrgGrpMb;
        private DalteRia.Toolkit.Window.FldTextBox fldMBRSYSTID;
        private DalteRia.Toolkit.Window.FldLabel lblMBRTYPE;
        private DalteRia.Toolkit.Window.FldLabel lblMBRSYSTID;
        private DalteRia.Toolkit.Window.FldLabel lblPRGGRPID;
        private DalteRia.Toolkit.Window.FldLabel lblAPPSYSTNAME;
        private DalteRia.Toolkit.Window.FldTextBox fldPRGGRPID;
        private DalteRia.Toolkit.Window.FldTextBox fldAPPSYSTNAMECASE;
        private DalteRia.Toolkit.Window.FldComboBox fldMBRTYPE;
        private DalteRia.Toolkit.Window.FldTextBox fldMBRID;
        private DalteRia.Toolkit.Window.FldLabel lblMBRID;


    }
}
