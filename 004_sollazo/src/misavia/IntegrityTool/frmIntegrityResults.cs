/*
 * Shows the results of an integrity check in a virtual list view and lets the user filter them by
 * severity, sort them, ignore or re-integrate single errors, save them to a file and print an HTML
 * report. Two rowsets work together: m_rowsetGhostResult keeps the complete result set, and
 * m_rowsetWorkResult is the filtered and sorted copy that lvErrors reads row by row through
 * lvErrors_RetrieveVirtualItem. Every filter change rebuilds the work rowset from the ghost and
 * then deletes the rows that the severity buttons and the ignore list exclude. Ignored errors are
 * kept as occurrence keys in m_occurrenceList, which is loaded from and written back to the XML
 * configuration under the system's name. A single frmErrorProperties window shares the work rowset
 * and is hidden rather than closed until this form closes.
 */
using System;
using System.ComponentModel;
using System.Data.SqlTypes;
using System.Xml;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Collections.Generic;
using System.Drawing;

using DalteRia;

namespace misavia.IntegrityTool
{
    public partial class frmIntegrityResults : Form
    {
        #region VARIABLES
        /// <summary>
        /// Taken from the result rowset in the constructor and used for every localized atom text
        /// lookup.
        /// </summary>
        private DalteRia.Application m_app = null;
        /// <summary>
        /// Filtered and sorted result set behind lvErrors in virtual mode, so its line positions
        /// are the list item indices. It is the rowset the caller passes in, and Dispose releases
        /// it.
        /// </summary>
        private RCIntegrityResults m_rowsetWorkResult = null;
        /// <summary>
        /// Full copy of the results, taken in the constructor. FilterResults and
        /// FindErrorCountByType copy it back into the work rowset to start over, and saving writes
        /// this copy rather than the filtered view.
        /// </summary>
        private RCIntegrityResults m_rowsetGhostResult = null;
        frmErrorProperties m_frmProperties = null;
        private string m_strSystemName = string.Empty;
        private DalteRia.Toolkit.Window.UIConfigurationHelper m_configHelper = null;
        private HierarchyTranslator.StudioControlTextTranslator m_translator = null;
        /// <summary>
        /// Keys of ignored errors as returned by GetUniqueOccurrence. Membership is tested by
        /// string equality through IndexOf, and SaveErrorOccurrence persists the list.
        /// </summary>
        private List<string> m_occurrenceList = null;
        /// <summary>
        /// Index of the column last clicked for sorting, or -1 for none. The full constructor sets
        /// -1; the parameterless one leaves 0.
        /// </summary>
        private int m_iSortColumn = 0;
        /// <summary>
        /// Row counts per severity, computed once in the constructor before ignored errors are
        /// removed and indexed by the SeverityE value.
        /// </summary>
        private int[] m_arrIndices = null;
        #endregion

        /// <summary>
        /// On its own this only builds the controls and leaves every field null; the static Show
        /// and ShowDialog methods use the overload below.
        /// </summary>
        public frmIntegrityResults()
        {
            InitializeComponent();
        }

        public frmIntegrityResults(string strSystName, HierarchyTranslator.StudioControlTextTranslator translator,
                                               DalteRia.Toolkit.Window.UIConfigurationHelper helper, RCIntegrityResults rowsetIntegrityRes)
            : this()
        {
            m_iSortColumn = -1;
            m_strSystemName = strSystName;
            m_translator = translator;
            m_configHelper = helper;
            m_configHelper.AttachedForm = this;

            m_app = rowsetIntegrityRes.Application;
            m_rowsetWorkResult = rowsetIntegrityRes;
            // The ghost starts empty here and is filled by CopyFrom below.
            m_rowsetGhostResult = RCIntegrityResults.Create(m_app);
            m_rowsetWorkResult.Select();
            m_rowsetWorkResult.LoadResolutionGuide("txtDictionaryResolutions");

            m_rowsetGhostResult.DictionaryAtomName = m_rowsetWorkResult.DictionaryAtomName;
            m_occurrenceList = new List<string>(m_rowsetGhostResult.LineCount);

            m_frmProperties = new frmErrorProperties(this, m_rowsetWorkResult);
            // Hooked so the properties window is hidden instead of closed; see
            // m_frmProperties_FormClosing.
            m_frmProperties.FormClosing += new FormClosingEventHandler(m_frmProperties_FormClosing);
            m_rowsetWorkResult.UserLineSelected += new RCIntegrityResults.UserLineSelectedHandler(m_rowsetWorkResult_UserLineSelected);

            // The ghost must hold the full results before FindErrorCountByType runs, because that
            // method re-sorts the work rowset and then restores it from the ghost.
            m_rowsetGhostResult.CopyFrom(m_rowsetWorkResult);
            m_configHelper.RegisterForm(this);

            // The counts must exist before LoadErrorOccurrence, because its call to Filter passes
            // m_arrIndices to BuilFilterMenu.
            m_arrIndices = FindErrorCountByType();
            // Adds the masked icons at indices 4 to 7, which lvErrors_RetrieveVirtualItem uses for
            // ignored errors.
            AddOccurrenceMask();
            // Loads the ignore list and removes ignored rows from the work rowset, so the list
            // size set by BuildLVResults already excludes them.
            LoadErrorOccurrence(m_configHelper, m_occurrenceList);
            
            // Runs after the ignore list is loaded because UpdateOccurrenceDisplay shows how many
            // keys it holds.
            BuildMenuAndBars(m_arrIndices);
            BuildLVResults();
            TranslateForm(translator);
        }

        /// <summary>
        /// Besides the container components, releases both rowsets, including the one handed in by
        /// the caller. It does so only while m_frmProperties is still set, and
        /// frmIntegrityResults_FormClosing sets that field to null.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                if (m_frmProperties != null)
                {
                    if (m_rowsetWorkResult != null)
                    {
                        m_rowsetWorkResult.Dispose();
                        m_rowsetWorkResult = null;
                    }

                    if (m_rowsetGhostResult != null)
                    {
                        m_rowsetGhostResult.Dispose();
                        m_rowsetGhostResult = null;
                    }
                }

                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region PROPERTIES
        public HierarchyTranslator.StudioControlTextTranslator Translator
        {
            get { return m_translator; }
        }

        private bool IsAllFilterOff
        {
            get
            {
                // Returns TRUE when none of the 4 severity filters are checked.
                return (!(tsCritical.Checked | tsSerious.Checked | tsLow.Checked | tsWarning.Checked));
            }
        }
        #endregion


        #region FUNCTIONS
        /// <summary>
        /// Replaces the fixed columns with one column per visible field of the work rowset. Each
        /// column is keyed by the field name, so lvErrors_ColumnClick can pass aColHeader.Name to
        /// Sort. A width of -1 sizes a column to its longest item and -2 sizes it to its header
        /// text; the field's user flag picks between them. Each Tag starts as SortOrder.None, the
        /// state lvErrors_ColumnClick reads.
        /// </summary>
        private void BuildLVResults()
        {
            DalteRia.FieldDefs aFieldDefs = m_rowsetWorkResult.RowsetDef.FieldDefs;

            ColumnHeader aColHeader;
            ListView.ColumnHeaderCollection aColHeaders = lvErrors.Columns;

            aColHeaders.Clear();
            foreach (FieldDef aDef in aFieldDefs)
            {
                if (aDef.IsVisible == true)
                {
                    aColHeader = aColHeaders.Add(aDef.Name, aDef.Prompt, aDef.IsUserFlagOn ? -1 : -2);
                    aColHeader.Tag = SortOrder.None;
                }
            }

            // In virtual mode this count is all the list holds; it then requests items one at a
            // time through lvErrors_RetrieveVirtualItem.
            lvErrors.VirtualListSize = m_rowsetWorkResult.LineCount;
        }

        // Returns an array of indices which represents the error count
        // for each severity. The index is the IntegrityCheckEngine.SeverityE value.
        // Note: m_rowsetWorkResult must be loaded!
        private int[] FindErrorCountByType()
        {
            ChoiceList chlSeverity;
            string    strCode = string.Empty;
            string[]  arrFieldValues;
            int      []arrReturn = null;
            int       iSeverity, i, iLinePos = 0, iFirstIndex = -1, iLastIndex = -1;

            if (m_rowsetWorkResult != null)
            {
                chlSeverity = m_rowsetWorkResult.fldIntegritySeverity.FieldDef.ChoiceList;
                int iChoiceCount = chlSeverity.Count;
                // The array length is the number of choices, and each count is stored at the
                // severity's parsed value, so the values are expected to run from 0 to count-1.
                arrReturn = new int[iChoiceCount];

                // Sorting the choices by value, and the rows by severity ascending, makes the loop
                // visit severities in row order. Each match then starts a block, and the previous
                // block ends there.
                chlSeverity.Sort(ChoiceSortBy.ByValue, true);
                m_rowsetWorkResult.SelectLine(0);
                m_rowsetWorkResult.Sort(m_rowsetWorkResult.fldIntegritySeverity.FieldDef.Name, Order.eAscending);

                // For each severity: find its corresponding rows and compute the row count.
                for (i = 0; i < iChoiceCount; i++)
                {
                    iSeverity = int.Parse(chlSeverity.GetValue(i));
                    strCode = chlSeverity.GetCode(i);

                    arrFieldValues = new string[] { m_rowsetWorkResult.fldIntegritySeverity.FieldDef.Name, strCode };
                    if (m_rowsetWorkResult.FindValue(iLinePos, true, false, arrFieldValues) == 0)
                    {
                        if (iFirstIndex != -1)
                        {
                            arrReturn[iLastIndex] = (m_rowsetWorkResult.CurrentLine - iFirstIndex);
                        }

                        iLastIndex = iSeverity;
                        iFirstIndex = m_rowsetWorkResult.CurrentLine;
                        iLinePos = iFirstIndex;
                    }
                }

                if (iFirstIndex != -1)
                {
                    // The last severity found runs to the end of the rowset: in the example 6 - 5
                    // = 1 for severity 3. If no severity is found at all, every count stays 0.
                    arrReturn[iLastIndex] = (m_rowsetWorkResult.LineCount - iFirstIndex);
                }
                // Undoes the sort and the line selection by restoring the work rowset from the
                // ghost, which the constructor filled just before.
                m_rowsetWorkResult.CopyFrom(m_rowsetGhostResult);
            }

            // Null when there is no work rowset.
            return arrReturn;
        }

        private void UpdateStatusBar()
        {
            // Shows the 1-based position of the first selected item, or 0 when nothing is
            // selected, over the work rowset's line count. For example, the third item in 40 rows
            // passes 3 and 40 to the atom's format string.
            int iCurrentLine = (lvErrors.SelectedIndices.Count == 0) ? 0 : lvErrors.SelectedIndices[0] + 1;
            tsLocalisator.Text = string.Format(m_app.GetAtomText("txtStatusBarLocalisator", AtomType.ePromptAtom), iCurrentLine, m_rowsetWorkResult.LineCount);
        }

        // This function update the UI filter button menu's
        private void BuilFilterMenu(int[] arrIndices)
        {
            // Each button's count is read from arrIndices at its SeverityE value, so the array
            // must reach the highest of the four values.
            tsCritical.Text = string.Format(m_app.GetAtomText("txtCriticalStatus", AtomType.ePromptAtom), arrIndices[(int)IntegrityCheckEngine.SeverityE.Critical]);
            tsSerious.Text = string.Format(m_app.GetAtomText("txtSeriousStatus", AtomType.ePromptAtom), arrIndices[(int)IntegrityCheckEngine.SeverityE.Serious]);
            tsLow.Text = string.Format(m_app.GetAtomText("txtLowStatus", AtomType.ePromptAtom), arrIndices[(int)IntegrityCheckEngine.SeverityE.Low]);
            tsWarning.Text = string.Format(m_app.GetAtomText("txtWarningStatus", AtomType.ePromptAtom), arrIndices[(int)IntegrityCheckEngine.SeverityE.Warning]);
        }

        private void BuildMenuAndBars(int[] arrIndices)
        {
            // The button texts come from the counts, and the images, which never change, are set
            // once below.
            BuilFilterMenu(arrIndices);

            // Filters
            tsCritical.Image = imgListSeverity.Images[(int)IntegrityCheckEngine.SeverityE.Critical];
            // Like tsCritical, each button takes the unmasked icon at its SeverityE index; the
            // ignored variants sit 4 positions further on.
            tsSerious.Image = imgListSeverity.Images[(int)IntegrityCheckEngine.SeverityE.Serious];
            tsLow.Image = imgListSeverity.Images[(int)IntegrityCheckEngine.SeverityE.Low];
            tsWarning.Image = imgListSeverity.Images[(int)IntegrityCheckEngine.SeverityE.Warning];
            // The occurrence toggle uses the same IgnoreErr image as the Ignore commands.
            tsOccurence.Image = imgListGeneral.Images["IgnoreErr"];

            // File menu
            ImageList.ImageCollection imgCol = imgListGeneral.Images;
            printToolStripMenuItem.Image = imgCol["Print"];
            saveResultsToolStripMenuItem.Image = imgCol["Save"];

            // Edit menu and context menu
            propertiesToolStripMenuItem.Image = imgCol["Properties"];
            // Each context menu item takes the Image of its menu bar counterpart, so changing an
            // icon key on the menu bar line changes both menus.
            tsProperties.Image = propertiesToolStripMenuItem.Image;

            copyToolStripMenuItem.Image = imgCol["Copy"];        
            tsCopy.Image = copyToolStripMenuItem.Image;

            ignoreToolStripMenuItem.Image = imgCol["IgnoreErr"];
            tsIgnoreError.Image = ignoreToolStripMenuItem.Image;

            reintegrateToolStripMenuItem.Image = imgCol["ReIntegrate"];
            tsReIntegrate.Image = reintegrateToolStripMenuItem.Image;

            // Tools menu
            gotoToolStripMenuItem.Image = imgCol["Goto"];
            tsGoto.Image = gotoToolStripMenuItem.Image;

            // Text or shortcut that need to be computed later.
            UpdateOccurrenceDisplay();
            // The status text depends on the current selection and the row count, so it is
            // computed last.
            UpdateStatusBar();
        }

        private void TranslateForm(HierarchyTranslator.StudioControlTextTranslator translator)
        {
            saveFileDialog.Title = m_app.GetAtomText("txtSaveDlgTitle", DalteRia.AtomType.ePromptAtom);
            // Replaces the fixed save filter with a localized one; the translator then handles the
            // control texts.
            saveFileDialog.Filter = m_app.GetAtomText("txtSaveDlgFilter", DalteRia.AtomType.ePromptAtom);

            translator.TranslateControl(this);
        }

        /// <summary>
        /// Opens the results modally and disposes the form afterwards. When there is no rowset, or
        /// the rowset has no lines, it only shows the errNoResultToDisplay message.
        /// </summary>
        public static void ShowDialog(Form frmParent, HierarchyTranslator.StudioControlTextTranslator translator, DalteRia.Toolkit.Window.UIConfigurationHelper helper,
                                      DalteRia.Application app, RCIntegrityResults rowsetResults)
        {
            if ((rowsetResults != null) && (rowsetResults.LineCount != 0))
            {
                rowsetResults.SelectFirstResult();
                using (frmIntegrityResults frm = new frmIntegrityResults(rowsetResults.SystemName, translator, helper, rowsetResults))
                {
                    frm.ShowDialog(frmParent);
                }
            }
            else
            {
                MessageBox.Show(app.GetAtomText("errNoResultToDisplay", DalteRia.AtomType.eErrorAtom));
            }
        }

        /// <summary>
        /// Modeless variant of ShowDialog. The form is not disposed here and is left to its own
        /// closing.
        /// </summary>
        public static void Show(Form frmParent, HierarchyTranslator.StudioControlTextTranslator translator,
                                DalteRia.Toolkit.Window.UIConfigurationHelper helper, DalteRia.Application app, RCIntegrityResults rowsetResults)
        {
            if ((rowsetResults != null) && (rowsetResults.LineCount != 0))
            {
                rowsetResults.SelectFirstResult();
                frmIntegrityResults frm = new frmIntegrityResults(rowsetResults.SystemName, translator, helper, rowsetResults);
                frm.Show(frmParent);
            }
            else
            {
                MessageBox.Show(app.GetAtomText("errNoResultToDisplay", DalteRia.AtomType.eErrorAtom));
            }
        }

        /// <summary>
        /// Mirrors a line chosen in the work rowset onto the list: it clears the selection, selects
        /// that item and scrolls it into view. Items that are already selected are skipped, as are
        /// indices past the list's item count. The status bar is refreshed either way.
        /// </summary>
        void m_rowsetWorkResult_UserLineSelected(object sender, RCIntegrityResults.UserLineSelectedArgs e)
        {
            int iLinePos = e.UserLineSelected;

            if ((iLinePos < lvErrors.Items.Count) && (lvErrors.Items[iLinePos].Selected == false))
            {
                lvErrors.SelectedIndices.Clear();
                ListViewItem aListItem = lvErrors.Items[iLinePos];
                aListItem.Selected = true;
                aListItem.EnsureVisible();
            }

            UpdateStatusBar();
        }

        /// <summary>
        /// Builds the list item for row e.ItemIndex of the work rowset on demand. The image index
        /// is the severity value, moved 4 places for ignored errors onto the masked icons from
        /// AddOccurrenceMask. For example, an ignored Serious row (1) shows image 5.
        /// </summary>
        private void lvErrors_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
        {
            lvErrors.SuspendLayout();

            string[] arrItems;
            string strUniqueOccurrence;
            int  iLinePos, iImgPos;
            bool bShowAllErrors = tsOccurence.Checked;

            iLinePos = e.ItemIndex;
            iImgPos = m_rowsetWorkResult.fldIntegritySeverity.GetValueAsInt(iLinePos);
            strUniqueOccurrence = m_rowsetWorkResult.GetUniqueOccurrence(iLinePos);
            bool bIsIgnoredErr = ((m_occurrenceList.IndexOf(strUniqueOccurrence) == -1) ? false : true);
            iImgPos = bIsIgnoredErr ? iImgPos + 4 : iImgPos;

            // The first cell is empty because column 0 shows only the icon. The error ID is padded
            // to three digits, so 7 becomes "007".
            if (! bShowAllErrors)
            {
                arrItems = new String[] { string.Empty,
                                          m_rowsetWorkResult.fldIntegrityErrorID.GetValue(iLinePos, false).PadLeft(3, '0'),
                                          m_rowsetWorkResult.fldIntegrityComponent.GetValue(iLinePos, true),
                                          m_rowsetWorkResult.fldIntegrityComponentName.GetValue(iLinePos, true),
                                          m_rowsetWorkResult.fldIntegrityCategory.GetValue(iLinePos, true),
                                          m_rowsetWorkResult.fldIntegrityMessage.GetValue(iLinePos, true),
                                          m_rowsetWorkResult.fldIntegrityLocation.GetValue(iLinePos, true)
                                        };
            }
            else
            {
                // With ignored errors shown, the occurrence value comes second, to match the
                // column that AddRemoveIgnoredColumn inserts at index 1.
                arrItems = new String[] { string.Empty,
                                          m_rowsetWorkResult.fldIntegrityOccurence.GetValue(iLinePos, true),
                                          m_rowsetWorkResult.fldIntegrityErrorID.GetValue(iLinePos, false).PadLeft(3, '0'),
                                          m_rowsetWorkResult.fldIntegrityComponent.GetValue(iLinePos, true),
                                          m_rowsetWorkResult.fldIntegrityComponentName.GetValue(iLinePos, true),
                                          m_rowsetWorkResult.fldIntegrityCategory.GetValue(iLinePos, true),
                                          m_rowsetWorkResult.fldIntegrityMessage.GetValue(iLinePos, true),
                                          m_rowsetWorkResult.fldIntegrityLocation.GetValue(iLinePos, true)
                                        };
            }

            e.Item = new ListViewItem(arrItems, iImgPos);
            // The severity text goes in the tooltip because its column shows only the icon.
            e.Item.ToolTipText = m_rowsetWorkResult.fldIntegritySeverity.GetValue(iLinePos, true);
            if (tsOccurence.Checked)
            {
                e.Item.Checked = true;
                e.Item.Checked = bIsIgnoredErr;
            }

            lvErrors.ResumeLayout();
        }

        /// <summary>
        /// Shows the properties window if it is hidden; the same instance is reused because closing
        /// it is cancelled. The context menu's Properties command passes false, so only
        /// double-click and the Edit menu command raise the window above others.
        /// </summary>
        private void ShowErrorProperties(bool bBringToFront)
        {
            if (! m_frmProperties.Visible)
            {
                m_frmProperties.Show();
                m_frmProperties.Refresh();
            }
            
            // Bring it to the front when requested
            if (bBringToFront)
            {
                m_frmProperties.BringToFront();
            }
        }

        private void lvErrors_DoubleClick(object sender, System.EventArgs e)
        {
            ShowErrorProperties(true);
        }

        /// <summary>
        /// Enables the Edit and Tools commands only while an item is selected. Only the first
        /// selected item decides between Ignore and Re-integrate. bIsIgnoredErr ends up true when
        /// that item's key is absent from m_occurrenceList, so Ignore is offered for active errors
        /// and Re-integrate for ignored ones. With no selection, both are hidden.
        /// </summary>
        private void UpdateToolStripMenuState()
        {
            string strUniqueOccurrence;
            bool bErrorSelected = false, bIsIgnoredErr = true;

            if (lvErrors.SelectedIndices.Count != 0)
            {
                bErrorSelected = true;
                strUniqueOccurrence = m_rowsetWorkResult.GetUniqueOccurrence(lvErrors.SelectedIndices[0]);
                bIsIgnoredErr = m_occurrenceList.IndexOf(strUniqueOccurrence) == -1;
            }

            // The chained assignment gives all four members the same value.
            propertiesToolStripMenuItem.Enabled =
            copyToolStripMenuItem.Enabled =
            gotoToolStripMenuItem.Enabled =
            toolStripSepErr.Visible = bErrorSelected;

            ignoreToolStripMenuItem.Visible = ! bErrorSelected ? false : bIsIgnoredErr;
            reintegrateToolStripMenuItem.Visible = bErrorSelected && !bIsIgnoredErr;
        }

        private void UpdateOccurrenceDisplay()
        {
            // With ignored errors shown, the button offers to show only active ones, and the other
            // way round. Either text is formatted with the number of ignored keys.
            string strBtnText = tsOccurence.Checked ? "txtShowOnlyActiveErrors" : "txtShowAllErrors";
            tsOccurence.Text = string.Format(m_app.GetAtomText(strBtnText, DalteRia.AtomType.ePromptAtom), m_occurrenceList.Count);
        }

        /// <summary>
        /// Fires on deselection as well as selection, because e.IsSelected is not tested, so the
        /// work rowset's current line follows whichever item changed last. The range check skips
        /// indices beyond the rowset, and the current-line check avoids selecting the same line
        /// again.
        /// </summary>
        private void lvErrors_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            int iLinePos = e.ItemIndex;

            if ((iLinePos < m_rowsetWorkResult.LineCount) && (iLinePos != m_rowsetWorkResult.CurrentLine))
            {
                m_rowsetWorkResult.SelectLine(iLinePos, false, true);
            }

            UpdateToolStripMenuState();
        }

        /// <summary>
        /// Called after FilterResults rebuilds the rows in ghost order, so no column keeps a sort
        /// state or arrow that no longer applies.
        /// </summary>
        private void ResetSortingColumns()
        {
            foreach (ColumnHeader aColHeader in lvErrors.Columns)
            {
                // Reset our sorting condition and clears glyphs...
                aColHeader.Tag = SortOrder.None;
                DrawSortGlyph(aColHeader.Index, SortOrder.None);
            }
        }

        /// <summary>
        /// Deletes from the work rowset every row whose severity flag is true, and every ignored
        /// row unless bShowIgnoredError is set; a true severity flag means hide that severity.
        /// Ignored rows that are kept get their occurrence field set to 1.
        /// </summary>
        private void Filter(bool bFilterCritical, bool bFilterSerious, bool bFilterLow, bool bFilterWarning, bool bShowIgnoredError)
        {
            Field aField;
            IntegrityCheckEngine.SeverityE eSeverity;
            string strUniqueOccurrence;
            int iSeveritiesLength, i, iRowCount = m_rowsetWorkResult.LineCount;

            aField = m_rowsetWorkResult.fldIntegritySeverity;
            // The count array is sized by the enum, not by the choice list that
            // FindErrorCountByType uses.
            iSeveritiesLength = Enum.GetValues(typeof(IntegrityCheckEngine.SeverityE)).Length;

            int[] arrIndicesByType = new int[iSeveritiesLength];

            // Start from the end so we don't have to check for positions in the loop.
            for (i = iRowCount - 1; i >= 0; i--)
            {
                strUniqueOccurrence = m_rowsetWorkResult.GetUniqueOccurrence(i);
                eSeverity = (IntegrityCheckEngine.SeverityE)aField.GetValueAsInt(i);
                bool bIsIgnoredErr = ((m_occurrenceList.IndexOf(strUniqueOccurrence) == -1) ? false : true);

                // Example: a Warning row whose key is in the list, with bFilterWarning false and
                // bShowIgnoredError false, makes the last term false, so the row is deleted. With
                // bShowIgnoredError true, the same row is kept and marked.
                if (!((eSeverity != IntegrityCheckEngine.SeverityE.Critical     || !bFilterCritical) &&
                      (eSeverity != IntegrityCheckEngine.SeverityE.Serious      || !bFilterSerious)  &&
                      (eSeverity != IntegrityCheckEngine.SeverityE.Low          || !bFilterLow)      &&
                      (eSeverity != IntegrityCheckEngine.SeverityE.Warning      || !bFilterWarning)  &&
                      ( bShowIgnoredError || !bIsIgnoredErr )))
                {
                    m_rowsetWorkResult.DeleteLineAt(i);
                }
                else if (bIsIgnoredErr)
                {
                    m_rowsetWorkResult.fldIntegrityOccurence.SetValueAsInt(i, 1); 
                }

                // Counts only active rows, including rows just deleted for their severity, so the
                // buttons show active totals per severity whichever buttons are off.
                if (bShowIgnoredError && !bIsIgnoredErr)
                {
                    arrIndicesByType[(int)eSeverity]++;
                }
            }

            // With ignored errors hidden, the buttons keep the totals computed at construction.
            BuilFilterMenu(bShowIgnoredError ? arrIndicesByType : m_arrIndices);
        }

        /// <summary>
        /// Rebuilds the work rowset from the ghost and reapplies the current button states. The
        /// error position is saved before the copy. It is restored afterwards when it was saved and
        /// can be found again; otherwise the first result is selected. When the ghost has no lines,
        /// nothing after the copy runs, so the list size, status bar and menus are left as they
        /// were.
        /// </summary>
        private void FilterResults()
        {
            lvErrors.SelectedIndices.Clear();

            // Start from a clean state.
            bool bPrevSelected = m_rowsetWorkResult.SaveErrorPosition();
            m_rowsetWorkResult.CopyFrom(m_rowsetGhostResult);
            m_rowsetWorkResult.Select(false, true);

            int iRowCount = m_rowsetWorkResult.LineCount;
            if (iRowCount != 0)
            {
                Cursor = Cursors.WaitCursor;

                // This is to avoid selecting the IntegrityOccurence column 
                if (IsAllFilterOff)
                {
                    // With every severity off no row could remain, so the rowset is emptied
                    // instead of walked.
                    m_rowsetWorkResult.Empty();
                }
                else
                {
                    // A button's Checked state means show, while Filter's flags mean hide, hence
                    // the negations.
                    Filter(!tsCritical.Checked, !tsSerious.Checked, !tsLow.Checked, !tsWarning.Checked, tsOccurence.Checked);
                }

                iRowCount = m_rowsetWorkResult.LineCount;
                // The virtual list must learn the new row count before a selection is restored
                // into it.
                lvErrors.VirtualListSize = iRowCount;

                Cursor = Cursors.Default;

                if (iRowCount != 0)
                {
                    if (!(bPrevSelected && m_rowsetWorkResult.RetrieveErrorPosition()))
                    {
                        m_rowsetWorkResult.SelectFirstResult();
                    }
                }

                ResetSortingColumns();
                UpdateStatusBar();
                UpdateToolStripMenuState();
                // Refreshes the properties window for the line now current in the work rowset.
                m_frmProperties.UpdateErrorProperties();
                UpdateOccurrenceDisplay();
            }
        }

        /// <summary>
        /// Adds or removes the occurrence column at index 1, right after the icon column, matching
        /// the cell order that lvErrors_RetrieveVirtualItem builds when tsOccurence is checked.
        /// Removal looks the column up by the field name used as its key and does nothing if the
        /// column is absent.
        /// </summary>
        private void AddRemoveIgnoredColumn(bool bAdd)
        {
            FieldDef aDef = m_rowsetWorkResult.fldIntegrityOccurence.FieldDef;
            ListView.ColumnHeaderCollection aColHeaders = lvErrors.Columns;

            if (bAdd)
            {
                ColumnHeader aColHeader = new ColumnHeader();
                aColHeader.Name = aDef.Name;
                aColHeader.Text = aDef.Prompt;
                aColHeader.Tag = SortOrder.None;
                aColHeaders.Insert(1, aColHeader);
            }
            else
            {
                ColumnHeader aColHeader = aColHeaders[aDef.Name];
                if (aColHeader != null)
                {
                    aColHeaders.Remove(aColHeader);
                    aColHeader.Dispose();
                }
            }
        }

        /// <summary>
        /// Shared by the four severity buttons and tsOccurence. CheckOnClick is not set on them, so
        /// the state is toggled here. The occurrence column is added or removed before
        /// FilterResults, so the columns match the cells built for the new state.
        /// </summary>
        private void tsButton_Click(object sender, EventArgs e)
        {
            ToolStripButton aTsBtn = (ToolStripButton)sender;
            aTsBtn.Checked = !aTsBtn.Checked;

            if (sender.Equals(tsOccurence))
            {
                AddRemoveIgnoredColumn(aTsBtn.Checked);
            }

            FilterResults();
        }

        /// <summary>
        /// Writes the ghost rowset, so the file holds the full results whatever the filters, sort
        /// and ignore list. A thrown exception is swallowed and reported with the same message as a
        /// false return.
        /// </summary>
        private void saveResultsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            bool bSaveResult = false;

            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                Cursor = Cursors.WaitCursor;

                try
                {
                    bSaveResult = m_rowsetGhostResult.Save(saveFileDialog.FileName);
                }
                catch
                {
                }
                finally
                {
                    if (!bSaveResult)
                    {
                        MessageBox.Show(m_app.GetAtomText("errUnableToSaveResults", DalteRia.AtomType.eErrorAtom));
                    }

                    Cursor = Cursors.Default;
                }
            }
        }

        // For every fixed occurrences in m_occurrenceList,
        // removes them from m_rowsetGhostResult.
        private void RemoveFixedOccurrence()
        {
            if (m_rowsetGhostResult != null)
            {
                m_rowsetGhostResult.SaveLinePos();

                // Iterates over a copy so entries can be removed from the list inside the loop.
                foreach (string strSpecificOcc in m_occurrenceList.ToArray())
                {
                    // A key is read as an ID before the first comma, a PK between that comma and
                    // the first pipe, and parameters after the pipe: "12,ABC|x" gives 12, ABC and
                    // x. Keys that lack either separator stay in the list.
                    int iCommaPos = strSpecificOcc.IndexOf(',');

                    if (iCommaPos != -1)
                    {
                        string strId = strSpecificOcc.Substring(0, iCommaPos);

                        int iPipePos = strSpecificOcc.IndexOf('|');

                        if (iPipePos != -1)
                        {
                            string strPk = strSpecificOcc.Substring(iCommaPos + 1, iPipePos - iCommaPos - 1);
                            string strParams = strSpecificOcc.Substring(iPipePos + 1);

                            // A non-zero FindValue result means no ghost row has these three
                            // values any more, so the key is dropped.
                            if (m_rowsetGhostResult.FindValue(false, m_rowsetGhostResult.fldIntegrityErrorID.FieldDef.Name, strId,
                                                              m_rowsetGhostResult.fldIntegrityPK.FieldDef.Name, strPk,
                                                              m_rowsetGhostResult.fldIntegrityParams.FieldDef.Name, strParams) != 0)
                            {
                                m_occurrenceList.Remove(strSpecificOcc);
                            }
                        }
                    }
                }

                // Puts back the ghost line position saved above and selects the work rowset again.
                m_rowsetGhostResult.RestoreLinePos(false);
                m_rowsetWorkResult.Select(false, true);
            }
        }

        /// <summary>
        /// Fills occurrenceList from the text of each child of Integrities &gt; Integrity &gt;
        /// OccurrenceErrors in the configuration XML, where Integrity is matched on its System
        /// attribute against the upper-cased system name. When entries exist, stale ones are
        /// pruned, and Filter with every flag false removes only the ignored rows from the work
        /// rowset; the ghost keeps them.
        /// </summary>
        private void LoadErrorOccurrence(DalteRia.Toolkit.Window.UIConfigurationHelper helper, List<string> occurrenceList)
        {
            XmlDocument xmlConfigDoc = helper.XmlDocument;
            XmlNode xmlIntegritiesNode = helper.FindNode(null, "Integrities");
            XmlNode xmlIntegrityNode = helper.FindNodeUsingAttribute(xmlIntegritiesNode, "Integrity", "System", m_strSystemName.ToUpper(), true);
            XmlNode xmlOccurrencesNode = helper.FindNode(xmlIntegrityNode, "OccurrenceErrors");

            foreach (XmlNode xmlOccurrenceErrorNode in xmlOccurrencesNode.ChildNodes)
            {
                occurrenceList.Add(xmlOccurrenceErrorNode.InnerText);
            }

            if (occurrenceList.Count != 0)
            {
                RemoveFixedOccurrence();
                Filter(false, false, false, false, false);
            }
        }

        private void SaveErrorOccurrence()
        {
            // Rewrites the OccurrenceErrors node from m_occurrenceList, one OccurrenceError
            // element per key, and then saves the configuration file. XmlNode.RemoveAll clears the
            // node's attributes as well as its children.
            XmlDocument xmlConfigDoc = m_configHelper.XmlDocument;
            XmlNode xmlIntegritiesNode = m_configHelper.FindNode(null, "Integrities");
            XmlNode xmlIntegrityNode = m_configHelper.FindNodeUsingAttribute(xmlIntegritiesNode, "Integrity", "System", m_strSystemName.ToUpper(), true);
            XmlNode xmlOccurrencesNode = m_configHelper.FindNode(xmlIntegrityNode, "OccurrenceErrors");

            // Clear Error Occurences and save new strPk!
            xmlOccurrencesNode.RemoveAll();
            foreach (string strOccurrence in m_occurrenceList)
            {
                XmlNode xmlErrorOccurrenceNode = xmlConfigDoc.CreateElement("OccurrenceError");
                xmlErrorOccurrenceNode.InnerText = strOccurrence;
                xmlOccurrencesNode.AppendChild(xmlErrorOccurrenceNode);
            }

            m_configHelper.SaveToFile();
        }

        private void saveOccurenceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveErrorOccurrence();
        }

        /// <summary>
        /// Sets the sort arrow on one header column through Win32 messages, reaching the header as
        /// the list's child with ID 0. The current format is read with GETITEMW, masked with
        /// HDF.NOSORT and then given SORTUP or SORTDOWN; SortOrder.None leaves only the mask
        /// applied. A column of -1, the initial m_iSortColumn, is skipped.
        /// </summary>
        private void DrawSortGlyph(int iColumn, SortOrder eSortOrder)
        {
            if (iColumn != -1)
            {
                IntPtr headerHandle = Win32.User32.GetDlgItem(lvErrors.Handle, 0);
                Win32.HDITEM hdItem = new Win32.HDITEM();
                hdItem.mask = Win32.HDI.FORMAT;
                Win32.User32.SendMessage(headerHandle, Win32.HDM.GETITEMW, iColumn, ref hdItem);

                hdItem.fmt &= Win32.HDF.NOSORT;
                if (eSortOrder == SortOrder.Ascending)
                {
                    hdItem.fmt |= Win32.HDF.SORTUP;
                }
                else if (eSortOrder == SortOrder.Descending)
                {
                    hdItem.fmt |= Win32.HDF.SORTDOWN;
                }
                Win32.User32.SendMessage(headerHandle, Win32.HDM.SETITEMW, iColumn, ref hdItem);
            }
        }

        /// <summary>
        /// Clicking an unsorted column, or the column sorted last, toggles its order starting with
        /// descending: the first click sorts descending, the second ascending, the third descending
        /// again. The previous column's arrow is cleared, and its Tag is reset if it is a different
        /// column still in range. The range check matters because removing the occurrence column
        /// can leave m_iSortColumn past the last column.
        /// </summary>
        private void lvErrors_ColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
        {
            // Avoid sorting when we don't have any results... (let checkbox be clickable though)
            if (m_rowsetWorkResult.LineCount != 0)
            {
                Order eOrder;
                ColumnHeader aColHeader = lvErrors.Columns[e.Column];
                int iColIndex = aColHeader.Index;
                SortOrder eColHeaderSortOrder = (SortOrder)aColHeader.Tag;

                DrawSortGlyph(m_iSortColumn, SortOrder.None);
                if ((m_iSortColumn != -1) && (m_iSortColumn != iColIndex) && (m_iSortColumn < lvErrors.Columns.Count))
                {
                    lvErrors.Columns[m_iSortColumn].Tag = SortOrder.None;
                }

                if ((iColIndex == m_iSortColumn) || (eColHeaderSortOrder == SortOrder.None))
                {
                    SortOrder eColHeaderNewSortOrder = (eColHeaderSortOrder != SortOrder.Descending) ? SortOrder.Descending : SortOrder.Ascending;
                    aColHeader.Tag = eColHeaderNewSortOrder;
                    eOrder = (eColHeaderNewSortOrder == SortOrder.Ascending) ? Order.eAscending : Order.eDescending;

                    lvErrors.SelectedIndices.Clear();
                    // The selection is cleared and the error position saved, so
                    // RetrieveErrorPosition can return the rowset to that error after the rows
                    // move.
                    m_rowsetWorkResult.SaveErrorPosition();

                    m_rowsetWorkResult.Sort(aColHeader.Name, eOrder);

                    DrawSortGlyph(iColIndex, eColHeaderNewSortOrder);
                    // Invalidating makes the virtual list request every visible item again, in the
                    // new order.
                    lvErrors.Invalidate();

                    m_rowsetWorkResult.RetrieveErrorPosition();
                }
                else
                {
                    // A different column that still holds a sort state only has its arrow redrawn;
                    // no sort takes place.
                    DrawSortGlyph(iColIndex, eColHeaderSortOrder);
                }

                // Avoid sorting twice or more in the same column
                m_iSortColumn = iColIndex;
            }
        }

        private void frmIntegrityResults_Load(object sender, EventArgs e)
        {
            // Selects the first result again on load, since the constructor's filtering can remove
            // the row that Show or ShowDialog selected.
            if (m_rowsetWorkResult.LineCount != 0)
            {
                m_rowsetWorkResult.SelectFirstResult();
            }
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (DalteRia.About.frmAbout frm = new DalteRia.About.frmAbout(m_app))
            {
                frm.ShowDialog(this);
            }
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void m_frmProperties_FormClosing(object sender, FormClosingEventArgs e)
        {
            // This is to avoid the user from closing the Properties form.
            e.Cancel = true;
            // Every close request is turned into a hide, so the single instance created in the
            // constructor stays usable for ShowErrorProperties.
            m_frmProperties.Hide();
        }

        private void frmIntegrityResults_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (m_frmProperties != null)
            {
                // The cancelling handler is detached before the properties window is disposed
                // along with this form's close.
                m_frmProperties.FormClosing -= new FormClosingEventHandler(m_frmProperties_FormClosing);
                m_frmProperties.Dispose();
                m_frmProperties = null;
                e.Cancel = false;
            }
        }

        /// <summary>
        /// For each severity icon, appends a copy overlaid with the VoidIndicator image. The count
        /// is read before the loop so the added images are not processed again. With the four icons
        /// from InitializeComponent, the copies land at indices 4 to 7 in the same order.
        /// </summary>
        private void AddOccurrenceMask()
        {
            Graphics g;
            Image img, imgMask;
            Bitmap bitmap;

            int iCount = imgListSeverity.Images.Count;
            imgMask = imgListGeneral.Images["VoidIndicator"];

            for (int i = 0; i < iCount; i++)
            {
                img = imgListSeverity.Images[i];
                bitmap = new Bitmap(img);

                using (g = Graphics.FromImage(bitmap))
                {
                    g.DrawImageUnscaled(img, 0, 0);
                    g.DrawImageUnscaled(imgMask, 0, 0);
                    imgListSeverity.Images.Add(bitmap);
                }
            }
        }

        /// <summary>
        /// Returns true and clears the row's occurrence field when the row's key was in the ignore
        /// list; the row stays in the work rowset. The caller saves the list.
        /// </summary>
        private bool ReIntegrateErrorAt(int iLinePos)
        {
            string strUniqueOccurrence;
            bool bReturn = false;

            strUniqueOccurrence = m_rowsetWorkResult.GetUniqueOccurrence(iLinePos);

            int pos = m_occurrenceList.IndexOf(strUniqueOccurrence);
            if (pos != -1)
            {
                m_rowsetWorkResult.fldIntegrityOccurence.SetValue(iLinePos, false, string.Empty);
                m_occurrenceList.Remove(strUniqueOccurrence);
                bReturn = true;
            }

            return bReturn;
        }

        // Note: Call SaveErrorOccurrence() afterwards!
        private bool IgnoreErrorAt(int iLinePos)
        {
            string strUniqueOccurrence;
            bool bReturn = false;

            strUniqueOccurrence = m_rowsetWorkResult.GetUniqueOccurrence(iLinePos);

            // Returns false for a key that is already ignored. With ignored errors shown, the row
            // stays and is marked; otherwise it is deleted from the work rowset and later rows
            // move up by one.
            if (m_occurrenceList.IndexOf(strUniqueOccurrence) == -1)
            {
                m_occurrenceList.Add(strUniqueOccurrence);

                if (tsOccurence.Checked)
                {
                    m_rowsetWorkResult.fldIntegrityOccurence.SetValueAsInt(iLinePos, 1);
                }
                else
                {
                    m_rowsetWorkResult.DeleteLineAt(iLinePos);
                }

                bReturn = true;
            }

            return bReturn;
        }

        /// <summary>
        /// Walks the selection from its last index to its first, so deleting a row does not shift
        /// rows still to be processed. Example: with 10 rows and items 3 and 7 selected, row 7 goes
        /// first, then row 3, and the list size drops to 8.
        /// </summary>
        private void IgnoreError()
        {
            if (m_rowsetWorkResult.LineCount != 0)
            {
                bool bShowAllErrors = tsOccurence.Checked;
                ListView.SelectedIndexCollection aSelectedItems = lvErrors.SelectedIndices;
                int iDeletedErrors = 0, iLinePos;

                for (int i = aSelectedItems.Count - 1; i >= 0; i--)
                {
                    iLinePos = aSelectedItems[i];
                    if (IgnoreErrorAt(iLinePos))
                    {
                        iDeletedErrors++;
                        if (bShowAllErrors)
                        {
                            // A kept row only needs its icon and occurrence cell repainted.
                            lvErrors.Invalidate(lvErrors.GetItemRect(iLinePos));
                        }
                    }
                }

                if (iDeletedErrors != 0)
                {
                    SaveErrorOccurrence();
                    UpdateOccurrenceDisplay();
                    UpdateToolStripMenuState();
                    m_frmProperties.UpdateErrorProperties();

                    if (!bShowAllErrors)
                    {
                        // When rows were deleted, the list shrinks by that count, the selection is
                        // cleared and the rowset returns to its first result.
                        lvErrors.VirtualListSize -= iDeletedErrors;
                        lvErrors.SelectedIndices.Clear();
                        lvErrors.Invalidate();
                        m_rowsetWorkResult.SelectFirstResult();
                    }
                }
            }
        }

        private void ReIntegrateError()
        {
            bool bError = false;

            if (m_rowsetWorkResult.LineCount != 0)
            {
                ListView.SelectedIndexCollection aSelectedItems = lvErrors.SelectedIndices;

                // Only repaints the affected items: a re-integrated row keeps its place and loses
                // the ignored icon and the occurrence value.
                foreach (int iLinePos in aSelectedItems)
                {
                    if (ReIntegrateErrorAt(iLinePos))
                    {
                        lvErrors.Invalidate(lvErrors.GetItemRect(iLinePos));
                        bError = true;
                    }
                }

                if (bError)
                {
                    SaveErrorOccurrence();
                    UpdateOccurrenceDisplay();
                    UpdateToolStripMenuState();
                }
            }
        }

        private void LaunchEditor()
        {
            // Delegated to the properties window, which was built on the same work rowset.
            m_frmProperties.LaunchEditor();
        }


        private void CopyErrorToClipBoard()
        {
            m_frmProperties.CopyErrorToClipBoard();
        }

        /// <summary>
        /// Keeps the context menu closed when nothing is selected. Otherwise only the first
        /// selected item decides between Ignore and Re-integrate; as in UpdateToolStripMenuState,
        /// the flag is true when that item's key is absent from m_occurrenceList.
        /// </summary>
        private void ctxMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if ((lvErrors.Items.Count == 0) || (lvErrors.SelectedIndices.Count == 0))
            {
                e.Cancel = true;
            }
            else
            {
                string strUniqueOccurrence;
                bool bIsIgnoredErr = true;

                strUniqueOccurrence = m_rowsetWorkResult.GetUniqueOccurrence(lvErrors.SelectedIndices[0]);
                bIsIgnoredErr = m_occurrenceList.IndexOf(strUniqueOccurrence) == -1;

                tsIgnoreError.Visible = bIsIgnoredErr;
                tsReIntegrate.Visible = ! bIsIgnoredErr;
            }
        }

        private void propertiesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowErrorProperties(true);
        }

        private void gotoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LaunchEditor();
        }

        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CopyErrorToClipBoard();
        }

        private void ignoreToolStripMenuItem_Click(object sender, EventArgs e)
        {
            IgnoreError();
        }

        private void reintegrateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ReIntegrateError();
        }

        /// <summary>
        /// Takes the report template text from the named atom and replaces %SystemName% with the
        /// system name. It then writes the logo and the four severity icons into the generator's
        /// temporary folder before generating the report. The icons are saved as Severity0 to
        /// Severity3, in the order Critical, Serious, Low, Warning.
        /// </summary>
        private string GenIntegrityReport(RCIntegrityResults giResults, string strSystemName, string strAtomName)
        {
            string strReport;

            strReport = m_app.GetAtomText(strAtomName, DalteRia.AtomType.ePromptAtom);
            strReport = strReport.Replace("%SystemName%", strSystemName);

            DalteRia.Toolkit.GenXSLReport aGxr = new DalteRia.Toolkit.GenXSLReport();

            // Copy all images in the temporary directory.
            ReportImages.DalteRiaLogo.Save(Path.Combine(aGxr.TemporaryPath, "DalteRiaLogo.gif"));
            ReportImages.CriticalSeverity.Save(Path.Combine(aGxr.TemporaryPath, "Severity0.png"));
            ReportImages.SeriousSeverity.Save(Path.Combine(aGxr.TemporaryPath, "Severity1.png"));
            ReportImages.LowSeverity.Save(Path.Combine(aGxr.TemporaryPath, "Severity2.png"));
            ReportImages.WarningSeverity.Save(Path.Combine(aGxr.TemporaryPath, "Severity3.png"));

            return aGxr.GenerateHTMLReport(giResults, strReport);
        }

        private void ShowReport()
        {
            try
            {
                // Reports on the work rowset, so the report reflects the current filter and sort.
                // User-selection events stay off while the report is generated and previewed, and
                // the finally block turns them back on even if either step throws.
                m_rowsetWorkResult.UserSelectedEventActivation = false;

                // Lets pending window messages run before the wait cursor is set.
                System.Windows.Forms.Application.DoEvents();
                Cursor.Current = Cursors.WaitCursor;
                string strXmlData = GenIntegrityReport(m_rowsetWorkResult, m_strSystemName, "xslIntegrityReport");
                Cursor.Current = Cursors.Default;

                using (DalteRia.HtmlReportPreview.frmHtmlReportPreview aHtmlReportPreview = new DalteRia.HtmlReportPreview.frmHtmlReportPreview(m_app, strXmlData))
                {
                    aHtmlReportPreview.ShowDialog();
                }
            }
            finally
            {
                m_rowsetWorkResult.UserSelectedEventActivation = true;
            }
        }

        private void printToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowReport();
        }

        private void tsProperties_Click(object sender, EventArgs e)
        {
            ShowErrorProperties(false);
        }

        private void tsGoto_Click(object sender, EventArgs e)
        {
            LaunchEditor();
        }

        private void tsCopy_Click(object sender, EventArgs e)
        {
            CopyErrorToClipBoard();
        }

        private void tsIgnoreError_Click(object sender, EventArgs e)
        {
            IgnoreError();
        }

        private void tsReIntegrate_Click(object sender, EventArgs e)
        {
            ReIntegrateError();
        }

        private void lvErrors_ColumnReordered(object sender, ColumnReorderedEventArgs e)
        {
            // Always revert back to original position on the 2 first column when "dragging" column.
            if (e.Header.Index == 0 || e.NewDisplayIndex == 0 || (tsOccurence.Checked && (e.Header.Index == 1 || e.NewDisplayIndex == 1)))
            {
                // Column 0 is the severity icon, and column 1 is the occurrence column while
                // tsOccurence is checked. Dragging either of them, or dropping another column on
                // their positions, is cancelled.
                e.Cancel = true;
            }
        }
        #endregion
    }
}
