using System;
using System.Collections.Generic;
using DalteRia;
using DalteRia.Toolkit;
using System.Data;
using System.Windows.Forms;
using misavia.BusinessObjets;
using misavia.Internal;
using Application = DalteRia.Application;


namespace misavia {
	#region [ Class RepField ]

	/// <summary>
	/// Classe 'Root Rowset' associée au RowsetTreeDef [FIELD]
	/// </summary>
	[TypedInstanceClass("FIELD", 200)]
	public class RepField : BaseRepField
	{
		/// <summary>
		/// Constructeur appelé par le TypedInstanceFactory (requis)
		/// </summary>
		public RepField(IntPtr pobj)
			: base(pobj)
		{
		}

        #region rowsets

        /// <summary>
        /// Hides the inherited property of the same name with an identical body.
        /// </summary>
        public RCField rsField {
			get { return RootRowset as RCField;}
		}

		public RCFieldLanguage rsFieldLanguage 
		{
			get { return GetCurrentRowset(RowsetTreeDef.FindNode("SYSTQUESTTXT")) as RCFieldLanguage; }
		}

		#endregion

		#region Methodes Helper



		/// <summary>
		/// Validation de la valeur par défaut
		/// </summary>
		/// <param name="fldDefValue">Field à valider</param>
		/// <param name="iMaxLength">Longueur maximum de la zone</param>
		/// <returns></returns>
		public static bool ValidateDefValue(FieldDef fldDefValue, int iMaxLength) {
			// Only the length is checked; an empty default always passes.
			Application app = fldDefValue.Application;
			bool bSucceeded = true;

			//Longueur de la valreur par défaut
			if (fldDefValue.Value.Length > iMaxLength) {
                    string strMsg = app.GetAtomText(@"INVALID_DEFAULT_ANS", AtomType.ATOM_MESSAGE);
                    app.Errors.Add(0, ErrorLevel.ERRLEVEL_FATAL, strMsg, fldDefValue.Name, ObjType.OT_FIELDDEF, fldDefValue);
					bSucceeded = false;
				}
			return bSucceeded;
		}

		/// <summary>
		/// Validation de la longueur en fonction du contenu d'une liste
		/// </summary>
		/// <param name="app">Application</param>
		/// <param name="strAnsChoice">List</param>
		/// <param name="eChoiceListType">Type de ChoiceList</param>
		/// <param name="iMaxLength">Longueur de la zone</param>
		/// <returns></returns>
		public static bool IsChoiceLengthValid(Application app, string strAnsChoice, 
			ChoiceType eChoiceListType, int iMaxLength) {
			// Returns true or false and records no error; ValidateAnsChoice turns the result into
			// a message.
			bool bCorrect = true;
			ChoiceList lstChoice = null;
			int i = 0;
			int iCode = 0;
			try {
                    // Multiple-choice answers store every selected code joined by commas, so the
                    // whole list must fit. Codes "A", "BB" and "C" give 4 characters plus 2 commas
                    // = 6, which fails when the limit is 5.
                    if ((eChoiceListType == ChoiceType.CHOICE_TYPE_MULTIPLE_81) ||
                        (eChoiceListType == ChoiceType.CHOICE_TYPE_MULTIPLE_80_81))
					{
						lstChoice = app.CreateChoiceList(ChoiceType.CHOICE_TYPE_STRING, strAnsChoice);
						for (i = 0; i < lstChoice.Count; i++) {
							iCode += lstChoice.GetCode(i).Length;
						}

						// Pour les multiples, on doit rajouter (autant de clé - 1) virgules !
						bCorrect = (iCode + (lstChoice.Count - 1) <= iMaxLength);
					}
					else {
						// For single choices only the longest code matters; the loop stops at the
						// first code that is too long.
						lstChoice = app.CreateChoiceList(ChoiceType.CHOICE_TYPE_STRING, strAnsChoice);
						while (i < lstChoice.Count && bCorrect) {
							if (lstChoice.GetCode(i).Length > iMaxLength) {
								bCorrect = false;
							}
							i++;
						}
					}
				
			}
			catch (Exception) {
				// l'appel à CreateChoiceList plante si trop de cle en fonction de la ListeType
				bCorrect = false;
			}

			return bCorrect;
		}

		/// <summary>
		/// getChoiceListFromInput : retrieves a string containing choicelist items from an input string
		/// a input string is a string containing either choice list items (a@b,c,d) or atom names (@atom1,@atom2)
		/// </summary>
		public static string GetChoiceListFromInput(Application app, string strInput, LanguageCode eLang) {
			string strOut;
			// An empty input is returned as it is. An undefined atom gives whatever IsAtomDefined
			// puts in its out value.
			if (!string.IsNullOrEmpty(strInput) && strInput[0] == '@') {
				string strAtomName = strInput.Substring(1);
				string strTextValue;

				RepAtomMessage.IsAtomDefined(app, strAtomName, eLang, out strTextValue);
				strOut = strTextValue;
			}
			else {
				strOut = strInput;
			}
			return strOut;
		}

		/// <summary>
		/// Validation d'un ChoiceList. Prend en charge les 
		///	  atomes (uniquenem pour les dbfields (pas pour les colonnes)
		/// </summary>
		/// <param name="fldAnsChoice">Field contenant le choice list</param>
		/// <param name="eFieldType">Type du field (ex : CHARACTER)</param>
		/// <param name="eChoiceListType">Choice type du ChoiceList (ex : String)</param>
		/// <param name="iMaxLength">Longueur autorisée (longueur du field)</param>
		/// <param name="bSupportAtom">SupportAtom True ou False</param>
		/// <param name="eLangCode">eLangCode code application (SUP (multi-langue) ou FR, US, ...) pour les atomes</param>
		/// <returns></returns>
		public static bool ValidateAnsChoice(FieldDef fldAnsChoice, FieldType eFieldType,
			ChoiceType eChoiceListType, int iMaxLength, bool bSupportAtom, LanguageCode eLangCode) {
			Application app = fldAnsChoice.Application;
			string strErrMsg = string.Empty;
			string strAnsChoice = string.Empty;
			bool bCorrect = true;
			bool bSucceeded = true;
			string strFldAnsChoice;

			// Trimming is only for the emptiness and '@' tests; the list itself is read from the
			// untrimmed value.
			strFldAnsChoice = fldAnsChoice.Value.Trim();

			// Vérification de l'existence d'un choice list --> rechercher l'atome indiqué
			if (strFldAnsChoice == string.Empty) {
				// An empty list is reported only for multiple types. bCorrect stays true there, so
				// it is logged as a warning and does not fail validation.
				if ((eFieldType == FieldType.FIELD_TYPE_MULTIPLE) ||
					(eFieldType == FieldType.FIELD_TYPE_MULTIPLE_DERIV) ||
					(eFieldType == FieldType.FIELD_TYPE_NUMMULTIPLE) ||
					(eFieldType == FieldType.FIELD_TYPE_NUMMULTIPLE_DERIV)) {
					strErrMsg = app.GetAtomText(@"CHOICE_LIST_EMPTY", AtomType.ATOM_MESSAGE);
				}
			}
			else { // strAnsChoice contient quelque chose

				// Le champs du CL peut référencer un atome via '@' ; dans ce cas on recherche l'atome ...
				if (bSupportAtom && strFldAnsChoice[0] == '@') {
					// An unknown atom sets an error message but leaves bCorrect true, so it is
					// logged as a warning and the method still returns true.
					if (!RepAtomMessage.IsAtomDefined(app, strFldAnsChoice.Substring(1), eLangCode, out strAnsChoice)) {
						strErrMsg = app.GetAtomText(@"ATOMCHOICELISTNOTFOUND", AtomType.ATOM_MESSAGE);
						bSucceeded = false;
					}
				}
				else {
					strAnsChoice = fldAnsChoice.Value;
				}

				// strAnsChoice contient un choice list ou un atome
				if (bSucceeded) {
					bCorrect = RepField.IsChoiceLengthValid(app, strAnsChoice, eChoiceListType, iMaxLength);
					if (!bCorrect)
                    {
						if ((eChoiceListType == ChoiceType.CHOICE_TYPE_MULTIPLE_81) ||
							(eChoiceListType == ChoiceType.CHOICE_TYPE_MULTIPLE_80_81))
							strErrMsg = app.GetAtomText(@"ERRINVALIDMULCHOICELEN", AtomType.ATOM_MESSAGE);
						else {
							strErrMsg = app.GetAtomText(@"ERRINVALIDCHOICELEN", AtomType.ATOM_MESSAGE);
						}
					}
					else if (eFieldType == FieldType.FIELD_TYPE_BOOLEAN) {
						// Pour les booléens la liste doit contenir 0=False et 1=True
						ChoiceList lstChoice  = app.CreateChoiceList(ChoiceType.CHOICE_TYPE_STRING, strAnsChoice);
                        // A boolean list must hold exactly the two values "0" and "1"; a third
                        // entry or a missing value is fatal.
                        bCorrect = lstChoice.Count == 2 && lstChoice.FindValue("0") != -1 && lstChoice.FindValue("1") != -1;
						if (!bCorrect) {
							strErrMsg = app.GetAtomText(@"errInvalidNumOfBoolChoices", AtomType.ATOM_MESSAGE);
						}
					}
				}
			}

			if (strErrMsg != string.Empty) {
                // The level follows bCorrect: only length and boolean failures are fatal, and
                // everything else is a warning.
                app.Errors.Add(0, bCorrect? ErrorLevel.ERRLEVEL_WARNING : ErrorLevel.ERRLEVEL_FATAL, 
                    strErrMsg, fldAnsChoice.Name, ObjType.OT_FIELDDEF, fldAnsChoice);
			}


			return bCorrect;
		}


        /// <summary>
        /// Validation de l'intégrité (les champs ANSCHOICE,  ANSDEFAULT et ANSFORMULA existe
        /// dans chacune des langues actives du champ
        /// </summary>
        /// <returns>True si valide, sinon False</returns>
        private bool ValidateChoiceList() {
            string strErrMsg = string.Empty;
            bool bOK = true;

            // Clears earlier errors, which erases anything ValidateFieldLangInfos recorded just
            // before, because ValidateBeforeSave calls this method second.
            this.ErrValidationInfos.Clear();

            ChoiceType eChoiceListType = this.rsField.GetChoiceListType();
            RCFieldLanguage rsfld = this.rsFieldLanguage;

            //Anschoice
            bOK = frmChoiceListEditor.ValidDoubleValues(Application, rsfld.fldANSCHOICE.FieldDef.Value, eChoiceListType, out strErrMsg)
                && frmChoiceListEditor.ValidCoordinality(rsfld, eChoiceListType, out strErrMsg)
                && frmChoiceListEditor.ValidValuesForAllLanguages(rsfld, eChoiceListType, out strErrMsg);
            if (!bOK) {
                Application.Errors.Add(0, ErrorLevel.ERRLEVEL_FATAL, strErrMsg,
                    rsfld.fldANSCHOICE.FieldDef.Name, ObjType.OT_FIELDDEF, rsfld.fldANSCHOICE.FieldDef);
                this.ErrValidationInfos.SetError(strErrMsg, rsfld.fldANSCHOICE.FieldDef);
            }

            return bOK;
        }

		/// <summary>
		/// Valide Ansanchoice (liste de choix)
		/// </summary>
		/// <returns></returns>
		private bool ValidateAllAnsChoice() 
		{
            RCFieldLanguage rsftxt = this.rsFieldLanguage;
            bool bOK = true;
            FieldDef fldAnsChoice;
            FieldType eFieldType;
            ChoiceType eChoiceListType;
            string strErrMsg;
            int i;
            int iSavePos;


			if (!this.rsField.fldQUTYPE.IsNull()) 
			{
				// The list type is derived from the field type, not read from the record, so
				// changing QUTYPE changes the rule applied to the list.
				eFieldType = (FieldType)SCUtil.ConvertToInt(rsField.fldQUTYPE.FieldDef.Value);
				eChoiceListType = RCField.GetChoiceTypeByColumnType(eFieldType);

				fldAnsChoice = rsftxt.fldANSCHOICE.FieldDef;
				FieldDef fldLangue = rsftxt.fldLANGUE.FieldDef;

				// Boucle sur toutes les langues
                for (i = 0, iSavePos = rsftxt.CurrentLine; i < rsftxt.LineCount && bOK; i++) {
					rsftxt.SelectLine(i, false, false);
					if (rsftxt.LineState != LineState.RS_LS_DELETED) 
					{
						bOK = ValidateAnsChoice(fldAnsChoice, eFieldType, eChoiceListType,
							SCUtil.ConvertToInt(rsField.fldANSMAXCHR.FieldDef.Value), true, (LanguageCode)SCUtil.ConvertToInt(fldLangue.Value));
						if (!bOK) {
							// Reads the message that ValidateAnsChoice has just added. It relies
							// on that call having added an entry whenever it returned false.
							strErrMsg = this.Application.Errors[this.Application.Errors.Count - 1].Msg;
							this.ErrValidationInfos.SetError(strErrMsg, rsftxt.fldANSCHOICE.FieldDef);
							rsftxt.SelectLine(i, false, true);
						}
					}
				}

				if (bOK) {
                    rsftxt.SelectLine(iSavePos, true, true);
                }
            }
			return bOK;
		}

		/// <summary>
		/// Valide le tableau fieldtxt
		/// </summary>
		/// <returns>True si valide, sinon False</returns>
		private bool ValidateFieldLangInfos() 
		{
			string strErrMsg;
			bool bOK = false;

            RCFieldLanguage rsfld = this.rsFieldLanguage;

            // The line is restored only when everything passes. On failure, the line that failed
            // stays current for the user.
            rsfld.SaveLinePos();

            this.ErrValidationInfos.Clear();

            bOK = ValidateLangInfo();

            if (bOK) {
                // Test sur les valeurs par défaut
                for (int i = 0; i < rsfld.LineCount && bOK; i++) {
                    rsfld.SelectLine(i);
                    if (rsfld.LineState != LineState.RS_LS_DELETED) {
                        bOK = ValidateDefValue(rsfld.fldANSDEFAULT.FieldDef, SCUtil.ConvertToInt(rsField.fldANSMAXCHR.FieldDef.Value));
                        if (!bOK) {
                            strErrMsg = Application.Errors[Application.Errors.Count - 1].Msg;
                            ErrValidationInfos.SetError(strErrMsg, rsfld.fldANSDEFAULT.FieldDef);
                        }
                    }
                }
                if (bOK) {
                    bOK = ValidateAllAnsChoice();
                }
            }

            if (bOK) {
                rsfld.RestoreLinePos(true);
            }
            return bOK;
		}

		/// <summary>
		/// Test la présence de la colonne dans le système choisi
		/// </summary>
		/// <returns></returns>
		private bool SaveFieldIntegrity() 
		{
			bool bOK;
			// A field with no column name is not linked to a table, so there is nothing to check.
			if (rsField.fldCOLNAME.IsNull()) 
			{
				bOK = true;
			}
			else {
				CheckIntegrity ck = new CheckIntegrity(this.Application.DataConnection);
				// Limits the lookup to columns visible from the field's section, using
				// BuildWhereClauseFromCurSection.
				string strWhere = string.Format(" AND ({0})", BuildWhereClauseFromCurSection(rsField.fldSECTFULLPATH.Value));
				bOK = ck.IsItemExist(rsField, "SYSTCOL",
					new string[] { "APPSYSTNAME", "COLNAME" },
					new FieldDef[] { rsField.fldAPPSYSTNAME.FieldDef, rsField.fldCOLNAME.FieldDef }, strWhere
					);
				if (!bOK) {
                    AddError(this.Application.GetAtomText(@"ERR_COLUMN_DOESNT_EXIST", AtomType.ATOM_MESSAGE));
				}
			}
			return bOK;
		}

		/// <summary>
		/// Test d'intégrité d'un champs
		/// </summary>
		/// <returns>False si utilisé, True sinon</returns>
		private bool DeleteFieldIntegrity()
		{
			using (frmIntegrityField dlgFieldIntegrity = new frmIntegrityField(this.Application))
			{
				// Parallel arrays, as in the column check: APPQUEST reports its form path and
				// APPMACROQUEST reports its macro path, per language.
				return dlgFieldIntegrity.IsRefencedBy(this.rsField,
					new string[]{ "APPQUEST", "APPMACROQUEST" },
					new string[][]
					{
						new string[]{"APPSYSTNAME", "QUNAME"},
						new string[]{"APPSYSTNAME", "QUNAME"}
					},
					new string[][]
					{
						new string[]{"SECTFULLPATH", "MODNAME", "GRPNAME"},
						new string[]{"SECTFULLPATH", "APPNAME", "MACROUNIQUENAME", "LANGUE"}
					},
					this.Application.GetAtomText(@"txtIntegrityField", AtomType.ATOM_TEXT),

                    new string[] { HierarchyTranslator.ReplaceTagByDescription(this.Application.GetAtomText(@"txtIntegrityFieldRowsetTitle", AtomType.ATOM_TEXT), frmMain.UseOldHierarchy),
                        this.Application.GetAtomText(@"txtIntegrityFieldMacroTitle", AtomType.ATOM_TEXT)},
                        HierarchyTranslator.ReplaceTagByDescription(
                        this.Application.GetAtomText(@"txtIntegrityFieldUsedByGroups", AtomType.ATOM_TEXT), frmMain.UseOldHierarchy)
				);
			}
		}

		/// <summary>
		/// Comportement special avant delete
		/// </summary>
		/// <returns></returns>
		public override bool ValidateBeforeDelete()
		{
			return this.DeleteFieldIntegrity();
		}

		/// <summary>
		/// Vérification avant le save
		/// </summary>
		/// <returns></returns>
		public override bool ValidateBeforeSave()
		{
            bool bOK = false;

            // Order matters: language checks run only when the column exists, and the choice-list
            // check runs last.
            if (SaveFieldIntegrity()) {
                bOK = ValidateFieldLangInfos()
                && ValidateChoiceList();
            }

            return bOK;
		}

		public override bool Move(string[][] arrDestPK)
		{
			RCField rsField = this.rsField;

			return this.DestIsIntraSystem(arrDestPK) ?
				this.ProMoveComponent(SCUtil.ComponentTypeE.CT_Field, rsField.fldAPPSYSTNAME.Value, rsField.fldQUNAME.Value, arrDestPK[1][1])
				: base.Move(arrDestPK);
		}

		#endregion

		#region Custom Methods
		/// <summary>
		/// Special administration des booleens 0 = false ; 1= true
		/// </summary>
		public void SetDefaultBooleanChoices()
		{
			// Lines whose language is null are skipped. Every other line, deleted lines included,
			// gets the boolean list for its language.
			int lines = rsFieldLanguage.LineCount;
			for (int iLine = 0; iLine < lines; ++iLine)
			{
				if (rsFieldLanguage.fldLANGUE.IsNull(iLine))
					continue;

				LanguageCode eLanguageCode = (LanguageCode)rsFieldLanguage.fldLANGUE.GetValueAsInt(iLine);
				string strChoice = RepField.GetDefaultBoolChoices(this.Application, eLanguageCode);
				rsFieldLanguage.fldANSCHOICE.SetValue(iLine, false, strChoice);
			}
		}

		public static void GetFieldTypeFromColType(RepColumn.ColTypeE eColType, int iColNumDec, out FieldType eFieldType, out int iFieldMaxSize)
		{
			// -1 means "no fixed size"; the caller then falls back to COLMAXSIZE. The sizes are
			// display widths: 19 for a date-time, 10 for a date, 8 for a time and 1 for a boolean.
			iFieldMaxSize = -1;
			switch (eColType)
			{
				case RepColumn.ColTypeE.CT_BOOL:
					eFieldType = FieldType.FIELD_TYPE_BOOLEAN;
                    iFieldMaxSize = 1; 
					break;
                case RepColumn.ColTypeE.CT_VAR_STRING:
                    eFieldType = FieldType.FIELD_TYPE_CHARACTER;
                    break;
				case RepColumn.ColTypeE.CT_DATE_TIME:
                    eFieldType = FieldType.FIELD_TYPE_QUEST;
					iFieldMaxSize = 19;
                    break;
				case RepColumn.ColTypeE.CT_DECIMAL:
					// A decimal with no scale maps to a plain numeric field; any scale needs the
					// precision type.
					if (iColNumDec == 0)
						eFieldType = FieldType.FIELD_TYPE_NUMERIC;
					else
						eFieldType = FieldType.FIELD_TYPE_NUMERIC_WITH_PREC;
					break;
				case RepColumn.ColTypeE.CT_OBJECT:
					eFieldType = FieldType.FIELD_TYPE_OBJECT;
					break;
				case RepColumn.ColTypeE.CT_INTEGER_16:
					eFieldType = FieldType.FIELD_TYPE_NUMERIC;
					iFieldMaxSize = 5;
					break;
				case RepColumn.ColTypeE.CT_INTEGER_32:
					eFieldType = FieldType.FIELD_TYPE_NUMERIC;
					iFieldMaxSize = 11;
					break;
				case RepColumn.ColTypeE.CT_FLOAT:
					eFieldType = FieldType.FIELD_TYPE_NUMERIC_WITH_PREC;
					iFieldMaxSize = 12;
					break;
				case RepColumn.ColTypeE.CT_FIX_STRING:
					eFieldType = FieldType.FIELD_TYPE_CHARACTER;
					break;
				case RepColumn.ColTypeE.CT_DATE:
					eFieldType = FieldType.FIELD_TYPE_DATE;
					iFieldMaxSize = 10;
					break;
				case RepColumn.ColTypeE.CT_TIME:
					eFieldType = FieldType.FIELD_TYPE_TIME;
					iFieldMaxSize = 8;
					break;
				default:
					eFieldType = FieldType.FIELD_TYPE_CHARACTER;
					break;
			}
		}

		/// <summary>
		/// Double les apostrophes d'une valeur insérée dans une requête SQL
		/// </summary>
		private static string EscapeSqlValue(string strValue)
		{
			return strValue == null ? strValue : strValue.Replace("'", "''");
		}

		private string BuildColInfoSqlCmdstr(string strAppSystName, string strListColID)
		{
			// strListColID is comma separated; every comma becomes "','" after escaping. "A,B"
			// gives IN ('A','B').
			string strModel = string.Format(@"WHERE APPSYSTNAME='{0}' AND COLNAME IN ('{1}')", EscapeSqlValue(strAppSystName), EscapeSqlValue(strListColID).Replace(",","','"));
			return strModel;
		}

		public int CreateFieldFromColsID(
			string strAPPSYSTNAME, string strSECTFULLPATH, string strListColID, sdProtec.CompatibilityLevelE eVersion,out string strSkipped,out string strWarnings)
		{	
			ErrorCode eError = ErrorCode.REP_OK;
			string strColReq,strIniTest;
			int iCreatedFieldCount = 0;

			strSkipped = string.Empty;
			strWarnings = string.Empty;

			// An empty list creates nothing and returns 0. A null list does not count as empty
			// here and reaches the query.
			if (strListColID != string.Empty)
			{
                RCColumn rsColumn;
                using (rsColumn = RCColumn.Create(Application))
                using (frmFieldRename dlgFieldRename = new frmFieldRename(this.Application))
				{
					// Only the SELECT is kept; the three initial-test outputs share one variable
					// and are discarded.
					rsColumn.RowsetDef.BuildSqlCommand (string.Empty, out strColReq, out strIniTest, out strIniTest, out strIniTest);
					strColReq = Application.Tool.SetSqlWhere (strColReq, BuildColInfoSqlCmdstr( strAPPSYSTNAME, strListColID));
					ChoiceList cl = Application.CreateChoiceList (ChoiceType.CHOICE_TYPE_NUMERIC);

					// A failed read throws, and no field has been committed yet.
					if (rsColumn.ReadFromDb(strColReq) != 0)
						throw new Exception("Cannot retrieve list of columns");

					// Fills cl with the system's languages; each new field gets one text line per
					// language.
					SCUtil.GetSystemLang(strAPPSYSTNAME, cl);

					int iSelCount = rsColumn.LineCount;
					for (int iLineSel = 0; iLineSel < iSelCount; iLineSel++)
					{
						rsColumn.SelectLine(iLineSel, true, false);
						// verif de type
                        RepColumn.ColTypeE colType = (RepColumn.ColTypeE)rsColumn.fldCOLTYPE.ValueAsInt;
                        int iColNumDec = rsColumn.fldCOLNUMDEC.IsNull() ? 0 : rsColumn.fldCOLNUMDEC.ValueAsInt;

                        int iFldMaxSize;
                        FieldType eFieldType;
						RepField.GetFieldTypeFromColType(colType, iColNumDec, out eFieldType, out iFldMaxSize);
						// Compatibility level V1 cannot hold booleans, so the column is skipped
						// and its name is added to strSkipped. At V2 it is created and its name is
						// added to strWarnings.
						if (eFieldType == FieldType.FIELD_TYPE_BOOLEAN && eVersion == sdProtec.CompatibilityLevelE.CL_V1)
						{
							if (strSkipped != string.Empty)
								strSkipped += ", ";

                            strSkipped += rsColumn.fldCOLNAME.Value;
							continue;		//saute cette colonne
						}
						else if (eFieldType == FieldType.FIELD_TYPE_BOOLEAN && eVersion == sdProtec.CompatibilityLevelE.CL_V2)
						{
							// Boolean ok dans ce cas, mais ajoute un message dans les warnings
							if (strWarnings != string.Empty)
								strWarnings += ", ";

							strWarnings += rsColumn.fldCOLNAME.Value;
						}

						try
						{
							// Each column is its own transaction: the finally block commits or
							// rolls back just this field, so one failure does not undo earlier
							// fields.
							rsField.AddBlankLine();
							rsField.fldAPPSYSTNAME.Value = strAPPSYSTNAME;
							rsField.fldSECTFULLPATH.Value = strSECTFULLPATH;
	                        rsField.fldQUNAME.Value = rsColumn.fldCOLNAME.Value;
	                        rsField.fldQUNAMECASE.Value = rsColumn.fldCOLNAMECASE.Value;
							rsField.fldQUTYPE.ValueAsInt = (int)eFieldType;
	                        rsField.fldCOLNAME.Value = rsColumn.fldCOLNAME.Value;
							// 10 is a control type code written as it stands.
							rsField.fldCTLTYPE.ValueAsInt = 10;

							rsField.fldANSMINCHR.ValueAsInt = 0;

	                        // A fixed size from the type mapping wins; otherwise the column's
	                        // declared maximum size is used.
	                        rsField.fldANSMAXCHR.ValueAsInt = iFldMaxSize > 0 ? iFldMaxSize :
	                            rsColumn.fldCOLMAXSIZE.ValueAsInt;
							rsField.fldANSNUMDEC.ValueAsInt = iColNumDec;

							rsField.fldDISPFLG.ValueAsInt = 0;
							for (int i = 0; i < cl.Count; i++)
							{
								rsFieldLanguage.AddBlankLine(true);
								rsFieldLanguage.fldLANGUE.Value = cl.GetCode(i);
	                            rsFieldLanguage.fldQUDESC.Value = rsColumn.fldCOLFULLNAME.IsNull() ? rsColumn.fldCOLNAME.Value : rsColumn.fldCOLFULLNAME.Value;
	                            rsFieldLanguage.fldQUHELP.Value = rsColumn.fldCOLDESC.Value;

								if (eFieldType == FieldType.FIELD_TYPE_BOOLEAN)
								{
									LanguageCode eCurrentLanguage = (LanguageCode)System.Convert.ToInt32(cl.GetCode(i));
									string strChoiceList = RepField.GetDefaultBoolChoices(this.Application, eCurrentLanguage);

									rsFieldLanguage.fldANSCHOICE.Value = strChoiceList;
								}

							}

							eError = (ErrorCode)UpdateLineToDb(false);

							// tentative de renommage en cas de nom de champ déjà existant
	                        string strNewFldName = rsField.fldQUNAME.Value;
							//while valeur dupliquée on réitere
							while (eError == ErrorCode.REP_ERR_VALUE_DUPLICATED)
							{
								dlgFieldRename.OldFieldName = strNewFldName;
	                            
								if (dlgFieldRename.ShowDialog() == DialogResult.Cancel)
								{
									//echec, on sort en faisant un rollback final
	                                eError = ErrorCode.RSERR_USER_CANCEL;     
									break; //sort de la boucle
								}

	                            // Le nom du champ réel (QUNAME) est en .ToUpper alors que le QUNAMECASE est celui saisi par l'utilisateur.
	                            rsField.fldQUNAMECASE.Value = dlgFieldRename.NewFieldName;
	                            // QUNAME is stored in upper case, while QUNAMECASE keeps the
	                            // spelling the user typed.
	                            rsField.fldQUNAME.Value = dlgFieldRename.NewFieldName.ToUpper();

								eError = (ErrorCode)UpdateLineToDb(false);
							}
						}
						finally
						{
							// Validation ou annulation de la création du champ
							if (eError == ErrorCode.REP_OK)
							{
								Application.DataConnection.Commit();
								iCreatedFieldCount++;
							}
							else
							{
								Application.DataConnection.Rollback();
							}
						}
					}
				}
			}
			return iCreatedFieldCount;
		}

		/// <summary>
		/// Cherche la liste de choix ou atome corresp à un booléen
		/// </summary>
		/// <param name="app">Application</param>
		/// <param name="eLang">code langue</param>
		/// <returns>Retourne une chaîne contenant les listes de choix</returns>
		public static string GetDefaultBoolChoices(Application app, LanguageCode eLang)
		{
			string strResult;
			string strDefaultboolChoices = app.GetAtomText("ListOfDefaultBooleanChoices", AtomType.ATOM_SYSTEM);
			string[] aDefaultboolChoices = strDefaultboolChoices.Split(';');

			// The system atom lists one choice list per language, separated by ';', and is indexed
			// from language code 1. Code 1 reads entry 0. A code of 0 or above the entry count
			// throws.
			strResult = aDefaultboolChoices[(int)eLang - 1];
			return strResult;
		}

		/// <summary>
		/// Retourne les noms de champs référençables (ie dans des expressions) dans la section (descendant + ascendant)
		/// </summary>
		/// <param name="app"></param>
		/// <param name="strAppSystName">Système</param>
		/// <param name="strSectFullPath">section</param>
		/// <returns>Une liste des noms de champs</returns>
		public static string BuildFldNameList(Application app, string strAppSystName, string strSectFullPath)
		{
			string strWhere = string.Empty;
			string strOut = string.Empty;
			string strSql = string.Empty;

			// An empty section returns an empty list and runs no query.
			if (strSectFullPath != string.Empty)
			{
				ChoiceList cl = app.CreateChoiceList(ChoiceType.CHOICE_TYPE_STRING);
				SCUtil.BuildAncestorSectionListv(strSectFullPath, cl);
				for (int i = 0; i < cl.Count; i++)
				{
					if (strWhere != string.Empty)
						strWhere += " OR";

					// Builds an OR of equalities, one per ancestor section: " SECTFULLPATH = 'X'
					// OR SECTFULLPATH = 'Y'".
					strWhere += " SECTFULLPATH = '" + EscapeSqlValue(cl.GetCode(i).Trim()) + "'";
				}
				
				strSql = app.GetAtomText("READ_UPSTREAM_FLD_LST", AtomType.ATOM_SYSTEM);
				strSql = app.Tool.FormatMessage(strSql, EscapeSqlValue(strAppSystName), strWhere);
				cl.BuildFromDb(app.DataConnection, strSql, SqlOptimization.RS_SQLOPT_KEEPNULL);
				strOut = cl.List;
			}

			return strOut;
        }

        #endregion
    }

	#endregion
}
