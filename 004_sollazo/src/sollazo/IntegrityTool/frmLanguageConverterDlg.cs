/*
 * The static ShowDialog gives a new form the results rowset, translates it and shows it modally.
 * Convert runs ForceFillResults under a wait cursor and then closes with OK; Cancel closes and
 * leaves the rowset untouched.
 */
using System;
using System.Windows.Forms;

using DalteRia.Toolkit.Window;

namespace sollazo.IntegrityTool {
  /// <summary>
  /// Offers to convert results saved in another language: Convert computes again the location,
  /// message and resolution of every result in the application's language.
  /// </summary>
  public class frmLanguageConverterDlg : Form {
    private System.Windows.Forms.Label lblMessage;
    private System.Windows.Forms.Button btnConvert;
    private System.Windows.Forms.Button btnCancel;
    private RCIntegrityResults m_rowsetResults;

    private frmLanguageConverterDlg() {
      InitializeComponent();
    }

    public static DialogResult ShowDialog(IWin32Window owner, ControlTextTranslator translator, RCIntegrityResults rowsetResults) {
      using (frmLanguageConverterDlg frm = new frmLanguageConverterDlg()) {
        frm.m_rowsetResults = rowsetResults;
        translator.TranslateControl(frm);
        return frm.ShowDialog(owner);
      }
    }

    private void btnConvert_Click(object sender, EventArgs e) {
      Cursor = Cursors.WaitCursor;
      // The finally block restores the cursor even if ForceFillResults throws; DialogResult is
      // then left unset and the exception leaves the handler.
      try {
        m_rowsetResults.ForceFillResults();
      }
      finally {
        Cursor = Cursors.Default;
      }
      // btnConvert has no DialogResult of its own, so the dialog closes only here, after the
      // conversion has finished.
      this.DialogResult = DialogResult.OK;
    }

    private void InitializeComponent() {
      this.lblMessage = new System.Windows.Forms.Label();
      this.btnConvert = new System.Windows.Forms.Button();
      this.btnCancel = new System.Windows.Forms.Button();
      this.SuspendLayout();
      // 
      // lblMessage
      // 
      this.lblMessage.Location = new System.Drawing.Point(12, 12);
      this.lblMessage.Name = "lblMessage";
      this.lblMessage.Size = new System.Drawing.Size(290, 40);
      this.lblMessage.Text = "These results were saved in another language. Convert them to the current language?";
      // 
      // btnConvert
      // 
      this.btnConvert.Location = new System.Drawing.Point(144, 60);
      this.btnConvert.Name = "btnConvert";
      this.btnConvert.TabIndex = 0;
      this.btnConvert.Text = "Convert";
      this.btnConvert.Click += new System.EventHandler(this.btnConvert_Click);
      // 
      // btnCancel
      // 
      this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnCancel.Location = new System.Drawing.Point(225, 60);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.TabIndex = 1;
      this.btnCancel.Text = "Cancel";
      // 
      // frmLanguageConverterDlg
      // 
      this.AcceptButton = this.btnConvert;
      this.CancelButton = this.btnCancel;
      this.ClientSize = new System.Drawing.Size(312, 95);
      this.Controls.Add(this.lblMessage);
      this.Controls.Add(this.btnConvert);
      this.Controls.Add(this.btnCancel);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "frmLanguageConverterDlg";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Integrity results";
      this.ResumeLayout(false);
    }
  }
}
