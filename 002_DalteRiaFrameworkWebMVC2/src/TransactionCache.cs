/*
 * Holds one rowset tree per HTTP session as a byte buffer, paired with the name of its tree
 * definition under a second session key. Saving writes both keys; reading first checks that the
 * stored name matches the requested definition and only then loads the bytes. Clear removes both
 * keys. Sort settings are handled by Util using the same context.
 */
#region Using directives  //#IGNORE

using System;
using System.Web;

using DalteRia.Framework;
using DalteRia.Toolkit.MVC2;

#endregion

namespace DalteRia.Framework.Web.MVC2
{
    public partial class TransactionCache : ITransactionCache, IDisposable
    {
        private HttpContextBase m_context;

        #region Constructors and Destructors  //#IGNORE

        private TransactionCache()
            : this(null)
        {
        }

        public TransactionCache(HttpContextBase context)
        {
            m_context = context;
        }

        #endregion

        #region ITransactionCache Implementations  //#IGNORE

        public void Dispose()
        {
        }

        public bool IsDataInCache(RowsetTreeDef rsTreeDef)
        {
            // A missing key yields null, which matches no non-null definition name.
            string strName = (string)m_context.Session["DalteRia.RowsetTree.Name"];
            return strName == rsTreeDef.Name;
        }

        public bool ReadDataFromCache(RowsetTree rsTree)
        {
            bool bIsDataInCache = IsDataInCache(rsTree.RowsetTreeDef);
            if (bIsDataInCache)
            {
                // The name can match while the buffer is absent or not a byte array, so this is
                // checked separately.
                byte[] buf = m_context.Session["DalteRia.RowsetTree.Data"] as byte[];
                if (buf == null)
                {
                    bIsDataInCache = false;
                }
                else
                {
                    // Only a zero result from loading counts as a cache hit.
                    bIsDataInCache = rsTree.LoadFromBuf(buf, true, true) == 0;
                }
            }
            return bIsDataInCache;
        }

        public bool SaveDataToCache(RowsetTree rsTree)
        {
            bool bHasModifiedRowsets;
            byte[] buf;
            // The result is true only when SaveToBuf returns zero, yet the name and buffer below
            // are stored either way.
            bHasModifiedRowsets = rsTree.SaveToBuf(true,
                                                   false,
                                                   true,
                                                   out buf) == 0;
            m_context.Session["DalteRia.RowsetTree.Name"] = rsTree.RowsetTreeDef.Name;
            m_context.Session["DalteRia.RowsetTree.Data"] = buf;
            return bHasModifiedRowsets;
        }

        public void SaveSortToCache(Rowset rs, string strSortField, string strSortDirection)
        {
            Util.SaveSortParameters(m_context, rs, strSortField, strSortDirection);
        }

        public bool GetSortFromCache(Rowset rs, out string strSortField, out string strSortDirection)
        {
            return Util.GetSortParameters(m_context, rs, out strSortField, out strSortDirection);
        }

        public void Clear()
        {
            // With both keys gone, IsDataInCache is false for any definition with a non-null name.
            m_context.Session.Remove("DalteRia.RowsetTree.Name");
            m_context.Session.Remove("DalteRia.RowsetTree.Data");
        }

        #endregion
    }
}
