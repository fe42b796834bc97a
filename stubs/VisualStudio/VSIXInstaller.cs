// Stand-in for Visual Studio's VSIXInstaller.exe (part of the Visual Studio stand-in, see Program.cs):
// installs and uninstalls extension packages.
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Xml.Linq;

namespace VisualStudio
{
    /// <summary>
    /// VSIXInstaller [/instanceIds:ID] [/admin] [/quiet] FILE | /uninstall:PACKAGEID: extracts the
    /// package into Common7\IDE\Extensions\&lt;id&gt; (1001 when already there) or removes it
    /// (2003 when absent), and keeps the instance's package list up to date.
    /// </summary>
    public static class VSIXInstaller
    {
        public static int Run(string strIdeDir, string[] args)
        {
            // Without /instanceIds the installer works on the instance it belongs to, if any.
            string strInstanceId = Program.GetArg(args, "/instanceIds")
                ?? InstanceState.ReadAll().Where(s => strIdeDir.StartsWith(s.InstallationPath)).Select(s => s.InstanceId).FirstOrDefault();
            string strUninstall = Program.GetArg(args, "/uninstall");
            string strFile = args.LastOrDefault(a => !a.StartsWith("/") || a.IndexOf('/', 1) > 0);

            if (strUninstall != null)
            {
                string strDir = Path.Combine(strIdeDir, "Extensions", strUninstall);
                if (!Directory.Exists(strDir))
                    return 2003;
                Directory.Delete(strDir, true);
                if (strInstanceId != null)
                    InstanceState.SetPackage(strInstanceId, strUninstall, false);
                return 0;
            }
            if (strFile == null || !File.Exists(strFile))
                return 2001;
            using (ZipArchive zip = ZipFile.OpenRead(strFile))
            {
                string strId = GetPackageId(zip);
                string strDir = Path.Combine(strIdeDir, "Extensions", strId);
                if (Directory.Exists(strDir))
                    return 1001;
                zip.ExtractToDirectory(strDir);
                if (strInstanceId != null)
                    InstanceState.SetPackage(strInstanceId, strId, true);
            }
            return 0;
        }

        /// <summary>Identity Id (2011 manifest) or Identifier Id (2010 manifest).</summary>
        private static string GetPackageId(ZipArchive zip)
        {
            ZipArchiveEntry entry = zip.GetEntry("extension.vsixmanifest");
            using (Stream stream = entry.Open())
            {
                XElement id = XDocument.Load(stream).Descendants()
                    .First(e => e.Name.LocalName == "Identity" || e.Name.LocalName == "Identifier");
                return id.Attribute("Id").Value;
            }
        }
    }
}
