using System;
using System.Linq;

namespace DalteRia.Framework.Web.MVC2
{
    /// <summary>
    /// Keeps the edited RowsetTree and its sort between requests; ReadDataFromCache returns false
    /// when nothing is cached.
    /// </summary>
    public interface ITransactionCache : IDisposable
    {
        // is RowsetTree already in cache?
        bool IsDataInCache(RowsetTreeDef rsTreeDef);

        // query data from cache. Some data may have been purged from cache.
        bool ReadDataFromCache(RowsetTree rsTree);

        bool SaveDataToCache(RowsetTree rsTree);

        void SaveSortToCache(Rowset rs, string strSortField, string strSortDirection);

        bool GetSortFromCache(Rowset rs, out string strSortField, out string strSortDirection);

        /// <summary>
        /// Called after a committed root deletion or the deletion of an unsaved root.
        /// </summary>
        void Clear();
    }
}
