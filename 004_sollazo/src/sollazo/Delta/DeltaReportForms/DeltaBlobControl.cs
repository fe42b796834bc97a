using System.Windows.Forms;
using DalteRia.Toolkit.Window;

namespace sollazo.Delta.DeltaReportForms
{
    /// <summary>
    /// The description of a blob (DELTABLOB) of one source; a last box tells the connection the
    /// blob was read from (each side its own source's).
    /// </summary>
    public class DeltaBlobControl : DeltaReportBaseControl
    {
        private FldTextBox[] m_arrFields;

        public DeltaBlobControl(ControlTextTranslator translator, DalteRia.Connection cnx)
            : base(translator)
        {
            m_arrFields = AddFieldRows("grpDeltaBlob", "DELTABLOB", "APPSYSTNAME", "SECTFULLPATH", "MODNAME", "BLOBNAMECASE", "LANGUE", "BLOBTYPE", "BLOBSDESC", "BLOBDESC");
            this.Controls[0].Controls.Add(new TextBox { Name = "txtConnection", ReadOnly = true, Location = new System.Drawing.Point(143, 22 + 26 * m_arrFields.Length),
                Size = new System.Drawing.Size(245, 20), Text = cnx == null ? string.Empty : cnx.Name });
        }

        /// <summary>
        /// The blob's name as it was written.
        /// </summary>
        protected override Control GetKeyField()
        {
            return m_arrFields[3];
        }
    }
}
