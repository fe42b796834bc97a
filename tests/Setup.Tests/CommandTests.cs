/*
 * Runs the setup console program through SetupRun and checks its printed messages and exit code.
 * The exit code is 0 on success and 1 when a step fails. Tests also check the files, folders and
 * registry values the program leaves under SetupRun's paths. -i installs, -u uninstalls, -o picks
 * the parts and -t lists target versions separated by commas. Run returns its SetupRun, so runs
 * chain, and Output and ExitCode are read afterwards. Tests that install also uninstall so later
 * tests find the targets empty.
 */
using System.IO;
using System.Linq;
using Microsoft.Win32;
using Xunit;

namespace Setup.Tests
{
    /// <summary>One run of each console command against the Visual Studio stand-in.</summary>
    public class CommandTests
    {
        /// <summary>
        /// The message that ends a run in which every step succeeded.
        /// </summary>
        private const string Done = "Setup command completed successfully.";

        [Fact]
        public void CleanEmptiesTheToolboxCacheOfTheTargetedVersions()
        {
            // The cache of each version lies in its own version folder of the local data; the 2012
            // file is written only to show that untargeted versions are left alone.
            string strCache2012 = Path.Combine(SetupRun.LocalData, "Microsoft", "VisualStudio", "11.0", "clean.tbd");
            string strCache2015 = Path.Combine(SetupRun.LocalData, "Microsoft", "VisualStudio", "14.0", "clean.tbd");
            File.WriteAllText(strCache2012, "");
            File.WriteAllText(strCache2015, "");

            // -c empties the cache of each version named by -t.
            SetupRun run = new SetupRun().Run("-c", "-tVS2015,VS2019");

            Assert.Contains("Info - Toolbox cache of VS2015 emptied.", run.Output);
            Assert.Contains("Info - Toolbox cache of VS2019 emptied.", run.Output);
            Assert.False(File.Exists(strCache2015));
            // Only the targeted versions lose their cache file.
            Assert.True(File.Exists(strCache2012));
            Assert.Equal(0, run.ExitCode);
        }

        [Fact]
        public void InstallAndUninstallVisualizer()
        {
            // The visualizer file's name carries its version, and it is copied into that version's
            // Debugger\Visualizers folder.
            string strFile = SetupRun.VSFile("VS2015", "Common7", "Packages", "Debugger", "Visualizers", "DalteRia.VisualizerVS2015.dll");
            var run = new SetupRun();

            run.Run("-i", "-oV", "-tVS2015");
            Assert.Contains("Info - VS2015: Visualizer file 'DalteRia.VisualizerVS2015.dll' has been installed.", run.Output);
            // The installed file holds the packaged visualizer's content.
            Assert.Equal("visualizer stand-in for VS2015\n", File.ReadAllText(strFile));

            run.Run("-u", "-oV", "-tVS2015");
            Assert.Contains("Info - VS2015: Visualizer file 'DalteRia.VisualizerVS2015.dll' has been uninstalled.", run.Output);
            Assert.False(File.Exists(strFile));
            Assert.Equal(0, run.ExitCode);
        }

        [Fact]
        public void DebugInstallTakesTheDebugBuild()
        {
            // -d installs like -i but copies the debug build.
            SetupRun run = new SetupRun().Run("-d", "-oV", "-tVS2015");

            Assert.Equal("debug visualizer stand-in\n", File.ReadAllText(SetupRun.VSFile("VS2015", "Common7", "Packages", "Debugger", "Visualizers", "DalteRia.VisualizerVS2015.dll")));
            Assert.Contains(Done, run.Output);
        }

        [Fact]
        public void InstallAndUninstallWizardsAndAddIns()
        {
            string strTemplate = SetupRun.VSFile("VS2012", "Common7", "IDE", "ProjectTemplates", "CSharp", "DalteRia", "DalteRiaWizardCS.zip");
            string strExtensions = SetupRun.VSFile("VS2019", "Common7", "IDE", "Extensions");
            // VS2012 gets an add-in file and registered wizards, while VS2019 gets VSIX packages
            // unpacked into its Extensions folder.
            string strAddIn = Path.Combine(SetupRun.Root, "ProgramData", "Microsoft", "VisualStudio", "11.0", "Addins", "DalteRia.AddInV80.AddIn");
            // reg.exe runs in its own process: its keys are looked for in Mono's registry folder
            string strWizardKey = Path.Combine(SetupRun.Root, "registry", "LocalMachine", "software", "elvirio sql", "wizards", "vs2012");
            var run = new SetupRun();

            run.Run("-i", "-oW", "-tVS2012,VS2019");
            Assert.Contains("Info - VS2012: Add-in file 'DalteRia.AddInV80.AddIn' has been installed.", run.Output);
            Assert.Contains("Info - VS2019: Add-in VSIX package 'DalteRia.AddInV80.vsix' has been installed.", run.Output);
            Assert.Contains("Info - VS2012: The new wizards have been registred", run.Output);
            Assert.Contains("Info - VS2019: The package Rep++ V8.0 All Templates has been installed", run.Output);
            Assert.True(File.Exists(strTemplate));
            Assert.True(File.Exists(strAddIn));
            Assert.True(File.Exists(SetupRun.VSFile("VS2012", "Common7", "IDE", "PublicAssemblies", "DalteRia.Wizard.VSNetConnectorV80.dll")));
            // Installing templates for VS2012 runs devenv /installvstemplates, which the calls.log
            // file records.
            Assert.Contains("devenv /installvstemplates", File.ReadAllText(SetupRun.VSFile("VS2012", "Common7", "IDE", "calls.log")));
            // The wizard key of VS2012 holds that version's folder.
            Assert.Contains(SetupRun.VSFile("VS2012"), File.ReadAllText(Path.Combine(strWizardKey, "values.xml")));
            Assert.True(Directory.Exists(Path.Combine(strExtensions, "Rep.V8.All.16.Templates")));
            Assert.True(Directory.Exists(Path.Combine(strExtensions, "DalteRia.AddInVSIX.Elvirio.61328292-d09f-41fb-b626-48883c57a118")));
            Assert.Equal(0, run.ExitCode);

            run.Run("-u", "-oW", "-tVS2012,VS2019");
            Assert.Contains("Info - VS2012: Add-in file 'DalteRia.AddInV80.AddIn' has been uninstalled.", run.Output);
            Assert.Contains("Info - VS2019: The add-in has been unregistred", run.Output);
            Assert.Contains("Info - VS2012: The old wizards have been unregistred", run.Output);
            Assert.False(File.Exists(strTemplate));
            Assert.False(File.Exists(strAddIn));
            Assert.False(Directory.Exists(strWizardKey));
            // Uninstalling leaves VS2019's Extensions folder with no subfolders.
            Assert.Empty(Directory.GetDirectories(strExtensions));
            Assert.Equal(0, run.ExitCode);
        }

        [Fact]
        public void InstallAndUninstallAgainSucceed()
        {
            string strPackage = SetupRun.VSFile("VS2015", "Common7", "IDE", "Extensions", "DalteRia.AddInVSIX.Elvirio.61328292-d09f-41fb-b626-48883c57a118");
            var run = new SetupRun();

            // A second install over the first still succeeds.
            run.Run("-i", "-oW", "-tVS2015").Run("-i", "-oW", "-tVS2015");
            Assert.Contains("Info - VS2015: Add-in VSIX package 'DalteRia.AddInV80.vsix' has been installed.", run.Output);
            Assert.True(Directory.Exists(strPackage));
            Assert.Equal(0, run.ExitCode);

            run.Run("-u", "-oW", "-tVS2015").Run("-u", "-oW", "-tVS2015");
            // The second uninstall finds nothing to remove and only warns, and the exit code stays
            // 0.
            Assert.Contains("Warning - VS2015: The add-in was not registred", run.Output);
            Assert.False(Directory.Exists(strPackage));
            Assert.Equal(0, run.ExitCode);
        }

        [Fact]
        public void WizardPackagesInstallOnePackagePerCategory()
        {
            var run = new SetupRun();

            // With P, templates install as one package per category instead of one package for all
            // of them.
            run.Run("-i", "-oWP", "-tVS2019");
            Assert.Contains("Info - VS2019: The package Rep++ V8.0 Projects Templates has been installed", run.Output);
            Assert.True(Directory.Exists(SetupRun.VSFile("VS2019", "Common7", "IDE", "Extensions", "Rep.V8.Projects.16.Templates")));

            run.Run("-u", "-oW", "-tVS2019");
            // A plain W uninstall removes the category package too.
            Assert.Contains("Info - VS2019: The package Rep.V8.Projects.16.Templates has been uninstalled", run.Output);
        }

        [Fact]
        public void MissingWizardFailsTheInstallThoughItsPackageIsInstalled()
        {
            var run = new SetupRun();
            // The wizard zip is deleted from the program's files before the install.
            File.Delete(Path.Combine(run.BasePath, "Wizards", "VSInstallFiles", "Zip", "DalteRiaWizardCS.zip"));

            run.Run("-i", "-oW", "-tVS2019");
            Assert.Contains("Error - The wizard file 'DalteRiaWizardCS.zip' doesn't exist", run.Output);
            Assert.Contains("Info - VS2019: The package Rep++ V8.0 All Templates has been installed", run.Output);
            // The missing zip fails the run, though the template package was still installed; the
            // uninstall that follows removes it.
            Assert.Equal(1, run.ExitCode);
            run.Run("-u", "-oW", "-tVS2019");
        }

        [Fact]
        public void MissingTemplatePackageFailsTheInstallWithoutStoppingIt()
        {
            var run = new SetupRun();
            // Without the template VSIX, registering templates fails, but later steps still run,
            // and the run ends with exit code 1.
            File.Delete(Path.Combine(run.BasePath, "Wizards", "VSInstallFiles", "Zip", "DalteRiaTemplate.vsix"));

            run.Run("-i", "-oW", "-tVS2019");
            Assert.Contains("Cannot register template", run.Output);
            Assert.Contains("At least one step failed.", run.Output);
            Assert.Equal(1, run.ExitCode);
            run.Run("-u", "-oW", "-tVS2019");
        }

        [Fact]
        public void WizardsForAVersionWithoutSetupInstanceDoNotStopTheInstall()
        {
            var run = new SetupRun();
            string strFile = Path.Combine(run.BasePath, "bin", "sdnet", "DalteRia.setup");
            // DalteRia.setup lists versions. Adding VS2015 between VS2013 and VS2017 in that list
            // must still let its wizards register.
            File.WriteAllText(strFile, File.ReadAllText(strFile).Replace("VS2013, VS2017", "VS2013, VS2015, VS2017"));

            run.Run("-i", "-oW", "-tVS2015");
            Assert.Contains("Info - VS2015: The new wizards have been registred", run.Output);
            run.Run("-u", "-oW", "-tVS2015");
        }

        [Fact]
        public void InstallAndUninstallToolbox()
        {
            // The toolbox registers the public assembly folder under this AssemblyFoldersEx key.
            string strKey = @"HKEY_LOCAL_MACHINE\SOFTWARE\Wow6432Node\Microsoft\.NETFramework\v4.0.30319\AssemblyFoldersEx\Rep++studio V08.30.000";
            string strPackage = SetupRun.VSFile("VS2015", "Common7", "IDE", "Extensions", "DalteRia.Elvirio.FW4_0.ee389166-67b8-4998-bbf5-ec5c0183f525");
            var run = new SetupRun();

            run.Run("-i", "-oT", "-tVS2015");
            Assert.Contains("Info - VS2015: The toolbox has been registred for FW4_0 [Rep++ V8]", run.Output);
            Assert.True(File.Exists(Path.Combine(strPackage, "DalteRia.dll")));
            // The key's default value is the program's public v40 folder. Registry.GetValue
            // returns null once the key is gone.
            Assert.Equal(Path.Combine(run.BasePath, "bin", "sdnet", "v40", "public"), Registry.GetValue(strKey, "", null));

            run.Run("-u", "-oT", "-tVS2015");
            Assert.Contains("Info - VS2015: The toolbox has been unregistred for FW4_0 [Rep++ V8]", run.Output);
            Assert.False(Directory.Exists(strPackage));
            Assert.Null(Registry.GetValue(strKey, "", null));
            Assert.Equal(0, run.ExitCode);
        }

        [Fact]
        public void InstallWithoutRegistrationOnlyBuildsTheToolboxPackage()
        {
            // -i- builds the toolbox package without registering it.
            SetupRun run = new SetupRun().Run("-i-", "-oT", "-tVS2015");

            // The one output line that names the built file is read, and Single fails the test
            // unless exactly one line matches.
            string strLine = run.Output.Split('\n').Single(l => l.Contains(" created for VS2015/FW4_0"));
            // The path is the text between "Info - File " and " created".
            Assert.True(File.Exists(strLine.Substring("Info - File ".Length, strLine.IndexOf(" created") - "Info - File ".Length)));
            Assert.DoesNotContain("The toolbox has been registred", run.Output);
            Assert.Equal(0, run.ExitCode);
        }

        [Fact]
        public void InstallAndUninstallRegistry()
        {
            string strKey = @"HKEY_LOCAL_MACHINE\Software\Elvirio SQL\Rep++studio\08.00.006\installdir";
            var run = new SetupRun();

            // The installdir key's default value becomes the program's base path.
            run.Run("-i", "-oR");
            Assert.Equal(run.BasePath, Registry.GetValue(strKey, "", null));

            run.Run("-u", "-oR");
            Assert.Null(Registry.GetValue(strKey, "", null));
            Assert.Contains(Done, run.Output);

            // Uninstalling when nothing is registered only warns, and the exit code stays 0.
            run.Run("-u", "-oR");
            Assert.Contains("Warning - Rep++ was not registered.", run.Output);
            Assert.Equal(0, run.ExitCode);
        }

        [Fact]
        public void InstallAndUninstallHelp()
        {
            // The help of VS2015 goes under Help\v2.2 in the VisualStudio14 folder.
            string strContent = SetupRun.VSFile("Help", "v2.2", "Content", "VisualStudio14", "HelpContentSetup.msha");
            var run = new SetupRun();

            run.Run("-i", "-oH", "-tVS2015");
            Assert.Contains("Info - VS2015: Help installed.", run.Output);
            Assert.True(File.Exists(strContent));

            run.Run("-u", "-oH", "-tVS2015");
            Assert.Contains("Info - VS2015: Help uninstalled.", run.Output);
            Assert.False(File.Exists(strContent));
        }

        [Fact]
        public void InstallAndUninstallAll()
        {
            string strHelp = SetupRun.VSFile("Help", "v2.3", "Content", "VisualStudio15");
            string strVisualizer = SetupRun.VSFile("VS2017", "Common7", "Packages", "Debugger", "Visualizers", "DalteRia.VisualizerVS2017.dll");
            var run = new SetupRun();

            // A installs every part, help included, as the help, visualizer, toolbox and template
            // checks show.
            run.Run("-i", "-oA", "-tVS2017");
            Assert.True(Directory.Exists(strHelp));
            Assert.True(File.Exists(strVisualizer));
            Assert.Contains("Info - VS2017: The toolbox has been registred for FW4_0 [Rep++ V8]", run.Output);
            Assert.Contains("Info - VS2017: The package Rep++ V8.0 All Templates has been installed", run.Output);
            Assert.Contains(Done, run.Output);

            run.Run("-u", "-oA", "-tVS2017");
            Assert.False(Directory.Exists(strHelp));
            Assert.False(File.Exists(strVisualizer));
            // Uninstalling all parts leaves VS2017's Extensions folder with no subfolders.
            Assert.Empty(Directory.GetDirectories(SetupRun.VSFile("VS2017", "Common7", "IDE", "Extensions")));
        }

        [Fact]
        public void InstallAllButHelpLeavesTheHelp()
        {
            // F installs the parts but not the help, so no output line mentions Help.
            SetupRun run = new SetupRun().Run("-i", "-oF", "-tVS2015");

            Assert.Contains("Info - VS2015: Visualizer file 'DalteRia.VisualizerVS2015.dll' has been installed.", run.Output);
            Assert.DoesNotContain("Help", run.Output);
            Assert.Equal(0, run.ExitCode);
            // A new SetupRun undoes the install.
            new SetupRun().Run("-u", "-oF", "-tVS2015");
        }

        [Fact]
        public void CheckBlockedFilesCountsThemAndFails()
        {
            var run = new SetupRun();
            // A Zone.Identifier entry written for DalteRia.dll marks that file as blocked.
            File.WriteAllText(Path.Combine(run.BasePath, "bin", "sdnet", "v40", "public", "DalteRia.dll:Zone.Identifier"), "[ZoneTransfer]\r\nZoneId=3\r\n");

            // -b checks the installed files for blocked ones.
            run.Run("-b");

            Assert.Contains("Info - Checking installation...", run.Output);
            Assert.Contains("DalteRia.dll' is blocked.", run.Output);
            Assert.Contains("Info - 1 blocked file(s) found.", run.Output);
            // Finding any blocked file gives exit code 1.
            Assert.Equal(1, run.ExitCode);
        }

        [Fact]
        public void ShowKeyFindsNoKey()
        {
            // -k alone shows the registered key, and it fails when there is none.
            SetupRun run = new SetupRun().Run("-k");

            Assert.Contains("Error - No key registered.", run.Output);
            Assert.Equal(1, run.ExitCode);
        }

        [Fact]
        public void SetKeyIsRefused()
        {
            // A key given after -k: is refused with exit code 1.
            SetupRun run = new SetupRun().Run("-k:ABCD-EFGH-IJKL");

            Assert.Contains("Info - Invalid key.", run.Output);
            Assert.Equal(1, run.ExitCode);
        }

        [Fact]
        public void CharacterSetIsSetShownAndReset()
        {
            var run = new SetupRun();

            // -wU, -wA and -wD set the character set to Unicode, to Ansi, or to none by removing
            // it. -w shows the current one.
            Assert.Contains("Rep++ character set = Unicode", run.Run("-wU").Run("-w").Output);
            Assert.Contains("Rep++ character set = Ansi", run.Run("-wA").Run("-w").Output);
            Assert.Contains("Rep++ character set = None", run.Run("-wD").Run("-w").Output);
            // removing the value when it is already gone still succeeds
            Assert.Contains(Done, run.Run("-wD").Output);
            Assert.Equal(0, run.ExitCode);
        }

        [Fact]
        public void MakeRegeneratesTheMakefileSection()
        {
            var run = new SetupRun();
            string strSource = Path.Combine(run.BasePath, "Wizards", "VSInstallFiles", "Source", "DalteRiaWizardCS");
            string strMakefile = Path.Combine(run.BasePath, "makefile");
            Directory.CreateDirectory(strSource);
            File.WriteAllText(Path.Combine(strSource, "DalteRiaWizard.vstemplate"), "");
            File.WriteAllText(strMakefile, "ZipDst=x\r\n#STARTGENERATEDSECTION\r\nold\r\n#ENDGENERATEDSECTION\r\nrest\r\n");

            // The makefile's path follows -m directly.
            run.Run("-m" + strMakefile);

            string strContent = File.ReadAllText(strMakefile);
            Assert.Contains("Done.", run.Output);
            // One sdzip line is written for each source folder that holds a vstemplate file. The
            // line zips that folder into ZipDst.
            Assert.Contains("    sdzip -z$(ZipDst)\\DalteRiaWizardCS.zip -q -r -cMappingConfig.xml -f_VS????,_VS2010 $(ZipSrc)\\DalteRiaWizardCS\\*.*", strContent);
            Assert.DoesNotContain("old", strContent);
            // The old text between the markers is replaced, and text after the end marker is kept.
            Assert.EndsWith("#ENDGENERATEDSECTION\r\nrest\r\n", strContent);
        }
    }
}
