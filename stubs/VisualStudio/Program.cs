using System;
using System.IO;

namespace VisualStudio
{
    /// <summary>
    /// Stand-in for Visual Studio and the Windows tools the setup runs (Visual Studio is not rebuilt).
    /// One program answers under each tool's name, as copied into the install folders by Layout:
    /// devenv, VSIXInstaller, HlpCtntMgr, HelpLibManager and reg. Each does the file or registry
    /// work it is asked, appends its command line to calls.log beside itself and returns the exit
    /// code the real tool gives. Under its own name it lays out the install folders (Layout).
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            string strExe = typeof(Program).Assembly.Location;
            string strTool = Path.GetFileNameWithoutExtension(strExe).ToLowerInvariant();

            if (strTool != "visualstudio")
            {
                File.AppendAllText(Path.Combine(Path.GetDirectoryName(strExe), "calls.log"), strTool + " " + string.Join(" ", args) + Environment.NewLine);
            }
            switch (strTool)
            {
                case "devenv":
                    return DevEnv.Run(Path.GetDirectoryName(strExe), args);
                case "vsixinstaller":
                    return GiveWholeCode(VSIXInstaller.Run(Path.GetDirectoryName(strExe), args));
                case "hlpctntmgr":
                case "helplibmanager":
                    return HelpManager.Run(Path.GetDirectoryName(strExe), args);
                case "reg":
                    return RegTool.Run(args);
                default:
                    if (args.Length != 1)
                    {
                        Console.WriteLine("VisualStudio ROOT: lays out Visual Studio install folders under ROOT and registers them.");
                        return 1;
                    }
                    Layout.Create(Path.GetFullPath(args[0]));
                    return 0;
            }
        }

        /// <summary>
        /// A Linux exit status keeps the low 8 bits of a code (1001 comes as 233): a code that does
        /// not fit is also written, last, to the error output, where the setup takes it whole
        /// (SetupBase.Execute), as the real tool's exit code reaches it on Windows.
        /// </summary>
        private static int GiveWholeCode(int nCode)
        {
            if ((nCode & ~0xFF) != 0)
                Console.Error.WriteLine(nCode);
            return nCode;
        }

        /// <summary>The value of a "/name:value" or "/name value" argument, or null.</summary>
        public static string GetArg(string[] args, string strName)
        {
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i].StartsWith(strName + ":", StringComparison.OrdinalIgnoreCase))
                    return args[i].Substring(strName.Length + 1).Trim('"');
                if (string.Equals(args[i], strName, StringComparison.OrdinalIgnoreCase) && i + 1 < args.Length)
                    return args[i + 1];
            }
            return null;
        }
    }
}
