/*
 * Provides the editor pane for one SQL command record of the APPSTRSQL rowset: its system,
 * section, module, case-sensitive name and command text. The constructor takes the record from the
 * base RowsetTree, attaches version control and subscribes to field-configuration changes.
 * PostInitV then adds a revision-control submenu to the parent editor's Tools menu, and Dispose
 * removes it again. SetReadOnlyState caches the first editability it is given and locks editing
 * while the record is deleted in version control. OnFldChange uses that cached value to re-apply
 * the lock. Link labels open dialogs for the related system, section and module, and open a query
 * editor for the command text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.IO;
using DalteRia;
using DalteRia.UDA;
using DalteRia.Toolkit;
using DalteRia.Toolkit.Window;
using DalteRia.Toolkit.Window.Ext;
using DalteRia.IntegrityCheckEngine;
using DalteRia.Framework.Window;
using DalteRia.Framework.Window.Ext;
using DevComponents.DotNetBar;

namespace sollazo
{
  public class frmRepEditorChildSqlCommand : frmRepEditorChild
  {
    /// <summary>
    /// Menu item names and command keys; PostInitV registers them and Dispose removes them by the
    /// same keys, so both must stay identical.
    /// </summary>
    private const string CMD_VCS_ROOT = "miVCS";
    private const string CMD_VCS_UNDELETE = "miVCSUndelete";

    /// <summary>
    /// System whose languages were last loaded into m_lstSystemLang; empty until a load succeeds.
    /// </summary>
    private string m_strLangSystemName = "";
    private ChoiceList m_lstSystemLang;
    private Label lblDataCxn;
    private Button btnAdminReplace;
    private Button btnReplace;
    private Button btnFind;
    // attributes
    private RepAtomSqlCmd m_atomSqlCmd;

    // Caching the original readonly state of the editor.
    private bool? m_bOriginalReadOnlyState;
    private DalteRiaField fldSTRNAMECASE;
    private DalteRiaField fldMODNAME;
    private DalteRiaField fldSECTFULLPATH;
    private DalteRiaField fldAPPSYSTNAME;
    private DalteRiaStat staSTRNAMECASE;
    private RowsetTreeDefNodeToolbar nodeAPPSTRSQL;
    private DalteRiaField fldSTRDESC;
    private Button butValidCmd;
    private FldLinkLabel staLinkAPPSYSTNAME;
    private FldLinkLabel staLinkSECTFULLPATH;
    private FldLinkLabel staLinkMODNAME;
    private FldLinkLabel staLinkSTRDESC;
    private System.ComponentModel.IContainer components;

    /// <summary>
    /// Only builds the controls; m_atomSqlCmd and m_lstSystemLang stay null, so methods that use
    /// them need the other constructor.
    /// </summary>
    public frmRepEditorChildSqlCommand()
    {
      InitializeComponent();
    }

    public frmRepEditorChildSqlCommand(DalteRia.Application app, frmBaseSBEditor repEditor, 
      ISelectionBufferUI selectionBufferUI, frmUserDefAttr frmUserDefAttr, Rowset rsSelectionBuffer,
      RepEditorChildTypeE eAtomType)
      : base(app, repEditor, selectionBufferUI, frmUserDefAttr, rsSelectionBuffer, "SQL", eAtomType, "txtfrmRepSQLCommand")
    {
      InitializeComponent();

      //
      // Initialize
      //
      m_bOriginalReadOnlyState = null;

      // attributes
      m_atomSqlCmd = base.RowsetTree as RepAtomSqlCmd;

      // Attach the VCS object
      m_atomSqlCmd.AttachVCS(base.StudioVCS);

      //
      // Toolbar Querybuilder
      //
      this.InitSystemToolbarv(nodeAPPSTRSQL.Items);

      // init default values
      FieldDefs fldDefs;
      // Defaults are set on the application's rowset definition, not on this form's fields, so new
      // APPSTRSQL rows start with LANGUE and STRTYPE of "1".
      fldDefs = m_app.RowsetDefs["APPSTRSQL"].FieldDefs;
      fldDefs["LANGUE"].DefaultValue = "1";
      fldDefs["STRTYPE"].DefaultValue = "1";

      // system languages
      m_lstSystemLang = m_app.CreateChoiceList(ChoiceType.RepDBDefinitionSystemLang);

      // Dispose detaches this handler; without that the configuration object would keep a
      // reference to this form.
      EditorFieldConfiguration.FieldConfChangeEventHandler += new EventHandler<FieldConfChangeEventArgs>(EditorFldConfChgEventHandler);
    }

    protected override void Dispose(bool bDisposing)
    {
      if (bDisposing)
      {	// Dispose Managed Resources
        if (this.EditorFieldConfiguration != null)
        {
          this.EditorFieldConfiguration.FieldConfChangeEventHandler -= this.EditorFldConfChgEventHandler;
        }
        if (m_repEditor != null)
        {
          // Undoes PostInitV: removing miVCS also drops its undelete subitem, and both command
          // keys leave the holder.
          Bar bar = m_repEditor.MainBar.Bars["mnuMain"];
          //	Tools
          ButtonItem btnToolsMain = (ButtonItem)bar.Items["miTools"];
          // Revision Control
          ButtonItem btnToolsVCS = (ButtonItem)btnToolsMain.SubItems[CMD_VCS_ROOT];
          btnToolsMain.SubItems.Remove(CMD_VCS_ROOT);
          m_repEditor.m_cmdHolder.RemoveCmd(CMD_VCS_ROOT);
          m_repEditor.m_cmdHolder.RemoveCmd(CMD_VCS_UNDELETE);
        }

        if (components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose(bDisposing);
    }

    /// <summary>
    /// Sets STRNAMECASE by open mode, then enables the links only when the rowset holds a line.
    /// </summary>
    public override void AfterOpenV(DalteRia.Framework.Window.OpenItemModeE eMode)
    {
      RCAtomSqlCmd rsSqlCmd = m_atomSqlCmd.rsAtomSqlCmd;

      switch (eMode)
      {
        case DalteRia.Framework.Window.OpenItemModeE.ITEM_OPEN_MODE_INSERT_COPY:
        case DalteRia.Framework.Window.OpenItemModeE.ITEM_OPEN_MODE_EDIT:
          // On edit or insert-copy, the case-sensitive name comes from the selection buffer's
          // current row.
          fldSTRNAMECASE.FieldDef.Value = base.SelectionBufferRowset.RowsetDef.FieldDefs["STRNAMECASE"].Value;
          break;
        case DalteRia.Framework.Window.OpenItemModeE.ITEM_OPEN_MODE_INSERT_START:
          // A fresh insert has no buffer row to copy, so the name is derived from STRNAME instead.
          SCUtil.EnsureCaseSensitiveName(rsSqlCmd.fldSTRNAMECASE, rsSqlCmd.fldSTRNAME);
          break;
      }

      bool bLinkEnabled = !(rsSqlCmd.LineCount == 0);

      SCUtil.EnableControl(bLinkEnabled, new object[] { 
        staLinkAPPSYSTNAME,              
        staLinkSECTFULLPATH,
        staLinkMODNAME,
        staLinkSTRDESC
      });
      butValidCmd.Enabled = (bLinkEnabled && fldSTRDESC.Text != String.Empty);

      // The label text holds a {0} placeholder that this call fills with the connection; once
      // filled, later calls find no placeholder and leave it unchanged.
      lblDataCxn.Text = string.Format(lblDataCxn.Text, frmSettings.Settings.GetDataConnection(m_app.ConnectionName));

      base.AfterOpenV(eMode);
    }

    /// <summary>
    /// Three outcomes: under version control with a line, the menu is enabled; under version
    /// control with no line, it is hidden; otherwise it is disabled.
    /// </summary>
    protected override void EnforceSecurity()
    {
      SCBarCmdHolder cmdHolder = m_repEditor.m_cmdHolder;

      bool bCommandExists = m_atomSqlCmd.rsAtomSqlCmd.LineCount > 0;

      if (this.StudioVCS.IsVCSControlled(this.GetSystemFromEditor()))
      {
        cmdHolder.SetCmdState(CMD_VCS_ROOT, bCommandExists ? CmdHolder.CmdStateE.CMD_ENABLED : CmdHolder.CmdStateE.CMD_HIDDEN);
      }
      else
      {
        cmdHolder.SetCmdState(CMD_VCS_ROOT, DalteRia.Toolkit.Window.CmdHolder.CmdStateE.CMD_DISABLED);
      }
      base.EnforceSecurity();
    }

    /// <summary>
    /// bEnabled true means editable. Example: bEnabled true with a VCS-deleted record gives update
    /// and delete NOT_ALLOWED, insert ALLOW_TRUE and the undelete command enabled.
    /// </summary>
    protected override void SetReadOnlyState(bool bEnabled)
    {
      // Only the first call is cached; OnFldChange relies on it to know the initial editability.
      if (!m_bOriginalReadOnlyState.HasValue)
      {
        m_bOriginalReadOnlyState = bEnabled;
      }

      bool bVCSDeleted = m_atomSqlCmd.IsVCSDeleted;
      bEnabled &= !bVCSDeleted;

      base.SetReadOnlyState(bEnabled);

      SCBarCmdHolder cmdHolder = m_repEditor.m_cmdHolder;

      sdAllow eAllow = bEnabled ? sdAllow.ALLOW_TRUE : sdAllow.NOT_ALLOWED;
      this.RowsetTreeDefFramework.AllowUpdate = eAllow;
      // A deleted record still allows inserts even though updates and deletes are blocked.
      this.RowsetTreeDefFramework.AllowInsert = bVCSDeleted ? sdAllow.ALLOW_TRUE : eAllow;
      this.RowsetTreeDefFramework.AllowDelete = eAllow;

      // The description link and the validate button need both editability and an existing line.
      staLinkSTRDESC.Enabled = (bEnabled && m_atomSqlCmd.rsAtomSqlCmd.LineCount != 0);
      this.butValidCmd.Enabled = this.staLinkSTRDESC.Enabled;

      cmdHolder.SetCmdState(CMD_VCS_UNDELETE, bVCSDeleted ? CmdHolder.CmdStateE.CMD_ENABLED : CmdHolder.CmdStateE.CMD_HIDDEN);
    }

    public override void InitV()
    {
      base.InitV();

      // Done after base.InitV so the framework object exists before the toolbar node is bound to
      // it.
      this.nodeAPPSTRSQL.RowsetTreeDefNodeHandler = this.RowsetTreeDefFramework;
    }

    public override void PostInitV()
    {
      base.PostInitV();

      ContextMenuBar barPopUp = m_repEditor.BaseContextMenu;

      // Directory Commands section
      DalteRia.Toolkit.Window.Ext.SCBarCmdHolder cmdHolder = m_repEditor.m_cmdHolder;
      Bar bar = m_repEditor.MainBar.Bars["mnuMain"];

      //	Tools
      ButtonItem btnToolsMain = (ButtonItem) bar.Items["miTools"];

      // Revision Control
      ButtonItem btnToolsVCS = new ButtonItem(CMD_VCS_ROOT, m_txtTranslator.GetItemText(CMD_VCS_ROOT, "Text"));
      btnToolsVCS.BeginGroup = true;
      btnToolsVCS.ImageIndex = 63;
      btnToolsVCS.DisabledImageIndex = 64;

      ButtonItem btnToolsVCSUndelete = new ButtonItem(CMD_VCS_UNDELETE, m_txtTranslator.GetItemText(CMD_VCS_UNDELETE, "Text"));
      btnToolsVCSUndelete.Image = (Image)this.images.Images["Undelete"];

      btnToolsVCS.SubItems.Add(btnToolsVCSUndelete);
      btnToolsMain.SubItems.Add(btnToolsVCS);

      // The root command has no handler and only groups the submenu; undelete runs CmdVCSUndelete.
      cmdHolder.AddCmd(CMD_VCS_ROOT, null, CmdHolder.CmdStateE.CMD_ENABLED);
      cmdHolder.AddCmd(CMD_VCS_UNDELETE, new CmdHolder.OnCommand(this.CmdVCSUndelete), CmdHolder.CmdStateE.CMD_VISIBLE);

      // Ties each button or menu item to its command key, so the holder's state for that key
      // applies to the control.
      cmdHolder.AddTrigger(null, CMD_FIND, btnFind);
      cmdHolder.AddTrigger(null, CMD_REPLACE, btnReplace);
      cmdHolder.AddTrigger(null, CMD_ADMINREPLACE, btnAdminReplace);
      cmdHolder.AddTrigger(null, CMD_VCS_ROOT, btnToolsVCS);
      cmdHolder.AddTrigger(null, CMD_VCS_UNDELETE, btnToolsVCSUndelete);
    }

    /// <summary>
    /// For a deleted row the atom's pre-delete check decides; otherwise the case-sensitive name is
    /// refreshed and the save proceeds.
    /// </summary>
    public override bool BeforeSaveB()
    {
      bool bValidated = true;
      RCAtomSqlCmd rsSqlCmd = m_atomSqlCmd.rsAtomSqlCmd;
      LineState eLineState;

      eLineState = rsSqlCmd.LineState;
      if (eLineState == LineState.LineStateDeleted)
      {
        bValidated = m_atomSqlCmd.ValidateBeforeDelete();
      }
      else
      {
        SCUtil.EnsureCaseSensitiveName(rsSqlCmd.fldSTRNAMECASE, rsSqlCmd.fldSTRNAME);
      }

      return bValidated;
    }

    /// <summary>
    /// Show a dialog to get a primary key
    /// </summary>
    /// <param name="rs"></param>
    /// <returns></returns>
    public override bool AskForPrimaryKeyB(Rowset rs)
    {
      bool bResult = false;
      // The dialog is modal and disposed on exit; only OK returns true.
      using (frmRepEditorChildAtomPK frm = new frmRepEditorChildAtomPK(rs, AtomType.SQLCOMMAND, "TITLE_NEW_SQL"))
      {
        bResult = frm.ShowDialog(m_repEditor) == DialogResult.OK;
      }
      return bResult;
    }

    #region Handle Sql Command

    /// <summary>
    /// Reloads languages only when the system value differs from the cached one. The name is cached
    /// only on success, so a failed load is retried on the next call.
    /// </summary>
    private void ReadSystemLangv()
    {
      FieldDef fldSystem = fldAPPSYSTNAME.FieldDef;

      if (m_strLangSystemName != fldSystem.Value &&
        SCUtil.GetSystemLang(fldSystem.Value, m_lstSystemLang))
      {
        m_strLangSystemName = fldSystem.Value;
      }
    }

    private void OnLinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
    {
      // Each label is recognised by its bound field name; other senders are ignored.
      FldLinkLabel linkSource = sender as FldLinkLabel;
      if (linkSource != null)
      {
        switch (linkSource.FieldName)
        {
          case "APPSYSTNAME":
            frmSingleRepEditor.ShowSystemDialog(m_repEditor, m_repEditor, fldAPPSYSTNAME.FieldDef.Value);
            // The system dialog may change the system, so its languages are read again.
            this.ReadSystemLangv();
            break;

          case "SECTFULLPATH":
            frmSingleRepEditor.ShowSectionDialog(m_repEditor, m_repEditor, fldAPPSYSTNAME.FieldDef.Value,
              fldSECTFULLPATH.FieldDef.Value);
            break;

          case "MODNAME":
            frmSingleRepEditor.ShowModuleDialog(m_repEditor, m_repEditor, fldAPPSYSTNAME.FieldDef.Value,
              fldSECTFULLPATH.FieldDef.Value, fldMODNAME.FieldDef.Value);
            break;

          case "STRDESC":
            {
              string strSystemName = fldAPPSYSTNAME.FieldDef.Value, strWherePart;
              // Quotes are doubled and null becomes empty. Example: a system named A'B gives "
              // WHERE APPSYSTNAME='A''B' AND ".
              strWherePart = String.Format(" WHERE APPSYSTNAME='{0}' AND ", (strSystemName ?? String.Empty).Replace("'", "''")); 
              strWherePart += SCUtil.BuildSectWherePartStr(m_app, strSystemName, fldSECTFULLPATH.FieldDef.Value);

              // The stored text separates lines with a bare \r. It is widened to \r\n for the
              // editor and narrowed back afterwards, so "a\rb" is shown as "a\r\nb" and saved as
              // "a\rb".
              string strSqlCmd = frmQueryEditor.ShowQueryEditor((Form)m_repEditor, this, m_app, strWherePart,
                                                  fldSTRDESC.FieldDef.Value.Replace("\r", "\r\n"),HierarchyTranslator);
              strSqlCmd = strSqlCmd.Replace("\r\n", "\r");

              // The field is written only when the text really changed, and the handler then
              // re-evaluates the validate button.
              if (strSqlCmd != fldSTRDESC.FieldDef.Value)
              {
                fldSTRDESC.Text = strSqlCmd;
                this.OnfldSTRDESCTextChanged(this.fldSTRDESC, System.EventArgs.Empty);
              }
              break;
            }
        }
      }
    }

    /// <summary>
    /// Validates the stored field value, not the text box contents.
    /// </summary>
    private void OnButValidClick(object sender, System.EventArgs e)
    {
      this.ValidateSqlCommand(this.fldSTRDESC.FieldDef.Value);
    }

    private void OnfldSTRDESCTextChanged(object sender, System.EventArgs e)
    {
      this.butValidCmd.Enabled = (this.fldSTRDESC.Text != String.Empty);
    }

    protected override void CmdCopyFrom()
    {
      // The form is owned by the parent editor and shown modelessly, so the editor stays usable.
      CopyFromForm = new frmRepEditorCopyFromAtom(m_app, this, AtomType.SQLCOMMAND);

      m_repEditor.AddOwnedForm(this.CopyFromForm);

      this.CopyFromForm.Show();
    }

    #region VCS

    private void CmdVCSUndelete()
    {
      // A failed undelete surfaces as an ApplicationException from the command handler.
      if (m_atomSqlCmd.VCSUndelete() == false)
      {
        throw new System.ApplicationException("Unable to undelete the sql command from VCS!");
      }
    }

    #endregion

    #endregion
    #region Event handlers

    /// <summary>
    /// Mirrors STRDESC's visibility and selectability onto the validate button and the connection
    /// label, changing them only when they differ.
    /// </summary>
    private void EditorFldConfChgEventHandler(object sender, FieldConfChangeEventArgs e)
    {
      if (e.FieldDefChanged == fldSTRDESC.FieldDef)
      {
        if (this.fldSTRDESC.FieldDef.IsVisible != this.butValidCmd.Visible)
        {
          this.butValidCmd.Visible = this.fldSTRDESC.FieldDef.IsVisible;
          this.lblDataCxn.Visible = this.butValidCmd.Visible;
        }
        if (this.fldSTRDESC.FieldDef.IsSelectable != this.butValidCmd.Enabled)
        {
          this.butValidCmd.Enabled = this.fldSTRDESC.FieldDef.IsSelectable;
          this.lblDataCxn.Enabled = this.butValidCmd.Enabled;
        }
      }
    }

    protected override void OnFldChange(object sender, FieldGenEventArgs e)
    {
      // For VCS: If atom has MOD_CODE. This mean it' was checked out. But if a 
      // Set is deleted, all SQLCmds on this set are deleted but do not call the checkin too.
      // otherwise the Atom will be locked for editing.
      if (e.Field != null 
          && e.FldEvent == FldEvent.WhenValidate 
          && m_bOriginalReadOnlyState.HasValue 
          && m_bOriginalReadOnlyState.Value 
          && e.Field.Equals(m_atomSqlCmd.rsAtomSqlCmd.fldMODCODE))
      {
        if (m_atomSqlCmd.IsVCSDeleted)
        {
          SetReadOnlyState(false);
        }
        else
        {
          SetReadOnlyState(true);
        }
      }
      base.OnFldChange(sender, e);
    }

    #endregion

    #region Initialize Control

    /// <summary>
    /// Builds and places the controls; the link labels, the text box and the validate button get
    /// their handlers here, and btnAdminReplace starts hidden.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRepEditorChildSqlCommand));
      this.fldSTRNAMECASE = new DalteRia.DalteRiaField();
      this.fldMODNAME = new DalteRia.DalteRiaField();
      this.fldSECTFULLPATH = new DalteRia.DalteRiaField();
      this.fldAPPSYSTNAME = new DalteRia.DalteRiaField();
      this.staSTRNAMECASE = new DalteRia.DalteRiaStat();
      this.staLinkSTRDESC = new FldLinkLabel();
      this.fldSTRDESC = new DalteRia.DalteRiaField();
      this.nodeAPPSTRSQL = new RowsetTreeDefNodeToolbar();
      this.butValidCmd = new System.Windows.Forms.Button();
      this.staLinkAPPSYSTNAME = new FldLinkLabel();
      this.staLinkSECTFULLPATH = new FldLinkLabel();
      this.staLinkMODNAME = new FldLinkLabel();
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
      this.images.Images.SetKeyName(5, "Undelete");
      // 
      // panelMain
      // 
      this.panelMain.AutoScroll = true;
      this.panelMain.AutoScrollMinSize = new System.Drawing.Size(0, 300);
      this.panelMain.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.btnAdminReplace,
            this.btnReplace,
            this.btnFind,
            this.lblDataCxn,
            this.staLinkMODNAME,
            this.staLinkSECTFULLPATH,
            this.staLinkAPPSYSTNAME,
            this.butValidCmd,
            this.fldSTRDESC,
            this.fldSTRNAMECASE,
            this.fldMODNAME,
            this.fldSECTFULLPATH,
            this.fldAPPSYSTNAME,
            this.staSTRNAMECASE,
            this.nodeAPPSTRSQL,
            this.staLinkSTRDESC});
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
      this.staSTRNAMECASE.AtomType = DalteRia.AtomType.UNDEFINED;
      this.staSTRNAMECASE.ControlType = DalteRia.CtlType.StaticText;
      this.staSTRNAMECASE.FieldName = "STRNAMECASE";
      this.staSTRNAMECASE.Location = new System.Drawing.Point(10, 146);
      this.staSTRNAMECASE.Name = "staSTRNAMECASE";
      this.staSTRNAMECASE.Prefix = false;
      this.staSTRNAMECASE.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.NotRequired;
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
      this.staLinkSTRDESC.RequiredMode = DalteRia.Toolkit.Window.FldLabel.RequiredModeE.ALWAYS_REQUIRED;
      this.staLinkSTRDESC.Size = new System.Drawing.Size(96, 16);
      this.staLinkSTRDESC.TabIndex = 12;
      this.staLinkSTRDESC.TabStop = true;
      this.staLinkSTRDESC.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnLinkClicked);
      // 
      // fldSTRDESC
      // 
      this.fldSTRDESC.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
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
      this.nodeAPPSTRSQL.Location = new System.Drawing.Point(0, 0);
      this.nodeAPPSTRSQL.Name = "nodeAPPSTRSQL";
      this.nodeAPPSTRSQL.Size = new System.Drawing.Size(640, 28);
      this.nodeAPPSTRSQL.TabIndex = 0;
      this.nodeAPPSTRSQL.ToolBarButtonSize = DalteRia.Framework.Window.RowsetTreeDefNodeToolbar.ToolBarSize.Small_16x16;
      // 
      // butValidCmd
      // 
      this.butValidCmd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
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
      this.staLinkAPPSYSTNAME.RequiredMode = DalteRia.Toolkit.Window.FldLabel.RequiredModeE.ALWAYS_REQUIRED;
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
      this.staLinkSECTFULLPATH.RequiredMode = DalteRia.Toolkit.Window.FldLabel.RequiredModeE.ALWAYS_REQUIRED;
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
      this.staLinkMODNAME.RequiredMode = DalteRia.Toolkit.Window.FldLabel.RequiredModeE.ALWAYS_REQUIRED;
      this.staLinkMODNAME.Size = new System.Drawing.Size(96, 16);
      this.staLinkMODNAME.TabIndex = 5;
      this.staLinkMODNAME.TabStop = true;
      this.staLinkMODNAME.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnLinkClicked);
      // 
      // lblDataCxn
      // 
      this.lblDataCxn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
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
      this.btnAdminReplace.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(243, 243, 237);
      this.btnAdminReplace.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(243, 243, 237);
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
      this.btnReplace.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(243, 243, 237);
      this.btnReplace.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(243, 243, 237);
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
      this.btnFind.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(243, 243, 237);
      this.btnFind.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(243, 243, 237);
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

    #endregion
  }
}
