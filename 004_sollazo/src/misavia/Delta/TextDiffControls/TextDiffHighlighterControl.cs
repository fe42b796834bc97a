/*
 * Shows one side of a text diff in three read-only rich text boxes that share one vertical scroll
 * position: a narrow marker strip colored by line status, an optional line-number column, and the
 * text itself. Assigning TextDiffLines rebuilds all three boxes row by row from TextDiffLine
 * entries and picks each row's colors from its status. When the text box scrolls vertically, its
 * position is copied to the other two boxes and VScrollEvent is raised. RTBScrollPos lets a caller
 * read or set that position, so two instances can be kept level.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Collections.Generic;

namespace misavia.Delta.TextDiffControls
{
	/// <summary>
	/// Description résumée de TextDiffHighlighterControl.
	/// </summary>
	public class TextDiffHighlighterControl : System.Windows.Forms.UserControl
	{
        /// <summary>
        /// One display row: its text, its status and the line number to print, or -1 for a row that
        /// shows no number.
        /// </summary>
        public class TextDiffLine
        {
            public enum LineStatusE
            {
                NotModified,
                Changed,
                Deleted,
                Inserted
            }

            public LineStatusE m_LineStatus;
            public string m_strText;
            public int m_iLineNbr;

            public TextDiffLine(string strLine, int iLineNbr)
                : this(strLine, LineStatusE.NotModified, iLineNbr)
            {
            }

            /// <summary>
            /// Rows built here get line number -1, so the number column stays blank for them.
            /// </summary>
            public TextDiffLine(string strLine, LineStatusE lineStatus)
                : this(strLine, lineStatus, -1)
            {
            }

            public TextDiffLine(string strLine, LineStatusE lineStatus, int iLineNbr)
            {
                m_LineStatus = lineStatus;
                m_strText = strLine;
                m_iLineNbr = iLineNbr;
            }
        }

		#region Public properties

        [Category("Layout")]
        public bool IsRight
		{
			get { return m_bIsRight; }
			// Setting false puts only a horizontal scrollbar on the text box and routes wheel
			// turns through richTextBoxDataMouseWheel; setting true changes only the flag.
			set 
			{ 
				m_bIsRight = value; 
				if(m_bIsRight)
				{
				}
				else
				{
					richTextBoxData.ScrollBars = RichTextBoxScrollBars.Horizontal;
					richTextBoxData.MouseWheel += new MouseEventHandler(richTextBoxDataMouseWheel);
				}
			}
		}

        [Category("Appearance")]
        public bool DisplayLineNumber
        {
            get { return m_bDisplayLineNbr; }
            set
            {
                // Set this before assigning TextDiffLines, because that setter reads the flag to
                // decide whether to size and fill the number column.
                m_bDisplayLineNbr = value;
                richTextBoxLine.Visible = value;
            }
        }

        public List<TextDiffLine> TextDiffLines
        {
            // Clears and refills all three boxes, so the same row index lands on the same line in
            // each box.
            set
            {
                string sFormat = String.Empty;

                richTextBoxData.Clear();
                richTextBoxMarker.Clear();
                richTextBoxLine.Clear();

                m_textDiffLines = value;
                Color normalTextColor = richTextBoxData.SelectionColor, textColor = normalTextColor, backColor = richTextBoxData.BackColor;

                if (m_bDisplayLineNbr)
                {
                    int iWidth = m_textDiffLines.Count.ToString().Length;
                    sFormat = "D" + iWidth;

                    Graphics graphics = richTextBoxLine.CreateGraphics();
                    // Sizes the number column to the width of iWidth + 1 '#' characters in its
                    // font, for example "####" for three digits, leaving one character of slack.
                    richTextBoxLine.Width = (int)graphics.MeasureString(String.Empty.PadLeft(iWidth + 1, '#'), richTextBoxLine.Font).Width;
                }

                for (int iLine = 0; iLine < m_textDiffLines.Count; iLine++)
                {
                    TextDiffLine line = m_textDiffLines[iLine];

                    // Changed, Deleted and Inserted use one settings color for both text and
                    // marker, so those rows show as solid bars in the marker strip; unmodified
                    // rows keep the box's own colors.
                    switch (line.m_LineStatus)
                    {
                        case TextDiffLine.LineStatusE.NotModified:
                            textColor = normalTextColor;
                            backColor = richTextBoxData.BackColor;
                            break;
                        case TextDiffLine.LineStatusE.Changed:
                            textColor = Delta.Properties.Settings.Default.ColorDifferent;
                            backColor = Delta.Properties.Settings.Default.ColorDifferent;
                            break;
                        case TextDiffLine.LineStatusE.Deleted:
                            textColor = Delta.Properties.Settings.Default.ColorExistInSrc1Only;
                            backColor = Delta.Properties.Settings.Default.ColorExistInSrc1Only;
                            break;
                        case TextDiffLine.LineStatusE.Inserted:
                            textColor = Delta.Properties.Settings.Default.ColorExistInSrc2Only;
                            backColor = Delta.Properties.Settings.Default.ColorExistInSrc2Only;
                            break;
                    }

                    // main data region
                    richTextBoxData.SelectionColor = textColor;

                    // Every row ends with "\n" in each box it is written to, so row i is line i in
                    // those boxes and they stay aligned while scrolled together.
                    richTextBoxData.AppendText(line.m_strText + "\n");

                    // marker (white/colores rectangle)
                    richTextBoxMarker.SelectionColor = backColor;
                    richTextBoxMarker.SelectionBackColor = backColor;

                    // Four spaces give the marker line a width to paint its back color on.
                    richTextBoxMarker.AppendText("    " + "\n");

                    // line number region
                    if (m_bDisplayLineNbr)
                    {
                        richTextBoxLine.SelectionColor = textColor;

                        // A line number of -1 prints an empty line, which keeps the column aligned
                        // with filler rows.
                        richTextBoxLine.AppendText((line.m_iLineNbr == -1 ? String.Empty : line.m_iLineNbr.ToString(sFormat)) + "\n");
                    }
                }

                // Restores the default color and moves the caret and view to the top, so each fill
                // starts at the first row.
                richTextBoxData.SelectionColor = normalTextColor;
                richTextBoxData.Select(0, 0);
                richTextBoxData.ScrollToCaret();
            }
        }
		#endregion

		#region Pivate structures and fields
        [DllImport("user32.dll")]
        private static extern int SendMessage(IntPtr hwndLock, int wMsg, int wParam, ref Point pt);

        [DllImport("user32.dll")]
        private static extern int SendMessage(IntPtr hwndLock, int wMsg, int wParam, int iDummy);

        /// <summary>
        /// Rich edit messages that read and set the scroll position through a Point passed by
        /// reference.
        /// </summary>
        private const int EM_GETSCROLLPOS = 0x00000400 + 221;
        private const int EM_SETSCROLLPOS = 0x00000400 + 222;
        private const int EM_SCROLL = 0x00B5;

        private const int SB_LINEDOWN = 1;
        private const int SB_LINEUP = 0;
        /// <summary>
        /// Used as a loop bound with &lt;=, so each wheel event scrolls four lines.
        /// </summary>
        private const int MS_WHEEL_STEP = 3;

        /// <summary>
        /// Raised after the text box scrolls vertically and the side boxes have been moved to
        /// match.
        /// </summary>
        public event EventHandler VScrollEvent;

        private List<TextDiffLine> m_textDiffLines;
		
		private bool m_bIsRight = true;
		private bool m_bDisplayLineNbr = false;

        private System.Windows.Forms.RichTextBox richTextBoxMarker;
        private System.Windows.Forms.RichTextBox richTextBoxData;
        private System.Windows.Forms.RichTextBox richTextBoxLine;

		/// <summary>
		/// Variable nécessaire au concepteur.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#endregion

		/// <summary>
		/// Constructeur pour TextDiffHighlighter
		/// </summary>
		public TextDiffHighlighterControl()
		{
			// Cet appel est requis par le concepteur Windows Form
			InitializeComponent();
		}

        private void richTextBoxData_VScroll(object sender, System.EventArgs e)
        {
            Point scrollPos = RTBScrollPos;

            // The marker and number boxes have no scrollbars, so this handler is what moves them.
            SendMessage(richTextBoxMarker.Handle, EM_SETSCROLLPOS, 0, ref scrollPos);

            if (m_bDisplayLineNbr)
            {
                SendMessage(richTextBoxLine.Handle, EM_SETSCROLLPOS, 0, ref scrollPos);
            }

            if (VScrollEvent != null)
                VScrollEvent(this, e);
        }

		private void richTextBoxDataMouseWheel(object sender, MouseEventArgs e)
		{
			// A positive Delta means the wheel turned away from the user, which scrolls up.
			int wParam = (e.Delta > 0 ? SB_LINEUP : SB_LINEDOWN);

			// Runs for 0 through MS_WHEEL_STEP, which sends four one-line scroll messages.
			for (int iCnt = 0; iCnt <= MS_WHEEL_STEP; iCnt++)
			{
				SendMessage(richTextBoxData.Handle, EM_SCROLL, wParam, 0);
			}
		}

		#region publics properties
        /// <summary>
        /// Scroll position of the text box; the viewer copies it from one side to the other to keep
        /// both panes level.
        /// </summary>
        public Point RTBScrollPos
        {
            get
            {
                Point scrollPos = new Point();
                SendMessage(richTextBoxData.Handle, EM_GETSCROLLPOS, 0, ref scrollPos);
                return scrollPos;
            }
            set
            {
                SendMessage(richTextBoxData.Handle, EM_SETSCROLLPOS, 0, ref value);
            }
        }

		#endregion

		#region disable real keyboard editing

        /// <summary>
        /// Wired only to the marker and number boxes: any selection other than a caret at the end
        /// is dropped, so clicks or drags there leave no highlight.
        /// </summary>
        private void richTextBox_SelectionChanged(object sender, EventArgs e)
        {
            RichTextBox rtb = (RichTextBox)sender;

            if (rtb.SelectionStart != rtb.TextLength)
                rtb.DeselectAll();
        }

		#endregion

		/// <summary>
		/// Nettoyage des ressources utilisées.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Code généré par le Concepteur de composants
		/// <summary>
		/// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
		/// le contenu de cette méthode avec l'éditeur de code.
		/// </summary>
		private void InitializeComponent()
		{
            this.richTextBoxMarker = new System.Windows.Forms.RichTextBox();
            this.richTextBoxData = new System.Windows.Forms.RichTextBox();
            this.richTextBoxLine = new System.Windows.Forms.RichTextBox();
            this.SuspendLayout();
            // 
            // richTextBoxMarker
            // 
            this.richTextBoxMarker.BackColor = System.Drawing.Color.White;
            this.richTextBoxMarker.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBoxMarker.Dock = System.Windows.Forms.DockStyle.Left;
            this.richTextBoxMarker.Font = new System.Drawing.Font("Courier New", 9.75F);
            this.richTextBoxMarker.Location = new System.Drawing.Point(0, 0);
            this.richTextBoxMarker.Name = "richTextBoxMarker";
            this.richTextBoxMarker.ReadOnly = true;
            this.richTextBoxMarker.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.richTextBoxMarker.Size = new System.Drawing.Size(16, 608);
            this.richTextBoxMarker.TabIndex = 0;
            this.richTextBoxMarker.TabStop = false;
            this.richTextBoxMarker.Text = "";
            this.richTextBoxMarker.WordWrap = false;
            this.richTextBoxMarker.SelectionChanged += new System.EventHandler(this.richTextBox_SelectionChanged);
            // 
            // richTextBoxData
            // 
            this.richTextBoxData.BackColor = System.Drawing.SystemColors.Window;
            this.richTextBoxData.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBoxData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBoxData.Font = new System.Drawing.Font("Courier New", 9.75F);
            this.richTextBoxData.Location = new System.Drawing.Point(16, 0);
            this.richTextBoxData.Name = "richTextBoxData";
            this.richTextBoxData.ReadOnly = true;
            this.richTextBoxData.Size = new System.Drawing.Size(652, 608);
            this.richTextBoxData.TabIndex = 2;
            this.richTextBoxData.Text = "";
            this.richTextBoxData.WordWrap = false;
            this.richTextBoxData.VScroll += new System.EventHandler(this.richTextBoxData_VScroll);
            // 
            // richTextBoxLine
            // 
            this.richTextBoxLine.BackColor = System.Drawing.Color.White;
            this.richTextBoxLine.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBoxLine.Dock = System.Windows.Forms.DockStyle.Left;
            this.richTextBoxLine.Font = new System.Drawing.Font("Courier New", 9.75F);
            this.richTextBoxLine.Location = new System.Drawing.Point(16, 0);
            this.richTextBoxLine.Name = "richTextBoxLine";
            this.richTextBoxLine.ReadOnly = true;
            this.richTextBoxLine.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.richTextBoxLine.Size = new System.Drawing.Size(0, 608);
            this.richTextBoxLine.TabIndex = 1;
            this.richTextBoxLine.TabStop = false;
            this.richTextBoxLine.Text = "";
            this.richTextBoxLine.WordWrap = false;
            this.richTextBoxLine.SelectionChanged += new System.EventHandler(this.richTextBox_SelectionChanged);
            // 
            // TextDiffHighlighterControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.richTextBoxData);
            this.Controls.Add(this.richTextBoxLine);
            this.Controls.Add(this.richTextBoxMarker);
            this.Name = "TextDiffHighlighterControl";
            this.Size = new System.Drawing.Size(668, 608);
            this.ResumeLayout(false);

		}

		#endregion
	}
}
