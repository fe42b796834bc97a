/*
 * Supplies generated-code templates with shared services: names of fields, rowsets, nodes and
 * trees with every $ removed, xml-comment texts looked up in a resource table by dotted keys,
 * mapping of field types to C# or VB type names, and checks of whether a name exists in an
 * Application's definitions. DeleteObsoleteFile relies on those existence checks to remove
 * generated files whose rowset, tree or node is gone, and only when IsStartWithSignature finds the
 * generation signature at the start of the file. Other members locate files on disk, choose native
 * or typed type names from the TI and N-tier options, build contravariant code through a cached
 * generator, and collect the solution projects that have a typed configuration.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using System.Reflection;
using System.Text;
using DalteRia;
using DalteRia.Toolkit;
using DalteRia.Toolkit.CodeGen;
using DalteRia.Wizard.Generator.Info;
using System.Resources;

namespace DalteRia.Wizard.Generator.Helper
{
    public class HelperTI : ITemplateHelper, ICloneable
    {
        /// <summary>
        /// Resource table of xml-comment texts read by GetString; copies made through the copy
        /// constructor share this same instance.
        /// </summary>
        private ResourceManager m_resManager;

        public HelperTI()
        {
            // Resources are loaded from the assembly of the runtime type, so the
            // CommentsDictionary resource must be embedded in the assembly that defines the
            // concrete helper class.
            m_resManager = new ResourceManager("DalteRia.Wizard.Generator.Helper.CommentsDictionary", this.GetType().Assembly);
        }

        protected HelperTI(HelperTI helper)
        {
            TemplateParser = helper.TemplateParser;
            // The copy shares the parser and the resource manager with the source instead of
            // creating new ones.
            m_resManager = helper.m_resManager;
        }

        public virtual object Clone()
        {
            return new HelperTI(this);
        }

        #region ITemplateHelper Members

        public TemplateParserBase TemplateParser { get; set; }

        #endregion

        /// <summary>
        /// Turns angle brackets into spaces and removes every '///', so the text cannot open tags
        /// or start new doc-comment lines; for example 'a&lt;b&gt;///c' becomes 'a b c'.
        /// </summary>
        public string PurifyRemark(string strRem)
        {
            string strResult = strRem;

            strResult = strResult.Replace('<', ' ');
            strResult = strResult.Replace('>', ' ');
            strResult = strResult.Replace("///", "");

            return strResult;
        }

        /// <summary>
        /// The generated file of rowsets, rowsetdefs, models, ... had the $ character removed from the Rowsetdef/Model name 
        /// </summary>
        public static string PurifyFieldName(string strFldName)
        {
            // Every $ is removed, not only the first, so 'Cust$Id$' gives 'CustId'.
            return strFldName.Replace("$", "");
        }

        /// <summary>
        /// Virtual, so a subclass can change how field names are formed in the output; this version
        /// strips the $ from the field's AlternateName.
        /// </summary>
        public virtual string GetFieldName(FieldDef fldDef)
        {
            return PurifyFieldName(fldDef.AlternateName);
        }

        public static string PurifyRowsetName(string strRowsetName)
        {
            return strRowsetName.Replace("$", "");
        }

        /// <summary>
        /// The existence checks and DeleteObsoleteFile go through this method, so overriding it
        /// changes which generated files count as obsolete.
        /// </summary>
        public virtual string GetRowsetName(RowsetDef rowsetDef)
        {
            return PurifyRowsetName(rowsetDef.AlternateName);
        }

        public static string PurifyNodeRowsetName(string strNodeRowsetName)
        {
            return strNodeRowsetName.Replace("$", "");
        }

        public virtual string GetNodeRowsetName(RowsetTreeDefNode node)
        {
            return PurifyNodeRowsetName(node.AlternateName);
        }

        public static string PurifyRowsetTreeName(string strRowsetTreeName)
        {
            return strRowsetTreeName.Replace("$", "");
        }

        public virtual string GetRowsetTreeName(RowsetTreeDef rowsetTree)
        {
            return PurifyRowsetTreeName(rowsetTree.AlternateName);
        }

        /// <summary>
        /// Get the comment stored under the key made of the parts of arrKey joined by dots
        /// </summary>
        protected virtual string GetString(params string[] arrKey)
        {
            string strResult;
            // Parts are joined with dots, so ('Order', 'Save', 'return') looks up the key
            // 'Order.Save.return'.
            string strKey = string.Join(".", arrKey);

            strResult = m_resManager.GetString(strKey);
            // A missing or empty resource yields a visible marker such as '???Order.Save???' in
            // the generated text instead of an empty comment.
            if (string.IsNullOrEmpty(strResult))
                strResult = "???" + strKey + "???";
            return strResult;
        }

        /// <summary>
        /// Get the xml-comments for class strClassNameKey
        /// </summary>
        public string GetClassDesc(string strClassNameKey)
        {
            return GetString(new string[] { strClassNameKey });
        }

        /// <summary>
        /// Get the xml-comments for the member strMemberNameKey in class strClassNameKey
        /// </summary>
        public string GetMemberDesc(string strClassNameKey, string strMemberNameKey)
        {
            return GetString(new string[] { strClassNameKey, strMemberNameKey });
        }

        /// <summary>
        /// Get the xml-comments for the function strFunctionNameKey in class strClassNameKey
        /// </summary>
        public string GetFuncDesc(string strClassNameKey, string strFunctionNameKey)
        {
            return GetString(new string[] { strClassNameKey, strFunctionNameKey });
        }

        /// <summary>
        /// Get the xml-comments for the parameter strParameterNameKey of the function strFunctionNameKey in class strClassNameKey
        /// </summary>
        public string GetFuncParamDesc(string strClassNameKey, string strFunctionNameKey, string strParameterNameKey)
        {
            return GetString(new string[] { strClassNameKey, strFunctionNameKey, strParameterNameKey });
        }

        /// <summary>
        /// Get the xml-comments for the returned value of the function strFunctionNameKey in class strClassNameKey
        /// (<![CDATA[ <returns> ]]> tag )
        /// </summary>
        public string GetFuncReturnDesc(string strClassNameKey, string strFunctionNameKey)
        {
            // Uses 'return' as the third key part, so the return text for Save in class Order is
            // stored under 'Order.Save.return'.
            return GetFuncParamDesc(strClassNameKey, strFunctionNameKey, "return");
        }

        public string GetClassTypeNameFromFieldType(FieldType eType, int iMaxSize)
        {
            Type type = FieldInstanceTypeFactory.GetClassTypeFromFieldType(eType, iMaxSize);

            // Returns only the short CLR Name of the mapped type, without namespace;
            // GetTypeNameFromType gives the language-specific spelling.
            return type.Name;
        }

        public Type GetTypeFromFieldType(FieldType eType, int iMaxSize)
        {
            Type type = FieldInstanceTypeFactory.GetTypeFromFieldType(eType, iMaxSize);

            return type;
        }

        public string GetTypeNameFromType(Type type, Language eLanguage)
        {
            string strRes;

            // Only C# and VB are handled; any other Language value throws ArgumentException.
            switch (eLanguage)
            {
                case Language.CSharp:
                    strRes = Util.GetCSharpTypeNameFromType(type);
                    break;
                case Language.VBasic:
                    strRes = Util.GetVBTypeNameFromType(type);
                    break;
                default:
                    throw new ArgumentException("Unknown language");
            }
            return strRes;
        }

        public Type GetTypeFromFieldType(FieldDef fldDef)
        {
            return GetTypeFromFieldType(fldDef.Type, fldDef.MaxSize);
        }

        public string GetTypeNameFromFieldType(FieldDef fldDef, Language eLanguage)
        {
            return GetTypeNameFromType(GetTypeFromFieldType(fldDef.Type, fldDef.MaxSize), eLanguage);
        }

        private void FillNodeList(List<RowsetTreeDefNode> listNodes, RowsetTreeDefNode node)
        {
            // The node is added before its children, which gives a depth-first pre-order list of
            // the subtree.
            listNodes.Add(node);
            foreach (RowsetTreeDefNode nodeChild in node.Nodes)
            {
                FillNodeList(listNodes, nodeChild);
            }
        }

        public List<RowsetTreeDefNode> GetListOfNodes(RowsetTreeDef rowsetTreeDef)
        {
            List<RowsetTreeDefNode> listNodes = new List<RowsetTreeDefNode>(16);

            // Only the first top-level node is walked; a tree without nodes yields an empty list.
            if (rowsetTreeDef.Nodes.Count > 0)
            {
                FillNodeList(listNodes, rowsetTreeDef.Nodes[0]);
            }
            return listNodes;
        }

        public bool IsPureRowsetNameExist(Application app, string strPureName)
        {
            bool bFound = false;

            foreach (RowsetDef item in app.RowsetDefs)
            {
                // Compares the $-stripped rowset names with strPureName ignoring case and stops at
                // the first match.
                if (String.Compare(GetRowsetName(item), strPureName, true) == 0)
                {
                    bFound = true;
                    break;
                }
            }
            return bFound;
        }

        public bool IsPureRowsetNameExist(Application app, string strPureName, string strRowsetTreeName)
        {
            bool bFound = false;


            foreach (RowsetTreeDef tree in app.RowsetTreeDefs)
            {
                // Looks only inside trees whose $-stripped name equals strRowsetTreeName ignoring
                // case, and reports a hit when that tree's FindNode returns a node for
                // strPureName.
                if (String.Compare(GetRowsetTreeName(tree), strRowsetTreeName, true) == 0)
                    if (tree.FindNode(strPureName) != null)
                    {
                        bFound = true;
                        break;
                    }
            }

            return bFound;
        }

        public bool IsPureRowsetTreeNameExist(Application app, string strPureName)
        {
            bool bFound = false;

            foreach (RowsetTreeDef item in app.RowsetTreeDefs)
            {
                // Same case-insensitive test as for rowsets, applied to the $-stripped rowset tree
                // names.
                if (String.Compare(GetRowsetTreeName(item), strPureName, true) == 0)
                {
                    bFound = true;
                    break;
                }
            }

            return bFound;
        }

        public bool IsStartWithSignature(EnvDTE.Project proj, string strFileName, string strSignature)
        {
            strFileName = HelperDTE.GetFileFullPath(proj, strFileName);

            bool bIsStartWithSignature;

            // A missing file gives false, which makes DeleteObsoleteFile leave it alone.
            if (File.Exists(strFileName))
            {
                string strContent;
                using (StreamReader sr = new StreamReader(strFileName, Encoding.UTF8))
                {
                    strContent = sr.ReadToEnd();
                }

                // The whole file is read as UTF-8 and only its start is compared, ignoring case.
                bIsStartWithSignature = strContent.StartsWith(strSignature, StringComparison.InvariantCultureIgnoreCase);
            }
            else
            {
                bIsStartWithSignature = false;
            }

            return bIsStartWithSignature;
        }

        /// <summary>
        /// Removes generated files in the project folder strRelPath whose rowset, rowset tree or
        /// tree and node pair no longer exists in app. A prefixed file is kept when it ends with
        /// strSuffix and a name cut out of it still exists; the BaseRepApp file with that suffix is
        /// also kept; any other file in the folder is marked. Marked files are deleted only when
        /// their content starts with strSignature.
        /// </summary>
        public void DeleteObsoleteFile(EnvDTE.Project proj, Application app, string strRelPath, string strRSTPrefix, string strRSPrefix, string strSuffix, string strSignature,
            string strRowsetClassPrefix = null, string strRowsetTreeDefClassPrefix = null, string strRowsetDefClassPrefix = null, string strBaseRepAppClasseName = null)
        {

            EnvDTE.ProjectItem pj1;
            EnvDTE.ProjectItem pj2;
            string[] arrFiles;
            int iIndex;
            string strName = string.Empty;
            bool bRemove;

            // Nothing happens when the folder is not found in the project.
            pj1 = HelperDTE.FindProjectItem(proj, strRelPath);

            if (pj1 != null)
            {
                arrFiles = HelperDTE.GetItemList(pj1);

                foreach (string strFile in arrFiles)
                {
                    // A file goes through the name checks when it starts with any of the given
                    // prefixes, null prefixes being skipped, and is not the BaseRepApp file.
                    if ((
                        strFile.StartsWith(strRSTPrefix, StringComparison.InvariantCultureIgnoreCase) ||
                        strFile.StartsWith(strRSPrefix, StringComparison.InvariantCultureIgnoreCase) ||
                        (strRowsetTreeDefClassPrefix != null && strFile.StartsWith(strRowsetTreeDefClassPrefix, StringComparison.InvariantCultureIgnoreCase)) ||
                        (strRowsetDefClassPrefix != null && strFile.StartsWith(strRowsetDefClassPrefix, StringComparison.InvariantCultureIgnoreCase)))
                        &&
                        // the BaseRepApp could be a .cs, so don't delete it
                        !(strBaseRepAppClasseName != null && strFile.StartsWith(strBaseRepAppClasseName, StringComparison.InvariantCultureIgnoreCase)))
                    {
                        if (strFile.EndsWith(strSuffix, StringComparison.InvariantCultureIgnoreCase))
                        {
                            // Length left after removing the tree prefix and the suffix;
                            // 'RSTOrders.cs' with prefix 'RST' and suffix '.cs' gives 12 - 3 - 3 =
                            // 6 and the name 'Orders'. An existing name sets strName to null,
                            // which keeps the file.
                            iIndex = strFile.Length - strRSTPrefix.Length - strSuffix.Length;
                            if (iIndex > 0)
                            {
                                strName = strFile.Substring(strRSTPrefix.Length, iIndex);

                                if (IsPureRowsetTreeNameExist(app, strName))
                                {
                                    strName = null;
                                }
                            }

                            // Each later check runs only while strName is non-null, so the first
                            // existing name keeps the file; the same file name is cut again with
                            // each prefix in turn.
                            if (strName != null && strRowsetTreeDefClassPrefix != null)
                            {
                                iIndex = strFile.Length - strRowsetTreeDefClassPrefix.Length - strSuffix.Length;
                                if (iIndex > 0)
                                {
                                    strName = strFile.Substring(strRowsetTreeDefClassPrefix.Length, iIndex);

                                    if (IsPureRowsetTreeNameExist(app, strName))
                                    {
                                        strName = null;
                                    }
                                }
                            }

                            // Same cut with the rowset prefix, tested against the application's
                            // rowset definitions.
                            if (strName != null)
                            {
                                iIndex = strFile.Length - strRSPrefix.Length - strSuffix.Length;
                                if (iIndex > 0)
                                {
                                    strName = strFile.Substring(strRSPrefix.Length, iIndex);

                                    if (IsPureRowsetNameExist(app, strName))
                                    {
                                        strName = null;
                                    }
                                }
                            }

                            // The optional rowset-definition class prefix is also tested against
                            // rowset definitions.
                            if (strName != null && strRowsetDefClassPrefix != null)
                            {
                                iIndex = strFile.Length - strRowsetDefClassPrefix.Length - strSuffix.Length;
                                if (iIndex > 0)
                                {
                                    strName = strFile.Substring(strRowsetDefClassPrefix.Length, iIndex);

                                    if (IsPureRowsetNameExist(app, strName))
                                    {
                                        strName = null;
                                    }
                                }
                            }

                            if (strName != null)
                            {
                                // Is it a "RowsetClass_Rowset**"?
                                iIndex = strFile.IndexOf("_");
                                // Handles names made of a tree part, an underscore and a rowset
                                // part: 'RSTOrders_RSLines.cs' gives the tree name 'Orders' from
                                // the text before the underscore.
                                if (iIndex != -1 && iIndex >= strRSTPrefix.Length)
                                {
                                    strName = strFile.Substring(0, iIndex);
                                    // Only reached when the text before "_" is at least as long
                                    // as strRSTPrefix.
                                    strName = strName.Substring(strRSTPrefix.Length);

                                    string strRSTName = strName;
                                    // When that tree does not exist, strName stays set and the
                                    // file stays marked.
                                    if (IsPureRowsetTreeNameExist(app, strName))
                                    {
                                        if (strRowsetClassPrefix != null)
                                        {
                                            strName = strFile.Substring(iIndex + 1);
                                            // With rowset class prefix 'RS', the text after the
                                            // underscore, 'RSLines.cs', gives 10 - 2 - 3 = 5 and
                                            // the node name 'Lines'.
                                            iIndex = strName.Length - strRowsetClassPrefix.Length - strSuffix.Length;

                                            if (iIndex > 0)
                                            {
                                                strName = strName.Substring(strRowsetClassPrefix.Length, iIndex);

                                                // The file is kept only when the tree named before
                                                // the underscore contains that node.
                                                if (IsPureRowsetNameExist(app, strName, strRSTName))
                                                {
                                                    strName = null; // do not delete
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // A prefixed file without the expected suffix is marked; any non-null
                            // strName means removal.
                            strName = "DeleteThisFile";
                        }
                    }
                    else
                    {
                        // A file with none of the prefixes is kept only if it is the BaseRepApp
                        // file ending with the suffix.
                        if (strBaseRepAppClasseName != null &&
                            strFile.StartsWith(strBaseRepAppClasseName, StringComparison.InvariantCultureIgnoreCase) &&
                            strFile.EndsWith(strSuffix, StringComparison.InvariantCultureIgnoreCase))
                        {
                            strName = null;
                        }
                        else
                        {
                            strName = "DeleteThisFile";
                        }
                    }

                    if (strName != null)
                    {
                        // Removal also needs the file on disk to start with strSignature, so files
                        // without it are left in place.
                        bRemove = IsStartWithSignature(proj, Path.Combine(strRelPath, strFile), strSignature);
                        if (bRemove)
                        {
                            pj2 = pj1.ProjectItems.Item(strFile);
                            if (pj2 != null)
                            {
                                pj2.Delete();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Searches strRootFolder under the project and all its subfolders for strFileName. With no
        /// match it returns the path the file would have in strFolderDefault and sets bFileExists
        /// to false; with several matches it returns the first one found and lists all of them in a
        /// message box.
        /// </summary>
        public string FindFileInSubFolders(string strProjectPath, string strRootFolder, string strFileName, string strFolderDefault, out bool bFileExists)
        {
            strRootFolder = Path.Combine(strProjectPath, strRootFolder);

            string strRes;
            string[] arrFiles;
            int iCount;

            // A missing root folder counts as zero matches rather than an error.
            if (Directory.Exists(strRootFolder))
            {
                arrFiles = Directory.GetFiles(strRootFolder, strFileName, SearchOption.AllDirectories);
                iCount = arrFiles.Length;
            }
            else
            {
                arrFiles = null;
                iCount = 0;
            }

            bFileExists = (iCount != 0);

            if (iCount == 0)
            {
                strRes = Path.Combine(Path.Combine(strProjectPath, strFolderDefault), strFileName);
            }
            else if (iCount > 1)
            {
                strRes = arrFiles[0];
                MessageBox.Show(string.Join("\r\n", arrFiles), "Multiple files found / Plusieurs fichiers trouvés", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
            {
                strRes = arrFiles[0];
            }

            return strRes;
        }

        public string GetTypeNameBasedOnTIAndNtierOptions(InfoTI tiInfo, InfoNTier ntierInfo, string strNativeTypeName, string strTypedTypeName)
        {
            string strTypeName;
            SharedModelLocation smlTwoTierTI = ntierInfo.TwoTierTI;

            // Native name when typed instances are off, or in a two-tier layout that uses no typed
            // instances; otherwise the typed name is prefixed with the current TI namespace, so
            // 'App.TI' and 'Orders' give 'App.TI.Orders'.
            if (!tiInfo.GenerateTypedInstances ||
                (ntierInfo.NTier == NTierArchitecture.TwoTiers && smlTwoTierTI == SharedModelLocation.NoTypedInstances))
            {
                strTypeName = strNativeTypeName;
            }
            else
            {
                strTypeName = tiInfo.CurrentTINamespace + "." + strTypedTypeName;
            }

            return strTypeName;
        }

        /// <summary>
        /// Generator kept between calls of GenerateContravarianteVersionApp and replaced when a
        /// different language is requested.
        /// </summary>
        ContraVarianceGenerator m_gen;

        public string GenerateContravarianteVersion(Type typeClass, string strNewRLType, string strNewRLSType, Language language, bool bVirtual)
        {
            return "";
        }

        public string GenerateContravarianteVersionApp(Type typeClass, string strAppTypeName, string strBaseAppTypeName, Language language, bool bVirtual)
        {
            // Built on first use and rebuilt only on a language change.
            if (m_gen == null || m_gen.Language != language)
            {
                m_gen = new ContraVarianceGenerator(language);
            }
            StringBuilder stb = new StringBuilder();
            Dictionary<Type, string> dictTypeToReplace = new Dictionary<Type, string>();

            // Each public method with exactly one generic argument adds that argument type, mapped
            // to strAppTypeName, to the types the generator replaces; Dictionary.Add throws if the
            // same type object appears twice.
            foreach (MethodInfo meth in typeClass.GetMethods().Where(x => x.GetGenericArguments().Length == 1).ToArray())
            {
                dictTypeToReplace.Add(meth.GetGenericArguments()[0], strAppTypeName);
            }

            m_gen.GenerateContravarianteVersion(stb, typeClass, dictTypeToReplace, 8, bVirtual, strBaseAppTypeName, true);

            // The generator appends its output to stb, which is returned as one string.
            return stb.ToString();
        }

        public static InfoTI GetProjectInfoTIFromTypedConfig(EnvDTE.Project project, string strFolderName)
        {
            InfoTI infoTI = new InfoTI(project, strFolderName);

            // Null, not an empty InfoTI, signals that the project has no typed configuration in
            // strFolderName.
            if (!infoTI.TypedConfigFound)
                infoTI = null;
            return infoTI;
        }

        public static Dictionary<EnvDTE.Project, InfoTI> GetProjectWithTypedInstances(EnvDTE.DTE dte, string strFolderName)
        {
            Dictionary<EnvDTE.Project, InfoTI> dictRes;
            List<EnvDTE.Project> listProj;
            InfoTI infoTI;

            listProj = HelperDTE.GetSolutionProjects(dte);
            // Capacity matches the project count, though only projects with a typed configuration
            // are added, so the result may be empty.
            dictRes = new Dictionary<EnvDTE.Project, InfoTI>(listProj.Count);
            foreach (EnvDTE.Project proj in listProj)
            {
                infoTI = GetProjectInfoTIFromTypedConfig(proj, strFolderName);
                if (infoTI != null)
                    dictRes.Add(proj, infoTI);
            }
            return dictRes;
        }
    }
}
