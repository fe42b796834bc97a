using System;
using DalteRia;
using sdProtec;
using sdprotec2;

using misavia.BusinessObjets;

namespace misavia
{
	/// <summary>
	/// DalteRia typed row tree class 'TABLE' (200).<para/>

	/// MisaVia file<para/>

	/// SD File catalog
	/// </summary>
	[TypedInstanceClass("TABLE", 200)]
	public class RepTable : misavia.Internal.BaseRepTable
	{
		/// <summary>
		/// Create a <see cref="RepTable"/>
		/// </summary>
		public RepTable(IntPtr pobj) : base(pobj)
		{

		}

		/// <summary>
		/// Strongly typed document root rowset (Type is <see cref="RCTable"/>)
		/// </summary>
		public new RCTable rsTable
		{
			get
			{
				return RootRowset as RCTable;
			}
		}
		/// <summary>
		/// Strongly typed child rowset (Type is <see cref="RCTableColumn"/>)
		/// </summary>
		public new RCTableColumn rsTableColumn
		{
			get
			{
				return base.GetCurrentRowset(RowsetTreeDef.FindNode("SYSTTABLECOL")) as RCTableColumn;
			}
		}
		/// <summary>
		/// Strongly typed child rowset (Type is <see cref="RCTableIndex"/>)
		/// </summary>
		public new RCTableIndex rsTableIndex
		{
			get
			{
				return base.GetCurrentRowset(RowsetTreeDef.FindNode("SYSTTABLEIND")) as RCTableIndex;
			}
		}
		/// <summary>
		/// Strongly typed child rowset (Type is <see cref="RCTableIndexColumn"/>)
		/// </summary>
		public new RCTableIndexColumn rsTableIndexColumn
		{
			get
			{
				return base.GetCurrentRowset(RowsetTreeDef.FindNode("SYSTTABLEINDCOL")) as RCTableIndexColumn;
			}
		}
		/// <summary>
		/// Strongly typed child rowset (Type is <see cref="RCTableForeignKey"/>)
		/// </summary>
		public new RCTableForeignKey rsTableForeignKey
		{
			get
			{
				return base.GetCurrentRowset(RowsetTreeDef.FindNode("SYSTTABLEFK")) as RCTableForeignKey;
			}
		}
		/// <summary>
		/// Strongly typed child rowset (Type is <see cref="RCTableForeignKeyColumn"/>)
		/// </summary>
		public new RCTableForeignKeyColumn rsTableForeignKeyColumn
		{
			get
			{
				return base.GetCurrentRowset(RowsetTreeDef.FindNode("SYSTTABLEFKCOL")) as RCTableForeignKeyColumn;
			}
		}

		/// <summary>
		/// Does a child rowset <paramref name="rs"/> use this column <paramref name="strColName"/>. 
		/// </summary>
		/// <remarks>
		/// Helper function used by <see cref="RepTable.CheckColIndexesAndFKs(DalteRia.FieldDef, DalteRia.Rowset)"/>
		/// </remarks>
		/// <param name="rs">a child rowset. It is from <see cref="RepTable.rsTable"/> instance.</param>
		/// <param name="strColName">a column name. It is used in <see cref="RepTable.rsTableColumn"/>.</param>
		/// <returns>true if child rowset uses this column, false otherwise.</returns>
		private bool IsColumnUsedByChildRowset(Rowset rs, string strColName)
		{
			bool bexist = false;
			Rowset rssub;
			FieldDef fdefcol;

			int iInd1 = 0;
			int iInd2;
			// Both levels save the current line and restore it afterwards, because SelectLine
			// moves the cursor that callers and the UI depend on.
			int iSavedPos1 = rs.CurrentLine, iSavedPos2;
			// The scan stops at the first match; deleted parent and child lines are skipped.
			while (iInd1 < rs.LineCount && !bexist)
			{
				rs.SelectLine(iInd1, false, false);
				if (rs.LineState != LineState.lsDeleted)
				{
					// Each index or FK line is expected to hold its column list as child rowset 0,
					// with a COLNAME field.
					rssub = rs.ChildRowsets[0];
					fdefcol = rssub.RowsetDef.FieldDefs["COLNAME"];
					iInd2 = 0;
					iSavedPos2 = rssub.CurrentLine;
					while (iInd2 < rssub.LineCount && !bexist)
					{
						rssub.SelectLine(iInd2, false, false);
						if (rssub.LineState != LineState.lsDeleted && fdefcol.Value == strColName)
						{
							bexist = true;
						}
						iInd2++;
					}
					// A saved position of -1 means no line was selected, and then none is
					// restored.
					if (iSavedPos2 != -1 && rssub.CurrentLine != iSavedPos2)
					{
						rssub.SelectLine(iSavedPos2, false, false);
					}
				}
				iInd1++;
			}
			if (iSavedPos1 != -1 && rs.CurrentLine != iSavedPos1)
			{
				rs.SelectLine(iSavedPos1, false, false);
			}

			return bexist;
		}
		/// <summary>
		/// Is this column <paramref name="fldColName"/> referenced by index or FK children rowsets.
		/// </summary>
		/// <param name="fldColName"><see cref="RCTableColumn"/> field <c>COLNAME</c>.</param>
		/// <param name="rsTable"><see cref="RepTable.rsTable"/> .</param>
		/// <returns>empty string if children rowsets does not use this column, otherwise the message text.</returns>
		public string CheckColIndexesAndFKs(DalteRia.FieldDef fldColName, DalteRia.Rowset rsTable)
		{
			string res = string.Empty;

			// Child rowsets 1 and 2 of the table are taken as indexes and foreign keys. The index
			// is checked first, so a column used by both reports only the index message.
			if (IsColumnUsedByChildRowset(rsTable.ChildRowsets[1], fldColName.Value))
			{
				res = Application.GetAtomText("COL_USED_BY_INDEX", AtomType.atText);
			}
			else if (IsColumnUsedByChildRowset(rsTable.ChildRowsets[2], fldColName.Value))
			{
				res = Application.GetAtomText("COL_USED_BY_FK", AtomType.atText);
			}

			return res;
		}


		/// <summary>
		/// Modify chidren rowset to use a renamed column.
		/// </summary>
		/// <param name="rs"></param>
		/// <param name="strOrgColName"></param>
		/// <param name="strNewColName"></param>
		/// <remarks>
		/// Helper function user by <see cref="RepTable.RenameColIndexesAndFKs()"/>
		/// </remarks>
		private void RenameColumnUsedByChildRowset(Rowset rs, string strOrgColName, string strNewColName)
		{
			Rowset rssub;
			Field fcolsub;
			for (int ir = 0; ir < rs.LineCount; ir++)
			{
				// Reads and writes are done by line index instead of SelectLine, so no cursor is
				// moved here.
				if (rs.ThisLineState(ir) != LineState.lsDeleted)
				{
					rssub = rs.GetChild(0, ir, true, false);
					fcolsub = rssub.Fields["COLNAME"];
					for (int ix = 0; ix < rssub.LineCount; ix++)
					{
						if (rssub.ThisLineState(ix) != LineState.lsDeleted && fcolsub.GetValue(ix, false) == strOrgColName)
						{
							// Every live reference to the old name is replaced, including several
							// within the same index or key.
							fcolsub.SetValue(ix, false, strNewColName);
						}
					}
				}
			}
		}
		/// <summary>
		/// Modify chidren rowset (<see cref="RepTable.rsTableIndexColumn"/> and <see cref="RepTable.rsTableForeignKeyColumn"/>) to use a renamed column.
		/// </summary>
		private void RenameColIndexesAndFKs()
		{
			RCTable rs = this.rsTable;
			RCTableColumn rscol = this.rsTableColumn;
			Field fcol = rscol.fldCOLNAME;
			Field fcollog = rscol.fldCOLNAME_LOGICAL;
            int iLastCurPos = rscol.LineCount;
			string strOld, strNew;

			for (int i = 0; i < iLastCurPos; i++)
			{
				// Only modified column lines are considered; inserted lines have no old name to
				// follow.
				if (rscol.ThisLineState(i) == LineState.lsModified)
				{

					// COLNAME holds the stored name and COLNAME_LOGICAL the edited one; a
					// difference means the column was renamed.
					strOld = fcol.GetValue(i, false);
					strNew = fcollog.GetValue(i, false);
					if (strOld != strNew)
					{

						RenameColumnUsedByChildRowset(rs.ChildRowsets[1], strOld, strNew);
						RenameColumnUsedByChildRowset(rs.ChildRowsets[2], strOld, strNew);
					}
				}
			}
		}
		private bool SaveTableColIntegrity()
		{
			DalteRia.Toolkit.CheckIntegrity chk = new DalteRia.Toolkit.CheckIntegrity(Application.DataConnection);

            string strWhereF;
            int iCur2 = 0;
            bool bret = false;

			// With no columns this returns false; ValidateBeforeSave rejects that case earlier.
			if (rsTableColumn.LineCount > 0)
			{
                rsTableColumn.SaveLinePos();

                // The existence check is limited to the sections reachable from this table's
                // section.
                strWhereF = string.Format(" AND ({0})", BuildWhereClauseFromCurSection(rsTable.fldSECTFULLPATH.Value));
                do
                {
                    rsTableColumn.SelectLine(iCur2, false, false);
                    // Each non-deleted column's edited name must exist in SYSTCOL for the same
                    // system; the loop stops at the first missing one.
                    bret = rsTableColumn.LineState == LineState.lsDeleted || chk.IsItemExist(rsTableColumn, "SYSTCOL"
                       , new string[] { "APPSYSTNAME", "COLNAME" }, new FieldDef[] { rsTable.fldAPPSYSTNAME.FieldDef, rsTableColumn.fldCOLNAME_LOGICAL.FieldDef }, strWhereF);
                    iCur2++;
                } while (iCur2 < rsTableColumn.LineCount && bret);
                if (!bret)
                {
                    // The error reports the stored column name, not the edited one that failed the
                    // lookup.
                    AddError(string.Format(Application.GetAtomText("ERR_TABLE_COLUMN_DOESNT_EXIST", AtomType.atText), rsTableColumn.fldCOLNAME.Value));
                }
                rsTableColumn.RestoreLinePos(true);

            }

            return bret;
		}

		/// <summary>
		/// Validate ressource before true destroy of tables.
		/// </summary>
		private bool DeleteTableIntegrity()
		{
			bool res;
			// The dialog is disposed after the check; it lists the groups that still reference
			// this table.
			using (frmIntegrityTable frm = new frmIntegrityTable(Application))
			{
				res = frm.IsRefencedBy(rsTable, "MODGRP", new string[] { "APPSYSTNAME", "TABLENAME" },
				new string[] { "SECTFULLPATH", "MODNAME", "GRPNAME" },
				Application.GetAtomText("txtIntegrityTable", AtomType.atGenericText),
				Application.GetAtomText("txtIntegrityTableUsedByGroups", AtomType.atGenericText));
			}
			return res;
		}

		/// <summary>
		/// Validate ressource before true destroy of tables.
		/// </summary>
		public override bool ValidateBeforeDelete()
		{
			return DeleteTableIntegrity();
		}
		/// <summary>
		/// Validate ressource before save.
		/// </summary>
		/// <remarks>
		/// <list type="bullet">
		/// <item>
		/// return false on validation fail
		/// </item>
		///</list>
		///</remarks>
		public override bool ValidateBeforeSave()
		{
			RCTable rs = this.rsTable;
			RCTableColumn rscol = this.rsTableColumn;
			RCTableIndex rsi = this.rsTableIndex;
			RCTableForeignKey rsf = this.rsTableForeignKey;
			string strError;
			int iCurPos;

			bool bves = true;

			// Inserting the table row saves its children anyway, so only an existing table is
			// marked modified when a child rowset changes.
			if (rs.LineState != LineState.lsInserted)  //if TABLE is new is must be saved in the DB else the children rows, it was supposed that after new TABLE the they will be saved anyway!
			{
				if (rscol.IsModified() || rsi.IsModified() || rsf.IsModified())
				{
					rs.LineState = LineState.lsModified;
				}
			}
			// A table whose columns are all deleted, or that has none, fails; 0 == 0 counts as
			// empty.
			if (rscol.LineCount == rscol.DeletedLineCount)
			{
				strError = Application.GetAtomText("TABLE_AT_LEAST_1_COL", AtomType.atText);
				Application.Errors.Add(0, ErrorLevel.Error, strError, RowsetTreeDef.Name, ObjType.typRowsetTree, this);
				bves = false;
			}
            else
            {
                // TABLETYPE 1 is a table; any other value, including null, is handled as a view.
                if (!rs.fldTABLETYPE.IsNull() && rs.fldTABLETYPE.ValueAsInt == 1)//Table
                {
                    iCurPos = rsi.CurrentLine;
                    // A return of 0 means an INDEXTYPE 3 line was found; it moves the cursor,
                    // which is then put back.
                    if (rsi.FindValue(false, new object[] { "INDEXTYPE", "3" }) == 0)
                    {
                        if (rsi.CurrentLine != iCurPos && iCurPos != -1)
                        {
                            rsi.SelectLine(iCurPos, false, false);
                        }
                    }
                    else
                    {
                        // A missing primary key, or FKs on a view, is only a warning and does not
                        // fail validation.
                        strError = Application.GetAtomText("NO_PRIM_KEY_WARNING", AtomType.atGenericText);
                        Application.Errors.Add(0, ErrorLevel.Warning, strError, RowsetTreeDef.Name, ObjType.typRowsetTree, this);
                    }
                }
                else//A View
                {
                    if (rsf.LineCount != 0)
                    {
                        strError = Application.GetAtomText("FK_IS_NOT_SUPPORTED_WITH_VIEW_WARNING", AtomType.atGenericText);
                        Application.Errors.Add(0, ErrorLevel.Warning, strError, RowsetTreeDef.Name, ObjType.typRowsetTree, this);
                    }
                }
            }

            if (bves)
			{
				// Renaming runs before the existence check, so dependent indexes and keys follow
				// the new names even when the check then fails.
				RenameColIndexesAndFKs();
				bves = SaveTableColIntegrity();
			}

			if (!bves)
			{
				// The last application error is used as the validation message, so the failing
				// check must be the last one to add an error.
				ErrValidationInfos.SetError(Application.Errors[Application.Errors.Count - 1].Msg, null);
			}
			else
			{
				ErrValidationInfos.Clear();
			}
			return bves;
		}
		public override bool Move(string[][] arrDestPK)
		{
			RCTable rstable = rsTable;
			bool bret;

			// Within one system the table is moved as a component to the section in
			// arrDestPK[1][1]; other moves go through the base class.
			if (DestIsIntraSystem(arrDestPK))
			{
				bret = ProMoveComponent(SCUtil.ComponentTypeE.CT_Table, rstable.fldAPPSYSTNAME.Value, rstable.fldTABLENAME.Value, arrDestPK[1][1]);
			}
			else
			{
				bret = base.Move(arrDestPK);
			}

			return bret;
		}
	}
}
