/*
 * Renders select elements whose onchange handler posts the chosen value to a controller action
 * through client-side Ajax script. PagerDropDownList builds one item per page and hands off to
 * DropDownList, which resolves the action URL and writes an onchange call carrying that URL and
 * the options. ToJavascriptString serialises AjaxOptions into a client-side object literal with
 * the private helpers, keeping only the options that are set. The output refers to the Sys.Mvc and
 * Function.createDelegate client names, so the page must load script that defines them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Web.Mvc.Ajax;
using System.Linq.Expressions;
using System.Text;
using System.Web.Mvc.Html;
using System.Web.UI;
using System.Web.Routing;
using System.Globalization;

namespace DalteRia.Toolkit.MVC2
{
    public static partial class DalteRiaAjaxExtensions
    {
        /// <summary>
        /// Page numbers are 1-based text and values, so a pager with 3 pages and current page 2
        /// yields items "1", "2" (selected) and "3".
        /// </summary>
        public static MvcHtmlString PagerDropDownList(this AjaxHelper ajaxHelper, string strName, int iNumOfPages, int iCurrentPage,
           string strActionName, string strControllerName, object oRouteValues,
           AjaxOptions ajaxOptions, object oHtmlAttributes)
        {
            List<SelectListItem> items = new List<SelectListItem>();
            SelectListItem item;

            // If iNumOfPages is zero or negative the loop never runs and an empty select is
            // rendered.
            for (int iPage = 1; iPage <= iNumOfPages; iPage++)
            {
                item = new SelectListItem();
                item.Text = iPage.ToString();
                item.Value = iPage.ToString();
                // When iCurrentPage lies outside 1..iNumOfPages, no item is marked selected.
                item.Selected = (iPage == iCurrentPage);
                items.Add(item);
            }
            return DropDownList(ajaxHelper, strName, items, strActionName, strControllerName, oRouteValues, ajaxOptions, oHtmlAttributes);
        }

        /// <summary>
        /// Drop-down list whose change requests the action through Ajax. The text "_value_" in the
        /// route values stands for the selected value, which the client script puts in its place.
        /// </summary>
        public static MvcHtmlString DropDownList(this AjaxHelper ajaxHelper, string strName, IEnumerable<SelectListItem> items,
           string strActionName, string strControllerName, object oRouteValues,
           AjaxOptions ajaxOptions, object oHtmlAttributes)
        {
            IDictionary<string, object> htmlAttributes = new RouteValueDictionary(oHtmlAttributes);
            // The URL is resolved at render time from the route values, so a "_value_" route value
            // is carried into the URL text for the client script to find.
            string strUrl = new UrlHelper(ajaxHelper.ViewContext.RequestContext).Action(strActionName, strControllerName, new RouteValueDictionary(oRouteValues));

            // Any onchange passed in oHtmlAttributes is overwritten here, and ajaxOptions must be
            // non-null because ToJavascriptString reads its properties directly.
            htmlAttributes["onchange"] = String.Format("DalteRia_Mvc_AjaxDropDownChange(this, '{0}', {1});", strUrl, ajaxOptions.ToJavascriptString());
            return new HtmlHelper(ajaxHelper.ViewContext, ajaxHelper.ViewDataContainer).DropDownList(strName, items, htmlAttributes);
        }

		/// <summary>
		/// Converts AjaxOptions to Javascript string
		/// </summary>
		/// <param name="ajaxOptions">Ajax options containing instructions about how asynchronous requests made to the server are managed.</param>
		/// <returns>Javascrpit string</returns>
		public static string ToJavascriptString(this AjaxOptions ajaxOptions)
        {
            // Example: InsertionMode.Replace with UpdateTargetId "grid" builds "{ insertionMode:
            // Sys.Mvc.InsertionMode.replace, updateTargetId: 'grid' }".
            StringBuilder oStringBuilder = new StringBuilder("{");
            oStringBuilder.Append(
                String.Format(CultureInfo.InvariantCulture, " {0}: {1},",
                new object[] { "insertionMode", InsertionModeToString(ajaxOptions.InsertionMode) }));
            oStringBuilder.Append(PropertyStringIfSpecified("confirm", ajaxOptions.Confirm));
            oStringBuilder.Append(PropertyStringIfSpecified("httpMethod", ajaxOptions.HttpMethod));
            oStringBuilder.Append(PropertyStringIfSpecified("loadingElementId", ajaxOptions.LoadingElementId));
            oStringBuilder.Append(PropertyStringIfSpecified("updateTargetId", ajaxOptions.UpdateTargetId));
            oStringBuilder.Append(PropertyStringIfSpecified("url", ajaxOptions.Url));
            oStringBuilder.Append(EventStringIfSpecified("onBegin", ajaxOptions.OnBegin));
            oStringBuilder.Append(EventStringIfSpecified("onComplete", ajaxOptions.OnComplete));
            oStringBuilder.Append(EventStringIfSpecified("onFailure", ajaxOptions.OnFailure));
            oStringBuilder.Append(EventStringIfSpecified("onSuccess", ajaxOptions.OnSuccess));
            // Each appended entry ends with a comma, and the insertionMode entry is always
            // present, so this drops the comma after the last entry.
            oStringBuilder.Length -= 1;
            oStringBuilder.Append(" }");
            return oStringBuilder.ToString();
        }

        #region Supporting functions
        private static string EventStringIfSpecified(string strEventName, string strHandler)
        {
            if (!string.IsNullOrEmpty(strHandler))
            {
                // The handler text is inserted unquoted, so it must be a client-side expression
                // such as a function name; the delegate binds it to the current this.
                return String.Format(CultureInfo.InvariantCulture, " {0}: Function.createDelegate(this, {1}),",
                    new object[] { strEventName, strHandler.ToString() });
            }
            return string.Empty;
        }

        private static string PropertyStringIfSpecified(string strPropertyName, string strPropertyValue)
        {
            if (!String.IsNullOrEmpty(strPropertyValue))
            {
                string strPropertyValueMod;
                // Single quotes are escaped because the value is emitted inside a single-quoted
                // script literal.
                strPropertyValueMod = strPropertyValue.Replace("'", "\\'");
                return String.Format(CultureInfo.InvariantCulture, " {0}: '{1}',",
                    new object[] { strPropertyName, strPropertyValueMod });
            }
            return String.Empty;
        }

        internal static string InsertionModeToString(InsertionMode insertionMode)
        {
            switch (insertionMode)
            {
                case InsertionMode.Replace:
                    return "Sys.Mvc.InsertionMode.replace";

                case InsertionMode.InsertBefore:
                    return "Sys.Mvc.InsertionMode.insertBefore";

                case InsertionMode.InsertAfter:
                    return "Sys.Mvc.InsertionMode.insertAfter";
            }

            // Any value other than the three named modes is emitted as its integer, e.g. a cast
            // value 5 becomes "5".
            return ((int)insertionMode).ToString(CultureInfo.InvariantCulture);
        }
        #endregion
    }
}
