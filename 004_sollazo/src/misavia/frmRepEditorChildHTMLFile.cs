/*
 * Edits one HTML file record of a repository in a tabbed child form with pages for definition,
 * read-only source, options, control assignments and user attributes. Thirteen option fields are
 * packed two bits each into the integer HTMLOPT. LoadOptv unpacks them when the record is opened
 * or refreshed, and SaveOptv packs them back in BeforeSaveB. On open, AfterOpenV reads the HTML
 * file from disk and SyncAssignmentv reconciles the assignment rows with the controls found in
 * that text. A record whose upper-cased name is "$GLOBAL" holds the module's global options; for
 * it the constructor and PostInitV strip pages, toolbar buttons and menu items. The "global
 * options" button creates that record if it is absent before opening it.
 */
namespace misavia
{
	public sealed class frmRepEditorChildHTMLFile : misavia.frmRepEditorChild
	{
		private const string OPTFLD1 = "HTMLOptRepPrompt";
		private const string OPTFLD2 = "HTMLOptRepMaxSize";
		private const string OPTFLD3 = "HTMLOptRepDefVal";
		private const string OPTFLD4 = "HTMLOptRepChoice";
		private const string OPTFLD5 = "HTMLOptRepRO";
		private const string OPTFLD6 = "HTMLOptRepDisabled";
		private const string OPTFLD7 = "HTMLOptRepLogPos";
		private const string OPTFLD8 = "HTMLOptGenValid";
		private const string OPTFLD9 = "HTMLOptAddMaxSize";
		private const string OPTFLD10 = "HTMLOptAddDefVal";
		private const string OPTFLD11 = "HTMLOptAddLogPos";
		private const string OPTFLD12 = "HTMLOptRepVisibility";
		private const string OPTFLD13 = "HTMLOptRepPassword";
		/// <summary>
		/// Command names removed from the editor's command holder in Dispose.
		/// </summary>
		private const string NEW_HTMLFILE = "ItemNewHTMLFile";
		private const string DELETE_HTMLFILE = "DelHtmlFile";
		/// <summary>
		/// Position sets the bit pair: entry k lives in bits 2k and 2k+1 of HTMLOPT, so
		/// HTMLOptRepPrompt is bits 0–1 and HTMLOptRepPassword bits 24–25. Reordering the list
		/// changes what every stored HTMLOPT value means.
		/// </summary>
		private string[] m_arrOptFld = new string[] {
        "HTMLOptRepPrompt",
        "HTMLOptRepMaxSize",
        "HTMLOptRepDefVal",
        "HTMLOptRepChoice",
        "HTMLOptRepRO",
        "HTMLOptRepDisabled",
        "HTMLOptRepLogPos",
        "HTMLOptGenValid",
        "HTMLOptAddMaxSize",
        "HTMLOptAddDefVal",
        "HTMLOptAddLogPos",
        "HTMLOptRepVisibility",
        "HTMLOptRepPassword"};
		/// <summary>
		/// True only when the constructor finds the selected row keyed "$GLOBAL"; it is never
		/// changed afterwards.
		/// </summary>
		private bool m_bGlobalSetting;
		/// <summary>
		/// Handler for the first child node of the rowset tree, which feeds the assignment list;
		/// its Allow flags follow SetReadOnlyState.
		/// </summary>
		private DalteRia.Framework.Window.RowsetTreeDefNodeHandler m_scNodeAssign;
		/// <summary>
		/// Rowset and field lookup for the current module, used to validate assignments and build
		/// choice lists; AfterOpenV sets its module.
		/// </summary>
		private SCRowsetList m_rsdList;
		private RepHtmlFile m_htmlFile;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TabPage tabPageDef;
		private DalteRia.DalteRiaField fldSECTFULLPATH;
		private DalteRia.DalteRiaField fldAPPSYSTNAME;
		private System.Windows.Forms.TabControl tabUDA;
		private DalteRia.DalteRiaStat staHTMLFILENAME;
		private DalteRia.DalteRiaStat staISMULTILANGUAGE;
		private DalteRia.DalteRiaStat staHTMLFILEDESC;
		private DalteRia.DalteRiaField fldMODNAME;
		private DalteRia.DalteRiaField fldHTMLFILENAME;
		private DalteRia.DalteRiaField fldISMULTILANGUAGE;
		private DalteRia.DalteRiaField fldFLDNAME;
		private DalteRia.DalteRiaField fldROWSETNAME;
		private System.Windows.Forms.TabPage tabSource;
		private DalteRia.Toolkit.Window.FldCheckBox fldHTMLOPTREPPROMPT;
		private DalteRia.Toolkit.Window.FldCheckBox fldHTMLOPTREPMAXSIZE;
		private DalteRia.Toolkit.Window.FldCheckBox fldHTMLOPTREPDEFVAL;
		private DalteRia.Toolkit.Window.FldCheckBox fldHTMLOPTREPCHOICE;
		private DalteRia.Toolkit.Window.FldCheckBox fldHTMLOPTREPRO;
		private DalteRia.Toolkit.Window.FldCheckBox fldHTMLOPTREPDISABLED;
		private DalteRia.Toolkit.Window.FldCheckBox fldHTMLOPTREPLOGPOS;
		private DalteRia.Toolkit.Window.FldCheckBox fldHTMLOPTREPVISIBILITY;
		private DalteRia.Toolkit.Window.FldCheckBox fldHTMLOPTREPPASSWORD;
		private DalteRia.Toolkit.Window.FldCheckBox fldHTMLOPTGENVALID;
		private DalteRia.Toolkit.Window.FldCheckBox fldHTMLOPTADDMAXSIZE;
		private DalteRia.Toolkit.Window.FldCheckBox fldHTMLOPTADDDEFVAL;
		private DalteRia.Toolkit.Window.FldCheckBox fldHTMLOPTADDLOGPOS;
		private DalteRia.Framework.Window.RowsetTreeDefNodeToolbar tbField;
		private System.Windows.Forms.CheckBox checkBoxDont;
		private System.Windows.Forms.CheckBox checkBoxDo;
		private System.Windows.Forms.CheckBox checkBoxGlobal;
		private System.Windows.Forms.GroupBox groupBoxLegend;
		private DalteRia.DalteRiaField fldHTMLFILEDESC;
		private System.Windows.Forms.Button butGlobalOption;
		private DalteRia.Toolkit.Window.ListViewRowset listViewAssignment;
		private DalteRia.Toolkit.Window.FldLinkLabel staLinkAPPSYSTNAME;
		private DalteRia.Toolkit.Window.FldLinkLabel staLinkSECTFULLPATH;
		private DalteRia.Toolkit.Window.FldLinkLabel staLinkMODNAME;
		private System.Windows.Forms.TextBox tabPageSource;
		private System.Windows.Forms.TabPage tabPageOption;
		private System.Windows.Forms.TabPage tabPageAssign;
		private DalteRia.Toolkit.Window.FldLinkLabel staLinkRowsetName;
		private System.Windows.Forms.TabPage tabPageUDA;
		private DalteRia.Toolkit.Window.FldLinkLabel staLinkFldName;
		/// <summary>
		/// Builds only the controls; none of the editor fields set by the other constructor are
		/// assigned here.
		/// </summary>
		public frmRepEditorChildHTMLFile()
		{
			InitializeComponent();
		}
		/// <summary>
		/// The base receives the rowset name "HTMLFILE", the HTML file child type and a resource
		/// name.
		/// </summary>
		public frmRepEditorChildHTMLFile(DalteRia.Application app, DalteRia.Framework.Window.Ext.frmBaseSBEditor repEditor, DalteRia.Toolkit.Window.ISelectionBufferUI selectionBufferUI, DalteRia.UDA.frmUserDefAttr frmUserDefAttr, DalteRia.Rowset rsSelectionBuffer) : base(app, repEditor, selectionBufferUI, frmUserDefAttr, rsSelectionBuffer, "HTMLFILE", frmRepEditorChild.RepEditorChildTypeE.RE_HTMLFILE, "txtfrmRepHTMLFiles")
		{
			InitializeComponent();
			m_htmlFile = (RepHtmlFile)RowsetTree;
			m_bGlobalSetting = false;
			if (m_app != null)
			{
				//
				// global setting
				//
				if (rsSelectionBuffer.CurrentLine != -1)
				{
					// The key field is upper-case, so a record stored with the name "$Global"
					// still matches here.
					m_bGlobalSetting = rsSelectionBuffer.RowsetDef.FieldDefs["HTMLFILENAMEUC"].Value == "$GLOBAL";
				}
				// Assignation RowsetTreeDefNodeHandler
				DalteRia.RowsetTreeDefNode scNode = RowsetTreeDefFramework.RowsetTreeDefNode.Nodes[0];
				m_scNodeAssign = new DalteRia.Framework.Window.RowsetTreeDefNodeHandler(RowsetTreeDefFramework, scNode, false);
				// assignation
				listViewAssignment.MinColumnSize = 10;
				listViewAssignment.MaxColumnSize = 20;
				listViewAssignment.RowsetDef = scNode.RowsetDef;
			}
			// Runs after m_bGlobalSetting is known, because the override hides every button in
			// global mode.
			InitSystemToolbarv(tbField.Buttons);
			if (m_bGlobalSetting)
			{
				//
				// remove UDA and source page from the global setting editor
				//
				tabUDA.Controls.Remove(tabSource);
				tabUDA.Controls.Remove(tabPageUDA);
				//
				// remove the goto global button
				//
				butGlobalOption.Visible = false;
				// In global mode the option boxes become two-state, so the indeterminate state,
				// which the legend labels "use the global setting of the module", cannot be
				// chosen.
				foreach (System.Windows.Forms.Control ctl in tabPageOption.Controls)
				{
					DalteRia.Toolkit.Window.FldCheckBox fld = ctl as DalteRia.Toolkit.Window.FldCheckBox;
					if (fld != null)
					{
						fld.ThreeState = false;
					}
				}
			}
			else
			{
				m_frmUserDefAttr.AttachToForm(tabPageUDA);
			}
			// Keeps ATTRSVAL in step with every edit made in the user attribute form.
			m_frmUserDefAttr.ValueChanged += new System.EventHandler(OnFieldAttrChanged);
			m_rsdList = new SCRowsetList(m_app.DataConnection);
		}
		protected override void Dispose(bool bDisposing)
		{
			if (bDisposing)
			{
				// A new delegate for the same target and method compares equal, so this
				// unsubscribes the handler added in the constructor.
				m_frmUserDefAttr.ValueChanged -= new System.EventHandler(OnFieldAttrChanged);
				m_frmUserDefAttr.DetachToForm(tabPageUDA);
				//
				// remove cmds
				//
				if (m_repEditor != null)
				{
					m_repEditor.m_cmdHolder.RemoveCmd(NEW_HTMLFILE);
					m_repEditor.m_cmdHolder.RemoveCmd(DELETE_HTMLFILE);
				}
				if (m_scNodeAssign != null)
				{
					m_scNodeAssign.Dispose();
					m_scNodeAssign = null;
				}
				// Detaches the rowset from the list view before the base class disposes.
				listViewAssignment.Rowset = null;
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(bDisposing);
		}
		/// <summary>
		/// Shows the primary key dialog and returns true only when it closes with OK; on cancel the
		/// rowset keeps whatever SetPrimaryKey wrote.
		/// </summary>
		public override bool AskForPrimaryKeyB(DalteRia.Rowset rs)
		{
			bool doIt = false;
			this.m_repEditor.SetPrimaryKey(rs);
			frmRepEditorChildHTMLFilePK dlg = new frmRepEditorChildHTMLFilePK(rs);
			using (dlg)
			{
				doIt = (dlg.ShowDialog(m_repEditor) == System.Windows.Forms.DialogResult.OK);
				if (doIt)
				{
					DalteRia.FieldDefs defs = rs.RowsetDef.FieldDefs;
					DalteRia.FieldDef scDef = defs["HTMLFILENAMEUC"];
					// The key field HTMLFILENAMEUC gets the name entered in the dialog, upper-cased. The
					// "$GLOBAL" check in the constructor reads this field.
					scDef.Value = defs["HTMLFILENAME"].Value.ToUpper();
				}
			}
			return doIt;
		}
		public override void InitV()
		{
			base.InitV();
			// Binds the field toolbar to the tree framework handler once the base initialisation
			// has run.
			tbField.RowsetTreeDefNodeHandler = RowsetTreeDefFramework;
			if (m_bGlobalSetting)
			{
				m_repEditor.MainBar.BottomDockSite.Visible = false;
			}
		}
		/// <summary>
		/// In global mode every button is hidden instead of letting the base configure them.
		/// </summary>
		protected override void InitSystemToolbarv(System.Windows.Forms.ToolBar.ToolBarButtonCollection buts)
		{
			if (m_bGlobalSetting)
			{
				foreach (System.Windows.Forms.ToolBarButton but in buts)
				{
					but.Visible = false;
				}
			}
			else
			{
				base.InitSystemToolbarv(buts);
			}
		}
		/// <summary>
		/// In global mode removes New, Duplicate and Delete from the File menu, the card bar and
		/// the context menu, so the global record cannot be created, copied or deleted from this
		/// form.
		/// </summary>
		public override void PostInitV()
		{
			base.PostInitV();
			System.Windows.Forms.ContextMenu scMenu = m_repEditor.BaseContextMenu;
			DevComponents.DotNetBar.Bar scMenubarMain = m_repEditor.MainBar.Bars["mnuMain"];
			DevComponents.DotNetBar.Bar scBar = m_repEditor.MainBar.Bars["barCard"];
			DevComponents.DotNetBar.ButtonItem scMenuFile = (DevComponents.DotNetBar.ButtonItem)scMenubarMain.Items["miFile"];
			DevComponents.DotNetBar.ButtonItem scItemNew = (DevComponents.DotNetBar.ButtonItem)scMenuFile.SubItems["ItemNew"];
			DevComponents.DotNetBar.ButtonItem scItemDup = (DevComponents.DotNetBar.ButtonItem)scMenuFile.SubItems["ItemDup"];
			DevComponents.DotNetBar.ButtonItem scItemDel = (DevComponents.DotNetBar.ButtonItem)scMenuFile.SubItems["ItemDel"];
			if (m_bGlobalSetting)
			{
				scMenuFile.SubItems.Remove(scItemNew);
				scMenuFile.SubItems.Remove(scItemDup);
				scMenuFile.SubItems.Remove(scItemDel);
				scBar.Items.Remove("ItemNew");
				scBar.Items.Remove("ItemDup");
				scBar.Items.Remove("ItemDel");
				// menu contextuel
				// remove item "New", "Duplicate", "Delete", followed by a separator
				// remove item "Locate the definition file" followed by a separator
				scMenu.MenuItems.RemoveAt(0);
				scMenu.MenuItems.RemoveAt(0);
				scMenu.MenuItems.RemoveAt(0);
				scMenu.MenuItems.RemoveAt(3);
				scMenu.MenuItems.RemoveAt(3);
			}
		}
		private void LoadOptv()
		{
			DalteRia.FieldDefs defs;
			DalteRia.FieldDef def;
			int i;
			int option;
			int iMask;
			int iIndex;
			RCHtmlFile rsHTML = m_htmlFile.rsHtmlFile;
			// With no record there is nothing to unpack and the option fields keep their values.
			if (rsHTML.LineCount == 0)
			{
				return;
			}
			//
			// Prompt
			//
			option = 0;
			i = 0;
			defs = rsHTML.RowsetDef.FieldDefs;
			DalteRia.FieldDef scDefOption = defs["HTMLOPT"];
			// 0x2AAAAAA is thirteen bit pairs each set to binary 10, so a null HTMLOPT loads every
			// option as 2.
			if (rsHTML.fldHTMLOPT.IsNull())
			{
				// default value for the option
				rsHTML.fldHTMLOPT.ValueAsInt = 0x2AAAAAA;
			}
			option = rsHTML.fldHTMLOPT.ValueAsInt;
			foreach (string optName in m_arrOptFld)
			{
				def = defs[optName];
				// Each pass reads two bits; for option 0x6 (binary 110) the first pass gives 2 and
				// the second gives 1. A pair holding 3 is clamped to 2, so each field only
				// receives 0, 1 or 2.
				iMask = 3 << i;
				iIndex = (option & iMask) >> i;
				if (iIndex > 2)
				{
					iIndex = 2;
				}
				def.SetValue(iIndex.ToString(), false, DalteRia.SetFieldOpt.sdFORCE);
				i += 2;
			}
		}
		/// <summary>
		/// Inverse of LoadOptv: field k's integer value is shifted left by 2k and ORed in, so
		/// fields valued 2, 1 and then all 0 give 2 | 1&lt;&lt;2 = 6.
		/// </summary>
		private void SaveOptv()
		{
			DalteRia.FieldDefs defs;
			DalteRia.FieldDef def;
			int i;   // shift counter
			int iOpt;
			//
			// saving the OPT field
			//
			i = 0;
			iOpt = 0x0;
			defs = m_htmlFile.rsHtmlFile.RowsetDef.FieldDefs;
			foreach (string optName in m_arrOptFld)
			{
				def = defs[optName];
				iOpt = iOpt | (def.ValueAsInt << i);
				i += 2;
			}
			// The field is written only when the packed value differs from what it already holds.
			if (iOpt != m_htmlFile.rsHtmlFile.fldHTMLOPT.ValueAsInt)
			{
				m_htmlFile.rsHtmlFile.fldHTMLOPT.ValueAsInt = iOpt;
			}
		}
		/// <summary>
		/// A missing file leaves the source page empty; SyncAssignmentv parses this text, so it
		/// must run after this method.
		/// </summary>
		private void ReadFilev()
		{
			System.IO.StreamReader sr = null;
			string strSourceCode = "";
			if (System.IO.File.Exists(FullFileName))
			{
				using (sr = System.IO.File.OpenText(FullFileName))
				{
					strSourceCode = sr.ReadToEnd();
				}
			}
			tabPageSource.Text = strSourceCode;
		}
		protected override void OnAfterExecuteCmd(object sender, DalteRia.Framework.Window.RowsetTreeDefNodeHandler.ExecuteCmdEventArgs e)
		{
			DalteRia.Framework.Window.sdToolbarCmd scCmd;
			base.OnAfterExecuteCmd(sender, e);
			scCmd = e.Cmd;
			// After a refresh the option fields and user attributes are reloaded from the freshly
			// read record.
			if (scCmd == DalteRia.Framework.Window.sdToolbarCmd.REFRESH)
			{
				LoadOptv();
				LoadUsrDefAttrValuesv();
			}
		}
		public override bool IsDirtyB()
		{
			bool bRet = base.IsDirtyB();
			if (!bRet)
			{
				// A change made only in the user attribute form also counts as unsaved.
				bRet = m_frmUserDefAttr != null && m_frmUserDefAttr.IsDirty;
			}
			return bRet;
		}
		/// <summary>
		/// Reconciles assignment rows with the form controls found in the source text: adds a row
		/// for each new control, clears assignments whose rowset or field no longer exists, and
		/// deletes rows whose control is gone.
		/// </summary>
		private void SyncAssignmentv()
		{
			System.Collections.ArrayList scFormItemList = DalteRia.SCHTMLFiles.ExtractCtlItem(tabPageSource.Text);
			RCHtmlFileAssignation rsAssign = m_htmlFile.rsHtmlFileAssignation;
			bool[] arrFoundTab;
			object[] arrFoundKey = new object[4];
			int i;
			int iSelectedLine;
			int iLine;
			DalteRia.FieldDef defHTMLFormName = rsAssign.fldHTMLFORMNAME.FieldDef;
			DalteRia.FieldDef defHTMLCtlName = rsAssign.fldHTMLCTLNAME.FieldDef;
			DalteRia.FieldDef defRowsetName = rsAssign.fldGRPNAME.FieldDef;
			DalteRia.FieldDef defFldName = rsAssign.fldFLDNAME.FieldDef;
			DalteRia.FieldDef defAssignType = rsAssign.fldASSIGNTYPE.FieldDef;
			string strHTMLFormName;
			string strHTMLCtlName;
			// update datas with existing assignment
			// remove assignments
			// create new assignments
			//
			// init the found list
			//
			i = rsAssign.LineCount;
			// The flags cover only the rows present before this run; rows appended below get
			// indices at or beyond this count and are never flagged or deleted.
			if (i == 0)
			{
				arrFoundTab = null;
			}
			else
			{
				arrFoundTab = new bool[i];
				for (iSelectedLine = 0; iSelectedLine < i; iSelectedLine++)
				{
					arrFoundTab[iSelectedLine] = false;
				}
			}
			//
			// set the array for key search (HTMLFORMNAME|HTMLCTLNAME)
			//
			arrFoundKey[0] = defHTMLFormName;
			arrFoundKey[2] = defHTMLCtlName;
			foreach (DalteRia.SCHTMLFormItem scFormItem in scFormItemList)
			{
				foreach (DalteRia.SCHTMLCtlItem scCtlItem in scFormItem.m_arrCtlItem)
				{
					strHTMLFormName = scFormItem.m_strFormName.ToUpper();
					strHTMLCtlName = scCtlItem.m_strCtlName.ToUpper();
					arrFoundKey[1] = strHTMLFormName;
					arrFoundKey[3] = strHTMLCtlName;
					// search the key pair strHTMLFormName|strHTMLCtlName in the assignment list
					if (rsAssign.FindValue(0, true, false, false, arrFoundKey) != 0)
					{
						// this control is not assigned to any rowset
						rsAssign.AddBlankLine(true);
						defHTMLFormName.Value = strHTMLFormName;
						defHTMLCtlName.Value = strHTMLCtlName;
						// HTMLPPW_CO could match many ctl_id
						if (m_rsdList.IsFieldExist(strHTMLFormName, strHTMLCtlName))
						{
							defRowsetName.Value = strHTMLFormName;
							defFldName.Value = strHTMLCtlName;
							defAssignType.ValueAsInt = 2;
						}
						else
						{
							defRowsetName.Value = ".";
							defFldName.Value = ".";
							defAssignType.ValueAsInt = 0;
						}
					}
					else
					{
						// An existing row pointing to a rowset or field that no longer exists is
						// reset to "." with type 0.
						if (defRowsetName.Value != "." && !m_rsdList.IsFieldExist(defRowsetName.Value, defFldName.Value))
						{
							defRowsetName.Value = ".";
							defFldName.Value = ".";
							defAssignType.ValueAsInt = 0;
						}
						// this control has been found in the assignation list, flag it
						iSelectedLine = rsAssign.CurrentLine;
						// The bound check skips rows added during this run, for example when the
						// same form and control name appear twice in the source and the second one
						// finds the row the first one added.
						if (iSelectedLine != -1 && iSelectedLine < i)
						{
							arrFoundTab[iSelectedLine] = true;
						}
					}
				}
			}
			//
			// delete all unflagged items
			//
			if (tabPageSource.Text != "")
			{
				for (iLine = 0; iLine < i; iLine++)
				{
					if (arrFoundTab[iLine] == false)
					{
						rsAssign.SelectLine(iLine, false, false);
						rsAssign.DeleteLine();
					}
				}
			}
		}
		public override void AfterOpenV(DalteRia.Framework.Window.OpenItemModeE eMode)
		{
			RCHtmlFile rsHTMLFile;
			DalteRia.FieldDef defAttr;
			if (eMode == DalteRia.Framework.Window.OpenItemModeE.NEW || eMode == DalteRia.Framework.Window.OpenItemModeE.DUPLICATE)
			{
				// For new and duplicated records the file name entered in the selection buffer is
				// copied into the record.
				DalteRia.Rowset scSBRowset = SelectionBufferRowset;
				DalteRia.FieldDef scDef = scSBRowset.RowsetDef.FieldDefs["HTMLFILENAME"];
				fldHTMLFILENAME.FieldDef.Value = scDef.Value;
			}
			rsHTMLFile = m_htmlFile.rsHtmlFile;
			defAttr = rsHTMLFile.fldATTRSVAL.FieldDef;
			if (rsHTMLFile.LineCount != 0)
			{
				m_frmUserDefAttr.SelectItemV(defAttr.Value, fldAPPSYSTNAME.FieldDef.Value, fldSECTFULLPATH.FieldDef.Value, DalteRia.UDA.frmUserDefAttr.AttrCategoryE.HTML);
				m_rsdList.SetModule(fldAPPSYSTNAME.FieldDef.Value, fldMODNAME.FieldDef.Value);
				string fld = m_rsdList.GetChoiceList();
				// "." is always the first choice and means not assigned: a list "A,B" becomes
				// ".,A,B", an empty one just ".".
				fld = fld.Length == 0 ? "." : "." + "," + fld;
				fldROWSETNAME.FieldDef.ChoiceList.List = fld;
				// load options
				LoadOptv();
				// load the HTML file
				ReadFilev();
				// sync the assignment
				SyncAssignmentv();
				// Filled only after the synchronisation so the list shows the added and removed
				// rows.
				listViewAssignment.Fill(m_htmlFile.rsHtmlFileAssignation, false);
				if (listViewAssignment.Items.Count != 0)
				{
					listViewAssignment.SelectedItem = listViewAssignment.Items[0];
				}
				if (fldISMULTILANGUAGE.FieldDef.IsNull)
				{
					// A null multilanguage flag is set to 0 so the check box shows a definite
					// state.
					fldISMULTILANGUAGE.FieldDef.ValueAsInt = 0;
				}
			}
			else
			{
				m_frmUserDefAttr.SelectItemV("", CurrentSystemName, CurrentSectFullPath, DalteRia.UDA.frmUserDefAttr.AttrCategoryE.HTML);
				if (listViewAssignment.GetItemCount() > 0)
				{
					listViewAssignment.Clear();
				}
				tabPageSource.Text = "";
			}
			// The link labels, the global button and the legend are usable only when a record is
			// loaded.
			bool bEnabled = (m_htmlFile.rsHtmlFile.LineCount != 0);
			SCUtil.EnableControl(bEnabled, staLinkAPPSYSTNAME, staLinkSECTFULLPATH, staLinkMODNAME, staLinkRowsetName, staLinkFldName, butGlobalOption, groupBoxLegend);
			base.AfterOpenV(eMode);
		}
		/// <summary>
		/// Editing is allowed only when the base allows it and a record exists; both the tree
		/// framework and the assignment node get the same insert, update and delete permissions.
		/// </summary>
		protected override void SetReadOnlyState(bool bEnabled)
		{
			base.SetReadOnlyState(bEnabled);
			bEnabled = bEnabled && (m_htmlFile.rsHtmlFile.LineCount != 0);
			DalteRia.Framework.Window.sdAllow scAllow = bEnabled ? DalteRia.Framework.Window.sdAllow.YES : DalteRia.Framework.Window.sdAllow.NO;
			RowsetTreeDefFramework.AllowUpdate = scAllow;
			m_scNodeAssign.AllowUpdate = scAllow;
			RowsetTreeDefFramework.AllowInsert = scAllow;
			m_scNodeAssign.AllowInsert = scAllow;
			RowsetTreeDefFramework.AllowDelete = scAllow;
			m_scNodeAssign.AllowDelete = scAllow;
			SCUtil.EnableControl(bEnabled, staLinkAPPSYSTNAME, staLinkSECTFULLPATH, staLinkMODNAME, staLinkRowsetName, staLinkFldName, butGlobalOption, groupBoxLegend, listViewAssignment);
			EditorFieldConfiguration.IgnoreRowsetDefs(!bEnabled, RowsetTreeDefFramework.Rowset.RowsetDef, m_scNodeAssign.Rowset.RowsetDef);
		}
		public override bool BeforeSaveB()
		{
			DalteRia.LineState eState;
			eState = m_htmlFile.rsHtmlFile.LineState;
			// A record marked for deletion is saved without validating attributes or packing
			// options.
			if (eState == DalteRia.LineState.B_DELETE)
			{
				return true;
			}
			else if (m_frmUserDefAttr.IsValidB())
			{
				// Options are packed and attributes copied before the base save so both reach the
				// record being written.
				SaveOptv();
				// set AttrsVal from m_frmUserDefAttr
				m_htmlFile.rsHtmlFile.fldATTRSVAL.Value = m_frmUserDefAttr.AttrsVal;
				return base.BeforeSaveB();
			}
			else
			{
				return false;
			}
		}
		public override bool AfterSaveB()
		{
			// Clears the attribute form's flag so IsDirtyB no longer reports the saved changes.
			m_frmUserDefAttr.IsDirty = false;
			return base.AfterSaveB();
		}
		private string FullFileName
		{
			get
			{
				string strPath = m_app.Tool.GetDir(DalteRia.DirType.HTML);
				// Joins the HTML directory with system, module and file name, so directory D,
				// system S, module M and file f.htm give D/S/M/f.htm with the platform separator.
				string strFullFileName = System.IO.Path.Combine(strPath, fldAPPSYSTNAME.FieldDef.Value + System.IO.Path.DirectorySeparatorChar + fldMODNAME.FieldDef.Value + System.IO.Path.DirectorySeparatorChar + fldHTMLFILENAME.FieldDef.Value);
				return strFullFileName;
			}
		}
		/// <summary>
		/// Creates the module's "$GLOBAL" record in the database when none exists for the system
		/// and module; the section path is stored but not part of the lookup.
		/// </summary>
		private void CheckForGlobalDefault(string strSysName, string strSectFullPath, string strModName)
		{
			DalteRia.Rowset rs;
			DalteRia.Rowset rsInsert;
			DalteRia.RowsetDef htmlDef = m_app.RowsetDefs["HTMLFILE"];
			DalteRia.FieldDefs defs;
			string strSql;
			string strInsert;
			string strDel;
			string strFullUpdate;
			htmlDef.BuildSqlCommand("", out strSql, out strInsert, out strDel, out strFullUpdate);
			strSql = m_app.Tool.SetSqlWhere(strSql, "WHERE APPSYSTNAME=:HTMLFILE.APPSYSTNAME AND MODNAME=:HTMLFILE.MODNAME AND HTMLFILENAMEUC='$GLOBAL'");
			// The active rowset is kept so the finally block can reselect it after the temporary
			// rowset was used.
			rs = htmlDef.ActiveRowset;
			try
			{
				rsInsert = htmlDef.Rowsets.Create(DalteRia.RowsetType.RD_LOCAL);
				using (rsInsert)
				{
					rs.Select(false, false);
					rsInsert.ReadFromDb(strSql);
					if (rsInsert.LineCount == 0)
					{
						// With the temporary rowset selected, the values set through the shared
						// field definitions go into its blank line.
						rsInsert.Select(false, false);
						rsInsert.AddBlankLine();
						// init from PK dialogbox
						defs = htmlDef.FieldDefs;
						defs["APPSYSTNAME"].Value = strSysName;
						defs["SECTFULLPATH"].Value = strSectFullPath;
						defs["MODNAME"].Value = strModName;
						defs["HTMLFILENAMEUC"].Value = "$GLOBAL";
						defs["HTMLFILENAME"].Value = "$Global";
						defs["HTMLOPT"].Value = "21316949";
						defs["ISMULTILANGUAGE"].Value = "0";
						try
						{
							rsInsert.InsertToDb(strInsert, false);
						}
						catch (DalteRia.BaseException)
						{
							// An insert error is shown to the user, and the commit below still
							// runs.
							System.Windows.Forms.MessageBox.Show(m_app.DataConnection.ErrorMessage);
						}
						m_app.DataConnection.Commit();
					}
				}
			}
			finally
			{
				if (rs != null)
				{
					rs.Select();
				}
			}
		}
		private void butGlobalOption_Click(object sender, System.EventArgs e)
		{
			// Ensures the global record exists before opening it in a separate dialog, then
			// reselects this form's rowset, which the dialog may have changed.
			CheckForGlobalDefault(fldAPPSYSTNAME.FieldDef.Value, fldSECTFULLPATH.FieldDef.Value, fldMODNAME.FieldDef.Value);
			frmSingleRepEditor.ShowHTMLFileDialog(m_repEditor, m_repEditor, fldAPPSYSTNAME.FieldDef.Value, fldSECTFULLPATH.FieldDef.Value, fldMODNAME.FieldDef.Value, "$GLOBAL", true);
			m_htmlFile.rsHtmlFile.Select(true, true);
		}
		private void OnLinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			string strField;
			DalteRia.Toolkit.Window.FldLinkLabel scLink = sender as DalteRia.Toolkit.Window.FldLinkLabel;
			if (scLink != null)
			{
				strField = scLink.FieldName;
				// Each link opens the editor for the item its field names; after the rowset and
				// field editors the lookup is refreshed because definitions may have changed.
				switch (strField)
				{
					case "APPSYSTNAME":
						frmSingleRepEditor.ShowSystemDialog(m_repEditor, m_repEditor, fldAPPSYSTNAME.FieldDef.Value);
						break;
					case "SECTFULLPATH":
						frmSingleRepEditor.ShowSectionDialog(m_repEditor, m_repEditor, fldAPPSYSTNAME.FieldDef.Value, fldSECTFULLPATH.FieldDef.Value);
						break;
					case "MODNAME":
						frmSingleRepEditor.ShowModuleDialog(m_repEditor, m_repEditor, fldAPPSYSTNAME.FieldDef.Value, fldSECTFULLPATH.FieldDef.Value, fldMODNAME.FieldDef.Value);
						break;
					case "GRPNAME":
						frmSingleRepEditor.ShowRowsetDialog(m_repEditor, m_repEditor, fldAPPSYSTNAME.FieldDef.Value, fldSECTFULLPATH.FieldDef.Value, fldMODNAME.FieldDef.Value, fldROWSETNAME.FieldDef.Value);
						m_rsdList.Refresh();
						break;
					case "FLDNAME":
						frmSingleRepEditor.ShowFieldDialog(m_repEditor, m_repEditor, fldAPPSYSTNAME.FieldDef.Value, fldSECTFULLPATH.FieldDef.Value, fldFLDNAME.FieldDef.Value);
						m_rsdList.Refresh();
						break;
				}
			}
			m_htmlFile.rsHtmlFile.Select(true, true);
		}
		private void SetFldChoiceListv()
		{
			string strRowsetName;
			SCFldList scFldList;
			strRowsetName = fldROWSETNAME.FieldDef.Value;
			// For "." the field list holds only "."; an unknown rowset gives an empty list.
			if (strRowsetName == ".")
			{
				fldFLDNAME.FieldDef.ChoiceList.List = ".";
			}
			else
			{
				scFldList = m_rsdList.GetFieldList(strRowsetName);
				fldFLDNAME.FieldDef.ChoiceList.List = scFldList == null ? "" : scFldList.GetChoiceList();
			}
		}
		private void UpdateListViewv()
		{
			int iAssignType;
			DalteRia.FieldDef defHTMLFormName;
			DalteRia.FieldDef defHTMLCtlName;
			DalteRia.FieldDef defAssignType;
			DalteRia.Rowset rs = listViewAssignment.Rowset;
			if (rs != null && rs.CurrentLine != -1 && listViewAssignment.SelectedItem != null)
			{
				defHTMLFormName = rs.RowsetDef.FieldDefs["HTMLFORMNAME"];
				defHTMLCtlName = rs.RowsetDef.FieldDefs["HTMLCTLNAME"];
				defAssignType = rs.RowsetDef.FieldDefs["ASSIGNTYPE"];
				if (fldROWSETNAME.FieldDef.Value == ".")
				{
					iAssignType = 0;
				}
				else if (fldROWSETNAME.FieldDef.Value == defHTMLFormName.Value && fldFLDNAME.FieldDef.Value == defHTMLCtlName.Value)
				{
					iAssignType = 2;
				}
				else
				{
					iAssignType = 1;
				}
				// update assign type field if different
				if (defAssignType.Value != iAssignType.ToString())
				{
					defAssignType.Value = iAssignType.ToString();
				}
				listViewAssignment.UpdateItem(listViewAssignment.SelectedItem.Index);
			}
		}
		private void OnRowsetSelectedIndexChanged(object sender, System.EventArgs e)
		{
			SetFldChoiceListv();
			// After a rowset is chosen the first field in its list is picked unless it is ".";
			// choosing "." resets the field to "." as well.
			if (fldROWSETNAME.FieldDef.Value != ".")
			{
				if (fldFLDNAME.FieldDef.ChoiceList.Count != 0)
				{
					string strVal = fldFLDNAME.FieldDef.ChoiceList.GetValue(0);
					if (strVal != ".")
					{
						fldFLDNAME.FieldDef.Value = strVal;
					}
				}
			}
			else
			{
				if (fldFLDNAME.FieldDef.Value != ".")
				{
					fldFLDNAME.FieldDef.Value = ".";
				}
			}
			// Recomputes the assignment type for the selected row: 0 when unassigned, 2 when
			// rowset and field equal the form and control names, otherwise 1.
			UpdateListViewv();
		}
		private void OnFldSelectedIndexChanged(object sender, System.EventArgs e)
		{
			UpdateListViewv();
		}
		private void OnLVAfterSelect(object sender, DalteRia.Toolkit.Window.ListViewUIExt.AfterSelectEventArgs e)
		{
			// Rebuilds the field choices for the rowset of the newly selected assignment row.
			SetFldChoiceListv();
		}
		private void OnFieldAttrChanged(object sender, System.EventArgs e)
		{
			DalteRia.FieldDef scFldDef = RowsetTree.RootRowset.RowsetDef.FieldDefs["ATTRSVAL"];
			scFldDef.Value = m_frmUserDefAttr.AttrsVal;
		}
		protected override void CmdCopyFrom()
		{
			// Opens the copy form without blocking, owned by the editor window.
			CopyFromForm = new frmRepEditorCopyFromHTMLFile(m_app, this);
			this.m_repEditor.AddOwnedForm(this.CopyFromForm);
			this.CopyFromForm.Show();
		}
		private void LoadUsrDefAttrValuesv()
		{
			// Reloads the attribute form from the ATTRSVAL value of the root rowset.
			DalteRia.FieldDef scFldDef = RowsetTree.RootRowset.RowsetDef.FieldDefs["ATTRSVAL"];
			m_frmUserDefAttr.SelectItemV(scFldDef.Value, fldAPPSYSTNAME.FieldDef.Value, fldSECTFULLPATH.FieldDef.Value, DalteRia.UDA.frmUserDefAttr.AttrCategoryE.HTML);
		}
		#region Code generated by the Windows Form Designer
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(misavia.frmRepEditorChildHTMLFile));
			tbField = new DalteRia.Framework.Window.RowsetTreeDefNodeToolbar();
			tabPageDef = new System.Windows.Forms.TabPage();
			staLinkMODNAME = new DalteRia.Toolkit.Window.FldLinkLabel();
			staLinkSECTFULLPATH = new DalteRia.Toolkit.Window.FldLinkLabel();
			staLinkAPPSYSTNAME = new DalteRia.Toolkit.Window.FldLinkLabel();
			fldHTMLFILEDESC = new DalteRia.DalteRiaField();
			fldISMULTILANGUAGE = new DalteRia.DalteRiaField();
			fldHTMLFILENAME = new DalteRia.DalteRiaField();
			fldMODNAME = new DalteRia.DalteRiaField();
			staHTMLFILEDESC = new DalteRia.DalteRiaStat();
			staISMULTILANGUAGE = new DalteRia.DalteRiaStat();
			staHTMLFILENAME = new DalteRia.DalteRiaStat();
			fldSECTFULLPATH = new DalteRia.DalteRiaField();
			fldAPPSYSTNAME = new DalteRia.DalteRiaField();
			tabPageUDA = new System.Windows.Forms.TabPage();
			tabUDA = new System.Windows.Forms.TabControl();
			tabSource = new System.Windows.Forms.TabPage();
			tabPageSource = new System.Windows.Forms.TextBox();
			tabPageOption = new System.Windows.Forms.TabPage();
			groupBoxLegend = new System.Windows.Forms.GroupBox();
			checkBoxDont = new System.Windows.Forms.CheckBox();
			checkBoxDo = new System.Windows.Forms.CheckBox();
			checkBoxGlobal = new System.Windows.Forms.CheckBox();
			fldHTMLOPTADDLOGPOS = new DalteRia.Toolkit.Window.FldCheckBox();
			fldHTMLOPTADDDEFVAL = new DalteRia.Toolkit.Window.FldCheckBox();
			fldHTMLOPTADDMAXSIZE = new DalteRia.Toolkit.Window.FldCheckBox();
			fldHTMLOPTGENVALID = new DalteRia.Toolkit.Window.FldCheckBox();
			fldHTMLOPTREPPASSWORD = new DalteRia.Toolkit.Window.FldCheckBox();
			fldHTMLOPTREPVISIBILITY = new DalteRia.Toolkit.Window.FldCheckBox();
			fldHTMLOPTREPLOGPOS = new DalteRia.Toolkit.Window.FldCheckBox();
			fldHTMLOPTREPDISABLED = new DalteRia.Toolkit.Window.FldCheckBox();
			fldHTMLOPTREPRO = new DalteRia.Toolkit.Window.FldCheckBox();
			fldHTMLOPTREPCHOICE = new DalteRia.Toolkit.Window.FldCheckBox();
			fldHTMLOPTREPDEFVAL = new DalteRia.Toolkit.Window.FldCheckBox();
			fldHTMLOPTREPMAXSIZE = new DalteRia.Toolkit.Window.FldCheckBox();
			fldHTMLOPTREPPROMPT = new DalteRia.Toolkit.Window.FldCheckBox();
			butGlobalOption = new System.Windows.Forms.Button();
			tabPageAssign = new System.Windows.Forms.TabPage();
			staLinkRowsetName = new DalteRia.Toolkit.Window.FldLinkLabel();
			fldROWSETNAME = new DalteRia.DalteRiaField();
			fldFLDNAME = new DalteRia.DalteRiaField();
			staLinkFldName = new DalteRia.Toolkit.Window.FldLinkLabel();
			listViewAssignment = new DalteRia.Toolkit.Window.ListViewRowset();
			panelMain.SuspendLayout();
			tabPageDef.SuspendLayout();
			tabUDA.SuspendLayout();
			tabSource.SuspendLayout();
			tabPageOption.SuspendLayout();
			groupBoxLegend.SuspendLayout();
			tabPageAssign.SuspendLayout();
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
			this.images.Images.SetKeyName(5, "Source16x16.bmp");
			this.images.Images.SetKeyName(6, "Assignation16x16.bmp");
			// 
			// panelMain
			// 
			this.panelMain.AutoScroll = true;
			this.panelMain.Controls.Add(this.tabUDA);
			this.panelMain.Controls.Add(this.tbField);
			this.panelMain.Size = new System.Drawing.Size(712, 494);
			// 
			// tbField
			// 
			tbField.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			tbField.AutoSize = false;
			tbField.DropDownArrows = true;
			tbField.Location = new System.Drawing.Point(0, 0);
			tbField.Name = "tbField";
			tbField.RowsetTreeDefNodeHandler = null;
			tbField.ShowToolTips = true;
			tbField.Size = new System.Drawing.Size(712, 24);
			tbField.TabIndex = 2;
			tbField.TextAlign = System.Windows.Forms.ToolBarTextAlign.Right;
			tbField.ToolBarButtonSize = DalteRia.Framework.Window.RowsetTreeDefNodeToolbar.ToolBarSize.SMALL;
			// 
			// tabPageDef
			// 
			tabPageDef.AutoScroll = true;
			tabPageDef.Controls.Add(staLinkMODNAME);
			tabPageDef.Controls.Add(staLinkSECTFULLPATH);
			tabPageDef.Controls.Add(staLinkAPPSYSTNAME);
			tabPageDef.Controls.Add(fldHTMLFILEDESC);
			tabPageDef.Controls.Add(fldISMULTILANGUAGE);
			tabPageDef.Controls.Add(fldHTMLFILENAME);
			tabPageDef.Controls.Add(fldMODNAME);
			tabPageDef.Controls.Add(staHTMLFILEDESC);
			tabPageDef.Controls.Add(staISMULTILANGUAGE);
			tabPageDef.Controls.Add(staHTMLFILENAME);
			tabPageDef.Controls.Add(fldSECTFULLPATH);
			tabPageDef.Controls.Add(fldAPPSYSTNAME);
			tabPageDef.ImageIndex = 0;
			tabPageDef.Location = new System.Drawing.Point(4, 22);
			tabPageDef.Name = "tabPageDef";
			tabPageDef.Size = new System.Drawing.Size(704, 444);
			tabPageDef.TabIndex = 0;
			tabPageDef.Text = "Definition";
			// 
			// staLinkMODNAME
			// 
			staLinkMODNAME.BindVisible = true;
			staLinkMODNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("HTMLFILE", "MODNAME");
			staLinkMODNAME.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			staLinkMODNAME.Location = new System.Drawing.Point(8, 90);
			staLinkMODNAME.Name = "staLinkMODNAME";
			staLinkMODNAME.RequiredMode = DalteRia.Toolkit.Window.FldLabel.RequiredModeE.READONLY;
			staLinkMODNAME.Size = new System.Drawing.Size(90, 16);
			staLinkMODNAME.TabIndex = 21;
			staLinkMODNAME.TabStop = true;
			staLinkMODNAME.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(OnLinkClicked);
			// 
			// staLinkSECTFULLPATH
			// 
			staLinkSECTFULLPATH.BindVisible = true;
			staLinkSECTFULLPATH.FieldFullName = new DalteRia.Toolkit.FldFullName("HTMLFILE", "SECTFULLPATH");
			staLinkSECTFULLPATH.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			staLinkSECTFULLPATH.Location = new System.Drawing.Point(8, 61);
			staLinkSECTFULLPATH.Name = "staLinkSECTFULLPATH";
			staLinkSECTFULLPATH.RequiredMode = DalteRia.Toolkit.Window.FldLabel.RequiredModeE.READONLY;
			staLinkSECTFULLPATH.Size = new System.Drawing.Size(90, 16);
			staLinkSECTFULLPATH.TabIndex = 20;
			staLinkSECTFULLPATH.TabStop = true;
			staLinkSECTFULLPATH.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(OnLinkClicked);
			// 
			// staLinkAPPSYSTNAME
			// 
			staLinkAPPSYSTNAME.BindVisible = true;
			staLinkAPPSYSTNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("HTMLFILE", "APPSYSTNAME");
			staLinkAPPSYSTNAME.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			staLinkAPPSYSTNAME.Location = new System.Drawing.Point(8, 32);
			staLinkAPPSYSTNAME.Name = "staLinkAPPSYSTNAME";
			staLinkAPPSYSTNAME.RequiredMode = DalteRia.Toolkit.Window.FldLabel.RequiredModeE.READONLY;
			staLinkAPPSYSTNAME.Size = new System.Drawing.Size(90, 16);
			staLinkAPPSYSTNAME.TabIndex = 19;
			staLinkAPPSYSTNAME.TabStop = true;
			staLinkAPPSYSTNAME.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(OnLinkClicked);
			// 
			// fldHTMLFILEDESC
			// 
			fldHTMLFILEDESC.AutoHScroll = false;
			fldHTMLFILEDESC.AutoVScroll = true;
			fldHTMLFILEDESC.BackColor = System.Drawing.SystemColors.Window;
			fldHTMLFILEDESC.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			fldHTMLFILEDESC.ControlType = DalteRia.CtlType.TEXT;
			fldHTMLFILEDESC.DropDownWidth = 500;
			fldHTMLFILEDESC.FieldName = "HTMLFILEDESC";
			fldHTMLFILEDESC.Location = new System.Drawing.Point(109, 177);
			fldHTMLFILEDESC.Multiline = true;
			fldHTMLFILEDESC.Name = "fldHTMLFILEDESC";
			fldHTMLFILEDESC.RowsetName = "HTMLFILE";
			fldHTMLFILEDESC.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			fldHTMLFILEDESC.Size = new System.Drawing.Size(500, 145);
			fldHTMLFILEDESC.TabIndex = 16;
			// 
			// fldISMULTILANGUAGE
			// 
			fldISMULTILANGUAGE.BackColor = System.Drawing.Color.Transparent;
			fldISMULTILANGUAGE.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			fldISMULTILANGUAGE.ControlType = DalteRia.CtlType.BOOL;
			fldISMULTILANGUAGE.DropDownWidth = 192;
			fldISMULTILANGUAGE.FieldName = "ISMULTILANGUAGE";
			fldISMULTILANGUAGE.Location = new System.Drawing.Point(110, 152);
			fldISMULTILANGUAGE.Name = "fldISMULTILANGUAGE";
			fldISMULTILANGUAGE.RowsetName = "HTMLFILE";
			fldISMULTILANGUAGE.Size = new System.Drawing.Size(192, 16);
			fldISMULTILANGUAGE.TabIndex = 15;
			// 
			// fldHTMLFILENAME
			// 
			fldHTMLFILENAME.BackColor = System.Drawing.SystemColors.Window;
			fldHTMLFILENAME.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			fldHTMLFILENAME.DropDownWidth = 384;
			fldHTMLFILENAME.FieldName = "HTMLFILENAME";
			fldHTMLFILENAME.Location = new System.Drawing.Point(109, 119);
			fldHTMLFILENAME.Name = "fldHTMLFILENAME";
			fldHTMLFILENAME.RowsetName = "HTMLFILE";
			fldHTMLFILENAME.Size = new System.Drawing.Size(500, 22);
			fldHTMLFILENAME.TabIndex = 14;
			// 
			// fldMODNAME
			// 
			fldMODNAME.BackColor = System.Drawing.SystemColors.Window;
			fldMODNAME.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			fldMODNAME.DropDownWidth = 192;
			fldMODNAME.FieldName = "MODNAME";
			fldMODNAME.Location = new System.Drawing.Point(109, 90);
			fldMODNAME.Name = "fldMODNAME";
			fldMODNAME.RowsetName = "HTMLFILE";
			fldMODNAME.Size = new System.Drawing.Size(268, 22);
			fldMODNAME.TabIndex = 13;
			// 
			// staHTMLFILEDESC
			// 
			staHTMLFILEDESC.AtomType = DalteRia.AtomType.DESC;
			staHTMLFILEDESC.ControlType = DalteRia.CtlType.STAT;
			staHTMLFILEDESC.FieldName = "HTMLFILEDESC";
			staHTMLFILEDESC.Location = new System.Drawing.Point(11, 177);
			staHTMLFILEDESC.Name = "staHTMLFILEDESC";
			staHTMLFILEDESC.Prefix = false;
			staHTMLFILEDESC.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.NO;
			staHTMLFILEDESC.RowsetName = "HTMLFILE";
			staHTMLFILEDESC.Size = new System.Drawing.Size(80, 22);
			staHTMLFILEDESC.TabIndex = 12;
			staHTMLFILEDESC.TabStop = false;
			staHTMLFILEDESC.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// staISMULTILANGUAGE
			// 
			staISMULTILANGUAGE.AtomType = DalteRia.AtomType.DESC;
			staISMULTILANGUAGE.ControlType = DalteRia.CtlType.STAT;
			staISMULTILANGUAGE.FieldName = "ISMULTILANGUAGE";
			staISMULTILANGUAGE.Location = new System.Drawing.Point(11, 152);
			staISMULTILANGUAGE.Name = "staISMULTILANGUAGE";
			staISMULTILANGUAGE.Prefix = false;
			staISMULTILANGUAGE.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.NO;
			staISMULTILANGUAGE.RowsetName = "HTMLFILE";
			staISMULTILANGUAGE.Size = new System.Drawing.Size(88, 22);
			staISMULTILANGUAGE.TabIndex = 11;
			staISMULTILANGUAGE.TabStop = false;
			staISMULTILANGUAGE.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// staHTMLFILENAME
			// 
			staHTMLFILENAME.AtomType = DalteRia.AtomType.DESC;
			staHTMLFILENAME.ControlType = DalteRia.CtlType.STAT;
			staHTMLFILENAME.FieldName = "HTMLFILENAME";
			staHTMLFILENAME.Location = new System.Drawing.Point(11, 119);
			staHTMLFILENAME.Name = "staHTMLFILENAME";
			staHTMLFILENAME.Prefix = false;
			staHTMLFILENAME.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.NO;
			staHTMLFILENAME.RowsetName = "HTMLFILE";
			staHTMLFILENAME.Size = new System.Drawing.Size(88, 22);
			staHTMLFILENAME.TabIndex = 10;
			staHTMLFILENAME.TabStop = false;
			staHTMLFILENAME.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// fldSECTFULLPATH
			// 
			fldSECTFULLPATH.BackColor = System.Drawing.SystemColors.Window;
			fldSECTFULLPATH.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			fldSECTFULLPATH.ControlType = DalteRia.CtlType.TEXT;
			fldSECTFULLPATH.DropDownWidth = 192;
			fldSECTFULLPATH.FieldName = "SECTFULLPATH";
			fldSECTFULLPATH.Location = new System.Drawing.Point(109, 61);
			fldSECTFULLPATH.Name = "fldSECTFULLPATH";
			fldSECTFULLPATH.RowsetName = "HTMLFILE";
			fldSECTFULLPATH.Size = new System.Drawing.Size(500, 22);
			fldSECTFULLPATH.TabIndex = 3;
			fldSECTFULLPATH.TabStop = false;
			// 
			// fldAPPSYSTNAME
			// 
			fldAPPSYSTNAME.BackColor = System.Drawing.SystemColors.Window;
			fldAPPSYSTNAME.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			fldAPPSYSTNAME.ControlType = DalteRia.CtlType.TEXT;
			fldAPPSYSTNAME.DropDownWidth = 192;
			fldAPPSYSTNAME.FieldName = "APPSYSTNAME";
			fldAPPSYSTNAME.Location = new System.Drawing.Point(109, 32);
			fldAPPSYSTNAME.Name = "fldAPPSYSTNAME";
			fldAPPSYSTNAME.RowsetName = "HTMLFILE";
			fldAPPSYSTNAME.Size = new System.Drawing.Size(268, 22);
			fldAPPSYSTNAME.TabIndex = 2;
			fldAPPSYSTNAME.TabStop = false;
			// 
			// tabPageUDA
			// 
			tabPageUDA.ImageIndex = 3;
			tabPageUDA.Location = new System.Drawing.Point(4, 22);
			tabPageUDA.Name = "tabPageUDA";
			tabPageUDA.Size = new System.Drawing.Size(704, 444);
			tabPageUDA.TabIndex = 5;
			tabPageUDA.Text = "User Attributes";
			// 
			// tabUDA
			// 
			tabUDA.Controls.Add(tabPageDef);
			tabUDA.Controls.Add(tabSource);
			tabUDA.Controls.Add(tabPageOption);
			tabUDA.Controls.Add(tabPageAssign);
			tabUDA.Controls.Add(tabPageUDA);
			tabUDA.Dock = System.Windows.Forms.DockStyle.Fill;
			tabUDA.ImageList = this.images;
			tabUDA.ItemSize = new System.Drawing.Size(56, 18);
			tabUDA.Location = new System.Drawing.Point(0, 24);
			tabUDA.Name = "tabUDA";
			tabUDA.SelectedIndex = 0;
			tabUDA.Size = new System.Drawing.Size(712, 470);
			tabUDA.TabIndex = 0;
			// 
			// tabSource
			// 
			tabSource.Controls.Add(tabPageSource);
			tabSource.ImageIndex = 5;
			tabSource.Location = new System.Drawing.Point(4, 22);
			tabSource.Name = "tabSource";
			tabSource.Size = new System.Drawing.Size(704, 444);
			tabSource.TabIndex = 7;
			tabSource.Text = "Source";
			// 
			// tabPageSource
			// 
			tabPageSource.Dock = System.Windows.Forms.DockStyle.Fill;
			tabPageSource.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			tabPageSource.Location = new System.Drawing.Point(0, 0);
			tabPageSource.Multiline = true;
			tabPageSource.Name = "tabPageSource";
			tabPageSource.ReadOnly = true;
			tabPageSource.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			tabPageSource.Size = new System.Drawing.Size(704, 444);
			tabPageSource.TabIndex = 0;
			tabPageSource.WordWrap = false;
			// 
			// tabPageOption
			// 
			tabPageOption.AutoScroll = true;
			tabPageOption.Controls.Add(groupBoxLegend);
			tabPageOption.Controls.Add(fldHTMLOPTADDLOGPOS);
			tabPageOption.Controls.Add(fldHTMLOPTADDDEFVAL);
			tabPageOption.Controls.Add(fldHTMLOPTADDMAXSIZE);
			tabPageOption.Controls.Add(fldHTMLOPTGENVALID);
			tabPageOption.Controls.Add(fldHTMLOPTREPPASSWORD);
			tabPageOption.Controls.Add(fldHTMLOPTREPVISIBILITY);
			tabPageOption.Controls.Add(fldHTMLOPTREPLOGPOS);
			tabPageOption.Controls.Add(fldHTMLOPTREPDISABLED);
			tabPageOption.Controls.Add(fldHTMLOPTREPRO);
			tabPageOption.Controls.Add(fldHTMLOPTREPCHOICE);
			tabPageOption.Controls.Add(fldHTMLOPTREPDEFVAL);
			tabPageOption.Controls.Add(fldHTMLOPTREPMAXSIZE);
			tabPageOption.Controls.Add(fldHTMLOPTREPPROMPT);
			tabPageOption.Controls.Add(butGlobalOption);
			tabPageOption.ImageIndex = 4;
			tabPageOption.Location = new System.Drawing.Point(4, 22);
			tabPageOption.Name = "tabPageOption";
			tabPageOption.Size = new System.Drawing.Size(704, 444);
			tabPageOption.TabIndex = 6;
			tabPageOption.Text = "Options";
			// 
			// groupBoxLegend
			// 
			groupBoxLegend.Controls.Add(checkBoxDont);
			groupBoxLegend.Controls.Add(checkBoxDo);
			groupBoxLegend.Controls.Add(checkBoxGlobal);
			groupBoxLegend.Location = new System.Drawing.Point(16, 16);
			groupBoxLegend.Name = "groupBoxLegend";
			groupBoxLegend.Size = new System.Drawing.Size(272, 80);
			groupBoxLegend.TabIndex = 0;
			groupBoxLegend.TabStop = false;
			groupBoxLegend.Text = "Legend";
			// 
			// checkBoxDont
			// 
			checkBoxDont.AutoCheck = false;
			checkBoxDont.Location = new System.Drawing.Point(16, 24);
			checkBoxDont.Name = "checkBoxDont";
			checkBoxDont.Size = new System.Drawing.Size(248, 16);
			checkBoxDont.TabIndex = 0;
			checkBoxDont.TabStop = false;
			checkBoxDont.Text = "Don't do the operation";
			// 
			// checkBoxDo
			// 
			checkBoxDo.AutoCheck = false;
			checkBoxDo.Checked = true;
			checkBoxDo.CheckState = System.Windows.Forms.CheckState.Checked;
			checkBoxDo.Location = new System.Drawing.Point(16, 40);
			checkBoxDo.Name = "checkBoxDo";
			checkBoxDo.Size = new System.Drawing.Size(248, 16);
			checkBoxDo.TabIndex = 1;
			checkBoxDo.TabStop = false;
			checkBoxDo.Text = "Do the operation";
			// 
			// checkBoxGlobal
			// 
			checkBoxGlobal.AutoCheck = false;
			checkBoxGlobal.Checked = true;
			checkBoxGlobal.CheckState = System.Windows.Forms.CheckState.Indeterminate;
			checkBoxGlobal.Location = new System.Drawing.Point(16, 56);
			checkBoxGlobal.Name = "checkBoxGlobal";
			checkBoxGlobal.Size = new System.Drawing.Size(248, 16);
			checkBoxGlobal.TabIndex = 2;
			checkBoxGlobal.TabStop = false;
			checkBoxGlobal.Text = "Use the global setting of the module";
			// 
			// fldHTMLOPTADDLOGPOS
			// 
			fldHTMLOPTADDLOGPOS.BindEnabled = true;
			fldHTMLOPTADDLOGPOS.BindVisible = true;
			fldHTMLOPTADDLOGPOS.ChoiceIndex = -1;
			fldHTMLOPTADDLOGPOS.FieldFullName = new DalteRia.Toolkit.FldFullName("HTMLFILE", "HTMLOPTADDLOGPOS");
			fldHTMLOPTADDLOGPOS.Location = new System.Drawing.Point(248, 216);
			fldHTMLOPTADDLOGPOS.Name = "fldHTMLOPTADDLOGPOS";
			fldHTMLOPTADDLOGPOS.Size = new System.Drawing.Size(224, 24);
			fldHTMLOPTADDLOGPOS.TabIndex = 13;
			fldHTMLOPTADDLOGPOS.Text = "Add tab order";
			fldHTMLOPTADDLOGPOS.ThreeState = true;
			// 
			// fldHTMLOPTADDDEFVAL
			// 
			fldHTMLOPTADDDEFVAL.BindEnabled = true;
			fldHTMLOPTADDDEFVAL.BindVisible = true;
			fldHTMLOPTADDDEFVAL.ChoiceIndex = -1;
			fldHTMLOPTADDDEFVAL.FieldFullName = new DalteRia.Toolkit.FldFullName("HTMLFILE", "HTMLOPTADDDEFVAL");
			fldHTMLOPTADDDEFVAL.Location = new System.Drawing.Point(248, 184);
			fldHTMLOPTADDDEFVAL.Name = "fldHTMLOPTADDDEFVAL";
			fldHTMLOPTADDDEFVAL.Size = new System.Drawing.Size(224, 24);
			fldHTMLOPTADDDEFVAL.TabIndex = 12;
			fldHTMLOPTADDDEFVAL.Text = "Add default value";
			fldHTMLOPTADDDEFVAL.ThreeState = true;
			// 
			// fldHTMLOPTADDMAXSIZE
			// 
			fldHTMLOPTADDMAXSIZE.BindEnabled = true;
			fldHTMLOPTADDMAXSIZE.BindVisible = true;
			fldHTMLOPTADDMAXSIZE.ChoiceIndex = -1;
			fldHTMLOPTADDMAXSIZE.FieldFullName = new DalteRia.Toolkit.FldFullName("HTMLFILE", "HTMLOPTADDMAXSIZE");
			fldHTMLOPTADDMAXSIZE.Location = new System.Drawing.Point(248, 152);
			fldHTMLOPTADDMAXSIZE.Name = "fldHTMLOPTADDMAXSIZE";
			fldHTMLOPTADDMAXSIZE.Size = new System.Drawing.Size(224, 24);
			fldHTMLOPTADDMAXSIZE.TabIndex = 11;
			fldHTMLOPTADDMAXSIZE.Text = "Add maximum size";
			fldHTMLOPTADDMAXSIZE.ThreeState = true;
			// 
			// fldHTMLOPTGENVALID
			// 
			fldHTMLOPTGENVALID.BindEnabled = true;
			fldHTMLOPTGENVALID.BindVisible = true;
			fldHTMLOPTGENVALID.ChoiceIndex = -1;
			fldHTMLOPTGENVALID.FieldFullName = new DalteRia.Toolkit.FldFullName("HTMLFILE", "HTMLOPTGENVALID");
			fldHTMLOPTGENVALID.Location = new System.Drawing.Point(248, 120);
			fldHTMLOPTGENVALID.Name = "fldHTMLOPTGENVALID";
			fldHTMLOPTGENVALID.Size = new System.Drawing.Size(224, 24);
			fldHTMLOPTGENVALID.TabIndex = 10;
			fldHTMLOPTGENVALID.Text = "Generates validation code";
			fldHTMLOPTGENVALID.ThreeState = true;
			// 
			// fldHTMLOPTREPPASSWORD
			// 
			fldHTMLOPTREPPASSWORD.BindEnabled = true;
			fldHTMLOPTREPPASSWORD.BindVisible = true;
			fldHTMLOPTREPPASSWORD.ChoiceIndex = -1;
			fldHTMLOPTREPPASSWORD.FieldFullName = new DalteRia.Toolkit.FldFullName("HTMLFILE", "HTMLOPTREPPASSWORD");
			fldHTMLOPTREPPASSWORD.Location = new System.Drawing.Point(16, 344);
			fldHTMLOPTREPPASSWORD.Name = "fldHTMLOPTREPPASSWORD";
			fldHTMLOPTREPPASSWORD.Size = new System.Drawing.Size(224, 24);
			fldHTMLOPTREPPASSWORD.TabIndex = 8;
			fldHTMLOPTREPPASSWORD.Text = "Replace password attribute";
			fldHTMLOPTREPPASSWORD.ThreeState = true;
			// 
			// fldHTMLOPTREPVISIBILITY
			// 
			fldHTMLOPTREPVISIBILITY.BindEnabled = true;
			fldHTMLOPTREPVISIBILITY.BindVisible = true;
			fldHTMLOPTREPVISIBILITY.ChoiceIndex = -1;
			fldHTMLOPTREPVISIBILITY.FieldFullName = new DalteRia.Toolkit.FldFullName("HTMLFILE", "HTMLOPTREPVISIBILITY");
			fldHTMLOPTREPVISIBILITY.Location = new System.Drawing.Point(16, 312);
			fldHTMLOPTREPVISIBILITY.Name = "fldHTMLOPTREPVISIBILITY";
			fldHTMLOPTREPVISIBILITY.Size = new System.Drawing.Size(224, 24);
			fldHTMLOPTREPVISIBILITY.TabIndex = 7;
			fldHTMLOPTREPVISIBILITY.Text = "Replace visibility attribute";
			fldHTMLOPTREPVISIBILITY.ThreeState = true;
			// 
			// fldHTMLOPTREPLOGPOS
			// 
			fldHTMLOPTREPLOGPOS.BindEnabled = true;
			fldHTMLOPTREPLOGPOS.BindVisible = true;
			fldHTMLOPTREPLOGPOS.ChoiceIndex = -1;
			fldHTMLOPTREPLOGPOS.FieldFullName = new DalteRia.Toolkit.FldFullName("HTMLFILE", "HTMLOPTREPLOGPOS");
			fldHTMLOPTREPLOGPOS.Location = new System.Drawing.Point(16, 376);
			fldHTMLOPTREPLOGPOS.Name = "fldHTMLOPTREPLOGPOS";
			fldHTMLOPTREPLOGPOS.Size = new System.Drawing.Size(224, 24);
			fldHTMLOPTREPLOGPOS.TabIndex = 9;
			fldHTMLOPTREPLOGPOS.Text = "Replace tab order";
			fldHTMLOPTREPLOGPOS.ThreeState = true;
			// 
			// fldHTMLOPTREPDISABLED
			// 
			fldHTMLOPTREPDISABLED.BindEnabled = true;
			fldHTMLOPTREPDISABLED.BindVisible = true;
			fldHTMLOPTREPDISABLED.ChoiceIndex = -1;
			fldHTMLOPTREPDISABLED.FieldFullName = new DalteRia.Toolkit.FldFullName("HTMLFILE", "HTMLOPTREPDISABLED");
			fldHTMLOPTREPDISABLED.Location = new System.Drawing.Point(16, 280);
			fldHTMLOPTREPDISABLED.Name = "fldHTMLOPTREPDISABLED";
			fldHTMLOPTREPDISABLED.Size = new System.Drawing.Size(224, 24);
			fldHTMLOPTREPDISABLED.TabIndex = 6;
			fldHTMLOPTREPDISABLED.Text = "Replace disabled attribute";
			fldHTMLOPTREPDISABLED.ThreeState = true;
			// 
			// fldHTMLOPTREPRO
			// 
			fldHTMLOPTREPRO.BindEnabled = true;
			fldHTMLOPTREPRO.BindVisible = true;
			fldHTMLOPTREPRO.ChoiceIndex = -1;
			fldHTMLOPTREPRO.FieldFullName = new DalteRia.Toolkit.FldFullName("HTMLFILE", "HTMLOPTREPRO");
			fldHTMLOPTREPRO.Location = new System.Drawing.Point(16, 248);
			fldHTMLOPTREPRO.Name = "fldHTMLOPTREPRO";
			fldHTMLOPTREPRO.Size = new System.Drawing.Size(224, 24);
			fldHTMLOPTREPRO.TabIndex = 5;
			fldHTMLOPTREPRO.Text = "Replace R/O atribute";
			fldHTMLOPTREPRO.ThreeState = true;
			// 
			// fldHTMLOPTREPCHOICE
			// 
			fldHTMLOPTREPCHOICE.BindEnabled = true;
			fldHTMLOPTREPCHOICE.BindVisible = true;
			fldHTMLOPTREPCHOICE.ChoiceIndex = -1;
			fldHTMLOPTREPCHOICE.FieldFullName = new DalteRia.Toolkit.FldFullName("HTMLFILE", "HTMLOPTREPCHOICE");
			fldHTMLOPTREPCHOICE.Location = new System.Drawing.Point(16, 216);
			fldHTMLOPTREPCHOICE.Name = "fldHTMLOPTREPCHOICE";
			fldHTMLOPTREPCHOICE.Size = new System.Drawing.Size(224, 24);
			fldHTMLOPTREPCHOICE.TabIndex = 4;
			fldHTMLOPTREPCHOICE.Text = "Replace choice list";
			fldHTMLOPTREPCHOICE.ThreeState = true;
			// 
			// fldHTMLOPTREPDEFVAL
			// 
			fldHTMLOPTREPDEFVAL.BindEnabled = true;
			fldHTMLOPTREPDEFVAL.BindVisible = true;
			fldHTMLOPTREPDEFVAL.ChoiceIndex = -1;
			fldHTMLOPTREPDEFVAL.FieldFullName = new DalteRia.Toolkit.FldFullName("HTMLFILE", "HTMLOPTREPDEFVAL");
			fldHTMLOPTREPDEFVAL.Location = new System.Drawing.Point(16, 184);
			fldHTMLOPTREPDEFVAL.Name = "fldHTMLOPTREPDEFVAL";
			fldHTMLOPTREPDEFVAL.Size = new System.Drawing.Size(224, 24);
			fldHTMLOPTREPDEFVAL.TabIndex = 3;
			fldHTMLOPTREPDEFVAL.Text = "Replace default value";
			fldHTMLOPTREPDEFVAL.ThreeState = true;
			// 
			// fldHTMLOPTREPMAXSIZE
			// 
			fldHTMLOPTREPMAXSIZE.BindEnabled = true;
			fldHTMLOPTREPMAXSIZE.BindVisible = true;
			fldHTMLOPTREPMAXSIZE.ChoiceIndex = -1;
			fldHTMLOPTREPMAXSIZE.FieldFullName = new DalteRia.Toolkit.FldFullName("HTMLFILE", "HTMLOPTREPMAXSIZE");
			fldHTMLOPTREPMAXSIZE.Location = new System.Drawing.Point(16, 152);
			fldHTMLOPTREPMAXSIZE.Name = "fldHTMLOPTREPMAXSIZE";
			fldHTMLOPTREPMAXSIZE.Size = new System.Drawing.Size(224, 24);
			fldHTMLOPTREPMAXSIZE.TabIndex = 2;
			fldHTMLOPTREPMAXSIZE.Text = "Replace maximum size";
			fldHTMLOPTREPMAXSIZE.ThreeState = true;
			// 
			// fldHTMLOPTREPPROMPT
			// 
			fldHTMLOPTREPPROMPT.BindEnabled = true;
			fldHTMLOPTREPPROMPT.BindVisible = true;
			fldHTMLOPTREPPROMPT.ChoiceIndex = -1;
			fldHTMLOPTREPPROMPT.FieldFullName = new DalteRia.Toolkit.FldFullName("HTMLFILE", "HTMLOPTREPPROMPT");
			fldHTMLOPTREPPROMPT.Location = new System.Drawing.Point(16, 120);
			fldHTMLOPTREPPROMPT.Name = "fldHTMLOPTREPPROMPT";
			fldHTMLOPTREPPROMPT.Size = new System.Drawing.Size(224, 24);
			fldHTMLOPTREPPROMPT.TabIndex = 1;
			fldHTMLOPTREPPROMPT.Text = "Replace prompt";
			fldHTMLOPTREPPROMPT.ThreeState = true;
			// 
			// butGlobalOption
			// 
			butGlobalOption.Location = new System.Drawing.Point(248, 256);
			butGlobalOption.Name = "butGlobalOption";
			butGlobalOption.Size = new System.Drawing.Size(176, 24);
			butGlobalOption.TabIndex = 14;
			butGlobalOption.Text = "Options globales...";
			butGlobalOption.Click += new System.EventHandler(this.butGlobalOption_Click);
			// 
			// tabPageAssign
			// 
			tabPageAssign.AutoScroll = true;
			tabPageAssign.Controls.Add(staLinkRowsetName);
			tabPageAssign.Controls.Add(fldROWSETNAME);
			tabPageAssign.Controls.Add(fldFLDNAME);
			tabPageAssign.Controls.Add(staLinkFldName);
			tabPageAssign.Controls.Add(listViewAssignment);
			tabPageAssign.ImageIndex = 6;
			tabPageAssign.Location = new System.Drawing.Point(4, 22);
			tabPageAssign.Name = "tabPageAssign";
			tabPageAssign.Size = new System.Drawing.Size(704, 444);
			tabPageAssign.TabIndex = 8;
			tabPageAssign.Text = "Assignment";
			// 
			// staLinkRowsetName
			// 
			staLinkRowsetName.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			staLinkRowsetName.BindVisible = true;
			staLinkRowsetName.FieldFullName = new DalteRia.Toolkit.FldFullName("HTMLFILEASSIGN", "GRPNAME");
			staLinkRowsetName.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			staLinkRowsetName.Location = new System.Drawing.Point(16, 312);
			staLinkRowsetName.Name = "staLinkRowsetName";
			staLinkRowsetName.RequiredMode = DalteRia.Toolkit.Window.FldLabel.RequiredModeE.READONLY;
			staLinkRowsetName.Size = new System.Drawing.Size(144, 16);
			staLinkRowsetName.TabIndex = 1;
			staLinkRowsetName.TabStop = true;
			staLinkRowsetName.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(OnLinkClicked);
			// 
			// fldROWSETNAME
			// 
			fldROWSETNAME.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			fldROWSETNAME.BackColor = System.Drawing.SystemColors.Window;
			fldROWSETNAME.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			fldROWSETNAME.ControlType = DalteRia.CtlType.COMBO;
			fldROWSETNAME.DropDownWidth = 192;
			fldROWSETNAME.FieldName = "GRPNAME";
			fldROWSETNAME.Location = new System.Drawing.Point(164, 309);
			fldROWSETNAME.Name = "fldROWSETNAME";
			fldROWSETNAME.RowsetName = "HTMLFILEASSIGN";
			fldROWSETNAME.Size = new System.Drawing.Size(192, 22);
			fldROWSETNAME.TabIndex = 2;
			fldROWSETNAME.SelectedIndexChanged += new System.EventHandler(this.OnRowsetSelectedIndexChanged);
			// 
			// fldFLDNAME
			// 
			fldFLDNAME.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			fldFLDNAME.BackColor = System.Drawing.SystemColors.Window;
			fldFLDNAME.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			fldFLDNAME.ControlType = DalteRia.CtlType.COMBO;
			fldFLDNAME.DropDownWidth = 192;
			fldFLDNAME.FieldName = "FLDNAME";
			fldFLDNAME.Location = new System.Drawing.Point(164, 338);
			fldFLDNAME.Name = "fldFLDNAME";
			fldFLDNAME.RowsetName = "HTMLFILEASSIGN";
			fldFLDNAME.Size = new System.Drawing.Size(192, 22);
			fldFLDNAME.TabIndex = 4;
			fldFLDNAME.SelectedIndexChanged += new System.EventHandler(this.OnFldSelectedIndexChanged);
			// 
			// staLinkFldName
			// 
			staLinkFldName.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			staLinkFldName.BindVisible = true;
			staLinkFldName.FieldFullName = new DalteRia.Toolkit.FldFullName("HTMLFILEASSIGN", "FLDNAME");
			staLinkFldName.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			staLinkFldName.Location = new System.Drawing.Point(16, 338);
			staLinkFldName.Name = "staLinkFldName";
			staLinkFldName.RequiredMode = DalteRia.Toolkit.Window.FldLabel.RequiredModeE.READONLY;
			staLinkFldName.Size = new System.Drawing.Size(100, 23);
			staLinkFldName.TabIndex = 3;
			staLinkFldName.TabStop = true;
			staLinkFldName.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(OnLinkClicked);
			// 
			// listViewAssignment
			// 
			listViewAssignment.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			listViewAssignment.AutoMoveAllowed = false;
			listViewAssignment.AutoRenumField = null;
			listViewAssignment.AutoRenumIncrement = 10;
			listViewAssignment.AutoSort = false;
			listViewAssignment.DownButton = null;
			listViewAssignment.FullRowSelect = true;
			listViewAssignment.HideSelection = false;
			listViewAssignment.IsUserFlagFieldShown = true;
			listViewAssignment.KeySearch = true;
			listViewAssignment.Location = new System.Drawing.Point(16, 16);
			listViewAssignment.MaxColumnSize = 40;
			listViewAssignment.MinColumnSize = 5;
			listViewAssignment.MultiSelect = false;
			listViewAssignment.Name = "listViewAssignment";
			listViewAssignment.Rowset = null;
			listViewAssignment.RowsetDef = null;
			listViewAssignment.SelectedItem = null;
			listViewAssignment.ShadeColor = System.Drawing.Color.WhiteSmoke;
			listViewAssignment.Size = new System.Drawing.Size(672, 280);
			listViewAssignment.SizeMethod = DalteRia.Toolkit.Window.ListViewBase.SizeMethodE.PROPORTIONAL;
			listViewAssignment.TabIndex = 0;
			listViewAssignment.UpButton = null;
			listViewAssignment.UseCompatibleStateImageBehavior = false;
			listViewAssignment.View = System.Windows.Forms.View.Details;
			listViewAssignment.AfterSelect += new DalteRia.Toolkit.Window.ListViewUIExt.AfterSelectHandler(this.OnLVAfterSelect);
			// 
			// frmRepEditorChildHTMLFile
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(712, 494);
			this.Name = "frmRepEditorChildHTMLFile";
			this.Text = "";
			panelMain.ResumeLayout(false);
			tabPageDef.ResumeLayout(false);
			tabUDA.ResumeLayout(false);
			tabSource.ResumeLayout(false);
			tabSource.PerformLayout();
			tabPageOption.ResumeLayout(false);
			groupBoxLegend.ResumeLayout(false);
			tabPageAssign.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

	}
}
