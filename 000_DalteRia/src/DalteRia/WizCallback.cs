/*
 * Compares the repository's table definitions for a system, or for one of its sections, with the
 * tables of a data database. It builds CREATE TABLE statements for missing tables and ALTER TABLE
 * ADD COLUMN statements for missing columns, runs them, and commits once every statement has
 * succeeded. The first failing statement rolls back and returns the connection's return code.
 * After the commit, the static WizardClosing event receives the system, the section path, an empty
 * schema, the comma-joined names of the changed tables and the data connection.
 */
using System;
using System.Collections.Generic;
using DalteRiaInternal;

namespace DalteRia
{
    /// <summary>
    /// The database update wizard: brings the data database up to the repository's table
    /// definitions of a system's section (creates the missing tables, adds the missing columns),
    /// then tells the listeners which tables it changed.
    /// </summary>
    public class WizCallback
    {
        public delegate void WizardEventHandler(string strSystem, string strSectFullPath, string strDbSchema, string strSelectedTables, Connection dbConnection);

        public static event WizardEventHandler WizardClosing;

        /// <summary>Runs the update on the data connection given; 0 when done.</summary>
        public static int CallWizardF(IntPtr hwndParent, string strSystem, string strSectFullPath, Connection data)
        {
            Application app = Application.GetApplication();
            Connection rep = app == null ? null : app.RepositoryConnection;
            // Both the application's repository connection and the data connection are required;
            // otherwise ConnectionFailed is returned and nothing is executed.
            if (rep == null || data == null)
                return (int)ErrorCode.ConnectionFailed;
            List<string> changed = new List<string>();
            DDAccess repository = new DDAccess();
            repository.Init(IntPtr.Zero);
            // An empty section path reads the table list with mode 2 and any other path with mode
            // 1; the filter arguments are an empty string and "%".
            repository.DbDrvReadTblListF(strSystem, strSectFullPath, string.IsNullOrEmpty(strSectFullPath) ? 2 : 1, "", "%");
            repository.DbDrvReadTblInfoF(strSystem);
            DDAccess database = new DDAccess();
            database.Init(data.Handle);
            // The data side's table info is read against the repository reader, and its table list
            // then gives the tables that already exist in the data database.
            database.DbDrvReadTblInfoF(repository, "");
            List<string> existing = new List<string>(database.DbDrvGetTblListArr());
            foreach (string strTable in repository.DbDrvGetTblListArr())
            {
                List<string> statements = new List<string>();
                List<string> cols = new List<string>();
                string strCol = null;
                // Columns are read by index, starting at 0, until the reader stops returning
                // success.
                for (int i = 0; repository.DbDrvGetNTblColNameF(strTable, i, ref strCol) == DDAccess.DD_ACC_SUCCESS; i++)
                {
                    int iPos = 0, iType = 0, iSize = 0, iDec = 0, iDummy = 0;
                    bool bNull = true;
                    string strPhys = null;
                    repository.DbDrvGetTblColInfoF(strTable, strCol, ref iPos, ref bNull, ref strPhys, ref iType, ref iSize, ref iDec, true);
                    // A declaration is the physical name, the SQL type and NOT NULL for a
                    // non-nullable column; for example, a type 8 column of size 10 that is not
                    // nullable gives "NAME CHAR(10) NOT NULL".
                    string strDecl = strPhys + " " + SqlType(iType, iSize, iDec) + (bNull ? "" : " NOT NULL");
                    // For a missing table, every column joins the CREATE list. For an existing
                    // table, a column the data side does not report gets an ALTER statement with
                    // NOT NULL removed, because SQLite refuses an added NOT NULL column that has
                    // no default.
                    if (!existing.Contains(strTable))
                        cols.Add(strDecl);
                    else if (database.DbDrvGetTblColInfoF(strTable, strPhys, ref iDummy, ref bNull, ref strCol, ref iType, ref iSize, ref iDec, true) != DDAccess.DD_ACC_SUCCESS)
                        statements.Add("ALTER TABLE " + strTable + " ADD COLUMN " + strDecl.Replace(" NOT NULL", ""));
                }
                // The CREATE statement is built after the column loop, so a new table is created
                // by a single statement holding all of its columns.
                if (cols.Count > 0)
                    statements.Add("CREATE TABLE " + strTable + " (" + string.Join(", ", cols.ToArray()) + ")");
                foreach (string strSql in statements)
                    if (data.Execute(strSql) != 0)
                    {
                        data.Rollback();
                        return data.ReturnCode;
                    }
                // A table counts as changed only when at least one statement ran for it.
                if (statements.Count > 0)
                    changed.Add(strTable);
            }
            // One commit covers every table, so no change is kept unless all tables were processed
            // without error.
            data.Commit();
            // the section handed on is the system's root one when the whole system was updated
            if (WizardClosing != null)
                WizardClosing(strSystem, string.IsNullOrEmpty(strSectFullPath) ? "$ROOT." : strSectFullPath, string.Empty, string.Join(",", changed.ToArray()), data);
            return 0;
        }

        /// <summary>The SQL type of a repository column type.</summary>
        private static string SqlType(int iType, int iSize, int iDec)
        {
            // Maps the repository's numeric column type to an SQLite type. NUMERIC gets a
            // precision only when there are decimals (type 3 with size 10 and 2 decimals gives
            // NUMERIC(10,2)). CHAR gets a size of at least 1. Any unlisted type becomes VARCHAR of
            // its size, or VARCHAR(254) when the size is 0.
            switch (iType)
            {
                case 2: return "DATETIME";
                case 3: return iDec > 0 ? "NUMERIC(" + Math.Max(iSize, 1) + "," + iDec + ")" : "NUMERIC";
                case 4: return "BLOB";
                case 5: case 6: case 11: return "INTEGER";
                case 7: return "REAL";
                case 8: return "CHAR(" + Math.Max(iSize, 1) + ")";
                case 9: return "DATE";
                case 10: return "TIME";
                default: return iSize > 0 ? "VARCHAR(" + iSize + ")" : "VARCHAR(254)";
            }
        }
    }
}
