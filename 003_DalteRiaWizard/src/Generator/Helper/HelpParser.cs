/*
 * Loads an XML documentation file, with members listed as doc/members/member elements, into a
 * dictionary keyed by each member's name attribute, and looks entries up for reflected types,
 * fields, properties, methods and events by building the same ID string. A parser is built from a
 * ready XmlDocument, a file name, or an assembly whose sibling .xml file is used; a missing or
 * unreadable file leaves it empty, so every lookup returns null. Each entry is a MemberDoc holding
 * the raw OuterXml of its summary, returns and comment elements and of each named param.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Xml;

namespace DalteRia.Wizard.Generator.Helper
{
    /// <summary>
    /// Parameter of a method.
    /// </summary>
    public class ParameterDoc
    {
        public ParameterDoc(string strName)
        {
            ParameterName = strName;
        }

        public string ParameterName
        {
            get;
            private set;
        }

        /// <summary>
        /// Holds the whole param element's OuterXml, tags included, not only its text.
        /// </summary>
        public string ParameterDesc
        {
            get;
            set;
        }
    }

    /// <summary>
    /// A member Doc.
    /// </summary>
    public class MemberDoc
    {
        public MemberDoc(string strName)
        {
            FullName = strName;
            // Keyed by each param element's name attribute.
            Parameters = new Dictionary<string, ParameterDoc>(16);
        }

        public string FullName
        {
            get;
            private set;
        }

        /// <summary>
        /// The whole summary element's OuterXml, tags included; null when the member has none.
        /// </summary>
        public string Summary
        {
            get;
            set;
        }

        public Dictionary<string, ParameterDoc> Parameters
        {
            get;
            private set;
        }

        /// <summary>
        /// Filled from the "returns" element; null when absent.
        /// </summary>
        public string Return
        {
            get;
            set;
        }

        public string Comment
        {
            get;
            set;
        }

    }

    /// <summary>
    /// This class is used to parse a documentation file and retrieve the various properties and methods within the documentation file.
    /// </summary>
    public sealed class HelpParser
    {
        private XmlDocument m_xmlDoc;
        /// <summary>
        /// Keys are full member IDs such as "M:Ns.Repo.Find(System.Int32)".
        /// </summary>
        private Dictionary<string, MemberDoc> m_dictMembers;

        public HelpParser(XmlDocument xmlDoc)
        {
            Init(xmlDoc);
        }

        public HelpParser(string strDocName)
        {
            Init(strDocName);
        }


        /// <summary>
        /// Constructor for parsing a documentation file connected to an assembly.
        /// </summary>
        /// <remarks>
        /// The documentation file must have the same name as the assembly without the extension. If not then use the constructor taking the documentation file name.
        /// </remarks>
        public HelpParser(Assembly assembly)
        {
            Init(assembly);
        }

        private void ParseParam(XmlNode nodeParam, Dictionary<string, ParameterDoc> dictParams)
        {
            XmlAttribute xmlAttributeName;

            // A param element without a name attribute is skipped; a repeated name makes
            // Dictionary.Add throw ArgumentException.
            xmlAttributeName = nodeParam.Attributes["name"];
            if (xmlAttributeName != null)
            {
                ParameterDoc prameterDoc = new ParameterDoc(xmlAttributeName.Value);
                prameterDoc.ParameterDesc = nodeParam.OuterXml;
                dictParams.Add(prameterDoc.ParameterName, prameterDoc);
            }
        }

        private void ParseMember(XmlNode nodeMember)
        {
            MemberDoc memberDoc;
            XmlAttribute xmlAttribute;
            string strName;

            xmlAttribute = nodeMember.Attributes["name"];
            if (xmlAttribute != null)
            {
                strName = xmlAttribute.Value;
                memberDoc = new MemberDoc(strName);
                // A member element without a name attribute is skipped; a repeated name throws
                // ArgumentException, which Init(string) catches, leaving the parser empty. For
                // repeated child elements such as two summaries, the last one wins.
                m_dictMembers.Add(strName, memberDoc);
                foreach (XmlNode node in nodeMember.ChildNodes)
                {
                    // Elements other than summary, param, returns and comment are ignored.
                    switch (node.Name)
                    {
                        case "summary":
                            memberDoc.Summary = node.OuterXml;
                            break;

                        case "param":
                            ParseParam(node, memberDoc.Parameters);
                            break;

                        case "returns":
                            memberDoc.Return = node.OuterXml;
                            break;

                        case "comment":
                            memberDoc.Comment = node.OuterXml;
                            break;
                    }

                }

            }
        }

        private void Init(XmlDocument xmlDoc)
        {
            XmlNode xnDocs;
            XmlNode xnMembers;
            
            m_xmlDoc = xmlDoc;
            m_dictMembers = new Dictionary<string, MemberDoc>(4096);
            // The indexer returns the first child element with that name; a missing doc or members
            // element leaves the dictionary empty.
            xnDocs = m_xmlDoc["doc"];
            if (xnDocs != null)
            {
                xnMembers = xnDocs["members"];
                if (xnMembers != null)
                {
                    foreach (XmlNode member in xnMembers.ChildNodes)
                    {
                        ParseMember(member);
                    }
                }
            }
        }

        private void Init(string strDocName)
        {
            XmlDocument xmlDoc = new XmlDocument();
            // No external resources are fetched while the file is loaded.
            xmlDoc.XmlResolver = null;

            try
            {
                xmlDoc.Load(strDocName);
                Init(xmlDoc);
            }
            catch (Exception)
            {
                Init(new XmlDocument());
            }
        }

        private void Init(Assembly assembly)
        {
            string strAssemblyLocation;
            string strDocumentationFile;

            strAssemblyLocation = assembly.Location;
            // The documentation file is the assembly path with its extension changed to .xml, e.g.
            // "bin\Foo.dll" gives "bin\Foo.xml".
            strDocumentationFile = Path.Combine(Path.GetDirectoryName(strAssemblyLocation), Path.GetFileNameWithoutExtension(strAssemblyLocation)) + ".xml";
            if (File.Exists(strDocumentationFile))
            {
                Init(strDocumentationFile);
            }
            else
            {
                Init(new XmlDocument());
            }
        }

        public MemberDoc FindMemberDoc(string strName)
        {
            MemberDoc memberDoc;

            // Returns null when the ID isn't in the file.
            m_dictMembers.TryGetValue(strName, out memberDoc);
            return (memberDoc);
        }

        /// <summary>
        /// This method is used to get all the documentation about a certain class type.
        /// </summary>
        public MemberDoc FindMemberDoc(Type type)
        {
            MemberDoc memberDoc;
            string strCodeName;

            strCodeName = "T:" + type.FullName;
            memberDoc = FindMemberDoc(strCodeName);
            return (memberDoc);
        }

        /// <summary>
        /// This method is used to get the documentation about a certain field.
        /// </summary>
        public MemberDoc FindMemberDoc(FieldInfo fieldInfo)
        {
            MemberDoc memberDoc;
            string strCodeName;

            strCodeName = "F:" + fieldInfo.DeclaringType.FullName + "." + fieldInfo.Name;
            memberDoc = FindMemberDoc(strCodeName);
            return (memberDoc);
        }

        /// <summary>
        /// Builds the parenthesized parameter part of an ID: full type names joined by "," with no
        /// spaces, e.g. (int, string) gives "(System.Int32,System.String)"; no parameters give ""
        /// rather than "()". A by-ref type's full name ends in "&amp;", e.g. "System.Int32&amp;".
        /// </summary>
        private string BuildParameterInfo(ParameterInfo[] paramInfos)
        {
            string strParmInfo = "";
            Type paramType;

            foreach (ParameterInfo parmInfo in paramInfos)
            {
                if (!string.IsNullOrEmpty(strParmInfo))
                {
                    strParmInfo += ",";
                }
                paramType = parmInfo.ParameterType;
                if (paramType.IsGenericParameter)
                {
                    // Method generic parameters are written by position, e.g. the first as "``0"; class ones use "`0".
                    strParmInfo += (paramType.DeclaringMethod != null ? "``" : "`") + paramType.GenericParameterPosition.ToString();
                }
                else
                {
                    strParmInfo += paramType.FullName;
                }
            }
            if (strParmInfo.Length > 0)
            {
                strParmInfo = "(" + strParmInfo + ")";
            }
            return (strParmInfo);
        }

        /// <summary>
        /// This method is used to get the documentation about a certain property.
        /// </summary>
        public MemberDoc FindMemberDoc(PropertyInfo propInfo)
        {
            MemberDoc memberDoc;
            ParameterInfo[] paramInfos;
            string strParmInfo;
            string strCodeName;

            paramInfos = propInfo.GetIndexParameters();
            strParmInfo = BuildParameterInfo(paramInfos);
            // Example: an indexer this[int] on Ns.List gives "P:Ns.List.Item(System.Int32)".
            strCodeName = "P:" + propInfo.DeclaringType.FullName + "." + propInfo.Name + strParmInfo;
            memberDoc = FindMemberDoc(strCodeName);
            return (memberDoc);
        }

        /// <summary>
        /// This method is used to get the documentation about a certain method.
        /// </summary>
        public MemberDoc FindMemberDoc(MethodInfo methodInfo)
        {
            MemberDoc memberDoc;
            ParameterInfo[] paramInfos;
            string strParmInfo;
            string strN;
            string strCodeName;
            int iGenericArgCount;

            paramInfos = methodInfo.GetParameters();
            strParmInfo = BuildParameterInfo(paramInfos);
            iGenericArgCount = methodInfo.GetGenericArguments().Length;
            // Generic methods get their arity after the name, e.g. T Get<T>(int) on Ns.Repo gives
            // "M:Ns.Repo.Get``1(System.Int32)".
            strN = iGenericArgCount == 0 ? "" : "``" + iGenericArgCount.ToString();
            strCodeName = "M:" + methodInfo.DeclaringType.FullName + "." + methodInfo.Name + strN + strParmInfo;
            memberDoc = FindMemberDoc(strCodeName);
            // Retries with "&" replaced by "@", the form used for by-ref parameters in
            // documentation IDs, e.g. "(System.Int32&)" becomes "(System.Int32@)"; property
            // lookups don't retry.
            if (memberDoc == null)
            {
                memberDoc = FindMemberDoc(strCodeName.Replace("&","@"));
            }
            return (memberDoc);
        }

        /// <summary>
        /// This method is used to get the documentation about a certain event.
        /// </summary>
        public MemberDoc FindMemberDoc(EventInfo eventInfo)
        {
            MemberDoc memberDoc;
            string strCodeName;

            strCodeName = "E:" + eventInfo.DeclaringType.FullName + "." + eventInfo.Name;
            memberDoc = FindMemberDoc(strCodeName);
            return (memberDoc);
        }

    }
}
