/*
 * Validation and tooling for a group (rowset) definition stored in the database.
 * ValidateBeforeSave runs the spicing check, then the language and field integrity checks, then a
 * key warning, and collects their messages into ErrValidationInfos; ValidateBeforeDelete looks for
 * cards that use the group across a range of modules. BuildDynamicRowsetDef turns each field line
 * into a FieldDef, can enrich it with per-field info from LoadFieldDefInfo, and records the group
 * name that GetRealRowsetName reads back. Load, FindRowset and the choice-list builders read
 * definitions and group names through SQL atoms.
 */
namespace misavia
{
    using DalteRia;
    using DalteRia.Toolkit;
    using misavia.Internal;
    using System;
    using System.Collections.Generic;
    using System.Data;

    [TypedInstanceClass("GROUP", 200)]
    public class RepRowset : BaseRepRowset
    {
        public RepRowset(IntPtr pobj) : base(pobj)
        {
        }

        /// <summary>
        /// Redeclares the base properties with the same node lookups, so code typed as RepRowset
        /// resolves to these members.
        /// </summary>
        public RCRowset rsRowset
        {
            get
            {
                return (this.RootRowset as RCRowset);
            }
        }

        public RCRowsetLanguage rsRowsetLanguage
        {
            get
            {
                DalteRia.Rowset currentRowset = base.GetCurrentRowset(base.RowsetTreeDef.FindNode("GRPMODGRPTXT"));
                return (currentRowset as RCRowsetLanguage);
            }
        }

        public RCRowsetControl rsRowsetControl
        {
            get
            {
                DalteRia.Rowset currentRowset = base.GetCurrentRowset(base.RowsetTreeDef.FindNode("GRPAPPCTL"));
                return (currentRowset as RCRowsetControl);
            }
        }

        public RCRowsetField rsRowsetField
        {
            get
            {
                DalteRia.Rowset currentRowset = base.GetCurrentRowset(base.RowsetTreeDef.FindNode("GRPAPPQUEST"));
                return (currentRowset as RCRowsetField);
            }
        }

        public RCRowsetFieldLanguage rsRowsetFieldLanguage
        {
            get
            {
                DalteRia.Rowset currentRowset = base.GetCurrentRowset(base.RowsetTreeDef.FindNode("GRPAPPQUESTTXT"));
                return (currentRowset as RCRowsetFieldLanguage);
            }
        }

        /// <summary>
        /// Decides whether the group may be deleted by asking the integrity form whether any
        /// MODCARDGRP row in the module range still references this group. It returns that form's
        /// answer.
        /// </summary>
        private bool DeleteRowsetIntegrity()
        {
            frmIntegrityRowset rowset = new frmIntegrityRowset(base.Application, false);
            string strWhere = string.Empty;
            // Each array from the module range fills the three placeholders of one bracketed
            // condition, and GRPNAME stays a bind to the current group. For example, two modules
            // give "(…A…) OR (…B…)".
            foreach (string[] strArray2 in RepModule.GetListOfRangeModules(base.Application, this.rsRowset.fldAPPSYSTNAME.Value, this.rsRowset.fldSECTFULLPATH.Value, this.rsRowset.fldMODNAME.Value))
            {
                strWhere = strWhere + ((strWhere == string.Empty) ? string.Format("(APPSYSTNAME='{0}' AND SECTFULLPATH='{1}' AND MODNAME='{2}' AND GRPNAME=:GRPMODGRP.GRPNAME)", (object[])strArray2) : string.Format(" OR (APPSYSTNAME='{0}' AND SECTFULLPATH='{1}' AND MODNAME='{2}' AND GRPNAME=:GRPMODGRP.GRPNAME)", (object[])strArray2));
            }
            // The using block disposes the integrity form once the reference check returns.
            using (rowset)
            {
                return rowset.IsRefencedBy(this.rsRowset, "MODCARDGRP", strWhere, new string[] { "APPSYSTNAME", "GRPNAME" }, new string[] { "APPSYSTNAME", "SECTFULLPATH", "MODNAME", "CARDNAME" }, misavia.HierarchyTranslator.ReplaceTagByDescription(base.Application.GetAtomText("txtIntegrityGroup", AtomType.atText), frmMain.UseOldHierarchy), misavia.HierarchyTranslator.ReplaceTagByDescription(base.Application.GetAtomText("txtIntegrityGroupUsedByCards", AtomType.atText), frmMain.UseOldHierarchy));
            }
        }

        /// <summary>
        /// Returns true when the field is null, because there is nothing to look up. Otherwise it
        /// searches for an SQL atom with that name in the group's system, section and module, and
        /// records an error when none is found.
        /// </summary>
        private bool CheckIntegrityFieldSQLCmd(DalteRia.Field fldSqlCmdAtomName, string strWaringAtomName)
        {
            bool flag = true;
            if (!fldSqlCmdAtomName.IsNull())
            {
                string str;
                // The three out values are not needed here, so all of them go into the same
                // variable.
                flag = RepAtomMessage.FindAtom(base.Application, this.rsRowset.fldAPPSYSTNAME.Value, this.rsRowset.fldSECTFULLPATH.Value, this.rsRowset.fldMODNAME.Value, fldSqlCmdAtomName.Value, AtomType.atSql, out str, out str, out str);
                if (!flag)
                {
                    // The message atom gets the missing SQL name as {0} and the current field
                    // line's QUNAME as {1}.
                    this.AddError(string.Format(base.Application.GetAtomText(strWaringAtomName, AtomType.atMessage), fldSqlCmdAtomName.Value, this.rsRowsetField.fldQUNAME.Value));
                }
            }
            return flag;
        }

        /// <summary>
        /// Walks the field lines and checks that each field exists in SYSTQUEST for the group's
        /// system within the current section. For existing fields it also checks the SQL atoms
        /// named by the flag bits. It stops at the first field that does not exist and returns
        /// false.
        /// </summary>
        private bool SaveRowsetFldIntegrity()
        {
            bool flag = true;
            CheckIntegrity integrity = new CheckIntegrity(base.Application.DataConnection);
            if (this.rsRowsetField.LineCount > 0)
            {
                // Saves the user's current line before SelectLine moves through every line, and
                // restores it at the end.
                this.rsRowsetField.SaveLinePos();
                int lineno = 0;
                // The section filter is wrapped as " AND (…)" so it can be appended to the
                // existence query's own conditions.
                string whereClause = " AND (" + base.BuildWhereClauseFromCurSection(this.rsRowset.fldSECTFULLPATH.Value) + ")";
                int num3;
                do
                {
                    this.rsRowsetField.SelectLine(lineno, false);
                    // The field is matched on the group's APPSYSTNAME together with the line's
                    // QUNAME.
                    if (integrity.IsItemExist(this.rsRowsetField, "SYSTQUEST", new string[] { "APPSYSTNAME", "QUNAME" }, new FieldDef[] { this.rsRowset.fldAPPSYSTNAME.FieldDef, this.rsRowsetField.fldQUNAME.FieldDef }, whereClause))
                    {
                        if (!this.rsRowsetField.fldQUSTATEREP.FieldDef.IsNull)
                        {
                            num3 = this.rsRowsetField.fldQUSTATEREP.FieldDef.ValueAsInt;
                            // Bits 0x80 or 0x10000 lead to a check of SQLNAME, and bits 0x8000 or
                            // 0x4000 to a check of LISTSQLNAME. A value such as 0x4080 triggers
                            // both checks.
                            if (((num3 & 0x80) == 0x80) || ((num3 & 0x10000) == 0x10000))
                            {
                                this.CheckIntegrityFieldSQLCmd(this.rsRowsetField.fldSQLNAME, "ERR_GROUP_FIELD_SQL_DOESNT_EXIST");
                            }
                            if (((num3 & 0x8000) == 0x8000) || ((num3 & 0x4000) == 0x4000))
                            {
                                this.CheckIntegrityFieldSQLCmd(this.rsRowsetField.fldLISTSQLNAME, "ERR_GROUP_FIELD_SQL_LIST_DOESNT_EXIST");
                            }
                        }
                    }
                    else
                    {
                        this.AddError(string.Format(misavia.HierarchyTranslator.ReplaceTagByDescription(base.Application.GetAtomText("ERR_GROUP_FIELD_DOESNT_EXIST", AtomType.atMessage), frmMain.UseOldHierarchy), this.rsRowsetField.fldQUNAME.Value));
                        flag = false;
                    }
                    lineno++;
                    // num3 is reused as the loop condition: it is 0 once past the last line or
                    // after a missing field. For example, with three lines and the second one
                    // missing, the loop ends after index 1.
                    num3 = (lineno >= this.rsRowsetField.LineCount) ? 0 : (flag ? 1 : 0);
                }
                while (num3 != 0);
                this.rsRowsetField.RestoreLinePos(true);
            }
            return flag;
        }

        /// <summary>
        /// Returns true as soon as any field line has bit 0x20 set in QUSTATEREP. Lines whose
        /// QUSTATEREP is null never count, and an empty field rowset gives false.
        /// </summary>
        private bool IsRowsetWithPK()
        {
            RCRowsetField rsRowsetField = this.rsRowsetField;
            bool flag = false;
            if (rsRowsetField.LineCount != 0)
            {
                rsRowsetField.SaveLinePos();
                for (int i = 0; !flag && (i < rsRowsetField.LineCount); i++)
                {
                    rsRowsetField.SelectLine(i, false);
                    if (!(rsRowsetField.fldQUSTATEREP.FieldDef.IsNull || ((rsRowsetField.fldQUSTATEREP.FieldDef.ValueAsInt & 0x20) != 0x20)))
                    {
                        flag = true;
                    }
                }
                rsRowsetField.RestoreLinePos(false);
            }
            return flag;
        }

        public override bool ValidateBeforeDelete()
        {
            return this.DeleteRowsetIntegrity();
        }

        /// <summary>
        /// Clears earlier validation info, then runs the checks in order. A spicing failure reports
        /// the missing fields and skips everything else.
        /// </summary>
        public override bool ValidateBeforeSave()
        {
            string messageToDisplay;
            bool resultCode;
            List<string> joinDestFieldsNotExistList;
            List<string> computedFieldsNotExistList;

            ErrValidationInfos.Clear();
            resultCode = this.ValidateSpicing(out joinDestFieldsNotExistList, out computedFieldsNotExistList);
            if (resultCode == true)
            {
                // Because of short-circuit evaluation, the field integrity check runs only when
                // ValidateLangInfo succeeds.
                resultCode = ValidateLangInfo() && SaveRowsetFldIntegrity();

                if (resultCode == true)
                {
                    //normal validations
                    messageToDisplay = string.Empty;
                    //check informations related to primary keys.
                    if (this.rsRowset.LineState != LineState.lsDeleted &&
                        !this.IsRowsetWithPK())
                    {
                        // A missing key line only produces a warning: resultCode stays true, and
                        // the save still goes ahead with the message set.
                        messageToDisplay = misavia.HierarchyTranslator.ReplaceTagByDescription(this.Application.GetAtomText("NO_PRIM_KEY_WARNING_GRP", AtomType.atText), frmMain.UseOldHierarchy);
                    }
                    //finally if at least error/warning is detected show messages in composite 
                    foreach (DalteRia.Error error in this.Application.Errors)
                    {
                        // Pending application errors are appended after the key warning, separated
                        // by a blank line, so everything shows in one message.
                        if (messageToDisplay != string.Empty)
                            messageToDisplay += "\n\n";
                        messageToDisplay += error.Msg;
                    }

                    if (!string.IsNullOrEmpty(messageToDisplay))
                    {
                        ErrValidationInfos.SetError(messageToDisplay);
                        // The errors are cleared once they have been copied into
                        // ErrValidationInfos, so they are not shown again.
                        this.Application.Errors.Clear();
                    }
                }
                else
                {
                    // Uses the most recent application error. This relies on the failing check
                    // having added at least one error.
                    this.ErrValidationInfos.SetError(this.Application.Errors[this.Application.Errors.Count - 1].Msg);
                }

            }
            else
            {
                // if some fields didn't exist we raise an error
                messageToDisplay = string.Empty;
                // The message is the atom text followed by the comma-joined names. For example,
                // missing A and B give the atom text followed by "A, B". The computed-field part
                // is appended directly after it.
                if (joinDestFieldsNotExistList.Count > 0)
                    messageToDisplay = Application.GetAtomText("errJoinDestFldsNotExist", AtomType.atMessage) + string.Join(", ", joinDestFieldsNotExistList.ToArray());

                //computed fields
                if (computedFieldsNotExistList.Count > 0)
                    messageToDisplay = messageToDisplay + Application.GetAtomText("errComputedFldsNotExist", AtomType.atMessage) + string.Join(", ", computedFieldsNotExistList.ToArray());

                // The error is also added to Application.Errors at error level, with this tree as
                // the source object.
                this.Application.Errors.Add(0, ErrorLevel.errError, messageToDisplay, RowsetTreeDef.Name, ObjType.otRowsetTree, this);
                this.ErrValidationInfos.SetError(messageToDisplay, null);
            }

            return resultCode;
        }
        // Returns the list of non database field inputdisp=64 in the rowset
        public List<string> GetListOfNonDbFields()
        {
            // Reads QUSTATEREP by line index without selecting the line, so the user's current
            // line does not change.
            List<string> lstFields = new List<string>();
            string strInputDisp;
            int inputdisp;

            int lineCount = this.rsRowsetField.LineCount;
            for (int i = 0; i < lineCount; i++)
            {
                strInputDisp = rsRowsetField.fldQUSTATEREP.GetValue(i, false);
                // Values that do not parse as integers, including empty ones, are skipped. For
                // example, "80" (64+16) is included, while "16" is not.
                if (Int32.TryParse(strInputDisp, out inputdisp))
                {
                    if ((inputdisp & 64) != 0)
                        lstFields.Add(rsRowsetField.fldQUNAME.GetValue(i, false));
                }
            }
            return lstFields;
        }

        // Returns the list of non database field inputdisp=64 in the rowset with specified column name
        public List<string> GetListOfNonDbFieldsWithCol()
        {
            List<string> lstFields = new List<string>();
            string strColName;
            string strInputDisp;
            int inputdisp;

            int lineCount = this.rsRowsetField.LineCount;
            for (int i = 0; i < lineCount; i++)
            {
                strColName = rsRowsetField.fldCOLNAME.GetValue(i, false);
                strInputDisp = rsRowsetField.fldQUSTATEREP.GetValue(i, false);
                // Same as GetListOfNonDbFields, except that lines with an empty COLNAME are also
                // excluded.
                if (!string.IsNullOrEmpty(strColName) && Int32.TryParse(strInputDisp, out inputdisp))
                {
                    if ((inputdisp & 64) != 0)
                        lstFields.Add(rsRowsetField.fldQUNAME.GetValue(i, false));
                }
            }
            return lstFields;
        }

        //Class which stores informations of the detailed definition configured in Rowsetfield screen.
        private class FieldDefInfo
        {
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
            /// Numeric columns that do not parse keep their default of 0, and an unparseable
            /// CTLTYPE leaves ControlType at the enum's default. String columns are copied as read.
            /// </summary>
            public FieldDefInfo(SqlCursor cursor)
            {
                string strVal = cursor.GetColumnValue("ANSMINCHR");
                int val;

                if (Int32.TryParse(strVal, out val))
                    MinSize = val;

                strVal = cursor.GetColumnValue("ANSMAXCHR");
                if (Int32.TryParse(strVal, out val))
                    MaxSize = val;

                strVal = cursor.GetColumnValue("ANSNUMDEC");
                if (Int32.TryParse(strVal, out val))
                    Precision = val;

                strVal = cursor.GetColumnValue("CTLTYPE");
                if (Int32.TryParse(strVal, out val))
                {
                    try
                    {
                        ControlType = (CtlType)val;
                    }
                    catch
                    {
                        ControlType = CtlType.cGeneral;
                    }
                }
                MinValue = cursor.GetColumnValue("ANSMINVALUE");
                MaxValue = cursor.GetColumnValue("ANSMAXVALUE");
                InputMask = cursor.GetColumnValue("INPMASK");
                OutputMask = cursor.GetColumnValue("OUTMASK");
                CDN = cursor.GetColumnValue("CDNCMD");
                AlternateName = cursor.GetColumnValue("PROPNAME");
                ChoiceListAtomName = cursor.GetColumnValue("LISTSQLNAME");
                // JoinAtomName is not read from the query. BuildDynamicRowsetDef takes the join
                // atom from the field line's SQLNAME instead.
                JoinAtomName = string.Empty;
            }
        }

        // Builds the rowsetdef for the rowset.
        public RowsetDef BuildDynamicRowsetDef(string strRowsetName, bool bSpice, bool bAllInfo)
        {
            // Returns null when the definition cannot be added or when any step inside the try
            // throws.
            RowsetDef rowsetDef = null;
            int lineCount;
            string strQUName;
            FieldOptions flags;
            FieldOptions quflags;
            FieldDef fieldDef;
            FieldDefInfo fieldDefInfo = null;
            Dictionary<string, FieldDefInfo> fldDefInfos = null;

            // These sizes are used as they are when bAllInfo is false; each field then gets min 0,
            // max 1 and precision 0.
            int maxSize = 1;
            int minSize = 0;
            int precision = 0;
            string strTableName = string.Empty;

            // An empty or null name falls back to "$HIDE_DYNGRP". GetRealRowsetName can still
            // recover the group name from the RowsetRealName attribute.
            if (String.IsNullOrEmpty(strRowsetName))
                strRowsetName = "$HIDE_DYNGRP";

            // read table columns information from repv
            SCStudioHelper.PrgReadTblInfoFromRepV(this.rsRowset.fldAPPSYSTNAME.Value, this.rsRowset.fldTABLENAME.Value);
            // The new definition is bound to the group's table name. Table column information for
            // that table is read first by the helper call.
            rowsetDef = this.Application.RowsetDefs.Add(strRowsetName, this.rsRowset.fldTABLENAME.Value, true);
            if (rowsetDef != null)
            {
                try
                {
                    if (bAllInfo)
                    {
                        // A failed query or a duplicate QUNAME in LoadFieldDefInfo throws. The
                        // catch below then disposes the definition and returns null.
                        fldDefInfos = LoadFieldDefInfo();
                    }

                    lineCount = this.rsRowsetField.LineCount;
                    for (int i = 0; i < lineCount; i++)
                    {
                        if (this.rsRowsetField.ThisLineState(i) != LineState.lsDeleted)
                        {
                            strQUName = rsRowsetField.fldQUNAME.GetValue(i, false);
                            // A null QUSTATEREP counts as no options. quflags keeps every bit so
                            // it can be stored unchanged in the QuState attribute.
                            quflags = (FieldOptions)(rsRowsetField.fldQUSTATEREP.IsNull(i) ? 0 : rsRowsetField.fldQUSTATEREP.GetValueAsInt(i));
                            // Join, filter, secondary-key and DB-filter bits are cleared from the
                            // options given to the FieldDef. Only the other bits reach
                            // FieldDefs.Add.
                            flags = quflags & ~(FieldOptions.fdJoin | FieldOptions.fdUsedAsFilter | FieldOptions.fdSecondaryKey | FieldOptions.fdUsedAsDBFilter);
                            if (bAllInfo)
                            {
                                // A name that has no info row leaves fieldDefInfo null.
                                fldDefInfos.TryGetValue(strQUName, out fieldDefInfo);
                                // TryGetValue sets fieldDefInfo to null for a name with no info
                                // row, and the size variables are then left unchanged.
                                if (fieldDefInfo != null)
                                {
                                    maxSize = fieldDefInfo.MaxSize;
                                    minSize = fieldDefInfo.MinSize;
                                    precision = fieldDefInfo.Precision;
                                }
                            }

                            // Each field keeps its own table and column, so a definition can hold
                            // fields whose table differs from the rowset's table.
                            fieldDef = rowsetDef.FieldDefs.Add(strQUName, rsRowsetField.fldQUINDEX.GetValueAsInt(i),
                                rsRowsetField.fldTABLENAME.GetValue(i, false), rsRowsetField.fldCOLNAME.GetValue(i, false),
                                (FieldType)rsRowsetField.fldQUTYPE.GetValueAsInt(i), flags, minSize, maxSize, precision);

                            if (fieldDef == null)
                            {
                                throw new Exception("Cannot create FieldDef");
                            }

                            if(bAllInfo)
                            {
                                if(fieldDefInfo != null)
                                {
                                    fieldDef.Attributes.Add("MaxValue", fieldDefInfo.MaxValue);
                                    fieldDef.Attributes.Add("MinValue", fieldDefInfo.MinValue);
                                    fieldDef.Attributes.Add("OutputMask", fieldDefInfo.OutputMask);
                                    fieldDef.Attributes.Add("InputMask", fieldDefInfo.InputMask);
                                    fieldDef.Attributes.Add("CDN", fieldDefInfo.CDN);
                                    fieldDef.Attributes.Add("AlternateName", fieldDefInfo.AlternateName);
                                    fieldDef.Attributes.Add("ControlType", ((int)fieldDefInfo.ControlType).ToString());
                                    fieldDef.Attributes.Add("ChoiceListAtomName", fieldDefInfo.ChoiceListAtomName);
                                    // The join atom comes from this field line's SQLNAME, not from
                                    // the info row.
                                    fieldDef.Attributes.Add("JoinAtomName", rsRowsetField.fldSQLNAME.GetValue(i, false));
                                    // Stores the unmasked flags, including the bits removed from
                                    // the FieldDef's options.
                                    fieldDef.Attributes.Add("QuState", ((int)quflags).ToString());
                                }
                            }
                        }
                    }

                    // Records the group's real name so GetRealRowsetName can map a generated
                    // definition name back to the group.
                    rowsetDef.Attributes.Add("RowsetRealName", rsRowset.fldGRPNAME.Value);

                    if (bSpice)
                    {
                        // The spicing text in DMLCMD is parsed under the definition's actual name,
                        // which may be the fallback name.
                        SCStudioHelper.ParseGroupSpicingInfoF(rowsetDef.Name, this.rsRowset.fldDMLCMD.Value);
                    }
                }
                catch
                {
                    // Any failure disposes the partly built definition, so the method returns null
                    // instead of an incomplete definition.
                    rowsetDef.Dispose();
                    rowsetDef = null;
                }
            }
            return rowsetDef;
        }

        //Returns the definition informations configured in Fields screen
        private Dictionary<string, FieldDefInfo> LoadFieldDefInfo()
        {
            Application app = this.Application;
            SqlCursor cursor;
            Dictionary<string, FieldDefInfo> fieldDefInfos = new Dictionary<string, FieldDefInfo>();
            // Loads per-field details for all fields returned by the GetFieldInfo_DynamicBuild SQL
            // atom, keyed by QUNAME. The keys use the default case-sensitive string comparison.
            String strSql = app.GetAtomText("GetFieldInfo_DynamicBuild", AtomType.atSql);
            // A nonzero return code means the query failed; the exception lets
            // BuildDynamicRowsetDef discard its definition.
            if (app.DataConnection.Execute(strSql, out cursor) != 0)
            {
                throw new Exception("Cannot read FieldDef Info");
            }
            using (cursor)
            {
                while (cursor.Fetch() == 0)
                {
                    // Dictionary.Add throws if the query returns the same QUNAME twice.
                    fieldDefInfos.Add(cursor.GetColumnValue("QUNAME"), new FieldDefInfo(cursor));
                }
            }
            return fieldDefInfos;
        }

        //Updates the tablename of the rowset
        public void UpdateFieldsTableName(string strOldTableName, string strNewTableName)
        {
            // Does nothing when the names are equal. Otherwise only field lines whose table equals
            // the old name exactly are switched, and the group's own table name is updated even if
            // it has no field lines.
            if (strOldTableName != strNewTableName)
            {
                RCRowsetField rsRowsetField = this.rsRowsetField;
                if (rsRowsetField != null && rsRowsetField.LineCount != 0)
                {
                    for (int i = 0; i < rsRowsetField.LineCount; i++)
                    {
                        if (rsRowsetField.fldTABLENAME.GetValue(i, false).Equals(strOldTableName))
                        {
                            rsRowsetField.fldTABLENAME.SetValue(i, false, strNewTableName);
                        }
                    }
                }
                this.rsRowset.fldTABLENAME.Value = strNewTableName;
            }
        }

        //Returns the real rowset name from rowsetdef
        public static string GetRealRowsetName(DalteRia.RowsetDef rsd)
        {
            // Returns the RowsetRealName attribute when it is present and non-empty, and otherwise
            // the definition's own name. For example, a definition built as "$HIDE_DYNGRP" from
            // group X gives X.
            DalteRia.Attribute attrRealRowsetName = rsd.Attributes.Find("RowsetRealName");
            string strRealRowsetName;
            if (attrRealRowsetName != null && !String.IsNullOrEmpty(attrRealRowsetName.Value))
            {
                strRealRowsetName = attrRealRowsetName.Value;
            }
            else
            {
                strRealRowsetName = rsd.Name;
            }
            return strRealRowsetName;
        }

        //Method to validate spicing. if sucess returns true else returns false and also how many fields doesn't exist in the rowset detailed definition.
        public bool ValidateSpicing(out List<string> lstMissingJoinDestFlds, out List<string> lstMissingComputedFlds)
        {
            // The lists are created even on success, so callers can read Count without a null
            // check.
            lstMissingJoinDestFlds = new List<string>();
            lstMissingComputedFlds = new List<string>();
            SpicingDefinition spDef;
            bool fldFound;
            int fieldCount = this.rsRowsetField.LineCount;
            spDef = this.rsRowset.SpicingDefinition;
            foreach (JoinDefinition joinDef in spDef.JoinDefinitions)
            {
                foreach(string fieldName in joinDef.DestinationFields)
                {
                    fldFound = false;
                    // Names are compared without regard to case, against every field line of the
                    // group. A destination field named in two joins is listed twice if missing.
                    for(int k = 0; k <fieldCount;k++)
                    {
                        if(String.Compare(this.rsRowsetField.fldQUNAME.GetValue(k, false), fieldName, true)== 0)
                        {
                            fldFound = true;
                            break;
                        }
                    }
                    if(!fldFound)
                    {
                        lstMissingJoinDestFlds.Add(fieldName);
                    }
                }
            }
            foreach (ComputedField cmpField in spDef.ComputedFields)
            {
                fldFound = false;
                for (int k = 0; k < fieldCount; k++)
                {
                    if (String.Compare(rsRowsetField.fldQUNAME.GetValue(k, false), cmpField.FieldName, true) == 0)
                    {
                        fldFound = true;
                        break;
                    }
                }
                if (!fldFound)
                {
                    lstMissingComputedFlds.Add(cmpField.FieldName);
                }
            }
            // Succeeds only when both lists are empty.
            return lstMissingJoinDestFlds.Count == 0 && lstMissingComputedFlds.Count == 0;
        }
		
		/// <summary>
        /// Loads a RepRowset from the reptor.
        /// </summary>
        public static RepRowset Load(DalteRia.Application app, string strAppSystName, string strSectFullPath, string strModName, string strRowsetName)
        {
            // The tree is created first, so every return path hands back a RepRowset, even one
            // with no lines.
            RepRowset repRowset = RepRowset.Create(app);

            // FindRowset overwrites the three location arguments with the place where the group
            // was actually found. The lines below use those values.
            if (RepRowset.FindRowset(app, strAppSystName, strSectFullPath, strModName, strRowsetName, out strAppSystName, out strSectFullPath, out strModName) == false)
            {
                return repRowset;
            }
            // If the SQL command cannot be built or no blank line can be added, the tree is
            // returned without any data being read.
            if (repRowset.RowsetTreeDef.BuildSqlCommand() == 0)
            {
                RCRowset rsRowset = repRowset.rsRowset;
                // The blank root line holds the key values that the :GRPMODGRP placeholders in the
                // WHERE clause bind to.
                if (rsRowset.AddBlankLine() == 0)
                {
                    rsRowset.fldAPPSYSTNAME.Value = strAppSystName;
                    rsRowset.fldSECTFULLPATH.Value = strSectFullPath;
                    rsRowset.fldMODNAME.Value = strModName;
                    rsRowset.fldGRPNAME.Value = strRowsetName;

                    // The filter goes on the root node only, and ties the read to the single group
                    // identified by the four keys.
                    string strWhere = @" WHERE APPSYSTNAME = :GRPMODGRP.APPSYSTNAME AND SECTFULLPATH = :GRPMODGRP.SECTFULLPATH AND MODNAME = :GRPMODGRP.MODNAME AND GRPNAME = :GRPMODGRP.GRPNAME";
                    repRowset.RowsetTreeDef.Nodes[0].SetSelectSqlWhere(strWhere);

                    // A failed read throws, so a group that was found but could not be loaded is
                    // never returned half-filled.
                    if (repRowset.ReadFromDb(false) != 0)
                        throw new ApplicationException("Cannot read the definition for rowset: " + strRowsetName);
                }
            }
            return repRowset;
        }
        public static bool FindRowset(DalteRia.Application app, string strCurrentAppSystName,
            string strCurrentSectFullPath, string strCurrentModName, string strRowsetName,
            out string strRealAppSystName, out string strRealSectFullPath, out string strRealModName)
        {

            // Adds a filter on MODGRP.GRPNAME with single quotes doubled, so a name such as a'b
            // becomes 'a''b'. A null name is treated as empty.
            return SCUtil.FindComponent(app, strCurrentAppSystName, strCurrentSectFullPath, strCurrentModName,
                    " AND MODGRP.GRPNAME= '" + (strRowsetName ?? string.Empty).Replace("'", "''") + "'", "MODGRP", out strRealAppSystName, out strRealSectFullPath, out strRealModName);
        }

        /// <summary>
        /// Build a list with the modules rowsets name
        /// </summary>
        private static DalteRia.ChoiceList BuildModuleRowsetNameChoiceLst(DalteRia.Application app, string strSystName,
            string strSectFullPath, string strModName)
        {
            DalteRia.ChoiceList modChoiceList = app.CreateChoiceList(DalteRia.ChoiceType.cmIntegerVtoA);
            // The SQL atom is filled with the system, section and module through FormatMessage
            // before the choice list is built from its rows.
            string strSql = app.Tool.FormatMessage(app.GetAtomText("SELECT_GRPNAME", AtomType.atSql), strSystName, strSectFullPath, strModName);
            modChoiceList.BuildFromDb(strSql);
            return modChoiceList;
        }

        public static string BuildRowsetNameChoiceLst(DalteRia.Application app, string strSystName,
                string strSectFullPath, string strModName)
        {
            DalteRia.ChoiceList modChoiceList;
            DalteRia.ChoiceList incModChoiceList;
            DalteRia.ChoiceList ancChoiceList;
            DalteRia.SqlCommand sqlCommand = null;
            DalteRia.SqlCursor cursor;
            string strSql = string.Empty;
            string strAncWhere = string.Empty;
            string strRowsetNameCh = string.Empty;

            // Returns an empty string unless system, section and module are all given. Otherwise
            // it merges the group names of included modules and of the module in ancestor
            // sections, then returns the sorted list.
            if (strSystName != string.Empty && strSectFullPath != string.Empty && strModName != string.Empty)
            {
                incModChoiceList = app.CreateChoiceList(ChoiceType.cmIntegerVtoA);
                ancChoiceList = app.CreateChoiceList(ChoiceType.cmIntegerVtoA);

                strSql = app.GetAtomText("SELECT_INC_MODULES", AtomType.atSql);
                // Each row of this query names an included module (system, section, module), whose
                // group names are merged into the result.
                using (sqlCommand = sqlCommand = app.DataConnection.SqlCommands.Open(strSql, SqlOptimization.soByIndex))
                {
                    sqlCommand.SetParameterValue("APPSYSTNAME", strSystName);
                    sqlCommand.SetParameterValue("SECTFULLPATH", strSectFullPath);
                    sqlCommand.SetParameterValue("MODNAME", strModName);
                    sqlCommand.Execute(out cursor);

                    using (cursor)
                    {
                        while (cursor.Next() == 0)
                        {
                            modChoiceList = BuildModuleRowsetNameChoiceLst(app, cursor.GetColumnValue(0),
                                                    cursor.GetColumnValue(1), cursor.GetColumnValue(2));
                            incModChoiceList.MergeFrom(MergeType.Insert, modChoiceList);
                        }
                    }
                }

                //get his rowsets
                strSql = app.GetAtomText("SELECT_MODULES", AtomType.atSql);

                // Ancestor sections become an OR list, for example " SECTFULLPATH = 'A' OR
                // SECTFULLPATH = 'A/B'". Codes are trimmed and quotes are doubled.
                SCUtil.BuildAncestorSectionListv(strSectFullPath, ancChoiceList);
                for (int i = 0; i < ancChoiceList.Count; i++)
                {
                    if (strAncWhere != string.Empty)
                    {
                        strAncWhere += " OR";
                    }

                    strAncWhere += " SECTFULLPATH = '" + ancChoiceList.GetCode(i).Trim().Replace("'", "''") + "'";
                }

                // The OR list is inserted into the SELECT_MODULES atom, and system and module are
                // bound as parameters.
                strSql = app.Tool.FormatMessage(strSql, strAncWhere);

                using (sqlCommand = sqlCommand = app.DataConnection.SqlCommands.Open(strSql, SqlOptimization.soByIndex))
                {
                    sqlCommand.SetParameterValue("APPSYSTNAME", strSystName);
                    sqlCommand.SetParameterValue("MODNAME", strModName);
                    sqlCommand.Execute(out cursor);

                    using (cursor)
                    {
                        while (cursor.Next() == 0)
                        {
                            modChoiceList = BuildModuleRowsetNameChoiceLst(app, cursor.GetColumnValue(0),
                                                    cursor.GetColumnValue(1), cursor.GetColumnValue(2));
                            incModChoiceList.MergeFrom(MergeType.Insert, modChoiceList);
                        }
                    }
                }
                // Sorting is done once after both merges, so names from included and ancestor
                // modules end up in a single ordered list.
                incModChoiceList.Sort(DalteRia.ChoiceSortBy.RepCSOrigCode, true);
                strRowsetNameCh = incModChoiceList.List;
            }
            return strRowsetNameCh;
        }
    }
}
