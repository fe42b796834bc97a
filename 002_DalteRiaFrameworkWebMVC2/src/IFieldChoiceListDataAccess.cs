using System.Collections.Generic;

namespace DalteRia.Framework.Web.MVC2
{
    /// <summary>
    ///  Manage the access to the data to feed choice list of field property
    ///  which are in the form SELECT x1,x2,.. FROM ...?
    ///  and where x2, x3, ... is/are mirrowed field(s)
    /// </summary>
    public interface IFieldChoiceListDataAccess
    {
        // SELECT xx FROM tyy, and result to display in HTML element SELECT
        bool BuildChoiceList(Application app, Field fld, FieldDef fldDef, 
            string strSqlCmd, string[] arrValues, 
            out string strChoiceList,
            List<FWError> listErrors);
    }
}
