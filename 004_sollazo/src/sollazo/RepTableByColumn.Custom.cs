/*
 * Reads one table's definition into this TableByColumn tree, filtered by system name, table name
 * and section.
 */
using System;

namespace sollazo
{
    [DalteRia.TypedInstanceClassAttribute("TableByColumn", 100)]
    public class RepTableByColumn : Internal.BaseRepTableByColumn
    {
        public RepTableByColumn(System.IntPtr pobj)
            : base(pobj)
        {
        }

        /// <summary>
        /// Returns true only when ReadFromDb returns 0; any other result gives false.
        /// </summary>
        public bool ReadTableDefinition(string strTableName, string strSystemName, string strSectionName)
        {
            bool bRetVal = false;

            // Builds the section part of the filter against SYSTTABLE, keyed on
            // TABLEBYCOLUMN.SECTFULLPATH, which is filled from strSectionName below.
            string strWhereClause = SCUtil.GetWhereClauseForSection(this.Application.DataConnection, strSectionName,
                "SYSTTABLE",
                "TABLEBYCOLUMN.SECTFULLPATH");


            RepTableByColumn repTableByColumn = this;
            this.RowsetTreeDef.BuildSqlCommand(true);
            // Adds a blank root row whose fields supply the bound values. The where clause reads
            // :TABLEBYCOLUMN.APPSYSTNAME and :TABLEBYCOLUMN.TABLENAME from these fields.
            repTableByColumn.rsTableByColumn.AddBlankLine();
            ((DalteRia.Field)repTableByColumn.rsTableByColumn.fldAPPSYSTNAME).Value = strSystemName;
            ((DalteRia.Field)repTableByColumn.rsTableByColumn.fldSECTFULLPATH).Value = strSectionName;
            ((DalteRia.Field)repTableByColumn.rsTableByColumn.fldTABLENAME).Value = strTableName;
            // The section clause is appended after AND, so it must be a complete condition on its
            // own.
            string strSqlWhere =
               "WHERE SYSTTABLE.APPSYSTNAME = :TABLEBYCOLUMN.APPSYSTNAME " +
               "AND SYSTTABLE.TABLENAME = :TABLEBYCOLUMN.TABLENAME AND " + strWhereClause;
            repTableByColumn.rsTableByColumn.Node.SetSelectSqlWhere(strSqlWhere);
            bRetVal = this.ReadFromDb() == 0;
            return bRetVal;

        }
    }
}
