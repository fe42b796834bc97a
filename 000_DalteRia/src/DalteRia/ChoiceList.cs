using System;
using System.Collections.Generic;
using System.Text;
using DalteRiaInternal;

namespace DalteRia
{
    /// <summary>
    /// A list of choices (value, code, description). As text (List) the choices are separated
    /// by commas or line breaks, each one "value=code:description" as the choice list editor writes
    /// it: the value is what a field stores, the code its external value, the description what is
    /// shown; without a value the code is the value, without a description the code is shown.
    /// </summary>
    public class ChoiceList : DalteRiaObject
    {
        private readonly Application m_app;
        private readonly ChoiceType m_type;
        private readonly List<Choice> m_choices = new List<Choice>();

        private sealed class Choice
        {
            public string Code, Value, Desc;
        }

        public ChoiceList(IntPtr pobj) : base(pobj)
        {
            m_app = m_init.App;
            m_type = m_init.Data is ChoiceType ? (ChoiceType)m_init.Data : ChoiceType.CHOICE_TYPE_STRING;
        }

        public Application Application { get { return m_app; } }
        public ChoiceType Type { get { return m_type; } }
        public int Count { get { return m_choices.Count; } }

        public virtual string List
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                foreach (Choice c in m_choices)
                {
                    if (sb.Length > 0)
                        sb.Append(',');
                    sb.Append(c.Value == c.Code ? c.Code : c.Value + "=" + c.Code).Append(c.Desc == null || c.Desc == c.Code ? "" : ":" + c.Desc);
                }
                return sb.ToString();
            }
            set
            {
                m_choices.Clear();
                if (string.IsNullOrEmpty(value))
                    return;
                foreach (string strItem in value.Split(new[] { ',', '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    int iEqual = strItem.IndexOf('=');
                    string strRest = strItem.Substring(iEqual + 1);
                    int iColon = strRest.IndexOf(':');
                    string strCode = (iColon < 0 ? strRest : strRest.Substring(0, iColon)).Trim();
                    m_choices.Add(new Choice { Value = iEqual < 0 ? strCode : strItem.Substring(0, iEqual).Trim(), Code = strCode,
                                               Desc = iColon < 0 ? strCode : strRest.Substring(iColon + 1).Trim() });
                }
            }
        }

        private bool Valid(int i)
        {
            return i >= 0 && i < m_choices.Count;
        }

        public virtual string GetCode(int iIndex) { return Valid(iIndex) ? m_choices[iIndex].Code : null; }
        public virtual string GetValue(int iIndex) { return Valid(iIndex) ? m_choices[iIndex].Value : null; }
        public virtual string GetDesc(int iIndex) { return Valid(iIndex) ? m_choices[iIndex].Desc : null; }

        public virtual int ExtractChoice(int iIndex, out string strValue, out string strCode, out string strDesc)
        {
            strValue = GetValue(iIndex);
            strCode = GetCode(iIndex);
            strDesc = GetDesc(iIndex);
            return Valid(iIndex) ? iIndex + 1 : -1;
        }

        public virtual int FindCode(string strCode)
        {
            return m_choices.FindIndex(c => string.Equals(c.Code, strCode, StringComparison.OrdinalIgnoreCase));
        }

        public int FindValue(string strValue)
        {
            return m_choices.FindIndex(c => string.Equals(c.Value, strValue, StringComparison.OrdinalIgnoreCase));
        }

        public virtual int FindDesc(string strDesc)
        {
            return m_choices.FindIndex(c => string.Equals(c.Desc, strDesc, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>The value of a code (a field's stored value of an external one), null when the code is not in the list.</summary>
        public virtual string ConvertCodeToValue(string strCode)
        {
            int i = FindCode(strCode);
            return i < 0 ? null : m_choices[i].Value;
        }

        public virtual string ConvertValueToCode(string strValue)
        {
            int i = FindValue(strValue);
            return i < 0 ? null : m_choices[i].Code;
        }

        /// <summary>Inserts a choice at a position (the end when out of range). 0 when done.</summary>
        public int AddChoice(string strValue, string strCode, string strDesc, int iIndex)
        {
            Choice c = new Choice { Value = strValue, Code = string.IsNullOrEmpty(strCode) ? strValue : strCode };
            c.Desc = strDesc ?? c.Code;
            m_choices.Insert(iIndex < 0 || iIndex > m_choices.Count ? m_choices.Count : iIndex, c);
            return 0;
        }

        public int AddChoice(string strValue, string strCode)
        {
            return AddChoice(strValue, strCode, null, m_choices.Count);
        }

        public int RemoveChoice(int iIndex)
        {
            if (!Valid(iIndex))
                return (int)ErrorCode.NotFound;
            m_choices.RemoveAt(iIndex);
            return 0;
        }

        public void Clear()
        {
            m_choices.Clear();
        }

        /// <summary>Fills the list from a query on the data connection: value, code, description columns (one column: all three).</summary>
        public int BuildFromDb(string strSql)
        {
            return BuildFromDb(m_app.DataConnection, strSql, SqlOptimization.SQL_OPTIMIZE_FOR_DEFAULT);
        }

        public int BuildFromDb(Connection cnx, string strSql)
        {
            return BuildFromDb(cnx, strSql, SqlOptimization.SQL_OPTIMIZE_FOR_DEFAULT);
        }

        public int BuildFromDb(Connection cnx, string strSql, SqlOptimization eOpt)
        {
            SqlCursor cur;
            int ret = cnx.Execute(strSql, out cur);
            if (ret != 0)
                return ret;
            m_choices.Clear();
            using (cur)
                while (cur.Fetch() == 0)
                {
                    string strValue = cur.GetColumnValue(0);
                    string strCode = cur.ColumnCount > 1 ? cur.GetColumnValue(1) : strValue;
                    string strDesc = (cur.ColumnCount > 2 ? cur.GetColumnValue(2) : null) ?? strCode;
                    m_choices.Add(new Choice { Code = strCode, Value = strValue, Desc = strDesc });
                }
            return 0;
        }

        /// <summary>Merges another list: append what is missing (then sort, but for the appending merges), or remove what the other holds.</summary>
        public int MergeFrom(MergeTypeWithSort eType, ChoiceList other)
        {
            switch (eType)
            {
                case MergeTypeWithSort.RemoveFromListByToList:
                    m_choices.RemoveAll(c => other.FindCode(c.Code) >= 0);
                    return 0;
                default:
                    foreach (Choice c in other.m_choices)
                        if (FindCode(c.Code) < 0)
                            m_choices.Add(new Choice { Code = c.Code, Value = c.Value, Desc = c.Desc });
                    if (eType != MergeTypeWithSort.AppendUniqueToList && eType != MergeTypeWithSort.APPEND_MERGE)
                        Sort(ChoiceSortBy.BY_VALUE, true);
                    return 0;
            }
        }

        public int Sort()
        {
            return Sort(ChoiceSortBy.BY_VALUE, true);
        }

        public int Sort(ChoiceSortBy eBy)
        {
            return Sort(eBy, true);
        }

        public int Sort(ChoiceSortBy eBy, bool bAscending)
        {
            Comparison<Choice> cmp = eBy == ChoiceSortBy.ByCode ? (a, b) => string.Compare(a.Code, b.Code, StringComparison.OrdinalIgnoreCase)
                : eBy == ChoiceSortBy.eDescription ? (a, b) => string.Compare(a.Desc, b.Desc, StringComparison.OrdinalIgnoreCase)
                : (Comparison<Choice>)((a, b) => string.Compare(a.Value, b.Value, StringComparison.OrdinalIgnoreCase));
            m_choices.Sort(bAscending ? cmp : (a, b) => cmp(b, a));
            return 0;
        }

        /// <summary>Shows the choices in a list dialog; the chosen code, or an empty string when cancelled.</summary>
        public string Popup(string strDefaultCode, string strTitle, ChoiceCodeValueIndex eReturn)
        {
            string[] items = m_choices.ConvertAll(c => c.Desc ?? c.Value).ToArray();
            int i = Dialogs.PickFromList(strTitle, items, FindCode(strDefaultCode));
            return i < 0 ? string.Empty : m_choices[i].Code;
        }

        /// <summary>Lets the user pick a choice and puts its code into the field's active external value; 0 when chosen.</summary>
        internal int Popup(string strTitle, FieldDef fd)
        {
            string strCode = Popup(fd.ExtValue, strTitle, ChoiceCodeValueIndex.NoChange);
            if (strCode.Length == 0)
                return 1;
            fd.ExtValue = strCode;
            return 0;
        }
    }
}
