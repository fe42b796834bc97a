using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using DalteRia;
using DalteRia.Wizard;
using DalteRia.Wizard.Example;
using Microsoft.Win32;
using Xunit;

namespace Wizard.Tests
{
    /// <summary>
    /// What the wizard jobs run on: the install folder of this repository registered as the one the
    /// wizards read, and a repository made from the engine's schema and the studio's system
    /// (install/rep/base) under the connection WIZARDTEST that the test contexts (.wdx) name.
    /// </summary>
    public sealed class WizardFixture : IDisposable
    {
        public const string ConnectionName = "WIZARDTEST";
        public readonly string InstallDir;
        private readonly string m_strFile = Path.Combine(Path.GetTempPath(), ConnectionName + Guid.NewGuid().ToString("N") + ".lite");

        public WizardFixture()
        {
            DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!Directory.Exists(Path.Combine(dir.FullName, "install", "Wizards")))
                dir = dir.Parent;
            InstallDir = Path.Combine(dir.FullName, "install");
            // The key the setup writes: ...\<version>\installdir beside the wizard's own key.
            string strProductKey = Path.GetDirectoryName(Path.GetDirectoryName(Utility.REGKEY_ROOTWIZARD.TrimEnd('\\')));
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(strProductKey + "\\08.00.006\\installdir"))
                key.SetValue(null, InstallDir);

            using (Application app = new Application())
            {
                int iErr;
                app.Connections.Create("", true, ConnectionName, DbDrvId.SQLite, ConnPwdOpt.CryptedOld, "", "", "", LanguageCode.LangEnglishAmericanAnsi,
                    Path.GetTempPath(), ConnType.RepositoryData, "DBFileName=" + m_strFile, out iErr);
                Connection cnx = app.Connections.Open(ConnectionName);
                foreach (string strSql in File.ReadAllText(Path.Combine(InstallDir, "rep", "base", "sys81lit.sql")).Split(';'))
                {
                    if (strSql.Trim().Length > 0)
                        cnx.Execute(strSql.Trim());
                }
                cnx.Commit();
                cnx.ImportSystem(Path.Combine(InstallDir, "rep", "base", "SOLLAZO.SYS"), Commit.COMMIT_YES, Replace.REPLACE_SYSTEM, Rep.REP_NULL);
                cnx.Close();
            }
        }

        public string Template(string strJob)
        {
            return Path.Combine(InstallDir, "Wizards", "VSInstallFiles", "CSharp", strJob + ".vstemplate");
        }

        public string Context(string strJob)
        {
            return Path.Combine(InstallDir, "Wizards", "Tests", strJob + ".wdx");
        }

        /// <summary>
        /// Creates a project from the job's template as Visual Studio does, with the job's test
        /// context, in a new folder.
        /// </summary>
        public FolderProject NewProject(string strJob)
        {
            FolderDte dte = new FolderDte(Path.Combine(InstallDir, "Wizards", "VSInstallFiles"));
            return (FolderProject)dte.Solution.AddFromTemplate(Template(strJob) + "|$DalteRiaTestContext$=" + Context(strJob) + "|$targetframeworkversion$=4.5",
                NewFolder(), "Proj", false);
        }

        /// <summary>
        /// Adds the job's item to a new empty project as Visual Studio does, the test context
        /// handed through the project's globals.
        /// </summary>
        public FolderProject NewItem(string strJob, string strContext, string strItem)
        {
            FolderDte dte = new FolderDte(Path.Combine(InstallDir, "Wizards", "VSInstallFiles"));
            FolderProject project = dte.Solution.AddProject("Proj", NewFolder());
            dte.ActiveProjects.Add(project);
            project.Globals["$DalteRiaTestContext$"] = strContext;
            ((EnvDTE.ProjectItems)project.ProjectItems).AddFromTemplate(Template(strJob), strItem);
            return project;
        }

        /// <summary>
        /// Runs an add-in command as a Visual Studio started anew does: the example host in a new
        /// process, on the solution of the project's folder, the item (its path there) selected.
        /// Returns the files it lists.
        /// </summary>
        public static string Exec(FolderProject project, string strCommand, string strItem)
        {
            ProcessStartInfo start = new ProcessStartInfo("mono", string.Format("\"{0}\" exec \"{1}\" {2} \"{3}\"", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "WizardExample.exe"),
                Path.GetDirectoryName(project.Folder), strCommand, strItem)) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (Process process = Process.Start(start))
            {
                StringBuilder sbOutput = new StringBuilder(), sbErrors = new StringBuilder();
                process.OutputDataReceived += (s, e) => sbOutput.AppendLine(e.Data);
                process.ErrorDataReceived += (s, e) => sbErrors.AppendLine(e.Data);
                process.BeginOutputReadLine();
                process.BeginErrorReadLine();
                bool bEnded = process.WaitForExit(60000);
                if (!bEnded)
                    process.Kill();
                process.WaitForExit();
                Assert.True(bEnded && process.ExitCode == 0, strCommand + ": " + sbErrors);
                return sbOutput.ToString();
            }
        }

        public static string NewFolder()
        {
            return Path.Combine(Path.GetTempPath(), "wizproj" + Guid.NewGuid().ToString("N"), "Proj");
        }

        public void Dispose()
        {
            using (Application app = new Application())
                app.Connections.Delete("", true, ConnectionName);
            File.Delete(m_strFile);
        }
    }
}
