// Stand-in for the external programs the studio starts (sdrun.exe, sdstub.exe, sdpanel.exe,
// sdCreateRTwf.exe), which are other products: each prints the arguments it was called with, appends
// them to <name>.log beside the program and exits 0.
using System;
using System.IO;
using System.Linq;
using System.Reflection;

namespace StudioTools
{
    public static class StudioTool
    {
        public static int Main(string[] args)
        {
            string strExe = Assembly.GetEntryAssembly().Location;
            string strLine = Path.GetFileName(strExe) + " " + string.Join(" ",
                args.Select(a => a.Length == 0 || a.Any(char.IsWhiteSpace) ? "\"" + a + "\"" : a)).TrimEnd();
            Console.WriteLine(strLine);
            File.AppendAllText(Path.ChangeExtension(strExe, ".log"), strLine + Environment.NewLine);
            return 0;
        }
    }
}
