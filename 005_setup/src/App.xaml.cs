/*
 * Reads the setup program's command-line switches at startup into public properties for the rest
 * of the UI, and returns a settable exit code to the process. OnStartup loads a native library,
 * resets the state and walks each argument in turn. OnExit copies ApplicationExitCode into the
 * exit arguments.
 */
using FirstFloor.ModernUI.Windows.Controls;
using FirstFloor.ModernUI.Presentation;
using System;
using System.Windows;
using System.Runtime.InteropServices;

namespace setup
{
	/// <summary>
	/// Interaction logic for App.xaml
	/// </summary>
	public partial class App : Application
	{
		public int ApplicationExitCode { get; set; }
		public bool ShowToolboxConfig { get; set; }
		public SetupBase.VSVersionList InitialVSList { get; internal set; }
		public string InitialKey { get; internal set; }

		[DllImport("kernel32.dll")]
		public static extern IntPtr LoadLibrary(string dllToLoad);

		protected override void OnStartup(StartupEventArgs e)
		{
			bool ShowHelp = false;

			LoadLibrary("..\\..\\..\\sdwin32\\sdsetupdll.dll");

			base.OnStartup(e);

			ApplicationExitCode = 0;

			ShowToolboxConfig = false;
			InitialVSList = SetupBase.VSVersionList.None;

			// Switches are compared exactly and case-sensitively. Version switches OR into
			// InitialVSList, so "-2012 -2015" sets both flags and a repeated switch changes
			// nothing.
			foreach (string str in e.Args)
			{
				if (str.Equals("-fr"))
				{
					System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("fr-CA");
				}
				else if (str.Equals("-toolbox"))
				{
					ShowToolboxConfig = true;
				}
				else if (str.Equals("-2008"))
				{
				}
				else if (str.Equals("-2010"))
				{
					InitialVSList |= SetupBase.VSVersionList.VS2010;
				}
				else if (str.Equals("-2012"))
				{
					InitialVSList |= SetupBase.VSVersionList.VS2012;
				}
				else if (str.Equals("-2013"))
				{
					InitialVSList |= SetupBase.VSVersionList.VS2013;
				}
				else if (str.Equals("-2015"))
				{
					InitialVSList |= SetupBase.VSVersionList.VS2015;
				}
				else if (str.Equals("-2017"))
				{
					InitialVSList |= SetupBase.VSVersionList.VS2017;
				}
				else if (str.Equals("-2019"))
				{
					InitialVSList |= SetupBase.VSVersionList.VS2019;
				}
				else if (str.StartsWith("-k"))
				{
					InitialKey = str.Substring(2);
				}
				else
				{
					// An unrecognized switch only sets the flag. Parsing continues, and the usage
					// box appears once after the loop, however many bad switches there were.
					ShowHelp = true;
				}
			}

			if (ShowHelp)
			{
				ModernDialog.ShowMessage("SetupUI -? -fr -toolbox -2010 -2012 -2013 -2015 -2017 -2019 -kXXXX-XXXX-XXXX", "SetupUI", MessageBoxButton.OK);
			}
		}

		protected override void OnExit(ExitEventArgs e)
		{
			// Whatever code was stored during the run becomes the process exit code.
			e.ApplicationExitCode = ApplicationExitCode;
			base.OnExit(e);
		}
	}
}
