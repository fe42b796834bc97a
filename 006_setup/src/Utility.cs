/*
 * Static helpers for the setup program: reading named values out of XML, listing earlier install
 * folders from the registry, checking whether an executable is running from its folder, and
 * building the IDE executable path. The XML readers come in two families, one over a list of child
 * nodes and one over an element's attributes. In each family the enum and bool readers go through
 * that family's string reader, so a missing or empty value fails before any parsing is tried.
 * Every reader returns a success flag and, on failure, puts a message in its error out-parameter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Microsoft.Win32;
using System.Diagnostics;
using System.IO;


namespace setup
{
    public static class Utility
    {
        /// <summary>
        /// Returns the first node whose name matches ignoring case, or null when none matches or
        /// the list is empty.
        /// </summary>
        public static XmlNode FindNode(XmlNodeList nodes, string strName)
        {
            XmlNode ret = null;

            foreach (XmlNode node in nodes)
            {
                if (string.Compare(node.Name, strName, true) == 0)
                {
                    ret = node;
                    break;
                }
            }

            return ret;
        }

        /// <summary>
        /// Same case-insensitive first-match search over the element's attributes, giving null when
        /// the attribute is absent.
        /// </summary>
        public static XmlAttribute FindAttr(XmlElement elem, string strName)
        {
            XmlAttribute ret = null;

            foreach (XmlAttribute attr in elem.Attributes)
            {
                if (string.Compare(attr.Name, strName, true) == 0)
                {
                    ret = attr;
                    break;
                }
            }

            return ret;
        }

        /// <summary>
        /// A missing node always fails, even when bAcceptEmpty is true; that flag only lets through
        /// a present node whose text is blank or whitespace. The result is trimmed, so "  x " gives
        /// "x".
        /// </summary>
        public static bool ParseXmlString(XmlNodeList nodes, string strNodeName, bool bAcceptEmpty, out string strResult, out string strError)
        {
            bool bRes = false;
            strError = null;
            strResult = "";

            // find the node           
            XmlNode node = FindNode(nodes, strNodeName);
            if (node == null)
            {
                strError = "Unable to find node '" + strNodeName + "'.";
            }
            else
            {
                strResult = node.InnerText.Trim();

                bRes = bAcceptEmpty || strResult != "";

                if (bRes == false)
                {
                    strError = "Node '" + strNodeName + "' cannot be empty.";
                }
            }

            return bRes;
        }

        public static bool ParseXmlEnum<T>(XmlNodeList nodes, string strNodeName, out T eResult, out string strError)
            where T : struct
        {
            eResult = new T();
            // Empty text is refused here, so an empty node fails with the string reader's message
            // rather than with a parse error.
            bool bRes = ParseXmlString(nodes, strNodeName, false, out string strEResult, out strError);
            if (bRes == true)
            {
                try
                {
                    // Enum.Parse matches names case-sensitively and also takes numeric text, so
                    // "2" yields the value 2 even when no member has that value.
                    eResult = (T)Enum.Parse(typeof(T), strEResult);
                }
                catch (Exception)
                {
                    // A bad value leaves the default of T, sets the message and fails.
                    strError = "Bad value '" + strEResult + "' for node '" + strNodeName + "'.";
                    bRes = false;
                }
            }

            return bRes;
        }

        public static bool ParseXmlBool(XmlNodeList nodes, string strAttrName, out bool bResult, out string strError)
        {
            bResult = false;
            bool bRes = ParseXmlString(nodes, strAttrName, false, out string strBoolResult, out strError);
            if (bRes == true)
            {
                try
                {
                    // bool.Parse takes "true" or "false" in any letter case, so "TRUE" succeeds
                    // while "1" or "yes" goes to the catch.
                    bResult = bool.Parse(strBoolResult);
                }
                catch (Exception)
                {
                    // As with enums, a parse failure sets the message and fails with false as
                    // the value.
                    strError = "Bad value '" + strBoolResult + "' for node '" + strAttrName + "'.";
                    bRes = false;
                }
            }

            return bRes;
        }
        /// <summary>
        /// Unlike the node version, a missing attribute succeeds with an empty result when
        /// bAcceptEmpty is true; it fails only when empty values are refused.
        /// </summary>
        public static bool ParseXmlString(XmlElement elem, string strAttrName, bool bAcceptEmpty, out string strResult, out string strError)
        {
            bool bRes = false;
            strError = null;
            strResult = "";

            // find the node           
            XmlAttribute node = FindAttr(elem, strAttrName);
            if (node == null)
            {
                if (bAcceptEmpty == false)
                {
                    strError = "Unable to find attribute '" + strAttrName + "'.";
                }
                else
                {
                    bRes = true;
                }
            }
            else
            {
                strResult = node.InnerText.Trim();

                bRes = bAcceptEmpty || strResult != "";

                if (bRes == false)
                {
                    strError = "Node '" + strAttrName + "' cannot be empty.";
                }
            }

            return bRes;
        }

        public static bool ParseXmlEnum<T>(XmlElement elem, string strAttrName, out T eResult, out string strError)
            where T : struct
        {
            eResult = new T();
            // Passing false means an absent or blank attribute fails before Enum.Parse is tried.
            bool bRes = ParseXmlString(elem, strAttrName, false, out string strEResult, out strError);
            if (bRes == true)
            {
                try
                {
                    eResult = (T)Enum.Parse(typeof(T), strEResult);
                }
                catch (Exception)
                {
                    strError = "Bad value '" + strEResult + "' for attribute '" + strAttrName + "'.";
                    bRes = false;
                }
            }

            return bRes;
        }

        public static bool ParseXmlBool(XmlElement elem, string strAttrName, out bool bResult, out string strError)
        {
            bResult = false;
            bool bRes = ParseXmlString(elem, strAttrName, false, out string strBoolResult, out strError);
            if (bRes == true)
            {
                try
                {
                    bResult = bool.Parse(strBoolResult);
                }
                catch (Exception)
                {
                    strError = "Bad value '" + strBoolResult + "' for node '" + strAttrName + "'.";
                    bRes = false;
                }
            }

            return bRes;
        }


        /// <summary>
        /// Maps each registered version to its install folder, read from the default value of each
        /// version subkey's InstallDir key in the 64-bit view of the local machine hive. A missing
        /// product key gives an empty dictionary, and subkeys with no InstallDir key or an empty
        /// value are skipped.
        /// </summary>
        public static Dictionary<Version, string> GetRepInstallDirs(bool bIncludeCurrentVersion)
        {
            Dictionary<Version, string> ret = new Dictionary<Version, string>();

            // Builds the current version's subkey name: with SDVERNUM 800 and PATCHNUM 6 it is
            // "08.00.006", and that subkey is left out unless bIncludeCurrentVersion is true.
            string strVerStr = string.Format("{0:00}.00.{1:000}", DalteRia.Version.SDVERNUM/100, DalteRia.Version.PATCHNUM);

            using (RegistryKey baseKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64))
            using (RegistryKey key = baseKey.OpenSubKey(@"SOFTWARE\Elvirio SQL\Rep++studio"))
            {
                if (key != null)
                {
                    // Names are walked from last to first, and a folder already in the map is not
                    // added again, so when two versions share a folder, the one the registry lists
                    // later is kept.
                    foreach (string subKeyName in key.GetSubKeyNames().Reverse())
                    {
                        using (RegistryKey subKey = key.OpenSubKey(subKeyName + @"\InstallDir"))
                        {
                            if (subKey != null)
                            {
                                string strInstallDir = (string)subKey.GetValue(null);
                                if (string.IsNullOrEmpty(strInstallDir) == false)
                                {
                                    if (bIncludeCurrentVersion || (subKeyName.Equals(strVerStr) == false))
                                    {
                                        if (ret.ContainsValue(strInstallDir) == false)
                                        {
                                            ret.Add(new Version(subKeyName), strInstallDir);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Returns true when no process with the executable's file name runs from a path starting
        /// with its folder; it only inspects processes and stops none of them.
        /// </summary>
        public static bool EnsureProcessIsNotRunning(string strExeFullPath)
        {
            bool bExeRunning;

            string strExeName = System.IO.Path.GetFileNameWithoutExtension(strExeFullPath);
            string strExeDir = System.IO.Path.GetDirectoryName(strExeFullPath);

            Process[] processes = Process.GetProcessesByName(strExeName);
            // we don't consider the process with the same exe name in another dir as a blocking one
            bExeRunning = processes.FirstOrDefault(p =>
            {
                // a process whose path cannot be read (other bitness, access denied, exited) is not counted
                try { return p.MainModule.FileName.StartsWith(strExeDir); }
                catch (Exception) { return false; }
            }) != null; 

            return !bExeRunning;
        }

        /// <summary>
        /// Joins the IDE install folder that SetupBase reports for the given version with the
        /// relative path of devenv.exe.
        /// </summary>
        public static string GetDevEnvPath(SetupBase.VSVersion eVsVersion)
        {
            string ret = SetupBase.GetVStudioBasePath(eVsVersion);
            ret = System.IO.Path.Combine(ret, @"Common7\IDE\devenv.exe");
            return ret;
        }
    }
}
