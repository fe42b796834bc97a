/*
 * Declares a disposable cache for selection-buffer data, checked by RowsetTreeDef and filled from
 * or saved to a RowsetTree. It also stores per-rowset sort settings, the active search method and
 * a global filter clause.
 */
using System;
using System.Linq;
using DalteRia.Toolkit.MVC2;

namespace DalteRia.Framework.Web.MVC2
{
    public interface ISelectionBufferCache : IDisposable
    {
        // is Selection Buffer already in cache?
        bool IsDataInCache(RowsetTreeDef rsTreeDef);

        // query data from cache. Some data may have been purged from cache.
        bool ReadDataFromCache(RowsetTree rsTree);

        bool SaveDataToCache(RowsetTree rsTree);

        void SaveSortToCache(Rowset rs, string strSortField, string strSortDirection);

        bool GetSortFromCache(Rowset rs, out string strSortField, out string strSortDirection);

        void SaveSearchMethodToCache(DalteRia.Toolkit.ISBSearchMethod searchMethod);

        DalteRia.Toolkit.ISBSearchMethod GetSearchMethodFromCache();

        void SaveGlobalFilterToCache(DalteRia.Toolkit.SBFilterClause sbGlobalFilter);

        DalteRia.Toolkit.SBFilterClause GetGlobalFilterFromCache();

        string GetSearchMethodDescription();

        /// <summary>
        /// TransactionHandler calls this, when a selection-buffer cache is given, after a
        /// successful save or a successful delete of a saved root line.
        /// </summary>
        void Invalidate();
    }
}
