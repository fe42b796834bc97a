using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using DalteRiaInternal;

namespace DalteRia
{
    /// <summary>
    /// Data dictionary access: the tables and columns either the repository describes for a
    /// system (Init without a connection) or a database holds (Init with a connection's handle).
    /// Column types are the repository's COLTYPE codes. The DbDrv* methods return 0 (DD_ACC_SUCCESS)
    /// when the thing asked for exists.
    /// </summary>
    public class DDAccess
    {
        public const int DD_ACC_SUCCESS = 0;

        private sealed class Column
        {
            public string Name, PhysName;
            public int Pos, Type, MaxSize, NumDec;
            public bool Null;
        }

        private Connection m_cnx;
        private bool m_bRepository;
        private readonly List<string> m_tables = new List<string>();
        private readonly Dictionary<string, List<Column>> m_columns = new Dictionary<string, List<Column>>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, Column> m_domains = new Dictionary<string, Column>(StringComparer.OrdinalIgnoreCase);

        /// <summary>Reads the repository (no handle) or the database of a connection handle. 0 when done.</summary>
        public int Init(IntPtr hConnection)
        {
            m_bRepository = hConnection == IntPtr.Zero;
            Application app = Application.GetApplication();
            m_cnx = m_bRepository ? (app == null ? null : app.RepositoryConnection) : ObjTable.Get(hConnection) as Connection;
            return m_cnx == null ? (int)ErrorCode.ConnectionFailed : 0;
        }

        private List<Dictionary<string, string>> Query(string strSql, params string[] args)
        {
            return RepositoryLoader.Query(m_cnx.Native, strSql, args);
        }

        /// <summary>
        /// Lists the repository tables of a system in a section (type 0), in the section and its
        /// sub-sections (1) or in every section (2) whose name matches a LIKE pattern.
        /// </summary>
        public int DbDrvReadTblListF(string strSystem, string strSectFullPath, int iSectionType, string strOwner, string strTableName)
        {
            m_tables.Clear();
            string strPattern = string.IsNullOrEmpty(strTableName) ? "%" : strTableName;
            foreach (Dictionary<string, string> r in Query("SELECT TABLENAME, SECTFULLPATH FROM SYSTTABLE WHERE APPSYSTNAME=@s AND TABLENAME LIKE @p ORDER BY TABLENAME", strSystem, strPattern))
            {
                string strSect = r["SECTFULLPATH"] ?? string.Empty;
                if (iSectionType == 2 || string.IsNullOrEmpty(strSectFullPath) || strSect == strSectFullPath
                    || (iSectionType == 1 && strSect.StartsWith(strSectFullPath, StringComparison.Ordinal)))
                    m_tables.Add(r["TABLENAME"]);
            }
            return 0;
        }

        /// <summary>Keeps the listed tables (comma separated) among those read; the number kept.</summary>
        public int DbDrvSelectTblsF(string strTables)
        {
            List<string> keep = new List<string>(Array.ConvertAll((strTables ?? string.Empty).Split(','), t => t.Trim()));
            m_tables.RemoveAll(t => !keep.Exists(k => string.Equals(k, t, StringComparison.OrdinalIgnoreCase)));
            return m_tables.Count;
        }

        /// <summary>Reads the columns of the listed tables and the column domains from the repository.</summary>
        public int DbDrvReadTblInfoF(string strSystem)
        {
            m_columns.Clear();
            m_domains.Clear();
            foreach (Dictionary<string, string> r in Query("SELECT COLNAME, COLTYPE, COLMAXSIZE, COLNUMDEC FROM SYSTCOL WHERE APPSYSTNAME=@s", strSystem))
                m_domains[r["COLNAME"]] = new Column { Name = r["COLNAME"], Type = Int(r["COLTYPE"]), MaxSize = Int(r["COLMAXSIZE"]), NumDec = Int(r["COLNUMDEC"]) };
            foreach (string strTable in m_tables)
            {
                List<Column> cols = new List<Column>();
                foreach (Dictionary<string, string> r in Query("SELECT COLNAME, COLPOS, COLPHYSNAME, COLNULL FROM SYSTTABLECOL WHERE APPSYSTNAME=@s AND TABLENAME=@p ORDER BY COLPOS", strSystem, strTable))
                {
                    Column domain;
                    m_domains.TryGetValue(r["COLNAME"], out domain);
                    cols.Add(new Column
                    {
                        Name = r["COLNAME"], Pos = Int(r["COLPOS"]), PhysName = string.IsNullOrEmpty(r["COLPHYSNAME"]) ? r["COLNAME"] : r["COLPHYSNAME"],
                        Null = Int(r["COLNULL"]) != 0, Type = domain == null ? 0 : domain.Type, MaxSize = domain == null ? 0 : domain.MaxSize, NumDec = domain == null ? 0 : domain.NumDec
                    });
                }
                m_columns[strTable] = cols;
            }
            return 0;
        }

        /// <summary>Reads, from the database, the columns of the tables the repository access lists (those that exist).</summary>
        public int DbDrvReadTblInfoF(DDAccess repository, string strOwner)
        {
            m_tables.Clear();
            m_columns.Clear();
            foreach (string strTable in repository.m_tables)
            {
                List<Dictionary<string, string>> info = Query("PRAGMA table_info(\"" + strTable.Replace("\"", "\"\"") + "\")");
                if (info.Count == 0)
                    continue;
                m_tables.Add(strTable);
                List<Column> cols = new List<Column>();
                foreach (Dictionary<string, string> r in info)
                {
                    Column c = new Column { Name = r["name"], PhysName = r["name"], Pos = Int(r["cid"]) + 1, Null = Int(r["notnull"]) == 0 };
                    ReadType(r["type"] ?? string.Empty, c);
                    cols.Add(c);
                    m_domains[c.Name] = c;
                }
                m_columns[strTable] = cols;
            }
            return 0;
        }

        /// <summary>The repository column type of a declared SQL type (VARCHAR(30) gives 1 and 30).</summary>
        private static void ReadType(string strType, Column c)
        {
            Match m = Regex.Match(strType, @"^\s*(\w+)\s*(?:\(\s*(\d+)\s*(?:,\s*(\d+))?\s*\))?", RegexOptions.IgnoreCase);
            string strName = m.Groups[1].Value.ToUpperInvariant();
            c.MaxSize = m.Groups[2].Success ? Int(m.Groups[2].Value) : 0;
            c.NumDec = m.Groups[3].Success ? Int(m.Groups[3].Value) : 0;
            switch (strName)
            {
                case "INTEGER": case "INT": case "BIGINT": c.Type = 6; break;
                case "SMALLINT": case "TINYINT": c.Type = 5; break;
                case "NUMERIC": case "DECIMAL": c.Type = 3; break;
                case "REAL": case "FLOAT": case "DOUBLE": c.Type = 7; break;
                case "DATETIME": case "TIMESTAMP": c.Type = 2; break;
                case "DATE": c.Type = 9; break;
                case "TIME": c.Type = 10; break;
                case "CHAR": c.Type = 8; break;
                case "BOOLEAN": case "BIT": c.Type = 11; break;
                case "BLOB": c.Type = 4; break;
                default: c.Type = 1; break;
            }
        }

        private static int Int(string s)
        {
            return RepositoryLoader.Int(s);
        }

        public string[] DbDrvGetTblListArr()
        {
            return m_tables.ToArray();
        }

        /// <summary>The names of the column domains read.</summary>
        public string[] DbDrvGetColListArr()
        {
            return new List<string>(m_domains.Keys).ToArray();
        }

        private Column Find(string strTable, string strColumn)
        {
            List<Column> cols;
            return strTable != null && m_columns.TryGetValue(strTable, out cols)
                ? cols.Find(c => string.Equals(c.Name, strColumn, StringComparison.OrdinalIgnoreCase)) : null;
        }

        /// <summary>The n-th (from 0) column of a table.</summary>
        public int DbDrvGetNTblColNameF(string strTable, int iIndex, ref string strColumn)
        {
            List<Column> cols;
            if (strTable == null || !m_columns.TryGetValue(strTable, out cols) || iIndex < 0 || iIndex >= cols.Count)
                return ReturnCode.SQL_NO_DATA_FOUND;
            strColumn = cols[iIndex].Name;
            return DD_ACC_SUCCESS;
        }

        /// <summary>A column domain's type, size and decimals.</summary>
        public int DbDrvGetColInfoF(string strColumn, ref int iType, ref int iMaxSize, ref int iNumDec, bool bExact)
        {
            Column c;
            if (strColumn == null || !m_domains.TryGetValue(strColumn, out c))
                return ReturnCode.SQL_NO_DATA_FOUND;
            iType = c.Type;
            iMaxSize = c.MaxSize;
            iNumDec = c.NumDec;
            return DD_ACC_SUCCESS;
        }

        /// <summary>A table column's position, nullability, physical name, type, size and decimals.</summary>
        public int DbDrvGetTblColInfoF(string strTable, string strColumn, ref int iPos, ref bool bNull, ref string strPhysName, ref int iType, ref int iMaxSize, ref int iNumDec, bool bExact)
        {
            Column c = Find(strTable, strColumn);
            if (c == null)
                return ReturnCode.SQL_NO_DATA_FOUND;
            iPos = c.Pos;
            bNull = c.Null;
            strPhysName = c.PhysName;
            iType = c.Type;
            iMaxSize = c.MaxSize;
            iNumDec = c.NumDec;
            return DD_ACC_SUCCESS;
        }

        /// <summary>True when two column types store the same values (same kind, size and decimals where they count).</summary>
        public bool DbDrvCmpColTypeB(int iType1, int iMaxSize1, int iNumDec1, int iType2, int iMaxSize2, int iNumDec2)
        {
            int k1 = Kind(iType1), k2 = Kind(iType2);
            if (k1 != k2)
                return false;
            if (k1 == 1)
                return iMaxSize1 == 0 || iMaxSize2 == 0 || iMaxSize1 == iMaxSize2;
            if (k1 == 3)
                return iNumDec1 == iNumDec2;
            return true;
        }

        /// <summary>1 text, 2 date and time, 3 decimal, 4 binary, 6 integer.</summary>
        private static int Kind(int iType)
        {
            switch (iType)
            {
                case 1: case 8: return 1;
                case 2: case 9: case 10: return 2;
                case 3: case 7: return 3;
                case 5: case 6: case 11: return 6;
                default: return iType;
            }
        }
    }
}
