using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace DalteRia
{
    /// <summary>Helpers of the application: message formatting, SQL where clauses, folders, wait cursor.</summary>
    public class Tool
    {
        private readonly Application m_app;

        internal Tool(Application app)
        {
            m_app = app;
        }

        /// <summary>Fills a message's %1..%9 markers (and {0}.. markers) with the arguments.</summary>
        public string FormatMessage(string strMessage, params object[] args)
        {
            if (strMessage == null)
                return null;
            string s = Regex.Replace(strMessage, "%([1-9])", m =>
            {
                int i = m.Groups[1].Value[0] - '1';
                return i < args.Length ? Convert.ToString(args[i]) : m.Value;
            });
            try
            {
                return Regex.IsMatch(s, @"\{\d+\}") ? string.Format(s, args) : s;
            }
            catch (FormatException)
            {
                return s;
            }
        }

        public void SetWaitCursor(bool bWait)
        {
            Cursor.Current = bWait ? Cursors.WaitCursor : Cursors.Default;
        }

        /// <summary>The where clause of a select ("WHERE ..."), empty when it has none.</summary>
        public string GetSqlWhere(string strSql)
        {
            Match m = Regex.Match(strSql ?? "", @"\bWHERE\b.*?(?=\s+(ORDER|GROUP)\s+BY\b|$)", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            return m.Success ? m.Value.Trim() : string.Empty;
        }

        /// <summary>The select with its where clause replaced.</summary>
        public string SetSqlWhere(string strSql, string strWhere)
        {
            string strOld = GetSqlWhere(strSql);
            if (strOld.Length > 0)
                return strSql.Replace(strOld, strWhere);
            Match m = Regex.Match(strSql, @"\s+(ORDER|GROUP)\s+BY\b", RegexOptions.IgnoreCase);
            return m.Success ? strSql.Insert(m.Index, " " + strWhere) : strSql + " " + strWhere;
        }

        /// <summary>A folder of the installation (under the install folder, else next to the program); for DIR_PRG the programs' generation log.</summary>
        public string GetDir(DirType eDir)
        {
            string strRoot = Toolkit.Util.GetRepInstallDir();
            if (string.IsNullOrEmpty(strRoot))
                strRoot = AppDomain.CurrentDomain.BaseDirectory;
            switch (eDir)
            {
                case DirType.dtHTMLSRC:
                    // a folder, with its separator: the callers append a system's folder to it
                    return Path.Combine(strRoot, "html") + Path.DirectorySeparatorChar;
                case DirType.DIR_PRG:
                    // the log file of the programs' generation (micro repositories)
                    return Path.Combine(strRoot, "sdprg.log");
                default:
                    return strRoot;
            }
        }

        public int DBErrorCode { get { return m_app.DataConnection == null ? 0 : m_app.DataConnection.ReturnCode; } }
        public string DBErrorMessage { get { return m_app.DataConnection == null ? null : m_app.DataConnection.ErrorMessage; } }
    }
}
