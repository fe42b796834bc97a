/*
 * Holds option and state classes for rendering DalteRia field controls and grids, a default HTML
 * skin made of template strings, and an abstract GridBase that renders a Rowset as HTML.
 * GenerateBaseGrid reads PageIndex from ViewData, then appends the grid start, header, lines,
 * footer and grid end in that order. Header, line and footer templates use $$Name$$ tags.
 * GetTagIndices turns field tags into composite format placeholders {0}..{n-1}, then turns the
 * remaining tags into placeholders after them. Derived classes supply those remaining values
 * through GetTagValue and GetActionState, and lines are limited to one page worked out from the
 * current line and GetPageSize.
 */
using System;
using DalteRia;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Text;
using System.Text.RegularExpressions;

namespace DalteRia.Toolkit.MVC2 {
    /// <summary>
    /// Per-line permissions handed to GetTagValue. Create, delete and edit all start as allowed,
    /// and the properties are virtual so a subclass can compute them instead of storing them.
    /// </summary>
    public class ActionState {
        public ActionState() {
            IsCreateAllowed = true;
            IsDeleteAllowed = true;
            IsEditAllowed = true;
        }

        public virtual bool IsCreateAllowed {get; set;}
        public virtual bool IsDeleteAllowed {get; set;}
        public virtual bool IsEditAllowed {get; set;}
    }

    /// <summary>
    /// Flags that say which field attributes a control binds. Every flag defaults to true, so
    /// callers only switch off what they don't want.
    /// </summary>
    public class FieldControlOptions {
        public bool BindValue {get; set;}
        public bool BindReadOnly {get; set;}
        public bool BindVisibility {get; set;}
        public bool BindTabIndex {get; set;}
        public bool BindMaxInputSize { get; set; }
        public bool BindCtrlWidth { get; set; }
        public FieldControlOptions() {
            BindValue = true;
            BindReadOnly = true;
            BindVisibility = true;
            BindTabIndex = true;
            BindMaxInputSize = true;
            BindCtrlWidth = true;
        }
    }

    /// <summary>
    /// Combobox options that add an empty item by default, on top of every base binding flag.
    /// </summary>
    public class FieldComboboxOptions : FieldControlOptions {
        public bool AddEmptyItem { get; set; }
        public FieldComboboxOptions() {
            AddEmptyItem = true;
        }
    }

    /// <summary>
    /// Radio options that default to vertical alignment.
    /// </summary>
    public class FieldRadioOptions : FieldControlOptions {
        public bool VerticalAlignment { get; set; }
        public FieldRadioOptions() {
            VerticalAlignment = true;
        }
    }

    /// <summary>
    /// Autocomplete defaults: use the description, call the action named here, start looking up
    /// after 1 character, and pass no extra parameters while Parameters is null.
    /// </summary>
    public class FieldAutoCompleteOptions : FieldControlOptions {
        public bool UseDescription {get; set;}
        public string ActionName {get; set;}
        public int MinimumLength {get; set;}
        public string[] Parameters { get; set; }
        public FieldAutoCompleteOptions() {
            UseDescription = true;
            ActionName = "GetAutoCompleteChoiceList";
            MinimumLength = 1;
            Parameters = null;
        }
    }

    /// <summary>
    /// Validator options that bind the required flag by default. The control ID and message stay
    /// null unless a caller sets them.
    /// </summary>
    public class FieldValidatorOptions {
        public bool BindIsRequired {get; set;}
        public string ControlHtmlID {get; set;}
        public string ValidationMessage {get; set;}
        public bool ForAutoComplete { get; set; }
        public FieldValidatorOptions() {
            BindIsRequired = true;
            ControlHtmlID = null;
            ValidationMessage = null;
            ForAutoComplete = false;
        }
    }

    /// <summary>
    /// Label options that mark required fields with "*" and show help as a tooltip by default.
    /// </summary>
    public class FieldLabelOptions {
        public string RequiredIndicator { get; set; }
        public bool ShowHelpAsTooltip { get; set; }
        public FieldLabelOptions() {
            RequiredIndicator = "*";
            ShowHelpAsTooltip = true;
        }
    }

    /// <summary>
    /// Default HTML fragments for a grid. The $$Name$$ markers, such as $$CreateScript$$ and
    /// $$LineAlt$$, are non-field tags that GetTagIndices turns into placeholders and GetTagValue
    /// fills. The footer properties are not set here and stay null.
    /// </summary>
    public class GridSkinDefault : IGridSkin {
        public GridSkinDefault() {
            GridStart = "<table class=\"GridTable\">";
            GridEnd = "</table>";

            HeaderRowStart = "<tr>";
            HeaderRowEnd = "</tr>";
            HeaderCreate = "<th onclick=\"$$CreateScript$$ window.event.cancelBubble = true;\" class=\"DalteRiaCreateCell$$CreateDisabled$$\">&nbsp;&nbsp;&nbsp;</th>";
            HeaderField = "<th><b>{{{0}}}</b></th>";

            // Braces in the inline script are doubled because the line template is later run
            // through AppendFormat, where a single brace would be read as a placeholder. The same
            // holds for any literal brace added to a template.
            LineRowStart = "<tr onclick=\"if (this.className != 'DalteRiaLineSelected') {{ $$EditScript$$ }}\" onMouseOver=\"if ('$$EditDisabled$$'!= 'Disabled' && this.className != 'DalteRiaLineSelected') {{ this.className ='DalteRiaLineHover' }}\" onMouseOut=\"this.className ='DalteRiaLine$$LineAlt$$'\" class=\"DalteRiaLine$$LineAlt$$\">";
            LineRowEnd = "</tr>";
            LineDelete = "<td onclick=\"$$DeleteScript$$ window.event.cancelBubble = true;\" class=\"DalteRiaDeleteCell$$DeleteDisabled$$\"></td>";
            LineField = "<td>{{{0}}}</td>";

            PagerStart = "<table cellspacing=\"0\" cellpadding=\"2\" class=\"GridPager\" border=\"0\">";
            PagerEnd = "</table>";
            PagerRowStart = "<tr>";
            PagerRowEnd = "</tr>";
            PagerDropDownCell = "<td>Page: {0}</td>";
            PagerLinkCell = "<td class='{0}'>{1}</td>";
            PagerSelectedPage = "<span>{0}</span>";
            PagerSelectedPageStyle = "selectedPage";
            PagerSelectablePageStyle = "selectablePage";

            AscSortImageUrl = "~/Content/asc.gif";
            DescSortImageUrl = "~/Content/desc.gif";

            SelectedLineSuffix = "Selected";
            AlternateLineSuffix = "Alt";

            SortIndicator = "<img src=\"{0}\">";
        }

        public string SelectedLineSuffix { get; set; }
        public string AlternateLineSuffix { get; set; }
        public string SortIndicator { get; set; }
        public string AscSortImageUrl { get; set; }
        public string DescSortImageUrl { get; set; }

        public string GridStart { get; set;}
        public string GridEnd { get; set;}

        public string HeaderRowStart { get; set;}
        public string HeaderRowEnd { get; set;}
        public string HeaderCreate { get; set;}
        public string HeaderField { get; set;}

        public string LineRowStart { get; set;}
        public string LineRowEnd { get; set;}
        public string LineDelete { get; set;}
        public string LineField { get; set;}

        public string PagerSelectedPage { get; set;}
        public string PagerSelectedPageStyle { get; set;}
        public string PagerSelectablePageStyle { get; set;}
        public string PagerStart { get; set;}
        public string PagerRowStart { get; set;}
        public string PagerRowEnd { get; set;}
        public string PagerEnd { get; set;}
        public string PagerDropDownCell { get; set;}
        public string PagerLinkCell { get; set;}

        public string FooterRowStart { get; set;}
        public string FooterRowEnd { get; set;}
        public string FooterOption { get; set;}
        public string FooterField { get; set; }
    }

    /// <summary>
    /// Base for grid renderers. PageIndex is 1-based once computed, and -1 means it is derived from
    /// the current line when lines are generated.
    /// </summary>
    public abstract class GridBase {
        public virtual string Id {get; set;}
        public virtual DalteRia.Rowset Rowset {get; set;}
        public virtual int PageIndex {get; set;}
        public virtual HeaderTextSourceE HeaderTextSource { get; set; }

        public enum FieldInfoTypeE {Fld_Header, Fld_Footer}
        /// <summary>
        /// Gives the text for a non-field $$tag$$. For header and footer rows it is called with a
        /// null primary key and -1 for both line arguments.
        /// </summary>
        protected abstract string GetTagValue(HtmlHelper htmlHelper, string strTag, ActionState actionState, string strPK, int iCurrentLine, int iSelectedLine);
        protected abstract ActionState GetActionState(HtmlHelper htmlHelper, int iCurrentLine);

        /// <summary>
        /// Rejects a null or empty id and a null rowset. The page index then starts at -1 so it is
        /// computed later, and headers use the field prompt by default.
        /// </summary>
        public GridBase(string strId, DalteRia.Rowset rowset) {
            if (string.IsNullOrEmpty(strId)) {
                throw new ArgumentNullException("Null or empty", "strId");
            }
            if (rowset == null) {
                throw new ArgumentNullException("Null", "rowset");
            }

            Id = strId;
            this.Rowset = rowset;
            PageIndex = -1;
            HeaderTextSource = HeaderTextSourceE.Fld_Prompt;
        }

        /// <summary>
        /// Rewrites the template in place and returns how many format arguments it needs. When
        /// lstFields is null, each rowset field whose $$Name$$ appears (matched case-insensitively)
        /// is added in rowset order and replaced by {0}, {1} and so on. When a list is supplied,
        /// its fields take slots 0..Count-1 and the template is not searched for them, so any
        /// $$Name$$ left over is treated as a non-field tag.
        /// </summary>
        protected virtual int GetTagIndices(DalteRia.Rowset rowset, ref string strLineTemplate, ref List<DalteRia.Field> lstFields,
            out Dictionary<string, int> dicTags) {
            string strTag;
            string strVariable;
            string strIndex;
            int iFldCount = 0;
            int iStart = 0;
            int iEnd;
            int iTagLength = "$$".Length;

            if (lstFields != null) {
                iFldCount = lstFields.Count;
            }
            else {
                lstFields = new List<DalteRia.Field>(); 
                foreach (DalteRia.Field fld in rowset.Fields) {
                    strTag = "$$" + fld.FieldDef.Name + "$$";
                    if (strLineTemplate.IndexOf(strTag, StringComparison.CurrentCultureIgnoreCase) != -1) {
                        lstFields.Add(fld);
                        strLineTemplate = Regex.Replace(strLineTemplate, Regex.Escape(strTag), "{" + iFldCount++.ToString() + "}", RegexOptions.IgnoreCase);
                    }
                }
            }

            dicTags = new Dictionary<string, int>();
            // Every other $$X$$ gets the next slot. For example, with two fields, "$$EditScript$$"
            // becomes {2}. Replace swaps all copies of the same tag, so a repeated tag shares one
            // slot. Each opening $$ needs a closing $$ for Substring to work.
            while ((iStart = strLineTemplate.IndexOf("$$", iStart)) != -1) {
                iStart += iTagLength;
                iEnd = strLineTemplate.IndexOf("$$", iStart);
                strVariable = strLineTemplate.Substring(iStart, iEnd - iStart);
                dicTags[strVariable] = iFldCount;
                strIndex = "{" + iFldCount++.ToString() + "}";
                strLineTemplate = strLineTemplate.Replace("$$" + strVariable + "$$", strIndex);
                // iStart sat just past the opening $$, so moving it by the placeholder length
                // minus 2 resumes the search right after the inserted placeholder.
                iStart += strIndex.Length - iTagLength;
            }

            return iFldCount;
        }

        protected virtual string GetFldInfo(HtmlHelper htmlHelper, DalteRia.Field fld, FieldInfoTypeE eType) {
            return GetFldHeaderText(fld.FieldDef, HeaderTextSource);
        }

        /// <summary>
        /// Header1 and Header2 select Desc1 and Desc2. Fld_Prompt and any other enum value fall
        /// back to the prompt.
        /// </summary>
        public static string GetFldHeaderText(DalteRia.FieldDef fldDef, HeaderTextSourceE eHeaderTextSource) {
            string strRes;

            switch (eHeaderTextSource) {
                case HeaderTextSourceE.Fld_Header1:
                    strRes = fldDef.Desc1;
                    break;
                case HeaderTextSourceE.Fld_Header2:
                    strRes = fldDef.Desc2;
                    break;
                case HeaderTextSourceE.Fld_Prompt:
                default:
                    strRes = fldDef.Prompt;
                    break;
            }

            return strRes;
        }

        /// <summary>
        /// int.MaxValue keeps every line on one page unless a subclass overrides this.
        /// </summary>
        protected virtual int GetPageSize() {
            int iPageSize;

            iPageSize = int.MaxValue;

            return iPageSize;
        }

        /// <summary>
        /// Fills lstItemsToDisplay with rowset line numbers for the current page. The list is built
        /// from undeleted-line positions through LineFromUndelLine, so deleted lines are skipped.
        /// </summary>
        private void GetItemsToDisplay(DalteRia.Rowset rs, int iCurrentLine, int iPageSize, out List<int> lstItemsToDisplay) {
            lstItemsToDisplay = new List<int>();
            int iNumOfItems = rs.UndelLineCount;
            if (iCurrentLine == -1) {
                iCurrentLine = 0;
            }
            iCurrentLine++;

            int iUndelLine;
            int iUpper;
            // A PageIndex already taken from ViewData is kept as it is. Only -1 triggers the
            // calculation.
            if (PageIndex == -1) {
                PageIndex = iCurrentLine / iPageSize;
                if (iCurrentLine % iPageSize > 0) {
                    PageIndex += 1;
                }
            }
            // Page 2 of size 10 covers undeleted positions 10 to 19, and the upper bound is capped
            // at the undeleted line count so a short last page stops early.
            iUndelLine = (PageIndex - 1) * iPageSize;
            iUpper = iUndelLine + iPageSize;
            iUpper = (iUpper > iNumOfItems) ? iNumOfItems : iUpper;

            for (int i = iUndelLine; i < iUpper; i++) {
                lstItemsToDisplay.Add(rs.LineFromUndelLine(i));
            }
        }


        /// <summary>
        /// Renders one header or footer row. The action state is requested with line -1, and each
        /// field slot gets its header text (or a subclass's footer text) before the tag slots are
        /// filled.
        /// </summary>
        private string GenerateHeaderOrFooter(HtmlHelper htmlHelper, string strTemplate, List<DalteRia.Field> lstFields, bool bHeader) {
            StringBuilder sbBuilder = new StringBuilder();
            Dictionary<string, int> dicTags;
            ActionState actionState;
            string[] strParms;

            int iFldCount = GetTagIndices(this.Rowset, ref strTemplate, ref lstFields, out dicTags);
            actionState = GetActionState(htmlHelper, -1);
            strParms = new string[iFldCount];

            int iIndex = 0;
            foreach (DalteRia.Field fld in lstFields) {
                strParms[iIndex++] = GetFldInfo(htmlHelper, fld, bHeader ? FieldInfoTypeE.Fld_Header : FieldInfoTypeE.Fld_Footer);
            }
            // output: fld0, fld1, ..., fld(n-1)
            foreach (string strTag in dicTags.Keys) {
                strParms[dicTags[strTag]] = GetTagValue(htmlHelper, strTag, actionState, null, -1, -1);
            }

            // output: fld0, fld1, ..., fld(n-1), tag0, tag1, ... tag(m-1) 
            sbBuilder.AppendFormat(strTemplate, strParms);
            return sbBuilder.ToString();
        }

        /// <summary>
        /// Renders one formatted template per displayed line. Field values come first in the
        /// argument array and tag values after them, matching the slots GetTagIndices assigned.
        /// </summary>
        protected virtual string GenerateLines(HtmlHelper htmlHelper, int iCurrentLine, string strLineTemplate, List<DalteRia.Field> lstFields) {
            Dictionary<string, int> dicTags;
            StringBuilder sbBuilder;
            ActionState lineActionState;
            List<int> lstItemsToDisplay;
            string[] strParms;
            string strPrimaryKey;

            int iFldCount = 0;
            sbBuilder = new StringBuilder();

            int iLoopFldCount = GetTagIndices(this.Rowset, ref strLineTemplate, ref lstFields, out dicTags);   
            // create lines
            if (lstFields.Count > 0) {
                // The argument array is allocated once and reused. Each line overwrites every
                // slot, so no values leak from one line into the next.
                strParms = new string[iLoopFldCount];
                iFldCount = Rowset.LineCount;
                GetItemsToDisplay(this.Rowset, iCurrentLine, GetPageSize(), out lstItemsToDisplay);

                // create lines for flds
                foreach (int iLine in lstItemsToDisplay) {
                    lineActionState = GetActionState(htmlHelper, iLine);
                    // fld lines
                    iLoopFldCount = 0;
                    foreach (DalteRia.Field fld in lstFields) {
                        strParms[iLoopFldCount++] = GetFldValue(fld, iLine);
                    }
                    
                    // The encoded primary key of the line is passed to GetTagValue, where tags can
                    // use it to build scripts for that line.
                    strPrimaryKey = Util.EncodeKey(Util.BuildFlatHierarchyPrimaryKey(Rowset.RowsetTreeDefNode, true, false, iLine));
                    // output: tag0, tag1, ..., tag(m-1)
                    foreach (string strTag in dicTags.Keys) {
                        strParms[dicTags[strTag]] = GetTagValue(htmlHelper, strTag, lineActionState, strPrimaryKey, iLine, iCurrentLine);
                    }
                    // output: fld0, fld1, ..., fld(n-1), tag0, tag1, ... tag(m-1) 
                    sbBuilder.AppendFormat(strLineTemplate, strParms);
                }
            }

            // output: line0, line1, ..., line(n-1)
            return sbBuilder.ToString();
        }

        /// <summary>
        /// Starts from the field's display value. If the field has a choice list and the value is a
        /// known code with a non-empty description, the description is shown instead. The result is
        /// HTML-encoded before it reaches the template.
        /// </summary>
        protected virtual string GetFldValue(DalteRia.Field fld, int iLine) {
            string strValue = DalteRiaExtensions.GetDisplayValue(fld, iLine, true);
            string strDesc;
            DalteRia.FieldDef fldDef = fld.FieldDef;

            if (fldDef.IsChoiceAvailable) {
                int iChoiceIndex = fldDef.ChoiceList.FindCode(strValue);
                if (iChoiceIndex != -1) {
                    strDesc = fldDef.ChoiceList.GetDesc(iChoiceIndex);
                    if (!string.IsNullOrEmpty(strDesc)) {
                        strValue = strDesc;
                    }
                }
            }

            return HttpUtility.HtmlEncode(strValue);
        }

        /// <summary>
        /// Assembles the whole grid. Header, lines and footer are each skipped when their template
        /// is null or empty, and start and end strings are appended as given.
        /// </summary>
        protected virtual MvcHtmlString GenerateBaseGrid(
            HtmlHelper htmlHelper,
            int iCurrentLine,
            string strGridStart,
            string strHeaderTemplate,
            List<DalteRia.Field> lstFldsHeader,
            string strLineTemplate,
            List<DalteRia.Field> lstFldsLine,
            string strFooterTemplate,
            List<DalteRia.Field> lstFldsFooter,
            string strGridEnd) {

            // A page index placed in ViewData under "PageIndex" must be an int. Without it the
            // index resets to -1 and is derived from iCurrentLine.
            PageIndex = ((htmlHelper.ViewData["PageIndex"] == null) ? -1 : (int)htmlHelper.ViewData["PageIndex"]);
            StringBuilder sbGrid = new StringBuilder();

            // grid start
            sbGrid.Append(strGridStart);

            // header
            if (!string.IsNullOrEmpty(strHeaderTemplate)) {
                sbGrid.Append(GenerateHeaderOrFooter(htmlHelper, strHeaderTemplate, lstFldsHeader, true));
            }

            // lines
            if (!string.IsNullOrEmpty(strLineTemplate)) {
                sbGrid.Append(GenerateLines(htmlHelper, iCurrentLine, strLineTemplate, lstFldsLine));
            }

            // footer
            if (!string.IsNullOrEmpty(strFooterTemplate)) {
                sbGrid.Append(GenerateHeaderOrFooter(htmlHelper, strFooterTemplate, lstFldsFooter, false));
            }

            // grid end
            sbGrid.Append(strGridEnd);

            return MvcHtmlString.Create(sbGrid.ToString());
        }

    }
}
