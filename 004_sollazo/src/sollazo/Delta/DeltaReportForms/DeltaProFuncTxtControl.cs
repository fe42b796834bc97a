/*
 * Builds a fixed-size report panel: one anchored group box of label and text-field pairs, each
 * bound by FieldFullName to a table and column from DELTASYS, DELTAPROFUNCTION or DELTAPROFUNCTXT.
 * The translator goes to the base class, and GetKeyField hands it the LANGUE field.
 * InitializeComponent must run in the constructor before any field is read.
 */
using System.Windows.Forms;
using DalteRia.Toolkit.Window;

namespace sollazo.Delta.DeltaReportForms
{
  public class DeltaProFuncTxtControl : DeltaReportBaseControl
  {
    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.GroupBox grpDeltaProFuncTxt;
    private DalteRia.Toolkit.Window.FldTextBox fldFUNCHELP;
    private DalteRia.Toolkit.Window.FldLabel lblFUNCHELP;
    private DalteRia.Toolkit.Window.FldTextBox fldFUNCNAME;
    private DalteRia.Toolkit.Window.FldLabel lblFUNCNAME;
    private DalteRia.Toolkit.Window.FldLabel lblFUNCID;
    private DalteRia.Toolkit.Window.FldLabel lblAPPSYSTNAME;
    private DalteRia.Toolkit.Window.FldTextBox fldFUNCID;
    private DalteRia.Toolkit.Window.FldTextBox fldAPPSYSTNAMECASE;
    private DalteRia.Toolkit.Window.FldTextBox fldLANGUE;
    private DalteRia.Toolkit.Window.FldLabel lblLANGUE;

    public DeltaProFuncTxtControl(DalteRia.Toolkit.Window.ControlTextTranslator translator)
      : base(translator)
    {
      InitializeComponent();
    }

    /// <summary>
    /// The key is the DELTAPROFUNCTXT language column, not FUNCID; until InitializeComponent runs,
    /// this returns null.
    /// </summary>
    protected override Control GetKeyField()
    {
      return this.fldLANGUE;
    }

    protected override void Dispose(bool disposing)
    {
      // The container is released only on an explicit dispose, not from a finalizer.
      if (disposing)
      {
        if (components != null)
        {
          components.Dispose();
        }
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
      this.grpDeltaProFuncTxt = new System.Windows.Forms.GroupBox();
      this.fldFUNCHELP = new DalteRia.Toolkit.Window.FldTextBox();
      this.fldLANGUE = new DalteRia.Toolkit.Window.FldTextBox();
      this.lblLANGUE = new DalteRia.Toolkit.Window.FldLabel();
      this.lblFUNCID = new DalteRia.Toolkit.Window.FldLabel();
      this.lblAPPSYSTNAME = new DalteRia.Toolkit.Window.FldLabel();
      this.fldFUNCID = new DalteRia.Toolkit.Window.FldTextBox();
      this.fldAPPSYSTNAMECASE = new DalteRia.Toolkit.Window.FldTextBox();
      this.lblFUNCHELP = new DalteRia.Toolkit.Window.FldLabel();
      this.fldFUNCNAME = new DalteRia.Toolkit.Window.FldTextBox();
      this.lblFUNCNAME = new DalteRia.Toolkit.Window.FldLabel();
      this.grpDeltaProFuncTxt.SuspendLayout();
      this.SuspendLayout();
      // 
      // grpDeltaProFuncTxt
      // 
      this.grpDeltaProFuncTxt.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.grpDeltaProFuncTxt.Controls.Add(this.fldFUNCHELP);
      this.grpDeltaProFuncTxt.Controls.Add(this.fldLANGUE);
      this.grpDeltaProFuncTxt.Controls.Add(this.lblLANGUE);
      this.grpDeltaProFuncTxt.Controls.Add(this.lblFUNCID);
      this.grpDeltaProFuncTxt.Controls.Add(this.lblAPPSYSTNAME);
      this.grpDeltaProFuncTxt.Controls.Add(this.fldFUNCID);
      this.grpDeltaProFuncTxt.Controls.Add(this.fldAPPSYSTNAMECASE);
      this.grpDeltaProFuncTxt.Controls.Add(this.lblFUNCHELP);
      this.grpDeltaProFuncTxt.Controls.Add(this.fldFUNCNAME);
      this.grpDeltaProFuncTxt.Controls.Add(this.lblFUNCNAME);
      this.grpDeltaProFuncTxt.Location = new System.Drawing.Point(15, 15);
      this.grpDeltaProFuncTxt.Name = "grpDeltaProFuncTxt";
      this.grpDeltaProFuncTxt.Size = new System.Drawing.Size(468, 394);
      this.grpDeltaProFuncTxt.TabIndex = 0;
      this.grpDeltaProFuncTxt.TabStop = false;
      this.grpDeltaProFuncTxt.Text = "DeltaProFuncTxt";
      // 
      // fldFUNCHELP
      // 
      this.fldFUNCHELP.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.fldFUNCHELP.BindReadOnly = true;
      this.fldFUNCHELP.BindVisible = true;
      this.fldFUNCHELP.Location = new System.Drawing.Point(143, 126);
      this.fldFUNCHELP.Name = "fldFUNCHELP";
      this.fldFUNCHELP.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.fldFUNCHELP.Size = new System.Drawing.Size(319, 20);
      this.fldFUNCHELP.TabIndex = 11;
      this.fldFUNCHELP.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAPROFUNCTXT", "FUNCHELP");
      // 
      // fldLANGUE
      // 
      this.fldLANGUE.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.fldLANGUE.BindReadOnly = true;
      this.fldLANGUE.BindVisible = true;
      this.fldLANGUE.Location = new System.Drawing.Point(143, 74);
      this.fldLANGUE.Name = "fldLANGUE";
      this.fldLANGUE.Size = new System.Drawing.Size(165, 20);
      this.fldLANGUE.TabIndex = 5;
      this.fldLANGUE.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAPROFUNCTXT", "LANGUE");
      // 
      // lblLANGUE
      // 
      this.lblLANGUE.AutoSize = true;
      this.lblLANGUE.BindVisible = true;
      this.lblLANGUE.Location = new System.Drawing.Point(12, 77);
      this.lblLANGUE.Name = "lblLANGUE";
      this.lblLANGUE.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.lblLANGUE.Size = new System.Drawing.Size(79, 13);
      this.lblLANGUE.TabIndex = 4;
      this.lblLANGUE.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAPROFUNCTXT", "LANGUE");
      // 
      // lblFUNCID
      // 
      this.lblFUNCID.AutoSize = true;
      this.lblFUNCID.BindVisible = true;
      this.lblFUNCID.Location = new System.Drawing.Point(12, 51);
      this.lblFUNCID.Name = "lblFUNCID";
      this.lblFUNCID.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.lblFUNCID.Size = new System.Drawing.Size(48, 13);
      this.lblFUNCID.TabIndex = 2;
      this.lblFUNCID.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAPROFUNCTION", "FUNCID");
      // 
      // lblAPPSYSTNAME
      // 
      this.lblAPPSYSTNAME.AutoSize = true;
      this.lblAPPSYSTNAME.BindVisible = true;
      this.lblAPPSYSTNAME.Location = new System.Drawing.Point(12, 25);
      this.lblAPPSYSTNAME.Name = "lblAPPSYSTNAME";
      this.lblAPPSYSTNAME.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.lblAPPSYSTNAME.Size = new System.Drawing.Size(47, 13);
      this.lblAPPSYSTNAME.TabIndex = 0;
      this.lblAPPSYSTNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTASYS", "APPSYSTNAME");
      // 
      // fldFUNCID
      // 
      this.fldFUNCID.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.fldFUNCID.BindReadOnly = true;
      this.fldFUNCID.BindVisible = true;
      this.fldFUNCID.Location = new System.Drawing.Point(143, 48);
      this.fldFUNCID.Name = "fldFUNCID";
      this.fldFUNCID.Size = new System.Drawing.Size(165, 20);
      this.fldFUNCID.TabIndex = 3;
      this.fldFUNCID.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAPROFUNCTION", "FUNCID");
      // 
      // fldAPPSYSTNAMECASE
      // 
      this.fldAPPSYSTNAMECASE.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.fldAPPSYSTNAMECASE.BindReadOnly = true;
      this.fldAPPSYSTNAMECASE.BindVisible = true;
      this.fldAPPSYSTNAMECASE.Location = new System.Drawing.Point(143, 22);
      this.fldAPPSYSTNAMECASE.Name = "fldAPPSYSTNAMECASE";
      this.fldAPPSYSTNAMECASE.Size = new System.Drawing.Size(165, 20);
      this.fldAPPSYSTNAMECASE.TabIndex = 1;
      this.fldAPPSYSTNAMECASE.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTASYS", "APPSYSTNAMECASE");
      // 
      // lblFUNCHELP
      // 
      this.lblFUNCHELP.AutoSize = true;
      this.lblFUNCHELP.BindVisible = true;
      this.lblFUNCHELP.Location = new System.Drawing.Point(12, 129);
      this.lblFUNCHELP.Name = "lblFUNCHELP";
      this.lblFUNCHELP.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.lblFUNCHELP.Size = new System.Drawing.Size(37, 13);
      this.lblFUNCHELP.TabIndex = 10;
      this.lblFUNCHELP.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAPROFUNCTXT", "FUNCHELP");
      // 
      // fldFUNCNAME
      // 
      this.fldFUNCNAME.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.fldFUNCNAME.BindReadOnly = true;
      this.fldFUNCNAME.BindVisible = true;
      this.fldFUNCNAME.Location = new System.Drawing.Point(143, 100);
      this.fldFUNCNAME.Name = "fldFUNCNAME";
      this.fldFUNCNAME.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.fldFUNCNAME.Size = new System.Drawing.Size(260, 20);
      this.fldFUNCNAME.TabIndex = 9;
      this.fldFUNCNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAPROFUNCTXT", "FUNCNAME");
      // 
      // lblFUNCNAME
      // 
      this.lblFUNCNAME.AutoSize = true;
      this.lblFUNCNAME.BindVisible = true;
      this.lblFUNCNAME.Location = new System.Drawing.Point(12, 103);
      this.lblFUNCNAME.Name = "lblFUNCNAME";
      this.lblFUNCNAME.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.lblFUNCNAME.Size = new System.Drawing.Size(52, 13);
      this.lblFUNCNAME.TabIndex = 8;
      this.lblFUNCNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAPROFUNCTXT", "FUNCNAME");
      // 
      // DeltaProFuncTxtControl
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.grpDeltaProFuncTxt);
      this.MinimumSize = new System.Drawing.Size(500, 435);
      this.Name = "DeltaProFuncTxtControl";
      this.Size = new System.Drawing.Size(500, 435);
      this.grpDeltaProFuncTxt.ResumeLayout(false);
      this.grpDeltaProFuncTxt.PerformLayout();
      this.ResumeLayout(false);
    }
    #endregion
  }
}
