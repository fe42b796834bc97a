/*
 * Parses a definition's attribute text into name/value pairs and looks them up by name without
 * regard to case. Names are unique, so a repeated name keeps only its last value.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace DalteRia
{
    /// <summary>The attributes of a definition, by name; a missing name gives null.</summary>
    public class Attributes : IEnumerable<Attribute>
    {
        private readonly List<Attribute> m_list = new List<Attribute>();

        public Attributes(string strText)
        {
            if (string.IsNullOrEmpty(strText))
                return;
            // Items end at ';' or a line break, and empty items are skipped; "A=1;b=2\nA=3" gives
            // A with 3 and b with 2.
            foreach (string strItem in strText.Split(new[] { ';', '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int i = strItem.IndexOf('=');
                // An item needs a name before its first '=', so "=x" and "x" are dropped, while
                // "k=a=b" keeps "a=b" as the value.
                if (i > 0)
                    Add(strItem.Substring(0, i).Trim(), strItem.Substring(i + 1).Trim());
            }
        }

        public int Count { get { return m_list.Count; } }

        public Attribute this[string strName] { get { return Find(strName); } }

        public Attribute this[int i] { get { return i >= 0 && i < m_list.Count ? m_list[i] : null; } }

        public Attribute Find(string strName)
        {
            return m_list.Find(a => string.Equals(a.Name, strName, StringComparison.OrdinalIgnoreCase));
        }

        public Attribute Add(string strName, string strValue)
        {
            Attribute a = Find(strName);
            if (a == null)
                m_list.Add(a = new Attribute(strName, strValue));
            else
                a.Value = strValue;
            return a;
        }

        public IEnumerator<Attribute> GetEnumerator() { return m_list.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return m_list.GetEnumerator(); }
    }
}
