/*
 * Builds Visual Studio extension (VSIX) packages that add assemblies to the Visual Studio toolbox,
 * installs them through the VSIX installer command, and removes them again. ParseToolboxXmlDoc
 * turns XML entries into ToolboxInfo records. For each matching Visual Studio version,
 * InstallToolboxes builds one package per .NET Framework version from a template, adds a pkgdef
 * and the assembly for each record, then closes and installs it. Before that, static helpers
 * uninstall the toolboxes of other installed versions. Afterwards it writes assembly-folder
 * registry keys and deletes toolbox cache files; version-dependent strings use
 * m_arrAssemblyVersion[0], the major version.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Windows.Input;
using System.Xml;
using System.Text;
using System.Threading;
using System.Security.Cryptography;
using Microsoft.Win32;

namespace setup
{
    /// <summary>
    /// Relies on members that SetupBase supplies, such as m_vsInfo, m_netFWInfo,
    /// m_arrAssemblyVersion, Log, ZipPath and the path and version helpers, so it must be built
    /// with the same log, base path and version array as its base.
    /// </summary>
    public class SetupToolbox : SetupBase
    {
        /// <summary>
        /// arrAssemblyVersion needs at least three elements, because InstallToolboxes reads indexes
        /// 0 to 2 to build a System.Version.
        /// </summary>
        public SetupToolbox(ILog log, String strBasePath, int[] arrAssemblyVersion)
            : base(log, strBasePath, arrAssemblyVersion)
        {
        }
        /// <summary>
        /// Reads one ToolboxInfo from each element child of nodeAddInInfo; text, comment and other
        /// non-element children are skipped. A node with no element children yields an empty array.
        /// On the first entry that fails to parse, the error is logged with strErrorPrefix and null
        /// is returned, never a partial array.
        /// </summary>
        public ToolboxInfo[] ParseToolboxXmlDoc(XmlNode nodeAddInInfo, string strErrorPrefix)
        {
            ToolboxInfo[] addInInfoList = null;
            List<ToolboxInfo> list = new List<ToolboxInfo>();

            foreach (XmlNode node in nodeAddInInfo.ChildNodes)
            {
                //if we want to be able to add things in the file
                if (node.NodeType == XmlNodeType.Element)
                {
                    string strFileName, strError, strPubKeyToken, strTabName;
                    VSVersionList eVersionList;
                    NetFrameworkVersionList eFWSupported;
                    ToolItemType eType;
                    bool bUninstallOnly;

                    XmlElement nodeTmp = (XmlElement)node;
                    // The && chain stops at the first failing call, so strError holds the message
                    // of that attribute. Key and TabName pass true as the third argument while
                    // FileName passes false, so they are not checked the same way.
                    if (Utility.ParseXmlString(nodeTmp, "FileName", false, out strFileName, out strError) &&
                        Utility.ParseXmlString(nodeTmp, "Key", true, out strPubKeyToken, out strError) &&
                        Utility.ParseXmlEnum<VSVersionList>(nodeTmp, "SupportedVersion", out eVersionList, out strError) &&
                        Utility.ParseXmlString(nodeTmp, "TabName", true, out strTabName, out strError) &&
                        Utility.ParseXmlBool(nodeTmp, "UninstallOnly", out bUninstallOnly, out strError) &&
                        Utility.ParseXmlEnum<NetFrameworkVersionList>(nodeTmp, "FWSupports", out eFWSupported, out strError) &&
                        Utility.ParseXmlEnum<ToolItemType>(nodeTmp, "Type", out eType, out strError))
                    {
                        // A blank key becomes the literal "null", which CreatePackageDef writes as
                        // PublicKeyToken=null, the form a full assembly name takes for an assembly
                        // without a strong name.
                        if (strPubKeyToken.Trim() == "") strPubKeyToken = "null";
                        list.Add(new ToolboxInfo(strFileName, strPubKeyToken, eVersionList, strTabName, bUninstallOnly, eFWSupported, eType));
                    }
                    else
                    {
                        Log.LogError(strErrorPrefix + strError);
                        // Nulling the list both ends the loop's work and makes the conversion
                        // below return null instead of the entries parsed so far.
                        list = null;
                        break;
                    }
                }
            }
            addInInfoList = (list == null ? null : list.ToArray());
            return addInInfoList;
        }
        /// <summary>
        /// Returns the HKEY_LOCAL_MACHINE subkey paths under which the assembly folder is
        /// registered for one framework. FW2_0 gives one AssemblyFolders path ending ".20.000",
        /// FW4_0 gives three AssemblyFoldersEx paths (v4.0.30319, v4.5.50709, v4.5.50938) ending
        /// ".30.000", and any other value throws ArgumentException.
        /// </summary>
        private string[] GetAssemblyFolderRegistryKey(NetFrameworkVersion eFWVersion)
        {
            string[] arrKeyPath;
            // IntPtr.Size is 4 in a 32-bit process, where SOFTWARE\ is used as is; a 64-bit
            // process inserts Wow6432Node itself, so the keys land in the 32-bit registry view
            // either way.
            string strWow6432 = (IntPtr.Size == 4 ? @"SOFTWARE\" : @"SOFTWARE\Wow6432Node\");

            //ex: HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\.NETFramework\AssemblyFolders\Rep++studio V07.20.000
            switch (eFWVersion)
            {
                case NetFrameworkVersion.FW2_0:
                    // The major version is padded to two digits: 8 gives "V08.20.000", 10 gives
                    // "V10.20.000".
                    arrKeyPath = new string[] {
                        String.Format(@"{0}Microsoft\.NETFramework\AssemblyFolders\Rep++studio V{1}.20.000",
                        strWow6432, m_arrAssemblyVersion[0].ToString().PadLeft(2, '0')) };
                    break;
                case NetFrameworkVersion.FW4_0:
                    arrKeyPath = new string[] {
                        String.Format(@"{0}Microsoft\.NETFramework\v4.0.30319\AssemblyFoldersEx\Rep++studio V{1}.30.000",
                        strWow6432, m_arrAssemblyVersion[0].ToString().PadLeft(2, '0')),
                        String.Format(@"{0}Microsoft\.NETFramework\v4.5.50709\AssemblyFoldersEx\Rep++studio V{1}.30.000",strWow6432, m_arrAssemblyVersion[0].ToString().PadLeft(2, '0')),
                        String.Format(@"{0}Microsoft\.NETFramework\v4.5.50938\AssemblyFoldersEx\Rep++studio V{1}.30.000",strWow6432, m_arrAssemblyVersion[0].ToString().PadLeft(2, '0'))};
                    break;
                default:
                    throw new ArgumentException("Unknown framework version", "eFWVersion");
            }

            return arrKeyPath;
        }
        /// <summary>
        /// Writes (bRegister true) or deletes (false) the assembly-folder keys for every framework
        /// used by the Visual Studio versions in eVSVersionList. A failure on one key is logged and
        /// makes the result false, but the remaining keys are still processed. On unregister, a key
        /// that is absent is only logged as a diagnostic and is not an error.
        /// </summary>
        private bool SetAssemblyFolderRegistration(VSVersionList eVSVersionList, bool bRegister, bool bDebug)
        {
            bool bOk = true;
            string[] arrKeyPath;
            string strAssemblyPath;

            List<NetFrameworkVersion> list = new List<NetFrameworkVersion>(8);

            //get the list of .net framework for the Visual studio installed
            foreach (VSInfo vsInfo in m_vsInfo)
            {
                // The Visual Studio entry is taken only when all bits of its mask are present in
                // the list, the same membership test used throughout this class.
                if ((eVSVersionList & vsInfo.m_eVersionMask) == vsInfo.m_eVersionMask)
                {
                    NetFrameworkVersion eFWVersion = GetFWVersion(vsInfo.m_eVersion);
                    // Several Visual Studio versions can map to one framework; the Contains check
                    // keeps each framework, and so each key, from being handled twice.
                    if (!list.Contains(eFWVersion)) list.Add(eFWVersion);
                }
            }

            foreach (NetFrameworkVersion eFWVersion in list)
            {
                arrKeyPath = GetAssemblyFolderRegistryKey(eFWVersion);
                foreach (String strKeyPath in arrKeyPath)
                {
                    if (bRegister)
                    {
                        // bDebug selects which public folder is written as the key's value.
                        strAssemblyPath = GetDalteRiaPublicPath(eFWVersion, bDebug);
                        try
                        {
                            RegistryKey key = Registry.LocalMachine.CreateSubKey(strKeyPath);
                            // The empty name sets the key's default value, which holds the folder
                            // path.
                            key.SetValue("", strAssemblyPath, RegistryValueKind.String);
                            Log.LogDiag(String.Format("The key HKEY_LOCAL_MACHINE\\{0} has been set to {1}", strKeyPath, strAssemblyPath));
                        }
                        catch (Exception ex)
                        {
                            Log.LogError("Unable to create the key 'HKEY_LOCAL_MACHINE\\" + strKeyPath + "' - " + ex.Message);
                            bOk = false;
                        }
                    }
                    else
                    {
                        RegistryKey key = Registry.LocalMachine.OpenSubKey(strKeyPath);
                        if (key == null)
                        {
                            Log.LogDiag("Key 'HKEY_LOCAL_MACHINE\\" + strKeyPath + "' doesn't exist");
                        }
                        else
                        {
                            // The opened key serves only as an existence check and is closed
                            // before the delete.
                            key.Close();
                            try
                            {
                                // DeleteSubKey throws when the key still has subkeys; that case is
                                // logged and counted as a failure like any other.
                                Registry.LocalMachine.DeleteSubKey(strKeyPath);
                            }
                            catch (Exception ex)
                            {
                                Log.LogError("Unable to delete the key 'HKEY_LOCAL_MACHINE\\" + strKeyPath + "' - " + ex.Message);
                                bOk = false;
                            }
                        }
                    }
                }
            }

            return bOk;
        }
        /// <summary>
        /// Builds the package identifier used to create, look up and uninstall a package. It must
        /// stay stable, since an already installed package can only be found again under the same
        /// id. It throws NotImplementedException for majors other than 8 and 9, and
        /// ArgumentException for a Visual Studio version outside the six handled.
        /// </summary>
        private String GetPackageId(NetFrameworkVersion eFWVersion, VSVersion eVersion)
        {
            // The id is "DalteRia.Elvirio.", then the framework enum name, a dot, and a fixed GUID
            // per VS version.
            string strPackageId = "DalteRia.Elvirio." + eFWVersion.ToString() + ".";

            // The GUID depends on both the major version and the Visual Studio version, so two
            // majors never share an id for the same Visual Studio.
            switch (m_arrAssemblyVersion[0])
            {
                case 8:
                    switch (eVersion)
                    {
                        case VSVersion.VS2010:
                            strPackageId += "d02a412a-99e6-41f0-b550-1a252347d04a"; break;
                        case VSVersion.VS2012:
                            strPackageId += "38686f7d-8f16-435f-ab4b-38ca34a4273e"; break;
                        case VSVersion.VS2013:
                            strPackageId += "b794505c-5d9a-408f-a7cd-784c05dcbd33"; break;
                        case VSVersion.VS2015:
                            strPackageId += "ee389166-67b8-4998-bbf5-ec5c0183f525"; break;
                        case VSVersion.VS2017:
                            strPackageId += "f4cbf8c3-7f0f-4767-afdd-93f63298f96d"; break;
                        case VSVersion.VS2019:
                            strPackageId += "77057b2d-6ba9-4b17-b808-b364db2db9a3"; break;
                        default:
                            throw new ArgumentException("Bad Visual Studio version", "eVersion");
                    }
                    break;
                case 9:
                    switch (eVersion)
                    {
                        case VSVersion.VS2010:
                            strPackageId += "cf024508-4986-4ad3-b021-33cc186d3cf0"; break;
                        case VSVersion.VS2012:
                            strPackageId += "32023369-0ef0-475e-984e-f8ba4eebcd47"; break;
                        case VSVersion.VS2013:
                            strPackageId += "b2d8d469-dccb-4aa9-8b29-4788e021b17c"; break;
                        case VSVersion.VS2015:
                            strPackageId += "97bfbc93-e64c-44c0-9818-f186dc2489ef"; break;
                        case VSVersion.VS2017:
                            strPackageId += "fbf65e3e-5243-4613-8022-fbc1823cf3bd"; break;
                        case VSVersion.VS2019:
                            strPackageId += "6d0dac67-b643-4c07-b5e1-760ffa67b5fa"; break;
                        default:
                            throw new ArgumentException("Bad Visual Studio version", "eVersion");
                    }
                    break;
                default:
                    throw new NotImplementedException("The Package id for Rep++ Version " + m_arrAssemblyVersion[0].ToString() + " not implemented");
            }

            return strPackageId;
        }
        /// <summary>
        /// Generates the extension.vsixmanifest for packages built from the older template (before
        /// VS2013). It takes the supported Visual Studio version and the framework range from base
        /// helpers and adds the manifest to the package as a UTF-8 stream.
        /// </summary>
        private void CreateManifest(VSIXHandler vsixHandler, NetFrameworkVersion eFWVersion, VSVersion eVersion)
        {
            StringBuilder sb;
            MemoryStream stream;
            String strPackageId = GetPackageId(eFWVersion, eVersion); ;
            String strVSVersion, strMinFWVersion, strMaxFWVersion;

            strMinFWVersion = GetFWVersionNumber(eFWVersion);
            strMaxFWVersion = GetFWEndVersionNumber(eFWVersion);
            //get the minimum visual studio version
            strVSVersion = GetBaseVStudioVerNumber(eVersion);

            //create the manifest
            sb = new StringBuilder(8192);
            // Values are inserted into the XML text without escaping, so the package id, version
            // and framework strings must not contain XML special characters.
            sb.AppendLine(@"<?xml version=""1.0"" encoding=""utf-8""?>");
            sb.AppendLine(@"<Vsix Version=""1.0.0"" xmlns=""http://schemas.microsoft.com/developer/vsx-schema/2010"">");
            sb.AppendLine(@"  <Identifier Id=""" + strPackageId + @""">");
            sb.AppendLine(String.Format(@"    <Name>Rep++ V{0}.0 Toolbox {1}</Name>", m_arrAssemblyVersion[0], eFWVersion.ToString()));
            sb.AppendLine(String.Format(@"    <Author>Elvirio SQL</Author>"));
            sb.AppendLine(String.Format(@"    <Version>{0}.0</Version>", m_arrAssemblyVersion[0]));
            sb.AppendLine(String.Format(@"    <Description xml:space=""preserve"">Rep++ Toolbox V{0}.0</Description>", m_arrAssemblyVersion[0]));
            sb.AppendLine(@"    <Locale>1033</Locale>");
            sb.AppendLine(@"    <MoreInfoUrl>http://www.elvirio.com</MoreInfoUrl>");
            sb.AppendLine(@"    <License>licence.txt</License>");
            sb.AppendLine(@"    <Icon>Elvirio.ico</Icon>");
            sb.AppendLine(@"    <PreviewImage>Elvirio_Transparent_FullSize.png</PreviewImage>");
            sb.AppendLine(@"    <SupportedProducts>");
            sb.AppendLine(@"      <VisualStudio Version=""" + strVSVersion + @""">");
            sb.AppendLine(@"        <Edition>Ultimate</Edition>");
            sb.AppendLine(@"        <Edition>Premium</Edition>");
            sb.AppendLine(@"        <Edition>Pro</Edition>");
            sb.AppendLine(@"        <Edition>Express_All</Edition>");
            sb.AppendLine(@"      </VisualStudio>");
            sb.AppendLine(@"    </SupportedProducts>");
            sb.AppendLine(String.Format(@"    <SupportedFrameworkRuntimeEdition MinVersion=""{0}"" MaxVersion=""{1}"" />", strMinFWVersion, strMaxFWVersion));
            sb.AppendLine(@"  </Identifier>");
            sb.AppendLine(@"  <References />");
            sb.AppendLine(@"  <Content />");
            sb.AppendLine(@"</Vsix>");

            // A MemoryStream built over a byte array starts at position 0, so no rewind is needed
            // here, unlike in CreatePackageDef.
            stream = new MemoryStream(Encoding.UTF8.GetBytes(sb.ToString()));
            vsixHandler.AddFile(stream, "extension.vsixmanifest");
        }
        /// <summary>
        /// Adds a .pkgdef to the package that registers the assembly in the toolbox under
        /// strTabName. A blank tab name adds nothing, so the assembly is still packaged by
        /// AddAssemblyToVSIX but gets no toolbox entry.
        /// </summary>
        private void CreatePackageDef(VSIXHandler vsixHandler, string strTabName, NetFrameworkVersion eFWVersion, ToolItemType eType, String strAssemblyName, String strPubKeyTok)
        {
            if (strTabName.Trim() != "")
            {
                // "$ver$" becomes the major version plus ".0": with major 9, "Controls $ver$"
                // becomes "Controls 9.0".
                strTabName = strTabName.Replace("$ver$", m_arrAssemblyVersion[0].ToString() + ".0");
                String strFileName;
                String strShortAssemblyName = System.IO.Path.GetFileNameWithoutExtension(strAssemblyName);

                // The pkgdef is named after the assembly, so Sample.dll gets Sample.pkgdef; two
                // toolbox entries with the same base name would add two files with the same name.
                strFileName = strShortAssemblyName + ".pkgdef";

                String strPgkDef;
                String strAssemblyVersion = GetDalteRiaAssemblyVersion(eFWVersion);

                // The section key is the full assembly name under
                // $RootKey$\ToolboxControlsInstaller, the default value is the tab name, and
                // Codebase points at the assembly inside the installed package folder. The version
                // comes from GetDalteRiaAssemblyVersion for the framework, not from the file
                // itself.
                strPgkDef =
                    String.Format("[$RootKey$\\ToolboxControlsInstaller\\{0}, Version={1}, Culture=neutral, PublicKeyToken={2}]\r\n", strShortAssemblyName, strAssemblyVersion, strPubKeyTok) +
                    String.Format("@=\"{0}\"\r\n", strTabName) +
                    String.Format("\"Codebase\"=\"$PackageFolder$\\{0}\"\r\n", strAssemblyName);
                // This last line has no trailing line break because nothing follows it.
                if (eType == ToolItemType.WPF) strPgkDef += "\"WPFControls\"=\"1\"";

                // Encoding.Unicode.GetBytes writes UTF-16 little-endian without a byte order mark,
                // so the bytes 0xFF 0xFE are written first to supply that mark.
                byte[] arrBinary = Encoding.Unicode.GetBytes(strPgkDef);
                // 32767 is only the starting capacity; the stream grows if the text is longer.
                MemoryStream stream = new MemoryStream(32767);
                stream.WriteByte(0xff);
                stream.WriteByte(0xfe);
                stream.Write(arrBinary, 0, arrBinary.Length);
                // Rewinds the stream so the content is read from the start when the handler adds
                // it.
                stream.Seek(0, SeekOrigin.Begin);
                vsixHandler.AddFile(stream, strFileName);
                // Toolbox registration for VS2013/2015 (https://msdn.microsoft.com/en-us/library/dn427784.aspx)
                if (vsixHandler is VSIXHandlerV3)
                {
                    ((VSIXHandlerV3)vsixHandler).AddToolboxControlAsset(strFileName);
                }
            }
        }

        /// <summary>
        /// Opens a temporary package from the template in ZipPath. VS2013 and later use
        /// NewToolboxTemplate.vsix and a VSIXHandlerV3 whose name, description, version and id are
        /// set here; older versions use ToolboxTemplate.vsix plus a generated manifest. It returns
        /// null when the template is missing, when creation returns null, or when an exception is
        /// caught and logged.
        /// </summary>
        private VSIXHandler CreateVSIXHandler(NetFrameworkVersion eFWVersion, VSVersion eVersion)
        {
            VSIXHandler vsixHandler = null;
            VSIXHandlerV3 vsixHandlerV3 = null;
            String strTemplatePath = ZipPath;
            String strTemplateFileName;
            String strPackageName;
            // The comparison relies on VSVersion values growing with newer Visual Studio versions;
            // the install and uninstall methods use the same test and must agree with it.
            bool bVsixV3 = (eVersion >= VSVersion.VS2013); // vsix V3 is for VS2013 and later

            //Locate ToolboxTemplate.vsix
            strTemplateFileName = System.IO.Path.Combine(strTemplatePath, (bVsixV3) ? "NewToolboxTemplate.vsix" : "ToolboxTemplate.vsix");
            if (!File.Exists(strTemplateFileName))
            {
                Log.LogError("Cannot find the '" + strTemplateFileName + "' file. Cannot register toolbox item");
            }
            else
            {
                try
                {
                    if (bVsixV3)
                    {
                        vsixHandler = VSIXHandlerV3.CreateTmpFromTemplate(strTemplateFileName, eVersion);
                        if (vsixHandler != null)
                        {
                            // With major 9 the version is "9.0", and the display name and the
                            // description get the same text.
                            string strVersion = m_arrAssemblyVersion[0].ToString() +".0";
                            vsixHandlerV3 = (VSIXHandlerV3)vsixHandler;
                            strPackageName = "Rep++ V" + strVersion + " Toolboxes";
                            vsixHandlerV3.PackageDisplayName = strPackageName;
                            vsixHandlerV3.PackageDescription = strPackageName;
                            vsixHandlerV3.PackageVersion = strVersion;
                            vsixHandlerV3.PackageID = GetPackageId(eFWVersion, eVersion);
                        }
                    }
                    else
                    {
                        vsixHandler = VSIXHandler.CreateTmpFromTemplate(strTemplateFileName);
                        if (vsixHandler != null) 
                        {
                            //create a quick manifest Only needed for VS2010. For VS2012 and later , 
                            // the manifest is created with edit and generated by the wizard
                            CreateManifest(vsixHandler, eFWVersion, eVersion);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Log.LogError("Error creating the vsix handler - " + ex.Message);
                    vsixHandler = null;
                }
            }

            return vsixHandler;
        }
        /// <summary>
        /// Adds one toolbox assembly: first its pkgdef, then the file copied from the public folder
        /// for the framework and build type. It is stored under its bare file name, which is what
        /// the pkgdef's Codebase expects inside $PackageFolder$.
        /// </summary>
        private void AddAssemblyToVSIX(VSIXHandler vsixHandler, String strFileName, String strPubKeyTok, String strTabName, ToolItemType eType, NetFrameworkVersion eFWVersion, VSVersion eVersion, bool bDebug)
        {
            String strFileDalteRiaFileName = System.IO.Path.Combine(GetDalteRiaPublicPath(eFWVersion, bDebug), strFileName);

            CreatePackageDef(vsixHandler, strTabName, eFWVersion, eType, strFileName, strPubKeyTok);
            vsixHandler.AddFile(strFileDalteRiaFileName, strFileName);
        }
        /// <summary>
        /// Replaces "$ver$" with the major version plus ".0", the same rule CreatePackageDef
        /// applies inline.
        /// </summary>
        private string ReplaceTabNameTag(string strTabName)
        {
            string strNewTabName = strTabName.Replace("$ver$", m_arrAssemblyVersion[0].ToString() + ".0");
            return strNewTabName;
        }
        //bSilent : True if we don't want to log that the uninstall didn't work (because it is supposed not to be installed)
        private bool ExecuteVSIXUninstall(NetFrameworkVersion eFWVersion, VSVersion eVersion, bool bSilent)
        {
            VSSetupInstance vsInstance;
            int ret1 = 0;
            string strPackageId;
            bool bVsixV3;
            bool bIsInstalled = true;

            bVsixV3 = (eVersion >= VSVersion.VS2013); // vsix V3 is for VS2013 and later
            strPackageId = GetPackageId(eFWVersion, eVersion);

            if (bVsixV3)
            {
                vsInstance = VisualStudioSetupHelper.GetSpecificVisualStudioSetupInstance(eVersion); ;
                if (vsInstance != null)
                {
                    bIsInstalled = vsInstance.IsPackageInstalled(strPackageId);
                }
            }
            if (bIsInstalled)
            {
                // ExecuteVSIXCommand returns the installer's status code, and each case below is
                // keyed on it.
                ret1 = ExecuteVSIXCommand(eVersion, String.Format("/uninstall:{0} /admin /quiet", strPackageId));
                switch (ret1)
                {
                    case 0:
                        if (!bSilent)
                        {
                            Log.LogInfo(String.Format("{0}: The toolbox has been unregistred for {1} [Rep++ V{2}]", eVersion.ToString(), eFWVersion.ToString(), m_arrAssemblyVersion[0]));
                        }
                        break;
                    case 2003: //Extension not installed
                    case 1002: //No Package matching package identifier
                        if (!bSilent)
                        {
                            Log.LogWarning(String.Format("{0}: The toolbox for {1} was not registred [Rep++ V{2}]", eVersion.ToString(), eFWVersion.ToString(), m_arrAssemblyVersion[0]));
                        }
                        // Clearing the status makes "not installed" count as success at the return
                        // below, so callers treat an absent package like a removed one.
                        ret1 = 0;
                        break;
                    // Any other status is logged as a warning even when bSilent is true, and the
                    // method returns false.
                    default:
                        Log.LogWarning(String.Format("{0}: Unable to uninstall the Toolbox package for {1}. Status = {2} [Rep++ V{3}]", eVersion.ToString(), eFWVersion.ToString(), ret1.ToString(), m_arrAssemblyVersion[0]));
                        break;
                }
            }
            return (ret1 == 0);
        }
        /// <summary>
        /// Installs a closed package file. If the package is already present, whether found by the
        /// setup instance check or reported by status 1001, it is silently uninstalled and the
        /// install is retried. If that uninstall fails, status stays 1001 and the error below is
        /// logged.
        /// </summary>
        private bool ExecuteVSIXInstall(String strVSIXFileName, NetFrameworkVersion eFWVersion, VSVersion eVersion)
        {
            VSSetupInstance vsInstance;
            int status = 0;
            int wait;
            String strCmd;
            bool bVsixV3;
            bool bIsInstalled = false;

            bVsixV3 = (eVersion >= VSVersion.VS2013); // vsix V3 is for VS2013 and later
            if (bVsixV3)
            {
                vsInstance = VisualStudioSetupHelper.GetSpecificVisualStudioSetupInstance(eVersion);;
                if (vsInstance != null)
                {
                    bIsInstalled = vsInstance.IsPackageInstalled(GetPackageId(eFWVersion, eVersion));
                }
            }
            // The file path is quoted so that paths containing spaces reach the installer as a
            // single argument.
            strCmd = String.Format(@"/admin /quiet ""{0}""", strVSIXFileName);
            // When the package is already known to be installed, the first install command is
            // skipped, so status holds 1001 (already installed) until the retry loop sets it.
            if (!bIsInstalled) status = ExecuteVSIXCommand(eVersion, strCmd);
            else status = 1001;
            if (status == 1001) //1001 : extension already installed
            {
                if (ExecuteVSIXUninstall(eFWVersion, eVersion, true))
                {
                    // Retries wait 2000, 4000, 8000 and 16000 ms before each attempt; after the
                    // fourth, wait becomes 32000 and the loop ends, so there are at most four
                    // retries and 30 seconds of sleep.
                    wait = 2000;
                    do
                    {
                        Thread.Sleep(wait);
                        status = ExecuteVSIXCommand(eVersion, strCmd);
                        Log.LogDiag("Second installation attempt returns: " + status.ToString());
                        wait *= 2;
                    } while ((status != 0) && (wait <= 16000));
                }
            }
            if (status != 0)
            {
                Log.LogError("Unable to register the toolbox package for " + eVersion.ToString() + "/" + eFWVersion + ". Status = " + status.ToString());
            }
            return (status == 0);
        }
        /// <summary>
        /// Installs the toolbox packages for every requested Visual Studio version that is also in
        /// BuildInstallVSList. Failures are logged and make the result false, but work goes on with
        /// the other versions, frameworks and assemblies. With bNoRegistration the packages are
        /// built and closed but not installed. The registry and cache steps after the loop still
        /// run in that case.
        /// </summary>
        public bool InstallToolboxes(ToolboxInfo[] tbInfos, bool bDebug, bool bNoRegistration, VSVersionList eVSVersionList)
        {
            bool bOk = true;
            string strAssemblyName, strVSIXFileName;
            Dictionary<NetFrameworkVersion, VSIXHandler> vsixHandlerList;
            VSIXHandler vsixHandler;
            // Restricting to the intersection means a requested version that BuildInstallVSList
            // does not report is skipped silently rather than being reported as an error.
            VSVersionList eCompatibleVSList = BuildInstallVSList() & eVSVersionList;

            if (eCompatibleVSList == 0)
            {
                Log.LogInfo("No Visual Studio on which to install");
            }
            else
            {
                //Unregister the toolbox for the other versions on the list of Visual Studio compatible
                Version version = new Version(m_arrAssemblyVersion[0], m_arrAssemblyVersion[1], m_arrAssemblyVersion[2]);
                // The result here replaces the initial true, so a failure to remove other versions
                // is reported but does not stop the install.
                bOk = UninstallToolboxOfOtherVersions(version, eCompatibleVSList, Log);
            }

            // Maps each framework to its package for the current Visual Studio version, so all
            // toolbox assemblies for one version and framework share one package.
            vsixHandlerList = new Dictionary<NetFrameworkVersion,VSIXHandler>(16);
            //for each Visual Studio target we want to support '''
            foreach (VSInfo vsInfo in m_vsInfo)
            {
                // Cleared for each Visual Studio version, because packages are built per version
                // and framework; the handlers from the previous pass have already been disposed in
                // the finally block.
                vsixHandlerList.Clear();

                if ((eCompatibleVSList & vsInfo.m_eVersionMask) == vsInfo.m_eVersionMask)
                {
                    try
                    {
                        //for each assembly add it to the vsix if it is allowed
                        foreach (ToolboxInfo toolboxInfo in tbInfos)
                        {
                            // Entries marked as uninstall-only are not packaged, and an entry is
                            // used only if its supported-version mask covers this Visual Studio
                            // version.
                            if (!toolboxInfo.m_bUninstallOnly &&
                                (toolboxInfo.m_eSupportedVersion & vsInfo.m_eVersionMask) == vsInfo.m_eVersionMask &&
                                (eCompatibleVSList & vsInfo.m_eVersionMask) == vsInfo.m_eVersionMask)
                            {
                                // Handle VSIX files: one for each toolbox/Framework/VS compilation
                                foreach (NetFWInfo fwInfo in m_netFWInfo)
                                {
                                    if ((toolboxInfo.m_eFWSupported & fwInfo.m_eVersionMask) == fwInfo.m_eVersionMask)
                                    {
                                        // The first toolbox for a framework creates the package. A
                                        // null handler is stored too, so the failure is logged
                                        // once and later toolboxes for that framework skip it.
                                        if (!vsixHandlerList.TryGetValue(fwInfo.m_eVersion, out vsixHandler))
                                        {
                                            vsixHandler = CreateVSIXHandler(fwInfo.m_eVersion, vsInfo.m_eVersion);
                                            vsixHandlerList.Add(fwInfo.m_eVersion, vsixHandler);
                                            if (vsixHandler == null)
                                            {
                                                Log.LogError("Unable to register toolbox items for " + vsInfo.m_eVersion.ToString() + "/" + fwInfo.m_eVersion.ToString());
                                                bOk = false;
                                            }
                                        }
                                        if (vsixHandler != null)
                                        {
                                            strAssemblyName = toolboxInfo.m_strName;
                                            try
                                            {
                                                // An exception while adding one assembly is logged
                                                // and the remaining assemblies are still added to
                                                // the same package.
                                                AddAssemblyToVSIX(vsixHandler, strAssemblyName, toolboxInfo.m_strPubKeyToken, toolboxInfo.m_strTabName, toolboxInfo.m_eToolItemType, fwInfo.m_eVersion, vsInfo.m_eVersion, bDebug);
                                                Log.LogDiag(String.Format("Toolbox file '{0}' has been installed for {1}/{2}", strAssemblyName, vsInfo.m_eVersion.ToString(), fwInfo.m_eVersion.ToString()));
                                            }
                                            catch (Exception ex)
                                            {
                                                Log.LogError(string.Format("Unable to install the assembly file {0} in the toolbox - {1}", strAssemblyName, ex.Message));
                                                bOk = false;
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        // Packages are installed only after every assembly has been added.
                        // PackageFileName is read before Close because the file must be finished
                        // before the installer runs.
                        foreach (NetFrameworkVersion frameworkVersion in vsixHandlerList.Keys)
                        {
                            vsixHandler = vsixHandlerList[frameworkVersion];
                            if (vsixHandler != null)
                            {
                                strVSIXFileName = vsixHandler.PackageFileName;
                                vsixHandler.Close();
                                if (bNoRegistration)
                                {
                                    Log.LogInfo(string.Format("File {0} created for {1}/{2}",strVSIXFileName, vsInfo.m_eVersion.ToString(), frameworkVersion.ToString()));
                                }
                                else if (!ExecuteVSIXInstall(strVSIXFileName, frameworkVersion, vsInfo.m_eVersion))
                                {
                                    bOk = false;
                                } 
                                else
                                {
                                    Log.LogInfo(String.Format("{0}: The toolbox has been registred for {1} [Rep++ V{2}]", vsInfo.m_eVersion.ToString(), frameworkVersion.ToString(), m_arrAssemblyVersion[0]));
                                }
                            }
                        }
                    }
                    finally
                    {
                        // Handlers are disposed even when an exception leaves the loop; having no
                        // catch, such an exception still propagates out of InstallToolboxes.
                        foreach (VSIXHandler item in vsixHandlerList.Values)
                        {
                            if (item != null) item.Dispose();
                        }
                    }
                }
            }

            //add the folder or register the wpf toolbox for Rep++
            if (!SetAssemblyFolderRegistration(eCompatibleVSList, true, bDebug))
            {
                bOk = false;
            }

            //clear the cache settings for VS
            if (!CleanVSToolboxCache(eCompatibleVSList))
            {
                bOk = false;
            }
            // The result is false if any of the earlier uninstall, packaging, installation,
            // assembly-folder registration or cache-cleaning steps failed.
            return bOk;
        }
        /// <summary>
        /// Uninstalls the package for every pair of requested Visual Studio version and known
        /// framework. Ids depend only on the major version, framework and Visual Studio version, so
        /// tbInfos is not read. The uninstall results are not checked; only the registry removal
        /// decides the return value.
        /// </summary>
        public bool UninstallToolbox(ToolboxInfo[] tbInfos, VSVersionList eVSVersionList)
        {
            bool bOk = true;
            VSVersionList eCompatibleVSList = BuildInstallVSList() & eVSVersionList;

            if (eCompatibleVSList == 0) Log.LogInfo("No Visual Studio on which to uninstall");

            foreach (VSInfo vsInfo in m_vsInfo)
            {
                if ((eCompatibleVSList & vsInfo.m_eVersionMask) == vsInfo.m_eVersionMask)
                {
                    foreach (NetFWInfo netfwInfo in m_netFWInfo)
                    {
                        ExecuteVSIXUninstall(netfwInfo.m_eVersion, vsInfo.m_eVersion, false);
                    }
                }
            }

            //remove the folder registration for Rep++
            if (!SetAssemblyFolderRegistration(eCompatibleVSList, false, false))
            {
                bOk = false;
            }

            return bOk;
        }
        /// <summary>
        /// Deletes the *.tbd cache files in the top folder of one Visual Studio version's local
        /// application data path and counts them in iCount. It stops at the first file that cannot
        /// be deleted. Errors from getting the path or listing the folder, such as a missing
        /// folder, are logged and give false with iCount at 0.
        /// </summary>
        private bool CleanVSToolboxCache(VSVersion eVersion, out int iCount)
        {
            bool bOk = true;
            iCount = 0;
            try 
            {
                String strPath = GetVStudioLocalAppDataPath(eVersion);
                String[] arrFilesTbx = Directory.GetFiles(strPath, "*.tbd", SearchOption.TopDirectoryOnly);
                foreach (String strFile in arrFilesTbx)
                {
                    try
                    {
                        // Resetting the attributes first lets File.Delete remove files marked
                        // read-only, which it would otherwise refuse.
                        File.SetAttributes(strFile, FileAttributes.Normal);
                        File.Delete(strFile);
                        Log.LogDiag("Cache file '" + strFile + "' has been deleted.");
                        iCount++;
                    }
                    catch (Exception ex)
                    {
                        Log.LogError(String.Format("Unable to delete the cache file {0} for {1} - {2}", strFile, eVersion.ToString(), ex.Message));
                        bOk = false;
                        break;
                    }
                }
            }
            catch(Exception ex)
            {
                Log.LogError(String.Format("Unable to clean the cache for {0} - {1}", eVersion.ToString(), ex.Message));
                bOk = false;
            }
            return bOk;
        }
        /// <summary>
        /// Empties the toolbox cache of each requested Visual Studio version in BuildInstallVSList
        /// and logs how many files went. A failure for one version does not stop the others but
        /// makes the result false.
        /// </summary>
        public bool CleanVSToolboxCache(VSVersionList eVSVersionList)
        {
            bool bOk = true;
            int iCount;
            VSVersionList eCompatibleVSList = BuildInstallVSList() & eVSVersionList;
            foreach (VSInfo vsInfo in m_vsInfo)
            {
                if ((eCompatibleVSList & vsInfo.m_eVersionMask) == vsInfo.m_eVersionMask)
                {
                    if (CleanVSToolboxCache(vsInfo.m_eVersion, out iCount))
                    {
                        Log.LogInfo(String.Format("Toolbox cache of {0} emptied. {1} file(s) deleted", vsInfo.m_eVersion.ToString(), iCount.ToString()));
                    }
                    else
                    {
                        bOk = false;
                    }
                }
            }
            return bOk;
        }
        // Toolbox assemblies from previous repository revisions might have been failed to be uninstalled, since
        // the revision retrieved when uninstalling the newer toolbox version might be older. Then, the old toolboxes
        // would remain installed although the new ones would just being installed. So, we uninstall them here.
        public static bool UninstallToolboxOfOtherVersions(System.Version version, VSVersionList eVSVersionList, ILog logSetup)
        {
            // Every install directory whose version differs from the given one is processed even
            // after a failure; the result is false if any of them failed.
            bool bOk = true;
            Dictionary<Version, string> repInstallDirs;

            if (version == null)
                throw new ArgumentNullException("version");

            // Get all Rep++ install paths we need to check
            repInstallDirs = Utility.GetRepInstallDirs(true);

            foreach (KeyValuePair<Version, string> versionInstallDir in repInstallDirs)
            {
                int[] arrAssemblyVersion;
                string strBasePath;
                // Version.Equals compares all four parts, so a directory differing only in
                // revision is also uninstalled.
                if (!versionInstallDir.Key.Equals(version))
                {
                    // Rebuilds the four-element array used by the constructor. Revision 1 in the
                    // high half and 5 in the low half gives 5 + (1 << 16) = 65541.
                    arrAssemblyVersion = new int[] {                            
                        versionInstallDir.Key.Major, 
                        versionInstallDir.Key.Minor,
                        versionInstallDir.Key.Build,
                        // The revision number is split into a major and a minor revision number in the command line args
                        versionInstallDir.Key.MinorRevision + (versionInstallDir.Key.MajorRevision << 16) };

                    strBasePath = versionInstallDir.Value;
                    if (!UninstallToolboxOfVersion(strBasePath, arrAssemblyVersion, eVSVersionList, logSetup))
                        bOk = false;
                }
            }
            return bOk;

        }
        /// <summary>
        /// Uninstalls the toolboxes of another version by creating a SetupToolbox bound to that
        /// version's base path and version array and reading its configuration files. The result is
        /// false when the configuration cannot be read or lists no toolbox entries.
        /// </summary>
        private static bool UninstallToolboxOfVersion(String strBasePath, int[] arrAssemblyVersion, VSVersionList eVSVersionList, ILog logSetup)
        {
            bool bOk = false;
            SetupToolbox setupToolbox = new SetupToolbox(logSetup, strBasePath, arrAssemblyVersion);
            SetupConfigFile config;
            ToolboxInfo[] tbInfos;

            config = new SetupConfigFile(logSetup);
            if (config.ReadConfigFiles(strBasePath, null, setupToolbox, null, null))
            {
                tbInfos = config.ToolboxInfoList;
                if (tbInfos.Length == 0)
                {
                    logSetup.LogError("No configuration files found.");
                    bOk = false;
                }
                else
                {
                    bOk = setupToolbox.UninstallToolbox(tbInfos, eVSVersionList);
                }
            }

            return bOk;
        }
        /// <summary>
        /// Same flow as UninstallToolboxOfVersion but installs, with registration enabled
        /// (bNoRegistration false).
        /// </summary>
        private static bool InstallToolboxOfVersion(String strBasePath, int[] arrAssemblyVersion, bool bDebug, VSVersionList eVSVersionList, ILog logSetup)
        {
            bool bOk = false;
            SetupToolbox setupToolbox = new SetupToolbox(logSetup, strBasePath, arrAssemblyVersion);
            SetupConfigFile config;
            ToolboxInfo[] tbInfos;

            config = new SetupConfigFile(logSetup);
            if (config.ReadConfigFiles(strBasePath, null, setupToolbox, null, null))
            {
                tbInfos = config.ToolboxInfoList;
                if (tbInfos.Length == 0)
                {
                    logSetup.LogError("No configuration files found.");
                    bOk = false;
                }
                else
                {
                    bOk = setupToolbox.InstallToolboxes(tbInfos, bDebug, false, eVSVersionList);
                }
            }

            return bOk;
        }
        /// <summary>
        /// Converts a System.Version into the four-element array, folding the two revision halves
        /// into one number, and installs that version's toolboxes.
        /// </summary>
        public static bool InstallToolboxOfVersion(System.Version versionToInstall, String strBasePath, bool bDebug, VSVersionList eVSVersionList, ILog logSetup)
        {
            bool bOk;
            int[] arrAssemblyVersion = new int[] {
                versionToInstall.Major, 
                versionToInstall.Minor,
                versionToInstall.Build,
                // The revision number is split into a major and a minor revision number in the command line args
                versionToInstall.MinorRevision + (versionToInstall.MajorRevision << 16) };
            
            bOk = InstallToolboxOfVersion(strBasePath, arrAssemblyVersion, bDebug, eVSVersionList, logSetup);
            return bOk;
        }
        /// <summary>
        /// One toolbox entry read by ParseToolboxXmlDoc. m_eSupportedVersion and m_eFWSupported are
        /// bit masks, matched with the (value &amp; mask) == mask test, and m_strPubKeyToken is
        /// "null" for entries without a key.
        /// </summary>
        public class ToolboxInfo
        {
            public string m_strName;
            public string m_strPubKeyToken;
            public VSVersionList m_eSupportedVersion;
            public string m_strTabName;
            public bool m_bUninstallOnly;
            public NetFrameworkVersionList m_eFWSupported;
            public ToolItemType m_eToolItemType;

            public ToolboxInfo(String strName, String strPubKeyToken, VSVersionList eSupportedVersion, String strTabName, bool bUninstallOnly, NetFrameworkVersionList eFWSupported, ToolItemType eType)
            {
                m_strName = strName;
                m_strPubKeyToken = strPubKeyToken;
                m_eSupportedVersion = eSupportedVersion;
                m_strTabName = strTabName;
                m_bUninstallOnly = bUninstallOnly;
                m_eFWSupported = eFWSupported;
                m_eToolItemType = eType;
            }
        }
        /// <summary>
        /// Of these values, only WPF changes what this class writes, by adding the WPFControls line
        /// to the pkgdef.
        /// </summary>
        public enum ToolItemType
        {
            AspNet,     // Rep++ ASP.NET controls
            WF,         // Rep++ Windows Forms controls
            WPF,        // Rep++ WPF controls
            Other,      // Other Rep++ controls
        }
    }
}
