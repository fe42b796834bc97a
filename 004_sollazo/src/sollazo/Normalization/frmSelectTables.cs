/*
 * The static Show lists the given table names, all checked, shows the dialog modally and collects
 * the checked names on OK. Cancel and an OK with nothing checked both give an empty array and
 * false.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using DalteRia.Toolkit.Window;

namespace sollazo.Normalization
{
    /// <summary>
    /// Picks the repository tables the normalization wizard analyzes; all are checked at first.
    /// </summary>
    public class frmSelectTables : Form
    {
        private System.Windows.Forms.CheckedListBox lstTables;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;

        private frmSelectTables()
        {
            InitializeComponent();
        }

        /// <summary>
        /// True when the user confirms with at least one table checked; arrSelectedTables holds
        /// them.
        /// </summary>
        public static bool Show(IWin32Window owner, ControlTextTranslator translator, string[] arrTables, out string[] arrSelectedTables)
        {
            using (frmSelectTables frm = new frmSelectTables())
            {
                translator.TranslateControl(frm);
                foreach (string strTable in arrTables)
                {
                    // Every table starts checked, so OK without changes returns all of them.
                    frm.lstTables.Items.Add(strTable, true);
                }
                // Starting with an empty list means the out array is never null, even after
                // Cancel.
                List<string> lstSelected = new List<string>();
                if (frm.ShowDialog(owner) == DialogResult.OK)
                {
                    foreach (object item in frm.lstTables.CheckedItems)
                    {
                        // The items were added as strings, so this cast holds.
                        lstSelected.Add((string)item);
                    }
                }
                arrSelectedTables = lstSelected.ToArray();
                // Example: with 3 tables, unchecking all of them and pressing OK gives length 0
                // and returns false, the same as Cancel.
                return arrSelectedTables.Length > 0;
            }
        }

        private void InitializeComponent()
        {
            this.lstTables = new System.Windows.Forms.CheckedListBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lstTables
            // 
            this.lstTables.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lstTables.CheckOnClick = true;
            this.lstTables.Location = new System.Drawing.Point(12, 12);
            this.lstTables.Name = "lstTables";
            this.lstTables.Size = new System.Drawing.Size(290, 260);
            this.lstTables.TabIndex = 0;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(146, 282);
            this.btnOK.Name = "btnOK";
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(227, 282);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            // 
            // frmSelectTables
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(314, 317);
            this.Controls.Add(this.lstTables);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.MinimizeBox = false;
            this.Name = "frmSelectTables";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Tables to analyze";
            this.ResumeLayout(false);
        }
    }
}
