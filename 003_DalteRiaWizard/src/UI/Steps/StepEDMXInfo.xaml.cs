/*
 * A wizard step that lets the user pick a compiled assembly, one of the entity models embedded in
 * it, and a type matched to the current transaction rowset tree, and then reports how well that
 * type maps onto the tree. ShowStep runs InitInfo, which reads the application and generation info
 * from the shared context dictionary and creates or reuses the InfoEDMX entry, and then
 * LoadEDMXResult builds the mapping report. Browsing loads the assembly and fills the model list.
 * Choosing a model loads its matching types into the type list, and choosing a type re-runs the
 * report. CommitStep writes the chosen path, model and type back into the shared InfoEDMX. The
 * assembly, the model settings and the last diff result are kept in fields that these steps share.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Win32;
using DalteRia.Toolkit.Remoting.Edmx;
using DalteRia.Wizard.Generator.Helper;
using DalteRia.Wizard.Generator.Info;

namespace DalteRia.Wizard.UI.Steps
{
    /// <summary>
    /// Interaction logic for StepEDMXInfo.xaml
    /// </summary>
    public partial class StepEDMXInfo : StepBase
    {
        #region Member
        /// <summary>
        /// Registry subkey and value name for the directory of the last chosen assembly; it is read
        /// before the browse dialog opens and written after the user confirms a file.
        /// </summary>
        private const string REGKEY_EDMX = @"SOFTWARE\Elvirio SQL\Rep++studio\08.00.000\Wizard\EDMX";
        private const string REGKEY_LASTASSEMBLYPATH = @"LastAssemblyPath";

        /// <summary>
        /// The same instance is stored in the context dictionary under EDMXInfoEntry, so changes
        /// made here are visible to the other wizard steps.
        /// </summary>
        private InfoEDMX m_edmxInfo;
        private InfoTransactionGeneration m_generationInfo;
        /// <summary>
        /// The assembly loaded by LoadModelListFromAssembly; LoadTypesFromModel returns false while
        /// this is null.
        /// </summary>
        private Assembly m_assem;
        /// <summary>
        /// Set by LoadTypesFromModel for the chosen model and used by LoadEDMXResult for the diff,
        /// so a model must have been loaded before a type's mapping can be reported.
        /// </summary>
        private ModelSetting m_model;
        private Application m_app;

        /// <summary>
        /// Result of the last diff, kept so the details dialog can show it.
        /// </summary>
        private List<InfoNodeEDMX> m_nodePOCOs = new List<InfoNodeEDMX>(10);
        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        public StepEDMXInfo() : base("StepEDMXInfoConfig")
        {
            InitializeComponent();
            // The dialog is kept in a field so that the InitialDirectory set from the registry
            // applies when it is shown.
            m_openFileDlgAssem = new OpenFileDialog();
        }

        #region UI Logic
        #region Step Member
        /// <summary>
        /// Header
        /// </summary>
        public override string Header
        {
            get { return Translations.Edmx_Header; }
        }
        /// <summary>
        /// Description
        /// </summary>
        public override string Description
        {
            get { return Translations.Edmx_Description; }
        }
        /// <summary>
        /// Default controls translation
        /// </summary>
        public override string[] DefaultTranslation
        {
            get
            {
                // Line endings are normalised to "\n" before splitting, so "A\r\nB" and "A\nB"
                // both give the entries "A" and "B".
                return Translations.Edmx_Controls.Replace("\r\n", "\n").Split('\n');
            }
        }
        #endregion

        #region Step Virtual Override
        /// <summary>
        /// Show the step, initialize its info and refresh the mapping result
        /// </summary>
        /// <param name="bFoward"></param>
        public override void ShowStep(bool bFoward)
        {
            base.ShowStep(bFoward);
            // InitInfo must run first because LoadEDMXResult reads m_edmxInfo and m_app, which it
            // sets.
            InitInfo();
            LoadEDMXResult();
        }
        /// <summary>
        /// Reloads the stored assembly and, if they are still present, reselects the stored model
        /// and type; the validation state is refreshed even when nothing could be restored.
        /// </summary>
        private void RestoreEDMXInfo()
        {
            // Returns false for an empty or missing path, and in that case no selection is
            // restored.
            if (LoadModelListFromAssembly(m_edmxInfo.AssemblyFileFullPath))
            {
                string strModelName = m_edmxInfo.ModelName;
                if (!string.IsNullOrEmpty(strModelName) &&
                    lstModels.Items.Contains(strModelName))
                {
                    lstModels.SelectedItem = strModelName;

                    string strPOCO = m_edmxInfo.PocoTypeFullName;
                    if (!string.IsNullOrEmpty(strPOCO))
                    {
                        // The type list holds PocoTypeItem wrappers, so the match is made on their
                        // full-name Text; if nothing matches, the current selection is left
                        // unchanged.
                        int index = -1;
                        for (int i = 0; i < lstType.Items.Count; i++)
                        {
                            PocoTypeItem item = lstType.Items[i] as PocoTypeItem;
                            if (item != null && item.Text == strPOCO)
                            {
                                index = i;
                                break;
                            }
                        }
                        if (index != -1)
                        {
                            lstType.SelectedIndex = index;
                        }
                    }
                }
            }

            m_wizUIEngine.UpdateValidationState();
        }
        private void InitInfo()
        {
            // ValidatePrerequesite checks that these two context entries exist and have these
            // types before the step is used.
            m_app = m_dictContext[ContextDicEntryName.ApplicationEntry] as Application;
            m_generationInfo = m_dictContext[ContextDicEntryName.TransactionGenerationInfoEntry]
                as InfoTransactionGeneration;

            string strSQLproject;
            string strRowsetTreeName = m_generationInfo.TransactionRowsetTreeName;

            if (m_dictContext.ContainsKey(ContextDicEntryName.RootOutputFileNameEntry))
            {
                // using SQL project name
                strSQLproject = m_dictContext[ContextDicEntryName.RootOutputFileNameEntry] as string;
            }
            else
            {
                // Fallback output name built from the tree name, e.g. tree "Orders" gives
                // "DalteRiaOrders.pmbx".
                strSQLproject = string.Format("DalteRia{0}.pmbx", strRowsetTreeName);
            }

            if (m_dictContext.ContainsKey(ContextDicEntryName.EDMXInfoEntry))
            {
                m_edmxInfo = m_dictContext[ContextDicEntryName.EDMXInfoEntry] as InfoEDMX;

                // Check if __TransactionName__ still the same
                string strOldRowsetTreeName = m_edmxInfo.TransRowsetTreeDefName;
                // Case-insensitive comparison, so "orders" and "Orders" count as the same tree and
                // no restore is done.
                if (string.Compare(strOldRowsetTreeName, strRowsetTreeName, true) != 0)
                {
                    m_edmxInfo.TransRowsetTreeDefName = strRowsetTreeName;

                    // Need restore model & select another modle
                    RestoreEDMXInfo();
                }
            }
            else
            {
                // First visit: create the info for the current tree and register it so that later
                // visits and steps share it.
                m_edmxInfo = new InfoEDMX(m_generationInfo.TransactionRowsetTreeName);
                m_dictContext.Add(ContextDicEntryName.EDMXInfoEntry, m_edmxInfo);
            }

            // Set on every show; CommitStep may replace it with a name taken from the chosen
            // assembly.
            m_edmxInfo.EFAdaptorOutputFileName = strSQLproject;
        }

        /// <summary>
        /// Validate Prerequesite
        /// </summary>
        /// <param name="strError"></param>
        /// <returns></returns>
        public override bool ValidatePrerequesite(out string strError)
        {
            bool res = true;

            // Application Info must exist
            res = m_wizUIEngine.ValidatePrerequesite(
                new string[] {
                        ContextDicEntryName.ApplicationEntry,
                        ContextDicEntryName.TransactionGenerationInfoEntry
                    },
                new Type[] {
                        typeof(Application),
                        typeof(InfoTransactionGeneration)
                    },
                out strError);

            return res;
        }

        /// <summary>
        /// The step is ready for next when a type is selected
        /// </summary>
        public override bool IsReadyForNext
        {
            get
            {
                // A selected model is not enough; the step allows moving on only once a type is
                // selected.
                return lstType.SelectedIndex != -1;
            }
        }

        /// <summary>
        /// Commit, storing the selected assembly, model and type
        /// </summary>
        /// <returns></returns>
        public override bool CommitStep(bool bFoward)
        {
            // A step that is not visible commits as successful without touching the stored info.
            if (IsVisibleStep)
            {
                m_edmxInfo.AssemblyFileFullPath = editAssemblyName.Text;

                // Edmx
                string strEDMXName = System.IO.Path.GetFileNameWithoutExtension(editAssemblyName.Text);
                if (!string.IsNullOrEmpty(strEDMXName))
                {
                    m_edmxInfo.EFAdaptorOutputFileName = strEDMXName + ".pmbx";
                }

                // When the step is visible but no model or type is selected, the method returns
                // false, but the assembly path and output name set above stay in the info.
                if (lstModels.SelectedIndex != -1)
                {
                    m_edmxInfo.ModelName = (string)lstModels.SelectedItem;

                    if (lstType.SelectedIndex != -1)
                    {
                        m_edmxInfo.PocoTypeFullName =
                            ((PocoTypeItem)lstType.SelectedItem).Text;

                        return true;
                    }
                }
            }
            else
            {
                return true;
            }

            return false;
        }

        #endregion

        #endregion

        #region WPF Event
        private OpenFileDialog m_openFileDlgAssem;

        private void btnBrowseAssembly_Click(object sender, RoutedEventArgs e)
        {
            LoadLastPathFromRegistry();

            // ShowDialog returns a nullable bool, and only an explicit true goes on; cancel or
            // closing the dialog does nothing.
            Nullable<bool> dlgResult = m_openFileDlgAssem.ShowDialog(Window.GetWindow(this));
            if (dlgResult == true)
            {
                var strFileName = m_openFileDlgAssem.FileName;
                // If loading fails, a message is shown, but the validation refresh and the
                // registry save below still run. The saved directory comes from the text box,
                // which is updated only when the load gets that far.
                if (!LoadModelListFromAssembly(strFileName))
                {
                    MessageBox.Show(string.Format(
                            Translator.GetItemText("txtUnableToLoadAssembly"), 
                            strFileName
                        ));
                }

                m_wizUIEngine.UpdateValidationState();
                SaveLastPathToRegistry();
            }
        }

        /// <summary>
        /// Requires a tree name that resolves to a definition in the application, a loaded assembly
        /// and a model name. It reads the model settings from the assembly's embedded EDMX resource
        /// into m_model and then finds the types that fit the tree. If any step fails, it returns
        /// false and leaves the list null.
        /// </summary>
        private bool LoadTypesFromModel(string strModelName, out List<Type> listTypePoco)
        {
            RowsetTreeDef def;
            bool bResult = false;
            listTypePoco = null;

            if (!string.IsNullOrEmpty(m_edmxInfo.TransRowsetTreeDefName))
            {
                def = m_app.RowsetTreeDefs[m_edmxInfo.TransRowsetTreeDefName];
                if (def != null &&
                    m_assem != null &&
                    !string.IsNullOrEmpty(strModelName))
                {
                    m_model = ModelFinder.LoadModelSettingFromEdmxResource(m_assem, strModelName);
                    if (m_model != null)
                    {
                        listTypePoco =
                            ModelFinder.FindTypesForRowsetTree(m_assem, 
                            def, m_model);

                        bResult = true;
                    }
                }
            }

            return bResult;
        }

        /// <summary>
        /// Compares the selected type against the rowset tree and the loaded model settings, writes
        /// a summary into the result box and enables the details button when there is something to
        /// show.
        /// </summary>
        private void LoadEDMXResult()
        {
            if (!string.IsNullOrEmpty(m_edmxInfo.TransRowsetTreeDefName))
            {
                var def = m_app.RowsetTreeDefs[m_edmxInfo.TransRowsetTreeDefName];

                string strError = string.Empty;

                // The box is cleared before the checks, so with no type selected it stays empty
                // and the details button keeps its earlier state.
                editResult.Clear();

                if (lstType.SelectedIndex != -1)
                {
                    PocoTypeItem typeItem = lstType.SelectedItem as PocoTypeItem;
                    if (typeItem != null)
                    {
                        int MissingNodeMappingCount;
                        int MissingPropertyNodeMappingCount;
                        int MissingPropertyFieldMappingCount;

                        // The three counts report tree nodes without a matching property, model
                        // nodes without a match, and fields without a matching property.
                        m_nodePOCOs = HelperEDMX.GetDiffWithModel(typeItem.TypePoco, def, m_model,
                            out MissingNodeMappingCount, out MissingPropertyNodeMappingCount, out MissingPropertyFieldMappingCount);

                        bool bResult = false;
                        // An empty diff leaves the text empty and disables the details button.
                        if (m_nodePOCOs.Count != 0)
                        {
                            if (MissingNodeMappingCount == 0 && 
                                MissingPropertyNodeMappingCount == 0 && 
                                MissingPropertyFieldMappingCount == 0)
                            {
                                strError = Translator.GetItemText("txtNoProblemDetected");
                            }
                            else
                            {
                                // Missing nodes or fields are reported as critical, and the middle
                                // count only as minor. For example, counts 2, 0 and 1 give the
                                // critical header, the node message, the field message and a line
                                // break, with no minor message.
                                if (MissingNodeMappingCount > 0 ||
                                    MissingPropertyFieldMappingCount > 0)
                                {
                                    strError = Translator.GetItemText("txtCriticalDetected");

                                    if (MissingNodeMappingCount > 0)
                                    {
                                        strError += string.Format(
                                            Translator.GetItemText("txtCriticalDetectedNodeWithoutProp"),
                                            MissingNodeMappingCount);
                                    }

                                    if (MissingPropertyFieldMappingCount > 0)
                                    {
                                        strError += string.Format(
                                            Translator.GetItemText("txtCriticalDetectedFldWithoutProp"),
                                            MissingPropertyFieldMappingCount);
                                    }

                                    strError += "\r\n";
                                }

                                if (MissingPropertyNodeMappingCount > 0)
                                {
                                    strError += string.Format(
                                        Translator.GetItemText("txtMinorDetected"),
                                        MissingPropertyNodeMappingCount);
                                }
                            }

                            bResult = true;
                        }

                        editResult.Text = strError;
                        // Details become available whenever the diff produced any node, even when
                        // no problem was found.
                        btnDetails.IsEnabled = bResult;
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the type list for the newly chosen model.
        /// </summary>
        private void lstModels_SelectedIndexChanged(object sender, RoutedEventArgs e)
        {
            if (lstModels.SelectedIndex != -1)
            {
                // The type list is cleared first so types from the previous model never remain; on
                // failure it stays empty.
                lstType.Items.Clear();

                List<Type> listTypePoco;
                string strModelSelected = lstModels.SelectedItem.ToString();

                if (LoadTypesFromModel(strModelSelected, out listTypePoco))
                {
                    foreach (var type in listTypePoco)
                    {
                        lstType.Items.Add(new PocoTypeItem(type));
                    }

                    if (listTypePoco.Count > 0)
                    {
                        // The first matching type is selected automatically, which lets the step
                        // become ready without another click.
                        lstType.SelectedIndex = 0;
                    }
                }
                else
                {
                    // So far assembly cannot support this model
                    Logger.LogMessage(string.Format(
                            Translator.GetItemText("txtUnableToLoadModel"), 
                            strModelSelected
                        ));

                    // Clearing the model selection keeps the step from being ready with a model
                    // that could not be read.
                    lstModels.SelectedIndex = -1;
                }
            }

            m_wizUIEngine.UpdateValidationState();
        }

        private void lstTypes_SelectedIndexChanged(object sender, RoutedEventArgs e)
        {
            LoadEDMXResult();
            m_wizUIEngine.UpdateValidationState();
        }

        #endregion

        /// <summary>
        /// Wraps a Type so that the list shows its full name through ToString; Text is empty when
        /// the wrapped type is null.
        /// </summary>
        internal class PocoTypeItem
        {
            public PocoTypeItem(Type typePoco)
            {
                TypePoco = typePoco;
            }

            public Type TypePoco;

            public string Text
            {
                get
                {
                    if (TypePoco != null)
                    {
                        return TypePoco.FullName;
                    }

                    return string.Empty;
                }
            }

            public override string ToString()
            {
                return Text;
            }
        }

        /// <summary>
        /// Loads the assembly at the given path, resets the type list and result box, and binds the
        /// embedded model names, selecting the first one. It returns false for an empty or missing
        /// path or when loading throws.
        /// </summary>
        private bool LoadModelListFromAssembly(string strAssemblyFileName)
        {
            List<string> modelList = null;
            bool bResult = false;
            if (!string.IsNullOrEmpty(strAssemblyFileName) &&
                System.IO.File.Exists(strAssemblyFileName))
            {
                try
                {
                    // Any exception from loading the assembly or listing its models is caught by
                    // the empty catch, and the method then returns false.
                    m_assem = Assembly.LoadFrom(strAssemblyFileName);

                    if (m_assem != null)
                    {
                        // Disabled because any earlier diff no longer matches the newly loaded
                        // assembly.
                        btnDetails.IsEnabled = false;
                        modelList = ModelFinder.BuildModelListFromResource(m_assem);

                        editAssemblyName.Text = strAssemblyFileName;
                        // Puts the caret at the end of the text so the file-name end of a long
                        // path is shown.
                        editAssemblyName.Select(strAssemblyFileName.Length, 0);

                        if (!string.IsNullOrEmpty(strAssemblyFileName))
                        {
                            editAssemblyName.ToolTip = new ToolTip()
                            {
                                Content = strAssemblyFileName
                            };
                        }

                        lstType.Items.Clear();
                        editResult.Clear();
                        // Models are bound, and the first one selected, only when at least one
                        // model was found.
                        if (modelList != null && modelList.Count != 0)
                        {
                            lstModels.ItemsSource = modelList;
                            lstModels.SelectedIndex = 0;
                        }
                    }

                    bResult = true;
                }
                catch
                {
                }
            }

            return bResult;
        }

        private void SaveLastPathToRegistry()
        {
            string strAssemblyText = editAssemblyName.Text;
            if (!string.IsNullOrEmpty(strAssemblyText))
            {
                // Only the directory is stored; for example, "C:\bin\A.dll" stores "C:\bin".
                string strDir = Path.GetDirectoryName(strAssemblyText);
                Utility.SetRegistryKeyValue(REGKEY_EDMX, REGKEY_LASTASSEMBLYPATH, strDir);
            }
        }

        private void LoadLastPathFromRegistry()
        {
            string strDir = Utility.GetRegistryKeyValue(REGKEY_EDMX, REGKEY_LASTASSEMBLYPATH);
            // The stored directory is used only if it still exists; otherwise the dialog keeps its
            // current starting folder.
            if (!string.IsNullOrEmpty(strDir) &&
                Directory.Exists(strDir))
            {
                m_openFileDlgAssem.InitialDirectory = strDir;
            }
        }

        private void btnDetails_Click(object sender, RoutedEventArgs e)
        {
            // Opens a modal dialog showing the node list from the most recent LoadEDMXResult.
            DisplayEFMapping dialog = new DisplayEFMapping(m_nodePOCOs);
            dialog.ShowDialog();
        }
    }
}
