// Stand-in for DevComponents DotNetBar (no registry serves it): ContextMenuBar, a form's context
// menu; it is a WinForms ContextMenu, so it also serves where a ContextMenu is expected.
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class ContextMenuBar : ContextMenu
    {
    }
}
