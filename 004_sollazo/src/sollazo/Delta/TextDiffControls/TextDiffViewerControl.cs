using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DalteRiaDiff;

namespace sollazo.Delta.TextDiffControls
{
    public partial class TextDiffViewerControl : SplitContainer
    {

        public TextDiffViewerControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Splits both texts on '\n' and pads both lists so that index i on the left faces index i
        /// on the right. A null or empty text yields an empty list. A trailing newline gives a last
        /// empty row: "a\nb\n" becomes "a", "b", "". arrDiffChg must be in ascending order, because
        /// the offsets only grow.
        /// </summary>
        private void BuildTextDiffLists(string strTextLeft, string strTextRight, List<SCDiffChange> arrDiffChg, out List<TextDiffHighlighterControl.TextDiffLine> arrTextDiffLeft, out List<TextDiffHighlighterControl.TextDiffLine> arrTextDiffRight)
        {
            arrTextDiffLeft = new List<TextDiffHighlighterControl.TextDiffLine>();
            if (!string.IsNullOrEmpty(strTextLeft))
            {
                int iLineNbr = 1; //Line number 1 for first line
                foreach (string str in strTextLeft.Split('\n'))
                {
                    arrTextDiffLeft.Add(new TextDiffHighlighterControl.TextDiffLine(str, iLineNbr++));
                }
            }

            arrTextDiffRight = new List<TextDiffHighlighterControl.TextDiffLine>();
            if (!string.IsNullOrEmpty(strTextRight))
            {
                int iLineNbr = 1; //Line number 1 for first line
                foreach (string str in strTextRight.Split('\n'))
                {
                    arrTextDiffRight.Add(new TextDiffHighlighterControl.TextDiffLine(str, iLineNbr++));
                }
            }

            // Diff positions index the unpadded text. Each offset counts the padding rows already
            // inserted on that side.
            int iStartL = 0; //Since the index changes when lines are inserted, we keep an offset to read the right line
            int iStartR = 0; //Idem
            /*
             * The highlight of the modified lines is handled as following :
             * for each SCDiffChange diference we check the operation done
             * if the op is change :
             *          -Mark the corresponding lines as changed
             *          -Insert new lines in the list that contains less lines to make it geta much lines of the list containing most lines
             * if the op is delete :
             *          -Mark the corresponding lines in the left list as deleted
             *          -Insert an empty line in the right list
             * if the op is insert :
             *          -Mark the corresponding lines in the right list as inserted
             *          -Insert an empty line in the left list
             */

            foreach (SCDiffChange diff in arrDiffChg)
            {
                switch (diff.Operation)
                {
                    case BlockOperation.Changed:
                        // First and last positions are zero-based and inclusive.
                        for (int i = diff.LeftFirstPos + iStartL; i <= diff.LeftLastPos + iStartL; i++)
                        {
                            arrTextDiffLeft[i].m_LineStatus = TextDiffHighlighterControl.TextDiffLine.LineStatusE.Changed;
                        }

                        for (int i = diff.RightFirstPos + iStartR; i <= diff.RightLastPos + iStartR; i++)
                        {
                            arrTextDiffRight[i].m_LineStatus = TextDiffHighlighterControl.TextDiffLine.LineStatusE.Changed;
                        }
                        // This is the size difference of the two blocks. Example: left 2..3 (2
                        // rows) and right 5..8 (4 rows) give 3 - 1 = 2, so two blank Changed rows
                        // are added to the left after its block.
                        int iNbrLinesAdded = (diff.RightLastPos - diff.RightFirstPos) - (diff.LeftLastPos - diff.LeftFirstPos);
                        if(iNbrLinesAdded > 0)
                        {
                            //adding lines to left
                            for (int i = 0; i < iNbrLinesAdded; i++)
                            {
                                // Every padding row goes in at the same index. They are identical
                                // blanks, so their order does not matter.
                                arrTextDiffLeft.Insert(diff.LeftLastPos + iStartL + 1, new TextDiffHighlighterControl.TextDiffLine("", TextDiffHighlighterControl.TextDiffLine.LineStatusE.Changed));
                                iStartL++;
                            }
                        }
                        else if (iNbrLinesAdded < 0)
                        {
                            //adding lines to right
                            for (int i = 0; i < -iNbrLinesAdded; i++)
                            {
                                arrTextDiffRight.Insert(diff.RightLastPos + iStartR + 1, new TextDiffHighlighterControl.TextDiffLine("", TextDiffHighlighterControl.TextDiffLine.LineStatusE.Changed));
                                iStartR++;
                            }
                        }
                        break;

                    case BlockOperation.Deleted:
                        // Each deleted left row gets a blank Deleted row on the right, placed at
                        // RightLastPos, so the right pane shows a gap of equal height.
                        int iNbrLines = diff.LeftLastPos - diff.LeftFirstPos + 1;
                        for (int i = 0; i < iNbrLines; i++)
                        {
                            arrTextDiffLeft[diff.LeftFirstPos + i + iStartL].m_LineStatus = TextDiffHighlighterControl.TextDiffLine.LineStatusE.Deleted;
                            arrTextDiffRight.Insert(diff.RightLastPos + iStartR, new TextDiffHighlighterControl.TextDiffLine("", TextDiffHighlighterControl.TextDiffLine.LineStatusE.Deleted));
                        }
                        // The offset is added once after the loop, since all iNbrLines rows went
                        // in before it.
                        iStartR += iNbrLines;
                        break;

                    case BlockOperation.Inserted:
                        // This mirrors Delete: blank Inserted rows go into the left list.
                        iNbrLines = diff.RightLastPos - diff.RightFirstPos + 1;
                        for (int i = 0; i < iNbrLines; i++)
                        {
                            arrTextDiffRight[diff.RightFirstPos + i + iStartR].m_LineStatus = TextDiffHighlighterControl.TextDiffLine.LineStatusE.Inserted;
                            arrTextDiffLeft.Insert(diff.LeftLastPos + iStartL, new TextDiffHighlighterControl.TextDiffLine("", TextDiffHighlighterControl.TextDiffLine.LineStatusE.Inserted));

                        }
                        iStartL += iNbrLines;
                        break;
                }
            }
            {
                // After padding, Changed rows at equal indices face each other, and each side
                // keeps the other's text in m_strDiffText. The left list must have a row at every
                // index where the right one is Changed.
                for (int i = 0; i < arrTextDiffRight.Count; ++i)
                {
                    if (arrTextDiffRight[i].m_LineStatus == TextDiffHighlighterControl.TextDiffLine.LineStatusE.Changed)
                    {
                        arrTextDiffRight[i].m_strDiffText = arrTextDiffLeft[i].m_strText;
                        arrTextDiffLeft[i].m_strDiffText = arrTextDiffRight[i].m_strText;
                    }
                }
            }
        }

        /// <summary>
        /// Both panes are rebuilt in full. Padding rows carry line number -1 and so show no number.
        /// </summary>
        public void Fill(string strTextLeft, string strTextRight, List<SCDiffChange> arrDiffChg)
        {
            List<TextDiffHighlighterControl.TextDiffLine> arrTextDiffLeft;
            List<TextDiffHighlighterControl.TextDiffLine> arrTextDiffRight;
            BuildTextDiffLists(strTextLeft, strTextRight, arrDiffChg, out arrTextDiffLeft, out arrTextDiffRight);
            textDiffHighlighterControlLeft.TextDiffLines = arrTextDiffLeft;
            textDiffHighlighterControlRight.TextDiffLines = arrTextDiffRight;
        }

        private void textDiffHighlighterControlRight_VScrollEvent(object sender, EventArgs e)
        {
            this.textDiffHighlighterControlLeft.RTBScrollPos = this.textDiffHighlighterControlRight.RTBScrollPos;
        }

        private void textDiffHighlighterControlLeft_VScrollEvent(object sender, EventArgs e)
        {
            this.textDiffHighlighterControlRight.RTBScrollPos = this.textDiffHighlighterControlLeft.RTBScrollPos;
        }
    }
}
