/*
 * Shows one DELTAHTMLFILE record as bound, mostly read-only fields in a single group box, together
 * with the owning system, section and module names. The file-name box is the panel's key control,
 * and clicking the description link starts a text comparison.
 */
namespace sollazo.Delta.DeltaReportForms
{
    using DalteRia;
    using DalteRia.Toolkit;
    using DalteRia.Toolkit.Window;
    using System.ComponentModel;
    using System.Windows.Forms;

    public class DeltaHtmlFileControl : DeltaReportBaseControl
    {
        private IContainer components;
        private GroupBox grpDeltaHTMLFile;
        private FldLabel lblATTRSVAL;
        private FldLabel lblISMULTILANGUAGE;
        private FldTextBox fldHTMLOPT;
        private FldLabel lblHTMLOPT;
        private FldTextBox fldHTMLFILENAMEUC;
        private FldTextBox fldHTMLFILENAME;
        private FldLabel lblHTMLFILENAME;
        private FldAttrsListView fldAttrsListViewATTRSVAL;
        private FldLinkLabel fldLinkLabelHTMLFILEDESC;
        private DalteRiaField dalteRiaFieldHTMLFILEDESC;
        private DalteRiaField dalteRiaFieldISMULTILANGUAGE;
        private FldTextBox fldTextBoxModuleModNameCase;
        private FldLabel fldLabelModuleModNameCase;
        private FldLabel fldLabelSectionSectFullPath;
        private FldLabel fldLabelSysAppSystName;
        private FldTextBox fldTextBoxSectionSectFullPath;
        private FldTextBox fldTextBoxSysAppSystNameCase;

        public DeltaHtmlFileControl(ControlTextTranslator translator)
            : base(translator)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns the file-name box, not the upper-case name box placed at the same spot.
        /// </summary>
        protected override Control GetKeyField()
        {
            return fldHTMLFILENAME;
        }

        private void fldLinkLabelHTMLFILEDESC_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Passes the description field's definition, not its text, to the base-class
            // comparison event.
            RaiseTextComparisonEvent(dalteRiaFieldHTMLFILEDESC.FieldDef);
        }

        #region Disposal

        protected override void Dispose(bool disposing)
        {
            // Only the container is disposed here, because the base Dispose releases child
            // controls.
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Binds each control to a rowset and field name, then adds it to the group box while
        /// layout is suspended.
        /// </summary>
        private void InitializeComponent()
        {
            grpDeltaHTMLFile = new System.Windows.Forms.GroupBox();
            fldTextBoxModuleModNameCase = new FldTextBox();
            fldLabelModuleModNameCase = new FldLabel();
            fldLabelSectionSectFullPath = new FldLabel();
            fldLabelSysAppSystName = new FldLabel();
            fldTextBoxSectionSectFullPath = new FldTextBox();
            fldTextBoxSysAppSystNameCase = new FldTextBox();
            dalteRiaFieldISMULTILANGUAGE = new DalteRiaField();
            fldLinkLabelHTMLFILEDESC = new FldLinkLabel();
            dalteRiaFieldHTMLFILEDESC = new DalteRiaField();
            fldAttrsListViewATTRSVAL = new FldAttrsListView();
            lblATTRSVAL = new FldLabel();
            lblISMULTILANGUAGE = new FldLabel();
            fldHTMLOPT = new FldTextBox();
            lblHTMLOPT = new FldLabel();
            fldHTMLFILENAMEUC = new FldTextBox();
            fldHTMLFILENAME = new FldTextBox();
            lblHTMLFILENAME = new FldLabel();
            grpDeltaHTMLFile.SuspendLayout();
            SuspendLayout();
            //
            // grpDeltaHTMLFile
            //
            this.grpDeltaHTMLFile.Anchor =
                ((System.Windows.Forms.AnchorStyles) (
                                                         ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                                                            | System.Windows.Forms.AnchorStyles.Left)
                                                           | System.Windows.Forms.AnchorStyles.Right))));
            this.grpDeltaHTMLFile.Controls.Add(this.fldTextBoxModuleModNameCase);
            this.grpDeltaHTMLFile.Controls.Add(this.fldLabelModuleModNameCase);
            this.grpDeltaHTMLFile.Controls.Add(this.fldLabelSectionSectFullPath);
            this.grpDeltaHTMLFile.Controls.Add(this.fldLabelSysAppSystName);
            this.grpDeltaHTMLFile.Controls.Add(this.fldTextBoxSectionSectFullPath);
            this.grpDeltaHTMLFile.Controls.Add(this.fldTextBoxSysAppSystNameCase);
            this.grpDeltaHTMLFile.Controls.Add(this.dalteRiaFieldISMULTILANGUAGE);
            this.grpDeltaHTMLFile.Controls.Add(this.fldLinkLabelHTMLFILEDESC);
            this.grpDeltaHTMLFile.Controls.Add(this.dalteRiaFieldHTMLFILEDESC);
            this.grpDeltaHTMLFile.Controls.Add(this.fldAttrsListViewATTRSVAL);
            this.grpDeltaHTMLFile.Controls.Add(this.lblATTRSVAL);
            this.grpDeltaHTMLFile.Controls.Add(this.lblISMULTILANGUAGE);
            this.grpDeltaHTMLFile.Controls.Add(this.fldHTMLOPT);
            this.grpDeltaHTMLFile.Controls.Add(this.lblHTMLOPT);
            this.grpDeltaHTMLFile.Controls.Add(this.fldHTMLFILENAMEUC);
            this.grpDeltaHTMLFile.Controls.Add(this.fldHTMLFILENAME);
            this.grpDeltaHTMLFile.Controls.Add(this.lblHTMLFILENAME);
            this.grpDeltaHTMLFile.Location = new System.Drawing.Point(17, 17);
            this.grpDeltaHTMLFile.Name = "grpDeltaHTMLFile";
            this.grpDeltaHTMLFile.Size = new System.Drawing.Size(468, 376);
            this.grpDeltaHTMLFile.TabIndex = 3;
            this.grpDeltaHTMLFile.TabStop = false;
            this.grpDeltaHTMLFile.Text = "DeltaHTMLFile";
            //
            // fldTextBoxModuleModNameCase
            //
            this.fldTextBoxModuleModNameCase.Anchor =
                ((System.Windows.Forms.AnchorStyles)
                 ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right));
            this.fldTextBoxModuleModNameCase.BindReadOnly = true;
            this.fldTextBoxModuleModNameCase.BindVisible = true;
            this.fldTextBoxModuleModNameCase.FieldFullName =
                new DalteRia.Toolkit.FldFullName("DELTAMODULE", "MODNAMECASE");
            this.fldTextBoxModuleModNameCase.Location = new System.Drawing.Point(113, 75);
            this.fldTextBoxModuleModNameCase.Name = "fldTextBoxModuleModNameCase";
            this.fldTextBoxModuleModNameCase.Size = new System.Drawing.Size(165, 20);
            this.fldTextBoxModuleModNameCase.TabIndex = 62;
            //
            // fldLabelModuleModNameCase
            //
            this.fldLabelModuleModNameCase.BindVisible = true;
            this.fldLabelModuleModNameCase.FieldFullName =
                new DalteRia.Toolkit.FldFullName("DELTAMODULE", "MODNAMECASE");
            this.fldLabelModuleModNameCase.Location = new System.Drawing.Point(12, 78);
            this.fldLabelModuleModNameCase.Name = "fldLabelModuleModNameCase";
            this.fldLabelModuleModNameCase.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldLabelModuleModNameCase.Size = new System.Drawing.Size(67, 22);
            this.fldLabelModuleModNameCase.TabIndex = 61;
            //
            // fldLabelSectionSectFullPath
            //
            this.fldLabelSectionSectFullPath.BindVisible = true;
            this.fldLabelSectionSectFullPath.FieldFullName =
                new DalteRia.Toolkit.FldFullName("DELTASECTION", "SECTFULLPATH");
            this.fldLabelSectionSectFullPath.Location = new System.Drawing.Point(12, 50);
            this.fldLabelSectionSectFullPath.Name = "fldLabelSectionSectFullPath";
            this.fldLabelSectionSectFullPath.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldLabelSectionSectFullPath.Size = new System.Drawing.Size(67, 22);
            this.fldLabelSectionSectFullPath.TabIndex = 60;
            //
            // fldLabelSysAppSystName
            //
            this.fldLabelSysAppSystName.BindVisible = true;
            this.fldLabelSysAppSystName.FieldFullName =
                new DalteRia.Toolkit.FldFullName("DELTASYS", "APPSYSTNAME");
            this.fldLabelSysAppSystName.Location = new System.Drawing.Point(12, 25);
            this.fldLabelSysAppSystName.Name = "fldLabelSysAppSystName";
            this.fldLabelSysAppSystName.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldLabelSysAppSystName.Size = new System.Drawing.Size(67, 22);
            this.fldLabelSysAppSystName.TabIndex = 59;
            //
            // fldTextBoxSectionSectFullPath
            //
            this.fldTextBoxSectionSectFullPath.Anchor =
                ((System.Windows.Forms.AnchorStyles)
                 ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right));
            this.fldTextBoxSectionSectFullPath.BindReadOnly = true;
            this.fldTextBoxSectionSectFullPath.BindVisible = true;
            this.fldTextBoxSectionSectFullPath.FieldFullName =
                new DalteRia.Toolkit.FldFullName("DELTASECTION", "SECTFULLPATH");
            this.fldTextBoxSectionSectFullPath.Location = new System.Drawing.Point(113, 47);
            this.fldTextBoxSectionSectFullPath.Name = "fldTextBoxSectionSectFullPath";
            this.fldTextBoxSectionSectFullPath.Size = new System.Drawing.Size(165, 20);
            this.fldTextBoxSectionSectFullPath.TabIndex = 58;
            //
            // fldTextBoxSysAppSystNameCase
            //
            this.fldTextBoxSysAppSystNameCase.Anchor =
                ((System.Windows.Forms.AnchorStyles)
                 ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right));
            this.fldTextBoxSysAppSystNameCase.BindReadOnly = true;
            this.fldTextBoxSysAppSystNameCase.BindVisible = true;
            this.fldTextBoxSysAppSystNameCase.FieldFullName =
                new DalteRia.Toolkit.FldFullName("DELTASYS", "APPSYSTNAMECASE");
            this.fldTextBoxSysAppSystNameCase.Location = new System.Drawing.Point(113, 19);
            this.fldTextBoxSysAppSystNameCase.Name = "fldTextBoxSysAppSystNameCase";
            this.fldTextBoxSysAppSystNameCase.Size = new System.Drawing.Size(165, 20);
            this.fldTextBoxSysAppSystNameCase.TabIndex = 57;
            //
            // dalteRiaFieldISMULTILANGUAGE
            //
            this.dalteRiaFieldISMULTILANGUAGE.BackColor = System.Drawing.Color.Transparent;
            this.dalteRiaFieldISMULTILANGUAGE.ControlType = DalteRia.CtlType.IndependentComboBox;
            this.dalteRiaFieldISMULTILANGUAGE.DropDownWidth = 215;
            this.dalteRiaFieldISMULTILANGUAGE.FieldName = "ISMULTILANGUAGE";
            this.dalteRiaFieldISMULTILANGUAGE.Location = new System.Drawing.Point(113, 165);
            this.dalteRiaFieldISMULTILANGUAGE.Name = "dalteRiaFieldISMULTILANGUAGE";
            this.dalteRiaFieldISMULTILANGUAGE.RowsetName = "DELTAHTMLFILE";
            this.dalteRiaFieldISMULTILANGUAGE.Size = new System.Drawing.Size(338, 19);
            this.dalteRiaFieldISMULTILANGUAGE.TabIndex = 20;
            //
            // fldLinkLabelHTMLFILEDESC
            //
            this.fldLinkLabelHTMLFILEDESC.BindVisible = true;
            this.fldLinkLabelHTMLFILEDESC.FieldFullName =
                new DalteRia.Toolkit.FldFullName("DELTAHTMLFILE", "HTMLFILEDESC");
            this.fldLinkLabelHTMLFILEDESC.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.fldLinkLabelHTMLFILEDESC.Location = new System.Drawing.Point(12, 268);
            this.fldLinkLabelHTMLFILEDESC.Name = "fldLinkLabelHTMLFILEDESC";
            this.fldLinkLabelHTMLFILEDESC.Size = new System.Drawing.Size(96, 23);
            this.fldLinkLabelHTMLFILEDESC.TabIndex = 19;
            this.fldLinkLabelHTMLFILEDESC.LinkClicked +=
                new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.fldLinkLabelHTMLFILEDESC_LinkClicked);
            //
            // dalteRiaFieldHTMLFILEDESC
            //
            this.dalteRiaFieldHTMLFILEDESC.Anchor =
                ((System.Windows.Forms.AnchorStyles)
                 ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                    | System.Windows.Forms.AnchorStyles.Left)
                   | System.Windows.Forms.AnchorStyles.Right)));
            this.dalteRiaFieldHTMLFILEDESC.BackColor = System.Drawing.SystemColors.Window;
            this.dalteRiaFieldHTMLFILEDESC.DropDownWidth = 338;
            this.dalteRiaFieldHTMLFILEDESC.FieldName = "HTMLFILEDESC";
            this.dalteRiaFieldHTMLFILEDESC.Location = new System.Drawing.Point(113, 268);
            this.dalteRiaFieldHTMLFILEDESC.Multiline = true;
            this.dalteRiaFieldHTMLFILEDESC.Name = "dalteRiaFieldHTMLFILEDESC";
            this.dalteRiaFieldHTMLFILEDESC.RowsetName = "DELTAHTMLFILE";
            this.dalteRiaFieldHTMLFILEDESC.Size = new System.Drawing.Size(338, 90);
            this.dalteRiaFieldHTMLFILEDESC.TabIndex = 18;
            //
            // fldAttrsListViewATTRSVAL
            //
            this.fldAttrsListViewATTRSVAL.Anchor =
                ((System.Windows.Forms.AnchorStyles)
                 ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right));
            this.fldAttrsListViewATTRSVAL.FieldFullName =
                new DalteRia.Toolkit.FldFullName("DELTAHTMLFILE", "ATTRSVAL");
            this.fldAttrsListViewATTRSVAL.Items.AddRange(new System.Windows.Forms.ListViewItem[]
                                                             {
                                                                 new System.Windows.Forms.ListViewItem(
                                                                     "[DELTAHTMLFILE.ATTRSVAL]")
                                                             });
            this.fldAttrsListViewATTRSVAL.Location = new System.Drawing.Point(113, 190);
            this.fldAttrsListViewATTRSVAL.Name = "fldAttrsListViewATTRSVAL";
            this.fldAttrsListViewATTRSVAL.Size = new System.Drawing.Size(338, 70);
            this.fldAttrsListViewATTRSVAL.TabIndex = 17;
            this.fldAttrsListViewATTRSVAL.UseCompatibleStateImageBehavior = false;
            this.fldAttrsListViewATTRSVAL.View = System.Windows.Forms.View.Details;
            //
            // lblATTRSVAL
            //
            this.lblATTRSVAL.BindVisible = true;
            this.lblATTRSVAL.FieldFullName =
                new DalteRia.Toolkit.FldFullName("DELTAHTMLFILE", "ATTRSVAL");
            this.lblATTRSVAL.Location = new System.Drawing.Point(12, 195);
            this.lblATTRSVAL.Name = "lblATTRSVAL";
            this.lblATTRSVAL.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblATTRSVAL.Size = new System.Drawing.Size(89, 22);
            this.lblATTRSVAL.TabIndex = 13;
            //
            // lblISMULTILANGUAGE
            //
            this.lblISMULTILANGUAGE.BindVisible = true;
            this.lblISMULTILANGUAGE.FieldFullName =
                new DalteRia.Toolkit.FldFullName("DELTAHTMLFILE", "ISMULTILANGUAGE");
            this.lblISMULTILANGUAGE.Location = new System.Drawing.Point(12, 165);
            this.lblISMULTILANGUAGE.Name = "lblISMULTILANGUAGE";
            this.lblISMULTILANGUAGE.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblISMULTILANGUAGE.Size = new System.Drawing.Size(89, 22);
            this.lblISMULTILANGUAGE.TabIndex = 9;
            //
            // fldHTMLOPT
            //
            this.fldHTMLOPT.Anchor =
                ((System.Windows.Forms.AnchorStyles)
                 ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right));
            this.fldHTMLOPT.BindReadOnly = true;
            this.fldHTMLOPT.BindVisible = true;
            this.fldHTMLOPT.FieldFullName =
                new DalteRia.Toolkit.FldFullName("DELTAHTMLFILE", "HTMLOPT");
            this.fldHTMLOPT.Location = new System.Drawing.Point(113, 131);
            this.fldHTMLOPT.Name = "fldHTMLOPT";
            this.fldHTMLOPT.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldHTMLOPT.Size = new System.Drawing.Size(165, 20);
            this.fldHTMLOPT.TabIndex = 8;
            //
            // lblHTMLOPT
            //
            this.lblHTMLOPT.BindVisible = true;
            this.lblHTMLOPT.FieldFullName =
                new DalteRia.Toolkit.FldFullName("DELTAHTMLFILE", "HTMLOPT");
            this.lblHTMLOPT.Location = new System.Drawing.Point(12, 135);
            this.lblHTMLOPT.Name = "lblHTMLOPT";
            this.lblHTMLOPT.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblHTMLOPT.Size = new System.Drawing.Size(89, 22);
            this.lblHTMLOPT.TabIndex = 7;
            //
            // fldHTMLFILENAMEUC
            //
            this.fldHTMLFILENAMEUC.Anchor =
                ((System.Windows.Forms.AnchorStyles)
                 ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right));
            this.fldHTMLFILENAMEUC.BindReadOnly = true;
            this.fldHTMLFILENAMEUC.BindVisible = true;
            this.fldHTMLFILENAMEUC.FieldFullName =
                new DalteRia.Toolkit.FldFullName("DELTAHTMLFILE", "HTMLFILENAMEUC");
            this.fldHTMLFILENAMEUC.Location = new System.Drawing.Point(113, 103);
            this.fldHTMLFILENAMEUC.Name = "fldHTMLFILENAMEUC";
            this.fldHTMLFILENAMEUC.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldHTMLFILENAMEUC.Size = new System.Drawing.Size(338, 20);
            this.fldHTMLFILENAMEUC.TabIndex = 6;
            //
            // fldHTMLFILENAME
            //
            this.fldHTMLFILENAME.BindReadOnly = true;
            this.fldHTMLFILENAME.BindVisible = true;
            this.fldHTMLFILENAME.FieldFullName =
                new DalteRia.Toolkit.FldFullName("DELTAHTMLFILE", "HTMLFILENAME");
            this.fldHTMLFILENAME.Location = new System.Drawing.Point(113, 103);
            this.fldHTMLFILENAME.Name = "fldHTMLFILENAME";
            this.fldHTMLFILENAME.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldHTMLFILENAME.Size = new System.Drawing.Size(338, 20);
            this.fldHTMLFILENAME.TabIndex = 4;
            //
            // lblHTMLFILENAME
            //
            this.lblHTMLFILENAME.BindVisible = true;
            this.lblHTMLFILENAME.FieldFullName =
                new DalteRia.Toolkit.FldFullName("DELTAHTMLFILE", "HTMLFILENAME");
            this.lblHTMLFILENAME.Location = new System.Drawing.Point(12, 107);
            this.lblHTMLFILENAME.Name = "lblHTMLFILENAME";
            this.lblHTMLFILENAME.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblHTMLFILENAME.Size = new System.Drawing.Size(89, 22);
            this.lblHTMLFILENAME.TabIndex = 3;
            //
            // DeltaHtmlFileControl
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpDeltaHTMLFile);
            this.MinimumSize = new System.Drawing.Size(500, 411);
            this.Name = "DeltaHtmlFileControl";
            this.Size = new System.Drawing.Size(500, 411);
            this.grpDeltaHTMLFile.ResumeLayout(false);
            this.grpDeltaHTMLFile.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
