using System.Windows.Forms;
using DalteRia.Toolkit.Window;

namespace sollazo.Delta.DeltaReportForms
{
    /// <summary>
    /// The details of a protection entry (DELTAPROENTRY) of one source.
    /// </summary>
    public class DeltaProEntryControl : DeltaReportBaseControl
    {
        private FldTextBox[] m_arrFields;

        public DeltaProEntryControl(ControlTextTranslator translator)
            : base(translator)
        {
            m_arrFields = AddFieldRows("grpDeltaProEntry", "DELTAPROENTRY", "ENTRYSYSTID", "ENTRYID", "APPSYSTNAME", "ENTRYTYPE", "ENTRYDESC");
        }

        /// <summary>
        /// The entry's id names it.
        /// </summary>
        protected override Control GetKeyField()
        {
            return m_arrFields[1];
        }
    }
}
