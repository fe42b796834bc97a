/*
 * Gives typed access to rows of the SYSTTABLE rowset definition and runs a query that lists the
 * columns of named tables. BaseRCTable supplies lookup and creation helpers and one typed property
 * per field. RCTable adds a display-name fallback and the static column query. The query text
 * comes from the application's atom table, gets the escaped system name and table list substituted
 * in, and runs on the application's data connection. Each fetched row becomes one column entry,
 * optionally qualified by table name and expanded for caller-supplied aliases.
 */
using System;

namespace sollazo.Internal
{
    #region BaseRCTable
    [DalteRia.TypedInstanceClass("SYSTTABLE", 100)]
    public abstract class BaseRCTable : DalteRia.TypedRowsetBase
    {

        /// <summary>
        /// Looks the definition up by name in the application's rowset definitions on every call;
        /// nothing is cached.
        /// </summary>
        static public DalteRia.RowsetDef GetDefinition(DalteRia.Application app)
        {
            return app.RowsetDefs["SYSTTABLE"];
        }
        /// <summary>
        /// Creates through the definition's rowset collection, so the runtime type is whatever the
        /// factory maps SYSTTABLE to; the as-cast yields null when that type isn't an RCTable.
        /// </summary>
        static public RCTable Create(DalteRia.Application app)
        {
            return app.RowsetDefs["SYSTTABLE"].Rowsets.Create() as RCTable;
        }
        /// <summary>
        /// Creates a rowset of the given type by briefly remapping SYSTTABLE to it in the typed
        /// instance factory, then putting the previous mapping back.
        /// </summary>
        static protected RCTable Create(DalteRia.Application app, Type type)
        {
            DalteRia.Rowset rs;
            DalteRia.RowsetDef rowsetDef = app.RowsetDefs["SYSTTABLE"];
            DalteRia.TypedInstanceFactory typedfac = app.GetObjFactory(typeof(DalteRia.Rowset)) as DalteRia.TypedInstanceFactory;
            Type prevType = typedfac.GetTypeAssociateWithRowsetDef(rowsetDef);
            typedfac.AddRowsetDef(rowsetDef, type);
            try
            {
                rs = rowsetDef.Rowsets.Create();
            }
            finally
            {
                // Runs in finally so the previous mapping is restored even when Create throws;
                // without it, later creations in the whole application would keep producing the
                // temporary type.
                typedfac.AddRowsetDef(rowsetDef, prevType);
            }
            // Null when the given type doesn't derive from RCTable.
            return rs as RCTable;
        }

        /// <summary>
        /// Hands the native object pointer and the list of field names to the base rowset; each
        /// property below reads one of these names from Fields.
        /// </summary>
        public BaseRCTable(IntPtr pobj)
            : base(pobj, new string[] { 
			    "APPSYSTNAME",
			    "SECTFULLPATH",
			    "TABLENAME",
			    "TABLENAMECASE",
			    "TABLESDESC",
			    "TABLEPREFIX",
			    "TABLESUFFIX",
			    "TABLEAUTHOR",
			    "TABLEVERSION",
			    "TABLECREATION",
			    "TABLEMODIF",
			    "TABLETYPE",
			    "TABLEDESC"
			    })
        {
        }

        /// <summary>
        /// The as-cast yields null rather than throwing if the field exists but is not a string
        /// field; the same holds for every property below with its own field type.
        /// </summary>
        public DalteRia.FieldString fldAPPSYSTNAME
        {
            get { return this.Fields["APPSYSTNAME"] as DalteRia.FieldString; }
        }
        public DalteRia.FieldString fldSECTFULLPATH
        {
            get { return this.Fields["SECTFULLPATH"] as DalteRia.FieldString; }
        }
        public DalteRia.FieldString fldTABLENAME
        {
            get { return this.Fields["TABLENAME"] as DalteRia.FieldString; }
        }
        public DalteRia.FieldString fldTABLENAMECASE
        {
            get { return this.Fields["TABLENAMECASE"] as DalteRia.FieldString; }
        }
        public DalteRia.FieldString fldTABLESDESC
        {
            get { return this.Fields["TABLESDESC"] as DalteRia.FieldString; }
        }
        public DalteRia.FieldString fldTABLEPREFIX
        {
            get { return this.Fields["TABLEPREFIX"] as DalteRia.FieldString; }
        }
        public DalteRia.FieldString fldTABLESUFFIX
        {
            get { return this.Fields["TABLESUFFIX"] as DalteRia.FieldString; }
        }
        public DalteRia.FieldString fldTABLEAUTHOR
        {
            get { return this.Fields["TABLEAUTHOR"] as DalteRia.FieldString; }
        }
        public DalteRia.FieldString fldTABLEVERSION
        {
            get { return this.Fields["TABLEVERSION"] as DalteRia.FieldString; }
        }
        /// <summary>
        /// The creation and modification stamps are date-time fields; TABLETYPE below is an integer
        /// that RepTable compares against sdTableType values.
        /// </summary>
        public DalteRia.FieldDateTime fldTABLECREATION
        {
            get { return this.Fields["TABLECREATION"] as DalteRia.FieldDateTime; }
        }
        public DalteRia.FieldDateTime fldTABLEMODIF
        {
            get { return this.Fields["TABLEMODIF"] as DalteRia.FieldDateTime; }
        }
        public DalteRia.FieldInt fldTABLETYPE
        {
            get { return this.Fields["TABLETYPE"] as DalteRia.FieldInt; }
        }
        public DalteRia.FieldString fldTABLEDESC
        {
            get { return this.Fields["TABLEDESC"] as DalteRia.FieldString; }
        }
    }
    #endregion BaseRCTable
}

namespace sollazo
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    [DalteRia.TypedInstanceClass("SYSTTABLE", 200)]
    public class RCTable : Internal.BaseRCTable
    {

        public RCTable(IntPtr pobj)
            : base(pobj)
        {
        }     

        public string TableNameCase
        {
            // Prefers TABLENAMECASE and falls back to TABLENAME only when TABLENAMECASE is null;
            // an empty but non-null TABLENAMECASE is still returned as is.
            get { return (fldTABLENAMECASE.IsNull()) ? fldTABLENAME.Value : fldTABLENAMECASE.Value; }
        }

        /// <summary>
        /// Wraps the single table name in a one-item list and passes no alias map, so results are
        /// only plain column names or TABLE.COL.
        /// </summary>
        static public List<string> GetColumnsInTable(DalteRia.Application app, string strAppSystName, string strTableName, bool bIncludeTableName, bool bPhyscialName)
        {
            List<string> lstColumns = new List<string>();
            lstColumns.Add(strTableName);
            return GetColumnsInTables(app, strAppSystName, lstColumns, null, bIncludeTableName, bPhyscialName);
        }

        /// <summary>
        /// Returns an empty list without querying when lstTableNames is null or empty; aliases are
        /// applied only when bIncludeTableName is true and the alias map has entries.
        /// </summary>
        static public List<string> GetColumnsInTables(DalteRia.Application app, string strAppSystName, List<string> lstTableNames, 
                                                        Dictionary<string, List<string>> dicTableAlias,
                                                        bool bIncludeTableName, bool bPhysicalName)
        {
            List<string> lstAllCols = new List<string>();
                        
            Dictionary<string, List<string>> dic = null;
            List<string> lstColForCurTable;
                                    
            DalteRia.SqlCursor cursor;

            string strTableName = string.Empty;
            bool bAddAlias = false;

            if (lstTableNames != null && lstTableNames.Count > 0)
            {
                if (bIncludeTableName && dicTableAlias != null && dicTableAlias.Count > 0)
                {
                    bAddAlias = true;
                    dic = new Dictionary<string, List<string>>();
                }

                // Doubles each single quote and joins with quote-comma-quote, e.g. ORDERS and O'K
                // become ORDERS', 'O''K; the result carries no outer quotes of its own, and null
                // entries render as empty text.
                string strJoinTable = string.Join("', '", lstTableNames.Select(t => t == null ? null : t.Replace("'", "''")).ToArray());

                // The statement text is read from the application's SQLCOMMAND atoms; {0} receives
                // the escaped system name and {1} the joined table list.
                string strSql = app.GetAtomText("GetColumnsInTables", DalteRia.AtomType.SQLCOMMAND);
                strSql = string.Format(strSql, strAppSystName == null ? null : strAppSystName.Replace("'", "''"), strJoinTable);

                // Only a zero result reads rows; any other result throws ApplicationException
                // below.
                if (app.DataConnection.Execute(strSql, out cursor) == 0)
                {
                    // The cursor is disposed once every row has been fetched, before the alias
                    // expansion runs.
                    using (cursor)
                    {
                        
                        // A zero return from Fetch means a row was read; any other value ends the
                        // loop.
                        while (cursor.Fetch() == 0)
                        {
                            string strColText = "";
                            if (bPhysicalName)
                            {
                                strColText = cursor.GetColumnValue("COLPHYSNAME");
                            }
                            // Falls back to COLNAME when the physical name wasn't requested or
                            // came back empty.
                            if (string.IsNullOrEmpty(strColText))
                            {
                                strColText = cursor.GetColumnValue("COLNAME");
                            }
                            if (bIncludeTableName)
                            {
                                strTableName = cursor.GetColumnValue("TABLENAME");
                                lstAllCols.Add(strTableName + "." + strColText);
                            }
                            else
                            {
                                lstAllCols.Add(strColText);
                            }
                            // Collects column names per TABLENAME so each alias can later be
                            // expanded with its table's columns; strTableName is always set here
                            // because aliases require bIncludeTableName.
                            if (bAddAlias)
                            {
                                if (!dic.ContainsKey(strTableName))
                                {
                                    lstColForCurTable = new List<string>();
                                    dic.Add(strTableName, lstColForCurTable);
                                }
                                else
                                {
                                    lstColForCurTable = dic[strTableName];
                                }
                                lstColForCurTable.Add(strColText);
                            }
                        }
                    }

                    // For each table in the alias map that returned columns, every alias gets
                    // every column, e.g. ORDERS with aliases o and o2 and columns ID, QTY yields
                    // o.ID, o.QTY, o2.ID, o2.QTY.
                    if (bAddAlias)
                    {
                        List<string> colTemp = new List<string>();
                        foreach (string tableName in dicTableAlias.Keys)
                        {
                            // Keys are matched against the TABLENAME values from the cursor with
                            // the dictionary's default case-sensitive comparison, so aliases given
                            // under a differently cased name are skipped.
                            if (dic.ContainsKey(tableName))
                            {
                                foreach (string strAlias in dicTableAlias[tableName])
                                {
                                    lstColForCurTable = dic[tableName];
                                    foreach (string colName in lstColForCurTable)
                                    {                                        
                                        colTemp.Add(strAlias + "." + colName);
                                    }
                                }
                            }
                        }
                        if(colTemp.Count > 0)
                        {
                            // Alias-qualified names go in front of the TABLE.COL entries, which
                            // keep their fetch order.
                            lstAllCols.InsertRange(0, colTemp);
                        }
                    }
                }
                else
                {
                    throw new ApplicationException("Cannot Load the List of Columns!!!");
                }
            }
            return lstAllCols;
        }
    }
}
