namespace sollazo.Delta.DeltaReportForms
{
    partial class DeltaFldTxtControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.GroupBox grpDeltaFldTxt;
        private DalteRia.Toolkit.Window.FldTextBox fldCOLDESC2;
        private DalteRia.Toolkit.Window.FldLabel lblCOLDESC2;
        private DalteRia.Toolkit.Window.FldTextBox fldCOLDESC1;
        private DalteRia.Toolkit.Window.FldLabel lblCOLDESC1;
        private DalteRia.Toolkit.Window.FldTextBox fldANSCHOICE;
        private DalteRia.Toolkit.Window.FldLabel lblANSCHOICE;
        private DalteRia.Toolkit.Window.FldTextBox fldANSDEFAULT;
        private DalteRia.Toolkit.Window.FldLabel lblANSDEFAULT;
        private DalteRia.Toolkit.Window.FldTextBox fldQUDESC;
        private DalteRia.Toolkit.Window.FldLabel lblQUDESC;
        private DalteRia.Toolkit.Window.FldLabel lblLANGUE;
        private DalteRia.DalteRiaField dalteRiaFieldLANGUE;
        private DalteRia.Toolkit.Window.FldLinkLabel fldLinkLabelQUHELP;
        private DalteRia.DalteRiaField dalteRiaFieldQUHELP;
        private DalteRia.Toolkit.Window.FldLabel fldLabelSectionSectFullPath;
        private DalteRia.Toolkit.Window.FldLabel fldLabelSysAppSystName;
        private DalteRia.Toolkit.Window.FldTextBox fldTextBoxSectionSectFullPath;
        private DalteRia.Toolkit.Window.FldTextBox fldTextBoxSysAppSystNameCase;
        private DalteRia.Toolkit.Window.FldTextBox fldQUNAMECASE;
        private DalteRia.Toolkit.Window.FldLabel lblQUNAME;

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


        private void InitializeComponent()
        {
            this.grpDeltaFldTxt = new System.Windows.Forms.GroupBox();
            this.fldQUNAMECASE = new DalteRia.Toolkit.Window.FldTextBox();
            this.lblQUNAME = new DalteRia.Toolkit.Window.FldLabel();
            this.fldLabelSectionSectFullPath = new DalteRia.Toolkit.Window.FldLabel();
            this.fldLabelSysAppSystName = new DalteRia.Toolkit.Window.FldLabel();
            this.fldTextBoxSectionSectFullPath = new DalteRia.Toolkit.Window.FldTextBox();
            this.fldTextBoxSysAppSystNameCase = new DalteRia.Toolkit.Window.FldTextBox();
            this.fldLinkLabelQUHELP = new DalteRia.Toolkit.Window.FldLinkLabel();
            this.dalteRiaFieldQUHELP = new DalteRia.DalteRiaField();
            this.dalteRiaFieldLANGUE = new DalteRia.DalteRiaField();
            this.fldCOLDESC2 = new DalteRia.Toolkit.Window.FldTextBox();
            this.lblCOLDESC2 = new DalteRia.Toolkit.Window.FldLabel();
            this.fldCOLDESC1 = new DalteRia.Toolkit.Window.FldTextBox();
            this.lblCOLDESC1 = new DalteRia.Toolkit.Window.FldLabel();
            this.fldANSCHOICE = new DalteRia.Toolkit.Window.FldTextBox();
            this.lblANSCHOICE = new DalteRia.Toolkit.Window.FldLabel();
            this.fldANSDEFAULT = new DalteRia.Toolkit.Window.FldTextBox();
            this.lblANSDEFAULT = new DalteRia.Toolkit.Window.FldLabel();
            this.fldQUDESC = new DalteRia.Toolkit.Window.FldTextBox();
            this.lblQUDESC = new DalteRia.Toolkit.Window.FldLabel();
            this.lblLANGUE = new DalteRia.Toolkit.Window.FldLabel();
            this.grpDeltaFldTxt.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpDeltaFldTxt
            // 
            this.grpDeltaFldTxt.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom 
				| System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.grpDeltaFldTxt.Controls.Add(this.fldQUNAMECASE);
            this.grpDeltaFldTxt.Controls.Add(this.lblQUNAME);
            this.grpDeltaFldTxt.Controls.Add(this.fldLabelSectionSectFullPath);
            this.grpDeltaFldTxt.Controls.Add(this.fldLabelSysAppSystName);
            this.grpDeltaFldTxt.Controls.Add(this.fldTextBoxSectionSectFullPath);
            this.grpDeltaFldTxt.Controls.Add(this.fldTextBoxSysAppSystNameCase);
            this.grpDeltaFldTxt.Controls.Add(this.fldLinkLabelQUHELP);
            this.grpDeltaFldTxt.Controls.Add(this.dalteRiaFieldQUHELP);
            this.grpDeltaFldTxt.Controls.Add(this.dalteRiaFieldLANGUE);
            this.grpDeltaFldTxt.Controls.Add(this.fldCOLDESC2);
            this.grpDeltaFldTxt.Controls.Add(this.lblCOLDESC2);
            this.grpDeltaFldTxt.Controls.Add(this.fldCOLDESC1);
            this.grpDeltaFldTxt.Controls.Add(this.lblCOLDESC1);
            this.grpDeltaFldTxt.Controls.Add(this.fldANSCHOICE);
            this.grpDeltaFldTxt.Controls.Add(this.lblANSCHOICE);
            this.grpDeltaFldTxt.Controls.Add(this.fldANSDEFAULT);
            this.grpDeltaFldTxt.Controls.Add(this.lblANSDEFAULT);
            this.grpDeltaFldTxt.Controls.Add(this.fldQUDESC);
            this.grpDeltaFldTxt.Controls.Add(this.lblQUDESC);
            this.grpDeltaFldTxt.Controls.Add(this.lblLANGUE);
            this.grpDeltaFldTxt.Location = new System.Drawing.Point(15, 16);
            this.grpDeltaFldTxt.Name = "grpDeltaFldTxt";
            this.grpDeltaFldTxt.Size = new System.Drawing.Size(464, 381);
            this.grpDeltaFldTxt.TabIndex = 3;
            this.grpDeltaFldTxt.TabStop = false;
            this.grpDeltaFldTxt.Text = "DeltaFldTxt";
            // 
            // fldQUNAMECASE
            // 
            this.fldQUNAMECASE.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
            this.fldQUNAMECASE.BindReadOnly = true;
            this.fldQUNAMECASE.BindVisible = true;
            this.fldQUNAMECASE.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAFLD", "QUNAMECASE");
            this.fldQUNAMECASE.Location = new System.Drawing.Point(124, 78);
            this.fldQUNAMECASE.Name = "fldQUNAMECASE";
            this.fldQUNAMECASE.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldQUNAMECASE.Size = new System.Drawing.Size(177, 20);
            this.fldQUNAMECASE.TabIndex = 74;
            // 
            // lblQUNAME
            // 
            this.lblQUNAME.BindVisible = true;
            this.lblQUNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAFLD", "QUNAME");
            this.lblQUNAME.Location = new System.Drawing.Point(12, 81);
            this.lblQUNAME.Name = "lblQUNAME";
            this.lblQUNAME.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblQUNAME.Size = new System.Drawing.Size(100, 22);
            this.lblQUNAME.TabIndex = 73;
            // 
            // fldLabelSectionSectFullPath
            // 
            this.fldLabelSectionSectFullPath.BindVisible = true;
            this.fldLabelSectionSectFullPath.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTASECTION", "SECTFULLPATH");
            this.fldLabelSectionSectFullPath.Location = new System.Drawing.Point(12, 53);
            this.fldLabelSectionSectFullPath.Name = "fldLabelSectionSectFullPath";
            this.fldLabelSectionSectFullPath.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldLabelSectionSectFullPath.Size = new System.Drawing.Size(67, 22);
            this.fldLabelSectionSectFullPath.TabIndex = 70;
            // 
            // fldLabelSysAppSystName
            // 
            this.fldLabelSysAppSystName.BindVisible = true;
            this.fldLabelSysAppSystName.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTASYS", "APPSYSTNAME");
            this.fldLabelSysAppSystName.Location = new System.Drawing.Point(12, 25);
            this.fldLabelSysAppSystName.Name = "fldLabelSysAppSystName";
            this.fldLabelSysAppSystName.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldLabelSysAppSystName.Size = new System.Drawing.Size(67, 22);
            this.fldLabelSysAppSystName.TabIndex = 69;
            // 
            // fldTextBoxSectionSectFullPath
            // 
            this.fldTextBoxSectionSectFullPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
            this.fldTextBoxSectionSectFullPath.BindReadOnly = true;
            this.fldTextBoxSectionSectFullPath.BindVisible = true;
            this.fldTextBoxSectionSectFullPath.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTASECTION", "SECTFULLPATH");
            this.fldTextBoxSectionSectFullPath.Location = new System.Drawing.Point(124, 50);
            this.fldTextBoxSectionSectFullPath.Name = "fldTextBoxSectionSectFullPath";
            this.fldTextBoxSectionSectFullPath.Size = new System.Drawing.Size(177, 20);
            this.fldTextBoxSectionSectFullPath.TabIndex = 68;
            // 
            // fldTextBoxSysAppSystNameCase
            // 
            this.fldTextBoxSysAppSystNameCase.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
            this.fldTextBoxSysAppSystNameCase.BindReadOnly = true;
            this.fldTextBoxSysAppSystNameCase.BindVisible = true;
            this.fldTextBoxSysAppSystNameCase.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTASYS", "APPSYSTNAMECASE");
            this.fldTextBoxSysAppSystNameCase.Location = new System.Drawing.Point(124, 22);
            this.fldTextBoxSysAppSystNameCase.Name = "fldTextBoxSysAppSystNameCase";
            this.fldTextBoxSysAppSystNameCase.Size = new System.Drawing.Size(177, 20);
            this.fldTextBoxSysAppSystNameCase.TabIndex = 67;
            // 
            // fldLinkLabelQUHELP
            // 
            this.fldLinkLabelQUHELP.BindVisible = true;
            this.fldLinkLabelQUHELP.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAFLDTXT", "QUHELP");
            this.fldLinkLabelQUHELP.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.fldLinkLabelQUHELP.Location = new System.Drawing.Point(12, 275);
            this.fldLinkLabelQUHELP.Name = "fldLinkLabelQUHELP";
            this.fldLinkLabelQUHELP.Size = new System.Drawing.Size(94, 23);
            this.fldLinkLabelQUHELP.TabIndex = 30;
            this.fldLinkLabelQUHELP.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.fldLinkLabelQUHELP_LinkClicked);
            // 
            // dalteRiaFieldQUHELP
            // 
            this.dalteRiaFieldQUHELP.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dalteRiaFieldQUHELP.BackColor = System.Drawing.SystemColors.Window;
            this.dalteRiaFieldQUHELP.DropDownWidth = 322;
            this.dalteRiaFieldQUHELP.FieldName = "QUHELP";
            this.dalteRiaFieldQUHELP.Location = new System.Drawing.Point(124, 275);
            this.dalteRiaFieldQUHELP.Multiline = true;
            this.dalteRiaFieldQUHELP.Name = "dalteRiaFieldQUHELP";
            this.dalteRiaFieldQUHELP.RowsetName = "DELTAFLDTXT";
            this.dalteRiaFieldQUHELP.Size = new System.Drawing.Size(322, 90);
            this.dalteRiaFieldQUHELP.TabIndex = 29;
            // 
            // dalteRiaFieldLANGUE
            // 
            this.dalteRiaFieldLANGUE.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
            this.dalteRiaFieldLANGUE.BackColor = System.Drawing.SystemColors.Window;
            this.dalteRiaFieldLANGUE.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dalteRiaFieldLANGUE.DropDownWidth = 162;
            this.dalteRiaFieldLANGUE.FieldName = "LANGUE";
            this.dalteRiaFieldLANGUE.Location = new System.Drawing.Point(124, 106);
            this.dalteRiaFieldLANGUE.Name = "dalteRiaFieldLANGUE";
            this.dalteRiaFieldLANGUE.RowsetName = "DELTAFLDTXT";
            this.dalteRiaFieldLANGUE.Size = new System.Drawing.Size(177, 23);
            this.dalteRiaFieldLANGUE.TabIndex = 28;
            // 
            // fldCOLDESC2
            // 
            this.fldCOLDESC2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
            this.fldCOLDESC2.BindReadOnly = true;
            this.fldCOLDESC2.BindVisible = true;
            this.fldCOLDESC2.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAFLDTXT", "COLDESC2");
            this.fldCOLDESC2.Location = new System.Drawing.Point(124, 191);
            this.fldCOLDESC2.Name = "fldCOLDESC2";
            this.fldCOLDESC2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldCOLDESC2.Size = new System.Drawing.Size(322, 20);
            this.fldCOLDESC2.TabIndex = 14;
            // 
            // lblCOLDESC2
            // 
            this.lblCOLDESC2.BindVisible = true;
            this.lblCOLDESC2.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAFLDTXT", "COLDESC2");
            this.lblCOLDESC2.Location = new System.Drawing.Point(12, 195);
            this.lblCOLDESC2.Name = "lblCOLDESC2";
            this.lblCOLDESC2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblCOLDESC2.Size = new System.Drawing.Size(100, 22);
            this.lblCOLDESC2.TabIndex = 13;
            // 
            // fldCOLDESC1
            // 
            this.fldCOLDESC1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
            this.fldCOLDESC1.BindReadOnly = true;
            this.fldCOLDESC1.BindVisible = true;
            this.fldCOLDESC1.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAFLDTXT", "COLDESC1");
            this.fldCOLDESC1.Location = new System.Drawing.Point(124, 163);
            this.fldCOLDESC1.Name = "fldCOLDESC1";
            this.fldCOLDESC1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldCOLDESC1.Size = new System.Drawing.Size(322, 20);
            this.fldCOLDESC1.TabIndex = 12;
            // 
            // lblCOLDESC1
            // 
            this.lblCOLDESC1.BindVisible = true;
            this.lblCOLDESC1.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAFLDTXT", "COLDESC1");
            this.lblCOLDESC1.Location = new System.Drawing.Point(12, 167);
            this.lblCOLDESC1.Name = "lblCOLDESC1";
            this.lblCOLDESC1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblCOLDESC1.Size = new System.Drawing.Size(100, 22);
            this.lblCOLDESC1.TabIndex = 11;
            // 
            // fldANSCHOICE
            // 
            this.fldANSCHOICE.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
            this.fldANSCHOICE.BindReadOnly = true;
            this.fldANSCHOICE.BindVisible = true;
            this.fldANSCHOICE.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAFLDTXT", "ANSCHOICE");
            this.fldANSCHOICE.Location = new System.Drawing.Point(124, 219);
            this.fldANSCHOICE.Name = "fldANSCHOICE";
            this.fldANSCHOICE.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldANSCHOICE.Size = new System.Drawing.Size(322, 20);
            this.fldANSCHOICE.TabIndex = 10;
            // 
            // lblANSCHOICE
            // 
            this.lblANSCHOICE.BindVisible = true;
            this.lblANSCHOICE.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAFLDTXT", "ANSCHOICE");
            this.lblANSCHOICE.Location = new System.Drawing.Point(12, 223);
            this.lblANSCHOICE.Name = "lblANSCHOICE";
            this.lblANSCHOICE.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblANSCHOICE.Size = new System.Drawing.Size(100, 22);
            this.lblANSCHOICE.TabIndex = 9;
            // 
            // fldANSDEFAULT
            // 
            this.fldANSDEFAULT.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
            this.fldANSDEFAULT.BindReadOnly = true;
            this.fldANSDEFAULT.BindVisible = true;
            this.fldANSDEFAULT.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAFLDTXT", "ANSDEFAULT");
            this.fldANSDEFAULT.Location = new System.Drawing.Point(124, 247);
            this.fldANSDEFAULT.Name = "fldANSDEFAULT";
            this.fldANSDEFAULT.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldANSDEFAULT.Size = new System.Drawing.Size(322, 20);
            this.fldANSDEFAULT.TabIndex = 8;
            // 
            // lblANSDEFAULT
            // 
            this.lblANSDEFAULT.BindVisible = true;
            this.lblANSDEFAULT.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAFLDTXT", "ANSDEFAULT");
            this.lblANSDEFAULT.Location = new System.Drawing.Point(12, 251);
            this.lblANSDEFAULT.Name = "lblANSDEFAULT";
            this.lblANSDEFAULT.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblANSDEFAULT.Size = new System.Drawing.Size(114, 22);
            this.lblANSDEFAULT.TabIndex = 7;
            // 
            // fldQUDESC
            // 
            this.fldQUDESC.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
            this.fldQUDESC.BindReadOnly = true;
            this.fldQUDESC.BindVisible = true;
            this.fldQUDESC.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAFLDTXT", "QUDESC");
            this.fldQUDESC.Location = new System.Drawing.Point(124, 135);
            this.fldQUDESC.Name = "fldQUDESC";
            this.fldQUDESC.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldQUDESC.Size = new System.Drawing.Size(322, 20);
            this.fldQUDESC.TabIndex = 6;
            // 
            // lblQUDESC
            // 
            this.lblQUDESC.BindVisible = true;
            this.lblQUDESC.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAFLDTXT", "QUDESC");
            this.lblQUDESC.Location = new System.Drawing.Point(12, 139);
            this.lblQUDESC.Name = "lblQUDESC";
            this.lblQUDESC.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblQUDESC.Size = new System.Drawing.Size(100, 22);
            this.lblQUDESC.TabIndex = 5;
            // 
            // lblLANGUE
            // 
            this.lblLANGUE.BindVisible = true;
            this.lblLANGUE.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAFLDTXT", "LANGUE");
            this.lblLANGUE.Location = new System.Drawing.Point(12, 110);
            this.lblLANGUE.Name = "lblLANGUE";
            this.lblLANGUE.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblLANGUE.Size = new System.Drawing.Size(100, 22);
            this.lblLANGUE.TabIndex = 3;
            // 
            // DeltaFldTxtControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpDeltaFldTxt);
            this.MinimumSize = new System.Drawing.Size(500, 417);
            this.Name = "DeltaFldTxtControl";
            this.Size = new System.Drawing.Size(500, 417);
            this.grpDeltaFldTxt.ResumeLayout(false);
            this.grpDeltaFldTxt.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
