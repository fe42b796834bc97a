/*
 * Concrete SYSTTABLE row type adding a name that falls back from TABLENAMECASE to TABLENAME, and
 * static helpers that list table columns by running the GetColumnsInTables query text through the
 * data connection.
 */
using System;
using System.Collections.Generic;
using DalteRia;

namespace misavia
{
  [TypedInstanceClass("SYSTTABLE", 200)]
  public class RCTable : Internal.BaseRCTable
  {
    public RCTable(IntPtr pobj) : base(pobj) 
    { }
    
    #region My - Add
    public string TableNameCase
    {
      get
      {
        string tblName;
        if (this.fldTABLENAMECASE.IsNull())
          tblName = this.fldTABLENAME.Value;
        else
          tblName = this.fldTABLENAMECASE.Value;
        return tblName;
      }
    }
    public static List<string> GetColumnsInTable(Application app, string strAppSystName,
      string strTableName, bool bIncludeTableName)
    {
      List<string> lstColumns = new List<string>();
      lstColumns.Add(strTableName);
      return GetColumnsInTables(app, strAppSystName, lstColumns, bIncludeTableName);
    }
    public static List<string> GetColumnsInTables(Application app, string strAppSystName,
      List<string> lstTableNames, bool bIncludeTableName)
    {
      List<string> lstColumns = new List<string>();
      if (lstTableNames != null && lstTableNames.Count > 0)
      {
        SqlCursor cur = null;
        string strQueryMeasurement = string.Empty;
        // Doubling single quotes keeps each name inside its SQL literal, so A'B becomes A''B; null
        // entries stay null and string.Join writes them as empty.
        List<string> lstEscapedNames = lstTableNames.ConvertAll(t => t == null ? t : t.Replace("'", "''"));
        // For A and B this gives A', 'B, which forms 'A', 'B' only if the query text wraps {1} in
        // quotes.
        string tablenames = string.Join(@"', '", lstEscapedNames.ToArray());
        string systName = strAppSystName == null ? strAppSystName : strAppSystName.Replace("'", "''");

        strQueryMeasurement = app.GetAtomText("GetColumnsInTables", AtomType.TypeQuery);
        strQueryMeasurement = string.Format(strQueryMeasurement, systName, tablenames);
        
        string colHead = string.Empty;
        // Any non-zero Execute result throws; a null or empty table list never reaches here and
        // returns an empty list.
        if (app.DataConnection.Execute(strQueryMeasurement, out cur) == 0)
        {
          using (cur)
          {
            string colName;
            while (cur.Next() == 0)
            {
              if (bIncludeTableName)
              {
                // Set only when requested, else colHead stays empty; a row with TABLENAME ORDERS,
                // empty COLPHYSNAME and COLNAME ID yields ORDERS.ID.
                colHead = cur.GetColumnValue("TABLENAME") + ".";
              }
              colName = cur.GetColumnValue("COLPHYSNAME");
              if (string.IsNullOrEmpty(colName))
                lstColumns.Add(colHead + cur.GetColumnValue("COLNAME"));
              else
                lstColumns.Add(colHead + colName);
            }
          }
        }
        else
          throw new ApplicationException("Cannot Load the List of Columns!!!");
      }
      
      return lstColumns;
    }
    #endregion
  }
}
