/*
 * Opens a connection for the first or second source of the parent's delta object. The constructor
 * lists the application's connections in the combo box and translates the texts. OK passes the
 * name and password to OpenSource1Connection or OpenSource2Connection. On success it sets
 * DialogResult, which closes the modal dialog; on failure it shows the application's last error
 * message and stays open for another try.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace sollazo.Delta
{
    /// <summary>
    /// Picks the connection of one source of the delta among the defined connections, and opens
    /// it for that source; the dialog closes with OK only once the connection is open.
    /// </summary>
    public class FormConnectionSelection : Form
    {
        private frmDeltaParameters m_frmParent;
        /// <summary>
        /// True opens the first source, false the second.
        /// </summary>
        private bool m_bSource1;

        private System.Windows.Forms.Label lblConnection;
        private System.Windows.Forms.ComboBox cbxConnection;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;

        public FormConnectionSelection(frmDeltaParameters frmParent, bool bSource1)
        {
            InitializeComponent();

            m_frmParent = frmParent;
            m_bSource1 = bSource1;
            cbxConnection.Items.AddRange(m_frmParent.m_app.Connections.List());
            m_frmParent.m_translator.TranslateControl(this);
        }

        public string ConnectionName
        {
            // Uses the combo box text, so a typed name works as well as a listed one, because
            // DropDownStyle keeps its editable default; setting it preselects a connection.
            get { return cbxConnection.Text; }
            set { cbxConnection.Text = value; }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            bool bOpened = m_bSource1 ? m_frmParent.m_deltaObj.OpenSource1Connection(ConnectionName, txtPassword.Text)
                : m_frmParent.m_deltaObj.OpenSource2Connection(ConnectionName, txtPassword.Text);
            if (bOpened)
            {
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                // DialogResult is left unset here, so the dialog stays open.
                MessageBox.Show(this, m_frmParent.m_app.Errors.LastMessage, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void InitializeComponent()
        {
            this.lblConnection = new System.Windows.Forms.Label();
            this.cbxConnection = new System.Windows.Forms.ComboBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblConnection
            // 
            this.lblConnection.AutoSize = true;
            this.lblConnection.Location = new System.Drawing.Point(12, 15);
            this.lblConnection.Name = "lblConnection";
            this.lblConnection.Text = "Connection:";
            // 
            // cbxConnection
            // 
            this.cbxConnection.Location = new System.Drawing.Point(100, 12);
            this.cbxConnection.Name = "cbxConnection";
            this.cbxConnection.Size = new System.Drawing.Size(200, 21);
            this.cbxConnection.TabIndex = 0;
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new System.Drawing.Point(12, 44);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Text = "Password:";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(100, 41);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(200, 20);
            this.txtPassword.TabIndex = 1;
            this.txtPassword.UseSystemPasswordChar = true;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(144, 75);
            this.btnOK.Name = "btnOK";
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(225, 75);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            // 
            // FormConnectionSelection
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(312, 110);
            this.Controls.Add(this.lblConnection);
            this.Controls.Add(this.cbxConnection);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormConnectionSelection";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Connection";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
