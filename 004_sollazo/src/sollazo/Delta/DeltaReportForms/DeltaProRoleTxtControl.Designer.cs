namespace sollazo.Delta.DeltaReportForms
{
    public class DeltaProRoleTxtControl : DeltaReportBaseControl
    {
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.GroupBox grpDeltaProFuncTxt;
        private DalteRia.Toolkit.Window.FldLabel lblROLEHELP;
        private DalteRia.Toolkit.Window.FldTextBox fldROLENAME;
        private DalteRia.Toolkit.Window.FldLabel lblROLENAME;
        private DalteRia.Toolkit.Window.FldLabel lblROLEID;
        private DalteRia.Toolkit.Window.FldLabel lblAPPSYSTNAME;
        private DalteRia.Toolkit.Window.FldTextBox fldROLEID;
        private DalteRia.Toolkit.Window.FldTextBox fldAPPSYSTNAMECASE;
        private DalteRia.Toolkit.Window.FldTextBox fldLANGUE;
        private DalteRia.Toolkit.Window.FldLabel lblLANGUE;
        private DalteRia.Toolkit.Window.FldTextBox fldROLEHELP;

        public DeltaProRoleTxtControl(DalteRia.Toolkit.Window.ControlTextTranslator translator) : base(translator)
        {
            InitializeComponent();
        }

        protected override System.Windows.Forms.Control GetKeyField()
        {
            return fldLANGUE;
        }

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
            this.grpDeltaProFuncTxt = new System.Windows.Forms.GroupBox();
            this.fldROLEHELP = new DalteRia.Toolkit.Window.FldTextBox();
            this.fldLANGUE = new DalteRia.Toolkit.Window.FldTextBox();
            this.lblLANGUE = new DalteRia.Toolkit.Window.FldLabel();
            this.lblROLEID = new DalteRia.Toolkit.Window.FldLabel();
            this.lblAPPSYSTNAME = new DalteRia.Toolkit.Window.FldLabel();
            this.fldROLEID = new DalteRia.Toolkit.Window.FldTextBox();
            this.fldAPPSYSTNAMECASE = new DalteRia.Toolkit.Window.FldTextBox();
            this.lblROLEHELP = new DalteRia.Toolkit.Window.FldLabel();
            this.fldROLENAME = new DalteRia.Toolkit.Window.FldTextBox();
            this.lblROLENAME = new DalteRia.Toolkit.Window.FldLabel();
            this.grpDeltaProFuncTxt.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpDeltaProFuncTxt
            // 
            this.grpDeltaProFuncTxt.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpDeltaProFuncTxt.Controls.Add(this.fldROLEHELP);
            this.grpDeltaProFuncTxt.Controls.Add(this.fldLANGUE);
            this.grpDeltaProFuncTxt.Controls.Add(this.lblLANGUE);
            this.grpDeltaProFuncTxt.Controls.Add(this.lblROLEID);
            this.grpDeltaProFuncTxt.Controls.Add(this.lblAPPSYSTNAME);
            this.grpDeltaProFuncTxt.Controls.Add(this.fldROLEID);
            this.grpDeltaProFuncTxt.Controls.Add(this.fldAPPSYSTNAMECASE);
            this.grpDeltaProFuncTxt.Controls.Add(this.lblROLEHELP);
            this.grpDeltaProFuncTxt.Controls.Add(this.fldROLENAME);
            this.grpDeltaProFuncTxt.Controls.Add(this.lblROLENAME);
            this.grpDeltaProFuncTxt.Location = new System.Drawing.Point(15, 15);
            this.grpDeltaProFuncTxt.Name = "grpDeltaProFuncTxt";
            this.grpDeltaProFuncTxt.Size = new System.Drawing.Size(468, 394);
            this.grpDeltaProFuncTxt.TabIndex = 0;
            this.grpDeltaProFuncTxt.TabStop = false;
            this.grpDeltaProFuncTxt.Text = "DeltaProFuncTxt";
            // 
            // fldROLEHELP
            // 
            this.fldROLEHELP.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldROLEHELP.BindReadOnly = true;
            this.fldROLEHELP.BindVisible = true;
            this.fldROLEHELP.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAPROROLETXT", "ROLEHELP");
            this.fldROLEHELP.Location = new System.Drawing.Point(143, 126);
            this.fldROLEHELP.Name = "fldROLEHELP";
            this.fldROLEHELP.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldROLEHELP.Size = new System.Drawing.Size(319, 20);
            this.fldROLEHELP.TabIndex = 11;
            // 
            // fldLANGUE
            // 
            this.fldLANGUE.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldLANGUE.BindReadOnly = true;
            this.fldLANGUE.BindVisible = true;
            this.fldLANGUE.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAPROROLETXT", "LANGUE");
            this.fldLANGUE.Location = new System.Drawing.Point(143, 74);
            this.fldLANGUE.Name = "fldLANGUE";
            this.fldLANGUE.Size = new System.Drawing.Size(165, 20);
            this.fldLANGUE.TabIndex = 5;
            // 
            // lblLANGUE
            // 
            this.lblLANGUE.AutoSize = true;
            this.lblLANGUE.BindVisible = true;
            this.lblLANGUE.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAPROROLETXT", "LANGUE");
            this.lblLANGUE.Location = new System.Drawing.Point(12, 77);
            this.lblLANGUE.Name = "lblLANGUE";
            this.lblLANGUE.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblLANGUE.Size = new System.Drawing.Size(43, 13);
            this.lblLANGUE.TabIndex = 4;
            // 
            // lblROLEID
            // 
            this.lblROLEID.AutoSize = true;
            this.lblROLEID.BindVisible = true;
            this.lblROLEID.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAPROROLE", "ROLEID");
            this.lblROLEID.Location = new System.Drawing.Point(12, 51);
            this.lblROLEID.Name = "lblROLEID";
            this.lblROLEID.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblROLEID.Size = new System.Drawing.Size(48, 13);
            this.lblROLEID.TabIndex = 2;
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
            // lblROLEHELP
            // 
            this.lblROLEHELP.AutoSize = true;
            this.lblROLEHELP.BindVisible = true;
            this.lblROLEHELP.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAPROROLETXT", "ROLEHELP");
            this.lblROLEHELP.Location = new System.Drawing.Point(12, 129);
            this.lblROLEHELP.Name = "lblROLEHELP";
            this.lblROLEHELP.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblROLEHELP.Size = new System.Drawing.Size(28, 13);
            this.lblROLEHELP.TabIndex = 10;
            // 
            // fldROLENAME
            // 
            this.fldROLENAME.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldROLENAME.BindReadOnly = true;
            this.fldROLENAME.BindVisible = true;
            this.fldROLENAME.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAPROROLETXT", "ROLENAME");
            this.fldROLENAME.Location = new System.Drawing.Point(143, 100);
            this.fldROLENAME.Name = "fldROLENAME";
            this.fldROLENAME.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldROLENAME.Size = new System.Drawing.Size(260, 20);
            this.fldROLENAME.TabIndex = 9;
            // 
            // lblROLENAME
            // 
            this.lblROLENAME.AutoSize = true;
            this.lblROLENAME.BindVisible = true;
            this.lblROLENAME.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAPROROLETXT", "ROLENAME");
            this.lblROLENAME.Location = new System.Drawing.Point(12, 103);
            this.lblROLENAME.Name = "lblROLENAME";
            this.lblROLENAME.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblROLENAME.Size = new System.Drawing.Size(85, 13);
            this.lblROLENAME.TabIndex = 8;
            // 
            // DeltaProRoleTxtControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpDeltaProFuncTxt);
            this.MinimumSize = new System.Drawing.Size(500, 435);
            this.Name = "DeltaProRoleTxtControl";
            this.Size = new System.Drawing.Size(500, 435);
            this.grpDeltaProFuncTxt.ResumeLayout(false);
            this.grpDeltaProFuncTxt.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
