namespace sollazo.Delta.DeltaReportForms
{
    partial class DeltaFldControl
    {
        /// <summary>
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur de composants

        /// <summary> 
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas 
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem("[DELTAFLD.ATTRSVAL]");
            this.grpDeltaFld = new System.Windows.Forms.GroupBox();
            this.fldLabelSectionSectFullPath = new DalteRia.Toolkit.Window.FldLabel();
            this.fldLabelSysAppSystName = new DalteRia.Toolkit.Window.FldLabel();
            this.fldTextBoxSectionSectFullPath = new DalteRia.Toolkit.Window.FldTextBox();
            this.fldTextBoxSysAppSystNameCase = new DalteRia.Toolkit.Window.FldTextBox();
            this.groupBoxMask = new System.Windows.Forms.GroupBox();
            this.lblINPMASK = new DalteRia.Toolkit.Window.FldLabel();
            this.fldINPMASK = new DalteRia.Toolkit.Window.FldTextBox();
            this.lblOUTMASK = new DalteRia.Toolkit.Window.FldLabel();
            this.fldOUTMASK = new DalteRia.Toolkit.Window.FldTextBox();
            this.lblCDNCMD = new DalteRia.Toolkit.Window.FldLabel();
            this.fldCDNCMD = new DalteRia.Toolkit.Window.FldTextBox();
            this.groupBoxValue = new System.Windows.Forms.GroupBox();
            this.lblANSMINVALUE = new DalteRia.Toolkit.Window.FldLabel();
            this.fldANSMINVALUE = new DalteRia.Toolkit.Window.FldTextBox();
            this.lblANSMAXVALUE = new DalteRia.Toolkit.Window.FldLabel();
            this.fldANSMAXVALUE = new DalteRia.Toolkit.Window.FldTextBox();
            this.groupBoxSize = new System.Windows.Forms.GroupBox();
            this.lblANSMAXCHR = new DalteRia.Toolkit.Window.FldLabel();
            this.lblANSMINCHR = new DalteRia.Toolkit.Window.FldLabel();
            this.fldANSMINCHR = new DalteRia.Toolkit.Window.FldTextBox();
            this.fldANSMAXCHR = new DalteRia.Toolkit.Window.FldTextBox();
            this.lblANSNUMDEC = new DalteRia.Toolkit.Window.FldLabel();
            this.fldANSNUMDEC = new DalteRia.Toolkit.Window.FldTextBox();
            this.fldLinkLabelQUNOTES = new DalteRia.Toolkit.Window.FldLinkLabel();
            this.dalteRiaFieldQUNOTES = new DalteRia.DalteRiaField();
            this.dalteRiaFieldCTLTYPE = new DalteRia.DalteRiaField();
            this.dalteRiaFieldQUTYPE = new DalteRia.DalteRiaField();
            this.fldAttrsListView1 = new sollazo.Delta.DeltaReportForms.FldAttrsListView();
            this.lblATTRSVAL = new DalteRia.Toolkit.Window.FldLabel();
            this.fldLISTSQLNAME = new DalteRia.Toolkit.Window.FldTextBox();
            this.lblLISTSQLNAME = new DalteRia.Toolkit.Window.FldLabel();
            this.fldQUSDESC = new DalteRia.Toolkit.Window.FldTextBox();
            this.lblQUSDESC = new DalteRia.Toolkit.Window.FldLabel();
            this.lblCTLTYPE = new DalteRia.Toolkit.Window.FldLabel();
            this.lblQUTYPE = new DalteRia.Toolkit.Window.FldLabel();
            this.fldPROPNAME = new DalteRia.Toolkit.Window.FldTextBox();
            this.lblPROPNAME = new DalteRia.Toolkit.Window.FldLabel();
            this.fldQUNAMECASE = new DalteRia.Toolkit.Window.FldTextBox();
            this.fldCOLNAME = new DalteRia.Toolkit.Window.FldTextBox();
            this.lblCOLNAME = new DalteRia.Toolkit.Window.FldLabel();
            this.fldQUNAME = new DalteRia.Toolkit.Window.FldTextBox();
            this.lblQUNAME = new DalteRia.Toolkit.Window.FldLabel();
            this.grpDeltaFld.SuspendLayout();
            this.groupBoxMask.SuspendLayout();
            this.groupBoxValue.SuspendLayout();
            this.groupBoxSize.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpDeltaFld
            // 
            this.grpDeltaFld.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpDeltaFld.Controls.Add(this.fldLabelSectionSectFullPath);
            this.grpDeltaFld.Controls.Add(this.fldLabelSysAppSystName);
            this.grpDeltaFld.Controls.Add(this.fldTextBoxSectionSectFullPath);
            this.grpDeltaFld.Controls.Add(this.fldTextBoxSysAppSystNameCase);
            this.grpDeltaFld.Controls.Add(this.groupBoxMask);
            this.grpDeltaFld.Controls.Add(this.groupBoxValue);
            this.grpDeltaFld.Controls.Add(this.groupBoxSize);
            this.grpDeltaFld.Controls.Add(this.fldLinkLabelQUNOTES);
            this.grpDeltaFld.Controls.Add(this.dalteRiaFieldQUNOTES);
            this.grpDeltaFld.Controls.Add(this.dalteRiaFieldCTLTYPE);
            this.grpDeltaFld.Controls.Add(this.dalteRiaFieldQUTYPE);
            this.grpDeltaFld.Controls.Add(this.fldAttrsListView1);
            this.grpDeltaFld.Controls.Add(this.lblATTRSVAL);
            this.grpDeltaFld.Controls.Add(this.fldLISTSQLNAME);
            this.grpDeltaFld.Controls.Add(this.lblLISTSQLNAME);
            this.grpDeltaFld.Controls.Add(this.fldQUSDESC);
            this.grpDeltaFld.Controls.Add(this.lblQUSDESC);
            this.grpDeltaFld.Controls.Add(this.lblCTLTYPE);
            this.grpDeltaFld.Controls.Add(this.lblQUTYPE);
            this.grpDeltaFld.Controls.Add(this.fldPROPNAME);
            this.grpDeltaFld.Controls.Add(this.lblPROPNAME);
            this.grpDeltaFld.Controls.Add(this.fldQUNAMECASE);
            this.grpDeltaFld.Controls.Add(this.fldCOLNAME);
            this.grpDeltaFld.Controls.Add(this.lblCOLNAME);
            this.grpDeltaFld.Controls.Add(this.fldQUNAME);
            this.grpDeltaFld.Controls.Add(this.lblQUNAME);
            this.grpDeltaFld.Location = new System.Drawing.Point(18, 17);
            this.grpDeltaFld.Name = "grpDeltaFld";
            this.grpDeltaFld.Size = new System.Drawing.Size(466, 637);
            this.grpDeltaFld.TabIndex = 3;
            this.grpDeltaFld.TabStop = false;
            this.grpDeltaFld.Text = "DeltaFld";
            // 
            // fldLabelSectionSectFullPath
            // 
            this.fldLabelSectionSectFullPath.BindVisible = true;
            this.fldLabelSectionSectFullPath.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTASECTION", "SECTFULLPATH");
            this.fldLabelSectionSectFullPath.Location = new System.Drawing.Point(12, 53);
            this.fldLabelSectionSectFullPath.Name = "fldLabelSectionSectFullPath";
            this.fldLabelSectionSectFullPath.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldLabelSectionSectFullPath.Size = new System.Drawing.Size(67, 22);
            this.fldLabelSectionSectFullPath.TabIndex = 57;
            // 
            // fldLabelSysAppSystName
            // 
            this.fldLabelSysAppSystName.BindVisible = true;
            this.fldLabelSysAppSystName.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTASYS", "APPSYSTNAME");
            this.fldLabelSysAppSystName.Location = new System.Drawing.Point(12, 25);
            this.fldLabelSysAppSystName.Name = "fldLabelSysAppSystName";
            this.fldLabelSysAppSystName.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldLabelSysAppSystName.Size = new System.Drawing.Size(67, 22);
            this.fldLabelSysAppSystName.TabIndex = 56;
            // 
            // fldTextBoxSectionSectFullPath
            // 
            this.fldTextBoxSectionSectFullPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldTextBoxSectionSectFullPath.BindReadOnly = true;
            this.fldTextBoxSectionSectFullPath.BindVisible = true;
            this.fldTextBoxSectionSectFullPath.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTASECTION", "SECTFULLPATH");
            this.fldTextBoxSectionSectFullPath.Location = new System.Drawing.Point(191, 50);
            this.fldTextBoxSectionSectFullPath.Name = "fldTextBoxSectionSectFullPath";
            this.fldTextBoxSectionSectFullPath.Size = new System.Drawing.Size(160, 20);
            this.fldTextBoxSectionSectFullPath.TabIndex = 55;
            // 
            // fldTextBoxSysAppSystNameCase
            // 
            this.fldTextBoxSysAppSystNameCase.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldTextBoxSysAppSystNameCase.BindReadOnly = true;
            this.fldTextBoxSysAppSystNameCase.BindVisible = true;
            this.fldTextBoxSysAppSystNameCase.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTASYS", "APPSYSTNAMECASE");
            this.fldTextBoxSysAppSystNameCase.Location = new System.Drawing.Point(191, 22);
            this.fldTextBoxSysAppSystNameCase.Name = "fldTextBoxSysAppSystNameCase";
            this.fldTextBoxSysAppSystNameCase.Size = new System.Drawing.Size(160, 20);
            this.fldTextBoxSysAppSystNameCase.TabIndex = 54;
            // 
            // groupBoxMask
            // 
            this.groupBoxMask.Controls.Add(this.lblINPMASK);
            this.groupBoxMask.Controls.Add(this.fldINPMASK);
            this.groupBoxMask.Controls.Add(this.lblOUTMASK);
            this.groupBoxMask.Controls.Add(this.fldOUTMASK);
            this.groupBoxMask.Controls.Add(this.lblCDNCMD);
            this.groupBoxMask.Controls.Add(this.fldCDNCMD);
            this.groupBoxMask.Location = new System.Drawing.Point(14, 385);
            this.groupBoxMask.Name = "groupBoxMask";
            this.groupBoxMask.Size = new System.Drawing.Size(435, 102);
            this.groupBoxMask.TabIndex = 53;
            this.groupBoxMask.TabStop = false;
            this.groupBoxMask.Text = "Masque";
            // 
            // lblINPMASK
            // 
            this.lblINPMASK.BindVisible = true;
            this.lblINPMASK.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAFLD", "INPMASK");
            this.lblINPMASK.Location = new System.Drawing.Point(6, 20);
            this.lblINPMASK.Name = "lblINPMASK";
            this.lblINPMASK.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblINPMASK.Size = new System.Drawing.Size(168, 22);
            this.lblINPMASK.TabIndex = 29;
            // 
            // fldINPMASK
            // 
            this.fldINPMASK.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldINPMASK.BindReadOnly = true;
            this.fldINPMASK.BindVisible = true;
            this.fldINPMASK.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAFLD", "INPMASK");
            this.fldINPMASK.Location = new System.Drawing.Point(186, 16);
            this.fldINPMASK.Name = "fldINPMASK";
            this.fldINPMASK.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldINPMASK.Size = new System.Drawing.Size(234, 20);
            this.fldINPMASK.TabIndex = 30;
            // 
            // lblOUTMASK
            // 
            this.lblOUTMASK.BindVisible = true;
            this.lblOUTMASK.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAFLD", "OUTMASK");
            this.lblOUTMASK.Location = new System.Drawing.Point(6, 48);
            this.lblOUTMASK.Name = "lblOUTMASK";
            this.lblOUTMASK.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblOUTMASK.Size = new System.Drawing.Size(168, 22);
            this.lblOUTMASK.TabIndex = 31;
            // 
            // fldOUTMASK
            // 
            this.fldOUTMASK.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldOUTMASK.BindReadOnly = true;
            this.fldOUTMASK.BindVisible = true;
            this.fldOUTMASK.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAFLD", "OUTMASK");
            this.fldOUTMASK.Location = new System.Drawing.Point(186, 44);
            this.fldOUTMASK.Name = "fldOUTMASK";
            this.fldOUTMASK.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldOUTMASK.Size = new System.Drawing.Size(234, 20);
            this.fldOUTMASK.TabIndex = 32;
            // 
            // lblCDNCMD
            // 
            this.lblCDNCMD.BindVisible = true;
            this.lblCDNCMD.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAFLD", "CDNCMD");
            this.lblCDNCMD.Location = new System.Drawing.Point(6, 76);
            this.lblCDNCMD.Name = "lblCDNCMD";
            this.lblCDNCMD.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblCDNCMD.Size = new System.Drawing.Size(168, 22);
            this.lblCDNCMD.TabIndex = 33;
            // 
            // fldCDNCMD
            // 
            this.fldCDNCMD.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldCDNCMD.BindReadOnly = true;
            this.fldCDNCMD.BindVisible = true;
            this.fldCDNCMD.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAFLD", "CDNCMD");
            this.fldCDNCMD.Location = new System.Drawing.Point(186, 72);
            this.fldCDNCMD.Name = "fldCDNCMD";
            this.fldCDNCMD.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldCDNCMD.Size = new System.Drawing.Size(234, 20);
            this.fldCDNCMD.TabIndex = 34;
            // 
            // groupBoxValue
            // 
            this.groupBoxValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxValue.Controls.Add(this.lblANSMINVALUE);
            this.groupBoxValue.Controls.Add(this.fldANSMINVALUE);
            this.groupBoxValue.Controls.Add(this.lblANSMAXVALUE);
            this.groupBoxValue.Controls.Add(this.fldANSMAXVALUE);
            this.groupBoxValue.Location = new System.Drawing.Point(201, 277);
            this.groupBoxValue.Name = "groupBoxValue";
            this.groupBoxValue.Size = new System.Drawing.Size(248, 106);
            this.groupBoxValue.TabIndex = 52;
            this.groupBoxValue.TabStop = false;
            this.groupBoxValue.Text = "Valeur";
            // 
            // lblANSMINVALUE
            // 
            this.lblANSMINVALUE.BindVisible = true;
            this.lblANSMINVALUE.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAFLD", "ANSMINVALUE");
            this.lblANSMINVALUE.Location = new System.Drawing.Point(6, 19);
            this.lblANSMINVALUE.Name = "lblANSMINVALUE";
            this.lblANSMINVALUE.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblANSMINVALUE.Size = new System.Drawing.Size(87, 22);
            this.lblANSMINVALUE.TabIndex = 21;
            // 
            // fldANSMINVALUE
            // 
            this.fldANSMINVALUE.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldANSMINVALUE.BindReadOnly = true;
            this.fldANSMINVALUE.BindVisible = true;
            this.fldANSMINVALUE.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAFLD", "ANSMINVALUE");
            this.fldANSMINVALUE.Location = new System.Drawing.Point(105, 16);
            this.fldANSMINVALUE.Name = "fldANSMINVALUE";
            this.fldANSMINVALUE.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldANSMINVALUE.Size = new System.Drawing.Size(128, 20);
            this.fldANSMINVALUE.TabIndex = 22;
            // 
            // lblANSMAXVALUE
            // 
            this.lblANSMAXVALUE.BindVisible = true;
            this.lblANSMAXVALUE.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAFLD", "ANSMAXVALUE");
            this.lblANSMAXVALUE.Location = new System.Drawing.Point(6, 48);
            this.lblANSMAXVALUE.Name = "lblANSMAXVALUE";
            this.lblANSMAXVALUE.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblANSMAXVALUE.Size = new System.Drawing.Size(93, 22);
            this.lblANSMAXVALUE.TabIndex = 23;
            // 
            // fldANSMAXVALUE
            // 
            this.fldANSMAXVALUE.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldANSMAXVALUE.BindReadOnly = true;
            this.fldANSMAXVALUE.BindVisible = true;
            this.fldANSMAXVALUE.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAFLD", "ANSMAXVALUE");
            this.fldANSMAXVALUE.Location = new System.Drawing.Point(105, 45);
            this.fldANSMAXVALUE.Name = "fldANSMAXVALUE";
            this.fldANSMAXVALUE.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldANSMAXVALUE.Size = new System.Drawing.Size(128, 20);
            this.fldANSMAXVALUE.TabIndex = 24;
            // 
            // groupBoxSize
            // 
            this.groupBoxSize.Controls.Add(this.lblANSMAXCHR);
            this.groupBoxSize.Controls.Add(this.lblANSMINCHR);
            this.groupBoxSize.Controls.Add(this.fldANSMINCHR);
            this.groupBoxSize.Controls.Add(this.fldANSMAXCHR);
            this.groupBoxSize.Controls.Add(this.lblANSNUMDEC);
            this.groupBoxSize.Controls.Add(this.fldANSNUMDEC);
            this.groupBoxSize.Location = new System.Drawing.Point(14, 277);
            this.groupBoxSize.Name = "groupBoxSize";
            this.groupBoxSize.Size = new System.Drawing.Size(181, 106);
            this.groupBoxSize.TabIndex = 51;
            this.groupBoxSize.TabStop = false;
            this.groupBoxSize.Text = "Taille";
            // 
            // lblANSMAXCHR
            // 
            this.lblANSMAXCHR.BindVisible = true;
            this.lblANSMAXCHR.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAFLD", "ANSMAXCHR");
            this.lblANSMAXCHR.Location = new System.Drawing.Point(6, 48);
            this.lblANSMAXCHR.Name = "lblANSMAXCHR";
            this.lblANSMAXCHR.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblANSMAXCHR.Size = new System.Drawing.Size(86, 22);
            this.lblANSMAXCHR.TabIndex = 19;
            // 
            // lblANSMINCHR
            // 
            this.lblANSMINCHR.BindVisible = true;
            this.lblANSMINCHR.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAFLD", "ANSMINCHR");
            this.lblANSMINCHR.Location = new System.Drawing.Point(6, 19);
            this.lblANSMINCHR.Name = "lblANSMINCHR";
            this.lblANSMINCHR.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblANSMINCHR.Size = new System.Drawing.Size(86, 22);
            this.lblANSMINCHR.TabIndex = 17;
            // 
            // fldANSMINCHR
            // 
            this.fldANSMINCHR.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldANSMINCHR.BindReadOnly = true;
            this.fldANSMINCHR.BindVisible = true;
            this.fldANSMINCHR.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAFLD", "ANSMINCHR");
            this.fldANSMINCHR.Location = new System.Drawing.Point(98, 16);
            this.fldANSMINCHR.Name = "fldANSMINCHR";
            this.fldANSMINCHR.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldANSMINCHR.Size = new System.Drawing.Size(66, 20);
            this.fldANSMINCHR.TabIndex = 18;
            // 
            // fldANSMAXCHR
            // 
            this.fldANSMAXCHR.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldANSMAXCHR.BindReadOnly = true;
            this.fldANSMAXCHR.BindVisible = true;
            this.fldANSMAXCHR.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAFLD", "ANSMAXCHR");
            this.fldANSMAXCHR.Location = new System.Drawing.Point(98, 45);
            this.fldANSMAXCHR.Name = "fldANSMAXCHR";
            this.fldANSMAXCHR.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldANSMAXCHR.Size = new System.Drawing.Size(66, 20);
            this.fldANSMAXCHR.TabIndex = 20;
            // 
            // lblANSNUMDEC
            // 
            this.lblANSNUMDEC.BindVisible = true;
            this.lblANSNUMDEC.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAFLD", "ANSNUMDEC");
            this.lblANSNUMDEC.Location = new System.Drawing.Point(6, 77);
            this.lblANSNUMDEC.Name = "lblANSNUMDEC";
            this.lblANSNUMDEC.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblANSNUMDEC.Size = new System.Drawing.Size(86, 22);
            this.lblANSNUMDEC.TabIndex = 25;
            // 
            // fldANSNUMDEC
            // 
            this.fldANSNUMDEC.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldANSNUMDEC.BindReadOnly = true;
            this.fldANSNUMDEC.BindVisible = true;
            this.fldANSNUMDEC.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAFLD", "ANSNUMDEC");
            this.fldANSNUMDEC.Location = new System.Drawing.Point(98, 74);
            this.fldANSNUMDEC.Name = "fldANSNUMDEC";
            this.fldANSNUMDEC.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldANSNUMDEC.Size = new System.Drawing.Size(66, 20);
            this.fldANSNUMDEC.TabIndex = 26;
            // 
            // fldLinkLabelQUNOTES
            // 
            this.fldLinkLabelQUNOTES.BindVisible = true;
            this.fldLinkLabelQUNOTES.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAFLD", "QUNOTES");
            this.fldLinkLabelQUNOTES.Location = new System.Drawing.Point(12, 568);
            this.fldLinkLabelQUNOTES.Name = "fldLinkLabelQUNOTES";
            this.fldLinkLabelQUNOTES.Size = new System.Drawing.Size(100, 23);
            this.fldLinkLabelQUNOTES.TabIndex = 50;
            this.fldLinkLabelQUNOTES.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.fldLinkLabelQUNOTES_LinkClicked);
            // 
            // dalteRiaFieldQUNOTES
            // 
            this.dalteRiaFieldQUNOTES.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.dalteRiaFieldQUNOTES.BackColor = System.Drawing.SystemColors.Window;
            this.dalteRiaFieldQUNOTES.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dalteRiaFieldQUNOTES.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.dalteRiaFieldQUNOTES.ControlType = DalteRia.CtlType.SINGLE_LINE_EDIT;
            this.dalteRiaFieldQUNOTES.DropDownWidth = 258;
            this.dalteRiaFieldQUNOTES.FieldName = "QUNOTES";
            this.dalteRiaFieldQUNOTES.RowsetName = "DELTAFLD";
            this.dalteRiaFieldQUNOTES.Location = new System.Drawing.Point(192, 568);
            this.dalteRiaFieldQUNOTES.Multiline = true;
            this.dalteRiaFieldQUNOTES.Name = "dalteRiaFieldQUNOTES";
            this.dalteRiaFieldQUNOTES.Placement = DalteRia.Placement.Default;
            this.dalteRiaFieldQUNOTES.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dalteRiaFieldQUNOTES.Size = new System.Drawing.Size(258, 51);
            this.dalteRiaFieldQUNOTES.TabIndex = 49;
            this.dalteRiaFieldQUNOTES.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // dalteRiaFieldCTLTYPE
            // 
            this.dalteRiaFieldCTLTYPE.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dalteRiaFieldCTLTYPE.BackColor = System.Drawing.SystemColors.Window;
            this.dalteRiaFieldCTLTYPE.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dalteRiaFieldCTLTYPE.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dalteRiaFieldCTLTYPE.ControlType = DalteRia.CtlType.ChoiceScrollList;
            this.dalteRiaFieldCTLTYPE.DropDownWidth = 162;
            this.dalteRiaFieldCTLTYPE.FieldName = "CTLTYPE";
            this.dalteRiaFieldCTLTYPE.RowsetName = "DELTAFLD";
            this.dalteRiaFieldCTLTYPE.Location = new System.Drawing.Point(191, 163);
            this.dalteRiaFieldCTLTYPE.Name = "dalteRiaFieldCTLTYPE";
            this.dalteRiaFieldCTLTYPE.Placement = DalteRia.Placement.Default;
            this.dalteRiaFieldCTLTYPE.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dalteRiaFieldCTLTYPE.Size = new System.Drawing.Size(160, 23);
            this.dalteRiaFieldCTLTYPE.TabIndex = 48;
            this.dalteRiaFieldCTLTYPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // dalteRiaFieldQUTYPE
            // 
            this.dalteRiaFieldQUTYPE.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dalteRiaFieldQUTYPE.BackColor = System.Drawing.SystemColors.Window;
            this.dalteRiaFieldQUTYPE.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dalteRiaFieldQUTYPE.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dalteRiaFieldQUTYPE.ControlType = DalteRia.CtlType.SINGLE_LINE_EDIT;
            this.dalteRiaFieldQUTYPE.DropDownWidth = 162;
            this.dalteRiaFieldQUTYPE.FieldName = "QUTYPE";
            this.dalteRiaFieldQUTYPE.RowsetName = "DELTAFLD";
            this.dalteRiaFieldQUTYPE.Location = new System.Drawing.Point(191, 134);
            this.dalteRiaFieldQUTYPE.Name = "dalteRiaFieldQUTYPE";
            this.dalteRiaFieldQUTYPE.Placement = DalteRia.Placement.Default;
            this.dalteRiaFieldQUTYPE.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dalteRiaFieldQUTYPE.Size = new System.Drawing.Size(160, 23);
            this.dalteRiaFieldQUTYPE.TabIndex = 47;
            this.dalteRiaFieldQUTYPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // fldAttrsListView1
            // 
            this.fldAttrsListView1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldAttrsListView1.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAFLD", "ATTRSVAL");
            this.fldAttrsListView1.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1});
            this.fldAttrsListView1.Location = new System.Drawing.Point(191, 495);
            this.fldAttrsListView1.Name = "fldAttrsListView1";
            this.fldAttrsListView1.Size = new System.Drawing.Size(258, 65);
            this.fldAttrsListView1.TabIndex = 46;
            this.fldAttrsListView1.UseCompatibleStateImageBehavior = false;
            this.fldAttrsListView1.View = System.Windows.Forms.View.Details;
            // 
            // lblATTRSVAL
            // 
            this.lblATTRSVAL.BindVisible = true;
            this.lblATTRSVAL.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAFLD", "ATTRSVAL");
            this.lblATTRSVAL.Location = new System.Drawing.Point(11, 495);
            this.lblATTRSVAL.Name = "lblATTRSVAL";
            this.lblATTRSVAL.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblATTRSVAL.Size = new System.Drawing.Size(168, 22);
            this.lblATTRSVAL.TabIndex = 41;
            // 
            // fldLISTSQLNAME
            // 
            this.fldLISTSQLNAME.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldLISTSQLNAME.BindReadOnly = true;
            this.fldLISTSQLNAME.BindVisible = true;
            this.fldLISTSQLNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAFLD", "LISTSQLNAME");
            this.fldLISTSQLNAME.Location = new System.Drawing.Point(191, 248);
            this.fldLISTSQLNAME.Name = "fldLISTSQLNAME";
            this.fldLISTSQLNAME.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldLISTSQLNAME.Size = new System.Drawing.Size(258, 20);
            this.fldLISTSQLNAME.TabIndex = 40;
            // 
            // lblLISTSQLNAME
            // 
            this.lblLISTSQLNAME.BindVisible = true;
            this.lblLISTSQLNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAFLD", "LISTSQLNAME");
            this.lblLISTSQLNAME.Location = new System.Drawing.Point(11, 252);
            this.lblLISTSQLNAME.Name = "lblLISTSQLNAME";
            this.lblLISTSQLNAME.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblLISTSQLNAME.Size = new System.Drawing.Size(168, 22);
            this.lblLISTSQLNAME.TabIndex = 39;
            // 
            // fldQUSDESC
            // 
            this.fldQUSDESC.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldQUSDESC.BindReadOnly = true;
            this.fldQUSDESC.BindVisible = true;
            this.fldQUSDESC.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAFLD", "QUSDESC");
            this.fldQUSDESC.Location = new System.Drawing.Point(191, 192);
            this.fldQUSDESC.Name = "fldQUSDESC";
            this.fldQUSDESC.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldQUSDESC.Size = new System.Drawing.Size(258, 20);
            this.fldQUSDESC.TabIndex = 38;
            // 
            // lblQUSDESC
            // 
            this.lblQUSDESC.BindVisible = true;
            this.lblQUSDESC.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAFLD", "QUSDESC");
            this.lblQUSDESC.Location = new System.Drawing.Point(11, 196);
            this.lblQUSDESC.Name = "lblQUSDESC";
            this.lblQUSDESC.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblQUSDESC.Size = new System.Drawing.Size(168, 22);
            this.lblQUSDESC.TabIndex = 37;
            // 
            // lblCTLTYPE
            // 
            this.lblCTLTYPE.BindVisible = true;
            this.lblCTLTYPE.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAFLD", "CTLTYPE");
            this.lblCTLTYPE.Location = new System.Drawing.Point(11, 167);
            this.lblCTLTYPE.Name = "lblCTLTYPE";
            this.lblCTLTYPE.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblCTLTYPE.Size = new System.Drawing.Size(168, 22);
            this.lblCTLTYPE.TabIndex = 35;
            // 
            // lblQUTYPE
            // 
            this.lblQUTYPE.BindVisible = true;
            this.lblQUTYPE.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAFLD", "QUTYPE");
            this.lblQUTYPE.Location = new System.Drawing.Point(11, 138);
            this.lblQUTYPE.Name = "lblQUTYPE";
            this.lblQUTYPE.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblQUTYPE.Size = new System.Drawing.Size(168, 22);
            this.lblQUTYPE.TabIndex = 11;
            // 
            // fldPROPNAME
            // 
            this.fldPROPNAME.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldPROPNAME.BindReadOnly = true;
            this.fldPROPNAME.BindVisible = true;
            this.fldPROPNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAFLD", "PROPNAME");
            this.fldPROPNAME.Location = new System.Drawing.Point(191, 220);
            this.fldPROPNAME.Name = "fldPROPNAME";
            this.fldPROPNAME.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldPROPNAME.Size = new System.Drawing.Size(258, 20);
            this.fldPROPNAME.TabIndex = 10;
            // 
            // lblPROPNAME
            // 
            this.lblPROPNAME.BindVisible = true;
            this.lblPROPNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAFLD", "PROPNAME");
            this.lblPROPNAME.Location = new System.Drawing.Point(11, 224);
            this.lblPROPNAME.Name = "lblPROPNAME";
            this.lblPROPNAME.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblPROPNAME.Size = new System.Drawing.Size(168, 22);
            this.lblPROPNAME.TabIndex = 9;
            // 
            // fldQUNAMECASE
            // 
            this.fldQUNAMECASE.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldQUNAMECASE.BindReadOnly = true;
            this.fldQUNAMECASE.BindVisible = true;
            this.fldQUNAMECASE.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAFLD", "QUNAMECASE");
            this.fldQUNAMECASE.Location = new System.Drawing.Point(191, 78);
            this.fldQUNAMECASE.Name = "fldQUNAMECASE";
            this.fldQUNAMECASE.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldQUNAMECASE.Size = new System.Drawing.Size(160, 20);
            this.fldQUNAMECASE.TabIndex = 8;
            // 
            // fldCOLNAME
            // 
            this.fldCOLNAME.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldCOLNAME.BindReadOnly = true;
            this.fldCOLNAME.BindVisible = true;
            this.fldCOLNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAFLD", "COLNAME");
            this.fldCOLNAME.Location = new System.Drawing.Point(191, 106);
            this.fldCOLNAME.Name = "fldCOLNAME";
            this.fldCOLNAME.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldCOLNAME.Size = new System.Drawing.Size(160, 20);
            this.fldCOLNAME.TabIndex = 6;
            // 
            // lblCOLNAME
            // 
            this.lblCOLNAME.BindVisible = true;
            this.lblCOLNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAFLD", "COLNAME");
            this.lblCOLNAME.Location = new System.Drawing.Point(11, 110);
            this.lblCOLNAME.Name = "lblCOLNAME";
            this.lblCOLNAME.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblCOLNAME.Size = new System.Drawing.Size(168, 22);
            this.lblCOLNAME.TabIndex = 5;
            // 
            // fldQUNAME
            // 
            this.fldQUNAME.BindReadOnly = true;
            this.fldQUNAME.BindVisible = true;
            this.fldQUNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAFLD", "QUNAME");
            this.fldQUNAME.Location = new System.Drawing.Point(191, 78);
            this.fldQUNAME.Name = "fldQUNAME";
            this.fldQUNAME.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldQUNAME.Size = new System.Drawing.Size(155, 20);
            this.fldQUNAME.TabIndex = 4;
            // 
            // lblQUNAME
            // 
            this.lblQUNAME.BindVisible = true;
            this.lblQUNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAFLD", "QUNAME");
            this.lblQUNAME.Location = new System.Drawing.Point(11, 82);
            this.lblQUNAME.Name = "lblQUNAME";
            this.lblQUNAME.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblQUNAME.Size = new System.Drawing.Size(168, 22);
            this.lblQUNAME.TabIndex = 3;
            // 
            // DeltaFldControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpDeltaFld);
            this.MinimumSize = new System.Drawing.Size(500, 670);
            this.Name = "DeltaFldControl";
            this.Size = new System.Drawing.Size(500, 670);
            this.grpDeltaFld.ResumeLayout(false);
            this.grpDeltaFld.PerformLayout();
            this.groupBoxMask.ResumeLayout(false);
            this.groupBoxMask.PerformLayout();
            this.groupBoxValue.ResumeLayout(false);
            this.groupBoxValue.PerformLayout();
            this.groupBoxSize.ResumeLayout(false);
            this.groupBoxSize.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grpDeltaFld;
        private DalteRia.Toolkit.Window.FldLabel lblATTRSVAL;
        private DalteRia.Toolkit.Window.FldTextBox fldLISTSQLNAME;
        private DalteRia.Toolkit.Window.FldLabel lblLISTSQLNAME;
        private DalteRia.Toolkit.Window.FldTextBox fldQUSDESC;
        private DalteRia.Toolkit.Window.FldLabel lblQUSDESC;
        private DalteRia.Toolkit.Window.FldLabel lblCTLTYPE;
        private DalteRia.Toolkit.Window.FldTextBox fldCDNCMD;
        private DalteRia.Toolkit.Window.FldLabel lblCDNCMD;
        private DalteRia.Toolkit.Window.FldTextBox fldOUTMASK;
        private DalteRia.Toolkit.Window.FldLabel lblOUTMASK;
        private DalteRia.Toolkit.Window.FldTextBox fldINPMASK;
        private DalteRia.Toolkit.Window.FldLabel lblINPMASK;
        private DalteRia.Toolkit.Window.FldTextBox fldANSNUMDEC;
        private DalteRia.Toolkit.Window.FldLabel lblANSNUMDEC;
        private DalteRia.Toolkit.Window.FldTextBox fldANSMAXVALUE;
        private DalteRia.Toolkit.Window.FldLabel lblANSMAXVALUE;
        private DalteRia.Toolkit.Window.FldTextBox fldANSMINVALUE;
        private DalteRia.Toolkit.Window.FldLabel lblANSMINVALUE;
        private DalteRia.Toolkit.Window.FldTextBox fldANSMAXCHR;
        private DalteRia.Toolkit.Window.FldLabel lblANSMAXCHR;
        private DalteRia.Toolkit.Window.FldTextBox fldANSMINCHR;
        private DalteRia.Toolkit.Window.FldLabel lblANSMINCHR;
        private DalteRia.Toolkit.Window.FldLabel lblQUTYPE;
        private DalteRia.Toolkit.Window.FldTextBox fldPROPNAME;
        private DalteRia.Toolkit.Window.FldLabel lblPROPNAME;
        private DalteRia.Toolkit.Window.FldTextBox fldQUNAMECASE;
        private DalteRia.Toolkit.Window.FldTextBox fldCOLNAME;
        private DalteRia.Toolkit.Window.FldTextBox fldQUNAME;
        private DalteRia.Toolkit.Window.FldLabel lblQUNAME;
        private DalteRia.Toolkit.Window.FldLabel lblCOLNAME;
        private FldAttrsListView fldAttrsListView1;
        private DalteRia.DalteRiaField dalteRiaFieldQUTYPE;
        private DalteRia.DalteRiaField dalteRiaFieldCTLTYPE;
        private DalteRia.Toolkit.Window.FldLinkLabel fldLinkLabelQUNOTES;
        private DalteRia.DalteRiaField dalteRiaFieldQUNOTES;
        private System.Windows.Forms.GroupBox groupBoxSize;
        private System.Windows.Forms.GroupBox groupBoxValue;
        private System.Windows.Forms.GroupBox groupBoxMask;
        private DalteRia.Toolkit.Window.FldLabel fldLabelSectionSectFullPath;
        private DalteRia.Toolkit.Window.FldLabel fldLabelSysAppSystName;
        private DalteRia.Toolkit.Window.FldTextBox fldTextBoxSectionSectFullPath;
        private DalteRia.Toolkit.Window.FldTextBox fldTextBoxSysAppSystNameCase;
    }
}
