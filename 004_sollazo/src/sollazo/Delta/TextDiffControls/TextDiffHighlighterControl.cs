/*
 * Draws a list of diff lines into three read-only rich text boxes placed side by side: a colored
 * marker strip, an optional line-number column and the text itself. Assigning TextDiffLines clears
 * all three boxes and appends one row per entry to each, so row i in every box belongs to entry i.
 * Vertical scrolling of the text box is copied into the other two boxes through Win32
 * scroll-position messages and then raised as VScrollEvent, so an owner can keep another instance
 * aligned. When IsRight is false, the text box shows only a horizontal bar and wheel scrolling is
 * done by hand with line-scroll messages.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using sollazo.Delta.Properties;
using DalteRiaDiff;
using System.Runtime.InteropServices;

namespace sollazo.Delta.TextDiffControls
{
    public partial class TextDiffHighlighterControl : UserControl
    {
        /// <summary>
        /// One displayed row, holding its text, status and source line number; a line number of -1
        /// marks a padding row that shows no number.
        /// </summary>
        public class TextDiffLine
        {
            public enum LineStatusE
            {
                NotModified,
                Changed,
                Deleted,
                Inserted
            };

            /// <summary>
            /// Used for lines read from the source text; the status starts as NotModified and
            /// callers overwrite it later.
            /// </summary>
            public TextDiffLine(string strLine, int iLineNbr)
                : this(strLine, LineStatusE.NotModified, iLineNbr)
            {
            }

            /// <summary>
            /// Padding rows get -1, so the number column writes an empty row for them.
            /// </summary>
            public TextDiffLine(string strLine, LineStatusE lineStatus)
                :this(strLine, lineStatus, -1)
            {
            }

            public TextDiffLine(string strLine, LineStatusE lineStatus, int iLineNbr)
            {
                m_LineStatus = lineStatus;
                m_strText = strLine;
                m_strDiffText = "";
                m_iLineNbr = iLineNbr;
            }

            public LineStatusE m_LineStatus;
            public string m_strText;
            public string m_strDiffText;
            public int m_iLineNbr;
        };

        public TextDiffHighlighterControl()
        {
            InitializeComponent();
        }

        public List<TextDiffLine> TextDiffLines
        {
            set
            {
                Color previouscol;
                Color currentcol;
                Color currentBackcol;
                string strFormat = string.Empty;

                bool bSrcChangeFound = false;
                richTextBoxData.Clear();
                richTextBoxMarker.Clear();
                richTextBoxLine.Clear();

                // Keeps the caller's list object itself, not a copy.
                m_textDiffLines = value;

                // The selection color is captured before anything is appended; NotModified rows
                // reuse it, and it is restored after the loop.
                previouscol = richTextBoxData.SelectionColor;
                currentcol = previouscol;
                currentBackcol = richTextBoxData.BackColor;

                if ( m_bDisplayLineNbr == true)
                {
                    int nbrLength = m_textDiffLines.Count.ToString().Length;
                    strFormat = "D" + nbrLength;
                    Graphics g = richTextBoxLine.CreateGraphics();
                    richTextBoxLine.Width = (int)g.MeasureString(string.Empty.PadLeft(nbrLength + 1, '#'), richTextBoxLine.Font).Width;
                }

                for (int i = 0; i < m_textDiffLines.Count; i++)
                {
                    TextDiffLine t = m_textDiffLines[i];
                    switch (t.m_LineStatus)
                    {
                        case TextDiffLine.LineStatusE.NotModified:
                            currentcol = previouscol;
                            currentBackcol = richTextBoxData.BackColor;
                            break;

                        case TextDiffLine.LineStatusE.Changed:
                            // For modified rows the text color and the marker color are the same
                            // setting; the text is drawn in that color, while only the marker
                            // strip also gets it as a background.
                            currentcol =
                                currentBackcol = Settings.Default.ColorDifferent;
                            break;

                        case TextDiffLine.LineStatusE.Deleted:
                            currentcol =
                                currentBackcol = Settings.Default.ColorExistInSrc1Only;
                            break;

                        case TextDiffLine.LineStatusE.Inserted:
                            currentcol =
                                currentBackcol = Settings.Default.ColorExistInSrc2Only;
                            break;
                    }

                    // The caret sits at the end after each append, so setting SelectionColor first
                    // makes the appended row use that color.
                    richTextBoxData.SelectionColor = currentcol;
                    richTextBoxData.AppendText(t.m_strText + '\n');

                    richTextBoxMarker.SelectionColor = currentBackcol;
                    richTextBoxMarker.SelectionBackColor = currentBackcol;
                    // Four spaces give the marker a colored bar; the text color equals the
                    // background, so the spaces don't show.
                    richTextBoxMarker.AppendText("    " + '\n');

                    if (m_bDisplayLineNbr == true)
                    {
                        richTextBoxLine.SelectionColor = currentcol;
                        // Padding rows still get an empty row, which keeps the numbers aligned
                        // with the text rows.
                        richTextBoxLine.AppendText(t.m_iLineNbr == -1 ? "\n" : t.m_iLineNbr.ToString(strFormat) + '\n');
                    }
                    // Only at the first modified row is the text box scrolled to the caret, which
                    // sits just after that row, bringing it into view; later rows don't move the
                    // view.
                    if (!bSrcChangeFound && t.m_LineStatus != TextDiffLine.LineStatusE.NotModified)
                    {
                        this.richTextBoxData.ScrollToCaret();
                        bSrcChangeFound = true;
                    }
                }
                richTextBoxData.SelectionColor = previouscol;
            }
        }

        [Category("Layout")]
        public bool IsRight
        {
            get
            {
                return m_bIsRight;
            }

            set
            {
                // True only stores the flag; false removes the vertical bar and hooks the wheel
                // handler below.
                m_bIsRight = value;
                if (m_bIsRight)
                    return;

                richTextBoxData.ScrollBars = RichTextBoxScrollBars.Horizontal;
                richTextBoxData.MouseWheel += this.richTextBoxDataMouseWheel;
            }
        }

        [Category("Appearance")]
        public bool DisplayLineNumber
        {
            get
            {
                return m_bDisplayLineNbr;
            }

            set
            {
                // The TextDiffLines setter also reads this flag, so it must be set before lines
                // are assigned for numbers to be written.
                m_bDisplayLineNbr = value;
                this.richTextBoxLine.Visible = value;
            }
        }

        #region SendMessage

        /// <summary>
        /// Send message to window.EM_SETSCROLLPOS EM_GETSCROLLPOS
        /// </summary>
        [DllImport("user32.dll")]
        private static extern int SendMessage(IntPtr hwndLock, int wMsg, int wParam, ref Point pt);

        /// <summary>
        /// Send message to window.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern int SendMessage(IntPtr hwndLock, int wMsg, int wParam, int iDummy);
        #endregion

        public Point RTBScrollPos
        {
            get
            {
                Point p = new Point();
                // EM_GETSCROLLPOS fills p with the text box's current scroll position; the setter
                // sends EM_SETSCROLLPOS with the given point.
                SendMessage(richTextBoxData.Handle, EM_GETSCROLLPOS, 0, ref p);
                return p;
            }

            set
            {
                SendMessage(this.richTextBoxData.Handle, EM_SETSCROLLPOS, 0, ref value);
            }
        }

        /// <summary>
        /// Copies the text box position into the marker box, and into the number box only when it
        /// is shown, then raises VScrollEvent.
        /// </summary>
        private void richTextBoxData_VScroll(object sender, EventArgs e)
        {
            Point p;

            p = this.RTBScrollPos;
            SendMessage(this.richTextBoxMarker.Handle, EM_SETSCROLLPOS, 0, ref p);
            if (m_bDisplayLineNbr == true)
            {
                SendMessage(this.richTextBoxLine.Handle, EM_SETSCROLLPOS, 0, ref p);
            }

            // The delegate is copied to a local first, so a handler removed on another thread
            // between the null check and the call can't make it null.
            EventHandler handler = m_vScrollHandlers;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        private void richTextBoxDataMouseWheel(object sender, MouseEventArgs e)
        {
            // The sign of Delta picks the direction and its size is ignored; the loop runs i =
            // 0..3, so four EM_SCROLL line steps are sent per wheel event.
            int flag = e.Delta > 0 ? SB_LINEUP : SB_LINEDOWN;
            for ( int i = 0; i <= MS_WHEEL_STEP; i++ )
                SendMessage(this.richTextBoxData.Handle, EM_SCROLL, flag, 0);
        }

        /// <summary>
        /// Shared by the marker and number boxes: any selection that isn't a caret at the very end
        /// is dropped, so clicks there can't highlight text, while appends at the end still work.
        /// </summary>
        private void richTextBox_SelectionChanged(object sender, EventArgs e)
        {
            RichTextBox r = (RichTextBox)sender;

            // Prevent user selection
            if (r.SelectionStart != r.TextLength)
                r.DeselectAll();
        }

        #region private variables
        /// <summary>
        /// Defaults to true, so a control whose IsRight is never set keeps its vertical scroll bar.
        /// </summary>
        private bool m_bIsRight = true;

        private List<TextDiffLine> m_textDiffLines;
        private bool m_bDisplayLineNbr;

        #endregion

        /// <summary>
        /// Message numbers passed to SendMessage to read and set a rich text box's scroll position.
        /// </summary>
        const int EM_GETSCROLLPOS = 1245;
        const int EM_SETSCROLLPOS = 1246;

        /// <summary>
        /// the API needed to support vertical scroll.
        /// </summary>
        const int EM_SCROLL = 181;
        /// <summary>
        /// scroll down
        /// </summary>
        const int SB_LINEDOWN = 1;
        /// <summary>
        /// scroll up
        /// </summary>
        const int SB_LINEUP = 0;
        /// <summary>
        /// the scroll step each time.
        /// </summary>
        const int MS_WHEEL_STEP = 3;

        #region VScroll event publique
        /// <summary>
        /// Buffer de stockage des handlers
        /// </summary>
        EventHandler m_vScrollHandlers;

        /// <summary>
        /// Méthode d'ajout d'un handler
        /// </summary>
        public event EventHandler VScrollEvent
        {
            // Reads the current chain, builds a combined one and installs it only if the field
            // still holds what was read; if another thread changed it first, CompareExchange
            // returns a different value and the loop retries with the new chain.
            add
            {
                // Les opérations sur les delegates sont immutables donc il est nécessaire de
                // symuler l'atomicité des opérations en utilisant la méthode
                // CompareExchange<Delegate>(ref Delegate);
                EventHandler cb, cb3;
                do
                {
                    cb = m_vScrollHandlers;
                    EventHandler cb2 = (EventHandler)Delegate.Combine(cb, value);
                    cb3 = System.Threading.Interlocked.CompareExchange(ref m_vScrollHandlers, cb2, cb);
                }
                while (cb3 != cb);
            }
            // Same retry loop with Delegate.Remove; removing a handler that isn't in the chain
            // leaves the chain unchanged.
            remove
            {
                // Idem pour le retrait d'un handler
                EventHandler cb, cb3;
                do
                {
                    cb = m_vScrollHandlers;
                    EventHandler cb2 = (EventHandler)Delegate.Remove(cb, value);
                    cb3 = System.Threading.Interlocked.CompareExchange(ref m_vScrollHandlers, cb2, cb);
                }
                while (cb3 != cb);
            }
        }
        #endregion
    }
}
