/*
 * Lays out one DELTASYS row in bound fields, gives the base class the APPSYSTNAME box as its key
 * field, and turns notes-link clicks into a SYSTNOTES text comparison.
 */
using sollazo.Properties;

namespace sollazo.Delta.DeltaReportForms
{
	public partial class DeltaSysControl : DeltaReportBaseControl
	{
		public DeltaSysControl(DalteRia.Toolkit.Window.ControlTextTranslator translator)
			: base(translator)        
		{
			InitializeComponent();
		}
        
        /// <summary>
        /// Returns the APPSYSTNAME box, not fldAPPSYSTNAMECASE, which sits at the same location.
        /// </summary>
        protected override System.Windows.Forms.Control GetKeyField()
		{
			return fldAPPSYSTNAME;
		}

		private void fldLinkLabelSYSTNOTES_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			RaiseTextComparisonEvent(dalteRiaFieldSYSTNOTES.FieldDef);
		}
	}
}
