/*
 * Edits one section record of the SYSTSECTION rowset inside a shared repository editor. PostInitV
 * adds section commands to the editor's File and Tools menus and its context menu, and registers
 * each one by name in the editor's command holder, so a menu item, a context entry and a form
 * button all run the same handler. EnforceSecurity then enables or disables those commands and
 * sets delete, insert and update rights for the current system and section. Dispose removes the
 * items and commands again, because they live on the parent editor rather than on this form.
 * Deleting a section is split in two: OnBeforeExecuteCmd deletes it on the data connection and
 * remembers the tree node text, and OnAfterExecuteCmd uses that text to clear the matching nodes
 * from the selection buffer.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DalteRia;
using DalteRia.Framework.Window;
using DalteRia.Framework.Window.Ext;
using DalteRia.Toolkit;
using DalteRia.Toolkit.Window;
using DalteRia.Toolkit.Window.Ext;
using sollazo.Delta;
using sollazo.IntegrityTool;
using sollazo.MicroRepGenerator;
using CmdHolder = DalteRia.Toolkit.Window.CmdHolder;
using ExecuteCmdEventArgs = DalteRia.Framework.Window.RowsetTreeDefNodeHandler.ExecuteCmdEventArgs;

namespace sollazo
{
	/// <summary>
	/// Summary description for frmRepEditorChild.
	/// </summary>
	public sealed class frmRepEditorChildSection : frmRepEditorChild
	{
		/// <summary>
		/// Each name is used three ways: as the ButtonItem name looked up in SubItems, as the key
		/// in the command holder, and as the key for the translated menu text. PostInitV and
		/// Dispose must therefore use the same strings.
		/// </summary>
		private const string EXPORT_SECTION		= "miExportSection";
		private const string IMPORT_SECTION		= "miImportSection";
		private const string IMPORT_MODULE		= "miImportModule";
		private const string IMPORT_PROGRAM		= "miImportProgram";
		private const string NEW_PROGRAM		= "miItemNewProgram";
		private const string NEW_MODULE			= "miItemNewModule";
		private const string COMPARE_SECTION	= "miCompareSection";
		private const string GEN_UREP			= "miURepGen";
		private const string CHECK_INTEGR		= "miCheckIntegr";
		
		/// <summary>
		/// The RowsetTree cast to RepSection, set in the constructor. The LineCount and LineState
		/// of its rsSection drive the security checks and the delete handling.
		/// </summary>
		private RepSection		m_section;

		private System.Windows.Forms.Button btnVerify;
		/// <summary>
		/// Holds the tree node text saved when a section is deleted. OnAfterExecuteCmd uses it and
		/// resets it to empty, and an empty value means there is nothing to clean up.
		/// </summary>
		private string m_strLastDeletedSection;
		private System.Windows.Forms.Button btnCompatibility;
		private System.Windows.Forms.Label lblCurrentVersion;
		private DalteRiaField fldLASTMODIFDATE;
		private DalteRiaStat staLASTMODIFDATE;
		private DalteRiaField fldSECTCREATION;
		private DalteRiaStat staSECTCREATION;
		private DalteRiaField fldSECTDESC;
		private DalteRiaField fldFATHERSECT;
		private DalteRiaStat staFATHERSECT;
		private DalteRiaField fldSECTFULLNAME;
		private DalteRiaStat staSECTFULLNAME;
		private DalteRiaField fldSECTNAME;
		private DalteRiaStat staSECTNAME;
		private DalteRiaField fldSECTFULLPATH;
		private DalteRiaStat staSECTFULLPATH;
		private DalteRiaField fldAPPSYSTNAME;
		private FldLinkLabel staLinkAPPSYSTNAME;
		private System.ComponentModel.IContainer	components;
		private TabPage							tabPageDef;
		private TabPage							tabPageNotes;
        private TabControl                      tabSection;
        private RowsetTreeDefNodeToolbar tbSystemSect;
		private GroupBox groupBox2;
		private GroupBox groupBox1;
		private Button btnCompare;
		private Button btnSecurity;
		private Button btnExport;
		private Button btnImport;
		private Button btnURepGen;
		private IndicatorFieldFilled indicatorFldModNotes;

		/// <summary>
		/// Builds only the controls and leaves m_section null. With a null m_section, BeforeSaveB
		/// returns false and OnBeforeExecuteCmd skips its delete handling.
		/// </summary>
		public frmRepEditorChildSection()
		{
			InitializeComponent();
		}

        /// <summary>
        /// Passes the SECTION rowset name, the section child type and the text resource name to the
        /// base editor child.
        /// </summary>
        public frmRepEditorChildSection(DalteRia.Application app, 
										DalteRia.Framework.Window.Ext.frmBaseSBEditor repEditor,
										DalteRia.Toolkit.Window.ISelectionBufferUI			selectionBufferUI,
										DalteRia.UDA.frmUserDefAttr		frmUserDefAttr,
										DalteRia.Rowset					rsSelectionBuffer):
										base(app, repEditor, selectionBufferUI, frmUserDefAttr, rsSelectionBuffer, "SECTION", RepEditorChildTypeE.RE_SECTION, "txtfrmRepSection")
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// The below statement anticipates the implicit call to the protected override Init method
			m_section = (RepSection) RowsetTree;

			// Needs tbSystemSect, which InitializeComponent creates, so it must come after that
			// call.
			InitSystemToolbarv(tbSystemSect.Items);

			m_strLastDeletedSection = string.Empty;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool bDisposing )
		{
			if( bDisposing )
			{
				// We have to remove the commands in order to avoid the ContextMenu and the Toolbars
				// from becoming corrupted, which will happen when the form is closed, while these commands
				// are defined.
				if (m_repEditor != null)
				{
					// The menu bar belongs to the shared editor and outlives this child form. The
					// items are found by the same names PostInitV used to add them.
					Bar mnuMainBar = m_repEditor.MainBar.Bars ["mnuMain"];
					ButtonItem miFile = (ButtonItem) mnuMainBar.Items ["miFile"];
					ButtonItem miTools = (ButtonItem) mnuMainBar.Items ["miTools"];

					// Remove the menu items
					miFile.SubItems.Remove(NEW_PROGRAM);
					miFile.SubItems.Remove(NEW_MODULE);

					miTools.SubItems.Remove(COMPARE_SECTION);
					miTools.SubItems.Remove(EXPORT_SECTION);
					miTools.SubItems.Remove(IMPORT_SECTION);
					miTools.SubItems.Remove(IMPORT_MODULE);
					miTools.SubItems.Remove(IMPORT_PROGRAM);
					miTools.SubItems.Remove(GEN_UREP);
					miTools.SubItems.Remove(CHECK_INTEGR);
					
					// Remove definitely the commands
					m_repEditor.m_cmdHolder.RemoveCmd(NEW_PROGRAM);
					m_repEditor.m_cmdHolder.RemoveCmd(NEW_MODULE);
					m_repEditor.m_cmdHolder.RemoveCmd(COMPARE_SECTION);
					m_repEditor.m_cmdHolder.RemoveCmd(EXPORT_SECTION);
					m_repEditor.m_cmdHolder.RemoveCmd(IMPORT_SECTION);
					m_repEditor.m_cmdHolder.RemoveCmd(IMPORT_MODULE);
					m_repEditor.m_cmdHolder.RemoveCmd(IMPORT_PROGRAM);
					// SECURITY is removed from the command holder here, although PostInitV
					// attached it only to a context entry and btnSecurity, never to a main-menu
					// item.
					m_repEditor.m_cmdHolder.RemoveCmd(SECURITY);
					m_repEditor.m_cmdHolder.RemoveCmd(GEN_UREP);
					m_repEditor.m_cmdHolder.RemoveCmd(CHECK_INTEGR);
				}

				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( bDisposing );
		}

		public override void PostInitV()
		{
			// The base initialization runs first, and the code below then reads the editor's
			// context menu and main bar.
			base.PostInitV ();

			ContextMenu contextMenu = m_repEditor.BaseContextMenu;

            Bar mnuMainBar = m_repEditor.MainBar.Bars["mnuMain"];
            ButtonItem miFile = (ButtonItem) mnuMainBar.Items ["miFile"];
            ButtonItem miTools = (ButtonItem) mnuMainBar.Items ["miTools"];

            //
            // Create menu items
            //
			ButtonItem miNewProgram = new ButtonItem(NEW_PROGRAM, m_txtTranslator.GetItemText(NEW_PROGRAM, "Text"));
			ButtonItem miNewModule = new ButtonItem(NEW_MODULE, m_txtTranslator.GetItemText(NEW_MODULE, "Text"));
			ButtonItem miCompareSect = new ButtonItem(COMPARE_SECTION, m_txtTranslator.GetItemText(COMPARE_SECTION, "Text"));
			// BeginGroup starts a new visual group, so a separator is drawn before the item.
			miCompareSect.ImageIndex = 58;
			miCompareSect.BeginGroup = true;
			ButtonItem miExportSection = new ButtonItem(EXPORT_SECTION, m_txtTranslator.GetItemText(EXPORT_SECTION, "Text"));
			miExportSection.BeginGroup = true;
			ButtonItem miImportSection = new ButtonItem(IMPORT_SECTION, m_txtTranslator.GetItemText(IMPORT_SECTION, "Text"));
			ButtonItem miImportModule = new ButtonItem(IMPORT_MODULE, m_txtTranslator.GetItemText(IMPORT_MODULE, "Text"));
			ButtonItem miImportProgram = new ButtonItem(IMPORT_PROGRAM, m_txtTranslator.GetItemText(IMPORT_PROGRAM, "Text"));
			ButtonItem miURepGen = new ButtonItem(GEN_UREP, m_txtTranslator.GetItemText(GEN_UREP, "Text"));
			miURepGen.ImageIndex = 60;
			miURepGen.BeginGroup = true;
			ButtonItem miCheckIntegrity = new ButtonItem(CHECK_INTEGR, m_txtTranslator.GetItemText(CHECK_INTEGR, "Text"));
			miCheckIntegrity.ImageIndex = 55;
			miCheckIntegrity.BeginGroup = true;

            //
            // Add menu items to bars
            //
			miFile.SubItems.Add(miNewProgram, 1);
			// New Program goes at index 1 and New Module at index 2 of File, just after its first
			// entry. The Tools items below are appended in the order given.
			miFile.SubItems.Add(miNewModule, 2);
			miTools.SubItems.AddRange(new BaseItem [] {miExportSection, miImportSection, miImportModule, miImportProgram, miURepGen, miCheckIntegrity, miCompareSect});

			//
			// Add menu items to contextMenu
			//
			MenuItem mitemNewProgram	= new MenuItem(miNewProgram.Text),
				mitemNewModule			= new MenuItem(miNewModule.Text),
				mitemSep1				= new MenuItem("-"),
				mitemExportSection		= new MenuItem(miExportSection.Text),
				mitemImportSection		= new MenuItem(miImportSection.Text),
				mitemImportModule		= new MenuItem(miImportModule.Text),
				mitemImportProgram		= new MenuItem(miImportProgram.Text),
				mitemCheckIntegrity		= new MenuItem(miCheckIntegrity.Text),
				mitemSep2				= new MenuItem("-"),
				mitemSecurity			= new MenuItem(m_txtTranslator.GetItemText(SECURITY, "Text")),
				mitemSep3				= new MenuItem("-"),
				mitemCompareSection		= new MenuItem(miCompareSect.Text);

			// Context entries copy the menu texts. The two new-item entries are inserted at
			// positions 1 and 2 and the rest are appended, with "-" entries acting as separators.
			contextMenu.MenuItems.Add(1, mitemNewProgram);
			contextMenu.MenuItems.Add(2, mitemNewModule);
			contextMenu.MenuItems.AddRange(new [] {mitemSep1,						mitemExportSection,		mitemImportSection, 
													mitemImportModule,					mitemImportProgram,		mitemSep2,			
													mitemCheckIntegrity,				mitemSep3,				mitemSecurity,
													new MenuItem("-"),					mitemCompareSection});
			

			//
			// Store routines to be injected later
			//
			m_repEditor.m_cmdHolder.AddCmd(NEW_PROGRAM,			CmdNewProgram,				m_repEditor is frmMultiRepEditor ? CmdHolder.CmdStateE.CMD_ENABLED : CmdHolder.CmdStateE.CMD_DISABLED);
			// Like New Program, New Module starts enabled only when the editor is a
			// frmMultiRepEditor, because CmdNewModule uses the editor as that type.
			m_repEditor.m_cmdHolder.AddCmd(NEW_MODULE,			CmdNewModule,				m_repEditor is frmMultiRepEditor ? CmdHolder.CmdStateE.CMD_ENABLED : CmdHolder.CmdStateE.CMD_DISABLED);
			// The remaining commands start enabled, and EnforceSecurity narrows them once the
			// section is known.
			m_repEditor.m_cmdHolder.AddCmd(COMPARE_SECTION, 	CmdCompareSection, 			CmdHolder.CmdStateE.CMD_ENABLED);
			m_repEditor.m_cmdHolder.AddCmd(EXPORT_SECTION, 		CmdExportSection, 			CmdHolder.CmdStateE.CMD_ENABLED);
			m_repEditor.m_cmdHolder.AddCmd(IMPORT_SECTION, 		CmdImportSection, 			CmdHolder.CmdStateE.CMD_ENABLED);
			m_repEditor.m_cmdHolder.AddCmd(IMPORT_MODULE, 		CmdImportModule, 			CmdHolder.CmdStateE.CMD_ENABLED);
			m_repEditor.m_cmdHolder.AddCmd(IMPORT_PROGRAM, 		CmdImportProgram, 			CmdHolder.CmdStateE.CMD_ENABLED);
			m_repEditor.m_cmdHolder.AddCmd(SECURITY, 			CmdSecurity, 				CmdHolder.CmdStateE.CMD_ENABLED);
			m_repEditor.m_cmdHolder.AddCmd(GEN_UREP,			CmdGenURep,					CmdHolder.CmdStateE.CMD_ENABLED);
			m_repEditor.m_cmdHolder.AddCmd(CHECK_INTEGR,		CmdCheckIntegrity,			CmdHolder.CmdStateE.CMD_ENABLED);


			//
			// Register commands to be injected
			//
			m_repEditor.m_cmdHolder.AddTrigger(null, NEW_PROGRAM,			miNewProgram,			mitemNewProgram);
			m_repEditor.m_cmdHolder.AddTrigger(null, NEW_MODULE,			miNewModule,			mitemNewModule);
			// A trigger binds a command name to each control that fires it: the main-menu item,
			// the context entry and, where the form has one, a button. GEN_UREP has no context
			// entry, and SECURITY below has no main-menu item.
			m_repEditor.m_cmdHolder.AddTrigger(null, GEN_UREP,				miURepGen,				btnURepGen);
			m_repEditor.m_cmdHolder.AddTrigger(null, COMPARE_SECTION,		miCompareSect,			mitemCompareSection,	btnCompare);
			m_repEditor.m_cmdHolder.AddTrigger(null, CHECK_INTEGR,			miCheckIntegrity,		mitemCheckIntegrity,	btnVerify);
			m_repEditor.m_cmdHolder.AddTrigger(null, EXPORT_SECTION,		miExportSection,		mitemExportSection,		btnExport);
			m_repEditor.m_cmdHolder.AddTrigger(null, IMPORT_SECTION,		miImportSection,		mitemImportSection,		btnImport);
			m_repEditor.m_cmdHolder.AddTrigger(null, IMPORT_MODULE,			miImportModule,			mitemImportModule);
			m_repEditor.m_cmdHolder.AddTrigger(null, IMPORT_PROGRAM,		miImportProgram,		mitemImportProgram);
			m_repEditor.m_cmdHolder.AddTrigger(null, SECURITY,				mitemSecurity,			btnSecurity);
		}

		public override bool AskForPrimaryKeyB(DalteRia.Rowset rs)
		{
			bool	bRet = false;

            frmRepEditorChildSectionPK dlgSectionPK;
            // The key dialog is shown modally over the editor and disposed afterwards. Only an OK
            // result counts as a key being given, so Cancel or closing the dialog returns false.
            using (dlgSectionPK = new frmRepEditorChildSectionPK(rs))
            {
                bRet = dlgSectionPK.ShowDialog(m_repEditor) == DialogResult.OK;
            }
			
			return bRet;
		}

		public override void AfterOpenV(DalteRia.Framework.Window.OpenItemModeE eMode)
		{
			ContextMenu contextMenu = m_repEditor.BaseContextMenu;
			
            Bar mnuMainBar = m_repEditor.MainBar.Bars["mnuMain"];
			Bar barCard	= m_repEditor.MainBar.Bars["barCard"];
            ButtonItem miFile = (ButtonItem)mnuMainBar.Items["miFile"];
            ButtonItem miTools = (ButtonItem)mnuMainBar.Items["miTools"];
            ButtonItem miDupItem = (ButtonItem)barCard.Items["ItemDup"];


            // Duplicating a section is not offered. The File menu's ItemDup, the card bar's
            // ItemDup and any context entry with the same text are all disabled.
            ButtonItem iDup = (ButtonItem)miFile.SubItems["ItemDup"];
			iDup.Enabled = false;

			// For a new insert or an insert by copy, the section name and father section are
			// seeded from the selection buffer's current field values.
			if(eMode == DalteRia.Framework.Window.OpenItemModeE.ITEM_OPEN_MODE_INSERT_START ||
				eMode == DalteRia.Framework.Window.OpenItemModeE.ITEM_OPEN_MODE_INSERT_COPY)
			{
				FieldDef	fNameF = base.SelectionBufferRowset.RowsetDef.FieldDefs ["SECTNAME"],
							fFatherF = base.SelectionBufferRowset.RowsetDef.FieldDefs ["FATHERSECT"];

				fldSECTNAME.FieldDef.Value	= fNameF.Value;
				fldFATHERSECT.FieldDef.Value= fFatherF.Value;
			}

			miFile.SubItems["ItemDup"].Enabled = false;
            miDupItem.Enabled = false;

			//
			// Disable the duplicate item in the context menu
			//
			foreach (MenuItem mitem in contextMenu.MenuItems)
			{
				// Context entries carry no names, so the duplicate entry is matched by its text,
				// compared case-sensitively with the File menu item's text.
				if (mitem != null	&& 
					string.Compare (mitem.Text, iDup.Text) == 0)
				{
					mitem.Enabled = false;
				}
			}

			// If rsSection has no lines, the system link label is disabled. The version label and
			// the compatibility button are refreshed before the base class finishes opening.
			bool bContainsSubs = (m_section.rsSection.LineCount != 0);
			SCUtil.EnableControl (bContainsSubs, staLinkAPPSYSTNAME);
			UpdateVersionDisplay();
			UpdateVersionState();
			base.AfterOpenV (eMode);
		}
		protected override void EnforceSecurity()
		{
			base.EnforceSecurity ();

			// True when rsSection has at least one line. Security, export, delete and update below
			// require it; import, section creation and the new-item commands do not.
			bool		bContainsSubs	= (m_section.rsSection.LineCount > 0);
			sdProtec.Security	secAux			= StudioSecurity;
			SCBarCmdHolder cmdHolder = m_repEditor.m_cmdHolder;

			// Device security
			string strSystem	= GetSystemFromEditor();
			string strSection	= GetSectionFromEditor();

			if ((bContainsSubs && secAux.CanAdminSect(strSystem , strSection	 )))
			{
				cmdHolder.SetCmdState (SECURITY, CmdHolder.CmdStateE.CMD_ENABLED);
			}
			else
			{
				cmdHolder.SetCmdState (SECURITY, CmdHolder.CmdStateE.CMD_DISABLED);
			}

			if (bContainsSubs && secAux.CanExportSect(strSystem, strSection))
			{
				cmdHolder.SetCmdState (EXPORT_SECTION, CmdHolder.CmdStateE.CMD_ENABLED);
			}
			else
			{
				cmdHolder.SetCmdState (EXPORT_SECTION, CmdHolder.CmdStateE.CMD_DISABLED);
			}

             if (secAux.CanImportSect(strSystem, strSection))
			{
				cmdHolder.SetCmdState (IMPORT_SECTION, CmdHolder.CmdStateE.CMD_ENABLED);
			}
			else
			{
				cmdHolder.SetCmdState (IMPORT_SECTION, CmdHolder.CmdStateE.CMD_DISABLED);
			}
			
			if(bContainsSubs && secAux.CanDeleteSect(strSystem, strSection))
			{
				// Even with delete rights, the section whose full path is $ROOT. is never
				// deletable. OnBeforeExecuteCmd repeats this check and reports an error.
				RowsetTreeDefFramework.AllowDelete = (CurrentSectFullPath != "$ROOT.")?sdAllow.ALLOW_TRUE:sdAllow.NOT_ALLOWED;
			}
			else
			{
				RowsetTreeDefFramework.AllowDelete = sdAllow.NOT_ALLOWED;
			}

			if(secAux.CanCreateSect(strSystem))
			{
				RowsetTreeDefFramework.AllowInsert = sdAllow.ALLOW_TRUE;
			}
			else
			{
				RowsetTreeDefFramework.AllowInsert = sdAllow.NOT_ALLOWED;
			}
			
			// Programs and modules can be created only inside a frmMultiRepEditor. For a module,
			// either CanCreatePubMod or CanCreateGlbMod is enough.
			if(m_repEditor is frmMultiRepEditor)
			{
				if(secAux.CanCreatePrg(strSystem, strSection))
				{
					cmdHolder.SetCmdState (NEW_PROGRAM, CmdHolder.CmdStateE.CMD_ENABLED);
				}
				else
				{
					cmdHolder.SetCmdState (NEW_PROGRAM, CmdHolder.CmdStateE.CMD_DISABLED);
				}

				if(secAux.CanCreatePubMod(strSystem, strSection) ||
					secAux.CanCreateGlbMod(strSystem, strSection))
				{
					cmdHolder.SetCmdState (NEW_MODULE, CmdHolder.CmdStateE.CMD_ENABLED);
				}
				else
				{
					cmdHolder.SetCmdState (NEW_MODULE, CmdHolder.CmdStateE.CMD_DISABLED);
				}
			}
			else
			{
				cmdHolder.SetCmdState (NEW_PROGRAM, CmdHolder.CmdStateE.CMD_DISABLED);
				cmdHolder.SetCmdState (NEW_MODULE, CmdHolder.CmdStateE.CMD_DISABLED);
			}			

			// Editing needs both lines and update rights. SetReadOnlyState also turns the module
			// and program import commands on or off to match.
			SetReadOnlyState(bContainsSubs && secAux.CanUpdateSect(strSystem, strSection));
		}

		void UpdateVersionDisplay()
		{
			// The designer text, a format string with a {0} placeholder, is kept in Tag on the
			// first call. Later calls then format from that template, not from text that was
			// already formatted.
			if (lblCurrentVersion.Tag == null)
			{
				lblCurrentVersion.Tag = lblCurrentVersion.Text;
			}

			// The translated Items text is split on commas, and the section's compatibility value,
			// cast to int, picks the entry. For example, with items "A,B,C" and a value of 1, the
			// label reads B. The list therefore needs an entry for every value that can be
			// returned.
			string[] strVersions = m_txtTranslator.GetItemText( "cbxCompatibility", "Items").Split(',');
			lblCurrentVersion.Text = string.Format(lblCurrentVersion.Tag.ToString(), strVersions[(int)StudioSecurity.GetSectionCompatbility(GetSystemFromEditor(), GetSectionFromEditor())]);

		}

		void UpdateVersionState()
		{
			// The button is enabled only for a user other than $SUPERUSER (compared ignoring case)
			// who may update the section, and only while the row is neither in insert state nor
			// JustCreated.
			btnCompatibility.Enabled = string.Compare (m_app.UserName, "$SUPERUSER", true) != 0								&& 
						StudioSecurity.CanUpdateSect(GetSystemFromEditor(), GetSectionFromEditor()) && 
						RowsetTreeDefFramework.Rowset.LineState != LineState.LineState_Insert									&&
						RowsetTreeDefFramework.Rowset.LineState != LineState.JustCreated;
		}
		
		protected override void SetReadOnlyState(bool bEnabled)
		{
			base.SetReadOnlyState (bEnabled);

			CmdHolder.CmdStateE cmdState = bEnabled ? CmdHolder.CmdStateE.CMD_ENABLED:CmdHolder.CmdStateE.CMD_DISABLED;

			RowsetTreeDefFramework.AllowUpdate = bEnabled?sdAllow.ALLOW_DEFAULT:sdAllow.NOT_ALLOWED;

			// Copy-from stays disabled whatever bEnabled is; only the two import commands follow
			// it.
			m_repEditor.m_cmdHolder.SetCmdState (CMD_COPY_FROM, 	CmdHolder.CmdStateE.CMD_DISABLED);
			m_repEditor.m_cmdHolder.SetCmdState (IMPORT_MODULE, 	cmdState);
			m_repEditor.m_cmdHolder.SetCmdState (IMPORT_PROGRAM, cmdState);
		}

		
		public override void InitV()
		{
			base.InitV ();
			// bind the system toolbar to the node handler
            tbSystemSect.RowsetTreeDefNodeHandler = RowsetTreeDefFramework;
		}

		protected override void OnBeforeExecuteCmd(object sender, ExecuteCmdEventArgs e)
		{
	        switch (e.Cmd)
			{
		        case sdToolbarCmd.sdDELETE_LINE:  			
					// Only a row not in insert state goes to the connection. For delete, this
					// override never calls the base handler.
					if(m_section != null && m_section.rsSection.LineState != LineState.LineState_Insert)
					{
                        if (fldSECTFULLPATH.FieldDef.Value == "$ROOT.")
						{
							// Can't delete the root section
							string strMsg = m_app.GetAtomText("UNABLE_TO_DELETE_$ROOT", AtomType.ErrorMessage);
							// The error is added to the application's error list and the command
							// is cancelled, so the root row stays as it is.
							m_app.Errors.Add (0, ErrorLevel.EL_VALIDATION_ERROR, strMsg, RowsetTree.RowsetTreeDef.Name, ObjType.MenuDef, RowsetTree);
							e.Cancel = true;
							return;
						}
						else if (m_app.DataConnection.DeleteSection (fldAPPSYSTNAME.FieldDef.Value, 
                                                                     fldSECTFULLPATH.FieldDef.Value,
																	 Commit.COMMIT_FALSE,
																	 Rep.YES) == 0)
						{
							// A zero result from DeleteSection, run with COMMIT_FALSE, switches
							// the line to insert state. Under a frmMultiRepEditor, the selected
							// node's text is saved for OnAfterExecuteCmd.
							m_section.rsSection.LineState = LineState.LineState_Insert;
							if ((m_repEditor is frmMultiRepEditor))
							{
								SCRepTreeView repTreeView = (m_repEditor as frmMultiRepEditor).RepTreeView;
								m_strLastDeletedSection = repTreeView.SelectedNode.Text;
							}
						}
						else
						{
							// Any non-zero result cancels the delete, and no message is shown
							// here.
							e.Cancel = true;
							return;
						}
					}
					break;
				default:
					base.OnBeforeExecuteCmd (sender, e);
					break;
			}
		}

		protected override void OnAfterExecuteCmd(object sender, ExecuteCmdEventArgs e)
		{
			// Runs after every command, since the line state the button depends on may have
			// changed.
			UpdateVersionState();

			switch (e.Cmd)
			{
				case sdToolbarCmd.sdDELETE_LINE:  			
					if ((m_repEditor is frmMultiRepEditor))
					{
						if (!string.IsNullOrEmpty (m_strLastDeletedSection))
						{
							SCRepTreeView repTreeView = (m_repEditor as frmMultiRepEditor).RepTreeView;
							TreeNode parentNode = repTreeView.SelectedNode.Parent;
							// Every sibling whose text starts with the saved text is selected and
							// removed from the selection buffer. For example, saving "ABC" also
							// removes a sibling named "ABC2".
							foreach (TreeNode node in parentNode.Nodes)
							{
								if (node.Text.StartsWith (m_strLastDeletedSection))
								{
									repTreeView.SelectedNode = node;
									m_selectionBufferUI.DeleteItemFromSelectionBuffer (true);
								}
							}
							m_strLastDeletedSection = string.Empty;
						}
					}
					else
					{
						// Outside a frmMultiRepEditor, the whole editor is refreshed instead.
						m_repEditor.FormRefresh();
					}
					break;
				default:
					break;
			}

			base.OnAfterExecuteCmd (sender, e);
		}

		private void CmdNewProgram()
		{
			if (EnsureSavedState())
			{
				// This command is enabled only under a frmMultiRepEditor. The child is created
				// from the TREEPRG rowset definition; CmdNewModule below does the same with
				// TREEMOD.
				frmMultiRepEditor frmMulti = m_repEditor as frmMultiRepEditor;
				frmMulti.CreateChildItem(m_app.RowsetDefs["TREEPRG"]);
			}
		}

		private void CmdNewModule()
		{
			if (EnsureSavedState())
			{
				frmMultiRepEditor frmMulti = m_repEditor as frmMultiRepEditor;
				frmMulti.CreateChildItem(m_app.RowsetDefs["TREEMOD"]);
			}
		}

		public override bool BeforeSaveB()
		{
			bool bRet = false;
			// With no section, the save is refused; otherwise RepSection's own validation decides.
			if (m_section != null)
			{
				bRet = m_section.ValidateBeforeSave();
			}

			return bRet;
		}

		private void  CmdImportSection()
		{
			ImportSection(m_app, m_repEditor, RowsetTreeDefFramework);
		}
		/// <summary>
		/// Static and driven only by its arguments, so any caller that supplies an application, an
		/// editor and a framework can run the same import.
		/// </summary>
		static public void ImportSection(DalteRia.Application app,
			DalteRia.Framework.Window.Ext.frmBaseSBEditor frmRep,
			DalteRia.Framework.Window.RowsetTreeDefHandlerForSelectionBuffer rstdFwk)
		{
			// The import is refused while the passed framework holds unsaved changes.
			if (!rstdFwk.IsDirtyB())
			{
				int iRes = app.DataConnection.ImportSection(string.Empty, Rep.REP_MIN);
				// The integer result picks the outcome. 71, 89 and -1 end silently, 47 gets its
				// own message, any other non-zero code is shown with its description, and 0
				// refreshes the editor.
				if (iRes == 71 || iRes == 89)
				{
					// Nada
				}
				else if (iRes == -1)
				{
					// Nada
				}
				else if (iRes == 47)
				{
					MessageBox.Show (app.GetAtomText("ERR_CANNOT_IMPORT_SECTION_PROTEC_VIOLATION", AtomType.ErrorMessage), app.GetAtomText("txtPrgTitle", AtomType.Message), MessageBoxButtons.OK);
				}
				else if (iRes != 0)
				{
					MessageBox.Show (app.GetAtomText("ERR_CANNOT_IMPORT_SECTION", AtomType.ErrorMessage) + " " + SCUtil.GetErrorDescription (iRes), app.GetAtomText("txtPrgTitle", AtomType.Message), MessageBoxButtons.OK);
				}
				else
				{
					frmRep.FormRefresh ();
				}
			}
			else
			{
				MessageBox.Show (app.GetAtomText("ERR_COMPLETE_IMPORT_SECTION", AtomType.ErrorMessage), app.GetAtomText("txtPrgTitle", AtomType.Message), MessageBoxButtons.OK);
			}
		}

		private void CmdImportModule()
		{	
			// Hands this form's application, editor and framework to the module child's static
			// import; CmdImportProgram does the same with the program child.
			frmRepEditorChildModule.ImportModule(m_app, m_repEditor, RowsetTreeDefFramework);
		}

		private void CmdImportProgram()
		{
			frmRepEditorChildProgram.ImportProgram(m_app, m_repEditor, RowsetTreeDefFramework);
		}

		private void CmdExportSection()
		{
			// Export is blocked while there are unsaved changes. The section is identified by the
			// APPSYSTNAME and SECTFULLPATH field values.
			if (!RowsetTreeDefFramework.IsDirtyB())
			{
				m_app.DataConnection.ExportSection (fldAPPSYSTNAME.FieldDef.Value, fldSECTFULLPATH.FieldDef.Value, "", Rep.REP_MIN);
			}
			else
			{
				MessageBox.Show (m_app.GetAtomText("ERR_COMPLETE_EXPORT_SECTION", AtomType.ErrorMessage), m_app.GetAtomText("txtPrgTitle", AtomType.Message), MessageBoxButtons.OK);
			}
		}

		private void CmdCompareSection()
		{
			if (EnsureSavedState())
			{
				// The first side of the comparison is the current connection, user, system and
				// section path. The second side's connection and user are passed as null.
				DeltaFormsManager.ShowDelta (m_repEditor,
					m_app.ConnectionName,	// m1
					m_app.UserName,			// u1
					string.Empty,			// c1
					CurrentSystemName,		// s1
					CurrentSectFullPath,	// s2
					null,					// m2
					null,					// u2
					frmMain.SQLDesignMode);	// sqlMode

			}
		}
		private void CmdGenURep()
		{
			// The dialog opens only if CloseRow succeeds. The value from GetGodWndH is cleared
			// while the dialog is open and restored in finally, so it is restored even if the
			// dialog throws.
			if (CloseRow())
			{
				IntPtr godIntPtr = SCStudioHelper.GetGodWndH ();
				try
				{
					SCStudioHelper.SetGodWndV (IntPtr.Zero);
					using (frmGenMicroRep dlg = new frmGenMicroRep (m_app, frmMain.SQLDesignMode, CurrentSystemName, CurrentSectFullPath))
					{
						dlg.ShowDialog(m_repEditor);
					}
				}
				finally
				{
					SCStudioHelper.SetGodWndV (godIntPtr);
				}
			}
		}

		public void CmdCheckIntegrity()
		{
			// If an integrity results window is already open, it is brought to the front instead
			// of starting a new check. Otherwise a saved state is required, and the IntegrityCheck
			// is disposed once it is launched.
			if (!SCUtil.BringToFrontWindow (m_repEditor, typeof(frmIntegrityResults)))
			{
				if (EnsureSavedState())
				{
					using (IntegrityCheck check = new IntegrityCheck (m_repEditor, m_app, CurrentSystemName, CurrentSectFullPath))
					{
						check.LaunchIntegrityCheck();
					}
				}
			}
		}

		void OnDESCLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			fldSECTDESC.FieldDef.PopupMemoEditor();
		}

		private void OnAPPSYSTNAMELinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// Opens the system dialog for the system named in the APPSYSTNAME field, with the
			// editor as owner.
			frmSingleRepEditor.ShowSystemDialog((System.Windows.Forms.Form)m_repEditor, m_repEditor, fldAPPSYSTNAME.FieldDef.Value);
		}

        #region Designer generated code
		/// <summary>
		/// Places groupBox1 and groupBox2 at the same location, with groupBox2 and its version
		/// label hidden. The Notes tab holds the description field, and indicatorFldModNotes is
		/// bound to that tab and to SECTDESC. The buttons get no click handlers here; PostInitV
		/// attaches them to commands through triggers.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRepEditorChildSection));
			this.fldLASTMODIFDATE = new DalteRia.DalteRiaField();
			this.staLASTMODIFDATE = new DalteRia.DalteRiaStat();
			this.fldSECTCREATION = new DalteRia.DalteRiaField();
			this.staSECTCREATION = new DalteRia.DalteRiaStat();
			this.fldSECTDESC = new DalteRia.DalteRiaField();
			this.fldFATHERSECT = new DalteRia.DalteRiaField();
			this.staFATHERSECT = new DalteRia.DalteRiaStat();
			this.fldSECTFULLNAME = new DalteRia.DalteRiaField();
			this.staSECTFULLNAME = new DalteRia.DalteRiaStat();
			this.fldSECTNAME = new DalteRia.DalteRiaField();
			this.staSECTNAME = new DalteRia.DalteRiaStat();
			this.fldSECTFULLPATH = new DalteRia.DalteRiaField();
			this.staSECTFULLPATH = new DalteRia.DalteRiaStat();
			this.fldAPPSYSTNAME = new DalteRia.DalteRiaField();
			this.tbSystemSect = new DalteRia.Framework.Window.RowsetTreeDefNodeToolbar();
			this.staLinkAPPSYSTNAME = new DalteRia.Toolkit.Window.FldLinkLabel();
			this.tabSection = new System.Windows.Forms.TabControl();
			this.tabPageDef = new System.Windows.Forms.TabPage();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.btnCompatibility = new System.Windows.Forms.Button();
			this.lblCurrentVersion = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.btnVerify = new System.Windows.Forms.Button();
			this.btnURepGen = new System.Windows.Forms.Button();
			this.btnCompare = new System.Windows.Forms.Button();
			this.btnSecurity = new System.Windows.Forms.Button();
			this.btnExport = new System.Windows.Forms.Button();
			this.btnImport = new System.Windows.Forms.Button();
			this.tabPageNotes = new System.Windows.Forms.TabPage();
			this.indicatorFldModNotes = new DalteRia.Toolkit.Window.IndicatorFieldFilled(this.components);
			this.panelMain.SuspendLayout();
			this.tabSection.SuspendLayout();
			this.tabPageDef.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox1.SuspendLayout();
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
			this.panelMain.Controls.Add(this.tabSection);
			this.panelMain.Controls.Add(this.tbSystemSect);
			this.panelMain.Size = new System.Drawing.Size(640, 518);
			// 
			// fldLASTMODIFDATE
			// 
			this.fldLASTMODIFDATE.BackColor = System.Drawing.SystemColors.Window;
			this.fldLASTMODIFDATE.DropDownWidth = 128;
			this.fldLASTMODIFDATE.FieldName = "LASTMODIFDATE";
			this.fldLASTMODIFDATE.Location = new System.Drawing.Point(109, 191);
			this.fldLASTMODIFDATE.Name = "fldLASTMODIFDATE";
			this.fldLASTMODIFDATE.RowsetName = "SYSTSECTION";
			this.fldLASTMODIFDATE.Size = new System.Drawing.Size(128, 21);
			this.fldLASTMODIFDATE.TabIndex = 13;
			this.fldLASTMODIFDATE.TabStop = false;			
			// 
			// staLASTMODIFDATE
			// 
			this.staLASTMODIFDATE.AtomType = DalteRia.AtomType.Message;
			this.staLASTMODIFDATE.ControlType = DalteRia.CtlType.SINGLE_LINE_EDIT;
			this.staLASTMODIFDATE.FieldName = "LASTMODIFDATE";
			this.staLASTMODIFDATE.Location = new System.Drawing.Point(11, 191);
			this.staLASTMODIFDATE.Name = "staLASTMODIFDATE";
			this.staLASTMODIFDATE.Prefix = false;
			this.staLASTMODIFDATE.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.AutomaticByAction;
			this.staLASTMODIFDATE.RowsetName = "SYSTSECTION";
			this.staLASTMODIFDATE.Size = new System.Drawing.Size(78, 15);
			this.staLASTMODIFDATE.TabIndex = 12;
			this.staLASTMODIFDATE.TabStop = false;
			this.staLASTMODIFDATE.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // fldSECTCREATION
            // 
            this.fldSECTCREATION.BackColor = System.Drawing.SystemColors.Window;
			this.fldSECTCREATION.DropDownWidth = 128;
			this.fldSECTCREATION.FieldName = "SECTCREATION";
			this.fldSECTCREATION.Location = new System.Drawing.Point(109, 164);
			this.fldSECTCREATION.Name = "fldSECTCREATION";
			this.fldSECTCREATION.RowsetName = "SYSTSECTION";
			this.fldSECTCREATION.Size = new System.Drawing.Size(128, 21);
			this.fldSECTCREATION.TabIndex = 11;
			this.fldSECTCREATION.TabStop = false;			
			// 
			// staSECTCREATION
			// 
			this.staSECTCREATION.AtomType = DalteRia.AtomType.Message;
			this.staSECTCREATION.ControlType = DalteRia.CtlType.SINGLE_LINE_EDIT;
			this.staSECTCREATION.FieldName = "SECTCREATION";
			this.staSECTCREATION.Location = new System.Drawing.Point(11, 164);
			this.staSECTCREATION.Name = "staSECTCREATION";
			this.staSECTCREATION.Prefix = false;
			this.staSECTCREATION.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.AutomaticByAction;
			this.staSECTCREATION.RowsetName = "SYSTSECTION";
			this.staSECTCREATION.Size = new System.Drawing.Size(78, 15);
			this.staSECTCREATION.TabIndex = 10;
			this.staSECTCREATION.TabStop = false;
			this.staSECTCREATION.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// fldSECTDESC
			//
			this.fldSECTDESC.AutoHScroll = false;
			this.fldSECTDESC.AutoVScroll = true;
			this.fldSECTDESC.BackColor = System.Drawing.SystemColors.Window;
			this.fldSECTDESC.Dock = System.Windows.Forms.DockStyle.Fill;
			this.fldSECTDESC.DropDownWidth = 500;
			this.fldSECTDESC.FieldName = "SECTDESC";
			this.fldSECTDESC.Location = new System.Drawing.Point(0, 0);
			this.fldSECTDESC.Multiline = true;
			this.fldSECTDESC.Name = "fldSECTDESC";
			this.fldSECTDESC.RowsetName = "SYSTSECTION";
			this.fldSECTDESC.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.fldSECTDESC.Size = new System.Drawing.Size(632, 470);			
			this.fldSECTDESC.TabIndex = 2;
			// 
			// fldFATHERSECT
			// 
			this.fldFATHERSECT.BackColor = System.Drawing.SystemColors.Window;
			this.fldFATHERSECT.DropDownWidth = 500;
			this.fldFATHERSECT.FieldName = "FATHERSECT";
			this.fldFATHERSECT.Location = new System.Drawing.Point(109, 84);
			this.fldFATHERSECT.Name = "fldFATHERSECT";
			this.fldFATHERSECT.RowsetName = "SYSTSECTION";
			this.fldFATHERSECT.Size = new System.Drawing.Size(500, 20);
			this.fldFATHERSECT.TabIndex = 5;
			this.fldFATHERSECT.TabStop = false;			
			// 
			// staFATHERSECT
			// 
			this.staFATHERSECT.AtomType = DalteRia.AtomType.Message;
			this.staFATHERSECT.ControlType = DalteRia.CtlType.SINGLE_LINE_EDIT;
			this.staFATHERSECT.FieldName = "FATHERSECT";
			this.staFATHERSECT.Location = new System.Drawing.Point(11, 84);
			this.staFATHERSECT.Name = "staFATHERSECT";
			this.staFATHERSECT.Prefix = false;
			this.staFATHERSECT.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.AutomaticByAction;
			this.staFATHERSECT.RowsetName = "SYSTSECTION";
			this.staFATHERSECT.Size = new System.Drawing.Size(78, 14);
			this.staFATHERSECT.TabIndex = 4;
			this.staFATHERSECT.TabStop = false;
			this.staFATHERSECT.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// fldSECTFULLNAME
			// 
			this.fldSECTFULLNAME.BackColor = System.Drawing.SystemColors.Window;
			this.fldSECTFULLNAME.DropDownWidth = 500;
			this.fldSECTFULLNAME.FieldName = "SECTFULLNAME";
			this.fldSECTFULLNAME.Location = new System.Drawing.Point(109, 137);
			this.fldSECTFULLNAME.Name = "fldSECTFULLNAME";
			this.fldSECTFULLNAME.RowsetName = "SYSTSECTION";
			this.fldSECTFULLNAME.Size = new System.Drawing.Size(500, 21);			
			this.fldSECTFULLNAME.TabIndex = 9;
			// 
			// staSECTFULLNAME
			// 
			this.staSECTFULLNAME.AtomType = DalteRia.AtomType.Message;
			this.staSECTFULLNAME.ControlType = DalteRia.CtlType.SINGLE_LINE_EDIT;
			this.staSECTFULLNAME.FieldName = "SECTFULLNAME";
			this.staSECTFULLNAME.Location = new System.Drawing.Point(11, 137);
			this.staSECTFULLNAME.Name = "staSECTFULLNAME";
			this.staSECTFULLNAME.Prefix = false;
			this.staSECTFULLNAME.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.AutomaticByAction;
			this.staSECTFULLNAME.RowsetName = "SYSTSECTION";
			this.staSECTFULLNAME.Size = new System.Drawing.Size(78, 15);
			this.staSECTFULLNAME.TabIndex = 8;
			this.staSECTFULLNAME.TabStop = false;
			this.staSECTFULLNAME.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// fldSECTNAME
			// 
			this.fldSECTNAME.BackColor = System.Drawing.SystemColors.Window;
			this.fldSECTNAME.DropDownWidth = 200;
			this.fldSECTNAME.FieldName = "SECTNAME";
			this.fldSECTNAME.Location = new System.Drawing.Point(109, 110);
			this.fldSECTNAME.Name = "fldSECTNAME";
			this.fldSECTNAME.RowsetName = "SYSTSECTION";
			this.fldSECTNAME.Size = new System.Drawing.Size(268, 21);			
			this.fldSECTNAME.TabIndex = 7;
			this.fldSECTNAME.TabStop = false;
			// 
			// staSECTNAME
			// 
			this.staSECTNAME.AtomType = DalteRia.AtomType.Message;
			this.staSECTNAME.ControlType = DalteRia.CtlType.SINGLE_LINE_EDIT;
			this.staSECTNAME.FieldName = "SECTNAME";
			this.staSECTNAME.Location = new System.Drawing.Point(11, 110);
			this.staSECTNAME.Name = "staSECTNAME";
			this.staSECTNAME.Prefix = false;
			this.staSECTNAME.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.AutomaticByAction;
			this.staSECTNAME.RowsetName = "SYSTSECTION";
			this.staSECTNAME.Size = new System.Drawing.Size(78, 15);
			this.staSECTNAME.TabIndex = 6;
			this.staSECTNAME.TabStop = false;
			this.staSECTNAME.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// fldSECTFULLPATH
			// 
			this.fldSECTFULLPATH.BackColor = System.Drawing.SystemColors.Window;
			this.fldSECTFULLPATH.DropDownWidth = 500;
			this.fldSECTFULLPATH.FieldName = "SECTFULLPATH";
			this.fldSECTFULLPATH.Location = new System.Drawing.Point(109, 57);
			this.fldSECTFULLPATH.Name = "fldSECTFULLPATH";
			this.fldSECTFULLPATH.RowsetName = "SYSTSECTION";
			this.fldSECTFULLPATH.Size = new System.Drawing.Size(500, 20);
			this.fldSECTFULLPATH.TabIndex = 3;
			this.fldSECTFULLPATH.TabStop = false;			
			// 
			// staSECTFULLPATH
			// 
			this.staSECTFULLPATH.AtomType = DalteRia.AtomType.Message;
			this.staSECTFULLPATH.ControlType = DalteRia.CtlType.SINGLE_LINE_EDIT;
			this.staSECTFULLPATH.FieldName = "SECTFULLPATH";
			this.staSECTFULLPATH.Location = new System.Drawing.Point(11, 57);
			this.staSECTFULLPATH.Name = "staSECTFULLPATH";
			this.staSECTFULLPATH.Prefix = false;
			this.staSECTFULLPATH.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.AutomaticByAction;
			this.staSECTFULLPATH.RowsetName = "SYSTSECTION";
			this.staSECTFULLPATH.Size = new System.Drawing.Size(78, 14);
			this.staSECTFULLPATH.TabIndex = 2;
			this.staSECTFULLPATH.TabStop = false;
			this.staSECTFULLPATH.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// fldAPPSYSTNAME
			// 
			this.fldAPPSYSTNAME.BackColor = System.Drawing.SystemColors.Window;
			this.fldAPPSYSTNAME.DropDownWidth = 200;
			this.fldAPPSYSTNAME.FieldName = "APPSYSTNAME";
			this.fldAPPSYSTNAME.Location = new System.Drawing.Point(109, 30);
			this.fldAPPSYSTNAME.Name = "fldAPPSYSTNAME";
			this.fldAPPSYSTNAME.RowsetName = "SYSTSECTION";
			this.fldAPPSYSTNAME.Size = new System.Drawing.Size(268, 20);
			this.fldAPPSYSTNAME.TabIndex = 1;
			this.fldAPPSYSTNAME.TabStop = false;
			// 
			// tbSystemSect
			// 
			this.tbSystemSect.Location = new System.Drawing.Point(0, 0);
			this.tbSystemSect.Name = "tbSystemSect";
			this.tbSystemSect.Size = new System.Drawing.Size(640, 22);
			this.tbSystemSect.TabIndex = 0;
			this.tbSystemSect.ToolBarButtonSize = DalteRia.Framework.Window.RowsetTreeDefNodeToolbar.ToolBarSize.Small_16x16;			
			// 
			// staLinkAPPSYSTNAME
			// 
			this.staLinkAPPSYSTNAME.BindVisible = true;
			this.staLinkAPPSYSTNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("SYSTQUEST", "APPSYSTNAME");
			this.staLinkAPPSYSTNAME.LinkBehavior = LinkBehavior.HoverUnderline;
			this.staLinkAPPSYSTNAME.Location = new System.Drawing.Point(8, 30);
			this.staLinkAPPSYSTNAME.Name = "staLinkAPPSYSTNAME";
			this.staLinkAPPSYSTNAME.RequiredMode = DalteRia.Toolkit.Window.FldLabel.RequiredModeE.AutomaticByAction;
			this.staLinkAPPSYSTNAME.Size = new System.Drawing.Size(90, 15);
			this.staLinkAPPSYSTNAME.TabIndex = 0;
			this.staLinkAPPSYSTNAME.TabStop = true;
			this.staLinkAPPSYSTNAME.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnAPPSYSTNAMELinkClicked);
			// 
			// tabSection
			// 
			this.tabSection.Controls.Add(this.tabPageDef);
			this.tabSection.Controls.Add(this.tabPageNotes);
			this.tabSection.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabSection.ImageList = this.images;			
			this.tabSection.ItemSize = new System.Drawing.Size(0, 18);
			this.tabSection.Location = new System.Drawing.Point(0, 22);
			this.tabSection.Name = "tabSection";
			this.tabSection.SelectedIndex = 0;
			this.tabSection.Size = new System.Drawing.Size(640, 496);
			this.tabSection.TabIndex = 1;			
			// 
			// tabPageDef
			// 
			this.tabPageDef.AutoScroll = true;
			this.tabPageDef.Controls.Add(this.groupBox1);
			this.tabPageDef.Controls.Add(this.groupBox2);
			this.tabPageDef.Controls.Add(this.fldLASTMODIFDATE);
			this.tabPageDef.Controls.Add(this.staFATHERSECT);
			this.tabPageDef.Controls.Add(this.staLinkAPPSYSTNAME);
			this.tabPageDef.Controls.Add(this.fldSECTFULLNAME);
			this.tabPageDef.Controls.Add(this.staLASTMODIFDATE);
			this.tabPageDef.Controls.Add(this.staSECTFULLPATH);
			this.tabPageDef.Controls.Add(this.fldSECTCREATION);
			this.tabPageDef.Controls.Add(this.staSECTFULLNAME);
			this.tabPageDef.Controls.Add(this.fldAPPSYSTNAME);
			this.tabPageDef.Controls.Add(this.staSECTCREATION);
			this.tabPageDef.Controls.Add(this.staSECTNAME);
			this.tabPageDef.Controls.Add(this.fldSECTNAME);
			this.tabPageDef.Controls.Add(this.fldSECTFULLPATH);
			this.tabPageDef.Controls.Add(this.fldFATHERSECT);
			this.tabPageDef.ImageIndex = 0;
			this.tabPageDef.Location = new System.Drawing.Point(4, 22);
			this.tabPageDef.Name = "tabPageDef";
			this.tabPageDef.Size = new System.Drawing.Size(632, 470);
			this.tabPageDef.TabIndex = 0;
			this.tabPageDef.Text = "Definition";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.btnCompatibility);
			this.groupBox2.Controls.Add(this.lblCurrentVersion);
			this.groupBox2.Location = new System.Drawing.Point(109, 218);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(342, 46);
			this.groupBox2.TabIndex = 16;
			this.groupBox2.TabStop = false;
			this.groupBox2.Visible = false;
			// 
			// btnCompatibility
			// 
			this.btnCompatibility.Location = new System.Drawing.Point(6, 19);
			this.btnCompatibility.Name = "btnCompatibility";
			this.btnCompatibility.Size = new System.Drawing.Size(201, 21);
			this.btnCompatibility.TabIndex = 1;
			this.btnCompatibility.Text = "Change the Version Compatibility...";
			this.btnCompatibility.UseVisualStyleBackColor = true;
			// 
			// lblCurrentVersion
			// 
			this.lblCurrentVersion.AutoSize = true;
			this.lblCurrentVersion.Location = new System.Drawing.Point(6, 0);
			this.lblCurrentVersion.Name = "lblCurrentVersion";
			this.lblCurrentVersion.Size = new System.Drawing.Size(213, 13);
			this.lblCurrentVersion.TabIndex = 0;
			this.lblCurrentVersion.Text = "This section is currently compatible with: {0}";
			this.lblCurrentVersion.Visible = false;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.btnVerify);
			this.groupBox1.Controls.Add(this.btnURepGen);
			this.groupBox1.Controls.Add(this.btnCompare);
			this.groupBox1.Controls.Add(this.btnSecurity);
			this.groupBox1.Controls.Add(this.btnExport);
			this.groupBox1.Controls.Add(this.btnImport);
			this.groupBox1.Location = new System.Drawing.Point(109, 218);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(235, 192);
			this.groupBox1.TabIndex = 17;
			this.groupBox1.TabStop = false;
			// 
			// btnVerify
			// 
			this.btnVerify.Image = ((System.Drawing.Image)(resources.GetObject("btnVerify.Image")));
			this.btnVerify.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnVerify.Location = new System.Drawing.Point(5, 44);
			this.btnVerify.Name = "btnVerify";
			this.btnVerify.Size = new System.Drawing.Size(224, 23);
			this.btnVerify.TabIndex = 2;
			this.btnVerify.Text = "Verify Section Integrity...";
			this.btnVerify.UseVisualStyleBackColor = true;
			// 
			// btnURepGen
			// 
			this.btnURepGen.Image = ((System.Drawing.Image)(resources.GetObject("btnURepGen.Image")));
			this.btnURepGen.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnURepGen.Location = new System.Drawing.Point(4, 160);
			this.btnURepGen.Name = "btnURepGen";
			this.btnURepGen.Size = new System.Drawing.Size(224, 23);
			this.btnURepGen.TabIndex = 0;
			this.btnURepGen.Text = "Generation micro-repository...";
			this.btnURepGen.UseVisualStyleBackColor = true;
			// 
			// btnCompare
			// 
			this.btnCompare.Image = ((System.Drawing.Image)(resources.GetObject("btnCompare.Image")));
			this.btnCompare.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnCompare.Location = new System.Drawing.Point(6, 15);
			this.btnCompare.Name = "btnCompare";
			this.btnCompare.Size = new System.Drawing.Size(223, 23);
			this.btnCompare.TabIndex = 1;
			this.btnCompare.Text = "Compare Section...";
			this.btnCompare.UseVisualStyleBackColor = true;
			// 
			// btnSecurity
			// 
			this.btnSecurity.Image = ((System.Drawing.Image)(resources.GetObject("btnSecurity.Image")));
			this.btnSecurity.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnSecurity.Location = new System.Drawing.Point(5, 131);
			this.btnSecurity.Name = "btnSecurity";
			this.btnSecurity.Size = new System.Drawing.Size(223, 23);
			this.btnSecurity.TabIndex = 5;
			this.btnSecurity.Text = "Security...";
			this.btnSecurity.UseVisualStyleBackColor = true;
			// 
			// btnExport
			// 
			this.btnExport.Image = ((System.Drawing.Image)(resources.GetObject("btnExport.Image")));
			this.btnExport.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnExport.Location = new System.Drawing.Point(5, 102);
			this.btnExport.Name = "btnExport";
			this.btnExport.Size = new System.Drawing.Size(223, 23);
			this.btnExport.TabIndex = 4;
			this.btnExport.Text = "Export Section...";
			this.btnExport.UseVisualStyleBackColor = true;
			// 
			// btnImport
			// 
			this.btnImport.Image = ((System.Drawing.Image)(resources.GetObject("btnImport.Image")));
			this.btnImport.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnImport.Location = new System.Drawing.Point(5, 73);
			this.btnImport.Name = "btnImport";
			this.btnImport.Size = new System.Drawing.Size(223, 23);
			this.btnImport.TabIndex = 3;
			this.btnImport.Text = "Import Section...";
			this.btnImport.UseVisualStyleBackColor = true;
			// 
			// tabPageNotes
			// 
			this.tabPageNotes.AutoScroll = true;
			this.tabPageNotes.Controls.Add(this.fldSECTDESC);
			this.tabPageNotes.ImageIndex = 1;
			this.tabPageNotes.Location = new System.Drawing.Point(4, 22);
			this.tabPageNotes.Name = "tabPageNotes";
			this.tabPageNotes.Size = new System.Drawing.Size(632, 470);
			this.tabPageNotes.TabIndex = 0;
			this.tabPageNotes.Text = "Notes";
			this.tabPageNotes.Visible = false;
			// 
			// indicatorFldModNotes
			// 
			this.indicatorFldModNotes.BindedControl = this.tabPageNotes;
			this.indicatorFldModNotes.FieldFullName = new DalteRia.Toolkit.FldFullName("SYSTSECTION", "SECTDESC");
			// 
			// frmRepEditorChildSection
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(640, 518);
			this.Name = "frmRepEditorChildSection";
			this.Text = "";
			this.panelMain.ResumeLayout(false);
			this.tabSection.ResumeLayout(false);
			this.tabPageDef.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.tabPageNotes.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
