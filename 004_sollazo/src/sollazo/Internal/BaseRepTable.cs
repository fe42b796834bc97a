/*
 * Edits a table definition held as a rowset tree rooted at SYSTTABLE, with column, index,
 * index-column, foreign-key and foreign-key-column nodes. BaseRepTable resolves each node's
 * definition and current rowset, and RepTable adds the save, delete and move rules. Before saving
 * it marks the root modified when child lists changed, rejects a table whose columns are all
 * deleted, warns about a missing primary key or about foreign keys on non-tables, rewrites index
 * and foreign-key references to renamed columns, and then checks each column against SYSTCOL.
 * Deletion is validated by a reference check against MODGRP.
 */
using System;

namespace sollazo.Internal
{
    #region BaseRepTable
    [DalteRia.TypedInstanceClass("TABLE", 100)]
    public abstract class BaseRepTable : sollazo.BusinessObjets.StudioTypedRowsetTreeBase
    {

        static public DalteRia.RowsetTreeDef GetDefinition(DalteRia.Application app)
        {
            return app.RowsetTreeDefs["TABLE"];
        }
        static public RepTable Create(DalteRia.Application app)
        {
            return app.RowsetTreeDefs["TABLE"].RowsetTrees.Create() as RepTable;
        }
        /// <summary>
        /// Creates the tree with the given type by temporarily remapping TABLE in the typed
        /// instance factory and restoring the previous mapping in finally, so an exception in
        /// Create doesn't leave the temporary type registered.
        /// </summary>
        static protected RepTable Create(DalteRia.Application app, Type type)
        {
            DalteRia.RowsetTree rs;
            DalteRia.RowsetTreeDef rowsetTreeDef = app.RowsetTreeDefs["TABLE"];
            DalteRia.TypedInstanceFactory typedfac = app.GetObjFactory(typeof(DalteRia.RowsetTree)) as DalteRia.TypedInstanceFactory;
            Type prevType = typedfac.GetTypeAssociateWithRowsetTreeDef(rowsetTreeDef);
            typedfac.AddRowsetTreeDef(rowsetTreeDef, type);
            try
            {
                rs = rowsetTreeDef.RowsetTrees.Create();
            }
            finally
            {
                typedfac.AddRowsetTreeDef(rowsetTreeDef, prevType);
            }
            return rs as RepTable;
        }

        /// <summary>
        /// This and each node-definition lookup below return null when the application has no TABLE
        /// tree definition, otherwise whatever FindNode yields for the node name.
        /// </summary>
        static public DalteRia.RowsetTreeDefNode GetTableNodeDefinition(DalteRia.Application app)
        {
            DalteRia.RowsetTreeDef rowsetTreeDef = BaseRepTable.GetDefinition(app);
            return (rowsetTreeDef == null) ? null : rowsetTreeDef.FindNode("SYSTTABLE");
        }
        /// <summary>
        /// The root rowset holds the SYSTTABLE row; the as-cast gives null if its runtime type
        /// isn't RCTable.
        /// </summary>
        public RCTable rsTable
        {
            get { return this.RootRowset as RCTable; }
        }
        static public DalteRia.RowsetTreeDefNode GetTableColumnNodeDefinition(DalteRia.Application app)
        {
            DalteRia.RowsetTreeDef rowsetTreeDef = BaseRepTable.GetDefinition(app);
            return (rowsetTreeDef == null) ? null : rowsetTreeDef.FindNode("SYSTTABLECOL");
        }
        /// <summary>
        /// Child-node properties look the node up by name on every access and return
        /// GetCurrentRowset's rowset for it, cast to the typed class.
        /// </summary>
        public RCTableColumn rsTableColumn
        {
            get { return this.GetCurrentRowset(this.RowsetTreeDef.FindNode("SYSTTABLECOL")) as RCTableColumn; }
        }
        static public DalteRia.RowsetTreeDefNode GetTableIndexNodeDefinition(DalteRia.Application app)
        {
            DalteRia.RowsetTreeDef rowsetTreeDef = BaseRepTable.GetDefinition(app);
            return (rowsetTreeDef == null) ? null : rowsetTreeDef.FindNode("SYSTTABLEIND");
        }
        public RCTableIndex rsTableIndex
        {
            get { return this.GetCurrentRowset(this.RowsetTreeDef.FindNode("SYSTTABLEIND")) as RCTableIndex; }
        }
        static public DalteRia.RowsetTreeDefNode GetTableIndexColumnNodeDefinition(DalteRia.Application app)
        {
            DalteRia.RowsetTreeDef rowsetTreeDef = BaseRepTable.GetDefinition(app);
            return (rowsetTreeDef == null) ? null : rowsetTreeDef.FindNode("SYSTTABLEINDCOL");
        }
        public RCTableIndexColumn rsTableIndexColumn
        {
            get { return this.GetCurrentRowset(this.RowsetTreeDef.FindNode("SYSTTABLEINDCOL")) as RCTableIndexColumn; }
        }
        static public DalteRia.RowsetTreeDefNode GetTableForeignKeyNodeDefinition(DalteRia.Application app)
        {
            DalteRia.RowsetTreeDef rowsetTreeDef = BaseRepTable.GetDefinition(app);
            return (rowsetTreeDef == null) ? null : rowsetTreeDef.FindNode("SYSTTABLEFK");
        }
        public RCTableForeignKey rsTableForeignKey
        {
            get { return this.GetCurrentRowset(this.RowsetTreeDef.FindNode("SYSTTABLEFK")) as RCTableForeignKey; }
        }
        static public DalteRia.RowsetTreeDefNode GetTableForeignKeyColumnNodeDefinition(DalteRia.Application app)
        {
            DalteRia.RowsetTreeDef rowsetTreeDef = BaseRepTable.GetDefinition(app);
            return (rowsetTreeDef == null) ? null : rowsetTreeDef.FindNode("SYSTTABLEFKCOL");
        }
        public RCTableForeignKeyColumn rsTableForeignKeyColumn
        {
            get { return this.GetCurrentRowset(this.RowsetTreeDef.FindNode("SYSTTABLEFKCOL")) as RCTableForeignKeyColumn; }
        }
        public BaseRepTable(IntPtr pobj)
            : base(pobj)
        {
        }
    }
    #endregion BaseRepTable
}

namespace sollazo
{
    [DalteRia.TypedInstanceClass("TABLE", 200)]
    public class RepTable : Internal.BaseRepTable
    {
        public RepTable(IntPtr pobj)
            : base(pobj)
        {
        }
        
        /// <summary>
        /// Same lookups as BaseRepTable's properties of the same names; calls made through a
        /// RepTable reference resolve to these.
        /// </summary>
        public RCTable rsTable
        {
            get { return this.RootRowset as RCTable; }
        }
        public RCTableColumn rsTableColumn
        {
            get { return this.GetCurrentRowset(this.RowsetTreeDef.FindNode("SYSTTABLECOL")) as RCTableColumn; }
        }
        public RCTableIndex rsTableIndex
        {
            get { return this.GetCurrentRowset(this.RowsetTreeDef.FindNode("SYSTTABLEIND")) as RCTableIndex; }
        }
        public RCTableIndexColumn rsTableIndexColumn
        {
            get { return this.GetCurrentRowset(this.RowsetTreeDef.FindNode("SYSTTABLEINDCOL")) as RCTableIndexColumn; }
        }
        public RCTableForeignKey rsTableForeignKey
        {
            get { return this.GetCurrentRowset(this.RowsetTreeDef.FindNode("SYSTTABLEFK")) as RCTableForeignKey; }
        }
        public RCTableForeignKeyColumn rsTableForeignKeyColumn
        {
            get { return this.GetCurrentRowset(this.RowsetTreeDef.FindNode("SYSTTABLEFKCOL")) as RCTableForeignKeyColumn; }
        }

        /// <summary>
        /// Reports whether any undeleted line of rs has an undeleted line in its first child rowset
        /// whose COLNAME equals strColName. It selects lines and reads through the FieldDef, which
        /// reads the selected line, then puts both current-line positions back unless they were -1,
        /// so callers see their selection unchanged.
        /// </summary>
        private bool IsColumnUsedByChildRowset( DalteRia.Rowset rs, string strColName )
        {
            bool bChildRow = false;
            DalteRia.Rowset rsCurTableCols;
            DalteRia.FieldDef fldColName;
            int ixLoop = 0;
            int ixLoop2;
            int iSaveLinePos = rs.CurrentLine;
            // Both loops test bChildRow in their condition, so scanning stops at the first match.
            for (; ixLoop < rs.LineCount && bChildRow == false; ixLoop++)
            {
                rs.SelectLine(ixLoop, false, false);
                if (rs.LineState != DalteRia.LineState.LineStateDeleted)
                {
                    // Read after selecting the parent line; COLNAME is resolved through this
                    // child's definition and read from whichever child line is selected next.
                    rsCurTableCols = rs.ChildRowsets[0]; 
                    fldColName = rsCurTableCols.RowsetDef.FieldDefs["COLNAME"];
                    ixLoop2 = 0;
                    int iSavedCurTableCols = rsCurTableCols.CurrentLine;
                    for (; ixLoop2 < rsCurTableCols.LineCount && bChildRow == false; ixLoop2++)
                    {
                        rsCurTableCols.SelectLine(ixLoop2, false, false);
                        if (rsCurTableCols.LineState != DalteRia.LineState.LineStateDeleted)
                        {
                            if (fldColName.Value == strColName)
                            {
                                bChildRow = true;
                            }
                        }
                    }
                    // A saved position of -1 means there was no current line, in which case
                    // nothing is reselected.
                    if (iSavedCurTableCols != -1 && rsCurTableCols.CurrentLine != iSavedCurTableCols)
                    {
                        rsCurTableCols.SelectLine(iSavedCurTableCols, false, false);
                    }
                }                
            }
            if(iSaveLinePos != -1 && rs.CurrentLine != iSaveLinePos)
            {
                rs.SelectLine(iSaveLinePos, false, false);
            }
            return bChildRow;
        }

        /// <summary>
        /// Returns the index-usage message when the column is used in child rowset 1, else the
        /// foreign-key message when used in child rowset 2, else an empty string; if both apply
        /// only the index message is returned.
        /// </summary>
        public string CheckColIndexesAndFKs(DalteRia.FieldDef fldColName, DalteRia.Rowset rsTable)
        {
            string strErrMsgId = string.Empty;
            if (IsColumnUsedByChildRowset(rsTable.ChildRowsets[1], fldColName.Value))
            {
                strErrMsgId = this.Application.GetAtomText("COL_USED_BY_INDEX", DalteRia.AtomType.ErrorMessage);
            }
            else if (IsColumnUsedByChildRowset(rsTable.ChildRowsets[2], fldColName.Value))
            {
                strErrMsgId = this.Application.GetAtomText("COL_USED_BY_FK", DalteRia.AtomType.ErrorMessage);
            }
            return strErrMsgId;
        }
        /// <summary>
        /// Renames references from strOrgColName to strNewColName in the first child list of every
        /// undeleted line of rs. Unlike the check above it reads and writes by line index through
        /// GetChild, GetValue and SetValue instead of selecting lines, and leaves deleted child
        /// lines untouched.
        /// </summary>
        private void RenameColumnUsedByChildRowset( DalteRia.Rowset rs, string strOrgColName, string strNewColName )
        {
            {
                DalteRia.Rowset rsChildren;
                DalteRia.Field fldColName;

                for (int ixLoop = 0; ixLoop < rs.LineCount; ixLoop++)
                {
                    if (rs.ThisLineState(ixLoop) != DalteRia.LineState.LineStateDeleted)
                    {
                        rsChildren = rs.GetChild(0, ixLoop, true, false);
                        fldColName = rsChildren.Fields["COLNAME"];
                        for (int ixLoop2 = 0; ixLoop2 < rsChildren.LineCount; ixLoop2++)
                        {
                            if (rsChildren.ThisLineState(ixLoop2) != DalteRia.LineState.LineStateDeleted)
                            {
                                if (fldColName.GetValue(ixLoop2, false) == strOrgColName)
                                {
                                    fldColName.SetValue(ixLoop2, false, strNewColName);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// For each modified column line whose COLNAME differs from COLNAME_LOGICAL, rewrites index
        /// and foreign-key column references from the old name to the logical one, e.g. COLNAME
        /// CUSTID with logical CUSTOMER_ID turns every undeleted index or FK column named CUSTID
        /// into CUSTOMER_ID. The column line's own COLNAME is not changed here.
        /// </summary>
        private void RenameColIndexesAndFKs()
        {
            RCTable rsTable = this.rsTable;
            RCTableColumn rsTableCol = this.rsTableColumn;
            DalteRia.Field fldColName = rsTableCol.fldCOLNAME;
            DalteRia.Field fldColNameLogical = rsTableCol.fldCOLNAME_LOGICAL;   //The logical name can be modified by the user.
            {               
                string strColName;
                string strColNameLogical;
                int iCount = rsTableCol.LineCount; 
                for (int ixLoop = 0; ixLoop < iCount; ixLoop++)
                {
                    // Only lines in LS_Modified state are considered; inserted and deleted lines
                    // are skipped.
                    if (rsTableCol.ThisLineState(ixLoop) == DalteRia.LineState.LS_Modified)
                    {
                        strColName = fldColName.GetValue(ixLoop, false);
                        strColNameLogical = fldColNameLogical.GetValue(ixLoop, false);
                        if (strColName != strColNameLogical)
                        {
                            RenameColumnUsedByChildRowset(rsTable.ChildRowsets[1], strColName, strColNameLogical);
                            RenameColumnUsedByChildRowset(rsTable.ChildRowsets[2], strColName, strColNameLogical);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Checks that each undeleted column's logical name exists as a SYSTCOL entry of the same system,
        /// limited to the table's section. Stops at the first missing column and reports it. With
        /// no column lines it returns false.
        /// </summary>
        private bool SaveTableColIntegrity()
        {
            DalteRia.Toolkit.CheckIntegrity checkIntegrity;
            string strWhereClause;
            int ixLoop;
            bool bRet = false;
            checkIntegrity = new DalteRia.Toolkit.CheckIntegrity(this.Application.DataConnection);
            if( this.rsTableColumn.LineCount > 0 )
            {
                // The selection is saved here and restored at the end because the loop below
                // selects every line in turn.
                this.rsTableColumn.SaveLinePos();
                ixLoop = 0;
                // Limits the SYSTCOL lookup to the table's section; the text is passed to the
                // check as an extra condition starting with AND.
                strWhereClause = string.Format(" AND ({0})", this.BuildWhereClauseFromCurSection(this.rsTable.fldSECTFULLPATH.Value));;
                do
                {
                    this.rsTableColumn.SelectLine(ixLoop, false, false);
                    // A deleted line counts as passing; otherwise the pair of the table's system
                    // name and the line's logical column name must exist in SYSTCOL.
                    bRet = this.rsTableColumn.LineState == DalteRia.LineState.LineStateDeleted || checkIntegrity.IsItemExist( this.rsTableColumn, "SYSTCOL", new String[] { "APPSYSTNAME", "COLNAME" }, 
				                                                                         new DalteRia.FieldDef[] { this.rsTable.fldAPPSYSTNAME.FieldDef, this.rsTableColumn.fldCOLNAME_LOGICAL.FieldDef }, 
																                         strWhereClause );
                    ixLoop++;
                } while (ixLoop < this.rsTableColumn.LineCount && bRet != false );
                
                // The loop ended with the failing line still selected, so the COLNAME in the
                // message is that line's, read before the position is restored.
                if(!bRet)
                {
                    this.AddError(string.Format(this.Application.GetAtomText("ERR_TABLE_COLUMN_DOESNT_EXIST", 
                        DalteRia.AtomType.ErrorMessage), this.rsTableColumn.fldCOLNAME.Value));
                }

                this.rsTableColumn.RestoreLinePos(true);
            }
            return bRet;
        }

        /// <summary>
        /// Asks the integrity form whether MODGRP rows reference this table by APPSYSTNAME and
        /// TABLENAME, passing SECTFULLPATH, MODNAME and GRPNAME plus two message texts; the form's
        /// result is returned and the form is disposed afterwards.
        /// </summary>
        private bool DeleteTableIntegrity()
        {
            bool bRet;
            using (frmIntegrityTable uFrm = new frmIntegrityTable(this.Application))
            {
                bRet = uFrm.IsRefencedBy(this.rsTable, "MODGRP",
					new String[] { "APPSYSTNAME", "TABLENAME" },
                	new String[] { "SECTFULLPATH", "MODNAME", "GRPNAME" },
                	this.Application.GetAtomText("txtIntegrityTable", DalteRia.AtomType.Message),
                	this.Application.GetAtomText("txtIntegrityTableUsedByGroups", DalteRia.AtomType.Message));
            }
            return bRet;
        }

        /// <summary>
        /// Deletion passes exactly when the MODGRP reference check returns true.
        /// </summary>
        public override bool ValidateBeforeDelete()
        {
			return DeleteTableIntegrity();
		}

        public override bool ValidateBeforeSave()
        {
            RCTable rsTable;
            RCTableColumn rsTableColumn;
            RCTableIndex rsTableIndex;
            RCTableForeignKey rsTableFK;
            string strErrText;
            int SaveLinePos;
            bool bIsValid = true;

            rsTable = this.rsTable;
            rsTableColumn = this.rsTableColumn;
            rsTableIndex = this.rsTableIndex;
            rsTableFK = this.rsTableForeignKey;

            // Inserted table lines keep their insert state; any other line becomes LS_Modified
            // when a column, index or foreign-key list changed, even if no table field did.
            if (rsTable.LineState != DalteRia.LineState.LineState_Insert)
            {
                if (rsTableColumn.IsModified() || rsTableIndex.IsModified() || rsTableFK.IsModified())
                   rsTable.LineState = DalteRia.LineState.LS_Modified;
            }

            // An empty column list also lands here, since both counts are then 0, so the integrity
            // check below is not reached with no column lines.
            if (rsTableColumn.LineCount == rsTableColumn.DeletedLineCount)
            {
                strErrText = this.Application.GetAtomText("TABLE_AT_LEAST_1_COL", DalteRia.AtomType.ErrorMessage);
                this.Application.Errors.Add(0, DalteRia.ErrorLevel.EL_VALIDATION_ERROR, strErrText, this.RowsetTreeDef.Name, DalteRia.ObjType.otyRowsetDef, this);
                bIsValid = false;
            }
            else
            {
                bool bIsTable = false;
                if( !rsTable.fldTABLETYPE.IsNull())
                {
                    int? iTableType = rsTable.fldTABLETYPE.ValueAsInt;
                    // Only a TABLETYPE equal to sdTableType_Table counts as a table; null or other
                    // types skip the primary-key check and count as non-tables for the foreign-key
                    // warning.
                    if (iTableType == (int)sollazo.sdTableType.sdTableType_Table && iTableType != null )
                    {
                        bIsTable = true;
                        SaveLinePos = rsTableIndex.CurrentLine;
                        // A non-zero FindValue result means no index line has INDEXTYPE 3 and only
                        // adds a warning, which leaves the save valid; when found, the index
                        // selection that FindValue may have moved is put back.
                        if (rsTableIndex.FindValue(false, "INDEXTYPE", "3") != 0)
                        {
                            strErrText = this.Application.GetAtomText("NO_PRIM_KEY_WARNING", DalteRia.AtomType.Message);
                            this.Application.Errors.Add(0, DalteRia.ErrorLevel.ERROR_LEVEL_WARNING, strErrText, this.RowsetTreeDef.Name, DalteRia.ObjType.otyRowsetDef, this);
                        }
                        else if (rsTableIndex.CurrentLine != SaveLinePos && SaveLinePos != -1)
                        {
                            rsTableIndex.SelectLine(SaveLinePos, false, false);
                        }
                    }
                }

                // LineCount includes deleted lines, as the comparison with DeletedLineCount above
                // shows, so even deleted foreign keys trigger this warning on a non-table.
                if (!bIsTable && rsTableFK.LineCount != 0)
                {
                    strErrText = this.Application.GetAtomText("FK_IS_NOT_SUPPORTED_WITH_VIEW_WARNING", DalteRia.AtomType.Message);
                    this.Application.Errors.Add(0, DalteRia.ErrorLevel.ERROR_LEVEL_WARNING, strErrText, this.RowsetTreeDef.Name, DalteRia.ObjType.otyRowsetDef, this);
                }
            }
           
            if (bIsValid)
            {
                // References are renamed before the integrity check, so they are already rewritten
                // when that check then fails.
                RenameColIndexesAndFKs();
                bIsValid = SaveTableColIntegrity();
            }

            if (!bIsValid)
            {
                // Takes the message of the most recently added application error, relying on the
                // failing step above having added the last one.
                this.ErrValidationInfos.SetError(this.Application.Errors[this.Application.Errors.Count - 1].Msg, null);
            }
            else
            {
                this.ErrValidationInfos.Clear();
            }

            return bIsValid;
        }

        /// <summary>
        /// Moves within the same system through ProMoveComponent, passing the system name, the
        /// table name and arrDestPK[1][1]; any other destination goes to the base Move.
        /// </summary>
        public override bool Move(string[][] arrDestPK)
        {
            RCTable rsTable = this.rsTable;
            return (this.DestIsIntraSystem(arrDestPK)) ? base.ProMoveComponent(SCUtil.ComponentTypeE.CT_Table,
                                                                                    rsTable.fldAPPSYSTNAME.Value, rsTable.fldTABLENAME.Value,
                                                                                    arrDestPK[1][1]) : base.Move(arrDestPK);
        }
    }
}
