/*
 * Reads every top-level *.setup file in the bin\sdnet folder as XML and collects the add-in,
 * toolbox, visualizer and wizard records found under the document root. Each section goes to the
 * parse method of the matching setup object, and its records are appended to lists that keep
 * growing across files and across calls. ReadConfigFiles drives the per-file parsing and stops at
 * the first file that fails. The list properties then hand out what was gathered as new arrays.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace setup
{
    /// <summary>
    /// read the .setup file corresponding to the configuration options
    /// </summary>
    public class SetupConfigFile
    {
        public ILog Log
        {
            get;
            private set;
        }

        /// <summary>
        /// The capacities are only starting sizes; the lists grow as needed.
        /// </summary>
        public SetupConfigFile(ILog log)
        {
            Log = log;
            m_listAddInInfo = new List<SetupAddIn.AddInInfo>(16);
            m_listToolboxInfo = new List<SetupToolbox.ToolboxInfo>(16);
            m_listVisualizerInfo = new List<SetupVisualizer.VisualizerInfo>(16);
            m_listWizInfo = new List<SetupWizard.WizardInfo>(256);
        }

        /// <summary>
        /// ToArray builds a new array on each read, so changes to the returned array do not reach
        /// the stored list.
        /// </summary>
        public SetupAddIn.AddInInfo[] AddInInfoList
        {
            get { return m_listAddInInfo.ToArray(); }
        }

        public SetupToolbox.ToolboxInfo[] ToolboxInfoList
        {
            get { return m_listToolboxInfo.ToArray(); }
        }

        public SetupVisualizer.VisualizerInfo[] VisualizerInfoList
        {
            get { return m_listVisualizerInfo.ToArray(); }
        }

        public SetupWizard.WizardInfo[] WizardInfoList
        {
            get { return m_listWizInfo.ToArray(); }
        }

        /// <summary>
        /// Parses one file and appends its sections. It returns false when the file cannot be read,
        /// is not well-formed XML, or a section fails to parse. A null setup object skips its
        /// section, and an absent section is not an error. Records from sections appended before a
        /// failure stay in the lists.
        /// </summary>
        private bool ParseSetupXmlDoc(string strFileName, SetupAddIn addInSetup, SetupToolbox tbSetup, SetupVisualizer visSetup, SetupWizard wizSetup)
        {
            bool bSuccess = false;

            Log.LogDiag("Parsing configuration file '" + strFileName + "'.");
            {
                string strErrorPrefix = "Error parsing file - '" + strFileName + "': ";
                string strFileContent;
                XmlDocument xmlDoc;

                try
                {
                    strFileContent = File.ReadAllText(strFileName);
                }
                catch (Exception)
                {
                    Log.LogError("Unable to open file '" + strFileName + "'.");
                    strFileContent = null;
                }
                if (strFileContent != null)
                {
                    xmlDoc = new XmlDocument();
                    // Without a resolver, LoadXml fetches no external DTDs or entities that the
                    // document refers to.
                    xmlDoc.XmlResolver = null;
                    try
                    {
                        xmlDoc.LoadXml(strFileContent);
                        bSuccess = true;
                        if (addInSetup != null)
                        {
                            // The sections are looked for under the root element of the document.
                            XmlNode nodeAddInInfo = Utility.FindNode(xmlDoc.DocumentElement.ChildNodes, "AddInInfo");
                            if (nodeAddInInfo != null)
                            {
                                SetupAddIn.AddInInfo[] addInInfos = addInSetup.ParseAddInXmlDoc(nodeAddInInfo, strErrorPrefix);

                                if (addInInfos == null)
                                {
                                    Log.LogError("Error parsing file '" + strFileName + "'.");
                                    bSuccess = false;
                                }
                                else
                                {
                                    m_listAddInInfo.AddRange(addInInfos);
                                }
                            }
                        }
                        if (tbSetup != null)
                        {
                            XmlNode nodeToolboxInfo = Utility.FindNode(xmlDoc.DocumentElement.ChildNodes, "ToolboxInfo");
                            if (nodeToolboxInfo != null)
                            {
                                SetupToolbox.ToolboxInfo[] toolboxInfos = tbSetup.ParseToolboxXmlDoc(nodeToolboxInfo, strErrorPrefix);

                                if (toolboxInfos == null)
                                {
                                    Log.LogError("Error parsing file '" + strFileName + "'.");
                                    bSuccess = false;
                                }
                                else
                                {
                                    m_listToolboxInfo.AddRange(toolboxInfos);
                                }
                            }
                        }
                        // The visualizer and wizard sections are read only while bSuccess is still
                        // true, whereas the add-in and toolbox sections are read regardless; after
                        // an add-in failure the toolbox section is still added.
                        if (bSuccess && visSetup != null)
                        {
                            XmlNode nodeVisualizerInfo = Utility.FindNode(xmlDoc.DocumentElement.ChildNodes, "VisualizerInfo");
                            if (nodeVisualizerInfo != null)
                            {
                                SetupVisualizer.VisualizerInfo[] visualizerInfos = visSetup.ParseVisualizerXmlDoc(nodeVisualizerInfo, strErrorPrefix);
                                if (visualizerInfos == null)
                                {
                                    Log.LogError("Error parsing file '" + strFileName + "'.");
                                    bSuccess = false;
                                }
                                else
                                {
                                    m_listVisualizerInfo.AddRange(visualizerInfos);
                                }
                            }
                        }
                        if (bSuccess && wizSetup != null)
                        {
                            XmlNode nodeWizInfo = Utility.FindNode(xmlDoc.DocumentElement.ChildNodes, "WizardInfo");
                            if (nodeWizInfo != null)
                            {
                                SetupWizard.WizardInfo[] wizInfos = wizSetup.ParseWizardXmlDoc(nodeWizInfo, strErrorPrefix);
                                if (wizInfos == null)
                                {
                                    Log.LogError("Error parsing file '" + strFileName + "'.");
                                    bSuccess = false;
                                }
                                else
                                {
                                    m_listWizInfo.AddRange(wizInfos);
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // An XmlException from LoadXml, such as for empty or malformed text, and
                        // any exception thrown by a section parser end here.
                        Log.LogError("Error parsing XML file '" + strFileName + "' - " + ex.Message);
                        bSuccess = false;
                    }
                }
            }
            return bSuccess;
        }

        /// <summary>
        /// Looks only in &lt;base&gt;\bin\sdnet, not in its subfolders; a missing folder or a
        /// folder without .setup files is an error. Files are parsed in the order
        /// Directory.GetFiles returns them. The loop stops at the first failure, so later files are
        /// never read while records from earlier files stay collected.
        /// </summary>
        public bool ReadConfigFiles(string strBaseDir, SetupAddIn addInSetup, SetupToolbox tbSetup, SetupVisualizer visSetup, SetupWizard wizSetup)
        {
            bool bSuccess = true;
            string[] rgFiles;

            string strBinDir = Path.Combine(strBaseDir, "bin\\sdnet");
            if (Directory.Exists(strBinDir))
            {
                rgFiles = Directory.GetFiles(strBinDir, "*.setup", SearchOption.TopDirectoryOnly);
                if (rgFiles.Length == 0)
                {
                    Log.LogError(string.Format("Unable to find the setup files in directory '{0}'.", strBinDir));
                    bSuccess = false;
                }
                else
                {
                    Log.LogDiag(string.Format("Searching directory {0} for setup files.", strBinDir));
                    foreach (string strFileName in rgFiles)
                    {
                        bSuccess = ParseSetupXmlDoc(strFileName, addInSetup, tbSetup, visSetup, wizSetup);
                        if (!bSuccess)
                        {
                            break;
                        }
                    }
                }
            }
            else
            {
                Log.LogError(string.Format("Unable to find the setup files in directory '{0}'.", strBinDir));
                bSuccess = false;
            }
            return bSuccess;
        }
        // Private

        private List<SetupAddIn.AddInInfo> m_listAddInInfo;
        private List<SetupToolbox.ToolboxInfo> m_listToolboxInfo;
        private List<SetupVisualizer.VisualizerInfo> m_listVisualizerInfo;
        private List<SetupWizard.WizardInfo> m_listWizInfo;
    }
}
