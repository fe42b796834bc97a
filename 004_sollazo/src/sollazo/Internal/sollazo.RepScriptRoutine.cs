/*
 * Binds the SCRIPT rowset tree, whose root node is APPSTRSCRIPT, to typed classes and puts its
 * database traffic under a version control helper. The base provides definition lookup, factories
 * and the typed root rowset. In RepScriptRoutine, ReadFromDb, UpdateToDb and UpdateLineToDb throw
 * until AttachVCS supplies a helper. Around a read, and around a write when the user has the
 * record checked out, the node's SQL commands are replaced with commands built from Vcs atom
 * templates and then restored. An application-wide DbBeforeReadLine handler drops lines whose
 * primary key already appeared in the same read.
 */
namespace sollazo.Internal
{
    using System;
    
    
    [global::DalteRia.TypedInstanceClassAttribute("SCRIPT", 100)]
    public abstract class BaseRepScriptRoutine : global::sollazo.BusinessObjets.StudioTypedRowsetTreeBase
    {
        public BaseRepScriptRoutine(System.IntPtr pobj) : 
                base(pobj)
        {
        }
        
        public static global::DalteRia.RowsetTreeDef GetDefinition(global::DalteRia.Application app)
        {
            return app.RowsetTreeDefs["SCRIPT"];
        }
        
        public static global::sollazo.RepScriptRoutine Create(global::DalteRia.Application app)
        {
            return app.RowsetTreeDefs["SCRIPT"].RowsetTrees.Create() as global::sollazo.RepScriptRoutine;
        }

        /// <summary>
        /// Registers the given type for SCRIPT just long enough to create one tree, and restores
        /// the earlier registration in finally whatever Create does.
        /// </summary>
        protected static global::sollazo.RepScriptRoutine Create(global::DalteRia.Application app, global::System.Type type)
        {
            global::DalteRia.RowsetTreeDef _def = app.RowsetTreeDefs["SCRIPT"];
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
            return _tree as global::sollazo.RepScriptRoutine;
        }

        public static global::DalteRia.RowsetTreeDefNode GetScriptRoutineNodeDefinition(global::DalteRia.Application app)
        {
            global::DalteRia.RowsetTreeDef _def = GetDefinition(app);
            // Returns null when the SCRIPT definition is missing; otherwise looks up the
            // APPSTRSCRIPT node.
            return (_def == null) ? null : _def.FindNode("APPSTRSCRIPT");
        }

        public global::sollazo.RCScriptRoutine rsScriptRoutine
        {
            get
            {
                return RootRowset as global::sollazo.RCScriptRoutine;
            }
        }
    }
}

namespace sollazo
{
    
    
    [global::DalteRia.TypedInstanceClassAttribute("SCRIPT", 200)]
    public class RepScriptRoutine : global::sollazo.Internal.BaseRepScriptRoutine, global::VCSUtil.IVCSSupport
    {
        #region IVCSSupport Members

        /// <summary>
        /// Hold the node's original commands from the moment ChangeCmdSqlToVCS runs until
        /// RestoreNativeCmdSql writes them back.
        /// </summary>
        private string m_strSqlSelectAtom;
        private string m_strSqlInsertAtom;
        private string m_strSqlUpdateAtom;
        private string m_strSqlDeleteAtom;
        /// <summary>
        /// Stays null until AttachVCS sets it; the VCS members check it before use.
        /// </summary>
        private VCSUtil m_vcs = null;
        private global::DalteRia.Application m_app;
        /// <summary>
        /// Keys of lines accepted so far in the current read; ReadFromDb resets it before each
        /// read.
        /// </summary>
        private global::System.Collections.Generic.List<string> m_arrExistingSqlCmd;

        /// <summary>
        /// False without a helper. Otherwise the application system must be VCS-controlled and
        /// MODCODE, read as text through the base Field type, must equal "2".
        /// </summary>
        public bool IsVCSDeleted
        {
            get
            {
                bool _bRet = false;
                
                if (m_vcs != null)
                {
                    _bRet = (m_vcs.IsVCSControlled(rsScriptRoutine.fldAPPSYSTNAME.Value) && (((global::DalteRia.Field)rsScriptRoutine.fldMODCODE).Value == "2"));
                }

                return _bRet;
            }
        }
        #endregion

        public RepScriptRoutine(System.IntPtr pobj) : 
                base(pobj)
        {
            m_vcs = null;
            m_app = this.Application;
            m_arrExistingSqlCmd = new global::System.Collections.Generic.List<string>();
            // Stays subscribed to every before-read event the application raises until
            // Dispose(true) runs.
            m_app.DbBeforeReadLine += new global::DalteRia.DbBeforeReadLineEventHandler(OnDbBeforeReadLine);
        }
        
        protected override void Dispose(bool bDisposing)
        {
            if (bDisposing && m_app != null)
            {
                // Removing an equal delegate detaches the constructor's handler. Setting m_app to
                // null keeps a repeated Dispose from removing it twice.
                m_app.DbBeforeReadLine -= new global::DalteRia.DbBeforeReadLineEventHandler(OnDbBeforeReadLine);
                m_app = null;
            }
            base.Dispose(bDisposing);
        }
        
        public global::sollazo.RCScriptRoutine rsScriptRoutine
        {
            get
            {
                return RootRowset as global::sollazo.RCScriptRoutine;
            }
        }
        
   #region IVCSSupport Members

        /// <summary>
        /// Walks the root rowset's fields and joins the primary key values with commas in field
        /// order; keys X and Y give "X,Y".
        /// </summary>
        private string GetPK()
        {
            string strRet = string.Empty;
            foreach (global::DalteRia.Field fld in this.rsScriptRoutine.Fields)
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
            // we have to skip doubloon atom lines: atom can have more one sqlcmd, AppStrScript
            // does not ensure unique primary key
            global::sollazo.RCAtomSqlCmd rsSqlCmd = ((global::DalteRia.RowsetLineEventArgs)e).Rowset as global::sollazo.RCAtomSqlCmd;
            // Only this tree's root, seen as an RCAtomSqlCmd that Equals it, is deduplicated;
            // every other rowset reads normally.
            if ((rsSqlCmd != null) && rsSqlCmd.Equals(this.rsScriptRoutine))
            {
                string strPK = GetPK();
                // The first line with a key string is recorded and read. A later line with the
                // same string gets EventState.Cancel, so the line is not taken.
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

        /// <summary>
        /// A later call replaces the helper; null returns the tree to its unattached state.
        /// </summary>
        public void AttachVCS(VCSUtil vcs)
        {
            m_vcs = vcs;
        }

        /// <summary>
        /// Records the four native commands, then builds VCS commands from the VcsSelectAtom,
        /// VcsInsertAtom, VcsUpdateAtom and VcsDeleteAtom templates. Only the select template
        /// receives where clauses. RestoreNativeCmdSql must run before any second call, since a
        /// second call would overwrite the saved natives with VCS text.
        /// </summary>
        private void ChangeCmdSqlToVCS()
        {
            string strTablename = rsScriptRoutine.RowsetDef.Name;
            global::DalteRia.RowsetTreeDefNode rowsetDefNode = rsScriptRoutine.Node;
            
            m_strSqlSelectAtom = rowsetDefNode.SelectSqlCommand;
            m_strSqlInsertAtom = rowsetDefNode.InsertSqlCommand;
            m_strSqlUpdateAtom = rowsetDefNode.UpdateSqlCommand;
            m_strSqlDeleteAtom = rowsetDefNode.DeleteSqlCommand;

            string strNativeWhere = rowsetDefNode.GetSelectSqlWhere();
            // The helper turns the native select where into the VCS filter; the select template is
            // given both.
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
        /// Puts the four saved commands back on the root rowset's node, undoing ChangeCmdSqlToVCS.
        /// </summary>
        private void RestoreNativeCmdSql()
        {
            global::DalteRia.RowsetTreeDefNode rowsetDefNode = rsScriptRoutine.Node;
            rowsetDefNode.SelectSqlCommand = m_strSqlSelectAtom;
            rowsetDefNode.InsertSqlCommand = m_strSqlInsertAtom;
            rowsetDefNode.UpdateSqlCommand = m_strSqlUpdateAtom;
            rowsetDefNode.DeleteSqlCommand = m_strSqlDeleteAtom;
        }

        /// <summary>
        /// Undelete a scriptRoutine - used by the transfert for transforming a VCS_Deleted ScriptRoutine to a VCS_Modified one
        /// </summary>
        /// <returns>true if undeleting has been processed</returns>
        public bool VCSUndelete()
        {
            bool bReturn = false;
            
            // Needs a helper, a non-empty root rowset, VCS control of the system and a non-null
            // MODCODE. Only a MODCODE of 2 is rewritten, to 1, and only then is true returned.
            if (m_vcs != null)
            {
                if (rsScriptRoutine.LineCount != 0)
                {
                    global::DalteRia.Field fldModCode = this.rsScriptRoutine.fldMODCODE;
                    if (m_vcs.IsVCSControlled(this.rsScriptRoutine.fldAPPSYSTNAME.Value) && !fldModCode.IsNull())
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
        /// One signature for base UpdateToDb and base UpdateLineToDb, letting UpdateToDBWithVCS
        /// wrap both.
        /// </summary>
        private delegate int UpdateDBVCS(bool bDispErr);
       
        /// <summary>
        /// Queries the database checkout state by system, section path and module name. When the
        /// user holds the checkout, it saves the line state, switches to VCS SQL and organizes a
        /// transaction log entry as ScriptText before calling the update. Otherwise the update runs
        /// with native SQL and no backup.
        /// </summary>
        private int UpdateToDBWithVCS(RepScriptRoutine.UpdateDBVCS funcUpdateToDB,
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
                bCheckOutByUserModel = m_vcs.IsVCSCheckOutByUserFromDB(this.rsScriptRoutine.fldAPPSYSTNAME.Value,
                                                                       this.rsScriptRoutine.fldSECTFULLPATH.Value,
                                                                       this.rsScriptRoutine.fldMODNAME.Value);
                if (bCheckOutByUserModel)
                {
                    // Linestate Back-Up
                    linestateModel = this.rsScriptRoutine.LineState;

                    // Cmd Sql Change to VCS
                    ChangeCmdSqlToVCS();
                    m_vcs.OrganizeTransLogEntry(rsScriptRoutine, global::DalteRia.AtomType.ScriptText);
                }
                
                //Invoke the update methods
                iRet = funcUpdateToDB(bDispErr);
                
                // Any non-zero code restores the saved line state. Without a checkout nothing was
                // saved, so nothing is restored.
                if ((iRet != 0) && linestateModel.HasValue)
                {
                    // Restore the original line state
                    this.rsScriptRoutine.LineState = (global::DalteRia.LineState)linestateModel;
                }
            }
            finally
            {
                // Restores only when the swap happened; if the checkout query throws, the flag is
                // still false and the native SQL was never replaced.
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
            // The delegate binds to the base method non-virtually, so calling it does not loop
            // back into this override.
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
                // Reads swap to VCS SQL regardless of checkout and empty the key list, so
                // duplicate detection covers only this read; the finally block restores the native
                // commands even if the read throws.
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
