using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DalteRia.Toolkit.Window
{
    /// <summary>
    /// The commands of a window by name, each with its handler, its state and the menu items,
    /// tool strip items, buttons or controls that trigger it (clicking one runs the handler
    /// while the command is enabled). The state shows on every trigger: hidden, visible but
    /// disabled, enabled, or enabled and checked (clicked). A forced state (SetAllCmdState with
    /// bForce) stands over the states set until it is cleared.
    /// </summary>
    public partial class CmdHolder
    {
        public delegate void OnCommand();

        private sealed class Cmd
        {
            public string Name;
            public OnCommand Handler;
            public CmdStateE State = CmdStateE.CMD_ENABLED;
            public CmdStateE? Forced;
            public readonly List<object> Triggers = new List<object>();
            public EventHandler Click;

            public CmdStateE Effective
            {
                get { return Forced ?? State; }
            }
        }

        private readonly List<Cmd> m_cmds = new List<Cmd>();

        public CmdHolder()
        {
        }

        // The framework's CmdStateE enum.
        public enum CmdStateE
        {
            CMD_HIDDEN = 0,
            CMD_DISABLED = 1,
            CMD_ENABLED = 2,
            CS_CLICKED = 3,
            CMD_VISIBLE = 4
        }

        private Cmd Find(string strName)
        {
            return m_cmds.Find(c => string.Equals(c.Name, strName, StringComparison.OrdinalIgnoreCase));
        }

        private Cmd FindOrAdd(string strName)
        {
            Cmd cmd = Find(strName);
            if (cmd == null)
            {
                cmd = new Cmd { Name = strName };
                cmd.Click = (s, e) => Execute(cmd);
                m_cmds.Add(cmd);
            }
            return cmd;
        }

        /// <summary>Adds a command (or gives its handler and state to one whose triggers came first).</summary>
        public void AddCmd(string strName, OnCommand cmdHandler, CmdStateE eState)
        {
            Cmd cmd = FindOrAdd(strName);
            cmd.Handler = cmdHandler;
            cmd.State = eState;
            ShowState(cmd);
        }

        /// <summary>Adds an enabled command.</summary>
        public void AddCmd(string strName, OnCommand cmdHandler)
        {
            AddCmd(strName, cmdHandler, CmdStateE.CMD_ENABLED);
        }

        /// <summary>Removes the command; its triggers no longer run it.</summary>
        public void RemoveCmd(string strName)
        {
            Cmd cmd = Find(strName);
            if (cmd != null)
            {
                foreach (object trigger in cmd.Triggers)
                    DetachTrigger(trigger, cmd.Click);
                m_cmds.Remove(cmd);
            }
        }

        /// <summary>Makes each object a trigger of the command and shows the command's state on it.</summary>
        public void AddTrigger(object owner, string strCmdName, params object[] arrTriggers)
        {
            Cmd cmd = FindOrAdd(strCmdName);
            foreach (object trigger in arrTriggers)
            {
                if (trigger == null || cmd.Triggers.Contains(trigger))
                    continue;
                cmd.Triggers.Add(trigger);
                AttachTrigger(trigger, cmd.Click);
                ShowTriggerState(trigger, cmd.Effective);
            }
        }

        public void SetCmdState(string strName, CmdStateE eState)
        {
            Cmd cmd = Find(strName);
            if (cmd != null)
            {
                cmd.State = eState;
                ShowState(cmd);
            }
        }

        /// <summary>Sets every command's state; with bForce the state stands until ClearAllCmdForcedState.</summary>
        public void SetAllCmdState(CmdStateE eState, bool bForce)
        {
            foreach (Cmd cmd in m_cmds)
            {
                if (bForce)
                    cmd.Forced = eState;
                else
                    cmd.State = eState;
                ShowState(cmd);
            }
        }

        public void ClearAllCmdForcedState()
        {
            foreach (Cmd cmd in m_cmds)
            {
                cmd.Forced = null;
                ShowState(cmd);
            }
        }

        /// <summary>The states of all commands, in the order they were added.</summary>
        public CmdStateE[] GetStateSnapshot()
        {
            return m_cmds.ConvertAll(c => c.State).ToArray();
        }

        public void RestoreStateSnapshot(CmdStateE[] arrStates)
        {
            for (int i = 0; arrStates != null && i < arrStates.Length && i < m_cmds.Count; i++)
            {
                m_cmds[i].State = arrStates[i];
                ShowState(m_cmds[i]);
            }
        }

        /// <summary>Runs the command named, or the one the object triggers, when it is enabled.</summary>
        public void ExecuteCmd(object objCmd)
        {
            Cmd cmd = objCmd as string != null ? Find((string)objCmd) : m_cmds.Find(c => c.Triggers.Contains(objCmd));
            if (cmd != null)
                Execute(cmd);
        }

        private void Execute(Cmd cmd)
        {
            if (cmd.Handler != null && (cmd.Effective == CmdStateE.CMD_ENABLED || cmd.Effective == CmdStateE.CS_CLICKED))
                cmd.Handler();
        }

        private void ShowState(Cmd cmd)
        {
            foreach (object trigger in cmd.Triggers)
                ShowTriggerState(trigger, cmd.Effective);
        }

        /// <summary>Runs the command when the trigger (menu item, tool strip item or control) is clicked.</summary>
        protected virtual void AttachTrigger(object trigger, EventHandler click)
        {
            if (trigger is ToolStripItem)
                ((ToolStripItem)trigger).Click += click;
            else if (trigger is MenuItem)
                ((MenuItem)trigger).Click += click;
            else if (trigger is Control)
                ((Control)trigger).Click += click;
        }

        protected virtual void DetachTrigger(object trigger, EventHandler click)
        {
            if (trigger is ToolStripItem)
                ((ToolStripItem)trigger).Click -= click;
            else if (trigger is MenuItem)
                ((MenuItem)trigger).Click -= click;
            else if (trigger is Control)
                ((Control)trigger).Click -= click;
        }

        /// <summary>
        /// Shows a state on a trigger: visible unless hidden, enabled when enabled or clicked (the
        /// state the program editor gives its commands it enables: no check mark).
        /// </summary>
        protected virtual void ShowTriggerState(object trigger, CmdStateE eState)
        {
            bool bVisible = eState != CmdStateE.CMD_HIDDEN;
            bool bEnabled = eState == CmdStateE.CMD_ENABLED || eState == CmdStateE.CS_CLICKED;
            if (trigger is ToolStripItem)
            {
                ToolStripItem item = (ToolStripItem)trigger;
                item.Visible = bVisible;
                item.Enabled = bEnabled;
            }
            else if (trigger is MenuItem)
            {
                MenuItem item = (MenuItem)trigger;
                item.Visible = bVisible;
                item.Enabled = bEnabled;
            }
            else if (trigger is ToolBarButton)
            {
                ToolBarButton button = (ToolBarButton)trigger;
                button.Visible = bVisible;
                button.Enabled = bEnabled;
            }
            else if (trigger is Control)
            {
                ((Control)trigger).Visible = bVisible;
                ((Control)trigger).Enabled = bEnabled;
            }
        }
    }
}
