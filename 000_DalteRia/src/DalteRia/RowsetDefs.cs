/*
 * Holds rowset definitions in order, with a case-insensitive name map beside the list; unknown
 * names and out-of-range positions give null. Create asks the application in the Application field
 * to build a definition from a fresh RowsetDefData and then registers it. That field must
 * therefore be set before Create is called. Remove keeps the name map consistent when two
 * definitions share a name.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace DalteRia
{
    /// <summary>The rowset definitions of the application, by name (ignoring case); a missing name gives null.</summary>
    public class RowsetDefs : IEnumerable<RowsetDef>
    {
        private readonly List<RowsetDef> m_list = new List<RowsetDef>();
        private readonly Dictionary<string, RowsetDef> m_names = new Dictionary<string, RowsetDef>(StringComparer.OrdinalIgnoreCase);

        internal void Add(RowsetDef def)
        {
            m_list.Add(def);
            m_names[def.Name] = def;
        }

        internal void Remove(RowsetDef def)
        {
            m_list.Remove(def);
            // The name is dropped only when it still maps to this definition. A later definition
            // with the same name, which replaced the entry in Add, therefore stays findable.
            if (ReferenceEquals(this[def.Name], def))
                m_names.Remove(def.Name);
        }

        /// <summary>A new definition without fields (they are added through FieldDefs.Create), read from a table or from memory.</summary>
        public RowsetDef Create(string strName, string strTableName)
        {
            // The one-argument form passes true for the keep flag.
            return Create(strName, strTableName, true);
        }

        public RowsetDef Create(string strName, string strTableName, bool bKeep)
        {
            // An empty table name is stored as null, and the definition joins both the list and
            // the name map.
            RowsetDef def = Application.CreateObj<RowsetDef>(new DalteRiaInternal.RowsetDefData { Name = strName, TableName = string.IsNullOrEmpty(strTableName) ? null : strTableName }, null);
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

        public RowsetDef this[int i] { get { return i >= 0 && i < m_list.Count ? m_list[i] : null; } }

        public RowsetDef this[string strName]
        {
            get { RowsetDef def; return strName != null && m_names.TryGetValue(strName, out def) ? def : null; }
        }

        public IEnumerator<RowsetDef> GetEnumerator() { return m_list.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return m_list.GetEnumerator(); }
    }
}
