namespace sollazo.Delta.DeltaReportForms
{
  partial class DeltaModuleControl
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
      this.grpDeltaModule = new System.Windows.Forms.GroupBox();
      this.fldLabelSectionSectFullPath = new DalteRia.Toolkit.Window.FldLabel();
      this.fldLabelSysAppSystName = new DalteRia.Toolkit.Window.FldLabel();
      this.fldTextBoxSectionSectFullPath = new DalteRia.Toolkit.Window.FldTextBox();
      this.fldTextBoxSysAppSystNameCase = new DalteRia.Toolkit.Window.FldTextBox();
      this.fldLinkLabelMODDESC = new DalteRia.Toolkit.Window.FldLinkLabel();
      this.dalteRiaFieldMODDESC = new DalteRia.DalteRiaField();
      this.dalteRiaFieldMODTYPE = new DalteRia.DalteRiaField();
      this.fldAttrsListView1 = new sollazo.Delta.DeltaReportForms.FldAttrsListView();
      this.fldTextBox2 = new DalteRia.Toolkit.Window.FldTextBox();
      this.fldTextBox1 = new DalteRia.Toolkit.Window.FldTextBox();
      this.lblATTRSVAL = new DalteRia.Toolkit.Window.FldLabel();
      this.lblLASTMODIFDATE = new DalteRia.Toolkit.Window.FldLabel();
      this.lblCREATIONDATE = new DalteRia.Toolkit.Window.FldLabel();
      this.fldAUTHOR = new DalteRia.Toolkit.Window.FldTextBox();
      this.lblAUTHOR = new DalteRia.Toolkit.Window.FldLabel();
      this.lblMODTYPE = new DalteRia.Toolkit.Window.FldLabel();
      this.fldMODFULLNAME = new DalteRia.Toolkit.Window.FldTextBox();
      this.lblMODFULLNAME = new DalteRia.Toolkit.Window.FldLabel();
      this.fldMODNAMECASE = new DalteRia.Toolkit.Window.FldTextBox();
      this.fldMODNAME = new DalteRia.Toolkit.Window.FldTextBox();
      this.lblMODNAME = new DalteRia.Toolkit.Window.FldLabel();
      this.grpDeltaModule.SuspendLayout();
      this.SuspendLayout();
      // 
      // grpDeltaModule
      // 
      this.grpDeltaModule.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.grpDeltaModule.Controls.Add(this.fldLabelSectionSectFullPath);
      this.grpDeltaModule.Controls.Add(this.fldLabelSysAppSystName);
      this.grpDeltaModule.Controls.Add(this.fldTextBoxSectionSectFullPath);
      this.grpDeltaModule.Controls.Add(this.fldTextBoxSysAppSystNameCase);
      this.grpDeltaModule.Controls.Add(this.fldLinkLabelMODDESC);
      this.grpDeltaModule.Controls.Add(this.dalteRiaFieldMODDESC);
      this.grpDeltaModule.Controls.Add(this.dalteRiaFieldMODTYPE);
      this.grpDeltaModule.Controls.Add(this.fldAttrsListView1);
      this.grpDeltaModule.Controls.Add(this.fldTextBox2);
      this.grpDeltaModule.Controls.Add(this.fldTextBox1);
      this.grpDeltaModule.Controls.Add(this.lblATTRSVAL);
      this.grpDeltaModule.Controls.Add(this.lblLASTMODIFDATE);
      this.grpDeltaModule.Controls.Add(this.lblCREATIONDATE);
      this.grpDeltaModule.Controls.Add(this.fldAUTHOR);
      this.grpDeltaModule.Controls.Add(this.lblAUTHOR);
      this.grpDeltaModule.Controls.Add(this.lblMODTYPE);
      this.grpDeltaModule.Controls.Add(this.fldMODFULLNAME);
      this.grpDeltaModule.Controls.Add(this.lblMODFULLNAME);
      this.grpDeltaModule.Controls.Add(this.fldMODNAMECASE);
      this.grpDeltaModule.Controls.Add(this.fldMODNAME);
      this.grpDeltaModule.Controls.Add(this.lblMODNAME);
      this.grpDeltaModule.Location = new System.Drawing.Point(17, 18);
      this.grpDeltaModule.Name = "grpDeltaModule";
      this.grpDeltaModule.Size = new System.Drawing.Size(443, 435);
      this.grpDeltaModule.TabIndex = 3;
      this.grpDeltaModule.TabStop = false;
      this.grpDeltaModule.Text = "DeltaModule";
      // 
      // fldLabelSectionSectFullPath
      // 
      this.fldLabelSectionSectFullPath.BindVisible = true;
      this.fldLabelSectionSectFullPath.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTASECTION", "SECTFULLPATH");
      this.fldLabelSectionSectFullPath.Location = new System.Drawing.Point(12, 53);
      this.fldLabelSectionSectFullPath.Name = "fldLabelSectionSectFullPath";
      this.fldLabelSectionSectFullPath.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.fldLabelSectionSectFullPath.Size = new System.Drawing.Size(67, 22);
      this.fldLabelSectionSectFullPath.TabIndex = 60;
      // 
      // fldLabelSysAppSystName
      // 
      this.fldLabelSysAppSystName.BindVisible = true;
      this.fldLabelSysAppSystName.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTASYS", "APPSYSTNAME");
      this.fldLabelSysAppSystName.Location = new System.Drawing.Point(12, 25);
      this.fldLabelSysAppSystName.Name = "fldLabelSysAppSystName";
      this.fldLabelSysAppSystName.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.fldLabelSysAppSystName.Size = new System.Drawing.Size(67, 22);
      this.fldLabelSysAppSystName.TabIndex = 59;
      // 
      // fldTextBoxSectionSectFullPath
      // 
      this.fldTextBoxSectionSectFullPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.fldTextBoxSectionSectFullPath.BindReadOnly = true;
      this.fldTextBoxSectionSectFullPath.BindVisible = true;
      this.fldTextBoxSectionSectFullPath.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTASECTION", "SECTFULLPATH");
      this.fldTextBoxSectionSectFullPath.Location = new System.Drawing.Point(113, 50);
      this.fldTextBoxSectionSectFullPath.Name = "fldTextBoxSectionSectFullPath";
      this.fldTextBoxSectionSectFullPath.Size = new System.Drawing.Size(205, 20);
      this.fldTextBoxSectionSectFullPath.TabIndex = 58;
      // 
      // fldTextBoxSysAppSystNameCase
      // 
      this.fldTextBoxSysAppSystNameCase.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.fldTextBoxSysAppSystNameCase.BindReadOnly = true;
      this.fldTextBoxSysAppSystNameCase.BindVisible = true;
      this.fldTextBoxSysAppSystNameCase.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTASYS", "APPSYSTNAMECASE");
      this.fldTextBoxSysAppSystNameCase.Location = new System.Drawing.Point(113, 22);
      this.fldTextBoxSysAppSystNameCase.Name = "fldTextBoxSysAppSystNameCase";
      this.fldTextBoxSysAppSystNameCase.Size = new System.Drawing.Size(205, 20);
      this.fldTextBoxSysAppSystNameCase.TabIndex = 57;
      // 
      // fldLinkLabelMODDESC
      // 
      this.fldLinkLabelMODDESC.BindVisible = true;
      this.fldLinkLabelMODDESC.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAMODULE", "MODDESC");
      this.fldLinkLabelMODDESC.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
      this.fldLinkLabelMODDESC.Location = new System.Drawing.Point(12, 328);
      this.fldLinkLabelMODDESC.Name = "fldLinkLabelMODDESC";
      this.fldLinkLabelMODDESC.Size = new System.Drawing.Size(100, 23);
      this.fldLinkLabelMODDESC.TabIndex = 26;
      this.fldLinkLabelMODDESC.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.fldLinkLabelMODDESC_LinkClicked);
      // 
      // dalteRiaFieldMODDESC
      // 
      this.dalteRiaFieldMODDESC.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.dalteRiaFieldMODDESC.BackColor = System.Drawing.SystemColors.Window;
      this.dalteRiaFieldMODDESC.DropDownWidth = 315;
      this.dalteRiaFieldMODDESC.FieldName = "MODDESC";
      this.dalteRiaFieldMODDESC.Location = new System.Drawing.Point(113, 328);
      this.dalteRiaFieldMODDESC.Multiline = true;
      this.dalteRiaFieldMODDESC.Name = "dalteRiaFieldMODDESC";
      this.dalteRiaFieldMODDESC.RowsetName = "DELTAMODULE";
      this.dalteRiaFieldMODDESC.Size = new System.Drawing.Size(315, 90);
      this.dalteRiaFieldMODDESC.TabIndex = 25;
      // 
      // dalteRiaFieldMODTYPE
      // 
      this.dalteRiaFieldMODTYPE.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.dalteRiaFieldMODTYPE.BackColor = System.Drawing.SystemColors.Window;
      this.dalteRiaFieldMODTYPE.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.dalteRiaFieldMODTYPE.DropDownWidth = 162;
      this.dalteRiaFieldMODTYPE.FieldName = "MODTYPE";
      this.dalteRiaFieldMODTYPE.Location = new System.Drawing.Point(113, 134);
      this.dalteRiaFieldMODTYPE.Name = "dalteRiaFieldMODTYPE";
      this.dalteRiaFieldMODTYPE.RowsetName = "DELTAMODULE";
      this.dalteRiaFieldMODTYPE.Size = new System.Drawing.Size(205, 23);
      this.dalteRiaFieldMODTYPE.TabIndex = 24;
      // 
      // fldAttrsListView1
      // 
      this.fldAttrsListView1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.fldAttrsListView1.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAMODULE", "ATTRSVAL");
      this.fldAttrsListView1.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            new System.Windows.Forms.ListViewItem("[DELTAMODULE.ATTRSVAL]")});
      this.fldAttrsListView1.Location = new System.Drawing.Point(113, 247);
      this.fldAttrsListView1.Name = "fldAttrsListView1";
      this.fldAttrsListView1.Size = new System.Drawing.Size(315, 73);
      this.fldAttrsListView1.TabIndex = 23;
      this.fldAttrsListView1.UseCompatibleStateImageBehavior = false;
      this.fldAttrsListView1.View = System.Windows.Forms.View.Details;
      // 
      // fldTextBox2
      // 
      this.fldTextBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.fldTextBox2.BindReadOnly = true;
      this.fldTextBox2.BindVisible = true;
      this.fldTextBox2.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAMODULE", "LASTMODIFDATE");
      this.fldTextBox2.Location = new System.Drawing.Point(113, 219);
      this.fldTextBox2.Name = "fldTextBox2";
      this.fldTextBox2.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.fldTextBox2.Size = new System.Drawing.Size(205, 20);
      this.fldTextBox2.TabIndex = 22;
      // 
      // fldTextBox1
      // 
      this.fldTextBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.fldTextBox1.BindReadOnly = true;
      this.fldTextBox1.BindVisible = true;
      this.fldTextBox1.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAMODULE", "CREATIONDATE");
      this.fldTextBox1.Location = new System.Drawing.Point(113, 191);
      this.fldTextBox1.Name = "fldTextBox1";
      this.fldTextBox1.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.fldTextBox1.Size = new System.Drawing.Size(205, 20);
      this.fldTextBox1.TabIndex = 21;
      // 
      // lblATTRSVAL
      // 
      this.lblATTRSVAL.BindVisible = true;
      this.lblATTRSVAL.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAMODULE", "ATTRSVAL");
      this.lblATTRSVAL.Location = new System.Drawing.Point(12, 249);
      this.lblATTRSVAL.Name = "lblATTRSVAL";
      this.lblATTRSVAL.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.lblATTRSVAL.Size = new System.Drawing.Size(89, 22);
      this.lblATTRSVAL.TabIndex = 17;
      // 
      // lblLASTMODIFDATE
      // 
      this.lblLASTMODIFDATE.BindVisible = true;
      this.lblLASTMODIFDATE.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAMODULE", "LASTMODIFDATE");
      this.lblLASTMODIFDATE.Location = new System.Drawing.Point(12, 222);
      this.lblLASTMODIFDATE.Name = "lblLASTMODIFDATE";
      this.lblLASTMODIFDATE.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.lblLASTMODIFDATE.Size = new System.Drawing.Size(89, 22);
      this.lblLASTMODIFDATE.TabIndex = 15;
      // 
      // lblCREATIONDATE
      // 
      this.lblCREATIONDATE.BindVisible = true;
      this.lblCREATIONDATE.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAMODULE", "CREATIONDATE");
      this.lblCREATIONDATE.Location = new System.Drawing.Point(12, 194);
      this.lblCREATIONDATE.Name = "lblCREATIONDATE";
      this.lblCREATIONDATE.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.lblCREATIONDATE.Size = new System.Drawing.Size(89, 22);
      this.lblCREATIONDATE.TabIndex = 13;
      // 
      // fldAUTHOR
      // 
      this.fldAUTHOR.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.fldAUTHOR.BindReadOnly = true;
      this.fldAUTHOR.BindVisible = true;
      this.fldAUTHOR.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAMODULE", "AUTHOR");
      this.fldAUTHOR.Location = new System.Drawing.Point(113, 163);
      this.fldAUTHOR.Name = "fldAUTHOR";
      this.fldAUTHOR.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.fldAUTHOR.Size = new System.Drawing.Size(205, 20);
      this.fldAUTHOR.TabIndex = 12;
      // 
      // lblAUTHOR
      // 
      this.lblAUTHOR.BindVisible = true;
      this.lblAUTHOR.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAMODULE", "AUTHOR");
      this.lblAUTHOR.Location = new System.Drawing.Point(12, 167);
      this.lblAUTHOR.Name = "lblAUTHOR";
      this.lblAUTHOR.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.lblAUTHOR.Size = new System.Drawing.Size(89, 22);
      this.lblAUTHOR.TabIndex = 11;
      // 
      // lblMODTYPE
      // 
      this.lblMODTYPE.BindVisible = true;
      this.lblMODTYPE.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAMODULE", "MODTYPE");
      this.lblMODTYPE.Location = new System.Drawing.Point(12, 138);
      this.lblMODTYPE.Name = "lblMODTYPE";
      this.lblMODTYPE.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.lblMODTYPE.Size = new System.Drawing.Size(89, 22);
      this.lblMODTYPE.TabIndex = 9;
      // 
      // fldMODFULLNAME
      // 
      this.fldMODFULLNAME.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.fldMODFULLNAME.BindReadOnly = true;
      this.fldMODFULLNAME.BindVisible = true;
      this.fldMODFULLNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAMODULE", "MODFULLNAME");
      this.fldMODFULLNAME.Location = new System.Drawing.Point(113, 106);
      this.fldMODFULLNAME.Name = "fldMODFULLNAME";
      this.fldMODFULLNAME.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.fldMODFULLNAME.Size = new System.Drawing.Size(315, 20);
      this.fldMODFULLNAME.TabIndex = 8;
      // 
      // lblMODFULLNAME
      // 
      this.lblMODFULLNAME.BindVisible = true;
      this.lblMODFULLNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAMODULE", "MODFULLNAME");
      this.lblMODFULLNAME.Location = new System.Drawing.Point(12, 110);
      this.lblMODFULLNAME.Name = "lblMODFULLNAME";
      this.lblMODFULLNAME.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.lblMODFULLNAME.Size = new System.Drawing.Size(89, 22);
      this.lblMODFULLNAME.TabIndex = 7;
      // 
      // fldMODNAMECASE
      // 
      this.fldMODNAMECASE.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.fldMODNAMECASE.BindReadOnly = true;
      this.fldMODNAMECASE.BindVisible = true;
      this.fldMODNAMECASE.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAMODULE", "MODNAMECASE");
      this.fldMODNAMECASE.Location = new System.Drawing.Point(113, 78);
      this.fldMODNAMECASE.Name = "fldMODNAMECASE";
      this.fldMODNAMECASE.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.fldMODNAMECASE.Size = new System.Drawing.Size(205, 20);
      this.fldMODNAMECASE.TabIndex = 6;
      // 
      // fldMODNAME
      // 
      this.fldMODNAME.BindReadOnly = true;
      this.fldMODNAME.BindVisible = true;
      this.fldMODNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAMODULE", "MODNAME");
      this.fldMODNAME.Location = new System.Drawing.Point(113, 78);
      this.fldMODNAME.Name = "fldMODNAME";
      this.fldMODNAME.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.fldMODNAME.Size = new System.Drawing.Size(205, 20);
      this.fldMODNAME.TabIndex = 4;
      // 
      // lblMODNAME
      // 
      this.lblMODNAME.BindVisible = true;
      this.lblMODNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAMODULE", "MODNAME");
      this.lblMODNAME.Location = new System.Drawing.Point(12, 82);
      this.lblMODNAME.Name = "lblMODNAME";
      this.lblMODNAME.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.lblMODNAME.Size = new System.Drawing.Size(89, 22);
      this.lblMODNAME.TabIndex = 3;
      // 
      // DeltaModuleControl
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.grpDeltaModule);
      this.MinimumSize = new System.Drawing.Size(475, 472);
      this.Name = "DeltaModuleControl";
      this.Size = new System.Drawing.Size(475, 472);
      this.grpDeltaModule.ResumeLayout(false);
      this.grpDeltaModule.PerformLayout();
      this.ResumeLayout(false);

    }

    #endregion

    private System.Windows.Forms.GroupBox grpDeltaModule;
    private DalteRia.Toolkit.Window.FldLabel lblATTRSVAL;
    private DalteRia.Toolkit.Window.FldLabel lblLASTMODIFDATE;
    private DalteRia.Toolkit.Window.FldLabel lblCREATIONDATE;
    private DalteRia.Toolkit.Window.FldTextBox fldAUTHOR;
    private DalteRia.Toolkit.Window.FldLabel lblAUTHOR;
    private DalteRia.Toolkit.Window.FldLabel lblMODTYPE;
    private DalteRia.Toolkit.Window.FldTextBox fldMODFULLNAME;
    private DalteRia.Toolkit.Window.FldLabel lblMODFULLNAME;
    private DalteRia.Toolkit.Window.FldTextBox fldMODNAMECASE;
    private DalteRia.Toolkit.Window.FldTextBox fldMODNAME; 
    private DalteRia.Toolkit.Window.FldLabel lblMODNAME;
    private DalteRia.Toolkit.Window.FldTextBox fldTextBox2;
    private DalteRia.Toolkit.Window.FldTextBox fldTextBox1;
    private FldAttrsListView fldAttrsListView1;
    private DalteRia.DalteRiaField dalteRiaFieldMODTYPE;
    private DalteRia.DalteRiaField dalteRiaFieldMODDESC;
    private DalteRia.Toolkit.Window.FldLinkLabel fldLinkLabelMODDESC;
    private DalteRia.Toolkit.Window.FldLabel fldLabelSectionSectFullPath;
    private DalteRia.Toolkit.Window.FldLabel fldLabelSysAppSystName;
    private DalteRia.Toolkit.Window.FldTextBox fldTextBoxSectionSectFullPath;
    private DalteRia.Toolkit.Window.FldTextBox fldTextBoxSysAppSystNameCase;
  }
}
