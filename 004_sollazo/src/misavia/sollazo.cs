using System;
using System.Collections;
using System.Reflection;
using System.Data.SqlTypes;

using DalteRia;
using DalteRia.Framework.Window;
using DalteRia.Toolkit.Window;
using DalteRia.Ext;
using sdprotec;

namespace misavia
{
    #region Class SCFldList

    /// <summary>
    /// Classe de fields list
    /// </summary>
    class SCFldList : SortedList
    {
        /// <summary>
        /// La connection sur la base
        /// </summary>
        private Connection m_conn;
        /// <summary>
        /// System name
        /// </summary>
        private string m_strSysName;
        /// <summary>
        /// Module Name
        /// </summary>
        private string m_strModName;
        /// <summary>
        /// RowsetName
        /// </summary>
        private string m_strRowsetName;

        /// <summary>
        /// Construct a new field list
        /// </summary>
        /// <param name="conn">Database Connection</param>
        //
        public SCFldList(Connection conn, string strSysName, string strModName, string strRowsetName)
        {
            m_conn = conn;
            m_strSysName = strSysName;
            m_strModName = strModName;
            m_strRowsetName = strRowsetName;

            // Read field list
            ReadFldList(false);
        }

        /// <summary>
        /// Refresh the rowset list
        /// </summary>
        /// <param name="bRefresh">true to refresh</param>
        //
        private void ReadFldList(
            bool bRefresh)
        {
            SqlCommand cmd;
            SqlCursor curFldList;
            ArrayList rgKeys;
            string strQry;
            string strFldName;

            // Prepare the refresh
            if (bRefresh)
            {
                // Get the keys to refresh.
                rgKeys = new ArrayList(this.GetKeyList().Count);
                // The keys are copied into a separate ArrayList because this list is changed while
                // the cursor is read. Each key still returned by the query is removed from the
                // copy, so only stale keys are left for the removal pass at the end.
                foreach(object obj in this.GetKeyList())
                    rgKeys.Add(obj);
            }
            else
            {
                // We do not need to refresh the keys.
                rgKeys = null;

                // Clear the list
                this.Clear();
            }

            // Call the RowsetList atom to obtain the list of rowsets
            // in the given application, module.
            strQry = m_conn.Application.GetAtomText("GET_FLD_LIST", AtomType.AT_Tool);
            cmd = m_conn.SqlCommands.Open(strQry, SqlOptimization.OPT_None);
            using (cmd)
            {
                cmd.SetParameterValue("APPSYSTNAME", m_strSysName, FieldType.CHARACTER);
                cmd.SetParameterValue("MODNAME", m_strModName, FieldType.CHARACTER);
                cmd.SetParameterValue("GRPNAME", m_strRowsetName, FieldType.CHARACTER);
                // Rows are read only when the command reports SDE_Success. On any other status the
                // list keeps whatever it held before: empty after a first read, unchanged after a
                // refresh, because the removal pass below then sees every previous key as stale
                // and removes them all.
                if (cmd.Execute(out curFldList) == SqlRequestStatus.SDE_Success)
                {
                    using (curFldList)
                    {
                        // Build the fields list
                        while (curFldList.Next() == SqlRequestStatus.SDE_Success)
                        {
                            // Get the information
                            strFldName = curFldList.GetColumnValue(0);

                            // Add the name into our field list
                            if (this.ContainsKey(strFldName))
                            {
                                // Item already exist in the list. Do not touch it.
                                if (rgKeys != null)
                                    rgKeys.Remove(strFldName);
                            }
                            else
                            {
                                // A key that is new in either mode is added with a null value.
                                // Field entries carry no data beyond their name.
                                this.Add(strFldName, null);
                            }
                        }
                    }
                }
            }

            // If it was a reload, remove the fields that are no longer
            // in the rowset list.
            if (rgKeys != null)
            {
                // After the loop, rgKeys holds only names that the query no longer returned. For
                // example, old keys {A,B,C} and a query returning {A,C,D} add D here and remove B.
                foreach(object key in rgKeys)
                    this.Remove(key);
            }
        }

        /// <summary>
        /// Refresh the rowset list
        /// </summary>
        //
        public void Refresh()
        {
            // A refresh keeps existing entries in place and only adds new fields and drops
            // vanished ones. Unlike the constructor's read, it never clears the list first.
            this.ReadFldList(true);
        }

        /// <summary>
        /// Provides the system name
        /// </summary>
        //
        public string SystemName
        {
            get { return m_strSysName; }
        }

        /// <summary>
        /// Provides the rowset name
        /// </summary>
        //
        public string RowsetName
        {
            get { return m_strRowsetName; }
        }

        /// <summary>
        /// Build a comma ',' list of field in the rowset list.
        /// </summary>
        /// <returns></returns>
        //
        public string GetChoiceList()
        {
            // Fill in the table
            string[] strList = new string[this.Keys.Count];
            // SortedList keys come out in sorted order, so the choice list is alphabetical, for
            // example "A,B,C". An empty list produces an empty string.
            Keys.CopyTo(strList, 0);

            // Build the ',' comma string
            return String.Join(",", strList);
        }
    }
    #endregion

    #region Class SCRowsetList

    /// <summary>
    /// Classe de rowset list
    /// </summary>
    class SCRowsetList : SortedList
    {
        /// <summary>
        /// La connection sur la base
        /// </summary>
        private Connection m_conn;
        /// <summary>
        /// Le nom du système
        /// </summary>
        private string m_strSysName;
        /// <summary>
        /// Le nom du module
        /// </summary>
        private string m_strModName;

        /// <summary>
        /// Construct a new rowset list
        /// </summary>
        /// <param name="conn">Database Connection</param>
        //
        public SCRowsetList(Connection conn)
        {
            m_conn = conn;
            m_strSysName = null;
            m_strModName = null;
        }

        /// <summary>
        /// Refresh the rowset list
        /// </summary>
        /// <param name="bRefresh">true to refresh</param>
        //
        private void ReadRowsetList(
            bool bRefresh)
        {
            SqlCommand cmd;
            SqlCursor curRowsetList;
            ArrayList rgKeys;
            string strQry;
            string strGrpName;

            // Prepare the refresh
            if (bRefresh)
            {
                // Get the keys to refresh.
                rgKeys = new ArrayList(this.GetKeyList().Count);
                // The keys are copied before the query runs. Keys found again are struck from the
                // copy, and whatever remains is removed after the read.
                foreach(object obj in this.GetKeyList())
                    rgKeys.Add(obj);
            }
            else
            {
                // We do not need to refresh the keys.
                rgKeys = null;

                // Clear the list
                this.Clear();
            }

            // Call the RowsetList atom to obtain the list of rowsets
            // in the given application, module.
            strQry = m_conn.Application.GetAtomText("GET_GRP_LIST", AtomType.AT_Tool);
            cmd = m_conn.SqlCommands.Open(strQry, SqlOptimization.OPT_None);
            using (cmd)
            {
                cmd.SetParameterValue("APPSYSTNAME", m_strSysName, FieldType.CHARACTER);
                cmd.SetParameterValue("MODNAME", m_strModName, FieldType.CHARACTER);
                // If the command fails, a refresh removes every rowset, because none of the saved
                // keys is struck from rgKeys. A first read leaves the list empty.
                if (cmd.Execute(out curRowsetList) == SqlRequestStatus.SDE_Success)
                {
                    using (curRowsetList)
                    {
                        // Build the rowset list
                        while (curRowsetList.Next() == SqlRequestStatus.SDE_Success)
                        {
                            // Get the information
                            strGrpName = curRowsetList.GetColumnValue(0);

                            // Add the name into our rowset list
                            if (rgKeys != null)
                            {
                                // It is a refresh operation.
                                // check if entry exists
                                if (this.ContainsKey(strGrpName))
                                {
                                    // Item already exist in the list. Do not touch it.
                                    rgKeys.Remove(strGrpName);
                                }
                                else
                                {
                                    // A rowset that is new on refresh gets a null value. Its
                                    // SCFldList is created lazily by GetFieldList.
                                    this.Add(strGrpName, null);
                                }
                            }
                            else
                            {
                                this.Add(strGrpName, null);
                            }
                        }
                    }
                }
            }

            // If it was a reload, remove the rowsets that are no longer
            // in the rowset list.
            if (rgKeys != null)
            {
                // Removing a stale rowset also discards any field list cached as its value.
                foreach(object key in rgKeys)
                    this.Remove(key);
            }
        }

        /// <summary>
        /// Definie le module dont ou veut la liste des rowsets
        /// </summary>
        /// <param name="strSysName">SystemName</param>
        /// <param name="strModName">ModuleName</param>
        //
        public void SetModule(
            string strSysName,
            string strModName)
        {
            // If different module, read rowset list
            if (m_strSysName == null
                || m_strModName == null
                || String.Compare(strSysName, m_strSysName, true) != 0
                || String.Compare(strModName, m_strModName, true) != 0)
            {
                // Assigning the names before ReadRowsetList matters, because the query parameters
                // are taken from these fields.
                m_strSysName = strSysName;
                m_strModName = strModName;
                // A change of module does a full reload. Clear drops every cached SCFldList, so
                // field lists built for the old module are never reused.
                this.ReadRowsetList(false);
            }
        }

        /// <summary>
        /// Refresh the rowset list
        /// </summary>
        //
        public void Refresh()
        {
            // Nothing is refreshed until SetModule has supplied both names.
            if (m_strSysName != null  && m_strModName != null)
            {
                this.ReadRowsetList(true);

                // Refresh all lists
                foreach(object obj in this.Values)
                {
                    // Values are null for rowsets whose fields were never requested, so only field
                    // lists already built get refreshed.
                    SCFldList flist = obj as SCFldList;
                    if (flist != null)
                        flist.Refresh();
                }
            }
        }

        /// <summary>
        /// Provides the system name
        /// </summary>
        //
        public string SystemName
        {
            get { return m_strSysName; }
        }

        /// <summary>
        /// Provides the module name
        /// </summary>
        //
        public string ModuleName
        {
            get { return m_strModName; }
        }

        /// <summary>
        /// Return the field list for a particular rowset
        /// </summary>
        /// <param name="strRowsetName">Rowset Name</param>
        //
        public SCFldList GetFieldList(string strRowsetName)
        {
            int iIdx;
            SCFldList flist;

            // Rowset exit?
            iIdx = this.IndexOfKey(strRowsetName);
            // IndexOfKey returns -1 for an unknown rowset, and the caller then receives null.
            if (iIdx != -1)
            {
                // Retrieve the field list
                flist = this.GetByIndex(iIdx) as SCFldList;
                if (flist == null)
                {
                    // The field list is built on first request and cached in the slot that held
                    // null. The constructor runs the query immediately.
                    flist = new SCFldList(m_conn, m_strSysName, m_strModName, strRowsetName);
                    this.SetByIndex(iIdx, flist);
                }
            }
            else
            {
                flist = null;
            }

            return flist;
        }

        /// <summary>
        /// Check wether a field exists in a particular rowset
        /// </summary>
        /// <param name="strRowsetName"></param>
        /// <param name="strFldName"></param>
        /// <returns></returns>
        //
        public bool IsFieldExist(string strRowsetName, string strFldName)
        {
            SCFldList flist;

            // Check fields
            flist = GetFieldList(strRowsetName);
            // An unknown rowset is reported as having no such field instead of throwing.
            if (flist == null)
            {
                return false;
            }

            // Check field name
            return flist.ContainsKey(strFldName);
        }

        /// <summary>
        /// Retrieve a list of rowset separated by comma
        /// </summary>
        /// <returns></returns>
        //
        public string GetChoiceList()
        {
            // Fill in the table
            string[] strList = new string[this.Keys.Count];
            Keys.CopyTo(strList, 0);

            // Return the comma string
            return String.Join(",", strList);
        }
    }
    #endregion

    #region class SCMultiLangHandler

    /// <summary>
    /// Description résumée de SCMultiLangHandler.
    /// </summary>
    public class SCMultiLangHandler : System.IDisposable
    {
        /// <summary>
        /// Objet d'application
        /// </summary>
        private Application         m_app;
        /// <summary>
        /// Champ de définition du rowset
        /// </summary>
        private DalteRiaField          m_fldCtlDefinedLang;
        /// <summary>
        /// Liste de langues restantes
        /// </summary>
        private DalteRia.ChoiceList m_lstRemainingLang;
        /// <summary>
        /// Liste de langues dont les détails sont obligatoires
        /// </summary>
        private DalteRia.ChoiceList m_lstMandatoryLang;
        /// <summary>
        /// Langue noeud dans l'arbre
        /// </summary>
        private RowsetTreeDefNodeHandler scNodeLanguage;
        private string m_strNewLangCode;
        /// <summary>
        /// Evenement sélection langue
        /// </summary>
        private RowsetTreeDefNodeHandler.LineSelectedEventHandler evLangLineSelected;
        private RowsetTreeDefNodeHandler.ExecuteCmdEventHandler evLangBeforeExecuteCmd;
        private RowsetTreeDefNodeHandler.ExecuteCmdEventHandler evLangAfterExecuteCmd;
        private System.EventHandler evDefLangSelectedIndexChanged;
        private string m_strLastLangDeleted;

        public SCMultiLangHandler(
            Application             app,
            RowsetTreeDefNodeHandler scNodeLanguage,
            DalteRiaField              fldCtlDefLang,
            DalteRia.ChoiceList      lstMandatoryLang)
        {
            m_app = app;

            // Initialisation de la liste des langues
            this.scNodeLanguage = scNodeLanguage;
            this.m_fldCtlDefinedLang = fldCtlDefLang;
            // The defined-language list starts out empty. It is filled by BuildLangList, which
            // callers must invoke after construction.
            this.m_fldCtlDefinedLang.FieldDef.ChoiceList.List = "";

            this.m_lstMandatoryLang = lstMandatoryLang;

            // tmp var
            this.m_lstRemainingLang = m_app.CreateChoiceList(ChoiceType.CT_Mixed);

            // Evenements
            this.evLangLineSelected = new RowsetTreeDefNodeHandler.LineSelectedEventHandler (OnLangLineSelected);
            // Each handler is kept in a field so that Dispose can detach that exact delegate and
            // clear the field. A second Dispose then detaches nothing.
            this.scNodeLanguage.LineSelected += this.evLangLineSelected;

            this.evDefLangSelectedIndexChanged = new EventHandler(OnDefLangSelectedIndexChanged);
            this.m_fldCtlDefinedLang.SelectedIndexChanged += evDefLangSelectedIndexChanged;

            this.evLangBeforeExecuteCmd = new RowsetTreeDefNodeHandler.ExecuteCmdEventHandler(OnLangBeforeExecuteCmd);
            this.scNodeLanguage.BeforeExecuteCmd += this.evLangBeforeExecuteCmd;

            this.evLangAfterExecuteCmd = new RowsetTreeDefNodeHandler.ExecuteCmdEventHandler(OnLangAfterExecuteCmd);
            this.scNodeLanguage.AfterExecuteCmd += this.evLangAfterExecuteCmd;

            // Aucune langue supprimée pour l'instant
            m_strLastLangDeleted = "";
        }

        /// <summary>
        /// Dispose objects, remove events
        /// </summary>
        //
        public void Dispose()
        {
            // Supprime les événements
            if (this.evLangLineSelected != null)
            {
                this.scNodeLanguage.LineSelected -= this.evLangLineSelected;
                this.evLangLineSelected = null;
            }

            if (this.evDefLangSelectedIndexChanged != null)
            {
                this.m_fldCtlDefinedLang.SelectedIndexChanged -= this.evDefLangSelectedIndexChanged;
                this.evDefLangSelectedIndexChanged = null;
            }

            if (this.evLangBeforeExecuteCmd != null)
            {
                this.scNodeLanguage.BeforeExecuteCmd -= this.evLangBeforeExecuteCmd;
                this.evLangBeforeExecuteCmd = null;
            }

            if (this.evLangAfterExecuteCmd != null)
            {
                this.scNodeLanguage.AfterExecuteCmd -= this.evLangAfterExecuteCmd;
                this.evLangAfterExecuteCmd = null;
            }
        }

        /// <summary>
        /// Retourne la langue courante
        /// </summary>
        public string CurrentLanguage
        {
            get
            {
                Field fld;
                string lang = string.Empty;
                if (this.scNodeLanguage != null && this.scNodeLanguage.Rowset != null)
                {
                    fld = this.scNodeLanguage.Rowset.Fields["LANGUE"];
                    // An empty string is returned when there is no rowset or the LANGUE field is
                    // null. Callers treat the empty string as "no language".
                    if (!fld.IsNull())
                    {
                        lang = fld.Value;
                    }
                }
                return lang;
            }
        }

        #region Méthodes internes

        /// <summary>
        /// Construit la liste des langues suivant le contexte courant car elle peut avoir changé suite aux actions
        /// </summary>
        public void BuildLangList()
        {
            BuildLangList(m_fldCtlDefinedLang.FieldDef.ChoiceList, m_lstRemainingLang, false);
            // The list must be rebuilt before the current language is selected, because
            // SelectCurLang only selects codes that are present in the rebuilt list.
            SelectCurLang();
        }

        /// <summary>
        /// Construit la liste des langues
        /// </summary>
        /// <param name="lstDefinedLang">Liste des langues définies résultante</param>
        /// <param name="lstRemainLang">Liste des langues restantes résultante</param>
        /// <param name="bIgnoreDel">Ignore les lignes supprimés</param>
        private void BuildLangList(
            DalteRia.ChoiceList lstDefinedLang,
            DalteRia.ChoiceList lstRemainLang,
            bool bIgnoreDel)
        {
            Rowset rst = scNodeLanguage.Rowset;
            FieldDef fdefLang = scNodeLanguage.RowsetTreeDefNode.RowsetDef.FieldDefs["LANGUE"];
            DalteRia.ChoiceList lstLangDesc = fdefLang.ChoiceList;

            // Au début on a aucune langue manquante obligatoire
            lstDefinedLang.List = "";

            // Récupération des langues définies dans le rowset
            if (rst != null)
            {
                // Walking the lines with SelectLine moves the rowset's current line. The saved
                // index lets the loop restore it, and -1 means no line was current.
                int     iSav = rst.CurrentLine;     // On sauvegarde la ligne courante
                int     iIdx;
                string  code;
                string  desc;

                // On ajoute les langues disponibles
                int count = 0;
                for (int i=0; i<rst.LineCount; i++)
                {
                    rst.SelectLine(i, false, false);
                    // When bIgnoreDel is false, lines marked deleted still count as defined
                    // languages. ValidateLangInfo passes true so that a deleted language cannot
                    // satisfy a mandatory one.
                    if ((bIgnoreDel == false) || (rst.LineState != LineState.LS_Deleted))
                    {
                        code = rst.Fields[fdefLang.Name].Value;
                        iIdx = lstLangDesc.FindCode(code);
                        desc = lstLangDesc.GetDesc(iIdx);

                        // The language code is used as both key and value, paired with its
                        // description. The index count only advances for lines that are kept.
                        lstDefinedLang.AddChoice(code, code, desc, count++);
                    }
                }

                // On se remet sur la bonne ligne
                if ((iSav != -1) && (iSav != rst.CurrentLine))
                    rst.SelectLine(iSav, false, false);
            }

            // On retire les langues déjà prises
            if (lstRemainLang != null)
            {
                // The remaining list starts as every language the LANGUE field allows. The defined
                // languages are then excluded, so the add popup never offers a duplicate.
                lstRemainLang.List = lstLangDesc.List;
                lstRemainLang.MergeFrom(MergeType.MT_Exclude, lstDefinedLang);
            }
        }

        /// <summary>
        /// Sélection de la bonne langue suivant le noeud courant
        /// </summary>
        private void SelectCurLang()
        {
            string lang = CurrentLanguage;

            // Si la ligne possède une langue dans la liste des langues valides
            // on s'assure qu'elle est bien sélectionnée
            if (m_fldCtlDefinedLang.FieldDef.ChoiceList.FindCode(lang) != -1)
            {
                // SetValue is called only when the value actually differs, which avoids setting
                // the field again when the selection is already right.
                if (m_fldCtlDefinedLang.FieldDef.Value != lang)
                {
                    m_fldCtlDefinedLang.FieldDef.SetValue(lang, false, SetFieldOpt.SFO_None);
                }
            }
        }

        /// <summary>
        /// Valide la partie multi-langue
        /// </summary>
        public bool ValidateLangInfo()
        {
            bool bValid = true;
            Rowset rst = scNodeLanguage.Rowset;

            if (rst != null)
            {
                int iSav = rst.CurrentLine;
                DalteRia.ChoiceList lstMandDiff, lstDefDiff;

                // Contruit les listes différentielles
                lstMandDiff = m_app.CreateChoiceList(ChoiceType.CT_Mixed, m_lstMandatoryLang.List);
                lstDefDiff = m_app.CreateChoiceList(ChoiceType.CT_Mixed);
                BuildLangList(lstDefDiff, null, true);

                // Différence
                lstMandDiff.MergeFrom(MergeType.MT_Exclude, lstDefDiff);

                // Nécessite la validation
                if (lstMandDiff.List != string.Empty)
                {
                    bValid = false;

                    int  i;
                    string strMissingList = "";
                    for (i=0; i<lstMandDiff.Count; i++)
                    {
                        // Each missing language appears on its own line in lower case inside the
                        // formatted MISSING_LANGUAGES message.
                        strMissingList += lstMandDiff.GetDesc(i).ToLower() + "\n";
                    }

                    string strMsg = m_app.GetAtomText("MISSING_LANGUAGES", AtomType.AT_String);
                    strMsg = m_app.Tool.FormatMessage(strMsg, strMissingList);

                    // The problem is recorded as a caution in the application error list and
                    // attached to the rowset definition. The method itself never throws.
                    m_app.Errors.Add(0, ErrorLevel.EL_Caution, strMsg, rst.RowsetDef.Name, ObjType.OT_RowsetDef, rst.RowsetDef);
                }

                // Reset la pos à celle d'avant
                if ((bValid == true) && (iSav >= 0))
                {
                    rst.SelectLine(iSav);
                }
            }
            return bValid;
        }
        #endregion

        #region Evénements
        /// <summary>
        /// Sélection d'une ligne dans dans le noeud
        /// </summary>
        /// <param name="sender">Objet émetteur de l'événement</param>
        /// <param name="e">Arguments de l'événement</param>
        private void OnLangLineSelected(object sender, RowsetTreeDefNodeHandler.LineSelectedEventArgs e)
        {
            if (this.scNodeLanguage.Rowset != null)
            {
                SelectCurLang();
            }
        }

        private void OnDefLangSelectedIndexChanged(object sender, EventArgs e)
        {
            // Sélection de la langue sélectionnée
            Rowset rst = scNodeLanguage.Rowset;
            if (rst != null)
            {
                if (!this.m_fldCtlDefinedLang.FieldDef.IsNull)
                {
                    // Choosing a language in the combo moves the rowset to the line holding that
                    // language. RaiseAdjustState then refreshes the node state.
                    if (rst.FindValue(false, "LANGUE", m_fldCtlDefinedLang.FieldDef.Value) == RequestStatus.RS_Ok)
                    {
                        scNodeLanguage.RaiseAdjustState();
                    }
                    else
                    {
                        // The combo lists only languages read from this rowset, so a value that
                        // cannot be found makes the rowset and the list disagree. An exception is
                        // raised instead of leaving the selection unchanged.
                        throw new ApplicationException("Error");
                    }
                }
            }
        }

        private void OnLangBeforeExecuteCmd(object sender, RowsetTreeDefNodeHandler.ExecuteCmdEventArgs e)
        {
            DalteRia.ChoiceList lst;
            string currentCode, msg;
            string initSel = string.Empty;
            switch(e.Cmd)
            {
            case sdToolbarCmd.TCMD_Add:
            case sdToolbarCmd.TCMD_Duplicate:
                // Récup de toutes les langues possibles pour la combo
                lst = m_app.CreateChoiceList(ChoiceType.CT_Mixed, m_lstMandatoryLang.List);
                lst.MergeFrom(MergeType.MT_Exclude, m_fldCtlDefinedLang.FieldDef.ChoiceList);
                if (lst.Count > 0)
                {
                    initSel = lst.GetCode(0);
                }
                // The popup offers only the remaining languages. The chosen code is kept in a
                // field so that the after-command handler can write it onto the new line.
                m_strNewLangCode = m_lstRemainingLang.Popup(initSel, m_app.GetAtomText("TITLE_SELECT_LANGUAGE", AtomType.AT_Label), ChoiceCodeValueIndex.CCVI_Value);
                // An empty popup result means the user made no choice, so the add or duplicate is
                // cancelled.
                e.Cancel = (m_strNewLangCode == string.Empty);
                break;
            case sdToolbarCmd.TCMD_Delete:
                // On vient récupérer la langue actuelle qu'on note
                currentCode = this.CurrentLanguage;
                if (string.IsNullOrEmpty(currentCode))
                {
                    // A line with no language has nothing to check against the mandatory list, so
                    // the delete is cancelled.
                    e.Cancel = true;
                }
                else
                {
                    // Vérif que la langue supprimée n'est pas obligatoire
                    if (m_lstMandatoryLang.FindCode(currentCode) != -1)
                    {
                        msg = m_app.GetAtomText("UNABLE_TO_DELETE_LANGUAGE", AtomType.AT_String);
                        System.Windows.Forms.MessageBox.Show(msg, "Rep++ Studio", System.Windows.Forms.MessageBoxButtons.OK);
                        e.Cancel = true;
                    }
                    else
                    {
                        // On note la langue supprimée
                        m_strLastLangDeleted = this.m_fldCtlDefinedLang.FieldDef.Value;
                    }
                }
                break;
            }
        }

        private void OnLangAfterExecuteCmd(object sender, RowsetTreeDefNodeHandler.ExecuteCmdEventArgs e)
        {
            switch(e.Cmd)
            {
            case sdToolbarCmd.TCMD_Add:
            case sdToolbarCmd.TCMD_Delete:
            case sdToolbarCmd.TCMD_Duplicate:
                // Sélection de la langue sélectionnée
                FieldDef langField = this.scNodeLanguage.Rowset.RowsetDef.FieldDefs["LANGUE"];
                if (e.Cmd == sdToolbarCmd.TCMD_Add || e.Cmd == sdToolbarCmd.TCMD_Duplicate)
                {
                    // Only add and duplicate set the new line's language, using the code chosen in
                    // the before-command popup. After a delete, the field keeps whatever line is
                    // now current.
                    langField.Value = m_strNewLangCode;
                }
                // The lists are rebuilt so that the defined and remaining languages reflect the
                // line that was just added or removed.
                this.BuildLangList();

                // Inhibition temporaire de la sélection de la langue
                this.m_fldCtlDefinedLang.FieldDef.SetValue(langField.Value, false, SetFieldOpt.SFO_SkipEvent);
                break;
            }
        }

        #endregion

        #region Propriétés

        /// <summary>
        /// Retourne la dernière langue supprimée
        /// </summary>
        public string LastDeletedLanguage
        {
            get { return m_strLastLangDeleted; }
        }

        /// <summary>
        /// Retourne la liste des langues dont les détails sont obligatoires
        /// </summary>
        public DalteRia.ChoiceList MandatoryLanguagesList
        {
            get
            {
                return m_lstMandatoryLang;
            }
        }

        #endregion

        /// <summary>
        /// On refresh sélectionnant la bonne langue suivant les modifications qu'on a pu faire dans le code
        /// </summary>
        public void Refresh()
        {
            SelectCurLang();
        }
    }
    #endregion
}
