/*
 * Shows one DELTAGRPFLD row in bound, mostly read-only controls and names the QUNAME box as its
 * key field.
 */
using System.Windows.Forms;
using DalteRia;
using DalteRia.Toolkit;
using DalteRia.Toolkit.Window;


namespace sollazo.Delta.DeltaReportForms {
	public partial class DeltaRowsetFldControl : DeltaReportBaseControl {
		
		// ----------------------------------------------------------------------------------------
		public
		DeltaRowsetFldControl(DalteRia.Toolkit.Window.ControlTextTranslator translator)
			: base( translator) {

			InitializeComponent();
		}


		// ----------------------------------------------------------------------------------------
		protected override Control
		GetKeyField() {
			// The base class gets the QUNAME text box, not a value, as this panel's key.
			return fldQUNAME;
		}
	}
}
