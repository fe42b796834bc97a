/*
 * Wraps a field record held in a root rowset and a child per-language rowset, and checks, deletes,
 * moves and bulk-creates such records. While the object lives it listens to the application's
 * before-validation event, so output-mask edits are checked at once. ValidateBeforeSave runs the
 * column integrity check, then per-language default and choice checks, then cross-language choice
 * checks, and stops at the first failure, recording it in the application error list and in
 * ErrValidationInfos. The selected line of the language rowset is shared state: validators move
 * it, restore it only on success, and leave the failing line selected. CreateFieldFromColsID
 * builds one field per database column and commits or rolls back each one separately.
 */
using System;

using DalteRia;
using DalteRia.Toolkit;

namespace sollazo
{
	/// <summary>
	/// Summary description for RepField.
	/// </summary>
	[TypedInstanceClass("FIELD", 200)]
	public class RepField : Internal.BaseRepField
	{
#region Constructor / destructor.

        /// <summary>
        /// Application this instance subscribed to. It is kept so Dispose unsubscribes from the
        /// same object, and it is cleared so a second Dispose skips the unsubscribe.
        /// </summary>
        private Application m_app;

        public RepField(IntPtr pobj)
            : base(pobj)
        {
            m_app = Application;
            // From here on, every field validation in the application reaches this instance until
            // Dispose removes the handler; the handler itself narrows the work to this record's
            // output-mask field.
            m_app.FldBeforeValidAns += new FldBeforeValidAnsEventHandler(OnFldBeforeValidAns);
        }

        protected override void Dispose(bool bDisposing)
        {
            if (bDisposing && m_app != null)
            {
                // A new delegate instance removes the earlier one because delegates compare equal
                // by target and method. Without this, the application would keep calling, and
                // holding, a disposed object.
                m_app.FldBeforeValidAns -= new FldBeforeValidAnsEventHandler(OnFldBeforeValidAns);
                m_app = null;
            }
               
            base.Dispose( bDisposing );
        }

        /// <summary>
        /// Runs for every field the application validates. It acts only when this object has a
        /// field rowset and the field being validated is that rowset's output mask.
        /// </summary>
        private void OnFldBeforeValidAns(object sender, FieldEventArgs e)
        {
            if(rsField != null)
            {
                if( e.Field.Equals(rsField.fldOUTMASK) )
                {
                    if( !ValidateOutputMask() )
                    {
                        // Both flags are set together. ValidateOutputMask has already logged the
                        // error, so only the event state needs changing here.
                        e.EventState = EventState.InvalidValue | EventState.EVENT_MUST_SKIP;
                    }
                }
            }
        }

#endregion Constructor / destructor.

#region Public properties.

        /// <summary>
        /// Root rowset cast to RCField. This is null when the root rowset is of another type, which
        /// the event handler checks before use.
        /// </summary>
        public RCField rsField
        {
            get
            {
                return RootRowset as RCField;
            }
        }

		/// <summary>
		/// Looked up afresh on each access as the current rowset of the SYSTQUESTTXT tree node. The
		/// cast gives null if that rowset is not an RCFieldLanguage.
		/// </summary>
		public RCFieldLanguage rsFieldLanguage
		{
            get
            {
                return GetCurrentRowset(RowsetTreeDef.FindNode("SYSTQUESTTXT")) as RCFieldLanguage;
            }
		}

#endregion Public properties.

#region Validation.

        /// <summary>
        /// Compares the raw, untrimmed default value's length with the limit: with iMaxLength 5,
        /// "ABCDE" passes and "ABCDEF" fails. On failure one validation error is appended to the
        /// application error list, and callers read it back as the last entry.
        /// </summary>
        public static bool ValidateDefValue(FieldDef fldDefValue, int iMaxLength)
        {
            Application app = fldDefValue.Application;
            bool bIsValid = true;

            if (fldDefValue.Value.Length > iMaxLength)
            {
                string strMsg = app.GetAtomText("INVALID_DEFAULT_ANS", AtomType.ErrorMessage);
                app.Errors.Add(0, ErrorLevel.EL_VALIDATION_ERROR, strMsg, fldDefValue.Name, ObjType.OBJTYPE_FIELD_DEF, fldDefValue);
                bIsValid = false;
            }

            return bIsValid;
        }

        /// <summary>
        /// Multi-select and double-ordered lists are measured as one joined string, so the summed
        /// code lengths plus one separator per gap must fit: codes of length 1, 2 and 3 need 6 + 2
        /// = 8 characters. Other list types only require each code on its own to fit. Any exception
        /// while parsing or measuring becomes false instead of propagating.
        /// </summary>
        public static bool IsChoiceLengthValid(Application app, string strAnsChoice, ChoiceType eChoiceListType, int iMaxLength)
        {
            bool bValid = true;
            ChoiceList choiceList = null;
            int iIndex = 0;
            int iTotalLength = 0;

            try
            {
                // Multiple choice list.
                if (eChoiceListType == ChoiceType.MultiSelectChoice || 
                    eChoiceListType == ChoiceType.ltDoubleOrdered)
                {
                    choiceList = app.CreateChoiceList(ChoiceType.CHOICE_TYPE_STRING, strAnsChoice);
                    for (iIndex = 0 ; iIndex < choiceList.Count ; iIndex++)
                        iTotalLength += choiceList.GetCode(iIndex).Length;

                    // We must add the length of the separator char ';' between each choice.
                    bValid = (iTotalLength + (choiceList.Count - 1)) <= iMaxLength;
                }
                // Single choice lists.
                else
                {
                    choiceList = app.CreateChoiceList(ChoiceType.CHOICE_TYPE_STRING, strAnsChoice);

                    // Stops at the first code longer than iMaxLength. An empty list stays valid.
                    while ((iIndex < choiceList.Count) && (bValid != false))
                    {
                        if (choiceList.GetCode(iIndex).Length > iMaxLength)
                        {
                            bValid = false;
                        }
                        ++iIndex;
                    } // While.
                }
            }
            catch (Exception e)
            {
                bValid = false;
            }

            return bValid;
        }

        public static string GetChoiceListFromInput(Application app, string strInput, LanguageCode eLang)
        {
            string strAtomName;
            string strList;

            // We must check out that the answer is targeted by an atom.
            if (!string.IsNullOrEmpty(strInput) && strInput[0] == '@')
            {
                strAtomName = strInput.Substring(1);
                RepAtomMessage.IsAtomDefined(app, strAtomName, eLang, out strList);
            }
            else
            {
                strList = strInput; 
            }

            return strList;
        }

        /// <summary>
        /// This method validates the list of choices for a langage.
        /// </summary>
        public static bool ValidateAnsChoice(FieldDef fldAnsChoice, FieldType eFieldType, ChoiceType eChoiceListType, int iMaxLength, bool bSupportAtom,
            LanguageCode eLangCode)
        {
            Application app = fldAnsChoice.Application;
            ChoiceList choiceList;

            string strChoice;
            string strList = string.Empty;
            string strErrorMessage = string.Empty;

            bool bValidResultChoice = true;
            bool bAtomDefined = true;

            // The emptiness test and the '@' test use the trimmed value, but a literal list is
            // later measured untrimmed from fldAnsChoice.Value.
            strChoice = fldAnsChoice.Value.Trim();

            if (strChoice == string.Empty)
            {
                // An empty list produces a message only for the four list-style field types; other
                // types accept it silently. bValidResultChoice stays true here, so the message is
                // logged as a warning and the method still returns true.
                switch (eFieldType)
                {
                    case FieldType.MultipleCheckboxes:
                    case FieldType.multiChoiceOrdered:
                    case FieldType.comboChoice:
                    case FieldType.singleChoice:
                        strErrorMessage = app.GetAtomText("CHOICE_LIST_EMPTY", AtomType.ErrorMessage);
                        break;
                    default:
                        break;
                }
            }
            else
            {
                // Atom is used as a choice list?
                if (bSupportAtom && (strChoice[0] == '@'))
                {
                    // Only when bSupportAtom is set does '@' mean an atom. An undefined atom skips
                    // every further check and is reported as a validation error.
                    if (!RepAtomMessage.IsAtomDefined(app, strChoice.Substring(1), eLangCode, out strList))
                    {
                        strErrorMessage = app.GetAtomText("ATOMCHOICELISTNOTFOUND", AtomType.ErrorMessage);
                        bAtomDefined = false;
                    }
                }
                else
                {
                    strList = fldAnsChoice.Value; 
                }

                if( bAtomDefined )
                {
                    // Check validity of length and number of choices.
                    bValidResultChoice = IsChoiceLengthValid(app, strList, eChoiceListType, iMaxLength);

                    // The length message depends on whether the list was measured as a whole or
                    // choice by choice, matching the two branches of IsChoiceLengthValid.
                    if (!bValidResultChoice)
                    {
                        if (eChoiceListType == ChoiceType.MultiSelectChoice || eChoiceListType == ChoiceType.ltDoubleOrdered)
                            strErrorMessage = app.GetAtomText("ERRINVALIDMULCHOICELEN", DalteRia.AtomType.ErrorMessage);
                        else
                            strErrorMessage = app.GetAtomText("ERRINVALIDCHOICELEN", AtomType.ErrorMessage);
                    }
                    else if (eFieldType == FieldType.ptBooleanCompType)
                    {
                        // Yes/No must have 2 choices with "0" and "1" value.
                        choiceList = app.CreateChoiceList(ChoiceType.CHOICE_TYPE_STRING, strList);
                        // Boolean fields need exactly two choices, and their values must include
                        // "0" and "1". A third choice, or a missing "1", fails.
                        bValidResultChoice = ( (choiceList.Count == 2) && (choiceList.FindValue("0") != -1) && (choiceList.FindValue("1") != -1) );
                        if (!bValidResultChoice)
                            strErrorMessage = app.GetAtomText("errInvalidNumOfBoolChoices", AtomType.ErrorMessage);
                    }
                }
            }

            if (strErrorMessage != string.Empty)
            {
                // Severity follows the result: a message with a true result (the empty-list case)
                // becomes a warning, and otherwise a validation error. The entry is appended last
                // so callers can read it back.
                app.Errors.Add(0,
                               bValidResultChoice ? ErrorLevel.ERROR_LEVEL_WARNING : ErrorLevel.EL_VALIDATION_ERROR,
                               strErrorMessage,
                               fldAnsChoice.Name,
                               ObjType.OBJTYPE_FIELD_DEF,
                               fldAnsChoice);
            }

            return bValidResultChoice;
        }

        /// <summary>
        /// Scans line states without moving the cursor, then selects the first line not marked
        /// deleted. Returns false, selecting nothing, when the rowset is empty or every line is
        /// deleted.
        /// </summary>
        private bool FindFirstActiveLanguage()
        {
            bool bFound = false;

            for (int i = 0; i < this.rsFieldLanguage.LineCount && !bFound; i++)
            {
                if (this.rsFieldLanguage.ThisLineState(i) != LineState.LineStateDeleted)
                {
                    this.rsFieldLanguage.SelectLine(i, true, true);
                    bFound = true;
                }
            }

            return bFound;
        }

        private bool ValidateChoiceList()
        {
            ChoiceType eChoiceType;
            RCFieldLanguage rsLang;
            string strErrorMessage = string.Empty;
            bool bValid = true;

            rsLang = rsFieldLanguage;
            eChoiceType = rsField.GetChoiceListType();

            // The cursor is saved first so it can be put back when all checks pass. On failure it
            // is left on the line that failed.
            rsLang.SaveLinePos();

            // Each non-deleted line gets the per-language duplicate check. The loop ends at the
            // first failure, keeping that line selected.
            for (int iLang = 0; iLang < rsLang.LineCount && bValid != false; iLang++)
            {
                rsLang.SelectLine(iLang, true, true);

                // We only check active lines.
                if (rsLang.LineState != LineState.LineStateDeleted)
                {
                    bValid = frmChoiceListEditor.ValidDoubleValues(Application, rsLang.fldANSCHOICE.FieldDef.Value, eChoiceType, out strErrorMessage);
                }
            }

            // The cross-language checks (cardinality, then values shared by all languages) need an
            // active line selected. When no such line exists they are skipped and the result stays
            // true, and the && makes the second check run only if the first passes.
            if (bValid && FindFirstActiveLanguage())
            {
                bValid = frmChoiceListEditor.ValidCoordinality(rsLang, eChoiceType, out strErrorMessage) &&
                         frmChoiceListEditor.ValidValuesForAllLanguages(rsLang, eChoiceType, out strErrorMessage);
            }

            if (!bValid)
            {
                // The message goes to both the application error list and ErrValidationInfos, tied
                // to the choice-list field definition of the current line.
                Application.Errors.Add(0, ErrorLevel.EL_VALIDATION_ERROR, strErrorMessage, 
                    rsLang.fldANSCHOICE.FieldDef.Name, ObjType.OBJTYPE_FIELD_DEF, rsLang.fldANSCHOICE.FieldDef);
                
                ErrValidationInfos.SetError(strErrorMessage, rsLang.fldANSCHOICE.FieldDef);
            }
            else
            {
                // No errors -> restore current line selected.
                this.rsFieldLanguage.RestoreLinePos(true);
            }

            return bValid;
        }

        private bool ValidateAllAnsChoice()
        {
            RCFieldLanguage rsLang;
            FieldDef fldLang, fldAnsChoice;
            FieldType eFieldType;
            ChoiceType eChoiceType;

            string strErrorMessage;

            int iLine, iCurrent;
            bool bValid = true;

            // No type = No contol possible.
            if (!this.rsField.fldQUTYPE.IsNull())
            {
                // Without a field type there is nothing to check against, so the method returns
                // true untouched. The stored type number is cast to FieldType and mapped to the
                // choice-list type that drives the length rules.
                eFieldType = (FieldType)SCUtil.ConvertToInt(rsField.fldQUTYPE.FieldDef.Value);
                eChoiceType = RCField.GetChoiceTypeByColumnType(eFieldType);

                rsLang = rsFieldLanguage;
                // Both field definitions are captured once before the loop, and each
                // ValidateAnsChoice call reads them after its line is selected.
                fldAnsChoice = rsLang.fldANSCHOICE.FieldDef;
                fldLang = rsLang.fldLANGUE.FieldDef;

                for (iLine = 0, iCurrent = rsLang.CurrentLine; iLine < rsLang.LineCount && bValid != false; iLine++)
                {
                    // iCurrent, taken before the loop starts, is the line to return to when every
                    // active line passes.
                    rsLang.SelectLine(iLine, false, false);

                    // We validate active lines only.
                    if(rsLang.LineState != LineState.LineStateDeleted)
                    {
                        // Atoms are allowed here (bSupportAtom is true), and the line's own
                        // language code decides which atom text is read. The maximum answer length
                        // comes from the field record.
                        bValid = ValidateAnsChoice(fldAnsChoice, eFieldType, eChoiceType, 
                                                   SCUtil.ConvertToInt(this.rsField.fldANSMAXCHR.FieldDef.Value), true, 
                                                   (LanguageCode)SCUtil.ConvertToInt(fldLang.Value));

                        if (!bValid)
                        {
                            // The message is the entry ValidateAnsChoice just appended; it is
                            // copied into ErrValidationInfos, and the failing line is selected
                            // again so it stays current.
                            strErrorMessage = Application.Errors[Application.Errors.Count - 1].Msg;
                            ErrValidationInfos.SetError(strErrorMessage, rsLang.fldANSCHOICE.FieldDef);
                            rsLang.SelectLine(iLine, false, true);
                        }
                    }
                }

                // Restore current line.
                if (bValid)
                {
                    rsLang.SelectLine(iCurrent, true, true);
                }
            }

            return bValid;
        }

        private bool ValidateFieldLangInfos()
        {
            RCFieldLanguage rsLang;
            string strErrorMessage;
            bool bIsOk = false;
            int iLang;

            rsLang = rsFieldLanguage;

            rsLang.SaveLinePos();

            // Order matters: ValidateLangInfo must pass before default values are checked, and
            // every default must pass before choice lists are checked. The first failure ends the
            // method, with the cursor left where it failed.
            bIsOk = ValidateLangInfo();

            if (bIsOk)
            {
                for (iLang = 0; iLang < rsLang.LineCount && bIsOk != false; iLang++)
                {
                    rsLang.SelectLine(iLang);

                    // We only check the active lines.
                    if (rsLang.LineState != LineState.LineStateDeleted)
                    {
                        // The limit is the field's maximum answer length, so a default longer than
                        // any allowed answer is rejected.
                        bIsOk = ValidateDefValue(rsLang.fldANSDEFAULT.FieldDef,
                                                 SCUtil.ConvertToInt(rsField.fldANSMAXCHR.FieldDef.Value));
                        if (!bIsOk)
                        {
                            strErrorMessage = Application.Errors[Application.Errors.Count - 1].Msg;
                            ErrValidationInfos.SetError(strErrorMessage, rsLang.fldANSDEFAULT.FieldDef);
                        }
                    }
                }

                if (bIsOk)
                {
                    bIsOk = ValidateAllAnsChoice();
                }
            }

            if (bIsOk)
            {
                // The saved cursor is restored only after every check has passed.
                rsLang.RestoreLinePos(true);
            }

            return bIsOk;
        }

        private bool ValidateOutputMask()
        {
            Field fldOutputMask;
            FieldType eFieldType;

            string strFormatted = string.Empty;
            bool bIsOK = true;
            int iMinWidth;
            int iMaxDec;

            // A mask is checked only when the field type and the mask are both set and the type is
            // one of the five numeric kinds; in every other case the result is true.
            if (!rsField.fldQUTYPE.IsNull())
            {
                eFieldType = (FieldType)rsField.fldQUTYPE.ValueAsInt;
                fldOutputMask = rsField.fldOUTMASK;

                if (!fldOutputMask.IsNull())
                {
                    if (eFieldType == FieldType.FieldType_Decimal ||
                        eFieldType == FieldType.FieldType_Double ||
                        eFieldType == FieldType.Money ||
                        eFieldType == FieldType.ptPercentageCompType ||
                        eFieldType == FieldType.Integer)
                    {
                        // The helper parses the mask and yields its minimum width and its decimal
                        // count, which are then compared with the field's answer limits. Example:
                        // a mask with minimum width 6 fails when ANSMINCHR is 8 (too small) or
                        // when ANSMAXCHR is 4 (too big).
                        if (SCStudioHelper.ValidateOutputMask(fldOutputMask.Value, out iMinWidth, out iMaxDec))
                        {
                            if (!rsField.fldANSMINCHR.IsNull() && (int)rsField.fldANSMINCHR.ValueAsInt > iMinWidth)
                            {
                                strFormatted = Application.GetAtomText("errOutputMaskTooSmall", AtomType.ErrorMessage);
                                bIsOK = false;
                            }

                            if (!rsField.fldANSMAXCHR.IsNull() && iMinWidth > (int)rsField.fldANSMAXCHR.ValueAsInt)
                            {
                                strFormatted = Application.GetAtomText("errOutputMaskTooBig", AtomType.ErrorMessage);
                                bIsOK = false;
                            }

                            // Decimals are compared only when the mask has some. If several checks
                            // fail, each later message overwrites the earlier one, so only one
                            // error is logged.
                            if (iMaxDec > 0)
                            {
                                if (!rsField.fldANSNUMDEC.IsNull() && iMaxDec > (int)rsField.fldANSNUMDEC.ValueAsInt)
                                {
                                    strFormatted = Application.GetAtomText("errOutputMaskTooDecimalDigit", AtomType.ErrorMessage);
                                    bIsOK = false;
                                }
                            }
                        }
                        else
                        {
                            strFormatted = Application.GetAtomText("errOutputMaskIsInvalid", AtomType.ErrorMessage);
                            bIsOK = false;
                        }

                        if (!bIsOK)
                        {
                            // The error is logged in both error stores against the mask's field
                            // definition, so the event handler only needs the boolean.
                            Application.Errors.Add(0,
                                                   ErrorLevel.EL_VALIDATION_ERROR,
                                                   strFormatted,
                                                   fldOutputMask.FieldDef.Name, 
                                                   ObjType.OBJTYPE_FIELD_DEF,
                                                   fldOutputMask.FieldDef);

                            ErrValidationInfos.SetError(strFormatted, fldOutputMask.FieldDef);
                        }
                    }
                }
            }

            return bIsOK;
        }

        /// <summary>
        /// Check maximum answer size against the associated column size.
        /// </summary>
        private void CheckValidMaxSize()
        {
            string strErrorMessage;

            if (this.rsField.LineCount != 0 && this.rsField.fldQUTYPE.IsNull() == false)
            {
                // Only text-like types (Alpha, varchar, memo) are compared, and only when both
                // sizes are set; for example, ANSMAXCHR 50 against COLMAXSIZE 40 logs a warning
                // naming 40. The outcome is a warning only and never changes a save result.
                switch((FieldType)this.rsField.fldQUTYPE.ValueAsInt.Value)
                {
                    case FieldType.Alpha:
                    case FieldType.FIELDTYPE_VARCHAR:
                    case FieldType.FieldType_Memo:
                        if (this.rsField.fldCOLMAXSIZE.IsNull() == false && this.rsField.fldANSMAXCHR.IsNull() == false)
                        {
                            if (this.rsField.fldANSMAXCHR.ValueAsInt > this.rsField.fldCOLMAXSIZE.ValueAsInt)
                            {
                                strErrorMessage = String.Format(m_app.GetAtomText("errFieldSizeWarning", DalteRia.AtomType.ErrorMessage),
                                                                this.rsField.fldCOLMAXSIZE.ValueAsInt);
                                m_app.Errors.Add(0, ErrorLevel.ERROR_LEVEL_WARNING, strErrorMessage,
                                                 this.rsField.fldANSMAXCHR.FieldDef.Name, ObjType.OBJTYPE_FIELD_DEF, this.rsField.fldANSMAXCHR.FieldDef);

                                ErrValidationInfos.SetError(strErrorMessage, this.rsField.fldANSMAXCHR.FieldDef);
                            }                          
                        }
                        break;
                }


            }
        }

        private bool CheckFieldIntegrity()
        {
            CheckIntegrity checkIntegrity;
            string strAdditionalWhere;
            bool bOk;

            // A field bound to no column needs no check and passes.
            if (this.rsField.fldCOLNAME.IsNull())
            {
                bOk = true;
            }
            else
            {
                checkIntegrity = new CheckIntegrity(this.Application.DataConnection);
                // The extra condition comes from the current section path, wrapped as " AND (...)"
                // so it can be appended to the lookup on SYSTCOL.
                strAdditionalWhere = String.Format(" AND ({0})", this.BuildWhereClauseFromCurSection(this.rsField.fldSECTFULLPATH.Value));

                // Passes when a SYSTCOL row matches this field's APPSYSTNAME and COLNAME under
                // that extra condition. Only then is the size warning checked.
                bOk = checkIntegrity.IsItemExist(this.rsField, "SYSTCOL", 
                                                    new string[2] {"APPSYSTNAME",
                                                                   "COLNAME"},
                                                    new FieldDef[2] {this.rsField.fldAPPSYSTNAME.FieldDef,
                                                                     this.rsField.fldCOLNAME.FieldDef},
                                                    strAdditionalWhere);
                
                if (bOk)
                {
                    // Check maximum answer size against the associated column size.
                    this.CheckValidMaxSize();
                }
                else
                {
                    // A missing column is reported through AddError and fails the save.
                    this.AddError(this.Application.GetAtomText("ERR_COLUMN_DOESNT_EXIST", DalteRia.AtomType.ErrorMessage));
                }
            }

            return bOk;
        }

        private bool DeleteFieldIntegrity()
        {
            frmIntegrityField frmIntegrityToolkit;
            bool bResultIOk;

            frmIntegrityToolkit = new frmIntegrityField(Application);
            using (frmIntegrityToolkit)
            {
                // Looks for rows in APPQUEST and APPMACROQUEST that reference this field by
                // APPSYSTNAME and QUNAME. The three-name and four-name column arrays are passed
                // per table, in the same order as the table names, along with the texts used as
                // titles. The using block disposes the form whatever the result.
                bResultIOk = frmIntegrityToolkit.IsRefencedBy(rsField,
                                                               new string[2] {"APPQUEST",
                                                                              "APPMACROQUEST"},
                                                               new string[2][] {new string[2] {"APPSYSTNAME", "QUNAME"}, 
                                                                                new string[2] {"APPSYSTNAME", "QUNAME"}},
                                                               new string[2][] {new string[3] {"SECTFULLPATH", "MODNAME", "GRPNAME"},
                                                                                new string[4] {"SECTFULLPATH", "APPNAME", "MACROUNIQUENAME", "LANGUE"}},
                                                               Application.GetAtomText("txtIntegrityField", DalteRia.AtomType.Message),
                                                               new string[2] {HierarchyTranslator.ReplaceTagByDescription(Application.GetAtomText("txtIntegrityFieldRowsetTitle", DalteRia.AtomType.Message), frmMain.UseOldHierarchy), 
                                                                              Application.GetAtomText("txtIntegrityFieldMacroTitle", DalteRia.AtomType.Message)},
                                                               HierarchyTranslator.ReplaceTagByDescription(Application.GetAtomText("txtIntegrityFieldUsedByGroups", DalteRia.AtomType.Message), frmMain.UseOldHierarchy));
            }
            return bResultIOk;
        }

        public override bool ValidateBeforeDelete()
        {
            // Deletion is allowed only when the reference check passes.
            return this.DeleteFieldIntegrity();
        }

        /// <summary>
        /// If Answer Min/Max/Dec length fields are not selectable but have been set by a previous version, clear them.
        /// </summary>
        private void ClearUnusedField(Field fld)
        {
            // Clears only a field that exists, is not selectable in its definition and holds a
            // value. Selectable or empty fields are left alone.
            if (fld != null && fld.FieldDef.IsSelectable == false && fld.IsNull() == false)
            {
                fld.Value = "";
            }
        }

        public override bool ValidateBeforeSave()
        {
            bool bResultOk = false;

            // Clearing first means ErrValidationInfos holds only the problems found in this pass.
            ErrValidationInfos.Clear();

            if (CheckFieldIntegrity())
            {
                // Because of the short-circuit, choice lists are checked across languages only
                // after the per-language info has passed.
                if (ValidateFieldLangInfos()&& ValidateChoiceList())
                {
                    bResultOk = true;
                    if (this.rsField != null)
                    {
                        // The numeric answer fields are cleared only once the whole record has
                        // validated.
                        this.ClearUnusedField(this.rsField.fldANSNUMDEC);
                        this.ClearUnusedField(this.rsField.fldANSMINVALUE);
                        this.ClearUnusedField(this.rsField.fldANSMAXVALUE);
                    }
                }
                else
                {
                    // Update the language tabs.
                    if (m_langHandler != null)
                    {
                        m_langHandler.Refresh();
                    }
                }
            }

            return bResultOk;
        }

        public override bool Move(string[][] arrDestPK)
        {
            RCField rsField = this.rsField;

            // A destination inside the same system goes to ProMoveComponent, which receives the
            // field's system name, its name and arrDestPK[1][1] as the target. Any other
            // destination goes to the base move.
            bool bResultI = this.DestIsIntraSystem(arrDestPK)
                ? this.ProMoveComponent(SCUtil.ComponentTypeE.CT_Field, rsField.fldAPPSYSTNAME.Value, rsField.fldQUNAME.Value, arrDestPK[1][1])
                : base.Move(arrDestPK);

            return bResultI;
        }

#endregion Validation.

#region Public methods.

		public void SetDefaultBooleanChoices()
		{
            LanguageCode eLangCode;
            string strChoices;

            int iLang;
            int iLangCount = this.rsFieldLanguage.LineCount;

            // Each language line whose LANGUE is set gets the default boolean choices for that
            // language. Lines are addressed by index instead of being selected, and lines without
            // a language keep their choices.
            for (iLang = 0; iLang < iLangCount; iLang++)
            {
                if (!this.rsFieldLanguage.fldLANGUE.IsNull(iLang))
                {
                    eLangCode = (LanguageCode)(int)this.rsFieldLanguage.fldLANGUE.GetValueAsInt(iLang);
                    strChoices = GetDefaultBoolChoices(Application, eLangCode);
                    this.rsFieldLanguage.fldANSCHOICE.SetValue(iLang, false, strChoices);
                }
            }
		}

        public static void GetFieldTypeFromColType(RepColumn.ColTypeE eColType, ref int iColNumDec, out FieldType eFieldType, out int iFieldMaxSize)
        {
            // An iFieldMaxSize of -1 means no fixed size, and CreateFieldFromColsID then uses the
            // column's own size instead. Decimal columns split on scale: 0 decimals gives
            // FieldType_Decimal and any other scale gives FieldType_Double. Float columns force at
            // least 2 decimals through the ref parameter, so a caller passing 0 gets 2 back.
            // Integer sizes are 5 and 11, and unknown types fall back to Alpha.
            iFieldMaxSize = -1;
 
            switch(eColType)
            {
                case RepColumn.ColTypeE.CT_BOOL: eFieldType = FieldType.ptBooleanCompType; iFieldMaxSize = 1; break;
                case RepColumn.ColTypeE.CT_VAR_STRING: eFieldType = FieldType.Alpha; break;
                case RepColumn.ColTypeE.CT_DATE_TIME: eFieldType = FieldType.FieldType_DateTime; iFieldMaxSize = 19; break;
                case RepColumn.ColTypeE.CT_DECIMAL: if (iColNumDec == 0) { eFieldType = FieldType.FieldType_Decimal; } else { eFieldType = FieldType.FieldType_Double; } break;
                case RepColumn.ColTypeE.CT_OBJECT: eFieldType = FieldType.FieldType_Memo; break;
                case RepColumn.ColTypeE.CT_INTEGER_16: eFieldType = FieldType.FieldType_Decimal; iFieldMaxSize = 5; break;
                case RepColumn.ColTypeE.CT_INTEGER_32: eFieldType = FieldType.FieldType_Decimal; iFieldMaxSize = 11; break;
                case RepColumn.ColTypeE.CT_FLOAT: eFieldType = FieldType.FieldType_Double; iFieldMaxSize = 12; if (iColNumDec <= 0) { iColNumDec = 2; } break;
                case RepColumn.ColTypeE.CT_FIX_STRING: eFieldType = FieldType.Alpha; break;
                case RepColumn.ColTypeE.CT_DATE: eFieldType = FieldType.FieldType_Date; iFieldMaxSize = 10; break;
                case RepColumn.ColTypeE.CT_TIME: eFieldType = FieldType.FieldType_Time; iFieldMaxSize = 8; break;
                default: eFieldType = FieldType.Alpha; break;
            }
        }

        private string BuildColInfoSqlCmdstr(string strAppSystName, string strListColID)
        {
            // Turns a comma-separated id list into an IN list with quotes doubled: "A,B" gives
            // COLNAME IN ('A','B'), and "O'K" becomes 'O''K'. Spaces are kept, so "A, B" yields '
            // B'. A null system name becomes an empty string.
            string strWhere = String.Format("WHERE APPSYSTNAME='{0}' AND COLNAME IN ('{1}')",
                                            (strAppSystName ?? string.Empty).Replace("'", "''"),
                                            strListColID.Replace("'", "''").Replace(",","','"));
            return strWhere;
        }


        public int CreateFieldFromColsID(string strAPPSYSTNAME, string strSECTFULLPATH,
                                         string strListColID,
                                         sdProtec.CompatibilityLevelE eVersion,
                                         out string strSkipped,
                                         out string strWarnings)
        {
            RCColumn rc;
            RepColumn.ColTypeE colType;
            frmFieldRename frmRename;
            ChoiceList systLang = null;
            LanguageCode fieldLangCode;

            string strError;
            string strFromExp;
            string strObjDiscErr;
            string strWhere;
            string strFields;

            int iNbFieldCreated = 0;
            int iFieldNumDec;
            int iFieldMaxSize;
            int iLang;
            int iNbCol;
            int iCol;


            ErrorCode eRetUpdMess = ErrorCode.errNoError;

            strSkipped = string.Empty;
            strWarnings = string.Empty;

            // An empty id list creates nothing and returns 0, with both out strings empty.
            if (strListColID != string.Empty)
            {
                using (rc = RCColumn.Create(Application))
                {
                    using (frmRename = new frmFieldRename(Application))
                    {
                        // The rowset's own SQL is built first, and its WHERE clause is then
                        // replaced so that only the listed columns of this system are read.
                        rc.RowsetDef.BuildSqlCommand(string.Empty, out strFromExp, out strFields, out strFields, out strObjDiscErr);

                        // Only read column belonging to the application by ID ...
                        strWhere = this.BuildColInfoSqlCmdstr(strAPPSYSTNAME, strListColID);
                        strFromExp = Application.Tool.SetSqlWhere(strFromExp, strWhere);

                        systLang = Application.CreateChoiceList(ChoiceType.ChoiceType_Char);

                        // A nonzero read result aborts the whole call with an exception before any
                        // field is created.
                        if (rc.ReadFromDb(strFromExp) != 0)
                        {
                            throw new Exception("Cannot retrieve list of columns");
                        }

                        // Read languages defined in the systems.
                        SCUtil.GetSystemLang(strAPPSYSTNAME, systLang);

                        // Each column is handled on its own. systLang holds the system's
                        // languages, and each new field gets one language line per entry.
                        for (iNbCol = rc.LineCount, iCol = 0; iCol < iNbCol ; iCol++)
                        {
                            rc.SelectLine(iCol, true, false);

                            colType = (RepColumn.ColTypeE)rc.fldCOLTYPE.ValueAsInt.Value;
                            // A null column scale counts as 0, and the type mapping may raise it
                            // for floats.
                            iFieldNumDec = rc.fldCOLNUMDEC.IsNull() ? 0 : rc.fldCOLNUMDEC.ValueAsInt.Value;                            

                            // Map column type to field type.
                            FieldType ft;
                            RepField.GetFieldTypeFromColType(colType, ref iFieldNumDec, out ft, out iFieldMaxSize);

                            // Under COMPATIBILITY_LEVEL_HARD, boolean columns are not created;
                            // their column names are gathered, comma-separated, in strSkipped.
                            // Under CL_Warning they are created and are also listed in
                            // strWarnings.
                            if (ft == FieldType.ptBooleanCompType && eVersion == sdProtec.CompatibilityLevelE.COMPATIBILITY_LEVEL_HARD)
                            {
                                // Add to skipped list a name instead an atom value.
                                if (strSkipped != string.Empty)
                                {
                                    strSkipped += ", ";
                                }
                                strSkipped += rc.fldCOLNAME.Value;
                            }
                            else
                            {
                                if (ft == FieldType.ptBooleanCompType && eVersion == sdProtec.CompatibilityLevelE.CL_Warning)
                                {
                                    if (strWarnings != string.Empty)
                                    {
                                        strWarnings += ", ";
                                    }
                                    strWarnings += rc.fldCOLNAME.Value;
                                }

                                try
                                {
                                    // Persistent rowset.
                                    rsField.AddBlankLine();

                                    rsField.fldAPPSYSTNAME.Value = strAPPSYSTNAME;
                                    rsField.fldSECTFULLPATH.Value = strSECTFULLPATH;
                                    rsField.fldQUNAME.Value = rc.fldCOLNAME.Value;
                                    rsField.fldQUNAMECASE.Value = rc.fldCOLNAMECASE.Value;
                                    rsField.fldQUTYPE.ValueAsInt = (int)ft;
                                    rsField.fldCOLNAME.Value = rc.fldCOLNAME.Value;
                                    rsField.fldCTLTYPE.ValueAsInt = 10;
                                    rsField.fldANSMINCHR.ValueAsInt = 0;
                                    // A fixed size from the mapping wins; otherwise the column
                                    // size is used. For example, a varchar column of size 30 gives
                                    // ANSMAXCHR 30, while a DATE column gives 10.
                                    rsField.fldANSMAXCHR.ValueAsInt = iFieldMaxSize > 0 ? iFieldMaxSize : rc.fldCOLMAXSIZE.ValueAsInt;
                                    rsField.fldANSNUMDEC.ValueAsInt = iFieldNumDec;
                                    rsField.fldDISPFLG.ValueAsInt = 0;

                                    // For each lang.
                                    for (iLang = 0; iLang < systLang.Count; iLang++)
                                    {
                                        // The description is the column's full name when present,
                                        // and otherwise its cased name.
                                        rsFieldLanguage.AddBlankLine(true);

                                        rsFieldLanguage.fldLANGUE.Value = systLang.GetCode(iLang);
                                        rsFieldLanguage.fldQUDESC.Value = rc.fldCOLFULLNAME.IsNull() ? 
                                                                                            rc.fldCOLNAMECASE.Value :
                                                                                            rc.fldCOLFULLNAME.Value;

                                        rsFieldLanguage.fldQUHELP.Value = rc.fldCOLDESC.Value;

                                        if (ft == FieldType.ptBooleanCompType)
                                        {
                                            // The choice-list code, written to LANGUE above, is the
                                            // language code that picks the default boolean choices.
                                            fieldLangCode = (LanguageCode)Convert.ToInt32(systLang.GetCode(iLang));
                                            rsFieldLanguage.fldANSCHOICE.Value = GetDefaultBoolChoices(Application, fieldLangCode);
                                        }
                                    }

                                    // The update result drives both the rename loop and the commit
                                    // decision in finally.
                                    eRetUpdMess = (ErrorCode)this.UpdateLineToDb(false);

                                    strError = rsField.fldQUNAME.Value;

                                    // User want to change its name.
                                    while (eRetUpdMess == ErrorCode.errUniqueKeyConstraint)
                                    {
                                        // On a unique-key clash the user may rename the field. The
                                        // typed casing goes to QUNAMECASE and the upper-cased form
                                        // to QUNAME, and the save is retried for as long as the
                                        // clash persists. Cancel ends the loop with a general
                                        // error, so the field is rolled back.
                                        frmRename.OldFieldName = strError;
                                        if (frmRename.ShowDialog() != System.Windows.Forms.DialogResult.Cancel)
                                        {
                                            rsField.fldQUNAMECASE.Value = frmRename.NewFieldName;
                                            rsField.fldQUNAME.Value = frmRename.NewFieldName.ToUpper();
                                            eRetUpdMess = (ErrorCode)this.UpdateLineToDb(false);
                                        }
                                        else
                                        {
                                            eRetUpdMess = ErrorCode.errGeneralException;
                                        }
                                    }
                                }
                                finally
                                {
                                    // Each column's work is its own transaction: success commits
                                    // and counts the field, and any other result rolls back.
                                    // Fields committed earlier stay created if a later one fails.
                                    if (eRetUpdMess == ErrorCode.errNoError)
                                    {
                                        this.Application.DataConnection.Commit(); ;
                                        ++iNbFieldCreated;
                                    }
                                    else
                                    {
                                        this.Application.DataConnection.Rollback();
                                    }
                                }
                            }
                        } // for
                    } // frmRename
                } // rc.
            }

            return iNbFieldCreated;
        }

        // Returns the default boolean choices for a given language.
        public static string GetDefaultBoolChoices(Application app,  LanguageCode eLang)
        {
            string strChoices;

            // The atom holds one entry per language, separated by ';'. The language code picks the
            // entry at position code minus 1, so code 1 takes the first entry and code 2 the
            // second.
            string strListRef = app.GetAtomText("ListOfDefaultBooleanChoices", DalteRia.AtomType.SQLCOMMAND);
            string[] arrLang = strListRef.Split(new char[]{';'});

            strChoices = arrLang[(int)eLang - 1];

            return strChoices;
        }

        /// <summary>
        /// Build fields name list from section list.
        /// </summary>
        public static string BuildFldNameList(Application app, string strAppSystName, string strSectFullPath)
        {
            string strFldNameQuote = string.Empty;
            string strFldNameList = string.Empty;
            string strFromExp;

            // An empty section path yields an empty list without any query.
            if (strSectFullPath != String.Empty)
            {
                ChoiceList choiceSectlist = app.CreateChoiceList(ChoiceType.CHOICE_TYPE_STRING);

                // Build a list of upstream sections
                SCUtil.BuildAncestorSectionListv(strSectFullPath, choiceSectlist);

                // Build the condition : SECTFULLPATH in (section1, section2, ...)
                for (int iSect = 0; iSect < choiceSectlist.Count; iSect++)
                {
                    // Sections are joined with OR: for two ancestors the condition reads "
                    // SECTFULLPATH = 'a' OR SECTFULLPATH = 'b'", with each code trimmed and its
                    // quotes doubled.
                    if (strFldNameQuote != string.Empty)
                    {
                        strFldNameQuote += " OR";
                    }
                    strFldNameQuote += " SECTFULLPATH = '" + choiceSectlist.GetCode(iSect).Trim().Replace("'", "''") + "'";
                }

                // Build the column name list
                strFromExp = app.GetAtomText("READ_UPSTREAM_FLD_LST", DalteRia.AtomType.SQLCOMMAND);
                // The atom's SQL text receives the system name and that condition as its two
                // arguments.
                strFromExp = app.Tool.FormatMessage(strFromExp, new object[] { strAppSystName, strFldNameQuote });

                // The same choice-list object is then filled from the query without caching, and
                // its List text is returned.
                choiceSectlist.BuildFromDb(app.DataConnection, strFromExp, SqlOptimization.soOptNoCache);
                strFldNameList = choiceSectlist.List;
            }

            return strFldNameList;
        }

        #endregion Public methods.
    }
}
