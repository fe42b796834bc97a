/*
 * Report panel for a DELTAPROGRAMTXT record, whose APPDESC link raises a text comparison for the
 * multiline description field.
 */
using DalteRia.Toolkit.Window;
using System.Windows.Forms;

namespace sollazo.Delta.DeltaReportForms
{
    public partial class DeltaProgramTxtControl : DeltaReportBaseControl
    {
        public DeltaProgramTxtControl(ControlTextTranslator translator)
            : base(translator)
        {
            InitializeComponent();
        }

        /// <summary>
        /// The read-only APPFULLNAME box is this panel's key field.
        /// </summary>
        protected override Control GetKeyField()
        {
            return this.fldAPPFULLNAME;
        }

        /// <summary>
        /// Sends the description field's definition, not the link label's, to the base event.
        /// </summary>
        private void fldLinkLabelAPPDESC_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.RaiseTextComparisonEvent((dalteRiaFieldAPPDESC.FieldDef));
        }
    }
}
