/*
 * A dialog for entering the key of a new action, with four label-and-field pairs bound to the
 * LISTVIEWACTION rowset. System name, section path and module name are shown disabled, so only the
 * action name can be edited. The OK and Cancel buttons, validation and field-event handling all
 * come from the frmRepEditorChildPK base form.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DalteRia.Toolkit.Window;

namespace misavia 
{
  // ------------------ frmRepEditorChildActionPK ------------------
  public sealed class frmRepEditorChildActionPK : frmRepEditorChildPK 
  {
    #region #Region Controls Declaration
    /// <summary>
    /// Each fld control edits, and each sta control labels, the same FieldName in LISTVIEWACTION.
    /// Only fldACTIONNAME stays enabled and in the tab order, at TabIndex 0.
    /// </summary>
    private DalteRia.DalteRiaField fldAPPSYSTNAME;
    private DalteRia.DalteRiaStat staAPPSYSTNAME;
    private DalteRia.DalteRiaField fldSECTFULLPATH;
    private DalteRia.DalteRiaStat staSECTFULLPATH;
    private DalteRia.DalteRiaField fldMODNAME;
    private DalteRia.DalteRiaStat staMODNAME;
    private DalteRia.DalteRiaField fldACTIONNAME;
    private DalteRia.DalteRiaStat staACTIONNAME;
    #endregion

    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Runs without a rowset, so the base ValidateData returns false and OK leaves the dialog open.
    /// </summary>
    public frmRepEditorChildActionPK() {
      //
      // Required for Windows Form Designer support
      //
      InitializeComponent();
    }

    /// <summary>
    /// The base uses TXTPRIMARYKEY as the title atom if TITLE_NEW_ACTION is not a message atom. It
    /// also passes bIgnoreSection true, so SECTFULLPATH is left out of the duplicate-key query.
    /// </summary>
    public frmRepEditorChildActionPK(DalteRia.Rowset rs) : base(rs, "TITLE_NEW_ACTION")
    {
        InitializeComponent();
    }


    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool bDisposing ) {
      if (bDisposing) 
      {
        if (components != null) {
          components.Dispose();
        }
      }
      base.Dispose( bDisposing );
    }


    #region Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.fldAPPSYSTNAME = new DalteRia.DalteRiaField();
        this.staAPPSYSTNAME = new DalteRia.DalteRiaStat();
        this.fldSECTFULLPATH = new DalteRia.DalteRiaField();
        this.staSECTFULLPATH = new DalteRia.DalteRiaStat();
        this.fldACTIONNAME = new DalteRia.DalteRiaField();
        this.staACTIONNAME = new DalteRia.DalteRiaStat();
        this.staMODNAME = new DalteRia.DalteRiaStat();
        this.fldMODNAME = new DalteRia.DalteRiaField();
        this.SuspendLayout();
        // 
        // fldAPPSYSTNAME
        // 
        this.fldAPPSYSTNAME.AutoHScroll = true;
        this.fldAPPSYSTNAME.AutoVScroll = false;
        this.fldAPPSYSTNAME.BackColor = System.Drawing.SystemColors.Window;
        this.fldAPPSYSTNAME.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
        // 2.6
        this.fldAPPSYSTNAME.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
        // 2.6
        this.fldAPPSYSTNAME.ControlType = DalteRia.CtlType.RT_CTL_TEXTBOX;       
        this.fldAPPSYSTNAME.Enabled = false; // 2.6
        this.fldAPPSYSTNAME.FieldName = "APPSYSTNAME";
        this.fldAPPSYSTNAME.RowsetName = "LISTVIEWACTION";
        // 2.6
        this.fldAPPSYSTNAME.HideSelection = true;
        // 2.6
        this.fldAPPSYSTNAME.LeftText = false;
        this.fldAPPSYSTNAME.Location = new System.Drawing.Point(104, 13);
        this.fldAPPSYSTNAME.Multiline = false;
        this.fldAPPSYSTNAME.Name = "fldAPPSYSTNAME";
        // 2.6
        this.fldAPPSYSTNAME.Placement = DalteRia.Placement.RT_PLACEMENT_NEXT_ROW;
        // 2.6
        this.fldAPPSYSTNAME.ScrollBars = System.Windows.Forms.ScrollBars.None;
        // 2.6
        this.fldAPPSYSTNAME.Size = new System.Drawing.Size(200, 22);
        this.fldAPPSYSTNAME.TabIndex = 11;
        this.fldAPPSYSTNAME.TabStop = false;
        this.fldAPPSYSTNAME.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
        // 
        // staAPPSYSTNAME
        // 
        this.staAPPSYSTNAME.AtomName = "";
        this.staAPPSYSTNAME.AtomType = DalteRia.AtomType.RT_UNKNOWN;
        this.staAPPSYSTNAME.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.staAPPSYSTNAME.ControlType = DalteRia.CtlType.RT_CTL_LABEL;
        this.staAPPSYSTNAME.FieldName = "APPSYSTNAME";
        this.staAPPSYSTNAME.RowsetName = "LISTVIEWACTION";
        this.staAPPSYSTNAME.Location = new System.Drawing.Point(8, 16);
        this.staAPPSYSTNAME.Name = "staAPPSYSTNAME";
        this.staAPPSYSTNAME.Prefix = false;
        this.staAPPSYSTNAME.Size = new System.Drawing.Size(96, 16);
        this.staAPPSYSTNAME.TabIndex = 9;
        this.staAPPSYSTNAME.TabStop = false;
        this.staAPPSYSTNAME.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
        // 
        // fldSECTFULLPATH
        // 
        this.fldSECTFULLPATH.AutoHScroll = true;
        this.fldSECTFULLPATH.AutoVScroll = false;
        this.fldSECTFULLPATH.BackColor = System.Drawing.SystemColors.Window;
        this.fldSECTFULLPATH.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
        // 2.6
        this.fldSECTFULLPATH.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList; // fldSECTION
        // 2.6
        this.fldSECTFULLPATH.ControlType = DalteRia.CtlType.RT_CTL_TEXTBOX;        
        this.fldSECTFULLPATH.Enabled = false; // 2.6
        this.fldSECTFULLPATH.FieldName = "SECTFULLPATH";
        this.fldSECTFULLPATH.RowsetName = "LISTVIEWACTION";
        // 2.6
        this.fldSECTFULLPATH.HideSelection = true;
        // 2.6
        this.fldSECTFULLPATH.LeftText = false;
        this.fldSECTFULLPATH.Location = new System.Drawing.Point(104, 42);
        this.fldSECTFULLPATH.Multiline = false;
        this.fldSECTFULLPATH.Name = "fldSECTFULLPATH";
        // 2.6
        this.fldSECTFULLPATH.Placement = DalteRia.Placement.RT_PLACEMENT_NEXT_ROW;
        // 2.6
        this.fldSECTFULLPATH.ScrollBars = System.Windows.Forms.ScrollBars.None;
        // 2.6
        this.fldSECTFULLPATH.Size = new System.Drawing.Size(500, 22);
        this.fldSECTFULLPATH.TabIndex = 14;
        this.fldSECTFULLPATH.TabStop = false;
        this.fldSECTFULLPATH.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
        // 
        // staSECTFULLPATH
        // 
        this.staSECTFULLPATH.AtomName = "";
        this.staSECTFULLPATH.AtomType = DalteRia.AtomType.RT_UNKNOWN;
        this.staSECTFULLPATH.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.staSECTFULLPATH.ControlType = DalteRia.CtlType.RT_CTL_LABEL;
        this.staSECTFULLPATH.FieldName = "SECTFULLPATH";
        this.staSECTFULLPATH.RowsetName = "LISTVIEWACTION";
        this.staSECTFULLPATH.Location = new System.Drawing.Point(8, 45);
        this.staSECTFULLPATH.Name = "staSECTFULLPATH";
        this.staSECTFULLPATH.Prefix = false;
        this.staSECTFULLPATH.Size = new System.Drawing.Size(96, 16);
        this.staSECTFULLPATH.TabIndex = 16;
        this.staSECTFULLPATH.TabStop = false;
        this.staSECTFULLPATH.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
        // 
        // fldACTIONNAME
        // 
        this.fldACTIONNAME.AutoHScroll = true;
        this.fldACTIONNAME.AutoVScroll = false;
        this.fldACTIONNAME.BackColor = System.Drawing.SystemColors.Window;
        this.fldACTIONNAME.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
        // 2.6
        this.fldACTIONNAME.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
        // 2.6
        this.fldACTIONNAME.ControlType = DalteRia.CtlType.RT_CTL_TEXTBOX;        
        this.fldACTIONNAME.FieldName = "ACTIONNAME";
        this.fldACTIONNAME.RowsetName = "LISTVIEWACTION";
        // 2.6
        this.fldACTIONNAME.HideSelection = true;
        // 2.6
        this.fldACTIONNAME.LeftText = false;
        this.fldACTIONNAME.Location = new System.Drawing.Point(104, 100);
        this.fldACTIONNAME.Multiline = false;
        this.fldACTIONNAME.Name = "fldACTIONNAME";
        // 2.6
        this.fldACTIONNAME.Placement = DalteRia.Placement.RT_PLACEMENT_NEXT_ROW;
        // 2.6
        this.fldACTIONNAME.ScrollBars = System.Windows.Forms.ScrollBars.None;
        // 2.6
        this.fldACTIONNAME.Size = new System.Drawing.Size(200, 22);
        this.fldACTIONNAME.TabIndex = 0;
        this.fldACTIONNAME.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
        // 
        // staACTIONNAME
        // 
        this.staACTIONNAME.AtomName = "";
        this.staACTIONNAME.AtomType = DalteRia.AtomType.RT_UNKNOWN;
        this.staACTIONNAME.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.staACTIONNAME.ControlType = DalteRia.CtlType.RT_CTL_LABEL;
        this.staACTIONNAME.FieldName = "ACTIONNAME";
        this.staACTIONNAME.RowsetName = "LISTVIEWACTION";
        this.staACTIONNAME.Location = new System.Drawing.Point(8, 103);
        this.staACTIONNAME.Name = "staACTIONNAME";
        this.staACTIONNAME.Prefix = false;
        this.staACTIONNAME.Size = new System.Drawing.Size(96, 16);
        this.staACTIONNAME.TabIndex = 17;
        this.staACTIONNAME.TabStop = false;
        this.staACTIONNAME.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
        // 
        // staMODNAME
        // 
        this.staMODNAME.AtomName = "";
        this.staMODNAME.AtomType = DalteRia.AtomType.RT_UNKNOWN;
        this.staMODNAME.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.staMODNAME.ControlType = DalteRia.CtlType.RT_CTL_LABEL;
        this.staMODNAME.FieldName = "MODNAME";
        this.staMODNAME.RowsetName = "LISTVIEWACTION";
        this.staMODNAME.Location = new System.Drawing.Point(8, 74);
        this.staMODNAME.Name = "staMODNAME";
        this.staMODNAME.Prefix = false;
        this.staMODNAME.Size = new System.Drawing.Size(96, 16);
        this.staMODNAME.TabIndex = 28;
        this.staMODNAME.TabStop = false;
        this.staMODNAME.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
        // 
        // fldMODNAME
        // 
        this.fldMODNAME.AutoHScroll = true;
        this.fldMODNAME.AutoVScroll = false;
        this.fldMODNAME.BackColor = System.Drawing.SystemColors.Window;
        this.fldMODNAME.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
        // 2.6
        this.fldMODNAME.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
        // 2.6
        this.fldMODNAME.ControlType = DalteRia.CtlType.RT_CTL_TEXTBOX;        
        this.fldMODNAME.Enabled = false; // 2.6
        this.fldMODNAME.FieldName = "MODNAME";
        this.fldMODNAME.RowsetName = "LISTVIEWACTION";
        // 2.6
        this.fldMODNAME.HideSelection = true;
        // 2.6
        this.fldMODNAME.LeftText = false;
        this.fldMODNAME.Location = new System.Drawing.Point(104, 71);
        this.fldMODNAME.Multiline = false;
        this.fldMODNAME.Name = "fldMODNAME";
        // 2.6
        this.fldMODNAME.Placement = DalteRia.Placement.RT_PLACEMENT_NEXT_ROW;
        // 2.6
        this.fldMODNAME.ScrollBars = System.Windows.Forms.ScrollBars.None;
        // 2.6
        this.fldMODNAME.Size = new System.Drawing.Size(200, 22);
        this.fldMODNAME.TabIndex = 27;
        this.fldMODNAME.TabStop = false;
        this.fldMODNAME.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
        // 
        // frmRepEditorChildActionPK
        // 
        this.AccessibleRole = System.Windows.Forms.AccessibleRole.WhiteSpace;
        this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
        this.ClientSize = new System.Drawing.Size(634, 192);
        this.Controls.Add(this.staMODNAME);
        this.Controls.Add(this.fldMODNAME);
        this.Controls.Add(this.fldACTIONNAME);
        this.Controls.Add(this.staACTIONNAME);
        this.Controls.Add(this.staSECTFULLPATH);
        this.Controls.Add(this.fldSECTFULLPATH);
        this.Controls.Add(this.fldAPPSYSTNAME);
        this.Controls.Add(this.staAPPSYSTNAME);
        this.Name = "frmRepEditorChildActionPK";
        this.Controls.SetChildIndex(this.staAPPSYSTNAME, 0);
        this.Controls.SetChildIndex(this.fldAPPSYSTNAME, 0);
        this.Controls.SetChildIndex(this.fldSECTFULLPATH, 0);
        this.Controls.SetChildIndex(this.staSECTFULLPATH, 0);
        this.Controls.SetChildIndex(this.staACTIONNAME, 0);
        this.Controls.SetChildIndex(this.fldACTIONNAME, 0);
        this.Controls.SetChildIndex(this.fldMODNAME, 0);
        this.Controls.SetChildIndex(this.staMODNAME, 0);
        this.Controls.SetChildIndex(this.panel1, 0);
        this.ResumeLayout(false);
    }
    #endregion
  }

}
