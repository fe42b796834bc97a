/*
 * Holds one column rename as plain data: the table, the new column name, and the column's original
 * logical and physical names. The constructor stores the values as given and the properties read
 * or replace them. Nothing is validated, so null or empty names pass through unchanged.
 */
namespace sollazo.Normalization
{
   internal class ColumnRename
   {
        private string m_strTableName;
        private string m_strNewColName;
        private string m_strOrgColName;
        private string m_strOrgColPhysName;

        public ColumnRename(string strTableName, string strNewColName, string strOrgColName, string strOrgColPhysName)
        {
            m_strTableName = strTableName;
            m_strNewColName = strNewColName;
            m_strOrgColName = strOrgColName;
            m_strOrgColPhysName = strOrgColPhysName;
        }

        public string TableName
        {
            get { return m_strTableName; }
            set { m_strTableName = value; }
        }

        public string NewColName
        {
            get { return m_strNewColName; }
            set { m_strNewColName = value; }
        }

        public string OrgColName
        {
            get { return m_strOrgColName; }
            set { m_strOrgColName = value; }
        }
        public string OrgColPhysName
        {
            get { return m_strOrgColPhysName; }
            set { m_strOrgColPhysName = value; }
        }

    }
}
