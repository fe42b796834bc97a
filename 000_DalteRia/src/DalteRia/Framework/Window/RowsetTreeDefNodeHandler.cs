using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DalteRia.Toolkit.FldControlUtil;
using DalteRia.Toolkit.Window;

namespace DalteRia.Framework.Window
{
    /// <summary>
    /// Drives the rowset of one node of a rowset tree in a window: its toolbar commands (insert,
    /// duplicate, delete, navigation...), what they are allowed to do (AllowInsert, AllowUpdate,
    /// AllowDelete: an update that is not allowed protects the node's fields), and the handlers of
    /// the child nodes, whose rowsets follow the current line of this one. Each command raises
    /// BeforeExecuteCmd (which may cancel it) and AfterExecuteCmd; a line change raises
    /// LineSelected. The window shows the fields again after each of them.
    /// </summary>
    public class RowsetTreeDefNodeHandler : IDisposable
    {
        #region Event types
        public class ExecuteCmdEventArgs : CancelEventArgs
        {
            public ExecuteCmdEventArgs(sdToolbarCmd eCmd)
            {
                Cmd = eCmd;
            }

            public sdToolbarCmd Cmd { get; private set; }
        }

        public delegate void ExecuteCmdEventHandler(object sender, ExecuteCmdEventArgs e);

        public class LineSelectedEventArgs : EventArgs
        {
            public LineSelectedEventArgs(Rowset rs)
            {
                Rowset = rs;
            }

            public Rowset Rowset { get; private set; }
        }

        public delegate void LineSelectedEventHandler(object sender, LineSelectedEventArgs e);

        public class ErrorOccurredEventArgs : EventArgs
        {
            public ErrorOccurredEventArgs(Error error)
            {
                Error = error;
            }

            public Error Error { get; private set; }
        }

        public delegate void ErrorOccurredEventHandler(object sender, ErrorOccurredEventArgs e);

        /// <summary>A field chosen in the node's grid.</summary>
        public class FieldSelectedEventArgs : EventArgs
        {
            public FieldSelectedEventArgs(FieldDef fieldDef)
            {
                fldDef = fieldDef;
            }

            public FieldDef fldDef;
        }
        #endregion

        private readonly RowsetTreeDefNodeHandler m_father;
        private readonly List<RowsetTreeDefNodeHandler> m_children = new List<RowsetTreeDefNodeHandler>();
        private readonly Dictionary<string, bool> m_originalProtection = new Dictionary<string, bool>(StringComparer.OrdinalIgnoreCase);
        protected RowsetTreeDefNode m_node;
        protected bool m_bSeeDelLine;
        private Rowset m_rowset;
        private sdAllow m_eAllowInsert = sdAllow.ALLOW_DEFAULT;
        private sdAllow m_eAllowUpdate = sdAllow.ALLOW_DEFAULT;
        private sdAllow m_eAllowDelete = sdAllow.ALLOW_DEFAULT;
        private bool m_bProtected;
        private DataGrid m_dataGrid;
        private GridDataTable m_gridTable;
        private CmdHolder m_cmdHolder;

        /// <summary>The node's commands in its command holder, by name.</summary>
        private static readonly KeyValuePair<string, sdToolbarCmd>[] s_commands =
        {
            new KeyValuePair<string, sdToolbarCmd>("ItemNew", sdToolbarCmd.CMD_INSERT),
            new KeyValuePair<string, sdToolbarCmd>("ItemDup", sdToolbarCmd.sdDUPLICATE_LINE),
            new KeyValuePair<string, sdToolbarCmd>("ItemDel", sdToolbarCmd.sdDELETE_LINE),
            new KeyValuePair<string, sdToolbarCmd>("ItemFirst", sdToolbarCmd.First),
            new KeyValuePair<string, sdToolbarCmd>("ItemPrevious", sdToolbarCmd.Previous),
            new KeyValuePair<string, sdToolbarCmd>("ItemNext", sdToolbarCmd.Next),
            new KeyValuePair<string, sdToolbarCmd>("ItemLast", sdToolbarCmd.Last),
        };

        public event ExecuteCmdEventHandler BeforeExecuteCmd;
        public event ExecuteCmdEventHandler AfterExecuteCmd;
        public event LineSelectedEventHandler LineSelected;
        /// <summary>Raised when the commands' state must be shown again (toolbars listen to it).</summary>
        public event EventHandler AdjustState;
        /// <summary>Raised when the protection of the node's fields changed, or another field got the focus.</summary>
        public event EventHandler AdjustFieldState;

        public RowsetTreeDefNodeHandler(RowsetTreeDefNodeHandler fatherHandler, RowsetTreeDefNode node, bool bSeeDelLine)
        {
            m_father = fatherHandler;
            m_node = node;
            m_bSeeDelLine = bSeeDelLine;
            m_cmdHolder = new CmdHolder();
            if (m_father != null)
            {
                m_father.m_children.Add(this);
                FollowFather();
            }
            FldBinding.FocusedFieldChanged += OnFocusedFieldChanged;
        }

        public virtual void Dispose()
        {
            FldBinding.FocusedFieldChanged -= OnFocusedFieldChanged;
            if (m_father != null)
                m_father.m_children.Remove(this);
            if (m_gridTable != null)
                m_gridTable.Dispose();
        }

        #region Properties
        public RowsetTreeDefNodeHandler FatherRowsetTreeDefNodeHandler
        {
            get { return m_father; }
        }

        /// <summary>The handler of the tree's root node (this one when it has no father).</summary>
        public RowsetTreeDefNodeHandler Root
        {
            get { return m_father == null ? this : m_father.Root; }
        }

        public RowsetTreeDefNode RowsetTreeDefNode
        {
            get { return m_node; }
        }

        /// <summary>The node's rowset under the current lines of the fathers; once set, the window shows its commands' state and fields again.</summary>
        public virtual Rowset Rowset
        {
            get { return m_rowset; }
            set
            {
                m_rowset = value;
                if (m_rowset != null)
                    m_rowset.Select(false);
                ApplyProtection();
                foreach (RowsetTreeDefNodeHandler child in m_children.ToArray())
                    child.FollowFather();
                if (m_gridTable != null)
                    m_gridTable.Rowset = m_rowset;
                RaiseAdjustState();
                OnDisplay();
            }
        }

        public int LineCount
        {
            get { return m_rowset == null ? 0 : m_rowset.LineCount; }
        }

        /// <summary>The lines shown: all of them when deleted lines are seen, else the lines not deleted.</summary>
        public int DisplayedLineCount
        {
            get { return m_rowset == null ? 0 : m_bSeeDelLine ? m_rowset.LineCount : m_rowset.UndelLineCount; }
        }

        /// <summary>The current line's place among the lines shown.</summary>
        private int DisplayedCurrentLine
        {
            get { return m_bSeeDelLine ? m_rowset.CurrentLine : m_rowset.CurrentUndelLine; }
        }

        /// <summary>The line shown at a place (see DisplayedLineCount).</summary>
        private int LineFromDisplayedLine(int iDisplayedLine)
        {
            return m_bSeeDelLine ? iDisplayedLine : m_rowset.LineFromUndelLine(iDisplayedLine);
        }

        public int CurrentLine
        {
            get { return m_rowset == null ? -1 : m_rowset.CurrentLine; }
        }

        /// <summary>
        /// The node's commands (ItemNew, ItemDup, ItemDel, ItemFirst, ItemPrevious, ItemNext,
        /// ItemLast), enabled while they can run; menu items or buttons added as their triggers
        /// run them.
        /// </summary>
        public CmdHolder CommandHolder
        {
            get
            {
                if (m_cmdHolder != null && !m_bCommandsAdded)
                {
                    m_bCommandsAdded = true;
                    AddCommands(m_cmdHolder);
                }
                return m_cmdHolder;
            }
            set
            {
                m_cmdHolder = value;
                m_bCommandsAdded = false;
            }
        }

        private bool m_bCommandsAdded;

        protected virtual void AddCommands(CmdHolder cmdHolder)
        {
            foreach (KeyValuePair<string, sdToolbarCmd> cmd in s_commands)
            {
                sdToolbarCmd eCmd = cmd.Value;
                cmdHolder.AddCmd(cmd.Key, () => HandleCommand(eCmd), GetItemState(eCmd) ? CmdHolder.CmdStateE.CMD_ENABLED : CmdHolder.CmdStateE.CMD_DISABLED);
            }
        }

        public sdAllow AllowInsert
        {
            get { return m_eAllowInsert; }
            set { m_eAllowInsert = value; RaiseAdjustState(); }
        }

        public sdAllow AllowUpdate
        {
            get { return m_eAllowUpdate; }
            set
            {
                m_eAllowUpdate = value;
                ApplyProtection();
                foreach (RowsetTreeDefNodeHandler child in m_children)
                    child.ApplyProtection();
                RaiseAdjustState();
            }
        }

        public sdAllow AllowDelete
        {
            get { return m_eAllowDelete; }
            set { m_eAllowDelete = value; RaiseAdjustState(); }
        }

        public bool EffectiveAllowInsert
        {
            get { return Effective(m_eAllowInsert, h => h.EffectiveAllowInsert); }
        }

        public bool EffectiveAllowUpdate
        {
            get { return Effective(m_eAllowUpdate, h => h.EffectiveAllowUpdate); }
        }

        public bool EffectiveAllowDelete
        {
            get { return Effective(m_eAllowDelete, h => h.EffectiveAllowDelete); }
        }

        private bool Effective(sdAllow eAllow, Func<RowsetTreeDefNodeHandler, bool> father)
        {
            if (eAllow == sdAllow.ALLOW_DEFAULT)
                return m_father == null || father(m_father);
            return eAllow == sdAllow.ALLOW_TRUE;
        }

        /// <summary>A grid showing the node's lines; a line chosen in it becomes the current line.</summary>
        public DataGrid DataGrid
        {
            get { return m_dataGrid; }
            set
            {
                m_dataGrid = value;
                SCGridDataTable.Rowset = m_rowset;
                if (m_dataGrid != null)
                {
                    m_dataGrid.DataSource = m_gridTable;
                    if (m_dataGrid.TableStyles.Count == 0)
                    {
                        // a column style per field shown, named after it
                        DataGridTableStyle style = new DataGridTableStyle { MappingName = m_gridTable.TableName };
                        foreach (System.Data.DataColumn col in m_gridTable.Columns)
                            style.GridColumnStyles.Add(new DataGridTextBoxColumn { MappingName = col.ColumnName, HeaderText = col.Caption });
                        m_dataGrid.TableStyles.Add(style);
                    }
                    m_dataGrid.CurrentCellChanged += OnGridCurrentCellChanged;
                }
            }
        }

        /// <summary>The table of the node's lines that its grid shows.</summary>
        public GridDataTable SCGridDataTable
        {
            get
            {
                if (m_gridTable == null)
                {
                    m_gridTable = new GridDataTable(this);
                    m_gridTable.Rowset = m_rowset;
                }
                return m_gridTable;
            }
        }
        #endregion

        #region Fathers and children
        /// <summary>Takes the rowset of this node under the father's current line.</summary>
        private void FollowFather()
        {
            Rowset rsFather = m_father.Rowset;
            Rowset = rsFather == null || rsFather.RowsetTree == null ? null : rsFather.RowsetTree.GetCurrentRowset(m_node);
        }

        /// <summary>The handler of a node, this one or one of its descendants; null when none.</summary>
        public RowsetTreeDefNodeHandler FindRowsetTreeDefNodeHandler(RowsetTreeDefNode node)
        {
            if (m_node == node)
                return this;
            foreach (RowsetTreeDefNodeHandler child in m_children)
            {
                RowsetTreeDefNodeHandler found = child.FindRowsetTreeDefNodeHandler(node);
                if (found != null)
                    return found;
            }
            return null;
        }

        /// <summary>The handler of this node or a descendant whose rowset definition has the name; null when none.</summary>
        public RowsetTreeDefNodeHandler FindRowsetTreeDefNodeHandler(string strRowsetName)
        {
            if (m_node != null && string.Equals(m_node.RowsetDef.Name, strRowsetName, StringComparison.OrdinalIgnoreCase))
                return this;
            foreach (RowsetTreeDefNodeHandler child in m_children)
            {
                RowsetTreeDefNodeHandler found = child.FindRowsetTreeDefNodeHandler(strRowsetName);
                if (found != null)
                    return found;
            }
            return null;
        }

        /// <summary>Makes the rowsets of this node and its descendants follow the current lines again.</summary>
        public virtual void Refresh()
        {
            if (m_father != null)
                FollowFather();
            else
                Rowset = m_rowset;
            OnDisplay();
        }
        #endregion

        #region Field protection
        /// <summary>
        /// Records the field's present protection as its own; while updates are not allowed the
        /// field stays protected, and it gets the recorded protection back when they are.
        /// </summary>
        public void SetOriginalFieldProtection(string strFieldName)
        {
            FieldDef fd = m_node == null ? null : m_node.RowsetDef.FieldDefs[strFieldName];
            if (fd == null)
                return;
            m_originalProtection[fd.Name] = fd.IsSelectable;
            if (m_bProtected)
                fd.IsSelectable = false;
            RaiseAdjustFieldState();
        }

        /// <summary>The field's own protection (true: it may be edited), whatever the node allows now.</summary>
        public object GetOriginalFieldProtection(string strFieldName)
        {
            bool bSelectable;
            if (m_originalProtection.TryGetValue(strFieldName, out bSelectable))
                return bSelectable;
            FieldDef fd = m_node == null ? null : m_node.RowsetDef.FieldDefs[strFieldName];
            return fd != null && fd.IsSelectable;
        }

        /// <summary>Protects the node's fields while updates are not allowed; gives them their own protection back otherwise.</summary>
        private void ApplyProtection()
        {
            if (m_node == null)
                return;
            bool bProtect = !EffectiveAllowUpdate;
            if (bProtect == m_bProtected)
                return;
            foreach (FieldDef fd in m_node.RowsetDef.FieldDefs)
            {
                if (bProtect)
                {
                    if (!m_originalProtection.ContainsKey(fd.Name))
                        m_originalProtection[fd.Name] = fd.IsSelectable;
                    fd.IsSelectable = false;
                }
                else if (m_originalProtection.ContainsKey(fd.Name))
                {
                    fd.IsSelectable = m_originalProtection[fd.Name];
                }
            }
            m_bProtected = bProtect;
            RaiseAdjustFieldState();
        }

        private void OnFocusedFieldChanged(object sender, EventArgs e)
        {
            if (AdjustFieldState != null)
                AdjustFieldState(this, EventArgs.Empty);
        }

        private void RaiseAdjustFieldState()
        {
            if (AdjustFieldState != null)
                AdjustFieldState(this, EventArgs.Empty);
            OnDisplay();
        }
        #endregion

        #region Commands
        /// <summary>Whether an action is allowed on the node (change: the fields may be edited).</summary>
        public virtual bool GetActionState(sdAction eAction)
        {
            switch (eAction)
            {
                case sdAction.IsAllowChange:
                    return EffectiveAllowUpdate;
                default:
                    return true;
            }
        }

        /// <summary>The state of the current line (Normal when there is none).</summary>
        public LineState GetItemState()
        {
            return m_rowset == null || m_rowset.CurrentLine < 0 ? LineState.LineStateNormal : m_rowset.LineState;
        }

        /// <summary>Whether a toolbar command can run now.</summary>
        public virtual bool GetItemState(sdToolbarCmd eCmd)
        {
            bool bLine = m_rowset != null && m_rowset.CurrentLine >= 0 && m_rowset.CurrentLine < m_rowset.LineCount;
            switch (eCmd)
            {
                case sdToolbarCmd.CMD_INSERT:
                    return m_rowset != null && EffectiveAllowInsert;
                case sdToolbarCmd.sdDUPLICATE_LINE:
                    return bLine && EffectiveAllowInsert;
                case sdToolbarCmd.sdDELETE_LINE:
                    return bLine && EffectiveAllowDelete && m_rowset.LineState != LineState.LineStateDeleted;
                case sdToolbarCmd.TBC_ELN_UNDELETED:
                    return bLine && EffectiveAllowDelete && m_rowset.LineState == LineState.LineStateDeleted;
                case sdToolbarCmd.CancelInsert:
                    return bLine && m_rowset.LineState == LineState.LineState_Insert;
                case sdToolbarCmd.Save:
                    return IsDirtyB();
                case sdToolbarCmd.First:
                case sdToolbarCmd.Previous:
                    return bLine && DisplayedCurrentLine > 0;
                case sdToolbarCmd.Next:
                case sdToolbarCmd.Last:
                    return bLine && DisplayedCurrentLine < DisplayedLineCount - 1;
                case sdToolbarCmd.Replace:
                    return bLine && EffectiveAllowUpdate;
                default:
                    return bLine;
            }
        }

        /// <summary>
        /// Runs a toolbar command: BeforeExecuteCmd may cancel it; then the command, then
        /// AfterExecuteCmd. False when it was cancelled or could not run.
        /// </summary>
        public virtual bool HandleCommand(sdToolbarCmd eCmd)
        {
            return HandleCommand(eCmd, false);
        }

        /// <summary>
        /// Runs a toolbar command as HandleCommand(eCmd); bIgnoreState: it runs even when its state
        /// (protection, current line) disables it, still through BeforeExecuteCmd and AfterExecuteCmd.
        /// </summary>
        public virtual bool HandleCommand(sdToolbarCmd eCmd, bool bIgnoreState)
        {
            if (!bIgnoreState && !GetItemState(eCmd))
                return false;
            RowsetTreeDefHandlerBase root = Root as RowsetTreeDefHandlerBase;
            if (root != null && !root.CommitEdits())
                return false;
            ExecuteCmdEventArgs e = new ExecuteCmdEventArgs(eCmd);
            OnBeforeExecuteCmd(e);
            if (e.Cancel)
                return false;
            bool bDone = ExecuteCmd(eCmd);
            if (bDone)
                OnAfterExecuteCmd(new ExecuteCmdEventArgs(eCmd));
            return bDone;
        }

        protected virtual bool ExecuteCmd(sdToolbarCmd eCmd)
        {
            Rowset rs = m_rowset;
            switch (eCmd)
            {
                case sdToolbarCmd.CMD_INSERT:
                    return InsertNewLine();
                case sdToolbarCmd.sdDUPLICATE_LINE:
                    return SelectLine(rs.DuplicateLine() == 0 ? rs.CurrentLine : -1);
                case sdToolbarCmd.sdDELETE_LINE:
                    // the line that followed takes its place, else the one before, else none
                    int iUndelLine = rs.CurrentUndelLine;
                    rs.DeleteLine();
                    return SelectLine(m_bSeeDelLine ? rs.CurrentLine : rs.LineFromUndelLine(Math.Min(iUndelLine, rs.UndelLineCount - 1)));
                case sdToolbarCmd.TBC_ELN_UNDELETED:
                    rs.LineState = rs.ThisLineState(rs.CurrentLine) == LineState.LineStateDeleted ? LineState.LS_Modified : rs.LineState;
                    return SelectLine(rs.CurrentLine);
                case sdToolbarCmd.CancelInsert:
                    rs.RemoveLine();
                    return SelectLine(Math.Min(rs.CurrentLine, rs.LineCount - 1));
                case sdToolbarCmd.Save:
                    return Root.SaveChanges();
                // a node that does not see deleted lines moves among the others
                case sdToolbarCmd.First:
                    return SelectLine(LineFromDisplayedLine(0));
                case sdToolbarCmd.Previous:
                    return SelectLine(LineFromDisplayedLine(DisplayedCurrentLine - 1));
                case sdToolbarCmd.Next:
                    return SelectLine(LineFromDisplayedLine(DisplayedCurrentLine + 1));
                case sdToolbarCmd.Last:
                    return SelectLine(LineFromDisplayedLine(DisplayedLineCount - 1));
                case sdToolbarCmd.ChoiceList:
                    FieldDef fd = ((RowsetTreeDefHandlerBase)Root).CurrentFieldDef;
                    return fd != null && fd.PopupChoiceList(fd.Prompt) == 0;
                default:
                    return true;
            }
        }

        /// <summary>Adds a blank line after the current one and makes it current. False when the rowset refused it.</summary>
        public virtual bool InsertNewLine()
        {
            return InsertNewLine(false);
        }

        /// <summary>
        /// Adds a blank line, after the last line (bAtEnd) or after the current one, and makes it
        /// current, without the command events. False when the rowset refused it.
        /// </summary>
        public virtual bool InsertNewLine(bool bAtEnd)
        {
            Rowset rs = m_rowset;
            if (rs == null || rs.AddBlankLine(bAtEnd || rs.LineCount == 0 ? rs.LineCount : rs.CurrentLine + 1) != ErrorCode.errNoError)
                return false;
            return SelectLine(rs.CurrentLine);
        }

        /// <summary>Makes a line current, with the child rowsets under it, and shows it.</summary>
        public bool SelectLine(int iLine)
        {
            Rowset rs = m_rowset;
            if (rs == null || iLine < -1 || iLine >= rs.LineCount)
                return false;
            rs.SelectLine(iLine, true, true);
            Rowset = rs;
            OnLineSelected(new LineSelectedEventArgs(rs));
            return true;
        }

        protected virtual void OnBeforeExecuteCmd(ExecuteCmdEventArgs e)
        {
            if (BeforeExecuteCmd != null)
                BeforeExecuteCmd(this, e);
        }

        protected virtual void OnAfterExecuteCmd(ExecuteCmdEventArgs e)
        {
            if (AfterExecuteCmd != null)
                AfterExecuteCmd(this, e);
            RaiseAdjustState();
            OnDisplay();
        }

        /// <summary>Raises AfterExecuteCmd on this node's handler and its children's: a command done on the whole tree (the editor's save).</summary>
        public void RaiseAfterExecuteCmd(sdToolbarCmd eCmd)
        {
            OnAfterExecuteCmd(new ExecuteCmdEventArgs(eCmd));
            foreach (RowsetTreeDefNodeHandler child in m_children.ToArray())
                child.RaiseAfterExecuteCmd(eCmd);
        }

        protected virtual void OnLineSelected(LineSelectedEventArgs e)
        {
            if (LineSelected != null)
                LineSelected(this, e);
            RaiseAdjustState();
            OnDisplay();
        }

        /// <summary>Shows again the state of the commands on the toolbars of this node and of its children.</summary>
        public void RaiseAdjustState()
        {
            if (m_bCommandsAdded)
                foreach (KeyValuePair<string, sdToolbarCmd> cmd in s_commands)
                    m_cmdHolder.SetCmdState(cmd.Key, GetItemState(cmd.Value) ? CmdHolder.CmdStateE.CMD_ENABLED : CmdHolder.CmdStateE.CMD_DISABLED);
            if (AdjustState != null)
                AdjustState(this, EventArgs.Empty);
            foreach (RowsetTreeDefNodeHandler child in m_children.ToArray())
                child.RaiseAdjustState();
        }

        /// <summary>Asks the window to show its fields again (the root raises it to the window).</summary>
        protected virtual void OnDisplay()
        {
            if (m_father != null)
                m_father.OnDisplay();
        }
        #endregion

        #region State
        /// <summary>True when the node's rowset (with its children) holds changes not saved.</summary>
        public virtual bool IsDirtyB()
        {
            return m_rowset != null && HasChangesToSave(m_rowset);
        }

        /// <summary>
        /// True when a line of the rowset or of the rowsets under it is new, deleted, has a field
        /// stored in the database changed or, marked changed, holds data of its own; a field outside
        /// the database (a list shown by the editor) changes nothing to save.
        /// </summary>
        protected static bool HasChangesToSave(Rowset rs)
        {
            FieldDefs defs = rs.RowsetDef.FieldDefs;
            for (int iLine = 0; iLine < rs.LineCount; iLine++)
            {
                LineState eState = rs.ThisLineState(iLine);
                if (eState == LineState.LineState_Insert || eState == LineState.LineStateDeleted)
                    return true;
                if (eState != LineState.LineStateNormal)
                {
                    // its own data (a blob's) is saved with it
                    if (rs.GetLineData(iLine) != null)
                        return true;
                    for (int iField = 0; iField < defs.Count; iField++)
                        if (defs[iField].IsDatabaseLinked && rs.IsFieldChanged(iLine, defs[iField].m_index))
                            return true;
                }
                for (int iChild = 0; rs.Node != null && iChild < rs.Node.Nodes.Count; iChild++)
                {
                    Rowset child = rs.GetChild(iChild, iLine, false, false);
                    if (child != null && HasChangesToSave(child))
                        return true;
                }
            }
            return false;
        }

        /// <summary>Saves the tree from its root; see RowsetTreeDefHandlerBase.</summary>
        protected virtual bool SaveChanges()
        {
            return true;
        }
        #endregion

        #region Grid
        private void OnGridCurrentCellChanged(object sender, EventArgs e)
        {
            DataGridCell cell = m_dataGrid.CurrentCell;
            int iLine = m_gridTable.LineFromRow(cell.RowNumber);
            if (iLine >= 0 && iLine != CurrentLine)
                SelectLine(iLine);
            FieldDef fd = m_gridTable.FieldDefFromColumn(cell.ColumnNumber);
            if (fd != null)
                OnGridFieldSelectedSink(new FieldSelectedEventArgs(fd));
        }

        /// <summary>A field was chosen in the node's grid.</summary>
        protected virtual void OnGridFieldSelectedSink(FieldSelectedEventArgs e)
        {
        }
        #endregion
    }
}
