using System.Windows.Forms;

using DalteRia;
using DalteRia.Toolkit.Window;

namespace sollazo.Delta.DeltaReportForms
{
    /// <summary>
    /// Das ist das Control zur Anzeige der Eigenschaften von DeltaProPrgGrpMb.
    /// </summary>
    public partial class DeltaProPrgGrpMbControl : DeltaReportBaseControl
    {
        #region Constructor

        /// <summary>
        /// Initialisiert eine neue Instanz der DeltaProPrgGrpMbControl-Klasse  
        /// </summary>
        /// <param name="translator">Das TextTranslator Objekt, welches die Bezeichnungen aus der Textdatei der Controls verschickt.</param>
        public DeltaProPrgGrpMbControl(ControlTextTranslator translator)
            : base(translator)
        {
            // The fields exist only after this call. If the base constructor calls GetKeyField,
            // that call sees null.
            InitializeComponent();
        }

        #endregion

        #region Eigenschaften Konfigurieren

        /// <summary>
        /// Gibt das Feld zurück, das in den Aufträgen die Value Eigenschaft definiert.
        /// </summary>
        /// <returns></returns>
        protected override Control GetKeyField()
        {
            return fldMBRID;
        }

        #endregion
    }

}
