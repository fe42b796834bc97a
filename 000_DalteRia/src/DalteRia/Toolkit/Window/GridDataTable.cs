using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DalteRia.Framework.Window;

namespace DalteRia.Toolkit.Window
{
    public delegate void DataRowErrorEventHandler(object sender, DataRowErrorEventArgs e);

    /// <summary>A row of a grid whose line holds a value the grid cannot show; set RowError.RowError to tell why.</summary>
    public class DataRowErrorEventArgs : EventArgs
    {
        public DataRowErrorEventArgs(DataRow row)
        {
            RowError = row;
        }

        public DataRow RowError { get; private set; }
    }

    /// <summary>
    /// The lines of a node's rowset as a table a grid shows: one column per visible field (the
    /// choice list's text for coded values), one row per line (deleted lines left out unless the
    /// node shows them). A value edited in a cell goes to the line's field; the Up and Down
    /// buttons move the current line and number AutoRenumField again in steps of
    /// AutoRenumIncrement.
    /// </summary>
    public class GridDataTable : DataTable
    {
        private readonly RowsetTreeDefNodeHandler m_handler;
        private readonly List<int> m_lines = new List<int>();
        private readonly List<FieldDef> m_fields = new List<FieldDef>();
        private Rowset m_rowset;
        private bool m_bFilling;
        private Button m_butUp, m_butDown;

        public event DataRowErrorEventHandler DataRowError;

        public GridDataTable(RowsetTreeDefNodeHandler handler)
        {
            m_handler = handler;
            AutoRenumIncrement = 1;
            ColumnChanged += OnColumnChanged;
        }

        internal Rowset Rowset
        {
            get { return m_rowset; }
            set { m_rowset = value; Refresh(); }
        }

        public bool AllowNew
        {
            get { return DefaultView.AllowNew; }
            set { DefaultView.AllowNew = value; }
        }

        /// <summary>New rows stay refused whatever the node allows.</summary>
        public bool IsAllowNewPermanent { get; set; }

        public FieldDef AutoRenumField { get; set; }
        public int AutoRenumIncrement { get; set; }

        public Button UpButton
        {
            get { return m_butUp; }
            set { SetButton(ref m_butUp, value, OnUp); }
        }

        public Button DownButton
        {
            get { return m_butDown; }
            set { SetButton(ref m_butDown, value, OnDown); }
        }

        private static void SetButton(ref Button field, Button value, EventHandler click)
        {
            if (field != null)
                field.Click -= click;
            field = value;
            if (field != null)
                field.Click += click;
        }

        /// <summary>The control a field's column shows its values with (kept for the column's cells).</summary>
        public void SetColumnControlType(FieldDef fldDef, CtlType eCtlType, bool bSorted, bool bEditable)
        {
            if (fldDef != null && Columns.Contains(fldDef.Name))
                Columns[fldDef.Name].ExtendedProperties["CtlType"] = eCtlType;
        }

        /// <summary>Builds the columns and rows from the rowset again.</summary>
        public void Refresh()
        {
            m_bFilling = true;
            try
            {
                Clear();
                m_lines.Clear();
                if (m_rowset == null)
                    return;
                if (m_fields.Count == 0)
                {
                    foreach (FieldDef fd in m_rowset.RowsetDef.FieldDefs)
                    {
                        if (!fd.IsVisible)
                            continue;
                        m_fields.Add(fd);
                        Columns.Add(fd.Name, typeof(string)).Caption = fd.Prompt;
                    }
                }
                for (int iLine = 0; iLine < m_rowset.LineCount; iLine++)
                {
                    if (m_rowset.ThisLineState(iLine) == LineState.LineStateDeleted)
                        continue;
                    DataRow row = NewRow();
                    foreach (FieldDef fd in m_fields)
                        row[fd.Name] = m_rowset.Fields[fd.Name].GetValue(iLine, true) ?? "";
                    Rows.Add(row);
                    m_lines.Add(iLine);
                    if (DataRowError != null && HasUnknownChoice(iLine))
                        DataRowError(this, new DataRowErrorEventArgs(row));
                }
                AcceptChanges();
                if (IsAllowNewPermanent)
                    DefaultView.AllowNew = false;
            }
            finally
            {
                m_bFilling = false;
            }
        }

        /// <summary>A coded field of the line holds a value its choice list does not have.</summary>
        private bool HasUnknownChoice(int iLine)
        {
            foreach (FieldDef fd in m_fields)
            {
                ChoiceList cl = fd.ChoiceList;
                string strValue = m_rowset.Fields[fd.Name].GetValue(iLine, false);
                if (cl != null && cl.Count > 0 && !string.IsNullOrEmpty(strValue) && cl.FindValue(strValue) < 0)
                    return true;
            }
            return false;
        }

        /// <summary>Ends the edit of the rows (bCancel: drops it).</summary>
        public void EndEditV(bool bCancel)
        {
            foreach (DataRow row in Rows)
            {
                if (bCancel)
                    row.CancelEdit();
                else
                    row.EndEdit();
            }
        }

        internal int LineFromRow(int iRow)
        {
            return iRow >= 0 && iRow < m_lines.Count ? m_lines[iRow] : -1;
        }

        internal FieldDef FieldDefFromColumn(int iColumn)
        {
            return iColumn >= 0 && iColumn < m_fields.Count ? m_fields[iColumn] : null;
        }

        private void OnColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            int iRow = Rows.IndexOf(e.Row);
            if (m_bFilling || m_rowset == null || iRow < 0 || iRow >= m_lines.Count)
                return;
            Field f = m_rowset.Fields[e.Column.ColumnName];
            if (f != null && f.FieldDef.IsSelectable)
                f.SetValue(m_lines[iRow], true, SetFieldOpt.Normal, Convert.ToString(e.ProposedValue));
        }

        private void OnUp(object sender, EventArgs e)
        {
            MoveCurrentLine(-1);
        }

        private void OnDown(object sender, EventArgs e)
        {
            MoveCurrentLine(1);
        }

        /// <summary>
        /// Moves the current line before or after its neighbour: the lines are numbered again in
        /// their new order in AutoRenumField, and sorted on it.
        /// </summary>
        private void MoveCurrentLine(int iOffset)
        {
            Rowset rs = m_rowset;
            int iRow = m_lines.IndexOf(rs == null ? -1 : rs.CurrentLine);
            int iOther = iRow + iOffset;
            if (iRow < 0 || iOther < 0 || iOther >= m_lines.Count || AutoRenumField == null)
                return;
            List<int> order = new List<int>(m_lines);
            order[iRow] = m_lines[iOther];
            order[iOther] = m_lines[iRow];
            Field fNum = rs.Fields[AutoRenumField.Name];
            for (int i = 0; fNum != null && i < order.Count; i++)
                fNum.SetValue(order[i], false, SetFieldOpt.Normal, ((i + 1) * AutoRenumIncrement).ToString());
            rs.Sort(AutoRenumField.Name, Order.Ascending);
            m_handler.SelectLine(rs.CurrentLine);
            Refresh();
        }
    }
}
