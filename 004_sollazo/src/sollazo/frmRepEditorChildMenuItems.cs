/*
 * Provides the editor page for one menu item record in the SYSTMENUITEM rowset, with a child
 * rowset of per-language menu texts shown on the Language tab. After the base editor opens a
 * record, AfterOpenV reads the languages of the record's system, seeds one text line per language
 * when a new item is being inserted, and refreshes the language list and the two drop-downs. The
 * parent-item and action drop-downs are rebuilt from several database queries each time they gain
 * focus, because their contents depend on the system and module fields currently entered.
 * SetReadOnlyState and BeforeSaveB gate editing and saving, and OnFldAfterValidAns rejects an item
 * whose type needs a parent when none is chosen.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DalteRia;
using DalteRia.Framework.Window;
using DalteRia.Framework.Window.Ext;
using DalteRia.Toolkit.Window;
using DalteRiaInternal;
using DalteRia.UDA;

namespace sollazo
{
   public sealed class frmRepEditorChildMenuItems : frmRepEditorChild
   {
      /// <summary>
      /// Languages defined for the record's system, filled through SCUtil.GetSystemLang in
      /// ReadSystemLangv and shared with m_langHandler and with AddMandatorySystemLangToMenuItemsv.
      /// </summary>
      private ChoiceList m_lstSystemLang;
      private SCMultiLangHandler m_langHandler;
      private RepMenuItem m_menuItem;

      /// <summary>
      /// System name whose languages were last loaded into m_lstSystemLang, so ReadSystemLangv
      /// skips the lookup when the system has not changed.
      /// </summary>
      private string m_strLangSystemName = "";
      private FldLinkLabel staLinkAPPSYSTNAME;
      private DalteRiaField fldAPPSYSTNAME;
      private FldLinkLabel staLinkSECTFULLPATH;
      private DalteRiaField fldSECTFULLPATH;
      private DalteRiaField fldMODNAME;
      private DalteRiaStat staMITEMNAME;
      private DalteRiaField fldMITEMNAME;
      private DalteRiaStat staMITEMFATHER;
      private DalteRiaField fldMITEMFATHER;
      private FldLinkLabel staLinkACTIONNAME;
      private DalteRiaField fldACTIONNAME;
      private DalteRiaField fldMITEMPOS;
      private DalteRiaStat staMITEMPOS;
      private DalteRiaStat staMITEMACCEL;
      private DalteRiaField fldMITEMACCEL;
      private DalteRiaField fldMITEMTEXT;
      private Panel panelLangue;
      private DalteRiaStat staLANGLIST;
      private DalteRiaField fldLANGLIST;
      private DalteRiaStat staMITEMTEXT;
      private RowsetTreeDefNodeToolbar nodeSYSTMITEM;
      private RowsetTreeDefNodeToolbar nodeSYSTMITEMTXT;
      private FldLinkLabel staLinkMODNAME;
      private TabControl tabMenu;
      private TabPage tabPageItem;
      private TabPage tabPageLang;
      private GroupBox grpOptions;
      private DalteRiaField fldMITEMALIVE;
      private DalteRiaField fldMITEMATTR;
      private DalteRiaField fldMITEMTYPE;
      private GroupBox grpItemType;
      private TabPage tabPageNotes;
      private DalteRiaField fldMITEMNOTES;
      private DalteRiaField fldMITEMSDESC;
      private DalteRiaStat staMITEMSDESC;
      private IndicatorFieldFilled indicatorFldModNotes;
      private System.ComponentModel.IContainer components;

      /// <summary>
      /// Parameterless constructor that only builds the controls; it leaves m_menuItem and
      /// m_langHandler null, so the editor methods below need the other constructor.
      /// </summary>
      public frmRepEditorChildMenuItems()
      {
         InitializeComponent();
      }

      public frmRepEditorChildMenuItems(DalteRia.Application app, frmBaseSBEditor repEditor, ISelectionBufferUI selectionBufferUI, frmUserDefAttr frmUserDefAttr, Rowset rsSelectionBuffer)
         : base(app, repEditor, selectionBufferUI, frmUserDefAttr, rsSelectionBuffer, "SYSTMENUITEM", RepEditorChildTypeE.RE_MENUITEM, "txtfrmRepMenuItems")
      {
         InitializeComponent();

         // The base class builds the rowset tree for SYSTMENUITEM; this form needs its RepMenuItem
         // members (rsMenuItem, the validators, LanguageHandler).
         m_menuItem = (RepMenuItem)RowsetTree;
         InitSystemToolbarv(this.nodeSYSTMITEM.Items);
         
         // The text toolbar gets its own handler on the SYSTMENUITEMTXT child node of the same
         // tree, so language lines are inserted, updated and deleted separately from the menu item
         // itself.
         this.nodeSYSTMITEMTXT.RowsetTreeDefNodeHandler = new RowsetTreeDefNodeHandler(RowsetTreeDefFramework, RowsetTree.RowsetTreeDef.FindNode("SYSTMENUITEMTXT"), true);

         m_lstSystemLang = m_app.CreateChoiceList(ChoiceType.CHT_DEFINEDLANGUAGE);

         // The language handler links the text node, the multi-select language list field and the
         // system language list; it must exist before AfterOpenV and OnAfterExecuteCmd call
         // BuildLangList.
         m_langHandler = new SCMultiLangHandler(m_app, nodeSYSTMITEMTXT.RowsetTreeDefNodeHandler, fldLANGLIST, m_lstSystemLang);

         m_menuItem.LanguageHandler = m_langHandler;

         // At construction the system and module fields are usually empty, in which case both
         // builders return without querying.
         buildItemFatherList();
         buildActionNameList();
      }

      protected override void Dispose( bool bDisposing )
      {
         // Taken before the disposing branch and disposed after the designer components, since
         // this handler was created in the constructor and is not one of those components.
         RowsetTreeDefNodeHandler m_rsTreeNodeSYSTMITEMTXT = this.nodeSYSTMITEMTXT.RowsetTreeDefNodeHandler;

         if (bDisposing)
         {
            if (m_langHandler != null)
            {
               m_langHandler.Dispose();
               m_langHandler = null;
            }
            if (components != null)
               components.Dispose();

            if (m_rsTreeNodeSYSTMITEMTXT != null)
               m_rsTreeNodeSYSTMITEMTXT.Dispose();
         }

         base.Dispose(bDisposing);
      }

      /// <summary>
      /// This method is called after the database opened
      /// </summary>
      public override void AfterOpenV(OpenItemModeE eMode)
      {
         // Runs first so m_lstSystemLang holds the current system's languages before they are
         // copied into new text lines below.
         ReadSystemLangv();

         if (eMode == OpenItemModeE.ITEM_OPEN_MODE_INSERT_START)
         {
            AddMandatorySystemLangToMenuItemsv();
         }

         // BuildLangList is skipped while the text node has no rowset, for example before any
         // record is loaded.
         if (this.nodeSYSTMITEMTXT.RowsetTreeDefNodeHandler.Rowset != null)
         {
            m_langHandler.BuildLangList();
         }
         // The link labels open related records, so they are enabled only when a menu item line is
         // loaded.
         bool bEnabled = m_menuItem.rsMenuItem.LineCount != 0;
         SCUtil.EnableControl(bEnabled, staLinkAPPSYSTNAME, staLinkSECTFULLPATH, staLinkMODNAME, staLinkACTIONNAME);

         // The field values are now loaded, so the drop-downs are rebuilt for this record's system
         // and module before the base class finishes opening.
         buildItemFatherList();
         buildActionNameList();
         base.AfterOpenV(eMode);
      }

      protected override void SetReadOnlyState(bool bEnabled)
      {
         base.SetReadOnlyState(bEnabled);

         RowsetTreeDefNodeHandler  m_rsTreeNodeSYSTMITEMTXT = this.nodeSYSTMITEMTXT.RowsetTreeDefNodeHandler;
         // Inserting follows the read-only flag alone, so a new item can be started on an empty
         // editor.
         sdAllow   v = bEnabled ? sdAllow.ALLOW_TRUE : sdAllow.NOT_ALLOWED;
         RowsetTreeDefFramework.AllowInsert = v;
         m_rsTreeNodeSYSTMITEMTXT.AllowInsert = v;

         // Update and delete also need at least one loaded menu item line. For example, editable
         // with zero lines gives insert ALLOW_TRUE but update and delete NOT_ALLOWED on both the
         // item and text handlers.
         bEnabled = bEnabled && m_menuItem.rsMenuItem.LineCount != 0;
         v = bEnabled ? sdAllow.ALLOW_TRUE : sdAllow.NOT_ALLOWED;
         RowsetTreeDefFramework.AllowUpdate = v;
         m_rsTreeNodeSYSTMITEMTXT.AllowUpdate = v;
         RowsetTreeDefFramework.AllowDelete = v;
         m_rsTreeNodeSYSTMITEMTXT.AllowDelete = v;
      }
      private void onACTIONNAMEEnter(object sender, System.EventArgs e)
      {
         buildActionNameList();
      }
      public void onMITEMFATHEREnter(object sender, System.EventArgs e)
      {
         buildItemFatherList();
      }

      /// <summary>
      /// Doubles each single quote in string values before they are formatted into query text, so
      /// "a'b" becomes "a''b"; non-string values such as cursor columns of other types pass through
      /// unchanged.
      /// </summary>
      private static object EscapeSqlLiteral(object value)
      {
         string strValue = value as string;
         return strValue == null ? value : strValue.Replace("'", "''");
      }

      /// <summary>
      /// Builds the action choices in four steps: the fixed system-wide list, the global-module
      /// list for the system, the list for the system and module on screen, then the list for each
      /// system and module pair returned by READ_MOD_LIST_OF_MOD. Every step is appended into one
      /// list, which is sorted by value and then assigned to the action field.
      /// </summary>
      private void buildActionNameList()
      {
         string strAppSystName = string.Empty;
         string strModName = string.Empty;
         string strSQLQuery = string.Empty;
         SqlCommand sqlCmd = null;
         strAppSystName = fldAPPSYSTNAME.FieldDef.Value;
         strModName = fldMODNAME.FieldDef.Value;
         SqlCursor sqlCursor;

         ChoiceList lstMenuItemAction = m_app.CreateChoiceList(ChoiceType.CHT_DEFINEDLANGUAGE);
         ChoiceList lstMenuItemActionCur = m_app.CreateChoiceList(ChoiceType.CHT_DEFINEDLANGUAGE);
         // When both the system and the module are empty, no query runs and the field keeps its
         // previous choices.
         if (strAppSystName != string.Empty || strModName != string.Empty)
         {
            strSQLQuery = m_app.GetAtomText("READ_ACT_LIST_OF_$SYSTEM");
            lstMenuItemActionCur.BuildFromDb(m_app.DataConnection, strSQLQuery);

            lstMenuItemAction.MergeFrom(MergeTypeWithSort.APPEND_MERGE, lstMenuItemActionCur);

            strSQLQuery = m_app.GetAtomText("READ_ACT_LIST_OF_GLB_MOD");
            strSQLQuery = m_app.Tool.FormatMessage(strSQLQuery, EscapeSqlLiteral(strAppSystName));
            lstMenuItemActionCur.BuildFromDb(m_app.DataConnection, strSQLQuery);
            lstMenuItemAction.MergeFrom(MergeTypeWithSort.APPEND_MERGE, lstMenuItemActionCur);

            strSQLQuery = m_app.GetAtomText("READ_ACT_LIST_OF_MOD");
            strSQLQuery = m_app.Tool.FormatMessage(strSQLQuery, EscapeSqlLiteral(strAppSystName), EscapeSqlLiteral(strModName));
            lstMenuItemActionCur.BuildFromDb(m_app.DataConnection, strSQLQuery);
            lstMenuItemAction.MergeFrom(MergeTypeWithSort.APPEND_MERGE, lstMenuItemActionCur);

            strSQLQuery = m_app.GetAtomText("READ_MOD_LIST_OF_MOD");
            // This query takes named parameters instead of formatted text; each fetched row gives
            // a system in column 0 and a module in column 1.
            sqlCmd = m_app.DataConnection.SqlCommands.Open(strSQLQuery);
            sqlCmd.SetParameterValue("APPSYSTNAME", strAppSystName, FieldType.FIELDTYPE_VARCHAR);
            sqlCmd.SetParameterValue("MODNAME", strModName, FieldType.FIELDTYPE_VARCHAR);
            using (sqlCmd)
            {
               sqlCmd.Execute(out sqlCursor);
               using(sqlCursor)
               {
                  // Fetch returning 0 means a row was read; any other value ends the loop.
                  while (sqlCursor.Fetch() == 0)
                  {
                     strSQLQuery = m_app.Tool.FormatMessage(m_app.GetAtomText("READ_ACT_LIST_OF_MOD"), EscapeSqlLiteral(sqlCursor.GetColumnValue(0)), EscapeSqlLiteral(sqlCursor.GetColumnValue(1)));
                     lstMenuItemActionCur.BuildFromDb(m_app.DataConnection, strSQLQuery);
                     lstMenuItemAction.MergeFrom(MergeTypeWithSort.APPEND_MERGE, lstMenuItemActionCur);
                  }
               }
            }

            lstMenuItemAction.Sort(ChoiceSortBy.BY_VALUE, true);
            fldACTIONNAME.FieldDef.ChoiceList.List = lstMenuItemAction.List;
         }
      }

      /// <summary>
      /// Same four-step merge as buildActionNameList, but over menu lists, and each module query
      /// also receives the current item name as a third argument.
      /// </summary>
      public void buildItemFatherList()
      {
         string strAppSystName = string.Empty;
         string strModName = string.Empty;
         string strSQLQuery = string.Empty;
         string strItemName = string.Empty;
         SqlCommand sqlCmd = null;
         strAppSystName = fldAPPSYSTNAME.FieldDef.Value;
         strModName = fldMODNAME.FieldDef.Value;
         strItemName = fldMITEMNAME.FieldDef.Value;

         SqlCursor sqlCursor;

         ChoiceList list = m_app.CreateChoiceList(ChoiceType.CHT_DEFINEDLANGUAGE);
         ChoiceList listCur = m_app.CreateChoiceList(ChoiceType.CHT_DEFINEDLANGUAGE);

         if (strAppSystName != string.Empty || strModName != string.Empty)
         {
            strSQLQuery = m_app.GetAtomText("READ_MENU_LIST_OF_$SYSTEM");
            listCur.BuildFromDb(m_app.DataConnection, strSQLQuery);
            list.MergeFrom(MergeTypeWithSort.APPEND_MERGE, listCur);

            strSQLQuery = m_app.GetAtomText("READ_MENU_LIST_OF_GLB_MOD");
            strSQLQuery = m_app.Tool.FormatMessage(strSQLQuery, EscapeSqlLiteral(strAppSystName));
            listCur.BuildFromDb(m_app.DataConnection, strSQLQuery);
            list.MergeFrom(MergeTypeWithSort.APPEND_MERGE, listCur);

            strSQLQuery = m_app.GetAtomText("READ_MENU_LIST_OF_MOD");
            strSQLQuery = m_app.Tool.FormatMessage(strSQLQuery, EscapeSqlLiteral(strAppSystName), EscapeSqlLiteral(strModName), EscapeSqlLiteral(strItemName));
            listCur.BuildFromDb(m_app.DataConnection, strSQLQuery);
            list.MergeFrom(MergeTypeWithSort.APPEND_MERGE, listCur);

            strSQLQuery = m_app.GetAtomText("READ_MOD_LIST_OF_MOD");
            sqlCmd = m_app.DataConnection.SqlCommands.Open(strSQLQuery);
            sqlCmd.SetParameterValue("APPSYSTNAME", strAppSystName, FieldType.FIELDTYPE_VARCHAR);
            sqlCmd.SetParameterValue("MODNAME", strModName, FieldType.FIELDTYPE_VARCHAR);
            using (sqlCmd)
            {
               sqlCmd.Execute(out sqlCursor);
               using (sqlCursor)
               {
                  while (sqlCursor.Fetch() == 0)
                  {
                     strSQLQuery = m_app.Tool.FormatMessage(m_app.GetAtomText("READ_MENU_LIST_OF_MOD"), EscapeSqlLiteral(sqlCursor.GetColumnValue(0)), EscapeSqlLiteral(sqlCursor.GetColumnValue(1)), EscapeSqlLiteral(strItemName));
                     listCur.BuildFromDb(m_app.DataConnection, strSQLQuery);
                     list.MergeFrom(MergeTypeWithSort.APPEND_MERGE, listCur);
                  }
               }
            }

            list.Sort(ChoiceSortBy.BY_VALUE,true);
            fldMITEMFATHER.FieldDef.ChoiceList.List = list.List;
         }
      }

      private void ReadSystemLangv()
      {
         FieldDef   fldApp = this.fldAPPSYSTNAME.FieldDef;
         // The cache is updated only when the name differs, is not empty and the lookup succeeds.
         // Example: cache "" and field "X" calls GetSystemLang; on success the cache becomes "X",
         // and a later call with "X" does nothing.
         if (m_strLangSystemName != fldApp.Value && fldApp.Value != ""
             && SCUtil.GetSystemLang(fldApp.Value, m_lstSystemLang))
         {
            m_strLangSystemName = fldApp.Value;
         }
      }

      /// <summary>
      /// Ajoute les langues mandatory à tous les menuitems
      /// </summary>
      private void AddMandatorySystemLangToMenuItemsv()
      {
         int i;
         Rowset rsMenuItemTxt;

         rsMenuItemTxt = this.nodeSYSTMITEMTXT.RowsetTreeDefNodeHandler.Rowset;
         FieldDefs   fldDefs = rsMenuItemTxt.RowsetDef.FieldDefs;
         // The LANGUE field definition is fetched once and set again after each new blank line.
         FieldDef fldLangue = fldDefs["LANGUE"];

         // Adds one text line per system language. With three languages, three lines are added and
         // the first one is selected; with none, nothing is added or selected.
         for (i = 0; i < m_lstSystemLang.Count; i++)
         {
            rsMenuItemTxt.AddBlankLine(true);
            fldLangue.Value = m_lstSystemLang.GetValue(i);
         }
         if (rsMenuItemTxt.LineCount > 0)
            rsMenuItemTxt.SelectLine(0);
      }

      /// <summary>
      /// Asks the user for the primary key of a new menu item
      /// </summary>
      public override bool AskForPrimaryKeyB(Rowset rs)
      {
         // Returns true only when the user closes the key dialog with OK; the dialog is owned by
         // the repository editor and disposed on exit.
         bool bOk = false;

         frmRepEditorChildMenuItemsPK dlg;

         using (dlg = new frmRepEditorChildMenuItemsPK(rs))
         {
            bOk = (dlg.ShowDialog(this.m_repEditor) == DialogResult.OK);
         }

         return bOk;
      }

      /// <summary>
      /// Sets up the toolbar
      /// </summary>
      public override void InitV()
      {
         base.InitV();
   
         // Binds the main toolbar to the tree's framework handler once the base initialisation has
         // set it up.
         this.nodeSYSTMITEM.RowsetTreeDefNodeHandler = RowsetTreeDefFramework;
      }

      protected override void OnAfterExecuteCmd(object sender, RowsetTreeDefNodeHandler.ExecuteCmdEventArgs e)
      {
         base.OnAfterExecuteCmd(sender, e);
         // After a read or a save the text rowset may hold different lines, so the language list
         // is rebuilt.
         if (e.Cmd == sdToolbarCmd.Read || e.Cmd == sdToolbarCmd.Save)
         {
            m_langHandler.BuildLangList();
         }
      }

      public override bool BeforeSaveB()
      {
         bool bRet;
         // A deleted root line runs the delete checks; any other state runs the save checks, and
         // the result decides whether the save goes ahead.
         LineState eState = RowsetTree.RootRowset.LineState;
         if (eState == LineState.LineStateDeleted)
            bRet = m_menuItem.ValidateBeforeDelete();
         else
            bRet = m_menuItem.ValidateBeforeSave();
         return bRet;
      }

      private void OnLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
      {
         FldLinkLabel lbl = sender as FldLinkLabel;

         if (lbl != null)
         {
            // Dispatches on the label's field name; each case opens the related editor with the
            // key fields on screen, from the system down to the action.
            switch (lbl.FieldName)
            {
               case "APPSYSTNAME":
                  frmSingleRepEditor.ShowSystemDialog(m_repEditor, m_repEditor, fldAPPSYSTNAME.FieldDef.Value);
                  // Rereads the system languages after the system dialog call, with the same
                  // change check as in AfterOpenV.
                  ReadSystemLangv();
                  break;

               case "SECTFULLPATH":
                  frmSingleRepEditor.ShowSectionDialog(m_repEditor, m_repEditor, fldAPPSYSTNAME.FieldDef.Value, this.fldSECTFULLPATH.FieldDef.Value);
                  break;

               case "MODNAME":
                  frmSingleRepEditor.ShowModuleDialog(m_repEditor, m_repEditor, fldAPPSYSTNAME.FieldDef.Value, this.fldSECTFULLPATH.FieldDef.Value, this.fldMODNAME.FieldDef.Value);
                  break;

               case "ACTIONNAME":
                  frmSingleRepEditor.ShowActionDialog(m_repEditor, m_repEditor, fldAPPSYSTNAME.FieldDef.Value, this.fldSECTFULLPATH.FieldDef.Value, this.fldMODNAME.FieldDef.Value, this.fldACTIONNAME.FieldDef.Value);
                  break;

               case "MITEMNOTES":
                 this.fldMITEMNOTES.FieldDef.PopupMemoEditor();
                 break;
            }
         }
      }

      protected override void OnFldAfterValidAns(object sender, FieldEventArgs e)
      {
         // Checked whenever either the parent field or the type field is validated, so the rule
         // applies in whichever order the user edits them.
         if( (e.FieldDef == this.fldMITEMFATHER.FieldDef) || (e.FieldDef == this.fldMITEMTYPE.FieldDef) )
         {
            // The selected type's choice value is compared with "1"; any other type with an empty
            // parent is rejected. Example: choice value "2" and parent "" adds FATHER_CANT_BE_NULL
            // and marks the event fatal.
            if( ( this.fldMITEMTYPE.FieldDef.ChoiceList.GetValue(this.fldMITEMTYPE.SelectedIndex) != "1" ) && ( this.fldMITEMFATHER.FieldDef.Value == "" ) )
            {
               string errMsgTxt =  m_app.GetAtomText("FATHER_CANT_BE_NULL",AtomType.Message);

               m_app.Errors.Add(0,ErrorLevel.EL_VALIDATION_ERROR,errMsgTxt,this.fldMITEMFATHER.Name,ObjType.OBJTYPE_FIELD_DEF,e.FieldDef);
               e.EventState = EventState.EventStateFatal;
            }
         }
      }

      protected override void CmdCopyFrom()
      {
         // The copy-from form is owned by the repository editor and shown without blocking this
         // form.
         CopyFromForm = new frmRepEditorCopyFromMenuItem(m_app,this);
         m_repEditor.AddOwnedForm(CopyFromForm);
         CopyFromForm.Show();
      }

      #region Component Designer generated code

      /// <summary>
      /// Required method for Designer support - do not modify 
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRepEditorChildMenuItems));
   		this.fldMITEMNAME = new DalteRiaField();
   		this.staMITEMNAME = new DalteRiaStat();
   		this.fldMODNAME = new DalteRiaField();
   		this.fldSECTFULLPATH = new DalteRiaField();
   		this.fldAPPSYSTNAME = new DalteRiaField();
   		this.nodeSYSTMITEM = new RowsetTreeDefNodeToolbar();
   		this.staLinkAPPSYSTNAME = new DalteRia.Toolkit.Window.FldLinkLabel();
   		this.staLinkSECTFULLPATH = new DalteRia.Toolkit.Window.FldLinkLabel();
   		this.staLinkMODNAME = new DalteRia.Toolkit.Window.FldLinkLabel();
   		this.fldMITEMFATHER = new DalteRiaField();
   		this.fldACTIONNAME = new DalteRiaField();
   		this.staMITEMFATHER = new DalteRiaStat();
   		this.fldMITEMPOS = new DalteRiaField();
   		this.staMITEMPOS = new DalteRiaStat();
   		this.staMITEMACCEL = new DalteRiaStat();
   		this.fldMITEMACCEL = new DalteRiaField();
   		this.fldMITEMTEXT = new DalteRiaField();
   		this.panelLangue = new System.Windows.Forms.Panel();
   		this.fldLANGLIST = new DalteRiaField();
   		this.nodeSYSTMITEMTXT = new RowsetTreeDefNodeToolbar();
   		this.staMITEMTEXT = new DalteRiaStat();
   		this.staLANGLIST = new DalteRiaStat();
   		this.staLinkACTIONNAME = new DalteRia.Toolkit.Window.FldLinkLabel();
   		this.tabMenu = new System.Windows.Forms.TabControl();
   		this.tabPageItem = new System.Windows.Forms.TabPage();
   		this.fldMITEMSDESC = new DalteRiaField();
   		this.staMITEMSDESC = new DalteRiaStat();
   		this.grpOptions = new System.Windows.Forms.GroupBox();
   		this.fldMITEMATTR = new DalteRiaField();
   		this.fldMITEMALIVE = new DalteRiaField();
   		this.grpItemType = new System.Windows.Forms.GroupBox();
   		this.fldMITEMTYPE = new DalteRiaField();
   		this.tabPageLang = new System.Windows.Forms.TabPage();
   		this.tabPageNotes = new System.Windows.Forms.TabPage();
   		this.fldMITEMNOTES = new DalteRiaField();
   		this.indicatorFldModNotes = new DalteRia.Toolkit.Window.IndicatorFieldFilled(this.components);
   		this.panelMain.SuspendLayout();
   		this.panelLangue.SuspendLayout();
   		this.tabMenu.SuspendLayout();
   		this.tabPageItem.SuspendLayout();
   		this.grpOptions.SuspendLayout();
   		this.grpItemType.SuspendLayout();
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
   		this.panelMain.Controls.Add(this.tabMenu);
   		this.panelMain.Controls.Add(this.nodeSYSTMITEM);
   		this.panelMain.Size = new System.Drawing.Size(744, 603);
   		// 
   		// fldMITEMNAME
   		// 
   		this.fldMITEMNAME.BackColor = System.Drawing.SystemColors.Window;
   		this.fldMITEMNAME.DropDownWidth = 200;
   		this.fldMITEMNAME.FieldName = "MITEMNAME";
   		this.fldMITEMNAME.Location = new System.Drawing.Point(109, 119);
   		this.fldMITEMNAME.Name = "fldMITEMNAME";
   		this.fldMITEMNAME.RowsetName = "SYSTMENUITEM";
   		this.fldMITEMNAME.Size = new System.Drawing.Size(268, 22);
   		this.fldMITEMNAME.TabIndex = 7;
   		// 
   		// staMITEMNAME
   		// 
   		this.staMITEMNAME.AtomType = DalteRia.AtomType.Message;
   		this.staMITEMNAME.ControlType = DalteRia.CtlType.StaticText;
   		this.staMITEMNAME.FieldName = "MITEMNAME";
   		this.staMITEMNAME.Location = new System.Drawing.Point(11, 119);
   		this.staMITEMNAME.Name = "staMITEMNAME";
   		this.staMITEMNAME.Prefix = false;
   		this.staMITEMNAME.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.ALWAYS_REQUIRED;
   		this.staMITEMNAME.RowsetName = "SYSTMENUITEM";
   		this.staMITEMNAME.Size = new System.Drawing.Size(96, 16);
   		this.staMITEMNAME.TabIndex = 6;
   		this.staMITEMNAME.TabStop = false;
   		this.staMITEMNAME.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
   		// 
   		// fldMODNAME
   		// 
   		this.fldMODNAME.BackColor = System.Drawing.SystemColors.Window;
   		this.fldMODNAME.DropDownWidth = 200;
   		this.fldMODNAME.FieldName = "MODNAME";
   		this.fldMODNAME.Location = new System.Drawing.Point(109, 90);
   		this.fldMODNAME.Name = "fldMODNAME";
   		this.fldMODNAME.RowsetName = "SYSTMENUITEM";
   		this.fldMODNAME.Size = new System.Drawing.Size(268, 22);
   		this.fldMODNAME.TabIndex = 5;
   		// 
   		// fldSECTFULLPATH
   		// 
   		this.fldSECTFULLPATH.BackColor = System.Drawing.SystemColors.Window;
   		this.fldSECTFULLPATH.DropDownWidth = 504;
   		this.fldSECTFULLPATH.FieldName = "SECTFULLPATH";
   		this.fldSECTFULLPATH.Location = new System.Drawing.Point(109, 61);
   		this.fldSECTFULLPATH.Name = "fldSECTFULLPATH";
   		this.fldSECTFULLPATH.RowsetName = "SYSTMENUITEM";
   		this.fldSECTFULLPATH.Size = new System.Drawing.Size(500, 22);
   		this.fldSECTFULLPATH.TabIndex = 3;
   		// 
   		// fldAPPSYSTNAME
   		// 
   		this.fldAPPSYSTNAME.BackColor = System.Drawing.SystemColors.Window;
   		this.fldAPPSYSTNAME.DropDownWidth = 200;
   		this.fldAPPSYSTNAME.FieldName = "APPSYSTNAME";
   		this.fldAPPSYSTNAME.Location = new System.Drawing.Point(109, 32);
   		this.fldAPPSYSTNAME.Name = "fldAPPSYSTNAME";
   		this.fldAPPSYSTNAME.RowsetName = "SYSTMENUITEM";
   		this.fldAPPSYSTNAME.Size = new System.Drawing.Size(268, 22);
   		this.fldAPPSYSTNAME.TabIndex = 1;
   		// 
   		// nodeSYSTMITEM
   		// 
   		this.nodeSYSTMITEM.Location = new System.Drawing.Point(0, 0);
   		this.nodeSYSTMITEM.Name = "nodeSYSTMITEM";
   		this.nodeSYSTMITEM.Size = new System.Drawing.Size(744, 24);
   		this.nodeSYSTMITEM.TabIndex = 0;
   		this.nodeSYSTMITEM.ToolBarButtonSize = RowsetTreeDefNodeToolbar.ToolBarSize.LARGE_ICONS;
   		// 
   		// staLinkAPPSYSTNAME
   		// 
   		this.staLinkAPPSYSTNAME.BindVisible = true;
   		this.staLinkAPPSYSTNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("SYSTQUEST", "APPSYSTNAME");
   		this.staLinkAPPSYSTNAME.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
   		this.staLinkAPPSYSTNAME.Location = new System.Drawing.Point(8, 32);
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
   		this.staLinkSECTFULLPATH.FieldFullName = new DalteRia.Toolkit.FldFullName("SYSTMENUITEM", "SECTFULLPATH");
   		this.staLinkSECTFULLPATH.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
   		this.staLinkSECTFULLPATH.Location = new System.Drawing.Point(8, 61);
   		this.staLinkSECTFULLPATH.Name = "staLinkSECTFULLPATH";
   		this.staLinkSECTFULLPATH.RequiredMode = DalteRia.Toolkit.Window.FldLabel.RequiredModeE.ALWAYS_REQUIRED;
   		this.staLinkSECTFULLPATH.Size = new System.Drawing.Size(88, 16);
   		this.staLinkSECTFULLPATH.TabIndex = 2;
   		this.staLinkSECTFULLPATH.TabStop = true;
   		this.staLinkSECTFULLPATH.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnLinkClicked);
   		// 
   		// staLinkMODNAME
   		// 
   		this.staLinkMODNAME.BindVisible = true;
   		this.staLinkMODNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("MODGRP", "MODNAME");
   		this.staLinkMODNAME.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
   		this.staLinkMODNAME.Location = new System.Drawing.Point(8, 90);
   		this.staLinkMODNAME.Name = "staLinkMODNAME";
   		this.staLinkMODNAME.RequiredMode = DalteRia.Toolkit.Window.FldLabel.RequiredModeE.ALWAYS_REQUIRED;
   		this.staLinkMODNAME.Size = new System.Drawing.Size(96, 23);
   		this.staLinkMODNAME.TabIndex = 4;
   		this.staLinkMODNAME.TabStop = true;
   		this.staLinkMODNAME.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnLinkClicked);
   		// 
   		// fldMITEMFATHER
   		// 
   		this.fldMITEMFATHER.BackColor = System.Drawing.SystemColors.Window;
   		this.fldMITEMFATHER.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
   		this.fldMITEMFATHER.ControlType = DalteRia.CtlType.IndependentComboBox;
   		this.fldMITEMFATHER.DropDownWidth = 216;
   		this.fldMITEMFATHER.FieldName = "MITEMFATHER";
   		this.fldMITEMFATHER.Location = new System.Drawing.Point(451, 119);
   		this.fldMITEMFATHER.Name = "fldMITEMFATHER";
   		this.fldMITEMFATHER.RowsetName = "SYSTMENUITEM";
   		this.fldMITEMFATHER.Size = new System.Drawing.Size(158, 22);
   		this.fldMITEMFATHER.TabIndex = 9;
   		this.fldMITEMFATHER.Click += new System.EventHandler(this.onMITEMFATHEREnter);
   		this.fldMITEMFATHER.Enter += new System.EventHandler(this.onMITEMFATHEREnter);
   		// 
   		// fldACTIONNAME
   		// 
   		this.fldACTIONNAME.BackColor = System.Drawing.SystemColors.Window;
   		this.fldACTIONNAME.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
   		this.fldACTIONNAME.ControlType = DalteRia.CtlType.IndependentComboBox;
   		this.fldACTIONNAME.DropDownWidth = 504;
   		this.fldACTIONNAME.FieldName = "ACTIONNAME";
   		this.fldACTIONNAME.Location = new System.Drawing.Point(109, 148);
   		this.fldACTIONNAME.Name = "fldACTIONNAME";
   		this.fldACTIONNAME.RowsetName = "SYSTMENUITEM";
   		this.fldACTIONNAME.Size = new System.Drawing.Size(500, 24);
   		this.fldACTIONNAME.TabIndex = 11;
   		this.fldACTIONNAME.Enter += new System.EventHandler(this.onACTIONNAMEEnter);
   		// 
   		// staMITEMFATHER
   		// 
   		this.staMITEMFATHER.AtomType = DalteRia.AtomType.Message;
   		this.staMITEMFATHER.ControlType = DalteRia.CtlType.StaticText;
   		this.staMITEMFATHER.FieldName = "MITEMFATHER";
   		this.staMITEMFATHER.Location = new System.Drawing.Point(383, 119);
   		this.staMITEMFATHER.Name = "staMITEMFATHER";
   		this.staMITEMFATHER.Prefix = false;
   		this.staMITEMFATHER.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.ALWAYS_REQUIRED;
   		this.staMITEMFATHER.RowsetName = "SYSTMENUITEM";
   		this.staMITEMFATHER.Size = new System.Drawing.Size(73, 16);
   		this.staMITEMFATHER.TabIndex = 8;
   		this.staMITEMFATHER.TabStop = false;
   		this.staMITEMFATHER.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
   		// 
   		// fldMITEMPOS
   		// 
   		this.fldMITEMPOS.BackColor = System.Drawing.SystemColors.Window;
   		this.fldMITEMPOS.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
   		this.fldMITEMPOS.DropDownWidth = 67;
   		this.fldMITEMPOS.FieldName = "MITEMPOS";
   		this.fldMITEMPOS.Location = new System.Drawing.Point(109, 269);
   		this.fldMITEMPOS.Name = "fldMITEMPOS";
   		this.fldMITEMPOS.RowsetName = "SYSTMENUITEM";
   		this.fldMITEMPOS.Size = new System.Drawing.Size(72, 22);
   		this.fldMITEMPOS.TabIndex = 17;
   		// 
   		// staMITEMPOS
   		// 
   		this.staMITEMPOS.AtomType = DalteRia.AtomType.Message;
   		this.staMITEMPOS.ControlType = DalteRia.CtlType.StaticText;
   		this.staMITEMPOS.FieldName = "MITEMPOS";
   		this.staMITEMPOS.Location = new System.Drawing.Point(11, 269);
   		this.staMITEMPOS.Name = "staMITEMPOS";
   		this.staMITEMPOS.Prefix = false;
   		this.staMITEMPOS.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.ALWAYS_REQUIRED;
   		this.staMITEMPOS.RowsetName = "SYSTMENUITEM";
   		this.staMITEMPOS.Size = new System.Drawing.Size(89, 18);
   		this.staMITEMPOS.TabIndex = 16;
   		this.staMITEMPOS.TabStop = false;
   		this.staMITEMPOS.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
   		// 
   		// staMITEMACCEL
   		// 
   		this.staMITEMACCEL.AtomType = DalteRia.AtomType.Message;
   		this.staMITEMACCEL.ControlType = DalteRia.CtlType.StaticText;
   		this.staMITEMACCEL.FieldName = "MITEMACCEL";
   		this.staMITEMACCEL.Location = new System.Drawing.Point(11, 298);
   		this.staMITEMACCEL.Name = "staMITEMACCEL";
   		this.staMITEMACCEL.Prefix = false;
   		this.staMITEMACCEL.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.ALWAYS_REQUIRED;
   		this.staMITEMACCEL.RowsetName = "SYSTMENUITEM";
   		this.staMITEMACCEL.Size = new System.Drawing.Size(92, 16);
   		this.staMITEMACCEL.TabIndex = 18;
   		this.staMITEMACCEL.TabStop = false;
   		this.staMITEMACCEL.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
   		// 
   		// fldMITEMACCEL
   		// 
   		this.fldMITEMACCEL.BackColor = System.Drawing.SystemColors.Window;
   		this.fldMITEMACCEL.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
   		this.fldMITEMACCEL.DropDownWidth = 67;
   		this.fldMITEMACCEL.FieldName = "MITEMACCEL";
   		this.fldMITEMACCEL.Location = new System.Drawing.Point(109, 298);
   		this.fldMITEMACCEL.Name = "fldMITEMACCEL";
   		this.fldMITEMACCEL.RowsetName = "SYSTMENUITEM";
   		this.fldMITEMACCEL.Size = new System.Drawing.Size(72, 22);
   		this.fldMITEMACCEL.TabIndex = 19;
   		// 
   		// fldMITEMTEXT
   		// 
   		this.fldMITEMTEXT.BackColor = System.Drawing.SystemColors.Window;
   		this.fldMITEMTEXT.DropDownWidth = 354;
   		this.fldMITEMTEXT.FieldName = "MITEMTEXT";
   		this.fldMITEMTEXT.Location = new System.Drawing.Point(109, 128);
   		this.fldMITEMTEXT.Name = "fldMITEMTEXT";
   		this.fldMITEMTEXT.RowsetName = "SYSTMENUITEMTXT";
   		this.fldMITEMTEXT.Size = new System.Drawing.Size(500, 22);
   		this.fldMITEMTEXT.TabIndex = 4;
   		// 
   		// panelLangue
   		// 
   		this.panelLangue.AutoScroll = true;
   		this.panelLangue.Controls.Add(this.fldLANGLIST);
   		this.panelLangue.Controls.Add(this.nodeSYSTMITEMTXT);
   		this.panelLangue.Controls.Add(this.staMITEMTEXT);
   		this.panelLangue.Controls.Add(this.staLANGLIST);
   		this.panelLangue.Controls.Add(this.fldMITEMTEXT);
   		this.panelLangue.Dock = System.Windows.Forms.DockStyle.Fill;
   		this.panelLangue.Location = new System.Drawing.Point(0, 0);
   		this.panelLangue.Name = "panelLangue";
   		this.panelLangue.Size = new System.Drawing.Size(736, 552);
   		this.panelLangue.TabIndex = 0;
   		// 
   		// fldLANGLIST
   		// 
   		this.fldLANGLIST.BackColor = System.Drawing.SystemColors.Window;
   		this.fldLANGLIST.ControlType = DalteRia.CtlType.edMultiSelectListBox;
   		this.fldLANGLIST.DropDownWidth = 172;
   		this.fldLANGLIST.FieldName = "DEFINEDLANGLIST";
   		this.fldLANGLIST.ImeMode = System.Windows.Forms.ImeMode.Off;
   		this.fldLANGLIST.Location = new System.Drawing.Point(109, 37);
   		this.fldLANGLIST.Name = "fldLANGLIST";
   		this.fldLANGLIST.RowsetName = "SYSTMENUITEM";
   		this.fldLANGLIST.Size = new System.Drawing.Size(172, 88);
   		this.fldLANGLIST.TabIndex = 2;
   		// 
   		// nodeSYSTMITEMTXT
   		// 
   		this.nodeSYSTMITEMTXT.Location = new System.Drawing.Point(0, 0);
   		this.nodeSYSTMITEMTXT.Name = "nodeSYSTMITEMTXT";
   		this.nodeSYSTMITEMTXT.Size = new System.Drawing.Size(736, 28);
   		this.nodeSYSTMITEMTXT.TabIndex = 0;
   		this.nodeSYSTMITEMTXT.ToolBarButtonSize = RowsetTreeDefNodeToolbar.ToolBarSize.LARGE_ICONS;
   		// 
   		// staMITEMTEXT
   		// 
   		this.staMITEMTEXT.AtomType = DalteRia.AtomType.Message;
   		this.staMITEMTEXT.ControlType = DalteRia.CtlType.StaticText;
   		this.staMITEMTEXT.FieldName = "MITEMTEXT";
   		this.staMITEMTEXT.Location = new System.Drawing.Point(8, 131);
   		this.staMITEMTEXT.Name = "staMITEMTEXT";
   		this.staMITEMTEXT.Prefix = false;
   		this.staMITEMTEXT.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.ALWAYS_REQUIRED;
   		this.staMITEMTEXT.RowsetName = "SYSTMENUITEMTXT";
   		this.staMITEMTEXT.Size = new System.Drawing.Size(31, 16);
   		this.staMITEMTEXT.TabIndex = 3;
   		this.staMITEMTEXT.TabStop = false;
   		this.staMITEMTEXT.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
   		// 
   		// staLANGLIST
   		// 
   		this.staLANGLIST.AtomType = DalteRia.AtomType.Message;
   		this.staLANGLIST.ControlType = DalteRia.CtlType.StaticText;
   		this.staLANGLIST.FieldName = "DEFINEDLANGLIST";
   		this.staLANGLIST.Location = new System.Drawing.Point(8, 37);
   		this.staLANGLIST.Name = "staLANGLIST";
   		this.staLANGLIST.Prefix = false;
   		this.staLANGLIST.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.ALWAYS_REQUIRED;
   		this.staLANGLIST.RowsetName = "SYSTMENUITEM";
   		this.staLANGLIST.Size = new System.Drawing.Size(62, 16);
   		this.staLANGLIST.TabIndex = 1;
   		this.staLANGLIST.TabStop = false;
   		this.staLANGLIST.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
   		// 
   		// staLinkACTIONNAME
   		// 
   		this.staLinkACTIONNAME.BindVisible = true;
   		this.staLinkACTIONNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("SYSTACTION", "ACTIONNAME");
   		this.staLinkACTIONNAME.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
   		this.staLinkACTIONNAME.Location = new System.Drawing.Point(8, 148);
   		this.staLinkACTIONNAME.Name = "staLinkACTIONNAME";
   		this.staLinkACTIONNAME.RequiredMode = DalteRia.Toolkit.Window.FldLabel.RequiredModeE.ALWAYS_REQUIRED;
   		this.staLinkACTIONNAME.Size = new System.Drawing.Size(90, 16);
   		this.staLinkACTIONNAME.TabIndex = 10;
   		this.staLinkACTIONNAME.TabStop = true;
   		this.staLinkACTIONNAME.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnLinkClicked);
   		// 
   		// tabMenu
   		// 
   		this.tabMenu.Controls.Add(this.tabPageItem);
   		this.tabMenu.Controls.Add(this.tabPageLang);
   		this.tabMenu.Controls.Add(this.tabPageNotes);
   		this.tabMenu.Dock = System.Windows.Forms.DockStyle.Fill;
   		this.tabMenu.ImageList = this.images;
   		this.tabMenu.Location = new System.Drawing.Point(0, 24);
   		this.tabMenu.Name = "tabMenu";
   		this.tabMenu.SelectedIndex = 0;
   		this.tabMenu.Size = new System.Drawing.Size(744, 579);
   		this.tabMenu.TabIndex = 1;
   		// 
   		// tabPageItem
   		// 
   		this.tabPageItem.AutoScroll = true;
   		this.tabPageItem.Controls.Add(this.fldMITEMSDESC);
   		this.tabPageItem.Controls.Add(this.staMITEMSDESC);
   		this.tabPageItem.Controls.Add(this.staLinkAPPSYSTNAME);
   		this.tabPageItem.Controls.Add(this.staMITEMACCEL);
   		this.tabPageItem.Controls.Add(this.fldMITEMFATHER);
   		this.tabPageItem.Controls.Add(this.staLinkMODNAME);
   		this.tabPageItem.Controls.Add(this.fldACTIONNAME);
   		this.tabPageItem.Controls.Add(this.fldMITEMACCEL);
   		this.tabPageItem.Controls.Add(this.fldMITEMNAME);
   		this.tabPageItem.Controls.Add(this.staLinkACTIONNAME);
   		this.tabPageItem.Controls.Add(this.fldMITEMPOS);
   		this.tabPageItem.Controls.Add(this.staLinkSECTFULLPATH);
   		this.tabPageItem.Controls.Add(this.fldAPPSYSTNAME);
   		this.tabPageItem.Controls.Add(this.fldMODNAME);
   		this.tabPageItem.Controls.Add(this.staMITEMFATHER);
   		this.tabPageItem.Controls.Add(this.staMITEMPOS);
   		this.tabPageItem.Controls.Add(this.fldSECTFULLPATH);
   		this.tabPageItem.Controls.Add(this.staMITEMNAME);
   		this.tabPageItem.Controls.Add(this.grpOptions);
   		this.tabPageItem.Controls.Add(this.grpItemType);
   		this.tabPageItem.ImageIndex = 0;
   		this.tabPageItem.Location = new System.Drawing.Point(4, 23);
   		this.tabPageItem.Name = "tabPageItem";
   		this.tabPageItem.Size = new System.Drawing.Size(736, 552);
   		this.tabPageItem.TabIndex = 0;
   		this.tabPageItem.Text = "Item";
   		// 
   		// fldMITEMSDESC
   		// 
   		this.fldMITEMSDESC.BackColor = System.Drawing.SystemColors.Window;
   		this.fldMITEMSDESC.DropDownWidth = 200;
   		this.fldMITEMSDESC.FieldName = "MITEMSDESC";
   		this.fldMITEMSDESC.Location = new System.Drawing.Point(109, 241);
   		this.fldMITEMSDESC.Name = "fldMITEMSDESC";
   		this.fldMITEMSDESC.RowsetName = "SYSTMENUITEM";
   		this.fldMITEMSDESC.Size = new System.Drawing.Size(500, 22);
   		this.fldMITEMSDESC.TabIndex = 15;
   		// 
   		// staMITEMSDESC
   		// 
   		this.staMITEMSDESC.AtomType = DalteRia.AtomType.Message;
   		this.staMITEMSDESC.ControlType = DalteRia.CtlType.StaticText;
   		this.staMITEMSDESC.FieldName = "MITEMSDESC";
   		this.staMITEMSDESC.Location = new System.Drawing.Point(11, 241);
   		this.staMITEMSDESC.Name = "staMITEMSDESC";
   		this.staMITEMSDESC.Prefix = false;
   		this.staMITEMSDESC.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.ALWAYS_REQUIRED;
   		this.staMITEMSDESC.RowsetName = "SYSTMENUITEM";
   		this.staMITEMSDESC.Size = new System.Drawing.Size(96, 16);
   		this.staMITEMSDESC.TabIndex = 14;
   		this.staMITEMSDESC.TabStop = false;
   		this.staMITEMSDESC.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
   		// 
   		// grpOptions
   		// 
   		this.grpOptions.Controls.Add(this.fldMITEMATTR);
   		this.grpOptions.Controls.Add(this.fldMITEMALIVE);
   		this.grpOptions.Location = new System.Drawing.Point(385, 177);
   		this.grpOptions.Name = "grpOptions";
   		this.grpOptions.Size = new System.Drawing.Size(224, 56);
   		this.grpOptions.TabIndex = 13;
   		this.grpOptions.TabStop = false;
   		this.grpOptions.Text = "Options";
   		// 
   		// fldMITEMATTR
   		// 
   		this.fldMITEMATTR.BackColor = System.Drawing.Color.Transparent;
   		this.fldMITEMATTR.ControlType = DalteRia.CtlType.CheckBox;
   		this.fldMITEMATTR.DropDownWidth = 138;
   		this.fldMITEMATTR.FieldName = "MITEMATTR";
   		this.fldMITEMATTR.Location = new System.Drawing.Point(8, 32);
   		this.fldMITEMATTR.Name = "fldMITEMATTR";
   		this.fldMITEMATTR.Placement = DalteRia.Placement.OnLeft;
   		this.fldMITEMATTR.RowsetName = "SYSTMENUITEM";
   		this.fldMITEMATTR.Size = new System.Drawing.Size(138, 17);
   		this.fldMITEMATTR.TabIndex = 1;
   		this.fldMITEMATTR.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
   		// 
   		// fldMITEMALIVE
   		// 
   		this.fldMITEMALIVE.BackColor = System.Drawing.Color.Transparent;
   		this.fldMITEMALIVE.ControlType = DalteRia.CtlType.CheckBox;
   		this.fldMITEMALIVE.DropDownWidth = 85;
   		this.fldMITEMALIVE.FieldName = "MITEMALIVE";
   		this.fldMITEMALIVE.Location = new System.Drawing.Point(8, 16);
   		this.fldMITEMALIVE.Name = "fldMITEMALIVE";
   		this.fldMITEMALIVE.Placement = DalteRia.Placement.OnLeft;
   		this.fldMITEMALIVE.RowsetName = "SYSTMENUITEM";
   		this.fldMITEMALIVE.Size = new System.Drawing.Size(85, 16);
   		this.fldMITEMALIVE.TabIndex = 0;
   		this.fldMITEMALIVE.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
   		// 
   		// grpItemType
   		// 
   		this.grpItemType.Controls.Add(this.fldMITEMTYPE);
   		this.grpItemType.Location = new System.Drawing.Point(109, 177);
   		this.grpItemType.Name = "grpItemType";
   		this.grpItemType.Size = new System.Drawing.Size(268, 56);
   		this.grpItemType.TabIndex = 12;
   		this.grpItemType.TabStop = false;
   		this.grpItemType.Text = "Type de l\'item";
   		// 
   		// fldMITEMTYPE
   		// 
   		this.fldMITEMTYPE.BackColor = System.Drawing.Color.Transparent;
   		this.fldMITEMTYPE.DropDownWidth = 247;
   		this.fldMITEMTYPE.FieldName = "MITEMTYPE";
   		this.fldMITEMTYPE.Location = new System.Drawing.Point(16, 20);
   		this.fldMITEMTYPE.Name = "fldMITEMTYPE";
   		this.fldMITEMTYPE.Placement = DalteRia.Placement.OnLeft;
   		this.fldMITEMTYPE.RowsetName = "SYSTMENUITEM";
   		this.fldMITEMTYPE.Size = new System.Drawing.Size(247, 13);
   		this.fldMITEMTYPE.TabIndex = 0;
   		// 
   		// tabPageLang
   		// 
   		this.tabPageLang.Controls.Add(this.panelLangue);
   		this.tabPageLang.ImageIndex = 2;
   		this.tabPageLang.Location = new System.Drawing.Point(4, 23);
   		this.tabPageLang.Name = "tabPageLang";
   		this.tabPageLang.Size = new System.Drawing.Size(736, 552);
   		this.tabPageLang.TabIndex = 1;
   		this.tabPageLang.Text = "Language";
   		// 
   		// tabPageNotes
   		// 
   		this.tabPageNotes.Controls.Add(this.fldMITEMNOTES);
   		this.tabPageNotes.ImageIndex = 1;
   		this.tabPageNotes.Location = new System.Drawing.Point(4, 23);
   		this.tabPageNotes.Name = "tabPageNotes";
   		this.tabPageNotes.Size = new System.Drawing.Size(736, 552);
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
   		this.fldMITEMNOTES.FieldName = "MITEMNOTES";
   		this.fldMITEMNOTES.Location = new System.Drawing.Point(0, 0);
   		this.fldMITEMNOTES.Multiline = true;
   		this.fldMITEMNOTES.Name = "fldMITEMNOTES";
   		this.fldMITEMNOTES.RowsetName = "SYSTMENUITEM";
   		this.fldMITEMNOTES.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
   		this.fldMITEMNOTES.Size = new System.Drawing.Size(736, 552);
   		this.fldMITEMNOTES.TabIndex = 20;
   		// 
   		// indicatorFldModNotes
   		// 
   		this.indicatorFldModNotes.BindedControl = this.tabPageNotes;
   		this.indicatorFldModNotes.FieldFullName = new DalteRia.Toolkit.FldFullName("SYSTMENUITEM", "MITEMNOTES");
   		// 
   		// frmRepEditorChildMenuItems
   		// 
   		this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
   		this.ClientSize = new System.Drawing.Size(744, 603);
   		this.Name = "frmRepEditorChildMenuItems";
   		this.Text = "";
   		this.panelMain.ResumeLayout(false);
   		this.panelLangue.ResumeLayout(false);
   		this.panelLangue.PerformLayout();
   		this.tabMenu.ResumeLayout(false);
   		this.tabPageItem.ResumeLayout(false);
   		this.grpOptions.ResumeLayout(false);
   		this.grpItemType.ResumeLayout(false);
   		this.tabPageLang.ResumeLayout(false);
   		this.tabPageNotes.ResumeLayout(false);
   		this.ResumeLayout(false);

      }
      #endregion
   }
}
