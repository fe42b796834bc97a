/*
 * Plain data holder for one column rename: the table, the new name, and the original logical and
 * physical names.
 */
using System.Windows.Forms;

using DalteRia;

namespace misavia.Normalization
{
    /// <summary>
    /// Carries the same four values that DDTableCtl passes to RepChangeLog.RenameColumn, so a
    /// rename can be stored as one object.
    /// </summary>
    internal class ColumnRename
    {
        #region Fields

        private string m_strTableName;         // Current table name
        private string m_strNewColName;        // New column name
        private string m_strOrgColName;        // Original column name
        private string m_strOrgColPhysName;    // Original column physical name

        #endregion Fields

        #region Methods

        /// <summary>
        /// Stores the values as given without checking them; every property can also be changed
        /// later through its setter.
        /// </summary>
        public ColumnRename(string strTableName, string strNewColName, string strOrgColName, string strOrgColPhysName)
        {
            m_strTableName = strTableName;
            m_strNewColName = strNewColName;
            m_strOrgColName = strOrgColName;
            m_strOrgColPhysName = strOrgColPhysName;
        }

        #endregion Methods

        #region Properties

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

        #endregion Properties
    }
}
