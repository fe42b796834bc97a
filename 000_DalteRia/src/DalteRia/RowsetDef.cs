using System;
using System.Collections.Generic;
using System.Text;
using DalteRiaInternal;

namespace DalteRia
{
    /// <summary>
    /// A rowset definition: its table and fields. Its active rowset (the last one selected) is the
    /// one whose current line ":NAME.FIELD" host variables and FieldDef.Value read.
    /// </summary>
    public class RowsetDef : DalteRiaObject
    {
        private readonly Application m_app;
        internal readonly RowsetDefData m_data;
        private readonly FieldDefs m_fieldDefs;
        private readonly Attributes m_attributes;
        private readonly Rowsets m_rowsets;
        private readonly List<Rowset> m_live = new List<Rowset>();
        private readonly Stack<Rowset> m_savedActive = new Stack<Rowset>();
        private Rowset m_active;

        public RowsetDef(IntPtr pobj) : base(pobj)
        {
            m_app = m_init.App;
            m_data = (RowsetDefData)m_init.Data;
            m_attributes = new Attributes(m_data.Attributes);
            m_rowsets = new Rowsets(this);
            m_fieldDefs = new FieldDefs(this);
            foreach (FieldDefData fd in m_data.Fields)
                m_fieldDefs.Add(m_app.CreateObj<FieldDef>(fd, this));
        }

        public Application Application { get { return m_app; } }
        public string Name { get { return m_data.Name; } }
        public string AlternateName { get { return string.IsNullOrEmpty(m_data.AlternateName) ? m_data.Name : m_data.AlternateName; } }
        public string TableName { get { return m_data.TableName; } }
        public FieldDefs FieldDefs { get { return m_fieldDefs; } }
        public Attributes Attributes { get { return m_attributes; } }
        public Rowsets Rowsets { get { return m_rowsets; } }
        public bool IsDetached { get { return false; } }

        private static long s_selections;
        internal long m_lastSelection;

        /// <summary>The rowset whose current line the definition's fields stand for.</summary>
        public Rowset ActiveRowset
        {
            get { return m_active; }
            set { m_active = value; m_lastSelection = System.Threading.Interlocked.Increment(ref s_selections); }
        }

        public void SaveActiveRowset()
        {
            m_savedActive.Push(m_active);
        }

        public void RestoreActiveRowset()
        {
            RestoreActiveRowset(false);
        }

        /// <summary>Makes the saved rowset active again (and selects its current line when asked).</summary>
        public void RestoreActiveRowset(bool bSelect)
        {
            if (m_savedActive.Count > 0)
                m_active = m_savedActive.Pop();
            if (bSelect && m_active != null)
                m_active.Select();
        }

        /// <summary>The rowsets of the definition that are alive.</summary>
        internal List<Rowset> LiveRowsets { get { return m_live; } }

        internal void AddRowset(Rowset rs)
        {
            m_live.Add(rs);
            if (m_active == null)
                m_active = rs;
        }

        internal void RemoveRowset(Rowset rs)
        {
            m_live.Remove(rs);
            if (ReferenceEquals(m_active, rs))
                m_active = m_live.Count > 0 ? m_live[m_live.Count - 1] : null;
        }

        /// <summary>A copy of the definition, apart from the application's list.</summary>
        public RowsetDef Clone()
        {
            return Clone(m_data.Name, m_data.TableName, false);
        }

        /// <summary>A copy of the definition under another name and table, kept in the application's list when bKeep.</summary>
        public RowsetDef Clone(string strName, string strTableName, bool bKeep)
        {
            RowsetDefData data = new RowsetDefData { Name = strName, TableName = strTableName, Attributes = m_data.Attributes, ClassName = m_data.ClassName };
            foreach (FieldDef fd in m_fieldDefs)
                data.Fields.Add(fd.m_data.Clone());
            RowsetDef def = m_app.CreateObj<RowsetDef>(data, null);
            if (bKeep)
                m_app.RowsetDefs.Add(def);
            return def;
        }

        /// <summary>Validates the active rowset's current line; the first invalid field comes back in fldDef.</summary>
        public int ValidAns(ref FieldDef fldDef)
        {
            if (m_active == null)
                return 0;
            FieldDef fdInvalid;
            int ret = (int)m_active.ValidActiveLine(false, out fdInvalid);
            if (ret != 0)
                fldDef = fdInvalid;
            return ret;
        }

        #region SQL
        private SpicingDefinition m_spicing;

        /// <summary>The rowset's spicing (its DMLCMD): custom statements, joins, computed fields, order, group, where.</summary>
        internal SpicingDefinition Spicing
        {
            get { return m_spicing ?? (m_spicing = SpicingDefinition.LoadFromXml(m_data.DmlCmd)); }
            set { m_spicing = value; }
        }

        /// <summary>A DISTINCT=1 attribute: the rowset reads distinct rows (a header over language lines) and writes nothing.</summary>
        internal bool IsDistinct
        {
            get { Attribute a = m_attributes["DISTINCT"]; return a != null && a.Value == "1"; }
        }

        /// <summary>The FILTER attribute: a condition every select of the rowset keeps.</summary>
        internal string Filter
        {
            get { Attribute a = m_attributes["FILTER"]; return a == null ? null : a.Value; }
        }

        internal string SelectKeyword
        {
            get { return IsDistinct ? "SELECT DISTINCT " : "SELECT "; }
        }

        /// <summary>True when the field is a column of the definition's own table (not joined, not computed).</summary>
        internal bool IsTableField(FieldDef fd)
        {
            return fd.IsDatabaseLinked && !string.IsNullOrEmpty(TableName)
                && (string.IsNullOrEmpty(fd.TableName) || string.Equals(fd.TableName, TableName, StringComparison.OrdinalIgnoreCase))
                && Spicing.JoinOf(fd.Name) == null && Spicing.ComputedOf(fd.Name) == null;
        }

        /// <summary>How a field is read: its column, its join table's column, or an expression ("... AS NAME"); null when it is not read.</summary>
        internal string SelectExpression(FieldDef fd, SpicingDefinition sp, bool bPrefixCol)
        {
            ComputedField computed = sp.ComputedOf(fd.Name);
            if (computed != null)
                return "(" + computed.Expression + ") AS " + fd.Name;
            if (!string.IsNullOrEmpty(fd.m_data.SqlName))
                return "(" + fd.m_data.SqlName + ") AS " + fd.Name;
            JoinDefinition join = sp.JoinOf(fd.Name);
            if (join != null)
                return join.Reference + "." + fd.ColPhysName + " AS " + fd.Name;
            if (!IsTableField(fd))
                return null;
            string strCol = (bPrefixCol ? TableName + "." : "") + fd.ColPhysName;
            // a prefixed column is named too, so that an order by its name is not ambiguous with a join's
            return string.Equals(fd.ColPhysName, fd.Name, StringComparison.OrdinalIgnoreCase) && !bPrefixCol ? strCol : strCol + " AS " + fd.Name;
        }

        internal string BuildSelectList(SpicingDefinition sp, bool bPrefixCol)
        {
            List<string> list = new List<string>();
            foreach (FieldDef fd in m_fieldDefs)
            {
                string strExpr = SelectExpression(fd, sp, bPrefixCol);
                if (strExpr != null)
                    list.Add(strExpr);
            }
            return string.Join(", ", list.ToArray());
        }

        /// <summary>"SELECT ... FROM table" with the spicing's joins.</summary>
        internal string BuildSelectBase(SpicingDefinition sp, bool bPrefixCol)
        {
            StringBuilder sb = new StringBuilder(SelectKeyword + BuildSelectList(sp, bPrefixCol) + " FROM " + TableName);
            foreach (JoinDefinition j in sp.JoinDefinitions)
                sb.Append(' ').Append(j.BuildClause(TableName));
            return sb.ToString();
        }

        internal List<FieldDef> KeyFields()
        {
            List<FieldDef> keys = new List<FieldDef>();
            foreach (FieldDef fd in m_fieldDefs)
                if (fd.IsPrimaryKey && IsTableField(fd))
                    keys.Add(fd);
            if (keys.Count == 0)
                foreach (FieldDef fd in m_fieldDefs)
                    if (IsTableField(fd))
                        keys.Add(fd);
            return keys;
        }

        internal string BuildOrderBy(SpicingDefinition sp, bool bPrefixCol)
        {
            if (!string.IsNullOrEmpty(sp.OrderBy))
                return sp.OrderBy;
            List<string> cols = new List<string>();
            foreach (FieldDef fd in m_fieldDefs)
                if (fd.IsPrimaryKey && IsTableField(fd))
                    cols.Add((bPrefixCol ? TableName + "." : "") + fd.ColPhysName);
            return cols.Count == 0 ? string.Empty : "ORDER BY " + string.Join(", ", cols.ToArray());
        }

        /// <summary>The definition's own select (all lines of its table, the spicing applied), used outside a tree.</summary>
        internal string BuildSelect()
        {
            SpicingDefinition sp = Spicing;
            if (!string.IsNullOrEmpty(sp.SelectSqlCmd))
                return sp.SelectSqlCmd;
            if (string.IsNullOrEmpty(TableName))
                return null;
            List<string> conds = new List<string>();
            if (Filter != null)
                conds.Add(Filter);
            if (!string.IsNullOrEmpty(sp.Where))
                conds.Add("(" + sp.Where + ")");
            return (BuildSelectBase(sp, true) + (conds.Count == 0 ? "" : " WHERE " + string.Join(" AND ", conds.ToArray()))
                + (string.IsNullOrEmpty(sp.GroupBy) ? "" : " " + sp.GroupBy) + " " + BuildOrderBy(sp, true)).Trim();
        }

        /// <summary>Builds the select, insert, update and delete statements of the definition ("" for a memory rowset).</summary>
        public int BuildSqlCommand(string strPrefix, out string strSelect, out string strInsert, out string strUpdate, out string strDelete)
        {
            strSelect = BuildSelect() ?? string.Empty;
            string strHost = string.IsNullOrEmpty(strPrefix) ? Name : strPrefix;
            SqlBuilder.BuildDml(this, Spicing, strHost, out strInsert, out strUpdate, out strDelete);
            return 0;
        }
        #endregion

        /// <summary>Copies the active line's values of another definition's fields into this one's active line (same names).</summary>
        public int CopyFieldsFrom(RowsetDef source, CopyFieldOpt eOpt)
        {
            foreach (FieldDef fd in m_fieldDefs)
            {
                FieldDef src = source.FieldDefs[fd.Name];
                if (src != null && fd.ActiveField != null && src.ActiveField != null)
                    fd.Value = src.Value;
            }
            return 0;
        }

        protected override void Dispose(bool bDisposing)
        {
            if (bDisposing)
                m_app.RowsetDefs.Remove(this);
            base.Dispose(bDisposing);
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
