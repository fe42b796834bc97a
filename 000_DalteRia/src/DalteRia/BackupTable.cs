using System;
using System.Collections.Generic;
using System.Xml;
using Mono.Data.Sqlite;
using DalteRiaInternal;

namespace DalteRia
{
    /// <summary>
    /// A backup file of whole tables: SaveTableList writes their rows (the XML rows of an export
    /// file), LoadTableList puts them back in the connection's tables.
    /// </summary>
    public class BackupTable : IDisposable
    {
        /// <summary>The tables to restore hold rows already (shown before they are replaced).</summary>
        public const int ErrTablesNotEmpty = 31;
        /// <summary>LoadTableList stopped because the tables hold rows already.</summary>
        public const int TablesNotEmpty = 254;

        private readonly Application m_app;
        private readonly Connection m_cnx;
        private readonly string m_strFile;
        private readonly BackupRestoreMode m_eMode;

        internal BackupTable(Application app, Connection cnx, string strFile, BackupRestoreMode eMode)
        {
            m_app = app;
            m_cnx = cnx;
            m_strFile = strFile;
            m_eMode = eMode;
        }

        /// <summary>Writes every row of the tables named (separated by commas) to the file; 0 when done.</summary>
        public int SaveTableList(string strTableList)
        {
            if (m_eMode != BackupRestoreMode.ChangeToExportMode)
                return (int)ErrorCode.errGeneralException;
            try
            {
                using (XmlWriter w = XmlWriter.Create(m_strFile, SysFile.WriterSettings))
                {
                    w.WriteStartElement("Backup");
                    foreach (string strTable in strTableList.Split(','))
                        using (SqliteCommand cmd = new SqliteCommand("SELECT * FROM " + strTable.Trim(), m_cnx.Native))
                            SysFile.WriteTable(w, cmd, strTable.Trim());
                    w.WriteEndElement();
                }
                m_cnx.SetResult(null);
                return 0;
            }
            catch (Exception ex)
            {
                m_cnx.SetResult(ex);
                return (int)ErrorCode.errGeneralException;
            }
        }

        /// <summary>
        /// Puts back the tables of the file (those named, or all when empty) and commits. Tables
        /// that hold rows already are an error (ErrTablesNotEmpty) shown through
        /// DbEngineBeforeDispErr: a handler that makes it fatal leaves them as they are and gets
        /// TablesNotEmpty, else their rows are replaced by the file's. 0 when done.
        /// </summary>
        public int LoadTableList(string strTableList, RestoreMode eMode)
        {
            if (m_eMode != BackupRestoreMode.ChangeToImportMode)
                return (int)ErrorCode.errGeneralException;
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(m_strFile);
                List<string> listWanted = new List<string>();
                foreach (string strTable in strTableList.Split(','))
                    if (strTable.Trim().Length > 0)
                        listWanted.Add(strTable.Trim().ToUpperInvariant());
                List<XmlElement> listTables = new List<XmlElement>();
                List<string> listFull = new List<string>();
                foreach (XmlElement xt in doc.DocumentElement.SelectNodes("Table"))
                {
                    string strTable = xt.GetAttribute("name");
                    if ((listWanted.Count > 0 && !listWanted.Contains(strTable.ToUpperInvariant())) || !System.Text.RegularExpressions.Regex.IsMatch(strTable, @"^\w+$"))
                        continue;
                    listTables.Add(xt);
                    using (SqliteCommand cmd = new SqliteCommand("SELECT COUNT(*) FROM " + strTable, m_cnx.Native))
                        if (Convert.ToInt32(cmd.ExecuteScalar()) > 0)
                            listFull.Add(strTable);
                }
                if ((eMode & RestoreMode.RestoreOnCmdEmptyUDA) != 0 && listFull.Count > 0
                    && !m_app.OnDbEngineBeforeDispErr(new DbErrorEventArgs(ErrTablesNotEmpty, "The tables " + string.Join(", ", listFull.ToArray()) + " hold rows: they are replaced by those of " + m_strFile + ".")))
                    return TablesNotEmpty;
                m_cnx.EnsureTransaction();
                foreach (XmlElement xt in listTables)
                {
                    string strTable = xt.GetAttribute("name");
                    using (SqliteCommand cmd = new SqliteCommand("DELETE FROM " + strTable, m_cnx.Native))
                        cmd.ExecuteNonQuery();
                    foreach (XmlElement xr in xt.SelectNodes("Row"))
                        using (SqliteCommand cmd = new SqliteCommand(null, m_cnx.Native))
                        {
                            List<string> cols = new List<string>();
                            foreach (XmlElement xc in xr.ChildNodes)
                            {
                                cmd.Parameters.AddWithValue("@p" + cols.Count, xc.InnerText);
                                cols.Add(xc.Name);
                            }
                            SysFile.InsertRow(cmd, strTable, cols);
                        }
                }
                m_cnx.SetResult(null);
                return m_cnx.Commit();
            }
            catch (Exception ex)
            {
                m_cnx.SetResult(ex);
                m_cnx.Rollback();
                return (int)ErrorCode.errGeneralException;
            }
        }

        public void Dispose()
        {
        }
    }
}
