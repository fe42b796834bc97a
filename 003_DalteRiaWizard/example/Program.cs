using System;
using System.IO;
using System.Linq;

namespace DalteRia.Wizard.Example
{
    /// <summary>
    /// Creates a project from a wizard's .vstemplate as Visual Studio does, with a test context
    /// (.wdx) so that the wizard runs without its dialog, then lists the project's files:
    /// WizardExample &lt;template.vstemplate&gt; &lt;context.wdx&gt; &lt;project folder&gt; &lt;project name&gt;
    /// Or runs an add-in command as Visual Studio does, on the solution whose projects are the
    /// folders of the solution folder, the item (its path there, e.g. Proj/Models) selected in
    /// Solution Explorer, then lists the files of the solution's projects:
    /// WizardExample exec &lt;solution folder&gt; &lt;command name&gt; [&lt;selected item&gt;]
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static int Main(string[] args)
        {
            if (args.Length >= 3 && args.Length <= 4 && args[0] == "exec")
                return Exec(args[1], args[2], args.Length == 4 ? args[3] : null);
            if (args.Length != 4)
            {
                Console.Error.WriteLine("usage: WizardExample <template.vstemplate> <context.wdx> <project folder> <project name>");
                Console.Error.WriteLine("       WizardExample exec <solution folder> <command name> [<selected item>]");
                return 2;
            }
            FolderDte dte = new FolderDte(Path.GetDirectoryName(Path.GetFullPath(args[0])));
            EnvDTE.Project project = dte.Solution.AddFromTemplate(args[0] + "|$DalteRiaTestContext$=" + Path.GetFullPath(args[1]), args[2], args[3], false);
            ListFiles((FolderProject)project);
            return 0;
        }

        /// <summary>
        /// Hands the command to the add-ins, as Visual Studio does; each one runs the commands it
        /// registered. Visual Studio's folder is the one of the installed templates.
        /// </summary>
        private static int Exec(string strSolution, string strCommand, string strSelected)
        {
            FolderDte dte = new FolderDte(Path.Combine(DalteRia.Toolkit.Util.GetRepInstallDir(), "Wizards", "VSInstallFiles"));
            foreach (string strFolder in Directory.GetDirectories(strSolution).OrderBy(s => s))
                dte.Solution.AddProject(Path.GetFileName(strFolder), strFolder);
            if (strSelected != null)
            {
                string[] arrParts = strSelected.Split('/', '\\');
                FolderProjectItem item = null;
                FolderProjectItems items = ((FolderProject)dte.Solution.Projects.List.FirstOrDefault(p => p.Name == arrParts[0]))?.ProjectItems;
                foreach (string strPart in arrParts.Skip(1))
                {
                    item = items?.List.FirstOrDefault(i => i.Name == strPart);
                    items = item?.ProjectItems;
                }
                if (item == null)
                {
                    Console.Error.WriteLine("no item " + strSelected + " in " + strSolution);
                    return 2;
                }
                dte.SelectedProjectItems.Add(item);
            }
            object objIn = null, objOut = null;
            bool bHandled = false;
            try
            {
                foreach (EnvDTE.IDTCommandTarget addin in new EnvDTE.IDTCommandTarget[] { new VSAddinTI(dte), new VSAddinTester(dte) })
                    addin.Exec(strCommand, EnvDTE.vsCommandExecOption.vsCommandExecOptionDoDefault, ref objIn, ref objOut, ref bHandled);
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(strCommand + ": " + ex.Message);
                return 1;
            }
            finally
            {
                foreach (FolderProject project in dte.Solution.Projects.List)
                    ListFiles(project);
            }
            return 0;
        }

        private static void ListFiles(FolderProject project)
        {
            foreach (string strFile in Directory.GetFiles(project.Folder, "*", SearchOption.AllDirectories).OrderBy(s => s))
                Console.WriteLine(strFile);
        }
    }
}
