using DalteRia.Toolkit;

namespace sollazo.Delta.DeltaReportForms
{
    partial class DeltaProgramTxtControl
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
            this.grpDeltaProgramTxt = new System.Windows.Forms.GroupBox();
            this.fldLabelSectionSectFullPath = new DalteRia.Toolkit.Window.FldLabel();
            this.fldLabelSysAppSystName = new DalteRia.Toolkit.Window.FldLabel();
            this.fldTextBoxSectionSectFullPath = new DalteRia.Toolkit.Window.FldTextBox();
            this.fldTextBoxSysAppSystNameCase = new DalteRia.Toolkit.Window.FldTextBox();
            this.fldAPPNAMECASE = new DalteRia.Toolkit.Window.FldTextBox();
            this.lblAPPNAME = new DalteRia.Toolkit.Window.FldLabel();
            this.fldLinkLabelAPPDESC = new DalteRia.Toolkit.Window.FldLinkLabel();
            this.dalteRiaFieldAPPDESC = new DalteRia.DalteRiaField();
            this.dalteRiaFieldLANGUE = new DalteRia.DalteRiaField();
            this.fldAPPFULLNAME = new DalteRia.Toolkit.Window.FldTextBox();
            this.lblAPPFULLNAME = new DalteRia.Toolkit.Window.FldLabel();
            this.lblLANGUE = new DalteRia.Toolkit.Window.FldLabel();
            this.grpDeltaProgramTxt.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpDeltaProgramTxt
            // 
            this.grpDeltaProgramTxt.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            this.grpDeltaProgramTxt.Controls.Add(this.fldLabelSectionSectFullPath);
            this.grpDeltaProgramTxt.Controls.Add(this.fldLabelSysAppSystName);
            this.grpDeltaProgramTxt.Controls.Add(this.fldTextBoxSectionSectFullPath);
            this.grpDeltaProgramTxt.Controls.Add(this.fldTextBoxSysAppSystNameCase);
            this.grpDeltaProgramTxt.Controls.Add(this.fldAPPNAMECASE);
            this.grpDeltaProgramTxt.Controls.Add(this.lblAPPNAME);
            this.grpDeltaProgramTxt.Controls.Add(this.fldLinkLabelAPPDESC);
            this.grpDeltaProgramTxt.Controls.Add(this.dalteRiaFieldAPPDESC);
            this.grpDeltaProgramTxt.Controls.Add(this.dalteRiaFieldLANGUE);
            this.grpDeltaProgramTxt.Controls.Add(this.fldAPPFULLNAME);
            this.grpDeltaProgramTxt.Controls.Add(this.lblAPPFULLNAME);
            this.grpDeltaProgramTxt.Controls.Add(this.lblLANGUE);
            this.grpDeltaProgramTxt.Location = new System.Drawing.Point(15, 13);
            this.grpDeltaProgramTxt.Name = "grpDeltaProgramTxt";
            this.grpDeltaProgramTxt.Size = new System.Drawing.Size(464, 270);
            this.grpDeltaProgramTxt.TabIndex = 3;
            this.grpDeltaProgramTxt.TabStop = false;
            this.grpDeltaProgramTxt.Text = "DeltaProgramTxt";
            // 
            // fldLabelSectionSectFullPath
            // 
            this.fldLabelSectionSectFullPath.BindVisible = true;
            this.fldLabelSectionSectFullPath.FieldFullName = new FldFullName("DELTASECTION", "SECTFULLPATH");
            this.fldLabelSectionSectFullPath.Location = new System.Drawing.Point(12, 53);
            this.fldLabelSectionSectFullPath.Name = "fldLabelSectionSectFullPath";
            this.fldLabelSectionSectFullPath.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldLabelSectionSectFullPath.Size = new System.Drawing.Size(67, 22);
            this.fldLabelSectionSectFullPath.TabIndex = 60;
            // 
            // fldLabelSysAppSystName
            // 
            this.fldLabelSysAppSystName.BindVisible = true;
            this.fldLabelSysAppSystName.Enabled = false;
            this.fldLabelSysAppSystName.FieldFullName = new FldFullName("DELTASYS", "APPSYSTNAMECASE");
            this.fldLabelSysAppSystName.Location = new System.Drawing.Point(12, 25);
            this.fldLabelSysAppSystName.Name = "fldLabelSysAppSystName";
            this.fldLabelSysAppSystName.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldLabelSysAppSystName.Size = new System.Drawing.Size(67, 22);
            this.fldLabelSysAppSystName.TabIndex = 59;
            // 
            // fldTextBoxSectionSectFullPath
            // 
            this.fldTextBoxSectionSectFullPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldTextBoxSectionSectFullPath.BindReadOnly = true;
            this.fldTextBoxSectionSectFullPath.BindVisible = true;
            this.fldTextBoxSectionSectFullPath.FieldFullName = new FldFullName("DELTASECTION", "SECTFULLPATH");
            this.fldTextBoxSectionSectFullPath.Location = new System.Drawing.Point(96, 50);
            this.fldTextBoxSectionSectFullPath.Name = "fldTextBoxSectionSectFullPath";
            this.fldTextBoxSectionSectFullPath.Size = new System.Drawing.Size(165, 20);
            this.fldTextBoxSectionSectFullPath.TabIndex = 58;
            // 
            // fldTextBoxSysAppSystNameCase
            // 
            this.fldTextBoxSysAppSystNameCase.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldTextBoxSysAppSystNameCase.BindReadOnly = true;
            this.fldTextBoxSysAppSystNameCase.BindVisible = true;
            this.fldTextBoxSysAppSystNameCase.FieldFullName = new FldFullName("DELTASYS", "APPSYSTNAMECASE");
            this.fldTextBoxSysAppSystNameCase.Location = new System.Drawing.Point(96, 22);
            this.fldTextBoxSysAppSystNameCase.Name = "fldTextBoxSysAppSystNameCase";
            this.fldTextBoxSysAppSystNameCase.Size = new System.Drawing.Size(165, 20);
            this.fldTextBoxSysAppSystNameCase.TabIndex = 57;
            // 
            // fldAPPNAMECASE
            // 
            this.fldAPPNAMECASE.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldAPPNAMECASE.BindReadOnly = true;
            this.fldAPPNAMECASE.BindVisible = true;
            this.fldAPPNAMECASE.FieldFullName = new FldFullName("DELTAPROGRAM", "APPNAMECASE");
            this.fldAPPNAMECASE.Location = new System.Drawing.Point(96, 78);
            this.fldAPPNAMECASE.Name = "fldAPPNAMECASE";
            this.fldAPPNAMECASE.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldAPPNAMECASE.Size = new System.Drawing.Size(165, 20);
            this.fldAPPNAMECASE.TabIndex = 13;
            // 
            // lblAPPNAME
            // 
            this.lblAPPNAME.BindVisible = true;
            this.lblAPPNAME.FieldFullName = new FldFullName("DELTAPROGRAM", "APPNAME");
            this.lblAPPNAME.Location = new System.Drawing.Point(12, 81);
            this.lblAPPNAME.Name = "lblAPPNAME";
            this.lblAPPNAME.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblAPPNAME.Size = new System.Drawing.Size(67, 22);
            this.lblAPPNAME.TabIndex = 12;
            // 
            // fldLinkLabelAPPDESC
            // 
            this.fldLinkLabelAPPDESC.BindVisible = true;
            this.fldLinkLabelAPPDESC.FieldFullName = new FldFullName("DELTAPROGRAMTXT", "APPDESC");
            this.fldLinkLabelAPPDESC.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.fldLinkLabelAPPDESC.Location = new System.Drawing.Point(12, 163);
            this.fldLinkLabelAPPDESC.Name = "fldLinkLabelAPPDESC";
            this.fldLinkLabelAPPDESC.Size = new System.Drawing.Size(67, 23);
            this.fldLinkLabelAPPDESC.TabIndex = 11;
            this.fldLinkLabelAPPDESC.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.fldLinkLabelAPPDESC_LinkClicked);
            // 
            // dalteRiaFieldAPPDESC
            // 
            this.dalteRiaFieldAPPDESC.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            this.dalteRiaFieldAPPDESC.BackColor = System.Drawing.SystemColors.Window;
            this.dalteRiaFieldAPPDESC.DropDownWidth = 361;
            this.dalteRiaFieldAPPDESC.FieldName = "APPDESC";
            this.dalteRiaFieldAPPDESC.Location = new System.Drawing.Point(96, 163);
            this.dalteRiaFieldAPPDESC.Multiline = true;
            this.dalteRiaFieldAPPDESC.Name = "dalteRiaFieldAPPDESC";
            this.dalteRiaFieldAPPDESC.RowsetName = "DELTAPROGRAMTXT";
            this.dalteRiaFieldAPPDESC.Size = new System.Drawing.Size(350, 90);
            this.dalteRiaFieldAPPDESC.TabIndex = 10;
            // 
            // dalteRiaFieldLANGUE
            // 
            this.dalteRiaFieldLANGUE.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dalteRiaFieldLANGUE.BackColor = System.Drawing.SystemColors.Window;
            this.dalteRiaFieldLANGUE.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dalteRiaFieldLANGUE.DropDownWidth = 205;
            this.dalteRiaFieldLANGUE.FieldName = "LANGUE";
            this.dalteRiaFieldLANGUE.Location = new System.Drawing.Point(96, 106);
            this.dalteRiaFieldLANGUE.Name = "dalteRiaFieldLANGUE";
            this.dalteRiaFieldLANGUE.RowsetName = "DELTAPROGRAMTXT";
            this.dalteRiaFieldLANGUE.Size = new System.Drawing.Size(165, 23);
            this.dalteRiaFieldLANGUE.TabIndex = 9;
            // 
            // fldAPPFULLNAME
            // 
            this.fldAPPFULLNAME.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldAPPFULLNAME.BindReadOnly = true;
            this.fldAPPFULLNAME.BindVisible = true;
            this.fldAPPFULLNAME.FieldFullName = new FldFullName("DELTAPROGRAMTXT", "APPFULLNAME");
            this.fldAPPFULLNAME.Location = new System.Drawing.Point(96, 135);
            this.fldAPPFULLNAME.Name = "fldAPPFULLNAME";
            this.fldAPPFULLNAME.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldAPPFULLNAME.Size = new System.Drawing.Size(350, 20);
            this.fldAPPFULLNAME.TabIndex = 6;
            // 
            // lblAPPFULLNAME
            // 
            this.lblAPPFULLNAME.BindVisible = true;
            this.lblAPPFULLNAME.FieldFullName = new FldFullName("DELTAPROGRAMTXT", "APPFULLNAME");
            this.lblAPPFULLNAME.Location = new System.Drawing.Point(12, 139);
            this.lblAPPFULLNAME.Name = "lblAPPFULLNAME";
            this.lblAPPFULLNAME.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblAPPFULLNAME.Size = new System.Drawing.Size(78, 22);
            this.lblAPPFULLNAME.TabIndex = 5;
            // 
            // lblLANGUE
            // 
            this.lblLANGUE.BindVisible = true;
            this.lblLANGUE.FieldFullName = new FldFullName("DELTAPROGRAMTXT", "LANGUE");
            this.lblLANGUE.Location = new System.Drawing.Point(12, 109);
            this.lblLANGUE.Name = "lblLANGUE";
            this.lblLANGUE.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblLANGUE.Size = new System.Drawing.Size(61, 22);
            this.lblLANGUE.TabIndex = 3;
            // 
            // DeltaProgramTxtControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpDeltaProgramTxt);
            this.MinimumSize = new System.Drawing.Size(500, 306);
            this.Name = "DeltaProgramTxtControl";
            this.Size = new System.Drawing.Size(500, 306);
            this.grpDeltaProgramTxt.ResumeLayout(false);
            this.grpDeltaProgramTxt.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox grpDeltaProgramTxt;
        private DalteRia.Toolkit.Window.FldTextBox fldAPPFULLNAME;
        private DalteRia.Toolkit.Window.FldLabel lblAPPFULLNAME;
        private DalteRia.Toolkit.Window.FldLabel lblLANGUE;
        private DalteRia.DalteRiaField dalteRiaFieldLANGUE;
        private DalteRia.DalteRiaField dalteRiaFieldAPPDESC;
        private DalteRia.Toolkit.Window.FldLinkLabel fldLinkLabelAPPDESC;
        private DalteRia.Toolkit.Window.FldTextBox fldAPPNAMECASE;
        private DalteRia.Toolkit.Window.FldLabel lblAPPNAME;
        private DalteRia.Toolkit.Window.FldLabel fldLabelSectionSectFullPath;
        private DalteRia.Toolkit.Window.FldLabel fldLabelSysAppSystName;
        private DalteRia.Toolkit.Window.FldTextBox fldTextBoxSectionSectFullPath;
        private DalteRia.Toolkit.Window.FldTextBox fldTextBoxSysAppSystNameCase;
    }
}
