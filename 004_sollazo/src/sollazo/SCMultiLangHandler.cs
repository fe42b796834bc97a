/*
 * Keeps a language picker field in step with the language rowset of a tree node, and guards the
 * node's insert, replace and delete commands on that rowset. The constructor hooks four handlers
 * on the node and the picker, and Dispose unhooks them. Selecting a rowset line pushes that line's
 * language into the picker, picking in the picker moves the rowset to the matching line, and both
 * raise LanguageSelected. Before a command, a popup asks which language to add or substitute, or a
 * delete of a mandatory language is refused. After the command, the chosen code is written to the
 * line, a replaced duplicate line is removed and the lists are rebuilt.
 */
using System;
using System.Windows.Forms;
using System.Collections;

using DalteRia;
using DalteRia.Framework.Window;

namespace sollazo 
{
    /// <summary>
    /// Dispose must be called so that the node and the picker field stop holding delegates that
    /// point to this instance.
    /// </summary>
    public class SCMultiLangHandler : IDisposable
    {
        // *************************      Members      ************************
        private const string LANGUE_FLDNAME = "LANGUE";

        private DalteRia.Application m_app;
        /// <summary>
        /// Picker field whose FieldDef choice list holds the languages present in the rowset.
        /// BuildLangList rebuilds that list from the rowset lines.
        /// </summary>
        private DalteRiaField m_fldCtlDefinedLang;
        /// <summary>
        /// Languages in the field definition's full choice list that are not yet on any rowset
        /// line. The insert popup offers these, and the replace popup appends them.
        /// </summary>
        private ChoiceList m_lstRemainingLang;
        /// <summary>
        /// Supplied by the caller. These codes are required by ValidateLangInfo, preselected by the
        /// popups and refused by delete.
        /// </summary>
        private ChoiceList m_lstMandatoryLang;
        private RowsetTreeDefNodeHandler m_scNodeLanguage;
        /// <summary>
        /// Code chosen in the Before handler's popup and written to the line in the After handler,
        /// so the After handler depends on the Before handler having run first.
        /// </summary>
        private string m_strNewLangCode;
        /// <summary>
        /// The delegates are kept in fields so that Dispose removes the same instances that were
        /// added.
        /// </summary>
        private RowsetTreeDefNodeHandler.LineSelectedEventHandler m_evLangLineSelected;
        private RowsetTreeDefNodeHandler.ExecuteCmdEventHandler m_evLangBeforeExecuteCmd;
        private RowsetTreeDefNodeHandler.ExecuteCmdEventHandler m_evLangAfterExecuteCmd;
        private EventHandler m_evDefLangSelectedIndexChanged;
        /// <summary>
        /// Picker value recorded when a delete passes the Before checks. It is exposed through
        /// LastDeletedLanguage.
        /// </summary>
        private string m_strLastLangDeleted;

        // *************      Constructor / Destructor          *****************

        public SCMultiLangHandler(DalteRia.Application app, 
                RowsetTreeDefNodeHandler scNodeLanguage, 
                DalteRiaField fldCtlDefLang, 
                ChoiceList lstMandatoryLang)
        {
            m_app = app;
            m_scNodeLanguage = scNodeLanguage;
            m_fldCtlDefinedLang = fldCtlDefLang;
            // Clears the picker choices. They stay empty until BuildLangList or an After-command
            // handler fills them.
            m_fldCtlDefinedLang.FieldDef.ChoiceList.List = "";
            m_lstMandatoryLang = lstMandatoryLang;
            // Starts empty and is filled from the full list by BuildLangList.
            m_lstRemainingLang = m_app.CreateChoiceList(ChoiceType.CHOICE_TYPE_STRING);
            m_evLangLineSelected = new RowsetTreeDefNodeHandler.LineSelectedEventHandler(OnLangLineSelected);
            m_scNodeLanguage.LineSelected += m_evLangLineSelected;

            m_evDefLangSelectedIndexChanged = new EventHandler(OnDefLangSelectedIndexChanged);
            m_fldCtlDefinedLang.SelectedIndexChanged += m_evDefLangSelectedIndexChanged;

            m_evLangBeforeExecuteCmd = new RowsetTreeDefNodeHandler.ExecuteCmdEventHandler(OnLangBeforeExecuteCmd);
            m_scNodeLanguage.BeforeExecuteCmd += m_evLangBeforeExecuteCmd;

            m_evLangAfterExecuteCmd = new RowsetTreeDefNodeHandler.ExecuteCmdEventHandler(OnLangAfterExecuteCmd);
            m_scNodeLanguage.AfterExecuteCmd += m_evLangAfterExecuteCmd;

            m_strLastLangDeleted = "";
        }

        public void Dispose()
        {
            // Each handler is removed at most once, and nulling the fields makes a second Dispose
            // call do nothing.
            if (m_evLangLineSelected != null)
            {
                m_scNodeLanguage.LineSelected -= m_evLangLineSelected;
                m_evLangLineSelected = null;
            }
            if (m_evDefLangSelectedIndexChanged != null)
            {
                m_fldCtlDefinedLang.SelectedIndexChanged -= m_evDefLangSelectedIndexChanged;
                m_evDefLangSelectedIndexChanged = null;
            }
            if (m_evLangBeforeExecuteCmd != null)
            {
                m_scNodeLanguage.BeforeExecuteCmd -= m_evLangBeforeExecuteCmd;
                m_evLangBeforeExecuteCmd = null;
            }
            if (m_evLangAfterExecuteCmd != null)
            {
                m_scNodeLanguage.AfterExecuteCmd -= m_evLangAfterExecuteCmd;
                m_evLangAfterExecuteCmd = null;
            }
        }

        // *****************      Multi-lang handler events         ******
        public event EventHandler LanguageSelected;

        // ******************      Properties       ***************

        // ---------------------------------------------------------------------------
        /// <summary>
        /// Retourne le code du langage actuellement selectionne
        /// </summary>
        // ---------------------------------------------------------------------------
        public string CurrentLanguage
        {
            get
            {
                Field fldCurrentLangue;
                string strCurrentLang = String.Empty;

                // Returns an empty string when the node has no rowset or when the current line's
                // LANGUE field is null.
                if (m_scNodeLanguage != null && m_scNodeLanguage.Rowset != null)
                {
                    fldCurrentLangue = m_scNodeLanguage.Rowset.Fields["LANGUE"];
                    if (!fldCurrentLangue.IsNull())
                    {
                        strCurrentLang = fldCurrentLangue.Value;
                    }
                }
                return (strCurrentLang);
            }
        }

        // *************************      Methods      ************************
        public void BuildLangList()
        {            
            // With bIgnoreDel false, lines in deleted state still count, so a language pending
            // deletion stays in the picker and out of the remaining list.
            BuildLangList(m_fldCtlDefinedLang.FieldDef.ChoiceList, 
                            m_lstRemainingLang, false);

            // Then aligns the picker with the rowset's current line.
            SelectCurLang();
        }

        // ***********************      Private methods     ************************

        // ---------------------------------------------------------------------------
        /// <summary>
        /// Construit les listes de langage introduits / 
        /// Ces liste sont vident au debut et alimenter au fur et a mesure
        /// 
        /// </summary>
        // ---------------------------------------------------------------------------
        private void BuildLangList(ChoiceList lstDefinedLang, ChoiceList lstRemainLang, bool bIgnoreDel)
        {
            Rowset rsLangage = m_scNodeLanguage.Rowset;
            // The full language list comes from the field definition, so it is available even when
            // the rowset is null.
            RowsetDef rsdefLangage = m_scNodeLanguage.RowsetTreeDefNode.RowsetDef;
            FieldDef fdefLangage = rsdefLangage.FieldDefs[LANGUE_FLDNAME];
            ChoiceList lstAllLang = fdefLangage.ChoiceList;

            // The output list is cleared first. With a null rowset it stays empty, and the
            // remaining list then receives the whole full list.
            lstDefinedLang.List = String.Empty;

            if (rsLangage != null)
            {
                // The scan moves the current line, so the original position is saved and restored
                // afterwards. A value of -1 means there was no current line, and the restore is
                // skipped.
                int intOrigLinePos = rsLangage.CurrentLine;

                int intAllLangPos;
                string strCurLang;
                string strCurDesc;
                int intNewPos = 0;

                for (int intLine = 0; intLine < rsLangage.LineCount; intLine++)
                {
                    rsLangage.SelectLine(intLine, false, false);
                    // When bIgnoreDel is true, deleted-state lines are skipped. When it is false,
                    // every line is read.
                    if (!bIgnoreDel || rsLangage.LineState != LineState.LineStateDeleted)
                    {
                        strCurLang = rsLangage.Fields[fdefLangage.Name].Value;
                        // The description is taken from the full list by looking up the line's
                        // code there.
                        intAllLangPos = lstAllLang.FindCode(strCurLang);
                        strCurDesc = lstAllLang.GetDesc(intAllLangPos);

                        // Each code is added only once and appended at intNewPos, so the list
                        // follows the line order. For example, lines FR, EN, FR give FR at 0 and
                        // EN at 1.
                        if (lstDefinedLang.FindCode(strCurLang) == -1)
                        {
                            lstDefinedLang.AddChoice(strCurLang, strCurLang, strCurDesc, intNewPos);
                            ++intNewPos;
                        }
                    }
                }
                //
                // replacer positionnement dans le rowset principale
                //
                if (intOrigLinePos != - 1 && intOrigLinePos != rsLangage.CurrentLine)
                {
                    rsLangage.SelectLine(intOrigLinePos, false, false);
                }
                
            }
            if (lstRemainLang != null)
            {
                // The full list is copied, then merged with the defined list using
                // RemoveFromListByToList. For example, a full list of FR, EN, DE with FR and EN
                // defined leaves DE.
                lstRemainLang.List = lstAllLang.List;
                lstRemainLang.MergeFrom(MergeTypeWithSort.RemoveFromListByToList, lstDefinedLang);
            }
        }

        private void SelectCurLang()
        {
            string strCurLang = CurrentLanguage;
            // The picker is set only when the current code is one of its choices and differs from
            // its value. An empty or unlisted code leaves the picker unchanged.
            if (m_fldCtlDefinedLang.FieldDef.ChoiceList.FindCode(strCurLang) != -1)
            {
                if (m_fldCtlDefinedLang.FieldDef.Value != strCurLang)
                {
                    m_fldCtlDefinedLang.FieldDef.SetValue(strCurLang, false, SetFieldOpt.Normal);
                }
            }
        }

        /// <summary>
        /// Returns false and adds one validation error naming the missing languages when a
        /// mandatory code is absent from the undeleted lines. Otherwise it returns true.
        /// </summary>
        public bool ValidateLangInfo()
        {
            bool bValid = true;
            Rowset rsLanguage = m_scNodeLanguage.Rowset;

            // the texts of a line deleted (a rowset's field removed) go with it: no language is missing
            if (rsLanguage != null && (rsLanguage.FatherRowset == null || rsLanguage.FatherRowset.LineState != LineState.LineStateDeleted))
            {
                int intOrigPos = rsLanguage.CurrentLine;
                // Starts from a copy of the mandatory list and removes the codes found on lines
                // not in deleted state. For example, mandatory FR and EN with lines FR and a
                // deleted EN leaves EN missing.
                ChoiceList lstMissingLang = m_app.CreateChoiceList(ChoiceType.CHOICE_TYPE_STRING, m_lstMandatoryLang.List);
                ChoiceList lstDefLang = m_app.CreateChoiceList(ChoiceType.CHOICE_TYPE_STRING);
                BuildLangList(lstDefLang, null, true);
                lstMissingLang.MergeFrom(MergeTypeWithSort.RemoveFromListByToList, lstDefLang);

                if (lstMissingLang.List != String.Empty)
                {
                    bValid = false;
                    int intLangPos;
                    string strMsgText;
                    string strMissingLangDesc = String.Empty;

                    // Descriptions are lowercased and joined, each followed by a newline, then
                    // formatted into the MISSING_LANGUAGES message text.
                    for (intLangPos = 0; intLangPos < lstMissingLang.Count; intLangPos++)
                    {
                        strMissingLangDesc += lstMissingLang.GetDesc(intLangPos).ToLower() + "\n";
                    }

                    strMsgText = m_app.GetAtomText("MISSING_LANGUAGES", AtomType.Message);

                    strMsgText = m_app.Tool.FormatMessage(strMsgText, new object[] { strMissingLangDesc });
                    m_app.Errors.Add(0, ErrorLevel.EL_VALIDATION_ERROR,
                                    strMsgText,
                                    rsLanguage.RowsetDef.Name,
                                    ObjType.otyRowsetDef, rsLanguage.RowsetDef);
                }

                // The saved line is reselected only when validation passed and a line was current.
                if (bValid && intOrigPos >= 0)
                {
                    rsLanguage.SelectLine(intOrigPos);
                }
            }             
            return(bValid);
        }

        /// <summary>
        /// Raised both when the picker follows a rowset line and when the rowset follows the
        /// picker.
        /// </summary>
        protected virtual void OnLanguageSelected()
        {
            if (LanguageSelected != null)
            {
                LanguageSelected(this, EventArgs.Empty);
            }
        }

        // ***********************      Private events     ************************
        private void OnLangLineSelected(object sender, RowsetTreeDefNodeHandler.LineSelectedEventArgs e)
        {
            // Line selections are ignored while the node has no rowset.
            if (m_scNodeLanguage.Rowset != null)
            {
                SelectCurLang();
                OnLanguageSelected();
            }
        }

        // ---------------------------------------------------------------------------
        /// <summary>
        /// Evenement qui surveille les modification du langue faites dans la combo 
        /// box langue.
        /// On selectionne le bon enregistrement dans le rowset et on rafraichit l'ecran
        /// </summary>
        // ---------------------------------------------------------------------------
        private void OnDefLangSelectedIndexChanged(object sender, EventArgs e)
        {
            Rowset rsLangage = m_scNodeLanguage.Rowset;
            
            // Nothing happens when there is no rowset or the picker value is null.
            if (rsLangage != null && m_fldCtlDefinedLang.FieldDef.IsNull == false)
            {
                // A FindValue result of 0 is taken as the match. The node is then told to adjust
                // its state before listeners are notified, and any other result throws.
                if (rsLangage.FindValue(false, LANGUE_FLDNAME, m_fldCtlDefinedLang.FieldDef.Value) == 0)
                {
                    m_scNodeLanguage.RaiseAdjustState();
                    OnLanguageSelected();                    
                }
                else
                {
                    throw new ApplicationException("Error");
                }
            }
        }

        /// <summary>
        /// Returns the first mandatory code not yet in the picker list, or an empty string when all
        /// are present. For example, mandatory FR and EN with a picker holding FR returns EN. The
        /// temporary list is disposed by the using block.
        /// </summary>
        private string GetFirstMandatoryLangCode()
        {
            string strCode = String.Empty;
            using (ChoiceList lstMissingLang = m_app.CreateChoiceList(ChoiceType.CHOICE_TYPE_STRING, m_lstMandatoryLang.List))
            {                
                lstMissingLang.MergeFrom(MergeTypeWithSort.RemoveFromListByToList, m_fldCtlDefinedLang.FieldDef.ChoiceList);
                if (lstMissingLang.Count > 0)
                {
                    strCode = lstMissingLang.GetCode(0);
                }
            }
            return(strCode);
        }

        // ---------------------------------------------------------------------------
        /// <summary>
        /// Si equ on est en mode Add on affiche la liste de langue restante 
        /// ( langue qui ne se trouve pas encore dans la base )
        /// 
        /// </summary>
        // ---------------------------------------------------------------------------
        private void OnLangBeforeExecuteCmd(object sender, 
                RowsetTreeDefNodeHandler.ExecuteCmdEventArgs e)
        {
            int intLangIndex;
            int intLangPos = -1;
            ChoiceList lstDefinedLang;
            FieldDef fdefLangage;
            string strLangCode;
            string strLangDesc;
            string strMsgTextError;
            string strCurLang;

            switch(e.Cmd)
            {
                // Before Add command                
                case sdToolbarCmd.CMD_INSERT:
                    // Insert shows a popup over the remaining languages, preselecting the first
                    // missing mandatory one. An empty answer cancels the insert.
                    m_strNewLangCode = m_lstRemainingLang.Popup(GetFirstMandatoryLangCode(), 
                                        m_app.GetAtomText("TITLE_SELECT_LANGUAGE", AtomType.SQLCOMMAND), 
                                        ChoiceCodeValueIndex.NoChange);
                    e.Cancel = (m_strNewLangCode == String.Empty);
                    break;

                // Before Replace command
                case sdToolbarCmd.Replace:
                    //
                    // Ajouter tous les langages qui peuvent etre ajouter
                    //
                    fdefLangage = m_scNodeLanguage.Rowset.RowsetDef.FieldDefs[LANGUE_FLDNAME];
                    // Replace builds its popup from a copy of the picker list. The current line's
                    // language is dropped, and every other defined language is re-added at its
                    // index with " *" appended to its description.
                    lstDefinedLang = m_app.CreateChoiceList(ChoiceType.CHOICE_TYPE_STRING, m_fldCtlDefinedLang.FieldDef.ChoiceList.List);
                    ChoiceList lstRemainLang = m_app.CreateChoiceList(ChoiceType.CHOICE_TYPE_STRING, fdefLangage.ChoiceList.List);

                    for (intLangIndex = 0; intLangIndex < lstDefinedLang.Count; intLangIndex++)
                    {
                        if (lstDefinedLang.GetCode(intLangIndex) == CurrentLanguage)
                        {
                            intLangPos = intLangIndex;
                        }
                        else
                        {
                            strLangCode = lstDefinedLang.GetCode(intLangIndex);
                            strLangDesc = lstDefinedLang.GetDesc(intLangIndex);
                            lstDefinedLang.RemoveChoice(intLangIndex);
                            lstDefinedLang.AddChoice(String.Empty, strLangCode, strLangDesc + " *", intLangIndex);
                        }
                    }
                    // The current language is removed only after the loop.
                    if (intLangPos != -1)
                    {
                        lstDefinedLang.RemoveChoice(intLangPos);
                    }
                    
                    // Languages not yet defined are appended after the starred ones.
                    lstDefinedLang.MergeFrom(MergeTypeWithSort.AppendUniqueToList, m_lstRemainingLang);

                    m_strNewLangCode = lstDefinedLang.Popup(GetFirstMandatoryLangCode(), 
                                        m_app.GetAtomText("TITLE_SELECT_LANGUAGE", AtomType.SQLCOMMAND), 
                                        ChoiceCodeValueIndex.NoChange);

                    // A starred choice means that language already has a line, so the user is
                    // asked to confirm with No as the default, and No cancels. Otherwise only an
                    // empty choice cancels.
                    if (!String.IsNullOrEmpty(m_strNewLangCode) && 
                            lstDefinedLang.GetDesc(lstDefinedLang.FindCode(m_strNewLangCode)).IndexOf('*') != -1)
                    {
                        if (MessageBox.Show(
                                m_app.GetAtomText("txtAskForReplaceLanguage", AtomType.SQLCOMMAND),
                                m_app.GetAtomText("txtPrgTitle", AtomType.SQLCOMMAND),
                                MessageBoxButtons.YesNo,
                                MessageBoxIcon.Exclamation,
                                MessageBoxDefaultButton.Button2) == DialogResult.No)
                        {
                           e.Cancel = true;
                        }
                    }
                    else
                    {
                        e.Cancel = (m_strNewLangCode == String.Empty);
                    }
                    break;                    

                // Delete command
                case sdToolbarCmd.sdDELETE_LINE:
                    // Delete is cancelled silently when there is no current language, and with a
                    // message when the language is mandatory. Otherwise the picker value is
                    // recorded as the last deleted language.
                    strCurLang = CurrentLanguage;
                    if (String.IsNullOrEmpty(strCurLang))
                    {
                        e.Cancel = true;
                    }
                    else if (m_lstMandatoryLang.FindCode(strCurLang) != -1)
                    {
                        strMsgTextError = m_app.GetAtomText("UNABLE_TO_DELETE_LANGUAGE", AtomType.Message);
                        MessageBox.Show(strMsgTextError, "Rep++ Studio", 
                                                MessageBoxButtons.OK);
                        e.Cancel = true;
                    }
                    else
                    {
                        m_strLastLangDeleted = m_fldCtlDefinedLang.FieldDef.Value;
                    }
                    break;
            }
        }

        private int FindDuplicateLang(Rowset rs)
        {
            Field fld;
            string strLangCode;
            int intRs1dup = -1;
            if (rs != null && rs.LineCount > 0)
            {
                fld = rs.Fields[LANGUE_FLDNAME];
                strLangCode = fld.Value;
                // The loop stops at the first match, because it runs only while intRs1dup is -1.
                for (int i = 0; i < rs.LineCount && intRs1dup == -1; i++)
                {
                    if (i != rs.CurrentLine)
                    {
                        if (fld.GetValue(i, false) == strLangCode)
                        {
                            intRs1dup = i;
                        }
                    }
                }
            }
            return (intRs1dup);
        }

        /// <summary>
        /// Each primary key field yields a name followed by Order.Ascending, e.g. two key fields give
        /// four entries.
        /// </summary>
        private object[] GetSortArrayPK(RowsetDef rsDef)
        {
            ArrayList arrPkFlds = new ArrayList();
            // Entries follow the order of rsDef.FieldDefs, and a definition with no primary key
            // fields yields an empty array.
            foreach (FieldDef fdef in rsDef.FieldDefs)
            {
                if (fdef.IsPrimaryKey)
                {
                    arrPkFlds.AddRange(new object[]{fdef.Name, Order.Ascending});
                }
            }
            return(arrPkFlds.ToArray());
        }

        /// <summary>
        /// Sets every line to insert state. The line position is saved before the loop and restored
        /// after it.
        /// </summary>
        private void ResetRowsetToNewState(Rowset rs)
        {
            rs.SaveLinePos();
            for(int i=0; i < rs.LineCount; i++)
            {
                rs.SelectLine(i, true, false);
                rs.LineState = LineState.LineState_Insert;
            }
            rs.RestoreLinePos(true);
        }

        /// <summary>
        /// For each source line, a blank line is added to the destination, only its primary key
        /// fields are copied, its state is set to normal, and the line is deleted. The destination
        /// thus gains one deleted-state line per source line.
        /// </summary>
        private void AppendRowsetToDeleteInDB(Rowset rsSrc, Rowset rsDest)
        {
            rsDest.SaveLinePos();
            for (int i = 0; i < rsSrc.LineCount; i++)
            {
                rsDest.AddBlankLine(true);
                rsSrc.SelectLine(i, true, false);
                rsDest.CopyLineFrom(rsSrc, CopyFieldOpt.PrimaryKeyOnly, true);
                rsDest.LineState = LineState.LineStateNormal;
                rsDest.DeleteLine();
            }
            rsDest.RestoreLinePos(true);
        }

        //---------------------------------------------------------------
        /// <summary>
        /// Au after apsse au mode modify
        /// on passe le rowset en question en non modifier
        /// on passe la ligne en insert ou en modif selon ce qui a été fait avant
        /// </summary>
        //---------------------------------------------------------------
        private void OnLangAfterExecuteCmd(object sender,
                    RowsetTreeDefNodeHandler.ExecuteCmdEventArgs e)
        {
            // All three commands end the same way: the lists are rebuilt and the picker is set to
            // the current line's language.
            switch (e.Cmd)
            {
                case sdToolbarCmd.CMD_INSERT:
                case sdToolbarCmd.sdDELETE_LINE:
                case sdToolbarCmd.Replace:
                    Rowset rsLangage = m_scNodeLanguage.Rowset;
                    Rowset rsChild1, rsChild2;
                    FieldDef fdefLangage = rsLangage.RowsetDef.FieldDefs[LANGUE_FLDNAME];
                    if (e.Cmd == sdToolbarCmd.CMD_INSERT ||
                        e.Cmd == sdToolbarCmd.Replace)
                    {
                        // Writes the code picked in the Before handler into the inserted or
                        // replaced line.
                        fdefLangage.Value = m_strNewLangCode;
                        if (e.Cmd == sdToolbarCmd.Replace)
                        {
                            
                            // After a replace, another line may already carry the picked code.
                            int intRs1dup = FindDuplicateLang(rsLangage);
                            if( intRs1dup != - 1)
                            {
                                LineState ls =rsLangage.ThisLineState(intRs1dup);
                                // When the duplicate line is not in insert state, every child
                                // rowset of the current line is set to insert. For each child of
                                // the duplicate line, a deleted-state line with its keys is
                                // appended.
                                if (rsLangage.ChildRowsets.Count > 0 &&
                                    ls != LineState.LineState_Insert)
                                {
                                    for (int ichild = 0; ichild < rsLangage.ChildRowsets.Count; ichild++)
                                    {
                                        rsChild1 = rsLangage.ChildRowsets[ichild];
                                        rsChild2 = rsLangage.GetChild(ichild, intRs1dup, true, true);
                                        ResetRowsetToNewState(rsChild1);
                                        AppendRowsetToDeleteInDB(rsChild2, rsChild1);
                                    }
                                }
                                // The duplicate line is removed between saving and restoring the
                                // position. The current line then becomes insert if the duplicate
                                // was an insert, and modified otherwise.
                                rsLangage.SaveLinePos();
                                rsLangage.SelectLine(intRs1dup, true, false);
                                rsLangage.RemoveLine();
                                rsLangage.RestoreLinePos(true);
                                rsLangage.LineState = ls == LineState.LineState_Insert? LineState.LineState_Insert: LineState.LS_Modified;
                                m_scNodeLanguage.RaiseAdjustState();
                            }
                        }
                    }
                    BuildLangList();
                    // The picker is set with SetFieldOpt.NoEvent after the lists have been
                    // rebuilt.
                    m_fldCtlDefinedLang.FieldDef.SetValue(fdefLangage.Value, false, SetFieldOpt.NoEvent);
                    break;
            }
        }

        #region Public read-only Properties 

        /// <summary>
        /// Empty until a delete has passed the Before-command checks.
        /// </summary>
        public string LastDeletedLanguage
        {
            get { return (m_strLastLangDeleted); }
        }

        public ChoiceList MandatoryLanguagesList
        {
            get { return (m_lstMandatoryLang); }
        }
        #endregion

        /// <summary>
        /// Re-aligns the picker with the rowset's current line, without rebuilding the lists or
        /// raising LanguageSelected.
        /// </summary>
        public void Refresh()
        {
            SelectCurLang();
        }
    }
}
