namespace sollazo.Delta.DeltaReportForms
{
    partial class DeltaTableFkControl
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
            this.grpDeltaTableFK = new System.Windows.Forms.GroupBox();
            this.fldLabelSectionSectFullPath = new DalteRia.Toolkit.Window.FldLabel();
            this.fldLabelSysAppSystName = new DalteRia.Toolkit.Window.FldLabel();
            this.fldTextBoxSectionSectFullPath = new DalteRia.Toolkit.Window.FldTextBox();
            this.fldTextBoxSysAppSystNameCase = new DalteRia.Toolkit.Window.FldTextBox();
            this.fldTABLENAMECASE = new DalteRia.Toolkit.Window.FldTextBox();
            this.lblTABLENAME = new DalteRia.Toolkit.Window.FldLabel();
            this.dalteRiaFieldFKTYPE = new DalteRia.DalteRiaField();
            this.fldFKDESC = new DalteRia.Toolkit.Window.FldTextBox();
            this.lblFKDESC = new DalteRia.Toolkit.Window.FldLabel();
            this.fldFKSDESC = new DalteRia.Toolkit.Window.FldTextBox();
            this.lblFKSDESC = new DalteRia.Toolkit.Window.FldLabel();
            this.lblFKTYPE = new DalteRia.Toolkit.Window.FldLabel();
            this.fldRELTABLENAME = new DalteRia.Toolkit.Window.FldTextBox();
            this.lblRELTABLENAME = new DalteRia.Toolkit.Window.FldLabel();
            this.fldFKNAMECASE = new DalteRia.Toolkit.Window.FldTextBox();
            this.fldFKNAME = new DalteRia.Toolkit.Window.FldTextBox();
            this.lblFKNAME = new DalteRia.Toolkit.Window.FldLabel();
            this.grpDeltaTableFK.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpDeltaTableFK
            // 
            this.grpDeltaTableFK.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpDeltaTableFK.Controls.Add(this.fldLabelSectionSectFullPath);
            this.grpDeltaTableFK.Controls.Add(this.fldLabelSysAppSystName);
            this.grpDeltaTableFK.Controls.Add(this.fldTextBoxSectionSectFullPath);
            this.grpDeltaTableFK.Controls.Add(this.fldTextBoxSysAppSystNameCase);
            this.grpDeltaTableFK.Controls.Add(this.fldTABLENAMECASE);
            this.grpDeltaTableFK.Controls.Add(this.lblTABLENAME);
            this.grpDeltaTableFK.Controls.Add(this.dalteRiaFieldFKTYPE);
            this.grpDeltaTableFK.Controls.Add(this.fldFKDESC);
            this.grpDeltaTableFK.Controls.Add(this.lblFKDESC);
            this.grpDeltaTableFK.Controls.Add(this.fldFKSDESC);
            this.grpDeltaTableFK.Controls.Add(this.lblFKSDESC);
            this.grpDeltaTableFK.Controls.Add(this.lblFKTYPE);
            this.grpDeltaTableFK.Controls.Add(this.fldRELTABLENAME);
            this.grpDeltaTableFK.Controls.Add(this.lblRELTABLENAME);
            this.grpDeltaTableFK.Controls.Add(this.fldFKNAMECASE);
            this.grpDeltaTableFK.Controls.Add(this.fldFKNAME);
            this.grpDeltaTableFK.Controls.Add(this.lblFKNAME);
            this.grpDeltaTableFK.Location = new System.Drawing.Point(17, 16);
            this.grpDeltaTableFK.Name = "grpDeltaTableFK";
            this.grpDeltaTableFK.Size = new System.Drawing.Size(466, 257);
            this.grpDeltaTableFK.TabIndex = 3;
            this.grpDeltaTableFK.TabStop = false;
            this.grpDeltaTableFK.Text = "DeltaTableFK";
            // 
            // fldLabelSectionSectFullPath
            // 
            this.fldLabelSectionSectFullPath.BindVisible = true;
            this.fldLabelSectionSectFullPath.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTASECTION", "SECTFULLPATH");
            this.fldLabelSectionSectFullPath.Location = new System.Drawing.Point(12, 53);
            this.fldLabelSectionSectFullPath.Name = "fldLabelSectionSectFullPath";
            this.fldLabelSectionSectFullPath.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldLabelSectionSectFullPath.Size = new System.Drawing.Size(67, 22);
            this.fldLabelSectionSectFullPath.TabIndex = 66;
            // 
            // fldLabelSysAppSystName
            // 
            this.fldLabelSysAppSystName.BindVisible = true;
            this.fldLabelSysAppSystName.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTASYS", "APPSYSTNAME");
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
            this.fldTextBoxSectionSectFullPath.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTASECTION", "SECTFULLPATH");
            this.fldTextBoxSectionSectFullPath.Location = new System.Drawing.Point(99, 50);
            this.fldTextBoxSectionSectFullPath.Name = "fldTextBoxSectionSectFullPath";
            this.fldTextBoxSectionSectFullPath.Size = new System.Drawing.Size(205, 20);
            this.fldTextBoxSectionSectFullPath.TabIndex = 64;
            // 
            // fldTextBoxSysAppSystNameCase
            // 
            this.fldTextBoxSysAppSystNameCase.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldTextBoxSysAppSystNameCase.BindReadOnly = true;
            this.fldTextBoxSysAppSystNameCase.BindVisible = true;
            this.fldTextBoxSysAppSystNameCase.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTASYS", "APPSYSTNAMECASE");
            this.fldTextBoxSysAppSystNameCase.Location = new System.Drawing.Point(99, 22);
            this.fldTextBoxSysAppSystNameCase.Name = "fldTextBoxSysAppSystNameCase";
            this.fldTextBoxSysAppSystNameCase.Size = new System.Drawing.Size(205, 20);
            this.fldTextBoxSysAppSystNameCase.TabIndex = 63;
            // 
            // fldTABLENAMECASE
            // 
            this.fldTABLENAMECASE.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldTABLENAMECASE.BindReadOnly = true;
            this.fldTABLENAMECASE.BindVisible = true;
            this.fldTABLENAMECASE.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTATABLE", "TABLENAMECASE");
            this.fldTABLENAMECASE.Location = new System.Drawing.Point(99, 78);
            this.fldTABLENAMECASE.Name = "fldTABLENAMECASE";
            this.fldTABLENAMECASE.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldTABLENAMECASE.Size = new System.Drawing.Size(205, 20);
            this.fldTABLENAMECASE.TabIndex = 62;
            // 
            // lblTABLENAME
            // 
            this.lblTABLENAME.BindVisible = true;
            this.lblTABLENAME.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTATABLE", "TABLENAME");
            this.lblTABLENAME.Location = new System.Drawing.Point(12, 81);
            this.lblTABLENAME.Name = "lblTABLENAME";
            this.lblTABLENAME.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblTABLENAME.Size = new System.Drawing.Size(67, 22);
            this.lblTABLENAME.TabIndex = 61;
            // 
            // dalteRiaFieldFKTYPE
            // 
            this.dalteRiaFieldFKTYPE.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dalteRiaFieldFKTYPE.BackColor = System.Drawing.SystemColors.Window;
            this.dalteRiaFieldFKTYPE.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dalteRiaFieldFKTYPE.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dalteRiaFieldFKTYPE.ControlType = DalteRia.CtlType.ChoiceScrollList;
            this.dalteRiaFieldFKTYPE.DropDownWidth = 178;
            this.dalteRiaFieldFKTYPE.FieldName = "FKTYPE";
            this.dalteRiaFieldFKTYPE.RowsetName = "DELTATABLEFK";
            this.dalteRiaFieldFKTYPE.Location = new System.Drawing.Point(99, 162);
            this.dalteRiaFieldFKTYPE.Name = "dalteRiaFieldFKTYPE";
            this.dalteRiaFieldFKTYPE.Placement = DalteRia.Placement.Default;
            this.dalteRiaFieldFKTYPE.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dalteRiaFieldFKTYPE.Size = new System.Drawing.Size(205, 23);
            this.dalteRiaFieldFKTYPE.TabIndex = 15;
            this.dalteRiaFieldFKTYPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // fldFKDESC
            // 
            this.fldFKDESC.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldFKDESC.BindReadOnly = true;
            this.fldFKDESC.BindVisible = true;
            this.fldFKDESC.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTATABLEFK", "FKDESC");
            this.fldFKDESC.Location = new System.Drawing.Point(99, 219);
            this.fldFKDESC.Name = "fldFKDESC";
            this.fldFKDESC.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldFKDESC.Size = new System.Drawing.Size(349, 20);
            this.fldFKDESC.TabIndex = 14;
            // 
            // lblFKDESC
            // 
            this.lblFKDESC.BindVisible = true;
            this.lblFKDESC.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTATABLEFK", "FKDESC");
            this.lblFKDESC.Location = new System.Drawing.Point(12, 222);
            this.lblFKDESC.Name = "lblFKDESC";
            this.lblFKDESC.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblFKDESC.Size = new System.Drawing.Size(72, 22);
            this.lblFKDESC.TabIndex = 13;
            // 
            // fldFKSDESC
            // 
            this.fldFKSDESC.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldFKSDESC.BindReadOnly = true;
            this.fldFKSDESC.BindVisible = true;
            this.fldFKSDESC.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTATABLEFK", "FKSDESC");
            this.fldFKSDESC.Location = new System.Drawing.Point(99, 191);
            this.fldFKSDESC.Name = "fldFKSDESC";
            this.fldFKSDESC.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldFKSDESC.Size = new System.Drawing.Size(349, 20);
            this.fldFKSDESC.TabIndex = 12;
            // 
            // lblFKSDESC
            // 
            this.lblFKSDESC.BindVisible = true;
            this.lblFKSDESC.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTATABLEFK", "FKSDESC");
            this.lblFKSDESC.Location = new System.Drawing.Point(12, 194);
            this.lblFKSDESC.Name = "lblFKSDESC";
            this.lblFKSDESC.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblFKSDESC.Size = new System.Drawing.Size(72, 22);
            this.lblFKSDESC.TabIndex = 11;
            // 
            // lblFKTYPE
            // 
            this.lblFKTYPE.BindVisible = true;
            this.lblFKTYPE.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTATABLEFK", "FKTYPE");
            this.lblFKTYPE.Location = new System.Drawing.Point(12, 163);
            this.lblFKTYPE.Name = "lblFKTYPE";
            this.lblFKTYPE.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblFKTYPE.Size = new System.Drawing.Size(72, 22);
            this.lblFKTYPE.TabIndex = 9;
            // 
            // fldRELTABLENAME
            // 
            this.fldRELTABLENAME.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldRELTABLENAME.BindReadOnly = true;
            this.fldRELTABLENAME.BindVisible = true;
            this.fldRELTABLENAME.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTATABLEFK", "RELTABLENAME");
            this.fldRELTABLENAME.Location = new System.Drawing.Point(99, 134);
            this.fldRELTABLENAME.Name = "fldRELTABLENAME";
            this.fldRELTABLENAME.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldRELTABLENAME.Size = new System.Drawing.Size(205, 20);
            this.fldRELTABLENAME.TabIndex = 8;
            // 
            // lblRELTABLENAME
            // 
            this.lblRELTABLENAME.BindVisible = true;
            this.lblRELTABLENAME.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTATABLEFK", "RELTABLENAME");
            this.lblRELTABLENAME.Location = new System.Drawing.Point(12, 137);
            this.lblRELTABLENAME.Name = "lblRELTABLENAME";
            this.lblRELTABLENAME.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblRELTABLENAME.Size = new System.Drawing.Size(72, 22);
            this.lblRELTABLENAME.TabIndex = 7;
            // 
            // fldFKNAMECASE
            // 
            this.fldFKNAMECASE.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldFKNAMECASE.BindReadOnly = true;
            this.fldFKNAMECASE.BindVisible = true;
            this.fldFKNAMECASE.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTATABLEFK", "FKNAMECASE");
            this.fldFKNAMECASE.Location = new System.Drawing.Point(99, 106);
            this.fldFKNAMECASE.Name = "fldFKNAMECASE";
            this.fldFKNAMECASE.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldFKNAMECASE.Size = new System.Drawing.Size(349, 20);
            this.fldFKNAMECASE.TabIndex = 6;
            // 
            // fldFKNAME
            // 
            this.fldFKNAME.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldFKNAME.BindReadOnly = true;
            this.fldFKNAME.BindVisible = true;
            this.fldFKNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTATABLEFK", "FKNAME");
            this.fldFKNAME.Location = new System.Drawing.Point(99, 106);
            this.fldFKNAME.Name = "fldFKNAME";
            this.fldFKNAME.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldFKNAME.Size = new System.Drawing.Size(342, 20);
            this.fldFKNAME.TabIndex = 4;
            // 
            // lblFKNAME
            // 
            this.lblFKNAME.BindVisible = true;
            this.lblFKNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTATABLEFK", "FKNAME");
            this.lblFKNAME.Location = new System.Drawing.Point(12, 109);
            this.lblFKNAME.Name = "lblFKNAME";
            this.lblFKNAME.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblFKNAME.Size = new System.Drawing.Size(72, 22);
            this.lblFKNAME.TabIndex = 3;
            // 
            // DeltaTableFkControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpDeltaTableFK);
            this.MinimumSize = new System.Drawing.Size(500, 294);
            this.Name = "DeltaTableFkControl";
            this.Size = new System.Drawing.Size(500, 294);
            this.grpDeltaTableFK.ResumeLayout(false);
            this.grpDeltaTableFK.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grpDeltaTableFK;
        private DalteRia.Toolkit.Window.FldTextBox fldFKDESC;
        private DalteRia.Toolkit.Window.FldLabel lblFKDESC;
        private DalteRia.Toolkit.Window.FldTextBox fldFKSDESC;
        private DalteRia.Toolkit.Window.FldLabel lblFKSDESC;
        private DalteRia.Toolkit.Window.FldLabel lblFKTYPE;
        private DalteRia.Toolkit.Window.FldTextBox fldRELTABLENAME;
        private DalteRia.Toolkit.Window.FldLabel lblRELTABLENAME;
        private DalteRia.Toolkit.Window.FldTextBox fldFKNAMECASE;
        private DalteRia.Toolkit.Window.FldTextBox fldFKNAME;
        private DalteRia.Toolkit.Window.FldLabel lblFKNAME;
        private DalteRia.DalteRiaField dalteRiaFieldFKTYPE;
        private DalteRia.Toolkit.Window.FldLabel fldLabelSectionSectFullPath;
        private DalteRia.Toolkit.Window.FldLabel fldLabelSysAppSystName;
        private DalteRia.Toolkit.Window.FldTextBox fldTextBoxSectionSectFullPath;
        private DalteRia.Toolkit.Window.FldTextBox fldTextBoxSysAppSystNameCase;
        private DalteRia.Toolkit.Window.FldTextBox fldTABLENAMECASE;
        private DalteRia.Toolkit.Window.FldLabel lblTABLENAME;
    }
}
