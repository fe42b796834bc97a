using System.Collections.Generic;

namespace DalteRia.Framework.Web.MVC2
{
    /// <summary>
    /// Manage the access to the data to explan the field's underylig value.
    /// </summary>
    public interface IFieldJoinDataAccess
    {
        // SQL SELECT xx -> m1, m2, m3 FROM tyy WHERE ...
        ErrorCode ExecFieldJoin(Application app, Field fld, string strSqlcmd,
            string[] arrInpValues, out string[] arrResValues,
            out List<FieldDef> arrDestFld,
            List<FWError> listErrors);
    }
}
