/*
 * Shows a line-based diff of two texts passed to the constructor. The texts are stored, and on
 * Load CompareText normalizes their line endings and asks SCDiffText for the list of change
 * blocks. It fills the split viewer control with that list and writes the count of changed,
 * removed and inserted blocks to the status bar. The words for those counts come from the
 * translator. The source names are shown in the read-only boxes above each pane.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DalteRia.Toolkit;
using sollazo.Delta.TextDiffControls;
using DalteRia.Toolkit.Window;
using DalteRiaDiff;

namespace sollazo.Delta
{
    public partial class FormTextDiffViewer : Form
    {
        /// <summary>
        /// The texts are kept so that RefreshTextColor can rerun the comparison.
        /// </summary>
        string m_strText1 = "";
        string m_strText2 = "";
        /// <summary>
        /// These are English count labels. The constructor replaces all six with translator
        /// lookups.
        /// </summary>
        string m_strLblChanges = "changes";
        string m_strLblChange = "change";
        string m_strLblRemovals = "removals";
        string m_strLblRemoval = "removal";
        string m_strLblInsertions = "insertions";
        string m_strLblInsertion = "insertion";

        public FormTextDiffViewer(ControlTextTranslator translator, string strSrc1Name, string strSrc2Name, string strText1, string strText2)
        {
            InitializeComponent();

            this.m_strText1 = strText1;
            this.m_strText2 = strText2;

            this.m_strLblChanges = translator.GetItemText("FormTextDiffViewerChanges", "Text");
            this.m_strLblChange = translator.GetItemText("FormTextDiffViewerChange", "Text");
            this.m_strLblRemovals = translator.GetItemText("FormTextDiffViewerRemovals", "Text");
            this.m_strLblRemoval = translator.GetItemText("FormTextDiffViewerRemoval", "Text");
            this.m_strLblInsertions = translator.GetItemText("FormTextDiffViewerInsertions", "Text");
            this.m_strLblInsertion = translator.GetItemText("FormTextDiffViewerInsertion", "Text");

            // The location boxes are hidden only when both names are null or empty. If just one
            // name is given, both boxes stay visible and the other box is empty.
            if (string.IsNullOrEmpty(strSrc1Name) && string.IsNullOrEmpty(strSrc2Name))
            {
                txtLocationSrc1.Visible = false;
                txtLocationSrc2.Visible = false;
            }
            else
            {
                txtLocationSrc1.Text = strSrc1Name;
                txtLocationSrc2.Text = strSrc2Name;
            }
        }

        private void CompareText(string strText1, string strText2, bool bWordByWordDiff)
        {
            SCDiffText sd = new SCDiffText();
            List<SCDiffChange> changes;
            string strTextN1, strTextN2;
            int numChange=0, numInsert=0, numRemove=0;

            // "\r\n" must be replaced before a lone '\r'. In the other order, each "\r\n" would
            // become "\n\n" and add a blank line. Example: "a\r\nb\rc" becomes "a\nb\nc".
            strTextN1 = strText1.Replace("\r\n", "\n");
            strTextN1 = strTextN1.Replace('\r', '\n');
            strTextN2 = strText2.Replace("\r\n", "\n");
            strTextN2 = strTextN2.Replace('\r', '\n');
            changes = sd.GetDiffText(strTextN1, strTextN2, bWordByWordDiff);

            // The viewer is filled only for line-by-line diffs. With a word-by-word diff, only the
            // counts below are updated.
            if(bWordByWordDiff == false)
            {
                textDiffViewerControl1.Fill(strTextN1, strTextN2, changes);
            }
            // Each change block counts once under its operation. Any other operation value is not
            // counted.
            foreach (SCDiffChange change in changes)
            {
                switch (change.Operation)
                {
                    case BlockOperation.Changed:
                        numChange += 1;
                        break;
                    case BlockOperation.Deleted:
                        numRemove += 1;
                        break;
                    case BlockOperation.Inserted:
                        numInsert += 1;
                        break;
                    default:
                        break;
                }
            }

            // Plural labels are used only for counts above 1, so both 0 and 1 take the singular.
            // For example, counts 2, 0 and 1 give "2 changes - 0 removal - 1 insertion".
            this.toolStripStatusLabelStats.Text = string.Format("{0} {1} - {2} {3} - {4} {5}", numChange, (numChange >1)?m_strLblChanges:m_strLblChange, numRemove, (numRemove > 1) ? m_strLblRemovals : m_strLblRemoval, numInsert, (numInsert > 1) ? m_strLblInsertions : m_strLblInsertion);
        }

        private void FormTextDiffViewer_Load(object sender, EventArgs e)
        {
            CompareText(this.m_strText1, this.m_strText2, false);
        }

        /// <summary>
        /// Reruns the whole comparison on the stored texts and refills the viewer, giving the same
        /// counts as on load.
        /// </summary>
        public void RefreshTextColor()
        {
            CompareText(this.m_strText1, this.m_strText2, false);
        }
    }
}
