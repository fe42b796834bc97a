/*
 * A WinForms user control that displays one DELTATABLECOL row: its position, name, null setting
 * and physical name, together with the owning DELTASYS system name, DELTASECTION section path and
 * DELTATABLE table name. Each box or label is bound to its rowset and field by name, and most text
 * boxes are set BindReadOnly.
 */
using System.Windows.Forms;
using DalteRia;
using DalteRia.Toolkit;
using DalteRia.Toolkit.Window;

namespace sollazo.Delta.DeltaReportForms
{
    public class DeltaTableColControl : DeltaReportBaseControl
    {
        #region Contructor/Destructor

        public DeltaTableColControl(ControlTextTranslator translator)
            : base(translator)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Hands the base class the COLNAME box as its key field.
        /// </summary>
        protected override Control GetKeyField()
        {
            return fldCOLNAME;
        }

        /// <summary>
        /// Designer components are released only on an explicit Dispose, not during finalization.
        /// The base then releases the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion Contructor/Destructor

        #region InitializeComponent

        /// <summary>
        /// The group box is anchored on all four sides, so it grows with the control. Text boxes
        /// anchored left and right widen with it.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpDeltaTableCol = new System.Windows.Forms.GroupBox();
            this.dalteRiaField1 = new DalteRia.DalteRiaField();
            this.fldCOLPHYSNAME = new DalteRia.Toolkit.Window.FldTextBox();
            this.lblCOLPHYSNAME = new DalteRia.Toolkit.Window.FldLabel();
            this.lblCOLNULL = new DalteRia.Toolkit.Window.FldLabel();
            this.fldCOLNAME = new DalteRia.Toolkit.Window.FldTextBox();
            this.lblCOLNAME = new DalteRia.Toolkit.Window.FldLabel();
            this.fldCOLPOS = new DalteRia.Toolkit.Window.FldTextBox();
            this.lblCOLPOS = new DalteRia.Toolkit.Window.FldLabel();
            this.fldLabelSectionSectFullPath = new DalteRia.Toolkit.Window.FldLabel();
            this.fldLabelSysAppSystName = new DalteRia.Toolkit.Window.FldLabel();
            this.fldTextBoxSectionSectFullPath = new DalteRia.Toolkit.Window.FldTextBox();
            this.fldTextBoxSysAppSystNameCase = new DalteRia.Toolkit.Window.FldTextBox();
            this.fldTABLENAMECASE = new DalteRia.Toolkit.Window.FldTextBox();
            this.lblTABLENAME = new DalteRia.Toolkit.Window.FldLabel();
            this.grpDeltaTableCol.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpDeltaTableCol
            // 
            this.grpDeltaTableCol.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpDeltaTableCol.Controls.Add(this.fldLabelSectionSectFullPath);
            this.grpDeltaTableCol.Controls.Add(this.fldLabelSysAppSystName);
            this.grpDeltaTableCol.Controls.Add(this.fldTextBoxSectionSectFullPath);
            this.grpDeltaTableCol.Controls.Add(this.fldTextBoxSysAppSystNameCase);
            this.grpDeltaTableCol.Controls.Add(this.fldTABLENAMECASE);
            this.grpDeltaTableCol.Controls.Add(this.lblTABLENAME);
            this.grpDeltaTableCol.Controls.Add(this.dalteRiaField1);
            this.grpDeltaTableCol.Controls.Add(this.fldCOLPHYSNAME);
            this.grpDeltaTableCol.Controls.Add(this.lblCOLPHYSNAME);
            this.grpDeltaTableCol.Controls.Add(this.lblCOLNULL);
            this.grpDeltaTableCol.Controls.Add(this.fldCOLNAME);
            this.grpDeltaTableCol.Controls.Add(this.lblCOLNAME);
            this.grpDeltaTableCol.Controls.Add(this.fldCOLPOS);
            this.grpDeltaTableCol.Controls.Add(this.lblCOLPOS);
            this.grpDeltaTableCol.Location = new System.Drawing.Point(14, 15);
            this.grpDeltaTableCol.Name = "grpDeltaTableCol";
            this.grpDeltaTableCol.Size = new System.Drawing.Size(468, 225);
            this.grpDeltaTableCol.TabIndex = 3;
            this.grpDeltaTableCol.TabStop = false;
            this.grpDeltaTableCol.Text = "DeltaTableCol";
            // 
            // dalteRiaField1
            // 
            this.dalteRiaField1.BackColor = System.Drawing.Color.Transparent;
            this.dalteRiaField1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dalteRiaField1.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.dalteRiaField1.ControlType = DalteRia.CtlType.SINGLE_LINE_EDIT;
            this.dalteRiaField1.DropDownWidth = 75;
            this.dalteRiaField1.FieldName = "COLNULL";
            this.dalteRiaField1.RowsetName = "DELTATABLECOL";
            this.dalteRiaField1.Location = new System.Drawing.Point(140, 162);
            this.dalteRiaField1.Name = "dalteRiaField1";
            this.dalteRiaField1.Placement = DalteRia.Placement.OnRight;
            this.dalteRiaField1.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dalteRiaField1.Size = new System.Drawing.Size(109, 23);
            this.dalteRiaField1.TabIndex = 12;
            this.dalteRiaField1.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // fldCOLPHYSNAME
            // 
            this.fldCOLPHYSNAME.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldCOLPHYSNAME.BindReadOnly = true;
            this.fldCOLPHYSNAME.BindVisible = true;
            this.fldCOLPHYSNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTATABLECOL", "COLPHYSNAME");
            this.fldCOLPHYSNAME.Location = new System.Drawing.Point(140, 185);
            this.fldCOLPHYSNAME.Name = "fldCOLPHYSNAME";
            this.fldCOLPHYSNAME.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldCOLPHYSNAME.Size = new System.Drawing.Size(308, 20);
            this.fldCOLPHYSNAME.TabIndex = 10;
            // 
            // lblCOLPHYSNAME
            // 
            this.lblCOLPHYSNAME.BindVisible = true;
            this.lblCOLPHYSNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTATABLECOL", "COLPHYSNAME");
            this.lblCOLPHYSNAME.Location = new System.Drawing.Point(12, 188);
            this.lblCOLPHYSNAME.Name = "lblCOLPHYSNAME";
            this.lblCOLPHYSNAME.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblCOLPHYSNAME.Size = new System.Drawing.Size(117, 22);
            this.lblCOLPHYSNAME.TabIndex = 9;
            // 
            // lblCOLNULL
            // 
            this.lblCOLNULL.BindVisible = true;
            this.lblCOLNULL.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTATABLECOL", "COLNULL");
            this.lblCOLNULL.Location = new System.Drawing.Point(12, 163);
            this.lblCOLNULL.Name = "lblCOLNULL";
            this.lblCOLNULL.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblCOLNULL.Size = new System.Drawing.Size(117, 22);
            this.lblCOLNULL.TabIndex = 7;
            // 
            // fldCOLNAME
            // 
            this.fldCOLNAME.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldCOLNAME.BindReadOnly = true;
            this.fldCOLNAME.BindVisible = true;
            this.fldCOLNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTATABLECOL", "COLNAME");
            this.fldCOLNAME.Location = new System.Drawing.Point(140, 134);
            this.fldCOLNAME.Name = "fldCOLNAME";
            this.fldCOLNAME.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldCOLNAME.Size = new System.Drawing.Size(308, 20);
            this.fldCOLNAME.TabIndex = 6;
            // 
            // lblCOLNAME
            // 
            this.lblCOLNAME.BindVisible = true;
            this.lblCOLNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTATABLECOL", "COLNAME");
            this.lblCOLNAME.Location = new System.Drawing.Point(12, 137);
            this.lblCOLNAME.Name = "lblCOLNAME";
            this.lblCOLNAME.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblCOLNAME.Size = new System.Drawing.Size(117, 22);
            this.lblCOLNAME.TabIndex = 5;
            // 
            // fldCOLPOS
            // 
            this.fldCOLPOS.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldCOLPOS.BindReadOnly = true;
            this.fldCOLPOS.BindVisible = true;
            this.fldCOLPOS.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTATABLECOL", "COLPOS");
            this.fldCOLPOS.Location = new System.Drawing.Point(140, 106);
            this.fldCOLPOS.Name = "fldCOLPOS";
            this.fldCOLPOS.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldCOLPOS.Size = new System.Drawing.Size(177, 20);
            this.fldCOLPOS.TabIndex = 4;
            // 
            // lblCOLPOS
            // 
            this.lblCOLPOS.BindVisible = true;
            this.lblCOLPOS.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTATABLECOL", "COLPOS");
            this.lblCOLPOS.Location = new System.Drawing.Point(12, 109);
            this.lblCOLPOS.Name = "lblCOLPOS";
            this.lblCOLPOS.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblCOLPOS.Size = new System.Drawing.Size(117, 22);
            this.lblCOLPOS.TabIndex = 3;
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
            this.fldTextBoxSectionSectFullPath.Location = new System.Drawing.Point(140, 50);
            this.fldTextBoxSectionSectFullPath.Name = "fldTextBoxSectionSectFullPath";
            this.fldTextBoxSectionSectFullPath.Size = new System.Drawing.Size(177, 20);
            this.fldTextBoxSectionSectFullPath.TabIndex = 64;
            // 
            // fldTextBoxSysAppSystNameCase
            // 
            this.fldTextBoxSysAppSystNameCase.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldTextBoxSysAppSystNameCase.BindReadOnly = true;
            this.fldTextBoxSysAppSystNameCase.BindVisible = true;
            this.fldTextBoxSysAppSystNameCase.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTASYS", "APPSYSTNAMECASE");
            this.fldTextBoxSysAppSystNameCase.Location = new System.Drawing.Point(140, 22);
            this.fldTextBoxSysAppSystNameCase.Name = "fldTextBoxSysAppSystNameCase";
            this.fldTextBoxSysAppSystNameCase.Size = new System.Drawing.Size(177, 20);
            this.fldTextBoxSysAppSystNameCase.TabIndex = 63;
            // 
            // fldTABLENAMECASE
            // 
            this.fldTABLENAMECASE.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldTABLENAMECASE.BindReadOnly = true;
            this.fldTABLENAMECASE.BindVisible = true;
            this.fldTABLENAMECASE.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTATABLE", "TABLENAMECASE");
            this.fldTABLENAMECASE.Location = new System.Drawing.Point(140, 78);
            this.fldTABLENAMECASE.Name = "fldTABLENAMECASE";
            this.fldTABLENAMECASE.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldTABLENAMECASE.Size = new System.Drawing.Size(177, 20);
            this.fldTABLENAMECASE.TabIndex = 62;
            // 
            // lblTABLENAME
            // 
            this.lblTABLENAME.BindVisible = true;
            this.lblTABLENAME.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTATABLE", "TABLENAME");
            this.lblTABLENAME.Location = new System.Drawing.Point(12, 78);
            this.lblTABLENAME.Name = "lblTABLENAME";
            this.lblTABLENAME.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblTABLENAME.Size = new System.Drawing.Size(67, 22);
            this.lblTABLENAME.TabIndex = 61;
            // 
            // DeltaTableColControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpDeltaTableCol);
            this.MinimumSize = new System.Drawing.Size(500, 262);
            this.Name = "DeltaTableColControl";
            this.Size = new System.Drawing.Size(500, 262);
            this.grpDeltaTableCol.ResumeLayout(false);
            this.grpDeltaTableCol.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion InitializeComponent

        /// <summary>
        /// InitializeComponent never assigns this, so Dispose checks it for null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox grpDeltaTableCol;
        private DalteRia.Toolkit.Window.FldTextBox fldCOLPHYSNAME;
        private DalteRia.Toolkit.Window.FldLabel lblCOLPHYSNAME;
        private DalteRia.Toolkit.Window.FldTextBox fldCOLNAME;
        private DalteRia.Toolkit.Window.FldLabel lblCOLNAME;
        private DalteRia.Toolkit.Window.FldTextBox fldCOLPOS;
        private DalteRia.Toolkit.Window.FldLabel lblCOLPOS;
        /// <summary>
        /// Shows COLNULL of DELTATABLECOL through a DalteRiaField rather than an FldTextBox like the
        /// other fields, so it is not set BindReadOnly.
        /// </summary>
        private DalteRiaField dalteRiaField1;
        private DalteRia.Toolkit.Window.FldLabel lblCOLNULL;
        private DalteRia.Toolkit.Window.FldLabel fldLabelSectionSectFullPath;
        private DalteRia.Toolkit.Window.FldLabel fldLabelSysAppSystName;
        private DalteRia.Toolkit.Window.FldTextBox fldTextBoxSectionSectFullPath;
        private DalteRia.Toolkit.Window.FldTextBox fldTextBoxSysAppSystNameCase;
        private DalteRia.Toolkit.Window.FldTextBox fldTABLENAMECASE;
        private DalteRia.Toolkit.Window.FldLabel lblTABLENAME;
    }
}
