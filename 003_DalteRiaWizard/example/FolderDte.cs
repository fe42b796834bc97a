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
    /// The automation object: the solution, the globals, the selection (what Solution Explorer has
    /// selected) and a status bar.
    /// </summary>
    public partial class FolderDte : EnvDTE.DTE
    {
        /// <summary> strVisualStudioDir: the folder of devenv.exe, the $VsInstallDir$ of the test contexts. </summary>
        public FolderDte(string strVisualStudioDir)
        {
            // Each automation object is made once here and handed out by the interface getters, so
            // a wizard sees the same solution, globals and status bar on every access.
            VisualStudioDir = strVisualStudioDir;
            Solution = new FolderSolution(this);
            Globals = new FolderGlobals(this);
            StatusBar = new FolderStatusBar();
            // Both selection lists start empty. Callers fill these public lists, and the wizards
            // read them through ActiveSolutionProjects and SelectedItems.
            ActiveProjects = new List<EnvDTE.Project>();
            SelectedProjectItems = new List<EnvDTE.ProjectItem>();
        }

        /// <summary>
        /// Used only to build FullName.
        /// </summary>
        public string VisualStudioDir { get; private set; }
        public FolderSolution Solution { get; private set; }
        public FolderGlobals Globals { get; private set; }
        public FolderStatusBar StatusBar { get; private set; }
        /// <summary> The projects selected in Solution Explorer. </summary>
        public List<EnvDTE.Project> ActiveProjects { get; private set; }
        /// <summary> The items selected in Solution Explorer. </summary>
        public List<EnvDTE.ProjectItem> SelectedProjectItems { get; private set; }

        /// <summary>
        /// Version is a fixed string, so the wizards always see the same value.
        /// </summary>
        string EnvDTE.DTE.Version { get { return "16.0"; } }
        /// <summary>
        /// FullName is the executable inside VisualStudioDir; for example, a directory C:\VS gives
        /// C:\VS\devenv.exe.
        /// </summary>
        string EnvDTE.DTE.FullName { get { return Path.Combine(VisualStudioDir, "devenv.exe"); } }
        /// <summary>
        /// The EnvDTE property is typed object, so a new object array copied from the list is
        /// returned; later changes to ActiveProjects do not reach an array already handed out.
        /// </summary>
        object EnvDTE.DTE.ActiveSolutionProjects { get { return ActiveProjects.ToArray<object>(); } }
        EnvDTE.Globals EnvDTE.DTE.Globals { get { return Globals; } }
        EnvDTE.Solution EnvDTE.DTE.Solution { get { return Solution; } }
        EnvDTE.StatusBar EnvDTE.DTE.StatusBar { get { return StatusBar; } }
        /// <summary>
        /// Each call makes a new wrapper around the live SelectedProjectItems list, so later
        /// changes to the list show through a wrapper already returned.
        /// </summary>
        EnvDTE.SelectedItems EnvDTE.DTE.SelectedItems { get { return new FolderSelectedItems(SelectedProjectItems); } }
        /// <summary> Building the solution builds nothing here: the generated code is only written. </summary>
        void EnvDTE.DTE.ExecuteCommand(string CommandName, string CommandArgs) { if (CommandName != "Build.RebuildSolution") throw new NotImplementedException(CommandName); }

        #region Not used by the wizards
        /// <summary>
        /// These members throw NotImplementedException, so any use beyond what the wizards call
        /// fails at once instead of returning a value that means nothing.
        /// </summary>
        string EnvDTE.DTE.Name { get { throw new NotImplementedException(); } }
        string EnvDTE.DTE.FileName { get { throw new NotImplementedException(); } }
        object EnvDTE.DTE.CommandBars { get { throw new NotImplementedException(); } }
        EnvDTE.Windows EnvDTE.DTE.Windows { get { throw new NotImplementedException(); } }
        EnvDTE.Events EnvDTE.DTE.Events { get { throw new NotImplementedException(); } }
        EnvDTE.AddIns EnvDTE.DTE.AddIns { get { throw new NotImplementedException(); } }
        EnvDTE.Window EnvDTE.DTE.MainWindow { get { throw new NotImplementedException(); } }
        EnvDTE.Window EnvDTE.DTE.ActiveWindow { get { throw new NotImplementedException(); } }
        EnvDTE.vsDisplay EnvDTE.DTE.DisplayMode { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        EnvDTE.Commands EnvDTE.DTE.Commands { get { throw new NotImplementedException(); } }
        EnvDTE.Properties EnvDTE.DTE.get_Properties(string Category, string Page) { throw new NotImplementedException(); }
        string EnvDTE.DTE.CommandLineArguments { get { throw new NotImplementedException(); } }
        bool EnvDTE.DTE.get_IsOpenFile(string ViewKind, string FileName) { throw new NotImplementedException(); }
        EnvDTE.DTE EnvDTE.DTE.DTE { get { throw new NotImplementedException(); } }
        int EnvDTE.DTE.LocaleID { get { throw new NotImplementedException(); } }
        EnvDTE.WindowConfigurations EnvDTE.DTE.WindowConfigurations { get { throw new NotImplementedException(); } }
        EnvDTE.Documents EnvDTE.DTE.Documents { get { throw new NotImplementedException(); } }
        EnvDTE.Document EnvDTE.DTE.ActiveDocument { get { throw new NotImplementedException(); } }
        bool EnvDTE.DTE.UserControl { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        EnvDTE.ObjectExtenders EnvDTE.DTE.ObjectExtenders { get { throw new NotImplementedException(); } }
        EnvDTE.Find EnvDTE.DTE.Find { get { throw new NotImplementedException(); } }
        EnvDTE.vsIDEMode EnvDTE.DTE.Mode { get { throw new NotImplementedException(); } }
        EnvDTE.ItemOperations EnvDTE.DTE.ItemOperations { get { throw new NotImplementedException(); } }
        EnvDTE.UndoContext EnvDTE.DTE.UndoContext { get { throw new NotImplementedException(); } }
        EnvDTE.Macros EnvDTE.DTE.Macros { get { throw new NotImplementedException(); } }
        EnvDTE.DTE EnvDTE.DTE.MacrosIDE { get { throw new NotImplementedException(); } }
        string EnvDTE.DTE.RegistryRoot { get { throw new NotImplementedException(); } }
        EnvDTE.DTE EnvDTE.DTE.Application { get { throw new NotImplementedException(); } }
        EnvDTE.ContextAttributes EnvDTE.DTE.ContextAttributes { get { throw new NotImplementedException(); } }
        EnvDTE.SourceControl EnvDTE.DTE.SourceControl { get { throw new NotImplementedException(); } }
        bool EnvDTE.DTE.SuppressUI { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        EnvDTE.Debugger EnvDTE.DTE.Debugger { get { throw new NotImplementedException(); } }
        string EnvDTE.DTE.Edition { get { throw new NotImplementedException(); } }
        void EnvDTE.DTE.Quit() { throw new NotImplementedException(); }
        object EnvDTE.DTE.GetObject(string Name) { throw new NotImplementedException(); }
        EnvDTE.Window EnvDTE.DTE.OpenFile(string ViewKind, string FileName) { throw new NotImplementedException(); }
        EnvDTE.wizardResult EnvDTE.DTE.LaunchWizard(string VSZFile, ref object[] ContextParams) { throw new NotImplementedException(); }
        string EnvDTE.DTE.SatelliteDllPath(string Path, string Name) { throw new NotImplementedException(); }
        #endregion
    }

    public partial class FolderGlobals : EnvDTE.Globals
    {
        /// <summary>
        /// The variable store. Names use the default string comparer, so they are case-sensitive.
        /// </summary>
        private Dictionary<string, object> m_dictValues = new Dictionary<string, object>();
        private EnvDTE.DTE m_dte;

        public FolderGlobals(EnvDTE.DTE dte)
        {
            // Kept only so that EnvDTE.Globals.DTE can return it.
            m_dte = dte;
        }

        public object this[string strName]
        {
            // A missing name reads as null instead of throwing, because TryGetValue leaves value
            // at its default.
            get { object value; m_dictValues.TryGetValue(strName, out value); return value; }
            // Setting overwrites an existing name or adds a new one. Setting null keeps the name,
            // so VariableExists stays true.
            set { m_dictValues[strName] = value; }
        }

        EnvDTE.DTE EnvDTE.Globals.DTE { get { return m_dte; } }
        /// <summary>
        /// The interface indexer goes through the public one, so both share one store.
        /// </summary>
        object EnvDTE.Globals.this[string VariableName] { get { return this[VariableName]; } set { this[VariableName] = value; } }
        /// <summary>
        /// True once a name has been set at least once, even if it was set to null.
        /// </summary>
        bool EnvDTE.Globals.get_VariableExists(string Name) { return m_dictValues.ContainsKey(Name); }

        #region Not used by the wizards
        /// <summary>
        /// Persistence and the list of names are not kept, so these members throw.
        /// </summary>
        object EnvDTE.Globals.Parent { get { throw new NotImplementedException(); } }
        bool EnvDTE.Globals.get_VariablePersists(string VariableName) { throw new NotImplementedException(); }
        void EnvDTE.Globals.set_VariablePersists(string VariableName, bool value) { throw new NotImplementedException(); }
        object EnvDTE.Globals.VariableNames { get { throw new NotImplementedException(); } }
        #endregion
    }

    public partial class FolderStatusBar : EnvDTE.StatusBar
    {
        /// <summary>
        /// The status text is a plain auto property: whatever a wizard writes is kept and can be
        /// read back.
        /// </summary>
        string EnvDTE.StatusBar.Text { get; set; }

        #region Not used by the wizards
        /// <summary>
        /// Every other status bar member throws, so only Text can be used.
        /// </summary>
        EnvDTE.DTE EnvDTE.StatusBar.DTE { get { throw new NotImplementedException(); } }
        EnvDTE.DTE EnvDTE.StatusBar.Parent { get { throw new NotImplementedException(); } }
        void EnvDTE.StatusBar.Clear() { throw new NotImplementedException(); }
        void EnvDTE.StatusBar.Animate(bool On, object AnimationType) { throw new NotImplementedException(); }
        void EnvDTE.StatusBar.Progress(bool InProgress, string Label, int AmountCompleted, int Total) { throw new NotImplementedException(); }
        void EnvDTE.StatusBar.SetXYWidthHeight(int X, int Y, int Width, int Height) { throw new NotImplementedException(); }
        void EnvDTE.StatusBar.SetLineColumnCharacter(int Line, int Column, int Character) { throw new NotImplementedException(); }
        void EnvDTE.StatusBar.Highlight(bool Highlight) { throw new NotImplementedException(); }
        bool EnvDTE.StatusBar.ShowTextUpdates(bool TextUpdates) { throw new NotImplementedException(); }
        #endregion
    }

    public partial class FolderSelectedItems : EnvDTE.SelectedItems
    {
        private List<EnvDTE.ProjectItem> m_listItems;

        public FolderSelectedItems(List<EnvDTE.ProjectItem> listItems)
        {
            // The list is kept by reference, so Count and the items follow later changes to it.
            m_listItems = listItems;
        }

        int EnvDTE.SelectedItems.Count { get { return m_listItems.Count; } }
        /// <summary>
        /// Item takes a 1-based index, so index 1 gives the list's first entry. The index must be a
        /// boxed int; an index of another type, such as a short, fails the cast.
        /// </summary>
        EnvDTE.SelectedItem EnvDTE.SelectedItems.Item(object index) { return new FolderSelectedItem(m_listItems[(int)index - 1]); }
        /// <summary>
        /// Enumeration is lazy: each item is wrapped in a new FolderSelectedItem as it is reached.
        /// </summary>
        System.Collections.IEnumerator EnvDTE.SelectedItems.GetEnumerator() { return m_listItems.Select(i => new FolderSelectedItem(i)).GetEnumerator(); }
        /// <summary>
        /// The non-generic IEnumerable goes through the EnvDTE enumerator, so foreach over either
        /// interface yields the same kind of wrapper.
        /// </summary>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return ((EnvDTE.SelectedItems)this).GetEnumerator(); }

        #region Not used by the wizards
        /// <summary>
        /// Parent and DTE throw, so there is no link from the selection back to FolderDte.
        /// </summary>
        EnvDTE.DTE EnvDTE.SelectedItems.Parent { get { throw new NotImplementedException(); } }
        EnvDTE.DTE EnvDTE.SelectedItems.DTE { get { throw new NotImplementedException(); } }
        bool EnvDTE.SelectedItems.MultiSelect { get { throw new NotImplementedException(); } }
        EnvDTE.SelectionContainer EnvDTE.SelectedItems.SelectionContainer { get { throw new NotImplementedException(); } }
        #endregion
    }

    public partial class FolderSelectedItem : EnvDTE.SelectedItem
    {
        private EnvDTE.ProjectItem m_item;

        public FolderSelectedItem(EnvDTE.ProjectItem item)
        {
            m_item = item;
        }

        /// <summary>
        /// The wrapper copies nothing; ProjectItem returns the wrapped item itself.
        /// </summary>
        EnvDTE.ProjectItem EnvDTE.SelectedItem.ProjectItem { get { return m_item; } }
        /// <summary>
        /// Name is read from the project item on each call, so a renamed item shows its new name.
        /// </summary>
        string EnvDTE.SelectedItem.Name { get { return m_item.Name; } }

        #region Not used by the wizards
        /// <summary>
        /// Collection, Project and Info are not kept, so these members throw.
        /// </summary>
        EnvDTE.SelectedItems EnvDTE.SelectedItem.Collection { get { throw new NotImplementedException(); } }
        EnvDTE.DTE EnvDTE.SelectedItem.DTE { get { throw new NotImplementedException(); } }
        EnvDTE.Project EnvDTE.SelectedItem.Project { get { throw new NotImplementedException(); } }
        short EnvDTE.SelectedItem.InfoCount { get { throw new NotImplementedException(); } }
        object EnvDTE.SelectedItem.get_Info(short index) { throw new NotImplementedException(); }
        #endregion
    }

}
