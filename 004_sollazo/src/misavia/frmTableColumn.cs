/*
 * Runs a dialog for choosing which columns go into a table. It has two rowset-backed list views:
 * columns that can still be added and columns already chosen. A DoubleSelectList moves items
 * between them with the arrow buttons. The constructor hides some SYSTTABLECOL field definitions,
 * creates two blank rowsets from the table-column rowset's definition, fills both lists and
 * listens to the application's field changes so OK becomes enabled. The link labels open a column
 * editor and then rebuild both lists. OK writes the chosen lines back into the table-column
 * rowset, and closing the form resets the field visibility.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DalteRia;
using DalteRia.Toolkit;
using DalteRia.Toolkit.Window;
using DalteRia.Framework.Window.Ext;
using DalteRia.Ext;

namespace misavia
{
	/// <summary>
    /// Summary description for frmTableColumn.
	/// </summary>
    public class frmTableColumn : System.Windows.Forms.Form
	{
		//===================
		//==== Datafield ====
		//===================
		
		private frmBaseSBEditor m_repEditor;
        /// <summary>
        /// Taken from the table-column rowset; it supplies field definitions, choice lists, text
        /// atoms and the FldChange event.
        /// </summary>
        private DalteRia.Application m_app;
		/// <summary>
		/// Caller's rowset of table columns; OnButOkClick writes the chosen columns into it.
		/// </summary>
		private DalteRia.Rowset m_rsTableCol;
		/// <summary>
		/// Blank rowsets built on the same definition as m_rsTableCol, so they have COLNAME, COLPOS
		/// and the other fields; Dispose deletes them.
		/// </summary>
		private DalteRia.Rowset m_rsAvailCol;
		private DalteRia.Rowset m_rsSelCol;
		/// <summary>
		/// Caller's list of addable columns; RefreshColListsv passes it to SCUtil.BuildColNameListV
		/// before reusing it.
		/// </summary>
		private DalteRia.ChoiceList m_lstAvailableCol;

        /// <summary>
        /// Kept so Dispose can remove exactly this handler from the application's FldChange event.
        /// </summary>
        private DalteRia.FldChangeEventHandler m_evFldChange;
		
		private DoubleSelectList m_doubleSelectList;

        /// <summary>
        /// List positions recorded when a link is clicked, reselected after RefreshColListsv
        /// refills both lists.
        /// </summary>
        private int m_AvailableColIndex;
        private int m_SelectColIndex;
        /// <summary>
        /// Set once either column editor link is used and never cleared; read through
        /// IsColumnEditorOpened.
        /// </summary>
        private bool m_bColumnEditorOpened;

        private System.Windows.Forms.Button butCancel;
        private System.Windows.Forms.Button butOk;
        private System.Windows.Forms.LinkLabel linkAvailableCol;
        private System.Windows.Forms.LinkLabel linkSelectedCol;
        private DalteRia.Toolkit.Window.ListViewRowset lvAvailableCol;
        private DalteRia.Toolkit.Window.ListViewRowset lvSelectedCol;
        private System.Windows.Forms.Button butRight;
        private System.Windows.Forms.Button butLeft;
        private System.ComponentModel.Container components = null;
        
		//===============================
		//==== Constructor/Destructor ====
		//===============================
		
		public frmTableColumn()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

        /// <summary>
        /// rsTableCol must not be null, since the application object is read from it.
        /// </summary>
        public frmTableColumn(frmBaseSBEditor frmRepEditor,
            DalteRia.Rowset rsTableCol, DalteRia.ChoiceList lstAvailableCol)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            m_bColumnEditorOpened = false;
            m_repEditor = frmRepEditor;
			m_rsTableCol = rsTableCol;
			m_lstAvailableCol = lstAvailableCol;        
			m_app = m_rsTableCol.Application;

			//create rowset for Selected Col
			DalteRia.RowsetDef rsdTableCol = m_rsTableCol.RowsetDef;
            m_rsSelCol = rsdTableCol.Rowsets.Create(DalteRia.RowsetType.ROWSET_TYPE_BLANK);
			
			//create rowset for Available Col
            m_rsAvailCol = rsdTableCol.Rowsets.Create(DalteRia.RowsetType.ROWSET_TYPE_BLANK);

            // These flags change application-wide field definitions. OnFormClosed sets fixed
            // opposite values rather than earlier ones, so any field toggled here must also be
            // handled there.
            m_app.FieldDef("SYSTTABLECOL", "COLNAME_LOGICAL").IsVisible = false;
            m_app.FieldDef("SYSTTABLECOL", "COLPHYSNAME").IsVisible = false; 
			m_app.FieldDef("SYSTTABLECOL", "COLNAME").IsVisible = true;			
			m_app.FieldDef("SYSTTABLECOL", "COLFULLNAME").IsVisible = true;
			m_app.FieldDef("SYSTTABLECOL", "COLTYPEDESC").IsVisible = false;
			m_app.FieldDef("SYSTTABLECOL", "COLNULL").IsVisible = false;
            
			//initialize listview for Available Col
			InitSelectedListv(null);
			InitAvailableListv(null);
            
			// Subscribed only after both lists are filled.
			m_evFldChange = new DalteRia.FldChangeEventHandler(OnFldChange);
			m_app.FldChange += m_evFldChange;

            SCUtil.SetControlText(m_app, butCancel, linkAvailableCol, linkSelectedCol, this);
            this.Text = m_app.GetAtomText("ADD_COL_TO_TABLE", DalteRia.AtomType.ATOM_TYPE_STATIC);
			//Initialize DoubleSelect module
			m_doubleSelectList = new DoubleSelectList(lvAvailableCol, true, lvSelectedCol, true, butLeft, butRight);
		}
        
		
        protected override void Dispose(bool bDisposing)
		{
			if(bDisposing)
			{
				if (components != null)
				{
					components.Dispose();
				}

				//release module
				if (m_doubleSelectList != null)
				{
					m_doubleSelectList.Dispose();
					m_doubleSelectList = null;
				}

                
				// Only the parameterized constructor sets m_evFldChange and m_app, so the designer
				// constructor skips this block safely.
				if (m_evFldChange != null)
				{
					m_app.FldChange -= m_evFldChange;
					m_evFldChange = null;
				}

				// The two blank rowsets belong to this form and are deleted here.
				if (m_rsAvailCol != null)
				{
					m_rsAvailCol.Delete();
					m_rsAvailCol = null;
				}
				if (m_rsSelCol != null)
				{
					m_rsSelCol.Delete();
					m_rsSelCol = null;
				}
			}

			base.Dispose( bDisposing );
		}
        
        #region Properties

        public bool IsColumnEditorOpened
        {
            get { return m_bColumnEditorOpened; }
        }
        #endregion
		//================================
		//==== Public/Private function ====
		//================================

        #region Col List
		/// <summary>
		/// Build column rowset.
		/// </summary>
		/// <param name="rs">column rowset</param>
		/// <param name="lst">item list</param>
		/// <param name="iPos">start position</param>
		private void BuildColRowset(DalteRia.Rowset rs, DalteRia.ChoiceList lst, int iPos)
		{
            // Field definitions are fetched once; each pass assigns them right after AddBlankLine,
            // filling the line just added.
            DalteRia.FieldDefs flds = rs.RowsetDef.FieldDefs;
            DalteRia.FieldDef fldPos = flds["COLPOS"];
            DalteRia.FieldDef fldName = flds["COLNAME"];
            DalteRia.FieldDef fldFull = flds["COLFULLNAME"];
            DalteRia.FieldDef fldNull = flds["COLNULL"];

			// The rowset is emptied first, so repeated calls replace its lines instead of
			// appending.
			rs.Empty();
			for (int i = 0 ; i < lst.Count ; i++)
			{
				rs.AddBlankLine(true);
				// Positions step by 10 from iPos: with iPos 30 and three items, COLPOS becomes 40,
				// 50 and 60.
				iPos += 10;
				fldPos.Value = Convert.ToString(iPos);
				//not fill remark
				fldName.Value = lst.GetCode(i);
				fldFull.Value = lst.GetDesc(i);
				// Every built line gets COLNULL "1" and no remark.
				fldNull.Value = "1";
			}
            
		}

        /// <summary>
        /// Initialize listview for Available column.
		/// <param name="lstCurSelCol">current selected column list</param>
        /// </summary>
        private void InitAvailableListv(DalteRia.ChoiceList lstCurSelCol)
        {
            // Available columns are the caller's list united with every COLNAME in the table
            // rowset, minus the currently selected names when given.
            DalteRia.ChoiceList lstAvailableCol = null;

            // made available  static columns
            lstAvailableCol = m_app.CreateChoiceList(DalteRia.ChoiceType.CHOICE_TYPE_MULTIPLE,m_lstAvailableCol.List);
            // Each rowset is selected before it is read or filled, as everywhere in this form.
            m_rsTableCol.Select();
            
            DalteRia.ChoiceList lstAllCol;
            SCUtil.BuildItemListFromRowsetV(
                m_rsTableCol, "COLNAME", out lstAllCol);
            // add all columns from Table
            lstAvailableCol.MergeFrom(DalteRia.MergeType.MERGE_TYPE_UNION,lstAllCol);

            if (lstCurSelCol != null)
            {
                lstAvailableCol.MergeFrom(DalteRia.MergeType.MERGE_TYPE_DIFFERENCE, lstCurSelCol);
            }
            int iPos;
            // Numbering continues after the selected lines when there are any, otherwise after the
            // table. For example, with a table maximum of 50 and no selected lines, available
            // columns get 60, 70 and so on.
            if (m_rsSelCol.LineCount > 0)
            {

                iPos = SCUtil.GetMaxNumFieldValueI(m_rsSelCol, "COLPOS");
            }
            else
            {
                iPos = SCUtil.GetMaxNumFieldValueI(m_rsTableCol, "COLPOS");
            }
            m_rsAvailCol.Select();
            
            BuildColRowset(m_rsAvailCol, lstAvailableCol, iPos );

            // Overrides the designer's MaxColumnSize of 40.
            lvAvailableCol.MaxColumnSize = 25;
	    	lvAvailableCol.RowsetDef = m_rsAvailCol.RowsetDef;
		    lvAvailableCol.Fill(m_rsAvailCol);
        }

		/// <summary>
		/// With a null list the existing lines of m_rsSelCol are kept and only the view is
		/// refilled.
		/// </summary>
		private void InitSelectedListv(DalteRia.ChoiceList lstCurSelCol)
		{
			lvSelectedCol.MaxColumnSize = 25;
			lvSelectedCol.RowsetDef = m_rsSelCol.RowsetDef;

            // init selected columns only when lstCurSelCol comes as parameter from outside: 
            if (lstCurSelCol != null)
            {
                // Selected lines are renumbered from the table's highest COLPOS, so earlier
                // positions are not kept.
                int iPos = SCUtil.GetMaxNumFieldValueI(m_rsTableCol, "COLPOS");
                m_rsSelCol.Select();
                BuildColRowset(m_rsSelCol, lstCurSelCol, iPos);
            }
            m_rsSelCol.Select();
            lvSelectedCol.Fill(m_rsSelCol);

		}

        #endregion
	
        /// <summary>
        /// Refresh columns lists.
        /// </summary>
        private void RefreshColListsv()
        {
            DalteRia.ChoiceList lstSelCols;
            string strSystemName;
            string strSectionName;

            // Called after a column editor closes, to reload the column names for the editor's
            // system and section.
            SCUtil.GetSystemAndSectionUsingEditor(m_repEditor, out strSystemName, out strSectionName);

            // update available columns with columns from the "fields" section
            SCUtil.BuildColNameListV(m_app, strSystemName, strSectionName,
                m_lstAvailableCol, true);
            // get Selection colms
            SCUtil.BuildItemListFromRowsetV(m_rsSelCol, "COLNAME", out lstSelCols);
            DalteRia.ChoiceList lstAvailableCol;
            // Builds the union of selected names and the refreshed available list, then intersects
            // the selected names with it when the union is not empty.
            lstAvailableCol = m_app.CreateChoiceList(DalteRia.ChoiceType.CHOICE_TYPE_MULTIPLE,lstSelCols.List);

            lstAvailableCol.MergeFrom(DalteRia.MergeType.MERGE_TYPE_UNION,m_lstAvailableCol);
            if (lstAvailableCol.Count > 0)
            {
                lstSelCols.MergeFrom(DalteRia.MergeType.MERGE_TYPE_INTERSECTION,lstAvailableCol);
            }
            
            // Selected is rebuilt first because InitAvailableListv reads m_rsSelCol's line count
            // and highest COLPOS, and subtracts lstSelCols from the available list.
            InitSelectedListv(lstSelCols);
            InitAvailableListv(lstSelCols);
            lvAvailableCol.SelectItem(m_AvailableColIndex);
            lvSelectedCol.SelectItem(m_SelectColIndex);
        }
        
        #region Event Handlers
		/// <summary>
		/// Handles OK button click to save changed fields 
        /// into the rowset of Column and close frmTableColumn
		/// </summary>
		private void OnButOkClick(object sender, System.EventArgs e)
		{
            // m_rsSelCol shares this definition, so after selecting a line of it these fields read
            // that line's values. The dialog closes afterwards through the button's OK result.
            DalteRia.FieldDef fColName = m_rsTableCol.RowsetDef.FieldDefs["COLNAME"];
            DalteRia.FieldDef fColPos = m_rsTableCol.RowsetDef.FieldDefs["COLPOS"];

			int i; 
			string strColName;
			string strColPos;
			for (i=0; i<m_rsSelCol.LineCount; i++)
			{
				// Reselected on every pass because the loop body switches the current rowset to
				// m_rsTableCol.
				m_rsSelCol.Select();
				m_rsSelCol.SelectLine(i);
				
				// retrieve rowset fields
				strColName = fColName.Value;
				strColPos = fColPos.Value;

				m_rsTableCol.Select();

                // search in column for COLNAME not case sensetive
                if (m_rsTableCol.FindValue(false, "COLNAME", strColName) == 0)
                {
					// Existing columns are locked and get only their position changed. Moving each
					// one to the last line leaves them in selection order at the end.
					m_rsTableCol.LineState =  DalteRia.LineState.LINE_STATE_EXCLUSIVE;

					// "Modify" line
					if (fColPos.Value != strColPos)
					{
						fColPos.Value = strColPos;
					}
					
					m_rsTableCol.MoveLineTo(m_rsTableCol.LineCount - 1);
				}
				else
				{
					// Columns not found get a new line, filled from the current m_rsSelCol line's
					// non-system fields, and COLNAME is then validated.
					m_rsTableCol.AddBlankLine(true);

					DalteRia.CopyFieldOpt cof = DalteRia.CopyFieldOpt.COPY_FIELD_OPT_NONSYSTEM;
					m_rsTableCol.CopyLineFrom(m_rsSelCol, cof);
                    fColName.Validate();
				}
			}
		}

		/// <summary>
		/// Handles field change
		/// </summary>
		private void OnFldChange(object sender, DalteRia.FieldGenEventArgs e)
		{
            // Only the first change to a SYSTTABLECOL field matters; after that OK stays enabled.
            if (!butOk.Enabled)
            {
                if (e.FieldDef.RowsetDef.Name == "SYSTTABLECOL")
                {
                    butOk.Enabled = true;
                }
            }
		}

		/// <summary>
		/// Handles link label click to open column editor based on available column.
		/// </summary>
		private void OnLinkAvailableColClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			string strSystem;
			string strSection;

			SCUtil.GetSystemAndSectionUsingEditor(m_repEditor, out strSystem, out strSection);

			m_rsAvailCol.Select();
			//get current selected item on available column listview
            m_AvailableColIndex = lvAvailableCol.GetCurrentItem();
			frmSingleRepEditor.ShowColumnDialog(this, m_repEditor, strSystem, strSection,
                m_rsAvailCol.RowsetDef.FieldDefs["COLNAME"].Value);
            m_bColumnEditorOpened = true;
            //refresh column listviews
            RefreshColListsv();
		}

		/// <summary>
		/// Handles link label click to open column editor based on selected column.
		/// </summary>
		private void OnLinkSelectedColClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			string strSystem;
			string strSection;
			
			SCUtil.GetSystemAndSectionUsingEditor(m_repEditor, out strSystem, out strSection);

			m_rsSelCol.Select();
            //get current selected item on selected column listview
            m_SelectColIndex = lvSelectedCol.GetCurrentItem();
			frmSingleRepEditor.ShowColumnDialog(this, m_repEditor, strSystem, strSection,
                m_rsSelCol.RowsetDef.FieldDefs["COLNAME"].Value);
            m_bColumnEditorOpened = true;
            //refresh column listviews
            RefreshColListsv();
		}

        /// <summary>
        /// Reverses the visibility set in the constructor, so other users of SYSTTABLECOL see their
        /// usual fields again.
        /// </summary>
        private void OnFormClosed(object sender, System.EventArgs e)
        {
            m_app.FieldDef("SYSTTABLECOL", "COLNAME_LOGICAL").IsVisible = true;
            m_app.FieldDef("SYSTTABLECOL", "COLPHYSNAME").IsVisible = true; 
			m_app.FieldDef("SYSTTABLECOL", "COLNAME").IsVisible = false;			
			m_app.FieldDef("SYSTTABLECOL", "COLFULLNAME").IsVisible = false;
			m_app.FieldDef("SYSTTABLECOL", "COLTYPEDESC").IsVisible = true;
			m_app.FieldDef("SYSTTABLECOL", "COLNULL").IsVisible = true;
        }
        #endregion
        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTableColumn));
            this.butCancel = new System.Windows.Forms.Button();
            this.butOk = new System.Windows.Forms.Button();
            this.linkAvailableCol = new System.Windows.Forms.LinkLabel();
            this.linkSelectedCol = new System.Windows.Forms.LinkLabel();
            this.lvAvailableCol = new DalteRia.Toolkit.Window.ListViewRowset();
            this.lvSelectedCol = new DalteRia.Toolkit.Window.ListViewRowset();
            this.butRight = new System.Windows.Forms.Button();
            this.butLeft = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // butCancel
            // 
            this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.butCancel.Location = new System.Drawing.Point(499, 325);
            this.butCancel.Name = "butCancel";
            this.butCancel.Size = new System.Drawing.Size(80, 24);
            this.butCancel.TabIndex = 9;
            this.butCancel.Text = "Cancel";
            // 
            // butOk
            // 
            this.butOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.butOk.Enabled = false;
            this.butOk.Location = new System.Drawing.Point(411, 325);
            this.butOk.Name = "butOk";
            this.butOk.Size = new System.Drawing.Size(80, 24);
            this.butOk.TabIndex = 8;
            this.butOk.Text = "OK";
            this.butOk.Click += new System.EventHandler(this.OnButOkClick);
            // 
            // linkAvailableCol
            // 
            this.linkAvailableCol.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkAvailableCol.Location = new System.Drawing.Point(13, 16);
            this.linkAvailableCol.Name = "linkAvailableCol";
            this.linkAvailableCol.Size = new System.Drawing.Size(128, 16);
            this.linkAvailableCol.TabIndex = 0;
            this.linkAvailableCol.TabStop = true;
            this.linkAvailableCol.Text = "Colonnes disponibles";
            this.linkAvailableCol.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnLinkAvailableColClicked);
            // 
            // linkSelectedCol
            // 
            this.linkSelectedCol.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkSelectedCol.Location = new System.Drawing.Point(336, 16);
            this.linkSelectedCol.Name = "linkSelectedCol";
            this.linkSelectedCol.Size = new System.Drawing.Size(128, 16);
            this.linkSelectedCol.TabIndex = 6;
            this.linkSelectedCol.TabStop = true;
            this.linkSelectedCol.Text = "Colonnes séléctionnées";
            this.linkSelectedCol.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnLinkSelectedColClicked);
            // 
            // lvAvailableCol
            // 
            this.lvAvailableCol.AutoMoveAllowed = false;
            this.lvAvailableCol.AutoRenumField = null;
            this.lvAvailableCol.AutoRenumIncrement = 10;
            this.lvAvailableCol.AutoSort = false;
            this.lvAvailableCol.DownButton = null;
            this.lvAvailableCol.FullRowSelect = true;
            this.lvAvailableCol.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvAvailableCol.HideSelection = false;
            this.lvAvailableCol.IsUserFlagFieldShown = true;
            this.lvAvailableCol.KeySearch = true;
            this.lvAvailableCol.Location = new System.Drawing.Point(16, 35);
            this.lvAvailableCol.MaxColumnSize = 40;
            this.lvAvailableCol.MinColumnSize = 5;
            this.lvAvailableCol.MultiSelect = false;
            this.lvAvailableCol.Name = "lvAvailableCol";
            this.lvAvailableCol.Rowset = null;
            this.lvAvailableCol.RowsetDef = null;
            this.lvAvailableCol.SelectedItem = null;
            this.lvAvailableCol.ShadeColor = System.Drawing.Color.WhiteSmoke;
            this.lvAvailableCol.Size = new System.Drawing.Size(240, 277);
            this.lvAvailableCol.SizeMethod = DalteRia.Toolkit.Window.ListViewBase.SizeMethodE.UseRowData;
            this.lvAvailableCol.TabIndex = 106;
            this.lvAvailableCol.UpButton = null;
            this.lvAvailableCol.UseCompatibleStateImageBehavior = false;
            this.lvAvailableCol.View = System.Windows.Forms.View.Details;
            // 
            // lvSelectedCol
            // 
            this.lvSelectedCol.AutoMoveAllowed = false;
            this.lvSelectedCol.AutoRenumField = null;
            this.lvSelectedCol.AutoRenumIncrement = 10;
            this.lvSelectedCol.AutoSort = false;
            this.lvSelectedCol.DownButton = null;
            this.lvSelectedCol.FullRowSelect = true;
            this.lvSelectedCol.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvSelectedCol.HideSelection = false;
            this.lvSelectedCol.IsUserFlagFieldShown = true;
            this.lvSelectedCol.KeySearch = true;
            this.lvSelectedCol.Location = new System.Drawing.Point(336, 35);
            this.lvSelectedCol.MaxColumnSize = 40;
            this.lvSelectedCol.MinColumnSize = 5;
            this.lvSelectedCol.MultiSelect = false;
            this.lvSelectedCol.Name = "lvSelectedCol";
            this.lvSelectedCol.Rowset = null;
            this.lvSelectedCol.RowsetDef = null;
            this.lvSelectedCol.SelectedItem = null;
            this.lvSelectedCol.ShadeColor = System.Drawing.Color.WhiteSmoke;
            this.lvSelectedCol.Size = new System.Drawing.Size(240, 277);
            this.lvSelectedCol.SizeMethod = DalteRia.Toolkit.Window.ListViewBase.SizeMethodE.UseRowData;
            this.lvSelectedCol.TabIndex = 105;
            this.lvSelectedCol.UpButton = null;
            this.lvSelectedCol.UseCompatibleStateImageBehavior = false;
            this.lvSelectedCol.View = System.Windows.Forms.View.Details;
            // 
            // butRight
            // 
            this.butRight.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.butRight.Image = ((System.Drawing.Image)(resources.GetObject("butRight.Image")));
            this.butRight.Location = new System.Drawing.Point(272, 155);
            this.butRight.Name = "butRight";
            this.butRight.Size = new System.Drawing.Size(48, 24);
            this.butRight.TabIndex = 104;
            // 
            // butLeft
            // 
            this.butLeft.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.butLeft.Image = ((System.Drawing.Image)(resources.GetObject("butLeft.Image")));
            this.butLeft.Location = new System.Drawing.Point(272, 83);
            this.butLeft.Name = "butLeft";
            this.butLeft.Size = new System.Drawing.Size(48, 24);
            this.butLeft.TabIndex = 103;
            // 
            // frmTableColumn
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.butCancel;
            this.ClientSize = new System.Drawing.Size(594, 361);
            this.Controls.Add(this.lvAvailableCol);
            this.Controls.Add(this.lvSelectedCol);
            this.Controls.Add(this.butRight);
            this.Controls.Add(this.butLeft);
            this.Controls.Add(this.linkSelectedCol);
            this.Controls.Add(this.linkAvailableCol);
            this.Controls.Add(this.butCancel);
            this.Controls.Add(this.butOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmTableColumn";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Closed += new System.EventHandler(this.OnFormClosed);
            this.ResumeLayout(false);

        }

        #endregion

	}
}
