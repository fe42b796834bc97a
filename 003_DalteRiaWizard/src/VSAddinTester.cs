/*
 * Runs a test command in Visual Studio that recreates projects and project items from saved wizard
 * data files. Exec recognises the command and calls CreateProjects, which lets the user pick .wdx
 * files and drops item files whose parent project is neither selected nor already in the solution.
 * It then builds each file's project or item through CreateProjectFromFile in a fresh temporary
 * folder. File names carry the structure: a name without '_' is a project, and Parent_Item is an
 * item added to project Parent. Steps are logged, failures are listed in a message box, and the
 * solution is rebuilt.
 */
using EnvDTE;
using EnvDTE80;
using DalteRia.Toolkit;
using DalteRia.Wizard.Generator;
using DalteRia.Wizard.Generator.Helper;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml.Linq;
using Microsoft.VisualStudio.TemplateWizard;
using System.Runtime.CompilerServices;
using Microsoft.VisualStudio.Shell.Interop;

namespace DalteRia.Wizard
{
    [ComVisible(true)]
    public class VSAddinTester : IDTCommandTarget
    {
        /// <summary>
        /// Automation object given at construction; solution lookups, globals and commands in this
        /// class all go through it.
        /// </summary>
        DTE m_dte;

        public VSAddinTester(DTE dte)
        {
            m_dte = dte;
        }

        /// <summary>
        /// Only the solution's Projects collection is scanned, comparing names without regard to
        /// case; the first match wins and null means none.
        /// </summary>
        private Project FindProjectInSolution(string strProjName)
        {
            Project proj = null;
            Solution2 sol = (Solution2)m_dte.Solution;
            foreach (Project p in sol.Projects)
            {
                if (String.Compare(p.Name, strProjName, true) == 0)
                {
                    proj = p;
                    break;
                }
            }

            return proj;
        }

        /// <summary>
        /// Keeps a file whose name has no '_' or whose parent is available, moves the rest to
        /// lstInErr, and keeps the input order. Example: C:\T\Shop_Orders.wdx stays if
        /// C:\T\Shop.wdx was also selected (ordinal, case ignored) or the solution already has a
        /// project Shop.
        /// </summary>
        private string[] EnsureParentProjectsAreCreated(string[] arrFileNames, List<string> lstInErr)
        {
            List<string> lstFiles = new List<string>(arrFileNames.Length);
            foreach (string strFile in arrFileNames)
            {
                string strFileName = Path.GetFileName(strFile);
                int nDelimiterPos = strFileName.IndexOf('_');
                if (nDelimiterPos == -1)
                {
                    lstFiles.Add(strFile);
                    continue;
                }
                string strDir = Path.GetDirectoryName(strFile);
                string strParentItemFilename = strFileName.Substring(0, nDelimiterPos);
                string strParentItemFilePath = Path.Combine(strDir, strParentItemFilename + ".wdx");
                if (arrFileNames.Contains(strParentItemFilePath, StringComparer.OrdinalIgnoreCase) ||
                    FindProjectInSolution(strParentItemFilename) != null)
                {
                    lstFiles.Add(strFile);
                    continue;
                }
                lstInErr.Add(strFile);
            }

            return lstFiles.ToArray();
        }

        private string GetTemplatePath(string strTemplateFile)
        {
            string strTemplatePath = string.Empty;
            string strVSVersion = HelperDTE.GetVSVersion(m_dte);
            string strVSInstallDir = Path.GetDirectoryName(m_dte.FullName);
            // Integer division drops the last digit of SDVERNUM, so a value of 123 would give V12.
            string strRepVersion = string.Format(@"V{0}", Version.SDVERNUM / 10);
            strTemplateFile = strTemplateFile.Replace("$VsWindowsDir$", HelperDTE.GetVSWindowsFolderName(m_dte));
            strTemplateFile = strTemplateFile.Replace("$VsInstallDir$", strVSInstallDir);
            strTemplateFile = strTemplateFile.Replace("$VsVersion$", strVSVersion);
            strTemplateFile = strTemplateFile.Replace("$RepVersion$", strRepVersion);
            
            string strFile;
            // A '|' separates the template file from parameters after it; only then are line
            // breaks and tabs removed, and just the part before the first '|' is checked on disk
            // while the whole string is returned.
            int nSeparatorPos = strTemplateFile.IndexOf('|');
            if (nSeparatorPos != -1)
            {
                strTemplateFile = strTemplateFile.Replace("\n", "").Replace("\t", "");
                nSeparatorPos = strTemplateFile.IndexOf('|');
                strFile = strTemplateFile.Substring(0, nSeparatorPos);
            }
            else
            {
                strFile = strTemplateFile;
            }

            if (File.Exists(strFile))
            {
                strTemplatePath = strTemplateFile;
            }
            else
            {
                // An empty string comes back, so the caller creates nothing and reports false.
                Logger.LogMessage("Cannot find template file: " + strTemplateFile);                
            }

            return strTemplatePath;
        }

        private bool CreateProjectFromFile(string strFilePath, string strSolFolder)
        {
            Project projectParent = null;
            string strItemTemplatePath = string.Empty;
            string strTargetFw = string.Empty;
            bool bSucceed = false;

            // Example: Shop.wdx creates project Shop, while Shop_Orders.wdx adds item Orders to
            // project Shop, splitting at the first '_'.
            string strItemName = Path.GetFileNameWithoutExtension(strFilePath);
            int nPos = strItemName.IndexOf('_');
            bool bIsProject = nPos == -1;
            string strItemToBeCreatedName = string.Empty;
            if (nPos != -1)
            {
                strItemToBeCreatedName = strItemName.Substring(nPos+1);
                strItemName = strItemName.Substring(0, nPos);
            }

            try
            {
                string strContent = File.ReadAllText(strFilePath);
                XElement root = XElement.Parse(strContent);
                // Each item element is expected to hold a key and a value with a string child; a
                // missing element makes the access throw, and the catch below reports it.
                var list = root.Elements("item")
                               .Where(x => x.Element("key").Value.Equals("VSTemplate"));
                if (list.Count() == 0)
                {
                    throw new Exception("Cannot find VSTemplate key");
                }
                
                XElement el = list.First().Element("value").Element("string");
                strItemTemplatePath = this.GetTemplatePath(el.Value);
                if (!string.IsNullOrEmpty(strItemTemplatePath))
                {
                    list = root.Elements("item")
                                   .Where(x => x.Element("key").Value.Equals("VSTargetFw"));
                    if (list.Count() > 0)
                    {
                        XElement elFw = list.First().Element("value").Element("string");
                        strTargetFw = elFw.Value;
                        // The framework entry, written as name=value, is appended after another
                        // '|' and is also checked against the supported maximum below.
                        strItemTemplatePath += "|" + strTargetFw;
                    }

                    // When the framework is not supported, nothing is created or logged and false
                    // is returned.
                    if (string.IsNullOrEmpty(strTargetFw) || IsVsTargetFWSupported(strTargetFw))
                    {
                        if (bIsProject)
                        {
                            Logger.LogMessage("Creating project: " + strItemName);
                        }
                        else
                        {
                            Logger.LogMessage("Creating item: "+ strItemToBeCreatedName + " in project: "+ strItemName);
                        }
                        
                        Solution2 sol = (Solution2)m_dte.Solution;
                        string projPath = Path.Combine(strSolFolder, strItemName);

                        if (bIsProject)
                        {
                            // The project template gets the data file path as an extra
                            // $DalteRiaTestContext$ parameter; the false argument adds the project
                            // to the open solution instead of closing it.
                            strItemTemplatePath += "|$DalteRiaTestContext$=" + strFilePath;
                            sol.AddFromTemplate(strItemTemplatePath, projPath, strItemName, false);
                            bSucceed = true;
                        }
                        else
                        {
                            // An item needs its parent already in the solution; if it is absent,
                            // bSucceed stays false although Done is still logged.
                            projectParent = FindProjectInSolution(strItemName);
                            if (projectParent != null)
                            {
                                try
                                {
                                    // For items the context goes through Globals instead: the
                                    // parent project on the DTE and the data file path on the
                                    // project, set only for the AddFromTemplate call.
                                    m_dte.Globals["$DalteRiaCurrentProject$"] = projectParent;
                                    projectParent.Globals["$DalteRiaTestContext$"] = strFilePath;
                                    projectParent.ProjectItems.AddFromTemplate(strItemTemplatePath, strItemToBeCreatedName);
                                    bSucceed = true;
                                }
                                finally
                                {
                                    // Clearing in finally removes both values even when
                                    // AddFromTemplate throws, so a later creation never sees an
                                    // earlier file's context.
                                    m_dte.Globals["$DalteRiaCurrentProject$"] = null;
                                    projectParent.Globals["$DalteRiaTestContext$"] = null;
                                }
                            }
                        }
                        Logger.LogMessage("Done: " + strItemName);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, including a missing VSTemplate key or a malformed framework
                // entry, is logged with its inner message and becomes a false result.
                string strMessage = "Cannot create project " + strItemName + " " + ex.Message;
                if (ex.InnerException != null)
                {
                    strMessage += " " + ex.InnerException.Message;
                }
                Logger.LogMessage(strMessage);
            }

            return bSucceed;
        }

        private bool IsVsTargetFWSupported(string strTargetFw)
        {
            string strMaxFwVersion = HelperDTE.GetMaxFwVersionUsingVSVersion(m_dte);
            if (string.IsNullOrEmpty(strMaxFwVersion))
            {
                return true;   // No condition exist
            }

            string[] arrFw = strTargetFw.Split('=');
            if(arrFw.Length != 2)
            {
                // The exception is caught by CreateProjectFromFile, which logs it and reports the
                // file as not created.
                throw new ArgumentException("Invalid target framework version: "+ strTargetFw);
            }

            // The part after '=' is compared as text with the maximum. Example: maximum v4.0 and
            // entry TargetFrameworkVersion=v3.5 compare above zero, so it is supported; equal
            // strings also pass.
            return string.Compare(strMaxFwVersion, arrFw[1]) >= 0;
        }

        static private DialogResult DisplayFiles(string strMessage, List<string> lstFiles, MessageBoxButtons eButtons)
        {
            DialogResult eResult = DialogResult.OK;
            // An empty list shows nothing and returns OK, so a caller waiting for confirmation
            // goes ahead without a prompt.
            if (lstFiles.Count != 0)
            {
                string strFiles = strMessage;
                foreach (string strFile in lstFiles)
                {
                    strFiles += "\t" + strFile + "\n";
                }

                eResult = System.Windows.Forms.MessageBox.Show(strFiles, "Rep++ Wizard Test Addin", eButtons);
            }

            return eResult;
        }

        private void CreateProjects()
        {
            using (OpenFileDialog openFileDialog = new OpenFileDialog())
            {
                openFileDialog.InitialDirectory = Path.Combine(DalteRia.Toolkit.Util.GetRepInstallDir(), @"Wizards\Tests");
                openFileDialog.Filter = "Rep++ Wizard Data(*.WDX)|*.wdx|All Files (*.*)|*.*";
                openFileDialog.FilterIndex = 1;
                openFileDialog.Multiselect = true;

                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        Logger.CreateLogFile();
                        List<string> lstError = new List<string>();
                        // Ticks of the current time give each run its own folder under the temp
                        // directory.
                        string strSolFolder = Path.Combine(Path.GetTempPath(), DateTime.Now.Ticks.ToString());
                        string[] arrFiles = openFileDialog.FileNames;
                        arrFiles = this.EnsureParentProjectsAreCreated(arrFiles, lstError);
                        // Cancel stops before anything is created; the finally block still closes
                        // and opens the log.
                        DialogResult eResult = DisplayFiles("The following items will not be created: \n", lstError, MessageBoxButtons.OKCancel);
                        if (eResult == DialogResult.OK)
                        {
                            lstError.Clear();
                            foreach (string strFilePath in arrFiles)
                            {
                                if (!this.CreateProjectFromFile(strFilePath, strSolFolder))
                                {
                                    lstError.Add(Path.GetFileNameWithoutExtension(strFilePath));
                                }
                            }

                            DisplayFiles("The following projects were not created: \n", lstError, MessageBoxButtons.OK);
                            
                            m_dte.ExecuteCommand("Build.RebuildSolution", "");
                        }
                    }
                    finally
                    {
                        Logger.CloseLogFile();
                        // Process.Start on a file path opens it with the program the shell
                        // associates with it.
                        System.Diagnostics.Process.Start(Logger.FilePath);  // display log
                    }
                }
            }
        }

        public void Exec(string strCmdName, vsCommandExecOption eExecuteOption,
            ref object objVarIn, ref object objVarOut, ref bool bHandled)
        {
            bHandled = false;

            // Only the default execute option is handled, and the command matches by ending in
            // WizardTesterAddin plus the version number; anything else leaves bHandled false.
            if (eExecuteOption == vsCommandExecOption.vsCommandExecOptionDoDefault)
            {
                if (strCmdName.EndsWith(@"WizardTesterAddin" + Version.SDVERNUM.ToString()))
                {
                    this.CreateProjects();
                    bHandled = true;
                }
            }
        }


        public void QueryStatus(string strCmdName, vsCommandStatusTextWanted eNeededText,
            ref vsCommandStatus eStatusOption, ref object commandText)
        {
            return;
        }
    }

    /// <summary>
    /// Both subclasses add no behaviour: each only passes the DTE to VSAddinTester, giving further
    /// COM-visible type names for the same command handling.
    /// </summary>
    [ComVisible(true)]
    public class VSAddinTesterV90 : VSAddinTester
    {
        public VSAddinTesterV90(DTE dte) : base(dte) { }

    }

    [ComVisible(true)]
    public class VSAddinTesterV80 : VSAddinTester
    {
        public VSAddinTesterV80(DTE dte) : base(dte) { }

    }
}
