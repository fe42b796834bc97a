/*
 * Represents a tree definition built from RowsetTreeDefData. The constructor wraps each node
 * record in a RowsetTreeDefNode and hangs it under its father's Nodes or at the top level. It then
 * builds every node's SQL statements. Dispose removes the tree from the application's
 * RowsetTreeDefs. Lookups by id or by name walk the tree depth-first and check each node before
 * its children.
 */
using System;
using DalteRiaInternal;

namespace DalteRia
{
    /// <summary>A rowset tree definition: a root node whose child nodes hold rowsets linked to
    /// the father line through the father's primary key fields.</summary>
    public class RowsetTreeDef : DalteRiaObject
    {
        private readonly Application m_app;
        internal readonly RowsetTreeDefData m_data;
        private readonly RowsetTreeDefNodes m_nodes;
        private readonly Attributes m_attributes;
        private readonly RowsetTrees m_trees;

        public RowsetTreeDef(IntPtr pobj) : base(pobj)
        {
            // m_init comes from the base constructor and supplies the application and the data
            // record, so these reads must come before anything that uses them.
            m_app = m_init.App;
            m_data = (RowsetTreeDefData)m_init.Data;
            m_attributes = new Attributes(m_data.Attributes);
            m_trees = new RowsetTrees(this);
            m_nodes = new RowsetTreeDefNodes(this, null);
            // Records are processed in data order, so a father must come before its children; a
            // FatherId of 0 marks a top-level node.
            foreach (RowsetTreeDefData.NodeData nd in m_data.Nodes)
            {
                RowsetDef def = m_app.RowsetDefs[nd.RowsetName];
                // A record whose rowset name is not registered in the application is skipped.
                if (def == null)
                    continue;
                // When the father id is not found, for instance because the father was skipped,
                // the node is attached at the top level instead.
                RowsetTreeDefNode father = nd.FatherId == 0 ? null : FindNodeById(m_nodes, nd.FatherId);
                RowsetTreeDefNode node = new RowsetTreeDefNode(this, father, def, nd);
                (father == null ? m_nodes : father.Nodes).Add(node);
            }
            // Because this method is virtual, an override runs here before a derived class's
            // constructor body has run.
            BuildSqlCommand(true);
        }

        public Application Application { get { return m_app; } }
        public string Name { get { return m_data.Name; } }
        /// <summary>
        /// Falls back to Name when the alternate name is null or empty.
        /// </summary>
        public string AlternateName { get { return string.IsNullOrEmpty(m_data.AlternateName) ? m_data.Name : m_data.AlternateName; } }
        public RowsetTreeDefNodes Nodes { get { return m_nodes; } }
        public Attributes Attributes { get { return m_attributes; } }
        public RowsetTrees RowsetTrees { get { return m_trees; } }
        public bool IsDetached { get { return false; } }

        /// <summary>
        /// The first top-level node.
        /// </summary>
        internal RowsetTreeDefNode Root { get { return m_nodes[0]; } }

        /// <summary>
        /// Pre-order search that tests a node before its children and siblings in list order, so
        /// the first match wins.
        /// </summary>
        private static RowsetTreeDefNode FindNodeById(RowsetTreeDefNodes nodes, int iId)
        {
            foreach (RowsetTreeDefNode n in nodes)
            {
                if (n.Id == iId)
                    return n;
                RowsetTreeDefNode found = FindNodeById(n.Nodes, iId);
                if (found != null)
                    return found;
            }
            return null;
        }

        /// <summary>The node of that name (or of a rowset of that name) anywhere in the tree.</summary>
        public RowsetTreeDefNode FindNode(string strName)
        {
            return FindNode(m_nodes, strName);
        }

        private static RowsetTreeDefNode FindNode(RowsetTreeDefNodes nodes, string strName)
        {
            foreach (RowsetTreeDefNode n in nodes)
            {
                if (string.Equals(n.Name, strName, StringComparison.OrdinalIgnoreCase))
                    return n;
                RowsetTreeDefNode found = FindNode(n.Nodes, strName);
                if (found != null)
                    return found;
            }
            return null;
        }

        public virtual ErrorResult BuildSqlCommand()
        {
            return BuildSqlCommand(true);
        }

        /// <summary>
        /// Builds every node's select (with the default where linking it to its father line and the
        /// key order), insert, update and delete statements. 0 when done.
        /// </summary>
        public virtual ErrorResult BuildSqlCommand(bool bPrefixCol)
        {
            // Only top-level nodes are called here, and the result is always errNoError.
            foreach (RowsetTreeDefNode n in m_nodes)
                n.BuildSqlCommand(bPrefixCol);
            return ErrorCode.errNoError;
        }

        protected override void Dispose(bool bDisposing)
        {
            // The application's list is changed only when bDisposing is true; the base dispose
            // runs in both cases.
            if (bDisposing)
                m_app.RowsetTreeDefs.Remove(this);
            base.Dispose(bDisposing);
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
