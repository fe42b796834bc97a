/*
 * Shows one DELTAAPPMACROARG record in one group box: the editable QUNAME, QUDEFANS, QUDESC and
 * QUINDEX fields, a disabled QUSUBST field and a QUSTATE_MACRO_ARG combo box, below read-only
 * DELTASYS, DELTASECTION and DELTAPROGRAM fields. The constructor passes the translator to the
 * base class and then builds this layout.
 */
#region Using directives

using System;
using System.Drawing;
using System.Windows.Forms;

using DalteRia;
using DalteRia.Toolkit.Window;

#endregion

namespace sollazo.Delta.DeltaReportForms {
    public class DeltaAppMacroArgControl    : DeltaReportBaseControl {
        #region Class members

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox grpDeltaProgramTxt;
        private DalteRia.Toolkit.Window.FldTextBox fldAPPNAMECASE;
        private DalteRia.Toolkit.Window.FldLabel lblAPPNAME;
        private DalteRia.Toolkit.Window.FldLabel fldLabelSectionSectFullPath;
        private DalteRia.Toolkit.Window.FldLabel fldLabelSysAppSystName;
        private DalteRia.Toolkit.Window.FldTextBox fldTextBoxSectionSectFullPath;
        private DalteRia.Toolkit.Window.FldTextBox fldTextBoxSysAppSystNameCase;
        private DalteRia.DalteRiaField fldQUSTATE_MACRO_ARG;
        private DalteRia.DalteRiaStat staQUSUBST;
        private DalteRia.DalteRiaStat staQUDEFANS;
        private DalteRia.DalteRiaField fldQUSUBST;
        private DalteRia.DalteRiaField fldQUDEFANS;
        private DalteRia.DalteRiaStat staQUDESC;
        private DalteRia.DalteRiaField fldQUDESC;
        private DalteRia.DalteRiaStat staQUINDEX;
        private DalteRia.DalteRiaField fldQUINDEX;
        private DalteRia.DalteRiaField fldQUNAME;
        private DalteRia.Toolkit.Window.FldLabel fldLabel1;

        #region UserControl override methods

        /// <summary>
        /// Reports fldQUNAME as the key field; fldLabel1, on the same row, is bound to that same
        /// QUNAME field.
        /// </summary>
        protected override  System.Windows.Forms.Control GetKeyField() {
            return fldQUNAME;
        }

        #endregion

        #endregion
    
        #region Constructor
        public DeltaAppMacroArgControl(ControlTextTranslator translator) :
            base(translator) {
            InitializeComponent();
        }
        #endregion

        #region Reporting legacy code

        /// <summary>
        /// Disposes the components container only when disposing is true, and only if it was ever
        /// assigned, since InitializeComponent never sets it.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended while the child controls are added, then resumed once at the end.
        /// </summary>
        private void InitializeComponent() {
this.grpDeltaProgramTxt = new System.Windows.Forms.GroupBox();
this.fldLabel1 = new DalteRia.Toolkit.Window.FldLabel();
this.fldQUSTATE_MACRO_ARG = new DalteRia.DalteRiaField();
this.staQUSUBST = new DalteRia.DalteRiaStat();
this.staQUDEFANS = new DalteRia.DalteRiaStat();
this.fldQUSUBST = new DalteRia.DalteRiaField();
this.fldQUDEFANS = new DalteRia.DalteRiaField();
this.staQUDESC = new DalteRia.DalteRiaStat();
this.fldQUDESC = new DalteRia.DalteRiaField();
this.staQUINDEX = new DalteRia.DalteRiaStat();
this.fldQUINDEX = new DalteRia.DalteRiaField();
this.fldQUNAME = new DalteRia.DalteRiaField();
this.fldLabelSectionSectFullPath = new DalteRia.Toolkit.Window.FldLabel();
this.fldLabelSysAppSystName = new DalteRia.Toolkit.Window.FldLabel();
this.fldTextBoxSectionSectFullPath = new DalteRia.Toolkit.Window.FldTextBox();
this.fldTextBoxSysAppSystNameCase = new DalteRia.Toolkit.Window.FldTextBox();
this.fldAPPNAMECASE = new DalteRia.Toolkit.Window.FldTextBox();
this.lblAPPNAME = new DalteRia.Toolkit.Window.FldLabel();
this.grpDeltaProgramTxt.SuspendLayout();
this.SuspendLayout();
// 
// grpDeltaProgramTxt
// 
this.grpDeltaProgramTxt.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
this.grpDeltaProgramTxt.Controls.Add(this.fldLabel1);
this.grpDeltaProgramTxt.Controls.Add(this.fldQUSTATE_MACRO_ARG);
this.grpDeltaProgramTxt.Controls.Add(this.staQUSUBST);
this.grpDeltaProgramTxt.Controls.Add(this.staQUDEFANS);
this.grpDeltaProgramTxt.Controls.Add(this.fldQUSUBST);
this.grpDeltaProgramTxt.Controls.Add(this.fldQUDEFANS);
this.grpDeltaProgramTxt.Controls.Add(this.staQUDESC);
this.grpDeltaProgramTxt.Controls.Add(this.fldQUDESC);
this.grpDeltaProgramTxt.Controls.Add(this.staQUINDEX);
this.grpDeltaProgramTxt.Controls.Add(this.fldQUINDEX);
this.grpDeltaProgramTxt.Controls.Add(this.fldQUNAME);
this.grpDeltaProgramTxt.Controls.Add(this.fldLabelSectionSectFullPath);
this.grpDeltaProgramTxt.Controls.Add(this.fldLabelSysAppSystName);
this.grpDeltaProgramTxt.Controls.Add(this.fldTextBoxSectionSectFullPath);
this.grpDeltaProgramTxt.Controls.Add(this.fldTextBoxSysAppSystNameCase);
this.grpDeltaProgramTxt.Controls.Add(this.fldAPPNAMECASE);
this.grpDeltaProgramTxt.Controls.Add(this.lblAPPNAME);
this.grpDeltaProgramTxt.Location = new System.Drawing.Point(15, 13);
this.grpDeltaProgramTxt.Name = "grpDeltaProgramTxt";
this.grpDeltaProgramTxt.Size = new System.Drawing.Size(464, 466);
this.grpDeltaProgramTxt.TabIndex = 3;
this.grpDeltaProgramTxt.TabStop = false;
this.grpDeltaProgramTxt.Text = "DeltaProgramTxt";
// 
// fldLabel1
// 
this.fldLabel1.BindVisible = true;
this.fldLabel1.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAAPPMACROARG", "QUNAME");
this.fldLabel1.Location = new System.Drawing.Point(12, 103);
this.fldLabel1.Name = "fldLabel1";
this.fldLabel1.RightToLeft = System.Windows.Forms.RightToLeft.No;
this.fldLabel1.Size = new System.Drawing.Size(67, 22);
this.fldLabel1.TabIndex = 72;
// 
// fldQUSTATE_MACRO_ARG
// 
this.fldQUSTATE_MACRO_ARG.BackColor = System.Drawing.Color.Transparent;
this.fldQUSTATE_MACRO_ARG.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
this.fldQUSTATE_MACRO_ARG.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
this.fldQUSTATE_MACRO_ARG.ControlType = DalteRia.CtlType.IndependentComboBox;
this.fldQUSTATE_MACRO_ARG.DropDownWidth = 41;
this.fldQUSTATE_MACRO_ARG.FieldName = "QUSTATE_MACRO_ARG";
this.fldQUSTATE_MACRO_ARG.Location = new System.Drawing.Point(113, 235);
this.fldQUSTATE_MACRO_ARG.Name = "fldQUSTATE_MACRO_ARG";
this.fldQUSTATE_MACRO_ARG.Placement = DalteRia.Placement.Default;
this.fldQUSTATE_MACRO_ARG.RowsetName = "DELTAAPPMACROARG";
this.fldQUSTATE_MACRO_ARG.ScrollBars = System.Windows.Forms.ScrollBars.None;
this.fldQUSTATE_MACRO_ARG.Size = new System.Drawing.Size(190, 44);
this.fldQUSTATE_MACRO_ARG.TabIndex = 71;
this.fldQUSTATE_MACRO_ARG.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
// 
// staQUSUBST
// 
this.staQUSUBST.AtomType = DalteRia.AtomType.Message;
this.staQUSUBST.ControlType = DalteRia.CtlType.StaticText;
this.staQUSUBST.FieldName = "QUSUBST";
this.staQUSUBST.Location = new System.Drawing.Point(15, 209);
this.staQUSUBST.Name = "staQUSUBST";
this.staQUSUBST.Prefix = false;
this.staQUSUBST.RowsetName = "DELTAAPPMACROARG";
this.staQUSUBST.Size = new System.Drawing.Size(79, 27);
this.staQUSUBST.TabIndex = 69;
this.staQUSUBST.TabStop = false;
this.staQUSUBST.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
// 
// staQUDEFANS
// 
this.staQUDEFANS.AtomType = DalteRia.AtomType.Message;
this.staQUDEFANS.ControlType = DalteRia.CtlType.StaticText;
this.staQUDEFANS.FieldName = "QUDEFANS";
this.staQUDEFANS.Location = new System.Drawing.Point(15, 131);
this.staQUDEFANS.Name = "staQUDEFANS";
this.staQUDEFANS.Prefix = false;
this.staQUDEFANS.RowsetName = "DELTAAPPMACROARG";
this.staQUDEFANS.Size = new System.Drawing.Size(81, 20);
this.staQUDEFANS.TabIndex = 63;
this.staQUDEFANS.TabStop = false;
this.staQUDEFANS.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
// 
// fldQUSUBST
// 
this.fldQUSUBST.BackColor = System.Drawing.SystemColors.Control;
this.fldQUSUBST.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
this.fldQUSUBST.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
this.fldQUSUBST.ControlType = DalteRia.CtlType.SINGLE_LINE_EDIT;
this.fldQUSUBST.DropDownWidth = 424;
this.fldQUSUBST.Enabled = false;
this.fldQUSUBST.FieldName = "QUSUBST";
this.fldQUSUBST.Location = new System.Drawing.Point(113, 209);
this.fldQUSUBST.Name = "fldQUSUBST";
this.fldQUSUBST.Placement = DalteRia.Placement.OnLeft;
this.fldQUSUBST.RowsetName = "DELTAAPPMACROARG";
this.fldQUSUBST.ScrollBars = System.Windows.Forms.ScrollBars.None;
this.fldQUSUBST.Size = new System.Drawing.Size(345, 20);
this.fldQUSUBST.TabIndex = 70;
this.fldQUSUBST.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
// 
// fldQUDEFANS
// 
this.fldQUDEFANS.BackColor = System.Drawing.SystemColors.Window;
this.fldQUDEFANS.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
this.fldQUDEFANS.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
this.fldQUDEFANS.ControlType = DalteRia.CtlType.SINGLE_LINE_EDIT;
this.fldQUDEFANS.DropDownWidth = 424;
this.fldQUDEFANS.FieldName = "QUDEFANS";
this.fldQUDEFANS.Location = new System.Drawing.Point(113, 131);
this.fldQUDEFANS.Name = "fldQUDEFANS";
this.fldQUDEFANS.Placement = DalteRia.Placement.OnLeft;
this.fldQUDEFANS.RowsetName = "DELTAAPPMACROARG";
this.fldQUDEFANS.ScrollBars = System.Windows.Forms.ScrollBars.None;
this.fldQUDEFANS.Size = new System.Drawing.Size(345, 20);
this.fldQUDEFANS.TabIndex = 64;
this.fldQUDEFANS.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
// 
// staQUDESC
// 
this.staQUDESC.AtomType = DalteRia.AtomType.Message;
this.staQUDESC.ControlType = DalteRia.CtlType.StaticText;
this.staQUDESC.FieldName = "QUDESC";
this.staQUDESC.Location = new System.Drawing.Point(15, 157);
this.staQUDESC.Name = "staQUDESC";
this.staQUDESC.Prefix = false;
this.staQUDESC.RowsetName = "DELTAAPPMACROARG";
this.staQUDESC.Size = new System.Drawing.Size(81, 20);
this.staQUDESC.TabIndex = 65;
this.staQUDESC.TabStop = false;
this.staQUDESC.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
// 
// fldQUDESC
// 
this.fldQUDESC.BackColor = System.Drawing.SystemColors.Window;
this.fldQUDESC.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
this.fldQUDESC.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
this.fldQUDESC.ControlType = DalteRia.CtlType.SINGLE_LINE_EDIT;
this.fldQUDESC.DropDownWidth = 424;
this.fldQUDESC.FieldName = "QUDESC";
this.fldQUDESC.Location = new System.Drawing.Point(113, 157);
this.fldQUDESC.Name = "fldQUDESC";
this.fldQUDESC.Placement = DalteRia.Placement.OnLeft;
this.fldQUDESC.RowsetName = "DELTAAPPMACROARG";
this.fldQUDESC.ScrollBars = System.Windows.Forms.ScrollBars.None;
this.fldQUDESC.Size = new System.Drawing.Size(345, 20);
this.fldQUDESC.TabIndex = 66;
this.fldQUDESC.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
// 
// staQUINDEX
// 
this.staQUINDEX.AtomType = DalteRia.AtomType.Message;
this.staQUINDEX.ControlType = DalteRia.CtlType.StaticText;
this.staQUINDEX.FieldName = "QUINDEX";
this.staQUINDEX.Location = new System.Drawing.Point(15, 183);
this.staQUINDEX.Name = "staQUINDEX";
this.staQUINDEX.Prefix = false;
this.staQUINDEX.RowsetName = "DELTAAPPMACROARG";
this.staQUINDEX.Size = new System.Drawing.Size(88, 20);
this.staQUINDEX.TabIndex = 67;
this.staQUINDEX.TabStop = false;
this.staQUINDEX.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
// 
// fldQUINDEX
// 
this.fldQUINDEX.BackColor = System.Drawing.SystemColors.Window;
this.fldQUINDEX.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
this.fldQUINDEX.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
this.fldQUINDEX.ControlType = DalteRia.CtlType.SINGLE_LINE_EDIT;
this.fldQUINDEX.DropDownWidth = 41;
this.fldQUINDEX.FieldName = "QUINDEX";
this.fldQUINDEX.Location = new System.Drawing.Point(113, 183);
this.fldQUINDEX.Name = "fldQUINDEX";
this.fldQUINDEX.Placement = DalteRia.Placement.OnLeft;
this.fldQUINDEX.RowsetName = "DELTAAPPMACROARG";
this.fldQUINDEX.ScrollBars = System.Windows.Forms.ScrollBars.None;
this.fldQUINDEX.Size = new System.Drawing.Size(41, 20);
this.fldQUINDEX.TabIndex = 68;
this.fldQUINDEX.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
// 
// fldQUNAME
// 
this.fldQUNAME.BackColor = System.Drawing.SystemColors.Window;
this.fldQUNAME.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
this.fldQUNAME.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
this.fldQUNAME.ControlType = DalteRia.CtlType.SINGLE_LINE_EDIT;
this.fldQUNAME.DropDownWidth = 424;
this.fldQUNAME.FieldName = "QUNAME";
this.fldQUNAME.Location = new System.Drawing.Point(113, 103);
this.fldQUNAME.Name = "fldQUNAME";
this.fldQUNAME.Placement = DalteRia.Placement.OnLeft;
this.fldQUNAME.RowsetName = "DELTAAPPMACROARG";
this.fldQUNAME.ScrollBars = System.Windows.Forms.ScrollBars.None;
this.fldQUNAME.Size = new System.Drawing.Size(345, 22);
this.fldQUNAME.TabIndex = 62;
this.fldQUNAME.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
// 
// fldLabelSectionSectFullPath
// 
this.fldLabelSectionSectFullPath.BindVisible = true;
this.fldLabelSectionSectFullPath.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTASECTION", "SECTFULLPATH");
this.fldLabelSectionSectFullPath.Location = new System.Drawing.Point(12, 51);
this.fldLabelSectionSectFullPath.Name = "fldLabelSectionSectFullPath";
this.fldLabelSectionSectFullPath.RightToLeft = System.Windows.Forms.RightToLeft.No;
this.fldLabelSectionSectFullPath.Size = new System.Drawing.Size(67, 20);
this.fldLabelSectionSectFullPath.TabIndex = 60;
// 
// fldLabelSysAppSystName
// 
this.fldLabelSysAppSystName.BindVisible = true;
this.fldLabelSysAppSystName.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTASYS", "APPSYSTNAME");
this.fldLabelSysAppSystName.Location = new System.Drawing.Point(12, 25);
this.fldLabelSysAppSystName.Name = "fldLabelSysAppSystName";
this.fldLabelSysAppSystName.RightToLeft = System.Windows.Forms.RightToLeft.No;
this.fldLabelSysAppSystName.Size = new System.Drawing.Size(67, 20);
this.fldLabelSysAppSystName.TabIndex = 59;
// 
// fldTextBoxSectionSectFullPath
// 
this.fldTextBoxSectionSectFullPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
this.fldTextBoxSectionSectFullPath.BindReadOnly = true;
this.fldTextBoxSectionSectFullPath.BindVisible = true;
this.fldTextBoxSectionSectFullPath.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTASECTION", "SECTFULLPATH");
this.fldTextBoxSectionSectFullPath.Location = new System.Drawing.Point(113, 51);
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
this.fldTextBoxSysAppSystNameCase.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTASYS", "APPSYSTNAMECASE");
this.fldTextBoxSysAppSystNameCase.Location = new System.Drawing.Point(113, 25);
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
this.fldAPPNAMECASE.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAPROGRAM", "APPNAMECASE");
this.fldAPPNAMECASE.Location = new System.Drawing.Point(113, 77);
this.fldAPPNAMECASE.Name = "fldAPPNAMECASE";
this.fldAPPNAMECASE.RightToLeft = System.Windows.Forms.RightToLeft.No;
this.fldAPPNAMECASE.Size = new System.Drawing.Size(165, 20);
this.fldAPPNAMECASE.TabIndex = 13;
// 
// lblAPPNAME
// 
this.lblAPPNAME.BindVisible = true;
this.lblAPPNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAPROGRAM", "APPNAME");
this.lblAPPNAME.Location = new System.Drawing.Point(12, 77);
this.lblAPPNAME.Name = "lblAPPNAME";
this.lblAPPNAME.RightToLeft = System.Windows.Forms.RightToLeft.No;
this.lblAPPNAME.Size = new System.Drawing.Size(67, 20);
this.lblAPPNAME.TabIndex = 12;
// 
// DeltaAppMacroArgControl
// 
this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
this.Controls.Add(this.grpDeltaProgramTxt);
this.MinimumSize = new System.Drawing.Size(500, 306);
this.Name = "DeltaAppMacroArgControl";
this.Size = new System.Drawing.Size(500, 502);
this.grpDeltaProgramTxt.ResumeLayout(false);
this.grpDeltaProgramTxt.PerformLayout();
this.ResumeLayout(false);
        }
        #endregion
    }
}
