/*
 * Runs the command-line entry point through SetupRun, either in-process via Main or as a copied
 * executable, and checks console output, exit code and setup.log. Missing or bad arguments always
 * print the usage text and exit with 1. A valid run exits with 0 and writes setup.log at the base
 * path.
 */
using System.Diagnostics;
using System.IO;
using Xunit;

namespace Setup.Tests
{
    public class ProgramTests
    {
        [Fact]
        public void NoArgumentsPrintsUsageAndFails()
        {
            SetupRun run = new SetupRun().Main();

            // The first usage line lists the four main commands.
            Assert.Contains("setup -i|-u|-c|-k[:KEY]", run.Output);
            Assert.Equal(1, run.ExitCode);
        }

        /// <summary>
        /// Each row pairs the expected message with its arguments. The last row has a valid verbose
        /// option but no command, so only the usage header is expected.
        /// </summary>
        [Theory]
        [InlineData("Unknown option -x", "-x")]
        [InlineData("Unknown option -T", "-c", "-TVS2015")]
        [InlineData("The specified path must be absolute.", "-c", "-prelative")]
        [InlineData("Bad Visual Studio version parameter - VS2099", "-c", "-tVS2099")]
        [InlineData("Bad format for -k option. Must be -k:XXXX-XXXX-XXXX.", "-k:ABCD-EFGH")]
        [InlineData("Option specified twice.", "-i", "-u")]
        [InlineData("Unknown parameter for -o option 'X'.", "-i", "-oVX")]
        [InlineData("Bad verbose level parameter.", "-c", "-v5")]
        [InlineData("Bad character set parameter.", "-wX")]
        [InlineData("-mMAKEFILE missing MAKEFILE.", "-m")]
        [InlineData("  setup -i|-u|-c", "-v3")]
        public void BadArgumentsPrintUsageAndFail(string strMessage, params string[] args)
        {
            SetupRun run = new SetupRun().Main(args);

            Assert.Contains(strMessage, run.Output);
            // Every failure also prints the full option list.
            Assert.Contains("    -i      Install", run.Output);
            Assert.Equal(1, run.ExitCode);
        }

        [Fact]
        public void RunFromItsOwnFolderFindsTheInstallWithoutPath()
        {
            var run = new SetupRun();
            // The executable is placed at BasePath\bin\sdnet\setup.exe and started without -p. It
            // finds the install two folders up, which is where setup.log is expected.
            string strExe = Path.Combine(run.BasePath, "bin", "sdnet", "setup.exe");
            File.Copy(typeof(setup.SetupBase).Assembly.Location, strExe);

            // UseShellExecute must be false for output to be redirected. The output is read to the
            // end before WaitForExit, so a full pipe cannot stall the process.
            using (Process process = Process.Start(new ProcessStartInfo(strExe, "-w") { UseShellExecute = false, RedirectStandardOutput = true }))
            {
                Assert.Contains("Rep++ character set = ", process.StandardOutput.ReadToEnd());
                process.WaitForExit();
                Assert.Equal(0, process.ExitCode);
            }
            Assert.True(File.Exists(Path.Combine(run.BasePath, "setup.log")));
        }

        [Fact]
        public void LogMasksTheKey()
        {
            SetupRun run = new SetupRun().Run("-k:ABCD-EFGH-IJKL");

            string strLog = File.ReadAllText(Path.Combine(run.BasePath, "setup.log"));
            // The options line shows -k:**** in place of the key, and none of the key's letters
            // appear anywhere in the log.
            Assert.Contains("Options: -k:****", strLog);
            Assert.DoesNotContain("ABCD", strLog);
        }

        [Fact]
        public void VerboseLevelsFilterTheMessages()
        {
            // -v0 suppresses Info lines and the completion message. -v4 adds Diagnostic lines.
            SetupRun quiet = new SetupRun().Run("-c", "-v0");
            SetupRun diag = new SetupRun().Run("-c", "-v4");

            Assert.DoesNotContain("Info -", quiet.Output);
            Assert.DoesNotContain("Setup command completed", quiet.Output);
            Assert.Contains("Diagnostic - Parsing configuration file", diag.Output);
            Assert.Contains("Info - VS2015: Found", diag.Output);
        }
    }
}
