/*
 * Exercises TemplateParser with a GenInfo exposed to templates as Info and a GenHelper exposed as
 * Helpers: text outside blocks is copied, a block opened with an equals sign writes its
 * expression, and a plain block runs its code. xUnit creates a new instance for each fact, so each
 * fact gets its own temp folder with a sub folder, and Dispose removes that folder with everything
 * generated in it. Templates can call back through TemplateParser to generate nested documents or
 * files and to receive typed parameters. Errors must come back prefixed with the template path and
 * line, and nested templates add their own prefix after the outer one.
 */
using System;
using System.IO;
using DalteRia.Toolkit;
using DalteRia.Toolkit.CodeGen;
using Xunit;

namespace Wizard.Tests
{
    /// <summary>
    /// The rules of the framework's template engine: blocks, parameters, nested templates, root
    /// templates and errors reported with the template line.
    /// </summary>
    public class TemplateParserTests : IDisposable
    {
        /// <summary>
        /// The Info object that templates read; Clone copies Name, so a copy still yields Orders.
        /// </summary>
        public class GenInfo : ICloneable
        {
            public string Name = "Orders";
            public object Clone() { return new GenInfo { Name = Name }; }
        }

        /// <summary>
        /// The Helpers object; its TemplateParser property is what template code calls, as in
        /// TemplateParser.GenerateFile, and Upper is reached as Helpers.Upper.
        /// </summary>
        public class GenHelper : ITemplateHelper, ICloneable
        {
            public TemplateParserBase TemplateParser { get; set; }
            public string Upper(string s) { return s.ToUpper(); }
            public object Clone() { return new GenHelper(); }
        }

        /// <summary>
        /// A new GUID for every instance keeps facts from sharing or deleting each other's files.
        /// </summary>
        private readonly string m_strDir = Path.Combine(Path.GetTempPath(), "tmpltests" + Guid.NewGuid().ToString("N"));
        private readonly TemplateParser<GenInfo, GenHelper> m_parser = new TemplateParser<GenInfo, GenHelper>(new GenInfo(), new GenHelper(), new string[0], new string[0], false);

        public TemplateParserTests()
        {
            Directory.CreateDirectory(Path.Combine(m_strDir, "sub"));
        }

        public void Dispose()
        {
            // A recursive delete also removes the sub folder and outputs such as out.txt.
            Directory.Delete(m_strDir, true);
        }

        private string Write(string strName, string strText)
        {
            string strPath = Path.Combine(m_strDir, strName);
            File.WriteAllText(strPath, strText);
            return strPath;
        }

        [Fact]
        public void BlocksWriteTextExpressionsAndRunCode()
        {
            // Traced: Info.Name gives Orders; the loop runs for i equal to 0 and 1, and each pass
            // copies the text between the blocks, giving int f0 and int f1; Helpers.Upper turns x
            // into X; the quote and the trailing backslash are copied unchanged.
            string strFile = Write("a.templ", "class <~=Info.Name~> {\n<~ for (int i = 0; i < 2; i++) { ~>  int f<~=i~>;\n<~ } ~>}\"<~=Helpers.Upper(\"x\")~>\\");

            Assert.Equal("class Orders {\n  int f0;\n  int f1;\n}\"X\\", m_parser.GenerateDoc(strFile, false));
        }

        [Fact]
        public void TypedParametersAndNestedTemplatesFromTheTemplateFolder()
        {
            // Param0 arrives as the TemplateValue of abc, whose Length is 3, and Param1 is 7;
            // CurrentDirectory is the folder of the running template, whose file name is sub.
            Write(Path.Combine("sub", "inner.templ"), "<~=Param0.Length~>:<~=Param1~>:<~=Path.GetFileName(TemplateParser.CurrentDirectory)~>");
            string strOut = Path.Combine(m_strDir, "out.txt");
            // The relative inner.templ is resolved against the root template's folder, not the
            // process directory, and Params forwards the caller's parameters.
            string strRoot = Write(Path.Combine("sub", "root.templ"), "<~ TemplateParser.GenerateFile(\"inner.templ\", @\"" + strOut + "\", Params); ~>");

            m_parser.GenerateDoc(strRoot, false, new TemplateValue<string>("abc"), 7);

            Assert.Equal("3:7:sub", File.ReadAllText(strOut));
            // After the outermost call returns, CurrentDirectory is back to null.
            Assert.Null(m_parser.CurrentDirectory);
        }

        [Fact]
        public void RootTemplateRunsItsXmlTextWithFileLines()
        {
            string strOut = Path.Combine(m_strDir, "gen.txt");
            string strRoot = Write("root.tmpl", "<?xml version=\"1.0\"?>\n<Template>\n  <Header title=\"T\"/>\n  <![CDATA[<~ TemplateParser.GenerateFile(\"x.templ\", @\"" + strOut + "\"); ~>]]>\n  <![CDATA[\n<~ throw new Exception(\"stop\"); ~>]]>\n</Template>");
            Write("x.templ", "generated &lt;");
            string strErr;

            m_parser.GenerateTemplate(strRoot, out strErr);

            // x.templ is plain template text, not XML, so its entity is written exactly as it
            // stands.
            Assert.Equal("generated &lt;", File.ReadAllText(strOut));
            // GenerateTemplate reports a failure through the out string as path, line and message
            // instead of throwing, and the first section had already written its file.
            Assert.Equal(strRoot + "(6): stop", strErr);
        }

        [Fact]
        public void ErrorsNameTheTemplateLine()
        {
            string strCompile = Write("c.templ", "line1\n<~ int i = ; ~>");
            string strUnclosed = Write("u.templ", "a\nb <~= 1 ");
            string strInner = Write("i.templ", "\n\n<~= ((string)null).Length ~>");
            string strOuter = Write("o.templ", "x\n<~= TemplateParser.GenerateDoc(\"i.templ\", false) ~>");

            Assert.Contains(strCompile + "(2): ", Assert.Throws<ApplicationException>(() => m_parser.GenerateDoc(strCompile, false)).Message);
            // An opening marker with no closing one is reported on the line where it opens.
            Assert.Equal(strUnclosed + "(2): <~ without ~>", Assert.Throws<ApplicationException>(() => m_parser.GenerateDoc(strUnclosed, false)).Message);
            // A failure in a nested document is prefixed first by the outer template and line,
            // then by the inner template and line.
            Assert.StartsWith(strOuter + "(2): " + strInner + "(3): ", Assert.Throws<ApplicationException>(() => m_parser.GenerateDoc(strOuter, false)).Message);
        }
    }
}
