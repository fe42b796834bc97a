/*
 * Program tree with language text completion, copy and move, and static helpers for listing
 * related rows and checking update rights. Before a save, each language line with no full name
 * gets the program's APPNAME, and then the base language check runs. Copy exports the program to a
 * temporary file and imports it at the destination. Move relocates it within the same system only.
 * GetListOfRangePrograms gathers the program row and its references with two parameterized
 * queries.
 */
using System;
using System.Collections.Generic;
using System.IO;
using sdProtec;
using DalteRia;
using DalteRia.Toolkit.Window;
using misavia.BusinessObjets;

namespace misavia
{
	[TypedInstanceClass("PROGRAM", 200)]
	public  class RepProgram : misavia.Internal.BaseRepProgram
	{
        public RepProgram(IntPtr pobj) : base(pobj) { }

		#region Prepare Data

		/// <summary>
		/// Rowset associated with the reference (one line) or parent of RowsetTree.
		/// </summary>
		public RCProgram rsProgram 
		{
			get { return this.RootRowset as RCProgram; }
		}

		public RCProgramLanguage rsProgramLanguage 
		{
			// The language lines come from node "SYSTAPPTXT" and the module links from
			// "SYSTMODULELST", both at the current position.
			get { return GetCurrentRowset(this.RowsetTreeDef.FindNode("SYSTAPPTXT")) as RCProgramLanguage; }
		}

		public RCProgramModule rsProgramModule 
		{
			get { return GetCurrentRowset(this.RowsetTreeDef.FindNode("SYSTMODULELST")) as RCProgramModule; }
		}

		#endregion
		#region Validate Data

        /// <summary>
        /// Empty APPFULLNAME values are filled before the base validation runs, so a language line
        /// left blank passes as the program's short name and is not rejected. Example: with APPNAME
        /// "INV" and two language lines, one blank, only the blank one is set to "INV".
        /// </summary>
        public override bool ValidateLangInfo()
        {
			//There could be some information to complete
			RCProgram rowSet = this.rsProgram;
			DalteRia.Field fld;
			RCProgramLanguage rsLang = rsProgramLanguage;
			int numLines;
            
			fld = rsLang.fldAPPFULLNAME;
			numLines = rsLang.LineCount;
			for (int i = 0; i < numLines; ++i)
			{
				if (fld.IsNull(i))
				{
					// SetValue is called with the row index, so lines other than the active one
					// are updated as well.
					fld.SetValue(i, true, rowSet.fldAPPNAME.Value);
				}
			}

			return base.ValidateLangInfo();
		}

		public override bool ValidateBeforeSave()
		{
			// Errors from an earlier attempt are not cleared here before validation runs.
			return ValidateLangInfo();
		}

        /// <summary>
        /// The export uses Rep.Full and the import uses Rep.Modif. Any failure puts its message in
        /// ErrValidationInfos, which is cleared first, and the method returns false.
        /// </summary>
        public override bool Copy(string[][] arrDestPK)
        {
            Connection conn = this.Application.DataConnection;
            string tmpFile = System.IO.Path.GetTempFileName();
            Int32 err = conn.ExportProgram(this.rsProgram.fldAPPSYSTNAME.Value, this.rsProgram.fldAPPNAME.Value, tmpFile, Rep.Full);
            bool bRet = false;
            
            ErrValidationInfos.Clear();

            if (err == (Int32)ErrorCode.None) 
            {
                // The program keeps its APPNAME; only the destination values from arrDestPK[0][1]
                // and arrDestPK[1][1] change.
                err = conn.ImportProgram(tmpFile, arrDestPK[0][1], this.rsProgram.fldAPPNAME.Value, 
                                        arrDestPK[1][1], Replace.DestinationAttributes, Rep.Modif);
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
                ErrValidationInfos.SetError(this.Application.GetAtomText("errProgCannotBeCopied")); //$NON-NLS-1$
			}
            return bRet;
        }

        public override bool Move(string[][] arrDestPK)
        {
            RCProgram rowSet = this.rsProgram;
            // Returns false without moving when DestIsIntraSystem rejects the destination.
            // Otherwise ProMoveComponent moves the program as CT_PRG to arrDestPK[1][1].
            return (DestIsIntraSystem(arrDestPK) ? ProMoveComponent(SCUtil.ComponentTypeE.CT_PRG, 
                rowSet.fldAPPSYSTNAME.Value, rowSet.fldAPPNAME.Value, arrDestPK[1][1]) : false);
        }

		#endregion

        /// <summary>
        /// Returns an empty list if any argument equals the empty string. Otherwise it returns the
        /// rows of "SELECT_PROGRAM" followed by those of "SELECT_INC_PROGRAMS", each row as three
        /// column strings, and duplicates are not removed.
        /// </summary>
        public static List<String[]> GetListOfRangePrograms(Application app, string strSystName, string strSectFullPath, string strModName)
        {
            List<String[]> lstProgramsModules = new List<string[]>();
            string strSql = string.Empty;

            if (strSystName != string.Empty && strSectFullPath != string.Empty && strModName != string.Empty)
            {
                //Select the program
                strSql = app.GetAtomText("SELECT_PROGRAM");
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
                        while (cur.Next() == 0)
                        {
                            lstProgramsModules.Add(new string[]{
                            cur.GetColumnValue(0),
                            cur.GetColumnValue(1), 
                            cur.GetColumnValue(2)});
                        }
                    }
                }

                //Select all references of this program
                strSql = app.GetAtomText("SELECT_INC_PROGRAMS");
                // The second query binds the same three parameters as the first, so both SQL texts
                // must declare APPSYSTNAME, SECTFULLPATH and MODNAME.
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
        /// Unlike the module check, this one does not read any type from the database. It returns
        /// false for an empty system or program name, and otherwise returns the result of
        /// CanUpdatePrg.
        /// </summary>
        internal static bool CanUpdateProgram(sdProtec.Security security, 
                    DalteRia.Connection conn, string strSystem, string strSection, string strProgram)
        {
            bool bRet = false;
            if (!string.IsNullOrEmpty(strSystem) && !string.IsNullOrEmpty(strProgram))
            {
                bRet = security.CanUpdatePrg(strSystem, strSection, strProgram);
            }
            return bRet;
        }
	}
}
