/*
 * Shows two texts side by side in a split container, with a TextDiffHighlighterControl in each
 * half. Fill splits each text on '\n' into numbered rows. It then walks the change list to mark
 * rows and insert blank filler rows, so that matching lines sit at the same row index on both
 * sides, and hands the two lists to the halves. Each half's VScrollEvent copies its scroll
 * position to the other half, so the panes scroll together.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using misavia.Delta.TextDiffControls;
using TextDiffLine = misavia.Delta.TextDiffControls.TextDiffHighlighterControl.TextDiffLine;

namespace misavia.Delta.TextDiffControls
{
	/// <summary>
	/// Description résumée de TextDiffViewerControl.
	/// </summary>
	public class TextDiffViewerControl : System.Windows.Forms.SplitContainer
	{
        private TextDiffHighlighterControl textDiffHighlighterControlLeft;
        private TextDiffHighlighterControl textDiffHighlighterControlRight;

		#region publics methods 
		public TextDiffViewerControl()
		{
            InitializeComponent();
		}

        /// <summary>
        /// Change positions are used as 0-based indexes into each text's split lines; the running
        /// offsets assume the list runs top to bottom, since each change shifts the rows of the
        /// changes after it.
        /// </summary>
        public void Fill(string strTextLeft, string strTextRight, List<DalteRiaDiff.SCDiffChange> arrDiffChg)
        {
            List<TextDiffHighlighterControl.TextDiffLine> arrTextDiffLeft, arrTextDiffRight;

            BuildTextDiffLists(strTextLeft, strTextRight, arrDiffChg, out arrTextDiffLeft, out arrTextDiffRight);

            textDiffHighlighterControlLeft.TextDiffLines = arrTextDiffLeft;
            textDiffHighlighterControlRight.TextDiffLines = arrTextDiffRight;
        }

        private void BuildTextDiffLists(string strTextLeft, string strTextRight, List<DalteRiaDiff.SCDiffChange> arrDiffChg,
                                        out List<TextDiffHighlighterControl.TextDiffLine> arrTextDiffLeft, out List<TextDiffHighlighterControl.TextDiffLine> arrTextDiffRight)
        {
            arrTextDiffLeft = new List<TextDiffHighlighterControl.TextDiffLine>();

            // Filler rows inserted so far into each list; they are added to the diff positions,
            // which refer to the unpadded texts, to find the rows in the padded lists.
            int iDiffLeft = 0, iDiffRight = 0;
            int iLine;
            string sLine;

            // Null or empty text gives an empty list; a trailing '\n' gives a final empty row, and
            // Split leaves any '\r' on the lines.
            if (!String.IsNullOrEmpty(strTextLeft))
            {
                iLine = 1;
                foreach (string item in strTextLeft.Split('\n'))
                {
                    sLine = item;
                    // Line numbers start at 1, while list indexes start at 0.
                    arrTextDiffLeft.Add(new TextDiffLine(sLine, iLine++));
                }
            }

            arrTextDiffRight = new List<TextDiffLine>();

            if (!String.IsNullOrEmpty(strTextRight))
            {
                iLine = 1;
                foreach (string item in strTextRight.Split('\n'))
                {
                    sLine = item;
                    arrTextDiffRight.Add(new TextDiffLine(sLine, iLine++));
                }
            }

            foreach (DalteRiaDiff.SCDiffChange change in arrDiffChg)
            {
                switch (change.Operation)
                {
                    case DalteRiaDiff.BlockOperation.Changed:
                        // Both ranges are inclusive, so a block with first and last at 5 marks one
                        // row.
                        for (int i = change.LeftFirstPos + iDiffLeft; i <= change.LeftLastPos + iDiffLeft; i++)
                        {
                            arrTextDiffLeft[i].m_LineStatus = TextDiffLine.LineStatusE.Changed;
                        }
                        for (int i = change.RightFirstPos + iDiffRight; i <= change.RightLastPos + iDiffRight; i++)
                        {
                            arrTextDiffRight[i].m_LineStatus = TextDiffLine.LineStatusE.Changed;
                        }

                        // test if insert line to compensate count diff
                        int iCountDiff = (change.RightLastPos - change.RightFirstPos) - (change.LeftLastPos - change.LeftFirstPos);
                        // Pads the shorter side so both blocks take the same height: left 5..6
                        // against right 5..8 gives (8-5)-(6-5) = 2, so two blank Changed rows go
                        // in after left row 6 and iDiffLeft grows by 2.
                        if (iCountDiff > 0)
                        {
                            for (iLine = 0; iLine < iCountDiff; iLine++)
                            {
                                arrTextDiffLeft.Insert(change.LeftLastPos + iDiffLeft + 1, new TextDiffLine("", TextDiffLine.LineStatusE.Changed));
                                iDiffLeft++;
                            }
                        }
                        else if (iCountDiff < 0)
                        {
                            for (iLine = 0; iLine < -iCountDiff; iLine++)
                            {
                                arrTextDiffRight.Insert(change.RightLastPos + iDiffRight + 1, new TextDiffLine("", TextDiffLine.LineStatusE.Changed));
                                iDiffRight++;
                            }
                        }

                        break;

                    case DalteRiaDiff.BlockOperation.Deleted:
                        // Each deleted left row is marked, and a blank row goes into the right
                        // list at RightLastPos + iDiffRight, the same index each time. For
                        // example, deleting left 3..4 with RightLastPos 3 and no prior offset puts
                        // two fillers at right index 3 and shifts later right rows by 2.
                        int iCount = change.LeftLastPos - change.LeftFirstPos + 1;
                        for (int i = 0; i < iCount; i++)
                        {
                            arrTextDiffLeft[change.LeftFirstPos + i + iDiffLeft].m_LineStatus = TextDiffLine.LineStatusE.Deleted;
                            arrTextDiffRight.Insert(change.RightLastPos + iDiffRight, new TextDiffLine("", TextDiffLine.LineStatusE.Deleted));
                        }
                        iDiffRight += iCount;
                        break;

                    case DalteRiaDiff.BlockOperation.Inserted:
                        // Mirrors the Deleted case: the right rows are marked Inserted and blank
                        // rows are put into the left list at LeftLastPos + iDiffLeft.
                        int iCount1 = change.RightLastPos - change.RightFirstPos + 1;
                        for (int i = 0; i < iCount1; i++)
                        {
                            arrTextDiffRight[change.RightFirstPos + i + iDiffRight].m_LineStatus = TextDiffLine.LineStatusE.Inserted;
                            arrTextDiffLeft.Insert(change.LeftLastPos + iDiffLeft, new TextDiffLine("", TextDiffLine.LineStatusE.Inserted));
                        }
                        iDiffLeft += iCount1;
                        break;
                }
            }
        }
		#endregion

        /// <summary>
        /// Keeps both panes level: a scroll on one side sets the other side to the same position.
        /// </summary>
        private void textDiffHighlighterControlRight_VScrollEvent(object sender, EventArgs e)
        {
            textDiffHighlighterControlLeft.RTBScrollPos = textDiffHighlighterControlRight.RTBScrollPos;
        }

        private void textDiffHighlighterControlLeft_VScrollEvent(object sender, EventArgs e)
        {
            textDiffHighlighterControlRight.RTBScrollPos = textDiffHighlighterControlLeft.RTBScrollPos;
        }

		/// <summary>
		/// Variable nécessaire au concepteur.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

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
            this.textDiffHighlighterControlLeft = new misavia.Delta.TextDiffControls.TextDiffHighlighterControl();
            this.textDiffHighlighterControlRight = new misavia.Delta.TextDiffControls.TextDiffHighlighterControl();
            this.Panel1.SuspendLayout();
            this.Panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // textDiffHighlighterControlLeft
            // 
            this.textDiffHighlighterControlLeft.DisplayLineNumber = true;
            this.textDiffHighlighterControlLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textDiffHighlighterControlLeft.IsRight = false;
            this.textDiffHighlighterControlLeft.Location = new System.Drawing.Point(0, 0);
            this.textDiffHighlighterControlLeft.Margin = new System.Windows.Forms.Padding(4);
            this.textDiffHighlighterControlLeft.Name = "textDiffHighlighterControlLeft";
            this.textDiffHighlighterControlLeft.RTBScrollPos = new System.Drawing.Point(0, 0);
            this.textDiffHighlighterControlLeft.Size = new System.Drawing.Size(48, 98);
            this.textDiffHighlighterControlLeft.TabIndex = 0;
            this.textDiffHighlighterControlLeft.VScrollEvent += new System.EventHandler(this.textDiffHighlighterControlLeft_VScrollEvent);
            // 
            // textDiffHighlighterControlRight
            // 
            this.textDiffHighlighterControlRight.DisplayLineNumber = true;
            this.textDiffHighlighterControlRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textDiffHighlighterControlRight.IsRight = true;
            this.textDiffHighlighterControlRight.Location = new System.Drawing.Point(0, 0);
            this.textDiffHighlighterControlRight.Margin = new System.Windows.Forms.Padding(4);
            this.textDiffHighlighterControlRight.Name = "textDiffHighlighterControlRight";
            this.textDiffHighlighterControlRight.RTBScrollPos = new System.Drawing.Point(0, 0);
            this.textDiffHighlighterControlRight.Size = new System.Drawing.Size(97, 98);
            this.textDiffHighlighterControlRight.TabIndex = 0;
            this.textDiffHighlighterControlRight.VScrollEvent += new System.EventHandler(this.textDiffHighlighterControlRight_VScrollEvent);
            // 
            // TextDiffViewerControl
            // 
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Panel1.Controls.Add(this.textDiffHighlighterControlLeft);
            this.Panel2.Controls.Add(this.textDiffHighlighterControlRight);
            this.SplitterWidth = 1;
            this.Panel1.ResumeLayout(false);
            this.Panel2.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
	}
}
