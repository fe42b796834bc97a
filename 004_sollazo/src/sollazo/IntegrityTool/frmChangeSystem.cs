/*
 * The static ShowDialog builds the form, adds one combo entry per choice in list order, shows it
 * modally and maps the chosen index back to that choice's value. Because the items are added one
 * per choice and in order, combo index i always matches choice-list index i.
 */
using System;
using System.Windows.Forms;

using DalteRia;
using DalteRia.Toolkit.Window;

namespace sollazo.IntegrityTool {
  /// <summary>
  /// Picks the system the integrity check works on, among the systems of its choice list.
  /// </summary>
  public class frmChangeSystem : Form {
    private System.Windows.Forms.Label lblSystem;
    private System.Windows.Forms.ComboBox cbxSystem;
    private System.Windows.Forms.Button btnOK;
    private System.Windows.Forms.Button btnCancel;

    private frmChangeSystem() {
      InitializeComponent();
    }

    /// <summary>
    /// OK gives the value of the system chosen; the list shows the descriptions of the choices.
    /// </summary>
    public static DialogResult ShowDialog(IWin32Window owner, ControlTextTranslator translator, ChoiceList choiceList, out string sSystemSelected) {
      sSystemSelected = null;
      using (frmChangeSystem frm = new frmChangeSystem()) {
        translator.TranslateControl(frm);
        for (int i = 0; i < choiceList.Count; i++) {
          // Falls back to the value when the description is null, so each choice still gets
          // exactly one entry.
          frm.cbxSystem.Items.Add(choiceList.GetDesc(i) ?? choiceList.GetValue(i));
        }
        if (frm.cbxSystem.Items.Count > 0) {
          // Preselecting the first entry means OK without touching the list picks the first
          // choice.
          frm.cbxSystem.SelectedIndex = 0;
        }
        DialogResult drResult = frm.ShowDialog(owner);
        // An OK with nothing selected, as with an empty list, is reported as Cancel, so OK always
        // comes with sSystemSelected read from the list.
        if (drResult == DialogResult.OK && frm.cbxSystem.SelectedIndex >= 0) {
          sSystemSelected = choiceList.GetValue(frm.cbxSystem.SelectedIndex);
        }
        else {
          drResult = DialogResult.Cancel;
        }
        return drResult;
      }
    }

    private void InitializeComponent() {
      this.lblSystem = new System.Windows.Forms.Label();
      this.cbxSystem = new System.Windows.Forms.ComboBox();
      this.btnOK = new System.Windows.Forms.Button();
      this.btnCancel = new System.Windows.Forms.Button();
      this.SuspendLayout();
      // 
      // lblSystem
      // 
      this.lblSystem.AutoSize = true;
      this.lblSystem.Location = new System.Drawing.Point(12, 15);
      this.lblSystem.Name = "lblSystem";
      this.lblSystem.Text = "System:";
      // 
      // cbxSystem
      // 
      this.cbxSystem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbxSystem.Location = new System.Drawing.Point(80, 12);
      this.cbxSystem.Name = "cbxSystem";
      this.cbxSystem.Size = new System.Drawing.Size(220, 21);
      this.cbxSystem.TabIndex = 0;
      // 
      // btnOK
      // 
      this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.btnOK.Location = new System.Drawing.Point(144, 48);
      this.btnOK.Name = "btnOK";
      this.btnOK.TabIndex = 1;
      this.btnOK.Text = "OK";
      // 
      // btnCancel
      // 
      this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnCancel.Location = new System.Drawing.Point(225, 48);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.TabIndex = 2;
      this.btnCancel.Text = "Cancel";
      // 
      // frmChangeSystem
      // 
      this.AcceptButton = this.btnOK;
      this.CancelButton = this.btnCancel;
      this.ClientSize = new System.Drawing.Size(312, 83);
      this.Controls.Add(this.lblSystem);
      this.Controls.Add(this.cbxSystem);
      this.Controls.Add(this.btnOK);
      this.Controls.Add(this.btnCancel);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "frmChangeSystem";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Change system";
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
