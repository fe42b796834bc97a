using System;
using System.Collections.Generic;

namespace DalteRia.Toolkit.UI
{
    /// <summary>
    /// The translated texts of a window, by item name and attribute. Each entry is one line,
    /// "Item.Attribute=Text" (such as "lblName.Text=Name:" or "lblName.Tooltip=...") or "Item=Text"
    /// for a text asked by its name alone; "\n" in a text stands for a line break. Entries come
    /// from arrays of lines or from message atoms of the application; an item not found is asked of
    /// the father translator.
    /// </summary>
    public class ControlTextTranslatorBase
    {
        protected Dictionary<string, string> m_hash;
        protected ControlTextTranslatorBase m_fatherTranslator;

        public ControlTextTranslatorBase(string[] arrTranslations)
        {
            m_hash = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            MergeDictionary(arrTranslations, true);
        }

        public ControlTextTranslatorBase(Application app, params string[] arrAtomName)
            : this(app, arrAtomName, null)
        {
        }

        /// <summary>
        /// The entries of the message atoms named, in the application's language; atoms that do not
        /// exist are left out.
        /// </summary>
        public ControlTextTranslatorBase(Application app, string[] arrAtomName, ControlTextTranslatorBase fatherTranslator)
            : this(new string[0])
        {
            m_fatherTranslator = fatherTranslator;
            foreach (string strAtomName in arrAtomName)
            {
                if (app.IsAtomExist(strAtomName))
                    MergeDictionary(SplitLines(app.GetAtomText(strAtomName, AtomType.Message)), true);
            }
        }

        /// <summary>
        /// As above; with bMustExist, an atom that does not exist is an error.
        /// </summary>
        public ControlTextTranslatorBase(Application app, string[] arrAtomName, bool bMustExist)
            : this(app, arrAtomName, null)
        {
            foreach (string strAtomName in arrAtomName)
            {
                if (bMustExist && !app.IsAtomExist(strAtomName))
                    throw new ArgumentException("The atom " + strAtomName + " does not exist", "arrAtomName");
            }
        }

        private static string[] SplitLines(string strText)
        {
            return (strText ?? "").Replace("\r\n", "\n").Split('\n');
        }

        private static string GetKey(string strLine)
        {
            int iPos = (strLine == null) ? -1 : strLine.IndexOf('=');
            return (iPos <= 0) ? null : strLine.Substring(0, iPos).Trim();
        }

        /// <summary>
        /// Adds the entries of arrTranslations; an entry already there is replaced when bOverwrite.
        /// </summary>
        public void MergeDictionary(string[] arrTranslations, bool bOverwrite)
        {
            if (arrTranslations == null)
                return;
            foreach (string strLine in arrTranslations)
            {
                string strKey = GetKey(strLine);
                if (strKey != null && (bOverwrite || !m_hash.ContainsKey(strKey)))
                    m_hash[strKey] = strLine.Substring(strLine.IndexOf('=') + 1).Replace("\\n", "\n");
            }
        }

        /// <summary>
        /// The entries of arrTranslations followed by those of arrOtherTranslations; with bOverwrite
        /// an entry of arrOtherTranslations replaces the one of the same item, else it is dropped.
        /// </summary>
        public static string[] MergeTranslations(string[] arrTranslations, string[] arrOtherTranslations, bool bOverwrite)
        {
            List<string> listLines = new List<string>();
            Dictionary<string, int> dictIndex = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
            foreach (string[] arrLines in new string[][] { arrTranslations, arrOtherTranslations })
            {
                foreach (string strLine in arrLines ?? new string[0])
                {
                    string strKey = GetKey(strLine);
                    int iIndex;
                    if (strKey == null)
                        continue;
                    if (!dictIndex.TryGetValue(strKey, out iIndex))
                    {
                        dictIndex.Add(strKey, listLines.Count);
                        listLines.Add(strLine);
                    }
                    else if (bOverwrite)
                        listLines[iIndex] = strLine;
                }
            }
            return listLines.ToArray();
        }

        public string GetItemText(string strItemName)
        {
            return GetItemText(strItemName, "");
        }

        /// <summary>
        /// The text of the item's attribute ("Text", "Tooltip", or none), or null.
        /// </summary>
        public virtual string GetItemText(string strItemName, string strAttrName)
        {
            string strText;
            string strKey = String.IsNullOrEmpty(strAttrName) ? strItemName : strItemName + "." + strAttrName;
            if (!m_hash.TryGetValue(strKey, out strText) && m_fatherTranslator != null)
                strText = m_fatherTranslator.GetItemText(strItemName, strAttrName);
            return strText;
        }
    }
}
