using System.Collections.Generic;

namespace DalteRia.Framework.Window
{
    /// <summary>
    /// The handler of a selection buffer's rowset tree: its lines are read in the context of a
    /// father line (BuildWhereClause gives the condition on the father's key).
    /// </summary>
    public class RowsetTreeDefHandlerForSelectionBuffer : RowsetTreeDefHandlerBase
    {
        public RowsetTreeDefHandlerForSelectionBuffer(RowsetTreeDef rowsetTreeDef, bool bCreateRowsetTree, bool bSeeDelLine)
            : base(rowsetTreeDef, bCreateRowsetTree, bSeeDelLine)
        {
        }

        /// <summary>
        /// Adds to strWhere ("WHERE ..." or empty) a condition per key field of rs's current line:
        /// the column of that name of table strTableName equals the line's value, carried as a
        /// host variable the engine binds ("WHERE SYSTAPP.APPSYSTNAME=:SDVALUE0 AND
        /// SYSTAPP.APPNAME=:SDVALUE1"), so the clause kept reads the same lines later.
        /// </summary>
        public static void BuildWhereClause(string strTableName, Rowset rs, ref string strWhere)
        {
            List<string> conds = new List<string>();
            if (rs == null || rs.CurrentLine < 0)
                return;
            foreach (Field f in rs.Fields)
            {
                if (!f.FieldDef.IsPrimaryKey)
                    continue;
                string strColumn = string.IsNullOrEmpty(strTableName) ? f.Name : strTableName + "." + f.Name;
                conds.Add(strColumn + "=" + rs.Application.BindValue(f.Value));
            }
            if (conds.Count == 0)
                return;
            string strCond = string.Join(" AND ", conds.ToArray());
            strWhere = string.IsNullOrEmpty(strWhere) ? "WHERE " + strCond : strWhere + " AND " + strCond;
        }
    }
}
