using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using System.Xml;
using Microsoft.CSharp;

namespace DalteRia.Toolkit.CodeGen
{
    /// <summary>
    /// The template engine. A template is text with blocks: "&lt;~ statements ~&gt;" runs C# code,
    /// "&lt;~= expression ~&gt;" writes the value of the expression, and all other text is written as
    /// it is. Each template is compiled at run time against the referenced assemblies and
    /// namespaces; its code sees the fields TemplateParser (this parser), Info (the generation
    /// information), Helpers (the helper container), Params (the user parameters as given) and
    /// Param0, Param1... (each user parameter: the value of a TemplateValue or TemplateDelegate,
    /// typed by it, else the parameter as an object).
    /// A root template (GenerateTemplate) is an XML file, &lt;Template&gt; holding a &lt;Header .../&gt;
    /// and the template text (in CDATA, or escaped); its own output is dropped: it generates files
    /// through TemplateParser.GenerateFile. Errors name the template file and line.
    /// </summary>
    public class TemplateParser<T, U> : TemplateParserBase, ICloneable
        where T : ICloneable
        where U : class, ITemplateHelper, ICloneable
    {
        private const string BLOCK_BEGIN = "<~";
        private const string BLOCK_END = "~>";

        /// <summary>
        /// Compiled templates, by generated source and references, for the whole process.
        /// </summary>
        private static Dictionary<string, Type> s_dictCompiled = new Dictionary<string, Type>();

        protected List<string> m_listReferencedNamespace;
        protected List<string> m_listReferencedAssembly;

        public TemplateParser(T genInfo, U genHelper, string[] arrReferencedNamespaces, string[] arrReferencedAssemblies, bool bDebug)
        {
            Info = genInfo;
            Helpers = genHelper;
            Debug = bDebug;
            m_listReferencedNamespace = new List<string>();
            m_listReferencedAssembly = new List<string>();
            foreach (string strNamespace in new string[] { "System", "System.Collections.Generic", "System.IO", "System.Linq", "System.Text", "DalteRia", "DalteRia.Toolkit", "DalteRia.Toolkit.CodeGen" })
                AddUsing(strNamespace);
            foreach (string strNamespace in arrReferencedNamespaces)
                AddUsing(strNamespace);
            foreach (string strAssembly in new string[] { "System.dll", "System.Core.dll", "System.Xml.dll", typeof(TemplateParserBase).Assembly.Location, typeof(T).Assembly.Location, typeof(U).Assembly.Location })
                AddAssembly(strAssembly);
            // The assemblies the information and helpers are built on, for the types they show.
            foreach (Assembly assembly in new Assembly[] { typeof(T).Assembly, typeof(U).Assembly })
            {
                foreach (AssemblyName name in assembly.GetReferencedAssemblies())
                {
                    try
                    {
                        string strLocation = Assembly.Load(name).Location;
                        if (strLocation.Length > 0)
                            AddAssembly(strLocation);
                    }
                    catch (IOException)
                    {
                    }
                }
            }
            foreach (string strAssembly in arrReferencedAssemblies)
                AddAssembly(strAssembly);
            Helpers.TemplateParser = this;
        }

        /// <summary>
        /// The copy works on its own clones of the information and of the helpers.
        /// </summary>
        protected TemplateParser(TemplateParser<T, U> source)
        {
            Info = (source.Info == null) ? source.Info : (T)source.Info.Clone();
            Helpers = (U)source.Helpers.Clone();
            Debug = source.Debug;
            m_listReferencedNamespace = new List<string>(source.m_listReferencedNamespace);
            m_listReferencedAssembly = new List<string>(source.m_listReferencedAssembly);
            CurrentDirectory = source.CurrentDirectory;
            OverWriteAll = source.OverWriteAll;
            CancelAll = source.CancelAll;
            Helpers.TemplateParser = this;
        }

        public T Info { get; private set; }

        public U Helpers { get; private set; }

        public bool Debug { get; private set; }

        /// <summary>
        /// "Yes to all" was answered to replacing an existing file.
        /// </summary>
        public bool OverWriteAll { get; protected set; }

        /// <summary>
        /// "No to all" was answered to replacing an existing file.
        /// </summary>
        public bool CancelAll { get; protected set; }

        public virtual object Clone()
        {
            return new TemplateParser<T, U>(this);
        }

        public void AddUsing(string strNamespace)
        {
            if (!m_listReferencedNamespace.Contains(strNamespace))
                m_listReferencedNamespace.Add(strNamespace);
        }

        public void AddAssembly(string strAssembly)
        {
            if (!m_listReferencedAssembly.Contains(strAssembly))
                m_listReferencedAssembly.Add(strAssembly);
        }

        protected virtual void SaveContentToFile(string strOutFileName, string strContent)
        {
            File.WriteAllText(strOutFileName, strContent);
        }

        /// <summary>
        /// Generates the template strFileName into the file strOutFileName.
        /// </summary>
        public virtual void GenerateFile(string strFileName, string strOutFileName, params object[] arrGlbParams)
        {
            GenerateFileInt(strFileName, strOutFileName, arrGlbParams);
        }

        protected void GenerateFileInt(string strFileName, string strOutFileName, params object[] arrGlbParams)
        {
            SaveContentToFile(strOutFileName, GenerateDoc(strFileName, false, arrGlbParams));
        }

        /// <summary>
        /// Runs a root template. Any error ends the run and is returned in strErrMsg (null when
        /// all went well).
        /// </summary>
        public void GenerateTemplate(string strFileName, out string strErrMsg, params object[] arrGlbParams)
        {
            strErrMsg = null;
            try
            {
                GenerateDoc(strFileName, true, arrGlbParams);
            }
            catch (Exception e)
            {
                strErrMsg = e.Message;
            }
        }

        /// <summary>
        /// Generates a template and returns its output. A relative path is taken from the current
        /// template's folder, which is the current directory while the template runs. bRootTemplate
        /// tells that the file is a root template (XML).
        /// </summary>
        public string GenerateDoc(string strFileName, bool bRootTemplate, params object[] arrGlbParams)
        {
            if (arrGlbParams == null)
                arrGlbParams = new object[0];
            string strFullName = Path.GetFullPath(Path.Combine(CurrentDirectory ?? "", strFileName.Replace('\\', Path.DirectorySeparatorChar)));
            string strPrevDirectory = CurrentDirectory;
            CurrentDirectory = Path.GetDirectoryName(strFullName);
            try
            {
                string strText = bRootTemplate ? ReadRootTemplate(strFullName) : File.ReadAllText(strFullName);
                Type type = Compile(strFullName, strText, arrGlbParams);
                object template = Activator.CreateInstance(type);
                type.GetField("TemplateParser").SetValue(template, this);
                type.GetField("Info").SetValue(template, Info);
                type.GetField("Helpers").SetValue(template, Helpers);
                type.GetField("Params").SetValue(template, arrGlbParams);
                for (int i = 0; i < arrGlbParams.Length; i++)
                {
                    object value = arrGlbParams[i];
                    if (GetValueType(value) != null)
                        value = value.GetType().GetProperty("Value").GetValue(value, null);
                    type.GetField("Param" + i).SetValue(template, value);
                }

                StringBuilder sbOut = new StringBuilder();
                try
                {
                    type.GetMethod("Generate").Invoke(template, new object[] { sbOut });
                }
                catch (TargetInvocationException e)
                {
                    throw new ApplicationException(String.Format("{0}({1}): {2}", strFullName, type.GetField("__line").GetValue(template), e.InnerException.Message), e.InnerException);
                }
                return sbOut.ToString();
            }
            finally
            {
                CurrentDirectory = strPrevDirectory;
            }
        }

        /// <summary>
        /// Returns the text of the Template element of a root template, header left out, with each
        /// piece on its own line of the file, so that the lines of the text are the file's lines.
        /// </summary>
        private static string ReadRootTemplate(string strFileName)
        {
            StringBuilder sbText = new StringBuilder();
            int iLine = 1;
            using (XmlReader reader = XmlReader.Create(strFileName))
            {
                reader.MoveToContent();
                if (reader.Name != "Template")
                    throw new ApplicationException(String.Format("{0}({1}): a root template must be a <Template> element", strFileName, ((IXmlLineInfo)reader).LineNumber));
                int iDepth = reader.Depth;
                while (reader.Read() && reader.Depth > iDepth)
                {
                    if (reader.Depth == iDepth + 1 && (reader.NodeType == XmlNodeType.Text || reader.NodeType == XmlNodeType.CDATA))
                    {
                        for (; iLine < ((IXmlLineInfo)reader).LineNumber; iLine++)
                            sbText.Append('\n');
                        sbText.Append(reader.Value);
                        iLine += CountLines(reader.Value);
                    }
                }
            }
            return sbText.ToString();
        }

        private static int CountLines(string strText)
        {
            int iCount = 0;
            foreach (char c in strText)
            {
                if (c == '\n')
                    iCount++;
            }
            return iCount;
        }

        /// <summary>
        /// The T of a TemplateValue&lt;T&gt; (or TemplateDelegate&lt;T&gt;) parameter, else null.
        /// </summary>
        private static Type GetValueType(object param)
        {
            for (Type type = (param == null) ? null : param.GetType(); type != null; type = type.BaseType)
            {
                if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(TemplateValue<>))
                    return type.GetGenericArguments()[0];
            }
            return null;
        }

        private static Type GetVisibleType(Type type)
        {
            while (!type.IsVisible)
                type = type.BaseType;
            return type;
        }

        private static string GetTypeName(Type type)
        {
            if (type.IsArray)
                return GetTypeName(type.GetElementType()) + "[" + new string(',', type.GetArrayRank() - 1) + "]";
            if (!type.IsGenericType)
                return "global::" + type.FullName.Replace('+', '.');
            string strName = type.GetGenericTypeDefinition().FullName.Replace('+', '.');
            strName = "global::" + strName.Substring(0, strName.IndexOf('`'));
            List<string> listArgs = new List<string>();
            foreach (Type typeArg in type.GetGenericArguments())
                listArgs.Add(GetTypeName(typeArg));
            return strName + "<" + String.Join(", ", listArgs.ToArray()) + ">";
        }

        /// <summary>
        /// Turns the template into the source of a class and compiles it (once for a given source).
        /// </summary>
        private Type Compile(string strFileName, string strText, object[] arrGlbParams)
        {
            StringBuilder sbCode = new StringBuilder();
            foreach (string strNamespace in m_listReferencedNamespace)
                sbCode.Append("using ").Append(strNamespace).Append(";\n");
            sbCode.Append("public class Template {\n");
            sbCode.Append("public ").Append(GetTypeName(GetVisibleType(GetType()))).Append(" TemplateParser;\n");
            sbCode.Append("public ").Append(GetTypeName(GetVisibleType(typeof(T)))).Append(" Info;\n");
            sbCode.Append("public ").Append(GetTypeName(GetVisibleType(typeof(U)))).Append(" Helpers;\n");
            sbCode.Append("public object[] Params;\npublic int __line;\n");
            for (int i = 0; i < arrGlbParams.Length; i++)
            {
                Type typeParam = GetValueType(arrGlbParams[i]);
                sbCode.Append("public ").Append((typeParam == null || !typeParam.IsVisible) ? "object" : GetTypeName(typeParam)).Append(" Param").Append(i).Append(";\n");
            }
            sbCode.Append("public void Generate(global::System.Text.StringBuilder __out) {\n");

            int iPos = 0, iLine = 1;
            while (iPos < strText.Length)
            {
                int iBegin = strText.IndexOf(BLOCK_BEGIN, iPos, StringComparison.Ordinal);
                string strLiteral = (iBegin < 0) ? strText.Substring(iPos) : strText.Substring(iPos, iBegin - iPos);
                if (strLiteral.Length > 0)
                    sbCode.Append("__out.Append(").Append(ToLiteral(strLiteral)).Append(");\n");
                iLine += CountLines(strLiteral);
                if (iBegin < 0)
                    break;

                int iEnd = strText.IndexOf(BLOCK_END, iBegin + BLOCK_BEGIN.Length, StringComparison.Ordinal);
                if (iEnd < 0)
                    throw new ApplicationException(String.Format("{0}({1}): {2} without {3}", strFileName, iLine, BLOCK_BEGIN, BLOCK_END));
                string strBlock = strText.Substring(iBegin + BLOCK_BEGIN.Length, iEnd - iBegin - BLOCK_BEGIN.Length);
                sbCode.Append("__line = ").Append(iLine).Append(";\n#line ").Append(iLine).Append(" \"").Append(strFileName).Append("\"\n");
                if (strBlock.StartsWith("="))
                    sbCode.Append("__out.Append((object)(").Append(strBlock.Substring(1)).Append("));\n");
                else
                    sbCode.Append(strBlock).Append("\n");
                sbCode.Append("#line default\n");
                iLine += CountLines(strBlock);
                iPos = iEnd + BLOCK_END.Length;
            }
            sbCode.Append("}\n}\n");

            string strSource = sbCode.ToString();
            string strKey = strSource + String.Join("|", m_listReferencedAssembly.ToArray());
            Type type;
            lock (s_dictCompiled)
            {
                if (!s_dictCompiled.TryGetValue(strKey, out type))
                {
                    CompilerParameters parameters = new CompilerParameters();
                    parameters.GenerateInMemory = true;
                    parameters.IncludeDebugInformation = Debug;
                    // An assembly given by a path that is not there is left out: only a template
                    // that uses its types then fails, on those types.
                    foreach (string strAssembly in m_listReferencedAssembly)
                    {
                        if (!Path.IsPathRooted(strAssembly) || File.Exists(strAssembly))
                            parameters.ReferencedAssemblies.Add(strAssembly);
                    }
                    CompilerResults results;
                    using (CSharpCodeProvider provider = new CSharpCodeProvider())
                        results = provider.CompileAssemblyFromSource(parameters, strSource);
                    List<string> listErrors = new List<string>();
                    foreach (CompilerError error in results.Errors)
                    {
                        if (!error.IsWarning)
                            listErrors.Add(String.Format("{0}({1}): {2}", error.FileName, error.Line, error.ErrorText));
                    }
                    if (listErrors.Count > 0)
                        throw new ApplicationException(String.Join(Environment.NewLine, listErrors.ToArray()));
                    type = results.CompiledAssembly.GetType("Template");
                    s_dictCompiled.Add(strKey, type);
                }
            }
            return type;
        }

        private static string ToLiteral(string strText)
        {
            StringBuilder sbLiteral = new StringBuilder("\"");
            foreach (char c in strText)
            {
                switch (c)
                {
                    case '"': sbLiteral.Append("\\\""); break;
                    case '\\': sbLiteral.Append("\\\\"); break;
                    case '\r': sbLiteral.Append("\\r"); break;
                    case '\n': sbLiteral.Append("\\n"); break;
                    case '\t': sbLiteral.Append("\\t"); break;
                    default: sbLiteral.Append(c); break;
                }
            }
            return sbLiteral.Append('"').ToString();
        }
    }
}
