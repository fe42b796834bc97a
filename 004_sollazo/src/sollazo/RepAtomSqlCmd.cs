/*
 * Manages the SQL command atom tree: a single "APPSTRSQL" root rowset read and saved through
 * version control. ReadFromDb always, and updates only when the row is checked out by the user,
 * swap the node's four SQL commands for VCS atom texts built with the rowset name, then restore
 * the native ones in a finally block. While reading, a line whose primary key was already read is
 * skipped. A MODCODE of 2 marks the command as VCS-deleted, and VCSUndelete sets it to 1. Deletion
 * is checked against APPQUEST references, and AttachVCS must come before reading or saving.
 */
using System;
using System.Collections.Generic;
using DalteRia;
using sollazo.Internal;
using static VCSUtil;

namespace sollazo
{
    [TypedInstanceClassAttribute("SQL", 200)]
    public class RepAtomSqlCmd: BaseRepAtomSqlCmd, IVCSSupport
    {
        #region Members
        /// <summary>
        /// Native node commands kept by ChangeCmdSqlToVCS for RestoreNativeCmdSql.
        /// </summary>
        private string m_strSqlSelectAtom, m_strSqlInsertAtom, m_strSqlUpdateAtom, m_strSqlDeleteAtom;
        /// <summary>
        /// Primary-key strings of rows read in the current ReadFromDb; cleared at its start.
        /// </summary>
        private List<string> m_arrExistingSqlCmd = null;

        VCSUtil m_vcs;
        Application m_app;
        #endregion

        /// <summary>
        /// RowsetTree custom class
        /// </summary>
        public RepAtomSqlCmd(IntPtr pobj) : base(pobj)
        {
            m_vcs = null;
            m_app = this.Application;
            m_arrExistingSqlCmd = new List<string>();
            // Application-wide event; the handler checks the rowset before acting, and Dispose
            // removes the subscription.
            m_app.DbBeforeReadLine += new DbBeforeReadLineEventHandler(OnDbBeforeReadLine);
        }

        protected override void Dispose(bool bDisposing)
        {
            if (bDisposing)
            {
                if (m_app != null)
                {
                    m_app.DbBeforeReadLine -= new DbBeforeReadLineEventHandler(OnDbBeforeReadLine);
                    m_app = null;
                }
            }

            base.Dispose(bDisposing);
        }


        #region properties
        public bool IsVCSDeleted
        {
            get
            {
                bool bVCSDeleted = false;

                // False with no VCS attached; otherwise the system name must be VCS-controlled and
                // MODCODE must read exactly "2".
                if (m_vcs != null)
                {
                    bVCSDeleted = (m_vcs.IsVCSControlled(rsAtomSqlCmd.fldAPPSYSTNAME.Value) &&
                        (rsAtomSqlCmd.fldMODCODE.Value == "2"));
                }

                return bVCSDeleted;
            }
        }

        public RCAtomSqlCmd rsAtomSqlCmd
        {
            get { return this.RootRowset as RCAtomSqlCmd; }
        }

        #endregion

        #region private methods
        /// <summary>
        /// Joins the values of the root rowset's primary-key fields in field order with commas. Two
        /// key fields holding A and B give "A,B", and a rowset with no key fields gives an empty
        /// string.
        /// </summary>
        private string GetPK()
        {
            string strPK = string.Empty;
            foreach (Field fld in rsAtomSqlCmd.Fields)
            {
                if (fld.FieldDef.IsPrimaryKey)
                {
                    strPK += strPK == string.Empty ? fld.Value : ("," + fld.Value);
                }
            }

            return strPK;
        }

        #region VCS methods
        public bool VCSUndelete()
        {
            Field fldMod;
            bool bVCSStateChanged = false;

            // Nothing changes on an empty rowset or when MODCODE is null or not 2; only a 2 is
            // moved to 1, and only then is true returned.
            if (rsAtomSqlCmd.LineCount != 0)
            {
                fldMod = rsAtomSqlCmd.fldMODCODE;

                if (m_vcs.IsVCSControlled(rsAtomSqlCmd.fldAPPSYSTNAME.Value) &&
                    (fldMod.IsNull() == false))
                {
                    int? iMod = fldMod.ValueAsInt;
                    if ((iMod == 2) && (iMod.HasValue))
                    {
                        fldMod.ValueAsInt = 1;
                        bVCSStateChanged = true;
                    }
                }
            }

            return bVCSStateChanged;
        }
        #endregion
        #endregion

        #region Rowset events handler

        private void OnDbBeforeReadLine(object sender, RowsetEventArgs e)
        {
            RCAtomSqlCmd rs = (e.Rowset as RCAtomSqlCmd);

            // Only this tree's root rowset is filtered. The key built from the current field
            // values is remembered the first time it appears, and the line is skipped on any
            // repeat, so keys seen as X, Y, X keep the first two.
            if ((rs != null) && (rs.Equals(rsAtomSqlCmd)))
            {
                string strPK = GetPK();

                if (m_arrExistingSqlCmd.IndexOf(strPK) == -1)
                {
                    m_arrExistingSqlCmd.Add(strPK);
                }
                else
                {
                    e.EventState = EventState.EVENT_MUST_SKIP;
                }
            }
        }
        #endregion

        #region private methods

        /// <summary>
        /// Deletion is refused while APPQUEST rows reference this command through SQLNAME or
        /// LISTSQLNAME, in both cases matched on system name plus command name.
        /// </summary>
        private bool ManageSQlCmdIntegrity()
        {
            RCAtomSqlCmd rs = rsAtomSqlCmd;
            FieldDef fldSystName = rs.fldAPPSYSTNAME.FieldDef;
            FieldDef fldSectPath = rs.fldSECTFULLPATH.FieldDef;
            FieldDef fldName = rs.fldSTRNAME.FieldDef;
            bool bDefinedIntegrity = true;

            using (frmIntegritySqlCmd frm = new frmIntegritySqlCmd(this.Application))
            {
                // The entries are parallel arrays aligned by index. Entry 0 matches SQLNAME and
                // entry 1 matches LISTSQLNAME, each paired with the system and command name
                // fields. Both list SECTFULLPATH, GRPNAME and QUNAME of referencing APPQUEST rows
                // and carry the join and choice-list titles. The used-by text goes through
                // HierarchyTranslator with frmMain.UseOldHierarchy before display.
                bDefinedIntegrity = frm.IsRefencedBy(rs, new string[] { "APPQUEST", "APPQUEST" },
                    new string[][] { new string[] { "APPSYSTNAME", "SQLNAME" }, new string[] { "APPSYSTNAME", "LISTSQLNAME" } },
                    new FieldDef[][] { new FieldDef[] { fldSystName, fldName }, new FieldDef[] { fldSystName, fldName } },
                    new string[][] { new string[] { "SECTFULLPATH", "GRPNAME", "QUNAME" }, new string[] { "SECTFULLPATH", "GRPNAME", "QUNAME" } },
                    this.Application.GetAtomText("txtIntegritySqlCmd", AtomType.Message), 
                    new string[]{ 
                        this.Application.GetAtomText("txtIntegritySqlCmdJoinTitle", AtomType.Message), 
                        this.Application.GetAtomText("txtIntegritySqlCmdChoiceLstTitle", AtomType.Message) },
                    HierarchyTranslator.ReplaceTagByDescription(this.Application.GetAtomText("txtIntegritySqlCmdUsedByFields", AtomType.Message),
                        frmMain.UseOldHierarchy)); 
            }


            return bDefinedIntegrity;
        }

        #region Events

        public override bool ValidateBeforeDelete()
        {
            return ManageSQlCmdIntegrity();
        }

        public override bool ValidateBeforeSave()
        {
            // Saves are accepted without any check.
            return true;
        }

        #endregion

        #region VCS methods

        /// <summary>
        /// No atom type is stored here; log entries are organized as SQLCOMMAND.
        /// </summary>
        public void AttachVCS(VCSUtil vcs)
        {
            m_vcs = vcs;
        }

        /// <summary>
        /// Keeps the four native commands, then formats each VCS atom text with the rowset
        /// definition name as {0}. The select also gets the VCS-translated where clause as {1} and
        /// the native one as {2}. A second call without a restore would save the VCS versions as
        /// native.
        /// </summary>
        private void ChangeCmdSqlToVCS()
        {
            string szRowsetName;

            // copy native sql commands
            szRowsetName = rsAtomSqlCmd.RowsetDef.Name;
            DalteRia.RowsetTreeDefNode nodeSql = rsAtomSqlCmd.Node;
            m_strSqlSelectAtom = nodeSql.SelectSqlCommand;
            m_strSqlInsertAtom = nodeSql.InsertSqlCommand;
            m_strSqlUpdateAtom = nodeSql.UpdateSqlCommand;
            m_strSqlDeleteAtom = nodeSql.DeleteSqlCommand;

            // Search for Select where condition
            string strSqlSelectWhere = nodeSql.GetSelectSqlWhere();

            // Change this condition in VCS condition
            string strSelectSqlWhereVCS = m_vcs.TransformWhereAppStrToVCS(strSqlSelectWhere);

            // Build view request
            nodeSql.SelectSqlCommand = String.Format(this.Application.GetAtomText("VcsSelectAtom", AtomType.SQLCOMMAND),
                szRowsetName, strSelectSqlWhereVCS, strSqlSelectWhere);

            // Create using vcs atom the request to build the insert command
            nodeSql.InsertSqlCommand = String.Format(this.Application.GetAtomText("VcsInsertAtom", AtomType.SQLCOMMAND),
                szRowsetName);

            // Create using vcs atom the request to build the update command
            nodeSql.UpdateSqlCommand = String.Format(this.Application.GetAtomText("VcsUpdateAtom", AtomType.SQLCOMMAND),
                szRowsetName);

            // Create using vcs atom the request to build the delete command
            nodeSql.DeleteSqlCommand = String.Format(this.Application.GetAtomText("VcsDeleteAtom", AtomType.SQLCOMMAND),
                szRowsetName);
        }

        private void RestoreNativeCmdSql()
        {
             // copy native sql commands
            DalteRia.RowsetTreeDefNode nodeSql = rsAtomSqlCmd.Node;
            nodeSql.SelectSqlCommand = m_strSqlSelectAtom;
            nodeSql.InsertSqlCommand = m_strSqlInsertAtom;
            nodeSql.UpdateSqlCommand = m_strSqlUpdateAtom;
            nodeSql.DeleteSqlCommand = m_strSqlDeleteAtom;
        }

        /// <summary>
        /// Throws without a VCS. When the row is checked out by the user, the line state is
        /// captured, the SQL swapped and a log entry organized before the base update runs. A
        /// nonzero result puts the captured state back, and the finally block restores native SQL
        /// only if it was swapped.
        /// </summary>
        private int UpdateToDBWithVCS(UpdateDBVCS funcUpdateToDB, bool bDispErr)
        {
            // Nullable so a state is restored only when the VCS path captured one.
            LineState? eLineState = null;
            int ret;
            bool bVCSFilter = false;

            if (m_vcs == null)
            {
                throw new ApplicationException("VCS Object is not initialised. Unable to continue the transaction !");
            }
            else
            {
                try
                {
                    // Save line states during VCS operations
                    bVCSFilter = m_vcs.IsVCSCheckOutByUserFromDB(rsAtomSqlCmd.fldAPPSYSTNAME.Value,
                        rsAtomSqlCmd.fldSECTFULLPATH.Value, rsAtomSqlCmd.fldMODNAME.Value);

                    if (bVCSFilter)
                    {
                        eLineState = rsAtomSqlCmd.LineState;

                        // Filter sql commands accordingly to VCS checkout state
                        ChangeCmdSqlToVCS();

                        // Organzie transaction log entry
                        m_vcs.OrganizeTransLogEntry(rsAtomSqlCmd, AtomType.SQLCOMMAND);
                    }

                    // Call API method
                    ret = funcUpdateToDB(bDispErr);

                    if (ret != 0)
                    {
                        // Restore line state
                        if (eLineState.HasValue)
                        {
                            rsAtomSqlCmd.LineState = eLineState.Value;
                        }
                    }
                }
                finally
                {
                    if (bVCSFilter)
                    {
                        // Restore native sql commands
                        RestoreNativeCmdSql();
                    }
                }
            }

            return ret;
        }

        private delegate int UpdateDBVCS(bool bDispErr);

        public override int UpdateToDb(bool bDispErr)
        {
            return UpdateToDBWithVCS(base.UpdateToDb, bDispErr);
        }

        public override int UpdateLineToDb(bool bDispErr)
        {
            return UpdateToDBWithVCS(base.UpdateLineToDb, bDispErr);
        }

        /// <summary>
        /// Reads always use the VCS commands whatever the checkout state. The key list is emptied
        /// so duplicates are judged per read, and native SQL comes back in finally even if the read
        /// throws.
        /// </summary>
        public override int ReadFromDb(bool bAppend)
        {
            if (m_vcs == null)
            {
                throw new ApplicationException("VCS Object is not initialised. Unable to continue the transaction !");
            }
            else
            {
                try
                {
                    // Filter sql commands accordingly to VCS checkout state
                    ChangeCmdSqlToVCS();
                    m_arrExistingSqlCmd.Clear();
                    return base.ReadFromDb(bAppend);
                }
                finally
                {
                    // Restore native sql commands
                    RestoreNativeCmdSql();
                }
            }

        }


        #endregion
        #endregion
    }
}
