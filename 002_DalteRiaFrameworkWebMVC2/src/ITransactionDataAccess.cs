using System.Collections.Generic;

namespace DalteRia.Framework.Web.MVC2
{
    /// <summary>
    /// Manage the access to the data of a RowsetTree. Two method depending on the read or save direction.
    /// </summary>
    public interface ITransactionDataAccess
    {
        /// <summary>
        /// arrKey holds only the root rowset key; false on failure with reasons in listErrors.
        /// </summary>
        bool ReadFromDataSource(RowsetTree rsTree, string[] arrKey, List<FWError> listErrors);

        /// <summary>
        /// Must commit or roll back itself; callers do not.
        /// </summary>
        bool SaveToDataSource(RowsetTree rsTree, List<FWError> listErrors);
    }
}
