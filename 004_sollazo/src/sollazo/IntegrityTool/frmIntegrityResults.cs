/*
 * Shows the results of an integrity check in a virtual list view, with severity filters, column
 * sorting, per-error details, ignoring of individual errors, saving and an HTML report. The form
 * keeps two rowsets. The work rowset backs the list view and is filtered, sorted and pruned in
 * place. The ghost rowset keeps a full copy taken at construction, and every filter change
 * rebuilds the work rowset from it. Ignored errors are kept as unique occurrence strings in
 * m_occurrenceList, loaded from and written back to the per-system XML user profile. The
 * constructor's call order matters: the ghost copy, the severity counts and the overlay icons must
 * all exist before the saved ignore list first filters the rows.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Resources;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Xml;

using Win32;

using DalteRia;
using DalteRia.Toolkit;
using DalteRia.Toolkit.Window;
using DalteRia.IntegrityCheckEngine;

namespace sollazo.IntegrityTool
{
	public class frmIntegrityResults :  System.Windows.Forms.Form
	{   
        #region Private members

        /// <summary>
        /// Application taken from the results rowset; used to look up localized texts by atom name.
        /// </summary>
        private DalteRia.Application m_app;
        
        
        /// <summary>
        /// Rowset the list view reads from. Filtering deletes lines from it, and ignoring an error
        /// deletes or marks its line. Row indices in the list view are line indices in this rowset.
        /// </summary>
        private RCIntegrityResults m_rowsetWorkResult;
        /// <summary>
        /// Unfiltered copy of every result, ignored ones included. FilterResults restores the work
        /// rowset from it before filtering, and saving the results writes this copy.
        /// </summary>
        private RCIntegrityResults m_rowsetGhostResult;
        
        
        /// <summary>
        /// Details window for the current error. Its own closing is cancelled and turned into a
        /// hide, so the same instance is reused until this form closes.
        /// </summary>
        private frmErrorProperties      m_frmProperties;

        /// <summary>
        /// System name from the results; stored upper-cased, it selects which Integrity node of the
        /// profile holds the ignore list.
        /// </summary>
        private string m_strSystemName = null;
        
        
        /// <summary>
        /// User profile helper; owns the XML document that the ignore list is read from and saved
        /// to.
        /// </summary>
        private UIConfigurationHelper m_configHelper;
        
        private StudioControlTextTranslator m_translator;
        
        /// <summary>
        /// Unique occurrence strings of ignored errors. A line counts as ignored when
        /// GetUniqueOccurrence for it is in this list; duplicates are never added by IgnoreErrorAt.
        /// </summary>
        private List<string> m_occurrenceList;
        
        /// <summary>
        /// Index of the column whose header currently shows a sort arrow, or -1 when the view is
        /// unsorted.
        /// </summary>
        private int m_iSortColumn;
        
        /// <summary>
        /// Per-severity counts from construction, indexed by severity value and taken before
        /// ignored lines are removed; shown on the filter buttons unless ignored errors are
        /// displayed.
        /// </summary>
        private int[] m_arrIndices;
        #endregion

        #region Members
        private System.Windows.Forms.ListView lvErrors;
        private System.Windows.Forms.ColumnHeader colErrTyp;
        private System.Windows.Forms.ColumnHeader colCompType;
        private System.Windows.Forms.ColumnHeader colCategory;
        private System.Windows.Forms.ColumnHeader colLocation;
        private System.Windows.Forms.ColumnHeader colMessage;
        private System.Windows.Forms.ImageList imgListSeverity;
        private System.Windows.Forms.ColumnHeader colCompName;
        
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.StatusStrip statusBar;
        private System.Windows.Forms.MenuStrip menuStripIntegrity;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem printToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem windowToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem MosaiqueVertToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem MosaiqueHorzToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem CascadeToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem closeAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpHelpToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripStatusLabel tsLocalisator;
        private System.Windows.Forms.ToolStripSeparator tsSeparator1;
        private System.Windows.Forms.ToolStripButton tsCritical;
        private System.Windows.Forms.ToolStripButton tsSerious;
        private System.Windows.Forms.ToolStripButton tsLow;
        private System.Windows.Forms.ToolStripButton tsWarning;
        private System.Windows.Forms.ToolStripSeparator tsSeparator2;
        private System.Windows.Forms.ToolStripButton tsOccurence;
        private System.Windows.Forms.ContextMenuStrip ctxMenu;
        private System.Windows.Forms.ToolStripMenuItem tsProperties;
        private System.Windows.Forms.ToolStripMenuItem tsGoto;
        private System.Windows.Forms.ToolStripSeparator tsSepCopy;
        private System.Windows.Forms.ToolStripMenuItem tsCopy;
        private System.Windows.Forms.ToolStripSeparator tsSepRemove;
        private System.Windows.Forms.ToolStripMenuItem tsIgnoreError;
        private System.Windows.Forms.ImageList imgListGeneral;
        private System.Windows.Forms.ToolStripMenuItem tsReIntegrate;
        private System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem propertiesToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSepErr;
        private System.Windows.Forms.ToolStripMenuItem ignoreToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem reintegrateToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gotoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveResultsToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripStatusLabel tsSpacer;
        #endregion

        #region Constructors/Destructor
        /// <summary>
        /// Only builds the designer controls; the working constructor below chains to it.
        /// </summary>
        public frmIntegrityResults()
		{
			//
			// Required for Windows Form Designer support
			//
            InitializeComponent();
            
		}

		/// <summary>
		/// Takes the rowset as the work rowset. Its disposal, along with the ghost created here, is
		/// handled in Dispose.
		/// </summary>
		public frmIntegrityResults(string strSystName, StudioControlTextTranslator translator, UIConfigurationHelper helper, RCIntegrityResults rowsetIntegrityRes)
             : this()
        {
            m_iSortColumn = -1; // Not sorted;

            m_strSystemName = strSystName;
            m_translator    = translator;
            m_configHelper  = helper; 
            m_configHelper.AttachedForm = this;

            m_app               = rowsetIntegrityRes.Application;

            m_rowsetWorkResult  = rowsetIntegrityRes;
            // The ghost starts empty and is filled by CopyFrom further down, once the work rowset
            // has been selected and its resolution guide loaded.
            m_rowsetGhostResult = RCIntegrityResults.Create(m_app);
            
        
            
            m_rowsetWorkResult.Select();
            m_rowsetWorkResult.LoadResolutionGuide("txtDictionaryResolutions");
               
            
            // Copied so the ghost resolves texts from the same dictionary as the work rowset.
            m_rowsetGhostResult.DictionaryAtomName = m_rowsetWorkResult.DictionaryAtomName;
            
            
            m_occurrenceList = new List<string>(m_rowsetGhostResult.LineCount);

            m_frmProperties = new frmErrorProperties(this, m_rowsetWorkResult);
            // Cancels the details window's own close so it is only hidden and can be shown again.
            m_frmProperties.FormClosing += new FormClosingEventHandler( m_frmProperties_FormClosing );

            // The rowset reports line changes made outside the list view; the handler mirrors them
            // into the list view's selection.
            m_rowsetWorkResult.UserLineSelected += new RCIntegrityResults.UserLineSelectedHandler(m_rowsetWorkResult_UserLineSelected);

            // Must come before FindErrorCountByType, which sorts the work rowset and then restores
            // it from this copy.
            m_rowsetGhostResult.CopyFrom(m_rowsetWorkResult, /* bAutoLineSelect */ false);
            
            m_configHelper.RegisterForm(this);
            
            // Computed before LoadErrorOccurrence, because Filter falls back to these counts when
            // it rewrites the button texts.
            m_arrIndices = FindErrorCountByType();

            // Must run before any item is drawn: ignored lines use the overlay icons this appends
            // at severity index plus four.
            AddOccurrenceMask();            
            // May delete ignored lines from the work rowset, so the list size set by
            // BuildLVResults below already excludes them.
            LoadErrorOccurrence(m_configHelper, m_occurrenceList);            

            BuildMenuAndBars(m_arrIndices);
            
            BuildLVResults();

            TranslateForm(translator);
        }
		#endregion

        #region Overriden methods

 		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The rowsets are released only inside the disposing branch, and only while the
			// details window reference is still set.
			if( disposing && components != null )
			{
                if( m_frmProperties != null )
                {
                    if( m_rowsetWorkResult != null)
                    {
                        // This is the rowset the caller passed in, so the caller must not use it
                        // after the form is disposed.
                        m_rowsetWorkResult.Dispose();
                        m_rowsetWorkResult = null;
                    }
                    
                    if( m_rowsetGhostResult != null)
                    {
                        m_rowsetGhostResult.Dispose();
                        m_rowsetGhostResult = null;
                    }
                }

				components.Dispose();
			}

			base.Dispose( disposing );
		}
        #endregion

        #region Properties

        public StudioControlTextTranslator Translator
        {
            get { return m_translator; }
        }
        
        /// <summary>
        /// True when all four severity buttons are unchecked. A checked button means its severity
        /// is shown, so FilterResults then empties the work rowset.
        /// </summary>
        private bool IsAllFilterOff
        {
            get 
            {
                return !(tsCritical.Checked || tsSerious.Checked || tsLow.Checked || tsWarning.Checked);
            }
        }
        #endregion

        #region Private  methods

        /// <summary>
        /// Replaces the designer's columns with one column for each visible field of the rowset
        /// definition, in field order. That order must match the field order RetrieveVirtualItem
        /// builds for each item.
        /// </summary>
        private void BuildLVResults()
        {
            FieldDefs flds      = m_rowsetWorkResult.RowsetDef.FieldDefs;
            ColumnHeader clmn;
            ListView.ColumnHeaderCollection clmns = lvErrors.Columns;
            
            clmns.Clear();

            foreach (FieldDef f in flds)
            {
                if (f.IsVisible )
                {
                    // A width of -1 sizes the column to its content, used for fields with the user
                    // flag; -2 sizes to the header.
                    clmn = clmns.Add(f.Name, f.Prompt, (f.IsUserFlagOn ? -1 : -2)); // Auto-size according to the header text
                    // SortOrder.None marks the column as never sorted; lvErrors_ColumnClick reads
                    // and updates this tag.
                    clmn.Tag = SortOrder.None;
                }
            }
            // Size the virtual list view to the result count
            lvErrors.VirtualListSize = m_rowsetWorkResult.LineCount;   
        }
		/// <summary>
		/// Returns how many lines carry each severity, indexed by the severity's numeric choice
		/// value, or null when there is no work rowset. The rows are sorted by severity, so each
		/// value forms one run. The start of every run that is found closes the run before it.
		/// Example: severities 0,0,0,2,2,3 over six lines give a run start of 0 for value 0, then 3
		/// for value 2, giving indices[0]=3, then 5 for value 3, giving indices[2]=2, and the tail
		/// gives indices[3]=6-5=1. Value 1 is never found and stays 0. Choice values must parse as
		/// integers between 0 and the choice count minus 1.
		/// </summary>
		private int[] FindErrorCountByType()
        {
            string          strValue    = string.Empty;
            string[]        arrParams;
            int             iValue;
            
            int             iCount = -1,
                            iIndex = 0,
                            iStart = 0,
                            iLast = -1;
            int[]           indices = null;

            if (m_rowsetWorkResult != null)
            {
                Field           f           = m_rowsetWorkResult.fldIntegritySeverity;
                ChoiceList      cl2         = f.FieldDef.ChoiceList;
                int             iChoiceLen  = cl2.Count;
         
                indices = new int[iChoiceLen];
                // Choices are walked in value order, the order the rows are sorted in, so that each
                // search starts after the run found before it.
                cl2.Sort(ChoiceSortBy.BY_VALUE, true);

                // Moves the work rowset to its first line before it is sorted by severity.
                m_rowsetWorkResult.SelectLine(0, false, false);
                m_rowsetWorkResult.Sort(f.FieldDef.Name, Order.Ascending);

                for (iIndex = 0 ; iIndex < iChoiceLen ; iIndex++)
                {
                    // This numeric value, not the loop position, is the slot the run count is
                    // stored in.
                    iValue = int.Parse(cl2.GetValue(iIndex));
                    strValue = cl2.GetCode(iIndex);
                    arrParams = new string[2] { f.FieldDef.Name, strValue };

                    // A return of 0 is taken as a match. The search starts at the previous run's
                    // first line, so a missing value does not move iStart.
                    if( m_rowsetWorkResult.FindValue( iStart, true, false , arrParams) == 0)
                    {
                        if( iCount != -1)
                        {
                            // The new match's line minus the previous run start gives the previous
                            // severity's count.
                            indices[iLast] = m_rowsetWorkResult.CurrentLine - iCount;
                        }
                        
                        iLast  = iValue;
                        iCount = m_rowsetWorkResult.CurrentLine;
                        iStart = iCount;
                    }
                }
                
                if( iCount != -1)
                {
                    // The last run found reaches the end of the rowset.
                    indices[iLast] = m_rowsetWorkResult.LineCount - iCount;
                }
                // Undoes the severity sort by restoring the original line order from the ghost.
                m_rowsetWorkResult.CopyFrom(m_rowsetGhostResult, /* bAutoLineSelect */ false);
            }
            return indices;
		}
        
        private void UpdateStatusBar()
        {
            // One-based position of the first selected row, or 0 with no selection; for example
            // row index 4 of 20 lines shows 5 and 20.
            int iFocusedItem = 
                (lvErrors.SelectedIndices.Count == 0) ? 0 : lvErrors.SelectedIndices[0] + 1;
            
            tsLocalisator.Text = string.Format(m_app.GetAtomText("txtStatusBarLocalisator"), 
                iFocusedItem, m_rowsetWorkResult.LineCount);
        }

        /// <summary>
        /// Writes each severity's count into its filter button text. The array must have at least
        /// four entries, read in order Critical, Serious, Low, Warning.
        /// </summary>
        private void BuilFilterMenu(int[] arrIndices)
        {
        	tsCritical.Text = string.Format(m_app.GetAtomText("txtCriticalStatus"), arrIndices[0]);
			tsSerious.Text = string.Format(m_app.GetAtomText("txtSeriousStatus"), arrIndices[1]);
			tsLow.Text = string.Format(m_app.GetAtomText("txtLowStatus"), arrIndices[2]);
			tsWarning.Text = string.Format(m_app.GetAtomText("txtWarningStatus"), arrIndices[3]);
        }
        
        /// <summary>
        /// The severity buttons take the four original severity icons. The menu items and their
        /// context-menu twins share one image each.
        /// </summary>
        private void BuildMenuAndBars(int[] arrIndices)
        {
            BuilFilterMenu(arrIndices);

            tsCritical.Image = imgListSeverity.Images[0];
            tsSerious.Image = imgListSeverity.Images[1];
            tsLow.Image = imgListSeverity.Images[2];
            tsWarning.Image = imgListSeverity.Images[3];
            
            tsOccurence.Image = imgListGeneral.Images["IgnoreErr"];
            
            ImageList.ImageCollection imgCols = imgListGeneral.Images;

            printToolStripMenuItem.Image    = imgCols["Print"];
            saveResultsToolStripMenuItem.Image    = imgCols["Save"];
            propertiesToolStripMenuItem.Image    = imgCols["Properties"];
            tsProperties.Image              = propertiesToolStripMenuItem.Image;
            copyToolStripMenuItem.Image     = imgCols["Copy"];
            tsCopy.Image                    = copyToolStripMenuItem.Image;
            ignoreToolStripMenuItem.Image      = imgCols["IgnoreErr"];
            tsIgnoreError.Image             = ignoreToolStripMenuItem.Image;
            reintegrateToolStripMenuItem.Image      = imgCols["ReIntegrate"];
            tsReIntegrate.Image             = reintegrateToolStripMenuItem.Image;
            gotoToolStripMenuItem.Image     = imgCols["Goto"];
            tsGoto.Image                    = gotoToolStripMenuItem.Image;

            UpdateOccurrenceDisplay();
            UpdateStatusBar();
		}
        
        /// <summary>
        /// The save dialog's texts are set from atoms, then the translator localizes the remaining
        /// controls.
        /// </summary>
        private void TranslateForm(StudioControlTextTranslator translator)
        {                      
            saveFileDialog.Title = m_app.GetAtomText("txtSaveDlgTitle");
            saveFileDialog.Filter = m_app.GetAtomText("txtSaveDlgFilter");
            
            translator.TranslateControl(this);
        }
        #endregion

        #region Static Methods
        /// <summary>
        /// Displays the 'frmIntegrityResults' modally and pops out a message box if 'rowsetResults'
        /// is empty.
        /// </summary>
        /// <param name="frmParent">Reference to the presenting form.</param>
        /// <param name="translator">Culture setting</param>
        /// <param name="helper">Form userprofile reference</param>
        /// <param name="rowsetResults"><code>IntegrityResult</code> rowset object</param>
        static public void ShowDialog( Form frmParent ,StudioControlTextTranslator translator, UIConfigurationHelper helper, DalteRia.Application app, RCIntegrityResults rowsetResults)
        {
            // A null or empty rowset gets a message box instead of a form.
            if(rowsetResults != null && rowsetResults.LineCount != 0)
            {
                rowsetResults.SelectFirstResult();
                // A form shown modally is not disposed when it closes, so the using block disposes
                // it, and with it the rowsets.
                using( frmIntegrityResults m = new frmIntegrityResults(rowsetResults.SystemName, translator, helper, rowsetResults) )
                {
                    m.ShowDialog( frmParent );
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(app.GetAtomText("errNoResultToDisplay", AtomType.ErrorMessage));                
            }
        }
        #endregion

        #region Static Methods

        /// <summary>
        /// Displays the 'frmIntegrityResults' modelessly and pops out a message box if 'rowsetResults'
        /// is empty.
        /// </summary>
        /// <param name="frmParent">Reference to the presenting form.</param>
        /// <param name="translator">Culture setting</param>
        /// <param name="helper">Form userprofile reference</param>
        /// <param name="rowsetResults"><code>IntegrityResult</code> rowset object</param>
        static public void Show( Form frmParent ,StudioControlTextTranslator translator, UIConfigurationHelper helper, DalteRia.Application app, RCIntegrityResults rowsetResults)
        {
            if(rowsetResults != null && rowsetResults.LineCount != 0)
            {
                rowsetResults.SelectFirstResult();
                // A form shown modelessly is disposed by WinForms when it closes, so no using
                // block is needed here.
                frmIntegrityResults f = new frmIntegrityResults(rowsetResults.SystemName, translator, helper, rowsetResults);
                f.Show( frmParent );
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(app.GetAtomText("errNoResultToDisplay", AtomType.ErrorMessage));                
            }
        }
        #endregion


        #region Implements/Event Handlers
        /// <summary>
        /// Mirrors a rowset-side line change into the list view. The row is only reselected when it
        /// is not already selected, which avoids feeding the change back through
        /// lvErrors_ItemSelectionChanged. Lines beyond the list's item count are ignored, but the
        /// status bar is still refreshed.
        /// </summary>
        private void m_rowsetWorkResult_UserLineSelected(object sender, RCIntegrityResults.UserLineSelectedArgs e)
        {
            ListViewItem liElt;
            int iLine = e.UserLineSelected;
			if (iLine < lvErrors.Items.Count)
			{
				if (!lvErrors.Items[iLine].Selected)
				{
					lvErrors.SelectedIndices.Clear();
					liElt = lvErrors.Items[iLine];
					liElt.Selected = true;
					liElt.EnsureVisible();
				}
			}
            UpdateStatusBar();
        }

        /// <summary>
        /// Builds the row for a virtual index directly from the work rowset. The first subitem is
        /// empty because the severity column shows only the icon. The occurrence value is included
        /// only while the occurrence column is shown at position 1.
        /// </summary>
        private void lvErrors_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
        {
            lvErrors.SuspendLayout();
            
            string[]    strFields;
            string      strMaskText;
            
            int     iIndex,
                    iImgIndex;
             
            bool    bOccurrence = tsOccurence.Checked;

            iIndex      = e.ItemIndex;
            // Severity value doubles as the icon index: 0 to 3 for the original images.
            iImgIndex   = m_rowsetWorkResult.fldIntegritySeverity.GetValueAsInt( iIndex ).Value;
            
            strMaskText = m_rowsetWorkResult.GetUniqueOccurrence( iIndex );
            
            bool bMaskUsed = m_occurrenceList.IndexOf(strMaskText) != -1;
            // Ignored lines use the overlaid copy that AddOccurrenceMask appended four places
            // later, so a Serious error (1) that is ignored draws image 5.
            iImgIndex = bMaskUsed ? iImgIndex + 4 : iImgIndex;

            // The error ID is zero-padded to three digits, so "7" is displayed as "007".
            strFields = bOccurrence ? new string[]{ 
                string.Empty,
                m_rowsetWorkResult.fldIntegrityOccurence.GetValue( iIndex, true ),
                m_rowsetWorkResult.fldIntegrityErrorID.GetValue( iIndex, false ).PadLeft(3, '0'),

                m_rowsetWorkResult.fldIntegrityComponent.GetValue( iIndex, true ),
                m_rowsetWorkResult.fldIntegrityComponentName.GetValue( iIndex, true ),

                m_rowsetWorkResult.fldIntegrityCategory.GetValue( iIndex, true ),
                m_rowsetWorkResult.fldIntegrityMessage.GetValue( iIndex, true ),
                m_rowsetWorkResult.fldIntegrityLocation.GetValue( iIndex, true ) }

            : new string[]{ 
                string.Empty,
                m_rowsetWorkResult.fldIntegrityErrorID.GetValue( iIndex, false ).PadLeft(3, '0'),

                m_rowsetWorkResult.fldIntegrityComponent.GetValue( iIndex, true ),
                m_rowsetWorkResult.fldIntegrityComponentName.GetValue( iIndex, true ),

                m_rowsetWorkResult.fldIntegrityCategory.GetValue( iIndex, true ),
                m_rowsetWorkResult.fldIntegrityMessage.GetValue( iIndex, true ),
                m_rowsetWorkResult.fldIntegrityLocation.GetValue( iIndex, true ) };

            e.Item = new ListViewItem(strFields, iImgIndex);
            // Tooltip shows the severity as display text rather than its number.
            e.Item.ToolTipText = m_rowsetWorkResult.fldIntegritySeverity.GetValue(iIndex,true);
             
            if( tsOccurence.Checked)
            {
                e.Item.Checked = true;
                e.Item.Checked = bMaskUsed;
            }
            
            lvErrors.ResumeLayout();
        }

        /// <summary>
        /// Shows the details window only when it is hidden, and raises it only on request. The
        /// context-menu path passes false, so that window may stay behind.
        /// </summary>
        private void ShowErrorProperties(bool bBringToFront)
        {
            if( !m_frmProperties.Visible)
            {
                m_frmProperties.Show();
                m_frmProperties.Refresh();
            }
            
            if( bBringToFront ) 
            {
                m_frmProperties.BringToFront();
            }
        }
        
        private void lvErrors_DoubleClick(object sender, EventArgs e)
        {
            ShowErrorProperties(true);
        }

        
        /// <summary>
        /// Enables the per-error menu items only when a selected row lies inside the rowset. Ignore
        /// and Re-integrate are mutually exclusive: Ignore shows for an error not in the ignore
        /// list, Re-integrate for one already in it.
        /// </summary>
        private void UpdateToolStripMenuState()
        {
            string  strMaskText;
            
            bool    bExist = false,
                    bNotInIgnoreCol = true;
            
            if( lvErrors.SelectedIndices.Count != 0)
            {
                if(lvErrors.SelectedIndices[0] < m_rowsetWorkResult.LineCount )
                {
                    bExist = true;
                    strMaskText = m_rowsetWorkResult.GetUniqueOccurrence(lvErrors.SelectedIndices[0]);
                    bNotInIgnoreCol = m_occurrenceList.IndexOf(strMaskText) == -1;
                }
            }

            propertiesToolStripMenuItem.Enabled     = bExist;
            copyToolStripMenuItem.Enabled           = bExist; 
            gotoToolStripMenuItem.Enabled           = bExist;
            
            toolStripSepErr.Visible                 = bExist;
            ignoreToolStripMenuItem.Visible            = bExist ? bNotInIgnoreCol : false;
            reintegrateToolStripMenuItem.Visible   = bExist && !bNotInIgnoreCol;
        }

        /// <summary>
        /// The button text states the number of ignored errors. Its wording depends on whether
        /// ignored errors are currently displayed.
        /// </summary>
        private void UpdateOccurrenceDisplay()
        {
            string strResource =
                 tsOccurence.Checked ? "txtShowOnlyActiveErrors" : "txtShowAllErrors";

            tsOccurence.Text = string.Format(m_app.GetAtomText(strResource), m_occurrenceList.Count);
        }

        /// <summary>
        /// Pushes the list view's selection into the rowset's current line. SelectLine is skipped
        /// when the line is already current, so the rowset is not re-selected for a change it
        /// caused itself.
        /// </summary>
        private void lvErrors_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            int iIndex      = e.ItemIndex;

            if (iIndex < m_rowsetWorkResult.LineCount)
            {
                if (iIndex != m_rowsetWorkResult.CurrentLine)
                {   
                    m_rowsetWorkResult.SelectLine(iIndex, false, true);
                }
            }
            UpdateToolStripMenuState();
        }
        /// <summary>
        /// Clears every column's stored order and header arrow; needed after the rowset is rebuilt
        /// in its unsorted ghost order.
        /// </summary>
        private void ResetSortingColumns()
        {
            foreach (ColumnHeader col in lvErrors.Columns)
            {
                col.Tag = SortOrder.None;
                DrawSortGlyph( col.Index, SortOrder.None );
            }
        }

        /// <summary>
        /// Each flag set to true removes lines of that severity. Ignored lines are removed when
        /// bShowIgnoredError is false, and kept but marked as ignored otherwise. The loop runs from
        /// the last line down, so DeleteLineAt only shifts lines that were already visited.
        /// </summary>
        private void Filter(bool bFilterCritical, bool bFilterSerious, bool bFilterLow, 
                            bool bFilterWarning, bool bShowIgnoredError)
        {
   	        Field                               field;
			IntegrityCheckEngine.SeverityE      eSeverity;
			
			string                              strMaskText;
			
			int[]                               arrCntSeverity;

			int iOccurrenceCount = m_rowsetWorkResult.LineCount;

			field = m_rowsetWorkResult.fldIntegritySeverity;
            // One counter per SeverityE value, indexed by the enum's integer value.
            arrCntSeverity = new int[Enum.GetValues(typeof(IntegrityCheckEngine.SeverityE)).Length];
			for (int i = iOccurrenceCount - 1; i >= 0 ; i--)
			{
				strMaskText = m_rowsetWorkResult.GetUniqueOccurrence(i);

				eSeverity = (IntegrityCheckEngine.SeverityE) field.GetValueAsInt(i).Value;
				bool bMaskUsed = m_occurrenceList.IndexOf(strMaskText) != -1;
				if ((eSeverity == IntegrityCheckEngine.SeverityE.Critical && bFilterCritical == true) || 
                    (eSeverity == IntegrityCheckEngine.SeverityE.Serious && bFilterSerious == true) || 
                    (eSeverity == IntegrityCheckEngine.SeverityE.Low && bFilterLow == true) || 
                    (eSeverity == IntegrityCheckEngine.SeverityE.Warning && bFilterWarning == true) ||
                    (!bShowIgnoredError && bMaskUsed)
                    )
				{
					m_rowsetWorkResult.DeleteLineAt( i );
				}
                else if( bMaskUsed )
                {
                    m_rowsetWorkResult.fldIntegrityOccurence.SetValueAsInt(i, 1);				
                }
                
                // Counts non-ignored lines per severity, including lines just removed by a
                // severity filter, so the buttons show totals rather than what is visible.
                if( bShowIgnoredError && !bMaskUsed)
                {
                    arrCntSeverity[(int)eSeverity]++;
                }
			}
            
            // With ignored errors shown, the buttons get the fresh non-ignored counts; otherwise
            // they keep the construction-time counts.
            BuilFilterMenu(bShowIgnoredError ? arrCntSeverity : m_arrIndices);	
        }
        
        /// <summary>
        /// Rebuilds the view after a filter button changes. The work rowset is refilled from the
        /// ghost and filtered by the unchecked buttons. The list size is resynced, and the
        /// previously selected error is restored when possible, else the first result. When the
        /// ghost has no lines, nothing after the restore runs.
        /// </summary>
        private void FilterResults()
        {
            lvErrors.SelectedIndices.Clear();
            
            
			// Saved before the rowset is replaced so the same error can be found again after
			// filtering.
			bool bErrorPosition = m_rowsetWorkResult.SaveErrorPosition();
            
            // Restore original rows
            m_rowsetWorkResult.CopyFrom( m_rowsetGhostResult, false );
            
            m_rowsetWorkResult.Select(/* bSetFocus */ false);
            
            int     iCount = m_rowsetWorkResult.LineCount;

            if( iCount != 0 )
            {
  		        Cursor = System.Windows.Forms.Cursors.WaitCursor;

                if ( IsAllFilterOff )
				{
					m_rowsetWorkResult.Empty();
				}
                else
                {
                    // Buttons mean show, while Filter's flags mean remove, hence the negations.
                    Filter( !tsCritical.Checked, !tsSerious.Checked, !tsLow.Checked, !tsWarning.Checked, tsOccurence.Checked);
                }    
                iCount = m_rowsetWorkResult.LineCount;
                lvErrors.VirtualListSize = iCount;
                Cursor = System.Windows.Forms.Cursors.Default;
                // We have to restore the selected Element.
                if( iCount != 0 )
                {
					if (!bErrorPosition || !m_rowsetWorkResult.RetrieveErrorPosition())
					{
						m_rowsetWorkResult.SelectFirstResult();
					}
                }
                // The rebuilt rowset is in ghost order, so any sort arrows would be stale.
                ResetSortingColumns();
                UpdateStatusBar();
                UpdateToolStripMenuState();
                m_frmProperties.UpdateErrorProperties();
                UpdateOccurrenceDisplay();
            }
        }
        
		/// <summary>
		/// Inserts the occurrence column at index 1 or removes it by field name. Position 1 matches
		/// where RetrieveVirtualItem places the occurrence value.
		/// </summary>
		private void AddRemoveIgnoredColumn(bool bAdd)
		{
			FieldDef fld = m_rowsetWorkResult.fldIntegrityOccurence.FieldDef; 
            ListView.ColumnHeaderCollection cols = lvErrors.Columns;
            
            ColumnHeader col;
            if (bAdd)
			{
				col = new ColumnHeader();
                col.Name = fld.Name;
                col.Text = fld.Prompt;
                col.Tag = SortOrder.None;
                
                cols.Insert(1, col);
            }
			else
			{
                col = cols[fld.Name];
                if (col != null)
                {
                    cols.Remove(col);
                    col.Dispose();
                }
			}
		}
        
        /// <summary>
        /// The buttons do not toggle themselves, so the click flips Checked here. The occurrence
        /// column is added or removed before FilterResults so column layout and row data agree when
        /// the list repaints.
        /// </summary>
        private void tsButton_Click(object sender, EventArgs e)
        {
            ToolStripButton tsButton = (ToolStripButton)sender;
            
            tsButton.Checked = !tsButton.Checked;
            
            if (sender.Equals(tsOccurence))
			{
				AddRemoveIgnoredColumn(tsButton.Checked);
			}
            FilterResults();
        }

        /// <summary>
        /// Writes the ghost, so the file holds every result regardless of filters or ignored
        /// errors. Any exception from Save is swallowed and reported through the same message as a
        /// false return.
        /// </summary>
        private void saveResultsToolStripMenuItem_Click(object sender, System.EventArgs e)
		{	
            bool bResults = false;
			if( saveFileDialog.ShowDialog() == DialogResult.OK )
			{
                Cursor = System.Windows.Forms.Cursors.WaitCursor;
                try 
                { 
                    bResults = m_rowsetGhostResult.Save( saveFileDialog.FileName );
                }
				catch 
                { 
                }
				finally 
                {
					if (!bResults)
					{
						MessageBox.Show(m_app.GetAtomText("errUnableToSaveResults", AtomType.ErrorMessage));
					}
                    Cursor = Cursors.Default;
				}
			}
        }
        /// <summary>
        /// Drops ignored entries whose error no longer appears in the ghost results. Entries are
        /// parsed as error ID, then ',', primary key, '|', parameters; for example "12,ABC|x;y"
        /// searches for ID "12", key "ABC" and params "x;y". Entries lacking either separator are
        /// kept untouched. The first '|' is expected after the first ','.
        /// </summary>
        private void RemoveFixedOccurrence()
        {
            if (m_rowsetGhostResult != null)
            {
                // FindValue moves the ghost's current line, so the position is saved here and
                // restored after the loop.
                m_rowsetGhostResult.SaveLinePos();

                string  strParams,
                        strErrorID,
                        strPK;
				
				int iSepIndex = -1,
                    iSepIndex2;
                
                // Iterates a copy because matching entries are removed from the live list inside
                // the loop.
                foreach (string strMaskText in new List<string>(m_occurrenceList))
				{
					iSepIndex = strMaskText.IndexOf(',');
                    if( iSepIndex != -1)
					{
						strErrorID = strMaskText.Substring(0, iSepIndex);
						
						iSepIndex2 = strMaskText.IndexOf('|');

                        if( iSepIndex2 != -1)
						{
							strPK = strMaskText.Substring(iSepIndex + 1, iSepIndex2 - iSepIndex - 1);
							strParams = strMaskText.Substring(iSepIndex2 + 1);
							string[] arrParams = { m_rowsetGhostResult.fldIntegrityErrorID.FieldDef.Name, strErrorID, 
                                                    m_rowsetGhostResult.fldIntegrityPK.FieldDef.Name, strPK, 
                                                    m_rowsetGhostResult.fldIntegrityParams.FieldDef.Name, strParams};
							// A non-zero return is taken as no matching line, so the entry is
							// stale.
							if( m_rowsetGhostResult.FindValue( false, arrParams ) != 0)
							{
								m_occurrenceList.Remove(strMaskText);
							}
						}
					}
				}
                m_rowsetGhostResult.RestoreLinePos(false);
                // Gives the work rowset the selection back after the ghost was used for searching.
                m_rowsetWorkResult.Select(/* bSetFocus */ false);
            }
        }
        /// <summary>
        /// Reads the ignore list for this system from the profile's Integrities node. The Integrity
        /// element is matched on an upper-cased System attribute. When the list is not empty, stale
        /// entries are pruned and ignored lines are hidden, with no severity filtered. The pruned
        /// list is not written back here.
        /// </summary>
        private void LoadErrorOccurrence(UIConfigurationHelper helper, List<string> occurrenceList)
		{
			XmlDocument docXml = helper.XmlDocument;
		
			XmlNode node = helper.FindNode(null, "Integrities");
			
			XmlNode nodeSystem = helper.FindNodeUsingAttribute( node, 
                "Integrity", 
                "System", 
                m_strSystemName.ToUpper(),
                /*bCaseSensitive*/true);
			
			XmlNode occur = helper.FindNode(nodeSystem, "OccurrenceErrors");

			foreach (XmlNode occurError in occur.ChildNodes)
			{
				occurrenceList.Add(occurError.InnerText);
			}
			
			if (occurrenceList.Count != 0)
			{
				RemoveFixedOccurrence();
				Filter(false, false, false, false, false);
			}
		}

		/// <summary>
		/// Replaces the profile's OccurrenceErrors children with the current ignore list and saves
		/// the file. Runs after every successful ignore or re-integrate, so the profile always
		/// reflects the latest choice.
		/// </summary>
		private void SaveErrorOccurrence()
		{
			XmlDocument docXml = m_configHelper.XmlDocument;
		
			XmlNode node = m_configHelper.FindNode(null, "Integrities");
			
			XmlNode nodeSystem = m_configHelper.FindNodeUsingAttribute( node, 
                "Integrity", 
                "System", 
                m_strSystemName.ToUpper(),
                /*bCaseSensitive*/true);
			
			XmlNode occur = m_configHelper.FindNode(nodeSystem, "OccurrenceErrors");
		    occur.RemoveAll();
			
            XmlNode     newElt;
            // Replace the old occurrences list by the updated one : 'm_occurrenceList'
			foreach (string strMaskText in m_occurrenceList)
			{
				newElt = docXml.CreateElement("OccurrenceError");
				newElt.InnerText = strMaskText;
				occur.AppendChild(newElt);
			}
			m_configHelper.SaveToFile();
		}
		
        private void saveOccurenceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveErrorOccurrence();
        }

		/// <summary>
		/// Sets the native header item's sort arrow for one column; -1, the unsorted state, is
		/// skipped.
		/// </summary>
		private void DrawSortGlyph( int iColumn, SortOrder eSortOrder )
		{
			if (iColumn != -1)
			{
				// A list view's header control is its child window with ID 0.
				IntPtr hHeaderWindow = User32.GetDlgItem( lvErrors.Handle, 0 );
                
                HDITEM hdItem;

                hdItem = new HDITEM();
                
                hdItem.mask = HDI.FORMAT;
                User32.SendMessage(hHeaderWindow, HDM.GETITEMW, iColumn, ref hdItem );
                // Reads the item's current format and keeps only the bits HDF.NOSORT selects
                // before the arrow flag for the new order is added; SortOrder.None adds no arrow
                // flag.
                hdItem.fmt = hdItem.fmt & HDF.NOSORT;
            
                if ( eSortOrder == SortOrder.Ascending )
                {
                    hdItem.fmt = hdItem.fmt |= HDF.SORTUP;
                }
                else if ( eSortOrder == SortOrder.Descending )
                {
                    hdItem.fmt = hdItem.fmt|= HDF.SORTDOWN;
                }

                User32.SendMessage( hHeaderWindow, HDM.SETITEMW, iColumn, ref hdItem );
			}
		}
        
        /// <summary>
        /// Sorts the work rowset by the clicked column. Clicking the last sorted column, or one
        /// never sorted, toggles its order; the first click gives Descending, the next Ascending.
        /// Clicking another column that was sorted before reapplies its stored order unchanged. The
        /// selected error is saved and restored around each sort.
        /// </summary>
        private void lvErrors_ColumnClick(object sender, ColumnClickEventArgs e)
		{
            if (m_rowsetWorkResult.LineCount != 0)
            {
                Order           eOrder;
                SortOrder       eColSortOrder, eSortOrder;
                	
                ColumnHeader    col         = lvErrors.Columns[e.Column];
                
                int             iColIndex   = col.Index;
                
                eColSortOrder = (SortOrder)col.Tag;
			
                // The previous sorted column needs to be cleared
                DrawSortGlyph( m_iSortColumn, SortOrder.None );
                
                if( iColIndex == m_iSortColumn || eColSortOrder == SortOrder.None)
                {
                    // Ascending <-> Descending
                    eSortOrder      = eColSortOrder != SortOrder.Descending ? SortOrder.Descending : SortOrder.Ascending;

                    col.Tag         = eSortOrder;         	
            
                    eOrder      = ( eSortOrder == SortOrder.Ascending ) ? Order.Ascending : Order.Descending;
                    
                    lvErrors.SelectedIndices.Clear();                    m_rowsetWorkResult.SaveErrorPosition();
                    m_rowsetWorkResult.Sort(col.Name, eOrder);

                    
                    DrawSortGlyph(iColIndex, eSortOrder);

                    lvErrors.Invalidate();
                    m_rowsetWorkResult.RetrieveErrorPosition();
                }
                else
                {
                    lvErrors.SelectedIndices.Clear();
                    m_rowsetWorkResult.SaveErrorPosition();
                    m_rowsetWorkResult.Sort(col.Name, ( eColSortOrder == SortOrder.Ascending ) ? Order.Ascending : Order.Descending);

                    DrawSortGlyph(iColIndex, eColSortOrder);

                    lvErrors.Invalidate();
                    m_rowsetWorkResult.RetrieveErrorPosition();
                }
                
                // Remembered so the next click can clear this column's arrow and detect a repeat
                // click.
                m_iSortColumn = iColIndex;
            }
		}

        /// <summary>
        /// Selecting the first result on load syncs the list view and the details window through
        /// the rowset's selection event.
        /// </summary>
        private void frmIntegrityResults_Load(object sender, EventArgs e)
        {
            if( m_rowsetWorkResult.LineCount != 0 )
            {
                m_rowsetWorkResult.SelectFirstResult();
            }
        }

        private void aboutToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			using(DalteRia.About.frmAbout frmAbout = new DalteRia.About.frmAbout(m_app) )
			{
				frmAbout.ShowDialog( this );
			}
		}

		private void exitToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			Close();	
		}

        /// <summary>
        /// Cancelling the close keeps the details window alive; it is only hidden so
        /// ShowErrorProperties can reuse it.
        /// </summary>
        private void m_frmProperties_FormClosing(object sender, FormClosingEventArgs e)
        {
            e.Cancel = true;
            m_frmProperties.Hide();
        }

        /// <summary>
        /// Unhooks the cancel-and-hide handler before disposing the details window, so the window
        /// is really torn down with this form.
        /// </summary>
        private void frmIntegrityResults_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (m_frmProperties != null)
            {
                m_frmProperties.FormClosing -= new FormClosingEventHandler( m_frmProperties_FormClosing );
                m_frmProperties.Dispose();
                m_frmProperties = null;
                e.Cancel = false;
            }
        }


        /// <summary>
        /// Appends, for each original severity icon, a copy with the ignored-error indicator drawn
        /// over it. The count is read before the loop so new images are not reprocessed. With four
        /// originals, the copies land at indices 4 to 7. Running it a second time would append
        /// further copies.
        /// </summary>
        private void AddOccurrenceMask()
        {
            Graphics g;

            Image img,
                imgMask;
            
            Bitmap bmp;
            
            int iCount = imgListSeverity.Images.Count;
            
            imgMask = imgListGeneral.Images["VoidIndicator"];
            
            for (int i = 0; i < iCount; i++)
            {
                img = imgListSeverity.Images[i];
                
                bmp = new Bitmap(img);

                using (g = Graphics.FromImage(bmp))
                {
                    g.DrawImageUnscaled(img, 0, 0);
                    g.DrawImageUnscaled(imgMask, 0, 0);

                    imgListSeverity.Images.Add(bmp);
                }
            }
        }
        
        
 
        /// <summary>
        /// Removes a line's occurrence from the ignore list and clears its occurrence flag; returns
        /// false when the line was not ignored.
        /// </summary>
        private bool ReIntegrateErrorAt(int iLinePos)
        {
            string strMaskText;
            bool bChanged = false;
            strMaskText = m_rowsetWorkResult.GetUniqueOccurrence( iLinePos );
            
            if(m_occurrenceList.IndexOf( strMaskText )!=-1)
            {
                m_rowsetWorkResult.fldIntegrityOccurence.SetValue(iLinePos, false);
                m_occurrenceList.Remove(strMaskText);
                bChanged = true;
            }
            return bChanged;
        }

        /// <summary>
        /// Adds a line's occurrence to the ignore list. With ignored errors displayed the line is
        /// marked; otherwise it is deleted from the work rowset. Returns false, changing nothing,
        /// when the occurrence was already ignored.
        /// </summary>
        private bool IgnoreErrorAt(int iLinePos)
        {
            string strMaskText;
            bool bChanged = false;
            strMaskText = m_rowsetWorkResult.GetUniqueOccurrence( iLinePos );
            
            
            if( m_occurrenceList.IndexOf( strMaskText ) == -1)
            {
                m_occurrenceList.Add(strMaskText);
                
                if( tsOccurence.Checked)
                {
                    m_rowsetWorkResult.fldIntegrityOccurence.SetValueAsInt( iLinePos, 1 );
                }
                else
                {
                    m_rowsetWorkResult.DeleteLineAt(iLinePos);
                }
                bChanged = true;
            }

            return bChanged;
        }


		/// <summary>
		/// Ignores every selected row. Selected indices are walked from highest to lowest so a
		/// deleted line does not shift the rows still to process. The profile is saved only when at
		/// least one entry changed.
		/// </summary>
		private void IgnoreError()
		{
            if (m_rowsetWorkResult.LineCount != 0)
            {
                int iLinePos;
                int iCountFixedError = 0;
                bool bAddOccurrenceItem = tsOccurence.Checked;
                ListView.SelectedIndexCollection selectedErr = lvErrors.SelectedIndices;
                
                for (int i = selectedErr.Count - 1; i >= 0 ; i--)
				{
					iLinePos = selectedErr[i];
                    if (IgnoreErrorAt(iLinePos))
                    {
                        iCountFixedError++;
                        
                        if (bAddOccurrenceItem)
                        {
                            // With ignored errors displayed the row stays, so only its rectangle
                            // is repainted to show the overlay icon.
                            lvErrors.Invalidate(lvErrors.GetItemRect(iLinePos));
                        }
                    }
				}
                

				if (iCountFixedError != 0)
				{
                    SaveErrorOccurrence();
                    UpdateOccurrenceDisplay();
                    UpdateToolStripMenuState();
                    m_frmProperties.UpdateErrorProperties();
                        
					if (!bAddOccurrenceItem)
					{
						// Lines were deleted from the rowset, so the virtual size shrinks by the
						// same count before the selection resets to the first result.
						lvErrors.VirtualListSize -= iCountFixedError;
						lvErrors.SelectedIndices.Clear();
						lvErrors.Invalidate();
						m_rowsetWorkResult.SelectFirstResult();
					}
				}
            }
        }

		/// <summary>
		/// Re-integrates the selected rows. It is reachable only for rows that are displayed, which
		/// means ignored errors are shown. Those rows stay in place and are just repainted without
		/// the overlay.
		/// </summary>
		private void ReIntegrateError()
		{
            if (m_rowsetWorkResult.LineCount != 0)
            {
                ListView.SelectedIndexCollection selectedErr = lvErrors.SelectedIndices;
                bool bChanged = false;

                foreach (int iLinePos in selectedErr)
                {
                    if (ReIntegrateErrorAt(iLinePos))
                    {
                        lvErrors.Invalidate(lvErrors.GetItemRect(iLinePos));
                        bChanged = true;
                    }
                }
                if (bChanged)
                {
                    SaveErrorOccurrence();
                    UpdateOccurrenceDisplay();
                    UpdateToolStripMenuState();
                }
            }
		}

		/// <summary>
		/// Delegates to the details window, which works on the rowset's current line.
		/// </summary>
		private void LaunchEditor()
		{
			m_frmProperties.LaunchEditor();
		}

		private void CopyErrorToClipBoard()
		{
			m_frmProperties.CopyErrorToClipBoard();
		}

		/// <summary>
		/// Cancels the menu when no row is selected. Otherwise it shows Ignore or Re-integrate
		/// depending on the first selected row.
		/// </summary>
		private void ctxMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
			if (lvErrors.Items.Count != 0 && lvErrors.SelectedIndices.Count != 0)
			{
				bool bNotInIgnoreCol;
				string strMaskText = m_rowsetWorkResult.GetUniqueOccurrence(lvErrors.SelectedIndices[0]);
				bNotInIgnoreCol = m_occurrenceList.IndexOf(strMaskText) == -1;

				tsIgnoreError.Visible  = bNotInIgnoreCol;
				tsReIntegrate.Visible = !bNotInIgnoreCol;
			}
			else
			{
				e.Cancel = true;
			}
		}

		private void propertiesToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ShowErrorProperties(true);
		}

		private void gotoToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			LaunchEditor();
		}

		private void copyToolStripMenuItem_Click(object sender, System.EventArgs e)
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
		/// Builds the HTML report for a rowset. The title atom has its %SystemName% placeholder
		/// replaced. The logo and the four severity images are written into the generator's
		/// temporary folder under fixed file names before the HTML is produced.
		/// </summary>
		private string GenIntegrityReport(RCIntegrityResults giResults, string strSystemName,
			string strAtomName)
		{
			string strTitle = m_app.GetAtomText(strAtomName);
			strTitle = strTitle.Replace("%SystemName%", strSystemName);
			
			GenXSLReport reportGen = new GenXSLReport();

			ReportImages.DalteRiaLogo.Save(Path.Combine(reportGen.TemporaryPath, "DalteRiaLogo.gif"));
			ReportImages.CriticalSeverity.Save(Path.Combine(reportGen.TemporaryPath, "Severity0.png"));
			ReportImages.SeriousSeverity.Save(Path.Combine(reportGen.TemporaryPath, "Severity1.png"));
			ReportImages.LowSeverity.Save(Path.Combine(reportGen.TemporaryPath, "Severity2.png"));
			ReportImages.WarningSeverity.Save(Path.Combine(reportGen.TemporaryPath, "Severity3.png"));

			return reportGen.GenerateHTMLReport(giResults, strTitle);
		}

		/// <summary>
		/// Reports the work rowset, so the report follows the current filters and sort order.
		/// UserLineSelected notifications are switched off during generation and preview, and the
		/// finally block turns them back on even if generation throws.
		/// </summary>
		private void ShowReport()
		{
			try
			{
				m_rowsetWorkResult.UserSelectedEventActivation = false;
				// Lets pending messages run before the long report generation starts.
				System.Windows.Forms.Application.DoEvents();
				Cursor.Current = Cursors.WaitCursor;
				string strReportContent = GenIntegrityReport(m_rowsetWorkResult, m_strSystemName, "xslIntegrityReport");

				Cursor.Current = Cursors.Default;
				using (DalteRia.HtmlReportPreview.frmHtmlReportPreview frmReportPreview = new DalteRia.HtmlReportPreview.frmHtmlReportPreview(m_app, strReportContent))
				{
					frmReportPreview.ShowDialog();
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

		private void tsCopy_Click(object sender, System.EventArgs e)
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

        /// <summary>
        /// Blocks moving the severity icon column, or moving another column into its place. While
        /// the occurrence column is shown, position 1 is locked the same way.
        /// </summary>
        private void lvErrors_ColumnReordered(object sender, ColumnReorderedEventArgs e)
		{
			if (e.Header.Index == 0 || e.NewDisplayIndex == 0 || (tsOccurence.Checked && (e.Header.Index == 1 || e.NewDisplayIndex == 1 )))
			{
				e.Cancel = true;
			}
		}
        #endregion
        /// <summary>
        /// Designer-built layout. BuildLVResults replaces these list columns at runtime. The four
        /// severity buttons start checked, so every severity is shown at first, and the Window menu
        /// is hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmIntegrityResults));
            this.lvErrors = new System.Windows.Forms.ListView();
            this.colErrTyp = new System.Windows.Forms.ColumnHeader();
            this.colCompType = new System.Windows.Forms.ColumnHeader();
            this.colCompName = new System.Windows.Forms.ColumnHeader();
            this.colCategory = new System.Windows.Forms.ColumnHeader();
            this.colMessage = new System.Windows.Forms.ColumnHeader();
            this.colLocation = new System.Windows.Forms.ColumnHeader();
            this.ctxMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsProperties = new System.Windows.Forms.ToolStripMenuItem();
            this.tsGoto = new System.Windows.Forms.ToolStripMenuItem();
            this.tsSepCopy = new System.Windows.Forms.ToolStripSeparator();
            this.tsCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.tsSepRemove = new System.Windows.Forms.ToolStripSeparator();
            this.tsIgnoreError = new System.Windows.Forms.ToolStripMenuItem();
            this.tsReIntegrate = new System.Windows.Forms.ToolStripMenuItem();
            this.imgListSeverity = new System.Windows.Forms.ImageList(this.components);
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.statusBar = new System.Windows.Forms.StatusStrip();
            this.tsLocalisator = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsCritical = new System.Windows.Forms.ToolStripButton();
            this.tsSerious = new System.Windows.Forms.ToolStripButton();
            this.tsLow = new System.Windows.Forms.ToolStripButton();
            this.tsWarning = new System.Windows.Forms.ToolStripButton();
            this.tsSpacer = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsOccurence = new System.Windows.Forms.ToolStripButton();
            this.menuStripIntegrity = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveResultsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.printToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.propertiesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSepErr = new System.Windows.Forms.ToolStripSeparator();
            this.ignoreToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reintegrateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gotoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.windowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MosaiqueVertToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MosaiqueHorzToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CascadeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.closeAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpHelpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imgListGeneral = new System.Windows.Forms.ImageList(this.components);
            this.ctxMenu.SuspendLayout();
            this.statusBar.SuspendLayout();
            this.menuStripIntegrity.SuspendLayout();
            this.SuspendLayout();
            // 
            // lvErrors
            // 
            this.lvErrors.AllowColumnReorder = true;
            this.lvErrors.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colErrTyp,
            this.colCompType,
            this.colCompName,
            this.colCategory,
            this.colMessage,
            this.colLocation});
            this.lvErrors.ContextMenuStrip = this.ctxMenu;
            this.lvErrors.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvErrors.FullRowSelect = true;
            this.lvErrors.HideSelection = false;
            this.lvErrors.Location = new System.Drawing.Point(0, 24);
            this.lvErrors.Name = "lvErrors";
            this.lvErrors.ShowItemToolTips = true;
            this.lvErrors.Size = new System.Drawing.Size(1147, 585);
            this.lvErrors.SmallImageList = this.imgListSeverity;
            this.lvErrors.TabIndex = 1;
            this.lvErrors.UseCompatibleStateImageBehavior = false;
            this.lvErrors.View = System.Windows.Forms.View.Details;
            this.lvErrors.VirtualMode = true;
            this.lvErrors.DoubleClick += new System.EventHandler(this.lvErrors_DoubleClick);
            this.lvErrors.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvErrors_ColumnClick);
            this.lvErrors.RetrieveVirtualItem += new System.Windows.Forms.RetrieveVirtualItemEventHandler(this.lvErrors_RetrieveVirtualItem);
            this.lvErrors.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.lvErrors_ItemSelectionChanged);
            this.lvErrors.ColumnReordered += new System.Windows.Forms.ColumnReorderedEventHandler(this.lvErrors_ColumnReordered);
            // 
            // colErrTyp
            // 
            this.colErrTyp.Tag = "IntegritySeverity";
            this.colErrTyp.Width = 20;
            // 
            // colCompType
            // 
            this.colCompType.Text = "Type";
            this.colCompType.Width = 58;
            // 
            // colCompName
            // 
            this.colCompName.Text = "Name";
            this.colCompName.Width = 130;
            // 
            // colCategory
            // 
            this.colCategory.Text = "Category";
            this.colCategory.Width = 72;
            // 
            // colMessage
            // 
            this.colMessage.Text = "Message";
            this.colMessage.Width = 402;
            // 
            // colLocation
            // 
            this.colLocation.Text = "Location";
            this.colLocation.Width = 154;
            // 
            // ctxMenu
            // 
            this.ctxMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsProperties,
            this.tsGoto,
            this.tsSepCopy,
            this.tsCopy,
            this.tsSepRemove,
            this.tsIgnoreError,
            this.tsReIntegrate});
            this.ctxMenu.Name = "ctxMenu";
            this.ctxMenu.Size = new System.Drawing.Size(205, 126);
            this.ctxMenu.Opening += new System.ComponentModel.CancelEventHandler(this.ctxMenu_Opening);
            // 
            // tsProperties
            // 
            this.tsProperties.Name = "tsProperties";
            this.tsProperties.Size = new System.Drawing.Size(204, 22);
            this.tsProperties.Text = "Properties...";
            this.tsProperties.Click += new System.EventHandler(this.tsProperties_Click);
            // 
            // tsGoto
            // 
            this.tsGoto.Name = "tsGoto";
            this.tsGoto.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.G)));
            this.tsGoto.Size = new System.Drawing.Size(204, 22);
            this.tsGoto.Text = "Goto...";
            this.tsGoto.Click += new System.EventHandler(this.tsGoto_Click);
            // 
            // tsSepCopy
            // 
            this.tsSepCopy.Name = "tsSepCopy";
            this.tsSepCopy.Size = new System.Drawing.Size(201, 6);
            // 
            // tsCopy
            // 
            this.tsCopy.Name = "tsCopy";
            this.tsCopy.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this.tsCopy.Size = new System.Drawing.Size(204, 22);
            this.tsCopy.Text = "Copy";
            this.tsCopy.Click += new System.EventHandler(this.tsCopy_Click);
            // 
            // tsSepRemove
            // 
            this.tsSepRemove.Name = "tsSepRemove";
            this.tsSepRemove.Size = new System.Drawing.Size(201, 6);
            // 
            // tsIgnoreError
            // 
            this.tsIgnoreError.Name = "tsIgnoreError";
            this.tsIgnoreError.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.I)));
            this.tsIgnoreError.Size = new System.Drawing.Size(204, 22);
            this.tsIgnoreError.Text = "Ignore Error";
            this.tsIgnoreError.Click += new System.EventHandler(this.tsIgnoreError_Click);
            // 
            // tsReIntegrate
            // 
            this.tsReIntegrate.Name = "tsReIntegrate";
            this.tsReIntegrate.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.R)));
            this.tsReIntegrate.Size = new System.Drawing.Size(204, 22);
            this.tsReIntegrate.Text = "Re-integrate Error";
            this.tsReIntegrate.Click += new System.EventHandler(this.tsReIntegrate_Click);
            // 
            // imgListSeverity
            // 
            this.imgListSeverity.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgListSeverity.ImageStream")));
            this.imgListSeverity.TransparentColor = System.Drawing.Color.Transparent;
            this.imgListSeverity.Images.SetKeyName(0, "trafficlight_red.png");
            this.imgListSeverity.Images.SetKeyName(1, "trafficlight_red_yellow.png");
            this.imgListSeverity.Images.SetKeyName(2, "trafficlight_yellow.png");
            this.imgListSeverity.Images.SetKeyName(3, "trafficlight_green.png");
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.FileName = "CheckIntegrityResults.res";
            this.saveFileDialog.Filter = "Results files (*.res)|*.res|All files (*.*)|*.*";
            this.saveFileDialog.RestoreDirectory = true;
            // 
            // statusBar
            // 
            this.statusBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsLocalisator,
            this.tsSeparator1,
            this.tsCritical,
            this.tsSerious,
            this.tsLow,
            this.tsWarning,
            this.tsSpacer,
            this.tsSeparator2,
            this.tsOccurence});
            this.statusBar.Location = new System.Drawing.Point(0, 609);
            this.statusBar.Name = "statusBar";
            this.statusBar.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.statusBar.Size = new System.Drawing.Size(1147, 23);
            this.statusBar.TabIndex = 2;
            this.statusBar.Text = "statusStrip1";
            // 
            // tsLocalisator
            // 
            this.tsLocalisator.Name = "tsLocalisator";
            this.tsLocalisator.Size = new System.Drawing.Size(70, 18);
            this.tsLocalisator.Text = "Problem x/x";
            // 
            // tsSeparator1
            // 
            this.tsSeparator1.Name = "tsSeparator1";
            this.tsSeparator1.Size = new System.Drawing.Size(6, 23);
            // 
            // tsCritical
            // 
            this.tsCritical.Checked = true;
            this.tsCritical.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsCritical.Margin = new System.Windows.Forms.Padding(2, 2, 0, 1);
            this.tsCritical.Name = "tsCritical";
            this.tsCritical.Size = new System.Drawing.Size(58, 20);
            this.tsCritical.Text = "X Critical";
            this.tsCritical.Click += new System.EventHandler(this.tsButton_Click);
            // 
            // tsSerious
            // 
            this.tsSerious.Checked = true;
            this.tsSerious.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsSerious.Margin = new System.Windows.Forms.Padding(2, 2, 0, 1);
            this.tsSerious.Name = "tsSerious";
            this.tsSerious.Size = new System.Drawing.Size(59, 20);
            this.tsSerious.Text = "X Serious";
            this.tsSerious.Click += new System.EventHandler(this.tsButton_Click);
            // 
            // tsLow
            // 
            this.tsLow.Checked = true;
            this.tsLow.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsLow.Margin = new System.Windows.Forms.Padding(2, 2, 0, 1);
            this.tsLow.Name = "tsLow";
            this.tsLow.Size = new System.Drawing.Size(43, 20);
            this.tsLow.Text = "X Low";
            this.tsLow.Click += new System.EventHandler(this.tsButton_Click);
            // 
            // tsWarning
            // 
            this.tsWarning.Checked = true;
            this.tsWarning.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsWarning.Margin = new System.Windows.Forms.Padding(2, 2, 0, 1);
            this.tsWarning.Name = "tsWarning";
            this.tsWarning.Size = new System.Drawing.Size(66, 20);
            this.tsWarning.Text = "X Warning";
            this.tsWarning.Click += new System.EventHandler(this.tsButton_Click);
            // 
            // tsSpacer
            // 
            this.tsSpacer.Name = "tsSpacer";
            this.tsSpacer.Size = new System.Drawing.Size(34, 18);
            this.tsSpacer.Text = "         ";
            // 
            // tsSeparator2
            // 
            this.tsSeparator2.Name = "tsSeparator2";
            this.tsSeparator2.Size = new System.Drawing.Size(6, 23);
            // 
            // tsOccurence
            // 
            this.tsOccurence.Margin = new System.Windows.Forms.Padding(2, 2, 0, 1);
            this.tsOccurence.Name = "tsOccurence";
            this.tsOccurence.Size = new System.Drawing.Size(78, 20);
            this.tsOccurence.Text = "X Occurence";
            this.tsOccurence.Click += new System.EventHandler(this.tsButton_Click);
            // 
            // menuStripIntegrity
            // 
            this.menuStripIntegrity.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.editToolStripMenuItem,
            this.toolsToolStripMenuItem,
            this.windowToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStripIntegrity.Location = new System.Drawing.Point(0, 0);
            this.menuStripIntegrity.MdiWindowListItem = this.windowToolStripMenuItem;
            this.menuStripIntegrity.Name = "menuStripIntegrity";
            this.menuStripIntegrity.Size = new System.Drawing.Size(1147, 24);
            this.menuStripIntegrity.TabIndex = 0;
            this.menuStripIntegrity.Text = "menuStripIntegrity";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveResultsToolStripMenuItem,
            this.toolStripSeparator5,
            this.printToolStripMenuItem,
            this.toolStripSeparator2,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // saveResultsToolStripMenuItem
            // 
            this.saveResultsToolStripMenuItem.Name = "saveResultsToolStripMenuItem";
            this.saveResultsToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.saveResultsToolStripMenuItem.Size = new System.Drawing.Size(175, 22);
            this.saveResultsToolStripMenuItem.Text = "&Save results";
            this.saveResultsToolStripMenuItem.Click += new System.EventHandler(this.saveResultsToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(172, 6);
            // 
            // printToolStripMenuItem
            // 
            this.printToolStripMenuItem.Name = "printToolStripMenuItem";
            this.printToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P)));
            this.printToolStripMenuItem.Size = new System.Drawing.Size(175, 22);
            this.printToolStripMenuItem.Text = "Print...";
            this.printToolStripMenuItem.Click += new System.EventHandler(this.printToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(172, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(175, 22);
            this.exitToolStripMenuItem.Text = "E&xit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // editToolStripMenuItem
            // 
            this.editToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.propertiesToolStripMenuItem,
            this.toolStripSeparator4,
            this.copyToolStripMenuItem,
            this.toolStripSepErr,
            this.ignoreToolStripMenuItem,
            this.reintegrateToolStripMenuItem});
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            this.editToolStripMenuItem.Size = new System.Drawing.Size(39, 20);
            this.editToolStripMenuItem.Text = "Edit";
            // 
            // propertiesToolStripMenuItem
            // 
            this.propertiesToolStripMenuItem.Name = "propertiesToolStripMenuItem";
            this.propertiesToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.propertiesToolStripMenuItem.Text = "Properties...";
            this.propertiesToolStripMenuItem.Click += new System.EventHandler(this.propertiesToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(201, 6);
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this.copyToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.copyToolStripMenuItem.Text = "Copy";
            this.copyToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
            // 
            // toolStripSepErr
            // 
            this.toolStripSepErr.Name = "toolStripSepErr";
            this.toolStripSepErr.Size = new System.Drawing.Size(201, 6);
            // 
            // ignoreToolStripMenuItem
            // 
            this.ignoreToolStripMenuItem.Name = "ignoreToolStripMenuItem";
            this.ignoreToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.I)));
            this.ignoreToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.ignoreToolStripMenuItem.Text = "Ignore Error";
            this.ignoreToolStripMenuItem.Click += new System.EventHandler(this.ignoreToolStripMenuItem_Click);
            // 
            // reintegrateToolStripMenuItem
            // 
            this.reintegrateToolStripMenuItem.Name = "reintegrateToolStripMenuItem";
            this.reintegrateToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.R)));
            this.reintegrateToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.reintegrateToolStripMenuItem.Text = "Re-integrate Error";
            this.reintegrateToolStripMenuItem.Click += new System.EventHandler(this.reintegrateToolStripMenuItem_Click);
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.gotoToolStripMenuItem});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Size = new System.Drawing.Size(48, 20);
            this.toolsToolStripMenuItem.Text = "Tools";
            // 
            // gotoToolStripMenuItem
            // 
            this.gotoToolStripMenuItem.Name = "gotoToolStripMenuItem";
            this.gotoToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.G)));
            this.gotoToolStripMenuItem.Size = new System.Drawing.Size(257, 22);
            this.gotoToolStripMenuItem.Text = "Goto component in error...";
            this.gotoToolStripMenuItem.Click += new System.EventHandler(this.gotoToolStripMenuItem_Click);
            // 
            // windowToolStripMenuItem
            // 
            this.windowToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MosaiqueVertToolStripMenuItem,
            this.MosaiqueHorzToolStripMenuItem,
            this.CascadeToolStripMenuItem,
            this.toolStripSeparator1,
            this.closeAllToolStripMenuItem,
            this.toolStripMenuItem1});
            this.windowToolStripMenuItem.Name = "windowToolStripMenuItem";
            this.windowToolStripMenuItem.Size = new System.Drawing.Size(63, 20);
            this.windowToolStripMenuItem.Text = "Window";
            this.windowToolStripMenuItem.Visible = false;
            // 
            // MosaiqueVertToolStripMenuItem
            // 
            this.MosaiqueVertToolStripMenuItem.Name = "MosaiqueVertToolStripMenuItem";
            this.MosaiqueVertToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.MosaiqueVertToolStripMenuItem.Text = "Mosaique &verticale";
            // 
            // MosaiqueHorzToolStripMenuItem
            // 
            this.MosaiqueHorzToolStripMenuItem.Name = "MosaiqueHorzToolStripMenuItem";
            this.MosaiqueHorzToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.MosaiqueHorzToolStripMenuItem.Text = "Mosaique &horizontale";
            // 
            // CascadeToolStripMenuItem
            // 
            this.CascadeToolStripMenuItem.Name = "CascadeToolStripMenuItem";
            this.CascadeToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.CascadeToolStripMenuItem.Text = "&Cascade";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(207, 6);
            // 
            // closeAllToolStripMenuItem
            // 
            this.closeAllToolStripMenuItem.Name = "closeAllToolStripMenuItem";
            this.closeAllToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.closeAllToolStripMenuItem.Text = "Close All Details Windows";
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(207, 6);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpHelpToolStripMenuItem,
            this.toolStripMenuItem2,
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // helpHelpToolStripMenuItem
            // 
            this.helpHelpToolStripMenuItem.Enabled = false;
            this.helpHelpToolStripMenuItem.Name = "helpHelpToolStripMenuItem";
            this.helpHelpToolStripMenuItem.Size = new System.Drawing.Size(116, 22);
            this.helpHelpToolStripMenuItem.Text = "Help...";
            this.helpHelpToolStripMenuItem.Visible = false;
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(113, 6);
            this.toolStripMenuItem2.Visible = false;
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(116, 22);
            this.aboutToolStripMenuItem.Text = "About...";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // imgListGeneral
            // 
            this.imgListGeneral.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgListGeneral.ImageStream")));
            this.imgListGeneral.TransparentColor = System.Drawing.Color.Transparent;
            this.imgListGeneral.Images.SetKeyName(0, "VoidIndicator");
            this.imgListGeneral.Images.SetKeyName(1, "IgnoreErr");
            this.imgListGeneral.Images.SetKeyName(2, "ReIntegrate");
            this.imgListGeneral.Images.SetKeyName(3, "Properties");
            this.imgListGeneral.Images.SetKeyName(4, "Copy");
            this.imgListGeneral.Images.SetKeyName(5, "Goto");
            this.imgListGeneral.Images.SetKeyName(6, "Print");
            this.imgListGeneral.Images.SetKeyName(7, "Save");
            // 
            // frmIntegrityResults
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1147, 632);
            this.Controls.Add(this.lvErrors);
            this.Controls.Add(this.menuStripIntegrity);
            this.Controls.Add(this.statusBar);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmIntegrityResults";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Integrity check Results";
            this.Load += new System.EventHandler(this.frmIntegrityResults_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmIntegrityResults_FormClosing);
            this.ctxMenu.ResumeLayout(false);
            this.statusBar.ResumeLayout(false);
            this.statusBar.PerformLayout();
            this.menuStripIntegrity.ResumeLayout(false);
            this.menuStripIntegrity.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
