/*
 * Edits a choice-list string held in a field through a grid dialog, and also offers static checks
 * on choice lists. The constructor parses the field's text into entries and copies each entry's
 * code, value and description into a line of a "CHOICELISTEDITOR" rowset that the grid shows. On
 * OK, the lines are turned back into one string. That string is checked against the field's
 * maximum size and for repeated codes, values or descriptions, and is written to the field only
 * when both checks pass, after which the form closes. The per-language validators walk a rowset of
 * language lines and compare each line's list with the list on the line that was current when they
 * were called, then restore the rowset's active state and line position.
 */
namespace misavia {
    using System;
    using System.Windows.Forms;
    using System.Drawing;
    using DalteRia.Toolkit.Window;
    using System.Text;

    public class frmChoiceListEditor
        : frmSerializabledForm {
        public enum ChoiceListElementTypeE {
            CLE_Code,
            CLE_Value,
            CLE_Desc
        }

        /// <summary>
        /// Taken from the edited field. Supplies rowset definitions, choice-list parsing and atom
        /// texts for messages.
        /// </summary>
        private DalteRia.Application m_app;
        /// <summary>
        /// Field whose string value is read once at load and overwritten only on a successful OK.
        /// </summary>
        private DalteRia.Field m_fldChoiceListContent;
        /// <summary>
        /// Working rowset with one line per choice entry. This form creates it and disposes it in
        /// Dispose.
        /// </summary>
        private DalteRia.Rowset m_rsChoiceListEditor;
        /// <summary>
        /// Passed to CreateChoiceList both when loading and when checking for duplicates.
        /// </summary>
        private DalteRia.ChoiceType m_eChoiceType;
        /// <summary>
        /// Picks the separator written between entries: carriage return when true, comma when
        /// false. Only the two-argument constructor sets it to true.
        /// </summary>
        private bool m_bAllowCarriageReturn;
        private System.Windows.Forms.ImageList imageList;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox grpMain;
        private System.Windows.Forms.Button butOk;
        private System.Windows.Forms.Button butInsert;
        private System.Windows.Forms.Button butUp;
        private System.Windows.Forms.Button butDown;
        private System.Windows.Forms.Button butCancel;
        /// <summary>
        /// Bound to m_rsChoiceListEditor at the end of LoadChoiceList.
        /// </summary>
        private DalteRia.Toolkit.Window.DataGridViewVirtualRowset dgVirtual;

        /// <summary>
        /// The order of calls matters. InitializeComponent must create dgVirtual before
        /// LoadChoiceList assigns its Rowset, and the rowset must be created before it is filled.
        /// </summary>
        public frmChoiceListEditor(DalteRia.Field fldChoiceList,
            DalteRia.ChoiceType eChoiceType,
            DalteRia.Toolkit.Window.UIConfigurationHelper configHelper) {
            this.m_bAllowCarriageReturn = false;
            this.m_fldChoiceListContent = fldChoiceList;
            this.m_app = fldChoiceList.Application;
            this.m_eChoiceType = eChoiceType;
            this.ConfigHelper = configHelper;

            InitializeComponent();
            this.CreateChoiceListInstance();
            this.LoadChoiceListEditor();
            SCUtil.SetControlText(m_app
                , this.butInsert
                , this.butOk
                , this.butCancel
                , this);
        }

        /// <summary>
        /// The three-argument constructor runs first with ChoiceType.LIST and loads the list. The
        /// flag is switched afterwards, which is fine because it is only read when the list is
        /// serialised at OK time.
        /// </summary>
        public frmChoiceListEditor(DalteRia.Field fldChoiceList
            , DalteRia.Toolkit.Window.UIConfigurationHelper configHelper) : this(fldChoiceList
                                                                            , DalteRia.ChoiceType.LIST
                                                                            , configHelper) {
            this.m_bAllowCarriageReturn = true;
        }

        /// <summary>
        /// The working rowset is set to null after disposing, so a later Dispose(true) call skips
        /// it.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if(disposing) {
                if(this.components != null) {
                    this.components.Dispose();
                }
                if(this.m_rsChoiceListEditor != null) {
                    this.m_rsChoiceListEditor.Dispose();
                    this.m_rsChoiceListEditor = null;
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates a new rowset from the "CHOICELISTEDITOR" definition. The code below uses its
        /// fields CHOICECODE, CHOICEVALUE and CHOICEDESC.
        /// </summary>
        private void CreateChoiceListInstance() {
            this.m_rsChoiceListEditor = this.m_app.RowsetDefs["CHOICELISTEDITOR"].Rowsets.Create(
                    DalteRia.RowsetType.NORMAL,
                    DalteRia.RowsetFlag.NONE);
        }

        private void LoadChoiceListEditor() {
            LoadChoiceList(m_fldChoiceListContent.Value);
        }

        private void LoadChoiceList(string strChoiceList) {
            //clean the choicelist expression
            strChoiceList = strChoiceList.Trim();
            // The text is trimmed first, so a '@' after leading spaces is still detected. Such an
            // expression is refused with a message, and the grid is then bound to an empty rowset.
            if(strChoiceList != string.Empty 
                && strChoiceList[0] == '@') {
                System.Windows.Forms.MessageBox.Show(m_app.GetAtomText("errCantEditChoiceListBoundToAtom", DalteRia.AtomType.ERROR)
                                                   , m_app.GetAtomText("txtPrgTitle", DalteRia.AtomType.TEXT)
                                                   , System.Windows.Forms.MessageBoxButtons.OK
                                                   , System.Windows.Forms.MessageBoxIcon.Exclamation);
            }
            else {
                DalteRia.ChoiceList cl = this.m_app.CreateChoiceList(this.m_eChoiceType, strChoiceList);
                DalteRia.Fields currentFields = this.m_rsChoiceListEditor.Fields;

                DalteRia.Field fldChoiceCode = currentFields["CHOICECODE"];
                DalteRia.Field fldChoiceValue = currentFields["CHOICEVALUE"];
                DalteRia.Field fldChoiceDesc = currentFields["CHOICEDESC"];
                // Each parsed entry adds one blank line. The Field objects fetched once above are
                // then set, relying on the new line being the current one.
                for(int i = 0; i < cl.Count; i++) {
                    // Add the new line
                    m_rsChoiceListEditor.AddBlankLine();
                    fldChoiceCode.Value = cl.GetCode(i);
                    string strValue = cl.GetValue(i);
                    // Empty parts are not written. GenerateChoiceListFromEditor outputs the value
                    // and description parts only when those fields are not null.
                    if(strValue != string.Empty) {
                        fldChoiceValue.Value = strValue;
                    }
                    string strDesc = cl.GetDesc(i);
                    if(strDesc != string.Empty) {
                        fldChoiceDesc.Value = strDesc;
                    }
                }
                m_rsChoiceListEditor.ResetAllLines();
            }
            // Runs in both branches, so the grid has a rowset even when the expression was
            // refused.
            this.dgVirtual.Rowset = this.m_rsChoiceListEditor;
        }

        /// <summary>
        /// Returns true for null or empty input without touching the field. For example, if every
        /// row is deleted the generated string is "", so OK closes the form and the old value
        /// stays. A failed duplicate check returns false and keeps the form open. The field is
        /// assigned only when the text actually differs.
        /// </summary>
        private bool SaveChoiceList(string strChoiceList) {
            bool bResult = true;
            if(!string.IsNullOrEmpty(strChoiceList)) {
                if(ValidateChoiceList(strChoiceList)) {
                    if(m_fldChoiceListContent.Value != strChoiceList) {
                        m_fldChoiceListContent.Value = strChoiceList;
                    }
                }
                else {
                    bResult = false;
                }
            }
            return bResult;
        }

        /// <summary>
        /// Wraps an element in double quotes when it contains ',', '=' or ':', the characters the
        /// generated syntax uses as separators. For example, a,b becomes "a,b" while abc is
        /// returned unchanged.
        /// </summary>
        private string AddBracketInCase(string strChoiceListExpr) {
            string strResult = strChoiceListExpr;
            if(strChoiceListExpr.IndexOf(',') != -1
                || strChoiceListExpr.IndexOf('=') != -1
                || strChoiceListExpr.IndexOf(':') != -1) {
                strResult = string.Format("\"{0}\"", strChoiceListExpr);
            }
            return strResult;
        }

        /// <summary>
        /// Writes each line as value=code:desc, leaving out the parts whose field is null. For
        /// example, lines (code A, value 1, desc Alpha) and (code B, no value, no desc) give
        /// "1=A:Alpha,B", or the same text joined by '\r' when m_bAllowCarriageReturn is true.
        /// </summary>
        private string GenerateChoiceListFromEditor() {
            string strResult = string.Empty;
            StringBuilder strChoiceList = new StringBuilder();
            // An empty rowset yields "", and the line position is then neither saved nor restored.
            if(this.m_rsChoiceListEditor.LineCount != 0) {
                // SelectLine in the loop moves the current line. Saving the position here and
                // restoring it after the loop puts the grid's selection back.
                this.m_rsChoiceListEditor.SaveLinePos();

                DalteRia.FieldDefs fieldDefs = this.m_rsChoiceListEditor.RowsetDef.FieldDefs;
                DalteRia.FieldDef fldChoiceCode = fieldDefs["CHOICECODE"];
                DalteRia.FieldDef fldChoiceValue = fieldDefs["CHOICEVALUE"];
                DalteRia.FieldDef fldChoiceDesc = fieldDefs["CHOICEDESC"];
                for(int i = 0; i < this.m_rsChoiceListEditor.LineCount; ++i) {
                    this.m_rsChoiceListEditor.SelectLine(i, false, false);
                    // The separator goes before every line except the first, so the result never
                    // ends with a separator.
                    if(strChoiceList.Length != 0) {
                        if(this.m_bAllowCarriageReturn) {
                            strChoiceList.Append('\r');
                        }
                        else {
                            strChoiceList.Append(',');
                        }
                    }

                    //start generating the line
                    if(!fldChoiceValue.IsNull) {
                        strChoiceList.AppendFormat("{0}="
                            , AddBracketInCase(fldChoiceValue.Value));
                    }
                    // Add the Code
                    strChoiceList.Append(AddBracketInCase(fldChoiceCode.Value));
                    // Add the Desc
                    if(!fldChoiceDesc.IsNull) {
                        strChoiceList.AppendFormat(":{0}"
                            , AddBracketInCase(fldChoiceDesc.Value));
                    }
                }
                this.m_rsChoiceListEditor.RestoreLinePos(false);
            }
            strResult = strChoiceList.ToString();
            return strResult;
        }

        /// <summary>
        /// Searches from iStartIndex to the end for an entry whose chosen part equals
        /// strElementValue with ordinary string equality, and stops at the first match. An empty
        /// search string always gives false, so empty values or descriptions are never reported as
        /// repeated. For example, codes [A,B,A] searched for "A" from index 1 check B and then A at
        /// index 2, which returns true.
        /// </summary>
        public static bool FindElementFromChoiceList(DalteRia.ChoiceList choiceList
            , string strElementValue
            , int iStartIndex
            , ChoiceListElementTypeE eChoiceElement) {

            string elementToVerify;
            bool bResult = false;
            if(strElementValue != string.Empty) {
                // When iStartIndex equals Count, this test passes but the loop runs zero times. A
                // larger index skips the loop entirely.
                if(choiceList.Count != 0
                    && iStartIndex <= choiceList.Count) {
                    while(iStartIndex < choiceList.Count && !bResult) {
                        switch(eChoiceElement) {
                            case ChoiceListElementTypeE.CLE_Code:
                                elementToVerify = choiceList.GetCode(iStartIndex);
                                break;
                            case ChoiceListElementTypeE.CLE_Value:
                                elementToVerify = choiceList.GetValue(iStartIndex);
                                break;
                            case ChoiceListElementTypeE.CLE_Desc:
                                elementToVerify = choiceList.GetDesc(iStartIndex);
                                break;
                            default:
                                // Only reached for a value outside the three enum members.
                                throw new Exception("Invalid Element Type for the find from Choicelist");
                        }

                        if(elementToVerify == strElementValue) {
                            bResult = true;
                        }
                        ++iStartIndex;
                    }
                }
            }
            return bResult;
        }

        /// <summary>
        /// For each entry, looks for its code, then its value, then its description among the later
        /// entries only, so every pair of entries is compared once. The first repeat found sets
        /// strRefErr from the matching atom text formatted with the repeated element and ends the
        /// loop. For example, "1=A:x,2=B:x" has distinct codes and values but repeats x, so it
        /// returns false with the description message. An empty input returns true without parsing.
        /// </summary>
        public static bool ValidDoubleValues(DalteRia.Application app, string strChoiceList
            , DalteRia.ChoiceType eChoiceListType, out string strRefErr) {

            DalteRia.ChoiceList clist;
            string strToVerify;
            int iIndex = 0;
            bool bResult = true;
            // Stays "" whenever the result is true.
            strRefErr = "";

            if(strChoiceList != string.Empty) {
                clist = app.CreateChoiceList(eChoiceListType, strChoiceList);
                while(iIndex < clist.Count
                    && bResult) {
                    strToVerify = clist.GetCode(iIndex);
                    // The value and description checks run only when this entry's code is not
                    // repeated later. Only one error message is produced per call.
                    if(FindElementFromChoiceList(clist, strToVerify, iIndex + 1
                                               , ChoiceListElementTypeE.CLE_Code)) {
                        strRefErr = string.Format(app.GetAtomText("ERR_CHOICELIST_CODEALREADYEXIST", DalteRia.AtomType.ERROR)
                            , strToVerify);
                        bResult = false;
                    }
                    else {
                        strToVerify = clist.GetValue(iIndex);
                        if(FindElementFromChoiceList(clist, strToVerify, iIndex + 1
                                                   , ChoiceListElementTypeE.CLE_Value)) {
                            strRefErr = string.Format(app.GetAtomText("ERR_CHOICELIST_VALUEALREADYEXIST", DalteRia.AtomType.ERROR)
                                , strToVerify);
                            bResult = false;
                        }
                        else {
                            strToVerify = clist.GetDesc(iIndex);
                            if(FindElementFromChoiceList(clist, strToVerify, iIndex + 1
                                                       , ChoiceListElementTypeE.CLE_Desc)) {
                                strRefErr = string.Format(app.GetAtomText("ERR_CHOICELIST_DESCALREADYEXIST", DalteRia.AtomType.ERROR)
                                    , strToVerify);
                                bResult = false;
                            }
                        }
                    }
                    ++iIndex;
                }
            }
            return bResult;
        }

        /// <summary>
        /// Treats the line current at call time as the default language. Every other line with a
        /// non-null ANSCHOICE is parsed with its own LANGUE, and each of its values must appear
        /// among the default list's values. The first missing value gives false, with the
        /// language's description in the message. The active rowset and line position are saved at
        /// entry and restored before returning, whatever the outcome.
        /// </summary>
        public static bool ValidValuesForAllLanguages(DalteRia.Rowset rsChoiceListLanguage, DalteRia.ChoiceType eChoiceListType, out string strRefErr) {
            DalteRia.Application app = rsChoiceListLanguage.Application;
            rsChoiceListLanguage.RowsetDef.SaveActiveRowset ();
            rsChoiceListLanguage.Select();
            rsChoiceListLanguage.SaveLinePos();

            strRefErr = "";
            // Recorded before the loop so the default line is skipped when the loop reaches it.
            int iCurrentLine = rsChoiceListLanguage.CurrentLine;
            DalteRia.Field fldAnsChoice = rsChoiceListLanguage.Fields["ANSCHOICE"];
            DalteRia.Field fldLangue = rsChoiceListLanguage.Fields["LANGUE"];
            string defaultLanguageAsString = fldAnsChoice.Value;
            DalteRia.LanguageCode fldLanguageCode = (DalteRia.LanguageCode)fldLangue.ValueAsInt;

            DalteRia.ChoiceList clistDefaultLanguage = app.CreateChoiceList
                (eChoiceListType, RepField.GetChoiceListFromInput
                  (app, defaultLanguageAsString, fldLanguageCode));

            int iIndex = 0;
            bool bResult = true;
            DalteRia.ChoiceList clist;
            string strValue;
            string strLanguage;
            int iChoiceLanguageIndex;

            while(iIndex < rsChoiceListLanguage.LineCount
                && bResult) {
                // After SelectLine, fldAnsChoice and fldLangue are read for this line.
                rsChoiceListLanguage.SelectLine (iIndex, true, false);
                if(rsChoiceListLanguage.CurrentLine != iCurrentLine
                    && !fldAnsChoice.IsNull()) {
                    fldLanguageCode = (DalteRia.LanguageCode)fldLangue.ValueAsInt;

                    clist = app.CreateChoiceList
                      (eChoiceListType, RepField.GetChoiceListFromInput(app, fldAnsChoice.Value
                      , fldLanguageCode));
                    iChoiceLanguageIndex = 0;
                    while(iChoiceLanguageIndex < clist.Count
                        && bResult) {
                        strValue = clist.GetValue (iChoiceLanguageIndex);
                        // Only one direction is checked: the other language's values must exist in
                        // the default list, but not the reverse. For example, default values 1,2,3
                        // and other values 1,2 pass here. Differences in entry count are the job
                        // of ValidCoordinality.
                        if(clistDefaultLanguage.FindValue(strValue) == -1) {
                            // LANGUE's own choice list turns the stored language value into its
                            // description for the message.
                            strLanguage = 
                                fldLangue.FieldDef.ChoiceList.GetDesc(
                                    fldLangue.FieldDef.ChoiceList.FindValue(fldLangue.Value));
                            strRefErr = string.Format(app.GetAtomText("ERR_CHOICELIST_VALUENOEXIST", DalteRia.AtomType.ERROR),
                                strLanguage);
                            bResult = false;
                        }
                        ++iChoiceLanguageIndex;
                    }
                }
                ++iIndex;
            }

            rsChoiceListLanguage.RestoreLinePos(true);
            rsChoiceListLanguage.RowsetDef.RestoreActiveRowset(true);
            return bResult;
        }

        /// <summary>
        /// Walks the lines the same way as ValidValuesForAllLanguages but compares only entry
        /// counts: each other line must parse to as many entries as the default line. Lines with a
        /// null ANSCHOICE are not skipped here. For example, a default list of 3 entries and
        /// another line with 2 entries gives false with ERR_CHOICELIST_COORDINALITY.
        /// </summary>
        public static bool ValidCoordinality(DalteRia.Rowset rsChoiceListLanguage, DalteRia.ChoiceType eChoiceListType, out string strRefErr) {
            DalteRia.Application app = rsChoiceListLanguage.Application;
            rsChoiceListLanguage.RowsetDef.SaveActiveRowset ();
            rsChoiceListLanguage.Select();
            rsChoiceListLanguage.SaveLinePos();

            strRefErr = "";
            int iCurrentLine = rsChoiceListLanguage.CurrentLine;
            DalteRia.Field fldAnsChoice = rsChoiceListLanguage.Fields["ANSCHOICE"];
            DalteRia.Field fldLangue = rsChoiceListLanguage.Fields["LANGUE"];
            string defaultLanguage = fldAnsChoice.Value;
            DalteRia.LanguageCode fldLanguageCode = (DalteRia.LanguageCode)fldLangue.ValueAsInt;

            DalteRia.ChoiceList clistDefaultLanguage = app.CreateChoiceList
                (eChoiceListType, RepField.GetChoiceListFromInput(app, defaultLanguage
                  , fldLanguageCode));

            int iIndex = 0;
            bool bResult = true;
            DalteRia.ChoiceList clist;
            string strLanguage;

            while(iIndex < rsChoiceListLanguage.LineCount
                && bResult) {
                rsChoiceListLanguage.SelectLine (iIndex, true, false);
                if(rsChoiceListLanguage.CurrentLine != iCurrentLine) {
                    fldLanguageCode = (DalteRia.LanguageCode)fldLangue.ValueAsInt;
                    clist = app.CreateChoiceList(eChoiceListType
                      , RepField.GetChoiceListFromInput(app, fldAnsChoice.Value, fldLanguageCode));
                    if(clist.Count != clistDefaultLanguage.Count) {
                        strLanguage = 
                            fldLangue.FieldDef.ChoiceList.GetDesc(
                                fldLangue.FieldDef.ChoiceList.FindValue (fldLangue.Value));
                        strRefErr = string.Format(app.GetAtomText("ERR_CHOICELIST_COORDINALITY", DalteRia.AtomType.ERROR),
                            strLanguage);
                        bResult = false;
                    }
                }
                ++iIndex;
            }
            rsChoiceListLanguage.RestoreLinePos(true);
            rsChoiceListLanguage.RowsetDef.RestoreActiveRowset(true);
            return bResult;
        }

        /// <summary>
        /// Runs ValidDoubleValues with this form's application and choice type. On the first repeat
        /// it shows the error text in a message box and returns false.
        /// </summary>
        public bool ValidateChoiceList(string strChoiceList) {
            bool bResult = true;
            string strErrorMessage;

            if(!ValidDoubleValues(this.m_app
                , strChoiceList
                , this.m_eChoiceType, out strErrorMessage)) {
                System.Windows.Forms.MessageBox.Show(strErrorMessage
                    , this.m_app.GetAtomText("txtPrgTitle", DalteRia.AtomType.TEXT));
                bResult = false;
            }
            else {
                bResult = true;
            }

            return bResult;
        }

        #region Concerning gui

        private void butDeleteChoiceClick(object sender, System.EventArgs e) {
            dgVirtual.DeleteCurrentLine();
        }

        private void butAddClick(object sender, System.EventArgs e) {
            dgVirtual.InsertLine(false);
        }

        /// <summary>
        /// The length check runs first, and the string is generated again for the save. If either
        /// check fails, the form stays open with its rows unchanged. Cancel has no handler because
        /// butCancel's DialogResult closes the form.
        /// </summary>
        private void butOkClick(object sender, System.EventArgs e) {
            if(ValidLengthChoiceList()){
                if(SaveChoiceList(GenerateChoiceListFromEditor())) {
                    this.Close();
                }
            }
        }

        /// <summary>
        /// Compares the length of the generated text, including separators and any added quotes,
        /// with the target field's MaxSize. For example, with MaxSize 10 the text "1=A,2=B,3=C" is
        /// 11 characters, so a message is shown and the method returns false.
        /// </summary>
        private bool ValidLengthChoiceList() {
            bool bResult = true;
            DalteRia.FieldDef field = this.m_fldChoiceListContent.FieldDef;

            string strChoiceList = GenerateChoiceListFromEditor();
            if(strChoiceList.Length > field.MaxSize) {
                System.Windows.Forms.MessageBox.Show(
                    this.m_app.GetAtomText("ERR_CHOICELIST_EXCEEDSSIZE", DalteRia.AtomType.ERROR),
                    this.m_app.GetAtomText("txtPrgTitle", DalteRia.AtomType.TEXT));
                bResult = false;
            }
            return bResult;
        }

        #endregion

        #region Win32 Code Concerning DataGridView

        /// <summary>
        /// The rowset field named "Dummy" is shown as an image column, which carries the per-row
        /// delete icon.
        /// </summary>
        private void dgVirtual_ColumnVirtualAdding(object sender, DalteRia.Toolkit.Window.DataGridViewVirtualRowset.DataGridViewRowsetVirtualColumnEventArgs e) {
            if(e.fldDef.Name == "Dummy") {
                DataGridViewImageColumn imgCol = new DataGridViewVirtualRowset.DataGridViewVirtualRowsetImageColumn();
                e.Column = imgCol;
            }
        }

        /// <summary>
        /// Image cells show the "Delete" image on every existing row and nothing on the new-row
        /// placeholder. Other columns are left to the grid.
        /// </summary>
        private void dgVirtual_CellValueNeeded(object sender, System.Windows.Forms.DataGridViewCellValueEventArgs e) {
            DataGridViewImageColumn imgCol = ((System.Windows.Forms.DataGridView)this.dgVirtual).Columns[e.ColumnIndex] as DataGridViewImageColumn;
            if(imgCol != null) {
                DataGridViewRow row = ((System.Windows.Forms.DataGridView)this.dgVirtual).Rows[e.RowIndex];
                e.Value = (row.IsNewRow ? null :imageList.Images["Delete"]);
            }
        }

        /// <summary>
        /// Fixes the image column at 20 pixels so that neither fill sizing nor the user can resize
        /// it.
        /// </summary>
        private void dgVirtual_SetColumnInfos(object sender, System.Windows.Forms.DataGridViewColumnEventArgs e) {
            if(e.Column is DataGridViewImageColumn) {
                DataGridViewImageColumn imgCol = (DataGridViewImageColumn)e.Column;
                imgCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
                imgCol.Resizable = System.Windows.Forms.DataGridViewTriState.False;
                imgCol.Width = 20;
            }
        }

        /// <summary>
        /// Header clicks report index -1 and are ignored, as is the new-row placeholder. A click in
        /// the image column of any other row calls DeleteCurrentLine.
        /// </summary>
        private void dgVirtual_CellClick(object sender, DataGridViewCellEventArgs e) {
            if(e.RowIndex != -1 
                && e.ColumnIndex != -1 
                && !((System.Windows.Forms.DataGridView)this.dgVirtual).Rows[e.RowIndex].IsNewRow
                && ((System.Windows.Forms.DataGridView)this.dgVirtual).Columns[e.ColumnIndex] is DataGridViewImageColumn) {
                this.dgVirtual.DeleteCurrentLine();
            }
        }

        #endregion

        #region Up/Down buttons

        /// <summary>
        /// Passes the target index, one above the current row, to MoveRow. Nothing happens on the
        /// first row or when there is no current row.
        /// </summary>
        private void butUp_Click(object sender, EventArgs e) {
            DataGridViewRow row = ((System.Windows.Forms.DataGridView)this.dgVirtual).CurrentRow;
            if(row != null) {
                int iNewRowIndex = row.Index - 1;
                if(iNewRowIndex >= 0) {
                    this.dgVirtual.MoveRow(iNewRowIndex);
                }
            }
        }

        /// <summary>
        /// Mirrors butUp_Click. The target index must stay below the grid's RowCount, which in a
        /// DataGridView includes the new-row placeholder when it is shown.
        /// </summary>
        private void butDown_Click(object sender, EventArgs e) {
            DataGridViewRow row = ((System.Windows.Forms.DataGridView)this.dgVirtual).CurrentRow;
            if(row != null) {
                int iNewRowIndex = row.Index + 1;
                if(iNewRowIndex < ((System.Windows.Forms.DataGridView)this.dgVirtual).RowCount) {
                    this.dgVirtual.MoveRow(iNewRowIndex);
                }
            }
        }

        #endregion

        #region EnableButtons
        /// <summary>
        /// Decides the buttons from the row index and the grid's RowCount, where the last index is
        /// treated as the new-row line. For example, with RowCount 4: index 0 turns Up off and Down
        /// and Insert on, index 2 turns Up and Insert on and Down off, and index 3 turns all three
        /// off.
        /// </summary>
        private void EnableButtons(int iRowIndex) {
            int iRowCount = ((System.Windows.Forms.DataGridView)this.dgVirtual).RowCount;

            this.butUp.Enabled = (!(iRowIndex == 0) && !(iRowIndex == iRowCount - 1));
            this.butDown.Enabled = (!(iRowCount == 0) && !(iRowIndex == iRowCount - 1) && !(iRowIndex == iRowCount - 2));
            this.butInsert.Enabled = !(iRowIndex == iRowCount - 1);
        }

        private void dgVirtual_RowEnter(object sender, DataGridViewCellEventArgs e) {
            EnableButtons(e.RowIndex);
        }

        /// <summary>
        /// Evaluates the buttons for the index one below e.Row.Index.
        /// </summary>
        private void dgVirtual_UserAddedRow(object sender, DataGridViewRowEventArgs e) {
            EnableButtons(e.Row.Index - 1);
        }

        /// <summary>
        /// When there is no current row, the buttons are set as for index 0.
        /// </summary>
        private void frmChoiceListEditor_Load(object sender, EventArgs e) {
            int iRowIndex = (((System.Windows.Forms.DataGridView)this.dgVirtual).CurrentRow == null ? 0 : ((System.Windows.Forms.DataGridView)this.dgVirtual).CurrentRow.Index);
            EnableButtons(iRowIndex);
        }
        #endregion



        /// <summary>
        /// Designer layout that wires the grid events, the buttons and the imageList. The image key
        /// "Delete" set here is looked up by name in dgVirtual_CellValueNeeded. AcceptButton and
        /// CancelButton map Enter to OK and Esc to Cancel.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmChoiceListEditor));
            this.butOk = new System.Windows.Forms.Button();
            this.grpMain = new System.Windows.Forms.GroupBox();
            this.dgVirtual = new DalteRia.Toolkit.Window.DataGridViewVirtualRowset();
            this.butInsert = new System.Windows.Forms.Button();
            this.butUp = new System.Windows.Forms.Button();
            this.butDown = new System.Windows.Forms.Button();
            this.butCancel = new System.Windows.Forms.Button();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.grpMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgVirtual)).BeginInit();
            this.SuspendLayout();
            // 
            // butOk
            // 
            this.butOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.butOk.Location = new System.Drawing.Point(272, 376);
            this.butOk.Name = "butOk";
            this.butOk.Size = new System.Drawing.Size(80, 24);
            this.butOk.TabIndex = 1;
            this.butOk.Text = "&OK";
            this.butOk.Click += new System.EventHandler(this.butOkClick);
            // 
            // grpMain
            // 
            this.grpMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpMain.Controls.Add(this.dgVirtual);
            this.grpMain.Controls.Add(this.butInsert);
            this.grpMain.Controls.Add(this.butUp);
            this.grpMain.Controls.Add(this.butDown);
            this.grpMain.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.grpMain.Location = new System.Drawing.Point(8, 0);
            this.grpMain.Name = "grpMain";
            this.grpMain.Size = new System.Drawing.Size(680, 368);
            this.grpMain.TabIndex = 0;
            this.grpMain.TabStop = false;
            // 
            // dgVirtual
            // 
            this.dgVirtual.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgVirtual.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgVirtual.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgVirtual.Location = new System.Drawing.Point(10, 16);
            this.dgVirtual.MultiSelect = false;
            this.dgVirtual.Name = "dgVirtual";
            this.dgVirtual.RowsetName = "ChoiceListEditor";
            this.dgVirtual.Size = new System.Drawing.Size(568, 344);
            this.dgVirtual.TabIndex = 0;
            this.dgVirtual.UserAddedRow += new System.Windows.Forms.DataGridViewRowEventHandler(this.dgVirtual_UserAddedRow);
            this.dgVirtual.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgVirtual_RowEnter);
            this.dgVirtual.AddingVirtualColumn += new DalteRia.Toolkit.Window.DataGridViewVirtualRowset.DataGridViewRowsetVirtualColumnEventHandler(this.dgVirtual_ColumnVirtualAdding);
            this.dgVirtual.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dgVirtual_CellValueNeeded);
            this.dgVirtual.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgVirtual_CellClick);
            this.dgVirtual.SetColumnInfos += new System.Windows.Forms.DataGridViewColumnEventHandler(this.dgVirtual_SetColumnInfos);
            // 
            // butInsert
            // 
            this.butInsert.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.butInsert.Image = ((System.Drawing.Image)(resources.GetObject("butInsert.Image")));
            this.butInsert.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.butInsert.Location = new System.Drawing.Point(584, 90);
            this.butInsert.Name = "butInsert";
            this.butInsert.Size = new System.Drawing.Size(90, 24);
            this.butInsert.TabIndex = 3;
            this.butInsert.Text = "&Insert";
            this.butInsert.Click += new System.EventHandler(this.butAddClick);
            // 
            // butUp
            // 
            this.butUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.butUp.Image = ((System.Drawing.Image)(resources.GetObject("butUp.Image")));
            this.butUp.Location = new System.Drawing.Point(584, 16);
            this.butUp.Name = "butUp";
            this.butUp.Size = new System.Drawing.Size(30, 30);
            this.butUp.TabIndex = 1;
            this.butUp.Click += new System.EventHandler(this.butUp_Click);
            // 
            // butDown
            // 
            this.butDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.butDown.Image = ((System.Drawing.Image)(resources.GetObject("butDown.Image")));
            this.butDown.Location = new System.Drawing.Point(584, 53);
            this.butDown.Name = "butDown";
            this.butDown.Size = new System.Drawing.Size(30, 30);
            this.butDown.TabIndex = 2;
            this.butDown.Click += new System.EventHandler(this.butDown_Click);
            // 
            // butCancel
            // 
            this.butCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.butCancel.Location = new System.Drawing.Point(360, 376);
            this.butCancel.Name = "butCancel";
            this.butCancel.Size = new System.Drawing.Size(80, 24);
            this.butCancel.TabIndex = 2;
            this.butCancel.Text = "&Cancel";
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "Delete");
            this.imageList.Images.SetKeyName(1, "DeleteDisabled");
            // 
            // frmChoiceListEditor
            // 
            this.AcceptButton = this.butOk;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.butCancel;
            this.ClientSize = new System.Drawing.Size(698, 408);
            this.Controls.Add(this.butCancel);
            this.Controls.Add(this.grpMain);
            this.Controls.Add(this.butOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmChoiceListEditor";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmChoiceListEditor";
            this.Load += new System.EventHandler(this.frmChoiceListEditor_Load);
            this.grpMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgVirtual)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
