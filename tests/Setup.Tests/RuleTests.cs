/*
 * Checks, through the command line, the rules every setup command depends on: finding and
 * validating the configuration, detecting installed Visual Studio versions, the contents of
 * installed toolbox and template packages, and refusing blocked files. Each test starts from a
 * fresh SetupRun and alters its files where needed. It then runs the setup and reads its output,
 * exit code or generated files. Tests that install run the matching uninstall at the end.
 */
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using Xunit;

namespace Setup.Tests
{
    /// <summary>The rules the commands rest on: configuration, version selection, packages, zones.</summary>
    public class RuleTests
    {
        /// <summary>
        /// A null configuration deletes the file rather than writing it, which covers the
        /// missing-file case. The other rows run from an empty ToolboxInfo through malformed XML
        /// and a missing FileName to a RegistryFileNames value the wizard rejects and an
        /// unsupported version name.
        /// </summary>
        [Theory]
        [InlineData(null, "Unable to find the setup files in directory")]
        [InlineData("<Setup><ToolboxInfo /></Setup>", "No configuration files found.")]
        [InlineData("<Setup><AddInInfo>", "Error parsing XML file")]
        [InlineData("<Setup><AddInInfo><AddIn SupportedVersion=\"VS2015\" UninstallOnly=\"false\" /></AddInInfo></Setup>", "Unable to find attribute 'FileName'.")]
        [InlineData("<Setup><WizardInfo><Wizard WizardFileName=\"W.zip\" SupportedVersion=\"VS2015\" RegistryFileNames=\"a.reg\" UninstallOnly=\"false\" Languages=\"CSharp\" WizardType=\"Project\" /></WizardInfo></Setup>", "Bad RegistryFileNames specification.")]
        [InlineData("<Setup><AddInInfo><AddIn FileName=\"A.vsix\" SupportedVersion=\"VS2022\" UninstallOnly=\"false\" /></AddInInfo></Setup>", "Bad value 'VS2022' for attribute 'SupportedVersion'.")]
        public void ConfigurationErrorsStopEveryCommand(string strConfig, string strMessage)
        {
            var run = new SetupRun();
            string strFile = Path.Combine(run.BasePath, "bin", "sdnet", "DalteRia.setup");
            if (strConfig == null)
                File.Delete(strFile);
            else
                File.WriteAllText(strFile, strConfig);

            // -c is the command run here. A configuration error must stop it before it reaches the
            // toolbox cache, which the second assert checks.
            run.Run("-c");

            Assert.Contains(strMessage, run.Output);
            Assert.DoesNotContain("Toolbox cache", run.Output);
            Assert.Equal(1, run.ExitCode);
        }

        [Fact]
        public void ConfigurationMayStartWithAnXmlDeclaration()
        {
            var run = new SetupRun();
            string strFile = Path.Combine(run.BasePath, "bin", "sdnet", "DalteRia.setup");
            // Prepends an XML declaration to the existing configuration. Parsing must accept it,
            // and the VS2015 cache clean still exits with 0.
            File.WriteAllText(strFile, "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n" + File.ReadAllText(strFile));

            run.Run("-c", "-tVS2015");

            Assert.Contains("Info - Toolbox cache of VS2015 emptied.", run.Output);
            Assert.Equal(0, run.ExitCode);
        }

        [Fact]
        public void InstalledVersionsAreFoundInTheRegistryAndTheSetupInstances()
        {
            // This found and not-found pattern fixes which versions the test environment provides.
            // Other tests use VS2012, VS2015, VS2017 and VS2019 only.
            SetupRun run = new SetupRun().Run("-c");

            Assert.Contains("Info - VS2010: Not found", run.Output);
            Assert.Contains("Info - VS2012: Found", run.Output);
            Assert.Contains("Info - VS2013: Not found", run.Output);
            Assert.Contains("Info - VS2015: Found", run.Output);
            Assert.Contains("Info - VS2017: Found", run.Output);
            Assert.Contains("Info - VS2019: Found", run.Output);
        }

        [Fact]
        public void ToolboxPackagesCarryTheirManifestAndPackageDefinition()
        {
            // Installs only the toolbox (-oT) for an older and a newer version in one run, so both
            // package layouts can be checked.
            var run = new SetupRun().Run("-i", "-oT", "-tVS2012,VS2019");
            string strOld = SetupRun.VSFile("VS2012", "Common7", "IDE", "Extensions", "DalteRia.Elvirio.FW4_0.38686f7d-8f16-435f-ab4b-38ca34a4273e");
            string strNew = SetupRun.VSFile("VS2019", "Common7", "IDE", "Extensions", "DalteRia.Elvirio.FW4_0.77057b2d-6ba9-4b17-b808-b364db2db9a3");

            XElement manifest = XElement.Load(Path.Combine(strOld, "extension.vsixmanifest"));
            Assert.Equal("Rep++ V8.0 Toolbox FW4_0", manifest.Descendants().Single(e => e.Name.LocalName == "Name").Value);
            // 11.0 is the internal version number of VS2012.
            Assert.Equal("11.0", manifest.Descendants().Single(e => e.Name.LocalName == "VisualStudio").Attribute("Version").Value);
            byte[] pkgdef = File.ReadAllBytes(Path.Combine(strOld, "DalteRia.pkgdef"));
            // The pkgdef must start with the UTF-16 little-endian byte order mark FF FE. The rest
            // is decoded with Encoding.Unicode after skipping those two bytes.
            Assert.Equal(new byte[] { 0xff, 0xfe }, pkgdef.Take(2).ToArray());
            // Each line ends with CRLF. The $RootKey$ and $PackageFolder$ tokens are left for
            // Visual Studio to substitute.
            Assert.Equal("[$RootKey$\\ToolboxControlsInstaller\\DalteRia, Version=8.3.0.0, Culture=neutral, PublicKeyToken=null]\r\n@=\"DalteRia 8.0\"\r\n\"Codebase\"=\"$PackageFolder$\\DalteRia.dll\"\r\n",
                Encoding.Unicode.GetString(pkgdef, 2, pkgdef.Length - 2));

            XElement manifest3 = XElement.Load(Path.Combine(strNew, "extension.vsixmanifest"));
            // The VS2019 package targets version 16.0 and also carries manifest.json and
            // catalog.json. The catalog range [16.0,17.0) admits 16.x only.
            Assert.Equal("[16.0]", manifest3.Descendants().Single(e => e.Name.LocalName == "InstallationTarget").Attribute("Version").Value);
            Assert.Contains("DalteRia.pkgdef", manifest3.Descendants().Where(e => e.Name.LocalName == "Asset").Select(e => e.Attribute("Path").Value));
            string strManifestJson = File.ReadAllText(Path.Combine(strNew, "manifest.json"));
            Assert.Contains("\"id\": \"DalteRia.Elvirio.FW4_0.77057b2d-6ba9-4b17-b808-b364db2db9a3\"", strManifestJson);
            Assert.Contains("\"fileName\": \"/DalteRia.dll\"", strManifestJson);
            Assert.Contains("\"Microsoft.VisualStudio.Component.CoreEditor\": \"[16.0,17.0)\"", File.ReadAllText(Path.Combine(strNew, "catalog.json")));

            // Removes both packages with the matching uninstall options.
            new SetupRun().Run("-u", "-oT", "-tVS2012,VS2019");
        }

        [Fact]
        public void TemplatePackageListsItsTemplatesInTheCatalog()
        {
            // -oW installs the wizard templates for VS2019 into a single templates extension
            // folder.
            var run = new SetupRun().Run("-i", "-oW", "-tVS2019");
            string strPackage = SetupRun.VSFile("VS2019", "Common7", "IDE", "Extensions", "Rep.V8.All.16.Templates");

            XElement catalog = XElement.Load(Path.Combine(strPackage, "ProjectTemplates", "Elvirio.ProjectTemplates.vstman"));
            // The .vstman catalog places the templates under CSharp\DalteRia, relative to the
            // ProjectTemplates folder.
            Assert.Equal("CSharp\\DalteRia", catalog.Descendants().Single(e => e.Name.LocalName == "RelativePath").Value);
            XElement manifest = XElement.Load(Path.Combine(strPackage, "extension.vsixmanifest"));
            Assert.Equal("ProjectTemplates", manifest.Descendants().Single(e => e.Name.LocalName == "Asset").Attribute("Path").Value);
            Assert.Equal("Rep++ V8.0 All Templates", manifest.Descendants().Single(e => e.Name.LocalName == "DisplayName").Value);

            run.Run("-u", "-oW", "-tVS2019");
        }

        [Fact]
        public void BlockedFilesAreNotCopied()
        {
            var run = new SetupRun();
            // Marks the VS2019 visualizer in the private folder as coming from the Internet zone.
            File.WriteAllText(Path.Combine(run.BasePath, "bin", "sdnet", "v40", "private", "DalteRia.VisualizerVS2019.dll:Zone.Identifier"), "[ZoneTransfer]\r\nZoneId=3\r\n");

            run.Run("-i", "-oV", "-tVS2019");

            Assert.Contains("DalteRia.VisualizerVS2019.dll' is blocked by Windows. It must be unblocked before proceeding.", run.Output);
            // The blocked file is reported and never copied into the debugger visualizers folder.
            Assert.False(File.Exists(SetupRun.VSFile("VS2019", "Common7", "Packages", "Debugger", "Visualizers", "DalteRia.VisualizerVS2019.dll")));
        }
    }
}
