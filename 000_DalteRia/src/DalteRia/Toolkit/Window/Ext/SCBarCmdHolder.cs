using System;
using DevComponents.DotNetBar;

namespace DalteRia.Toolkit.Window.Ext
{
    /// <summary>
    /// The command holder of the editors whose menus and tool bars are DotNetBar items: a bar
    /// item is a trigger too (its click runs the command and the command's state shows on it).
    /// </summary>
    public class SCBarCmdHolder : CmdHolder
    {
        protected override void AttachTrigger(object trigger, EventHandler click)
        {
            if (trigger is BaseItem)
                ((BaseItem)trigger).Click += click;
            else
                base.AttachTrigger(trigger, click);
        }

        protected override void DetachTrigger(object trigger, EventHandler click)
        {
            if (trigger is BaseItem)
                ((BaseItem)trigger).Click -= click;
            else
                base.DetachTrigger(trigger, click);
        }

        protected override void ShowTriggerState(object trigger, CmdStateE eState)
        {
            BaseItem item = trigger as BaseItem;
            if (item == null)
            {
                base.ShowTriggerState(trigger, eState);
                return;
            }
            item.Visible = eState != CmdStateE.CMD_HIDDEN;
            item.Enabled = eState == CmdStateE.CMD_ENABLED || eState == CmdStateE.CS_CLICKED;
        }
    }
}
