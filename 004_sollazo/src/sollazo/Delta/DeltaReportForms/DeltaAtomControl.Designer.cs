using System.ComponentModel;
using System.Windows.Forms;
using DalteRia;
using DalteRia.Toolkit;
using DalteRia.Toolkit.Window;

namespace sollazo.Delta.DeltaReportForms
{
    partial class DeltaAtomControl
    {
        /// <summary>
        /// Variable nécessaire au concepteur.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Libère les ressources utilisées.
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
            this.grpDeltaAtom = new System.Windows.Forms.GroupBox();
            this.fldTextBoxModuleModNameCase = new DalteRia.Toolkit.Window.FldTextBox();
            this.fldLabelModuleModNameCase = new DalteRia.Toolkit.Window.FldLabel();
            this.fldLabelSectionSectFullPath = new DalteRia.Toolkit.Window.FldLabel();
            this.fldLabelSysAppSystName = new DalteRia.Toolkit.Window.FldLabel();
            this.fldTextBoxSectionSectFullPath = new DalteRia.Toolkit.Window.FldTextBox();
            this.fldTextBoxSysAppSystNameCase = new DalteRia.Toolkit.Window.FldTextBox();
            this.dalteRiaFieldLANGUE = new DalteRia.DalteRiaField();
            this.fldLinkLabelDescription = new DalteRia.Toolkit.Window.FldLinkLabel();
            this.dalteRiaFieldSTRDESC = new DalteRia.DalteRiaField();
            this.textBoxSTRTYPE = new System.Windows.Forms.TextBox();
            this.fldSTRLONGNAME = new DalteRia.Toolkit.Window.FldTextBox();
            this.lblSTRLONGNAME = new DalteRia.Toolkit.Window.FldLabel();
            this.fldSTRTYPE = new DalteRia.Toolkit.Window.FldTextBox();
            this.lblSTRTYPE = new DalteRia.Toolkit.Window.FldLabel();
            this.fldSTRNAMECASE = new DalteRia.Toolkit.Window.FldTextBox();
            this.lblSTRNAMECASE = new DalteRia.Toolkit.Window.FldLabel();
            this.lblLANGUE = new DalteRia.Toolkit.Window.FldLabel();
            this.fldSTRNAME = new DalteRia.Toolkit.Window.FldTextBox();
            this.grpDeltaAtom.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpDeltaAtom
            // 
            this.grpDeltaAtom.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpDeltaAtom.Controls.Add(this.fldTextBoxModuleModNameCase);
            this.grpDeltaAtom.Controls.Add(this.fldLabelModuleModNameCase);
            this.grpDeltaAtom.Controls.Add(this.fldLabelSectionSectFullPath);
            this.grpDeltaAtom.Controls.Add(this.fldLabelSysAppSystName);
            this.grpDeltaAtom.Controls.Add(this.fldTextBoxSectionSectFullPath);
            this.grpDeltaAtom.Controls.Add(this.fldTextBoxSysAppSystNameCase);
            this.grpDeltaAtom.Controls.Add(this.dalteRiaFieldLANGUE);
            this.grpDeltaAtom.Controls.Add(this.fldLinkLabelDescription);
            this.grpDeltaAtom.Controls.Add(this.dalteRiaFieldSTRDESC);
            this.grpDeltaAtom.Controls.Add(this.textBoxSTRTYPE);
            this.grpDeltaAtom.Controls.Add(this.fldSTRLONGNAME);
            this.grpDeltaAtom.Controls.Add(this.lblSTRLONGNAME);
            this.grpDeltaAtom.Controls.Add(this.fldSTRTYPE);
            this.grpDeltaAtom.Controls.Add(this.lblSTRTYPE);
            this.grpDeltaAtom.Controls.Add(this.fldSTRNAMECASE);
            this.grpDeltaAtom.Controls.Add(this.lblSTRNAMECASE);
            this.grpDeltaAtom.Controls.Add(this.lblLANGUE);
            this.grpDeltaAtom.Controls.Add(this.fldSTRNAME);
            this.grpDeltaAtom.Location = new System.Drawing.Point(14, 12);
            this.grpDeltaAtom.Name = "grpDeltaAtom";
            this.grpDeltaAtom.Size = new System.Drawing.Size(470, 218);
            this.grpDeltaAtom.TabIndex = 3;
            this.grpDeltaAtom.TabStop = false;
            this.grpDeltaAtom.Text = "DeltaAtom";
            // 
            // fldTextBoxModuleModNameCase
            // 
            this.fldTextBoxModuleModNameCase.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldTextBoxModuleModNameCase.BindReadOnly = true;
            this.fldTextBoxModuleModNameCase.BindVisible = true;
            this.fldTextBoxModuleModNameCase.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAMODULE", "MODNAMECASE");
            this.fldTextBoxModuleModNameCase.Location = new System.Drawing.Point(85, 78);
            this.fldTextBoxModuleModNameCase.Name = "fldTextBoxModuleModNameCase";
            this.fldTextBoxModuleModNameCase.Size = new System.Drawing.Size(188, 20);
            this.fldTextBoxModuleModNameCase.TabIndex = 54;
            // 
            // fldLabelModuleModNameCase
            // 
            this.fldLabelModuleModNameCase.BindVisible = true;
            this.fldLabelModuleModNameCase.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAMODULE", "MODNAMECASE");
            this.fldLabelModuleModNameCase.Location = new System.Drawing.Point(12, 81);
            this.fldLabelModuleModNameCase.Name = "fldLabelModuleModNameCase";
            this.fldLabelModuleModNameCase.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldLabelModuleModNameCase.Size = new System.Drawing.Size(67, 22);
            this.fldLabelModuleModNameCase.TabIndex = 53;
            // 
            // fldLabelSectionSectFullPath
            // 
            this.fldLabelSectionSectFullPath.BindVisible = true;
            this.fldLabelSectionSectFullPath.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTASECTION", "SECTFULLPATH");
            this.fldLabelSectionSectFullPath.Location = new System.Drawing.Point(12, 53);
            this.fldLabelSectionSectFullPath.Name = "fldLabelSectionSectFullPath";
            this.fldLabelSectionSectFullPath.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldLabelSectionSectFullPath.Size = new System.Drawing.Size(67, 22);
            this.fldLabelSectionSectFullPath.TabIndex = 52;
            // 
            // fldLabelSysAppSystName
            // 
            this.fldLabelSysAppSystName.BindVisible = true;
            this.fldLabelSysAppSystName.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTASYS", "APPSYSTNAME");
            this.fldLabelSysAppSystName.Location = new System.Drawing.Point(12, 25);
            this.fldLabelSysAppSystName.Name = "fldLabelSysAppSystName";
            this.fldLabelSysAppSystName.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldLabelSysAppSystName.Size = new System.Drawing.Size(67, 22);
            this.fldLabelSysAppSystName.TabIndex = 51;
            // 
            // fldTextBoxSectionSectFullPath
            // 
            this.fldTextBoxSectionSectFullPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldTextBoxSectionSectFullPath.BindReadOnly = true;
            this.fldTextBoxSectionSectFullPath.BindVisible = true;
            this.fldTextBoxSectionSectFullPath.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTASECTION", "SECTFULLPATH");
            this.fldTextBoxSectionSectFullPath.Location = new System.Drawing.Point(85, 50);
            this.fldTextBoxSectionSectFullPath.Name = "fldTextBoxSectionSectFullPath";
            this.fldTextBoxSectionSectFullPath.Size = new System.Drawing.Size(188, 20);
            this.fldTextBoxSectionSectFullPath.TabIndex = 50;
            // 
            // fldTextBoxSysAppSystNameCase
            // 
            this.fldTextBoxSysAppSystNameCase.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldTextBoxSysAppSystNameCase.BindReadOnly = true;
            this.fldTextBoxSysAppSystNameCase.BindVisible = true;
            this.fldTextBoxSysAppSystNameCase.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTASYS", "APPSYSTNAMECASE");
            this.fldTextBoxSysAppSystNameCase.Location = new System.Drawing.Point(85, 22);
            this.fldTextBoxSysAppSystNameCase.Name = "fldTextBoxSysAppSystNameCase";
            this.fldTextBoxSysAppSystNameCase.Size = new System.Drawing.Size(188, 20);
            this.fldTextBoxSysAppSystNameCase.TabIndex = 49;
            // 
            // dalteRiaFieldLANGUE
            // 
            this.dalteRiaFieldLANGUE.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dalteRiaFieldLANGUE.BackColor = System.Drawing.SystemColors.Window;
            this.dalteRiaFieldLANGUE.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dalteRiaFieldLANGUE.DropDownWidth = 162;
            this.dalteRiaFieldLANGUE.FieldName = "LANGUE";
            this.dalteRiaFieldLANGUE.Location = new System.Drawing.Point(85, 106);
            this.dalteRiaFieldLANGUE.Name = "dalteRiaFieldLANGUE";
            this.dalteRiaFieldLANGUE.RowsetName = "DELTAATOM";
            this.dalteRiaFieldLANGUE.Size = new System.Drawing.Size(188, 23);
            this.dalteRiaFieldLANGUE.TabIndex = 30;
            // 
            // fldLinkLabelDescription
            // 
            this.fldLinkLabelDescription.BindVisible = true;
            this.fldLinkLabelDescription.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAATOM", "STRDESC");
            this.fldLinkLabelDescription.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.fldLinkLabelDescription.Location = new System.Drawing.Point(12, 219);
            this.fldLinkLabelDescription.Name = "fldLinkLabelDescription";
            this.fldLinkLabelDescription.Size = new System.Drawing.Size(67, 13);
            this.fldLinkLabelDescription.TabIndex = 17;
            this.fldLinkLabelDescription.TabStop = true;
            this.fldLinkLabelDescription.Visible = false;
            this.fldLinkLabelDescription.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.fldLinkLabelDescription_LinkClicked);
            // 
            // dalteRiaFieldSTRDESC
            // 
            this.dalteRiaFieldSTRDESC.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dalteRiaFieldSTRDESC.BackColor = System.Drawing.SystemColors.Window;
            this.dalteRiaFieldSTRDESC.DropDownWidth = 382;
            this.dalteRiaFieldSTRDESC.FieldName = "STRDESC";
            this.dalteRiaFieldSTRDESC.Location = new System.Drawing.Point(85, 219);
            this.dalteRiaFieldSTRDESC.Multiline = true;
            this.dalteRiaFieldSTRDESC.Name = "dalteRiaFieldSTRDESC";
            this.dalteRiaFieldSTRDESC.RowsetName = "DELTAATOM";
            this.dalteRiaFieldSTRDESC.Size = new System.Drawing.Size(369, 20);
            this.dalteRiaFieldSTRDESC.TabIndex = 16;
            this.dalteRiaFieldSTRDESC.Visible = false;
            // 
            // textBoxSTRTYPE
            // 
            this.textBoxSTRTYPE.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxSTRTYPE.Location = new System.Drawing.Point(85, 163);
            this.textBoxSTRTYPE.Name = "textBoxSTRTYPE";
            this.textBoxSTRTYPE.Size = new System.Drawing.Size(369, 20);
            this.textBoxSTRTYPE.TabIndex = 15;
            // 
            // fldSTRLONGNAME
            // 
            this.fldSTRLONGNAME.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldSTRLONGNAME.BindReadOnly = true;
            this.fldSTRLONGNAME.BindVisible = true;
            this.fldSTRLONGNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAATOM", "STRLONGNAME");
            this.fldSTRLONGNAME.Location = new System.Drawing.Point(85, 191);
            this.fldSTRLONGNAME.Name = "fldSTRLONGNAME";
            this.fldSTRLONGNAME.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldSTRLONGNAME.Size = new System.Drawing.Size(369, 20);
            this.fldSTRLONGNAME.TabIndex = 12;
            // 
            // lblSTRLONGNAME
            // 
            this.lblSTRLONGNAME.BindVisible = true;
            this.lblSTRLONGNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAATOM", "STRLONGNAME");
            this.lblSTRLONGNAME.Location = new System.Drawing.Point(12, 195);
            this.lblSTRLONGNAME.Name = "lblSTRLONGNAME";
            this.lblSTRLONGNAME.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblSTRLONGNAME.Size = new System.Drawing.Size(61, 16);
            this.lblSTRLONGNAME.TabIndex = 11;
            // 
            // fldSTRTYPE
            // 
            this.fldSTRTYPE.BindReadOnly = true;
            this.fldSTRTYPE.BindVisible = true;
            this.fldSTRTYPE.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAATOM", "STRTYPE");
            this.fldSTRTYPE.Location = new System.Drawing.Point(85, 163);
            this.fldSTRTYPE.Name = "fldSTRTYPE";
            this.fldSTRTYPE.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldSTRTYPE.Size = new System.Drawing.Size(369, 20);
            this.fldSTRTYPE.TabIndex = 10;
            // 
            // lblSTRTYPE
            // 
            this.lblSTRTYPE.BindVisible = true;
            this.lblSTRTYPE.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAATOM", "STRTYPE");
            this.lblSTRTYPE.Location = new System.Drawing.Point(12, 167);
            this.lblSTRTYPE.Name = "lblSTRTYPE";
            this.lblSTRTYPE.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblSTRTYPE.Size = new System.Drawing.Size(61, 22);
            this.lblSTRTYPE.TabIndex = 9;
            // 
            // fldSTRNAMECASE
            // 
            this.fldSTRNAMECASE.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldSTRNAMECASE.BindReadOnly = true;
            this.fldSTRNAMECASE.BindVisible = true;
            this.fldSTRNAMECASE.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAATOM", "STRNAMECASE");
            this.fldSTRNAMECASE.Location = new System.Drawing.Point(85, 135);
            this.fldSTRNAMECASE.Name = "fldSTRNAMECASE";
            this.fldSTRNAMECASE.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldSTRNAMECASE.Size = new System.Drawing.Size(369, 20);
            this.fldSTRNAMECASE.TabIndex = 6;
            // 
            // lblSTRNAMECASE
            // 
            this.lblSTRNAMECASE.BindVisible = true;
            this.lblSTRNAMECASE.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAATOM", "STRNAMECASE");
            this.lblSTRNAMECASE.Location = new System.Drawing.Point(12, 139);
            this.lblSTRNAMECASE.Name = "lblSTRNAMECASE";
            this.lblSTRNAMECASE.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblSTRNAMECASE.Size = new System.Drawing.Size(61, 22);
            this.lblSTRNAMECASE.TabIndex = 5;
            // 
            // lblLANGUE
            // 
            this.lblLANGUE.BindVisible = true;
            this.lblLANGUE.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAATOM", "LANGUE");
            this.lblLANGUE.Location = new System.Drawing.Point(12, 110);
            this.lblLANGUE.Name = "lblLANGUE";
            this.lblLANGUE.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblLANGUE.Size = new System.Drawing.Size(61, 22);
            this.lblLANGUE.TabIndex = 3;
            // 
            // fldSTRNAME
            // 
            this.fldSTRNAME.BindReadOnly = true;
            this.fldSTRNAME.BindVisible = true;
            this.fldSTRNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAATOM", "STRNAME");
            this.fldSTRNAME.Location = new System.Drawing.Point(85, 135);
            this.fldSTRNAME.Name = "fldSTRNAME";
            this.fldSTRNAME.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldSTRNAME.Size = new System.Drawing.Size(369, 20);
            this.fldSTRNAME.TabIndex = 8;
            // 
            // DeltaAtomControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpDeltaAtom);
            this.MinimumSize = new System.Drawing.Size(500, 200);
            this.Name = "DeltaAtomControl";
            this.Size = new System.Drawing.Size(500, 243);
            this.Load += new System.EventHandler(this.DeltaAtomControl_Load);
            this.grpDeltaAtom.ResumeLayout(false);
            this.grpDeltaAtom.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grpDeltaAtom;
        private FldTextBox fldSTRLONGNAME;
        private FldLabel lblSTRLONGNAME;
        private FldTextBox fldSTRTYPE;
        private FldLabel lblSTRTYPE;
        private FldTextBox fldSTRNAME;
        private FldTextBox fldSTRNAMECASE;
        private FldLabel lblSTRNAMECASE;
        private FldLabel lblLANGUE;
        private System.Windows.Forms.TextBox textBoxSTRTYPE;
        private DalteRiaField dalteRiaFieldSTRDESC;
        private FldLinkLabel fldLinkLabelDescription;
        private DalteRiaField dalteRiaFieldLANGUE;
        private FldTextBox fldTextBoxModuleModNameCase;
        private FldLabel fldLabelModuleModNameCase;
        private FldLabel fldLabelSectionSectFullPath;
        private FldLabel fldLabelSysAppSystName;
        private FldTextBox fldTextBoxSectionSectFullPath;
        private FldTextBox fldTextBoxSysAppSystNameCase;
    }
}
