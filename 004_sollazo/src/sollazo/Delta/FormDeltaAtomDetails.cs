/*
 * Shows a side-by-side text diff below the detail panes of a delta report. After the base class
 * refreshes the details, UpdateUIDeltaReportDetails calls FillTextDifference. That method takes
 * the first control in each half of splitContainerResults and finds the STRDESC field text box in
 * each one. It diffs the two texts, writes the change, removal and insertion counts to the status
 * label and passes the texts and change list to txtDiffViewer. The designer code docks the results
 * split and a splitter at the top, and the diff viewer fills the remaining space.
 */
using System.Windows.Forms;
using Microsoft.Win32;
using System.Collections.Generic;
using System.Drawing;
using DalteRia;
using System.Resources;
using System.ComponentModel;
using sollazo.Delta;
using sollazo.Delta.TextDiffControls;
using DalteRia.Toolkit.Window;
using sollazo.Delta.DeltaReportForms;

namespace sollazo.Delta
{
    public class FormDeltaAtomDetails : FormDeltaReportDetails
    {
        private Splitter splitterText;
        private TextDiffViewerControl txtDiffViewer;
        /// <summary>
        /// These English words are defaults for the status counts; the translating constructor
        /// replaces all six with translator texts.
        /// </summary>
        private string m_strLblChanges = "changes";
        private string m_strLblChange = "change";
        private string m_strLblRemovals = "removals";
        private string m_strLblRemoval = "removal";
        private string m_strLblInsertions = "insertions";
        private string m_strLblInsertion = "insertion";


        public FormDeltaAtomDetails()
        {
        }

        public FormDeltaAtomDetails(FormDeltaReportTreeView formTreeviewDiff, ControlTextTranslator translator, UIConfigurationHelper configHelper, bool bSQLD)
            : base(formTreeviewDiff, translator, configHelper, bSQLD)
        {
            // Creates txtDiffViewer and re-docks the inherited splitContainerResults;
            // FillTextDifference writes into that viewer.
            this.InitializeComponent();

            // Each label is the Text entry of a named translator item.
            m_strLblChanges = translator.GetItemText("FormTextDiffViewerChanges", "Text");
            m_strLblChange = translator.GetItemText("FormTextDiffViewerChange", "Text");
            m_strLblRemovals = translator.GetItemText("FormTextDiffViewerRemovals", "Text");
            m_strLblRemoval = translator.GetItemText("FormTextDiffViewerRemoval", "Text");
            m_strLblInsertions = translator.GetItemText("FormTextDiffViewerInsertions", "Text");
            m_strLblInsertion = translator.GetItemText("FormTextDiffViewerInsertion", "Text");
        }


        /// <summary>
        /// Returns without changes unless both panes start with a DeltaReportBaseControl and both
        /// contain a STRDESC text box.
        /// </summary>
        private void FillTextDifference()
        {
            DeltaReportBaseControl izqCtrl = null;
            DeltaReportBaseControl dchCtrl = null;

            izqCtrl = this.splitContainerResults.Panel1.Controls[0] as DeltaReportBaseControl;
            dchCtrl = this.splitContainerResults.Panel2.Controls[0] as DeltaReportBaseControl;

            if (izqCtrl != null && dchCtrl != null)
            {
                Control ctrlIzq = FindFldTextBox(izqCtrl.Controls, "STRDESC");
                Control ctrlDch = FindFldTextBox(dchCtrl.Controls, "STRDESC");

                if (ctrlIzq != null && ctrlDch != null)
                {
                    List<DalteRiaDiff.SCDiffChange> lc;

                    string d1 = ctrlIzq.Text;
                    string d2 = ctrlDch.Text;

                    int changes;
                    int removals;
                    int insertions;

                    // d1 and d2 are passed by ref, so the viewer receives the texts as
                    // GetTextDifferences leaves them rather than the raw control text.
                    lc = SCUtil.GetTextDifferences(ref d1, ref d2, out  changes, out removals, out insertions);

                    // The plural word is used only for counts above 1, so 0 and 1 take the
                    // singular: 0 changes, 2 removals and 1 insertion read "0 change - 2 removals
                    // - 1 insertion".
                    this.toolStripStatusLabelInfo.Text = string.Format("{0} {1} - {2} {3} - {4} {5}",
                        changes, (changes > 1 ? m_strLblChanges : m_strLblChange),
                        removals, (removals > 1 ? m_strLblRemovals : m_strLblRemoval),
                        insertions, (insertions > 1 ? m_strLblInsertions : m_strLblInsertion));

                    this.txtDiffViewer.Fill(d1, d2, lc);
                }
            }
        }

        protected override void UpdateUIDeltaReportDetails()
        {
            // The base refresh runs first, and the diff then reads the STRDESC text the panes hold
            // afterwards.
            base.UpdateUIDeltaReportDetails();

            FillTextDifference();
        }



        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.splitterText = new System.Windows.Forms.Splitter();
            this.txtDiffViewer = new sollazo.Delta.TextDiffControls.TextDiffViewerControl();
            this.splitContainerResults.SuspendLayout();
            this.txtDiffViewer.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainerResults
            // 
            this.splitContainerResults.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitContainerResults.Size = new System.Drawing.Size(1042, 245);
            // 
            // splitterText
            // 
            this.splitterText.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitterText.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitterText.Location = new System.Drawing.Point(0, 284);
            this.splitterText.Name = "splitterText";
            this.splitterText.Size = new System.Drawing.Size(1042, 5);
            this.splitterText.TabIndex = 4;
            this.splitterText.TabStop = false;
            // 
            // txtDiffViewer
            // 
            this.txtDiffViewer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDiffViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtDiffViewer.Location = new System.Drawing.Point(0, 289);
            this.txtDiffViewer.Name = "txtDiffViewer";
            this.txtDiffViewer.Size = new System.Drawing.Size(1042, 327);
            this.txtDiffViewer.SplitterDistance = 515;
            this.txtDiffViewer.SplitterWidth = 5;
            this.txtDiffViewer.TabIndex = 5;
            // 
            // FormDeltaAtomDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(1042, 638);
            this.Controls.Add(this.txtDiffViewer);
            this.Controls.Add(this.splitterText);
            this.Name = "FormDeltaAtomDetails";
            this.Controls.SetChildIndex(this.splitContainerResults, 0);
            this.Controls.SetChildIndex(this.splitterText, 0);
            this.Controls.SetChildIndex(this.txtDiffViewer, 0);
            this.splitContainerResults.ResumeLayout(false);
            this.txtDiffViewer.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
