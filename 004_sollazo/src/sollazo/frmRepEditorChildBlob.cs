/*
 * Edits one blob repository item. A Definition tab holds the system, section, module and
 * case-sensitive name fields, and a Language tab lists the item's AppBlobDesc rows, one per
 * language, each with descriptions and a blob shown in blobCtl. The constructor takes the RepBlob
 * tree and subscribes to its CurrentBlobChanged event, whose handler drives the blob control and
 * the four blob buttons. InitV rewires the node SQL and creates the language node handler, the
 * system-language choice list and the SCMultiLangHandler that m_blob also uses; AfterOpenV and the
 * rollback handler use these objects, so InitV has to run first. Before saving, the name fields
 * are normalized and RepBlob validation runs, and the import and export buttons map file
 * extensions to blob types through m_arrFilter.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace sollazo
{
public sealed class frmRepEditorChildBlob : frmRepEditorChild
	{
	/// <summary>
	/// One APPBLOB row is inserted per description row, with key values from the APPBLOB parent and
	/// language and description values from the AppBlobDesc row; InitV assigns this to the
	/// AppBlobDesc node after blanking the APPBLOB node's own commands.
	/// </summary>
	private const string m_strInsertSqlCmd = "INSERT INTO APPBLOB (APPSYSTNAME,SECTFULLPATH,MODNAME,BLOBNAME,LANGUE,BLOBDESC,BLOBSDESC,BLOBNAMECASE)" +
		"VALUES (:APPBLOB.APPSYSTNAME,:APPBLOB.SECTFULLPATH,:APPBLOB.MODNAME,:APPBLOB.BLOBNAME,:AppBlobDesc.LANGUE,:AppBlobDesc.BLOBDESC,:AppBlobDesc.BLOBSDESC,:APPBLOB.BLOBNAMECASE)";

	/// <summary>
	/// SetButtonState maps each state to the Copy, Paste, Export and Import enablement: NoBlob
	/// disables all four, Empty allows only writing, Active allows everything, and Disabled allows
	/// only reading.
	/// </summary>
	private enum BlobStateE { NoBlob, Empty, Active, Disabled }

	/// <summary>
	/// Pairs a blob type with its file-dialog filter text and the default extension used when
	/// saving.
	/// </summary>
	private class BlobFilter
		{
		public DalteRia.BlobType	m_eType;
		public string			m_strFilter;
		public string			m_strExt;

		// constructor
		public BlobFilter(DalteRia.BlobType eType, string strFilter, string strExt)
			{
			m_eType = eType;
			m_strFilter = strFilter;
			m_strExt = strExt;
			}
		}

	// Filter for the different blob types, used in open & save dialogs
	private BlobFilter [] m_arrFilter;

	// private fields
	private DalteRia.ChoiceList m_lstSystemLang;
	/// <summary>
	/// Created in InitV, disposed in Dispose, and shared with m_blob through its LanguageHandler
	/// property.
	/// </summary>
	private SCMultiLangHandler m_langHandler;
	/// <summary>
	/// The form's RowsetTree cast to RepBlob; it is set to null in Dispose after the event is
	/// detached.
	/// </summary>
	private RepBlob m_blob;
	// name of the current language system, performance issue
	private string m_strLangSystemName;

	// designer variables
	private DalteRia.Framework.Window.RowsetTreeDefNodeToolbar tbMain;
	private System.ComponentModel.Container components = null;
	private System.Windows.Forms.TabControl tabControlMain;
	private System.Windows.Forms.TabPage tabPageLang;
	private DalteRia.Framework.Window.RowsetTreeDefNodeToolbar nodeAPPSTRLANG;
	private DalteRia.DalteRiaField fldLANGLIST;
	private DalteRia.DalteRiaStat staLANGLIST;
	private System.Windows.Forms.TabPage tabPageDef;
	private DalteRia.DalteRiaField fldAPPSYSTNAME;
	private DalteRia.DalteRiaField fldSECTFULLPATH;
	private DalteRia.DalteRiaField fldMODNAME;
	private DalteRia.Toolkit.Window.FldLinkLabel staLinkMODNAME;
	private DalteRia.Toolkit.Window.FldLinkLabel staLinkAPPSYSTNAME;
	private DalteRia.Toolkit.Window.FldLinkLabel staLinkSECTFULLPATH;
	private DalteRia.DalteRiaField fldBLOBNAMECASE;
	private DalteRia.DalteRiaStat staBLOBNAMECASE;
	private DalteRia.DalteRiaField fldBLOBSDESC;
	private DalteRia.DalteRiaStat staBLOBSDESC;
	private DalteRia.DalteRiaField fldBLOBTYPE;
	private DalteRia.DalteRiaField fldBLOBDESC;
	private DalteRia.DalteRiaStat staBLOBTYPE;
	private DalteRia.DalteRiaStat staBLOBDESC;
	private System.Windows.Forms.Button butLoadFromFile;
	private System.Windows.Forms.Button butSaveToFile;
	private System.Windows.Forms.Button butPaste;
	private System.Windows.Forms.Button butCopy;
	private DalteRia.Toolkit.Window.BlobCtl blobCtl;

	/// <summary>
	/// True only when RepBlob currently exposes a blob for the selected language row.
	/// </summary>
	private bool IsBlobValid()
		{
		return m_blob.CurrentBlob != null;
		}

	/// <summary>
	/// Builds the controls only; m_blob, the filters and the language objects stay unset on this
	/// path.
	/// </summary>
	public frmRepEditorChildBlob()
		{
		InitializeComponent();
		// Index 1 is tabPageLang, because InitializeComponent adds tabPageDef first and
		// tabPageLang second.
		tabControlMain.SelectedIndex = 1;
		}

	public frmRepEditorChildBlob(DalteRia.Application app, DalteRia.Framework.Window.Ext.frmBaseSBEditor repEditor, DalteRia.Toolkit.Window.ISelectionBufferUI selectionBufferUI, DalteRia.UDA.frmUserDefAttr frmUserDefAttr, DalteRia.Rowset rsSelectionBuffer)
		: base(app, repEditor, selectionBufferUI, frmUserDefAttr,  rsSelectionBuffer, "BLOB", RepEditorChildTypeE.RE_BLOB, "txtfrmRepBlob")
		{
		InitializeComponent();
		tabControlMain.SelectedIndex = 1;

		// The subscription made here is removed in Dispose; an equal new delegate with the same
		// target and method is enough to detach it.
		m_blob = (RepBlob)RowsetTree;
		m_blob.CurrentBlobChanged += new RepBlob.CurrentBlobChangedHandler(OnCurrentBlobChanged);

		InitSystemToolbarv(tbMain.Items);

		// MULTIMEDIA: + new types
		m_arrFilter = new BlobFilter[] {
			new BlobFilter (DalteRia.BlobType.Blob_jpeg, "JPEG (*.jpg;*.jpeg)|*.jpg;*.jpeg", ".jpg"),
			new BlobFilter (DalteRia.BlobType.Blob_Pcx, "PCX (*.pcx)|*.pcx", ".pcx"),
			new BlobFilter (DalteRia.BlobType.Blob_Tga, "TARGA (*.tga)|*.tga", ".tga"),
			new BlobFilter (DalteRia.BlobType.Blob_AVI, "AVI (*.avi)|*.avi", ".avi"),
			new BlobFilter (DalteRia.BlobType.Blob_MOV, "MOV (*.mov)|*.mov", ".mov"),
			new BlobFilter (DalteRia.BlobType.Blob_MPEG, "MPEG (*.mpg;*.mpeg)|*.mpg;*.mpeg", ".mpg"),
			new BlobFilter (DalteRia.BlobType.Blob_Wav, "WAV (*.wav)|*.wav", ".wav"),
			new BlobFilter (DalteRia.BlobType.Blob_Au, "AUDIO (*.au)|*.au", ".au"),
			new BlobFilter (DalteRia.BlobType.Blob_BMP, "Bitmap (*.bmp)|*.bmp", ".bmp"),
			new BlobFilter (DalteRia.BlobType.Blob_Wmf, "Metafile (*.wmf)|*.wmf", ".wmf"),
			new BlobFilter (DalteRia.BlobType.Blob_Unknown, "All files (*.*)|*.*", "")
			};

		// Lang handling
		m_strLangSystemName = string.Empty;

		// Disable controls before the blob is opened
		SCUtil.EnableControl(false, butCopy, butPaste, butLoadFromFile, butSaveToFile, staLinkAPPSYSTNAME, staLinkSECTFULLPATH, staLinkMODNAME );
		}

	/// <summary>
	/// The language node handler is read before anything is released, because it was created in
	/// InitV and is owned by this form rather than by the designer container.
	/// </summary>
	protected override void Dispose(bool bDisposing)
		{
		if (bDisposing)
			{
			DalteRia.Framework.Window.RowsetTreeDefNodeHandler nodeHandler = nodeAPPSTRLANG.RowsetTreeDefNodeHandler;

			if (m_blob != null)
				{
				m_blob.CurrentBlobChanged -= new RepBlob.CurrentBlobChangedHandler(OnCurrentBlobChanged);
				m_blob = null;
				}
			if (m_langHandler != null)
				{
				m_langHandler.Dispose();
				m_langHandler = null;
				}
			if (nodeHandler != null)
				{
				nodeHandler.Dispose();
				nodeHandler = null;
				}
			if(components != null)
				{
				components.Dispose();
				}
			}
		base.Dispose (bDisposing);
		}

	public override void InitV()
		{
		base.InitV ();

		// Attach toolbar to nodeHandler
		tbMain.RowsetTreeDefNodeHandler = (DalteRia.Framework.Window.RowsetTreeDefNodeHandler)RowsetTreeDefFramework;

		DalteRia.RowsetTreeDefNode nodeAPPBLOB = tbMain.RowsetTreeDefNodeHandler.RowsetTreeDefNode;
		DalteRia.RowsetTreeDefNode nodeAppBlobDesc = RowsetTree.RowsetTreeDef.FindNode("AppBlobDesc");
		
		// custom insert query for AppBlobDesc
		nodeAPPBLOB.InsertSqlCommand = string.Empty;
		nodeAPPBLOB.UpdateSqlCommand = string.Empty;
		nodeAPPBLOB.DeleteSqlCommand = string.Empty;
		nodeAppBlobDesc.InsertSqlCommand = m_strInsertSqlCmd;

		string strSelectSqlCommand = nodeAPPBLOB.SelectSqlCommand;
		// IndexOf gives -1 when DISTINCT is absent. The text is inserted 7 characters after
		// SELECT, for example "SELECT A FROM T" becomes "SELECT DISTINCT A FROM T", which keeps
		// one APPBLOB row even when the select joins several language rows.
		if(strSelectSqlCommand.IndexOf("DISTINCT") <= 0)
			{
			strSelectSqlCommand = strSelectSqlCommand.Insert(strSelectSqlCommand.IndexOf("SELECT") + 7, "DISTINCT ");
			nodeAPPBLOB.SelectSqlCommand = strSelectSqlCommand;
			}

		// Attach AppStrLang node, with specialized management
		nodeAPPSTRLANG.RowsetTreeDefNodeHandler = new DalteRia.Framework.Window.RowsetTreeDefNodeHandler((DalteRia.Framework.Window.RowsetTreeDefNodeHandler)RowsetTreeDefFramework, nodeAppBlobDesc, true);

		// Build system language
		m_lstSystemLang = m_app.CreateChoiceList(DalteRia.ChoiceType.RepDBDefinitionSystemLang);
		
		// Create a language handler
		m_langHandler = new SCMultiLangHandler( m_app, nodeAPPSTRLANG.RowsetTreeDefNodeHandler, fldLANGLIST, m_lstSystemLang);
		// Hands the same handler to RepBlob, so the form and the tree both check text against the
		// one language list.
		m_blob.LanguageHandler = m_langHandler;
		}

	/// <summary>
	/// Moves the AppBlobDesc rowset to the row whose LANGUE matches the editor's where-clause key.
	/// Nothing happens when the key has no LANGUE entry or the rowset is null.
	/// </summary>
	private void SelectLanguage()
		{
		// select the user data record into the RowsetAppStrLang
		Hashtable htWhereClauseKey = m_repEditor.WhereClauseKey;
		if(htWhereClauseKey != null && htWhereClauseKey.ContainsKey("LANGUE"))
			{
			string strLang = (string) htWhereClauseKey["LANGUE"];
			RCAppBlobDesc rsAppStrLang = m_blob.rsAppBlobDesc;

			if (rsAppStrLang != null)
				rsAppStrLang.FindValue( false, new string[] { "LANGUE", strLang } );
			}
		}

	/// <summary>
	/// Only Paste and Import are disabled here, because these two write into the blob; Copy and
	/// Export stay as they were.
	/// </summary>
	public override void RowClosed()
		{
		base.RowClosed();

		SCUtil.EnableControl(false, butPaste, butLoadFromFile);
		}

	/// <summary>
	/// Asks for the key in a modal dialog that is disposed on exit, and returns true only when the
	/// user confirms with OK.
	/// </summary>
	public override bool AskForPrimaryKeyB(DalteRia.Rowset rs)
		{
		bool bOk = false;

		using (frmRepEditorChildBlobPK frm = new frmRepEditorChildBlobPK(rs))
			{
			bOk = frm.ShowDialog(m_repEditor) == DialogResult.OK ? true : false;
			}

		return bOk;
		}

	public override void AfterOpenV(DalteRia.Framework.Window.OpenItemModeE eMode)
		{
		// Read system language.

		//
		// Indispensable lorsque le nom du systeme de langage de l'element
		// est modifie avant de sauvegarder celui-ci. Le LangChoiceList doit etre
		// reconstruit a partir du nouveau systeme de langage sinon la verif
		// se fait avec l'ancien systeme de langage (AddTextInLang).
		ReadSystemLang();

		// Runs after ReadSystemLang, so the language row is found within the language set just
		// loaded.
		SelectLanguage();

		RCBlob rs = m_blob.rsBlob;

		switch(eMode)
			{
			case DalteRia.Framework.Window.OpenItemModeE.ITEM_OPEN_MODE_INSERT_START:
			case DalteRia.Framework.Window.OpenItemModeE.ITEM_OPEN_MODE_INSERT_COPY:
				{
				// Only a fresh insert gets one row per system language; a copy keeps the language
				// rows it copied.
				if(eMode == DalteRia.Framework.Window.OpenItemModeE.ITEM_OPEN_MODE_INSERT_START)
					{
					AddMandatorySystemLangToAtom();
					}
				
				// In both insert modes the case-sensitive name starts from the selection buffer's
				// BLOBNAMECASE value.
				DalteRia.FieldDef fldSource = SelectionBufferRowset.RowsetDef.FieldDefs["BLOBNAMECASE"];
				fldBLOBNAMECASE.FieldDef.Value = fldSource.Value;

				break;
				}
			case DalteRia.Framework.Window.OpenItemModeE.ITEM_OPEN_MODE_EDIT:
				SCUtil.EnsureCaseSensitiveName(rs.fldBLOBNAMECASE, rs.fldBLOBNAME);
				break;
			}

		// With no APPBLOB line there is no item, so the preview is cleared and the buttons and
		// links are disabled along with it.
		bool bIsValid = rs.LineCount == 0 ? false : true;
		if (!bIsValid)
			blobCtl.Blob = null;

		SCUtil.EnableControl(bIsValid, blobCtl, butCopy, butPaste, butLoadFromFile, butSaveToFile,
									 staLinkAPPSYSTNAME, staLinkSECTFULLPATH, staLinkMODNAME );

		// The language list is rebuilt only when the language node has a rowset; the base
		// AfterOpenV runs last, after all of this setup.
		if (nodeAPPSTRLANG.RowsetTreeDefNodeHandler.Rowset != null)
			m_langHandler.BuildLangList();

		base.AfterOpenV(eMode);
		}

	protected override void SetReadOnlyState(bool bEnabled)
		{
		base.SetReadOnlyState(bEnabled);

		// Insertion follows bEnabled alone, while update and delete also need a loaded line. For
		// example, an editable form with 0 lines allows insert but denies update and delete and
		// disables the blob control.
		DalteRia.Framework.Window.RowsetTreeDefNodeHandler nodeHandler = nodeAPPSTRLANG.RowsetTreeDefNodeHandler;
		((DalteRia.Framework.Window.RowsetTreeDefNodeHandler)RowsetTreeDefFramework).AllowInsert = bEnabled ? DalteRia.Framework.Window.sdAllow.ALLOW_TRUE : DalteRia.Framework.Window.sdAllow.NOT_ALLOWED;

		bEnabled = (bEnabled && m_blob.rsBlob.LineCount != 0) ? true : false;
		DalteRia.Framework.Window.sdAllow allow = bEnabled ? DalteRia.Framework.Window.sdAllow.ALLOW_TRUE : DalteRia.Framework.Window.sdAllow.NOT_ALLOWED;
		((DalteRia.Framework.Window.RowsetTreeDefNodeHandler)RowsetTreeDefFramework).AllowUpdate = allow;
		((DalteRia.Framework.Window.RowsetTreeDefNodeHandler)RowsetTreeDefFramework).AllowDelete = allow;
		nodeHandler.AllowUpdate = allow;
		nodeHandler.AllowDelete = allow;
		SCUtil.EnableControl( bEnabled, blobCtl, butPaste, butLoadFromFile );
		}

	// Overrides -------------------------------------------------------------
	// Rebuild m_langHandler list after a rollback
	protected override void OnAfterExecuteCmd(object sender, DalteRia.Framework.Window.RowsetTreeDefNodeHandler.ExecuteCmdEventArgs e)
		{
		base.OnAfterExecuteCmd(sender, e);

		// Only the delete, update and insert aborts rebuild the list, because they can bring back
		// or drop language rows; every other command leaves the list as it is.
		switch (e.Cmd)
			{
			case DalteRia.Framework.Window.sdToolbarCmd.Edit_DELETE_ABORT:
			case DalteRia.Framework.Window.sdToolbarCmd.CancelInsert:
			case DalteRia.Framework.Window.sdToolbarCmd.Edit_UPDATE_ABORT:
				m_langHandler.BuildLangList();
				break;
			default:
				break;
			}
		}

	// Indispensable pour controler le nom case sensitive avant la
	// sauvegarde dans la base. Si le ValidateBeforeSave() est appelle apres
	// le base.Save() (!= frmRepEditorChildBlobGSE), le nom physique n'est pas
	// assez rapide pour detecter les doublons (notifications synchrones ?).
	// Notons aussi que le test doit se faire dans le cas d'UPDATE et non
	// sans condition.
	public override bool BeforeSaveB()
		{
		// If the base check fails, the method returns false without any blob validation.
		bool bBeforeSaveB = base.BeforeSaveB();

		if(bBeforeSaveB)
			{
			RCBlob rs = m_blob.rsBlob;

			// A deleted row gets only delete validation; any other row gets its name normalized
			// and then save validation.
			switch(rs.LineState)
				{
				case DalteRia.LineState.LineStateDeleted:
					bBeforeSaveB = m_blob.ValidateBeforeDelete();
					break;
				default:
					SCUtil.EnsureCaseSensitiveName(rs.fldBLOBNAMECASE, rs.fldBLOBNAME);

					bBeforeSaveB = m_blob.ValidateBeforeSave();
					break;
				}

			if(bBeforeSaveB)
				{
				// Normalization runs again only after validation succeeded, for deleted and
				// non-deleted rows alike.
				SCUtil.EnsureCaseSensitiveName(m_blob.rsBlob.fldBLOBNAMECASE, m_blob.rsBlob.fldBLOBNAME);
				}
			}

		return bBeforeSaveB;
		}

	// Indispensable pour que la lang handling soit capable d' ouvrir la fenetre
	// dialog si le systeme de langage est mauvais.
	// Bad lang idem neutral & idem UDA
	// See frmRepEditorChildApp::ReadSystemLang() for details.
	private void ReadSystemLang()
		{
		DalteRia.Field langname = m_blob.rsBlob.fldAPPSYSTNAME;
		if (!langname.IsNull())
			{
			string newName = langname.Value;
			// The cached name avoids rebuilding the choice list when the system has not changed.
			// The name is stored only when GetSystemLang succeeds, so a failed lookup is tried
			// again on the next open.
			if (m_strLangSystemName != newName && SCUtil.GetSystemLang(newName, m_lstSystemLang))
				m_strLangSystemName = newName;
			}
		}

	/// <summary>
	/// For each system language a blank line is added and its LANGUE set right away, so 3 languages
	/// give 3 rows and row 0 is then selected. An empty list adds no rows and selects nothing.
	/// </summary>
	private void AddMandatorySystemLangToAtom()
		{
		DalteRia.Rowset rsAppStrLang = nodeAPPSTRLANG.RowsetTreeDefNodeHandler.Rowset;
		DalteRia.FieldDef fldLang = rsAppStrLang.RowsetDef.FieldDefs["LANGUE"];

		int iLastLang = m_lstSystemLang.Count;
		for(int iLang = 0; iLang < iLastLang; iLang++)
			{
			rsAppStrLang.AddBlankLine(true);
			fldLang.Value = m_lstSystemLang.GetValue(iLang);
			}

		// Force affichage dans la bonne langue
		if(rsAppStrLang.LineCount > 0)
			rsAppStrLang.SelectLine(0);
		}
		
	/// <summary>
	/// Each link opens its repository dialog with the key values down to its own level: system;
	/// system and section; or system, section and module.
	/// </summary>
	private void OnLinkClicked( object sender, LinkLabelLinkClickedEventArgs e )
		{
		DalteRia.Toolkit.Window.FldLinkLabel control = sender as DalteRia.Toolkit.Window.FldLinkLabel;
		if (control != null)
			{
			switch ( control.FieldName )
				{
				case "APPSYSTNAME": frmSingleRepEditor.ShowSystemDialog(m_repEditor, m_repEditor, fldAPPSYSTNAME.FieldDef.Value); break; 
				case "SECTFULLPATH": frmSingleRepEditor.ShowSectionDialog(m_repEditor, m_repEditor, fldAPPSYSTNAME.FieldDef.Value, fldSECTFULLPATH.FieldDef.Value); break; 
				case "MODNAME": frmSingleRepEditor.ShowModuleDialog(m_repEditor, m_repEditor, fldAPPSYSTNAME.FieldDef.Value, fldSECTFULLPATH.FieldDef.Value, fldMODNAME.FieldDef.Value); break; 
				}
			}
		// Runs for every click, even when the sender is not a link label or the field name matches
		// no case.
		m_blob.rsBlob.Select( true, true );
		}

	private void SetButtonState(BlobStateE eBlobState)
		{
		// Any value other than NOT_ALLOWED counts as allowing updates.
		bool bEnableUpdate = ((DalteRia.Framework.Window.RowsetTreeDefNodeHandler)RowsetTreeDefFramework).AllowUpdate == DalteRia.Framework.Window.sdAllow.NOT_ALLOWED ? false : true;

		switch(eBlobState)
			{
			case BlobStateE.NoBlob:
				butCopy.Enabled = false;
				butPaste.Enabled = false;
				butSaveToFile.Enabled = false;
				butLoadFromFile.Enabled = false;
				break;
			case BlobStateE.Empty:
				butCopy.Enabled = false;
				butPaste.Enabled = bEnableUpdate;
				butSaveToFile.Enabled = false;
				butLoadFromFile.Enabled = bEnableUpdate;
				break;
			case BlobStateE.Active:
				butCopy.Enabled = true;
				butPaste.Enabled = bEnableUpdate;
				butSaveToFile.Enabled = true;
				butLoadFromFile.Enabled = bEnableUpdate;
				break;
			case BlobStateE.Disabled:
				butCopy.Enabled = true;
				butPaste.Enabled = false;
				butSaveToFile.Enabled = true;
				butLoadFromFile.Enabled = false;
				break;
			default:
				// This branch cannot be reached with the four defined enum values.
				throw new ArgumentException("Invalid blob state set !");
			}
		}

	private void OnCurrentBlobChanged(object sender, System.EventArgs e)
		{
		DalteRia.Blob blob = m_blob.CurrentBlob;	// Read only
		blobCtl.Blob = blob;

		BlobStateE eState;

		// A deleted language row disables the control and gives Disabled, which allows read-only
		// Copy and Export. A null blob gives Empty whatever the row state.
		bool bCtrlCanBeEnabled = m_blob.rsAppBlobDesc.LineState != DalteRia.LineState.LineStateDeleted;
		blobCtl.Enabled = bCtrlCanBeEnabled;

		if ( blob == null )
			eState = BlobStateE.Empty;
		else
			eState = bCtrlCanBeEnabled ? BlobStateE.Active : BlobStateE.Disabled;

		SetButtonState( eState );
		}

	/// <summary>
	/// Matches the lower-cased extension as a substring of each filter's text. For example, ".JPEG"
	/// becomes ".jpeg", is found in the JPEG filter and gives Blob_jpeg, while ".xyz" or an empty
	/// extension gives Blob_Other.
	/// </summary>
	private DalteRia.BlobType GetBlobTypeFromExte(string strExt)
		{
		DalteRia.BlobType eIdxBlob = DalteRia.BlobType.Blob_Other;
		strExt = strExt.ToLower();
		if(strExt.Length == 0)
			return eIdxBlob;
		foreach(BlobFilter bfCurrent in m_arrFilter)
			{
			if(bfCurrent.m_strFilter.IndexOf(strExt) != -1)
				{
				eIdxBlob = bfCurrent.m_eType;
				break;
				}
			}
		return eIdxBlob;
		}

	/// <summary>
	/// Blob_Unknown is treated as bitmap. A type with no entry, such as Blob_Other, keeps the All
	/// files filter and an empty default extension.
	/// </summary>
	private string GetFilterFromBlobType(DalteRia.BlobType eType, out string strDefExt)
		{
		string strFilter = "All files (*.*)|*.*";
		if(eType == DalteRia.BlobType.Blob_Unknown)
			eType = DalteRia.BlobType.Blob_BMP;
		strDefExt = "";

		foreach(BlobFilter bfCurrent in m_arrFilter)
			{
			if(bfCurrent.m_eType == eType)
				{
				strFilter = bfCurrent.m_strFilter;
				strDefExt = bfCurrent.m_strExt;
				break;
				}
			}
		return strFilter;
		}

	#region Event handlers: Visual toolbar

	private void butCopy_Click(object sender, System.EventArgs e)
		{
		m_blob.CopyCurrentBlobToClipboard();
		}

	private void butPaste_Click(object sender, System.EventArgs e)
		{
		// The language toolbar state is refreshed only when the paste actually changed the blob.
		if (m_blob.PasteClipboardToCurrentBlob())
		    nodeAPPSTRLANG.RowsetTreeDefNodeHandler.RaiseAdjustState();
		}

	private void butSaveToFile_Click(object sender, System.EventArgs e)
		{
		DalteRia.Blob blob = m_blob.CurrentBlob;	// Read only

		// With no current blob, the button does nothing.
		if (blob != null)
			{
			// Trouve le type du blob courant pour obtenir le filtre et affiche
			// le dialog de sauvegarde
            string strDefExt;
            string strFilter = GetFilterFromBlobType (blob.Type, out strDefExt);
			SaveFileDialog dlgSave = new SaveFileDialog();
			dlgSave.FileName = string.Empty;
			dlgSave.InitialDirectory = string.Empty;
			dlgSave.CheckPathExists = true;
			dlgSave.DefaultExt = strDefExt;
			dlgSave.Filter = strFilter;
			dlgSave.FilterIndex = 0;
			dlgSave.RestoreDirectory = true;
			dlgSave.OverwritePrompt = true;
			dlgSave.ValidateNames = true;
			if(dlgSave.ShowDialog(m_repEditor) == DialogResult.OK)
				{
				string strPath = dlgSave.FileName;
				// On failure, the message shows the localized error text followed by the quoted
				// path.
				if (!m_blob.SaveCurrentBlobToFile(strPath))
					System.Windows.Forms.MessageBox.Show(m_app.GetAtomText("ErrorInBlobSave", DalteRia.AtomType.Message) + "'" + strPath + "'");
				}
			}
		}

	private void butLoadFromFile_Click(object sender, System.EventArgs e)
		{
		// Without an APPBLOB line there is no item to load a blob into.
		if ( ((DalteRia.Framework.Window.RowsetTreeDefNodeHandler)RowsetTreeDefFramework).Rowset.LineCount == 0 )
			return;
		
		// Joining the 11 filter strings with "|" builds one dialog filter, and FilterIndex 1
		// preselects the JPEG entry.
		string [] arrstrFilter = new string[m_arrFilter.Length];
		int n = 0;
		foreach(BlobFilter bfCurrent in m_arrFilter)
			arrstrFilter[n++] = bfCurrent.m_strFilter;
		OpenFileDialog dlgOpen = new OpenFileDialog();
		dlgOpen.FileName = "";
		dlgOpen.InitialDirectory = "";
		dlgOpen.Filter = string.Join("|", arrstrFilter);
		dlgOpen.FilterIndex = 1;
		dlgOpen.Multiselect = false;
		dlgOpen.RestoreDirectory = true;
		if(dlgOpen.ShowDialog(m_repEditor) == DialogResult.OK)
			{
			// Detecte de type depuis l'extension
			string strPath = dlgOpen.FileName;
			string strExt = Path.GetExtension (strPath);
			// The blob type comes from the chosen file's extension, not from the filter selected
			// in the dialog.
			DalteRia.BlobType eBlobTypeFile = GetBlobTypeFromExte (strExt);
			if (m_blob.LoadCurrentBlobFromFile (strPath, eBlobTypeFile))
			    nodeAPPSTRLANG.RowsetTreeDefNodeHandler.RaiseAdjustState();
		    else
				System.Windows.Forms.MessageBox.Show (m_app.GetAtomText("ErrorInBlobRead", DalteRia.AtomType.Message) + "'" + strPath + "'");
			}
		}

	protected override void CmdCopyFrom()
		{
		// The copy-from form is kept in CopyFromForm, owned by the editor window and shown without
		// blocking.
		CopyFromForm = new frmRepEditorCopyFromBlob(m_app, this);
		m_repEditor.AddOwnedForm(CopyFromForm);
		CopyFromForm.Show();
		}
	#endregion

	public override void SaveState( DalteRia.Toolkit.Window.UIConfigurationHelper configHelper, XmlNode node )
		{
		base.SaveState( configHelper, node );

		// strip BlobCtl from state
		XmlNode nodeBlobCtl = node.SelectSingleNode( "CTLPANELMAIN/CTLTABCONTROLMAIN/CTLTABPAGELANG/CTLBLOBCTL" );
		// RemoveAll clears the child nodes and attributes of the saved blob control entry, so the
		// preview's layout state is not persisted.
		if ( nodeBlobCtl != null )
			nodeBlobCtl.RemoveAll();
		}

	#region Component Designer generated code
	/// <summary>
	/// Required method for Designer support - do not modify
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent()
		{ 
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRepEditorChildBlob));
			this.tbMain = new DalteRia.Framework.Window.RowsetTreeDefNodeToolbar();
			this.tabControlMain = new System.Windows.Forms.TabControl();
			this.tabPageDef = new System.Windows.Forms.TabPage();
			this.fldBLOBNAMECASE = new DalteRia.DalteRiaField();
			this.staBLOBNAMECASE = new DalteRia.DalteRiaStat();
			this.fldAPPSYSTNAME = new DalteRia.DalteRiaField();
			this.fldSECTFULLPATH = new DalteRia.DalteRiaField();
			this.fldMODNAME = new DalteRia.DalteRiaField();
			this.staLinkMODNAME = new DalteRia.Toolkit.Window.FldLinkLabel();
			this.staLinkAPPSYSTNAME = new DalteRia.Toolkit.Window.FldLinkLabel();
			this.staLinkSECTFULLPATH = new DalteRia.Toolkit.Window.FldLinkLabel();
			this.tabPageLang = new System.Windows.Forms.TabPage();
			this.fldBLOBSDESC = new DalteRia.DalteRiaField();
			this.staBLOBSDESC = new DalteRia.DalteRiaStat();
			this.fldBLOBTYPE = new DalteRia.DalteRiaField();
			this.fldBLOBDESC = new DalteRia.DalteRiaField();
			this.staBLOBTYPE = new DalteRia.DalteRiaStat();
			this.staBLOBDESC = new DalteRia.DalteRiaStat();
			this.butLoadFromFile = new System.Windows.Forms.Button();
			this.butSaveToFile = new System.Windows.Forms.Button();
			this.butPaste = new System.Windows.Forms.Button();
			this.butCopy = new System.Windows.Forms.Button();
			this.blobCtl = new DalteRia.Toolkit.Window.BlobCtl();
			this.nodeAPPSTRLANG = new DalteRia.Framework.Window.RowsetTreeDefNodeToolbar();
			this.fldLANGLIST = new DalteRia.DalteRiaField();
			this.staLANGLIST = new DalteRia.DalteRiaStat();
			this.panelMain.SuspendLayout();
			this.tabControlMain.SuspendLayout();
			this.tabPageDef.SuspendLayout();
			this.tabPageLang.SuspendLayout();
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
			this.panelMain.Controls.Add(this.tabControlMain);
			this.panelMain.Controls.Add(this.tbMain);
			this.panelMain.Size = new System.Drawing.Size(698, 632);
			// 
			// tbMain
			// 
			this.tbMain.AutoSize = false;
			this.tbMain.Location = new System.Drawing.Point(0, 0);
			this.tbMain.Name = "tbMain";
			this.tbMain.Size = new System.Drawing.Size(698, 24);
			this.tbMain.TabIndex = 0;
			this.tbMain.ToolBarButtonSize = DalteRia.Framework.Window.RowsetTreeDefNodeToolbar.ToolBarSize.LARGE_ICONS;
			// 
			// tabControlMain
			// 
			this.tabControlMain.Controls.Add(this.tabPageDef);
			this.tabControlMain.Controls.Add(this.tabPageLang);
			this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControlMain.ImageList = this.images;
			this.tabControlMain.Location = new System.Drawing.Point(0, 24);
			this.tabControlMain.Name = "tabControlMain";
			this.tabControlMain.SelectedIndex = 0;
			this.tabControlMain.Size = new System.Drawing.Size(698, 608);
			this.tabControlMain.TabIndex = 0;
			// 
			// tabPageDef
			// 
			this.tabPageDef.AutoScroll = true;
			this.tabPageDef.BackColor = System.Drawing.SystemColors.Control;
			this.tabPageDef.Controls.Add(this.fldBLOBNAMECASE);
			this.tabPageDef.Controls.Add(this.staBLOBNAMECASE);
			this.tabPageDef.Controls.Add(this.fldAPPSYSTNAME);
			this.tabPageDef.Controls.Add(this.fldSECTFULLPATH);
			this.tabPageDef.Controls.Add(this.fldMODNAME);
			this.tabPageDef.Controls.Add(this.staLinkMODNAME);
			this.tabPageDef.Controls.Add(this.staLinkAPPSYSTNAME);
			this.tabPageDef.Controls.Add(this.staLinkSECTFULLPATH);
			this.tabPageDef.ImageIndex = 0;
			this.tabPageDef.Location = new System.Drawing.Point(4, 23);
			this.tabPageDef.Name = "tabPageDef";
			this.tabPageDef.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageDef.Size = new System.Drawing.Size(690, 581);
			this.tabPageDef.TabIndex = 0;
			this.tabPageDef.Text = "Definition";
			// 
			// fldBLOBNAMECASE
			// 
			this.fldBLOBNAMECASE.BackColor = System.Drawing.SystemColors.Window;
			this.fldBLOBNAMECASE.DropDownWidth = 200;
			this.fldBLOBNAMECASE.FieldName = "BLOBNAMECASE";
			this.fldBLOBNAMECASE.Location = new System.Drawing.Point(109, 118);
			this.fldBLOBNAMECASE.Name = "fldBLOBNAMECASE";
			this.fldBLOBNAMECASE.RowsetName = "APPBLOB";
			this.fldBLOBNAMECASE.Size = new System.Drawing.Size(200, 22);
			this.fldBLOBNAMECASE.TabIndex = 7;
			// 
			// staBLOBNAMECASE
			// 
			this.staBLOBNAMECASE.AtomType = DalteRia.AtomType.UNDEFINED;
			this.staBLOBNAMECASE.ControlType = DalteRia.CtlType.SINGLE_LINE_EDIT;
			this.staBLOBNAMECASE.FieldName = "BLOBNAMECASE";
			this.staBLOBNAMECASE.Location = new System.Drawing.Point(11, 121);
			this.staBLOBNAMECASE.Name = "staBLOBNAMECASE";
			this.staBLOBNAMECASE.Prefix = false;
			this.staBLOBNAMECASE.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.ALWAYS_REQUIRED;
			this.staBLOBNAMECASE.RowsetName = "APPBLOB";
			this.staBLOBNAMECASE.Size = new System.Drawing.Size(96, 16);
			this.staBLOBNAMECASE.TabIndex = 6;
			this.staBLOBNAMECASE.TabStop = false;
			this.staBLOBNAMECASE.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// fldAPPSYSTNAME
			// 
			this.fldAPPSYSTNAME.BackColor = System.Drawing.SystemColors.Window;
			this.fldAPPSYSTNAME.DropDownWidth = 200;
			this.fldAPPSYSTNAME.FieldName = "APPSYSTNAME";
			this.fldAPPSYSTNAME.Location = new System.Drawing.Point(109, 32);
			this.fldAPPSYSTNAME.Name = "fldAPPSYSTNAME";
			this.fldAPPSYSTNAME.RowsetName = "APPBLOB";
			this.fldAPPSYSTNAME.Size = new System.Drawing.Size(268, 22);
			this.fldAPPSYSTNAME.TabIndex = 1;
			// 
			// fldSECTFULLPATH
			// 
			this.fldSECTFULLPATH.BackColor = System.Drawing.SystemColors.Window;
			this.fldSECTFULLPATH.DropDownWidth = 500;
			this.fldSECTFULLPATH.FieldName = "SECTFULLPATH";
			this.fldSECTFULLPATH.Location = new System.Drawing.Point(109, 61);
			this.fldSECTFULLPATH.Name = "fldSECTFULLPATH";
			this.fldSECTFULLPATH.RowsetName = "APPBLOB";
			this.fldSECTFULLPATH.Size = new System.Drawing.Size(500, 22);
			this.fldSECTFULLPATH.TabIndex = 3;
			// 
			// fldMODNAME
			// 
			this.fldMODNAME.BackColor = System.Drawing.SystemColors.Window;
			this.fldMODNAME.DropDownWidth = 200;
			this.fldMODNAME.FieldName = "MODNAME";
			this.fldMODNAME.Location = new System.Drawing.Point(109, 90);
			this.fldMODNAME.Name = "fldMODNAME";
			this.fldMODNAME.RowsetName = "APPBLOB";
			this.fldMODNAME.Size = new System.Drawing.Size(268, 22);
			this.fldMODNAME.TabIndex = 5;
			// 
			// staLinkMODNAME
			// 
			this.staLinkMODNAME.BindVisible = true;
			this.staLinkMODNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("APPBLOB", "MODNAME");
			this.staLinkMODNAME.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.staLinkMODNAME.Location = new System.Drawing.Point(8, 93);
			this.staLinkMODNAME.Name = "staLinkMODNAME";
			this.staLinkMODNAME.RequiredMode = DalteRia.Toolkit.Window.FldLabel.RequiredModeE.ALWAYS_REQUIRED;
			this.staLinkMODNAME.Size = new System.Drawing.Size(90, 16);
			this.staLinkMODNAME.TabIndex = 4;
			this.staLinkMODNAME.TabStop = true;
			this.staLinkMODNAME.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnLinkClicked);
			// 
			// staLinkAPPSYSTNAME
			// 
			this.staLinkAPPSYSTNAME.BindVisible = true;
			this.staLinkAPPSYSTNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("APPBLOB", "APPSYSTNAME");
			this.staLinkAPPSYSTNAME.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.staLinkAPPSYSTNAME.Location = new System.Drawing.Point(8, 35);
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
			this.staLinkSECTFULLPATH.FieldFullName = new DalteRia.Toolkit.FldFullName("APPBLOB", "SECTFULLPATH");
			this.staLinkSECTFULLPATH.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.staLinkSECTFULLPATH.Location = new System.Drawing.Point(8, 64);
			this.staLinkSECTFULLPATH.Name = "staLinkSECTFULLPATH";
			this.staLinkSECTFULLPATH.RequiredMode = DalteRia.Toolkit.Window.FldLabel.RequiredModeE.ALWAYS_REQUIRED;
			this.staLinkSECTFULLPATH.Size = new System.Drawing.Size(96, 16);
			this.staLinkSECTFULLPATH.TabIndex = 2;
			this.staLinkSECTFULLPATH.TabStop = true;
			this.staLinkSECTFULLPATH.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnLinkClicked);
			// 
			// tabPageLang
			// 
			this.tabPageLang.AutoScroll = true;
			this.tabPageLang.BackColor = System.Drawing.SystemColors.Control;
			this.tabPageLang.Controls.Add(this.fldBLOBSDESC);
			this.tabPageLang.Controls.Add(this.staBLOBSDESC);
			this.tabPageLang.Controls.Add(this.fldBLOBTYPE);
			this.tabPageLang.Controls.Add(this.fldBLOBDESC);
			this.tabPageLang.Controls.Add(this.staBLOBTYPE);
			this.tabPageLang.Controls.Add(this.staBLOBDESC);
			this.tabPageLang.Controls.Add(this.butLoadFromFile);
			this.tabPageLang.Controls.Add(this.butSaveToFile);
			this.tabPageLang.Controls.Add(this.butPaste);
			this.tabPageLang.Controls.Add(this.butCopy);
			this.tabPageLang.Controls.Add(this.blobCtl);
			this.tabPageLang.Controls.Add(this.nodeAPPSTRLANG);
			this.tabPageLang.Controls.Add(this.fldLANGLIST);
			this.tabPageLang.Controls.Add(this.staLANGLIST);
			this.tabPageLang.ImageIndex = 2;
			this.tabPageLang.Location = new System.Drawing.Point(4, 23);
			this.tabPageLang.Name = "tabPageLang";
			this.tabPageLang.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageLang.Size = new System.Drawing.Size(690, 581);
			this.tabPageLang.TabIndex = 1;
			this.tabPageLang.Text = "Language";
			// 
			// fldBLOBSDESC
			// 
			this.fldBLOBSDESC.BackColor = System.Drawing.SystemColors.Window;
			this.fldBLOBSDESC.DropDownWidth = 200;
			this.fldBLOBSDESC.FieldName = "BLOBSDESC";
			this.fldBLOBSDESC.Location = new System.Drawing.Point(154, 123);
			this.fldBLOBSDESC.Name = "fldBLOBSDESC";
			this.fldBLOBSDESC.RowsetName = "APPBLOBDESC";
			this.fldBLOBSDESC.Size = new System.Drawing.Size(500, 22);
			this.fldBLOBSDESC.TabIndex = 4;
			// 
			// staBLOBSDESC
			// 
			this.staBLOBSDESC.AtomType = DalteRia.AtomType.UNDEFINED;
			this.staBLOBSDESC.ControlType = DalteRia.CtlType.SINGLE_LINE_EDIT;
			this.staBLOBSDESC.FieldName = "BLOBSDESC";
			this.staBLOBSDESC.Location = new System.Drawing.Point(8, 126);
			this.staBLOBSDESC.Name = "staBLOBSDESC";
			this.staBLOBSDESC.Prefix = false;
			this.staBLOBSDESC.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.NotRequired;
			this.staBLOBSDESC.RowsetName = "APPBLOBDESC";
			this.staBLOBSDESC.Size = new System.Drawing.Size(96, 16);
			this.staBLOBSDESC.TabIndex = 3;
			this.staBLOBSDESC.TabStop = false;
			this.staBLOBSDESC.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// fldBLOBTYPE
			// 
			this.fldBLOBTYPE.BackColor = System.Drawing.SystemColors.Window;
			this.fldBLOBTYPE.ControlType = DalteRia.CtlType.IndependentComboBox;
			this.fldBLOBTYPE.DropDownWidth = 200;
			this.fldBLOBTYPE.FieldName = "BLOBTYPE";
			this.fldBLOBTYPE.Location = new System.Drawing.Point(154, 246);
			this.fldBLOBTYPE.Name = "fldBLOBTYPE";
			this.fldBLOBTYPE.RowsetName = "APPBLOBDESC";
			this.fldBLOBTYPE.Size = new System.Drawing.Size(200, 22);
			this.fldBLOBTYPE.TabIndex = 8;
			// 
			// fldBLOBDESC
			// 
			this.fldBLOBDESC.BackColor = System.Drawing.SystemColors.Window;
			this.fldBLOBDESC.DropDownWidth = 496;
			this.fldBLOBDESC.FieldName = "BLOBDESC";
			this.fldBLOBDESC.Location = new System.Drawing.Point(154, 152);
			this.fldBLOBDESC.Multiline = true;
			this.fldBLOBDESC.Name = "fldBLOBDESC";
			this.fldBLOBDESC.RowsetName = "APPBLOBDESC";
			this.fldBLOBDESC.Size = new System.Drawing.Size(500, 88);
			this.fldBLOBDESC.TabIndex = 6;
			// 
			// staBLOBTYPE
			// 
			this.staBLOBTYPE.AtomType = DalteRia.AtomType.UNDEFINED;
			this.staBLOBTYPE.ControlType = DalteRia.CtlType.SINGLE_LINE_EDIT;
			this.staBLOBTYPE.FieldName = "BLOBTYPE";
			this.staBLOBTYPE.Location = new System.Drawing.Point(8, 249);
			this.staBLOBTYPE.Name = "staBLOBTYPE";
			this.staBLOBTYPE.Prefix = false;
			this.staBLOBTYPE.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.NotRequired;
			this.staBLOBTYPE.RowsetName = "APPBLOBDESC";
			this.staBLOBTYPE.Size = new System.Drawing.Size(80, 16);
			this.staBLOBTYPE.TabIndex = 7;
			this.staBLOBTYPE.TabStop = false;
			this.staBLOBTYPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// staBLOBDESC
			// 
			this.staBLOBDESC.AtomType = DalteRia.AtomType.UNDEFINED;
			this.staBLOBDESC.ControlType = DalteRia.CtlType.SINGLE_LINE_EDIT;
			this.staBLOBDESC.FieldName = "BLOBDESC";
			this.staBLOBDESC.Location = new System.Drawing.Point(8, 148);
			this.staBLOBDESC.Name = "staBLOBDESC";
			this.staBLOBDESC.Prefix = false;
			this.staBLOBDESC.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.NotRequired;
			this.staBLOBDESC.RowsetName = "APPBLOBDESC";
			this.staBLOBDESC.Size = new System.Drawing.Size(96, 16);
			this.staBLOBDESC.TabIndex = 5;
			this.staBLOBDESC.TabStop = false;
			this.staBLOBDESC.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// butLoadFromFile
			// 
			this.butLoadFromFile.Image = ((System.Drawing.Image)(resources.GetObject("butLoadFromFile.Image")));
			this.butLoadFromFile.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.butLoadFromFile.Location = new System.Drawing.Point(582, 485);
			this.butLoadFromFile.Name = "butLoadFromFile";
			this.butLoadFromFile.Size = new System.Drawing.Size(72, 64);
			this.butLoadFromFile.TabIndex = 13;
			this.butLoadFromFile.Text = "Import";
			this.butLoadFromFile.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.butLoadFromFile.Click += new System.EventHandler(this.butLoadFromFile_Click);
			// 
			// butSaveToFile
			// 
			this.butSaveToFile.Image = ((System.Drawing.Image)(resources.GetObject("butSaveToFile.Image")));
			this.butSaveToFile.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.butSaveToFile.Location = new System.Drawing.Point(582, 415);
			this.butSaveToFile.Name = "butSaveToFile";
			this.butSaveToFile.Size = new System.Drawing.Size(72, 64);
			this.butSaveToFile.TabIndex = 12;
			this.butSaveToFile.Text = "Export";
			this.butSaveToFile.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.butSaveToFile.Click += new System.EventHandler(this.butSaveToFile_Click);
			// 
			// butPaste
			// 
			this.butPaste.Image = ((System.Drawing.Image)(resources.GetObject("butPaste.Image")));
			this.butPaste.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.butPaste.Location = new System.Drawing.Point(582, 345);
			this.butPaste.Name = "butPaste";
			this.butPaste.Size = new System.Drawing.Size(72, 64);
			this.butPaste.TabIndex = 11;
			this.butPaste.Text = "Paste";
			this.butPaste.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.butPaste.Click += new System.EventHandler(this.butPaste_Click);
			// 
			// butCopy
			// 
			this.butCopy.Image = ((System.Drawing.Image)(resources.GetObject("butCopy.Image")));
			this.butCopy.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.butCopy.Location = new System.Drawing.Point(582, 275);
			this.butCopy.Name = "butCopy";
			this.butCopy.Size = new System.Drawing.Size(72, 64);
			this.butCopy.TabIndex = 10;
			this.butCopy.Text = "Copy";
			this.butCopy.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.butCopy.Click += new System.EventHandler(this.butCopy_Click);
			// 
			// blobCtl
			// 
			this.blobCtl.AutoScroll = true;
			this.blobCtl.BackColor = System.Drawing.SystemColors.InactiveBorder;
			this.blobCtl.Blob = null;
			this.blobCtl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.blobCtl.Location = new System.Drawing.Point(154, 275);
			this.blobCtl.Name = "blobCtl";
			this.blobCtl.Size = new System.Drawing.Size(422, 274);
			this.blobCtl.Style = DalteRia.Toolkit.Window.BlobCtl.StyleType.Crop;
			this.blobCtl.TabIndex = 9;
			// 
			// nodeAPPSTRLANG
			// 
			this.nodeAPPSTRLANG.AutoSize = false;
			this.nodeAPPSTRLANG.Location = new System.Drawing.Point(3, 3);
			this.nodeAPPSTRLANG.Name = "nodeAPPSTRLANG";
			this.nodeAPPSTRLANG.Size = new System.Drawing.Size(684, 24);
			this.nodeAPPSTRLANG.TabIndex = 0;
			this.nodeAPPSTRLANG.ToolBarButtonSize = DalteRia.Framework.Window.RowsetTreeDefNodeToolbar.ToolBarSize.LARGE_ICONS;
			// 
			// fldLANGLIST
			// 
			this.fldLANGLIST.BackColor = System.Drawing.SystemColors.Window;
			this.fldLANGLIST.ControlType = DalteRia.CtlType.ChoiceScrollList;
			this.fldLANGLIST.DropDownWidth = 96;
			this.fldLANGLIST.FieldName = "DEFINEDLANGLIST";
			this.fldLANGLIST.Location = new System.Drawing.Point(154, 32);
			this.fldLANGLIST.Name = "fldLANGLIST";
			this.fldLANGLIST.RowsetName = "APPBLOB";
			this.fldLANGLIST.Size = new System.Drawing.Size(172, 88);
			this.fldLANGLIST.TabIndex = 2;
			// 
			// staLANGLIST
			// 
			this.staLANGLIST.AtomType = DalteRia.AtomType.UNDEFINED;
			this.staLANGLIST.ControlType = DalteRia.CtlType.SINGLE_LINE_EDIT;
			this.staLANGLIST.FieldName = "DEFINEDLANGLIST";
			this.staLANGLIST.Location = new System.Drawing.Point(8, 32);
			this.staLANGLIST.Name = "staLANGLIST";
			this.staLANGLIST.Prefix = false;
			this.staLANGLIST.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.NotRequired;
			this.staLANGLIST.RowsetName = "APPBLOB";
			this.staLANGLIST.Size = new System.Drawing.Size(96, 16);
			this.staLANGLIST.TabIndex = 1;
			this.staLANGLIST.TabStop = false;
			this.staLANGLIST.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// frmRepEditorChildBlob
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(698, 632);
			this.Name = "frmRepEditorChildBlob";
			this.Text = "";
			this.panelMain.ResumeLayout(false);
			this.tabControlMain.ResumeLayout(false);
			this.tabPageDef.ResumeLayout(false);
			this.tabPageLang.ResumeLayout(false);
			this.ResumeLayout(false);

		}
	#endregion
	}
}
