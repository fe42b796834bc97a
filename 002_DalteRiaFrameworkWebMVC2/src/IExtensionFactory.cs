/*
 * Declares a factory that renders grids and a toolbar as MvcHtmlString for MVC views, each given
 * an HtmlHelper and an element id. Grids come in two pairs: the SB grids take a TransactionModel,
 * and the plain grids take a single Rowset. One overload of each pair takes flags, and the other
 * takes template strings for the grid start, header, line, footer and end.
 */
using System.Web.Mvc;
using DalteRia.Toolkit.MVC2;

namespace DalteRia.Framework.Web.MVC2
{
    public interface IExtensionFactory
    {
        MvcHtmlString GenerateGridForSB(HtmlHelper htmlHelper, 
            string strId, TransactionModel<Rowset, Rowset> model,
            bool bShowUserFlagFields, bool bIncludeNavButtons,
            GridOptions gridOptions);

        MvcHtmlString GenerateGridForSB(HtmlHelper htmlHelper,
            string strId, TransactionModel<Rowset, Rowset> model,
            bool bIncludeNavButtons,
            string strGridStart, string strHeaderTemplate,
            string strLineTemplate, string strFooterTemplate,
            string strGridEnd, GridOptions gridOptions);

        MvcHtmlString GenerateGrid(HtmlHelper htmlHelper,
            string strId, Rowset rowset,
            bool bShowUserFlagFields, GridOptions gridOptions);

        MvcHtmlString GenerateGrid(HtmlHelper htmlHelper,
            string strId, Rowset rowset, int iCurrentLine,
            string strGridStart, string strHeaderTemplate,
            string strLineTemplate, string strFooterTemplate,
            string strGridEnd, GridOptions gridOptions);

        /// <summary>
        /// Gets both the SB rowset and the transaction rowset, followed by any number of toolbar
        /// items.
        /// </summary>
        MvcHtmlString GenerateToolbar(HtmlHelper htmlHelper,
            Rowset rowsetSB, Rowset rowsetTrans, 
            string strId, params ToolBarItem[] items);
    }
}
