using DalteRia.Toolkit;
namespace sollazo.Delta.DeltaReportForms
{
    public class DeltaTableFkColControl : DeltaReportBaseControl
    {

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
#pragma warning disable 0108
        private System.Windows.Forms.GroupBox grpDeltaTableFKCol;
        private DalteRia.Toolkit.Window.FldTextBox fldCOLNAME;
        private DalteRia.Toolkit.Window.FldLabel lblCOLNAME;
        private DalteRia.Toolkit.Window.FldTextBox fldCOLPOS;
        private DalteRia.Toolkit.Window.FldLabel lblCOLPOS;
        private DalteRia.Toolkit.Window.FldLabel fldLabelSectionSectFullPath;
        private DalteRia.Toolkit.Window.FldLabel fldLabelSysAppSystName;
        private DalteRia.Toolkit.Window.FldTextBox fldTextBoxSectionSectFullPath;
        private DalteRia.Toolkit.Window.FldTextBox fldTextBoxSysAppSystNameCase;
        private DalteRia.Toolkit.Window.FldTextBox fldTABLENAMECASE;
        private DalteRia.Toolkit.Window.FldLabel lblTABLENAME;
        private DalteRia.Toolkit.Window.FldTextBox fldFKNAMECASE;
        private DalteRia.Toolkit.Window.FldLabel lblFKNAME;
#pragma warning restore 0108

        public DeltaTableFkColControl(DalteRia.Toolkit.Window.ControlTextTranslator translator)
            : base(translator)
        {
            this.InitializeComponent();
        }

        protected override System.Windows.Forms.Control GetKeyField()
        {
            return fldCOLNAME;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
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
            this.grpDeltaTableFKCol = new System.Windows.Forms.GroupBox();
            this.fldLabelSectionSectFullPath = new DalteRia.Toolkit.Window.FldLabel();
            this.fldLabelSysAppSystName = new DalteRia.Toolkit.Window.FldLabel();
            this.fldTextBoxSectionSectFullPath = new DalteRia.Toolkit.Window.FldTextBox();
            this.fldTextBoxSysAppSystNameCase = new DalteRia.Toolkit.Window.FldTextBox();
            this.fldTABLENAMECASE = new DalteRia.Toolkit.Window.FldTextBox();
            this.lblTABLENAME = new DalteRia.Toolkit.Window.FldLabel();
            this.fldFKNAMECASE = new DalteRia.Toolkit.Window.FldTextBox();
            this.lblFKNAME = new DalteRia.Toolkit.Window.FldLabel();
            this.fldCOLNAME = new DalteRia.Toolkit.Window.FldTextBox();
            this.lblCOLNAME = new DalteRia.Toolkit.Window.FldLabel();
            this.fldCOLPOS = new DalteRia.Toolkit.Window.FldTextBox();
            this.lblCOLPOS = new DalteRia.Toolkit.Window.FldLabel();
            this.grpDeltaTableFKCol.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpDeltaTableFKCol
            // 
            this.grpDeltaTableFKCol.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.grpDeltaTableFKCol.Controls.Add(this.fldLabelSectionSectFullPath);
            this.grpDeltaTableFKCol.Controls.Add(this.fldLabelSysAppSystName);
            this.grpDeltaTableFKCol.Controls.Add(this.fldTextBoxSectionSectFullPath);
            this.grpDeltaTableFKCol.Controls.Add(this.fldTextBoxSysAppSystNameCase);
            this.grpDeltaTableFKCol.Controls.Add(this.fldTABLENAMECASE);
            this.grpDeltaTableFKCol.Controls.Add(this.lblTABLENAME);
            this.grpDeltaTableFKCol.Controls.Add(this.fldFKNAMECASE);
            this.grpDeltaTableFKCol.Controls.Add(this.lblFKNAME);
            this.grpDeltaTableFKCol.Controls.Add(this.fldCOLNAME);
            this.grpDeltaTableFKCol.Controls.Add(this.lblCOLNAME);
            this.grpDeltaTableFKCol.Controls.Add(this.fldCOLPOS);
            this.grpDeltaTableFKCol.Controls.Add(this.lblCOLPOS);
            this.grpDeltaTableFKCol.Location = new System.Drawing.Point(17, 16);
            this.grpDeltaTableFKCol.Name = "grpDeltaTableFKCol";
            this.grpDeltaTableFKCol.Size = new System.Drawing.Size(467, 202);
            this.grpDeltaTableFKCol.TabIndex = 3;
            this.grpDeltaTableFKCol.TabStop = false;
            this.grpDeltaTableFKCol.Text = "DeltaTableFKCol";
            // 
            // fldLabelSectionSectFullPath
            // 
            this.fldLabelSectionSectFullPath.BindVisible = true;
            this.fldLabelSectionSectFullPath.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTASECTION", "SECTFULLPATH");
            this.fldLabelSectionSectFullPath.Location = new System.Drawing.Point(12, 53);
            this.fldLabelSectionSectFullPath.Name = "fldLabelSectionSectFullPath";
            this.fldLabelSectionSectFullPath.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldLabelSectionSectFullPath.Size = new System.Drawing.Size(67, 22);
            this.fldLabelSectionSectFullPath.TabIndex = 74;
            // 
            // fldLabelSysAppSystName
            // 
            this.fldLabelSysAppSystName.BindVisible = true;
            this.fldLabelSysAppSystName.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTASYS", "APPSYSTNAME");
            this.fldLabelSysAppSystName.Location = new System.Drawing.Point(12, 25);
            this.fldLabelSysAppSystName.Name = "fldLabelSysAppSystName";
            this.fldLabelSysAppSystName.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldLabelSysAppSystName.Size = new System.Drawing.Size(67, 22);
            this.fldLabelSysAppSystName.TabIndex = 73;
            // 
            // fldTextBoxSectionSectFullPath
            // 
            this.fldTextBoxSectionSectFullPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.fldTextBoxSectionSectFullPath.BindReadOnly = true;
            this.fldTextBoxSectionSectFullPath.BindVisible = true;
            this.fldTextBoxSectionSectFullPath.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTASECTION", "SECTFULLPATH");
            this.fldTextBoxSectionSectFullPath.Location = new System.Drawing.Point(106, 50);
            this.fldTextBoxSectionSectFullPath.Name = "fldTextBoxSectionSectFullPath";
            this.fldTextBoxSectionSectFullPath.Size = new System.Drawing.Size(205, 20);
            this.fldTextBoxSectionSectFullPath.TabIndex = 72;
            // 
            // fldTextBoxSysAppSystNameCase
            // 
            this.fldTextBoxSysAppSystNameCase.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.fldTextBoxSysAppSystNameCase.BindReadOnly = true;
            this.fldTextBoxSysAppSystNameCase.BindVisible = true;
            this.fldTextBoxSysAppSystNameCase.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTASYS", "APPSYSTNAMECASE");
            this.fldTextBoxSysAppSystNameCase.Location = new System.Drawing.Point(106, 22);
            this.fldTextBoxSysAppSystNameCase.Name = "fldTextBoxSysAppSystNameCase";
            this.fldTextBoxSysAppSystNameCase.Size = new System.Drawing.Size(205, 20);
            this.fldTextBoxSysAppSystNameCase.TabIndex = 71;
            // 
            // fldTABLENAMECASE
            // 
            this.fldTABLENAMECASE.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.fldTABLENAMECASE.BindReadOnly = true;
            this.fldTABLENAMECASE.BindVisible = true;
            this.fldTABLENAMECASE.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTATABLE", "TABLENAMECASE");
            this.fldTABLENAMECASE.Location = new System.Drawing.Point(106, 78);
            this.fldTABLENAMECASE.Name = "fldTABLENAMECASE";
            this.fldTABLENAMECASE.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldTABLENAMECASE.Size = new System.Drawing.Size(205, 20);
            this.fldTABLENAMECASE.TabIndex = 70;
            // 
            // lblTABLENAME
            // 
            this.lblTABLENAME.BindVisible = true;
            this.lblTABLENAME.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTATABLE", "TABLENAME");
            this.lblTABLENAME.Location = new System.Drawing.Point(12, 81);
            this.lblTABLENAME.Name = "lblTABLENAME";
            this.lblTABLENAME.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblTABLENAME.Size = new System.Drawing.Size(67, 22);
            this.lblTABLENAME.TabIndex = 69;
            // 
            // fldFKNAMECASE
            // 
            this.fldFKNAMECASE.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.fldFKNAMECASE.BindReadOnly = true;
            this.fldFKNAMECASE.BindVisible = true;
            this.fldFKNAMECASE.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTATABLEFK", "FKNAMECASE");
            this.fldFKNAMECASE.Location = new System.Drawing.Point(106, 106);
            this.fldFKNAMECASE.Name = "fldFKNAMECASE";
            this.fldFKNAMECASE.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldFKNAMECASE.Size = new System.Drawing.Size(343, 20);
            this.fldFKNAMECASE.TabIndex = 68;
            // 
            // lblFKNAME
            // 
            this.lblFKNAME.BindVisible = true;
            this.lblFKNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTATABLEFK", "FKNAME");
            this.lblFKNAME.Location = new System.Drawing.Point(12, 109);
            this.lblFKNAME.Name = "lblFKNAME";
            this.lblFKNAME.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblFKNAME.Size = new System.Drawing.Size(72, 22);
            this.lblFKNAME.TabIndex = 67;
            // 
            // fldCOLNAME
            // 
            this.fldCOLNAME.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.fldCOLNAME.BindReadOnly = true;
            this.fldCOLNAME.BindVisible = true;
            this.fldCOLNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTATABLEFKCOL", "COLNAME");
            this.fldCOLNAME.Location = new System.Drawing.Point(106, 162);
            this.fldCOLNAME.Name = "fldCOLNAME";
            this.fldCOLNAME.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldCOLNAME.Size = new System.Drawing.Size(343, 20);
            this.fldCOLNAME.TabIndex = 6;
            // 
            // lblCOLNAME
            // 
            this.lblCOLNAME.BindVisible = true;
            this.lblCOLNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTATABLEFKCOL", "COLNAME");
            this.lblCOLNAME.Location = new System.Drawing.Point(12, 165);
            this.lblCOLNAME.Name = "lblCOLNAME";
            this.lblCOLNAME.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblCOLNAME.Size = new System.Drawing.Size(57, 22);
            this.lblCOLNAME.TabIndex = 5;
            // 
            // fldCOLPOS
            // 
            this.fldCOLPOS.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.fldCOLPOS.BindReadOnly = true;
            this.fldCOLPOS.BindVisible = true;
            this.fldCOLPOS.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTATABLEFKCOL", "COLPOS");
            this.fldCOLPOS.Location = new System.Drawing.Point(106, 134);
            this.fldCOLPOS.Name = "fldCOLPOS";
            this.fldCOLPOS.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldCOLPOS.Size = new System.Drawing.Size(187, 20);
            this.fldCOLPOS.TabIndex = 4;
            // 
            // lblCOLPOS
            // 
            this.lblCOLPOS.BindVisible = true;
            this.lblCOLPOS.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTATABLEFKCOL", "COLPOS");
            this.lblCOLPOS.Location = new System.Drawing.Point(12, 137);
            this.lblCOLPOS.Name = "lblCOLPOS";
            this.lblCOLPOS.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblCOLPOS.Size = new System.Drawing.Size(57, 22);
            this.lblCOLPOS.TabIndex = 3;
            // 
            // DeltaTableFkColControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpDeltaTableFKCol);
            this.MinimumSize = new System.Drawing.Size(500, 240);
            this.Name = "DeltaTableFkColControl";
            this.Size = new System.Drawing.Size(500, 240);
            this.grpDeltaTableFKCol.ResumeLayout(false);
            this.grpDeltaTableFKCol.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
