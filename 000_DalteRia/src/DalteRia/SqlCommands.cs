/*
 * Creates statements on the one connection it was given. Every Open returns a new SqlCommand,
 * which translates the text to its portable form when it is constructed.
 */
namespace DalteRia
{
    /// <summary>Opens prepared statements on a connection.</summary>
    public class SqlCommands
    {
        private readonly Connection m_cnx;

        internal SqlCommands(Connection cnx)
        {
            m_cnx = cnx;
        }

        public SqlCommand Open(string strSql)
        {
            return Open(strSql, SqlOptimization.SQL_OPTIMIZE_FOR_DEFAULT);
        }

        public SqlCommand Open(string strSql, SqlOptimization eOpt)
        {
            return new SqlCommand(m_cnx, strSql);
        }
    }
}
