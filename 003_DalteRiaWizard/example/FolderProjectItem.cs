// Stand-in for Visual Studio's automation objects (EnvDTE) in the wizard's example host: a
// solution of projects whose items are the files and folders of a folder on disk. Only the
// members the wizards call work; the others throw.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.VisualStudio.TemplateWizard;

namespace DalteRia.Wizard.Example
{
    /// <summary>
    /// The items of a project or of a folder item: the files and folders under its folder.
    /// </summary>
    public partial class FolderProjectItems : EnvDTE.ProjectItems
    {
        /// <summary>
        /// The project that owns every item in this collection, however deep it is. AddFromFile
        /// starts from this project's root items when a file lies inside the project folder.
        /// </summary>
        private FolderProject m_project;
        /// <summary>
        /// Null for the project's root collection; otherwise, the folder item whose children these
        /// are. Parent falls back to the project when this is null.
        /// </summary>
        private FolderProjectItem m_parent;
        /// <summary>
        /// The disk folder these items list. AddFromFile compares it with a file's own folder to
        /// decide whether the file is a link.
        /// </summary>
        private string m_strFolder;

        public FolderProjectItems(FolderProject project, FolderProjectItem parent, string strFolder)
        {
            m_project = project;
            m_parent = parent;
            m_strFolder = strFolder;
            List = new List<FolderProjectItem>();
            // Entries are sorted by path with the default string comparison, and that order fixes
            // the 1-based indexes of Item. Each folder entry scans its own folder in its
            // constructor, so the whole tree is read here.
            foreach (string strPath in Directory.GetFileSystemEntries(strFolder).OrderBy(s => s))
                List.Add(new FolderProjectItem(project, this, strPath));
        }

        public List<FolderProjectItem> List { get; private set; }

        /// <summary>
        /// Adds a file: one under the project's folder goes in the folder items of its path, another
        /// is linked here. A file already in the project is not added twice.
        /// </summary>
        public FolderProjectItem AddFromFile(string FileName)
        {
            // Backslashes become the platform separator before the path is made absolute. A
            // relative name such as "sub\A.cs" is therefore resolved against the current directory
            // on any platform.
            string strPath = Path.GetFullPath(FileName.Replace('\\', Path.DirectorySeparatorChar));
            FolderProjectItems items = this;
            if (strPath.StartsWith(m_project.Folder + Path.DirectorySeparatorChar))
            {
                items = m_project.ProjectItems;
                // Example: project folder C:\work\App and file C:\work\App\a\b\C.cs give the parts
                // a, b and C.cs. The loop walks a, then b, from the root items and adds a folder
                // item wherever one is missing. Each such folder must exist on disk, because only
                // then does a new folder item get child items to walk into.
                string[] arrParts = strPath.Substring(m_project.Folder.Length + 1).Split(Path.DirectorySeparatorChar);
                foreach (string strFolder in arrParts.Take(arrParts.Length - 1))
                    items = items.GetOrAdd(Path.Combine(items.m_strFolder, strFolder), false).ProjectItems;
            }
            // The file is a link only when its own folder differs from the collection it lands in.
            // C:\work\App\a\b\C.cs lands in the items of C:\work\App\a\b, so it is not a link.
            // C:\other\D.cs added to the root items of C:\work\App is a link and stays in that
            // collection.
            return items.GetOrAdd(strPath, items.m_strFolder != Path.GetDirectoryName(strPath));
        }

        private FolderProjectItem GetOrAdd(string strPath, bool bLink)
        {
            // The lookup is by exact, case-sensitive full path. An item already present is
            // returned unchanged and keeps its IsLink value, so adding a file twice yields one
            // item.
            FolderProjectItem item = List.FirstOrDefault(i => i.Path == strPath);
            if (item == null)
            {
                item = new FolderProjectItem(m_project, this, strPath);
                // This overrides the false that the item's constructor sets.
                item.Properties.Set("IsLink", bLink);
                List.Add(item);
            }
            return item;
        }

        int EnvDTE.ProjectItems.Count { get { return List.Count; } }
        /// <summary>
        /// The cast to object lets ?? choose between two unrelated types: the folder item for a
        /// nested collection, the project for the root.
        /// </summary>
        object EnvDTE.ProjectItems.Parent { get { return (object)m_parent ?? m_project; } }
        EnvDTE.Project EnvDTE.ProjectItems.ContainingProject { get { return m_project; } }
        /// <summary>
        /// An int index is 1-based, so Item(1) is the first entry. Any other index is taken as a
        /// name and matched without regard to case. A name that no item has gives null.
        /// </summary>
        EnvDTE.ProjectItem EnvDTE.ProjectItems.Item(object index) { return (index is int) ? List[(int)index - 1] : List.FirstOrDefault(i => string.Equals(i.Name, (string)index, StringComparison.OrdinalIgnoreCase)); }
        System.Collections.IEnumerator EnvDTE.ProjectItems.GetEnumerator() { return List.GetEnumerator(); }
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return List.GetEnumerator(); }
        EnvDTE.ProjectItem EnvDTE.ProjectItems.AddFromFile(string FileName) { return AddFromFile(FileName); }
        /// <summary>
        /// The folder is created on disk first so the new item's constructor finds it and gives it
        /// a child collection, which makes it a folder item. An existing folder or item is reused.
        /// </summary>
        EnvDTE.ProjectItem EnvDTE.ProjectItems.AddFolder(string Name, string Kind) { Directory.CreateDirectory(Path.Combine(m_strFolder, Name)); return GetOrAdd(Path.Combine(m_strFolder, Name), false); }
        /// <summary> Runs an item template's wizard on this project (see FolderSolution.RunTemplate). </summary>
        EnvDTE.ProjectItem EnvDTE.ProjectItems.AddFromTemplate(string FileName, string Name) { FolderSolution.RunTemplate((FolderDte)((EnvDTE.Project)m_project).DTE, FileName, WizardRunKind.AsNewItem, new Dictionary<string, string>() { { "$rootname$", Name }, { "$safeitemname$", Path.GetFileNameWithoutExtension(Name) } }, () => m_project); return null; }

        #region Not used by the wizards
        EnvDTE.DTE EnvDTE.ProjectItems.DTE { get { throw new NotImplementedException(); } }
        string EnvDTE.ProjectItems.Kind { get { throw new NotImplementedException(); } }
        EnvDTE.ProjectItem EnvDTE.ProjectItems.AddFromDirectory(string Directory) { throw new NotImplementedException(); }
        EnvDTE.ProjectItem EnvDTE.ProjectItems.AddFromFileCopy(string FilePath) { throw new NotImplementedException(); }
        #endregion
    }

    /// <summary>
    /// A file or folder of a project.
    /// </summary>
    public partial class FolderProjectItem : EnvDTE.ProjectItem
    {
        private FolderProject m_project;
        /// <summary>
        /// The collection that holds this item; Remove and Delete take the item out of that
        /// collection's list.
        /// </summary>
        private FolderProjectItems m_collection;

        public FolderProjectItem(FolderProject project, FolderProjectItems collection, string strPath)
        {
            m_project = project;
            m_collection = collection;
            Path = strPath;
            Properties = new FolderProperties(this);
            // FullPath is the item's path exactly as given. For a folder it has no trailing
            // separator, unlike the project's FullPath.
            Properties.Set("FullPath", strPath);
            Properties.Set("IsLink", false);
            // Only a path ending in ".cs", compared with case, is marked Compile. Everything else,
            // folders included, is Content, e.g. "A.CS" or "Page.xaml".
            Properties.Set("ItemType", strPath.EndsWith(".cs") ? "Compile" : "Content");
            Properties.Set("CopyToOutputDirectory", 0);
            // Only a directory that exists at this moment gets a child collection, which scans it
            // in turn. A file, or a folder not yet on disk, gets null, and Kind then reports it as
            // a file.
            ProjectItems = Directory.Exists(strPath) ? new FolderProjectItems(project, this, strPath) : null;
        }

        public string Path { get; private set; }
        public string Name { get { return System.IO.Path.GetFileName(Path); } }
        public FolderProperties Properties { get; private set; }
        public FolderProjectItems ProjectItems { get; private set; }

        string EnvDTE.ProjectItem.Name { get { return Name; } set { throw new NotImplementedException(); } }
        /// <summary>
        /// Every index gives the one path, in line with FileCount of 1.
        /// </summary>
        string EnvDTE.ProjectItem.get_FileNames(short index) { return Path; }
        short EnvDTE.ProjectItem.FileCount { get { return 1; } }
        string EnvDTE.ProjectItem.Kind { get { return (ProjectItems != null) ? EnvDTE.Constants.vsProjectItemKindPhysicalFolder : EnvDTE.Constants.vsProjectItemKindPhysicalFile; } }
        EnvDTE.ProjectItems EnvDTE.ProjectItem.Collection { get { return m_collection; } }
        EnvDTE.ProjectItems EnvDTE.ProjectItem.ProjectItems { get { return ProjectItems; } }
        EnvDTE.Properties EnvDTE.ProjectItem.Properties { get { return Properties; } }
        EnvDTE.DTE EnvDTE.ProjectItem.DTE { get { return ((EnvDTE.Project)m_project).DTE; } }
        EnvDTE.Project EnvDTE.ProjectItem.ContainingProject { get { return m_project; } }
        EnvDTE.Project EnvDTE.ProjectItem.SubProject { get { return null; } }
        /// <summary>
        /// Removes the item from its collection only; the file or folder stays on disk.
        /// </summary>
        void EnvDTE.ProjectItem.Remove() { m_collection.List.Remove(this); }
        /// <summary>
        /// A folder item is deleted from disk with everything under it; a file item deletes just
        /// the file. The item leaves its collection first, even if the disk delete then throws.
        /// </summary>
        void EnvDTE.ProjectItem.Delete() { m_collection.List.Remove(this); if (ProjectItems != null) Directory.Delete(Path, true); else File.Delete(Path); }

        #region Not used by the wizards
        bool EnvDTE.ProjectItem.IsDirty { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        bool EnvDTE.ProjectItem.get_IsOpen(string ViewKind) { throw new NotImplementedException(); }
        object EnvDTE.ProjectItem.Object { get { throw new NotImplementedException(); } }
        object EnvDTE.ProjectItem.get_Extender(string ExtenderName) { throw new NotImplementedException(); }
        object EnvDTE.ProjectItem.ExtenderNames { get { throw new NotImplementedException(); } }
        string EnvDTE.ProjectItem.ExtenderCATID { get { throw new NotImplementedException(); } }
        bool EnvDTE.ProjectItem.Saved { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        EnvDTE.ConfigurationManager EnvDTE.ProjectItem.ConfigurationManager { get { throw new NotImplementedException(); } }
        EnvDTE.FileCodeModel EnvDTE.ProjectItem.FileCodeModel { get { throw new NotImplementedException(); } }
        EnvDTE.Document EnvDTE.ProjectItem.Document { get { throw new NotImplementedException(); } }
        bool EnvDTE.ProjectItem.SaveAs(string NewFileName) { throw new NotImplementedException(); }
        EnvDTE.Window EnvDTE.ProjectItem.Open(string ViewKind) { throw new NotImplementedException(); }
        void EnvDTE.ProjectItem.ExpandView() { throw new NotImplementedException(); }
        void EnvDTE.ProjectItem.Save(string FileName) { throw new NotImplementedException(); }
        #endregion
    }

}
