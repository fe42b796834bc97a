/*
 * Edits one rowset (group) definition: a list of its field rows (the GRPAPPQUEST node), each
 * field's per-language texts (GRPAPPQUESTTXT), and user-defined attribute panels for both the
 * rowset and the selected field. The constructor chains node handlers under the framework handler,
 * feeds a multi-language handler, and subscribes to list, framework and application-wide database
 * events. On every GRPAPPQUEST line read, the packed integer in QUSTATERowset is split into three
 * choice-option helper fields. Before insert or update, the helpers are folded back into that
 * integer. PostInitV adds two menu commands and Dispose removes them, undoing the constructor's
 * subscriptions.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Data;
using System.Windows.Forms;
using DevComponents.DotNetBar;

using DalteRia;
using DalteRia.Toolkit.Window;
using DalteRia.Framework.Window;


namespace sollazo
{
	/// <summary>
	/// Description résumée de frmRepEditorChildRowset.
	/// </summary>
	public sealed partial class frmRepEditorChildRowset : frmRepEditorChild
	{
		/// <summary>
		/// Command keys shared by PostInitV, which registers the menu items and commands, and
		/// Dispose, which removes them by the same key; the two must stay identical.
		/// </summary>
		private const string CMD_PASTE_FIELD = "miPasteField";
		private const string CMD_QK_CREATE_ROWSETTREE = "miQkCreateRowsetTree";

		/// <summary>
		/// Handler for the field node; the language-text handler below is created with it as
		/// parent, and Dispose releases the child before this one.
		/// </summary>
		private RowsetTreeDefNodeHandler m_scNodeAPPQUEST;
		private RowsetTreeDefNodeHandler m_scNodeAPPQUESTTXT;
		private SCMultiLangHandler m_langHandler;
		/// <summary>
		/// Filled by SCUtil.GetSystemLang in ReadSystemLangv; the same instance is given to the
		/// language handler at construction, so later refills reach the handler.
		/// </summary>
		private ChoiceList m_lstMandatoryLang;
		/// <summary>
		/// Kept in a field so Dispose can detach the exact delegate it attached in the constructor.
		/// </summary>
		private RowsetTreeDefNodeHandler.ExecuteCmdEventHandler m_delOnLangAfterExecCmd;
		private DalteRia.UDA.frmUserDefAttr m_frmUDAField;
		/// <summary>
		/// Stored delegates for the two user-defined attribute panels, removed and nulled in
		/// Dispose.
		/// </summary>
		private EventHandler m_evRowsetAttrChanged;
		private EventHandler m_evFieldAttrChanged;
		private bool m_bLoadFieldOption;
		private RepRowset m_rowsetDef;
		private System.Windows.Forms.FlowLayoutPanel flpFieldAttrAdvanced;
		private FldCheckBox fldCBFldInvisible;
		private FldCheckBox fldCBFldNotAccessible;
		private FldCheckBox fldCBDefAnsFixed;
		private FldCheckBox fldCBNoEcho;
		private FldCheckBox fldCBAnsRequired;
		private FldCheckBox fldCBPK;
		private FldCheckBox fldCBUpdDBIgnored;
		private FldCheckBox fldCBNotDBField;
		private FldCheckBox fldCBExecJoinValidation;
		private FldCheckBox fldCBExecJoinAnyTime;
		private FldCheckBox fldCBValidateJoin;
		private FldCheckBox fldCBStampUpd;
		private FldCheckBox fldCBStampInsert;
		private FldCheckBox fldCBDefAnsSql;
		private FldCheckBox fldCBFldOutOfRowset;
		private FldCheckBox fldCBUserFlag;
		private FldCheckBox fldCBAutoInc;
		private FldCheckBox fldCBInsTrgr;
		private System.Windows.Forms.PictureBox picInfoPrompt;
		private System.Windows.Forms.PictureBox picInfoDefAns;
		private System.Windows.Forms.PictureBox picInfoTooltip;
		private System.Windows.Forms.ToolTip toolTipField;
		private System.Windows.Forms.ContextMenuStrip ctxMenuField;
		private System.Windows.Forms.ToolStripMenuItem tsMenuCopyFld;
		private System.Windows.Forms.TabControl tabControlMain;
		private System.Windows.Forms.TabPage tabPageField;
		private System.Windows.Forms.TabPage tabPageInfo;
		private System.Windows.Forms.TabPage tabPageUDA;
		private System.Windows.Forms.Button butAddField;
		private System.Windows.Forms.Button butRemove;
		private System.Windows.Forms.Button butDwn;
		private System.Windows.Forms.Button butUp;
		private System.Windows.Forms.Button butInfo;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.ColumnHeader columnHeader4;
		private System.Windows.Forms.ColumnHeader columnHeader5;
		private System.Windows.Forms.ColumnHeader columnHeader6;
		private System.Windows.Forms.ColumnHeader columnHeader7;
		private System.Windows.Forms.ColumnHeader columnHeader8;
		private System.Windows.Forms.Panel panelUp;
		private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.Panel panelDown;
		private System.Windows.Forms.TabControl tabControlField;
		private System.Windows.Forms.TabPage tabPageFieldOpt;
		private System.Windows.Forms.TabPage tabPageLang;
		private System.Windows.Forms.TabPage tabPageFieldUDA;
		private DalteRiaField fldCDNCMD;
		private DalteRiaField fldOUTMASK;
		private DalteRiaStat staOUTMASK;
		private DalteRiaField fldINPMASK;
		private DalteRiaStat staINPMASK;
		private DalteRiaField fldLISTSQLNAME;
		private DalteRiaField fldSQLNAME;
		private DalteRiaField fldTABLENAME;
		private DalteRiaField fldROWSETNAMECASE;
		private DalteRiaStat staROWSETNAMECASE;
		private DalteRiaField fldMODNAME;
		private DalteRiaField fldSECTFULLPATH;
		private DalteRiaField fldAPPSYSTNAME;
		private DalteRiaField fldQUHELP;
		private DalteRiaField fldANSDEFAULT;
		private DalteRiaStat staANSDEFAULT;
		private DalteRiaField fldQUDESC;
		private DalteRiaStat staQUDESC;
		private DalteRiaStat staCDNCMD;
		private ListViewAttachedToFW listViewFields;
		private DalteRiaField fldDEFINEDLANGLIST;
		private FldLinkLabel staLinkLISTSQLNAME;
		private FldLinkLabel staLinkSQLNAME;
		private FldLinkLabel staLinkTABLENAME;
		private FldLinkLabel staLinkSECTFULLPATH;
		private FldLinkLabel staLinkAPPSYSTNAME;
		private FldLinkLabel staLinkMODNAME;
		private FldLinkLabel staLinkHELP;
		private RowsetTreeDefNodeToolbar tabLang;
		private RowsetTreeDefNodeToolbar tabMain;
		private System.Windows.Forms.GroupBox grpAdvanced;
		private DalteRiaStat staLANGUE;
		private System.Windows.Forms.TabPage tabPageNotes;
		private DalteRiaField fldROWSETDESC;
		private DalteRiaField fldCLASSNAME;
		private DalteRiaStat staCLASSNAME;
		private DalteRiaField fldROWSETSDESC;
		private DalteRiaStat staROWSETSDESC;
		private DalteRiaField fldPROPNAME;
		private DalteRiaStat staPROPNAME;
		private System.Windows.Forms.Button btnSqlCmds;
		private System.Windows.Forms.Button btnChangeTable;
		private IndicatorFieldFilled indicatorFldModNotes;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ImageList imagesSpicing;
		private System.Windows.Forms.PictureBox picAddSqlCmdChoice;
		private System.Windows.Forms.PictureBox picAddSqlCmdJoin;
		private System.Windows.Forms.ContextMenuStrip ctxMenuAddSqlCmd;
		private System.Windows.Forms.ToolStripMenuItem tsMenuNewCmdFromFK;
		private System.Windows.Forms.GroupBox grpUI;
		private System.Windows.Forms.GroupBox grpJoin;
		private FldCheckBox fldCBExecJoinReadTime;
		private System.Windows.Forms.GroupBox grpDefaultVal;
		private System.Windows.Forms.GroupBox grpDB;
		private System.Windows.Forms.CheckBox fldCBSearchable;
		private System.Windows.Forms.GroupBox grpAttributes;
		private System.Windows.Forms.GroupBox grpChoice;
		private System.Windows.Forms.FlowLayoutPanel flpFieldAttrChoiceList;
		private System.Windows.Forms.GroupBox grpUnknownFldState;
		private FldRadioButton fldRadioInvalidateDoNothing;
		private FldRadioButton fldRadioInvalidateValue;
		private System.Windows.Forms.GroupBox grpUnknownValue;
		private FldRadioButton fldRadioEmptyValue;
		private FldRadioButton fldRadioCopyInt;
		private System.Windows.Forms.FlowLayoutPanel flpAutoRefresh;
		private FldRadioButton fldDynamicCompatibility;
		private FldRadioButton fldDynamicActivated;
		private FldRadioButton fldDynamicDeactivated;
		private System.Windows.Forms.GroupBox grpChLstStatic;
		private FldCheckBox fldCBChoiceLstOneTime;
		private FldCheckBox fldCBChoiceLstXTimes;
		private System.Windows.Forms.GroupBox grpChLstDynamic;
		private System.Windows.Forms.GroupBox grpChLstErrorCnv;
		/// <summary>
		/// System name for which m_lstMandatoryLang was last loaded successfully; ReadSystemLangv
		/// compares it with the current APPSYSTNAME to skip needless reloads.
		/// </summary>
		private string m_strLangSystemName = "";

		/// <summary>
		/// Builds only the controls and selects the second tab page; none of the handlers or
		/// subscriptions of the other constructor are set up.
		/// </summary>
		public frmRepEditorChildRowset()
		{
			InitializeComponent();
			tabControlMain.SelectedIndex = 1;
		}

		/// <summary>
		/// InitializeComponent must run first because every following step touches designer
		/// controls; m_rowsetDef is the base class's RowsetTree seen as a RepRowset.
		/// </summary>
		public frmRepEditorChildRowset(DalteRia.Application app, DalteRia.Framework.Window.Ext.frmBaseSBEditor repEditor, ISelectionBufferUI selectionBufferUI, DalteRia.UDA.frmUserDefAttr frmUserDefAttr, Rowset rsSelectionBuffer)
			: base(app, repEditor, selectionBufferUI, frmUserDefAttr, rsSelectionBuffer, "GROUP", frmRepEditorChild.RepEditorChildTypeE.RE_ROWSET, "txtfrmRepGroup")
		{
			InitializeComponent();
			m_rowsetDef = (RepRowset)RowsetTree;
			tabControlMain.SelectedIndex = 1;
			InitSystemToolbarv(tabMain.Items);

			listViewFields.IsUserFlagFieldShown = false;
			// The field list works on GRPAPPQUEST rows and renumbers QUINDEX in steps of 10, so
			// three fields get 10, 20 and 30 and a moved row can fall between neighbours.
			listViewFields.RowsetDef = m_app.RowsetDefs["GRPAPPQUEST"];
			listViewFields.AutoRenumField = listViewFields.RowsetDef.FieldDefs["QUINDEX"];
			listViewFields.AutoRenumIncrement = 10;

			// The field node is searched under the first root node, and its text node under the
			// field node.
			RowsetTreeDefNode nodeAppQuest = RowsetTree.RowsetTreeDef.Nodes[0].Nodes.Find("GRPAPPQUEST");
			RowsetTreeDefNode nodeAppQuestTxt = nodeAppQuest.Nodes.Find("GRPAPPQUESTTXT");
			RowsetTreeDefNode nodeSysQuestTxt = m_rowsetDef.RowsetTreeDef.Nodes["GRPMODGRP"].Nodes["GRPAPPQUEST"].Nodes["GRPAPPQUESTTXT"].Nodes["SYSQUESTTXT"];

			// The text handler is chained to the field handler, which is chained to the framework
			// handler, so commands and state flow down this three-level tree.
			m_scNodeAPPQUEST = new RowsetTreeDefNodeHandler((RowsetTreeDefNodeHandler)RowsetTreeDefFramework, nodeAppQuest, false);
			m_scNodeAPPQUESTTXT = new RowsetTreeDefNodeHandler(m_scNodeAPPQUEST, nodeAppQuestTxt, true);

			m_lstMandatoryLang = m_app.CreateChoiceList(ChoiceType.CHOICE_TYPE_STRING);
			// The language handler works on the text node, shows its languages in
			// fldDEFINEDLANGLIST and checks them against m_lstMandatoryLang; the rowset definition
			// is pointed at it.
			m_langHandler = new SCMultiLangHandler(m_app, m_scNodeAPPQUESTTXT, fldDEFINEDLANGLIST, m_lstMandatoryLang);
			m_rowsetDef.LanguageHandler = m_langHandler;
			m_bLoadFieldOption = false;

			// Sorting by QUINDEX then QUNAME matches the order the list view renumbers, with the
			// name breaking ties between equal indexes.
			nodeAppQuest.SetSelectSqlOrderBy("ORDER BY QUINDEX,QUNAME");
			listViewFields.RowsetTreeDefNodeHandler = m_scNodeAPPQUEST;

			m_delOnLangAfterExecCmd = new RowsetTreeDefNodeHandler.ExecuteCmdEventHandler(OnLangAfterExecuteCmd);
			m_scNodeAPPQUESTTXT.AfterExecuteCmd += m_delOnLangAfterExecCmd;

			listViewFields.AfterSelect += new ListViewUIExt.AfterSelectHandler(OnFldAfterSelect);
			listViewFields.BeforeSelect += new ListViewUIExt.BeforeSelectHandler(OnFldBeforeSelect);
			listViewFields.SelectedIndexChanged += new EventHandler(OnFldSelectedIndexChanged);
			RowsetTreeDefFramework.AdjustFieldState += new EventHandler(OnAdjustFieldState);

			// These are application-wide events, so each handler checks that the rowset is
			// GRPAPPQUEST before acting.
			m_app.DbAfterReadLine += new DbAfterReadLineEventHandler(OnDbAfterReadLine);
			m_app.DbBeforeUpdLine += new DbBeforeUpdLineEventHandler(OnDbBeforeUpdLine);
			m_app.DbBeforeInsLine += new DbBeforeInsLineEventHandler(OnDbBeforeInsLine);

			m_frmUserDefAttr.AttachToForm(tabPageUDA);
			m_frmUDAField = new DalteRia.UDA.frmUserDefAttr(m_app);
			m_frmUDAField.AttachToForm(tabPageFieldUDA);

			m_evRowsetAttrChanged = new EventHandler(OnRowsetAttrChanged);
			m_frmUserDefAttr.ValueChanged += m_evRowsetAttrChanged;
			m_evFieldAttrChanged = new EventHandler(OnFieldAttrChanged);
			m_frmUDAField.ValueChanged += m_evFieldAttrChanged;

			// Outside SQL design mode four advanced checkboxes are tagged "HIDE" and the state
			// field's choice list is replaced by an atom text; in design mode two choice-list
			// groups are tagged "HIDE" and the remaining groups are resized and moved.
			if (!frmMain.SQLDesignMode)
			{
				fldCBDefAnsFixed.Tag = "HIDE";
				fldCBChoiceLstXTimes.Tag = "HIDE";
				fldCBDefAnsSql.Tag = "HIDE";
				fldCBInsTrgr.Tag = "HIDE";
				FieldDef fldDefState = nodeAppQuest.RowsetDef.FieldDefs["QUSTATERowset"];
				fldDefState.ChoiceList.List = m_app.GetAtomText("QUSTATERowset_ChoiceListRep", AtomType.SQLCOMMAND);
			}
			else
			{
				grpChLstDynamic.Tag = "HIDE";
				grpChLstErrorCnv.Tag = "HIDE";
				grpChoice.Size = new Size(238, 107);
				grpJoin.Location = new Point(260, 129);
				grpAdvanced.Location = new Point(504, 129);
			}
		}

		/// <summary>
		/// Splits the stored option flags of a freshly read field line into the three helper
		/// fields, so the radio groups show them; UpdateSpecialFieldState performs the reverse.
		/// </summary>
		private void OnDbAfterReadLine(object sender, RowsetEventArgs e)
		{
			// The cast assumes line events always carry RowsetLineEventArgs.
			RowsetLineEventArgs lineArgs = (RowsetLineEventArgs)e;
			// Each helper defaults to "0", which is what it keeps when QUSTATERowset is null or
			// the bit is clear.
			string strAutoRefresh = "0";
			string strListBehavior = "0";
			string strInvalidate = "0";
			Rowset rs = lineArgs.Rowset;

			if (rs != null && rs.RowsetDef.Name == "GRPAPPQUEST")
			{
				Field fldState = rs.Fields["QUSTATERowset"];
				Field fldAutoRefresh = rs.Fields["QUSTATEChoiceAutoRefresh"];
				Field fldListBehavior = rs.Fields["QUSTATEChoiceListBehavior"];
				Field fldInvalidate = rs.Fields["QUSTATEChoiceInvalidate"];

				if (!fldState.IsNull())
				{
					FieldOptions options = (FieldOptions)fldState.ValueAsInt.Value;
					// Activated is tested first, so if both auto-refresh bits are set the helper
					// shows Activated. Example: options = ChoiceAutoRefreshActivated |
					// ChoiceInvalidateValue gives that Activated code, "0" for list behaviour, and
					// the InvalidateValue code for invalidation.
					if ((options & FieldOptions.ChoiceAutoRefreshActivated) == FieldOptions.ChoiceAutoRefreshActivated)
						strAutoRefresh = ((int)FieldOptions.ChoiceAutoRefreshActivated).ToString();
					else if ((options & FieldOptions.ChoiceAutoRefreshDeactivated) == FieldOptions.ChoiceAutoRefreshDeactivated)
						strAutoRefresh = ((int)FieldOptions.ChoiceAutoRefreshDeactivated).ToString();

					if ((options & FieldOptions.ChoiceListXTimes) == FieldOptions.ChoiceListXTimes)
						strListBehavior = ((int)FieldOptions.ChoiceListXTimes).ToString();

					if ((options & FieldOptions.ChoiceInvalidateValue) == FieldOptions.ChoiceInvalidateValue)
						strInvalidate = ((int)FieldOptions.ChoiceInvalidateValue).ToString();
				}

				// Written with SetFieldOpt.NoEvent on the line just read, so filling the helpers
				// does not raise field events.
				fldAutoRefresh.SetValue(lineArgs.LineNb, true, SetFieldOpt.NoEvent, strAutoRefresh);
				fldListBehavior.SetValue(lineArgs.LineNb, true, SetFieldOpt.NoEvent, strListBehavior);
				fldInvalidate.SetValue(lineArgs.LineNb, true, SetFieldOpt.NoEvent, strInvalidate);
			}
		}

		/// <summary>
		/// Replaces, inside iQUState, the bits owned by one helper field with that field's current
		/// choice. Untouched when the helper has not changed. Every choice code must parse as an
		/// int. Example: codes 0, 4 and 8, iQUState 13, selection 8: clearing 4 and 8 leaves 1,
		/// OR-ing 8 gives 9.
		/// </summary>
		private void SetSelectedQUState(ref int iQUState, Field fldCtrlQUState)
		{
			if (fldCtrlQUState.IsChanged)
			{
				ChoiceList choiceList = fldCtrlQUState.FieldDef.ChoiceList;
				int iCode;
				for (int i = 0; i < choiceList.Count; i++)
				{
					iCode = int.Parse(choiceList.GetCode(i));
					iQUState &= ~iCode;
				}
				// A null helper counts as 0, so all its bits end up cleared.
				iCode = fldCtrlQUState.IsNull() ? 0 : fldCtrlQUState.ValueAsInt.Value;
				iQUState |= iCode;
			}
		}

		/// <summary>
		/// Recombines QUSTATERowset from its stored value plus the three helpers; bits not covered
		/// by any helper's choice list are kept as they were.
		/// </summary>
		private void UpdateSpecialFieldState(Rowset rs)
		{
			if (rs != null && rs.RowsetDef.Name == "GRPAPPQUEST")
			{
				Field fldState = rs.Fields["QUSTATERowset"];
				Field fldAutoRefresh = rs.Fields["QUSTATEChoiceAutoRefresh"];
				Field fldListBehavior = rs.Fields["QUSTATEChoiceListBehavior"];
				Field fldInvalidate = rs.Fields["QUSTATEChoiceInvalidate"];

				int iQUState = fldState.IsNull() ? 0 : fldState.ValueAsInt.Value;
				SetSelectedQUState(ref iQUState, fldAutoRefresh);
				SetSelectedQUState(ref iQUState, fldListBehavior);
				SetSelectedQUState(ref iQUState, fldInvalidate);

				// The value is assigned only when its text differs, so an unchanged state is not
				// written again.
				string strQUState = iQUState.ToString();
				if (fldState.Value != strQUState)
					fldState.Value = strQUState;
			}
		}

		/// <summary>
		/// Runs before a line is inserted so the stored integer reflects the helper fields edited
		/// in the UI.
		/// </summary>
		private void OnDbBeforeInsLine(object sender, RowsetEventArgs e)
		{
			UpdateSpecialFieldState(((RowsetLineEventArgs)e).Rowset);
		}

		/// <summary>
		/// Same folding before an update; without it edits to the radio groups would not reach
		/// QUSTATERowset.
		/// </summary>
		private void OnDbBeforeUpdLine(object sender, RowsetEventArgs e)
		{
			UpdateSpecialFieldState(((RowsetLineEventArgs)e).Rowset);
		}

		/// <summary>
		/// Undoes the constructor's and PostInitV's work: detaches the attribute panels, drops
		/// event subscriptions, removes the two menu commands, then disposes the language handler
		/// before the text node handler and that before its parent field node handler.
		/// </summary>
		protected override void Dispose(bool bDisposing)
		{
			if (bDisposing)
			{
				m_frmUserDefAttr.DetachToForm(tabPageUDA);
				m_frmUDAField.DetachToForm(tabPageFieldUDA);
				if (m_evFieldAttrChanged != null)
				{
					m_frmUDAField.ValueChanged -= m_evFieldAttrChanged;
					m_evFieldAttrChanged = null;
				}
				m_frmUDAField.Dispose();

				if (RowsetTreeDefFramework != null)
					RowsetTreeDefFramework.AdjustFieldState -= new EventHandler(OnAdjustFieldState);

				if (m_evRowsetAttrChanged != null)
				{
					m_frmUserDefAttr.ValueChanged -= m_evRowsetAttrChanged;
					m_evRowsetAttrChanged = null;
				}

				if (m_delOnLangAfterExecCmd != null)
				{
					m_scNodeAPPQUESTTXT.AfterExecuteCmd -= m_delOnLangAfterExecCmd;
					m_delOnLangAfterExecCmd = null;
				}

				// Removes exactly the items and commands PostInitV added, looked up through the
				// shared command keys.
				if (m_repEditor != null)
				{
					Bar mainMenu = m_repEditor.MainBar.Bars["mnuMain"];
					ButtonItem miEdit = (ButtonItem)mainMenu.Items["miEdit"];
					ButtonItem miTools = (ButtonItem)mainMenu.Items["miTools"];
					miEdit.SubItems.Remove(CMD_PASTE_FIELD);
					m_repEditor.m_cmdHolder.RemoveCmd(CMD_PASTE_FIELD);
					miTools.SubItems.Remove(CMD_QK_CREATE_ROWSETTREE);
					m_repEditor.m_cmdHolder.RemoveCmd(CMD_QK_CREATE_ROWSETTREE);
				}

				if (m_langHandler != null)
				{
					m_langHandler.Dispose();
					m_langHandler = null;
				}
				if (m_scNodeAPPQUESTTXT != null)
				{
					m_scNodeAPPQUESTTXT.Dispose();
					m_scNodeAPPQUESTTXT = null;
				}
				if (m_scNodeAPPQUEST != null)
				{
					m_scNodeAPPQUEST.Dispose();
					m_scNodeAPPQUEST = null;
				}
				if (components != null)
					components.Dispose();

				if (m_app != null)
				{
					m_app.DbAfterReadLine -= new DbAfterReadLineEventHandler(OnDbAfterReadLine);
					m_app.DbBeforeUpdLine -= new DbBeforeUpdLineEventHandler(OnDbBeforeUpdLine);
					m_app.DbBeforeInsLine -= new DbBeforeInsLineEventHandler(OnDbBeforeInsLine);
				}
			}
			base.Dispose(bDisposing);
		}

		/// <summary>
		/// Rowset name in the case the user typed, returned in upper case.
		/// </summary>
		private string RowsetName
		{
			get { return m_rowsetDef.rsRowset.RowsetNameCase.ToUpper(); }
		}

		private Rowset RowsetDefTxtRowset
		{
			get { return m_rowsetDef.rsRowsetLanguage; }
		}

		private Rowset FieldRowset
		{
			get { return m_rowsetDef.rsRowsetField; }
		}

		private Rowset FieldTxtRowset
		{
			get { return m_rowsetDef.rsRowsetFieldLanguage; }
		}

		/// <summary>
		/// Fills a field's choice list with the table names of one system, restricted by the
		/// section filter from SCUtil and sorted by name. Apostrophes in the system name are
		/// doubled for the SQL literal; a null name concatenates as an empty string.
		/// </summary>
		public static void BuildTableListV(FieldDef fld, string strAppSystName, string strSectFullPath)
		{
			string strSectWhere = SCUtil.BuildSectWherePartStr(fld.Application, strAppSystName, strSectFullPath);
			string strAppSystNameSql = strAppSystName == null ? null : strAppSystName.Replace("'", "''");
			string strSql = "SELECT TABLENAME FROM SYSTTABLE WHERE APPSYSTNAME='" + strAppSystNameSql + "' AND " + strSectWhere + " ORDER BY TABLENAME";
			fld.ChoiceList.BuildFromDb(strSql);
		}

		/// <summary>
		/// Refreshes the choice lists for table, SQL command and list SQL command from the current
		/// system and section values.
		/// </summary>
		private void BuildListChoice()
		{
			BuildTableListV(fldTABLENAME.FieldDef, fldAPPSYSTNAME.FieldDef.Value, fldSECTFULLPATH.FieldDef.Value);

			string strSql;
			string strSectWhere = SCUtil.BuildSectWherePartStr(m_app, fldAPPSYSTNAME.FieldDef.Value, fldSECTFULLPATH.FieldDef.Value);
			ChoiceList lstSqlInc = m_app.CreateChoiceList(ChoiceType.CHOICE_TYPE_STRING);

			strSql = m_app.GetAtomText("ChoiceSqlCmdInMod", AtomType.SQLCOMMAND);
			// The atom query is formatted with the section filter, its "SECTFULLPATH =" text
			// rewritten to "A.SECTFULLPATH =" so the condition names the column through alias A.
			strSql = m_app.Tool.FormatMessage(strSql, new object[] { strSectWhere.Replace("SECTFULLPATH =", "A.SECTFULLPATH =") });
			fldSQLNAME.FieldDef.ChoiceList.BuildFromDb(strSql);

			strSql = m_app.GetAtomText("ChoiceSqlIncInMod", AtomType.SQLCOMMAND);
			// Include entries are read without the section filter and merged in sorted order into
			// the SQL command list.
			lstSqlInc.BuildFromDb(strSql);
			fldSQLNAME.FieldDef.ChoiceList.MergeFrom(MergeTypeWithSort.AddSorted, lstSqlInc);

			// Must follow the merge so the list SQL field offers the same entries as the SQL
			// command field.
			fldLISTSQLNAME.FieldDef.ChoiceList.List = fldSQLNAME.FieldDef.ChoiceList.List;
		}

		/// <summary>
		/// Reloads the mandatory languages when forced or when the system name changed; the cached
		/// name is updated only when GetSystemLang returns true, so a failed load is tried again on
		/// the next call.
		/// </summary>
		private void ReadSystemLangv(bool bForce)
		{
			if (bForce || m_strLangSystemName != fldAPPSYSTNAME.FieldDef.Value)
			{
				if (SCUtil.GetSystemLang(fldAPPSYSTNAME.FieldDef.Value, m_lstMandatoryLang))
					m_strLangSystemName = fldAPPSYSTNAME.FieldDef.Value;
			}
		}

		/// <summary>
		/// Refills the field list from the field rowset, allows moving rows, selects the first row
		/// when there is one, and points the field attribute panel at the field category.
		/// </summary>
		private void FillFieldListView()
		{
			listViewFields.Fill(FieldRowset, false);
			listViewFields.AutoMoveAllowed = true;
			if (listViewFields.Items.Count != 0)
				listViewFields.Items[0].Selected = true;

			m_frmUDAField.SelectItemV(FieldRowset.RowsetDef.FieldDefs["ATTRSVAL"].Value, fldAPPSYSTNAME.FieldDef.Value, fldSECTFULLPATH.FieldDef.Value, DalteRia.UDA.frmUserDefAttr.AttrCategoryE.Field);
		}

		/// <summary>
		/// Sets the two menu texts owned by this form, then lets the base translate the rest.
		/// </summary>
		public override void TranslateControlText()
		{
			tsMenuCopyFld.Text = m_app.GetAtomText("txtPasteFromField", AtomType.SQLCOMMAND);
			tsMenuNewCmdFromFK.Text = m_txtTranslator.GetItemText("tsMenuNewCmdFromFK.Text");
			base.TranslateControlText();
		}

		/// <summary>
		/// Shows the primary-key dialog modally over the editor; the result is true only when the
		/// user confirms with OK, and the dialog is disposed either way.
		/// </summary>
		public override bool AskForPrimaryKeyB(Rowset rs)
		{
			bool bOk = false;
			using (frmRepEditorChildRowsetPK dlg = new frmRepEditorChildRowsetPK(rs))
			{
				bOk = dlg.ShowDialog(m_repEditor) == DialogResult.OK;
			}
			return bOk;
		}

		/// <summary>
		/// Base initialisation runs first; the toolbars are then bound to the framework handler and
		/// to the language-text handler built in the constructor.
		/// </summary>
		public override void InitV()
		{
			base.InitV();
			TranslateControlText();
			tabMain.RowsetTreeDefNodeHandler = (RowsetTreeDefNodeHandler)RowsetTreeDefFramework;
			tabLang.RowsetTreeDefNodeHandler = m_scNodeAPPQUESTTXT;
		}

		/// <summary>
		/// Adds Paste Field at the top of the Edit menu with Ctrl+F7, and Quick Create at the end
		/// of Tools after a group break. Quick Create is mirrored after a separator in the editor's
		/// context menu.
		/// </summary>
		public override void PostInitV()
		{
			base.PostInitV();

			System.Windows.Forms.ContextMenu ctxMenu = m_repEditor.BaseContextMenu;
			Bar mainMenu = m_repEditor.MainBar.Bars["mnuMain"];
			ButtonItem miEdit = (ButtonItem)mainMenu.Items["miEdit"];

			ButtonItem miPasteField = new ButtonItem(CMD_PASTE_FIELD, m_txtTranslator.GetItemText(CMD_PASTE_FIELD, "Text"));
			miPasteField.ImageIndex = 61;
			miPasteField.DisabledImageIndex = 62;
			miPasteField.Shortcuts.Add(eShortcut.CtrlF7);
			miEdit.SubItems.Insert(0, miPasteField);

			ButtonItem miTools = (ButtonItem)mainMenu.Items["miTools"];
			ButtonItem miQkCreate = new ButtonItem(CMD_QK_CREATE_ROWSETTREE, m_txtTranslator.GetItemText(CMD_QK_CREATE_ROWSETTREE, "Text"));
			miQkCreate.BeginGroup = true;
			miTools.SubItems.Add(miQkCreate);

			System.Windows.Forms.MenuItem ctxSeparator = new System.Windows.Forms.MenuItem("-");
			System.Windows.Forms.MenuItem ctxQkCreate = new System.Windows.Forms.MenuItem(miQkCreate.Text);
			ctxMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] { ctxSeparator, ctxQkCreate });

			// Quick Create starts enabled and Paste Field disabled; each trigger links the command
			// to the menu items that fire it.
			m_repEditor.m_cmdHolder.AddCmd(CMD_QK_CREATE_ROWSETTREE, new CmdHolder.OnCommand(CmdQuickCreateRowsetTreeDef), CmdHolder.CmdStateE.CMD_ENABLED);
			m_repEditor.m_cmdHolder.AddTrigger((DalteRia.Application)null, CMD_QK_CREATE_ROWSETTREE, new object[] { miQkCreate, ctxQkCreate });
			m_repEditor.m_cmdHolder.AddCmd(CMD_PASTE_FIELD, new CmdHolder.OnCommand(CmdPasteField), CmdHolder.CmdStateE.CMD_DISABLED);
			m_repEditor.m_cmdHolder.AddTrigger((DalteRia.Application)null, CMD_PASTE_FIELD, new object[] { miPasteField });
		}

		public override bool IsDirtyB()
		{
			return base.IsDirtyB();
		}

		/// <summary>
		/// The base handles the command first. After Read, the field list, language list, rowset
		/// attribute panel and notes indicator are refreshed.
		/// </summary>
		protected override void OnAfterExecuteCmd(object sender, RowsetTreeDefNodeHandler.ExecuteCmdEventArgs e)
		{
			base.OnAfterExecuteCmd(sender, e);
			switch (e.Cmd)
			{
				case sdToolbarCmd.Read:
					FillFieldListView();
					m_langHandler.BuildLangList();
					m_frmUserDefAttr.SelectItemV(m_rowsetDef.rsRowset.fldATTRSVAL.FieldDef.Value, fldAPPSYSTNAME.FieldDef.Value, fldSECTFULLPATH.FieldDef.Value, DalteRia.UDA.frmUserDefAttr.AttrCategoryE.Rowset);
					UpdateSpicingIndicator();
					break;
				case sdToolbarCmd.CMD_INSERT:
				case sdToolbarCmd.Save:
					// After insert or save the language list is rebuilt only when the field list
					// has items.
					if (listViewFields.GetItemCount() != 0)
						m_langHandler.BuildLangList();
					break;
			}
		}
	}
}
