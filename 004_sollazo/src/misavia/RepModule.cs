/*
 * Module tree with save validation, copy and move, and static queries about modules. Copy exports
 * the module to a temporary file and imports it under the destination key. Move is allowed only
 * for public or global modules inside one system. The static helpers list modules related to a
 * program section, read a module's stored type, and decide whether the current user may update it
 * from that type. ErrValidationInfos carries the failure text for ValidateBeforeSave and Copy.
 */
using System;
using System.Collections.Generic;
using DalteRia;
using DalteRia.Toolkit.Window;
using misavia.BusinessObjets;

namespace misavia
{
    [TypedInstanceClass("MODULE", 200)]
	public  class RepModule : misavia.Internal.BaseRepModule
	{
        /// <summary>
        /// The integer values match the MODTYPE column, which GetModuleType and Move read back.
        /// </summary>
        public enum ModuleTypeE
        {
            System = 0,
            Global = 1,
            Public = 2,
            Private = 3,
        }

        public RepModule(IntPtr pobj) : base(pobj) { }

		/// <summary>
		/// Rowset associated with the reference (one line) or parent of RowsetTree.
		/// </summary>
		public RCModule rsModule 
		{
			get { return this.RootRowset as RCModule; }
		}

		public override bool ValidateBeforeSave()
		{
			string errMsg;
            bool ret = true;
            
            ErrValidationInfos.Clear();

			// MODFULLNAME is the only required field checked here. The error is tied to that
			// field's definition so the message can point at the field.
			if (rsModule.fldMODFULLNAME.IsNull())
			{
				errMsg = Application.GetAtomText("MODFULLNAME_CANT_BE_NULL"); //$NON-NLS-1$
				Application.Errors.Add(0, ErrorLevel.Serious, errMsg, 
					rsModule.fldMODFULLNAME.FieldDef.Prompt, ObjType.FieldDef, rsModule.fldMODFULLNAME.FieldDef);

				ErrValidationInfos.SetError(errMsg, rsModule.fldMODFULLNAME.FieldDef);
				ret = false;
			}

			return ret;
		}

        /// <summary>
        /// Both steps use Rep.Full. The destination values come from arrDestPK[0][1] and
        /// arrDestPK[1][1], so each of the two entries must have at least two elements.
        /// </summary>
        public override bool Copy(string[] []arrDestPK)
        {
            Connection conn = this.Application.DataConnection;
            string tmpFile = System.IO.Path.GetTempFileName();
            Int32 err = conn.ExportModule(rsModule.fldAPPSYSTNAME.Value, rsModule.fldMODNAME.Value, tmpFile, Rep.Full);
            bool bRet = false;
            
            ErrValidationInfos.Clear();

            // An export failure gives a generic "cannot be copied" message. An import failure is
            // turned into text by GetErrImportPrgMod using its error code.
            if (err == (Int32)ErrorCode.None) 
            {
                err = conn.ImportModule(tmpFile, arrDestPK[0][1], rsModule.fldMODNAME.Value, arrDestPK[1][1], 
                                    Replace.DestinationAttributes, Rep.Full);
                if (err != (Int32)ErrorCode.None)
                {
                    ErrValidationInfos.SetError(this.GetErrImportPrgMod((ErrorCode)err));
                }
                else
                {
                    bRet = true;
                }
            }
            else
            {
                ErrValidationInfos.SetError(this.Application.GetAtomText("errModuleCannotBeCopied")); //$NON-NLS-1$
            }
            return bRet;
        }

        /// <summary>
        /// Returns false without moving for system and private modules, and for any destination
        /// that DestIsIntraSystem rejects. Public maps to CT_MOD_PUB and Global to CT_MOD_GLB.
        /// </summary>
        public override bool Move(string[][] arrDestPK)
        {
            ModuleTypeE modType;
            SCUtil.ComponentTypeE compType;
            RCModule rowSet = this.rsModule;

            modType = (ModuleTypeE)rowSet.fldMODTYPE.ValueAsInt;
            if (modType == ModuleTypeE.Public || modType == ModuleTypeE.Global)
            {
                compType = (modType == ModuleTypeE.Public ? SCUtil.ComponentTypeE.CT_MOD_PUB : SCUtil.ComponentTypeE.CT_MOD_GLB);
                return (DestIsIntraSystem(arrDestPK) ? ProMoveComponent(compType, rowSet.fldAPPSYSTNAME.Value, rowSet.fldMODNAME.Value, arrDestPK[1][1]) : false);
            }
            return false;
        }

        /// <summary>
        /// Each result row is a three-column string array taken from the cursor in column order.
        /// Rows from the direct-reference query come first, then the rows from the ancestor-section
        /// query, and duplicates between them are kept. If any argument equals the empty string, no
        /// query runs and the list is empty.
        /// </summary>
        public static List<String[]> GetListOfRangeModules(Application app, string strSystName, string strSectFullPath, string strModName)
        {
            List<String[]> lstProgramsModules = new List<string[]>();
            ChoiceList sectNames;
            string strSql = string.Empty;
            string strFilter = string.Empty;

            if (strSystName != string.Empty && strSectFullPath != string.Empty && strModName != string.Empty)
            {
                sectNames = app.CreateChoiceList(ChoiceType.DatabaseAbbreviation);
                //Select modules referenced by given program directly
                strSql = app.GetAtomText("SELECT_INC_MODULES");
                using (SqlCommand cmd = app.DataConnection.SqlCommands.Open(strSql, 
									SqlOptimization.MinimumDisk))
				{
    				cmd.SetParameterValue("APPSYSTNAME", strSystName);
                    cmd.SetParameterValue("SECTFULLPATH", strSectFullPath);
                    cmd.SetParameterValue("MODNAME", strModName);
                    SqlCursor cur;
                    cmd.Execute(out cur);
                    using (cur)
				    {
                        // Next returning 0 means another row was read; any other value ends the
                        // loop.
                        while (cur.Next() == 0)
					    {
                            lstProgramsModules.Add(new string[]{
                            cur.GetColumnValue(0),
                            cur.GetColumnValue(1), 
                            cur.GetColumnValue(2)});
	                    }
                    }
                }

                //Select sections modules by a query using information
                //Fill in sections of this program (get only ancestors)
                strSql = app.GetAtomText("SELECT_MODULES");

                // The ancestor sections of the given path are loaded into the choice list. Each
                // one becomes an equality test joined with OR, with quotes doubled. For example,
                // sections A and A.B give the filter " SECTFULLPATH = 'A' OR SECTFULLPATH =
                // 'A.B'".
                SCUtil.BuildAncestorSectionListv(strSectFullPath, sectNames);
                for (int i = 0; i < sectNames.Count; i++)
                {
                    if (strFilter != string.Empty)
                    {
                        strFilter += " OR";
                    }
                    strFilter += " SECTFULLPATH = '" + sectNames.GetCode(i).Trim().Replace("'", "''") + "'";
                }
                
                // The filter is spliced into the SQL text read from "SELECT_MODULES", so this
                // second command binds only the system and module name and not the section.
                strSql = app.Tool.FormatMessage(strSql, (strFilter));

                using (SqlCommand cmd = app.DataConnection.SqlCommands.Open(strSql, 
									SqlOptimization.MinimumDisk))
				{
    				cmd.SetParameterValue("APPSYSTNAME", strSystName);
                    cmd.SetParameterValue("MODNAME", strModName);
                    SqlCursor cur;
                    cmd.Execute(out cur);
                    using (cur)
				    {
                        while (cur.Next() == 0)
					    {
                            lstProgramsModules.Add(new string[]{
                            cur.GetColumnValue(0),
                            cur.GetColumnValue(1), 
                            cur.GetColumnValue(2)});
	                    }
                    }
                }
            }
            return lstProgramsModules;
        }

        /// <summary>
        /// Looks up MODTYPE by system and module name with bound parameters. A missing row gives
        /// System. A failed Execute throws, and Enum.Parse throws if the column text is neither a
        /// member name nor a number.
        /// </summary>
        public static ModuleTypeE GetModuleType(Connection conn, string strSysName, string strModName)
        {
            ModuleTypeE moduleType = ModuleTypeE.System;
            using (SqlCommand cmd = conn.SqlCommands.Open("SELECT MODTYPE FROM SYSTMODULE WHERE APPSYSTNAME=:APPSYSTNAME AND MODNAME=:MODNAME", SqlOptimization.MinimumNetworkAccess))
            {
                cmd.SetParameterValue("APPSYSTNAME", strSysName, FieldType.AlphaNum);
                cmd.SetParameterValue("MODNAME", strModName, FieldType.AlphaNum);
                SqlCursor cur;
                if (cmd.Execute(out cur) == (Int32)ErrorCode.None)
                {
                    using (cur)
                    {
                        if (cur.Next() == (Int32)ErrorCode.None)
                        {
                            // Enum.Parse also accepts numeric text, so "2" becomes Public. A
                            // number with no member still parses, and then it matches none of the
                            // checks in CanUpdateModule.
                            moduleType = (ModuleTypeE)Enum.Parse(typeof(ModuleTypeE), cur.GetColumnValue(0));
                        }
                        else
                        {
                            moduleType = ModuleTypeE.System;
                        }
                    }
                }
                else
                {
                    throw new Exception("Cannot read module info");
                }
            }
            return moduleType;
        }

        /// <summary>
        /// Returns false with no database access when the system or module name is null or empty.
        /// Otherwise the stored module type picks one permission check: System needs CanAdminAll,
        /// Global needs CanUpdateGlbMod, Public needs CanUpdatePubMod and Private needs
        /// CanUpdatePrg. The section is passed through as given and may be empty.
        /// </summary>
        internal static bool CanUpdateModule(sdProtec.Security security, 
                    Connection conn, string strSystem, string strSection, string strModule)
        {
            bool bRet = false;
            if (!string.IsNullOrEmpty(strSystem) && !string.IsNullOrEmpty(strModule))
            {
                ModuleTypeE moduleType = RepModule.GetModuleType(conn, strSystem, strModule);
                bRet = (
                        (moduleType == ModuleTypeE.System && security.CanAdminAll()) ||
                         (moduleType == ModuleTypeE.Global && security.CanUpdateGlbMod(strSystem, strSection, strModule)) ||
                         (moduleType == ModuleTypeE.Public && security.CanUpdatePubMod(strSystem, strSection, strModule)) ||
                         (moduleType == ModuleTypeE.Private && security.CanUpdatePrg(strSystem, strSection, strModule))
                );
            }
            return bRet;
        }
	}
}
