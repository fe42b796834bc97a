/*
 * Static helpers for reading setup configuration XML, listing install directories recorded in the
 * 64-bit registry, testing whether an executable runs from a given folder, and building the
 * devenv.exe path. The XML helpers are layered: FindNode and FindAttr do case-insensitive name
 * lookup, ParseXmlString trims the text and checks emptiness, and the enum and bool parsers build
 * on ParseXmlString with empty values refused. Every parser returns a success flag and reports
 * problems through strError instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Diagnostics;
using System.IO;
using Microsoft.Win32;

namespace setup
{
    public static class Utility
    {
        // ----------------------------------------------------------------
        // Return the node found in the given node list, or null
        // ----------------------------------------------------------------
        public static XmlNode FindNode(XmlNodeList nodes, String strName)
        {
            XmlNode res = null;

            // Linear scan; the first case-insensitive name match wins, so duplicate names resolve
            // to the earliest node.
            foreach (XmlNode n in nodes)
                if (String.Compare(n.Name, strName, true) == 0)
                {
                    res = n;
                    break;
                }
            return res;
        }

        // ----------------------------------------------------------------
        // Return the attribute found in the given element, or null
        // ----------------------------------------------------------------
        public static XmlAttribute FindAttr(XmlElement elem, String strName)
        {
            XmlAttribute res = null;

            // Same first-match, case-insensitive rule as FindNode, applied to the element's
            // attributes.
            foreach (XmlAttribute n in elem.Attributes)
                if (String.Compare(n.Name, strName, true) == 0)
                {
                    res = n;
                    break;
                }
            return res;
        }

        /// <summary>
        /// Return the content of a node in a XmlNode list
        /// </summary>
        /// <param name="nodes">XmlNode list</param>
        /// <param name="strNodeName">Name of the node to find</param>
        /// <param name="bAcceptEmpty">Authorize empty string</param>
        /// <returns></returns>
        public static Boolean ParseXmlString(XmlNodeList nodes, String strNodeName, Boolean bAcceptEmpty, out String strResult, out String strError)
        {
            Boolean bReturn = false;
            // strError stays null on success, so callers only need to read it after a false
            // return.
            strError = null;
            strResult = "";
            XmlNode nodeTemp = FindNode(nodes, strNodeName);

            if (nodeTemp == null)
            {
                strError = "Unable to find node '" + strNodeName + "'.";
            }
            else
            {
                // InnerText joins the text of all descendants; trimming makes whitespace-only
                // content count as empty.
                strResult = nodeTemp.InnerText.Trim();

                // Example: with bAcceptEmpty false, a node holding only spaces trims to an empty
                // string and fails; with it true, the same node succeeds with an empty result.
                bReturn = bAcceptEmpty || !(strResult == "");
                if (!bReturn)
                    strError = "Node '" + strNodeName + "' cannot be empty.";
            }
            return bReturn;
        }

        /// <summary>
        /// Parse a node value as a C# enum type
        /// </summary>
        /// <typeparam name="T">Enum type</typeparam>
        /// <param name="nodes">XmlNode list</param>
        /// <param name="strNodeName">Name of the node to find</param>
        /// <returns></returns>
        public static Boolean ParseXmlEnum<T>(XmlNodeList nodes, String strNodeName, out T eResult, out String strError)
            where T : struct
        {
            Boolean bReturn;
            // new T() gives the enum's zero value, which is what eResult holds after any failure.
            eResult = new T();
            String strNodeValue;

            // Empty values are refused here, so Enum.Parse only ever sees non-empty trimmed text.
            bReturn = ParseXmlString(nodes, strNodeName, false, out strNodeValue, out strError);

            if (bReturn)
            {
                try
                {
                    // This overload is case-sensitive and also accepts numeric text or
                    // comma-separated names; any exception becomes the bad-value error below.
                    eResult = (T)Enum.Parse(typeof(T), strNodeValue);
                }
                catch(Exception)
                {
                    strError = "Bad value '" + strNodeValue + "' for node '" + strNodeName + "'.";
                    bReturn = false;
                }
            }
            return bReturn;

        }

        /// <summary>
        /// Parse a node value as a bool type
        /// </summary>
        /// <param name="nodes">XmlNode list</param>
        /// <param name="strAttrName">Name of the node to find</param>
        /// <returns></returns>
        public static Boolean ParseXmlBool(XmlNodeList nodes, String strAttrName, out Boolean bResult, out String strError)
        {
            Boolean bReturn;
            bResult = false;
            String strNodeValue;

            bReturn = ParseXmlString(nodes, strAttrName, false, out strNodeValue, out strError);

            if (bReturn)
            {
                try
                {
                    // bool.Parse accepts true or false in any letter case; text such as 1 or yes
                    // throws and turns into the error below.
                    bResult = bool.Parse(strNodeValue);
                }
                catch (Exception)
                {
                    strError = "Bad value '" + strNodeValue + "' for node '" + strAttrName + "'.";
                    bReturn = false;
                }
            }
            return bReturn;

        }

        /// <summary>
        /// Return the content of an attribute in a XmlElement
        /// </summary>
        /// <param name="elem">XmlElement</param>
        /// <param name="strAttrName">Name of the attribute to find</param>
        /// <param name="bAcceptEmpty">Authorize empty string</param>
        /// <returns></returns>
        public static Boolean ParseXmlString(XmlElement elem, String strAttrName, Boolean bAcceptEmpty, out String strResult, out String strError)
        {
            Boolean bReturn = false;
            strError = null;
            strResult = "";
            XmlAttribute nodeTemp = FindAttr(elem, strAttrName);

            // Unlike the node-list overload, a missing attribute succeeds with an empty result
            // when bAcceptEmpty is true, so optional attributes may be left out.
            if (nodeTemp == null)
            {
                if (!bAcceptEmpty)
                    strError = "Unable to find attribute '" + strAttrName + "'.";
                else
                    bReturn = true;
            }
            else
            {
                // For an attribute, InnerText is its value.
                strResult = nodeTemp.InnerText.Trim();

                bReturn = bAcceptEmpty || !(strResult == "");
                if (!bReturn)
                    strError = "Node '" + strAttrName + "' cannot be empty.";
            }
            return bReturn;
        }

        /// <summary>
        /// Parse a attribute value as a C# enum type
        /// </summary>
        /// <typeparam name="T">Enum type</typeparam>
        /// <param name="elem">XmlElement</param>
        /// <param name="strAttrName">Name of the attribute to find</param>
        /// <returns></returns>
        public static Boolean ParseXmlEnum<T>(XmlElement elem, String strAttrName, out T eResult, out String strError)
            where T : struct
        {
            Boolean bReturn;
            eResult = new T();
            String strNodeValue;

            // Passing false makes a missing or blank attribute an error before any enum parsing.
            bReturn = ParseXmlString(elem, strAttrName, false, out strNodeValue, out strError);

            if (bReturn)
            {
                try
                {
                    eResult = (T)Enum.Parse(typeof(T), strNodeValue);
                }
                catch (Exception)
                {
                    strError = "Bad value '" + strNodeValue + "' for attribute '" + strAttrName + "'.";
                    bReturn = false;
                }
            }
            return bReturn;

        }

        /// <summary>
        /// Parse a attribute value as a bool type
        /// </summary>
        /// <param name="elem">XmlElement</param>
        /// <param name="strAttrName">Name of the attribute to find</param>
        /// <returns></returns>
        public static Boolean ParseXmlBool(XmlElement elem, String strAttrName, out Boolean bResult, out String strError)
        {
            Boolean bReturn;
            bResult = false;
            String strNodeValue;

            bReturn = ParseXmlString(elem, strAttrName, false, out strNodeValue, out strError);

            if (bReturn)
            {
                try
                {
                    bResult = bool.Parse(strNodeValue);
                }
                catch (Exception)
                {
                    strError = "Bad value '" + strNodeValue + "' for node '" + strAttrName + "'.";
                    bReturn = false;
                }
            }
            return bReturn;

        }

        /// <summary>
        /// Collects install directories keyed by version, optionally skipping the version this
        /// program belongs to; returns an empty dictionary when the registry key is absent.
        /// </summary>
        public static Dictionary<Version, String> GetRepInstallDirs(bool bIncludeCurrentVersion)
        {
            // Builds the current version in the form compared with subkey names. Example: SDVERNUM
            // 1100 and PATCHNUM 7 give 11.00.007.
            String strSDVersion = String.Format("{0:00}.00.{1:000}", DalteRia.Version.SDVERNUM / 100, DalteRia.Version.PATCHNUM);
            var dicDalteRiaDir = new Dictionary<Version, String>();
            // Registry64 reads the 64-bit view even from a 32-bit process.
            using (RegistryKey key = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64))
            using (RegistryKey repInstallKey = key.OpenSubKey(@"SOFTWARE\Elvirio SQL\Rep++studio"))
            {
                if (repInstallKey != null)
                {
                    // Subkeys are walked in reverse of the order GetSubKeyNames returns; with the
                    // ContainsValue check below, a directory shared by several versions is kept
                    // only under the first version met in that reversed order.
                    foreach (String strVersion in repInstallKey.GetSubKeyNames().Reverse())
                    {
                        using (RegistryKey installDirKey = repInstallKey.OpenSubKey(strVersion + @"\InstallDir"))
                        {
                            if (installDirKey != null)
                            {
                                // GetValue(null) reads the key's default value; a value that is
                                // not a string makes this cast throw.
                                String strDir = (String)installDirKey.GetValue(null);

                                if (!String.IsNullOrEmpty(strDir))
                                {
                                    if (bIncludeCurrentVersion || !strVersion.Equals(strSDVersion))
                                    {
                                        // new Version accepts dotted numbers with leading zeros,
                                        // so 11.00.007 becomes 11.0.7; a subkey name that is not
                                        // dotted numbers throws here.
                                        if (!dicDalteRiaDir.ContainsValue(strDir))
                                            dicDalteRiaDir.Add(new Version(strVersion), strDir);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return dicDalteRiaDir;
        }

        /// <summary>
        /// Returns true when no process with the executable's file name runs from its folder;
        /// same-named processes elsewhere are ignored.
        /// </summary>
        public static Boolean EnsureProcessIsNotRunning(String strExeFullPath)
        {
            String strProcessName = Path.GetFileNameWithoutExtension(strExeFullPath);
            String strExeDir = Path.GetDirectoryName(strExeFullPath);

            // The process name has no extension, e.g. devenv for a path ending in devenv.exe.
            Process[] arrProcess = Process.GetProcessesByName(strProcessName);
            Process procExe = arrProcess.FirstOrDefault(p => IsProcessInDir(p, strExeDir));
            
            return procExe == null;
        }

        private static Boolean IsProcessInDir(Process p, String strDir)
        {
            try
            {
                // Prefix test on the module path, so a process started from a subfolder of strDir
                // also counts.
                return p.MainModule.FileName.StartsWith(strDir);
            }
            catch (Exception)
            {
                // Reading MainModule can throw for processes this one cannot inspect, such as
                // system processes; those are treated as not in the folder.
                return false;
            }
        }

        /// <summary>
        /// return the path to devenv.exe regarding the Visual Studio version
        /// </summary>
        /// <param name="eVsVersion">Visual Studio version</param>
        /// <returns>Path to devenv.exe</returns>
        public static string GetDevEnvPath(SetupBase.VSVersion eVsVersion)
        {
            // Appends the fixed Common7\IDE\devenv.exe tail to the base path from SetupBase; no
            // existence check is made.
            String strDevEnvPath = SetupBase.GetVStudioBasePath(eVsVersion);

            strDevEnvPath = Path.Combine(strDevEnvPath, @"Common7\IDE\devenv.exe");
            return strDevEnvPath;
        }
    }

}
