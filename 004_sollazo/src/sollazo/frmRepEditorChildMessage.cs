/*
 * Implements the repository editor child form for message and error-message atoms: a Definition
 * tab holds system, section, module and case-sensitive name, and a Language tab holds one
 * description line per language. The constructor binds the rowset tree to a RepAtomMessage with
 * VCS tracking and a language handler. PostInitV then adds VCS menu entries, a language undelete
 * button and command triggers to the shared parent editor, and Dispose removes the menu entries
 * and commands again. AfterOpenV loads the system's languages, fills new atoms from the selection
 * buffer and sets control state. SetReadOnlyState and RefreshVCSStateLang together lock editing
 * while the whole message or the current language is VCS-deleted.
 */
namespace sollazo
{
  using System;
  using System.Data;
  using System.Collections;
  using System.ComponentModel;
  using System.Drawing;
  using System.Windows.Forms;
  using sollazo;
  using DevComponents.DotNetBar;
  using DalteRia;
  using DalteRia.Toolkit;
  using DalteRia.Toolkit.Window;
  using DalteRia.Toolkit.Window.Ext;
  using DalteRia.Framework.Window;
    
  public sealed class frmRepEditorChildMessage : frmRepEditorChild
  { 
    private const string CMD_VCS_ROOT = "miVCS";
    private const string CMD_VCS_UNDELETE = "miVCSUndelete";
    private const string CMD_VCS_UNDELETE_LG = "tbVCSUndelete";
    /// <summary>
    /// Inserts one APPSTR row by mixing parameters from the message atom and from its language
    /// line; PostInitV sets it as the insert command of the APPSTRATOMLANG node.
    /// </summary>
    private const string m_strInsertSqlCmd = "INSERT INTO APPSTR (APPSYSTNAME,SECTFULLPATH,MODNAME,STRNAME,STRTYPE,LANGUE,STRDESC,STRNAMECASE) VALUES (:APPSTRATOM.APPSYSTNAME,:APPSTRATOM.SECTFULLPATH,:APPSTRATOM.MODNAME,:APPSTRATOM.STRNAME,:APPSTRATOM.STRTYPE,:APPSTRATOMLANG.LANGUE,:APPSTRATOMLANG.STRDESC,:APPSTRATOM.STRNAMECASE)";

    public frmRepEditorChildMessage()
    {
      InitializeComponent();
      // Index 1 is tabPageLang, because InitializeComponent adds tabPageDef first, so the form
      // opens on the Language tab.
      tabControlMain.SelectedIndex = 1;
    }
    public frmRepEditorChildMessage(DalteRia.Application app, DalteRia.Framework.Window.Ext.frmBaseSBEditor repEditor,
      ISelectionBufferUI selectionBufferUI, DalteRia.UDA.frmUserDefAttr frmUserDefAttr, 
      Rowset rsSelectionBuffer, RepEditorChildTypeE eType):
      base(app, repEditor, selectionBufferUI, frmUserDefAttr, rsSelectionBuffer, "MESSAGE", eType, 
      (eType == RepEditorChildTypeE.RE_ERROR) ? "txtfrmRepError" : "txtfrmRepMessage")
    {
      // Set before the base-dependent setup below, since the error or message choice drives the
      // VCS atom type, the form name and the editor button.
      m_eType = eType;
      InitializeComponent();
      tabControlMain.SelectedIndex = 1;

      // VCS init.

      m_atomMessage = (RepAtomMessage)RowsetTree;
      // The rowset tree is the message atom, so the VCS attachment and the language handler below
      // act on the same rowsets the form edits.
      m_atomMessage.AttachVCS(StudioVCS, 
        (eType == RepEditorChildTypeE.RE_ERROR) ? 
        AtomType.ErrorMessage : AtomType.Message);

      // Toolbar
      InitSystemToolbarv(this.nodeAPPSTR.Items);
      // The language toolbar gets its own node handler built from the APPSTRATOMLANG definition
      // node; Dispose disposes this handler.
      nodeAPPSTRLANG.RowsetTreeDefNodeHandler = new RowsetTreeDefNodeHandler(RowsetTreeDefFramework, RowsetTree.RowsetTreeDef.FindNode("APPSTRATOMLANG"), true);
      // Starts empty for the current system; ReadSystemLangv fills it once a system name is known.
      m_lstSystemLang = m_app.CreateChoiceList(ChoiceType.RepDBDefinitionSystemLang);
      m_langHandler = new SCMultiLangHandler(m_app, nodeAPPSTRLANG.RowsetTreeDefNodeHandler, fldLANGLIST, m_lstSystemLang);
      // Each language selection re-runs RefreshVCSStateLang, so the edit rights follow the VCS
      // state of the newly selected language.
      m_langHandler.LanguageSelected += new System.EventHandler(OnLanguageSelected);
      m_atomMessage.LanguageHandler = m_langHandler;

      if (eType == RepEditorChildTypeE.RE_ERROR)
      {
        this.Name = "frmRepEditorChildError";
        this.Text = "";

        // Error forms never show the description editor button; EditorFldConfChgEventHandler only
        // changes its visibility for RE_MESSAGE, so it stays hidden.
        this.btnEditor.Visible = false;
      }

			// Unsubscribed in Dispose so the field configuration does not keep calling back into a
			// disposed form.
			EditorFieldConfiguration.FieldConfChangeEventHandler += new EventHandler<FieldConfChangeEventArgs>(EditorFldConfChgEventHandler); 
    }

    protected override void Dispose(bool bDisposing)
    {
      // Read before the disposal below so the language node handler can still be disposed after
      // the other parts are released.
      RowsetTreeDefNodeHandler rtdNode = nodeAPPSTRLANG.RowsetTreeDefNodeHandler;

      if (bDisposing)
      {
				if (EditorFieldConfiguration != null)
				{
					EditorFieldConfiguration.FieldConfChangeEventHandler -= new EventHandler<FieldConfChangeEventArgs>(EditorFldConfChgEventHandler); 
				}

        // Removes the VCS menu and commands that PostInitV added to the parent editor, which
        // outlives this child form.
        if (m_repEditor != null)
        {
          Bar mainBar = m_repEditor.MainBar.Bars["mnuMain"];
          ButtonItem miTools = (ButtonItem)mainBar.Items["miTools"];

          miTools.SubItems.Remove(CMD_VCS_ROOT);

          m_repEditor.m_cmdHolder.RemoveCmd(CMD_VCS_ROOT);
          m_repEditor.m_cmdHolder.RemoveCmd(CMD_VCS_UNDELETE);
        }
        if (m_langHandler != null)
        {
          m_langHandler.LanguageSelected -= new System.EventHandler(OnLanguageSelected);
          m_langHandler.Dispose();
          m_langHandler = null;
        }

        if (rtdNode != null)
        {
          rtdNode.Dispose();
          rtdNode = null;
        }

        if( components != null )
          components.Dispose();
      }
      base.Dispose( bDisposing );
    }

    // Post Init
    public override void PostInitV()
    {
      base.PostInitV();
      // The message node uses the framework handler, while the language node keeps the handler
      // made in the constructor.
      nodeAPPSTR.RowsetTreeDefNodeHandler = RowsetTreeDefFramework;
      // a language line is written with the message's section and case-sensitive name
      RowsetTree.RowsetTreeDef.FindNode("APPSTRATOMLANG").InsertSqlCommand = m_strInsertSqlCmd;

      RowsetTreeDefNodeHandler rtdNode;
      Bar mainBar;
      ButtonItem itemTool, itemVCS, itemVCSUndelete;
      ToolStripButton tsUndelete;

      // The key "Undelete" is the one InitializeComponent gives to image 5.
      Image imgUndelete = images.Images["Undelete"];

      rtdNode = nodeAPPSTRLANG.RowsetTreeDefNodeHandler;
      ContextMenuBar cmdBarMgr = m_repEditor.BaseContextMenu;

      mainBar = m_repEditor.MainBar.Bars["mnuMain"];

      itemTool = (ButtonItem)mainBar.Items["miTools"];

      itemVCS = new ButtonItem(CMD_VCS_ROOT, m_txtTranslator.GetItemText(CMD_VCS_ROOT, "Text"));
      itemVCS.BeginGroup = true;
      itemVCS.ImageIndex = 63;
      itemVCS.DisabledImageIndex = 64;

      itemVCSUndelete = new ButtonItem(CMD_VCS_UNDELETE, m_txtTranslator.GetItemText(CMD_VCS_UNDELETE, "Text"));
      itemVCSUndelete.Image = imgUndelete;
      itemVCS.SubItems.Add(itemVCSUndelete);

      // Add it to the tool bar.
      itemTool.SubItems.Add(itemVCS);

      //-------------------------------------------------
      // ToolBar :
      //-------------------------------------------------
      tsUndelete = new ToolStripButton();
      tsUndelete.ToolTipText = m_txtTranslator.GetItemText("tbUndelete.Tooltip");
      // The image is appended, so its index is the last one in the list, which is read on the next
      // line.
      nodeAPPSTRLANG.ImageList.Images.Add("Undelete", imgUndelete);
      tsUndelete.ImageIndex = nodeAPPSTRLANG.ImageList.Images.Count - 1;
      // Puts the button directly after butDelete; if IndexOfKey returns -1 for a missing key, the
      // button goes to position 0.
      nodeAPPSTRLANG.Items.Insert((nodeAPPSTRLANG.Items.IndexOfKey("butDelete") + 1), tsUndelete);

      // CMD
      m_repEditor.m_cmdHolder.AddCmd(CMD_VCS_ROOT, null, CmdHolder.CmdStateE.CMD_ENABLED);
      // Starts visible; SetReadOnlyState then switches it between enabled and disabled according
      // to the message's VCS deleted state.
      m_repEditor.m_cmdHolder.AddCmd(CMD_VCS_UNDELETE, new CmdHolder.OnCommand(CmdVCSUndelete), CmdHolder.CmdStateE.CMD_VISIBLE);

      // Registered on the language node's own command holder, not the parent's, so its state
      // follows the language toolbar and it starts hidden.
      rtdNode.CommandHolder.AddCmd(CMD_VCS_UNDELETE_LG, new CmdHolder.OnCommand(CmdVCSUndeleteLang), CmdHolder.CmdStateE.CMD_HIDDEN);

      // Trigger
      m_repEditor.m_cmdHolder.AddTrigger(null, CMD_FIND, new object[] { btnFind });
      // Triggers bind each command name to its control, so a later SetCmdState on the name updates
      // the bound button or menu item.
      m_repEditor.m_cmdHolder.AddTrigger(null, CMD_REPLACE, new object[] { btnReplace });
      m_repEditor.m_cmdHolder.AddTrigger(null, CMD_ADMINREPLACE, new object[] { btnAdminReplace });
      m_repEditor.m_cmdHolder.AddTrigger(null, CMD_VCS_ROOT, new object[] { itemVCS });
      m_repEditor.m_cmdHolder.AddTrigger(null, CMD_VCS_UNDELETE, new object[] { itemVCSUndelete });

      rtdNode.CommandHolder.AddTrigger(null, CMD_VCS_UNDELETE_LG, new object[] { tsUndelete });
    }

    /// <summary>
    /// Positions the language rowset on the language named in the parent editor's where-clause
    /// keys, if any.
    /// </summary>
    private void SelectLanguage()
    {
      RCAtomMessageLanguage rsLang = m_atomMessage.rsAtomMessageLanguage;
      if (rsLang != null)
      {
        // Set more filters in where clause of select language tab if provided
        string rowsetName = rsLang.RowsetDef.TableName;
        string language = rsLang.fldLANGUE.FieldDef.Name;
        // The key joins table and field with a dot; for a table APPSTRATOMLANG and field LANGUE it
        // would be "APPSTRATOMLANG.LANGUE".
        string sKey = rowsetName + "." + language;
        Hashtable whereClauseKey = m_repEditor.WhereClauseKey;
        if ( (whereClauseKey != null) && whereClauseKey.ContainsKey(sKey) )
        {
          string sValue = (string)whereClauseKey[sKey];
          rsLang.FindValue(false, new object[] { language, sValue } );
        }
      }
    }
    // Read current line, position all system
    public override void AfterOpenV(OpenItemModeE eMode)
    {
      bool bEnable;

      // Runs first so m_lstSystemLang matches the atom's system before
      // AddMandatorySystemLangToAtomv uses it.
      ReadSystemLangv();
      SelectLanguage();

      FieldDef fldAPPSTRATOMStrType = m_app.FieldDef("APPSTRATOM", "STRTYPE");
      FieldDef fldAPPSTRATOMStrName = m_app.FieldDef("APPSTRATOM", "STRNAME");
      FieldDef fldSBStrNameCase = this.SelectionBufferRowset.RowsetDef.FieldDefs["STRNAMECASE"];

      switch (eMode)
      {
        case OpenItemModeE.ITEM_OPEN_MODE_INSERT_START:
          //-- Auto-populate APPSTRATOM from Selection Buffer
          AddMandatorySystemLangToAtomv();

          fldSTRNAMECASE.FieldDef.Value = fldSBStrNameCase.Value;
          // STRNAME is the upper-case form of the case-sensitive name; for example "MsgHello"
          // becomes "MSGHELLO".
          fldAPPSTRATOMStrName.Value = fldSTRNAMECASE.FieldDef.Value.ToUpper();
          fldAPPSTRATOMStrType.Value = (m_iType == 12) ? "3" : "2";
          Rowset rsLang = nodeAPPSTRLANG.RowsetTreeDefNodeHandler.Rowset;
          break;

        case OpenItemModeE.ITEM_OPEN_MODE_INSERT_COPY:
          // A copy keeps the copied language lines, so only the name and type are refilled from
          // the selection buffer.
          fldSTRNAMECASE.FieldDef.Value = fldSBStrNameCase.Value;
          fldAPPSTRATOMStrName.Value = fldSTRNAMECASE.FieldDef.Value.ToUpper();
          fldAPPSTRATOMStrType.Value = (m_iType == 12) ? "3" : "2";
          break;

        case OpenItemModeE.ITEM_OPEN_MODE_EDIT:
          // Make sure the STRNAMECASE value is right
          RCAtomMessage rtMessage = m_atomMessage.rsAtomMessage;
          // Edited atoms get their case-sensitive name brought into line with STRNAME before the
          // form shows it.
          SCUtil.EnsureCaseSensitiveName(
            rtMessage.fldSTRNAMECASE, rtMessage.fldSTRNAME);
          break;
      }

      //-- Position on Languages.
      if (nodeAPPSTRLANG.RowsetTreeDefNodeHandler.Rowset != null)
      {
        m_langHandler.BuildLangList();
      }

      // Links and the editor button stay disabled until a message line exists.
      bEnable = (m_atomMessage.rsAtomMessage.LineCount != 0);
      SCUtil.EnableControl(
        bEnable, this.staLinkAPPSYSTNAME, this.staLinkSECTFULLPATH, 
        this.staLinkMODNAME, this.staLinkSTRDESC, this.btnEditor);

      base.AfterOpenV(eMode);

      // Runs after the base open processing so the state of the current language is applied on top
      // of it.
      RefreshVCSStateLang();
    }

    // ROW state, set cmd, rowset etc
    protected override void EnforceSecurity()
    {
      SCBarCmdHolder cmdHolder = m_repEditor.m_cmdHolder;

      bool bLine = (m_atomMessage.rsAtomMessage.LineCount > 0);
      // The VCS menu is hidden when the system is not under VCS; otherwise it is enabled only
      // while a message line is loaded.
      if (StudioVCS.IsVCSControlled(GetSystemFromEditor()))
      {
        cmdHolder.SetCmdState(CMD_VCS_ROOT, bLine ? CmdHolder.CmdStateE.CMD_ENABLED : CmdHolder.CmdStateE.CMD_DISABLED);
      }
      else
        cmdHolder.SetCmdState(CMD_VCS_ROOT, CmdHolder.CmdStateE.CMD_HIDDEN);
      base.EnforceSecurity();
    }
    // Enable/Disable controls

    protected override void SetReadOnlyState(bool bEnabled)
    {
      base.SetReadOnlyState(bEnabled);

      // A VCS-deleted message is read-only even when the editor allows editing; only the undelete
      // command stays usable.
      bool bDeleted = m_atomMessage.IsVCSDeleted;

      // Give more permission for editor than VCS.
      if (bEnabled)
      {
        if (bDeleted)
          bEnabled = false;
      }

      SCBarCmdHolder cmdHolder = m_repEditor.m_cmdHolder;

      RowsetTreeDefNodeHandler nodeHdr = this.nodeAPPSTRLANG.RowsetTreeDefNodeHandler;
      CmdHolder cmdLgH = nodeHdr.CommandHolder;

      // The same allow value is applied to update, insert and delete on both the message handler
      // and the language node.
      sdAllow eModify = bEnabled ? sdAllow.ALLOW_TRUE : sdAllow.NOT_ALLOWED;

      ((RowsetTreeDefNodeHandler)this.RowsetTreeDefFramework).AllowUpdate = eModify;
      nodeHdr.AllowUpdate = eModify;
      ((RowsetTreeDefNodeHandler)this.RowsetTreeDefFramework).AllowInsert = eModify;
      nodeHdr.AllowInsert = eModify;
      ((RowsetTreeDefNodeHandler)this.RowsetTreeDefFramework).AllowDelete = eModify;
      nodeHdr.AllowDelete = eModify;

      // The description link needs both edit rights and a loaded message line; the editor button
      // mirrors it.
      this.staLinkSTRDESC.Enabled = bEnabled && (this.m_atomMessage.rsAtomMessage.LineCount != 0);
      this.btnEditor.Enabled = staLinkSTRDESC.Enabled;

      cmdHolder.SetCmdState(CMD_VCS_UNDELETE, bDeleted ? CmdHolder.CmdStateE.CMD_ENABLED : CmdHolder.CmdStateE.CMD_DISABLED);
      // Under VCS the language undelete starts disabled; RefreshVCSStateLang enables it when the
      // current language is deleted.
      cmdLgH.SetCmdState(CMD_VCS_UNDELETE_LG, StudioVCS.IsVCSControlled(GetSystemFromEditor()) ? CmdHolder.CmdStateE.CMD_DISABLED : CmdHolder.CmdStateE.CMD_HIDDEN);
    }

    private void CmdVCSUndelete()
    {
      // A failed undelete raises an ApplicationException rather than returning a status.
      if (!m_atomMessage.VCSUndelete())
      {
        throw new ApplicationException("Unable to undelete the message from VCS!");
      }
    }

    private void CmdVCSUndeleteLang()
    {
      if (!m_atomMessage.VCSUndeleteCurrentLang())
      {
        throw new ApplicationException("Unable to undelete the current language for the message from VCS!");
      }
      // Re-applies the language state only after a successful undelete, since a failure throws
      // before this line.
      RefreshVCSStateLang();
    }

    // If system is changed, update system language name array
    private void ReadSystemLangv()
    {
      FieldDef fldSys = this.fldAPPSYSTNAME.FieldDef;

      // Reloads only when the system name has changed, is not empty and GetSystemLang succeeds;
      // the name is cached only on success, so a failed load is tried again on the next call.
      if(m_strLangSystemName != fldSys.Value && fldSys.Value != "" &&
        SCUtil.GetSystemLang(fldSys.Value, m_lstSystemLang) == true)
      {
        m_strLangSystemName = fldSys.Value;
      }
    }

    private void AddMandatorySystemLangToAtomv()
    {
      Rowset rs = nodeAPPSTRLANG.RowsetTreeDefNodeHandler.Rowset;
      FieldDef fld = rs.RowsetDef.FieldDefs["LANGUE"];
      for(int i = 0;i < this.m_lstSystemLang.Count; i++)
      {
        rs.AddBlankLine(true);
        fld.Value = (string)m_lstSystemLang.GetValue(i);
      }
      // With no system languages no line is added and no selection is made.
      if(rs.LineCount > 0)
        rs.SelectLine(0);
    }

    public override bool AskForPrimaryKeyB(Rowset rs)
    {
      bool bOK = false;
      AtomType iType;
      string sTitleID = "";

      // Only RE_ERROR maps to ErrorMessage; RE_MESSAGE and RE_SQL both use Message, and only the
      // dialog title differs.
      iType = (this.m_eType == RepEditorChildTypeE.RE_ERROR) ? AtomType.ErrorMessage : AtomType.Message;

      switch (this.m_eType)
      {
        case RepEditorChildTypeE.RE_MESSAGE:
          sTitleID = "TITLE_NEW_MESSAGE"; break;
        case RepEditorChildTypeE.RE_ERROR:
          sTitleID = "TITLE_NEW_ERROR"; break;
        case RepEditorChildTypeE.RE_SQL:
          sTitleID = "TITLE_NEW_SQL"; break;
      }

      using(frmRepEditorChildAtomPK frm = new frmRepEditorChildAtomPK(rs, iType, sTitleID))
      {
        
        // Returns true only when the key dialog ends with OK; the dialog is disposed in either
        // case.
        if(frm.ShowDialog(this.m_repEditor) == DialogResult.OK)
          bOK = true;
      }
      return bOK;
    }
    protected override void OnAfterExecuteCmd(object sender, 
      RowsetTreeDefNodeHandler.ExecuteCmdEventArgs e)
    {
      base.OnAfterExecuteCmd(sender, e);
      // Inserts and selection changes rebuild the language list; deletes and undeletes refresh the
      // per-language VCS state.
      if ((e.Cmd == sdToolbarCmd.CMD_INSERT) || (e.Cmd == sdToolbarCmd.TBC_ELN_SELCHANGED))
        m_langHandler.BuildLangList();

      if ((e.Cmd == sdToolbarCmd.TBC_ELN_UNDELETED) || (e.Cmd == sdToolbarCmd.sdDELETE_LINE))
        RefreshVCSStateLang();
    }
    public override bool BeforeSaveB()
    {
      bool bOK = true;
      // The message-specific checks run only after the base checks pass.
      bOK = base.BeforeSaveB();
            
      if (bOK)
      {
        RCAtomMessage rsAtomMessage = m_atomMessage.rsAtomMessage;
        LineState ls = rsAtomMessage.LineState;

        if (ls == LineState.LineStateDeleted)
        {
          // A line marked deleted is validated for deletion; any other line first gets its
          // case-sensitive name made consistent and is then validated for saving.
          bOK = m_atomMessage.ValidateBeforeDelete();
        }
        else
        {
          SCUtil.EnsureCaseSensitiveName(
            rsAtomMessage.fldSTRNAMECASE, rsAtomMessage.fldSTRNAME);
          bOK = m_atomMessage.ValidateBeforeSave();
        }
      }

      return bOK;
    }

    private void OnLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      FldLinkLabel lnkLabel = sender as FldLinkLabel;
      if (lnkLabel != null)
      {
        switch (lnkLabel.FieldName)
        {
          case "APPSYSTNAME":
            frmSingleRepEditor.ShowSystemDialog(this.m_repEditor,
              this.m_repEditor,
              this.fldAPPSYSTNAME.FieldDef.Value);
            // After the system dialog, the language list is reloaded only if the system name has
            // changed.
            ReadSystemLangv();
            return;
          case "SECTFULLPATH":
            frmSingleRepEditor.ShowSectionDialog(this.m_repEditor,
              this.m_repEditor,
              this.fldAPPSYSTNAME.FieldDef.Value,
              this.fldSECTFULLPATH.FieldDef.Value);
            return;
          case "MODNAME":
            frmSingleRepEditor.ShowModuleDialog(this.m_repEditor,
              this.m_repEditor,
              this.fldAPPSYSTNAME.FieldDef.Value,
              this.fldSECTFULLPATH.FieldDef.Value,
              this.fldMODNAME.FieldDef.Value);
            return;
          case "STRDESC":
            fldSTRDESC.FieldDef.PopupMemoEditor();
            return;
        }
      }
    }
    protected override void CmdCopyFrom()
    {
      // Any type other than RE_MESSAGE, including RE_SQL, copies from error messages.
      AtomType eAtomType = (m_eType == RepEditorChildTypeE.RE_MESSAGE) ?
        AtomType.Message : AtomType.ErrorMessage;

      CopyFromForm = new frmRepEditorCopyFromAtom(m_app, this, eAtomType);
      // The copy form is modeless and owned by the parent editor, so it stays above it.
      this.m_repEditor.AddOwnedForm(CopyFromForm);
      CopyFromForm.Show();
    }

    private void btnEditor_Click(object sender, EventArgs e)
    {
      // Edits the description of the current language line in a modal editor.
      using (frmChoiceListEditor frmEditor = new frmChoiceListEditor(
        m_atomMessage.rsAtomMessageLanguage.fldSTRDESC, RepositoryEditor.ConfigHelper))
      {
        frmEditor.ShowDialog();
      }
    }

    private void EditorFldConfChgEventHandler(object sender, FieldConfChangeEventArgs e)
    {
      // Keeps btnEditor in step with the STRDESC field configuration, for message forms only.
      if ((e.FieldDefChanged == this.fldSTRDESC.FieldDef) && (m_eType == RepEditorChildTypeE.RE_MESSAGE))
      {
        if (fldSTRDESC.FieldDef.IsVisible != btnEditor.Visible)
        {
          btnEditor.Visible = fldSTRDESC.FieldDef.IsVisible;
        }

        if (fldSTRDESC.FieldDef.IsSelectable != btnEditor.Enabled)
        {
          // Selectable alone is not enough: the button also needs a loaded message line.
          btnEditor.Enabled = fldSTRDESC.FieldDef.IsSelectable && (m_atomMessage.rsAtomMessage.LineCount != 0);
        }
      }
    }

    public override bool AfterSaveB()
    {
      bool result = base.AfterSaveB();
      // After a successful save of a VCS-controlled atom in an editable editor, the read-only
      // state and language state are re-applied.
      if (result && !m_bReadOnlyEditor && m_atomMessage.IsAtomVCSControled)
      {
        SetReadOnlyState(true);
        RefreshVCSStateLang();
      }
      return result;
    }

    // Update state of languages tab
    void RefreshVCSStateLang()
    {
      // Does nothing for read-only editors, non-VCS systems, a missing language rowset or a
      // deleted message; in those cases SetReadOnlyState alone sets the state.
      if (!m_bReadOnlyEditor
        && m_atomMessage != null && m_atomMessage.rsAtomMessageLanguage != null
        && StudioVCS.IsVCSControlled(GetSystemFromEditor()) && !m_atomMessage.IsVCSDeleted)
      {
        RowsetTreeDefNodeHandler rtdNode = nodeAPPSTRLANG.RowsetTreeDefNodeHandler;
        CmdHolder cmdLgH = rtdNode.CommandHolder;

        bool bLGDeleted = m_atomMessage.IsVCSLangDeleted(m_atomMessage.rsAtomMessageLanguage.CurrentLine);
        // A deleted language blocks every change on the language node and disables its description
        // link and editor button.
        sdAllow eModify = bLGDeleted ? sdAllow.NOT_ALLOWED : sdAllow.ALLOW_TRUE;

        rtdNode.AllowDelete = eModify;
        rtdNode.AllowUpdate = eModify;
        rtdNode.AllowInsert = eModify;

        this.staLinkSTRDESC.Enabled = !bLGDeleted;
        this.btnEditor.Enabled = !bLGDeleted;

        // form is vcs controlled, can not delete, so show undelete link but check deleted state
        cmdLgH.SetCmdState(CMD_VCS_UNDELETE_LG, bLGDeleted ? CmdHolder.CmdStateE.CMD_ENABLED : CmdHolder.CmdStateE.CMD_DISABLED);
      }
    }

    private void OnLanguageSelected(object sender, EventArgs e)
    {
      this.RefreshVCSStateLang();
    }

    /// <summary>
    /// Builds the layout: tabPageDef is added first and tabPageLang second, and image 5 is keyed
    /// "Undelete" for PostInitV.
    /// </summary>
    private void InitializeComponent()
    {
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
      this.images.ImageStream = ((ImageListStreamer)(resources.GetObject("images.ImageStream")));
      this.images.Images.SetKeyName(0, "General16x16.bmp");
      this.images.Images.SetKeyName(1, "Note16x16.bmp");
      this.images.Images.SetKeyName(2, "Language16x16.bmp");
      this.images.Images.SetKeyName(3, "UDA16x16.bmp");
      this.images.Images.SetKeyName(4, "Advanced16x16.bmp");
      this.images.Images.SetKeyName(5, "Undelete");
      // 
      // panelMain
      // 
      this.panelMain.Controls.Add(this.tabControlMain);
      this.panelMain.Controls.Add(this.nodeAPPSTR);
      this.panelMain.Size = new System.Drawing.Size(636, 378);
      // 
      // nodeAPPSTR
      // 
      this.nodeAPPSTR.Location = new System.Drawing.Point(0, 0);
      this.nodeAPPSTR.Name = "nodeAPPSTR";
      this.nodeAPPSTR.Size = new System.Drawing.Size(636, 28);
      this.nodeAPPSTR.TabIndex = 0;
      this.nodeAPPSTR.ToolBarButtonSize = DalteRia.Framework.Window.RowsetTreeDefNodeToolbar.ToolBarSize.LARGE_ICONS;
      // 
      // tabPageLang
      // 
      this.tabPageLang.AutoScroll = true;
      this.tabPageLang.AutoScrollMinSize = new System.Drawing.Size(0, 300);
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
      this.nodeAPPSTRLANG.Location = new System.Drawing.Point(3, 3);
      this.nodeAPPSTRLANG.Name = "nodeAPPSTRLANG";
      this.nodeAPPSTRLANG.Size = new System.Drawing.Size(622, 24);
      this.nodeAPPSTRLANG.TabIndex = 0;
      this.nodeAPPSTRLANG.ToolBarButtonSize = DalteRia.Framework.Window.RowsetTreeDefNodeToolbar.ToolBarSize.LARGE_ICONS;
      // 
      // fldLANGLIST
      // 
      this.fldLANGLIST.BackColor = System.Drawing.SystemColors.Window;
      this.fldLANGLIST.ControlType = DalteRia.CtlType.edMultiSelectListBox;
      this.fldLANGLIST.DropDownWidth = 96;
      this.fldLANGLIST.FieldName = "DEFINEDLANGLIST";
      this.fldLANGLIST.Location = new System.Drawing.Point(154, 32);
      this.fldLANGLIST.Name = "fldLANGLIST";
      this.fldLANGLIST.RowsetName = "APPSTRATOM";
      this.fldLANGLIST.Size = new System.Drawing.Size(172, 88);
      this.fldLANGLIST.TabIndex = 2;
      // 
      // staLANGUE
      // 
      this.staLANGUE.AtomType = DalteRia.AtomType.UNDEFINED;
      this.staLANGUE.ControlType = DalteRia.CtlType.StaticText;
      this.staLANGUE.FieldName = "DEFINEDLANGLIST";
      this.staLANGUE.Location = new System.Drawing.Point(8, 32);
      this.staLANGUE.Name = "staLANGUE";
      this.staLANGUE.Prefix = false;
      this.staLANGUE.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.ALWAYS_REQUIRED;
      this.staLANGUE.RowsetName = "APPSTRATOM";
      this.staLANGUE.Size = new System.Drawing.Size(96, 16);
      this.staLANGUE.TabIndex = 1;
      this.staLANGUE.TabStop = false;
      this.staLANGUE.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
      // 
      // staLinkSTRDESC
      // 
      this.staLinkSTRDESC.BindVisible = true;
      this.staLinkSTRDESC.FieldFullName = new DalteRia.Toolkit.FldFullName("APPSTRATOMLANG", "STRDESC");
      this.staLinkSTRDESC.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
      this.staLinkSTRDESC.Location = new System.Drawing.Point(8, 123);
      this.staLinkSTRDESC.Name = "staLinkSTRDESC";
      this.staLinkSTRDESC.RequiredMode = DalteRia.Toolkit.Window.FldLabel.RequiredModeE.ALWAYS_REQUIRED;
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
      this.fldSTRDESC.RowsetName = "APPSTRATOMLANG";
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
      this.staLinkMODNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("APPSTRATOM", "MODNAME");
      this.staLinkMODNAME.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
      this.staLinkMODNAME.Location = new System.Drawing.Point(8, 90);
      this.staLinkMODNAME.Name = "staLinkMODNAME";
      this.staLinkMODNAME.RequiredMode = DalteRia.Toolkit.Window.FldLabel.RequiredModeE.ALWAYS_REQUIRED;
      this.staLinkMODNAME.Size = new System.Drawing.Size(96, 16);
      this.staLinkMODNAME.TabIndex = 4;
      this.staLinkMODNAME.TabStop = true;
      this.staLinkMODNAME.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnLinkClicked);
      // 
      // staLinkAPPSYSTNAME
      // 
      this.staLinkAPPSYSTNAME.BindVisible = true;
      this.staLinkAPPSYSTNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("APPSTRATOM", "APPSYSTNAME");
      this.staLinkAPPSYSTNAME.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
      this.staLinkAPPSYSTNAME.Location = new System.Drawing.Point(8, 35);
      this.staLinkAPPSYSTNAME.Name = "staLinkAPPSYSTNAME";
      this.staLinkAPPSYSTNAME.RequiredMode = DalteRia.Toolkit.Window.FldLabel.RequiredModeE.ALWAYS_REQUIRED;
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
      this.fldAPPSYSTNAME.RowsetName = "APPSTRATOM";
      this.fldAPPSYSTNAME.Size = new System.Drawing.Size(268, 22);
      this.fldAPPSYSTNAME.TabIndex = 1;
      this.fldAPPSYSTNAME.TabStop = false;
      // 
      // staLinkSECTFULLPATH
      // 
      this.staLinkSECTFULLPATH.BindVisible = true;
      this.staLinkSECTFULLPATH.FieldFullName = new DalteRia.Toolkit.FldFullName("APPSTRATOM", "SECTFULLPATH");
      this.staLinkSECTFULLPATH.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
      this.staLinkSECTFULLPATH.Location = new System.Drawing.Point(8, 64);
      this.staLinkSECTFULLPATH.Name = "staLinkSECTFULLPATH";
      this.staLinkSECTFULLPATH.RequiredMode = DalteRia.Toolkit.Window.FldLabel.RequiredModeE.ALWAYS_REQUIRED;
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
      this.fldMODNAME.RowsetName = "APPSTRATOM";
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
      this.fldSTRNAMECASE.RowsetName = "APPSTRATOM";
      this.fldSTRNAMECASE.Size = new System.Drawing.Size(268, 22);
      this.fldSTRNAMECASE.TabIndex = 7;
      this.fldSTRNAMECASE.TabStop = false;
      // 
      // staSTRNAMECASE
      // 
      this.staSTRNAMECASE.AtomType = DalteRia.AtomType.UNDEFINED;
      this.staSTRNAMECASE.ControlType = DalteRia.CtlType.StaticText;
      this.staSTRNAMECASE.FieldName = "STRNAMECASE";
      this.staSTRNAMECASE.Location = new System.Drawing.Point(11, 119);
      this.staSTRNAMECASE.Name = "staSTRNAMECASE";
      this.staSTRNAMECASE.Prefix = false;
      this.staSTRNAMECASE.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.ALWAYS_REQUIRED;
      this.staSTRNAMECASE.RowsetName = "APPSTRATOM";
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
      this.fldSECTFULLPATH.RowsetName = "APPSTRATOM";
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

    #region private var
    /// <summary>
    /// Languages of the current system, filled by ReadSystemLangv and used by the language handler
    /// and for new atoms.
    /// </summary>
    private ChoiceList m_lstSystemLang;
    /// <summary>
    /// System whose languages are loaded; it starts empty, so the first non-empty system name
    /// triggers a load.
    /// </summary>
    private string m_strLangSystemName = "";
    private SCMultiLangHandler m_langHandler;
    private RepEditorChildTypeE m_eType;
    /// <summary>
    /// The rowset tree seen as a message atom; it gives the message and language rowsets and the
    /// VCS queries.
    /// </summary>
    private RepAtomMessage m_atomMessage;
    #endregion

    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.TabControl tabControlMain;
    private System.Windows.Forms.TabPage tabPageDef;
    private FldLinkLabel staLinkMODNAME;
    private FldLinkLabel staLinkAPPSYSTNAME;
    private DalteRiaField fldAPPSYSTNAME;
    private FldLinkLabel staLinkSECTFULLPATH;
    private DalteRiaField fldMODNAME;
    private DalteRiaField fldSTRNAMECASE;
    private DalteRiaStat staSTRNAMECASE;
    private DalteRiaField fldSECTFULLPATH;
    private System.Windows.Forms.TabPage tabPageLang;
    private RowsetTreeDefNodeToolbar nodeAPPSTRLANG;
    private RowsetTreeDefNodeToolbar nodeAPPSTR;
    private DalteRiaField fldLANGLIST;
    private DalteRiaStat staLANGUE;
    private FldLinkLabel staLinkSTRDESC;
    private DalteRiaField fldSTRDESC;
    private System.Windows.Forms.Button btnReplace;
    private System.Windows.Forms.Button btnFind;
    private System.Windows.Forms.Button btnAdminReplace;
    private System.Windows.Forms.Button btnEditor;
  }
}
