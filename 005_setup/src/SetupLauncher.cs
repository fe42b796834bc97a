/*
 * Runs the setup steps chosen in a SetupViewModel on a BackgroundWorker and turns their outcome
 * into the application exit code. Each public static entry point passes the options to LaunchWork.
 * Its DoWork delegate builds a SetupLauncher, runs one private step, sets the exit code to 0 on
 * success or -1 on failure, and disposes the launcher afterwards. The launcher owns a LogSetup
 * that echoes messages to the Progress display according to the verbose level and writes every
 * message to setupUI.log in the base path. The main install or uninstall path reads the
 * configuration files and closes the selected Visual Studio instances when needed. It then runs
 * each selected step, carries on after failures and reports one combined result.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Windows;
using System.Windows.Threading;
using FirstFloor.ModernUI.Windows.Controls;
using setup.Properties;

namespace setup
{
    /// <summary>
    /// Launches the setup actions
    /// </summary>
    public class SetupLauncher : IDisposable
    {
        /// <summary>
        /// Setup launcher log
        /// </summary>
        private class LogSetup : ILog, IDisposable
        {
            /// <summary>
            /// This is a flags mask taken from the options. Each Log method tests its own bit, so a
            /// level of Error|Warning shows only those two kinds of message on the progress
            /// display.
            /// </summary>
            private VerboseLevel m_eVerboseLevel;
            /// <summary>
            /// This is null when the log file could not be created. Every write checks for null, so
            /// logging then falls back to the progress display alone.
            /// </summary>
            private StreamWriter m_streamWriter;

            /// <summary>
            /// Construction
            /// </summary>
            /// <param name="eVerboseLevel">the verbose level</param>
            /// <param name="strBasePath">the setup base path</param>
            public LogSetup(VerboseLevel eVerboseLevel, string strBasePath)
            {
                // The level is stored before the file is opened because the catch block below
                // calls LogError, which reads it.
                m_eVerboseLevel = eVerboseLevel;
                try
                {
                    // File.CreateText replaces any existing setupUI.log, so the file holds only
                    // the messages of the current launcher.
                    m_streamWriter = File.CreateText(Path.Combine(strBasePath, "setupUI.log"));
                    m_streamWriter.WriteLine("Setup run on " + DateTime.Now.ToString());
                    m_streamWriter.WriteLine("------------------\r\n");
                }
                catch
                {
                    // When File.CreateText itself failed the writer is still null, so this message
                    // can only reach the progress display, and only if the Error bit is set.
                    LogError("Unable to create the setupUI.log file. Setup resumes without log file.");
                    m_streamWriter = null;
                }
            }

            /// <summary>
            /// Logs an error
            /// </summary>
            /// <param name="strError">the error text</param>
            public virtual void LogError(string strError)
            {
                // The verbose level filters only the progress display; the file below receives the
                // message whatever the level.
                if ((m_eVerboseLevel & VerboseLevel.Error) == VerboseLevel.Error)
                {
                    Progress.WriteLine("Error - " + strError);
                }
                if (m_streamWriter != null)
                {
                    m_streamWriter.WriteLine("Error - " + strError);
                }
            }

            /// <summary>
            /// Logs a warning
            /// </summary>
            /// <param name="strWarning">the warning text</param>
            public virtual void LogWarning(string strWarning)
            {
                // As in LogError, the Warning bit gates the display line and the file line is
                // written regardless.
                if ((m_eVerboseLevel & VerboseLevel.Warning) == VerboseLevel.Warning)
                {
                    Progress.WriteLine("Warning - " + strWarning);
                }
                if (m_streamWriter != null)
                {
                    m_streamWriter.WriteLine("Warning - " + strWarning);
                }
            }

            /// <summary>
            /// Logs information
            /// </summary>
            /// <param name="strInfo">the information text</param>
            public virtual void LogInfo(string strInfo)
            {
                // With the Info bit clear the text still goes to the file, prefixed with "Info -
                // ".
                if ((m_eVerboseLevel & VerboseLevel.Info) == VerboseLevel.Info)
                {
                    Progress.WriteLine("Info - " + strInfo);
                }
                if (m_streamWriter != null)
                {
                    m_streamWriter.WriteLine("Info - " + strInfo);
                }
            }

            /// <summary>
            /// Logs diagnostic
            /// </summary>
            /// <param name="strInfo">the diagnostic text</param>
            public virtual void LogDiag(string strInfo)
            {
                // Diagnostic text also lands in the file even when the Diagnostic bit is clear, so
                // the file can be more detailed than the display.
                if ((m_eVerboseLevel & VerboseLevel.Diagnostic) == VerboseLevel.Diagnostic)
                {
                    Progress.WriteLine("Diagnostic - " + strInfo);
                }
                if (m_streamWriter != null)
                {
                    m_streamWriter.WriteLine("Diagnostic - " + strInfo);
                }
            }

            /// <summary>
            /// Log information
            /// </summary>
            /// <param name="strInfo">the information text</param>
            public virtual void Log(string strInfo)
            {
                // Unlike the levelled methods this writes without a prefix and without checking
                // the verbose level; callers such as DisplayResult apply their own check.
                Progress.WriteLine(strInfo);
                if (m_streamWriter != null)
                {
                    m_streamWriter.WriteLine(strInfo);
                }
            }

            /// <summary>
            /// Disposes the log
            /// </summary>
            public void Dispose()
            {
                if (m_streamWriter != null)
                {
                    // Flushes pending lines and releases the file handle, so setupUI.log is
                    // complete once the launcher is disposed.
                    m_streamWriter.Flush();
                    m_streamWriter.Close();
                }
            }
        }

        /// <summary>
        /// Created in the constructor and handed to every Setup helper built here, so all steps
        /// write to the same log. Dispose sets it to null.
        /// </summary>
        private LogSetup m_logSetup;
        /// <summary>
        /// These are the user's choices read by every step: base path, assembly version, Visual
        /// Studio versions, install type and options, verbose level, key and character set.
        /// </summary>
        private SetupViewModel m_options;

        /// <summary>
        /// Construction
        /// </summary>
        /// <param name="options">The user options</param>
        public SetupLauncher(SetupViewModel options)
        {
            m_options = options;
            // Opening the log here means every launcher overwrites setupUI.log; each background
            // job creates one launcher.
            m_logSetup = new LogSetup(options.VerboseLevel, options.BasePath);
        }

        /// <summary>
        /// Dispose the setup launcher
        /// </summary>
        public void Dispose()
        {
            // Clearing the reference after disposing makes a second Dispose call do nothing
            // instead of closing the writer again.
            if (m_logSetup != null)
            {
                m_logSetup.Dispose();
                m_logSetup = null;
            }
        }

        /// <summary>
        /// Check if Visual Studio is running
        /// </summary>
        /// <param name="eVSVersionList">list of versions to search for Visual Studio</param>
        /// <param name="strPleaseCloseMessage">please close message</param>
        /// <returns>true if is not running; false otherwise</returns>
        static private bool EnsureVSIsNotRunning(SetupBase.VSVersionList eVSVersionList, string strPleaseCloseMessage)
        {
            // bValidate means no selected Visual Studio is running; bContinue means the user
            // pressed OK to check again.
            bool bValidate;
            bool bContinue;
            // Maps each selected version to the devenv path from Utility.GetDevEnvPath. Each flag
            // adds its own key, so Add never meets a duplicate.
            Dictionary<SetupBase.VSVersion, string> pathList = new Dictionary<SetupBase.VSVersion, string>();

            // Each VSVersionList bit selects one version. For example, VS2017|VS2019 yields two
            // entries and the other four checks add nothing.
            if ((eVSVersionList & SetupBase.VSVersionList.VS2010) != 0)
            {
                pathList.Add(SetupBase.VSVersion.VS2010, Utility.GetDevEnvPath(SetupBase.VSVersion.VS2010));
            }
            if ((eVSVersionList & SetupBase.VSVersionList.VS2012) != 0)
            {
                pathList.Add(SetupBase.VSVersion.VS2012, Utility.GetDevEnvPath(SetupBase.VSVersion.VS2012));
            }
            if ((eVSVersionList & SetupBase.VSVersionList.VS2013) != 0)
            {
                pathList.Add(SetupBase.VSVersion.VS2013, Utility.GetDevEnvPath(SetupBase.VSVersion.VS2013));
            }
            if ((eVSVersionList & SetupBase.VSVersionList.VS2015) != 0)
            {
                pathList.Add(SetupBase.VSVersion.VS2015, Utility.GetDevEnvPath(SetupBase.VSVersion.VS2015));
            }
            if ((eVSVersionList & SetupBase.VSVersionList.VS2017) != 0)
            {
                pathList.Add(SetupBase.VSVersion.VS2017, Utility.GetDevEnvPath(SetupBase.VSVersion.VS2017));
            }
            if ((eVSVersionList & SetupBase.VSVersionList.VS2019) != 0)
            {
                pathList.Add(SetupBase.VSVersion.VS2019, Utility.GetDevEnvPath(SetupBase.VSVersion.VS2019));
            }

            // closing required, check that it is closed
            do
            {
                string strClosed;

                // The message is rebuilt from the base text on every pass, so versions closed
                // since the last prompt drop out of the list.
                strClosed = strPleaseCloseMessage;
                bValidate = true;
                bContinue = false;
                foreach (KeyValuePair<SetupBase.VSVersion, string> kvp in pathList)
                {
                    if (!Utility.EnsureProcessIsNotRunning(kvp.Value))
                    {
                        // Each still-running version appends one line. For example, the key VS2017
                        // becomes a tab, "> Visual Studio 2017" and CRLF.
                        strClosed += kvp.Key.ToString().Replace("VS", "\t> Visual Studio ") + "\r\n";
                        bValidate = false;
                    }
                }
                if (!bValidate)
                {
                    // This runs on the BackgroundWorker thread, so the dialog is shown through the
                    // application dispatcher. Invoke blocks until the user answers, which sets
                    // bContinue before the loop condition reads it.
                    Application.Current.Dispatcher.Invoke(new Action(() => bContinue = MessageBoxResult.OK == ModernDialog.ShowMessage(strClosed, "Rep++ install", MessageBoxButton.OKCancel)), DispatcherPriority.Send);
                }
            } while (!bValidate && bContinue);

            // Returns true once nothing selected is running, which includes the case of an empty
            // version list. Pressing Cancel ends the loop and returns false.
            return bValidate;
        }

        /// <summary>
        /// Tells if VS must be closed for this installation.
        /// </summary>
        /// <returns>true if VS must be closed; false otherwise</returns>
        private bool MustVSBeClosed()
        {
            InstallOpt eInstallOptions = m_options.InstallOptions;

            // Only the Toolbox, Visualizer and WizardAddIn steps need Visual Studio closed. With
            // just Registry and HelpFile selected, the running check is skipped.
            return ((eInstallOptions & (InstallOpt.Toolbox | InstallOpt.Visualizer | InstallOpt.WizardAddIn)) != 0);
        }
        /// <summary>
        /// Launch a setup operation
        /// </summary>
        private bool Launch()
        {
            // This stays false if the configuration files cannot be read, if they list nothing, or
            // if the user cancels the close prompt. In those cases DisplayResult is not called.
            bool bSuccess = false;
            SetupConfigFile configFile;
            SetupRegister setupRegister;
            SetupAddIn setupAddIn;
            SetupAddIn.AddInInfo[] addInInfoList;
            SetupHelp setupHelp;
            SetupKey setupKey;
            SetupToolbox.ToolboxInfo[] toolboxInfoList;
            SetupToolbox setupToolbox;
            SetupVisualizer setupVisualizer;
            SetupVisualizer.VisualizerInfo[] visualizerInfoList;
            SetupWizard setupWizard;
            SetupWizard.WizardInfo[] wizardInfoList;
            string strBasePath = m_options.BasePath;
            InstallOpt eInstallOptions;
            bool bDebug;
            int[] aiAssemblyVersion = m_options.AssemblyVersion;
            SetupBase.VSVersionList eVSVersionList;

            // All helpers share the same log, base path and assembly version. They are built
            // before the configuration read because ReadConfigFiles receives four of them.
            setupRegister = new SetupRegister(m_logSetup, strBasePath, aiAssemblyVersion);
            setupAddIn = new SetupAddIn(m_logSetup, strBasePath, aiAssemblyVersion);
            setupHelp = new SetupHelp(m_logSetup, strBasePath, aiAssemblyVersion);
            setupKey = new SetupKey(m_logSetup, strBasePath, aiAssemblyVersion);
            setupToolbox = new SetupToolbox(m_logSetup, strBasePath, aiAssemblyVersion);
            setupVisualizer = new SetupVisualizer(m_logSetup, strBasePath, aiAssemblyVersion);
            setupWizard = new SetupWizard(m_logSetup, strBasePath, aiAssemblyVersion);

            configFile = new SetupConfigFile(m_logSetup);
            if (configFile.ReadConfigFiles(strBasePath, setupAddIn, setupToolbox, setupVisualizer, setupWizard))
            {
                addInInfoList = configFile.AddInInfoList;
                toolboxInfoList = configFile.ToolboxInfoList;
                visualizerInfoList = configFile.VisualizerInfoList;
                wizardInfoList = configFile.WizardInfoList;
                // Only add-in, visualizer and wizard entries count as found configuration; the
                // toolbox list is not part of this test.
                if (addInInfoList.Length == 0 && visualizerInfoList.Length == 0 && wizardInfoList.Length == 0)
                {
                    m_logSetup.LogError("No configuration files found.");
                    bSuccess = false;
                }
                else
                {
                    // Release the setup helper because it possibly locks visual studio
                    SetupBase.ReleaseVSStudioSetupHelper();

                    eVSVersionList = m_options.VSVersionList;

                    // MustVSBeClosed is evaluated first, so when it returns false the user is
                    // never prompted. When the prompt is cancelled, none of the steps below run.
                    if (!MustVSBeClosed() || EnsureVSIsNotRunning(eVSVersionList, Resources.PleaseCloseVS))
                    {
                        bSuccess = SetKey();
                        // SetCharSet sits to the left of the &&, so it runs even when SetKey
                        // failed. The result is true only if both succeeded.
                        bSuccess = SetCharSet() && bSuccess;
                        eInstallOptions = m_options.InstallOptions;
                        // An InstallType value other than the three cases below matches nothing,
                        // so only SetKey and SetCharSet run before the result is displayed.
                        switch (m_options.InstallType)
                        {
                            case InstallType.Install:
                            case InstallType.InstallDebug:
                                // InstallDebug runs the same steps as Install; the only difference
                                // is that true is passed as the debug flag to the component
                                // installers.
                                bDebug = (m_options.InstallType == InstallType.InstallDebug);
                                // A failed step only clears bSuccess, so every later selected step
                                // still runs.
                                if (((eInstallOptions & InstallOpt.Registry) == InstallOpt.Registry) && !setupRegister.Register())
                                {
                                    bSuccess = false;
                                }
                                if (((eInstallOptions & InstallOpt.Visualizer) == InstallOpt.Visualizer) && !setupVisualizer.InstallVisualizer(visualizerInfoList, bDebug, eVSVersionList))
                                {
                                    bSuccess = false;
                                }
                                if (((eInstallOptions & InstallOpt.WizardAddIn) == InstallOpt.WizardAddIn))
                                {
                                    // The package main window is installed only when
                                    // WizardAddInPkg is selected and the version list includes
                                    // VS2017 or VS2019. For example, WizardAddIn|WizardAddInPkg
                                    // with only VS2015 gives false.
                                    bool bInstallPkgMainWindow = ((eInstallOptions & InstallOpt.WizardAddInPkg) == InstallOpt.WizardAddInPkg)
                                        && (((eVSVersionList & SetupBase.VSVersionList.VS2017) == SetupBase.VSVersionList.VS2017) || (eVSVersionList & SetupBase.VSVersionList.VS2019) == SetupBase.VSVersionList.VS2019);
                                    if (!setupAddIn.InstallAddIns(addInInfoList, bDebug, eVSVersionList))
                                    {
                                        bSuccess = false;
                                    }
                                    if (!setupWizard.InstallWizards(wizardInfoList, bDebug, false, eVSVersionList, bInstallPkgMainWindow))
                                    {
                                        bSuccess = false;
                                    }
                                }
                                if (((eInstallOptions & InstallOpt.Toolbox) == InstallOpt.Toolbox) && !setupToolbox.InstallToolboxes(toolboxInfoList, bDebug, false, eVSVersionList))
                                {
                                    bSuccess = false;
                                }
                                if (((eInstallOptions & InstallOpt.HelpFile) == InstallOpt.HelpFile) && !setupHelp.RegisterHelp(eVSVersionList))
                                {
                                    bSuccess = false;
                                }
                            break;

                            // Uninstall removes the Visual Studio components first and unregisters
                            // the registry entries after them, whereas install registers them
                            // first.
                            case InstallType.Uninstall:
                                if (((eInstallOptions & InstallOpt.Visualizer) == InstallOpt.Visualizer) && !setupVisualizer.UninstallVisualizer(visualizerInfoList, eVSVersionList))
                                {
                                    bSuccess = false;
                                }
                                if (((eInstallOptions & InstallOpt.WizardAddIn) == InstallOpt.WizardAddIn))
                                {
                                    if (!setupAddIn.UninstallAddIns(addInInfoList, eVSVersionList))
                                    {
                                        bSuccess = false;
                                    }
                                    if (!setupWizard.UninstallWizards(wizardInfoList, false, eVSVersionList, true)) // Do not uninstall the main window since it is the same for all versions
                                    {
                                        bSuccess = false;
                                    }
                                }
                                if (((eInstallOptions & InstallOpt.Toolbox) == InstallOpt.Toolbox) && !setupToolbox.UninstallToolbox(toolboxInfoList, eVSVersionList))
                                {
                                    bSuccess = false;
                                }
                                if (((eInstallOptions & InstallOpt.Registry) == InstallOpt.Registry) && !setupRegister.UnRegister())
                                {
                                    bSuccess = false;
                                }
                                if (((eInstallOptions & InstallOpt.HelpFile) == InstallOpt.HelpFile) && !setupHelp.UnregisterHelp(eVSVersionList))
                                {
                                    bSuccess = false;
                                }
                            break;
                        }

                        // Reports the combined result of the key, the character set and every
                        // selected step.
                        DisplayResult(bSuccess);
                    }
                }
            }
            return bSuccess;
        }

        /// <summary>
        /// Launches the setup
        /// </summary>
        /// <param name="arg">The user options</param>
        public static void Launch(object arg)
        {
            // The options object becomes args.Argument. The using block disposes the launcher, and
            // so closes the log file, even when Launch throws; the exception then reaches the
            // completion handler in LaunchWork.
            LaunchWork(arg, delegate(object s, DoWorkEventArgs args )
            {
                using (SetupLauncher launcher = new SetupLauncher(args.Argument as SetupViewModel))
                {
                    (Application.Current as App).ApplicationExitCode = (launcher.Launch() ? 0 : -1);
                }
            });
        }

        /// <summary>
        /// Calls the install toolbox functionality. The toolboxes will be installed for the selected Visual Studio versions and the current Rep++/Atom version
        /// </summary>
        /// <returns>True if succeeded, False otherwise</returns>
        private bool InstallToolboxOfVersion()
        {
            bool bSuccess = true;

            // The running check here is unconditional, unlike Launch, which first asks
            // MustVSBeClosed.
            if (EnsureVSIsNotRunning(m_options.VSVersionList, Resources.PleaseCloseVS))
            {
                Version version = m_options.CurrentDalteRiaVersion;

                // Installs for the version in CurrentDalteRiaVersion from the install directory
                // the options report for that version, with the debug flag taken from
                // DebugToolbox.
                bSuccess = SetupToolbox.InstallToolboxOfVersion(version, m_options.GetInstallDirOfVersion(version), m_options.DebugToolbox, m_options.VSVersionList, m_logSetup);
            }

            return bSuccess;
        }

        /// <summary>
        /// Calls the install toolbox functionnality
        /// </summary>
        /// <param name="arg">The user options.</param>
        public static void InstallToolboxOfVersion(object arg)
        {
            // Uses the same background pattern as Launch but runs the version-specific toolbox
            // install.
            LaunchWork(arg, delegate(object s, DoWorkEventArgs args)
            {
                using (SetupLauncher launcher = new SetupLauncher(args.Argument as SetupViewModel))
                {
                    (Application.Current as App).ApplicationExitCode = (launcher.InstallToolboxOfVersion() ? 0 : -1);
                }
            });
        }

        /// <summary>
        /// Formats into a string the setup result for the log file.
        /// </summary>
        /// <param name="bSuccess">True if setup succeeded, False otherwise</param>
        private void DisplayResult(bool bSuccess)
        {
            // Both messages go through Log, which has no level check of its own, so the options'
            // verbose level is tested here. With the bit clear, the message reaches neither the
            // display nor the file.
            if (bSuccess)
            {
                if ((m_options.VerboseLevel & VerboseLevel.Info) == VerboseLevel.Info)
                {
                    m_logSetup.Log("Setup command completed successfully.");
                }
            }
            else
            {
                if ((m_options.VerboseLevel & VerboseLevel.Error) == VerboseLevel.Error)
                {
                    m_logSetup.Log("An error occurred with the Setup command. At least one step failed.");
                }
            }
        }

        /// <summary>
        /// Formats into a string the setup result for the log file
        /// </summary>
        /// <param name="bSuccess">True if setup succeeded, False otherwise</param>
        /// <param name="strSubTaskName">The sub task name that was executed by setup.</param>
        private void DisplaySubTaskResult(bool bSuccess, string strSubTaskName)
        {
            // Unlike DisplayResult, this uses LogInfo and LogError, which add their prefixes. The
            // outer check also keeps the message out of the file when the bit is clear.
            if (bSuccess)
            {
                if ((m_options.VerboseLevel & VerboseLevel.Info) == VerboseLevel.Info)
                {
                    m_logSetup.LogInfo(strSubTaskName + " completed successfully.");
                }
            }
            else
            {
                if ((m_options.VerboseLevel & VerboseLevel.Error) == VerboseLevel.Error)
                {
                    m_logSetup.LogError("An error occurred with " + strSubTaskName);
                }
            }
        }

        /// <summary>
        /// Cleans the toolbox cache
        /// </summary>
        /// <returns>True if succeeded; false otherwise</returns>
        public bool CleanToolboxCache()
        {
            bool bSuccess;
            // Builds its own toolbox helper without reading the configuration files, and does not
            // check whether Visual Studio is running.
            SetupToolbox setupToolbox = new SetupToolbox(m_logSetup, m_options.BasePath, m_options.AssemblyVersion);

            bSuccess = setupToolbox.CleanVSToolboxCache(m_options.VSVersionList);
            DisplayResult(bSuccess);

            return bSuccess;
        }

        /// <summary>
        /// Cleans the toolbox cache
        /// </summary>
        /// <param name="arg">options</param>
        public static void CleanToolboxCache(object arg)
        {
            // Uses the same background pattern as the other entry points, with the cache clean as
            // the single step.
            LaunchWork(arg, delegate(object s, DoWorkEventArgs args)
            {
                using (SetupLauncher launcher = new SetupLauncher(args.Argument as SetupViewModel))
                {
                    (Application.Current as App).ApplicationExitCode = (launcher.CleanToolboxCache() ? 0 : -1);
                }
            });
        }

        #region Premium v1.1

        /// <summary>
        /// Set the key
        /// </summary>
        /// <returns>true if succeeded; false otherwise</returns>
        internal bool SetKey()
        {
            bool bSuccess = true;

            // Only a changed key is written. When the key is unchanged the method reports success
            // without registering or logging anything.
            if (m_options.HasKeyChanged)
            {
                SetupKey setupKey;

                setupKey = new SetupKey(m_logSetup, m_options.BasePath, m_options.AssemblyVersion);
                bSuccess = setupKey.SetKey(m_options.Key);
                if (bSuccess)
                {
                    // Clearing the change flag after success means a later call with the same
                    // options skips the registration. On failure the flag stays set, so the next
                    // run tries again.
                    m_options.ResetKeyChange();
                }
                DisplaySubTaskResult(bSuccess, "The license key registration");
            }

            return bSuccess;
        }

        /// <summary>
        /// Set the character set
        /// </summary>
        /// <returns>true if succeeded; false otherwise</returns>
        internal bool SetCharSet()
        {
            bool bSuccess = true;

            // Follows the same rule as SetKey: it writes only when changed, and the change flag is
            // cleared only after success.
            if (m_options.HasCharSetChanged)
            {
                SetupRegister setupRegister;

                setupRegister = new SetupRegister(m_logSetup, m_options.BasePath, m_options.AssemblyVersion);
                bSuccess = setupRegister.RegisterCharSetWidth(m_options.CharSetWidth);
                if (bSuccess)
                {
                    m_options.ResetCharSetChange();
                }
                DisplaySubTaskResult(bSuccess, "The character set registration");
            }

            return bSuccess;
        }

        /// <summary>
        /// Verify that all extensions are blocked.
        /// </summary>
        /// <returns>true if all are blocked, false otherwise</returns>
        private bool VerifyBlocked()
        {
            bool bSuccess;
            SetupZoneIdentifier zoneIdentifier;

            zoneIdentifier = new SetupZoneIdentifier(m_logSetup, m_options.BasePath, m_options.AssemblyVersion);
            // CheckInstall alone decides the result, and DisplayResult reports it as the overall
            // command result.
            bSuccess = zoneIdentifier.CheckInstall();

            DisplayResult(bSuccess);

            return bSuccess;
        }

        /// <summary>
        /// Verify all blocked
        /// </summary>
        /// <param name="arg">The options</param>
        public static void VerifyBlocked(object arg)
        {
            LaunchWork(arg, delegate(object s, DoWorkEventArgs args)
            {
                using (SetupLauncher launcher = new SetupLauncher(args.Argument as SetupViewModel))
                {
                    (Application.Current as App).ApplicationExitCode = (launcher.VerifyBlocked() ? 0 : -1);
                }
            });
        }

        #endregion

        #region Core

        /// <summary>
        /// Standard working steps
        /// </summary>
        /// <param name="objArg">Your parameter</param>
        /// <param name="doWork">The delegate to do work</param>
        static public void LaunchWork(object objArg, DoWorkEventHandler doWork)
        {
            // A new worker is created for each call, and this method returns as soon as
            // RunWorkerAsync has queued the work.
            BackgroundWorker bw = new BackgroundWorker();

            // The progress display is started here and stopped only in the completion handler, so
            // it stays active for the whole job.
            Progress.StartProgress();

            bw.DoWork += doWork;
            // RunWorkerCompleted is also raised when DoWork throws, so the progress display always
            // stops. The exception is written to the progress display and sets a failure exit code.
            bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(delegate(object s, RunWorkerCompletedEventArgs args)
            {
                if (args.Error != null)
                {
                    Progress.WriteLine("Error - " + args.Error.ToString());
                    (Application.Current as App).ApplicationExitCode = -1;
                }
                Progress.StopProgress();
            });

            // objArg reaches the DoWork delegate as args.Argument.
            bw.RunWorkerAsync(objArg);
        }

        #endregion
    }

}
