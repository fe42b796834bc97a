/*
 * Provides the editor panel for one SQL command atom inside the repository editor. The constructor
 * binds the panel to its rowset tree and to the APPSTRSQL field defaults. InitV and PostInitV wire
 * up the toolbar node and add Find, Replace and Administrative Replace to the editor's main menu,
 * context menu and command holder, and Dispose removes those same entries again. AfterOpenV and
 * SetReadOnlyState decide which links and the validation button are usable, based on the open
 * mode, the line count and the editable flag. Link clicks open system, section, module and query
 * dialogs seeded with the current field values.
 */
namespace misavia
{
  using System;
  using System.Drawing;
  using System.Windows.Forms;

  using DevComponents.DotNetBar;

  using DalteRia.UDA;
  using DalteRia.Toolkit;
  using DalteRia.Toolkit.Window;
  using DalteRia.Toolkit.Window.Ext;
  using DalteRia.Framework.Window;
  using DalteRia.Framework.Window.Ext;

	/// <summary>
	/// design child panel for commands
	/// </summary>
	public class frmRepEditorChildSqlCommand : frmRepEditorChild
	{
    #region Local constants

    /// <summary>
    /// Command names shared by the menu button items, the command holder registrations in PostInitV
    /// and their removal in Dispose; the same string must be used in all three places or the
    /// removal misses the command.
    /// </summary>
    private const string CMD_FIND = "miFind";
    private const string CMD_REPLACE = "miReplace";

    #endregion // Local constants

    /// <summary>
    /// Created by InitializeComponent and disposed in Dispose when not null.
    /// </summary>
    System.ComponentModel.IContainer components = null;
    #region Selector vars

    /// <summary>
    /// Choice list that ReadSystemLangv fills with the languages of the system named in
    /// APPSYSTNAME.
    /// </summary>
    DalteRia.ChoiceList m_lstSystemLang = null;
    /// <summary>
    /// Name of the system whose languages were last loaded; it starts empty so the first real value
    /// triggers a load, and it is updated only when that load reports success.
    /// </summary>
    string           m_strLangSystemName = "";

    #endregion // Selector vars
    #region WinForms instance vars

    private System.Windows.Forms.Label lblDataCxn;
    private System.Windows.Forms.Button btnAdminReplace;
    private System.Windows.Forms.Button btnReplace;
    private System.Windows.Forms.Button btnFind;
      
    #endregion // WinForms instance vars
    #region Editor instance vars

    /// <summary>
    /// Typed view of the base RowsetTree, set once in the constructor; its rsAtomSqlCmd rowset
    /// supplies the line count, the line state and the name fields used below.
    /// </summary>
    private RepAtomSqlCmd m_atomSqlCmd;
    /// <summary>
    /// Context-menu entry added in PostInitV, kept so Dispose can remove that exact instance from
    /// the editor's shared context menu.
    /// </summary>
    private MenuItem m_mnSearchAndReplace = null;

    private DalteRia.DalteRiaField fldSTRNAMECASE;
    private DalteRia.DalteRiaField fldMODNAME;
    private DalteRia.DalteRiaField fldSECTFULLPATH;
    private DalteRia.DalteRiaField fldAPPSYSTNAME;
    private DalteRia.DalteRiaStat staSTRNAMECASE;

    private DalteRia.Framework.Window.RowsetTreeDefNodeToolbar nodeAPPSTRSQL;
    private DalteRia.DalteRiaField fldSTRDESC;

    private System.Windows.Forms.Button butValidCmd;
    private DalteRia.Toolkit.Window.FldLinkLabel staLinkAPPSYSTNAME;
    private DalteRia.Toolkit.Window.FldLinkLabel staLinkSECTFULLPATH;
    private DalteRia.Toolkit.Window.FldLinkLabel staLinkMODNAME;
    private DalteRia.Toolkit.Window.FldLinkLabel staLinkSTRDESC;
    #endregion // Editor instance vars
		#region Ctors

    /// <summary>
    /// This constructor only builds the controls; none of the rowset, default, choice list or event
    /// wiring done by the other constructor happens here.
    /// </summary>
    public frmRepEditorChildSqlCommand()
    {
      InitializeComponent();
    }

    public frmRepEditorChildSqlCommand(
        DalteRia.Application app,
        DalteRia.Framework.Window.Ext.frmBaseSBEditor repEditor,
        DalteRia.Toolkit.Window.ISelectionBufferUI selectionBufferUI,
        DalteRia.UDA.frmUserDefAttr frmUserDefAttr,
        DalteRia.Rowset rsSelectionBuffer,
        frmRepEditorChild.RepEditorChildTypeE eAtomType) 
      : base(app, repEditor, selectionBufferUI, frmUserDefAttr, rsSelectionBuffer, "SQL", eAtomType, "txtfrmRepSQLCommand")
    {
      InitializeComponent();

      // The cast requires the base class to have built a RowsetTree of type RepAtomSqlCmd; any
      // other type throws InvalidCastException here.
      m_atomSqlCmd = (RepAtomSqlCmd)RowsetTree;

      //
      // replace toolbar by system toolbar
      //

      InitSystemToolbarv(((System.Windows.Forms.ToolBar) nodeAPPSTRSQL).Buttons);

      // paste defaults
      DalteRia.FieldDefs fsSQL  = m_app.RowsetDefs["APPSTRSQL"].FieldDefs;
      // These defaults are set on the application's APPSTRSQL field definitions, which the
      // application holds, not on a copy owned by this panel.
      fsSQL["LANGUE" ].DefaultValue = "1";
      fsSQL["STRTYPE"].DefaultValue = "1";

      //
      // get the list of languages for the system language select
      //
      m_lstSystemLang = m_app.CreateChoiceList(DalteRia.ChoiceType.PP_LOV_USER);

      // The matching removal is in Dispose, so the configuration object stops calling back into
      // this panel once it is disposed.
      EditorFieldConfiguration.FieldConfChangeEventHandler += new EventHandler<FieldConfChangeEventArgs>(EditorFldConfChgEventHandler);
    }

    #endregion //Ctors
    #region Overriden implementation of Window.Ext.frmManagedForm

    /// <summary>
    /// Prepares the case-sensitive name according to the open mode, enables the links only when the
    /// atom rowset has lines, fills the connection into the label and only then calls the base.
    /// </summary>
    public override void AfterOpenV(DalteRia.Framework.Window.OpenItemModeE eMode)
    {
      RCAtomSqlCmd rs = m_atomSqlCmd.rsAtomSqlCmd;

      //
      // unlock the case sensitive name buffer for new SQLs
      //
      switch (eMode)
      {
        // For a copied or inherited item, the case-sensitive name is taken from the STRNAMECASE
        // value of the selection buffer row the new item comes from.
        case OpenItemModeE.PP_EDIT_NEW_LIKE:
        case OpenItemModeE.PP_EDIT_NEW_INHERITED:
          DalteRia.FieldDef fldDefOrigin = this.SelectionBufferRowset.RowsetDef.FieldDefs["STRNAMECASE"];
          fldSTRNAMECASE.FieldDef.Value = fldDefOrigin.Value;
          break;

        // For a brand-new item, EnsureCaseSensitiveName works from the STRNAMECASE and STRNAME
        // fields of the atom rowset; other modes leave the name untouched.
        case OpenItemModeE.PP_EDIT_NEW:
          SCUtil.EnsureCaseSensitiveName(rs.fldSTRNAMECASE, rs.fldSTRNAME);
          break;
      }


      // With zero lines there is no command row, so the links and the validation button stay
      // disabled; with one line they are enabled, and the button additionally needs non-empty SQL
      // text.
      bool bEnaGlob = rs.LineCount != 0;
      SCUtil.EnableControl(bEnaGlob, staLinkAPPSYSTNAME, staLinkSECTFULLPATH, staLinkMODNAME, staLinkSTRDESC, butValidCmd);

      butValidCmd.Enabled = bEnaGlob && fldSTRDESC.Text != String.Empty;
      // The designer text holds a {0} placeholder that receives the data connection for the
      // current connection name; once formatted, the text no longer holds the placeholder.
      lblDataCxn.Text = String.Format(lblDataCxn.Text, frmSettings.Settings.GetDataConnection(m_app.ConnectionName));

      base.AfterOpenV(eMode);
    }
    /// <summary>
    /// Switches the framework's update, insert and delete rights together with the editable state,
    /// then derives the SQL-text link and the validation button from that state and the line count.
    /// </summary>
    protected override void SetReadOnlyState(bool bEnabled)
    {
      base.SetReadOnlyState(bEnabled);

      DalteRia.Framework.Window.sdAllow bAllow = bEnabled ? DalteRia.Framework.Window.sdAllow.PP_ALLOW_YES : DalteRia.Framework.Window.sdAllow.PP_ALLOW_NO;
      RowsetTreeDefFramework.AllowUpdate = bAllow;
      RowsetTreeDefFramework.AllowInsert = bAllow;
      RowsetTreeDefFramework.AllowDelete = bAllow;

      staLinkSTRDESC.Enabled = bEnabled && m_atomSqlCmd.rsAtomSqlCmd.LineCount != 0;
      // Here the button simply mirrors the link, so an empty SQL text does not disable it until
      // the text-changed handler runs again.
      butValidCmd.Enabled = staLinkSTRDESC.Enabled;

      // In read-only mode, field configuration ignores this rowset definition; in editable mode it
      // takes the definition into account again.
      this.EditorFieldConfiguration.IgnoreRowsetDefs(!bEnabled, RowsetTreeDefFramework.Rowset.RowsetDef);
    }
    /// <summary>
    /// Undoes what the constructor and PostInitV added to shared objects (configuration handler,
    /// Edit submenu, context entry, three commands) before disposing the components and the base
    /// form.
    /// </summary>
    protected override void Dispose(bool bDisposing)
    {
      if (bDisposing)
      {
        if (EditorFieldConfiguration != null)
        {
          // Removing a newly created delegate works because delegates with the same target and
          // method compare equal.
          EditorFieldConfiguration.FieldConfChangeEventHandler -= new EventHandler<FieldConfChangeEventArgs>(EditorFldConfChgEventHandler);
        }

        if (m_repEditor != null)
        {

          // Looks up the bar and the Edit item again with the same keys PostInitV used to add the
          // submenu.
          Bar mnu = m_repEditor.MainBar.Bars["mnuMain"];
          ButtonItem miEdit = (ButtonItem)mnu.Items["miEdit"];

          //
          // Remove remplace local menu
          //
          miEdit.SubItems.Remove("biSearchAndReplace");
          // Clearing the field after removal makes a later Dispose call skip the context-menu
          // removal.
          if (m_mnSearchAndReplace != null)
          {
            m_repEditor.BaseContextMenu.MenuItems.Remove(m_mnSearchAndReplace);
            m_mnSearchAndReplace = null;
          }

          //
          // Remove remplace command
          //
          m_repEditor.m_cmdHolder.RemoveCmd(CMD_FIND);
          m_repEditor.m_cmdHolder.RemoveCmd(CMD_REPLACE);
          m_repEditor.m_cmdHolder.RemoveCmd(CMD_ADMINREPLACE);
        }
        if (components != null)
        {
          // inherited
          components.Dispose();
        }
      }
      base.Dispose(bDisposing);
    }
    #endregion //Overriden implementation of Window.Ext.frmManagedForm

    #region Overriden implementation of frmRepEditorChild

    /// <summary>
    /// Hooks the toolbar node to the framework handler; InitializeComponent creates the node with a
    /// null handler.
    /// </summary>
    public override void InitV()
    {
      base.InitV();
      nodeAPPSTRSQL.RowsetTreeDefNodeHandler = RowsetTreeDefFramework;
    }
    /// <summary>
    /// After base initialization, builds one Edit submenu and one context submenu holding Find,
    /// Replace and Administrative Replace, and ties each command to its menu item, context item and
    /// panel button.
    /// </summary>
    public override void PostInitV()
    {
      base.PostInitV();

      //
      // Create Remplace command bouton
      //
      ContextMenu ctx   = m_repEditor.BaseContextMenu;
      Bar mnu           = m_repEditor.MainBar.Bars["mnuMain"];
      ButtonItem miEdit = (ButtonItem)mnu.Items["miEdit"];

      //
      // Menu structure
      //
      ButtonItem biSearchAndReplace = new ButtonItem("biSearchAndReplace");
      // Captions come from the translator, keyed by item name and the Text property, so the menu
      // and context entries share the same wording.
      biSearchAndReplace.Text       = m_txtTranslator.GetItemText(biSearchAndReplace.Name, "Text");

      ButtonItem biFind             = new ButtonItem(CMD_FIND);
      // Images are reused from the designer buttons so menu items and panel buttons look alike.
      biFind.Image                  = (Image) btnFind.Image;
      biFind.Text                   = m_txtTranslator.GetItemText(biFind.Name, "Text");

      ButtonItem biReplace          = new ButtonItem(CMD_REPLACE);
      biReplace.Image               = (Image) btnReplace.Image;
      biReplace.Text                = m_txtTranslator.GetItemText(biReplace.Name, "Text");

      ButtonItem biAdminReplace     = new ButtonItem(CMD_ADMINREPLACE);
      biAdminReplace.Image          = (Image) btnAdminReplace.Image;
      biAdminReplace.Text           = m_txtTranslator.GetItemText(biAdminReplace.Name, "Text");

      //
      // Command aggregation
      //
      biFind.Shortcuts.Add(eShortcut.CtrlShiftF);
      biReplace.Shortcuts.Add(eShortcut.CtrlH);
      biAdminReplace.Shortcuts.Add(eShortcut.CtrlShiftH);

      //
      // Add menu item in the editor menu
      //
      miEdit.SubItems.Add(biSearchAndReplace);
      biSearchAndReplace.SubItems.AddRange(new BaseItem[] { biFind, biReplace, biAdminReplace });
      
      // The context-menu items are plain WinForms items carrying the translated captions; they get
      // no Click handlers here and are passed to AddTrigger below.
      MenuItem mnSearchAndReplace = new MenuItem(biSearchAndReplace.Text);
      MenuItem mnFind             = new MenuItem(biFind.Text);
      MenuItem mnReplace          = new MenuItem(biReplace.Text);
      MenuItem mnAdminReplace     = new MenuItem(biAdminReplace.Text);
      ctx.MenuItems.Add(mnSearchAndReplace);
      m_mnSearchAndReplace = mnSearchAndReplace;
      mnSearchAndReplace.MenuItems.AddRange(new MenuItem[] { mnFind, mnReplace, mnAdminReplace });

      //
      // Create the commands
      //
      m_repEditor.m_cmdHolder.AddCmd(CMD_FIND   , new CmdHolder.OnCommand(CmdFind   ), CmdHolder.CmdStateE.PP_STANDARD);
      m_repEditor.m_cmdHolder.AddCmd(CMD_REPLACE, new CmdHolder.OnCommand(CmdReplace), CmdHolder.CmdStateE.PP_STANDARD);
      m_repEditor.m_cmdHolder.AddCmd(CMD_ADMINREPLACE, new CmdHolder.OnCommand(CmdAdminReplace), CmdHolder.CmdStateE.PP_READONLY);

      //
      // Match command with context menu
      //
      m_repEditor.m_cmdHolder.AddTrigger(null, CMD_FIND   , biFind            , mnFind            , btnFind    );
      m_repEditor.m_cmdHolder.AddTrigger(null, CMD_REPLACE, biReplace         , mnReplace         , btnReplace );
      m_repEditor.m_cmdHolder.AddTrigger(null, CMD_ADMINREPLACE, biAdminReplace      , mnAdminReplace    , btnAdminReplace);
    }

    /// <summary>
    /// Returns false only when a deleted row fails ValidateBeforeDelete; an inserted or updated row
    /// always passes once its case-sensitive name has been ensured from STRNAME.
    /// </summary>
    public override bool BeforeSaveB()
    {
      // save
      bool bRet = true;
      RCAtomSqlCmd rs;

      rs = m_atomSqlCmd.rsAtomSqlCmd;
    
      DalteRia.LineState ls = rs.LineState;
      if(ls == DalteRia.LineState.PPLINE_DELETED)
      {
        // Delete: validate before deletion
        bRet = m_atomSqlCmd.ValidateBeforeDelete();
      }
      else
      {
        // Insert | Update
        SCUtil.EnsureCaseSensitiveName(rs.fldSTRNAMECASE, rs.fldSTRNAME);
      }

      return bRet;
    }
    /// <summary>
    /// Shows a modal primary-key dialog for a new SQL atom over the given rowset; the result is
    /// true only when the user confirms with OK, and the using block disposes the dialog in every
    /// case.
    /// </summary>
    public override bool AskForPrimaryKeyB(DalteRia.Rowset rs)
    {
      bool bRet = false;
      using(frmRepEditorChildAtomPK frm = new frmRepEditorChildAtomPK(rs, DalteRia.AtomType.PP_ATOM_SQL, "TITLE_NEW_SQL"))
      {
        bRet = (frm.ShowDialog(m_repEditor) == DialogResult.OK);
      }

      return bRet;
    }

    #endregion //Overriden implementation of frmRepEditorChild

    #region callbacks & event handlers

    /// <summary>
    /// Reloads the languages only when APPSYSTNAME differs from the last loaded name. For example,
    /// after system A has loaded, another call with A does nothing, while a failed load for B keeps
    /// A so B is retried on the next call.
    /// </summary>
    private void ReadSystemLangv()
    {
      DalteRia.FieldDef fdAPPSYSTNAME = fldAPPSYSTNAME.FieldDef;
      if(m_strLangSystemName != fdAPPSYSTNAME.Value)
      {
        if(SCUtil.GetSystemLang(fdAPPSYSTNAME.Value, m_lstSystemLang))
        {
          // keep name for diff
          m_strLangSystemName = fdAPPSYSTNAME.Value;
        }
      }
    }

    /// <summary>
    /// Dispatches on the field name of the clicked link; a sender that is not a FldLinkLabel is
    /// ignored.
    /// </summary>
    private void OnLinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
    {
      FldLinkLabel lnk = sender as FldLinkLabel;
      if(lnk != null)
      {
        switch(lnk.FieldName)
        {
          case "APPSYSTNAME":
            // Reading the languages after the dialog returns keeps the list in line with the
            // system value as it stands then.
            frmSingleRepEditor.ShowSystemDialog(m_repEditor, m_repEditor, fldAPPSYSTNAME.FieldDef.Value);
            ReadSystemLangv();
            break;
          case "SECTFULLPATH":
            frmSingleRepEditor.ShowSectionDialog(m_repEditor, m_repEditor, fldAPPSYSTNAME.FieldDef.Value, fldSECTFULLPATH.FieldDef.Value);
            break;
          case "MODNAME":
            frmSingleRepEditor.ShowModuleDialog(m_repEditor, m_repEditor, fldAPPSYSTNAME.FieldDef.Value, fldSECTFULLPATH.FieldDef.Value, fldMODNAME.FieldDef.Value);
            break;
          case "STRDESC":

            string strQuery = fldAPPSYSTNAME.FieldDef.Value;
            // Single quotes in the system name are doubled so the name stays inside the SQL
            // literal; for example, O'K becomes 'O''K', and a null name gives ''.
            string strWherePrefix = " WHERE APPSYSTNAME='" + (strQuery ?? String.Empty).Replace("'", "''") + "' AND ";

            // The section condition is appended after the trailing AND, completing the prefix the
            // query editor works from.
            strWherePrefix += SCUtil.BuildSectWherePartStr(m_app, strQuery, fldSECTFULLPATH.FieldDef.Value);

            // The stored text uses bare CR line breaks; they become CR LF for the editor and are
            // turned back afterwards, so the comparison below sees only real edits.
            string strWhere = frmQueryEditor.ShowQueryEditor(m_repEditor, this, m_app, strWherePrefix, fldSTRDESC.FieldDef.Value.Replace( "\r", "\r\n"), HierarchyTranslator);
            strWhere = strWhere.Replace("\r\n", "\r");
            // Only a changed text is written back, and the text-changed handler is called directly
            // so the validation button follows the new text.
            if(strWhere != fldSTRDESC.FieldDef.Value)
            {
              fldSTRDESC.Text = strWhere;
              OnfldSTRDESCTextChanged(fldSTRDESC, EventArgs.Empty);
            }
            break;
        }
      }
    }
    private void OnButValidClick(object sender, System.EventArgs e)
    {
      ValidateSqlCommand(fldSTRDESC.FieldDef.Value);
    }
    /// <summary>
    /// Enables validation whenever the SQL text box is non-empty, without looking at the line count
    /// or the editable state.
    /// </summary>
    private void OnfldSTRDESCTextChanged(object sender, System.EventArgs e)
    {
      butValidCmd.Enabled = fldSTRDESC.Text != String.Empty;
    }

    #endregion //callbacks & event handlers

    #region Commands

    /// <summary>
    /// Opens the copy-from window for SQL atoms as a modeless window owned by the editor and kept
    /// in CopyFromForm.
    /// </summary>
    protected override void CmdCopyFrom()
    {
      this.CopyFromForm = new frmRepEditorCopyFromAtom(m_app, this, DalteRia.AtomType.PP_ATOM_SQL);
      m_repEditor.AddOwnedForm(CopyFromForm);
      CopyFromForm.Show();
    }  

    /// <summary>
    /// Opens the search and replace dialog scoped to the current system, section and module; a
    /// private module's name goes in the second module argument and any other in the first, with
    /// the other left null. Here the second and eighth arguments are both false.
    /// </summary>
    private void CmdFind()
    {
      frmSearchAndReplace.ShowSearchAndReplace(m_repEditor
                                             , false
                                             , CurrentSystemName
                                             , CurrentSectFullPath
                                             , CurrentModuleType == RepModule.ModuleTypeE.Private ? null : CurrentModuleName
                                             , CurrentModuleType == RepModule.ModuleTypeE.Private ? CurrentModuleName : null
                                             , RepEditorChildTypeE.RE_SQL
                                             , false
                                             , frmMain.SQLDesignMode);
    }

    /// <summary>
    /// Same scope and arguments as CmdFind, except that the second argument is true.
    /// </summary>
    private void CmdReplace()
    {
      frmSearchAndReplace.ShowSearchAndReplace(m_repEditor
                                             , true
                                             , CurrentSystemName
                                             , CurrentSectFullPath
                                             , CurrentModuleType == RepModule.ModuleTypeE.Private ? null : CurrentModuleName
                                             , CurrentModuleType == RepModule.ModuleTypeE.Private ? CurrentModuleName : null
                                             , RepEditorChildTypeE.RE_SQL
                                             , false
                                             , frmMain.SQLDesignMode);
    }

    /// <summary>
    /// Same as CmdReplace, except that the eighth argument is also true.
    /// </summary>
    private void CmdAdminReplace()
    {

      frmSearchAndReplace.ShowSearchAndReplace(m_repEditor
                                             , true
                                             , CurrentSystemName
                                             , CurrentSectFullPath
                                             , CurrentModuleType == RepModule.ModuleTypeE.Private ? null : CurrentModuleName
                                             , CurrentModuleType == RepModule.ModuleTypeE.Private ? CurrentModuleName : null
                                             , RepEditorChildTypeE.RE_SQL
                                             , true
                                             , frmMain.SQLDesignMode);
    }
    #endregion //Commands

    #region Field Configuration Event Handler

    /// <summary>
    /// Reacts only to changes of the STRDESC field definition: the validation button and connection
    /// label take on its visibility, and its selectability becomes their enabled state.
    /// </summary>
    private void EditorFldConfChgEventHandler(object sender, FieldConfChangeEventArgs e)
    {
      
      //
      // check if events concerns fields
      //

      if(e.FieldDefChanged == fldSTRDESC.FieldDef)
      {
        //
        //  Follow the visibility of the query field
        //
        var fieldIsVisible = fldSTRDESC .FieldDef.IsVisible;

        // Properties are set only when they differ, and the label always takes the button's
        // resulting value.
        if(fieldIsVisible != butValidCmd .Visible)
        {
          butValidCmd .Visible = fieldIsVisible;
          lblDataCxn  .Visible = butValidCmd .Visible;

        }

        //
        //  Follow the editability of the query field
        //

        var fieldIsEditable = fldSTRDESC .FieldDef.IsSelectable;

        if(fieldIsEditable != butValidCmd .Enabled)
        {
          butValidCmd .Enabled     = fieldIsEditable;
          lblDataCxn  .Enabled = butValidCmd .Enabled;

        }

      }
    }


    #endregion // Field Configuration Event Handler
    #region Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRepEditorChildSqlCommand));
      this.fldSTRNAMECASE = new DalteRia.DalteRiaField();
      this.fldMODNAME = new DalteRia.DalteRiaField();
      this.fldSECTFULLPATH = new DalteRia.DalteRiaField();
      this.fldAPPSYSTNAME = new DalteRia.DalteRiaField();
      this.staSTRNAMECASE = new DalteRia.DalteRiaStat();
      this.staLinkSTRDESC = new DalteRia.Toolkit.Window.FldLinkLabel();
      this.fldSTRDESC = new DalteRia.DalteRiaField();
      this.nodeAPPSTRSQL = new DalteRia.Framework.Window.RowsetTreeDefNodeToolbar();
      this.butValidCmd = new System.Windows.Forms.Button();
      this.staLinkAPPSYSTNAME = new DalteRia.Toolkit.Window.FldLinkLabel();
      this.staLinkSECTFULLPATH = new DalteRia.Toolkit.Window.FldLinkLabel();
      this.staLinkMODNAME = new DalteRia.Toolkit.Window.FldLinkLabel();
      this.lblDataCxn = new System.Windows.Forms.Label();
      this.btnAdminReplace = new System.Windows.Forms.Button();
      this.btnReplace = new System.Windows.Forms.Button();
      this.btnFind = new System.Windows.Forms.Button();
      this.panelMain.SuspendLayout();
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
      this.panelMain.AutoScroll = true;
      this.panelMain.Controls.Add(this.btnAdminReplace);
      this.panelMain.Controls.Add(this.btnReplace);
      this.panelMain.Controls.Add(this.btnFind);
      this.panelMain.Controls.Add(this.lblDataCxn);
      this.panelMain.Controls.Add(this.staLinkMODNAME);
      this.panelMain.Controls.Add(this.staLinkSECTFULLPATH);
      this.panelMain.Controls.Add(this.staLinkAPPSYSTNAME);
      this.panelMain.Controls.Add(this.butValidCmd);
      this.panelMain.Controls.Add(this.fldSTRDESC);
      this.panelMain.Controls.Add(this.fldSTRNAMECASE);
      this.panelMain.Controls.Add(this.fldMODNAME);
      this.panelMain.Controls.Add(this.fldSECTFULLPATH);
      this.panelMain.Controls.Add(this.fldAPPSYSTNAME);
      this.panelMain.Controls.Add(this.staSTRNAMECASE);
      this.panelMain.Controls.Add(this.nodeAPPSTRSQL);
      this.panelMain.Controls.Add(this.staLinkSTRDESC);
      this.panelMain.Size = new System.Drawing.Size(640, 462);
      // 
      // fldSTRNAMECASE
      // 
      this.fldSTRNAMECASE.BackColor = System.Drawing.SystemColors.Window;
      this.fldSTRNAMECASE.DropDownWidth = 300;
      this.fldSTRNAMECASE.FieldName = "STRNAMECASE";
      this.fldSTRNAMECASE.Location = new System.Drawing.Point(109, 143);
      this.fldSTRNAMECASE.Name = "fldSTRNAMECASE";
      this.fldSTRNAMECASE.RowsetName = "APPSTRSQL";
      this.fldSTRNAMECASE.Size = new System.Drawing.Size(268, 22);
      this.fldSTRNAMECASE.TabIndex = 8;
      this.fldSTRNAMECASE.TabStop = false;
      // 
      // fldMODNAME
      // 
      this.fldMODNAME.BackColor = System.Drawing.SystemColors.Window;
      this.fldMODNAME.DropDownWidth = 200;
      this.fldMODNAME.FieldName = "MODNAME";
      this.fldMODNAME.Location = new System.Drawing.Point(109, 114);
      this.fldMODNAME.Name = "fldMODNAME";
      this.fldMODNAME.RowsetName = "APPSTRSQL";
      this.fldMODNAME.Size = new System.Drawing.Size(268, 22);
      this.fldMODNAME.TabIndex = 6;
      this.fldMODNAME.TabStop = false;
      // 
      // fldSECTFULLPATH
      // 
      this.fldSECTFULLPATH.BackColor = System.Drawing.SystemColors.Window;
      this.fldSECTFULLPATH.DropDownWidth = 500;
      this.fldSECTFULLPATH.FieldName = "SECTFULLPATH";
      this.fldSECTFULLPATH.Location = new System.Drawing.Point(109, 85);
      this.fldSECTFULLPATH.Name = "fldSECTFULLPATH";
      this.fldSECTFULLPATH.RowsetName = "APPSTRSQL";
      this.fldSECTFULLPATH.Size = new System.Drawing.Size(500, 22);
      this.fldSECTFULLPATH.TabIndex = 4;
      this.fldSECTFULLPATH.TabStop = false;
      // 
      // fldAPPSYSTNAME
      // 
      this.fldAPPSYSTNAME.BackColor = System.Drawing.SystemColors.Window;
      this.fldAPPSYSTNAME.DropDownWidth = 200;
      this.fldAPPSYSTNAME.FieldName = "APPSYSTNAME";
      this.fldAPPSYSTNAME.Location = new System.Drawing.Point(109, 56);
      this.fldAPPSYSTNAME.Name = "fldAPPSYSTNAME";
      this.fldAPPSYSTNAME.RowsetName = "APPSTRSQL";
      this.fldAPPSYSTNAME.Size = new System.Drawing.Size(268, 22);
      this.fldAPPSYSTNAME.TabIndex = 2;
      this.fldAPPSYSTNAME.TabStop = false;
      // 
      // staSTRNAMECASE
      // 
      this.staSTRNAMECASE.AtomType = DalteRia.AtomType.PP_ATOM_EDITSQL;
      this.staSTRNAMECASE.ControlType = DalteRia.CtlType.PP_CTLTYPE_FIELD;
      this.staSTRNAMECASE.FieldName = "STRNAMECASE";
      this.staSTRNAMECASE.Location = new System.Drawing.Point(10, 146);
      this.staSTRNAMECASE.Name = "staSTRNAMECASE";
      this.staSTRNAMECASE.Prefix = false;
      this.staSTRNAMECASE.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.PP_REQUIRED_UNSET;
      this.staSTRNAMECASE.RowsetName = "APPSTRSQL";
      this.staSTRNAMECASE.Size = new System.Drawing.Size(96, 16);
      this.staSTRNAMECASE.TabIndex = 7;
      this.staSTRNAMECASE.TabStop = false;
      this.staSTRNAMECASE.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
      // 
      // staLinkSTRDESC
      // 
      this.staLinkSTRDESC.BindVisible = true;
      this.staLinkSTRDESC.FieldFullName = new DalteRia.Toolkit.FldFullName("APPSTRSQL", "STRDESC");
      this.staLinkSTRDESC.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
      this.staLinkSTRDESC.Location = new System.Drawing.Point(8, 198);
      this.staLinkSTRDESC.Name = "staLinkSTRDESC";
      this.staLinkSTRDESC.RequiredMode = DalteRia.Toolkit.Window.FldLabel.RequiredModeE.PP_REQUIRED_SET;
      this.staLinkSTRDESC.Size = new System.Drawing.Size(96, 16);
      this.staLinkSTRDESC.TabIndex = 12;
      this.staLinkSTRDESC.TabStop = true;
      this.staLinkSTRDESC.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnLinkClicked);
      // 
      // fldSTRDESC
      // 
      this.fldSTRDESC.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.fldSTRDESC.AutoHScroll = false;
      this.fldSTRDESC.AutoVScroll = true;
      this.fldSTRDESC.BackColor = System.Drawing.SystemColors.Window;
      this.fldSTRDESC.DropDownWidth = 500;
      this.fldSTRDESC.FieldName = "STRDESC";
      this.fldSTRDESC.HideSelection = false;
      this.fldSTRDESC.Location = new System.Drawing.Point(109, 198);
      this.fldSTRDESC.Multiline = true;
      this.fldSTRDESC.Name = "fldSTRDESC";
      this.fldSTRDESC.RowsetName = "APPSTRSQL";
      this.fldSTRDESC.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
      this.fldSTRDESC.Size = new System.Drawing.Size(500, 227);
      this.fldSTRDESC.TabIndex = 13;
      this.fldSTRDESC.TextChanged += new System.EventHandler(this.OnfldSTRDESCTextChanged);
      // 
      // nodeAPPSTRSQL
      // 
      this.nodeAPPSTRSQL.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
      this.nodeAPPSTRSQL.DropDownArrows = true;
      this.nodeAPPSTRSQL.Location = new System.Drawing.Point(0, 0);
      this.nodeAPPSTRSQL.Name = "nodeAPPSTRSQL";
      this.nodeAPPSTRSQL.RowsetTreeDefNodeHandler = null;
      this.nodeAPPSTRSQL.ShowToolTips = true;
      this.nodeAPPSTRSQL.Size = new System.Drawing.Size(640, 28);
      this.nodeAPPSTRSQL.TabIndex = 0;
      this.nodeAPPSTRSQL.TextAlign = System.Windows.Forms.ToolBarTextAlign.Right;
      this.nodeAPPSTRSQL.ToolBarButtonSize = DalteRia.Framework.Window.RowsetTreeDefNodeToolbar.ToolBarSize.ixPicSmall;
      // 
      // butValidCmd
      // 
      this.butValidCmd.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.butValidCmd.Image = ((System.Drawing.Image)(resources.GetObject("butValidCmd.Image")));
      this.butValidCmd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.butValidCmd.Location = new System.Drawing.Point(109, 431);
      this.butValidCmd.Name = "butValidCmd";
      this.butValidCmd.Size = new System.Drawing.Size(88, 24);
      this.butValidCmd.TabIndex = 14;
      this.butValidCmd.Text = "Valider";
      this.butValidCmd.Click += new System.EventHandler(this.OnButValidClick);
      // 
      // staLinkAPPSYSTNAME
      // 
      this.staLinkAPPSYSTNAME.BindVisible = true;
      this.staLinkAPPSYSTNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("APPSTRSQL", "APPSYSTNAME");
      this.staLinkAPPSYSTNAME.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
      this.staLinkAPPSYSTNAME.Location = new System.Drawing.Point(8, 59);
      this.staLinkAPPSYSTNAME.Name = "staLinkAPPSYSTNAME";
      this.staLinkAPPSYSTNAME.RequiredMode = DalteRia.Toolkit.Window.FldLabel.RequiredModeE.PP_REQUIRED_SET;
      this.staLinkAPPSYSTNAME.Size = new System.Drawing.Size(96, 16);
      this.staLinkAPPSYSTNAME.TabIndex = 1;
      this.staLinkAPPSYSTNAME.TabStop = true;
      this.staLinkAPPSYSTNAME.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnLinkClicked);
      // 
      // staLinkSECTFULLPATH
      // 
      this.staLinkSECTFULLPATH.BindVisible = true;
      this.staLinkSECTFULLPATH.FieldFullName = new DalteRia.Toolkit.FldFullName("APPSTRSQL", "SECTFULLPATH");
      this.staLinkSECTFULLPATH.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
      this.staLinkSECTFULLPATH.Location = new System.Drawing.Point(8, 88);
      this.staLinkSECTFULLPATH.Name = "staLinkSECTFULLPATH";
      this.staLinkSECTFULLPATH.RequiredMode = DalteRia.Toolkit.Window.FldLabel.RequiredModeE.PP_REQUIRED_SET;
      this.staLinkSECTFULLPATH.Size = new System.Drawing.Size(96, 16);
      this.staLinkSECTFULLPATH.TabIndex = 3;
      this.staLinkSECTFULLPATH.TabStop = true;
      this.staLinkSECTFULLPATH.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnLinkClicked);
      // 
      // staLinkMODNAME
      // 
      this.staLinkMODNAME.BindVisible = true;
      this.staLinkMODNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("APPSTRSQL", "MODNAME");
      this.staLinkMODNAME.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
      this.staLinkMODNAME.Location = new System.Drawing.Point(8, 117);
      this.staLinkMODNAME.Name = "staLinkMODNAME";
      this.staLinkMODNAME.RequiredMode = DalteRia.Toolkit.Window.FldLabel.RequiredModeE.PP_REQUIRED_SET;
      this.staLinkMODNAME.Size = new System.Drawing.Size(96, 16);
      this.staLinkMODNAME.TabIndex = 5;
      this.staLinkMODNAME.TabStop = true;
      this.staLinkMODNAME.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnLinkClicked);
      // 
      // lblDataCxn
      // 
      this.lblDataCxn.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.lblDataCxn.AutoSize = true;
      this.lblDataCxn.Location = new System.Drawing.Point(203, 437);
      this.lblDataCxn.Name = "lblDataCxn";
      this.lblDataCxn.Size = new System.Drawing.Size(343, 13);
      this.lblDataCxn.TabIndex = 15;
      this.lblDataCxn.Text = "The sql commands will be validated using the following connection:  {0}";
      // 
      // btnAdminReplace
      // 
      this.btnAdminReplace.AutoSize = true;
      this.btnAdminReplace.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
      this.btnAdminReplace.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(237)))));
      this.btnAdminReplace.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(237)))));
      this.btnAdminReplace.Image = ((System.Drawing.Image)(resources.GetObject("btnAdminReplace.Image")));
      this.btnAdminReplace.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btnAdminReplace.Location = new System.Drawing.Point(383, 167);
      this.btnAdminReplace.Name = "btnAdminReplace";
      this.btnAdminReplace.Size = new System.Drawing.Size(203, 25);
      this.btnAdminReplace.TabIndex = 11;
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
      this.btnReplace.Location = new System.Drawing.Point(383, 140);
      this.btnReplace.Name = "btnReplace";
      this.btnReplace.Size = new System.Drawing.Size(203, 25);
      this.btnReplace.TabIndex = 10;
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
      this.btnFind.Location = new System.Drawing.Point(383, 113);
      this.btnFind.Name = "btnFind";
      this.btnFind.Size = new System.Drawing.Size(203, 25);
      this.btnFind.TabIndex = 9;
      this.btnFind.Text = "Global Find...";
      this.btnFind.UseVisualStyleBackColor = true;
      // 
      // frmRepEditorChildSqlCommand
      // 
      this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
      this.AutoScroll = true;
      this.ClientSize = new System.Drawing.Size(640, 462);
      this.Name = "frmRepEditorChildSqlCommand";
      this.Text = "";
      this.panelMain.ResumeLayout(false);
      this.panelMain.PerformLayout();
      this.ResumeLayout(false);
    }
    #endregion //Windows Form Designer generated code
  }
}
