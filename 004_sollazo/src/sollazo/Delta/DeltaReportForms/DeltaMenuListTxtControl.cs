/*
 * Lays out menu-list text fields bound to DELTAMENULIST and DELTAMENULISTTXT, and offers the
 * LANGUE field to the base control as its key field.
 */
using System.Windows.Forms;
using DalteRia.Toolkit;
using DalteRia.Toolkit.Window;

namespace sollazo.Delta.DeltaReportForms
{
    public partial class DeltaMenuListTxtControl : DeltaReportBaseControl
    {
        public DeltaMenuListTxtControl(ControlTextTranslator translator)
            : base(translator)
        {
            // Creates the designer controls; until it runs, GetKeyField returns null.
            InitializeComponent();

        }

        protected override Control GetKeyField()
        {
            return dalteRiaFieldLANGUE;
        }


    }
}
