/*
 * Keeps a selection buffer's state in the HTTP session under fixed keys: the rowset tree
 * definition name, its serialized data, the current search method and the global filter, with sort
 * parameters stored through the toolkit utility. Cached data counts as present only while the
 * stored definition name matches the requested one. Saving a search method or global filter that
 * differs from the stored one drops the cached data, so the next read misses and the handler runs
 * the search again. Every member reads or writes m_context.Session.
 */
using System; 
using System.Collections.Generic; 
using System.Web; 
 
using DalteRia;
 
namespace DalteRia.Framework.Web.MVC2 
{ 
	public partial class SelectionBufferCache: ISelectionBufferCache, IDisposable 
	{ 
        /// <summary>
        /// Source of the session store for every cache member; it must hold a context with a
        /// session before any of them runs.
        /// </summary>
        private HttpContextBase m_context;

        private SelectionBufferCache() : this(null) 
		{ 
		} 
 
		public SelectionBufferCache(HttpContextBase context)
		{ 
            m_context = context; 
		} 
		 
		public void Dispose()
		{ 
		} 
 
		// ISelectionBufferCache interface methods 
        public bool IsDataInCache(RowsetTreeDef rsTreeDef) 
        { 
           string strRowsetTreeDefName;
           bool bRet = false;

           // The comparison ignores case, so a stored "Orders" matches a definition named
           // "ORDERS".
           strRowsetTreeDefName = (string) m_context.Session["DalteRia.SelectionBuffer.RowsetTree.Name"];
           if (string.Compare(strRowsetTreeDefName, rsTreeDef.Name, true) == 0)
	           bRet = true;

	       return bRet;
		} 
 
		public bool ReadDataFromCache(RowsetTree rsTree)
		{ 
           byte[] bufData;
           bool bRet;

           // Both the name check and the data must pass. A matching name whose data entry is
           // missing or not a byte array returns false, as does any LoadFromBuf result other than
           // zero.
           bRet = IsDataInCache (rsTree.RowsetTreeDef);
		   if (bRet)
           {
               bufData = m_context.Session["DalteRia.SelectionBuffer.Data"] as byte[];
               if (bufData == null)
                   bRet = false;
               else
                   bRet = rsTree.LoadFromBuf (bufData, true, true) == 0;
           }
		   return bRet;
		} 

        public bool SaveDataToCache(RowsetTree rsTree)
        {
           byte[] bufData;
           bool bRet;

           // The name and buffer are written to the session whatever SaveToBuf returns. Only the
           // return value reports success, which is a zero result.
           bRet = rsTree.SaveToBuf (true, false, true, out bufData) == 0;
           m_context.Session ["DalteRia.SelectionBuffer.RowsetTree.Name"] = rsTree.RowsetTreeDef.Name;
           m_context.Session ["DalteRia.SelectionBuffer.Data"] = bufData;
           return bRet;
        }
 
		public void SaveSortToCache(Rowset rs, string strSortField, string strSortDirection) 
		{
            DalteRia.Toolkit.MVC2.Util.SaveSortParameters(m_context, rs, strSortField, strSortDirection);
		} 
 
		public bool GetSortFromCache(Rowset rs, out string strSortField, out string strSortDirection) 
		{ 
            return DalteRia.Toolkit.MVC2.Util.GetSortParameters (m_context, rs, 
                                                                out strSortField, 
                                                                out strSortDirection);
		} 
 
        // Methods for controllers and helpers only 
        private void InvalidateData()
		{ 
            // Only the cached rows and their name are removed, while the search method and global
            // filter stay, so the next read reruns the stored search.
            m_context.Session.Remove ("DalteRia.SelectionBuffer.RowsetTree.Name");
            m_context.Session.Remove ("DalteRia.SelectionBuffer.Data");
		} 
 
        public void Invalidate()
		{ 
            // Unlike InvalidateData, this also resets the search criteria, so the handler's next
            // load falls back to its default filter search method with no global filter.
            m_context.Session.Remove ("DalteRia.SelectionBuffer.SearchMethod");
            m_context.Session.Remove ("DalteRia.SelectionBuffer.GlobalFilter");
			InvalidateData();
		} 
 
        public void SaveSearchMethodToCache(DalteRia.Toolkit.ISBSearchMethod searchMethod)
		{ 
           DalteRia.Toolkit.ISBSearchMethod smPrev;
            
           smPrev = GetSearchMethodFromCache();
           // A null method always clears the data and stores null. An equal method leaves both the
           // stored method and the cached data unchanged, so choosing the current method again
           // reuses the cached rows.
           if (searchMethod == null || !searchMethod.Equals(smPrev))
           { 
               InvalidateData();
               m_context.Session ["DalteRia.SelectionBuffer.SearchMethod"] = searchMethod == null?null:DalteRia.Toolkit.MVC2.Util.Serialize(searchMethod);
           }
        } 
 
        public void SaveGlobalFilterToCache(DalteRia.Toolkit.SBFilterClause sbGlobalFilter)
        { 
           DalteRia.Toolkit.SBFilterClause sbFilterPrev;

           sbFilterPrev = GetGlobalFilterFromCache();
           // Same rule as for search methods: null or a different filter drops the cached data,
           // and an equal filter keeps it.
           if (sbGlobalFilter == null || !sbGlobalFilter.Equals(sbFilterPrev))
           { 
               InvalidateData();
               m_context.Session ["DalteRia.SelectionBuffer.GlobalFilter"] = sbGlobalFilter == null?null:DalteRia.Toolkit.MVC2.Util.Serialize(sbGlobalFilter);
           }
        } 
 
        public DalteRia.Toolkit.ISBSearchMethod GetSearchMethodFromCache()
		{
           DalteRia.Toolkit.ISBSearchMethod searchMethod = null;
           // The direct cast throws if the entry holds something other than a byte array. A
           // missing entry yields null.
           byte[] bufData = (byte[]) m_context.Session["DalteRia.SelectionBuffer.SearchMethod"];

           if (bufData != null)
           {
               searchMethod = (DalteRia.Toolkit.ISBSearchMethod) DalteRia.Toolkit.MVC2.Util.DeSerialize(bufData);
           }
           return searchMethod;
		}
 
		public DalteRia.Toolkit.SBFilterClause GetGlobalFilterFromCache() 
		{ 
           DalteRia.Toolkit.SBFilterClause sbFilter = null;
           byte[] bufData = (byte[]) m_context.Session["DalteRia.SelectionBuffer.GlobalFilter"];

           if (bufData != null)
           {
               sbFilter = (DalteRia.Toolkit.SBFilterClause) DalteRia.Toolkit.MVC2.Util.DeSerialize(bufData);
           }

           return sbFilter;
		} 

		public string GetSearchMethodDescription()
		{
            DalteRia.Toolkit.ISBSearchMethod searchMethod;
            // Stays empty when no search method is stored.
            string strSearchMethodDescription = string.Empty;
            
            searchMethod = GetSearchMethodFromCache();

            if (searchMethod != null)
                strSearchMethodDescription = searchMethod.Description;

            return strSearchMethodDescription;
        }
    } 
} 
