/*
 * Builds the HTML for a record-editing toolbar in an ASP.NET MVC view: save, new and delete
 * buttons, optional first/previous/next/last navigation with a position counter, a filter button
 * on the root rowset, and one button per breadcrumb level. GenerateToolbar and
 * GenerateNavigationToolbar each call Initialize first, which stores the helper, rowsets and
 * target rowset name in protected fields. The private button builders, GetActionState and
 * GenerateNavigationPart all read those fields, so they must not run before Initialize. Callers
 * may pass ToolBarItem instances whose Id matches a built-in id to replace that button. Button
 * enabling comes from the current route action and, when the controller implements IQueryState,
 * from that controller's answer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using DalteRia.Toolkit.MVC2;

namespace DalteRia.Framework.Web.MVC2
{
    public class ToolbarFW
    {
        /// <summary>
        /// These ids serve as toolbar item ids and as keys passed to DalteRiaTranslator for button
        /// text. Delete and Filter are also used as action names in generated URLs.
        /// </summary>
        public const string SaveButtonId = "Save";
        public const string NewButtonId = "New";
        public const string DeleteButtonId = "Delete";
        public const string FirstButtonId = "First";
        public const string PreviousButtonId = "Previous";
        public const string NextButtonId = "Next";
        public const string LastButtonId = "Last";
        public const string FilterButtonId = "Filter";
        /// <summary>
        /// Breadcrumb buttons get this prefix followed by their zero-based level index, for example
        /// "Up_0" and "Up_1" for two levels.
        /// </summary>
        public const string UpButtonIdPrefix = "Up_";

        /// <summary>
        /// Set by Initialize and shared by every builder method below.
        /// </summary>
        protected HtmlHelper m_htmlHelper = null;
        protected Rowset m_rowsetSB;
        protected Rowset m_rowsetTrans;
        protected string m_strTargetRowsetName;

        public virtual string SaveButtonImageCssClass { get; set; }
        public virtual string NewButtonImageCssClass { get; set; }
        public virtual string DeleteButtonImageCssClass { get; set; }
        public virtual string FirstButtonImageCssClass { get; set; }
        public virtual string PreviousButtonImageCssClass { get; set; }
        public virtual string NextButtonImageCssClass { get; set; }
        public virtual string LastButtonImageCssClass { get; set; }
        public virtual string FilterButtonImageCssClass { get; set; }
        public virtual string UpButtonImageCssClass { get; set; }
        /// <summary>
        /// Has no constructor default; Initialize fills it only while it is still null. A value
        /// assigned before the first Initialize wins, and later Initialize calls keep the first
        /// computed script.
        /// </summary>
        public virtual string ToolbarFilterOnClickScript { get; set; }

        /// <summary>
        /// Supplies default CSS classes for button images. The properties are virtual and settable,
        /// so these can be replaced after construction.
        /// </summary>
        public ToolbarFW()
        {
            SaveButtonImageCssClass = "Toolbar_Save_Image";
            NewButtonImageCssClass = "Toolbar_New_Image";
            DeleteButtonImageCssClass = "Toolbar_Delete_Image";
            FirstButtonImageCssClass = "Toolbar_First_Image";
            PreviousButtonImageCssClass = "Toolbar_Previous_Image";
            NextButtonImageCssClass = "Toolbar_Next_Image";
            LastButtonImageCssClass = "Toolbar_Last_Image";
            FilterButtonImageCssClass = "Toolbar_Filter_Image";
            UpButtonImageCssClass = "Toolbar_Up_Image";
        }

        /// <summary>
        /// Stores the per-render context that the other methods read. Only htmlHelper is checked
        /// and throws ArgumentException when null; the rowsets and target name are stored
        /// unchecked.
        /// </summary>
        public virtual void Initialize(HtmlHelper htmlHelper, Rowset rowsetSB, Rowset rowsetTrans, string strTargetRowsetName)
        {
            if (htmlHelper == null)
                throw new ArgumentException("htmlHelper cannot be null");

            m_htmlHelper = htmlHelper;
            UrlHelper urlHelper = new UrlHelper(m_htmlHelper.ViewContext.RequestContext);

            m_rowsetSB = rowsetSB;
            m_rowsetTrans = rowsetTrans;
            m_strTargetRowsetName = strTargetRowsetName;

            // The default filter script opens a popup on the URL of the Filter action, resolved
            // against the current request's route.
            ToolbarFilterOnClickScript = ToolbarFilterOnClickScript ?? "javascript:DalteRia_Popup_OpenWindow(" + "'" + urlHelper.Action(FilterButtonId) + "')";
        }

        /// <summary>
        /// Every item built here is a visible command button. RegisterForIsDirty is passed through
        /// unchanged; only the save button sets it.
        /// </summary>
        public ToolBarItem CreateToolBarItem(string strId, bool bEnabled, string strImageCssClass, string strText, string strTooltip, string strOnClientClick, bool bRegisterForIsDirty)
        {
            ToolBarItem item = new ToolBarItem()
            {
                Id = strId,
                Enabled = bEnabled,
                ImageCSSClass = strImageCssClass,
                Title = strText,
                Tooltip = strTooltip,
                Type = ToolBarItem.ToolBarItemTypeE.CommandButton,
                Visible = true,
                OnClientClick = strOnClientClick,
                RegisterForIsDirty = bRegisterForIsDirty
            };

            return item;
        }
        /// <summary>
        /// Same as the full overload with RegisterForIsDirty set to false.
        /// </summary>
        public ToolBarItem CreateToolBarItem(string strId, bool bEnabled, string strImageCssClass, string strText, string strTooltip, string strOnClientClick)
        {
            return CreateToolBarItem(strId, bEnabled, strImageCssClass, strText, strTooltip, strOnClientClick, false);
        }

        /// <summary>
        /// The URL carries the encoded key of m_rowsetTrans at its current line. When the current
        /// action is create, it targets the DeleteNew action instead of Delete. Both
        /// navigation-script flags are false here.
        /// </summary>
        private ToolBarItem CreateDeleteButton(bool bCreateAction, bool bEnabled)
        {
            string strText;
            string strPK;
            string strScript;

            strText = DalteRia.Toolkit.MVC2.DalteRiaTranslator.DalteRiaText(DeleteButtonId);
            strPK = Util.EncodeKey(Util.BuildFlatHierarchyPrimaryKey(m_rowsetTrans.RowsetTreeDefNode, true, false, m_rowsetTrans.CurrentLine));
            strScript = DalteRia.Toolkit.MVC2.DalteRiaInputExtensions.DalteRiaGenerateUrl(m_htmlHelper, bCreateAction?"DeleteNew":DeleteButtonId, m_strTargetRowsetName, strPK);

            return CreateToolBarItem(DeleteButtonId, bEnabled, DeleteButtonImageCssClass, strText, strText, FrameworkExtensions.DalteRiaGetNavigationScript(strScript, false,false));
        }

        /// <summary>
        /// Passes -1 as the line instead of CurrentLine, so the encoded key does not depend on the
        /// current row. The navigation-script flags are !bRoot and bRoot, matching the navigation
        /// and breadcrumb buttons.
        /// </summary>
        private ToolBarItem CreateCreateButton(bool bRoot, bool bEnabled)
        {
            string strPK;

            string strText = DalteRia.Toolkit.MVC2.DalteRiaTranslator.DalteRiaText(NewButtonId);
            strPK = Util.EncodeKey(Util.BuildFlatHierarchyPrimaryKey(m_rowsetTrans.RowsetTreeDefNode, false, false, -1));
            string strScript = DalteRia.Toolkit.MVC2.DalteRiaInputExtensions.DalteRiaGenerateUrl(m_htmlHelper, "Create", m_strTargetRowsetName, strPK);

            return CreateToolBarItem(NewButtonId, bEnabled, NewButtonImageCssClass, strText, strText, FrameworkExtensions.DalteRiaGetNavigationScript(strScript, !bRoot, bRoot));
        }

        /// <summary>
        /// Does not navigate: the script clicks the first page element carrying the save button
        /// name returned by DalteRia_GetSaveButtonName. It is the only built-in button registered
        /// for IsDirty.
        /// </summary>
        private ToolBarItem CreateSaveButton(bool bEnabled)
        {
            string strText;
            string strName;
            string strScript;

            strText = DalteRia.Toolkit.MVC2.DalteRiaTranslator.DalteRiaText(SaveButtonId);
            strName = FrameworkExtensions.DalteRia_GetSaveButtonName(m_htmlHelper);

            strScript = string.Format("document.getElementsByName('{0}')[0].click()", strName);

            return CreateToolBarItem(SaveButtonId, bEnabled, SaveButtonImageCssClass, strText, strText, strScript, true);
        }

        /// <summary>
        /// Lets a controller implementing IQueryState adjust the state for m_rowsetTrans at its
        /// current line and the given key. Other controllers get the input back unchanged. Because
        /// it reads m_rowsetTrans, Initialize must have run.
        /// </summary>
        public virtual ActionState GetActionState(HtmlHelper htmlHelper, ActionState actionState, string strPK)
        {
            if (htmlHelper.ViewContext.Controller is IQueryState)
                return (htmlHelper.ViewContext.Controller as IQueryState).GetActionState(actionState, m_rowsetTrans, m_rowsetTrans.CurrentLine, strPK);
            else
                return actionState;
        }

        /// <summary>
        /// Same as the full overload with bForceNavBtns set to false.
        /// </summary>
        public virtual MvcHtmlString GenerateToolbar(HtmlHelper htmlHelper, Rowset rowsetSB, Rowset rowsetTrans, string strId, params ToolBarItem[] items)
        {
            return GenerateToolbar(htmlHelper, rowsetSB, rowsetTrans, strId, false, items);
        }
        public virtual MvcHtmlString GenerateToolbar(HtmlHelper htmlHelper, Rowset rowsetSB, Rowset rowsetTrans, string strId, bool bForceNavBtns, params ToolBarItem[] items)
        {
            ToolBar tb = new ToolBar();
            List<string> lstNavPos;
            List<string> lstHierLabels;
            bool bRoot;
            ActionState actionState;
            // GetRequiredString throws when the route has no action value.
            string strActionName = htmlHelper.ViewContext.RouteData.GetRequiredString("action");
            bool bDelete;
            bool bCreate;

            // The target name is taken from rowsetTrans.RowsetDef.Name, so rowsetTrans must not be
            // null.
            Initialize(htmlHelper, rowsetSB, rowsetTrans, rowsetTrans.RowsetDef.Name);

            // Case-insensitive comparisons, so "Delete" and "DELETE" both count.
            bDelete = string.Compare(strActionName, "delete", true) == 0;
            bCreate = string.Compare(strActionName, "create", true) == 0;

            // Reference comparison: true only when this rowset object is its tree's root rowset.
            bRoot = (m_rowsetTrans == m_rowsetTrans.RowsetTree.RootRowset);

            // During a delete action, create and delete both start disallowed. The controller may
            // still change either flag through GetActionState.
            actionState = new ActionState() { IsCreateAllowed = !bDelete, IsDeleteAllowed = !bDelete };
            actionState = GetActionState(htmlHelper, actionState, null);
            tb.Id = strId;

            // A caller item with a matching Id replaces the built-in button. Otherwise save is
            // enabled only outside a delete action and when the rowset tree reports modifications.
            tb.Items.Add(items.FirstOrDefault(item => item.Id == SaveButtonId) ?? CreateSaveButton(!bDelete && m_rowsetTrans.RowsetTree != null && m_rowsetTrans.RowsetTree.IsModified));
            tb.Items.Add(items.FirstOrDefault(item => item.Id == NewButtonId) ?? CreateCreateButton(bRoot, actionState.IsCreateAllowed));
            tb.Items.Add(items.FirstOrDefault(item => item.Id == DeleteButtonId) ?? CreateDeleteButton(bCreate, actionState.IsDeleteAllowed));

            tb.Items.Add(ToolBarItem.CreateSeperator());

            // Child rowsets always get navigation; the root gets it only when forced. With
            // navigation, a root rowset also gets the filter button from GenerateNavigationPart;
            // without it, the root gets only a blank filler.
            if (m_rowsetTrans != m_rowsetTrans.RowsetTree.RootRowset || bForceNavBtns)
            {
                GenerateNavigationPart(htmlHelper, tb, true /* show labels */, true /* include navigation buttons*/, items);

                tb.Items.Add(ToolBarItem.CreateSeperator());
            }
            else
            {
                tb.Items.Add(ToolBarItem.CreateFiller(string.Empty));
            }


            // Fills two parallel lists of navigation targets and labels. lstHierLabels is indexed
            // by the same position, so it must have at least as many entries as lstNavPos.
            DalteRia.Toolkit.MVC2.DalteRiaInputExtensions.DalteRiaBreadCrumb(m_htmlHelper, m_rowsetTrans, out lstNavPos, out lstHierLabels);

            for (int i = 0; i < lstNavPos.Count; i++)
            {
                // With two breadcrumb levels this yields "Up_0" and "Up_1", each disabled during a
                // delete action. Caller items with the Up_ prefix or a built-in id are never
                // appended afterwards. So an item "Up_5" with only two levels is dropped. Every
                // caller item's Id must be non-null, because StartsWith is called on it.
                tb.Items.Add(items.FirstOrDefault(item => item.Id == UpButtonIdPrefix + i.ToString()) ?? CreateToolBarItem(UpButtonIdPrefix + i.ToString(), !bDelete, UpButtonImageCssClass, lstHierLabels[i], lstHierLabels[i], FrameworkExtensions.DalteRiaGetNavigationScript(lstNavPos[i], !bRoot, bRoot)));
            }

            // All custom added buttons should end up at the end of the toolbar
            foreach (ToolBarItem item in items.Where(item => item.Id != SaveButtonId && item.Id != SaveButtonId && item.Id != NewButtonId && item.Id != DeleteButtonId && item.Id != FirstButtonId && item.Id != PreviousButtonId && item.Id != NextButtonId && item.Id != LastButtonId && item.Id != FilterButtonId && !item.Id.StartsWith(UpButtonIdPrefix)))
                tb.Items.Add(item);

            // Wrapped in MvcHtmlString so the view writes the generated markup without
            // HTML-encoding it again.
            MvcHtmlString mhs = MvcHtmlString.Create(tb.Generate());
            return mhs;
        }

        /// <summary>
        /// Appends navigation buttons, a position counter and, for the root rowset, a filter button
        /// to an existing toolbar. It relies on fields set by Initialize.
        /// </summary>
        public virtual void GenerateNavigationPart(HtmlHelper htmlHelper, ToolBar toolbar, bool bShowLabels, bool bIncludeNavButtons, params ToolBarItem[] items)
        {
            // One state object is reused for all four buttons. IsEditAllowed is reset before each
            // button, but any other flags the controller changed carry over to the next call.
            ActionState actionState = new ActionState();
            ToolBarItem item;
            string strPrevPK;
            string strCurrPK;
            string strNextPK;
            string strLastPK;
            string strURL;
            string strActionName = htmlHelper.ViewContext.RouteData.Values["action"].ToString();
            bool bRoot;
            bool bNotRoot;
            bool bDeleteAction;
            int nLineCount;
            int nCurrentLine;

            // Returns the line count, the zero-based current line, and keys for the navigation
            // targets. The previous, next and last keys feed the buttons of those names, and the
            // current key feeds First. An empty key leaves its button with an empty URL.
            Util.GetNavigationKeys(m_rowsetSB, m_rowsetTrans, out nLineCount, out nCurrentLine,
                   out strCurrPK, out strPrevPK, out strNextPK, out strLastPK, false);
            bRoot = m_rowsetTrans == m_rowsetTrans.RowsetTree.RootRowset;
            bNotRoot = !bRoot;

            if (bIncludeNavButtons)
            {
                bDeleteAction = string.Compare(strActionName, "delete", true) == 0;
                item = items.FirstOrDefault(item1 => item1.Id == FirstButtonId);
                if (item != null)
                {
                    toolbar.Items.Add(item);
                }
                else
                {
                    // Enabled only outside a delete action and when a key exists; the controller
                    // may then override that. With no key, the URL is empty.
                    actionState.IsEditAllowed = !bDeleteAction && !string.IsNullOrEmpty(strCurrPK);
                    actionState = GetActionState(htmlHelper, actionState, strCurrPK);
                    strURL = string.IsNullOrEmpty(strCurrPK) ? string.Empty : DalteRia.Toolkit.MVC2.DalteRiaInputExtensions.DalteRiaGenerateUrl(m_htmlHelper, "Edit", m_strTargetRowsetName, strCurrPK);
                    // Labels are blanked when bShowLabels is false, but the tooltip is always the
                    // translated text.
                    toolbar.Items.Add(CreateToolBarItem(FirstButtonId, actionState.IsEditAllowed, FirstButtonImageCssClass, bShowLabels ? DalteRia.Toolkit.MVC2.DalteRiaTranslator.DalteRiaText(FirstButtonId) : string.Empty, DalteRia.Toolkit.MVC2.DalteRiaTranslator.DalteRiaText(FirstButtonId), FrameworkExtensions.DalteRiaGetNavigationScript(strURL, bNotRoot, bRoot)));
                }

                item = items.FirstOrDefault(item1 => item1.Id == PreviousButtonId);
                if (item != null)
                {
                    toolbar.Items.Add(item);
                }
                else
                {
                    actionState.IsEditAllowed = !bDeleteAction && !string.IsNullOrEmpty(strPrevPK);
                    actionState = GetActionState(htmlHelper, actionState, strPrevPK);
                    strURL = string.IsNullOrEmpty(strPrevPK) ? string.Empty : DalteRia.Toolkit.MVC2.DalteRiaInputExtensions.DalteRiaGenerateUrl(m_htmlHelper, "Edit", m_strTargetRowsetName, strPrevPK);
                    toolbar.Items.Add(CreateToolBarItem(PreviousButtonId, actionState.IsEditAllowed, PreviousButtonImageCssClass, bShowLabels ? DalteRia.Toolkit.MVC2.DalteRiaTranslator.DalteRiaText(PreviousButtonId) : string.Empty, DalteRia.Toolkit.MVC2.DalteRiaTranslator.DalteRiaText(PreviousButtonId), FrameworkExtensions.DalteRiaGetNavigationScript(strURL, bNotRoot, bRoot)));
                }

                item = items.FirstOrDefault(item1 => item1.Id == NextButtonId);
                if (item != null)
                {
                    toolbar.Items.Add(item);
                }
                else
                {
                    actionState.IsEditAllowed = !bDeleteAction && !string.IsNullOrEmpty(strNextPK);
                    actionState = GetActionState(htmlHelper, actionState, strNextPK);
                    strURL = string.IsNullOrEmpty(strNextPK) ? string.Empty : DalteRia.Toolkit.MVC2.DalteRiaInputExtensions.DalteRiaGenerateUrl(m_htmlHelper, "Edit", m_strTargetRowsetName, strNextPK);
                    toolbar.Items.Add(CreateToolBarItem(NextButtonId, actionState.IsEditAllowed, NextButtonImageCssClass, bShowLabels ? DalteRia.Toolkit.MVC2.DalteRiaTranslator.DalteRiaText(NextButtonId) : string.Empty, DalteRia.Toolkit.MVC2.DalteRiaTranslator.DalteRiaText(NextButtonId), FrameworkExtensions.DalteRiaGetNavigationScript(strURL, bNotRoot, bRoot)));
                }

                item = items.FirstOrDefault(item1 => item1.Id == LastButtonId);
                if (item != null)
                {
                    toolbar.Items.Add(item);
                }
                else
                {
                    actionState.IsEditAllowed = !bDeleteAction && !string.IsNullOrEmpty(strLastPK);
                    actionState = GetActionState(htmlHelper, actionState, strLastPK);
                    strURL = string.IsNullOrEmpty(strLastPK) ? string.Empty : DalteRia.Toolkit.MVC2.DalteRiaInputExtensions.DalteRiaGenerateUrl(m_htmlHelper, "Edit", m_strTargetRowsetName, strLastPK);
                    toolbar.Items.Add(CreateToolBarItem(LastButtonId, actionState.IsEditAllowed, LastButtonImageCssClass, bShowLabels ? DalteRia.Toolkit.MVC2.DalteRiaTranslator.DalteRiaText(LastButtonId) : string.Empty, DalteRia.Toolkit.MVC2.DalteRiaTranslator.DalteRiaText(LastButtonId), FrameworkExtensions.DalteRiaGetNavigationScript(strURL, bNotRoot, bRoot)));
                }

                toolbar.Items.Add(ToolBarItem.CreateSeperator());
            }

            toolbar.Items.Add(ToolBarItem.CreateFiller(string.Format("{0}/{1}", nCurrentLine + 1, nLineCount)));

            // The filter button appears only on the root rowset, regardless of bIncludeNavButtons.
            if (bRoot)
            {
                item = items.FirstOrDefault(item1 => item1.Id == FilterButtonId);

                // The description of the active search method is read from the selection buffer
                // cache of the current HTTP context. When it is null or empty, the translated "No
                // Filter" is used as the tooltip.
                string strFilter = new SelectionBufferCache(htmlHelper.ViewContext.RequestContext.HttpContext).GetSearchMethodDescription();
                strFilter = string.IsNullOrEmpty(strFilter) ? DalteRia.Toolkit.MVC2.DalteRiaTranslator.DalteRiaText("No Filter") : strFilter;

                // The built-in filter button is always enabled and runs ToolbarFilterOnClickScript
                // as set or defaulted by Initialize.
                toolbar.Items.Add(item ?? CreateToolBarItem(FilterButtonId, true, FilterButtonImageCssClass, bShowLabels ? DalteRia.Toolkit.MVC2.DalteRiaTranslator.DalteRiaText(FilterButtonId) : string.Empty, strFilter, ToolbarFilterOnClickScript));
            }
        }

        /// <summary>
        /// Builds a standalone toolbar holding only the navigation part, with no save, new, delete
        /// or breadcrumb buttons. The target rowset name is given explicitly instead of taken from
        /// rowsetTrans. No caller items are passed, so every button is built in.
        /// </summary>
        public virtual MvcHtmlString GenerateNavigationToolbar(HtmlHelper htmlHelper, Rowset rowsetSB, Rowset rowsetTrans, string strId, string strTargetNode, bool bShowLabels, bool bIncludeNavButtons)
        {
            ToolBar toolbar = new ToolBar();
            toolbar.Id = strId;

            Initialize(htmlHelper, rowsetSB, rowsetTrans, strTargetNode);

            GenerateNavigationPart(htmlHelper, toolbar, bShowLabels, bIncludeNavButtons, new ToolBarItem[] { });

            return MvcHtmlString.Create(toolbar.Generate());
        }
    }
}
