/*
 * Shows one DELTAACTION record in a WinForms panel: the constructor hands the translator to the
 * base class and builds the designer layout, and GetKeyField names the key control.
 */
#region Namespace Imports

using DalteRia.Toolkit;
using DalteRia.Toolkit.Window;
using DalteRia;
using DalteRia.Framework.Window;

#endregion

namespace sollazo.Delta.DeltaReportForms
{
	public partial class DeltaActionControl : DeltaReportBaseControl
	{

	
	#region Construction

	public DeltaActionControl(ControlTextTranslator translator) : base(translator)
        {
            InitializeComponent();

        }

		#endregion // Construction

	
	#region DeltaReportBaseControl Concrete Overrides

        protected override System.Windows.Forms.Control GetKeyField()
        {
            // Returns the read-only action-name box, not the ID box.
            return fldACTIONNAME;
        }

		#endregion // DeltaReportBaseControl Concrete Overrides

	
	
	}
}
