/*
 * Lets the user pick the four colors used for the diff result labels. Load copies the saved
 * settings into the labels' ForeColor. Each Custom... button opens the one shared color dialog and
 * changes only its own label. Closing with OK writes all four label colors back to the settings
 * and saves them. The labels hold the pending choices, so any close whose DialogResult is not OK
 * discards them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace sollazo.Delta
{
    public partial class FormOptions : Form
    {
        /// <summary>
        /// Translation is applied after InitializeComponent, since before that call the controls to
        /// translate do not exist yet.
        /// </summary>
        public FormOptions(DalteRia.Toolkit.Window.ControlTextTranslator translator)
        {
            InitializeComponent();

            translator.TranslateControl((Control)this);
        }

        private void FormOptions_Load(object sender, EventArgs e)
        {
            labelModified.ForeColor = Properties.Settings.Default.ColorDifferent;
            labelExistsOnlyInSource1.ForeColor = Properties.Settings.Default.ColorExistInSrc1Only;
            labelExistsOnlyInSource2.ForeColor = Properties.Settings.Default.ColorExistInSrc2Only;
            labelEquivalent.ForeColor = Properties.Settings.Default.ColorEquivalent;
        }

        /// <summary>
        /// Cancelling the color dialog leaves the label's color as it was. The three other
        /// Custom... handlers follow the same pattern for their own label.
        /// </summary>
        private void buttonColorModified_Click(object sender, EventArgs e)
        {
            if (this.colorDialog1.ShowDialog(this) == DialogResult.OK)
            {
                labelModified.ForeColor = this.colorDialog1.Color;
            }
        }

    private void buttonColorOnlyInSrc1_Click(object sender, EventArgs e)
        {
            if (this.colorDialog1.ShowDialog(this) == DialogResult.OK)
            {
                labelExistsOnlyInSource1.ForeColor = this.colorDialog1.Color;
            }
        }

        private void buttonColorOnlyInSrc2_Click(object sender, EventArgs e)
        {
            if (this.colorDialog1.ShowDialog(this) == DialogResult.OK)
            {
                labelExistsOnlyInSource2.ForeColor = this.colorDialog1.Color;
            }
        }

        private void buttonColorEquivalent_Click(object sender, EventArgs e)
        {
            if (this.colorDialog1.ShowDialog() == DialogResult.OK)
            {
                labelEquivalent.ForeColor = colorDialog1.Color;
            }
        }

        /// <summary>
        /// base.OnClosed runs first. The settings are written only when DialogResult is OK, which
        /// the OK button sets through its DialogResult property. Save then persists all four values
        /// together.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);

            if (this.DialogResult == DialogResult.OK)
            {
                Properties.Settings.Default.ColorDifferent = labelModified.ForeColor;
                Properties.Settings.Default.ColorExistInSrc1Only = labelExistsOnlyInSource1.ForeColor;
                Properties.Settings.Default.ColorExistInSrc2Only = labelExistsOnlyInSource2.ForeColor;
                Properties.Settings.Default.ColorEquivalent = labelEquivalent.ForeColor;
                Properties.Settings.Default.Save();
            }
        }
    }
}
