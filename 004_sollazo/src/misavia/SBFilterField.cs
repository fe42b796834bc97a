/*
 * Builds filter conditions for the FILTERFIELD rowset definition. TABLENAME_FILTER is turned into
 * a subquery that limits COLNAME to the columns SYSTTABLECOL holds for the chosen table, and all
 * other fields use the base SBFilter clause. InitializeFilter loads the tables for the given
 * system and section into TABLENAME_FILTER and copies that list to the field at position 7, so it
 * has to run before filtering by table.
 */
using System;
using System.Windows.Forms;
using DalteRia;
using RepPPG = DalteRia.Framework.Window;

namespace misavia
{
	internal class SBFilterField : RepPPG.SBFilter
	{
		#region Constructor

		public SBFilterField() : base(DalteRia.Application.GetApplication().RowsetDefs["FILTERFIELD"], false) 
		{
		
		}

		#endregion Constructor

		#region SBFilter's overridden methods
		
		protected override string BuildFieldWhereClause(FieldDef fld, string strValue, string strOperator)
		{
			string strReturn;

			if (fld.Name == "TABLENAME_FILTER")
			{
				// FILTERFIELD has extra field for restricting field list by table
				strReturn = "COLNAME IN (SELECT COLNAME FROM SYSTTABLECOL WHERE TABLENAME " + strOperator + strValue + ")";
			}
			else
			{
				strReturn = base.BuildFieldWhereClause(fld, strValue, strOperator);
			}
			return strReturn;
		}

        protected override string BuildFieldFilterClause(FieldDef fldDef, string strValue, string strOperator)
		{
			string strReturn = base.BuildFieldFilterClause(fldDef, strValue, strOperator);
			// Every TABLENAME_FILTER in the base clause becomes TABLENAME, so the filter tests the
			// real table-name field.
			if (strReturn.Contains("TABLENAME_FILTER"))
			{
				strReturn = strReturn.Replace("TABLENAME_FILTER", "TABLENAME");
			}
			return strReturn;
		}

		#endregion SBFilter's overridden methods
		
		public void InitializeFilter( string strSystemName, string strSectFullPath)
		{
			FieldDef fldTableNameFilter = m_rowsetDefParam.FieldDefs["TABLENAME_FILTER"];
			frmRepEditorChildRowset.BuildTableListV(fldTableNameFilter, strSystemName, strSectFullPath);

            // Copy list to final TABLENAME filter field
            FieldDef fldTableName = m_rowsetDefParam.FieldDefs[7];   
            fldTableName.ChoiceList.List = fldTableNameFilter.ChoiceList.List;
		}	
	}
}
