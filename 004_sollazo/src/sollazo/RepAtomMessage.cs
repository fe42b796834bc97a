/*
 * Manages a message atom tree: a root message row with per-language child rows under
 * "APPSTRATOMLANG", read and written through version control. Every ReadFromDb, and each update
 * while the row is checked out by the user, swaps the node SQL for VCS atom commands and puts the
 * native commands back in a finally block. The MODCODE column carries deletion state: 2 counts as
 * deleted, undelete writes 1, and a change to a language MODCODE recomputes the root's value. Two
 * application-wide event handlers filter by rowset identity; one keeps the root in step and the
 * other drops repeated languages while reading. AttachVCS must run before reading or saving.
 */
using System;
using System.Collections.Generic;
using DalteRia;
using sollazo.BusinessObjets;
using sollazo.Internal;
using static VCSUtil;

namespace sollazo
{
    [TypedInstanceClassAttribute("MESSAGE", 200)]
    public class RepAtomMessage : BaseRepAtomMessage, IVCSSupport
    {
        #region Members
        /// <summary>
        /// Native SQL of the root select and of the language node's four commands, captured by
        /// ChangeCmdSqlToVCS and written back by RestoreNativeCmdSql.
        /// </summary>
        private string m_strSqlSelectAtom, m_strSqlSelectAtomLang, m_strSqlInsertAtomLang, m_strSqlUpdateAtomLang, m_strSqlDeleteAtomLang;
        /// <summary>
        /// Languages already read in the current ReadFromDb; cleared at its start and used by
        /// OnDbBeforeReadLine to skip repeats.
        /// </summary>
        private List<int> m_arrExistingLanguage = null;       

        VCSUtil m_vcs;
        /// <summary>
        /// Type passed to OrganizeTransLogEntries; AttachVCS sets it, with Message as the default.
        /// </summary>
        AtomType m_eAtomType;
        Application m_app;
        #endregion

        #region init stuffs
        public RepAtomMessage(IntPtr pobj) : base(pobj)
        {
            m_vcs = null;
            m_app = this.Application;
            m_arrExistingLanguage = new List<int>(5);
            // These events are raised for the whole application, so both handlers first check that
            // the event concerns this tree's rowsets.
            m_app.FldChange += new FldChangeEventHandler(OnFldChange);
            m_app.DbBeforeReadLine += new DbBeforeReadLineEventHandler(OnDbBeforeReadLine);
        }

        protected override void Dispose(bool bDisposing)
        {
            if (bDisposing)
            {
                if (m_app != null)
                {
                    // Removing with a new delegate works because delegates compare equal by target
                    // and method.
                    m_app.FldChange -= new FldChangeEventHandler(OnFldChange);
                    m_app.DbBeforeReadLine -= new DbBeforeReadLineEventHandler(OnDbBeforeReadLine);
                    m_app = null;
                }
            }

            base.Dispose(bDisposing);
        }
        #endregion

        #region properties

        public RCAtomMessage rsAtomMessage
        {
            get { return this.RootRowset as RCAtomMessage; }
        }

        public RCAtomMessageLanguage rsAtomMessageLanguage
        {
            get
            {
                // Current language rowset for the current root line; null when the node's rowset
                // is not an RCAtomMessageLanguage.
                return this.GetCurrentRowset(this.RowsetTreeDef.FindNode("APPSTRATOMLANG")) as RCAtomMessageLanguage;
            }
        }

        public VCSUtil VCSUtil
        {
            get { return m_vcs; }
        }

        #region "VCS related properties"
        public bool IsAtomVCSControled
        {
            // False when no VCS is attached or the root rowset has no lines; otherwise the system
            // name decides.
            get
            {
                bool bFound = false;
                if ((VCSUtil != null) && (rsAtomMessage.LineCount != 0))
                {
                    bFound = m_vcs.IsVCSControlled(rsAtomMessage.fldAPPSYSTNAME.Value);
                }

                return bFound;
            }

        }

        public bool IsVCSDeleted
        {
            // True when the root MODCODE is 2, or when the language rowset has lines and every one
            // is VCS-deleted. With three language lines of which two are deleted, the count is 2
            // rather than 3, so the result is false. No language lines gives false.
            get
            {
                RCAtomMessageLanguage rs = null;
                bool bDeleted = false;
                int nNbAtomLanguageDeleted = 0;
                int j;

                if (!rsAtomMessage.fldMODCODE.IsNull())
                {
                    int? iMod = rsAtomMessage.fldMODCODE.ValueAsInt;

                    if ((iMod == 2) && (iMod.HasValue))
                    {
                        bDeleted = true;
                        return bDeleted;
                    }
                }

                rs = rsAtomMessageLanguage;
                if (rs != null && rs.LineCount != 0)
                {
                    for (j = 0; j < rs.LineCount; j++)
                    {
                        if (IsVCSLangDeleted(j))
                            nNbAtomLanguageDeleted++;
                    }

                    bDeleted = nNbAtomLanguageDeleted == rs.LineCount;
                }

                return bDeleted;
            }
        }

        public bool IsVCSLangDeleted(int iLineIndex)
        {
            RCAtomMessageLanguage rsAtomLangMsg = null;
            bool bDeleted = false;

            rsAtomLangMsg = rsAtomMessageLanguage;

            // A line can only be reported deleted for a VCS-controlled atom; a null MODCODE never
            // counts as deleted.
            if (rsAtomLangMsg != null && IsAtomVCSControled)
            {
                bDeleted = (rsAtomLangMsg.fldMODCODE.IsNull(iLineIndex) == false) ? 
                    ((rsAtomLangMsg.fldMODCODE.GetValueAsInt(iLineIndex) == 2) &&
                    (rsAtomLangMsg.fldMODCODE.GetValueAsInt(iLineIndex) != null)) : false;
            }

            return bDeleted;
        }

        /// <summary>
        /// Undelete an atoms message
        /// </summary>
        public bool VCSUndelete()
        {
            bool bVCSStateChanged = false;

            if (IsAtomVCSControled && (rsAtomMessage.fldMODCODE.IsNull() == false))
            {
                int j;
                int? iMod = rsAtomMessage.fldMODCODE.ValueAsInt;

                if ((iMod == 2) && (iMod.HasValue))
                {
                    // Languages are undeleted first, then the root. The return value reports only
                    // the root's change, and a root not at 2 leaves deleted language lines as they
                    // are.
                    for (j = 0; j < rsAtomMessageLanguage.LineCount; j++)
                        VCSUndeleteLang(j);

                    rsAtomMessage.fldMODCODE.ValueAsInt = 1;
                    bVCSStateChanged = true;
                }
            }

            return bVCSStateChanged;
        }

        public bool VCSUndeleteLang(int iLinePos)
        {
            DalteRia.Field fldMODCODE;
            bool bVCSStateChanged = false;

            // Only an index below LineCount is accepted; a line whose MODCODE is null or not 2 is
            // left alone and gives false.
            if ((rsAtomMessageLanguage != null) && (IsAtomVCSControled) && (iLinePos < rsAtomMessageLanguage.LineCount))
            {
                fldMODCODE = rsAtomMessageLanguage.fldMODCODE;
                if (fldMODCODE.IsNull(iLinePos) == false)
                {
                    int? iMod = fldMODCODE.GetValueAsInt(iLinePos);

                    if ((iMod == 2) && (iMod.HasValue))
                    {
                        fldMODCODE.SetValueAsInt(iLinePos, 1);
                        bVCSStateChanged = true;
                    }
                }
            }

            return bVCSStateChanged;
        }

        public bool VCSUndeleteCurrentLang()
        {
            bool bVCSStateChanged = false;

            if ((rsAtomMessageLanguage != null) && (IsAtomVCSControled))
            {
                // Acts on the language line the rowset is positioned on.
                bVCSStateChanged = VCSUndeleteLang(rsAtomMessageLanguage.CurrentLine);
            }

            return bVCSStateChanged;
        }

        #endregion

        #endregion

        #region RowsetEvents handler
        private void OnFldChange(object sender, FieldGenEventArgs e)
        {
            if (e.FldEvent == FldEvent.FLDEV_AFTERUPDATE)
            {
                // After an update of the language MODCODE, the root MODCODE is rewritten from
                // IsVCSDeleted: "2" when all language lines are now deleted, otherwise empty.
                // Because IsVCSDeleted also returns true while the root is already 2, a root at 2
                // stays at "2" here.
                if ((rsAtomMessageLanguage != null) && (rsAtomMessageLanguage.LineCount != 0) &&
                    (rsAtomMessageLanguage.fldMODCODE != null) && (rsAtomMessageLanguage.fldMODCODE.Equals(e.Field)))
                {
                    rsAtomMessage.fldMODCODE.SetValue(rsAtomMessage.CurrentLine, false,
                        SetFieldOpt.Normal, IsVCSDeleted ? "2" : string.Empty);
                }
            }
        }

        private void OnDbBeforeReadLine(object sender, RowsetEventArgs e)
        {
            RCAtomMessageLanguage rs = (e.Rowset as RCAtomMessageLanguage);

            // Only lines of this tree's language rowset are filtered; other rowsets read normally.
            if ((rs != null) && (rs.Equals(rsAtomMessageLanguage)))
            {
                int? iLangue = rs.fldLANGUE.ValueAsInt;
                // A line with a null language is always kept. If languages are seen as 1, 3, 1,
                // the second 1 is already listed and that line is skipped.
                if (iLangue.HasValue)
                {
                    if (m_arrExistingLanguage.IndexOf(iLangue.Value) == -1)
                    {
                        m_arrExistingLanguage.Add(iLangue.Value);
                    }
                    else
                    {
                        e.EventState = EventState.EVENT_MUST_SKIP;
                    }
                }
            }
        }
        #endregion

        #region public methods

        #region commons methods
        /// <summary>
        /// Looks up the choice list for an atom and language with the "GET_CHOICE_LIST" SQL atom.
        /// It returns true and the first column of the first fetched row when a row comes back, and
        /// false with an empty strAnsChoice otherwise. A nonzero Execute result throws with the
        /// connection's error message, and the finally block disposes the command on every path.
        /// </summary>
        public static bool IsAtomDefined(Application app, string strAtom, LanguageCode eLangCode, out string strAnsChoice)
        {
            string strCmd = null;
            bool bFound = false;

            SqlCommand sqlCmd = null;
            SqlCursor sqlCursor = null;

            strAnsChoice = string.Empty;

            strCmd = app.GetAtomText("GET_CHOICE_LIST", AtomType.SQLCOMMAND);
            sqlCmd = app.DataConnection.SqlCommands.Open(strCmd, SqlOptimization.SQL_OPTIMIZE_FOR_DEFAULT);

            try
            {
                sqlCmd.SetParameterValue("SATOMNAME", strAtom);
                // The language goes in as the enum's integer value, passed as text typed Integer.
                sqlCmd.SetParameterValue("ILang", ((int)eLangCode).ToString(), FieldType.Integer);

                if (sqlCmd.Execute(out sqlCursor) != 0)
                {
                    throw new Exception(app.DataConnection.ErrorMessage);
                }

                using (sqlCursor)
                {
                    // A Fetch result of 0 is taken as a returned row; only the first row is read.
                    if (sqlCursor.Fetch() == 0)
                    {
                        strAnsChoice = sqlCursor.GetColumnValue(0);
                        bFound = true;
                    }
                }

            }
            finally
            {
                if (sqlCmd != null)
                    sqlCmd.Dispose();
            }


            return bFound;
        }

        /// <summary>
        /// Asks the integrity form whether SYSTQUESTTXT rows point at this message, matching
        /// APPSYSTNAME to the system name and ANSCHOICE to the message name. It lists SECTFULLPATH,
        /// QUNAME and LANGUE of referencing rows, and the form's answer is what
        /// ValidateBeforeDelete returns.
        /// </summary>
        private bool ManageMessageIntegrity()
        {
            RCAtomMessage rs = rsAtomMessage;
            FieldDef fldName = rs.fldSTRNAME.FieldDef;
            FieldDef fldSystName = rs.fldAPPSYSTNAME.FieldDef;
            FieldDef fldSectPath = rs.fldSECTFULLPATH.FieldDef;

            bool bDefinedIntegrity = true;

            using (frmIntegrityMessage frm = new frmIntegrityMessage(this.Application, fldName.Value))
            {
                bDefinedIntegrity = frm.IsRefencedBy(rs, "SYSTQUESTTXT", new string[] { "APPSYSTNAME", "ANSCHOICE" }, new FieldDef[] { fldSystName, fldName },
                    new string[] { "SECTFULLPATH", "QUNAME", "LANGUE" },
                    this.Application.GetAtomText("txtIntegrityMessage", AtomType.Message),
                    this.Application.GetAtomText("txtIntegrityMessageUsedByFields", AtomType.Message));
            }


            return bDefinedIntegrity;
        }

        #region Events

        public override bool ValidateBeforeDelete()
        {
            return ManageMessageIntegrity();
        }

        public override bool ValidateBeforeSave()
        {
            // Earlier validation messages are cleared before the language checks fill them again.
            ErrValidationInfos.Clear();
            return ValidateLangInfo();
        }

        #endregion
        #endregion
        #endregion

        #region VCS api

        #region static methods
        /// <summary>
        /// Builds an extra APPSTR filter on name and atom type and hands it to
        /// SCUtil.FindComponent, which fills the out parameters. Single quotes in the name are
        /// doubled to stay inside the SQL literal, so it's becomes it''s. A null name searches for
        /// an empty one, and the type goes in as its integer value.
        /// </summary>
        public static bool FindAtom(Application app, string strCurrentAppSystName, string strCurrentSectFullPath,
            string strCurrentModName, string strAtomName, AtomType eAtomType, out string strRealAppSystName, out string strRealSectFullPath, out string strRealModName)
        {
            return SCUtil.FindComponent(app, strCurrentAppSystName, strCurrentSectFullPath, strCurrentModName,
                String.Format(" AND APPSTR.STRNAME = '{0}' AND APPSTR.STRTYPE='{1}' ", (strAtomName ?? string.Empty).Replace("'", "''"), (int)eAtomType),
                "APPSTR", out strRealAppSystName, out strRealSectFullPath, out strRealModName);
        }

        /// <summary>
        /// Same filter as the overload above, but no module name is passed.
        /// </summary>
        public static bool FindAtom(Application app, string strCurrentAppSystName, string strCurrentSectFullPath,
            string strAtomName, AtomType eAtomType, out string strRealAppSystName, out string strRealSectFullPath, out string strRealModName)
        {
            return SCUtil.FindComponent(app, strCurrentAppSystName, strCurrentSectFullPath,
                    String.Format(" AND APPSTR.STRNAME = '{0}' AND APPSTR.STRTYPE='{1}' ", (strAtomName ?? string.Empty).Replace("'", "''"), (int)eAtomType),
                    "APPSTR", out strRealAppSystName, out strRealSectFullPath, out strRealModName);
        }

        #endregion

        #region public api

        public void AttachVCS(VCSUtil vcs, AtomType eAtomType)
        {
            m_vcs = vcs;
            m_eAtomType = eAtomType;
        }

        /// <summary>
        /// Attaches with AtomType.Message as the log entry type.
        /// </summary>
        public void AttachVCS(VCSUtil vcs)
        {
            AttachVCS(vcs, AtomType.Message);
        }

        #endregion

        #region private methods

        /// <summary>
        /// Saves the root select and the four language commands, then replaces them with VCS atom
        /// texts. The root select is formatted with the VCS-translated where clause as {0} and the
        /// native one as {1}. Each call overwrites the saved commands, so a second call before
        /// RestoreNativeCmdSql would save the VCS versions as native.
        /// </summary>
        public void ChangeCmdSqlToVCS()
        {
            // copy native sql commands
            DalteRia.RowsetTreeDefNode nodeAtomMsg = rsAtomMessage.Node;
            DalteRia.RowsetTreeDefNode nodeAtomMsgLang = rsAtomMessage.Node.Nodes["APPSTRATOMLANG"];
            
            m_strSqlSelectAtom = nodeAtomMsg.SelectSqlCommand;
            m_strSqlSelectAtomLang = nodeAtomMsgLang.SelectSqlCommand;
            m_strSqlInsertAtomLang = nodeAtomMsgLang.InsertSqlCommand;
            m_strSqlUpdateAtomLang = nodeAtomMsgLang.UpdateSqlCommand;
            m_strSqlDeleteAtomLang = nodeAtomMsgLang.DeleteSqlCommand;

            // Search for Select where condition
            string strSqlSelectWhere = nodeAtomMsg.GetSelectSqlWhere();

            // Change this condition in VCS condition
            string strSelectSqlWhereVCS = m_vcs.TransformWhereAppStrToVCS(strSqlSelectWhere);

            // Build view request
            nodeAtomMsg.SelectSqlCommand = String.Format(this.Application.GetAtomText("VcsSelectAtomMsg", AtomType.SQLCOMMAND), strSelectSqlWhereVCS, strSqlSelectWhere);
            nodeAtomMsgLang.SelectSqlCommand = String.Format(this.Application.GetAtomText("VcsSelectAtomMsgLang", AtomType.SQLCOMMAND));

            // Create using vcs atom the request to build the insert command
            nodeAtomMsgLang.InsertSqlCommand = String.Format(this.Application.GetAtomText("VcsInsertAtomMsgLang", AtomType.SQLCOMMAND));

            // Create using vcs atom the request to build the update command
            nodeAtomMsgLang.UpdateSqlCommand = String.Format(this.Application.GetAtomText("VcsUpdateAtomMsgLang", AtomType.SQLCOMMAND));

            // Create using vcs atom the request to build the delete command
            nodeAtomMsgLang.DeleteSqlCommand = String.Format(this.Application.GetAtomText("VcsDeleteAtomMsgLang", AtomType.SQLCOMMAND));
        }

        /// <summary>
        /// Puts back what the last ChangeCmdSqlToVCS saved, so it relies on that call having
        /// happened first.
        /// </summary>
        public void RestoreNativeCmdSql()
        {
            DalteRia.RowsetTreeDefNode nodeAtomMsg = rsAtomMessage.Node;
            DalteRia.RowsetTreeDefNode nodeAtomMsgLang = nodeAtomMsg.Nodes["APPSTRATOMLANG"];

            nodeAtomMsg.SelectSqlCommand = m_strSqlSelectAtom;
            nodeAtomMsgLang.SelectSqlCommand = m_strSqlSelectAtomLang;
            nodeAtomMsgLang.InsertSqlCommand = m_strSqlInsertAtomLang;
            nodeAtomMsgLang.UpdateSqlCommand = m_strSqlUpdateAtomLang;
            nodeAtomMsgLang.DeleteSqlCommand = m_strSqlDeleteAtomLang;
        }

        /// <summary>
        /// Writes states back by line index and saves and restores the position around the
        /// SelectLine loop to keep the current line. The list must hold at least LineCount entries.
        /// </summary>
        private void RestoreLineStates(List<LineState> arrLineStates)
        {
            RCAtomMessageLanguage rs = rsAtomMessageLanguage;

            if (rs != null)
            {
                int nNbLines = rs.LineCount;

                rs.SaveLinePos();

                for (int iLine = 0; iLine < nNbLines; iLine++)
                {
                    rs.SelectLine(iLine, false, false);
                    rs.LineState = arrLineStates[iLine];
                }

                rs.RestoreLinePos(false);
            }
        }


        /// <summary>
        /// One state per language line in index order, or null when there is no language rowset.
        /// </summary>
        private List<LineState> SaveLineStates()
        {
            RCAtomMessageLanguage rs;
            List<LineState> arrLineStates = null;

            rs = rsAtomMessageLanguage;

            if (rs != null)
            {
                int nNbLines = rs.LineCount;

                arrLineStates = new List<LineState>(nNbLines);

                for (int iLine = 0; iLine < nNbLines; iLine++)
                {
                    arrLineStates.Add(rs.ThisLineState(iLine));
                }
            }

            return arrLineStates;
        }


        #endregion
        #endregion

        #region overrides
        /// <summary>
        /// Throws if no VCS is attached. Only when the atom is checked out by the user does it
        /// capture line states, swap the SQL and organize log entries before the base update runs.
        /// A nonzero result puts the captured line states back. The finally block restores native
        /// SQL only if it was swapped, even when the update throws.
        /// </summary>
        private int UpdateToDBWithVCS(UpdateDBVCS funcUpdateToDB, bool bDispErr)
        {
            List<LineState> arrLineStates = null;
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
                    bVCSFilter = m_vcs.IsVCSCheckOutByUserFromDB(rsAtomMessage.fldAPPSYSTNAME.Value,
                        rsAtomMessage.fldSECTFULLPATH.Value, rsAtomMessage.fldMODNAME.Value);

                    if (bVCSFilter)
                    {
                        // Captured before the VCS steps so that a failed update can return the
                        // language lines to the states they had on entry.
                        arrLineStates = SaveLineStates();

                        // Filter sql commands accordingly to VCS checkout state
                        ChangeCmdSqlToVCS();

                        // Organize transaction logging entry list
                        m_vcs.OrganizeTransLogEntries(rsAtomMessage, rsAtomMessageLanguage, m_eAtomType);
                    }

                    // Call API method
                    ret = funcUpdateToDB(bDispErr);

                    if (ret != 0)
                    {
                        // Before return, restore states
                        if (arrLineStates != null)
                        {
                            RestoreLineStates(arrLineStates);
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
        /// Unlike updates, reading always goes through the VCS SQL whatever the checkout state. The
        /// duplicate-language list is cleared so each read starts empty, and the native commands
        /// return in finally even when the read throws.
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
                    m_arrExistingLanguage.Clear();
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
    }
}
