/*
 * Lays out a panel for one DELTAMENUITEMTXT row. A group box holds labels and read-only text boxes
 * bound to system, section, module and menu item columns. It also holds a language drop-down list
 * flagged as key, required and shown on insert. The constructor passes the translator to the base
 * control, then the designer code builds and places every child control.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DalteRia;
using DalteRia.Toolkit;
using System.Resources;
using DalteRia.Toolkit.Window;


namespace sollazo.Delta.DeltaReportForms
{
    public class DeltaMenuItemTxtControl : DeltaReportBaseControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The group box is anchored on all four sides, so it resizes with the control, whose
        /// minimum size is 500 by 143.
        /// </summary>
        private System.Windows.Forms.GroupBox grpDeltaMenuItemTxt;
        private DalteRia.Toolkit.Window.FldTextBox fldMITEMTEXT;
        private DalteRia.Toolkit.Window.FldLabel lblMITEMTEXT;
        private DalteRia.Toolkit.Window.FldLabel lblLANGUE;
        /// <summary>
        /// Unlike the other bound fields, this independent combo box is bound by separate rowset
        /// and field names rather than a full field name.
        /// </summary>
        private DalteRia.DalteRiaField dalteRiaFieldLANGUE;
        private DalteRia.Toolkit.Window.FldTextBox fldMITEMNAME;
        private DalteRia.Toolkit.Window.FldLabel lblMITEMNAME;
        private DalteRia.Toolkit.Window.FldTextBox fldTextBoxModuleModNameCase;
        private DalteRia.Toolkit.Window.FldLabel fldLabelModuleModNameCase;
        private DalteRia.Toolkit.Window.FldLabel fldLabelSectionSectFullPath;
        private DalteRia.Toolkit.Window.FldLabel fldLabelSysAppSystName;
        private DalteRia.Toolkit.Window.FldTextBox fldTextBoxSectionSectFullPath;
        private DalteRia.Toolkit.Window.FldTextBox fldTextBoxSysAppSystNameCase;

        public DeltaMenuItemTxtControl(ControlTextTranslator translator)
            : base(translator)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns the key field of this control.
        /// </summary>
        protected override Control GetKeyField()
        {
            // Hands the base class the language drop-down, matching that control's KeyField
            // placement flag.
            return dalteRiaFieldLANGUE;
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The container is released only when disposing is true; base disposal runs in both
            // cases.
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
            this.grpDeltaMenuItemTxt = new System.Windows.Forms.GroupBox();
            this.fldTextBoxModuleModNameCase = new DalteRia.Toolkit.Window.FldTextBox();
            this.fldLabelModuleModNameCase = new DalteRia.Toolkit.Window.FldLabel();
            this.fldLabelSectionSectFullPath = new DalteRia.Toolkit.Window.FldLabel();
            this.fldLabelSysAppSystName = new DalteRia.Toolkit.Window.FldLabel();
            this.fldTextBoxSectionSectFullPath = new DalteRia.Toolkit.Window.FldTextBox();
            this.fldTextBoxSysAppSystNameCase = new DalteRia.Toolkit.Window.FldTextBox();
            this.fldMITEMNAME = new DalteRia.Toolkit.Window.FldTextBox();
            this.lblMITEMNAME = new DalteRia.Toolkit.Window.FldLabel();
            this.dalteRiaFieldLANGUE = new DalteRia.DalteRiaField();
            this.fldMITEMTEXT = new DalteRia.Toolkit.Window.FldTextBox();
            this.lblMITEMTEXT = new DalteRia.Toolkit.Window.FldLabel();
            this.lblLANGUE = new DalteRia.Toolkit.Window.FldLabel();
            this.grpDeltaMenuItemTxt.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpDeltaMenuItemTxt
            // 
            this.grpDeltaMenuItemTxt.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpDeltaMenuItemTxt.Controls.Add(this.fldTextBoxModuleModNameCase);
            this.grpDeltaMenuItemTxt.Controls.Add(this.fldLabelModuleModNameCase);
            this.grpDeltaMenuItemTxt.Controls.Add(this.fldLabelSectionSectFullPath);
            this.grpDeltaMenuItemTxt.Controls.Add(this.fldLabelSysAppSystName);
            this.grpDeltaMenuItemTxt.Controls.Add(this.fldTextBoxSectionSectFullPath);
            this.grpDeltaMenuItemTxt.Controls.Add(this.fldTextBoxSysAppSystNameCase);
            this.grpDeltaMenuItemTxt.Controls.Add(this.fldMITEMNAME);
            this.grpDeltaMenuItemTxt.Controls.Add(this.lblMITEMNAME);
            this.grpDeltaMenuItemTxt.Controls.Add(this.dalteRiaFieldLANGUE);
            this.grpDeltaMenuItemTxt.Controls.Add(this.fldMITEMTEXT);
            this.grpDeltaMenuItemTxt.Controls.Add(this.lblMITEMTEXT);
            this.grpDeltaMenuItemTxt.Controls.Add(this.lblLANGUE);
            this.grpDeltaMenuItemTxt.Location = new System.Drawing.Point(13, 14);
            this.grpDeltaMenuItemTxt.Name = "grpDeltaMenuItemTxt";
            this.grpDeltaMenuItemTxt.Size = new System.Drawing.Size(466, 200);
            this.grpDeltaMenuItemTxt.TabIndex = 3;
            this.grpDeltaMenuItemTxt.TabStop = false;
            this.grpDeltaMenuItemTxt.Text = "DeltaMenuItemTxt";
            // 
            // fldTextBoxModuleModNameCase
            // 
            this.fldTextBoxModuleModNameCase.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldTextBoxModuleModNameCase.BindReadOnly = true;
            this.fldTextBoxModuleModNameCase.BindVisible = true;
            this.fldTextBoxModuleModNameCase.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAMODULE", "MODNAMECASE");
            this.fldTextBoxModuleModNameCase.Location = new System.Drawing.Point(115, 78);
            this.fldTextBoxModuleModNameCase.Name = "fldTextBoxModuleModNameCase";
            this.fldTextBoxModuleModNameCase.Size = new System.Drawing.Size(178, 20);
            this.fldTextBoxModuleModNameCase.TabIndex = 70;
            // 
            // fldLabelModuleModNameCase
            // 
            this.fldLabelModuleModNameCase.BindVisible = true;
            this.fldLabelModuleModNameCase.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAMODULE", "MODNAMECASE");
            this.fldLabelModuleModNameCase.Location = new System.Drawing.Point(12, 81);
            this.fldLabelModuleModNameCase.Name = "fldLabelModuleModNameCase";
            this.fldLabelModuleModNameCase.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldLabelModuleModNameCase.Size = new System.Drawing.Size(67, 22);
            this.fldLabelModuleModNameCase.TabIndex = 69;
            // 
            // fldLabelSectionSectFullPath
            // 
            this.fldLabelSectionSectFullPath.BindVisible = true;
            this.fldLabelSectionSectFullPath.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTASECTION", "SECTFULLPATH");
            this.fldLabelSectionSectFullPath.Location = new System.Drawing.Point(12, 53);
            this.fldLabelSectionSectFullPath.Name = "fldLabelSectionSectFullPath";
            this.fldLabelSectionSectFullPath.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldLabelSectionSectFullPath.Size = new System.Drawing.Size(67, 22);
            this.fldLabelSectionSectFullPath.TabIndex = 68;
            // 
            // fldLabelSysAppSystName
            // 
            this.fldLabelSysAppSystName.BindVisible = true;
            this.fldLabelSysAppSystName.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTASYS", "APPSYSTNAME");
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
            this.fldTextBoxSectionSectFullPath.Location = new System.Drawing.Point(115, 50);
            this.fldTextBoxSectionSectFullPath.Name = "fldTextBoxSectionSectFullPath";
            this.fldTextBoxSectionSectFullPath.Size = new System.Drawing.Size(178, 20);
            this.fldTextBoxSectionSectFullPath.TabIndex = 66;
            // 
            // fldTextBoxSysAppSystNameCase
            // 
            this.fldTextBoxSysAppSystNameCase.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldTextBoxSysAppSystNameCase.BindReadOnly = true;
            this.fldTextBoxSysAppSystNameCase.BindVisible = true;
            this.fldTextBoxSysAppSystNameCase.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTASYS", "APPSYSTNAMECASE");
            this.fldTextBoxSysAppSystNameCase.Location = new System.Drawing.Point(115, 22);
            this.fldTextBoxSysAppSystNameCase.Name = "fldTextBoxSysAppSystNameCase";
            this.fldTextBoxSysAppSystNameCase.Size = new System.Drawing.Size(178, 20);
            this.fldTextBoxSysAppSystNameCase.TabIndex = 65;
            // 
            // fldMITEMNAME
            // 
            this.fldMITEMNAME.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldMITEMNAME.BindReadOnly = true;
            this.fldMITEMNAME.BindVisible = true;
            this.fldMITEMNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAMENUITEM", "MITEMNAME");
            this.fldMITEMNAME.Location = new System.Drawing.Point(115, 106);
            this.fldMITEMNAME.Name = "fldMITEMNAME";
            this.fldMITEMNAME.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldMITEMNAME.Size = new System.Drawing.Size(178, 20);
            this.fldMITEMNAME.TabIndex = 64;
            // 
            // lblMITEMNAME
            // 
            this.lblMITEMNAME.BindVisible = true;
            this.lblMITEMNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAMENUITEM", "MITEMNAME");
            this.lblMITEMNAME.Location = new System.Drawing.Point(12, 109);
            this.lblMITEMNAME.Name = "lblMITEMNAME";
            this.lblMITEMNAME.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblMITEMNAME.Size = new System.Drawing.Size(100, 22);
            this.lblMITEMNAME.TabIndex = 63;
            // 
            // dalteRiaFieldLANGUE
            // 
            this.dalteRiaFieldLANGUE.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dalteRiaFieldLANGUE.BackColor = System.Drawing.SystemColors.Window;
            this.dalteRiaFieldLANGUE.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dalteRiaFieldLANGUE.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dalteRiaFieldLANGUE.ControlType = DalteRia.CtlType.IndependentComboBox;
            this.dalteRiaFieldLANGUE.DropDownWidth = 162;
            this.dalteRiaFieldLANGUE.FieldName = "LANGUE";
            this.dalteRiaFieldLANGUE.RowsetName = "DELTAMENUITEMTXT";
            this.dalteRiaFieldLANGUE.Location = new System.Drawing.Point(115, 134);
            this.dalteRiaFieldLANGUE.Name = "dalteRiaFieldLANGUE";
            this.dalteRiaFieldLANGUE.Placement = ((DalteRia.Placement)((((DalteRia.Placement.Default | DalteRia.Placement.KeyField) | DalteRia.Placement.Required) 
            | DalteRia.Placement.Insert)));
            this.dalteRiaFieldLANGUE.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dalteRiaFieldLANGUE.Size = new System.Drawing.Size(178, 23);
            this.dalteRiaFieldLANGUE.TabIndex = 25;
            this.dalteRiaFieldLANGUE.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // fldMITEMTEXT
            // 
            this.fldMITEMTEXT.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldMITEMTEXT.BindReadOnly = true;
            this.fldMITEMTEXT.BindVisible = true;
            this.fldMITEMTEXT.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAMENUITEMTXT", "MITEMTEXT");
            this.fldMITEMTEXT.Location = new System.Drawing.Point(115, 163);
            this.fldMITEMTEXT.Name = "fldMITEMTEXT";
            this.fldMITEMTEXT.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldMITEMTEXT.Size = new System.Drawing.Size(337, 20);
            this.fldMITEMTEXT.TabIndex = 6;
            // 
            // lblMITEMTEXT
            // 
            this.lblMITEMTEXT.BindVisible = true;
            this.lblMITEMTEXT.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAMENUITEMTXT", "MITEMTEXT");
            this.lblMITEMTEXT.Location = new System.Drawing.Point(12, 166);
            this.lblMITEMTEXT.Name = "lblMITEMTEXT";
            this.lblMITEMTEXT.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblMITEMTEXT.Size = new System.Drawing.Size(55, 22);
            this.lblMITEMTEXT.TabIndex = 5;
            // 
            // lblLANGUE
            // 
            this.lblLANGUE.BindVisible = true;
            this.lblLANGUE.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAMENUITEMTXT", "LANGUE");
            this.lblLANGUE.Location = new System.Drawing.Point(12, 135);
            this.lblLANGUE.Name = "lblLANGUE";
            this.lblLANGUE.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblLANGUE.Size = new System.Drawing.Size(55, 22);
            this.lblLANGUE.TabIndex = 3;
            // 
            // DeltaMenuItemTxtControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpDeltaMenuItemTxt);
            this.MinimumSize = new System.Drawing.Size(500, 143);
            this.Name = "DeltaMenuItemTxtControl";
            this.Size = new System.Drawing.Size(500, 231);
            this.grpDeltaMenuItemTxt.ResumeLayout(false);
            this.grpDeltaMenuItemTxt.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
