/*
 * Binds the METASCRIPT rowset tree to typed classes and routes its database reads and writes
 * through a version control helper. RepMetaScript needs AttachVCS before ReadFromDb, UpdateToDb or
 * UpdateLineToDb, each of which throws without it. Reads always swap the node's four SQL commands
 * for versions built from Vcs atom templates, and writes do so only when the record is checked out
 * by the user; the saved commands are restored in a finally block. A handler on the application's
 * DbBeforeReadLine event cancels repeated primary keys during a read, using a list that each
 * ReadFromDb clears first.
 */
namespace sollazo.Internal
{
    using System;
    
    
    [global::DalteRia.TypedInstanceClassAttribute("METASCRIPT", 100)]
    public abstract class BaseRepMetaScript : global::sollazo.BusinessObjets.StudioTypedRowsetTreeBase
    {
        public BaseRepMetaScript(System.IntPtr pobj) : 
                base(pobj)
        {
        }
        
        public static global::DalteRia.RowsetTreeDef GetDefinition(global::DalteRia.Application app)
        {
            return app.RowsetTreeDefs["METASCRIPT"];
        }
        
        public static global::sollazo.RepMetaScript Create(global::DalteRia.Application app)
        {
            return app.RowsetTreeDefs["METASCRIPT"].RowsetTrees.Create() as global::sollazo.RepMetaScript;
        }

        protected static global::sollazo.RepMetaScript Create(global::DalteRia.Application app, global::System.Type type)
        {
            global::DalteRia.RowsetTreeDef _def = app.RowsetTreeDefs["METASCRIPT"];
            global::DalteRia.TypedInstanceFactory _own_factory
                        = app.GetObjFactory(typeof(DalteRia.RowsetTree)) as global::DalteRia.TypedInstanceFactory;
            global::System.Type own_type = _own_factory.GetTypeAssociateWithRowsetTreeDef(_def);
            _own_factory.AddRowsetTreeDef(_def, type);
            global::DalteRia.RowsetTree _tree;
            try
            {
                _tree = _def.RowsetTrees.Create();
            }
            finally
            {
                _own_factory.AddRowsetTreeDef(_def, own_type);
            }
            return _tree as global::sollazo.RepMetaScript;
        }

        public static global::DalteRia.RowsetTreeDefNode GetMetaScriptNodeDefinition(global::DalteRia.Application app)
        {
            global::DalteRia.RowsetTreeDef _def = GetDefinition(app);
            // This node is named APPSTRMSCRIPT, not after the tree.
            return (_def == null) ? null : _def.FindNode("APPSTRMSCRIPT");
        }

        public global::sollazo.RCMetaScript rsMetaScript
        {
            get
            {
                return RootRowset as global::sollazo.RCMetaScript;
            }
        }
    }
}

namespace sollazo
{
    
    
    [global::DalteRia.TypedInstanceClassAttribute("METASCRIPT", 200)]
    public class RepMetaScript : global::sollazo.Internal.BaseRepMetaScript, global::VCSUtil.IVCSSupport
    {
        #region IVCSSupport Members

        /// <summary>
        /// Holds the node's native Select, Insert, Update and Delete commands, saved by
        /// ChangeCmdSqlToVCS and written back by RestoreNativeCmdSql. They are meaningful only
        /// between those two calls.
        /// </summary>
        private string m_strSqlSelectAtom;
        private string m_strSqlInsertAtom;
        private string m_strSqlUpdateAtom;
        private string m_strSqlDeleteAtom;
        /// <summary>
        /// Null until AttachVCS; while it is null, IsVCSDeleted and VCSUndelete return false and
        /// the database calls throw.
        /// </summary>
        private VCSUtil m_vcs = null;
        private global::DalteRia.Application m_app;
        /// <summary>
        /// Primary key strings already seen during the current ReadFromDb.
        /// </summary>
        private global::System.Collections.Generic.List<string> m_arrExistingSqlCmd;

        /// <summary>
        /// True only when a helper is attached, the application system is under VCS control and
        /// MODCODE equals 2. The value is read through the base Field type and compared as the
        /// string "2".
        /// </summary>
        public bool IsVCSDeleted
        {
            get
            {
                bool _bRet = false;
                
                if (m_vcs != null)
                {
                    _bRet = (m_vcs.IsVCSControlled(rsMetaScript.fldAPPSYSTNAME.Value) && (((global::DalteRia.Field)rsMetaScript.fldMODCODE).Value == "2"));
                }
                
                return _bRet;
            }
        }
        #endregion

        public RepMetaScript(System.IntPtr pobj) : 
                base(pobj)
        {
            m_vcs = null;
            m_app = this.Application;
            m_arrExistingSqlCmd = new global::System.Collections.Generic.List<string>();
            // The event belongs to the application, so this handler sees before-read events from
            // every rowset until Dispose(true) removes it.
            m_app.DbBeforeReadLine += new global::DalteRia.DbBeforeReadLineEventHandler(OnDbBeforeReadLine);
        }
        
        protected override void Dispose(bool bDisposing)
        {
            if (bDisposing && m_app != null)
            {
                // A new delegate over the same instance and method compares equal, so this removes
                // the constructor's subscription. Clearing m_app makes a second Dispose skip the
                // removal.
                m_app.DbBeforeReadLine -= new global::DalteRia.DbBeforeReadLineEventHandler(OnDbBeforeReadLine);
                m_app = null;
            }
            base.Dispose(bDisposing);
        }
        
        public global::sollazo.RCMetaScript rsMetaScript
        {
            get
            {
                return RootRowset as global::sollazo.RCMetaScript;
            }
        }
        
        /// <summary>
        /// Joins the values of the root rowset's primary key fields in field order, separated by
        /// commas; for example, key values A, B and C give "A,B,C". Each key becomes one string
        /// that can be compared.
        /// </summary>
        private string GetPK()
        {
            string strRet = string.Empty;
            foreach (global::DalteRia.Field fld in this.rsMetaScript.Fields)
            {
                if (fld.FieldDef.IsPrimaryKey)
                {
                    strRet += (strRet == string.Empty) ? fld.Value : "," + fld.Value;
                }
            }
            return strRet;
        }
        
        private void OnDbBeforeReadLine(object sender, global::DalteRia.RowsetEventArgs e)
        {
            // we have to skip doubloon atom lines: atom can have more one sqlcmd, AppStrMScript
            // does not ensure unique primary key
            global::sollazo.RCAtomSqlCmd rsSqlCmd = ((global::DalteRia.RowsetLineEventArgs)e).Rowset as global::sollazo.RCAtomSqlCmd;
            // Filters only reads whose rowset is an RCAtomSqlCmd equal to this tree's root; lines
            // of other rowsets pass through untouched.
            if ((rsSqlCmd != null) && rsSqlCmd.Equals(this.rsMetaScript))
            {
                string strPK = GetPK();
                // IndexOf searches the keys seen so far in a linear pass. The first line with a
                // given key is kept and recorded; any later line with the same key string is
                // cancelled, so reading A,B,C and then A,B,C again keeps only the first set.
                if (m_arrExistingSqlCmd.IndexOf(strPK) == -1)
                {
                    // this primary key wasn't readed yet
                    m_arrExistingSqlCmd.Add(strPK);
                }
                else
                {
                    // EventState eUserCancel : action will not be taken
                    e.EventState = DalteRia.EventState.Cancel;
                    // read line finished, but did not insert since not primary
                }
            }
        }

        public override bool ValidateBeforeDelete()
        {
            //We could not validate app here, because TP might be run without GUI (Workflow etc) and
            //validation will remain inside Studio for the moment.
            return true;
        }

        public override bool ValidateBeforeSave()
        {
            //We could not validate app here, because TP might be run without GUI (Workflow etc) and
            //validation will remain inside Studio for the moment.
            return true;
        }
        
   #region IVCSSupport Members

        public void AttachVCS(VCSUtil vcs)
        {
            m_vcs = vcs;
        }
        
        /// <summary>
        /// Undelete a MetaScript - used by the transfert for transforming a VCS_Deleted MetaScript to a VCS_Modified one
        /// </summary>
        /// <returns>true if undeleting has been processed</returns>
        public bool VCSUndelete()
        {
            bool bReturn = false;
            
            if (m_vcs != null)
            {
                // Changes something only when every check passes: a helper, at least one line, a
                // VCS-controlled system and a non-null MODCODE. With MODCODE 2 the value becomes 1
                // and true is returned; with 1 or any other value nothing changes and false is
                // returned.
                if (rsMetaScript.LineCount != 0)
                {
                    global::DalteRia.Field fldModCode = this.rsMetaScript.fldMODCODE;
                    if (m_vcs.IsVCSControlled(this.rsMetaScript.fldAPPSYSTNAME.Value) && !fldModCode.IsNull())
                    {
						int? iModCode = fldModCode.ValueAsInt;
                        if ((iModCode == 2) && iModCode.HasValue)
                        {
                            fldModCode.ValueAsInt = 1;
                            bReturn = true;
                        }
                    }
                }
            }

            return bReturn;
        }
        
        /// <summary>
        /// Saves the four current commands first, then fills atom templates. The select template
        /// gets the table name, the VCS where clause and the native where clause as arguments 0 to
        /// 2; the other three get only the table name. Each call must be followed by
        /// RestoreNativeCmdSql before the next one, or the saved fields would end up holding VCS
        /// commands.
        /// </summary>
        private void ChangeCmdSqlToVCS()
        {
            string strTablename = rsMetaScript.RowsetDef.Name;
            global::DalteRia.RowsetTreeDefNode rowsetDefNode = rsMetaScript.Node;
            
            m_strSqlSelectAtom = rowsetDefNode.SelectSqlCommand;
            m_strSqlInsertAtom = rowsetDefNode.InsertSqlCommand;
            m_strSqlUpdateAtom = rowsetDefNode.UpdateSqlCommand;
            m_strSqlDeleteAtom = rowsetDefNode.DeleteSqlCommand;

            string strNativeWhere = rowsetDefNode.GetSelectSqlWhere();
            // The VCS filter is derived from the node's native select where, and both are handed
            // to the select template.
            string strVcsWhere = m_vcs.TransformWhereAppStrToVCS(strNativeWhere);
            
            rowsetDefNode.SelectSqlCommand = string.Format(this.Application.GetAtomText("VcsSelectAtom"),
                                                                   strTablename,
                                                                   strVcsWhere,
                                                                   strNativeWhere);
            rowsetDefNode.InsertSqlCommand = string.Format(this.Application.GetAtomText("VcsInsertAtom"),
                                                                   strTablename);
            rowsetDefNode.UpdateSqlCommand = string.Format(this.Application.GetAtomText("VcsUpdateAtom"),
                                                                   strTablename);
            rowsetDefNode.DeleteSqlCommand = string.Format(this.Application.GetAtomText("VcsDeleteAtom"),
                                                                   strTablename);
        }
       
        /// <summary>
        /// Writes the four commands saved by the last ChangeCmdSqlToVCS back onto the root rowset's
        /// node.
        /// </summary>
        private void RestoreNativeCmdSql()
        {
            global::DalteRia.RowsetTreeDefNode rowsetDefNode = rsMetaScript.Node;
            rowsetDefNode.SelectSqlCommand = m_strSqlSelectAtom;
            rowsetDefNode.InsertSqlCommand = m_strSqlInsertAtom;
            rowsetDefNode.UpdateSqlCommand = m_strSqlUpdateAtom;
            rowsetDefNode.DeleteSqlCommand = m_strSqlDeleteAtom;
        }
        
        /// <summary>
        /// Matches both base UpdateToDb and base UpdateLineToDb, so one wrapper can run either.
        /// </summary>
        private delegate int UpdateDBVCS(bool bDispErr);
       
        /// <summary>
        /// Asks the helper whether the record, keyed by system, section path and module name, is
        /// checked out by the user in the database. Only then does it back up the line state, swap
        /// the SQL and organize a transaction log entry of type MetaScriptAtom. A record that is
        /// not checked out is written with the native SQL.
        /// </summary>
        private int UpdateToDBWithVCS(RepMetaScript.UpdateDBVCS funcUpdateToDB,
                                      bool bDispErr)
        {
            if (m_vcs == null)
            {
                throw new System.ApplicationException("VCS Object is not initialised. Unable to continue the transaction !");
            }
            
            bool bCheckOutByUserModel = false;
            global::DalteRia.LineState? linestateModel = null;
            int iRet;
            try
            {
                bCheckOutByUserModel = m_vcs.IsVCSCheckOutByUserFromDB(this.rsMetaScript.fldAPPSYSTNAME.Value,
                                                                       this.rsMetaScript.fldSECTFULLPATH.Value,
                                                                       this.rsMetaScript.fldMODNAME.Value);
                if (bCheckOutByUserModel)
                {
                    // Linestate Back-Up
                    linestateModel = this.rsMetaScript.LineState;

                    // Cmd Sql Change to VCS
                    ChangeCmdSqlToVCS();
                    m_vcs.OrganizeTransLogEntry(rsMetaScript, global::DalteRia.AtomType.MetaScriptAtom);
                }
                
                //Invoke the update methods
                iRet = funcUpdateToDB(bDispErr);
                
                // A non-zero result counts as failure, so the backed-up line state is put back and
                // the line keeps the state it had before the attempt.
                if ((iRet != 0) && linestateModel.HasValue)
                {
                    // Restore the original line state
                    this.rsMetaScript.LineState = (global::DalteRia.LineState)linestateModel;
                }
            }
            finally
            {
                // The flag is set only after the checkout query returns, so if that query throws,
                // no swap took place and none is undone.
                if (bCheckOutByUserModel)
                {
                    RestoreNativeCmdSql();
                }
            }
            
            return iRet;
        }

        /// <summary>
        /// Function for updating rows to the database.For transfert use
        /// </summary>
        /// <param name="bDispErr"></param>
        /// <returns></returns>
        public override int UpdateToDb(bool bDispErr)
        {
            // Building the delegate from base.UpdateToDb calls the base implementation directly,
            // so the wrapper does not re-enter this override.
            return UpdateToDBWithVCS(base.UpdateToDb, bDispErr);
        }
        
        /// <summary>
        /// Function for updating push to the database.For transfert use
        /// </summary>
        /// <param name="bDispErr"></param>
        /// <returns></returns>
        public override int UpdateLineToDb(bool bDispErr)
        {
            return UpdateToDBWithVCS(base.UpdateLineToDb, bDispErr);
        }

        /// <summary>
        /// Function for reading rows to the database.For transfert use
        /// </summary>
        /// <param name="bAppend"></param>
        /// <returns></returns>
        public override int ReadFromDb(bool bAppend)
        {
            if (m_vcs == null)
            {
                throw new System.ApplicationException("VCS Object is not initialised. Unable to continue the transaction !");
            }
            
            try
            {
                // Unlike the update paths, a read swaps to VCS SQL without a checkout check. The
                // duplicate-key list is emptied first, so keys from an earlier read cannot cancel
                // lines.
                ChangeCmdSqlToVCS();
            	
                //Clear the store
                m_arrExistingSqlCmd.Clear();
            	
                return base.ReadFromDb(bAppend);
            }
            finally
            {
                RestoreNativeCmdSql();
            }
        }
        #endregion
    }
}
