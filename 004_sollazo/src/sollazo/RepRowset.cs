/*
 * Typed repository rowset for a group. Its root row holds the group's system, section and module,
 * table name, attribute string and DML text, and its field sub-rowset holds one line per field
 * with name, column, table, type and option bits. Save validation checks spicing references first,
 * then language info and field existence, and gathers messages into ErrValidationInfos. Delete
 * validation looks for MODCARDGRP references in the modules returned by
 * RepModule.GetListOfRangeModules. BuildDynamicRowsetDef turns the field lines into a runtime
 * RowsetDef, optionally enriched through LoadFieldDefInfo, and static helpers load a group by
 * location and list the group names a module can see.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DalteRia;
using sollazo.Internal;


using DalteRia.Framework;

using DalteRia.Framework.Window;

namespace sollazo {
    [TypedInstanceClassAttribute("GROUP", 200)]
    public class RepRowset : BaseRepRowset {


        public RepRowset(IntPtr pobj) : base(pobj) { }

        // Define all kinds of access
        // to your sub-rowsets - this makes code of the client more robust -
        // in case someone removes rowset from RowsetDef.
        // By using these simple properties you're decreasing chances
        // of getting unhandled run-time exceptions on a client side.
     
        public RCRowset rsRowset { get { return RootRowset as RCRowset; } }

        /// <summary>
        /// Each sub-rowset accessor finds its tree node by name and returns the current rowset
        /// there; the as cast yields null if that node holds another type.
        /// </summary>
        public RCRowsetLanguage rsRowsetLanguage {
            get { return GetCurrentRowset(RowsetTreeDef.FindNode("GRPMODGRPTXT")) as RCRowsetLanguage; }
        }
        public RCRowsetControl rsRowsetControl {
            get { return GetCurrentRowset(RowsetTreeDef.FindNode("GRPAPPCTL")) as RCRowsetControl; }
        }
        public RCRowsetField rsRowsetField {
            get { return GetCurrentRowset(RowsetTreeDef.FindNode("GRPAPPQUEST")) as RCRowsetField; }
        }
        public RCRowsetFieldLanguage rsRowsetFieldLanguage {
            get { return GetCurrentRowset(RowsetTreeDef.FindNode("GRPAPPQUESTTXT")) as RCRowsetFieldLanguage; }
        }



        /// <summary>
        /// Builds one OR branch per range module, each matching that module's system, section and
        /// module name, with GRPNAME bound to :GRPMODGRP.GRPNAME. It then asks frmIntegrityRowset
        /// whether MODCARDGRP rows match that filter and returns the boolean from IsRefencedBy as
        /// is. With no range modules, the filter stays an empty string.
        /// </summary>
        private bool DeleteRowsetIntegrity() {
            frmIntegrityRowset objfrm;
            List<string[]> ListModules;

            string strWhereClause = string.Empty;

            objfrm = new frmIntegrityRowset(Application, false);

            // Get all Modules which have this group as RangeModule
            ListModules = RepModule.GetListOfRangeModules(Application, rsRowset.fldAPPSYSTNAME.Value, rsRowset.fldSECTFULLPATH.Value, rsRowset.fldMODNAME.Value);

            // Each row fills the system, section and module slots in that order. Two rows give
            // (APPSYSTNAME='S' AND ... GRPNAME=:GRPMODGRP.GRPNAME) OR (...), and only the first
            // branch lacks the leading OR.
            foreach (string[] strRangeModule in ListModules) {
                // Quotes are doubled before the values are placed between single quotes, so a
                // value A'B is written as 'A''B'.
                string[] strEscapedModule = Array.ConvertAll(strRangeModule, EscapeSqlLiteral);
                strWhereClause += (strWhereClause == string.Empty)
                    ? string.Format("(APPSYSTNAME='{0}' AND SECTFULLPATH='{1}' AND MODNAME='{2}' AND GRPNAME=:GRPMODGRP.GRPNAME)", strEscapedModule)
                    : string.Format(" OR (APPSYSTNAME='{0}' AND SECTFULLPATH='{1}' AND MODNAME='{2}' AND GRPNAME=:GRPMODGRP.GRPNAME)", strEscapedModule);
            }

            // The using disposes the form once the check returns.
            using (objfrm) {
                return (objfrm.IsRefencedBy(rsRowset, "MODCARDGRP", strWhereClause, new[] { "APPSYSTNAME", "GRPNAME" },
                    new[] { "APPSYSTNAME", "SECTFULLPATH", "MODNAME", "CARDNAME" },
                        HierarchyTranslator.ReplaceTagByDescription(Application.GetAtomText("txtIntegrityGroup", AtomType.Message),frmMain.UseOldHierarchy),
                        HierarchyTranslator.ReplaceTagByDescription(Application.GetAtomText("txtIntegrityGroupUsedByCards", AtomType.Message),frmMain.UseOldHierarchy)));
            }
        }

        /// <summary>
        /// Doubles single quotes so that a value can be placed inside a quoted SQL literal.
        /// </summary>
        private static string EscapeSqlLiteral(string value) {
            // A null value stays null, and string.Format then writes it as an empty string inside
            // the quotes.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Check integrity of Field SQL Command.
        /// </summary>
        /// <param name="fldSqlCmdAtomName">Name of the field SQL Command</param>
        /// <returns>true if integrity is guaranteed, otherwise false.</returns>
        private bool CheckIntegrityFieldSQLCmd(Field fldSqlCmdAtomName, string strWaringAtomName) {
            // A null field means there is nothing to check, and the method returns true. Otherwise
            // the atom must exist as an SQL command under the root row's system, section and
            // module; the three out messages all go to one discarded variable. On failure, the
            // error text gets the atom name as {0} and the current field line's QUNAME as {1}.
            bool blnRet = true;

            if (!fldSqlCmdAtomName.IsNull()) {
                string strErrorMsg;
                blnRet = RepAtomMessage.FindAtom(Application, rsRowset.fldAPPSYSTNAME.Value, rsRowset.fldSECTFULLPATH.Value, rsRowset.fldMODNAME.Value,
                    fldSqlCmdAtomName.Value, AtomType.SQLCOMMAND, out strErrorMsg, out strErrorMsg, out strErrorMsg);

                if (!blnRet)
                    AddError(string.Format(Application.GetAtomText(strWaringAtomName, AtomType.ErrorMessage), fldSqlCmdAtomName.Value, rsRowsetField.fldQUNAME.Value));
            }

            return blnRet;
        }


        /// <summary>
        /// Walks the field lines from the first, checking that each QUNAME exists in SYSTQUEST for
        /// this system within the current section filter. The first missing field adds an error,
        /// makes the result false and ends the loop. For existing fields with a state, smart-list
        /// bits require the SQLNAME atom and list bits require the LISTSQLNAME atom. Those failures
        /// add errors through CheckIntegrityFieldSQLCmd but neither change the result nor stop the
        /// loop.
        /// </summary>
        private bool SaveRowsetFldIntegrity()
        {
            var chkItem = new DalteRia.Toolkit.CheckIntegrity(Application.DataConnection);
            int qustate;

            bool blnRet = true;
            if (rsRowsetField.LineCount > 0) {
                // The current line is saved because SelectLine moves it; RestoreLinePos puts it
                // back after the loop.
                rsRowsetField.SaveLinePos();
                int x = 0;
                // The section filter is wrapped as " AND (...)" so that it extends the key match
                // done by IsItemExist.
                string whereClause = string.Format(" AND ({0})", BuildWhereClauseFromCurSection(rsRowset.fldSECTFULLPATH.Value));
                do {
                    rsRowsetField.SelectLine(x);
                    if (chkItem.IsItemExist(rsRowsetField, "SYSTQUEST", new[] { "APPSYSTNAME", "QUNAME" },
                                                                        new[] { rsRowset.fldAPPSYSTNAME.FieldDef, rsRowsetField.fldQUNAME.FieldDef }, whereClause)) {
                        if (!rsRowsetField.fldQUSTATERowset.FieldDef.IsNull) {
                            qustate = (int)rsRowsetField.fldQUSTATERowset.FieldDef.ValueAsInt;

                            if (((qustate & (int)FieldOptions.IOSMARTLIST) == (int)FieldOptions.IOSMARTLIST) ||
                                    ((qustate & (int)FieldOptions.SQLSMARTLIST) == (int)FieldOptions.SQLSMARTLIST)) {
                                CheckIntegrityFieldSQLCmd(rsRowsetField.fldSQLNAME, "ERR_GROUP_FIELD_SQL_DOESNT_EXIST");
                            }

                            if (((qustate & (int)FieldOptions.IOLIST) == (int)FieldOptions.IOLIST) ||
                                ((qustate & (int)FieldOptions.VSLIST) == (int)FieldOptions.VSLIST)) {
                                CheckIntegrityFieldSQLCmd(rsRowsetField.fldLISTSQLNAME, "ERR_GROUP_FIELD_SQL_LIST_DOESNT_EXIST");
                            }
                        }
                    } else {
                        AddError(string.Format(HierarchyTranslator.ReplaceTagByDescription(Application.GetAtomText("ERR_GROUP_FIELD_DOESNT_EXIST", AtomType.ErrorMessage),frmMain.UseOldHierarchy),
                            rsRowsetField.fldQUNAME.Value));
                        blnRet = false;
                    }
                    // With three lines and the second one missing from SYSTQUEST, the loop ends
                    // when x becomes 2, and the third line is never checked.
                    x++;
                } while (x < rsRowsetField.LineCount && blnRet != false);
                rsRowsetField.RestoreLinePos();
            }
            return blnRet;
        }

        // Returns true if the rowset has a field with the primary key option.
        private bool IsRowsetWithPK()
        {
            int? qstate;
            bool blnRet = false;
            var fldRowsetField = rsRowsetField;
            if (fldRowsetField.LineCount != 0) {
                fldRowsetField.SaveLinePos();
                // Stops at the first line whose state has the PRIMARYKEY bit. Lines with a null
                // state are skipped, so an empty field rowset, or one with only null states,
                // yields false. The current line is saved before the scan and restored after it.
                for (int n = 0; n < fldRowsetField.LineCount && !blnRet; n++) {
                    fldRowsetField.SelectLine(n);
                    if (!fldRowsetField.fldQUSTATERowset.FieldDef.IsNull) {
                    qstate = fldRowsetField.fldQUSTATERowset.FieldDef.ValueAsInt;
                    // If there is a field with Primary Key option included the returns true, en other cases false
                        if ((qstate & (int)FieldOptions.PRIMARYKEY) == (int)FieldOptions.PRIMARYKEY) {
                        blnRet = true;
                    }
                }
            }
                fldRowsetField.RestoreLinePos(false);
            }
            return blnRet;
        }


        public override bool ValidateBeforeDelete() {
            // Delete validation is exactly the reference check done by DeleteRowsetIntegrity.
            return DeleteRowsetIntegrity();
        }


        /// <summary>
        /// Spicing references are checked first. Only when they all resolve do language info and
        /// then field integrity run, and field integrity is skipped if language info fails. A
        /// failure takes the message of the last entry in Application.Errors. Success can still set
        /// a warning text while returning true, so a missing primary key and collected errors are
        /// reported without blocking the save.
        /// </summary>
        public override bool ValidateBeforeSave() {
            // Clear validation error messages
            ErrValidationInfos.Clear();
            string strErrorMessage;
            bool notifyErrors;

            List<string> lstMissingJoinDestFlds, lstMissingComputedFlds;
            notifyErrors = ValidateSpicing(out lstMissingJoinDestFlds, out lstMissingComputedFlds);

            if (notifyErrors) {
                // The && short-circuits, so SaveRowsetFldIntegrity runs only when ValidateLangInfo
                // succeeds.
                notifyErrors = ValidateLangInfo() && SaveRowsetFldIntegrity();

                if (!notifyErrors)
                {
                ErrValidationInfos.SetError(Application.Errors[Application.Errors.Count - 1].Msg);
                } else {
                    strErrorMessage = string.Empty;
                    // The missing-key warning is raised only for a row that is not being deleted
                    // and is bound to a table.
                    if (rsRowset.LineState != LineState.LineStateDeleted && !rsRowset.fldTABLENAME.IsNull() && !IsRowsetWithPK()) {
                        strErrorMessage = HierarchyTranslator.ReplaceTagByDescription(Application.GetAtomText("NO_PRIM_KEY_WARNING_GRP", AtomType.Message),frmMain.UseOldHierarchy);
                    }

                    // Messages are joined with a blank line between them: a warning W and errors
                    // E1 and E2 give W, a blank line, E1, a blank line, E2.
                    foreach (Error error in Application.Errors) {
                        if (strErrorMessage != string.Empty) {
                            strErrorMessage += "\n\n";
                        }

                        strErrorMessage += error.Msg;
                             }

                    // Application.Errors is cleared only after its messages have been copied into
                    // ErrValidationInfos, so a later validation does not append them again.
                    if (!string.IsNullOrEmpty(strErrorMessage)) {
                        ErrValidationInfos.SetError(strErrorMessage);
                        Application.Errors.Clear();
                    }
                    
                }
            } else {
                strErrorMessage = string.Empty;

                // Each missing list is appended after its atom text. Missing join fields A and B
                // give the join atom text followed by "A, B", and the computed part follows
                // directly, with no separator.
                if (lstMissingJoinDestFlds.Count > 0) {
                    strErrorMessage = Application.GetAtomText("errJoinDestFldsNotExist", AtomType.ErrorMessage) + string.Join(", ", lstMissingJoinDestFlds.ToArray());
                }

                if (lstMissingComputedFlds.Count > 0) {
                    strErrorMessage += Application.GetAtomText("errComputedFldsNotExist", AtomType.ErrorMessage) + string.Join(", ", lstMissingComputedFlds.ToArray());
                }

                // The combined message is also added to Application.Errors as a validation error
                // on this rowset definition before the method returns false.
                Application.Errors.Add(0, ErrorLevel.EL_VALIDATION_ERROR, strErrorMessage, RowsetTreeDef.Name, ObjType.otyRowsetDef, this);
                ErrValidationInfos.SetError(strErrorMessage, (FieldDef)null);
            }
            return notifyErrors;
        }


        /// <summary>
        /// Gets Fields of Rowset which are not Database fields
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, string> GetNonDbFields() {
            // Maps QUNAME to COLNAME for every line whose state parses as an integer with the
            // NONDBFIELD bit set. Lines with a null or non-numeric state are skipped because
            // TryParse fails. Deleted lines are not filtered out, and a QUNAME that appears twice
            // makes Dictionary.Add throw ArgumentException.
            var dicRet = new Dictionary<string, string>();
            var fldCInfo = rsRowsetField.fldQUSTATERowset;
            for (int intI = 0, intC = rsRowsetField.LineCount; intI < intC; intI++) {
                var strqustate = fldCInfo.GetValue(intI);
                int value;
                if (int.TryParse(strqustate, out value) && (value & (int)FieldOptions.NONDBFIELD) != 0) {
                    dicRet.Add(rsRowsetField.fldQUNAME.GetValue(intI), rsRowsetField.fldCOLNAME.GetValue(intI));
                }
                    }
            return dicRet;
                }

        /// <summary>
        /// Gets Fields of Rowset which are not Database fields
        /// </summary>
        /// <returns></returns>
        public List<string> GetListOfNonDbFields() {
            // Same selection as GetNonDbFields, but only the names are kept, so a duplicate name
            // is listed twice instead of throwing.
            var lstRet = new List<string>();

            var fldInfo = rsRowsetField.fldQUSTATERowset;

            for (int intI = 0, intC = rsRowsetField.LineCount; intI < intC; intI++) {
                var strqustate = fldInfo.GetValue(intI);
                int value;
                if (int.TryParse(strqustate, out value) && (value & (int)FieldOptions.NONDBFIELD) != 0) {
                    lstRet.Add(rsRowsetField.fldQUNAME.GetValue(intI));
                }
            }
            return lstRet;
        }

        /// <summary>
        /// Gets Fields of Rowset which are not Database fields and have a column name
        /// </summary>
        /// <returns></returns>
        public List<string> GetListOfNonDbFieldsWithCol() {
            // Adds a non-empty column test to the selection made by GetListOfNonDbFields.
            var lstRet = new List<string>();

            var flddCInfo = rsRowsetField.fldQUSTATERowset;
            var fldColInfo = rsRowsetField.fldCOLNAME;
            for (int intI = 0, intC = rsRowsetField.LineCount; intI < intC; intI++) {
                var strCol = fldColInfo.GetValue(intI);
                var strqustate = flddCInfo.GetValue(intI);
                int value;
                if (!string.IsNullOrEmpty(strCol) &&
                    int.TryParse(strqustate, out value) && (value & (int)FieldOptions.NONDBFIELD) != 0) {
                    lstRet.Add(rsRowsetField.fldQUNAME.GetValue(intI));
                }
            }
            return lstRet;
        }

        /// <summary>
        /// Gets Fields of Rowset which are Database fields
        /// </summary>
        /// <returns></returns>
        public List<string> GetListOfDbFields() {
            var lstRet = new List<string>();


            var fldCInfo = rsRowsetField.fldQUSTATERowset;

            // Only fields with a column name are taken;
            // an empty state counts as a database field
            var fldColInfo = rsRowsetField.fldCOLNAME;
            for (int intI = 0, intC = rsRowsetField.LineCount; intI < intC; intI++) {
                var strCol = fldColInfo.GetValue(intI);
                // A null state is read as "0", so it passes the test below as a database field; a
                // non-null state that does not parse is still skipped.
                var strqustate = fldCInfo.IsNull(intI) ? "0" : fldCInfo.GetValue(intI);
                int value;
                if (!string.IsNullOrEmpty(strCol) &&
                    int.TryParse(strqustate, out value) && (value & (int)FieldOptions.NONDBFIELD) == 0) {
                    lstRet.Add(rsRowsetField.fldQUNAME.GetValue(intI));
                }
            }

            return lstRet;
        }

        /// <summary>
        /// Creates a RowsetDef named strRowsetName, or $HIDE_DYNGRP when that is empty, on the root
        /// row's table, and adds one FieldDef per non-deleted field line. It returns null when the
        /// table name is null, when RowsetDefs.Create returns null, or when any step inside the try
        /// throws; in that last case the partly built definition is disposed. bAllInfo adds sizes
        /// and attributes from LoadFieldDefInfo, and bSpice passes the DML text to
        /// ParseGroupSpicingInfoF under the new name.
        /// </summary>
        public RowsetDef BuildDynamicRowsetDef(string strRowsetName, bool bSpice, bool bAllInfo) {
            RowsetDef rs = null;
            if (string.IsNullOrEmpty(strRowsetName)) {
                strRowsetName = "$HIDE_DYNGRP";
            }
            if (!rsRowset.fldTABLENAME.IsNull()) {
                SCStudioHelper.PrgReadTblInfoFromRepV(rsRowset.fldAPPSYSTNAME.Value, rsRowset.fldTABLENAME.Value);
                if ((rs = Application.RowsetDefs.Create(strRowsetName, rsRowset.fldTABLENAME.Value)) != null) {
                    // Create fields for the definition
                    try {
                        // The repository lookup runs only when bAllInfo is true. When it is false,
                        // dic stays null and is never read, because every use of it is guarded by
                        // bAllInfo.
                        var dic = bAllInfo ? LoadFieldDefInfo() : null;

                        var intIC = rsRowsetField.LineCount;
                        for (int intI = 0; intI < intIC; intI++) {
                            if (rsRowsetField.ThisLineState(intI) == LineState.LineStateDeleted) continue;       // Ignore deleted lines

                            string strFldName = rsRowsetField.fldQUNAME.GetValue(intI);

                            // A null state counts as no options (0).
                            var value = rsRowsetField.fldQUSTATERowset.IsNull(intI)
                                ? 0
                                : rsRowsetField.fldQUSTATERowset.GetValueAsInt(intI).Value; 

                            // fldOptions keeps the full state for the QuState attribute. The
                            // definition itself gets strippedOpts, which drops the list and buffer
                            // bits.
                            FieldOptions fldOptions = (FieldOptions)value;
                            
                            // Remove the list and buffer options
                            var strippedOpts =
                                fldOptions
                                & ~FieldOptions.IOSMARTLIST
                                & ~FieldOptions.VALBUFFER
                                & ~FieldOptions.DESBUFFER
                                & ~FieldOptions.VSLIST
                                & ~FieldOptions.IOLIST
                                & ~FieldOptions.SQLSMARTLIST;

                            // A primary-key field that is not joined is made required. For
                            // example, PRIMARYKEY|IOLIST becomes PRIMARYKEY after stripping and
                            // PRIMARYKEY|REQUIRED here, while PRIMARYKEY|JOINED stays as it is.
                            if (((int)strippedOpts & (int)FieldOptions.PRIMARYKEY) == (int)FieldOptions.PRIMARYKEY
                                && ((int)strippedOpts & (int)FieldOptions.JOINED) == 0
                                && ((int)strippedOpts & (int)FieldOptions.REQUIRED) == 0)
                                strippedOpts |= FieldOptions.REQUIRED;


                            FieldDefInfo item = null;
                            

                            // Without repository info, or for a field missing from it, the
                            // definition gets MinSize 0, MaxSize 1 and 0 decimals.
                            int maxSize = 1, minSize = 0, nDecs = 0;
                            if (bAllInfo) {
                                // A field missing from the loaded info leaves item null.
                                dic.TryGetValue(strFldName, out item);
                                if (item != null) {
                                    maxSize = item.MaxSize;
                                    minSize = item.MinSize;
                                    nDecs = item.Precision;
                                }
                            }

                            //Fielddef
                            FieldDef fld = rs.FieldDefs.Create(
                                strFldName,                                                 //Name
                                 rsRowsetField.fldQUINDEX.GetValueAsInt(intI).Value,       //Index
                                rsRowsetField.fldTABLENAME.GetValue(intI),                     //Table
                                rsRowsetField.fldCOLNAME.GetValue(intI),                       //Column
                               (FieldType)rsRowsetField.fldQUTYPE.GetValueAsInt(intI).Value, //Type
                               strippedOpts,                               //Options
                               minSize,                                                     //MinSize,
                               maxSize,                                                     //MaxSize,
                               nDecs,                                                       //Decimals
                               string.Empty,                                                //Default
                               string.Empty,                                                //Choices
                               string.Empty,                                                //Validation
                               string.Empty                                                 //Method
                               );

                            // A null FieldDef is turned into an exception, so the catch below
                            // disposes the definition and the method returns null.
                            if (fld == null) {
                                throw new Exception("Cannot create FieldDef");
                            }

                            if (bAllInfo && item != null) {
                                fld.Attributes.Add("MaxValue", item.MaxValue);
                                fld.Attributes.Add("MinValue", item.MinValue);
                                fld.Attributes.Add("OutputMask", item.OutputMask);
                                fld.Attributes.Add("InputMask", item.InputMask);
                                fld.Attributes.Add("CDN", item.CDN);
                                fld.Attributes.Add("AlternateName", item.AlternateName);
                                fld.Attributes.Add("ControlType", ((int)item.ControlType).ToString());
                                fld.Attributes.Add("ChoiceListAtomName", item.ChoiceListAtomName);
                                // The join atom comes from this line's SQLNAME, not from
                                // item.JoinAtomName, which the FieldDefInfo constructor sets to an
                                // empty string.
                                fld.Attributes.Add("JoinAtomName", rsRowsetField.fldSQLNAME.GetValue(intI));
                                fld.Attributes.Add("QuState", ((int)fldOptions).ToString());
                            }
                        }

                        // RowsetRealName records the repository GRPNAME so that GetRealRowsetName
                        // can map the generated name back.
                        rs.Attributes.Add("RowsetRealName", rsRowset.fldGRPNAME.Value);
                        // A rowset that reads distinct rows (its attribute DISTINCT=1) keeps them in its select.
                        DalteRia.Attribute attrDistinct = new DalteRia.Attributes(rsRowset.fldATTRSVAL.Value)["DISTINCT"];
                        // ATTRSVAL is parsed as an attribute string; only DISTINCT with the value
                        // exactly "1" is copied, and any other value is dropped.
                        if (attrDistinct != null && attrDistinct.Value == "1")
                            rs.Attributes.Add("DISTINCT", "1");

                        if (bSpice) {
                            SCStudioHelper.ParseGroupSpicingInfoF(rsRowset.fldAPPSYSTNAME.Value, rs.Name, rsRowset.fldDMLCMD.Value);
                        }
                    } catch {
                        // Something goes wrong. Destroy the rowset
                        rs.Dispose();
                        // Any exception in field creation, info loading or spicing ends up here,
                        // and the caller gets null instead.
                        rs = null;
                    }
                }
            }

            return rs;
        }


        /// <summary>
        /// Loads the field information from repository
        /// </summary>
        /// <returns></returns>
        private Dictionary<string, FieldDefInfo> LoadFieldDefInfo() {
            // Runs the GetFieldInfo_DynamicBuild SQL atom with its {0} slot filled by the section
            // filter, and returns one FieldDefInfo per QUNAME. A failed Execute throws, and a
            // QUNAME returned twice makes Dictionary.Add throw; inside BuildDynamicRowsetDef, both
            // lead to a null result.
            var app = Application;
            Dictionary<string, FieldDefInfo> dic = new Dictionary<string, FieldDefInfo>();
            string strSql = app.GetAtomText(@"GetFieldInfo_DynamicBuild", AtomType.SQLCOMMAND);
            string strWherePart = SCUtil.BuildSectWherePartStr(app, "S.", rsRowset.fldAPPSYSTNAME.Value, rsRowset.fldSECTFULLPATH.Value);

            // An empty filter leaves {0} empty, while a filter F is inserted as " (F) AND ".
            strSql = string.IsNullOrEmpty(strWherePart)
                ? string.Format(strSql, @"")
                : string.Format(strSql, @" (" + strWherePart + @") AND ");

            SqlCursor cursor;
            if (app.DataConnection.Execute(strSql, out cursor) != 0) {
                throw new Exception("Cannot read FieldDef Info");
            }
            using (cursor) {
                while (cursor.Fetch() == 0) {
                    dic.Add(cursor.GetColumnValue("QUNAME"), new FieldDefInfo(cursor));

                }
            }
            return dic;
        }

        /// <summary>
        /// Does nothing when the two names are equal. Otherwise, every field line whose TABLENAME
        /// equals the old name exactly (case-sensitive) gets the new name. The root row's TABLENAME
        /// is set to the new name even when there are no field lines.
        /// </summary>
        public void UpdateFieldsTableName(string strOldTableName, string strNewTableName) {
            if (strOldTableName != strNewTableName) {
                // Update table name
                RCRowsetField group = rsRowsetField;
                if (group != null && group.LineCount != 0) {
                    for (int x = 0; x < group.LineCount; x++) {
                        if ((group.fldTABLENAME.GetValue(x)).Equals(strOldTableName)) {
                            group.fldTABLENAME.SetValue(x, false, strNewTableName);
                        }
                    }
                }
                rsRowset.fldTABLENAME.Value = strNewTableName;
            }
        }

        /// <summary>
        /// Returns the RowsetRealName attribute when it is present and non-empty, and otherwise the
        /// definition's own name. For a definition built by BuildDynamicRowsetDef, this gives
        /// GRPNAME instead of the generated name.
        /// </summary>
        public static string GetRealRowsetName(RowsetDef rsd) {
            return rsd.Attributes.Find("RowsetRealName") is DalteRia.Attribute attrRealRowsetName
                    && !string.IsNullOrEmpty(attrRealRowsetName.Value)
                    ? attrRealRowsetName.Value : rsd.Name;
        }

        /// <summary>
        /// Replaces the internal name where it stands as a whole name in the text, not where it is
        /// part of a longer one (such as $HIDE_DYNGRP_1 in $HIDE_DYNGRP_12).
        /// </summary>
        public static string ReplaceRowsetName(string strText, string strRowsetName, string strRealRowsetName) {
            // The name is escaped so that characters such as $ match literally, and the
            // lookarounds reject a word character on either side. The lambda inserts
            // strRealRowsetName as plain text, so a $ in it is not read as a substitution. With
            // the name $HIDE_DYNGRP and the real name G, "$HIDE_DYNGRP.COL" becomes "G.COL".
            return System.Text.RegularExpressions.Regex.Replace(strText,
                @"(?<!\w)" + System.Text.RegularExpressions.Regex.Escape(strRowsetName) + @"(?!\w)", m => strRealRowsetName);
        }

        /// <summary>
        /// Collects every non-empty join destination field, and every computed field name, from the
        /// root row's SpicingDefinition that has no matching QUNAME among the field lines, compared
        /// case-insensitively. It returns true only when both lists are empty. A missing name
        /// listed twice is reported twice.
        /// </summary>
        public bool ValidateSpicing(out List<string> lstMissingJoinDestFlds, out List<string> lstMissingComputedFlds) {
            lstMissingJoinDestFlds = new List<string>();
            lstMissingComputedFlds = new List<string>();

            // Check spicing calcs if supplied.
            int intCount = rsRowsetField.LineCount;
            var destinationFields = rsRowset.SpicingDefinition;
            foreach (JoinDefinition joinDef in destinationFields.JoinDefinitions) {
                foreach (string itm in joinDef.DestinationFields) {
                    if (!string.IsNullOrEmpty(itm)) {
                        bool blnFound = false;
                        for (int x = 0; x < intCount; x++) {
                            if (string.Compare(rsRowsetField.fldQUNAME.GetValue(x), itm, true) == 0) {
                                blnFound = true;
                                break;
                            }
                        }

                        if (!blnFound) {
                            lstMissingJoinDestFlds.Add(itm);
                        }
                    }
                }
            }

            foreach (ComputedField itm in destinationFields.ComputedFields) {

                bool blnFound = false;
                for (int x = 0; x < intCount; x++) {
                    if (string.Compare(rsRowsetField.fldQUNAME.GetValue(x), itm.FieldName, true) == 0) {
                        blnFound = true;
                        break;
                    }
                }

                if (!blnFound) {
                    lstMissingComputedFlds.Add(itm.FieldName);
                }
            }
            return (lstMissingJoinDestFlds.Count == 0 && lstMissingComputedFlds.Count == 0);

        }

        #region Static methods

        /// <summary>
        /// Loads a repository rowset
        /// </summary>
        /// <param name="app">Application</param>
        /// <param name="strAppSystName">APPSYSTNAME</param>
        /// <param name="strSectFullPath">SECTFULLPATH</param>
        /// <param name="strModName">MODNAME</param>
        /// <param name="strRowsetName">GRPNAME</param>
        /// <returns>Reprowset object</returns>
        public static RepRowset Load(DalteRia.Application app, string strAppSystName, string strSectFullPath, string strModName, string strRowsetName) {
            // If FindRowset finds no match, or BuildSqlCommand or AddBlankLine returns non-zero,
            // the new object is returned without having read any data. A failed ReadFromDb throws
            // ApplicationException.
            RepRowset rsd = (RepRowset)BaseRepRowset.Create(app);

            // FindRowset may resolve the rowset to another system, section or module. Its out
            // values overwrite the three arguments, so the blank line below holds the location
            // where the rowset was found.
            if (FindRowset(app, strAppSystName, strSectFullPath, strModName, strRowsetName, out strAppSystName, out strSectFullPath, out strModName)) {
                if (rsd.RowsetTreeDef.BuildSqlCommand() == 0) {
                    RCRowset fldGroup = rsd.rsRowset;
                    if (fldGroup.AddBlankLine() == 0) {
                        fldGroup.fldAPPSYSTNAME.Value = strAppSystName;
                        fldGroup.fldSECTFULLPATH.Value = strSectFullPath;
                        fldGroup.fldMODNAME.Value = strModName;
                        fldGroup.fldGRPNAME.Value = strRowsetName;                        
                        // The blank root line supplies the values bound to this filter's
                        // :GRPMODGRP parameters, so it has to be filled before ReadFromDb runs.
                        string strSqlWhere = @" WHERE APPSYSTNAME = :GRPMODGRP.APPSYSTNAME AND " +
                            "SECTFULLPATH = :GRPMODGRP.SECTFULLPATH AND MODNAME = :GRPMODGRP.MODNAME AND GRPNAME = :GRPMODGRP.GRPNAME";
                                                
                        rsd.RowsetTreeDef.Nodes[0].SetSelectSqlWhere(strSqlWhere);
                        if (rsd.ReadFromDb(false) != 0) {
                            throw new ApplicationException(@"Cannot read the definition for rowset: " + strRowsetName);
                        }                       
                    }
                }
            }
            return rsd;
        }

        public static bool FindRowset(DalteRia.Application app, string strCurrentAppSystName, string strCurrentSectFullPath, string strCurrentModName, string strRowsetName,
             out string strRealAppSystName, out string strRealSectFullPath, out string strRealModName) {

            // The rowset name is escaped and added as an extra GRPNAME filter on MODGRP; the
            // location found comes back through the out parameters.
            return SCUtil.FindComponent(app, strCurrentAppSystName, strCurrentSectFullPath, strCurrentModName, string.Format(" AND MODGRP.GRPNAME= '{0}'", EscapeSqlLiteral(strRowsetName)),
                "MODGRP", out strRealAppSystName, out strRealSectFullPath, out strRealModName);
        }


        /// <summary>
        /// Fills a string choice list from the SELECT_GRPNAME SQL atom, formatted with the given
        /// system, section and module.
        /// </summary>
        private static ChoiceList BuildModuleRowsetNameChoiceLst(DalteRia.Application app, string strSystName, string strSectFullPath, string strModName) {
            // Add rowsets of Module
            ChoiceList choiceList = app.CreateChoiceList(ChoiceType.CHOICE_TYPE_STRING);
            string strFormat = app.GetAtomText("SELECT_GRPNAME", AtomType.SQLCOMMAND);
            string strlist = app.Tool.FormatMessage(strFormat, strSystName, strSectFullPath, strModName);

            choiceList.BuildFromDb(strlist);

            return choiceList;
        }

        /// <summary>
        /// Returns an empty string unless all three arguments are non-empty. Otherwise it merges,
        /// in sorted order, the rowset names of each module returned by SELECT_INC_MODULES and of
        /// each module returned by SELECT_MODULES over the section list built from strSectFullPath.
        /// It then sorts by code and returns the choice list's List text.
        /// </summary>
        public static string BuildRowsetNameChoiceLst(DalteRia.Application app, string strSystName, string strSectFullPath, string strModName) {
            // Add section rowsets
            ChoiceList currentChoiceList;
            ChoiceList choiceList;
            ChoiceList secList;
            SqlCommand cmd = null;
            SqlCursor cursor;

            string strSql = string.Empty;

            string strSectionPart = string.Empty;

            string strRetList = string.Empty;

            if (strSystName != string.Empty && strSectFullPath != string.Empty && strModName != string.Empty) {

                choiceList = app.CreateChoiceList(ChoiceType.CHOICE_TYPE_STRING);
                secList = app.CreateChoiceList(ChoiceType.CHOICE_TYPE_STRING);

                strSql = app.GetAtomText("SELECT_INC_MODULES", AtomType.SQLCOMMAND);
                using (cmd = app.DataConnection.SqlCommands.Open(strSql, SqlOptimization.Dynamic)) {
                    cmd.SetParameterValue("APPSYSTNAME", strSystName);
                    cmd.SetParameterValue("SECTFULLPATH", strSectFullPath);
                    cmd.SetParameterValue("MODNAME", strModName);

                    cmd.Execute(out cursor);
                    using (cursor) {
                        while (cursor.Fetch() == 0) {
                            // Each fetched row supplies the system, section and module in its
                            // first three columns.
                            currentChoiceList = BuildModuleRowsetNameChoiceLst(app, cursor.GetColumnValue(0), cursor.GetColumnValue(1), cursor.GetColumnValue(2));
                            choiceList.MergeFrom(MergeTypeWithSort.AddSorted, currentChoiceList);
                        }

                    }
                }

                strSql = app.GetAtomText("SELECT_MODULES", AtomType.SQLCOMMAND);
                SCUtil.BuildAncestorSectionListv(strSectFullPath, secList);
                for (int intI = 0; intI < secList.Count; intI++) {
                    if (strSectionPart != string.Empty) {
                        strSectionPart += @" OR";
                    }

                    // Two list entries A and A.B give " SECTFULLPATH = 'A' OR SECTFULLPATH =
                    // 'A.B'", which FormatMessage then places into the SELECT_MODULES atom.
                    strSectionPart += @" SECTFULLPATH = '" + EscapeSqlLiteral(secList.GetCode(intI).Trim()) + @"'";
                }

                strSql = app.Tool.FormatMessage(strSql, strSectionPart);

                using (cmd = app.DataConnection.SqlCommands.Open(strSql, SqlOptimization.Dynamic)) {
                    cmd.SetParameterValue("APPSYSTNAME", strSystName);
                    cmd.SetParameterValue("MODNAME", strModName);

                    cmd.Execute(out cursor);
                    using (cursor) {
                        while (cursor.Fetch() == 0) {
                            currentChoiceList = BuildModuleRowsetNameChoiceLst(app, cursor.GetColumnValue(0), cursor.GetColumnValue(1), cursor.GetColumnValue(2));
                            choiceList.MergeFrom(MergeTypeWithSort.AddSorted, currentChoiceList);
                        }

                    }
                }

                // A final sort by code orders the merged result as a whole.
                choiceList.Sort(ChoiceSortBy.ByCode);

                strRetList = choiceList.List;
            }

            return strRetList;
        }

        #endregion


        /// <summary>
        /// Per-field values read from one row of the GetFieldInfo_DynamicBuild result.
        /// BuildDynamicRowsetDef copies the sizes into the FieldDef and the remaining values into
        /// its attributes.
        /// </summary>
        private class FieldDefInfo {
            public string ChoiceListAtomName;
            public string JoinAtomName;
            public string CDN;
            public string InputMask;
            public string OutputMask;
            public string AlternateName;
            public CtlType ControlType;
            public int MaxSize;
            public string MaxValue;
            public int MinSize;
            public string MinValue;
            public int Precision;



            /// <summary>
            /// Numeric columns that fail int.TryParse leave their member at 0, and ControlType at
            /// its default; text columns are copied as returned.
            /// </summary>
            public FieldDefInfo(DalteRia.SqlCursor cursor) {
                // Min Length 
                var s = cursor.GetColumnValue("ANSMINCHR");
                int value;
                if (int.TryParse(s, out value)) { MinSize = value; }

                // Max Length 
                s = cursor.GetColumnValue("ANSMAXCHR");
                if (int.TryParse(s, out value)) { MaxSize = value; }

                // decimals
                s = cursor.GetColumnValue("ANSNUMDEC");
                if (int.TryParse(s, out value)) { Precision = value; }

                // control type
                s = cursor.GetColumnValue("CTLTYPE");
                if (int.TryParse(s, out value)) {
                    try {
                        ControlType = (CtlType)value;
                    } catch {
                        ControlType = CtlType.NoControl;
                    }
                }

                MinValue = cursor.GetColumnValue("ANSMINVALUE");
                MaxValue = cursor.GetColumnValue("ANSMAXVALUE");
                InputMask = cursor.GetColumnValue("INPMASK");
                OutputMask = cursor.GetColumnValue("OUTMASK");
                CDN = cursor.GetColumnValue("CDNCMD");
                AlternateName = cursor.GetColumnValue("PROPNAME");


                // Atoms.
                ChoiceListAtomName = cursor.GetColumnValue("LISTSQLNAME");
                JoinAtomName = string.Empty;
            }


        }

    }
}
