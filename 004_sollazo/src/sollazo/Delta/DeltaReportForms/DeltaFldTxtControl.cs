/*
 * Shows a DELTAFLDTXT record in read-only bound fields; the LANGUE combo serves as the key field,
 * and clicking the help link raises a text comparison on QUHELP.
 */
using DalteRia;
using DalteRia.Toolkit.Window;

namespace sollazo.Delta.DeltaReportForms
{
    public partial class DeltaFldTxtControl : DeltaReportBaseControl
    {
        public DeltaFldTxtControl(ControlTextTranslator translator)
            : base(translator)
        {
            InitializeComponent();
        }

        protected override System.Windows.Forms.Control GetKeyField()
        {
            return this.dalteRiaFieldLANGUE;
        }

        /// <summary>
        /// Passes the field definition of the multiline QUHELP box, not of the link label.
        /// </summary>
        private void fldLinkLabelQUHELP_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            base.RaiseTextComparisonEvent(this.dalteRiaFieldQUHELP.FieldDef);
        }
    }
}
