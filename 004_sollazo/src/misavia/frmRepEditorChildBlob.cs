/*
 * Edits one blob repository item. The definition tab holds the header row of system, section,
 * module and name case, and the language tab holds one description row per language plus the blob
 * content. The constructor takes the rowset tree as a RepBlob and subscribes to its current-blob
 * event, which drives the blob control and the button states. InitV rewires the SQL of the tree
 * nodes and creates the language choice list and language handler; AfterOpenV and the handlers use
 * both. Copy, paste, import, export and validation go to RepBlob; this form picks files, enables
 * controls and reports failures.
 */
namespace misavia
{
	using System;
	using System.Drawing;
	using System.Collections;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.IO;

	using DalteRia;
	using DalteRia.Framework.Window;

	public sealed class frmRepEditorChildBlob : frmRepEditorChild
    {
        private DalteRia.Framework.Window.RowsetTreeDefNodeToolbar tbMain;
        private DalteRia.Framework.Window.RowsetTreeDefNodeToolbar nodeAPPSTRLANG;
        private System.Windows.Forms.TabControl tabControlMain;
        private System.Windows.Forms.TabPage tabPageLang;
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
        /// Inserts one APPBLOB row that mixes header keys from APPBLOB with LANGUE, BLOBDESC and
        /// BLOBSDESC from AppBlobDesc. InitV gives it to the language node, so each new language
        /// row writes a full row while the header node's own insert is blanked.
        /// </summary>
        private const string m_strInsertSqlCmd = "INSERT INTO APPBLOB (APPSYSTNAME,SECTFULLPATH,MODNAME,BLOBNAME,LANGUE,BLOBDESC,BLOBSDESC,BLOBNAMECASE)" +
		"VALUES (:APPBLOB.APPSYSTNAME," +
		":APPBLOB.SECTFULLPATH," +
		":APPBLOB.MODNAME," +
		":APPBLOB.BLOBNAME," +
		":AppBlobDesc.LANGUE," +
		":AppBlobDesc.BLOBDESC," +
		":AppBlobDesc.BLOBSDESC," +
		":APPBLOB.BLOBNAMECASE)";

        /// <summary>
        /// Order matters here: GetBlobTypeFromExte takes the first entry whose filter text contains
        /// the extension, and the import dialog lists the entries in this order.
        /// </summary>
        private BlobFilter[] m_arrFilter;
        private ChoiceList m_lstSystemLang;
        private SCMultiLangHandler m_langHandler;
		private RepBlob m_blob;
		/// <summary>
		/// Holds the system whose languages are in m_lstSystemLang, so ReadSystemLang reloads the
		/// list only when the blob's system changes.
		/// </summary>
		private string m_strLangSystemName;

		/// <summary>
		/// Pairs a blob type with an "Description|patterns" dialog filter and the default extension
		/// used when exporting.
		/// </summary>
		private class BlobFilter
        {
            public BlobType m_eType;
            public string m_strFilter;
            public string m_strExt;
            
            public BlobFilter(BlobType eType, string strFilter, string strExt)
            {
                m_eType = eType;
                m_strFilter = strFilter;
                m_strExt = strExt;
            }
        }

        /// <summary>
        /// Button states chosen in OnCurrentBlobChanged and mapped to button enablement by
        /// SetButtonState.
        /// </summary>
        private enum BlobStateE
        {
            NoBlob,
            Empty,
            Active,
            Disabled
        }

		private System.ComponentModel.IContainer components = null;

		public frmRepEditorChildBlob()
		{
			InitializeComponent();

			// The designer selects tab 0; index 1 opens the editor on the language tab.
			tabControlMain.SelectedIndex = 1;
		}

		public frmRepEditorChildBlob(
            DalteRia.Application app,
			DalteRia.Framework.Window.Ext.frmBaseSBEditor repEditor,
			DalteRia.Toolkit.Window.ISelectionBufferUI selectionBufferUI,
            DalteRia.UDA.frmUserDefAttr frmUserDefAttr,
			DalteRia.Rowset rsSelectionBuffer) :
            base(app, repEditor, selectionBufferUI, frmUserDefAttr, rsSelectionBuffer, "BLOB", RepEditorChildTypeE.RE_BLOB, "txtfrmRepBlob")
		{
			InitializeComponent();

			tabControlMain.SelectedIndex = 1;

			// RowsetTree must be a RepBlob, otherwise the cast throws; every blob operation below
			// goes through m_blob.
			m_blob = (RepBlob)RowsetTree;
			// Removed again in Dispose so the RepBlob no longer holds this form.
			m_blob.CurrentBlobChanged += new RepBlob.CurrentBlobChangedHandler(OnCurrentBlobChanged);

			InitSystemToolbarv(tbMain.Buttons);

            // The last entry has an empty extension, so exporting an unmatched type such as NONE
            // gives no default extension.
            m_arrFilter = new BlobFilter[] {
                new BlobFilter(BlobType.JPEG, "JPEG (*.jpg;*.jpeg)|*.jpg;*.jpeg", ".jpg"),
                new BlobFilter(BlobType.PCX, "PCX (*.pcx)|*.pcx", ".pcx"),
			    new BlobFilter(BlobType.TARGA, "TARGA (*.tga)|*.tga", ".tga"),

			    new BlobFilter(BlobType.AVI, "AVI (*.avi)|*.avi", ".avi"),
			    new BlobFilter(BlobType.MOV, "MOV (*.mov)|*.mov", ".mov"),
			    new BlobFilter(BlobType.MPEG, "MPEG (*.mpg;*.mpeg)|*.mpg;*.mpeg", ".mpg"),

			    new BlobFilter(BlobType.WAV, "WAV (*.wav)|*.wav", ".wav"),
			    new BlobFilter(BlobType.AUDIO, "AUDIO (*.au)|*.au", ".au"),

			    new BlobFilter(BlobType.BMP, "Bitmap (*.bmp)|*.bmp", ".bmp"),
			    new BlobFilter(BlobType.MFILE, "Metafile (*.wmf)|*.wmf", ".wmf"),

			    new BlobFilter(BlobType.NONE, "All files (*.*)|*.*", "")};

			m_strLangSystemName = String.Empty;
			
			// These stay disabled until AfterOpenV or SetReadOnlyState find an open blob row.
			SCUtil.EnableControl(false,
				butCopy, butPaste, butLoadFromFile, butSaveToFile,
				staLinkAPPSYSTNAME, staLinkSECTFULLPATH, staLinkMODNAME);
		}

		protected override void Dispose(bool bDisposing)
		{
			if (bDisposing)
			{
                // The handler was created by InitV and is owned by this form, so it is disposed
                // here along with the language handler.
                RowsetTreeDefNodeHandler rowsetTreeDefNodeLang = nodeAPPSTRLANG.RowsetTreeDefNodeHandler;

                if (m_blob != null)
                {
                    // A new delegate for the same target and method compares equal, so this
                    // removes the subscription made in the constructor.
                    m_blob.CurrentBlobChanged -= new RepBlob.CurrentBlobChangedHandler(OnCurrentBlobChanged);
                    m_blob = null;
                }
                if (m_langHandler != null)
                {
                    m_langHandler.Dispose();
                    m_langHandler = null;
                }
                if (rowsetTreeDefNodeLang != null)
                {
                    rowsetTreeDefNodeLang.Dispose();
                    rowsetTreeDefNodeLang = null;
                }
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(bDisposing);
		}

        private bool IsBlobValid()
        {
            return (m_blob.CurrentBlob != null);
        }

		/// <summary>
		/// Must run before the item opens: it builds the state that AfterOpenV and the language
		/// handler depend on.
		/// </summary>
		public override void InitV()
        {
 			base.InitV();

			tbMain.RowsetTreeDefNodeHandler = RowsetTreeDefFramework;

			RowsetTreeDefNode nodeAPPBLOB = tbMain.RowsetTreeDefNodeHandler.RowsetTreeDefNode;
			RowsetTreeDefNode nodeLLNGLST = RowsetTree.RowsetTreeDef.FindNode("AppBlobDesc");
			RowsetTreeDefNode nodeBlobData = RowsetTree.RowsetTreeDef.FindNode("BlobData");

			// The header node issues no insert, update or delete of its own; writes reach APPBLOB
			// through the language node's combined insert.
			nodeAPPBLOB.InsertSqlCommand = String.Empty;
			nodeAPPBLOB.UpdateSqlCommand = String.Empty;
			nodeAPPBLOB.DeleteSqlCommand = String.Empty;

			// The blob data node keeps its delete command but issues no insert or update.
			nodeBlobData.InsertSqlCommand = String.Empty;
			nodeBlobData.UpdateSqlCommand = String.Empty;

			nodeLLNGLST.InsertSqlCommand = m_strInsertSqlCmd;
			
			// When "DISTINCT" is missing (-1) or sits at position 0, it is inserted 7 characters
			// past "SELECT", i.e. after "SELECT ": "SELECT A FROM T" becomes "SELECT DISTINCT A
			// FROM T", so identical header rows collapse to one.
			string strSqlCmd = nodeAPPBLOB.SelectSqlCommand;
			if (strSqlCmd.IndexOf("DISTINCT") <= 0)
			{
				strSqlCmd = strSqlCmd.Insert(strSqlCmd.IndexOf("SELECT") + 7, "DISTINCT ") ;
				nodeAPPBLOB.SelectSqlCommand = strSqlCmd;
			}

			nodeAPPSTRLANG.RowsetTreeDefNodeHandler = new RowsetTreeDefNodeHandler(RowsetTreeDefFramework, nodeLLNGLST, true);

			m_lstSystemLang = m_app.CreateChoiceList(ChoiceType.LANGUAGE);
			// The handler ties the language node, the DEFINEDLANGLIST field and the system
			// language list together; RepBlob receives it too.
			m_langHandler = new SCMultiLangHandler(m_app, nodeAPPSTRLANG.RowsetTreeDefNodeHandler, fldLANGLIST, m_lstSystemLang);

    		m_blob.LanguageHandler = m_langHandler;
		}

        /// <summary>
        /// If the editor was opened with a LANGUE key, the description rowset is moved to that
        /// language's line; with no key or no rowset nothing changes.
        /// </summary>
        private void SelectLanguage()
        {
            Hashtable htWhereClauseKey = m_repEditor.WhereClauseKey;    
            if (htWhereClauseKey != null && htWhereClauseKey.ContainsKey("LANGUE"))
            {
                string strLanguageValue = (string)htWhereClauseKey["LANGUE"];
                RCAppBlobDesc rcAppBlobDesc = m_blob.rsAppBlobDesc;
                if (rcAppBlobDesc != null)
                    rcAppBlobDesc.FindValue(false, "LANGUE", strLanguageValue);
            }
        }  

		/// <summary>
		/// Only paste and import are disabled; copy and export keep their last state.
		/// </summary>
		public override void RowClosed()
		{
			base.RowClosed ();

			SCUtil.EnableControl(false,
                butPaste, butLoadFromFile);
		}

		public override bool AskForPrimaryKeyB(Rowset rs)
		{
			bool bResult = false;
			using(frmRepEditorChildBlobPK frm = new frmRepEditorChildBlobPK(rs))
			{
				// True only when the user confirms the key dialog; the dialog is disposed either
				// way.
				bResult = (frm.ShowDialog(m_repEditor) == DialogResult.OK);
			}
			return bResult;
		}

		public override void AfterOpenV(OpenItemModeE eMode)
		{
			// The system language list must be current before COPY adds one description line per
			// language.
			ReadSystemLang();
            SelectLanguage();

			RCBlob rcBlob = m_blob.rsBlob;

			switch(eMode)
			{
                case OpenItemModeE.COPY:
                case OpenItemModeE.COPY_AS:
					// Only COPY seeds the language lines; COPY_AS keeps only the name case copy
					// below.
					if (eMode == OpenItemModeE.COPY)
						AddMandatorySystemLangToAtom();

					// copy the BLOBNAMECASE from the selection buffer to the target

					FieldDef fddBLOBNAMECASE = SelectionBufferRowset.RowsetDef.FieldDefs["BLOBNAMECASE"];
					fldBLOBNAMECASE.FieldDef.Value = fddBLOBNAMECASE.Value;
					break;
                case OpenItemModeE.Update:
					// On update, BLOBNAMECASE is brought in line with BLOBNAME before editing
					// starts.
					SCUtil.EnsureCaseSensitiveName(rcBlob.fldBLOBNAMECASE, rcBlob.fldBLOBNAME);
					break;
			}

			// A line count of 0 means no blob row is open: the control is cleared and every button
			// and link is disabled.
			bool bValid = (rcBlob.LineCount != 0);
			if (!bValid)
				blobCtl.Blob = null;

			SCUtil.EnableControl(bValid,
			      blobCtl,
				  butCopy, butPaste, butLoadFromFile, butSaveToFile,
                  staLinkAPPSYSTNAME, staLinkSECTFULLPATH, staLinkMODNAME);

			// The language list is built only when the language node has a rowset.
			if (nodeAPPSTRLANG.RowsetTreeDefNodeHandler.Rowset != null)
				m_langHandler.BuildLangList();

			base.AfterOpenV(eMode);
		}

        /// <summary>
        /// Editing is allowed only when the base allows it and a blob row exists; e.g. a writable
        /// editor with LineCount 0 gets bEnabled false, so update, insert and delete turn Off and
        /// all controls and field definitions are ignored.
        /// </summary>
        protected override void SetReadOnlyState(bool bEnabled)
        {
            base.SetReadOnlyState(bEnabled);

            bEnabled = bEnabled && m_blob.rsBlob.LineCount != 0;

            sdAllow allowState = (bEnabled) ? sdAllow.On : sdAllow.Off;
            RowsetTreeDefFramework.AllowUpdate = allowState;
            RowsetTreeDefFramework.AllowInsert = allowState;
            RowsetTreeDefFramework.AllowDelete = allowState;

            SCUtil.EnableControl(bEnabled,
                blobCtl,
                butCopy, butPaste, butLoadFromFile, butSaveToFile,
                staLinkAPPSYSTNAME, staLinkSECTFULLPATH, staLinkMODNAME);

            EditorFieldConfiguration.IgnoreRowsetDefs(!bEnabled, RowsetTreeDefFramework.RowsetTreeDefNode.RowsetDef);
        }

        protected override void OnAfterExecuteCmd(object sender, RowsetTreeDefNodeHandler.ExecuteCmdEventArgs e)
        {
            base.OnAfterExecuteCmd(sender, e);
            // Moving to another row changes the set of languages, so the list is rebuilt after
            // next, previous and go.
            switch (e.Cmd)
            {
                case sdToolbarCmd.NEXT:
                case sdToolbarCmd.PREV:
                case sdToolbarCmd.GO:
                    m_langHandler.BuildLangList();
                    break;
            }
        }

        public override bool BeforeSaveB()
        {
            bool bContinue = base.BeforeSaveB();
            if (bContinue)
            {
                RCBlob rcBlob = m_blob.rsBlob;

                // A row marked deleted gets delete validation only; any other row is first
                // normalized, then validated for save.
                LineState eLineState = rcBlob.LineState;
                bool bDelete = (eLineState == LineState.DELETED);
                if (!bDelete)
                {
                    // validate the blob

                    SCUtil.EnsureCaseSensitiveName(rcBlob.fldBLOBNAMECASE, rcBlob.fldBLOBNAME);
                    bContinue = m_blob.ValidateBeforeSave();
                }
                else
                    bContinue = m_blob.ValidateBeforeDelete();

                // Runs for deleted rows too, once ValidateBeforeDelete passes.
                if (bContinue)
                {
                    // normalize the BLOBNAMECASE from the BLOBNAME before to save
                    SCUtil.EnsureCaseSensitiveName(m_blob.rsBlob.fldBLOBNAMECASE, m_blob.rsBlob.fldBLOBNAME);
                }
            }
            return (bContinue);
        }

	    private void ReadSystemLang()
	    {
		    Field fld = m_blob.rsBlob.fldAPPSYSTNAME;
		    // A null system name leaves the list as it is; the cache is updated only when
		    // GetSystemLang succeeds, so a failed load is tried again on the next open.
		    if (!fld.IsNull())
		    {
			    string strSystName = fld.Value;
			    if (m_strLangSystemName != strSystName)
			    {
				    if (SCUtil.GetSystemLang(strSystName, m_lstSystemLang))
					    m_strLangSystemName = strSystName;
			    }
		    }
	    }

	    /// <summary>
	    /// Adds one blank description line per system language and sets its LANGUE through the
	    /// field definition; e.g. three languages give three lines and the first is selected. With
	    /// an empty list no lines are added.
	    /// </summary>
	    private void AddMandatorySystemLangToAtom()
        {
			// add the blank lines to the APPSTRLANG according to the languages list of the LLNGLST

            Rowset rs = nodeAPPSTRLANG.RowsetTreeDefNodeHandler.Rowset;
			FieldDef fldLANGUE = rs.RowsetDef.FieldDefs["LANGUE"];
			
			for(int i = 0; i < m_lstSystemLang.Count; i++)
			{
				rs.AddBlankLine(true);
				fldLANGUE.Value = m_lstSystemLang.GetValue(i);
			}
				
			if (rs.LineCount > 0)
				rs.SelectLine(0);
		}

		/// <summary>
		/// Each link opens the parent item's editor, passing the parent keys taken from the form's
		/// fields: a module needs system and section. The blob rowset is reselected after any
		/// click, including unknown field names.
		/// </summary>
		private void OnLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			DalteRia.Toolkit.Window.FldLinkLabel lnkFld = sender as DalteRia.Toolkit.Window.FldLinkLabel;
			if (lnkFld != null)
			{
				switch(lnkFld.FieldName)
				{
					case "APPSYSTNAME":
						frmSingleRepEditor.ShowSystemDialog(m_repEditor, m_repEditor, fldAPPSYSTNAME.FieldDef.Value);
						break;
					case "SECTFULLPATH":
						frmSingleRepEditor.ShowSectionDialog(m_repEditor, m_repEditor, 
							fldAPPSYSTNAME.FieldDef.Value, fldSECTFULLPATH.FieldDef.Value);
						break;
					case "MODNAME":
						frmSingleRepEditor.ShowModuleDialog(m_repEditor, m_repEditor, 
							fldAPPSYSTNAME.FieldDef.Value, fldSECTFULLPATH.FieldDef.Value, fldMODNAME.FieldDef.Value);
						break;
				}
			}
			m_blob.rsBlob.Select(true, true);
		}


        /// <summary>
        /// Copy and export need a blob, while paste and import also need update permission. NoBlob
        /// disables all buttons; Disabled allows only copy and export. Unknown values throw.
        /// </summary>
        private void SetButtonState(BlobStateE eBlobState)
        {
            bool bUpdateAllowed = (RowsetTreeDefFramework.AllowUpdate != sdAllow.Off);

            switch (eBlobState)
            {
                case BlobStateE.NoBlob:
                    butCopy.Enabled = false;
                    butPaste.Enabled = false;
                    butSaveToFile.Enabled = false;
                    butLoadFromFile.Enabled = false;
                    break;
                case BlobStateE.Empty:
                    butCopy.Enabled = false;
                    butPaste.Enabled = bUpdateAllowed;
                    butSaveToFile.Enabled = false;
                    butLoadFromFile.Enabled = bUpdateAllowed;
                    break;
                case BlobStateE.Active:
                    butCopy.Enabled = true;
                    butPaste.Enabled = bUpdateAllowed;
                    butSaveToFile.Enabled = true;
                    butLoadFromFile.Enabled = bUpdateAllowed;
                    break;
                case BlobStateE.Disabled:
                    butCopy.Enabled = true;
                    butPaste.Enabled = false;
                    butSaveToFile.Enabled = true;
                    butLoadFromFile.Enabled = false;
                    break;
                default:
                    throw new ArgumentException("Invalid blob state set !");
            }
        }

        private void OnCurrentBlobChanged(object sender, EventArgs e)
        {
            Blob currentBlob = m_blob.CurrentBlob;

            blobCtl.Blob = currentBlob;

            // A deleted description row leaves its blob visible but read-only.
            bool bUpdateAllowed = m_blob.rsAppBlobDesc.LineState != LineState.DELETED;
            blobCtl.Enabled = bUpdateAllowed;

            // A null blob is Empty even on a deleted row, which still enables paste and import
            // when updates are allowed; NoBlob is never chosen here.
            BlobStateE currentBlobState;
            if (currentBlob == null)
                currentBlobState = BlobStateE.Empty;
            else
                currentBlobState = bUpdateAllowed ? BlobStateE.Active : BlobStateE.Disabled;

            SetButtonState(currentBlobState);
        }

        /// <summary>
        /// Matches the lowercased extension as a substring of each filter text: ".JPEG" becomes
        /// ".jpeg" and is found in the JPEG filter, ".mpeg" maps to MPEG, and ".txt" matches
        /// nothing and stays BINARY.
        /// </summary>
        private BlobType GetBlobTypeFromExte(string strExt)
        {
            BlobType eType = BlobType.BINARY;
            strExt = strExt.ToLower();
            foreach(BlobFilter bf in m_arrFilter)
            {
                if (bf.m_strFilter.IndexOf(strExt) != -1)
                {
                    eType = bf.m_eType;
                    break;
                }
            }

            return (eType);
        }

        /// <summary>
        /// ERROR is exported as BMP. A type missing from the table, such as BINARY, gets the
        /// all-files filter and an empty default extension.
        /// </summary>
        private string GetFilterFromBlobType(BlobType eType, out string strDefExt)
        {
            string strFilter = "All files (*.*)|*.*";

            if (eType == BlobType.ERROR)
				eType = BlobType.BMP;

            strDefExt = "";

            foreach(BlobFilter bf in m_arrFilter)
            {
                if (bf.m_eType == eType)
                {
                    strFilter = bf.m_strFilter;
                    strDefExt = bf.m_strExt;
                    break;
                }
   
            }
            return (strFilter);
        }

        private void butCopy_Click(object sender, System.EventArgs e)
        {
            m_blob.CopyCurrentBlobToClipboard();
        }

        private void butPaste_Click(object sender, System.EventArgs e)
        {
            // On a successful paste the language node handler is told to adjust its state, since
            // the row has changed.
            if (m_blob.PasteClipboardToCurrentBlob())
                nodeAPPSTRLANG.RowsetTreeDefNodeHandler.RaiseAdjustState();
        }

        private void butSaveToFile_Click(object sender, System.EventArgs e)
        {
            DalteRia.Blob currBlob = m_blob.CurrentBlob;
            // Export needs a current blob; with none the click does nothing.
            if (currBlob != null)
            {
                string strFilter, strExt, strFilename;
                strFilter = GetFilterFromBlobType(currBlob.Type, out strExt);

                // initialize the dialog
                SaveFileDialog dialog = new SaveFileDialog();
                dialog.FileName = string.Empty;
                dialog.InitialDirectory = string.Empty;
                dialog.CheckPathExists = true;
                dialog.DefaultExt = strExt;
                dialog.Filter = strFilter;
                dialog.FilterIndex = 0; // always 0 !
                dialog.RestoreDirectory = true;
                dialog.OverwritePrompt = true;
                dialog.ValidateNames = true;

                if (dialog.ShowDialog(m_repEditor) == DialogResult.OK)
                {
                    strFilename = dialog.FileName;
                    // The failure message is the ErrorInBlobSave atom text followed by the quoted
                    // file name.
                    if (!m_blob.SaveCurrentBlobToFile(strFilename))
                        MessageBox.Show(m_app.GetAtomText("ErrorInBlobSave", AtomType.MESSAGE) + "'" + strFilename + "'");
                }
            }
        }

        private void butLoadFromFile_Click(object sender, System.EventArgs e)
        {
            Rowset rs = RowsetTreeDefFramework.Rowset;
            // Import needs an open header row in the framework rowset.
            if (rs.LineCount != 0)
            {
                string[] arrFilter = new string[m_arrFilter.Length];
                int idx = 0;
                foreach(BlobFilter bf in m_arrFilter)
                    arrFilter[idx++] = bf.m_strFilter;

                // initialize the dialog
                OpenFileDialog dialog = new OpenFileDialog();
                dialog.FileName = "";
                dialog.InitialDirectory = "";
                // All filters are joined into one dialog filter; FilterIndex is 1-based, so index
                // 1 preselects the first entry, JPEG.
                dialog.Filter = String.Join("|", arrFilter);
                dialog.FilterIndex = 1;
                dialog.Multiselect = false;
                dialog.RestoreDirectory = true;

                // display the dialog and check if the user clicked OK
                if (dialog.ShowDialog(m_repEditor) == DialogResult.OK)
                {
                    string strFilename = dialog.FileName;

                    string strExt = Path.GetExtension(strFilename);
                    // The blob type comes from the chosen file's extension, not from the filter
                    // the user picked.
                    BlobType eBlobType = GetBlobTypeFromExte(strExt);
                    if (m_blob.LoadCurrentBlobFromFile(strFilename, eBlobType))
                        nodeAPPSTRLANG.RowsetTreeDefNodeHandler.RaiseAdjustState();
                    else
                        MessageBox.Show(m_app.GetAtomText("ErrorInBlobRead", AtomType.MESSAGE) + "'" + strFilename + "'");
                }
            }
        }

        protected override void CmdCopyFrom()
        {
            // The copy-from form is modeless and owned by the editor window, so it stays above the
            // editor.
            CopyFromForm = new frmRepEditorCopyFromBlob(m_app, this);
            m_repEditor.AddOwnedForm(this.CopyFromForm);
            this.CopyFromForm.Show();		   
        }		




        #region Windows Form Designer generated code

		/// <summary>
		/// Header fields bind to the APPBLOB rowset and description fields to APPBLOBDESC. The
		/// language list binds DEFINEDLANGLIST on APPBLOB, and all three link labels route to
		/// OnLinkClicked.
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
			this.tbMain.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.tbMain.AutoSize = false;
			this.tbMain.Divider = false;
			this.tbMain.DropDownArrows = true;
			this.tbMain.Location = new System.Drawing.Point(0, 0);
			this.tbMain.Name = "tbMain";
			this.tbMain.RowsetTreeDefNodeHandler = null;
			this.tbMain.ShowToolTips = true;
			this.tbMain.Size = new System.Drawing.Size(698, 24);
			this.tbMain.TabIndex = 0;
			this.tbMain.TextAlign = System.Windows.Forms.ToolBarTextAlign.Right;
			this.tbMain.ToolBarButtonSize = DalteRia.Framework.Window.RowsetTreeDefNodeToolbar.ToolBarSize.Small;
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
			this.staBLOBNAMECASE.AtomType = DalteRia.AtomType.NONE;
			this.staBLOBNAMECASE.ControlType = DalteRia.CtlType.Edit;
			this.staBLOBNAMECASE.FieldName = "BLOBNAMECASE";
			this.staBLOBNAMECASE.Location = new System.Drawing.Point(11, 121);
			this.staBLOBNAMECASE.Name = "staBLOBNAMECASE";
			this.staBLOBNAMECASE.Prefix = false;
            this.staBLOBNAMECASE.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.Error;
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
            this.staLinkMODNAME.RequiredMode = DalteRia.Toolkit.Window.FldLabel.RequiredModeE.Enabled;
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
            this.staLinkAPPSYSTNAME.RequiredMode = DalteRia.Toolkit.Window.FldLabel.RequiredModeE.Enabled;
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
            this.staLinkSECTFULLPATH.RequiredMode = DalteRia.Toolkit.Window.FldLabel.RequiredModeE.Enabled;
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
			this.staBLOBSDESC.AtomType = DalteRia.AtomType.NONE;
			this.staBLOBSDESC.ControlType = DalteRia.CtlType.Edit;
			this.staBLOBSDESC.FieldName = "BLOBSDESC";
			this.staBLOBSDESC.Location = new System.Drawing.Point(8, 126);
			this.staBLOBSDESC.Name = "staBLOBSDESC";
			this.staBLOBSDESC.Prefix = false;
            this.staBLOBSDESC.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.Enabled;
			this.staBLOBSDESC.RowsetName = "APPBLOBDESC";
			this.staBLOBSDESC.Size = new System.Drawing.Size(96, 16);
			this.staBLOBSDESC.TabIndex = 3;
			this.staBLOBSDESC.TabStop = false;
			this.staBLOBSDESC.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// fldBLOBTYPE
			// 
			this.fldBLOBTYPE.BackColor = System.Drawing.SystemColors.Window;
			this.fldBLOBTYPE.ControlType = DalteRia.CtlType.EditDescSel;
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
			this.staBLOBTYPE.AtomType = DalteRia.AtomType.NONE;
			this.staBLOBTYPE.ControlType = DalteRia.CtlType.Edit;
			this.staBLOBTYPE.FieldName = "BLOBTYPE";
			this.staBLOBTYPE.Location = new System.Drawing.Point(8, 249);
			this.staBLOBTYPE.Name = "staBLOBTYPE";
			this.staBLOBTYPE.Prefix = false;
            this.staBLOBTYPE.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.Enabled;
			this.staBLOBTYPE.RowsetName = "APPBLOBDESC";
			this.staBLOBTYPE.Size = new System.Drawing.Size(80, 16);
			this.staBLOBTYPE.TabIndex = 7;
			this.staBLOBTYPE.TabStop = false;
			this.staBLOBTYPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// staBLOBDESC
			// 
			this.staBLOBDESC.AtomType = DalteRia.AtomType.NONE;
			this.staBLOBDESC.ControlType = DalteRia.CtlType.Edit;
			this.staBLOBDESC.FieldName = "BLOBDESC";
			this.staBLOBDESC.Location = new System.Drawing.Point(8, 148);
			this.staBLOBDESC.Name = "staBLOBDESC";
			this.staBLOBDESC.Prefix = false;
            this.staBLOBDESC.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.Enabled;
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
			this.blobCtl.Style = DalteRia.Toolkit.BlobStyle.NORMAL;
			this.blobCtl.TabIndex = 9;
			// 
			// nodeAPPSTRLANG
			// 
			this.nodeAPPSTRLANG.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.nodeAPPSTRLANG.AutoSize = false;
			this.nodeAPPSTRLANG.Divider = false;
			this.nodeAPPSTRLANG.DropDownArrows = true;
			this.nodeAPPSTRLANG.Location = new System.Drawing.Point(3, 3);
			this.nodeAPPSTRLANG.Name = "nodeAPPSTRLANG";
			this.nodeAPPSTRLANG.RowsetTreeDefNodeHandler = null;
			this.nodeAPPSTRLANG.ShowToolTips = true;
			this.nodeAPPSTRLANG.Size = new System.Drawing.Size(684, 24);
			this.nodeAPPSTRLANG.TabIndex = 0;
			this.nodeAPPSTRLANG.TextAlign = System.Windows.Forms.ToolBarTextAlign.Right;
			this.nodeAPPSTRLANG.ToolBarButtonSize = DalteRia.Framework.Window.RowsetTreeDefNodeToolbar.ToolBarSize.Small;
			// 
			// fldLANGLIST
			// 
			this.fldLANGLIST.BackColor = System.Drawing.SystemColors.Window;
			this.fldLANGLIST.ControlType = DalteRia.CtlType.LongEditDescSel;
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
			this.staLANGLIST.AtomType = DalteRia.AtomType.NONE;
			this.staLANGLIST.ControlType = DalteRia.CtlType.Edit;
			this.staLANGLIST.FieldName = "DEFINEDLANGLIST";
			this.staLANGLIST.Location = new System.Drawing.Point(8, 32);
			this.staLANGLIST.Name = "staLANGLIST";
			this.staLANGLIST.Prefix = false;
            this.staLANGLIST.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.Enabled;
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
