/*
 * Tests of the text diff that SCDiffText.GetDiffText produces. The diff is a list of SCDiffChange
 * blocks, and Describe flattens each list to one string so a whole diff can be compared at once.
 * One test replays the blocks over the left lines to rebuild the right text and count the lines
 * kept unchanged. Another opens the delta viewer on a logged-in repository and reads the padded
 * texts and the status line it shows. The last one compares word by word.
 */
using System.Collections.Generic;
using System.Linq;
using DalteRiaDiff;
using Xunit;

namespace Tools.Tests
{
    // Rules of the text diff the delta viewers rest on: blocks in ascending order, inclusive
    // zero-based ranges, and for a removal or an addition the index on the other side where the
    // viewer puts its gap.
    public class DiffTests
    {
        /// <summary>
        /// Each block becomes "Operation:LeftFirst-LeftLast/RightFirst-RightLast", and blocks are
        /// joined by single spaces. An empty list gives "", which the identical-texts case expects.
        /// </summary>
        private static string Describe(List<SCDiffChange> changes)
        {
            return string.Join(" ", changes.Select(c => string.Format("{0}:{1}-{2}/{3}-{4}", c.Operation, c.LeftFirstPos, c.LeftLastPos, c.RightFirstPos, c.RightLastPos)));
        }

        [Theory]
        [InlineData("a\nb\nc", "a\nb\nc", "")]
        [InlineData("a\nb\nc", "a\nB\nc", "Changed:1-1/1-1")]
        [InlineData("a\nb\nc", "a\nc", "Deleted:1-1/1-1")]
        [InlineData("a\nb", "a", "Deleted:1-1/1-1")]
        [InlineData("a\nc", "a\nb1\nb2\nc", "Inserted:1-1/1-2")]
        [InlineData("", "x\ny", "Inserted:0-0/0-1")]
        [InlineData("a\nb\nc\nd", "a\nX\nY\nZ\nd\ne", "Changed:1-2/1-3 Inserted:4-4/5-5")]
        [InlineData("x\na\nb", "a\nb\ny", "Deleted:0-0/0-0 Inserted:3-3/2-2")]
        public void LineBlocksGiveThePositionsTheViewerPads(string left, string right, string expected)
        {
            // The last argument false compares whole lines; the word-by-word test passes true.
            Assert.Equal(expected, Describe(new SCDiffText().GetDiffText(left, right, false)));
        }

        [Fact]
        public void BlocksRebuildTheRightTextAndKeepTheLongestCommonPart()
        {
            // The texts are chosen so that several common subsequences exist and only the longest
            // one has six lines.
            string left = "h\na\nb\nc\na\nb\nb\na\nt";
            string right = "h\nc\nb\na\nb\na\nc\nt";
            string[] l = left.Split('\n'), r = right.Split('\n');
            List<SCDiffChange> changes = new SCDiffText().GetDiffText(left, right, false);

            List<string> rebuilt = new List<string>();
            // iLeft walks the left lines, and iKept counts those copied unchanged, meaning those
            // outside every block.
            int iLeft = 0, iKept = 0;
            foreach (SCDiffChange c in changes)
            {
                // Left lines before a block are common to both texts, so they are copied as they
                // stand.
                for (; iLeft < c.LeftFirstPos; iLeft++, iKept++)
                    rebuilt.Add(l[iLeft]);
                // A deletion or change consumes its left range. An insertion's left range only
                // marks where the gap goes, so iLeft must stay put, or the line at that index
                // would be lost.
                if (c.Operation != BlockOperation.Inserted)
                    iLeft = c.LeftLastPos + 1;
                // An insertion or change contributes its right lines. The ranges are inclusive, so
                // the count is last - first + 1.
                if (c.Operation != BlockOperation.Deleted)
                    rebuilt.AddRange(r.Skip(c.RightFirstPos).Take(c.RightLastPos - c.RightFirstPos + 1));
            }
            // Lines after the last block are common too, so they are counted as kept.
            for (; iLeft < l.Length; iLeft++, iKept++)
                rebuilt.Add(l[iLeft]);

            Assert.Equal(right, string.Join("\n", rebuilt));
            Assert.Equal(6, iKept); // the longest common subsequence of the two texts: h c a b a t
        }

        [Fact]
        public void TheViewerPadsBothSidesSoThatChangedLinesFaceEachOther()
        {
            // Login returns 0 on success, and the viewer's translator needs the logged-in
            // application.
            using (DalteRia.Tests.Repository rep = new DalteRia.Tests.Repository())
            {
                Assert.Equal(0, rep.Login());
                string strStatus = null, strLeft = null, strRight = null;
                // The first delegate shows the viewer modally. The second delegate is handed the
                // open forms, reads the viewer's state and closes it, which lets ShowDialog
                // return.
                ToolUi.Run(() =>
                {
                    DalteRia.Toolkit.Window.ControlTextTranslator translator = new DalteRia.Toolkit.Window.ControlTextTranslator(rep.App, "txtFrmDeltaParameters");
                    // The left text uses CRLF line endings and the right one LF. The expected
                    // texts below hold only "\n", so a difference in endings alone produces no
                    // block.
                    using (sollazo.Delta.FormTextDiffViewer frm = new sollazo.Delta.FormTextDiffViewer(translator, "Source 1", "Source 2", "a\r\nb\r\nc\r\nd", "a\nB1\nB2\nc"))
                        frm.ShowDialog();
                }, forms =>
                {
                    System.Windows.Forms.Form frm = forms.OfType<sollazo.Delta.FormTextDiffViewer>().FirstOrDefault();
                    if (frm == null)
                        return;
                    strStatus = ((System.Windows.Forms.StatusStrip)ToolUi.Find<System.Windows.Forms.Control>(frm, "statusStrip1")).Items[0].Text;
                    strLeft = ToolUi.Find<System.Windows.Forms.Control>(ToolUi.Find<System.Windows.Forms.Control>(frm, "textDiffHighlighterControlLeft"), "richTextBoxData").Text;
                    strRight = ToolUi.Find<System.Windows.Forms.Control>(ToolUi.Find<System.Windows.Forms.Control>(frm, "textDiffHighlighterControlRight"), "richTextBoxData").Text;
                    frm.Close();
                });
                Assert.Equal("1 change - 1 removal - 0 insertion", strStatus);
                // The changed b faces B1, and a blank pad faces B2. On the right, a blank faces
                // the removed d, so every line stays level with its partner.
                Assert.Equal("a\nb\n\nc\nd\n", strLeft);
                Assert.Equal("a\nB1\nB2\nc\n\n", strRight);
            }
        }

        [Fact]
        public void WordByWordComparesWordsNotLines()
        {
            // With true, positions count words rather than lines. The one-line left text still
            // yields a block at position 1 that spans two right positions.
            List<SCDiffChange> changes = new SCDiffText().GetDiffText("select a from t", "select a,\n b  from t", true);
            Assert.Equal("Changed:1-1/1-2", Describe(changes));
        }
    }
}
