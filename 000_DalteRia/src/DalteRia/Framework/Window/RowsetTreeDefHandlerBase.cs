using System;
using System.Windows.Forms;
using DalteRia.Toolkit.FldControlUtil;
using DalteRia.Toolkit.Window;

namespace DalteRia.Framework.Window
{
    /// <summary>
    /// The handler of the root node of a window's rowset tree: it holds the rowset tree, saves it
    /// (the window's checks, the lines' checks, the write, then the commit when AutoCommit), hands
    /// the errors met to ErrorOccurred, and gives the window's command holder the field commands
    /// (help, choice list, erase, default) that act on the current field.
    /// </summary>
    public class RowsetTreeDefHandlerBase : RowsetTreeDefNodeHandler
    {
        private readonly RowsetTreeDef m_rowsetTreeDef;
        private RowsetTree m_rowsetTree;
        private FieldDef m_currentFieldDef;
        internal frmSBChildEditor m_editor;

        public event ErrorOccurredEventHandler ErrorOccurred;
        /// <summary>Raised before the errors of a new try are shown.</summary>
        public event EventHandler ResetFieldError;
        /// <summary>Raised when the window must show its fields again.</summary>
        internal event EventHandler DisplayRequested;

        /// <summary>
        /// bCreateRowsetTree: the handler creates the tree's data (else Rowset or RowsetTree is given
        /// to it); bSeeDelLine: deleted lines stay in view.
        /// </summary>
        public RowsetTreeDefHandlerBase(RowsetTreeDef rowsetTreeDef, bool bCreateRowsetTree, bool bSeeDelLine)
            : base(null, rowsetTreeDef == null || rowsetTreeDef.Nodes.Count == 0 ? null : rowsetTreeDef.Nodes[0], bSeeDelLine)
        {
            m_rowsetTreeDef = rowsetTreeDef;
            if (bCreateRowsetTree && rowsetTreeDef != null)
                RowsetTree = rowsetTreeDef.RowsetTrees.Create();
        }

        #region Properties
        public RowsetTreeDef RowsetTreeDef
        {
            get { return m_rowsetTreeDef; }
        }

        public RowsetTree RowsetTree
        {
            get { return m_rowsetTree; }
            set
            {
                m_rowsetTree = value;
                Rowset = value == null ? null : value.RootRowset;
            }
        }

        public override Rowset Rowset
        {
            get { return base.Rowset; }
            set
            {
                if (value != null && value.RowsetTree != null)
                    m_rowsetTree = value.RowsetTree;
                base.Rowset = value;
            }
        }

        /// <summary>The selection buffer line the window's item was chosen from (none here).</summary>
        public virtual Rowset SelectionBufferRowset
        {
            get { return m_editor == null ? null : m_editor.SelectionBufferRowset; }
        }

        /// <summary>The save commits the data connection at once.</summary>
        public bool AutoCommit { get; set; }

        /// <summary>The field the field commands act on: the one set, else the field control that had the focus last.</summary>
        public FieldDef CurrentFieldDef
        {
            get { return m_currentFieldDef ?? FldBinding.FocusedFieldDef; }
            set { m_currentFieldDef = value; }
        }

        /// <summary>Adds the field commands (help, choice list, erase, default) to the node's commands.</summary>
        protected override void AddCommands(CmdHolder cmdHolder)
        {
            base.AddCommands(cmdHolder);
            cmdHolder.AddCmd("FieldHelp", CmdFieldHelp, CmdHolder.CmdStateE.CMD_ENABLED);
            cmdHolder.AddCmd("FieldChoice", CmdFieldChoice, CmdHolder.CmdStateE.CMD_ENABLED);
            cmdHolder.AddCmd("FieldErase", CmdFieldErase, CmdHolder.CmdStateE.CMD_ENABLED);
            cmdHolder.AddCmd("FieldDefault", CmdFieldDefault, CmdHolder.CmdStateE.CMD_ENABLED);
            cmdHolder.AddCmd("FieldEraseAll", CmdFieldEraseAll, CmdHolder.CmdStateE.CMD_ENABLED);
            cmdHolder.AddCmd("FieldDefaultAll", CmdFieldDefaultAll, CmdHolder.CmdStateE.CMD_ENABLED);
        }
        #endregion

        #region Save
        /// <summary>True when the tree holds changes not saved.</summary>
        public override bool IsDirtyB()
        {
            return m_rowsetTree != null && m_rowsetTree.RootRowset != null && HasChangesToSave(m_rowsetTree.RootRowset);
        }

        /// <summary>
        /// Saves the tree when it changed: the window's checks (BeforeSaveB), the check of every
        /// changed line, the window's last checks (AfterValidateB), the write to the database and
        /// the window's after-save work, then the commit when AutoCommit. On failure the errors
        /// are in the application's list, the transaction is rolled back and false comes back.
        /// </summary>
        public bool SaveChangeB()
        {
            if (!IsDirtyB())
                return true;
            Application app = m_rowsetTree.Application;
            if (m_editor != null && !m_editor.BeforeSaveB())
                return false;
            if (!ValidateLines(m_rowsetTree.RootRowset))
                return false;
            if (m_editor != null && !m_editor.AfterValidateB())
                return false;
            bool bSaved = false;
            try
            {
                // the window's after-save work sees the root line as it was written (a new item still new)
                Rowset rsRoot = m_rowsetTree.RootRowset;
                LineState eWritten = rsRoot.LineState;
                bSaved = m_rowsetTree.UpdateToDb() == ErrorCode.errNoError;
                if (bSaved && m_editor != null)
                {
                    LineState eSaved = rsRoot.LineState;
                    rsRoot.LineState = eWritten;
                    bSaved = m_editor.AfterSaveB();
                    rsRoot.LineState = eSaved;
                }
            }
            finally
            {
                if (AutoCommit)
                {
                    if (bSaved)
                        app.DataConnection.Commit();
                    else
                        app.DataConnection.Rollback();
                }
            }
            // what the after-save work shows (defaults put back) is the item as saved
            if (bSaved)
            {
                m_rowsetTree.ResetState();
                KeepUndo();
            }
            if (bSaved && m_editor != null)
                m_editor.AfterCommitV(RowsetState.UPDATE);
            Refresh();
            return bSaved;
        }

        /// <summary>Writes the edits pending in the editor's controls (a text typed, not yet left); false when refused.</summary>
        internal bool CommitEdits()
        {
            return m_editor == null || m_editor.CommitEdits();
        }

        /// <summary>Saves the current item (see SaveChangeB); the errors and warnings met are shown.</summary>
        public bool SaveLine()
        {
            Application app = m_rowsetTree == null ? null : m_rowsetTree.Application;
            if (app != null)
                app.Errors.Clear();
            bool bSaved = CommitEdits() && SaveChangeB();
            // the warnings of a save that went through are shown too
            if (!bSaved || (app != null && app.Errors.Count > 0))
                TriggerErrorsV();
            return bSaved;
        }

        protected override bool SaveChanges()
        {
            return SaveLine();
        }

        /// <summary>Checks the changed lines of a rowset and of its children; the first invalid one becomes current.</summary>
        private bool ValidateLines(Rowset rs)
        {
            if (rs == null)
                return true;
            int iCurrent = rs.CurrentLine;
            for (int i = 0; i < rs.LineCount; i++)
            {
                LineState eState = rs.ThisLineState(i);
                if (eState == LineState.LineStateDeleted)
                    continue;
                rs.SelectLine(i, true, false);
                FieldDef fdInvalid;
                if ((eState == LineState.LineState_Insert || eState == LineState.LS_Modified) && rs.ValidActiveLine(false, out fdInvalid) != ErrorCode.errNoError)
                {
                    SelectInvalidLine(rs, i);
                    return false;
                }
                foreach (Rowset child in rs.ChildRowsets)
                {
                    if (!ValidateLines(child))
                        return false;
                }
            }
            if (iCurrent < rs.LineCount)
                rs.SelectLine(iCurrent, true, false);
            return true;
        }

        private void SelectInvalidLine(Rowset rs, int iLine)
        {
            RowsetTreeDefNodeHandler handler = FindRowsetTreeDefNodeHandler(rs.Node);
            if (handler != null && handler.Rowset == rs)
                handler.SelectLine(iLine);
            else
                rs.SelectLine(iLine, true, true);
        }

        private RowsetTree m_undoRowsetTree;

        /// <summary>The item as it was read (or last saved): what an undo goes back to.</summary>
        public RowsetTree UndoRowsetTree
        {
            get
            {
                if (m_undoRowsetTree == null && m_rowsetTreeDef != null)
                    m_undoRowsetTree = m_rowsetTreeDef.RowsetTrees.Create();
                return m_undoRowsetTree;
            }
        }

        /// <summary>Keeps a copy of the item as it is now (after a read or a save).</summary>
        internal void KeepUndo()
        {
            byte[] buf;
            if (m_rowsetTree != null && UndoRowsetTree != null && m_rowsetTree.SaveToBuf(true, false, true, out buf) == 0)
                UndoRowsetTree.LoadFromBuf(buf, true, true);
        }

        /// <summary>Gives the item back the values it had when it was read (or last saved).</summary>
        public void Undo()
        {
            byte[] buf;
            if (m_undoRowsetTree != null && m_undoRowsetTree.SaveToBuf(true, false, true, out buf) == 0)
                m_rowsetTree.LoadFromBuf(buf, true, true);
            Refresh();
        }

        /// <summary>Hands each error of the application's list to ErrorOccurred (ResetFieldError first).</summary>
        public virtual void TriggerErrorsV()
        {
            if (ResetFieldError != null)
                ResetFieldError(this, EventArgs.Empty);
            Application app = m_rowsetTree == null ? Application.GetApplication() : m_rowsetTree.Application;
            if (app == null)
                return;
            foreach (Error error in app.Errors)
            {
                if (ErrorOccurred != null)
                    ErrorOccurred(this, new ErrorOccurredEventArgs(error));
                else
                    MessageBox.Show(error.Msg);
            }
        }

        protected override void OnDisplay()
        {
            if (DisplayRequested != null)
                DisplayRequested(this, EventArgs.Empty);
        }
        #endregion

        #region Field commands
        internal void CmdFieldHelp()
        {
            FieldDef fd = CurrentFieldDef;
            if (fd != null)
                MessageBox.Show(string.IsNullOrEmpty(fd.HelpText) ? fd.Prompt : fd.HelpText, fd.Prompt);
        }

        internal void CmdFieldChoice()
        {
            FieldDef fd = CurrentFieldDef;
            if (fd != null && fd.IsSelectable && fd.IsChoiceAvailable)
                fd.PopupChoiceList(fd.Prompt);
        }

        internal void CmdFieldErase()
        {
            FieldDef fd = CurrentFieldDef;
            if (fd != null && fd.IsSelectable)
                fd.SetValue(string.Empty);
        }

        internal void CmdFieldDefault()
        {
            FieldDef fd = CurrentFieldDef;
            if (fd != null && fd.IsSelectable)
                fd.SetValue(fd.Application.ExpandDefault(fd.DefaultValue) ?? string.Empty);
        }

        internal void CmdFieldEraseAll()
        {
            foreach (FieldDef fd in CurrentLineFields())
                fd.SetValue(string.Empty);
        }

        internal void CmdFieldDefaultAll()
        {
            foreach (FieldDef fd in CurrentLineFields())
                fd.SetValue(fd.Application.ExpandDefault(fd.DefaultValue) ?? string.Empty);
        }

        /// <summary>The editable fields of the current field's definition (the root's when none).</summary>
        private System.Collections.Generic.IEnumerable<FieldDef> CurrentLineFields()
        {
            FieldDef fdCurrent = CurrentFieldDef;
            RowsetDef def = fdCurrent != null ? fdCurrent.RowsetDef : RowsetTreeDefNode == null ? null : RowsetTreeDefNode.RowsetDef;
            if (def == null)
                yield break;
            foreach (FieldDef fd in def.FieldDefs)
                if (fd.IsSelectable && !fd.IsPrimaryKey)
                    yield return fd;
        }
        #endregion
    }
}
