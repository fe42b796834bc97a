using DalteRiaInternal;

namespace DalteRia.Toolkit
{
    /// <summary>
    /// Prepares an SQL atom to run elsewhere: its host variables become numbered parameters
    /// (@p0, @p1, ...) and their values are read from the field's line (or the active rowsets).
    /// </summary>
    public class SQLRemotingHelperClient
    {
        public bool ExtractParams(Field fld, ref string strSql, out string[] arrParams)
        {
            return Extract(fld.Application, new SqlContext { Rowset = fld.Rowset, Line = fld.Rowset.CurrentLineData }, ref strSql, out arrParams);
        }

        public bool ExtractParams(FieldDef fldDef, ref string strSql, out string[] arrParams)
        {
            Rowset rs = fldDef.RowsetDef == null ? null : fldDef.RowsetDef.ActiveRowset;
            return Extract(fldDef.Application, new SqlContext { Rowset = rs, Line = rs == null ? null : rs.CurrentLineData }, ref strSql, out arrParams);
        }

        /// <summary>Puts the values a remote join returned into the fields the atom's INTO list names.</summary>
        public bool ApplyFieldJoinResult(Field fld, string strSql, string[] arrData, System.Collections.Generic.List<FieldDef> lstAdditionalFields)
        {
            PortableSql sql = PortableSql.Translate(strSql);
            if (arrData == null || arrData.Length < sql.Into.Count)
                return false;
            SqlContext ctx = new SqlContext { Rowset = fld.Rowset, Line = fld.Rowset.CurrentLineData };
            for (int i = 0; i < sql.Into.Count; i++)
                ctx.Assign(fld.Application, sql.Into[i], arrData[i]);
            return true;
        }

        private static bool Extract(Application app, SqlContext ctx, ref string strSql, out string[] arrParams)
        {
            PortableSql sql = PortableSql.Translate(strSql);
            arrParams = new string[sql.Params.Count];
            for (int i = 0; i < arrParams.Length; i++)
                arrParams[i] = ctx.Resolve(app, sql.Params[i]);
            strSql = sql.Text;
            return true;
        }
    }
}
