/*
 * Drives the setup GUI's view model and launcher actions without WPF. Each test builds a
 * SetupViewModel aimed at this test's SetupRun base path. It then invokes a launcher action by
 * reflection and checks the registry, the file system and the text of setupUI.log. NewViewModel,
 * Run and Log all share the one m_install, so every view model, action and log read points at the
 * same tree. The registry key checked here lives in HKEY_LOCAL_MACHINE, outside that tree, so
 * tests that install also uninstall before they end.
 */
using System;
using System.IO;
using System.Reflection;
using Microsoft.Win32;
using Xunit;
using UI = setup;

namespace Setup.Tests
{
    /// <summary>
    /// The GUI's choices and validation (SetupViewModel), and its actions: the work each button's
    /// BackgroundWorker runs (new SetupLauncher(view model) and its action), checked in the
    /// stand-ins and in setupUI.log. LaunchWork itself needs WPF (it navigates to the Progress
    /// page), and so does every line of the Progress page (Dispatcher.Invoke(Action), which Mono's
    /// WindowsBase lacks): the view models are Quiet, so the log only writes its file.
    /// </summary>
    public class GuiTests
    {
        /// <summary>
        /// The key's default value holds the install path, and its UseUnicode value holds "1" after
        /// a Unicode install. Registry.GetValue returns null once the value or the key is gone,
        /// which is how the uninstall checks read it.
        /// </summary>
        private const string InstallDirKey = @"HKEY_LOCAL_MACHINE\Software\Elvirio SQL\Rep++studio\08.00.006\installdir";
        /// <summary>
        /// xUnit builds a new class instance for each test, so every test gets its own SetupRun and
        /// BasePath.
        /// </summary>
        private readonly SetupRun m_install = new SetupRun();

        /// <summary>
        /// The default key is one Launch accepts. The WXYZ key used below is refused.
        /// </summary>
        private UI.SetupViewModel NewViewModel(UI.SetupBase.VSVersionList eVSVersionList, string strKey = "ABCD-EFGH-IJKL")
        {
            var vm = new UI.SetupViewModel(eVSVersionList, strKey);
            // Points the view model at m_install's tree, the same place Log() reads setupUI.log
            // from.
            vm.BasePath = m_install.BasePath;
            vm.VerboseLevelSelector = UI.VerboseLevelTypes.Quiet;
            return vm;
        }

        /// <summary>The launcher's action that the button's worker runs, and setupUI.log.</summary>
        private bool Run(UI.SetupViewModel vm, string strAction)
        {
            // Builds a new launcher for each call and disposes it on return, so every action sees
            // the view model's current choices. The uninstall after an install depends on this.
            using (var launcher = new UI.SetupLauncher(vm))
            {
                // Finds the action by name among public and non-public parameterless instance
                // methods. Type.EmptyTypes selects the overload that takes no arguments.
                MethodInfo action = typeof(UI.SetupLauncher).GetMethod(strAction, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
                // Each action returns bool. Any exception it throws arrives wrapped in a
                // TargetInvocationException.
                return (bool)action.Invoke(launcher, null);
            }
        }

        private string Log()
        {
            // Reads the whole log. The asserts use Contains, so a line passes wherever it sits in
            // the file.
            return File.ReadAllText(Path.Combine(m_install.BasePath, "setupUI.log"));
        }

        [Fact]
        public void LaunchInstallsAndUninstallsTheChosenPartsAndSetsTheCharacterSet()
        {
            UI.SetupViewModel vm = NewViewModel(UI.SetupBase.VSVersionList.VS2015);
            // InstallType keeps its default, Install (see
            // ViewModelKeepsTheInstalledVersionsAsked), so this first Launch installs the registry
            // and help options.
            vm.InstallOptions = UI.InstallOpt.Registry | UI.InstallOpt.HelpFile;
            vm.CharSetWidth = UI.SetupBase.CharSetWidth.Unicode;

            Assert.True(Run(vm, "Launch"));
            Assert.Equal(m_install.BasePath, Registry.GetValue(InstallDirKey, "", null));
            Assert.Equal("1", Registry.GetValue(InstallDirKey, "UseUnicode", null));
            // After a successful launch the character-set choice counts as applied. When Launch
            // fails, as in LaunchDoesNothingWithoutConfiguration, it stays true.
            Assert.False(vm.HasCharSetChanged);
            Assert.Contains("Info - VS2015: Help installed.", Log());

            // Same view model with only the install type switched, so the uninstall must undo both
            // the registry and the help steps.
            vm.InstallType = UI.InstallType.Uninstall;
            Assert.True(Run(vm, "Launch"));
            Assert.Null(Registry.GetValue(InstallDirKey, "", null));
            Assert.Contains("Info - VS2015: Help uninstalled.", Log());
        }

        [Fact]
        public void LaunchKeepsARefusedKeyChangedAndStillRunsTheSteps()
        {
            UI.SetupViewModel vm = NewViewModel(UI.SetupBase.VSVersionList.VS2015);
            vm.InstallOptions = UI.InstallOpt.Registry;
            vm.Key = "WXYZ-EFGH-IJKL";

            // The refused key makes Launch return false, yet the registry step still runs, as the
            // install path below shows.
            Assert.False(Run(vm, "Launch"));
            // The key change stays pending because the key was not accepted.
            Assert.True(vm.HasKeyChanged);
            Assert.Contains("Info - Invalid key.", Log());
            Assert.Equal(m_install.BasePath, Registry.GetValue(InstallDirKey, "", null));

            vm.InstallType = UI.InstallType.Uninstall;
            // The uninstall launch also reports false while the refused key is kept.
            Assert.False(Run(vm, "Launch"));
        }

        [Fact]
        public void LaunchDoesNothingWithoutConfiguration()
        {
            // Replaces the configuration with a Setup element that holds only an empty
            // ToolboxInfo, which the launcher reports as no configuration files.
            File.WriteAllText(Path.Combine(m_install.BasePath, "bin", "sdnet", "DalteRia.setup"), "<Setup><ToolboxInfo /></Setup>");
            UI.SetupViewModel vm = NewViewModel(UI.SetupBase.VSVersionList.VS2015);
            vm.InstallOptions = UI.InstallOpt.Registry;
            // Ansi is chosen, and because nothing is applied, HasCharSetChanged is still true at
            // the end.
            vm.CharSetWidth = UI.SetupBase.CharSetWidth.Ansi;

            Assert.False(Run(vm, "Launch"));
            Assert.Contains("Error - No configuration files found.", Log());
            // No step ran, so the install path never reached the registry.
            Assert.Null(Registry.GetValue(InstallDirKey, "", null));
            Assert.True(vm.HasCharSetChanged);
        }

        [Fact]
        public void CleanToolboxCacheEmptiesTheCacheOfTheChosenVersion()
        {
            // 14.0 is the version folder of VS2015 under local application data. The cache file
            // only needs to exist.
            string strCache = Path.Combine(SetupRun.LocalData, "Microsoft", "VisualStudio", "14.0", "gui.tbd");
            File.WriteAllText(strCache, "");

            Assert.True(Run(NewViewModel(UI.SetupBase.VSVersionList.VS2015), "CleanToolboxCache"));
            Assert.False(File.Exists(strCache));
            Assert.Contains("Info - Toolbox cache of VS2015 emptied.", Log());
        }

        [Fact]
        public void CheckBlockedFilesReportsThemAndFails()
        {
            // Writes a Zone.Identifier alternate data stream with ZoneId=3, the Internet zone,
            // which marks the DLL as blocked by Windows. Alternate data streams need NTFS.
            File.WriteAllText(Path.Combine(m_install.BasePath, "bin", "sdnet", "v40", "public", "DalteRia.dll:Zone.Identifier"), "[ZoneTransfer]\r\nZoneId=3\r\n");

            // One blocked file is enough for VerifyBlocked to return false.
            Assert.False(Run(NewViewModel(UI.SetupBase.VSVersionList.VS2015), "VerifyBlocked"));
            Assert.Contains("Info - 1 blocked file(s) found.", Log());
        }

        /// <summary>
        /// The launcher's InstallToolboxOfVersion first asks that Visual Studio be closed
        /// (EnsureVSIsNotRunning, which Mono cannot compile: Dispatcher.Invoke(Action,
        /// DispatcherPriority)); what it then runs is run here with the view model's choices.
        /// </summary>
        [Fact]
        public void InstallToolboxOfTheChosenVersion()
        {
            string strPackage = SetupRun.VSFile("VS2015", "Common7", "IDE", "Extensions", "DalteRia.Elvirio.FW4_0.ee389166-67b8-4998-bbf5-ec5c0183f525");
            // Collects the log lines in memory, using the same "Level - message" prefixes the
            // asserts match in setupUI.log.
            var log = new StringLog();
            // Registers the install from the command line first, so the view model built next
            // finds the registered install and its version.
            m_install.Run("-i", "-oR");
            UI.SetupViewModel vm = NewViewModel(UI.SetupBase.VSVersionList.VS2015);

            bool bSuccess = UI.SetupToolbox.InstallToolboxOfVersion(vm.CurrentDalteRiaVersion, m_install.BasePath, vm.DebugToolbox, vm.VSVersionList, log);
            // Both results are stored before the cleanup, and the asserts run only after it.
            bool bInstalled = File.Exists(Path.Combine(strPackage, "DalteRia.dll"));
            // Run returns the SetupRun, so the toolbox uninstall for VS2015 and then the registry
            // uninstall are chained in that order.
            m_install.Run("-u", "-oT", "-tVS2015").Run("-u", "-oR");

            Assert.True(bSuccess);
            Assert.True(bInstalled);
            Assert.Contains("Info - VS2015: The toolbox has been registred for FW4_0 [Rep++ V8]", log.ToString());
        }

        /// <summary>
        /// ILog over a StringWriter, so ToString() returns every logged line with its level prefix.
        /// </summary>
        private class StringLog : StringWriter, UI.ILog
        {
            public void LogError(string strError) { WriteLine("Error - " + strError); }
            public void LogWarning(string strWarning) { WriteLine("Warning - " + strWarning); }
            public void LogInfo(string strInfo) { WriteLine("Info - " + strInfo); }
            public void LogDiag(string strInfo) { WriteLine("Diagnostic - " + strInfo); }
        }

        [Fact]
        public void ViewModelKeepsTheInstalledVersionsAsked()
        {
            // Asked for VS2015 and VS2013, the view model keeps VS2015. Asked for VS2010 alone, it
            // holds VS2019. VS2013 and VS2010 are the versions reported not found in RuleTests.
            Assert.Equal(UI.SetupBase.VSVersionList.VS2015, NewViewModel(UI.SetupBase.VSVersionList.VS2015 | UI.SetupBase.VSVersionList.VS2013).VSVersionList);
            Assert.Equal(UI.SetupBase.VSVersionList.VS2019, NewViewModel(UI.SetupBase.VSVersionList.VS2010).VSVersionList);
            // A version list of 0 still yields the default install type, Install.
            Assert.Equal(UI.InstallType.Install, NewViewModel(0).InstallType);
        }

        [Fact]
        public void ViewModelValidatesKeyPathAndVersions()
        {
            UI.SetupViewModel vm = NewViewModel(UI.SetupBase.VSVersionList.VS2015);
            // The string indexer returns null for a valid property and its error message
            // otherwise.
            Assert.Null(vm["Key"]);
            Assert.True(vm.IsValid);

            // A key without dashes fails the format check. The message comes back with its {0}
            // placeholder unformatted.
            vm.Key = "ABCDEFGHIJKLMN";
            Assert.Equal("Registration key format {0}", vm["Key"]);
            // An empty key gives Required rather than the format message.
            vm.Key = "";
            Assert.Equal("Required", vm["Key"]);
            vm.Key = "ABCD-EFGH-IJKL";
            // With no version selected, the indexer reports the error and IsValid turns false.
            vm.VSVersionList = 0;
            Assert.Equal("Select the version of Visual Studio:", vm["VSVersionList"]);
            Assert.False(vm.IsValid);
            vm.VSVersionList = UI.SetupBase.VSVersionList.VS2019;
            // With VS2019 selected, the options raise no error and several packages may be chosen.
            Assert.Null(vm["InstallOptions"]);
            Assert.True(vm.EnableMultiplePackage);
        }

        [Fact]
        public void ViewModelPicksTheRegisteredInstallOfThisVersion()
        {
            m_install.Run("-i", "-oR");
            // The version must be read while the view model is constructed, because the
            // registration is removed on the next line, before the assert.
            UI.SetupViewModel vm = NewViewModel(0);
            m_install.Run("-u", "-oR");

            // 8.0.6 matches the 08.00.006 part of InstallDirKey.
            Assert.Equal(new Version(8, 0, 6), vm.CurrentDalteRiaVersion);
        }
    }
}
