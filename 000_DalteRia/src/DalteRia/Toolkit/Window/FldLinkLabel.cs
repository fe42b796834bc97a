/*
 * A clickable label bound through FldBinding that shows a field's caption just as FldLabel does.
 * DisplayField passes the shared FldLabel.RequiredModeE as a number, together with BindVisible, to
 * ShowCaption. RowsetName and FieldName each rebuild FieldFullName from the changed half and the
 * other half's current value.
 */
using System.ComponentModel;
using System.Windows.Forms;
using DalteRia.Toolkit.FldControlUtil;

namespace DalteRia.Toolkit.Window
{
    /// <summary>
    /// A field caption the user can click (to open what the field names): the field's prompt, in
    /// the required style when the field needs a value. BindVisible makes it follow the field's
    /// visibility.
    /// </summary>
    public class FldLinkLabel : LinkLabel, IFldControl
    {
        private readonly FldBinding m_binding;

        public FldLinkLabel()
        {
            m_binding = new FldBinding(this, DisplayField);
        }

        public FldFullName FieldFullName
        {
            get { return m_binding.FieldFullName; }
            set { m_binding.FieldFullName = value; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Application Application
        {
            get { return m_binding.Application; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string RowsetName
        {
            get { return FieldFullName.RowsetName; }
            // Setting RowsetName keeps the FieldName already there. Like the FieldName setter, it
            // reads FieldFullName, which must not be null.
            set { FieldFullName = new FldFullName(value, FieldFullName.FieldName); }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string FieldName
        {
            get { return FieldFullName.FieldName; }
            set { FieldFullName = new FldFullName(FieldFullName.RowsetName, value); }
        }

        [DefaultValue(false)]
        public bool BindVisible { get; set; }

        /// <summary>
        /// It shares FldLabel's enum so both captions give ShowCaption the same numbers. The
        /// default AutomaticByAction is 0.
        /// </summary>
        [DefaultValue(FldLabel.RequiredModeE.AutomaticByAction)]
        public FldLabel.RequiredModeE RequiredMode { get; set; }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public FieldDef FieldDef
        {
            get { return m_binding.FieldDef; }
        }

        private void DisplayField()
        {
            // This class handles no link click itself; only the caption display is bound.
            m_binding.ShowCaption((int)RequiredMode, BindVisible);
        }
    }
}
