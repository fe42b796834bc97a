// Stand-in for Visual Studio's devenv.exe (part of the Visual Studio stand-in, see Program.cs): the
// /installvstemplates command the setup runs after copying templates.
using System;
using System.IO;
using System.Linq;

namespace VisualStudio
{
    /// <summary>devenv /installvstemplates: rebuilds the template cache of the IDE folder.</summary>
    public static class DevEnv
    {
        public static int Run(string strIdeDir, string[] args)
        {
            if (!args.Any(a => string.Equals(a, "/installvstemplates", StringComparison.OrdinalIgnoreCase)))
                return 1;
            var templates = new[] { "ProjectTemplates", "ItemTemplates", "Extensions" }
                .Select(d => Path.Combine(strIdeDir, d))
                .Where(Directory.Exists)
                .SelectMany(d => Directory.GetFiles(d, "*", SearchOption.AllDirectories));
            File.WriteAllLines(Path.Combine(strIdeDir, "TemplatesCache.txt"), templates.ToArray());
            return 0;
        }
    }
}
