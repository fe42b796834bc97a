/*
 * Runs the editor page for one form item, with an identification tab, a language tab and a
 * user-defined attributes tab, all bound to the RepForm rowset tree that the base class supplies.
 * After the item opens, AfterOpenV loads the languages of the item's system, adds language lines
 * for a new form, rebuilds the language list and loads attribute values. The edit button saves
 * pending changes, freezes the host editor's commands and bars, and starts the embedded form
 * editor with a message filter. When that editor closes, the host is restored and the tree is read
 * again from the database. Commands on the language toolbar copy or remove the per-language
 * question text lines kept under each question.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using DalteRia;
using DalteRia.IntegrityCheckEngine;
using DalteRia.UDA;

using DalteRia.Toolkit;
using DalteRia.Toolkit.Window;
using DalteRia.Toolkit.Window.Ext;
using DalteRia.Framework.Window;
using DalteRia.Framework.Window.Ext;

namespace sollazo
{
	/// <summary>
	/// Passes "FORM", RE_FORM and "txtfrmRepForm" to the base constructor, which registers this
	/// page as the form item editor and provides RowsetTree, RowsetTreeDefFramework, m_repEditor
	/// and m_frmUserDefAttr.
	/// </summary>
	public class frmRepEditorChildForm : frmRepEditorChild
	{
		//====================================================
		// Attributes
		//====================================================
        SCMultiLangHandler m_langHandler;
        /// <summary>
        /// Name of the system whose languages are now in m_lstSystemLang. ReadSystemLangv compares
        /// against it so the list is reloaded only when APPSYSTNAME changes to another non-empty
        /// value.
        /// </summary>
        private string m_strLangSystemName = "";
        /// <summary>
        /// Language choices of the current system. AddLangChildv reads them to add one text line
        /// per language, and m_langHandler receives the same list.
        /// </summary>
        private ChoiceList m_lstSystemLang;
        /// <summary>
        /// RowsetTree cast once in the constructor, giving typed access to rsForm, rsFormTxt,
        /// rsAppQuest, rsAppQuestTxt and rsAppCtl.
        /// </summary>
        private RepForm m_form;

        /// <summary>
        /// Command states saved while the embedded form editor is open. The field is non-null only
        /// between a disable and the next enable, so a second disable keeps the first snapshot and
        /// the restore runs once.
        /// </summary>
        private CmdHolder.CmdStateE[] m_arrSavedCmdStates;

        //====================================================
        // Components
        //====================================================
        private System.Windows.Forms.TabPage tabPageForm;
		private System.Windows.Forms.TabPage tabPageUDA;
		private FldLinkLabel staLinkSECTFULLPATH;
		private FldLinkLabel staLinkAPPSYSTNAME;
		private DalteRiaField fldMODNAME;
		private DalteRiaField fldSECTFULLPATH;
		private DalteRiaField fldAPPSYSTNAME;
		private TabControl tabForm;
		private DalteRiaField fldROWSETNAMECASE;
		private DalteRiaStat staMODNAME;
		private DalteRiaStat staROWSETNAME;
		private RowsetTreeDefNodeToolbar tbForm;
		private FormEditToolBar scFormEditToolBar;
		private System.Windows.Forms.Panel pnlForm;
		private System.Windows.Forms.TabPage tabPageLang;
		private System.Windows.Forms.Panel pnlLang;
		private DalteRiaField fldROWSETHELP;
		private FldLinkLabel staLinkROWSETHELP;
		private DalteRiaStat staLANGUE;
		private DalteRiaField fldLANGLIST;
		private RowsetTreeDefNodeToolbar tbLang;
        private SCRepFormEdit scFormEdit;
        private Button butEditForm;
		private System.ComponentModel.IContainer components = null;

		//====================================================
		// Construction
		//====================================================
		public frmRepEditorChildForm()
		{
            // Only builds the controls. m_form, m_langHandler and the event links are not set
            // here, so the editing methods depend on the other constructor.
            InitializeComponent();
        }

        //====================================================
        public frmRepEditorChildForm(DalteRia.Application app
            , DalteRia.Framework.Window.Ext.frmBaseSBEditor repEditor
            , DalteRia.Toolkit.Window.ISelectionBufferUI selectionBufferUI
            , DalteRia.UDA.frmUserDefAttr frmUserDefAttr
            , DalteRia.Rowset rsSelectionBuffer
        ) : base(app, repEditor, selectionBufferUI
            , frmUserDefAttr, rsSelectionBuffer, "FORM"
            , frmRepEditorChild.RepEditorChildTypeE.RE_FORM, "txtfrmRepForm")
		{
            // Controls must exist before the toolbar items, the language handler and the event
            // links below are attached to them.
            InitializeComponent();

            // Toolbar system
            InitSystemToolbarv(tbForm.Items);

            // Handle
            m_form = (RepForm)RowsetTree;

            // constante
			tabForm.SelectedIndex = 1;        // Open Direct the Panel open

            // The embedded form editor reports through its own toolbar, which stays hidden until
            // editing starts, and through the host editor's status bar.
            scFormEdit.ToolBar = scFormEditToolBar;
            scFormEdit.StatusBar = m_repEditor.mainStatusBar;

            // affectation tbLang
            tbLang.RowsetTreeDefNodeHandler = new RowsetTreeDefNodeHandler((RowsetTreeDefNodeHandler)RowsetTreeDefFramework,
                                                                            RowsetTree.RowsetTreeDef.FindNode("MODGRPTXT"),
                                                                            true);

			// Get available languages
			m_lstSystemLang = m_app.CreateChoiceList(ChoiceType.RepDBDefinitionSystemLang);

            // Managed
            m_langHandler = new SCMultiLangHandler(m_app,
                this.tbLang.RowsetTreeDefNodeHandler, this.fldLANGLIST, m_lstSystemLang);

			// init user defined Attr
			m_frmUserDefAttr.AttachToForm(tabPageUDA);

			// Events
			scFormEdit.FormClosed += new EventHandler(this.OnFormEditClosed);
			// These links need the language node handler created above. Dispose removes them
			// again, together with the host editor links.
			this.tbLang.RowsetTreeDefNodeHandler.AfterExecuteCmd += new RowsetTreeDefNodeHandler.ExecuteCmdEventHandler(this.OnLangAfterExecuteCmd);
			this.tbLang.RowsetTreeDefNodeHandler.BeforeExecuteCmd += new RowsetTreeDefNodeHandler.ExecuteCmdEventHandler(this.OnLangBeforeExecuteCmd);
			this.fldLANGLIST.SelectedIndexChanged += new EventHandler(this.OnLangSelectedIndexChanged);
			this.m_frmUserDefAttr.ValueChanged += new EventHandler(OnFormAttrChanged);
			// Resize and Activated of the host are sent here so that an open embedded form editor
			// stays maximized and selected over the host.
			m_repEditor.Resize += new EventHandler(OnRepEditorResized);
			m_repEditor.Activated += new EventHandler(OnRepEditorActivated);
			// A multi-item editor also raises WindowActivated, which is routed to the same
			// handler.
			if (m_repEditor is frmMultiRepEditor)
			{
				((frmMultiRepEditor)m_repEditor).WindowActivated += new System.EventHandler(this.OnRepEditorActivated);
			}
        }

		//====================================================
		protected override void Dispose(bool bDisposing)
		{
			// Teardown detaches the attributes tab, releases components and handlers, and
			// unsubscribes from the host editor. Without the unsubscribes, the host's event lists
			// would keep this page reachable after it is closed.
			if(bDisposing)
			{
				// Free attr
                if (m_frmUserDefAttr != null)
                {
                    m_frmUserDefAttr.DetachToForm(tabPageUDA);
                    // Removing with a new delegate works because delegates compare equal when
                    // their target and method are the same.
                    m_frmUserDefAttr.ValueChanged -= new EventHandler(OnFormAttrChanged);
                }

				if (components != null) 
				{
					components.Dispose();
				}

                // deattach events
				if(this.tbLang != null && this.tbLang.RowsetTreeDefNodeHandler != null)
				{
					this.tbLang.RowsetTreeDefNodeHandler.AfterExecuteCmd -= new RowsetTreeDefNodeHandler.ExecuteCmdEventHandler(this.OnLangAfterExecuteCmd);
					this.tbLang.RowsetTreeDefNodeHandler.BeforeExecuteCmd -= new RowsetTreeDefNodeHandler.ExecuteCmdEventHandler(this.OnLangBeforeExecuteCmd);
				}

				// disposed
                if (m_langHandler != null)
                {
                    // The multi-language handler is disposed before the node handler it was built
                    // on, and it is set to null so it is not used again.
                    m_langHandler.Dispose();
                    m_langHandler = null;
                }
				if (this.tbLang.RowsetTreeDefNodeHandler != null)
                {
					this.tbLang.RowsetTreeDefNodeHandler.Dispose();
                }

				m_repEditor.Resize -= new EventHandler(OnRepEditorResized);
				m_repEditor.Activated -= new EventHandler(OnRepEditorActivated);
				if (m_repEditor is frmMultiRepEditor)
				{
					((frmMultiRepEditor)m_repEditor).WindowActivated -= new System.EventHandler(this.OnRepEditorActivated);
				}
			}
			// The base class is disposed last, after every link to this page's controls is gone.
			base.Dispose(bDisposing);
		}

		//====================================================
		public override void AfterOpenV(DalteRia.Framework.Window.OpenItemModeE eMode)
		{
			// Read System Language
			ReadSystemLangv(false);

			// routine custom
			//----------------
			bool bIsForm = (m_form.rsForm.LineCount != 0);
			// A form exists only when the root rowset has a line. This flag also decides below
			// whether the help link, the edit button and the system and section links are enabled.
			if(bIsForm)
			{
				RCForm rsForm = m_form.rsForm;
                switch (eMode)
                {
					// For a new blank form, one text line is added per system language before the
					// case-sensitive name is copied from the selection buffer.
					case DalteRia.Framework.Window.OpenItemModeE.ITEM_OPEN_MODE_INSERT_START:
						AddLangChildv();

						// auto set de la zone ROWSETNAMECASE
						FieldDef field = base.SelectionBufferRowset.RowsetDef.FieldDefs["GRPNAMECASE"];
						this.fldROWSETNAMECASE.FieldDef.Value = field.Value;

						// Rebuild langue
						// sans read de database
						this.tbLang.RowsetTreeDefNodeHandler.Rowset = null;     // car sinon le handle appel le read...
						this.tbLang.RowsetTreeDefNodeHandler.Rowset = (RCFormTxt)m_form.rsFormTxt;
						break;
					// A copied form gets only the case-sensitive name. Unlike a new blank form, no
					// language lines are added here.
					case DalteRia.Framework.Window.OpenItemModeE.ITEM_OPEN_MODE_INSERT_COPY:
						// auto set de la zone ROWSETNAMECASE
						field = base.SelectionBufferRowset.RowsetDef.FieldDefs["GRPNAMECASE"];
						this.fldROWSETNAMECASE.FieldDef.Value = field.Value;
						break;
					case DalteRia.Framework.Window.OpenItemModeE.ITEM_OPEN_MODE_EDIT:
						// When an existing form is edited, SCUtil.EnsureCaseSensitiveName is given
						// GRPNAMECASE and GRPNAME so the two fields agree before the user makes
						// changes.
						SCUtil.EnsureCaseSensitiveName(rsForm.fldGRPNAMECASE, rsForm.fldGRPNAME);
						break;
				}
			}

			// Delay rebuild
			if(this.tbLang.RowsetTreeDefNodeHandler.Rowset != null)
				m_langHandler.BuildLangList();

			// UDA
			LoadUsrDefAttrValuesv();

			// disabled
			SCUtil.EnableControl(bIsForm, staLinkROWSETHELP, butEditForm, staLinkAPPSYSTNAME, staLinkSECTFULLPATH);

			// inherited
			base.AfterOpenV(eMode);
		}

		//====================================================
		protected override void SetReadOnlyState(bool bEnabled)
		{
			// inherited
			base.SetReadOnlyState(bEnabled);

			// -----------------
			// onglet language
			// -----------------
			RowsetTreeDefNodeHandler rtdLANG = this.tbLang.RowsetTreeDefNodeHandler;

			// la langue n'est pas éditable
			RowsetTreeDefFramework.AllowInsert = 
				rtdLANG.AllowInsert = (bEnabled ? sdAllow.ALLOW_TRUE : sdAllow.NOT_ALLOWED);

			// au moins une langue? Sinon, on bloque l'édition
			bEnabled = bEnabled && m_form.rsForm.LineCount != 0;
			// Insert depends only on bEnabled, but update and delete also need a root line. For
			// example, an editable page with an empty rsForm allows insert, refuses update and
			// delete, and disables the help link and the edit button.
			RowsetTreeDefFramework.AllowUpdate = 
				rtdLANG.AllowUpdate = 
				this.RowsetTreeDefFramework.AllowDelete = 
				rtdLANG.AllowDelete = (bEnabled ? sdAllow.ALLOW_TRUE : sdAllow.NOT_ALLOWED);
			
            SCUtil.EnableControl(bEnabled, staLinkROWSETHELP, butEditForm);
        }

		//====================================================
		// Private
		//====================================================
		private void AddLangChildv()
		{
			// Init default values
			RCFormTxt rs = m_form.rsFormTxt;
			for(int i = 0; i < m_lstSystemLang.Count; i++)
			{
				rs.AddBlankLine(true);
				// AddBlankLine appends, so the last line is selected to make fldLANGUE write to
				// the new line and not to the one selected before.
				rs.SelectLine(rs.LineCount - 1);
				rs.fldLANGUE.Value = m_lstSystemLang.GetCode(i);
			}

			// Selects the first language again. With no system languages, the rowset is left as it
			// was.
			if(rs.LineCount > 0)
				rs.SelectLine(0);
		}

		//====================================================
		private void ReadSystemLangv(bool bForce)
		{
			// Backup éventuelle
			FieldDef field = this.fldAPPSYSTNAME.FieldDef;
			// Reloads when forced, or when the system name differs from the stored one and is not
			// empty. The stored name changes only if GetSystemLang succeeds, so a failed load is
			// tried again on the next call. For example, stored "" and field "S1" loads; "S1" a
			// second time skips.
			if(bForce || (m_strLangSystemName != field.Value && field.Value != ""))
				if(SCUtil.GetSystemLang(field.Value, m_lstSystemLang))
					m_strLangSystemName = field.Value;
		}

		//====================================================
		public override bool AskForPrimaryKeyB(DalteRia.Rowset rs)
		{
			bool bRetval = false;
			// The primary-key dialog is modal and owned by the host editor. The result is true
			// only when it closes with OK, and the using block disposes the dialog.
			using(frmRepEditorChildFormPK form = new frmRepEditorChildFormPK(rs))
				bRetval = (form.ShowDialog(m_repEditor) == System.Windows.Forms.DialogResult.OK);
			return bRetval;
		}

		//====================================================
		// overwrite
		//====================================================
		public override void InitV()
		{
			// inherited
			base.InitV();

			// Create RowsetTreeDefHandlerBase
			this.tbForm.RowsetTreeDefNodeHandler = RowsetTreeDefFramework;
		}

		//====================================================
		public override bool CloseRow(bool bForce)
		{
			// inherited
			bool bRetval = true;

			// Virtual saving
			if(!bForce && !this.tbForm.Visible)
				bRetval = scFormEdit.CloseForm();
			
			// inherited?
			if(bRetval)
				bRetval = base.CloseRow(bForce);
			
			// A hidden tbForm means the embedded form editor is open. Unless bForce is set, that
			// editor must close first, and the base row is closed only if it did.
			return bRetval;
		}
		
		//====================================================
		public override bool IsDirtyB()
		{
			// The page is dirty if the base reports changes or if the user-defined attributes tab
			// has unsaved edits.
			bool bRetval = base.IsDirtyB();

			// ISDIRTY
			if(!bRetval)
				bRetval = (m_frmUserDefAttr != null && m_frmUserDefAttr.IsDirty);
			
			return bRetval;
		}
		
		//====================================================
		public override bool AfterValidateB()
		{
			bool bRetval = true;

			// inherited
			bRetval = base.AfterValidateB();

			// user defined
			if(bRetval)
				bRetval = m_frmUserDefAttr.IsValidB();

			// Attribute values are checked only after the base validation has passed.
			return bRetval;
		}
		
		//====================================================
		public override bool BeforeSaveB()
		{
			bool bRetval = true;

			// inherited
			bRetval = base.BeforeSaveB();

			// Perform main table validation
			if(bRetval && m_form.rsForm.LineState == LineState.LineStateDeleted)
				bRetval = m_form.ValidateBeforeDelete();

			// When the root line is marked deleted, RepForm.ValidateBeforeDelete can still stop
			// the save.
			return bRetval;
		}

		//====================================================
		public override bool AfterSaveB()
		{
			// Attribute edits reach fldATTRSVAL through OnFormAttrChanged and are saved with the
			// row, so the tab's own dirty flag is cleared here.
			m_frmUserDefAttr.IsDirty = false;
			return base.AfterSaveB();
		}

		//====================================================
		private void LoadUsrDefAttrValuesv()
		{
			// assert RowsetTree.RootRowset = m_form.rsForm
			FieldDef attrs = RowsetTree.RootRowset.RowsetDef.FieldDefs["ATTRSVAL"];
			// The attributes tab receives the stored ATTRSVAL value and the system and section for
			// the Form category. This runs after open and after each successful Save.
			m_frmUserDefAttr.SelectItemV(attrs.Value,
					this.fldAPPSYSTNAME.FieldDef.Value, 
					this.fldSECTFULLPATH.FieldDef.Value,
					frmUserDefAttr.AttrCategoryE.Form);
		}

		//====================================================
		// Enabled / Disabled rep editor 
		//====================================================
		private void EnableRepEditorv(bool bEnabled)
		{
			// Toolbar
			this.tbForm.Visible = bEnabled;
			// Hiding tbForm also marks the embedded form editor as open. CloseRow,
			// OnRepEditorActivated and OnRepEditorResized test this flag.
			this.tabForm.Enabled = bEnabled;

			// Commandholder: clear all commands
			if (bEnabled)
			{
				// States are restored only if a snapshot exists, so enabling twice has no effect.
				if (m_arrSavedCmdStates != null)
				{
					// Forced states are cleared before the snapshot is restored, so that the
					// disabled state forced below is removed.
					m_repEditor.CommandHolder.ClearAllCmdForcedState();
					m_repEditor.CommandHolder.RestoreStateSnapshot(m_arrSavedCmdStates);
					m_arrSavedCmdStates = null;
				}
			}
			else
			{
				if (m_arrSavedCmdStates == null)
				{
					// The current states are saved before every command is forced disabled, so
					// that the later restore returns them exactly.
					m_arrSavedCmdStates = m_repEditor.CommandHolder.GetStateSnapshot();
					m_repEditor.CommandHolder.SetAllCmdState(CmdHolder.CmdStateE.CMD_DISABLED, true);
				}
			}
					
			// Main bar
			m_repEditor.MainBar.DispatchShortcuts = !bEnabled;
			// Shortcut dispatch is the inverse of bEnabled: it is on while the bars are disabled
			// for form editing.
			foreach (DevComponents.DotNetBar.Bar bar in m_repEditor.MainBar.Bars)
			{
				bar.Enabled = bEnabled;
			}
			frmMultiRepEditor multiRepEditor = m_repEditor as frmMultiRepEditor;
			if (multiRepEditor != null)
			{
				// A multi-item editor also hides its tree and list bars while the embedded form
				// editor is open.
				multiRepEditor.TreeViewBar.Visible = bEnabled;
				multiRepEditor.ListViewBar.Visible = bEnabled;
			}
		}

		//====================================================
		private void OnRepEditorActivated(object sender, System.EventArgs e)
		{
			// edit form has been closed by other means (file new...)
			if (!this.tbForm.Visible)
				scFormEdit.SelectForm();
		}

		//====================================================
		private void OnRepEditorResized(object sender, System.EventArgs e)
		{
			// edit form has been closed by other means (file new...)
			// wait to maximize all child windows until virtual form is deleted
			if (!this.tbForm.Visible)
				scFormEdit.MaximizeForm();
		}

		//====================================================
		protected override void OnFldChange(object sender, FieldGenEventArgs e)
		{
			// Disabled button edit if Tab not assigned
			if(e.FieldDef.Name == "LANGUE")
			{
				// The edit button needs a language on the current line and an editor that is not
				// read-only. OnLangSelectedIndexChanged can only disable the button.
				this.butEditForm.Enabled = !e.FieldDef.IsNull && !m_bReadOnlyEditor;
			}
		}
		
		//====================================================
		// events
		//====================================================
		private void OnFormEditClosed(object sender, System.EventArgs e)
		{
			// 'unload' MessageFilter
			System.Windows.Forms.Application.RemoveMessageFilter(scFormEdit);

			// interface normal
			EnableRepEditorv(true);

			// Rafraichier les infos de la table des langues
			((DalteRia.RowsetTree)m_form).Empty();
			((DalteRia.RowsetTree)m_form).ReadFromDb();
		}

		//====================================================
		private void OnButEditClick(object sender, System.EventArgs e)
		{
			// get handle
			RCForm rsForm = m_form.rsForm;
			// The language list is captured before any save, so the language chosen by the user is
			// the one that gets edited.
			string strLangList = rsForm.fldDEFINEDLANGLIST.Value;

			// le formulaire doit être sauvegardé...
			bool bRetval = true;
			// When the form has unsaved changes, a No answer or a failed save leaves bRetval
			// false, and the embedded editor does not open.
			if(rsForm.IsModified())
			{
				bRetval = false;
			    if (MessageBox.Show(m_app.GetAtomText("SAVE_BEFORE_CONTINUE", AtomType.Message),
					"Rep++ studio", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
					bRetval = RowsetTreeDefFramework.SaveLine();
				}
			}

			if (bRetval)
			{
				// Assert previous's one is saved
				EnableRepEditorv(false);
				// If saving changed DEFINEDLANGLIST, the captured value is written back before
				// EditFormV receives it.
				if(rsForm.fldDEFINEDLANGLIST.Value != strLangList)
				{
					rsForm.fldDEFINEDLANGLIST.Value = strLangList;
				}

				// Go
				scFormEdit.EditFormV(rsForm.fldAPPSYSTNAME.Value,
					rsForm.fldSECTFULLPATH.Value, 
					rsForm.fldMODNAME.Value, 
					rsForm.fldGRPNAME.Value, 
					strLangList, "1");

                // load virtual form
				// 'load' MessageFilter
                System.Windows.Forms.Application.AddMessageFilter(scFormEdit);
			}
		}

		//====================================================
		protected override void OnAfterExecuteCmd(object sender, RowsetTreeDefNodeHandler.ExecuteCmdEventArgs e)
		{
			// inherited
			base.OnAfterExecuteCmd(sender, e);
			// After a successful insert or save, the language list is rebuilt. After a save, the
			// attribute values are also reloaded from the saved row.
			if (!e.Cancel)
			{
				switch (e.Cmd)
				{
					case sdToolbarCmd.CMD_INSERT:
					case sdToolbarCmd.Save:
						m_langHandler.BuildLangList();
						if (e.Cmd == sdToolbarCmd.Save)
							LoadUsrDefAttrValuesv();
						break;
				}
			}
		}

		//====================================================
		private void OnLangBeforeExecuteCmd(object sender, RowsetTreeDefNodeHandler.ExecuteCmdEventArgs e)
		{
			// Before a language line is duplicated, its language code is stored as an int in
			// fldLANGLIST.Tag. The after-command handler uses it as the source language. int.Parse
			// throws if the value is not numeric.
			if (!e.Cancel)
			{
				switch (e.Cmd)
				{
					case sdToolbarCmd.sdDUPLICATE_LINE:
						if (!this.fldLANGLIST.FieldDef.IsNull)
						{
							this.fldLANGLIST.Tag = int.Parse(this.fldLANGLIST.FieldDef.Value);
						}
						break;
				}
			}
		}

		//====================================================
		private void OnLangAfterExecuteCmd(object sender, RowsetTreeDefNodeHandler.ExecuteCmdEventArgs e)
		{
			if (!e.Cancel)
			{
				// Is this a dirty
				bool bHasLang = !this.fldLANGLIST.FieldDef.IsNull;
				// After the command, iLang is the language of the current line, which is the new
				// line after a duplicate.
				int iLang = bHasLang ? int.Parse(this.fldLANGLIST.FieldDef.Value) : 0;
				switch (e.Cmd)
				{
					// For example, Tag 1 and iLang 2 copy every question's language-1 text to
					// language 2. Questions that no text line's controls still use are then
					// removed.
					case sdToolbarCmd.sdDUPLICATE_LINE:
						// Duplicate fields from src to target
						if (this.fldLANGLIST.Tag != null && bHasLang)
						{
							DuplicateFormFld((int)this.fldLANGLIST.Tag, iLang);
							CleanUpUnusedField();
						}
						break;
					// The question text lines of the current language are removed, and the edit
					// button is disabled.
					case sdToolbarCmd.FilterReference:
						// delete all fields
						if (bHasLang)
							DeleteFormFld(iLang);
						butEditForm.Enabled = false;
						break;
				}
			}
		}

		//====================================================
		private void OnLinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// handler
			FldLinkLabel staLink = sender as FldLinkLabel;
			if(staLink != null)
			{
				// The link is chosen by its bound field name: the system dialog, the section
				// dialog (with the current system), or the memo editor for the help text.
				switch(staLink.FieldName)
				{
					case "APPSYSTNAME":
						frmSingleRepEditor.ShowSystemDialog(m_repEditor, m_repEditor, fldAPPSYSTNAME.FieldDef.Value);
						break;
					case "SECTFULLPATH":
						frmSingleRepEditor.ShowSectionDialog(m_repEditor, m_repEditor, fldAPPSYSTNAME.FieldDef.Value
							, fldSECTFULLPATH.FieldDef.Value);
						break;
					case "GRPHELP":
						fldROWSETHELP.FieldDef.PopupMemoEditor();
						break;
				}
			}
		}

		//====================================================
		private void OnLangSelectedIndexChanged(object sender, System.EventArgs e)
		{
			// permettre le bouton EDIT
			if (this.fldLANGLIST.FieldDef.IsNull ||
				m_form.rsFormTxt.LineState == LineState.LineStateDeleted)
			{
				// The button is only disabled here. It is enabled again only in OnFldChange, when
				// LANGUE gets a value.
				this.butEditForm.Enabled = false;
			}
		}

		//====================================================
		private void OnFormAttrChanged(object sender, System.EventArgs e)
		{
			// update field
			m_form.rsForm.fldATTRSVAL.Value = m_frmUserDefAttr.AttrsVal;
		}

        //====================================================
        protected override void CmdCopyFrom()
        {
            // Form copy: missing items
            CopyFromForm = new frmRepEditorCopyFromRowset(m_app, this, true);
            // The copy window is not modal and is owned by the host editor, so it stays above the
            // host while the user keeps working.
            this.m_repEditor.AddOwnedForm(CopyFromForm);
            this.CopyFromForm.Show();
        }

		//====================================================
		// Duplicate user messages
		//====================================================
		private int FindDuplicateLang(DalteRia.Rowset rs)
		{
			int iDuplicateAt = -1;
			if (rs != null && rs.LineCount > 0)
			{
				Field fldLang = rs.Fields["LANGUE"];
				string strValue = fldLang.Value;
				// The loop stops at the first match, so only the lowest matching index is
				// returned.
				for (int i = 0; i < rs.LineCount && iDuplicateAt == -1; i++)
				{
					if (i != rs.CurrentLine)
					{
						if (fldLang.GetValue(i, false) == strValue)
						{
							iDuplicateAt = i;
						}
					}
				}
			}
			return iDuplicateAt;
		}

		//====================================================
		// Erase reference for all user messages
		//====================================================
		private void CleanUpUnusedField()
		{
			RCAppQuest rs = m_form.rsAppQuest;
			RCFormTxt rsForm = m_form.rsFormTxt;

			// Both cursors are saved because the loops below move them, and they are restored in
			// reverse order at the end.
			rs.SaveLinePos();
			rsForm.SaveLinePos();
			for (int i = 0; i < rs.LineCount; i++)
			{
				rs.SelectLine(i, true, false);		// fields

				// Run rs and check if exist a field's ref
				string strField = rs.fldQUNAME.Value;
				bool has = false;
				// A question is kept if any language text line has a control whose QUNAME matches
				// it and that control is not marked deleted.
				for (int j = 0; j < rsForm.LineCount && !has; j++)
				{
					rsForm.SelectLine(j, true, false);	// fields
					RCAppCtl rsCtl = m_form.rsAppCtl;
					if (rsCtl != null)
					{
						if (rsCtl.FindValue(false, "QUNAME", strField) == 0
						&&  rsCtl.LineState != LineState.LineStateDeleted)
						{	// Found and not deleted
							has = true;
						}
					}
				}

				// Delete field if it isn't referenced
				if (!has)
				{
					// The question is removed when no language text line refers to it.
					rs.DeleteLine();
				}
			}
			rsForm.RestoreLinePos(true);
			rs.RestoreLinePos(true);
		}

		//====================================================
		// Fonction: DuplicateFormFld
		// Objet: Duplicate des champs dérivés pour une langue
		//====================================================
		private void DuplicateFormFld(int iSrcLang, int iDestLang)
		{
			// Positions
			string[] srcLang = new string[] { iSrcLang.ToString() };

			// Duplicate des langues
			RCAppQuest rs = m_form.rsAppQuest;
			// The count is read once, before the loop, so it does not follow any change to
			// LineCount made inside the loop.
			int iCount = rs.LineCount;
			rs.SaveLinePos();
			for (int i = 0; i < iCount; i++)
			{
				rs.SelectLine(i, true, false);
				RCAppQuestTxt rsQuestTxt = m_form.rsAppQuestTxt;
				rsQuestTxt.SaveLinePos();
				// A return of 0 means the question has a text line in the source language, and
				// that line is now current.
				if (rsQuestTxt.FindUsingPrimaryKey(sdFindBuffer.SearchFirstItem, false, false, false, srcLang) == 0)
				{
					// Duplicate
					rsQuestTxt.DuplicateLine();
					// The copy takes the target language, so for a moment two lines may share it
					// if the target already had text.
					rsQuestTxt.fldLANGUE.ValueAsInt = iDestLang;

					// Du fait de la concurrence dans les nommages, il peut y avoir collision
					// En effet end mode on supprime, il se peut que l'on efface un nouvel item
					int iExists = FindDuplicateLang(rsQuestTxt);
					if (iExists != -1)
					{
						rsQuestTxt.SaveLinePos();
						rsQuestTxt.SelectLine(iExists, true, false);
						rsQuestTxt.DeleteLine();
						rsQuestTxt.RestoreLinePos(true);
					}
				}
				rsQuestTxt.RestoreLinePos(false);
			}
			rs.RestoreLinePos(true);
		}

		//====================================================
		// Fonction: DeleteFormFld
		//====================================================
		private void DeleteFormFld(int iLang)
		{
			// Positions
			string[] srcLang = new string[] { iLang.ToString() };

			RCAppQuest rs = m_form.rsAppQuest;
			int iCount = rs.LineCount;
			rs.SaveLinePos();
			for (int i = 0; i < iCount; i++)
			{
				rs.SelectLine(i, true, false);				// fields
				RCAppQuestTxt rsQuestTxt = m_form.rsAppQuestTxt;
				rsQuestTxt.SaveLinePos();
				// Only the first text line that matches the language is removed for each question.
				if (rsQuestTxt.FindUsingPrimaryKey(sdFindBuffer.SearchFirstItem, false, false, false, srcLang) == 0)
				{
					rsQuestTxt.DeleteLine();
				}
				rsQuestTxt.RestoreLinePos(false);
			}
			rs.RestoreLinePos(true);
		}

		//====================================================
		// Designer
		//====================================================
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRepEditorChildForm));
			this.tabForm = new System.Windows.Forms.TabControl();
			this.tabPageForm = new System.Windows.Forms.TabPage();
			this.fldROWSETNAMECASE = new DalteRia.DalteRiaField();
			this.staROWSETNAME = new DalteRia.DalteRiaStat();
			this.staLinkSECTFULLPATH = new DalteRia.Toolkit.Window.FldLinkLabel();
			this.staLinkAPPSYSTNAME = new DalteRia.Toolkit.Window.FldLinkLabel();
			this.fldMODNAME = new DalteRia.DalteRiaField();
			this.staMODNAME = new DalteRia.DalteRiaStat();
			this.fldSECTFULLPATH = new DalteRia.DalteRiaField();
			this.fldAPPSYSTNAME = new DalteRia.DalteRiaField();
			this.tabPageLang = new System.Windows.Forms.TabPage();
			this.pnlLang = new System.Windows.Forms.Panel();
			this.butEditForm = new System.Windows.Forms.Button();
			this.fldROWSETHELP = new DalteRia.DalteRiaField();
			this.staLinkROWSETHELP = new DalteRia.Toolkit.Window.FldLinkLabel();
			this.staLANGUE = new DalteRia.DalteRiaStat();
			this.fldLANGLIST = new DalteRia.DalteRiaField();
			this.tbLang = new DalteRia.Framework.Window.RowsetTreeDefNodeToolbar();
			this.tabPageUDA = new System.Windows.Forms.TabPage();
			this.tbForm = new DalteRia.Framework.Window.RowsetTreeDefNodeToolbar();
			this.scFormEditToolBar = new DalteRia.Toolkit.Window.Ext.FormEditToolBar();
			this.pnlForm = new System.Windows.Forms.Panel();
			this.scFormEdit = new SCRepFormEdit();
			this.panelMain.SuspendLayout();
			this.tabForm.SuspendLayout();
			this.tabPageForm.SuspendLayout();
			this.tabPageLang.SuspendLayout();
			this.pnlLang.SuspendLayout();
			this.pnlForm.SuspendLayout();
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
			this.panelMain.Controls.Add(this.pnlForm);
			this.panelMain.Controls.Add(this.scFormEditToolBar);
			this.panelMain.Controls.Add(this.tbForm);
			this.panelMain.Size = new System.Drawing.Size(760, 574);
			// 
			// tabForm
			// 
			this.tabForm.Controls.Add(this.tabPageForm);
			this.tabForm.Controls.Add(this.tabPageLang);
			this.tabForm.Controls.Add(this.tabPageUDA);
			this.tabForm.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabForm.ImageList = this.images;
			this.tabForm.Location = new System.Drawing.Point(0, 0);
			this.tabForm.Name = "tabForm";
			this.tabForm.SelectedIndex = 0;
			this.tabForm.Size = new System.Drawing.Size(760, 524);
			this.tabForm.TabIndex = 0;
			// 
			// tabPageForm
			// 
			this.tabPageForm.AutoScroll = true;
			this.tabPageForm.Controls.Add(this.fldROWSETNAMECASE);
			this.tabPageForm.Controls.Add(this.staROWSETNAME);
			this.tabPageForm.Controls.Add(this.staLinkSECTFULLPATH);
			this.tabPageForm.Controls.Add(this.staLinkAPPSYSTNAME);
			this.tabPageForm.Controls.Add(this.fldMODNAME);
			this.tabPageForm.Controls.Add(this.staMODNAME);
			this.tabPageForm.Controls.Add(this.fldSECTFULLPATH);
			this.tabPageForm.Controls.Add(this.fldAPPSYSTNAME);
			this.tabPageForm.ImageIndex = 0;
			this.tabPageForm.Location = new System.Drawing.Point(4, 23);
			this.tabPageForm.Name = "tabPageForm";
			this.tabPageForm.Size = new System.Drawing.Size(752, 497);
			this.tabPageForm.TabIndex = 0;
			this.tabPageForm.Text = "Identification";
			// 
			// fldROWSETNAMECASE
			// 
			this.fldROWSETNAMECASE.BackColor = System.Drawing.SystemColors.Window;
			this.fldROWSETNAMECASE.DropDownWidth = 380;
			this.fldROWSETNAMECASE.FieldName = "GRPNAMECASE";
			this.fldROWSETNAMECASE.Location = new System.Drawing.Point(109, 119);
			this.fldROWSETNAMECASE.Name = "fldROWSETNAMECASE";
			this.fldROWSETNAMECASE.RowsetName = "MODGRP";
			this.fldROWSETNAMECASE.Size = new System.Drawing.Size(268, 22);
			this.fldROWSETNAMECASE.TabIndex = 7;
			this.fldROWSETNAMECASE.TabStop = false;
			// 
			// staROWSETNAME
			// 
			this.staROWSETNAME.AtomType = DalteRia.AtomType.UNDEFINED;
			this.staROWSETNAME.ControlType = DalteRia.CtlType.StaticText;
			this.staROWSETNAME.FieldName = "GRPNAME";
			this.staROWSETNAME.Location = new System.Drawing.Point(11, 119);
			this.staROWSETNAME.Name = "staROWSETNAME";
			this.staROWSETNAME.Prefix = false;
			this.staROWSETNAME.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.AutomaticByAction;
			this.staROWSETNAME.RowsetName = "MODGRP";
			this.staROWSETNAME.Size = new System.Drawing.Size(96, 16);
			this.staROWSETNAME.TabIndex = 6;
			this.staROWSETNAME.TabStop = false;
			this.staROWSETNAME.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// staLinkSECTFULLPATH
			// 
			this.staLinkSECTFULLPATH.BindVisible = true;
			this.staLinkSECTFULLPATH.FieldFullName = new DalteRia.Toolkit.FldFullName("MODGRP", "SECTFULLPATH");
			this.staLinkSECTFULLPATH.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.staLinkSECTFULLPATH.Location = new System.Drawing.Point(8, 61);
			this.staLinkSECTFULLPATH.Name = "staLinkSECTFULLPATH";
			this.staLinkSECTFULLPATH.RequiredMode = DalteRia.Toolkit.Window.FldLabel.RequiredModeE.AutomaticByAction;
			this.staLinkSECTFULLPATH.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.staLinkSECTFULLPATH.Size = new System.Drawing.Size(90, 16);
			this.staLinkSECTFULLPATH.TabIndex = 2;
			this.staLinkSECTFULLPATH.TabStop = true;
			this.staLinkSECTFULLPATH.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnLinkClicked);
			// 
			// staLinkAPPSYSTNAME
			// 
			this.staLinkAPPSYSTNAME.BindVisible = true;
			this.staLinkAPPSYSTNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("MODGRP", "APPSYSTNAME");
			this.staLinkAPPSYSTNAME.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.staLinkAPPSYSTNAME.Location = new System.Drawing.Point(8, 32);
			this.staLinkAPPSYSTNAME.Name = "staLinkAPPSYSTNAME";
			this.staLinkAPPSYSTNAME.RequiredMode = DalteRia.Toolkit.Window.FldLabel.RequiredModeE.AutomaticByAction;
			this.staLinkAPPSYSTNAME.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.staLinkAPPSYSTNAME.Size = new System.Drawing.Size(96, 16);
			this.staLinkAPPSYSTNAME.TabIndex = 0;
			this.staLinkAPPSYSTNAME.TabStop = true;
			this.staLinkAPPSYSTNAME.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnLinkClicked);
			// 
			// fldMODNAME
			// 
			this.fldMODNAME.BackColor = System.Drawing.SystemColors.Window;
			this.fldMODNAME.DropDownWidth = 380;
			this.fldMODNAME.FieldName = "MODNAME";
			this.fldMODNAME.Location = new System.Drawing.Point(109, 90);
			this.fldMODNAME.Name = "fldMODNAME";
			this.fldMODNAME.RowsetName = "MODGRP";
			this.fldMODNAME.Size = new System.Drawing.Size(268, 22);
			this.fldMODNAME.TabIndex = 5;
			this.fldMODNAME.TabStop = false;
			// 
			// staMODNAME
			// 
			this.staMODNAME.AtomType = DalteRia.AtomType.UNDEFINED;
			this.staMODNAME.ControlType = DalteRia.CtlType.StaticText;
			this.staMODNAME.FieldName = "MODNAME";
			this.staMODNAME.Location = new System.Drawing.Point(11, 90);
			this.staMODNAME.Name = "staMODNAME";
			this.staMODNAME.Prefix = false;
			this.staMODNAME.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.AutomaticByAction;
			this.staMODNAME.RowsetName = "MODGRP";
			this.staMODNAME.Size = new System.Drawing.Size(96, 16);
			this.staMODNAME.TabIndex = 4;
			this.staMODNAME.TabStop = false;
			this.staMODNAME.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// fldSECTFULLPATH
			// 
			this.fldSECTFULLPATH.BackColor = System.Drawing.SystemColors.Window;
			this.fldSECTFULLPATH.DropDownWidth = 500;
			this.fldSECTFULLPATH.FieldName = "SECTFULLPATH";
			this.fldSECTFULLPATH.Location = new System.Drawing.Point(109, 61);
			this.fldSECTFULLPATH.Name = "fldSECTFULLPATH";
			this.fldSECTFULLPATH.RowsetName = "MODGRP";
			this.fldSECTFULLPATH.Size = new System.Drawing.Size(500, 22);
			this.fldSECTFULLPATH.TabIndex = 3;
			this.fldSECTFULLPATH.TabStop = false;
			// 
			// fldAPPSYSTNAME
			// 
			this.fldAPPSYSTNAME.BackColor = System.Drawing.SystemColors.Window;
			this.fldAPPSYSTNAME.DropDownWidth = 200;
			this.fldAPPSYSTNAME.FieldName = "APPSYSTNAME";
			this.fldAPPSYSTNAME.Location = new System.Drawing.Point(109, 32);
			this.fldAPPSYSTNAME.Name = "fldAPPSYSTNAME";
			this.fldAPPSYSTNAME.RowsetName = "MODGRP";
			this.fldAPPSYSTNAME.Size = new System.Drawing.Size(268, 22);
			this.fldAPPSYSTNAME.TabIndex = 1;
			this.fldAPPSYSTNAME.TabStop = false;
			// 
			// tabPageLang
			// 
			this.tabPageLang.AutoScroll = true;
			this.tabPageLang.Controls.Add(this.pnlLang);
			this.tabPageLang.ImageIndex = 1;
			this.tabPageLang.Location = new System.Drawing.Point(4, 23);
			this.tabPageLang.Name = "tabPageLang";
			this.tabPageLang.Size = new System.Drawing.Size(752, 497);
			this.tabPageLang.TabIndex = 2;
			this.tabPageLang.Text = "Language";
			// 
			// pnlLang
			// 
			this.pnlLang.AutoScroll = true;
			this.pnlLang.Controls.Add(this.butEditForm);
			this.pnlLang.Controls.Add(this.fldROWSETHELP);
			this.pnlLang.Controls.Add(this.staLinkROWSETHELP);
			this.pnlLang.Controls.Add(this.staLANGUE);
			this.pnlLang.Controls.Add(this.fldLANGLIST);
			this.pnlLang.Controls.Add(this.tbLang);
			this.pnlLang.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlLang.Location = new System.Drawing.Point(0, 0);
			this.pnlLang.Name = "pnlLang";
			this.pnlLang.Size = new System.Drawing.Size(752, 497);
			this.pnlLang.TabIndex = 93;
			// 
			// butEditForm
			// 
			this.butEditForm.Location = new System.Drawing.Point(307, 32);
			this.butEditForm.Name = "butEditForm";
			this.butEditForm.Size = new System.Drawing.Size(112, 23);
			this.butEditForm.TabIndex = 4;
			this.butEditForm.Text = "Éditer formulaire...";
			this.butEditForm.Click += new System.EventHandler(this.OnButEditClick);
			// 
			// fldROWSETHELP
			// 
			this.fldROWSETHELP.AutoHScroll = false;
			this.fldROWSETHELP.AutoVScroll = true;
			this.fldROWSETHELP.BackColor = System.Drawing.SystemColors.Window;
			this.fldROWSETHELP.DropDownWidth = 488;
			this.fldROWSETHELP.FieldName = "GRPHELP";
			this.fldROWSETHELP.Location = new System.Drawing.Point(109, 124);
			this.fldROWSETHELP.Multiline = true;
			this.fldROWSETHELP.Name = "fldROWSETHELP";
			this.fldROWSETHELP.RowsetName = "MODGRPTXT";
			this.fldROWSETHELP.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.fldROWSETHELP.Size = new System.Drawing.Size(488, 96);
			this.fldROWSETHELP.TabIndex = 6;
			// 
			// staLinkROWSETHELP
			// 
			this.staLinkROWSETHELP.BindVisible = true;
			this.staLinkROWSETHELP.FieldFullName = new DalteRia.Toolkit.FldFullName("MODGRPTXT", "GRPHELP");
			this.staLinkROWSETHELP.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.staLinkROWSETHELP.Location = new System.Drawing.Point(8, 124);
			this.staLinkROWSETHELP.Name = "staLinkROWSETHELP";
			this.staLinkROWSETHELP.RequiredMode = DalteRia.Toolkit.Window.FldLabel.RequiredModeE.AutomaticByAction;
			this.staLinkROWSETHELP.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.staLinkROWSETHELP.Size = new System.Drawing.Size(80, 16);
			this.staLinkROWSETHELP.TabIndex = 5;
			this.staLinkROWSETHELP.TabStop = true;
			this.staLinkROWSETHELP.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnLinkClicked);
			// 
			// staLANGUE
			// 
			this.staLANGUE.AtomType = DalteRia.AtomType.UNDEFINED;
			this.staLANGUE.ControlType = DalteRia.CtlType.StaticText;
			this.staLANGUE.FieldName = "DEFINEDLANGLIST";
			this.staLANGUE.Location = new System.Drawing.Point(8, 32);
			this.staLANGUE.Name = "staLANGUE";
			this.staLANGUE.Prefix = false;
			this.staLANGUE.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.AutomaticByAction;
			this.staLANGUE.RowsetName = "MODGRP";
			this.staLANGUE.Size = new System.Drawing.Size(80, 16);
			this.staLANGUE.TabIndex = 1;
			this.staLANGUE.TabStop = false;
			this.staLANGUE.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// fldLANGLIST
			// 
			this.fldLANGLIST.BackColor = System.Drawing.SystemColors.Window;
			this.fldLANGLIST.ControlType = DalteRia.CtlType.ChoiceScrollList;
			this.fldLANGLIST.DropDownWidth = 192;
			this.fldLANGLIST.FieldName = "DEFINEDLANGLIST";
			this.fldLANGLIST.Location = new System.Drawing.Point(109, 32);
			this.fldLANGLIST.Name = "fldLANGLIST";
			this.fldLANGLIST.RowsetName = "MODGRP";
			this.fldLANGLIST.Size = new System.Drawing.Size(192, 88);
			this.fldLANGLIST.TabIndex = 2;
			// 
			// tbLang
			// 
			this.tbLang.Location = new System.Drawing.Point(0, 0);
			this.tbLang.Name = "tbLang";
			this.tbLang.Size = new System.Drawing.Size(752, 24);
			this.tbLang.TabIndex = 0;
			this.tbLang.ToolBarButtonSize = DalteRia.Framework.Window.RowsetTreeDefNodeToolbar.ToolBarSize.Small_16x16;
			// 
			// tabPageUDA
			// 
			this.tabPageUDA.ImageIndex = 3;
			this.tabPageUDA.Location = new System.Drawing.Point(4, 23);
			this.tabPageUDA.Name = "tabPageUDA";
			this.tabPageUDA.Size = new System.Drawing.Size(752, 497);
			this.tabPageUDA.TabIndex = 1;
			this.tabPageUDA.Text = "User Attributes";
			// 
			// tbForm
			// 
			this.tbForm.Location = new System.Drawing.Point(0, 0);
			this.tbForm.Name = "tbForm";
			this.tbForm.Size = new System.Drawing.Size(760, 24);
			this.tbForm.TabIndex = 0;
			this.tbForm.ToolBarButtonSize = DalteRia.Framework.Window.RowsetTreeDefNodeToolbar.ToolBarSize.Small_16x16;
			// 
			// scFormEditToolBar
			// 
			this.scFormEditToolBar.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.scFormEditToolBar.ButtonSize = new System.Drawing.Size(23, 22);
			this.scFormEditToolBar.Divider = false;
			this.scFormEditToolBar.DropDownArrows = true;
			this.scFormEditToolBar.Location = new System.Drawing.Point(0, 24);
			this.scFormEditToolBar.Name = "scFormEditToolBar";
			this.scFormEditToolBar.ShowToolTips = true;
			this.scFormEditToolBar.Size = new System.Drawing.Size(760, 26);
			this.scFormEditToolBar.TabIndex = 1;
			this.scFormEditToolBar.Visible = false;
			// 
			// pnlForm
			// 
			this.pnlForm.AutoScroll = true;
			this.pnlForm.Controls.Add(this.scFormEdit);
			this.pnlForm.Controls.Add(this.tabForm);
			this.pnlForm.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlForm.Location = new System.Drawing.Point(0, 50);
			this.pnlForm.Name = "pnlForm";
			this.pnlForm.Size = new System.Drawing.Size(760, 524);
			this.pnlForm.TabIndex = 90;
			// 
			// scFormEdit
			// 
			this.scFormEdit.FatherForm = null;
			this.scFormEdit.Location = new System.Drawing.Point(680, 64);
			this.scFormEdit.Name = "scFormEdit";
			this.scFormEdit.Size = new System.Drawing.Size(64, 88);
			this.scFormEdit.TabIndex = 1;
			this.scFormEdit.ToolBar = null;
			// 
			// frmRepEditorChildForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(760, 574);
			this.Name = "frmRepEditorChildForm";
			this.Text = "";
			this.panelMain.ResumeLayout(false);
			this.panelMain.PerformLayout();
			this.tabForm.ResumeLayout(false);
			this.tabPageForm.ResumeLayout(false);
			this.tabPageLang.ResumeLayout(false);
			this.pnlLang.ResumeLayout(false);
			this.pnlForm.ResumeLayout(false);
			this.ResumeLayout(false);
		}
    }
}
