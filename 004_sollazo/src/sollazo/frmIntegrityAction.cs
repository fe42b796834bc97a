/*
 * Reuses the library's integrity-check window over the application's data connection, adjusting
 * only panel sizes and the button's position. The one added behaviour is the button handler, which
 * closes the dialog with a Cancel result.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using DalteRia;
using DalteRia.Toolkit;
using DalteRia.Toolkit.Window;

namespace sollazo
{
    /// <summary>
    /// Informing variant of the reference check: its single button only closes the dialog.
    /// </summary>
    public class frmIntegrityAction : DalteRia.Toolkit.Window.CheckIntegrityUI
    {
        #region Constructors and Dispose

        public frmIntegrityAction()
        {
            InitializeComponent();
        }


        /// <summary>
        /// The application's data connection goes to the base check window, which depends on it.
        /// The parameterless constructor passes nothing.
        /// </summary>
        public frmIntegrityAction(DalteRia.Application app)
            : base(app.DataConnection)
        {
            InitializeComponent();
        }

      #endregion


        #region Event Methods

        /// <summary>
        /// The button reports Cancel, so a caller reading DialogResult gets Cancel when the dialog
        /// is closed with it.
        /// </summary>
        private void OnbtnOKClick(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        #endregion


        #region Windows Forms Designer generated code

        /// <summary>
        /// Only resizes and repositions controls that CheckIntegrityUI already creates, and
        /// attaches btnOK's Click handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlTop.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Size = new System.Drawing.Size(482, 32);
            // 
            // pnlMain
            // 
            this.pnlMain.Size = new System.Drawing.Size(482, 160);
            // 
            // pnlBottom
            // 
            this.pnlBottom.Size = new System.Drawing.Size(482, 48);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(201, 12);
            this.btnOK.Click += new System.EventHandler(this.OnbtnOKClick);
            // 
            // frmIntegrityAction
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(482, 240);
            this.Name = "frmIntegrityAction";
            this.pnlTop.ResumeLayout(false);
            this.pnlBottom.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
