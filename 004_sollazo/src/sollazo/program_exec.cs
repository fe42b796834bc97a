/*
 * Holds two modal dialogs used by a program editor. frmModuleLst reads the "ADDMODULE" rowset tree
 * into a list, filters lines through the application's DbBeforeReadLine event, and passes the
 * chosen modules to the parent form. The lines the parent reports as already in the program are
 * skipped. frmMoveTo builds a list of the destination sections that the security object allows
 * updating. It then calls SCUtil.MoveTo and commits or rolls back the data connection depending on
 * the result.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
// DalteRia namespaces
using DalteRia;

namespace sollazo
{
	/// <summary>
	/// Summary description for frmModuleLst.
	/// </summary>
	public class frmModuleLst : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button butClose;
		private System.Windows.Forms.Button butAdd;
		private DalteRia.Toolkit.Window.ListViewRowset lvModulePublic;
		private DalteRiaField fldAPPSYSTNAME;
		private DalteRiaStat staAPPSYSTNAME;
		private RowsetTreeDef m_rstd;
		private RowsetTreeDefNode m_nodeAddModLst;
		private DalteRia.RowsetTree m_rst;
		private System.ComponentModel.Container components = null;
		private DalteRia.Application m_app;
		private string m_strSystemCurrent;
		private string m_strSectCurrent;
		private frmRepEditorChildProgram m_frmParent;

		public frmModuleLst(DalteRia.Application app, frmRepEditorChildProgram frmParent, string strSystemCurrent, string strSectCurrent)
		{
			//
			// Required for Windows Form Designer support
			//
			m_app = app;
			m_frmParent = frmParent;
			m_strSystemCurrent = strSystemCurrent;
			m_strSectCurrent = strSectCurrent;
			InitializeComponent();
			lvModulePublic.MultiSelect = true;
			lvModulePublic.MaxColumnSize = 20;

			// If the tree definition is missing, m_nodeAddModLst and m_rst stay null, and the
			// later code that uses them has nothing to work with.
			m_rstd = app.RowsetTreeDefs["ADDMODULE"];
			if (m_rstd != null)
			{
				m_nodeAddModLst = m_rstd.FindNode("ADDMODULELST");
				lvModulePublic.RowsetDef = m_nodeAddModLst.RowsetDef;
				// The tree and its where clauses are set up only when no tree exists yet on the
				// shared definition; later dialogs reuse tree 0 and the clauses already set on its
				// nodes.
				if (m_rstd.RowsetTrees.Count == 0)
				{
				  m_rst = m_rstd.RowsetTrees.Create();
				  m_rstd.BuildSqlCommand(true);
				  // The root node gets the list node's original clause and the list node gets the
				  // same clause narrowed, e.g. "W" becomes "W AND MODTYPE = 2".
				  string sqlWhere = m_nodeAddModLst.GetSelectSqlWhere();
				  m_rstd.Nodes[0].SetSelectSqlWhere(sqlWhere);
				  sqlWhere += " AND MODTYPE = 2";
				  m_nodeAddModLst.SetSelectSqlWhere(sqlWhere);
				}
				else
				  m_rst = m_rstd.RowsetTrees[0];
			}
			// The handler is attached before the first BuildModuleListv so that the filtering
			// already applies to the initial read.
			m_app.DbBeforeReadLine += new DalteRia.DbBeforeReadLineEventHandler(OnDbBeforeReadLine);
			// The choice list is read before the value is assigned so that the combo can show the
			// current system.
			fldAPPSYSTNAME.FieldDef.ReadChoiceList();
			fldAPPSYSTNAME.FieldDef.Value = m_strSystemCurrent;
			BuildModuleListv();
			Text = app.GetAtomText("TITLE_ADD_MODULE", AtomType.Message);
			SCUtil.SetControlText(app, this.butAdd, this.butClose);
			lvModulePublic.Select();
		}
		
		/// <summary>
		/// If the selected system is the current one, appends a section filter to the list node's
		/// clause for one read, then restores the saved clause. For example, saved "W" and section
		/// part "S" give "W AND ( S)"; without the restore the filter would pile up on each call.
		/// </summary>
		private void BuildModuleListv()
		{
			string sqlSavedWhere;
			string sqlWhere="";
			string sectWherePart = "";
			bool bSelected = false;

			sqlSavedWhere = m_nodeAddModLst.GetSelectSqlWhere();
			if (String.Compare(fldAPPSYSTNAME.FieldDef.Value , m_strSystemCurrent) == 0)
			{
				sectWherePart = SCUtil.BuildSectWherePartStr(m_app, m_strSystemCurrent, m_strSectCurrent);
        sqlWhere += sqlSavedWhere + " AND " + "( " + sectWherePart + ")";
				m_nodeAddModLst.SetSelectSqlWhere(sqlWhere);
			}

			m_rst.ReadFromDb();
			lvModulePublic.Fill(m_rst.RootRowset.ChildRowsets[0], true);
			// Selects the first line when there is one; Add is enabled only if the list is not
			// empty.
			if (lvModulePublic.Items.Count != 0)
			{
				lvModulePublic.Items[0].Selected = true;
				bSelected = true;
			}
			butAdd.Enabled = bSelected;
						
			m_nodeAddModLst.SetSelectSqlWhere(sqlSavedWhere);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool bDisposing )
		{
			if( bDisposing )
			{
				if( components != null )
					components.Dispose();
				if (m_rst != null)
				{
				  m_rst.Dispose();
				  m_rst = null;
				}
				// The handler is removed from the application-level event; otherwise the
				// application would keep a reference to this disposed form and keep calling it.
				m_app.DbBeforeReadLine -= new DalteRia.DbBeforeReadLineEventHandler(OnDbBeforeReadLine);
			}
			base.Dispose( bDisposing );
		}

	
		/// <summary>
		/// Runs for every line read through the application. It acts only on "ADDMODULELST" lines,
		/// taking the system name from the father rowset and the section and module from the line,
		/// and marks the line to skip when the parent already holds that module.
		/// </summary>
		private void OnDbBeforeReadLine(object sender, DalteRia.RowsetEventArgs e)
		{
			Rowset ara = ((DalteRia.RowsetLineEventArgs)e).Rowset;
			if (ara != null && ara.RowsetDef.Name == "ADDMODULELST")
			{
				FieldDefs fds = ara.RowsetDef.FieldDefs;
				if (m_frmParent.IsModuleInProgramB(ara.FatherRowset.RowsetDef.FieldDefs["APPSYSTNAME"].Value,
					fds["SECTFULLPATH"].Value,
					fds["MODNAME"].Value))
					e.EventState = DalteRia.EventState.EVENT_MUST_SKIP;
			}
		}
		private void OnSystNameSelectedIndexChanged(object sender, System.EventArgs e)
		{
			BuildModuleListv();
		}

		private void AddModule()
		{
			Rowset rows;
			// The anchor index is taken before any item is removed. After the loop, the item just
			// above it (or item 0) is reselected; e.g. an anchor of 3 selects item 2.
			int selItemIndex = lvModulePublic.SelectedItem.Index;
			rows = lvModulePublic.Rowset;
			int nLineIndex;
			foreach (DalteRia.Toolkit.Window.ListViewLineItem lineitem in lvModulePublic.SelectedItems)
			{
 			  // Each list item maps back to its rowset line through its bookmark; selecting that
 			  // line makes rows.Fields read its values before it is handed to the parent and
 			  // deleted.
 			  nLineIndex = rows.LineFromBookmark(lineitem.LineBookmark);
			  rows.SelectLine(nLineIndex, false, false);
				m_frmParent.AddModuleToProgramV(rows.FatherRowset.Fields["APPSYSTNAME"].Value, 
					rows.Fields["SECTFULLPATH"].Value, 
					rows.Fields["MODNAME"].Value);
				rows.DeleteLine();
				lineitem.Remove();
			}	
			if (lvModulePublic.Items.Count > 0)
				lvModulePublic.Items[(selItemIndex > 0) ? selItemIndex - 1 : 0].Selected = true;
		}

		private void OnAddClick(object sender, System.EventArgs e)
		{
			// A double-click can arrive with no selection; butAdd.Enabled tracks the selection, so
			// this guard keeps AddModule from running with none.
			if (!butAdd.Enabled)
				return;
			AddModule();
		}

		private void OnModuleDoubleClick(object sender, System.EventArgs e)
		{
			if (!butAdd.Enabled)
				return;
			AddModule();
		}

		private void OnSelectedIndexChanged(object sender, System.EventArgs e)
		{
			butAdd.Enabled = (lvModulePublic.SelectedItems.Count != 0);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// This method is required for Windows Form Designer support.
		/// Do not change the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmModuleLst));
			this.butClose = new System.Windows.Forms.Button();
			this.butAdd = new System.Windows.Forms.Button();
			this.fldAPPSYSTNAME = new DalteRia.DalteRiaField();
			this.lvModulePublic = new DalteRia.Toolkit.Window.ListViewRowset();
			this.staAPPSYSTNAME = new DalteRia.DalteRiaStat();
			this.SuspendLayout();
			// 
			// butClose
			// 
			this.butClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.butClose.Location = new System.Drawing.Point(308, 242);
			this.butClose.Name = "butClose";
			this.butClose.Size = new System.Drawing.Size(80, 24);
			this.butClose.TabIndex = 4;
			this.butClose.Text = "Close";
			// 
			// butAdd
			// 
			this.butAdd.Location = new System.Drawing.Point(220, 242);
			this.butAdd.Name = "butAdd";
			this.butAdd.Size = new System.Drawing.Size(80, 24);
			this.butAdd.TabIndex = 3;
			this.butAdd.Text = "Add";
			this.butAdd.Click += new System.EventHandler(this.OnAddClick);
			// 
			// fldAPPSYSTNAME
			// 
			this.fldAPPSYSTNAME.BackColor = System.Drawing.SystemColors.Window;
			this.fldAPPSYSTNAME.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.fldAPPSYSTNAME.ControlType = DalteRia.CtlType.IndependentComboBox;
			this.fldAPPSYSTNAME.DropDownWidth = 488;
			this.fldAPPSYSTNAME.FieldName = "APPSYSTNAME";
			this.fldAPPSYSTNAME.Location = new System.Drawing.Point(12, 25);
			this.fldAPPSYSTNAME.MaxDropDownItems = 12;
			this.fldAPPSYSTNAME.Name = "fldAPPSYSTNAME";
			this.fldAPPSYSTNAME.RowsetName = "ADDMODULE";
			this.fldAPPSYSTNAME.SelectedIndex = 0;
			this.fldAPPSYSTNAME.Size = new System.Drawing.Size(584, 22);
			this.fldAPPSYSTNAME.TabIndex = 1;
			this.fldAPPSYSTNAME.SelectedIndexChanged += new System.EventHandler(this.OnSystNameSelectedIndexChanged);
			// 
			// lvModulePublic
			// 
			this.lvModulePublic.AutoMoveAllowed = false;
			this.lvModulePublic.AutoSort = false;
			this.lvModulePublic.DownButton = null;
			this.lvModulePublic.FullRowSelect = true;
			this.lvModulePublic.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lvModulePublic.HideSelection = false;
			this.lvModulePublic.IsUserFlagFieldShown = true;
			this.lvModulePublic.KeySearch = true;
			this.lvModulePublic.Location = new System.Drawing.Point(12, 53);
			this.lvModulePublic.MaxColumnSize = 40;
			this.lvModulePublic.MinColumnSize = 5;
			this.lvModulePublic.Name = "lvModulePublic";
			this.lvModulePublic.SelectedItem = null;
			this.lvModulePublic.ShadeColor = System.Drawing.Color.WhiteSmoke;
			this.lvModulePublic.Shaded = false;
			this.lvModulePublic.Size = new System.Drawing.Size(584, 183);
			this.lvModulePublic.SizeMethod = DalteRia.Toolkit.Window.ListViewBase.SizeMethodE.ListViewTextSizeMethod;
			this.lvModulePublic.TabIndex = 2;
			this.lvModulePublic.UpButton = null;
			this.lvModulePublic.UseCompatibleStateImageBehavior = false;
			this.lvModulePublic.UseDescription = true;
			this.lvModulePublic.View = System.Windows.Forms.View.Details;
			this.lvModulePublic.SelectedIndexChanged += new System.EventHandler(this.OnSelectedIndexChanged);
			this.lvModulePublic.DoubleClick += new System.EventHandler(this.OnModuleDoubleClick);
			// 
			// staAPPSYSTNAME
			// 
			this.staAPPSYSTNAME.AtomType = DalteRia.AtomType.UNDEFINED;
			this.staAPPSYSTNAME.ControlType = DalteRia.CtlType.StaticText;
			this.staAPPSYSTNAME.FieldName = "APPSYSTNAME";
			this.staAPPSYSTNAME.Location = new System.Drawing.Point(12, 6);
			this.staAPPSYSTNAME.Name = "staAPPSYSTNAME";
			this.staAPPSYSTNAME.Prefix = false;
			this.staAPPSYSTNAME.RowsetName = "SYSTAPP";
			this.staAPPSYSTNAME.Size = new System.Drawing.Size(88, 24);
			this.staAPPSYSTNAME.TabIndex = 0;
			this.staAPPSYSTNAME.TabStop = false;
			this.staAPPSYSTNAME.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// frmModuleLst
			// 
			this.AcceptButton = this.butAdd;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.butClose;
			this.ClientSize = new System.Drawing.Size(608, 272);
			this.Controls.Add(this.fldAPPSYSTNAME);
			this.Controls.Add(this.staAPPSYSTNAME);
			this.Controls.Add(this.lvModulePublic);
			this.Controls.Add(this.butClose);
			this.Controls.Add(this.butAdd);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmModuleLst";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "frmModuleLst";
			this.ResumeLayout(false);
		}
		#endregion
	}

	/// <summary>
	/// Summary description for frmMoveTo.
	/// </summary>
	public class frmMoveTo : DalteRia.Toolkit.Window.frmSerializabledForm
	{
		private DalteRia.Toolkit.Window.FldLabel staAPPSYSTNAME;
		private DalteRia.Toolkit.Window.FldGeneric fldSECTFULLPATH;
		private DalteRia.Toolkit.Window.FldGeneric fldAPPSYSTNAME;
		private DalteRia.Toolkit.Window.FldLabel staSECTFULLPATH;
		protected System.Windows.Forms.Button butCancel;
		private System.Windows.Forms.Button butOK;
		private System.ComponentModel.IContainer components;
		private DalteRia.Application m_app;
		private DalteRia.Rowset m_rs;
		private SCUtil.ComponentTypeE m_eComponentType;
		private string m_strName;
		private string m_strSystem;
		private string m_strSection;
		private DalteRia.DalteRiaInfo dalteRiaInfo;
		
		public frmMoveTo(DalteRia.Application app,
			SCUtil.ComponentTypeE eComponentType,
			string strName,
			string strCurSystem,
			string strCurSection,
			sdProtec.Security security,
			DalteRia.Toolkit.Window.UIConfigurationHelper configHelper)
		{
			m_app = app;
			this.ConfigHelper = configHelper;
			m_eComponentType = eComponentType;
			m_strName = strName;
			m_strSystem = strCurSystem;
			m_strSection = strCurSection;
			InitializeComponent();
			// InitMoveTo needs the controls, so it must follow InitializeComponent.
			InitMoveTo(strCurSystem, strCurSection, security);
		}

		#region Form overloaded methods
		/// <summary>
		/// Clean up any resources being used
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (m_rs != null)
				{
					m_rs.Dispose();
					m_rs = null;
				}
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Work methods
		private void BuildSectionList(string strSystName, sdProtec.Security security)
		{
			string strSectList = string.Empty;
			string strSect;
			// Reads every section from the SQL text stored under "GetMoveToSectionList" and keeps
			// the ones the security object allows updating in strSystName, joined by commas. For
			// example, A allowed, B denied and C allowed give "A,C". A nonzero Execute result
			// throws, and fetching stops at the first nonzero Fetch.
			using (DalteRia.SqlCommand cmd = m_app.DataConnection.SqlCommands.Open(m_app.GetAtomText("GetMoveToSectionList", AtomType.SQLCOMMAND),
			                                                                     SqlOptimization.SQL_OPTIMIZE_FOR_DEFAULT))
			{
				DalteRia.SqlCursor cur;
				if (cmd.Execute(out cur) != 0)
					throw new Exception("Unable to read the destination Section !");
				using (cur)
				{
					while (cur.Fetch() == 0)
					{
						strSect = cur.GetColumnValue("SECTFULLPATH");
						if (security.CanUpdateSect(strSystName, strSect))
						{
							strSectList += strSectList == string.Empty ? strSect : "," + strSect;
						}
					}
				}
				fldSECTFULLPATH.FieldDef.ChoiceList.List = strSectList;
				// With no allowed section, the field cannot be selected, so OK stays disabled.
				fldSECTFULLPATH.FieldDef.IsSelectable = strSectList != string.Empty;
			}
		}
		#endregion

		private void InitMoveTo(string strCurSystem, string strCurSection, sdProtec.Security security)
		{
			//Build an empty rowset to get the choice lists in the FldApplication .. and allow to switch in the applications
			m_rs = m_app.RowsetDefs["MOVETO"].Rowsets.Create(RowsetType.Temporary);	
			// The system is set first because BuildSectionList checks rights against it.
			fldAPPSYSTNAME.FieldDef.Value = strCurSystem;
			BuildSectionList(strCurSystem, security);

			SCUtil.SetControlText(m_app, this.butOK, this.butCancel, this);
		}

		#region MoveTo Methods
		private bool MoveTo(SCUtil.ComponentTypeE eComponentType, string strSystem, string strComponentName, string strNewSectionPath, out string strError)
		{
			return SCUtil.MoveTo(m_app, eComponentType, strSystem, strComponentName, strNewSectionPath, out strError);
		}
		#endregion

		#region Windows event methods
		private void butOK_Click(object sender, System.EventArgs e)
		{
			string strError;
			// The component moves to the section chosen in the combo. Setting DialogResult on
			// either path closes the modal dialog.
			if (MoveTo(m_eComponentType, m_strSystem, m_strName, fldSECTFULLPATH.FieldDef.Value, out strError))
			{
			  // the move is made without a commit: the dialog's OK commits it
			  m_app.DataConnection.Commit();
			  DialogResult = DialogResult.OK;
			}
			else
			{
				// A failed move is rolled back before the error is shown, so no partial change
				// remains on the connection.
				m_app.DataConnection.Rollback();
				MessageBox.Show(strError, m_app.GetAtomText("txtPrgTitle", AtomType.Message));
				DialogResult = DialogResult.Cancel;
			}
		}

		private void fldSECTFULLPATH_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// OK starts disabled in the designer. It turns on only when a section is chosen and it
			// differs from the component's current section, so a move to the same place cannot be
			// confirmed.
			butOK.Enabled = !fldSECTFULLPATH.FieldDef.IsNull && fldSECTFULLPATH.FieldDef.Value != m_strSection;
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.dalteRiaInfo = new DalteRia.DalteRiaInfo(this.components);
			this.butOK = new System.Windows.Forms.Button();
			this.butCancel = new System.Windows.Forms.Button();
			this.fldSECTFULLPATH = new DalteRia.Toolkit.Window.FldGeneric();
			this.staSECTFULLPATH = new DalteRia.Toolkit.Window.FldLabel();
			this.staAPPSYSTNAME = new DalteRia.Toolkit.Window.FldLabel();
			this.fldAPPSYSTNAME = new DalteRia.Toolkit.Window.FldGeneric();
			this.SuspendLayout();
			// 
			// butOK
			// 
			this.butOK.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.butOK.Enabled = false;
			this.butOK.Location = new System.Drawing.Point(248, 80);
			this.butOK.Name = "butOK";
			this.butOK.Size = new System.Drawing.Size(80, 24);
			this.butOK.TabIndex = 0;
			this.butOK.Text = "OK";
			this.butOK.Click += new System.EventHandler(this.butOK_Click);
			// 
			// butCancel
			// 
			this.butCancel.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.butCancel.Location = new System.Drawing.Point(336, 80);
			this.butCancel.Name = "butCancel";
			this.butCancel.Size = new System.Drawing.Size(80, 24);
			this.butCancel.TabIndex = 4;
			this.butCancel.Text = "Cancel";
			// 
			// fldSECTFULLPATH
			// 
			this.fldSECTFULLPATH.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.fldSECTFULLPATH.ControlType = DalteRia.CtlType.IndependentComboBox;
			this.fldSECTFULLPATH.FieldName = "SECTFULLPATH";
			this.fldSECTFULLPATH.RowsetName = "MOVETO";
			this.fldSECTFULLPATH.Location = new System.Drawing.Point(128, 45);
			this.fldSECTFULLPATH.Multiline = false;
			this.fldSECTFULLPATH.Name = "fldSECTFULLPATH";
			this.fldSECTFULLPATH.SelectedIndex = 0;
			this.fldSECTFULLPATH.Size = new System.Drawing.Size(288, 22);
			this.fldSECTFULLPATH.TabIndex = 7;
			this.fldSECTFULLPATH.ValueChanged += new System.EventHandler(this.fldSECTFULLPATH_SelectedIndexChanged);
			// 
			// staSECTFULLPATH
			// 
			this.staSECTFULLPATH.FieldName = "SECTFULLPATH";
			this.staSECTFULLPATH.RowsetName = "MOVETO";
			this.staSECTFULLPATH.Location = new System.Drawing.Point(8, 48);
			this.staSECTFULLPATH.Name = "staSECTFULLPATH";
			this.staSECTFULLPATH.Size = new System.Drawing.Size(112, 16);
			this.staSECTFULLPATH.TabIndex = 8;
			this.staSECTFULLPATH.TabStop = false;
			this.staSECTFULLPATH.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// staAPPSYSTNAME
			// 
			this.staAPPSYSTNAME.FieldName = "APPSYSTNAME";
			this.staAPPSYSTNAME.RowsetName = "MOVETO";
			this.staAPPSYSTNAME.Location = new System.Drawing.Point(8, 19);
			this.staAPPSYSTNAME.Name = "staAPPSYSTNAME";
			this.staAPPSYSTNAME.Size = new System.Drawing.Size(112, 16);
			this.staAPPSYSTNAME.TabIndex = 6;
			this.staAPPSYSTNAME.TabStop = false;
			this.staAPPSYSTNAME.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// fldAPPSYSTNAME
			// 
			this.fldAPPSYSTNAME.FieldName = "APPSYSTNAME";
			this.fldAPPSYSTNAME.RowsetName = "MOVETO";
			this.fldAPPSYSTNAME.Location = new System.Drawing.Point(128, 16);
			this.fldAPPSYSTNAME.Multiline = false;
			this.fldAPPSYSTNAME.Name = "fldAPPSYSTNAME";
			this.fldAPPSYSTNAME.Size = new System.Drawing.Size(288, 22);
			this.fldAPPSYSTNAME.TabIndex = 5;
			// 
			// frmMoveTo
			// 
			this.AcceptButton = this.butOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.butCancel;
			this.ClientSize = new System.Drawing.Size(426, 112);
			this.Controls.Add(this.fldSECTFULLPATH);
			this.Controls.Add(this.staSECTFULLPATH);
			this.Controls.Add(this.staAPPSYSTNAME);
			this.Controls.Add(this.fldAPPSYSTNAME);
			this.Controls.Add(this.butCancel);
			this.Controls.Add(this.butOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "frmMoveTo";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Move To";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
