using System;
using System.Collections.Generic;

namespace DalteRia.Toolkit
{
    /// <summary>
    /// Fills a selection list with the root lines matching filter clauses (and the global
    /// filters). With a direct-search node, the clauses apply to that node's table and the
    /// root lines kept are those that have a matching line there.
    /// </summary>
    [Serializable]
    public class SBSearchMethodFilter : ISBSearchMethod
    {
        private readonly string m_strFilterTreeName;
        private readonly string m_strDirectNodeRowset;
        private readonly SBFilterClause[] m_arrFilters;

        public SBSearchMethodFilter(RowsetTreeDef filterTreeDef) : this(filterTreeDef, null, null)
        {
        }

        public SBSearchMethodFilter(RowsetTreeDef filterTreeDef, RowsetTreeDefNode directNode, SBFilterClause[] arrFilters)
        {
            m_strFilterTreeName = filterTreeDef == null ? null : filterTreeDef.Name;
            m_strDirectNodeRowset = directNode == null ? null : directNode.RowsetDef.Name;
            m_arrFilters = arrFilters ?? new SBFilterClause[0];
        }

        public string Name { get { return m_strFilterTreeName ?? "Filter"; } }
        public string Description { get { return Name; } }
        public SBFilterClause[] Filters { get { return m_arrFilters; } }

        public int Execute(RowsetTree rsTree, SBFilterClause[] arrGlobalFilters, ISBDataAccessV2 dataAccess)
        {
            RowsetTreeDefNode root = rsTree.RowsetTreeDef.Nodes[0];
            RowsetDef rootDef = root.RowsetDef;
            Application app = rsTree.Application;
            RowsetDef directDef = m_strDirectNodeRowset == null ? null : app.RowsetDefs[m_strDirectNodeRowset];
            Dictionary<string, string> values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            List<string> conds = new List<string>();
            foreach (SBFilterClause c in m_arrFilters)
            {
                string strCond = c.BuildCondition(directDef ?? rootDef, "SBF", values);
                // on the root's own table the condition applies as it is (an EXISTS on it would join each line to itself)
                if (strCond.Length > 0 && directDef != null && !string.Equals(directDef.TableName, rootDef.TableName, StringComparison.OrdinalIgnoreCase))
                    strCond = DirectCondition(rootDef, directDef, strCond);
                if (strCond.Length > 0)
                    conds.Add(strCond);
            }
            if (arrGlobalFilters != null)
                foreach (SBFilterClause c in arrGlobalFilters)
                {
                    string strCond = c.BuildCondition(rootDef, "SBF", values);
                    if (strCond.Length > 0)
                        conds.Add(strCond);
                }
            return Read(rsTree, root, conds, values, dataAccess);
        }

        /// <summary>Reads a tree with conditions added to its root's where clause (their values as host variables), then puts the clause back.</summary>
        internal static int Read(RowsetTree rsTree, RowsetTreeDefNode root, List<string> conds, Dictionary<string, string> values, ISBDataAccessV2 dataAccess)
        {
            string strSaveWhere = root.GetSelectSqlWhere();
            try
            {
                root.SetSelectSqlWhere(conds.Count == 0 ? strSaveWhere : (strSaveWhere.Length > 0 ? strSaveWhere + " AND " : "WHERE ") + string.Join(" AND ", conds.ToArray()));
                root.m_whereValues = values;
                return dataAccess.ReadRowsetTree(rsTree);
            }
            finally
            {
                root.SetSelectSqlWhere(strSaveWhere);
            }
        }

        /// <summary>EXISTS on the direct-search table, joined to the root on the key fields both have.</summary>
        private static string DirectCondition(RowsetDef rootDef, RowsetDef directDef, string strCond)
        {
            List<string> join = new List<string>();
            foreach (FieldDef fd in rootDef.FieldDefs)
            {
                FieldDef fdDirect = directDef.FieldDefs[fd.Name];
                if (fd.IsPrimaryKey && fdDirect != null && rootDef.IsTableField(fd) && directDef.IsTableField(fdDirect))
                    join.Add(directDef.TableName + "." + fdDirect.ColPhysName + "=" + rootDef.TableName + "." + fd.ColPhysName);
            }
            join.Add(strCond);
            return "EXISTS (SELECT 1 FROM " + directDef.TableName + " WHERE " + string.Join(" AND ", join.ToArray()) + ")";
        }

        public override bool Equals(object obj)
        {
            SBSearchMethodFilter other = obj as SBSearchMethodFilter;
            return other != null && other.m_strFilterTreeName == m_strFilterTreeName && other.m_strDirectNodeRowset == m_strDirectNodeRowset
                && other.m_arrFilters.Length == m_arrFilters.Length && Array.TrueForAll(m_arrFilters, f => Array.IndexOf(other.m_arrFilters, f) >= 0);
        }

        public override int GetHashCode()
        {
            return (m_strFilterTreeName ?? "").GetHashCode() ^ m_arrFilters.Length;
        }
    }
}
