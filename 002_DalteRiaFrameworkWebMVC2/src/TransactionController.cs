/*
 * Lets a user edit one hierarchical transaction (a rowset tree) through ASP.NET MVC actions, and
 * browse it through an optional selection buffer of searchable lines. Initialize builds a
 * TransactionHandler and, when a selection-buffer tree name is given, a SelectionBufferHandler.
 * Each action then asks these handlers to create, read, update or delete a node line, using cache
 * objects built lazily from the current HttpContext. Errors gather in m_listErrors until
 * HandleFWError or GetErrorActionResult turns them into a response. Full-page actions render views
 * named from the action and node, while Ajax actions rebuild the prior request's state through
 * LoadDataOfTheLastRequest and answer with JSON or script. Reset disposes what the request
 * created.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using System.Collections;
using System.Web.Script.Serialization;

using DalteRia;
using DalteRia.Toolkit;
using DalteRia.Toolkit.MVC2;
using DalteRia.Toolkit.V1B;

using Util = DalteRia.Toolkit.MVC2.Util;

namespace DalteRia.Framework.Web.MVC2
{
    /// <summary>
    /// The controller passes itself to both handlers and to every UpdateNodeLine call, so the
    /// custom-code forwarding, field-change events, GetActionState and GetFieldState below are the
    /// callbacks a subclass overrides to add its own rules.
    /// </summary>
    public class TransactionController: DalteRiaController, DalteRia.Toolkit.MVC2.IQueryState, IRowsetCustomCode, IRowsetTreeCustomCode
    {
        /// <summary>
        /// Required name of the transaction rowset tree; the main constructor throws
        /// ArgumentException when it is null or blank.
        /// </summary>
        protected string m_strTransactionRowsetTreeName;
        /// <summary>
        /// Optional name of the selection-buffer tree; when blank, Initialize leaves
        /// m_selBufHandler null, the selection-buffer properties read as null and Index reports
        /// Err_SelectionBufferNotSupported.
        /// </summary>
        protected string m_strSBRowsetTreeName;
        /// <summary>
        /// Built in Initialize and disposed and nulled in Reset; it is null before Initialize, so
        /// members that dereference it without a check may run only between those two calls.
        /// </summary>
        protected TransactionHandler m_transHandler;
        /// <summary>
        /// Null before Initialize and whenever no selection-buffer tree name was given; every
        /// member that uses it either checks for null or assumes a selection buffer exists.
        /// </summary>
        protected SelectionBufferHandler m_selBufHandler;
        /// <summary>
        /// Created on first use by the TransactionCache property, not in the constructor, because
        /// it needs ControllerContext.HttpContext.
        /// </summary>
        protected ITransactionCache m_transCache;
        /// <summary>
        /// Created on first use by the SBCache property for the same reason as the transaction
        /// cache; the global filter, current search method and sort are all stored through it.
        /// </summary>
        protected ISelectionBufferCache m_selBufCache;

        /// <summary>
        /// Handed to TransactionHandler at Initialize; the two-argument constructor leaves it null.
        /// </summary>
        protected ITransactionDataAccess m_transDataAccess;
        protected ISBDataAccessV2 m_selBufDataAccess;
        /// <summary>
        /// When non-null at OnProgInit, the application's choice-list event is routed to
        /// OnFldBeforeReadChoiceList; Reset unhooks it and clears the field.
        /// </summary>
        protected IFieldChoiceListDataAccess m_choiceDataAccess;
        /// <summary>
        /// When non-null at OnProgInit, the application's join event is routed to OnFldBeforeJoin;
        /// Reset unhooks it and clears the field.
        /// </summary>
        protected IFieldJoinDataAccess m_joinDataAccess;
        
        /// <summary>
        /// Set only while OnFldBeforeReadChoiceList runs the remote choice-list build, so a
        /// choice-list read raised from inside that build does not start a second one.
        /// </summary>
        protected bool m_bNoReEntry;

        /// <summary>
        /// Passed to TransactionHandler when Initialize runs; a later change through CacheMode does
        /// not reach the handler that already exists.
        /// </summary>
        private TransactionCacheModeE m_eCacheMode;

        /// <summary>
        /// Temporary rowset that holds search arguments for the macro and direct-search views;
        /// Search and DirectSearch throw if one already exists, and Reset disposes it.
        /// </summary>
        private Rowset m_rsSearchArgs;

        /// <summary>
        /// Raised by OnBeforeFieldValueChange only when the arguments are not already cancelled.
        /// </summary>
        public event FieldCancelEventHandler BeforeFieldValueChange;
        public event EventHandler AfterFieldValueChange;

        /// <summary>
        /// Exists only so the public constructors can chain to it; it leaves every field at its
        /// default.
        /// </summary>
        private TransactionController()
        { }

        /// <summary>
        /// Only the transaction tree name is checked; every other argument may be null. Caches and
        /// handlers stay null here and are created later by the cache properties and Initialize.
        /// </summary>
        public TransactionController(string strTransactionRowsetTreeName, string strSBRowsetTreeName, 
                                     ITransactionDataAccess transDataAccess, ISBDataAccessV2 selBufDataAccess,
                                     IFieldChoiceListDataAccess choiceDataAccess, IFieldJoinDataAccess joinDataAccess,
                                     TransactionCacheModeE eCacheMode)
        : this()
        {
            if (Util.IsNullOrWhiteSpace(strTransactionRowsetTreeName)) 
            {
                throw new ArgumentException("strTransactionRowsetTreeName is required");
            }

            m_strTransactionRowsetTreeName = strTransactionRowsetTreeName;
            m_strSBRowsetTreeName = strSBRowsetTreeName;
            m_transDataAccess = transDataAccess;
            m_selBufDataAccess = selBufDataAccess;

            // Caches and handlers start null on purpose: the caches need an HttpContext and the
            // handlers need Application, and neither exists yet.
            m_transCache = null;
            m_selBufCache = null;

            m_transHandler = null;
            m_selBufHandler = null;

            m_choiceDataAccess = choiceDataAccess;
            m_joinDataAccess = joinDataAccess;

            m_eCacheMode = eCacheMode;

            m_bNoReEntry = false;
            m_rsSearchArgs = null;
        }

        /// <summary>
        /// Convenience form with no data-access objects, so no remote choice-list or join hooks are
        /// installed, and with the CacheAndDelay cache mode.
        /// </summary>
        public TransactionController(string strTransactionRowsetTreeName, string strSBRowsetTreeName) 
        : this(strTransactionRowsetTreeName, strSBRowsetTreeName, 
               null, null, null, null, TransactionCacheModeE.CacheAndDelay)
        {}

        /// <summary>
        /// Releases every per-request object so the instance can be used again: search arguments,
        /// then both caches, then both handlers, then the application event hooks, and only then
        /// base.Reset.
        /// </summary>
        protected override void Reset()
        {
            // Each object is nulled right after Dispose, so a second Reset skips it and the lazy
            // cache properties build fresh ones on the next use.
            if (m_rsSearchArgs != null)
            {
                m_rsSearchArgs.Dispose();
                m_rsSearchArgs = null;
            }

            if (m_selBufCache != null)
            {
                m_selBufCache.Dispose();
                m_selBufCache = null;
            }

            if (m_transCache != null)
            {
                m_transCache.Dispose();
                m_transCache = null;
            }

            if (m_selBufHandler != null)
            {
                m_selBufHandler.Dispose();
                m_selBufHandler = null;
            }

            if (m_transHandler != null)
            {
                m_transHandler.Dispose();
                m_transHandler = null;
            }

            // The event hooks can be removed only while Application is available; the remoting
            // data-access fields are nulled as well, so a later OnProgInit on this instance no
            // longer hooks the events.
            if (Application != null)
            {
                if (m_choiceDataAccess != null)
                {
                    Application.FldBeforeReadChoiceList -= OnFldBeforeReadChoiceList;
                    m_choiceDataAccess = null;
                }

                if (m_joinDataAccess != null)
                {
                    Application.FldBeforeJoin -= OnFldBeforeJoin;
                    m_joinDataAccess = null;
                }
            }

            // Called last so the base class tears down after this class has released what depends
            // on it.
            base.Reset();
        }
        
        #region Public properties

        public virtual string TransactionRowsetTreeName
        {
            get { return m_strTransactionRowsetTreeName; }
        }

        public virtual string SBRowsetTreeName
        {
            get { return m_strSBRowsetTreeName; }
        }

        /// <summary>
        /// Read returns null before Initialize or without a selection buffer; write throws in those
        /// cases. The value lives in SBCache, not in this controller.
        /// </summary>
        public virtual SBFilterClause GlobalFilter
        {
            get
            {
                return (m_selBufHandler == null) ? null : m_selBufHandler.GetGlobalFilter(SBCache);
            }
            set
            {
                if (m_selBufHandler == null)
                {
                    throw new Exception("SBGlobalFilter can be set only after the Initialize method is called ");
                }

                m_selBufHandler.SetGlobalFilter(SBCache, value);
            }
        }

        /// <summary>
        /// Null before Initialize or without a selection buffer; this is the list passed into every
        /// TransactionModel.
        /// </summary>
        public virtual ISBSearchMethod[] SearchMethods
        {
            get
            {
                return (m_selBufHandler == null) ? null : m_selBufHandler.SearchMethods;
            }
        }

        /// <summary>
        /// Kept in SBCache through the selection-buffer handler; Filter, Search and DirectSearch
        /// assign it, and a write before Initialize or without a selection buffer throws.
        /// </summary>
        public virtual ISBSearchMethod CurrentSearchMethod
        {
            get
            {
                return (m_selBufHandler == null) ? null : m_selBufHandler.GetCurrentSearchMethod(SBCache);
            }
            set
            {
                if (m_selBufHandler == null)
                {
                    throw new Exception("CurrentSearchMethod can be set only after the Initialize method is called ");
                }

                m_selBufHandler.SetCurrentSearchMethod(SBCache, value);
            }
        }

        public virtual TransactionHandler TransactionHandler
        {
            get { return m_transHandler; }
        }

        /// <summary>
        /// Reads through m_transHandler with no null check, so it is valid only after Initialize.
        /// </summary>
        public virtual RowsetTree TransactionRowsetTree
        {
            get { return m_transHandler.RowsetTree; }
        }

        public virtual SelectionBufferHandler SBHandler
        {
            get { return m_selBufHandler; }
        }
        
        /// <summary>
        /// A new value set after Initialize does not reach the TransactionHandler, which received
        /// the old reference when it was built.
        /// </summary>
        public virtual ITransactionDataAccess TransactionDataAccess
        {
            get { return m_transDataAccess; }
            set { m_transDataAccess = value; }
        }

        /// <summary>
        /// Like TransactionDataAccess, this must be set before Initialize to reach the
        /// SelectionBufferHandler.
        /// </summary>
        public virtual ISBDataAccessV2 SBDataAccess
        {
            get { return m_selBufDataAccess; }
            set { m_selBufDataAccess = value; }
        }

        /// <summary>
        /// Built on the first read from the current HttpContext; reading it outside a request, when
        /// ControllerContext is not set, cannot succeed.
        /// </summary>
        protected virtual ITransactionCache TransactionCache
        {
            get 
            {
                if (m_transCache == null)
                {
                    m_transCache = new TransactionCache(ControllerContext.HttpContext);
                }

                return m_transCache; 
            }
        }

        protected virtual ISelectionBufferCache SBCache
        {
            get
            {
                if (m_selBufCache == null)
                {
                    m_selBufCache = new SelectionBufferCache(ControllerContext.HttpContext);
                }

                return m_selBufCache; 
            }
        }

        /// <summary>
        /// Setting it changes only what a later Initialize passes to a new TransactionHandler.
        /// </summary>
        public virtual TransactionCacheModeE CacheMode
        {
            get { return m_eCacheMode; }
            set
            { 
                m_eCacheMode = value; 
            }
        }
        #endregion

        #region DalteRia MVC specific methods

        /// <summary>
        /// base.Initialize runs first, since both handlers are given Application, which the base
        /// class provides.
        /// </summary>
        protected override void Initialize()
        {
            base.Initialize();

            m_transHandler = new TransactionHandler(Application, 
                                                    this, 
                                                    m_strTransactionRowsetTreeName, 
                                                    m_transDataAccess, 
                                                    m_eCacheMode);
            
            // No selection-buffer handler is built for a blank tree name, which is what turns the
            // selection-buffer features off.
            m_selBufHandler = (Util.IsNullOrWhiteSpace(m_strSBRowsetTreeName)) ? null :
                              new SelectionBufferHandler(Application,
                                                         this,
                                                         m_strSBRowsetTreeName,
                                                         m_selBufDataAccess);            
        }

        /// <summary>
        /// Hooks the remoting handlers only for data-access objects that were supplied, so without
        /// them the application reads choice lists and joins by its own means.
        /// </summary>
        protected override void OnProgInit(object sender, ApplicationEventArgs e)
        {
            // The sender is cast to Application; any other sender would make the cast throw.
            Application app = (Application)sender;
            if (m_choiceDataAccess != null)
            {                
                app.FldBeforeReadChoiceList += OnFldBeforeReadChoiceList;
            }

            if (m_joinDataAccess != null)
            {
                app.FldBeforeJoin += OnFldBeforeJoin;
            }

            base.OnProgInit(sender, e);
        }

        protected virtual void SaveTransactionToCache()
        {
            // Saves the whole transaction tree, not a single line.
            TransactionCache.SaveDataToCache(m_transHandler.RowsetTree);
        }

        /// <summary>
        /// Returns null both when there is no selection buffer and when Index fails; in the second
        /// case Index's errors stay in m_listErrors for the page to show.
        /// </summary>
        public virtual Rowset GetSBRowset()
        {
            Rowset rsSB = null;
            if (m_selBufHandler != null)
            {
                if (!m_selBufHandler.Index(SBCache, out rsSB, m_listErrors))
                {
                    rsSB = null;
                }
            }

            return rsSB;
        }

        /// <summary>
        /// Asks the overridable GetActionState for the current line's permissions and picks the
        /// flag for the action named, compared in lower case; for example "Edit" becomes "edit" and
        /// reads IsEditAllowed. Any name other than create, edit or delete is allowed. A denial
        /// adds Err_ActionNotAuthorized to m_listErrors.
        /// </summary>
        protected virtual bool IsActionAllowed(string strActionName, string strPrimaryKey, Rowset rs)
        {
            bool bIsAllowed;
            ActionState actionState = new ActionState();
            // rs must be non-null; every caller checks the permission only after a successful
            // create or read of the line.
            actionState = GetActionState(new ActionState(), rs, rs.CurrentLine, strPrimaryKey);

            switch (strActionName.ToLower())
            {
                case "create":
                    bIsAllowed = actionState.IsCreateAllowed;
                    break;

                case "edit":
                    bIsAllowed = actionState.IsEditAllowed;
                    break;

                case "delete":
                    bIsAllowed = actionState.IsDeleteAllowed;
                    break;

                default:
                    bIsAllowed = true;
                    break;
            }

            if (!bIsAllowed)  
            {
               m_listErrors.Add(new FWError(ErrorCodeE.Err_ActionNotAuthorized)); 
            }

            return bIsAllowed;
        }
        
        /// <summary>
        /// Redirects the given action to the parent of a node. Util.GetParentNode returns the
        /// parent node's name and rewrites strPrimaryKey by reference to the parent's key. A node
        /// missing from the tree definition gives Err_CannotFindRowsetDef, and a node without a
        /// parent gives Err_CannotGetNextSeq.
        /// </summary>
        public virtual ActionResult RedirectToParent(string strActionName, string strNodeName, string strPrimaryKey)
        {
            ActionResult actionResult;

            RowsetTreeDefNode nodeDef = TransactionHandler.RowsetTree.RowsetTreeDef.FindNode(strNodeName);
            
            string strParentNode = null;
            if (nodeDef == null)
            {
                m_listErrors.Add(new FWError(ErrorCodeE.Err_CannotFindRowsetDef, strNodeName));
            }
            else
            {
                strParentNode = Util.GetParentNode(nodeDef, ref strPrimaryKey);
                if (String.IsNullOrEmpty(strParentNode))
                {
                    m_listErrors.Add(new FWError(ErrorCodeE.Err_CannotGetNextSeq, strNodeName));
                }
            }

            // Success here means a parent was found; a null result from HandleFWError means this
            // method builds the response itself.
            actionResult = HandleFWError(!String.IsNullOrEmpty(strParentNode));
            if (actionResult == null)
            {
                // The node and key are written into the current route values so any other route
                // values go along to the redirect target.
                RouteData.Values["strNodeName"] = strParentNode;
                RouteData.Values["strPrimaryKey"] = strPrimaryKey;

                actionResult = RedirectToAction(strActionName, RouteData.Values);
            }

            return actionResult;
        }

        /// <summary>
        /// Renders the list page: the transaction's root rowset, the selection-buffer rowset and
        /// the search methods. It needs a selection buffer; without one the error result is
        /// returned.
        /// </summary>
        [HttpGet]
        public virtual ActionResult Index()
        {
            ActionResult actionResult;

            Rowset rsSB = null;
            bool bSuccess;
            if (m_selBufHandler == null)
            {
                m_listErrors.Add(new FWError(ErrorCodeE.Err_SelectionBufferNotSupported));
                bSuccess = false;
            }
            else
            {
                bSuccess = m_selBufHandler.Index(SBCache, out rsSB, m_listErrors);
            }

            actionResult = HandleFWError(bSuccess);

            if (actionResult == null)
            {
                if (bSuccess)
                {
                    // Called before each view is rendered, so errors gathered during this request
                    // are shown on the page.
                    AddModelErrors();
                    actionResult = View("Index", new TransactionModel(m_transHandler.RowsetTree.RootRowset,
                                                                       rsSB,
                                                                       SearchMethods)
                                                );
                }
                else
                {
                    actionResult = GetErrorActionResult();
                }
            }

            return actionResult;
        }
        
        /// <summary>
        /// Shows the creation form for a line of the node. strPrimaryKey is the parent's key, not a
        /// key of the new line. The view name joins action and node, so node "Order" renders
        /// "CreateOrder".
        /// </summary>
        [HttpGet]
        public virtual ActionResult Create(string strNodeName, string strPrimaryKey)
        {
            ActionResult actionResult;

            Rowset rs;
            Boolean bSuccess;
            bSuccess = m_transHandler.CreateNodeLine(TransactionCache,
                                                     strNodeName,
                                                     strPrimaryKey,
                                                     out rs,
                                                     m_listErrors
                                                    );
            // The permission check needs the created line, so it runs only after CreateNodeLine
            // succeeds.
            if (bSuccess)
            {
                bSuccess = IsActionAllowed("create", strPrimaryKey, rs);
            }

            actionResult = HandleFWError(bSuccess);
            if (actionResult == null)
            {
                if (bSuccess)
                {
                    AddModelErrors();
                    actionResult = View("Create" + strNodeName,
                                        new TransactionModel(
                                              rs,
                                              GetSBRowset(),
                                              SearchMethods)
                                       );
                }
                else
                {
                    actionResult = GetErrorActionResult();
                }
            }

            return actionResult;
        }

        /// <summary>
        /// Creates the line, checks permission, applies the posted form and, on success, redirects
        /// to Edit of the new line so a browser refresh does not post the form again. On failure it
        /// renders the creation view again with the line holding the posted values.
        /// </summary>
        [HttpPost]
        public virtual ActionResult Create(string strNodeName, string strPrimaryKey, FormCollection formValues)
        {
            ActionResult actionResult;

            Rowset rs;
            Boolean bDataIsModified;
            bool bSuccess = m_transHandler.CreateNodeLine(TransactionCache, 
                                                          strNodeName, 
                                                          strPrimaryKey,
                                                          out rs,
                                                          m_listErrors
                                                         );

            if (bSuccess)
            {
                bSuccess = IsActionAllowed("create", strPrimaryKey, rs);
            }
            
            if (bSuccess)
            {
                bSuccess = m_transHandler.UpdateNodeLine( this,
                                                          TransactionCache,
                                                          SBCache,
                                                          rs, 
                                                          formValues,
                                                          out bDataIsModified,
                                                          m_listErrors
                                                        );    
            }

            actionResult = HandleFWError(bSuccess);
            if (actionResult == null)
            {
                if (bSuccess)
                {
                    // The new line's full flat-hierarchy key, parent fields included, is built
                    // from the node and encoded into the single strPrimaryKey route value Edit
                    // expects.
                    strPrimaryKey = Util.EncodeKey(Util.BuildFlatHierarchyPrimaryKey(rs.RowsetTreeDefNode,
                                                                                     true,
                                                                                     false));
                    actionResult = RedirectToAction("Edit", new { strNodeName = strNodeName, strPrimaryKey = strPrimaryKey });
                }
                else
                {
                    AddModelErrors();
                    actionResult = View("Create" + strNodeName,
                                        new TransactionModel(
                                                rs, 
                                                GetSBRowset(),
                                                SearchMethods
                                            ));
                }
            }

            return actionResult;
        }

        /// <summary>
        /// Opens the first line of the selection buffer in Edit, or goes to Create of the root node
        /// when the buffer has no lines; without a selection buffer it returns the error result.
        /// </summary>
        [HttpGet]
        public virtual ActionResult First()
        {
            ActionResult actionResult;

            Rowset rsSB = GetSBRowset();

            string strPrimaryKey;
            string strNodeName = m_transHandler.RowsetTree.RootRowset.RowsetDef.Name;

            if (rsSB == null)
            {
                m_listErrors.Add(new FWError(ErrorCodeE.Err_SelectionBufferNotSupported));
                actionResult = GetErrorActionResult();
            }
            else
            {
                if (rsSB.LineCount == 0)
                {
                    actionResult = RedirectToAction("Create", new { strNodeName = strNodeName });
                }
                else
                {
                    strPrimaryKey = Util.EncodeKey(Util.BuildPrimaryKey(rsSB.RowsetDef, false, 0));
                
                    actionResult = RedirectToAction("Edit", new { strNodeName = strNodeName, 
                                                                  strPrimaryKey = strPrimaryKey 
                                           });
                }
            }

            return actionResult;
        }

        /// <summary>
        /// Shared read path of the GET actions: strActionName names both the permission checked and
        /// the view prefix, so "Edit" with node "Order" checks IsEditAllowed and renders
        /// "EditOrder". NonAction keeps it from being routed directly.
        /// </summary>
        [NonAction]
        public virtual ActionResult Edit(string strNodeName, string strPrimaryKey, string strActionName)
        {
            ActionResult actionResult;

            Rowset rs;
            Boolean bSuccess;
            bSuccess = m_transHandler.GetNodeLine(TransactionCache, 
                                                  strNodeName, 
                                                  strPrimaryKey,
                                                  out rs,
                                                  m_listErrors
                                                 );
            if (bSuccess)
            {
                bSuccess = IsActionAllowed(strActionName, strPrimaryKey, rs);
            }
            
            actionResult = HandleFWError(bSuccess);
            if (actionResult == null)
            {
                if (bSuccess)
                {
                    AddModelErrors();
                    actionResult = View(strActionName + strNodeName,
                                        new TransactionModel(
                                              rs, 
                                              GetSBRowset(),
                                              SearchMethods
                                           ));
                }
                else 
                {
                    actionResult = GetErrorActionResult();
                }
            }

            return actionResult;
        }

        [HttpGet]
        public virtual ActionResult Edit(string strNodeName, string strPrimaryKey)
        {
            return Edit(strNodeName, strPrimaryKey, "Edit");
        }


        /// <summary>
        /// Loads the line, checks permission and applies the form. model is built whenever the
        /// update ran, even when it failed, so the view can show the posted values with their
        /// errors; model stays null when the read or the permission check failed.
        /// </summary>
        [NonAction]
        public virtual bool Edit(string strNodeName, string strPrimaryKey, string strActionName, FormCollection formValues, out TransactionModel model)
        {
            model = null;

            Rowset rs;
            Boolean bSuccess;
            bSuccess = m_transHandler.GetNodeLine(TransactionCache,
                                                  strNodeName,
                                                  strPrimaryKey,
                                                  out rs,
                                                  m_listErrors
                                                 );
            // The permission is checked under strActionName, so a subclass action posting through
            // this path is checked under its own name.
            if (bSuccess)
            {
                bSuccess = IsActionAllowed(strActionName, strPrimaryKey, rs);
            }

            if (bSuccess)
            {
                bool bDataIsModified;

                bSuccess = m_transHandler.UpdateNodeLine( this,
                                                          TransactionCache,
                                                          SBCache,
                                                          rs, 
                                                          formValues,
                                                          out bDataIsModified,
                                                          m_listErrors
                                                        );

                model = new TransactionModel(rs, GetSBRowset(), SearchMethods);
            }

            return bSuccess;
        }

        /// <summary>
        /// On success it redirects to the same action with the current route values, so the page
        /// reloads with a GET; on failure it renders the action's view with the model from the bool
        /// overload.
        /// </summary>
        [NonAction]
        public virtual ActionResult Edit(string strNodeName, string strPrimaryKey, string strActionName, FormCollection formValues)
        {
            ActionResult actionResult;

            TransactionModel model;
            bool bSuccess = Edit(strNodeName, strPrimaryKey, strActionName, formValues, out model);

            actionResult = HandleFWError(bSuccess);
            if (actionResult == null)
            {
                if (bSuccess)
                {
                    actionResult = RedirectToAction(strActionName, RouteData.Values);
                }
                else
                {
                    AddModelErrors();
                    actionResult = View(strActionName + strNodeName, model);
                }
            }

            return actionResult;
        }

        [HttpPost]
        public virtual ActionResult Edit(string strNodeName, string strPrimaryKey, FormCollection formValues)
        {
            return Edit(strNodeName, strPrimaryKey, "Edit", formValues);
        }

        
        // called by javascript from UI in order to get updated data from server side
        [HttpPost]
        public virtual ActionResult OnFieldAjaxPostBack(string strNodeName, string strPrimaryKey, string strSenderId, FormCollection formValues)
        {
            // Rebuilds the line from the last request, applies the posted values, runs the field
            // hook for the sender and returns the refreshed field values as JSON.
            ActionResult actionResult = null;

            Rowset rs;
            Rowset rsSB;
            actionResult = LoadDataOfTheLastRequest(strNodeName, strPrimaryKey, out rs, out rsSB);
            if (actionResult == null)
            {
                UpdatePostedLine(rs, strNodeName, strPrimaryKey, formValues);

                // The sender is found by its HTML id; an id that matches no field of the rowset
                // gives null and the hook is skipped.
                Field fldSender = Util.GetFldFromHtmlID(rs, strSenderId);

                if (fldSender != null)
                {
                    OnFieldAjaxPostBack(fldSender);
                }

                actionResult = Json(rs, strNodeName, strPrimaryKey);
            }

            return actionResult;
        }

        /// <summary>
        /// Empty hook for subclasses. It runs after the posted values are applied and before the
        /// JSON is built, so field values it changes reach the client.
        /// </summary>
        [NonAction]
        public virtual void OnFieldAjaxPostBack(Field fldSender)
        {}

        /// <summary>
        /// Same as the field postback, except the hook receives the sender id rather than a field.
        /// </summary>
        [HttpPost]
        public virtual ActionResult OnActionAjaxPostBack(string strNodeName, string strPrimaryKey, string strSenderId, FormCollection formValues)
        {
            ActionResult actionResult = null;

            Rowset rs;
            Rowset rsSB;
            actionResult = LoadDataOfTheLastRequest(strNodeName, strPrimaryKey, out rs, out rsSB);
            if (actionResult == null)
            {
                UpdatePostedLine(rs, strNodeName, strPrimaryKey, formValues);
                
                // The id is upper-cased before the hook sees it, so overrides must compare against
                // upper-case action ids.
                OnActionAjaxPostBack(strSenderId.ToUpper());

                actionResult = Json(rs, strNodeName, strPrimaryKey); 
            }

            return actionResult;

        }

        /// <summary>
        /// Empty hook for subclasses; changes it makes to the line are sent back in the JSON reply.
        /// </summary>
        [NonAction]
        public virtual void OnActionAjaxPostBack(string strActionId)
        {}

        /// <summary>
        /// Builds the object the client script reads: visible fields keyed by HTML id, with their
        /// display values under Fields and IsSelectable under States, plus IsServerDirty, NodeName
        /// and PrimaryKey. A null rowset yields only FieldErrors, which is how validation errors
        /// alone are sent.
        /// </summary>
        [NonAction]
        public virtual string GetJsonData(Rowset rowset, string strNodeName, string strPrimaryKey, 
                                          Dictionary<string, string> dicFieldErrors)
        {
            Dictionary<string, object> jsonData = new Dictionary<string,object>();

            if (rowset != null)  //Empty RS if no rowset specified -- used only for returning error messages
            {
                Dictionary<string, string> dicValues = new Dictionary<string,string>();
                Dictionary<string, bool> dicStates = new Dictionary<string,bool>();
                string strValue;
                string strHtmlId;
                // Hidden fields are left out entirely; two visible fields with the same HTML id
                // would make Dictionary.Add throw.
                foreach (Field fld in rowset.Fields)
                {
                    if (fld.FieldDef.IsVisible)
                    {
                        strValue = fld.ExtValue;
                        strHtmlId = Util.GetFldHtmlID(fld);
                        dicValues.Add(strHtmlId, strValue);
                        dicStates.Add(strHtmlId, fld.FieldDef.IsSelectable);
                    }
                }

                jsonData.Add("IsServerDirty", rowset.RowsetTree.IsModified);
                jsonData.Add("Fields", dicValues);
                jsonData.Add("States", dicStates);
                jsonData.Add("NodeName", strNodeName);
                jsonData.Add("PrimaryKey", strPrimaryKey);
            }

            if (dicFieldErrors != null)
            {
                // Each error becomes a Key/Value object in an array; for example {"Qty": "must be
                // positive"} becomes [{Key:"Qty", Value:"must be positive"}].
                int iC = dicFieldErrors.Count;
                Object[] objs = new Object[iC];
                for (int i = 0; i < iC; i ++)
                {
                    objs[i] =  new {Key=dicFieldErrors.Keys.ElementAt(i), 
                                    Value=dicFieldErrors.Values.ElementAt(i) };
                }

                jsonData.Add("FieldErrors", objs);
            }

            return SerializeJsonData(jsonData);
        }

        /// <summary>
        /// Overridable so a subclass can change how the payload is encoded; the default uses
        /// JavaScriptSerializer.
        /// </summary>
        [NonAction]
        public virtual string SerializeJsonData(Dictionary<string, object> dicData)
        {
            JavaScriptSerializer jsEncoder = new JavaScriptSerializer();

            return jsEncoder.Serialize(dicData);
        }

        /// <summary>
        /// Applies the values of an Ajax postback to its line. A new line only takes them: it is kept by
        /// its own save, not by the cache or the database as a line that is read again is.
        /// </summary>
        [NonAction]
        protected virtual void UpdatePostedLine(Rowset rs, string strNodeName, string strPrimaryKey, FormCollection formValues)
        {
            bool bIsChanged;
            // A new line only has its field values set from the form; UpdateNodeLine, with its
            // caches and checks, is for a line that exists.
            if (IsNewLineKey(strNodeName, strPrimaryKey))
            {
                m_transHandler.UpdateFieldData(formValues, rs.Fields, m_listErrors, out bIsChanged);
            }
            else
            {
                UpdateNodeLine(rs, formValues, out bIsChanged);
            }
        }

        /// <summary>
        /// True when the key names no line of the node itself: none, or only its parent's, as the
        /// pages of Create carry.
        /// </summary>
        [NonAction]
        protected virtual bool IsNewLineKey(string strNodeName, string strPrimaryKey)
        {
            RowsetTreeDefNode nodeDef = m_transHandler.RowsetTree.RowsetTreeDef.FindNode(strNodeName);
            // With a key, the node's own key count decides. Example: if the node's flat-hierarchy
            // key has three fields and the decoded key holds only the parent's two values, the
            // line is new. A node missing from the tree definition gives false unless the key is
            // empty.
            return String.IsNullOrEmpty(strPrimaryKey) || (nodeDef != null &&
                   m_transHandler.DecodeKey(strPrimaryKey).Length < Util.BuildFlatHierarchyPrimaryKeyFieldNames(nodeDef, true, "", false).Length);
        }

        /// <summary>
        /// Thin overridable wrapper so Ajax updates pass through one method a subclass can replace.
        /// </summary>
        [NonAction]
        protected virtual bool UpdateNodeLine(Rowset rs, FormCollection formValues, out bool bIsChanged)
        {
            bool bSuccess = m_transHandler.UpdateNodeLine( this,
                                                           TransactionCache,
                                                           SBCache,
                                                           rs, 
                                                           formValues,
                                                           out bIsChanged,
                                                           m_listErrors);
            return bSuccess;
        }

        /// <summary>
        /// Field errors are read from the model state after any reload, so errors added by
        /// GetNodeLine appear in the response. The payload is wrapped as a call to
        /// DalteRia_Mvc_SetData for the client to evaluate.
        /// </summary>
        protected virtual JsonResult Json(Rowset rs, string strNodeName, string strPrimaryKey)
        {
            //Get field error messages
            Dictionary<string, string> errorDic = new Dictionary<string, string>();

            // A null rowset, as from the two-argument Json overload or a failed update, is read
            // again by node and key so the reply still carries the line's current values.
            if (rs == null)
            {
                m_transHandler.GetNodeLine(TransactionCache, strNodeName, strPrimaryKey, out rs, m_listErrors);
            }

            // Model errors are gathered after any reload, so errors added by GetNodeLine are part
            // of the reply.
            GetModelErrors(errorDic);
          
            // The script text is itself passed to Controller.Json, which serializes it as a JSON
            // string that the client evaluates.
            return Json(String.Format("DalteRia_Mvc_SetData({0})", 
                       GetJsonData(rs, strNodeName, strPrimaryKey, errorDic))
                      );
        }

        protected virtual JsonResult Json(string strNodeName, string strPrimaryKey)
        {
            return Json(null, strNodeName, strPrimaryKey);
        }

        /// <summary>
        /// Creates or reads the line, checks create or edit permission and applies the form, then
        /// always answers with JSON, since Ajax callers read both values and errors from it.
        /// bSuccess goes back to the caller.
        /// </summary>
        [NonAction]
        protected virtual ActionResult Update(string strNodeName, string strPrimaryKey, FormCollection formValues, bool bIsNew, out bool bSuccess)
        {
            ActionResult actionResult;
            
            Rowset rs;
            Boolean bIsChanged;

            // A new line is created from the parent key; an existing one is read by its own key.
            bSuccess = (bIsNew) ?
                        m_transHandler.CreateNodeLine(TransactionCache, strNodeName, strPrimaryKey, out rs, m_listErrors) :
                        m_transHandler.GetNodeLine(TransactionCache, strNodeName, strPrimaryKey, out rs, m_listErrors);
            if (bSuccess)
            {
                bSuccess = IsActionAllowed((bIsNew) ? "create" : "edit", strPrimaryKey, rs);
            }

            if (bSuccess)
            {
                bSuccess = m_transHandler.UpdateNodeLine(this,
                                                         TransactionCache,
                                                         SBCache,
                                                         rs, 
                                                         formValues,
                                                         out bIsChanged,
                                                         m_listErrors);    
            }

            ErrorSanityCheck(bSuccess);

            // rs may be null when the create or read failed; Json then reads the line again
            // itself.
            actionResult = Json(rs, strNodeName, strPrimaryKey);

            return actionResult;
        }

        /// <summary>
        /// Ajax save of an existing line, returned as JSON.
        /// </summary>
        [HttpPost]
        public virtual ActionResult UpdateExisting(string strNodeName, string strPrimaryKey, FormCollection formValues)
        {
            bool bSuccess;
            return Update(strNodeName, strPrimaryKey, formValues, false, out bSuccess);
        }

        /// <summary>
        /// Ajax save of a new line: the line is created from the parent key and the form applied,
        /// returned as JSON.
        /// </summary>
        [HttpPost]
        public virtual ActionResult UpdateNew(string strNodeName, string strPrimaryKey, FormCollection formValues)
        {
            bool bSuccess;
            return Update(strNodeName, strPrimaryKey, formValues, true, out bSuccess);
        }
        
        /// <summary>
        /// Shows the delete confirmation view for the line, named "Delete" plus the node, once
        /// delete permission is granted.
        /// </summary>
        [HttpGet]
        public virtual ActionResult Delete(string strNodeName, string strPrimaryKey)
        {
            ActionResult actionResult;

            Rowset rs;
            Boolean bSuccess;
            bSuccess = m_transHandler.GetNodeLine(TransactionCache,
                                                  strNodeName,
                                                  strPrimaryKey,
                                                  out rs,
                                                  m_listErrors
                                                 );
            if (bSuccess)
            {
                bSuccess = IsActionAllowed("delete", strPrimaryKey, rs);
            }

            actionResult = HandleFWError(bSuccess);
            
            if (actionResult == null)
            {
                if (bSuccess)
                {
                    AddModelErrors();
                    actionResult = View("Delete" + strNodeName,
                                        new TransactionModel( rs,
                                                              GetSBRowset(),
                                                              SearchMethods)
                                        );
                }
                else
                {
                    actionResult = GetErrorActionResult();
                }
            }

            return actionResult;
        }

        /// <summary>
        /// Deletes a line, then redirects to the line that should be shown next. A line created in
        /// this request (bIsNew) skips the delete permission check. On failure the delete view is
        /// rendered again with its errors.
        /// </summary>
        [NonAction]
        protected virtual ActionResult DoDelete(string strNodeName, string strPrimaryKey, bool bIsNew)
        {
            ActionResult actionResult;

            Rowset rs;

            bool bSuccess = (bIsNew) ? 
                             m_transHandler.CreateNodeLine(TransactionCache,
                                                           strNodeName,
                                                           strPrimaryKey,
                                                           out rs,
                                                           m_listErrors) :
                             m_transHandler.GetNodeLine(TransactionCache,
                                                        strNodeName,
                                                        strPrimaryKey,
                                                        out rs,
                                                        m_listErrors);
            if (bSuccess && !bIsNew)
            {
                bSuccess = IsActionAllowed("delete", strPrimaryKey, rs);
            }

            // Read even when loading failed, because the failure view below also uses it.
            Rowset rsSB = GetSBRowset();
            if (bSuccess)
            {
                // Taken before DeleteNodeLine runs, while rs and the selection buffer still hold
                // the line being deleted.
                string strPostDeleteKey = Util.GetPostDeleteKey(rsSB, rs);

                bSuccess = m_transHandler.DeleteNodeLine(TransactionCache, SBCache, rs, bIsNew, m_listErrors);
                if (bSuccess)
                {
                    if (!String.IsNullOrEmpty(strPostDeleteKey))
                    {
                        // The node name is kept, so the redirect opens another line of the same
                        // node under the key that GetPostDeleteKey returned.
                        strPrimaryKey = strPostDeleteKey;
                    }
                    else
                    {
                        // With no next key, the parent's node name and key replace the current
                        // ones; an empty name means there is no parent.
                        strNodeName = Util.GetParentNode(rs, ref strPrimaryKey);
                    }
                }

            }
            
            actionResult = HandleFWError(bSuccess);
            if (actionResult == null)
            {
                if (bSuccess)
                {
                    if (String.IsNullOrEmpty(strNodeName))
                    {
                        actionResult = RedirectToAction("Index");  //This means root node has been deleted
                    }
                    else
                    {
                        actionResult = RedirectToAction("Edit", new { strNodeName = strNodeName,
                                                                      strPrimaryKey = strPrimaryKey
                                                             });
                    }
                }
                else
                {
                    AddModelErrors();
                    actionResult = View("Delete" + strNodeName,
                                        new TransactionModel(rs, rsSB, SearchMethods));
                }
            }

            return actionResult;
        }

        /// <summary>
        /// Deletes through the create path: the line is created from the given key and then deleted
        /// with bIsNew set, without a permission check.
        /// </summary>
        [HttpGet]
        public virtual ActionResult DeleteNew(string strNodeName, string strPrimaryKey)
        {
            return DoDelete(strNodeName, strPrimaryKey, true);
        }

        /// <summary>
        /// Posted confirmation of the delete view; the existing line is read and delete permission
        /// is checked.
        /// </summary>
        [HttpPost]
        public virtual ActionResult Delete(string strNodeName, string strPrimaryKey, FormCollection formValues)
        {
            return DoDelete(strNodeName, strPrimaryKey, false);
        }

        /// <summary>
        /// Rebuilds the state behind an AJAX call. With no node name only the selection buffer is
        /// loaded; with a node but no key of its own (IsNewLineKey) a new line is created; otherwise
        /// the line is read, falling back to its parent. Returns null on success, else an error result; rsTrans or
        /// rsSB stays null for the branch not taken.
        /// </summary>
        [NonAction]
        protected virtual ActionResult LoadDataOfTheLastRequest(string strNodeName, string strPrimaryKey, out Rowset rsTrans, out Rowset rsSB)
        {
            // Both out rowsets start null, so callers can tell which branch loaded data by which
            // rowset is non-null.
            ActionResult actionResult = null;
            
            rsTrans = null;
            rsSB = null;

            bool bSuccess;
            if (String.IsNullOrEmpty(strNodeName))
            {
                // Uses m_selBufHandler without a null check, so calls without a node name need a
                // selection buffer.
                bSuccess= m_selBufHandler.Index(SBCache, out rsSB, m_listErrors);
            }
            else if (IsNewLineKey(strNodeName, strPrimaryKey))
            {
                bSuccess = m_transHandler.CreateNodeLine(TransactionCache, strNodeName, strPrimaryKey, out rsTrans, m_listErrors);
            }
            else 
            {
                bSuccess = m_transHandler.GetNodeLine(TransactionCache, strNodeName, strPrimaryKey, out rsTrans, m_listErrors);
                // Example: a posted child key whose line no longer exists falls back to its parent
                // node and the parent's key, as Util.GetParentNode rewrites it.
                if (!bSuccess)
                {
                    RowsetTreeDefNode nodeDef = m_transHandler.RowsetTree.RowsetTreeDef.FindNode(strNodeName);
                    strNodeName = Util.GetParentNode(nodeDef, ref strPrimaryKey);
                    if (!String.IsNullOrEmpty(strNodeName))
                    {
                        m_listErrors.Clear();   //Need to ignore the errors from last failed retrieval on child
                        bSuccess = m_transHandler.GetNodeLine(TransactionCache, strNodeName, strPrimaryKey, out rsTrans, m_listErrors);
                    }
                }
            }

            // HandleFWError may return null, so GetErrorActionResult is the fallback; every
            // failure thus returns a non-null result.
            if (!bSuccess)
            {
                actionResult = HandleFWError(bSuccess);
                actionResult = actionResult ?? GetErrorActionResult();
            }
            
            return actionResult;
        }

        /// <summary>
        /// Renders one page of the selection buffer in strViewName; the page index and size go to
        /// the view through ViewData, and the model always uses the transaction's root rowset.
        /// </summary>
        [HttpGet]
        public virtual ActionResult GetSBPage(string strNodeName, string strPrimaryKey, string strViewName, int iPageIndex, int iPageSize)
        {
            ActionResult actionResult = null;

            Rowset rs;
            Rowset rsSB;
            actionResult = LoadDataOfTheLastRequest(strNodeName, strPrimaryKey, out rs, out rsSB);
            if (actionResult == null)
            { 
                // Only the branch without a node name fills rsSB, so the other branches read it
                // separately; a null result means there is no selection buffer.
                if (rsSB == null)
                {
                    rsSB = GetSBRowset();
                }

                if (rsSB == null)
                {
                    actionResult = GetErrorActionResult();
                }
                else
                {
                    rs = m_transHandler.RowsetTree.RootRowset;
                    ViewData["PageIndex"] = iPageIndex;
                    ViewData["PageSize"] = iPageSize;

                    actionResult = PartialView(strViewName, new TransactionModel(rs, rsSB, SearchMethods));
                }
            }
         
            return actionResult;
        }

        /// <summary>
        /// Renders one page of a rowset in the transaction: the loaded line's rowset, or the root
        /// when none was loaded, or the child with strRowsetName.
        /// </summary>
        [HttpGet]
        public virtual ActionResult GetPage(string strNodeName, string strPrimaryKey, string strViewName, int iPageIndex, int iPageSize, string strRowsetName)
        {
            ActionResult actionResult = null;

            Rowset rs;
            Rowset rsSB;
            actionResult = LoadDataOfTheLastRequest(strNodeName, strPrimaryKey, out rs, out rsSB);
            if (actionResult == null)
            {
                if (rs == null)
                {
                    rs = m_transHandler.RowsetTree.RootRowset;
                }

                // Names are compared without regard to case; when they differ, the named child of
                // the loaded rowset is used. For example, loaded "Order" with "OrderLine"
                // requested switches to the OrderLine child rowset.
                if (String.Compare(rs.RowsetDef.Name, strRowsetName, true) != 0)
                {
                    rs = rs.ChildRowsets[strRowsetName];
                }

                ViewData["PageIndex"] = iPageIndex;
                ViewData["PageSize"] = iPageSize;

                actionResult = PartialView(strViewName, rs);
            }
         
            return actionResult;
        }
        
        /// <summary>
        /// The sort is stored through SBCache before the state is reloaded, so the reload that
        /// follows reads the buffer in its new order; without a selection buffer no sort is
        /// applied.
        /// </summary>
        [HttpGet]
        public virtual ActionResult SortSBRowset(string strNodeName, string strPrimaryKey, string strViewName, string strSortField, string strSortDirection)
        {
            if (m_selBufHandler != null)
            {
                m_selBufHandler.Sort(SBCache, strSortField, strSortDirection);
            }

            ActionResult actionResult = null;

            Rowset rs;
            Rowset rsSB;
            actionResult = LoadDataOfTheLastRequest(strNodeName, strPrimaryKey, out rs, out rsSB);
            if (actionResult == null)
            {
                if (rsSB == null)
                {
                    rsSB = GetSBRowset();
                }

                if (rs == null)
                {
                    rs = m_transHandler.RowsetTree.RootRowset;
                }
                
                actionResult = PartialView(strViewName, new TransactionModel(rs, rsSB, SearchMethods));
            }

            return actionResult;
        }

        /// <summary>
        /// Sorts a rowset of the transaction in place and renders it. The loaded or child rowset is
        /// chosen as in GetPage, so the named rowset must be the loaded one or one of its children.
        /// </summary>
        [HttpGet]
        public virtual ActionResult SortRowset(string strNodeName, string strPrimaryKey, string strViewName, string strSortField, string strSortDirection, string strRowsetName)
        {
            ActionResult actionResult = null;

            Rowset rs;
            Rowset rsSB;
            actionResult = LoadDataOfTheLastRequest(strNodeName, strPrimaryKey, out rs, out rsSB);
            if (actionResult == null)
            {
                if (rs == null)
                {
                    rs = m_transHandler.RowsetTree.RootRowset;
                }

                if (String.Compare(rs.RowsetDef.Name, strRowsetName, true) != 0)
                {
                    rs = rs.ChildRowsets[strRowsetName];
                }

                // Every line from first to last is sorted; the direction string is parsed by name
                // into Order, and Enum.Parse throws ArgumentException for a name it does not know.
                rs.Sort(0, 
                        rs.LineCount - 1, 
                        new object[] { strSortField, 
                                       (Order)Enum.Parse(typeof(Order), strSortDirection)});

                // The sorted data and the sort settings are both saved, so the next request
                // rebuilds the tree in the same order.
                TransactionCache.SaveDataToCache(m_transHandler.RowsetTree);
                TransactionCache.SaveSortToCache(rs, strSortField, strSortDirection);

                actionResult = PartialView(strViewName, rs); 
            }

            return actionResult;
        }

        #region Filter
        /// <summary>
        /// Default check passes only when GetFilterParameters reported no field errors. An override
        /// may add entries to lstErrors and return false; those entries are sent to the client as
        /// field errors.
        /// </summary>
        [NonAction]
        protected virtual bool OnValidateFilterClause(SBFilterClause sbFilterClause, Dictionary<string, string> lstErrors)
        {
            return (lstErrors.Count == 0) ? true : false;
        }

        /// <summary>
        /// Renders the filter form from the root rowset of the selection buffer's filter tree; it
        /// needs a selection buffer.
        /// </summary>
        [HttpGet]
        public virtual ActionResult Filter()
        {
            ActionResult actionResult;

            actionResult = PartialView("FilterView", m_selBufHandler.FilterRowsetTree.RootRowset);      

            return actionResult;
        }

        [HttpPost]
        public virtual ActionResult Filter(FormCollection formValues)
        {
            ActionResult actionResult;

            // Node 0 is the filter tree's root, whose rowset definition maps the posted fields
            // into a filter clause.
            RowsetDef rsDef = m_selBufHandler.FilterRowsetTreeDef.Nodes[0].RowsetDef; //Filter Rowset Def

            Dictionary<string, string> dicFldError;
            SBFilterClause sbFilterClause = rsDef.GetFilterParameters(formValues, out dicFldError);
            bool bSuc = OnValidateFilterClause(sbFilterClause, dicFldError);

            if (bSuc)
            {
                // The node argument is null, so this filter is not tied to a transaction node,
                // unlike the direct search.
                CurrentSearchMethod = new SBSearchMethodFilter(
                                                m_selBufHandler.FilterRowsetTreeDef,
                                                null,
                                                new SBFilterClause[] { sbFilterClause });

                // The reply is script run in the filter window: it refreshes the selection buffer
                // in the opener and closes.
                actionResult = JavaScript("DalteRia_Filter_RefreshSB_In_Opener();" + "DalteRia_Filter_Exit();");
            }
            else
            {
                // Only field errors are sent; the client script shows them and the filter window
                // stays open.
                actionResult = JavaScript(String.Format("DalteRia_Mvc_ProcessAjaxCallResults({0})", 
                                                        GetJsonData(null, null, null, dicFldError)));
            }
            
            return actionResult;
        }

        /// <summary>
        /// Fills and returns the same list instance the caller passes in. The last request's state
        /// is reloaded first, though the rowsets it returns are not used, before the macro's
        /// direct-field parameters are added.
        /// </summary>
        private List<String> GetSearchMethodParamValues(SBSearchMethodMacro searchMacro, string strNodeName, string strPrimaryKey,
                                                        List<string> lstParamValues)
        {
            if (lstParamValues == null) 
            {
                throw new ArgumentException("Cannot be null", "lstParamValues");
            }
            
            Rowset rs;
            Rowset rsSB;
            LoadDataOfTheLastRequest(strNodeName, strPrimaryKey, out rs, out rsSB);

            DalteRia.Toolkit.Util.BuildParamListForDirectField(searchMacro.Macro, lstParamValues);

            return lstParamValues;
        }

        /// <summary>
        /// Starts the search method named by strExtraInfo. A macro with arguments gets a temporary
        /// argument rowset and the MacroView form; a macro without arguments is run at once and the
        /// opener is refreshed. An unknown name gives Err_CannotFindSearchMathod.
        /// </summary>
        [HttpGet]
        public virtual ActionResult Search(string strNodeName, string strPrimaryKey, string strExtraInfo)
        {
            ActionResult actionResult = null;

            ISBSearchMethod sm;
            SBSearchMethodMacro macroSm;
            string strSearchMethodName = strExtraInfo;   //DalteRia search method name
            sm = SBHandler.GetSearchMethod(strSearchMethodName);
            macroSm = sm as SBSearchMethodMacro;

            if (sm == null)
            {
                m_listErrors.Add(new FWError(ErrorCodeE.Err_CannotFindSearchMathod, strSearchMethodName));
                actionResult = GetErrorActionResult();
            }
            else if (macroSm != null && macroSm.HasArguments) //Search method with arguments
            {
                // When the request carries no node or key, the method name is added to the route
                // values unless already present.
                if (String.IsNullOrEmpty(strNodeName) && String.IsNullOrEmpty(strPrimaryKey) 
                    && !RouteData.Values.Keys.Contains("strExtraInfo")
                   )
                {
                    RouteData.Values.Add("strExtraInfo", strSearchMethodName);
                }

                if (m_rsSearchArgs != null) 
                { 
                    throw new Exception("Temporary Rowset already created."); 
                }
                // The temporary rowset is built from the rowset definition of the macro's first
                // argument field, so every argument must come from that one rowset.
                m_rsSearchArgs = macroSm.Macro.Arguments[0].FieldDef.RowsetDef.Rowsets.Create(RowsetType.Temporary);
                actionResult = PartialView("MacroView", macroSm);
            }
            else if (macroSm != null)  //Search method does not need user input
            {
                // Parameter values are set on the macro object before it becomes the current
                // search method, which stores it through SBCache.
                macroSm.ParamValueArray = GetSearchMethodParamValues(macroSm, strNodeName, strPrimaryKey, new List<string>()).ToArray();

                CurrentSearchMethod = sm;

                actionResult = JavaScript("DalteRia_Filter_RefreshSB_In_Opener();");
            }

            return actionResult;
        }

        /// <summary>
        /// Posted argument form for a macro search: only a macro with arguments is accepted, and a
        /// macro without arguments throws.
        /// </summary>
        [HttpPost]
        public virtual ActionResult Search(string strNodeName, string strPrimaryKey, string strExtraInfo, FormCollection formValues)
        {
            ActionResult actionResult = null;

            ISBSearchMethod sm;
            SBSearchMethodMacro macroSm;
            string strSearchMethodName = strExtraInfo;

            sm = SBHandler.GetSearchMethod(strSearchMethodName);
            macroSm = sm as SBSearchMethodMacro;

            if (sm == null) 
            {
                m_listErrors.Add(new FWError(ErrorCodeE.Err_CannotFindSearchMathod, strSearchMethodName));
                actionResult = GetErrorActionResult();
            }
            else if (macroSm != null) 
            { 
                if (!macroSm.HasArguments)
                {
                    throw new Exception("Invalid request.");
                }

                List<String> lstParamValues = new List<string>();
                GetSearchMethodParamValues(macroSm, strNodeName, strPrimaryKey, lstParamValues);
                
                // Order matters: direct-field values come first, then the posted argument values
                // in the argument rowset's field order. Two direct values and three arguments make
                // a five-entry array.
                lstParamValues.AddRange(Util.GetFieldsData(formValues, macroSm.Macro.Arguments[0].FieldDef.RowsetDef.FieldDefs));

                macroSm.ParamValueArray = lstParamValues.ToArray();

                CurrentSearchMethod = sm;

                actionResult = JavaScript("DalteRia_Filter_RefreshSB_In_Opener();" +
                                          "DalteRia_Filter_Exit();");
            }

            return actionResult;
        }

        /// <summary>
        /// Opens the direct-search form for one field. The field must exist and its rowset must be
        /// a node of the transaction tree, else Err_CannotFindField is reported under
        /// "rowset.field".
        /// </summary>
        [HttpGet]
        public virtual ActionResult DirectSearch(string strRowsetName, string strFieldName, string strValue)
        {
            ActionResult actionResult = null;

            FieldDef fldDef = Application.FieldDef(strRowsetName, strFieldName);

            if (fldDef == null || m_transHandler.RowsetTree.RowsetTreeDef.FindNode(strRowsetName) == null)
            {   
                m_listErrors.Add(new FWError(ErrorCodeE.Err_CannotFindField, 
                                             strRowsetName + "." + strFieldName));
                actionResult = GetErrorActionResult();
            }
            else
            {
                if (m_rsSearchArgs != null) 
                { 
                    throw new Exception("Temporary Rowset already created."); 
                }

                m_rsSearchArgs = fldDef.RowsetDef.Rowsets.Create(RowsetType.Temporary);

                // A single blank line gives the field a place to hold the pre-filled value and the
                // user's input.
                m_rsSearchArgs.AddBlankLine();
                Field fldSearch = m_rsSearchArgs.Fields[strFieldName];

                if (!String.IsNullOrEmpty(strValue))
                {
                    // An empty or null value leaves the blank field as it is.
                    fldSearch.SetCulturedValue(strValue);
                }

                actionResult = PartialView("DirectSearchView", fldSearch);
            }

            return actionResult;
        }

        /// <summary>
        /// Builds a filter clause from the posted values using the field's rowset definition and,
        /// if valid, makes it the current search method, bound to the transaction node with that
        /// rowset's name.
        /// </summary>
        [HttpPost]
        public virtual ActionResult DirectSearch(string strRowsetName, string strFieldName, FormCollection formValues)
        {
            ActionResult actionResult = null;

            FieldDef fldDef = Application.FieldDef(strRowsetName, strFieldName);

            if (fldDef == null || m_transHandler.RowsetTree.RowsetTreeDef.FindNode(strRowsetName) == null)
            {
                m_listErrors.Add(new FWError(ErrorCodeE.Err_CannotFindField,
                                             strRowsetName + "." + strFieldName));
                actionResult = GetErrorActionResult();
            }
            else
            {
                Dictionary<string, string> dicFldError;

                SBFilterClause sbFilterClause = fldDef.RowsetDef.GetFilterParameters(formValues, out dicFldError);

                bool bSuc = OnValidateFilterClause(sbFilterClause, dicFldError);

                if (bSuc)
                {
                    //Create a search method for direct search
                    CurrentSearchMethod = new SBSearchMethodFilter(
                                                    m_selBufHandler.FilterRowsetTreeDef,
                                                    m_transHandler.RowsetTree.RowsetTreeDef.FindNode(strRowsetName),
                                                    new SBFilterClause[] { sbFilterClause });
                
                    actionResult = JavaScript("DalteRia_Filter_RefreshSB_In_Opener();" +
                                          "DalteRia_Filter_Exit();");
                }
                else
                {
                    actionResult = JavaScript(String.Format("DalteRia_Mvc_ProcessAjaxCallResults({0})",
                                                        GetJsonData(null, null, null, dicFldError)));
                }
            }

            return actionResult;
        }

        #endregion

        /// <summary>
        /// Returns choice-list items whose description contains term, ignoring case, as {id, label,
        /// value} objects: id is the choice value, and label and value are both the description.
        /// For example term "an" matches "Banana". An unknown field yields an empty array.
        /// </summary>
        [HttpGet]
        public virtual JsonResult GetAutoCompleteChoiceList(string term, string strFieldName, string strRowsetName, string strNodeName, string strPrimaryKey)
        {
            IEnumerable<SelectListItem> options;
            ArrayList lstWords = new ArrayList();
            FieldDef fldDef = Application.FieldDef(strRowsetName, strFieldName);
            
            if (fldDef != null)
            {
                options = fldDef.ChoiceList.ToEnum();
                options = options.Where(x => (((ChoiceListExt.ChoiceListItem)x).ChoiceDescription.IndexOf(term, StringComparison.OrdinalIgnoreCase)) != -1);

                foreach (ChoiceListExt.ChoiceListItem ch in options)
                {
                    lstWords.Add(new { id = ((SelectListItem)ch).Value, label = ch.ChoiceDescription, value = ch.ChoiceDescription });
                }
            }
       
            // AllowGet is needed because this action answers GET requests, and Controller.Json
            // refuses them by default.
            return Json(lstWords.ToArray(), JsonRequestBehavior.AllowGet);
        }

        #endregion

        #region Custom Code Behind Support

        /// <summary>
        /// Forwards to the rowset's own custom code only when EventState is 0 and the rowset
        /// implements IRowsetCustomCode; any other state or rowset does nothing.
        /// </summary>
        public virtual void CCRowsetBeforeLineOperation(LineOperationType OperationType, RowsetEventArgs e)
        {
            if (e.EventState == 0)
            {
                IRowsetCustomCode row = e.Rowset as IRowsetCustomCode;

                if (row != null)
                {
                    row.CCRowsetBeforeLineOperation(OperationType, e);
                }
            }
        }

        /// <summary>
        /// Same forwarding rule for the after-operation hook.
        /// </summary>
        public void CCRowsetAfterLineOperation(LineOperationType OperationType, RowsetEventArgs e)
        {
            if (e.EventState == 0)
            {
                IRowsetCustomCode row = e.Rowset as IRowsetCustomCode;

                if (row != null)
                {
                    row.CCRowsetAfterLineOperation(OperationType, e);
                }
            }
        }

        /// <summary>
        /// Same forwarding rule for rowset validation.
        /// </summary>
        public void CCRowsetValidate(RowsetEventArgs e)
        {
            if (e.EventState == 0)
            {
                IRowsetCustomCode row = e.Rowset as IRowsetCustomCode;

                if (row != null)
                {
                    row.CCRowsetValidate(e);
                }
            }
        }

        /// <summary>
        /// Forwards tree validation to the tree when it implements IRowsetTreeCustomCode and
        /// EventState is 0.
        /// </summary>
        public void CCRowsetTreeValidate(RowsetTreeEventArgs e)
        {
            if (e.EventState == 0)
            {
                IRowsetTreeCustomCode rowTree = e.RowsetTree as IRowsetTreeCustomCode;

                if (rowTree != null)
                {
                    rowTree.CCRowsetTreeValidate(e);
                }
            }
        }
        #endregion

        #region Public/Overridable Methods

        /// <summary>
        /// Already-cancelled changes are not passed on, so subscribers see only changes still
        /// pending.
        /// </summary>
        public virtual void OnBeforeFieldValueChange(FieldCancelEventArgs e)
        { 
            if (!e.Cancel)
            {
                if (BeforeFieldValueChange != null) 
                {
                    BeforeFieldValueChange(this, e); 
                }
            }
        }

        public virtual void OnAfterFieldValueChange(EventArgs e)
        {
            if (AfterFieldValueChange != null) 
            {
                AfterFieldValueChange(this, e); 
            }
        }
        
        /// <summary>
        /// Default grants whatever state was passed in; IsActionAllowed passes a new ActionState,
        /// so an override decides create, edit and delete rights per line and key.
        /// </summary>
        public virtual ActionState GetActionState(ActionState actionStateOri, Rowset rowset, int iCurrentLine, string strPK)
        {
            return actionStateOri;
        }

        /// <summary>
        /// Default keeps the enabled state as given; override to disable a field.
        /// </summary>
        public virtual bool GetFieldState(Field fld, bool bEnabled)
        {
            return bEnabled;
        }

        #endregion

        #region Remoting

        /// <summary>
        /// Builds a field's choice list through m_choiceDataAccess. It runs only when the field
        /// definition names a choice-list atom that exists as an SQL command. Parameters come from
        /// the field when one is given, else from the definition, and the command text may be
        /// rewritten by reference. False means no list was stored.
        /// </summary>
        protected virtual bool HandleRemoteFieldChoiceList(Field fld, FieldDef fldDef)
        {
            Application app = fldDef.Application;
            bool bSucceeded = false;

            string strChoiceListAtomText;
            string strChoiceListAtomName = fldDef.ChoiceListAtomName;
            if (!String.IsNullOrEmpty(strChoiceListAtomName) &&
                app.IsAtomExist(strChoiceListAtomName, AtomType.SQLCOMMAND))
            {
                strChoiceListAtomText = app.GetAtomText(strChoiceListAtomName, AtomType.SQLCOMMAND);

                SQLRemotingHelperClient remoteHelper = new SQLRemotingHelperClient();

                String[] rgStrParams;
                if (fld != null)
                {
                    bSucceeded = remoteHelper.ExtractParams(fld, ref strChoiceListAtomText, out rgStrParams);
                }
                else
                {
                    bSucceeded = remoteHelper.ExtractParams(fldDef, ref strChoiceListAtomText, out rgStrParams);
                }

                if (bSucceeded)
                {
                    string strChoiceList;

                    bSucceeded = m_choiceDataAccess.BuildChoiceList(app,
                                                                  fld,
                                                                  fldDef,
                                                                  strChoiceListAtomText,
                                                                  rgStrParams,
                                                                  out strChoiceList,
                                                                  m_listErrors);
                    if (bSucceeded)
                    {
                        // The list is stored on the field definition, not on the field, so it
                        // applies wherever that definition is used.
                        fldDef.ChoiceList.List = strChoiceList;
                    }

                }
            }

            return bSucceeded;
        }

        /// <summary>
        /// Runs a field's join through m_joinDataAccess and applies the result. No join atom counts
        /// as success with nothing done. A parameter or result the helper cannot interpret gives
        /// Err_CannotInterpretRemotingResults, and other codes from the data access are passed
        /// through.
        /// </summary>
        protected virtual ErrorCode HandleRemoteFieldJoin(Field fld)
        {
            Application app = fld.Application;
            ErrorCode nRet = ErrorCode.errNoError;

            string strJoinAtomText;
            string strJoinAtomName = fld.FieldDef.JoinAtomName;
            if (!String.IsNullOrEmpty(strJoinAtomName) &&
                app.IsAtomExist(strJoinAtomName, AtomType.SQLCOMMAND))
            {
                strJoinAtomText = app.GetAtomText(strJoinAtomName, AtomType.SQLCOMMAND);

                SQLRemotingHelperClient remoteHelper = new SQLRemotingHelperClient();

                String[] rgStrParams;
                bool bSucceeded = remoteHelper.ExtractParams(fld, ref strJoinAtomText, out rgStrParams);
                if (bSucceeded)
                {
                    string[] rgStrJoinData;
                    List<FieldDef> lstAdditionalFlds;
                    
                    nRet = m_joinDataAccess.ExecFieldJoin(app,
                                                          fld,
                                                          strJoinAtomText,
                                                          rgStrParams,
                                                          out rgStrJoinData,
                                                          out lstAdditionalFlds,
                                                          this.m_listErrors);
                    if (nRet == ErrorCode.errNoError)
                    {
                        bSucceeded = remoteHelper.ApplyFieldJoinResult(fld, strJoinAtomText, rgStrJoinData, lstAdditionalFlds);
                        if (!bSucceeded)
                        {
                            nRet = ErrorCode.Err_CannotInterpretRemotingResults;
                        }
                    }
                }
                else
                {
                    nRet = ErrorCode.Err_CannotInterpretRemotingResults;
                }
            }

            return nRet;
        }
        #endregion

        #region Event Handlers

        private void OnFldBeforeReadChoiceList(object sender, FieldEventArgs e)
        {
            // On a re-entrant call the build is skipped, but the event state below is still set,
            // so the application's own reading is skipped too.
            if (!m_bNoReEntry)
            {
                m_bNoReEntry = true;
                try
                {
                    if (!HandleRemoteFieldChoiceList(e.Field, e.FieldDef))
                    {
                        // A failed or absent remote build leaves an empty list rather than the
                        // previous one.
                        e.FieldDef.ChoiceList.List = "";
                    }
                }
                finally
                {
                    m_bNoReEntry = false;
                }
            }

            // Set on every call so the application's native reading and the custom-code handlers
            // are skipped while this hook is installed.
            e.EventState = EventState.SkipNativeAndCCBefore | EventState.SkipCCAfterMask;
        }

        private void OnFldBeforeJoin(object sender, FieldEventArgs e)
        {
            // Success skips the native join and the after handlers; every error code, including a
            // join with no match, skips the native join and cancels it.
            switch (HandleRemoteFieldJoin(e.Field))
            {
                case ErrorCode.errNoError:
                    e.EventState = EventState.SkipNativeAndCCBefore | EventState.SkipCCAfterMask;
                    break;

                case ErrorCode.Err_JoinFldNoMatch:
                    e.EventState = EventState.SkipNativeAndCCBefore | EventState.Cancel;
                    break;

                default:
                    e.EventState = EventState.SkipNativeAndCCBefore | EventState.Cancel;
                    break;
            }
        }

        #endregion
    }
}
