//=============================================================================
//
// frmTableColumn.cs
//
// Shows the Table Column dialog box from frmRepEditor.cs
//=============================================================================

using System;
using System.Drawing;
using System.Windows.Forms;

using DalteRia;
using DalteRia.Toolkit.Window;
using DalteRia.Framework.Window.Ext;
using sollazo.Internal;


namespace sollazo
{	
	/// <summary>
	/// Lets the user choose columns of the current system and section to add to a table's column
	/// rowset. The constructor copies the table's existing columns into a working rowset, loads the
	/// system's columns from SYSTCOL into the available rowset and merges the working copies into
	/// it, while the selected rowset starts empty. DoubleSelectList moves items between the two
	/// list views, and opening the single-column editor from either link re-reads and rebuilds both
	/// lists. OK appends each selected column not yet in the original rowset and renumbers COLPOS.
	/// Visibility flags on the shared SYSTTABLECOL field definitions are changed in the constructor
	/// and set back when the form closes.
	/// </summary>
	public class frmTableColumn : System.Windows.Forms.Form
	{
		private frmBaseSBEditor m_repEditor;
		private DalteRia.Application m_app;
		/// <summary>
		/// Rowset handed in by the caller; OK writes new lines straight into it, and Dispose leaves
		/// it to the caller.
		/// </summary>
		private RCTableColumn m_rsOriTableCol;
		private RCTableColumn m_rsWrkTableCol;		// used to store the columns initially in the Table
		private RCTableColumn m_rsAvailCol;
		private RCTableColumn m_rsSelCol;
		/// <summary>
		/// Kept so the same delegate can be removed from m_app.FldChange in Dispose.
		/// </summary>
		private DalteRia.FldChangeEventHandler m_evFldChange;
		private DoubleSelectList m_doubleSelectList;	
		private int m_AvailableColIndex;
		private int m_SelectColIndex;	
		/// <summary>
		/// Exposed through IsColumnEditorOpened; set by either link handler and never cleared.
		/// </summary>
		private bool m_bColumnEditorOpened;

		private string m_strSystem;
		private string m_strSection;

		private System.Windows.Forms.Button butCancel;
		private System.Windows.Forms.Button butOk;
		private System.Windows.Forms.LinkLabel linkAvailableCol;
		private System.Windows.Forms.LinkLabel linkSelectedCol;
		private DalteRia.Toolkit.Window.ListViewRowset lvAvailableCol;
		private DalteRia.Toolkit.Window.ListViewRowset lvSelectedCol;
		private System.Windows.Forms.Button butRight;
		private System.Windows.Forms.Button butLeft;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Only builds the controls; no application, rowset or list setup happens here.
		/// </summary>
		public frmTableColumn()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		public frmTableColumn(frmBaseSBEditor frmRepEditor, RCTableColumn rsTableCol)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// the system and section
			SCUtil.GetSystemAndSectionUsingEditor(frmRepEditor, out m_strSystem, out m_strSection);

			m_bColumnEditorOpened = false;

			// get the repeditor and application
			m_repEditor = frmRepEditor;
			m_app = rsTableCol.Application;

			m_rsOriTableCol = rsTableCol;
			m_rsWrkTableCol = BaseRCTableColumn.Create(m_app);
			m_rsSelCol = BaseRCTableColumn.Create(m_app);
			m_rsAvailCol = BaseRCTableColumn.Create(m_app);
			
			// First copy the original items here before reading the column available
			m_rsWrkTableCol.CopyFrom(rsTableCol, false);
			
			// Set the field of the field of the query fields visibility
			m_app.FieldDef("SYSTTABLECOL", "COLNAME_LOGICAL").IsVisible = false;
			// These flags live on the application's field definitions, not on this form, so
			// OnFormClosed has to set each one back.
			m_app.FieldDef("SYSTTABLECOL", "COLPHYSNAME").IsVisible = false;
			m_app.FieldDef("SYSTTABLECOL", "COLNAME").IsVisible = true;
			m_app.FieldDef("SYSTTABLECOL", "COLFULLNAME").IsVisible = true;
			m_app.FieldDef("SYSTTABLECOL", "COLTYPEDESC").IsVisible = false;
			m_app.FieldDef("SYSTTABLECOL", "COLNULL").IsVisible = false;
			
			// The read must come first: ReadFromDb fills m_rsAvailCol, then MRG_ADD adds the
			// table's own columns keyed and ordered by COLNAME.
			ReadColumnAvailable();
			m_rsAvailCol.MergeFrom(MergeType.MRG_ADD, m_rsWrkTableCol, false, new object[] { "COLNAME", Order.Ascending });
			
			// m_rsSelCol was just created, so the selected list starts empty.
			InitSelectedListv();
			InitAvailableListv();

			// OK is disabled in the designer and is enabled by the first field change on a
			// SYSTTABLECOL row.
			m_evFldChange = new FldChangeEventHandler(OnFldChange);
			m_app.FldChange += m_evFldChange;

			SCUtil.SetControlText(m_app, butCancel, linkAvailableCol, linkSelectedCol, this);
			this.Text = m_app.GetAtomText("ADD_COL_TO_TABLE", AtomType.Message);

			// Built after both lists are filled; it moves items between the lists with butLeft and
			// butRight.
			m_doubleSelectList = new DoubleSelectList(lvAvailableCol, true, lvSelectedCol, true, butLeft, butRight);
		}

		// Clean up any resources being used.
		protected override void Dispose(bool bDisposing)
		{
			if (bDisposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
				if (m_doubleSelectList != null)
				{
					m_doubleSelectList.Dispose();
					m_doubleSelectList = null;
				}
				if (m_evFldChange != null)
				{
					// Without this the application would keep a reference to the form and call
					// OnFldChange after disposal.
					m_app.FldChange -= m_evFldChange;
					m_evFldChange = null;
				}
				// m_rsOriTableCol is not disposed here because the caller passed it in.
				if (m_rsWrkTableCol != null)
				{
					m_rsWrkTableCol.Dispose();
					m_rsWrkTableCol = null;
				}
				if (m_rsAvailCol != null)
				{
					m_rsAvailCol.Dispose();
					m_rsAvailCol = null;
				}
				if (m_rsSelCol != null)
				{
					m_rsSelCol.Dispose();
					m_rsSelCol = null;
				}
			}

			base.Dispose(bDisposing);
		}

		#region Properties
		public bool IsColumnEditorOpened
		{
			get { return m_bColumnEditorOpened; }
		}

		#endregion

		#region Private Function

		private void ReadColumnAvailable()
		{
			// The system name has its single quotes doubled before going into the APPSYSTNAME
			// literal, while the section clause is inserted as SCUtil builds it. INTO binds the
			// results to SYSTTABLECOL fields, and the constant 1 fills COLNULL on every row.
			string sectWherepart = SCUtil.BuildSectWherePartStr(m_app, m_strSystem, m_strSection);

			// order by COLNAME
			string query = string.Format(@"SELECT COLNAME,COLFULLNAME,1 
                                             INTO :SYSTTABLECOL.COLNAME,:SYSTTABLECOL.COLFULLNAME,:SYSTTABLECOL.COLNULL 
                                             FROM SYSTCOL WHERE APPSYSTNAME = '{0}' AND {1} ORDER BY COLNAME",
				// 0
				(m_strSystem ?? string.Empty).Replace("'", "''"),
				// 1
				sectWherepart
				);

			// read as much rows as possible
			if (m_rsAvailCol.ReadFromDb(query) != ErrorStatus.RS_NOERROR)
			{
				// A failed read throws, which in the constructor stops the form from being built.
				throw new System.Exception("Unable to retreive the available columns for the system !");			
			}
		}

		private void InitAvailableListv()
		{
			// Overrides the designer value of 40; it is set again on every refresh.
			lvAvailableCol.MaxColumnSize = 25;
			lvAvailableCol.RowsetDef = m_rsAvailCol.RowsetDef;
			lvAvailableCol.MultiSelect = true;
			lvAvailableCol.Fill(m_rsAvailCol, false);
		}

		private void InitSelectedListv()
		{
			lvSelectedCol.MaxColumnSize = 25;
			lvSelectedCol.RowsetDef = m_rsSelCol.RowsetDef;
			lvSelectedCol.MultiSelect = true;
			lvSelectedCol.Fill(m_rsSelCol, false);
		}

		// Browse the list to check in the listview if the column exists. If yes, selects it and ensures visible
		private void SearchColumnInList(ListViewRowset lvRs, string strColumnName)
		{
			// An empty name means nothing was selected before the rebuild, so no search is made.
			if (!string.IsNullOrEmpty(strColumnName))
			{
				ListViewItem item = lvRs.FindItemFromKey(strColumnName);

				if (item != null)
				{
					lvRs.SelectedItem = item;
					item.EnsureVisible();
				}			
			}
		}

		// The Lists are refreshed when exiting the editing those columns. 
		private void RefreshColListsv()
		{
			// get the column's name
			string strAvailableColname = string.Empty;
			// COLNAME is read from each rowset's current line while its list has a selection, so
			// the same column can be selected again after the lists are rebuilt.
			string strSelectedColname = string.Empty;

			// the available list
			if (lvAvailableCol.SelectedItem != null)
			{
				strAvailableColname = m_rsAvailCol.fldCOLNAME.Value;
			}

			// the selected list
			if (lvSelectedCol.SelectedItem != null)
			{
				strSelectedColname = m_rsSelCol.fldCOLNAME.Value;
			}
		
			// rebuild lists
			ReadColumnAvailable();
			// Same order as the constructor: re-read from the database, then add the working copy
			// of the table's columns.
			m_rsAvailCol.MergeFrom(MergeType.MRG_ADD, m_rsWrkTableCol, false, new object[] { "COLNAME", Order.Ascending });

			// rsTemp starts as a copy of the refreshed available rows and is merged with the
			// current selection using MRG_ADD_KEEP; its rows are then removed from m_rsAvailCol by
			// a DELETE merge, and rsTemp becomes the new selection. All three merges key and sort
			// on COLNAME.
			RCTableColumn rsTemp = BaseRCTableColumn.Create(m_app);

			rsTemp.CopyFrom(m_rsAvailCol, false);
			rsTemp.MergeFrom(MergeType.MRG_ADD_KEEP, m_rsSelCol, false, new object[] { "COLNAME", Order.Ascending });
			m_rsAvailCol.MergeFrom(MergeType.DELETE, rsTemp, false, new object[] { "COLNAME", Order.Ascending });

			// The old selected rowset is disposed before the field is pointed at rsTemp, which the
			// form now owns.
			m_rsSelCol.Dispose();
			m_rsSelCol = rsTemp;

			InitAvailableListv();
			InitSelectedListv();
			
			// Search the column in the list to check if it is previously editied, 
			SearchColumnInList(lvAvailableCol, strAvailableColname);
			SearchColumnInList(lvSelectedCol, strSelectedColname);
		}

		private void ReorderTableColPosition()
		{
			if (m_rsOriTableCol != null)
			{
				Field fldColPos = m_rsOriTableCol.fldCOLPOS;

				for (int lineIndex = 0; lineIndex < m_rsOriTableCol.LineCount; lineIndex++)
				{					
					// Positions are renumbered in steps of ten in line order, so three lines get
					// 10, 20 and 30.
					fldColPos.SetValueAsInt(lineIndex, (lineIndex+1) * 10);
				}
			}
		}

		#endregion

		#region Autres Evenements

		/// <summary>
		/// butOk has DialogResult.OK, so the form closes after this handler returns.
		/// </summary>
		private void OnButOkClick(object sender, System.EventArgs e)
		{			
			// move all columns
			for (int lineIndex = 0; lineIndex < m_rsSelCol.LineCount; lineIndex++)
			{				
				m_rsSelCol.SelectLine(lineIndex, false, false);				
				// A non-zero status from FindValue means no line with that COLNAME exists yet;
				// columns already in the table are skipped, so none is added twice.
				if (m_rsOriTableCol.FindValue(false, new object[] {"COLNAME",  m_rsSelCol.fldCOLNAME.Value}) != (int)ErrorStatus.RS_NOERROR)
				{
					m_rsOriTableCol.AddBlankLine(true);				
					// Only the primary key fields are copied from the selected line.
					m_rsOriTableCol.CopyLineFrom(m_rsSelCol, CopyFieldOpt.PrimaryKeyOnly, false, false);
					// the column's name in the table is its logical name (the one saved)
					m_rsOriTableCol.fldCOLNAME_LOGICAL.Value = m_rsSelCol.fldCOLNAME.Value;
				}		

			}
			
			// All lines are renumbered, the existing ones included.
			ReorderTableColPosition();
		}
		
		private void OnFldChange(object sender, FieldGenEventArgs e)
		{
			// Testing Enabled first avoids setting it again on every later field change.
			if ( !butOk.Enabled && e.FieldDef.RowsetDef.Name == "SYSTTABLECOL")
			{			
				butOk.Enabled = true;
			}
		}

		private void OnLinkAvailableColClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			m_rsAvailCol.Select(false, false);
			m_AvailableColIndex = lvAvailableCol.GetCurrentItem();

			// Opens the column editor for the COLNAME value of the available rowset's current
			// line.
			frmSingleRepEditor.ShowColumnDialog(this, m_repEditor, m_strSystem, m_strSection, m_rsAvailCol.RowsetDef.FieldDefs["COLNAME"].Value);
			
			m_bColumnEditorOpened = true;
			// The column may have been changed in the editor, so both lists are rebuilt from the
			// database.
			RefreshColListsv();
		}

		private void OnLinkSelectedColClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			m_rsSelCol.Select(false, false);
			m_SelectColIndex = lvSelectedCol.GetCurrentItem();

			// Same as the available link, for the current line of the selected rowset.
			frmSingleRepEditor.ShowColumnDialog(this, m_repEditor, m_strSystem, m_strSection, m_rsSelCol.RowsetDef.FieldDefs["COLNAME"].Value);

			m_bColumnEditorOpened = true;
			RefreshColListsv();
		}
        
		/// <summary>
		/// Undoes the visibility changes made in the constructor, flag for flag in reverse.
		/// </summary>
		private void OnFormClosed(object sender, System.EventArgs e)
		{
			// Reset the field of the query field visibility
			m_app.FieldDef("SYSTTABLECOL", "COLNAME_LOGICAL").IsVisible = true;
			m_app.FieldDef("SYSTTABLECOL", "COLPHYSNAME").IsVisible = true;
			m_app.FieldDef("SYSTTABLECOL", "COLNAME").IsVisible = false;
			m_app.FieldDef("SYSTTABLECOL", "COLFULLNAME").IsVisible = false;
			m_app.FieldDef("SYSTTABLECOL", "COLTYPEDESC").IsVisible = true;
			m_app.FieldDef("SYSTTABLECOL", "COLNULL").IsVisible = true;        
		}

		#endregion

		#region Generee par le Designer de Form

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTableColumn));
			this.butCancel = new System.Windows.Forms.Button();
			this.butOk = new System.Windows.Forms.Button();
			this.linkAvailableCol = new System.Windows.Forms.LinkLabel();
			this.linkSelectedCol = new System.Windows.Forms.LinkLabel();
			this.butRight = new System.Windows.Forms.Button();
			this.butLeft = new System.Windows.Forms.Button();
			this.lvAvailableCol = new DalteRia.Toolkit.Window.ListViewRowset();
			this.lvSelectedCol = new DalteRia.Toolkit.Window.ListViewRowset();
			this.SuspendLayout();
			// 
			// butCancel
			// 
			this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.butCancel.Location = new System.Drawing.Point(499, 325);
			this.butCancel.Name = "butCancel";
			this.butCancel.Size = new System.Drawing.Size(80, 24);
			this.butCancel.TabIndex = 7;
			this.butCancel.Text = "Cancel";
			// 
			// butOk
			// 
			this.butOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.butOk.Enabled = false;
			this.butOk.Location = new System.Drawing.Point(411, 325);
			this.butOk.Name = "butOk";
			this.butOk.Size = new System.Drawing.Size(80, 24);
			this.butOk.TabIndex = 6;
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
			this.linkSelectedCol.TabIndex = 4;
			this.linkSelectedCol.TabStop = true;
			this.linkSelectedCol.Text = "Colonnes séléctionnées";
			this.linkSelectedCol.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnLinkSelectedColClicked);
			// 
			// butRight
			// 
			this.butRight.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.butRight.Image = ((System.Drawing.Image)(resources.GetObject("butRight.Image")));
			this.butRight.Location = new System.Drawing.Point(272, 155);
			this.butRight.Name = "butRight";
			this.butRight.Size = new System.Drawing.Size(48, 24);
			this.butRight.TabIndex = 3;
			// 
			// butLeft
			// 
			this.butLeft.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.butLeft.Image = ((System.Drawing.Image)(resources.GetObject("butLeft.Image")));
			this.butLeft.Location = new System.Drawing.Point(272, 83);
			this.butLeft.Name = "butLeft";
			this.butLeft.Size = new System.Drawing.Size(48, 24);
			this.butLeft.TabIndex = 2;
			// 
			// lvAvailableCol
			// 
			this.lvAvailableCol.AutoMoveAllowed = false;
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
			this.lvAvailableCol.Name = "lvAvailableCol";
			this.lvAvailableCol.SelectedItem = null;
			this.lvAvailableCol.ShadeColor = System.Drawing.Color.WhiteSmoke;
			this.lvAvailableCol.Shaded = false;
			this.lvAvailableCol.Size = new System.Drawing.Size(240, 277);
			this.lvAvailableCol.SizeMethod = ((DalteRia.Toolkit.Window.ListViewBase.SizeMethodE)(0));
			this.lvAvailableCol.TabIndex = 1;
			this.lvAvailableCol.UpButton = null;
			this.lvAvailableCol.UseCompatibleStateImageBehavior = false;
			this.lvAvailableCol.UseDescription = true;
			this.lvAvailableCol.View = System.Windows.Forms.View.Details;
			// 
			// lvSelectedCol
			// 
			this.lvSelectedCol.AutoMoveAllowed = false;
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
			this.lvSelectedCol.Name = "lvSelectedCol";
			this.lvSelectedCol.SelectedItem = null;
			this.lvSelectedCol.ShadeColor = System.Drawing.Color.WhiteSmoke;
			this.lvSelectedCol.Shaded = false;
			this.lvSelectedCol.Size = new System.Drawing.Size(240, 277);
			this.lvSelectedCol.SizeMethod = ((DalteRia.Toolkit.Window.ListViewBase.SizeMethodE)(0));
			this.lvSelectedCol.TabIndex = 5;
			this.lvSelectedCol.UpButton = null;
			this.lvSelectedCol.UseCompatibleStateImageBehavior = false;
			this.lvSelectedCol.UseDescription = true;
			this.lvSelectedCol.View = System.Windows.Forms.View.Details;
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
