/*
 * Lists the application's macros in load order, and only internal code adds or clears them. Name
 * lookup scans the list for the first macro whose UniqueName matches, ignoring case. Both indexers
 * return null when nothing fits.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace DalteRia
{
    /// <summary>The macros of the application, by position or name.</summary>
    public class Macros : IEnumerable<Macro>
    {
        private readonly List<Macro> m_list = new List<Macro>();

        internal void Add(Macro m) { m_list.Add(m); }
        internal void Clear() { m_list.Clear(); }

        public int Count { get { return m_list.Count; } }
        public Macro this[int i] { get { return i >= 0 && i < m_list.Count ? m_list[i] : null; } }
        public Macro this[string strName]
        {
            // A linear scan, so the cost grows with the number of macros, and a duplicated name
            // resolves to the earliest macro.
            get { return m_list.Find(m => string.Equals(m.UniqueName, strName, StringComparison.OrdinalIgnoreCase)); }
        }

        public IEnumerator<Macro> GetEnumerator() { return m_list.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return m_list.GetEnumerator(); }
    }
}
