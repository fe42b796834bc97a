// Stand-in for DevComponents DotNetBar (no registry serves it): DockContainerItem, the item of a
// dock bar that shows a control (set by the form in DotNetBarManager.ContainerLoadControl).
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class DockContainerItem : BaseItem
    {
        private Control m_control;

        public Control Control
        {
            get { return m_control; }
            set { m_control = value; RefreshParent(); }
        }
    }
}
