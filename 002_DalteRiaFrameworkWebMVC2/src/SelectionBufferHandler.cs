/*
 * Drives a selection buffer list for one rowset tree definition. It collects the search-method
 * macros bound to that definition, runs a search when the cache holds no rows, sorts the results
 * and stores them in an ISelectionBufferCache. Index is the entry point: it calls GetRowsetTree,
 * which first tries the cached rows and otherwise executes the stored search method with the
 * stored global filter. When no method is stored, it uses a filter search method built on
 * FilterRowsetTreeDef. The search method and global filter setters pass through to the cache,
 * which drops cached rows when they change, and Dispose releases the rowset trees the handler
 * created.
 */
using System; 
using System.Collections.Generic; 
using System.Linq; 
 
using DalteRia; 
using DalteRia.Toolkit;

namespace DalteRia.Framework.Web.MVC2 
{ 
	public class SelectionBufferHandler: IDisposable 
	{ 
        protected Application m_app;
		protected TransactionController m_controller;
        protected RowsetTree m_rsTree;
        protected ISBDataAccessV2 m_dataAccess;
        protected SBSearchMethodFilter m_searchMethodFilter;
        /// <summary>
        /// Filled by LoadSearchMethods during construction and replaced only when that method is
        /// called again.
        /// </summary>
        protected ISBSearchMethod[] m_arrSearchMethod;
        /// <summary>
        /// When set, filtering uses this definition and its own lazily created tree instead of the
        /// main one.
        /// </summary>
        protected RowsetTreeDef m_rstdCustomFilterRowsetTreeDef;
        protected RowsetTree m_rstCustomFilterRowsetTree;

		public SelectionBufferHandler(Application app,
										TransactionController controller,
										string strRowsetTreeDefName,
                                        ISBDataAccessV2 dataAccess)
		{ 
            // All checks run before any field is assigned, so a rejected argument leaves no tree
            // created.
            if (app == null || app.IsDetached)
                throw new ArgumentException ("app is null or detached.");
            if (controller == null)
                throw new ArgumentNullException ("controller.");
            if (DalteRia.Toolkit.MVC2.Util.IsNullOrWhiteSpace(strRowsetTreeDefName))
                throw new ArgumentException ("strRowsetTreeDefName is null or empty.");

            m_app = app;
			m_controller = controller;
            RowsetTreeDef rsTreeDef = m_app.RowsetTreeDefs[strRowsetTreeDefName];
            if (rsTreeDef == null)
                throw new ArgumentException ("strRowsetTreeDefName is not the name of a valid RowsetTreeDef.");
            // A new tree is added to the definition for this handler, and Dispose releases it.
            // LoadSearchMethods reads RowsetTree, so this assignment must come before that call.
            m_rsTree = rsTreeDef.RowsetTrees.Add ();
            // A null dataAccess falls back to SBDataAccessDefault over the application's data
            // connection.
            m_dataAccess = dataAccess == null?new SBDataAccessDefault(m_app.DataConnection):dataAccess;
            m_searchMethodFilter = null;
            m_arrSearchMethod = null;
            m_rstdCustomFilterRowsetTreeDef = null;
            m_rstCustomFilterRowsetTree = null;
            LoadSearchMethods();
		}

		public virtual void Dispose()
		{
           // The custom filter tree is released first, then the main tree. Both fields are set to
           // null, so a second Dispose does nothing.
           if (m_rstCustomFilterRowsetTree != null)
           {
               m_rstCustomFilterRowsetTree.Dispose ();
               m_rstCustomFilterRowsetTree = null;
           }

           if (m_rsTree != null)
           {
               m_rsTree.Dispose ();
               m_rsTree = null;
           }
		} 

        public virtual ISBSearchMethod[] SearchMethods
        {
           get { return m_arrSearchMethod; }
        }

        public virtual RowsetTree RowsetTree
        {
           get { return m_rsTree; }
        }

        public virtual RowsetTreeDef FilterRowsetTreeDef
        {
           get { return m_rstdCustomFilterRowsetTreeDef != null?m_rstdCustomFilterRowsetTreeDef:m_rsTree.RowsetTreeDef; }
           set 
           {
              // Assigning the same definition changes nothing. A different one, including null,
              // discards the cached filter search method and disposes the old custom tree, because
              // both were built for the previous definition.
              if (m_rstdCustomFilterRowsetTreeDef != value)
              {
                 m_searchMethodFilter = null;
                 if (m_rstCustomFilterRowsetTree != null)
                 {
                    m_rstCustomFilterRowsetTree.Dispose ();
                    m_rstCustomFilterRowsetTree = null;
                 }
                 m_rstdCustomFilterRowsetTreeDef = value;
              }
           }
        }

        public virtual RowsetTree FilterRowsetTree
        {
           get 
           {
               // Without a custom definition the main tree is returned. With one, the custom tree
               // is created on first use and reused afterwards.
               if (m_rstdCustomFilterRowsetTreeDef != null)
               {
                   if (m_rstCustomFilterRowsetTree == null)
                   { 
                      m_rstCustomFilterRowsetTree = m_rstdCustomFilterRowsetTreeDef.RowsetTrees.Add ();
                      if (m_rstCustomFilterRowsetTree == null)
                          throw new Exception ("Unable to create the custom filter rowset tree");
                   }
                   return m_rstCustomFilterRowsetTree;
               }
               else
                  return m_rsTree;
           }
        }

        public virtual SBSearchMethodFilter FilterSearchMethod
        {
           get 
           {
               // Built on first use against FilterRowsetTreeDef and kept until the
               // FilterRowsetTreeDef setter assigns a different definition.
               if (m_searchMethodFilter == null)
                   m_searchMethodFilter = new SBSearchMethodFilter (FilterRowsetTreeDef);
               return m_searchMethodFilter; 
           }
        }

        public virtual void LoadSearchMethods()
        {
           RowsetTreeDef rsTreeDef = RowsetTree.RowsetTreeDef;
           Application app = rsTreeDef.Application;
           List<ISBSearchMethod> listSearchMethod = new List<ISBSearchMethod> ();

           foreach (Macro macro in app.Macros)
           {
              // This is a reference comparison: only search-method macros tied to this exact
              // definition object are kept, in the order app.Macros yields them.
              if (macro.Type == MacroType.mactSearchMethod && macro.RowsetTreeDef == rsTreeDef)
              {
                 listSearchMethod.Add (new SBSearchMethodMacro(macro));
              }

           }

           m_arrSearchMethod = listSearchMethod.ToArray();
        }

        public virtual ISBSearchMethod GetSearchMethod(string strUniqueName)
        {
           ISBSearchMethod smRet = null;

           // Matching is by exact, case-sensitive UniqueName. With no match the result is null,
           // and with several matches the first in SearchMethods is returned.
           if (SearchMethods.Count(sm => sm is SBSearchMethodMacro && (sm as SBSearchMethodMacro).Macro.UniqueName == strUniqueName) > 0)
              smRet = SearchMethods.First(sm => sm is SBSearchMethodMacro && (sm as SBSearchMethodMacro).Macro.UniqueName == strUniqueName);
            
           return smRet;
        }

		protected virtual void ApplySort(ISelectionBufferCache cache) 
		{ 
            string strSortField;
            string strSortDirection;

            // Sorts every line of the root rowset, from index 0 to LineCount - 1, by the stored
            // field. Enum.Parse turns the stored direction text into an Order value and throws if
            // the text names none.
            if (cache.GetSortFromCache (m_rsTree.RootRowset, out strSortField, out strSortDirection))
            {
                m_rsTree.RootRowset.Sort(0, m_rsTree.RootRowset.LineCount - 1, 
                                                    new object [] 
                                                    { 
                                                        strSortField, 
                                                        Enum.Parse (typeof(Order), strSortDirection) 
                                                    }
                                                );
            }
		} 
 
        protected virtual bool GetRowsetTree(ISelectionBufferCache cache, List<FWError> listErrors)
        {
           ISBSearchMethod searchMethod;
           SBFilterClause sbGlobalFilter;
           bool bRet = true;

           // Emptying first keeps rows from an earlier call out of the cached or freshly searched
           // rows.
           m_rsTree.Empty ();
           if (! cache.ReadDataFromCache(m_rsTree))
           { 
               searchMethod = cache.GetSearchMethodFromCache ();
               sbGlobalFilter = cache.GetGlobalFilterFromCache ();
               if (searchMethod == null)
                   searchMethod = FilterSearchMethod;
               // Errors are cleared so the count test below sees only this search's errors. If the
               // search fails without adding any, the tool's database error text is added as a
               // validation error.
               m_app.Errors.Clear ();
               bRet = searchMethod.Execute (m_rsTree, sbGlobalFilter == null?(SBFilterClause[])null:new SBFilterClause[] { sbGlobalFilter }, m_dataAccess) == 0;
               if (! bRet && m_app.Errors.Count == 0 && !string.IsNullOrEmpty(m_app.Tool.DBErrorMessage))
               {
                  m_app.Errors.Add (m_app.Tool.DBErrorCode, ErrorLevel.EL_VALIDATION_ERROR, m_app.Tool.DBErrorMessage);
               }
               FWError.HandleDalteRiaErrors (listErrors, m_app.Errors);
               // Only a successful search is sorted and cached. A failed one stores a null search
               // method, which also drops the cached data, so the next call falls back to
               // FilterSearchMethod.
               if (bRet)
               {
                  ApplySort (cache);
                  cache.SaveDataToCache(m_rsTree);
               }
               else
               {
                  SetCurrentSearchMethod (cache, null);
               }
            }

            return bRet;
        }

        public virtual void Sort (ISelectionBufferCache cache, string strSortField, string strSortDirection)
        {
                // The sort is saved before the read, so it still counts when nothing is cached:
                // GetRowsetTree later applies it to fresh results through ApplySort.
                m_rsTree.Empty();
                cache.SaveSortToCache(m_rsTree.RootRowset, strSortField, strSortDirection);
                if (cache.ReadDataFromCache(m_rsTree))
                {
                    m_rsTree.RootRowset.Sort(0, m_rsTree.RootRowset.LineCount - 1,
                                                        new object[]
                                                        {
                                                            strSortField,
                                                            Enum.Parse(typeof(Order), 
                                                            strSortDirection)
                                                        }
                                                    );
                    cache.SaveDataToCache(m_rsTree);
                }
        }

		public bool Index(ISelectionBufferCache cache, out Rowset rs, List<FWError> listErrors) 
		{ 
            // On failure rs is null, and listErrors holds what FWError.HandleDalteRiaErrors
            // gathered from the application errors.
            bool bRet = GetRowsetTree(cache, listErrors);

            if (bRet)
               rs = m_rsTree.RootRowset;
            else
               rs = null;

            return bRet;
		} 
 
        public virtual ISBSearchMethod GetCurrentSearchMethod(ISelectionBufferCache cache)
        {
                return cache.GetSearchMethodFromCache();
        }

        public virtual void SetCurrentSearchMethod(ISelectionBufferCache cache, ISBSearchMethod searchMethod)
        {
                // Goes through the cache's change rule: null, or a method unlike the stored one,
                // drops the cached rows.
                cache.SaveSearchMethodToCache(searchMethod);
        }

        public virtual SBFilterClause GetGlobalFilter(ISelectionBufferCache cache)
        {
                return cache.GetGlobalFilterFromCache();
        }

        public virtual void SetGlobalFilter(ISelectionBufferCache cache, SBFilterClause sbGlobalFilter)
        {
               cache.SaveGlobalFilterToCache(sbGlobalFilter);
        }
	} 
} 
