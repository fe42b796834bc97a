// Stand-in for the Help Viewer's content managers HlpCtntMgr.exe (Help Viewer 2.x) and
// HelpLibManager.exe (Help Library Manager 1.0), part of the Visual Studio stand-in (see Program.cs).
using System;
using System.IO;

namespace VisualStudio
{
    /// <summary>
    /// HlpCtntMgr /operation install|uninstall /catalogName C [/sourceUri F] and HelpLibManager
    /// /product P /version V [/sourceMedia F] /install|/uninstall: copies the help content folder
    /// into Content\&lt;catalog&gt; beside the viewer, or removes it (200 when not installed).
    /// </summary>
    public static class HelpManager
    {
        public static int Run(string strViewerDir, string[] args)
        {
            string strOperation = Program.GetArg(args, "/operation") ?? (Array.IndexOf(args, "/install") >= 0 ? "install" : "uninstall");
            string strCatalog = Program.GetArg(args, "/catalogName") ?? Program.GetArg(args, "/product") + Program.GetArg(args, "/version");
            string strSource = Program.GetArg(args, "/sourceUri") ?? Program.GetArg(args, "/sourceMedia");
            string strContent = Path.Combine(strViewerDir, "Content", strCatalog);

            if (strOperation == "install")
            {
                if (strSource == null || !File.Exists(strSource))
                    return 1;
                Directory.CreateDirectory(strContent);
                foreach (string strFile in Directory.GetFiles(Path.GetDirectoryName(strSource)))
                    File.Copy(strFile, Path.Combine(strContent, Path.GetFileName(strFile)), true);
                return 0;
            }
            if (!Directory.Exists(strContent))
                return 200;
            Directory.Delete(strContent, true);
            return 0;
        }
    }
}
