using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DalteRia;
using DalteRia.Toolkit.Window;
using System.Text;

namespace sollazo
{
    /// <summary>
    ///  Represents the window of the choicelist editor
    /// </summary>
    public class frmChoiceListEditor : frmSerializabledForm
    {
        /// <summary>
        /// Specifies the type of element for a choice list
        /// </summary>
        public enum ChoiceListElementTypeE
        {
            CLE_Code,
            CLE_Value,
            CLE_Desc,
            CLE_State
        }

        #region Private member

        /// <summary>
        /// The reference to DalteRia application object
        /// </summary>
        private DalteRia.Application m_app;
        /// <summary>
        /// The reference to the choice list field object
        /// </summary>
        private Field m_fldChoiceListContent;
        /// <summary>
        /// The rowset used by the grid of the choice list editor
        /// </summary>
        private Rowset m_rsChoiceListEditor;

        /// <summary>
        /// Tells us wich kind of choice list we're working on.
        /// </summary>
        private ChoiceType m_eChoiceType;

        /// <summary>
        /// True if the Choicelist must allow carriage return between values
        /// </summary>
        private bool m_bAllowCarriageReturn;

        #endregion

        private ImageList imageList;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox grpMain;
        private System.Windows.Forms.Button butOk;
        private System.Windows.Forms.Button butInsert;
        private System.Windows.Forms.Button butUp;
        private System.Windows.Forms.Button butDown;
        private System.Windows.Forms.Button butCancel;
        private DataGridViewVirtualRowset dgVirtual;

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="frmChoiceListEditor"/> class.
        /// </summary>
        /// <param name="fldChoiceList">A field that holds the choice lists data.</param>
        /// <param name="eChoiceType">Type of the choice</param>
        /// <param name="configHelper">UIConfigurationHelper</param>
        public frmChoiceListEditor(Field fldChoiceList, ChoiceType eChoiceType, UIConfigurationHelper configHelper)
        {
            this.m_bAllowCarriageReturn = false;
            this.m_fldChoiceListContent = fldChoiceList;
            this.m_app = fldChoiceList.Application;
            this.m_eChoiceType = eChoiceType;
            ConfigHelper = configHelper;
            InitializeComponent();

            CreateChoiceListInstance();
            LoadChoiceListEditor();

            // Sets the texts of these controls and of the form itself through SCUtil, so the
            // designer texts are not what is displayed.
            SCUtil.SetControlText(m_app, new object[] { butInsert, butOk, butCancel, this });
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="frmChoiceListEditor"/> class.
        /// </summary>
        /// <param name="fldChoiceList">A field that holds the choice lists data.</param>
        /// <param name="configHelper">UIConfigurationHelper</param>
        public frmChoiceListEditor(Field fldChoiceList, UIConfigurationHelper configHelper)
        {
            this.m_bAllowCarriageReturn = true;
            this.m_fldChoiceListContent = fldChoiceList;
            this.m_app = fldChoiceList.Application;
            this.m_eChoiceType = ChoiceType.CT_GRILLE;
            ConfigHelper = configHelper;
            InitializeComponent();

            CreateChoiceListInstance();
            LoadChoiceListEditor();

            SCUtil.SetControlText(m_app, new object[] { butInsert, butOk, butCancel, this });
        }

        /// <summary>
        /// Releases the unmanaged resources used by the <see cref="frmChoiceListEditor"/> class and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                // The rowset is created by this form in CreateChoiceListInstance, so it is
                // released here together with the designer components.
                if (m_rsChoiceListEditor != null)
                {
                    m_rsChoiceListEditor.Dispose();
                    m_rsChoiceListEditor = null;
                }
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Choice List

        /// <summary>
        /// Creates the choicelist instance.
        /// </summary>
        private void CreateChoiceListInstance()
        {
            // Each editor gets its own independent rowset, so edits stay local until OK saves the
            // generated text into the field.
            this.m_rsChoiceListEditor = this.m_app.RowsetDefs["CHOICELISTEDITOR"].Rowsets.Create(RowsetType.Temporary, RowsetFlag.RF_NONE);
        }

        /// <summary>
        /// Loads the choice list editor.
        /// </summary>
        private void LoadChoiceListEditor()
        {
            this.LoadChoiceList(this.m_fldChoiceListContent.Value);
        }

        /// <summary>
        /// Loads the choice list.
        /// </summary>
        /// <param name="strChoiceList">The choicelist value</param>
        private void LoadChoiceList(string strChoiceList)
        {
            // A list starting with '@' is bound to an atom and cannot be edited here. In that case
            // the grid is still bound, but to an empty rowset.
            strChoiceList = strChoiceList.Trim();
            if (! string.IsNullOrEmpty(strChoiceList) && strChoiceList[0] == '@')
            {
                MessageBox.Show(m_app.GetAtomText("errCantEditChoiceListBoundToAtom", 
                    AtomType.ErrorMessage), 
                    m_app.GetAtomText("txtPrgTitle", AtomType.Message),
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                ChoiceList choiceList = this.m_app.CreateChoiceList(this.m_eChoiceType, strChoiceList);
                Fields fields = this.m_rsChoiceListEditor.Fields;
                Field fldCode = fields["CHOICECODE"];
                Field fldValue = fields["CHOICEVALUE"];
                Field fldDesc = fields["CHOICEDESC"];
                Field fldState = fields["CHOICESTATE"];
                fldState.FieldDef.IsVisible = false;
                string strValue;
                string strDesc;

                for (int i = 0; i < choiceList.Count; i++)
                {
                    this.m_rsChoiceListEditor.AddBlankLine();
                    fldCode.Value = choiceList.GetCode(i);
                    strValue = choiceList.GetValue(i);
                    // Empty value and description are not written, so the fields stay null.
                    // GenerateChoiceListFromEditor then omits the "=" and ":" parts for them.
                    if (strValue != string.Empty)
                    {
                        fldValue.Value = strValue;
                    }
                    strDesc = choiceList.GetDesc(i);
                    if (strDesc != string.Empty)
                    {
                        fldDesc.Value = strDesc;
                    }
                }

                // Called once every parsed item has been added as a line.
                this.m_rsChoiceListEditor.ResetAllLines();
            }

            dgVirtual.Rowset = this.m_rsChoiceListEditor;
        }

        /// <summary>
        /// Saves the choice list.
        /// </summary>
        /// <param name="strChoiceList">The value of the choice list.</param>
        /// <returns>Returns true if the choicelist is valid else false</returns>
        private bool SaveChoiceList(string strChoiceList)
        {
            bool bRetVal = true;

            // Do not generate the choice list if the rowset is empty
            if (! string.IsNullOrEmpty(strChoiceList))
            {
                //verify that the choice list is valid
                if (this.ValidateChoiceList(strChoiceList))
                {
                    // Save the value in the field
                    if (this.m_fldChoiceListContent.Value != strChoiceList)
                    {
                        this.m_fldChoiceListContent.Value = strChoiceList;
                    }
                }
                else
                {
                    bRetVal = false;
                }
            }
            return bRetVal;
        }

        /// <summary>
        /// Comma, equals sign and colon are the separators of the generated expression. A text
        /// holding one of them is wrapped in double quotes so it is read back as a single token;
        /// for example a,b becomes "a,b", while ab is left as it is.
        /// </summary>
        private string AddBracketInCase(string strChoiceListExpr)
        {
            string strRetVal = strChoiceListExpr;

            // If the choicelist expression contains one or many of the following : , = :
            // surround it with quotes.
            if (strChoiceListExpr.IndexOf(',') != -1 || strChoiceListExpr.IndexOf('=') != -1
                || strChoiceListExpr.IndexOf(':') != -1)
            {
                strRetVal = string.Format("\"{0}\"", strChoiceListExpr);
            }
            return strRetVal;
        }

        /// <summary>
        /// Generates a new choicelist expression from the chocielist rowset.
        /// </summary>
        /// <returns>The new ChoiceList expression</returns>
        private string GenerateChoiceListFromEditor()
        {
            // Builds "value=code:desc" items joined by commas, or by \r when carriage returns are
            // allowed. For example, rows (0, A, no desc) and (1, B, x) give 0=A,1=B:x. A null
            // value or description drops its part and its separator.
            StringBuilder sbChoiceList = new StringBuilder();
            string strRetVal = string.Empty;

            Field fldCode;
            Field fldValue;
            Field fldDesc;

            // If no data just return nothing
            if (this.m_rsChoiceListEditor.LineCount != 0)
            {
                // Save the actual line position
                this.m_rsChoiceListEditor.SaveLinePos();
                Fields fields = this.m_rsChoiceListEditor.Fields;
                fldCode = fields["CHOICECODE"];
                fldValue = fields["CHOICEVALUE"];
                fldDesc = fields["CHOICEDESC"];

                // First loop : for each line of the choicelist create a String (in the choicelist format)
                // e.g : 0=CODE1:DESC1,1=CODE2:DESC2
                for (int i = 0; i < this.m_rsChoiceListEditor.LineCount; i++)
                {
                    // Select the correct line of the rowset
                    this.m_rsChoiceListEditor.SelectLine(i, false, false);

                    // If it's not the first, append a prefix : either a \r or a comma.
                    if (sbChoiceList.Length != 0)
                    {
                        // The constructor that takes only the field allows carriage returns, and
                        // the one that also takes a choice type uses commas.
                        if (m_bAllowCarriageReturn)
                        {
                            sbChoiceList.Append('\r');
                        }
                        else
                        {
                            sbChoiceList.Append(',');
                        }
                    }

                    // Append the value if NOT NULL
                    if (! fldValue.IsNull())
                    {
                        sbChoiceList.AppendFormat("{0}=", AddBracketInCase(fldValue.Value));
                    }

                    // Append the code.
                    sbChoiceList.Append(AddBracketInCase(fldCode.Value));

                    // Append the description if NOT NULL
                    if (! fldDesc.IsNull())
                    {
                        sbChoiceList.AppendFormat(":{0}", AddBracketInCase(fldDesc.Value));
                    }
                }

                // Restore the line position
                this.m_rsChoiceListEditor.RestoreLinePos(false);
            }

            strRetVal = sbChoiceList.ToString();
            return strRetVal;
        }

        /// <summary>
        /// Finds the value of an item in the choicelist.
        /// <para>
        /// NOTE : The first item value is number 0
        /// </para>
        /// </summary>
        /// <param name="choiceList">The choice list.</param>
        /// <param name="strElementValue">The code or value to find.</param>
        /// <param name="iStartIndex">Start index of the search.</param>
        /// <param name="eChoiceElement">The choice element.</param>
        /// <returns>
        /// Returns true if the element's value is present in the choicelist else false.
        /// </returns>
        /// <exception cref="System.NotSupportedException">Just the code, value or description are findable.</exception>
        /// <exception cref="System.Exception">Invalid Element Type for the find from Choicelist</exception>
        public static bool FindElementFromChoiceList(ChoiceList choiceList, string strElementValue, int iStartIndex,
            ChoiceListElementTypeE eChoiceElement)
        {
            string strChoiceValueFromChoiceList;
            bool bRetVal = false;

            // An empty search value never matches, so empty codes, values or descriptions are
            // never reported as duplicates of each other.
            if (strElementValue != string.Empty)
            {
                // Check that the choicelist contains items.
                if (choiceList.Count != 0 && iStartIndex <= choiceList.Count)
                {
                    // Searching in the choice list.
                    while (iStartIndex < choiceList.Count && !bRetVal)
                    {
                        // Define what is the type of the element that is searched among code, value, desc or state.
                        switch (eChoiceElement)
                        {
                            case ChoiceListElementTypeE.CLE_Code:
                                strChoiceValueFromChoiceList = choiceList.GetCode(iStartIndex);
                                break;
                            case ChoiceListElementTypeE.CLE_Value:
                                strChoiceValueFromChoiceList = choiceList.GetValue(iStartIndex);
                                break;
                            case ChoiceListElementTypeE.CLE_Desc:
                                strChoiceValueFromChoiceList = choiceList.GetDesc(iStartIndex);
                                break;
                            case ChoiceListElementTypeE.CLE_State:
                                // State is not kept in the parsed list, so asking for it is
                                // refused rather than answered with false.
                                throw new NotSupportedException("Just the code, value or description are findable.");
                            default:
                                throw new Exception("Invalid Element Type for the find from Choicelist");
                        }

                        // If the val in the choicelist is equal to the seek (the searched element value)
                        if (strChoiceValueFromChoiceList == strElementValue)
                        {
                            // Return true
                            bRetVal = true;
                        }

                        iStartIndex++;
                    }
                }
            }
            return bRetVal;
        }

        /// <summary>
        /// Checks if the code and the description are duplicates in the choicelist.
        /// </summary>
        /// <param name="app">The application.</param>
        /// <param name="strChoiceList">The choice list.</param>
        /// <param name="eChoiceListType">Type of the e choice list.</param>
        /// <param name="strRefErr">This string contains the message error if the code or the label are duplicated else
        /// it's empty</param>
        /// <returns>Return true if there is no doubles.</returns>
        public static bool ValidDoubleValues(DalteRia.Application app, string strChoiceList, 
            ChoiceType eChoiceListType, out string strRefErr)
        {
            int i = 0;
            bool bResult = true;
            strRefErr = string.Empty;

            if (strChoiceList != string.Empty)
            {
                ChoiceList choiceList = app.CreateChoiceList(eChoiceListType, strChoiceList);

                // Check if the code is present in the choicelist
                string strValue;
                // Each item is compared only with the items after it (start index i + 1), so every
                // pair is checked once. The loop stops at the first duplicate code or value; the
                // remaining fields of that item are skipped by the continue.
                for (; i < choiceList.Count && bResult != false; i++)
                {
                    // Get the code
                    strValue = choiceList.GetCode(i);

                    // Check the code's existence in the choicelist
                    if (FindElementFromChoiceList(choiceList, strValue, i + 1, ChoiceListElementTypeE.CLE_Code))
                    {
                        strRefErr = string.Format(app.GetAtomText("ERR_CHOICELIST_CODEALREADYEXIST",
                            AtomType.ErrorMessage), strValue);
                        bResult = false;
                        continue;
                    }

                    // Get the value
                    strValue = choiceList.GetValue(i);

                    // Check the value's existence in the choicelist
                    if (FindElementFromChoiceList(choiceList, strValue, i + 1, ChoiceListElementTypeE.CLE_Value))
                    {
                        strRefErr = string.Format(app.GetAtomText("ERR_CHOICELIST_VALUEALREADYEXIST",
                            AtomType.ErrorMessage), strValue);
                        bResult = false;
                        continue;
                    }

                    // Get the desc
                    strValue = choiceList.GetDesc(i);

                    // Check the desc's existence in the choicelist
                    if (FindElementFromChoiceList(choiceList, strValue, i + 1, ChoiceListElementTypeE.CLE_Desc))
                    {
                        // A duplicate description only fills the message and leaves bResult true.
                        // ValidateChoiceList then shows it as a warning and saving goes on, while
                        // duplicate codes or values block the save.
                        strRefErr = app.GetAtomText("ERR_CHOICELIST_DESCALREADYEXIST", AtomType.ErrorMessage);
                    }
                }
            }
            return bResult;
        }

        /// <summary>
        /// Checks that all the values for all languages correspond.
        /// </summary>
        /// <param name="rsChoiceListLanguage">Rowset that contains the valeus for all languages.</param>
        /// <param name="eChoiceListType">Type of the choicelist that we're working on.</param>
        /// <param name="strRefErr">Error ref that will be filled if there's any error.</param>
        /// <returns></returns>
        public static bool ValidValuesForAllLanguages(Rowset rsChoiceListLanguage,
            ChoiceType eChoiceListType, out string strRefErr)
        {
            // The active rowset and line position are saved because the loop below selects every
            // line in turn. Both are put back at the end.
            rsChoiceListLanguage.RowsetDef.SaveActiveRowset();
            rsChoiceListLanguage.Select();
            rsChoiceListLanguage.SaveLinePos();
            strRefErr = "";

            DalteRia.Application app = rsChoiceListLanguage.Application;
            bool bResult = true;
            // The line that is current on entry is the reference language. Every other language is
            // compared against it.
            int iCurrentLine = rsChoiceListLanguage.CurrentLine;

            // Get the fields to read
            Field fldValues = rsChoiceListLanguage.Fields["ANSCHOICE"];
            Field fldLanguage = rsChoiceListLanguage.Fields["LANGUE"];

            // Get the "reference" choicelist (the actual one)
            LanguageCode eLanguage = (LanguageCode)fldLanguage.ValueAsInt;
            ChoiceList referenceChoicelist =
                app.CreateChoiceList(eChoiceListType, RepField.GetChoiceListFromInput(app,
                    fldValues.Value, eLanguage));

            // Check for the entire rowset
            for (int i = 0; i < rsChoiceListLanguage.LineCount && bResult != false; i++)
            {
                // The check is one way: each value of another language must exist in the
                // reference. Extra reference values are not reported here, since ValidCoordinality
                // covers the item count.
                rsChoiceListLanguage.SelectLine(i, true, false);

                // If the line isn't the current line, and if the value isn't null, then check
                // if the current value is contained by the reference
                if (rsChoiceListLanguage.LineState != LineState.LineStateDeleted &&
                    rsChoiceListLanguage.CurrentLine != iCurrentLine &&
                    !fldValues.IsNull())
                {
                    // Get the language code
                    eLanguage = (LanguageCode)fldLanguage.ValueAsInt;

                    // Create the choicelist
                    ChoiceList choiceListOfLanguage = app.CreateChoiceList(eChoiceListType,
                        RepField.GetChoiceListFromInput(app, fldValues.Value, eLanguage));

                    // Check the existence of each value of "choiceListOfLanguage" in the reference
                    // It's only valid to check the value because a value is unic
                    for (int j = 0; j < choiceListOfLanguage.Count && bResult != false; j++)
                    {
                        // Get the value
                        string strValue = choiceListOfLanguage.GetValue(j);

                        // Check the existence of this value in the refernce
                        if (referenceChoicelist.FindValue(strValue) == -1)
                        {
                            string strCurrentLanguage =
                                fldLanguage.FieldDef.ChoiceList.GetDesc(
                                fldLanguage.FieldDef.ChoiceList.FindValue(fldLanguage.Value));

                            strRefErr = string.Format(app.GetAtomText("ERR_CHOICELIST_VALUENOEXIST",
                                AtomType.ErrorMessage), strCurrentLanguage);
                            bResult = false;
                        }
                    }
                }
            }

            // Restore the rowset
            if (bResult)
            {
                // The line position is restored only on success. On failure the rowset stays on
                // the language line that failed.
                rsChoiceListLanguage.RestoreLinePos(true);
            }
            rsChoiceListLanguage.RowsetDef.RestoreActiveRowset(true);

            return bResult;
        }

        /// <summary>
        /// Checks that all the choicelist for all languages have the same number of items.
        /// </summary>
        /// <param name="rsChoiceListLanguage">Rowset that contains the valeus for all languages.</param>
        /// <param name="eChoiceListType">Type of the choicelist that we're working on.</param>
        /// <param name="strRefErr">Error ref that will be filled if there's any error.</param>
        /// <returns></returns>
        public static bool ValidCoordinality(Rowset rsChoiceListLanguage,
            ChoiceType eChoiceListType, out string strRefErr)
        {
            rsChoiceListLanguage.RowsetDef.SaveActiveRowset();
            rsChoiceListLanguage.Select();
            rsChoiceListLanguage.SaveLinePos();
            strRefErr = "";

            DalteRia.Application app = rsChoiceListLanguage.Application;
            bool bResult = true;
            int iCurrentLine = rsChoiceListLanguage.CurrentLine;

            // Get the fields to read
            Field fldValues = rsChoiceListLanguage.Fields["ANSCHOICE"];
            Field fldLanguage = rsChoiceListLanguage.Fields["LANGUE"];

            // Get the "reference" choicelist (the actual one)
            LanguageCode eLanguage = (LanguageCode)fldLanguage.ValueAsInt;
            ChoiceList referenceChoicelist =
                app.CreateChoiceList(eChoiceListType, RepField.GetChoiceListFromInput(app, fldValues.Value,
                    eLanguage));

            // Check for the entire rowset
            for (int i = 0; i < rsChoiceListLanguage.LineCount && bResult != false; i++)
            {
                // Deleted lines and the reference line are skipped. Each other language must parse
                // to the same number of items as the reference.
                rsChoiceListLanguage.SelectLine(i, true, true);

                // If the line isn't the current line, then check
                // if the current list has the same number of items as the reference
                if (rsChoiceListLanguage.LineState != LineState.LineStateDeleted &&
                    rsChoiceListLanguage.CurrentLine != iCurrentLine)
                {
                    // Get the language code
                    eLanguage = (LanguageCode)fldLanguage.ValueAsInt;

                    // Create the choicelist
                    ChoiceList choiceListOfLanguage = app.CreateChoiceList(eChoiceListType,
                        RepField.GetChoiceListFromInput(app, fldValues.Value, eLanguage));

                    // Check if the two lists have the same number of items
                    if (choiceListOfLanguage.Count != referenceChoicelist.Count)
                    {
                        string strCurrentLanguage =
                            fldLanguage.FieldDef.ChoiceList.GetDesc(
                            fldLanguage.FieldDef.ChoiceList.FindValue(fldLanguage.Value));
                        strRefErr = 
                            string.Format(app.GetAtomText("ERR_CHOICELIST_COORDINALITY",
                                AtomType.ErrorMessage), strCurrentLanguage);
                        bResult = false;
                    }
                }
            }
            // Restore the rowset
            if (bResult)
            {
                // As in ValidValuesForAllLanguages, the line position is restored only on success,
                // so a failure leaves the failing language line selected.
                rsChoiceListLanguage.RestoreLinePos(true);
            }
            rsChoiceListLanguage.RowsetDef.RestoreActiveRowset(true);

            return bResult;
        }

        /// <summary>
        /// Validates the choice list.
        /// </summary>
        /// <param name="strChoiceList">The choicelist.</param>
        /// <returns>True if valid.</returns>
        public bool ValidateChoiceList(string strChoiceList)
        {
            bool result;
            string strErrMsg;

            result = ValidDoubleValues(m_app, strChoiceList, this.m_eChoiceType, out strErrMsg);

            if (result)
            {
                // Don't display the message box if the error string is empty
                if (!string.IsNullOrEmpty(strErrMsg))
                {
                    MessageBox.Show(strErrMsg, 
                        m_app.GetAtomText("txtPrgTitle", AtomType.Message),
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            else
            {
                MessageBox.Show(strErrMsg, 
                    m_app.GetAtomText("txtPrgTitle", AtomType.Message),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return result;
        }
        #endregion

        #region Buttons evenements
        private void butDeleteChoiceClick(object sender, System.EventArgs e)
        {
            dgVirtual.DeleteCurrentLine();
        }

        private void butAddClick(object sender, System.EventArgs e)
        {
            dgVirtual.InsertLine(false);
        }

        /// <summary>
        /// Handles the Click event of the butOk control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void butOkClick(object sender, EventArgs e)
        {
            // The length is checked before duplicates, and the expression is generated separately
            // for each step from the same rows.
            if (this.ValidLengthChoiceList())
            {
                if (this.SaveChoiceList(this.GenerateChoiceListFromEditor()))
                {
                    this.Close();
                }
            }
        }

        /// <summary>
        /// Checks if the size of choice list data is valid (<= the field's maximum size)
        /// </summary>
        /// <returns>True if the size of choice list data is valid.</returns>
        private bool ValidLengthChoiceList()
        {
            bool bResult = true;

            FieldDef fldDef = this.m_fldChoiceListContent.FieldDef;
            string strChoiceList = this.GenerateChoiceListFromEditor();

            // MaxSize is compared with the full generated text, including separators and any added
            // quotes.
            if (strChoiceList.Length > fldDef.MaxSize)
            {
                MessageBox.Show(this.m_app.GetAtomText("ERR_CHOICELIST_EXCEEDSSIZE", AtomType.ErrorMessage),
                    this.m_app.GetAtomText("txtPrgTitle", AtomType.Message));
                bResult = false;
            }
            return bResult;
        }
        #endregion

        #region Virtual grid events

        /// <summary>
        /// Handles the AddingVirtualColumn event of the dgVirtual control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="DalteRia.Toolkit.Window.DataGridViewVirtualRowset.DataGridViewRowsetVirtualColumnEventArgs"/> instance containing the event data.</param>
        private void dgVirtual_ColumnVirtualAdding(object sender,
            DataGridViewVirtualRowset.DataGridViewRowsetVirtualColumnEventArgs e)
        {
            // The "Dummy" field is shown as the image column that acts as the per-row delete
            // button.
            if (e.fldDef.Name == "Dummy")
            {
                DataGridViewImageColumn dgImageColumn = new
                    DalteRia.Toolkit.Window.DataGridViewVirtualRowset.DataGridViewVirtualRowsetImageColumn();
                e.Column = dgImageColumn;
            }
        }

        /// <summary>
        /// Handles the CellValueNeeded event of the dgVirtual control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.DataGridViewCellValueEventArgs"/> instance containing the event data.</param>
        private void dgVirtual_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            DataGridViewImageColumn dgImageColumn =
                dgVirtual.Columns[e.ColumnIndex] as DataGridViewImageColumn;

            if (dgImageColumn != null)
            {
                DataGridViewRow dgRowNeed = dgVirtual.Rows[e.RowIndex];
                // The new-row placeholder gets no icon, matching CellClick, which never deletes
                // it.
                e.Value = dgRowNeed.IsNewRow ? null : imageList.Images["Delete"];
            }
        }

        private void dgVirtual_SetColumnInfos(object sender, DataGridViewColumnEventArgs e)
        {
            if (e.Column is DataGridViewImageColumn)
            {
                DataGridViewImageColumn dgImageColumn = (DataGridViewImageColumn)e.Column;
                dgImageColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                dgImageColumn.Resizable = DataGridViewTriState.False;
                // The icon column has a fixed 20-pixel width and cannot be resized, so Fill
                // auto-sizing does not stretch it.
                dgImageColumn.Width = 20;
            }
        }

        /// <summary>
        /// Handles the CellClick event of the dgVirtual control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.DataGridViewCellEventArgs"/> instance containing the event data.</param>
        private void dgVirtual_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A header click has index -1 and is ignored. Only a click on the icon column of an
            // existing row deletes it.
            if (e.RowIndex != -1 
                && e.ColumnIndex != -1
                && dgVirtual.Rows[e.RowIndex].IsNewRow == false
                && dgVirtual.Columns[e.ColumnIndex] is DataGridViewImageColumn)
            {
                dgVirtual.DeleteCurrentLine();
            }
        }

        /// <summary>
        /// Handles the Click event of the butUp control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void butUp_Click(object sender, EventArgs e)
        {
            DataGridViewRow dgRow = dgVirtual.CurrentRow;

            if (dgRow != null)
            {
                int iNewRowIndex = dgRow.Index - 1;
                if (iNewRowIndex >= 0)
                {
                    dgVirtual.MoveRow(iNewRowIndex);
                }
            }
        }

        /// <summary>
        /// Handles the Click event of the butDown control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void butDown_Click(object sender, EventArgs e)
        {
            DataGridViewRow dgRow = dgVirtual.CurrentRow;

            if (dgRow != null)
            {
                int iNewRowIndex = dgRow.Index + 1;
                // RowCount includes the new-row placeholder when the grid shows one.
                if (iNewRowIndex < dgVirtual.RowCount)
                {
                    dgVirtual.MoveRow(iNewRowIndex);
                }
            }
        }

        /// <summary>
        /// Enables the buttons.
        /// </summary>
        /// <param name="iRowIndex">Index of the row.</param>
        private void EnableButtons(int iRowIndex)
        {
            // The last row, index nbRow - 1, is treated as the new-row placeholder. Up is disabled
            // on the first row and the placeholder. Down is disabled on the placeholder and the
            // last real row, and Insert is disabled on the placeholder. For example, with 4 rows,
            // row 2 allows Up and Insert but not Down.
            int nbRow = dgVirtual.RowCount;
            // Do not assume nbRow > 0
            butUp.Enabled = (iRowIndex != 0) && !(iRowIndex == nbRow - 1);
            butDown.Enabled = (nbRow != 0) && !(iRowIndex == nbRow - 1) && !(iRowIndex == nbRow - 2);
            butInsert.Enabled = !(iRowIndex == nbRow - 1);
        }

        /// <summary>
        /// Handles the RowEnter event of the dgVirtual control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.DataGridViewCellEventArgs"/> instance containing the event data.</param>
        private void dgVirtual_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            EnableButtons(e.RowIndex);
        }

        /// <summary>
        /// Handles the UserAddedRow event of the dgVirtual control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.DataGridViewRowEventArgs"/> instance containing the event data.</param>
        private void dgVirtual_UserAddedRow(object sender, DataGridViewRowEventArgs e)
        {
            // After a user adds a row the placeholder moves down, so the row just committed is at
            // Index - 1.
            EnableButtons(e.Row.Index - 1);
        }

        private void frmChoiceListEditor_Load(object sender, EventArgs e)
        {
            // With no current row, the buttons are set as if row 0 were current.
            int iCurrentIndex = dgVirtual.CurrentRow == null ? 0 : dgVirtual.CurrentRow.Index;
            EnableButtons(iCurrentIndex);
        }

        private void dgVirtual_RowValidating(object sender, DataGridViewCellCancelEventArgs e)
        {
        }
        #endregion

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(frmChoiceListEditor));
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
            this.butOk.Location = new System.Drawing.Point(317, 376);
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
            this.grpMain.Size = new System.Drawing.Size(825, 368);
            this.grpMain.TabIndex = 0;
            this.grpMain.TabStop = false;
            // 
            // dgVirtual
            // 
            this.dgVirtual.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgVirtual.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgVirtual.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgVirtual.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgVirtual.Location = new System.Drawing.Point(10, 16);
            this.dgVirtual.MultiSelect = false;
            this.dgVirtual.Name = "dgVirtual";
            this.dgVirtual.RowsetName = "ChoiceListEditor";
            this.dgVirtual.Size = new System.Drawing.Size(713, 344);
            this.dgVirtual.TabIndex = 0;
            this.dgVirtual.WhereClause = null;
            this.dgVirtual.AddingVirtualColumn += new DataGridViewVirtualRowset.DataGridViewRowsetVirtualColumnEventHandler(this.dgVirtual_ColumnVirtualAdding);
            this.dgVirtual.SetColumnInfos += new DataGridViewColumnEventHandler(dgVirtual_SetColumnInfos);
            this.dgVirtual.CellClick += new DataGridViewCellEventHandler(dgVirtual_CellClick);
            this.dgVirtual.CellValueNeeded += new DataGridViewCellValueEventHandler(dgVirtual_CellValueNeeded);
            this.dgVirtual.RowEnter += new DataGridViewCellEventHandler(dgVirtual_RowEnter);
            this.dgVirtual.RowValidating += new DataGridViewCellCancelEventHandler(dgVirtual_RowValidating);
            this.dgVirtual.UserAddedRow += new DataGridViewRowEventHandler(dgVirtual_UserAddedRow);
            // 
            // butInsert
            // 
            this.butInsert.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.butInsert.Image = ((System.Drawing.Image)(resources.GetObject("butInsert.Image")));
            this.butInsert.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.butInsert.Location = new System.Drawing.Point(729, 90);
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
            this.butUp.Location = new System.Drawing.Point(729, 16);
            this.butUp.Name = "butUp";
            this.butUp.Size = new System.Drawing.Size(30, 30);
            this.butUp.TabIndex = 1;
            this.butUp.Click += new System.EventHandler(this.butUp_Click);
            // 
            // butDown
            // 
            this.butDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.butDown.Image = ((System.Drawing.Image)(resources.GetObject("butDown.Image")));
            this.butDown.Location = new System.Drawing.Point(729, 53);
            this.butDown.Name = "butDown";
            this.butDown.Size = new System.Drawing.Size(30, 30);
            this.butDown.TabIndex = 2;
            this.butDown.Click += new System.EventHandler(this.butDown_Click);
            // 
            // butCancel
            // 
            this.butCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.butCancel.Location = new System.Drawing.Point(405, 376);
            this.butCancel.Name = "butCancel";
            this.butCancel.Size = new System.Drawing.Size(80, 24);
            this.butCancel.TabIndex = 2;
            this.butCancel.Text = "&Cancel";
            // 
            // imageList
            // 
            this.imageList.ImageStream =
                ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "Delete");
            this.imageList.Images.SetKeyName(1, "DeleteDisabled");
            // 
            // frmChoiceListEditor
            // 
            this.AcceptButton = this.butOk;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.butCancel;
            this.ClientSize = new System.Drawing.Size(843, 408);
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
