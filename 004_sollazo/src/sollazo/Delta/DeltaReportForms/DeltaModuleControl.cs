/*
 * Lays out one module record's bound fields, with its system name and section path, inside a group
 * box; clicking the description link hands that field to the base control's text comparison.
 */
using System.Windows.Forms;
using DalteRia;
using DalteRia.Toolkit.Window;
using DalteRia.Toolkit;

namespace sollazo.Delta.DeltaReportForms
{
  /// <summary>
  /// Summary description for DeltaModuleControl.
  /// </summary>
  public partial class DeltaModuleControl : DeltaReportBaseControl
  {

    #region Constructors

    public DeltaModuleControl(ControlTextTranslator translator)
      : base(translator)
    {
      InitializeComponent();
    }

    #endregion

    #region | Overrides  |

    /// <summary>
    /// The read-only full-name text box serves as this panel's key field for the base class.
    /// </summary>
    protected override Control GetKeyField()
    {
      return fldMODFULLNAME;
    }

    #endregion

    private void fldLinkLabelMODDESC_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      // Passes the description field's definition rather than the link label, so the comparison
      // uses the bound MODDESC field.
      RaiseTextComparisonEvent(dalteRiaFieldMODDESC.FieldDef);
    }

  }
}
