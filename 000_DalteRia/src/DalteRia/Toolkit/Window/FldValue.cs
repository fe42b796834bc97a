using System.ComponentModel;
using System.Windows.Forms;
using DalteRia.Toolkit.FldControlUtil;

namespace DalteRia.Toolkit.Window
{
    /// <summary>
    /// Shows a field's value (the choice list's text for a coded value) without letting it be
    /// edited. BindVisible makes it follow the field's visibility.
    /// </summary>
    public class FldValue : Label, IFldControl
    {
        private readonly FldBinding m_binding;

        public FldValue()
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

        [DefaultValue(false)]
        public bool BindVisible { get; set; }

        private void DisplayField()
        {
            FieldDef fd = m_binding.FieldDef;
            if (fd == null)
                return;
            Text = m_binding.GetValue(true);
            if (BindVisible)
                m_binding.ShowVisible();
        }
    }
}
