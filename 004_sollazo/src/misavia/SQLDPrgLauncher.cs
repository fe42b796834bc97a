/*
 * Starts external programs and keeps the ones it starts, so a second launch of the same program
 * can be refused or turned into a restart. Programs named by system and program run through
 * sdstubd.exe or sdrund.exe with the connection name, an optional settings path and user
 * parameters; other executables start directly. LaunchProgram and LaunchExec ask LaunchNewProcess
 * whether to start, then RegisterProcess stores the process under its ID. On exit, handling is
 * posted to the captured synchronization context, where the entry is removed and the Process
 * disposed.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.IO;

using DalteRia;

namespace misavia
{
	public class SQLDPrgLauncher
	{
		#region Public Methods
        private DalteRia.Application m_app;
        
        /// <summary>
        /// Running processes keyed by ID: "system,program" for programs, the executable path for
        /// LaunchExec.
        /// </summary>
        Dictionary<string, Process> m_dicSQLDProcess;

        /// <summary>
        /// Captured when a process is registered; Exited is raised on a thread-pool thread, so this
        /// context brings exit handling back to the registering thread.
        /// </summary>
        System.Threading.SynchronizationContext m_syncContext;

        /// <summary>
        /// Sent as /s:"path" unless it is empty or the user parameters already carry their own /s:.
        /// </summary>
        string m_strSqldIniPath;

		[DllImport("user32.dll")]
		public static extern bool SetForegroundWindow(IntPtr hWnd);

		[DllImport("user32.dll")]
		public static extern bool ShowWindow(IntPtr hWnd, int iCmdShow);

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
        /// A return of 0 from StartPrgF counts as success; no Process comes back, so a program
        /// started this way is not tracked.
        /// </summary>
        private bool LaunchSQLInstance(string strPrgID)
        {
            bool bOk = (SCStudioHelper.StartPrgF(strPrgID) == 0);

            return bOk;
        }

        private Process LaunchSQLInstance(string strPrgID, bool bUseSDStub, string strUserParameters)
		{
			Process processExec = null;

            String appDir = System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);
            // Three levels above the executable's folder: an executable in X\a\b\c gets X as its
            // working directory.
            String appWorkingDir = appDir + "\\..\\..\\..\\";
            string strFullpathExec;
            string strExeCommand;
            string strIniPath;

            // strUserParameters must not be null, as IndexOf is called on it; the shorter
            // overloads pass string.Empty.
            if (string.IsNullOrEmpty(m_strSqldIniPath) || strUserParameters.IndexOf("/s:") != -1)
            {
                strIniPath = string.Empty;
            }
            else
                strIniPath = string.Format("/s:\"{0}\"", m_strSqldIniPath);

            // The stub form passes the ID through /prg: and adds /nosplash; the direct form passes
            // it as a quoted argument after the settings switch.
            if (bUseSDStub)
                strExeCommand = string.Format("/c:\"{0}\" /prg:\"{1}\" {2} /nosplash {3}", m_app.ConnectionName, strPrgID, strIniPath, strUserParameters);
            else
                strExeCommand = string.Format("/c:\"{0}\" {1} \"{2}\" {3}", m_app.ConnectionName, strIniPath, strPrgID, strUserParameters);

			// Launch SQLD Instance
			strFullpathExec = (bUseSDStub) ? "sdstubd.exe" : "sdrund.exe";

            // Null here means the start failed and the error has already been shown.
            processExec = LaunchFullExec(strFullpathExec, strExeCommand, appWorkingDir);

			return processExec;

		}

		private Process LaunchFullExec(string strFullpathExec, string strParameters)
		{
            return LaunchFullExec(strFullpathExec, strParameters, string.Empty);
        }

        /// <summary>
        /// Any exception from starting is shown in a message box and turned into null, so callers
        /// test for null instead of catching.
        /// </summary>
        private Process LaunchFullExec(string strFullpathExec, string strParameters, string strWorkingDir)
		{
			Process processExec;
			try
			{
                ProcessStartInfo startInfo = new ProcessStartInfo(strFullpathExec, strParameters);
                startInfo.WorkingDirectory = strWorkingDir;
                processExec = Process.Start(startInfo);
			}
			
			catch(Exception e)
			{
				MessageBox.Show(e.Message, "Rep++ Studio", MessageBoxButtons.OK, MessageBoxIcon.Error);
				processExec = null;
			}
			
			return processExec;
		}

        public void LaunchNewProgram(string strSystemName, string strProgramName, bool bUseSDStub)
        {
            LaunchNewProgram(strSystemName, strProgramName, bUseSDStub, string.Empty);
        }

        public void LaunchNewProgram(string strSystemName, string strProgramName, bool bUseSDStub, string strUserParameters)
        {
            string strPrgID = string.Format("{0},{1}", strSystemName, strProgramName);
            // The helper is used only when GetGodWndH returns a handle and there are no user
            // parameters. Neither path goes through LaunchNewProcess or RegisterProcess, so these
            // launches are not checked for duplicates or tracked.
            if (SCStudioHelper.GetGodWndH() != IntPtr.Zero && string.IsNullOrEmpty(strUserParameters))
            {
                LaunchSQLInstance(strPrgID);
            }
            else
            {
                LaunchSQLInstance(strPrgID, bUseSDStub, strUserParameters);
            }
        }
         
        public void LaunchProgram(string strSystemName, string strProgramName, bool bUseSDStub)
		{
            LaunchProgram(strSystemName, strProgramName, bUseSDStub, string.Empty);
        }
		
		/// <summary>
		/// Returns true for an unknown ID or a process that has exited but is still listed. Without
		/// reload support, the running window is brought forward and false returned. With it, the
		/// user is asked whether to restart: No brings the window forward and returns false; Yes
		/// closes the main window and waits for exit.
		/// </summary>
		private bool LaunchNewProcess(string strProcessID, bool bSupportReload)
		{
			bool bLaunch = true;

			if ( m_dicSQLDProcess.ContainsKey(strProcessID) )
			{
				Process 	processExec = m_dicSQLDProcess[strProcessID];

				if (bSupportReload)
				{
					if (!processExec.HasExited)
					{
						DialogResult response = MessageBox.Show(m_app.GetAtomText("MsgAppAlreadyLaunched", AtomType.PP),
							m_app.GetAtomText("txtPrgTitle", AtomType.PP), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
						
						// somente é verdadeiro caso o processo continue em execução.
						if (m_dicSQLDProcess.ContainsValue(processExec))
						{
							if (response == DialogResult.Yes)
							{
								processExec.CloseMainWindow();
							
								int iWait = 0;
				
  								WinAppBringToFront(processExec.MainWindowHandle);
				
								// Polls every 100 ms, so 150 polls wait 15 seconds; leaving the
								// loop with bLaunch still true starts a new instance.
								while (m_dicSQLDProcess.ContainsKey(strProcessID) && !processExec.HasExited && iWait < 150)
								{
									System.Threading.Thread.Sleep(100);

									iWait++;

									// After 15 seconds the user is asked again, with pending
									// messages handled first: No starts another 15-second wait,
									// Yes gives up and returns false.
									if (iWait == 150 && !processExec.HasExited)
									{
                                        System.Windows.Forms.Application.DoEvents();
										response = MessageBox.Show(m_app.GetAtomText("MsgAppDoNotResponding", AtomType.PP),
											m_app.GetAtomText("txtPrgTitle", AtomType.PP), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.ServiceNotification);
										if (response == DialogResult.No)
										{
											iWait = 0;
										}
									else
										{ 
											bLaunch = false;
										}
									}
								}
							}
							else
							{
								WinAppBringToFront(processExec.MainWindowHandle);
								bLaunch = false;
							}
						}
						else
							bLaunch = (response == DialogResult.Yes);
					}
				}
				else
				{
					WinAppBringToFront(processExec.MainWindowHandle);
					bLaunch = false;
				}
			}

			return bLaunch;
		}

		/// <summary>
		/// An earlier captured context is kept if the current thread has none. An entry already
		/// under the same ID is overwritten by the new process.
		/// </summary>
		private void RegisterProcess(Process processExec, String strProcessID)
		{
			if (processExec != null)
			{
				if (System.Threading.SynchronizationContext.Current != null)
					m_syncContext = System.Threading.SynchronizationContext.Current;
				// Exited is raised only when EnableRaisingEvents is set.
				processExec.EnableRaisingEvents = true;
				processExec.Exited +=  new EventHandler(processPrg_ExitedPost);
				if ( m_dicSQLDProcess.ContainsKey(strProcessID) )
				{
					m_dicSQLDProcess[strProcessID] = processExec;
				}
				else
					m_dicSQLDProcess.Add(strProcessID, processExec);
			}
		}
		
        public void LaunchExec(string strFullpathExec)
        {
            LaunchExec(strFullpathExec, string.Empty, false);
        }

        public void LaunchExec(string strFullpathExec, string strUserParameters, bool bSupportReload)
		{
			// The executable path is both the program to start and its tracking key.
			if ( LaunchNewProcess(strFullpathExec, bSupportReload) )
			{
					Process processExec = LaunchFullExec(strFullpathExec, strUserParameters);
					if (processExec != null)
					{
						RegisterProcess(processExec, strFullpathExec);
					}
			}
		}

        public void LaunchProgram(string strSystemName, string strProgramName, bool bUseSDStub, string strUserParameters)
        {
            string strPrgID = string.Format("{0},{1}", strSystemName, strProgramName);

            // Reload is always supported here, so an already running program prompts for a
            // restart.
            if (LaunchNewProcess(strPrgID, true))
            {
                Process processExec = LaunchSQLInstance(strPrgID, bUseSDStub, strUserParameters);

                if (processExec != null)
                {
                    RegisterProcess(processExec, strPrgID);
                }
            }
        }

		/// <summary>
		/// With no captured context, exit handling runs on the thread that raised Exited.
		/// </summary>
		private void processPrg_ExitedPost(object sender, System.EventArgs e)
		{
			System.Threading.SynchronizationContext context = m_syncContext;
			if (context != null)
				context.Post(delegate { processPrg_Exited(sender, e); }, null);
			else
				processPrg_Exited(sender, e);
		}

		/// <summary>
		/// The ID is found by scanning values, since the dictionary is keyed by ID; the loop breaks
		/// before Remove, so the collection is not changed while being enumerated.
		/// </summary>
		private void processPrg_Exited(object sender, System.EventArgs e)
		{
			if (m_dicSQLDProcess != null)
			{
				Process processExec = (Process)sender;

				string strProcessID = string.Empty;

				foreach (String key in m_dicSQLDProcess.Keys) 
				{
                    if (m_dicSQLDProcess[key].Equals(processExec))
					{
						strProcessID = key;
						break;
					}
				}
				if (strProcessID != string.Empty)
				{

					m_dicSQLDProcess.Remove(strProcessID);
					processExec.Dispose();
					processExec = null;
				}
			}
		}

		/// <summary>
		/// A zero handle, as for a process without a main window, is skipped; otherwise the window
		/// is shown normally (command 1) and activated.
		/// </summary>
		private void WinAppBringToFront(IntPtr hWnd)
		{
			IntPtr hWndOk = IntPtr.Zero;
			
			if (!hWndOk.Equals(hWnd))
			{
				ShowWindow(hWnd, 1);
				SetForegroundWindow(hWnd);
			}
		}
		#endregion
	}
}
