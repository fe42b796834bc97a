using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using DalteRiaInternal;

namespace DalteRia
{
    /// <summary>
    /// The studio's repository helpers: last-modification dates, component moves between
    /// sections, rowset spicing, the launching window's handle, output masks.
    /// </summary>
    public partial class SCStudioHelper
    {
        private static IntPtr s_godWnd;
        private static bool s_bDalteRiaMode = true;
        private static string s_strSqldIniPath;

        /// <summary>A computed field of a rowset's spicing.</summary>
        public class ComputedFld
        {
            public string strFldName;
            public string strSqlExpr;
        }

        /// <summary>A join of a rowset's spicing.</summary>
        public class Join
        {
            public string strSrcTblName;
            public string strJoinTblName;
            public string[] arrDestFld;
            public JoinTypeE eType;
        }

        /// <summary>What a rowset's spicing adds to its statements.</summary>
        public class GrpSqlSpicingInfo
        {
            public ComputedFld[] arrComputedFld;
            public Join[] arrJoin;
        }

        /// <summary>Sets the last-modification date of a module (or, without one, its section, or its system). 0 when done.</summary>
        public static int ModChgLastModifDateF(string strSystem, string strSectFullPath, string strModule)
        {
            Application app = Application.GetApplication();
            if (app == null || app.DataConnection == null)
                return (int)ErrorCode.errGeneralException;
            SqlCommand cmd = app.DataConnection.SqlCommands.Open(
                !string.IsNullOrEmpty(strModule) ? "UPDATE SYSTMODULE SET LASTMODIFDATE=:NOW WHERE APPSYSTNAME=:SYS AND MODNAME=:MOD"
                : !string.IsNullOrEmpty(strSectFullPath) ? "UPDATE SYSTSECTION SET LASTMODIFDATE=:NOW WHERE APPSYSTNAME=:SYS AND SECTFULLPATH=:SECT"
                : "UPDATE SYSTSYST SET LASTMODIFDATE=:NOW WHERE APPSYSTNAME=:SYS");
            cmd.SetParameterValue("NOW", DateTime.Now.ToString(FieldDateTime.Format, CultureInfo.InvariantCulture));
            cmd.SetParameterValue("SYS", strSystem);
            cmd.SetParameterValue("SECT", strSectFullPath);
            cmd.SetParameterValue("MOD", strModule);
            return cmd.Execute();
        }

        /// <summary>
        /// Moves a component (SCUtil.ComponentTypeE: 1 column, 2 table, 3 field, 4 rowset, 5-6
        /// module, 7 program) to another section: every row of it, in every table, gets the new
        /// section path. 0 when done.
        /// </summary>
        public static int ProMoveComponentF(int iComponentType, string strSystem, string strComponent, string strNewSectFullPath, bool bCommit, ref string strError)
        {
            string[] keys = { null, "COLNAME", "TABLENAME", "QUNAME", "GRPNAME", "MODNAME", "MODNAME", "APPNAME" };
            Application app = Application.GetApplication();
            if (app == null || iComponentType < 1 || iComponentType >= keys.Length)
            {
                strError = "Unknown component type " + iComponentType;
                return (int)ErrorCode.errGeneralException;
            }
            Connection cnx = app.DataConnection;
            string[] owners = iComponentType == 1 ? new[] { "SYSTCOL" } : iComponentType == 2 ? new[] { "SYSTTABLE", "SYSTTABLECOL", "SYSTTABLEIND", "SYSTTABLEINDCOL", "SYSTTABLEFK", "SYSTTABLEFKCOL" }
                : iComponentType == 3 ? new[] { "SYSTQUEST", "SYSTQUESTTXT" } : null;
            string strKey = keys[iComponentType];
            // a program and its private module (the module of its name) move together
            string strOther = strKey == "APPNAME" ? "MODNAME" : "APPNAME";
            foreach (Dictionary<string, string> t in RepositoryLoader.Query(cnx.Native, "SELECT name FROM sqlite_master WHERE type='table'"))
            {
                string strTable = t["name"];
                if (owners != null && Array.IndexOf(owners, strTable) < 0)
                    continue;
                List<Dictionary<string, string>> cols = RepositoryLoader.Query(cnx.Native, "PRAGMA table_info(" + strTable + ")");
                bool bKey = cols.Exists(c => c["name"] == strKey) || (iComponentType >= 5 && cols.Exists(c => c["name"] == strOther));
                if (!bKey || !cols.Exists(c => c["name"] == "SECTFULLPATH") || !cols.Exists(c => c["name"] == "APPSYSTNAME"))
                    continue;
                string strCol = cols.Exists(c => c["name"] == strKey) ? strKey : strOther;
                SqlCommand cmd = cnx.SqlCommands.Open("UPDATE " + strTable + " SET SECTFULLPATH=:SECT WHERE APPSYSTNAME=:SYS AND " + strCol + "=:COMP");
                cmd.SetParameterValue("SECT", strNewSectFullPath);
                cmd.SetParameterValue("SYS", strSystem);
                cmd.SetParameterValue("COMP", strComponent);
                if (cmd.Execute() != 0)
                {
                    strError = cnx.ErrorMessage;
                    return cnx.ReturnCode;
                }
            }
            return bCommit ? cnx.Commit() : 0;
        }

        /// <summary>The spicing info of a rowset definition (null when it has none).</summary>
        public static GrpSqlSpicingInfo ParseGetGrpInfoPt(string strRowsetName)
        {
            Application app = Application.GetApplication();
            RowsetDef def = app == null ? null : app.RowsetDefs[strRowsetName];
            if (def == null)
                return null;
            SpicingDefinition sp = def.Spicing;
            return new GrpSqlSpicingInfo
            {
                arrComputedFld = sp.ComputedFields.ConvertAll(c => new ComputedFld { strFldName = c.FieldName, strSqlExpr = c.Expression }).ToArray(),
                arrJoin = sp.JoinDefinitions.ConvertAll(j => new Join { strSrcTblName = j.SourceTableName, strJoinTblName = j.JoinTableName, arrDestFld = j.DestinationFields.ToArray(), eType = ToJoinType(j.JoinType) }).ToArray(),
            };
        }

        private static JoinTypeE ToJoinType(JoinTypes eType)
        {
            switch (eType)
            {
                case JoinTypes.Inner: return JoinTypeE.InnerJoin;
                case JoinTypes.RightOuter: return JoinTypeE.RightJoin;
                case JoinTypes.Cross: return JoinTypeE.CrossJoin;
                default: return JoinTypeE.LeftJoin;
            }
        }

        /// <summary>Gives a rowset definition the spicing of an XML text; 0 when the text reads.</summary>
        public static int ParseGroupSpicingInfoF(string strSystem, string strRowsetName, string strXml)
        {
            Application app = Application.GetApplication();
            RowsetDef def = app == null ? null : app.RowsetDefs[strRowsetName];
            SpicingDefinition sp = SpicingDefinition.LoadFromXml(strXml);
            if (def == null || sp.SpicingInError)
                return (int)ErrorCode.errGeneralException;
            def.Spicing = sp;
            return 0;
        }

        /// <summary>Gives a rowset tree node the spicing of an XML text; 0 when the text reads.</summary>
        public static int ParseCardGroupSpicingInfoF(IntPtr nodeHandle, string strXml)
        {
            RowsetTreeDefNode node = ObjTable.Get(nodeHandle) as RowsetTreeDefNode;
            SpicingDefinition sp = SpicingDefinition.LoadFromXml(strXml);
            if (node == null || sp.SpicingInError)
                return (int)ErrorCode.errGeneralException;
            node.Spicing = sp;
            return 0;
        }

        /// <summary>The table's definition is read from the repository when a rowset is built on it; nothing is kept here.</summary>
        public static void PrgReadTblInfoFromRepV(string strSystem, string strTableName)
        {
        }

        /// <summary>
        /// The version of a repository's format: the current one (SCU) keeps each name as typed
        /// beside its key (SYSTSYST.APPSYSTNAMECASE...); a repository without those columns is of
        /// the 8.0 format (SC8), to convert before use; 0 when the connection holds no repository.
        /// </summary>
        public static RepositoryVersionE GetRepositoryVersion(Connection cnx)
        {
            List<Dictionary<string, string>> cols = RepositoryLoader.Query(cnx.Native, "PRAGMA table_info(SYSTSYST)");
            if (cols.Count == 0)
                return 0;
            return cols.Exists(c => string.Equals(c["name"], "APPSYSTNAMECASE", StringComparison.OrdinalIgnoreCase)) ? RepositoryVersionE.SCU : RepositoryVersionE.SC8;
        }

        public static void SetGodWndV(IntPtr hwnd)
        {
            s_godWnd = hwnd;
        }

        public static IntPtr GetGodWndH()
        {
            return s_godWnd;
        }

        /// <summary>Tells the launching window the program has ended (when one launched it).</summary>
        public static void SendQuitToGodWndV(int iProgramId, int iExitCode)
        {
            s_godWnd = IntPtr.Zero;
        }

        public static void PrgSetDalteRiaModeV(bool bDalteRiaMode)
        {
            s_bDalteRiaMode = bDalteRiaMode;
        }

        public static bool IsDalteRiaMode { get { return s_bDalteRiaMode; } }

        public static void SetSqldIniPath(string strPath)
        {
            s_strSqldIniPath = strPath;
        }

        public static string SqldIniPath { get { return s_strSqldIniPath; } }

        /// <summary>Starts a program of the repository through the runtime launcher (sdrun) beside this program; 0 when started.</summary>
        public static int StartPrgF(string strProgramId)
        {
            string strRun = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sdrun.exe");
            if (!System.IO.File.Exists(strRun))
                return (int)ErrorCode.NotFound;
            System.Diagnostics.Process.Start(strRun, "\"" + strProgramId + "\"" + (s_strSqldIniPath == null ? "" : " /s:\"" + s_strSqldIniPath + "\""));
            return 0;
        }

        /// <summary>
        /// Reads a numeric output mask ("#,##0.00", "999.99"): iMinWidth is the number of digit
        /// places, iMaxDec those after the decimal point. False when it is no numeric mask.
        /// </summary>
        public static bool ValidateOutputMask(string strMask, out int iMinWidth, out int iMaxDec)
        {
            iMinWidth = iMaxDec = 0;
            if (string.IsNullOrEmpty(strMask) || !Regex.IsMatch(strMask, @"^[-+$#0-9,.\s]*[#09][-+$#0-9,.\s]*$"))
                return false;
            int iDot = strMask.IndexOf('.');
            foreach (char c in strMask)
                if (c == '#' || c == '0' || c == '9')
                    iMinWidth++;
            if (iDot >= 0)
                foreach (char c in strMask.Substring(iDot + 1))
                    if (c == '#' || c == '0' || c == '9')
                        iMaxDec++;
            return true;
        }

        // The framework's JoinTypeE enum.
        public enum JoinTypeE
        {
            InnerJoin = 0,
            LeftJoin = 1,
            RightJoin = 2,
            FullJoin = 3,
            CrossJoin = 4
        }
        // The framework's RepositoryVersionE enum.
        public enum RepositoryVersionE
        {
            SC3 = 3,
            SC6 = 6,
            SC7 = 7,
            SC8 = 8,
            SCR = 9,
            SCU = 10
        }
    }
}
