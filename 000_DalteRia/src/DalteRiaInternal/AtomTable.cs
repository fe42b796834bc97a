using System;
using System.Collections.Generic;
using DalteRia;

namespace DalteRiaInternal
{
    /// <summary>The system's atoms (APPSTR): texts, messages and SQL, by name, type and language.</summary>
    internal sealed class AtomTable
    {
        private sealed class Atom
        {
            public AtomType Type;
            public int Language;
            public string Text;
        }

        private readonly Dictionary<string, List<Atom>> m_atoms = new Dictionary<string, List<Atom>>(StringComparer.OrdinalIgnoreCase);

        public void Clear()
        {
            m_atoms.Clear();
        }

        public void Add(string strName, AtomType eType, int iLanguage, string strText)
        {
            List<Atom> list;
            if (!m_atoms.TryGetValue(strName, out list))
                m_atoms[strName] = list = new List<Atom>();
            list.Add(new Atom { Type = eType, Language = iLanguage, Text = strText ?? string.Empty });
        }

        /// <summary>
        /// The best text for a name: the asked type before the others (None asks for any), then
        /// the asked language, the system's language, any language. Null when the name is unknown.
        /// </summary>
        public string Find(string strName, AtomType eType, int iLanguage, int iSystemLanguage)
        {
            List<Atom> list;
            if (strName == null || !m_atoms.TryGetValue(strName, out list))
                return null;
            Atom best = null;
            int iBest = -1;
            foreach (Atom a in list)
            {
                int score = (eType == AtomType.UNDEFINED || a.Type == eType ? 4 : 0)
                    + (a.Language == iLanguage ? 2 : a.Language == iSystemLanguage ? 1 : 0);
                if (score > iBest)
                {
                    best = a;
                    iBest = score;
                }
            }
            return best.Text;
        }
    }
}
