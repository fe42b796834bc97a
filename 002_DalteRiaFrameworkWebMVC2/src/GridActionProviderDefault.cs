/*
 * Supplies the edit, delete and create links and scripts, plus the Ajax pager and sort links, that
 * grid rendering asks for; each one targets a controller action of the current route. A flag fixed
 * in the constructor decides whether paging and sorting go to the selection-buffer actions or the
 * plain ones. Links and scripts turn auto-submit on for child rowsets in a tree and auto-save on
 * otherwise. Create targets carry the parent's key instead of the row's. GetTagValue maps template
 * tag names onto these outputs, so a grid template can request each one by name.
 */
using System;
using System.Web;
using System.Web.Mvc.Html;
using System.Web.Mvc;
using System.Web.Mvc.Ajax;
using System.Web.UI;

using DalteRia;
using DalteRia.Toolkit.MVC2;

namespace DalteRia.Framework.Web.MVC2 {
    //=============================================================================
    // Public Class
    //
    public class GridActionProviderDefault : IGridActionProvider {
        /// <summary>
        /// Fixed for the life of the instance: true sends pager requests to GetSBPage and sort
        /// requests to SortSBRowset; false sends them to GetPage and SortRowset.
        /// </summary>
        protected bool m_bIsSelectionBuffer = false;
        //---------------------------------------------------------------------------
        public GridActionProviderDefault(
            bool bIsSelectionBuffer )
        {
            m_bIsSelectionBuffer = bIsSelectionBuffer;
        }


        /// <summary>
        /// True only for a rowset that belongs to a tree and is not the tree's root. A null rowset,
        /// a rowset without a tree, or the root itself all give false. Overriding this changes the
        /// rule for links and scripts alike.
        /// </summary>
        protected virtual bool IsAutoSubmitEnabledForRowset(Rowset rowset)
        {
            bool ret = false;
            if (rowset != null && rowset.RowsetTree != null) {
                // autosubmit disabled for root rowset
                ret = rowset != rowset.RowsetTree.RootRowset;
            }
            return ret;
        }


        //---------------------------------------------------------------------------
        private string GetActionNavScript(
            HtmlHelper htmlHelper,
            string strActionName,
            Rowset rowset,
            string strPK,
            string strTargetRowsetName) 
        {
            string ret;
            bool bAutoSubmit = IsAutoSubmitEnabledForRowset(rowset);
            // Auto-save is the inverse of auto-submit, so exactly one of the two is on for any
            // rowset.
            bool bAutoSave = !bAutoSubmit;
            // The URL is built from the action name, target rowset name and key, the same inputs
            // the link variant hands to DalteRiaActionLink.
            string strUrl = htmlHelper.DalteRiaGenerateUrl(strActionName, strTargetRowsetName, strPK);

            ret = FrameworkExtensions.DalteRiaGetNavigationScript(
                strUrl,
                bAutoSubmit,
                bAutoSave
                );
    
            return ret;
        }
        //---------------------------------------------------------------------------
        private string GetActionLink(
            HtmlHelper htmlHelper,
            string strActionName,
            Rowset rowset,
            string strPK,
            string strTargetRowsetName)
        {
            string ret;
            bool bAutoSubmit = IsAutoSubmitEnabledForRowset(rowset);
            bool bAutoSave = !bAutoSubmit;

            // The link text is the action name passed through DalteRiaTranslator, while the
            // untranslated name remains the action the link targets.
            ret = FrameworkExtensions.DalteRiaActionLink(
                htmlHelper,
                DalteRiaTranslator.DalteRiaText(strActionName),
                strActionName,
                strTargetRowsetName,
                strPK,
                bAutoSubmit,
                bAutoSave
                );

            return ret;
        }
        //---------------------------------------------------------------------------
        #region virtual methods
        //---------------------------------------------------------------------------
        protected virtual string GetFatherPK(Rowset rowset)
        {
            string ret;
            // Root rowsets and rowsets outside a tree have no parent, so create targets for them
            // carry a null key.
            if (rowset.RowsetTree == null || rowset == rowset.RowsetTree.RootRowset) {
                ret = null;
            }
            else {
                // For a child rowset, the key is built from its tree definition node and encoded
                // into a single string.
                ret = Util.EncodeKey(
                    Util.BuildFlatHierarchyPrimaryKey(rowset.RowsetTreeDefNode, false, false, -1)
                    );

                // If our rowset has not yet belives in the database we may not be able to build a 
                // primary key based on values. In that case we built one based on the names...
                if (String .IsNullOrEmpty(ret)) {
                    // Fallback when the value-based key comes back null or empty: the key is built
                    // from field names instead, then encoded the same way.
                    ret = Util.EncodeKey(
                        Util.BuildFlatHierarchyPrimaryKeyFieldNames(rowset.RowsetTreeDefNode, false, "$$", true)
                        );
                }
            }
            return ret;
        }


        public virtual string GetTagValue(
            HtmlHelper htmlHelper, 
            string strTag, 
            Rowset rowset,
            ActionState actionState, 
            string strPK, 
            int iCurrentLine, 
            int iSelectedLine,
            string strTargetRowsetName)
        {

            // Matching is case-insensitive through ToLower, so "EditLink" and "editlink" both hit
            // the same case; strTag must not be null. Each action has a link form, a script form
            // and a disabled form.
            switch (strTag.ToLower()) {

                case "editlink":
                    // Edit and delete target the row's own key, strPK. An action that is not
                    // allowed yields an empty string, so its template slot renders nothing.
                    return actionState.IsEditAllowed ? GetActionLink(htmlHelper, "Edit",
                        rowset, strPK, strTargetRowsetName) : "";

                case "editscript":
                    return actionState.IsEditAllowed ? GetActionNavScript(htmlHelper, "Edit",
                        rowset, strPK, strTargetRowsetName) : "";

                case "deletelink":
                    return actionState.IsDeleteAllowed ? GetActionLink(htmlHelper, "Delete",
                        rowset, strPK, strTargetRowsetName) : "";

                case "deletescript":
                    return actionState.IsDeleteAllowed ? GetActionNavScript(htmlHelper, "Delete",
                        rowset, strPK, strTargetRowsetName) : "";


                case "createlink":
                    // Create ignores strPK and passes the parent key from GetFatherPK instead,
                    // which is null for a root rowset.
                    return actionState.IsCreateAllowed ? GetActionLink(htmlHelper, "Create",
                        rowset, GetFatherPK(rowset), strTargetRowsetName) : "";

                case "createscript":
                    return actionState.IsCreateAllowed ? GetActionNavScript(htmlHelper, "Create",
                        rowset, GetFatherPK(rowset), strTargetRowsetName) : "";

                case "createdisabled":
                    // The disabled tags invert the permission: with IsCreateAllowed false,
                    // "createdisabled" gives "Disabled"; with it true, it gives an empty string.
                    return actionState.IsCreateAllowed ? "" : "Disabled";

                case "deletedisabled":
                    return actionState.IsDeleteAllowed ? "" : "Disabled";

                case "editdisabled":
                    return actionState.IsEditAllowed ? "" : "Disabled";

                default:
                    // Unknown tags produce an empty string rather than an error.
                    return string.Empty;
            }
        }

        //-------------------------------------------------------------------------------
        public string GetPagerDropDownList(
            HtmlHelper htmlHelper,
            string strId,
            Rowset rowset,
            int iPageSize,
            int iNumOfPages,
            int iCurrentPageIndex,
            string strControlToUpdate,
            string strPartialViewName)
        {
            string ret;

            string strAction = m_bIsSelectionBuffer ? "GetSBPage" : "GetPage";

            // A GET request whose response replaces the content of the element whose id is
            // strControlToUpdate.
            AjaxOptions options = new AjaxOptions {
                HttpMethod = "GET",
                UpdateTargetId = strControlToUpdate
            };

            AjaxHelper ajaxHelper = new AjaxHelper(htmlHelper.ViewContext, htmlHelper.ViewDataContainer);
            // The route must contain "controller", because ToString is called on it. The node name
            // and primary key are copied into the request unchanged.
            var routeValues = htmlHelper.ViewContext.RouteData.Values;

            // The page index is the fixed text "_value_" rather than a number; every other route
            // value matches those of GetPagerActionLink.
            ret = ajaxHelper.PagerDropDownList(
                strId,
                iNumOfPages,
                iCurrentPageIndex,
                strAction,
                routeValues["controller"].ToString(),
                new {
                    iPageIndex = "_value_",
                    iPageSize = iPageSize,
                    strViewName = strPartialViewName,
                    strNodeName = routeValues["strNodeName"],
                    strPrimaryKey = routeValues["strPrimaryKey"],
                    strRowsetName = rowset.RowsetDef.Name
                },
                options,
                null).ToHtmlString();

            return ret;
        }
        //-------------------------------------------------------------------------------
        public string GetPagerActionLink(
            HtmlHelper htmlHelper,
            Rowset rowset,
            int iPageSize,
            int iPageIndex,
            string strControlToUpdate,
            string strPartialViewName)
        {
            string ret;

            string strAction = m_bIsSelectionBuffer ? "GetSBPage" : "GetPage";

            AjaxOptions options = new AjaxOptions {
                HttpMethod = "GET",
                UpdateTargetId = strControlToUpdate,
            };

            AjaxHelper ajaxHelper = new AjaxHelper(htmlHelper.ViewContext, htmlHelper.ViewDataContainer);
            var routeValues = htmlHelper.ViewContext.RouteData.Values;

            // The link text is the page index itself: iPageIndex 3 gives a link reading "3" that
            // requests page 3 with the same page size.
            ret = ajaxHelper.ActionLink(
                iPageIndex.ToString(),
                strAction,
                routeValues["controller"].ToString(),
                new { 
                    iPageIndex = iPageIndex,
                    iPageSize = iPageSize, 
                    strViewName = strPartialViewName,
                    strNodeName = routeValues["strNodeName"],
                    strPrimaryKey = routeValues["strPrimaryKey"],
                    strRowsetName = rowset.RowsetDef.Name
                },
                options
                ).ToHtmlString();
            return ret;
        }
        //-------------------------------------------------------------------------------
        public string GetFldSortActionLink(
            HtmlHelper htmlHelper,
            Rowset rowset,
            FieldDef fldDef,
            Order eOrder,
            HeaderTextSourceE eHeaderTextSource,
            string strControlToUpdate,
            string strPartialViewName)
        {
            string ret;

            string strAction = m_bIsSelectionBuffer ? "SortSBRowset" : "SortRowset";
            string strLinkText = GridBase.GetFldHeaderText(fldDef, eHeaderTextSource);

            AjaxOptions options = new AjaxOptions {
                HttpMethod = "GET",
                UpdateTargetId = strControlToUpdate,
            };

            AjaxHelper ajaxHelper = new AjaxHelper(htmlHelper.ViewContext, htmlHelper.ViewDataContainer);
            // This is the same ViewContext as htmlHelper's, because the AjaxHelper was built from
            // it.
            var routeValues = ajaxHelper.ViewContext.RouteData.Values;

            // An empty header text is replaced by "-" so the link keeps visible text. The sort
            // direction is sent as the Order enum's integer value, converted to a string.
            ret = ajaxHelper.ActionLink(
                string.IsNullOrEmpty(strLinkText) ? "-" : strLinkText,
                strAction,
                routeValues["controller"].ToString(),
                new { 
                    strSortField = fldDef.Name,
                    strSortDirection = ((int) eOrder).ToString(), 
                    strViewName = strPartialViewName,
                    strNodeName = routeValues["strNodeName"],
                    strPrimaryKey = routeValues["strPrimaryKey"],
                    strRowsetName = rowset.RowsetDef.Name
                },
                options).ToHtmlString();
            return ret;
        }
        #endregion


    }
}
