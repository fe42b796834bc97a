/*
 * A Windows Forms panel that shows one DELTACRD record, together with its DELTASYS, DELTASECTION
 * and DELTAMODULE context, inside a single group box. The constructor hands the translator to the
 * base control and then builds the layout. The base class gets the key field from GetKeyField.
 * Clicking the CARDDESC link raises the base text-comparison event for that field.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DalteRia;
using DalteRia.Toolkit;
using DalteRia.Toolkit.Window;
namespace sollazo.Delta.DeltaReportForms
{
    public class DeltaRowsetTreeControl : DeltaReportBaseControl
    {
        private IContainer components;
        private GroupBox grpDeltaCrd;
        private DalteRia.Toolkit.Window.FldTextBox fldCARDSDESC;
        private FldLabel lblCARDSDESC;
        private FldLabel lblCARDOPT;
        private DalteRia.Toolkit.Window.FldTextBox fldCLASSNAME;
        private FldLabel lblCLASSNAME;
        private FldLabel lblATTRSVAL;
        private DalteRia.Toolkit.Window.FldTextBox fldCARDNAMECASE;
        private DalteRia.Toolkit.Window.FldTextBox fldCARDNAME;
        private FldLabel lblCARDNAME;
        private FldAttrsListView fldAttrsListViewATTRSVAL;
        private DalteRia.DalteRiaField dalteRiaFieldCARDOPT;
        private DalteRia.Toolkit.Window.FldLinkLabel fldLinkLabelCARDDESC;
        private DalteRia.DalteRiaField dalteRiaFieldCARDDESC;
        private DalteRia.Toolkit.Window.FldTextBox fldTextBoxModuleModNameCase;
        private DalteRia.Toolkit.Window.FldLabel fldLabelModuleModNameCase;
        private DalteRia.Toolkit.Window.FldLabel fldLabelSectionSectFullPath;
        private DalteRia.Toolkit.Window.FldLabel fldLabelSysAppSystName;
        private DalteRia.Toolkit.Window.FldTextBox fldTextBoxSectionSectFullPath;
        private DalteRia.Toolkit.Window.FldTextBox fldTextBoxSysAppSystNameCase;

        public DeltaRowsetTreeControl(ControlTextTranslator translator)
            : base(translator)
        {
            this.InitializeComponent();
        }//ctor

        protected override Control GetKeyField()
        {
            return fldCARDNAME;
        }//GetKeyField

        private void fldLinkLabelCARDDESC_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Passes the definition of the multiline CARDDESC field, not of the link label, so the
            // comparison works on the description value.
            RaiseTextComparisonEvent(dalteRiaFieldCARDDESC.FieldDef);
        }

        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit Dispose, not during finalization.
            // base.Dispose still releases the child controls.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each control binds by rowset and field name, either through FieldFullName or through
        /// RowsetName/FieldName. Layout is suspended while the controls are placed and resumed once
        /// at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpDeltaCrd = new GroupBox();
            this.fldTextBoxModuleModNameCase = new FldTextBox();
            this.fldLabelModuleModNameCase = new FldLabel();
            this.fldLabelSectionSectFullPath = new FldLabel();
            this.fldLabelSysAppSystName = new FldLabel();
            this.fldTextBoxSectionSectFullPath = new FldTextBox();
            this.fldTextBoxSysAppSystNameCase = new FldTextBox();
            this.fldLinkLabelCARDDESC = new FldLinkLabel();
            this.dalteRiaFieldCARDDESC = new DalteRia.DalteRiaField();
            this.dalteRiaFieldCARDOPT = new DalteRia.DalteRiaField();
            this.fldAttrsListViewATTRSVAL = new FldAttrsListView();
            this.fldCARDSDESC = new FldTextBox();
            this.lblATTRSVAL = new FldLabel();
            this.lblCARDSDESC = new FldLabel();
            this.lblCARDOPT = new FldLabel();
            this.fldCLASSNAME = new FldTextBox();
            this.lblCLASSNAME = new FldLabel();
            this.fldCARDNAMECASE = new FldTextBox();
            this.fldCARDNAME = new FldTextBox();
            this.lblCARDNAME = new FldLabel();
            this.grpDeltaCrd.SuspendLayout();
            this.SuspendLayout();

            this.grpDeltaCrd.Anchor = ((AnchorStyles)((((AnchorStyles.Top |
                AnchorStyles.Bottom)
                        | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.grpDeltaCrd.Controls.Add(this.fldTextBoxModuleModNameCase);
            this.grpDeltaCrd.Controls.Add(this.fldLabelModuleModNameCase);
            this.grpDeltaCrd.Controls.Add(this.fldLabelSectionSectFullPath);
            this.grpDeltaCrd.Controls.Add(this.fldLabelSysAppSystName);
            this.grpDeltaCrd.Controls.Add(this.fldTextBoxSectionSectFullPath);
            this.grpDeltaCrd.Controls.Add(this.fldTextBoxSysAppSystNameCase);
            this.grpDeltaCrd.Controls.Add(this.fldLinkLabelCARDDESC);
            this.grpDeltaCrd.Controls.Add(this.dalteRiaFieldCARDDESC);
            this.grpDeltaCrd.Controls.Add(this.dalteRiaFieldCARDOPT);
            this.grpDeltaCrd.Controls.Add(this.fldAttrsListViewATTRSVAL);
            this.grpDeltaCrd.Controls.Add(this.fldCARDSDESC);
            this.grpDeltaCrd.Controls.Add(this.lblATTRSVAL);
            this.grpDeltaCrd.Controls.Add(this.lblCARDSDESC);
            this.grpDeltaCrd.Controls.Add(this.lblCARDOPT);
            this.grpDeltaCrd.Controls.Add(this.fldCLASSNAME);
            this.grpDeltaCrd.Controls.Add(this.lblCLASSNAME);
            this.grpDeltaCrd.Controls.Add(this.fldCARDNAMECASE);
            this.grpDeltaCrd.Controls.Add(this.fldCARDNAME);
            this.grpDeltaCrd.Controls.Add(this.lblCARDNAME);
            this.grpDeltaCrd.Location = new Point(18, 15);
            this.grpDeltaCrd.Name = "grpDeltaCrd";
            this.grpDeltaCrd.Size = new Size(463, 408);
            this.grpDeltaCrd.TabIndex = 3;
            this.grpDeltaCrd.TabStop = false;
            this.grpDeltaCrd.Text = "DeltaCrd";

            this.fldTextBoxModuleModNameCase.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                       | AnchorStyles.Right)));
            this.fldTextBoxModuleModNameCase.BindReadOnly = true;
            this.fldTextBoxModuleModNameCase.BindVisible = true;
            this.fldTextBoxModuleModNameCase.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAMODULE", "MODNAMECASE");
            this.fldTextBoxModuleModNameCase.Location = new Point(176, 78);
            this.fldTextBoxModuleModNameCase.Name = "fldTextBoxModuleModNameCase";
            this.fldTextBoxModuleModNameCase.Size = new Size(171, 20);
            this.fldTextBoxModuleModNameCase.TabIndex = 66;

            this.fldLabelModuleModNameCase.BindVisible = true;
            this.fldLabelModuleModNameCase.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAMODULE", "MODNAMECASE");
            this.fldLabelModuleModNameCase.Location = new Point(12, 81);
            this.fldLabelModuleModNameCase.Name = "fldLabelModuleModNameCase";
            this.fldLabelModuleModNameCase.RightToLeft = RightToLeft.No;
            this.fldLabelModuleModNameCase.Size = new Size(67, 22);
            this.fldLabelModuleModNameCase.TabIndex = 65;

            this.fldLabelSectionSectFullPath.BindVisible = true;
            this.fldLabelSectionSectFullPath.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTASECTION", "SECTFULLPATH");
            this.fldLabelSectionSectFullPath.Location = new Point(12, 53);
            this.fldLabelSectionSectFullPath.Name = "fldLabelSectionSectFullPath";
            this.fldLabelSectionSectFullPath.RightToLeft = RightToLeft.No;
            this.fldLabelSectionSectFullPath.Size = new Size(67, 22);
            this.fldLabelSectionSectFullPath.TabIndex = 64;

            this.fldLabelSysAppSystName.BindVisible = true;
            this.fldLabelSysAppSystName.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTASYS", "APPSYSTNAME");
            this.fldLabelSysAppSystName.Location = new Point(12, 25);
            this.fldLabelSysAppSystName.Name = "fldLabelSysAppSystName";
            this.fldLabelSysAppSystName.RightToLeft = RightToLeft.No;
            this.fldLabelSysAppSystName.Size = new Size(67, 22);
            this.fldLabelSysAppSystName.TabIndex = 63;

            this.fldTextBoxSectionSectFullPath.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                       | AnchorStyles.Right)));
            this.fldTextBoxSectionSectFullPath.BindReadOnly = true;
            this.fldTextBoxSectionSectFullPath.BindVisible = true;
            this.fldTextBoxSectionSectFullPath.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTASECTION", "SECTFULLPATH");
            this.fldTextBoxSectionSectFullPath.Location = new Point(176, 50);
            this.fldTextBoxSectionSectFullPath.Name = "fldTextBoxSectionSectFullPath";
            this.fldTextBoxSectionSectFullPath.Size = new Size(171, 20);
            this.fldTextBoxSectionSectFullPath.TabIndex = 62;

            this.fldTextBoxSysAppSystNameCase.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                       | AnchorStyles.Right)));
            this.fldTextBoxSysAppSystNameCase.BindReadOnly = true;
            this.fldTextBoxSysAppSystNameCase.BindVisible = true;
            this.fldTextBoxSysAppSystNameCase.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTASYS", "APPSYSTNAMECASE");
            this.fldTextBoxSysAppSystNameCase.Location = new Point(176, 22);
            this.fldTextBoxSysAppSystNameCase.Name = "fldTextBoxSysAppSystNameCase";
            this.fldTextBoxSysAppSystNameCase.Size = new Size(171, 20);
            this.fldTextBoxSysAppSystNameCase.TabIndex = 61;

            this.fldLinkLabelCARDDESC.BindVisible = true;
            this.fldLinkLabelCARDDESC.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTACRD", "CARDDESC");
            this.fldLinkLabelCARDDESC.LinkBehavior = LinkBehavior.HoverUnderline;
            this.fldLinkLabelCARDDESC.Location = new Point(12, 300);
            this.fldLinkLabelCARDDESC.Name = "fldLinkLabelCARDDESC";
            this.fldLinkLabelCARDDESC.Size = new Size(106, 22);
            this.fldLinkLabelCARDDESC.TabIndex = 35;
            this.fldLinkLabelCARDDESC.LinkClicked += new LinkLabelLinkClickedEventHandler(this.fldLinkLabelCARDDESC_LinkClicked);

            this.dalteRiaFieldCARDDESC.Anchor = ((AnchorStyles)((((AnchorStyles.Top |
                AnchorStyles.Bottom)
                        | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.dalteRiaFieldCARDDESC.BackColor = SystemColors.Window;
            this.dalteRiaFieldCARDDESC.DropDownWidth = 267;
            this.dalteRiaFieldCARDDESC.FieldName = "CARDDESC";
            this.dalteRiaFieldCARDDESC.Location = new Point(176, 300);
            this.dalteRiaFieldCARDDESC.Multiline = true;
            this.dalteRiaFieldCARDDESC.Name = "dalteRiaFieldCARDDESC";
            this.dalteRiaFieldCARDDESC.RowsetName = "DELTACRD";
            this.dalteRiaFieldCARDDESC.Size = new Size(267, 91);
            this.dalteRiaFieldCARDDESC.TabIndex = 34;

            this.dalteRiaFieldCARDOPT.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.dalteRiaFieldCARDOPT.BackColor = SystemColors.Window;
            this.dalteRiaFieldCARDOPT.ComboBoxStyle = ComboBoxStyle.DropDownList;
            this.dalteRiaFieldCARDOPT.DropDownWidth = 162;
            this.dalteRiaFieldCARDOPT.FieldName = "CARDOPT";
            this.dalteRiaFieldCARDOPT.Location = new Point(176, 190);
            this.dalteRiaFieldCARDOPT.Name = "dalteRiaFieldCARDOPT";
            this.dalteRiaFieldCARDOPT.RowsetName = "DELTACRD";
            this.dalteRiaFieldCARDOPT.Size = new Size(267, 23);
            this.dalteRiaFieldCARDOPT.TabIndex = 33;

            this.fldAttrsListViewATTRSVAL.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                       | AnchorStyles.Right)));
            this.fldAttrsListViewATTRSVAL.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTACRD", "ATTRSVAL");
            this.fldAttrsListViewATTRSVAL.Items.AddRange(new ListViewItem[] {
            new ListViewItem("[DELTACRD.ATTRSVAL]")});
            this.fldAttrsListViewATTRSVAL.Location = new Point(176, 219);
            this.fldAttrsListViewATTRSVAL.Name = "fldAttrsListViewATTRSVAL";
            this.fldAttrsListViewATTRSVAL.Size = new Size(267, 73);
            this.fldAttrsListViewATTRSVAL.TabIndex = 17;
            this.fldAttrsListViewATTRSVAL.UseCompatibleStateImageBehavior = false;
            this.fldAttrsListViewATTRSVAL.View = View.Details;

            this.fldCARDSDESC.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                       | AnchorStyles.Right)));
            this.fldCARDSDESC.BindReadOnly = true;
            this.fldCARDSDESC.BindVisible = true;
            this.fldCARDSDESC.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTACRD", "CARDSDESC");
            this.fldCARDSDESC.Location = new Point(176, 134);
            this.fldCARDSDESC.Name = "fldCARDSDESC";
            this.fldCARDSDESC.RightToLeft = RightToLeft.No;
            this.fldCARDSDESC.Size = new Size(267, 20);
            this.fldCARDSDESC.TabIndex = 16;

            this.lblATTRSVAL.BindVisible = true;
            this.lblATTRSVAL.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTACRD", "ATTRSVAL");
            this.lblATTRSVAL.Location = new Point(12, 223);
            this.lblATTRSVAL.Name = "lblATTRSVAL";
            this.lblATTRSVAL.RightToLeft = RightToLeft.No;
            this.lblATTRSVAL.Size = new Size(168, 22);
            this.lblATTRSVAL.TabIndex = 9;

            this.lblCARDSDESC.BindVisible = true;
            this.lblCARDSDESC.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTACRD", "CARDSDESC");
            this.lblCARDSDESC.Location = new Point(12, 138);
            this.lblCARDSDESC.Name = "lblCARDSDESC";
            this.lblCARDSDESC.RightToLeft = RightToLeft.No;
            this.lblCARDSDESC.Size = new Size(168, 22);
            this.lblCARDSDESC.TabIndex = 15;

            this.lblCARDOPT.BindVisible = true;
            this.lblCARDOPT.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTACRD", "CARDOPT");
            this.lblCARDOPT.Location = new Point(12, 194);
            this.lblCARDOPT.Name = "lblCARDOPT";
            this.lblCARDOPT.RightToLeft = RightToLeft.No;
            this.lblCARDOPT.Size = new Size(158, 22);
            this.lblCARDOPT.TabIndex = 13;

            this.fldCLASSNAME.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                       | AnchorStyles.Right)));
            this.fldCLASSNAME.BindReadOnly = true;
            this.fldCLASSNAME.BindVisible = true;
            this.fldCLASSNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTACRD", "CLASSNAME");
            this.fldCLASSNAME.Location = new Point(176, 162);
            this.fldCLASSNAME.Name = "fldCLASSNAME";
            this.fldCLASSNAME.RightToLeft = RightToLeft.No;
            this.fldCLASSNAME.Size = new Size(267, 20);
            this.fldCLASSNAME.TabIndex = 12;

            this.lblCLASSNAME.BindVisible = true;
            this.lblCLASSNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTACRD", "CLASSNAME");
            this.lblCLASSNAME.Location = new Point(12, 166);
            this.lblCLASSNAME.Name = "lblCLASSNAME";
            this.lblCLASSNAME.RightToLeft = RightToLeft.No;
            this.lblCLASSNAME.Size = new Size(168, 22);
            this.lblCLASSNAME.TabIndex = 11;

            this.fldCARDNAMECASE.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                       | AnchorStyles.Right)));
            this.fldCARDNAMECASE.BindReadOnly = true;
            this.fldCARDNAMECASE.BindVisible = true;
            this.fldCARDNAMECASE.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTACRD", "CARDNAMECASE");
            this.fldCARDNAMECASE.Location = new Point(176, 106);
            this.fldCARDNAMECASE.Name = "fldCARDNAMECASE";
            this.fldCARDNAMECASE.RightToLeft = RightToLeft.No;
            this.fldCARDNAMECASE.Size = new Size(267, 20);
            this.fldCARDNAMECASE.TabIndex = 6;

            this.fldCARDNAME.BindReadOnly = true;
            this.fldCARDNAME.BindVisible = true;
            this.fldCARDNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTACRD", "CARDNAME");
            this.fldCARDNAME.Location = new Point(192, 106);
            this.fldCARDNAME.Name = "fldCARDNAME";
            this.fldCARDNAME.RightToLeft = RightToLeft.No;
            this.fldCARDNAME.Size = new Size(155, 20);
            this.fldCARDNAME.TabIndex = 4;

            this.lblCARDNAME.BindVisible = true;
            this.lblCARDNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTACRD", "CARDNAME");
            this.lblCARDNAME.Location = new Point(12, 109);
            this.lblCARDNAME.Name = "lblCARDNAME";
            this.lblCARDNAME.RightToLeft = RightToLeft.No;
            this.lblCARDNAME.Size = new Size(168, 22);
            this.lblCARDNAME.TabIndex = 3;

            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.grpDeltaCrd);
            this.MinimumSize = new Size(500, 440);
            this.Name = "DeltaRowsetTreeControl";
            this.Size = new Size(500, 440);
            this.grpDeltaCrd.ResumeLayout(false);
            this.grpDeltaCrd.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
