/*
 * Edits one message or error string entry inside a repository editor window. The Definition page
 * shows the system, section, module and case-sensitive name of an APPSTR row. The Language page
 * shows one description per language through an APPSTRLANG branch. InitV points both toolbars at
 * the shared rowset framework, rewrites the insert and select SQL and creates the language handler
 * that AfterOpenV and OnAfterExecuteCmd later use. PostInitV adds search-and-replace commands to
 * the host editor's menus, and Dispose removes them again. AfterOpenV loads the system's language
 * list before it fills defaults, and BeforeSaveB validates through the message atom.
 */
#region Using directives

using System;
using DalteRia;
using DalteRia.Toolkit;
using DalteRia.Framework.Window;
using SC = DalteRia.Toolkit.Window;
using DalteRia.Toolkit.Window;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using System.Collections;

#endregion

namespace misavia
{

public sealed class frmRepEditorChildMessage : frmRepEditorChild 
{
	 // Command variables
	private const string CMD_FIND    = "miFind";
	private const string CMD_REPLACE = "miReplace";
	/// <summary>
	/// Inserts one APPSTR row per language line, taking the name fields from the APPSTR rowset and
	/// LANGUE and STRDESC from the APPSTRLANG rowset; InitV attaches it to the language node.
	/// </summary>
	private const string m_strInsertSqlCmd = "INSERT INTO APPSTR (APPSYSTNAME,SECTFULLPATH,MODNAME,STRNAME,STRTYPE,LANGUE,STRDESC,STRNAMECASE)"+
	                                         "VALUES (:APPSTR.APPSYSTNAME,:APPSTR.SECTFULLPATH,:APPSTR.MODNAME,:APPSTR.STRNAME,:APPSTR.STRTYPE,:APPSTRLANG.LANGUE,:APPSTRLANG.STRDESC,:APPSTR.STRNAMECASE)";

    private string m_strLangSystemName = "";		//last system that language has been read in
    private ChoiceList m_lstSystemLang;       //language list for the current system
    private SCMultiLangHandler m_langHandler; //language handler for the message types 
	/// <summary>
	/// Set once in the constructor; RE_ERROR selects the error form name, dialog title and atom
	/// type, and the value is passed on to the search dialog.
	/// </summary>
	private frmRepEditorChild.RepEditorChildTypeE m_eType;

	private System.Windows.Forms.TabControl tabControlMain;
	private System.Windows.Forms.TabPage tabPageDef;
	private DalteRia.Toolkit.Window.FldLinkLabel staLinkMODNAME;
	private DalteRia.Toolkit.Window.FldLinkLabel staLinkAPPSYSTNAME;
	private DalteRia.DalteRiaField fldAPPSYSTNAME;
	private DalteRia.Toolkit.Window.FldLinkLabel staLinkSECTFULLPATH;
	private DalteRia.DalteRiaField fldMODNAME;
	private DalteRia.DalteRiaField fldSTRNAMECASE;
	private DalteRia.DalteRiaStat staSTRNAMECASE;
	private DalteRia.DalteRiaField fldSECTFULLPATH;
	private System.Windows.Forms.TabPage tabPageLang;
	private DalteRia.Framework.Window.RowsetTreeDefNodeToolbar nodeAPPSTRLANG;
	private DalteRia.DalteRiaField fldLANGLIST;
	private DalteRia.DalteRiaStat staLANGUE;
	private DalteRia.Toolkit.Window.FldLinkLabel staLinkSTRDESC;
	private DalteRia.DalteRiaField fldSTRDESC;
	private System.Windows.Forms.Button btnReplace;
	private System.Windows.Forms.Button btnFind;
	private System.Windows.Forms.Button btnAdminReplace;
	private System.Windows.Forms.Button btnEditor;
	/// <summary>
	/// The base RowsetTree cast in the constructor; it exposes the message and language rowsets and
	/// receives the language handler in InitV.
	/// </summary>
	private RepAtomMessage m_atomMessage;
	private DalteRia.Framework.Window.RowsetTreeDefNodeToolbar nodeAPPSTR;
	private System.ComponentModel.IContainer components = null;

	public frmRepEditorChildMessage()
	{
		InitializeComponent();
		// Index 1 is tabPageLang, the second page added, so the form opens on the Language page.
		tabControlMain.SelectedIndex = 1;  // use for designer
	}
	/// <summary>
	/// Picks the text resource key for the base: "txtfrmRepError" for RE_ERROR and
	/// "txtfrmRepMessage" for every other type.
	/// </summary>
	public frmRepEditorChildMessage(DalteRia.Application app, DalteRia.Framework.Window.Ext.frmBaseSBEditor repEditor, ISelectionBufferUI selectionBufferUI, DalteRia.UDA.frmUserDefAttr frmUserDefAttr, Rowset rsSelectionBuffer, frmRepEditorChild.RepEditorChildTypeE eType) 
		 : base(app, repEditor, selectionBufferUI, frmUserDefAttr, rsSelectionBuffer, "MESSAGE", eType, (eType == frmRepEditorChild.RepEditorChildTypeE.RE_ERROR) ? "txtfrmRepError" : "txtfrmRepMessage") 
	{
		m_eType = eType;
		InitializeComponent();
		tabControlMain.SelectedIndex = 1;  // use for designer
		// The cast throws InvalidCastException if the base built a tree of another type.
		m_atomMessage = (RepAtomMessage) base.RowsetTree;
		InitSystemToolbarv(nodeAPPSTR.Buttons);
		// Only Error
		if (eType == frmRepEditorChild.RepEditorChildTypeE.RE_ERROR) {
			this.Name = "frmRepEditorChildError";
			this.Text = "";
		}
		// Keeps btnEditor in step with the STRDESC field configuration; Dispose detaches the same
		// handler.
		this.EditorFieldConfiguration.FieldConfChangeEventHandler +=
		    new EventHandler<FieldConfChangeEventArgs>(this.EditorFldConfChgEventHandler);
	}
	
	/// <summary> 
	/// Clean up any resources being used.
	/// </summary>
	protected override void Dispose(bool bDisposing) {
	    // The language handler is read before the bDisposing branch, which disposes it after
	    // checking the node's handler for null.
	    RowsetTreeDefNodeHandler rowsetTreeDefNodeHandlerLang = this.nodeAPPSTRLANG.RowsetTreeDefNodeHandler;
        if (bDisposing) {
            if (this.EditorFieldConfiguration != null)
                this.EditorFieldConfiguration.FieldConfChangeEventHandler -=
                    new EventHandler<FieldConfChangeEventArgs>(
                        this.EditorFldConfChgEventHandler);
        
			// Undoes what PostInitV added to the host editor, the search submenu and the three
			// commands, so no registered command still points at this form's handlers.
			if (m_repEditor != null) {
				// Delete search and replace item
                Bar barMain = m_repEditor.MainBar.Bars["mnuMain"];

				ButtonItem biEdit = (ButtonItem) barMain.Items["miEdit"];
				biEdit.SubItems.Remove("biSearchAndReplace");
				m_repEditor.m_cmdHolder.RemoveCmd(CMD_FIND);
				m_repEditor.m_cmdHolder.RemoveCmd(CMD_REPLACE);
				m_repEditor.m_cmdHolder.RemoveCmd(CMD_ADMINREPLACE);
			}
			if(m_langHandler != null) {
				m_langHandler.Dispose();
				m_langHandler = null;
			}

			if (this.nodeAPPSTRLANG.RowsetTreeDefNodeHandler != null) {
				rowsetTreeDefNodeHandlerLang.Dispose();
				rowsetTreeDefNodeHandlerLang = null;
			}

			if(components != null) {
				components.Dispose();
			}
		}
		base.Dispose(bDisposing);
	}

	/// <summary>
	/// Adds a search submenu with Find, Replace and Administrative Replace to the host editor's
	/// Edit menu and to its context menu. It then registers the commands and binds each one to its
	/// menu item, context item and page button through AddTrigger, so all three run the same
	/// handler. Find and Replace are always enabled, and Administrative Replace only when not
	/// read-only. The command names registered here must match those removed in Dispose.
	/// </summary>
	public override void PostInitV() 
	{
		base.PostInitV();
		 Bar barMain;
		 ContextMenu contextMenu = this.m_repEditor.BaseContextMenu; 
		// Setup Search and Replace item
		barMain           = m_repEditor.MainBar.Bars["mnuMain"];
		ButtonItem biEdit = (ButtonItem) barMain.Items["miEdit"];
		// Create menu-item
		ButtonItem beiSearch  = new ButtonItem("biSearchAndReplace");
		ButtonItem btiFind    = new ButtonItem(CMD_FIND);
		ButtonItem btiReplace = new ButtonItem(CMD_REPLACE);
		ButtonItem btiAdminReplace = new ButtonItem(CMD_ADMINREPLACE);

		// Captions come from the translator keyed by each item's name, and the images are reused
		// from the page buttons.
		beiSearch.Text   = this.m_txtTranslator.GetItemText(beiSearch.Name, "Text");
		btiFind.Text     =  this.m_txtTranslator.GetItemText(btiFind.Name,  "Text");
		btiFind.Image    = this.btnFind.Image;
		btiReplace.Text  =  this.m_txtTranslator.GetItemText(btiReplace.Name,  "Text");
		btiReplace.Image = this.btnReplace.Image;
		btiAdminReplace.Text  =  this.m_txtTranslator.GetItemText(btiAdminReplace.Name,  "Text");
		btiAdminReplace.Image = this.btnAdminReplace.Image;
		// Key short cut
		btiFind.Shortcuts.Add(eShortcut.CtrlShiftF); 
		btiReplace.Shortcuts.Add(eShortcut.CtrlH);
		btiAdminReplace.Shortcuts.Add(eShortcut.CtrlShiftH);
		
		// Add search and replace to edit menu
		biEdit.SubItems.Add(beiSearch);
		beiSearch.SubItems.AddRange(new BaseItem[] {btiFind, btiReplace, btiAdminReplace});

		// Add to form context menu
		MenuItem miSearch     = new MenuItem(beiSearch.Text);
		MenuItem miFind       = new MenuItem(btiFind.Text);
		MenuItem miReplace    = new MenuItem(btiReplace.Text);
		MenuItem miAdminReplace = new MenuItem(btiAdminReplace.Text);
		contextMenu.MenuItems.Add(miSearch);
		miSearch.MenuItems.AddRange(new MenuItem[] {miFind, miReplace, miAdminReplace});

		// Register commands
		this.m_repEditor.m_cmdHolder.AddCmd(CMD_FIND,   new CmdHolder.OnCommand(this.CmdFind),    CmdHolder.CmdStateE.AlwaysEnabled);
		this.m_repEditor.m_cmdHolder.AddCmd(CMD_REPLACE, new CmdHolder.OnCommand(this.CmdReplace), CmdHolder.CmdStateE.AlwaysEnabled);
		this.m_repEditor.m_cmdHolder.AddCmd(CMD_ADMINREPLACE, new CmdHolder.OnCommand(this.CmdAdminReplace), CmdHolder.CmdStateE.NotReadOnly);

		// Add triggers
        this.m_repEditor.m_cmdHolder.AddTrigger(null, frmRepEditorChildMessage.CMD_FIND,    btiFind,    miFind, btnFind);
        this.m_repEditor.m_cmdHolder.AddTrigger(null, frmRepEditorChildMessage.CMD_REPLACE, btiReplace, miReplace, btnReplace);
        this.m_repEditor.m_cmdHolder.AddTrigger(null, frmRepEditorChildMessage.CMD_ADMINREPLACE, btiAdminReplace, miAdminReplace, btnAdminReplace);
	}

	/// <summary>
	/// Points both toolbars at the shared framework, the language one through a new handler on the
	/// APPSTRLANG node. It then changes the SQL and creates the language handler.
	/// </summary>
	public override void InitV()
	{
		base.InitV ();
		// Message and Error has the same rowsettreedef 
		// be carefull

		RowsetTreeDefNode rowsetTreeDefNodeLang = base.RowsetTree.RowsetTreeDef.FindNode("APPSTRLANG");

		// First we init the tree
		nodeAPPSTR.RowsetTreeDefNodeHandler = this.RowsetTreeDefFramework;
		nodeAPPSTRLANG.RowsetTreeDefNodeHandler = new RowsetTreeDefNodeHandler(this.RowsetTreeDefFramework, rowsetTreeDefNodeLang, true);  // Lang branch to use common rowset framework

		// Set SQL Command insert/update, so that the structure is unchanged
		RowsetTreeDefNode rowsetTreeDefNodeAPPSTR = nodeAPPSTR.RowsetTreeDefNodeHandler.RowsetTreeDefNode;
		// The APPSTR node gets empty insert and update commands, while the language node gets
		// m_strInsertSqlCmd, which fills the APPSTR columns itself.
		rowsetTreeDefNodeAPPSTR.InsertSqlCommand  = "";
		rowsetTreeDefNodeAPPSTR.UpdateSqlCommand  = "";
		rowsetTreeDefNodeLang.InsertSqlCommand    = m_strInsertSqlCmd;

		// Correct original sql command
		string strSql = base.RowsetTree.RowsetTreeDef.FindNode("APPSTR").SelectSqlCommand;
		// Adds DISTINCT after the first "SELECT " unless DISTINCT appears past position 0. For
		// example, "SELECT A, B FROM APPSTR" has SELECT at 0, so inserting at 0+7 gives "SELECT
		// DISTINCT A, B FROM APPSTR". The result is stored on Nodes[0], and a repeat call finds
		// DISTINCT and changes nothing.
		if (!(strSql.IndexOf("DISTINCT") > 0)) {
			strSql = strSql.Insert(strSql.IndexOf("SELECT")+7,"DISTINCT ");
			base.RowsetTree.RowsetTreeDef.Nodes[0].SelectSqlCommand = strSql;
		}

		// The list is filled by ReadSystemLangv for the current system and shared with the
		// handler, which also gets the language node and fldLANGLIST.
		m_lstSystemLang = m_app.CreateChoiceList(ChoiceType.COAsysttoolst);  // Language choice list
		m_langHandler = new SCMultiLangHandler(m_app, nodeAPPSTRLANG.RowsetTreeDefNodeHandler, fldLANGLIST, m_lstSystemLang);
		m_atomMessage.LanguageHandler = m_langHandler;   // now message atom knows about language handlings
	}


	/// <summary>
	/// When the editor's where-clause key has a LANGUE entry and the language rowset exists,
	/// searches that rowset's LANGUE column for the key; otherwise it does nothing.
	/// </summary>
	private void SelectLanguage()
	{
		Hashtable htWhere = this.m_repEditor.WhereClauseKey;
		if (htWhere != null && htWhere.ContainsKey("LANGUE")) {
			string key = (string) htWhere["LANGUE"];
			RCAtomMessageLanguage rsAtomMessageLang = m_atomMessage.rsAtomMessageLanguage;
			if (rsAtomMessageLang != null)
				rsAtomMessageLang.FindValue(false, "LANGUE", key);
		}
	}

	/// <summary>
	/// Languages are read first because Create mode adds one language line per entry of
	/// m_lstSystemLang.
	/// </summary>
	public override void AfterOpenV(DalteRia.Framework.Window.OpenItemModeE eMode) 
	{
		this.ReadSystemLangv();
		this.SelectLanguage();
	
		// Default field values
		FieldDef fldSTRTYPE = m_app.FieldDef("APPSTR","STRTYPE");
		FieldDef fldSTRNAME = m_app.FieldDef("APPSTR","STRNAME");
        FieldDef fdBufferSTRNAMECASE = this.SelectionBufferRowset.RowsetDef.FieldDefs[("STRNAMECASE")];
		switch (eMode) {
			case DalteRia.Framework.Window.OpenItemModeE.Create:
				this.AddMandatorySystemLangToAtomv();
				// The case-sensitive name comes from the selection buffer, and STRNAME is its
				// upper-case form, so "OrderSaved" gives "ORDERSAVED". STRTYPE is "3" when m_iType
				// is 12 and "2" otherwise.
				fldSTRNAMECASE.FieldDef.Value = fdBufferSTRNAMECASE.Value;
				fldSTRNAME.Value = fldSTRNAMECASE.FieldDef.Value.ToUpper();
				fldSTRTYPE.Value   = m_iType == 12 ? "3" : "2";  
				break;
			// Clone sets the same name and type fields as Create but adds no language lines.
			case DalteRia.Framework.Window.OpenItemModeE.Clone: {
				fldSTRNAMECASE.FieldDef.Value = fdBufferSTRNAMECASE.Value;
				fldSTRNAME.Value = fldSTRNAMECASE.FieldDef.Value.ToUpper();
				fldSTRTYPE.Value   = m_iType == 12 ? "3" : "2";  
				break;
			}
			case DalteRia.Framework.Window.OpenItemModeE.Update:
				RCAtomMessage rsMessage = m_atomMessage.rsAtomMessage;
				// Existing entries get the name pair reconciled by EnsureCaseSensitiveName, as
				// BeforeSaveB also does.
				SCUtil.EnsureCaseSensitiveName(rsMessage.fldSTRNAMECASE,rsMessage.fldSTRNAME);
				break;
		}
		// Force build of list
		if (this.nodeAPPSTRLANG.RowsetTreeDefNodeHandler.Rowset != null)
			m_langHandler.BuildLangList();
		// Disable link labels if the message does not exists
		bool bEnable = m_atomMessage.rsAtomMessage.LineCount == 0 ? false : true;
		// Link labels and btnEditor are enabled only when the message rowset has at least one
		// line.
		SCUtil.EnableControl(bEnable,
			staLinkAPPSYSTNAME, staLinkSECTFULLPATH, staLinkMODNAME, staLinkSTRDESC, btnEditor);
		// The base runs last, after the defaults above are set.
		base.AfterOpenV (eMode);
	}

	/// <summary>
	/// bEnabled true gives YES for update, insert and delete on both the APPSTR framework and the
	/// language handler, and false gives NO. The field configuration ignores both rowset
	/// definitions when not enabled, and the language rowset is skipped while it is null.
	/// </summary>
	protected override void SetReadOnlyState(bool bEnabled)
	{
		base.SetReadOnlyState(bEnabled);
		// Nodes don't have CommandLine so SetReadOnlyState of base don't set correctly
		// So we set manually
		RowsetTreeDefNodeHandler rowsetTreeDefNodeHandlerLang = this.nodeAPPSTRLANG.RowsetTreeDefNodeHandler;
		sdAllow sdAllow = bEnabled == true ? sdAllow.YES : sdAllow.NO ;
		this.RowsetTreeDefFramework.AllowUpdate = sdAllow;
		rowsetTreeDefNodeHandlerLang.AllowUpdate = sdAllow;
		this.RowsetTreeDefFramework.AllowInsert = sdAllow;
		rowsetTreeDefNodeHandlerLang.AllowInsert = sdAllow;
		this.RowsetTreeDefFramework.AllowDelete = sdAllow;
		rowsetTreeDefNodeHandlerLang.AllowDelete = sdAllow;

		// Disable Editor button when not visible
		this.staLinkSTRDESC.Enabled = (bEnabled && m_atomMessage.rsAtomMessage.LineCount != 0 ? true : false);

		// Changes editability of rowsets only for rowset node branch of this repeditorchild
		this.EditorFieldConfiguration.IgnoreRowsetDefs( !bEnabled, 
				 this.RowsetTreeDefFramework.Rowset.RowsetDef);

		if (rowsetTreeDefNodeHandlerLang.Rowset != null) {
		    this.EditorFieldConfiguration.IgnoreRowsetDefs( !bEnabled, 
				    rowsetTreeDefNodeHandlerLang.Rowset.RowsetDef);
		}
	}

	/*
	 * Search and Replace
	 */
	private void CmdFind() 
	{
		// For a private module the module name goes in the second name argument and the first is
		// null; for other modules it is the reverse. Find passes false for both the replace flag
		// and the administrative flag.
		frmSearchAndReplace.ShowSearchAndReplace(m_repEditor, false,
		                this.CurrentSystemName, this.CurrentSectFullPath, 
		                CurrentModuleType == RepModule.ModuleTypeE.Private ? null : this.CurrentModuleName,
		                CurrentModuleType == RepModule.ModuleTypeE.Private ? this.CurrentModuleName : null,
						m_eType, false, frmMain.SQLDesignMode);
	}

	private void CmdReplace() 
	{
		// Same call as CmdFind, but with the replace flag set.
		frmSearchAndReplace.ShowSearchAndReplace(m_repEditor, true, 
		                this.CurrentSystemName, this.CurrentSectFullPath, 
		                CurrentModuleType == RepModule.ModuleTypeE.Private ? null : this.CurrentModuleName,
		                CurrentModuleType == RepModule.ModuleTypeE.Private ? this.CurrentModuleName : null,
						m_eType, false, frmMain.SQLDesignMode);
	}

	private void CmdAdminReplace() 
	{
		// Same call as CmdReplace, but with the administrative flag set; PostInitV registers its
		// command as NotReadOnly.
		frmSearchAndReplace.ShowSearchAndReplace(m_repEditor, true, 
		                this.CurrentSystemName, this.CurrentSectFullPath, 
		                CurrentModuleType == RepModule.ModuleTypeE.Private ? null : this.CurrentModuleName,
		                CurrentModuleType == RepModule.ModuleTypeE.Private ? this.CurrentModuleName : null,
						m_eType, true, frmMain.SQLDesignMode);
	}


	/// <summary>
	/// Reloads m_lstSystemLang only when the system field is non-empty and differs from
	/// m_strLangSystemName. The name is recorded only if GetSystemLang returns true, so a failed
	/// read is retried on the next call.
	/// </summary>
	private void ReadSystemLangv() 
	{
		FieldDef fldAPPSYSTNAME = this.fldAPPSYSTNAME.FieldDef;
		if (m_strLangSystemName != fldAPPSYSTNAME.Value && fldAPPSYSTNAME.Value != "" ) {  // call only after change
			if (SCUtil.GetSystemLang(fldAPPSYSTNAME.Value, m_lstSystemLang))
				m_strLangSystemName = fldAPPSYSTNAME.Value;
		}
	}

	private void AddMandatorySystemLangToAtomv() 
	{
		// current we add all languages of this system 
		Rowset rsLang = nodeAPPSTRLANG.RowsetTreeDefNodeHandler.Rowset;
		FieldDef fldLANGUE = rsLang.RowsetDef.FieldDefs["LANGUE"];
		int i;
		for (i = 0; i < m_lstSystemLang.Count; i++) {
			rsLang.AddBlankLine(true);
			fldLANGUE.Value = m_lstSystemLang.GetValue(i);
		}
		if (rsLang.LineCount > 0)
			rsLang.SelectLine(0);
	}


	/// <summary>
	/// Shows the primary-key dialog modally over the host editor and returns true only on OK.
	/// RE_ERROR maps to AtomType.ERROR and any other type to MESSAGE, and a type outside the three
	/// cases leaves the title key empty.
	/// </summary>
	public override bool AskForPrimaryKeyB(Rowset rs)
	{
		bool bOk = false;
		DalteRia.AtomType at = m_eType == frmRepEditorChild.RepEditorChildTypeE.RE_ERROR ?
										  DalteRia.AtomType.ERROR :
										  DalteRia.AtomType.MESSAGE;

		string strTitle = "";
		switch (m_eType) {
			case frmRepEditorChild.RepEditorChildTypeE.RE_MESSAGE:
				strTitle = "TITLE_NEW_MESSAGE";
				break;
			case frmRepEditorChild.RepEditorChildTypeE.RE_ERROR:
				strTitle = "TITLE_NEW_ERROR";
				break;
			case frmRepEditorChild.RepEditorChildTypeE.RE_SQL:
				strTitle = "TITLE_NEW_SQL";
				break;
		}

		using(frmRepEditorChildAtomPK dlg = new frmRepEditorChildAtomPK(rs, at, strTitle)) {
			bOk = dlg.ShowDialog(m_repEditor) == DialogResult.OK;
		}
		return bOk;
	}


	/// <summary>
	/// REFRESH and NEW rebuild the language list; other commands leave it as it is.
	/// </summary>
	protected override void OnAfterExecuteCmd(object sender, RowsetTreeDefNodeHandler.ExecuteCmdEventArgs e)
	{
		base.OnAfterExecuteCmd (sender, e);
		if (e.Cmd == sdToolbarCmd.REFRESH || e.Cmd == sdToolbarCmd.NEW ) { 
			m_langHandler.BuildLangList();  // Force build of language list if need
		}
	}


	/// <summary>
	/// Runs only when the base check passes. A deleted message line goes through
	/// ValidateBeforeDelete; any other state first has its name pair reconciled and then goes
	/// through ValidateBeforeSave.
	/// </summary>
	public override bool BeforeSaveB() 
	{
		bool bResult = true;
		bResult = base.BeforeSaveB();
		if (bResult) {
			RCAtomMessage rsMessage = m_atomMessage.rsAtomMessage;
			LineState lstate = rsMessage.LineState;
			if (lstate == LineState.Deleted) {
				bResult = m_atomMessage.ValidateBeforeDelete();
			}
			else {
				SCUtil.EnsureCaseSensitiveName(rsMessage.fldSTRNAMECASE,rsMessage.fldSTRNAME);
				bResult = m_atomMessage.ValidateBeforeSave();
			}
		}
		return bResult;
	}

	/// <summary>
	///  Handles a link label click event and opens corresponding dialog. 
	/// </summary>
	private void OnLinkClicked(object sender, LinkLabelLinkClickedEventArgs e) 
	{
		FldLinkLabel fldLinkLabel = sender as FldLinkLabel;
		if (fldLinkLabel != null) {
			switch (fldLinkLabel.FieldName) {
				case "APPSYSTNAME":
					frmSingleRepEditor.ShowSystemDialog(m_repEditor, m_repEditor, fldAPPSYSTNAME.FieldDef.Value);
					ReadSystemLangv();
					break;
				case "SECTFULLPATH":
					frmSingleRepEditor.ShowSectionDialog(m_repEditor, m_repEditor, fldAPPSYSTNAME.FieldDef.Value, fldSECTFULLPATH.FieldDef.Value);
					break;
				case "MODNAME":
					frmSingleRepEditor.ShowModuleDialog(m_repEditor, m_repEditor,fldAPPSYSTNAME.FieldDef.Value, fldSECTFULLPATH.FieldDef.Value, fldMODNAME.FieldDef.Value);
					break;
				case "STRDESC":
					fldSTRDESC.FieldDef.PopupMemoEditor();
					break;
			}
		}
	}


	/// <summary>
	/// RE_MESSAGE maps to AtomType.MESSAGE and every other type to ERROR. The copy form is owned by
	/// the host editor and shown without blocking.
	/// </summary>
	protected override void CmdCopyFrom()	
	{
		DalteRia.AtomType eAtomType = (m_eType == frmRepEditorChild.RepEditorChildTypeE.RE_MESSAGE) ?
			DalteRia.AtomType.MESSAGE : DalteRia.AtomType.ERROR ;
		CopyFromForm = new frmRepEditorCopyFromAtom(m_app,this, eAtomType);
        m_repEditor.AddOwnedForm(CopyFromForm);
        CopyFromForm.Show();
    }
	

	#region Event Handler

	/// <summary>
	/// Edits the STRDESC field of the current language line in a modal choice list editor, which is
	/// disposed when it closes.
	/// </summary>
	private void btnEditor_Click(object sender, System.EventArgs e)
	{
		// Open choice list editor
		Field fldSTRDESC = m_atomMessage.rsAtomMessageLanguage.fldSTRDESC;
		using(frmChoiceListEditor f = new frmChoiceListEditor(fldSTRDESC, this.RepositoryEditor.ConfigHelper)) {
			f.ShowDialog();
		}
	}

    /// <summary>
    /// Mirrors the visibility and selectability of the STRDESC field definition onto btnEditor,
    /// writing only when they differ; changes to other fields are ignored.
    /// </summary>
    void EditorFldConfChgEventHandler(object sender, FieldConfChangeEventArgs e)
    {
        if (e.FieldDefChanged == fldSTRDESC.FieldDef) {
            if (fldSTRDESC.FieldDef.IsVisible != btnEditor.Visible)
                btnEditor.Visible = fldSTRDESC.FieldDef.IsVisible;
            if (fldSTRDESC.FieldDef.IsSelectable != btnEditor.Enabled)
                btnEditor.Enabled = fldSTRDESC.FieldDef.IsSelectable;
        }
    }

	#endregion

	/// <summary>
	/// The Definition page holds the APPSTR fields with their link labels, and the Language page
	/// holds the language toolbar, list, description and buttons. btnAdminReplace starts hidden,
	/// and every link label shares OnLinkClicked.
	/// </summary>
	private void InitializeComponent()
	{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRepEditorChildMessage));
            this.nodeAPPSTR = new DalteRia.Framework.Window.RowsetTreeDefNodeToolbar();
            this.tabPageLang = new System.Windows.Forms.TabPage();
            this.btnEditor = new System.Windows.Forms.Button();
            this.btnAdminReplace = new System.Windows.Forms.Button();
            this.btnReplace = new System.Windows.Forms.Button();
            this.btnFind = new System.Windows.Forms.Button();
            this.nodeAPPSTRLANG = new DalteRia.Framework.Window.RowsetTreeDefNodeToolbar();
            this.fldLANGLIST = new DalteRia.DalteRiaField();
            this.staLANGUE = new DalteRia.DalteRiaStat();
            this.staLinkSTRDESC = new DalteRia.Toolkit.Window.FldLinkLabel();
            this.fldSTRDESC = new DalteRia.DalteRiaField();
            this.tabPageDef = new System.Windows.Forms.TabPage();
            this.staLinkMODNAME = new DalteRia.Toolkit.Window.FldLinkLabel();
            this.staLinkAPPSYSTNAME = new DalteRia.Toolkit.Window.FldLinkLabel();
            this.fldAPPSYSTNAME = new DalteRia.DalteRiaField();
            this.staLinkSECTFULLPATH = new DalteRia.Toolkit.Window.FldLinkLabel();
            this.fldMODNAME = new DalteRia.DalteRiaField();
            this.fldSTRNAMECASE = new DalteRia.DalteRiaField();
            this.staSTRNAMECASE = new DalteRia.DalteRiaStat();
            this.fldSECTFULLPATH = new DalteRia.DalteRiaField();
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.panelMain.SuspendLayout();
            this.tabPageLang.SuspendLayout();
            this.tabPageDef.SuspendLayout();
            this.tabControlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // images
            // 
            this.images.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("images.ImageStream")));
            this.images.Images.SetKeyName(0, "General16x16.bmp");
            this.images.Images.SetKeyName(1, "Note16x16.bmp");
            this.images.Images.SetKeyName(2, "Language16x16.bmp");
            this.images.Images.SetKeyName(3, "UDA16x16.bmp");
            this.images.Images.SetKeyName(4, "Advanced16x16.bmp");
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.tabControlMain);
            this.panelMain.Controls.Add(this.nodeAPPSTR);
            this.panelMain.Size = new System.Drawing.Size(636, 378);
            // 
            // nodeAPPSTR
            // 
            this.nodeAPPSTR.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.nodeAPPSTR.AutoSize = false;
            this.nodeAPPSTR.DropDownArrows = true;
            this.nodeAPPSTR.Location = new System.Drawing.Point(0, 0);
            this.nodeAPPSTR.Name = "nodeAPPSTR";
            this.nodeAPPSTR.RowsetTreeDefNodeHandler = null;
            this.nodeAPPSTR.ShowToolTips = true;
            this.nodeAPPSTR.Size = new System.Drawing.Size(636, 28);
            this.nodeAPPSTR.TabIndex = 0;
            this.nodeAPPSTR.TextAlign = System.Windows.Forms.ToolBarTextAlign.Right;
            this.nodeAPPSTR.ToolBarButtonSize = DalteRia.Framework.Window.RowsetTreeDefNodeToolbar.ToolBarSize.Normal;
            // 
            // tabPageLang
            // 
            this.tabPageLang.AutoScroll = true;
            this.tabPageLang.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageLang.Controls.Add(this.btnEditor);
            this.tabPageLang.Controls.Add(this.btnAdminReplace);
            this.tabPageLang.Controls.Add(this.btnReplace);
            this.tabPageLang.Controls.Add(this.btnFind);
            this.tabPageLang.Controls.Add(this.nodeAPPSTRLANG);
            this.tabPageLang.Controls.Add(this.fldLANGLIST);
            this.tabPageLang.Controls.Add(this.staLANGUE);
            this.tabPageLang.Controls.Add(this.staLinkSTRDESC);
            this.tabPageLang.Controls.Add(this.fldSTRDESC);
            this.tabPageLang.ImageIndex = 2;
            this.tabPageLang.Location = new System.Drawing.Point(4, 23);
            this.tabPageLang.Name = "tabPageLang";
            this.tabPageLang.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageLang.Size = new System.Drawing.Size(628, 323);
            this.tabPageLang.TabIndex = 1;
            this.tabPageLang.Text = "Language";
            // 
            // btnEditor
            // 
            this.btnEditor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEditor.Image = ((System.Drawing.Image)(resources.GetObject("btnEditor.Image")));
            this.btnEditor.Location = new System.Drawing.Point(590, 123);
            this.btnEditor.Name = "btnEditor";
            this.btnEditor.Size = new System.Drawing.Size(29, 22);
            this.btnEditor.TabIndex = 8;
            this.btnEditor.Click += new System.EventHandler(this.btnEditor_Click);
            // 
            // btnAdminReplace
            // 
            this.btnAdminReplace.AutoSize = true;
            this.btnAdminReplace.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.btnAdminReplace.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(237)))));
            this.btnAdminReplace.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(237)))));
            this.btnAdminReplace.Image = ((System.Drawing.Image)(resources.GetObject("btnAdminReplace.Image")));
            this.btnAdminReplace.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAdminReplace.Location = new System.Drawing.Point(332, 86);
            this.btnAdminReplace.Name = "btnAdminReplace";
            this.btnAdminReplace.Size = new System.Drawing.Size(203, 25);
            this.btnAdminReplace.TabIndex = 5;
            this.btnAdminReplace.Text = "Administrative Replace...";
            this.btnAdminReplace.UseVisualStyleBackColor = true;
            this.btnAdminReplace.Visible = false;
            // 
            // btnReplace
            // 
            this.btnReplace.AutoSize = true;
            this.btnReplace.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.btnReplace.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(237)))));
            this.btnReplace.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(237)))));
            this.btnReplace.Image = ((System.Drawing.Image)(resources.GetObject("btnReplace.Image")));
            this.btnReplace.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnReplace.Location = new System.Drawing.Point(332, 59);
            this.btnReplace.Name = "btnReplace";
            this.btnReplace.Size = new System.Drawing.Size(203, 25);
            this.btnReplace.TabIndex = 4;
            this.btnReplace.Text = "Global Replace...";
            this.btnReplace.UseVisualStyleBackColor = true;
            // 
            // btnFind
            // 
            this.btnFind.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.btnFind.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(237)))));
            this.btnFind.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(237)))));
            this.btnFind.Image = ((System.Drawing.Image)(resources.GetObject("btnFind.Image")));
            this.btnFind.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnFind.Location = new System.Drawing.Point(332, 32);
            this.btnFind.Name = "btnFind";
            this.btnFind.Size = new System.Drawing.Size(203, 25);
            this.btnFind.TabIndex = 3;
            this.btnFind.Text = "Global Find...";
            this.btnFind.UseVisualStyleBackColor = true;
            // 
            // nodeAPPSTRLANG
            // 
            this.nodeAPPSTRLANG.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.nodeAPPSTRLANG.AutoSize = false;
            this.nodeAPPSTRLANG.Divider = false;
            this.nodeAPPSTRLANG.DropDownArrows = true;
            this.nodeAPPSTRLANG.Location = new System.Drawing.Point(3, 3);
            this.nodeAPPSTRLANG.Name = "nodeAPPSTRLANG";
            this.nodeAPPSTRLANG.RowsetTreeDefNodeHandler = null;
            this.nodeAPPSTRLANG.ShowToolTips = true;
            this.nodeAPPSTRLANG.Size = new System.Drawing.Size(622, 24);
            this.nodeAPPSTRLANG.TabIndex = 0;
            this.nodeAPPSTRLANG.TextAlign = System.Windows.Forms.ToolBarTextAlign.Right;
            this.nodeAPPSTRLANG.ToolBarButtonSize = DalteRia.Framework.Window.RowsetTreeDefNodeToolbar.ToolBarSize.Normal;
            // 
            // fldLANGLIST
            // 
            this.fldLANGLIST.BackColor = System.Drawing.SystemColors.Window;
            this.fldLANGLIST.ControlType = DalteRia.CtlType.ChoiceList;
            this.fldLANGLIST.DropDownWidth = 96;
            this.fldLANGLIST.FieldName = "DEFINEDLANGLIST";
            this.fldLANGLIST.Location = new System.Drawing.Point(154, 32);
            this.fldLANGLIST.Name = "fldLANGLIST";
            this.fldLANGLIST.RowsetName = "APPSTR";
            this.fldLANGLIST.Size = new System.Drawing.Size(172, 88);
            this.fldLANGLIST.TabIndex = 2;
            // 
            // staLANGUE
            // 
            this.staLANGUE.AtomType = DalteRia.AtomType.UNKNOWN;
            this.staLANGUE.ControlType = DalteRia.CtlType.Edit;
            this.staLANGUE.FieldName = "DEFINEDLANGLIST";
            this.staLANGUE.Location = new System.Drawing.Point(8, 32);
            this.staLANGUE.Name = "staLANGUE";
            this.staLANGUE.Prefix = false;
            this.staLANGUE.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.ReadOnly;
            this.staLANGUE.RowsetName = "APPSTR";
            this.staLANGUE.Size = new System.Drawing.Size(96, 16);
            this.staLANGUE.TabIndex = 1;
            this.staLANGUE.TabStop = false;
            this.staLANGUE.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // staLinkSTRDESC
            // 
            this.staLinkSTRDESC.BindVisible = true;
            this.staLinkSTRDESC.FieldFullName = new DalteRia.Toolkit.FldFullName("APPSTRLANG", "STRDESC");
            this.staLinkSTRDESC.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.staLinkSTRDESC.Location = new System.Drawing.Point(8, 123);
            this.staLinkSTRDESC.Name = "staLinkSTRDESC";
            this.staLinkSTRDESC.RequiredMode = DalteRia.Toolkit.Window.FldLabel.RequiredModeE.ReadOnly;
            this.staLinkSTRDESC.Size = new System.Drawing.Size(96, 16);
            this.staLinkSTRDESC.TabIndex = 6;
            this.staLinkSTRDESC.TabStop = true;
            this.staLinkSTRDESC.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnLinkClicked);
            // 
            // fldSTRDESC
            // 
            this.fldSTRDESC.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldSTRDESC.AutoHScroll = false;
            this.fldSTRDESC.AutoVScroll = true;
            this.fldSTRDESC.BackColor = System.Drawing.SystemColors.Window;
            this.fldSTRDESC.DropDownWidth = 500;
            this.fldSTRDESC.FieldName = "STRDESC";
            this.fldSTRDESC.HideSelection = false;
            this.fldSTRDESC.Location = new System.Drawing.Point(154, 123);
            this.fldSTRDESC.Multiline = true;
            this.fldSTRDESC.Name = "fldSTRDESC";
            this.fldSTRDESC.RowsetName = "APPSTRLANG";
            this.fldSTRDESC.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.fldSTRDESC.Size = new System.Drawing.Size(430, 177);
            this.fldSTRDESC.TabIndex = 7;
            // 
            // tabPageDef
            // 
            this.tabPageDef.AutoScroll = true;
            this.tabPageDef.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageDef.Controls.Add(this.staLinkMODNAME);
            this.tabPageDef.Controls.Add(this.staLinkAPPSYSTNAME);
            this.tabPageDef.Controls.Add(this.fldAPPSYSTNAME);
            this.tabPageDef.Controls.Add(this.staLinkSECTFULLPATH);
            this.tabPageDef.Controls.Add(this.fldMODNAME);
            this.tabPageDef.Controls.Add(this.fldSTRNAMECASE);
            this.tabPageDef.Controls.Add(this.staSTRNAMECASE);
            this.tabPageDef.Controls.Add(this.fldSECTFULLPATH);
            this.tabPageDef.ImageIndex = 0;
            this.tabPageDef.Location = new System.Drawing.Point(4, 23);
            this.tabPageDef.Name = "tabPageDef";
            this.tabPageDef.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageDef.Size = new System.Drawing.Size(628, 323);
            this.tabPageDef.TabIndex = 0;
            this.tabPageDef.Text = "Definition";
            // 
            // staLinkMODNAME
            // 
            this.staLinkMODNAME.BindVisible = true;
            this.staLinkMODNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("APPSTR", "MODNAME");
            this.staLinkMODNAME.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.staLinkMODNAME.Location = new System.Drawing.Point(8, 90);
            this.staLinkMODNAME.Name = "staLinkMODNAME";
            this.staLinkMODNAME.RequiredMode = DalteRia.Toolkit.Window.FldLabel.RequiredModeE.ReadOnly;
            this.staLinkMODNAME.Size = new System.Drawing.Size(96, 16);
            this.staLinkMODNAME.TabIndex = 4;
            this.staLinkMODNAME.TabStop = true;
            this.staLinkMODNAME.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnLinkClicked);
            // 
            // staLinkAPPSYSTNAME
            // 
            this.staLinkAPPSYSTNAME.BindVisible = true;
            this.staLinkAPPSYSTNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("APPSTR", "APPSYSTNAME");
            this.staLinkAPPSYSTNAME.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.staLinkAPPSYSTNAME.Location = new System.Drawing.Point(8, 35);
            this.staLinkAPPSYSTNAME.Name = "staLinkAPPSYSTNAME";
            this.staLinkAPPSYSTNAME.RequiredMode = DalteRia.Toolkit.Window.FldLabel.RequiredModeE.ReadOnly;
            this.staLinkAPPSYSTNAME.Size = new System.Drawing.Size(96, 16);
            this.staLinkAPPSYSTNAME.TabIndex = 0;
            this.staLinkAPPSYSTNAME.TabStop = true;
            this.staLinkAPPSYSTNAME.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnLinkClicked);
            // 
            // fldAPPSYSTNAME
            // 
            this.fldAPPSYSTNAME.BackColor = System.Drawing.SystemColors.Window;
            this.fldAPPSYSTNAME.DropDownWidth = 200;
            this.fldAPPSYSTNAME.FieldName = "APPSYSTNAME";
            this.fldAPPSYSTNAME.Location = new System.Drawing.Point(109, 32);
            this.fldAPPSYSTNAME.Name = "fldAPPSYSTNAME";
            this.fldAPPSYSTNAME.RowsetName = "APPSTR";
            this.fldAPPSYSTNAME.Size = new System.Drawing.Size(268, 22);
            this.fldAPPSYSTNAME.TabIndex = 1;
            this.fldAPPSYSTNAME.TabStop = false;
            // 
            // staLinkSECTFULLPATH
            // 
            this.staLinkSECTFULLPATH.BindVisible = true;
            this.staLinkSECTFULLPATH.FieldFullName = new DalteRia.Toolkit.FldFullName("APPSTR", "SECTFULLPATH");
            this.staLinkSECTFULLPATH.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.staLinkSECTFULLPATH.Location = new System.Drawing.Point(8, 64);
            this.staLinkSECTFULLPATH.Name = "staLinkSECTFULLPATH";
            this.staLinkSECTFULLPATH.RequiredMode = DalteRia.Toolkit.Window.FldLabel.RequiredModeE.ReadOnly;
            this.staLinkSECTFULLPATH.Size = new System.Drawing.Size(96, 16);
            this.staLinkSECTFULLPATH.TabIndex = 2;
            this.staLinkSECTFULLPATH.TabStop = true;
            this.staLinkSECTFULLPATH.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnLinkClicked);
            // 
            // fldMODNAME
            // 
            this.fldMODNAME.BackColor = System.Drawing.SystemColors.Window;
            this.fldMODNAME.DropDownWidth = 200;
            this.fldMODNAME.FieldName = "MODNAME";
            this.fldMODNAME.Location = new System.Drawing.Point(109, 90);
            this.fldMODNAME.Name = "fldMODNAME";
            this.fldMODNAME.RowsetName = "APPSTR";
            this.fldMODNAME.Size = new System.Drawing.Size(268, 22);
            this.fldMODNAME.TabIndex = 5;
            this.fldMODNAME.TabStop = false;
            // 
            // fldSTRNAMECASE
            // 
            this.fldSTRNAMECASE.BackColor = System.Drawing.SystemColors.Window;
            this.fldSTRNAMECASE.DropDownWidth = 300;
            this.fldSTRNAMECASE.FieldName = "STRNAMECASE";
            this.fldSTRNAMECASE.Location = new System.Drawing.Point(109, 119);
            this.fldSTRNAMECASE.Name = "fldSTRNAMECASE";
            this.fldSTRNAMECASE.RowsetName = "APPSTR";
            this.fldSTRNAMECASE.Size = new System.Drawing.Size(268, 22);
            this.fldSTRNAMECASE.TabIndex = 7;
            this.fldSTRNAMECASE.TabStop = false;
            // 
            // staSTRNAMECASE
            // 
            this.staSTRNAMECASE.AtomType = DalteRia.AtomType.UNKNOWN;
            this.staSTRNAMECASE.ControlType = DalteRia.CtlType.Edit;
            this.staSTRNAMECASE.FieldName = "STRNAMECASE";
            this.staSTRNAMECASE.Location = new System.Drawing.Point(11, 119);
            this.staSTRNAMECASE.Name = "staSTRNAMECASE";
            this.staSTRNAMECASE.Prefix = false;
            this.staSTRNAMECASE.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.Mandatory;
            this.staSTRNAMECASE.RowsetName = "APPSTR";
            this.staSTRNAMECASE.Size = new System.Drawing.Size(96, 16);
            this.staSTRNAMECASE.TabIndex = 6;
            this.staSTRNAMECASE.TabStop = false;
            this.staSTRNAMECASE.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // fldSECTFULLPATH
            // 
            this.fldSECTFULLPATH.BackColor = System.Drawing.SystemColors.Window;
            this.fldSECTFULLPATH.DropDownWidth = 500;
            this.fldSECTFULLPATH.FieldName = "SECTFULLPATH";
            this.fldSECTFULLPATH.Location = new System.Drawing.Point(109, 61);
            this.fldSECTFULLPATH.Name = "fldSECTFULLPATH";
            this.fldSECTFULLPATH.RowsetName = "APPSTR";
            this.fldSECTFULLPATH.Size = new System.Drawing.Size(500, 22);
            this.fldSECTFULLPATH.TabIndex = 3;
            this.fldSECTFULLPATH.TabStop = false;
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabPageDef);
            this.tabControlMain.Controls.Add(this.tabPageLang);
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.ImageList = this.images;
            this.tabControlMain.Location = new System.Drawing.Point(0, 28);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Size = new System.Drawing.Size(636, 350);
            this.tabControlMain.TabIndex = 1;
            // 
            // frmRepEditorChildMessage
            // 
            this.ClientSize = new System.Drawing.Size(636, 378);
            this.Name = "frmRepEditorChildMessage";
            this.Text = "";
            this.panelMain.ResumeLayout(false);
            this.tabPageLang.ResumeLayout(false);
            this.tabPageLang.PerformLayout();
            this.tabPageDef.ResumeLayout(false);
            this.tabControlMain.ResumeLayout(false);
            this.ResumeLayout(false);
	}
}

}
