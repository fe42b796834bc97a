using System.ComponentModel;
using System.Windows.Forms;
using DalteRia.Toolkit.Window;

namespace sollazo.Delta.DeltaReportForms
{
    /// <summary>
    /// Shows a single function entry of a report.
    /// </summary>
    public partial class DeltaProFunctionControl : DeltaReportBaseControl
    {
        #region Construction/Destruction

        public DeltaProFunctionControl(ControlTextTranslator translator) : base(translator)
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();
        }

        #endregion

        /// <summary>
        /// The function id field serves as this panel's key field.
        /// </summary>
        protected override Control GetKeyField()
        {
            return fldFUNCID;
        }

        /// <summary>
        /// Wired to the notes link; the handler name says ACTIONNOTES but it raises the comparison
        /// for the FUNCNOTES field.
        /// </summary>
        private void fldLinkLabelACTIONNOTES_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            RaiseTextComparisonEvent(fldFUNCNOTES.FieldDef);
        }
    }
}
