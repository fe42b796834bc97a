/*
 * Keeps a mark on a control's text that tells whether a field holds a value. The binding is made
 * only once BindedControl is set. FieldFullName is therefore kept in m_fieldFullName until then
 * and handed on whenever either property is set. Display is the binding's callback and rewrites
 * the text each time.
 */
using System.ComponentModel;
using System.Windows.Forms;
using DalteRia.Toolkit.FldControlUtil;

namespace DalteRia.Toolkit.Window
{
    /// <summary>
    /// Marks a control (such as the tab page of a notes field) while a field holds a value: its
    /// text ends with " *".
    /// </summary>
    public class IndicatorFieldFilled : Component
    {
        private const string MARK = " *";
        private Control m_bindedControl;
        private FldBinding m_binding;
        private FldFullName m_fieldFullName = new FldFullName();

        public IndicatorFieldFilled()
        {
        }

        public IndicatorFieldFilled(IContainer container)
        {
            container.Add(this);
        }

        public FldFullName FieldFullName
        {
            get { return m_fieldFullName; }
            set
            {
                m_fieldFullName = value;
                if (m_binding != null)
                    m_binding.FieldFullName = value;
            }
        }

        /// <summary>The control marked.</summary>
        public Control BindedControl
        {
            get { return m_bindedControl; }
            set
            {
                m_bindedControl = value;
                if (value != null)
                {
                    m_binding = new FldBinding(value, Display);
                    m_binding.FieldFullName = m_fieldFullName;
                }
            }
        }

        private void Display()
        {
            if (m_bindedControl == null || m_binding.FieldDef == null)
                return;
            string strText = m_bindedControl.Text;
            // The old mark is taken off first so that repeated displays do not stack it: "Notes *"
            // becomes "Notes", then "Notes *" again when the value is not empty, or stays "Notes"
            // when it is.
            if (strText.EndsWith(MARK))
                strText = strText.Substring(0, strText.Length - MARK.Length);
            m_bindedControl.Text = strText + (m_binding.GetValue(false).Length > 0 ? MARK : string.Empty);
        }
    }
}
