using System.Windows.Forms;
using DalteRia.Toolkit.Window;

namespace sollazo.Delta.DeltaReportForms
{
    /// <summary>
    /// One piece of a blob's data (DELTABLOBDATA) of one source, by its sequence number.
    /// </summary>
    public class DeltaBlobDataControl : DeltaReportBaseControl
    {
        private FldTextBox[] m_arrFields;

        public DeltaBlobDataControl(ControlTextTranslator translator)
            : base(translator)
        {
            m_arrFields = AddFieldRows("grpDeltaBlobData", "DELTABLOBDATA", "BLOBNAME", "LANGUE", "BLOBSEQNO", "BLOBDATA");
        }

        protected override Control GetKeyField()
        {
            return m_arrFields[0];
        }
    }
}
