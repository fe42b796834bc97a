/*
 * Console entry point for a setup tool. Main reads version data from the assembly, parses the
 * command line with ParseArg, and then builds one helper object for each install area (registry,
 * add-ins, help, key, toolboxes, visualizers, wizards, zone identifiers); all of them share one
 * LogSetup, the base path and the version array. Item lists read by SetupConfigFile feed the
 * install, uninstall and make commands. A failed step clears a shared success flag rather than
 * stopping the run, so later steps still execute, and that flag sets the process exit code to 0 or
 * 1. LogSetup messages reach the console according to the verbose level, and they reach setup.log
 * in the base path whenever that file could be created.
 */
using System;
using System.IO;
using System.Reflection;

namespace setup {
	class Program {
        /// <summary>
        /// Each message goes to the console only when its VerboseLevel bit is set. When a log
        /// stream was given, every message is also written there, so the file keeps full detail
        /// even with -v0.
        /// </summary>
        private class LogSetup : ILog
        {
            /// <summary>
            /// A combination of bits chosen by -v, tested one flag at a time by the Log methods
            /// below.
            /// </summary>
            private VerboseLevel    m_eVerboseLevel;
            /// <summary>
            /// Null when setup.log could not be created; each Log method checks for null before
            /// writing.
            /// </summary>
            private StreamWriter    m_streamWriter;

            public LogSetup(VerboseLevel eVerboseLevel, StreamWriter streamWriter)
            {
                m_eVerboseLevel = eVerboseLevel;
                m_streamWriter = streamWriter;
            }

            public virtual void LogError(string strError)
            {
                // The test is a bit mask rather than an equality check, because the level is
                // usually a combination such as Error|Warning|Info.
                if ((m_eVerboseLevel & VerboseLevel.Error) == VerboseLevel.Error)
                {
                    Console.WriteLine("Error - " + strError);
                }
                if (m_streamWriter != null)
                {
                    m_streamWriter.WriteLine("Error - " + strError);
                }
            }
            public virtual void LogWarning(string strWarning)
            {
                if ((m_eVerboseLevel & VerboseLevel.Warning) == VerboseLevel.Warning)
                {
                    Console.WriteLine("Warning - " + strWarning);
                }
                if (m_streamWriter != null)
                {
                    m_streamWriter.WriteLine("Warning - " + strWarning);
                }
            }
            public virtual void LogInfo(string strInfo)
            {
                if ((m_eVerboseLevel & VerboseLevel.Info) == VerboseLevel.Info)
                {
                    Console.WriteLine("Info - " + strInfo);
                }
                if (m_streamWriter != null)
                {
                    m_streamWriter.WriteLine("Info - " + strInfo);
                }
            }
            /// <summary>
            /// Diagnostic messages reach the console only at -v4, although the log file always
            /// receives them.
            /// </summary>
            public virtual void LogDiag(string strInfo)
            {
                if ((m_eVerboseLevel & VerboseLevel.Diagnostic) == VerboseLevel.Diagnostic)
                {
                    Console.WriteLine("Diagnostic - " + strInfo);
                }
                if (m_streamWriter != null)
                {
                    m_streamWriter.WriteLine("Diagnostic - " + strInfo);
                }
            }
        }

        /// <summary>
        /// Bit flags selected by the -o letters. AllWithoutHelp (0x1E) is All (0x1F) with the
        /// HelpFile bit 0x1 cleared.
        /// </summary>
        [FlagsAttribute]
		private enum InstallOpt
        {
            None				= 0x0,
            HelpFile			= 0x1,
            Registry			= 0x2,
            Toolbox				= 0x4,
            Visualizer			= 0x8,
            WizardAddIn			= 0x10,
            AllWithoutHelp		= 0x1E,
            All					= 0x1F
        };

		/// <summary>
		/// The main command for the run. Options -i, -d, -c, -k, -m, -u and -b report that an
		/// option was given twice if a command is already set, while -w sets its command without
		/// that check.
		/// </summary>
		private enum MainCmd
        {
            None				= 0x0,
            Install				= 0x1,
            Uninstall			= 0x2,
            CleanTBDCache		= 0x3,
            ShowKey				= 0x4,
            SetKey				= 0x5,
            SetCharWidth		= 0x6,
            GetCharWidth		= 0x7,
            Make				= 0x8,
			CheckUnblockInstall	= 0x9
        };

		/// <summary>
		/// Every argument is parsed before the method returns, so each problem is printed in one
		/// run. The method returns false on any error or when no main command was chosen, and
		/// options that were not given fall back to defaults.
		/// </summary>
		private static bool ParseArg(string[] arrArgs, out string strBasePath, out MainCmd eMainCmd,
			out InstallOpt eInstallOpt, out VerboseLevel eVerboseLevel, out bool bDebug, out bool bNoRegistration,
			out SetupBase.VSVersionList eVSVersionList, out string strMakeFileName, out bool bVStudioCmd, out string strKey,
			out SetupBase.CharSetWidth eCharSetWidth, out bool bInstallWizPackages)
        {
            int                 i;
			bool				bOk = true;
            char                chCmd;

			// Every out parameter is assigned first, as C# requires before any return, so these
			// values stand for any option that is not given.
			eMainCmd = MainCmd.None;
			eCharSetWidth = SetupBase.CharSetWidth.None;
			eInstallOpt = InstallOpt.None;
			strBasePath = null;
			// The default verbosity is the same as -v3.
			eVerboseLevel = VerboseLevel.Error | VerboseLevel.Warning | VerboseLevel.Info; 
			bDebug = false;
			strMakeFileName = null;
			// Zero means no -t was given; after the loop this is filled from SetupBase.m_vsInfo.
			eVSVersionList = 0;
			bNoRegistration = false;
			bVStudioCmd = false;
			strKey = null;
			bInstallWizPackages = false;

			foreach (string strOneArg in arrArgs)
            {
				// Arguments are trimmed and blank ones are skipped. The option letter is always
				// the second character, so a lone '-' or text without a leading minus fails the
				// check below.
				string strArg = strOneArg.Trim();

                if (strArg != "")
                {
                    // A bad argument marks failure, but parsing continues with the next argument
                    // so that all errors are reported.
                    if ((strArg[0] != '-') || (strArg.Length < 2))
                    {
                        Console.WriteLine("Error - All options must begin with a minus sign, as in -X, where X is the option.");
                        bOk = false;
                        continue;
                    }
					chCmd = strArg[1];
					switch (chCmd)
                    {
                        case 'i':
						case 'I':
                            if (eMainCmd == MainCmd.None)
                            {
                                eMainCmd = MainCmd.Install;
								// A minus right after the letter, as in -i-, sets bNoRegistration.
								// Any other characters after the letter are ignored.
								if ((strArg.Length > 2) && (strArg[2] == '-'))
                                {
									bNoRegistration = true;
                                }
                            }
                            else
                            {
								Console.WriteLine("Option specified twice.");
								bOk = false;
                            }
                            break;
						case 'c':
						case 'C':
                            if (eMainCmd == MainCmd.None)
                            {
                                eMainCmd = MainCmd.CleanTBDCache;
								bVStudioCmd = true;
                            }
                            else
                            {
                                Console.WriteLine("Option specified twice.");
                                bOk = false;
                            }
							// bDebug is set even when -c was refused because a command was already
							// chosen, since this assignment sits outside the check.
							bDebug = true;
							break;
						// -d selects Install with bDebug set, and it accepts the same trailing
						// minus as -i.
						case 'd':
						case 'D':
                            if (eMainCmd == MainCmd.None)
                            {
                                eMainCmd = MainCmd.Install;

                                if ((strArg.Length > 2) && (strArg[2] == '-'))
                                {
									bNoRegistration = true;
                                }
                            }
                            else
                            {
                                Console.WriteLine("Option specified twice.");
                                bOk = false;
                            }
							bDebug = true;
							break;
						case 'k':
						case 'K':
                            if (eMainCmd == MainCmd.None)
                            {
                                // -k with nothing after it only shows the current key.
                                if (strArg.Length == 2)
                                {
                                    eMainCmd = MainCmd.ShowKey;
                                }
                                else if ((strArg.Length == 17) && (strArg[2] == ':') && (strArg[7] == '-') && (strArg[12] == '-'))
                                {
                                    eMainCmd = MainCmd.SetKey;
                                    strKey = strArg.Substring(3);
                                }
                                else
                                { 
									Console.WriteLine("Bad format for -k option. Must be -k:XXXX-XXXX-XXXX.");
                                    bOk = false;
                                }
                            }
                            else
                            {
                                Console.WriteLine("Option specified twice.");
                                bOk = false;

                            }
							break;
						case 'm':
						case 'M':
                            if (eMainCmd == MainCmd.None)
                            {
                                eMainCmd = MainCmd.Make;
                                // The makefile name follows -m directly, as in -mbuild.mak;
                                // surrounding whitespace inside the argument is trimmed away.
                                strMakeFileName = strArg.Substring(2).Trim();
                                if (strMakeFileName == String.Empty)
                                {
                                    Console.WriteLine("-mMAKEFILE missing MAKEFILE.");
                                    bOk = false;
                                }
                            }
                            else
                            {
                                Console.WriteLine("Option specified twice.");
                                bOk = false;
                            }
							break;
						case 'u':
						case 'U':
                            if (eMainCmd == MainCmd.None)
                            {
                                eMainCmd = MainCmd.Uninstall;

								if ((strArg.Length > 2) && (strArg[2] == '-'))
                                {
									bNoRegistration = true;
                                }
                            }
                            else
                            {
                                Console.WriteLine("Option specified twice.");
                                bOk = false;
                            }
							break;
						case 'o':
						case 'O':
							// -o may appear only once, and its letters follow it directly, as in
							// -ohr.
							if (eInstallOpt != InstallOpt.None)
							{
								Console.WriteLine("Option -o specified twice.");
								bOk = false;
								break;
							}
							if (strArg.Length < 3)
							{
								Console.WriteLine("Option -o must have at least one parameter.");
								bOk = false;
								break;
							}
							i = 2;
							int strArgLen = strArg.Length;
							// The letters are read left to right. Letters a and f replace the
							// whole set while the others add a bit, so -ohf gives 0x1E (f drops
							// the earlier h) but -ofh gives 0x1F. Because the loop also tests bOk,
							// an earlier bad argument stops these letters from being read at all.
							// Every letter except r sets bVStudioCmd.
							while ((i < strArgLen) && bOk)
							{
                                switch (strArg[i])
								{
									case 'a':
									case 'A':
										eInstallOpt = InstallOpt.All;
										bVStudioCmd = true;
										break;
									case 'f':
									case 'F':
										eInstallOpt = InstallOpt.AllWithoutHelp;
										bVStudioCmd = true;
										break;
									case 'h':
									case 'H':
										eInstallOpt |= InstallOpt.HelpFile;
										bVStudioCmd = true;
										break;
									case 'r':
									case 'R':
										eInstallOpt |= InstallOpt.Registry;
										break;
									case 't':
									case 'T':
										eInstallOpt |= InstallOpt.Toolbox;
										bVStudioCmd = true;
										break;
									case 'v':
									case 'V':
										eInstallOpt |= InstallOpt.Visualizer;
										bVStudioCmd = true;
										break;
									case 'w':
									case 'W':
										eInstallOpt |= InstallOpt.WizardAddIn;
										bVStudioCmd = true;
										// A p right after w, in either case, sets
										// bInstallWizPackages and is skipped, so it is not read as
										// an unknown letter.
										int iPos = i + 1;
										if (iPos < strArgLen && Char.ToLower(strArg[iPos]) == 'p')
										{
											bInstallWizPackages = true;
											i++;
										}
										break;
									default:
										Console.WriteLine("Unknown parameter for -o option '" + strArg[i] + "'.");
										bOk = false;
										break;
								}
								i++;
							}
							break;
						case 'p':
						case 'P':
							// -p may be repeated, and each one replaces strBasePath. An empty or
							// relative path marks failure.
							strBasePath = strArg.Substring(2).Trim();
							if (strBasePath == "")
                            {
								Console.WriteLine("No path specified for -p option.");
								bOk = false;
								break;
							}
							if (!Path.IsPathRooted(strBasePath))
							{
								Console.WriteLine("The specified path must be absolute.");
								bOk = false;
							}
							break;
						// Only a lowercase t is accepted here; -T falls through to the unknown
						// option case.
						case 't':
							if (eVSVersionList != 0)
                            {
								Console.WriteLine("Option -t already specified.");
								bOk = false;
								break;
							}
							// A bare -t prints an error but leaves bOk true, so parsing can still
							// succeed with all known versions.
							if (strArg.Length < 3 )
							{
								Console.WriteLine("Option -t requires target Visual Studio version parameter.");
								break;
							}
							try
							{
								// Enum.Parse accepts comma-separated names, as in -tVS2013,VS2012,
								// and combines them into one flags value. An unknown name throws,
								// and the throw is reported as a bad parameter.
								eVSVersionList = (SetupBase.VSVersionList) Enum.Parse(typeof(SetupBase.VSVersionList), strArg.Substring(2));
							}
							catch (Exception)
							{
								Console.WriteLine("Bad Visual Studio version parameter - " + strArg.Substring(2));
								bOk = false;
								break;
							}
							break;
						case 'v':
						case 'V':
							// Only a single digit from 0 to 4 is accepted, so -v and -v10 both
							// fail.
							if (strArg.Length != 3 || strArg[2] < '0' || strArg[2] > '4')
                            {
								Console.WriteLine("Bad verbose level parameter.");
								bOk = false;
								break;
							}
							switch (strArg[2])
							{
								case '0':
									// -v0 clears every console bit, but the log file still
									// receives every message.
									eVerboseLevel = VerboseLevel.Quiet;
									break;
								case '1':
									eVerboseLevel = VerboseLevel.Error;
									break;
								case '2':
									eVerboseLevel = VerboseLevel.Error | VerboseLevel.Warning;
									break;
								case '3':
									eVerboseLevel = VerboseLevel.Error | VerboseLevel.Warning | VerboseLevel.Info;
									break;
								case '4':
									eVerboseLevel = VerboseLevel.Error | VerboseLevel.Warning | VerboseLevel.Info | VerboseLevel.Diagnostic;
									break;
							}
							break;
						case 'w':
						case 'W':
							// -w alone queries the width. -wd, -wa or -wu set it, and characters
							// after the third are ignored.
							if (strArg.Length == 2)
                            {
								eMainCmd = MainCmd.GetCharWidth;
							}
							else
							{
								eMainCmd = MainCmd.SetCharWidth;

								switch (strArg[2])
								{
									case 'd':
									case 'D':
										// D maps to CharSetWidth.None, which the usage text
										// describes as the default from the registry or config
										// file.
										eCharSetWidth = SetupBase.CharSetWidth.None;
										break;
									case 'a':
									case 'A':
										eCharSetWidth = SetupBase.CharSetWidth.Ansi;
										break;
									case 'u':
									case 'U':
										eCharSetWidth = SetupBase.CharSetWidth.Unicode;
										break;
									default:
										Console.WriteLine("Bad character set parameter.");
										bOk = false;
										break;
								}
							}
							break;
						case 'b':
						case 'B':
							if (eMainCmd == MainCmd.None)
							{
								eMainCmd = MainCmd.CheckUnblockInstall;
								bVStudioCmd = true;
							}
							else
							{
								Console.WriteLine("Option specified twice.");
								bOk = false;
							}
							break;
						default:
						Console.WriteLine("Unknown option " + strArg);
						bOk = false;
						break;
					}
				}
            }

			// Without -t, the version mask of every entry in SetupBase.m_vsInfo is OR-ed in.
			if (eVSVersionList == 0)
            {
                foreach (SetupBase.VSInfo vsInfo in SetupBase.m_vsInfo)
	                eVSVersionList |= vsInfo.m_eVersionMask;
			}

			// Without -o, every install part is selected, including help files.
			if (eInstallOpt == InstallOpt.None)
            {
				eInstallOpt = InstallOpt.All;
			}

			// Options such as -p, -o, -t or -v do not choose a command on their own, so the call
			// fails and Main prints the usage text.
			if (eMainCmd == MainCmd.None)
            {
				bOk = false;
            }

			return bOk;
        }

		/// <summary>
		/// Strips everything from the first "\bin\sd" onward, ignoring case, to find the base path.
		/// For example, C:\DalteRia\Bin\SD\x86 gives C:\DalteRia. If the text is absent, the exe folder
		/// itself is used.
		/// </summary>
		private static string GetDalteRiaPath(string strExePath)
        {
            int     iIndex;
            string  strDalteRiaPath;
            
			// The backslashes are swapped for the platform separator, so the search matches paths
			// built with that separator.
			iIndex = strExePath.IndexOf("\\bin\\sd".Replace('\\', Path.DirectorySeparatorChar), StringComparison.OrdinalIgnoreCase);
            
			if (iIndex == -1)
            {
                strDalteRiaPath = strExePath;
            }
            else
            {
                strDalteRiaPath = strExePath.Substring(0, iIndex);
            }

            return strDalteRiaPath;
        }

		private static void GetAssemblyInfo(out string strDalteRiaVersion, out Int32[] piAssemblyVersion,
			out string strCopyright, out string strRepIntVersion)
		{
			Assembly assembly = typeof(Program).Assembly;

			AssemblyCopyrightAttribute[] copyright =
				(AssemblyCopyrightAttribute[])assembly.GetCustomAttributes(typeof(AssemblyCopyrightAttribute), true);

			AssemblyProductAttribute[] aProduct =
				(AssemblyProductAttribute[])assembly.GetCustomAttributes(typeof(AssemblyProductAttribute), true);

			AssemblyFileVersionAttribute[] AssemblyFileVersion =
				(AssemblyFileVersionAttribute[])assembly.GetCustomAttributes(typeof(AssemblyFileVersionAttribute), true);

			strDalteRiaVersion = (aProduct == null || aProduct.Length == 0) ? "Rep++" : aProduct[0].Product;
			strCopyright = (copyright == null || copyright.Length == 0) ? "Copyright Elvirio SQL Inc." : copyright[0].Copyright;
			strRepIntVersion = (AssemblyFileVersion == null || AssemblyFileVersion.Length == 0) ? "8.3.0.0" : AssemblyFileVersion[0].Version;

			Version version = assembly.GetName().Version;

            piAssemblyVersion = new Int32[4];
			piAssemblyVersion[0] = version.Major;
			piAssemblyVersion[1] = version.Minor;
			piAssemblyVersion[2] = version.Build;
			// MajorRevision and MinorRevision are the high and low 16 bits of Revision, so this
			// rebuilds Revision; for example, a revision of 0x00020003 gives (2 << 16) + 3 =
			// 131075.
			piAssemblyVersion[3] = version.MinorRevision + (version.MajorRevision << 16);
		}

        /// <summary>
        /// STAThread places the main thread in a single-threaded COM apartment before any helper
        /// runs.
        /// </summary>
        [STAThread]
		static void Main(string[] args) {
            // bOk stays false on usage errors and when the config files cannot be used, which
            // gives exit code 1.
            bool				bOk = false;
            LogSetup			logSetup;
            SetupConfigFile		setupConfigFile;
            SetupRegister		setupRegister; 
			SetupAddIn			setupAddInManager; 
            SetupAddIn.AddInInfo[]			arrayAddInInfo;
            SetupHelp			setupHelp; 
			SetupKey            setupKey;
			SetupToolbox		setupToolbox;
			SetupToolbox.ToolboxInfo[]		arrayToolboxInfo;
			SetupVisualizer		setupVisualizer;
			SetupVisualizer.VisualizerInfo[]	arrayVisualizerInfo;
			SetupWizard			setupWizard;
			SetupWizard.WizardInfo[] arrayWizardInfo;
			SetupZoneIdentifier setupZoneIdentifier;
			string				strBasePath;
			MainCmd				eMainCmd;
			InstallOpt			eInstallOpt;
			VerboseLevel		eVerboseLevel;
			string				strCurrPath;
			string				strMakeFileName;
			string				strDalteRiaVersion, strCopyright, strRepIntVersion;
			Int32[]				arrIntAssemblyVersion;
			bool				bDebug, bNoRegistration;
			SetupBase.VSVersionList	eVSVersionList;
			bool				bVStudioCmd;
			string				strKey;
			SetupBase.CharSetWidth	eCharSetWidth;
			bool				bInstallWizPackages;

			// Version data is read before parsing, so the banner is printed even when the usage
			// text follows.
			GetAssemblyInfo(out strDalteRiaVersion, out arrIntAssemblyVersion, out strCopyright, out strRepIntVersion);

			Console.WriteLine("\r\nSETUP - Setup for {0}\r\n{1}\r\n", strDalteRiaVersion, strCopyright);

			// With no arguments, or when ParseArg fails, only the usage text is printed and
			// nothing is changed. Any parse errors have already been written by ParseArg.
			if ((args.Length == 0) || (!ParseArg(args, out strBasePath, out eMainCmd, out eInstallOpt, out eVerboseLevel,
                out bDebug, out bNoRegistration, out eVSVersionList, out strMakeFileName,
				out bVStudioCmd, out strKey, out eCharSetWidth, out bInstallWizPackages)))
            {
				Console.WriteLine("  setup -i|-u|-c|-k[:KEY] [-b] [-w[OPT]] [-oINSTALLOPT] [-pDalteRiaPath]");
				Console.WriteLine("        [-vVERBOSELEVEL] [-tVSTARGET]");
				Console.WriteLine("    -i      Install");
				Console.WriteLine("    -u      Uninstall");
				Console.WriteLine("    -c      Clean Visual Studio toolbox cache");
				Console.WriteLine("    -k      Show the current registration key");
				Console.WriteLine("    -k:KEY  Set the registration key (XXXX-XXXX-XXXX)");
				Console.WriteLine("    -b      Verify that there are no blocked files (files with insufficient");
				Console.WriteLine("            rights, e.g. files downloaded from the Web)");
                Console.WriteLine("    -w      Show the current character set");
                Console.WriteLine("    -wOPT   Set the character set. Possible OPT values:");
                Console.WriteLine("            D  Default, as specified in the registry or in the config file");
                Console.WriteLine("            A  ANSI");
                Console.WriteLine("            U  Unicode");
                Console.WriteLine("    -o      Install/Uninstall option. Possible INSTALLOPT values:");
				Console.WriteLine("            A  All (default)");
				Console.WriteLine("            F  All except help files");
				Console.WriteLine("            H  Help files");
				Console.WriteLine("            R  Registry settings");
				Console.WriteLine("            T  Toolboxes");
				Console.WriteLine("            V  Visualizer");
				Console.WriteLine("            W  Wizard and add-ins");
				Console.WriteLine("            WP Same as 'W' but installed in several packages");
				Console.WriteLine("               (take longer to install/uninstall and only supported with VS2017 and more).");
				Console.WriteLine("    -p      Set Rep++ base path (absolute)");
				Console.WriteLine("    -v      Set verbose level");
				Console.WriteLine("            0  Quiet");
				Console.WriteLine("            1  Error only");
				Console.WriteLine("            2  Error and warning only");
				Console.WriteLine("            3  Error, warning and info (default)");
				Console.WriteLine("            4  Diagnostic");
				Console.WriteLine("    -t      Set target Visual Studio version(s). If -t option is omitted,");
				Console.WriteLine("            all found versions are included. Possible VSTARGET values");
				Console.WriteLine("            (may be combined as in -tVS2013,VS2012):");
                Console.WriteLine("            VS2010");
                Console.WriteLine("            VS2012");
				Console.WriteLine("            VS2013");
				Console.WriteLine("            VS2015");
				Console.WriteLine("            VS2017");
				Console.WriteLine("            VS2019");
				Console.WriteLine("");
			}
			else
            {
				// The folder of the running assembly is the starting point for the base path.
				strCurrPath = Path.GetDirectoryName(typeof(Program).Assembly.Location);

				// Without -p, the base path is the exe folder cut off before its first \bin\sd
				// part.
				if (strBasePath == null)
                {
					strBasePath = GetDalteRiaPath(strCurrPath);
                }

                StreamWriter outputLogFile;
                try
                {
                    // File.CreateText replaces any earlier setup.log. A failure here is not fatal,
                    // and logging then goes to the console only.
                    outputLogFile = File.CreateText(Path.Combine(strBasePath, "setup.log"));
                    outputLogFile.WriteLine("Setup run on " + System.DateTime.Now);
                    // Arguments are echoed into the log, but any argument starting with -k: is
                    // written as -k:**** so that the key text does not reach the file.
                    outputLogFile.WriteLine("Options: " + String.Join(" ", Array.ConvertAll(args,
                        strArg => (strArg != null && strArg.Trim().StartsWith("-k:", StringComparison.OrdinalIgnoreCase)) ? "-k:****" : strArg)));
                    outputLogFile.WriteLine("------------------\r\n");
                }
                catch
                {
                    Console.WriteLine("Unable to create the setup.log file. Setup resumes without log file.");
                    outputLogFile = null;
                }

                // Every helper shares this logger, the base path and the version array, so all
                // output ends up in one place.
                logSetup = new LogSetup(eVerboseLevel, outputLogFile);
				setupRegister = new SetupRegister(logSetup, strBasePath, arrIntAssemblyVersion);
				setupAddInManager = new SetupAddIn(logSetup, strBasePath, arrIntAssemblyVersion);

				setupHelp = new SetupHelp(logSetup, strBasePath, arrIntAssemblyVersion);

				setupKey = new SetupKey(logSetup, strBasePath, arrIntAssemblyVersion);

				setupToolbox = new SetupToolbox(logSetup, strBasePath, arrIntAssemblyVersion);

				setupVisualizer = new SetupVisualizer(logSetup, strBasePath, arrIntAssemblyVersion);

				setupWizard = new SetupWizard(logSetup, strBasePath, arrIntAssemblyVersion);

				setupZoneIdentifier = new SetupZoneIdentifier(logSetup, strBasePath, arrIntAssemblyVersion);

				setupConfigFile = new SetupConfigFile(logSetup);

				// ReadConfigFiles receives the helpers and, when it returns true, exposes the item
				// lists used below. When it returns false, no command runs and bOk stays false.
				if (setupConfigFile.ReadConfigFiles(strBasePath, setupAddInManager, setupToolbox, setupVisualizer, setupWizard))
                {
                    arrayAddInInfo = setupConfigFile.AddInInfoList;
					arrayToolboxInfo = setupConfigFile.ToolboxInfoList;
					arrayVisualizerInfo = setupConfigFile.VisualizerInfoList;
					arrayWizardInfo = setupConfigFile.WizardInfoList;

					// The toolbox list is not part of this check, so a run that has only toolbox
					// entries still reports that no configuration files were found.
					if ((arrayAddInInfo.Length == 0) && (arrayVisualizerInfo.Length == 0) && (arrayWizardInfo.Length == 0))
					{
						Console.WriteLine("No configuration files found.");
						bOk = false;
					}
                    else
                    {
                        bOk = true;

						// bVStudioCmd is set only by -c, -b and the -o letters other than r. A
						// plain -i or -u, which defaults to All, therefore keeps the mask without
						// narrowing it to the versions BuildInstallVSList finds.
						if (bVStudioCmd)
						{
							eVSVersionList &= SetupBase.BuildInstallVSList(logSetup);
						}

						switch (eMainCmd)
						{
							// Install runs registry, visualizers, add-ins with wizards, toolboxes,
							// then help. Each failure clears bOk, but the later steps still run.
							case MainCmd.Install:
								if ((eInstallOpt & InstallOpt.Registry) == InstallOpt.Registry)
								{
									if (!setupRegister.Register())
									{
										bOk = false;
									}
								}
								if ((eInstallOpt & InstallOpt.Visualizer) == InstallOpt.Visualizer)
								{
									if (!setupVisualizer.InstallVisualizer(arrayVisualizerInfo, bDebug, eVSVersionList))
                                    {
										bOk = false;
									}
								}
								if ((eInstallOpt & InstallOpt.WizardAddIn) == InstallOpt.WizardAddIn)
								{
									if (!setupAddInManager.InstallAddIns(arrayAddInInfo, bDebug, eVSVersionList))
                                    {
										bOk = false;
									}

									if (!setupWizard.InstallWizards(arrayWizardInfo, bDebug, bNoRegistration, eVSVersionList, bInstallWizPackages))
									{
										bOk = false;
									}
								}
								if ((eInstallOpt & InstallOpt.Toolbox) == InstallOpt.Toolbox)
                                {
									if (!setupToolbox.InstallToolboxes(arrayToolboxInfo, bDebug, bNoRegistration, eVSVersionList))
                                    {
										bOk = false;
									}
								}
								if ((eInstallOpt & InstallOpt.HelpFile) == InstallOpt.HelpFile)
                                {
									if (!setupHelp.RegisterHelp(eVSVersionList))
                                    {
										bOk = false;
									}
								}
								break;
							// Uninstall runs visualizers, add-ins with wizards, toolboxes,
							// registry, then help, so the registry is removed after the items
							// installed after it.
							case MainCmd.Uninstall:
								if ((eInstallOpt & InstallOpt.Visualizer) == InstallOpt.Visualizer)
                                {
									if (!setupVisualizer.UninstallVisualizer(arrayVisualizerInfo, eVSVersionList))
                                    {
										bOk = false;
									}
								}
								if ((eInstallOpt & InstallOpt.WizardAddIn) == InstallOpt.WizardAddIn)
								{
									if (!setupAddInManager.UninstallAddIns(arrayAddInInfo, eVSVersionList))
                                    {
										bOk = false;
									}

									// Uninstall passes true where install passes
									// bInstallWizPackages, whatever the wp letter was.
									if (!setupWizard.UninstallWizards(arrayWizardInfo, bNoRegistration, eVSVersionList, true))
                                    {
										bOk = false;
									}
								}
								if ((eInstallOpt & InstallOpt.Toolbox) == InstallOpt.Toolbox)
                                {
									if (!setupToolbox.UninstallToolbox(arrayToolboxInfo, eVSVersionList))
                                    {
										bOk = false;
									}
								}
								if ((eInstallOpt & InstallOpt.Registry) == InstallOpt.Registry)
								{
									if (!setupRegister.UnRegister())
									{
										bOk = false;
									}
								}
								if ((eInstallOpt & InstallOpt.HelpFile) == InstallOpt.HelpFile)
                                {
									if (!setupHelp.UnregisterHelp(eVSVersionList))
                                    {
										bOk = false;
									}
								}
								break;
							case MainCmd.ShowKey:
                                if (!setupKey.ShowKey())
                                {
                                    bOk = false;
                                }
                                break;
							case MainCmd.SetKey:
                                if (!setupKey.SetKey(strKey))
                                {
                                    bOk = false;
                                }
                                break;
							case MainCmd.CleanTBDCache:
								// Unlike the install and uninstall steps, these commands set bOk
								// directly from the helper's result.
								bOk = setupToolbox.CleanVSToolboxCache(eVSVersionList);
								break;
							case MainCmd.Make:
                                // Make uses the wizard list from the config files, and it prints
                                // Done only at Info verbosity.
                                bOk = setupWizard.UpdateMakeFile(strMakeFileName, arrayWizardInfo);
                                if (bOk && ((eVerboseLevel & VerboseLevel.Info) == VerboseLevel.Info))
                                {
                                    Console.WriteLine("Done.");
                                }
                                break;
							case MainCmd.GetCharWidth:
								// This command never clears bOk, and the width is printed whatever
								// the verbose level.
								eCharSetWidth = setupRegister.RegisterCharGetWidth();
								Console.WriteLine("Rep++ character set = " + eCharSetWidth.ToString());
								break;
							case MainCmd.SetCharWidth:
								bOk = setupRegister.RegisterCharSetWidth(eCharSetWidth);
								break;
							case MainCmd.CheckUnblockInstall:
                                bOk = setupZoneIdentifier.CheckInstall();
                                break;
                            default:
								if ((eVerboseLevel & VerboseLevel.Error) == VerboseLevel.Error)
                                {
									Console.WriteLine("Unknown option.");
								}
								bOk = false;
								break;
						}

                        // The summary follows verbosity, so -v0 prints neither message.
                        if (bOk)
                        {
							if ((eVerboseLevel & VerboseLevel.Info) == VerboseLevel.Info)
								Console.WriteLine("\r\nSetup command completed successfully.");
                        }
                        else
                        {
							if ((eVerboseLevel & VerboseLevel.Error) == VerboseLevel.Error)
								Console.WriteLine("\r\nAn error occurred with the Setup command. At least one step failed.");
                        }
                    }
				}
                // Flushing and closing release setup.log; this is skipped when the file could not
                // be created.
                if (outputLogFile != null)
                {
                    outputLogFile.Flush();
                    outputLogFile.Close();
                }
			}

			// Exit code 0 means every step succeeded. Code 1 covers usage errors, unusable config
			// files and any failed step.
			Environment.ExitCode = bOk ? 0 : 1;
		}
	}
}
