// Stand-in for DevComponents DotNetBar (no registry serves it): ComboBoxItem, a drop-down list on a
// bar, and ComboBoxEx, the WinForms combo box it shows.
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;

namespace DevComponents.DotNetBar
{
    public class ComboBoxItem : BaseItem
    {
        private readonly ComboBoxEx m_combo = new ComboBoxEx();
        private readonly ToolStripControlHost m_host;

        public ComboBoxItem()
        {
            m_combo.DropDownStyle = ComboBoxStyle.DropDownList;
            m_host = new ToolStripControlHost(m_combo);
        }

        public ComboBoxEx ComboBoxEx
        {
            get { return m_combo; }
        }

        public ComboBox.ObjectCollection Items
        {
            get { return m_combo.Items; }
        }

        public int SelectedIndex
        {
            get { return m_combo.SelectedIndex; }
            set { m_combo.SelectedIndex = value; }
        }

        internal override ToolStripItem View
        {
            get { return m_host; }
        }
    }
}

namespace DevComponents.DotNetBar.Controls
{
    public class ComboBoxEx : ComboBox
    {
    }
}
