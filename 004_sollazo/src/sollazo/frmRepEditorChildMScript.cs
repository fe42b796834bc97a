/*
 * Edits a single meta script record of the APPSTRMSCRIPT rowset as a child form of a repository
 * editor. The constructor binds the form's RepMetaScript tree to the studio VCS and sets field
 * defaults. PostInitV adds a VCS submenu to the editor's Tools menu and registers its commands,
 * and Dispose removes them again. EnforceSecurity and SetReadOnlyState then set those commands and
 * the rowset's update, insert and delete rights from whether a line is loaded and whether the
 * script is marked VCS-deleted. OnFldChange re-runs SetReadOnlyState when MODCODE changes, using
 * the read-only state captured on the first call.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DalteRia;
using DalteRia.Toolkit;
using DalteRia.Toolkit.Window;
using DalteRia.Toolkit.Window.Ext;
using DalteRia.Framework.Window;
using DalteRia.Framework.Window.Ext;
using DalteRia.UDA;

namespace sollazo
{
	/// <summary>
	/// Summary description for frmRepEditorChildMScript.
	/// </summary>
	public class frmRepEditorChildMScript : frmRepEditorChild
	{
        /// <summary>
        /// The same string is the ButtonItem name and the command id in PostInitV, and Dispose
        /// removes both by it, so the three uses must stay identical.
        /// </summary>
        private const string CMD_VCS_ROOT = "miVCS";
        private const string CMD_VCS_UNDELETE = "miVCSUndelete";

        /// <summary>
        /// Holds the languages of the application system last loaded by ReadSystemLangv.
        /// </summary>
        private ChoiceList m_lstSystemLang;
        private RepMetaScript m_metaScript = null;
        /// <summary>
        /// Stays null until the first SetReadOnlyState call, which stores the state passed in;
        /// later calls never overwrite it.
        /// </summary>
        private bool? m_bOriginalReadOnlyState = null;
        /// <summary>
        /// Caches the system name that m_lstSystemLang was filled for, so the list is reloaded only
        /// when APPSYSTNAME differs from it.
        /// </summary>
        private string m_strLangSystemName = "";

        #region Designer Fields

        private DalteRiaField fldSTRNAMECASE;
        private DalteRiaField fldMODNAME;
        private DalteRiaField fldSECTFULLPATH;
        private DalteRiaField fldAPPSYSTNAME;
        private DalteRiaStat staSTRNAMECASE;
        private FldLinkLabel staLinkSTRDESC;
        private RowsetTreeDefNodeToolbar nodeAPPSTR;
        private DalteRiaField fldSTRDESC;
        private FldLinkLabel staLinkAPPSYSTNAME;
        private FldLinkLabel staLinkSECTFULLPATH;
        private FldLinkLabel staLinkMODNAME;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnAdminReplace;
        private System.Windows.Forms.Button btnReplace;
        private System.Windows.Forms.Button btnFind;

        #endregion

		#region Constructors

        /// <summary>
        /// Builds only the controls, with no application or editor wired in.
        /// </summary>
        public frmRepEditorChildMScript()
            : base()
        {
            InitializeComponent();
        }

        public frmRepEditorChildMScript(DalteRia.Application app, frmBaseSBEditor repEditor, ISelectionBufferUI selectionBufferUI, frmUserDefAttr frmUserDefAttr, Rowset rsSelectionBuffer, RepEditorChildTypeE eAtomType)
			: base(app, repEditor, selectionBufferUI, frmUserDefAttr, rsSelectionBuffer, "METASCRIPT", eAtomType, "txtfrmRepMetaScript")
		{
			InitializeComponent();

            // RowsetTree must be a RepMetaScript here, or the cast throws InvalidCastException.
            m_metaScript = (RepMetaScript)RowsetTree;
            m_metaScript.AttachVCS(StudioVCS);

            InitSystemToolbarv(nodeAPPSTR.Items);
			
			// Assign field defaults
            FieldDefs fldDefs = m_app.RowsetDefs["APPSTRMSCRIPT"].FieldDefs;
            // New APPSTRMSCRIPT rows start with these values; the defaults are set on the shared
            // field definitions from m_app.RowsetDefs.
            fldDefs["LANGUE"].DefaultValue = "1";
            fldDefs["STRTYPE"].DefaultValue = "5";      // #define RCD_METASCRIPT 5

            m_lstSystemLang = m_app.CreateChoiceList(DalteRia.ChoiceType.RepDBDefinitionSystemLang);
		}

		#endregion

        #region Methods

        protected override void Dispose(bool bDisposing)
        {
            if (bDisposing)
            {
                if (this.m_repEditor != null)
                {
                    // Undoes the menu and command registration made in PostInitV, and runs only
                    // when an editor was supplied.
                    Bar dalteRia_menuStrip = m_repEditor.MainBar.Bars["mnuMain"];
                    ButtonItem miTools = (ButtonItem)dalteRia_menuStrip.Items["miTools"];
                    ButtonItem miVCS = (ButtonItem)miTools.SubItems[CMD_VCS_ROOT];
                    miTools.SubItems.Remove(CMD_VCS_ROOT);
                    this.m_repEditor.m_cmdHolder.RemoveCmd(CMD_VCS_ROOT);
                    this.m_repEditor.m_cmdHolder.RemoveCmd(CMD_VCS_UNDELETE);
                }

                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(bDisposing);
        }

        /// <summary>
        /// Binds the toolbar node to the tree framework after base initialisation has run.
        /// </summary>
        public override void InitV()
        {
            base.InitV();

            nodeAPPSTR.RowsetTreeDefNodeHandler = RowsetTreeDefFramework;
        }

        public override void PostInitV()
        {
            base.PostInitV();

            Bar dalteRia_menuStrip = m_repEditor.MainBar.Bars["mnuMain"];
            ButtonItem miTools = (ButtonItem)dalteRia_menuStrip.Items["miTools"];
            // The menu text comes from the translator, keyed by the command id.
            ButtonItem miVCS = new ButtonItem(CMD_VCS_ROOT, m_txtTranslator.GetItemText(CMD_VCS_ROOT, "Text"));
            miVCS.BeginGroup = true;
            miVCS.ImageIndex = 63;
            miVCS.DisabledImageIndex = 64;
            ButtonItem miVCSUndelete = new ButtonItem(CMD_VCS_UNDELETE, m_txtTranslator.GetItemText(CMD_VCS_UNDELETE, "Text"));
            miVCSUndelete.Image = (Image)images.Images["Undelete"];
            miVCS.SubItems.Add(miVCSUndelete);
            miTools.SubItems.Add(miVCS);

            // The root command has no handler; it groups the submenu, and EnforceSecurity sets its
            // state.
            m_repEditor.m_cmdHolder.AddCmd(CMD_VCS_ROOT, null, CmdHolder.CmdStateE.CMD_ENABLED);
            m_repEditor.m_cmdHolder.AddCmd(CMD_VCS_UNDELETE, new CmdHolder.OnCommand(CmdVCSUndelete), CmdHolder.CmdStateE.CMD_ENABLED);

            // Each trigger links a control to a command id in the editor's command holder.
            m_repEditor.m_cmdHolder.AddTrigger(null, CMD_FIND, new object[] { btnFind });
            m_repEditor.m_cmdHolder.AddTrigger(null, CMD_REPLACE, new object[] { btnReplace });
            m_repEditor.m_cmdHolder.AddTrigger(null, CMD_ADMINREPLACE, new object[] { btnAdminReplace });
            m_repEditor.m_cmdHolder.AddTrigger(null, CMD_VCS_ROOT, new object[] { miVCS });
            m_repEditor.m_cmdHolder.AddTrigger(null, CMD_VCS_UNDELETE, new object[] { miVCSUndelete });
        }

        /// <summary>
        /// For a new or copied record, the case-preserving name is taken from the selection buffer;
        /// when editing, SCUtil fills the case-sensitive name from the stored name.
        /// </summary>
        public override void AfterOpenV(OpenItemModeE eMode)
        {
            FieldDef fldDef;
            switch (eMode)
            {
                case OpenItemModeE.ITEM_OPEN_MODE_INSERT_START:
                case OpenItemModeE.ITEM_OPEN_MODE_INSERT_COPY:
                    // copy the selection buffer's STRNAMECASE to fldSTRNAMECASE
                    fldDef = SelectionBufferRowset.RowsetDef.FieldDefs["STRNAMECASE"];
                    fldSTRNAMECASE.FieldDef.Value = fldDef.Value;
                    break;

                case OpenItemModeE.ITEM_OPEN_MODE_EDIT:
                    RCMetaScript rcMetaScript = m_metaScript.rsMetaScript;
                    SCUtil.EnsureCaseSensitiveName(rcMetaScript.fldSTRNAMECASE, rcMetaScript.fldSTRNAME);
                    break;
            }

            // The four link labels are usable only when the rowset holds at least one line.
            bool fLoaded = m_metaScript.rsMetaScript.LineCount != 0;
            SCUtil.EnableControl(fLoaded, staLinkAPPSYSTNAME, staLinkSECTFULLPATH, staLinkMODNAME, staLinkSTRDESC);

            // The base class runs after this form has set its own fields.
            base.AfterOpenV(eMode);
        }

        /// <summary>
        /// The VCS submenu is hidden for systems not under VCS. Otherwise it is enabled only when a
        /// line is loaded, so an empty VCS-controlled script shows it disabled.
        /// </summary>
        protected override void EnforceSecurity()
        {
            SCBarCmdHolder cmdHolder = this.m_repEditor.m_cmdHolder;
            bool fLoaded = this.m_metaScript.rsMetaScript.LineCount > 0;
            if (this.StudioVCS.IsVCSControlled(this.GetSystemFromEditor()))
            {
                cmdHolder.SetCmdState(CMD_VCS_ROOT, fLoaded ? CmdHolder.CmdStateE.CMD_ENABLED : CmdHolder.CmdStateE.CMD_DISABLED);
            }
            else
            {
                cmdHolder.SetCmdState(CMD_VCS_ROOT, CmdHolder.CmdStateE.CMD_HIDDEN);
            }

            base.EnforceSecurity();
        }

        /// <summary>
        /// bEnabled means editing is allowed. A VCS-deleted script is forced to false, so for input
        /// true the result is true only when the script is not deleted.
        /// </summary>
        protected override void SetReadOnlyState(bool bEnabled)
        {
            // The first caller's value is kept as the baseline that OnFldChange checks.
            if (this.m_bOriginalReadOnlyState == null)
                this.m_bOriginalReadOnlyState = bEnabled;
            bool isVCSDeleted = this.m_metaScript.IsVCSDeleted;
            bEnabled = bEnabled && !isVCSDeleted;
            base.SetReadOnlyState(bEnabled);
            sdAllow state = bEnabled ? sdAllow.ALLOW_TRUE : sdAllow.NOT_ALLOWED;

            SCBarCmdHolder cmdHolder = this.m_repEditor.m_cmdHolder;
            this.RowsetTreeDefFramework.AllowUpdate = state;
            // Insert stays allowed for a deleted script even though update and delete are blocked.
            this.RowsetTreeDefFramework.AllowInsert = isVCSDeleted ? sdAllow.ALLOW_TRUE : state;
            this.RowsetTreeDefFramework.AllowDelete = state;
            this.staLinkSTRDESC.Enabled = bEnabled && m_metaScript.rsMetaScript.LineCount != 0;
            // Undelete is offered only while the script is marked deleted.
            cmdHolder.SetCmdState(CMD_VCS_UNDELETE, isVCSDeleted ? CmdHolder.CmdStateE.CMD_ENABLED : CmdHolder.CmdStateE.CMD_DISABLED);
        }

        /// <summary>
        /// A failed undelete raises ApplicationException instead of returning quietly.
        /// </summary>
        private void CmdVCSUndelete()
        {
            if (!this.m_metaScript.VCSUndelete())
            {
                throw new ApplicationException("Unable to undelete the meta script from VCS!");
            }
        }

        /// <summary>
        /// The case-sensitive name is refreshed only for lines whose state is not normal. The
        /// method returns true in every case, so it never cancels the save.
        /// </summary>
        public override bool BeforeSaveB()
        {
            RCMetaScript rcMetaScript = m_metaScript.rsMetaScript;
            if (rcMetaScript.LineState != LineState.LineStateNormal)
            {
                SCUtil.EnsureCaseSensitiveName(rcMetaScript.fldSTRNAMECASE, rcMetaScript.fldSTRNAME);
            }
            return true;
        }

		/// <summary>
		/// Shows the primary-key dialog modally over the editor and returns true only when it
		/// closes with OK; the using block disposes the dialog.
		/// </summary>
		public override bool AskForPrimaryKeyB(Rowset rs)
		{
			bool fSuccess = false;

			using (frmRepEditorChildAtomPK frmPK = new frmRepEditorChildAtomPK(rs, AtomType.MetaScriptAtom, "TITLE_NEW_MSCRIPT"))
			{
				fSuccess = DialogResult.OK == frmPK.ShowDialog(m_repEditor);
			}
			return fSuccess;
		}

        /// <summary>
        /// The cache is updated only when SCUtil.GetSystemLang succeeds, so a failed load is tried
        /// again on the next call.
        /// </summary>
        private void ReadSystemLangv()
        {
            FieldDef fldDef = this.fldAPPSYSTNAME.FieldDef;
            if (m_strLangSystemName != fldDef.Value)
            {
                // Application System has been changed -- update list of system languages
                if (SCUtil.GetSystemLang(fldDef.Value, m_lstSystemLang))
                {
                    m_strLangSystemName = fldDef.Value;
                }
            }
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// All four link labels share this handler and are told apart by their bound FieldName.
        /// Section and module dialogs receive the current parent values, so they open in the
        /// context of the record's system and section.
        /// </summary>
        private void OnLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            FldLinkLabel lnk = sender as FldLinkLabel;
            if (lnk != null)
            {
                string fldName = lnk.FieldName;
                if (fldName != null)
                {
                    switch (fldName)
                    {
                        case "APPSYSTNAME":
                            frmSingleRepEditor.ShowSystemDialog(m_repEditor, m_repEditor, fldAPPSYSTNAME.FieldDef.Value);
                            // Refreshes the language list in case the system dialog changed
                            // APPSYSTNAME.
                            ReadSystemLangv();
                            break;
                        case "SECTFULLPATH":
                            frmSingleRepEditor.ShowSectionDialog(m_repEditor, m_repEditor, fldAPPSYSTNAME.FieldDef.Value, fldSECTFULLPATH.FieldDef.Value);
                            break;
                        case "MODNAME":
                            frmSingleRepEditor.ShowModuleDialog(m_repEditor, m_repEditor, fldAPPSYSTNAME.FieldDef.Value, fldSECTFULLPATH.FieldDef.Value, fldMODNAME.FieldDef.Value);
                            break;
                        case "STRDESC":
                            this.fldSTRDESC.FieldDef.PopupMemoEditor();
                            break;
                    }
                }
            }
        }
        #endregion

		/// <summary>
		/// The copy form is modeless and owned by the editor, so it stays above the editor and
		/// closes with it.
		/// </summary>
		protected override void CmdCopyFrom()
		{
            CopyFromForm = new frmRepEditorCopyFromAtom(m_app, this, AtomType.MetaScriptAtom);
            m_repEditor.AddOwnedForm(CopyFromForm);
            CopyFromForm.Show();
		}

        /// <summary>
        /// Acts only after MODCODE has been updated, and only if the first recorded state was
        /// editable. It passes false for a deleted script and true otherwise, so SetReadOnlyState
        /// recomputes the command and rowset rights. The base handler runs in every case.
        /// </summary>
        protected override void OnFldChange(object sender, FieldGenEventArgs e)
        {
            if (e.Field != null && e.FldEvent == FldEvent.FLDEV_AFTERUPDATE &&
                m_bOriginalReadOnlyState.HasValue && m_bOriginalReadOnlyState.Value &&
                e.Field.Equals(m_metaScript.rsMetaScript.fldMODCODE))
                if (this.m_metaScript.IsVCSDeleted)
                {
                    SetReadOnlyState(false);
                }
                else
                {
                    SetReadOnlyState(true);
                }
            base.OnFldChange(sender, e);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// The image key "Undelete" set here is looked up by name in PostInitV for the undelete
        /// menu item.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRepEditorChildMScript));
            this.fldSTRNAMECASE = new DalteRiaField();
            this.fldMODNAME = new DalteRiaField();
            this.fldSECTFULLPATH = new DalteRiaField();
            this.fldAPPSYSTNAME = new DalteRiaField();
            this.staSTRNAMECASE = new DalteRiaStat();
            this.staLinkSTRDESC = new FldLinkLabel();
            this.fldSTRDESC = new DalteRiaField();
            this.nodeAPPSTR = new RowsetTreeDefNodeToolbar();
            this.staLinkAPPSYSTNAME = new FldLinkLabel();
            this.staLinkSECTFULLPATH = new FldLinkLabel();
            this.staLinkMODNAME = new FldLinkLabel();
            this.btnAdminReplace = new System.Windows.Forms.Button();
            this.btnReplace = new System.Windows.Forms.Button();
            this.btnFind = new System.Windows.Forms.Button();
            this.panelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // images
            // 
            this.images.ImageStream = (ImageListStreamer)resources.GetObject("images.ImageStream");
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
            this.panelMain.AutoScrollMinSize = new Size(0, 300);
            this.panelMain.Controls.Add(this.btnAdminReplace);
            this.panelMain.Controls.Add(this.btnReplace);
            this.panelMain.Controls.Add(this.btnFind);
            this.panelMain.Controls.Add(this.staLinkMODNAME);
            this.panelMain.Controls.Add(this.staLinkSECTFULLPATH);
            this.panelMain.Controls.Add(this.staLinkAPPSYSTNAME);
            this.panelMain.Controls.Add(this.fldSTRDESC);
            this.panelMain.Controls.Add(this.fldSTRNAMECASE);
            this.panelMain.Controls.Add(this.fldMODNAME);
            this.panelMain.Controls.Add(this.fldSECTFULLPATH);
            this.panelMain.Controls.Add(this.fldAPPSYSTNAME);
            this.panelMain.Controls.Add(this.staSTRNAMECASE);
            this.panelMain.Controls.Add(this.nodeAPPSTR);
            this.panelMain.Controls.Add(this.staLinkSTRDESC);
            this.panelMain.Size = new Size(640, 454);
            // 
            // fldSTRNAMECASE
            // 
            this.fldSTRNAMECASE.BackColor = SystemColors.Window;
            this.fldSTRNAMECASE.DropDownWidth = 300;
            this.fldSTRNAMECASE.FieldName = "STRNAMECASE";
            this.fldSTRNAMECASE.Location = new Point(109, 143);
            this.fldSTRNAMECASE.Name = "fldSTRNAMECASE";
            this.fldSTRNAMECASE.RowsetName = "APPSTRMSCRIPT";
            this.fldSTRNAMECASE.Size = new Size(268, 22);
            this.fldSTRNAMECASE.TabIndex = 8;
            this.fldSTRNAMECASE.TabStop = false;
            // 
            // fldMODNAME
            // 
            this.fldMODNAME.BackColor = SystemColors.Window;
            this.fldMODNAME.DropDownWidth = 200;
            this.fldMODNAME.FieldName = "MODNAME";
            this.fldMODNAME.Location = new Point(109, 114);
            this.fldMODNAME.Name = "fldMODNAME";
            this.fldMODNAME.RowsetName = "APPSTRMSCRIPT";
            this.fldMODNAME.Size = new Size(268, 22);
            this.fldMODNAME.TabIndex = 6;
            this.fldMODNAME.TabStop = false;
            // 
            // fldSECTFULLPATH
            // 
            this.fldSECTFULLPATH.BackColor = SystemColors.Window;
            this.fldSECTFULLPATH.DropDownWidth = 500;
            this.fldSECTFULLPATH.FieldName = "SECTFULLPATH";
            this.fldSECTFULLPATH.Location = new Point(109, 85);
            this.fldSECTFULLPATH.Name = "fldSECTFULLPATH";
            this.fldSECTFULLPATH.RowsetName = "APPSTRMSCRIPT";
            this.fldSECTFULLPATH.Size = new Size(500, 22);
            this.fldSECTFULLPATH.TabIndex = 4;
            this.fldSECTFULLPATH.TabStop = false;
            // 
            // fldAPPSYSTNAME
            // 
            this.fldAPPSYSTNAME.BackColor = SystemColors.Window;
            this.fldAPPSYSTNAME.DropDownWidth = 200;
            this.fldAPPSYSTNAME.FieldName = "APPSYSTNAME";
            this.fldAPPSYSTNAME.Location = new Point(109, 56);
            this.fldAPPSYSTNAME.Name = "fldAPPSYSTNAME";
            this.fldAPPSYSTNAME.RowsetName = "APPSTRMSCRIPT";
            this.fldAPPSYSTNAME.Size = new Size(268, 22);
            this.fldAPPSYSTNAME.TabIndex = 2;
            this.fldAPPSYSTNAME.TabStop = false;
            // 
            // staSTRNAMECASE
            // 
            this.staSTRNAMECASE.AtomType = AtomType.UNDEFINED;
            this.staSTRNAMECASE.ControlType = CtlType.StaticText;
            this.staSTRNAMECASE.FieldName = "STRNAMECASE";
            this.staSTRNAMECASE.Location = new Point(11, 143);
            this.staSTRNAMECASE.Name = "staSTRNAMECASE";
            this.staSTRNAMECASE.Prefix = false;
            this.staSTRNAMECASE.RequiredMode = DalteRiaStat.RequiredModeE.AutomaticByAction;
            this.staSTRNAMECASE.RowsetName = "APPSTRMSCRIPT";
            this.staSTRNAMECASE.Size = new Size(96, 16);
            this.staSTRNAMECASE.TabIndex = 7;
            this.staSTRNAMECASE.TabStop = false;
            this.staSTRNAMECASE.TextAlign = HorizontalAlignment.Left;
            // 
            // staLinkSTRDESC
            // 
            this.staLinkSTRDESC.BindVisible = true;
            this.staLinkSTRDESC.FieldFullName = new FldFullName("APPSTRMSCRIPT", "STRDESC");
            this.staLinkSTRDESC.LinkBehavior = LinkBehavior.HoverUnderline;
            this.staLinkSTRDESC.Location = new Point(8, 198);
            this.staLinkSTRDESC.Name = "staLinkSTRDESC";
            this.staLinkSTRDESC.RequiredMode = FldLabel.RequiredModeE.AutomaticByAction;
            this.staLinkSTRDESC.Size = new Size(96, 16);
            this.staLinkSTRDESC.TabIndex = 12;
            this.staLinkSTRDESC.TabStop = true;
            this.staLinkSTRDESC.LinkClicked += new LinkLabelLinkClickedEventHandler(this.OnLinkClicked);
            // 
            // fldSTRDESC
            // 
            this.fldSTRDESC.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.fldSTRDESC.AutoHScroll = false;
            this.fldSTRDESC.AutoVScroll = true;
            this.fldSTRDESC.BackColor = SystemColors.Window;
            this.fldSTRDESC.DropDownWidth = 500;
            this.fldSTRDESC.FieldName = "STRDESC";
            this.fldSTRDESC.HideSelection = false;
            this.fldSTRDESC.Location = new Point(109, 198);
            this.fldSTRDESC.Multiline = true;
            this.fldSTRDESC.Name = "fldSTRDESC";
            this.fldSTRDESC.RowsetName = "APPSTRMSCRIPT";
            this.fldSTRDESC.ScrollBars = ScrollBars.Vertical;
            this.fldSTRDESC.Size = new Size(500, 242);
            this.fldSTRDESC.TabIndex = 13;
            // 
            // nodeAPPSTR
            // 
            this.nodeAPPSTR.Location = new Point(0, 0);
            this.nodeAPPSTR.Name = "nodeAPPSTR";
            this.nodeAPPSTR.Size = new Size(640, 28);
            this.nodeAPPSTR.TabIndex = 0;
            this.nodeAPPSTR.ToolBarButtonSize = RowsetTreeDefNodeToolbar.ToolBarSize.Small_16x16;
            // 
            // staLinkAPPSYSTNAME
            // 
            this.staLinkAPPSYSTNAME.BindVisible = true;
            this.staLinkAPPSYSTNAME.FieldFullName = new FldFullName("APPSTRMSCRIPT", "APPSYSTNAME");
            this.staLinkAPPSYSTNAME.LinkBehavior = LinkBehavior.HoverUnderline;
            this.staLinkAPPSYSTNAME.Location = new Point(8, 59);
            this.staLinkAPPSYSTNAME.Name = "staLinkAPPSYSTNAME";
            this.staLinkAPPSYSTNAME.RequiredMode = FldLabel.RequiredModeE.AutomaticByAction;
            this.staLinkAPPSYSTNAME.Size = new Size(96, 16);
            this.staLinkAPPSYSTNAME.TabIndex = 1;
            this.staLinkAPPSYSTNAME.TabStop = true;
            this.staLinkAPPSYSTNAME.LinkClicked += new LinkLabelLinkClickedEventHandler(this.OnLinkClicked);
            // 
            // staLinkSECTFULLPATH
            // 
            this.staLinkSECTFULLPATH.BindVisible = true;
            this.staLinkSECTFULLPATH.FieldFullName = new FldFullName("APPSTRMSCRIPT", "SECTFULLPATH");
            this.staLinkSECTFULLPATH.LinkBehavior = LinkBehavior.HoverUnderline;
            this.staLinkSECTFULLPATH.Location = new Point(8, 88);
            this.staLinkSECTFULLPATH.Name = "staLinkSECTFULLPATH";
            this.staLinkSECTFULLPATH.RequiredMode = FldLabel.RequiredModeE.AutomaticByAction;
            this.staLinkSECTFULLPATH.Size = new Size(96, 16);
            this.staLinkSECTFULLPATH.TabIndex = 3;
            this.staLinkSECTFULLPATH.TabStop = true;
            this.staLinkSECTFULLPATH.LinkClicked += new LinkLabelLinkClickedEventHandler(this.OnLinkClicked);
            // 
            // staLinkMODNAME
            // 
            this.staLinkMODNAME.BindVisible = true;
            this.staLinkMODNAME.FieldFullName = new FldFullName("APPSTRMSCRIPT", "MODNAME");
            this.staLinkMODNAME.LinkBehavior = LinkBehavior.HoverUnderline;
            this.staLinkMODNAME.Location = new Point(8, 117);
            this.staLinkMODNAME.Name = "staLinkMODNAME";
            this.staLinkMODNAME.RequiredMode = FldLabel.RequiredModeE.AutomaticByAction;
            this.staLinkMODNAME.Size = new Size(96, 16);
            this.staLinkMODNAME.TabIndex = 5;
            this.staLinkMODNAME.TabStop = true;
            this.staLinkMODNAME.LinkClicked += new LinkLabelLinkClickedEventHandler(this.OnLinkClicked);
            // 
            // btnAdminReplace
            // 
            this.btnAdminReplace.AutoSize = true;
            this.btnAdminReplace.FlatAppearance.BorderColor = SystemColors.Control;
            this.btnAdminReplace.FlatAppearance.MouseDownBackColor = Color.FromArgb(243, 243, 237);
            this.btnAdminReplace.FlatAppearance.MouseOverBackColor = Color.FromArgb(243, 243, 237);
            this.btnAdminReplace.Image = (Image)resources.GetObject("btnAdminReplace.Image");
            this.btnAdminReplace.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnAdminReplace.Location = new Point(383, 167);
            this.btnAdminReplace.Name = "btnAdminReplace";
            this.btnAdminReplace.Size = new Size(203, 25);
            this.btnAdminReplace.TabIndex = 11;
            this.btnAdminReplace.Text = "Administrative Replace...";
            this.btnAdminReplace.UseVisualStyleBackColor = true;
            this.btnAdminReplace.Visible = false;
            // 
            // btnReplace
            // 
            this.btnReplace.AutoSize = true;
            this.btnReplace.FlatAppearance.BorderColor = SystemColors.Control;
            this.btnReplace.FlatAppearance.MouseDownBackColor = Color.FromArgb(243, 243, 237);
            this.btnReplace.FlatAppearance.MouseOverBackColor = Color.FromArgb(243, 243, 237);
            this.btnReplace.Image = (Image)resources.GetObject("btnReplace.Image");
            this.btnReplace.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnReplace.Location = new Point(383, 140);
            this.btnReplace.Name = "btnReplace";
            this.btnReplace.Size = new Size(203, 25);
            this.btnReplace.TabIndex = 10;
            this.btnReplace.Text = "Global Replace...";
            this.btnReplace.UseVisualStyleBackColor = true;
            // 
            // btnFind
            // 
            this.btnFind.FlatAppearance.BorderColor = SystemColors.Control;
            this.btnFind.FlatAppearance.MouseDownBackColor = Color.FromArgb(243, 243, 237);
            this.btnFind.FlatAppearance.MouseOverBackColor = Color.FromArgb(243, 243, 237);
            this.btnFind.Image = (Image)resources.GetObject("btnFind.Image");
            this.btnFind.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnFind.Location = new Point(383, 113);
            this.btnFind.Name = "btnFind";
            this.btnFind.Size = new Size(203, 25);
            this.btnFind.TabIndex = 9;
            this.btnFind.Text = "Global Find...";
            this.btnFind.UseVisualStyleBackColor = true;
            // 
            // frmRepEditorChildMScript
            // 
            this.AutoScaleBaseSize = new Size(5, 13);
            this.ClientSize = new Size(640, 454);
            this.Name = "frmRepEditorChildMScript";
            this.Text = "";
            this.panelMain.ResumeLayout(false);
            this.panelMain.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
	}
}
