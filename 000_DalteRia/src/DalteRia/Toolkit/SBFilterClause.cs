/*
 * Holds a selection-list filter as parallel arrays of field names, operators and values, and turns
 * it into a parenthesized SQL condition. BuildCondition adds each value to a shared map under a
 * numbered host-variable name. The numbers come from the map's count, so clauses built into the
 * same map get distinct names. Equals compares every part as joined strings, and GetHashCode uses
 * the field names and values of that same data.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace DalteRia.Toolkit
{
    /// <summary>
    /// A filter of a selection list: one condition per field (its operator and its values: two
    /// for BETWEEN, none for ISNULL/NOTNULL, one otherwise), combined with AND or OR. Serializable:
    /// it keeps the fields by name.
    /// </summary>
    [Serializable]
    public class SBFilterClause
    {
        private readonly string[] m_arrFields;
        private readonly FilterOp[] m_arrOps;
        private readonly string[] m_arrValues;
        private readonly FilterAndOr m_eAndOr;

        public SBFilterClause(FieldDef[] arrFields, FilterOp[] arrOps, string[] arrValues, FilterAndOr eAndOr)
        {
            // Only field names are kept, while the operator and value arrays are stored as passed
            // rather than copied.
            m_arrFields = Array.ConvertAll(arrFields, f => f.Name);
            m_arrOps = arrOps;
            m_arrValues = arrValues;
            m_eAndOr = eAndOr;
        }

        public string[] FieldNames { get { return m_arrFields; } }
        public FilterOp[] Operators { get { return m_arrOps; } }
        public string[] Values { get { return m_arrValues; } }
        public FilterAndOr AndOr { get { return m_eAndOr; } }

        /// <summary>
        /// The condition on a rowset definition's table ("" when no field of the clause is one of
        /// its columns); values become host variables (prefix + number) added to the values map.
        /// </summary>
        public string BuildCondition(RowsetDef def, string strParamPrefix, Dictionary<string, string> values)
        {
            List<string> conds = new List<string>();
            int iValue = 0;
            for (int i = 0; i < m_arrFields.Length; i++)
            {
                FilterOp op = m_arrOps[i];
                // Each operator takes values in order from one flat array: BETWEEN takes two,
                // ISNULL and NOTNULL take none, and every other operator takes one.
                int nValues = op == FilterOp.BETWEEN ? 2 : op == FilterOp.ISNULL || op == FilterOp.NOTNULL ? 0 : 1;
                FieldDef fd = def.FieldDefs[m_arrFields[i]];
                string[] pars = new string[nValues];
                for (int v = 0; v < nValues; v++)
                {
                    // The name is built from the map's count before the value is added, so ":p0"
                    // is paired with key "p0".
                    pars[v] = ":" + strParamPrefix + values.Count;
                    // A value past the end of the array is stored as null.
                    values[strParamPrefix + values.Count] = iValue < m_arrValues.Length ? m_arrValues[iValue] : null;
                    iValue++;
                }
                // The values were numbered before this skip, so later fields still line up with
                // their values.
                if (fd == null || !def.IsTableField(fd))
                    continue;
                string strCol = def.TableName + "." + fd.ColPhysName;
                switch (op)
                {
                    case FilterOp.BETWEEN: conds.Add(strCol + " BETWEEN " + pars[0] + " AND " + pars[1]); break;
                    case FilterOp.ISNULL: conds.Add(strCol + " IS NULL"); break;
                    case FilterOp.NOTNULL: conds.Add(strCol + " IS NOT NULL"); break;
                    case FilterOp.LIKE: conds.Add(strCol + " LIKE " + pars[0]); break;
                    case FilterOp.NOTLIKE: conds.Add(strCol + " NOT LIKE " + pars[0]); break;
                    default: conds.Add(strCol + Operator(op) + pars[0]); break;
                }
            }
            // With prefix "p", an empty map, AND, a BETWEEN on A with "1" and "9", and EQ on B
            // with "x", the result is "(T.A BETWEEN :p0 AND :p1 AND T.B=:p2)".
            return conds.Count == 0 ? string.Empty : "(" + string.Join(m_eAndOr == FilterAndOr.AND ? " AND " : " OR ", conds.ToArray()) + ")";
        }

        private static string Operator(FilterOp op)
        {
            switch (op)
            {
                case FilterOp.NE: return "<>";
                case FilterOp.LT: return "<";
                case FilterOp.LE: return "<=";
                case FilterOp.GT: return ">";
                case FilterOp.GE: return ">=";
                default: return "=";
            }
        }

        /// <summary>
        /// string.Join writes null elements as empty strings, so a null value and "" compare equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            SBFilterClause other = obj as SBFilterClause;
            return other != null && m_eAndOr == other.m_eAndOr && string.Join("\u0001", m_arrFields) == string.Join("\u0001", other.m_arrFields)
                && string.Join("\u0001", Array.ConvertAll(m_arrOps, o => o.ToString())) == string.Join("\u0001", Array.ConvertAll(other.m_arrOps, o => o.ToString()))
                && string.Join("\u0001", m_arrValues) == string.Join("\u0001", other.m_arrValues);
        }

        public override int GetHashCode()
        {
            return string.Join("\u0001", m_arrFields).GetHashCode() ^ string.Join("\u0001", m_arrValues).GetHashCode();
        }
    }
}
