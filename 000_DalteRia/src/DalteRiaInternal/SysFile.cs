using System;
using System.Collections.Generic;
using System.Data;
using System.Xml;
using Mono.Data.Sqlite;
using DalteRia;

namespace DalteRiaInternal
{
    /// <summary>
    /// The export file of a system, section, module or program: an XML document holding, per
    /// repository table, the rows of that scope, one element per non-null column:
    /// &lt;Repository scope="System" system="S"&gt;&lt;Table name="T"&gt;&lt;Row&gt;&lt;COL&gt;value&lt;/COL&gt;...&lt;/Row&gt;...
    /// A table's system column is APPOWNSYSTNAME when it has one, else APPSYSTNAME; tables with
    /// neither (users, for instance) belong to no system.
    /// </summary>
    internal static class SysFile
    {
        public enum Scope { System, Section, Module, Program }

        private sealed class TableInfo
        {
            public string Name, SystemColumn;
            public List<string> Columns = new List<string>();
            public bool Has(string strCol) { return Columns.Exists(c => string.Equals(c, strCol, StringComparison.OrdinalIgnoreCase)); }
        }

        private static List<TableInfo> Tables(SqliteConnection db)
        {
            List<TableInfo> tables = new List<TableInfo>();
            foreach (Dictionary<string, string> r in RepositoryLoader.Query(db, "SELECT name FROM sqlite_master WHERE type='table' ORDER BY name"))
            {
                TableInfo t = new TableInfo { Name = r["name"] };
                foreach (Dictionary<string, string> c in RepositoryLoader.Query(db, "PRAGMA table_info(" + t.Name + ")"))
                    t.Columns.Add(c["name"]);
                t.SystemColumn = t.Has("APPOWNSYSTNAME") ? "APPOWNSYSTNAME" : t.Has("APPSYSTNAME") ? "APPSYSTNAME" : null;
                if (t.SystemColumn != null)
                    tables.Add(t);
            }
            return tables;
        }

        /// <summary>The where clause selecting a scope's rows of a table (null when the table is outside the scope).</summary>
        private static string ScopeWhere(TableInfo t, Scope eScope, SqliteCommand cmd, string strSystem, string strSection, string strModule)
        {
            cmd.Parameters.AddWithValue("@sys", strSystem);
            string strWhere = t.SystemColumn + "=@sys";
            if (eScope == Scope.Section)
            {
                if (!t.Has("SECTFULLPATH"))
                    return null;
                cmd.Parameters.AddWithValue("@sect", strSection);
                strWhere += " AND substr(SECTFULLPATH, 1, length(@sect))=@sect";
            }
            else if (eScope >= Scope.Module)
            {
                // a program's own rows (SYSTAPP, its macros...) are keyed by APPNAME, a module's by MODNAME alone
                string strCol = t.Has("MODNAME") ? "MODNAME" : t.Has("APPNAME") && eScope == Scope.Program ? "APPNAME" : null;
                if (strCol == null)
                    return null;
                cmd.Parameters.AddWithValue("@mod", strModule);
                strWhere += " AND " + strCol + "=@mod";
            }
            return strWhere;
        }

        /// <summary>The settings of a file of rows (export, backup): a text keeps its line breaks, its CR written as a character reference, which the reader keeps.</summary>
        internal static XmlWriterSettings WriterSettings
        {
            get { return new XmlWriterSettings { Indent = true, NewLineHandling = NewLineHandling.Entitize }; }
        }

        /// <summary>Writes the rows a select gives as a Table element (none when there is no row).</summary>
        internal static void WriteTable(XmlWriter w, SqliteCommand cmd, string strTable)
        {
            using (IDataReader rd = cmd.ExecuteReader())
            {
                bool bStarted = false;
                while (rd.Read())
                {
                    if (!bStarted)
                    {
                        w.WriteStartElement("Table");
                        w.WriteAttributeString("name", strTable);
                        bStarted = true;
                    }
                    w.WriteStartElement("Row");
                    for (int i = 0; i < rd.FieldCount; i++)
                    {
                        string strValue = Connection.ToText(rd.GetValue(i));
                        if (strValue != null)
                            w.WriteElementString(rd.GetName(i), strValue);
                    }
                    w.WriteEndElement();
                }
                if (bStarted)
                    w.WriteEndElement();
            }
        }

        /// <summary>Inserts a row whose values the command holds as parameters @p0, @p1... in the order of the columns.</summary>
        internal static void InsertRow(SqliteCommand cmd, string strTable, List<string> cols)
        {
            string[] pars = new string[cols.Count];
            for (int i = 0; i < pars.Length; i++)
                pars[i] = "@p" + i;
            cmd.CommandText = "INSERT INTO " + strTable + " (" + string.Join(", ", cols.ToArray()) + ") VALUES (" + string.Join(", ", pars) + ")";
            cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Writes a scope's rows. A port export (Release81Port, Release82Port: from a repository of
        /// an older format) is marked so, for its import to complete the rows (see Import).
        /// </summary>
        public static int Export(Connection cnx, Scope eScope, string strSystem, string strSection, string strModule, string strFile, Rep eRep = Rep.REP_NULL)
        {
            try
            {
                using (XmlWriter w = XmlWriter.Create(strFile, WriterSettings))
                {
                    w.WriteStartElement("Repository");
                    w.WriteAttributeString("scope", eScope.ToString());
                    w.WriteAttributeString("system", strSystem);
                    if (strSection != null)
                        w.WriteAttributeString("section", strSection);
                    if (strModule != null)
                        w.WriteAttributeString("module", strModule);
                    if (eRep == Rep.Release81Port || eRep == Rep.Release82Port)
                        w.WriteAttributeString("port", eRep.ToString());
                    foreach (TableInfo t in Tables(cnx.Native))
                        using (SqliteCommand cmd = new SqliteCommand(null, cnx.Native))
                        {
                            string strWhere = ScopeWhere(t, eScope, cmd, strSystem, strSection, strModule);
                            if (strWhere == null)
                                continue;
                            cmd.CommandText = "SELECT * FROM " + t.Name + " WHERE " + strWhere;
                            WriteTable(w, cmd, t.Name);
                        }
                    w.WriteEndElement();
                }
                cnx.SetResult(null);
                return ReturnCode.SQL_SUCCESS;
            }
            catch (Exception ex)
            {
                cnx.SetResult(ex);
                return (int)ErrorCode.errGeneralException;
            }
        }

        /// <summary>Deletes the rows of a scope from every repository table (in the open transaction); the tables.</summary>
        private static List<TableInfo> DeleteRows(Connection cnx, Scope eScope, string strSystem, string strSection, string strModule)
        {
            cnx.EnsureTransaction();
            List<TableInfo> tables = Tables(cnx.Native);
            foreach (TableInfo t in tables)
                using (SqliteCommand cmd = new SqliteCommand(null, cnx.Native))
                {
                    string strWhere = ScopeWhere(t, eScope, cmd, strSystem, strSection, strModule);
                    if (strWhere == null)
                        continue;
                    cmd.CommandText = "DELETE FROM " + t.Name + " WHERE " + strWhere;
                    cmd.ExecuteNonQuery();
                }
            return tables;
        }

        /// <summary>Deletes a system, section or module (program) from the repository; 0 when done.</summary>
        public static int Delete(Connection cnx, Scope eScope, string strSystem, string strSection, string strModule, bool bCommit)
        {
            try
            {
                DeleteRows(cnx, eScope, strSystem, strSection, strModule);
                cnx.SetResult(null);
                return bCommit ? cnx.Commit() : ReturnCode.SQL_SUCCESS;
            }
            catch (Exception ex)
            {
                cnx.SetResult(ex);
                cnx.Rollback();
                return (int)ErrorCode.errGeneralException;
            }
        }

        /// <summary>
        /// Imports a file: the rows of its scope are deleted first, then the file's rows are
        /// inserted. A target system, section or module name given here replaces the file's (a
        /// module's key in capitals, its name as typed as given). A row
        /// that another scope already holds fails the import with errProgOrModAlreadyExist. The rows
        /// of a port file (an older format's, which kept no name as typed) take a name's value for
        /// the name-as-typed column the table has beside it (APPSYSTNAMECASE from APPSYSTNAME...).
        /// </summary>
        public static int Import(Connection cnx, string strFile, string strSystem, string strSection, string strModule, bool bCommit)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(strFile);
                XmlElement root = doc.DocumentElement;
                Scope eScope = (Scope)Enum.Parse(typeof(Scope), root.GetAttribute("scope"));
                string strFileSystem = root.GetAttribute("system"), strFileSection = root.GetAttribute("section"), strFileModule = root.GetAttribute("module");
                string strSys = string.IsNullOrEmpty(strSystem) ? strFileSystem : strSystem;
                string strSect = string.IsNullOrEmpty(strSection) ? strFileSection : strSection;
                string strMod = string.IsNullOrEmpty(strModule) ? strFileModule : strModule;
                bool bPort = root.HasAttribute("port");
                List<TableInfo> tables = DeleteRows(cnx, eScope, strSys, strSect, strMod);
                foreach (XmlElement xt in root.SelectNodes("Table"))
                {
                    TableInfo t = tables.Find(x => string.Equals(x.Name, xt.GetAttribute("name"), StringComparison.OrdinalIgnoreCase));
                    if (t == null)
                        continue;
                    foreach (XmlElement xr in xt.SelectNodes("Row"))
                        using (SqliteCommand cmd = new SqliteCommand(null, cnx.Native))
                        {
                            List<string> cols = new List<string>();
                            foreach (XmlElement xc in xr.ChildNodes)
                            {
                                if (!t.Has(xc.Name))
                                    continue;
                                string strValue = xc.InnerText;
                                if (string.Equals(xc.Name, t.SystemColumn, StringComparison.OrdinalIgnoreCase) && strValue == strFileSystem)
                                    strValue = strSys;
                                else if (xc.Name == "SECTFULLPATH" && eScope != Scope.System && !string.IsNullOrEmpty(strFileSection) && strValue.StartsWith(strFileSection, StringComparison.Ordinal))
                                    strValue = strSect + strValue.Substring(strFileSection.Length);
                                else if (xc.Name == "SECTFULLPATH" && eScope >= Scope.Module && !string.IsNullOrEmpty(strSection))
                                    strValue = strSection;
                                else if ((xc.Name == "MODNAME" || xc.Name == "APPNAME") && eScope >= Scope.Module && strValue == strFileModule)
                                    strValue = strMod.ToUpperInvariant();
                                else if ((xc.Name == "MODNAMECASE" || xc.Name == "APPNAMECASE") && eScope >= Scope.Module && strMod != strFileModule && string.Equals(strValue, strFileModule, StringComparison.OrdinalIgnoreCase))
                                    strValue = strMod;
                                cmd.Parameters.AddWithValue("@p" + cols.Count, strValue);
                                cols.Add(xc.Name);
                            }
                            if (bPort)
                                foreach (string strCol in t.Columns)
                                    if (strCol.EndsWith("CASE", StringComparison.OrdinalIgnoreCase) && xr[strCol] == null
                                        && cols.Exists(c => string.Equals(c, strCol.Substring(0, strCol.Length - 4), StringComparison.OrdinalIgnoreCase)))
                                    {
                                        int iBase = cols.FindIndex(c => string.Equals(c, strCol.Substring(0, strCol.Length - 4), StringComparison.OrdinalIgnoreCase));
                                        cmd.Parameters.AddWithValue("@p" + cols.Count, cmd.Parameters["@p" + iBase].Value);
                                        cols.Add(strCol);
                                    }
                            InsertRow(cmd, t.Name, cols);
                        }
                }
                cnx.SetResult(null);
                if (bCommit)
                    cnx.Commit();
                return ReturnCode.SQL_SUCCESS;
            }
            catch (Exception ex)
            {
                cnx.SetResult(ex);
                cnx.Rollback();
                return (int)(Connection.IsDuplicate(ex) ? ErrorCode.errProgOrModAlreadyExist : ErrorCode.errGeneralException);
            }
        }
    }
}
