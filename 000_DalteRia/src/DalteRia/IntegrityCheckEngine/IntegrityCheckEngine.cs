using System;
using System.Collections.Generic;
using System.Globalization;

namespace DalteRia.IntegrityCheckEngine
{
    /// <summary>
    /// Checks the integrity of a system in the repository: for each kind of component asked
    /// for, queries find the components that reference what does not exist, are incomplete or
    /// are never used. Each finding is an error of the catalogue (the "IntegrityErrorList"
    /// message atom) that IsErrorActive lets through, handed to TriggerError with the key of the
    /// component and the message parameters. The progress virtuals let a window follow the run;
    /// throwing UserCancelException from one stops it.
    /// </summary>
    public partial class IntegrityCheckEngine : IDisposable
    {
        // The framework's CategoryE enum: one bit per category, so a filter is a mask of them.
        [Flags]
        public enum CategoryE
        {
            Reference = 0x1,
            Definition = 0x2,
            Unused = 0x4
        }
        // The framework's IntegrityComponentTypeE enum: one bit per kind of component, so a set of
        // tests to run is a mask of them.
        [System.Flags]
        public enum IntegrityComponentTypeE
        {
            System = 0x001,
            Section = 0x002,
            Table = 0x004,
            Column = 0x008,
            Field = 0x010,
            Program = 0x020,
            Module = 0x040,
            RowSet = 0x080,
            RowSetTreeDef = 0x100,
            Atom = 0x200
        }
        // The framework's IntegrityErrorIdE enum: the errors of the catalogue, by position.
        public enum IntegrityErrorIdE
        {
            SystemWithoutSection = 0,
            SectionFatherUndefined = 1,
            TableWithoutColumn = 2,
            TableColumnUndefined = 3,
            TableIndexColumnUndefined = 4,
            TableForeignKeyTableUndefined = 5,
            ColumnUnused = 6,
            FieldColumnUndefined = 7,
            FieldUnused = 8,
            ProgramModuleUndefined = 9,
            ModuleIncludedModuleUndefined = 10,
            RowsetTableUndefined = 11,
            RowsetFieldUndefined = 12,
            RowsetChoiceListUndefined = 13,
            RowsetTreeRowsetUndefined = 14,
            RowsetTreeFatherNodeUndefined = 15,
            AtomEmpty = 16
        }
        // The framework's SeverityE enum.
        public enum SeverityE
        {
            Critical = 0,
            Serious = 1,
            Low = 2,
            Warning = 3
        }

        /// <summary>An error of the catalogue: what it is about and its message ({0}, {1}... take the parameters).</summary>
        public class IntegrityError
        {
            public IntegrityErrorIdE ErrorId { get; private set; }
            public SeverityE Severity { get; private set; }
            public IntegrityComponentTypeE ComponentType { get; private set; }
            public CategoryE Category { get; private set; }
            public bool Editable { get; private set; }
            public string Message { get; private set; }

            internal IntegrityError(IntegrityErrorIdE eId, SeverityE eSeverity, IntegrityComponentTypeE eComponent, CategoryE eCategory, bool bEditable, string strMessage)
            {
                ErrorId = eId;
                Severity = eSeverity;
                ComponentType = eComponent;
                Category = eCategory;
                Editable = bEditable;
                Message = strMessage;
            }

            /// <summary>The message with the parameters in place (the component's key when there are none).</summary>
            public string GetFormattedMessage(string[] arrPK, string[] arrParams)
            {
                return string.Format(CultureInfo.CurrentCulture, Message, arrParams ?? arrPK ?? new string[0]);
            }
        }

        /// <summary>Thrown by a progress virtual to stop the run.</summary>
        public class UserCancelException : Exception
        {
        }

        /// <summary>A test: the error it finds, the query and how many of its first columns are the component's key.</summary>
        private class Check
        {
            public IntegrityErrorIdE ErrorId;
            public int KeyCount;
            public string Sql;

            public Check(IntegrityErrorIdE eErrorId, int iKeyCount, string strSql)
            {
                ErrorId = eErrorId;
                KeyCount = iKeyCount;
                Sql = strSql;
            }
        }

        // The queries take the system (:SYS) and the sections (:SECT, empty for all; :SECTLIKE)
        // and give the key of each faulty component, then the message parameters. {F:X} stands
        // for the section filter on the table of alias X.
        private static readonly Check[] s_arrChecks =
        {
            new Check(IntegrityErrorIdE.SystemWithoutSection, 1,
                "SELECT Y.APPSYSTNAME, Y.APPSYSTNAME FROM SYSTSYST Y WHERE Y.APPSYSTNAME = :SYS"
                + " AND NOT EXISTS (SELECT 1 FROM SYSTSECTION S WHERE S.APPSYSTNAME = Y.APPSYSTNAME)"),
            new Check(IntegrityErrorIdE.SectionFatherUndefined, 2,
                "SELECT S.APPSYSTNAME, S.SECTFULLPATH, S.SECTFULLPATH, S.FATHERSECT FROM SYSTSECTION S WHERE S.APPSYSTNAME = :SYS AND {F:S}"
                + " AND S.FATHERSECT <> '' AND NOT EXISTS (SELECT 1 FROM SYSTSECTION F WHERE F.APPSYSTNAME = S.APPSYSTNAME AND F.SECTNAME = S.FATHERSECT)"),
            new Check(IntegrityErrorIdE.TableWithoutColumn, 3,
                "SELECT T.APPSYSTNAME, T.SECTFULLPATH, T.TABLENAME, T.TABLENAME FROM SYSTTABLE T WHERE T.APPSYSTNAME = :SYS AND {F:T}"
                + " AND NOT EXISTS (SELECT 1 FROM SYSTTABLECOL C WHERE C.APPSYSTNAME = T.APPSYSTNAME AND C.TABLENAME = T.TABLENAME)"),
            new Check(IntegrityErrorIdE.TableColumnUndefined, 3,
                "SELECT T.APPSYSTNAME, T.SECTFULLPATH, T.TABLENAME, T.TABLENAME, C.COLNAME FROM SYSTTABLE T, SYSTTABLECOL C"
                + " WHERE C.APPSYSTNAME = T.APPSYSTNAME AND C.TABLENAME = T.TABLENAME AND T.APPSYSTNAME = :SYS AND {F:T}"
                + " AND NOT EXISTS (SELECT 1 FROM SYSTCOL L WHERE L.APPSYSTNAME = C.APPSYSTNAME AND L.COLNAME = C.COLNAME)"),
            new Check(IntegrityErrorIdE.TableIndexColumnUndefined, 3,
                "SELECT T.APPSYSTNAME, T.SECTFULLPATH, T.TABLENAME, T.TABLENAME, I.INDEXNAME, I.COLNAME FROM SYSTTABLE T, SYSTTABLEINDCOL I"
                + " WHERE I.APPSYSTNAME = T.APPSYSTNAME AND I.TABLENAME = T.TABLENAME AND T.APPSYSTNAME = :SYS AND {F:T}"
                + " AND NOT EXISTS (SELECT 1 FROM SYSTTABLECOL C WHERE C.APPSYSTNAME = I.APPSYSTNAME AND C.TABLENAME = I.TABLENAME AND C.COLNAME = I.COLNAME)"),
            new Check(IntegrityErrorIdE.TableForeignKeyTableUndefined, 3,
                "SELECT T.APPSYSTNAME, T.SECTFULLPATH, T.TABLENAME, T.TABLENAME, K.FKNAME, K.RELTABLENAME FROM SYSTTABLE T, SYSTTABLEFK K"
                + " WHERE K.APPSYSTNAME = T.APPSYSTNAME AND K.TABLENAME = T.TABLENAME AND T.APPSYSTNAME = :SYS AND {F:T}"
                + " AND NOT EXISTS (SELECT 1 FROM SYSTTABLE R WHERE R.APPSYSTNAME = K.APPSYSTNAME AND R.TABLENAME = K.RELTABLENAME)"),
            new Check(IntegrityErrorIdE.ColumnUnused, 3,
                "SELECT L.APPSYSTNAME, L.SECTFULLPATH, L.COLNAME, L.COLNAME FROM SYSTCOL L WHERE L.APPSYSTNAME = :SYS AND {F:L}"
                + " AND NOT EXISTS (SELECT 1 FROM SYSTTABLECOL C WHERE C.APPSYSTNAME = L.APPSYSTNAME AND C.COLNAME = L.COLNAME)"
                + " AND NOT EXISTS (SELECT 1 FROM SYSTQUEST Q WHERE Q.APPSYSTNAME = L.APPSYSTNAME AND Q.COLNAME = L.COLNAME)"),
            new Check(IntegrityErrorIdE.FieldColumnUndefined, 3,
                "SELECT Q.APPSYSTNAME, Q.SECTFULLPATH, Q.QUNAME, Q.QUNAME, Q.COLNAME FROM SYSTQUEST Q WHERE Q.APPSYSTNAME = :SYS AND {F:Q}"
                + " AND Q.COLNAME <> '' AND NOT EXISTS (SELECT 1 FROM SYSTCOL L WHERE L.APPSYSTNAME = Q.APPSYSTNAME AND L.COLNAME = Q.COLNAME)"),
            new Check(IntegrityErrorIdE.FieldUnused, 3,
                "SELECT Q.APPSYSTNAME, Q.SECTFULLPATH, Q.QUNAME, Q.QUNAME FROM SYSTQUEST Q WHERE Q.APPSYSTNAME = :SYS AND {F:Q}"
                + " AND NOT EXISTS (SELECT 1 FROM APPQUEST A WHERE A.APPSYSTNAME = Q.APPSYSTNAME AND A.QUNAME = Q.QUNAME)"),
            new Check(IntegrityErrorIdE.ProgramModuleUndefined, 3,
                "SELECT P.APPSYSTNAME, P.SECTFULLPATH, P.APPNAME, P.APPNAME FROM SYSTAPP P WHERE P.APPSYSTNAME = :SYS AND {F:P}"
                + " AND NOT EXISTS (SELECT 1 FROM SYSTMODULE M WHERE M.APPSYSTNAME = P.APPSYSTNAME AND M.MODNAME = P.APPNAME)"),
            new Check(IntegrityErrorIdE.ModuleIncludedModuleUndefined, 3,
                "SELECT M.APPSYSTNAME, M.SECTFULLPATH, M.MODNAME, M.MODNAME, L.INCMODNAME FROM SYSTMODULE M, SYSTMODULELST L"
                + " WHERE L.APPSYSTNAME = M.APPSYSTNAME AND L.MODNAME = M.MODNAME AND M.APPSYSTNAME = :SYS AND {F:M}"
                + " AND NOT EXISTS (SELECT 1 FROM SYSTMODULE I WHERE I.APPSYSTNAME = L.INCSYSTNAME AND I.MODNAME = L.INCMODNAME)"),
            new Check(IntegrityErrorIdE.RowsetTableUndefined, 4,
                "SELECT G.APPSYSTNAME, G.SECTFULLPATH, G.MODNAME, G.GRPNAME, G.GRPNAME, G.TABLENAME FROM MODGRP G WHERE G.APPSYSTNAME = :SYS AND {F:G}"
                + " AND G.TABLENAME <> '' AND NOT EXISTS (SELECT 1 FROM SYSTTABLE T WHERE T.APPSYSTNAME = G.APPSYSTNAME AND T.TABLENAME = G.TABLENAME)"),
            new Check(IntegrityErrorIdE.RowsetFieldUndefined, 4,
                "SELECT G.APPSYSTNAME, G.SECTFULLPATH, G.MODNAME, G.GRPNAME, G.GRPNAME, A.QUNAME FROM MODGRP G, APPQUEST A"
                + " WHERE A.APPSYSTNAME = G.APPSYSTNAME AND A.MODNAME = G.MODNAME AND A.GRPNAME = G.GRPNAME AND G.APPSYSTNAME = :SYS AND {F:G}"
                + " AND NOT EXISTS (SELECT 1 FROM SYSTQUEST Q WHERE Q.APPSYSTNAME = A.APPSYSTNAME AND Q.QUNAME = A.QUNAME)"),
            new Check(IntegrityErrorIdE.RowsetChoiceListUndefined, 4,
                "SELECT G.APPSYSTNAME, G.SECTFULLPATH, G.MODNAME, G.GRPNAME, G.GRPNAME, A.QUNAME, A.LISTSQLNAME FROM MODGRP G, APPQUEST A"
                + " WHERE A.APPSYSTNAME = G.APPSYSTNAME AND A.MODNAME = G.MODNAME AND A.GRPNAME = G.GRPNAME AND G.APPSYSTNAME = :SYS AND {F:G}"
                + " AND A.LISTSQLNAME <> '' AND NOT EXISTS (SELECT 1 FROM APPSTR S WHERE S.APPSYSTNAME = A.APPSYSTNAME AND S.STRNAME = A.LISTSQLNAME)"),
            new Check(IntegrityErrorIdE.RowsetTreeRowsetUndefined, 4,
                "SELECT C.APPSYSTNAME, C.SECTFULLPATH, C.MODNAME, C.CARDNAME, C.CARDNAME, N.GRPNAME FROM MODCARD C, MODCARDGRP N"
                + " WHERE N.APPSYSTNAME = C.APPSYSTNAME AND N.MODNAME = C.MODNAME AND N.CARDNAME = C.CARDNAME AND C.APPSYSTNAME = :SYS AND {F:C}"
                + " AND NOT EXISTS (SELECT 1 FROM MODGRP G WHERE G.APPSYSTNAME = N.APPSYSTNAME AND G.GRPNAME = N.GRPNAME)"),
            new Check(IntegrityErrorIdE.RowsetTreeFatherNodeUndefined, 4,
                "SELECT C.APPSYSTNAME, C.SECTFULLPATH, C.MODNAME, C.CARDNAME, C.CARDNAME, N.GRPNAME, N.FATHERCARDGRPID FROM MODCARD C, MODCARDGRP N"
                + " WHERE N.APPSYSTNAME = C.APPSYSTNAME AND N.MODNAME = C.MODNAME AND N.CARDNAME = C.CARDNAME AND C.APPSYSTNAME = :SYS AND {F:C}"
                + " AND N.FATHERCARDGRPID <> 0 AND NOT EXISTS (SELECT 1 FROM MODCARDGRP F WHERE F.APPSYSTNAME = N.APPSYSTNAME AND F.MODNAME = N.MODNAME"
                + " AND F.CARDNAME = N.CARDNAME AND F.CARDGRPID = N.FATHERCARDGRPID)"),
            new Check(IntegrityErrorIdE.AtomEmpty, 5,
                "SELECT S.APPSYSTNAME, S.SECTFULLPATH, S.MODNAME, S.STRTYPE, S.STRNAME, S.STRNAME FROM APPSTR S WHERE S.APPSYSTNAME = :SYS AND {F:S}"
                + " AND COALESCE(S.STRDESC, '') = ''"),
        };

        private readonly Application m_app;
        private readonly Connection m_conn;
        private readonly IntegrityError[] m_arrErrors;

        /// <summary>strConnection names the repository to check, empty for the application's own.</summary>
        public IntegrityCheckEngine(Application app, string strConnection, bool bUseOldHierarchy)
        {
            m_app = app;
            m_conn = string.IsNullOrEmpty(strConnection) ? app.RepositoryConnection : app.Connections.Open(strConnection);
            m_arrErrors = BuildErrorList(app.GetAtomText("IntegrityErrorList", AtomType.Message), bUseOldHierarchy);
        }

        /// <summary>The errors of the catalogue, each at the position of its id.</summary>
        public IntegrityError[] Errors { get { return m_arrErrors; } }

        /// <summary>
        /// Reads the catalogue: one error a line, "Id|Severity|Component|Category|Editable|Message"
        /// with the enum names and Editable 1 or 0. Lines that do not read so are left out.
        /// </summary>
        public static IntegrityError[] BuildErrorList(string strErrorList, bool bUseOldHierarchy)
        {
            List<IntegrityError> list = new List<IntegrityError>();
            foreach (string strLine in (strErrorList ?? string.Empty).Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] arrParts = strLine.Split(new char[] { '|' }, 6);
                IntegrityErrorIdE eId;
                SeverityE eSeverity;
                IntegrityComponentTypeE eComponent;
                CategoryE eCategory;
                if (arrParts.Length == 6 && Enum.TryParse(arrParts[0].Trim(), out eId) && Enum.TryParse(arrParts[1].Trim(), out eSeverity)
                    && Enum.TryParse(arrParts[2].Trim(), out eComponent) && Enum.TryParse(arrParts[3].Trim(), out eCategory))
                    list.Add(new IntegrityError(eId, eSeverity, eComponent, eCategory, arrParts[4].Trim() == "1", arrParts[5]));
            }
            int iCount = 0;
            foreach (IntegrityError error in list)
                iCount = Math.Max(iCount, (int)error.ErrorId + 1);
            IntegrityError[] arrErrors = new IntegrityError[iCount];
            foreach (IntegrityError error in list)
                arrErrors[(int)error.ErrorId] = error;
            return arrErrors;
        }

        /// <summary>
        /// Runs the tests of the components asked for on a system (on a section only, and its
        /// child sections when asked). False when it was cancelled or could not run.
        /// </summary>
        public bool CheckIntegrities(string strSystem, string strSection, bool bIncludeChild, IntegrityComponentTypeE eComponents)
        {
            List<IntegrityComponentTypeE> arrTests = new List<IntegrityComponentTypeE>();
            foreach (IntegrityComponentTypeE eComponent in Enum.GetValues(typeof(IntegrityComponentTypeE)))
                if ((eComponents & eComponent) != 0)
                    arrTests.Add(eComponent);
            if (m_conn == null)
                return false;

            try
            {
                BeginAllTests(arrTests);
                foreach (IntegrityComponentTypeE eComponent in arrTests)
                {
                    if (NewIntegrityTest(eComponent, eComponent.ToString()))
                        return false;
                    List<Check> arrChecks = new List<Check>();
                    foreach (Check check in s_arrChecks)
                        if (check.ErrorId < (IntegrityErrorIdE)m_arrErrors.Length && m_arrErrors[(int)check.ErrorId] != null
                            && m_arrErrors[(int)check.ErrorId].ComponentType == eComponent)
                            arrChecks.Add(check);
                    InitIntegrityTest(arrChecks.Count > 0 ? StatusText(arrChecks[0]) : eComponent.ToString(), arrChecks.Count);
                    for (int i = 0; i < arrChecks.Count; i++)
                    {
                        RunCheck(arrChecks[i], strSystem, strSection ?? string.Empty, bIncludeChild);
                        NextStepIntegrityTest(i + 1 < arrChecks.Count ? StatusText(arrChecks[i + 1]) : string.Empty);
                    }
                    EndIntegrityTest(eComponent);
                }
                CompleteAllTests();
            }
            catch (UserCancelException)
            {
                return false;
            }
            return true;
        }

        private string StatusText(Check check)
        {
            return string.Format(CultureInfo.CurrentCulture, m_arrErrors[(int)check.ErrorId].Message, "?", "?", "?", "?");
        }

        private void RunCheck(Check check, string strSystem, string strSection, bool bIncludeChild)
        {
            string strSql = check.Sql;
            for (int i = strSql.IndexOf("{F:"); i >= 0; i = strSql.IndexOf("{F:"))
            {
                string strAlias = strSql.Substring(i + 3, strSql.IndexOf('}', i) - i - 3);
                strSql = strSql.Substring(0, i) + "(:SECT = '' OR " + strAlias + ".SECTFULLPATH LIKE :SECTLIKE)" + strSql.Substring(strSql.IndexOf('}', i) + 1);
            }
            string strOrder = " ORDER BY 1";
            for (int i = 2; i <= check.KeyCount; i++)
                strOrder += ", " + i;
            SqlCommand cmd = m_conn.SqlCommands.Open(strSql + strOrder);
            cmd.SetParameterValue(":SYS", strSystem);
            cmd.SetParameterValue(":SECT", strSection);
            cmd.SetParameterValue(":SECTLIKE", bIncludeChild ? strSection + "%" : strSection);
            SqlCursor cursor;
            if (cmd.Execute(out cursor) != 0)
                throw new ApplicationException(m_conn.ErrorMessage);
            IntegrityError error = m_arrErrors[(int)check.ErrorId];
            using (cursor)
                while (cursor.Fetch() == 0)
                {
                    string[] arrPK = new string[check.KeyCount];
                    string[] arrParams = new string[cursor.ColumnCount - check.KeyCount];
                    for (int i = 0; i < cursor.ColumnCount; i++)
                        if (i < check.KeyCount)
                            arrPK[i] = cursor.GetColumnValue(i) ?? string.Empty;
                        else
                            arrParams[i - check.KeyCount] = cursor.GetColumnValue(i) ?? string.Empty;
                    if (IsErrorActive(error))
                        TriggerError(error, arrPK, arrParams);
                }
        }

        #region What a window overrides to follow the run
        /// <summary>The components to test, before the first test.</summary>
        protected virtual void BeginAllTests(List<IntegrityComponentTypeE> arrUnitTesting)
        {
        }

        protected virtual void CompleteAllTests()
        {
        }

        /// <summary>Before the tests of a component; true stops the run.</summary>
        protected virtual bool NewIntegrityTest(IntegrityComponentTypeE eIntegrityTestComp, string strTestTitle)
        {
            return false;
        }

        protected virtual void EndIntegrityTest(IntegrityComponentTypeE eIntegrityTestComp)
        {
        }

        /// <summary>The number of steps of a component's tests, with the first one's status.</summary>
        protected virtual void InitIntegrityTest(string strStatus, int iStepCount)
        {
        }

        protected virtual void NextStepIntegrityTest(string strNextStatus)
        {
        }

        /// <summary>An error found on a component, with the component's key and the message parameters.</summary>
        protected virtual void TriggerError(IntegrityError error, string[] arrPK, string[] arrParams)
        {
        }

        /// <summary>Whether an error is looked for and reported.</summary>
        public virtual bool IsErrorActive(IntegrityError error)
        {
            return true;
        }
        #endregion

        public void Dispose()
        {
        }
    }
}
