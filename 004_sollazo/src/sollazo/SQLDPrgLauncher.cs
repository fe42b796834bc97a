/*
 * Starts external programs, or programs named by a "system,program" descriptor, and keeps one
 * running Process per key. A second launch can then bring the existing window forward or close it
 * and restart it. LaunchProgram and LaunchExec first ask LaunchNewProcess whether to start. They
 * then start through LaunchSQLInstance or LaunchFullExec and record the result with
 * RegisterProcess. The Exited handler drops the entry when the process ends. That handler may run
 * on another thread, so every access to the dictionary takes a lock on it. LaunchNewProgram starts
 * programs without this tracking.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Diagnostics;
using System.Threading;
using System.Runtime.InteropServices;
using DalteRia;

namespace sollazo
{
	public class SQLDPrgLauncher
	{
        #region DLL Imports

        [DllImport("user32.dll")]
        public static extern bool SetForegroundWindow(IntPtr hWnd);
        
        [DllImport("user32.dll")]
        public static extern bool ShowWindow(IntPtr hWnd, int iCmdShow);
        
        #endregion

        private DalteRia.Application m_app;

        /// <summary>
        /// Keyed by the "system,program" descriptor or by the executable path passed to LaunchExec;
        /// it holds at most one process per key.
        /// </summary>
        private Dictionary<string, Process> m_dicSQLDProcess;

        /// <summary>
        /// When not empty, passed to the started program as a /s: option unless the caller's
        /// parameters already contain one.
        /// </summary>
        private string m_strSqldIniPath;

        public SQLDPrgLauncher(DalteRia.Application app)
        {
            m_app = app;
            m_dicSQLDProcess = new Dictionary<string, Process>();
        }

        public SQLDPrgLauncher(DalteRia.Application app, string strSqlDIniPath) : this(app)
        {
            m_strSqldIniPath = strSqlDIniPath;
        }

        /// <summary>
        /// Starts the program through the studio helper rather than a new process. Success means
        /// the helper returned 0, and there is no Process to track.
        /// </summary>
        private bool LaunchSQLInstance(string strPrgID)
        {
            return (DalteRia.SCStudioHelper.StartPrgF(strPrgID) == 0);
        }

        private Process LaunchSQLInstance(string strPrgID, bool bUseSDStub, string strUserParameters)
        {
            string strSqlDOption;
            // An ini path is set, so strUserParameters must not be null here, because IndexOf is
            // called on it.
            if (string.IsNullOrEmpty(m_strSqldIniPath) || strUserParameters.IndexOf("/s:") != -1)
                strSqlDOption = string.Empty;
            else
                strSqlDOption = string.Format("/s:\"{0}\"", m_strSqldIniPath);
			
            string strParameters;
            // Example with connection C, descriptor "Sys,Prg", ini path P and no user parameters:
            // sdstub.exe gets /c:"C" /prg:"Sys,Prg" /s:"P" /nosplash. sdrun.exe gets /c:"C" /s:"P"
            // "Sys,Prg", with the descriptor as a plain argument.
            if (bUseSDStub)
                strParameters = string.Format("/c:\"{0}\" /prg:\"{1}\" {2} /nosplash {3}",
                                              m_app.ConnectionName,
                                              strPrgID,
                                              strSqlDOption,
                                              strUserParameters);
            else
                strParameters = string.Format("/c:\"{0}\" {1} \"{2}\" {3}", 
                                              m_app.ConnectionName, 
                                              strSqlDOption,
                                              strPrgID,
                                              strUserParameters);
						
            string strExecutableName = bUseSDStub ? "sdstub.exe" : "sdrun.exe";

            Process process = LaunchFullExec(strExecutableName, strParameters);
			
            return process;
        }

        private Process LaunchFullExec(string strFullpathExec, string strParameters)
        {
            return LaunchFullExec(strFullpathExec, strParameters, string.Empty);
        }

        /// <summary>
        /// Any exception from starting the process is shown in a message box and becomes a null
        /// result. Callers therefore check for null instead of catching.
        /// </summary>
        private Process LaunchFullExec(string strFullpathExec, string strParameters, string strWorkingDir)
        {
            Process process;
            try
            {
                ProcessStartInfo debugStartInfo = new ProcessStartInfo(strFullpathExec, strParameters);
                debugStartInfo.WorkingDirectory = strWorkingDir;
                process = Process.Start(debugStartInfo);
            }
            catch(Exception excp)
            {
                MessageBox.Show(excp.Message, "Rep++ Studio", MessageBoxButtons.OK, MessageBoxIcon.Error);
                process = null;
            }
            return process;
        }

        public void LaunchNewProgram(string strSystemName, string strProgramName, bool bUseSDStub)
        {
            LaunchNewProgram(strSystemName, strProgramName, bUseSDStub, string.Empty);
        }

        public void LaunchNewProgram(string strSystemName, string strProgramName, bool bUseSDStub, string strUserParameters)
        {
            string strFullDescriptor = string.Format("{0},{1}",
                                                     strSystemName,
                                                     strProgramName);

            // When the helper window exists and there are no user parameters, the helper starts
            // the program; otherwise a process is started with the given stub choice. Neither path
            // registers the process, so no reload check applies here.
            bool bHasGodWindows = DalteRia.SCStudioHelper.GetGodWndH() != IntPtr.Zero;
			
            if (bHasGodWindows && string.IsNullOrEmpty(strUserParameters))
                LaunchSQLInstance(strFullDescriptor);
            else
                LaunchSQLInstance(strFullDescriptor, bUseSDStub, strUserParameters);
        }

        public void LaunchProgram(string strSystemName, string strProgramName, bool bUseSDStub)
        {
            LaunchProgram(strSystemName, strProgramName, bUseSDStub, string.Empty);
        }

        /// <summary>
        /// Returns true when the caller should start a new process; an untracked key returns true
        /// at once. Without reload support, a tracked process is brought forward and false is
        /// returned. With reload support, a running process triggers a Yes/No question. No brings
        /// it forward and cancels the launch; Yes closes its main window and waits for it to end.
        /// </summary>
        private bool LaunchNewProcess(string strProcessID, bool bSupportReload)
        {
            Process process;
            DialogResult answer;

            bool bContinue = true;
            bool bTracked;
            lock (m_dicSQLDProcess)
                bTracked = m_dicSQLDProcess.TryGetValue(strProcessID, out process);
            if (bTracked)
            {
                if (bSupportReload)
                {
                    if (!process.HasExited)
                    {
                        answer = MessageBox.Show(m_app.GetAtomText("MsgAppAlreadyLaunched", AtomType.Message),
                                                 m_app.GetAtomText("txtPrgTitle", AtomType.Message),
                                                 MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        // The process may end while the dialog is open, and the Exited handler
                        // then removes it. In that case the launch goes ahead only if the user
                        // answered Yes.
                        if (IsProcessTracked(process))
                        {
                            if (answer == DialogResult.Yes)
                            {
                                process.CloseMainWindow();
                                int timeOut = 0;

                                WinAppBringToFront(process.MainWindowHandle);

                                // Polls every 100 ms, at most 150 times (about 15 seconds). It
                                // stops once the Exited handler has dropped the key or the process
                                // has exited, and the launch then goes ahead.
                                while (IsKeyTracked(strProcessID) && !process.HasExited && timeOut < 150)
                                {
                                    Thread.Sleep(100);
                                    timeOut++;
                                    // On timeout the user is asked again. No resets the counter
                                    // and waits another 15 seconds. Yes cancels the launch, and
                                    // the loop ends because the counter stays at 150.
                                    if (timeOut == 150 && !process.HasExited)
                                    {
                                        // Lets pending window messages be handled before the modal
                                        // question appears.
                                        System.Windows.Forms.Application.DoEvents();
                                        answer = MessageBox.Show(m_app.GetAtomText("MsgAppDoNotResponding", AtomType.Message),
                                                                 m_app.GetAtomText("txtPrgTitle", AtomType.Message),
                                                                 MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                                                                 MessageBoxDefaultButton.Button2,
                                                                 MessageBoxOptions.ServiceNotification);
                                        if (answer == DialogResult.No)
                                            timeOut = 0;
                                        else
                                            bContinue = false;
                                    }
                                }
                            }
                            else
                            {
                                WinAppBringToFront(process.MainWindowHandle);
                                bContinue = false;
                            }
                        }
                        else
                            bContinue = (answer == DialogResult.Yes);
                    }
                }
                else
                {
                    WinAppBringToFront(process.MainWindowHandle);
                    bContinue = false;
                }
            }
            return bContinue;
        }

        /// <summary>
        /// EnableRaisingEvents must be set for Exited to fire. A later process under the same key
        /// replaces the earlier entry.
        /// </summary>
        private void RegisterProcess(Process processExec, string strProcessID)
        {
            if (processExec != null)
            {
                processExec.EnableRaisingEvents = true;
                processExec.Exited += new EventHandler(processPrg_Exited);

                lock (m_dicSQLDProcess)
                {
                    if (m_dicSQLDProcess.ContainsKey(strProcessID))
                        m_dicSQLDProcess[strProcessID] = processExec;
                    else
                        m_dicSQLDProcess.Add(strProcessID, processExec);
                }
            }
        }

        public void LaunchExec(string strFullpathExec)
        {
            LaunchExec(strFullpathExec, string.Empty, false);
        }

        /// <summary>
        /// The executable path itself is the tracking key, so launches of the same path share one
        /// entry.
        /// </summary>
        public void LaunchExec(string strFullpathExec, string strUserParameters, bool bSupportReload)
        {
            if (LaunchNewProcess(strFullpathExec, bSupportReload))
            {
                Process process = LaunchFullExec(strFullpathExec, strUserParameters);
                if (process != null)
                    RegisterProcess(process, strFullpathExec);
            }
        }

        public void LaunchProgram(string strSystemName, string strProgramName, bool bUseSDStub, string strUserParameters)
        {
            string strFullDescriptor = string.Format("{0},{1}",
                                                     strSystemName,
                                                     strProgramName);

            // Program launches always allow reload, so a running instance can be closed and
            // restarted after the user confirms.
            if (LaunchNewProcess(strFullDescriptor, true))
            {
                Process process = LaunchSQLInstance(strFullDescriptor, bUseSDStub, strUserParameters);
                if (process != null)
                    RegisterProcess(process, strFullDescriptor);
            }
        }

        /// <summary>
        /// The handler receives only the Process, so it finds the key by comparing dictionary
        /// values. It disposes the process only if an entry was found and removed.
        /// </summary>
        void processPrg_Exited(object sender, EventArgs e)
        {
            if (m_dicSQLDProcess != null)
            {
                Process process = (Process)sender;
                string strProcessToRemove = string.Empty;

                lock (m_dicSQLDProcess)
                {
                    foreach (string strProcessID in m_dicSQLDProcess.Keys)
                    {
                        if (m_dicSQLDProcess[strProcessID].Equals(process))
                        {
                            strProcessToRemove = strProcessID;
                            break;
                        }
                    }
                    if (strProcessToRemove != string.Empty)
                        m_dicSQLDProcess.Remove(strProcessToRemove);
                }
                if (strProcessToRemove != string.Empty)
                {
                    process.Dispose();
                    process = null;
                }
            }
        }

        private bool IsKeyTracked(string strProcessID)
        {
            lock (m_dicSQLDProcess)
                return m_dicSQLDProcess.ContainsKey(strProcessID);
        }

        private bool IsProcessTracked(Process process)
        {
            lock (m_dicSQLDProcess)
                return m_dicSQLDProcess.ContainsValue(process);
        }

        /// <summary>
        /// Skips a zero handle, which MainWindowHandle gives when the process has no main window.
        /// Otherwise the window is shown normally (ShowWindow with 1) and then activated.
        /// </summary>
        private void WinAppBringToFront(IntPtr hWnd)
        {
            IntPtr hWndOfThreadError = IntPtr.Zero;
            if (!hWndOfThreadError.Equals(hWnd))
            {
                ShowWindow(hWnd, 1);
                SetForegroundWindow(hWnd);
            }
        }
    }
}
