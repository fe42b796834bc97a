// Stand-in for Visual Studio's automation objects (EnvDTE) in the wizard's example host: a
// solution of projects whose items are the files and folders of a folder on disk. Only the
// members the wizards call work; the others throw.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace DalteRia.Wizard.Example
{
    /// <summary>
    /// A C# project over a folder. Its properties are those of a Visual Studio project that the
    /// wizards read; it targets .NET Framework 4.5.
    /// </summary>
    public partial class FolderProject : EnvDTE.Project
    {
        /// <summary>
        /// The host object this project hands out as its DTE. The same instance goes to the globals
        /// and is returned through EnvDTE.Project.DTE.
        /// </summary>
        private FolderDte m_dte;

        public FolderProject(FolderDte dte, string strName, string strFolder)
        {
            m_dte = dte;
            Name = strName;
            // Folder is made absolute because FolderProjectItems.AddFromFile uses a plain prefix
            // test against it to decide whether a file lies inside the project. A relative folder
            // would never match the absolute paths that test compares.
            Folder = Path.GetFullPath(strFolder);
            // The folder is created before the item scan below. A project over a path that does
            // not exist yet then starts empty instead of failing in
            // Directory.GetFileSystemEntries. An existing folder is left as it is.
            Directory.CreateDirectory(Folder);
            Globals = new FolderGlobals(dte);
            Properties = new FolderProperties(this);
            // FullPath ends in a separator, as a folder path does. For example, a folder of
            // C:\work\App gives "C:\work\App\".
            Properties.Set("FullPath", Folder + Path.DirectorySeparatorChar);
            // The root namespace and the output file name both come from the project name, so
            // "App" gives namespace "App" and "App.dll".
            Properties.Set("RootNamespace", strName);
            Properties.Set("TargetFramework", "262149");
            Properties.Set("OutputFileName", strName + ".dll");
            // Built last, once Folder is set. The scan reads the whole tree under the folder at
            // this moment. Files made on disk later appear only when added through AddFromFile or
            // AddFolder.
            ProjectItems = new FolderProjectItems(this, null, Folder);
        }

        public string Name { get; private set; }
        public string Folder { get; private set; }
        public FolderGlobals Globals { get; private set; }
        public FolderProperties Properties { get; private set; }
        public FolderProjectItems ProjectItems { get; private set; }

        string EnvDTE.Project.Name { get { return Name; } set { throw new NotImplementedException(); } }
        /// <summary>
        /// Only a path is built, e.g. "C:\work\App\App.csproj"; no project file is read or written.
        /// </summary>
        string EnvDTE.Project.FullName { get { return Path.Combine(Folder, Name + ".csproj"); } }
        /// <summary>
        /// The relative form, e.g. "App\App.csproj", is built from the name alone.
        /// </summary>
        string EnvDTE.Project.UniqueName { get { return Path.Combine(Name, Name + ".csproj"); } }
        string EnvDTE.Project.Kind { get { return "{FAE04EC0-301F-11D3-BF4B-00C04F79EFBC}"; } }
        EnvDTE.DTE EnvDTE.Project.DTE { get { return m_dte; } }
        EnvDTE.ProjectItems EnvDTE.Project.ProjectItems { get { return ProjectItems; } }
        EnvDTE.Properties EnvDTE.Project.Properties { get { return Properties; } }
        EnvDTE.Globals EnvDTE.Project.Globals { get { return Globals; } }
        /// <summary>
        /// A new object is returned on each read. Its only working member is the language, which is
        /// always C#.
        /// </summary>
        EnvDTE.CodeModel EnvDTE.Project.CodeModel { get { return new FolderCodeModel(); } }
        /// <summary>
        /// Null marks a top-level project that is not nested under another item.
        /// </summary>
        EnvDTE.ProjectItem EnvDTE.Project.ParentProjectItem { get { return null; } }

        #region Not used by the wizards
        /// <summary>
        /// Each member from here to the end of the class throws NotImplementedException, so a
        /// wizard that reaches one fails immediately.
        /// </summary>
        string EnvDTE.Project.FileName { get { throw new NotImplementedException(); } }
        bool EnvDTE.Project.IsDirty { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        EnvDTE.Projects EnvDTE.Project.Collection { get { throw new NotImplementedException(); } }
        object EnvDTE.Project.Object { get { throw new NotImplementedException(); } }
        object EnvDTE.Project.get_Extender(string ExtenderName) { throw new NotImplementedException(); }
        object EnvDTE.Project.ExtenderNames { get { throw new NotImplementedException(); } }
        string EnvDTE.Project.ExtenderCATID { get { throw new NotImplementedException(); } }
        bool EnvDTE.Project.Saved { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        EnvDTE.ConfigurationManager EnvDTE.Project.ConfigurationManager { get { throw new NotImplementedException(); } }
        void EnvDTE.Project.SaveAs(string NewFileName) { throw new NotImplementedException(); }
        void EnvDTE.Project.Save(string FileName) { throw new NotImplementedException(); }
        void EnvDTE.Project.Delete() { throw new NotImplementedException(); }
        #endregion
    }

    public partial class FolderCodeModel : EnvDTE.CodeModel
    {
        /// <summary>
        /// The only member of this class that answers; every other member throws.
        /// </summary>
        string EnvDTE.CodeModel.Language { get { return EnvDTE.CodeModelLanguageConstants.vsCMLanguageCSharp; } }

        #region Not used by the wizards
        EnvDTE.DTE EnvDTE.CodeModel.DTE { get { throw new NotImplementedException(); } }
        EnvDTE.Project EnvDTE.CodeModel.Parent { get { throw new NotImplementedException(); } }
        EnvDTE.CodeElements EnvDTE.CodeModel.CodeElements { get { throw new NotImplementedException(); } }
        bool EnvDTE.CodeModel.IsCaseSensitive { get { throw new NotImplementedException(); } }
        EnvDTE.CodeType EnvDTE.CodeModel.CodeTypeFromFullName(string Name) { throw new NotImplementedException(); }
        EnvDTE.CodeNamespace EnvDTE.CodeModel.AddNamespace(string Name, object Location, object Position) { throw new NotImplementedException(); }
        EnvDTE.CodeClass EnvDTE.CodeModel.AddClass(string Name, object Location, object Position, object Bases, object ImplementedInterfaces, EnvDTE.vsCMAccess Access) { throw new NotImplementedException(); }
        EnvDTE.CodeInterface EnvDTE.CodeModel.AddInterface(string Name, object Location, object Position, object Bases, EnvDTE.vsCMAccess Access) { throw new NotImplementedException(); }
        EnvDTE.CodeFunction EnvDTE.CodeModel.AddFunction(string Name, object Location, EnvDTE.vsCMFunction Kind, object Type, object Position, EnvDTE.vsCMAccess Access) { throw new NotImplementedException(); }
        EnvDTE.CodeVariable EnvDTE.CodeModel.AddVariable(string Name, object Location, object Type, object Position, EnvDTE.vsCMAccess Access) { throw new NotImplementedException(); }
        EnvDTE.CodeStruct EnvDTE.CodeModel.AddStruct(string Name, object Location, object Position, object Bases, object ImplementedInterfaces, EnvDTE.vsCMAccess Access) { throw new NotImplementedException(); }
        EnvDTE.CodeEnum EnvDTE.CodeModel.AddEnum(string Name, object Location, object Position, object Bases, EnvDTE.vsCMAccess Access) { throw new NotImplementedException(); }
        EnvDTE.CodeDelegate EnvDTE.CodeModel.AddDelegate(string Name, object Location, object Type, object Position, EnvDTE.vsCMAccess Access) { throw new NotImplementedException(); }
        EnvDTE.CodeAttribute EnvDTE.CodeModel.AddAttribute(string Name, object Location, string Value, object Position) { throw new NotImplementedException(); }
        void EnvDTE.CodeModel.Remove(object Element) { throw new NotImplementedException(); }
        bool EnvDTE.CodeModel.IsValidID(string Name) { throw new NotImplementedException(); }
        EnvDTE.CodeTypeRef EnvDTE.CodeModel.CreateCodeTypeRef(object Type) { throw new NotImplementedException(); }
        #endregion
    }

}
