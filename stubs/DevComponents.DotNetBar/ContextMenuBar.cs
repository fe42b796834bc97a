// Stand-in for DevComponents DotNetBar (no registry serves it): ContextMenuBar, a form's context
// menu; it is a WinForms ContextMenu, so it also serves where a ContextMenu is expected.
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class ContextMenuBar : ContextMenu
    {
        /// <summary>
        /// A shortcut key pressed in a control the menu belongs to: its item's Click finds that control
        /// as SourceControl (Mono asks the menu without the control, which would leave the last one shown on).
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            Control ctrl = Control.FromChildHandle(msg.HWnd);
            while (ctrl != null && ctrl.ContextMenu != this)
                ctrl = ctrl.Parent;
            return ctrl != null && ctrl != SourceControl ? ProcessCmdKey(ref msg, keyData, ctrl) : base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
