/*
 * Holds a rowset definition's field definitions in order, with a case-insensitive name map beside
 * the list. Create records a new FieldDefData in the definition's data and has the application
 * wrap it in a FieldDef. It then indexes that FieldDef through Add, which stamps the field's
 * position. Lookups by a bad index or an unknown or null name return null instead of throwing.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace DalteRia
{
    /// <summary>The field definitions of a rowset definition, by position or by name (names ignore case).</summary>
    public class FieldDefs : IEnumerable<FieldDef>
    {
        private readonly List<FieldDef> m_list = new List<FieldDef>();
        private readonly Dictionary<string, FieldDef> m_names = new Dictionary<string, FieldDef>(StringComparer.OrdinalIgnoreCase);

        internal FieldDefs(RowsetDef def)
        {
            RowsetDef = def;
        }

        public RowsetDef RowsetDef { get; private set; }

        /// <summary>Adds a field to the definition (for rowsets created afterwards).</summary>
        public FieldDef Create(string strName, int iIndex, string strTable, string strColumn, FieldType eType, FieldOptions eOptions,
            int iMinSize, int iMaxSize, int iDecimals, string strDefault, string strChoices, string strValidation, string strMethod)
        {
            // Empty table, default and choice texts become null, and an empty column name falls
            // back to the field name, so Create with name Qty and an empty column maps to column
            // Qty.
            DalteRiaInternal.FieldDefData data = new DalteRiaInternal.FieldDefData
            {
                Name = strName, TableName = string.IsNullOrEmpty(strTable) ? null : strTable, ColName = string.IsNullOrEmpty(strColumn) ? strName : strColumn,
                Type = eType, State = (int)eOptions, MinSize = iMinSize, MaxSize = iMaxSize, Precision = iDecimals,
                DefaultValue = string.IsNullOrEmpty(strDefault) ? null : strDefault, ChoiceText = string.IsNullOrEmpty(strChoices) ? null : strChoices,
            };
            // Appends to the definition's data list and then to this collection, so each new field
            // lands last in both.
            RowsetDef.m_data.Fields.Add(data);
            FieldDef fd = RowsetDef.Application.CreateObj<FieldDef>(data, RowsetDef);
            Add(fd);
            return fd;
        }

        internal void Add(FieldDef fd)
        {
            // The position is the count before insertion, so the first field gets 0.
            fd.m_index = m_list.Count;
            m_list.Add(fd);
            // A repeated name replaces the map entry: both fields stay in the list, but the name
            // finds only the later one.
            m_names[fd.Name] = fd;
        }

        public int Count { get { return m_list.Count; } }

        public FieldDef this[int i] { get { return i >= 0 && i < m_list.Count ? m_list[i] : null; } }

        public FieldDef this[string strName]
        {
            get { FieldDef fd; return strName != null && m_names.TryGetValue(strName, out fd) ? fd : null; }
        }

        /// <summary>The definition of that name, or null.</summary>
        public FieldDef Find(string strName)
        {
            return this[strName];
        }

        public IEnumerator<FieldDef> GetEnumerator() { return m_list.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return m_list.GetEnumerator(); }
    }
}
