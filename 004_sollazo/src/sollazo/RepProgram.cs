/*
 * Business logic for a program's rowset tree: validation before save, copy and move to another
 * destination, and queries for related programs and update rights. ValidateBeforeSave first fills
 * missing language full names and runs the base language check. Then, only in SQL design mode, it
 * loads the program's transaction group and any linked query view to check that both target the
 * same table. Copy exports to a temporary file and imports from it; Move defers to the base move
 * helper.
 */
using System;
using System.Collections.Generic;
using System.IO;

using DalteRia;

using sdProtec;
using sollazo.Internal;

namespace sollazo
{
	[TypedInstanceClass("PROGRAM", 200)]
	public class RepProgram : BaseRepProgram
	{
		public RepProgram(IntPtr pobj) : base(pobj)
		{
		}

		public RCProgram rsProgram
		{
			get
			{
				return this.RootRowset as RCProgram;
			}
		}

		public RCProgramLanguage rsProgramLanguage
		{
			get
			{
				// Current rowset of the tree's SYSTAPPTXT node, null if it is not an
				// RCProgramLanguage.
				return this.GetCurrentRowset(this.RowsetTreeDef.FindNode("SYSTAPPTXT")) as RCProgramLanguage;
			}
		}

		public RCProgramModule rsProgramModule
		{
			get
			{
				// Same lookup for the SYSTMODULELST node.
				return this.GetCurrentRowset(this.RowsetTreeDef.FindNode("SYSTMODULELST")) as RCProgramModule;
			}
		}

		public override bool ValidateLangInfo()
		{
			bool flag;
			int i;
			DalteRia.Field item = this.rsProgramLanguage.fldAPPFULLNAME;
			int lineCount = this.rsProgramLanguage.LineCount;
			// Every language line whose APPFULLNAME is null gets the program name, so the base
			// check never sees an empty full name.
			i = 0;
			while (i < lineCount)
			{
				if (item.IsNull(i))
				{
					item.SetValue(i, true, this.rsProgram.fldAPPNAME.Value);
				}
				i++;
			}
			flag = base.ValidateLangInfo();
			if (!flag)
			{
				// On failure the newest message in the application's error list is attached to the
				// LANGUE field so the user sees it there.
				this.ErrValidationInfos.SetError(this.Application.Errors[this.Application.Errors.Count - 1].Msg, this.rsProgramLanguage.fldLANGUE.FieldDef);
			}
			return flag;
		}

        /// <summary>
        /// Cette méthode retourne le nom de groupe en utilisant un préfixe de 3 propre au logiciel misaVia
        /// </summary>
        /// <param name="strOriginalGroupName">Nom de base du groupe (SB ou QView)</param>
        static private string GetGroupUniqueName(string strOriginalGroupName)
        {
            // The prefix plus the name is capped: a 28-character name gives 31 characters, which
            // is over 30, so it is cut to its first 29.
            string strReturn = "###" + strOriginalGroupName; // préfixe d'utilité interne à misaVia

            // Le nom ne doit pas dépasser 30 caractères
            if (strReturn.Length > 30)
                strReturn = strReturn.Substring(0, 29);

            return strReturn;

        }


        /// <summary>
        /// Valide les groupes de transactions rattachées au programme
        /// </summary>
        /// <returns>Retourne true si les groupes sont valides</returns>
        private bool ValidateTransactionGroups()
        {
            DalteRia.Application app = this.Application;
            bool bReturn = true;
            RCProgram rcPrg = this.rsProgram;
            string strErrorMsg;


            string strSBName = rcPrg.fldAPPDEFLST.Value;
            // No transaction group configured means nothing to check, so the method reports
            // success.
            if (string.IsNullOrEmpty(strSBName))
                return bReturn; // Important de sortir et indiquer qu'il n'y a pas d'erreurs

            string strSysName = rcPrg.fldAPPSYSTNAME.Value;
            string strSectFullPath = rcPrg.fldSECTFULLPATH.Value;
            string strPrgName = rcPrg.fldAPPNAME.Value;

            // When Load gives null, nothing is checked and true is returned.
            RepRowset rstSB = RepRowset.Load(app, strSysName, strSectFullPath, strPrgName, strSBName);

            if (rstSB != null)
            {
                // The built definition supplies the table name compared below; if none is built,
                // the else branch can only warn.
                DalteRia.RowsetDef rsDefSB = rstSB.BuildDynamicRowsetDef(GetGroupUniqueName(strSBName), false, true);

                if (rsDefSB != null)
                {
                    // Dans le cas d'une transaction à flux continu, on valide la Query View associée
                    string strQVName = rcPrg.fldAPPDEFQV.Value;
                    if (!string.IsNullOrEmpty(strQVName))
                        {
                        // The query view name is tried first as a rowset tree, whose first node's
                        // definition is used, and otherwise as a single rowset.
                        DalteRia.RowsetDef rsDefQV = null;

                        // Il peut s'agir d'une QView ou d'une SB
                        RepRowsetTree rstQView = RepRowsetTree.Load(app, strSysName, strSectFullPath, strPrgName, strQVName);
                        if (rstQView != null)
                            {
                            DalteRia.RowsetTreeDef rsTreeDefQV = rstQView.BuildDynamicRowsetTreeDef(false, true);
                            if (rsTreeDefQV != null)
                            {
                                rsDefQV = rsTreeDefQV.Nodes[0].RowsetDef;
                            }
                            rstQView.Dispose();
                            }
                        else
                        {
                            RepRowset rstQV = RepRowset.Load(app, strSysName, strSectFullPath, strPrgName, strQVName);
                            if (rstQV != null)
                            {
                                rsDefQV = rstQV.BuildDynamicRowsetDef(GetGroupUniqueName(strQVName), false, true);
                                rstQV.Dispose();
                            }
                        }

                        if (rsDefQV != null)
                        {
                            // Table names are compared ignoring case. A mismatch is the only case
                            // in this method that returns false, and it is also logged as a
                            // warning.
                            if (string.Compare(rsDefQV.TableName, rsDefSB.TableName, true) != 0)
                                {
                                strErrorMsg = app.GetAtomText("errInvalidQVTable", AtomType.ErrorMessage);
                                app.Errors.Add(0, ErrorLevel.ERROR_LEVEL_WARNING, strErrorMsg, strQVName, ObjType.objRowsetTree, rcPrg.fldAPPDEFQV.FieldDef);
                                ErrValidationInfos.SetError(strErrorMsg, rcPrg.fldAPPDEFQV.FieldDef);
                                bReturn = false;
                            }
                            rsDefQV.Dispose();
                        }
                        else // La QView n'existe pas ou a un nom invalide
                        {
                            // A missing query view only warns, and not at all when its name equals
                            // the field's default value; the result is unchanged.
                            if (string.Compare(rcPrg.fldAPPDEFQV.FieldDef.DefaultValue, strQVName, true) != 0)
                            {
                                strErrorMsg = string.Format(app.GetAtomText("wrnQVNotDefined", AtomType.ErrorMessage), strQVName);
                                app.Errors.Add(0, ErrorLevel.ERROR_LEVEL_WARNING, strErrorMsg, strQVName, ObjType.objRowsetTree, rcPrg.fldAPPDEFQV.FieldDef);
                            }
                        }
                    }
                    rsDefSB.Dispose();
                    }
                else
                {
                    // Same rule for the group itself: no warning when its name is the field
                    // default, and no effect on the result.
                    if (string.Compare(rcPrg.fldAPPDEFLST.FieldDef.DefaultValue, strSBName, true) != 0)
                        {
                        strErrorMsg = string.Format(app.GetAtomText("wrnSBNotDefined", AtomType.ErrorMessage), strSBName);
                        app.Errors.Add(0, ErrorLevel.ERROR_LEVEL_WARNING, strErrorMsg, strSBName, ObjType.objRowsetTree, rcPrg.fldAPPDEFLST.FieldDef);
                    }
                }
                rstSB.Dispose();
            }

            return bReturn;
        }

        public override bool ValidateBeforeSave()
		{
            bool bValid = this.ValidateLangInfo();

            // The group check needs the language check to pass first and runs only in SQL design
            // mode.
            if (bValid && frmMain.SQLDesignMode)
                bValid = this.ValidateTransactionGroups();

            return bValid;
		}

		public override bool Copy(string[][] arrDestPK)
		{
			bool flag = false;
			// Errors from a previous operation are cleared so only this copy's failure is
			// reported.
			this.ErrValidationInfos.Clear();
			DalteRia.Connection dataConnection = this.Application.DataConnection;
			string tempFileName = Path.GetTempFileName();
			// The program is exported by system and program name into a new temporary file; a
			// nonzero code means failure.
			int num = dataConnection.ExportProgram(this.rsProgram.fldAPPSYSTNAME.Value, this.rsProgram.fldAPPNAME.Value, tempFileName, 0);
			if (num != 0)
			{
				this.ErrValidationInfos.SetError(this.Application.GetAtomText("errProgCannotBeCopied", AtomType.ErrorMessage));
			}
			else
			{
				// The import keeps the program name and takes the destination from the second
				// element of the first and second rows of arrDestPK. A nonzero code is turned into
				// a message by GetErrImportPrgMod.
				num = dataConnection.ImportProgram(tempFileName, arrDestPK[0][1], this.rsProgram.fldAPPNAME.Value, arrDestPK[1][1], Replace.REPLACE_SYSTEM, Rep.REP_NULL);
				if (num != 0)
				{
					this.ErrValidationInfos.SetError(this.GetErrImportPrgMod((ErrorCode)num));
				}
				else
				{
					flag = true;
				}
			}
			return flag;
		}

		public override bool Move(string[][] arrDestPK)
		{
			RCProgram rsProgram = this.rsProgram;
			// Moves are refused, returning false, unless DestIsIntraSystem accepts the
			// destination. Otherwise the base helper moves the program to arrDestPK[1][1].
			return (!this.DestIsIntraSystem(arrDestPK) ? false : this.ProMoveComponent(SCUtil.ComponentTypeE.CT_PRG, rsProgram.fldAPPSYSTNAME.Value, rsProgram.fldAPPNAME.Value, arrDestPK[1][1]));
		}

		public static List<string[]> GetListOfRangePrograms(DalteRia.Application app, string strSystName, string strSectFullPath, string strModName)
		{
			List<string[]> lstPrograms = new List<string[]>();
			// With any empty argument the list comes back empty without querying.
			if (strSystName != string.Empty && strSectFullPath != string.Empty && strModName != string.Empty)
			{
				DalteRia.SqlCursor mySqlCursor;
				string atomText = app.GetAtomText("SELECT_PROGRAM", AtomType.SQLCOMMAND);
				using (DalteRia.SqlCommand sqlCommand = app.DataConnection.SqlCommands.Open(atomText, SqlOptimization.SelectOnly))
				{
					sqlCommand.SetParameterValue("APPSYSTNAME", strSystName);
					sqlCommand.SetParameterValue("SECTFULLPATH", strSectFullPath);
					sqlCommand.SetParameterValue("MODNAME", strModName);
					sqlCommand.Execute(out mySqlCursor);
					using (mySqlCursor)
					{
						// Fetch returns 0 while a row is read; each row contributes its first
						// three columns.
						while (mySqlCursor.Fetch() == 0)
						{
							lstPrograms.Add(new string[] { mySqlCursor.GetColumnValue(0), mySqlCursor.GetColumnValue(1), mySqlCursor.GetColumnValue(2) });
						}
					}
				}
				// Rows of the second query are appended after the first, with no removal of
				// duplicates.
				atomText = app.GetAtomText("SELECT_INC_PROGRAMS", AtomType.SQLCOMMAND);
				using (DalteRia.SqlCommand sqlCommand1 = app.DataConnection.SqlCommands.Open(atomText, SqlOptimization.SelectOnly))
				{
					sqlCommand1.SetParameterValue("APPSYSTNAME", strSystName);
					sqlCommand1.SetParameterValue("SECTFULLPATH", strSectFullPath);
					sqlCommand1.SetParameterValue("MODNAME", strModName);
					sqlCommand1.Execute(out mySqlCursor);
					using (mySqlCursor)
					{
						while (mySqlCursor.Fetch() == 0)
						{
							lstPrograms.Add(new string[] { mySqlCursor.GetColumnValue(0), mySqlCursor.GetColumnValue(1), mySqlCursor.GetColumnValue(2) });
						}
					}
				}
			}
			return lstPrograms;
		}

		internal static bool CanUpdateProgram(Security security, DalteRia.Connection conn, string strSystem, string strSection, string strProgram)
		{
			bool flag;
			// Without a system or program name the answer is false without asking security; the
			// section may be empty.
			flag = (string.IsNullOrEmpty(strSystem) || string.IsNullOrEmpty(strProgram) ? false : security.CanUpdatePrg(strSystem, strSection, strProgram));
			return flag;
		}
	}
}
