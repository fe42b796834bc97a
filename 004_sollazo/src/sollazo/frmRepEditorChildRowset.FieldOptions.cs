/*
 * Runs the field-options part of the rowset editor form. It opens the SQL command editor, shows
 * the system-language values for the prompt, default answer and help text with a menu to copy
 * them, hides option controls tagged for hiding, and builds join or choice-list SQL commands from
 * table relationships. It also keeps the tri-state searchable checkbox and the bit flags in the
 * QUSTATEROWSET field in step, in both directions. The shared m_bLoadFieldOption flag makes sure a
 * write on one side does not echo back to the other. OnFldChange sends field Leave events to the
 * code that refreshes prompt texts, info icons and the checkbox.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DalteRia;
using DalteRia.Framework.Window;
using DalteRia.Toolkit;
using DalteRia.Toolkit.Window;

namespace sollazo
{
    public sealed partial class frmRepEditorChildRowset : frmRepEditorChild
    {
        #region Methods
        #region User Events
        /// <summary>
        /// If the definition has unsaved changes, the current field is validated first, and a
        /// validation error blocks the editor. The editor dialog is shown only when it reports
        /// IsValid; otherwise an error box is shown instead.
        /// </summary>
        private void btnSqlCmds_Click(object sender, EventArgs e)
        {
            frmSqlCmdsEditor sqlCmdEditor;
            bool bEditSqlCmd = true;
            // An unmodified definition skips validation and goes straight to the editor.
            if (this.m_rowsetDef.IsModified)
            {
                string error = this.m_rowsetDef.rsRowsetField.ValidateFieldState();
                if (!string.IsNullOrEmpty(error))
                {
                    MessageBox.Show(HierarchyTranslator.ReplaceTagByDescription(
                                m_app.GetAtomText(error, AtomType.ErrorMessage), frmMain.UseOldHierarchy));
                    bEditSqlCmd = false;
                }
            }
            if (bEditSqlCmd)
            {
                using (sqlCmdEditor = new frmSqlCmdsEditor(this, m_rowsetDef, m_bReadOnlyEditor, HierarchyTranslator, this.RepositoryEditor.ConfigHelper))
                {
                    if (sqlCmdEditor.IsValid)
                    {
                        sqlCmdEditor.ShowDialog(this.m_repEditor);
                        // Refreshes the button icon after the modal dialog closes, so it matches
                        // IsSpiced after any edits made in the dialog.
                        UpdateSpicingIndicator();
                    }
                    else
                    {
                        MessageBox.Show(HierarchyTranslator.ReplaceTagByDescription(
                            m_app.GetAtomText("ERR_CANNOT_CREATE_DYNAMIC_GROUP", AtomType.ErrorMessage), frmMain.UseOldHierarchy), m_app.GetAtomText("txtPrgTitle"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        private void UpdateSpicingIndicator()
        {
            // Index 1 is used when the rowset is spiced and 0 otherwise, so imagesSpicing must
            // hold at least two images.
            btnSqlCmds.Image = imagesSpicing.Images[m_rowsetDef.rsRowset.IsSpiced ? 1 : 0];
        }
        /// <summary>
        /// Finds the given code in the choice list of the QUSTATEROWSET field and parses the value
        /// stored against it as an int bit mask. For example, a code whose value is "4" returns 4.
        /// It throws ApplicationException when there is no field line or the code is missing, and
        /// int.Parse throws if the stored value is not numeric.
        /// </summary>
        int GetChoiceFldOption(string strCodeOption)
        {
            RCRowsetField rsField = m_rowsetDef.rsRowsetField;
            if (rsField.LineCount == 0)
            {
                throw new ApplicationException("No line from rowset, unable to retrieve the field option.");
            }
            ChoiceList cl = rsField.fldQUSTATERowset.FieldDef.ChoiceList;
            int iNotSearchableOption = cl.FindCode(strCodeOption);
            if (iNotSearchableOption == -1)
            {
                throw new ApplicationException("Invalid definition, checks your repository.");
            }
            int iFldOption = int.Parse(cl.GetValue(iNotSearchableOption));
            return iFldOption;
        }
        private int GetSearchableFldOption()
        {
            return GetChoiceFldOption("12");
        }
        private int GetNotSearchableFldOption()
        {
            return GetChoiceFldOption("11");
        }
        /// <summary>
        /// Converts the QUSTATEROWSET flags into a checkbox state, and the not-searchable bit is
        /// checked first so it wins. With flags 6, not-searchable 2 and searchable 4, 6&amp;2 is 2,
        /// so the result is Unchecked. A null value gives Indeterminate, and no field line gives
        /// Unchecked. Nothing happens while the checkbox handler is writing the field.
        /// </summary>
        void SetCBSearchableState()
        {
            if (!m_bLoadFieldOption)
            {
                RCRowsetField rsField = m_rowsetDef.rsRowsetField;
                CheckState cs;
                if (rsField != null && rsField.LineCount > 0)
                {
                    DalteRia.Field fldQUSTATERowset = rsField.fldQUSTATERowset;
                    if (!fldQUSTATERowset.IsNull())
                    {
                        int iFldOption = fldQUSTATERowset.ValueAsInt.Value;
                        int iNotSearchableOption = GetNotSearchableFldOption();
                        int iSearchableOption = GetSearchableFldOption();

                        if ((iFldOption & iNotSearchableOption) != 0)
                        {
                            cs = CheckState.Unchecked;
                        }
                        else if ((iFldOption & iSearchableOption) != 0)
                        {
                            cs = CheckState.Checked;
                        }
                        else
                        {
                            cs = CheckState.Indeterminate;
                        }
                    }
                    else
                    {
                        cs = CheckState.Indeterminate;
                    }
                }
                else
                {
                    cs = CheckState.Unchecked;
                }
                // Raising the guard before the assignment stops fldCBSearchable_CheckStateChanged
                // from writing the state straight back into the field. The finally block clears
                // the guard even when the assignment throws.
                m_bLoadFieldOption = true;
                try
                {
                    // Assigning only on a real difference avoids raising CheckStateChanged when
                    // nothing changes.
                    if (fldCBSearchable.CheckState != cs)
                    {
                        fldCBSearchable.CheckState = cs;
                    }
                }
                catch
                {
                    throw;
                }
                finally
                {
                    m_bLoadFieldOption = false;
                }
            }
        }
        protected override void OnFldChange(object sender, DalteRia.FieldGenEventArgs e)
        {
            // Reacts only when all of these hold: the field belongs to a rowset in this editor's
            // tree, the root rowset has a current line, that line is not deleted, and the event is
            // a Leave. The base handler runs in every case.
            if (base.RowsetTree != null && e.FieldDef.RowsetDef.ActiveRowset != null &&
                e.FieldDef.RowsetDef.ActiveRowset.RowsetTree == base.RowsetTree &&
                base.RowsetTree.RootRowset.CurrentLine >= 0 &&  
                base.RowsetTree.RootRowset.LineState != LineState.LineStateDeleted && e.FldEvent == FldEvent.Leave)
            {
                // The name is upper-cased so the comparisons below do not depend on the case of
                // the definition name.
                string strFieldDefName = e.FieldDef.Name.ToUpper();
                if (strFieldDefName == "QUTYPE" && !e.FieldDef.IsNull)
                {
                    // With the Regexp type selected, the regular expression prompt and help texts
                    // are shown; any other type gets the input mask texts.
                    if (e.FieldDef.ValueAsInt != (int)DalteRia.FieldType.FormatedString)
                    {
                        fldINPMASK.FieldDef.Prompt = m_app.GetAtomText("txtInputMask.Prompt");
                        fldINPMASK.FieldDef.HelpText = m_app.GetAtomText("txtInputMask.Help");
                    }
                    else
                    {
                        fldINPMASK.FieldDef.Prompt = m_app.GetAtomText("txtRegularExpression.Prompt");
                        fldINPMASK.FieldDef.HelpText = m_app.GetAtomText("txtRegularExpression.Help");
                    }
                }
                // A change of language makes the system-value info icons and tooltips be
                // recomputed.
                if (strFieldDefName == "LANGUE" && !e.FieldDef.IsNull)
                {
                    SetFieldInfos();
                }
                // This branch has no null check, so clearing the flags also refreshes the
                // checkbox, which then goes to Indeterminate.
                if (strFieldDefName == "QUSTATEROWSET")
                {
                    SetCBSearchableState();
                }
                
            }
            base.OnFldChange(sender, e);
        }
        #endregion

        #region Get Field Dependent Rowset / Rowset Dependent Rowset
        private void listViewFields_SetItemInfo(object sender, DalteRia.Toolkit.Window.ListViewBase.SetItemInfoEventArgs e)
        {
            // Every item in the fields list gets image index 5.
            e.Item.ImageIndex = 5;
        }

        private void btnChangeTable_Click(object sender, EventArgs e)
        {
            RCRowset rsRowset = m_rowsetDef.rsRowset;
            // The change-table dialog is shown modally for the current rowset definition and
            // disposed when it closes.
            using(frmChangeTable change = new frmChangeTable(m_rowsetDef))
            {
                change.ShowDialog();
            }
        }
        /// <summary>
        /// Reads the system-language value of QUDESC, ANSDEFAULT or QUHELP. When bCopyToField is
        /// true, it also writes that value into the matching field of the rowset field-language
        /// row. It returns an empty string when fldDef is null or either language rowset is
        /// missing, and throws ArgumentException for any other field name.
        /// </summary>
        private string GetSysFieldInfos(DalteRia.FieldDef fldDef, bool bCopyToField)
        {
            string strFldValue = string.Empty;
            if (fldDef != null)
            {
                RCSystemFieldLanguage rsSysFieldLg = m_rowsetDef.rsSystemFieldLanguage;
                RCRowsetFieldLanguage rsFldLg = m_rowsetDef.rsRowsetFieldLanguage;
                if (rsSysFieldLg != null && rsFldLg != null)
                {
                    DalteRia.Field fFld;
                    DalteRia.Field fSysFld;
                    switch (fldDef.Name)
                    {
                        case "QUDESC":
                            fFld = rsFldLg.fldQUDESC;
                            fSysFld = rsSysFieldLg.fldQUDESC;
                            break;
                        case "ANSDEFAULT":
                            fFld = rsFldLg.fldANSDEFAULT;
                            fSysFld = rsSysFieldLg.fldANSDEFAULT;
                            break;
                        case "QUHELP":
                            fFld = rsFldLg.fldQUHELP;
                            fSysFld = rsSysFieldLg.fldQUHELP;
                            break;
                        default:
                            throw new ArgumentException("Invalid Field !");
                    }
                    strFldValue = fSysFld.Value;
                    if (bCopyToField)
                    {
                        fFld.Value = strFldValue;
                    }
                }
            }
            return strFldValue;
        }
        /// <summary>
        /// Maps each of the three info icons to the field it describes. Any other picture box
        /// yields null, which makes GetSysFieldInfos return an empty string.
        /// </summary>
        private DalteRia.FieldDef GetFieldDefFromPic(PictureBox pic)
        {
            DalteRia.FieldDef fldRet;
            if (picInfoPrompt == pic)
            {
                fldRet = this.fldQUDESC.FieldDef;
            }
            else if (picInfoDefAns == pic)
            {
                fldRet = this.fldANSDEFAULT.FieldDef;
            }
            else if (picInfoTooltip == pic)
            {
                fldRet = this.fldQUHELP.FieldDef;
            }
            else
                fldRet = null;
            return fldRet;
        }

        /// <summary>
        /// The icon is hidden when the system value equals an empty string. Otherwise the icon is
        /// shown and its tooltip carries the value under a titled header.
        /// </summary>
        private void SetToolTip(PictureBox pic)
        {
            string strSysValue = GetSysFieldInfos(GetFieldDefFromPic(pic), false);
            if (strSysValue == string.Empty)
            {
                pic.Visible = false;
            }
            else
            {
                toolTipField.ToolTipTitle = m_app.GetAtomText("txtFieldSytemValue");
                toolTipField.SetToolTip(pic, strSysValue);
                pic.Visible = true;
            }
        }

        /// <summary>
        /// With no system-language rowset, or a detached one, all three icons are hidden. Otherwise
        /// each icon is refreshed on its own.
        /// </summary>
        private void SetFieldInfos()
        {
            RCSystemFieldLanguage rsSysFieldLg = m_rowsetDef.rsSystemFieldLanguage;
            if (rsSysFieldLg == null || rsSysFieldLg.IsDetached)
            {
                picInfoPrompt.Visible = false;
                picInfoDefAns.Visible = false;
                picInfoTooltip.Visible = false;
                return;
            }
            else
            {
                SetToolTip(picInfoPrompt);
                SetToolTip(picInfoDefAns);
                SetToolTip(picInfoTooltip);
            }
        }

        private void picInfo_Click(object sender, EventArgs e)
        {
            // The tooltip is turned off while the menu opens so the two do not overlap, and turned
            // back on afterwards. The menu appears 4 pixels below the icon.
            toolTipField.Active = false;
            PictureBox cSender = (PictureBox)sender;
            ctxMenuField.Show(cSender, 0, cSender.Height + 4);
            // Records which icon opened the menu, so tsMenuCopyFld_Click knows which field to
            // copy.
            ctxMenuField.Tag = cSender;
            toolTipField.Active = true;
        }
        private void tsMenuCopyFld_Click(object sender, EventArgs e)
        {
            PictureBox pic = ctxMenuField.Tag as PictureBox;
            if (pic != null)
            {
                // Copies the system value into the current field-language row. The return value is
                // not needed here.
                GetSysFieldInfos(GetFieldDefFromPic(pic), true);
            }
        }
        #endregion

        /// <summary>
        /// Makes QUNAME the current field definition. The DirectSearch command is enabled only when
        /// that field is a direct-search field and the fields list has focus. Without a field
        /// rowset the command is disabled.
        /// </summary>
        private void OnLVFieldFocus(object sender, EventArgs e)
        {
            RCRowsetField rsField = m_rowsetDef.rsRowsetField;
            bool bHasFocus = false;
            if (rsField != null)
            {
                DalteRia.FieldDef fldDef = m_rowsetDef.rsRowsetField.fldQUNAME.FieldDef;

                RowsetTreeDefFramework.CurrentFieldDef = fldDef;
                bHasFocus = m_repEditor.IsDirectSearchField(fldDef)&& this.listViewFields.Focused;
            }
            m_repEditor.CommandHolder.SetCmdState("DirectSearch", bHasFocus? DalteRia.Toolkit.Window.CmdHolder.CmdStateE.CMD_ENABLED : DalteRia.Toolkit.Window.CmdHolder.CmdStateE.CMD_DISABLED);
        }

        /// <summary>
        /// Walks the control tree depth-first and hides every control whose Tag is the string
        /// "HIDE". The children of controls it hides are still visited.
        /// </summary>
        private void HideFieldOptions(System.Windows.Forms.Control ctrlParent)
        {
            System.Windows.Forms.Control.ControlCollection collCtrl = ctrlParent.Controls;
            string strValue;
            int nHideFieldOption = 0;
            foreach (System.Windows.Forms.Control ctrlWnd in collCtrl)
            {
                strValue = ctrlWnd.Tag as string;
                if (strValue == "HIDE")
                {
                    ctrlWnd.Visible = false;
                    nHideFieldOption++;
                }
                HideFieldOptions(ctrlWnd);
            }
        }


        public override void LoadState(DalteRia.Toolkit.Window.UIConfigurationHelper configHelper, System.Xml.XmlNode node)
        {
            base.LoadState(configHelper, node);
            // Runs after the base state is loaded, so tagged attribute controls end up hidden.
            HideFieldOptions(this.grpAttributes);
        }
        /// <summary>
        /// Shows the advanced group only if at least one control in the advanced flow panel reports
        /// Visible. The loop stops at the first visible control it finds.
        /// </summary>
        private void HideShowAdvancedOption()
        {
            bool bVisibleOption = false;
            for (int i = 0; i < flpFieldAttrAdvanced.Controls.Count && !bVisibleOption; i++)
            {
                if (flpFieldAttrAdvanced.Controls[i].Visible)
                {
                    bVisibleOption = true;
                }
            }
            grpAdvanced.Visible = bVisibleOption;
        }
        #endregion

        #region Overrides
        public override void ApplySettings()
        {
            // The group is made visible first because a WinForms control reports Visible as false
            // while its parent is hidden. Without this step, a hidden group could never be shown
            // again by HideShowAdvancedOption.
            grpAdvanced.Visible = true;
            base.ApplySettings();
            HideShowAdvancedOption();
        }
        #endregion

        #region Handlers
        private void picAddSqlCmd_Click(object sender, EventArgs e)
        {
            PictureBox cSender = (PictureBox)sender;
            // Opens the add-command menu below the icon and stores the icon in Tag.
            // tsMenuNewCmdFromFK_Click reads it to choose between a join and a choice list.
            ctxMenuAddSqlCmd.Show(cSender, 0, cSender.Height + 4);
            ctxMenuAddSqlCmd.Tag = cSender;
        }
        /// <summary>
        /// Builds a throwaway rowset with one varchar field whose choice list holds the given table
        /// names, then pops the list up. When the popup returns 0, the selected name is read from
        /// the rowset's single line. Otherwise the result stays empty. All temporary objects are
        /// disposed through the using blocks.
        /// </summary>
        private string AskTableDlg(string[] arrTable)
        {
            string strTable = "";
            using (DalteRia.RowsetDef rsDef = m_app.RowsetDefs.Create("AskTable", "", false))
            using (DalteRia.FieldDef fldDef = rsDef.FieldDefs.Create("TableName", 0, "", "", FieldType.FIELDTYPE_VARCHAR, FieldOptions.Nothing, 0, 255, 0, "", "", "", ""))
            using (DalteRia.Rowset rs = rsDef.Rowsets.Create())
            {
                // The blank line is the line the selection is read back from.
                rs.AddBlankLine();

                DalteRia.ChoiceList cl = fldDef.ChoiceList;
                foreach (string table in arrTable)
                {
                    cl.AddChoice(table, table);
                }

                if (fldDef.PopupChoiceList(m_app.GetAtomText("msgSelectTable")) == 0)
                {
                    strTable = rs.Fields[0].Value;
                }
            }
            return strTable;

        }

        /// <summary>
        /// Asks the relationship helper for join commands for the current field. If it returns any,
        /// a SQL command atom named Join_ plus QUNAME is created, for example Join_CUSTID, and the
        /// result is stored in SQLNAME. An empty result shows an error instead. The method does
        /// nothing when there is no field line.
        /// </summary>
        private void GenerateJoinFromTableDef()
        {
            Dictionary<string, string> dicCmds;
            string strSqlCmdName, strSqlCmdText;
            RCRowset rs = m_rowsetDef.rsRowset;
            RCRowsetField rsField = m_rowsetDef.rsRowsetField;

            if (rsField.LineCount == 0)
            {
                return;
            }
            using (TableRelationshipHelper helper = new TableRelationshipHelper(m_app, rs.fldTABLENAME.Value, rs.fldAPPSYSTNAME.Value, rs.fldSECTFULLPATH.Value))
            {
                helper.GetJoinCmdByTable(rs.fldGRPNAME.Value, rsField.fldQUNAME.Value, rsField.fldCOLNAME.Value, m_rowsetDef.GetNonDbFields(), out dicCmds);
                if (dicCmds.Count > 0)
                {
                    strSqlCmdName = string.Format("Join_{0}", rsField.fldQUNAME.Value);
                    strSqlCmdText = this.CreateAtomSqlCmd(rs.fldAPPSYSTNAME.Value, rs.fldSECTFULLPATH.Value, rs.fldMODNAME.Value,
                        strSqlCmdName, dicCmds);
                    if (!string.IsNullOrEmpty(strSqlCmdText))
                    {
                        // SQLNAME is left untouched when atom creation returns an empty or null
                        // result.
                        rsField.fldSQLNAME.ExtValue = strSqlCmdText;
                    }
                }
                else
                {
                    MessageBox.Show(m_app.GetAtomText("errJoinSqlNoCompliantTable", AtomType.ErrorMessage), m_app.GetAtomText("txtPrgTitle"));
                }
            }
        }

        /// <summary>
        /// Works like GenerateJoinFromTableDef, but uses the column's choice-list commands. The
        /// atom is named Choice_ plus QUNAME and the result goes into LISTSQLNAME.
        /// </summary>
        private void GenerateChoiceListFromTableDef()
        {
            Dictionary<string, string> dicCmds;
            string strSqlCmdName, strSqlCmdText;
            RCRowset rs = m_rowsetDef.rsRowset;
            RCRowsetField rsField = m_rowsetDef.rsRowsetField;

            if (rsField.LineCount == 0)
            {
                return;
            }

            using (TableRelationshipHelper helper = new TableRelationshipHelper(m_app, rs.fldTABLENAME.Value, rs.fldAPPSYSTNAME.Value, rs.fldSECTFULLPATH.Value))
            {
                helper.GetChoiceListCmdByTable(rsField.fldCOLNAME.Value, out dicCmds);

                if (dicCmds.Count > 0)
                {
                    strSqlCmdName = string.Format("Choice_{0}", rsField.fldQUNAME.Value);

                    strSqlCmdText = this.CreateAtomSqlCmd(rs.fldAPPSYSTNAME.Value, rs.fldSECTFULLPATH.Value, rs.fldMODNAME.Value,
                        strSqlCmdName, dicCmds);
                    if (!string.IsNullOrEmpty(strSqlCmdText))
                    {
                        rsField.fldLISTSQLNAME.ExtValue = strSqlCmdText;
                    }
                }
                else
                {
                    MessageBox.Show(m_app.GetAtomText("errChoiceListNoCompliantTable", AtomType.ErrorMessage), m_app.GetAtomText("txtPrgTitle"));
                }
            }
        }

        private void tsMenuNewCmdFromFK_Click(object sender, EventArgs e)
        {
            PictureBox pic = ctxMenuAddSqlCmd.Tag as PictureBox;
            if (pic != null)
            {
                // The join icon produces a join command, and any other icon produces a choice-list
                // command.
                if (pic == this.picAddSqlCmdJoin)
                {
                    GenerateJoinFromTableDef();
                }
                else
                {
                    GenerateChoiceListFromTableDef();
                }
            }
        }
        /// <summary>
        /// Writes the checkbox state back into the QUSTATEROWSET flags. Both searchable bits are
        /// cleared first; XOR acts as a clear because each bit is tested before it is toggled. Then
        /// one bit is set according to the state, and Indeterminate leaves both cleared. For
        /// example, flags 6, not-searchable 2, searchable 4 and Checked give 6^2=4, then 4^4=0,
        /// then 0|4=4.
        /// </summary>
        private void fldCBSearchable_CheckStateChanged(object sender, EventArgs e)
        {
            if (!m_bLoadFieldOption)
            {
                RCRowsetField rsField = m_rowsetDef.rsRowsetField;
                if (rsField.LineCount == 0)
                {
                    return;
                }
                DalteRia.Field fldQUSTATERowset = rsField.fldQUSTATERowset;

                ChoiceList cl = fldQUSTATERowset.FieldDef.ChoiceList;
                int iNotSearchableOption = GetNotSearchableFldOption();
                int iSearchableOption = GetSearchableFldOption();

                int? iFldOption = fldQUSTATERowset.ValueAsInt;
                
                if (iFldOption != null)
                {
                    if ((iFldOption & iNotSearchableOption) != 0)
                    {
                        iFldOption = iFldOption ^ iNotSearchableOption;
                    }
                    if ((iFldOption & iSearchableOption) != 0)
                    {
                        iFldOption = iFldOption ^ iSearchableOption;
                    }
                }
                else
                {
                    // A null value starts from no flags set.
                    iFldOption = 0;
                }

            
                if (fldCBSearchable.CheckState == CheckState.Checked)
                {
                    iFldOption = iFldOption | iSearchableOption;
                }
                else if (fldCBSearchable.CheckState == CheckState.Unchecked)
                {
                    iFldOption = iFldOption | iNotSearchableOption;
                }
                // The guard stops SetCBSearchableState from pushing the value back into the
                // checkbox while the field is being written. The finally block clears the guard
                // even when the write throws.
                m_bLoadFieldOption = true;
                try
                {
                    fldQUSTATERowset.ValueAsInt = iFldOption;
                }
                catch
                {
                    throw;
                }
                finally
                {
                    m_bLoadFieldOption = false;
                }
                
            }
        }

        private void fldCBFldInvisible_EnabledChanged(object sender, EventArgs e)
        {
            // The searchable checkbox is enabled exactly when the invisible-field checkbox is.
            fldCBSearchable.Enabled = fldCBFldInvisible.Enabled;
        }
        #endregion

        private void tabControlField_Selecting(object sender, TabControlCancelEventArgs e)
        {
            // The advanced group's visibility is recomputed each time the field options tab is
            // about to be selected.
            if (e.TabPage == this.tabPageFieldOpt)
            {
                this.HideShowAdvancedOption();
            }
        }

    }

}
