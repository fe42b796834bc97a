/*
 * Builds an XML document from the lines of a rowset, then runs it through an XSL style sheet into
 * an HTML file, and returns that file's path. Both GenerateHTMLReport overloads build a root
 * element and call AppendRowset, which walks child rowsets recursively. Both then pass the
 * document to Transform, which picks the style sheet and writes the output. The tree overload's
 * root is "RowsetTree" with a name attribute, and the rowset overload's root is "Report" with a
 * title attribute. The default sheet reads whichever of the two the root has.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Xsl;

namespace DalteRia.Toolkit
{
    /// <summary>
    /// HTML reports: the lines of a rowset tree (or rowset) as XML, transformed by an XSL style
    /// sheet (a file, or the text itself) into an HTML file of the temporary folder.
    /// </summary>
    public class GenXSLReport
    {
        private readonly string m_strTemporaryPath;

        public GenXSLReport()
        {
            // The report folder sits in the system temp folder; CreateDirectory does nothing when
            // the folder already exists, so each instance can call it.
            m_strTemporaryPath = Path.Combine(Path.GetTempPath(), "DalteRiaReports");
            Directory.CreateDirectory(m_strTemporaryPath);
        }

        /// <summary>The folder the report and its images are written to.</summary>
        public string TemporaryPath { get { return m_strTemporaryPath; } }

        /// <summary>The report of a tree through a style sheet; the HTML file's path.</summary>
        public string GenerateHTMLReport(RowsetTree tree, string strXsl, bool bIncludeBlobs)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("RowsetTree");
            root.SetAttribute("name", tree.RowsetTreeDef.Name);
            doc.AppendChild(root);
            AppendRowset(root, tree.RootRowset);
            return Transform(doc, strXsl);
        }

        /// <summary>The report of a rowset with a title (default style: a table of its lines); the HTML file's path.</summary>
        public string GenerateHTMLReport(Rowset rs, string strTitle)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("Report");
            root.SetAttribute("title", strTitle ?? string.Empty);
            doc.AppendChild(root);
            AppendRowset(root, rs);
            // A null sheet makes Transform use DefaultXsl.
            return Transform(doc, null);
        }

        /// <summary>
        /// Writes a Rowset element holding one Line per line that is not deleted, and one Field per
        /// field with its name, prompt and value. When the rowset has a tree node, each child
        /// node's rowset for that line is nested inside the Line, so an order with items gives
        /// Rowset/Line/Rowset/Line.
        /// </summary>
        private static void AppendRowset(XmlElement parent, Rowset rs)
        {
            XmlElement xrs = parent.OwnerDocument.CreateElement("Rowset");
            xrs.SetAttribute("name", rs.RowsetDef.Name);
            parent.AppendChild(xrs);
            for (int i = 0; i < rs.LineCount; i++)
            {
                // Deleted lines are skipped, so Line positions in the XML can differ from line
                // indexes.
                if (rs.ThisLineState(i) == LineState.LineStateDeleted)
                    continue;
                XmlElement xl = parent.OwnerDocument.CreateElement("Line");
                foreach (Field f in rs.Fields)
                {
                    XmlElement xf = parent.OwnerDocument.CreateElement("Field");
                    xf.SetAttribute("name", f.Name);
                    xf.SetAttribute("prompt", f.FieldDef.Prompt);
                    // A null value becomes empty text.
                    xf.InnerText = f.GetValue(i, true) ?? string.Empty;
                    xl.AppendChild(xf);
                }
                xrs.AppendChild(xl);
                if (rs.Node != null)
                    foreach (RowsetTreeDefNode child in rs.Node.Nodes)
                        AppendRowset(xl, rs.GetChild(rs.Node.Nodes.IndexOf(child), i, true, false));
            }
        }

        /// <summary>
        /// Titles the page from the root's title or name attribute and gives each Rowset anywhere
        /// in the document a heading and a table. The header cells come from the prompts of the
        /// rowset's first Line.
        /// </summary>
        private const string DefaultXsl = @"<xsl:stylesheet version=""1.0"" xmlns:xsl=""http://www.w3.org/1999/XSL/Transform"">
<xsl:template match=""/""><html><head><title><xsl:value-of select=""*/@title|*/@name""/></title></head><body>
<h1><xsl:value-of select=""*/@title|*/@name""/></h1><xsl:apply-templates select=""//Rowset""/></body></html></xsl:template>
<xsl:template match=""Rowset""><h2><xsl:value-of select=""@name""/></h2><table border=""1"">
<tr><xsl:for-each select=""Line[1]/Field""><th><xsl:value-of select=""@prompt""/></th></xsl:for-each></tr>
<xsl:for-each select=""Line""><tr><xsl:for-each select=""Field""><td><xsl:value-of select="".""/></td></xsl:for-each></tr></xsl:for-each></table></xsl:template>
</xsl:stylesheet>";

        private string Transform(XmlDocument doc, string strXsl)
        {
            XslCompiledTransform xslt = new XslCompiledTransform();
            // An empty argument selects the default sheet, a path to an existing file selects that
            // file's text, and any other value is used as the sheet's text.
            string strText = string.IsNullOrEmpty(strXsl) ? DefaultXsl : File.Exists(strXsl) ? File.ReadAllText(strXsl) : strXsl;
            using (XmlReader r = XmlReader.Create(new StringReader(strText)))
                xslt.Load(r);
            string strFile = Path.Combine(m_strTemporaryPath, "Report" + DateTime.Now.Ticks + ".html");
            // The writer takes the output settings that the loaded sheet declares.
            using (XmlWriter w = XmlWriter.Create(strFile, xslt.OutputSettings))
                xslt.Transform(doc, w);
            return strFile;
        }
    }
}
