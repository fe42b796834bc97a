using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DalteRia.Toolkit;

namespace DalteRia.Framework.Window
{
    /// <summary>
    /// The filter of a selection buffer: the user fills the fields of a filter rowset (its
    /// parameter definition) and each field given adds a condition on the list's column of the
    /// same name. The values go to the database as host variables (":FILTERDEF.FIELD"); a value
    /// holding '%' or '*' is compared with LIKE.
    /// </summary>
    public class SBFilter : ISBFilterUI
    {
        protected RowsetDef m_rowsetDefParam;
        private readonly Rowset m_rsParam;
        private readonly bool m_bPrefixTable;

        public SBFilter(RowsetDef rowsetDefParam)
            : this(rowsetDefParam, true)
        {
        }

        /// <summary>bPrefixTable: the columns are named with their table ("TABLE.COL").</summary>
        public SBFilter(RowsetDef rowsetDefParam, bool bPrefixTable)
        {
            m_rowsetDefParam = rowsetDefParam;
            m_bPrefixTable = bPrefixTable;
            if (rowsetDefParam != null)
            {
                m_rsParam = rowsetDefParam.Rowsets.Create();
                m_rsParam.AddBlankLine();
            }
        }

        /// <summary>The conditions of the fields given, joined with AND ("" when none).</summary>
        public string WhereClause
        {
            get
            {
                List<string> conds = new List<string>();
                if (m_rsParam == null || m_rsParam.CurrentLine < 0)
                    return string.Empty;
                foreach (Field f in m_rsParam.Fields)
                {
                    string strValue = f.Value;
                    if (string.IsNullOrEmpty(strValue))
                        continue;
                    if (strValue.IndexOf('*') >= 0)
                        f.SetValue(strValue.Replace('*', '%'));
                    string strOperator = f.Value.IndexOf('%') >= 0 ? " LIKE " : " = ";
                    conds.Add(BuildFieldWhereClause(f.FieldDef, ":" + m_rowsetDefParam.Name + "." + f.Name, strOperator));
                }
                return string.Join(" AND ", conds.ToArray());
            }
        }

        /// <summary>The condition of one field: its column (of the field's table when asked) compared with the value.</summary>
        protected virtual string BuildFieldWhereClause(FieldDef fld, string strValue, string strOperator)
        {
            string strColumn = string.IsNullOrEmpty(fld.ColName) ? fld.Name : fld.ColName;
            if (m_bPrefixTable && !string.IsNullOrEmpty(fld.TableName))
                strColumn = fld.TableName + "." + strColumn;
            return strColumn + strOperator + strValue;
        }

        /// <summary>The condition of one field (for a direct search through this filter).</summary>
        internal string FieldWhereClause(FieldDef fld, string strValue, string strOperator)
        {
            return BuildFieldWhereClause(fld, strValue, strOperator);
        }

        /// <summary>The filter's text for a user: "FIELD op value".</summary>
        protected virtual string BuildFieldFilterClause(FieldDef fldDef, string strValue, string strOperator)
        {
            return fldDef.Name + strOperator + strValue;
        }

        /// <summary>What the filter keeps, for a user ("" when nothing is given).</summary>
        public string Description
        {
            get
            {
                List<string> parts = new List<string>();
                if (m_rsParam != null && m_rsParam.CurrentLine >= 0)
                    foreach (Field f in m_rsParam.Fields)
                        if (!f.IsNull())
                            parts.Add(BuildFieldFilterClause(f.FieldDef, f.ExtValue, f.Value.IndexOf('%') >= 0 ? " LIKE " : " = "));
                return string.Join(", ", parts.ToArray());
            }
        }

        public void ReadRowsetTreeUsingFilterV(RowsetTree rst, string strWhere)
        {
            RowsetTreeDefNode root = rst.RowsetTreeDef.Nodes[0];
            string strSaveWhere = root.GetSelectSqlWhere();
            string strFilter = WhereClause;
            string strAll = (strWhere ?? "").Trim();
            if (strFilter.Length > 0)
                strAll = strAll.Length > 0 ? strAll + " AND " + strFilter : "WHERE " + strFilter;
            try
            {
                if (m_rsParam != null)
                    m_rsParam.Select();
                root.SetSelectSqlWhere(strAll);
                rst.ReadFromDb();
            }
            finally
            {
                root.SetSelectSqlWhere(strSaveWhere);
            }
        }

        public void Reset()
        {
            if (m_rsParam == null)
                return;
            m_rsParam.Empty();
            m_rsParam.AddBlankLine();
        }

        /// <summary>A dialog with the filter's visible fields; the values given are kept on OK.</summary>
        public bool ShowFilterDialog(IWin32Window owner)
        {
            if (m_rsParam == null)
                return false;
            m_rsParam.Select();
            using (Form frm = new Form())
            {
                frm.Text = m_rowsetDefParam.AlternateName;
                frm.FormBorderStyle = FormBorderStyle.FixedDialog;
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.MinimizeBox = frm.MaximizeBox = false;
                TableLayoutPanel table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoSize = true, Padding = new Padding(8) };
                foreach (FieldDef fd in m_rowsetDefParam.FieldDefs)
                {
                    if (!fd.IsVisible)
                        continue;
                    table.Controls.Add(new DalteRiaStat { RowsetName = m_rowsetDefParam.Name, FieldName = fd.Name, Width = 150 });
                    table.Controls.Add(new DalteRiaField { RowsetName = m_rowsetDefParam.Name, FieldName = fd.Name, Width = 220 });
                }
                FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
                Button butCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
                Button butOk = new Button { Text = "OK", DialogResult = DialogResult.OK };
                buttons.Controls.Add(butCancel);
                buttons.Controls.Add(butOk);
                frm.Controls.Add(table);
                frm.Controls.Add(buttons);
                frm.AcceptButton = butOk;
                frm.CancelButton = butCancel;
                frm.ClientSize = new Size(400, table.PreferredSize.Height + buttons.PreferredSize.Height + 16);
                return frm.ShowDialog(owner) == DialogResult.OK && frm.ValidateChildren();
            }
        }
    }
}
