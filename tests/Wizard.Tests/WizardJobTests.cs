/*
 * Runs each wizard job through a shared WizardFixture and checks the files it leaves in a
 * FolderProject. Each fact gets a project or item from the fixture for a named test context, then
 * reads generated files with Read, which also asserts that the file was added to the project tree.
 * The add-in facts go further: they change or seed generated files and call the add-in's commands
 * through WizardFixture.Exec or Program.Main. They then check that the files were regenerated,
 * what was listed on the console and what was written to the wizard log. The EDMX fact compiles a
 * small model assembly at run time and compares its POCO types with the MESSAGE rowset tree.
 */
using System;
using System.CodeDom.Compiler;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DalteRia.Wizard;
using DalteRia.Toolkit.Remoting.Edmx;
using DalteRia.Wizard.Example;
using DalteRia.Wizard.Generator.Helper;
using DalteRia.Wizard.Generator.Info;
using DalteRia.Wizard.UI.Steps;
using Xunit;

namespace Wizard.Tests
{
    /// <summary>
    /// Each wizard job run as Visual Studio runs it (the example host), headless through its test
    /// context, on the rowset tree MESSAGE (APPSTRATOM, then APPSTRATOMLANG) of the studio's system.
    /// </summary>
    public class WizardJobTests : IClassFixture<WizardFixture>
    {
        private readonly WizardFixture m_fixture;

        public WizardJobTests(WizardFixture fixture)
        {
            m_fixture = fixture;
        }

        /// <summary> The generated file's text; the file must be in the project. </summary>
        private static string Read(FolderProject project, string strFile)
        {
            // The lookup walks the project's item tree instead of only the disk, so a file written
            // but never added to the project fails.
            FolderProjectItems items = project.ProjectItems;
            string[] arrParts = strFile.Split('/');
            // Every part before the last is a folder; Single fails if a folder item is missing or
            // appears twice, and a bare name such as Program.cs skips the loop.
            foreach (string strFolder in arrParts.Take(arrParts.Length - 1))
                items = items.List.Single(i => i.Name == strFolder).ProjectItems;
            Assert.Contains(items.List, i => i.Name == Path.GetFileName(strFile));
            // Path.Combine accepts the forward slashes of the item path on both Windows and Mono.
            return File.ReadAllText(Path.Combine(project.Folder, strFile));
        }

        [Fact]
        public void WinFormsApplication()
        {
            // The context key picks the job; this one expects a Windows Forms application built on
            // the MESSAGE tree.
            FolderProject project = m_fixture.NewProject("WF");

            string strForm = Read(project, "MESSAGEForm.cs");
            Assert.Contains("public partial class MESSAGEForm : System.Windows.Forms.Form", strForm);
            Assert.Contains("this.txtSTRNAME.FieldFullName = new DalteRia.Toolkit.UI.FldFullName(\"APPSTRATOM\", \"STRNAME\");", strForm);
            Assert.Contains("this.Controls.Add(this.txtSTRNAME);", strForm);
            Assert.Contains("new MESSAGEForm()", Read(project, "Program.cs"));
            Assert.Contains("<NTier>TwoTiers</NTier>", Read(project, "InfoNTier.xml"));
            // Every application job also writes the typed-instance file under Models/Internal,
            // which is checked the same way in the facts below.
            Assert.Contains("public partial class RCAPPSTRATOMLANG", Read(project, "Models/Internal/defRTCMESSAGE.cs"));
            Assert.Contains("<RepConnectionName>WIZARDTEST</RepConnectionName><SystemName>SOLLAZO</SystemName>", Read(project, "InfoDalteRiaInit.xml"));
        }

        [Fact]
        public void WpfApplication()
        {
            FolderProject project = m_fixture.NewProject("WPF");

            Assert.Contains("<TextBox x:Name=\"txtSTRNAME\" Text=\"{Binding STRNAME}\" />", Read(project, "MESSAGEWindow.xaml"));
            Assert.Contains("class MESSAGEWindow : System.Windows.Window", Read(project, "MESSAGEWindow.xaml.cs"));
            Assert.Contains("public partial class RCAPPSTRATOMLANG", Read(project, "Models/Internal/defRTCMESSAGE.cs"));
        }

        [Fact]
        public void MvcApplication()
        {
            FolderProject project = m_fixture.NewProject("MVC");

            Assert.Contains("public class MESSAGEController : Controller", Read(project, "Controllers/MESSAGEController.cs"));
            Assert.Contains("(MVC5)", Read(project, "Controllers/MESSAGEController.cs"));
            Assert.Contains("<th>STRNAME</th>", Read(project, "Views/MESSAGE/Index.cshtml"));
            Assert.Contains("public partial class RCAPPSTRATOMLANG", Read(project, "Models/Internal/defRTCMESSAGE.cs"));
        }

        [Fact]
        public void SinglePageApplication()
        {
            FolderProject project = m_fixture.NewProject("SPA");

            Assert.Contains("class MESSAGEApiController : ApiController", Read(project, "Controllers/MESSAGEApiController.cs"));
            Assert.Contains("    STRNAME: string;", Read(project, "Scripts/app/message.ts"));
            Assert.Contains("public partial class RCAPPSTRATOMLANG", Read(project, "Models/Internal/defRTCMESSAGE.cs"));
        }

        [Fact]
        public void AspNetCoreApplicationBehindItsLogin()
        {
            FolderProject project = m_fixture.NewProject("AspNetCore");

            string strController = Read(project, "Controllers/MESSAGEController.cs");
            Assert.Contains("[Microsoft.AspNetCore.Authorization.Authorize]", strController);
            Assert.Contains("[Route(\"message\")]", strController);
            Assert.Contains("<LoginType>Popup</LoginType>", Read(project, "InfoLogin.xml"));
            Assert.Contains("public partial class RCAPPSTRATOMLANG", Read(project, "Models/Internal/defRTCMESSAGE.cs"));
        }

        [Fact]
        public void WcfService()
        {
            FolderProject project = m_fixture.NewProject("WCF");

            string strService = Read(project, "MESSAGEService.cs");
            Assert.Contains("public interface IMESSAGEService", strService);
            Assert.Contains("[DataMember] public string STRNAME { get; set; }", strService);
            Assert.Contains("public partial class RCAPPSTRATOMLANG", Read(project, "Models/Internal/defRTCMESSAGE.cs"));
        }

        [Fact]
        public void TypedInstancesThenTheAddInUpdatesThem()
        {
            // NewItem adds an item named Models to a project from the TI context instead of
            // creating a whole project.
            FolderProject project = m_fixture.NewItem("TI", m_fixture.Context("TI"), "Models");

            string strFile = Path.Combine(project.Folder, "Models", "Internal", "defRTCMESSAGE.cs");
            string strTyped = Read(project, "Models/Internal/defRTCMESSAGE.cs");
            Assert.Contains("public partial class defRTCMESSAGE", strTyped);
            Assert.Contains("public partial class RCAPPSTRATOMLANG", strTyped);
            Assert.Contains("/// <summary>Value of the field.</summary>", strTyped);
            Assert.Contains("TIFolder=\"Models\"", Read(project, "Models/TypedConfig.xml"));

            // The add-in's command on the Models folder, in a new Visual Studio, regenerates what the
            // folder holds from the repository the project's settings name.
            File.WriteAllText(strFile, "changed");
            // The command is given the project-relative path of the folder it should regenerate.
            WizardFixture.Exec(project, "DalteRia.Wizard.VSNetConnector.VSAddinTI.UpdateTypedInstances800", "Proj/Models");

            // Regeneration must restore the exact first output, overwriting the changed text.
            Assert.Equal(strTyped, File.ReadAllText(strFile));
        }

        [Fact]
        public void TypedInstanceNamesClashAsTheLanguageCompares()
        {
            DalteRia.Application app = Utility.GetApplication("SOLLAZO", "MISAVIA", WizardFixture.ConnectionName, "", "$SUPERUSER", "", DalteRia.LanguageCode.LangEnglishAmericanAnsi, false);
            // The tree TableByColumn and its rowset TABLEBYCOLUMN: one name in Visual Basic, two in C#.
            InfoTI tiInfo = new InfoTI();
            tiInfo.RowsetTreeDefList.Add("TableByColumn");
            TypedInstanceNameClash csharp = new TypedInstanceNameClash(Language.CSharp, tiInfo);
            TypedInstanceNameClash vb = new TypedInstanceNameClash(Language.VBasic, tiInfo);

            // C# compares names case-sensitively, so TableByColumn and TABLEBYCOLUMN differ, while
            // Visual Basic treats them as one name and reports a clash.
            Assert.False(csharp.IsNameClash(app));
            Assert.True(vb.IsNameClash(app));
            // The clash is reported under the source name BaseTABLEBYCOLUMN.
            Assert.Equal(new[] { "BaseTABLEBYCOLUMN" }, vb.ErrorList.Select(e => e.SourceName));
        }

        [Fact]
        public void TypeScriptInstancesOfTheAddIn()
        {
            FolderProject project = m_fixture.NewProject("WF");
            string strTs = Path.Combine(project.Folder, "Scripts", "SpaModels", "RCAPPSTRATOMLANG.ts");
            Directory.CreateDirectory(Path.GetDirectoryName(strTs));
            // Seeding a stale file lets the assertions prove that the command rewrote it.
            File.WriteAllText(strTs, "old");

            // Exec returns what the command listed, which must include the rewritten file's path.
            string strListed = WizardFixture.Exec(project, "DalteRia.Wizard.VSNetConnector.VSAddinTI.UpdateTypeScriptInstances800", "Proj/Scripts/SpaModels");

            Assert.Contains(strTs, strListed);
            Assert.Contains("export interface RCAPPSTRATOMLANG {", File.ReadAllText(strTs));
        }

        [Fact]
        public void EntityFrameworkAdaptor()
        {
            // The context is placed in the parent of a new folder so the compiled model assembly
            // can sit beside it.
            string strContext = Path.Combine(Path.GetDirectoryName(WizardFixture.NewFolder()), "EDMX.wdx");
            Directory.CreateDirectory(Path.GetDirectoryName(strContext));
            // The context file's $ModelAssembly$ placeholder is replaced by the path of the
            // assembly compiled just now.
            File.WriteAllText(strContext, File.ReadAllText(m_fixture.Context("EDMX")).Replace("$ModelAssembly$", BuildModelAssembly(Path.GetDirectoryName(strContext))));

            FolderProject project = m_fixture.NewItem("EDMX", strContext, "Message.pmbx");

            string strAdaptor = Read(project, "Message.pmbx");
            Assert.Contains("<TransactionRowsetTreeName>MESSAGE</TransactionRowsetTreeName>", strAdaptor);
            Assert.Contains("<PocoTypeFullName>WizardModel.Atom</PocoTypeFullName>", strAdaptor);
            Assert.Contains("<Navigation Name=\"APPSTRATOMLANG\" Type=\"AtomLang\" Many=\"true\" />", strAdaptor);

            // What the adaptor step and the add-in show: the POCO types of the tree, and how they map it.
            Assembly assembly = Assembly.LoadFrom(Path.Combine(Path.GetDirectoryName(strContext), "WizardModel.dll"));
            // The model settings come from the csdl resource embedded by BuildModelAssembly.
            ModelSetting model = ModelFinder.LoadModelSettingFromEdmxResource(assembly, "WizardModel");
            DalteRia.RowsetTreeDef rowsetTreeDef = DalteRia.Application.GetApplication().RowsetTreeDefs["MESSAGE"];
            int iNodeWithoutProp, iPropWithoutFld, iFldWithoutProp;
            Assert.Contains(assembly.GetType("WizardModel.Atom"), ModelFinder.FindTypesForRowsetTree(assembly, rowsetTreeDef, model));
            // The diff lists one node per POCO type, root first; the counts report nodes without a
            // property, properties without a field and fields without a property.
            var listNodes = HelperEDMX.GetDiffWithModel(assembly.GetType("WizardModel.Atom"), rowsetTreeDef, model, out iNodeWithoutProp, out iPropWithoutFld, out iFldWithoutProp);
            Assert.Equal(new[] { "WizardModel.Atom", "WizardModel.AtomLang" }, listNodes.Select(n => n.POCO));
            Assert.Equal(0, iNodeWithoutProp);
            // Exactly one POCO property has no matching field in the tree, while every node has a
            // property.
            Assert.Equal(1, iPropWithoutFld);
            Assert.Contains(listNodes[0].PropFields, p => p.PropName == "STRNAME" && p.FieldName == "STRNAME");
        }

        [Fact]
        public void WinFormsReport()
        {
            FolderProject project = m_fixture.NewProject("WFReport");

            Assert.Contains("<Field Name=\"STRNAME\"><DataField>STRNAME</DataField></Field>", Read(project, "MESSAGEReport.rdlc"));
            Assert.Contains("class MESSAGEReportForm : System.Windows.Forms.Form", Read(project, "MESSAGEReportForm.cs"));
            Assert.True(File.Exists(Path.Combine(project.Folder, "InfoEDMX.xml")));
            Assert.Contains("public partial class RCAPPSTRATOMLANG", Read(project, "Models/Internal/defRTCMESSAGE.cs"));
        }

        [Fact]
        public void WpfReport()
        {
            FolderProject project = m_fixture.NewProject("WPFReport");

            Assert.Contains("style Ocean", Read(project, "MESSAGEReport.rdlc"));
            Assert.Contains("Class=\"Proj.MESSAGEReportWindow\"", Read(project, "MESSAGEReportWindow.xaml"));
            Assert.Contains("public partial class RCAPPSTRATOMLANG", Read(project, "Models/Internal/defRTCMESSAGE.cs"));
        }

        [Fact]
        public void TesterAddInReplaysAProjectThenItsItem()
        {
            string strFolder = Path.GetDirectoryName(WizardFixture.NewFolder());
            Directory.CreateDirectory(strFolder);
            string strProject = Path.Combine(strFolder, "WF.wdx"), strItem = Path.Combine(strFolder, "WF_Models.wdx");
            File.Copy(m_fixture.Context("WF"), strProject);
            File.Copy(m_fixture.Context("TI"), strItem);
            string strLog = Path.Combine(strFolder, "DalteRia.Wizard.log");
            // The logger's private static FilePath is set by reflection, so the log is written to
            // the test folder, where it is read back after the run.
            typeof(VSAddinTester).Assembly.GetType("DalteRia.Wizard.Logger").GetField("FilePath", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, strLog);
            TextWriter stdout = Console.Out;
            StringWriter listed = new StringWriter();
            // The files picked in the command's dialog, as a user types them; another window fails the test.
            EventHandler pick = (s, e) =>
            {
                // ToArray takes a snapshot, because closing a form changes OpenForms while it is
                // being enumerated.
                foreach (Form dialog in System.Windows.Forms.Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToArray())
                {
                    // The file name box is the ComboBox of exactly that type in drop-down style;
                    // any visible form without one is logged as unexpected and closed, so the
                    // final assertion fails.
                    ComboBox fileName = dialog.Controls.OfType<ComboBox>().FirstOrDefault(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown);
                    if (fileName == null)
                    {
                        listed.WriteLine("unexpected window " + dialog.Text);
                        dialog.Close();
                        continue;
                    }
                    // Both context files are typed as quoted names, so the dialog returns two
                    // files: the project first, then its item.
                    fileName.Text = string.Format("\"{0}\" \"{1}\"", strProject, strItem);
                    // Single fails if the dialog has no Open button, or more than one.
                    dialog.Controls.OfType<Button>().Single(b => b.Text == "Open").PerformClick();
                }
            };
            // The handler runs whenever the message loop goes idle, which is when the command's
            // dialog is waiting for input.
            System.Windows.Forms.Application.Idle += pick;
            // Console output is captured to check which files the command lists.
            Console.SetOut(listed);
            try
            {
                // It ends showing its log, which Mono cannot open: the host reports it, as Visual Studio does.
                Program.Main(new[] { "exec", strFolder, "DalteRia.Wizard.VSNetConnector.VSAddinTester.WizardTesterAddin800" });
            }
            finally
            {
                // Restoring the console and unhooking the handler in finally keeps a failed run
                // from affecting later tests.
                Console.SetOut(stdout);
                System.Windows.Forms.Application.Idle -= pick;
            }

            // The project replay must have listed the form generated in the WF project folder.
            Assert.Contains(Path.Combine("WF", "MESSAGEForm.cs"), listed.ToString());
            Assert.DoesNotContain("unexpected", listed.ToString());
            string strReport = File.ReadAllText(strLog);
            // The log shows the item from the second file was created in the project from the
            // first, so both were replayed in order.
            Assert.Contains("Creating item: Models in project: WF", strReport);
            Assert.DoesNotContain("Cannot", strReport);
        }

        /// <summary>
        /// The model assembly that the README builds for the EDMX context ($ModelAssembly$): the
        /// Entity Framework model WizardModel.csdl and its POCO types.
        /// </summary>
        private string BuildModelAssembly(string strFolder)
        {
            // The assembly references only System.dll and is written as WizardModel.dll into the
            // given folder.
            CompilerParameters parameters = new CompilerParameters(new[] { "System.dll" }, Path.Combine(strFolder, "WizardModel.dll"));
            // The csdl is embedded as a resource so that the model settings can be loaded from the
            // assembly itself.
            parameters.EmbeddedResources.Add(Path.Combine(m_fixture.InstallDir, "Wizards", "Tests", "WizardModel.csdl"));
            CompilerResults results = new Microsoft.CSharp.CSharpCodeProvider().CompileAssemblyFromFile(parameters, Path.Combine(m_fixture.InstallDir, "Wizards", "Tests", "WizardModel.cs"));
            // Any compile error fails the test here, before a path to a missing assembly is
            // returned.
            Assert.False(results.Errors.HasErrors);
            return parameters.OutputAssembly;
        }
    }
}
