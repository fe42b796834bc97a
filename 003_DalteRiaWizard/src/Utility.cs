/*
 * Static helpers used by the wizard to connect to the rowset application, read and write small
 * pieces of XML and registry data, read the typed-instance configuration file of a Visual Studio
 * project, copy files and folders into a project, and switch the UI culture. Configuration reading
 * is layered: the public project-based ExtractModelConfigInfo locates the config file in the
 * project, the private overload turns the project item into a file path, and ExtractConfigInfo
 * parses the XML through the GetXmlNodeAttributeValue overloads, falling back to defaults for each
 * missing attribute. Folder lookups such as GetTypeInstanceFolder reuse that chain and pick out
 * single outputs. The UI culture helpers share one static field that remembers the culture in
 * place before the first change, so RestoreOriginalUICulture can put it back later.
 */
namespace DalteRia.Wizard
{
    using EnvDTE;
    using Generator.Helper;
    using Generator.Info;
    using Microsoft.Win32;
    using DalteRia;
    using DalteRia.Wizard.Generator;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Threading;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Forms;
    using System.Xml;
    using Application = DalteRia.Application;
    using TextBox = System.Windows.Controls.TextBox;
    using MessageBox = System.Windows.Forms.MessageBox;
    using Language = DalteRia.Wizard.Generator.Info.Language;
    using Thread = System.Threading.Thread;

    /// <summary>
    /// All members are static; the only mutable shared state is the captured UI culture field,
    /// which ChangeUICulture fills and RestoreOriginalUICulture reads.
    /// </summary>
    public static class Utility
    {
        // Names
        public const string REGKEY_ROOTWIZARD = "SOFTWARE\\Elvirio SQL\\Rep++studio\\08.00.000\\Wizard\\";
        /// <summary>
        /// Name of the generated sub-folder kept beside the typed-instance classes.
        /// </summary>
        public const string TypedInstancesGeneratedFolderName = "Internal";
        /// <summary>
        /// Default typed-instance folder name, used when a project has no config file, when the
        /// config omits the TIFolder attribute, and when a caller passes no folder to
        /// ExtractModelConfigInfo.
        /// </summary>
        public const string TypedInstancesFolderName = "Models";
        public const string TypedInstancesFolderNameOld = "TypedInstances";
        /// <summary>
        /// Default script folder name, used when the config omits the TSFolder attribute or when no
        /// config file is found in the project.
        /// </summary>
        public const string TypedScriptFolderName = "SpaModels";
        /// <summary>
        /// File name of the typed-instance configuration that is searched for inside a project's
        /// items.
        /// </summary>
        private const string TYPED_INST_CONFIG_NAME = "TypedConfig.xml";
        /// <summary>
        /// UI culture of the current thread as it was on the first ChangeUICulture call; it is set
        /// once and never cleared, so every restore goes back to that same culture.
        /// </summary>
        private static CultureInfo m_vsUICulture;

        /// <summary>
        /// Selects a registry hive; GetRootRegistry maps each value to the matching Registry root
        /// key and rejects any other number.
        /// </summary>
        public enum RegistryType
        {
            ClassesRoot = 0,
            CurrentUser = 1,
            LocalMachine = 2,
            Users = 3,
            CurrentConfig = 4,
        }

        /// <summary>
        /// Shared worker for the public ParseEnum overloads: a null default means an unparsable
        /// string is an error, while a non-null default is returned in its place.
        /// </summary>
        private static void ParseEnum<T>(string strVal, T? enumDefVal, out T enumVal) where T : struct
        {
            // The struct constraint still admits non-enum types such as int, so the enum check has
            // to be done at run time.
            if (!typeof(T).IsEnum)
                throw new System.MethodAccessException();

            // Enum.TryParse here is case-sensitive and also accepts numeric text and
            // comma-separated names, so "1" or "A, B" can succeed as well as a plain member name.
            if (!Enum.TryParse<T>(strVal, out enumVal))
            {
                // Example: ParseEnum("Bogus", MyEnum.X, out v) yields X, whereas the two-argument
                // overload with the same text throws ArgumentException.
                if (enumDefVal != null)
                    enumVal = enumDefVal.Value;
                else
                    throw new ArgumentException();
            }
        }

        /// <summary>
        /// Wrapping the default in a nullable lets the worker tell "a default was given" apart from
        /// "no default".
        /// </summary>
        public static void ParseEnum<T>(string strVal, T enumDefVal, out T enumVal) where T : struct
        {
            ParseEnum<T>(strVal, (T?)enumDefVal, out enumVal);
        }

        /// <summary>
        /// No default is supplied, so text that is not a valid enum name or number throws
        /// ArgumentException.
        /// </summary>
        public static void ParseEnum<T>(string strVal, out T enumVal) where T : struct
        {
            ParseEnum<T>(strVal, null, out enumVal);
        }

        /// <summary>
        /// Returns the names of the application's rowset definitions in collection order, leaving
        /// out every name that starts with "$".
        /// </summary>
        public static string[] GetRowsetNameList(Application app)
        {
            // Capacity is set to the full count as an upper bound; the filtered result may be
            // shorter.
            List<string> arrRowsetName = new List<string>(app.RowsetDefs.Count);
            string strTemp;
            foreach (RowsetDef rowsetDef in app.RowsetDefs)
            {
                strTemp = rowsetDef.Name;
                if (!strTemp.StartsWith("$"))
                    arrRowsetName.Add(strTemp);
            }

            return arrRowsetName.ToArray();
        }

        /// <summary>
        /// Depth-first, pre-order walk: a node's own rowset name is added before the names of its
        /// child nodes, and then the walk moves on to the next sibling.
        /// </summary>
        private static void GetRowsetNameList(RowsetTreeDefNodes arrNode, ref ArrayList arrRowsetName)
        {
            foreach (RowsetTreeDefNode nodeDef in arrNode)
            {
                // Unlike the application-level lists, names beginning with "$" are not filtered
                // out here.
                arrRowsetName.Add(nodeDef.RowsetDef.Name);

                if (nodeDef.Nodes.Count > 0)
                    GetRowsetNameList(nodeDef.Nodes, ref arrRowsetName);
            }
        }

        /// <summary>
        /// Collects the rowset names of every node in the tree. Example: root A with children B and
        /// C, where B has child D, gives A, B, D, C.
        /// </summary>
        public static string[] GetRowsetNameList(RowsetTreeDef rowsetTreeDef)
        {
            string[] arrRowsetName;
            ArrayList arrTemp = new ArrayList();

            GetRowsetNameList(rowsetTreeDef.Nodes, ref arrTemp);

            arrRowsetName = new string[arrTemp.Count];
            // The untyped ArrayList is copied into a string array; each element is a string
            // because only rowset names were added.
            arrTemp.CopyTo(arrRowsetName);

            return arrRowsetName;
        }

        /// <summary>
        /// Same "$" filter as the rowset list, applied to rowset tree definitions.
        /// </summary>
        public static string[] GetRowsetTreeNameList(Application app)
        {
            List<string> arrRowsetTreeName = new List<string>(app.RowsetTreeDefs.Count);

            string strTemp;
            foreach (RowsetTreeDef rowsetDef in app.RowsetTreeDefs)
            {
                strTemp = rowsetDef.Name;
                if (!strTemp.StartsWith("$"))
                    arrRowsetTreeName.Add(strTemp);
            }

            return arrRowsetTreeName.ToArray();
        }

        /// <summary>
        /// Returns a ready rowset application or null. An existing instance is reused when it
        /// matches the credentials and language, is reset when it differs or when a reset is
        /// forced, and is then initialised if its program has not been started.
        /// </summary>
        public static Application GetApplication(string strSysName, string strProgName, string strConnName, string strDataConnName,
                                                    string strUserName, string strPwd, LanguageCode eLang, bool bForceReset)
        {
            // Application keeps a shared instance; GetApplication returns it, or null when none
            // has been created yet.
            Application oApp = Application.GetApplication();

            if (oApp != null)
            {
                // The data connection name takes no part in this comparison, so a change to it
                // alone does not trigger a reset unless bForceReset is set.
                if (bForceReset ||
                    !oApp.IsThisInstance(strSysName, strProgName, strConnName, strUserName, strPwd, eLang, LogAndErrMode.LogMode_Log))
                    Application.Reset();
            }
            else
            {
                oApp = Application.Create();
            }

            // Reached both for a newly created instance and for a reset one; the same reference is
            // initialised again here.
            if (!oApp.IsProgramStarted())
            {
                // Init returns an int error code; anything other than errNoError counts as a
                // failure.
                int iErrCode = oApp.Init(strSysName, strProgName, strConnName, strDataConnName, strUserName, strPwd, eLang);
                if (iErrCode != (int)ErrorCode.errNoError)
                {
                    string strErr;
                    // Only the two credential errors get specific text; every other code gets the
                    // generic message.
                    switch ((ErrorCode)iErrCode)
                    {
                        case ErrorCode.InvalidUserOrPwd:
                            strErr = "Invalid password or username.";
                            break;

                        case ErrorCode.IncorrectPassword:
                            strErr = "Invalid password.";
                            break;

                        default:
                            strErr = "Unable to initialize the Rep++ Application.";
                            break;
                    }

                    // On failure the message is only logged, the shared instance is reset, and
                    // null is returned, so callers must check for null rather than catch an
                    // exception.
                    Logger.LogMessage(strErr);
                    DalteRia.Application.Reset();
                    oApp = null;
                }
            }

            return oApp;
        }

        /// <summary>
        /// Finds a child element by name, ignoring case, and creates it when it is missing, so a
        /// non-null document always yields a node. A null node means the search starts at the
        /// document's top-level nodes and then looks among the root element's children.
        /// </summary>
        public static XmlNode FindXmlNode(XmlDocument xmlDoc, XmlNode node, string strName)
        {
            XmlNode xmlNode = null;

            if (xmlDoc != null)
            {
                // The search name is lowercased once; each child name is lowercased during the
                // comparison. The lowered form is also the name used if a node has to be created.
                strName = strName.ToLower();
                XmlNodeList xmlNodeList = (node == null) ? xmlDoc.ChildNodes : node.ChildNodes;
                foreach (XmlNode childNode in xmlNodeList)
                {
                    if (childNode.Name.ToLower() == strName)
                    {
                        xmlNode = childNode;
                        break;
                    }
                }

                // Second pass for the top-level case: if nothing matched among the document's own
                // children, the search goes one level down into the root element.
                if (xmlNode == null && node == null && xmlDoc.DocumentElement != null)
                    xmlNode = FindXmlNode(xmlDoc, xmlDoc.DocumentElement, strName);

                if (xmlNode == null)
                {
                    // A created element uses the lowercased name. Example: asking for "Settings"
                    // when it is absent creates "settings".
                    xmlNode = xmlDoc.CreateNode(XmlNodeType.Element, strName, "");
                    // With no parent node, the new element is appended straight to the document.
                    if (node == null)
                        xmlDoc.AppendChild(xmlNode);
                    else
                        node.AppendChild(xmlNode);
                }

            }

            return xmlNode;
        }

        /// <summary>
        /// Finds a child element whose name matches ignoring case and whose attribute has an exact
        /// value, creating an element when none matches. Unlike the three-argument overload, a null
        /// node searches only the document's top-level nodes.
        /// </summary>
        public static XmlNode FindXmlNode(XmlDocument xmlDoc, XmlNode node, string strNodeName, string strAttrName, string strAttrValue)
        {
            XmlNode xmlNode = null;

            if (xmlDoc != null)
            {
                strNodeName = strNodeName.ToLower();
                strAttrName = strAttrName.ToLower();
                XmlNodeList xmlNodeList = (node == null) ? xmlDoc.ChildNodes : node.ChildNodes;
                foreach (XmlNode childNode in xmlNodeList)
                {
                    if (childNode.Name.ToLower() == strNodeName)
                    {
                        // The attribute is looked up by its lowercased name, and the value
                        // comparison below is exact and case-sensitive.
                        XmlAttribute xmlAttr = childNode.Attributes[strAttrName];
                        if (xmlAttr != null)
                        {
                            if (xmlAttr.Value == strAttrValue)
                            {
                                xmlNode = childNode;
                                break;
                            }
                        }
                    }
                }

                if (xmlNode == null)
                {
                    // The new element carries only the lowercased name and no attributes.
                    xmlNode = xmlDoc.CreateNode(XmlNodeType.Element, strNodeName, "");
                    if (node == null)
                        xmlDoc.ChildNodes[0].AppendChild(xmlNode);
                    else
                        node.AppendChild(xmlNode);
                }

            }

            return xmlNode;
        }

        /// <summary>
        /// Reads an attribute with no namespace URI by its exact, case-sensitive name; when the
        /// attribute is absent the given default is returned, which may be null.
        /// </summary>
        public static string GetXmlNodeAttributeValue(XmlNode xmlNode, string strAttrName, string strDefValue)
        {
            string strValue;

            XmlNode xmlAttr = xmlNode.Attributes.GetNamedItem(strAttrName, "");
            if (xmlAttr != null)
                strValue = xmlAttr.Value;
            else
                strValue = strDefValue;

            return strValue;
        }

        /// <summary>
        /// Example: "true" or " False " parse, because bool.TryParse ignores case and surrounding
        /// white space, whereas "1" or "yes" fall back to bDefValue, as does a missing attribute.
        /// </summary>
        public static bool GetXmlNodeAttributeValue(XmlNode xmlNode, string strAttrName, bool bDefValue)
        {
            bool bValue;

            // A null default is passed so that a missing attribute can be told apart from one that
            // is present but empty.
            string strAttrValue = GetXmlNodeAttributeValue(xmlNode, strAttrName, null);
            if (strAttrValue == null)
                bValue = bDefValue;
            else if (!bool.TryParse(strAttrValue, out bValue))
                bValue = bDefValue;

            return bValue;
        }

        /// <summary>
        /// Example: "42" gives 42, whereas "4.2", "" or a missing attribute give iDefValue.
        /// </summary>
        public static int GetXmlNodeAttributeValue(XmlNode xmlNode, string strAttrName, int iDefValue)
        {
            int iValue;

            string strAttrValue = GetXmlNodeAttributeValue(xmlNode, strAttrName, null);
            if (strAttrValue == null)
                iValue = iDefValue;
            else if (!int.TryParse(strAttrValue, out iValue))
                iValue = iDefValue;

            return iValue;
        }

        /// <summary>
        /// Reads an enum-valued attribute. A missing attribute returns the default for any struct
        /// type, but a present attribute on a non-enum type throws NotSupportedException.
        /// </summary>
        public static T GetXmlNodeAttributeValue<T>(XmlNode xmlNode, string strAttrName, T defValue) where T : struct
        {
            T enumValue;

            string strAttrValue = GetXmlNodeAttributeValue(xmlNode, strAttrName, null);
            if (strAttrValue == null)
                enumValue = defValue;
            else
            {
                if (typeof(T).IsEnum)
                {
                    int iEnumVal;
                    // Numeric text is converted directly, without checking that the number is a
                    // defined member. Example: "7" becomes the enum value 7 even if no member has
                    // that value.
                    if (int.TryParse(strAttrValue, out iEnumVal))
                        enumValue = (T)Enum.ToObject(typeof(T), iEnumVal);
                    else
                        ParseEnum(strAttrValue, defValue, out enumValue);
                }
                else
                {
                    throw new NotSupportedException("Not supported");
                }
            }

            return enumValue;
        }

        public static string GetXmlNodeAttributeValue(XmlNode xmlNode, string strAttrName)
        {
            // Missing attributes come back as an empty string, never null; ExtractConfigInfo
            // relies on that when it compares the namespace attribute with "".
            return GetXmlNodeAttributeValue(xmlNode, strAttrName, "");
        }

        /// <summary>
        /// The Registry root keys are shared static objects and are not closed by the callers
        /// below; only the sub-keys opened from them are.
        /// </summary>
        private static RegistryKey GetRootRegistry(RegistryType eRegistryType)
        {
            RegistryKey rootKey;
            switch (eRegistryType)
            {
                case RegistryType.ClassesRoot:
                    rootKey = Registry.ClassesRoot;
                    break;
                case RegistryType.CurrentUser:
                    rootKey = Registry.CurrentUser;
                    break;
                case RegistryType.LocalMachine:
                    rootKey = Registry.LocalMachine;
                    break;
                case RegistryType.Users:
                    rootKey = Registry.Users;
                    break;
                case RegistryType.CurrentConfig:
                    rootKey = Registry.CurrentConfig;
                    break;
                default:
                    throw new System.ArgumentException("Unsupported registry type", "eRegistryType");
            }

            return rootKey;
        }

        /// <summary>
        /// Returns null when the key is missing, when the value name is missing, or when the value
        /// is not stored as a string, for example a DWORD, because of the "as string" conversion.
        /// </summary>
        public static string GetRegistryKeyValue(RegistryType eRegistryType, string strKey, string strName)
        {
            string strValue = null;
            RegistryKey keyTemp = null;
            try
            {
                keyTemp = GetRootRegistry(eRegistryType).OpenSubKey(strKey);
                if (keyTemp != null)
                    strValue = keyTemp.GetValue(strName) as string;
            }
            finally
            {
                // The sub-key is closed even if GetValue throws; the exception itself still
                // propagates to the caller.
                if (keyTemp != null) keyTemp.Close();
            }

            return strValue;
        }

        /// <summary>
        /// Shortcut that reads from the current user hive.
        /// </summary>
        public static string GetRegistryKeyValue(string strKey, string strName)
        {
            return GetRegistryKeyValue(RegistryType.CurrentUser, strKey, strName);
        }

        /// <summary>
        /// Writes a string value, opening the key for writing or creating it with any missing
        /// parent keys when it does not exist yet.
        /// </summary>
        public static void SetRegistryKeyValue(RegistryType eRegistryType, string strKey, string strName, string strValue)
        {
            RegistryKey rootKey = GetRootRegistry(eRegistryType);
            RegistryKey keyTemp = null;
            try
            {

                // The second argument opens the key writable; a read-only handle would make
                // SetValue throw.
                keyTemp = rootKey.OpenSubKey(strKey, true);
                if (keyTemp == null)
                    keyTemp = rootKey.CreateSubKey(strKey);
                
                if (keyTemp != null)
                    keyTemp.SetValue(strName, strValue);
            }
            finally
            {
                if (keyTemp != null)
                    keyTemp.Close();
            }

        }

        /// <summary>
        /// Shortcut that writes to the current user hive.
        /// </summary>
        public static void SetRegistryKeyValue(string strKey, string strName, string strValue)
        {
            SetRegistryKeyValue(RegistryType.CurrentUser, strKey, strName, strValue);
        }

        /// <summary>
        /// Parses a typed-instance configuration file from its root element's attributes into
        /// dozens of outputs. It returns true only after every attribute has been read; a null
        /// path, a missing file or malformed XML returns false. On failure the outputs keep the
        /// initial values below, apart from any already read before the exception.
        /// </summary>
        public static bool ExtractConfigInfo(string strConfigFullPath,
                                                    out string strRowsetTreeDefClassPrefix, out string strRowsetTreeClassPrefix,
                                                    out string strNodeClassPrefix, out string strRowsetDefClassPrefix, out string strRowsetClassPrefix,
                                                    out string strNodePropertyPrefix, out string strRowsetPropertyPrefix,
                                                    out string strFldDefPropertyPrefix, out string strFldPropertyPrefix, out string strColPropertyPrefix,
                                                    out string strRowsetDefPropertyPrefix, out string strRowsetTreeDefPropertyPrefix,
                                                    out string strInternalNamespacePrefix, out string strInheritedFromModelNamespace, out string strCurrentTINamespace,
                                                    out string strRowsetTreeBaseClass, out string strRowsetBaseClass,
                                                    out string strPOCOClassPrefix, out string strPOCOFldPropertyPrefix, out string strPOCOFldStatePropertyPrefix,
                                                    out bool? bGenTI, out bool? bGenTS , out bool? bGenWS, out bool? bUseDataContract,
                                                    out PocoPropertyType? ePocoPropertyType, out GenerationType? eGenerationType,
                                                    out string strRowsetLinesClassPrefix, out string strRowsetLineClassPrefix,
                                                    out string strRowsetLinesBaseClass, out string strRowsetLineBaseClass,
                                                    out string strApplicationBaseClass, out string strConfigTIFolderName, out string strConfigTSFolderName,
                                                    out string strVersion, out string strTSVersion, out string strPocoVersion
                                            )
        {
            bool retVal = false;

            strRowsetTreeDefClassPrefix = null;
            strRowsetTreeClassPrefix = null;
            strNodeClassPrefix = null;
            strRowsetDefClassPrefix = null;
            strRowsetClassPrefix = null;
            strNodePropertyPrefix = null;
            strRowsetPropertyPrefix = null;
            strFldDefPropertyPrefix = null;
            strFldPropertyPrefix = null;
            strColPropertyPrefix = null;
            strRowsetDefPropertyPrefix = null;
            strRowsetTreeDefPropertyPrefix = null;
            strInternalNamespacePrefix = null;
            strInheritedFromModelNamespace = "";
            strCurrentTINamespace = "";
            strPOCOClassPrefix = null;
            strPOCOFldPropertyPrefix = null;
            strPOCOFldStatePropertyPrefix = null;
            strRowsetTreeBaseClass = "";
            strRowsetBaseClass = "";
            strPOCOClassPrefix = null;
            strRowsetLinesClassPrefix = null;
            strRowsetLineClassPrefix = null;
            strRowsetLinesBaseClass = null;
            strRowsetLineBaseClass = null;
            strApplicationBaseClass = null;
            strConfigTIFolderName = null;
            strConfigTSFolderName = null;
            // Version and POCO version keep these values when the path is null or the read fails;
            // the other strings mostly stay null or empty.
            strVersion = "1";
            strTSVersion = null;
            strPocoVersion = "2";
            // The nullable flags and enums stay null on failure, so callers can tell "not
            // configured" apart from an explicit false.
            bGenTI = null;
            bGenTS = null;
            bGenWS = null;
            bUseDataContract = null;
            ePocoPropertyType = null;
            eGenerationType = null;

            // A null path skips parsing entirely and returns false with the initial values.
            if (strConfigFullPath != null)
            {
                try
                {
                    using (StreamReader reader = new StreamReader(strConfigFullPath))
                    {
                        XmlDocument xmlDoc = new XmlDocument();
                        // With no resolver, external DTDs or entities referenced by the file are
                        // not fetched while it loads.
                        xmlDoc.XmlResolver = null;
                        xmlDoc.Load(reader);

                        // Every setting is an attribute of the root element; no child elements are
                        // read.
                        XmlNode xmlNode = xmlDoc.DocumentElement;

                        // Attribute names are matched case-sensitively, so
                        // "rowsettreedefclassprefix" would not be found and the default "defRTC"
                        // would be used.
                        strRowsetTreeDefClassPrefix = GetXmlNodeAttributeValue(xmlNode, "RowsetTreeDefClassPrefix", "defRTC");
                        strRowsetTreeClassPrefix = GetXmlNodeAttributeValue(xmlNode, "RowsetTreeClassPrefix", "RTC");
                        strNodeClassPrefix = GetXmlNodeAttributeValue(xmlNode, "NodeClassPrefix", "DefNC");
                        strRowsetDefClassPrefix = GetXmlNodeAttributeValue(xmlNode, "RowsetDefClassPrefix", "DefRC");
                        strRowsetClassPrefix = GetXmlNodeAttributeValue(xmlNode, "RowsetClassPrefix", "RC");
                        strNodePropertyPrefix = GetXmlNodeAttributeValue(xmlNode, "NodePropPrefix", "node");
                        strRowsetPropertyPrefix = GetXmlNodeAttributeValue(xmlNode, "RowsetPropPrefix", "rs");
                        strFldDefPropertyPrefix = GetXmlNodeAttributeValue(xmlNode, "FieldDefPropPrefix", "fldDef");
                        strFldPropertyPrefix = GetXmlNodeAttributeValue(xmlNode, "FieldPropPrefix", "fld");
                        strColPropertyPrefix = GetXmlNodeAttributeValue(xmlNode, "ColumnPropPrefix", "col");
                        strRowsetDefPropertyPrefix = GetXmlNodeAttributeValue(xmlNode, "RowsetDefPropertyPrefix", "defRC");
                        strRowsetTreeDefPropertyPrefix = GetXmlNodeAttributeValue(xmlNode, "RowsetTreeDefPropertyPrefix", "defRTC");
                        strRowsetLinesClassPrefix = GetXmlNodeAttributeValue(xmlNode, "RowsetLinesClassPrefix", "RLSC");
                        strRowsetLineClassPrefix = GetXmlNodeAttributeValue(xmlNode, "RowsetLineClassPrefix", "RLC");
                        // These base-class and namespace-prefix settings use the overload without
                        // a default, so a missing attribute gives "" rather than null.
                        strInternalNamespacePrefix = GetXmlNodeAttributeValue(xmlNode, "InternalNamespacePrefix");
                        strRowsetLinesBaseClass = GetXmlNodeAttributeValue(xmlNode, "RowsetLinesBaseClass");
                        strRowsetLineBaseClass = GetXmlNodeAttributeValue(xmlNode, "RowsetLineBaseClass");
                        strApplicationBaseClass = GetXmlNodeAttributeValue(xmlNode, "ApplicationBaseClass");
                        strRowsetLineBaseClass = GetXmlNodeAttributeValue(xmlNode, "RowsetLineBaseClass");
                        strApplicationBaseClass = GetXmlNodeAttributeValue(xmlNode, "ApplicationBaseClass");
                        // Folder settings fall back to the class constants when the attribute is
                        // absent.
                        strConfigTIFolderName = GetXmlNodeAttributeValue(xmlNode, "TIFolder", Utility.TypedInstancesFolderName);
                        strConfigTSFolderName = GetXmlNodeAttributeValue(xmlNode, "TSFolder", Utility.TypedScriptFolderName);
                        strVersion = GetXmlNodeAttributeValue(xmlNode, "Version", "1");
                        strTSVersion = GetXmlNodeAttributeValue(xmlNode, "TSVersion", "1");
                        strPocoVersion = GetXmlNodeAttributeValue(xmlNode, "POCOVersion", "2");

                        // strCurrentTINamespace is set to "" just above, so this branch always runs
                        // here and fills both namespace outputs.
                        if (string.IsNullOrEmpty(strCurrentTINamespace))
                        {
                            // Example: NameSpace="A.B" with no SecondTiersNameSpace sets both
                            // outputs to "A.B"; adding SecondTiersNameSpace="A.C" makes the
                            // current namespace "A.C" while the inherited one stays "A.B".
                            string strNameSpace = GetXmlNodeAttributeValue(xmlNode, "NameSpace");
                            string strTiersNamespace = GetXmlNodeAttributeValue(xmlNode, "SecondTiersNameSpace");
                            if (strTiersNamespace == "")
                            {
                                strCurrentTINamespace = strNameSpace;
                                strInheritedFromModelNamespace = strNameSpace;
                            }
                            else
                            {
                                strCurrentTINamespace = strTiersNamespace;
                                strInheritedFromModelNamespace = strNameSpace;
                            }
                        }

                        strRowsetTreeBaseClass = GetXmlNodeAttributeValue(xmlNode, "RowsetTreeBaseClass");
                        strRowsetBaseClass = GetXmlNodeAttributeValue(xmlNode, "RowsetBaseClass");
                        strPOCOClassPrefix = GetXmlNodeAttributeValue(xmlNode, "POCOClassPrefix", "poco");
                        strPOCOFldPropertyPrefix = GetXmlNodeAttributeValue(xmlNode, "POCOFieldPropPrefix");
                        strPOCOFldStatePropertyPrefix = GetXmlNodeAttributeValue(xmlNode, "POCOFieldStatePropPrefix", "sta");

                        // A missing or unparsable GenerateTI gives false, so after a successful
                        // read this flag is never null.
                        bGenTI = GetXmlNodeAttributeValue(xmlNode, "GenerateTI", false);

                        // GenerateTS is the one flag that stays null when its attribute is absent;
                        // it is read as a bool only when the attribute exists, with false for
                        // unparsable text.
                        if (GetXmlNodeAttributeValue(xmlNode, "GenerateTS", null) != null)
                            bGenTS = GetXmlNodeAttributeValue(xmlNode, "GenerateTS", false);
                        bGenWS = GetXmlNodeAttributeValue(xmlNode, "GenerateWSStruct", false);
                        bUseDataContract = GetXmlNodeAttributeValue(xmlNode, "UseDataContract", false);

                        // Missing PocoPropertyType falls back to AllTypeAsString.
                        ePocoPropertyType = GetXmlNodeAttributeValue(xmlNode, "PocoPropertyType", PocoPropertyType.AllTypeAsString);
                        // GenerationType takes precedence; when it is absent, the GenerationTiers
                        // attribute is read instead, and AllInOne is used if neither is present.
                        // Example: only GenerationTiers="1" gives the enum value 1.
                        eGenerationType = GetXmlNodeAttributeValue(xmlNode, "GenerationType", GetXmlNodeAttributeValue(xmlNode, "GenerationTiers", GenerationType.AllInOne));

                        // Set only after every read above has succeeded; any exception in the try
                        // block leaves the result false.
                        retVal = true;
                    }

                }
                catch
                {
                }
            }

            return retVal;
        }

        /// <summary>
        /// Resolves the config file path from a project item when one is given, and otherwise uses
        /// strFullPath, then delegates the parsing to ExtractConfigInfo.
        /// </summary>
        private static bool ExtractModelConfigInfo(ProjectItem projItem, string strFullPath,
                                                    out string strRowsetTreeDefClassPrefix, out string strRowsetTreeClassPrefix,
                                                    out string strNodeClassPrefix, out string strRowsetDefClassPrefix, out string strRowsetClassPrefix,
                                                    out string strNodePropertyPrefix, out string strRowsetPropertyPrefix,
                                                    out string strFldDefPropertyPrefix, out string strFldPropertyPrefix, out string strColPropertyPrefix,
                                                    out string strRowsetDefPropertyPrefix, out string strRowsetTreeDefPropertyPrefix,
                                                    out string strInternalNamespacePrefix, out string strInheritedFromModelNamespace, out string strCurrentTINamespace,
                                                    out string strRowsetTreeBaseClass, out string strRowsetBaseClass,
                                                    out string strPOCOClassPrefix, out string strPOCOFldPropertyPrefix, out string strPOCOFldStatePropertyPrefix,
                                                    out bool? bGenTI, out bool? bGenTS, out bool? bGenWS, out bool? bUseDataContract,
                                                    out PocoPropertyType? ePocoPropertyType, out GenerationType? eGenerationType,
                                                    out string strRowsetLinesClassPrefix, out string strRowsetLineClassPrefix,
                                                    out string strRowsetLinesBaseClass, out string strRowsetLineBaseClass,
                                                    out string strApplicationBaseClass,
                                                    out string strConfigTIFolderName, out string strConfigTSFolderName,
                                                    out string strVersion, out string strTSVersion, out string strPocoVersion
                                                 )
        {
            bool retVal = false;

            // These values only reach the caller when both the project item and the path are null;
            // otherwise ExtractConfigInfo assigns every output.
            strRowsetTreeDefClassPrefix = null;
            strRowsetTreeClassPrefix = null;
            strNodeClassPrefix = null;
            strRowsetDefClassPrefix = null;
            strRowsetClassPrefix = null;
            strNodePropertyPrefix = null;
            strRowsetPropertyPrefix = null;
            strFldDefPropertyPrefix = null;
            strFldPropertyPrefix = null;
            strColPropertyPrefix = null;
            strRowsetDefPropertyPrefix = null;
            strRowsetTreeDefPropertyPrefix = null;
            strInternalNamespacePrefix = null;
            strInheritedFromModelNamespace = "";
            strCurrentTINamespace = "";
            strRowsetTreeBaseClass = null;
            strRowsetBaseClass = null;
            strPOCOClassPrefix = null;
            strPOCOFldPropertyPrefix = null;
            strPOCOFldStatePropertyPrefix = null;
            bGenTI = false;
            bGenTS = false;
            bGenWS = false;
            bUseDataContract = false;
            // -1 serves as an out-of-range marker for the enum outputs in that both-null case.
            ePocoPropertyType = (PocoPropertyType)(-1);
            eGenerationType = (GenerationType)(-1);
            strRowsetLinesClassPrefix = null;
            strRowsetLineClassPrefix = null;
            strRowsetLinesBaseClass = null;
            strRowsetLineBaseClass = null;
            strApplicationBaseClass = "";
            strConfigTIFolderName = "";
            strConfigTSFolderName = "";
            strVersion = "";
            strTSVersion = "";
            strPocoVersion = "";

            if (projItem != null || strFullPath != null)
            {
                // A project item wins over strFullPath: its file name replaces the path argument.
                if (projItem != null)
                {
                    try
                    {
                        // If reading the item's file name throws, the error is swallowed and the
                        // path passed in is used instead.
                        strFullPath = projItem.get_FileNames(0);
                    }
                    catch
                    {
                    }
                }

                retVal = ExtractConfigInfo(strFullPath, out strRowsetTreeDefClassPrefix, out strRowsetTreeClassPrefix,
                                                        out strNodeClassPrefix, out strRowsetDefClassPrefix, out strRowsetClassPrefix,
                                                        out strNodePropertyPrefix, out strRowsetPropertyPrefix,
                                                        out strFldDefPropertyPrefix, out strFldPropertyPrefix, out strColPropertyPrefix,
                                                        out strRowsetDefPropertyPrefix, out strRowsetTreeDefPropertyPrefix,
                                                        out strInternalNamespacePrefix, out strInheritedFromModelNamespace, out strCurrentTINamespace,
                                                        out strRowsetTreeBaseClass, out strRowsetBaseClass,
                                                        out strPOCOClassPrefix, out strPOCOFldPropertyPrefix, out strPOCOFldStatePropertyPrefix,
                                                        out bGenTI, out bGenTS, out bGenWS, out bUseDataContract,
                                                        out ePocoPropertyType, out eGenerationType,
                                                        out strRowsetLinesClassPrefix, out strRowsetLineClassPrefix,
                                                        out strRowsetLinesBaseClass, out strRowsetLineBaseClass,
                                                        out strApplicationBaseClass,
                                                        out strConfigTIFolderName, out strConfigTSFolderName,
                                                        out strVersion, out strTSVersion, out strPocoVersion);
            }

            return retVal;
        }

        /// <summary>
        /// Locates the typed-instance config file in a project, looking first under the
        /// typed-instance folder and then anywhere in the project, and reads it. With a project but
        /// no config file it returns false and leaves every output null.
        /// </summary>
        public static bool ExtractModelConfigInfo(Project proj, string strTIFolderName,
                                                    out string strRowsetTreeDefClassPrefix, out string strRowsetTreeClassPrefix,
                                                    out string strNodeClassPrefix, out string strRowsetDefClassPrefix, out string strRowsetClassPrefix,
                                                    out string strNodePropertyPrefix, out string strRowsetPropertyPrefix,
                                                    out string strFldDefPropertyPrefix, out string strFldPropertyPrefix, out string strColPropertyPrefix,
                                                    out string strRowsetDefPropertyPrefix, out string strRowsetTreeDefPropertyPrefix,
                                                    out string strInternalNamespacePrefix, out string strInheritedFromModelNamespace, out string strCurrentTINamespace,
                                                    out string strRowsetTreeBaseClass, out string strRowsetBaseClass,
                                                    out string strPOCOClassPrefix, out string strPOCOFldPropertyPrefix, out string strPOCOFldStatePropertyPrefix,
                                                    out bool? bGenTI, out bool? bGenTS, out bool? bGenWS, out bool? bUseDataContract,
                                                    out PocoPropertyType? ePocoPropertyType, out GenerationType? eGenerationType,
                                                    out string strRowsetLinesClassPrefix, out string strRowsetLineClassPrefix,
                                                    out string strRowsetLinesBaseClass, out string strRowsetLineBaseClass,
                                                    out string strApplicationBaseClass,
                                                    out string strConfigTIFolderName, out string strConfigTSFolderName,
                                                    out string strVersion, out string strTSVersion, out string strPocoVersion
                                                 )
        {
            bool retVal = false;

            strRowsetTreeDefClassPrefix = null;
            strRowsetTreeClassPrefix = null;
            strNodeClassPrefix = null;
            strRowsetDefClassPrefix = null;
            strRowsetClassPrefix = null;
            strNodePropertyPrefix = null;
            strRowsetPropertyPrefix = null;
            strFldDefPropertyPrefix = null;
            strFldPropertyPrefix = null;
            strColPropertyPrefix = null;
            strRowsetDefPropertyPrefix = null;
            strRowsetTreeDefPropertyPrefix = null;
            strInternalNamespacePrefix = null;
            strInheritedFromModelNamespace = null;
            strCurrentTINamespace = null;
            strRowsetTreeBaseClass = null;
            strRowsetBaseClass = null;
            strPOCOClassPrefix = null;
            strPOCOFldPropertyPrefix = null;
            strPOCOFldStatePropertyPrefix = null;
            bGenTI = null;
            bGenTS = null;
            bGenWS = null;
            bUseDataContract = null;
            ePocoPropertyType = null;
            eGenerationType = null;
            strRowsetLinesClassPrefix = null;
            strRowsetLineClassPrefix = null;
            strRowsetLinesBaseClass = null;
            strRowsetLineBaseClass = null;
            strApplicationBaseClass = null;
            strConfigTIFolderName = null;
            strConfigTSFolderName = null;
            strVersion = null;
            strTSVersion = null;
            strPocoVersion = null;

            ProjectItem configProjItem;

            if (proj != null)
            {
                // A null or empty folder name falls back to the default typed-instance folder.
                strTIFolderName = string.IsNullOrEmpty(strTIFolderName) ? TypedInstancesFolderName : strTIFolderName;

                configProjItem = null;
                ProjectItem projItemTIFolder = HelperDTE.FindProjectItem(proj, strTIFolderName);
                if (projItemTIFolder != null)
                    configProjItem = DteUtility.FindProjectItem(projItemTIFolder, TYPED_INST_CONFIG_NAME, true);
                if (configProjItem == null)
                    configProjItem = DteUtility.FindProjectItem(proj, TYPED_INST_CONFIG_NAME, true);
            }
            else
                configProjItem = null;

            // A null project still proceeds; in that case no project item exists and the
            // folder-name argument is handed on as the config file path.
            if (proj == null || configProjItem != null)
            {
                // Passing either the item or the path, never both, decides which source the
                // private overload uses.
                retVal = Utility.ExtractModelConfigInfo(configProjItem, configProjItem == null ? strTIFolderName : null,
                                                        out strRowsetTreeDefClassPrefix, out strRowsetTreeClassPrefix,
                                                        out strNodeClassPrefix, out strRowsetDefClassPrefix, out strRowsetClassPrefix,
                                                        out strNodePropertyPrefix, out strRowsetPropertyPrefix,
                                                        out strFldDefPropertyPrefix, out strFldPropertyPrefix, out strColPropertyPrefix,
                                                        out strRowsetDefPropertyPrefix, out strRowsetTreeDefPropertyPrefix,
                                                        out strInternalNamespacePrefix, out strInheritedFromModelNamespace, out strCurrentTINamespace,
                                                        out strRowsetTreeBaseClass, out strRowsetBaseClass,
                                                        out strPOCOClassPrefix, out strPOCOFldPropertyPrefix, out strPOCOFldStatePropertyPrefix,
                                                        out bGenTI, out bGenTS, out bGenWS, out bUseDataContract,
                                                        out ePocoPropertyType, out eGenerationType,
                                                        out strRowsetLinesClassPrefix, out strRowsetLineClassPrefix,
                                                        out strRowsetLinesBaseClass, out strRowsetLineBaseClass,
                                                        out strApplicationBaseClass,
                                                        out strConfigTIFolderName, out strConfigTSFolderName,
                                                        out strVersion, out strTSVersion, out strPocoVersion);
            }

            return retVal;
        }

        /// <summary>
        /// Directory.CreateDirectory also creates any missing parent folders, so a deep path is
        /// built in one call.
        /// </summary>
        public static void EnsureFolderExists(string strPath)
        {
            if (!Directory.Exists(strPath))
                Directory.CreateDirectory(strPath);
        }

        /// <summary>
        /// Makes sure the folder that will hold the given file exists. Example: "out\gen\a.cs"
        /// creates "out\gen" if needed.
        /// </summary>
        public static void EnsureFileFolderExists(string strFileFullPath)
        {
            string strFolderName = Path.GetDirectoryName(strFileFullPath);
            EnsureFolderExists(strFolderName);
        }

        /// <summary>
        /// Returns true only when the file exists and its whole text equals strContent exactly; a
        /// missing file gives false, and null content throws before the file is touched.
        /// </summary>
        public static bool IsFileContentTheSame(string strFileName, string strContent)
        {
            bool retVal = false;

            if (strContent == null)
                throw new System.ArgumentNullException("strContent");

            if (File.Exists(strFileName))
            {
                string strFileContent = File.ReadAllText(strFileName);
                retVal = strContent.Equals(strFileContent);
            }

            return retVal;
        }

        /// <summary>
        /// Appends a line to an existing text file unless that exact text already occurs anywhere
        /// in the file. It returns true when the line was present or was appended, and false when
        /// the file is missing or any read or write throws.
        /// </summary>
        public static bool AddLineIfNotThere(string strFileName, string strLine)
        {
            bool bSuccess;

            if (File.Exists(strFileName))
            {
                try
                {
                    bSuccess = true;

                    string strFileContent = File.ReadAllText(strFileName);
                    // This is a substring search, so a line that occurs inside a longer line
                    // counts as already there.
                    if (strFileContent.IndexOf(strLine) == -1)
                    {
                        // A newline is written both before and after the text, so the appended
                        // line never joins the file's last line even when that line has no line
                        // break at its end.
                        strFileContent += Environment.NewLine + strLine + Environment.NewLine;
                        File.WriteAllText(strFileName, strFileContent);
                    }
                }
                catch (Exception)
                {
                    bSuccess = false;
                }
            }
            else
            {
                bSuccess = false;
            }

            return bSuccess;
        }

        /// <summary>
        /// Walks up the text box's parent chain to the nearest enclosing TabItem, selects that tab,
        /// then focuses the box; when no TabItem ancestor is found nothing happens.
        /// </summary>
        public static void SetTextBoxTabItemFocus(TextBox txtControl)
        {
            FrameworkElement oTemp = null;

            // Every parent on the way is cast to FrameworkElement, so a parent of another type
            // throws InvalidCastException.
            oTemp = (FrameworkElement)txtControl.Parent;
            while (oTemp != null && !(oTemp is TabItem))
                oTemp = (FrameworkElement)oTemp.Parent;

            if (oTemp != null)
            {
                (oTemp as TabItem).IsSelected = true;
                // The tab is selected before Focus is called so that the text box is in the
                // displayed tab content when it takes focus.
                txtControl.Focus();
            }
        }


        /// <summary>
        /// Byte-for-byte comparison of two files, opened read-only. Either file being missing
        /// throws, which CopyFile catches and logs.
        /// </summary>
        public static bool AreFilesTheSame(string strFileName1, string strFileName2)
        {

            bool retVal = true;

            using (FileStream fs1 = new FileStream(strFileName1, FileMode.Open, FileAccess.Read))
            using (FileStream fs2 = new FileStream(strFileName2, FileMode.Open, FileAccess.Read))
            {
                // Different lengths settle the answer at once, without reading any data.
                if (fs1.Length != fs2.Length)
                {
                    retVal = false;
                }
                else
                {
                    // Files are compared in 2048-byte chunks, so memory use does not grow with
                    // file size.
                    byte[] b1 = new byte[2048];
                    byte[] b2 = new byte[2048];

                    int nbRead1, nbRead2;

                    do
                    {
                        nbRead1 = fs1.Read(b1, 0, 2048);
                        nbRead2 = fs2.Read(b2, 0, 2048);

                        // Unequal read counts end the loop with false.
                        if (nbRead1 != nbRead2)
                            retVal = false;
                        else if (nbRead1 != 0) 
                            retVal = b1.SequenceEqual(b2);

                    } while (retVal && nbRead1 != 0);
                }

            }

            return retVal;
        }

        /// <summary>
        /// Copies a file unless the destination exists and the replace mode says otherwise. A
        /// missing destination is always copied; identical files are never recopied. Every
        /// exception, including a failed comparison or copy, is logged and swallowed.
        /// </summary>
        public static void CopyFile(string strSrcFullFileName, string strDestFullFileName, ReplacingMode eReplaceMode)
        {
            bool bForceCopy = false;

            try
            {
                if (!File.Exists(strDestFullFileName))
                {
                    bForceCopy = true;
                }
                else
                {
                    switch (eReplaceMode)
                    {
                        // NoReplace, and any unlisted mode, leaves an existing destination
                        // untouched.
                        case ReplacingMode.NoReplace:
                        default:
                            break;

                        case ReplacingMode.AskBeforeReplace:
                            // The user is only asked when the contents differ; identical files are
                            // skipped silently.
                            if (!AreFilesTheSame(strSrcFullFileName, strDestFullFileName))
                            {
                                if (MessageBox.Show("The file " + strDestFullFileName + " already exists.\r\nDo you want ro replace it?",
                                                    "Rep++ Wizard", MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                                    == DialogResult.Yes)
                                      bForceCopy = true;
                            }
                            break;

                        case ReplacingMode.ReplaceWithoutPrompt:
                            if (!AreFilesTheSame(strSrcFullFileName, strDestFullFileName))
                                bForceCopy = true;
                            break;
                    }
                }

                if (bForceCopy)
                {
                    // Overwrite is allowed because the destination may already exist in the ask
                    // and replace modes.
                    File.Copy(strSrcFullFileName, strDestFullFileName, true);

                    // Remove readonly file attribute
                    File.SetAttributes(strDestFullFileName, File.GetAttributes(strDestFullFileName) & ~FileAttributes.ReadOnly);
                }
            }
            catch (Exception e)
            {
                Logger.LogMessage(e.Message);
            }
        }

        /// <summary>
        /// Copies the entries matching each ';'-separated pattern from one folder to another and
        /// optionally adds each copied file to the project. With recursion, a sub-folder is only
        /// visited when its own name matches one of the patterns, and the same patterns are applied
        /// inside it.
        /// </summary>
        private static void CopyDirectory(string strSrcDir, string strSearchPattern, string strDestDir, Project project,
                                            ReplacingMode eReplaceMode, bool bRecursive)
        {
            // A missing source folder throws instead of being logged, unlike the per-file errors
            // handled in CopyFile.
            if (!Directory.Exists(strSrcDir))
                throw new Exception("The directory '" + strSrcDir + " doesn't exist");

            if (!Directory.Exists(strDestDir))
                Utility.EnsureFolderExists(strDestDir);

            // Example: "*.cs;*.resx" is run as two separate searches of the same folder.
            string[] arrStrSearchPattern = strSearchPattern.Split(';');
            string[] arrFileSystemEntries;
            string strDestFullFileName;
            string strFileName;
            foreach (string strPattern in arrStrSearchPattern)
            {
                arrFileSystemEntries = Directory.GetFileSystemEntries(strSrcDir, strPattern);
                foreach (string entry in arrFileSystemEntries)
                {
                    strFileName = Path.GetFileName(entry);
                    strDestFullFileName = Path.Combine(strDestDir, strFileName);

                    // Source-control files ending in ".scc" are skipped regardless of case; they
                    // fall into the else branch, where the directory check fails, so they are
                    // ignored.
                    if (File.Exists(entry) && !entry.EndsWith(".scc", StringComparison.InvariantCultureIgnoreCase))
                    {
                        CopyFile(entry, strDestFullFileName, eReplaceMode);

                        // The destination file is added to the project after the CopyFile call
                        // whether or not a copy actually happened.
                        if (project != null)
                            project.ProjectItems.AddFromFile(strDestFullFileName);
                    }
                    else
                    {
                        if (bRecursive)
                        {
                            if (Directory.Exists(entry))
                            {
                                // The matching destination sub-folder is created before recursing
                                // into it.
                                if (!Directory.Exists(strDestFullFileName))
                                    Directory.CreateDirectory(strDestFullFileName);

                                CopyDirectory(entry, strSearchPattern, strDestFullFileName, project, eReplaceMode, bRecursive);
                            }
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Copy without project registration.
        /// </summary>
        public static void CopyDirectory(string strSrcDir, string strSearchPattern, string strDestDir, ReplacingMode eReplaceMode, bool bRecursive)
        {
            CopyDirectory(strSrcDir, strSearchPattern, strDestDir, (Project)null, eReplaceMode, bRecursive);
        }


        /// <summary>
        /// Copy that also adds each destination file to the given project.
        /// </summary>
        public static void CopyDirectoryToProject(Project project, string strSrcDir, string strSearchPattern, string strDestDir,
                                                    ReplacingMode eReplaceMode, bool bRecursive)
        {
            CopyDirectory(strSrcDir, strSearchPattern, strDestDir, project, eReplaceMode, bRecursive);
        }

        /// <summary>
        /// Maps the current thread's UI culture to a language code: any culture whose two-letter
        /// code is "fr" gives French, and every other culture gives American English.
        /// </summary>
        public static LanguageCode GetDalteRiaLanguageFromCulture()
        {
            LanguageCode eLang;
            CultureInfo vsCultureInfo = Thread.CurrentThread.CurrentUICulture;

            if (vsCultureInfo.TwoLetterISOLanguageName == "fr")
                eLang = LanguageCode.LANGUAGE_FRENCH;
            else
                eLang = LanguageCode.LangEnglishAmericanAnsi;

            return eLang;
        }

        /// <summary>
        /// A culture counts as supported when a sub-folder named after it exists beside the first
        /// module of the current process.
        /// </summary>
        private static bool IsCultureSupported(string strCulture)
        {
            bool bIsSupported;

            string strFileName = System.Diagnostics.Process.GetCurrentProcess().Modules[0].FileName;
            string strFolder = Path.GetDirectoryName(strFileName);

            // fr version subfolder is '/fr'
            bIsSupported = Directory.Exists(Path.Combine(strFolder, strCulture));

            return bIsSupported;
        }

        /// <summary>
        /// Switches the thread UI culture to French or English when the current culture's language
        /// differs and the matching culture folder exists, and returns true only when a switch was
        /// made. The culture active on the first call is remembered for RestoreOriginalUICulture.
        /// </summary>
        public static bool ChangeUICulture(LanguageCode eLang)
        {
            CultureInfo oDefaultCultureInfo = CultureInfo.CurrentUICulture;
            bool retVal = false;

            // Captured only once, so later calls do not overwrite the culture that was in place
            // before any change.
            if (m_vsUICulture == null)
                m_vsUICulture = Thread.CurrentThread.CurrentUICulture;

            if (eLang == LanguageCode.LANGUAGE_FRENCH)
            {
                // Only the language part is compared. Example: a current culture of "fr-CA" with
                // French requested makes no change and returns false.
                if (string.Compare(oDefaultCultureInfo.TwoLetterISOLanguageName, "fr", true) != 0)
                {
                    if (IsCultureSupported("fr"))
                    {
                        Thread.CurrentThread.CurrentUICulture = new CultureInfo("fr");
                        retVal = true;
                    }
                }
            }
            else
            {
                // Every language code other than French is treated as a request for English here.
                if (string.Compare(oDefaultCultureInfo.TwoLetterISOLanguageName, "en", true) != 0)
                {
                    if (IsCultureSupported("en"))
                    {
                        Thread.CurrentThread.CurrentUICulture = new CultureInfo("en");
                        retVal = true;
                    }
                }
            }

            return retVal;
        }

        /// <summary>
        /// Puts back the UI culture captured by the first ChangeUICulture call; without such a call
        /// there is nothing to restore and nothing changes.
        /// </summary>
        public static bool RestoreOriginalUICulture()
        {
            bool retVal = false;

            if (m_vsUICulture != null && Thread.CurrentThread.CurrentUICulture != m_vsUICulture)
            {
                Thread.CurrentThread.CurrentUICulture = m_vsUICulture;
            }

            return retVal;
        }

        /// <summary>
        /// Returns true only when the project's config file is found, read successfully, and its
        /// Version attribute parses to the integer 2; a missing Version attribute reads as "1" and
        /// gives false.
        /// </summary>
        public static bool IsTypeInstanceVersionOne(Project project)
        {
            // The search covers the whole project rather than the typed-instance folder first.
            ProjectItem configProjItem = DteUtility.FindProjectItem(project, Path.GetFileName(TYPED_INST_CONFIG_NAME), true);
            string strValue;
            string strTemp;
            bool? bTemp;
            PocoPropertyType? ePocoPropertyType;
            GenerationType? eGenerationType;
            bool bIsVersion2 = false;

            // Every unused output is written into shared throwaway variables; only the version
            // output, passed as strValue, is kept.
            if (configProjItem != null &&
                ExtractModelConfigInfo(configProjItem, null, out strTemp, out strTemp, out strTemp, out strTemp, out strTemp,
                                      out strTemp, out strTemp, out strTemp, out strTemp, out strTemp, out strTemp, out strTemp,
                                      out strTemp, out strTemp, out strTemp, out strTemp, out strTemp, out strTemp, out strTemp,
                                      out strTemp, out bTemp, out bTemp, out bTemp, out bTemp, out ePocoPropertyType,
                                      out eGenerationType, out strTemp, out strTemp, out strTemp, out strTemp,
                                      out strTemp, out strTemp, out strTemp, out strValue, out strTemp, out strTemp))
            {
                int iVersion;
                if (int.TryParse(strValue, out iVersion))
                {
                    bIsVersion2 = (iVersion == 2);
                }
            }

            return bIsVersion2;
        }

        /// <summary>
        /// Reports the typed-instance and script folder names from the project's config file.
        /// Without a config file it returns true with the default names; when the file exists but
        /// cannot be read it returns false and both folders are null.
        /// </summary>
        public static bool GetProjectTypeInstanceFolders(Project project, out string strTypedInstanceFolder, out string strTypeScriptTIFolder)
        {
            ProjectItem configProjItem = DteUtility.FindProjectItem(project, Path.GetFileName(TYPED_INST_CONFIG_NAME), true);
            string strTemp;
            bool? bTemp;
            PocoPropertyType? ePocoPropertyType;
            GenerationType? eGenerationType;
            bool retVal = true;

            if (configProjItem != null)
            {
                // Of all the outputs, only the TI and TS folder outputs are passed as the method's
                // own out parameters.
                retVal = ExtractModelConfigInfo(configProjItem, null,
                                      out strTemp, out strTemp, out strTemp, out strTemp, out strTemp,
                                      out strTemp, out strTemp, out strTemp, out strTemp, out strTemp, out strTemp, out strTemp,
                                      out strTemp, out strTemp, out strTemp, out strTemp, out strTemp, out strTemp, out strTemp,
                                      out strTemp, out bTemp, out bTemp, out bTemp, out bTemp, out ePocoPropertyType,
                                      out eGenerationType, out strTemp, out strTemp, out strTemp, out strTemp,
                                      out strTemp, out strTypedInstanceFolder, out strTypeScriptTIFolder, out strTemp, out strTemp, out strTemp);

            }
            else
            {
                strTypedInstanceFolder = TypedInstancesFolderName;
                strTypeScriptTIFolder = TypedScriptFolderName;
            }

            return retVal;
        }

        /// <summary>
        /// Falls back to the default folder name when the config file exists but cannot be read; a
        /// readable config without a TIFolder attribute already yields the default.
        /// </summary>
        public static string GetTypeInstanceFolder(Project project)
        {
            string strResult = "";
            string strScript;

            if (GetProjectTypeInstanceFolders(project, out string folder, out strScript))
                strResult = folder;
            else
                strResult = TypedInstancesFolderName;

            return strResult;
        }

        /// <summary>
        /// Counterpart of GetTypeInstanceFolder for the script folder, with the same fallback rule.
        /// </summary>
        public static string GetTypeScriptFolder(Project project)
        {
            string strResult = "";
            string strTI;

            if (GetProjectTypeInstanceFolders(project, out strTI, out string folder))
                strResult = folder;
            else
                strResult = TypedScriptFolderName;

            return strResult;
        }

        /// <summary>
        /// Returns the extension without a leading dot, and an empty string for any language other
        /// than C# and Visual Basic.
        /// </summary>
        public static string GetLanguageExtension(Language eLanguage)
        {
            string strLangExt;

            switch (eLanguage)
            {
                case Language.CSharp:
                    strLangExt = "cs";
                    break;

                case Language.VBasic:
                    strLangExt = "vb";
                    break;

                default:
                    strLangExt = "";
                    break;
            }
            return strLangExt;
        }

        /// <summary>
        /// Turns a path into an absolute path relative to the current directory and strips trailing
        /// backslashes; null or empty input gives "". Example: "gen\out\" becomes the absolute form
        /// of "gen\out".
        /// </summary>
        public static string NormalizeFilePath(string strFilePath)
        {
            string strTempDir;

            if (!string.IsNullOrEmpty(strFilePath))
            {
                strTempDir = Path.GetFullPath(strFilePath);
                strTempDir = strTempDir.TrimEnd('\\');
            }
            else
                strTempDir = "";

            return strTempDir;
        }

        /// <summary>
        /// Converts a Pascal or camel case name to lowercase dashed form, inserting a dash only at
        /// the start of each run of capitals. Example: "MyName" gives "my-name", while "IDValue"
        /// gives "idvalue" because the capitals I, D and V form one run.
        /// </summary>
        public static string ConvertNameToAngularName(string strName)
        {
            string strAngularName = "";
            int i = 0;
            bool bLastIsCaps = false;
            if (!string.IsNullOrEmpty(strName))
            {
                for (; i < strName.Length; i++)
                {
                    if (char.IsUpper(strName[i]))
                    {
                        // No dash at position 0, so a leading capital never produces a leading
                        // dash.
                        if (i > 0 && !bLastIsCaps)
                            strAngularName += '-';
                        strAngularName += char.ToLower(strName[i]);
                        bLastIsCaps = true;
                    }
                    else
                    {
                        // Digits and other non-capital characters are copied unchanged and end a
                        // capital run.
                        strAngularName += strName[i];
                        bLastIsCaps = false;
                    }
                }
            }

            return strAngularName;
        }

        /// <summary>
        /// Replaces the install directory part of a path with the "$DalteRiaInstallDir$" token, so
        /// the path can be stored without a machine-specific location. The install directory is
        /// matched ignoring case; a path that does not contain it is returned unchanged.
        /// </summary>
        internal static string EncodeDalteRiaInstallDirInPath(string strPath)
        {
            string strDalteRiaInstallDir = DalteRia.Toolkit.Util.GetRepInstallDir();
            string strEncodedPath;

            if (strPath.IndexOf(strDalteRiaInstallDir, StringComparison.OrdinalIgnoreCase) == -1)
                strEncodedPath = strPath;
            else
                strEncodedPath = "$DalteRiaInstallDir$" + strPath.Substring(strDalteRiaInstallDir.Length);

            return strEncodedPath;
        }

        /// <summary>
        /// Reverses the encoding by replacing each occurrence of the token, matched
        /// case-sensitively, with the current install directory.
        /// </summary>
        internal static string DecodeDalteRiaInstallDirInPath(string strPath)
        {
            return (strPath.Replace("$DalteRiaInstallDir$", DalteRia.Toolkit.Util.GetRepInstallDir()));
        }

    }
}
