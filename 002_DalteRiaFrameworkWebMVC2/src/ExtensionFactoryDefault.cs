/*
 * Builds the HTML for data grids and toolbars in MVC views, pairing each new Grid with one of two
 * skin and action-provider pairs: one for plain rowsets, the other for a transaction's selection
 * buffer. The selection-buffer methods run three steps in order. They find the buffer line that
 * matches the transaction root's current record, which also sets the grid's target rowset name.
 * They then emit a filter-refresh script, a navigation toolbar and the grid, joined into one HTML
 * string. The plain methods only create the grid and render it, and each call builds fresh Grid
 * and ToolbarFW objects.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Mvc.Html;
using System.Web.Mvc;

using DalteRia;
using DalteRia.Toolkit.MVC2;

namespace DalteRia.Framework.Web.MVC2 {
    //=============================================================================
    // Public Class
    //
    public class ExtensionFactoryDefault : IExtensionFactory {
        /// <summary>
        /// Skin and action provider for grids over ordinary rowsets, used only by the two
        /// GenerateGrid overloads.
        /// </summary>
        public IGridSkin GridSkin { get; set; }
        public IGridActionProvider GridActionProvider { get; set; }
        /// <summary>
        /// Skin and action provider for selection-buffer grids, used only by the two
        /// GenerateGridForSB overloads.
        /// </summary>
        public IGridSkin GridSkinSB { get; set; }
        public IGridActionProvider GridActionProviderSB { get; set; }
        //---------------------------------------------------------------------------
        public ExtensionFactoryDefault(
            IGridSkin skin, 
            IGridActionProvider actionProvider,
            IGridSkin skinSB,
            IGridActionProvider actionProviderSB)
        {
            // Values are stored as given with no null check; of the shorter constructors, one
            // reuses the same skin for both grid kinds and the other passes null for both skins.
            GridSkin = skin;
            GridActionProvider = actionProvider;
            GridSkinSB = skinSB;
            GridActionProviderSB = actionProviderSB;
        }
        //---------------------------------------------------------------------------
        public ExtensionFactoryDefault(
            IGridSkin skin, 
            IGridActionProvider actionProvider,
            IGridActionProvider actionProviderSB) :
            this(skin, actionProvider, skin, actionProviderSB)
        {
        }
        //---------------------------------------------------------------------------
        public ExtensionFactoryDefault(
            IGridActionProvider actionProvider,
            IGridActionProvider actionProviderSB) :
            this(null, actionProvider, null, actionProviderSB)
        {
        }

        //---------------------------------------------------------------------------
        #region utility private methods
        //---------------------------------------------------------------------------
        private Grid CreateGrid(
            string strId, 
            Rowset rowset, 
            IGridSkin gridSkin, 
            IGridActionProvider actionProvider, 
            GridOptions gridOptions)
        {
            Grid grid = new Grid(strId, rowset, gridSkin, actionProvider, gridOptions);
            return grid;
        }
        //---------------------------------------------------------------------------
        private ToolbarFW CreateToolbar()
        {
            return (new ToolbarFW());
        }
        //---------------------------------------------------------------------------
        private MvcHtmlString GenerateFilterScriptForGrid(
            HtmlHelper htmlHelper, 
            Grid grid)
        {
            // As any other script I can think of it must be defined at 
            // assembly level. Therefore I must write some specific code for the Grid
            // because Grids with selection buffer which support filtering will always alsp support 
            // navigation (through AjaxHelper and Controller action target)

            //  Gets the URLHelper from the viewContext
            string strScript;
            string strUrl;
            string strAction = "GetSBPage";
            // GetSBPage is also the action the selection-buffer pager links target, so the filter
            // refresh reloads the buffer through the same endpoint.
            var urlHelper = new System.Web.Mvc.UrlHelper(htmlHelper.ViewContext.RequestContext);

            // Route values come from two places: the view name and page size from the grid
            // options, and the node name and primary key from the current request's route; the
            // page index is fixed at -1.
            strUrl = urlHelper.Action(
                strAction, 
                new {
                    strViewName = grid.Options.PartialViewName,
                    strNodeName = htmlHelper.ViewContext.RouteData.Values["strNodeName"],
                    iPageIndex = -1,
                    iPageSize = grid.Options.PageSize,
                    strPrimaryKey = htmlHelper.ViewContext.RouteData.Values["strPrimaryKey"]
                }
                );

            // Doubled braces produce literal braces in the JavaScript function body, and the URL
            // is JavaScript-string-encoded so quotes or backslashes in it stay inside the
            // single-quoted literal.
            strScript = string.Format(
                "<script>function DalteRia_Filter_Call_RefreshSB() {{DalteRia_Filter_RefreshSB('{0}', '{1}');}}</script>",
                HttpUtility.JavaScriptStringEncode(strUrl),
                grid.Options.PanelToUpdate
                );

            // MvcHtmlString marks the script as HTML that is already encoded, so the view writes
            // the script tags without escaping them.
            return (MvcHtmlString.Create(strScript));
        }
        //---------------------------------------------------------------------------
        private MvcHtmlString GenerateToolbarForGrid(
            HtmlHelper htmlHelper,
            Grid grid,
            bool bIncludeNavButtons)
        {
            MvcHtmlString ret;

            // A fresh toolbar object is created for each call; nothing is shared between grids.
            ToolbarFW objToolbar = CreateToolbar();

            // The toolbar reads grid.TargetRowsetName, which only GetSBLineFromTrans sets, so that
            // lookup has to run before this call. For a grid id of "Orders", the toolbar id
            // becomes "Orders_Nav_Toolbar".
            ret = objToolbar.GenerateNavigationToolbar(
                htmlHelper,
                null,                                 // No need to update any selection buffer  
                grid.Rowset,
                grid.Id + "_Nav_Toolbar",
                grid.TargetRowsetName,
                false,
                bIncludeNavButtons
                );

            return ret;
        }
        //---------------------------------------------------------------------------
        private static int GetSBLineFromTrans(TransactionModel<Rowset, Rowset> model, Grid grid) 
        {
            // -1 is returned when the model has no transaction, or when the transaction's current
            // record is not found in the buffer.
            int iDefaultCurrentLine = -1;

            if (model.Transaction != null) {
                Rowset rowsetTransRoot = model.Transaction.RowsetTree.RootRowset;
                // Side effect: the grid's target rowset name becomes the transaction root's rowset
                // name, even when the search below finds nothing.
                grid.TargetRowsetName = rowsetTransRoot.RowsetDef.Name;

                // Primary key values are taken from the root rowset's current line and searched
                // for in the buffer. On DalteRiaErr.Ok, the buffer's CurrentLine becomes the
                // default line passed to the grid.
                string[] pk = Util.BuildPrimaryKey(rowsetTransRoot.RowsetDef, false, rowsetTransRoot.CurrentLine);

                if (grid.Rowset.FindUsingPrimaryKey(0, false, false, false, pk) == DalteRiaErr.Ok) {
                    iDefaultCurrentLine = grid.Rowset.CurrentLine;
                }
            }
            return iDefaultCurrentLine;
        }

        #endregion

        //---------------------------------------------------------------------------
        public MvcHtmlString GenerateGridForSB(
            HtmlHelper htmlHelper, 
            string strId,
            TransactionModel<Rowset, Rowset> model,
            bool bShowUserFlagFields,
            bool bIncludeNavButtons,
            GridOptions gridOptions
            )
        {
            MvcHtmlString ret;

            Grid grid = CreateGrid(strId, model.SelectionBuffer, GridSkinSB, GridActionProviderSB, gridOptions);
            
            // This must run before the toolbar is built in the concatenation below, because it
            // sets grid.TargetRowsetName.
            int iDefaultCurrentLine = GetSBLineFromTrans(model, grid);

            // Output order is filter script, navigation toolbar, then grid markup, joined into a
            // single HTML string.
            ret = MvcHtmlString.Create(
                GenerateFilterScriptForGrid(htmlHelper, grid).ToString() +
                GenerateToolbarForGrid(htmlHelper, grid, bIncludeNavButtons).ToString() +
                grid.GenerateGrid(htmlHelper, iDefaultCurrentLine, bShowUserFlagFields)
                );
            return ret;
        }
        //---------------------------------------------------------------------------
        public MvcHtmlString GenerateGridForSB(
            HtmlHelper htmlHelper,
            string strId,
            TransactionModel<Rowset, Rowset> model,
            bool bIncludeNavButtons,
            string strGridStart,
            string strHeaderTemplate,
            string strLineTemplate,
            string strFooterTemplate,
            string strGridEnd,
            GridOptions gridOptions)
        {
            MvcHtmlString ret;

            Grid grid = CreateGrid(strId, model.SelectionBuffer, GridSkinSB, GridActionProviderSB, gridOptions);

            // The sequence matches the other overload; only the grid rendering differs, using the
            // caller's start, header, line, footer and end templates.
            int iDefaultCurrentLine = GetSBLineFromTrans(model, grid);
            
            ret = MvcHtmlString.Create(
                GenerateFilterScriptForGrid(htmlHelper, grid).ToString() +
                GenerateToolbarForGrid(htmlHelper, grid, bIncludeNavButtons).ToString() +
                grid.GenerateGrid(
                    htmlHelper,
                    iDefaultCurrentLine,
                   strGridStart,
                   strHeaderTemplate,
                   strLineTemplate,
                   strFooterTemplate,
                   strGridEnd
                )
                );
            return ret;
        }
        //---------------------------------------------------------------------------
        public MvcHtmlString GenerateGrid(
            HtmlHelper htmlHelper,
            string strId,
            Rowset rowset,
            bool bShowUserFlagFields,
            GridOptions gridOptions
        )
        {
            // Plain rowset grids use the non-buffer skin and provider and get no filter script or
            // toolbar.
            Grid grid = CreateGrid(strId, rowset, GridSkin, GridActionProvider, gridOptions);

            return grid.GenerateGrid(htmlHelper, bShowUserFlagFields);
        }
        //---------------------------------------------------------------------------
        public MvcHtmlString GenerateGrid(
            HtmlHelper htmlHelper,
            string strId,
            Rowset rowset,
            int iCurrentLine,
            string strGridStart,
            string strHeaderTemplate,
            string strLineTemplate,
            string strFooterTemplate,
            string strGridEnd,
            GridOptions gridOptions
        )
        {
            // Unlike the selection-buffer overload, the current line comes straight from the
            // caller rather than from a transaction lookup.
            Grid grid = CreateGrid(strId, rowset, GridSkin, GridActionProvider, gridOptions);

            return grid.GenerateGrid(
                htmlHelper, 
                iCurrentLine,
                strGridStart,
                strHeaderTemplate,
                strLineTemplate,
                strFooterTemplate,
                strGridEnd
                );
        }
        //---------------------------------------------------------------------------
        public MvcHtmlString GenerateToolbar(
            HtmlHelper htmlHelper,
            Rowset rowsetSB, 
            Rowset rowsetTrans,
            string strId,
            params ToolBarItem[] items)
        {
            ToolbarFW objToolbar = CreateToolbar();

            // Unlike GenerateToolbarForGrid, both rowsets, the id and the item list are passed
            // through from the caller unchanged.
            return (objToolbar.GenerateToolbar(htmlHelper, rowsetSB, rowsetTrans, strId, items));
        }
    }
}
