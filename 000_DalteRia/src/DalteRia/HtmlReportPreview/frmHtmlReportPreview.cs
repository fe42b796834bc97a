/*
 * Window that shows report HTML as plain source text in a read-only, non-wrapping text box, with a
 * Save button below. The HTML is fixed at construction, whether it was read from a file or taken
 * as given. Save writes that same text to the file the user picks.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace DalteRia.HtmlReportPreview
{
    /// <summary>Shows an HTML report (a file's or given as text), with a Save button that writes it to a file.</summary>
    public class frmHtmlReportPreview : Form
    {
        private readonly string m_strHtml;

        public frmHtmlReportPreview(Application app, string strHtmlFileOrContent)
        {
            // An argument naming an existing file is read as the report; any other string,
            // including a path that does not exist, is used as the HTML itself.
            m_strHtml = File.Exists(strHtmlFileOrContent) ? File.ReadAllText(strHtmlFileOrContent) : strHtmlFileOrContent;
            Name = "frmHtmlReportPreview";
            // Without an application, the title falls back to Report.
            Text = app == null ? "Report" : app.GetAtomText("txtReportPreview", AtomType.Message);
            ClientSize = new Size(800, 600);
            TextBox txtReport = new TextBox { Name = "txtReport", Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = false, Dock = DockStyle.Fill, Text = m_strHtml };
            Button butSave = new Button { Name = "butSave", Text = "Save...", Dock = DockStyle.Bottom };
            butSave.Click += delegate { Save(); };
            // The filled text box is added before the bottom-docked button because WinForms docks
            // later-added controls first, which leaves the button its strip and gives the text box
            // the rest.
            Controls.Add(txtReport);
            Controls.Add(butSave);
        }

        private void Save()
        {
            using (SaveFileDialog dlg = new SaveFileDialog { Filter = "HTML files (*.htm;*.html)|*.htm;*.html|All files (*.*)|*.*" })
            {
                if (dlg.ShowDialog(this) == DialogResult.OK)
                    File.WriteAllText(dlg.FileName, m_strHtml);
            }
        }
    }
}
