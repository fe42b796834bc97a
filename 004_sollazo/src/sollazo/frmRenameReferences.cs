/*
 * Lists the rows that refer to a component about to be renamed, as a two-level tree, and returns
 * the user's choice. The caller builds the table-to-keys map and calls the static ShowDialog,
 * which fills and shows a fresh dialog.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using DalteRia.Toolkit.Window;

namespace sollazo
{
    /// <summary>
    /// Shows, before a rename, the repository rows that name the component (grouped by table, one
    /// key a row); OK renames them with it, Cancel leaves the rename undone.
    /// </summary>
    public class frmRenameReferences : Form
    {
        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.TreeView treeReferences;
        private System.Windows.Forms.Button butOK;
        private System.Windows.Forms.Button butCancel;

        /// <summary>
        /// Private, so the dialog is only ever created and filled through the static ShowDialog.
        /// </summary>
        private frmRenameReferences()
        {
            InitializeComponent();
        }

        public static DialogResult ShowDialog(DalteRia.Application app, Dictionary<string, List<string>> dicReferences, string strOldName, string strRowsetName)
        {
            using (frmRenameReferences frm = new frmRenameReferences())
            {
                ControlTextTranslator translator = new ControlTextTranslator(app, "txtfrmRenameReferences");
                translator.TranslateControl(frm);
                // Runs after translation, so the {0} and {1} placeholders must survive in the
                // translated label text.
                frm.lblMessage.Text = string.Format(frm.lblMessage.Text, strOldName, strRowsetName);
                foreach (KeyValuePair<string, List<string>> kv in dicReferences)
                {
                    // One top-level node per table with each key as a child; an empty key list
                    // gives a childless node.
                    TreeNode node = frm.treeReferences.Nodes.Add(kv.Key);
                    foreach (string strKey in kv.Value)
                        node.Nodes.Add(strKey);
                }
                frm.treeReferences.ExpandAll();
                // The buttons' DialogResult values decide the result, and closing the window also
                // yields Cancel; the using disposes the form after it returns.
                return frm.ShowDialog();
            }
        }

        private void InitializeComponent()
        {
            this.lblMessage = new System.Windows.Forms.Label();
            this.treeReferences = new System.Windows.Forms.TreeView();
            this.butOK = new System.Windows.Forms.Button();
            this.butCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblMessage
            // 
            this.lblMessage.Location = new System.Drawing.Point(12, 9);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(400, 30);
            this.lblMessage.Text = "{0} ({1}) is named by these rows; they are renamed with it:";
            // 
            // treeReferences
            // 
            this.treeReferences.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.treeReferences.Location = new System.Drawing.Point(12, 42);
            this.treeReferences.Name = "treeReferences";
            this.treeReferences.Size = new System.Drawing.Size(400, 250);
            this.treeReferences.TabIndex = 0;
            // 
            // butOK
            // 
            this.butOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.butOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.butOK.Location = new System.Drawing.Point(256, 302);
            this.butOK.Name = "butOK";
            this.butOK.TabIndex = 1;
            this.butOK.Text = "OK";
            // 
            // butCancel
            // 
            this.butCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.butCancel.Location = new System.Drawing.Point(337, 302);
            this.butCancel.Name = "butCancel";
            this.butCancel.TabIndex = 2;
            this.butCancel.Text = "Cancel";
            // 
            // frmRenameReferences
            // 
            this.AcceptButton = this.butOK;
            this.CancelButton = this.butCancel;
            this.ClientSize = new System.Drawing.Size(424, 337);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.treeReferences);
            this.Controls.Add(this.butOK);
            this.Controls.Add(this.butCancel);
            this.MinimizeBox = false;
            this.Name = "frmRenameReferences";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Rename";
            this.ResumeLayout(false);
        }
    }
}
