namespace sollazo.Delta.DeltaReportForms
{
    partial class DeltaProgramControl
    {
        #region Code généré par le Concepteur de composants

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

        /// <summary> 
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas 
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpDeltaProgram = new System.Windows.Forms.GroupBox();
            this.fldLabelSectionSectFullPath = new DalteRia.Toolkit.Window.FldLabel();
            this.fldLabelSysAppSystName = new DalteRia.Toolkit.Window.FldLabel();
            this.fldTextBoxSectionSectFullPath = new DalteRia.Toolkit.Window.FldTextBox();
            this.fldTextBoxSysAppSystNameCase = new DalteRia.Toolkit.Window.FldTextBox();
            this.fldLinkLabelAPPNOTES = new DalteRia.Toolkit.Window.FldLinkLabel();
            this.dalteRiaFieldAPPNOTES = new DalteRia.DalteRiaField();
            this.dalteRiaFieldAPPFUNCTION = new DalteRia.DalteRiaField();
            this.fldCheckBoxAPPLOCK = new DalteRia.Toolkit.Window.FldCheckBox();
            this.fldTextBox2 = new DalteRia.Toolkit.Window.FldTextBox();
            this.fldTextBox1 = new DalteRia.Toolkit.Window.FldTextBox();
            this.fldAPPDEFLST = new DalteRia.Toolkit.Window.FldTextBox();
            this.lblAPPDEFLST = new DalteRia.Toolkit.Window.FldLabel();
            this.fldAPPDEFIMP = new DalteRia.Toolkit.Window.FldTextBox();
            this.lblAPPDEFIMP = new DalteRia.Toolkit.Window.FldLabel();
            this.fldAPPDEFQH = new DalteRia.Toolkit.Window.FldTextBox();
            this.lblAPPDEFQH = new DalteRia.Toolkit.Window.FldLabel();
            this.fldAPPDEFQV = new DalteRia.Toolkit.Window.FldTextBox();
            this.lblAPPDEFQV = new DalteRia.Toolkit.Window.FldLabel();
            this.fldAPPMENUNAME = new DalteRia.Toolkit.Window.FldTextBox();
            this.lblAPPMENUNAME = new DalteRia.Toolkit.Window.FldLabel();
            this.lblAPPLOCK = new DalteRia.Toolkit.Window.FldLabel();
            this.lblAPPFUNCTION = new DalteRia.Toolkit.Window.FldLabel();
            this.lblAPPMODIF = new DalteRia.Toolkit.Window.FldLabel();
            this.lblAPPCREATION = new DalteRia.Toolkit.Window.FldLabel();
            this.fldAPPVERSION = new DalteRia.Toolkit.Window.FldTextBox();
            this.lblAPPVERSION = new DalteRia.Toolkit.Window.FldLabel();
            this.fldAPPAUTHOR = new DalteRia.Toolkit.Window.FldTextBox();
            this.lblAPPAUTHOR = new DalteRia.Toolkit.Window.FldLabel();
            this.fldAPPSDESC = new DalteRia.Toolkit.Window.FldTextBox();
            this.lblAPPSDESC = new DalteRia.Toolkit.Window.FldLabel();
            this.fldAPPSUBSYSTNAME = new DalteRia.Toolkit.Window.FldTextBox();
            this.lblAPPSUBSYSTNAME = new DalteRia.Toolkit.Window.FldLabel();
            this.fldAPPNAMECASE = new DalteRia.Toolkit.Window.FldTextBox();
            this.fldAPPNAME = new DalteRia.Toolkit.Window.FldTextBox();
            this.lblAPPNAME = new DalteRia.Toolkit.Window.FldLabel();
            this.grpDeltaProgram.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpDeltaProgram
            // 
            this.grpDeltaProgram.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpDeltaProgram.Controls.Add(this.fldLabelSectionSectFullPath);
            this.grpDeltaProgram.Controls.Add(this.fldLabelSysAppSystName);
            this.grpDeltaProgram.Controls.Add(this.fldTextBoxSectionSectFullPath);
            this.grpDeltaProgram.Controls.Add(this.fldTextBoxSysAppSystNameCase);
            this.grpDeltaProgram.Controls.Add(this.fldLinkLabelAPPNOTES);
            this.grpDeltaProgram.Controls.Add(this.dalteRiaFieldAPPNOTES);
            this.grpDeltaProgram.Controls.Add(this.dalteRiaFieldAPPFUNCTION);
            this.grpDeltaProgram.Controls.Add(this.fldCheckBoxAPPLOCK);
            this.grpDeltaProgram.Controls.Add(this.fldTextBox2);
            this.grpDeltaProgram.Controls.Add(this.fldTextBox1);
            this.grpDeltaProgram.Controls.Add(this.fldAPPDEFLST);
            this.grpDeltaProgram.Controls.Add(this.lblAPPDEFLST);
            this.grpDeltaProgram.Controls.Add(this.fldAPPDEFIMP);
            this.grpDeltaProgram.Controls.Add(this.lblAPPDEFIMP);
            this.grpDeltaProgram.Controls.Add(this.fldAPPDEFQH);
            this.grpDeltaProgram.Controls.Add(this.lblAPPDEFQH);
            this.grpDeltaProgram.Controls.Add(this.fldAPPDEFQV);
            this.grpDeltaProgram.Controls.Add(this.lblAPPDEFQV);
            this.grpDeltaProgram.Controls.Add(this.fldAPPMENUNAME);
            this.grpDeltaProgram.Controls.Add(this.lblAPPMENUNAME);
            this.grpDeltaProgram.Controls.Add(this.lblAPPLOCK);
            this.grpDeltaProgram.Controls.Add(this.lblAPPFUNCTION);
            this.grpDeltaProgram.Controls.Add(this.lblAPPMODIF);
            this.grpDeltaProgram.Controls.Add(this.lblAPPCREATION);
            this.grpDeltaProgram.Controls.Add(this.fldAPPVERSION);
            this.grpDeltaProgram.Controls.Add(this.lblAPPVERSION);
            this.grpDeltaProgram.Controls.Add(this.fldAPPAUTHOR);
            this.grpDeltaProgram.Controls.Add(this.lblAPPAUTHOR);
            this.grpDeltaProgram.Controls.Add(this.fldAPPSDESC);
            this.grpDeltaProgram.Controls.Add(this.lblAPPSDESC);
            this.grpDeltaProgram.Controls.Add(this.fldAPPSUBSYSTNAME);
            this.grpDeltaProgram.Controls.Add(this.lblAPPSUBSYSTNAME);
            this.grpDeltaProgram.Controls.Add(this.fldAPPNAMECASE);
            this.grpDeltaProgram.Controls.Add(this.fldAPPNAME);
            this.grpDeltaProgram.Controls.Add(this.lblAPPNAME);
            this.grpDeltaProgram.Location = new System.Drawing.Point(14, 14);
            this.grpDeltaProgram.Name = "grpDeltaProgram";
            this.grpDeltaProgram.Size = new System.Drawing.Size(469, 679);
            this.grpDeltaProgram.TabIndex = 3;
            this.grpDeltaProgram.TabStop = false;
            this.grpDeltaProgram.Text = "DeltaProgram";
            // 
            // fldLabelSectionSectFullPath
            // 
            this.fldLabelSectionSectFullPath.BindVisible = true;
            this.fldLabelSectionSectFullPath.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTASECTION", "SECTFULLPATH");
            this.fldLabelSectionSectFullPath.Location = new System.Drawing.Point(12, 54);
            this.fldLabelSectionSectFullPath.Name = "fldLabelSectionSectFullPath";
            this.fldLabelSectionSectFullPath.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldLabelSectionSectFullPath.Size = new System.Drawing.Size(67, 22);
            this.fldLabelSectionSectFullPath.TabIndex = 68;
            // 
            // fldLabelSysAppSystName
            // 
            this.fldLabelSysAppSystName.BindVisible = true;
            this.fldLabelSysAppSystName.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTASYS", "APPSYSTNAMECASE");
            this.fldLabelSysAppSystName.Location = new System.Drawing.Point(12, 25);
            this.fldLabelSysAppSystName.Name = "fldLabelSysAppSystName";
            this.fldLabelSysAppSystName.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldLabelSysAppSystName.Size = new System.Drawing.Size(67, 22);
            this.fldLabelSysAppSystName.TabIndex = 67;
            // 
            // fldTextBoxSectionSectFullPath
            // 
            this.fldTextBoxSectionSectFullPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldTextBoxSectionSectFullPath.BindReadOnly = true;
            this.fldTextBoxSectionSectFullPath.BindVisible = true;
            this.fldTextBoxSectionSectFullPath.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTASECTION", "SECTFULLPATH");
            this.fldTextBoxSectionSectFullPath.Location = new System.Drawing.Point(152, 51);
            this.fldTextBoxSectionSectFullPath.Name = "fldTextBoxSectionSectFullPath";
            this.fldTextBoxSectionSectFullPath.Size = new System.Drawing.Size(300, 20);
            this.fldTextBoxSectionSectFullPath.TabIndex = 66;
            // 
            // fldTextBoxSysAppSystNameCase
            // 
            this.fldTextBoxSysAppSystNameCase.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldTextBoxSysAppSystNameCase.BindReadOnly = true;
            this.fldTextBoxSysAppSystNameCase.BindVisible = true;
            this.fldTextBoxSysAppSystNameCase.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTASYS", "APPSYSTNAMECASE");
            this.fldTextBoxSysAppSystNameCase.Location = new System.Drawing.Point(152, 23);
            this.fldTextBoxSysAppSystNameCase.Name = "fldTextBoxSysAppSystNameCase";
            this.fldTextBoxSysAppSystNameCase.Size = new System.Drawing.Size(205, 20);
            this.fldTextBoxSysAppSystNameCase.TabIndex = 65;
            // 
            // fldLinkLabelAPPNOTES
            // 
            this.fldLinkLabelAPPNOTES.BindVisible = true;
            this.fldLinkLabelAPPNOTES.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAPROGRAM", "APPNOTES");
            this.fldLinkLabelAPPNOTES.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.fldLinkLabelAPPNOTES.Location = new System.Drawing.Point(12, 247);
            this.fldLinkLabelAPPNOTES.Name = "fldLinkLabelAPPNOTES";
            this.fldLinkLabelAPPNOTES.Size = new System.Drawing.Size(134, 23);
            this.fldLinkLabelAPPNOTES.TabIndex = 40;
            this.fldLinkLabelAPPNOTES.TabStop = true;
            this.fldLinkLabelAPPNOTES.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.fldLinkLabelAPPNOTES_LinkClicked);
            // 
            // dalteRiaFieldAPPNOTES
            // 
            this.dalteRiaFieldAPPNOTES.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dalteRiaFieldAPPNOTES.BackColor = System.Drawing.SystemColors.Window;
            this.dalteRiaFieldAPPNOTES.DropDownWidth = 300;
            this.dalteRiaFieldAPPNOTES.FieldName = "APPNOTES";
            this.dalteRiaFieldAPPNOTES.Location = new System.Drawing.Point(152, 247);
            this.dalteRiaFieldAPPNOTES.Multiline = true;
            this.dalteRiaFieldAPPNOTES.Name = "dalteRiaFieldAPPNOTES";
            this.dalteRiaFieldAPPNOTES.RowsetName = "DELTAPROGRAM";
            this.dalteRiaFieldAPPNOTES.Size = new System.Drawing.Size(300, 60);
            this.dalteRiaFieldAPPNOTES.TabIndex = 39;
            // 
            // dalteRiaFieldAPPFUNCTION
            // 
            this.dalteRiaFieldAPPFUNCTION.BackColor = System.Drawing.Color.Transparent;
            this.dalteRiaFieldAPPFUNCTION.ControlType = DalteRia.CtlType.SINGLE_LINE_EDIT;
            this.dalteRiaFieldAPPFUNCTION.DropDownWidth = 300;
            this.dalteRiaFieldAPPFUNCTION.FieldName = "APPFUNCTION";
            this.dalteRiaFieldAPPFUNCTION.Location = new System.Drawing.Point(15, 530);
            this.dalteRiaFieldAPPFUNCTION.Name = "dalteRiaFieldAPPFUNCTION";
            this.dalteRiaFieldAPPFUNCTION.RowsetName = "DELTAPROGRAM";
            this.dalteRiaFieldAPPFUNCTION.Size = new System.Drawing.Size(437, 136);
            this.dalteRiaFieldAPPFUNCTION.TabIndex = 38;
            // 
            // fldCheckBoxAPPLOCK
            // 
            this.fldCheckBoxAPPLOCK.AutoSize = true;
            this.fldCheckBoxAPPLOCK.BindEnabled = true;
            this.fldCheckBoxAPPLOCK.BindVisible = true;
            this.fldCheckBoxAPPLOCK.ChoiceIndex = 0;
            this.fldCheckBoxAPPLOCK.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAPROGRAM", "APPLOCK");
            this.fldCheckBoxAPPLOCK.Location = new System.Drawing.Point(152, 344);
            this.fldCheckBoxAPPLOCK.Name = "fldCheckBoxAPPLOCK";
            this.fldCheckBoxAPPLOCK.Size = new System.Drawing.Size(118, 17);
            this.fldCheckBoxAPPLOCK.TabIndex = 37;
            this.fldCheckBoxAPPLOCK.Text = "SID non accessible";
            this.fldCheckBoxAPPLOCK.UseVisualStyleBackColor = true;
            // 
            // fldTextBox2
            // 
            this.fldTextBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldTextBox2.BindReadOnly = true;
            this.fldTextBox2.BindVisible = true;
            this.fldTextBox2.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAPROGRAM", "APPMODIF");
            this.fldTextBox2.Location = new System.Drawing.Point(152, 219);
            this.fldTextBox2.Name = "fldTextBox2";
            this.fldTextBox2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldTextBox2.Size = new System.Drawing.Size(205, 20);
            this.fldTextBox2.TabIndex = 36;
            // 
            // fldTextBox1
            // 
            this.fldTextBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldTextBox1.BindReadOnly = true;
            this.fldTextBox1.BindVisible = true;
            this.fldTextBox1.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAPROGRAM", "APPCREATION");
            this.fldTextBox1.Location = new System.Drawing.Point(152, 191);
            this.fldTextBox1.Name = "fldTextBox1";
            this.fldTextBox1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldTextBox1.Size = new System.Drawing.Size(205, 20);
            this.fldTextBox1.TabIndex = 35;
            // 
            // fldAPPDEFLST
            // 
            this.fldAPPDEFLST.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldAPPDEFLST.BindReadOnly = true;
            this.fldAPPDEFLST.BindVisible = true;
            this.fldAPPDEFLST.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAPROGRAM", "APPDEFLST");
            this.fldAPPDEFLST.Location = new System.Drawing.Point(152, 477);
            this.fldAPPDEFLST.Name = "fldAPPDEFLST";
            this.fldAPPDEFLST.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldAPPDEFLST.Size = new System.Drawing.Size(205, 20);
            this.fldAPPDEFLST.TabIndex = 32;
            // 
            // lblAPPDEFLST
            // 
            this.lblAPPDEFLST.BindVisible = true;
            this.lblAPPDEFLST.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAPROGRAM", "APPDEFLST");
            this.lblAPPDEFLST.Location = new System.Drawing.Point(12, 480);
            this.lblAPPDEFLST.Name = "lblAPPDEFLST";
            this.lblAPPDEFLST.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblAPPDEFLST.Size = new System.Drawing.Size(144, 22);
            this.lblAPPDEFLST.TabIndex = 31;
            // 
            // fldAPPDEFIMP
            // 
            this.fldAPPDEFIMP.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldAPPDEFIMP.BindReadOnly = true;
            this.fldAPPDEFIMP.BindVisible = true;
            this.fldAPPDEFIMP.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAPROGRAM", "APPDEFIMP");
            this.fldAPPDEFIMP.Location = new System.Drawing.Point(152, 449);
            this.fldAPPDEFIMP.Name = "fldAPPDEFIMP";
            this.fldAPPDEFIMP.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldAPPDEFIMP.Size = new System.Drawing.Size(205, 20);
            this.fldAPPDEFIMP.TabIndex = 30;
            // 
            // lblAPPDEFIMP
            // 
            this.lblAPPDEFIMP.BindVisible = true;
            this.lblAPPDEFIMP.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAPROGRAM", "APPDEFIMP");
            this.lblAPPDEFIMP.Location = new System.Drawing.Point(12, 452);
            this.lblAPPDEFIMP.Name = "lblAPPDEFIMP";
            this.lblAPPDEFIMP.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblAPPDEFIMP.Size = new System.Drawing.Size(144, 22);
            this.lblAPPDEFIMP.TabIndex = 29;
            // 
            // fldAPPDEFQH
            // 
            this.fldAPPDEFQH.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldAPPDEFQH.BindReadOnly = true;
            this.fldAPPDEFQH.BindVisible = true;
            this.fldAPPDEFQH.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAPROGRAM", "APPDEFQH");
            this.fldAPPDEFQH.Location = new System.Drawing.Point(152, 421);
            this.fldAPPDEFQH.Name = "fldAPPDEFQH";
            this.fldAPPDEFQH.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldAPPDEFQH.Size = new System.Drawing.Size(205, 20);
            this.fldAPPDEFQH.TabIndex = 28;
            // 
            // lblAPPDEFQH
            // 
            this.lblAPPDEFQH.BindVisible = true;
            this.lblAPPDEFQH.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAPROGRAM", "APPDEFQH");
            this.lblAPPDEFQH.Location = new System.Drawing.Point(12, 424);
            this.lblAPPDEFQH.Name = "lblAPPDEFQH";
            this.lblAPPDEFQH.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblAPPDEFQH.Size = new System.Drawing.Size(144, 22);
            this.lblAPPDEFQH.TabIndex = 27;
            // 
            // fldAPPDEFQV
            // 
            this.fldAPPDEFQV.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldAPPDEFQV.BindReadOnly = true;
            this.fldAPPDEFQV.BindVisible = true;
            this.fldAPPDEFQV.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAPROGRAM", "APPDEFQV");
            this.fldAPPDEFQV.Location = new System.Drawing.Point(152, 393);
            this.fldAPPDEFQV.Name = "fldAPPDEFQV";
            this.fldAPPDEFQV.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldAPPDEFQV.Size = new System.Drawing.Size(205, 20);
            this.fldAPPDEFQV.TabIndex = 26;
            // 
            // lblAPPDEFQV
            // 
            this.lblAPPDEFQV.BindVisible = true;
            this.lblAPPDEFQV.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAPROGRAM", "APPDEFQV");
            this.lblAPPDEFQV.Location = new System.Drawing.Point(12, 396);
            this.lblAPPDEFQV.Name = "lblAPPDEFQV";
            this.lblAPPDEFQV.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblAPPDEFQV.Size = new System.Drawing.Size(144, 22);
            this.lblAPPDEFQV.TabIndex = 25;
            // 
            // fldAPPMENUNAME
            // 
            this.fldAPPMENUNAME.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldAPPMENUNAME.BindReadOnly = true;
            this.fldAPPMENUNAME.BindVisible = true;
            this.fldAPPMENUNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAPROGRAM", "APPMENUNAME");
            this.fldAPPMENUNAME.Location = new System.Drawing.Point(152, 365);
            this.fldAPPMENUNAME.Name = "fldAPPMENUNAME";
            this.fldAPPMENUNAME.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldAPPMENUNAME.Size = new System.Drawing.Size(205, 20);
            this.fldAPPMENUNAME.TabIndex = 24;
            // 
            // lblAPPMENUNAME
            // 
            this.lblAPPMENUNAME.BindVisible = true;
            this.lblAPPMENUNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAPROGRAM", "APPMENUNAME");
            this.lblAPPMENUNAME.Location = new System.Drawing.Point(12, 369);
            this.lblAPPMENUNAME.Name = "lblAPPMENUNAME";
            this.lblAPPMENUNAME.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblAPPMENUNAME.Size = new System.Drawing.Size(144, 22);
            this.lblAPPMENUNAME.TabIndex = 23;
            // 
            // lblAPPLOCK
            // 
            this.lblAPPLOCK.BindVisible = true;
            this.lblAPPLOCK.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAPROGRAM", "APPLOCK");
            this.lblAPPLOCK.Location = new System.Drawing.Point(12, 344);
            this.lblAPPLOCK.Name = "lblAPPLOCK";
            this.lblAPPLOCK.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblAPPLOCK.Size = new System.Drawing.Size(128, 22);
            this.lblAPPLOCK.TabIndex = 21;
            // 
            // lblAPPFUNCTION
            // 
            this.lblAPPFUNCTION.BindVisible = true;
            this.lblAPPFUNCTION.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAPROGRAM", "APPFUNCTION");
            this.lblAPPFUNCTION.Location = new System.Drawing.Point(12, 505);
            this.lblAPPFUNCTION.Name = "lblAPPFUNCTION";
            this.lblAPPFUNCTION.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblAPPFUNCTION.Size = new System.Drawing.Size(128, 22);
            this.lblAPPFUNCTION.TabIndex = 19;
            // 
            // lblAPPMODIF
            // 
            this.lblAPPMODIF.BindVisible = true;
            this.lblAPPMODIF.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAPROGRAM", "APPMODIF");
            this.lblAPPMODIF.Location = new System.Drawing.Point(12, 222);
            this.lblAPPMODIF.Name = "lblAPPMODIF";
            this.lblAPPMODIF.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblAPPMODIF.Size = new System.Drawing.Size(128, 22);
            this.lblAPPMODIF.TabIndex = 17;
            // 
            // lblAPPCREATION
            // 
            this.lblAPPCREATION.BindVisible = true;
            this.lblAPPCREATION.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAPROGRAM", "APPCREATION");
            this.lblAPPCREATION.Location = new System.Drawing.Point(12, 194);
            this.lblAPPCREATION.Name = "lblAPPCREATION";
            this.lblAPPCREATION.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblAPPCREATION.Size = new System.Drawing.Size(128, 22);
            this.lblAPPCREATION.TabIndex = 15;
            // 
            // fldAPPVERSION
            // 
            this.fldAPPVERSION.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldAPPVERSION.BindReadOnly = true;
            this.fldAPPVERSION.BindVisible = true;
            this.fldAPPVERSION.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAPROGRAM", "APPVERSION");
            this.fldAPPVERSION.Location = new System.Drawing.Point(152, 163);
            this.fldAPPVERSION.Name = "fldAPPVERSION";
            this.fldAPPVERSION.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldAPPVERSION.Size = new System.Drawing.Size(205, 20);
            this.fldAPPVERSION.TabIndex = 14;
            // 
            // lblAPPVERSION
            // 
            this.lblAPPVERSION.BindVisible = true;
            this.lblAPPVERSION.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAPROGRAM", "APPVERSION");
            this.lblAPPVERSION.Location = new System.Drawing.Point(12, 167);
            this.lblAPPVERSION.Name = "lblAPPVERSION";
            this.lblAPPVERSION.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblAPPVERSION.Size = new System.Drawing.Size(128, 22);
            this.lblAPPVERSION.TabIndex = 13;
            // 
            // fldAPPAUTHOR
            // 
            this.fldAPPAUTHOR.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldAPPAUTHOR.BindReadOnly = true;
            this.fldAPPAUTHOR.BindVisible = true;
            this.fldAPPAUTHOR.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAPROGRAM", "APPAUTHOR");
            this.fldAPPAUTHOR.Location = new System.Drawing.Point(152, 135);
            this.fldAPPAUTHOR.Name = "fldAPPAUTHOR";
            this.fldAPPAUTHOR.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldAPPAUTHOR.Size = new System.Drawing.Size(300, 20);
            this.fldAPPAUTHOR.TabIndex = 12;
            // 
            // lblAPPAUTHOR
            // 
            this.lblAPPAUTHOR.BindVisible = true;
            this.lblAPPAUTHOR.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAPROGRAM", "APPAUTHOR");
            this.lblAPPAUTHOR.Location = new System.Drawing.Point(12, 139);
            this.lblAPPAUTHOR.Name = "lblAPPAUTHOR";
            this.lblAPPAUTHOR.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblAPPAUTHOR.Size = new System.Drawing.Size(128, 22);
            this.lblAPPAUTHOR.TabIndex = 11;
            // 
            // fldAPPSDESC
            // 
            this.fldAPPSDESC.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldAPPSDESC.BindReadOnly = true;
            this.fldAPPSDESC.BindVisible = true;
            this.fldAPPSDESC.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAPROGRAM", "APPSDESC");
            this.fldAPPSDESC.Location = new System.Drawing.Point(152, 107);
            this.fldAPPSDESC.Name = "fldAPPSDESC";
            this.fldAPPSDESC.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldAPPSDESC.Size = new System.Drawing.Size(300, 20);
            this.fldAPPSDESC.TabIndex = 10;
            // 
            // lblAPPSDESC
            // 
            this.lblAPPSDESC.BindVisible = true;
            this.lblAPPSDESC.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAPROGRAM", "APPSDESC");
            this.lblAPPSDESC.Location = new System.Drawing.Point(12, 111);
            this.lblAPPSDESC.Name = "lblAPPSDESC";
            this.lblAPPSDESC.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblAPPSDESC.Size = new System.Drawing.Size(128, 22);
            this.lblAPPSDESC.TabIndex = 9;
            // 
            // fldAPPSUBSYSTNAME
            // 
            this.fldAPPSUBSYSTNAME.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldAPPSUBSYSTNAME.BindReadOnly = true;
            this.fldAPPSUBSYSTNAME.BindVisible = true;
            this.fldAPPSUBSYSTNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAPROGRAM", "APPSUBSYSTNAME");
            this.fldAPPSUBSYSTNAME.Location = new System.Drawing.Point(152, 315);
            this.fldAPPSUBSYSTNAME.Name = "fldAPPSUBSYSTNAME";
            this.fldAPPSUBSYSTNAME.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldAPPSUBSYSTNAME.Size = new System.Drawing.Size(205, 20);
            this.fldAPPSUBSYSTNAME.TabIndex = 8;
            // 
            // lblAPPSUBSYSTNAME
            // 
            this.lblAPPSUBSYSTNAME.BindVisible = true;
            this.lblAPPSUBSYSTNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAPROGRAM", "APPSUBSYSTNAME");
            this.lblAPPSUBSYSTNAME.Location = new System.Drawing.Point(12, 319);
            this.lblAPPSUBSYSTNAME.Name = "lblAPPSUBSYSTNAME";
            this.lblAPPSUBSYSTNAME.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblAPPSUBSYSTNAME.Size = new System.Drawing.Size(128, 22);
            this.lblAPPSUBSYSTNAME.TabIndex = 7;
            // 
            // fldAPPNAMECASE
            // 
            this.fldAPPNAMECASE.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldAPPNAMECASE.BindReadOnly = true;
            this.fldAPPNAMECASE.BindVisible = true;
            this.fldAPPNAMECASE.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAPROGRAM", "APPNAMECASE");
            this.fldAPPNAMECASE.Location = new System.Drawing.Point(152, 79);
            this.fldAPPNAMECASE.Name = "fldAPPNAMECASE";
            this.fldAPPNAMECASE.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldAPPNAMECASE.Size = new System.Drawing.Size(300, 20);
            this.fldAPPNAMECASE.TabIndex = 6;
            // 
            // fldAPPNAME
            // 
            this.fldAPPNAME.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldAPPNAME.BindReadOnly = true;
            this.fldAPPNAME.BindVisible = true;
            this.fldAPPNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAPROGRAM", "APPNAME");
            this.fldAPPNAME.Location = new System.Drawing.Point(152, 79);
            this.fldAPPNAME.Name = "fldAPPNAME";
            this.fldAPPNAME.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldAPPNAME.Size = new System.Drawing.Size(205, 20);
            this.fldAPPNAME.TabIndex = 4;
            // 
            // lblAPPNAME
            // 
            this.lblAPPNAME.BindVisible = true;
            this.lblAPPNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAPROGRAM", "APPNAME");
            this.lblAPPNAME.Location = new System.Drawing.Point(12, 82);
            this.lblAPPNAME.Name = "lblAPPNAME";
            this.lblAPPNAME.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblAPPNAME.Size = new System.Drawing.Size(128, 22);
            this.lblAPPNAME.TabIndex = 3;
            // 
            // DeltaProgramControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpDeltaProgram);
            this.MinimumSize = new System.Drawing.Size(500, 666);
            this.Name = "DeltaProgramControl";
            this.Size = new System.Drawing.Size(500, 711);
            this.grpDeltaProgram.ResumeLayout(false);
            this.grpDeltaProgram.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grpDeltaProgram;
        private DalteRia.Toolkit.Window.FldTextBox fldAPPDEFLST;
        private DalteRia.Toolkit.Window.FldLabel lblAPPDEFLST;
        private DalteRia.Toolkit.Window.FldTextBox fldAPPDEFIMP;
        private DalteRia.Toolkit.Window.FldLabel lblAPPDEFIMP;
        private DalteRia.Toolkit.Window.FldTextBox fldAPPDEFQH;
        private DalteRia.Toolkit.Window.FldLabel lblAPPDEFQH;
        private DalteRia.Toolkit.Window.FldTextBox fldAPPDEFQV;
        private DalteRia.Toolkit.Window.FldLabel lblAPPDEFQV;
        private DalteRia.Toolkit.Window.FldTextBox fldAPPMENUNAME;
        private DalteRia.Toolkit.Window.FldLabel lblAPPMENUNAME;
        private DalteRia.Toolkit.Window.FldLabel lblAPPLOCK;
        private DalteRia.Toolkit.Window.FldLabel lblAPPFUNCTION;
        private DalteRia.Toolkit.Window.FldLabel lblAPPMODIF;
        private DalteRia.Toolkit.Window.FldLabel lblAPPCREATION;
        private DalteRia.Toolkit.Window.FldTextBox fldAPPVERSION;
        private DalteRia.Toolkit.Window.FldLabel lblAPPVERSION;
        private DalteRia.Toolkit.Window.FldTextBox fldAPPAUTHOR;
        private DalteRia.Toolkit.Window.FldLabel lblAPPAUTHOR;
        private DalteRia.Toolkit.Window.FldTextBox fldAPPSDESC;
        private DalteRia.Toolkit.Window.FldLabel lblAPPSDESC;
        private DalteRia.Toolkit.Window.FldTextBox fldAPPSUBSYSTNAME;
        private DalteRia.Toolkit.Window.FldLabel lblAPPSUBSYSTNAME;
        private DalteRia.Toolkit.Window.FldTextBox fldAPPNAMECASE;
        private DalteRia.Toolkit.Window.FldTextBox fldAPPNAME;
        private DalteRia.Toolkit.Window.FldLabel lblAPPNAME;
        private DalteRia.Toolkit.Window.FldTextBox fldTextBox2;
        private DalteRia.Toolkit.Window.FldTextBox fldTextBox1;
        private DalteRia.Toolkit.Window.FldCheckBox fldCheckBoxAPPLOCK;
        private DalteRia.DalteRiaField dalteRiaFieldAPPFUNCTION;
        private DalteRia.Toolkit.Window.FldLinkLabel fldLinkLabelAPPNOTES;
        private DalteRia.DalteRiaField dalteRiaFieldAPPNOTES;
        private DalteRia.Toolkit.Window.FldLabel fldLabelSectionSectFullPath;
        private DalteRia.Toolkit.Window.FldLabel fldLabelSysAppSystName;
        private DalteRia.Toolkit.Window.FldTextBox fldTextBoxSectionSectFullPath;
        private DalteRia.Toolkit.Window.FldTextBox fldTextBoxSysAppSystNameCase;

    }
}
