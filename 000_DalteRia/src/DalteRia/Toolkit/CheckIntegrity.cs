using System.Collections.Generic;

namespace DalteRia.Toolkit
{
    /// <summary>
    /// Referential checks on a connection: does a row exist in a table for the current values of
    /// key fields. The statement names each value as ":TABLE.FIELD" (the field's rowset table);
    /// derived classes may rewrite it.
    /// </summary>
    public class CheckIntegrity
    {
        private readonly Connection m_cnx;

        public CheckIntegrity(Connection cnx)
        {
            m_cnx = cnx;
        }

        public Connection Connection { get { return m_cnx; } }

        /// <summary>The select of the rows of a table whose columns equal the fields' values (returning the given columns).</summary>
        protected virtual string BuildReferencedBySqlCmd(Rowset rs, string strTableName, string[] arrPKColList, FieldDef[] arrPKFldList, string[] arrRetColList)
        {
            List<string> conds = new List<string>();
            for (int i = 0; i < arrPKColList.Length && i < arrPKFldList.Length; i++)
                conds.Add(arrPKColList[i] + "=:" + HostName(arrPKFldList[i]));
            string strCols = arrRetColList == null || arrRetColList.Length == 0 ? "1" : string.Join(", ", arrRetColList);
            return "SELECT " + strCols + " FROM " + strTableName + (conds.Count == 0 ? "" : " WHERE " + string.Join(" AND ", conds.ToArray()));
        }

        private static string HostName(FieldDef fd)
        {
            RowsetDef def = fd.RowsetDef;
            return (def == null ? "" : string.IsNullOrEmpty(def.TableName) ? def.Name : def.TableName) + "." + fd.Name;
        }

        /// <summary>Opens the statement with the fields' current values bound.</summary>
        protected SqlCommand OpenCommand(string strSql, FieldDef[] arrFields)
        {
            SqlCommand cmd = m_cnx.SqlCommands.Open(strSql);
            foreach (FieldDef fd in arrFields)
                cmd.SetParameterValue(HostName(fd), fd.Value);
            return cmd;
        }

        /// <summary>True when the table holds a row whose columns equal the fields' values (and the extra condition holds).</summary>
        public bool IsItemExist(Rowset rs, string strTableName, string[] arrColumns, FieldDef[] arrFields, string strAdditionalWhere)
        {
            string strSql = BuildReferencedBySqlCmd(rs, strTableName, arrColumns, arrFields, null);
            if (!string.IsNullOrEmpty(strAdditionalWhere))
                strSql += (strSql.Contains(" WHERE ") ? " " : " WHERE 1=1 ") + strAdditionalWhere;
            SqlCursor cur;
            if (OpenCommand(strSql, arrFields).Execute(out cur) != 0)
                return false;
            using (cur)
                return cur.Fetch() == 0;
        }

        /// <summary>The rows that reference the current values (the given columns of each), for reference checks.</summary>
        public List<string[]> GetReferences(Rowset rs, string strTableName, string[] arrColumns, FieldDef[] arrFields, string[] arrRetColumns)
        {
            List<string[]> rows = new List<string[]>();
            SqlCursor cur;
            if (OpenCommand(BuildReferencedBySqlCmd(rs, strTableName, arrColumns, arrFields, arrRetColumns), arrFields).Execute(out cur) != 0)
                return rows;
            using (cur)
                while (cur.Fetch() == 0)
                {
                    string[] row = new string[cur.ColumnCount];
                    for (int i = 0; i < row.Length; i++)
                        row[i] = cur.GetColumnValue(i);
                    rows.Add(row);
                }
            return rows;
        }
    }
}
