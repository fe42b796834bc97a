namespace sollazo.Delta.DeltaReportForms
{
    using DalteRia.Toolkit.Window;

    public class DeltaNodeControl : DeltaReportBaseControl
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.GroupBox grpDeltaCrdGrp;
        private FldLabel lblCARDGRPSDESC;
        private FldTextBox fldSEQNAME;
        private FldLabel lblSEQNAME;
        private FldLabel lblAUTOINCMODE;
        private FldTextBox fldATTRSVAL;
        private FldLabel lblATTRSVAL;
        private FldTextBox fldDELCACHESIZE;
        private FldLabel lblDELCACHESIZE;
        private FldTextBox fldDATACACHESIZE;
        private FldLabel lblDATACACHESIZE;
        private FldLabel lblSQLCACHEOPT;
        private FldLabel lblGRPINSTOPT;
        private FldLabel lblGRPTYPE;
        private FldTextBox fldCLASSNAME;
        private FldLabel lblCLASSNAME;
        private FldTextBox fldFATHERCARDGRPID;
        private FldLabel lblFATHERCARDGRPID;
        private FldTextBox fldGRPNAME;
        private FldLabel lblGRPNAME;
        private FldTextBox fldCARDGRPID;
        private FldLabel lblCARDGRPID;
        private FldLabel fldLabel2;
        private FldLabel fldLabel1;
        private FldLinkLabel fldLinkLabelDMLCMD;
        private DalteRia.DalteRiaField dalteRiaFieldAUTOINCMODE;
        private DalteRia.DalteRiaField dalteRiaFieldSQLCACHEOPT;
        private DalteRia.DalteRiaField dalteRiaFieldDMLCMD;
        private DalteRia.DalteRiaField dalteRiaFieldGRPINSTOPT;
        private DalteRia.DalteRiaField dalteRiaFieldGRPTYPE;
        private DalteRia.DalteRiaField dalteRiaFieldDELAYREADING;
        private DalteRia.DalteRiaField dalteRiaFieldISPKBROKEN;
        private FldTextBox fldTextBoxModuleModNameCase;
        private FldLabel fldLabelModuleModNameCase;
        private FldLabel fldLabelSectionSectFullPath;
        private FldLabel fldLabelSysAppSystName;
        private FldTextBox fldTextBoxSectionSectFullPath;
        private FldTextBox fldTextBoxSysAppSystNameCase;
        private FldTextBox fldCARDNAMECASE;
        private FldLabel lblCARDNAME;
        private DalteRia.DalteRiaField dalteRiaFieldCARDGRPSDESC;

        /// <summary>
        /// 构造器
        /// </summary>
        public DeltaNodeControl(ControlTextTranslator translator)
            : base(translator)
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
        }

        protected override System.Windows.Forms.Control GetKeyField()
        {
            return this.fldGRPNAME;
        }

        private void fldLinkLabelDMLCMD_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            RaiseTextComparisonEvent(this.dalteRiaFieldDMLCMD.FieldDef);
        }
        #region 组件设计器生成的代码

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.grpDeltaCrdGrp = new System.Windows.Forms.GroupBox();
            this.dalteRiaFieldCARDGRPSDESC = new DalteRia.DalteRiaField();
            this.fldFATHERCARDGRPID = new DalteRia.Toolkit.Window.FldTextBox();
            this.lblFATHERCARDGRPID = new DalteRia.Toolkit.Window.FldLabel();
            this.fldCARDGRPID = new DalteRia.Toolkit.Window.FldTextBox();
            this.lblCARDGRPID = new DalteRia.Toolkit.Window.FldLabel();
            this.fldTextBoxModuleModNameCase = new DalteRia.Toolkit.Window.FldTextBox();
            this.fldLabelModuleModNameCase = new DalteRia.Toolkit.Window.FldLabel();
            this.fldLabelSectionSectFullPath = new DalteRia.Toolkit.Window.FldLabel();
            this.fldLabelSysAppSystName = new DalteRia.Toolkit.Window.FldLabel();
            this.fldTextBoxSectionSectFullPath = new DalteRia.Toolkit.Window.FldTextBox();
            this.fldTextBoxSysAppSystNameCase = new DalteRia.Toolkit.Window.FldTextBox();
            this.fldCARDNAMECASE = new DalteRia.Toolkit.Window.FldTextBox();
            this.lblCARDNAME = new DalteRia.Toolkit.Window.FldLabel();
            this.dalteRiaFieldGRPTYPE = new DalteRia.DalteRiaField();
            this.dalteRiaFieldDELAYREADING = new DalteRia.DalteRiaField();
            this.dalteRiaFieldISPKBROKEN = new DalteRia.DalteRiaField();
            this.dalteRiaFieldGRPINSTOPT = new DalteRia.DalteRiaField();
            this.dalteRiaFieldDMLCMD = new DalteRia.DalteRiaField();
            this.dalteRiaFieldAUTOINCMODE = new DalteRia.DalteRiaField();
            this.dalteRiaFieldSQLCACHEOPT = new DalteRia.DalteRiaField();
            this.fldLinkLabelDMLCMD = new DalteRia.Toolkit.Window.FldLinkLabel();
            this.fldLabel2 = new DalteRia.Toolkit.Window.FldLabel();
            this.fldLabel1 = new DalteRia.Toolkit.Window.FldLabel();
            this.lblCARDGRPSDESC = new DalteRia.Toolkit.Window.FldLabel();
            this.fldSEQNAME = new DalteRia.Toolkit.Window.FldTextBox();
            this.lblSEQNAME = new DalteRia.Toolkit.Window.FldLabel();
            this.lblAUTOINCMODE = new DalteRia.Toolkit.Window.FldLabel();
            this.fldATTRSVAL = new DalteRia.Toolkit.Window.FldTextBox();
            this.lblATTRSVAL = new DalteRia.Toolkit.Window.FldLabel();
            this.fldDELCACHESIZE = new DalteRia.Toolkit.Window.FldTextBox();
            this.lblDELCACHESIZE = new DalteRia.Toolkit.Window.FldLabel();
            this.fldDATACACHESIZE = new DalteRia.Toolkit.Window.FldTextBox();
            this.lblDATACACHESIZE = new DalteRia.Toolkit.Window.FldLabel();
            this.lblSQLCACHEOPT = new DalteRia.Toolkit.Window.FldLabel();
            this.lblGRPINSTOPT = new DalteRia.Toolkit.Window.FldLabel();
            this.lblGRPTYPE = new DalteRia.Toolkit.Window.FldLabel();
            this.fldCLASSNAME = new DalteRia.Toolkit.Window.FldTextBox();
            this.lblCLASSNAME = new DalteRia.Toolkit.Window.FldLabel();
            this.fldGRPNAME = new DalteRia.Toolkit.Window.FldTextBox();
            this.lblGRPNAME = new DalteRia.Toolkit.Window.FldLabel();
            this.grpDeltaCrdGrp.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpDeltaCrdGrp
            // 
            this.grpDeltaCrdGrp.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.grpDeltaCrdGrp.Controls.Add(this.dalteRiaFieldCARDGRPSDESC);
            this.grpDeltaCrdGrp.Controls.Add(this.fldFATHERCARDGRPID);
            this.grpDeltaCrdGrp.Controls.Add(this.lblFATHERCARDGRPID);
            this.grpDeltaCrdGrp.Controls.Add(this.fldCARDGRPID);
            this.grpDeltaCrdGrp.Controls.Add(this.lblCARDGRPID);
            this.grpDeltaCrdGrp.Controls.Add(this.fldTextBoxModuleModNameCase);
            this.grpDeltaCrdGrp.Controls.Add(this.fldLabelModuleModNameCase);
            this.grpDeltaCrdGrp.Controls.Add(this.fldLabelSectionSectFullPath);
            this.grpDeltaCrdGrp.Controls.Add(this.fldLabelSysAppSystName);
            this.grpDeltaCrdGrp.Controls.Add(this.fldTextBoxSectionSectFullPath);
            this.grpDeltaCrdGrp.Controls.Add(this.fldTextBoxSysAppSystNameCase);
            this.grpDeltaCrdGrp.Controls.Add(this.fldCARDNAMECASE);
            this.grpDeltaCrdGrp.Controls.Add(this.lblCARDNAME);
            this.grpDeltaCrdGrp.Controls.Add(this.dalteRiaFieldGRPTYPE);
            this.grpDeltaCrdGrp.Controls.Add(this.dalteRiaFieldDELAYREADING);
            this.grpDeltaCrdGrp.Controls.Add(this.dalteRiaFieldISPKBROKEN);
            this.grpDeltaCrdGrp.Controls.Add(this.dalteRiaFieldGRPINSTOPT);
            this.grpDeltaCrdGrp.Controls.Add(this.dalteRiaFieldDMLCMD);
            this.grpDeltaCrdGrp.Controls.Add(this.dalteRiaFieldAUTOINCMODE);
            this.grpDeltaCrdGrp.Controls.Add(this.dalteRiaFieldSQLCACHEOPT);
            this.grpDeltaCrdGrp.Controls.Add(this.fldLinkLabelDMLCMD);
            this.grpDeltaCrdGrp.Controls.Add(this.fldLabel2);
            this.grpDeltaCrdGrp.Controls.Add(this.fldLabel1);
            this.grpDeltaCrdGrp.Controls.Add(this.lblCARDGRPSDESC);
            this.grpDeltaCrdGrp.Controls.Add(this.fldSEQNAME);
            this.grpDeltaCrdGrp.Controls.Add(this.lblSEQNAME);
            this.grpDeltaCrdGrp.Controls.Add(this.lblAUTOINCMODE);
            this.grpDeltaCrdGrp.Controls.Add(this.fldATTRSVAL);
            this.grpDeltaCrdGrp.Controls.Add(this.lblATTRSVAL);
            this.grpDeltaCrdGrp.Controls.Add(this.fldDELCACHESIZE);
            this.grpDeltaCrdGrp.Controls.Add(this.lblDELCACHESIZE);
            this.grpDeltaCrdGrp.Controls.Add(this.fldDATACACHESIZE);
            this.grpDeltaCrdGrp.Controls.Add(this.lblDATACACHESIZE);
            this.grpDeltaCrdGrp.Controls.Add(this.lblSQLCACHEOPT);
            this.grpDeltaCrdGrp.Controls.Add(this.lblGRPINSTOPT);
            this.grpDeltaCrdGrp.Controls.Add(this.lblGRPTYPE);
            this.grpDeltaCrdGrp.Controls.Add(this.fldCLASSNAME);
            this.grpDeltaCrdGrp.Controls.Add(this.lblCLASSNAME);
            this.grpDeltaCrdGrp.Controls.Add(this.fldGRPNAME);
            this.grpDeltaCrdGrp.Controls.Add(this.lblGRPNAME);
            this.grpDeltaCrdGrp.Location = new System.Drawing.Point(13, 13);
            this.grpDeltaCrdGrp.Name = "grpDeltaCrdGrp";
            this.grpDeltaCrdGrp.Size = new System.Drawing.Size(469, 643);
            this.grpDeltaCrdGrp.TabIndex = 3;
            this.grpDeltaCrdGrp.TabStop = false;
            this.grpDeltaCrdGrp.Text = "DeltaCrdGrp";
            // 
            // dalteRiaFieldCARDGRPSDESC
            // 
            this.dalteRiaFieldCARDGRPSDESC.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dalteRiaFieldCARDGRPSDESC.BackColor = System.Drawing.SystemColors.Window;
            this.dalteRiaFieldCARDGRPSDESC.DropDownWidth = 275;
            this.dalteRiaFieldCARDGRPSDESC.FieldName = "CARDGRPSDESC";
            this.dalteRiaFieldCARDGRPSDESC.Location = new System.Drawing.Point(192, 586);
            this.dalteRiaFieldCARDGRPSDESC.Multiline = true;
            this.dalteRiaFieldCARDGRPSDESC.Name = "dalteRiaFieldCARDGRPSDESC";
            this.dalteRiaFieldCARDGRPSDESC.RowsetName = "DELTACRDGRP";
            this.dalteRiaFieldCARDGRPSDESC.Size = new System.Drawing.Size(264, 44);
            this.dalteRiaFieldCARDGRPSDESC.TabIndex = 75;
            // 
            // fldFATHERCARDGRPID
            // 
            this.fldFATHERCARDGRPID.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.fldFATHERCARDGRPID.BindReadOnly = true;
            this.fldFATHERCARDGRPID.BindVisible = true;
            this.fldFATHERCARDGRPID.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTACRDGRP", "FATHERCARDGRPID");
            this.fldFATHERCARDGRPID.Location = new System.Drawing.Point(373, 190);
            this.fldFATHERCARDGRPID.Name = "fldFATHERCARDGRPID";
            this.fldFATHERCARDGRPID.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldFATHERCARDGRPID.Size = new System.Drawing.Size(83, 20);
            this.fldFATHERCARDGRPID.TabIndex = 8;
            // 
            // lblFATHERCARDGRPID
            // 
            this.lblFATHERCARDGRPID.BindVisible = true;
            this.lblFATHERCARDGRPID.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTACRDGRP", "FATHERCARDGRPID");
            this.lblFATHERCARDGRPID.Location = new System.Drawing.Point(274, 193);
            this.lblFATHERCARDGRPID.Name = "lblFATHERCARDGRPID";
            this.lblFATHERCARDGRPID.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblFATHERCARDGRPID.Size = new System.Drawing.Size(101, 22);
            this.lblFATHERCARDGRPID.TabIndex = 7;
            // 
            // fldCARDGRPID
            // 
            this.fldCARDGRPID.BindReadOnly = true;
            this.fldCARDGRPID.BindVisible = true;
            this.fldCARDGRPID.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTACRDGRP", "CARDGRPID");
            this.fldCARDGRPID.Location = new System.Drawing.Point(192, 190);
            this.fldCARDGRPID.Name = "fldCARDGRPID";
            this.fldCARDGRPID.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldCARDGRPID.Size = new System.Drawing.Size(76, 20);
            this.fldCARDGRPID.TabIndex = 4;
            // 
            // lblCARDGRPID
            // 
            this.lblCARDGRPID.BindVisible = true;
            this.lblCARDGRPID.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTACRDGRP", "CARDGRPID");
            this.lblCARDGRPID.Location = new System.Drawing.Point(12, 193);
            this.lblCARDGRPID.Name = "lblCARDGRPID";
            this.lblCARDGRPID.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblCARDGRPID.Size = new System.Drawing.Size(101, 22);
            this.lblCARDGRPID.TabIndex = 3;
            // 
            // fldTextBoxModuleModNameCase
            // 
            this.fldTextBoxModuleModNameCase.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.fldTextBoxModuleModNameCase.BindReadOnly = true;
            this.fldTextBoxModuleModNameCase.BindVisible = true;
            this.fldTextBoxModuleModNameCase.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAMODULE", "MODNAMECASE");
            this.fldTextBoxModuleModNameCase.Location = new System.Drawing.Point(193, 78);
            this.fldTextBoxModuleModNameCase.Name = "fldTextBoxModuleModNameCase";
            this.fldTextBoxModuleModNameCase.Size = new System.Drawing.Size(179, 20);
            this.fldTextBoxModuleModNameCase.TabIndex = 74;
            // 
            // fldLabelModuleModNameCase
            // 
            this.fldLabelModuleModNameCase.BindVisible = true;
            this.fldLabelModuleModNameCase.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAMODULE", "MODNAMECASE");
            this.fldLabelModuleModNameCase.Location = new System.Drawing.Point(12, 81);
            this.fldLabelModuleModNameCase.Name = "fldLabelModuleModNameCase";
            this.fldLabelModuleModNameCase.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldLabelModuleModNameCase.Size = new System.Drawing.Size(67, 22);
            this.fldLabelModuleModNameCase.TabIndex = 73;
            // 
            // fldLabelSectionSectFullPath
            // 
            this.fldLabelSectionSectFullPath.BindVisible = true;
            this.fldLabelSectionSectFullPath.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTASECTION", "SECTFULLPATH");
            this.fldLabelSectionSectFullPath.Location = new System.Drawing.Point(12, 53);
            this.fldLabelSectionSectFullPath.Name = "fldLabelSectionSectFullPath";
            this.fldLabelSectionSectFullPath.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldLabelSectionSectFullPath.Size = new System.Drawing.Size(67, 22);
            this.fldLabelSectionSectFullPath.TabIndex = 72;
            // 
            // fldLabelSysAppSystName
            // 
            this.fldLabelSysAppSystName.BindVisible = true;
            this.fldLabelSysAppSystName.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTASYS", "APPSYSTNAME");
            this.fldLabelSysAppSystName.Location = new System.Drawing.Point(12, 25);
            this.fldLabelSysAppSystName.Name = "fldLabelSysAppSystName";
            this.fldLabelSysAppSystName.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldLabelSysAppSystName.Size = new System.Drawing.Size(67, 22);
            this.fldLabelSysAppSystName.TabIndex = 71;
            // 
            // fldTextBoxSectionSectFullPath
            // 
            this.fldTextBoxSectionSectFullPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.fldTextBoxSectionSectFullPath.BindReadOnly = true;
            this.fldTextBoxSectionSectFullPath.BindVisible = true;
            this.fldTextBoxSectionSectFullPath.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTASECTION", "SECTFULLPATH");
            this.fldTextBoxSectionSectFullPath.Location = new System.Drawing.Point(193, 50);
            this.fldTextBoxSectionSectFullPath.Name = "fldTextBoxSectionSectFullPath";
            this.fldTextBoxSectionSectFullPath.Size = new System.Drawing.Size(179, 20);
            this.fldTextBoxSectionSectFullPath.TabIndex = 70;
            // 
            // fldTextBoxSysAppSystNameCase
            // 
            this.fldTextBoxSysAppSystNameCase.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.fldTextBoxSysAppSystNameCase.BindReadOnly = true;
            this.fldTextBoxSysAppSystNameCase.BindVisible = true;
            this.fldTextBoxSysAppSystNameCase.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTASYS", "APPSYSTNAMECASE");
            this.fldTextBoxSysAppSystNameCase.Location = new System.Drawing.Point(193, 22);
            this.fldTextBoxSysAppSystNameCase.Name = "fldTextBoxSysAppSystNameCase";
            this.fldTextBoxSysAppSystNameCase.Size = new System.Drawing.Size(179, 20);
            this.fldTextBoxSysAppSystNameCase.TabIndex = 69;
            // 
            // fldCARDNAMECASE
            // 
            this.fldCARDNAMECASE.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.fldCARDNAMECASE.BindReadOnly = true;
            this.fldCARDNAMECASE.BindVisible = true;
            this.fldCARDNAMECASE.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTACRD", "CARDNAMECASE");
            this.fldCARDNAMECASE.Location = new System.Drawing.Point(193, 106);
            this.fldCARDNAMECASE.Name = "fldCARDNAMECASE";
            this.fldCARDNAMECASE.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldCARDNAMECASE.Size = new System.Drawing.Size(179, 20);
            this.fldCARDNAMECASE.TabIndex = 68;
            // 
            // lblCARDNAME
            // 
            this.lblCARDNAME.BindVisible = true;
            this.lblCARDNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTACRD", "CARDNAME");
            this.lblCARDNAME.Location = new System.Drawing.Point(12, 109);
            this.lblCARDNAME.Name = "lblCARDNAME";
            this.lblCARDNAME.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblCARDNAME.Size = new System.Drawing.Size(168, 22);
            this.lblCARDNAME.TabIndex = 67;
            // 
            // dalteRiaFieldGRPTYPE
            // 
            this.dalteRiaFieldGRPTYPE.BackColor = System.Drawing.Color.Transparent;
            this.dalteRiaFieldGRPTYPE.DropDownWidth = 180;
            this.dalteRiaFieldGRPTYPE.FieldName = "GRPTYPE";
            this.dalteRiaFieldGRPTYPE.Location = new System.Drawing.Point(192, 218);
            this.dalteRiaFieldGRPTYPE.Name = "dalteRiaFieldGRPTYPE";
            this.dalteRiaFieldGRPTYPE.RowsetName = "DELTACRDGRP";
            this.dalteRiaFieldGRPTYPE.Size = new System.Drawing.Size(180, 20);
            this.dalteRiaFieldGRPTYPE.TabIndex = 61;
            // 
            // dalteRiaFieldDELAYREADING
            // 
            this.dalteRiaFieldDELAYREADING.BackColor = System.Drawing.Color.Transparent;
            this.dalteRiaFieldDELAYREADING.DropDownWidth = 180;
            this.dalteRiaFieldDELAYREADING.FieldName = "DELAYREADING";
            this.dalteRiaFieldDELAYREADING.Location = new System.Drawing.Point(192, 243);
            this.dalteRiaFieldDELAYREADING.Name = "dalteRiaFieldDELAYREADING";
            this.dalteRiaFieldDELAYREADING.RowsetName = "DELTACRDGRP";
            this.dalteRiaFieldDELAYREADING.Size = new System.Drawing.Size(180, 20);
            this.dalteRiaFieldDELAYREADING.TabIndex = 60;
            // 
            // dalteRiaFieldISPKBROKEN
            // 
            this.dalteRiaFieldISPKBROKEN.BackColor = System.Drawing.Color.Transparent;
            this.dalteRiaFieldISPKBROKEN.DropDownWidth = 180;
            this.dalteRiaFieldISPKBROKEN.FieldName = "ISPKBROKEN";
            this.dalteRiaFieldISPKBROKEN.Location = new System.Drawing.Point(192, 268);
            this.dalteRiaFieldISPKBROKEN.Name = "dalteRiaFieldISPKBROKEN";
            this.dalteRiaFieldISPKBROKEN.RowsetName = "DELTACRDGRP";
            this.dalteRiaFieldISPKBROKEN.Size = new System.Drawing.Size(180, 20);
            this.dalteRiaFieldISPKBROKEN.TabIndex = 59;
            // 
            // dalteRiaFieldGRPINSTOPT
            // 
            this.dalteRiaFieldGRPINSTOPT.BackColor = System.Drawing.Color.Transparent;
            this.dalteRiaFieldGRPINSTOPT.DropDownWidth = 275;
            this.dalteRiaFieldGRPINSTOPT.FieldName = "GRPINSTOPT";
            this.dalteRiaFieldGRPINSTOPT.Location = new System.Drawing.Point(15, 343);
            this.dalteRiaFieldGRPINSTOPT.Name = "dalteRiaFieldGRPINSTOPT";
            this.dalteRiaFieldGRPINSTOPT.RowsetName = "DELTACRDGRP";
            this.dalteRiaFieldGRPINSTOPT.Size = new System.Drawing.Size(444, 45);
            this.dalteRiaFieldGRPINSTOPT.TabIndex = 58;
            // 
            // dalteRiaFieldDMLCMD
            // 
            this.dalteRiaFieldDMLCMD.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dalteRiaFieldDMLCMD.BackColor = System.Drawing.SystemColors.Window;
            this.dalteRiaFieldDMLCMD.DropDownWidth = 75;
            this.dalteRiaFieldDMLCMD.FieldName = "DMLCMD";
            this.dalteRiaFieldDMLCMD.Location = new System.Drawing.Point(192, 534);
            this.dalteRiaFieldDMLCMD.Multiline = true;
            this.dalteRiaFieldDMLCMD.Name = "dalteRiaFieldDMLCMD";
            this.dalteRiaFieldDMLCMD.RowsetName = "DELTACRDGRP";
            this.dalteRiaFieldDMLCMD.Size = new System.Drawing.Size(264, 44);
            this.dalteRiaFieldDMLCMD.TabIndex = 57;
            // 
            // dalteRiaFieldAUTOINCMODE
            // 
            this.dalteRiaFieldAUTOINCMODE.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dalteRiaFieldAUTOINCMODE.BackColor = System.Drawing.SystemColors.Window;
            this.dalteRiaFieldAUTOINCMODE.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dalteRiaFieldAUTOINCMODE.DropDownWidth = 162;
            this.dalteRiaFieldAUTOINCMODE.FieldName = "AUTOINCMODE";
            this.dalteRiaFieldAUTOINCMODE.Location = new System.Drawing.Point(192, 478);
            this.dalteRiaFieldAUTOINCMODE.Name = "dalteRiaFieldAUTOINCMODE";
            this.dalteRiaFieldAUTOINCMODE.RowsetName = "DELTACRDGRP";
            this.dalteRiaFieldAUTOINCMODE.Size = new System.Drawing.Size(264, 23);
            this.dalteRiaFieldAUTOINCMODE.TabIndex = 52;
            // 
            // dalteRiaFieldSQLCACHEOPT
            // 
            this.dalteRiaFieldSQLCACHEOPT.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dalteRiaFieldSQLCACHEOPT.BackColor = System.Drawing.SystemColors.Window;
            this.dalteRiaFieldSQLCACHEOPT.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dalteRiaFieldSQLCACHEOPT.DropDownWidth = 162;
            this.dalteRiaFieldSQLCACHEOPT.FieldName = "SQLCACHEOPT";
            this.dalteRiaFieldSQLCACHEOPT.Location = new System.Drawing.Point(192, 292);
            this.dalteRiaFieldSQLCACHEOPT.Name = "dalteRiaFieldSQLCACHEOPT";
            this.dalteRiaFieldSQLCACHEOPT.RowsetName = "DELTACRDGRP";
            this.dalteRiaFieldSQLCACHEOPT.Size = new System.Drawing.Size(264, 23);
            this.dalteRiaFieldSQLCACHEOPT.TabIndex = 51;
            // 
            // fldLinkLabelDMLCMD
            // 
            this.fldLinkLabelDMLCMD.BindVisible = true;
            this.fldLinkLabelDMLCMD.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTACRDGRP", "DMLCMD");
            this.fldLinkLabelDMLCMD.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.fldLinkLabelDMLCMD.Location = new System.Drawing.Point(12, 537);
            this.fldLinkLabelDMLCMD.Name = "fldLinkLabelDMLCMD";
            this.fldLinkLabelDMLCMD.Size = new System.Drawing.Size(151, 19);
            this.fldLinkLabelDMLCMD.TabIndex = 50;
            this.fldLinkLabelDMLCMD.TabStop = true;
            this.fldLinkLabelDMLCMD.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.fldLinkLabelDMLCMD_LinkClicked);
            // 
            // fldLabel2
            // 
            this.fldLabel2.BindVisible = true;
            this.fldLabel2.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTACRDGRP", "ISPKBROKEN");
            this.fldLabel2.Location = new System.Drawing.Point(12, 268);
            this.fldLabel2.Name = "fldLabel2";
            this.fldLabel2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldLabel2.Size = new System.Drawing.Size(180, 22);
            this.fldLabel2.TabIndex = 46;
            // 
            // fldLabel1
            // 
            this.fldLabel1.BindVisible = true;
            this.fldLabel1.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTACRDGRP", "DELAYREADING");
            this.fldLabel1.Location = new System.Drawing.Point(12, 243);
            this.fldLabel1.Name = "fldLabel1";
            this.fldLabel1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldLabel1.Size = new System.Drawing.Size(151, 22);
            this.fldLabel1.TabIndex = 45;
            // 
            // lblCARDGRPSDESC
            // 
            this.lblCARDGRPSDESC.BindVisible = true;
            this.lblCARDGRPSDESC.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTACRDGRP", "CARDGRPSDESC");
            this.lblCARDGRPSDESC.Location = new System.Drawing.Point(12, 586);
            this.lblCARDGRPSDESC.Name = "lblCARDGRPSDESC";
            this.lblCARDGRPSDESC.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblCARDGRPSDESC.Size = new System.Drawing.Size(151, 22);
            this.lblCARDGRPSDESC.TabIndex = 39;
            // 
            // fldSEQNAME
            // 
            this.fldSEQNAME.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.fldSEQNAME.BindReadOnly = true;
            this.fldSEQNAME.BindVisible = true;
            this.fldSEQNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTACRDGRP", "SEQNAME");
            this.fldSEQNAME.Location = new System.Drawing.Point(192, 506);
            this.fldSEQNAME.Name = "fldSEQNAME";
            this.fldSEQNAME.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldSEQNAME.Size = new System.Drawing.Size(264, 20);
            this.fldSEQNAME.TabIndex = 36;
            // 
            // lblSEQNAME
            // 
            this.lblSEQNAME.BindVisible = true;
            this.lblSEQNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTACRDGRP", "SEQNAME");
            this.lblSEQNAME.Location = new System.Drawing.Point(12, 509);
            this.lblSEQNAME.Name = "lblSEQNAME";
            this.lblSEQNAME.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblSEQNAME.Size = new System.Drawing.Size(168, 22);
            this.lblSEQNAME.TabIndex = 35;
            // 
            // lblAUTOINCMODE
            // 
            this.lblAUTOINCMODE.BindVisible = true;
            this.lblAUTOINCMODE.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTACRDGRP", "AUTOINCMODE");
            this.lblAUTOINCMODE.Location = new System.Drawing.Point(12, 481);
            this.lblAUTOINCMODE.Name = "lblAUTOINCMODE";
            this.lblAUTOINCMODE.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblAUTOINCMODE.Size = new System.Drawing.Size(180, 22);
            this.lblAUTOINCMODE.TabIndex = 33;
            // 
            // fldATTRSVAL
            // 
            this.fldATTRSVAL.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.fldATTRSVAL.BindReadOnly = true;
            this.fldATTRSVAL.BindVisible = true;
            this.fldATTRSVAL.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTACRDGRP", "ATTRSVAL");
            this.fldATTRSVAL.Location = new System.Drawing.Point(192, 450);
            this.fldATTRSVAL.Name = "fldATTRSVAL";
            this.fldATTRSVAL.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldATTRSVAL.Size = new System.Drawing.Size(264, 20);
            this.fldATTRSVAL.TabIndex = 29;
            // 
            // lblATTRSVAL
            // 
            this.lblATTRSVAL.BindVisible = true;
            this.lblATTRSVAL.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTACRDGRP", "ATTRSVAL");
            this.lblATTRSVAL.Location = new System.Drawing.Point(12, 453);
            this.lblATTRSVAL.Name = "lblATTRSVAL";
            this.lblATTRSVAL.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblATTRSVAL.Size = new System.Drawing.Size(151, 22);
            this.lblATTRSVAL.TabIndex = 28;
            // 
            // fldDELCACHESIZE
            // 
            this.fldDELCACHESIZE.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.fldDELCACHESIZE.BindReadOnly = true;
            this.fldDELCACHESIZE.BindVisible = true;
            this.fldDELCACHESIZE.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTACRDGRP", "DELCACHESIZE");
            this.fldDELCACHESIZE.Location = new System.Drawing.Point(192, 422);
            this.fldDELCACHESIZE.Name = "fldDELCACHESIZE";
            this.fldDELCACHESIZE.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldDELCACHESIZE.Size = new System.Drawing.Size(264, 20);
            this.fldDELCACHESIZE.TabIndex = 27;
            // 
            // lblDELCACHESIZE
            // 
            this.lblDELCACHESIZE.BindVisible = true;
            this.lblDELCACHESIZE.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTACRDGRP", "DELCACHESIZE");
            this.lblDELCACHESIZE.Location = new System.Drawing.Point(12, 425);
            this.lblDELCACHESIZE.Name = "lblDELCACHESIZE";
            this.lblDELCACHESIZE.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblDELCACHESIZE.Size = new System.Drawing.Size(168, 22);
            this.lblDELCACHESIZE.TabIndex = 26;
            // 
            // fldDATACACHESIZE
            // 
            this.fldDATACACHESIZE.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.fldDATACACHESIZE.BindReadOnly = true;
            this.fldDATACACHESIZE.BindVisible = true;
            this.fldDATACACHESIZE.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTACRDGRP", "DATACACHESIZE");
            this.fldDATACACHESIZE.Location = new System.Drawing.Point(192, 394);
            this.fldDATACACHESIZE.Name = "fldDATACACHESIZE";
            this.fldDATACACHESIZE.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldDATACACHESIZE.Size = new System.Drawing.Size(264, 20);
            this.fldDATACACHESIZE.TabIndex = 25;
            // 
            // lblDATACACHESIZE
            // 
            this.lblDATACACHESIZE.BindVisible = true;
            this.lblDATACACHESIZE.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTACRDGRP", "DATACACHESIZE");
            this.lblDATACACHESIZE.Location = new System.Drawing.Point(12, 397);
            this.lblDATACACHESIZE.Name = "lblDATACACHESIZE";
            this.lblDATACACHESIZE.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblDATACACHESIZE.Size = new System.Drawing.Size(151, 22);
            this.lblDATACACHESIZE.TabIndex = 24;
            // 
            // lblSQLCACHEOPT
            // 
            this.lblSQLCACHEOPT.BindVisible = true;
            this.lblSQLCACHEOPT.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTACRDGRP", "SQLCACHEOPT");
            this.lblSQLCACHEOPT.Location = new System.Drawing.Point(12, 293);
            this.lblSQLCACHEOPT.Name = "lblSQLCACHEOPT";
            this.lblSQLCACHEOPT.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblSQLCACHEOPT.Size = new System.Drawing.Size(151, 22);
            this.lblSQLCACHEOPT.TabIndex = 22;
            // 
            // lblGRPINSTOPT
            // 
            this.lblGRPINSTOPT.BindVisible = true;
            this.lblGRPINSTOPT.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTACRDGRP", "GRPINSTOPT");
            this.lblGRPINSTOPT.Location = new System.Drawing.Point(12, 318);
            this.lblGRPINSTOPT.Name = "lblGRPINSTOPT";
            this.lblGRPINSTOPT.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblGRPINSTOPT.Size = new System.Drawing.Size(218, 22);
            this.lblGRPINSTOPT.TabIndex = 14;
            // 
            // lblGRPTYPE
            // 
            this.lblGRPTYPE.BindVisible = true;
            this.lblGRPTYPE.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTACRDGRP", "GRPTYPE");
            this.lblGRPTYPE.Location = new System.Drawing.Point(12, 218);
            this.lblGRPTYPE.Name = "lblGRPTYPE";
            this.lblGRPTYPE.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblGRPTYPE.Size = new System.Drawing.Size(151, 22);
            this.lblGRPTYPE.TabIndex = 11;
            // 
            // fldCLASSNAME
            // 
            this.fldCLASSNAME.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.fldCLASSNAME.BindReadOnly = true;
            this.fldCLASSNAME.BindVisible = true;
            this.fldCLASSNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTACRDGRP", "CLASSNAME");
            this.fldCLASSNAME.Location = new System.Drawing.Point(192, 162);
            this.fldCLASSNAME.Name = "fldCLASSNAME";
            this.fldCLASSNAME.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldCLASSNAME.Size = new System.Drawing.Size(264, 20);
            this.fldCLASSNAME.TabIndex = 10;
            // 
            // lblCLASSNAME
            // 
            this.lblCLASSNAME.BindVisible = true;
            this.lblCLASSNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTACRDGRP", "CLASSNAME");
            this.lblCLASSNAME.Location = new System.Drawing.Point(12, 166);
            this.lblCLASSNAME.Name = "lblCLASSNAME";
            this.lblCLASSNAME.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblCLASSNAME.Size = new System.Drawing.Size(151, 22);
            this.lblCLASSNAME.TabIndex = 9;
            // 
            // fldGRPNAME
            // 
            this.fldGRPNAME.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.fldGRPNAME.BindReadOnly = true;
            this.fldGRPNAME.BindVisible = true;
            this.fldGRPNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTACRDGRP", "GRPNAME");
            this.fldGRPNAME.Location = new System.Drawing.Point(192, 134);
            this.fldGRPNAME.Name = "fldGRPNAME";
            this.fldGRPNAME.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldGRPNAME.Size = new System.Drawing.Size(180, 20);
            this.fldGRPNAME.TabIndex = 6;
            // 
            // lblGRPNAME
            // 
            this.lblGRPNAME.BindVisible = true;
            this.lblGRPNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTACRDGRP", "GRPNAME");
            this.lblGRPNAME.Location = new System.Drawing.Point(12, 137);
            this.lblGRPNAME.Name = "lblGRPNAME";
            this.lblGRPNAME.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblGRPNAME.Size = new System.Drawing.Size(151, 22);
            this.lblGRPNAME.TabIndex = 5;
            // 
            // DeltaNodeControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpDeltaCrdGrp);
            this.MinimumSize = new System.Drawing.Size(500, 670);
            this.Name = "DeltaNodeControl";
            this.Size = new System.Drawing.Size(500, 670);
            this.grpDeltaCrdGrp.ResumeLayout(false);
            this.grpDeltaCrdGrp.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
