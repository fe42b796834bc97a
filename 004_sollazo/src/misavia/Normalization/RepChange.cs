/*
 * Tracks an in-memory set of column definitions for one repository section, records pending column
 * creations and renames, and writes them back to the repository tables through SQL commands.
 * LoadListOfColsFromRep fills RepChange.Columns from SYSTCOL. CreateColumn and RenameColumn queue
 * changes, and ApplyChanges writes the queued changes in one transaction, then commits or rolls
 * back. DiscardChanges drops the queued changes instead. Columns are keyed by the upper-cased
 * name, so lookups ignore case. The second list holds only columns made in memory, and the third
 * holds rename entries keyed by table and original name.
 */
using System;
using DalteRia;
using System.Collections;
using System.Security;
using System.Collections.Generic;

namespace misavia.Normalization
{
    /// <summary>
    /// Plain holder for one column's name, type code, maximum size and decimal count, plus a flag
    /// telling whether a SYSTCOL row exists for it.
    /// </summary>
    public class Column
    {
        private string m_strColName;
        private int m_iColType;
        private int m_iColMaxSize;
        private int m_iColNumDec;
        /// <summary>
        /// Set to true for rows read from SYSTCOL, and by ApplyChanges once the INSERT succeeds. It
        /// is false for columns only created in memory.
        /// </summary>
        private bool m_bExistsInRep;

        public Column(string strColName, int iColType, int iColMaxSize, int iColNumDec, bool bExistsInRep)
        {
            m_strColName = strColName;
            m_iColType = iColType;
            m_iColMaxSize = iColMaxSize;
            m_iColNumDec = iColNumDec;
            m_bExistsInRep = bExistsInRep;
        }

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
    }



    /// <summary>
    /// Keeps the session's view of a section's columns and the edits made against it. Nothing
    /// reaches the database until ApplyChanges or the public DeleteCols runs.
    /// </summary>
    public class RepChange
    {
        /// <summary>
        /// The {0} placeholder receives one table name from m_arrRenameTables, so the same UPDATE
        /// renames the column in each table in turn.
        /// </summary>
        private const string m_strSqlRenameCmd = "UPDATE {0} SET COLNAME=:NEWCOLNAME WHERE APPSYSTNAME=:APPSYSTNAME AND TABLENAME=:TABLENAME  AND COLNAME=:OLDCOLNAME";
        private const string m_strSqlPhysicalCmd = "UPDATE SYSTTABLECOL SET COLPHYSNAME=:COLPHYSNAME WHERE APPSYSTNAME=:APPSYSTNAME AND TABLENAME=:TABLENAME AND COLNAME=:COLNAME";
        /// <summary>
        /// The {0} placeholder is filled by LoadListOfColsFromRep with an OR chain of section
        /// paths, with quotes already doubled. The trailing dot and closing quote are supplied
        /// here.
        /// </summary>
        private const string m_strSqlCmdLoadCols = "SELECT COLNAME, COLNAMECASE, COLTYPE, COLMAXSIZE, COLNUMDEC FROM SYSTCOL WHERE APPSYSTNAME=:APPSYSTNAME AND " +
                                                                                                    "(SECTFULLPATH='{0}.') ORDER BY COLNAME";
        /// <summary>
        /// Author, version and both timestamps are fixed values in the INSERT. COLNAME gets the
        /// upper-cased name and COLNAMECASE the name as typed.
        /// </summary>
        private const string m_strSqlCreateColCmd = "INSERT INTO SYSTCOL(APPSYSTNAME,SECTFULLPATH,COLNAME,COLSYNONYM,COLFULLNAME,COLTYPE,COLMAXSIZE,COLNUMDEC,COLAUTHOR," +
                                                                        "COLVERSION,COLCREATION,COLMODIF,COLDESC,COLNAMECASE) " +
                                                                        "VALUES (:APPSYSTNAME, :SECTFULLPATH, :COLNAME, NULL, NULL, :COLTYPE, :COLMAXSIZE, :COLNUMDEC, 'Automatic', '1', " +
                                                                        "SD_CURRENT_TIMESTAMP, SD_CURRENT_TIMESTAMP,NULL, :COLNAMECASE)";
        /// <summary>
        /// Selects section columns that no SYSTTABLECOL or SYSTQUEST row of the same system refers
        /// to.
        /// </summary>
        private const string m_strSqlUnusedColsCmd = "SELECT COLNAME, COLNAMECASE FROM SYSTCOL WHERE (APPSYSTNAME = :APPSYSTNAME) AND (SECTFULLPATH = :SECTFULLPATH) AND COLNAME NOT IN" +
                                                                                            "(SELECT COLNAME FROM SYSTTABLECOL WHERE (APPSYSTNAME = :APPSYSTNAME) UNION SELECT COLNAME FROM SYSTQUEST WHERE (APPSYSTNAME = :APPSYSTNAME))";
        /// <summary>
        /// The {0} placeholder receives a pre-quoted, comma-joined list of names, built by the
        /// public DeleteCols.
        /// </summary>
        private const string m_strSqlDelColsCmd = "DELETE SYSTCOL WHERE (APPSYSTNAME = :APPSYSTNAME) AND (SECTFULLPATH = :SECTFULLPATH) AND COLNAME IN ('{0}')";
        //logical name is the key
        private SortedList<string, Column> m_lstColumns;
        private List<Column> m_lstColumnsCreated;//list of columns created on Studio that do not exist on repository (could be created and not used on repository yet)

        /// <summary>
        /// Each entry keeps the table, the original name, the original physical name and the latest
        /// target name.
        /// </summary>
        private List<ColumnRename> m_lstColumnRenames;
        /// <summary>
        /// These three tables get the logical rename, in this order, for every queued rename.
        /// </summary>
        private string[] m_arrRenameTables = new string[]{"SYSTTABLECOL","SYSTTABLEINDCOL","SYSTTABLEFKCOL"};

        public RepChange()
        {
            this.m_lstColumns = new SortedList<string, Column>();
            this.m_lstColumnRenames = new List<ColumnRename>();
            this.m_lstColumnsCreated = new List<Column>();
        }
         /// <summary>
        /// Returns true if the repository object has any
        /// modifications and are available to be saved.
        /// </summary>
        public bool IsDirty
        {
            get { return m_lstColumnRenames.Count > 0 || m_lstColumnsCreated.Count > 0; }
        }
        /// <summary>
        /// Exposes the live list, so callers that change it bypass the created-columns bookkeeping.
        /// </summary>
        public SortedList<string, Column> Columns
        {
            get { return m_lstColumns; }
        }
        /// <summary>
        /// Linear, case-insensitive search on table and original column name. It returns the first
        /// match or null.
        /// </summary>
        private ColumnRename FindColumnRenameEntry(string strTableName, string strColName)
        {
            ColumnRename objVal = null;
            foreach (ColumnRename renameEntry in m_lstColumnRenames)
            {
                if (renameEntry.OrgColName.Equals(strColName, StringComparison.OrdinalIgnoreCase) &&
                    renameEntry.TableName.Equals(strTableName, StringComparison.OrdinalIgnoreCase))
                {
                    objVal = renameEntry;
                    break;
                }
            }

            return objVal;
        }
        /// <summary>
        /// Tells whether any queued rename targets this name, ignoring case. ApplyChanges inserts a
        /// created column only when this holds.
        /// </summary>
        private bool IsNewColumnUsed(string strNewColName)
        {
            bool blnUsed = false;
            foreach (ColumnRename renameEntry in m_lstColumnRenames)
            {
                if (renameEntry.NewColName.Equals(strNewColName, StringComparison.OrdinalIgnoreCase))
                {
                    blnUsed = true;
                    break;
                }
            }

            return blnUsed;
        }
        /// <summary>
        /// Lookup is by original name, so a later call updates the existing entry only when
        /// strOldColName equals that entry's OrgColName. Repeated renames keep a single entry with
        /// the first physical name.
        /// </summary>
        public void RenameColumn(string strTableName, string strNewColName, string strOldColName, string strOldColPhysName)
        {
            ColumnRename renameEntry = null;

            renameEntry = FindColumnRenameEntry(strTableName, strOldColName);
            if (renameEntry == null)
            {
                renameEntry = new ColumnRename(strTableName, strNewColName, strOldColName, strOldColPhysName);
                m_lstColumnRenames.Add(renameEntry);
            }
            else
            {
                // Renaming back to the original name cancels the pending rename. For example,
                // queuing A->B and then A->a removes the entry.
                renameEntry.NewColName = strNewColName;
                if (renameEntry.NewColName.Equals(renameEntry.OrgColName, StringComparison.OrdinalIgnoreCase))
                {
                    m_lstColumnRenames.Remove(renameEntry);
                }
            }
        }
        public Column FindColumnEntry(string strColName)
        {
            Column objVal = null;
            // Keys are stored upper-cased, so "CustId" and "CUSTID" find the same entry.
            int intIndex = Columns.IndexOfKey(strColName.ToUpper());
            if (intIndex != -1)
            {
                objVal = Columns.Values[intIndex];
            }
            return objVal;
        }
        /// <summary>
        /// Returns false, and changes nothing, when a column with the same name ignoring case
        /// already exists. A duplicate is never queued twice.
        /// </summary>
        public bool CreateColumn(string strColName, int iColType, int iColMaxSize, int iColNumDec, bool bExistsInRep)
        {
            bool blnVal = false;

            Column objEntry = FindColumnEntry(strColName);
            if (objEntry == null)
            {
                objEntry = new Column(strColName, iColType, iColMaxSize, iColNumDec, bExistsInRep);
                this.m_lstColumns.Add(strColName.ToUpper(), objEntry);
                // Loaded repository columns stay out of the created list, so only in-memory
                // additions count toward IsDirty and GetNewCols.
                if (!bExistsInRep)
                {
                    this.m_lstColumnsCreated.Add(objEntry);//keep only newly created
                }
                blnVal = true;
            }

            return blnVal;
        }
        /// <summary>
        /// Returns names in the order the columns were created.
        /// </summary>
        public string[] GetNewCols()
        {
            string[] astrCols = new string[m_lstColumnsCreated.Count];
            int i = 0;
            foreach (Column objCol in m_lstColumnsCreated)
            {
                astrCols[i++] = objCol.ColName;
            }

            return astrCols;
        }

        /// <summary>
        /// Only unsaved columns are removed from Columns. Columns loaded from the repository stay,
        /// and all queued renames are dropped.
        /// </summary>
        public void DiscardChanges()
        {
            foreach (Column objCol in m_lstColumnsCreated)
            {
                this.m_lstColumns.Remove(objCol.ColName.ToUpper());
            }
            m_lstColumnsCreated.Clear();
            m_lstColumnRenames.Clear();
        }

        /// <summary>
        /// All SQL runs on the repository connection and is committed once at the end, or rolled
        /// back at the first failure. On success, created columns that no rename used are reported
        /// in lstUnusedNewCols and removed from Columns, while inserted ones go to lstCreatedCols.
        /// </summary>
        public bool ApplyChanges(Application app, string strSystem, string strSectFullPath, out List<string> lstCreatedCols, out List<string> lstUnusedNewCols, out string strError) 
        {
            bool blnVal = true;

            lstUnusedNewCols = new List<string>();
            lstCreatedCols = new List<string>(m_lstColumnsCreated.Count);

            Column objCol;
            foreach (Column objTmpCol in this.m_lstColumnsCreated)
            {
                objCol = objTmpCol;
                // A new column gets a SYSTCOL row only when some queued rename points at it. Other
                // created columns stay without one.
                if (this.IsNewColumnUsed(objCol.ColName))
                {
                    if (this.CreateColumnInRep(app, strSystem, strSectFullPath, objCol.ColName, objCol.ColType, objCol.ColMaxSize, objCol.ColNumDec))
                    {
                        objCol.ExistsInRep = true;
                    }
                    else
                    {
                        blnVal = false;
                        break;
                    }
                }
            }

            // Renames run only after every needed column insert succeeded. Names are upper-cased
            // to match the COLNAME values written by CreateColumnInRep.
            if (blnVal)
            {
                foreach (ColumnRename renameEntry in this.m_lstColumnRenames)
                {
                    if (!this.RenameLogicalColumnInRep(app, strSystem, strSectFullPath, renameEntry.TableName, renameEntry.OrgColName.ToUpper(), 
                                                        renameEntry.OrgColPhysName.ToUpper(), renameEntry.NewColName.ToUpper()))
                    {
                        blnVal = false;
                        break;
                    }
                }
            }

            // ExistsInRep, set in the first loop, now splits the created columns into inserted and
            // never-used ones.
            if (blnVal)
            {
                app.RepositoryConnection.Commit();
                strError = string.Empty;
                foreach (Column objTmpCol in this.m_lstColumnsCreated)
                {
                    objCol = objTmpCol;
                    if (!objCol.ExistsInRep)
                    {
                        lstUnusedNewCols.Add(objCol.ColName);
                    }
                    else
                    {
                        lstCreatedCols.Add(objCol.ColName);
                    }
                }

                //delete unused cols
                this.DeleteCols(lstUnusedNewCols);

                //clear all changes
                m_lstColumnsCreated.Clear();
                m_lstColumnRenames.Clear();
            }
            else
            {
                // The error text is read before Rollback, and the queued changes are left in place
                // so the caller can retry or discard them.
                strError = app.Tool.DBErrorMessage;
                app.RepositoryConnection.Rollback();
                lstUnusedNewCols.Clear();
            }

            return blnVal;
       
        }
        /// <summary>
        /// Touches only the in-memory Columns list, not the database or the created list.
        /// </summary>
        private void DeleteCols(List<string> lstCols)
        {
            foreach (string strCol in lstCols)
            {
                m_lstColumns.Remove(strCol.ToUpper());
            }
        }

        public void LoadListOfColsFromRep(Application app, string strSystemName, string strSectionFullPath)
        {
            SqlCommand objSrcCmd;
            SqlCursor objCursor;

            string[] arrAux;
            string strSenderSect = string.Empty, strCmdText;
            string strLogicalName;
            int     iColType = 0;
            int iColMaxSize = 0;
            int iColNumDec = 0;

            // Quotes are doubled because the path is spliced into a SQL literal rather than bound
            // as a parameter.
            string strSectPathStruct = strSectionFullPath.Replace("'", "''");
            int i;
            arrAux = strSectPathStruct.Split('.');
            // Turns each segment into its cumulative prefix. For example, "A.B.C" becomes
            // ["A","A.B","A.B.C"].
            for (i = 1; i < arrAux.Length; i++)
            {
                arrAux[i] = arrAux[i - 1] + "." + arrAux[i];
            }
            // The last prefix is left out of the join. "A.B.C" yields "A.' OR SECTFULLPATH =
            // 'A.B", which the format turns into SECTFULLPATH='A.' OR SECTFULLPATH = 'A.B.'. A
            // single-segment path joins nothing, giving SECTFULLPATH='.'.
            strSenderSect = string.Join(".' OR SECTFULLPATH = '", arrAux, 0, arrAux.Length - 1);
            strCmdText = string.Format(m_strSqlCmdLoadCols, strSenderSect);

            using (objSrcCmd = app.RepositoryConnection.SqlCommands.Open(strCmdText))
            {
                objSrcCmd.SetParameterValue("APPSYSTNAME", strSystemName);
                if (objSrcCmd.Execute(out objCursor) != (int)SqlConsts.SQL_NOERROR)
                {
                    throw new Exception("Cannot read list of columns");
                }

                using (objCursor)
                {
                    while (objCursor.Next() == (int)SqlConsts.SQL_NOERROR)
                    {
                        // Prefers the case-preserved COLNAMECASE and falls back to COLNAME when it
                        // is empty.
                        strLogicalName = objCursor.GetColumnValue(1) == string.Empty ? objCursor.GetColumnValue(0) : objCursor.GetColumnValue(1);
                        iColType = Convert.ToInt32(objCursor.GetColumnValue(2));
                        // An empty size or decimal count becomes 0. COLTYPE is converted without
                        // such a guard, so an empty value there throws.
                        iColMaxSize = objCursor.GetColumnValue(3) == string.Empty ? 0 : Convert.ToInt32(objCursor.GetColumnValue(3));
                        iColNumDec = objCursor.GetColumnValue(4) == string.Empty ? 0 : Convert.ToInt32(objCursor.GetColumnValue(4));

                        // Rows are flagged as existing, so they never enter the created list. A
                        // later row whose name matches an earlier one, ignoring case, is skipped
                        // by CreateColumn.
                        this.CreateColumn(strLogicalName, iColType, iColMaxSize, iColNumDec, true);
                    }
                }
            }
        }

        /// <summary>
        /// Updates COLNAME in each table of m_arrRenameTables, stopping at the first failed
        /// statement, and never commits. The caller owns the transaction.
        /// </summary>
        public bool RenameLogicalColumnInRep(Application app, string strSystem, string strSectFullPath, string strTableName, string strColName, string strColPhysName, string strNewColName)
        {
            bool blnVal = true;
            SqlCommand objCmd;

            string strCmdText;
            string strTableTmpName;
            string[] arrTables = m_arrRenameTables;

            for (int i = 0; i < arrTables.Length; i++)
            {
                strTableTmpName = arrTables[i];
                strCmdText = string.Format(m_strSqlRenameCmd, strTableTmpName);

                using (objCmd = app.RepositoryConnection.SqlCommands.Open(strCmdText))
                {
                    objCmd.SetParameterValue("NEWCOLNAME", strNewColName);
                    objCmd.SetParameterValue("APPSYSTNAME", strSystem);
                    objCmd.SetParameterValue("TABLENAME", strTableName);
                    objCmd.SetParameterValue("OLDCOLNAME", strColName);

                    if (objCmd.Execute() != (int)SqlConsts.SQL_NOERROR)
                    {
                        blnVal = false;
                        break;
                    }

                }
            }

            if (blnVal)
            {
                // Runs only when the physical name equals the old logical name, using exact string
                // comparison. It sets COLPHYSNAME to the old name on the row now carrying the new
                // name. This must follow the rename, because it matches on COLNAME equal to the
                // new name.
                if (strColPhysName == strColName)
                {
                    using (objCmd = app.RepositoryConnection.SqlCommands.Open(m_strSqlPhysicalCmd))
                    {
                        objCmd.SetParameterValue("APPSYSTNAME", strSystem);
                        objCmd.SetParameterValue("COLPHYSNAME", strColName);
                        objCmd.SetParameterValue("TABLENAME", strTableName);
                        objCmd.SetParameterValue("COLNAME", strNewColName);
                        if (objCmd.Execute() != (int) SqlConsts.SQL_NOERROR)
                        {
                            blnVal = false;
                        }
                    }
                }
            }

            return blnVal;
        }
        /// <summary>
        /// Inserts one SYSTCOL row without committing. Numeric values are bound as their decimal
        /// strings.
        /// </summary>
        public bool CreateColumnInRep(Application app, string strSystem, string strSectFullPath, string strColName, int iColType, int iColMaxSize, int iColNumDec)
        {
            bool blnVal = true;
            SqlCommand objCmd;

            using (objCmd = app.RepositoryConnection.SqlCommands.Open(m_strSqlCreateColCmd))
            {
                objCmd.SetParameterValue("APPSYSTNAME", strSystem);
                objCmd.SetParameterValue("SECTFULLPATH", strSectFullPath);
                objCmd.SetParameterValue("COLNAME", strColName.ToUpper());
                objCmd.SetParameterValue("COLTYPE", iColType.ToString());
                objCmd.SetParameterValue("COLMAXSIZE", iColMaxSize.ToString());
                objCmd.SetParameterValue("COLNUMDEC", iColNumDec.ToString());
                objCmd.SetParameterValue("COLNAMECASE", strColName);

                if (objCmd.Execute()!= (int) SqlConsts.SQL_NOERROR)
                {
                    blnVal = false;
                }
            }

            return blnVal;
        }
        /// <summary>
        /// Each name is the case-preserved COLNAMECASE, or COLNAME when that is empty. A failed
        /// query returns an empty list with no error reported.
        /// </summary>
        public List<string> GetListOfUnusedCols(Application app, string strSystem, string strSectFullPath)
        {
            List<string> lstVal = new List<string>();
            string strColName;

            SqlCommand objCmd;
            SqlCursor objCursor;
            using(objCmd = app.RepositoryConnection.SqlCommands.Open(m_strSqlUnusedColsCmd))
            {
                objCmd.SetParameterValue("APPSYSTNAME", strSystem);
                objCmd.SetParameterValue("SECTFULLPATH", strSectFullPath);
                if (objCmd.Execute(out objCursor) == (int)SqlConsts.SQL_NOERROR)
                {
                    using (objCursor)
                    {
                        while (objCursor.Next() == (int)SqlConsts.SQL_NOERROR)
                        {
                            strColName = objCursor.GetColumnValue(1);
                            lstVal.Add(strColName != string.Empty ? strColName : objCursor.GetColumnValue(0));
                        }
                    }
                }
            }

            return lstVal;
        }
        /// <summary>
        /// Deletes the named columns from SYSTCOL and commits at once. On success, it also removes
        /// them from Columns through the private overload.
        /// </summary>
        public bool DeleteCols(Application app, string strSystemName, string strSectFullPath, List<string> lstCols, out string strError)
        {
            bool blnVal = false;
            SqlCommand objCmd;
            List<string> lstEscapedCols = new List<string>(lstCols.Count);
            foreach (string strCol in lstCols)
            {
                // Names are upper-cased to match stored COLNAME values, and their quotes are
                // doubled for the literal list. For example, ["ab","c'd"] becomes IN
                // ('AB','C''D'). Null entries are passed through unchanged.
                lstEscapedCols.Add(strCol == null ? strCol : strCol.ToUpper().Replace("'", "''"));
            }
            string strCmdText = string.Format(m_strSqlDelColsCmd, string.Join("','", lstEscapedCols.ToArray()));

            using (objCmd = app.RepositoryConnection.SqlCommands.Open(strCmdText))
            {
                objCmd.SetParameterValue("APPSYSTNAME", strSystemName);
                objCmd.SetParameterValue("SECTFULLPATH", strSectFullPath);
                if (objCmd.Execute() == (int)SqlConsts.SQL_NOERROR)
                {
                    blnVal = true;
                    strError = string.Empty;
                    app.RepositoryConnection.Commit();

                    DeleteCols(lstCols);
                }
                else
                {
                    // The error text is taken before Rollback, and the in-memory Columns list is
                    // left unchanged.
                    blnVal = false;
                    strError = app.Tool.DBErrorMessage;
                    app.RepositoryConnection.Rollback();
                }
            }
            return blnVal;
        }
    }
}
