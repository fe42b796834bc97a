namespace sollazo.Delta.DeltaReportForms
{
    public class DeltaProRoleFuncControl : DeltaReportBaseControl
    {
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.GroupBox grpDeltaProRoleFunc;
        private DalteRia.Toolkit.Window.FldLabel lblROLEID;
        private DalteRia.Toolkit.Window.FldLabel lblAPPSYSTNAME;
        private DalteRia.Toolkit.Window.FldTextBox fldROLEID;
        private DalteRia.Toolkit.Window.FldTextBox fldAPPSYSTNAMECASE;
        private DalteRia.Toolkit.Window.FldTextBox fldFUNCID;
        private DalteRia.Toolkit.Window.FldLabel lblFUNCID;

        public DeltaProRoleFuncControl(DalteRia.Toolkit.Window.ControlTextTranslator translator) : base(translator)
        {
            InitializeComponent();
        }

        protected override System.Windows.Forms.Control GetKeyField()
        {
            return fldFUNCID;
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
            this.grpDeltaProRoleFunc = new System.Windows.Forms.GroupBox();
            this.fldFUNCID = new DalteRia.Toolkit.Window.FldTextBox();
            this.lblFUNCID = new DalteRia.Toolkit.Window.FldLabel();
            this.lblROLEID = new DalteRia.Toolkit.Window.FldLabel();
            this.lblAPPSYSTNAME = new DalteRia.Toolkit.Window.FldLabel();
            this.fldROLEID = new DalteRia.Toolkit.Window.FldTextBox();
            this.fldAPPSYSTNAMECASE = new DalteRia.Toolkit.Window.FldTextBox();
            this.grpDeltaProRoleFunc.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpDeltaProRoleFunc
            // 
            this.grpDeltaProRoleFunc.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpDeltaProRoleFunc.Controls.Add(this.fldFUNCID);
            this.grpDeltaProRoleFunc.Controls.Add(this.lblFUNCID);
            this.grpDeltaProRoleFunc.Controls.Add(this.lblROLEID);
            this.grpDeltaProRoleFunc.Controls.Add(this.lblAPPSYSTNAME);
            this.grpDeltaProRoleFunc.Controls.Add(this.fldROLEID);
            this.grpDeltaProRoleFunc.Controls.Add(this.fldAPPSYSTNAMECASE);
            this.grpDeltaProRoleFunc.Location = new System.Drawing.Point(15, 15);
            this.grpDeltaProRoleFunc.Name = "grpDeltaProRoleFunc";
            this.grpDeltaProRoleFunc.Size = new System.Drawing.Size(468, 394);
            this.grpDeltaProRoleFunc.TabIndex = 0;
            this.grpDeltaProRoleFunc.TabStop = false;
            this.grpDeltaProRoleFunc.Text = "DeltaProRoleFunc";
            // 
            // fldFUNCID
            // 
            this.fldFUNCID.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldFUNCID.BindReadOnly = true;
            this.fldFUNCID.BindVisible = true;
            this.fldFUNCID.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAPROROLEFUNC", "FUNCID");
            this.fldFUNCID.Location = new System.Drawing.Point(143, 74);
            this.fldFUNCID.Name = "fldFUNCID";
            this.fldFUNCID.Size = new System.Drawing.Size(165, 20);
            this.fldFUNCID.TabIndex = 5;
            // 
            // lblFUNCID
            // 
            this.lblFUNCID.AutoSize = true;
            this.lblFUNCID.BindVisible = true;
            this.lblFUNCID.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAPROROLEFUNC", "FUNCID");
            this.lblFUNCID.Location = new System.Drawing.Point(12, 77);
            this.lblFUNCID.Name = "lblFUNCID";
            this.lblFUNCID.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblFUNCID.Size = new System.Drawing.Size(48, 13);
            this.lblFUNCID.TabIndex = 4;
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
            // DeltaProRoleFuncControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpDeltaProRoleFunc);
            this.MinimumSize = new System.Drawing.Size(500, 435);
            this.Name = "DeltaProRoleFuncControl";
            this.Size = new System.Drawing.Size(500, 435);
            this.grpDeltaProRoleFunc.ResumeLayout(false);
            this.grpDeltaProRoleFunc.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
