/*
 * Scans HTML text with regular expressions: each form tag yields an SCHTMLFormItem, and each
 * input, select, textarea or button tag inside it that has a name or id yields an SCHTMLCtlItem.
 * Null text gives an empty list.
 */
using System.Collections;
using System.Text.RegularExpressions;

namespace DalteRia
{
    /// <summary>Reads HTML files the repository assigns to rowsets and fields.</summary>
    public class SCHTMLFiles
    {
        /// <summary>
        /// The lazy body ends at the first closing tag, or at the end of the text when a form is
        /// never closed.
        /// </summary>
        private static readonly Regex s_form = new Regex(@"<form\b([^>]*)>(.*?)(</form\s*>|$)", RegexOptions.IgnoreCase | RegexOptions.Singleline);
        private static readonly Regex s_ctl = new Regex(@"<(input|select|textarea|button)\b([^>]*)>", RegexOptions.IgnoreCase);
        /// <summary>
        /// The first name or id attribute wins, quoted either way or not at all: &lt;input id='a'
        /// name="b"&gt; gives a.
        /// </summary>
        private static readonly Regex s_name = new Regex(@"\b(?:name|id)\s*=\s*(?:""([^""]*)""|'([^']*)'|([^\s>]+))", RegexOptions.IgnoreCase);

        /// <summary>The forms of an HTML text (SCHTMLFormItem), each with its named controls.</summary>
        public static ArrayList ExtractCtlItem(string strHtml)
        {
            ArrayList forms = new ArrayList();
            foreach (Match f in s_form.Matches(strHtml ?? string.Empty))
            {
                // A form without a name or id gets an empty name.
                SCHTMLFormItem form = new SCHTMLFormItem { m_strFormName = NameOf(f.Groups[1].Value) ?? string.Empty };
                foreach (Match c in s_ctl.Matches(f.Groups[2].Value))
                {
                    string strName = NameOf(c.Groups[2].Value);
                    if (strName != null)
                        form.m_arrCtlItem.Add(new SCHTMLCtlItem { m_strCtlName = strName });
                }
                forms.Add(form);
            }
            return forms;
        }

        private static string NameOf(string strAttributes)
        {
            Match m = s_name.Match(strAttributes);
            return !m.Success ? null : m.Groups[1].Success ? m.Groups[1].Value : m.Groups[2].Success ? m.Groups[2].Value : m.Groups[3].Value;
        }
    }
}
