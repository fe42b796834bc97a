/*
 * Renders HTML form controls, labels, links, breadcrumbs and callback URLs for application Field
 * objects in MVC views. Most public field helpers follow the same path. They build default
 * attributes from the field definition in GetHtmlAttributeForField: disabled state, tabindex,
 * maxlength, size, a mask or numeric "class" definition and a validation class. They then merge
 * the caller's attributes over those defaults and hand the result to a standard MVC helper or a
 * TagBuilder. DalteRiaFldGeneric picks the helper from the field's password flag, control type and
 * field type. Formats for dates, times and numbers come from the current thread's culture.
 * Bracketed input-mask ranges go through InputMaskRangeDefManager, whose definitions
 * GetInputMaskDefinitionsScript writes out as script lines.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using System.Web;
using System.Web.Mvc;
using System.Web.Mvc.Html;
using System.Web.Routing;
using System.Threading;
using DalteRia.Toolkit.V1B;
using DalteRia;
using System.Globalization;

namespace DalteRia.Toolkit.MVC2
{
    public static partial class DalteRiaInputExtensions
    {
        #region MVC HTML Helpers

        private const string m_strDalteRiaRouteNamePrefix = "DalteRia.MVC2";

        /// <summary>
        /// Decides whether a field's control may be edited. Each of these must hold: the field is
        /// selectable, it is not auto-increment, and neither the NoInsert nor the NoUpdate option
        /// is set. A primary key field also needs a Find rowset or an insert line state, so
        /// existing keys stay read-only while editing.
        /// </summary>
        private static bool IsControlEnabled(HtmlHelper htmlHelper, Field fld)
        {
            FieldDef fldDef;
            bool bEnabled;
            IQueryState queryState;

            fldDef = fld.FieldDef;
            bEnabled = fldDef.IsSelectable &&
                        (fldDef.IsPrimaryKey ? ((fld.Rowset.Type == RowsetType.RowsetType_Find) ||
                                               (fld.Rowset.LineState == LineState.LineState_Insert)) : true) &&
                               !fldDef.IsAutoIncrement &&
                                    ((fldDef.Options & FieldOptions.FieldOptions_NoInsert) == 0) &&
                                     ((fldDef.Options & FieldOptions.FieldOptions_NoUpdate) == 0);
            // A controller that implements IQueryState gets the final say. It receives the
            // computed default and may return a different value; other controllers leave the
            // default unchanged.
            queryState = htmlHelper.ViewContext.Controller as IQueryState;

            if (queryState != null)
            {
                bEnabled = queryState.GetFieldState(fld, bEnabled);
            }

            return bEnabled;
        }

        /// <summary>
        /// Adapts the culture's short date pattern to the "yy", "m" and "mm" tokens written into
        /// the date_format attribute. Examples: "MM/dd/yyyy" becomes "mm/dd/yy", "M/d/yyyy"
        /// becomes "m/d/yy".
        /// </summary>
        private static string GetDateFormat()
        {
            return Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortDatePattern
                            .Replace("yyyy", "yy")
                               .Replace("M", "m");
        }

        /// <summary>
        /// Uses the long time pattern with "HH" changed to "hh". For example, "HH:mm:ss" becomes
        /// "hh:mm:ss", while a 12-hour pattern such as "h:mm:ss tt" passes through unchanged.
        /// </summary>
        private static string GetTimeFormat()
        {
            return Thread.CurrentThread.CurrentCulture.DateTimeFormat.LongTimePattern
                            .Replace("HH", "hh");
        }

        /// <summary>
        /// Returns the translated label followed by a colon and a space, for example "Information:
        /// ". SetValidationCss compares model-state messages against this exact prefix, so messages
        /// must be built with it to be recognized.
        /// </summary>
        public static string GetInformationMessagePrefix()
        {
            return DalteRiaTranslator.DalteRiaText("Information") + ": ";
        }

        public static string GetWarningMessagePrefix()
        {
            return DalteRiaTranslator.DalteRiaText("Warning") + ": ";
        }

        public static string GetErrorMessagePrefix()
        {
            return DalteRiaTranslator.DalteRiaText("Error") + ": ";
        }

        /// <summary>
        /// Looks up model state under the field's HTML ID and inspects only the first error
        /// message. A message starting with the warning prefix adds "input-validation-warning", and
        /// one starting with the information prefix adds "input-validation-information". The
        /// comparison ignores case. Any other message adds no class here. The class is appended to
        /// an existing "class" value, separated by a space, so a numeric or mask definition placed
        /// there earlier is kept.
        /// </summary>
        private static void SetValidationCss(HtmlHelper htmlHelper, Field fld, IDictionary<string, object> htmlAttributes)
        {
            string strErrCssClass = null, strMessage;
            ModelState modelState;
            string strInfoMessagePrefix = GetInformationMessagePrefix(), strWarnMessagePrefix = GetWarningMessagePrefix();

            if (htmlHelper.ViewData.ModelState.TryGetValue(Util.GetFldHtmlID(fld), out modelState))
            {
                if (modelState.Errors.Count > 0)
                {
                    strMessage = modelState.Errors[0].ErrorMessage;

                    // The warning test runs before the information test. A message that matched
                    // both prefixes would therefore get the warning class.
                    if (strMessage.StartsWith(strWarnMessagePrefix, StringComparison.OrdinalIgnoreCase))
                    {
                        strErrCssClass = "input-validation-warning";
                    }
                    else if (strMessage.StartsWith(strInfoMessagePrefix, StringComparison.OrdinalIgnoreCase))
                    {
                        strErrCssClass = "input-validation-information";
                    }

                    if (!string.IsNullOrEmpty(strErrCssClass))
                    {
                        if (htmlAttributes.Keys.Contains("class"))
                        {
                            htmlAttributes["class"] = htmlAttributes["class"] + " " + strErrCssClass;
                        }
                        else
                        {
                            htmlAttributes.Add("class", strErrCssClass);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds a class value of the form "auto {mNum, mDec, aDec, aSep, aNeg}" from the field's
        /// size and precision, using the current culture's separators. Worked example in a culture
        /// with "." and ",": MaxSize 10, Precision 2, MinSize different from MaxSize and MinValue
        /// not an integer. That gives iMin 1 and iSep 1, so mNum = 10 - 2 - 1 - 1 = 6, and the
        /// result is "auto {mNum: 6, mDec: 2, aDec: '.', aSep: ',', aNeg: '-'}".
        /// </summary>
        private static string GetNumericDefinition(FieldDef fldDef)
        {
            string strData;
            string strDecSep, strT1000;
            int iDec, iInt, iSep;
            // iMin starts at 0 when MaxSize equals MinSize and at 1 otherwise. When MinValue
            // parses as an integer, its sign decides instead: 0 for a non-negative value, 1 for a
            // negative one. Either way the 1 removes one more position from the integer digit
            // count.
            int iMin = fldDef.MaxSize == fldDef.MinSize ? 0 : 1, iMinValue;
            NumberFormatInfo numberFormat;

            if (int.TryParse(fldDef.MinValue, out iMinValue))
            {
                iMin = iMinValue >= 0 ? 0 : 1;
            }

            numberFormat = Thread.CurrentThread.CurrentCulture.NumberFormat;
            strDecSep = numberFormat.NumberDecimalSeparator;

            // The group separator and its extra position are used only when the field has
            // decimals. An integer field gets an empty aSep and no position subtracted for it. For
            // example, MaxSize 5 with Precision 0 and MinValue "0" gives mNum 5.
            if (fldDef.Precision > 0)
            {
                // A non-breaking space used as group separator, as in some cultures, is replaced
                // by a plain space before it goes into the quoted attribute text.
                strT1000 = numberFormat.NumberGroupSeparator.Replace('\u00A0', ' ');
                iSep = 1;
            }
            else
            {
                strT1000 = string.Empty;
                iSep = 0;
            }

            iDec = fldDef.Precision;
            iInt = fldDef.MaxSize - fldDef.Precision - iSep - iMin;
            strData = string.Format("auto {{mNum: {0}, mDec: {1}, aDec: '{2}', aSep: '{3}', aNeg: '-'}}", iInt, iDec, strDecSep, strT1000);

            return strData.ToString();
        }

        /// <summary>
        /// Translates the field's output mask into the same "auto {...}" class syntax, and returns
        /// an empty string when the mask is empty or has none of the recognized features. Worked
        /// example: "$$#,###.##-" in a "." and "," culture. "$$" sets a prefix sign, "," enables
        /// separators and the trailing "-" allows negatives. That leaves "####.##", giving "auto
        /// {aSign: '$', pSign: 'p', mNum: 4, mDec: 2, aDec: '.', aSep: ',', aNeg: '-'}".
        /// </summary>
        private static string GetOutputMaskDefinition(FieldDef fldDef)
        {
            StringBuilder sbData = new StringBuilder();
            bool bHasNegativeAmounts = false;
            Nullable<bool> bSymbolAsPrefix = null;
            string s;
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            List<string> parameters = new List<string>();
            bool bAllowThousandSeparator = false, bHasDecimals = false;
            int iIntegerDigits = 0, iDecimalDigits = 0;
            string[] arrParts;

            s = fldDef.OutputMask;

            if (!string.IsNullOrEmpty(s))
            {
                // Asterisks and opening parentheses carry no meaning for the generated definition,
                // so they are stripped before the pattern tests below.
                s = s.Trim().Replace("*", "").Replace("(", "");

                // Each underscore is removed together with the character that follows it. For
                // example, "_X###" becomes "###".
                while (s.Contains('_'))
                {
                    s = s.Remove(s.IndexOf('_'), 2);
                }

                // Sign placement is checked in order: a "$$" anywhere, then a leading "$", then a
                // trailing "$". Only the first match applies. A "$" in the middle of the mask
                // matches none of them and stays in the string, where it does not count as a
                // digit.
                if (s.Contains("$$"))
                {
                    bSymbolAsPrefix = true;
                    s = s.Replace("$$", "");
                }
                else if (s.StartsWith("$"))
                {
                    bSymbolAsPrefix = true;
                    s = s.Replace("$", "");
                }
                else if (s.EndsWith("$"))
                {
                    bSymbolAsPrefix = false;
                    s = s.Replace("$", "");
                }

                if (s.Contains(","))
                {
                    bAllowThousandSeparator = true;
                    s = s.Replace(",", "");
                }

                // Only a leading or trailing minus marks negatives. Once one is found, every minus
                // in the string is removed.
                if (s.StartsWith("-") || s.EndsWith("-"))
                {
                    bHasNegativeAmounts = true;
                    s = s.Replace("-", "");
                }

                // Digits are counted as "#" characters only, on each side of the decimal point.
                // More than one "." makes Split return more than two parts, and the method then
                // throws.
                if (s.Contains("."))
                {
                    arrParts = s.Split('.');

                    if (arrParts.Length != 2)
                    {
                        throw new Exception("Invalid output mask");
                    }

                    iIntegerDigits = arrParts[0].Count(ch => ch == '#');
                    iDecimalDigits = arrParts[1].Count(ch => ch == '#');
                    bHasDecimals = true;
                }
                else
                {
                    iIntegerDigits = s.Count(ch => ch == '#');
                }

                if (bSymbolAsPrefix.HasValue || bAllowThousandSeparator || iDecimalDigits != 0 || iIntegerDigits != 0 || bHasNegativeAmounts)
                {
                    sbData.Append("auto {");

                    if (bSymbolAsPrefix.HasValue)
                    {
                        parameters.Add("aSign: '$'");
                        parameters.Add(bSymbolAsPrefix.Value ? "pSign: 'p'" : "pSign: 's'");
                    }

                    if (iIntegerDigits != 0)
                    {
                        parameters.Add(string.Format("mNum: {0}", iIntegerDigits));
                    }

                    if (iDecimalDigits != 0)
                    {
                        parameters.Add(string.Format("mDec: {0}", iDecimalDigits));
                    }

                    // Culture currency separators are emitted when the mask used either a group
                    // separator or a decimal point. A plain "###" mask therefore gets only mNum.
                    if (bAllowThousandSeparator || bHasDecimals)
                    {
                        parameters.Add("aDec: '" + culture.NumberFormat.CurrencyDecimalSeparator + "'");
                        parameters.Add("aSep: '" + culture.NumberFormat.CurrencyGroupSeparator.Replace('\u00A0', ' ') + "'");
                    }

                    if (bHasNegativeAmounts)
                    {
                        parameters.Add("aNeg: '-'");
                    }

                    sbData.Append(string.Join(", ", parameters.ToArray()));
                    sbData.Append("}");
                }
            }

            return sbData.ToString();
        }

        /// <summary>
        /// Builds the default attribute set for a field's control; a null options object is
        /// replaced by a default FieldControlOptions. Each Bind flag adds one attribute. Disabled
        /// comes from IsControlEnabled, tabindex from the definition's position plus one, and
        /// maxlength and size both from MaxSize. Fields outside the database get workfield="Y". At
        /// most one of the input mask, output mask or numeric definitions is added, and the
        /// validation class is applied last.
        /// </summary>
        private static IDictionary<string, object> GetHtmlAttributeForField(HtmlHelper htmlHelper, Field fld, FieldControlOptions fldCtlOptions)
        {
            FieldDef fldDef = fld.FieldDef;
            IDictionary<string, object> htmlAttributes = new Dictionary<string, object>();

            fldCtlOptions = fldCtlOptions ?? new FieldControlOptions();

            if (fldCtlOptions.BindReadOnly)
            {
                if (!IsControlEnabled(htmlHelper, fld))
                {
                    htmlAttributes.Add("disabled", "disabled");
                }
            }

            if ((fldDef.Options & FieldOptions.NONDBFIELD) != 0)
            {
                htmlAttributes.Add("workfield", "Y");
            }

            if (fldCtlOptions.BindTabIndex)
            {
                htmlAttributes.Add("tabindex", fldDef.GetPosition() + 1);
            }

            if (fldCtlOptions.BindMaxInputSize)
            {
                htmlAttributes.Add("maxlength", fldDef.MaxSize);
            }

            if (fldCtlOptions.BindCtrlWidth)
            {
                htmlAttributes.Add("size", fldDef.MaxSize);
            }

            // Checked in order. An input-mask control with a mask gets an input_mask attribute
            // instead of a class. A single-line edit with an output mask uses that mask's
            // definition. Only a single-line edit of a numeric type without an output mask gets
            // the size-based numeric definition.
            if (fldDef.ControlType == CtlType.CtlType_InputMask && !string.IsNullOrEmpty(fldDef.InputMask))
            {
                htmlAttributes.Add("input_mask", GetInputMask(fldDef));
            }
            else if (fldDef.ControlType == CtlType.SINGLE_LINE_EDIT && !string.IsNullOrEmpty(fldDef.OutputMask))
            {
                htmlAttributes.Add("class", GetOutputMaskDefinition(fldDef));
            }
            else if (fldDef.ControlType == CtlType.SINGLE_LINE_EDIT &&
              (
                 fldDef.Type == FieldType.FieldType_Decimal ||
                 fldDef.Type == FieldType.FieldType_Double ||
                 fldDef.Type == FieldType.Integer ||
                 fldDef.Type == FieldType.ptSmallIntCompType ||
                 fldDef.Type == FieldType.ptLongIntCompType
              )
            )
            {
                htmlAttributes.Add("class", GetNumericDefinition(fldDef));
            }

            SetValidationCss(htmlHelper, fld, htmlAttributes);

            return htmlAttributes;
        }

        /// <summary>
        /// Copies every source entry into the destination in place, so the source value wins on a
        /// shared key. When either dictionary is null, nothing happens.
        /// </summary>
        private static void MergeHtmlAttribute(IDictionary<string, object> htmlAttributeSrc, IDictionary<string, object> htmlAttributeDest)
        {
            if (htmlAttributeSrc != null && htmlAttributeDest != null)
            {
                object oValue;

                foreach (string strKey in htmlAttributeSrc.Keys)
                {
                    oValue = htmlAttributeSrc[strKey];

                    if (htmlAttributeDest.ContainsKey(strKey))
                    {
                        htmlAttributeDest[strKey] = oValue;
                    }
                    else
                    {
                        htmlAttributeDest.Add(strKey, oValue);
                    }
                }
            }
        }

        /// <summary>
        /// Converts both objects to RouteValueDictionary, which reads their public properties and
        /// treats a null object as empty. Keys in the first object overwrite the same keys in the
        /// second; for example, first {class="a"} and second {class="b", id="x"} give {class="a",
        /// id="x"}.
        /// </summary>
        public static IDictionary<string, object> DalteRiaMergeHtmlAttribute(this HtmlHelper helper, object htmlAttributeFirst, object htmlAttributeSecond)
        {
            IDictionary<string, object> attrDest = new RouteValueDictionary(htmlAttributeSecond);

            MergeHtmlAttribute(new RouteValueDictionary(htmlAttributeFirst), attrDest);

            return attrDest;
        }

        /// <summary>
        /// Caller attributes are merged over the field defaults. A caller-supplied "class"
        /// therefore replaces the whole computed class, including any mask, numeric or validation
        /// class, rather than being appended to it.
        /// </summary>
        private static IDictionary<string, object> MergeHtmlAttributeWithFieldAttr(HtmlHelper htmlHelper, Field fld, FieldControlOptions fldCtrlOptions, object htmlAttributes)
        {
            IDictionary<string, object> attrDest = GetHtmlAttributeForField(htmlHelper, fld, fldCtrlOptions);

            MergeHtmlAttribute(Util.GetHtmlAttributes(htmlAttributes), attrDest);

            return attrDest;
        }
        #endregion

        #region HyperLink

        /// <summary>
        /// TagBuilder.MergeAttribute does not replace existing keys by default, and the caller's
        /// attributes are merged first. A "name" or "href" in htmlAttributes therefore takes
        /// precedence over strName and strHref. GenerateId derives the id from strName only when no
        /// id was supplied. The link text is HTML-encoded by SetInnerText.
        /// </summary>
        public static MvcHtmlString Hyperlink(this HtmlHelper htmlHelper, string strName, string strText, string strHref, object htmlAttributes)
        {
            TagBuilder tag = new TagBuilder("a");

            tag.MergeAttributes(Util.GetHtmlAttributes(htmlAttributes));

            tag.MergeAttribute("name", strName);
            tag.GenerateId(strName);
            tag.MergeAttribute("href", strHref);
            tag.SetInnerText(strText);

            return MvcHtmlString.Create(tag.ToString());
        }

        public static MvcHtmlString Hyperlink(this HtmlHelper htmlHelper, string strName, string strText, string strHref)
        {
            return Hyperlink(htmlHelper, strName, strText, strHref, null);
        }
        #endregion

        #region Radio Button and Check Box

        /// <summary>
        /// Renders one self-closing checkbox input whose id and name are the field's full HTML name
        /// within the current template prefix. An empty name throws ArgumentException. Caller
        /// attributes are merged before id, name and value, and MergeAttribute keeps existing keys,
        /// so an id, name or value in htmlAttributes wins.
        /// </summary>
        private static MvcHtmlString BuildCheckBox(HtmlHelper htmlHelper, Field fld, string strValue, bool bChecked, IDictionary<string, object> htmlAttributes)
        {
            MvcHtmlString mvcHtmlStr = MvcHtmlString.Empty;
            TagBuilder inputTag;
            FieldDef fldDef;
            string strFullFieldName = htmlHelper.ViewContext.ViewData.TemplateInfo.GetFullHtmlFieldName(Util.GetFldHtmlID(fld, htmlAttributes));

            if (string.IsNullOrEmpty(strFullFieldName))
            {
                throw new ArgumentException("Null or empty", "strName");
            }

            inputTag = new TagBuilder("input");
            inputTag.MergeAttribute("type", "checkbox");
            inputTag.MergeAttributes(htmlAttributes);
            inputTag.MergeAttribute("id", strFullFieldName);
            inputTag.MergeAttribute("name", strFullFieldName);
            inputTag.MergeAttribute("value", strValue);
            fldDef = fld.FieldDef;

            // For an Alpha or varchar field with exactly two choices, the code of the first choice
            // goes into "uncheckedvalue". BuildRadioCheckBoxList renders the second choice's code
            // as the checkbox value, so the pair covers both states.
            if ((fldDef.Type == FieldType.Alpha || fldDef.Type == FieldType.FIELDTYPE_VARCHAR) && fldDef.ChoiceList.Count == 2)
            {
                inputTag.MergeAttribute("uncheckedvalue", fldDef.ChoiceList.GetCode(0));
            }

            if (bChecked)
            {
                inputTag.MergeAttribute("checked", "checked");
            }

            return MvcHtmlString.Create(inputTag.ToString(TagRenderMode.SelfClosing));
        }

        /// <summary>
        /// Renders a choice list as radio buttons or checkboxes, each control followed by its item
        /// text. An empty choice list returns MvcHtmlString.Empty.
        /// </summary>
        private static MvcHtmlString BuildRadioCheckBoxList(HtmlHelper htmlHelper, Field fld, IDictionary<string, object> htmlAttributes, bool bBuildRadio, FieldControlOptions fldCtlOptions)
        {
            ChoiceList lstChoiceList;
            MvcHtmlString mvcHtmlString = MvcHtmlString.Empty;
            string strContainer, strTag;
            int iListCount, iCounter = 0;

            lstChoiceList = fld.FieldDef.ChoiceList;
            iListCount = lstChoiceList.Count;

            if (iListCount != 0)
            {
                // The separator between items is "<br />" unless a FieldRadioOptions with
                // VerticalAlignment false is passed, in which case it is a non-breaking space. Any
                // other options type, or null, gives the vertical layout.
                strContainer = ((fldCtlOptions != null && fldCtlOptions is FieldRadioOptions) ? (fldCtlOptions as FieldRadioOptions).VerticalAlignment : true) ? "<br />" : "&nbsp;";
                StringBuilder sbData = new StringBuilder();
                ChoiceListExt.ChoiceListItem li;


                // Boolean, char and string choice lists rendered as checkboxes become a single
                // checkbox bound to the second item. With a count other than two, the explanatory
                // message text is emitted in place of any control.
                if (!bBuildRadio &&
                    (lstChoiceList.Type == ChoiceType.ChoiceType_Boolean ||
                     lstChoiceList.Type == ChoiceType.ChoiceType_Char ||
                     lstChoiceList.Type == ChoiceType.CHOICE_TYPE_STRING)
                )
                {
                    if (iListCount != 2)
                    {
                        sbData.Append("Simple choice fields must have exactly 2 choices in order to be displayed using a checkbox");
                    }
                    else
                    {
                        // ToEnum is called without an empty item, so index 1 is the second choice
                        // rather than a placeholder.
                        li = (ChoiceListExt.ChoiceListItem)lstChoiceList.ToEnum(fld, false, fldCtlOptions).ElementAt(1);
                        sbData.Append(BuildCheckBox(htmlHelper, fld, li.ChoiceCode, li.Selected, htmlAttributes));
                        sbData.Append(li.Text);
                    }
                }
                else
                {
                    foreach (SelectListItem li_ in lstChoiceList.ToEnum(fld, false, fldCtlOptions))
                    {
                        li = (ChoiceListExt.ChoiceListItem)li_;
                        // Every radio button gets the same field ID as its name, which puts them
                        // in one group, and each passes its own Selected flag.
                        sbData.Append(bBuildRadio ? htmlHelper.RadioButton(Util.GetFldHtmlID(fld, htmlAttributes), li.ChoiceCode, li.Selected, htmlAttributes) :
                                                    BuildCheckBox(htmlHelper, fld, li.ChoiceCode, li.Selected, htmlAttributes));
                        sbData.Append(li.Text);

                        iCounter++;

                        // The separator is added between items and not after the last one. This
                        // relies on ToEnum yielding as many items as the choice list's Count.
                        if (iCounter < iListCount)
                        {
                            sbData.Append(strContainer);
                        }
                    }
                }

                mvcHtmlString = MvcHtmlString.Create(sbData.ToString());
            }

            return mvcHtmlString;
        }
        #endregion

        /// <summary>
        /// Resolves a field by rowset and field name through the current application's active
        /// rowset. Returns null when there is no application, it is detached, the rowset definition
        /// is not found, or that definition has no active rowset.
        /// </summary>
        public static Field DalteRiaField(this HtmlHelper htmlHelper, string strRowsetName, string strFieldName)
        {
            Application app = Application.GetApplication();
            Field fld = null;

            if (app != null && !app.IsDetached)
            {
                RowsetDef rowDef = app.RowsetDefs[strRowsetName];
                Rowset rowset;

                if (rowDef != null)
                {
                    rowset = rowDef.ActiveRowset;

                    if (rowset != null)
                    {
                        fld = rowset.Fields[strFieldName];
                    }
                }
            }

            return fld;
        }

        #region Check Boxes

        /// <summary>
        /// Field defaults and caller attributes are merged first, and the merged set is applied to
        /// every checkbox in the list. With a two-item simple choice list a single checkbox is
        /// rendered instead.
        /// </summary>
        public static MvcHtmlString DalteRiaFldCheckBoxes(this HtmlHelper htmlHelper, Field fld, FieldControlOptions fldCtlOptions, object htmlAttributes)
        {
            return BuildRadioCheckBoxList(htmlHelper, fld, MergeHtmlAttributeWithFieldAttr(htmlHelper, fld, fldCtlOptions, Util.GetHtmlAttributes(htmlAttributes)), false, fldCtlOptions);
        }

        public static MvcHtmlString DalteRiaFldCheckBoxes(this HtmlHelper htmlHelper, Field fld, FieldControlOptions fldCtlOptions)
        {
            return DalteRiaFldCheckBoxes(htmlHelper, fld, fldCtlOptions, null);
        }

        public static MvcHtmlString DalteRiaFldCheckBoxes(this HtmlHelper htmlHelper, Field fld)
        {
            return DalteRiaFldCheckBoxes(htmlHelper, fld, null, null);
        }
        #endregion

        #region Radio Buttons

        /// <summary>
        /// Same path as the checkbox list but builds MVC radio buttons; layout follows
        /// FieldRadioOptions.VerticalAlignment when such options are passed.
        /// </summary>
        public static MvcHtmlString DalteRiaFldRadioButtons(this HtmlHelper htmlHelper, Field fld, FieldControlOptions fldCtlOptions, object htmlAttributes)
        {
            return BuildRadioCheckBoxList(htmlHelper, fld, MergeHtmlAttributeWithFieldAttr(htmlHelper, fld, fldCtlOptions, Util.GetHtmlAttributes(htmlAttributes)), true, fldCtlOptions);
        }

        public static MvcHtmlString DalteRiaFldRadioButtons(this HtmlHelper htmlHelper, Field fld, FieldControlOptions fldCtlOptions)
        {
            return DalteRiaFldRadioButtons(htmlHelper, fld, fldCtlOptions, null);
        }

        public static MvcHtmlString DalteRiaFldRadioButtons(this HtmlHelper htmlHelper, Field fld)
        {
            return DalteRiaFldRadioButtons(htmlHelper, fld, null, null);
        }
        #endregion

        #region ComboBox

        /// <summary>
        /// Renders a drop-down list of the field's choices under the field's HTML ID. An empty
        /// first item is added unless a FieldComboboxOptions with AddEmptyItem false is passed.
        /// </summary>
        public static MvcHtmlString DalteRiaFldComboBox(this HtmlHelper htmlHelper, Field fld, FieldControlOptions fldCtlOptions, object oHtmlAttributes)
        {
            IDictionary<string, object> htmlAttributes = MergeHtmlAttributeWithFieldAttr(htmlHelper, fld, fldCtlOptions, Util.GetHtmlAttributes(oHtmlAttributes));
            MvcHtmlString dropdownList;
            bool bAddEmptyItem;

            // Remove size from combo/drop down list to avoid southern behavior
            if (htmlAttributes != null)
            {
                // A size attribute on a select element sets how many rows are visible, and
                // BindCtrlWidth would set it to MaxSize. It is removed so the control stays a
                // single-row drop-down. A size passed by the caller is removed as well.
                if (htmlAttributes.ContainsKey("size"))
                {
                    htmlAttributes.Remove("size");
                }
            }

            bAddEmptyItem = fldCtlOptions != null && fldCtlOptions is FieldComboboxOptions ? (fldCtlOptions as FieldComboboxOptions).AddEmptyItem : true;
            dropdownList = htmlHelper.DropDownList(Util.GetFldHtmlID(fld, htmlAttributes), fld.FieldDef.ChoiceList.ToEnum(fld, bAddEmptyItem, fldCtlOptions), htmlAttributes);

            return dropdownList;
        }

        public static MvcHtmlString DalteRiaFldComboBox(this HtmlHelper htmlHelper, Field fld, FieldControlOptions fldCtlOptions)
        {
            return DalteRiaFldComboBox(htmlHelper, fld, fldCtlOptions, null);
        }

        public static MvcHtmlString DalteRiaFldComboBox(this HtmlHelper htmlHelper, Field fld)
        {
            return DalteRiaFldComboBox(htmlHelper, fld, null, null);
        }
        #endregion

        #region ListBox

        /// <summary>
        /// Renders the choices as a list box without an empty item. Unlike the combo box, any size
        /// attribute from BindCtrlWidth is kept, so the number of visible rows follows MaxSize.
        /// </summary>
        public static MvcHtmlString DalteRiaFldListBox(this HtmlHelper htmlHelper, Field fld, FieldControlOptions fldCtlOptions, object oHtmlAttributes)
        {
            IDictionary<string, object> htmlAttributes = MergeHtmlAttributeWithFieldAttr(htmlHelper, fld, fldCtlOptions, Util.GetHtmlAttributes(oHtmlAttributes));

            return htmlHelper.ListBox(Util.GetFldHtmlID(fld, htmlAttributes), fld.FieldDef.ChoiceList.ToEnum(fld, false, fldCtlOptions), htmlAttributes);
        }

        public static MvcHtmlString DalteRiaFldListBox(this HtmlHelper htmlHelper, Field fld, FieldControlOptions fldCtlOptions)
        {
            return DalteRiaFldListBox(htmlHelper, fld, fldCtlOptions, null);
        }

        public static MvcHtmlString DalteRiaFldListBox(this HtmlHelper htmlHelper, Field fld)
        {
            return DalteRiaFldListBox(htmlHelper, fld, null, null);
        }
        #endregion

        #region TextArea

        /// <summary>
        /// Renders a textarea holding the field's external value, with the merged field and caller
        /// attributes.
        /// </summary>
        public static MvcHtmlString DalteRiaFldMemo(this HtmlHelper htmlHelper, Field fld, FieldControlOptions fldCtlOptions, object oHtmlAttributes)
        {
            IDictionary<string, object> htmlAttributes = MergeHtmlAttributeWithFieldAttr(htmlHelper, fld, fldCtlOptions, Util.GetHtmlAttributes(oHtmlAttributes));

            return htmlHelper.TextArea(Util.GetFldHtmlID(fld, htmlAttributes), fld.ExtValue(fldCtlOptions), htmlAttributes);
        }
        public static MvcHtmlString DalteRiaFldMemo(this HtmlHelper htmlHelper, Field fld, FieldControlOptions fldCtlOptions)
        {
            return DalteRiaFldMemo(htmlHelper, fld, fldCtlOptions, null);
        }

        public static MvcHtmlString DalteRiaFldMemo(this HtmlHelper htmlHelper, Field fld)
        {
            return DalteRiaFldMemo(htmlHelper, fld, null, null);
        }
        #endregion

        #region TextBox

        /// <summary>
        /// Password fields use the MVC Password helper with the untrimmed value. Every other field
        /// uses TextBox with leading and trailing whitespace trimmed, so padded fixed-width values
        /// do not show trailing blanks.
        /// </summary>
        public static MvcHtmlString DalteRiaFldTextBox(this HtmlHelper htmlHelper, Field fld, FieldControlOptions fldCtlOptions, object oHtmlAttributes)
        {
            IDictionary<string, object> htmlAttributes = MergeHtmlAttributeWithFieldAttr(htmlHelper, fld, fldCtlOptions, Util.GetHtmlAttributes(oHtmlAttributes));
            MvcHtmlString htmlString = fld.FieldDef.IsPassword ? htmlHelper.Password(Util.GetFldHtmlID(fld, htmlAttributes), fld.ExtValue(fldCtlOptions), htmlAttributes) :
                                                                            htmlHelper.TextBox(Util.GetFldHtmlID(fld, htmlAttributes), fld.ExtValue(fldCtlOptions).Trim(), htmlAttributes);

            return htmlString;
        }

        public static MvcHtmlString DalteRiaFldTextBox(this HtmlHelper htmlHelper, Field fld, FieldControlOptions fldCtlOptions)
        {
            return DalteRiaFldTextBox(htmlHelper, fld, fldCtlOptions, null);
        }

        public static MvcHtmlString DalteRiaFldTextBox(this HtmlHelper htmlHelper, Field fld)
        {
            return DalteRiaFldTextBox(htmlHelper, fld, null, null);
        }
        #endregion

        #region Date and Time

        /// <summary>
        /// Renders a text box holding the field's display value and adds the client format
        /// attributes its type needs. A date gets date_format, a time gets time_format, and a
        /// date-time gets both. Any other type gets neither.
        /// </summary>
        public static MvcHtmlString DalteRiaFldDateTime(this HtmlHelper htmlHelper, Field fld, FieldControlOptions fldCtlOptions, object oHtmlAttributes)
        {
            IDictionary<string, object> htmlAttributes = MergeHtmlAttributeWithFieldAttr(htmlHelper, fld, fldCtlOptions, Util.GetHtmlAttributes(oHtmlAttributes));
            bool bIsDate = false, bIsTime = false;
            MvcHtmlString htmlString;

            switch (fld.FieldDef.Type)
            {
                case FieldType.FieldType_Date:
                    bIsDate = true;
                    break;

                case FieldType.FieldType_DateTime:
                    bIsDate = true;
                    bIsTime = true;
                    break;

                case FieldType.FieldType_Time:
                    bIsTime = true;
                    break;
            }

            if (bIsDate)
            {
                // Add is used here, not the indexer. A date_format or time_format already supplied
                // by the caller makes it throw on the duplicate key.
                htmlAttributes.Add("date_format", GetDateFormat());
            }

            if (bIsTime)
            {
                htmlAttributes.Add("time_format", GetTimeFormat());
            }

            htmlString = htmlHelper.TextBox(Util.GetFldHtmlID(fld, htmlAttributes), fld.GetDisplayValue(fldCtlOptions), htmlAttributes);

            return htmlString;
        }

        public static MvcHtmlString DalteRiaFldDateTime(this HtmlHelper htmlHelper, Field fld, FieldControlOptions fldCtlOptions)
        {
            return DalteRiaFldDateTime(htmlHelper, fld, fldCtlOptions, null);
        }

        public static MvcHtmlString DalteRiaFldDateTime(this HtmlHelper htmlHelper, Field fld)
        {
            return DalteRiaFldDateTime(htmlHelper, fld, null, null);
        }
        #endregion

        #region Input Mask
        /// <summary>
        /// A plain text box with the field's external value. The input_mask attribute that shapes
        /// its input is added by GetHtmlAttributeForField when the control type is an input mask
        /// and the field has a mask.
        /// </summary>
        public static MvcHtmlString DalteRiaFldFormattedTextBox(this HtmlHelper htmlHelper, Field fld, FieldControlOptions fldCtlOptions, object oHtmlAttributes)
        {
            IDictionary<string, object> htmlAttributes = MergeHtmlAttributeWithFieldAttr(htmlHelper, fld, fldCtlOptions, Util.GetHtmlAttributes(oHtmlAttributes));
            MvcHtmlString htmlString;

            htmlString = htmlHelper.TextBox(Util.GetFldHtmlID(fld, htmlAttributes), fld.ExtValue(fldCtlOptions), htmlAttributes);

            return htmlString;
        }

        public static MvcHtmlString DalteRiaFldFormattedTextBox(this HtmlHelper htmlHelper, Field fld, FieldControlOptions fldCtlOptions)
        {
            return DalteRiaFldFormattedTextBox(htmlHelper, fld, fldCtlOptions, null);
        }

        public static MvcHtmlString DalteRiaFldFormattedTextBox(this HtmlHelper htmlHelper, Field fld)
        {
            return DalteRiaFldFormattedTextBox(htmlHelper, fld, null, null);
        }

        /// <summary>
        /// Builds "name=$$name$$&amp;" for each parameter, for example ["a","b"] gives
        /// "a=$$a$$&amp;b=$$b$$&amp;". A null array gives an empty string. The trailing "&amp;"
        /// lets further pairs be appended directly.
        /// </summary>
        private static string GetUrlParams(string[] arrParams)
        {
            string strParams = string.Empty;

            if (arrParams != null)
            {
                foreach (string strParam in arrParams)
                {
                    strParams += strParam + "=$$" + strParam + "$$" + "&";
                }
            }

            return strParams;
        }

        /// <summary>
        /// Builds a client call like "DalteRia_MVC_MakeCall('url?a=$$a$$&amp;')". Each $$name$$
        /// token is left for the client-side code to fill in. The query string always ends with a
        /// trailing '&amp;'.
        /// </summary>
        public static string GetCallBackUrlScript(this HtmlHelper htmlHelper, string strActionName, params string[] arrParams)
        {
            string strScript = "DalteRia_MVC_MakeCall('";

            strScript += strActionName.StartsWith("http://", StringComparison.OrdinalIgnoreCase) ? strActionName : htmlHelper.DalteRiaGenerateUrl(strActionName, (RouteValueDictionary)null);
            // The "?" or "&" choice looks at strActionName itself, not at the URL generated from
            // it.
            strScript += strActionName.Contains('?') ? "&" : "?";

            if (arrParams != null)
            {
                foreach (string strParam in arrParams)
                {
                    strScript += strParam + "=$$" + strParam + "$$" + "&";
                }
            }

            strScript += "')";

            return strScript;
        }
        #endregion
        #region Auto Complete

        /// <summary>
        /// Renders a text box wired for auto-completion. A null options object is replaced by a
        /// default FieldAutoCompleteOptions. The full merged attributes stay in _htmlAttributes,
        /// while the visible text box uses a copy without "class", so mask and validation classes
        /// are not applied to it.
        /// </summary>
        public static MvcHtmlString DalteRiaFldAutoCompleteTextBox(this HtmlHelper htmlHelper, Field fld,
                                                                FieldAutoCompleteOptions fldCtlOptions,
                                                                object htmlAttributes)
        {
            MvcHtmlString htmlString;
            IDictionary<string, object> _htmlAttributes, attributes;
            ChoiceList lstChoicelist;
            FieldDef fldDef;
            string strACUrl, strACUrlParams;
            string strURL = string.Empty;
            string strDescription = string.Empty;


            fldCtlOptions = fldCtlOptions ?? new FieldAutoCompleteOptions();
            _htmlAttributes = MergeHtmlAttributeWithFieldAttr(htmlHelper, fld, fldCtlOptions, htmlAttributes);
            attributes = new Dictionary<string, object>(_htmlAttributes);

            if (attributes.ContainsKey("class"))
            {
                attributes.Remove("class");
            }

            fldDef = fld.FieldDef;

            // The URL comes from the options' action name on the current controller. Its query
            // parameters are kept in a separate attribute for the client script to combine.
            strACUrl = htmlHelper.DalteRiaGenerateUrl(fldCtlOptions.ActionName, (RouteValueDictionary)null);

            strACUrlParams = GetUrlParams(fldCtlOptions.Parameters);


            // After any caller tokens come the rowset and field names and the current route's
            // strNodeName and strPrimaryKey values. These are the same route keys
            // DalteRiaGenerateUrl(action, node, pk) sets. A missing route value contributes
            // nothing after its "=".
            strACUrlParams += "strRowsetName=" + fldDef.RowsetDef.Name;
            strACUrlParams += "&strFieldName=" + fldDef.Name;
            strACUrlParams += "&strNodeName=" + htmlHelper.ViewContext.RouteData.Values["strNodeName"];
            strACUrlParams += "&strPrimaryKey=" + htmlHelper.ViewContext.RouteData.Values["strPrimaryKey"];

            attributes.Add("AutoCompleteUrl", strACUrl);
            attributes.Add("AutoCompleteUrlParams", strACUrlParams);
            attributes.Add("AutoCompleteMinLength", fldCtlOptions.MinimumLength);

            lstChoicelist = fldDef.ChoiceList;

            string strFldHtmlID = Util.GetFldHtmlID(fld, _htmlAttributes);

            // In description mode, with a non-empty choice list, the user types into a visible
            // facade text box of up to 240 characters that shows the display value. The stored
            // code goes in a hidden input under the real field ID, which keeps the full merged
            // attributes.
            if (fldCtlOptions.UseDescription &&
                lstChoicelist != null && lstChoicelist.Count > 0)
            {

                attributes["maxlength"] = 240;
                attributes["size"] = 240;

                // The MaxSize attribute on the field definition itself is created or overwritten
                // with "240". The change stays on that FieldDef after this call returns.
                if (fldDef.Attributes.Find("MaxSize") == null)
                {
                    fldDef.Attributes.Add("MaxSize", "240");
                }
                else
                {
                    fldDef.Attributes["MaxSize"].Value = "240";
                }

                strURL = fld.GetDisplayValue(fldCtlOptions);

                htmlString = htmlHelper.TextBox(Util.GetFldFacadeHtmlID(fld, attributes), strURL, attributes);

                htmlString = MvcHtmlString.Create(htmlString.ToString() + htmlHelper.Hidden(strFldHtmlID,
                                                                                           fld.ExtValue(fldCtlOptions),
                                                                                           _htmlAttributes));
            }
            else
            {
                // Without description mode, a single text box under the field ID holds the
                // external value.
                htmlString = htmlHelper.TextBox(strFldHtmlID, fld.ExtValue(fldCtlOptions), attributes);
            }

            return htmlString;
        }

        public static MvcHtmlString DalteRiaFldAutoCompleteTextBox(this HtmlHelper htmlHelper, Field fld, FieldAutoCompleteOptions fldCtlOptions)
        {
            return DalteRiaFldAutoCompleteTextBox(htmlHelper, fld, fldCtlOptions, null);
        }

        public static MvcHtmlString DalteRiaFldAutoCompleteTextBox(this HtmlHelper htmlHelper, Field fld)
        {
            return DalteRiaFldAutoCompleteTextBox(htmlHelper, fld, null, null);
        }
        #endregion

        #region Label

        /// <summary>
        /// Renders a label whose "for" is the field's full HTML name, forced even over a
        /// caller-supplied value. An empty name throws ArgumentException. The help text becomes the
        /// title only when enabled and no title was passed. The required indicator is appended to
        /// the prompt for required fields, for example "Name" plus "*" gives "Name*". A null
        /// options object is replaced by the default one.
        /// </summary>
        public static MvcHtmlString DalteRiaFldLabel(HtmlHelper htmlHelper, Field fld, FieldLabelOptions fldLblOptions, object oHtmlAttributes)
        {
            IDictionary<string/*attribute name*/, object/*value*/> attributes = Util.GetHtmlAttributes(oHtmlAttributes);
            string strFullFieldName = htmlHelper.ViewContext.ViewData.TemplateInfo.GetFullHtmlFieldName(Util.GetFldHtmlID(fld, attributes));

            if (string.IsNullOrEmpty(strFullFieldName))
            {
                throw new ArgumentException("Null or empty", "strName");
            }

            fldLblOptions = fldLblOptions ?? new FieldLabelOptions();

            TagBuilder tag = new TagBuilder("label");

            tag.MergeAttributes(attributes);
            tag.MergeAttribute("for", strFullFieldName, true);

            if (fldLblOptions.ShowHelpAsTooltip && !string.IsNullOrEmpty(fld.FieldDef.HelpText))
            {
                tag.MergeAttribute("title", fld.FieldDef.HelpText, false);
            }

            if (!string.IsNullOrEmpty(fldLblOptions.RequiredIndicator) && fld.FieldDef.IsRequired)
            {
                tag.SetInnerText(fld.FieldDef.Prompt + fldLblOptions.RequiredIndicator);
            }
            else
            {
                tag.SetInnerText(fld.FieldDef.Prompt);
            }

            return MvcHtmlString.Create(tag.ToString(TagRenderMode.Normal));
        }

        public static MvcHtmlString DalteRiaFldLabel(this HtmlHelper htmlHelper, Field fld, FieldLabelOptions fldLblOptions)
        {
            return DalteRiaFldLabel(htmlHelper, fld, fldLblOptions, null);
        }

        public static MvcHtmlString DalteRiaFldLabel(this HtmlHelper htmlHelper, Field fld)
        {
            return DalteRiaFldLabel(htmlHelper, fld, null, null);
        }
        #endregion

        #region Field Value Display

        /// <summary>
        /// Renders the field's display value as HTML-encoded text in a span. Only the caller's
        /// attributes are applied, with none of the field-derived ones.
        /// </summary>
        public static MvcHtmlString DalteRiaFldValue(this HtmlHelper htmlHelper, Field fld, FieldControlOptions fldCtlOptions, object htmlAttributes)
        {
            TagBuilder tag;
            string strValue = fld.GetDisplayValue(fldCtlOptions);

            tag = new TagBuilder("span");
            tag.MergeAttributes(Util.GetHtmlAttributes(htmlAttributes));
            tag.SetInnerText(strValue);

            return MvcHtmlString.Create(tag.ToString(TagRenderMode.Normal));
        }

        public static MvcHtmlString DalteRiaFldValue(this HtmlHelper htmlHelper, Field fld, FieldControlOptions fldCtlOptions)
        {
            return DalteRiaFldValue(htmlHelper, fld, fldCtlOptions, null);
        }

        public static MvcHtmlString DalteRiaFldValue(this HtmlHelper htmlHelper, Field fld)
        {
            return DalteRiaFldValue(htmlHelper, fld, null, null);
        }
        #endregion

        #region Atoms

        /// <summary>
        /// Renders an atom's text in a span. It throws when there is no application or the
        /// application is detached. An unknown atom shows the atom type's enum name, a dot and the
        /// atom name, so a missing text stays visible on the page.
        /// </summary>
        public static MvcHtmlString DalteRiaAtom(HtmlHelper htmlHelper, string strAtomName, AtomType eAtomType, object htmlAttributes)
        {
            TagBuilder tag;
            Application app = Application.GetApplication();
            string strMessage;

            if (app == null || app.IsDetached)
            {
                throw new Exception("Rep++ application was not created or is detached");
            }

            if (app.IsAtomExist(strAtomName, eAtomType))
            {
                strMessage = app.GetAtomText(strAtomName, eAtomType);
            }
            else
            {
                strMessage = eAtomType.ToString() + "." + strAtomName;
            }

            tag = new TagBuilder("span");
            tag.MergeAttributes(Util.GetHtmlAttributes(htmlAttributes));
            tag.SetInnerText(strMessage);

            return MvcHtmlString.Create(tag.ToString(TagRenderMode.Normal));
        }

        public static MvcHtmlString DalteRiaAtom(this HtmlHelper htmlHelper, string strAtomName, AtomType eAtomType)
        {
            return DalteRiaAtom(htmlHelper, strAtomName, eAtomType, null);
        }
        #endregion

        #region Generic Input Field

        /// <summary>
        /// Chooses the specialised helper for a field. A password field always gets a text box,
        /// whatever its control type. Otherwise the control type selects date-time, formatted,
        /// combo box, list box, radio or checkbox rendering. Any other control type renders a
        /// textarea for memo fields and a text box for the rest.
        /// </summary>
        public static MvcHtmlString DalteRiaFldGeneric(this HtmlHelper htmlHelper, Field fld, FieldControlOptions fldCtlOptions, object oHtmlAttributes)
        {
            IDictionary<string, object> htmlAttributes;
            MvcHtmlString htmlString = MvcHtmlString.Empty;

            htmlAttributes = Util.GetHtmlAttributes(oHtmlAttributes);

            FieldDef fldDef = fld.FieldDef;

            if (fldDef.IsPassword)
            {
                htmlString = htmlHelper.DalteRiaFldTextBox(fld, fldCtlOptions, htmlAttributes);
            }
            else
            {
                switch (fldDef.ControlType)
                {
                    case CtlType.CtlType_DateTime:
                        {
                            htmlString = htmlHelper.DalteRiaFldDateTime(fld, fldCtlOptions, htmlAttributes);
                            break;
                        }

                    case CtlType.CtlType_InputMask:
                        {
                            htmlString = htmlHelper.DalteRiaFldFormattedTextBox(fld, fldCtlOptions, htmlAttributes);
                            break;
                        }

                    case CtlType.IndependentComboBox:
                        {
                            htmlString = htmlHelper.DalteRiaFldComboBox(fld, fldCtlOptions, htmlAttributes);
                            break;
                        }

                    case CtlType.ChoiceScrollList:
                        {
                            htmlString = htmlHelper.DalteRiaFldListBox(fld, fldCtlOptions, htmlAttributes);
                            break;
                        }

                    case CtlType.RadioButton:
                        {
                            htmlString = htmlHelper.DalteRiaFldRadioButtons(fld, fldCtlOptions, htmlAttributes);
                            break;
                        }

                    case CtlType.CheckBox:
                        {
                            htmlString = htmlHelper.DalteRiaFldCheckBoxes(fld, fldCtlOptions, htmlAttributes);
                            break;
                        }

                    default:
                        {
                            if (fldDef.Type == FieldType.FieldType_Memo)
                            {
                                htmlString = htmlHelper.DalteRiaFldMemo(fld, fldCtlOptions, htmlAttributes);
                            }
                            else
                            {
                                htmlString = htmlHelper.DalteRiaFldTextBox(fld, fldCtlOptions, htmlAttributes);
                            }

                            break;
                        }
                }
            }

            return htmlString;
        }

        public static MvcHtmlString DalteRiaFldGeneric(this HtmlHelper htmlHelper, Field fld, FieldControlOptions fldCtlOptions)
        {
            return DalteRiaFldGeneric(htmlHelper, fld, fldCtlOptions, null);
        }

        public static MvcHtmlString DalteRiaFldGeneric(this HtmlHelper htmlHelper, Field fld)
        {
            return DalteRiaFldGeneric(htmlHelper, fld, null, null);
        }
        #endregion

        #region Url
        /// <summary>
        /// Produces the URL of an action on the current controller, passing node and key as the
        /// strNodeName and strPrimaryKey route values.
        /// </summary>
        public static string DalteRiaGenerateUrl(this HtmlHelper htmlHelper, string strActionName, string strNodeName, string strPK)
        {
            return DalteRiaGenerateUrl(htmlHelper, strActionName, new RouteValueDictionary(new { strNodeName = strNodeName, strPrimaryKey = strPK }));
        }

        /// <summary>
        /// URL of an action of the current controller; null route values give the bare action URL.
        /// </summary>
        public static string DalteRiaGenerateUrl(this HtmlHelper htmlHelper, string strActionName, RouteValueDictionary routeValues)
        {
            return new UrlHelper(htmlHelper.ViewContext.RequestContext).Action(strActionName, routeValues);
        }
        #endregion
        #region Breadcrumb

        /// <summary>
        /// Builds parallel lists of breadcrumb links and labels by walking from the given rowset up
        /// through its father rowsets. Entries run from the nearest parent to the topmost one, and
        /// a rowset without a father gives two empty lists. A null rowset throws.
        /// </summary>
        public static void DalteRiaBreadCrumb(this HtmlHelper htmlHelper, Rowset rowset,
                                            out List<string> lstLinks,
                                            out List<string> lstLabels)
        {
            string strCurrentPK = string.Empty;

            if (rowset == null)
            {
                throw new ArgumentNullException("Null", "rowset");
            }

            lstLinks = new List<string>();
            lstLabels = new List<string>();

            // The starting key is the encoded flat primary key of the rowset's tree node.
            // GetParentNode takes it by ref, so it can change the key before each parent's Edit
            // link is built.
            strCurrentPK = Util.EncodeKey(Util.BuildFlatHierarchyPrimaryKey(rowset.RowsetTreeDefNode, true, false, -1));

            while (rowset.FatherRowset != null)
            {
                string strParentNode = Util.GetParentNode(rowset, ref strCurrentPK);

                rowset = rowset.FatherRowset;

                // Each label is the translation of the parent rowset definition's name in the
                // "Link" context, and each link targets that parent's Edit action.
                lstLabels.Add(DalteRiaTranslator.DalteRiaText(rowset.RowsetDef.Name, "Link"));
                lstLinks.Add(htmlHelper.DalteRiaGenerateUrl("Edit", strParentNode, strCurrentPK));
            }
        }
        #endregion

        #region Input Mask

        /// <summary>
        /// Formats each range definition held by InputMaskRangeDefManager as a
        /// "$.mask.definitions['{0}'] = '{1}';" line.
        /// </summary>
        public static string GetInputMaskDefinitionsScript(this HtmlHelper htmlHelper)
        {
            return InputMaskRangeDefManager.GetDefinitionsScript("$.mask.definitions['{0}'] = '{1}';\n");
        }

        /// <summary>
        /// Converts the field's input mask into the client mask syntax. Outside brackets,
        /// characters are copied and a lone "]" is escaped. The characters "&lt;", "&gt;", "_" and
        /// "." are dropped everywhere, and commas are dropped inside brackets. Each bracketed set
        /// is replaced by whatever InputMaskRangeDefManager.AddRangeDefinition returns for it.
        /// Example: "999-[A,B]" gives "999-" followed by that manager's result for "[AB]".
        /// </summary>
        private static string GetInputMask(FieldDef fldDef)
        {
            StringBuilder sbData = new StringBuilder();
            StringBuilder sbSet = new StringBuilder();
            string s;
            char chMask;
            char? chRangePrev = null;
            bool bSetStarted = false;

            if (fldDef == null)
            {
                throw new ArgumentNullException("Null", "fldDef");
            }

            s = fldDef.InputMask;

            foreach (char ch_ in s)
            {
                chMask = ch_;

                // A "[" inside an open set is kept as an escaped literal. Otherwise it starts a
                // new set and clears the set buffer.
                if (chMask == '[')
                {
                    if (bSetStarted)
                    {
                        sbSet.Append('\\');
                    }
                    else
                    {
                        bSetStarted = true;
                        sbSet.Length = 0;
                    }

                    sbSet.Append(chMask);
                }
                else if (chMask == ']')
                {
                    if (bSetStarted)
                    {
                        // A "]" right after a comma is taken as a literal: it is escaped and the
                        // set stays open. "[A,]]" thus collects "[A\]" and closes on the next "]".
                        if (chRangePrev == ',')
                        {
                            sbSet.Append('\\');
                            sbSet.Append(chMask);
                        }
                        else
                        {
                            sbSet.Append(chMask);
                            bSetStarted = false;
                            // Only a closed set reaches the output. A set still open when the mask
                            // ends is dropped along with everything collected in it.
                            sbData.Append(InputMaskRangeDefManager.AddRangeDefinition(sbSet.ToString()));
                        }
                    }
                    else
                    {
                        sbData.Append('\\');
                        sbData.Append(chMask);
                    }
                }
                else if (chMask == ',')
                {
                    if (!bSetStarted)
                    {
                        sbData.Append(chMask);
                    }
                }
                else if (chMask != '<' && chMask != '>' && chMask != '_' && chMask != '.')
                {
                    if (bSetStarted)
                    {
                        sbSet.Append(chMask);
                    }
                    else
                    {
                        sbData.Append(chMask);
                    }
                }

                // Holds the raw previous character, including dropped ones such as commas, for the
                // "]" test above.
                chRangePrev = chMask;
            }

            return sbData.ToString();
        }
        #endregion

        #region Wrappers

        /// <summary>
        /// Returns the HTML ID derived from the field's definition; it is the same ID the field
        /// helpers render under when no attributes change it.
        /// </summary>
        public static string DalteRiaGetFldHtmlID(this HtmlHelper htmlHelper, Field fld)
        {
            return Util.GetFldHtmlID(fld.FieldDef);
        }

        /// <summary>
        /// Returns the facade ID derived from the field's definition; the auto-complete helper in
        /// description mode puts its visible text box under a facade ID.
        /// </summary>
        public static string DalteRiaGetFldFacadeHtmlID(this HtmlHelper htmlHelper, Field fld)
        {
            return Util.GetFldFacadeHtmlID(fld.FieldDef);
        }
        #endregion
    }
}
