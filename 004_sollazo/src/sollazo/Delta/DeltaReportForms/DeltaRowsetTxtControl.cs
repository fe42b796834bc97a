/*
 * A Windows Forms user control that shows one DELTAGRPTXT row, its language and multiline help
 * text, beside text boxes from the DELTASYS, DELTASECTION, DELTAMODULE and DELTAGRP tables that
 * have BindReadOnly set. The base class receives the translator and uses GetKeyField to tell which
 * row is current. Clicking the help link hands that field's definition to the base class's
 * text-comparison event.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DalteRia;
using DalteRia.Toolkit;
using DalteRia.Toolkit.Window;
using DalteRia.Framework.Window;

using DalteRia.Toolkit.Window.Ext;
using DalteRia.Framework.Window.Ext;


namespace sollazo.Delta.DeltaReportForms
{
    /// <summary>
    /// Users control to edit data for a row of table DELTAGRPTXT used by the delta engine.
    /// </summary>
    public class DeltaRowsetTxtControl : DeltaReportBaseControl
    {
        #region Members

        /// <summary>Container of the designer.</summary>
        private IContainer components;

        /// <summary>Label bound to the field GRPNAME.</summary>
        private FldLabel lblGRPNAME;

        /// <summary>Textbox bound to the field GRPNAMECASE.</summary>
        private FldTextBox fldGRPNAMECASE;

        /// <summary>Group box holding the GroupTextTranslation data.</summary>
        private GroupBox grpDeltaGrpTxt;

        /// <summary>Labe bound to LANGUE field.</summary>
        private FldLabel lblLANGUE;

        /// <summary>Repppfield bound to LANGUE field.</summary>
        private DalteRiaField dalteRiaFieldLANGUE;

        /// <summary>
        /// The link label opens the text comparison for the GRPHELP field below it, which is the
        /// multiline text bound to DELTAGRPTXT.
        /// </summary>
        private FldLinkLabel fldLinkLabelGRPHELP;
        private DalteRiaField dalteRiaFieldGRPHELP;
        /// <summary>
        /// These labels and text boxes are bound to other tables' fields to give context for the
        /// group text row.
        /// </summary>
        private FldTextBox fldTextBoxModuleModNameCase;
        private FldLabel fldLabelModuleModNameCase;
        private FldLabel fldLabelSectionSectFullPath;
        private FldLabel fldLabelSysAppSystName;
        private FldTextBox fldTextBoxSectionSectFullPath;
        private FldTextBox fldTextBoxSysAppSystNameCase;
        #endregion

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="translator">Text transaltor for controls</param>
        public DeltaRowsetTxtControl(ControlTextTranslator translator)
            : base(translator)
        {

            // Creates, binds and lays out all child controls, so the field members are null before
            // this call.
            InitializeComponent();
        }

        /// <summary>
        /// Keyfield. Needed to identifies what is the current row.
        /// </summary>
        /// <returns>Keyfield. Needed to identifies what is the current row.</returns>
        protected override Control GetKeyField()
        {

            // The LANGUE drop-down is the key control, so the current row is told apart by its
            // language value.
            return dalteRiaFieldLANGUE;

        }

        /// <summary>
        /// Event raised whent the user clilcs on GRPHELP link label.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event argument.</param>
        private void fldLinkLabelGRPHELP_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {

            // Passes the field definition of the help text field, not of the link label, so the
            // comparison works on the GRPHELP value.
            RaiseTextComparisonEvent(dalteRiaFieldGRPHELP.FieldDef);
        }

        /// <summary>
        /// Cleans up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only when disposing from managed code and only if one was
            // created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Always reached, so the base class can release its own resources.
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpDeltaGrpTxt = new System.Windows.Forms.GroupBox();
            this.fldGRPNAMECASE = new DalteRia.Toolkit.Window.FldTextBox();
            this.lblGRPNAME = new DalteRia.Toolkit.Window.FldLabel();
            this.fldTextBoxModuleModNameCase = new DalteRia.Toolkit.Window.FldTextBox();
            this.fldLabelModuleModNameCase = new DalteRia.Toolkit.Window.FldLabel();
            this.fldLabelSectionSectFullPath = new DalteRia.Toolkit.Window.FldLabel();
            this.fldLabelSysAppSystName = new DalteRia.Toolkit.Window.FldLabel();
            this.fldTextBoxSectionSectFullPath = new DalteRia.Toolkit.Window.FldTextBox();
            this.fldTextBoxSysAppSystNameCase = new DalteRia.Toolkit.Window.FldTextBox();
            this.fldLinkLabelGRPHELP = new DalteRia.Toolkit.Window.FldLinkLabel();
            this.dalteRiaFieldGRPHELP = new DalteRia.DalteRiaField();
            this.dalteRiaFieldLANGUE = new DalteRia.DalteRiaField();
            this.lblLANGUE = new DalteRia.Toolkit.Window.FldLabel();
            this.grpDeltaGrpTxt.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpDeltaGrpTxt
            // 
            this.grpDeltaGrpTxt.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.grpDeltaGrpTxt.Controls.Add(this.fldGRPNAMECASE);
            this.grpDeltaGrpTxt.Controls.Add(this.lblGRPNAME);
            this.grpDeltaGrpTxt.Controls.Add(this.fldTextBoxModuleModNameCase);
            this.grpDeltaGrpTxt.Controls.Add(this.fldLabelModuleModNameCase);
            this.grpDeltaGrpTxt.Controls.Add(this.fldLabelSectionSectFullPath);
            this.grpDeltaGrpTxt.Controls.Add(this.fldLabelSysAppSystName);
            this.grpDeltaGrpTxt.Controls.Add(this.fldTextBoxSectionSectFullPath);
            this.grpDeltaGrpTxt.Controls.Add(this.fldTextBoxSysAppSystNameCase);
            this.grpDeltaGrpTxt.Controls.Add(this.fldLinkLabelGRPHELP);
            this.grpDeltaGrpTxt.Controls.Add(this.dalteRiaFieldGRPHELP);
            this.grpDeltaGrpTxt.Controls.Add(this.dalteRiaFieldLANGUE);
            this.grpDeltaGrpTxt.Controls.Add(this.lblLANGUE);
            this.grpDeltaGrpTxt.Location = new System.Drawing.Point(13, 14);
            this.grpDeltaGrpTxt.Name = "grpDeltaGrpTxt";
            this.grpDeltaGrpTxt.Size = new System.Drawing.Size(467, 266);
            this.grpDeltaGrpTxt.TabIndex = 3;
            this.grpDeltaGrpTxt.TabStop = false;
            this.grpDeltaGrpTxt.Text = "DeltaGrpTxt";
            // 
            // fldGRPNAMECASE
            // 
            this.fldGRPNAMECASE.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.fldGRPNAMECASE.BindReadOnly = true;
            this.fldGRPNAMECASE.BindVisible = true;
            this.fldGRPNAMECASE.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAGRP", "GRPNAMECASE");
            this.fldGRPNAMECASE.Location = new System.Drawing.Point(134, 103);
            this.fldGRPNAMECASE.Name = "fldGRPNAMECASE";
            this.fldGRPNAMECASE.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldGRPNAMECASE.Size = new System.Drawing.Size(165, 20);
            this.fldGRPNAMECASE.TabIndex = 58;
            // 
            // lblGRPNAME
            // 
            this.lblGRPNAME.BindVisible = true;
            this.lblGRPNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAGRP", "GRPNAME");
            this.lblGRPNAME.Location = new System.Drawing.Point(12, 106);
            this.lblGRPNAME.Name = "lblGRPNAME";
            this.lblGRPNAME.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblGRPNAME.Size = new System.Drawing.Size(102, 22);
            this.lblGRPNAME.TabIndex = 57;
            // 
            // fldTextBoxModuleModNameCase
            // 
            this.fldTextBoxModuleModNameCase.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.fldTextBoxModuleModNameCase.BindReadOnly = true;
            this.fldTextBoxModuleModNameCase.BindVisible = true;
            this.fldTextBoxModuleModNameCase.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAMODULE", "MODNAMECASE");
            this.fldTextBoxModuleModNameCase.Location = new System.Drawing.Point(134, 75);
            this.fldTextBoxModuleModNameCase.Name = "fldTextBoxModuleModNameCase";
            this.fldTextBoxModuleModNameCase.Size = new System.Drawing.Size(165, 20);
            this.fldTextBoxModuleModNameCase.TabIndex = 56;
            // 
            // fldLabelModuleModNameCase
            // 
            this.fldLabelModuleModNameCase.BindVisible = true;
            this.fldLabelModuleModNameCase.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAMODULE", "MODNAMECASE");
            this.fldLabelModuleModNameCase.Location = new System.Drawing.Point(12, 78);
            this.fldLabelModuleModNameCase.Name = "fldLabelModuleModNameCase";
            this.fldLabelModuleModNameCase.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldLabelModuleModNameCase.Size = new System.Drawing.Size(67, 22);
            this.fldLabelModuleModNameCase.TabIndex = 55;
            // 
            // fldLabelSectionSectFullPath
            // 
            this.fldLabelSectionSectFullPath.BindVisible = true;
            this.fldLabelSectionSectFullPath.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTASECTION", "SECTFULLPATH");
            this.fldLabelSectionSectFullPath.Location = new System.Drawing.Point(12, 50);
            this.fldLabelSectionSectFullPath.Name = "fldLabelSectionSectFullPath";
            this.fldLabelSectionSectFullPath.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldLabelSectionSectFullPath.Size = new System.Drawing.Size(67, 22);
            this.fldLabelSectionSectFullPath.TabIndex = 54;
            // 
            // fldLabelSysAppSystName
            // 
            this.fldLabelSysAppSystName.BindVisible = true;
            this.fldLabelSysAppSystName.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTASYS", "APPSYSTNAME");
            this.fldLabelSysAppSystName.Location = new System.Drawing.Point(12, 25);
            this.fldLabelSysAppSystName.Name = "fldLabelSysAppSystName";
            this.fldLabelSysAppSystName.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldLabelSysAppSystName.Size = new System.Drawing.Size(67, 22);
            this.fldLabelSysAppSystName.TabIndex = 53;
            // 
            // fldTextBoxSectionSectFullPath
            // 
            this.fldTextBoxSectionSectFullPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.fldTextBoxSectionSectFullPath.BindReadOnly = true;
            this.fldTextBoxSectionSectFullPath.BindVisible = true;
            this.fldTextBoxSectionSectFullPath.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTASECTION", "SECTFULLPATH");
            this.fldTextBoxSectionSectFullPath.Location = new System.Drawing.Point(134, 47);
            this.fldTextBoxSectionSectFullPath.Name = "fldTextBoxSectionSectFullPath";
            this.fldTextBoxSectionSectFullPath.Size = new System.Drawing.Size(165, 20);
            this.fldTextBoxSectionSectFullPath.TabIndex = 52;
            // 
            // fldTextBoxSysAppSystNameCase
            // 
            this.fldTextBoxSysAppSystNameCase.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.fldTextBoxSysAppSystNameCase.BindReadOnly = true;
            this.fldTextBoxSysAppSystNameCase.BindVisible = true;
            this.fldTextBoxSysAppSystNameCase.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTASYS", "APPSYSTNAMECASE");
            this.fldTextBoxSysAppSystNameCase.Location = new System.Drawing.Point(134, 19);
            this.fldTextBoxSysAppSystNameCase.Name = "fldTextBoxSysAppSystNameCase";
            this.fldTextBoxSysAppSystNameCase.Size = new System.Drawing.Size(165, 20);
            this.fldTextBoxSysAppSystNameCase.TabIndex = 51;
            // 
            // fldLinkLabelGRPHELP
            // 
            this.fldLinkLabelGRPHELP.BindVisible = true;
            this.fldLinkLabelGRPHELP.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAGRPTXT", "GRPHELP");
            this.fldLinkLabelGRPHELP.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.fldLinkLabelGRPHELP.Location = new System.Drawing.Point(12, 160);
            this.fldLinkLabelGRPHELP.Name = "fldLinkLabelGRPHELP";
            this.fldLinkLabelGRPHELP.Size = new System.Drawing.Size(57, 23);
            this.fldLinkLabelGRPHELP.TabIndex = 28;
            this.fldLinkLabelGRPHELP.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.fldLinkLabelGRPHELP_LinkClicked);
            // 
            // dalteRiaFieldGRPHELP
            // 
            this.dalteRiaFieldGRPHELP.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dalteRiaFieldGRPHELP.BackColor = System.Drawing.SystemColors.Window;
            this.dalteRiaFieldGRPHELP.DropDownWidth = 377;
            this.dalteRiaFieldGRPHELP.FieldName = "GRPHELP";
            this.dalteRiaFieldGRPHELP.Location = new System.Drawing.Point(134, 160);
            this.dalteRiaFieldGRPHELP.Multiline = true;
            this.dalteRiaFieldGRPHELP.Name = "dalteRiaFieldGRPHELP";
            this.dalteRiaFieldGRPHELP.RowsetName = "DELTAGRPTXT";
            this.dalteRiaFieldGRPHELP.Size = new System.Drawing.Size(315, 90);
            this.dalteRiaFieldGRPHELP.TabIndex = 27;
            // 
            // dalteRiaFieldLANGUE
            // 
            this.dalteRiaFieldLANGUE.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dalteRiaFieldLANGUE.BackColor = System.Drawing.SystemColors.Window;
            this.dalteRiaFieldLANGUE.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dalteRiaFieldLANGUE.DropDownWidth = 162;
            this.dalteRiaFieldLANGUE.FieldName = "LANGUE";
            this.dalteRiaFieldLANGUE.Location = new System.Drawing.Point(134, 131);
            this.dalteRiaFieldLANGUE.Name = "dalteRiaFieldLANGUE";
            this.dalteRiaFieldLANGUE.RowsetName = "DELTAGRPTXT";
            this.dalteRiaFieldLANGUE.Size = new System.Drawing.Size(165, 23);
            this.dalteRiaFieldLANGUE.TabIndex = 26;
            // 
            // lblLANGUE
            // 
            this.lblLANGUE.BindVisible = true;
            this.lblLANGUE.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAGRPTXT", "LANGUE");
            this.lblLANGUE.Location = new System.Drawing.Point(12, 132);
            this.lblLANGUE.Name = "lblLANGUE";
            this.lblLANGUE.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblLANGUE.Size = new System.Drawing.Size(33, 22);
            this.lblLANGUE.TabIndex = 3;
            // 
            // DeltaRowsetTxtControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpDeltaGrpTxt);
            this.MinimumSize = new System.Drawing.Size(500, 295);
            this.Name = "DeltaRowsetTxtControl";
            this.Size = new System.Drawing.Size(500, 295);
            this.grpDeltaGrpTxt.ResumeLayout(false);
            this.grpDeltaGrpTxt.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
