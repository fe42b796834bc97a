/*
 * Keeps the application's rowset tree definitions in two places: a list in insertion order for
 * index and enumeration, and a name map that ignores case for lookup. Create builds a definition
 * through the application's object factory and registers it in both.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace DalteRia
{
    /// <summary>The rowset tree definitions of the application, by name (ignoring case); a missing name gives null.</summary>
    public class RowsetTreeDefs : IEnumerable<RowsetTreeDef>
    {
        private readonly List<RowsetTreeDef> m_list = new List<RowsetTreeDef>();
        private readonly Dictionary<string, RowsetTreeDef> m_names = new Dictionary<string, RowsetTreeDef>(StringComparer.OrdinalIgnoreCase);

        internal void Add(RowsetTreeDef def)
        {
            m_list.Add(def);
            // A duplicate name replaces the map entry, so the name then finds the latest
            // definition while the list keeps both.
            m_names[def.Name] = def;
        }

        internal void Remove(RowsetTreeDef def)
        {
            m_list.Remove(def);
            // The name entry is removed only when it still points to this definition, so removing
            // an older duplicate leaves the newer one findable.
            if (ReferenceEquals(this[def.Name], def))
                m_names.Remove(def.Name);
        }

        /// <summary>A new, empty definition (its nodes are added through Nodes.Add).</summary>
        public RowsetTreeDef Create(string strName)
        {
            // Relies on the Application field having been set before Create is called.
            RowsetTreeDef def = Application.CreateObj<RowsetTreeDef>(new DalteRiaInternal.RowsetTreeDefData { Name = strName }, null);
            Add(def);
            return def;
        }

        internal Application Application;

        internal void Clear()
        {
            m_list.Clear();
            m_names.Clear();
        }

        public int Count { get { return m_list.Count; } }

        public RowsetTreeDef this[int i] { get { return i >= 0 && i < m_list.Count ? m_list[i] : null; } }

        public RowsetTreeDef this[string strName]
        {
            get { RowsetTreeDef def; return strName != null && m_names.TryGetValue(strName, out def) ? def : null; }
        }

        public IEnumerator<RowsetTreeDef> GetEnumerator() { return m_list.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return m_list.GetEnumerator(); }
    }
}
