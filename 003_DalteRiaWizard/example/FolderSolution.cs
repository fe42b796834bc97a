// Stand-in for Visual Studio's automation objects (EnvDTE) in the wizard's example host: a
// solution of projects whose items are the files and folders of a folder on disk. Only the
// members the wizards call work; the others throw.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Microsoft.VisualStudio.TemplateWizard;

namespace DalteRia.Wizard.Example
{
    /// <summary>
    /// The solution: its projects, and AddFromTemplate, which runs a template's wizard the way
    /// Visual Studio does.
    /// </summary>
    public partial class FolderSolution : EnvDTE80.Solution2, EnvDTE.Solution
    {
        /// <summary>
        /// The host handed to each wizard's RunStarted and to every project this solution creates.
        /// </summary>
        private FolderDte m_dte;

        public FolderSolution(FolderDte dte)
        {
            m_dte = dte;
            // The collection keeps the DTE so its own DTE member can return it.
            Projects = new FolderProjects(dte);
        }

        /// <summary>
        /// The projects in the order they were added; Count, Item and the enumerators all read this
        /// one list.
        /// </summary>
        public FolderProjects Projects { get; private set; }

        /// <summary>
        /// Runs the wizard of a .vstemplate: RunStarted with the replacements, each "|name=value"
        /// after the template path adding one, then the project or item is made, then RunFinished.
        /// A new project is a folder: the template's own files are not unfolded.
        /// </summary>
        public static void RunTemplate(FolderDte dte, string strTemplate, WizardRunKind eRunKind, Dictionary<string, string> dictReplacements, Func<EnvDTE.Project> createProject)
        {
            // Element 0 is the .vstemplate path, and any further parts are replacements. For
            // example, "C:\t\Lib.vstemplate|$x$=1|$y$=a=b" gives the path, $x$ = "1" and $y$ =
            // "a=b", because each part is split at its first '='.
            string[] arrParts = strTemplate.Split('|');
            foreach (string strPart in arrParts.Skip(1))
                dictReplacements[strPart.Substring(0, strPart.IndexOf('='))] = strPart.Substring(strPart.IndexOf('=') + 1);
            // The template file is loaded from the path alone, without the replacement parts.
            XElement template = XElement.Load(arrParts[0]);
            // Every lookup below uses the template's own root namespace, so elements are found
            // whatever namespace the root declares.
            XNamespace ns = template.Name.Namespace;
            XElement extension = template.Element(ns + "WizardExtension");
            // CustomParameter values are set after the path parts, so a template parameter wins
            // over a path replacement of the same name. Descendants finds these parameters at any
            // depth.
            foreach (XElement parameter in template.Descendants(ns + "CustomParameter"))
                dictReplacements[(string)parameter.Attribute("Name")] = (string)parameter.Attribute("Value");
            // The wizard is created by reflection from the Assembly and FullClassName under
            // WizardExtension. The assembly is loaded by name, so it must be resolvable from this
            // process.
            IWizard wizard = (IWizard)System.Reflection.Assembly.Load((string)extension.Element(ns + "Assembly")).CreateInstance((string)extension.Element(ns + "FullClassName"));

            // The only custom parameter passed is the template path, without its replacement
            // parts.
            wizard.RunStarted(dte, dictReplacements, eRunKind, new object[] { arrParts[0] });
            // The project is made after RunStarted, so the replacements are final by then. For an
            // item template the factory returns the existing project instead of making one.
            EnvDTE.Project project = createProject();
            // ProjectFinishedGenerating applies to project runs only; item runs go straight to
            // RunFinished.
            if (eRunKind == WizardRunKind.AsNewProject)
                wizard.ProjectFinishedGenerating(project);
            // Reached on every run that does not throw, after the project exists.
            wizard.RunFinished();
        }

        public EnvDTE.Project AddFromTemplate(string FileName, string Destination, string ProjectName, bool Exclusive)
        {
            // Assigned inside the factory lambda, so it holds the new project once RunTemplate
            // returns.
            FolderProject project = null;
            // Both project-name keys get the name unchanged, e.g. "My App" for each, and the
            // destination is passed as given. Replacements in the template path may override any
            // of them. Exclusive is not read.
            Dictionary<string, string> dictReplacements = new Dictionary<string, string>() { { "$projectname$", ProjectName }, { "$safeprojectname$", ProjectName }, { "$destinationdirectory$", Destination } };
            // The lambda creates and registers the project only when RunTemplate calls it, which
            // is after the wizard's RunStarted.
            RunTemplate(m_dte, FileName, WizardRunKind.AsNewProject, dictReplacements, () => project = AddProject(ProjectName, Destination));
            return project;
        }

        /// <summary> Opens the folder as a project holding every file and folder under it. </summary>
        public FolderProject AddProject(string strName, string strFolder)
        {
            // The constructor creates the folder if needed and loads every file and folder under
            // it.
            FolderProject project = new FolderProject(m_dte, strName, strFolder);
            // Appended, so the project's 1-based index in Projects equals the count after this
            // call.
            Projects.List.Add(project);
            return project;
        }

        /// <summary>
        /// No solution file is modelled, so both interfaces answer with an empty name.
        /// </summary>
        string EnvDTE80.Solution2.FullName { get { return ""; } }
        /// <summary>
        /// The count is read from the same list that AddProject appends to.
        /// </summary>
        int EnvDTE80.Solution2.Count { get { return Projects.List.Count; } }
        EnvDTE.Projects EnvDTE80.Solution2.Projects { get { return Projects; } }
        /// <summary>
        /// Delegates to FolderProjects.Item, which takes a 1-based position or an exact project
        /// name.
        /// </summary>
        EnvDTE.Project EnvDTE80.Solution2.Item(object index) { return ((EnvDTE.Projects)Projects).Item(index); }
        System.Collections.IEnumerator EnvDTE80.Solution2.GetEnumerator() { return Projects.List.GetEnumerator(); }
        /// <summary>
        /// The _Solution and Solution2 versions both forward to the same public method, so callers
        /// of either interface get the same result.
        /// </summary>
        EnvDTE.Project EnvDTE80.Solution2.AddFromTemplate(string FileName, string Destination, string ProjectName, bool Exclusive) { return AddFromTemplate(FileName, Destination, ProjectName, Exclusive); }
        string EnvDTE._Solution.FullName { get { return ""; } }
        int EnvDTE._Solution.Count { get { return Projects.List.Count; } }
        EnvDTE.Projects EnvDTE._Solution.Projects { get { return Projects; } }
        EnvDTE.Project EnvDTE._Solution.Item(object index) { return ((EnvDTE.Projects)Projects).Item(index); }
        System.Collections.IEnumerator EnvDTE._Solution.GetEnumerator() { return Projects.List.GetEnumerator(); }
        EnvDTE.Project EnvDTE._Solution.AddFromTemplate(string FileName, string Destination, string ProjectName, bool Exclusive) { return AddFromTemplate(FileName, Destination, ProjectName, Exclusive); }
        /// <summary>
        /// All three enumerators walk the project list in the order it was added.
        /// </summary>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return Projects.List.GetEnumerator(); }

        #region Not used by the wizards
        /// <summary>
        /// Each member from here to the end of the class throws NotImplementedException.
        /// </summary>
        EnvDTE.DTE EnvDTE80.Solution2.DTE { get { throw new NotImplementedException(); } }
        EnvDTE.DTE EnvDTE80.Solution2.Parent { get { throw new NotImplementedException(); } }
        string EnvDTE80.Solution2.FileName { get { throw new NotImplementedException(); } }
        EnvDTE.Properties EnvDTE80.Solution2.Properties { get { throw new NotImplementedException(); } }
        bool EnvDTE80.Solution2.IsDirty { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        bool EnvDTE80.Solution2.Saved { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        EnvDTE.Globals EnvDTE80.Solution2.Globals { get { throw new NotImplementedException(); } }
        EnvDTE.AddIns EnvDTE80.Solution2.AddIns { get { throw new NotImplementedException(); } }
        object EnvDTE80.Solution2.ExtenderNames { get { throw new NotImplementedException(); } }
        string EnvDTE80.Solution2.ExtenderCATID { get { throw new NotImplementedException(); } }
        bool EnvDTE80.Solution2.IsOpen { get { throw new NotImplementedException(); } }
        EnvDTE.SolutionBuild EnvDTE80.Solution2.SolutionBuild { get { throw new NotImplementedException(); } }
        void EnvDTE80.Solution2.SaveAs(string FileName) { throw new NotImplementedException(); }
        EnvDTE.Project EnvDTE80.Solution2.AddFromFile(string FileName, bool Exclusive) { throw new NotImplementedException(); }
        void EnvDTE80.Solution2.Open(string FileName) { throw new NotImplementedException(); }
        void EnvDTE80.Solution2.Close(bool SaveFirst) { throw new NotImplementedException(); }
        void EnvDTE80.Solution2.Remove(EnvDTE.Project proj) { throw new NotImplementedException(); }
        string EnvDTE80.Solution2.get_TemplatePath(string projectType) { throw new NotImplementedException(); }
        object EnvDTE80.Solution2.get_Extender(string extenderName) { throw new NotImplementedException(); }
        void EnvDTE80.Solution2.Create(string Destination, string Name) { throw new NotImplementedException(); }
        EnvDTE.ProjectItem EnvDTE80.Solution2.FindProjectItem(string FileName) { throw new NotImplementedException(); }
        string EnvDTE80.Solution2.ProjectItemsTemplatePath(string ProjectKind) { throw new NotImplementedException(); }
        EnvDTE.Project EnvDTE80.Solution2.AddSolutionFolder(string Name) { throw new NotImplementedException(); }
        string EnvDTE80.Solution2.GetProjectTemplate(string TemplateName, string Language) { throw new NotImplementedException(); }
        string EnvDTE80.Solution2.GetProjectItemTemplate(string TemplateName, string Language) { throw new NotImplementedException(); }
        EnvDTE.DTE EnvDTE._Solution.DTE { get { throw new NotImplementedException(); } }
        EnvDTE.DTE EnvDTE._Solution.Parent { get { throw new NotImplementedException(); } }
        string EnvDTE._Solution.FileName { get { throw new NotImplementedException(); } }
        EnvDTE.Properties EnvDTE._Solution.Properties { get { throw new NotImplementedException(); } }
        bool EnvDTE._Solution.IsDirty { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        string EnvDTE._Solution.get_TemplatePath(string ProjectType) { throw new NotImplementedException(); }
        bool EnvDTE._Solution.Saved { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        EnvDTE.Globals EnvDTE._Solution.Globals { get { throw new NotImplementedException(); } }
        EnvDTE.AddIns EnvDTE._Solution.AddIns { get { throw new NotImplementedException(); } }
        object EnvDTE._Solution.get_Extender(string ExtenderName) { throw new NotImplementedException(); }
        object EnvDTE._Solution.ExtenderNames { get { throw new NotImplementedException(); } }
        string EnvDTE._Solution.ExtenderCATID { get { throw new NotImplementedException(); } }
        bool EnvDTE._Solution.IsOpen { get { throw new NotImplementedException(); } }
        EnvDTE.SolutionBuild EnvDTE._Solution.SolutionBuild { get { throw new NotImplementedException(); } }
        void EnvDTE._Solution.SaveAs(string FileName) { throw new NotImplementedException(); }
        EnvDTE.Project EnvDTE._Solution.AddFromFile(string FileName, bool Exclusive) { throw new NotImplementedException(); }
        void EnvDTE._Solution.Open(string FileName) { throw new NotImplementedException(); }
        void EnvDTE._Solution.Close(bool SaveFirst) { throw new NotImplementedException(); }
        void EnvDTE._Solution.Remove(EnvDTE.Project proj) { throw new NotImplementedException(); }
        void EnvDTE._Solution.Create(string Destination, string Name) { throw new NotImplementedException(); }
        EnvDTE.ProjectItem EnvDTE._Solution.FindProjectItem(string FileName) { throw new NotImplementedException(); }
        string EnvDTE._Solution.ProjectItemsTemplatePath(string ProjectKind) { throw new NotImplementedException(); }
        #endregion
    }

    public partial class FolderProjects : EnvDTE.Projects
    {
        private EnvDTE.DTE m_dte;

        public FolderProjects(EnvDTE.DTE dte)
        {
            m_dte = dte;
            // Holds EnvDTE.Project, though AddProject adds only FolderProject instances.
            List = new List<EnvDTE.Project>();
        }

        public List<EnvDTE.Project> List { get; private set; }

        int EnvDTE.Projects.Count { get { return List.Count; } }
        EnvDTE.DTE EnvDTE.Projects.DTE { get { return m_dte; } }
        /// <summary>
        /// An int index is 1-based. A name must match exactly, including case, and First throws
        /// InvalidOperationException when no project matches; the item lookup returns null in that
        /// case instead.
        /// </summary>
        EnvDTE.Project EnvDTE.Projects.Item(object index) { return (index is int) ? List[(int)index - 1] : List.First(p => p.Name == (string)index); }
        System.Collections.IEnumerator EnvDTE.Projects.GetEnumerator() { return List.GetEnumerator(); }
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return List.GetEnumerator(); }

        #region Not used by the wizards
        EnvDTE.DTE EnvDTE.Projects.Parent { get { throw new NotImplementedException(); } }
        EnvDTE.Properties EnvDTE.Projects.Properties { get { throw new NotImplementedException(); } }
        string EnvDTE.Projects.Kind { get { throw new NotImplementedException(); } }
        #endregion
    }

}
