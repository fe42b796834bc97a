/*
 * Displays fields bound to DELTAFLD and related rowsets in a fixed designer layout, names the
 * QUNAME box as its key field, and turns a click on the notes link into a text comparison request.
 */
using System.Windows.Forms;

namespace sollazo.Delta.DeltaReportForms
{
    public partial class DeltaFldControl : DeltaReportBaseControl
    {
        public DeltaFldControl(DalteRia.Toolkit.Window.ControlTextTranslator translator)
            : base(translator)
        {
            // Each control field, fldQUNAME included, stays null until this call creates it.
            InitializeComponent();
        }

        protected override Control GetKeyField()
        {
            return fldQUNAME;
        }

        #region Control events

        private void fldLinkLabelQUNOTES_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The request carries the QUNOTES field definition from the multiline field, not the
            // link label that was clicked.
            RaiseTextComparisonEvent(dalteRiaFieldQUNOTES.FieldDef);
        }

        #endregion
    }
}
