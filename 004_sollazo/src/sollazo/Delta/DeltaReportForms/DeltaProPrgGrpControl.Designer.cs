using DalteRia.Toolkit;

namespace sollazo.Delta.DeltaReportForms
{
    partial class DeltaProPrgGrpControl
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
            this.grpDeltaProPrgGrp = new System.Windows.Forms.GroupBox();
            this.fldFULLNAME = new DalteRia.Toolkit.Window.FldTextBox();
            this.lblFULLNAME = new DalteRia.Toolkit.Window.FldLabel();
            this.lblPRGGRPID = new DalteRia.Toolkit.Window.FldLabel();
            this.fldAPPSYSTNAME = new DalteRia.Toolkit.Window.FldLabel();
            this.fldPRGGRPID = new DalteRia.Toolkit.Window.FldTextBox();
            this.fldAPPSYSTNAMECASE = new DalteRia.Toolkit.Window.FldTextBox();
            this.grpDeltaProPrgGrp.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpDeltaProPrgGrp
            // 
            this.grpDeltaProPrgGrp.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            this.grpDeltaProPrgGrp.Controls.Add(this.fldFULLNAME);
            this.grpDeltaProPrgGrp.Controls.Add(this.lblFULLNAME);
            this.grpDeltaProPrgGrp.Controls.Add(this.lblPRGGRPID);
            this.grpDeltaProPrgGrp.Controls.Add(this.fldAPPSYSTNAME);
            this.grpDeltaProPrgGrp.Controls.Add(this.fldPRGGRPID);
            this.grpDeltaProPrgGrp.Controls.Add(this.fldAPPSYSTNAMECASE);
            this.grpDeltaProPrgGrp.Location = new System.Drawing.Point(15, 15);
            this.grpDeltaProPrgGrp.Name = "grpDeltaProPrgGrp";
            this.grpDeltaProPrgGrp.Size = new System.Drawing.Size(468, 394);
            this.grpDeltaProPrgGrp.TabIndex = 0;
            this.grpDeltaProPrgGrp.TabStop = false;
            this.grpDeltaProPrgGrp.Text = "DeltaProPrgGrp";
            // 
            // fldFULLNAME
            // 
            this.fldFULLNAME.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldFULLNAME.BindReadOnly = true;
            this.fldFULLNAME.BindVisible = true;
            this.fldFULLNAME.FieldFullName = new FldFullName("DELTAPROPRGGRP", "FULLNAME");
            this.fldFULLNAME.Location = new System.Drawing.Point(143, 74);
            this.fldFULLNAME.Name = "fldFULLNAME";
            this.fldFULLNAME.Size = new System.Drawing.Size(165, 20);
            this.fldFULLNAME.TabIndex = 5;
            // 
            // lblFULLNAME
            // 
            this.lblFULLNAME.AutoSize = true;
            this.lblFULLNAME.BindVisible = true;
            this.lblFULLNAME.FieldFullName = new FldFullName("DELTAPROPRGGRP", "FULLNAME");
            this.lblFULLNAME.Location = new System.Drawing.Point(12, 77);
            this.lblFULLNAME.Name = "lblFULLNAME";
            this.lblFULLNAME.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblFULLNAME.Size = new System.Drawing.Size(69, 13);
            this.lblFULLNAME.TabIndex = 4;
            // 
            // lblPRGGRPID
            // 
            this.lblPRGGRPID.AutoSize = true;
            this.lblPRGGRPID.BindVisible = true;
            this.lblPRGGRPID.FieldFullName = new FldFullName("DELTAPROPRGGRP", "PRGGRPID");
            this.lblPRGGRPID.Location = new System.Drawing.Point(12, 51);
            this.lblPRGGRPID.Name = "lblPRGGRPID";
            this.lblPRGGRPID.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblPRGGRPID.Size = new System.Drawing.Size(42, 13);
            this.lblPRGGRPID.TabIndex = 2;
            // 
            // fldAPPSYSTNAME
            // 
            this.fldAPPSYSTNAME.AutoSize = true;
            this.fldAPPSYSTNAME.BindVisible = true;
            this.fldAPPSYSTNAME.FieldFullName = new FldFullName("DELTASYS", "APPSYSTNAME");
            this.fldAPPSYSTNAME.Location = new System.Drawing.Point(12, 25);
            this.fldAPPSYSTNAME.Name = "fldAPPSYSTNAME";
            this.fldAPPSYSTNAME.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldAPPSYSTNAME.Size = new System.Drawing.Size(47, 13);
            this.fldAPPSYSTNAME.TabIndex = 0;
            // 
            // fldPRGGRPID
            // 
            this.fldPRGGRPID.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldPRGGRPID.BindReadOnly = true;
            this.fldPRGGRPID.BindVisible = true;
            this.fldPRGGRPID.FieldFullName = new FldFullName("DELTAPROPRGGRP", "PRGGRPID");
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
            this.fldAPPSYSTNAMECASE.FieldFullName = new FldFullName("DELTASYS", "APPSYSTNAMECASE");
            this.fldAPPSYSTNAMECASE.Location = new System.Drawing.Point(143, 22);
            this.fldAPPSYSTNAMECASE.Name = "fldAPPSYSTNAMECASE";
            this.fldAPPSYSTNAMECASE.Size = new System.Drawing.Size(165, 20);
            this.fldAPPSYSTNAMECASE.TabIndex = 1;
            // 
            // DeltaProProgGrpControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpDeltaProPrgGrp);
            this.MinimumSize = new System.Drawing.Size(500, 435);
            this.Name = "DeltaProProgGrpControl";
            this.Size = new System.Drawing.Size(500, 435);
            this.grpDeltaProPrgGrp.ResumeLayout(false);
            this.grpDeltaProPrgGrp.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox grpDeltaProPrgGrp;
        private DalteRia.Toolkit.Window.FldLabel lblPRGGRPID;
        private DalteRia.Toolkit.Window.FldLabel fldAPPSYSTNAME;
        private DalteRia.Toolkit.Window.FldTextBox fldPRGGRPID;
        private DalteRia.Toolkit.Window.FldTextBox fldAPPSYSTNAMECASE;
        private DalteRia.Toolkit.Window.FldTextBox fldFULLNAME;
        private DalteRia.Toolkit.Window.FldLabel lblFULLNAME;
    }
}
