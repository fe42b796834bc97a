/*
 * Builds the engine's modal WinForms dialogs in code. Errors and information use message boxes;
 * login, list choice and text editing use fixed-size forms. Every form comes from NewForm and gets
 * its OK and Cancel buttons from AddButtons, which also binds Enter and Escape to them. Results
 * reach the caller through return values and ref parameters only when OK closed the form, and the
 * using blocks dispose each form after it closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DalteRiaInternal
{
    /// <summary>The engine's small dialogs: login, error message, list choice and text editor.</summary>
    internal static class Dialogs
    {
        public static void ShowError(string strMessage)
        {
            MessageBox.Show(strMessage, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void ShowInformation(string strMessage)
        {
            MessageBox.Show(strMessage, "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>The login dialog: user and password; false when cancelled.</summary>
        public static bool AskLogin(string strTitle, ref string strUser, ref string strPassword)
        {
            // A title that is empty or equal to "txtLoginTitle" is shown as "Login"; null user or
            // password values open as empty boxes.
            using (Form frm = NewForm(string.IsNullOrEmpty(strTitle) || strTitle == "txtLoginTitle" ? "Login" : strTitle, 300, 150))
            {
                TextBox txtUser = new TextBox { Text = strUser ?? string.Empty, Location = new Point(100, 15), Width = 180 };
                // The password box masks its input with the system password character.
                TextBox txtPwd = new TextBox { Text = strPassword ?? string.Empty, Location = new Point(100, 45), Width = 180, UseSystemPasswordChar = true };
                frm.Controls.Add(new Label { Text = "User", Location = new Point(10, 18), AutoSize = true });
                frm.Controls.Add(new Label { Text = "Password", Location = new Point(10, 48), AutoSize = true });
                frm.Controls.Add(txtUser);
                frm.Controls.Add(txtPwd);
                AddButtons(frm, 80);
                // On cancel, the ref arguments keep the values they came in with.
                if (frm.ShowDialog() != DialogResult.OK)
                    return false;
                strUser = txtUser.Text;
                strPassword = txtPwd.Text;
                return true;
            }
        }

        /// <summary>A list to pick from; the chosen index, -1 when cancelled.</summary>
        public static int PickFromList(string strTitle, string[] items, int iSelected)
        {
            using (Form frm = NewForm(strTitle, 300, 300))
            {
                ListBox lst = new ListBox { Location = new Point(10, 10), Size = new Size(270, 200) };
                lst.Items.AddRange(items);
                // An initial index outside the items leaves nothing selected.
                if (iSelected >= 0 && iSelected < items.Length)
                    lst.SelectedIndex = iSelected;
                // Double-clicking an item closes the dialog as OK with that item selected.
                lst.DoubleClick += (s, e) => frm.DialogResult = DialogResult.OK;
                frm.Controls.Add(lst);
                AddButtons(frm, 225);
                // Choosing OK with nothing selected returns -1, the same as cancelling.
                return frm.ShowDialog() == DialogResult.OK ? lst.SelectedIndex : -1;
            }
        }

        /// <summary>A multi-line text editor; false when cancelled.</summary>
        public static bool EditText(string strTitle, ref string strText)
        {
            using (Form frm = NewForm(strTitle, 400, 300))
            {
                // A null text opens as an empty, scrollable multi-line box.
                TextBox txt = new TextBox { Multiline = true, ScrollBars = ScrollBars.Both, Text = strText ?? string.Empty, Location = new Point(10, 10), Size = new Size(370, 200) };
                frm.Controls.Add(txt);
                AddButtons(frm, 225);
                if (frm.ShowDialog() != DialogResult.OK)
                    return false;
                strText = txt.Text;
                return true;
            }
        }

        private static Form NewForm(string strTitle, int iWidth, int iHeight)
        {
            return new Form
            {
                Text = strTitle,
                ClientSize = new Size(iWidth, iHeight),
                FormBorderStyle = FormBorderStyle.FixedDialog,
                StartPosition = FormStartPosition.CenterScreen,
                MinimizeBox = false,
                MaximizeBox = false,
            };
        }

        private static void AddButtons(Form frm, int iTop)
        {
            // Both buttons sit at the given top, placed from the right edge of the client area: OK
            // 170 pixels in, Cancel 85 pixels in.
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(frm.ClientSize.Width - 170, iTop) };
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(frm.ClientSize.Width - 85, iTop) };
            frm.Controls.Add(ok);
            frm.Controls.Add(cancel);
            // AcceptButton and CancelButton make Enter and Escape press OK and Cancel.
            frm.AcceptButton = ok;
            frm.CancelButton = cancel;
        }
    }
}
