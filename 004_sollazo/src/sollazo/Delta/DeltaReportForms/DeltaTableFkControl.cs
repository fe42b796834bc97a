using System.Windows.Forms;
using DalteRia;
using DalteRia.Ext;
using DalteRia.Toolkit.Window;

namespace sollazo.Delta.DeltaReportForms
{
    /// <summary>
    /// DeltaTableFkControl component
    /// </summary>
    public partial class DeltaTableFkControl : DeltaReportBaseControl
    {


        /// <summary>
        /// Конструктор компонента
        /// </summary>
        public DeltaTableFkControl(ControlTextTranslator translator)
            : base(translator)
        {
            // Builds the child controls, each bound by rowset and field name; the base constructor
            // has already run, so the translator is held before the fields exist.
            InitializeComponent();
        }

        /// <summary>
        /// Поле ввода кода записи FK
        /// </summary>
        protected override Control GetKeyField()
        {
            // FKNAME is the record's key field; fldFKNAMECASE sits at the same location, so moving
            // either one exposes or hides the other.
            return this.fldFKNAME;
        }
    }
}
