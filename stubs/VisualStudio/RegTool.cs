// Stand-in for Windows' reg.exe (part of the Visual Studio stand-in, see Program.cs): the IMPORT
// command the setup runs on its .reg files.
using System;
using System.IO;
using Microsoft.Win32;

namespace VisualStudio
{
    /// <summary>
    /// reg IMPORT FILE: writes the keys and string or dword values of a .reg file into the registry
    /// ("[-KEY]" deletes a key, "name"=- a value).
    /// </summary>
    public static class RegTool
    {
        public static int Run(string[] args)
        {
            if (args.Length != 2 || !string.Equals(args[0], "IMPORT", StringComparison.OrdinalIgnoreCase) || !File.Exists(args[1]))
                return 1;
            RegistryKey key = null;
            foreach (string strRawLine in File.ReadAllLines(args[1]))
            {
                string strLine = strRawLine.Trim();
                if (strLine.StartsWith("[-"))
                {
                    string strPath = strLine.Substring(2, strLine.Length - 3);
                    GetHive(ref strPath).DeleteSubKeyTree(strPath, false);
                    key = null;
                }
                else if (strLine.StartsWith("["))
                {
                    string strPath = strLine.Substring(1, strLine.Length - 2);
                    key = GetHive(ref strPath).CreateSubKey(strPath);
                }
                else if (key != null && (strLine.StartsWith("\"") || strLine.StartsWith("@=")))
                {
                    int iEqual = strLine.StartsWith("@") ? 1 : strLine.IndexOf("\"=") + 1;
                    string strName = strLine.StartsWith("@") ? "" : Unescape(strLine.Substring(1, iEqual - 2));
                    string strValue = strLine.Substring(iEqual + 1);
                    if (strValue == "-")
                        key.DeleteValue(strName, false);
                    else if (strValue.StartsWith("dword:"))
                        key.SetValue(strName, Convert.ToInt32(strValue.Substring(6), 16), RegistryValueKind.DWord);
                    else
                        key.SetValue(strName, Unescape(strValue.Trim('"')));
                }
            }
            return 0;
        }

        private static string Unescape(string str)
        {
            return str.Replace("\\\\", "\u0001").Replace("\\\"", "\"").Replace("\u0001", "\\");
        }

        /// <summary>Opens the hive that starts the path and leaves the rest of the path.</summary>
        private static RegistryKey GetHive(ref string strPath)
        {
            int i = strPath.IndexOf('\\');
            string strHive = strPath.Substring(0, i);
            strPath = strPath.Substring(i + 1);
            switch (strHive.ToUpperInvariant())
            {
                case "HKEY_CURRENT_USER":
                    return Registry.CurrentUser;
                case "HKEY_CLASSES_ROOT":
                    return Registry.ClassesRoot;
                default:
                    return Registry.LocalMachine;
            }
        }
    }
}
