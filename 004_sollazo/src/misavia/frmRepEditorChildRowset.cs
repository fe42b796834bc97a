/*
 * Edits one rowset definition: the root GRPMODGRP row, its GRPAPPQUEST field lines, and
 * GRPAPPQUESTTXT per-language text lines under each field and under the rowset. The constructor
 * builds a handler chain that mirrors the node tree and attaches a language handler and two
 * user-defined-attribute panels, one for the rowset and one for the selected field. AfterOpenV
 * loads the choice lists and field list for the opened row; on OIM_CREATE it also seeds the
 * mandatory languages and opens the add-field dialog. Language appends and deletes on the language
 * toolbar are spread to every field and to the rowset texts by AddANewLangv and DelLangv. Dispose
 * unsubscribes the stored delegates and releases the handlers this form creates.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using DalteRia;
using DalteRia.Toolkit;
using DalteRia.Framework;
using DalteRia.Framework.Window;
using DalteRia.Framework.Window.Ext;
using DalteRia.Toolkit.Window;
using DalteRia.Toolkit.Window.Ext;
using DalteRia.UDA;

namespace misavia
{
  public sealed partial class frmRepEditorChildRowset : frmRepEditorChild
  {
    /// <summary>
    /// This one key is used as the Tools menu item name, the command holder id and the translator
    /// key. Dispose removes the menu item and the command by the same key, so all four uses must
    /// stay identical.
    /// </summary>
    private const string CMD_QK_CREATE_ROWSETTREE = "miQkCreateRowsetTree";

    /// <summary>
    /// Handler for the GRPAPPQUEST node, chained under the base framework handler.
    /// m_scNodeAPPQUESTTXT is chained under it in turn, and Dispose releases both.
    /// </summary>
    private RowsetTreeDefNodeHandler m_scNodeAPPQUEST;
    private RowsetTreeDefNodeHandler m_scNodeAPPQUESTTXT;
    private SCMultiLangHandler m_langHandler;
    /// <summary>
    /// Created empty in the constructor. ReadSystemLangv fills it from the current system, and the
    /// language handler receives it as its mandatory-language list.
    /// </summary>
    private ChoiceList m_lstMandatoryLang;
    /// <summary>
    /// Kept in a field so Dispose can remove exactly the same delegate instance from
    /// AfterExecuteCmd.
    /// </summary>
    private RowsetTreeDefNodeHandler.ExecuteCmdEventHandler m_delOnLangAfterExecCmd;
    /// <summary>
    /// Holds the APPSYSTNAME whose languages were last loaded into m_lstMandatoryLang. It changes
    /// only when SCUtil.GetSystemLang succeeds, so a failed load is retried on the next call.
    /// </summary>
    private string m_strLangSystemName = "";

    /// <summary>
    /// Per-field attribute panel, created and disposed by this form. The rowset-level panel
    /// m_frmUserDefAttr comes from the base class and is only detached in Dispose, not disposed.
    /// </summary>
    private frmUserDefAttr m_frmUDAField;
    private EventHandler m_evRowsetAttrChanged;
    private EventHandler m_evFieldAttrChanged;

    /// <summary>
    /// This constructor only builds the controls. None of the handlers, panels or event
    /// subscriptions set up by the other constructor exist after it.
    /// </summary>
    public frmRepEditorChildRowset()
    {
      InitializeComponent();
      // Index 1 is tabPageField ("FieldDefs"), because the tabs are added in the order Info,
      // FieldDefs, Notes, User Attributes.
      tabControlMain.SelectedIndex = 1;
    }

    public frmRepEditorChildRowset( DalteRia.Application app, frmBaseSBEditor repEditor, ISelectionBufferUI selectionBufferUI, frmUserDefAttr frmUserDefAttr, Rowset rsSelectionBuffer )
      : base( app, repEditor, selectionBufferUI, frmUserDefAttr, rsSelectionBuffer, "GROUP",
              RepEditorChildTypeE.RE_ROWSET, "txtfrmRepGroup" )
    {
      InitializeComponent();

      // The base tree must be a RepRowset, otherwise this cast throws. Most members of this form
      // reach the data through m_rowsetDef.
      m_rowsetDef = (RepRowset)base.RowsetTree;
      tabControlMain.SelectedIndex = 1;
      InitSystemToolbarv( tabMain.Buttons );
      // Overrides the designer value of true.
      listViewFields.IsUserFlagFieldShown = false;
      listViewFields.RowsetDef = m_app.RowsetDefs[ "GRPAPPQUEST" ];
      listViewFields.UpButton = butUp;
      listViewFields.DownButton = butDwn;
      // Renumbers QUINDEX in steps of 10 when lines are moved, the same step AddFieldToList uses.
      // For example, three fields become 10, 20, 30.
      listViewFields.AutoRenumField = listViewFields.RowsetDef.FieldDefs[ "QUINDEX" ];
      listViewFields.AutoRenumIncrement = 10;

      // Takes GRPAPPQUEST among the children of the first root node, then GRPAPPQUESTTXT below it.
      // The two handlers below are built over these nodes in the same parent-child order.
      RowsetTreeDefNode nodeGRPAPPQUEST = base.RowsetTree.RowsetTreeDef.Nodes[ 0 ].Nodes.Find( "GRPAPPQUEST" );
      RowsetTreeDefNode nodeGRPAPPQUESTTXT = nodeGRPAPPQUEST.Nodes.Find( "GRPAPPQUESTTXT" );
      RowsetTreeDefNode nodeSYSQUESTTXT = ( (RowsetTree)m_rowsetDef ).RowsetTreeDef.Nodes[ "GRPMODGRP" ].Nodes[ "GRPAPPQUEST" ].Nodes[ "GRPAPPQUESTTXT" ].Nodes[ "SYSQUESTTXT" ];
      m_scNodeAPPQUEST = new RowsetTreeDefNodeHandler( (RowsetTreeDefNodeHandler)base.RowsetTreeDefFramework, nodeGRPAPPQUEST, false );
      m_scNodeAPPQUESTTXT = new RowsetTreeDefNodeHandler( m_scNodeAPPQUEST, nodeGRPAPPQUESTTXT, true );

      // The list is created empty and is filled only once ReadSystemLangv has a system name to
      // query.
      m_lstMandatoryLang = m_app.CreateChoiceList( ChoiceType.CL_SYSTEM_LANGUAGE );

      m_langHandler = new SCMultiLangHandler( m_app, m_scNodeAPPQUESTTXT, fldDEFINEDLANGLIST, m_lstMandatoryLang );
      // Gives the rowset definition the same language handler that drives the language tab and the
      // DEFINEDLANGLIST field.
      m_rowsetDef.LanguageHandler = m_langHandler;

      // Field lines load ordered by QUINDEX, then by name. This keeps the list order in step with
      // the numbering used by AutoRenum and AddFieldToList.
      nodeGRPAPPQUEST.SetSelectSqlOrderBy( "ORDER BY QUINDEX,QUNAME" );

      listViewFields.RowsetTreeDefNodeHandler = m_scNodeAPPQUEST;

      m_delOnLangAfterExecCmd = new RowsetTreeDefNodeHandler.ExecuteCmdEventHandler( OnLangAfterExecuteCmd );
      // After each command on the field-text node, OnLangAfterExecuteCmd spreads added or deleted
      // languages to all fields.
      m_scNodeAPPQUESTTXT.AfterExecuteCmd += m_delOnLangAfterExecCmd;

      listViewFields.AfterSelect += new ListViewUIExt.AfterSelectHandler( OnFldAfterSelect );
      // BeforeSelect can veto a selection change while the field attribute panel is invalid (see
      // OnFldBeforeSelect).
      listViewFields.BeforeSelect += new ListViewUIExt.BeforeSelectHandler( OnFldBeforeSelect );
      listViewFields.SelectedIndexChanged += new EventHandler( OnFldSelectedIndexChanged );
      // The rowset attribute panel moves into the rowset's User Attributes tab; the field panel
      // below goes into the field's tab.
      m_frmUserDefAttr.AttachToForm( tabPageUDA );

      m_frmUDAField = new frmUserDefAttr( m_app );
      m_frmUDAField.AttachToForm( tabPageFieldUDA );

      //la surveillance des changements est réalisé après la liaison avec le formulaire pour permettre de récupérer des données
      m_evRowsetAttrChanged = new EventHandler( OnRowsetAttrChanged );
      m_frmUserDefAttr.ValueChanged += m_evRowsetAttrChanged;

      m_evFieldAttrChanged = new EventHandler( OnFieldAttrChanged );
      m_frmUDAField.ValueChanged += m_evFieldAttrChanged;

      // The "trigger before insert" check box is shown only while the main form is in SQL design
      // mode.
      fldCBInsTrgr.Visible = frmMain.SQLDesignMode;
    }

    #region propriétées privéés

    /// <summary>
    /// Upper-cased form of the case-sensitive rowset name; CmdMoveTo passes it to the move dialog.
    /// </summary>
    private string RowsetName
    {
      get
      {
        return m_rowsetDef.rsRowset.RowsetNameCase.ToUpper();
      }
    }

    /// <summary>
    /// Rowset-level language lines. AddAllDefinedLangToCurrentFieldv copies one language per line
    /// from here onto new fields.
    /// </summary>
    private Rowset RowsetDefTxtRowset
    {
      get
      {
        return m_rowsetDef.rsRowsetLanguage;
      }
    }

    /// <summary>
    /// Field lines of the rowset. Callers check it for null before use.
    /// </summary>
    private Rowset FieldRowset
    {
      get
      {
        return m_rowsetDef.rsRowsetField;
      }
    }

    /// <summary>
    /// Language lines of the current field line.
    /// </summary>
    private Rowset FieldTxtRowset
    {
      get
      {
        return m_rowsetDef.rsRowsetFieldLanguage;
      }
    }

    #endregion

    #region méthodes privées

    /// <summary>
    /// Fills the field's choice list with the table names of one system, restricted by the section
    /// filter SCUtil builds. A null system name becomes empty, and single quotes are doubled before
    /// the name goes into the SQL text; for example, O'Hara becomes O''Hara.
    /// </summary>
    public static void BuildTableListV( FieldDef fld, string strAppSystName, string strSectFullPath )
    {
      string strWSect = SCUtil.BuildSectWherePartStr( fld.Application, strAppSystName, strSectFullPath );
      string strSql = string.Concat( "SELECT TABLENAME FROM SYSTTABLE WHERE APPSYSTNAME='", ( strAppSystName ?? string.Empty ).Replace( "'", "''" ), "' AND ", strWSect, " ORDER BY TABLENAME" );
      fld.ChoiceList.BuildFromDb( strSql );
    }

    private void BuildListChoice()
    {
      // Table choices depend on the current system and section, so this runs again whenever those
      // may have changed, such as after a link dialog.
      BuildTableListV( fldTABLENAME.FieldDef, fldAPPSYSTNAME.FieldDef.Value, fldSECTFULLPATH.FieldDef.Value );

      string strSql;
      // The same section filter is reused for the SQL command list. Its "SECTFULLPATH =" text is
      // qualified as "A.SECTFULLPATH =" before it is formatted into the atom query.
      string strWSect = SCUtil.BuildSectWherePartStr( m_app, fldAPPSYSTNAME.FieldDef.Value, fldSECTFULLPATH.FieldDef.Value );
      ChoiceList lstIncludeSql = m_app.CreateChoiceList( ChoiceType.CL_SYSTEM_LANGUAGE );
      strSql = m_app.GetAtomText( "ChoiceSqlCmdInMod", AtomType.AM_APPLICATION_DATA );
      strSql = m_app.Tool.FormatMessage( strSql, strWSect.Replace( "SECTFULLPATH =", "A.SECTFULLPATH =" ) );
      fldSQLNAME.FieldDef.ChoiceList.BuildFromDb( strSql );
      strSql = m_app.GetAtomText( "ChoiceSqlIncInMod", AtomType.AM_APPLICATION_DATA );
      lstIncludeSql.BuildFromDb( strSql );
      // Adds the include-command choices to the SQLNAME list before LISTSQLNAME takes the result.
      fldSQLNAME.FieldDef.ChoiceList.MergeFrom( MergeType.MT_DUPLICATE, lstIncludeSql );

      // LISTSQLNAME receives the finished SQLNAME choices, so both fields offer the same commands.
      fldLISTSQLNAME.FieldDef.ChoiceList.List = fldSQLNAME.FieldDef.ChoiceList.List;
    }

    /// <summary>
    /// With bForce false, reloading is skipped when the system name has not changed since the last
    /// successful load. OnLinkClicked passes true because a dialog may have changed the system's
    /// languages without changing its name.
    /// </summary>
    private void ReadSystemLangv( bool bForce )
    {
      // Try retreive default language for the system
      if( bForce || m_strLangSystemName != fldAPPSYSTNAME.FieldDef.Value )
      {
        if( SCUtil.GetSystemLang( fldAPPSYSTNAME.FieldDef.Value, m_lstMandatoryLang ) )
        {
          m_strLangSystemName = fldAPPSYSTNAME.FieldDef.Value;
        }
      }
    }

    private void FillFieldListView()
    {
      // AutoMoveAllowed is false in the designer and is turned on only after the first fill.
      listViewFields.Fill( FieldRowset, false );
      listViewFields.AutoMoveAllowed = true;

      if( listViewFields.Items.Count != 0 )
      {
        // Selecting the first item raises the list's selection events, which rebuild the language
        // list for that field.
        listViewFields.Items[ 0 ].Selected = true;
      }

      // Loads the field attribute panel from ATTRSVAL of whichever field line is current after the
      // fill.
      m_frmUDAField.SelectItemV( FieldRowset.RowsetDef.FieldDefs[ "ATTRSVAL" ].Value
                                 , fldAPPSYSTNAME.FieldDef.Value
                                 , fldSECTFULLPATH.FieldDef.Value
                                 , frmUserDefAttr.AttrCategoryE.USERDEFATTR_FIELD
      );
    }
    #endregion

    #region Surcharges méthodes

    public override void TranslateControlText()
    {
      // Sets the copy menu item text from the atom, then lets the base class translate the rest.
      tsMenuCopyFld.Text = m_app.GetAtomText( "txtPasteFromField", AtomType.AM_UI_COMMAND );

      base.TranslateControlText();
    }

    /// <summary>
    /// Shows the primary-key dialog modally over the repository editor. It returns true only when
    /// the dialog closes with OK; any other result, including Cancel, gives false.
    /// </summary>
    public override bool AskForPrimaryKeyB( Rowset rs )
    {
      bool bOK = false;

      using( frmRepEditorChildRowsetPK form = new frmRepEditorChildRowsetPK( rs ) )
      {
        bOK = form.ShowDialog( m_repEditor ) == DialogResult.OK;
      }

      return bOK;
    }

    /// <summary>
    /// Toolbars are bound to their handlers only after base.InitV, which is expected to have set up
    /// the framework handler cast here.
    /// </summary>
    public override void InitV()
    {
      base.InitV();

      tabMain.RowsetTreeDefNodeHandler = (RowsetTreeDefNodeHandler)base.RowsetTreeDefFramework;
      tabLang.RowsetTreeDefNodeHandler = m_scNodeAPPQUESTTXT;
    }

    /// <summary>
    /// Adds the quick-create command to the Tools menu of the main bar and, after a separator, to
    /// the base context menu. Both items are registered as triggers of one command-holder entry, so
    /// enabling or disabling the command affects both.
    /// </summary>
    public override void PostInitV()
    {
      base.PostInitV();

      ContextMenu menu = m_repEditor.BaseContextMenu;

      DevComponents.DotNetBar.Bar mainBar = m_repEditor.MainBar.Bars[ "mnuMain" ];

      DevComponents.DotNetBar.ButtonItem menu1 = mainBar.Items[ "miTools" ] as DevComponents.DotNetBar.ButtonItem;

      DevComponents.DotNetBar.ButtonItem miCmd =
        new DevComponents.DotNetBar.ButtonItem( CMD_QK_CREATE_ROWSETTREE, this.m_txtTranslator.GetItemText( CMD_QK_CREATE_ROWSETTREE, "Text" ) );
      miCmd.BeginGroup = true;

      menu1.SubItems.Add( miCmd );

      // A MenuItem whose text is "-" renders as a separator line.
      MenuItem miSep = new MenuItem( "-" );
      MenuItem miCmd2 = new MenuItem( miCmd.Text );

      menu.MenuItems.AddRange( new MenuItem[] { miSep, miCmd2 } );

      m_repEditor.m_cmdHolder.AddCmd( CMD_QK_CREATE_ROWSETTREE, new CmdHolder.OnCommand( CmdQuickCreateRowsetTreeDef ), CmdHolder.CmdStateE.CS_ENABLED );
      m_repEditor.m_cmdHolder.AddTrigger( null, CMD_QK_CREATE_ROWSETTREE, miCmd, miCmd2 );
    }

    public override bool IsDirtyB()
    {
      return ( base.IsDirtyB() );
    }

    /// <summary>
    /// After NEW, the field list, languages, rowset attributes and spicing icon are reloaded for
    /// the new row. After NEXT or PREVIOUS, only the language list is rebuilt, and only when the
    /// field list has items.
    /// </summary>
    protected override void OnAfterExecuteCmd( object sender, RowsetTreeDefNodeHandler.ExecuteCmdEventArgs e )
    {
      base.OnAfterExecuteCmd( sender, e );

      switch( e.Cmd )
      {
        case sdToolbarCmd.sdTB_NEW:
          this.FillFieldListView();
          this.m_langHandler.BuildLangList();

          this.m_frmUserDefAttr.SelectItemV( this.m_rowsetDef.rsRowset.fldATTRSVAL.FieldDef.Value
                                        , fldAPPSYSTNAME.FieldDef.Value
                                        , fldSECTFULLPATH.FieldDef.Value
                                        , frmUserDefAttr.AttrCategoryE.USERDEFATTR_ROWSET
          );
          this.UpdateSpicingIndicator();
          break;
        case sdToolbarCmd.sdTB_NEXT:
        case sdToolbarCmd.sdTB_PREVIOUS:
          if( listViewFields.GetItemCount() != 0 )
            this.m_langHandler.BuildLangList();
          break;
      }
    }
    #region General

    /// <summary>
    /// All three outputs start false, and an empty table or column name leaves them false without
    /// any query. The primary-key query runs only if the first query found the column. bIsMandatory
    /// is true when that query's first value is "2", and bIsPK is true when the second query's
    /// first value is anything but "0".
    /// </summary>
    private void GetColInfo( string strTableName, string strColName, out bool bIsTblCol, out bool bIsPK, out bool bIsMandatory )
    {
      bIsTblCol = false;
      bIsPK = false;
      bIsMandatory = false;
      if( strTableName != string.Empty && strColName != string.Empty )
      {
        SqlCursor csr;
        string strSql = m_app.GetAtomText( "IsColMandatory", AtomType.AM_APPLICATION_DATA );

        using( SqlCommand cmd = m_app.DataConnection.SqlCommands.Open( strSql, SqlOptimization.Auto ) )
        {
          cmd.SetParameterValue( "TBLNAME", strTableName );
          cmd.SetParameterValue( "COLNAME", strColName );
          // Execute returning 0 is taken as success and Next returning 0 as a row found. Any other
          // result leaves the outputs false.
          if( cmd.Execute( out csr ) == 0 )
          {
            using( csr )
            {
              if( csr.Next() == 0 )
              {
                bIsTblCol = true;
                bIsMandatory = csr.GetColumnValue( 0 ) == "2";
              }
            }
          }
        }
        if( bIsTblCol )
        {
          strSql = m_app.GetAtomText( "IsColPK", AtomType.AM_APPLICATION_DATA );
          using( SqlCommand cmd = m_app.DataConnection.SqlCommands.Open( strSql, SqlOptimization.Auto ) )
          {
            cmd.SetParameterValue( "TBLNAME", strTableName );
            cmd.SetParameterValue( "COLNAME", strColName );
            if( cmd.Execute( out csr ) == 0 )
            {
              using( csr )
              {
                // Unlike the first query, the result of Next is not checked here before the column
                // value is read.
                csr.Next();
                bIsPK = csr.GetColumnValue( 0 ) != "0";
              }
            }
          }
        }
      }
    }

    /// <summary>
    /// Sets the display-width and four position fields of the current GRPAPPQUESTTXT line to "0".
    /// It must run while the language line to reset is the current one.
    /// </summary>
    private void SetFldLangDefValv()
    {
      RowsetDef rdefLang = m_app.RowsetDefs[ "GRPAPPQUESTTXT" ];
      FieldDefs defs = rdefLang.FieldDefs;
      FieldDef fldANSMAXDISPCHR = defs[ "ANSMAXDISPCHR" ];
      FieldDef fldQUPOSX = defs[ "QUPOSX" ];
      FieldDef fldQUPOSY = defs[ "QUPOSY" ];
      FieldDef fldANSPOSX = defs[ "ANSPOSX" ];
      FieldDef fldANSPOSY = defs[ "ANSPOSY" ];

      fldANSMAXDISPCHR.Value = "0";
      fldQUPOSX.Value = "0";
      fldQUPOSY.Value = "0";
      fldANSPOSX.Value = "0";
      fldANSPOSY.Value = "0";
    }

    /// <summary>
    /// Adds a language line under the current field line, with LANGUE set and zeroed layout values.
    /// If the field has no text rowset, nothing is added.
    /// </summary>
    private void AddALangToCurrentFieldv( string strLang )
    {
      Rowset rs = FieldTxtRowset;

      if( rs != null )
      {
        FieldDef fld = rs.RowsetDef.FieldDefs[ "LANGUE" ];

        rs.AddBlankLine();

        fld.Value = strLang;
        SetFldLangDefValv();
      }
    }

    /// <summary>
    /// For each rowset-level language line, adds that language to the current field. The rowset's
    /// line position is saved first and restored afterwards, so the caller keeps its selection.
    /// </summary>
    private void AddAllDefinedLangToCurrentFieldv()
    {
      Rowset rs = RowsetDefTxtRowset;

      if( rs != null )
      {
        rs.SaveLinePos();

        FieldDef fld = rs.RowsetDef.FieldDefs[ "LANGUE" ];
        int iLineCountTxt = rs.LineCount;
        for( int iCurLineTxt = 0; iCurLineTxt < iLineCountTxt; iCurLineTxt++ )
        {
          rs.SelectLine( iCurLineTxt, false, false );

          AddALangToCurrentFieldv( fld.Value );
        }

        rs.RestoreLinePos( false );
      }
    }

    /// <summary>
    /// Appends one field line per name. Indexes continue from the last line's QUINDEX in steps of
    /// 10: if the last line holds 30, two new fields get 40 and 50. An empty rowset starts at 10.
    /// int.Parse throws if the last QUINDEX is empty or not numeric.
    /// </summary>
    private void AddFieldToList( string[] arrField )
    {
      Rowset rs = FieldRowset;
      FieldDefs defs;
      FieldDef fldQUINDEX,
                fldQUNAME,
                fldTABLENAME,
                fldQUSTATEREP,
                fldCOLNAME,
                fldError;

      defs = rs.RowsetDef.FieldDefs;
      fldQUINDEX = defs[ "QUINDEX" ];
      fldQUNAME = defs[ "QUNAME" ];
      fldTABLENAME = defs[ "TABLENAME" ];
      fldQUSTATEREP = defs[ "QUSTATEREP" ];
      fldCOLNAME = defs[ "COLNAME" ];

      int iIndex;
      if( rs.LineCount != 0 )
      {
        // The last line is taken as the highest index because lines are loaded ordered by QUINDEX.
        rs.SelectLine( rs.LineCount - 1, false, false );
        iIndex = int.Parse( fldQUINDEX.Value );
      }
      else
      {
        iIndex = 0;
      }

      foreach( string strFieldName in arrField )
      {
        rs.AddBlankLine();
        iIndex += 10;
        fldQUINDEX.Value = iIndex.ToString();
        fldQUNAME.Value = strFieldName;
        fldTABLENAME.Value = this.fldTABLENAME.FieldDef.Value;
        // QUSTATEREP is set to "0" so the new line can be validated. The computed state below
        // replaces it.
        fldQUSTATEREP.Value = "0";
        // A validation error is reported but does not stop the field from being added.
        if( rs.RowsetDef.ValidAns( out fldError ) != 0 )
          MessageBox.Show( "The field " + fldError.Name + " is in error!" );

        bool bIsCol;
        bool bIsPK;
        bool bIsMandatory;
        // Uses the TABLENAME just set and COLNAME as it stands on the new line to look up the
        // column in the database.
        GetColInfo( fldTABLENAME.Value, fldCOLNAME.Value, out bIsCol, out bIsPK, out bIsMandatory );
        RCRowsetField.FieldStateE eState;
        if( bIsCol )
        {
          eState = RCRowsetField.FieldStateE.None;
          if( bIsMandatory )
            eState |= RCRowsetField.FieldStateE.ValueRequired;
          if( bIsPK )
            eState |= RCRowsetField.FieldStateE.PrimaryKey;
        }
        else
        {
          // When the name is not a column of the table, the field is marked as not in the database
          // and as requiring a value.
          eState = RCRowsetField.FieldStateE.NotInDatabase | RCRowsetField.FieldStateE.ValueRequired;
        }
        // Stores the flag combination as its integer in text. QUSTATEREP is also the field the
        // Attributes check boxes bind to, each by its ChoiceIndex.
        fldQUSTATEREP.Value = ( (int)eState ).ToString();

        // The list item is inserted before the language lines are added, while the new field line
        // is still current.
        listViewFields.InsertItem( -1 );
        AddAllDefinedLangToCurrentFieldv();
        bool bVisible = ( ( listViewFields.GetItemCount() == 0 ? false : true ) );
        SCUtil.EnableControl( bVisible, staLinkHELP, staLinkTABLENAME );
      }
    }

    /// <summary>
    /// Gives every undeleted field line a line for strLang, adding it where missing and resetting
    /// the layout values where it already exists. It then adds the language to the rowset-level
    /// texts if absent. For example, with FR defined and EN appended, each field without EN gains
    /// an EN line.
    /// </summary>
    private void AddANewLangv( string strLang )
    {
      object[] arrVal = new object[] { "LANGUE", strLang };

      Rowset rs = FieldRowset;
      int iCurLine = rs.CurrentLine;
      // The count is taken once; adding text lines under a field does not change the number of
      // field lines.
      int iLineCount = rs.UndelLineCount;
      RowsetTreeDefNode node = rs.RowsetTreeDefNode.Nodes.Find( "GRPAPPQUESTTXT" );
      int iIdTxt = node.ChildId;
      for( int iLine = 0; iLine < iLineCount; iLine++ )
      {
        rs.SelectUndelLine( iLine, true, false );
        Rowset rsFieldTxt = rs.ChildRowsets[ iIdTxt ];

        // A result of 0 means the language was found. Both this method and DelLangv rely on that
        // convention.
        if( rsFieldTxt.FindValueInUndelLine( false, arrVal ) != 0 )
        {
          AddALangToCurrentFieldv( strLang );
        }
        else
        {
          SetFldLangDefValv();
        }
      }
      // CurrentLine is -1 when no field line was selected, and then no selection is restored.
      if( iCurLine != -1 )
      {
        rs.SelectLine( iCurLine, true, true );
      }

      Rowset rsDefTxt = RowsetDefTxtRowset;
      FieldDef fld = rsDefTxt.RowsetDef.FieldDefs[ "LANGUE" ];

      if( rsDefTxt.FindValueInUndelLine( false, arrVal ) != 0 )
      {
        rsDefTxt.AddBlankLine();
        fld.Value = strLang;
      }
    }

    /// <summary>
    /// Removes the language line found for strLang under each undeleted field and at rowset level.
    /// It then asks the framework handler to recompute the toolbar and command states.
    /// </summary>
    private void DelLangv( string strLang )
    {
      object[] arrVal = new object[] { "LANGUE", strLang };

      Rowset rs = FieldRowset;
      int iCurLine = rs.CurrentLine;
      int iLineCount = rs.UndelLineCount;
      RowsetTreeDefNode node = rs.RowsetTreeDefNode.Nodes.Find( "GRPAPPQUESTTXT" );
      int iIdTxt = node.ChildId;
      for( int iLine = 0; iLine < iLineCount; iLine++ )
      {
        rs.SelectUndelLine( iLine, true, false );
        Rowset rsFieldTxt = rs.ChildRowsets[ iIdTxt ];

        if( rsFieldTxt.FindValueInUndelLine( false, arrVal ) == 0 )
        {
          rsFieldTxt.DeleteLine();
        }
      }
      if( iCurLine != -1 )
      {
        rs.SelectLine( iCurLine, true, true );
      }

      Rowset rsDefTxt = RowsetDefTxtRowset;
      if( rsDefTxt.FindValueInUndelLine( false, arrVal ) == 0 )
      {
        rsDefTxt.DeleteLine();
      }

      ( (RowsetTreeDefNodeHandler)base.RowsetTreeDefFramework ).RaiseAdjustState();
    }

    /// <summary>
    /// LineCount above 0 means a root row is open. Otherwise, every field-related display is
    /// cleared and the hint pictures are hidden.
    /// </summary>
    public override void AfterOpenV( OpenItemModeE eMode )
    {
      RCRowset rs;
      ChoiceList lstLang;
      FieldDef fld, fldRowsetDefFrom, fldANSDEFAULT;
      string strLang;
      int iCount;
      bool bIsNewPrg = true;

      rs = m_rowsetDef.rsRowset;
      if( rs.LineCount > 0 )
      {
        switch( eMode )
        {
          case OpenItemModeE.OIM_CREATE:
          case OpenItemModeE.OIM_CREATE_L:
            // In both create modes the case-sensitive name is copied from the selection buffer. In
            // modify mode the existing case name is made consistent with GRPNAME instead.
            fldANSDEFAULT = base.SelectionBufferRowset.RowsetDef.FieldDefs[ "GRPNAMECASE" ];
            fldROWSETNAMECASE.FieldDef.Value = fldANSDEFAULT.Value;
            break;
          case OpenItemModeE.OIM_MODIFY:
            SCUtil.EnsureCaseSensitiveName( rs.fldGRPNAMECASE, rs.fldGRPNAME );
            break;
        }

        if( eMode == OpenItemModeE.OIM_CREATE || eMode == OpenItemModeE.OIM_CREATE_L )
        {
          fldRowsetDefFrom = rs.fldTABLENAME.FieldDef;
          fld = base.SelectionBufferRowset.RowsetDef.FieldDefs[ "TABLENAME" ];
          // New rowsets move their fields from the rowset's table name to the TABLENAME chosen in
          // the selection buffer.
          m_rowsetDef.UpdateFieldsTableName( fldRowsetDefFrom.Value, fld.Value );
        }

        // The choice lists are built before the fields are shown, and the languages are read
        // before the language list is built, because each later step uses data the earlier one
        // loads.
        BuildListChoice();
        this.FillFieldListView();
        this.ReadSystemLangv( false );
        this.m_langHandler.BuildLangList();

        // Only OIM_CREATE, not OIM_CREATE_L, clears the defined languages, adds every mandatory
        // language and then opens the add-field dialog straight away.
        if( eMode == OpenItemModeE.OIM_CREATE )
        {
          rs.fldDEFINEDLANGLIST.ExtValue = string.Empty;
          lstLang = this.m_langHandler.MandatoryLanguagesList;
          iCount = lstLang.Count;
          for( int iLang = 0; iLang < iCount; iLang++ )
          {
            strLang = lstLang.GetValue( iLang );
            AddANewLangv( strLang );
          }

          listViewFields.Refresh();

          butAddField_Click( this, null );
        }

        m_frmUserDefAttr.SelectItemV( rs.fldATTRSVAL.FieldDef.Value
                                      , fldAPPSYSTNAME.FieldDef.Value
                                      , fldSECTFULLPATH.FieldDef.Value
                                      , frmUserDefAttr.AttrCategoryE.USERDEFATTR_ROWSET
        );

        // Reset from the current line count after the creation steps. The value then drives the
        // enabled state of the links and buttons below.
        bIsNewPrg = ( rs.LineCount == 0 ? false : true );
      }
      else
      {
        if( m_frmUserDefAttr != null )
          m_frmUDAField.ClearUDAPanel();
        if( listViewFields != null )
        {
          listViewFields.Items.Clear();
          listViewFields.Refresh();
        }
        bIsNewPrg = false;
        picInfoPrompt.Visible = bIsNewPrg;
        picInfoDefAns.Visible = bIsNewPrg;
        picInfoTooltip.Visible = bIsNewPrg;
      }

      SCUtil.EnableControl( bIsNewPrg, staLinkSQLNAME, staLinkLISTSQLNAME, staLinkHELP, staLinkTABLENAME, staLinkAPPSYSTNAME, staLinkSECTFULLPATH, staLinkMODNAME, staLinkTABLENAME, butAddField, btnSqlCmds, btnChangeTable );

      // Remove and Properties need both a selected field and an open row. Up and Down keep the
      // state set by OnFldSelectedIndexChanged, further limited by an open row.
      butRemove.Enabled = ( listViewFields.SelectedIndices.Count > 0 && bIsNewPrg );
      butInfo.Enabled = butRemove.Enabled;
      butUp.Enabled = ( butUp.Enabled && bIsNewPrg );
      butDwn.Enabled = ( butDwn.Enabled && bIsNewPrg );

      this.UpdateSpicingIndicator();

      base.AfterOpenV( eMode );
    }

    /// <summary>
    /// The SQL commands button needs all three conditions: the framework handler allows updates, a
    /// root row exists, and the section's compatibility level is not strict.
    /// </summary>
    protected override void EnforceSecurity()
    {
      base.EnforceSecurity();

      btnSqlCmds.Enabled = ( ( (RowsetTreeDefNodeHandler)base.RowsetTreeDefFramework ).AllowUpdate != sdAllow.sdAL_DISABLED ) &&
                            ( m_rowsetDef.rsRowset.LineCount > 0 &&
                            StudioSecurity.GetSectionCompatbility( CurrentSystemName, CurrentSectFullPath ) != sdProtec.CompatibilityLevelE.sdPL_STRICT );
    }

    protected override void SetReadOnlyState( bool bEnabled )
    {
      base.SetReadOnlyState( bEnabled );

      // Editing stays off when no root row is open, whatever the caller passed.
      bEnabled = bEnabled && m_rowsetDef.rsRowset.LineCount != 0;

      // The same allow value goes to update, insert and delete on all three handlers, so the root,
      // field and field-text levels are always locked or unlocked together.
      sdAllow eAllow = ( bEnabled ) ? sdAllow.sdAL_ENABLED : sdAllow.sdAL_DISABLED;

      ( (RowsetTreeDefNodeHandler)base.RowsetTreeDefFramework ).AllowUpdate = eAllow;
      m_scNodeAPPQUEST.AllowUpdate = eAllow;
      m_scNodeAPPQUESTTXT.AllowUpdate = eAllow;

      ( (RowsetTreeDefNodeHandler)base.RowsetTreeDefFramework ).AllowInsert = eAllow;
      m_scNodeAPPQUEST.AllowInsert = eAllow;
      m_scNodeAPPQUESTTXT.AllowInsert = eAllow;

      ( (RowsetTreeDefNodeHandler)base.RowsetTreeDefFramework ).AllowDelete = eAllow;
      m_scNodeAPPQUEST.AllowDelete = eAllow;
      m_scNodeAPPQUESTTXT.AllowDelete = eAllow;

      SCUtil.EnableControl( bEnabled,
                            staLinkSQLNAME, staLinkLISTSQLNAME, staLinkHELP, staLinkTABLENAME, staLinkAPPSYSTNAME, staLinkSECTFULLPATH,
                            staLinkMODNAME, staLinkTABLENAME, butAddField, btnSqlCmds, btnChangeTable, listViewFields );

      // Clearing the selection disables the field buttons through the selection-changed handler.
      if( !bEnabled )
        listViewFields.SelectedItem = null;

      m_repEditor.m_cmdHolder.SetCmdState( frmRepEditorChildRowset.CMD_QK_CREATE_ROWSETTREE, bEnabled ? CmdHolder.CmdStateE.CS_ENABLED : CmdHolder.CmdStateE.CS_DISABLED );

      // While read-only, the editor field configuration ignores the three rowset definitions this
      // form edits.
      this.EditorFieldConfiguration.IgnoreRowsetDefs( !bEnabled, ( (RowsetTreeDefNodeHandler)base.RowsetTreeDefFramework ).RowsetTreeDefNode.RowsetDef,
                                                      m_scNodeAPPQUEST.RowsetTreeDefNode.RowsetDef,
                                                      m_scNodeAPPQUESTTXT.RowsetTreeDefNode.RowsetDef );
    }

    /// <summary>
    /// Runs only if the base check passes. A deleted root line gets the delete validation.
    /// Otherwise the case name is fixed and the save validation runs; any non-empty LastError is
    /// then shown as a warning only, and the save still depends on both attribute panels being
    /// valid, rowset panel first.
    /// </summary>
    public override bool BeforeSaveB()
    {
      RCRowset currentRowset;
      bool bOK = true;

      bOK = base.BeforeSaveB();

      if( bOK )
      {
        currentRowset = m_rowsetDef.rsRowset;

        LineState state = currentRowset.LineState;

        if( state == LineState.LS_DELETED ) // Delete a line
        {
          bOK = m_rowsetDef.ValidateBeforeDelete();
        }
        else // Updates a line
        {
          SCUtil.EnsureCaseSensitiveName( currentRowset.fldGRPNAMECASE, currentRowset.fldGRPNAME );

          bOK = m_rowsetDef.ValidateBeforeSave();

          if( bOK )
          {
            if( !string.IsNullOrEmpty( m_rowsetDef.ErrValidationInfos.LastError ) )
              MessageBox.Show( m_rowsetDef.ErrValidationInfos.LastError, m_app.GetAtomText( "txtPrgTitle", AtomType.AM_UI_COMMAND ), MessageBoxButtons.OK, MessageBoxIcon.Warning );

            bOK = m_frmUserDefAttr.IsValidB();

            if( bOK )
              bOK = m_frmUDAField.IsValidB();
          }
        }
      }

      return bOK;
    }

    public override bool AfterSaveB()
    {
      return base.AfterSaveB();
    }
    #endregion
    #endregion

    #region Evenements méthodes

    #region Info
    /// <summary>
    /// Each link opens the repository dialog for the item its field names. SQL and help links do
    /// nothing when their rowset is null or empty. Whatever the link, the root row is then
    /// reselected, languages are reloaded by force, and the choice lists are rebuilt.
    /// </summary>
    private void OnLinkClicked( object sender, LinkLabelLinkClickedEventArgs e )
    {
      FldLinkLabel lnkSender = sender as FldLinkLabel;
      if( lnkSender != null )
      {
        switch( lnkSender.FieldName )
        {
          case "APPSYSTNAME":
            frmSingleRepEditor.ShowSystemDialog( m_repEditor, m_repEditor, fldAPPSYSTNAME.FieldDef.Value );
            break;
          case "SECTFULLPATH":
            frmSingleRepEditor.ShowSectionDialog( m_repEditor, m_repEditor, fldAPPSYSTNAME.FieldDef.Value, fldSECTFULLPATH.FieldDef.Value );
            break;
          case "MODNAME":
            frmSingleRepEditor.ShowModuleDialog( m_repEditor, m_repEditor, fldAPPSYSTNAME.FieldDef.Value, fldSECTFULLPATH.FieldDef.Value, fldMODNAME.FieldDef.Value );
            break;
          case "TABLENAME":
            frmSingleRepEditor.ShowTableDialog( m_repEditor, m_repEditor, fldAPPSYSTNAME.FieldDef.Value, fldSECTFULLPATH.FieldDef.Value, fldTABLENAME.FieldDef.Value );
            break;
          case "SQLNAME":
            Rowset rs = FieldRowset;
            bool bIsEmpty = true;
            FieldDef fld;
            if( rs != null )
            {
              bIsEmpty = rs.LineCount <= 0;
            }
            if( !bIsEmpty )
            {
              fld = rs.RowsetDef.FieldDefs[ "SQLNAME" ];
              frmSingleRepEditor.ShowSQLDialog( m_repEditor, m_repEditor, fldAPPSYSTNAME.FieldDef.Value, fldSECTFULLPATH.FieldDef.Value, fldMODNAME.FieldDef.Value, fld.Value );
            }
            break;
          case "LISTSQLNAME":
            rs = FieldRowset;
            bIsEmpty = true;
            if( rs != null )
            {
              bIsEmpty = rs.LineCount <= 0;
            }
            if( !bIsEmpty )
            {
              fld = rs.RowsetDef.FieldDefs[ "LISTSQLNAME" ];
              frmSingleRepEditor.ShowSQLDialog( m_repEditor, m_repEditor, fldAPPSYSTNAME.FieldDef.Value, fldSECTFULLPATH.FieldDef.Value, fldMODNAME.FieldDef.Value, fld.Value );
            }
            break;
          case "QUHELP":
            rs = FieldTxtRowset;
            bIsEmpty = true;
            if( rs != null )
            {
              bIsEmpty = rs.LineCount <= 0;
            }
            if( !bIsEmpty )
            {
              fld = rs.RowsetDef.FieldDefs[ "QUHELP" ];
              // The memo editor opens only when the help field can currently be selected.
              if( fld.IsSelectable )
              {
                fld.PopupMemoEditor();
              }
            }
            break;
          case "GRPDESC":
            if( fldROWSETDESC.FieldDef.IsSelectable )
            {
              fldROWSETDESC.FieldDef.PopupMemoEditor();
            }
            break;
        }
      }
      m_rowsetDef.rsRowset.Select( true, true );
      this.ReadSystemLangv( true );
      BuildListChoice();
    }
    #endregion
    #region Fields

    /// <summary>
    /// Opens the field dialog for the QUNAME of the current field line, within the current system
    /// and section.
    /// </summary>
    private void butInfo_Click( object sender, EventArgs e )
    {
      FieldDef fld = listViewFields.RowsetDef.FieldDefs.Find( "QUNAME" );
      frmSingleRepEditor.ShowFieldDialog( this.m_repEditor, this.m_repEditor, fldAPPSYSTNAME.FieldDef.Value,
                                           fldSECTFULLPATH.FieldDef.Value, fld.Value );
    }

    /// <summary>
    /// The dialog is given the current system, section, table and field rowset. On OK with at least
    /// one name, the selection is cleared, the fields are appended, and the last list item is
    /// selected, which is the last field added. AfterOpenV calls this with a null EventArgs.
    /// </summary>
    private void butAddField_Click( object sender, EventArgs e )
    {
      using( frmRepEditorChildRowsetAddField frmAddField = new frmRepEditorChildRowsetAddField( m_app, m_repEditor, fldAPPSYSTNAME.FieldDef.Value, fldSECTFULLPATH.FieldDef.Value, fldTABLENAME.FieldDef.Value, FieldRowset ) )
      {
        if( frmAddField.ShowDialog( m_repEditor ) == DialogResult.OK )
        {
          string[] arrField = frmAddField.SelectedItems;
          if( arrField.Length != 0 )
          {
            listViewFields.SelectedItems.Clear();

            this.AddFieldToList( arrField );

            if( listViewFields.Items.Count != 0 )
            {
              listViewFields.Items[ listViewFields.Items.Count - 1 ].Selected = true;
            }
          }
        }
      }
    }

    private void butRemoveField_Click( object sender, EventArgs e )
    {
      // Only a ListViewLineItem selection is removed, and only after the user answers Yes.
      if( listViewFields.SelectedItem is ListViewLineItem )
      {
        string strMessage = HierarchyTranslator.ReplaceTagByDescription( this.m_app.GetAtomText( "ASK_TO_REMOVE_FIELD", AtomType.AM_UI_COMMAND ), frmMain.UseOldHierarchy );
        string strTitle = this.m_app.GetAtomText( "TITLE_ASK_TO_REMOVE_FIELD", AtomType.AM_UI_COMMAND );

        if( MessageBox.Show( this.ParentForm, strMessage, strTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question ) == DialogResult.Yes )
        {
          listViewFields.DeleteItemFromSelectionBuffer( true );
          m_rowsetTreeDefHandler.Refresh();
        }
      }
    }

    #endregion
    #region Lang
    /// <summary>
    /// After an append or paste on the language toolbar, the LANGUE of the field text's current
    /// line is the new language, and it is spread to every field. After a delete, that line is
    /// gone, so the language is read from the handler's LastDeletedLanguage.
    /// </summary>
    private void OnLangAfterExecuteCmd( object sender, RowsetTreeDefNodeHandler.ExecuteCmdEventArgs e )
    {
      switch( e.Cmd )
      {
        case sdToolbarCmd.sdTB_EDIT_APPEND:
        case sdToolbarCmd.sdTB_EDIT_PASTE:
          FieldDef fld = FieldTxtRowset.RowsetDef.FieldDefs[ "LANGUE" ];
          AddANewLangv( fld.Value );
          break;
        case sdToolbarCmd.sdTB_EDIT_DELETE:
          string strLang = this.m_langHandler.LastDeletedLanguage;
          DelLangv( strLang );
          break;
      }
    }
    #endregion

    #region ListViewFields

    private void OnFldBeforeSelect( object sender, ListViewUIExt.BeforeSelectEventArgs e )
    {
      // The selection stays on the current field while its attribute panel holds invalid values.
      e.Cancel = !( m_frmUDAField.IsValidB() );
    }

    /// <summary>
    /// Runs after the field line has changed. The language list is rebuilt only when an item is
    /// selected; the attribute panel is always reloaded from ATTRSVAL of the now-current line.
    /// </summary>
    private void OnFldAfterSelect( object sender, ListViewUIExt.AfterSelectEventArgs e )
    {
      if( e.Item != null )
      {
        m_langHandler.BuildLangList();
      }

      m_frmUDAField.SelectItemV( FieldRowset.RowsetDef.FieldDefs[ "ATTRSVAL" ].Value
                                 , fldAPPSYSTNAME.FieldDef.Value
                                 , fldSECTFULLPATH.FieldDef.Value
                                 , frmUserDefAttr.AttrCategoryE.USERDEFATTR_FIELD
      );
    }

    private void OnFldSelectedIndexChanged( object sender, EventArgs e )
    {
      bool bHasSelectedItem;
      int iNumOfSelectedItems = listViewFields.SelectedItems.Count;

      bHasSelectedItem = ( iNumOfSelectedItems == 0 ? false : true );

      SCUtil.EnableControl( bHasSelectedItem, butRemove, butInfo );

      // Down and Up read the first selected index. Down is bounded by the number of items in the
      // list, so the last item cannot move further down.
      butDwn.Enabled = bHasSelectedItem && ( listViewFields.SelectedIndices[ 0 ] < listViewFields.Items.Count - 1 );
      // The && keeps SelectedIndices[0] from being read when nothing is selected. Up is disabled
      // for the first item, at index 0.
      butUp.Enabled = bHasSelectedItem && ( listViewFields.SelectedIndices[ 0 ] > 0 );
    }

    /// <summary>
    /// Checks only QUSTATEREP of GRPAPPQUEST; a null value counts as 0. If the flag combination is
    /// invalid, the set is aborted and the translated error is shown. The base handler runs in
    /// every case.
    /// </summary>
    protected override void OnFldAfterValidAns( object sender, FieldEventArgs e )
    {
      if( e.FieldDef.Name == "QUSTATEREP" && e.FieldDef.RowsetDef.Name == "GRPAPPQUEST" )
      {
        RCRowsetField.FieldStateE eState = (RCRowsetField.FieldStateE)( ( e.FieldDef.IsNull ) ? 0 : int.Parse( e.FieldDef.Value ) );
        string strError = m_rowsetDef.rsRowsetField.ValidateFieldState( eState );
        if( !string.IsNullOrEmpty( strError ) )
        {
          e.EventState = EventState.ES_ABORT_SET_ON;
          MessageBox.Show( HierarchyTranslator.ReplaceTagByDescription( m_app.GetAtomText( strError, AtomType.AM_ERR ), frmMain.UseOldHierarchy ) );
        }
      }

      base.OnFldAfterValidAns( sender, e );
    }

    #endregion

    #region UDA

    private void OnRowsetAttrChanged( object sender, EventArgs e )
    {
      //on transfert si une modif est apportée aux UDA dans le rowset
      m_rowsetDef.rsRowset.fldATTRSVAL.Value = m_frmUserDefAttr.AttrsVal;
    }

    /// <summary>
    /// Writes to ATTRSVAL of the current field line. BeforeSelect and AfterSelect keep this panel
    /// tied to that line.
    /// </summary>
    private void OnFieldAttrChanged( object sender, EventArgs e )
    {
      //on transfert si une modif est apportée aux UDA dans le field
      FieldDef fld = FieldRowset.RowsetDef.FieldDefs[ "ATTRSVAL" ];
      fld.Value = m_frmUDAField.AttrsVal;
    }

    #endregion
    #endregion

    #region Evénements spécifiques de la forme
    /// <summary>
    /// Moving is refused while the framework handler has unsaved changes; a message asks the user
    /// to save first. After a confirmed move, the whole editor is refreshed.
    /// </summary>
    private void CmdMoveTo()
    {
      if( !( (RowsetTreeDefNodeHandler)base.RowsetTreeDefFramework ).IsDirtyB() )
      {
        using( frmMoveTo frmMoveTo = new frmMoveTo( this.m_app, SCUtil.ComponentTypeE.CT_Rowset, this.RowsetName, this.fldAPPSYSTNAME.FieldDef.Value,
                                                        this.fldSECTFULLPATH.FieldDef.Value, this.StudioSecurity, this.RepositoryEditor.ConfigHelper ) )
        {
          if( frmMoveTo.ShowDialog() == DialogResult.OK )
          {
            m_repEditor.FormRefresh();
          }
        }
      }
      else
      {
        MessageBox.Show( this.m_app.GetAtomText( "txtSaveBeforeMoveObject", AtomType.AM_UI_COMMAND ),
                         this.m_app.GetAtomText( "txtPrgTitle", AtomType.AM_UI_COMMAND ) );
      }
    }

    /// <summary>
    /// Runs only when CloseRow succeeds. The case-sensitive name is used when set, otherwise
    /// GRPNAME.
    /// </summary>
    private void CmdQuickCreateRowsetTreeDef()
    {
      if( CloseRow() )
      {
        string strRowsetName = this.m_rowsetDef.rsRowset.fldGRPNAMECASE.IsNull() ? this.m_rowsetDef.rsRowset.fldGRPNAME.Value : this.m_rowsetDef.rsRowset.fldGRPNAMECASE.Value;

        frmRepEditorChildRowsetTreePK.QuickRowsetTreeCreator( this.m_app,
                                                               this.m_rowsetDef.rsRowset.fldAPPSYSTNAME.Value,
                                                               this.m_rowsetDef.rsRowset.fldSECTFULLPATH.Value,
                                                               this.m_rowsetDef.rsRowset.fldMODNAME.Value,
                                                               strRowsetName
        );
      }
    }

    /// <summary>
    /// The copy form is modeless and owned by the repository editor, and is kept in CopyFromForm.
    /// </summary>
    protected override void CmdCopyFrom()
    {
      CopyFromForm = new frmRepEditorCopyFromRowset( m_app, this, false );
      m_repEditor.AddOwnedForm( CopyFromForm );
      CopyFromForm.Show();
    }    
    #endregion

    /// <summary>
    /// Replaces the table name on every field line whose TABLENAME equals strOldTableName exactly.
    /// String.Equals is case-sensitive, so with "T1" to "T2", a line holding "t1" is left
    /// unchanged. The finally block restores the line position even if a line update throws.
    /// </summary>
    private void UpdateFieldsTableName( string strOldTableName, string strNewTableName )
    {
      if( strOldTableName != strNewTableName )
      {
        Rowset rsField = FieldRowset;
        if( rsField != null && rsField.LineCount != 0 )
        {
          rsField.SaveLinePos();
          try
          {
            FieldDef fldTABLENAME = rsField.RowsetDef.FieldDefs[ "TABLENAME" ];

            for( int iLine = 0; iLine < rsField.LineCount; iLine++ )
            {
              rsField.SelectLine( iLine, false, false );
              if( fldTABLENAME.Value.Equals( strOldTableName ) )
              {
                fldTABLENAME.Value = strNewTableName;
              }
            }
          }
          finally
          {
            rsField.RestoreLinePos( false );
          }
        }
      }
    }

    private void btnSqlCmds_Click( object sender, EventArgs e )
    {
      string strError;
      bool bOK = true;

      // Field states are checked only when the rowset has been modified. An error stops the editor
      // from opening.
      if( m_rowsetDef.IsModified )
      {
        //Validation of the current fields
        strError = m_rowsetDef.rsRowsetField.ValidateFieldState();
        if( !string.IsNullOrEmpty( strError ) )
        {
          MessageBox.Show( HierarchyTranslator.ReplaceTagByDescription( m_app.GetAtomText( strError, AtomType.AM_ERR ), frmMain.UseOldHierarchy ) );
          bOK = false;
        }
      }

      if( bOK )
      {
        using( frmSqlCmdsEditor frm = new frmSqlCmdsEditor( this, m_rowsetDef, this.HierarchyTranslator ) )
        {
          // The editor opens only if it reports itself valid after construction; otherwise a stop
          // message is shown. The spicing icon is refreshed after the dialog closes.
          if( frm.IsValid )
          {
            frm.ShowDialog( m_repEditor );

            this.UpdateSpicingIndicator();
          }
          else
          {
            MessageBox.Show( HierarchyTranslator.ReplaceTagByDescription( m_app.GetAtomText( "ERR_CANNOT_CREATE_DYNAMIC_GROUP", AtomType.AM_ERR ), frmMain.UseOldHierarchy )
                            , this.m_app.GetAtomText( "txtPrgTitle", AtomType.AM_UI_COMMAND ), MessageBoxButtons.OK, MessageBoxIcon.Stop );
          }
        }
      }
    }

    private void UpdateSpicingIndicator()
    {
      // Index 1 is the "lightbulb_on" image for a spiced rowset, index 0 the plain "lightbulb".
      btnSqlCmds.Image = imagesSpicing.Images[ m_rowsetDef.rsRowset.IsSpiced ? 1 : 0 ];
    }

    /// <summary>
    /// Reacts only to fields of this form's tree while the root has a current, undeleted line, and
    /// only when a field loses focus. A QUTYPE of 13 sets the input-mask prompt for INPMASK; any
    /// other non-null value sets the regular-expression prompt. A non-null LANGUE refreshes the
    /// system-value hints.
    /// </summary>
    protected override void OnFldChange( object sender, FieldGenEventArgs e )
    {
      if( this.RowsetTree != null && e.FieldDef.RowsetDef.ActiveRowset != null &&
          e.FieldDef.RowsetDef.ActiveRowset.RowsetTree == this.RowsetTree && this.RowsetTree.RootRowset.CurrentLine >= 0 &&
          this.RowsetTree.RootRowset.LineState != LineState.LS_DELETED && e.FldEvent == FldEvent.FE_LOSING_FOCUS )
      {
        if( e.FieldDef.Name == "QUTYPE" && !e.FieldDef.IsNull )
        {
          fldINPMASK.FieldDef.Prompt = ( e.FieldDef.ValueAsInt == 13 ) ? m_app.GetAtomText( "txtInputMask", AtomType.AM_UI_COMMAND ) : m_app.GetAtomText( "txtRegularExpression", AtomType.AM_UI_COMMAND );
        }

        if( e.FieldDef.Name == "LANGUE" && !e.FieldDef.IsNull )
        {
          SetFieldInfos();
        }
      }

      base.OnFldChange( sender, e );
    }

    private void listViewFields_SetItemInfo( object sender, ListViewBase.SetItemInfoEventArgs e )
    {
      // Every field item uses image 5, "Field16x16.png".
      e.Item.ImageIndex = 5;
    }

    private void btnChangeTable_Click( object sender, EventArgs e )
    {
      RCRowset currentRowset = m_rowsetDef.rsRowset;

      using( frmChangeTable frm = new frmChangeTable( m_rowsetDef ) )
      {
        frm.ShowDialog();
      }
    }

    /// <summary>
    /// Returns the system field's text that matches the hint picture: prompt, default answer or
    /// help. When bCopyToField is true, it also writes that text into the current field language
    /// line. The result is empty if either language rowset is null or the picture is none of the
    /// three.
    /// </summary>
    private string GetFieldInfos( PictureBox pic, bool bCopyToField )
    {
      RCRowsetFieldLanguage rowsetFieldLanguage;
      RCSystemFieldLanguage rowsetSystemFieldLanguage;
      string val = string.Empty;

      rowsetSystemFieldLanguage = m_rowsetDef.rsSystemFieldLanguage;
      rowsetFieldLanguage = m_rowsetDef.rsRowsetFieldLanguage;

      if( rowsetSystemFieldLanguage != null && rowsetFieldLanguage != null )
      {
        if( pic == this.picInfoPrompt )
        {
          val = rowsetSystemFieldLanguage.fldQUDESC.Value;
          if( bCopyToField )
          {
            rowsetFieldLanguage.fldQUDESC.Value = val;
          }
        }
        else if( pic == this.picInfoDefAns )
        {
          val = rowsetSystemFieldLanguage.fldANSDEFAULT.Value;
          if( bCopyToField )
          {
            rowsetFieldLanguage.fldANSDEFAULT.Value = val;
          }
        }
        else if( pic == this.picInfoTooltip )
        {
          val = rowsetSystemFieldLanguage.fldQUHELP.Value;
          if( bCopyToField )
          {
            rowsetFieldLanguage.fldQUHELP.Value = val;
          }
        }
      }

      return val;
    }

    public void SetToolTip( PictureBox pic )
    {
      string strValue = this.GetFieldInfos( pic, false );

      // A hint with no system text is hidden rather than shown with an empty tooltip.
      if( strValue == string.Empty )
      {
        pic.Visible = false;
      }
      else
      {
        toolTipField.ToolTipTitle = this.m_app.GetAtomText( "txtFieldSytemValue", AtomType.AM_UI_COMMAND );
        toolTipField.SetToolTip( pic, strValue );

        pic.Visible = true;
      }
    }

    private void SetFieldInfos()
    {
      RCSystemFieldLanguage rowsetSystemFieldLanguage = m_rowsetDef.rsSystemFieldLanguage;

      // With no attached system field language, all three hints are hidden.
      if( rowsetSystemFieldLanguage == null || rowsetSystemFieldLanguage.IsDetached )
      {
        picInfoPrompt.Visible = false;
        picInfoDefAns.Visible = false;
        picInfoTooltip.Visible = false;
      }
      else
      {
        SetToolTip( picInfoPrompt );
        SetToolTip( picInfoDefAns );
        SetToolTip( picInfoTooltip );
      }
    }

    private void picInfo_Click( object sender, EventArgs e )
    {
      // The tooltip is switched off while the menu opens under the picture, 4 pixels below its
      // bottom edge. The picture is stored in Tag so the copy command knows which text to copy.
      toolTipField.Active = false;

      PictureBox pic = (PictureBox)sender;

      ctxMenuField.Show( pic, 0, pic.Height + 4 );
      ctxMenuField.Tag = pic;

      toolTipField.Active = true;
    }

    private void tsMenuCopyFld_Click( object sender, EventArgs e )
    {                  
      // Tag holds the picture set by picInfo_Click. The copy is skipped if Tag is not a
      // PictureBox.
      PictureBox pic = ctxMenuField.Tag as PictureBox;
      
      if (pic != null)
      {
        GetFieldInfos( pic, true );
      }
    }
  }
}
