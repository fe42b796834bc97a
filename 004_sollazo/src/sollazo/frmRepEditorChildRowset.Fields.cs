/*
 * Manages the field list of the rowset editor. It adds fields, fills each new field line from the
 * system field and table column metadata, and keeps every field's language lines in step with the
 * rowset's defined languages. It also sets control state on open, on a read-only switch, on save
 * and on link clicks. Adding starts in butAddField_Click, goes through the dialog to
 * AddFieldToList, then to ReadSysFieldInfo and GetColInfo for each name, and ends in
 * AddAllDefinedLangToCurrentFieldv, which calls AddALangToCurrentFieldv and then
 * SetFldLangDefValv. Language commands reach AddANewLangv or DelLangv through
 * OnLangAfterExecuteCmd; both walk every undeleted field line and its GRPAPPQUESTTXT child rowset
 * before touching the rowset-level language rowset. The methods share m_rowsetDef and the current
 * line of each rowset: FieldDef values read and write the current line, so methods that move it
 * save and restore it.
 */
using DalteRia;
using DalteRia.Framework.Window;
using DalteRia.Toolkit.Window;
using DalteRia.Toolkit.Window.Ext;
using DalteRia.UDA;
using sdProtec;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace sollazo
{
	public sealed partial class frmRepEditorChildRowset : frmRepEditorChild
    {
        /// <summary>
        /// Enables the paste-field command only when the tree's current field is one of the three
        /// language texts (default answer, description or help) and the system field-language line
        /// holds a non-null value for that same field. A missing current field or any null rowset
        /// leaves the command disabled.
        /// </summary>
        private void OnAdjustFieldState(object sender, EventArgs e)
        {
            bool bEnabled = false;
            FieldDef fldDef;
            RCRowsetFieldLanguage rsFldLang;
            RCSystemFieldLanguage SysFldLang;

            fldDef = this.RowsetTreeDefFramework.CurrentFieldDef;
            if (fldDef != null && m_rowsetDef != null &&
                m_rowsetDef.rsRowsetFieldLanguage != null && m_rowsetDef.rsSystemFieldLanguage != null)
            {

                rsFldLang = m_rowsetDef.rsRowsetFieldLanguage;
                SysFldLang = m_rowsetDef.rsSystemFieldLanguage;

                // && binds tighter than ||, so each line pairs a field with its own system value:
                // a current QUHELP with a null system QUHELP stays disabled even if the system
                // ANSDEFAULT is set.
                if (fldDef == rsFldLang.fldANSDEFAULT.FieldDef && !SysFldLang.fldANSDEFAULT.IsNull() ||
                    fldDef == rsFldLang.fldQUDESC.FieldDef && !SysFldLang.fldQUDESC.IsNull() ||              
                    fldDef == rsFldLang.fldQUHELP.FieldDef && !SysFldLang.fldQUHELP.IsNull())
                {
                    bEnabled = true;
                }
            }

            // Can't disable system item but set the state to disabled
            m_repEditor.m_cmdHolder.SetCmdState(CMD_PASTE_FIELD, bEnabled ? CmdHolder.CmdStateE.CMD_ENABLED : CmdHolder.CmdStateE.CMD_DISABLED);
        }

        /// <summary>
        /// Looks up a table column through the stored SQL commands IsColMandatory and IsColPK, and
        /// reports whether it exists, whether it is mandatory and whether it is part of the primary
        /// key. The PK query runs only after the first query has found the column.
        /// </summary>
        private void GetColInfo(string strTableName, string strColName, out bool bIsTblCol, out bool bIsPK, out bool bIsMandatory)
        {
            SqlCommand cmd;
            SqlCursor cursor;
            string strQuery;

            // The outputs must be assigned on every path; all three stay false when a name is
            // empty, a command does not return 0, or the first query yields no row.
            bIsTblCol = false;
            bIsPK = false;
            bIsMandatory = false;

            // Both the table name and the column name must be non-empty for either query to run.
            if (strTableName != string.Empty && strColName != string.Empty)
            {
                strQuery = m_app.GetAtomText("IsColMandatory", DalteRia.AtomType.SQLCOMMAND);
                cmd = m_app.DataConnection.SqlCommands.Open(strQuery, SqlOptimization.SQL_OPTIMIZE_FOR_DEFAULT);
                using (cmd)
                {
                    cmd.SetParameterValue("TBLNAME", strTableName, FieldType.FIELDTYPE_VARCHAR);
                    cmd.SetParameterValue("COLNAME", strColName, FieldType.FIELDTYPE_VARCHAR);

                    // A zero return is treated as success here, as with Fetch below; any other
                    // value skips the cursor and leaves the defaults.
                    if (cmd.Execute(out cursor) == 0)
                    {
                        using (cursor)
                        {
                            if (cursor.Fetch() == 0)
                            {
                                bIsTblCol = true;
                                // Only a first-column value of exactly "2" marks the column
                                // mandatory; "1" or any other text leaves it false.
                                bIsMandatory = (cursor.GetColumnValue(0) == "2");
                            }
                        }
                    }
                }
                if (bIsTblCol == true)
                {
                    strQuery = m_app.GetAtomText("IsColPK", DalteRia.AtomType.SQLCOMMAND);
                    cmd = m_app.DataConnection.SqlCommands.Open(strQuery, SqlOptimization.SQL_OPTIMIZE_FOR_DEFAULT);
                    using (cmd)
                    {
                        cmd.SetParameterValue("TBLNAME", strTableName, FieldType.FIELDTYPE_VARCHAR);
                        cmd.SetParameterValue("COLNAME", strColName, FieldType.FIELDTYPE_VARCHAR);

                        if (cmd.Execute(out cursor) == 0)
                        {
                            using (cursor)
                            {
                                cursor.Fetch();
                                // Any first-column value other than "0" counts as primary key, so
                                // "1" and "3" both set bIsPK.
                                bIsPK = (cursor.GetColumnValue(0) != "0");
                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Sets on the current field line what the rowset's read joins from the system's field
        /// (SYSTQUEST): its column, type and sizes (atom GetGrpFieldSysInfo, columns named as the fields).
        /// </summary>
        private void ReadSysFieldInfo(Rowset rsField, string strSystem, string strFieldName)
        {
            SqlCursor cursor;
            using (SqlCommand cmd = m_app.DataConnection.SqlCommands.Open(m_app.GetAtomText("GetGrpFieldSysInfo", DalteRia.AtomType.SQLCOMMAND), SqlOptimization.SQL_OPTIMIZE_FOR_DEFAULT))
            {
                cmd.SetParameterValue("SYSTNAME", strSystem, FieldType.FIELDTYPE_VARCHAR);
                cmd.SetParameterValue("QUNAME", strFieldName, FieldType.FIELDTYPE_VARCHAR);
                // A failed execute or an empty result returns without touching the field line.
                if (cmd.Execute(out cursor) != 0)
                    return;
                using (cursor)
                {
                    if (cursor.Fetch() != 0)
                        return;
                    // Column i of the result is read by position, so this order must match the
                    // column order of the GetGrpFieldSysInfo query.
                    string[] arrFields = { "COLNAME", "QUTYPE", "ANSMAXCHR", "ANSMINCHR", "ANSMINVALUE", "ANSNUMDEC" };
                    for (int i = 0; i < arrFields.Length; i++)
                    {
                        // A name the rowset definition lacks is skipped, but i still advances, so
                        // the next name stays aligned with its query column.
                        FieldDef fld = rsField.RowsetDef.FieldDefs[arrFields[i]];
                        if (fld != null)
                            fld.Value = cursor.GetColumnValue(i);
                    }
                }
            }
        }

        /// <summary>
        /// Resets the layout values of the current field-language line (maximum display characters
        /// and question and answer positions) to 0. It then rereads the system field-language
        /// rowset through its node's select command, which reloads the values that
        /// OnAdjustFieldState checks. Nothing happens when the field-language rowset is null.
        /// </summary>
        private void SetFldLangDefValv()
        {
            RCRowsetFieldLanguage rsFldLang = m_rowsetDef.rsRowsetFieldLanguage;
            if (rsFldLang != null)
            {
				rsFldLang.fldANSMAXDISPCHR.ValueAsInt = 0;
				rsFldLang.fldQUPOSX.ValueAsInt = 0;
				rsFldLang.fldQUPOSY.ValueAsInt = 0;
				rsFldLang.fldANSPOSX.ValueAsInt = 0;
				rsFldLang.fldANSPOSY.ValueAsInt = 0;

                //ans default
                RCSystemFieldLanguage SysRs = m_rowsetDef.rsSystemFieldLanguage;
                // With no system field-language rowset, only the layout reset applies.
                if (SysRs != null)
                {
                    SysRs.ReadFromDb(SysRs.Node.SelectSqlCommand);
                }
            }
        }

        /// <summary>
        /// Adds a blank line to the current field's text rowset, sets its language code, then
        /// applies the default values. Does nothing when FieldTxtRowset is null.
        /// </summary>
        private void AddALangToCurrentFieldv(string strLang)
        {
            Rowset RsFieldTxt = FieldTxtRowset;

            if (RsFieldTxt != null)
            {
                // The FieldDef is fetched before AddBlankLine, but its Value is written
                // afterwards, so the language lands on the new current line.
                FieldDef fldLangue = RsFieldTxt.RowsetDef.FieldDefs["LANGUE"];

                RsFieldTxt.AddBlankLine();
                fldLangue.Value = strLang;

                SetFldLangDefValv();
            }
        }

        /// <summary>
        /// Adds every language of the rowset-level language rowset to the current field, so a
        /// rowset with three defined languages gives the field three new text lines.
        /// </summary>
        private void AddAllDefinedLangToCurrentFieldv()
        {
            Rowset RsDef = RowsetDefTxtRowset;

            if (RsDef != null)
            {
                // SelectLine below moves the definition rowset's current line, so the position is
                // saved here and restored after the loop.
                RsDef.SaveLinePos();

                FieldDef fldLangue = RsDef.RowsetDef.FieldDefs["LANGUE"];

                // The count is read once; the loop adds lines to the field's text rowset, not to
                // this one.
                int nbLang = RsDef.LineCount;

                for (int i = 0; i < nbLang; i++)
                {
                    RsDef.SelectLine(i, false, false);
                    AddALangToCurrentFieldv(fldLangue.Value);
                }

                RsDef.RestoreLinePos(false);
            }
        }

        /// <summary>
        /// Appends one field line per name and fills it from the system field and the table column.
        /// The FieldDef objects are looked up once; their Values always read and write the field
        /// rowset's current line, which AddBlankLine moves to the new line.
        /// </summary>
        private void AddFieldToList(string[] arrField)
        {
            FieldDef fldQUINDEX;
            FieldDef fldQUNAME;
            FieldDef fldTABLENAME;
            FieldDef fldQUSTATE;
            FieldDef fldCOLNAME;
            FieldDef fldTemp = null;

            FieldDefs fldDefs;

            Rowset rsField = FieldRowset;

            fldDefs = rsField.RowsetDef.FieldDefs;
            fldQUINDEX = fldDefs["QUINDEX"];
            fldQUNAME = fldDefs["QUNAME"];
            fldTABLENAME = fldDefs["TABLENAME"];
            fldQUSTATE = fldDefs["QUSTATERowset"];
            fldCOLNAME = fldDefs["COLNAME"];

            // Add the new field at the end of the list
            int nQUINDEX;
            // The last line's QUINDEX is the base for numbering. int.Parse throws if that value is
            // not an integer.
            if (rsField.LineCount != 0)
            {
                rsField.SelectLine(rsField.LineCount - 1, false, false);
                nQUINDEX = int.Parse(fldQUINDEX.Value);
            }
            else
            {
                nQUINDEX = 0;
            }

            foreach (string strFieldName in arrField)
           {
                rsField.AddBlankLine();

                // Indexes step by 10: a last index of 30 and two new names give 40 and 50, while
                // an empty list starts at 10.
                nQUINDEX += 10;
                fldQUINDEX.Value = nQUINDEX.ToString();
                fldQUNAME.Value = strFieldName;
                fldTABLENAME.Value = this.fldTABLENAME.FieldDef.Value;
                // The state starts at "0" and is replaced below once the column info is known.
                fldQUSTATE.Value = "0";

                // ValidAns reports the failing field through fldTemp; only a message box is shown,
                // and the field is still added.
                if (rsField.RowsetDef.ValidAns(ref fldTemp) != 0)
                {
                    MessageBox.Show("The field " + fldTemp.Name + " is in error!");
                }

                bool bIsTblCol;
                bool bIsPK;
                bool bIsMandatory;

                // The field's column and type, which a rowset read joins from the system's field.
                ReadSysFieldInfo(rsField, m_rowsetDef.rsRowset.fldAPPSYSTNAME.Value, strFieldName);
                GetColInfo(fldTABLENAME.Value, fldCOLNAME.Value, out bIsTblCol, out bIsPK, out bIsMandatory);

                RCRowsetField.FieldStateE state;
                // A table column starts from None and collects the ValueRequired and PrimaryKey
                // flags. A field that is not in the table is not a database field.
                if (bIsTblCol)
                {
                    state = RCRowsetField.FieldStateE.None;

                    if (bIsMandatory)
                    {
                        // A mandatory primary-key column ends with ValueRequired | PrimaryKey; the
                        // combined enum is stored as its integer text in QUSTATE.
                        state = state | RCRowsetField.FieldStateE.ValueRequired;
                    }
                    if (bIsPK)
                    {
                        state = state | RCRowsetField.FieldStateE.PrimaryKey;
                    }
                }
                else
                {
                    state = RCRowsetField.FieldStateE.NotDBField;
                }

                fldQUSTATE.Value = ((int)state).ToString();


                listViewFields.InsertItem(-1);

                // Language lines are added while the new field is the current line, so they belong
                // to that field.
                AddAllDefinedLangToCurrentFieldv();

                // The help and table links are enabled only while the list holds at least one
                // item.
                bool bEnabled = (listViewFields.GetItemCount() == 0 ? false : true);
                SCUtil.EnableControl(bEnabled, staLinkHELP, staLinkTABLENAME);
            }
        }



        /// <summary>
        /// Makes a language present on every undeleted field line and on the rowset-level language
        /// rowset. For each field, the line is selected and its GRPAPPQUESTTXT child rowset is
        /// searched for LANGUE equal to strLang. A missing language is added with defaults, while
        /// an existing one only has its defaults reapplied. The rowset-level line is added only
        /// when absent, so calling this twice for one language adds it once.
        /// </summary>
        private void AddANewLangv(string strLang)
        {
            Rowset rsField;
            Rowset rsFieldTxt;
            Rowset rsRowsetDef;
            FieldDef fldLangue;
            int nbChild, i, nCurLineSaved;
            int nQDChildId;
            RowsetTreeDefNode grpAppQuestTxtNode;

            // Name and value pair for FindValueInUndelLine: column LANGUE, value strLang. A
            // non-zero return is treated as not found.
            Object[] oArray = new Object[2];

            oArray[0] = "LANGUE";
            oArray[1] = strLang;


            rsField = FieldRowset;
            nCurLineSaved = rsField.CurrentLine;

            nbChild = rsField.UndelLineCount;


            // find position of QuestionDef, stuffInfo, extendedList
            grpAppQuestTxtNode = rsField.Node.Nodes.Find("GRPAPPQUESTTXT");
            // The child index of the text rowset is resolved once by node name and used for every
            // field line.
            nQDChildId = grpAppQuestTxtNode.ChildId;


            // scan all sub rowset
            for (i = 0; i < nbChild; i++)
            {
                // i counts undeleted lines only, matching UndelLineCount, so deleted fields are
                // never visited.
                rsField.SelectUndelLine(i, true, false);
                rsFieldTxt = rsField.ChildRowsets[nQDChildId];
                if (rsFieldTxt.FindValueInUndelLine(false, oArray) != 0)
                {
                    // if the language is missing in the sub rowset, add it
                    AddALangToCurrentFieldv(strLang);
                }
                else
                {
                    // An existing language line is not added again; only the default-value step
                    // runs.
                    SetFldLangDefValv();
                }
            }
            // A saved line of -1 means no field was current, so nothing is reselected.
            if (nCurLineSaved != -1)
            {
                rsField.SelectLine(nCurLineSaved, true, true);
            }

            //add language in rowzero
            rsRowsetDef = RowsetDefTxtRowset;
            fldLangue = rsRowsetDef.RowsetDef.FieldDefs["LANGUE"];

            if (rsRowsetDef.FindValueInUndelLine(false, oArray) != 0)
            {
                rsRowsetDef.AddBlankLine();
                fldLangue.Value = strLang;
            }
        }

        /// <summary>
        /// Mirrors AddANewLangv for removal. It deletes the matching language line from each
        /// undeleted field's text rowset, restores the field rowset's current line, then deletes
        /// the rowset-level line for that language. A zero return from FindValueInUndelLine is
        /// treated as found; a field without the language is left as it is.
        /// </summary>
        private void DelLangv(string strLang)
        {
            Rowset rsField;
            Rowset rsFieldTxt;
            Rowset rsRowsetDef;
            int nbChild, i;
            int nCurLineSaved;
            int nQDChildId;
            RowsetTreeDefNode grpAppQuestTxtNode;

            Object[] oArray = new Object[2];

            oArray[0] = "LANGUE";
            oArray[1] = strLang;


            rsField = FieldRowset;
            nCurLineSaved = rsField.CurrentLine;


            nbChild = rsField.UndelLineCount;

            // find position of QuestionDef, stuffInfo, extendedList
            grpAppQuestTxtNode = rsField.Node.Nodes.Find("GRPAPPQUESTTXT");
            nQDChildId = grpAppQuestTxtNode.ChildId;

            // scan all sub rowset
            for (i = 0; i < nbChild; i++)
            {
                rsField.SelectUndelLine(i, true, false);
                rsFieldTxt = rsField.ChildRowsets[nQDChildId];
                if (rsFieldTxt.FindValueInUndelLine(false, oArray) == 0)
                {
                    rsFieldTxt.DeleteLine();
                }
            }
            if (nCurLineSaved != -1)
            {
                rsField.SelectLine(nCurLineSaved, true, true);
            }

            //delete lang in rowsetdef
            rsRowsetDef = RowsetDefTxtRowset;

            if (rsRowsetDef.FindValueInUndelLine(false, oArray) == 0)
            {
                rsRowsetDef.DeleteLine();
            }


            // If some languages are deleted, this means that txtAns or txtQuest is invalid
            RowsetTreeDefFramework.RaiseAdjustState();
        }


        /// <summary>
        /// When the rowset has a line, prepares the editor for the open mode. Both insert modes
        /// take the case-sensitive name from the selection buffer and remap field table names; edit
        /// mode makes sure the case-sensitive name is set. The choice lists, field list and
        /// languages are then rebuilt, and insert-start also adds the mandatory languages and opens
        /// the add-field dialog. Without a line, the field UDA panel and the list are cleared.
        /// Links, buttons and info icons are then enabled only when a line exists.
        /// </summary>
        public override void AfterOpenV(OpenItemModeE eMode)
        {
            bool bRefreshStaLink = false;

            RCRowset rsRowset = m_rowsetDef.rsRowset;

            if (rsRowset.LineCount > 0)
            {
                switch (eMode)
                {
                    case OpenItemModeE.ITEM_OPEN_MODE_INSERT_START:
                    case OpenItemModeE.ITEM_OPEN_MODE_INSERT_COPY:
                        {
                            //Ensure the case sensitive name
                            FieldDef fldSelGRPNAMECASE;

                            fldSelGRPNAMECASE = SelectionBufferRowset.RowsetDef.FieldDefs["GRPNAMECASE"];
                            // In both insert modes the case-sensitive name is copied from the
                            // selection buffer's GRPNAMECASE.
                            this.fldROWSETNAMECASE.FieldDef.Value = fldSelGRPNAMECASE.Value;
                            break;
                        }
                    case OpenItemModeE.ITEM_OPEN_MODE_EDIT:
                        {
                            SCUtil.EnsureCaseSensitiveName(rsRowset.fldGRPNAMECASE, rsRowset.fldGRPNAME);
                            break;
                        }
                    default:
                        {
                            break;
                        }
                }

                if (eMode == OpenItemModeE.ITEM_OPEN_MODE_INSERT_START || eMode == OpenItemModeE.ITEM_OPEN_MODE_INSERT_COPY)
                {
                    FieldDef fldUpdatedTableName, fldSelTableName;

                    fldUpdatedTableName = rsRowset.fldTABLENAME.FieldDef;
                    fldSelTableName = SelectionBufferRowset.RowsetDef.FieldDefs["TABLENAME"];

                    // When copying a rowset, it is possible that we copy from an application/system/section different from the original one
                    // So we have to update the fields TABLENAME by translating TABLENAME from the original one to the new one
                    m_rowsetDef.UpdateFieldsTableName(fldUpdatedTableName.Value, fldSelTableName.Value);
                }

                // The field list and the language list are rebuilt before the insert-start step
                // below, because AddANewLangv walks the field lines.
                BuildListChoice();
                FillFieldListView();

                // New lang for Rowset
                ReadSystemLangv(false);

                m_langHandler.BuildLangList();

                if (eMode == OpenItemModeE.ITEM_OPEN_MODE_INSERT_START)
                {
                    // Refill the default language list with the mandatory language set
                    rsRowset.fldDEFINEDLANGLIST.ExtValue = string.Empty;

                    ChoiceList mandatoryLanguages = m_langHandler.MandatoryLanguagesList;

                    // Each mandatory language is added to every field line and once to the
                    // rowset-level list; two mandatory languages give two rowset-level lines.
                    int nbLang = mandatoryLanguages.Count;
                    for (int i = 0; i < nbLang; i++)
                    {
                        String strLangue = mandatoryLanguages.GetValue(i);
                        AddANewLangv(strLangue);
                    }

                    listViewFields.Refresh();

                    // Automatically add a field when creating in insert mode
                    butAddField_Click(this, null);
                }

                // parent rowset have been updated
                m_frmUserDefAttr.SelectItemV(rsRowset.fldATTRSVAL.FieldDef.Value, fldAPPSYSTNAME.FieldDef.Value, fldSECTFULLPATH.FieldDef.Value, frmUserDefAttr.AttrCategoryE.Rowset); ;

                bRefreshStaLink = true;
            }
            else
            {
                if (m_frmUserDefAttr != null) { m_frmUDAField.ClearUDAPanel(); }
                if (listViewFields != null)
                {
                    listViewFields.Items.Clear();
                    listViewFields.Refresh();
                }
                bRefreshStaLink = false;
                SetCBSearchableState();
            }

            // The info and SQL icons show only when the rowset has a line.
            picInfoPrompt.Visible = bRefreshStaLink;
            picInfoDefAns.Visible = bRefreshStaLink;
            picInfoTooltip.Visible = bRefreshStaLink;
            picAddSqlCmdChoice.Visible = bRefreshStaLink;
            picAddSqlCmdJoin.Visible = bRefreshStaLink;

            SCUtil.EnableControl(bRefreshStaLink, staLinkSQLNAME, staLinkLISTSQLNAME, staLinkHELP, staLinkAPPSYSTNAME, staLinkSECTFULLPATH, staLinkMODNAME, staLinkTABLENAME,
                                    butAddField, btnSqlCmds, btnChangeTable, m_frmUserDefAttr, m_frmUDAField);
            UpdateSpicingIndicator();

            base.AfterOpenV(eMode);
        }

        /// <summary>
        /// The SQL commands button needs a rowset line and a section compatibility other than
        /// COMPATIBILITY_LEVEL_HARD; the result replaces whatever the base call set.
        /// </summary>
        protected override void EnforceSecurity()
        {
            base.EnforceSecurity();

            this.btnSqlCmds.Enabled = m_rowsetDef.rsRowset.LineCount > 0 && 
				StudioSecurity.GetSectionCompatbility(GetSystemFromEditor(), GetSectionFromEditor()) != CompatibilityLevelE.COMPATIBILITY_LEVEL_HARD;
        }

        /// <summary>
        /// A true bEnabled means editable. Insert permission follows bEnabled alone, so an empty
        /// editor can still create a rowset. Update, delete and field-text insert also need at
        /// least one rowset line. When editing is off, the list selection and the up and down
        /// buttons are detached so fields cannot be reordered.
        /// </summary>
        protected override void  SetReadOnlyState(Boolean bEnabled)
        {
            base.SetReadOnlyState(bEnabled);

            sdAllow eAllowControl = bEnabled ? sdAllow.ALLOW_TRUE : sdAllow.NOT_ALLOWED;;

            this.RowsetTreeDefFramework.AllowInsert = eAllowControl;
            m_scNodeAPPQUEST.AllowInsert    = eAllowControl;

            // For example, an editable but empty rowset allows insert but not update or delete,
            // and its links stay disabled.
            bEnabled &= m_rowsetDef.rsRowset.LineCount != 0;
            eAllowControl = bEnabled ? sdAllow.ALLOW_TRUE : sdAllow.NOT_ALLOWED;
            this.RowsetTreeDefFramework.AllowUpdate = eAllowControl;
            m_scNodeAPPQUEST.AllowUpdate    = eAllowControl;
            m_scNodeAPPQUESTTXT.AllowUpdate = eAllowControl;
            m_scNodeAPPQUESTTXT.AllowInsert = eAllowControl;

            this.RowsetTreeDefFramework.AllowDelete = eAllowControl;
            m_scNodeAPPQUEST.AllowDelete    = eAllowControl;
            m_scNodeAPPQUESTTXT.AllowDelete = eAllowControl;

            SCUtil.EnableControl(bEnabled, staLinkSQLNAME, staLinkLISTSQLNAME, staLinkHELP, butAddField, btnSqlCmds, btnChangeTable, picAddSqlCmdChoice, picInfoPrompt, picInfoDefAns, picInfoTooltip, m_frmUserDefAttr, m_frmUDAField);
            if (!bEnabled)
            {
                this.listViewFields.SelectedItem = null;
                this.listViewFields.UpButton = null;
                this.listViewFields.DownButton = null;
            }
            else
            {
                this.listViewFields.UpButton = this.butUp;
                this.listViewFields.DownButton = this.butDwn;
            }

            UpdateFieldListButton();

            m_repEditor.m_cmdHolder.SetCmdState(CMD_QK_CREATE_ROWSETTREE, bEnabled ? CmdHolder.CmdStateE.CMD_ENABLED : CmdHolder.CmdStateE.CMD_DISABLED);
        }

        /// <summary>
        /// Runs the base checks first and stops on false. A deleted line runs only the delete
        /// validation. Otherwise the case-sensitive name is normalized and the definition
        /// validated. On success, a non-empty LastError is shown as a warning without blocking the
        /// save, and then both UDA panels must be valid, the rowset panel first.
        /// </summary>
        public override bool BeforeSaveB()
        {
            bool bRes = true;

            bRes = base.BeforeSaveB();
            if (bRes == false)
            {
                return false;
            }

            RCRowset rsRowset = m_rowsetDef.rsRowset;

            LineState eLineState = rsRowset.LineState;
            if (eLineState == LineState.LineStateDeleted)
            {
                bRes = m_rowsetDef.ValidateBeforeDelete();
            }
            else
            {
                SCUtil.EnsureCaseSensitiveName(rsRowset.fldGRPNAMECASE, rsRowset.fldGRPNAME);

                bRes = m_rowsetDef.ValidateBeforeSave();

                if (bRes == true)
                {
                    if (!string.IsNullOrEmpty(m_rowsetDef.ErrValidationInfos.LastError))
                    {
                        MessageBox.Show(m_rowsetDef.ErrValidationInfos.LastError, m_app.GetAtomText("txtPrgTitle", DalteRia.AtomType.Message), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    bRes = m_frmUserDefAttr.IsValidB();
                    if(bRes == true)
                    {
                        bRes = m_frmUDAField.IsValidB();
                    }
                }
            }
            return bRes;
        }


        public override bool AfterSaveB()
        {
            return base.AfterSaveB();
        }


        /// <summary>
        /// Dispatches on the clicked label's FieldName and opens the matching repository dialog
        /// with the current system, section and module. The SQL links need at least one field line
        /// and use the field rowset's current line. The help and description links open the memo
        /// editor only when the field is selectable.
        /// </summary>
        private void OnLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            FldLinkLabel sfldLink = sender as FldLinkLabel;

            if (sfldLink != null)
            {
                switch (sfldLink.FieldName)
                {
                    case "APPSYSTNAME":
                        {
                            frmSingleRepEditor.ShowSystemDialog(m_repEditor, m_repEditor, fldAPPSYSTNAME.FieldDef.Value);
                            break;
                        }
                    case "SECTFULLPATH":
                        {
                            frmSingleRepEditor.ShowSectionDialog(m_repEditor, m_repEditor, fldAPPSYSTNAME.FieldDef.Value, fldSECTFULLPATH.FieldDef.Value);
                            break;
                        }
                    case "MODNAME":
                        {
                            frmSingleRepEditor.ShowModuleDialog(m_repEditor, m_repEditor, fldAPPSYSTNAME.FieldDef.Value, fldSECTFULLPATH.FieldDef.Value, fldMODNAME.FieldDef.Value);
                            break;
                        }
                    case "TABLENAME":
                        {
                            frmSingleRepEditor.ShowTableDialog(m_repEditor, m_repEditor, fldAPPSYSTNAME.FieldDef.Value, fldSECTFULLPATH.FieldDef.Value, fldTABLENAME.FieldDef.Value);
                            break;
                        }
                    case "SQLNAME":
                        {
                            Rowset rsField;

                            rsField = this.FieldRowset;
                            if (rsField != null)
                            {
                                if (rsField.LineCount > 0)
                                {
                                    FieldDef fldSQLNAME = rsField.RowsetDef.FieldDefs["SQLNAME"];
                                    frmSingleRepEditor.ShowSQLDialog(m_repEditor, m_repEditor, fldAPPSYSTNAME.FieldDef.Value, fldSECTFULLPATH.FieldDef.Value, fldMODNAME.FieldDef.Value, fldSQLNAME.Value);
                                }
                            }
                            break;
                        }
                    case "LISTSQLNAME":
                        {
                            Rowset rsField;

                            rsField = this.FieldRowset;
                            if (rsField != null)
                            {
                                if (rsField.LineCount > 0)
                                {
                                    FieldDef fldChoice = rsField.RowsetDef.FieldDefs["LISTSQLNAME"];
                                    frmSingleRepEditor.ShowSQLDialog(m_repEditor, m_repEditor, fldAPPSYSTNAME.FieldDef.Value, fldSECTFULLPATH.FieldDef.Value, fldMODNAME.FieldDef.Value, fldChoice.Value);
                                }
                            }
                            break;
                        }
                    case "QUHELP":
                        {
                            Rowset rsFieldTxt;

                            rsFieldTxt = this.FieldTxtRowset;
                            if (rsFieldTxt != null)
                            {

                                if (rsFieldTxt.LineCount > 0)
                                {
                                    DalteRia.FieldDef fldHelp = rsFieldTxt.RowsetDef.FieldDefs["QUHELP"];
                                    if (fldHelp.IsSelectable == true)
                                    {
										fldHelp.PopupMemoEditor();
                                    }
                                }
                            }
                            break;
                        }
                    case "GRPDESC":
                        {
                            if (fldROWSETDESC.FieldDef.IsSelectable == true)
                            {
								fldROWSETDESC.FieldDef.PopupMemoEditor();
                            }
                            break;
                        }
                    default:
                        {
                            break;
                        }
                }
            }

            // Runs after every click, including unmatched names and non-FldLinkLabel senders: the
            // rowset line is reselected, system languages reread and choice lists rebuilt.
            m_rowsetDef.rsRowset.Select(true, true);
            ReadSystemLangv(true);
            BuildListChoice();
        }


        private void butInfo_Click(object sender, EventArgs e)
        {
            // QUNAME is read from the list's rowset definition, so the dialog shows the field on
            // its current line.
            FieldDef fldQUNAME = this.listViewFields.RowsetDef.FieldDefs.Find("QUNAME");
            frmSingleRepEditor.ShowFieldDialog(m_repEditor, m_repEditor, fldAPPSYSTNAME.FieldDef.Value, fldSECTFULLPATH.FieldDef.Value, fldQUNAME.Value);
        }


        //add, remove and sort field
        private void butAddField_Click(object sender, EventArgs e)
        {
            // The dialog gets the system, section, table and field rowset. On OK with at least one
            // selection, the current selection is cleared, the fields are appended, and the last
            // list item is selected, so only the last new field ends up selected. The form is
            // disposed in finally even if adding throws.
            frmRepEditorChildRowsetAddField form = new frmRepEditorChildRowsetAddField(m_app, m_repEditor, 
				fldAPPSYSTNAME.FieldDef.Value, 
				fldSECTFULLPATH.FieldDef.Value,
                fldTABLENAME.FieldDef.Value, 
				this.FieldRowset);
            List<string> fields;

            try
            {
                if (form.ShowDialog(m_repEditor) == DialogResult.OK)
                {
                    fields = new List<string>(form.SelectedItems);

                    if (fields.Count != 0)
                    {
                        // we want the new field to be selected and unique,
                        // So start by deselecting every items
                        this.listViewFields.SelectedItems.Clear();
                        AddFieldToList(fields.ToArray());

                        // Select the last added field
                        if (this.listViewFields.Items.Count != 0)
                        {
                            this.listViewFields.Items[this.listViewFields.Items.Count - 1].Selected = true;
                        }
                    }
                }
            }
            finally
            {
                form.Dispose();
            }
        }

        private void butRemoveField_Click(object sender, EventArgs e)
        {
            // Only a selected ListViewLineItem can be removed; the question text has its tags
            // replaced for the hierarchy in use.
            ListViewLineItem item = this.listViewFields.SelectedItem as ListViewLineItem;
            if (item != null)
            {
                string strMessage = HierarchyTranslator.ReplaceTagByDescription(m_app.GetAtomText("ASK_TO_REMOVE_FIELD", DalteRia.AtomType.Message), frmMain.UseOldHierarchy);
                string strMessageTitle = m_app.GetAtomText("TITLE_ASK_TO_REMOVE_FIELD", DalteRia.AtomType.Message);
                
                if (MessageBox.Show(this.ParentForm, strMessage, strMessageTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // On Yes, the selected line is deleted through the list and the tree handler
                    // refreshed.
                    listViewFields.DeleteItemFromSelectionBuffer(true);
                    m_rowsetTreeDefHandler.Refresh();
                }
            }
        }

        /// <summary>
        /// Propagates language commands to the fields. Insert and duplicate take LANGUE from the
        /// new text line; delete uses the language handler's LastDeletedLanguage. Other commands
        /// are ignored.
        /// </summary>
        private void OnLangAfterExecuteCmd(object sender, RowsetTreeDefNodeHandler.ExecuteCmdEventArgs e)
        {
            switch (e.Cmd)
            {
                case sdToolbarCmd.CMD_INSERT:
                case sdToolbarCmd.sdDUPLICATE_LINE:
                    {
                        // Add a new lang
                        FieldDef fldLangue = this.FieldTxtRowset.RowsetDef.FieldDefs["LANGUE"];
                        AddANewLangv(fldLangue.Value);
                        break;
                    }
                case sdToolbarCmd.sdDELETE_LINE:
                    {
                        string strLang = m_langHandler.LastDeletedLanguage;
                        DelLangv(strLang);
                        break;
                    }
            }
        }

        #region FIELD

        private void OnFldBeforeSelect(object sender, ListViewUIExt.BeforeSelectEventArgs e)
        {
            // Blocks a change of field selection while the field UDA panel is invalid.
            e.Cancel = !m_frmUDAField.IsValidB();
        }

        /// <summary>
        /// The language list is rebuilt only when an item is selected, but the field UDA panel is
        /// reloaded from ATTRSVAL on the field rowset's current line in every case.
        /// </summary>
        private void OnFldAfterSelect(object sender, ListViewUIExt.AfterSelectEventArgs e)
        {
            if (e.Item != null)
            {
                m_langHandler.BuildLangList();
            }
            
            //refresh user-defined attrvals in field panel
            m_frmUDAField.SelectItemV(this.FieldRowset.RowsetDef.FieldDefs["ATTRSVAL"].Value, fldAPPSYSTNAME.FieldDef.Value, 
                                                                fldSECTFULLPATH.FieldDef.Value, frmUserDefAttr.AttrCategoryE.Field);
            
        }

        //Update add, remove and sort field panel button
        private void UpdateFieldListButton()
        {
            // Info works in read-only mode; remove, down and up also need an editable editor.
            // SelectedIndices[0] is read only when an item is selected, thanks to &&
            // short-circuiting. With 5 items and index 4 selected, only up is enabled.
            bool bIsSelected = this.listViewFields.SelectedItems.Count != 0;
            this.butInfo.Enabled = bIsSelected;

            this.butRemove.Enabled = m_bReadOnlyEditor ? false : bIsSelected;

            this.butDwn.Enabled = !m_bReadOnlyEditor && bIsSelected && this.listViewFields.SelectedIndices[0] < this.listViewFields.Items.Count - 1;
            this.butUp.Enabled = !m_bReadOnlyEditor && bIsSelected && this.listViewFields.SelectedIndices[0] > 0; 
        }

        private void OnFldSelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateFieldListButton();
        }

        #endregion

        #region FIELDS LANGUAGES

        /// <summary>
        /// Shows a Stop icon for errors and a Warning icon otherwise, and returns whether a message
        /// was shown; a null or empty text shows nothing and returns false.
        /// </summary>
        private bool DisplayError(string strError, bool bError)
        {
            bool bFound = false;
            if (!string.IsNullOrEmpty(strError))
            {
                MessageBox.Show(strError, m_app.GetAtomText("txtPrgTitle", DalteRia.AtomType.Message), MessageBoxButtons.OK, bError ? MessageBoxIcon.Stop : MessageBoxIcon.Warning);
                bFound = true;
            }

            return (bFound);
        }

        /// <summary>
        /// Checks GRPAPPQUEST fields after an answer. For the state or list SQL field, the state is
        /// parsed and validated. A returned error key is translated, the event is made fatal and an
        /// error is shown; without an error, an invalid primary key only raises a warning. An
        /// output mask failure takes its message from the last application error. The base handler
        /// always runs.
        /// </summary>
        protected override void OnFldAfterValidAns(System.Object sender, FieldEventArgs e)
        {
            RCRowsetField.FieldStateE state; 
            Field fldQuState;
            string strError = null;

            if (e.FieldDef.RowsetDef.Name == "GRPAPPQUEST")
            {
                // The name is upper-cased, so a field named QUSTATERowset matches QUSTATEROWSET.
                switch (e.FieldDef.Name.ToUpper())
                {
                    case "QUSTATEROWSET":
                    case "LISTSQLNAME":
                        //Validate the field
                        fldQuState = e.Field.Rowset.Fields["QUSTATEROWSET"];
                        // A null state counts as 0; non-numeric text would make Int32.Parse throw.
                        state = fldQuState.IsNull() ? (RCRowsetField.FieldStateE)0 : (RCRowsetField.FieldStateE)Int32.Parse(fldQuState.Value);

                        strError = m_rowsetDef.rsRowsetField.ValidateFieldState(state);
                        if (string.IsNullOrEmpty(strError))
                        {
                            if(m_rowsetDef.rsRowsetField.CheckInvalidPrimaryKey(state))
                                DisplayError(m_app.GetAtomText("QuStatePKInclude", DalteRia.AtomType.ErrorMessage), false);
                        }
                        else
                        {
                            strError = HierarchyTranslator.ReplaceTagByDescription(m_app.GetAtomText(strError, DalteRia.AtomType.ErrorMessage), frmMain.UseOldHierarchy);
                            e.EventState = EventState.EventStateFatal;
                            DisplayError(strError, true);
                        }
                        break;

                    case "OUTMASK":
                        //Validate the field
                        if (!m_rowsetDef.rsRowsetField.ValidateOutputMask())
                        {
                            strError = m_app.Errors[m_app.Errors.Count - 1].Msg;
                            e.EventState = EventState.EventStateFatal;
                            DisplayError(strError, true);
                        }
                        break;
                    default:
                        break;
                }
            }
            base.OnFldAfterValidAns(sender, e);
        }

        #endregion

        // User-defined attribute
        private void OnRowsetAttrChanged(object sender, EventArgs e)
        {
            // Copies the rowset UDA panel's value into the rowset's ATTRSVAL.
            this.m_rowsetDef.rsRowset.fldATTRSVAL.Value = m_frmUserDefAttr.AttrsVal;
        }

        private void OnFieldAttrChanged(object sender, EventArgs e)
        {
            // Copies the field UDA panel's value into ATTRSVAL on the field rowset's current line.
            FieldDef fldQUATTRSVAL = this.FieldRowset.RowsetDef.FieldDefs["ATTRSVAL"];
            fldQUATTRSVAL.Value = m_frmUDAField.AttrsVal;
        }

        private void CmdMoveTo()
        {
            // Moving needs no unsaved changes; otherwise a message asks the user to save first. An
            // OK from the dialog refreshes the repository editor.
            if (!RowsetTreeDefFramework.IsDirtyB())
            {
                using (frmMoveTo dlg = new frmMoveTo(m_app, SCUtil.ComponentTypeE.CT_Rowset, this.RowsetName, fldAPPSYSTNAME.FieldDef.Value,
                            fldSECTFULLPATH.FieldDef.Value, this.StudioSecurity, this.RepositoryEditor.ConfigHelper ))
                {
                    if (dlg.ShowDialog() == DialogResult.OK)
                        m_repEditor.FormRefresh();
                }
            }
            else
            {
                MessageBox.Show(m_app.GetAtomText("txtSaveBeforeMoveObject", DalteRia.AtomType.Message), m_app.GetAtomText("txtPrgTitle", DalteRia.AtomType.Message));
            }
        }

        private void CmdQuickCreateRowsetTreeDef()
        {
            // Runs only after CloseRow succeeds, and uses the case-sensitive rowset name when set,
            // otherwise GRPNAME.
            if (CloseRow())
            {
                string strRowsetName = m_rowsetDef.rsRowset.fldGRPNAMECASE.IsNull() ?
                                            m_rowsetDef.rsRowset.fldGRPNAME.Value : m_rowsetDef.rsRowset.fldGRPNAMECASE.Value;
                frmRepEditorChildRowsetTreePK.QuickRowsetTreeCreator(m_app, m_rowsetDef.rsRowset.fldAPPSYSTNAME.Value,
                                                        m_rowsetDef.rsRowset.fldSECTFULLPATH.Value, m_rowsetDef.rsRowset.fldMODNAME.Value, strRowsetName);
            }
        }


        private void CmdPasteField()
        {
            // Pastes into the tree's current field through GetSysFieldInfos; OnAdjustFieldState
            // sets whether this command is enabled.
            GetSysFieldInfos(this.RowsetTreeDefFramework.CurrentFieldDef, true);
        }


        protected override void CmdCopyFrom()
        {
            // The copy form is shown modeless and owned by the repository editor, so it stays
            // above its owner and closes with it.
            this.CopyFromForm = new frmRepEditorCopyFromRowset(m_app, this, false);
            m_repEditor.AddOwnedForm(CopyFromForm);
            CopyFromForm.Show();
        }


        /// <summary>
        /// In case of a copy from a different application/system/section
        /// some tables names may be wrong
        /// We need to update the field tables names to make them coherent with the target rowset
        /// </summary>
        /// <param name="strOldTableName">Last used table</param>
        /// <param name="strNewTableName">Newly selected table</param>
        private void UpdateFieldsTableName(string strOldTableName, string strNewTableName)
        {
            // no update needed
            if (strOldTableName == strNewTableName)
                return;

            Rowset rsField = this.FieldRowset;

            // no fields yet
            if (rsField == null || rsField.LineCount == 0)
                return;

            // The position is restored in finally, so an exception mid-loop still leaves the
            // original line current.
            rsField.SaveLinePos();
            try
            {
                FieldDef fldTableName = rsField.RowsetDef.FieldDefs["TABLENAME"];

                for (int i = 0; i < rsField.LineCount; i++)
                {
                    rsField.SelectLine(i, false, false);

                    // Equals is an exact, case-sensitive match, so with lines T1 and T2 and an old
                    // name T1, only the first line is changed.
                    if (fldTableName.Value.Equals(strOldTableName))
                    {
                        fldTableName.Value = strNewTableName;
                    }
                }
            }
            finally
            {
                rsField.RestoreLinePos(false);
            }
        }
    }
}
