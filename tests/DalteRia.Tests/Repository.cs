/*
 * Builds a throwaway SQLite repository per test from the shipped schema script and, by default,
 * the studio's system file. It removes the connection and the database file again on Dispose.
 * Login can only succeed after the constructor has filled the database, and Dispose must run even
 * when a test fails, which is why callers wrap it in using.
 */
using System;
using System.IO;
using DalteRia;

namespace DalteRia.Tests
{
    /// <summary>A fresh repository made from the shipped files: the schema (sys81lit.sql) and the studio's system (SOLLAZO.SYS).</summary>
    internal sealed class Repository : IDisposable
    {
        /// <summary>
        /// Eight hex characters of a new GUID keep the connection name, and so the .lite file name,
        /// distinct between tests that run side by side.
        /// </summary>
        public readonly string ConnectionName = "TEST" + Guid.NewGuid().ToString("N").Substring(0, 8);
        public readonly string File;
        public readonly Application App = new Application();

        public static string BaseDir
        {
            get
            {
                // Walks up from the test binaries' folder to the first ancestor holding
                // install/rep/base/sys81lit.sql. It throws once it passes the filesystem root
                // without a match.
                for (DirectoryInfo d = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory); d != null; d = d.Parent)
                    if (System.IO.File.Exists(Path.Combine(d.FullName, "install/rep/base/sys81lit.sql")))
                        return Path.Combine(d.FullName, "install/rep/base");
                throw new FileNotFoundException("install/rep/base");
            }
        }

        /// <summary>Creates the database the way the studio does: the schema's statements one by one, then the system file.</summary>
        public Repository(bool bImportStudio = true)
        {
            File = Path.Combine(Path.GetTempPath(), ConnectionName + ".lite");
            int iErr;
            // The connection is registered under the unique name and points at the temp file
            // through DBFileName.
            Assert(App.Connections.Create("", true, ConnectionName, DbDrvId.SQLite, ConnPwdOpt.CryptedOld, "", "", "", LanguageCode.LangEnglishAmericanAnsi,
                Path.GetTempPath(), ConnType.RepositoryData, "DBFileName=" + File, out iErr) == ReturnCode.SQL_SUCCESS, "create");
            Connection cnx = App.Connections.Open(ConnectionName);
            // Runs the schema one statement at a time on ';'. Blank pieces, such as the one after
            // the last ';', are skipped so they never reach Execute.
            foreach (string strSql in System.IO.File.ReadAllText(Path.Combine(BaseDir, "sys81lit.sql")).Split(';'))
                if (strSql.Trim().Length > 0)
                    Assert(cnx.Execute(strSql.Trim()) == 0, cnx.ErrorMessage);
            // The schema is committed before the import, so the import works on committed tables.
            Assert(cnx.Commit() == 0, "commit");
            // With bImportStudio false, the repository has tables but no system, and Login then
            // fails until a system is imported.
            if (bImportStudio)
                Assert(cnx.ImportSystem(Path.Combine(BaseDir, "SOLLAZO.SYS"), Commit.COMMIT_YES, Replace.REPLACE_SYSTEM, Rep.REP_NULL) == ReturnCode.SQL_SUCCESS, cnx.ErrorMessage);
            cnx.Close();
        }

        public int Login(string strUser = "$SUPERUSER", string strPassword = "")
        {
            // Returns the engine's code: 0 on success, otherwise the login error such as
            // InvalidUserOrPwd.
            return App.Init("SOLLAZO", "MISAVIA", ConnectionName, strUser, strPassword, LanguageCode.LANGUAGE_DEFAULT);
        }

        /// <summary>
        /// Throws InvalidOperationException rather than an xUnit assertion, so a failed setup
        /// surfaces as a construction error that carries the engine's message.
        /// </summary>
        private static void Assert(bool b, string strMsg)
        {
            if (!b)
                throw new InvalidOperationException(strMsg);
        }

        public void Dispose()
        {
            // The application is disposed first, then the connection definition is deleted, and
            // only then is the database file deleted.
            App.Dispose();
            App.Connections.Delete("", true, ConnectionName);
            System.IO.File.Delete(File);
        }
    }
}
