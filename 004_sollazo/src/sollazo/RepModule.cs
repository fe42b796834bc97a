/*
 * Implements validation, copy, move and lookup operations for module row set trees. Copy and Move
 * read the root RCModule and take the destination from the arrDestPK key array. Copy goes through
 * an export to a temporary file followed by an import. Move only handles Public and Global modules
 * within one system. The static helpers query the data connection: one collects related modules
 * from two SQL texts, and one reads a module's type, which CanUpdateModule then checks against the
 * matching security permission.
 */
using System;
using System.Collections.Generic;
using DalteRia;

namespace sollazo
{
    [TypedInstanceClass("MODULE", 200)]
    public class RepModule : Internal.BaseRepModule
    {
        #region type enum
        /// <summary>
        /// Members take the implicit values System 0, Global 1, Public 2 and Private 3. Move casts
        /// the stored MODTYPE integer straight to this enum.
        /// </summary>
        public enum ModuleTypeE
        {
            System,
            Global,
            Public,
            Private	
        }
        #endregion

        public RepModule(IntPtr pobj)
            : base(pobj)
        {
        }

        public RCModule rsModule
        {
            get { return this.RootRowset as RCModule; }
        }

        /// <summary>
        /// Clears earlier validation entries first so that only this run's errors remain. A null
        /// MODFULLNAME is recorded both in the Application errors and in ErrValidationInfos, and
        /// makes the method return false.
        /// </summary>
        public override bool ValidateBeforeSave()
        {
            bool ret = true;
            string errMsg;

            this.ErrValidationInfos.Clear();

            if (this.rsModule.fldMODFULLNAME.IsNull())
            {
                errMsg = Application.GetAtomText("MODFULLNAME_CANT_BE_NULL", AtomType.Message);
                this.Application.Errors.Add(0,
                    ErrorLevel.EL_VALIDATION_ERROR, errMsg, 
                    this.rsModule.fldMODFULLNAME.FieldDef.Prompt,
                    ObjType.OBJTYPE_FIELD_DEF, this.rsModule.fldMODFULLNAME.FieldDef);
                this.ErrValidationInfos.SetError(errMsg, this.rsModule.fldMODFULLNAME.FieldDef);
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// Element [1] of each destination key entry carries the value, and the entries are indexed
        /// by DialogyKeyName. The module keeps its name and is imported into the destination system
        /// and section. Returns true only when both the export and the import return errNoError.
        /// Each failure stores a different message in ErrValidationInfos.
        /// </summary>
        public override bool Copy(string[][] arrDestPK)
        {
            string strFileTmp;
            int errLog;
            bool ret = false;
            string msgError;

            this.ErrValidationInfos.Clear();
            Connection connection = this.Application.DataConnection;

            // The temporary file path holds the export and is the source for the import.
            strFileTmp = System.IO.Path.GetTempFileName();
            // Exports every part of the module, as requested by Rep.YES.
            errLog = connection.ExportModule(this.rsModule.fldAPPSYSTNAME.Value, this.rsModule.fldMODNAME.Value, strFileTmp, Rep.YES);

            if (errLog == (int)ErrorCode.errNoError)
            {
                // Replace.REPLACE_SYSTEM is passed, so the import replaces any module of the same name at
                // the destination.
                errLog = connection.ImportModule(strFileTmp, arrDestPK[(int)CopyDialogueBase.DialogyKeyName.AppSystName][1],
                    this.rsModule.fldMODNAME.Value, arrDestPK[(int)CopyDialogueBase.DialogyKeyName.SectionFullPath][1], Replace.REPLACE_SYSTEM, Rep.YES);

                if (errLog != (int)ErrorCode.errNoError)
                {
                    this.ErrValidationInfos.SetError(GetErrImportPrgMod((ErrorCode)errLog));
                }
                else
                {
                    ret = true;
                }
            }
            else
            {
                msgError = this.Application.GetAtomText("errModuleCannotBeCopied", AtomType.Message);
                this.ErrValidationInfos.SetError(msgError);
            }

            return ret;
        }

        /// <summary>
        /// Returns false for System and Private modules, and also when the destination is not
        /// within the same system. For example, a MODTYPE of 2 is Public and maps to
        /// SCPUBLICMODULE, which ProMoveComponent then moves to the destination section.
        /// </summary>
        public override bool Move(string[][] arrDestPK)
        {
            bool ret = false;
            ModuleTypeE modType;
            SCUtil.ComponentTypeE type;
            RCModule rs;

            rs = this.rsModule;
            modType = (ModuleTypeE)rs.fldMODTYPE.ValueAsInt;

            if (modType == ModuleTypeE.Public || modType == ModuleTypeE.Global)
            {
                type = modType == ModuleTypeE.Public ? SCUtil.ComponentTypeE.SCPUBLICMODULE : SCUtil.ComponentTypeE.SCGLOBALMODULE;

                if (this.DestIsIntraSystem(arrDestPK))
                {
                    ret = this.ProMoveComponent(type, rs.fldAPPSYSTNAME.Value, rs.fldMODNAME.Value, arrDestPK[(int)CopyDialogueBase.DialogyKeyName.SectionFullPath][1]);
                }
            }

            return ret;
        }

        /// <summary>
        /// Returns an empty list unless all three arguments differ from the empty string. Each row
        /// adds three column values. Rows from the first query come first, then rows from the
        /// second, and duplicates are kept.
        /// </summary>
        public static List<string[]> GetListOfRangeModules(Application app, string strSystName, string strSectFullPath, string strModName)
        {
            ChoiceList cl;
            SqlCommand command = null;
            SqlCursor cursor;
            List<string[]> arrRes;
            string strSql = string.Empty;
            string listOfSections = string.Empty;

            arrRes = new List<string[]>();

            if (strSystName != string.Empty && strSectFullPath != string.Empty && strModName != string.Empty)
            {
                cl = app.CreateChoiceList(ChoiceType.Sections);

                strSql = app.GetAtomText("SELECT_INC_MODULES", AtomType.SQLCOMMAND);
                using (command = app.DataConnection.SqlCommands.Open(strSql, SqlOptimization.SQL_OPTIMIZE_FOR_DEFAULT))
                {
                    command.SetParameterValue("APPSYSTNAME", strSystName);
                    command.SetParameterValue("SECTFULLPATH", strSectFullPath);
                    command.SetParameterValue("MODNAME", strModName);

                    command.Execute(out cursor);
                    using (cursor)
                    {
                        while (cursor.Fetch() == 0)
                        {
                            arrRes.Add(new string[] { cursor.GetColumnValue(0), cursor.GetColumnValue(1), cursor.GetColumnValue(2) });
                        }
                    }
                }

                strSql = app.GetAtomText("SELECT_MODULES", AtomType.SQLCOMMAND);

                // Fills cl with section codes, which are then joined into an OR condition on
                // SECTFULLPATH.
                SCUtil.BuildAncestorSectionListv(strSectFullPath, cl);

                for (int iColIndex = 0; iColIndex < cl.Count; iColIndex++)
                {
                    if (listOfSections != string.Empty)
                    {
                        listOfSections = listOfSections + " OR";
                    }

                    // Single quotes are doubled so each code stays inside its SQL literal. For
                    // example, codes "A" and "B" give " SECTFULLPATH = 'A' OR SECTFULLPATH = 'B'".
                    // If cl is empty, an empty condition is passed on.
                    listOfSections = listOfSections + " SECTFULLPATH = '" + cl.GetCode(iColIndex).Trim().Replace("'", "''") + "'";
                }

                // Puts the section condition into the SELECT_MODULES text through FormatMessage
                // before the command is opened.
                strSql = app.Tool.FormatMessage(strSql, new object[] { listOfSections });

                using (command = app.DataConnection.SqlCommands.Open(strSql, SqlOptimization.SQL_OPTIMIZE_FOR_DEFAULT))
                {
                    command.SetParameterValue("APPSYSTNAME", strSystName);
                    command.SetParameterValue("MODNAME", strModName);

                    command.Execute(out cursor);
                    using (cursor)
                    {
                        while (cursor.Fetch() == 0)
                        {
                            arrRes.Add(new string[] { cursor.GetColumnValue(0), cursor.GetColumnValue(1), cursor.GetColumnValue(2) });
                        }
                    }
                }
            }

            return arrRes;
        }

        /// <summary>
        /// Throws when the query fails to execute. Returns System when no row matches the system
        /// and module name.
        /// </summary>
        public static ModuleTypeE GetModuleType(Connection conn, string strSysName, string strModName)
        {
            ModuleTypeE ret;

            using (SqlCommand command = conn.SqlCommands.Open("SELECT MODTYPE FROM SYSTMODULE WHERE APPSYSTNAME=:APPSYSTNAME AND MODNAME=:MODNAME", SqlOptimization.SQL_OPTIMIZE_FOR_DEFAULT))
            {
                SqlCursor cursor;

                command.SetParameterValue("APPSYSTNAME", strSysName, FieldType.FIELDTYPE_VARCHAR);
                command.SetParameterValue("MODNAME", strModName, FieldType.FIELDTYPE_VARCHAR);

                if (command.Execute(out cursor) == (int)ErrorCode.errNoError)
                {
                    using (cursor)
                    {
                        if (cursor.Fetch() == (int)DalteRia.ErrorCode.errNoError)
                        {
                            // Enum.Parse accepts a member name or a numeric string, so a stored
                            // "1" gives Global.
                            ret = (ModuleTypeE)Enum.Parse(typeof(ModuleTypeE), cursor.GetColumnValue(0));
                        }
                        else
                        {
                            ret = ModuleTypeE.System;
                        }
                    }
                }
                else
                {
                    throw new Exception("Cannot read module info");
                }
            }

            return ret;
        }

        /// <summary>
        /// Returns false when the system or module name is null or empty. The type lookup uses only
        /// the system and module name, and the section is passed only to the security checks. Each
        /// module type is tested against one permission: System needs CanAdminAll, Global
        /// CanUpdateGlbMod, Public CanUpdatePubMod and Private CanUpdatePrg.
        /// </summary>
        internal static bool CanUpdateModule(sdProtec.Security security, Connection conn, string strSystem, string strSection, string strModule)
        {
            bool can = false;

            if (!string.IsNullOrEmpty(strSystem) && !string.IsNullOrEmpty(strModule))
            {
                ModuleTypeE modLevel = RepModule.GetModuleType(conn, strSystem, strModule);

                can = (modLevel == RepModule.ModuleTypeE.System && security.CanAdminAll()) ||
                    (modLevel == RepModule.ModuleTypeE.Global && security.CanUpdateGlbMod(strSystem, strSection, strModule)) ||
                    (modLevel == RepModule.ModuleTypeE.Public && security.CanUpdatePubMod(strSystem, strSection, strModule)) ||
                    (modLevel == RepModule.ModuleTypeE.Private && security.CanUpdatePrg(strSystem, strSection, strModule));
            }

            return can;
        }
    }
}
