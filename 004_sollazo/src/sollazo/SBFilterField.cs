/*
 * Lets the user filter rows of the FILTERFIELD rowset definition by table. The TABLENAME_FILTER
 * field turns into a subquery on SYSTTABLECOL for SQL where clauses and becomes TABLENAME in
 * filter clauses. InitializeFilter loads the table choices.
 */
using System;
using DalteRia;
namespace sollazo
{
	/// <summary>
	/// Summary description for SBFilterField.
	/// </summary>
	internal class SBFilterField : DalteRia.Framework.Window.SBFilter
	{
		public SBFilterField()
			:base(DalteRia.Application.GetApplication().RowsetDefs["FILTERFIELD"], false)
		{
		}
		protected override string BuildFieldWhereClause(FieldDef fld, string strValue, string strOperator)
		{
			string strWhereCol;
			if (fld.Name == "TABLENAME_FILTER")
			{
				// Operator and value are concatenated with no separator, so "=" and "'T1'" give
				// COLNAME IN (SELECT COLNAME FROM SYSTTABLECOL WHERE TABLENAME ='T1').
				strWhereCol = "COLNAME IN (SELECT COLNAME FROM SYSTTABLECOL WHERE TABLENAME " + strOperator + strValue + ")";
			}
			else
			{
				strWhereCol = base.BuildFieldWhereClause(fld, strValue, strOperator);
			}
			return strWhereCol;
		}
		protected override string BuildFieldFilterClause(DalteRia.FieldDef fldDef, string strValue, string strOperator)
		{
			string strFilterCol = base.BuildFieldFilterClause(fldDef, strValue, strOperator);
			if (strFilterCol.Contains("TABLENAME_FILTER"))
			{
				// All occurrences are rewritten so the filter refers to the real TABLENAME column.
				strFilterCol = strFilterCol.Replace("TABLENAME_FILTER", "TABLENAME");
			}
			return strFilterCol;
		}
		public void InitializeFilter(string strSystemName, string strSectFullPath)
		{
			FieldDef fldDefTableNameFilter = m_rowsetDefParam.FieldDefs["TABLENAME_FILTER"];
			frmRepEditorChildRowset.BuildTableListV(fldDefTableNameFilter, strSystemName, strSectFullPath);
			FieldDef fldDefTableName = m_rowsetDefParam.FieldDefs[7];
			// The field at index 7 shares the same list object as TABLENAME_FILTER, so their
			// choices always match.
			fldDefTableName.ChoiceList.List = fldDefTableNameFilter.ChoiceList.List;
		}
	}
}
