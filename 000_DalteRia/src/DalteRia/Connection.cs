using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using Mono.Data.Sqlite;
using DalteRiaInternal;

namespace DalteRia
{
    /// <summary>
    /// A named connection to a SQLite database file (its DBFileName option). Statements are the
    /// framework's portable SQL; values always travel as parameters. A transaction opens with the
    /// first write statement and lasts until Commit or Rollback.
    /// </summary>
    public class Connection : DalteRiaObject
    {
        private readonly Application m_app;
        private readonly string m_strName;
        private readonly Dictionary<string, string> m_options = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        private SqliteConnection m_cnx;
        private bool m_bInTransaction;
        private readonly SqlCommands m_commands;

        public Connection(IntPtr pobj) : base(pobj)
        {
            m_app = m_init.App;
            ConnectionInfo info = (ConnectionInfo)m_init.Data;
            m_strName = info.Name;
            m_commands = new SqlCommands(this);
            m_cnx = new SqliteConnection("Data Source=" + info.FileName + ";Version=3;");
            m_cnx.Open();
            using (SqliteCommand cmd = new SqliteCommand("PRAGMA busy_timeout=5000", m_cnx))
                cmd.ExecuteNonQuery();
        }

        public Application Application { get { return m_app; } }
        public string Name { get { return m_strName; } }
        public SqlCommands SqlCommands { get { return m_commands; } }
        public ConnectionEngineId EngineId { get { return ConnectionEngineId.SQLite; } }
        public bool DelayedPrepare { get; set; }
        public bool IsOpen { get { return m_cnx != null; } }

        /// <summary>Result of the last statement: 0, geECREATOR for a row that already exists, else the SQLite error code.</summary>
        public int ReturnCode { get; private set; }
        public string ErrorMessage { get; private set; }

        internal SqliteConnection Native { get { return m_cnx; } }

        public void SetOption(string strName, string strValue)
        {
            m_options[strName] = strValue;
        }

        public string GetOption(string strName)
        {
            string s;
            return m_options.TryGetValue(strName, out s) ? s : null;
        }

        #region Statements
        internal void EnsureTransaction()
        {
            if (!m_bInTransaction)
            {
                using (SqliteCommand cmd = new SqliteCommand("BEGIN", m_cnx))
                    cmd.ExecuteNonQuery();
                m_bInTransaction = true;
            }
        }

        /// <summary>Prepares a native command (a write statement opens the transaction; reads do not, so they hold no lock) for a translated statement with its host variables bound.</summary>
        internal SqliteCommand Prepare(PortableSql sql, SqlContext ctx)
        {
            string strStart = sql.Text.TrimStart();
            if (!(strStart.StartsWith("SELECT", StringComparison.OrdinalIgnoreCase) || strStart.StartsWith("PRAGMA", StringComparison.OrdinalIgnoreCase)))
                EnsureTransaction();
            SqliteCommand cmd = new SqliteCommand(sql.Text, m_cnx);
            for (int i = 0; i < sql.Params.Count; i++)
            {
                string strValue = ctx.Resolve(m_app, sql.Params[i]);
                long lValue;
                cmd.Parameters.AddWithValue("@p" + i, strValue == null ? (object)DBNull.Value
                    : IsIntegerField(sql.Params[i]) && long.TryParse(strValue, out lValue) ? (object)lValue : strValue);
            }
            return cmd;
        }

        /// <summary>True when the host variable ":R.F" names an integer field of the rowset definition R (bound as a number: "1=:R.F" compares as SQLite does with numbers).</summary>
        private bool IsIntegerField(string strName)
        {
            int iDot = strName.IndexOf('.');
            RowsetDef def = iDot < 0 || m_app == null ? null : m_app.RowsetDefs[strName.Substring(0, iDot)];
            FieldDef fd = def == null ? null : def.FieldDefs[strName.Substring(iDot + 1)];
            return fd != null && (fd.Type == FieldType.Integer || fd.Type == FieldType.ptSmallIntCompType || fd.Type == FieldType.ptLongIntCompType);
        }

        internal void SetResult(Exception ex)
        {
            SqliteException sqlEx = ex as SqliteException;
            ReturnCode = ex == null ? 0 : IsDuplicate(ex) ? (int)ErrorCode.geECREATOR : sqlEx != null ? Math.Max(1, (int)sqlEx.ErrorCode) : -1;
            ErrorMessage = ex == null ? null : ex.Message;
            if (ex != null && m_app != null)
                m_app.Errors.Add(ReturnCode, ErrorLevel.EL_VALIDATION_ERROR, ex.Message, m_strName, ObjType.Connection, this);
        }

        /// <summary>True when a statement failed on a unique or primary key already held by another row.</summary>
        internal static bool IsDuplicate(Exception ex)
        {
            SqliteException sqlEx = ex as SqliteException;
            return sqlEx != null && sqlEx.ErrorCode == SQLiteErrorCode.Constraint && sqlEx.Message.IndexOf("unique", StringComparison.OrdinalIgnoreCase) >= 0;
        }

        /// <summary>Runs a statement (host variables from the active rowsets); "SELECT ... INTO" sets the target fields. 0 when done.</summary>
        public int Execute(string strSql)
        {
            return ExecuteIn(new SqlContext(), strSql);
        }

        internal int ExecuteIn(SqlContext ctx, string strSql)
        {
            PortableSql sql = PortableSql.Translate(strSql);
            try
            {
                using (SqliteCommand cmd = Prepare(sql, ctx))
                {
                    if (sql.Into.Count > 0)
                    {
                        using (IDataReader rd = cmd.ExecuteReader())
                            if (rd.Read())
                                for (int i = 0; i < sql.Into.Count && i < rd.FieldCount; i++)
                                    ctx.Assign(m_app, sql.Into[i], ToText(rd.GetValue(i)));
                    }
                    else
                        cmd.ExecuteNonQuery();
                }
                SetResult(null);
            }
            catch (Exception ex)
            {
                SetResult(ex);
            }
            return ReturnCode;
        }

        /// <summary>
        /// Runs a select whose host variables are the properties of oParams (":FldName" for a
        /// property FldName) and reads the first column of its first row into result. 0 when
        /// done, the result left as it was when there is no row.
        /// </summary>
        public int Execute<T>(string strSql, SqlOptimization eOpt, object oParams, ref T result)
        {
            SqlContext ctx = new SqlContext();
            if (oParams != null)
                foreach (System.Reflection.PropertyInfo pi in oParams.GetType().GetProperties())
                    ctx.Values[pi.Name] = Convert.ToString(pi.GetValue(oParams, null), CultureInfo.InvariantCulture);
            try
            {
                using (SqliteCommand cmd = Prepare(PortableSql.Translate(strSql), ctx))
                {
                    object o = cmd.ExecuteScalar();
                    if (o != null && !(o is DBNull))
                        result = (T)Convert.ChangeType(o, typeof(T), CultureInfo.InvariantCulture);
                }
                SetResult(null);
            }
            catch (Exception ex)
            {
                SetResult(ex);
            }
            return ReturnCode;
        }

        public int Execute(string strSql, out SqlCursor cursor)
        {
            return Execute(strSql, SqlOptimization.SQL_OPTIMIZE_FOR_DEFAULT, out cursor);
        }

        /// <summary>Runs a statement and gives a cursor on its rows. 0 when done.</summary>
        public int Execute(string strSql, SqlOptimization eOpt, out SqlCursor cursor)
        {
            cursor = null;
            SqlCommand cmd = m_commands.Open(strSql, eOpt);
            int ret = cmd.Execute(out cursor);
            if (cursor != null)
                cursor.OwnsCommand = cmd;
            else
                cmd.Close();
            return ret;
        }

        public int Commit()
        {
            return EndTransaction("COMMIT");
        }

        public int Rollback()
        {
            return EndTransaction("ROLLBACK");
        }

        private int EndTransaction(string strSql)
        {
            if (!m_bInTransaction)
                return 0;
            try
            {
                using (SqliteCommand cmd = new SqliteCommand(strSql, m_cnx))
                    cmd.ExecuteNonQuery();
                SetResult(null);
            }
            catch (Exception ex)
            {
                SetResult(ex);
            }
            m_bInTransaction = false;
            return ReturnCode;
        }

        /// <summary>Text of a value read from the database (numbers and dates in invariant culture).</summary>
        internal static string ToText(object o)
        {
            if (o == null || o is DBNull)
                return null;
            if (o is DateTime)
                return ((DateTime)o).ToString(FieldDateTime.Format, CultureInfo.InvariantCulture);
            if (o is byte[])
                return Convert.ToBase64String((byte[])o);
            if (o is double || o is float)
                return Convert.ToDecimal(o, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
            return Convert.ToString(o, CultureInfo.InvariantCulture);
        }
        #endregion

        #region Export and import
        /// <summary>Returned when the user cancels the choice of a file.</summary>
        public const int Cancelled = 71;

        /// <summary>The file to use: the one given, else the one the user picks (null when cancelled).</summary>
        private static string AskFile(string strFile, bool bSave, string strDefaultName)
        {
            if (!string.IsNullOrEmpty(strFile))
                return strFile;
            using (System.Windows.Forms.FileDialog dlg = bSave ? (System.Windows.Forms.FileDialog)new System.Windows.Forms.SaveFileDialog() : new System.Windows.Forms.OpenFileDialog())
            {
                dlg.Filter = "Repository files (*.sys)|*.sys|All files (*.*)|*.*";
                dlg.FileName = strDefaultName ?? string.Empty;
                return dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK ? dlg.FileName : null;
            }
        }

        private int Export(SysFile.Scope eScope, string strSystem, string strSection, string strModule, string strFile, Rep eRep = Rep.REP_NULL)
        {
            strFile = AskFile(strFile, true, (strModule ?? strSystem) + ".sys");
            return strFile == null ? Cancelled : SysFile.Export(this, eScope, strSystem, strSection, strModule, strFile, eRep);
        }

        private int Import(string strFile, string strSystem, string strSection, string strModule, bool bCommit)
        {
            strFile = AskFile(strFile, false, null);
            return strFile == null ? Cancelled : SysFile.Import(this, strFile, strSystem, strSection, strModule, bCommit);
        }

        /// <summary>Writes a system to an export file (asked for when empty); 0 when done.</summary>
        public int ExportSystem(string strSystem, string strFile, Rep eRep)
        {
            return Export(SysFile.Scope.System, strSystem, null, null, strFile, eRep);
        }

        public int ExportSystem(IntPtr hwnd, string strSystem, string strFile, string strOptions, Rep eRep)
        {
            return ExportSystem(strSystem, strFile, eRep);
        }

        public int ExportSection(string strSystem, string strSectFullPath, string strFile, Rep eRep)
        {
            return Export(SysFile.Scope.Section, strSystem, strSectFullPath, null, strFile);
        }

        public int ExportModule(string strSystem, string strModule, string strFile, Rep eRep)
        {
            return Export(SysFile.Scope.Module, strSystem, null, strModule, strFile);
        }

        public int ExportProgram(string strSystem, string strProgram, string strFile, Rep eRep)
        {
            return Export(SysFile.Scope.Program, strSystem, null, strProgram, strFile);
        }

        /// <summary>Imports an export file (asked for when empty): the rows of its scope are replaced by the file's. 0 when done.</summary>
        public int ImportSystem(string strFile, Commit eCommit, Replace eReplace, Rep eRep)
        {
            return Import(strFile, null, null, null, eCommit != DalteRia.Commit.COMMIT_FALSE);
        }

        public int ImportSection(string strFile, Commit eCommit, Replace eReplace, Rep eRep)
        {
            return Import(strFile, null, null, null, eCommit != DalteRia.Commit.COMMIT_FALSE);
        }

        public int ImportSection(string strFile, Rep eRep)
        {
            return Import(strFile, null, null, null, true);
        }

        /// <summary>Imports a module file into a system and section, under a module name (empty: the file's).</summary>
        public int ImportModule(string strFile, string strSystem, string strModule, string strSectFullPath, Replace eReplace, Rep eRep)
        {
            return Import(strFile, strSystem, strSectFullPath, strModule, true);
        }

        public int ImportModule(string strFile, Replace eReplace, Rep eRep)
        {
            return Import(strFile, null, null, null, true);
        }

        public int ImportProgram(string strFile, string strSystem, string strProgram, string strSectFullPath, Replace eReplace, Rep eRep)
        {
            return Import(strFile, strSystem, strSectFullPath, strProgram, true);
        }

        public int ImportProgram(string strFile, Replace eReplace, Rep eRep)
        {
            return Import(strFile, null, null, null, true);
        }
        /// <summary>Deletes a system and all it holds from the repository; 0 when done.</summary>
        public int DeleteSystem(string strSystem, Commit eCommit, Rep eRep)
        {
            return SysFile.Delete(this, SysFile.Scope.System, strSystem, null, null, eCommit != DalteRia.Commit.COMMIT_FALSE);
        }

        public int DeleteSection(string strSystem, string strSectFullPath, Commit eCommit, Rep eRep)
        {
            return SysFile.Delete(this, SysFile.Scope.Section, strSystem, strSectFullPath, null, eCommit != DalteRia.Commit.COMMIT_FALSE);
        }

        public int DeleteModule(string strSystem, string strModule, Commit eCommit, Rep eRep)
        {
            return SysFile.Delete(this, SysFile.Scope.Module, strSystem, null, strModule, eCommit != DalteRia.Commit.COMMIT_FALSE);
        }

        public int DeleteProgram(string strSystem, string strProgram, Commit eCommit, Rep eRep)
        {
            return SysFile.Delete(this, SysFile.Scope.Program, strSystem, null, strProgram, eCommit != DalteRia.Commit.COMMIT_FALSE);
        }

        /// <summary>A backup file of tables of this connection, to write (export mode) or to read back (import mode).</summary>
        public BackupTable OpenBackupFile(string strFile, BackupRestoreMode eMode)
        {
            return new BackupTable(m_app, this, strFile, eMode);
        }
        #endregion

        public int Close()
        {
            Dispose();
            return 0;
        }

        protected override void Dispose(bool bDisposing)
        {
            if (m_cnx != null)
            {
                if (m_bInTransaction)
                    Rollback();
                m_cnx.Dispose();
                m_cnx = null;
                if (m_app != null)
                    m_app.Connections.Forget(this);
            }
            base.Dispose(bDisposing);
        }
    }
}
