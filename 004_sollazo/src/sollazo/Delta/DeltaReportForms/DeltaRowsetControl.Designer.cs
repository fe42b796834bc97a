namespace sollazo.Delta.DeltaReportForms {
   partial class DeltaRowsetControl {
      /// <summary> 
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.IContainer components = null;

      /// <summary> 
      /// Clean up any resources being used.
      /// </summary>
      /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
      protected override void Dispose(bool disposing) {
         if (disposing && (components != null)) {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #region Component Designer generated code

      /// <summary> 
      /// Required method for Designer support - do not modify 
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent() {
         this.grpDeltaGrp = new System.Windows.Forms.GroupBox();
         this.fldTextBoxModuleModNameCase = new DalteRia.Toolkit.Window.FldTextBox();
         this.fldLabelModuleModNameCase = new DalteRia.Toolkit.Window.FldLabel();
         this.fldLabelSectionSectFullPath = new DalteRia.Toolkit.Window.FldLabel();
         this.fldLabelSysAppSystName = new DalteRia.Toolkit.Window.FldLabel();
         this.fldTextBoxSectionSectFullPath = new DalteRia.Toolkit.Window.FldTextBox();
         this.fldTextBoxSysAppSystNameCase = new DalteRia.Toolkit.Window.FldTextBox();
         this.fldLinkLabelGRPDESC = new DalteRia.Toolkit.Window.FldLinkLabel();
         this.dalteRiaFieldGRPDESC = new DalteRia.DalteRiaField();
         this.dalteRiaFieldDMLCMD = new DalteRia.DalteRiaField();
         this.fldAttrsListViewATTRSVAL = new sollazo.Delta.DeltaReportForms.FldAttrsListView();
         this.fldLinkLabelDMLCMD = new DalteRia.Toolkit.Window.FldLinkLabel();
         this.lblATTRSVAL = new DalteRia.Toolkit.Window.FldLabel();
         this.fldGRPSDESC = new DalteRia.Toolkit.Window.FldTextBox();
         this.lblGRPSDESC = new DalteRia.Toolkit.Window.FldLabel();
         this.fldTABLENAME = new DalteRia.Toolkit.Window.FldTextBox();
         this.lblTABLENAME = new DalteRia.Toolkit.Window.FldLabel();
         this.fldCLASSNAME = new DalteRia.Toolkit.Window.FldTextBox();
         this.lblCLASSNAME = new DalteRia.Toolkit.Window.FldLabel();
         this.fldGRPNAMECASE = new DalteRia.Toolkit.Window.FldTextBox();
         this.fldGRPNAME = new DalteRia.Toolkit.Window.FldTextBox();
         this.lblGRPNAME = new DalteRia.Toolkit.Window.FldLabel();
         this.grpDeltaGrp.SuspendLayout();
         this.SuspendLayout();
         // 
         // grpDeltaGrp
         // 
         this.grpDeltaGrp.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                     | System.Windows.Forms.AnchorStyles.Left)
                     | System.Windows.Forms.AnchorStyles.Right)));
         this.grpDeltaGrp.Controls.Add(this.fldTextBoxModuleModNameCase);
         this.grpDeltaGrp.Controls.Add(this.fldLabelModuleModNameCase);
         this.grpDeltaGrp.Controls.Add(this.fldLabelSectionSectFullPath);
         this.grpDeltaGrp.Controls.Add(this.fldLabelSysAppSystName);
         this.grpDeltaGrp.Controls.Add(this.fldTextBoxSectionSectFullPath);
         this.grpDeltaGrp.Controls.Add(this.fldTextBoxSysAppSystNameCase);
         this.grpDeltaGrp.Controls.Add(this.fldLinkLabelGRPDESC);
         this.grpDeltaGrp.Controls.Add(this.dalteRiaFieldGRPDESC);
         this.grpDeltaGrp.Controls.Add(this.dalteRiaFieldDMLCMD);
         this.grpDeltaGrp.Controls.Add(this.fldAttrsListViewATTRSVAL);
         this.grpDeltaGrp.Controls.Add(this.fldLinkLabelDMLCMD);
         this.grpDeltaGrp.Controls.Add(this.lblATTRSVAL);
         this.grpDeltaGrp.Controls.Add(this.fldGRPSDESC);
         this.grpDeltaGrp.Controls.Add(this.lblGRPSDESC);
         this.grpDeltaGrp.Controls.Add(this.fldTABLENAME);
         this.grpDeltaGrp.Controls.Add(this.lblTABLENAME);
         this.grpDeltaGrp.Controls.Add(this.fldCLASSNAME);
         this.grpDeltaGrp.Controls.Add(this.lblCLASSNAME);
         this.grpDeltaGrp.Controls.Add(this.fldGRPNAMECASE);
         this.grpDeltaGrp.Controls.Add(this.fldGRPNAME);
         this.grpDeltaGrp.Controls.Add(this.lblGRPNAME);
         this.grpDeltaGrp.Location = new System.Drawing.Point(16, 15);
         this.grpDeltaGrp.Name = "grpDeltaGrp";
         this.grpDeltaGrp.Size = new System.Drawing.Size(462, 504);
         this.grpDeltaGrp.TabIndex = 3;
         this.grpDeltaGrp.TabStop = false;
         this.grpDeltaGrp.Text = "DeltaGrp";
         // 
         // fldTextBoxModuleModNameCase
         // 
         this.fldTextBoxModuleModNameCase.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                     | System.Windows.Forms.AnchorStyles.Right)));
         this.fldTextBoxModuleModNameCase.BindReadOnly = true;
         this.fldTextBoxModuleModNameCase.BindVisible = true;
         this.fldTextBoxModuleModNameCase.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAMODULE", "MODNAMECASE");
         this.fldTextBoxModuleModNameCase.Location = new System.Drawing.Point(113, 78);
         this.fldTextBoxModuleModNameCase.Name = "fldTextBoxModuleModNameCase";
         this.fldTextBoxModuleModNameCase.Size = new System.Drawing.Size(165, 20);
         this.fldTextBoxModuleModNameCase.TabIndex = 48;
         // 
         // fldLabelModuleModNameCase
         // 
         this.fldLabelModuleModNameCase.BindVisible = true;
         this.fldLabelModuleModNameCase.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAMODULE", "MODNAMECASE");
         this.fldLabelModuleModNameCase.Location = new System.Drawing.Point(12, 81);
         this.fldLabelModuleModNameCase.Name = "fldLabelModuleModNameCase";
         this.fldLabelModuleModNameCase.RightToLeft = System.Windows.Forms.RightToLeft.No;
         this.fldLabelModuleModNameCase.Size = new System.Drawing.Size(67, 22);
         this.fldLabelModuleModNameCase.TabIndex = 47;
         // 
         // fldLabelSectionSectFullPath
         // 
         this.fldLabelSectionSectFullPath.BindVisible = true;
         this.fldLabelSectionSectFullPath.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTASECTION", "SECTFULLPATH");
         this.fldLabelSectionSectFullPath.Location = new System.Drawing.Point(12, 53);
         this.fldLabelSectionSectFullPath.Name = "fldLabelSectionSectFullPath";
         this.fldLabelSectionSectFullPath.RightToLeft = System.Windows.Forms.RightToLeft.No;
         this.fldLabelSectionSectFullPath.Size = new System.Drawing.Size(67, 22);
         this.fldLabelSectionSectFullPath.TabIndex = 46;
         // 
         // fldLabelSysAppSystName
         // 
         this.fldLabelSysAppSystName.BindVisible = true;
         this.fldLabelSysAppSystName.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTASYS", "APPSYSTNAME");
         this.fldLabelSysAppSystName.Location = new System.Drawing.Point(12, 25);
         this.fldLabelSysAppSystName.Name = "fldLabelSysAppSystName";
         this.fldLabelSysAppSystName.RightToLeft = System.Windows.Forms.RightToLeft.No;
         this.fldLabelSysAppSystName.Size = new System.Drawing.Size(67, 22);
         this.fldLabelSysAppSystName.TabIndex = 45;
         // 
         // fldTextBoxSectionSectFullPath
         // 
         this.fldTextBoxSectionSectFullPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                     | System.Windows.Forms.AnchorStyles.Right)));
         this.fldTextBoxSectionSectFullPath.BindReadOnly = true;
         this.fldTextBoxSectionSectFullPath.BindVisible = true;
         this.fldTextBoxSectionSectFullPath.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTASECTION", "SECTFULLPATH");
         this.fldTextBoxSectionSectFullPath.Location = new System.Drawing.Point(113, 50);
         this.fldTextBoxSectionSectFullPath.Name = "fldTextBoxSectionSectFullPath";
         this.fldTextBoxSectionSectFullPath.Size = new System.Drawing.Size(165, 20);
         this.fldTextBoxSectionSectFullPath.TabIndex = 44;
         // 
         // fldTextBoxSysAppSystNameCase
         // 
         this.fldTextBoxSysAppSystNameCase.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                     | System.Windows.Forms.AnchorStyles.Right)));
         this.fldTextBoxSysAppSystNameCase.BindReadOnly = true;
         this.fldTextBoxSysAppSystNameCase.BindVisible = true;
         this.fldTextBoxSysAppSystNameCase.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTASYS", "APPSYSTNAMECASE");
         this.fldTextBoxSysAppSystNameCase.Location = new System.Drawing.Point(113, 22);
         this.fldTextBoxSysAppSystNameCase.Name = "fldTextBoxSysAppSystNameCase";
         this.fldTextBoxSysAppSystNameCase.Size = new System.Drawing.Size(165, 20);
         this.fldTextBoxSysAppSystNameCase.TabIndex = 43;
         // 
         // fldLinkLabelGRPDESC
         // 
         this.fldLinkLabelGRPDESC.BindVisible = true;
         this.fldLinkLabelGRPDESC.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAGRP", "GRPDESC");
         this.fldLinkLabelGRPDESC.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
         this.fldLinkLabelGRPDESC.Location = new System.Drawing.Point(12, 397);
         this.fldLinkLabelGRPDESC.Name = "fldLinkLabelGRPDESC";
         this.fldLinkLabelGRPDESC.Size = new System.Drawing.Size(66, 25);
         this.fldLinkLabelGRPDESC.TabIndex = 23;
         this.fldLinkLabelGRPDESC.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.fldLinkLabelGRPDESC_LinkClicked);
         // 
         // dalteRiaFieldGRPDESC
         // 
         this.dalteRiaFieldGRPDESC.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                     | System.Windows.Forms.AnchorStyles.Left)
                     | System.Windows.Forms.AnchorStyles.Right)));
         this.dalteRiaFieldGRPDESC.BackColor = System.Drawing.SystemColors.Window;
         this.dalteRiaFieldGRPDESC.DropDownWidth = 332;
         this.dalteRiaFieldGRPDESC.FieldName = "GRPDESC";
         this.dalteRiaFieldGRPDESC.Location = new System.Drawing.Point(113, 397);
         this.dalteRiaFieldGRPDESC.Multiline = true;
         this.dalteRiaFieldGRPDESC.Name = "dalteRiaFieldGRPDESC";
         this.dalteRiaFieldGRPDESC.RowsetName = "DELTAGRP";
         this.dalteRiaFieldGRPDESC.Size = new System.Drawing.Size(332, 90);
         this.dalteRiaFieldGRPDESC.TabIndex = 22;
         // 
         // dalteRiaFieldDMLCMD
         // 
         this.dalteRiaFieldDMLCMD.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                     | System.Windows.Forms.AnchorStyles.Right)));
         this.dalteRiaFieldDMLCMD.BackColor = System.Drawing.SystemColors.Window;
         this.dalteRiaFieldDMLCMD.DropDownWidth = 332;
         this.dalteRiaFieldDMLCMD.FieldName = "DMLCMD";
         this.dalteRiaFieldDMLCMD.Location = new System.Drawing.Point(113, 299);
         this.dalteRiaFieldDMLCMD.Multiline = true;
         this.dalteRiaFieldDMLCMD.Name = "dalteRiaFieldDMLCMD";
         this.dalteRiaFieldDMLCMD.RowsetName = "DELTAGRP";
         this.dalteRiaFieldDMLCMD.Size = new System.Drawing.Size(332, 90);
         this.dalteRiaFieldDMLCMD.TabIndex = 21;
         // 
         // fldAttrsListViewATTRSVAL
         // 
         this.fldAttrsListViewATTRSVAL.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                     | System.Windows.Forms.AnchorStyles.Right)));
         this.fldAttrsListViewATTRSVAL.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAGRP", "ATTRSVAL");
         this.fldAttrsListViewATTRSVAL.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            new System.Windows.Forms.ListViewItem("[DELTAGRP.ATTRSVAL]")});
         this.fldAttrsListViewATTRSVAL.Location = new System.Drawing.Point(113, 218);
         this.fldAttrsListViewATTRSVAL.Name = "fldAttrsListViewATTRSVAL";
         this.fldAttrsListViewATTRSVAL.Size = new System.Drawing.Size(332, 73);
         this.fldAttrsListViewATTRSVAL.TabIndex = 20;
         this.fldAttrsListViewATTRSVAL.UseCompatibleStateImageBehavior = false;
         this.fldAttrsListViewATTRSVAL.View = System.Windows.Forms.View.Details;
         // 
         // fldLinkLabelDMLCMD
         // 
         this.fldLinkLabelDMLCMD.BindVisible = true;
         this.fldLinkLabelDMLCMD.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAGRP", "DMLCMD");
         this.fldLinkLabelDMLCMD.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
         this.fldLinkLabelDMLCMD.Location = new System.Drawing.Point(12, 302);
         this.fldLinkLabelDMLCMD.Name = "fldLinkLabelDMLCMD";
         this.fldLinkLabelDMLCMD.Size = new System.Drawing.Size(95, 13);
         this.fldLinkLabelDMLCMD.TabIndex = 19;
         this.fldLinkLabelDMLCMD.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.fldLinkLabelDMLCMD_LinkClicked);
         // 
         // lblATTRSVAL
         // 
         this.lblATTRSVAL.BindVisible = true;
         this.lblATTRSVAL.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAGRP", "ATTRSVAL");
         this.lblATTRSVAL.Location = new System.Drawing.Point(12, 222);
         this.lblATTRSVAL.Name = "lblATTRSVAL";
         this.lblATTRSVAL.RightToLeft = System.Windows.Forms.RightToLeft.No;
         this.lblATTRSVAL.Size = new System.Drawing.Size(89, 22);
         this.lblATTRSVAL.TabIndex = 13;
         // 
         // fldGRPSDESC
         // 
         this.fldGRPSDESC.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                     | System.Windows.Forms.AnchorStyles.Right)));
         this.fldGRPSDESC.BindReadOnly = true;
         this.fldGRPSDESC.BindVisible = true;
         this.fldGRPSDESC.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAGRP", "GRPSDESC");
         this.fldGRPSDESC.Location = new System.Drawing.Point(113, 190);
         this.fldGRPSDESC.Name = "fldGRPSDESC";
         this.fldGRPSDESC.RightToLeft = System.Windows.Forms.RightToLeft.No;
         this.fldGRPSDESC.Size = new System.Drawing.Size(332, 20);
         this.fldGRPSDESC.TabIndex = 12;
         // 
         // lblGRPSDESC
         // 
         this.lblGRPSDESC.BindVisible = true;
         this.lblGRPSDESC.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAGRP", "GRPSDESC");
         this.lblGRPSDESC.Location = new System.Drawing.Point(12, 194);
         this.lblGRPSDESC.Name = "lblGRPSDESC";
         this.lblGRPSDESC.RightToLeft = System.Windows.Forms.RightToLeft.No;
         this.lblGRPSDESC.Size = new System.Drawing.Size(89, 22);
         this.lblGRPSDESC.TabIndex = 11;
         // 
         // fldTABLENAME
         // 
         this.fldTABLENAME.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                     | System.Windows.Forms.AnchorStyles.Right)));
         this.fldTABLENAME.BindReadOnly = true;
         this.fldTABLENAME.BindVisible = true;
         this.fldTABLENAME.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAGRP", "TABLENAME");
         this.fldTABLENAME.Location = new System.Drawing.Point(113, 162);
         this.fldTABLENAME.Name = "fldTABLENAME";
         this.fldTABLENAME.RightToLeft = System.Windows.Forms.RightToLeft.No;
         this.fldTABLENAME.Size = new System.Drawing.Size(165, 20);
         this.fldTABLENAME.TabIndex = 10;
         // 
         // lblTABLENAME
         // 
         this.lblTABLENAME.BindVisible = true;
         this.lblTABLENAME.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAGRP", "TABLENAME");
         this.lblTABLENAME.Location = new System.Drawing.Point(12, 166);
         this.lblTABLENAME.Name = "lblTABLENAME";
         this.lblTABLENAME.RightToLeft = System.Windows.Forms.RightToLeft.No;
         this.lblTABLENAME.Size = new System.Drawing.Size(89, 22);
         this.lblTABLENAME.TabIndex = 9;
         // 
         // fldCLASSNAME
         // 
         this.fldCLASSNAME.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                     | System.Windows.Forms.AnchorStyles.Right)));
         this.fldCLASSNAME.BindReadOnly = true;
         this.fldCLASSNAME.BindVisible = true;
         this.fldCLASSNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAGRP", "CLASSNAME");
         this.fldCLASSNAME.Location = new System.Drawing.Point(113, 134);
         this.fldCLASSNAME.Name = "fldCLASSNAME";
         this.fldCLASSNAME.RightToLeft = System.Windows.Forms.RightToLeft.No;
         this.fldCLASSNAME.Size = new System.Drawing.Size(332, 20);
         this.fldCLASSNAME.TabIndex = 8;
         // 
         // lblCLASSNAME
         // 
         this.lblCLASSNAME.BindVisible = true;
         this.lblCLASSNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAGRP", "CLASSNAME");
         this.lblCLASSNAME.Location = new System.Drawing.Point(12, 138);
         this.lblCLASSNAME.Name = "lblCLASSNAME";
         this.lblCLASSNAME.RightToLeft = System.Windows.Forms.RightToLeft.No;
         this.lblCLASSNAME.Size = new System.Drawing.Size(102, 22);
         this.lblCLASSNAME.TabIndex = 7;
         // 
         // fldGRPNAMECASE
         // 
         this.fldGRPNAMECASE.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                     | System.Windows.Forms.AnchorStyles.Right)));
         this.fldGRPNAMECASE.BindReadOnly = true;
         this.fldGRPNAMECASE.BindVisible = true;
         this.fldGRPNAMECASE.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAGRP", "GRPNAMECASE");
         this.fldGRPNAMECASE.Location = new System.Drawing.Point(113, 106);
         this.fldGRPNAMECASE.Name = "fldGRPNAMECASE";
         this.fldGRPNAMECASE.RightToLeft = System.Windows.Forms.RightToLeft.No;
         this.fldGRPNAMECASE.Size = new System.Drawing.Size(165, 20);
         this.fldGRPNAMECASE.TabIndex = 6;
         // 
         // fldGRPNAME
         // 
         this.fldGRPNAME.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                     | System.Windows.Forms.AnchorStyles.Right)));
         this.fldGRPNAME.BindReadOnly = true;
         this.fldGRPNAME.BindVisible = true;
         this.fldGRPNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAGRP", "GRPNAME");
         this.fldGRPNAME.Location = new System.Drawing.Point(113, 106);
         this.fldGRPNAME.Name = "fldGRPNAME";
         this.fldGRPNAME.RightToLeft = System.Windows.Forms.RightToLeft.No;
         this.fldGRPNAME.Size = new System.Drawing.Size(155, 20);
         this.fldGRPNAME.TabIndex = 4;
         // 
         // lblGRPNAME
         // 
         this.lblGRPNAME.BindVisible = true;
         this.lblGRPNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAGRP", "GRPNAME");
         this.lblGRPNAME.Location = new System.Drawing.Point(12, 109);
         this.lblGRPNAME.Name = "lblGRPNAME";
         this.lblGRPNAME.RightToLeft = System.Windows.Forms.RightToLeft.No;
         this.lblGRPNAME.Size = new System.Drawing.Size(102, 22);
         this.lblGRPNAME.TabIndex = 3;
         // 
         // DeltaRowsetControl
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.grpDeltaGrp);
         this.MinimumSize = new System.Drawing.Size(500, 537);
         this.Name = "DeltaRowsetControl";
         this.Size = new System.Drawing.Size(500, 537);
         this.grpDeltaGrp.ResumeLayout(false);
         this.grpDeltaGrp.PerformLayout();
         this.ResumeLayout(false);

      }

      #endregion

      private System.Windows.Forms.GroupBox grpDeltaGrp;
      private DalteRia.Toolkit.Window.FldLabel lblATTRSVAL;
      private DalteRia.Toolkit.Window.FldTextBox fldGRPSDESC;
      private DalteRia.Toolkit.Window.FldLabel lblGRPSDESC;
      private DalteRia.Toolkit.Window.FldTextBox fldTABLENAME;
      private DalteRia.Toolkit.Window.FldLabel lblTABLENAME;
      private DalteRia.Toolkit.Window.FldTextBox fldCLASSNAME;
      private DalteRia.Toolkit.Window.FldLabel lblCLASSNAME;
      private DalteRia.Toolkit.Window.FldTextBox fldGRPNAMECASE;
      private DalteRia.Toolkit.Window.FldTextBox fldGRPNAME;
      private DalteRia.Toolkit.Window.FldLabel lblGRPNAME;
      private DalteRia.Toolkit.Window.FldLinkLabel fldLinkLabelDMLCMD;
      private FldAttrsListView fldAttrsListViewATTRSVAL;
      private DalteRia.DalteRiaField dalteRiaFieldDMLCMD;
      private DalteRia.Toolkit.Window.FldLinkLabel fldLinkLabelGRPDESC;
      private DalteRia.DalteRiaField dalteRiaFieldGRPDESC;
      private DalteRia.Toolkit.Window.FldTextBox fldTextBoxModuleModNameCase;
      private DalteRia.Toolkit.Window.FldLabel fldLabelModuleModNameCase;
      private DalteRia.Toolkit.Window.FldLabel fldLabelSectionSectFullPath;
      private DalteRia.Toolkit.Window.FldLabel fldLabelSysAppSystName;
      private DalteRia.Toolkit.Window.FldTextBox fldTextBoxSectionSectFullPath;
      private DalteRia.Toolkit.Window.FldTextBox fldTextBoxSysAppSystNameCase;
   }
}
