/*
 * Edits one repository system record (rowset SYSTSYST) as a child pane inside a repository editor
 * window. PostInitV adds File, Tools and context-menu entries and binds each to a handler through
 * the host's command holder; Dispose removes them again by the same constant names, so those names
 * are the shared key between the two. EnforceSecurity and SetReadOnlyState then turn the commands
 * on or off from the security object and from whether the system row has lines. Saving runs
 * BeforeSaveB, AfterSaveB and AfterCommitV in turn. For a newly created system, AfterSaveB writes
 * a default section, a default module and chain-menu rows, and AfterCommitV reloads the selected
 * tree node's children after an insert.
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
using DalteRia.UDA;

namespace misavia
{
	public sealed class frmRepEditorChildSystem : frmRepEditorChild
	{
		#region Windows Form self & Designer
		public frmRepEditorChildSystem()
			: base()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Passes the "SYSTEM" key, the RE_SYSTEM child type and the text resource name to the base
		/// class. The base class must have built RowsetTree before the cast to RepSystem; every
		/// later access to the system row goes through m_system.
		/// </summary>
		public frmRepEditorChildSystem(DalteRia.Application app, DalteRia.Framework.Window.Ext.frmBaseSBEditor repEditor, DalteRia.Toolkit.Window.ISelectionBufferUI selectionBufferUI, DalteRia.UDA.frmUserDefAttr frmUserDefAttr, Rowset rsSelectionBuffer)
			: base(app, repEditor, selectionBufferUI, frmUserDefAttr, rsSelectionBuffer, "SYSTEM", frmRepEditorChild.RepEditorChildTypeE.RE_SYSTEM, "txtfrmRepSystem")
		{
			InitializeComponent();
			m_system = (RepSystem)base.RowsetTree;
			InitSystemToolbarv(tbSystem.Buttons);
		}
		/// <summary>
		/// Selects which default component CreateSystemSubComp inserts. CT_NONE matches no case, so
		/// the method then does nothing.
		/// </summary>
		private enum CompTypeE
		{
			CT_NONE,CT_SECTION,CT_MODULE
		}
		/// <summary>
		/// These names serve as ButtonItem names, command-holder keys and text-translator keys at
		/// once. PostInitV adds them and Dispose removes them, so a rename must stay consistent in
		/// both places.
		/// </summary>
		private const string EXPORT_SYSTEM = "miExportSystem";
		private const string IMPORT_SYSTEM = "miImportSystem";
		private const string IMPORT_SECTION = "miImportSection";
		private const string CHECK_INTEGR = "miCheckIntegr";
		private const string NEW_SECTION = "miNewSection";
		private const string COMPARE_SYSTEM = "miCompareSystem";
		private const string GEN_UREP = "miURepGen";

		/// <summary>
		/// Typed view of base.RowsetTree that is set in the parameterised constructor. The methods
		/// that use it assume that constructor ran.
		/// </summary>
		private RepSystem m_system = null;

		#region m_miDupSystem Menu item
		/// <summary>
		/// Context-menu entry for duplicating the system. PostInitV captures it by index, and
		/// AfterOpenV disables it.
		/// </summary>
		private MenuItem m_miDupSystem = null;
		#endregion

		#region New Create Menu Item and Buttons
		/// <summary>
		/// Tools and File entries of the host's main menu bar, looked up by name in PostInitV.
		/// Dispose uses them to take this pane's items back out.
		/// </summary>
		private DevComponents.DotNetBar.ButtonItem m_biTools = null;		
		private System.Windows.Forms.Button btnURepGen;
		#endregion

		#region file menu
		private ButtonItem m_biFile = null;
		#endregion

		private System.Windows.Forms.TabPage tabPageDef;
		private System.Windows.Forms.TabPage tabPageNotes;

		private DalteRiaField fldSYSTDESC;
		private DalteRiaStat staLASTMODIFDATE;
		private DalteRiaField fldLASTMODIFDATE;
		private DalteRiaStat staSYSTMODIF;
		private DalteRiaStat staSYSTLANGUE;
		private DalteRiaField fldSYSTLANGUE;
		private DalteRiaStat staCREATIONDATE;
		private DalteRiaField fldSYSTMODIF;
		private DalteRiaField fldAPPSYSTNAMECASE;
		private DalteRiaField fldCREATIONDATE;
		private DalteRiaStat staSYSTDESC;
		private DalteRiaStat staAPPSYSTNAMECASE;
		private DalteRiaField fldSYSTNOTES;
		private System.Windows.Forms.TabControl tabSystem;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private RowsetTreeDefNodeToolbar tbSystem;
		private Button btnSecurity;
		private Button btnExport;
		private Button btnImport;
		private Button btnVerify;
		private Button btnCompare;
		private GroupBox groupBox1;
		private DalteRia.Toolkit.Window.IndicatorFieldFilled indicatorFldModNotes;

		#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool bDisposing)
		{
			// Cleanup runs only when m_repEditor is set, which happens in the parameterised
			// constructor. Unregistering the commands keeps the shared host menus and command
			// holder from calling handlers on a disposed pane. SECURITY is removed from the
			// command holder here, but no menu item by that name is removed, because PostInitV
			// added it only to the context menu.
			if (bDisposing)
			{
				if (m_repEditor != null)
				{
					m_biFile.SubItems.Remove(NEW_SECTION);

					m_biTools.SubItems.Remove(EXPORT_SYSTEM);
					m_biTools.SubItems.Remove(IMPORT_SYSTEM);
					m_biTools.SubItems.Remove(IMPORT_SECTION);
					m_biTools.SubItems.Remove(GEN_UREP);
					m_biTools.SubItems.Remove(CHECK_INTEGR);
					m_biTools.SubItems.Remove(COMPARE_SYSTEM);

					m_repEditor.m_cmdHolder.RemoveCmd(NEW_SECTION);
					m_repEditor.m_cmdHolder.RemoveCmd(EXPORT_SYSTEM);
					m_repEditor.m_cmdHolder.RemoveCmd(IMPORT_SYSTEM);
					m_repEditor.m_cmdHolder.RemoveCmd(IMPORT_SECTION);
					m_repEditor.m_cmdHolder.RemoveCmd(GEN_UREP);
					m_repEditor.m_cmdHolder.RemoveCmd(CHECK_INTEGR);
					m_repEditor.m_cmdHolder.RemoveCmd(SECURITY);
					m_repEditor.m_cmdHolder.RemoveCmd(COMPARE_SYSTEM);
				}
				
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(bDisposing);
		}
		
		#region Studio Methods
		/// <summary>
		/// Upper-cased form of the case-sensitive system name. It is passed as the key to the
		/// data-connection and generator calls, while the tooltip in OnFldChange uses the
		/// mixed-case form.
		/// </summary>
		private string SystemName
		{
			get				
			{
				return this.m_system.rsSystem.SystemNameCase.ToUpper();				
			}
		}
		
		/// <summary>
		/// Init new object added.
		/// </summary>
		public override void PostInitV()
		{
			// The base call must run first because it sets up m_barMainMenu, m_ctxMenu and the
			// command holder used below.
			base.PostInitV();

			m_biFile = (ButtonItem)m_barMainMenu.Items["miFile"];
			m_biTools = (ButtonItem)m_barMainMenu.Items["miTools"];
			
			// The item is captured by position before the New Section entry is inserted at index
			// 1. After that insert the same item sits at index 3, so moving this line lower would
			// capture a different entry.
			m_miDupSystem = m_ctxMenu.MenuItems[2];
			
			//-------------------------------------------------------------
			ButtonItem btnNewSection = new ButtonItem(NEW_SECTION, m_txtTranslator.GetItemText(NEW_SECTION, "Text"));
			// Insert at index 1 places New Section directly after the first File entry instead of
			// at the end.
			m_biFile.SubItems.Add(btnNewSection, 1);

			ButtonItem btnExport = new ButtonItem(EXPORT_SYSTEM, m_txtTranslator.GetItemText(EXPORT_SYSTEM, "Text"));
			btnExport.BeginGroup = true;
			ButtonItem btnImport = new ButtonItem(IMPORT_SYSTEM, m_txtTranslator.GetItemText(IMPORT_SYSTEM, "Text"));
			ButtonItem btnImportSection = new ButtonItem(IMPORT_SECTION, m_txtTranslator.GetItemText(IMPORT_SECTION, "Text"));

			ButtonItem btnNewURep = new ButtonItem(GEN_UREP, m_txtTranslator.GetItemText(GEN_UREP, "Text"));
			btnNewURep.ImageIndex = 58;
			btnNewURep.BeginGroup = true;

			ButtonItem btnCheckIntegr = new ButtonItem(CHECK_INTEGR, m_txtTranslator.GetItemText(CHECK_INTEGR, "Text"));
			btnCheckIntegr.ImageIndex = 53;
			btnCheckIntegr.BeginGroup = true;

			ButtonItem btnCompareSystem = new ButtonItem(COMPARE_SYSTEM, m_txtTranslator.GetItemText(COMPARE_SYSTEM, "Text"));
			btnCompareSystem.ImageIndex = 56;
			btnCompareSystem.BeginGroup = true;

			//Add import/export buttons to tools menu
			m_biTools.SubItems.AddRange(new BaseItem[] { btnExport, btnImport, btnImportSection, btnNewURep, btnCheckIntegr, btnCompareSystem });

			// The context-menu items reuse the translated text of their ButtonItem counterparts,
			// so both surfaces show the same label.
			MenuItem menuItemNewSection       = new MenuItem(btnNewSection.Text);
			m_ctxMenu.MenuItems.Add(1, menuItemNewSection);
			MenuItem menuItemExportSystem     = new MenuItem(btnExport.Text);
			MenuItem menuItemImportSystem     = new MenuItem(btnImport.Text);
			MenuItem menuItemImportSection    = new MenuItem(btnImportSection.Text);
			MenuItem menuItemCheckIntegr      = new MenuItem(btnCheckIntegr.Text);
			MenuItem menuItemCompareSystem    = new MenuItem(btnCompareSystem.Text);
			MenuItem menuItemSeparator1       = new MenuItem("-");
			MenuItem menuItemSeparator2       = new MenuItem("-");
			MenuItem menuItemSeparator3       = new MenuItem("-");
			MenuItem menuItemSeparator4       = new MenuItem("-");
			MenuItem menuItemSystemSecurity   = new MenuItem(m_txtTranslator.GetItemText(SECURITY, "Text"));
			ButtonItem btnCopyFrom            = m_biTools.SubItems[CMD_COPY_FROM] as ButtonItem;
			MenuItem menuItemCopyFromSys      = m_ctxMenu.MenuItems[CMD_COPY_FROM];
			
			//Copy From is disabled.
			btnCopyFrom.Enabled   = false;
			// The context-menu copy mirrors the button's disabled state so that Copy From is
			// unavailable from both places.
			menuItemCopyFromSys.Enabled = btnCopyFrom.Enabled;			

			m_ctxMenu.MenuItems.AddRange(new MenuItem[] { 
                menuItemSeparator1, 
				menuItemExportSystem, 
				menuItemImportSystem, 
				menuItemImportSection,
				menuItemSeparator2,
				menuItemCheckIntegr,
				menuItemSeparator3,
				menuItemSystemSecurity,
                menuItemSeparator4,
				menuItemCompareSystem
				}); 

		  // New Section starts enabled only when the host is a frmMultiRepEditor. CmdNewSection
		  // casts to that type, and EnforceSecurity applies the same test again.
		  m_repEditor.m_cmdHolder.AddCmd(NEW_SECTION, 
										new CmdHolder.OnCommand(this.CmdNewSection), 
										(m_repEditor is frmMultiRepEditor) ? CmdHolder.CmdStateE.Enabled : CmdHolder.CmdStateE.Disabled);
		  m_repEditor.m_cmdHolder.AddCmd(EXPORT_SYSTEM, 
										new CmdHolder.OnCommand(this.CmdExportSystem), 
										CmdHolder.CmdStateE.Enabled);
		  m_repEditor.m_cmdHolder.AddCmd(IMPORT_SYSTEM, 
										new CmdHolder.OnCommand(this.CmdImportSystem), 
										CmdHolder.CmdStateE.Enabled);
		  m_repEditor.m_cmdHolder.AddCmd(IMPORT_SECTION,
										new CmdHolder.OnCommand(this.CmdImportSection),
										CmdHolder.CmdStateE.Enabled);
		  m_repEditor.m_cmdHolder.AddCmd(GEN_UREP, 
										new CmdHolder.OnCommand(this.CmdGenURep), 
										CmdHolder.CmdStateE.Enabled);
		  m_repEditor.m_cmdHolder.AddCmd(CHECK_INTEGR, 
										new CmdHolder.OnCommand(this.CmdCheckIntegrity), 
										CmdHolder.CmdStateE.Enabled);
		  m_repEditor.m_cmdHolder.AddCmd(COMPARE_SYSTEM, 
										new CmdHolder.OnCommand(this.CmdCompareSystem), 
										CmdHolder.CmdStateE.Enabled);
		  m_repEditor.m_cmdHolder.AddCmd(SECURITY, 
										new CmdHolder.OnCommand(this.CmdSecurity), 
										CmdHolder.CmdStateE.Enabled);

		  // Each trigger links one command key to every UI element that fires it: the Tools
		  // ButtonItem, the context-menu item and, where one exists, a button in groupBox1.
		  // Enabling or disabling the command affects all of them together. Import Section has no
		  // groupBox button, and Security has no Tools entry.
		  m_repEditor.m_cmdHolder.AddTrigger(null, 
											btnNewSection.Name, 
											btnNewSection, 
											menuItemNewSection);
		  m_repEditor.m_cmdHolder.AddTrigger(null,
											EXPORT_SYSTEM,
											btnExport,
											menuItemExportSystem,
									        this.btnExport);
		  m_repEditor.m_cmdHolder.AddTrigger(null,
											IMPORT_SYSTEM,
											btnImport,
											menuItemImportSystem,
									        this.btnImport);
		  m_repEditor.m_cmdHolder.AddTrigger(null,
											IMPORT_SECTION,
											btnImportSection,
											menuItemImportSection);
		  m_repEditor.m_cmdHolder.AddTrigger(null,
										    GEN_UREP,
											btnNewURep,
											btnURepGen);
		  m_repEditor.m_cmdHolder.AddTrigger(null,
											CHECK_INTEGR,
											btnCheckIntegr,
											menuItemCheckIntegr,
									        btnVerify);
		  m_repEditor.m_cmdHolder.AddTrigger(null,
											COMPARE_SYSTEM,
											btnCompareSystem,
											menuItemCompareSystem,
									        btnCompare);
		  m_repEditor.m_cmdHolder.AddTrigger(null,
											SECURITY,
											menuItemSystemSecurity,
											btnSecurity);

		  //Complement to Edit menu
		  m_repEditor.m_cmdHolder.SetCmdState(SET_FILTER, CmdHolder.CmdStateE.Enabled);
		  m_repEditor.m_cmdHolder.SetCmdState(RESET_FILTER, CmdHolder.CmdStateE.Enabled);
		}
		/// <summary>
		/// Shows the primary-key dialog for a new system, owned by the editor window. Only when the
		/// user confirms does it set the default of SYSTLANGUE from the application language. The
		/// language code is used one-based, so code 1 selects choice index 0 and code 2 selects
		/// index 1. Refresh is called so the field shows the new default.
		/// </summary>
		public override bool AskForPrimaryKeyB(Rowset rs)
		{
			bool bOK = false;
			using(frmRepEditorChildSystemPK rsSystemDlg = new frmRepEditorChildSystemPK(rs))
			{
				bOK = (rsSystemDlg.ShowDialog(m_repEditor) == DialogResult.OK);
			}
			
			
			if (bOK)
			{
				string languageCode;
				int lRepLanguage = (int)m_app.DataConnection.Application.LanguageCode;
				languageCode = fldSYSTLANGUE.FieldDef.ChoiceList.GetCode(lRepLanguage - 1); 
				fldSYSTLANGUE.FieldDef.DefaultValue = languageCode;
				fldSYSTLANGUE.FieldDef.Refresh();
			}
			return bOK;
		}

		/// <summary>
		/// Exécute le traitement postérieur à l'ouverture du conteneur.
		/// </summary>
		/// <param name="eMode">Le mode d'ouverture du conteneur.</param>
		public override void AfterOpenV(OpenItemModeE eMode)
		{
			// In Edit mode the case-sensitive name field is made consistent with APPSYSTNAME. In
			// New and Copy modes it is copied from the APPSYSTNAMECASE value held in the
			// selection-buffer rowset. The Duplicate entries are disabled in every mode, and the
			// base class runs last.
			switch (eMode)
			{
				case OpenItemModeE.Edit:
				{
					RepSystem  repSystem = m_system;

					//Mettre le nom de l'application en case-sensitive
					SCUtil.EnsureCaseSensitiveName(repSystem.rsSystem.fldAPPSYSTNAMECASE, 
													repSystem.rsSystem.fldAPPSYSTNAME);
					
					break;
				}
				case OpenItemModeE.New:
				case OpenItemModeE.Copy:
				{
					//Case One: We've selected our NewRow from a PK Form ...
					FieldDef fld = this.SelectionBufferRowset.RowsetDef.FieldDefs["APPSYSTNAMECASE"];
					fldAPPSYSTNAMECASE.FieldDef.Value = fld.Value;
					break;
				}
				default:			
					break;
			}
			
			//Disable Duplicate item
			m_biFile.SubItems["ItemDup"].Enabled = false;
			m_miDupSystem.Enabled= false;
			
			base.AfterOpenV(eMode);
		}
		
		
		protected override void EnforceSecurity()
		{
			base.EnforceSecurity();
			
			// A row count of zero means no system row is loaded yet. In that case every per-system
			// right below is denied, whatever the security object says.
			bool bTreeCreated = (m_system.rsSystem.LineCount > 0);
			
			sdProtec.Security securityRef = this.StudioSecurity;
			CmdHolder cmdSysSave = m_repEditor.m_cmdHolder;
			string currentSystemName = this.CurrentSystemName;
				
			if (bTreeCreated && securityRef.CanAdminSys(currentSystemName))
				cmdSysSave.SetCmdState(SECURITY, CmdHolder.CmdStateE.Enabled);
			else
				cmdSysSave.SetCmdState(SECURITY, CmdHolder.CmdStateE.Disabled);

			if (bTreeCreated && securityRef.CanExportSys(currentSystemName))
				cmdSysSave.SetCmdState(EXPORT_SYSTEM, CmdHolder.CmdStateE.Enabled);
			else
				cmdSysSave.SetCmdState(EXPORT_SYSTEM, CmdHolder.CmdStateE.Disabled);

			// Even with delete rights, the system named "$SYSTEM" gets sdAllow.No. Any other
			// system gets sdAllow.Default.
			if (bTreeCreated && securityRef.CanDeleteSys(currentSystemName))
				this.RowsetTreeDefFramework.AllowDelete = (CurrentSystemName!="$SYSTEM") ? sdAllow.Default : sdAllow.No;
			else
				this.RowsetTreeDefFramework.AllowDelete = sdAllow.No;

			// Creating a system does not depend on bTreeCreated or on the current name, only on
			// the global create right.
			if (securityRef.CanCreateSys())
				this.RowsetTreeDefFramework.AllowInsert = sdAllow.Default;
			else
				this.RowsetTreeDefFramework.AllowInsert = sdAllow.No;

			// New Section needs three things together: an existing row, the right to create
			// sections for this system, and a multi-repository host (CmdNewSection depends on that
			// host type).
			if (bTreeCreated && securityRef.CanCreateSect(currentSystemName) && m_repEditor is frmMultiRepEditor)
				cmdSysSave.SetCmdState(NEW_SECTION, CmdHolder.CmdStateE.Enabled);
			else
				cmdSysSave.SetCmdState(NEW_SECTION, CmdHolder.CmdStateE.Disabled);

			// Editing is allowed only when the row exists and the user may update this system.
			// SetReadOnlyState then also switches Compare and Check Integrity to match.
			SetReadOnlyState(bTreeCreated && securityRef.CanUpdateSys(currentSystemName));
		}

		/// <summary>
		/// The bEnabled flag controls four things at once: update permission, the Compare command,
		/// the Check Integrity command, and whether the field configuration ignores this rowset
		/// definition. The last one receives the inverse of bEnabled.
		/// </summary>
		protected override void SetReadOnlyState(bool bEnabled)
		{
			base.SetReadOnlyState(bEnabled);

			this.RowsetTreeDefFramework.AllowUpdate = (bEnabled) ? sdAllow.Yes : sdAllow.No;							
			m_repEditor.m_cmdHolder.SetCmdState(COMPARE_SYSTEM, (bEnabled) ? CmdHolder.CmdStateE.Enabled : CmdHolder.CmdStateE.Disabled);

			m_repEditor.m_cmdHolder.SetCmdState(CHECK_INTEGR, (bEnabled) ? CmdHolder.CmdStateE.Enabled : CmdHolder.CmdStateE.Disabled);
			
			this.EditorFieldConfiguration.IgnoreRowsetDefs(!bEnabled, this.RowsetTreeDefFramework.Rowset.RowsetDef);
		}
		
		
		/// <summary>
		/// The dialog opens only after CloseRow succeeds. The global window handle is cleared while
		/// the generator dialog is open and restored in finally, so the saved handle comes back
		/// even if the dialog throws.
		/// </summary>
		private void CmdGenURep()
		{
			if (CloseRow())
			{
				IntPtr hEditor = SCStudioHelper.GetGodWndH();
				try
				{
					SCStudioHelper.SetGodWndV(IntPtr.Zero);
					using(misavia.MicroRepGenerator.frmGenMicroRep frmGenURep = new misavia.MicroRepGenerator.frmGenMicroRep(m_app, frmMain.SQLDesignMode, this.SystemName))
					{						
						frmGenURep.ShowDialog(m_repEditor);
					}
				}
				finally
				{
					SCStudioHelper.SetGodWndV(hEditor);
				}
			}
		}
	
		/// <summary>
		/// When a results window of that type is already open, it is brought to the front and no
		/// new check starts. Otherwise the check runs only if EnsureSavedState returns true, and
		/// the checker object is disposed when it returns.
		/// </summary>
		public void CmdCheckIntegrity()
		{
			if (!SCUtil.BringToFrontWindow(m_repEditor, typeof(misavia.IntegrityTool.frmIntegrityResults)))
			{
				if (EnsureSavedState())
				{
                    using(misavia.IntegrityTool.IntegrityCheck env = new misavia.IntegrityTool.IntegrityCheck(m_repEditor, m_app, this.SystemName))
					{
						env.LaunchIntegrityCheck();
					} 
				}
			}
		}
		/// <summary>
		/// Handler for Compare products command
		/// </summary>
		public void CmdCompareSystem()
		{
			// The delta view opens only after EnsureSavedState returns true. It is given the
			// connection, the user and the current system name, with the other filters empty or
			// null.
			if (EnsureSavedState())
			{
				misavia.Delta.DeltaFormsManager.ShowDelta(m_repEditor, m_app.ConnectionName, m_app.UserName,
														  "", CurrentSystemName, null, null, null, frmMain.SQLDesignMode);
			}
		}
		
		public override void InitV()
		{
			base.InitV ();

			// Binds the pane's toolbar to the base framework's node handler. The cast assumes
			// RowsetTreeDefFramework is a RowsetTreeDefNodeHandler, and this must run after
			// base.InitV.
			this.tbSystem.RowsetTreeDefNodeHandler = (RowsetTreeDefNodeHandler)base.RowsetTreeDefFramework;
		}

		/// <summary>
		/// Execution des commandes de la toolbar Delete
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected override void OnBeforeExecuteCmd(object sender, RowsetTreeDefNodeHandler.ExecuteCmdEventArgs e)
		{
			// Delete is handled entirely here and is never passed to the base class. For a row
			// that is not Created, the system is deleted in the database without a commit. A
			// return of 0 marks the row as Created; any other return cancels the command. A row
			// already in Created state, or a null m_system, lets the command go ahead with no
			// database call.
			sdToolbarCmd cmdDelete = sdToolbarCmd.Delete;
			if (e.Cmd == cmdDelete)
			{
				if (m_system != null)
				{
					if (m_system.rsSystem.LineState != LineState.Created)
					{
						if (m_app.DataConnection.DeleteSystem(SystemName, Commit.No, Rep.Yes) == 0)
						{
							m_system.rsSystem.LineState = LineState.Created;
						}
						else
							e.Cancel = true;
					}
				}
			}
			else
			{
				base.OnBeforeExecuteCmd(sender, e);
			}
		}

		/// <summary>
		/// Builds chain-menu rows for a new system, one text row per selected language, and writes
		/// them with a single UpdateToDb. SYSTLANGUE is read as a bit mask over the LANGUAGES
		/// choice list, where bit i selects choice i. For example, a value of 5 (binary 101) keeps
		/// choices 0 and 2.
		/// </summary>
		private void CreateChainMenu()
		{
			RowsetTree rsTemp = null;
			RowsetTreeDef rstdTemp = null;
			int iTemp = 0;
			int iDel = 0;
			string szTemp;
			ChoiceList choice = m_app.CreateChoiceList(ChoiceType.External);
			ChoiceList choiceToAdd = m_app.CreateChoiceList(ChoiceType.External);
			
			choice.List = m_app.GetAtomText("LANGUAGES", AtomType.Choice);
			//take only language selected
			for (iTemp = 0; iTemp < choice.Count; iTemp++)
			{
				if ((SCUtil.ConvertToInt(fldSYSTLANGUE.FieldDef.Value) & (int)Math.Pow(2, iTemp)) > 0)
				{
					choiceToAdd.AddChoice(choice.GetValue(iTemp), choice.GetCode(iTemp), choice.GetDesc(iTemp), -1);
				}
			}
						
			//create chaining structure menu
			rstdTemp = m_app.RowsetTreeDefs["CHAINING"];
			if (rstdTemp != null)
			{
				rsTemp = rstdTemp.RowsetTrees.Add();
				try
				{
					rstdTemp.BuildSqlCommand(true);
					// The hook entry in the "$SYSTEM" menu is placed 10 after the last existing
					// position. If the last position is 40, the new entry goes at 50.
					iDel = SCUtil.GetLastMenuPosI(m_app.DataConnection, "$SYSTEM", "MENU");
					iTemp = SCUtil.AddChainMenuItemI(rsTemp, "$SYSTEM", "MENU", SystemName, "$ROOT.", iDel + 10, "~" + SystemName + ",MENU");
					choice.List = m_app.GetAtomText("MAIN_MENU_HOOK", AtomType.Choice);
					// Each hook text is taken by the language choice's value minus one and
					// formatted with the system name. A language whose value is 2 uses description
					// index 1. iTemp holds the item id returned by AddChainMenuItemI, and the text
					// rows attach to that id.
					for (iDel = 0; iDel < choiceToAdd.Count; iDel++)
					{    
						szTemp = (m_app.Tool.FormatMessage(choice.GetDesc(SCUtil.ConvertToInt(choiceToAdd.GetValue(iDel)) - 1), new string[] { SystemName }));
						SCUtil.AddChainMenuItemTxtI(rsTemp, iTemp, SCUtil.ConvertToInt(choiceToAdd.GetValue(iDel)), szTemp);
					}
					// The system's own menu gets four entries at positions 5, 10, 15 and 20: a
					// title, a separator, a back link to "$SYSTEM", then another separator. Each
					// entry gets one text row per selected language.
					iTemp = SCUtil.AddChainMenuItemI(rsTemp, SystemName, "MENU", SystemName, "$ROOT.", 5, "");
					choice.List = m_app.GetAtomText("SYS_MENU_TITLE", AtomType.Choice);
					for (iDel = 0; iDel < choiceToAdd.Count; iDel++)
						SCUtil.AddChainMenuItemTxtI(rsTemp, iTemp, SCUtil.ConvertToInt(choiceToAdd.GetValue(iDel)), m_app.Tool.FormatMessage(choice.GetDesc(SCUtil.ConvertToInt(choiceToAdd.GetValue(iDel)) - 1), new string[] { SystemName }));
					iTemp = SCUtil.AddChainMenuItemI(rsTemp, SystemName, "MENU", SystemName, "$ROOT.", 10, "");
					szTemp = m_app.GetAtomText("MENU_SEPARATOR", AtomType.Choice);
					for (iDel = 0; iDel < choiceToAdd.Count; iDel++)
						SCUtil.AddChainMenuItemTxtI(rsTemp, iTemp, SCUtil.ConvertToInt(choiceToAdd.GetValue(iDel)), szTemp);
					iTemp = SCUtil.AddChainMenuItemI(rsTemp, SystemName, "MENU", SystemName, "$ROOT.", 15, "~$SYSTEM,MENU");
					choice.List = m_app.GetAtomText("SYS_MENU_BACK_HOOK", AtomType.Choice);
					for (iDel = 0; iDel < choiceToAdd.Count; iDel++)
					{
						szTemp = choice.GetDesc(SCUtil.ConvertToInt(choiceToAdd.GetValue(iDel)) - 1);
						SCUtil.AddChainMenuItemTxtI(rsTemp, iTemp, SCUtil.ConvertToInt(choiceToAdd.GetValue(iDel)), szTemp);
					}
					iTemp = SCUtil.AddChainMenuItemI(rsTemp, SystemName, "MENU", SystemName, "$ROOT.", 20, "");
					szTemp = m_app.GetAtomText("MENU_SEPARATOR", AtomType.Choice); ;
					for (iDel = 0; iDel < choiceToAdd.Count; iDel++)
						SCUtil.AddChainMenuItemTxtI(rsTemp, iTemp, SCUtil.ConvertToInt(choiceToAdd.GetValue(iDel)), szTemp);
					// A non-zero result turns into an exception carrying the connection's error
					// message. AfterSaveB catches it and reports failure. The temporary tree is
					// disposed in finally either way.
					if (rsTemp.UpdateToDb(false) != 0)
					{
						throw (new Exception(m_app.DataConnection.ErrorMessage));
					}                 
				}
				finally
				{
					if (rsTemp != null)
						rsTemp.Dispose();
				}
			}
		}

		/// <summary>
		/// Looks up the name and description atoms for the chosen type, formats the name with the
		/// system name, and inserts it through the named SQL command using parameters 1 and 2. A
		/// non-zero execute result throws with the connection's error message.
		/// </summary>
		private void CreateSystemSubComp(CompTypeE eCompType)
		{
			string componentName = null;
			string description = null;
			string sqlCommandName = null;
			DalteRia.SqlCommand sqlCommand=null; 
			bool bCreate = false;

			switch (eCompType)
			{
				case CompTypeE.CT_SECTION:
				{
					componentName = "DEFAULT_SECTION_FULLNAME";
					description = "DEFAULT_SECTION_DESC";
					sqlCommandName = "CREATE_DEFAULT_SECTION";
					bCreate = true;
					break;
				}
				case CompTypeE.CT_MODULE:
				{
					componentName = "DEFAULT_MODULE_FULLNAME";
					description = "DEFAULT_MODULE_DESC";
					sqlCommandName = "CREATE_DEFAULT_MODULE";
					
					bCreate = true;
					break;
				}
			}

			if (bCreate)
			{
				componentName = m_app.Tool.FormatMessage(m_app.GetAtomText(componentName, AtomType.Choice), new string[]{this.SystemName});
				description = m_app.GetAtomText(description, AtomType.Choice);
				sqlCommand = m_app.DataConnection.SqlCommands.Open(m_app.GetAtomText(sqlCommandName, AtomType.Sql));
				using(sqlCommand)
				{
					sqlCommand.SetParameterValue(1, componentName);
					sqlCommand.SetParameterValue(2, description);
					
					if (sqlCommand.Execute() != 0)
						throw new Exception(m_app.DataConnection.ErrorMessage);
				}
			}
		} 
		
		/// <summary>
		/// Appelee avant que le conteneur ne soit sauvegarde.
		/// </summary>
		/// <returns>Renvoi vrai si l'execution se passe bien, faux sinon. Empeche la sauvegarde du conteneur si faux.</returns>
		public override bool BeforeSaveB()
		{
			//Sauver la case sensitive de APPSYSTNAME, juste au cas ou la validation aurait ete ignoree
			SCUtil.EnsureCaseSensitiveName(m_system.rsSystem.fldAPPSYSTNAMECASE, 
											m_system.rsSystem.fldAPPSYSTNAME);
			
			// The case-sensitive name is synced before the base save so that the saved row holds
			// the consistent value.
			bool bOK = base.BeforeSaveB();
			return bOK;
		}
		
		/// <summary>
		/// Appelee apres que le conteneur soit sauvegarde.
		/// </summary>
		/// <returns>Renvoi vrai si l'execution se passe bien, faux sinon. Provoque une erreur si faux.</returns>
		public override bool AfterSaveB()
		{
			// The extra creation steps run only if the base save succeeded and the row is still in
			// Created state, which in this pane means a new system. They run in a fixed order:
			// section, module, chain menu, then the security date stamp. Any exception from them
			// is swallowed and turned into a false result.
			bool bOK = base.AfterSaveB();
			if (bOK)
			{
				if (m_system != null)
				{
					if (m_system.rsSystem.LineState == LineState.Created)
					{
						try
						{
							//composants par defaut ==> section et module
							CreateSystemSubComp(CompTypeE.CT_SECTION);
							CreateSystemSubComp(CompTypeE.CT_MODULE);

							CreateChainMenu();

							// The stamp is written as a sortable local timestamp string in the
							// format yyyy-MM-dd HH:mm:ss.
							m_app.SecurityProfiles.SetSecurityDate(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
								
							bOK = true;
						}
						catch
						{
							bOK = false;
						}
					}
				}
			}
			return bOK;
		}

		/// <summary>
		/// Exécute le traitement postérieur au commit.
		/// </summary>
		/// <param name="eReason"></param>
		public override void AfterCommitV(RowsetState eReason)
		{
			base.AfterCommitV (eReason);

			// eReason is tested as a bit flag, so any reason that includes CommitInsert triggers
			// the reload.
			if (((int)eReason & (int)RowsetState.CommitInsert) != 0)
			{
				//Lors d'un new row, on veut recharger l'arbre
				//do reload tree
				if(m_repEditor is frmMultiRepEditor)
				{
					frmMultiRepEditor frmMulti = m_repEditor as frmMultiRepEditor;
					TreeNodeRowset tn = frmMulti.RepTreeView.SelectedNode as TreeNodeRowset;
					if(tn != null)
					{
						// Each child rowset is re-read with its own select command. The parent is
						// then marked Unchanged, and IsChildrenRead is reset so that ReadChildren
						// actually rebuilds the child nodes instead of keeping the cached ones.
						Rowset rs = tn.Rowset;

						foreach(Rowset r in rs.ChildRowsets)
							r.ReadFromDb(r.RowsetTreeDefNode.SelectSqlCommand);
                            
						rs.LineState = LineState.Unchanged;						
						tn.IsChildrenRead = false;
						tn.ReadChildren();//force reload
					}
				}
			}
		}
		protected override void OnFldAfterValidAns(object sender, FieldEventArgs e)
		{
			if (e.FieldDef == fldSYSTLANGUE.FieldDef)
			{
				// An empty language value adds a Caution error, moves focus back to the field, and
				// flags the event as handled with errors. The base handler still runs afterwards
				// in every case.
				if (e.FieldDef.Value == "")
				{
					string szMessage = m_app.GetAtomText("LANGUAGE_MANDATORY", AtomType.Message);
					m_app.Errors.Add(0, ErrorLevel.Caution, szMessage, fldSYSTLANGUE.Name, ObjType.Field, e.FieldDef);
					fldSYSTLANGUE.Select();
					e.EventState = EventState.HandledNotChanged | EventState.Errors;
				}
			}

			base.OnFldAfterValidAns(sender, e);   
		}
		/// <summary>
		/// The cast with as gives null for any other host type. The command is enabled only for a
		/// multi-repository host in PostInitV and EnforceSecurity.
		/// </summary>
		private void CmdNewSection()
		{
			frmMultiRepEditor editor = this.m_repEditor as frmMultiRepEditor;
			editor.CreateChildItem(m_app.RowsetDefs["TREESECT"]);
		}
		private void CmdExportSystem()
		{
			// Export runs only when the framework has no unsaved changes; otherwise the user is
			// told to complete the record first. A result of 0 or 71 shows no message, and any
			// other code is shown formatted into the error text.
			if (!this.RowsetTreeDefFramework.IsDirtyB())
			{
				int iResult = m_app.DataConnection.ExportSystem(SystemName, "", Rep.Yes);
				if (iResult != 0 && iResult != 71)
					MessageBox.Show(string.Format(m_app.GetAtomText("ERR_IMPORT_SYSTEM", AtomType.Message),iResult), 
									m_app.GetAtomText("txtPrgTitle", AtomType.Choice), 
									MessageBoxButtons.OK);
			}
			else
				MessageBox.Show(m_app.GetAtomText("ERR_COMPLETE_EXPORT_SYSTEM", AtomType.Message), 
								m_app.GetAtomText("txtPrgTitle", AtomType.Choice), 
								MessageBoxButtons.OK);       
		}
		private void CmdImportSystem()
		{
			ImportSystem(m_app, this.m_repEditor, this.RowsetTreeDefFramework);
		}
		/// <summary>
		/// Static so that other panes can call it with their own editor and framework. It works the
		/// same way as export: the import runs only when nothing is unsaved. A result of 0
		/// refreshes the editor, 47 and other codes each show their own message, and 71 shows none.
		/// An AccessViolationException raised by the import is reported with the generic message
		/// instead of propagating.
		/// </summary>
		public static void ImportSystem(DalteRia.Application app, DalteRia.Framework.Window.Ext.frmBaseSBEditor frmRep, DalteRia.Framework.Window.RowsetTreeDefHandlerForSelectionBuffer rstdFwk)
		{
			if (!rstdFwk.IsDirtyB())
			{
				try
				{
					int iResult = app.DataConnection.ImportSystem("", Commit.No, Replace.Import, Rep.Yes);
					switch (iResult)
					{
						case 0:
							frmRep.FormRefresh();
							break;
						case 47:
							MessageBox.Show(app.GetAtomText("ERR_CANNOT_IMPORT_SYSTEM", AtomType.Message),
											app.GetAtomText("txtPrgTitle", AtomType.Choice),
											MessageBoxButtons.OK);
							break;
						case 71:	// error 71 has already been handled
							break;
						default:
							MessageBox.Show(app.GetAtomText("ERR_CANNOT_IMPORT_SYSTEM_GENERIC", AtomType.Message),
											app.GetAtomText("txtPrgTitle", AtomType.Choice),
											MessageBoxButtons.OK);
							break;
					}
				}
				catch (AccessViolationException)
				{
					MessageBox.Show(app.GetAtomText("ERR_CANNOT_IMPORT_SYSTEM_GENERIC", AtomType.Message),
									app.GetAtomText("txtPrgTitle", AtomType.Choice),
									MessageBoxButtons.OK);
				}
			}
			else
				MessageBox.Show(app.GetAtomText("ERR_COMPLETE_IMPORT_SYSTEM", AtomType.Message),
								app.GetAtomText("txtPrgTitle", AtomType.Choice),
								MessageBoxButtons.OK);
		}

		private void CmdImportSection()
		{
			// Delegates to the static import on the section pane, passing this pane's editor and
			// framework.
			frmRepEditorChildSection.ImportSection(m_app, this.m_repEditor, base.RowsetTreeDefFramework);
		}

		/// <summary>
		/// Opens the framework's popup memo editor for the notes field.
		/// </summary>
		private void OnNOTESLinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			fldSYSTNOTES.FieldDef.PopupMemoEditor();
		}
		protected override void OnFldChange(object sender, DalteRia.FieldGenEventArgs e)
		{
			base.OnFldChange (sender, e);
			//displaying Tooltip in the tree node for repeditor
			if(e.FieldDef == fldSYSTDESC.FieldDef && m_repEditor is frmMultiRepEditor)
			{
				frmMultiRepEditor frmMulti = m_repEditor as frmMultiRepEditor;
				TreeNodeRowset tn = frmMulti.RepTreeView.SelectedNode as TreeNodeRowset;
				if(tn != null)
				{
					tn.Tooltip = m_system.rsSystem.SystemNameCase;
					if(!fldSYSTDESC.FieldDef.IsNull)
						tn.Tooltip += " - " + fldSYSTDESC.FieldDef.ExtValue;
				}
			}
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRepEditorChildSystem));
            this.tbSystem = new DalteRia.Framework.Window.RowsetTreeDefNodeToolbar();
            this.tabSystem = new System.Windows.Forms.TabControl();
            this.tabPageDef = new System.Windows.Forms.TabPage();
            this.btnSecurity = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnURepGen = new System.Windows.Forms.Button();
            this.btnVerify = new System.Windows.Forms.Button();
            this.btnCompare = new System.Windows.Forms.Button();
            this.btnExport = new System.Windows.Forms.Button();
            this.btnImport = new System.Windows.Forms.Button();
            this.fldSYSTDESC = new DalteRia.DalteRiaField();
            this.staLASTMODIFDATE = new DalteRia.DalteRiaStat();
            this.fldLASTMODIFDATE = new DalteRia.DalteRiaField();
            this.staSYSTMODIF = new DalteRia.DalteRiaStat();
            this.staSYSTLANGUE = new DalteRia.DalteRiaStat();
            this.fldSYSTLANGUE = new DalteRia.DalteRiaField();
            this.staCREATIONDATE = new DalteRia.DalteRiaStat();
            this.fldSYSTMODIF = new DalteRia.DalteRiaField();
            this.fldAPPSYSTNAMECASE = new DalteRia.DalteRiaField();
            this.fldCREATIONDATE = new DalteRia.DalteRiaField();
            this.staSYSTDESC = new DalteRia.DalteRiaStat();
            this.staAPPSYSTNAMECASE = new DalteRia.DalteRiaStat();
            this.tabPageNotes = new System.Windows.Forms.TabPage();
            this.fldSYSTNOTES = new DalteRia.DalteRiaField();
            this.indicatorFldModNotes = new DalteRia.Toolkit.Window.IndicatorFieldFilled(this.components);
            this.panelMain.SuspendLayout();
            this.tabSystem.SuspendLayout();
            this.tabPageDef.SuspendLayout();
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
            this.panelMain.Controls.Add(this.tabSystem);
            this.panelMain.Controls.Add(this.tbSystem);
            this.panelMain.Size = new System.Drawing.Size(856, 606);
            this.panelMain.TabIndex = 2;
            // 
            // tbSystem
            // 
            this.tbSystem.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.tbSystem.AutoSize = false;
            this.tbSystem.DropDownArrows = true;
            this.tbSystem.Location = new System.Drawing.Point(0, 0);
            this.tbSystem.Name = "tbSystem";
            this.tbSystem.RowsetTreeDefNodeHandler = null;
            this.tbSystem.ShowToolTips = true;
            this.tbSystem.Size = new System.Drawing.Size(856, 24);
            this.tbSystem.TabIndex = 40;
            this.tbSystem.TextAlign = System.Windows.Forms.ToolBarTextAlign.Right;
            this.tbSystem.ToolBarButtonSize = DalteRia.Framework.Window.RowsetTreeDefNodeToolbar.ToolBarSize.Small;
            // 
            // tabSystem
            // 
            this.tabSystem.Controls.Add(this.tabPageDef);
            this.tabSystem.Controls.Add(this.tabPageNotes);
            this.tabSystem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabSystem.ImageList = this.images;
            this.tabSystem.ItemSize = new System.Drawing.Size(0, 18);
            this.tabSystem.Location = new System.Drawing.Point(0, 24);
            this.tabSystem.Name = "tabSystem";
            this.tabSystem.SelectedIndex = 0;
            this.tabSystem.Size = new System.Drawing.Size(856, 582);
            this.tabSystem.TabIndex = 41;
            // 
            // tabPageDef
            // 
            this.tabPageDef.AutoScroll = true;
            this.tabPageDef.Controls.Add(this.groupBox1);
            this.tabPageDef.Controls.Add(this.fldSYSTDESC);
            this.tabPageDef.Controls.Add(this.staLASTMODIFDATE);
            this.tabPageDef.Controls.Add(this.fldLASTMODIFDATE);
            this.tabPageDef.Controls.Add(this.staSYSTMODIF);
            this.tabPageDef.Controls.Add(this.staSYSTLANGUE);
            this.tabPageDef.Controls.Add(this.fldSYSTLANGUE);
            this.tabPageDef.Controls.Add(this.staCREATIONDATE);
            this.tabPageDef.Controls.Add(this.fldSYSTMODIF);
            this.tabPageDef.Controls.Add(this.fldAPPSYSTNAMECASE);
            this.tabPageDef.Controls.Add(this.fldCREATIONDATE);
            this.tabPageDef.Controls.Add(this.staSYSTDESC);
            this.tabPageDef.Controls.Add(this.staAPPSYSTNAMECASE);
            this.tabPageDef.ImageIndex = 0;
            this.tabPageDef.Location = new System.Drawing.Point(4, 22);
            this.tabPageDef.Name = "tabPageDef";
            this.tabPageDef.Size = new System.Drawing.Size(848, 556);
            this.tabPageDef.TabIndex = 0;
            this.tabPageDef.Text = "Definition";
            // 
            // btnSecurity
            // 
            this.btnSecurity.Image = ((System.Drawing.Image)(resources.GetObject("btnSecurity.Image")));
            this.btnSecurity.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSecurity.Location = new System.Drawing.Point(7, 158);
            this.btnSecurity.Name = "btnSecurity";
            this.btnSecurity.Size = new System.Drawing.Size(223, 23);
            this.btnSecurity.TabIndex = 5;
            this.btnSecurity.Text = "Security...";
            this.btnSecurity.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnURepGen);
            this.groupBox1.Controls.Add(this.btnCompare);
            this.groupBox1.Controls.Add(this.btnSecurity);
            this.groupBox1.Controls.Add(this.btnVerify);
            this.groupBox1.Controls.Add(this.btnExport);
            this.groupBox1.Controls.Add(this.btnImport);
            this.groupBox1.Location = new System.Drawing.Point(109, 238);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(236, 187);
            this.groupBox1.TabIndex = 56;
            this.groupBox1.TabStop = false;
            // 
            // btnURepGen
            // 
            this.btnURepGen.Image = ((System.Drawing.Image)(resources.GetObject("btnURepGen.Image")));
            this.btnURepGen.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnURepGen.Location = new System.Drawing.Point(6, 13);
            this.btnURepGen.Name = "btnURepGen";
            this.btnURepGen.Size = new System.Drawing.Size(224, 23);
            this.btnURepGen.TabIndex = 0;
            this.btnURepGen.Text = "Generation micro-repository...";
            this.btnURepGen.UseVisualStyleBackColor = true;
            // 
            // btnVerify
            // 
            this.btnVerify.Image = ((System.Drawing.Image)(resources.GetObject("btnVerify.Image")));
            this.btnVerify.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnVerify.Location = new System.Drawing.Point(6, 71);
            this.btnVerify.Name = "btnVerify";
            this.btnVerify.Size = new System.Drawing.Size(224, 23);
            this.btnVerify.TabIndex = 2;
            this.btnVerify.Text = "Verify System Integrity...";
            this.btnVerify.UseVisualStyleBackColor = true;
            // 
            // btnExport
            // 
            this.btnExport.Image = ((System.Drawing.Image)(resources.GetObject("btnExport.Image")));
            this.btnExport.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExport.Location = new System.Drawing.Point(6, 129);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(224, 23);
            this.btnExport.TabIndex = 4;
            this.btnExport.Text = "Export System...";
            this.btnExport.UseVisualStyleBackColor = true;
            // 
            // btnCompare
            // 
            this.btnCompare.Image = ((System.Drawing.Image)(resources.GetObject("btnCompare.Image")));
            this.btnCompare.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCompare.Location = new System.Drawing.Point(6, 42);
            this.btnCompare.Name = "btnCompare";
            this.btnCompare.Size = new System.Drawing.Size(224, 23);
            this.btnCompare.TabIndex = 1;
            this.btnCompare.Text = "Compare System...";
            this.btnCompare.UseVisualStyleBackColor = true;
            // 
            // btnImport
            // 
            this.btnImport.Image = ((System.Drawing.Image)(resources.GetObject("btnImport.Image")));
            this.btnImport.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnImport.Location = new System.Drawing.Point(7, 100);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(223, 23);
            this.btnImport.TabIndex = 3;
            this.btnImport.Text = "Import System...";
            this.btnImport.UseVisualStyleBackColor = true;
            // 
            // fldSYSTDESC
            // 
            this.fldSYSTDESC.BackColor = System.Drawing.SystemColors.Window;
            this.fldSYSTDESC.DropDownWidth = 500;
            this.fldSYSTDESC.FieldName = "SYSTDESC";
            this.fldSYSTDESC.Location = new System.Drawing.Point(109, 61);
            this.fldSYSTDESC.Name = "fldSYSTDESC";
            this.fldSYSTDESC.RowsetName = "SYSTSYST";
            this.fldSYSTDESC.Size = new System.Drawing.Size(500, 22);
            this.fldSYSTDESC.TabIndex = 39;
            // 
            // staLASTMODIFDATE
            // 
            this.staLASTMODIFDATE.AtomType = DalteRia.AtomType.None;
            this.staLASTMODIFDATE.ControlType = DalteRia.CtlType.Combo;
            this.staLASTMODIFDATE.FieldName = "LASTMODIFDATE";
            this.staLASTMODIFDATE.Location = new System.Drawing.Point(8, 210);
            this.staLASTMODIFDATE.Name = "staLASTMODIFDATE";
            this.staLASTMODIFDATE.Prefix = false;
            this.staLASTMODIFDATE.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.Mandatory;
            this.staLASTMODIFDATE.RowsetName = "SYSTSYST";
            this.staLASTMODIFDATE.Size = new System.Drawing.Size(78, 16);
            this.staLASTMODIFDATE.TabIndex = 47;
            this.staLASTMODIFDATE.TabStop = false;
            this.staLASTMODIFDATE.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // fldLASTMODIFDATE
            // 
            this.fldLASTMODIFDATE.BackColor = System.Drawing.SystemColors.Window;
            this.fldLASTMODIFDATE.DropDownWidth = 128;
            this.fldLASTMODIFDATE.FieldName = "LASTMODIFDATE";
            this.fldLASTMODIFDATE.Location = new System.Drawing.Point(109, 210);
            this.fldLASTMODIFDATE.Name = "fldLASTMODIFDATE";
            this.fldLASTMODIFDATE.RowsetName = "SYSTSYST";
            this.fldLASTMODIFDATE.Size = new System.Drawing.Size(128, 22);
            this.fldLASTMODIFDATE.TabIndex = 48;
            this.fldLASTMODIFDATE.TabStop = false;
            // 
            // staSYSTMODIF
            // 
            this.staSYSTMODIF.AtomType = DalteRia.AtomType.None;
            this.staSYSTMODIF.ControlType = DalteRia.CtlType.Combo;
            this.staSYSTMODIF.FieldName = "SYSTMODIF";
            this.staSYSTMODIF.Location = new System.Drawing.Point(338, 210);
            this.staSYSTMODIF.Name = "staSYSTMODIF";
            this.staSYSTMODIF.Prefix = false;
            this.staSYSTMODIF.RowsetName = "SYSTSYST";
            this.staSYSTMODIF.Size = new System.Drawing.Size(128, 16);
            this.staSYSTMODIF.TabIndex = 49;
            this.staSYSTMODIF.TabStop = false;
            this.staSYSTMODIF.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // staSYSTLANGUE
            // 
            this.staSYSTLANGUE.AtomType = DalteRia.AtomType.None;
            this.staSYSTLANGUE.ControlType = DalteRia.CtlType.Combo;
            this.staSYSTLANGUE.FieldName = "SYSTLANGUE";
            this.staSYSTLANGUE.Location = new System.Drawing.Point(8, 90);
            this.staSYSTLANGUE.Name = "staSYSTLANGUE";
            this.staSYSTLANGUE.Prefix = false;
            this.staSYSTLANGUE.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.Mandatory;
            this.staSYSTLANGUE.RowsetName = "SYSTSYST";
            this.staSYSTLANGUE.Size = new System.Drawing.Size(78, 16);
            this.staSYSTLANGUE.TabIndex = 44;
            this.staSYSTLANGUE.TabStop = false;
            this.staSYSTLANGUE.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // fldSYSTLANGUE
            // 
            this.fldSYSTLANGUE.BackColor = System.Drawing.Color.Transparent;
            this.fldSYSTLANGUE.DropDownWidth = 259;
            this.fldSYSTLANGUE.FieldName = "SYSTLANGUE";
            this.fldSYSTLANGUE.Location = new System.Drawing.Point(109, 90);
            this.fldSYSTLANGUE.Name = "fldSYSTLANGUE";
            this.fldSYSTLANGUE.Placement = DalteRia.Placement.Right;
            this.fldSYSTLANGUE.RowsetName = "SYSTSYST";
            this.fldSYSTLANGUE.Size = new System.Drawing.Size(259, 84);
            this.fldSYSTLANGUE.TabIndex = 40;
            // 
            // staCREATIONDATE
            // 
            this.staCREATIONDATE.AtomType = DalteRia.AtomType.None;
            this.staCREATIONDATE.ControlType = DalteRia.CtlType.Combo;
            this.staCREATIONDATE.FieldName = "CREATIONDATE";
            this.staCREATIONDATE.Location = new System.Drawing.Point(8, 181);
            this.staCREATIONDATE.Name = "staCREATIONDATE";
            this.staCREATIONDATE.Prefix = false;
            this.staCREATIONDATE.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.Mandatory;
            this.staCREATIONDATE.RowsetName = "SYSTSYST";
            this.staCREATIONDATE.Size = new System.Drawing.Size(78, 16);
            this.staCREATIONDATE.TabIndex = 45;
            this.staCREATIONDATE.TabStop = false;
            this.staCREATIONDATE.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // fldSYSTMODIF
            // 
            this.fldSYSTMODIF.BackColor = System.Drawing.SystemColors.Window;
            this.fldSYSTMODIF.DropDownWidth = 128;
            this.fldSYSTMODIF.FieldName = "SYSTMODIF";
            this.fldSYSTMODIF.Location = new System.Drawing.Point(481, 210);
            this.fldSYSTMODIF.Name = "fldSYSTMODIF";
            this.fldSYSTMODIF.RowsetName = "SYSTSYST";
            this.fldSYSTMODIF.Size = new System.Drawing.Size(128, 22);
            this.fldSYSTMODIF.TabIndex = 50;
            this.fldSYSTMODIF.TabStop = false;
            // 
            // fldAPPSYSTNAMECASE
            // 
            this.fldAPPSYSTNAMECASE.BackColor = System.Drawing.SystemColors.Window;
            this.fldAPPSYSTNAMECASE.DropDownWidth = 200;
            this.fldAPPSYSTNAMECASE.FieldName = "APPSYSTNAMECASE";
            this.fldAPPSYSTNAMECASE.Location = new System.Drawing.Point(109, 32);
            this.fldAPPSYSTNAMECASE.Name = "fldAPPSYSTNAMECASE";
            this.fldAPPSYSTNAMECASE.RowsetName = "SYSTSYST";
            this.fldAPPSYSTNAMECASE.Size = new System.Drawing.Size(268, 22);
            this.fldAPPSYSTNAMECASE.TabIndex = 42;
            this.fldAPPSYSTNAMECASE.TabStop = false;
            // 
            // fldCREATIONDATE
            // 
            this.fldCREATIONDATE.BackColor = System.Drawing.SystemColors.Window;
            this.fldCREATIONDATE.DropDownWidth = 128;
            this.fldCREATIONDATE.FieldName = "CREATIONDATE";
            this.fldCREATIONDATE.Location = new System.Drawing.Point(109, 181);
            this.fldCREATIONDATE.Name = "fldCREATIONDATE";
            this.fldCREATIONDATE.RowsetName = "SYSTSYST";
            this.fldCREATIONDATE.Size = new System.Drawing.Size(128, 22);
            this.fldCREATIONDATE.TabIndex = 46;
            this.fldCREATIONDATE.TabStop = false;
            // 
            // staSYSTDESC
            // 
            this.staSYSTDESC.AtomType = DalteRia.AtomType.None;
            this.staSYSTDESC.ControlType = DalteRia.CtlType.Combo;
            this.staSYSTDESC.FieldName = "SYSTDESC";
            this.staSYSTDESC.Location = new System.Drawing.Point(8, 61);
            this.staSYSTDESC.Name = "staSYSTDESC";
            this.staSYSTDESC.Prefix = false;
            this.staSYSTDESC.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.Mandatory;
            this.staSYSTDESC.RowsetName = "SYSTSYST";
            this.staSYSTDESC.Size = new System.Drawing.Size(78, 16);
            this.staSYSTDESC.TabIndex = 43;
            this.staSYSTDESC.TabStop = false;
            this.staSYSTDESC.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // staAPPSYSTNAMECASE
            // 
            this.staAPPSYSTNAMECASE.AtomType = DalteRia.AtomType.None;
            this.staAPPSYSTNAMECASE.ControlType = DalteRia.CtlType.Combo;
            this.staAPPSYSTNAMECASE.FieldName = "APPSYSTNAMECASE";
            this.staAPPSYSTNAMECASE.Location = new System.Drawing.Point(8, 32);
            this.staAPPSYSTNAMECASE.Name = "staAPPSYSTNAMECASE";
            this.staAPPSYSTNAMECASE.Prefix = false;
            this.staAPPSYSTNAMECASE.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.DefaultRequired;
            this.staAPPSYSTNAMECASE.RowsetName = "SYSTSYST";
            this.staAPPSYSTNAMECASE.Size = new System.Drawing.Size(78, 16);
            this.staAPPSYSTNAMECASE.TabIndex = 41;
            this.staAPPSYSTNAMECASE.TabStop = false;
            this.staAPPSYSTNAMECASE.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // tabPageNotes
            // 
            this.tabPageNotes.AutoScroll = true;
            this.tabPageNotes.Controls.Add(this.fldSYSTNOTES);
            this.tabPageNotes.ImageIndex = 1;
            this.tabPageNotes.Location = new System.Drawing.Point(4, 22);
            this.tabPageNotes.Name = "tabPageNotes";
            this.tabPageNotes.Size = new System.Drawing.Size(848, 556);
            this.tabPageNotes.TabIndex = 0;
            this.tabPageNotes.Text = "Notes";
            this.tabPageNotes.Visible = false;
            // 
            // fldSYSTNOTES
            // 
            this.fldSYSTNOTES.AutoHScroll = false;
            this.fldSYSTNOTES.AutoVScroll = true;
            this.fldSYSTNOTES.BackColor = System.Drawing.SystemColors.Window;
            this.fldSYSTNOTES.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fldSYSTNOTES.DropDownWidth = 500;
            this.fldSYSTNOTES.FieldName = "SYSTNOTES";
            this.fldSYSTNOTES.Location = new System.Drawing.Point(0, 0);
            this.fldSYSTNOTES.Multiline = true;
            this.fldSYSTNOTES.Name = "fldSYSTNOTES";
            this.fldSYSTNOTES.RowsetName = "SYSTSYST";
            this.fldSYSTNOTES.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.fldSYSTNOTES.Size = new System.Drawing.Size(848, 556);
            this.fldSYSTNOTES.TabIndex = 4;
            // 
            // m_System Indicator Field Filled
            // 
            this.indicatorFldModNotes.BindedControl = this.tabPageNotes;
            this.indicatorFldModNotes.FieldFullName = new DalteRia.Toolkit.FldFullName("SYSTSYST", "SYSTNOTES");
            // 
            // frmRepEditorChildSystem
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(856, 606);
            this.Name = "frmRepEditorChildSystem";
            this.Text = "";
            this.panelMain.ResumeLayout(false);
            this.tabSystem.ResumeLayout(false);
            this.tabPageDef.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.tabPageNotes.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		
		#endregion
	}

}
