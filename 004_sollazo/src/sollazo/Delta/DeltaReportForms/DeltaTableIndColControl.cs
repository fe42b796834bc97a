/*
 * Lays out a Windows Forms report panel for one index column, on top of DeltaReportBaseControl. A
 * single group box holds label and text box pairs bound through FldFullName to system, section,
 * table, index and index-column fields, plus an ORDERTYPE drop-down. The base class gets the
 * column-name box as its key field.
 */
using System.ComponentModel;
using System.Windows.Forms;
using DalteRia;
using DalteRia.Toolkit;
using DalteRia.Toolkit.Window;

namespace sollazo.Delta.DeltaReportForms
{
        public class DeltaTableIndColControl : DeltaReportBaseControl
        {
                private IContainer components;
                private GroupBox grpDeltaTableIndCol;
                private FldTextBox fldCOLNAME;
                private FldLabel lblCOLNAME;
                private FldTextBox fldCOLPOS;
                private FldLabel lblCOLPOS;
                /// <summary>
                /// Bound by RowsetName and FieldName instead of FldFullName, and shown as a
                /// drop-down list.
                /// </summary>
                private DalteRiaField dalteRiaFieldORDERTYPE;
                private FldLabel lblORDERTYPE;
                private FldLabel fldLabelSectionSectFullPath;
                private FldLabel fldLabelSysAppSystName;
                private FldTextBox fldTextBoxSectionSectFullPath;
                private FldTextBox fldTextBoxSysAppSystNameCase;
                private FldTextBox fldTABLENAMECASE;
                private FldLabel lblTABLENAME;
                private FldTextBox fldINDEXNAME;
                private FldLabel lblINDEXNAME;

                public DeltaTableIndColControl(ControlTextTranslator translator)
                        : base(translator)
                {
                        // Creates every field, so GetKeyField returns a non-null control after
                        // construction.
                        InitializeComponent();
                }

                /// <summary>
                /// The key field is the COLNAME text box from the DELTATABLEINDCOL rowset.
                /// </summary>
                protected override Control GetKeyField()
                {
                        return fldCOLNAME;
                }


                /// <summary>
                /// Clean up any resources being used.
                /// </summary>
                protected override void Dispose(bool disposing)
                {
                        // InitializeComponent never assigns components, so it stays null and only
                        // base disposal runs.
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
                        this.grpDeltaTableIndCol = new System.Windows.Forms.GroupBox();
                        this.fldLabelSectionSectFullPath = new DalteRia.Toolkit.Window.FldLabel();
                        this.fldLabelSysAppSystName = new DalteRia.Toolkit.Window.FldLabel();
                        this.fldTextBoxSectionSectFullPath = new DalteRia.Toolkit.Window.FldTextBox();
                        this.fldTextBoxSysAppSystNameCase = new DalteRia.Toolkit.Window.FldTextBox();
                        this.fldTABLENAMECASE = new DalteRia.Toolkit.Window.FldTextBox();
                        this.lblTABLENAME = new DalteRia.Toolkit.Window.FldLabel();
                        this.fldINDEXNAME = new DalteRia.Toolkit.Window.FldTextBox();
                        this.lblINDEXNAME = new DalteRia.Toolkit.Window.FldLabel();
                        this.dalteRiaFieldORDERTYPE = new DalteRia.DalteRiaField();
                        this.lblORDERTYPE = new DalteRia.Toolkit.Window.FldLabel();
                        this.fldCOLNAME = new DalteRia.Toolkit.Window.FldTextBox();
                        this.lblCOLNAME = new DalteRia.Toolkit.Window.FldLabel();
                        this.fldCOLPOS = new DalteRia.Toolkit.Window.FldTextBox();
                        this.lblCOLPOS = new DalteRia.Toolkit.Window.FldLabel();
                        this.grpDeltaTableIndCol.SuspendLayout();
                        this.SuspendLayout();
                        // 
                        // grpDeltaTableIndCol
                        // 
                        this.grpDeltaTableIndCol.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
                        this.grpDeltaTableIndCol.Controls.Add(this.fldLabelSectionSectFullPath);
                        this.grpDeltaTableIndCol.Controls.Add(this.fldLabelSysAppSystName);
                        this.grpDeltaTableIndCol.Controls.Add(this.fldTextBoxSectionSectFullPath);
                        this.grpDeltaTableIndCol.Controls.Add(this.fldTextBoxSysAppSystNameCase);
                        this.grpDeltaTableIndCol.Controls.Add(this.fldTABLENAMECASE);
                        this.grpDeltaTableIndCol.Controls.Add(this.lblTABLENAME);
                        this.grpDeltaTableIndCol.Controls.Add(this.fldINDEXNAME);
                        this.grpDeltaTableIndCol.Controls.Add(this.lblINDEXNAME);
                        this.grpDeltaTableIndCol.Controls.Add(this.dalteRiaFieldORDERTYPE);
                        this.grpDeltaTableIndCol.Controls.Add(this.lblORDERTYPE);
                        this.grpDeltaTableIndCol.Controls.Add(this.fldCOLNAME);
                        this.grpDeltaTableIndCol.Controls.Add(this.lblCOLNAME);
                        this.grpDeltaTableIndCol.Controls.Add(this.fldCOLPOS);
                        this.grpDeltaTableIndCol.Controls.Add(this.lblCOLPOS);
                        this.grpDeltaTableIndCol.Location = new System.Drawing.Point(15, 15);
                        this.grpDeltaTableIndCol.Name = "grpDeltaTableIndCol";
                        this.grpDeltaTableIndCol.Size = new System.Drawing.Size(468, 229);
                        this.grpDeltaTableIndCol.TabIndex = 3;
                        this.grpDeltaTableIndCol.TabStop = false;
                        this.grpDeltaTableIndCol.Text = "DeltaTableIndCol";
                        // 
                        // fldLabelSectionSectFullPath
                        // 
                        this.fldLabelSectionSectFullPath.BindVisible = true;
                        this.fldLabelSectionSectFullPath.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTASECTION", "SECTFULLPATH");
                        this.fldLabelSectionSectFullPath.Location = new System.Drawing.Point(12, 53);
                        this.fldLabelSectionSectFullPath.Name = "fldLabelSectionSectFullPath";
                        this.fldLabelSectionSectFullPath.RightToLeft = System.Windows.Forms.RightToLeft.No;
                        this.fldLabelSectionSectFullPath.Size = new System.Drawing.Size(67, 22);
                        this.fldLabelSectionSectFullPath.TabIndex = 74;
                        // 
                        // fldLabelSysAppSystName
                        // 
                        this.fldLabelSysAppSystName.BindVisible = true;
                        this.fldLabelSysAppSystName.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTASYS", "APPSYSTNAME");
                        this.fldLabelSysAppSystName.Location = new System.Drawing.Point(12, 25);
                        this.fldLabelSysAppSystName.Name = "fldLabelSysAppSystName";
                        this.fldLabelSysAppSystName.RightToLeft = System.Windows.Forms.RightToLeft.No;
                        this.fldLabelSysAppSystName.Size = new System.Drawing.Size(67, 22);
                        this.fldLabelSysAppSystName.TabIndex = 73;
                        // 
                        // fldTextBoxSectionSectFullPath
                        // 
                        this.fldTextBoxSectionSectFullPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
                        this.fldTextBoxSectionSectFullPath.BindReadOnly = true;
                        this.fldTextBoxSectionSectFullPath.BindVisible = true;
                        this.fldTextBoxSectionSectFullPath.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTASECTION", "SECTFULLPATH");
                        this.fldTextBoxSectionSectFullPath.Location = new System.Drawing.Point(97, 50);
                        this.fldTextBoxSectionSectFullPath.Name = "fldTextBoxSectionSectFullPath";
                        this.fldTextBoxSectionSectFullPath.Size = new System.Drawing.Size(205, 20);
                        this.fldTextBoxSectionSectFullPath.TabIndex = 72;
                        // 
                        // fldTextBoxSysAppSystNameCase
                        // 
                        this.fldTextBoxSysAppSystNameCase.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
                        this.fldTextBoxSysAppSystNameCase.BindReadOnly = true;
                        this.fldTextBoxSysAppSystNameCase.BindVisible = true;
                        this.fldTextBoxSysAppSystNameCase.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTASYS", "APPSYSTNAMECASE");
                        this.fldTextBoxSysAppSystNameCase.Location = new System.Drawing.Point(97, 22);
                        this.fldTextBoxSysAppSystNameCase.Name = "fldTextBoxSysAppSystNameCase";
                        this.fldTextBoxSysAppSystNameCase.Size = new System.Drawing.Size(205, 20);
                        this.fldTextBoxSysAppSystNameCase.TabIndex = 71;
                        // 
                        // fldTABLENAMECASE
                        // 
                        this.fldTABLENAMECASE.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
                        this.fldTABLENAMECASE.BindReadOnly = true;
                        this.fldTABLENAMECASE.BindVisible = true;
                        this.fldTABLENAMECASE.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTATABLE", "TABLENAMECASE");
                        this.fldTABLENAMECASE.Location = new System.Drawing.Point(97, 78);
                        this.fldTABLENAMECASE.Name = "fldTABLENAMECASE";
                        this.fldTABLENAMECASE.RightToLeft = System.Windows.Forms.RightToLeft.No;
                        this.fldTABLENAMECASE.Size = new System.Drawing.Size(205, 20);
                        this.fldTABLENAMECASE.TabIndex = 70;
                        // 
                        // lblTABLENAME
                        // 
                        this.lblTABLENAME.BindVisible = true;
                        this.lblTABLENAME.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTATABLE", "TABLENAME");
                        this.lblTABLENAME.Location = new System.Drawing.Point(12, 81);
                        this.lblTABLENAME.Name = "lblTABLENAME";
                        this.lblTABLENAME.RightToLeft = System.Windows.Forms.RightToLeft.No;
                        this.lblTABLENAME.Size = new System.Drawing.Size(67, 22);
                        this.lblTABLENAME.TabIndex = 69;
                        // 
                        // fldINDEXNAME
                        // 
                        this.fldINDEXNAME.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
                        this.fldINDEXNAME.BindReadOnly = true;
                        this.fldINDEXNAME.BindVisible = true;
                        this.fldINDEXNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTATABLEIND", "INDEXNAME");
                        this.fldINDEXNAME.Location = new System.Drawing.Point(97, 106);
                        this.fldINDEXNAME.Name = "fldINDEXNAME";
                        this.fldINDEXNAME.RightToLeft = System.Windows.Forms.RightToLeft.No;
                        this.fldINDEXNAME.Size = new System.Drawing.Size(358, 20);
                        this.fldINDEXNAME.TabIndex = 68;
                        // 
                        // lblINDEXNAME
                        // 
                        this.lblINDEXNAME.BindVisible = true;
                        this.lblINDEXNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTATABLEIND", "INDEXNAME");
                        this.lblINDEXNAME.Location = new System.Drawing.Point(12, 109);
                        this.lblINDEXNAME.Name = "lblINDEXNAME";
                        this.lblINDEXNAME.RightToLeft = System.Windows.Forms.RightToLeft.No;
                        this.lblINDEXNAME.Size = new System.Drawing.Size(61, 22);
                        this.lblINDEXNAME.TabIndex = 67;
                        // 
                        // dalteRiaFieldORDERTYPE
                        // 
                        this.dalteRiaFieldORDERTYPE.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
                        this.dalteRiaFieldORDERTYPE.BackColor = System.Drawing.SystemColors.Window;
                        this.dalteRiaFieldORDERTYPE.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                        this.dalteRiaFieldORDERTYPE.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                        this.dalteRiaFieldORDERTYPE.ControlType = ((DalteRia.CtlType)(0));
                        this.dalteRiaFieldORDERTYPE.DropDownWidth = 171;
                        this.dalteRiaFieldORDERTYPE.FieldName = "ORDERTYPE";
                        this.dalteRiaFieldORDERTYPE.RowsetName = "DELTATABLEINDCOL";
                        this.dalteRiaFieldORDERTYPE.Location = new System.Drawing.Point(97, 190);
                        this.dalteRiaFieldORDERTYPE.Name = "dalteRiaFieldORDERTYPE";
                        this.dalteRiaFieldORDERTYPE.Placement = ((DalteRia.Placement)(3));
                        this.dalteRiaFieldORDERTYPE.ScrollBars = System.Windows.Forms.ScrollBars.None;
                        this.dalteRiaFieldORDERTYPE.Size = new System.Drawing.Size(205, 23);
                        this.dalteRiaFieldORDERTYPE.TabIndex = 9;
                        this.dalteRiaFieldORDERTYPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
                        // 
                        // lblORDERTYPE
                        // 
                        this.lblORDERTYPE.BindVisible = true;
                        this.lblORDERTYPE.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTATABLEINDCOL", "ORDERTYPE");
                        this.lblORDERTYPE.Location = new System.Drawing.Point(12, 191);
                        this.lblORDERTYPE.Name = "lblORDERTYPE";
                        this.lblORDERTYPE.RightToLeft = System.Windows.Forms.RightToLeft.No;
                        this.lblORDERTYPE.Size = new System.Drawing.Size(57, 22);
                        this.lblORDERTYPE.TabIndex = 7;
                        // 
                        // fldCOLNAME
                        // 
                        this.fldCOLNAME.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
                        this.fldCOLNAME.BindReadOnly = true;
                        this.fldCOLNAME.BindVisible = true;
                        this.fldCOLNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTATABLEINDCOL", "COLNAME");
                        this.fldCOLNAME.Location = new System.Drawing.Point(97, 162);
                        this.fldCOLNAME.Name = "fldCOLNAME";
                        this.fldCOLNAME.RightToLeft = System.Windows.Forms.RightToLeft.No;
                        this.fldCOLNAME.Size = new System.Drawing.Size(355, 20);
                        this.fldCOLNAME.TabIndex = 6;
                        // 
                        // lblCOLNAME
                        // 
                        this.lblCOLNAME.BindVisible = true;
                        this.lblCOLNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTATABLEINDCOL", "COLNAME");
                        this.lblCOLNAME.Location = new System.Drawing.Point(12, 165);
                        this.lblCOLNAME.Name = "lblCOLNAME";
                        this.lblCOLNAME.RightToLeft = System.Windows.Forms.RightToLeft.No;
                        this.lblCOLNAME.Size = new System.Drawing.Size(57, 22);
                        this.lblCOLNAME.TabIndex = 5;
                        // 
                        // fldCOLPOS
                        // 
                        this.fldCOLPOS.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
                        this.fldCOLPOS.BindReadOnly = true;
                        this.fldCOLPOS.BindVisible = true;
                        this.fldCOLPOS.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTATABLEINDCOL", "COLPOS");
                        this.fldCOLPOS.Location = new System.Drawing.Point(97, 134);
                        this.fldCOLPOS.Name = "fldCOLPOS";
                        this.fldCOLPOS.RightToLeft = System.Windows.Forms.RightToLeft.No;
                        this.fldCOLPOS.Size = new System.Drawing.Size(205, 20);
                        this.fldCOLPOS.TabIndex = 4;
                        // 
                        // lblCOLPOS
                        // 
                        this.lblCOLPOS.BindVisible = true;
                        this.lblCOLPOS.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTATABLEINDCOL", "COLPOS");
                        this.lblCOLPOS.Location = new System.Drawing.Point(12, 137);
                        this.lblCOLPOS.Name = "lblCOLPOS";
                        this.lblCOLPOS.RightToLeft = System.Windows.Forms.RightToLeft.No;
                        this.lblCOLPOS.Size = new System.Drawing.Size(57, 22);
                        this.lblCOLPOS.TabIndex = 3;
                        // 
                        // DeltaTableIndColControl
                        // 
                        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
                        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                        this.Controls.Add(this.grpDeltaTableIndCol);
                        this.MinimumSize = new System.Drawing.Size(500, 264);
                        this.Name = "DeltaTableIndColControl";
                        this.Size = new System.Drawing.Size(500, 264);
                        this.grpDeltaTableIndCol.ResumeLayout(false);
                        this.grpDeltaTableIndCol.PerformLayout();
                        this.ResumeLayout(false);
                }
                #endregion
        }
}
