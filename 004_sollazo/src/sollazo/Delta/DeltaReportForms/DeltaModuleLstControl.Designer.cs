namespace sollazo.Delta.DeltaReportForms
{
    using DalteRia.Toolkit;
    using DalteRia.Toolkit.Window;
    using System.Windows.Forms;

    public class DeltaModuleLstControl : DeltaReportBaseControl
    {
        private System.ComponentModel.IContainer components = null;

        public DeltaModuleLstControl(ControlTextTranslator translator) : base(translator)
        {
            this.InitializeComponent();
        }

        protected override Control GetKeyField()
        {
            return this.fldINCMODNAME;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.grpDeltaModuleLst = new System.Windows.Forms.GroupBox();
            this.fldLabelSectionSectFullPath = new DalteRia.Toolkit.Window.FldLabel();
            this.fldLabelSysAppSystName = new DalteRia.Toolkit.Window.FldLabel();
            this.fldTextBoxSectionSectFullPath = new DalteRia.Toolkit.Window.FldTextBox();
            this.fldTextBoxSysAppSystNameCase = new DalteRia.Toolkit.Window.FldTextBox();
            this.fldMODNAMECASE = new DalteRia.Toolkit.Window.FldTextBox();
            this.lblMODNAME = new DalteRia.Toolkit.Window.FldLabel();
            this.fldINCMODNAME = new DalteRia.Toolkit.Window.FldTextBox();
            this.lblINCMODNAME = new DalteRia.Toolkit.Window.FldLabel();
            this.fldINCSECTFULLPATH = new DalteRia.Toolkit.Window.FldTextBox();
            this.lblINCSECTFULLPATH = new DalteRia.Toolkit.Window.FldLabel();
            this.fldINCSYSTNAME = new DalteRia.Toolkit.Window.FldTextBox();
            this.lblINCSYSTNAME = new DalteRia.Toolkit.Window.FldLabel();
            this.fldSEQNO = new DalteRia.Toolkit.Window.FldTextBox();
            this.lblSEQNO = new DalteRia.Toolkit.Window.FldLabel();
            this.grpDeltaModuleLst.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpDeltaModuleLst
            // 
            this.grpDeltaModuleLst.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpDeltaModuleLst.Controls.Add(this.fldLabelSectionSectFullPath);
            this.grpDeltaModuleLst.Controls.Add(this.fldLabelSysAppSystName);
            this.grpDeltaModuleLst.Controls.Add(this.fldTextBoxSectionSectFullPath);
            this.grpDeltaModuleLst.Controls.Add(this.fldTextBoxSysAppSystNameCase);
            this.grpDeltaModuleLst.Controls.Add(this.fldMODNAMECASE);
            this.grpDeltaModuleLst.Controls.Add(this.lblMODNAME);
            this.grpDeltaModuleLst.Controls.Add(this.fldINCMODNAME);
            this.grpDeltaModuleLst.Controls.Add(this.lblINCMODNAME);
            this.grpDeltaModuleLst.Controls.Add(this.fldINCSECTFULLPATH);
            this.grpDeltaModuleLst.Controls.Add(this.lblINCSECTFULLPATH);
            this.grpDeltaModuleLst.Controls.Add(this.fldINCSYSTNAME);
            this.grpDeltaModuleLst.Controls.Add(this.lblINCSYSTNAME);
            this.grpDeltaModuleLst.Controls.Add(this.fldSEQNO);
            this.grpDeltaModuleLst.Controls.Add(this.lblSEQNO);
            this.grpDeltaModuleLst.Location = new System.Drawing.Point(16, 15);
            this.grpDeltaModuleLst.Name = "grpDeltaModuleLst";
            this.grpDeltaModuleLst.Size = new System.Drawing.Size(466, 226);
            this.grpDeltaModuleLst.TabIndex = 3;
            this.grpDeltaModuleLst.TabStop = false;
            this.grpDeltaModuleLst.Text = "DeltaModuleLst";
            // 
            // fldLabelSectionSectFullPath
            // 
            this.fldLabelSectionSectFullPath.BindVisible = true;
            this.fldLabelSectionSectFullPath.FieldFullName = new FldFullName("DELTASECTION", "SECTFULLPATH");
            this.fldLabelSectionSectFullPath.Location = new System.Drawing.Point(12, 53);
            this.fldLabelSectionSectFullPath.Name = "fldLabelSectionSectFullPath";
            this.fldLabelSectionSectFullPath.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldLabelSectionSectFullPath.Size = new System.Drawing.Size(67, 22);
            this.fldLabelSectionSectFullPath.TabIndex = 66;
            // 
            // fldLabelSysAppSystName
            // 
            this.fldLabelSysAppSystName.BindVisible = true;
            this.fldLabelSysAppSystName.FieldFullName = new FldFullName("DELTASYS", "APPSYSTNAME");
            this.fldLabelSysAppSystName.Location = new System.Drawing.Point(12, 25);
            this.fldLabelSysAppSystName.Name = "fldLabelSysAppSystName";
            this.fldLabelSysAppSystName.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldLabelSysAppSystName.Size = new System.Drawing.Size(67, 22);
            this.fldLabelSysAppSystName.TabIndex = 65;
            // 
            // fldTextBoxSectionSectFullPath
            // 
            this.fldTextBoxSectionSectFullPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldTextBoxSectionSectFullPath.BindReadOnly = true;
            this.fldTextBoxSectionSectFullPath.BindVisible = true;
            this.fldTextBoxSectionSectFullPath.FieldFullName = new FldFullName("DELTASECTION", "SECTFULLPATH");
            this.fldTextBoxSectionSectFullPath.Location = new System.Drawing.Point(133, 50);
            this.fldTextBoxSectionSectFullPath.Name = "fldTextBoxSectionSectFullPath";
            this.fldTextBoxSectionSectFullPath.Size = new System.Drawing.Size(160, 20);
            this.fldTextBoxSectionSectFullPath.TabIndex = 64;
            // 
            // fldTextBoxSysAppSystNameCase
            // 
            this.fldTextBoxSysAppSystNameCase.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldTextBoxSysAppSystNameCase.BindReadOnly = true;
            this.fldTextBoxSysAppSystNameCase.BindVisible = true;
            this.fldTextBoxSysAppSystNameCase.FieldFullName = new FldFullName("DELTASYS", "APPSYSTNAMECASE");
            this.fldTextBoxSysAppSystNameCase.Location = new System.Drawing.Point(133, 22);
            this.fldTextBoxSysAppSystNameCase.Name = "fldTextBoxSysAppSystNameCase";
            this.fldTextBoxSysAppSystNameCase.Size = new System.Drawing.Size(160, 20);
            this.fldTextBoxSysAppSystNameCase.TabIndex = 63;
            // 
            // fldMODNAMECASE
            // 
            this.fldMODNAMECASE.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldMODNAMECASE.BindReadOnly = true;
            this.fldMODNAMECASE.BindVisible = true;
            this.fldMODNAMECASE.FieldFullName = new FldFullName("DELTAMODULE", "MODNAMECASE");
            this.fldMODNAMECASE.Location = new System.Drawing.Point(133, 78);
            this.fldMODNAMECASE.Name = "fldMODNAMECASE";
            this.fldMODNAMECASE.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldMODNAMECASE.Size = new System.Drawing.Size(160, 20);
            this.fldMODNAMECASE.TabIndex = 62;
            // 
            // lblMODNAME
            // 
            this.lblMODNAME.BindVisible = true;
            this.lblMODNAME.FieldFullName = new FldFullName("DELTAMODULE", "MODNAME");
            this.lblMODNAME.Location = new System.Drawing.Point(12, 81);
            this.lblMODNAME.Name = "lblMODNAME";
            this.lblMODNAME.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblMODNAME.Size = new System.Drawing.Size(89, 22);
            this.lblMODNAME.TabIndex = 61;
            // 
            // fldINCMODNAME
            // 
            this.fldINCMODNAME.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldINCMODNAME.BindReadOnly = true;
            this.fldINCMODNAME.BindVisible = true;
            this.fldINCMODNAME.FieldFullName = new FldFullName("DELTAMODULELST", "INCMODNAME");
            this.fldINCMODNAME.Location = new System.Drawing.Point(133, 190);
            this.fldINCMODNAME.Name = "fldINCMODNAME";
            this.fldINCMODNAME.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldINCMODNAME.Size = new System.Drawing.Size(160, 20);
            this.fldINCMODNAME.TabIndex = 10;
            // 
            // lblINCMODNAME
            // 
            this.lblINCMODNAME.BindVisible = true;
            this.lblINCMODNAME.FieldFullName = new FldFullName("DELTAMODULELST", "INCMODNAME");
            this.lblINCMODNAME.Location = new System.Drawing.Point(12, 193);
            this.lblINCMODNAME.Name = "lblINCMODNAME";
            this.lblINCMODNAME.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblINCMODNAME.Size = new System.Drawing.Size(45, 22);
            this.lblINCMODNAME.TabIndex = 9;
            // 
            // fldINCSECTFULLPATH
            // 
            this.fldINCSECTFULLPATH.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldINCSECTFULLPATH.BindReadOnly = true;
            this.fldINCSECTFULLPATH.BindVisible = true;
            this.fldINCSECTFULLPATH.FieldFullName = new FldFullName("DELTAMODULELST", "INCSECTFULLPATH");
            this.fldINCSECTFULLPATH.Location = new System.Drawing.Point(133, 162);
            this.fldINCSECTFULLPATH.Name = "fldINCSECTFULLPATH";
            this.fldINCSECTFULLPATH.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldINCSECTFULLPATH.Size = new System.Drawing.Size(317, 20);
            this.fldINCSECTFULLPATH.TabIndex = 8;
            // 
            // lblINCSECTFULLPATH
            // 
            this.lblINCSECTFULLPATH.BindVisible = true;
            this.lblINCSECTFULLPATH.FieldFullName = new FldFullName("DELTAMODULELST", "INCSECTFULLPATH");
            this.lblINCSECTFULLPATH.Location = new System.Drawing.Point(12, 165);
            this.lblINCSECTFULLPATH.Name = "lblINCSECTFULLPATH";
            this.lblINCSECTFULLPATH.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblINCSECTFULLPATH.Size = new System.Drawing.Size(45, 22);
            this.lblINCSECTFULLPATH.TabIndex = 7;
            // 
            // fldINCSYSTNAME
            // 
            this.fldINCSYSTNAME.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldINCSYSTNAME.BindReadOnly = true;
            this.fldINCSYSTNAME.BindVisible = true;
            this.fldINCSYSTNAME.FieldFullName = new FldFullName("DELTAMODULELST", "INCSYSTNAME");
            this.fldINCSYSTNAME.Location = new System.Drawing.Point(133, 134);
            this.fldINCSYSTNAME.Name = "fldINCSYSTNAME";
            this.fldINCSYSTNAME.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldINCSYSTNAME.Size = new System.Drawing.Size(160, 20);
            this.fldINCSYSTNAME.TabIndex = 6;
            // 
            // lblINCSYSTNAME
            // 
            this.lblINCSYSTNAME.BindVisible = true;
            this.lblINCSYSTNAME.FieldFullName = new FldFullName("DELTAMODULELST", "INCSYSTNAME");
            this.lblINCSYSTNAME.Location = new System.Drawing.Point(12, 137);
            this.lblINCSYSTNAME.Name = "lblINCSYSTNAME";
            this.lblINCSYSTNAME.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblINCSYSTNAME.Size = new System.Drawing.Size(54, 22);
            this.lblINCSYSTNAME.TabIndex = 5;
            // 
            // fldSEQNO
            // 
            this.fldSEQNO.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldSEQNO.BindReadOnly = true;
            this.fldSEQNO.BindVisible = true;
            this.fldSEQNO.FieldFullName = new FldFullName("DELTAMODULELST", "SEQNO");
            this.fldSEQNO.Location = new System.Drawing.Point(133, 106);
            this.fldSEQNO.Name = "fldSEQNO";
            this.fldSEQNO.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldSEQNO.Size = new System.Drawing.Size(160, 20);
            this.fldSEQNO.TabIndex = 4;
            // 
            // lblSEQNO
            // 
            this.lblSEQNO.BindVisible = true;
            this.lblSEQNO.FieldFullName = new FldFullName("DELTAMODULELST", "SEQNO");
            this.lblSEQNO.Location = new System.Drawing.Point(12, 109);
            this.lblSEQNO.Name = "lblSEQNO";
            this.lblSEQNO.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblSEQNO.Size = new System.Drawing.Size(115, 22);
            this.lblSEQNO.TabIndex = 3;
            // 
            // DeltaModuleLstControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpDeltaModuleLst);
            this.MinimumSize = new System.Drawing.Size(500, 210);
            this.Name = "DeltaModuleLstControl";
            this.Size = new System.Drawing.Size(500, 257);
            this.grpDeltaModuleLst.ResumeLayout(false);
            this.grpDeltaModuleLst.PerformLayout();
            this.ResumeLayout(false);
        }

        private GroupBox grpDeltaModuleLst;
        private FldLabel fldLabelSectionSectFullPath;
        private FldLabel fldLabelSysAppSystName;
        private FldTextBox fldTextBoxSectionSectFullPath;
        private FldTextBox fldTextBoxSysAppSystNameCase;
        private FldTextBox fldMODNAMECASE;
        private FldLabel lblMODNAME;
        private FldTextBox fldINCMODNAME;
        private FldLabel lblINCMODNAME;
        private FldTextBox fldINCSECTFULLPATH;
        private FldLabel lblINCSECTFULLPATH;
        private FldTextBox fldINCSYSTNAME;
        private FldLabel lblINCSYSTNAME;
        private FldTextBox fldSEQNO;
        private FldLabel lblSEQNO;
    }
}
