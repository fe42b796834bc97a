/*
 * Edits a form item in three tabs: its identification fields, its per-language text rows and its
 * user-defined attributes. The layout itself is edited in an embedded form editor. The constructor
 * wires the framework toolbar, a language toolbar bound to the "MODGRPTXT" node, and a
 * multi-language handler over the language combo; the framework then drives InitV, AfterOpenV and
 * the validate and save hooks. The edit button saves if needed, disables the owning editor's
 * commands and bars, and opens the form editor; closing that editor re-enables them and reloads
 * the item from the database. Copying or deleting a language row also copies or deletes the
 * matching per-language texts under every rsAppQuest line.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using DalteRia;
using DalteRia.Toolkit;
using DalteRia.Toolkit.Window;
using DalteRia.Toolkit.Window.Ext;
using DalteRia.Framework.Window;
using DalteRia.Framework.Window.Ext;
using DalteRia.Ext;
using DalteRia.UDA;
using sdprotec2;

namespace misavia
{
	/// <summary>
	/// Description: 
	///		Child for form
	/// </summary>
	public class frmRepEditorChildForm : frmRepEditorChild
	{
		// attributes
		private SCMultiLangHandler	m_langHandler		= null;
		/// <summary>
		/// Filled by ReadSystemLangv for the current system. Its Count sets how many text lines
		/// AddLangChildv creates for a new item.
		/// </summary>
		private ChoiceList			m_lstSystemLang		= null;				// list of valid languages for system
		/// <summary>
		/// Name of the system whose languages were last read successfully. While fldAPPSYSTNAME
		/// still holds this name, ReadSystemLangv skips the reload.
		/// </summary>
		private string				m_strLangSystemName	= "";

		/// <summary>
		/// Typed view of RowsetTree, giving access to rsForm, rsFormTxt, rsAppQuest and
		/// rsAppQuestTxt.
		/// </summary>
		private RepForm		m_form					= null;
		/// <summary>
		/// Command states saved when the form editor opens. It is non-null only while the owning
		/// editor is disabled, and EnableRepEditorv uses that null check to pair each disable with
		/// one restore.
		/// </summary>
		private CmdHolder.CmdStateE[] m_arrSavedCmdStates = null;

		private System.Windows.Forms.TabPage tabPageForm;
		private System.Windows.Forms.TabPage tabPageUDA;
		private DalteRia.Toolkit.Window.FldLinkLabel staLinkSECTFULLPATH;
		private DalteRia.Toolkit.Window.FldLinkLabel staLinkAPPSYSTNAME;
		private DalteRia.DalteRiaField fldMODNAME;
		private DalteRia.DalteRiaField fldSECTFULLPATH;
		private DalteRia.DalteRiaField fldAPPSYSTNAME;
		private System.Windows.Forms.TabControl tabForm;
		private DalteRia.DalteRiaField fldROWSETNAMECASE;
		private DalteRia.DalteRiaStat staMODNAME;
		private DalteRia.DalteRiaStat staROWSETNAME;
		private DalteRia.Framework.Window.RowsetTreeDefNodeToolbar tbForm;
		private DalteRia.Toolkit.Window.Ext.FormEditToolBar scFormEditToolBar;
		private System.Windows.Forms.Panel pnlForm;
		private SCRepFormEdit scFormEdit;
		private System.Windows.Forms.TabPage tabPageLang;
		private System.Windows.Forms.Panel pnlLang;
		private DalteRia.DalteRiaField fldROWSETHELP;
		private DalteRia.Toolkit.Window.FldLinkLabel staLinkROWSETHELP;
		private DalteRia.DalteRiaStat staLANGUE;
		private DalteRia.DalteRiaField fldLANGLIST;
		private DalteRia.Framework.Window.RowsetTreeDefNodeToolbar tbLang;
		private System.Windows.Forms.GroupBox grpType;
		private System.Windows.Forms.Button butEditForm;
		private DalteRia.DalteRiaField fldFORMTYPEEDITOR;

		/// <summary>Required designer variable.</summary>
		private System.ComponentModel.IContainer components = null;

		#region Constructor
		/// <summary>
		/// Only builds the controls: no toolbars, handlers or events are wired, so m_form and
		/// m_langHandler stay null.
		/// </summary>
		public frmRepEditorChildForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <history>
		///		27.01.2005	added frmUserDefAttr parameter
		/// </history>
		public frmRepEditorChildForm(DalteRia.Application	app, 
									frmBaseSBEditor		repEditor,
									ISelectionBufferUI	selectionBufferUI,
									frmUserDefAttr		frmUserDefAttr,
									Rowset				rsSelectionBuffer) 
									: base(app, repEditor, selectionBufferUI, frmUserDefAttr, rsSelectionBuffer, "FORM", RepEditorChildTypeE.RE_FORM, "txtfrmRepForm")
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			//
			// link the toolbars
			//
			InitSystemToolbarv(tbForm.Buttons);
			// The base constructor was given the "FORM" type, and the cast throws
			// InvalidCastException if RowsetTree is not a RepForm.
			m_form = (RepForm)RowsetTree;

			//
			// for lang searching
			//
			tabForm.SelectedIndex = 1;

			//
			// link form editor
			//
			scFormEdit.ToolBar		= scFormEditToolBar;
			// The form editor reports to the owning editor's status bar rather than to one of its
			// own.
			scFormEdit.StatusBar	= m_repEditor.mainStatusBar;

			//
			// link lang toolbar
			//
			tbLang.RowsetTreeDefNodeHandler = new RowsetTreeDefNodeHandler(RowsetTreeDefFramework,
														RowsetTree.RowsetTreeDef.FindNode("MODGRPTXT"),
														true);	// key is set and locked

			// CHANGED 4.1.3 lst with both code & text
			m_lstSystemLang = m_app.CreateChoiceList(ChoiceType.CT_SYST_LANG);
			// Created after m_lstSystemLang because it receives that list together with the
			// language toolbar's node handler and the combo it fills.
			m_langHandler = new SCMultiLangHandler(m_app, tbLang.RowsetTreeDefNodeHandler, 
												fldLANGLIST, 
												m_lstSystemLang
												);

			//
			// link usr def attributes
			//
			m_frmUserDefAttr.AttachToForm(tabPageUDA);

			//
			// link events
			//
			scFormEdit.FormClosed						+= new EventHandler(OnFormEditClosed);
			// Before and After work as a pair for copies: Before records the source language and
			// After reads it once the copy has selected the new line.
			tbLang.RowsetTreeDefNodeHandler.AfterExecuteCmd	+= new RowsetTreeDefNodeHandler.ExecuteCmdEventHandler(OnLangAfterExecuteCmd);
			tbLang.RowsetTreeDefNodeHandler.BeforeExecuteCmd	+= new RowsetTreeDefNodeHandler.ExecuteCmdEventHandler(OnLangBeforeExecuteCmd);
			fldLANGLIST.SelectedIndexChanged			+= new EventHandler(OnLangSelectedIndexChanged);
			m_frmUserDefAttr.ValueChanged				+= new EventHandler(OnFormAttrChanged);
			// These subscriptions keep this child referenced by the owning editor until Dispose
			// removes them.
			m_repEditor.Resize							+= new EventHandler(OnRepEditorResized);
			m_repEditor.Activated						+= new EventHandler(OnRepEditorActivated);

			// A multi-window editor raises its own WindowActivated event, which is routed to the
			// same handler as Activated.
			if (m_repEditor is frmMultiRepEditor)
			{
				((frmMultiRepEditor)m_repEditor).WindowActivated	+= new EventHandler(OnRepEditorActivated);
			}
		}
		#endregion

		#region Clean up
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool bDisposing )
		{
			// Event and handler cleanup runs only on explicit disposal, not from a finalizer.
			if(bDisposing)
			{
				if (m_frmUserDefAttr != null)
				{
					m_frmUserDefAttr.DetachToForm(tabPageUDA);
					// Removing a new delegate works because delegates to the same method on the
					// same instance compare equal.
					m_frmUserDefAttr.ValueChanged			-= new EventHandler(OnFormAttrChanged);
				}

				if (components != null) 
				{
					components.Dispose();
				}

				if ((tbLang != null) && (tbLang.RowsetTreeDefNodeHandler != null))
				{
					// Both language command handlers are detached before the node handler is
					// disposed.
					tbLang.RowsetTreeDefNodeHandler.AfterExecuteCmd	-= new RowsetTreeDefNodeHandler.ExecuteCmdEventHandler(OnLangAfterExecuteCmd);
					tbLang.RowsetTreeDefNodeHandler.BeforeExecuteCmd	-= new RowsetTreeDefNodeHandler.ExecuteCmdEventHandler(OnLangBeforeExecuteCmd);
				}

				// Nulling the field prevents a second Dispose call from disposing the handler
				// again.
				if (m_langHandler != null)	
				{
					m_langHandler.Dispose();	
					m_langHandler = null;
				}

				// The language node handler was created in the constructor, so this child disposes
				// it.
				if (tbLang.RowsetTreeDefNodeHandler != null)	tbLang.RowsetTreeDefNodeHandler.Dispose();

				m_repEditor.Resize					-= new EventHandler(OnRepEditorResized);
				m_repEditor.Activated				-= new EventHandler(OnRepEditorActivated);

				if (m_repEditor is frmMultiRepEditor)
				{
					((frmMultiRepEditor)m_repEditor).WindowActivated	-= new EventHandler(OnRepEditorActivated);
				}
			}
			
			// The base class is disposed last, after this class has released everything that
			// refers to base members.
			base.Dispose( bDisposing );
		}
		#endregion

		#region Overrides - Rep++ events
		/// <summary>Called after an "open" event</summary>
		/// <history>20.03.2003 created</history>
		public override void AfterOpenV(OpenItemModeE eMode)
		{
			//
			// read system languages
			//
			ReadSystemLangv(false);

			//
			// on new item, set all the lang items
			//
			bool bItemLoaded = m_form.rsForm.LineCount != 0;
			// An item counts as loaded when rsForm has at least one line. With no line, the
			// mode-specific setup is skipped and the links and edit button are disabled below.
			if (bItemLoaded)
			{
				RCForm	rsForm		= m_form.rsForm;
				FieldDef fldLinkDef;

				switch (eMode)
				{
					case OpenItemModeE.IM_NEW:
					{
						// The text lines are added after ReadSystemLangv so they match the current
						// system. For example, with two system languages, two lines are added
						// carrying the two language codes.
						AddLangChildv();

						// The case-sensitive name is taken from the selection buffer's GRPNAMECASE
						// field.
						fldLinkDef = SelectionBufferRowset.RowsetDef.FieldDefs["GRPNAMECASE"];
						fldROWSETNAMECASE.FieldDef.Value = fldLinkDef.Value;

						// The text rowset is cleared and reassigned after the blank language lines
						// exist, so the handler ends up bound to rsFormTxt with those lines
						// present.
						tbLang.RowsetTreeDefNodeHandler.Rowset = null;
						tbLang.RowsetTreeDefNodeHandler.Rowset = m_form.rsFormTxt;

						break;
					}
					case OpenItemModeE.IM_DUPLICATE:
					{
						fldLinkDef = SelectionBufferRowset.RowsetDef.FieldDefs["GRPNAMECASE"];

						// A duplicate only takes the case-sensitive name. Its language rows come
						// with the duplicated item.
						fldROWSETNAMECASE.FieldDef.Value = fldLinkDef.Value;						
						break;
					}
					case OpenItemModeE.IM_OPEN:
					{
						// Opening an existing item passes its GRPNAMECASE and GRPNAME fields to
						// SCUtil.EnsureCaseSensitiveName.
						SCUtil.EnsureCaseSensitiveName(rsForm.fldGRPNAMECASE, rsForm.fldGRPNAME);
						break;
					}
				}

				// FORMTYPEEDITOR is set to 1 in every mode once an item is loaded.
				rsForm.fldFORMTYPEEDITOR.ValueAsInt = 1;
			}

			// The language list can only be built once the language handler has a rowset.
			if (tbLang.RowsetTreeDefNodeHandler.Rowset != null)
			{
				m_langHandler.BuildLangList();
			}

			// Attribute values are loaded even when no item is loaded.
			LoadUsrDefAttrValuesv();

			// enable the links & the editor only when an item is loaded
			SCUtil.EnableControl(bItemLoaded, staLinkROWSETHELP, butEditForm, staLinkAPPSYSTNAME, staLinkSECTFULLPATH);

			// The base hook runs after this class has finished preparing the item.
			base.AfterOpenV(eMode);
		}

		/// <summary>Called when the read only state of the current form changes</summary>
		/// <history>
		///		22.3.2004 tabform is not completely read only
		/// </history>
		protected override void SetReadOnlyState(bool bEnabled)
		{
			// The base class applies its state first. The value is then narrowed, so an item with
			// no lines is treated as read-only whatever the caller asked.
			base.SetReadOnlyState(bEnabled);

			// if no rows > disable tabform
			if (m_form.rsForm.LineCount == 0)
			{
				bEnabled = false;
			}

			RowsetTreeDefNodeHandler langHandler									= tbLang.RowsetTreeDefNodeHandler;
			sdAllow eAllow															= bEnabled ? sdAllow.ALLOW_YES : sdAllow.ALLOW_NO;
											   RowsetTreeDefFramework.AllowUpdate	= eAllow;
			langHandler.AllowUpdate													= eAllow;
											   RowsetTreeDefFramework.AllowInsert	= eAllow;
			langHandler.AllowInsert													= eAllow;
											   RowsetTreeDefFramework.AllowDelete	= eAllow;
			langHandler.AllowDelete													= eAllow;

			// enable / disable choicelists
			SCUtil.EnableControl(bEnabled, staLinkROWSETHELP, butEditForm, staLinkAPPSYSTNAME, staLinkSECTFULLPATH);

			// Both the framework rowset definition and the language rowset definition receive the
			// inverse of the enabled state.
			EditorFieldConfiguration.IgnoreRowsetDefs(!bEnabled, 
												RowsetTreeDefFramework.RowsetTreeDefNode.RowsetDef, 
												langHandler.RowsetTreeDefNode.RowsetDef
												);
		}
		#endregion

		#region CData
		/// <summary>
		/// For the new entry, set the 1st line of the requested lang
		/// </summary>
		private void AddLangChildv()
		{
			RCFormTxt rsFormTxt = m_form.rsFormTxt;
			int iLangCount = m_lstSystemLang.Count;
			
			// One blank line is appended per system language, and each new line is selected before
			// its LANGUE field is set. With no languages, the loop does nothing and no line is
			// selected.
			for (int i = 0; i < iLangCount; i++)
			{
				rsFormTxt.AddBlankLine(true);
				rsFormTxt.SelectLine(rsFormTxt.LineCount - 1);

				rsFormTxt.fldLANGUE.Value = m_lstSystemLang.GetCode(i);
			}

			if (rsFormTxt.LineCount > 0)
			{
				rsFormTxt.SelectLine(0);
			}
		}
		
		/// <summary>
		/// Read system languages
		/// </summary>
		/// <param name="bForce">True to read them even if the system did not change</param>
		private void ReadSystemLangv(bool bForce)
		{
			FieldDef fldSystem = fldAPPSYSTNAME.FieldDef;

			// Because && binds tighter than ||, a forced call reads even an empty system name.
			// Otherwise a read happens only for a non-empty name that differs from the last one
			// loaded: "A" followed by "A" is skipped, and "A" followed by "B" reads again.
			if (bForce || (m_strLangSystemName != fldSystem.Value) && (fldSystem.Value != ""))
			{
				if (SCUtil.GetSystemLang(fldSystem.Value, m_lstSystemLang))
				{
					// The name is recorded only on success, so a failed read is retried on the
					// next call.
					m_strLangSystemName = fldSystem.Value;
				}
			}
		}
		
		/// <summary>
		/// Request the Primary key
		/// CHANGED 4.1
		/// </summary>
		/// <param name="rs">Rowset receiving the key</param>
		/// <returns>True if the key was entered</returns>
		public override bool AskForPrimaryKeyB(Rowset rs)
		{
			bool bResult = false;

			// The dialog is modal over the owning editor and is disposed on exit. Only an OK
			// result counts as a key entered.
			using (frmRepEditorChildFormPK dlg = new frmRepEditorChildFormPK(rs))
			{
				bResult = (dlg.ShowDialog(m_repEditor) == DialogResult.OK);
			}

			return bResult;
		}
		#endregion

		#region Form events

		public override void InitV()
		{
			base.InitV();

			// CHANGED 4.1.3 link the toolbar after the structure is set
			tbForm.RowsetTreeDefNodeHandler = RowsetTreeDefFramework;
		}
		
		/// <summary>Close current row / form / whatever is to be closed</summary>
		/// <param name="bForce" >True if we need to force close won't check if dirty</param>
		/// <returns>TRUE if the row could be closed, else FALSE</returns>
		public override bool CloseRow(bool bForce)
		{
			bool bClose = true;
			if (!bForce)
			{
				// A hidden tbForm means the form editor is open. A normal close asks that editor
				// to close first, and a refusal stops the row close. A forced close skips it.
				if (!tbForm.Visible)
				{
					// if the form editor is open > close it
					bClose = scFormEdit.CloseForm();
				}
			}

			if (bClose)
			{
				bClose = base.CloseRow(bForce);
			}

			return bClose;
		}

		public override bool IsDirtyB()
		{
			bool	bIsDirty = base.IsDirtyB();
			if (!bIsDirty)
			{
				// The row counts as dirty when either the base rowsets or the user-attribute panel
				// are dirty.
				bIsDirty = (m_frmUserDefAttr != null) && m_frmUserDefAttr.IsDirty;
			}

			return bIsDirty;
		}

		#region edit events
		/// <summary>
		/// Check + return validation
		/// </summary>
		/// <history>15.09.2006 Added check for empty UDA</history>
		public override bool AfterValidateB()
		{
			bool bResult = true;

			//
			// set valid result
			//
			bResult = base.AfterValidateB();
			if (bResult)
			{
				// The user-attribute panel is checked only when base validation has passed.
				bResult = m_frmUserDefAttr.IsValidB();
			}
			return bResult;
		}


		public override bool BeforeSaveB()
		{
			bool bResult = true;

			bResult = base.BeforeSaveB();
			if (bResult)
			{
				// When the form line is marked removed, ValidateBeforeDelete can veto the save.
				if (m_form.rsForm.LineState == LineState.LS_REMOVED)
				{
					bResult = m_form.ValidateBeforeDelete();
				}
			}

			return bResult;
		}

		/// <summary>
		/// Clears the user attributes dirty state after a save
		/// </summary>
		/// <returns>True if save is ok, false or an exception if an error occurs</returns>
		public override bool AfterSaveB()
		{
			// The flag is cleared before the base hook runs, so it stays cleared even if the base
			// returns false.
			m_frmUserDefAttr.IsDirty = false;

			return base.AfterSaveB();
		}
		#endregion

		/// <summary>Load the user defined attribute values</summary>
		/// <history>
		///		[5.2] 10.12.2005 Added changed root attribute handling
		/// </history>
		private void LoadUsrDefAttrValuesv()
		{
			// coming from root node handler so fldLink etc not in scope
			FieldDef fldAttrsVal = RowsetTree.RootRowset.RowsetDef.FieldDefs["ATTRSVAL"];
			// ATTRSVAL is read from the root rowset. It is passed with the system name, the
			// section path and the form category to select the attributes shown.
			m_frmUserDefAttr.SelectItemV(fldAttrsVal.Value, 
										fldAPPSYSTNAME.FieldDef.Value, 
										fldSECTFULLPATH.FieldDef.Value, 
										frmUserDefAttr.AttrCategoryE.ATTR_FORM
										);
		}

		/// <summary>
		/// Enable rep++ basic window + menu + toolbar
		/// </summary>
		/// <param name="bEnabled">True to enable, false to disable</param>
		private void EnableRepEditorv(bool bEnabled)
		{
			// tbForm.Visible also serves as the "editor closed" flag that CloseRow and the
			// editor's activate and resize handlers test.
			tbForm.Visible	= bEnabled;
			tabForm.Enabled = bEnabled;

			if (bEnabled)
			{
				// CHANGED 5.0 optimize
				if (m_arrSavedCmdStates != null)
				{
					// Forced states are cleared before the snapshot is restored. The snapshot is
					// then dropped so the next disable takes a fresh one.
					m_repEditor.CommandHolder.ClearAllCmdForcedState();
					m_repEditor.CommandHolder.RestoreStateSnapshot(m_arrSavedCmdStates);
					m_arrSavedCmdStates = null;
				}
			}
			else
			{
				if (m_arrSavedCmdStates == null)
				{
					// A snapshot is taken only if none is pending. A second disable therefore
					// cannot replace the real states with the already disabled ones.
					m_arrSavedCmdStates = m_repEditor.CommandHolder.GetStateSnapshot();
					m_repEditor.CommandHolder.SetAllCmdState(CmdHolder.CmdStateE.CS_DISABLED, true);
				}
			}

			// CHANGED 3.5 fast key always blocked when the form is being edited thru itself or thru an other client
			m_repEditor.MainBar.DispatchShortcuts	= !bEnabled;

			// Single screen mode incompatibilities
			foreach (DevComponents.DotNetBar.Bar bar in m_repEditor.MainBar.Bars)
			{
				// Every main-bar bar follows the enabled state.
				bar.Enabled = bEnabled;
			}

			// disable the basics tree/list
			frmMultiRepEditor frmMulti = m_repEditor as frmMultiRepEditor;
			if (frmMulti != null)
			{
				frmMulti.TreeViewBar.Visible	= bEnabled;
				frmMulti.ListViewBar.Visible	= bEnabled;
			}
		}
		#endregion

		#region Window events
		private void OnRepEditorActivated(object sender, EventArgs e)
		{
			// if the form editor is open > bring the edited form to front
			if (!tbForm.Visible)
			{
				// While the form editor is open, activating the owning editor brings the edited
				// form to the front.
				scFormEdit.SelectForm();
			}
		}

		private void OnRepEditorResized(object sender, EventArgs e)
		{
			if (!tbForm.Visible)
			{
				// While the form editor is open, the edited form is kept maximised to match the
				// owning editor's size.
				scFormEdit.MaximizeForm();
			}
		}

		/// <summary>
		/// Enable / disable "edit" button
		/// </summary>
		protected override void OnFldChange(object sender, FieldGenEventArgs e)
		{
			// Only changes to LANGUE affect the button: it is enabled exactly when a language is
			// set.
			if (e.FieldDef.Name == "LANGUE")
			{
				butEditForm.Enabled = !e.FieldDef.IsNull;
			}
		}

		private void OnFormEditClosed(object sender, EventArgs e)
		{
			// The message filter is removed first because it was added when the editor opened. The
			// tree is then emptied and read back from the database.
			System.Windows.Forms.Application.RemoveMessageFilter(scFormEdit);
			EnableRepEditorv(true);
			m_form.Empty();
			m_form.ReadFromDb();
		}

		private void OnButEditClick(object sender, EventArgs e)
		{
			RCForm	rsForm	= m_form.rsForm;
			// The current language is captured before any save, so that a save which changes
			// DEFINEDLANGLIST is reverted to the language the user had selected.
			string	strLang = rsForm.fldDEFINEDLANGLIST.Value;
			bool	bResult = true;

			// save if dirty
			if (rsForm.IsModified())
			{
				// CHANGED 3.1 When saving also the lang items / links, the editor creates a blank file > removed to get back the mainbar
				bResult = false;

				// CHANGED 3.4.3 "0005" -> "SAVE_BEFORE_CONTINUE"
				if (MessageBox.Show(m_app.GetAtomText("SAVE_BEFORE_CONTINUE", AtomType.TYPE_MESSAGE), "Rep++ studio", 
					MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				{
					// If the user answers No or the save fails, bResult stays false and the editor
					// does not open.
					bResult = RowsetTreeDefFramework.SaveLine();
				}
			}

			if (bResult)
			{
				// The owning editor is disabled before the form editor starts, which also takes
				// the command snapshot.
				EnableRepEditorv(false);

				if (rsForm.fldDEFINEDLANGLIST.Value != strLang)
				{
					rsForm.fldDEFINEDLANGLIST.Value = strLang;
				}

				// The editor receives the key fields, the captured language and the editor type
				// set in AfterOpenV.
				scFormEdit.EditFormV(rsForm.fldAPPSYSTNAME.Value,
									rsForm.fldSECTFULLPATH.Value,
									rsForm.fldMODNAME.Value,
									rsForm.fldGRPNAME.Value,
									strLang,
									rsForm.fldFORMTYPEEDITOR.Value
									);

					
				// intercepts and eat key strokes that the RVForm doesn't process itself (due to having no focus)
				System.Windows.Forms.Application.AddMessageFilter(scFormEdit);
			}
		}
		#endregion

		#region Form events

		/// <summary>
		/// Rebuild the language list after a new / duplicate command
		/// </summary>
		/// <param name="sender">Command handler</param>
		/// <param name="e">Executed command</param>
		protected override void OnAfterExecuteCmd(object sender, RowsetTreeDefNodeHandler.ExecuteCmdEventArgs e)
		{
			base.OnAfterExecuteCmd(sender, e);

			// Cancelled commands are ignored. New and duplicate both rebuild the language list,
			// but only a duplicate reloads the attribute values.
			if (!e.Cancel)
			{
				switch(e.Cmd)
				{
					case sdToolbarCmd.TBCMD_NEW:
					case sdToolbarCmd.TBCMD_DUPLICATE:
					{
						// Rebuild lang list
						m_langHandler.BuildLangList();

						// Get user def attributes values
						if (e.Cmd == sdToolbarCmd.TBCMD_DUPLICATE)
						{
							LoadUsrDefAttrValuesv();
						}
						break;
					}
				}
			}
		}
		#endregion

		#region Language events
		private void OnLangBeforeExecuteCmd(object sender, RowsetTreeDefNodeHandler.ExecuteCmdEventArgs e)
		{
			if (!e.Cancel)
			{
				if (e.Cmd == sdToolbarCmd.TBCMD_COPY)
				{
					if (!fldLANGLIST.FieldDef.IsNull)
					{
						// The source language code is stored as a boxed int in Tag. int.Parse
						// throws if the combo value is not an integer.
						fldLANGLIST.Tag = int.Parse(fldLANGLIST.FieldDef.Value);
					}
				}
			}
		}

		private void OnLangAfterExecuteCmd(object sender, RowsetTreeDefNodeHandler.ExecuteCmdEventArgs e)
		{
			if (!e.Cancel)
			{
				// The selected list value, when there is one, is parsed as an integer language code.
				bool bHasLang = !fldLANGLIST.FieldDef.IsNull;
				// The value 0 is only a placeholder when no language is selected; it is never used
				// in that case.
				int iLang = bHasLang ? int.Parse(fldLANGLIST.FieldDef.Value) : 0;

				switch(e.Cmd)
				{
					case sdToolbarCmd.TBCMD_COPY:
					{
						if (fldLANGLIST.Tag != null && bHasLang)
						{
							// For example, Tag 1 with a new selection of 2 copies every language-1
							// text to language 2.
							DuplicateFormFld((int)fldLANGLIST.Tag, iLang);
						}
						break;
					}
					case sdToolbarCmd.TBCMD_DELLINE:
					{
						if (bHasLang)
							DeleteFormFld(iLang);
						// The edit button is disabled after any delete, even when no language was
						// selected.
						butEditForm.Enabled = false;
						break;
					}
				}
			}
		}
		#endregion

		#region Rep++ events
		/// <summary>
		/// Link handling + memo editor
		/// </summary>
		private void OnLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			FldLinkLabel lnkFld = sender as FldLinkLabel;
			if (lnkFld != null)
			{
				// The link label's FieldName chooses the action: a system dialog, a section dialog
				// for the current system, or the memo editor for the help text.
				switch (lnkFld.FieldName)
				{
					case "APPSYSTNAME"	: frmSingleRepEditor.ShowSystemDialog(m_repEditor, m_repEditor, fldAPPSYSTNAME.FieldDef.Value); break;
					case "SECTFULLPATH"	: frmSingleRepEditor.ShowSectionDialog(m_repEditor, m_repEditor, fldAPPSYSTNAME.FieldDef.Value, fldSECTFULLPATH.FieldDef.Value); break;
					case "GRPHELP"		: fldROWSETHELP.FieldDef.PopupMemoEditor(); break;
				}
			}
		}
		#endregion

		#region Current lang
		/// <summary>
		/// Disable the edit form button when no valid language is selected
		/// </summary>
		private void OnLangSelectedIndexChanged(object sender, EventArgs e)
		{
			// if no cur lang selected > disable the edit form button
			if (fldLANGLIST.FieldDef.IsNull || (m_form.rsFormTxt.LineState == LineState.LS_REMOVED))
			{
				// This handler only disables the button; OnFldChange re-enables it when LANGUE
				// gets a value.
				butEditForm.Enabled = false;
			}
		}
		#endregion

		#region Form attr events

		private void OnFormAttrChanged(object sender, EventArgs e)
		{
			// Copying the serialized values into ATTRSVAL makes attribute edits part of the form
			// line that is saved.
			m_form.rsForm.fldATTRSVAL.Value	= m_frmUserDefAttr.AttrsVal;
		}
		#endregion

		#region ChildCopyCommands
		/// <summary>
		/// Open the copyfrom child 
		/// </summary>
		protected override void CmdCopyFrom()
		{
			// source = target
			CopyFromForm = new frmRepEditorCopyFromRowset(m_app, this, true);

			// The copy window is owned by the owning editor and shown modeless.
			m_repEditor.AddOwnedForm(CopyFromForm);
			CopyFromForm.Show();
		}

		#endregion

		#region Set langlist fld for new lang

		/// <summary>
		/// Copy the field texts of a language to another language
		/// </summary>
		/// <param name="iSrcLang">Source language</param>
		/// <param name="iDestLang">Destination language</param>
		private void DuplicateFormFld(int iSrcLang, int iDestLang)
		{
			// The key array holds one element, the language code as a string, which is used to
			// search each text rowset.
			string[] arrPK	= new string[]	{ iSrcLang.ToString() };

			RCAppQuest	rsAppQuest		= m_form.rsAppQuest;
			// The line count is fixed before the loop so that only the original lines are visited.
			int			iAppQuestOri	= rsAppQuest.LineCount;
			rsAppQuest.SaveLinePos();
			
			for (int iAppQuest = 0; iAppQuest < iAppQuestOri; iAppQuest++)
			{
				// rsAppQuestTxt is fetched after each selection, so each pass works on the texts
				// of the line just selected.
				rsAppQuest.SelectLine(iAppQuest, true, false);

				RCAppQuestTxt rsAppQuestTxt	= m_form.rsAppQuestTxt;
				rsAppQuestTxt.SaveLinePos();

				// A return value of 0 is taken as a match for the source language.
				if (rsAppQuestTxt.FindUsingPrimaryKey(0, false, false, false, arrPK) == 0)
				{
					// The found text is duplicated, and the copy is then given the destination
					// language.
					rsAppQuestTxt.DuplicateLine();

					rsAppQuestTxt.fldLANGUE.ValueAsInt	= iDestLang;
				}

				rsAppQuestTxt.RestoreLinePos(false);
			}

			// The saved positions are restored in reverse order: the inner rowset inside the loop,
			// the outer one here.
			rsAppQuest.RestoreLinePos(true);
		}

		/// <summary>Remove fields for chosen lang</summary>
		private void DeleteFormFld(int iLang)
		{
			string[] arrPK = new string[] { iLang.ToString() };

			RCAppQuest	rsAppQuest		= m_form.rsAppQuest;
			int			iAppQuestOri	= rsAppQuest.LineCount;
			rsAppQuest.SaveLinePos();
			
			for (int iAppQuest = 0; iAppQuest < iAppQuestOri; iAppQuest++)
			{
				rsAppQuest.SelectLine(iAppQuest, true, false);

				RCAppQuestTxt rsAppQuestTxt		= m_form.rsAppQuestTxt;
				rsAppQuestTxt.SaveLinePos();

				// Only text lines matching the language key are deleted; lines with no match are
				// left untouched.
				if (rsAppQuestTxt.FindUsingPrimaryKey(0, false, false, false, arrPK) == 0)
				{
					rsAppQuestTxt.DeleteLine();
				}

				rsAppQuestTxt.RestoreLinePos(false);
			}

			rsAppQuest.RestoreLinePos(true);
		}
		#endregion
		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRepEditorChildForm));
			this.pnlForm = new System.Windows.Forms.Panel();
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
			this.grpType = new System.Windows.Forms.GroupBox();
			this.fldFORMTYPEEDITOR = new DalteRia.DalteRiaField();
			this.butEditForm = new System.Windows.Forms.Button();
			this.fldROWSETHELP = new DalteRia.DalteRiaField();
			this.staLinkROWSETHELP = new DalteRia.Toolkit.Window.FldLinkLabel();
			this.staLANGUE = new DalteRia.DalteRiaStat();
			this.fldLANGLIST = new DalteRia.DalteRiaField();
			this.tbLang = new DalteRia.Framework.Window.RowsetTreeDefNodeToolbar();
			this.tabPageUDA = new System.Windows.Forms.TabPage();
			this.tbForm = new DalteRia.Framework.Window.RowsetTreeDefNodeToolbar();
			this.scFormEditToolBar = new DalteRia.Toolkit.Window.Ext.FormEditToolBar();
			this.scFormEdit = new misavia.SCRepFormEdit();
			this.panelMain.SuspendLayout();
			this.tabForm.SuspendLayout();
			this.tabPageForm.SuspendLayout();
			this.tabPageLang.SuspendLayout();
			this.pnlLang.SuspendLayout();
			this.grpType.SuspendLayout();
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
			this.staROWSETNAME.AtomType = DalteRia.AtomType.TYPE_LABEL;
			this.staROWSETNAME.ControlType = DalteRia.CtlType.TEXT;
			this.staROWSETNAME.FieldName = "GRPNAME";
			this.staROWSETNAME.Location = new System.Drawing.Point(11, 119);
			this.staROWSETNAME.Name = "staROWSETNAME";
			this.staROWSETNAME.Prefix = false;
			this.staROWSETNAME.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.REQMODE_PK;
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
			this.staLinkSECTFULLPATH.RequiredMode = DalteRia.Toolkit.Window.FldLabel.RequiredModeE.REQMODE_PK;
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
			this.staLinkAPPSYSTNAME.RequiredMode = DalteRia.Toolkit.Window.FldLabel.RequiredModeE.REQMODE_PK;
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
			this.staMODNAME.AtomType = DalteRia.AtomType.TYPE_LABEL;
			this.staMODNAME.ControlType = DalteRia.CtlType.TEXT;
			this.staMODNAME.FieldName = "MODNAME";
			this.staMODNAME.Location = new System.Drawing.Point(11, 90);
			this.staMODNAME.Name = "staMODNAME";
			this.staMODNAME.Prefix = false;
			this.staMODNAME.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.REQMODE_PK;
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
			this.pnlLang.Controls.Add(this.grpType);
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
			// grpType
			// 
			this.grpType.Controls.Add(this.fldFORMTYPEEDITOR);
			this.grpType.Location = new System.Drawing.Point(312, 8);
			this.grpType.Name = "grpType";
			this.grpType.Size = new System.Drawing.Size(152, 80);
			this.grpType.TabIndex = 3;
			this.grpType.TabStop = false;
			this.grpType.Text = "Type";
			// 
			// fldFORMTYPEEDITOR
			// 
			this.fldFORMTYPEEDITOR.BackColor = System.Drawing.Color.Transparent;
			this.fldFORMTYPEEDITOR.DropDownWidth = 80;
			this.fldFORMTYPEEDITOR.FieldName = "FORMTYPEEDITOR";
			this.fldFORMTYPEEDITOR.Location = new System.Drawing.Point(32, 27);
			this.fldFORMTYPEEDITOR.Name = "fldFORMTYPEEDITOR";
			this.fldFORMTYPEEDITOR.Placement = DalteRia.Placement.HORIZONTAL;
			this.fldFORMTYPEEDITOR.RowsetName = "MODGRP";
			this.fldFORMTYPEEDITOR.Size = new System.Drawing.Size(80, 32);
			this.fldFORMTYPEEDITOR.TabIndex = 0;
			// 
			// butEditForm
			// 
			this.butEditForm.Location = new System.Drawing.Point(480, 32);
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
			this.staLinkROWSETHELP.RequiredMode = DalteRia.Toolkit.Window.FldLabel.RequiredModeE.REQMODE_PK;
			this.staLinkROWSETHELP.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.staLinkROWSETHELP.Size = new System.Drawing.Size(80, 16);
			this.staLinkROWSETHELP.TabIndex = 5;
			this.staLinkROWSETHELP.TabStop = true;
			this.staLinkROWSETHELP.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnLinkClicked);
			// 
			// staLANGUE
			// 
			this.staLANGUE.AtomType = DalteRia.AtomType.TYPE_LABEL;
			this.staLANGUE.ControlType = DalteRia.CtlType.TEXT;
			this.staLANGUE.FieldName = "DEFINEDLANGLIST";
			this.staLANGUE.Location = new System.Drawing.Point(8, 32);
			this.staLANGUE.Name = "staLANGUE";
			this.staLANGUE.Prefix = false;
			this.staLANGUE.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.REQMODE_PK;
			this.staLANGUE.RowsetName = "MODGRP";
			this.staLANGUE.Size = new System.Drawing.Size(80, 16);
			this.staLANGUE.TabIndex = 1;
			this.staLANGUE.TabStop = false;
			this.staLANGUE.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// fldLANGLIST
			// 
			this.fldLANGLIST.BackColor = System.Drawing.SystemColors.Window;
			this.fldLANGLIST.ControlType = DalteRia.CtlType.COMBOBOX;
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
			this.tbLang.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.tbLang.AutoSize = false;
			this.tbLang.Divider = false;
			this.tbLang.DropDownArrows = true;
			this.tbLang.Location = new System.Drawing.Point(0, 0);
			this.tbLang.Name = "tbLang";
			this.tbLang.RowsetTreeDefNodeHandler = null;
			this.tbLang.ShowToolTips = true;
			this.tbLang.Size = new System.Drawing.Size(752, 24);
			this.tbLang.TabIndex = 0;
			this.tbLang.TextAlign = System.Windows.Forms.ToolBarTextAlign.Right;
			this.tbLang.ToolBarButtonSize = DalteRia.Framework.Window.RowsetTreeDefNodeToolbar.ToolBarSize.TBSIZE_16;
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
			this.tbForm.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.tbForm.AutoSize = false;
			this.tbForm.Divider = false;
			this.tbForm.DropDownArrows = true;
			this.tbForm.Location = new System.Drawing.Point(0, 0);
			this.tbForm.Name = "tbForm";
			this.tbForm.RowsetTreeDefNodeHandler = null;
			this.tbForm.ShowToolTips = true;
			this.tbForm.Size = new System.Drawing.Size(760, 24);
			this.tbForm.TabIndex = 0;
			this.tbForm.TextAlign = System.Windows.Forms.ToolBarTextAlign.Right;
			this.tbForm.ToolBarButtonSize = DalteRia.Framework.Window.RowsetTreeDefNodeToolbar.ToolBarSize.TBSIZE_16;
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
			this.grpType.ResumeLayout(false);
			this.pnlForm.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
