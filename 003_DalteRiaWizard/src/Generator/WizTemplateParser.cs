namespace DalteRia.Wizard.Generator
{
    using System;
    using System.IO;
    using System.Reflection;
    using System.Windows;
    using EnvDTE;
    using DalteRia.Toolkit.CodeGen;
    using DalteRia.Wizard.Generator.Info;
    using DalteRia.Wizard.UI;
    using Application = System.Windows.Application;
    using DalteRia.Wizard.Generator.Helper;

    /// <summary>
	/// Wizard template parser
	/// </summary>
    public class WizTemplateParser<T, U>
        : TemplateParser<T, U>
        where T : ICloneable
        where U : HelperContainerDTE, ICloneable
    {
        /// <summary>
        /// This text must match the marker written by AppendFileToRegion, because
        /// ProcessAppendingRegion searches for the same text when it rebuilds the file.
        /// </summary>
        protected const string m_strAppendRegion = "Do not modify this comment - Rep++ generated code required for generation:";

        /// <summary>
        /// Flag to detect if the ReadOnly files have to be overwritten
        /// </summary>
        protected bool OverWriteAllRO { get; set; }

        /// <summary>
        /// Flag to detect if the ReadOnly files have to be skipped
        /// </summary>
        protected bool CancelAllRO { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="genInfo">Input parameter info</param>
        /// <param name="genHelper">Generation helper - container</param>
        /// <param name="arrReferencedNamespaces">Referenced namespaces array</param>
        /// <param name="arrReferencedAssemblies">Referenced assemblies array</param>
        /// <param name="bDebug">Debug mode flag</param>
        public WizTemplateParser(T genInfo, U genHelper, 
            string[] arrReferencedNamespaces, string[] arrReferencedAssemblies, bool bDebug)
            : base(genInfo, genHelper, arrReferencedNamespaces, arrReferencedAssemblies, bDebug) {

            // Add namespaces
            base.AddUsing("DalteRia.Wizard.Generator");
            base.AddUsing("DalteRia.Wizard.Generator.Info");
            base.AddUsing("DalteRia.Wizard.Generator.Helper");

            // Add assemblies
            base.AddAssembly(typeof(WizTemplateParser<T, U>).Assembly.Location);
            // Adds the WPF Application assembly directly to the list, so templates can compile
            // against System.Windows types.
            base.m_listReferencedAssembly.Add(typeof(Application).Assembly.Location);

            HelperDTE dteHelper = genHelper.DTEHelper;
            DTE dte = dteHelper.Dte;

            // When there is no running DTE, the EnvDTE 8.0 assembly is loaded by strong name so
            // that templates still compile against EnvDTE types.
            if (dte == null)
            {
                Assembly assemblydteHelper = Assembly.Load("envdte, Version=8.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a");
                if (assemblydteHelper != null)
                {
                    base.AddAssembly(assemblydteHelper.Location);
                }
            }
            else
            {
                // With a live DTE, the assembly that actually provides the DTE object is
                // referenced.
                base.AddAssembly(dte.GetType().Assembly.Location);
            }

            // The read-only choices start unset, so the first read-only file reached always opens
            // a prompt.
            OverWriteAllRO = false;
            CancelAllRO = false;
        }

        /// <summary>
        /// Copy constructor
        /// </summary>
        /// <param name="source">Source container</param>
        protected WizTemplateParser(WizTemplateParser<T, U> source) : base(source) {
            // The read-only choices are copied along with the parser so that a clone keeps the
            // answers already given.
            this.OverWriteAllRO = source.OverWriteAllRO;
            this.CancelAllRO = source.CancelAllRO;
        }

        /// <summary>
        /// Deep copy
        /// </summary>
        /// <returns>Parser clone</returns>
        public override object Clone() {
            return new WizTemplateParser<T, U>(this);
        }

        /// <summary>
        /// Saves generated content to a specified file
        /// </summary>
        /// <param name="strOutFileName">Target file name</param>
        /// <param name="strContent">Generated content</param>
        protected override void SaveContentToFile(string strOutFileName, string strContent) {
            HelperDTE dteHelper = this.Helpers.DTEHelper;
            
            // Check for relative path
            if (!Path.IsPathRooted(strOutFileName)) {
                // Relative output names are resolved against the current project folder, not the
                // process working directory.
                strOutFileName = Path.Combine(dteHelper.ProjectPath, strOutFileName);
            }

            bool bSaveFile;
            if (!File.Exists(strOutFileName)) {
                // Output file doesn't exist - files have to be saved
                bSaveFile = true;
            }
            else {
                // The mode decides only whether an existing file is replaced; a file that does not
                // exist yet is always written.
                switch (dteHelper.ReplacingMode) {
                    case ReplacingMode.AskBeforeReplace:
                        // Even after "Yes to all", a file with identical content is not written
                        // again.
                        if (OverWriteAll) {
                            bSaveFile = !Utility.IsFileContentTheSame(strOutFileName, strContent);
                        }
                        else if (!CancelAll && !Utility.IsFileContentTheSame(strOutFileName, strContent)) {
                            DlgOverWriteFile dlg = new DlgOverWriteFile(OverWriteFileType.ExistingFile, strOutFileName);

                            DialogResultExt dlgresult = dlg.ShowDialog(System.Windows.Application.Current.MainWindow);
                            switch (dlgresult) {
                                case DialogResultExt.Yes:
                                    bSaveFile = true;
                                    break;

                                case DialogResultExt.YesToAll:
                                    bSaveFile = true;
                                    OverWriteAll = true;
                                    break;

                                case DialogResultExt.NoToAll:
                                    bSaveFile = false;
                                    CancelAll = true;
                                    break;

                                case DialogResultExt.No:
                                    bSaveFile = false;
                                    break;

                                default:
                                    throw new NotSupportedException("Dialog result not supported.");
                            }
                        }
                        else {
                            bSaveFile = false;
                        }
                        break;

                    case ReplacingMode.ReplaceWithoutPrompt:
                        bSaveFile = !Utility.IsFileContentTheSame(strOutFileName, strContent);
                        break;

                    // Any other replacing mode leaves existing files untouched.
                    default:
                        bSaveFile = false;
                        break;
                }

                // The read-only check runs only for an existing file that is about to be replaced,
                // and it has its own "to all" answers, separate from the overwrite answers.
                if (bSaveFile) {
                    FileInfo fileInfo = new FileInfo(strOutFileName);

                    if (fileInfo.IsReadOnly) {
                        if (OverWriteAllRO) {
                            fileInfo.IsReadOnly = false;
                        }
                        else if (CancelAllRO) {
                            bSaveFile = false;
                        }
                        else {
                            DlgOverWriteFile dlg = new DlgOverWriteFile(OverWriteFileType.ReadOnlyFile, strOutFileName);
                            DialogResultExt dlgresult = dlg.ShowDialog(System.Windows.Application.Current.MainWindow);
                            switch (dlgresult) {
                                case DialogResultExt.Yes:
                                    fileInfo.IsReadOnly = false;
                                    break;

                                case DialogResultExt.YesToAll:
                                    fileInfo.IsReadOnly = false;
                                    OverWriteAllRO = true;
                                    break;

                                case DialogResultExt.NoToAll:
                                    bSaveFile = false;
                                    CancelAllRO = true;
                                    break;

                                case DialogResultExt.No:
                                    bSaveFile = false;
                                    break;

                                default:
                                    throw new NotSupportedException("Dialog result not supported.");
                            }
                        }
                    }
                }
            }

            if (bSaveFile) {
                Utility.EnsureFileFolderExists(strOutFileName);
                base.SaveContentToFile(strOutFileName, strContent);
            }
            // The file is added to the project even when it was skipped, so the project always
            // lists every generated output.
            dteHelper.AddFileToProject(strOutFileName);
        }

        /// <summary>
        /// Call GenerateFile of a new parser instance
        /// </summary>
        /// <param name="strProjectName">Destination project name</param>
        /// <param name="strFileName">Template file name</param>
        /// <param name="strOutFileName">Output file name</param>
        /// <param name="arrGlbParams">User parameters array</param>
        public virtual void GenerateFileInProject(string strProjectName, string strFileName,
            string strOutFileName, params Object[] arrGlbParams) {

            // The work is done on a clone so that switching the project affects only that clone's
            // helpers, not this parser.
            WizTemplateParser<T, U> parser = (WizTemplateParser<T, U>)this.Clone();
            HelperContainerDTE helpers = parser.Helpers;
            HelperDTE dteHelper = helpers.DTEHelper;
            if (dteHelper.ChangeProject(strProjectName)) {
                parser.GenerateFileInt(strFileName, strOutFileName, arrGlbParams);
            }
            else {
                // Thrown when ChangeProject reports that no project has the given name.
                throw new ArgumentException(
                    string.Format("Unknown project - {0}", strProjectName),
                    "strProjectName");
            }
        }

        /// <summary>
        /// Determines whether the specified file exists.
        /// </summary>
        /// <param name="strFilePath">Full path to the file to check for existence.</param>
        /// <returns>
        /// 	<c>True</c> if file exists.
        /// </returns>
        public virtual bool FileExists(string strFilePath) {
            if (!Path.IsPathRooted(strFilePath)) {
                HelperDTE dteHelper = this.Helpers.DTEHelper;
                strFilePath = Path.Combine(dteHelper.ProjectPath, strFilePath);
            }

            bool bExists = File.Exists(strFilePath);

            return bExists;
        }
        
        /// <summary>
        /// Generates the specified file
        /// with replacing output files without prompt.
        /// </summary>
        /// <param name="strFileName">Template file to be generated</param>
        /// <param name="strOutFileName">Output generated file</param>        
        /// <param name="arrGlbParams">User global template parameters</param>
        public void GenerateFileNoReplacePrompt(string strFileName, string strOutFileName,
            params Object[] arrGlbParams) {

            // Save previous replacing mode
            HelperContainerDTE helpers = this.Helpers;
            HelperDTE dteHelper = helpers.DTEHelper;
            ReplacingMode replacingMode = dteHelper.ReplacingMode;

            // The mode is swapped only for this call; finally puts it back even when generation
            // throws.
            dteHelper.ReplacingMode = ReplacingMode.ReplaceWithoutPrompt;
            try {
                base.GenerateFile(strFileName, strOutFileName, arrGlbParams);
            }
            finally {
                // Restore previous replacing mode
                dteHelper.ReplacingMode = replacingMode;
            }
        }

        /// <summary>
        /// Removes all the pattern aplending code from the out file
        /// and add it in a new string to be called again and appended
        /// in the template process order.
        /// </summary>
        /// <param name="strOutFileName">Output generated file</param>
        /// <param name="strBeginAppendRegion">Begin region pattern comment</param>
        /// <param name="strEndAppendRegion">End regio pattern comment</param>
        /// <param name="arrGlbParams">User global template parameters</param>
        private void ProcessAppendingRegion(string strOutFileName,
            string strBeginAppendRegion, string strEndAppendRegion, 
            params Object[] arrGlbParams) {

            HelperContainerDTE helpers = this.Helpers;
            HelperDTE dteHelper = helpers.DTEHelper;
            ProjectItem projectItem;

            string strOutFileContent = "";
            string strFileName;
            string strWork;
            string strBeginMarker;
            int iStart, iTopStart, iTopEnd;

            projectItem = dteHelper.FindProjectItem(strOutFileName);

            // Can be located only inside the same project
            if (projectItem != null) {
                // The file is found through the project, so an output outside the current project
                // throws below.
                strOutFileContent = File.ReadAllText(projectItem.FileNames[0]);
                iStart = 0;
                // The marker is the begin comment, one space, then the fixed region text, which is
                // exactly the layout AppendFileToRegion writes.
                strBeginMarker = strBeginAppendRegion + " " + m_strAppendRegion;
                do {
                    iTopStart = strOutFileContent.IndexOf(strBeginMarker, iStart);
                    if (iTopStart != -1) {
                        // The text is rebuilt after each region, so everything before the
                        // marker, earlier template calls included, is kept.
                        strWork = strOutFileContent.Substring(0, iTopStart);
                        iTopEnd = iTopStart;
                        // The +1 skips the single space that AppendFileToRegion puts between the
                        // marker and the file name.
                        iStart = iTopEnd + strBeginMarker.Length + 1;
                        iTopEnd = strOutFileContent.IndexOf(strEndAppendRegion, iStart);
                        if (iTopEnd != -1) {
                            int iStop;

                            iStop = iTopEnd;
                            // The extracted name is the text between the marker and the end
                            // comment, minus the space AppendFileToRegion puts before the end comment.
                            strFileName = strOutFileContent.Substring(iStart, iStop - iStart - 1);
                            iStart = iTopEnd + strEndAppendRegion.Length;
                            // Each region found is replaced by a template call, so the next
                            // GenerateDoc run regenerates the appended content in its original
                            // position.
                            strWork = strWork + string.Format("<~=TemplateParser.AppendFileToRegion(@\"{0}\", \"{1}\", \"{2}\")~>",
                                strFileName, strBeginAppendRegion, strEndAppendRegion);
                            strWork = strWork + strOutFileContent.Substring(iStart);
                            // iStart moves to the same place in the rebuilt text: just after the call.
                            iStart += strWork.Length - strOutFileContent.Length;
                            strOutFileContent = strWork;
                        }
                    }
                } while ((iTopStart != -1) && (iStart < strOutFileContent.Length));

                // Save with no prompt
                ReplacingMode eReplacingMode = dteHelper.ReplacingMode;
                // The rebuilt template text overwrites the output file without a prompt; the
                // previous mode is restored in finally.
                dteHelper.ReplacingMode = ReplacingMode.ReplaceWithoutPrompt;
                try {
                    SaveContentToFile(strOutFileName, strOutFileContent);
                }
                finally {
                    dteHelper.ReplacingMode = eReplacingMode;
                }
            }
            else {
                throw new ArgumentException("Invalid file to update", "strOutFileName");
            }
        }

        /// <summary>
        /// Generates or updates existing file.
        /// Previous file content must be between the comments given in parameters
        /// </summary>
        /// <param name="strFileName">Template file to be generated</param>
        /// <param name="strOutFileName">Output generated file</param>
        /// <param name="strBeginAppendRegion">Comment at the begin of the append region</param>
        /// <param name="strEndAppendRegion">Comment at the end of the appen region</param>
        /// <param name="arrGlbParams">User global template parameters</param>
        public void GenerateOrUpdateFile(string strFileName, string strOutFileName, 
            string strBeginAppendRegion,     string strEndAppendRegion,     params Object[] arrGlbParams) {
            
            HelperContainerDTE helpers = this.Helpers;
            HelperDTE dteHelper = helpers.DTEHelper;
            ProjectItem projectItem = dteHelper.FindProjectItem(strOutFileName);

            // When the output already exists in the project, its regions are first turned into
            // template calls and the file itself is then parsed as the template.
            if (projectItem != null) {
                // Builds temp file content
                ProcessAppendingRegion(strOutFileName, strBeginAppendRegion, strEndAppendRegion);

                // Generates full file 
                SaveContentToFile(strOutFileName, base.GenerateDoc(projectItem.FileNames[0], false, arrGlbParams));
            }
            else {
                // New file is created
                base.GenerateFile(strFileName, strOutFileName, arrGlbParams);
            }
        }

        /// <summary>
        /// Method to be called by appen file actions
        /// </summary>
        /// <param name="strFileName">File appended</param>
        /// <param name="strBeginComment">Comment at the begin of the append region</param>
        /// <param name="strEndComment">Comment at the end of the append region</param>
        /// <param name="arrGlbParams">User global parameters passed to the template file</param>
        /// <returns>Generated file content</returns>
        public string AppendFileToRegion(string strFileName, 
            string strBeginComment, string strEndComment,
            params Object[] arrGlbParams) {

            // A null parameter array becomes an empty one, so GenerateDoc always receives an
            // array.
            if (arrGlbParams == null) {
                arrGlbParams = new Object[0];
            }
            string strGenContent = GenerateDoc(strFileName, false, arrGlbParams);
            // Writes the generated content followed by a trailer of begin comment, region text,
            // file name and end comment, which ProcessAppendingRegion later parses back.
            return strGenContent + "\r\n" +
            strBeginComment + " " + m_strAppendRegion + " " + strFileName + " " +strEndComment;
        }

        /// <summary>
        /// Generates the specified file. Template output generated - ONLY here DalteRia features can be used
        /// - <~=&gt; inside tempates.
        /// </summary>
        /// <param name="strFileName">Template file to be generated</param>
        /// <param name="strOutFileName">Output generated file</param>        
        /// <param name="arrGlbParams">User global template parameters</param>
        public override void GenerateFile(string strFileName, string strOutFileName,
            params Object[] arrGlbParams) {

            // Generation runs on a clone, and afterwards the four prompt answers are copied back
            // so later files in this run keep honouring "to all" choices.
            WizTemplateParser<T, U> parser = (WizTemplateParser<T, U>)this.Clone();
            parser.GenerateFileInt(strFileName, strOutFileName, arrGlbParams);
            OverWriteAll = parser.OverWriteAll;
            OverWriteAllRO = parser.OverWriteAllRO;
            CancelAll = parser.CancelAll;
            CancelAllRO = parser.CancelAllRO;
        }
    }
}
