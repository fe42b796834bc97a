/*
 * A Windows Forms control that shows one DELTAACTIONTXT record (language, tooltip, status bar,
 * button and full-help text) together with related DELTAACTION, DELTAMODULE, DELTASECTION and
 * DELTASYS fields inside a single group box. The constructor hands the translator to the base
 * control and then builds and places every child through InitializeComponent. The language
 * drop-down is exposed to the base class as the key field. Clicking the full-help link raises a
 * text comparison event for the multiline full-help field.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DalteRia;
using DalteRia.Toolkit.Window;

namespace sollazo.Delta.DeltaReportForms {
  public class DeltaActionTxtControl : DeltaReportBaseControl {
    #region Data Members

    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.GroupBox grpDeltaActionTxt;
    private DalteRia.Toolkit.Window.FldTextBox fldBUTTONTEXT;
    private DalteRia.Toolkit.Window.FldLabel lblBUTTONTEXT;
    private DalteRia.Toolkit.Window.FldTextBox fldSTATUSBARTEXT;
    private DalteRia.Toolkit.Window.FldLabel lblSTATUSBARTEXT;
    private DalteRia.Toolkit.Window.FldTextBox fldTOOLTIPTEXT;
    private DalteRia.Toolkit.Window.FldLabel lblTOOLTIPTEXT;
    private DalteRia.Toolkit.Window.FldLabel lblLANGUE;
    /// <summary>
    /// Drop-down list bound to LANGUE on the DELTAACTIONTXT rowset; GetKeyField returns it.
    /// </summary>
    private DalteRia.DalteRiaField dalteRiaFieldLANGUE;
    private DalteRia.Toolkit.Window.FldLinkLabel fldLinkLabelACTIONFULLHELP;
    /// <summary>
    /// Multiline field for ACTIONFULLHELP; its FieldDef is what the link click passes on.
    /// </summary>
    private DalteRia.DalteRiaField dalteRiaFieldACTIONFULLHELP;
    private DalteRia.Toolkit.Window.FldTextBox fldTextBoxModuleModNameCase;
    private DalteRia.Toolkit.Window.FldLabel fldLabelModuleModNameCase;
    private DalteRia.Toolkit.Window.FldLabel fldLabelSectionSectFullPath;
    private DalteRia.Toolkit.Window.FldLabel fldLabelSysAppSystName;
    private DalteRia.Toolkit.Window.FldTextBox fldTextBoxSectionSectFullPath;
    private DalteRia.Toolkit.Window.FldTextBox fldTextBoxSysAppSystNameCase;
    private DalteRia.Toolkit.Window.FldTextBox fldACTIONNAME;
    private DalteRia.Toolkit.Window.FldLabel lblACTIONNAME;
    
    #endregion

    #region Construction

    public DeltaActionTxtControl(DalteRia.Toolkit.Window.ControlTextTranslator translator)
      : base(translator) {
      // Runs after the base constructor, so the child controls exist only once the translator is
      // set.
      InitializeComponent();
    }

    /// <summary>
    /// Tells the base control which child holds the record key, here the language field.
    /// </summary>
    protected override Control GetKeyField() {
      return dalteRiaFieldLANGUE;
    }
    
    #endregion

    #region Event handling

    private void fldLinkLabelACTIONFULLHELP_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
      // Passes the full-help field's definition, not the link label's.
      RaiseTextComparisonEvent(dalteRiaFieldACTIONFULLHELP.FieldDef);
    }
    
    #endregion

    #region Control Members

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing) {
      // The designer container may be null, so it is disposed only when present and when called
      // from Dispose.
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
    #endregion

    #region Component Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {      
      this.grpDeltaActionTxt = new System.Windows.Forms.GroupBox();
      this.fldACTIONNAME = new DalteRia.Toolkit.Window.FldTextBox();
      this.lblACTIONNAME = new DalteRia.Toolkit.Window.FldLabel();
      this.fldTextBoxModuleModNameCase = new DalteRia.Toolkit.Window.FldTextBox();
      this.fldLabelModuleModNameCase = new DalteRia.Toolkit.Window.FldLabel();
      this.fldLabelSectionSectFullPath = new DalteRia.Toolkit.Window.FldLabel();
      this.fldLabelSysAppSystName = new DalteRia.Toolkit.Window.FldLabel();
      this.fldTextBoxSectionSectFullPath = new DalteRia.Toolkit.Window.FldTextBox();
      this.fldTextBoxSysAppSystNameCase = new DalteRia.Toolkit.Window.FldTextBox();
      this.fldLinkLabelACTIONFULLHELP = new DalteRia.Toolkit.Window.FldLinkLabel();
      this.dalteRiaFieldACTIONFULLHELP = new DalteRia.DalteRiaField();
      this.dalteRiaFieldLANGUE = new DalteRia.DalteRiaField();
      this.fldBUTTONTEXT = new DalteRia.Toolkit.Window.FldTextBox();
      this.lblBUTTONTEXT = new DalteRia.Toolkit.Window.FldLabel();
      this.fldSTATUSBARTEXT = new DalteRia.Toolkit.Window.FldTextBox();
      this.lblSTATUSBARTEXT = new DalteRia.Toolkit.Window.FldLabel();
      this.fldTOOLTIPTEXT = new DalteRia.Toolkit.Window.FldTextBox();
      this.lblTOOLTIPTEXT = new DalteRia.Toolkit.Window.FldLabel();
      this.lblLANGUE = new DalteRia.Toolkit.Window.FldLabel();
      this.grpDeltaActionTxt.SuspendLayout();
      this.SuspendLayout();
      // 
      // grpDeltaActionTxt
      // 
      this.grpDeltaActionTxt.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.grpDeltaActionTxt.Controls.Add(this.fldACTIONNAME);
      this.grpDeltaActionTxt.Controls.Add(this.lblACTIONNAME);
      this.grpDeltaActionTxt.Controls.Add(this.fldTextBoxModuleModNameCase);
      this.grpDeltaActionTxt.Controls.Add(this.fldLabelModuleModNameCase);
      this.grpDeltaActionTxt.Controls.Add(this.fldLabelSectionSectFullPath);
      this.grpDeltaActionTxt.Controls.Add(this.fldLabelSysAppSystName);
      this.grpDeltaActionTxt.Controls.Add(this.fldTextBoxSectionSectFullPath);
      this.grpDeltaActionTxt.Controls.Add(this.fldTextBoxSysAppSystNameCase);
      this.grpDeltaActionTxt.Controls.Add(this.fldLinkLabelACTIONFULLHELP);
      this.grpDeltaActionTxt.Controls.Add(this.dalteRiaFieldACTIONFULLHELP);
      this.grpDeltaActionTxt.Controls.Add(this.dalteRiaFieldLANGUE);
      this.grpDeltaActionTxt.Controls.Add(this.fldBUTTONTEXT);
      this.grpDeltaActionTxt.Controls.Add(this.lblBUTTONTEXT);
      this.grpDeltaActionTxt.Controls.Add(this.fldSTATUSBARTEXT);
      this.grpDeltaActionTxt.Controls.Add(this.lblSTATUSBARTEXT);
      this.grpDeltaActionTxt.Controls.Add(this.fldTOOLTIPTEXT);
      this.grpDeltaActionTxt.Controls.Add(this.lblTOOLTIPTEXT);
      this.grpDeltaActionTxt.Controls.Add(this.lblLANGUE);
      this.grpDeltaActionTxt.Location = new System.Drawing.Point(15, 16);
      this.grpDeltaActionTxt.Name = "grpDeltaActionTxt";
      this.grpDeltaActionTxt.Size = new System.Drawing.Size(467, 355);
      this.grpDeltaActionTxt.TabIndex = 3;
      this.grpDeltaActionTxt.TabStop = false;
      this.grpDeltaActionTxt.Text = "DeltaActionTxt";
      // 
      // fldACTIONNAME
      // 
      this.fldACTIONNAME.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.fldACTIONNAME.BindReadOnly = true;
      this.fldACTIONNAME.BindVisible = true;
      this.fldACTIONNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAACTION", "ACTIONNAME");
      this.fldACTIONNAME.Location = new System.Drawing.Point(119, 106);
      this.fldACTIONNAME.Name = "fldACTIONNAME";
      this.fldACTIONNAME.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.fldACTIONNAME.Size = new System.Drawing.Size(165, 20);
      this.fldACTIONNAME.TabIndex = 50;
      // 
      // lblACTIONNAME
      // 
      this.lblACTIONNAME.BindVisible = true;
      this.lblACTIONNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAACTION", "ACTIONNAME");
      this.lblACTIONNAME.Location = new System.Drawing.Point(13, 109);
      this.lblACTIONNAME.Name = "lblACTIONNAME";
      this.lblACTIONNAME.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.lblACTIONNAME.Size = new System.Drawing.Size(100, 22);
      this.lblACTIONNAME.TabIndex = 49;
      // 
      // fldTextBoxModuleModNameCase
      // 
      this.fldTextBoxModuleModNameCase.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.fldTextBoxModuleModNameCase.BindReadOnly = true;
      this.fldTextBoxModuleModNameCase.BindVisible = true;
      this.fldTextBoxModuleModNameCase.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAMODULE", "MODNAMECASE");
      this.fldTextBoxModuleModNameCase.Location = new System.Drawing.Point(119, 78);
      this.fldTextBoxModuleModNameCase.Name = "fldTextBoxModuleModNameCase";
      this.fldTextBoxModuleModNameCase.Size = new System.Drawing.Size(165, 20);
      this.fldTextBoxModuleModNameCase.TabIndex = 48;
      // 
      // fldLabelModuleModNameCase
      // 
      this.fldLabelModuleModNameCase.BindVisible = true;
      this.fldLabelModuleModNameCase.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAMODULE", "MODNAMECASE");
      this.fldLabelModuleModNameCase.Location = new System.Drawing.Point(13, 81);
      this.fldLabelModuleModNameCase.Name = "fldLabelModuleModNameCase";
      this.fldLabelModuleModNameCase.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.fldLabelModuleModNameCase.Size = new System.Drawing.Size(67, 22);
      this.fldLabelModuleModNameCase.TabIndex = 47;
      // 
      // fldLabelSectionSectFullPath
      // 
      this.fldLabelSectionSectFullPath.BindVisible = true;
      this.fldLabelSectionSectFullPath.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTASECTION", "SECTFULLPATH");
      this.fldLabelSectionSectFullPath.Location = new System.Drawing.Point(13, 53);
      this.fldLabelSectionSectFullPath.Name = "fldLabelSectionSectFullPath";
      this.fldLabelSectionSectFullPath.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.fldLabelSectionSectFullPath.Size = new System.Drawing.Size(67, 22);
      this.fldLabelSectionSectFullPath.TabIndex = 46;
      // 
      // fldLabelSysAppSystName
      // 
      this.fldLabelSysAppSystName.BindVisible = true;
      this.fldLabelSysAppSystName.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTASYS", "APPSYSTNAME");
      this.fldLabelSysAppSystName.Location = new System.Drawing.Point(12, 25);
      this.fldLabelSysAppSystName.Name = "fldLabelSysAppSystName";
      this.fldLabelSysAppSystName.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.fldLabelSysAppSystName.Size = new System.Drawing.Size(67, 22);
      this.fldLabelSysAppSystName.TabIndex = 45;
      // 
      // fldTextBoxSectionSectFullPath
      // 
      this.fldTextBoxSectionSectFullPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.fldTextBoxSectionSectFullPath.BindReadOnly = true;
      this.fldTextBoxSectionSectFullPath.BindVisible = true;
      this.fldTextBoxSectionSectFullPath.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTASECTION", "SECTFULLPATH");
      this.fldTextBoxSectionSectFullPath.Location = new System.Drawing.Point(119, 50);
      this.fldTextBoxSectionSectFullPath.Name = "fldTextBoxSectionSectFullPath";
      this.fldTextBoxSectionSectFullPath.Size = new System.Drawing.Size(165, 20);
      this.fldTextBoxSectionSectFullPath.TabIndex = 44;
      // 
      // fldTextBoxSysAppSystNameCase
      // 
      this.fldTextBoxSysAppSystNameCase.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.fldTextBoxSysAppSystNameCase.BindReadOnly = true;
      this.fldTextBoxSysAppSystNameCase.BindVisible = true;
      this.fldTextBoxSysAppSystNameCase.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTASYS", "APPSYSTNAMECASE");
      this.fldTextBoxSysAppSystNameCase.Location = new System.Drawing.Point(119, 22);
      this.fldTextBoxSysAppSystNameCase.Name = "fldTextBoxSysAppSystNameCase";
      this.fldTextBoxSysAppSystNameCase.Size = new System.Drawing.Size(165, 20);
      this.fldTextBoxSysAppSystNameCase.TabIndex = 43;
      // 
      // fldLinkLabelACTIONFULLHELP
      // 
      this.fldLinkLabelACTIONFULLHELP.BindVisible = true;
      this.fldLinkLabelACTIONFULLHELP.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAACTIONTXT", "ACTIONFULLHELP");
      this.fldLinkLabelACTIONFULLHELP.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
      this.fldLinkLabelACTIONFULLHELP.Location = new System.Drawing.Point(13, 247);
      this.fldLinkLabelACTIONFULLHELP.Name = "fldLinkLabelACTIONFULLHELP";
      this.fldLinkLabelACTIONFULLHELP.Size = new System.Drawing.Size(100, 23);
      this.fldLinkLabelACTIONFULLHELP.TabIndex = 33;
      this.fldLinkLabelACTIONFULLHELP.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.fldLinkLabelACTIONFULLHELP_LinkClicked);
      // 
      // dalteRiaFieldACTIONFULLHELP
      // 
      this.dalteRiaFieldACTIONFULLHELP.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.dalteRiaFieldACTIONFULLHELP.BackColor = System.Drawing.SystemColors.Window;
      this.dalteRiaFieldACTIONFULLHELP.DropDownWidth = 329;
      this.dalteRiaFieldACTIONFULLHELP.FieldName = "ACTIONFULLHELP";
      this.dalteRiaFieldACTIONFULLHELP.Location = new System.Drawing.Point(119, 247);
      this.dalteRiaFieldACTIONFULLHELP.Multiline = true;
      this.dalteRiaFieldACTIONFULLHELP.Name = "dalteRiaFieldACTIONFULLHELP";
      this.dalteRiaFieldACTIONFULLHELP.RowsetName = "DELTAACTIONTXT";
      this.dalteRiaFieldACTIONFULLHELP.Size = new System.Drawing.Size(329, 90);
      this.dalteRiaFieldACTIONFULLHELP.TabIndex = 32;
      // 
      // dalteRiaFieldLANGUE
      // 
      this.dalteRiaFieldLANGUE.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.dalteRiaFieldLANGUE.BackColor = System.Drawing.SystemColors.Window;
      this.dalteRiaFieldLANGUE.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.dalteRiaFieldLANGUE.DropDownWidth = 162;
      this.dalteRiaFieldLANGUE.FieldName = "LANGUE";
      this.dalteRiaFieldLANGUE.Location = new System.Drawing.Point(119, 134);
      this.dalteRiaFieldLANGUE.Name = "dalteRiaFieldLANGUE";
      this.dalteRiaFieldLANGUE.RowsetName = "DELTAACTIONTXT";
      this.dalteRiaFieldLANGUE.Size = new System.Drawing.Size(165, 23);
      this.dalteRiaFieldLANGUE.TabIndex = 31;
      // 
      // fldBUTTONTEXT
      // 
      this.fldBUTTONTEXT.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.fldBUTTONTEXT.BindReadOnly = true;
      this.fldBUTTONTEXT.BindVisible = true;
      this.fldBUTTONTEXT.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAACTIONTXT", "BUTTONTEXT");
      this.fldBUTTONTEXT.Location = new System.Drawing.Point(119, 219);
      this.fldBUTTONTEXT.Name = "fldBUTTONTEXT";
      this.fldBUTTONTEXT.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.fldBUTTONTEXT.Size = new System.Drawing.Size(329, 20);
      this.fldBUTTONTEXT.TabIndex = 10;
      // 
      // lblBUTTONTEXT
      // 
      this.lblBUTTONTEXT.BindVisible = true;
      this.lblBUTTONTEXT.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAACTIONTXT", "BUTTONTEXT");
      this.lblBUTTONTEXT.Location = new System.Drawing.Point(12, 223);
      this.lblBUTTONTEXT.Name = "lblBUTTONTEXT";
      this.lblBUTTONTEXT.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.lblBUTTONTEXT.Size = new System.Drawing.Size(95, 22);
      this.lblBUTTONTEXT.TabIndex = 9;
      // 
      // fldSTATUSBARTEXT
      // 
      this.fldSTATUSBARTEXT.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.fldSTATUSBARTEXT.BindReadOnly = true;
      this.fldSTATUSBARTEXT.BindVisible = true;
      this.fldSTATUSBARTEXT.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAACTIONTXT", "STATUSBARTEXT");
      this.fldSTATUSBARTEXT.Location = new System.Drawing.Point(119, 191);
      this.fldSTATUSBARTEXT.Name = "fldSTATUSBARTEXT";
      this.fldSTATUSBARTEXT.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.fldSTATUSBARTEXT.Size = new System.Drawing.Size(329, 20);
      this.fldSTATUSBARTEXT.TabIndex = 8;
      // 
      // lblSTATUSBARTEXT
      // 
      this.lblSTATUSBARTEXT.BindVisible = true;
      this.lblSTATUSBARTEXT.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAACTIONTXT", "STATUSBARTEXT");
      this.lblSTATUSBARTEXT.Location = new System.Drawing.Point(12, 195);
      this.lblSTATUSBARTEXT.Name = "lblSTATUSBARTEXT";
      this.lblSTATUSBARTEXT.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.lblSTATUSBARTEXT.Size = new System.Drawing.Size(95, 22);
      this.lblSTATUSBARTEXT.TabIndex = 7;
      // 
      // fldTOOLTIPTEXT
      // 
      this.fldTOOLTIPTEXT.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.fldTOOLTIPTEXT.BindReadOnly = true;
      this.fldTOOLTIPTEXT.BindVisible = true;
      this.fldTOOLTIPTEXT.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAACTIONTXT", "TOOLTIPTEXT");
      this.fldTOOLTIPTEXT.Location = new System.Drawing.Point(119, 163);
      this.fldTOOLTIPTEXT.Name = "fldTOOLTIPTEXT";
      this.fldTOOLTIPTEXT.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.fldTOOLTIPTEXT.Size = new System.Drawing.Size(329, 20);
      this.fldTOOLTIPTEXT.TabIndex = 6;
      // 
      // lblTOOLTIPTEXT
      // 
      this.lblTOOLTIPTEXT.BindVisible = true;
      this.lblTOOLTIPTEXT.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAACTIONTXT", "TOOLTIPTEXT");
      this.lblTOOLTIPTEXT.Location = new System.Drawing.Point(12, 167);
      this.lblTOOLTIPTEXT.Name = "lblTOOLTIPTEXT";
      this.lblTOOLTIPTEXT.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.lblTOOLTIPTEXT.Size = new System.Drawing.Size(95, 22);
      this.lblTOOLTIPTEXT.TabIndex = 5;
      // 
      // lblLANGUE
      // 
      this.lblLANGUE.BindVisible = true;
      this.lblLANGUE.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAACTIONTXT", "LANGUE");
      this.lblLANGUE.Location = new System.Drawing.Point(12, 138);
      this.lblLANGUE.Name = "lblLANGUE";
      this.lblLANGUE.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.lblLANGUE.Size = new System.Drawing.Size(95, 22);
      this.lblLANGUE.TabIndex = 3;
      // 
      // DeltaActionTxtControl
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.grpDeltaActionTxt);
      this.MinimumSize = new System.Drawing.Size(500, 389);
      this.Name = "DeltaActionTxtControl";
      this.Size = new System.Drawing.Size(500, 389);
      this.grpDeltaActionTxt.ResumeLayout(false);
      this.grpDeltaActionTxt.PerformLayout();
      this.ResumeLayout(false);

    }
    #endregion
  }
}
