/*
 * Provides the child editor for a script routine inside the repository editor. The constructor
 * takes the base form's RowsetTree as a RepScriptRoutine, attaches VCS to it and sets the defaults
 * for new rows. PostInitV adds a VCS submenu under the editor's Tools menu and registers its
 * commands, and Dispose later removes them. AfterOpenV and BeforeSaveB keep the case-sensitive
 * name filled in. EnforceSecurity and SetReadOnlyState decide command visibility and edit rights
 * from two facts: whether the routine has lines, and whether it is marked deleted in VCS.
 * OnFldChange re-applies that state when MODCODE changes.
 */
using System ;
using System.Drawing ;
using System.Data.SqlClient ;
using System.Windows.Forms ;

using DalteRia ;
using DalteRia.Toolkit ;
using DalteRia.Toolkit.Window ;
using DalteRia.IntegrityCheckEngine;
using DalteRia.Framework.Window ;
using DalteRia.Toolkit.Window.Ext ;
using DalteRia.Framework.Window.Ext ;

using DevComponents.DotNetBar;
using System.ComponentModel;

namespace sollazo
{
	/// <summary>
	/// frmRepEditorChildScript の概要の説明です。
	/// </summary>
	public class frmRepEditorChildScript : frmRepEditorChild
	{
		/// <summary>
		/// These names act as command IDs, menu item keys and translator keys. PostInitV adds items
		/// under them and Dispose removes them, so both must use the same strings.
		/// </summary>
		const		string			CMD_VCS_ROOT						= "miVCS";
		const		string			CMD_VCS_UNDELETE					= "miVCSUndelete";

		/// <summary>
		/// Caches the system name whose languages are loaded in m_lstSystemLang. It is updated only
		/// after a successful load, so a failed load is tried again on the next call.
		/// </summary>
		string				m_strLangSystemName		= "";
		ChoiceList			m_lstSystemLang			= null;
		RepScriptRoutine	m_scriptRoutine			= null;
		/// <summary>
		/// Stays null until SetReadOnlyState first runs, then keeps the flag from that first call.
		/// </summary>
		bool?				m_bOriginalReadOnlyState;

		DalteRiaField			fldSTRNAMECASE;
		DalteRiaField			fldMODNAME;
		DalteRiaField			fldSECTFULLPATH;
		DalteRiaField			fldAPPSYSTNAME;
		DalteRiaStat			staSTRNAMECASE;
		FldLinkLabel		staLinkSTRDESC;
		RowsetTreeDefNodeToolbar	nodeAPPSTR;
		DalteRiaField			fldSTRDESC;
		FldLinkLabel		staLinkAPPSYSTNAME;
		FldLinkLabel		staLinkSECTFULLPATH;
		FldLinkLabel		staLinkMODNAME;
		private Button btnAdminReplace;
		private Button btnReplace;
		private Button btnFind;
		/// <summary> 
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public frmRepEditorChildScript()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
		}

		public frmRepEditorChildScript( DalteRia.Application app, frmBaseSBEditor repEditor, ISelectionBufferUI selectionBufferUI, DalteRia.UDA.frmUserDefAttr frmUserDefAttr, Rowset rsSelectionBuffer, RepEditorChildTypeE eAtomType )
			: base( app, repEditor, selectionBufferUI, frmUserDefAttr, rsSelectionBuffer, "SCRIPT", eAtomType, "txtfrmRepScript" )
		{
			InitializeComponent();

			m_bOriginalReadOnlyState	= null;
			// The cast requires the base constructor to have built a RepScriptRoutine. It must
			// come before AttachVCS and every later use of m_scriptRoutine.
			m_scriptRoutine	= (RepScriptRoutine)RowsetTree;

			m_scriptRoutine.AttachVCS(StudioVCS);

			/////////////////////////////////////////////////////////////////////////////////////////////////
			// Create Rowset Treex
			InitSystemToolbarv( nodeAPPSTR.Items );

			/////////////////////////////////////////////////////////////////////////////////////////////////
			// Register DefaultValues
			// ここで、page 下部のタグで表示される default 値を設定する
			FieldDefs	fldsAtomScript;
			// Defaults are set on the application's APPSTRSCRIPT rowset definition, not on this
			// form's controls.
			fldsAtomScript	= m_app.RowsetDefs["APPSTRSCRIPT"].FieldDefs;
			fldsAtomScript["LANGUE"].DefaultValue		= "1";
			fldsAtomScript["STRTYPE"].DefaultValue	= "4";

			/////////////////////////////////////////////////////////////////////////////////////////////////
			// Library
			m_lstSystemLang		= m_app.CreateChoiceList( ChoiceType.RepDBDefinitionSystemLang );

		}
		protected override void Dispose( bool bDisposing )
		{
			if ( bDisposing )
			{
				if (m_repEditor != null)
				{
					DevComponents.DotNetBar.Bar barEditor;
					DevComponents.DotNetBar.ButtonItem mnuMain;
					DevComponents.DotNetBar.ButtonItem miRoot;

					// Undoes what PostInitV added: it removes the VCS submenu from Tools and
					// unregisters both VCS commands.
					barEditor = m_repEditor.MainBar.Bars["mnuMain"];
					mnuMain = (DevComponents.DotNetBar.ButtonItem)barEditor.Items["miTools"];
					miRoot = (DevComponents.DotNetBar.ButtonItem)mnuMain.SubItems[CMD_VCS_ROOT];

					mnuMain.SubItems.Remove(CMD_VCS_ROOT);

					m_repEditor.m_cmdHolder.RemoveCmd(CMD_VCS_ROOT);
					m_repEditor.m_cmdHolder.RemoveCmd(CMD_VCS_UNDELETE);
				}
				if( components != null )
				{
					components.Dispose();
				}
			}
			base.Dispose( bDisposing );
		}

		public override void InitV()
		{
			base.InitV();

			// With `as`, the handler becomes null when the framework is not a
			// RowsetTreeDefNodeHandler.
			nodeAPPSTR.RowsetTreeDefNodeHandler	= RowsetTreeDefFramework as RowsetTreeDefNodeHandler;
		}
		public override void PostInitV()
		{
			base.PostInitV();

			/////////////////////////////////////////////////////////////////////////////////////////////////
			//
			SCBarCmdHolder	barCmdHolder	= m_repEditor.m_cmdHolder;

			ButtonItem	miMenu;

			// Create GUI
			ButtonItem			miToolVCS		= new ButtonItem(CMD_VCS_ROOT, m_txtTranslator.GetItemText(CMD_VCS_ROOT, "Text"));
			ButtonItem			miVCSUndelete	= new ButtonItem(CMD_VCS_UNDELETE, m_txtTranslator.GetItemText(CMD_VCS_UNDELETE, "Text"));

			miToolVCS.BeginGroup				= true;
			miToolVCS.ImageIndex				= 63;
			miToolVCS.DisabledImageIndex		= 64;
			miVCSUndelete.Image					= (Image)images.Images["Undelete"];
			miToolVCS.SubItems.Add(miVCSUndelete);

			DevComponents.DotNetBar.Bar barEditor;
			barEditor = m_repEditor.MainBar.Bars["mnuMain"];

			miMenu = (ButtonItem)barEditor.Items["miTools"];
			miMenu.SubItems.Add(miToolVCS);


			/////////////////////////////////////////////////////////////////////////////////////////////////
			// Commands
			barCmdHolder.AddCmd(CMD_VCS_ROOT,					null, CmdHolder.CmdStateE.CMD_ENABLED );
			barCmdHolder.AddCmd(CMD_VCS_UNDELETE,				CmdVCSUndelete, CmdHolder.CmdStateE.CMD_DISABLED );

			// Triggers tie the form's buttons to the base commands, so each button follows its
			// command's state.
			barCmdHolder.AddTrigger(null, CMD_FIND,						new object[] { btnFind });
			barCmdHolder.AddTrigger(null, CMD_REPLACE,					new object[] { btnReplace });
			barCmdHolder.AddTrigger(null, CMD_ADMINREPLACE,				new object[] { btnAdminReplace });

			barCmdHolder.AddTrigger(null, CMD_VCS_ROOT,					new object[] { miToolVCS });
			barCmdHolder.AddTrigger(null, CMD_VCS_UNDELETE,				new object[] { miVCSUndelete });
		}



		public override void AfterOpenV( OpenItemModeE eMode )
		{

			RCScriptRoutine	rsOut	= m_scriptRoutine.rsScriptRoutine;

			// Insert modes copy STRNAMECASE from the selection buffer. Edit mode creates a
			// case-sensitive name when none exists.
			switch ( eMode )
			{
			case OpenItemModeE.ITEM_OPEN_MODE_INSERT_START:
			case OpenItemModeE.ITEM_OPEN_MODE_INSERT_COPY:
				FieldDef		fldFrom;
				fldFrom			= SelectionBufferRowset.RowsetDef.FieldDefs["STRNAMECASE"];
				fldSTRNAMECASE.FieldDef.Value	= fldFrom.Value;
				break;

			case OpenItemModeE.ITEM_OPEN_MODE_EDIT:
				// case sensitive の名前のない XML 定義の場合には、名前を作っておく。
				SCUtil.EnsureCaseSensitiveName(rsOut.fldSTRNAMECASE, rsOut.fldSTRNAME);
				break;
			}

			// With LineCount 0 (no routine row yet), all four link labels are disabled.
			bool		bHasLines	= ( rsOut.LineCount > 0 );
			SCUtil.EnableControl( bHasLines, staLinkAPPSYSTNAME, staLinkSECTFULLPATH, staLinkMODNAME, staLinkSTRDESC );

			base.AfterOpenV( eMode );
		}

		protected override void EnforceSecurity()
		{
			SCBarCmdHolder	TreeCmdHolder	= m_repEditor.m_cmdHolder;
			bool			bHasLines		= m_scriptRoutine.rsScriptRoutine.LineCount > 0;

			// The VCS menu appears only when the editor's system is under VCS and the routine has
			// lines. For example, a VCS-controlled system with LineCount 0 still hides it.
			if (StudioVCS.IsVCSControlled(GetSystemFromEditor()))
			{
				TreeCmdHolder.SetCmdState(CMD_VCS_ROOT,			bHasLines ? CmdHolder.CmdStateE.CMD_ENABLED : CmdHolder.CmdStateE.CMD_HIDDEN);
			}
			else
			{
				TreeCmdHolder.SetCmdState(CMD_VCS_ROOT,			CmdHolder.CmdStateE.CMD_HIDDEN);
			}

			base.EnforceSecurity();
		}

		protected override void SetReadOnlyState( bool bEnabled )
		{
			// Records only the first requested state; later calls leave it unchanged.
			if (!m_bOriginalReadOnlyState.HasValue)
			{
				m_bOriginalReadOnlyState = bEnabled;
			}

			bool	bHasLines				= (m_scriptRoutine.rsScriptRoutine.LineCount > 0);
			bool	bIsVCSDeleted			= m_scriptRoutine.IsVCSDeleted;

			// A VCS-deleted routine is forced read-only, whatever the caller asked for.
			bEnabled &= !bIsVCSDeleted;

			base.SetReadOnlyState( bEnabled );

			SCBarCmdHolder	TreeCmdHolder	= m_repEditor.m_cmdHolder;
			sdAllow allowFlag = bEnabled ? sdAllow.ALLOW_TRUE : sdAllow.NOT_ALLOWED;

			RowsetTreeDefFramework.AllowUpdate	= allowFlag;
			// Insert stays allowed for a deleted routine. For example, bEnabled true with
			// IsVCSDeleted true gives update and delete NOT_ALLOWED but insert ALLOW_TRUE.
			RowsetTreeDefFramework.AllowInsert	= bIsVCSDeleted ? sdAllow.ALLOW_TRUE : allowFlag;
			RowsetTreeDefFramework.AllowDelete	= allowFlag;

			staLinkSTRDESC.Enabled				= bEnabled && bHasLines;

			// Undelete is enabled only for deleted routines and is hidden otherwise.
			TreeCmdHolder.SetCmdState(CMD_VCS_UNDELETE,		bIsVCSDeleted ? CmdHolder.CmdStateE.CMD_ENABLED : CmdHolder.CmdStateE.CMD_HIDDEN);
		}

		private void CmdVCSUndelete()
		{
			// A false result from VCSUndelete is turned into an ApplicationException.
			if (!m_scriptRoutine.VCSUndelete())
			{
				throw new ApplicationException("Unable to undelete the script routine from VCS!");
			}
		}

		public override	bool	BeforeSaveB()
		{
			RCScriptRoutine	scriptRoutine	= m_scriptRoutine.rsScriptRoutine;

			// Inserted rows are skipped, since AfterOpenV already copied their STRNAMECASE. The
			// method always returns true, so this step never blocks a save.
			if ( scriptRoutine.LineState != LineState.LineState_Insert )
			{
				SCUtil.EnsureCaseSensitiveName(scriptRoutine.fldSTRNAMECASE, scriptRoutine.fldSTRNAME);
			}

			return	true;
		}

		public override	bool	AskForPrimaryKeyB( Rowset rs )
		{
			bool	bRC = false;

			// The dialog is disposed by the using block. The method returns true only when the
			// user confirms with OK.
			using ( frmRepEditorChildAtomPK dlg = new frmRepEditorChildAtomPK(
				rs, AtomType.ScriptText, "TITLE_NEW_SCRIPT") )
			{
				bRC = ( dlg.ShowDialog(m_repEditor) == DialogResult.OK );
			}

			return	bRC;
		}

		private void ReadSystemLangv()
		{
			// Read language
			FieldDef	fldSysName	= fldAPPSYSTNAME.FieldDef;
			
			// Reloads only when the system name differs from the cached one.
			if ( m_strLangSystemName != fldSysName.Value )
			{
				if (! SCUtil.GetSystemLang(fldSysName.Value, m_lstSystemLang) )
				{
					return;
				}
				m_strLangSystemName	= fldSysName.Value;
			}
		}


		/* ********************************************************************
		// Label
		// ********************************************************************
		*/
		/*virtual*/ private void	OnLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			FldLinkLabel	label	= sender as FldLinkLabel;
			if (label == null)
			{
				return;
			}

			// Dispatches on the clicked label's FieldName; names not listed here are ignored.
			// After the system dialog, ReadSystemLangv makes the language list follow the current
			// system value.
			switch (label.FieldName)
			{
			case "APPSYSTNAME":
				{
					frmSingleRepEditor.ShowSystemDialog(m_repEditor, m_repEditor, fldAPPSYSTNAME.FieldDef.Value);
					ReadSystemLangv();
				}
				break;
			case "SECTFULLPATH":
				{
					frmSingleRepEditor.ShowSectionDialog(m_repEditor, m_repEditor, fldAPPSYSTNAME.FieldDef.Value, fldSECTFULLPATH.FieldDef.Value );
				}
				break;
			case "MODNAME":
				{
					frmSingleRepEditor.ShowModuleDialog(m_repEditor, m_repEditor, fldAPPSYSTNAME.FieldDef.Value, fldSECTFULLPATH.FieldDef.Value, fldMODNAME.FieldDef.Value );
				}
				break;
			case "STRDESC":
				{
					fldSTRDESC.FieldDef.PopupMemoEditor();
				}
				break;
			}
		}

		/*virtual*/	protected override void CmdCopyFrom()
		{
			// The copy-from form is owned by the editor and shown modeless, so this method returns
			// at once.
			CopyFromForm = new frmRepEditorCopyFromAtom(m_app, this, AtomType.ScriptText);

			m_repEditor.AddOwnedForm(CopyFromForm);

			CopyFromForm.Show();
		}

		/*virtual*/ protected override void OnFldChange(object sender, FieldGenEventArgs e)
		{

			// Acts only after SetReadOnlyState has recorded an editable first state and MODCODE
			// itself has changed. It then re-applies the read-only state as editable unless the
			// routine is VCS-deleted. The base handler runs in every case.
			if ((e.Field != null) && (e.FldEvent == FldEvent.On_Field_Changed) && m_bOriginalReadOnlyState.HasValue && m_bOriginalReadOnlyState.Value)
			{
				if (e.Field.Equals(m_scriptRoutine.rsScriptRoutine.fldMODCODE))
				{
					SetReadOnlyState(!m_scriptRoutine.IsVCSDeleted);
				}
			}


			base.OnFldChange(sender, e);
		}

		#region コンポーネント デザイナで生成されたコード 

		/// <summary> 
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRepEditorChildScript));
			this.fldSTRNAMECASE = new DalteRia.DalteRiaField();
			this.fldMODNAME = new DalteRia.DalteRiaField();
			this.fldSECTFULLPATH = new DalteRia.DalteRiaField();
			this.fldAPPSYSTNAME = new DalteRia.DalteRiaField();
			this.staSTRNAMECASE = new DalteRia.DalteRiaStat();
			this.staLinkSTRDESC = new DalteRia.Toolkit.Window.FldLinkLabel();
			this.fldSTRDESC = new DalteRia.DalteRiaField();
			this.nodeAPPSTR = new DalteRia.Framework.Window.RowsetTreeDefNodeToolbar();
			this.staLinkAPPSYSTNAME = new DalteRia.Toolkit.Window.FldLinkLabel();
			this.staLinkSECTFULLPATH = new DalteRia.Toolkit.Window.FldLinkLabel();
			this.staLinkMODNAME = new DalteRia.Toolkit.Window.FldLinkLabel();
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
			this.panelMain.Size = new System.Drawing.Size(648, 510);
			// 
			// fldSTRNAMECASE
			// 
			this.fldSTRNAMECASE.BackColor = System.Drawing.SystemColors.Window;
			this.fldSTRNAMECASE.DropDownWidth = 300;
			this.fldSTRNAMECASE.FieldName = "STRNAMECASE";
			this.fldSTRNAMECASE.Location = new System.Drawing.Point(109, 143);
			this.fldSTRNAMECASE.Name = "fldSTRNAMECASE";
			this.fldSTRNAMECASE.RowsetName = "APPSTRSCRIPT";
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
			this.fldMODNAME.RowsetName = "APPSTRSCRIPT";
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
			this.fldSECTFULLPATH.RowsetName = "APPSTRSCRIPT";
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
			this.fldAPPSYSTNAME.RowsetName = "APPSTRSCRIPT";
			this.fldAPPSYSTNAME.Size = new System.Drawing.Size(268, 22);
			this.fldAPPSYSTNAME.TabIndex = 2;
			this.fldAPPSYSTNAME.TabStop = false;
			// 
			// staSTRNAMECASE
			// 
			this.staSTRNAMECASE.AtomType = DalteRia.AtomType.UNDEFINED;
			this.staSTRNAMECASE.ControlType = DalteRia.CtlType.SINGLE_LINE_EDIT;
			this.staSTRNAMECASE.FieldName = "STRNAMECASE";
			this.staSTRNAMECASE.Location = new System.Drawing.Point(8, 146);
			this.staSTRNAMECASE.Name = "staSTRNAMECASE";
			this.staSTRNAMECASE.Prefix = false;
			this.staSTRNAMECASE.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.ALWAYS_REQUIRED;
			this.staSTRNAMECASE.RowsetName = "APPSTRSCRIPT";
			this.staSTRNAMECASE.Size = new System.Drawing.Size(96, 16);
			this.staSTRNAMECASE.TabIndex = 7;
			this.staSTRNAMECASE.TabStop = false;
			this.staSTRNAMECASE.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// staLinkSTRDESC
			// 
			this.staLinkSTRDESC.BindVisible = true;
			this.staLinkSTRDESC.FieldFullName = new DalteRia.Toolkit.FldFullName("APPSTRSCRIPT", "STRDESC");
			this.staLinkSTRDESC.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.staLinkSTRDESC.Location = new System.Drawing.Point(5, 198);
			this.staLinkSTRDESC.Name = "staLinkSTRDESC";
			this.staLinkSTRDESC.RequiredMode = DalteRia.Toolkit.Window.FldLabel.RequiredModeE.AutomaticByAction;
			this.staLinkSTRDESC.Size = new System.Drawing.Size(96, 16);
			this.staLinkSTRDESC.TabIndex = 12;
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
			this.fldSTRDESC.Location = new System.Drawing.Point(109, 198);
			this.fldSTRDESC.Multiline = true;
			this.fldSTRDESC.Name = "fldSTRDESC";
			this.fldSTRDESC.RowsetName = "APPSTRSCRIPT";
			this.fldSTRDESC.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.fldSTRDESC.Size = new System.Drawing.Size(500, 300);
			this.fldSTRDESC.TabIndex = 13;
			// 
			// nodeAPPSTR
			// 
			this.nodeAPPSTR.Location = new System.Drawing.Point(0, 0);
			this.nodeAPPSTR.Name = "nodeAPPSTR";
			this.nodeAPPSTR.Size = new System.Drawing.Size(648, 28);
			this.nodeAPPSTR.TabIndex = 0;
			this.nodeAPPSTR.ToolBarButtonSize = DalteRia.Framework.Window.RowsetTreeDefNodeToolbar.ToolBarSize.Small_16x16;
			// 
			// staLinkAPPSYSTNAME
			// 
			this.staLinkAPPSYSTNAME.BindVisible = true;
			this.staLinkAPPSYSTNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("APPSTRSCRIPT", "APPSYSTNAME");
			this.staLinkAPPSYSTNAME.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.staLinkAPPSYSTNAME.Location = new System.Drawing.Point(5, 61);
			this.staLinkAPPSYSTNAME.Name = "staLinkAPPSYSTNAME";
			this.staLinkAPPSYSTNAME.RequiredMode = DalteRia.Toolkit.Window.FldLabel.RequiredModeE.AutomaticByAction;
			this.staLinkAPPSYSTNAME.Size = new System.Drawing.Size(96, 16);
			this.staLinkAPPSYSTNAME.TabIndex = 1;
			this.staLinkAPPSYSTNAME.TabStop = true;
			this.staLinkAPPSYSTNAME.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnLinkClicked);
			// 
			// staLinkSECTFULLPATH
			// 
			this.staLinkSECTFULLPATH.BindVisible = true;
			this.staLinkSECTFULLPATH.FieldFullName = new DalteRia.Toolkit.FldFullName("APPSTRSCRIPT", "SECTFULLPATH");
			this.staLinkSECTFULLPATH.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.staLinkSECTFULLPATH.Location = new System.Drawing.Point(5, 90);
			this.staLinkSECTFULLPATH.Name = "staLinkSECTFULLPATH";
			this.staLinkSECTFULLPATH.RequiredMode = DalteRia.Toolkit.Window.FldLabel.RequiredModeE.AutomaticByAction;
			this.staLinkSECTFULLPATH.Size = new System.Drawing.Size(96, 16);
			this.staLinkSECTFULLPATH.TabIndex = 3;
			this.staLinkSECTFULLPATH.TabStop = true;
			this.staLinkSECTFULLPATH.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnLinkClicked);
			// 
			// staLinkMODNAME
			// 
			this.staLinkMODNAME.BindVisible = true;
			this.staLinkMODNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("APPSTRSCRIPT", "MODNAME");
			this.staLinkMODNAME.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.staLinkMODNAME.Location = new System.Drawing.Point(5, 119);
			this.staLinkMODNAME.Name = "staLinkMODNAME";
			this.staLinkMODNAME.RequiredMode = DalteRia.Toolkit.Window.FldLabel.RequiredModeE.AutomaticByAction;
			this.staLinkMODNAME.Size = new System.Drawing.Size(96, 16);
			this.staLinkMODNAME.TabIndex = 5;
			this.staLinkMODNAME.TabStop = true;
			this.staLinkMODNAME.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnLinkClicked);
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
			// frmRepEditorChildScript
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(648, 510);
			this.Name = "frmRepEditorChildScript";
			this.Text = "";
			this.panelMain.ResumeLayout(false);
			this.panelMain.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion


	}
}
