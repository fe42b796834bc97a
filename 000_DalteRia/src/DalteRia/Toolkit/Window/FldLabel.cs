/*
 * A label bound through FldBinding that shows a field's caption. The binding calls DisplayField,
 * which passes ShowCaption the required mode as a number and whether to follow visibility.
 * RowsetName and FieldName each change one half of FieldFullName by building a new FldFullName
 * from the changed part and the other half's current value.
 */
using System.ComponentModel;
using System.Windows.Forms;
using DalteRia.Toolkit.FldControlUtil;

namespace DalteRia.Toolkit.Window
{
    /// <summary>
    /// The caption of a field: the field's prompt, in the required style when the field needs a
    /// value (RequiredMode). BindVisible makes it follow the field's visibility.
    /// </summary>
    public partial class FldLabel : Label, IFldControl
    {
        // The framework's RequiredModeE enum.
        public enum RequiredModeE
        {
            /// <summary>
            /// ShowCaption receives these as ints, so they must keep these numbers. FldLinkLabel
            /// uses this enum too.
            /// </summary>
            AutomaticByAction = 0,
            ALWAYS_REQUIRED = 1,
            NotRequired = 2
        }

        private readonly FldBinding m_binding;

        public FldLabel()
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
            // This goes through the FieldFullName setter with a new FldFullName, so the binding is
            // handed the change. Reading FieldFullName.FieldName needs FieldFullName to be
            // non-null.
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

        [DefaultValue(RequiredModeE.AutomaticByAction)]
        public RequiredModeE RequiredMode { get; set; }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public FieldDef FieldDef
        {
            get { return m_binding.FieldDef; }
        }

        private void DisplayField()
        {
            // The cast turns AutomaticByAction into 0, ALWAYS_REQUIRED into 1 and NotRequired into
            // 2.
            m_binding.ShowCaption((int)RequiredMode, BindVisible);
        }
    }
}
