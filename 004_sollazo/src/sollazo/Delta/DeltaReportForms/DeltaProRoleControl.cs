using System.Windows.Forms;

using DalteRia;
using DalteRia.Toolkit.Window;
using DalteRia.Toolkit;

using sollazo.Delta;


namespace sollazo.Delta.DeltaReportForms
{
    /// <summary>
    /// Das ist das Control zur Anzeige und der Eigenschaften von Rollen.
    /// </summary>
    public partial class DeltaProRoleControl : DeltaReportBaseControl
    {
        #region Constructor

        /// <summary>
        /// Initialisiert eine neue Instanz der DeltaProRoleControl-Klasse  
        /// </summary>
        /// <param name="translator">Das TextTranslator Objekt, welches die Bezeichnungen aus der Textdatei der Controls verschickt.</param>
        public DeltaProRoleControl(ControlTextTranslator translator)
            : base(translator)
        {
            // The base constructor runs before this, so every field is still null until this call.
            // GetKeyField returns null if it is called earlier.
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
            // The key field is the read-only role ID. The notes field uses RowsetName and
            // FieldName instead of a FieldFullName, so it cannot serve as the key field in the
            // same way.
            return fldROLEID;
        }

        #endregion

        #region Fld-Controls

        /// <summary>
        /// LinkLabel, welches via Click-Event den Vergleich mit einem anderen System aufruft.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fldLinkLabelROLENOTES_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Sendet an das Eltern-Objekt ein Event, zum starten des Textvergleichs.
            this.RaiseTextComparisonEvent(fldROLENOTES.FieldDef);
        }

        #endregion
    }
}
