using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DalteRia.Toolkit.Window
{
    /// <summary>
    /// A grid of the lines of a rowset, read from it as they are shown (virtual mode): one column
    /// per visible field (AddingVirtualColumn may give another column for a field, SetColumnInfos
    /// sets each column up), one row per line not deleted. A value typed in a cell goes to the
    /// line's field; the row for new lines adds a line.
    /// </summary>
    public class DataGridViewVirtualRowset : DataGridView
    {
        public class DataGridViewRowsetVirtualColumnEventArgs : EventArgs
        {
            public DataGridViewRowsetVirtualColumnEventArgs(FieldDef fieldDef)
            {
                fldDef = fieldDef;
            }

            public FieldDef fldDef;

            /// <summary>The column shown for the field (a text column unless set).</summary>
            public DataGridViewColumn Column { get; set; }
        }

        public delegate void DataGridViewRowsetVirtualColumnEventHandler(object sender, DataGridViewRowsetVirtualColumnEventArgs e);

        /// <summary>An image column the grid leaves to its owner's CellValueNeeded.</summary>
        public class DataGridViewVirtualRowsetImageColumn : DataGridViewImageColumn
        {
        }

        private Rowset m_rowset;
        private readonly List<FieldDef> m_fields = new List<FieldDef>();

        public event DataGridViewRowsetVirtualColumnEventHandler AddingVirtualColumn;
        public event DataGridViewColumnEventHandler SetColumnInfos;

        public DataGridViewVirtualRowset()
        {
            VirtualMode = true;
        }

        /// <summary>The rowset shown.</summary>
        public Rowset Rowset
        {
            get { return m_rowset; }
            set
            {
                m_rowset = value;
                if (AutoGenerateColumns || Columns.Count == 0)
                    BuildColumns();
                RefreshRows();
            }
        }

        /// <summary>The rowset definition the grid shows the lines of (when no rowset is given).</summary>
        public string RowsetName { get; set; }

        /// <summary>The condition the lines are read with (none: all).</summary>
        public string WhereClause { get; set; }

        /// <summary>The values are shown as their choice list's text.</summary>
        public bool ShowDescription { get; set; }

        private void BuildColumns()
        {
            Columns.Clear();
            m_fields.Clear();
            if (m_rowset == null)
                return;
            foreach (FieldDef fd in m_rowset.RowsetDef.FieldDefs)
            {
                if (!fd.IsVisible)
                    continue;
                DataGridViewRowsetVirtualColumnEventArgs e = new DataGridViewRowsetVirtualColumnEventArgs(fd);
                if (AddingVirtualColumn != null)
                    AddingVirtualColumn(this, e);
                DataGridViewColumn col = e.Column ?? new DataGridViewTextBoxColumn();
                col.Name = fd.Name;
                col.DataPropertyName = fd.Name;
                if (string.IsNullOrEmpty(col.HeaderText))
                    col.HeaderText = fd.Prompt;
                col.ReadOnly = !fd.IsSelectable;
                Columns.Add(col);
                m_fields.Add(fd);
                if (SetColumnInfos != null)
                    SetColumnInfos(this, new DataGridViewColumnEventArgs(col));
            }
        }

        /// <summary>Shows the lines again (their number may have changed).</summary>
        public void RefreshRows()
        {
            RowCount = (m_rowset == null ? 0 : m_rowset.UndelLineCount) + (AllowUserToAddRows ? 1 : 0);
            Invalidate();
        }

        /// <summary>The rowset's line of a row (-1 for the row of new lines).</summary>
        protected int LineFromRow(int iRow)
        {
            return m_rowset == null || iRow < 0 || iRow >= m_rowset.UndelLineCount ? -1 : m_rowset.LineFromUndelLine(iRow);
        }

        private Field FieldOfColumn(int iColumn)
        {
            string strName = iColumn < 0 || iColumn >= Columns.Count ? null : Columns[iColumn].DataPropertyName;
            return m_rowset == null || string.IsNullOrEmpty(strName) ? null : m_rowset.Fields[strName];
        }

        protected override void OnCellValueNeeded(DataGridViewCellValueEventArgs e)
        {
            int iLine = LineFromRow(e.RowIndex);
            Field f = FieldOfColumn(e.ColumnIndex);
            if (iLine >= 0 && f != null && !(Columns[e.ColumnIndex] is DataGridViewImageColumn))
                e.Value = f.GetValue(iLine, ShowDescription);
            base.OnCellValueNeeded(e);
        }

        protected override void OnCellValuePushed(DataGridViewCellValueEventArgs e)
        {
            int iLine = LineFromRow(e.RowIndex);
            // a value typed in the row of new lines makes its line (Mono's grid asks for none)
            if (iLine < 0 && m_rowset != null && e.RowIndex >= m_rowset.UndelLineCount)
            {
                m_rowset.AddBlankLine(m_rowset.LineCount);
                iLine = m_rowset.LineCount - 1;
            }
            Field f = FieldOfColumn(e.ColumnIndex);
            if (iLine >= 0 && f != null)
                f.SetValue(iLine, ShowDescription, SetFieldOpt.Normal, Convert.ToString(e.Value));
            base.OnCellValuePushed(e);
        }

        protected override void OnNewRowNeeded(DataGridViewRowEventArgs e)
        {
            if (m_rowset != null)
                m_rowset.AddBlankLine(m_rowset.LineCount);
            base.OnNewRowNeeded(e);
        }

        protected override void OnRowEnter(DataGridViewCellEventArgs e)
        {
            int iLine = LineFromRow(e.RowIndex);
            if (iLine >= 0)
                m_rowset.SelectLine(iLine, true, false);
            base.OnRowEnter(e);
        }

        /// <summary>Deletes the current row's line (a new line is dropped).</summary>
        public void DeleteCurrentLine()
        {
            int iLine = CurrentRow == null ? -1 : LineFromRow(CurrentRow.Index);
            if (iLine < 0)
                return;
            m_rowset.SelectLine(iLine, false, false);
            if (m_rowset.LineState == LineState.LineState_Insert)
                m_rowset.RemoveLine();
            else
                m_rowset.DeleteLine();
            RefreshRows();
        }

        /// <summary>Inserts a blank line before the current row (after it when bAfter).</summary>
        public void InsertLine(bool bAfter)
        {
            if (m_rowset == null)
                return;
            int iLine = CurrentRow == null ? -1 : LineFromRow(CurrentRow.Index);
            m_rowset.AddBlankLine(iLine < 0 ? m_rowset.LineCount : iLine + (bAfter ? 1 : 0));
            RefreshRows();
        }

        /// <summary>Moves the current row's line to another row (the lines between shift).</summary>
        public void MoveRow(int iNewRowIndex)
        {
            int iRow = CurrentRow == null ? -1 : CurrentRow.Index;
            int iLine = LineFromRow(iRow), iTarget = LineFromRow(iNewRowIndex);
            if (iLine < 0 || iTarget < 0)
                return;
            foreach (Field f in m_rowset.Fields)
            {
                string strValue = f.GetValue(iLine, false);
                f.SetValue(iLine, false, SetFieldOpt.Normal, f.GetValue(iTarget, false));
                f.SetValue(iTarget, false, SetFieldOpt.Normal, strValue);
            }
            RefreshRows();
            CurrentCell = Rows[iNewRowIndex].Cells[Math.Max(0, CurrentCell == null ? 0 : CurrentCell.ColumnIndex)];
        }
    }
}
