/*
 * Holds a line's child rowsets in the order they are added. Lookups by position or by node name
 * give null rather than throwing when nothing matches.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace DalteRia
{
    /// <summary>The child rowsets of a line, one per child node, by position or node name.</summary>
    public class ChildRowsets : IEnumerable<Rowset>
    {
        private readonly List<Rowset> m_list = new List<Rowset>();

        internal void Add(Rowset rs)
        {
            m_list.Add(rs);
        }

        public int Count { get { return m_list.Count; } }

        public Rowset this[int i] { get { return i >= 0 && i < m_list.Count ? m_list[i] : null; } }

        public Rowset this[string strNodeName]
        {
            // Node names compare without regard to case, and the first rowset found wins.
            get { return m_list.Find(rs => string.Equals(rs.Node.Name, strNodeName, StringComparison.OrdinalIgnoreCase)); }
        }

        public IEnumerator<Rowset> GetEnumerator() { return m_list.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return m_list.GetEnumerator(); }
    }
}
