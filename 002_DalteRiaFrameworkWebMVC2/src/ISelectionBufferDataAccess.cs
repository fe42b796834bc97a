using System.Collections.Generic;

namespace DalteRia.Framework.Web.MVC2
{
    /// <summary>
    /// Manages access to datasource to obtain (a portion of) the SelectionBuffer rowsettree
    /// </summary>
    /// <remarks>As even with 'comparison operator' and audo-complete it is not conveinient to filter
    /// only rows that match a word starting by a char, etc. It may be required that the filter
    /// cannot be tight to the fields filter setting, this interface allows to define a custom where
    /// clause in addaition to the field rowset filter settings</remarks>
    public interface ISelectionBufferDataAccess
    {
        /// <summary>
        /// strFilterWhereClause is added to the filters defined on the rowset fields.
        /// </summary>
        bool ReadSBFromDataSource(RowsetTree rsTree, string strFilterWhereClause, List<FWError> listErrors);
    }
}
