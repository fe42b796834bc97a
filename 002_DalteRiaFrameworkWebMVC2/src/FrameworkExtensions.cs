using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.Routing;
using System.Web.Mvc;
using System.Web.Mvc.Ajax;
using System.IO;
using DalteRia.Toolkit;
using DalteRia.Toolkit.MVC2;

namespace DalteRia.Framework.Web.MVC2
{
    /////////////////////////////////////////////////////////////////////////////////////
    /// @class  FrameworkExtensions
    ///
    /// @brief  Html helper extensions for Rep++ views.
    /////////////////////////////////////////////////////////////////////////////////////
    public static class FrameworkExtensions
    {
        /////////////////////////////////////////////////////////////////////////////////
        /// @property   ExtensionFactory
        ///
        /// @brief  Factory used to generate grids and toolbars.
        /////////////////////////////////////////////////////////////////////////////////
        public static IExtensionFactory ExtensionFactory
        {
            // The factory is created lazily on first read and is not locked, so two first requests
            // on different threads may each build one; the last assignment wins and both instances
            // behave alike.
            get
            {
                // Must be initialized here because the constructors for the properties accesed must not be executed during the static initialization
                if( m_extensionFactory == null )
                {
                    // The second action provider is built with true and the first with false; the
                    // factory receives them in that order, so swapping the arguments swaps their
                    // roles.
                    m_extensionFactory = new ExtensionFactoryDefault( new GridSkinDefault(), new GridActionProviderDefault( false ), new GridActionProviderDefault( true ) ); }
                return m_extensionFactory;
     }
            // Assigning null is allowed and makes the next read rebuild the default factory.
            set { m_extensionFactory = value; }
        }
        private static IExtensionFactory m_extensionFactory = null;

        #region Grid Extensions
        /////////////////////////////////////////////////////////////////////////////////
        /// @fn DalteRiaGridForSB
        ///
        /// @brief  Generates a grid.
        ///
        /// @param          htmlHelper      htmlHelper this object.
        /// @param          strId           Identifier for this generated grid. Used to create client functions associated with the grid. If null or empty, then then Id of the primary selection buffer is used.
        /// @param
        /// @param          bShowUserFlagFields Determines if fields that are designated User Flags should be displayed.
        /// @param          gridOptions         Options for the grid.
        ///
        /// @return An html string that contains the HTML for the generated grid.
        /////////////////////////////////////////////////////////////////////////////////
        public static MvcHtmlString DalteRiaGridForSB(
                        this HtmlHelper htmlHelper,
                        String          strId,
                        TransactionModel< Rowset, Rowset >
                                        model,
                        Boolean         bShowUserFlagFields,
                        GridOptions     gridOptions )
        {
            // This overload always includes navigation buttons; use the overload taking
            // bIncludeNavButtons to omit them.
            return DalteRiaGridForSB( htmlHelper, strId, model, bShowUserFlagFields, true, gridOptions );
        }

        /////////////////////////////////////////////////////////////////////////////////
        /// @fn DalteRiaGridForSB
        ///
        /// @brief  Generates a grid.
        ///
        /// @param          htmlHelper      htmlHelper this object.
        /// @param          strId           Identifier for this generated grid. Used to create client functions associated with the grid. If null or empty, then then Id of the primary selection buffer is used.
        /// @param
        /// @param          bShowUserFlagFields Determines if fields that are designated User Flags should be displayed.
        /// @param          bIncludeNavButtons  if set to <c>true</c> [b include nav buttons].
        /// @param          gridOptions         Options for the grid.
        ///
        /// @return An html string that contains the HTML for the generated grid.
        /////////////////////////////////////////////////////////////////////////////////
        public static MvcHtmlString DalteRiaGridForSB(
                        this HtmlHelper htmlHelper,
                        String          strId,
                        TransactionModel< Rowset, Rowset >
                                        model,
                        Boolean         bShowUserFlagFields,
                        Boolean         bIncludeNavButtons,
                        GridOptions     gridOptions )
        {
            // All grid rendering is delegated to the factory, so replacing ExtensionFactory
            // changes the markup of every grid on every page.
            return ExtensionFactory.GenerateGridForSB(
                htmlHelper, strId, model, bShowUserFlagFields, bIncludeNavButtons, gridOptions );
        }

        /////////////////////////////////////////////////////////////////////////////////
        /// @fn DalteRiaGridForSB             
        ///
        /// @brief  Generates a grid. 
        ///
        /// @param          htmlHelper object.
        /// @param          strId               Identifier for this generated grid. Used to create client functions associated with the grid. If null or empty, then then Id of the primary selection buffer is used.
        /// @param
        /// @param          strGridStart        Line inserted at the beginning of the grid.
        /// @param          strHeaderTemplate   The template to use to generate a header for the grid. A header is a line that contains the names of columns.
        /// @param          strLineTemplate     The template to use to generate a line for the grid. Each grid line is generated with this template. 
        /// @param          strFooterTemplate   The template to use to generate a footer line.
        /// @param          strGridEnd          Line inserted at the end of the grid.
        /// @param          gridOptions         Options for the grid.
        ///
        /// @return An html string that contains the HTML for the generated grid.
        /////////////////////////////////////////////////////////////////////////////////
        public static MvcHtmlString DalteRiaGridForSB(
                        this HtmlHelper htmlHelper,
                        String          strId,
                        TransactionModel< Rowset, Rowset >
                                        model,
                        String          strGridStart,
                        String          strHeaderTemplate,
                        String          strLineTemplate,
                        String          strFooterTemplate,
                        String          strGridEnd,
                        GridOptions     gridOptions )
        {
            // This overload always passes true for bIncludeNavButtons before the template
            // arguments.
            return DalteRiaGridForSB( 
                htmlHelper,
                strId,
                model,
                true,
                strGridStart,
                strHeaderTemplate,
                strLineTemplate,
                strFooterTemplate,
                strGridEnd,
                gridOptions );
        }

        /////////////////////////////////////////////////////////////////////////////////
        /// @fn DalteRiaGridForSB             
        ///
        /// @brief  Generates a grid. 
        ///
        /// @param          htmlHelper object.
        /// @param          strId               Identifier for this generated grid. Used to create client functions associated with the grid. If null or empty, then then Id of the primary selection buffer is used.
        /// @param
        /// @param          bIncludeNavButtons  Determines if navigation buttons should be included with the grid.
        /// @param          strGridStart        Line inserted at the beginning of the grid.
        /// @param          strHeaderTemplate   The template to use to generate a header for the grid. A header is a line that contains the names of columns.
        /// @param          strLineTemplate     The template to use to generate a line for the grid. Each grid line is generated with this template. 
        /// @param          strFooterTemplate   The template to use to generate a footer line.
        /// @param          strGridEnd          Line inserted at the end of the grid.
        /// @param          gridOptions         Options for the grid.
        ///
        /// @return An html string that contains the HTML for the generated grid.
        /////////////////////////////////////////////////////////////////////////////////
        public static MvcHtmlString DalteRiaGridForSB( 
                        this HtmlHelper htmlHelper,
                        String          strId,
                        TransactionModel< Rowset, Rowset >
                                        model,
                        Boolean         bIncludeNavButtons,
                        String          strGridStart,
                        String          strHeaderTemplate,
                        String          strLineTemplate,
                        String          strFooterTemplate,
                        String          strGridEnd,
                        GridOptions     gridOptions )
        {
            return ExtensionFactory.GenerateGridForSB(
                htmlHelper,
                strId,
                model,
                bIncludeNavButtons,
                strGridStart,
                strHeaderTemplate,
                strLineTemplate,
                strFooterTemplate,
                strGridEnd,
                gridOptions );
        }

        /////////////////////////////////////////////////////////////////////////////////
        /// @fn DalteRiaGrid             
        ///
        /// @brief  Generates a grid. 
        ///
        /// @param      htmlHelper      htmlHelper this object.
        /// @param      strId           Identifier for this generated grid. Used to create client functions associated with the grid.
        /// @param      rowset          The rowset on which this grid will be based.
        /// @param      bShowUserFlagFields Determines if fields that are designated User Flags should be displayed.
        /// @param      gridOptions         Options for the grid.
        ///
        /// @return An html string that contains the HTML for the generated grid.
        /////////////////////////////////////////////////////////////////////////////////
        public static MvcHtmlString DalteRiaGrid(
                        this HtmlHelper htmlHelper,
                        String          strId,
                        Rowset          rowset,
                        Boolean         bShowUserFlagFields,
                        GridOptions     gridOptions )
        {
            // Unlike the selection buffer overloads, this grid is built from a plain rowset and
            // has no transaction model.
            return ExtensionFactory.GenerateGrid( htmlHelper, strId, rowset, bShowUserFlagFields, gridOptions );
        }

        /////////////////////////////////////////////////////////////////////////////////
        /// @fn DalteRiaGrid             
        ///
        /// @brief  Generates a grid. 
        ///
        /// @param          htmlHelper object.
        /// @param          strId           Identifier for this generated grid. Used to create client functions associated with the grid.
        /// @param          rowset          The rowset on which this grid will be based.
        /// @param          iCurrentLine    The line that should be presented as the current line. If less than 1, then the current line is used.
        /// @param          strGridStart    Line inserted at the beginning of the grid.
        /// @param          strHeaderTemplate   The template to use to generate a header for the grid. A header is a line that contains the names of columns.
        /// @param          strLineTemplate     The template to use to generate a line for the grid. Each grid line is generated with this template. 
        /// @param          strFooterTemplate   The template to use to generate a footer line.
        /// @param          strGridEnd      Line inserted at the end of the grid.
        /// @param          gridOptions     Options for the grid. 
        ///
        /// @return An html string that contains the HTML for the generated grid.
        /////////////////////////////////////////////////////////////////////////////////
        public static MvcHtmlString DalteRiaGrid(
                        this HtmlHelper htmlHelper,
                        String          strId,
                        Rowset          rowset,
                        Int32           iCurrentLine,
                        String          strGridStart,
                        String          strHeaderTemplate,
                        String          strLineTemplate,
                        String          strFooterTemplate,
                        String          strGridEnd,
                        GridOptions     gridOptions )
        {
            // iCurrentLine is passed through unchanged; treating values below 1 as the current
            // line is left to the factory.
            return ExtensionFactory.GenerateGrid(
                htmlHelper,
                strId,
                rowset,
                iCurrentLine,
                strGridStart,
                strHeaderTemplate,
                strLineTemplate,
                strFooterTemplate,
                strGridEnd,
                gridOptions );
        }

        #endregion

        #region Toolbar Extensions
        /////////////////////////////////////////////////////////////////////////////////
        /// @fn DalteRiaToolbar             
        ///
        /// @brief  Generates a toolbar.
        ///
        /// @param              htmlHelper  htmlHelper this object.
        /// @param              rowsetSB    The selection buffer rowset.
        /// @param              rowsetTrans The current transaction rowset. If null, then the 
        ///                                 last transaction is not available for goto last and undo functions.
        /// @param              strId       Identifier for the toolbar. If null or empty, then the Id of the selection buffer is used.
        /// @param              items       A list od toolbar items.
        ///
        /// @return An html string that contains the HTML for the toolbar.
        /////////////////////////////////////////////////////////////////////////////////
        public static MvcHtmlString DalteRiaToolbar(
                            this HtmlHelper htmlHelper,
                            Rowset          rowsetSB,
                            Rowset          rowsetTrans,
                            String          strId,
                            params ToolBarItem[] items )
        {
            // The items array comes from params, so it is empty rather than null when no items are
            // passed.
            return ExtensionFactory.GenerateToolbar( htmlHelper, rowsetSB, rowsetTrans, strId, items );
        }

        #endregion

        #region Controls Extensions
        /////////////////////////////////////////////////////////////////////////////////
        /// @fn DalteRia_GetSaveButtonName             
        ///
        /// @brief  Gets the name used in forms for the save button.
        ///
        /// @param              htmlHelper This object.
        ///
        /// @return The name used in forms for the save button.
        /////////////////////////////////////////////////////////////////////////////////
        public static String DalteRia_GetSaveButtonName( this HtmlHelper htmlHelper )
        {
            // This name is fixed and must match the name the server side expects for the save
            // button in posted forms.
            return "DalteRiaSaveID";
        }

        /////////////////////////////////////////////////////////////////////////////////
        /// @fn DalteRiaGetLanguage             
        ///
        /// @brief  Gets the current language.
        ///
        /// @param  htmlHelper  This object.
        ///
        /// @return The current language.
        /////////////////////////////////////////////////////////////////////////////////
        public static LanguageCode DalteRiaGetLanguage( this HtmlHelper htmlHelper )
        {
            // English is the fallback whenever the view is not rendered by a
            // TransactionController, for example a plain controller or a child view of another
            // controller type.
            LanguageCode eLanguage = LanguageCode.LangEnglishAmericanAnsi;
            TransactionController tc = htmlHelper.ViewContext.Controller as TransactionController;
            if( tc != null )
            {
                eLanguage = tc.SessionLanguage;
            }
            return eLanguage;
        }

        /////////////////////////////////////////////////////////////////////////////////
        /// @fn DalteRiaLanguageChangeLink             
        ///
        /// @brief  Generates an anchor tag with HREF that causes the control to transmit 
        ///         to the server a request to change language. If there are unsaved changes,
        ///         then save is done automatically.
        ///
        /// @param  htmlHelper  the HTML helper.
        ///
        /// @return An html string with the generated link.
        /////////////////////////////////////////////////////////////////////////////////
        public static MvcHtmlString DalteRiaLanguageChangeLink( this HtmlHelper htmlHelper )
        {
            return DalteRiaLanguageChangeLink( htmlHelper, null );
        }

        /////////////////////////////////////////////////////////////////////////////////
        /// @fn DalteRiaLanguageChangeLink             
        ///
        /// @brief  Generates an anchor tag with HREF that causes the control to transmit 
        ///         to the server a request to change language. If there are unsaved changes,
        ///         then save is done automatically.
        ///
        /// @param  htmlHelper      the HTML helper.
        /// @param  htmlAttributes  Set of attributes defined on top of the default generated attributes.
        ///
        /// @return An html string with the generated link.
        /////////////////////////////////////////////////////////////////////////////////
        public static MvcHtmlString DalteRiaLanguageChangeLink( this HtmlHelper htmlHelper, Object htmlAttributes )
        {
            // The link text is translated here, so it appears in the current session language
            // rather than the target one.
            String strChangeLanguageText = DalteRiaTranslator.DalteRiaText("ChangeLanguage");
            RouteValueDictionary routeValues = htmlHelper.ViewContext.RouteData.Values;
            String strNodeName = (String)routeValues["strNodeName"];
            String strPrimaryKey = (String)routeValues["strPrimaryKey"];
            String strCurrentAction = (String)routeValues["action"];
            String strPrevAction = null;
            // By default the link saves pending changes automatically before navigating, and skips
            // the dirty check.
            Boolean bAutoSubmit = true;
            Boolean bCheckIsDirty = false;
            // When the page is itself the result of a language change, the action it replaced
            // travels in strExtraInfo; reusing it keeps repeated switches from pointing back to
            // ChangeLanguage itself.
            if( String.Compare( strCurrentAction, "ChangeLanguage",  true ) == 0 )
            {
                // Preserve the action being overriden
                strPrevAction = (String)routeValues["strExtraInfo"];
            }
            else if( String.Compare( strCurrentAction, "Create", true ) == 0 )
            {
                // On a Create page there is no saved record yet, so the link only checks for
                // unsaved changes instead of saving them.
                bAutoSubmit = false;
                bCheckIsDirty = true;
                strPrevAction = strCurrentAction;
            }
            else if( !String.IsNullOrEmpty( strNodeName ) && !String.IsNullOrEmpty( strPrimaryKey ) )
            {
                // A loaded record keeps its action so the page can be shown again after the
                // switch; with no node or key, strPrevAction stays null and no strExtraInfo is
                // sent.
                strPrevAction = strCurrentAction;
            }
            // The attributes are copied into a RouteValueDictionary so an anonymous object can be
            // passed; null means no extra attributes.
            return MvcHtmlString.Create( 
                htmlHelper.DalteRiaActionLink( strChangeLanguageText,
                    "ChangeLanguage", 
                    strNodeName,
                    strPrimaryKey,
                    bAutoSubmit,
                    bCheckIsDirty,
                    strPrevAction,
                    htmlAttributes == null ? null : new RouteValueDictionary( htmlAttributes ) ) );
        }

        /////////////////////////////////////////////////////////////////////////////////
        /// @fn DalteRiaGetAutoSubmitScript
        ///
        /// @brief  Generates the client script that should be added to the onclick event handler
        ///         so that changes are automatically saved on client-side events.
        ///
        /// @param  htmlHelper          the HTML helper.
        /// @param  bAutoSubmitScript   True to automatically submit changes.
        ///
        ///
        /// @return The auto submit script.
        /////////////////////////////////////////////////////////////////////////////////
        public static string DalteRiaGetAutoSubmitScript( this HtmlHelper htmlHelper, Boolean bAutoSubmitScript )
        {
            // When bAutoSubmitScript is false the script is just "true", which leaves the click
            // handler's default result unchanged; the update URL is computed even then.
            return String.Format(
                 bAutoSubmitScript ? "DalteRia_Mvc_EnsureChangesAreSaved('{0}')" : "true",
                 HttpUtility.JavaScriptStringEncode( htmlHelper.DalteRiaGetUpdateUrl() ) );
        }

        /////////////////////////////////////////////////////////////////////////////////
        /// @fn DalteRiaGetUpdateUrl             
        ///
        /// @brief  Generates a URL that can be used for updating items in the currently
        ///         loaded transaction.
        ///
        /// @param  htmlHelper  This object.
        ///
        /// @return The update URL.
        /////////////////////////////////////////////////////////////////////////////////
        public static String DalteRiaGetUpdateUrl( this HtmlHelper htmlHelper )
        {
            var viewContext = htmlHelper.ViewContext;
            var urlHelper = new UrlHelper( viewContext.RequestContext );
            String strCurrentAction = viewContext.RouteData.GetRequiredString( "action" );
            // The comparison ignores case, so "Create" and "create" both lead to UpdateNew; every
            // other action, including ChangeLanguage, leads to UpdateExisting.
            String strTargetAction = String.Compare( strCurrentAction, "create", true ) == 0 ? "UpdateNew" : "UpdateExisting";

            // The current route values are reused so the node name and primary key of the loaded
            // transaction carry over into the update URL.
            return urlHelper.Action( strTargetAction, viewContext.RouteData.Values );
        }

        /////////////////////////////////////////////////////////////////////////////////
        /// @fn DalteRiaGetNavigationScript             
        ///
        /// @brief  Generates client script for a Rep++ navigation.
        ///
        /// @param  strUrl              URL for the target of this navigation.
        /// @param  bAutoSubmitChanges  Determines if changes should e automatically transmitted to the server.
        /// @param  bCheckIsDirty       Determines if the form should be checked for unsaved changes.
        ///
        /// @return The Rep++ navigation script.
        /////////////////////////////////////////////////////////////////////////////////
        public static String DalteRiaGetNavigationScript( String strUrl, Boolean bAutoSubmitChanges, Boolean bCheckIsDirty )
        {
            // strUrl is escaped and placed between single quotes in the script.
            return String.Format(
                        "DalteRia_Mvc_Navigate('{0}', {1}, {2});",
                        HttpUtility.JavaScriptStringEncode( strUrl ),
                        bAutoSubmitChanges ? "true" : "false",
                        bCheckIsDirty ? "true" : "false" );
        }

        /// <summary>
        /// Builds a client call that posts to the named action using the current route values; with
        /// a null strParamName the script passes the element that raised the event as "this".
        /// </summary>
        public static string DalteRiaGetAjaxPostToActionScript( this HtmlHelper htmlHelper, String strActionName, String strParamName )
        {
            var viewContext = htmlHelper.ViewContext;
            UrlHelper urlHelper = new UrlHelper( viewContext.RequestContext );

            // strParamName is written as raw script, not quoted, so it must be a script
            // expression.
            return String.Format( "DalteRia_Mvc_AjaxPostToAction({0}, '{1}');",
                strParamName ?? "this",
                HttpUtility.JavaScriptStringEncode( urlHelper.Action( strActionName, urlHelper.RequestContext.RouteData.Values ) ) );
        }

        /////////////////////////////////////////////////////////////////////////////////
        /// @fn DalteRiaActionLink             
        ///
        /// @brief  Generates a link as anchor tag with HREF to call a Rep++ action.
        ///
        /// @param  strText             The text.
        /// @param          htmlHelper      htmlHelper this object.
        /// @param          strAction       The action.
        /// @param          strNodeName     Name of the node.
        /// @param          strPrimaryKey   The primary key identifying the transaction. If empty, then the current transaction is used.
        /// @param          bAutoSubmitChanges      True to automatically submit changes.
        /// @param          bCheckIsDirty           True to check is dirty.
        /// @param          strPrevAction           The string previous action.
        /// @param          htmlAttributes          The html attributes.
        ///
        /// @return An html string containing the generated link
        /////////////////////////////////////////////////////////////////////////////////
        public static String DalteRiaActionLink( this HtmlHelper htmlHelper, 
            String strText,
            String strAction, 
            String strNodeName,
            String strPrimaryKey,
            Boolean bAutoSubmitChanges,
            Boolean bCheckIsDirty,
            String strPrevAction,
            IDictionary<string, object> htmlAttributes )
        {
            // Empty values are left out so the generated URL has no blank segments or parameters
            // for them.
            var routeValues = new RouteValueDictionary();

            if( false == String.IsNullOrEmpty( strNodeName ) )
            {
                routeValues.Add( "strNodeName", strNodeName );
            }
            if( false == String.IsNullOrEmpty( strPrimaryKey ) )
            {
                routeValues.Add( "strPrimaryKey", strPrimaryKey );
            }
            if( false == String.IsNullOrEmpty( strPrevAction ) )
            {
                // The previous action is sent under the route key strExtraInfo, which is where
                // DalteRiaLanguageChangeLink reads it back on the next request.
                routeValues.Add( "strExtraInfo", strPrevAction );
            }

            String strHref = DalteRiaInputExtensions.DalteRiaGenerateUrl( htmlHelper, strAction, routeValues );
            String strNaviScript = DalteRiaGetNavigationScript( strHref, bAutoSubmitChanges, bCheckIsDirty );
            // Returning false stops the browser from following the "#" href after the script has
            // started its own navigation.
            String strOnClick = strNaviScript + " return false;";
            var tagBuilder = new TagBuilder("a");

            // The text is HTML encoded; a null or empty text gives an anchor with no content.
            tagBuilder.InnerHtml = ( ( !String.IsNullOrEmpty(strText) ) ? HttpUtility.HtmlEncode(strText) : String.Empty );
            // Caller attributes are merged first; MergeAttribute does not replace existing values
            // by default, so a caller supplied href or onclick wins over the generated ones.
            tagBuilder.MergeAttributes(htmlAttributes);
            tagBuilder.MergeAttribute( "href", "#" );
            tagBuilder.MergeAttribute( "onclick", strOnClick );

            return tagBuilder.ToString( TagRenderMode.Normal );
        }

        /////////////////////////////////////////////////////////////////////////////////
        /// @fn DalteRiaActionLink             
        ///
        /// @brief  Generates a link as anchor tag with HREF to call a Rep++ action.
        ///
        /// @param  strText             The text.
        /// @param          htmlHelper      htmlHelper this object.
        /// @param          strAction       The action.
        /// @param          strNodeName     Name of the node.
        /// @param          strPrimaryKey   The primary key identifying the transaction. If empty, then the current transaction is used.
        /// @param          bAutoSubmitChanges      True to automatically submit changes.
        /// @param          bCheckIsDirty           True to check is dirty.
        ///
        /// @return An html string containing the generated link
        /////////////////////////////////////////////////////////////////////////////////
        public static String DalteRiaActionLink( this HtmlHelper htmlHelper, 
            String strText,
            String strAction, 
            String strNodeName,
            String strPrimaryKey,
            Boolean bAutoSubmitChanges,
            Boolean bCheckIsDirty )
        {
            // No previous action and no extra attributes are passed.
            return htmlHelper.DalteRiaActionLink( strText, strAction, strNodeName, strPrimaryKey, bAutoSubmitChanges, bCheckIsDirty, null, null );
        }

        #endregion

        #region Data Model Transmission
        /////////////////////////////////////////////////////////////////////////////////
        /// @fn GetClientData             
        ///
        /// @brief  Get a rowset as a json formatted string, which can then be passed to
        ///         the javascript dataset.
        ///
        /// @param  htmlHelper  the HTML helper.
        /// @param  rowset      the rowset.
        ///
        /// @return The client data.
        /////////////////////////////////////////////////////////////////////////////////
        public static String GetClientData( this HtmlHelper htmlHelper, Rowset rowset )
        {
            // Outside a TransactionController no script is emitted and an empty string is
            // returned.
            TransactionController tc = htmlHelper.ViewContext.Controller as TransactionController;
            String strRetValue;
            if( tc == null )
            {
                strRetValue = String.Empty;
            }
            else
            {
                RouteValueDictionary routeValues = htmlHelper.ViewContext.RouteData.Values;
                // The CDATA markers are wrapped in script comments so the block is valid whether
                // the page is parsed as HTML or as XHTML.
                // The page's update URL goes with it: the client posts its unsaved changes there
                // before it leaves the page (DalteRia_Mvc_EnsureChangesAreSaved).
                String strTemplate = "<script type=\"text/javascript\">\r\n//<![CDATA[\r\nDalteRia_Mvc_UpdateUrl = '{1}';\r\nDalteRia_Mvc_SetData({0});\r\n//]]>\r\n</script>";
                // The JSON is produced for the node and key of the current route; it is inserted
                // verbatim into the script block.
                String strJson = tc.GetJsonData( rowset, (String)routeValues["strNodeName"], (String)routeValues["strPrimaryKey"], null );
                strRetValue = String.Format( strTemplate, strJson, HttpUtility.JavaScriptStringEncode( htmlHelper.DalteRiaGetUpdateUrl() ) );
            }
            return strRetValue;
        }

        /////////////////////////////////////////////////////////////////////////////////
        /// @fn IsModelStateValid             
        ///
        /// @brief  Determines if the model state is valid.
        ///
        /// @param  htmlHelper  the HTML helper.
        ///
        /// @return true if model state is valid, false if not.
        /////////////////////////////////////////////////////////////////////////////////
        public static Boolean IsModelStateValid( this HtmlHelper htmlHelper )
        {
            // Only errors whose messages begin with this prefix count; model state errors from
            // other sources do not make the result false.
            String strErrorPrefix = DalteRiaInputExtensions.GetErrorMessagePrefix();
            // An error with a null ErrorMessage would throw on StartsWith.
            return false == htmlHelper.ViewData.ModelState.Values.Any( m => m.Errors.Any( e => e.ErrorMessage.StartsWith( strErrorPrefix ) ) );
        }

        #endregion

        #region Cookie
        /////////////////////////////////////////////////////////////////////////////////
        /// @fn DalteRiaGetCookie             
        ///
        /// @brief  Gets the value of a cookie or the default value if the cookie is not present.
        ///
        /// @param  htmlHelper      the HTML helper.
        /// @param  strName         name of the cookie.
        /// @param  strDefaultValue The default value.
        ///
        /// @return Depending on the state of the cookie, this method will return the value of the cookie if present or the default value.
        /////////////////////////////////////////////////////////////////////////////////
        public static String DalteRiaGetCookie( this HtmlHelper htmlHelper, String strName, String strDefaultValue )
        {
            String strRetValue = null;
            HttpRequestBase request = htmlHelper.ViewContext.RequestContext.HttpContext.Request;
            // A cookie that is present but has an empty value is treated as absent, so
            // strDefaultValue is returned in both cases.
            if( request.Cookies[strName] != null )
            {
                strRetValue = request.Cookies[ strName ].Value;
            }
            if( String.IsNullOrEmpty( strRetValue ) )
            {
                strRetValue = strDefaultValue;
            }
            return strRetValue;
        }
        #endregion

        #region Search

        /////////////////////////////////////////////////////////////////////////////////
        /// @fn DalteRiaSearchMethodLinks             
        ///
        /// @brief  Generates a list of links for all available search methods.
        ///
        /// @param  htmlHelper          the HTML helper.
        /// @param  arrSearchMethods    list of searh methods used by the control.
        /// @param  strExecuteSearchAction  Name of the action for executing the search.
        ///
        /// @return A list with search methods.
        /////////////////////////////////////////////////////////////////////////////////
        public static List<MvcHtmlString> DalteRiaSearchMethodLinks( this HtmlHelper htmlHelper, ISBSearchMethod[] arrSearchMethods, String strExecuteSearchAction )
        {
            // Always returns a list, empty when arrSearchMethods is null or holds no macro search
            // methods.
            List<MvcHtmlString> listRetValue = null;
            listRetValue = new List<MvcHtmlString>();

            if( arrSearchMethods != null )
            {
                AjaxHelper ajaxHelper = new AjaxHelper( htmlHelper.ViewContext, htmlHelper.ViewDataContainer );
                var urlHelper = new UrlHelper( htmlHelper.ViewContext.RequestContext );
                var routeValues = htmlHelper.ViewContext.RouteData.Values;
                foreach( ISBSearchMethod sm in arrSearchMethods )
                {
                    // Only macro search methods produce links; any other ISBSearchMethod type is
                    // silently skipped.
                    if( sm is SBSearchMethodMacro )
                    {
                        SBSearchMethodMacro macroSearchMethod = sm as SBSearchMethodMacro;
                        Object tooltipAttributes = new { title = macroSearchMethod.Macro.Description };
                        // The macro's unique name travels as strExtraInfo, together with the current
                        // node and key, so the search runs against the loaded transaction.
                        Object dataRouteValues = new 
                        { 
                            strExtraInfo = macroSearchMethod.Macro.UniqueName, 
                            strNodeName = routeValues["strNodeName"], 
                            strPrimaryKey = routeValues["strPrimaryKey"]
                        };
                        // A macro needing arguments opens a popup where they can be entered; one
                        // without arguments runs directly through an Ajax GET.
                        if( macroSearchMethod.HasArguments )
                        {
                            // The URL is escaped and placed between single quotes in a javascript
                            // href.
                            String strHref = "javascript:DalteRia_Popup_OpenWindow('" + 
                                            HttpUtility.JavaScriptStringEncode( urlHelper.Action( strExecuteSearchAction, dataRouteValues ) ) + "')";
                            MvcHtmlString link = htmlHelper.Hyperlink( macroSearchMethod.Name, macroSearchMethod.Macro.Name, strHref, tooltipAttributes );
                            listRetValue.Add( link );
                        }
                        else
                        {
                            MvcHtmlString link = ajaxHelper.ActionLink(
                                        macroSearchMethod.Macro.Name, 
                                        strExecuteSearchAction,
                                        dataRouteValues,
                                        new AjaxOptions() { HttpMethod = "Get" },
                                        tooltipAttributes );

                            listRetValue.Add( link );
                        }
                    }
                }
            }
            return listRetValue;
        }

        /////////////////////////////////////////////////////////////////////////////////
        /// @fn DalteRiaDirectSearchUrl             
        ///
        /// @brief  Generates an URL Action for a direct search based on a field definition.
        ///
        /// @param  htmlHelper              the HTML helper.
        /// @param  fld                     The FLD.
        /// @param  strDirectSearchAction   Name of the direct search action.
        ///
        /// @return An URL action for the field.
        /////////////////////////////////////////////////////////////////////////////////
        public static String DalteRiaDirectSearchUrl(
                            this HtmlHelper htmlHelper,
                            Field           fld,
                            String          strDirectSearchAction )
        {
            String strRetValue = String.Empty;
            // A null field or a field that is not a search field yields an empty string, not null.
            if( ( fld != null ) && ( DalteRia.Toolkit.Util.IsSearchField( fld.FieldDef ) ) )
            {
                FieldDef fd = fld.FieldDef;
                var urlHelper = new UrlHelper( htmlHelper.ViewContext.RequestContext );
                // The URL names the field's rowset and the field, so the search action can find
                // the definition without the current route.
                strRetValue = urlHelper.Action( strDirectSearchAction, new { strRowsetName = fd.RowsetDef.Name, strFieldName = fd.Name } );
            }
            return strRetValue;
        }

        /////////////////////////////////////////////////////////////////////////////////
        /// @fn DalteRiaDirectSearchUrl             
        ///
        /// @brief  Generates an URL Action for a direct search based on a field definition.
        ///
        /// @param  htmlHelper              the HTML helper.
        /// @param  fld                     The FLD.
        ///
        /// @return An URL action for the field.
        /////////////////////////////////////////////////////////////////////////////////
        public static String DalteRiaDirectSearchUrl(
                            this HtmlHelper htmlHelper,
                            Field           fld )
        {
            // "DirectSearch" is the default action name for direct searches.
            return htmlHelper.DalteRiaDirectSearchUrl( fld, "DirectSearch" );
        }

        /////////////////////////////////////////////////////////////////////////////////
        /// @fn DalteRiaDirectSearchlink             
        ///
        /// @brief  Generates an anchor tag HREF with direct search for a field.
        ///
        /// @param  htmlHelper      Html helper this object.
        /// @param  fld             The field for which the control is generated.
        /// @param  htmlAttributes  Attributes of the HTML tag.
        ///
        /// @return A string with the HTML markup for the direct search control.
        /////////////////////////////////////////////////////////////////////////////////
        public static MvcHtmlString DalteRiaDirectSearchlink( this HtmlHelper htmlHelper, Field fld, Object htmlAttributes )
        {
            MvcHtmlString tagRetValue = MvcHtmlString.Empty;
            var tagBuilder = new TagBuilder( "div" );
            
            // For a null field or a non-search field an empty result is returned and no div is
            // rendered.
            if( ( fld!=null ) && ( DalteRia.Toolkit.Util.IsSearchField( fld.FieldDef ) ) )
            {
                // A dictionary is merged as is; any other object, including null, goes through
                // RouteValueDictionary so anonymous object properties become attributes.
                if(htmlAttributes is IDictionary<string,object>)
                {
                    tagBuilder.MergeAttributes( (IDictionary<string,object>)htmlAttributes );
                }
                else
                {
                    tagBuilder.MergeAttributes( new RouteValueDictionary( htmlAttributes ) );
                }
                // The current value of the field's input is read on the client when clicked and
                // URL encoded into strValue, so the search uses what the user typed rather than
                // the value at render time.
                String strOnClick = String.Format( "DalteRia_Popup_OpenWindow('{0}/?strValue=' + encodeURIComponent($('#{1}').val()))", 
                    htmlHelper.DalteRiaDirectSearchUrl( fld ), htmlHelper.DalteRiaGetFldHtmlID( fld ) );
                tagBuilder.MergeAttribute( "onclick", strOnClick );
                // MergeAttribute does not replace a class already supplied in htmlAttributes, so
                // DirectSearchImage is only set when none was given.
                tagBuilder.MergeAttribute( "class", "DirectSearchImage" );
                // The element is a div with an onclick handler rather than an anchor, despite the
                // method name.
                tagRetValue = MvcHtmlString.Create( tagBuilder.ToString() );
            }
            return tagRetValue;
        }

        /////////////////////////////////////////////////////////////////////////////////
        /// @fn DalteRiaDirectSearchlink             
        ///
        /// @brief  Generates an anchor tag HREF with direct search for a field.
        ///
        /// @param  htmlHelper  Html helper this object.
        /// @param  fld         The field for which the control is generated.
        ///
        /// @return A string with the HTML markup for the direct search control.
        /////////////////////////////////////////////////////////////////////////////////
        public static MvcHtmlString DalteRiaDirectSearchlink( this HtmlHelper htmlHelper, Field fld )
        {
            return htmlHelper.DalteRiaDirectSearchlink( fld, null );
        }

        #endregion

    }
}
