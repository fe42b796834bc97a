/*
 * Shows one DELTAMENUITEM record in a WinForms user control, with read-only context fields from
 * DELTASYS, DELTASECTION and DELTAMODULE. All of these fields sit in one group box that is
 * anchored on all sides. Each field control names the rowset and field it binds to. The base class
 * receives the key control from GetKeyField. Clicking the notes link asks the base class to raise
 * a text comparison for the notes field.
 */
using DalteRia;
using DalteRia.Toolkit;
using DalteRia.Toolkit.Window;
using System.Windows.Forms;

namespace sollazo.Delta.DeltaReportForms
{
    /// <summary>
    /// Keys: MITEMNAME
    /// </summary>
    public class DeltaMenuItemControl : DeltaReportBaseControl
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox grpDeltaMenuItem;
        private DalteRia.Toolkit.Window.FldTextBox fldMITEMSDESC;
        private DalteRia.Toolkit.Window.FldLabel lblMITEMSDESC;
        private DalteRia.Toolkit.Window.FldLabel lblMITEMALIVE;
        private DalteRia.Toolkit.Window.FldTextBox fldMITEMACCEL;
        private DalteRia.Toolkit.Window.FldLabel lblMITEMACCEL;
        private DalteRia.Toolkit.Window.FldTextBox fldMITEMPOS;
        private DalteRia.Toolkit.Window.FldLabel lblMITEMPOS;
        private DalteRia.Toolkit.Window.FldTextBox fldMITEMFATHER;
        private DalteRia.Toolkit.Window.FldLabel lblMITEMFATHER;
        private DalteRia.Toolkit.Window.FldTextBox fldACTIONNAME;
        private DalteRia.Toolkit.Window.FldLabel lblACTIONNAME;
        private DalteRia.Toolkit.Window.FldLabel lblMITEMTYPE;
        private DalteRia.Toolkit.Window.FldTextBox fldMITEMNAME;
        private DalteRia.Toolkit.Window.FldLabel lblMITEMNAME;
        private DalteRia.Toolkit.Window.FldCheckBox fldCheckBoxMITEMALIVE;
        private DalteRia.Toolkit.Window.FldCheckBox fldCheckBoxMITEMATTR;
        private DalteRia.Toolkit.Window.FldLinkLabel fldLinkLabelMITEMNOTES;
        private DalteRia.DalteRiaField dalteRiaFieldMITEMNOTES;
        private DalteRia.Toolkit.Window.FldLabel fldLabelMITEMATTR;
        private DalteRia.DalteRiaField dalteRiaFieldMITEMTYPE;
        private DalteRia.Toolkit.Window.FldTextBox fldTextBoxModuleModNameCase;
        private DalteRia.Toolkit.Window.FldLabel fldLabelModuleModNameCase;
        private DalteRia.Toolkit.Window.FldLabel fldLabelSectionSectFullPath;
        private DalteRia.Toolkit.Window.FldLabel fldLabelSysAppSystName;
        private DalteRia.Toolkit.Window.FldTextBox fldTextBoxSectionSectFullPath;
        private DalteRia.Toolkit.Window.FldTextBox fldTextBoxSysAppSystNameCase;
        public DeltaMenuItemControl(ControlTextTranslator translator)
            : base(translator)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Supplies the MITEMNAME text box as the key control, matching the Keys summary above.
        /// </summary>
        protected override Control GetKeyField()
        {
            return fldMITEMNAME;
        }

        private void fldLinkLabelMITEMNOTES_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Passes the field definition rather than the shown text, so the comparison targets
            // the MITEMNOTES column of DELTAMENUITEM.
            RaiseTextComparisonEvent(dalteRiaFieldMITEMNOTES.FieldDef);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // InitializeComponent never assigns components, so this null check keeps Dispose
                // from throwing. Child controls are disposed through base.Dispose.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended on the group box and the control while children are added and
        /// positioned, so it runs once when resumed at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpDeltaMenuItem = new System.Windows.Forms.GroupBox();
            this.fldTextBoxModuleModNameCase = new DalteRia.Toolkit.Window.FldTextBox();
            this.fldLabelModuleModNameCase = new DalteRia.Toolkit.Window.FldLabel();
            this.fldLabelSectionSectFullPath = new DalteRia.Toolkit.Window.FldLabel();
            this.fldLabelSysAppSystName = new DalteRia.Toolkit.Window.FldLabel();
            this.fldTextBoxSectionSectFullPath = new DalteRia.Toolkit.Window.FldTextBox();
            this.fldTextBoxSysAppSystNameCase = new DalteRia.Toolkit.Window.FldTextBox();
            this.dalteRiaFieldMITEMTYPE = new DalteRia.DalteRiaField();
            this.fldCheckBoxMITEMALIVE = new DalteRia.Toolkit.Window.FldCheckBox();
            this.fldLabelMITEMATTR = new DalteRia.Toolkit.Window.FldLabel();
            this.fldCheckBoxMITEMATTR = new DalteRia.Toolkit.Window.FldCheckBox();
            this.fldLinkLabelMITEMNOTES = new DalteRia.Toolkit.Window.FldLinkLabel();
            this.dalteRiaFieldMITEMNOTES = new DalteRia.DalteRiaField();
            this.fldMITEMSDESC = new DalteRia.Toolkit.Window.FldTextBox();
            this.lblMITEMSDESC = new DalteRia.Toolkit.Window.FldLabel();
            this.lblMITEMALIVE = new DalteRia.Toolkit.Window.FldLabel();
            this.fldMITEMACCEL = new DalteRia.Toolkit.Window.FldTextBox();
            this.lblMITEMACCEL = new DalteRia.Toolkit.Window.FldLabel();
            this.fldMITEMPOS = new DalteRia.Toolkit.Window.FldTextBox();
            this.lblMITEMPOS = new DalteRia.Toolkit.Window.FldLabel();
            this.fldMITEMFATHER = new DalteRia.Toolkit.Window.FldTextBox();
            this.lblMITEMFATHER = new DalteRia.Toolkit.Window.FldLabel();
            this.fldACTIONNAME = new DalteRia.Toolkit.Window.FldTextBox();
            this.lblACTIONNAME = new DalteRia.Toolkit.Window.FldLabel();
            this.lblMITEMTYPE = new DalteRia.Toolkit.Window.FldLabel();
            this.fldMITEMNAME = new DalteRia.Toolkit.Window.FldTextBox();
            this.lblMITEMNAME = new DalteRia.Toolkit.Window.FldLabel();
            this.grpDeltaMenuItem.SuspendLayout();
            this.SuspendLayout();
            this.grpDeltaMenuItem.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.grpDeltaMenuItem.Controls.Add(this.fldTextBoxModuleModNameCase);
            this.grpDeltaMenuItem.Controls.Add(this.fldLabelModuleModNameCase);
            this.grpDeltaMenuItem.Controls.Add(this.fldLabelSectionSectFullPath);
            this.grpDeltaMenuItem.Controls.Add(this.fldLabelSysAppSystName);
            this.grpDeltaMenuItem.Controls.Add(this.fldTextBoxSectionSectFullPath);
            this.grpDeltaMenuItem.Controls.Add(this.fldTextBoxSysAppSystNameCase);
            this.grpDeltaMenuItem.Controls.Add(this.dalteRiaFieldMITEMTYPE);
            this.grpDeltaMenuItem.Controls.Add(this.fldCheckBoxMITEMALIVE);
            this.grpDeltaMenuItem.Controls.Add(this.fldLabelMITEMATTR);
            this.grpDeltaMenuItem.Controls.Add(this.fldCheckBoxMITEMATTR);
            this.grpDeltaMenuItem.Controls.Add(this.fldLinkLabelMITEMNOTES);
            this.grpDeltaMenuItem.Controls.Add(this.dalteRiaFieldMITEMNOTES);
            this.grpDeltaMenuItem.Controls.Add(this.fldMITEMSDESC);
            this.grpDeltaMenuItem.Controls.Add(this.lblMITEMSDESC);
            this.grpDeltaMenuItem.Controls.Add(this.lblMITEMALIVE);
            this.grpDeltaMenuItem.Controls.Add(this.fldMITEMACCEL);
            this.grpDeltaMenuItem.Controls.Add(this.lblMITEMACCEL);
            this.grpDeltaMenuItem.Controls.Add(this.fldMITEMPOS);
            this.grpDeltaMenuItem.Controls.Add(this.lblMITEMPOS);
            this.grpDeltaMenuItem.Controls.Add(this.fldMITEMFATHER);
            this.grpDeltaMenuItem.Controls.Add(this.lblMITEMFATHER);
            this.grpDeltaMenuItem.Controls.Add(this.fldACTIONNAME);
            this.grpDeltaMenuItem.Controls.Add(this.lblACTIONNAME);
            this.grpDeltaMenuItem.Controls.Add(this.lblMITEMTYPE);
            this.grpDeltaMenuItem.Controls.Add(this.fldMITEMNAME);
            this.grpDeltaMenuItem.Controls.Add(this.lblMITEMNAME);
            this.grpDeltaMenuItem.Location = new System.Drawing.Point(15, 13);
            this.grpDeltaMenuItem.Name = "grpDeltaMenuItem";
            this.grpDeltaMenuItem.Size = new System.Drawing.Size(469, 448);
            this.grpDeltaMenuItem.TabIndex = 3;
            this.grpDeltaMenuItem.TabStop = false;
            this.grpDeltaMenuItem.Text = "DeltaMenuItem";
            this.fldTextBoxModuleModNameCase.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.fldTextBoxModuleModNameCase.BindReadOnly = true;
            this.fldTextBoxModuleModNameCase.BindVisible = true;
            this.fldTextBoxModuleModNameCase.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAMODULE", "MODNAMECASE");
            this.fldTextBoxModuleModNameCase.Location = new System.Drawing.Point(137, 75);
            this.fldTextBoxModuleModNameCase.Name = "fldTextBoxModuleModNameCase";
            this.fldTextBoxModuleModNameCase.Size = new System.Drawing.Size(178, 20);
            this.fldTextBoxModuleModNameCase.TabIndex = 62;
            this.fldLabelModuleModNameCase.BindVisible = true;
            this.fldLabelModuleModNameCase.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAMODULE", "MODNAMECASE");
            this.fldLabelModuleModNameCase.Location = new System.Drawing.Point(12, 78);
            this.fldLabelModuleModNameCase.Name = "fldLabelModuleModNameCase";
            this.fldLabelModuleModNameCase.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldLabelModuleModNameCase.Size = new System.Drawing.Size(67, 22);
            this.fldLabelModuleModNameCase.TabIndex = 61;
            this.fldLabelSectionSectFullPath.BindVisible = true;
            this.fldLabelSectionSectFullPath.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTASECTION", "SECTFULLPATH");
            this.fldLabelSectionSectFullPath.Location = new System.Drawing.Point(12, 50);
            this.fldLabelSectionSectFullPath.Name = "fldLabelSectionSectFullPath";
            this.fldLabelSectionSectFullPath.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldLabelSectionSectFullPath.Size = new System.Drawing.Size(67, 22);
            this.fldLabelSectionSectFullPath.TabIndex = 60;
            this.fldLabelSysAppSystName.BindVisible = true;
            this.fldLabelSysAppSystName.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTASYS", "APPSYSTNAME");
            this.fldLabelSysAppSystName.Location = new System.Drawing.Point(12, 25);
            this.fldLabelSysAppSystName.Name = "fldLabelSysAppSystName";
            this.fldLabelSysAppSystName.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldLabelSysAppSystName.Size = new System.Drawing.Size(67, 22);
            this.fldLabelSysAppSystName.TabIndex = 59;
            this.fldTextBoxSectionSectFullPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.fldTextBoxSectionSectFullPath.BindReadOnly = true;
            this.fldTextBoxSectionSectFullPath.BindVisible = true;
            this.fldTextBoxSectionSectFullPath.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTASECTION", "SECTFULLPATH");
            this.fldTextBoxSectionSectFullPath.Location = new System.Drawing.Point(137, 47);
            this.fldTextBoxSectionSectFullPath.Name = "fldTextBoxSectionSectFullPath";
            this.fldTextBoxSectionSectFullPath.Size = new System.Drawing.Size(178, 20);
            this.fldTextBoxSectionSectFullPath.TabIndex = 58;
            this.fldTextBoxSysAppSystNameCase.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.fldTextBoxSysAppSystNameCase.BindReadOnly = true;
            this.fldTextBoxSysAppSystNameCase.BindVisible = true;
            this.fldTextBoxSysAppSystNameCase.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTASYS", "APPSYSTNAMECASE");
            this.fldTextBoxSysAppSystNameCase.Location = new System.Drawing.Point(137, 19);
            this.fldTextBoxSysAppSystNameCase.Name = "fldTextBoxSysAppSystNameCase";
            this.fldTextBoxSysAppSystNameCase.Size = new System.Drawing.Size(178, 20);
            this.fldTextBoxSysAppSystNameCase.TabIndex = 57;
            this.dalteRiaFieldMITEMTYPE.BackColor = System.Drawing.Color.Transparent;
            this.dalteRiaFieldMITEMTYPE.DropDownWidth = 324;
            this.dalteRiaFieldMITEMTYPE.FieldName = "MITEMTYPE";
            this.dalteRiaFieldMITEMTYPE.Location = new System.Drawing.Point(137, 187);
            this.dalteRiaFieldMITEMTYPE.Name = "dalteRiaFieldMITEMTYPE";
            this.dalteRiaFieldMITEMTYPE.RowsetName = "DELTAMENUITEM";
            this.dalteRiaFieldMITEMTYPE.Size = new System.Drawing.Size(297, 22);
            this.dalteRiaFieldMITEMTYPE.TabIndex = 31;
            this.fldCheckBoxMITEMALIVE.BindEnabled = true;
            this.fldCheckBoxMITEMALIVE.BindVisible = true;
            this.fldCheckBoxMITEMALIVE.ChoiceIndex = 0;
            this.fldCheckBoxMITEMALIVE.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAMENUITEM", "MITEMALIVE");
            this.fldCheckBoxMITEMALIVE.Location = new System.Drawing.Point(137, 211);
            this.fldCheckBoxMITEMALIVE.Name = "fldCheckBoxMITEMALIVE";
            this.fldCheckBoxMITEMALIVE.Size = new System.Drawing.Size(16, 16);
            this.fldCheckBoxMITEMALIVE.TabIndex = 25;
            this.fldCheckBoxMITEMALIVE.Text = "Erase";
            this.fldCheckBoxMITEMALIVE.UseVisualStyleBackColor = true;
            this.fldLabelMITEMATTR.BindVisible = true;
            this.fldLabelMITEMATTR.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAMENUITEM", "MITEMATTR");
            this.fldLabelMITEMATTR.Location = new System.Drawing.Point(12, 237);
            this.fldLabelMITEMATTR.Name = "fldLabelMITEMATTR";
            this.fldLabelMITEMATTR.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldLabelMITEMATTR.Size = new System.Drawing.Size(100, 22);
            this.fldLabelMITEMATTR.TabIndex = 30;
            this.fldCheckBoxMITEMATTR.AutoSize = true;
            this.fldCheckBoxMITEMATTR.BindEnabled = true;
            this.fldCheckBoxMITEMATTR.BindVisible = true;
            this.fldCheckBoxMITEMATTR.ChoiceIndex = 0;
            this.fldCheckBoxMITEMATTR.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAMENUITEM", "MITEMATTR");
            this.fldCheckBoxMITEMATTR.Location = new System.Drawing.Point(137, 236);
            this.fldCheckBoxMITEMATTR.Name = "fldCheckBoxMITEMATTR";
            this.fldCheckBoxMITEMATTR.Size = new System.Drawing.Size(100, 17);
            this.fldCheckBoxMITEMATTR.TabIndex = 26;
            this.fldCheckBoxMITEMATTR.Text = "Change column";
            this.fldCheckBoxMITEMATTR.UseVisualStyleBackColor = true;
            this.fldLinkLabelMITEMNOTES.BindVisible = true;
            this.fldLinkLabelMITEMNOTES.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAMENUITEM", "MITEMNOTES");
            this.fldLinkLabelMITEMNOTES.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.fldLinkLabelMITEMNOTES.Location = new System.Drawing.Point(12, 343);
            this.fldLinkLabelMITEMNOTES.Name = "fldLinkLabelMITEMNOTES";
            this.fldLinkLabelMITEMNOTES.Size = new System.Drawing.Size(100, 23);
            this.fldLinkLabelMITEMNOTES.TabIndex = 29;
            this.fldLinkLabelMITEMNOTES.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.fldLinkLabelMITEMNOTES_LinkClicked);
            this.dalteRiaFieldMITEMNOTES.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dalteRiaFieldMITEMNOTES.BackColor = System.Drawing.SystemColors.Window;
            this.dalteRiaFieldMITEMNOTES.DropDownWidth = 324;
            this.dalteRiaFieldMITEMNOTES.FieldName = "MITEMNOTES";
            this.dalteRiaFieldMITEMNOTES.Location = new System.Drawing.Point(137, 343);
            this.dalteRiaFieldMITEMNOTES.Multiline = true;
            this.dalteRiaFieldMITEMNOTES.Name = "dalteRiaFieldMITEMNOTES";
            this.dalteRiaFieldMITEMNOTES.RowsetName = "DELTAMENUITEM";
            this.dalteRiaFieldMITEMNOTES.Size = new System.Drawing.Size(311, 90);
            this.dalteRiaFieldMITEMNOTES.TabIndex = 28;
            this.fldMITEMSDESC.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.fldMITEMSDESC.BindReadOnly = true;
            this.fldMITEMSDESC.BindVisible = true;
            this.fldMITEMSDESC.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAMENUITEM", "MITEMSDESC");
            this.fldMITEMSDESC.Location = new System.Drawing.Point(137, 259);
            this.fldMITEMSDESC.Name = "fldMITEMSDESC";
            this.fldMITEMSDESC.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldMITEMSDESC.Size = new System.Drawing.Size(311, 20);
            this.fldMITEMSDESC.TabIndex = 22;
            this.lblMITEMSDESC.BindVisible = true;
            this.lblMITEMSDESC.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAMENUITEM", "MITEMSDESC");
            this.lblMITEMSDESC.Location = new System.Drawing.Point(12, 262);
            this.lblMITEMSDESC.Name = "lblMITEMSDESC";
            this.lblMITEMSDESC.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblMITEMSDESC.Size = new System.Drawing.Size(100, 22);
            this.lblMITEMSDESC.TabIndex = 21;
            this.lblMITEMALIVE.BindVisible = true;
            this.lblMITEMALIVE.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAMENUITEM", "MITEMALIVE");
            this.lblMITEMALIVE.Location = new System.Drawing.Point(12, 212);
            this.lblMITEMALIVE.Name = "lblMITEMALIVE";
            this.lblMITEMALIVE.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblMITEMALIVE.Size = new System.Drawing.Size(100, 22);
            this.lblMITEMALIVE.TabIndex = 19;
            this.fldMITEMACCEL.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.fldMITEMACCEL.BindReadOnly = true;
            this.fldMITEMACCEL.BindVisible = true;
            this.fldMITEMACCEL.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAMENUITEM", "MITEMACCEL");
            this.fldMITEMACCEL.Location = new System.Drawing.Point(137, 315);
            this.fldMITEMACCEL.Name = "fldMITEMACCEL";
            this.fldMITEMACCEL.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldMITEMACCEL.Size = new System.Drawing.Size(178, 20);
            this.fldMITEMACCEL.TabIndex = 16;
            this.lblMITEMACCEL.BindVisible = true;
            this.lblMITEMACCEL.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAMENUITEM", "MITEMACCEL");
            this.lblMITEMACCEL.Location = new System.Drawing.Point(12, 318);
            this.lblMITEMACCEL.Name = "lblMITEMACCEL";
            this.lblMITEMACCEL.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblMITEMACCEL.Size = new System.Drawing.Size(100, 22);
            this.lblMITEMACCEL.TabIndex = 15;
            this.fldMITEMPOS.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.fldMITEMPOS.BindReadOnly = true;
            this.fldMITEMPOS.BindVisible = true;
            this.fldMITEMPOS.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAMENUITEM", "MITEMPOS");
            this.fldMITEMPOS.Location = new System.Drawing.Point(137, 287);
            this.fldMITEMPOS.Name = "fldMITEMPOS";
            this.fldMITEMPOS.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldMITEMPOS.Size = new System.Drawing.Size(178, 20);
            this.fldMITEMPOS.TabIndex = 14;
            this.lblMITEMPOS.BindVisible = true;
            this.lblMITEMPOS.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAMENUITEM", "MITEMPOS");
            this.lblMITEMPOS.Location = new System.Drawing.Point(12, 290);
            this.lblMITEMPOS.Name = "lblMITEMPOS";
            this.lblMITEMPOS.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblMITEMPOS.Size = new System.Drawing.Size(100, 22);
            this.lblMITEMPOS.TabIndex = 13;
            this.fldMITEMFATHER.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.fldMITEMFATHER.BindReadOnly = true;
            this.fldMITEMFATHER.BindVisible = true;
            this.fldMITEMFATHER.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAMENUITEM", "MITEMFATHER");
            this.fldMITEMFATHER.Location = new System.Drawing.Point(137, 131);
            this.fldMITEMFATHER.Name = "fldMITEMFATHER";
            this.fldMITEMFATHER.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldMITEMFATHER.Size = new System.Drawing.Size(178, 20);
            this.fldMITEMFATHER.TabIndex = 12;
            this.lblMITEMFATHER.BindVisible = true;
            this.lblMITEMFATHER.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAMENUITEM", "MITEMFATHER");
            this.lblMITEMFATHER.Location = new System.Drawing.Point(12, 134);
            this.lblMITEMFATHER.Name = "lblMITEMFATHER";
            this.lblMITEMFATHER.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblMITEMFATHER.Size = new System.Drawing.Size(100, 22);
            this.lblMITEMFATHER.TabIndex = 11;
            this.fldACTIONNAME.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.fldACTIONNAME.BindReadOnly = true;
            this.fldACTIONNAME.BindVisible = true;
            this.fldACTIONNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAMENUITEM", "ACTIONNAME");
            this.fldACTIONNAME.Location = new System.Drawing.Point(137, 159);
            this.fldACTIONNAME.Name = "fldACTIONNAME";
            this.fldACTIONNAME.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldACTIONNAME.Size = new System.Drawing.Size(178, 20);
            this.fldACTIONNAME.TabIndex = 10;
            this.lblACTIONNAME.BindVisible = true;
            this.lblACTIONNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAMENUITEM", "ACTIONNAME");
            this.lblACTIONNAME.Location = new System.Drawing.Point(12, 162);
            this.lblACTIONNAME.Name = "lblACTIONNAME";
            this.lblACTIONNAME.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblACTIONNAME.Size = new System.Drawing.Size(100, 22);
            this.lblACTIONNAME.TabIndex = 9;
            this.lblMITEMTYPE.BindVisible = true;
            this.lblMITEMTYPE.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAMENUITEM", "MITEMTYPE");
            this.lblMITEMTYPE.Location = new System.Drawing.Point(12, 187);
            this.lblMITEMTYPE.Name = "lblMITEMTYPE";
            this.lblMITEMTYPE.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblMITEMTYPE.Size = new System.Drawing.Size(100, 22);
            this.lblMITEMTYPE.TabIndex = 5;
            this.fldMITEMNAME.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.fldMITEMNAME.BindReadOnly = true;
            this.fldMITEMNAME.BindVisible = true;
            this.fldMITEMNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAMENUITEM", "MITEMNAME");
            this.fldMITEMNAME.Location = new System.Drawing.Point(137, 103);
            this.fldMITEMNAME.Name = "fldMITEMNAME";
            this.fldMITEMNAME.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldMITEMNAME.Size = new System.Drawing.Size(178, 20);
            this.fldMITEMNAME.TabIndex = 4;
            this.lblMITEMNAME.BindVisible = true;
            this.lblMITEMNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAMENUITEM", "MITEMNAME");
            this.lblMITEMNAME.Location = new System.Drawing.Point(12, 106);
            this.lblMITEMNAME.Name = "lblMITEMNAME";
            this.lblMITEMNAME.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblMITEMNAME.Size = new System.Drawing.Size(100, 22);
            this.lblMITEMNAME.TabIndex = 3;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpDeltaMenuItem);
            this.MinimumSize = new System.Drawing.Size(500, 477);
            this.Name = "DeltaMenuItemControl";
            this.Size = new System.Drawing.Size(500, 477);
            this.grpDeltaMenuItem.ResumeLayout(false);
            this.grpDeltaMenuItem.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
