/*
 * Shows a dialog for picking fields to add to an existing child rowset. The constructor builds the
 * table-name choices, copies the destination rowset's undeleted lines into m_rsInDest and tags
 * each with a FLDORCOL key. It then subscribes to application field changes and fills the
 * available list. BuildListOfAvailableField queries the candidate fields and drops those already
 * selected or already in the destination. The two list views exchange items through a
 * DoubleSelectList, and the caller reads SelectedItems after the dialog closes. Dispose
 * unsubscribes the handler and deletes the four rowsets the constructor created.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using DalteRia;

using DalteRia.Toolkit;
using DalteRia.Toolkit.Window;

using DalteRia.Framework.Window.Ext;

namespace sollazo {
/// <summary>
/// Add Fields to an existing Child Rowset.
/// </summary>
public class frmRepEditorChildRowsetAddField : System.Windows.Forms.Form {

	/// <summary>
	/// Application object that supplies rowset definitions, the data connection and the app-wide
	/// FldChange event; the constructor must set it before anything else uses it.
	/// </summary>
	DalteRia.Application m_app;

	/// <summary>
	/// Connects the two list views with the add and remove buttons; it is created last in the
	/// constructor, after both lists are filled.
	/// </summary>
	DoubleSelectList m_doubleSelectList;

	/// <summary>
	/// Work rowset of the ADDFIELD definition; the table-name combo and the two radio buttons are
	/// bound to ADDFIELD fields, and the table query reads :ADDFIELD.TABLENAME.
	/// </summary>
	Rowset m_rsWork;

	/// <summary>
	/// List of available Fields.
	/// </summary>
	Rowset m_rsAv;

	/// <summary>
	/// List of selected Fields.
	/// </summary>
	Rowset m_rsSel;

	/// <summary>
	/// List of Available Fields and Selected Fields already in Destination child rowset.
	/// </summary>
	Rowset m_rsInDest;

	/// <summary>
	/// System name and section path passed to the constructor; BuildListOfAvailableField reuses
	/// them on every rebuild to restrict the queries.
	/// </summary>
	string m_strSysName;
	string m_strSectFullPath;

	/// <summary>
	/// The handler delegate is kept so Dispose can remove this same instance from m_app.FldChange.
	/// </summary>
	FldChangeEventHandler m_delFldChange;
	/// <summary>
	/// Table name and mode value used by the last build, compared in OnFldChange so the list is
	/// only re-queried when one of them has really changed.
	/// </summary>
	string m_strCurTblName;
	string m_strCurAllFldOrTblFld;

	/// <summary>
	/// Editor used to find the current system and section when a field dialog is opened from a
	/// label link.
	/// </summary>
	frmBaseSBEditor m_repEditor;

	private DalteRia.Toolkit.Window.ListViewRowset lvAvailable;
	private DalteRia.Toolkit.Window.ListViewRowset lvSelected;
	private System.Windows.Forms.Button butAdd;
	private System.Windows.Forms.Button butRemove;
	private System.Windows.Forms.LinkLabel labelAvailable;
	private System.Windows.Forms.LinkLabel labelSelected;
	private System.Windows.Forms.Button butOk;
	private System.Windows.Forms.Button butCancel;
	private System.Windows.Forms.GroupBox grpMain;
	private DalteRia.Toolkit.Window.FldRadioButton fldAllField;
	private DalteRia.Toolkit.Window.FldRadioButton fldDBField;
	private System.Windows.Forms.ImageList images;
	private System.ComponentModel.IContainer components;
	private DalteRia.DalteRiaField fldTableName;

	public frmRepEditorChildRowsetAddField() {
		InitializeComponent();
	}		

	/// <summary>
	/// Copies the destination rowset and prepares the lists; rsDest is only read, and its active
	/// rowset and line position are restored before the method returns.
	/// </summary>
	public frmRepEditorChildRowsetAddField(DalteRia.Application app, 
			frmBaseSBEditor repEditor, 
			string strSysName, string strSectFullPath,  string strDefTableName,
			Rowset rsDest) : this() {

		RowsetDef rowsetDefList, rowsetDefWork;

		m_app = app;
		m_repEditor = repEditor;
		// Sets the display text of the OK and Cancel buttons, both link labels and the form itself
		// through the application.
		SCUtil.SetControlText(m_app, new object[] {butOk, butCancel, labelAvailable, labelSelected, this});

		m_strSysName = strSysName;
		m_strSectFullPath = strSectFullPath;

		string strQuery;

		// Single quotes in the system name are doubled so the value stays inside its quoted SQL
		// literal; a null name becomes an empty string.
		strQuery = "SELECT TABLENAME FROM SYSTTABLE WHERE APPSYSTNAME='" + (strSysName ?? "").Replace ("'", "''")
			+ "' AND " + SCUtil.BuildSectWherePartStr (m_app, strSysName, strSectFullPath)
			+ " ORDER BY TABLENAME";
			
		// Fills the drop-down of table names that the table-name combo offers.
		fldTableName.FieldDef.ChoiceList.BuildFromDb (strQuery);

		rowsetDefList = m_app.RowsetDefs ["ADDFIELDLIST"];
		rowsetDefWork = m_app.RowsetDefs ["ADDFIELD"];
		lvAvailable.RowsetDef = rowsetDefList;
		// The designer sets MultiSelect to false, so it is switched on here, after
		// InitializeComponent, to allow several fields to move at once.
		lvAvailable.MultiSelect = true;
		lvSelected.RowsetDef = rowsetDefList;
		lvSelected.MultiSelect = true;

		// The four rowsets made here belong to this form and are deleted in Dispose.
		m_rsWork = rowsetDefWork.Rowsets.Create (RowsetType.Default);		
		m_rsAv = rowsetDefList.Rowsets.Create ();
		m_rsSel = rowsetDefList.Rowsets.Create ();
		m_rsInDest = rowsetDefList.Rowsets.Create ();


		// These values are set before the FldChange subscription below, so they do not trigger
		// OnFldChange here; the first list is built by the explicit refresh call instead.
		fldTableName.FieldDef.Value = strDefTableName;
		// Mode "2" starts the dialog on the fields of the default table.
		fldAllField.FieldDef.Value = "2";


		// Fill m_rsInDest with items in Destination child rowset.
		rsDest.RowsetDef.SaveActiveRowset ();
		// Only undeleted lines are copied: selecting line i makes it current, AddBlankLine adds a
		// new current line in m_rsInDest, and CopyFieldsFrom copies the current field values of
		// rsDest into it.
		rsDest.SaveLinePos ();
		int iCount = rsDest.UndelLineCount;
		for (int i = 0; i < iCount; i++) {
			rsDest.SelectUndelLine (i, false, false);
			m_rsInDest.AddBlankLine ();
			m_rsInDest.RowsetDef.CopyFieldsFrom (rsDest.RowsetDef, CopyFieldOpt.sdCopyAll);
		}
		// Build FLDORCOL field values in m_rsInDest.
		// ie: FLDORCOL field will have the following contents:
		//		#QUNAME			for Field selection
		//		!COLNAME		for Column selection
		SetFldOrColv (m_rsInDest);
		// Restores in the reverse order of the saves above, so the caller finds rsDest as it was.
		rsDest.RestoreLinePos ();
		rsDest.RowsetDef.RestoreActiveRowset ();


		// m_rsInDest is complete at this point, which matters because the first build removes its
		// entries from the available list.
		m_delFldChange = new FldChangeEventHandler (OnFldChange);
		m_app.FldChange += m_delFldChange;
		RefreshListOfAvailableField ();
		lvSelected.Fill (m_rsSel);

		m_doubleSelectList = new DoubleSelectList (lvAvailable, true, lvSelected, true, butAdd, butRemove);
	}
	/// <summary>
	/// Cleanup runs only for explicit disposal; each member is nulled after release, so a second
	/// Dispose call skips it.
	/// </summary>
	protected override void Dispose( bool bDisposing ) {
		if (bDisposing) {

			// FldChange is an application-wide event, so without this removal the application
			// would keep a reference to this form and keep calling OnFldChange after it closes.
			if (m_app != null && m_delFldChange != null) {
				m_app.FldChange -= m_delFldChange;
				m_delFldChange = null;
			}

			if (m_doubleSelectList != null) {
				m_doubleSelectList.Dispose ();
				m_doubleSelectList = null;
			}

			if (m_rsWork != null) {
				m_rsWork.Delete ();
				m_rsWork = null;
			}

			if (m_rsAv != null) {
				m_rsAv.Delete ();
				m_rsAv = null;
			}

			if (m_rsSel != null) {
				m_rsSel.Delete ();
				m_rsSel = null;
			}

			if (m_rsInDest != null) {
				m_rsInDest.Delete ();
				m_rsInDest = null;
			}

		}
		base.Dispose( bDisposing );
	}

	/// <summary>
	/// Set the FLDORCOL FieldDef of each line from QUNAME or COLNAME.
	/// </summary>
	void SetFldOrColv (Rowset rs) {
		// The marker is chosen per line: with QUNAME CUSTNAME and a null COLNAME the line gets
		// "#CUSTNAME"; with COLNAME CUST_NM it gets "!CUST_NM".
		FieldDefs fldDefs = rs.RowsetDef.FieldDefs;
		FieldDef tableNameFldDef = fldDefs ["QUNAME"];
		FieldDef colNameFldDef = fldDefs ["COLNAME"];
		FieldDef fieldOrColFldDef = fldDefs ["FLDORCOL"];

		// The loop runs over LineCount, which includes every line, and restores the saved line
		// position at the end.
		int iCount = rs.LineCount;
		rs.SaveLinePos ();
		for (int i = 0; i < iCount; i++) {
			rs.SelectLine (i);
			if (colNameFldDef.IsNull) {
				fieldOrColFldDef.Value = "#" + tableNameFldDef.Value;
			}
			else {
				fieldOrColFldDef.Value = "!" + colNameFldDef.Value;
			}

		}
		rs.RestoreLinePos ();
		
	}

	/// <summary>
	/// Fill m_rsAv with all fields dependending on AllFieldOrTblFld
	/// </summary>
	void BuildListOfAvailableField () {

		// Records the inputs of this build so OnFldChange can tell later whether a rebuild is
		// needed.
		m_strCurTblName = fldTableName.FieldDef.Value;
		m_strCurAllFldOrTblFld = fldAllField.FieldDef.Value;

		string strQuery, strSectWherePart;
		switch (m_strCurAllFldOrTblFld) {
		// Mode "1" lists every field of the system and section with no table filter, and every row
		// gets COLPOS 1.
		case "1":
			strSectWherePart = SCUtil.BuildSectWherePartStr (m_app, m_strSysName, m_strSectFullPath);
			strQuery =
				  "SELECT QUNAME,COLNAME,1 INTO :ADDFIELDLIST.QUNAME,:ADDFIELDLIST.COLNAME,:ADDFIELDLIST.COLPOS"
				+ " FROM SYSTQUEST"
				+ " WHERE APPSYSTNAME=:GRPMODGRP.APPSYSTNAME AND " + strSectWherePart
				+ " ORDER BY QUNAME";
			break;
		case "2":
		// Any value other than "1" takes the table query, which joins field definitions to table
		// columns and keeps only the table named in :ADDFIELD.TABLENAME.
		default:
			// The "A." prefix qualifies the section columns, because two tables are joined here.
			strSectWherePart = SCUtil.BuildSectWherePartStr (m_app, "A.", m_strSysName, m_strSectFullPath);
			strQuery =
				  "SELECT QUNAME,A.COLNAME,B.COLPOS INTO :ADDFIELDLIST.QUNAME,:ADDFIELDLIST.COLNAME,:ADDFIELDLIST.COLPOS"
				+ " FROM SYSTQUEST A,SYSTTABLECOL B"
				+ " WHERE A.APPSYSTNAME=B.APPSYSTNAME AND A.COLNAME=B.COLNAME"
				+ " AND A.APPSYSTNAME=:GRPMODGRP.APPSYSTNAME"
				+ " AND B.TABLENAME=:ADDFIELD.TABLENAME AND " + strSectWherePart
				+ " ORDER BY B.COLPOS";
			break;
		}

		// A non-zero result from ReadFromDb throws, so RefreshListOfAvailableField never reaches
		// its Fill and the list view keeps its previous content.
		if (m_rsAv.ReadFromDb (m_app.DataConnection, strQuery, SqlOptimization.CacheData, false) != 0) {
			throw new ApplicationException ("Cannot Load the List of Field for this table !!!");
		}

		// Each MATCHONLY and DELETE pair is keyed on QUNAME ascending and runs first against the
		// selected rowset and then against the destination copy, so fields that are already chosen
		// or already present are taken out of the available list.
		object[] arrayOrderField = new object [] {"QUNAME", Order.Ascending};
		m_rsAv.MergeFrom (MergeType.MATCHONLY, m_rsSel, false, arrayOrderField);
		m_rsAv.MergeFrom (MergeType.DELETE, m_rsSel, false, arrayOrderField);
		m_rsAv.MergeFrom (MergeType.MATCHONLY, m_rsInDest, false, arrayOrderField);
		m_rsAv.MergeFrom (MergeType.DELETE, m_rsInDest, false, arrayOrderField);

		// Only mode "2" is sorted again, by column position, to show fields in table order; in
		// mode "1" every COLPOS is 1, so a sort by it would not change the order, and other values
		// get the table query without this sort.
		if (m_strCurAllFldOrTblFld == "2") {
			arrayOrderField = new object [] {"COLPOS", Order.Ascending};
			m_rsAv.Sort (arrayOrderField);
		}

	}

	/// <summary>
	/// Fill lvAvailable with Fields Available for this table.
	/// </summary>
	void RefreshListOfAvailableField () {

		// Rebuilds m_rsAv first, then shows it; an exception from the build leaves the list view
		// unchanged.
		BuildListOfAvailableField ();
		lvAvailable.Fill (m_rsAv);

	}

	/// <summary>
	/// Returns an array of QUNAME of items selected in ListView lvSelected.
	/// </summary>
	public string[] SelectedItems {
		get {
			// Makes m_rsSel the active rowset before its lines are walked; an empty selection
			// gives a zero-length array.
			m_rsSel.Select ();
			int iAdded = m_rsSel.UndelLineCount;
			string[] resArray = new string [iAdded];
			FieldDef qunameFldDef;
			qunameFldDef = m_rsSel.RowsetDef.FieldDefs ["QUNAME"];
			for (int i = 0; i < iAdded; i++) {
				m_rsSel.SelectUndelLine (i);
				resArray [i] = qunameFldDef.Value;
			}
			return resArray;
		}
	}

	void OnFldChange (object sender, FieldGenEventArgs e) {

		// Only changed events on the mode radio buttons or the table combo are handled; events
		// from any other field in the application are ignored.
		if (e.FldEvent == FldEvent.On_Field_Changed		) {
			if (e.FieldDef == fldAllField.FieldDef || e.FieldDef == fldTableName.FieldDef) {

				// The table combo can be chosen only when the mode is not "1", because the
				// all-fields query does not use the table.
				fldTableName.FieldDef.IsSelectable = (fldAllField.FieldDef.Value != "1");

				// Refreshes only when the mode or the table differs from the last build, so
				// setting a field to its current value does not re-run the query.
				if (m_strCurAllFldOrTblFld != fldAllField.FieldDef.Value ||
					m_strCurTblName != fldTableName.FieldDef.Value) {
					RefreshListOfAvailableField ();
				}
			}

		}

	}

	void listview_SetItemInfo (object sender, ListViewBase.SetItemInfoEventArgs e) {
		// Every row uses image 0, the single field bitmap in the images list.
		e.Item.ImageIndex = 0;
	}

	/// <summary>
	/// Displays the field dialog for the current item of lvAvailable if sender is labelAvailable,
	/// else for the current item of lvSelected.
	/// </summary>
	void label_LinkClicked (object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e) {
		ListViewRowset lvMain;
		Rowset rsMain;
		FieldDef fldDefQName;

		string strSysName, strSectFullPath;
		// The system and section come from the editor at click time, not from the values given to
		// the constructor.
		SCUtil.GetSystemAndSectionUsingEditor (m_repEditor, out strSysName, out strSectFullPath);

		lvMain = sender == labelAvailable ? lvAvailable : lvSelected;
		rsMain = lvMain.Rowset;
		// Makes the clicked list's rowset active so the QUNAME read below is the value from its
		// current line.
		rsMain.Select (false, false);
		fldDefQName = rsMain.RowsetDef.FieldDefs ["QUNAME"];
		frmSingleRepEditor.ShowFieldDialog (this, m_repEditor, 
			strSysName, strSectFullPath, fldDefQName.Value);

	}
    /// <summary>
    /// Builds the controls; the constructor later changes some of these settings, such as
    /// MultiSelect, and binds the lists at run time.
    /// </summary>
    private void InitializeComponent ()
    {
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
        // Rowset and RowsetDef start as null here; the constructor assigns the definition and Fill
        // supplies the data.
        this.lvAvailable.Rowset = null;
        this.lvAvailable.RowsetDef = null;
        this.lvAvailable.SelectedItem = null;
        this.lvAvailable.ShadeColor = System.Drawing.Color.WhiteSmoke;
        this.lvAvailable.Size = new System.Drawing.Size(328, 248);
        this.lvAvailable.SizeMethod = DalteRia.Toolkit.Window.ListViewBase.SizeMethodE.SizeAllColumns;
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
        // Fuchsia pixels in the field bitmap are drawn transparent.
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
        this.lvSelected.SizeMethod = DalteRia.Toolkit.Window.ListViewBase.SizeMethodE.SizeAllColumns;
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
        // A drop-down list allows only table names from the choice list built in the constructor;
        // the control is bound to ADDFIELD.TABLENAME.
        this.fldTableName.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.fldTableName.ControlType = DalteRia.CtlType.IndependentComboBox;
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
        // The dialog has a fixed size with no minimize or maximize box, opens centred on its
        // parent and has no taskbar button.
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
}
}
