/*
 * Holds a rowset's fields in order, with a case-insensitive map from name to position. IndexOf
 * gives -1, and the indexers give null, for unknown or null names and bad positions.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace DalteRia
{
    /// <summary>The fields of a rowset, by position or by name (names ignore case).</summary>
    public class Fields : IEnumerable<Field>
    {
        private readonly List<Field> m_list = new List<Field>();
        private readonly Dictionary<string, int> m_index = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);

        internal void Add(Field f)
        {
            // A repeated name points the map at the newer position, which hides the earlier field
            // from name lookups.
            m_index[f.Name] = m_list.Count;
            m_list.Add(f);
        }

        public int Count { get { return m_list.Count; } }

        public Field this[int i] { get { return i >= 0 && i < m_list.Count ? m_list[i] : null; } }

        public Field this[string strName]
        {
            get { int i = IndexOf(strName); return i < 0 ? null : m_list[i]; }
        }

        public int IndexOf(string strName)
        {
            int i;
            return strName != null && m_index.TryGetValue(strName, out i) ? i : -1;
        }

        internal Field FirstKey
        {
            // The first field marked as primary key, else the first field, else null for an empty
            // set.
            get { return m_list.Find(f => f.FieldDef.IsPrimaryKey) ?? (m_list.Count > 0 ? m_list[0] : null); }
        }

        public IEnumerator<Field> GetEnumerator() { return m_list.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return m_list.GetEnumerator(); }
    }
}
