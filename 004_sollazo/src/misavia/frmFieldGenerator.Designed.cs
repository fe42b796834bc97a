/*
 * A dialog that creates field definitions from database columns. The constructor takes the system
 * and destination section from the editor. It fills the source section choices with the
 * destination's ancestors and subscribes to the application-wide field change event. Changing the
 * source section or the orphan/all choice reloads the column list from an SQL atom, and any change
 * in the CREATEFIELD rowset decides whether Create is enabled. Create passes the selected columns
 * and the section's compatibility level to the field creator, then reports the result in one
 * message box; Dispose must unsubscribe the handler and release the rowset.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

using DalteRia;

using DalteRia.Toolkit;
using DalteRia.Toolkit.Window;
using DalteRia.Toolkit.Window.Ext;

using DalteRia.Framework.Window;
using DalteRia.Framework.Window.Ext;

using misavia.Internal;
using sdProtec;

namespace misavia
{
	public class frmFieldGenerator : System.Windows.Forms.Form
	{
		/// <summary>
		/// Stored in the radio field as the integer's text, so with default numbering
		/// ORPHAN_COLUMNS is compared as "1" and ALL_COLUMNS as "2".
		/// </summary>
		internal enum ColumnListTypeE
		{
			NONE,
			ORPHAN_COLUMNS,
			ALL_COLUMNS

		}

		private DalteRia.Application m_app;

		private DalteRia.Framework.Window.Ext.frmBaseSBEditor m_repEditor;
		private System.Windows.Forms.Button butClose;
		private System.Windows.Forms.Button butCreateFields;
		/// <summary>
		/// Kept so Dispose removes the same delegate instance; otherwise the application event
		/// would keep referencing this form after it closes.
		/// </summary>
		private FldChangeEventHandler m_evFldChange;
		private DalteRia.DalteRiaInfo dalteRiaInfo;
		private Rowset m_rs;
		private System.ComponentModel.IContainer components;
		private DalteRia.DalteRiaField fldAPPSYSTNAME;
		private DalteRia.Toolkit.Window.FldLinkLabel linklblAPPSYSTNAME;
		private DalteRia.Toolkit.Window.FldLinkLabel linkLblSECTFULLPATHDEST;
		private DalteRia.Toolkit.Window.FldLinkLabel linkLblSECTFULLPATHSRC;
		private DalteRia.DalteRiaField fldSECTFULLPATHDEST;
		private DalteRia.DalteRiaField fldSECTFULLPATHSRC;
		private DalteRia.DalteRiaField fldORPHAN_COL_TYPE;
		private DalteRia.DalteRiaField fldCOLUMN_LIST;
		private DalteRia.Toolkit.Window.FldLinkLabel linkLblCOLUMN_LIST;

		public frmFieldGenerator()
		{
			InitializeComponent();
		}

		public frmFieldGenerator(DalteRia.Application app, DalteRia.Framework.Window.Ext.frmBaseSBEditor repEditor)
		{
			InitializeComponent();

			string strAPPSYSTNAME, strSECT;
			SCUtil.GetSystemAndSectionUsingEditor(repEditor, out strAPPSYSTNAME, out strSECT);

			m_app = app;
			m_repEditor = repEditor;
			// Backing rowset for every fld control on the form, all of which bind to it through
			// RowsetName "CREATEFIELD".
			m_rs = app.RowsetDefs["CREATEFIELD"].Rowsets.Create(RowsetType.MenuRowset);
			m_evFldChange = new FldChangeEventHandler(OnFldChange);
			m_app.FldChange += m_evFldChange;

			fldAPPSYSTNAME.FieldDef.Value = strAPPSYSTNAME;
			fldSECTFULLPATHDEST.FieldDef.Value = strSECT;
			fldORPHAN_COL_TYPE.FieldDef.Value = ((int) ColumnListTypeE.ORPHAN_COLUMNS).ToString();

			// The source choices are the ancestors of the destination section, and the source then
			// defaults to the destination path itself.
			SCUtil.BuildAncestorSectionListv(fldSECTFULLPATHDEST.FieldDef.Value, fldSECTFULLPATHSRC.FieldDef.ChoiceList);
			fldSECTFULLPATHSRC.FieldDef.Value = fldSECTFULLPATHDEST.FieldDef.Value;

			SCUtil.SetControlText(m_app, butCreateFields, butClose);
			this.Text = m_app.GetAtomText("GEN_FLD_FROM_COL", AtomType.Literal);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool bDisposing )
		{
			if( bDisposing )
			{
				if (components != null)
				{
					components.Dispose();
				}

				// Detaching here stops field changes elsewhere in the application from reaching a
				// disposed form.
				if (m_evFldChange != null)
				{
					m_app.FldChange -= m_evFldChange;
					m_evFldChange = null;
				}

				if (m_rs != null)
				{
					m_rs.Dispose();
					m_rs = null;
				}
			}
			base.Dispose( bDisposing );
		}
		private void OnFldChange(object sender, FieldGenEventArgs e)
		{
			// The application raises this event for every rowset, so changes outside this form's
			// rowset are ignored entirely.
			if (e.FieldDef.RowsetDef.Name != "CREATEFIELD")
				return;

			switch (e.FieldDef.Name)
			{
				case "SECTFULLPATHSRC":
				case "ORPHAN_COL_TYPE":
					BuildColumnListv();
					break;
			}

			// Runs after every change in this rowset, including a column selection, so Create is
			// enabled only while all four fields hold a value.
			butCreateFields.Enabled =
				!fldAPPSYSTNAME.FieldDef.IsNull &&
				!fldSECTFULLPATHSRC.FieldDef.IsNull &&
				!fldSECTFULLPATHDEST.FieldDef.IsNull &&
				!fldCOLUMN_LIST.FieldDef.IsNull;
		}

		private void OnCreateClick(object sender, System.EventArgs e)
		{
			using(RepField repField = BaseRepField.Create(m_app))
			{
				string strAPPSYSTNAME = fldAPPSYSTNAME.FieldDef.Value;
				string strSECT = fldSECTFULLPATHDEST.FieldDef.Value;
				string strColumns = fldCOLUMN_LIST.FieldDef.Value;

				frmMain mainForm = ((frmEditor)m_repEditor).MainForm as frmMain;
				Security sec = mainForm.Security;

				CompatibilityLevelE eLevel = sec.GetSectionCompatbility(strAPPSYSTNAME, strSECT);
				string strSkippedCols, strDuplicateCols;
				int nCreated = repField.CreateFieldFromColsID(strAPPSYSTNAME, strSECT, strColumns, eLevel, out strSkippedCols, out strDuplicateCols);

				string strMessage;

				// The message atom depends on the count: 0 uses CREATE_SUCCESS_NONE unformatted, 1
				// uses the SINGLE atom and 3 uses the MULTIPLE atom, formatted with 3.
				if (nCreated == 0)
					strMessage = m_app.GetAtomText("CREATE_SUCCESS_NONE", AtomType.Literal);
				else
				{
					strMessage = m_app.GetAtomText("CREATE_SUCCESS_" + ((nCreated > 1) ? "MULTIPLE" : "SINGLE"), AtomType.Literal);
					strMessage = string.Format (strMessage, nCreated);
				}
				// Column lists are comma separated, so any comma selects the MULTIPLE wording;
				// only one notice is appended, and skipped columns take precedence over
				// duplicates.
				if(strSkippedCols != string.Empty)
				{
					strMessage += string.Format(m_app.GetAtomText("CREATE_SKIPPED_" + ((strSkippedCols.Contains(",")? "MULTIPLE": "SINGLE")), AtomType.Literal), strSkippedCols);
				}
				else if (strDuplicateCols != string.Empty)
				{
					strMessage += string.Format(m_app.GetAtomText("CREATE_WARNING_" + ((strDuplicateCols.Contains(",")? "MULTIPLE": "SINGLE")), AtomType.Literal), strDuplicateCols);
				}

				System.Windows.Forms.MessageBox.Show(strMessage, m_app.GetAtomText("txtPrgTitle", AtomType.Literal));

				// Only the orphan list is reloaded after a create that made fields, which also
				// clears the current selection.
				if (nCreated > 0 && fldORPHAN_COL_TYPE.FieldDef.Value == ((int) ColumnListTypeE.ORPHAN_COLUMNS).ToString())
					BuildColumnListv();
			}
			
		}

		private void OnLinkSystemClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			frmSingleRepEditor.ShowSystemDialog(this, m_repEditor, fldAPPSYSTNAME.FieldDef.Value);
		}

		private void OnLinkDestSectionClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			frmSingleRepEditor.ShowSectionDialog(this, m_repEditor, fldAPPSYSTNAME.FieldDef.Value, fldSECTFULLPATHDEST.FieldDef.Value);
		}
		private void OnLinkSrcSectionClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			frmSingleRepEditor.ShowSectionDialog(this, m_repEditor, fldAPPSYSTNAME.FieldDef.Value, fldSECTFULLPATHSRC.FieldDef.Value);
		}

		private void OnLinkColListClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			frmSingleRepEditor.ShowColumnDialog(this, m_repEditor, fldAPPSYSTNAME.FieldDef.Value, fldSECTFULLPATHSRC.FieldDef.Value, "");
			// Rebuilding after the column dialog closes reloads the choices and clears the
			// selected columns.
			BuildColumnListv();
		}

		/// <summary>
		/// Any radio value other than the orphan value, including ALL_COLUMNS, uses the all-columns
		/// query. If either the radio or the source section is empty, the choice list is emptied
		/// instead. The selection is cleared in every case, so Create is enabled again only after
		/// the user picks columns from the new list.
		/// </summary>
		private void BuildColumnListv()
		{
			if(!fldORPHAN_COL_TYPE.FieldDef.IsNull && !fldSECTFULLPATHSRC.FieldDef.IsNull)
			{
				string strListQuery;
				if(fldORPHAN_COL_TYPE.FieldDef.Value == ((int) ColumnListTypeE.ORPHAN_COLUMNS).ToString())
					strListQuery =m_app.GetAtomText("LIST_ORPHAN_COLUMNS", AtomType.Sql);
				else
					strListQuery =m_app.GetAtomText("LIST_ALL_COLUMNS", AtomType.Sql); 

				fldCOLUMN_LIST.FieldDef.ChoiceList.BuildFromDb(m_app.DataConnection,
					strListQuery, SqlOptimization.Default);
			}
			else
			{
				fldCOLUMN_LIST.FieldDef.ChoiceList.List = string.Empty;
			}
			fldCOLUMN_LIST.FieldDef.Value = string.Empty;
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.fldAPPSYSTNAME = new DalteRia.DalteRiaField();
			this.linklblAPPSYSTNAME = new DalteRia.Toolkit.Window.FldLinkLabel();
			this.linkLblSECTFULLPATHDEST = new DalteRia.Toolkit.Window.FldLinkLabel();
			this.linkLblSECTFULLPATHSRC = new DalteRia.Toolkit.Window.FldLinkLabel();
			this.fldSECTFULLPATHDEST = new DalteRia.DalteRiaField();
			this.fldSECTFULLPATHSRC = new DalteRia.DalteRiaField();
			this.fldORPHAN_COL_TYPE = new DalteRia.DalteRiaField();
			this.fldCOLUMN_LIST = new DalteRia.DalteRiaField();
			this.butCreateFields = new System.Windows.Forms.Button();
			this.butClose = new System.Windows.Forms.Button();
			this.linkLblCOLUMN_LIST = new DalteRia.Toolkit.Window.FldLinkLabel();
			this.dalteRiaInfo = new DalteRia.DalteRiaInfo(this.components);
			this.SuspendLayout();
			// 
			// fldAPPSYSTNAME
			// 
			this.fldAPPSYSTNAME.BackColor = System.Drawing.SystemColors.Window;
			this.fldAPPSYSTNAME.ControlType = DalteRia.CtlType.ComboBox;
			this.fldAPPSYSTNAME.DropDownWidth = 200;
			this.fldAPPSYSTNAME.FieldName = "APPSYSTNAME";
			this.fldAPPSYSTNAME.Location = new System.Drawing.Point(124, 16);
			this.fldAPPSYSTNAME.Name = "fldAPPSYSTNAME";
			this.fldAPPSYSTNAME.RowsetName = "CREATEFIELD";
			this.fldAPPSYSTNAME.Size = new System.Drawing.Size(200, 22);
			this.fldAPPSYSTNAME.TabIndex = 81;
			this.fldAPPSYSTNAME.TabStop = false;
			// 
			// linklblAPPSYSTNAME
			// 
			this.linklblAPPSYSTNAME.BindVisible = true;
			this.linklblAPPSYSTNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("CREATEFIELD", "APPSYSTNAME");
			this.linklblAPPSYSTNAME.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.linklblAPPSYSTNAME.Location = new System.Drawing.Point(12, 16);
			this.linklblAPPSYSTNAME.Name = "linklblAPPSYSTNAME";
			this.linklblAPPSYSTNAME.RequiredMode = DalteRia.Toolkit.Window.FldLabel.RequiredModeE.Write;
			this.linklblAPPSYSTNAME.Size = new System.Drawing.Size(104, 16);
			this.linklblAPPSYSTNAME.TabIndex = 82;
			this.linklblAPPSYSTNAME.TabStop = true;
			this.linklblAPPSYSTNAME.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnLinkSystemClicked);
			// 
			// linkLblSECTFULLPATHDEST
			// 
			this.linkLblSECTFULLPATHDEST.BindVisible = true;
			this.linkLblSECTFULLPATHDEST.FieldFullName = new DalteRia.Toolkit.FldFullName("CREATEFIELD", "SECTFULLPATHDEST");
			this.linkLblSECTFULLPATHDEST.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.linkLblSECTFULLPATHDEST.Location = new System.Drawing.Point(12, 45);
			this.linkLblSECTFULLPATHDEST.Name = "linkLblSECTFULLPATHDEST";
			this.linkLblSECTFULLPATHDEST.RequiredMode = DalteRia.Toolkit.Window.FldLabel.RequiredModeE.Write;
			this.linkLblSECTFULLPATHDEST.Size = new System.Drawing.Size(104, 16);
			this.linkLblSECTFULLPATHDEST.TabIndex = 83;
			this.linkLblSECTFULLPATHDEST.TabStop = true;
			this.linkLblSECTFULLPATHDEST.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnLinkDestSectionClicked);
			// 
			// linkLblSECTFULLPATHSRC
			// 
			this.linkLblSECTFULLPATHSRC.BindVisible = true;
			this.linkLblSECTFULLPATHSRC.FieldFullName = new DalteRia.Toolkit.FldFullName("CREATEFIELD", "SECTFULLPATHSRC");
			this.linkLblSECTFULLPATHSRC.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.linkLblSECTFULLPATHSRC.Location = new System.Drawing.Point(12, 74);
			this.linkLblSECTFULLPATHSRC.Name = "linkLblSECTFULLPATHSRC";
			this.linkLblSECTFULLPATHSRC.RequiredMode = DalteRia.Toolkit.Window.FldLabel.RequiredModeE.Write;
			this.linkLblSECTFULLPATHSRC.Size = new System.Drawing.Size(104, 16);
			this.linkLblSECTFULLPATHSRC.TabIndex = 84;
			this.linkLblSECTFULLPATHSRC.TabStop = true;
			this.linkLblSECTFULLPATHSRC.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnLinkSrcSectionClicked);
			// 
			// fldSECTFULLPATHDEST
			// 
			this.fldSECTFULLPATHDEST.BackColor = System.Drawing.SystemColors.Window;
			this.fldSECTFULLPATHDEST.ControlType = DalteRia.CtlType.ComboBox;
			this.fldSECTFULLPATHDEST.DropDownWidth = 500;
			this.fldSECTFULLPATHDEST.FieldName = "SECTFULLPATHDEST";
			this.fldSECTFULLPATHDEST.Location = new System.Drawing.Point(124, 45);
			this.fldSECTFULLPATHDEST.Name = "fldSECTFULLPATHDEST";
			this.fldSECTFULLPATHDEST.RowsetName = "CREATEFIELD";
			this.fldSECTFULLPATHDEST.Size = new System.Drawing.Size(500, 22);
			this.fldSECTFULLPATHDEST.TabIndex = 85;
			this.fldSECTFULLPATHDEST.TabStop = false;
			// 
			// fldSECTFULLPATHSRC
			// 
			this.fldSECTFULLPATHSRC.BackColor = System.Drawing.SystemColors.Window;
			this.fldSECTFULLPATHSRC.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.fldSECTFULLPATHSRC.ControlType = DalteRia.CtlType.DropDownList;
			this.fldSECTFULLPATHSRC.DropDownWidth = 500;
			this.fldSECTFULLPATHSRC.FieldName = "SECTFULLPATHSRC";
			this.fldSECTFULLPATHSRC.Location = new System.Drawing.Point(124, 74);
			this.fldSECTFULLPATHSRC.Name = "fldSECTFULLPATHSRC";
			this.fldSECTFULLPATHSRC.RowsetName = "CREATEFIELD";
			this.fldSECTFULLPATHSRC.Size = new System.Drawing.Size(500, 22);
			this.fldSECTFULLPATHSRC.TabIndex = 86;
			// 
			// fldORPHAN_COL_TYPE
			// 
			this.fldORPHAN_COL_TYPE.BackColor = System.Drawing.Color.Transparent;
			this.fldORPHAN_COL_TYPE.ControlType = DalteRia.CtlType.RadioGroup;
			this.fldORPHAN_COL_TYPE.DropDownWidth = 376;
			this.fldORPHAN_COL_TYPE.FieldName = "ORPHAN_COL_TYPE";
			this.fldORPHAN_COL_TYPE.Location = new System.Drawing.Point(124, 103);
			this.fldORPHAN_COL_TYPE.Name = "fldORPHAN_COL_TYPE";
			this.fldORPHAN_COL_TYPE.RowsetName = "CREATEFIELD";
			this.fldORPHAN_COL_TYPE.Size = new System.Drawing.Size(376, 20);
			this.fldORPHAN_COL_TYPE.TabIndex = 0;
			// 
			// fldCOLUMN_LIST
			// 
			this.fldCOLUMN_LIST.BackColor = System.Drawing.SystemColors.Window;
			this.fldCOLUMN_LIST.ControlType = DalteRia.CtlType.ListBox;
			this.fldCOLUMN_LIST.DropDownWidth = 380;
			this.fldCOLUMN_LIST.FieldName = "COLUMN_LIST";
			this.fldCOLUMN_LIST.Location = new System.Drawing.Point(124, 128);
			this.fldCOLUMN_LIST.Name = "fldCOLUMN_LIST";
			this.fldCOLUMN_LIST.RowsetName = "CREATEFIELD";
			this.fldCOLUMN_LIST.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.fldCOLUMN_LIST.Size = new System.Drawing.Size(500, 240);
			this.fldCOLUMN_LIST.TabIndex = 1;
			// 
			// butCreateFields
			// 
			this.butCreateFields.Enabled = false;
			this.butCreateFields.Location = new System.Drawing.Point(644, 16);
			this.butCreateFields.Name = "butCreateFields";
			this.butCreateFields.Size = new System.Drawing.Size(104, 24);
			this.butCreateFields.TabIndex = 2;
			this.butCreateFields.Text = "Create FieldDefs";
			this.butCreateFields.Click += new System.EventHandler(this.OnCreateClick);
			// 
			// butClose
			// 
			this.butClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.butClose.Location = new System.Drawing.Point(644, 48);
			this.butClose.Name = "butClose";
			this.butClose.Size = new System.Drawing.Size(104, 24);
			this.butClose.TabIndex = 3;
			this.butClose.Text = "Close";
			// 
			// linkLblCOLUMN_LIST
			// 
			this.linkLblCOLUMN_LIST.BindVisible = true;
			this.linkLblCOLUMN_LIST.FieldFullName = new DalteRia.Toolkit.FldFullName("CREATEFIELD", "COLUMN_LIST");
			this.linkLblCOLUMN_LIST.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.linkLblCOLUMN_LIST.Location = new System.Drawing.Point(12, 128);
			this.linkLblCOLUMN_LIST.Name = "linkLblCOLUMN_LIST";
			this.linkLblCOLUMN_LIST.RequiredMode = DalteRia.Toolkit.Window.FldLabel.RequiredModeE.Write;
			this.linkLblCOLUMN_LIST.Size = new System.Drawing.Size(104, 16);
			this.linkLblCOLUMN_LIST.TabIndex = 92;
			this.linkLblCOLUMN_LIST.TabStop = true;
			this.linkLblCOLUMN_LIST.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnLinkColListClicked);
			// 
			// frmFieldGenerator
			// 
			this.AcceptButton = this.butCreateFields;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.butClose;
			this.ClientSize = new System.Drawing.Size(762, 377);
			this.Controls.Add(this.linkLblCOLUMN_LIST);
			this.Controls.Add(this.butClose);
			this.Controls.Add(this.butCreateFields);
			this.Controls.Add(this.fldCOLUMN_LIST);
			this.Controls.Add(this.fldORPHAN_COL_TYPE);
			this.Controls.Add(this.fldSECTFULLPATHSRC);
			this.Controls.Add(this.fldSECTFULLPATHDEST);
			this.Controls.Add(this.fldAPPSYSTNAME);
			this.Controls.Add(this.linkLblSECTFULLPATHSRC);
			this.Controls.Add(this.linkLblSECTFULLPATHDEST);
			this.Controls.Add(this.linklblAPPSYSTNAME);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmFieldGenerator";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "frmFieldGenerator";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
