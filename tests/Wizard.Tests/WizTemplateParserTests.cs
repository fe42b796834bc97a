/*
 * Tests how the wizard's template parser writes generated files into a folder-backed project and
 * how it appends to regions. Each test gets a new temp project folder, a helper container that
 * starts in NoReplace mode, and a parser built on them. The first test covers how the replacing
 * mode treats existing files. The second runs the same update twice and checks what each region
 * gathers.
 */
using System.IO;
using System.Linq;
using DalteRia.Wizard.Example;
using DalteRia.Wizard.Generator;
using DalteRia.Wizard.Generator.Helper;
using DalteRia.Wizard.Generator.Info;
using Xunit;

namespace Wizard.Tests
{
    /// <summary>
    /// The wizard's template parser: outputs go to the project with the replacing mode, and
    /// regions take what each update appends.
    /// </summary>
    public class WizTemplateParserTests
    {
        private readonly FolderProject m_project;
        private readonly HelperContainerDTE m_helpers;
        private readonly WizTemplateParser<InfoContainerBase, HelperContainerDTE> m_parser;

        /// <summary>
        /// xUnit builds a new instance for each test, so no project folder or replacing mode
        /// carries over between tests.
        /// </summary>
        public WizTemplateParserTests()
        {
            string strFolder = WizardFixture.NewFolder();
            FolderDte dte = new FolderDte(strFolder);
            m_project = dte.Solution.AddProject("Proj", strFolder);
            // The first test relies on this starting mode of NoReplace.
            m_helpers = new HelperContainerDTE(dte, m_project, Language.CSharp, TargetFrameworkVersion.V45, ReplacingMode.NoReplace);
            m_parser = new WizTemplateParser<InfoContainerBase, HelperContainerDTE>(new InfoContainerBase(), m_helpers, new string[0], new string[0], false);
        }

        /// <summary>
        /// Templates and the outputs they are checked against sit in the same project folder, and
        /// callers embed the full path that is returned.
        /// </summary>
        private string Write(string strName, string strText)
        {
            string strPath = Path.Combine(m_project.Folder, strName);
            File.WriteAllText(strPath, strText);
            return strPath;
        }

        [Fact]
        public void ReplacingModesDecideOnExistingFiles()
        {
            string strTemplate = Write("t.templ", "new");
            string strOut = Write("Out.cs", "old");
            Write("Other.cs", "old");

            // Under NoReplace the existing Out.cs keeps "old" but is still added to the project's
            // items.
            m_parser.GenerateFile(strTemplate, "Out.cs");
            Assert.Equal("old", File.ReadAllText(strOut));
            Assert.Contains(m_project.ProjectItems.List, i => i.Name == "Out.cs");
            m_parser.GenerateFile(strTemplate, "New.cs");
            Assert.Equal("new", File.ReadAllText(Path.Combine(m_project.Folder, "New.cs")));

            // This call overwrites Other.cs without changing the helper's stored mode.
            m_parser.GenerateFileNoReplacePrompt(strTemplate, "Other.cs");
            Assert.Equal("new", File.ReadAllText(Path.Combine(m_project.Folder, "Other.cs")));
            Assert.Equal(ReplacingMode.NoReplace, m_helpers.DTEHelper.ReplacingMode);

            m_helpers.DTEHelper.ReplacingMode = ReplacingMode.ReplaceWithoutPrompt;
            m_parser.GenerateFile(strTemplate, "Out.cs");
            Assert.Equal("new", File.ReadAllText(strOut));
        }

        [Fact]
        public void EachUpdateAppendsToTheRegion()
        {
            string strLine = Write("line.templ", "item");
            // The verbatim @ string in the template keeps these backslashes literal, and the
            // region marker echoes the path unchanged.
            string strMore = Write("more.templ", "more").Replace('/', '\\');
            string strFile = Write("list.templ", "begin\r\n<~=TemplateParser.AppendFileToRegion(@\"" + strLine + "\", \"/*\", \"*/\")~>\r\n"
                + "<~=TemplateParser.AppendFileToRegion(@\"" + strMore + "\", \"/*\", \"*/\")~>\r\nend");
            // The second run must overwrite the existing List.cs, so prompting is turned off.
            m_helpers.DTEHelper.ReplacingMode = ReplacingMode.ReplaceWithoutPrompt;

            m_parser.GenerateOrUpdateFile(strFile, "List.cs", "/*", "*/");
            m_parser.GenerateOrUpdateFile(strFile, "List.cs", "/*", "*/");

            string strList = File.ReadAllText(Path.Combine(m_project.Folder, "List.cs"));
            Assert.StartsWith("begin\r\nitem\r\nitem\r\n/* ", strList);
            Assert.Contains(": " + strLine + " */\r\nmore\r\nmore\r\n/* ", strList);
            Assert.EndsWith(": " + strMore + " */\r\nend", strList);
        }
    }
}
