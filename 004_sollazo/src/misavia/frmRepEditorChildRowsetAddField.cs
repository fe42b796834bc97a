/*
 * Shows a dialog for picking QUNAME entries to add to a destination rowset. An Available list is
 * filled from SYSTQUEST, either all entries or only those whose COLNAME is a column of the chosen
 * table. Entries already picked or already in the destination are removed from it. The constructor
 * copies the destination's rows into m_rsInDest, subscribes to application field changes and
 * builds the first list. OnFldChange rebuilds the list when the radio choice or table changes.
 * Callers read SelectedItems after the dialog closes, and Dispose unsubscribes and deletes the
 * four rowsets this form created.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using DalteRia;
using DalteRia.Framework.Window.Ext;
using DalteRia.Framework.Window.V1B;
using DalteRia.Toolkit;
using DalteRia.Toolkit.Window;
using DalteRia.Toolkit.Window.V1B;

namespace misavia
{
	/// <summary>
	/// Summary description for frmRepEditorChildRowsetAddField.
	/// </summary>
	public class frmRepEditorChildRowsetAddField : System.Windows.Forms.Form
	{
		public frmRepEditorChildRowsetAddField()
		{
			InitializeComponent();
		}

		public frmRepEditorChildRowsetAddField(DalteRia.Application app,
			frmBaseSBEditor repEditor, string strSysName, string strSectFullPath,
			string strDefTableName, Rowset rsDest): this()
		{
			m_app = app;
			m_repEditor = repEditor;

			// set some strings
			SCUtil.SetControlText(m_app, butOk, butCancel,
				labelAvailable, labelSelected, this);

			// initialize some parameters
			m_strSysName = strSysName;
			m_strSectFullPath = strSectFullPath;

			string strWhereClause;
			string strSql;
			strWhereClause = SCUtil.BuildSectWherePartStr(m_app, strSysName,
				strSectFullPath);
			// Single quotes in the system name are doubled so the literal stays closed, for
			// example A'B becomes 'A''B'; a null name becomes an empty literal.
			strSql = "SELECT TABLENAME FROM SYSTTABLE " +
				"WHERE APPSYSTNAME='" + (strSysName ?? "").Replace("'", "''") + "' AND " + 
				strWhereClause + " ORDER BY TABLENAME";

			fldTableName.FieldDef.ChoiceList.BuildFromDb(strSql);

			RowsetDef rowsetAddFieldList;
			RowsetDef rowsetAddField;
			rowsetAddFieldList = m_app.RowsetDefs["ADDFIELDLIST"];
			rowsetAddField = m_app.RowsetDefs["ADDFIELD"];

			lvAvailable.RowsetDef = rowsetAddFieldList;
			lvAvailable.MultiSelect = true;
			lvSelected.RowsetDef = rowsetAddFieldList;
			lvSelected.MultiSelect = true;

			// m_rsWork is the only ADDFIELD rowset created here, and the table combo and both
			// radio buttons are bound to ADDFIELD fields by name.
			m_rsWork = rowsetAddField.Rowsets.Create(RowsetType.Holding);
			m_rsAv = rowsetAddFieldList.Rowsets.Create(RowsetType.Default);
			m_rsSel = rowsetAddFieldList.Rowsets.Create(RowsetType.Default);

			m_rsInDest = rowsetAddFieldList.Rowsets.Create(RowsetType.Default);

			// build m_rsAv
			fldTableName.FieldDef.Value = strDefTableName;
			// Any value other than "1" takes the default branch of BuildListOfAvailableField, so
			// the first list shows the columns of strDefTableName sorted by COLPOS.
			fldAllField.FieldDef.Value = "2";

			// get already selected field (actually SelectedItems)
			rsDest.RowsetDef.SaveActiveRowset();
			rsDest.SaveLinePos();
			int nCountToProcess = rsDest.UndelLineCount;

			for (int i=0; i < nCountToProcess; ++i)
			{
				rsDest.SelectUndelLine(i, false, false);

				// Each undeleted destination line gets its own blank line in m_rsInDest, filled
				// from fields with matching names.
				m_rsInDest.AddBlankLine();
				m_rsInDest.RowsetDef.CopyFieldsFrom(rsDest.RowsetDef,
					CopyFieldOpt.OnlyNames);
			} // for

			// add FLDORCOL field, which will tell if qname is a colname
			// or fldname
			SetFldOrColv(m_rsInDest);

			rsDest.RestoreLinePos(false);
			rsDest.RowsetDef.RestoreActiveRowset(false);

			m_delFldChange =
				new FldChangeEventHandler(this.OnFldChange);
			// The delegate is kept in a field so Dispose can detach exactly this handler; while
			// attached, the application holds a reference to the form.
			m_app.FldChange += m_delFldChange;

			RefreshListOfAvailableField();

			// m_rsSel was just created, so the Selected list starts empty.
			lvSelected.Fill(m_rsSel, false);

			m_doubleSelectList =
				new DoubleSelectList(lvAvailable, true, lvSelected, true,
				butAdd, butRemove);
		}

		protected override void Dispose( bool bDisposing )
		{
			if(bDisposing)
			{
				if (m_app != null && m_delFldChange != null)
				{
					// Unsubscribing comes before the rowsets are deleted, so no late field change
					// can rebuild a list from a deleted rowset.
					m_app.FldChange -= m_delFldChange;
					m_delFldChange = null;
				}

				if (m_doubleSelectList != null)
				{
					m_doubleSelectList.Dispose();
					m_doubleSelectList = null;
				}

				if (m_rsWork != null)
				{
					m_rsWork.Delete();
					m_rsWork = null;
				}

				if (m_rsAv != null)
				{
					m_rsAv.Delete();
					m_rsAv = null;
				}

				if (m_rsSel != null)
				{
					m_rsSel.Delete();
					m_rsSel = null;
				}

				if (m_rsInDest != null)
				{
					m_rsInDest.Delete();
					m_rsInDest = null;
				}
			} // if

			base.Dispose( bDisposing );
		}

		#region Private/Protected Method

		/// <summary>
		/// Writes FLDORCOL on every line, deleted ones included since LineCount is used: "#" plus
		/// QUNAME when COLNAME is null, otherwise "!" plus COLNAME. For example, QUNAME AGE with no
		/// column gives "#AGE".
		/// </summary>
		private void SetFldOrColv(Rowset rs)
		{
			FieldDefs fldDefs = rs.RowsetDef.FieldDefs;
			FieldDef fldQuname = fldDefs["QUNAME"];
			FieldDef fldColname = fldDefs["COLNAME"];
			FieldDef fld = fldDefs["FLDORCOL"];
			int n;

			n = rs.LineCount;

			rs.SaveLinePos();
			for (int i=0; i < n; ++i)
			{
				rs.SelectLine(i, false, false);

				if (fldColname.IsNull)
					fld.Value =
						"#" + 
						fldQuname.Value;
				else
					fld.Value =
						"!" +
						fldColname.Value;
			} // for
			rs.RestoreLinePos(false);
		}

		private void BuildListOfAvailableField()
		{
			// store to check DB field changes
			m_strCurTblName = fldTableName.FieldDef.Value;
			m_strCurAllFldOrTblFld = fldAllField.FieldDef.Value;

			string strWhereClause = SCUtil.BuildSectWherePartStr(m_app, m_strSysName,
				m_strSectFullPath);

			string strSql;
			// Mode "1" lists every entry in the section with a constant COLPOS of 1. The default
			// branch joins on the chosen table and does not append the section clause.
			switch (m_strCurAllFldOrTblFld)
			{
			case "1":
				strSql =
	"SELECT QUNAME,COLNAME,1 " +
	"INTO :ADDFIELDLIST.QUNAME,:ADDFIELDLIST.COLNAME,:ADDFIELDLIST.COLPOS " +
	"FROM SYSTQUEST " +
	"WHERE APPSYSTNAME=:GRPMODGRP.APPSYSTNAME AND " + strWhereClause +
	" ORDER BY QUNAME";
				break;
			default:
				strSql =
	"SELECT QUNAME,A.COLNAME,B.COLPOS " +
	"INTO :ADDFIELDLIST.QUNAME,:ADDFIELDLIST.COLNAME,:ADDFIELDLIST.COLPOS " +
	"FROM SYSTQUEST A,SYSTTABLECOL B " +
	"WHERE A.APPSYSTNAME=B.APPSYSTNAME AND A.COLNAME=B.COLNAME AND " +
	"A.APPSYSTNAME=:GRPMODGRP.APPSYSTNAME AND " +
	"B.TABLENAME=:ADDFIELD.TABLENAME " +
	"ORDER BY B.COLPOS";
				break;
			}

			m_rsAv.ReadFromDb(m_app.DataConnection, strSql,
				SqlOptimization.Full, false);

			object[] order1;
			order1 = new object[2] {"QUNAME", Order.Ascending};

			// remove all selected fields from AvailableList
			m_rsAv.MergeFrom(MergeType.NoMatching, m_rsSel, false, order1);

			// one type of merge has some bug, so another order was
			// specified additionally.
			m_rsAv.MergeFrom(MergeType.Unknown, m_rsSel, false, order1);

			// remove all loaded fields in dest from AvailableList
			m_rsAv.MergeFrom(MergeType.NoMatching, m_rsInDest, false, order1);
			m_rsAv.MergeFrom(MergeType.Unknown, m_rsInDest, false, order1);

			// if display order, sort with COLPOS
			if (m_strCurAllFldOrTblFld
				== "2")
			{
				object[] order2;
				order2 = new object[2] {"COLPOS", Order.Ascending};
				m_rsAv.Sort(order2);
			} // if
		}

		private void RefreshListOfAvailableField()
		{
			BuildListOfAvailableField();
			lvAvailable.Fill(m_rsAv, false);
		}

		#endregion // Private/Protected Method

		#region Public Property

		/// <summary>
		/// Makes m_rsSel the active rowset and returns the QUNAME of each undeleted line in list
		/// order. It returns an empty array when nothing was picked, and leaves the current line on
		/// the last entry.
		/// </summary>
		public string[] SelectedItems
		{
			get
			{
				m_rsSel.Select();
				int n; 
				string[] ar;
				FieldDef fld;

				n = m_rsSel.UndelLineCount;
				ar = new string[n];
				fld = m_rsSel.RowsetDef.FieldDefs["QUNAME"];
				
				for (int i=0; i < n; ++i)
				{
					m_rsSel.SelectUndelLine(i, false, false);
					ar[i] = fld.Value;
				} // for

				return ar;
			} // get
		} // SelectedItems

		#endregion // Public Property

		#region Event Handler

		private void OnFldChange(object sender, FieldGenEventArgs e)
		{
			switch (e.FldEvent)
			{
			case FldEvent.AfterChange:
				// The table combo is enabled only outside mode "1". The list is rebuilt only if
				// the mode or the table name differs from the values of the last build, so
				// choosing the same table again does nothing.
				if (e.FieldDef == fldAllField.FieldDef
					|| e.FieldDef == fldTableName.FieldDef)
				{
					fldTableName.FieldDef.IsSelectable =
						(fldAllField.FieldDef.Value !=
						"1");

					if (m_strCurAllFldOrTblFld != fldAllField.FieldDef.Value
						|| m_strCurTblName != fldTableName.FieldDef.Value)
					{
						RefreshListOfAvailableField();
					} // if
				} // if
				break;
			} // switch
		}

		private void listview_SetItemInfo(object sender,
			ListViewBase.SetItemInfoEventArgs e)
		{
			// Every item gets image 0, the single image in the images list.
			e.Item.ImageIndex = 0;
		}

		private void label_LinkClicked(object sender,
			LinkLabelLinkClickedEventArgs e)
		{
			ListViewRowset lv;

			string strSysName;
			string strSectFullPath;
			SCUtil.GetSystemAndSectionUsingEditor(m_repEditor, out strSysName,
				out strSectFullPath);

			// Any sender other than labelAvailable is treated as the Selected label.
			lv = (sender == labelAvailable) ? lvAvailable : lvSelected;

			Rowset rs;
			FieldDef f;

			rs = lv.Rowset;
			// The field dialog opens for the QUNAME on the list rowset's current line.
			rs.Select(false, false);
			f = rs.RowsetDef.FieldDefs["QUNAME"];

			frmSingleRepEditor.ShowFieldDialog(this, m_repEditor,
				strSysName, strSectFullPath, f.Value);
		}

		#endregion // Event Handler

		#region Local Member

		private DalteRia.Application m_app;
		private DoubleSelectList m_doubleSelectList;

		/// <summary>
		/// m_rsAv backs the Available list, m_rsSel the Selected list, and m_rsInDest holds the
		/// copy of the destination rows. All four are deleted in Dispose.
		/// </summary>
		private Rowset m_rsWork;
		private Rowset m_rsAv;
		private Rowset m_rsSel;
		private Rowset m_rsInDest;

		private string m_strSysName;
		private string m_strSectFullPath;
		private FldChangeEventHandler m_delFldChange;

		/// <summary>
		/// The table name and mode used by the last build of the Available list.
		/// </summary>
		private string m_strCurTblName;
		private string m_strCurAllFldOrTblFld;

		private frmBaseSBEditor m_repEditor;
		#endregion // Local Member

        private ListViewRowset lvAvailable;
        private ListViewRowset lvSelected;

        private System.Windows.Forms.Button butAdd;
        private System.Windows.Forms.Button butRemove;
        private System.Windows.Forms.LinkLabel labelAvailable;
        private System.Windows.Forms.LinkLabel labelSelected;
		private System.Windows.Forms.Button butOk;
		private System.Windows.Forms.Button butCancel;
		private System.Windows.Forms.GroupBox grpMain;
		private DalteRia.Toolkit.Window.FldRadioButton fldAllField;
		private DalteRia.DalteRiaField fldTableName;
		private DalteRia.Toolkit.Window.FldRadioButton fldDBField;
		private System.Windows.Forms.ImageList images;

		private System.ComponentModel.IContainer components;
        #region // From Designer
        /// <summary>
        /// Both radio buttons are bound to ADDFIELD.ALLFIELDORTBLFIELD, with choice indexes 0 and
        /// 1. MultiSelect is set false here, and the constructor turns it on for both lists.
        /// </summary>
        private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRepEditorChildRowsetAddField));
			this.lvAvailable = new DalteRia.Toolkit.Window.ListViewRowset();
			this.images = new System.Windows.Forms.ImageList(this.components);
			this.lvSelected = new DalteRia.Toolkit.Window.ListViewRowset();
			this.butAdd = new System.Windows.Forms.Button();
			this.butRemove = new System.Windows.Forms.Button();
			this.labelAvailable = new System.Windows.Forms.LinkLabel();
			this.labelSelected = new System.Windows.Forms.LinkLabel();
			this.butOk = new System.Windows.Forms.Button();
			this.butCancel = new System.Windows.Forms.Button();
			this.grpMain = new System.Windows.Forms.GroupBox();
			this.fldDBField = new DalteRia.Toolkit.Window.FldRadioButton();
			this.fldTableName = new DalteRia.DalteRiaField();
			this.fldAllField = new DalteRia.Toolkit.Window.FldRadioButton();
			this.grpMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// lvAvailable
			// 
			this.lvAvailable.AutoMoveAllowed = false;
			this.lvAvailable.AutoRenumField = null;
			this.lvAvailable.AutoRenumIncrement = 10;
			this.lvAvailable.AutoSort = false;
			this.lvAvailable.DownButton = null;
			this.lvAvailable.FullRowSelect = true;
			this.lvAvailable.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lvAvailable.HideSelection = false;
			this.lvAvailable.IsUserFlagFieldShown = true;
			this.lvAvailable.KeySearch = true;
			this.lvAvailable.Location = new System.Drawing.Point(9, 104);
			this.lvAvailable.MaxColumnSize = 40;
			this.lvAvailable.MinColumnSize = 5;
			this.lvAvailable.MultiSelect = false;
			this.lvAvailable.Name = "lvAvailable";
			this.lvAvailable.Rowset = null;
			this.lvAvailable.RowsetDef = null;
			this.lvAvailable.SelectedItem = null;
			this.lvAvailable.ShadeColor = System.Drawing.Color.WhiteSmoke;
			this.lvAvailable.Size = new System.Drawing.Size(328, 248);
			this.lvAvailable.SizeMethod = DalteRia.Toolkit.Window.ListViewBase.SizeMethodE.FromStartUsingEditingStart;
			this.lvAvailable.SmallImageList = this.images;
			this.lvAvailable.TabIndex = 0;
			this.lvAvailable.UpButton = null;
			this.lvAvailable.UseCompatibleStateImageBehavior = false;
			this.lvAvailable.View = System.Windows.Forms.View.Details;
			this.lvAvailable.SetItemInfo += new DalteRia.Toolkit.Window.ListViewBase.SetItemInfoHandler(this.listview_SetItemInfo);
			// 
			// images
			// 
			this.images.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("images.ImageStream")));
			this.images.TransparentColor = System.Drawing.Color.Fuchsia;
			this.images.Images.SetKeyName(0, "field16x16.bmp");
			// 
			// lvSelected
			// 
			this.lvSelected.AutoMoveAllowed = false;
			this.lvSelected.AutoRenumField = null;
			this.lvSelected.AutoRenumIncrement = 10;
			this.lvSelected.AutoSort = false;
			this.lvSelected.DownButton = null;
			this.lvSelected.FullRowSelect = true;
			this.lvSelected.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lvSelected.HideSelection = false;
			this.lvSelected.IsUserFlagFieldShown = true;
			this.lvSelected.KeySearch = true;
			this.lvSelected.Location = new System.Drawing.Point(417, 104);
			this.lvSelected.MaxColumnSize = 40;
			this.lvSelected.MinColumnSize = 5;
			this.lvSelected.MultiSelect = false;
			this.lvSelected.Name = "lvSelected";
			this.lvSelected.Rowset = null;
			this.lvSelected.RowsetDef = null;
			this.lvSelected.SelectedItem = null;
			this.lvSelected.ShadeColor = System.Drawing.Color.WhiteSmoke;
			this.lvSelected.Size = new System.Drawing.Size(328, 248);
			this.lvSelected.SizeMethod = DalteRia.Toolkit.Window.ListViewBase.SizeMethodE.FromStartUsingEditingStart;
			this.lvSelected.SmallImageList = this.images;
			this.lvSelected.TabIndex = 1;
			this.lvSelected.UpButton = null;
			this.lvSelected.UseCompatibleStateImageBehavior = false;
			this.lvSelected.View = System.Windows.Forms.View.Details;
			this.lvSelected.SetItemInfo += new DalteRia.Toolkit.Window.ListViewBase.SetItemInfoHandler(this.listview_SetItemInfo);
			// 
			// butAdd
			// 
			this.butAdd.Image = ((System.Drawing.Image)(resources.GetObject("butAdd.Image")));
			this.butAdd.Location = new System.Drawing.Point(353, 152);
			this.butAdd.Name = "butAdd";
			this.butAdd.Size = new System.Drawing.Size(42, 24);
			this.butAdd.TabIndex = 2;
			// 
			// butRemove
			// 
			this.butRemove.Image = ((System.Drawing.Image)(resources.GetObject("butRemove.Image")));
			this.butRemove.Location = new System.Drawing.Point(353, 228);
			this.butRemove.Name = "butRemove";
			this.butRemove.Size = new System.Drawing.Size(42, 24);
			this.butRemove.TabIndex = 3;
			// 
			// labelAvailable
			// 
			this.labelAvailable.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.labelAvailable.Location = new System.Drawing.Point(12, 77);
			this.labelAvailable.Name = "labelAvailable";
			this.labelAvailable.Size = new System.Drawing.Size(320, 24);
			this.labelAvailable.TabIndex = 4;
			this.labelAvailable.TabStop = true;
			this.labelAvailable.Text = "Available";
			this.labelAvailable.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labelAvailable.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.label_LinkClicked);
			// 
			// labelSelected
			// 
			this.labelSelected.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.labelSelected.Location = new System.Drawing.Point(417, 77);
			this.labelSelected.Name = "labelSelected";
			this.labelSelected.Size = new System.Drawing.Size(328, 24);
			this.labelSelected.TabIndex = 5;
			this.labelSelected.TabStop = true;
			this.labelSelected.Text = "Selected";
			this.labelSelected.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labelSelected.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.label_LinkClicked);
			// 
			// butOk
			// 
			this.butOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.butOk.Location = new System.Drawing.Point(576, 360);
			this.butOk.Name = "butOk";
			this.butOk.Size = new System.Drawing.Size(80, 24);
			this.butOk.TabIndex = 6;
			this.butOk.Text = "OK";
			// 
			// butCancel
			// 
			this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.butCancel.Location = new System.Drawing.Point(664, 360);
			this.butCancel.Name = "butCancel";
			this.butCancel.Size = new System.Drawing.Size(80, 24);
			this.butCancel.TabIndex = 7;
			this.butCancel.Text = "Cancel";
			// 
			// grpMain
			// 
			this.grpMain.Controls.Add(this.fldDBField);
			this.grpMain.Controls.Add(this.fldTableName);
			this.grpMain.Controls.Add(this.fldAllField);
			this.grpMain.Location = new System.Drawing.Point(9, 6);
			this.grpMain.Name = "grpMain";
			this.grpMain.Size = new System.Drawing.Size(736, 66);
			this.grpMain.TabIndex = 8;
			this.grpMain.TabStop = false;
			// 
			// fldDBField
			// 
			this.fldDBField.AutoSize = true;
			this.fldDBField.BindEnabled = true;
			this.fldDBField.BindVisible = true;
			this.fldDBField.ChoiceIndex = 1;
			this.fldDBField.FieldFullName = new DalteRia.Toolkit.FldFullName("ADDFIELD", "ALLFIELDORTBLFIELD");
			this.fldDBField.Location = new System.Drawing.Point(6, 38);
			this.fldDBField.Name = "fldDBField";
			this.fldDBField.Size = new System.Drawing.Size(112, 17);
			this.fldDBField.TabIndex = 10;
			this.fldDBField.TabStop = true;
			this.fldDBField.Text = "Fields of the Table";
			this.fldDBField.UseVisualStyleBackColor = true;
			// 
			// fldTableName
			// 
            this.fldTableName.BackColor = System.Drawing.SystemColors.Window;
			this.fldTableName.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.fldTableName.ControlType = DalteRia.CtlType.Combobox;
			this.fldTableName.DropDownWidth = 312;
			this.fldTableName.FieldName = "TABLENAME";
			this.fldTableName.Location = new System.Drawing.Point(141, 38);
			this.fldTableName.Name = "fldTableName";
			this.fldTableName.RowsetName = "ADDFIELD";
			this.fldTableName.Size = new System.Drawing.Size(312, 22);
			this.fldTableName.TabIndex = 21;
			this.fldTableName.TabStop = false;
			// 
			// fldAllField
			// 
			this.fldAllField.AutoSize = true;
			this.fldAllField.BindEnabled = true;
			this.fldAllField.BindVisible = true;
			this.fldAllField.ChoiceIndex = 0;
			this.fldAllField.FieldFullName = new DalteRia.Toolkit.FldFullName("ADDFIELD", "ALLFIELDORTBLFIELD");
			this.fldAllField.Location = new System.Drawing.Point(6, 15);
			this.fldAllField.Name = "fldAllField";
			this.fldAllField.Size = new System.Drawing.Size(66, 17);
			this.fldAllField.TabIndex = 9;
			this.fldAllField.TabStop = true;
			this.fldAllField.Text = "All Fields";
			this.fldAllField.UseVisualStyleBackColor = true;
			// 
			// frmRepEditorChildRowsetAddField
			// 
			this.AcceptButton = this.butOk;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.butCancel;
			this.ClientSize = new System.Drawing.Size(754, 393);
			this.Controls.Add(this.grpMain);
			this.Controls.Add(this.butCancel);
			this.Controls.Add(this.butOk);
			this.Controls.Add(this.labelSelected);
			this.Controls.Add(this.labelAvailable);
			this.Controls.Add(this.butRemove);
			this.Controls.Add(this.butAdd);
			this.Controls.Add(this.lvSelected);
			this.Controls.Add(this.lvAvailable);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmRepEditorChildRowsetAddField";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "frmRepEditorChildRowsetAddField";
			this.grpMain.ResumeLayout(false);
			this.grpMain.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

	} // frmRepEditorChildRowsetAddField
} // misavia
