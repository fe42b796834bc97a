using System;
using System.CodeDom.Compiler;
using System.IO;
using System.Linq;
using System.Reflection;
using DalteRia.Wizard;
using DalteRia.Toolkit.Remoting.Edmx;
using DalteRia.Wizard.Example;
using DalteRia.Wizard.Generator.Helper;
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
            FolderProjectItems items = project.ProjectItems;
            string[] arrParts = strFile.Split('/');
            foreach (string strFolder in arrParts.Take(arrParts.Length - 1))
                items = items.List.Single(i => i.Name == strFolder).ProjectItems;
            Assert.Contains(items.List, i => i.Name == Path.GetFileName(strFile));
            return File.ReadAllText(Path.Combine(project.Folder, strFile));
        }

        [Fact]
        public void WinFormsApplication()
        {
            FolderProject project = m_fixture.NewProject("WF");

            string strForm = Read(project, "MESSAGEForm.cs");
            Assert.Contains("public partial class MESSAGEForm : System.Windows.Forms.Form", strForm);
            Assert.Contains("this.txtSTRNAME.FieldFullName = new DalteRia.Toolkit.UI.FldFullName(\"APPSTRATOM\", \"STRNAME\");", strForm);
            Assert.Contains("new MESSAGEForm()", Read(project, "Program.cs"));
            Assert.Contains("<NTier>TwoTiers</NTier>", Read(project, "InfoNTier.xml"));
            Assert.Contains("public partial class RCAPPSTRATOMLANG", Read(project, "Models/Internal/defRTCMESSAGE.cs"));
            Assert.Contains("<RepConnectionName>WIZARDTEST</RepConnectionName><SystemName>SOLLAZO</SystemName>", Read(project, "InfoDalteRiaInit.xml"));
        }

        [Fact]
        public void WpfApplication()
        {
            FolderProject project = m_fixture.NewProject("WPF");

            Assert.Contains("<TextBox x:Name=\"txtSTRNAME\" Text=\"{Binding STRNAME}\" />", Read(project, "MESSAGEWindow.xaml"));
            Assert.Contains("class MESSAGEWindow : System.Windows.Window", Read(project, "MESSAGEWindow.xaml.cs"));
        }

        [Fact]
        public void MvcApplication()
        {
            FolderProject project = m_fixture.NewProject("MVC");

            Assert.Contains("public class MESSAGEController : Controller", Read(project, "Controllers/MESSAGEController.cs"));
            Assert.Contains("(MVC5)", Read(project, "Controllers/MESSAGEController.cs"));
            Assert.Contains("<th>STRNAME</th>", Read(project, "Views/MESSAGE/Index.cshtml"));
        }

        [Fact]
        public void SinglePageApplication()
        {
            FolderProject project = m_fixture.NewProject("SPA");

            Assert.Contains("class MESSAGEApiController : ApiController", Read(project, "Controllers/MESSAGEApiController.cs"));
            Assert.Contains("    STRNAME: string;", Read(project, "Scripts/app/message.ts"));
        }

        [Fact]
        public void AspNetCoreApplicationBehindItsLogin()
        {
            FolderProject project = m_fixture.NewProject("AspNetCore");

            string strController = Read(project, "Controllers/MESSAGEController.cs");
            Assert.Contains("[Microsoft.AspNetCore.Authorization.Authorize]", strController);
            Assert.Contains("[Route(\"message\")]", strController);
            Assert.Contains("<LoginType>Popup</LoginType>", Read(project, "InfoLogin.xml"));
        }

        [Fact]
        public void WcfService()
        {
            FolderProject project = m_fixture.NewProject("WCF");

            string strService = Read(project, "MESSAGEService.cs");
            Assert.Contains("public interface IMESSAGEService", strService);
            Assert.Contains("[DataMember] public string STRNAME { get; set; }", strService);
        }

        [Fact]
        public void TypedInstancesThenTheAddInUpdatesThem()
        {
            FolderProject project = m_fixture.NewItem("TI", m_fixture.Context("TI"), "Models");

            string strFile = Path.Combine(project.Folder, "Models", "Internal", "defRTCMESSAGE.cs");
            string strTyped = Read(project, "Models/Internal/defRTCMESSAGE.cs");
            Assert.Contains("public partial class defRTCMESSAGE", strTyped);
            Assert.Contains("public partial class RCAPPSTRATOMLANG", strTyped);
            Assert.Contains("/// <summary>Value of the field.</summary>", strTyped);
            Assert.Contains("TIFolder=\"Models\"", Read(project, "Models/TypedConfig.xml"));

            // The add-in's command on the Models folder regenerates what the folder holds.
            File.WriteAllText(strFile, "changed");
            FolderDte dte = (FolderDte)((EnvDTE.Project)project).DTE;
            dte.SelectedProjectItems.Add(project.ProjectItems.List.Single(i => i.Name == "Models"));
            object objIn = null, objOut = null;
            bool bHandled = false;
            new VSAddinTI(dte).Exec("DalteRia.Wizard.VSNetConnector.VSAddinTI.UpdateTypedInstances" + 800, EnvDTE.vsCommandExecOption.vsCommandExecOptionDoDefault, ref objIn, ref objOut, ref bHandled);

            Assert.Equal(strTyped, File.ReadAllText(strFile));
        }

        [Fact]
        public void TypeScriptInstancesOfTheAddIn()
        {
            string strFolder = WizardFixture.NewFolder();
            Directory.CreateDirectory(Path.Combine(strFolder, "Scripts", "SpaModels"));
            File.WriteAllText(Path.Combine(strFolder, "Scripts", "SpaModels", "RCAPPSTRATOMLANG.ts"), "old");
            FolderDte dte = new FolderDte(m_fixture.InstallDir);
            FolderProject project = dte.Solution.AddProject("Proj", strFolder);
            m_fixture.NewProject("WPF");  // the repository opened for design, as the studio leaves it
            dte.SelectedProjectItems.Add(project.ProjectItems.List[0].ProjectItems.List[0]);
            object objIn = null, objOut = null;
            bool bHandled = false;

            new VSAddinTI(dte).Exec("DalteRia.Wizard.VSNetConnector.VSAddinTI.UpdateTypeScriptInstances" + 800, EnvDTE.vsCommandExecOption.vsCommandExecOptionDoDefault, ref objIn, ref objOut, ref bHandled);

            string strTs = Read(project, "Scripts/SpaModels/RCAPPSTRATOMLANG.ts");
            Assert.Contains("export interface RCAPPSTRATOMLANG {", strTs);
        }

        [Fact]
        public void EntityFrameworkAdaptor()
        {
            string strContext = Path.Combine(Path.GetDirectoryName(WizardFixture.NewFolder()), "EDMX.wdx");
            Directory.CreateDirectory(Path.GetDirectoryName(strContext));
            File.WriteAllText(strContext, File.ReadAllText(m_fixture.Context("EDMX")).Replace("$ModelAssembly$", BuildModelAssembly(Path.GetDirectoryName(strContext))));

            FolderProject project = m_fixture.NewItem("EDMX", strContext, "Message.pmbx");

            string strAdaptor = Read(project, "Message.pmbx");
            Assert.Contains("<TransactionRowsetTreeName>MESSAGE</TransactionRowsetTreeName>", strAdaptor);
            Assert.Contains("<PocoTypeFullName>WizardModel.Atom</PocoTypeFullName>", strAdaptor);
            Assert.Contains("<Navigation Name=\"APPSTRATOMLANG\" Type=\"AtomLang\" Many=\"true\" />", strAdaptor);

            // What the adaptor step and the add-in show: the POCO types of the tree, and how they map it.
            Assembly assembly = Assembly.LoadFrom(Path.Combine(Path.GetDirectoryName(strContext), "WizardModel.dll"));
            ModelSetting model = ModelFinder.LoadModelSettingFromEdmxResource(assembly, "WizardModel");
            DalteRia.RowsetTreeDef rowsetTreeDef = DalteRia.Application.GetApplication().RowsetTreeDefs["MESSAGE"];
            int iNodeWithoutProp, iPropWithoutFld, iFldWithoutProp;
            Assert.Contains(assembly.GetType("WizardModel.Atom"), ModelFinder.FindTypesForRowsetTree(assembly, rowsetTreeDef, model));
            var listNodes = HelperEDMX.GetDiffWithModel(assembly.GetType("WizardModel.Atom"), rowsetTreeDef, model, out iNodeWithoutProp, out iPropWithoutFld, out iFldWithoutProp);
            Assert.Equal(new[] { "WizardModel.Atom", "WizardModel.AtomLang" }, listNodes.Select(n => n.POCO));
            Assert.Equal(0, iNodeWithoutProp);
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
        }

        [Fact]
        public void WpfReport()
        {
            FolderProject project = m_fixture.NewProject("WPFReport");

            Assert.Contains("style Ocean", Read(project, "MESSAGEReport.rdlc"));
            Assert.Contains("Class=\"Proj.MESSAGEReportWindow\"", Read(project, "MESSAGEReportWindow.xaml"));
        }

        [Fact]
        public void TesterAddInReplaysAProjectThenItsItem()
        {
            string strFolder = Path.GetDirectoryName(WizardFixture.NewFolder());
            Directory.CreateDirectory(strFolder);
            string strProject = Path.Combine(strFolder, "WF.wdx"), strItem = Path.Combine(strFolder, "WF_Models.wdx");
            File.Copy(m_fixture.Context("WF"), strProject);
            File.Copy(m_fixture.Context("TI"), strItem);
            FolderDte dte = new FolderDte(Path.Combine(m_fixture.InstallDir, "Wizards", "VSInstallFiles"));
            VSAddinTester tester = new VSAddinTester(dte);
            // What the command does once the files are picked in its dialog, its log open.
            Type logger = typeof(VSAddinTester).Assembly.GetType("DalteRia.Wizard.Logger");
            logger.GetField("FilePath", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, Path.Combine(strFolder, "DalteRia.Wizard.log"));
            logger.GetMethod("CreateLogFile", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
            MethodInfo create = typeof(VSAddinTester).GetMethod("CreateProjectFromFile", BindingFlags.Instance | BindingFlags.NonPublic);
            try
            {
                Assert.True((bool)create.Invoke(tester, new object[] { strProject, strFolder }));
                Assert.True((bool)create.Invoke(tester, new object[] { strItem, strFolder }));
            }
            finally
            {
                logger.GetMethod("CloseLogFile", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
            }

            FolderProject project = (FolderProject)dte.Solution.Projects.List.Single();
            Assert.Equal("WF", project.Name);
            Assert.Contains("class MESSAGEForm", Read(project, "MESSAGEForm.cs"));
            Assert.Contains("class defRTCMESSAGE", Read(project, "Models/Internal/defRTCMESSAGE.cs"));
        }

        /// <summary>
        /// An assembly with an Entity Framework model (WizardModel.csdl) and its POCO types: an atom
        /// and its texts, by language.
        /// </summary>
        private static string BuildModelAssembly(string strFolder)
        {
            string strCsdl = Path.Combine(strFolder, "WizardModel.csdl");
            File.WriteAllText(strCsdl, @"<Schema Namespace=""WizardModel"" xmlns=""http://schemas.microsoft.com/ado/2009/11/edm"">
  <EntityType Name=""Atom""><Property Name=""STRNAME"" Type=""String"" /><Property Name=""STRTYPE"" Type=""String"" /><Property Name=""Note"" Type=""String"" />
    <NavigationProperty Name=""APPSTRATOMLANG"" Relationship=""WizardModel.AtomTexts"" FromRole=""Atom"" ToRole=""Text"" /></EntityType>
  <EntityType Name=""AtomLang""><Property Name=""LANGUE"" Type=""String"" /></EntityType>
  <Association Name=""AtomTexts""><End Role=""Atom"" Type=""WizardModel.Atom"" Multiplicity=""1"" /><End Role=""Text"" Type=""WizardModel.AtomLang"" Multiplicity=""*"" /></Association>
</Schema>");
            CompilerParameters parameters = new CompilerParameters(new[] { "System.dll" }, Path.Combine(strFolder, "WizardModel.dll"));
            parameters.EmbeddedResources.Add(strCsdl);
            CompilerResults results = new Microsoft.CSharp.CSharpCodeProvider().CompileAssemblyFromSource(parameters,
                "namespace WizardModel { public class Atom { public string STRNAME { get; set; } public string STRTYPE { get; set; } public string Note { get; set; } public System.Collections.Generic.List<AtomLang> APPSTRATOMLANG { get; set; } }"
                + " public class AtomLang { public string LANGUE { get; set; } } }");
            Assert.False(results.Errors.HasErrors);
            return parameters.OutputAssembly;
        }
    }
}
