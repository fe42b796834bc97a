using System;
using System.IO;
using System.Linq;

namespace DalteRia.Wizard.Example
{
    /// <summary>
    /// Creates a project from a wizard's .vstemplate as Visual Studio does, with a test context
    /// (.wdx) so that the wizard runs without its dialog, then lists the project's files:
    /// WizardExample &lt;template.vstemplate&gt; &lt;context.wdx&gt; &lt;project folder&gt; &lt;project name&gt;
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length != 4)
            {
                Console.Error.WriteLine("usage: WizardExample <template.vstemplate> <context.wdx> <project folder> <project name>");
                return 2;
            }
            FolderDte dte = new FolderDte(Path.GetDirectoryName(Path.GetFullPath(args[0])));
            EnvDTE.Project project = dte.Solution.AddFromTemplate(args[0] + "|$DalteRiaTestContext$=" + Path.GetFullPath(args[1]), args[2], args[3], false);
            foreach (string strFile in Directory.GetFiles(((FolderProject)project).Folder, "*", SearchOption.AllDirectories).OrderBy(s => s))
                Console.WriteLine(strFile);
            return 0;
        }
    }
}
