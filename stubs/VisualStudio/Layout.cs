// Stand-in for installed Visual Studio versions (part of the Visual Studio stand-in, see Program.cs):
// their install folders, registry keys, help viewers and reg.exe, laid out by `VisualStudio.exe ROOT`.
using System;
using System.IO;
using Microsoft.Win32;

namespace VisualStudio
{
    /// <summary>
    /// Lays out VS2012 and VS2015 (found through the registry's ProductDir), VS2017 and VS2019
    /// (instances under %ProgramData%), the help viewers 2.0, 2.2 and 2.3 (registry AppRoot) and
    /// Windows\system32\reg.exe (for %WinDir%) under one root folder, and each version's toolbox
    /// cache.
    /// </summary>
    public static class Layout
    {
        public static void Create(string strRoot)
        {
            string strWow = IntPtr.Size == 4 ? @"SOFTWARE\" : @"SOFTWARE\Wow6432Node\";

            CreateIde(strRoot, "VS2012", "11.0");
            Registry.LocalMachine.CreateSubKey(strWow + @"Microsoft\VisualStudio\11.0\Setup\VS").SetValue("ProductDir", Path.Combine(strRoot, "VS2012"));
            CreateIde(strRoot, "VS2015", "14.0");
            Registry.LocalMachine.CreateSubKey(strWow + @"Microsoft\VisualStudio\14.0\Setup\VS").SetValue("ProductDir", Path.Combine(strRoot, "VS2015"));
            new InstanceState { InstanceId = "a1b2c3d4", InstallationName = "VisualStudio/15.9.0", InstallationPath = CreateIde(strRoot, "VS2017", "15.0"), InstallationVersion = "15.9.0" }.Write();
            new InstanceState { InstanceId = "e5f6a7b8", InstallationName = "VisualStudio/16.11.0", InstallationPath = CreateIde(strRoot, "VS2019", "16.0"), InstallationVersion = "16.11.0" }.Write();
            foreach (string strHelp in new[] { "v2.0", "v2.2", "v2.3" })
            {
                string strDir = Path.Combine(strRoot, "Help", strHelp);
                CopyTool(strDir, "HlpCtntMgr.exe");
                Registry.LocalMachine.CreateSubKey(strWow + @"Microsoft\Help\" + strHelp).SetValue("AppRoot", strDir);
            }
            CopyTool(Path.Combine(strRoot, "Windows", "system32"), "reg.exe");
            Console.WriteLine("Visual Studio laid out in " + strRoot + "; set WinDir=" + Path.Combine(strRoot, "Windows"));
        }

        /// <summary>The IDE folders, its tools and its toolbox cache (*.tbd in the user's local data).</summary>
        private static string CreateIde(string strRoot, string strName, string strVersion)
        {
            string strCache = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Microsoft", "VisualStudio", strVersion);
            Directory.CreateDirectory(strCache);
            File.WriteAllText(Path.Combine(strCache, "toolbox.tbd"), "");
            File.WriteAllText(Path.Combine(strCache, "toolboxIndex.tbd"), "");
            string strDir = Path.Combine(strRoot, strName);
            string strIde = Path.Combine(strDir, "Common7", "IDE");
            foreach (string strSub in new[] { "PublicAssemblies", "Extensions", Path.Combine("ProjectTemplates", "CSharp"), Path.Combine("ItemTemplates", "CSharp") })
                Directory.CreateDirectory(Path.Combine(strIde, strSub));
            Directory.CreateDirectory(Path.Combine(strDir, "Common7", "Packages", "Debugger", "Visualizers"));
            CopyTool(strIde, "devenv.exe");
            CopyTool(strIde, "VSIXInstaller.exe");
            return strDir;
        }

        private static void CopyTool(string strDir, string strName)
        {
            Directory.CreateDirectory(strDir);
            File.Copy(typeof(Layout).Assembly.Location, Path.Combine(strDir, strName), true);
        }
    }
}
