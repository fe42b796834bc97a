/*
 * Runs the add-in's six commands, which regenerate typed-instance code, TypeScript instance code
 * or an EF adaptor model from templates. Exec compares the incoming command name with names built
 * in the constructor, picks the project item to work on from the selection or the solution, and
 * stores it in m_projItemCurrent, which GetService hands out while initialization runs. The TI and
 * TS launchers go through InitAddinForTI and the EF launcher goes through InitAddinForEDMX. Each
 * fills a fresh context dictionary that seeds an info container, a DTE helper and a
 * WizTemplateParser, which renders a template under the toolkit directory. Errors come back as
 * translated strings and are shown in a message box.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Xml;
using Microsoft.VisualStudio.Shell.Interop;
using System.Reflection;
using System.Windows.Forms;
using DalteRia.Toolkit;
using EnvDTE;
using DalteRia.Toolkit.CodeGen;
using System.Runtime.InteropServices;
using DalteRia.Wizard.Generator.Info;
using DalteRia.Wizard.Generator.Helper;
using DalteRia.Toolkit.Remoting.Edmx;
using DalteRia.Wizard.Generator;
using DalteRia.Toolkit.UI;
using DalteRia.Wizard.UI.Steps;

namespace DalteRia.Wizard
{
    /// <summary>
    /// Handles the add-in commands that synchronize typed instances, TypeScript instances
    /// and EF adaptors of the projects in the current solution.
    /// </summary>
    [ComVisible(true)]
    public class VSAddinTI :  IDTCommandTarget,
                                IServiceProvider
    {
        /// <summary>
        /// Command names Exec accepts; each is a fixed prefix plus Version.SDVERNUM, so the
        /// registered command names must carry the same numeric suffix or the exact == comparisons
        /// in Exec never match.
        /// </summary>
        string m_strCmdTextUpdateExistingSln;
        string m_strCmdFullNameUpdateExisting;
        string m_strCmdFullNameUpdateAll;
        string m_strCmdFullNameUpdateEFAdaptor;
        string m_strCmdFullNameUpdateExistingTS;
        string m_strCmdFullNameUpdateAllTS;
        /// <summary>
        /// Automation root used for the selection, the solution and the generation helpers.
        /// </summary>
        DTE m_dte = null;
        /// <summary>
        /// Project item being processed; Exec sets it before a launch and clears it afterwards, and
        /// GetService exposes it in between.
        /// </summary>
        ProjectItem m_projItemCurrent = null;
        /// <summary>
        /// Looks up localized error and message texts by key.
        /// </summary>
        protected ControlTextTranslatorBase m_translator;

        /// <summary>
        /// Saves reference to the DTE object and initializes the strings
        /// that are used to enable and display the add-in.
        /// </summary>
        /// <param name="dte">The DTE object to use when executing the command.</param>
        public VSAddinTI(DTE dte)
        {
            // Starts with no current item, so GetService returns null until Exec selects one.
            m_projItemCurrent = null;
            m_dte = dte;
            // Translator is built from the line list of the VSAddin translation resource.
            m_translator = new ControlTextTranslatorBase(GetDefaultTranslation());
            // Solution-wide update command; handled by the branch in Exec that visits every
            // project holding a typed-instance folder.
            m_strCmdTextUpdateExistingSln = "DalteRia.Wizard.VSNetConnector.VSAddinTI.UpdateSlnTypedInstances" + Version.SDVERNUM.ToString();
            m_strCmdFullNameUpdateExisting = "DalteRia.Wizard.VSNetConnector.VSAddinTI.UpdateTypedInstances" + Version.SDVERNUM.ToString();
            m_strCmdFullNameUpdateAll = "DalteRia.Wizard.VSNetConnector.VSAddinTI.SyncAllTypedInstances" + Version.SDVERNUM.ToString();
            m_strCmdFullNameUpdateEFAdaptor = "DalteRia.Wizard.VSNetConnector.VSAddinTI.UpdateEFAdaptor" + Version.SDVERNUM.ToString();
            m_strCmdFullNameUpdateExistingTS = "DalteRia.Wizard.VSNetConnector.VSAddinTI.UpdateTypeScriptInstances" + Version.SDVERNUM.ToString();
            m_strCmdFullNameUpdateAllTS = "DalteRia.Wizard.VSNetConnector.VSAddinTI.SyncAllTypeScriptInstances" + Version.SDVERNUM.ToString();
        }

        /// <summary>
        /// Normalizes CRLF to LF and splits on LF, giving one array entry per line, with blank
        /// lines kept as empty entries.
        /// </summary>
        protected string[] GetDefaultTranslation()
        {
            return (Translations.VSAddin.Replace("\r\n", "\n").Split(new char[] { '\n' }));
        }

        /// <summary>
        /// Builds the repository application, adds its entries to dictContext and prepares the
        /// target folders and the list of types to generate; returns false and adds nothing when no
        /// application is obtained. Because entries are added with Add, dictContext must not
        /// already hold these keys, which is why each launcher passes a new dictionary.
        /// </summary>
        private bool InitAddinForTI(Project project, Dictionary<string, object> dictContext, string strFolderName, bool bFullSync, bool bGenTSTypeInstance)
        {
            bool isInited = false;
            Application application;

            // Reads generation settings such as GenerationType and GeneratePOCOAdaptors for the
            // given folder of the project.
            InfoTI infoTI = new InfoTI(project, strFolderName);
            InfoDalteRiaInit dalteRiaAdaptorInfo = new InfoDalteRiaInit();
            // This is passed as the service provider, so GetService can return m_projItemCurrent
            // during this call; Exec therefore sets that field before launching.
            application = dalteRiaAdaptorInfo.InitFromResx((IServiceProvider)this);
            // The connection values held on dalteRiaAdaptorInfo after InitFromResx go to
            // Utility.GetApplication, and its result is the application used from here on.
            application = Utility.GetApplication(dalteRiaAdaptorInfo.SystemName, dalteRiaAdaptorInfo.ProgramName, dalteRiaAdaptorInfo.RepConnectionName, dalteRiaAdaptorInfo.DataConnectionName
                        , dalteRiaAdaptorInfo.UserName, dalteRiaAdaptorInfo.Password, dalteRiaAdaptorInfo.Language, true);
            // Switches the UI culture to the application's language; the launchers restore the
            // original culture in their finally blocks, even when initialization failed.
            if (application != null)
                Utility.ChangeUICulture(application.LanguageCode);
            if (application != null)
            {
                dictContext.Add(ContextDicEntryName.TypedInstanceGenInfoEntry, infoTI);
                dictContext.Add(ContextDicEntryName.ApplicationEntry, application);
                dictContext.Add(ContextDicEntryName.DalteRiaInitInfoEntry, dalteRiaAdaptorInfo);

                // TypeScript output goes under Scripts\<folder>; C# AllInOne or Shared generation
                // instead needs <folder>\Internal and, with POCO adaptors, <folder>\Remoting.
                // Other generation types add no folders.
                if (bGenTSTypeInstance)
                {
                    HelperDTE.AddFolderToProject(project, Path.Combine("Scripts", strFolderName));
                }
                else if (infoTI.GenerationType == GenerationType.AllInOne || infoTI.GenerationType == GenerationType.Shared)
                {
                    HelperDTE.AddFolderToProject(project, Path.Combine(strFolderName, "Internal"));
                    if (infoTI.GeneratePOCOAdaptors)
                    {
                        // Note: This is fixed path defined in toolkit library
                        HelperDTE.AddFolderToProject(project, Path.Combine(strFolderName, "Remoting"));
                    }
                }

                // Full sync lists every type from the application, without a project filter. It
                // takes priority over TS, so the TS "sync all" command (bFullSync and
                // bGenTSTypeInstance both true) uses FillList(application) rather than
                // FillListForTS.
                if (bFullSync)
                    infoTI.FillList(application);
                else if(bGenTSTypeInstance)
                    infoTI.FillListForTS(application, project);
                else
                    infoTI.FillList(application, project);
                // Only reached when an application was obtained.
                isInited = true;
            }
            return isInited;
        }

        /// <summary>
        /// Regenerates C# typed instances into strFolderName of the project. bFullSync chooses
        /// between listing all types and updating only those for the project.
        /// </summary>
        private void LaunchTIGeneration(Project project, string strFolderName, bool bFullSync)
        {
            string strError = string.Empty;
            try
            {
                Dictionary<string, object> dictContext;

                dictContext = new Dictionary<string, object>();
                // On failure the only output is the ErrorInitializeRepApp message below; nothing
                // is generated.
                if (!InitAddinForTI(project, dictContext, strFolderName, bFullSync, false))
                {
                    strError = m_translator.GetItemText("ErrorInitializeRepApp");
                }
                else
                {
                    InfoContainerTI infoContainerTI = new InfoContainerTI(dictContext);
                    // Existing generated files are overwritten without asking.
                    infoContainerTI.ReplacingMode = ReplacingMode.ReplaceWithoutPrompt;
                    infoContainerTI.Language = HelperDTE.GetLanguageFromProject(project);
                    infoContainerTI.TargetFrameworkVersion = HelperDTE.GetTargetFrameworkVersion(project);
                    // Passes the selected folder name to the template, so output lands in the
                    // folder the user chose, such as "TypedInstances" or the project's configured
                    // folder.
                    infoContainerTI.TIInfo.TIFolderName = strFolderName;
                    HelperContainerTI helperInstanceTI = new HelperContainerTI(m_dte, project,
                                                                infoContainerTI.Language,
                                                                infoContainerTI.TargetFrameworkVersion,
                                                                infoContainerTI.ReplacingMode);
                    // The parser gets the location of the EnvDTE assembly in its second array and
                    // the container and helper built above.
                    WizTemplateParser<InfoContainerTI, HelperContainerTI> parser = new WizTemplateParser<InfoContainerTI, HelperContainerTI>(infoContainerTI, helperInstanceTI, 
                                                        new string[] { }, new string[] { typeof(EnvDTE.Project).Assembly.Location }, false);

                    string strTemplateFile = Utility.GetLanguageExtension(infoContainerTI.Language);
                    Application application = infoContainerTI.Application;
                    // The TI template path does not depend on the project language: <toolkit
                    // dir>\Wizards\TemplateFiles\TI\GenTypedInstances.templ.
                    string strResourcePath = Path.Combine(application.Tool.GetDir(DirType.ToolkitPath), @"Wizards\TemplateFiles\TI\GenTypedInstances.templ");
                    // strError receives any generation error, which replaces the empty initial
                    // value and is shown below.
                    parser.GenerateTemplate(strResourcePath, out strError, "");
                }

                // An init or generation error is reported in a message box rather than thrown;
                // exceptions still propagate, after the culture is restored.
                if (!string.IsNullOrEmpty(strError))
                {
                    MessageBox.Show(strError);
                }
            }
            finally
            {
               Utility.RestoreOriginalUICulture();
            }
        }
        /// <summary>
        /// TypeScript counterpart of LaunchTIGeneration; it uses the TS preparation path of
        /// InitAddinForTI and TSFolderName, and renders the SPA template.
        /// </summary>
        private void LaunchTSTypeInstanceGeneration(Project project, string strFolderName, bool bFullSync)
        {
            string strError = string.Empty;
            try
            {
                Dictionary<string, object> dictContext;

                dictContext = new Dictionary<string, object>();
                // Passing true creates Scripts\<folder> and, unless bFullSync, fills the list with
                // FillListForTS.
                if (!InitAddinForTI(project, dictContext, strFolderName, bFullSync, true))
                {
                    strError = m_translator.GetItemText("ErrorInitializeRepApp");
                }
                else
                {
                    InfoContainerTI infoContainerTI = new InfoContainerTI(dictContext);
                    infoContainerTI.ReplacingMode = ReplacingMode.ReplaceWithoutPrompt;
                    infoContainerTI.Language = HelperDTE.GetLanguageFromProject(project);
                    infoContainerTI.TargetFrameworkVersion = HelperDTE.GetTargetFrameworkVersion(project);
                    // TSFolderName is set instead of TIFolderName, so the TI folder setting keeps
                    // its value from InfoTI.
                    infoContainerTI.TIInfo.TSFolderName = strFolderName;
                    HelperContainerTI helperInstanceTI = new HelperContainerTI(m_dte, project,
                                                                infoContainerTI.Language,
                                                                infoContainerTI.TargetFrameworkVersion,
                                                                infoContainerTI.ReplacingMode);
                    WizTemplateParser<InfoContainerTI, HelperContainerTI> parser = new WizTemplateParser<InfoContainerTI, HelperContainerTI>(infoContainerTI, helperInstanceTI,
                                                        new string[] { }, new string[] { typeof(EnvDTE.Project).Assembly.Location }, false);

                    string strTemplateFile = Utility.GetLanguageExtension(infoContainerTI.Language);
                    Application application = infoContainerTI.Application;
                    // Fixed path <toolkit dir>\Wizards\TemplateFiles\TI\ts\GenSPAInstances.templ.
                    string strResourcePath = Path.Combine(application.Tool.GetDir(DirType.ToolkitPath), @"Wizards\TemplateFiles\TI\ts\GenSPAInstances.templ");
                    parser.GenerateTemplate(strResourcePath, out strError);
                }

                if (!string.IsNullOrEmpty(strError))
                {
                    MessageBox.Show(strError);
                }
            }
            finally
            {
                Utility.RestoreOriginalUICulture();
            }
        }

        /// <summary>
        /// Checks that the selected .pmbx file, the rowset tree it names, the compiled model
        /// assembly and its POCO type all exist, then compares the file with the model embedded in
        /// that assembly. Returns true only when differences were found and the two model settings
        /// serialize differently. Any failed check leaves a translated message in strErrMsg and
        /// returns false.
        /// </summary>
        private bool InitAddinForEDMX(ProjectItem projectItem, Dictionary<string, object> dictContext, out string strErrMsg)
        {
            Application application;
            RowsetTreeDef saveTransRowsetTreeDef;
            Assembly assemblyEDMX;
            InfoEDMX infoEDMX;
            InfoDalteRiaInit dalteRiaAdaptorInfo;
            ModelSetting modelSetting;
            ModelSetting savedModelSetting;
            List<InfoNodeEDMX> infoNodeEDMXCollection;
            Type type;
            DisplayEFMapping pro;
            string strEdmxFilePath, strPocoTypeFullName, strSavedTransRowsetTreeName, strModelName, strAssemblyName;
            int nNeedUpdateCount, nFieldNotExistCount, nDataTypeUnequalCount;
            bool bNotTheSame;
            strErrMsg = string.Empty;

            bool isInited = false;
            dalteRiaAdaptorInfo = new InfoDalteRiaInit();
            // Unlike the TI path, only InitFromResx is used here, and the UI culture is not
            // changed.
            application = dalteRiaAdaptorInfo.InitFromResx((IServiceProvider)this);
            if (application != null)
            {
                dictContext.Add(ContextDicEntryName.ApplicationEntry, application);
                // EnvDTE FileNames are indexed from 1, so this is the item's first file path on
                // disk.
                strEdmxFilePath = projectItem.get_FileNames(1);
                if (File.Exists(strEdmxFilePath))
                {
                    using (XmlReader xmlReader = XmlReader.Create(strEdmxFilePath))
                    {
                        modelSetting = new ModelSetting();
                        // Model settings as currently saved in the .pmbx file.
                        modelSetting.ReadXml(xmlReader);
                    }
                    infoEDMX = new InfoEDMX(modelSetting);
                    // The generated adaptor is written to the .pmbx path itself.
                    infoEDMX.EFAdaptorOutputFileName = strEdmxFilePath;
                    dictContext.Add(ContextDicEntryName.EDMXInfoEntry, infoEDMX);
                    strAssemblyName = infoEDMX.AssemblyFileFullPath;
                    strModelName = infoEDMX.ModelName;
                    strSavedTransRowsetTreeName = infoEDMX.TransRowsetTreeDefName;
                    strPocoTypeFullName = infoEDMX.PocoTypeFullName;
                    //Make sure the rowset tree is still existed
                    saveTransRowsetTreeDef = application.RowsetTreeDefs[strSavedTransRowsetTreeName];
                    if (saveTransRowsetTreeDef != null)
                    {

                        if (!string.IsNullOrEmpty(strModelName))
                        {
                            if (File.Exists(strAssemblyName))
                            {
                                // Loads the model assembly named in the .pmbx file into the Visual
                                // Studio process, so that its embedded model and POCO type can be
                                // read.
                                assemblyEDMX = Assembly.LoadFrom(strAssemblyName);
                                if (assemblyEDMX != null)
                                {
                                    savedModelSetting = ModelFinder.LoadModelSettingFromEdmxResource(assemblyEDMX, strModelName);
                                    if (savedModelSetting != null)
                                    {
                                        // Copies the file's assembly path, model name, rowset tree
                                        // name and POCO type onto the settings from the assembly,
                                        // so those four values cannot by themselves make the
                                        // serializations compared below differ.
                                        savedModelSetting.AssemblyFilePath = strAssemblyName;
                                        savedModelSetting.ModelName = strModelName;
                                        savedModelSetting.TransactionRowsetTreeName = strSavedTransRowsetTreeName;
                                        savedModelSetting.PocoTypeFullName = strPocoTypeFullName;

                                        type = assemblyEDMX.GetType(strPocoTypeFullName);
                                        if (type != null)
                                        {
                                            // Builds one node per difference between the POCO
                                            // type, the transaction rowset tree and the assembly's
                                            // model; the three counts are computed alongside the
                                            // list.
                                            infoNodeEDMXCollection = HelperEDMX.GetDiffWithModel(type, saveTransRowsetTreeDef
                                                , savedModelSetting, out nNeedUpdateCount, out nFieldNotExistCount, out nDataTypeUnequalCount);

                                            // An empty list is reported as ErrModelNoTransaction,
                                            // so generation needs at least one node.
                                            if (infoNodeEDMXCollection.Count > 0)
                                            {
                                                // Check if these two object are different
                                                bNotTheSame = (modelSetting.Serialize() != savedModelSetting.Serialize());
                                                // The dialog shows the differences modally; when the
                                                // two settings serialize identically it only
                                                // displays them and the method returns false with no
                                                // error text, so nothing is generated and no message
                                                // appears.
                                                pro = new DisplayEFMapping(infoNodeEDMXCollection, bNotTheSame);
                                                pro.ShowDialog();
                                                isInited = bNotTheSame;
                                            }
                                            else
                                            {
                                                strErrMsg = m_translator.GetItemText("ErrModelNoTransaction");
                                            }
                                        }
                                        else
                                        {
                                            strErrMsg = m_translator.GetItemText("ErrPocoTypeNotExist");
                                        }
                                    }
                                    else
                                    {
                                        strErrMsg = string.Format(m_translator.GetItemText("ErrNoModelFound"), strModelName);
                                    }
                                }
                                else
                                {
                                    strErrMsg = string.Format(m_translator.GetItemText("ErrUnableToReadAssem"), strAssemblyName);
                                }

                            }
                            else
                            {
                                strErrMsg = string.Format(m_translator.GetItemText("ErrAssemblyNotExist"), strAssemblyName);
                            }
                        }
                        else
                        {
                            strErrMsg = m_translator.GetItemText("ErrModelNotExist");
                        }
                    }
                    else
                    {
                        strErrMsg = m_translator.GetItemText("ErrRowsetTreeNotExist");
                    }
                    
                }
                else
                {
                    strErrMsg = string.Format(m_translator.GetItemText("ErrPmbxNotExist"), strEdmxFilePath);
                }
            }
            else
            {
                strErrMsg = m_translator.GetItemText("ErrorInitializeRepApp");
            }
            return (isInited);
        }

        /// <summary>
        /// Regenerates the EF adaptor for a selected .pmbx item; does nothing when the item or its
        /// project is null.
        /// </summary>
        private void LaunchEDMXGeneration(EnvDTE.ProjectItem projectItem)
        {
            if (projectItem != null)
            {
                Project project = projectItem.ContainingProject;
                if (project != null)
                {
                    string strError = string.Empty;
                    Application application;
                    Dictionary<string, object> dictContext;
                    dictContext = new Dictionary<string, object>();
                    string strlanguage = string.Empty;

                    // Generation runs only when InitAddinForEDMX reported a real change; otherwise
                    // strError holds its message or is empty.
                    if (InitAddinForEDMX(projectItem, dictContext, out strError))
                    {
                        InfoContainerEDMX infoContainerEDMX = new InfoContainerEDMX(dictContext);
                        infoContainerEDMX.ReplacingMode = ReplacingMode.ReplaceWithoutPrompt;
                        infoContainerEDMX.Language = HelperDTE.GetLanguageFromProject(project);
                        infoContainerEDMX.TargetFrameworkVersion = HelperDTE.GetTargetFrameworkVersion(project);
                        HelperContainerEDMX helperInstanceEDMX = new HelperContainerEDMX(m_dte, project,
                                                                    infoContainerEDMX.Language,
                                                                    infoContainerEDMX.TargetFrameworkVersion,
                                                                    infoContainerEDMX.ReplacingMode);
                        WizTemplateParser<InfoContainerEDMX, HelperContainerEDMX> parser = new WizTemplateParser<InfoContainerEDMX, HelperContainerEDMX>(infoContainerEDMX, helperInstanceEDMX,
                                                            new string[] { }, new string[] { typeof(EnvDTE.Project).Assembly.Location }, false);

                        strlanguage = Utility.GetLanguageExtension(infoContainerEDMX.Language);
                        application = infoContainerEDMX.Application;
                        // Template chosen by language extension: <toolkit
                        // dir>\Wizards\TemplateFiles\EDMX\<ext>\GenEDMXModel.templ.
                        string strResourcePath = Path.Combine(application.Tool.GetDir(DirType.ToolkitPath), @"Wizards\TemplateFiles\EDMX\" + strlanguage + @"\GenEDMXModel.templ");
                        // A generation error replaces strError and is shown below, just as an init
                        // error is.
                        parser.GenerateTemplate(strResourcePath, out strError);

                    }

                    if (!string.IsNullOrEmpty(strError))
                    {
                        System.Windows.Forms.MessageBox.Show(strError);
                    }
                }
            }
        }



        /// <summary>
        /// Returns the selected item when it is the only selection, has one file and is named like
        /// the project's typed-instance folder or literally "TypedInstances"; otherwise null. The
        /// literal name matches even when the containing project is null.
        /// </summary>
        private ProjectItem GetTypedInstancesDirectory()
        {
            //we check if there is only one item in slection
            //if there are multiple items, then we do not qualify ourselves to be displayed in the menu
            ProjectItem projItem = null;
            if (m_dte.SelectedItems.Count == 1)
            {
                EnvDTE.ProjectItem parentProjItem;

                SelectedItem selectedItem = m_dte.SelectedItems.Item(1);
                if (selectedItem != null)
                {
                    parentProjItem = selectedItem.ProjectItem;
                    if (parentProjItem != null && parentProjItem.FileCount == 1)
                    {
                        Project proj = parentProjItem.ContainingProject;
                        if ((proj != null && parentProjItem.Name == Utility.GetTypeInstanceFolder(proj)) || parentProjItem.Name == "TypedInstances")
                        {
                            projItem = parentProjItem;
                        }
                    }
                }
            }
            return (projItem);
        }

        /// <summary>
        /// Same selection rules as GetTypedInstancesDirectory, but the name must equal the
        /// project's TypeScript folder and there is no literal fallback, so a null project never
        /// matches.
        /// </summary>
        private ProjectItem GetTypeScriptDirectory()
        {
            //we check if there is only one item in slection
            //if there are multiple items, then we do not qualify ourselves to be displayed in the menu
            ProjectItem projItem = null;
            if (m_dte.SelectedItems.Count == 1)
            {
                EnvDTE.ProjectItem parentProjItem;

                SelectedItem selectedItem = m_dte.SelectedItems.Item(1);
                if (selectedItem != null)
                {
                    parentProjItem = selectedItem.ProjectItem;
                    if (parentProjItem != null && parentProjItem.FileCount == 1)
                    {
                        Project proj = parentProjItem.ContainingProject;
                        if (proj != null && (parentProjItem.Name == Utility.GetTypeScriptFolder(proj)))
                        {
                            projItem = parentProjItem;
                        }
                    }
                }
            }
            return (projItem);
        }
        /// <summary>
        /// Scans only the project's top-level items and returns the first one named "Models" or
        /// "TypedInstances", or null when none exists.
        /// </summary>
        private static ProjectItem GetTypeInstanceDirectory(Project proj)
        {
            ProjectItem ti = null;
            foreach (ProjectItem projItem in proj.ProjectItems)
            {
                if (projItem.Name == "Models" || projItem.Name == "TypedInstances")
                {
                    ti = projItem;
                    break;
                }
            }
            return ti;
        }
        /// <summary>
        /// Collects at most one typed-instance folder per project in m_dte.Solution.Projects;
        /// returns an empty array, never null, when no project has one.
        /// </summary>
        private ProjectItem[] GetTypeInstanceProjects()
        {
            ProjectItem [] arTi = null;
            ProjectItem projItem;
            Solution soln = m_dte.Solution;
            List<ProjectItem> tiCollection = new List<ProjectItem>();

            foreach (Project proj in soln.Projects)
            {
                projItem = GetTypeInstanceDirectory(proj);

                if (projItem != null)
                {
                    tiCollection.Add(projItem);
                }
            }
            arTi = tiCollection.ToArray();
            return (arTi);
        }
        /// <summary>
        /// Accepts a single selected item with one file whose extension is .pmbx in any letter
        /// case, for example "Sales.PMBX"; otherwise returns null and the EF branch in Exec does
        /// nothing.
        /// </summary>
        private ProjectItem GetEFAdaptor()
        {
            //we check if there is only one item in slection
            //if there are multiple items, then we do not qualify ourselves to be displayed in the menu
            ProjectItem projItem = null;
            if (m_dte.SelectedItems.Count == 1)
            {
                EnvDTE.ProjectItem parentProjItem;

                SelectedItem selectedItem = m_dte.SelectedItems.Item(1);
                if (selectedItem != null)
                {
                    parentProjItem = selectedItem.ProjectItem;
                    if (parentProjItem != null && parentProjItem.FileCount == 1 && Path.GetExtension(parentProjItem.Name).ToLower() == ".pmbx")
                    {
                        projItem = parentProjItem;
                    }
                }
            }
            return (projItem);
        }

        // The Exec method launches the add-in or transfers control to your AddInInstance. 
        // Check the values of strCmdName and the Options argument to launch the AddIn when 
        // the expected command name is passed in.
        public void Exec(string strCmdName, vsCommandExecOption eExecuteOption, ref object objVarIn, ref object objVarOut, ref bool bHandled)
        {
            // Only the default execute option runs a command; any other option returns without
            // action.
            if (eExecuteOption == vsCommandExecOption.vsCommandExecOptionDoDefault)
            {
                Boolean bOldTIEvent;
                Boolean bFullTIEvent;
                Boolean bUpdateAllTIEvent;
                Boolean bGenEFEvent;
                Boolean bTSUpdateEvent;
                Boolean bTSUpdateAllEvent;
                try
                {
                    // Each flag is an exact, case-sensitive match with one versioned command name,
                    // so at most one of them is true for a given call.
                    bOldTIEvent = (strCmdName == m_strCmdTextUpdateExistingSln);
                    bFullTIEvent = (strCmdName == m_strCmdFullNameUpdateExisting);
                    bUpdateAllTIEvent = (strCmdName == m_strCmdFullNameUpdateAll);
                    bTSUpdateEvent = (strCmdName == m_strCmdFullNameUpdateExistingTS);
                    bTSUpdateAllEvent = (strCmdName == m_strCmdFullNameUpdateAllTS);
                    bGenEFEvent = (strCmdName == m_strCmdFullNameUpdateEFAdaptor);

                    // The EF command is tested first, then the solution-wide update, then the TS
                    // and TI folder commands.
                    if (bGenEFEvent)
                    {
                        m_projItemCurrent = GetEFAdaptor();
                        LaunchEDMXGeneration(m_projItemCurrent);
                    }
                    else if (bOldTIEvent)
                    {
                        // Whole-number division of SDVERNUM by 100: a value of 850 gives 8, so
                        // bFullSolution is true; 910 gives 9, so it is false.
                        Boolean bFullSolution = (((int)(Version.SDVERNUM / 100)) < 9);

                        ProjectItem[] arTypedInstance = GetTypeInstanceProjects();
                        foreach (ProjectItem projitem in arTypedInstance)
                        {
                            Project project = projitem.ContainingProject;
                            Boolean IsV1TI = Utility.IsTypeInstanceVersionOne(project);
                            // Set before each launch so GetService returns this project's folder
                            // during InitFromResx.
                            m_projItemCurrent = projitem;
                            // A project is skipped only when it uses version-one typed instances
                            // and bFullSolution is true; every other project is updated with
                            // bFullSync false.
                            if (!IsV1TI || !bFullSolution)
                            {
                                LaunchTIGeneration(project, projitem.Name, false);
                            }
                        }
                    }
                    else if (bTSUpdateEvent || bTSUpdateAllEvent)
                    {
                        // Both TS commands act on the selected TypeScript folder; "sync all" only
                        // changes bFullSync.
                        m_projItemCurrent = GetTypeScriptDirectory();
                        ProjectItem projitem = m_projItemCurrent;
                        if (projitem != null)
                        {
                            Project project = projitem.ContainingProject;
                            if (project != null)
                                LaunchTSTypeInstanceGeneration(project, projitem.Name, bTSUpdateAllEvent);
                        }
                    }
                    else if (bFullTIEvent || bUpdateAllTIEvent)
                    {
                        m_projItemCurrent = GetTypedInstancesDirectory();
                        ProjectItem projitem = m_projItemCurrent;
                        if (projitem != null)
                        {
                            Project project = projitem.ContainingProject;
                            if (project != null)
                                LaunchTIGeneration(project, projitem.Name, bUpdateAllTIEvent);
                        }
                    }
                    else
                    {
                        // Unknown command names fall through to here; the finally block still
                        // clears the current item.
                        return;
                    }
                }
                finally
                {
                    // Clears the current item even when a launch throws, so GetService cannot
                    // return an item from an earlier command.
                    m_projItemCurrent = null;
                }
            }
        }

        public void QueryStatus(string strCmdName, vsCommandStatusTextWanted eNeededText,
                                ref vsCommandStatus eStatusOption, ref object commandText)
        {
            //do nothing since the 2 commands, full sync and update existing, are running side by side in the menu 
        }

        /// <summary>
        /// Answers only requests for EnvDTE.ProjectItem, returning the item Exec is processing,
        /// which is null outside a command; every other service type gets null.
        /// </summary>
        public object GetService(Type serviceType)
        {
            ProjectItem projItem = null;

            if (serviceType == typeof(EnvDTE.ProjectItem))
            {
                projItem = m_projItemCurrent;
            }
            return projItem;
        }
    }
}
