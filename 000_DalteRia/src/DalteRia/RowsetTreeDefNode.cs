using System;
using System.Collections.Generic;
using DalteRiaInternal;

namespace DalteRia
{
    /// <summary>
    /// A node of a rowset tree definition: a rowset definition and the SQL statements that read
    /// and write its lines. The select is "SELECT ... FROM table" + where + order by; the default
    /// where links a child node to its father line through the father's key fields.
    /// </summary>
    public class RowsetTreeDefNode
    {
        private readonly RowsetTreeDef m_treeDef;
        private readonly RowsetTreeDefNode m_parent;
        private readonly RowsetDef m_def;
        private readonly RowsetTreeDefData.NodeData m_data;
        private readonly RowsetTreeDefNodes m_nodes;
        private readonly Attributes m_attributes;
        private IntPtr m_handle;
        private string m_strSelectBase = string.Empty, m_strWhere = string.Empty, m_strOrderBy = string.Empty, m_strGroupBy = string.Empty;
        private string m_strSelect, m_strInsert, m_strUpdate, m_strDelete;
        /// <summary>Values of the host variables a search method put in the where clause.</summary>
        internal System.Collections.Generic.Dictionary<string, string> m_whereValues;

        internal RowsetTreeDefNode(RowsetTreeDef treeDef, RowsetTreeDefNode parent, RowsetDef def, RowsetTreeDefData.NodeData data)
        {
            m_treeDef = treeDef;
            m_parent = parent;
            m_def = def;
            m_data = data;
            m_attributes = new Attributes(data.Attributes);
            m_nodes = new RowsetTreeDefNodes(treeDef, this);
        }

        public string Name { get { return m_def.Name; } }
        public string AlternateName { get { return m_def.AlternateName; } }
        public RowsetDef RowsetDef { get { return m_def; } }
        public RowsetTreeDef RowsetTreeDef { get { return m_treeDef; } }
        public RowsetTreeDefNode Parent { get { return m_parent; } }
        public RowsetTreeDefNodes Nodes { get { return m_nodes; } }
        public Application Application { get { return m_treeDef.Application; } }
        public Attributes Attributes { get { return m_attributes; } }
        /// <summary>The node's position among its father's child nodes (the index of its rowset in ChildRowsets).</summary>
        public int ChildId { get { return (m_parent == null ? m_treeDef.Nodes : m_parent.Nodes).IndexOf(this); } }
        internal int Id { get { return m_data.Id; } }
        public IntPtr Handle { get { return m_handle == IntPtr.Zero ? (m_handle = DalteRiaInternal.ObjTable.Add(this)) : m_handle; } }
        public RowsetType RowsetType { get { return (RowsetType)m_data.Type; } }
        public CNSTBRowsetFlag RowsetFlag { get { return (CNSTBRowsetFlag)m_data.Flags; } }
        public bool DelayReading { get { return m_data.DelayReading != 0; } }
        public int AutoIncrementMode { get { return m_data.AutoIncMode; } }
        public string AutoSequenceName { get { return m_data.SeqName; } }
        public int DataCacheSize { get { return m_data.DataCacheSize; } }
        public int DeleteCacheSize { get { return m_data.DelCacheSize; } }
        public int SqlCacheOption { get { return m_data.SqlCacheOpt; } }
        public bool IsSelectiveUpdate { get { return m_data.SelectiveUpdate != 0; } }
        public bool IsPrimaryKeyBroken { get { return m_data.PkBroken != 0; } set { m_data.PkBroken = value ? 1 : 0; } }

        /// <summary>The node names from the root down to this node, separated by commas.</summary>
        public string GetHierarchy()
        {
            List<string> names = new List<string>();
            for (RowsetTreeDefNode n = this; n != null; n = n.m_parent)
                names.Insert(0, n.Name);
            return string.Join(",", names.ToArray());
        }

        public string SelectSqlCommand
        {
            get { return m_strSelect ?? (m_strSelectBase + (m_strWhere.Length > 0 ? " " + m_strWhere : "") + (m_strGroupBy.Length > 0 ? " " + m_strGroupBy : "") + (m_strOrderBy.Length > 0 ? " " + m_strOrderBy : "")); }
            set { m_strSelect = value; }
        }

        public string InsertSqlCommand { get { return m_strInsert; } set { m_strInsert = value; } }
        public string UpdateSqlCommand { get { return m_strUpdate; } set { m_strUpdate = value; } }
        public string DeleteSqlCommand { get { return m_strDelete; } set { m_strDelete = value; } }

        /// <summary>The select's where clause, "WHERE ..." or empty.</summary>
        public string GetSelectSqlWhere()
        {
            return m_strWhere;
        }

        public void SetSelectSqlWhere(string strWhere)
        {
            m_strWhere = (strWhere ?? string.Empty).Trim();
            m_strSelect = null;
            m_whereValues = null;
        }

        public string GetSelectSqlOrderBy()
        {
            return m_strOrderBy;
        }

        public void SetSelectSqlOrderBy(string strOrderBy)
        {
            m_strOrderBy = (strOrderBy ?? string.Empty).Trim();
            m_strSelect = null;
        }

        /// <summary>Rebuilds the node's statements from the definitions (see RowsetTreeDef.BuildSqlCommand).</summary>
        public void Refresh()
        {
            BuildSqlCommand(true);
        }

        /// <summary>Rebuilds the node's statements, their columns prefixed by their table when bPrefixCol.</summary>
        public void Refresh(bool bPrefixCol)
        {
            BuildSqlCommand(bPrefixCol);
        }

        private SpicingDefinition m_spicing;

        /// <summary>The node's own spicing (its DMLCMD); when empty the rowset's spicing applies.</summary>
        internal SpicingDefinition Spicing
        {
            get { return m_spicing ?? (m_spicing = SpicingDefinition.LoadFromXml(m_data.DmlCmd)); }
            set { m_spicing = value; }
        }

        internal void BuildSqlCommand(bool bPrefixCol)
        {
            m_strSelect = null;
            m_strGroupBy = string.Empty;
            SpicingDefinition sp = Spicing.JoinDefinitions.Count > 0 || Spicing.ComputedFields.Count > 0 || Spicing.SelectSqlCmd != null
                || Spicing.Where != null || Spicing.OrderBy != null || Spicing.InsertSqlCmd != null ? Spicing : m_def.Spicing;
            if (string.IsNullOrEmpty(m_def.TableName) && sp.SelectSqlCmd == null)
            {
                m_strSelectBase = m_strWhere = m_strOrderBy = string.Empty;
                m_strInsert = m_strUpdate = m_strDelete = null;
            }
            else if (sp.SelectSqlCmd != null)
            {
                m_strSelectBase = sp.SelectSqlCmd;
                m_strWhere = m_strOrderBy = string.Empty;
                SqlBuilder.BuildDml(m_def, sp, Name, out m_strInsert, out m_strUpdate, out m_strDelete);
            }
            else
            {
                m_strSelectBase = m_def.BuildSelectBase(sp, bPrefixCol);
                m_strWhere = SqlBuilder.BuildLinkWhere(this, sp, bPrefixCol);
                m_strGroupBy = sp.GroupBy ?? string.Empty;
                m_strOrderBy = m_def.BuildOrderBy(sp, bPrefixCol);
                SqlBuilder.BuildDml(m_def, sp, Name, out m_strInsert, out m_strUpdate, out m_strDelete);
            }
            foreach (RowsetTreeDefNode n in m_nodes)
                n.BuildSqlCommand(bPrefixCol);
        }

        /// <summary>The father key fields this node's rowset also holds (the link to the father line).</summary>
        internal List<FieldDef> LinkFields()
        {
            List<FieldDef> link = new List<FieldDef>();
            if (m_parent != null)
                foreach (FieldDef fd in m_parent.RowsetDef.FieldDefs)
                    if (fd.IsPrimaryKey && m_def.FieldDefs[fd.Name] != null)
                        link.Add(m_def.FieldDefs[fd.Name]);
            return link;
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
