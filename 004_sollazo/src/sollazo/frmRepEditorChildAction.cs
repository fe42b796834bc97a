/*
 * Edits one action record: a main action row plus one text row per language, each row set driven
 * by its own tree-node toolbar. The constructor builds the handler for the text rows and a
 * multi-language handler fed by the system-language choice list, then gives that handler to the
 * action object. On open, the system languages are read from the application-system field. A new
 * record gets one blank text row per language, and a copy resets its action identifier. Insert is
 * allowed whenever editing is enabled, but update and delete also need at least one action line.
 * Saving runs the base checks first, then the action's own delete or save validation.
 */
using System.ComponentModel;
using System.Windows.Forms;
using DalteRia;
using DalteRia.Framework.Window;
using DalteRia.Framework.Window.Ext;
using DalteRia.Toolkit.Window;
using DalteRia.UDA;

namespace sollazo
{
	public sealed class frmRepEditorChildAction : frmRepEditorChild
	{
		/// <summary>
		/// Name of the application system whose languages are loaded in m_lstSystemLang. It starts
		/// empty, so the first non-empty system name triggers a load.
		/// </summary>
		private string m_strLangSystemName = "";
		DalteRia.ChoiceList m_lstSystemLang;
		/// <summary>
		/// Owned by this form and released in Dispose; the same instance is handed to m_action as
		/// its language handler.
		/// </summary>
		SCMultiLangHandler m_langHandler;
		RepAction	m_action;
		private IContainer components;


		/// <summary>
		/// Builds only the controls; the fields set by the other constructor stay unset.
		/// </summary>
		public frmRepEditorChildAction()
		{
			InitializeComponent();
		}

		public frmRepEditorChildAction(DalteRia.Application app, frmBaseSBEditor repEditor,
			ISelectionBufferUI selectionBufferUI, frmUserDefAttr frmUserDefAttr,
			DalteRia.Rowset rsSelectionBuffer
			) : base(app, repEditor, selectionBufferUI, frmUserDefAttr, rsSelectionBuffer, "ACTION", RepEditorChildTypeE.RE_ACTION, "txtfrmRepAction")
		{
			InitializeComponent();

			// The cast throws InvalidCastException if the base tree is not a RepAction.
			m_action = (RepAction)this.RowsetTree;

			InitSystemToolbarv(nodeSYSTACTION.Items);

			// Must exist before the language handler below, which takes it as an argument.
			nodeSYSTACTIONTXT.RowsetTreeDefNodeHandler = 
				new RowsetTreeDefNodeHandler(this.RowsetTreeDefFramework, 
				RowsetTree.RowsetTreeDef.FindNode("SYSTACTIONTXT"),
				true);

			m_lstSystemLang = m_app.CreateChoiceList(ChoiceType.RepDBDefinitionSystemLang);
			m_langHandler = new SCMultiLangHandler(m_app, nodeSYSTACTIONTXT.RowsetTreeDefNodeHandler,
				fldLANGLIST, m_lstSystemLang);

			m_action.LanguageHandler = m_langHandler;
		}

		protected override void Dispose(bool bDisposing)
		{
			// Captured before disposal; it was created in the constructor rather than by the
			// designer, so it is released here explicitly.
			RowsetTreeDefNodeHandler langHandler = this.nodeSYSTACTIONTXT.RowsetTreeDefNodeHandler;
			if (bDisposing)
			{
				if (m_langHandler != null)
				{
					m_langHandler.Dispose(); m_langHandler = null;
				}
				if ( components != null )
				{
					components.Dispose();
				}
				if (langHandler != null) langHandler.Dispose();
			}
			base.Dispose(bDisposing);
		}

		#region frmRepEditorChild implementation

		public override void AfterOpenV(OpenItemModeE eMode)
		{
			RCAction rs = m_action.rsAction;

			// Initialisation des langues systmes
			ReadSystemLangv();

			switch(eMode)
			{
				case OpenItemModeE.ITEM_OPEN_MODE_INSERT_START:
					// Ajouter la langue systme obligatoire
					AddMandatorySystemLangToActionv();
					break;
				case OpenItemModeE.ITEM_OPEN_MODE_INSERT_COPY:
					// Only a copied record that already has an identifier gets it reset through a
					// primary-key change.
					if (!rs.fldACTIONID.IsNull())
						rs.fldACTIONID.SetValue(rs.CurrentLine, false, 
							SetFieldOpt.PRIMARY_KEY_CHANGE, null);
					break;
				default:
					break;
			}

			// Rebuilt only when the text node has a row set to read from.
			if (nodeSYSTACTIONTXT.RowsetTreeDefNodeHandler.Rowset != null)
				m_langHandler.BuildLangList();

			// True only when the action row set has at least one line; the four link labels follow
			// it.
			bool bAllLines = m_action.rsAction.LineCount != 0;

			SCUtil.EnableControl(bAllLines,
				staLinkAPPSYSTNAME,
				staLinkSECTFULLPATH,
				staLinkMODNAME,
				staLinkACTIONFULLHELP);

			base.AfterOpenV(eMode);
		}

		protected override void SetReadOnlyState(bool bEnabled)
		{
			base.SetReadOnlyState(bEnabled);

			RowsetTreeDefNodeHandler node = nodeSYSTACTIONTXT.RowsetTreeDefNodeHandler;

			// Cas spcial pour ACTION :
			// Toujours dans l'tat insert, puisque une action pr dfinie doit toujours
			// avoir une traduction en langue systme
			sdAllow allAllow = bEnabled ? sdAllow.ALLOW_TRUE : sdAllow.NOT_ALLOWED ;
			this.RowsetTreeDefFramework.AllowInsert = allAllow;
			node.AllowInsert = allAllow;

			// Mais si pas de ligne dans SYSTACTIONTXT, rinit les tats update et delete
			bEnabled = (bEnabled && m_action.rsAction.LineCount != 0);
			allAllow = bEnabled ? sdAllow.ALLOW_TRUE : sdAllow.NOT_ALLOWED ;
			this.RowsetTreeDefFramework.AllowUpdate = allAllow;
			node.AllowUpdate = allAllow;
			this.RowsetTreeDefFramework.AllowDelete = allAllow;
			node.AllowDelete = allAllow;

			// Appel direct car pas pris en compte par le framework SBEditor
			SCUtil.EnableControl(bEnabled,
				staLinkACTIONFULLHELP);

		}

		private void ReadSystemLangv()
		{
			FieldDef fldDef = this.fldAPPSYSTNAME.FieldDef;

			// Reloads only when the name changed, is non-empty and GetSystemLang succeeds; after a
			// failed load the cache keeps its old value, so the next call retries.
			if (m_strLangSystemName != fldDef.Value && fldDef.Value != "" &&
				SCUtil.GetSystemLang(fldDef.Value, m_lstSystemLang))
			{
				m_strLangSystemName = fldDef.Value;
			}
		}

		private void AddMandatorySystemLangToActionv()
		{
			int i;
			DalteRia.Rowset rs = nodeSYSTACTIONTXT.RowsetTreeDefNodeHandler.Rowset;
			FieldDefs fldDefs = rs.RowsetDef.FieldDefs;
			FieldDef fldDefLANGUE = fldDefs["LANGUE"];
			// One blank text row per system language, each given that language in LANGUE; two
			// languages give two rows and the first is selected. An empty list adds no row and
			// selects nothing.
			for (i=0;i<m_lstSystemLang.Count;i++)
			{
				rs.AddBlankLine(true);
				fldDefLANGUE.Value = m_lstSystemLang.GetValue(i);
			}
			if (rs.LineCount > 0)
				rs.SelectLine(0);
		}

		public override  bool AskForPrimaryKeyB(DalteRia.Rowset rs)
		{
			bool bRes = false;
			// The dialog is disposed on exit; only an OK result counts as a key being supplied.
			using(frmRepEditorChildActionPK frm = new frmRepEditorChildActionPK(rs))
			{
				
				bRes = (frm.ShowDialog(m_repEditor) == System.Windows.Forms.DialogResult.OK);
			}
			return bRes;
		}
		#endregion frmRepEditorChild implementation

		#region frmBaseSBEditor implementation

		public override void InitV()
		{
			base.InitV();
			// Binds the action toolbar to the framework handler once the base initialisation has
			// run.
			nodeSYSTACTION.RowsetTreeDefNodeHandler = this.RowsetTreeDefFramework;
		}

		protected override void OnAfterExecuteCmd(
			object sender, RowsetTreeDefNodeHandler.ExecuteCmdEventArgs e
			)
		{
			base.OnAfterExecuteCmd(sender, e);

			// New or duplicated text rows change the defined languages, so the list is rebuilt.
			if (e.Cmd == sdToolbarCmd.CMD_INSERT || e.Cmd == sdToolbarCmd.sdDUPLICATE_LINE)
			{
				m_langHandler.BuildLangList();
			}
		}

		public override bool BeforeSaveB()
		{
			bool bRes = base.BeforeSaveB();

			if (bRes)
			{
				// A deleted action gets delete validation instead of save validation; if the base
				// check fails, neither runs.
				if (m_action.rsAction.LineState == LineState.LineStateDeleted)
				{
					bRes = m_action.ValidateBeforeDelete();
				}
				else
				{
					bRes = m_action.ValidateBeforeSave();
				}
			}

			return bRes;
		}

		#endregion frmBaseSBEditor implementation

		#region Evenememts

		/// <summary>
		/// Gestionnaire des prises en dbut de champs
		/// </summary>
		/// <param name="sender">Lien du champs</param>
		/// <param name="e">Arguments controle</param>
		private void OnLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Senders other than FldLinkLabel are ignored; the case is chosen by the label's field
			// name.
			FldLinkLabel l = sender as FldLinkLabel;

			if (l != null)
			{
				switch(l.FieldName)
				{
					case "APPSYSTNAME":
						frmSingleRepEditor.ShowSystemDialog(m_repEditor, m_repEditor, fldAPPSYSTNAME.FieldDef.Value);
						// The dialog may change the system, so its languages are re-read; the
						// cache skips the reload if the name is unchanged.
						ReadSystemLangv();
						break;
					case "SECTFULLPATH":
						frmSingleRepEditor.ShowSectionDialog(m_repEditor, m_repEditor, 
							fldAPPSYSTNAME.FieldDef.Value, fldSECTFULLPATH.FieldDef.Value);
						break;
					case "MODNAME":
						frmSingleRepEditor.ShowModuleDialog(m_repEditor, m_repEditor,
							fldAPPSYSTNAME.FieldDef.Value, fldSECTFULLPATH.FieldDef.Value, 
							fldMODNAME.FieldDef.Value);
						break;
					case "ACTIONFULLHELP":
						// Looks up the help field from the label's row set and field names and
						// opens the memo editor on it.
						DalteRia.FieldDef fld = m_app.FieldDef(staLinkACTIONFULLHELP.RowsetName, staLinkACTIONFULLHELP.FieldName);
						fld.PopupMemoEditor();
						break;
					default:
						break;
				}
			}
		}

		#endregion
		
		#region command handlers
		protected override void CmdCopyFrom()
		{
			// The copy-from form is owned by the repository editor and shown without blocking.
			CopyFromForm = new frmRepEditorCopyFromAction(m_app, this);
			m_repEditor.AddOwnedForm(CopyFromForm);
			this.CopyFromForm.Show();
		}
		#endregion command handlers

                #region Designer generated code
		/// <summary>
		/// Lays out three tabs: action fields on SYSTACTION, per-language texts on SYSTACTIONTXT,
		/// and notes. Three check boxes share ACTIONSTATE with choice indexes 0, 1 and 2.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRepEditorChildAction));
            this.staACTIONCAT = new DalteRia.DalteRiaStat();
            this.fldACTIONFULLNAME = new DalteRia.DalteRiaField();
            this.staACTIONFULLNAME = new DalteRia.DalteRiaStat();
            this.fldACTIONNAME = new DalteRia.DalteRiaField();
            this.staACTIONNAME = new DalteRia.DalteRiaStat();
            this.fldMODNAME = new DalteRia.DalteRiaField();
            this.fldSECTFULLPATH = new DalteRia.DalteRiaField();
            this.fldAPPSYSTNAME = new DalteRia.DalteRiaField();
            this.nodeSYSTACTION = new DalteRia.Framework.Window.RowsetTreeDefNodeToolbar();
            this.panelLangue = new System.Windows.Forms.Panel();
            this.staLinkACTIONFULLHELP = new DalteRia.Toolkit.Window.FldLinkLabel();
            this.fldACTIONFULLHELP = new DalteRia.DalteRiaField();
            this.staBUTTONTEXT = new DalteRia.DalteRiaStat();
            this.fldBUTTONTEXT = new DalteRia.DalteRiaField();
            this.staSTATUSBARTEXT = new DalteRia.DalteRiaStat();
            this.fldSTATUSBARTEXT = new DalteRia.DalteRiaField();
            this.fldLANGLIST = new DalteRia.DalteRiaField();
            this.nodeSYSTACTIONTXT = new DalteRia.Framework.Window.RowsetTreeDefNodeToolbar();
            this.staTOOLTIPTEXT = new DalteRia.DalteRiaStat();
            this.fldTOOLTIPTEXT = new DalteRia.DalteRiaField();
            this.staLANGLIST = new DalteRia.DalteRiaStat();
            this.fldACTIONCAT = new DalteRia.DalteRiaField();
            this.staLinkAPPSYSTNAME = new DalteRia.Toolkit.Window.FldLinkLabel();
            this.staLinkSECTFULLPATH = new DalteRia.Toolkit.Window.FldLinkLabel();
            this.staLinkMODNAME = new DalteRia.Toolkit.Window.FldLinkLabel();
            this.tabAction = new System.Windows.Forms.TabControl();
            this.tabPageAction = new System.Windows.Forms.TabPage();
            this.grpActionState = new System.Windows.Forms.GroupBox();
            this.fldStateHidden = new DalteRia.Toolkit.Window.FldCheckBox();
            this.fldActionUnavaible = new DalteRia.Toolkit.Window.FldCheckBox();
            this.fldStateChecked = new DalteRia.Toolkit.Window.FldCheckBox();
            this.fldStateDisabled = new DalteRia.Toolkit.Window.FldCheckBox();
            this.tabPageLang = new System.Windows.Forms.TabPage();
            this.tabPageNotes = new System.Windows.Forms.TabPage();
            this.fldMITEMNOTES = new DalteRia.DalteRiaField();
            this.indicatorFldModNotes = new DalteRia.Toolkit.Window.IndicatorFieldFilled(this.components);
            this.panelMain.SuspendLayout();
            this.panelLangue.SuspendLayout();
            this.tabAction.SuspendLayout();
            this.tabPageAction.SuspendLayout();
            this.grpActionState.SuspendLayout();
            this.tabPageLang.SuspendLayout();
            this.tabPageNotes.SuspendLayout();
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
            this.panelMain.Controls.Add(this.tabAction);
            this.panelMain.Controls.Add(this.nodeSYSTACTION);
            this.panelMain.Size = new System.Drawing.Size(673, 603);
            // 
            // staACTIONCAT
            // 
            this.staACTIONCAT.AtomType = DalteRia.AtomType.UNDEFINED;
            this.staACTIONCAT.ControlType = DalteRia.CtlType.StaticText;
            this.staACTIONCAT.FieldName = "ACTIONCAT";
            this.staACTIONCAT.Location = new System.Drawing.Point(8, 183);
            this.staACTIONCAT.Name = "staACTIONCAT";
            this.staACTIONCAT.Prefix = false;
            this.staACTIONCAT.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.ALWAYS_REQUIRED;
            this.staACTIONCAT.RowsetName = "SYSTACTION";
            this.staACTIONCAT.Size = new System.Drawing.Size(78, 16);
            this.staACTIONCAT.TabIndex = 10;
            this.staACTIONCAT.TabStop = false;
            this.staACTIONCAT.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // fldACTIONFULLNAME
            // 
            this.fldACTIONFULLNAME.BackColor = System.Drawing.SystemColors.Window;
            this.fldACTIONFULLNAME.DropDownWidth = 402;
            this.fldACTIONFULLNAME.FieldName = "ACTIONFULLNAME";
            this.fldACTIONFULLNAME.Location = new System.Drawing.Point(109, 151);
            this.fldACTIONFULLNAME.Name = "fldACTIONFULLNAME";
            this.fldACTIONFULLNAME.RowsetName = "SYSTACTION";
            this.fldACTIONFULLNAME.Size = new System.Drawing.Size(378, 22);
            this.fldACTIONFULLNAME.TabIndex = 9;
            // 
            // staACTIONFULLNAME
            // 
            this.staACTIONFULLNAME.AtomType = DalteRia.AtomType.UNDEFINED;
            this.staACTIONFULLNAME.ControlType = DalteRia.CtlType.StaticText;
            this.staACTIONFULLNAME.FieldName = "ACTIONFULLNAME";
            this.staACTIONFULLNAME.Location = new System.Drawing.Point(8, 154);
            this.staACTIONFULLNAME.Name = "staACTIONFULLNAME";
            this.staACTIONFULLNAME.Prefix = false;
            this.staACTIONFULLNAME.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.ALWAYS_REQUIRED;
            this.staACTIONFULLNAME.RowsetName = "SYSTACTION";
            this.staACTIONFULLNAME.Size = new System.Drawing.Size(77, 16);
            this.staACTIONFULLNAME.TabIndex = 8;
            this.staACTIONFULLNAME.TabStop = false;
            this.staACTIONFULLNAME.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // fldACTIONNAME
            // 
            this.fldACTIONNAME.BackColor = System.Drawing.SystemColors.Window;
            this.fldACTIONNAME.DropDownWidth = 200;
            this.fldACTIONNAME.FieldName = "ACTIONNAME";
            this.fldACTIONNAME.Location = new System.Drawing.Point(109, 122);
            this.fldACTIONNAME.Name = "fldACTIONNAME";
            this.fldACTIONNAME.RowsetName = "SYSTACTION";
            this.fldACTIONNAME.Size = new System.Drawing.Size(268, 22);
            this.fldACTIONNAME.TabIndex = 7;
            // 
            // staACTIONNAME
            // 
            this.staACTIONNAME.AtomType = DalteRia.AtomType.UNDEFINED;
            this.staACTIONNAME.ControlType = DalteRia.CtlType.StaticText;
            this.staACTIONNAME.FieldName = "ACTIONNAME";
            this.staACTIONNAME.Location = new System.Drawing.Point(8, 125);
            this.staACTIONNAME.Name = "staACTIONNAME";
            this.staACTIONNAME.Prefix = false;
            this.staACTIONNAME.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.ALWAYS_REQUIRED;
            this.staACTIONNAME.RowsetName = "SYSTACTION";
            this.staACTIONNAME.Size = new System.Drawing.Size(96, 16);
            this.staACTIONNAME.TabIndex = 6;
            this.staACTIONNAME.TabStop = false;
            this.staACTIONNAME.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // fldMODNAME
            // 
            this.fldMODNAME.BackColor = System.Drawing.SystemColors.Window;
            this.fldMODNAME.DropDownWidth = 200;
            this.fldMODNAME.FieldName = "MODNAME";
            this.fldMODNAME.Location = new System.Drawing.Point(109, 93);
            this.fldMODNAME.Name = "fldMODNAME";
            this.fldMODNAME.RowsetName = "SYSTACTION";
            this.fldMODNAME.Size = new System.Drawing.Size(268, 22);
            this.fldMODNAME.TabIndex = 5;
            // 
            // fldSECTFULLPATH
            // 
            this.fldSECTFULLPATH.BackColor = System.Drawing.SystemColors.Window;
            this.fldSECTFULLPATH.DropDownWidth = 500;
            this.fldSECTFULLPATH.FieldName = "SECTFULLPATH";
            this.fldSECTFULLPATH.Location = new System.Drawing.Point(109, 64);
            this.fldSECTFULLPATH.Name = "fldSECTFULLPATH";
            this.fldSECTFULLPATH.RowsetName = "SYSTACTION";
            this.fldSECTFULLPATH.Size = new System.Drawing.Size(500, 22);
            this.fldSECTFULLPATH.TabIndex = 3;
            // 
            // fldAPPSYSTNAME
            // 
            this.fldAPPSYSTNAME.BackColor = System.Drawing.SystemColors.Window;
            this.fldAPPSYSTNAME.DropDownWidth = 200;
            this.fldAPPSYSTNAME.FieldName = "APPSYSTNAME";
            this.fldAPPSYSTNAME.Location = new System.Drawing.Point(109, 35);
            this.fldAPPSYSTNAME.Name = "fldAPPSYSTNAME";
            this.fldAPPSYSTNAME.RowsetName = "SYSTACTION";
            this.fldAPPSYSTNAME.Size = new System.Drawing.Size(268, 22);
            this.fldAPPSYSTNAME.TabIndex = 1;
            // 
            // nodeSYSTACTION
            // 
            this.nodeSYSTACTION.AutoSize = false;
            this.nodeSYSTACTION.Location = new System.Drawing.Point(0, 0);
            this.nodeSYSTACTION.Name = "nodeSYSTACTION";
            this.nodeSYSTACTION.Size = new System.Drawing.Size(673, 24);
            this.nodeSYSTACTION.TabIndex = 0;
            this.nodeSYSTACTION.ToolBarButtonSize = DalteRia.Framework.Window.RowsetTreeDefNodeToolbar.ToolBarSize.Small_16x16;
            // 
            // panelLangue
            // 
            this.panelLangue.AutoScroll = true;
            this.panelLangue.Controls.Add(this.staLinkACTIONFULLHELP);
            this.panelLangue.Controls.Add(this.fldACTIONFULLHELP);
            this.panelLangue.Controls.Add(this.staBUTTONTEXT);
            this.panelLangue.Controls.Add(this.fldBUTTONTEXT);
            this.panelLangue.Controls.Add(this.staSTATUSBARTEXT);
            this.panelLangue.Controls.Add(this.fldSTATUSBARTEXT);
            this.panelLangue.Controls.Add(this.fldLANGLIST);
            this.panelLangue.Controls.Add(this.nodeSYSTACTIONTXT);
            this.panelLangue.Controls.Add(this.staTOOLTIPTEXT);
            this.panelLangue.Controls.Add(this.fldTOOLTIPTEXT);
            this.panelLangue.Controls.Add(this.staLANGLIST);
            this.panelLangue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelLangue.Location = new System.Drawing.Point(0, 0);
            this.panelLangue.Name = "panelLangue";
            this.panelLangue.Size = new System.Drawing.Size(665, 552);
            this.panelLangue.TabIndex = 0;
            // 
            // staLinkACTIONFULLHELP
            // 
            this.staLinkACTIONFULLHELP.BindVisible = true;
            this.staLinkACTIONFULLHELP.FieldFullName = new DalteRia.Toolkit.FldFullName("SYSTACTIONTXT", "ACTIONFULLHELP");
            this.staLinkACTIONFULLHELP.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.staLinkACTIONFULLHELP.Location = new System.Drawing.Point(5, 217);
            this.staLinkACTIONFULLHELP.Name = "staLinkACTIONFULLHELP";
            this.staLinkACTIONFULLHELP.RequiredMode = DalteRia.Toolkit.Window.FldLabel.RequiredModeE.ALWAYS_REQUIRED;
            this.staLinkACTIONFULLHELP.Size = new System.Drawing.Size(82, 16);
            this.staLinkACTIONFULLHELP.TabIndex = 9;
            this.staLinkACTIONFULLHELP.TabStop = true;
            this.staLinkACTIONFULLHELP.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnLinkClicked);
            // 
            // fldACTIONFULLHELP
            // 
            this.fldACTIONFULLHELP.AutoHScroll = false;
            this.fldACTIONFULLHELP.AutoVScroll = true;
            this.fldACTIONFULLHELP.BackColor = System.Drawing.SystemColors.Window;
            this.fldACTIONFULLHELP.DropDownWidth = 500;
            this.fldACTIONFULLHELP.FieldName = "ACTIONFULLHELP";
            this.fldACTIONFULLHELP.Location = new System.Drawing.Point(109, 217);
            this.fldACTIONFULLHELP.Multiline = true;
            this.fldACTIONFULLHELP.Name = "fldACTIONFULLHELP";
            this.fldACTIONFULLHELP.RowsetName = "SYSTACTIONTXT";
            this.fldACTIONFULLHELP.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.fldACTIONFULLHELP.Size = new System.Drawing.Size(500, 120);
            this.fldACTIONFULLHELP.TabIndex = 10;
            // 
            // staBUTTONTEXT
            // 
            this.staBUTTONTEXT.AtomType = DalteRia.AtomType.UNDEFINED;
            this.staBUTTONTEXT.ControlType = DalteRia.CtlType.StaticText;
            this.staBUTTONTEXT.FieldName = "BUTTONTEXT";
            this.staBUTTONTEXT.Location = new System.Drawing.Point(8, 191);
            this.staBUTTONTEXT.Name = "staBUTTONTEXT";
            this.staBUTTONTEXT.Prefix = false;
            this.staBUTTONTEXT.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.ALWAYS_REQUIRED;
            this.staBUTTONTEXT.RowsetName = "SYSTACTIONTXT";
            this.staBUTTONTEXT.Size = new System.Drawing.Size(81, 16);
            this.staBUTTONTEXT.TabIndex = 7;
            this.staBUTTONTEXT.TabStop = false;
            this.staBUTTONTEXT.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // fldBUTTONTEXT
            // 
            this.fldBUTTONTEXT.BackColor = System.Drawing.SystemColors.Window;
            this.fldBUTTONTEXT.DropDownWidth = 500;
            this.fldBUTTONTEXT.FieldName = "BUTTONTEXT";
            this.fldBUTTONTEXT.Location = new System.Drawing.Point(109, 188);
            this.fldBUTTONTEXT.Name = "fldBUTTONTEXT";
            this.fldBUTTONTEXT.RowsetName = "SYSTACTIONTXT";
            this.fldBUTTONTEXT.Size = new System.Drawing.Size(500, 22);
            this.fldBUTTONTEXT.TabIndex = 8;
            // 
            // staSTATUSBARTEXT
            // 
            this.staSTATUSBARTEXT.AtomType = DalteRia.AtomType.UNDEFINED;
            this.staSTATUSBARTEXT.ControlType = DalteRia.CtlType.StaticText;
            this.staSTATUSBARTEXT.FieldName = "STATUSBARTEXT";
            this.staSTATUSBARTEXT.Location = new System.Drawing.Point(8, 162);
            this.staSTATUSBARTEXT.Name = "staSTATUSBARTEXT";
            this.staSTATUSBARTEXT.Prefix = false;
            this.staSTATUSBARTEXT.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.ALWAYS_REQUIRED;
            this.staSTATUSBARTEXT.RowsetName = "SYSTACTIONTXT";
            this.staSTATUSBARTEXT.Size = new System.Drawing.Size(88, 16);
            this.staSTATUSBARTEXT.TabIndex = 5;
            this.staSTATUSBARTEXT.TabStop = false;
            this.staSTATUSBARTEXT.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // fldSTATUSBARTEXT
            // 
            this.fldSTATUSBARTEXT.BackColor = System.Drawing.SystemColors.Window;
            this.fldSTATUSBARTEXT.DropDownWidth = 500;
            this.fldSTATUSBARTEXT.FieldName = "STATUSBARTEXT";
            this.fldSTATUSBARTEXT.Location = new System.Drawing.Point(109, 159);
            this.fldSTATUSBARTEXT.Name = "fldSTATUSBARTEXT";
            this.fldSTATUSBARTEXT.RowsetName = "SYSTACTIONTXT";
            this.fldSTATUSBARTEXT.Size = new System.Drawing.Size(500, 22);
            this.fldSTATUSBARTEXT.TabIndex = 6;
            // 
            // fldLANGLIST
            // 
            this.fldLANGLIST.BackColor = System.Drawing.SystemColors.Window;
            this.fldLANGLIST.ControlType = DalteRia.CtlType.ChoiceScrollList;
            this.fldLANGLIST.DropDownWidth = 96;
            this.fldLANGLIST.FieldName = "DEFINEDLANGLIST";
            this.fldLANGLIST.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.fldLANGLIST.Location = new System.Drawing.Point(109, 35);
            this.fldLANGLIST.Name = "fldLANGLIST";
            this.fldLANGLIST.RowsetName = "SYSTACTION";
            this.fldLANGLIST.Size = new System.Drawing.Size(172, 88);
            this.fldLANGLIST.TabIndex = 2;
            // 
            // nodeSYSTACTIONTXT
            // 
            this.nodeSYSTACTIONTXT.Name = "nodeSYSTACTIONTXT";
            this.nodeSYSTACTIONTXT.Size = new System.Drawing.Size(665, 28);
            this.nodeSYSTACTIONTXT.TabIndex = 0;
            this.nodeSYSTACTIONTXT.ToolBarButtonSize = DalteRia.Framework.Window.RowsetTreeDefNodeToolbar.ToolBarSize.Small_16x16;
            // 
            // staTOOLTIPTEXT
            // 
            this.staTOOLTIPTEXT.AtomType = DalteRia.AtomType.UNDEFINED;
            this.staTOOLTIPTEXT.ControlType = DalteRia.CtlType.StaticText;
            this.staTOOLTIPTEXT.FieldName = "TOOLTIPTEXT";
            this.staTOOLTIPTEXT.Location = new System.Drawing.Point(8, 133);
            this.staTOOLTIPTEXT.Name = "staTOOLTIPTEXT";
            this.staTOOLTIPTEXT.Prefix = false;
            this.staTOOLTIPTEXT.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.ALWAYS_REQUIRED;
            this.staTOOLTIPTEXT.RowsetName = "SYSTACTIONTXT";
            this.staTOOLTIPTEXT.Size = new System.Drawing.Size(76, 16);
            this.staTOOLTIPTEXT.TabIndex = 3;
            this.staTOOLTIPTEXT.TabStop = false;
            this.staTOOLTIPTEXT.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // fldTOOLTIPTEXT
            // 
            this.fldTOOLTIPTEXT.BackColor = System.Drawing.SystemColors.Window;
            this.fldTOOLTIPTEXT.DropDownWidth = 343;
            this.fldTOOLTIPTEXT.FieldName = "TOOLTIPTEXT";
            this.fldTOOLTIPTEXT.Location = new System.Drawing.Point(109, 130);
            this.fldTOOLTIPTEXT.Name = "fldTOOLTIPTEXT";
            this.fldTOOLTIPTEXT.RowsetName = "SYSTACTIONTXT";
            this.fldTOOLTIPTEXT.Size = new System.Drawing.Size(343, 22);
            this.fldTOOLTIPTEXT.TabIndex = 4;
            // 
            // staLANGLIST
            // 
            this.staLANGLIST.AtomType = DalteRia.AtomType.UNDEFINED;
            this.staLANGLIST.ControlType = DalteRia.CtlType.StaticText;
            this.staLANGLIST.FieldName = "DEFINEDLANGLIST";
            this.staLANGLIST.Location = new System.Drawing.Point(8, 35);
            this.staLANGLIST.Name = "staLANGLIST";
            this.staLANGLIST.Prefix = false;
            this.staLANGLIST.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.ALWAYS_REQUIRED;
            this.staLANGLIST.RowsetName = "SYSTACTION";
            this.staLANGLIST.Size = new System.Drawing.Size(62, 16);
            this.staLANGLIST.TabIndex = 1;
            this.staLANGLIST.TabStop = false;
            this.staLANGLIST.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // fldACTIONCAT
            // 
            this.fldACTIONCAT.BackColor = System.Drawing.SystemColors.Window;
            this.fldACTIONCAT.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fldACTIONCAT.DropDownWidth = 200;
            this.fldACTIONCAT.FieldName = "ACTIONCAT";
            this.fldACTIONCAT.Location = new System.Drawing.Point(109, 180);
            this.fldACTIONCAT.Name = "fldACTIONCAT";
            this.fldACTIONCAT.RowsetName = "SYSTACTION";
            this.fldACTIONCAT.Size = new System.Drawing.Size(200, 22);
            this.fldACTIONCAT.TabIndex = 11;
            // 
            // staLinkAPPSYSTNAME
            // 
            this.staLinkAPPSYSTNAME.BindVisible = true;
            this.staLinkAPPSYSTNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("SYSTQUEST", "APPSYSTNAME");
            this.staLinkAPPSYSTNAME.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.staLinkAPPSYSTNAME.Location = new System.Drawing.Point(8, 38);
            this.staLinkAPPSYSTNAME.Name = "staLinkAPPSYSTNAME";
            this.staLinkAPPSYSTNAME.RequiredMode = DalteRia.Toolkit.Window.FldLabel.RequiredModeE.ALWAYS_REQUIRED;
            this.staLinkAPPSYSTNAME.Size = new System.Drawing.Size(96, 16);
            this.staLinkAPPSYSTNAME.TabIndex = 0;
            this.staLinkAPPSYSTNAME.TabStop = true;
            this.staLinkAPPSYSTNAME.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnLinkClicked);
            // 
            // staLinkSECTFULLPATH
            // 
            this.staLinkSECTFULLPATH.BindVisible = true;
            this.staLinkSECTFULLPATH.FieldFullName = new DalteRia.Toolkit.FldFullName("SYSTACTION", "SECTFULLPATH");
            this.staLinkSECTFULLPATH.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.staLinkSECTFULLPATH.Location = new System.Drawing.Point(8, 67);
            this.staLinkSECTFULLPATH.Name = "staLinkSECTFULLPATH";
            this.staLinkSECTFULLPATH.RequiredMode = DalteRia.Toolkit.Window.FldLabel.RequiredModeE.ALWAYS_REQUIRED;
            this.staLinkSECTFULLPATH.Size = new System.Drawing.Size(96, 16);
            this.staLinkSECTFULLPATH.TabIndex = 2;
            this.staLinkSECTFULLPATH.TabStop = true;
            this.staLinkSECTFULLPATH.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnLinkClicked);
            // 
            // staLinkMODNAME
            // 
            this.staLinkMODNAME.BindVisible = true;
            this.staLinkMODNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("MODGRP", "MODNAME");
            this.staLinkMODNAME.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.staLinkMODNAME.Location = new System.Drawing.Point(8, 96);
            this.staLinkMODNAME.Name = "staLinkMODNAME";
            this.staLinkMODNAME.RequiredMode = DalteRia.Toolkit.Window.FldLabel.RequiredModeE.ALWAYS_REQUIRED;
            this.staLinkMODNAME.Size = new System.Drawing.Size(90, 16);
            this.staLinkMODNAME.TabIndex = 4;
            this.staLinkMODNAME.TabStop = true;
            this.staLinkMODNAME.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnLinkClicked);
            // 
            // tabAction
            // 
            this.tabAction.Controls.Add(this.tabPageAction);
            this.tabAction.Controls.Add(this.tabPageLang);
            this.tabAction.Controls.Add(this.tabPageNotes);
            this.tabAction.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabAction.ImageList = this.images;
            this.tabAction.Location = new System.Drawing.Point(0, 24);
            this.tabAction.Name = "tabAction";
            this.tabAction.SelectedIndex = 0;
            this.tabAction.Size = new System.Drawing.Size(673, 579);
            this.tabAction.TabIndex = 0;
            // 
            // tabPageAction
            // 
            this.tabPageAction.AutoScroll = true;
            this.tabPageAction.Controls.Add(this.staACTIONNAME);
            this.tabPageAction.Controls.Add(this.staLinkAPPSYSTNAME);
            this.tabPageAction.Controls.Add(this.staLinkSECTFULLPATH);
            this.tabPageAction.Controls.Add(this.staLinkMODNAME);
            this.tabPageAction.Controls.Add(this.staACTIONFULLNAME);
            this.tabPageAction.Controls.Add(this.fldSECTFULLPATH);
            this.tabPageAction.Controls.Add(this.fldAPPSYSTNAME);
            this.tabPageAction.Controls.Add(this.fldMODNAME);
            this.tabPageAction.Controls.Add(this.staACTIONCAT);
            this.tabPageAction.Controls.Add(this.fldACTIONNAME);
            this.tabPageAction.Controls.Add(this.fldACTIONFULLNAME);
            this.tabPageAction.Controls.Add(this.fldACTIONCAT);
            this.tabPageAction.Controls.Add(this.grpActionState);
            this.tabPageAction.ImageIndex = 0;
            this.tabPageAction.Location = new System.Drawing.Point(4, 23);
            this.tabPageAction.Name = "tabPageAction";
            this.tabPageAction.Size = new System.Drawing.Size(665, 552);
            this.tabPageAction.TabIndex = 0;
            this.tabPageAction.Text = "Action";
            // 
            // grpActionState
            // 
            this.grpActionState.Controls.Add(this.fldStateHidden);
            this.grpActionState.Controls.Add(this.fldActionUnavaible);
            this.grpActionState.Controls.Add(this.fldStateChecked);
            this.grpActionState.Controls.Add(this.fldStateDisabled);
            this.grpActionState.Location = new System.Drawing.Point(497, 98);
            this.grpActionState.Name = "grpActionState";
            this.grpActionState.Size = new System.Drawing.Size(112, 104);
            this.grpActionState.TabIndex = 12;
            this.grpActionState.TabStop = false;
            this.grpActionState.Text = "État de l\'action";
            // 
            // fldStateHidden
            // 
            this.fldStateHidden.AutoSize = true;
            this.fldStateHidden.BindEnabled = true;
            this.fldStateHidden.BindVisible = true;
            this.fldStateHidden.ChoiceIndex = 0;
            this.fldStateHidden.FieldFullName = new DalteRia.Toolkit.FldFullName("SYSTACTION", "ACTIONSTATE");
            this.fldStateHidden.Location = new System.Drawing.Point(8, 39);
            this.fldStateHidden.Name = "fldStateHidden";
            this.fldStateHidden.Size = new System.Drawing.Size(60, 17);
            this.fldStateHidden.TabIndex = 1;
            this.fldStateHidden.Text = "Hidden";
            this.fldStateHidden.UseVisualStyleBackColor = true;
            // 
            // fldActionUnavaible
            // 
            this.fldActionUnavaible.AutoSize = true;
            this.fldActionUnavaible.BindEnabled = true;
            this.fldActionUnavaible.BindVisible = true;
            this.fldActionUnavaible.ChoiceIndex = 0;
            this.fldActionUnavaible.FieldFullName = new DalteRia.Toolkit.FldFullName("SYSTACTION", "ACTIONALIVE");
            this.fldActionUnavaible.Location = new System.Drawing.Point(8, 20);
            this.fldActionUnavaible.Name = "fldActionUnavaible";
            this.fldActionUnavaible.Size = new System.Drawing.Size(82, 17);
            this.fldActionUnavaible.TabIndex = 0;
            this.fldActionUnavaible.Text = "Unavailable";
            this.fldActionUnavaible.UseVisualStyleBackColor = true;
            // 
            // fldStateChecked
            // 
            this.fldStateChecked.AutoSize = true;
            this.fldStateChecked.BindEnabled = true;
            this.fldStateChecked.BindVisible = true;
            this.fldStateChecked.ChoiceIndex = 2;
            this.fldStateChecked.FieldFullName = new DalteRia.Toolkit.FldFullName("SYSTACTION", "ACTIONSTATE");
            this.fldStateChecked.Location = new System.Drawing.Point(8, 75);
            this.fldStateChecked.Name = "fldStateChecked";
            this.fldStateChecked.Size = new System.Drawing.Size(69, 17);
            this.fldStateChecked.TabIndex = 3;
            this.fldStateChecked.Text = "Checked";
            this.fldStateChecked.UseVisualStyleBackColor = true;
            // 
            // fldStateDisabled
            // 
            this.fldStateDisabled.AutoSize = true;
            this.fldStateDisabled.BindEnabled = true;
            this.fldStateDisabled.BindVisible = true;
            this.fldStateDisabled.ChoiceIndex = 1;
            this.fldStateDisabled.FieldFullName = new DalteRia.Toolkit.FldFullName("SYSTACTION", "ACTIONSTATE");
            this.fldStateDisabled.Location = new System.Drawing.Point(8, 57);
            this.fldStateDisabled.Name = "fldStateDisabled";
            this.fldStateDisabled.Size = new System.Drawing.Size(67, 17);
            this.fldStateDisabled.TabIndex = 2;
            this.fldStateDisabled.Text = "Disabled";
            this.fldStateDisabled.UseVisualStyleBackColor = true;
            // 
            // tabPageLang
            // 
            this.tabPageLang.Controls.Add(this.panelLangue);
            this.tabPageLang.ImageIndex = 2;
            this.tabPageLang.Location = new System.Drawing.Point(4, 23);
            this.tabPageLang.Name = "tabPageLang";
            this.tabPageLang.Size = new System.Drawing.Size(665, 552);
            this.tabPageLang.TabIndex = 1;
            this.tabPageLang.Text = "Language";
            // 
            // tabPageNotes
            // 
            this.tabPageNotes.Controls.Add(this.fldMITEMNOTES);
            this.tabPageNotes.ImageIndex = 1;
            this.tabPageNotes.Location = new System.Drawing.Point(4, 23);
            this.tabPageNotes.Name = "tabPageNotes";
            this.tabPageNotes.Size = new System.Drawing.Size(665, 552);
            this.tabPageNotes.TabIndex = 2;
            this.tabPageNotes.Text = "Notes";
            // 
            // fldMITEMNOTES
            // 
            this.fldMITEMNOTES.AutoHScroll = false;
            this.fldMITEMNOTES.AutoVScroll = true;
            this.fldMITEMNOTES.BackColor = System.Drawing.SystemColors.Window;
            this.fldMITEMNOTES.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fldMITEMNOTES.DropDownWidth = 505;
            this.fldMITEMNOTES.FieldName = "ACTIONNOTES";
            this.fldMITEMNOTES.Location = new System.Drawing.Point(0, 0);
            this.fldMITEMNOTES.Multiline = true;
            this.fldMITEMNOTES.Name = "fldMITEMNOTES";
            this.fldMITEMNOTES.RowsetName = "SYSTACTION";
            this.fldMITEMNOTES.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.fldMITEMNOTES.Size = new System.Drawing.Size(665, 552);
            this.fldMITEMNOTES.TabIndex = 15;
            // 
            // indicatorFldModNotes
            // 
            this.indicatorFldModNotes.BindedControl = this.tabPageNotes;
            this.indicatorFldModNotes.FieldFullName = new DalteRia.Toolkit.FldFullName("SYSTACTION", "ACTIONNOTES");
            // 
            // frmRepEditorChildAction
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(673, 603);
            this.Name = "frmRepEditorChildAction";
            this.Text = "";
            this.panelMain.ResumeLayout(false);
            this.panelLangue.ResumeLayout(false);
            this.panelLangue.PerformLayout();
            this.tabAction.ResumeLayout(false);
            this.tabPageAction.ResumeLayout(false);
            this.grpActionState.ResumeLayout(false);
            this.grpActionState.PerformLayout();
            this.tabPageLang.ResumeLayout(false);
            this.tabPageNotes.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion


		#region Controles
		private DalteRia.DalteRiaStat staACTIONCAT;
		private DalteRia.DalteRiaField fldACTIONCAT;
		private DalteRia.DalteRiaField fldACTIONFULLNAME;
		private DalteRia.DalteRiaStat staACTIONFULLNAME;
		private DalteRia.DalteRiaField fldACTIONNAME;
		private DalteRia.DalteRiaStat staACTIONNAME;
		private DalteRia.DalteRiaField fldMODNAME;
		private DalteRia.DalteRiaField fldSECTFULLPATH;
		private DalteRia.DalteRiaField fldAPPSYSTNAME;
		/// <summary>
		/// Gets the framework handler in InitV, while the text node below gets its own handler in
		/// the constructor.
		/// </summary>
		private DalteRia.Framework.Window.RowsetTreeDefNodeToolbar nodeSYSTACTION;
		private DalteRia.Framework.Window.RowsetTreeDefNodeToolbar nodeSYSTACTIONTXT;
		private System.Windows.Forms.Panel panelLangue;
		private DalteRia.DalteRiaStat staLANGLIST;
		private DalteRia.DalteRiaField fldLANGLIST;
		private DalteRia.DalteRiaStat staTOOLTIPTEXT;
		private DalteRia.DalteRiaField fldTOOLTIPTEXT;
		private DalteRia.DalteRiaStat staSTATUSBARTEXT;
		private DalteRia.DalteRiaField fldSTATUSBARTEXT;
		private DalteRia.DalteRiaStat staBUTTONTEXT;
		private DalteRia.DalteRiaField fldBUTTONTEXT;
		private DalteRia.Toolkit.Window.FldCheckBox fldStateHidden;
		private DalteRia.Toolkit.Window.FldCheckBox fldActionUnavaible;
		private DalteRia.Toolkit.Window.FldCheckBox fldStateChecked;
		private DalteRia.Toolkit.Window.FldCheckBox fldStateDisabled;
		private DalteRia.Toolkit.Window.FldLinkLabel staLinkAPPSYSTNAME;
		private DalteRia.Toolkit.Window.FldLinkLabel staLinkSECTFULLPATH;
		private DalteRia.Toolkit.Window.FldLinkLabel staLinkMODNAME;
		private DalteRia.Toolkit.Window.FldLinkLabel staLinkACTIONFULLHELP;
		private DalteRia.DalteRiaField fldACTIONFULLHELP;
		private System.Windows.Forms.TabControl tabAction;
		private System.Windows.Forms.TabPage tabPageAction;
		private System.Windows.Forms.TabPage tabPageLang;
		private System.Windows.Forms.GroupBox grpActionState;
		private System.Windows.Forms.TabPage tabPageNotes;
		private DalteRia.DalteRiaField fldMITEMNOTES;
		/// <summary>
		/// Bound to the notes tab page and the ACTIONNOTES field.
		/// </summary>
		private DalteRia.Toolkit.Window.IndicatorFieldFilled indicatorFldModNotes;
		#endregion
	}
}
