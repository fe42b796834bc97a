using System.Collections.Generic;

namespace DalteRia
{
    /// <summary>A join of a rowset's spicing: the table joined, on which columns, and the rowset fields it fills.</summary>
    public class JoinDefinition
    {
        private static readonly string[] s_arrTypeNames = { "Inner", "Left Outer", "Right Outer", "Cross" };

        public JoinDefinition(string strSourceTableName, string strJoinTableName)
        {
            SourceTableName = strSourceTableName;
            JoinTableName = strJoinTableName;
            JoinType = JoinTypes.LeftOuter;
            DestinationFields = new List<string>();
            JoinColumns = new List<JoinColumns>();
        }

        public string SourceTableName { get; private set; }
        public string JoinTableName { get; private set; }
        public string JoinTableAlias { get; set; }
        public JoinTypes JoinType { get; set; }
        public List<string> DestinationFields { get; private set; }
        public List<JoinColumns> JoinColumns { get; private set; }

        /// <summary>The join kind as shown: "Inner", "Left Outer", "Right Outer" or "Cross".</summary>
        public string StringJoinType
        {
            get { return s_arrTypeNames[(int)JoinType]; }
            set
            {
                int i = System.Array.FindIndex(s_arrTypeNames, s => string.Equals(s, value, System.StringComparison.OrdinalIgnoreCase));
                JoinType = i < 0 ? JoinTypes.LeftOuter : (JoinTypes)i;
            }
        }

        /// <summary>The name the joined table goes by in the statement.</summary>
        internal string Reference
        {
            get { return string.IsNullOrEmpty(JoinTableAlias) ? JoinTableName : JoinTableAlias; }
        }

        /// <summary>
        /// The FROM clause part: "LEFT OUTER JOIN T A ON S.C=A.C AND ...", or "... USING (C, ...)" when the main table's
        /// columns join those of the same names, so that a where clause the code gives names them unqualified.
        /// </summary>
        internal string BuildClause(string strMainTable)
        {
            string strKind = JoinType == JoinTypes.Inner ? "INNER JOIN" : JoinType == JoinTypes.RightOuter ? "RIGHT OUTER JOIN"
                : JoinType == JoinTypes.Cross ? "CROSS JOIN" : "LEFT OUTER JOIN";
            string strClause = strKind + " " + JoinTableName + (string.IsNullOrEmpty(JoinTableAlias) ? "" : " " + JoinTableAlias);
            if (JoinType == JoinTypes.Cross || JoinColumns.Count == 0)
                return strClause;
            if (JoinType != JoinTypes.RightOuter && string.Equals(SourceTableName, strMainTable, System.StringComparison.OrdinalIgnoreCase)
                && JoinColumns.TrueForAll(c => string.Equals(c.SourceTableColumn, c.JoinTableColumn, System.StringComparison.OrdinalIgnoreCase)))
                return strClause + " USING (" + string.Join(", ", JoinColumns.ConvertAll(c => c.SourceTableColumn).ToArray()) + ")";
            List<string> conds = new List<string>();
            foreach (JoinColumns c in JoinColumns)
                conds.Add(SourceTableName + "." + c.SourceTableColumn + "=" + Reference + "." + c.JoinTableColumn);
            return strClause + " ON " + string.Join(" AND ", conds.ToArray());
        }
    }
}
