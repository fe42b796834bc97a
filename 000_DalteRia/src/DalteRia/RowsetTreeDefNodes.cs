/*
 * Holds the child nodes of one level of a rowset tree definition in the order they were added,
 * finding them by position or by name ignoring case. Every node added here shares the tree and the
 * father node given at construction. A node made from a rowset definition gets new node data that
 * carries only the rowset name.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace DalteRia
{
    /// <summary>Nodes of one level of a rowset tree definition, by position or name.</summary>
    public class RowsetTreeDefNodes : IEnumerable<RowsetTreeDefNode>
    {
        private readonly List<RowsetTreeDefNode> m_list = new List<RowsetTreeDefNode>();
        private readonly RowsetTreeDef m_treeDef;
        private readonly RowsetTreeDefNode m_parent;

        internal RowsetTreeDefNodes(RowsetTreeDef treeDef, RowsetTreeDefNode parent)
        {
            m_treeDef = treeDef;
            m_parent = parent;
        }

        internal void Add(RowsetTreeDefNode node)
        {
            m_list.Add(node);
        }

        /// <summary>Adds a node for a rowset definition at this level, with its statements built.</summary>
        public RowsetTreeDefNode Add(RowsetDef def)
        {
            // The new node takes this level's father, which is null at the top level.
            RowsetTreeDefNode node = new RowsetTreeDefNode(m_treeDef, m_parent, def, new DalteRiaInternal.RowsetTreeDefData.NodeData { RowsetName = def.Name });
            m_list.Add(node);
            // Statements are built with columns prefixed by their table, as Refresh() does.
            node.BuildSqlCommand(true);
            return node;
        }

        public int IndexOf(RowsetTreeDefNode node)
        {
            return m_list.IndexOf(node);
        }

        public RowsetTreeDefNode Find(string strName)
        {
            return this[strName];
        }

        public int Count { get { return m_list.Count; } }

        /// <summary>
        /// An index out of range gives null rather than throwing.
        /// </summary>
        public RowsetTreeDefNode this[int i] { get { return i >= 0 && i < m_list.Count ? m_list[i] : null; } }

        public RowsetTreeDefNode this[string strName]
        {
            // Add does not reject duplicate names, so the first match in insertion order wins; a
            // missing name gives null.
            get { return m_list.Find(n => string.Equals(n.Name, strName, StringComparison.OrdinalIgnoreCase)); }
        }

        public IEnumerator<RowsetTreeDefNode> GetEnumerator() { return m_list.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return m_list.GetEnumerator(); }
    }
}
