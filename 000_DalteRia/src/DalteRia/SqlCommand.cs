using System;
using System.Data;
using Mono.Data.Sqlite;
using DalteRiaInternal;

namespace DalteRia
{
    /// <summary>
    /// A portable statement with its host variables. SetParameterValue gives a host variable a
    /// value (by name or by its rank among the distinct host variables); the others are read
    /// from the rowsets when the statement runs.
    /// </summary>
    public class SqlCommand : IDisposable
    {
        private readonly Connection m_cnx;
        private readonly PortableSql m_sql;
        private readonly SqlContext m_ctx = new SqlContext();

        internal SqlCommand(Connection cnx, string strSql)
        {
            m_cnx = cnx;
            m_sql = PortableSql.Translate(strSql);
        }

        public Connection Connection { get { return m_cnx; } }

        public int SetParameterValue(string strName, string strValue)
        {
            m_ctx.Values[strName.TrimStart(':')] = strValue;
            return m_sql.IndexOf(strName) < 0 ? (int)ErrorCode.NotFound : 0;
        }

        public int SetParameterValue(string strName, string strValue, FieldType eType)
        {
            return SetParameterValue(strName, strValue);
        }

        public int SetParameterValue(int iIndex, string strValue)
        {
            if (iIndex < 0 || iIndex >= m_sql.Params.Count)
                return (int)ErrorCode.NotFound;
            m_ctx.Values[m_sql.Params[iIndex]] = strValue;
            return 0;
        }

        public int SetParameterValue(int iIndex, string strValue, FieldType eType)
        {
            return SetParameterValue(iIndex, strValue);
        }

        /// <summary>Runs the statement; a "SELECT ... INTO" sets its target fields. 0 when done.</summary>
        public int Execute()
        {
            try
            {
                using (SqliteCommand cmd = m_cnx.Prepare(m_sql, m_ctx))
                {
                    if (m_sql.Into.Count > 0)
                    {
                        using (IDataReader rd = cmd.ExecuteReader())
                            if (rd.Read())
                                for (int i = 0; i < m_sql.Into.Count && i < rd.FieldCount; i++)
                                    m_ctx.Assign(m_cnx.Application, m_sql.Into[i], Connection.ToText(rd.GetValue(i)));
                    }
                    else
                        cmd.ExecuteNonQuery();
                }
                m_cnx.SetResult(null);
            }
            catch (Exception ex)
            {
                m_cnx.SetResult(ex);
            }
            return m_cnx.ReturnCode;
        }

        /// <summary>Runs a query and gives a cursor on its rows. 0 when done.</summary>
        public int Execute(out SqlCursor cursor)
        {
            cursor = null;
            try
            {
                SqliteCommand cmd = m_cnx.Prepare(m_sql, m_ctx);
                cursor = new SqlCursor(cmd, cmd.ExecuteReader());
                m_cnx.SetResult(null);
            }
            catch (Exception ex)
            {
                m_cnx.SetResult(ex);
            }
            return m_cnx.ReturnCode;
        }

        public int Execute(out SqlCursor cursor, SqlOptimization eOpt)
        {
            return Execute(out cursor);
        }

        public void Close()
        {
        }

        public void Dispose()
        {
        }
    }
}
