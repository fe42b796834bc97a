/******************************************************************************/
/*                                                                            */
/*  PROGRAM     : frmSchema.cs                                                */
/*                                                                            */
/*                                                                            */
/******************************************************************************/
namespace misavia
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using DalteRia;
	using DalteRia.Ext;
    using DalteRia.Toolkit.Ext;
    using DalteRia.Framework.Win.Ext;
	using DalteRia.Toolkit.Window;
    using DalteRia.Framework.Win.Window;
/// <summary>
/// Summary description for frmModuleLst.
/// </summary>
public class frmModuleLst : System.Windows.Forms.Form
{
	private System.Windows.Forms.Button butClose;
	private System.Windows.Forms.Button butAdd;
	private DalteRia.Toolkit.Window.ListViewRowset lvModulePublic;
	private DalteRia.RowsetTreeDef m_rstd;
	private DalteRia.RowsetTreeDefNode m_nodeAddModLst;
	private DalteRia.RowsetTree m_rst;
	private DalteRia.Application m_app;
	private string m_strSystemCurrent;
	private string m_strSectCurrent;
	private frmRepEditorChildProgram m_frmParent;
	private DalteRia.DalteRiaField fldAPPSYSTNAME;
	private DalteRia.DalteRiaStat staAPPSYSTNAME;
	private System.ComponentModel.Container components = null;

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="app">application object</param>
    /// <param name="frmParent">caller window</param>
    /// <param name="strSystemCurrent">curren system</param>
    /// <param name="strSectCurrent">current section</param>
	public frmModuleLst(DalteRia.Application app, frmRepEditorChildProgram frmParent,
		string strSystemCurrent, string strSectCurrent)
	{
		m_app = app;
		m_frmParent = frmParent;
		m_strSystemCurrent = strSystemCurrent;
		m_strSectCurrent = strSectCurrent;
        InitializeComponent();
		// The designer sets MaxColumnSize to 40, so this override has to come after
		// InitializeComponent to take effect.
		lvModulePublic.MaxColumnSize = 20;

        // Everything that binds the list to data depends on the "ADDMODULE" tree definition being
        // found by name.
        m_rstd = app.RowsetTreeDefs["ADDMODULE"];
        if (m_rstd != null)
        {
            m_nodeAddModLst = m_rstd.FindNode("ADDMODULELST");
            lvModulePublic.RowsetDef = m_nodeAddModLst.RowsetDef;
            // The definition's where clauses persist beyond this form, so only the first instance
            // creates the tree and appends the module-type filter. Later instances reuse tree [0]
            // and its clauses as they are, which keeps " AND MODTYPE = 2" from being appended
            // again on each opening.
            if (m_rstd.RowsetTrees.Count == 0)
            {
                m_rst = m_rstd.RowsetTrees.Add();
                m_rstd.BuildSqlCommand(true);
                string strSqlWhere = m_nodeAddModLst.GetSelectSqlWhere();
                // The first node gets the list node's clause unchanged, and the list node then
                // gets the extra condition. For example, base clause "X" leaves node 0 with "X"
                // and the list node with "X AND MODTYPE = 2".
                m_rstd.Nodes[0].SetSelectSqlWhere(strSqlWhere);
                strSqlWhere = string.Concat(strSqlWhere, " AND MODTYPE = 2");
                m_nodeAddModLst.SetSelectSqlWhere(strSqlWhere);
            }
            else
            {
                m_rst = m_rstd.RowsetTrees[0];
            }
        }
		// The handler has to be attached before the first BuildModuleListv call so that the very
		// first read is already filtered; Dispose detaches it again.
		m_app.DbBeforeReadLine += new DalteRia.DbBeforeReadLineEventHandler(OnDbBeforeReadLine);
        // The choice list is loaded before the value is assigned so the combo can display the
        // current system.
        this.fldAPPSYSTNAME.FieldDef.ReadChoiceList();
        this.fldAPPSYSTNAME.FieldDef.Value = m_strSystemCurrent;
        this.BuildModuleListv();

        //titre de la fenetre et les labels
        this.Text = app.GetAtomText("TITLE_ADD_MODULE", AtomType.Title);
        SCUtil.SetControlText(app, butAdd, butClose);
	}

	private void BuildModuleListv()
	{
		string strSqlWhere;
		string strLiaison = "";
		string strSecFilter = "";
		bool bItemSelected = false;

		strSqlWhere = m_nodeAddModLst.GetSelectSqlWhere();
      	// The section restriction applies only while the combo shows the system the caller passed
      	// in; for any other system the list node's base clause is used alone.
      	if (string.Compare(fldAPPSYSTNAME.FieldDef.Value, m_strSystemCurrent) == 0)
		{
			strSecFilter = SCUtil.BuildSectWherePartStr(m_app, m_strSystemCurrent, m_strSectCurrent);
			// strLiaison starts empty, so the result is base + filter. For example, base "A" and
			// filter "B" give "A AND ( B)".
			strLiaison = string.Concat(strLiaison, strSqlWhere, " AND ( ", strSecFilter, ")");
			m_nodeAddModLst.SetSelectSqlWhere(strLiaison);
		}
		// The read runs under the temporarily extended clause, and the clause is restored at the
		// end of the method. Without that restore, each system change would stack another section
		// filter onto the node.
		m_rst.ReadFromDb();
        // The list shows the first child rowset of the root, and Fill's second argument is passed
        // as true.
        lvModulePublic.Fill(m_rst.RootRowset.ChildRowsets[0], true);
        // The first row is selected and Add is enabled only when the read returned at least one
        // row; otherwise Add stays disabled.
        if (this.lvModulePublic.Items.Count != 0)
		{
            this.lvModulePublic.Items[0].Selected = true;
			bItemSelected = true;
		}
		butAdd.Enabled = bItemSelected;
		m_nodeAddModLst.SetSelectSqlWhere(strSqlWhere);
	}
	/// <summary>
	/// Clean up any resources being used.
	/// </summary>
	protected override void Dispose( bool disposing )
	{
		if( disposing )
		{
			if (components != null) 
			{
				components.Dispose();
			}
			if (m_rst != null)
			{
				m_rst.Empty();
			}
			m_app.DbBeforeReadLine -= new DalteRia.DbBeforeReadLineEventHandler(OnDbBeforeReadLine);
		}
		base.Dispose( disposing );
	}
	/// <summary>
	/// Application-wide event raised for every line read. The handler returns at once unless the
	/// line belongs to the module list's rowset definition.
	/// </summary>
	private void OnDbBeforeReadLine(object sender, DalteRia.RowsetEventArgs e)
	{
		if (m_nodeAddModLst == null || e.Rowset.RowsetDef != m_nodeAddModLst.RowsetDef)
		{
			return;
		}
		DalteRia.FieldDefs fldds = e.Rowset.RowsetDef.FieldDefs;
		// The system comes from the father rowset, while the section path and module name come
		// from the line being read. When the parent program already holds that module, the line is
		// flagged Ignore and Processed, so modules already present are left out of the list.
		if (m_frmParent.IsModuleInProgramB(e.Rowset.FatherRowset.RowsetDef.FieldDefs["APPSYSTNAME"].Value, fldds["SECTFULLPATH"].Value,
			fldds["MODNAME"].Value))
		{
			e.EventState = DalteRia.EventState.Ignore | DalteRia.EventState.Processed;
		}
	}
	private void OnSystNameSelectedIndexChanged(object sender, System.EventArgs e)
	{
		BuildModuleListv();
	}

	/// <summary>
	/// Clicking the list enables Add without checking whether an item is selected.
	/// </summary>
	private void OnModulePublicClick(object sender, System.EventArgs e)
	{
        butAdd.Enabled = true;
	}

	private void OnAddClick(object sender, System.EventArgs e)
	{
        int nSelectedIndex;

        // The index is captured before removal so a neighbouring item can be reselected
        // afterwards.
        nSelectedIndex = this.lvModulePublic.SelectedItem.Index;
		// The parent receives the system shown in the combo and the texts of the first two columns
		// of the selected row.
		m_frmParent.AddModuleToProgramV(this.fldAPPSYSTNAME.Text,
            this.lvModulePublic.Items[nSelectedIndex].SubItems[0].Text,
            this.lvModulePublic.Items[nSelectedIndex].SubItems[1].Text);
        // The item is removed from the view and a line is deleted from the bound rowset, so both
        // drop the added module together.
        this.lvModulePublic.Items[nSelectedIndex].Remove();
		this.lvModulePublic.Rowset.DeleteLine();

		//remettre la surbrillance dans la liste des modules publics
		if (this.lvModulePublic.Items.Count > 0)
		{
            // The selection moves to the previous item when there is one. For example, removing
            // index 3 selects index 2, and removing index 0 selects the new first item.
            if (nSelectedIndex > 0)
            {
                this.lvModulePublic.Items[nSelectedIndex - 1].Selected = true;
            }
            else
            {
                this.lvModulePublic.Items[0].Selected = true;
            }
			this.butAdd.Enabled = true;
		}
		else
		{
			this.butAdd.Enabled = false; // not defined selected module to add
		}
	}

	#region Windows Form Designer generated code
	/// <summary>
	/// This method is required for Windows Forms designer support.
	/// Do not change the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent()
	{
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
        this.butClose.Location = new System.Drawing.Point(336, 255);
        this.butClose.Name = "butClose";
        this.butClose.Size = new System.Drawing.Size(80, 24);
        this.butClose.TabIndex = 8;
        this.butClose.Text = "Close";
        // 
        // butAdd
        // 
        this.butAdd.Location = new System.Drawing.Point(248, 255);
        this.butAdd.Name = "butAdd";
        this.butAdd.Size = new System.Drawing.Size(80, 24);
        this.butAdd.TabIndex = 7;
        this.butAdd.Text = "Add";
        this.butAdd.Click += new System.EventHandler(this.OnAddClick);
        // 
        // fldAPPSYSTNAME
        // 
        this.fldAPPSYSTNAME.AutoComplete = false;
        this.fldAPPSYSTNAME.AutoDropDown = false;
        this.fldAPPSYSTNAME.AutoHScroll = true;
        this.fldAPPSYSTNAME.AutoVScroll = false;
        this.fldAPPSYSTNAME.BackColor = System.Drawing.SystemColors.Window;
        this.fldAPPSYSTNAME.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
        this.fldAPPSYSTNAME.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.fldAPPSYSTNAME.ControlType = DalteRia.CtlType.ComboBoxList;
        this.fldAPPSYSTNAME.DropDownWidth = 488;
        this.fldAPPSYSTNAME.FieldName = "APPSYSTNAME";
        this.fldAPPSYSTNAME.HideSelection = true;
        this.fldAPPSYSTNAME.LeftText = false;
        this.fldAPPSYSTNAME.Location = new System.Drawing.Point(112, 24);
        this.fldAPPSYSTNAME.Multiline = false;
        this.fldAPPSYSTNAME.Name = "fldAPPSYSTNAME";
        this.fldAPPSYSTNAME.Placement = DalteRia.Placement.Right;
        this.fldAPPSYSTNAME.RowsetName = "ADDMODULE";
        this.fldAPPSYSTNAME.ScrollBars = System.Windows.Forms.ScrollBars.None;
        this.fldAPPSYSTNAME.SelectedIndex = 0;
        this.fldAPPSYSTNAME.Size = new System.Drawing.Size(488, 22);
        this.fldAPPSYSTNAME.TabIndex = 9;
        this.fldAPPSYSTNAME.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
        this.fldAPPSYSTNAME.SelectedIndexChanged += new System.EventHandler(this.OnSystNameSelectedIndexChanged);
        // 
        // lvModulePublic
        // 
        this.lvModulePublic.AutoMoveAllowed = false;
        this.lvModulePublic.AutoRenumField = null;
        this.lvModulePublic.AutoRenumIncrement = 10;
        this.lvModulePublic.AutoSort = false;
        this.lvModulePublic.DownButton = null;
        this.lvModulePublic.FullRowSelect = true;
        this.lvModulePublic.RowsetDef = null;
        this.lvModulePublic.Rowset = null;
        this.lvModulePublic.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
        this.lvModulePublic.HideSelection = false;
        this.lvModulePublic.IsUserFlagFieldShown = true;
        this.lvModulePublic.KeySearch = true;
        this.lvModulePublic.Location = new System.Drawing.Point(112, 53);
        this.lvModulePublic.MaxColumnSize = 40;
        this.lvModulePublic.MinColumnSize = 5;
        this.lvModulePublic.MultiSelect = false;
        this.lvModulePublic.Name = "lvModulePublic";
        this.lvModulePublic.SelectedItem = null;
        this.lvModulePublic.ShadeColor = System.Drawing.Color.WhiteSmoke;
        this.lvModulePublic.Size = new System.Drawing.Size(488, 192);
        this.lvModulePublic.SizeMethod = DalteRia.Toolkit.Window.ListViewBase.SizeMethodE.MaxSize;
        this.lvModulePublic.TabIndex = 10;
        this.lvModulePublic.UpButton = null;
        this.lvModulePublic.View = System.Windows.Forms.View.Details;
        this.lvModulePublic.Click += new System.EventHandler(this.OnModulePublicClick);
        // 
        // staAPPSYSTNAME
        // 
        this.staAPPSYSTNAME.AtomName = "";
        this.staAPPSYSTNAME.AtomType = DalteRia.AtomType.None;
        this.staAPPSYSTNAME.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.staAPPSYSTNAME.ControlType = DalteRia.CtlType.Label;
        this.staAPPSYSTNAME.FieldName = "APPSYSTNAME";
        this.staAPPSYSTNAME.Location = new System.Drawing.Point(16, 24);
        this.staAPPSYSTNAME.Name = "staAPPSYSTNAME";
        this.staAPPSYSTNAME.Prefix = false;
        this.staAPPSYSTNAME.RowsetName = "SYSTAPP";
        this.staAPPSYSTNAME.Size = new System.Drawing.Size(88, 24);
        this.staAPPSYSTNAME.TabIndex = 11;
        this.staAPPSYSTNAME.TabStop = false;
        this.staAPPSYSTNAME.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
        // 
        // frmModuleLst
        // 
        this.AcceptButton = this.butAdd;
        this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
        this.CancelButton = this.butClose;
        this.ClientSize = new System.Drawing.Size(664, 289);
        this.Controls.Add(this.staAPPSYSTNAME);
        this.Controls.Add(this.fldAPPSYSTNAME);
        this.Controls.Add(this.lvModulePublic);
        this.Controls.Add(this.butClose);
        this.Controls.Add(this.butAdd);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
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
    /// this class provides the process associated to the window <see cref="MoveTo"/>
    /// </summary>
    public class frmMoveTo : DalteRia.Toolkit.Window.frmSerializabledForm
    {
        /// <summary>
        /// required designer variable
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// the cancel button
        /// </summary>
        protected System.Windows.Forms.Button butCancel;

        /// <summary>
        /// the OK button
        /// </summary>
        private System.Windows.Forms.Button butOK;

        /// <summary>
        /// the fiel section full path
        /// </summary>
        private DalteRia.DalteRiaField fldSECTFULLPATH;

        /// <summary>
        /// the atom section full path
        /// </summary>
        private DalteRia.DalteRiaStat staSECTFULLPATH;

        /// <summary>
        /// the atom app sys name
        /// </summary>
        private DalteRia.DalteRiaStat staAPPSYSTNAME;

        /// <summary>
        /// the fiel app sys name
        /// </summary>
        private DalteRia.DalteRiaField fldAPPSYSTNAME;

        /// <summary>
        /// the info component
        /// </summary>
        private DalteRia.DalteRiaInfo dalteRiaInfo;

        /// <summary>
        /// the app
        /// </summary>
        private DalteRia.Application m_app;

        /// <summary>
        /// the rowset
        /// </summary>
        private DalteRia.Rowset m_rs;

        /// <summary>
        /// Identify the component to move and its current location. m_strSection is kept so OK can
        /// stay disabled while the destination equals the current section.
        /// </summary>
        private SCUtil.ComponentTypeE m_eComponentType;
        private string m_strName;
        private string m_strSystem;
        private string m_strSection;

        /// <summary>
        /// Constructor of Form
        /// </summary>
        public frmMoveTo(DalteRia.Application app, SCUtil.ComponentTypeE eComponentType, string strName,
            string strCurSystem, string strCurSection, sdProtec.Security security,
            DalteRia.Toolkit.Window.UIConfigurationHelper configHelper)
        {
            m_app = app;
            // ConfigHelper is assigned before the designer code runs.
            this.ConfigHelper = configHelper;
            m_eComponentType = eComponentType;
            m_strName = strName;
            m_strSystem = strCurSystem;
            m_strSection = strCurSection;
            InitializeComponent();
            // InitMoveTo uses the field controls, so it must follow InitializeComponent.
            InitMoveTo(strCurSystem, strCurSection, security);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // m_rs is created in InitMoveTo; it is disposed here and set to null.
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

        /// <summary>
        /// build the section list
        /// </summary>
        private void BuildSectionList(string strSystName, sdProtec.Security security)
        {
            // The query text is read from the "GetMoveToSectionList" SQL atom, and the using block
            // disposes the command afterwards.
            using (DalteRia.SqlCommand sqlCmdSectList = m_app.DataConnection.SqlCommands.Open(
                m_app.GetAtomText("GetMoveToSectionList", DalteRia.AtomType.Sql), DalteRia.SqlOptimization.Full))
            {
                DalteRia.SqlCursor sqlCurReadSect;
                string strSectionPath;
                string lstAllSect = string.Empty;
                // A non-Ok execution throws. Because this runs from the constructor, the form then
                // cannot be created.
                if (sqlCmdSectList.Execute(out sqlCurReadSect) != DalteRia.RowsetState.Ok)
                {
                    throw new Exception("Unable to read the destination Section !");
                }
                using (sqlCurReadSect)
                {
                    // Fetching continues until Fetch returns anything other than Ok.
                    while (sqlCurReadSect.Fetch() == DalteRia.RowsetState.Ok)
                    {
                        strSectionPath = (string)sqlCurReadSect.GetColumnValue("SECTFULLPATH");
                        // Only sections the security object allows updating in the given system
                        // are kept.
                        if (security.CanUpdateSect(strSystName, strSectionPath))
                        {
                            // The kept paths are joined with commas and no leading separator. For
                            // example, allowed paths A, B and C give "A,B,C".
                            if (lstAllSect == string.Empty)
                            {
                                lstAllSect = strSectionPath;
                            }
                            else
                            {
                                lstAllSect += "," + strSectionPath;
                            }
                        }
                    }
                }
                // If no section passed the security check, the list is empty and the field is made
                // non-selectable, so OK cannot become enabled through a selection.
                fldSECTFULLPATH.FieldDef.ChoiceList.List = lstAllSect;
                fldSECTFULLPATH.FieldDef.IsSelectable = (lstAllSect != string.Empty);
            }
        }

        /// <summary>
        /// initialize window
        /// </summary>
        private void InitMoveTo(string strCurSystem, string strCurSection, sdProtec.Security security)
        {
            // The "MOVETO" rowset is created before any value is set on the fields bound to that
            // rowset name.
            m_rs = m_app.RowsetDefs["MOVETO"].Rowsets.Create(DalteRia.RowsetType.Default);
			fldAPPSYSTNAME.FieldDef.Value = strCurSystem;
			BuildSectionList(strCurSystem, security);

            //titre de la fenetre et les labels
            SCUtil.SetControlText(m_app, butOK, butCancel, this);
        }

        /// <summary>
        /// move
        /// </summary>
        /// <param name="eComponentType">type of component to move</param>
        /// <param name="strSystem">system</param>
        /// <param name="strComponentName">name of component</param>
        /// <param name="strNewSectionPath">section to move</param>
        /// <param name="strError">error message</param>
        /// <returns>true = okay</returns>
        private bool MoveTo(SCUtil.ComponentTypeE eComponentType, string strSystem, string strComponentName, string strNewSectionPath, out string strError)
        {
            // Returns the result of SCUtil.MoveTo unchanged, including its error text.
            return SCUtil.MoveTo(m_app, eComponentType, strSystem, strComponentName, strNewSectionPath, out strError);
        }

        /// <summary>
        /// the <b>click ok</b> event on the button OK
        /// </summary>
        private void butOK_Click(object sender, System.EventArgs e)
		{
            string strError;
            // The destination is the section currently chosen in the combo.
            if (MoveTo(m_eComponentType, m_strSystem, m_strName, fldSECTFULLPATH.FieldDef.Value, out strError))
            {
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                // On failure the error is shown and the result is set to Cancel. Setting
                // DialogResult closes the dialog when it is shown modally, so it closes on success
                // and on failure alike.
                MessageBox.Show(strError, m_app.GetAtomText("txtPrgTitle", DalteRia.AtomType.Title));
                this.DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>
        /// selected index changed
        /// </summary>
        private void fldSECTFULLPATH_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // OK, which starts disabled, is enabled only for a non-null section that differs from
            // the current one. For example, with current "S1", choosing "S1" keeps OK disabled.
            butOK.Enabled = (((!fldSECTFULLPATH.FieldDef.IsNull) && (fldSECTFULLPATH.FieldDef.Value != m_strSection)));
        }
		#region Windows Form Designer generated code
	/// <summary>
	/// This method is required for Windows Forms designer support.
	/// Do not change the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent()
	{
        this.components = new System.ComponentModel.Container();
        this.dalteRiaInfo = new DalteRia.DalteRiaInfo(this.components);
        this.butOK = new System.Windows.Forms.Button();
        this.butCancel = new System.Windows.Forms.Button();
        this.fldSECTFULLPATH = new DalteRia.DalteRiaField();
        this.staSECTFULLPATH = new DalteRia.DalteRiaStat();
        this.staAPPSYSTNAME = new DalteRia.DalteRiaStat();
        this.fldAPPSYSTNAME = new DalteRia.DalteRiaField();
        this.SuspendLayout();
        // 
        // butOK
        // 
        this.butOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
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
        this.butCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.butCancel.Location = new System.Drawing.Point(336, 80);
        this.butCancel.Name = "butCancel";
        this.butCancel.Size = new System.Drawing.Size(80, 24);
        this.butCancel.TabIndex = 4;
        this.butCancel.Text = "Cancel";
        // 
        // fldSECTFULLPATH
        // 
        this.fldSECTFULLPATH.AutoComplete = false;
        this.fldSECTFULLPATH.AutoDropDown = false;
        this.fldSECTFULLPATH.AutoHScroll = true;
        this.fldSECTFULLPATH.AutoVScroll = false;
        this.fldSECTFULLPATH.BackColor = System.Drawing.SystemColors.Window;
        this.fldSECTFULLPATH.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
        this.fldSECTFULLPATH.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.fldSECTFULLPATH.ControlType = DalteRia.CtlType.ComboBoxList;
        this.fldSECTFULLPATH.DropDownWidth = 288;
        this.fldSECTFULLPATH.FieldName = "SECTFULLPATH";
        this.fldSECTFULLPATH.HideSelection = true;
        this.fldSECTFULLPATH.LeftText = false;
        this.fldSECTFULLPATH.Location = new System.Drawing.Point(128, 45);
        this.fldSECTFULLPATH.Multiline = false;
        this.fldSECTFULLPATH.Name = "fldSECTFULLPATH";
        this.fldSECTFULLPATH.Placement = DalteRia.Placement.Right;
        this.fldSECTFULLPATH.RowsetName = "MOVETO";
        this.fldSECTFULLPATH.ScrollBars = System.Windows.Forms.ScrollBars.None;
        this.fldSECTFULLPATH.SelectedIndex = 0;
        this.fldSECTFULLPATH.Size = new System.Drawing.Size(288, 22);
        this.fldSECTFULLPATH.TabIndex = 7;
        this.fldSECTFULLPATH.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
        this.fldSECTFULLPATH.SelectedIndexChanged += new System.EventHandler(this.fldSECTFULLPATH_SelectedIndexChanged);
        // 
        // staSECTFULLPATH
        // 
        this.staSECTFULLPATH.AtomName = "";
        this.staSECTFULLPATH.AtomType = DalteRia.AtomType.None;
        this.staSECTFULLPATH.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.staSECTFULLPATH.ControlType = DalteRia.CtlType.Label;
        this.staSECTFULLPATH.FieldName = "SECTFULLPATH";
        this.staSECTFULLPATH.Location = new System.Drawing.Point(8, 48);
        this.staSECTFULLPATH.Name = "staSECTFULLPATH";
        this.staSECTFULLPATH.Prefix = false;
        this.staSECTFULLPATH.RowsetName = "MOVETO";
        this.staSECTFULLPATH.Size = new System.Drawing.Size(112, 16);
        this.staSECTFULLPATH.TabIndex = 8;
        this.staSECTFULLPATH.TabStop = false;
        this.staSECTFULLPATH.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
        // 
        // staAPPSYSTNAME
        // 
        this.staAPPSYSTNAME.AtomName = "";
        this.staAPPSYSTNAME.AtomType = DalteRia.AtomType.None;
        this.staAPPSYSTNAME.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.staAPPSYSTNAME.ControlType = DalteRia.CtlType.Label;
        this.staAPPSYSTNAME.FieldName = "APPSYSTNAME";
        this.staAPPSYSTNAME.Location = new System.Drawing.Point(8, 19);
        this.staAPPSYSTNAME.Name = "staAPPSYSTNAME";
        this.staAPPSYSTNAME.Prefix = false;
        this.staAPPSYSTNAME.RowsetName = "MOVETO";
        this.staAPPSYSTNAME.Size = new System.Drawing.Size(112, 16);
        this.staAPPSYSTNAME.TabIndex = 6;
        this.staAPPSYSTNAME.TabStop = false;
        this.staAPPSYSTNAME.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
        // 
        // fldAPPSYSTNAME
        // 
        this.fldAPPSYSTNAME.AutoComplete = false;
        this.fldAPPSYSTNAME.AutoDropDown = false;
        this.fldAPPSYSTNAME.AutoHScroll = true;
        this.fldAPPSYSTNAME.AutoVScroll = false;
        this.fldAPPSYSTNAME.BackColor = System.Drawing.SystemColors.Window;
        this.fldAPPSYSTNAME.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
        this.fldAPPSYSTNAME.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.fldAPPSYSTNAME.ControlType = DalteRia.CtlType.FieldRef;
        this.fldAPPSYSTNAME.DropDownWidth = 288;
        this.fldAPPSYSTNAME.FieldName = "APPSYSTNAME";
        this.fldAPPSYSTNAME.HideSelection = true;
        this.fldAPPSYSTNAME.LeftText = false;
        this.fldAPPSYSTNAME.Location = new System.Drawing.Point(128, 16);
        this.fldAPPSYSTNAME.Multiline = false;
        this.fldAPPSYSTNAME.Name = "fldAPPSYSTNAME";
        this.fldAPPSYSTNAME.Placement = DalteRia.Placement.Right;
        this.fldAPPSYSTNAME.RowsetName = "MOVETO";
        this.fldAPPSYSTNAME.ScrollBars = System.Windows.Forms.ScrollBars.None;
        this.fldAPPSYSTNAME.Size = new System.Drawing.Size(288, 22);
        this.fldAPPSYSTNAME.TabIndex = 5;
        this.fldAPPSYSTNAME.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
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
