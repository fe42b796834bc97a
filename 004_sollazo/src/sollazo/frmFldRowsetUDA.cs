/*
 * A fixed dialog with OK and Cancel buttons and a public pnlMain panel, tied to a frmUserDefAttr.
 * Clicking OK marks the next close for validation. The Closing handler then asks
 * frmUserDefAttr.IsValidB and keeps the form open when it returns false. Closing with Cancel skips
 * that check.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using DalteRia;
using DalteRia.UDA;

namespace sollazo
{
	public class frmFldRowsetUDA : System.Windows.Forms.Form
	{
        #region Member Variables

        DalteRia.Application   m_app;
        frmUserDefAttr      m_frmUDA;
        /// <summary>
        /// False only between an OK click and the close it triggers. That is the one window in
        /// which OnFormClosing checks the attributes.
        /// </summary>
        bool                m_bCancelValid;
        
        System.Windows.Forms.Button     butCancel;
        System.Windows.Forms.Button     butOk;
        public System.Windows.Forms.Panel pnlMain;
        System.ComponentModel.Container components = null;

        #endregion


        #region Constructor and Destructor
        
        public frmFldRowsetUDA()
		{
			InitializeComponent();
        }


		public frmFldRowsetUDA(DalteRia.Application app, frmUserDefAttr frmUDA)
		{
            InitializeComponent();

            m_app = app;
            this.Text = m_app.GetAtomText("USER_ATTRIBUTS", AtomType.Message);
            butCancel.Text = m_app.GetAtomText("CANCEL", AtomType.Message);

            m_frmUDA = frmUDA;
            m_bCancelValid = true;
        }

        
        protected override void Dispose( bool bDisposing )
        {
            if (bDisposing)
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }

            base.Dispose( bDisposing );
        }


		#endregion
        

        #region Event Methods
        
        /// <summary>
        /// Runs after the OK click has cleared m_bCancelValid. A Cancel close finds the flag true
        /// and closes without the check.
        /// </summary>
        private void OnFormClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (m_bCancelValid == false)
            {
                //  If the user prefers staying in the window, cancel the 
                //  attempted close.
                if (m_frmUDA.IsValidB() == false)
                    e.Cancel = true;

                // Restored whether or not the close went ahead, so a later Cancel or window close
                // is not validated.
                m_bCancelValid = true;
            }
        }

        /// <summary>
        /// butOk's DialogResult of OK starts the close. This handler only arms the validation that
        /// OnFormClosing then performs.
        /// </summary>
        private void OnButOkClick(object sender, System.EventArgs e)
        {
            m_bCancelValid = false;
        }
        
        #endregion
        

        #region Windows Forms designer generated code
        
        /// <summary>
        /// Required method for Designer support, do not modify the contents of this method
        /// with the the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.butCancel = new System.Windows.Forms.Button();
            this.butOk = new System.Windows.Forms.Button();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // butCancel
            // 
            this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.butCancel.Location = new System.Drawing.Point(512, 320);
            this.butCancel.Name = "butCancel";
            this.butCancel.Size = new System.Drawing.Size(80, 24);
            this.butCancel.TabIndex = 7;
            this.butCancel.Text = "Annuler";
            // 
            // butOk
            // 
            this.butOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.butOk.Location = new System.Drawing.Point(424, 320);
            this.butOk.Name = "butOk";
            this.butOk.Size = new System.Drawing.Size(80, 24);
            this.butOk.TabIndex = 6;
            this.butOk.Text = "OK";
            this.butOk.Click += new System.EventHandler(this.OnButOkClick);
            // 
            // pnlMain
            // 
            this.pnlMain.Location = new System.Drawing.Point(8, 8);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(584, 304);
            this.pnlMain.TabIndex = 8;
            // 
            // frmFldRowsetUDA
            // 
            this.AcceptButton = this.butOk;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.butCancel;
            this.ClientSize = new System.Drawing.Size(602, 353);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.butCancel);
            this.Controls.Add(this.butOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmFldRowsetUDA";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Field User Defined Attributes";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.OnFormClosing);
            this.ResumeLayout(false);

        }
		#endregion
	}
}
