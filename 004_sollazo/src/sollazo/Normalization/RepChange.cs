/*
 * Keeps an in-memory catalogue of repository columns, stages column creations and renames against
 * it, and writes them to the repository in one transaction. LoadListOfColsFromRep fills the
 * catalogue from SYSTCOL rows whose section path is a dotted prefix of the given path.
 * CreateColumn and RenameColumn then stage changes. ApplyChanges inserts only those new columns
 * that some rename targets, runs the renames, and then commits or rolls back. DiscardChanges
 * undoes staged work in memory only, while the public DeleteCols removes columns from SYSTCOL and
 * from the catalogue.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;

namespace sollazo.Normalization
{
    /// <summary>
    /// One column's name, type code, maximum size and decimal count, plus whether a SYSTCOL row
    /// already exists for it.
    /// </summary>
    public class Column
    {
        #region private members

        private string m_strColName;
        private int m_iColType;
        private int m_iColMaxSize;
        private int m_iColNumDec;
        /// <summary>
        /// False marks a column created only in memory; ApplyChanges sets it to true once the
        /// insert succeeds, and later uses it to sort created columns from unused ones.
        /// </summary>
        private bool m_bExistsInRep;
        #endregion

        #region constructor

        public Column(string strColName, int iColType, int iColMaxSize, int iColNumDec, bool bExistsInRep)
        {
            m_strColName = strColName;
            m_iColType = iColType;
            m_iColMaxSize = iColMaxSize;
            m_iColNumDec = iColNumDec;
            m_bExistsInRep = bExistsInRep;
        }
        #endregion

        #region Properties

        public string ColName
        {
            get { return m_strColName; }
            set { m_strColName = value; }
        }

        public int ColType
        {
            get { return m_iColType; }
            set { m_iColType = value; }
        }

        public int ColMaxSize
        {
            get { return m_iColMaxSize; }
            set { m_iColMaxSize = value; }
        }

        public int ColNumDec
        {
            get { return m_iColNumDec; }
            set { m_iColNumDec = value; }
        }

        public bool ExistsInRep
        {
            get { return m_bExistsInRep; }
            set { m_bExistsInRep = value; }
        }
        #endregion

    }

    /// <summary>
    /// Stages column edits for one section and applies them through the DalteRia repository
    /// connection, leaving commit or rollback to ApplyChanges and the public DeleteCols.
    /// </summary>
    public class RepChange
    {
        #region Consts for SQL Stmts

        //Repository tables in which a column gets renamed
        private string[] m_arrRenameTables = new string[] { "SYSTTABLECOL","SYSTTABLEINDCOL", "SYSTTABLEFKCOL" };

        //SQL command to update logical name of the column
        private const string m_strSqlRenameCmd =
            "UPDATE {0} SET COLNAME=:NEWCOLNAME WHERE APPSYSTNAME=:APPSYSTNAME AND TABLENAME=:TABLENAME " +
            " AND COLNAME=:OLDCOLNAME";

        //SQL command to update physical names of the column
        private const string m_strSqlPhysicalCmd =
           "UPDATE SYSTTABLECOL SET COLPHYSNAME=:COLPHYSNAME WHERE APPSYSTNAME=:APPSYSTNAME " +
           "AND TABLENAME=:TABLENAME AND COLNAME=:COLNAME";

        //SQL command to load the columns of the section paths
        private const string m_strSqlCmdLoadCols =
           "SELECT COLNAME, COLNAMECASE, COLTYPE, COLMAXSIZE, COLNUMDEC FROM SYSTCOL WHERE APPSYSTNAME=:APPSYSTNAME AND (SECTFULLPATH='{0}.')" +
            " ORDER BY COLNAME";

        //SQL command to create a column
        private const string m_strSqlCreateColCmd =
            "INSERT INTO SYSTCOL(APPSYSTNAME,SECTFULLPATH,COLNAME,COLSYNONYM,COLFULLNAME,COLTYPE,COLMAXSIZE,COLNUMDEC" +
            ",COLAUTHOR,COLVERSION,COLCREATION,COLMODIF,COLDESC,COLNAMECASE) " +
            "VALUES (:APPSYSTNAME, :SECTFULLPATH, :COLNAME, NULL, NULL, :COLTYPE, :COLMAXSIZE, :COLNUMDEC, " +
            "'Automatic', '1', SD_CURRENT_TIMESTAMP, SD_CURRENT_TIMESTAMP,NULL, :COLNAMECASE)";

        //SQL command to read the columns that are not used
        private const string m_strSqlUnusedColsCmd =
            "SELECT COLNAME, COLNAMECASE FROM SYSTCOL WHERE (APPSYSTNAME = :APPSYSTNAME) AND (SECTFULLPATH = :SECTFULLPATH) " +
            "AND COLNAME NOT IN(SELECT COLNAME FROM SYSTTABLECOL WHERE (APPSYSTNAME = :APPSYSTNAME) UNION SELECT COLNAME FROM SYSTQUEST WHERE (APPSYSTNAME = :APPSYSTNAME))";

        //SQL command to delete columns
        private const string m_strSqlDelColsCmd =
            "DELETE FROM SYSTCOL WHERE (APPSYSTNAME = :APPSYSTNAME) AND (SECTFULLPATH = :SECTFULLPATH) " +
            "AND COLNAME IN ('{0}')";

        #endregion
        #region Private Members

        //List of all the columns in repository
        private SortedList<string, Column> m_lstColumns;
        //List of all the created columns but not saved into repository
        private List<Column> m_lstColumnsCreated;
        //List of all the column names that has been renamed
        private List<ColumnRename> m_lstColumnRenames;

        #endregion

        #region Constructors

        public RepChange()
        {
            m_lstColumns = new SortedList<string, Column>();
            m_lstColumnRenames = new List<ColumnRename>();
            m_lstColumnsCreated = new List<Column>();
        }

        #endregion


        #region Properties

        /// <summary>
        /// Only staged renames and staged creations count; columns loaded from the repository are
        /// created with bExistsInRep true, so loading alone never makes the object dirty.
        /// </summary>
        public bool IsDirty
        {
            get
            {
                return m_lstColumnRenames.Count > 0 || m_lstColumnsCreated.Count > 0;
            }
        }

        /// <summary>
        /// Keys are upper-cased names, so lookups ignore case. This returns the live list, so
        /// adding entries through it skips the tracking of created columns.
        /// </summary>
        public SortedList<string, Column> Columns
        {
            get
            {
                return m_lstColumns;
            }
        }

        #endregion

        
        #region private methods
        /// <summary>
        /// Returns the first staged rename whose original name and table match, ignoring case, or
        /// null when none does.
        /// </summary>
        private ColumnRename FindColumnRenameEntry(string strTableName, string strColName)
        {
            ColumnRename objEntry = null;
            foreach (ColumnRename objRenameEntry in m_lstColumnRenames)
            {
                if (objRenameEntry.OrgColName.Equals(strColName, StringComparison.OrdinalIgnoreCase) &&
                        objRenameEntry.TableName.Equals(strTableName, StringComparison.OrdinalIgnoreCase))
                {
                    objEntry = objRenameEntry;
                    break;
                }
            }
            return objEntry;
        }

        /// <summary>
        /// Checks the target name of every staged rename in any table, ignoring case; ApplyChanges
        /// uses this to decide whether a new column is worth inserting.
        /// </summary>
        private bool IsNewColumnUsed(string strNewColName)
        {
            bool bIsUsed = false;

            foreach (ColumnRename objRenameEntry in m_lstColumnRenames)
            {
                if (objRenameEntry.NewColName.Equals(strNewColName,StringComparison.OrdinalIgnoreCase))
                {
                    bIsUsed = true;
                    break;
                }
            }
            return bIsUsed;

        }
        #endregion

        #region public methods
        /// <summary>
        /// A second call with the same table and old name reuses the existing entry and only
        /// replaces its target, keeping the first physical name. If the new target equals the
        /// original name ignoring case, the entry is dropped, so renaming a column back cancels the
        /// change.
        /// </summary>
        public void RenameColumn(string strTableName, string strNewColName, string strOldColName, string strOldColPhysName)
        {
            ColumnRename objEntry = null;

            objEntry = FindColumnRenameEntry(strTableName, strOldColName);

            if (objEntry == null)
            {
                objEntry = new ColumnRename(strTableName, strNewColName, strOldColName, strOldColPhysName);
                m_lstColumnRenames.Add(objEntry);
            }
            else
            {
                objEntry.NewColName = strNewColName;
                if (objEntry.NewColName.Equals(objEntry.OrgColName, StringComparison.OrdinalIgnoreCase))
                {
                    m_lstColumnRenames.Remove(objEntry);
                }
            }

        }
        /// <summary>
        /// Upper-cases the name to match the catalogue keys and returns null when it is absent; a
        /// null name throws.
        /// </summary>
        public Column FindColumnEntry(string strColName)
        {
            Column objColumnEntry = null;
            int iIndex = this.Columns.IndexOfKey(strColName.ToUpper());
            if (iIndex != -1)
            {
                objColumnEntry = this.Columns.Values[iIndex];
            }
            return objColumnEntry;

        }

        /// <summary>
        /// Returns false and changes nothing when the name already exists ignoring case. The column
        /// keeps its given casing but is keyed upper-case, and only columns not yet in the
        /// repository are staged for ApplyChanges.
        /// </summary>
        public bool CreateColumn(string strColName, int iColType, int iColMaxSize, int iColNumDec, bool bExistsInRep)
        {
            bool bCreated = false;
            //Check if already there, ignore
            Column objColumn = FindColumnEntry(strColName);

            if (objColumn == null)
            {
                objColumn = new Column(strColName, iColType, iColMaxSize, iColNumDec, bExistsInRep);
                this.Columns.Add(strColName.ToUpper(), objColumn);
                if (bExistsInRep == false)
                {
                    m_lstColumnsCreated.Add(objColumn);
                }
                bCreated = true;
            }
            return bCreated;
        }

        /// <summary>
        /// Returns the staged new column names in the order they were created.
        /// </summary>
        public string[] GetNewCols()
        {
            string[] strNewCols = new string[m_lstColumnsCreated.Count];
            int iCount = 0;
            foreach (Column objColumn in m_lstColumnsCreated )
            {
                strNewCols[iCount++] = objColumn.ColName;
            }
            return strNewCols;

        }
        /// <summary>
        /// Removes the staged new columns from the catalogue and drops all staged renames; columns
        /// loaded from the repository stay.
        /// </summary>
        public void DiscardChanges()
        {
            foreach (Column objColumn in m_lstColumnsCreated)
            {
                m_lstColumns.Remove(objColumn.ColName.ToUpper());
            }
            m_lstColumnsCreated.Clear();
            m_lstColumnRenames.Clear();
        }

        /// <summary>
        /// Inserts run first and renames second, and the first failure in either phase stops the
        /// work and rolls back, with the error text taken from app.Tool.DBErrorMessage. On success
        /// it commits, then splits the staged columns into lstCreatedCols and lstUnusedNewCols and
        /// clears both staging lists. On failure both staging lists are kept, so the caller can
        /// retry or call DiscardChanges.
        /// </summary>
        public bool ApplyChanges(DalteRia.Application app, string strSystem, string strSectFullPath, out List<string> lstCreatedCols, out List<string> lstUnusedNewCols, out string strError)
        {
            bool bRetVal = true;

            lstUnusedNewCols = new List<string>();
            lstCreatedCols = new List<string>(m_lstColumnsCreated.Count);

            foreach (Column objColumn in m_lstColumnsCreated)
            {
                // A new column that no rename targets is not inserted, so it keeps ExistsInRep
                // false and lands in lstUnusedNewCols.
                if (IsNewColumnUsed(objColumn.ColName))
                {
                    //New Column is used
                    if (CreateColumnInRep(app, strSystem, strSectFullPath, objColumn.ColName, objColumn.ColType,
                           objColumn.ColMaxSize, objColumn.ColNumDec))
                    {
                        objColumn.ExistsInRep = true;
                    }
                    else
                    {
                        bRetVal = false;
                        break;
                    }
                }
            }

            if (bRetVal)
            {
                // Names are upper-cased because the repository stores COLNAME upper-case, as
                // CreateColumnInRep does.
                foreach (ColumnRename objColRename in m_lstColumnRenames)
                {
                    //Rename Column Logical name
                    if (!RenameLogicalColumnInRep(app, strSystem, strSectFullPath, objColRename.TableName.ToUpper(),
                        objColRename.OrgColName.ToUpper(), objColRename.OrgColPhysName.ToUpper(),
                        objColRename.NewColName.ToUpper()))
                    {
                        bRetVal = false;
                        break;
                    }
                }

            }
            
            if (bRetVal)
            {
                app.RepositoryConnection.Commit();
                strError = String.Empty;
                foreach (Column objColumn in m_lstColumnsCreated)
                {
                    if (objColumn.ExistsInRep == false)
                    {
                        lstUnusedNewCols.Add(objColumn.ColName);
                    }
                    else
                    {
                        lstCreatedCols.Add(objColumn.ColName);
                    }
                }
                // This overload only drops the unused names from the catalogue; they were never
                // inserted, so no DELETE is needed.
                DeleteCols(lstUnusedNewCols);
                
                m_lstColumnsCreated.Clear();

                m_lstColumnRenames.Clear();

            }
            else
            {
                // The message is read before the rollback.
                strError = app.Tool.DBErrorMessage;
                app.RepositoryConnection.Rollback();
                lstUnusedNewCols.Clear();
            }
            return bRetVal;
        }
        

        /// <summary>
        /// Removes the names from the catalogue only; names not present are ignored by
        /// SortedList.Remove.
        /// </summary>
        private void DeleteCols(List<string> lstCols)
        {
            foreach (string strColName in lstCols)
            {
                m_lstColumns.Remove(strColName.ToUpper());
            }
        }

        /// <summary>
        /// Throws when the query fails. The rows are added through CreateColumn as already in the
        /// repository, so they are not staged, and a name seen earlier in the fetch is skipped.
        /// </summary>
        public void LoadListOfColsFromRep(DalteRia.Application app, string strSystemName, string strSectionFullPath)
        {
            string strSql = String.Empty;
            string strColName;

            DalteRia.SqlCommand sqlCommand;
            DalteRia.SqlCursor sqlCursor;
            string[] arrNodes;
            string strPaths = String.Empty;
                    
            int iColType = 0;
            int iColMaxSize = 0;
            int iColNumDec = 0;

            // Apostrophes are doubled because the path nodes are pasted into the SQL text, not
            // bound as parameters.
            arrNodes = strSectionFullPath.Replace("'", "''").Split('.');
            // Each node becomes the running prefix. For example, "A.B.C." splits into A, B, C and
            // an empty tail, which become A, A.B, A.B.C and "A.B.C.".
            for (int iCount = 1; iCount < arrNodes.Length; iCount++)
            {
                arrNodes[iCount] = arrNodes[iCount - 1] + "." + arrNodes[iCount];
            }
            // The last node is left out of the join. For "A.B.C." the format yields
            // SECTFULLPATH='A.' OR SECTFULLPATH = 'A.B.' OR SECTFULLPATH = 'A.B.C.'; a path
            // without a trailing dot would drop its own last segment.
            strPaths = String.Join("." + "' OR SECTFULLPATH = '", arrNodes, 0, arrNodes.Length-1);

            strSql = String.Format(m_strSqlCmdLoadCols,strPaths);

            using (sqlCommand = app.RepositoryConnection.SqlCommands.Open(strSql))
            {

                sqlCommand.SetParameterValue("APPSYSTNAME", strSystemName);
                if (sqlCommand.Execute(out sqlCursor) != 0)
                {
                    throw new Exception("Cannot read list of columns");
                }

                using (sqlCursor)
                {
                    while (sqlCursor.Fetch() == DalteRia.BSFetchStatus.BSResultOk)
                    {
                        // Prefers COLNAMECASE, the cased name in column 1, and falls back to
                        // COLNAME when it is empty. Empty size or decimal values become 0 below,
                        // while COLTYPE is converted as is.
                        strColName = string.IsNullOrEmpty(sqlCursor.GetColumnValue(1))? sqlCursor.GetColumnValue(0): sqlCursor.GetColumnValue(1);
                        iColType = Convert.ToInt32(sqlCursor.GetColumnValue(2));
                        iColMaxSize = (sqlCursor.GetColumnValue(3) == String.Empty) ? 0 : Convert.ToInt32(sqlCursor.GetColumnValue(3));
                        iColNumDec = (sqlCursor.GetColumnValue(4) == String.Empty) ? 0 : Convert.ToInt32(sqlCursor.GetColumnValue(4));
                        this.CreateColumn(strColName, iColType, iColMaxSize, iColNumDec, true);
                    }
                }
            }
        }

        /// <summary>
        /// Updates COLNAME in all three repository tables for the given table and old name,
        /// stopping at the first failed statement. It does not commit; ApplyChanges does.
        /// </summary>
        public bool RenameLogicalColumnInRep(DalteRia.Application app, string strSystem, string strSectFullPath, string strTableName, string strColName, string strColPhysName, string strNewColName)
        {
            bool bRetVal = true;
            DalteRia.SqlCommand sqlCommand;
            string strSql = String.Empty;

            //rename the column in all the tables
            foreach (string strTable in m_arrRenameTables)
            {
                strSql = String.Format(m_strSqlRenameCmd, strTable);

                using (sqlCommand = app.RepositoryConnection.SqlCommands.Open(strSql))
                {
                    sqlCommand.SetParameterValue("NEWCOLNAME", strNewColName);
                    sqlCommand.SetParameterValue("APPSYSTNAME", strSystem);
                    sqlCommand.SetParameterValue("TABLENAME", strTableName);
                    sqlCommand.SetParameterValue("OLDCOLNAME", strColName);

                    if (sqlCommand.Execute() != 0)
                    {
                        bRetVal = false;
                        break;
                    }
                }
            }


            // When the physical name equals the old logical name, the SYSTTABLECOL row, now found
            // under the new name, gets COLPHYSNAME set to the old name, so the physical column
            // keeps its name. This must follow the rename, because its WHERE uses the new name.
            // The test is an exact comparison, and ApplyChanges passes both values upper-cased.
            if (bRetVal && (strColPhysName == strColName))
            {
                using (sqlCommand = app.RepositoryConnection.SqlCommands.Open(m_strSqlPhysicalCmd))
                {
                    sqlCommand.SetParameterValue("APPSYSTNAME", strSystem);
                    sqlCommand.SetParameterValue("COLPHYSNAME", strColName);
                    sqlCommand.SetParameterValue("TABLENAME", strTableName);
                    sqlCommand.SetParameterValue("COLNAME", strNewColName);

                    if (sqlCommand.Execute() != 0)
                    {
                        bRetVal = false;
                    }
                }
            }

            return bRetVal;
        }
        /// <summary>
        /// Stores COLNAME upper-case and the given casing in COLNAMECASE, with the numbers sent as
        /// strings. It does not commit, so the insert stays inside the transaction that
        /// ApplyChanges commits or rolls back.
        /// </summary>
        public bool CreateColumnInRep(DalteRia.Application app, string strSystem, string strSectFullPath, string strColName, int iColType, int iColMaxSize, int iColNumDec)
        {
            bool bRetVal = true;
            DalteRia.SqlCommand sqlCommand;

            using (sqlCommand = app.RepositoryConnection.SqlCommands.Open(m_strSqlCreateColCmd))
            {
                sqlCommand.SetParameterValue("APPSYSTNAME", strSystem);
                sqlCommand.SetParameterValue("SECTFULLPATH", strSectFullPath);
                sqlCommand.SetParameterValue("COLNAME", strColName.ToUpper());
                sqlCommand.SetParameterValue("COLTYPE", iColType.ToString());
                sqlCommand.SetParameterValue("COLMAXSIZE", iColMaxSize.ToString());
                sqlCommand.SetParameterValue("COLNUMDEC", iColNumDec.ToString());
                sqlCommand.SetParameterValue("COLNAMECASE", strColName);

                if (sqlCommand.Execute() != 0)
                {
                    bRetVal = false;
                }

            }
            return bRetVal;
        }
        /// <summary>
        /// Lists the section's SYSTCOL columns that are referenced by no SYSTTABLECOL or SYSTQUEST
        /// row of the system, preferring the cased name. A failed query yields an empty list
        /// without an error.
        /// </summary>
        public List<string> GetListOfUnusedCols(DalteRia.Application app, string strSystem, string strSectFullPath)
        {
            List<string> lstUnusedCols = new List<string>();
            DalteRia.SqlCommand sqlCommand;
            DalteRia.SqlCursor sqlCursor;

            string strColName;

            using (sqlCommand = app.RepositoryConnection.SqlCommands.Open(m_strSqlUnusedColsCmd))
            {
                sqlCommand.SetParameterValue("APPSYSTNAME", strSystem);
                sqlCommand.SetParameterValue("SECTFULLPATH", strSectFullPath);

                if (sqlCommand.Execute(out sqlCursor) == 0)
                {
                    using (sqlCursor)
                    {
                        while (sqlCursor.Fetch() == DalteRia.BSFetchStatus.BSResultOk)
                        {
                            strColName = sqlCursor.GetColumnValue(1);
                            lstUnusedCols.Add(!string.IsNullOrEmpty(strColName) ? strColName : sqlCursor.GetColumnValue(0));
                        }
                    }
                }
            }

            return lstUnusedCols;
        }

        public bool DeleteCols(DalteRia.Application app, string strSystemName, string strSectFullPath, List<string> lstCols, out string strError)
        {
            bool bRetVal;

            DalteRia.SqlCommand sqlCommand;
            // Each name is upper-cased and its apostrophes doubled before joining. For example, ab
            // and c'd give COLNAME IN ('AB','C''D').
            string strSql = String.Format(m_strSqlDelColsCmd, String.Join("','", lstCols.Select(s => s == null ? null : s.ToUpper().Replace("'", "''")).ToArray()));

            using (sqlCommand = app.RepositoryConnection.SqlCommands.Open(strSql))
            {
                sqlCommand.SetParameterValue("APPSYSTNAME", strSystemName);
                sqlCommand.SetParameterValue("SECTFULLPATH", strSectFullPath);

                // Unlike the other repository writes, this one commits or rolls back by itself,
                // and it updates the catalogue only after a successful commit.
                if (sqlCommand.Execute() == 0)
                {
                    bRetVal = true;
                    strError = String.Empty;
                    app.RepositoryConnection.Commit();
                    this.DeleteCols(lstCols);
                }
                else
                {
                    bRetVal = false;
                    strError = app.Tool.DBErrorMessage;
                    app.RepositoryConnection.Rollback();
                }
            }
            return bRetVal;
        }
        #endregion
    }
}
