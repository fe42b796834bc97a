/*
 * Writes C# or Visual Basic source text into a caller's StringBuilder that re-declares chosen
 * public properties and methods of a type so they return a caller-given type name, each body
 * calling the base member and casting or type-arguing its result. The public entry points pick
 * members by name (GenerateProperty, GenerateMethod, GenerateMethods) or by return type through a
 * type-to-name dictionary (GenerateContravarianteVersion), then dispatch on Language to the CS or
 * VB writers. The property and method writers use the shared parameter-list and doc-comment
 * writers. Doc comments are copied from the assembly's XML documentation through a HelpParser
 * cached per assembly.
 */
using DalteRia.Wizard.Generator.Info;
using Microsoft.CSharp;
using Microsoft.VisualBasic;
using System;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;

namespace DalteRia.Wizard.Generator.Helper
{
    public class ContraVarianceGenerator
    {
        /// <summary>
        /// One HelpParser per assembly, created lazily by GetHelpParser, so each documentation file
        /// is read and parsed at most once for the life of this generator.
        /// </summary>
        private Dictionary<Assembly, HelpParser> m_dictHelpParser;

        /// <summary>
        /// The language given here fixes both the member syntax and the doc-comment prefix for all
        /// output of this instance.
        /// </summary>
        public ContraVarianceGenerator(Language language)
        {
            Language = language;
            m_dictHelpParser = new Dictionary<Assembly, HelpParser>(16);
        }

        public Language Language
        {
            get;
            private set;
        }

        /// <summary>
        /// The type as the language writes it in source: nested types joined by ".", generic
        /// arguments in the language's syntax, a by-reference type as its element type.
        /// </summary>
        private static string GetTypeName(Type type, Language language)
        {
            // The ref, out or ByRef keyword is written separately by the parameter writers, so the
            // name must come from the element type; otherwise the reflected by-ref type would be
            // rendered instead.
            if (type.IsByRef)
            {
                type = type.GetElementType();
            }
            // A provider is created and disposed for each type name rendered; the language
            // argument, not the instance's Language, chooses it, which is why the method can be
            // static.
            using (CodeDomProvider provider = (language == Language.CSharp) ? new CSharpCodeProvider() : new VBCodeProvider())
            {
                return (provider.GetTypeOutput(new CodeTypeReference(type)));
            }
        }

        /// <summary>
        /// Writes one parameter, or with bIncludeType false one call argument; modifiers are
        /// written in both cases because C# requires out and ref at the call site too. A parameter
        /// typed by a generic parameter gets strNewRetType as its type, e.g. "T item" becomes
        /// "Customer item" when strNewRetType is "Customer".
        /// </summary>
        private void GenerateParameterCS(StringBuilder strb, ParameterInfo paramInfo, bool bIncludeType, string strNewRetType)
        {
            // Out is tested before IsByRef because an out parameter is also by-ref; testing
            // IsByRef first would write "ref" for it. A parameter flagged both out and in is
            // written as ref.
            if (paramInfo.IsOut)
            {
                if (paramInfo.IsIn)
                {
                    strb.Append("ref ");
                }
                else
                {
                    strb.Append("out ");
                }
            }
            else if (paramInfo.ParameterType.IsByRef)
            {
                strb.Append("ref ");
            }
            if (bIncludeType)
            {
                if (paramInfo.ParameterType.IsGenericParameter)
                {
                    strb.Append(strNewRetType + " ");
                }
                else
                {
                    strb.Append(GetTypeName(paramInfo.ParameterType, Language.CSharp) + " ");
                }
            }
            strb.Append(paramInfo.Name);
        }

        /// <summary>
        /// ByRef is written only in declarations, since Visual Basic passes by reference at the
        /// call site without a keyword.
        /// </summary>
        private void GenerateParameterVB(StringBuilder strb, ParameterInfo paramInfo, bool bIncludeType, string strNewRetType)
        {
            if (paramInfo.ParameterType.IsByRef)
            {
                if (bIncludeType)
                {
                    strb.Append("ByRef ");
                }
            }
            // Only a parameter named exactly "Option" is bracketed, which escapes it as a Visual
            // Basic keyword.
            if (paramInfo.Name == "Option")
            {
                strb.Append("[" + paramInfo.Name + "]");
            }
            else
            {
                strb.Append(paramInfo.Name);
            }
            if (bIncludeType)
            {
                strb.Append(" As ");

                string strType;

                if (paramInfo.ParameterType.IsGenericParameter)
                {
                    strType = strNewRetType;
                }
                else
                {
                    strType = GetTypeName(paramInfo.ParameterType, Language.VBasic);
                }
                // Converts array brackets to Visual Basic parentheses, e.g. "Customer[]" becomes
                // "Customer()".
                if (paramInfo.ParameterType.IsArray)
                {
                    strType = strType.Replace("[]", "()");
                }
                strb.Append(strType);
            }
        }

        private HelpParser GetHelpParser(Assembly assem)
        {
            HelpParser helpParser;

            // First request for an assembly builds its parser, which loads the documentation file;
            // later requests reuse it.
            if (!m_dictHelpParser.TryGetValue(assem, out helpParser))
            {
                helpParser = new HelpParser(assem);
                m_dictHelpParser.Add(assem, helpParser);
            }
            return (helpParser);
        }


        /// <summary>
        /// Writes the text as doc-comment lines with the "/// " or "''' " prefix. The text is the
        /// whole XML element including its tags, so strNodeName is used only to recognize the
        /// opening-tag line. Lines are split on CRLF only.
        /// </summary>
        private void GenerateComment(StringBuilder strb, string strNodeName, string strValue, string strIndent)
        {
            string[] strLines;
            string strS1, strPad = null;

            // Trim removes the indentation of the first line, so an opening tag that begins the
            // value is matched by StartsWith below.
            strValue = strValue.Trim();
            strS1 = "<" + strNodeName + ">";
            strLines = strValue.Split(new string[] { "\r\n" }, StringSplitOptions.None);
            foreach (string strLine in strLines)
            {
                if (Language == Language.CSharp)
                {
                    strb.Append(strIndent + "/// ");
                }
                else if (Language == Language.VBasic)
                {
                    strb.Append(strIndent + "''' ");
                }
                // strPad is the indentation of the latest line that doesn't begin with the opening
                // tag, and it is stripped from lines that start with it. Example: "<summary>\r\n
                // Gets x.\r\n        </summary>" gives "<summary>" unchanged (strPad still null),
                // then "Gets x." and "</summary>" with 8 spaces removed. Leading tabs become
                // spaces in strPad, so a tab-indented line doesn't match and is written unchanged.
                if (!strLine.StartsWith(strS1))
                {
                    strPad = "".PadRight(strLine.Length - strLine.TrimStart().Length);
                }
                if (strPad != null &&
                    strLine.StartsWith(strPad))
                {
                    strb.AppendLine(strLine.Substring(strPad.Length));
                }
                else
                {
                    strb.AppendLine(strLine);
                }
            }
        }

        /// <summary>
        /// A blank line is written first to separate the comment from the preceding output, then
        /// summary, params in the dictionary's enumeration order, returns and comment; absent parts
        /// are skipped.
        /// </summary>
        private void GenerateComment(StringBuilder strb, MemberDoc memberDoc, string strIndent)
        {
            strb.AppendLine();
            if (memberDoc.Summary != null)
            {
                GenerateComment(strb, "summary", memberDoc.Summary, strIndent);
            }
            foreach (ParameterDoc paramDoc in memberDoc.Parameters.Values)
            {
                GenerateComment(strb, "param", paramDoc.ParameterDesc, strIndent);
            }
            if (memberDoc.Return != null)
            {
                GenerateComment(strb, "return", memberDoc.Return, strIndent);
            }
            if (memberDoc.Comment != null)
            {
                GenerateComment(strb, "comment", memberDoc.Comment, strIndent);
            }
        }

        private void GenerateComment(StringBuilder strb, PropertyInfo propInfo, string strIndent, HelpParser helpParser)
        {
            MemberDoc memberDoc;

            // When the member has no documentation entry, nothing is written, not even the blank
            // line.
            memberDoc = helpParser.FindMemberDoc(propInfo);
            if (memberDoc != null)
            {
                GenerateComment(strb, memberDoc, strIndent);
            }
        }

        private void GenerateComment(StringBuilder strb, MethodInfo methodInfo, string strIndent, HelpParser helpParser)
        {
            MemberDoc memberDoc;

            memberDoc = helpParser.FindMemberDoc(methodInfo);
            if (memberDoc != null)
            {
                GenerateComment(strb, memberDoc, strIndent);
            }
        }

        /// <summary>
        /// Joins parameters with ", "; the writers call this with bIncludeType true for the
        /// declaration and false for the argument list of the forwarding call.
        /// </summary>
        private void GenerateParameters(StringBuilder strb, ParameterInfo[] paramInfos, bool bIncludeType, string strNewRetType)
        {
            int iCnt = 0;

            foreach (ParameterInfo paramInfo in paramInfos)
            {
                if (iCnt > 0)
                {
                    strb.Append(", ");
                }
                iCnt++;

                if (Language == Language.CSharp)
                {
                    GenerateParameterCS(strb, paramInfo, bIncludeType, strNewRetType);
                }
                else
                {
                    GenerateParameterVB(strb, paramInfo, bIncludeType, strNewRetType);
                }
            }
        }

        /// <summary>
        /// Writes "public [new] [static|virtual] NewType Name(params) { return(...); }". Example:
        /// instance method Find(int id), new type "Customer", bAppendTypeOf false, gives "public
        /// new Customer Find(int id) {" and "    return((Customer)base.Find(id));". With
        /// bAppendTypeOf true the body is "return(base.Find&lt;Customer&gt;(id));" and no cast is
        /// written.
        /// </summary>
        private void GenerateMethodCS(StringBuilder strb, MethodInfo methodInfo, string strNewRetType, string strIndent, HelpParser helpParser, bool bVirtual, string strBaseType, bool bAppendTypeOf)
        {
            GenerateComment(strb, methodInfo, strIndent, helpParser);

            ParameterInfo[] paramInfos;
            ParameterInfo paramInfoGeneric;
            bool bStatic;

            bStatic = methodInfo.IsStatic;
            paramInfos = methodInfo.GetParameters();
            strb.Append(strIndent);
            strb.Append("public ");
            paramInfoGeneric = paramInfos.FirstOrDefault(x => x.ParameterType.IsGenericParameter);
            // "new" is left out when any parameter is typed by a generic parameter, because that
            // parameter was retyped to strNewRetType and the signature then differs from the base
            // member's.
            if (paramInfoGeneric == null)
            {
                strb.Append("new ");
            }
            if (bStatic)
            {
                strb.Append("static ");
            }
            else if (bVirtual)
            {
                strb.Append("virtual ");
            }
            strb.Append(strNewRetType + " ");
            strb.Append(methodInfo.Name + "(");
            GenerateParameters(strb, paramInfos, true, strNewRetType);
            strb.AppendLine(") {");
            strb.Append(strIndent + "    return(");
            if (!bAppendTypeOf)
            {
                strb.Append('(');
                strb.Append(strNewRetType);
                strb.Append(')');
            }
            // Static methods are called through strBaseType rather than base; with bAppendTypeOf
            // the static call stays unqualified. Static methods reach here only from
            // GenerateContravarianteVersion, since GenerateMethod searches instance methods only.
            if (bStatic)
            {
                if (!bAppendTypeOf)
                {
                    strb.Append(strBaseType + ".");
                }
            }
            else
            {
                strb.Append("base.");
            }
            strb.Append(methodInfo.Name);
            if (bAppendTypeOf)
            {
                strb.Append('<');
                strb.Append(strNewRetType);
                strb.Append('>');
            }
            strb.Append("(");
            GenerateParameters(strb, paramInfos, false, strNewRetType);
            strb.AppendLine("));");
            strb.Append(strIndent);
            strb.AppendLine("}");
        }

        /// <summary>
        /// Writes "Public Shadows [Shared|Overridable] Function Name(params) As NewType" with a
        /// single Return line and End Function. Example, bAppendTypeOf false: "Return
        /// DirectCast(MyBase.Find(id), Customer)"; true: "Return Ns.Repo.Find(Of Customer)(id)",
        /// qualified by the declaring type's full name for instance and static methods alike.
        /// </summary>
        private void GenerateMethodVB(StringBuilder strb, MethodInfo methodInfo, string strNewRetType, string strIndent, HelpParser helpParser, bool bVirtual, string strBaseType, bool bAppendTypeOf)
        {
            GenerateComment(strb, methodInfo, strIndent, helpParser);

            ParameterInfo[] paramInfos;
            bool bStatic;

            paramInfos = methodInfo.GetParameters();
            bStatic = methodInfo.IsStatic;
            if (bStatic)
            {
                // Unlike the C# writer, Shadows is written whatever the parameter types are.
                strb.Append(strIndent + "Public Shadows Shared ");
            }
            else
            {
                strb.Append(strIndent + "Public Shadows ");
                if (bVirtual)
                {
                    strb.Append("Overridable  ");
                }
            }
            strb.Append("Function ");
            strb.Append(methodInfo.Name + "(");
            GenerateParameters(strb, paramInfos, true, strNewRetType);
            strb.AppendLine(") As " + strNewRetType);
            strb.Append(strIndent + "    Return ");
            if (bAppendTypeOf)
            {
                strb.Append(methodInfo.DeclaringType.FullName + ".");
            }
            else
            {
                strb.Append("DirectCast(");
                if (bStatic)
                {
                    strb.Append(strBaseType + ".");
                }
                else
                {
                    strb.Append("MyBase.");
                }
            }
            strb.Append(methodInfo.Name);
            if (bAppendTypeOf)
            {
                strb.Append("(");
                strb.Append("Of " + strNewRetType);
                strb.Append(')');
            }
            strb.Append("(");
            GenerateParameters(strb, paramInfos, false, strNewRetType);
            strb.Append(')');
            if (bAppendTypeOf)
            {
                strb.AppendLine();
            }
            else
            {
                strb.AppendLine(", " + strNewRetType + ")");
            }
            strb.AppendLine(strIndent + "End Function");
        }

        /// <summary>
        /// Writes "public new [static|virtual] NewType Name { get {...} set {...} }", or an indexer
        /// "this[...]" forwarding to base[...] when the property has index parameters. The getter
        /// casts the base value to the new type; the setter assigns value straight to the base
        /// property. Each accessor is written only when the property has it.
        /// </summary>
        private void GeneratePropertyCS(StringBuilder strb, PropertyInfo propInfo, string strNewRetType, string strIndent, HelpParser helpParser, bool bVirtual)
        {
            GenerateComment(strb, propInfo, strIndent, helpParser);

            ParameterInfo[] paramInfos;
            paramInfos = propInfo.GetIndexParameters();
            strb.Append(strIndent);
            strb.Append("public new ");
            // A public property has at least one public accessor, which is tested for static.
            if ((propInfo.GetGetMethod() ?? propInfo.GetSetMethod()).IsStatic)
            {
                strb.Append("static ");
            }
            else if (bVirtual)
            {
                strb.Append("virtual ");
            }
            strb.Append(strNewRetType + " ");
            if (paramInfos.Length > 0)
            {
                strb.Append("this[");
                GenerateParameters(strb, paramInfos, true, strNewRetType);
                strb.Append("]");
            }
            else
            {
                strb.Append(propInfo.Name);
            }
            strb.AppendLine(" {");
            if (propInfo.CanRead)
            {
                strb.AppendLine(strIndent + "    get {");
                strb.Append(strIndent + "        return((");
                strb.Append(strNewRetType);
                strb.Append(")base");
                if (paramInfos.Length > 0)
                {
                    strb.Append("[");
                    GenerateParameters(strb, paramInfos, false, strNewRetType);
                    strb.AppendLine("]);");
                }
                else
                {
                    strb.AppendLine("." + propInfo.Name + ");");
                }
                strb.AppendLine(strIndent + "    }");
            }
            if (propInfo.CanWrite)
            {
                strb.AppendLine(strIndent + "    set {");
                strb.Append(strIndent + "        base");
                if (paramInfos.Length > 0)
                {
                    strb.Append("[");
                    GenerateParameters(strb, paramInfos, false, strNewRetType);
                    strb.AppendLine("]");
                }
                else
                {
                    strb.Append("." + propInfo.Name);
                }
                strb.AppendLine(" = value;");
                strb.AppendLine(strIndent + "    }");
            }
            strb.AppendLine(strIndent + "}");
        }

        /// <summary>
        /// Writes a Shadows property, ReadOnly when there is no setter; an indexed property is
        /// declared as the Default Property Item with the index parameters. The getter wraps MyBase
        /// in DirectCast to the new type; the setter assigns value to MyBase.
        /// </summary>
        private void GeneratePropertyVB(StringBuilder strb, PropertyInfo propInfo, string strNewRetType, string strIndent, HelpParser helpParser, bool bVirtual)
        {
            GenerateComment(strb, propInfo, strIndent, helpParser);

            ParameterInfo[] paramInfos;
            paramInfos = propInfo.GetIndexParameters();
            strb.Append(strIndent);
            strb.Append("Public Shadows ");
            if (!propInfo.CanWrite)
            {
                strb.Append("ReadOnly ");
            }
            if (bVirtual)
            {
                strb.Append("Overridable ");
            }
            if (paramInfos.Length > 0)
            {
                strb.Append("Default ");
                strb.Append("Property ");
                strb.Append("Item(");
                GenerateParameters(strb, paramInfos, true, strNewRetType);
                strb.Append(") ");
            }
            else
            {
                strb.Append("Property ");
                strb.Append(propInfo.Name + "() ");
            }
            strb.AppendLine("As " + strNewRetType);
            if (propInfo.CanRead)
            {
                strb.AppendLine(strIndent + "    Get ");
                strb.Append(strIndent + "        Return DirectCast(MyBase.");
                if (paramInfos.Length > 0)
                {
                    strb.Append("Item(");
                    GenerateParameters(strb, paramInfos, false, strNewRetType);
                    strb.Append("), ");
                }
                else
                {
                    strb.Append(propInfo.Name + ", ");
                }
                strb.AppendLine(strNewRetType + ")");
                strb.AppendLine(strIndent + "    End Get");
            }
            if (propInfo.CanWrite)
            {
                strb.AppendLine(strIndent + "    Set ");
                strb.Append(strIndent + "        MyBase.");
                if (paramInfos.Length > 0)
                {
                    strb.Append("Item(");
                    GenerateParameters(strb, paramInfos, false, strNewRetType);
                    strb.Append(")");
                }
                else
                {
                    strb.Append(propInfo.Name);
                }
                strb.AppendLine(" = value");
                strb.AppendLine(strIndent + "    End Set");
            }
            strb.AppendLine(strIndent + "End Property");
        }

        /// <summary>
        /// Looks up the public instance property by exact, case-sensitive name and returns false
        /// when there is none; more than one match, such as overloaded indexers, makes
        /// Type.GetProperty throw AmbiguousMatchException.
        /// </summary>
        public bool GenerateProperty(StringBuilder strb, Type typeClass, string strPropName, string strNewRetType, int iIndent, bool bVirtual)
        {
            bool bRetVal;
            PropertyInfo propInfo;
            string strIndent;
            HelpParser helpParser;

            helpParser = GetHelpParser(typeClass.Assembly);
            strIndent = "".PadRight(iIndent, ' ');
            propInfo = typeClass.GetProperty(strPropName, BindingFlags.Instance | BindingFlags.Public);
            if (propInfo != null)
            {
                bRetVal = true;
                if (Language == Language.CSharp)
                {
                    GeneratePropertyCS(strb, propInfo, strNewRetType, strIndent, helpParser, bVirtual);
                }
                else if (Language == Language.VBasic)
                {
                    GeneratePropertyVB(strb, propInfo, strNewRetType, strIndent, helpParser, bVirtual);
                }
            }
            else
            {
                bRetVal = false;
            }
            return (bRetVal);
        }

        // Generates a new version of a method that returns a contravariante version.
        public bool GenerateMethod(StringBuilder strb, Type typeClass, string strMethodName, string strNewRetType, int iIndent, bool bVirtual, string strBaseType, bool bAppendTypeOf)
        {
            bool bRetVal;
            MethodInfo[] methodInfos;
            string strIndent;
            HelpParser helpParser;

            // True once at least one method matched; names are compared ignoring case and every
            // matching overload is written.
            bRetVal = false;
            helpParser = GetHelpParser(typeClass.Assembly);
            strIndent = "".PadRight(iIndent, ' ');
            // Only public instance methods, including inherited public ones, are searched here, so
            // static methods are never matched by name.
            methodInfos = typeClass.GetMethods(BindingFlags.Instance | BindingFlags.Public);
            foreach (MethodInfo methodInfo in methodInfos.Where(x => string.Compare(x.Name, strMethodName, true) == 0))
            {
                bRetVal = true;
                if (Language == Language.CSharp)
                {
                    GenerateMethodCS(strb, methodInfo, strNewRetType, strIndent, helpParser, bVirtual, strBaseType, bAppendTypeOf);
                }
                else if (Language == Language.VBasic)
                {
                    GenerateMethodVB(strb, methodInfo, strNewRetType, strIndent, helpParser, bVirtual, strBaseType, bAppendTypeOf);
                }
            }
            return (bRetVal);
        }

        // Generates a new version of a method that returns a contravariante version.
        public bool GenerateMethods(StringBuilder strb, Type typeClass, string[] methodNames, string strNewRetType, int iIndent, bool bVirtual, string strBaseType, bool bAppendTypeOf)
        {
            // Every name is tried even after a miss, so output for the others is still written;
            // the result is true only if each name matched at least one method.
            bool bRetVal = true;

            foreach (string strMethodName in methodNames)
            {
                if (!GenerateMethod(strb, typeClass, strMethodName, strNewRetType, iIndent, bVirtual, strBaseType, bAppendTypeOf))
                {
                    bRetVal = false;
                }
            }
            return (bRetVal);
        }

        // Generates contravariante version for all methods and properties of a type.
        public void GenerateContravarianteVersion(StringBuilder strb, Type typeClass, Dictionary<Type, string> dictTypes, int iIndent, bool bVirtual, string strBaseType, bool bAppendTypeOf)
        {
            // A missing base type defaults to the type's full name, used as the qualifier for
            // static calls.
            if(String.IsNullOrEmpty(strBaseType))
            {
                strBaseType = typeClass.FullName;
            }

            string strIndent;
            MethodInfo[] methodInfos;
            PropertyInfo[] propInfos;
            string strNewRetType;
            HelpParser helpParser;

            helpParser = GetHelpParser(typeClass.Assembly);
            strIndent = "".PadRight(iIndent, ' ');

            // Static members are included here, unlike in GenerateMethod and GenerateProperty.
            methodInfos = typeClass.GetMethods(BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public);
            propInfos = typeClass.GetProperties(BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public);

            foreach (PropertyInfo propInfo in propInfos)
            {
                // A property is chosen only when its exact type is a key. Example: with
                // {typeof(Order) → "MyOrder"}, a property "Order Current" is re-declared as
                // "MyOrder Current"; all properties are written before any method.
                if (dictTypes.TryGetValue(propInfo.PropertyType, out strNewRetType))
                {
                    if (Language == Language.CSharp)
                    {
                        GeneratePropertyCS(strb, propInfo, strNewRetType, strIndent, helpParser, bVirtual);
                    }
                    else if (Language == Language.VBasic)
                    {
                        GeneratePropertyVB(strb, propInfo, strNewRetType, strIndent, helpParser, bVirtual);
                    }
                }
            }
            foreach (MethodInfo methodInfo in methodInfos)
            {
                // Special-name methods such as property accessors and operators are skipped, so
                // accessors aren't written a second time as plain methods.
                if (!methodInfo.IsSpecialName)
                {
                    if (dictTypes.TryGetValue(methodInfo.ReturnType, out strNewRetType))
                    {
                        if (Language == Language.CSharp)
                        {
                            GenerateMethodCS(strb, methodInfo, strNewRetType, strIndent, helpParser, bVirtual, strBaseType, bAppendTypeOf);
                        }
                        else if (Language == Language.VBasic)
                        {
                            GenerateMethodVB(strb, methodInfo, strNewRetType, strIndent, helpParser, bVirtual, strBaseType, bAppendTypeOf);
                        }
                    }
                }
            }
        }

        // Generates contravariante version for all methods and properties of a type.
        public void GenerateContravarianteVersion(StringBuilder strb, Type typeClass, Dictionary<Type, string> dictTypes, int iIndent, bool bVirtual)
        {
            // Uses the type's full name for static calls and the casting call form.
            GenerateContravarianteVersion(strb, typeClass, dictTypes, iIndent, bVirtual, null, false);
        }
    }
}
