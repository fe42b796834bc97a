using System;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Setup.Tests
{
    /// <summary>
    /// Runs setup.exe's Main in this process, against a copy of the fake install folder and the
    /// Visual Studio stand-in laid out once (Mono's registry, %ProgramData%, %WinDir% and the
    /// user's local data all under one temporary folder), and keeps what it printed and its exit
    /// code.
    /// </summary>
    public class SetupRun
    {
        public static readonly string Root = Path.Combine(Path.GetTempPath(), "setup-tests-" + Guid.NewGuid().ToString("N"));
        public static readonly string VS = Path.Combine(Root, "vs");
        public static readonly string LocalData;

        public string BasePath;
        public string Output;
        public int ExitCode;

        static SetupRun()
        {
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Root, "registry"));
            Environment.SetEnvironmentVariable("ProgramData", Path.Combine(Root, "ProgramData"));
            Environment.SetEnvironmentVariable("WinDir", Path.Combine(VS, "Windows"));
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(Root, "local"));
            LocalData = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            VisualStudio.Layout.Create(VS);
        }

        public SetupRun()
        {
            BasePath = Path.Combine(Root, "install" + Guid.NewGuid().ToString("N"));
            CopyDirectory(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "install"), BasePath);
        }

        /// <summary>Runs setup with the arguments and "-p" this run's install folder.</summary>
        public SetupRun Run(params string[] args)
        {
            Array.Resize(ref args, args.Length + 1);
            args[args.Length - 1] = "-p" + BasePath;
            return Main(args);
        }

        public SetupRun Main(params string[] args)
        {
            var writer = new StringWriter();
            TextWriter console = Console.Out;
            // Each run finds the Visual Studio instances anew, as a new process would.
            setup.SetupBase.ReleaseVSStudioSetupHelper();
            Environment.ExitCode = 0;
            Console.SetOut(writer);
            try
            {
                typeof(setup.SetupBase).Assembly.EntryPoint.Invoke(null, new object[] { args });
            }
            finally
            {
                Console.SetOut(console);
            }
            Output = writer.ToString();
            ExitCode = Environment.ExitCode;
            Environment.ExitCode = 0;
            return this;
        }

        /// <summary>A file of a Visual Studio stand-in folder, e.g. VSFile("VS2015", "Common7", "IDE", "calls.log").</summary>
        public static string VSFile(params string[] parts)
        {
            return Path.Combine(VS, Path.Combine(parts));
        }

        private static void CopyDirectory(string strSrc, string strDst)
        {
            Directory.CreateDirectory(strDst);
            foreach (string strFile in Directory.GetFiles(strSrc))
                File.Copy(strFile, Path.Combine(strDst, Path.GetFileName(strFile)));
            foreach (string strDir in Directory.GetDirectories(strSrc))
                CopyDirectory(strDir, Path.Combine(strDst, Path.GetFileName(strDir)));
        }
    }
}
