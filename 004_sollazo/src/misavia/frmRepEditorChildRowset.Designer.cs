using DalteRia;
using DalteRia.Framework.Window;
using DalteRia.Toolkit.Window;
using DalteRia.Toolkit.Window.Ext;

namespace misavia
{
  partial class frmRepEditorChildRowset
  {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose( bool bDisposing )
    {
      if( bDisposing )
      {
        m_frmUserDefAttr.DetachToForm( this.tabPageUDA );

        m_frmUDAField.DetachToForm( this.tabPageFieldUDA );

        if( m_evFieldAttrChanged != null )
        {
          m_frmUDAField.ValueChanged -= m_evFieldAttrChanged;
          m_evFieldAttrChanged = null;
        }

        m_frmUDAField.Dispose();

        if( m_evRowsetAttrChanged != null )
        {
          m_frmUserDefAttr.ValueChanged -= m_evRowsetAttrChanged;
          m_evRowsetAttrChanged = null;
        }

        if( m_delOnLangAfterExecCmd != null )
        {
          m_scNodeAPPQUESTTXT.AfterExecuteCmd -= m_delOnLangAfterExecCmd;
          m_delOnLangAfterExecCmd = null;
        }

        if( m_repEditor != null )
        {
          DevComponents.DotNetBar.Bar mainBar = m_repEditor.MainBar.Bars[ "mnuMain" ];
          DevComponents.DotNetBar.ButtonItem item = mainBar.Items[ "miTools" ] as DevComponents.DotNetBar.ButtonItem;
          item.SubItems.Remove( CMD_QK_CREATE_ROWSETTREE );
          m_repEditor.m_cmdHolder.RemoveCmd( CMD_QK_CREATE_ROWSETTREE );
        }

        if( m_langHandler != null )
        {
          m_langHandler.Dispose();
          m_langHandler = null;
        }

        if( m_scNodeAPPQUESTTXT != null )
        {
          m_scNodeAPPQUESTTXT.Dispose();
          m_scNodeAPPQUESTTXT = null;
        }

        if( m_scNodeAPPQUEST != null )
        {
          m_scNodeAPPQUEST.Dispose();
          m_scNodeAPPQUEST = null;
        }

        if( components != null )
        {
          components.Dispose();
        }
      }
      base.Dispose( bDisposing );
    }

    #region Component Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( misavia.frmRepEditorChildRowset ) );
      this.tabControlMain = new System.Windows.Forms.TabControl();
      this.tabPageInfo = new System.Windows.Forms.TabPage();
      this.btnChangeTable = new System.Windows.Forms.Button();
      this.btnSqlCmds = new System.Windows.Forms.Button();
      this.fldCLASSNAME = new DalteRia.DalteRiaField();
      this.staCLASSNAME = new DalteRia.DalteRiaStat();
      this.fldROWSETSDESC = new DalteRia.DalteRiaField();
      this.staROWSETSDESC = new DalteRia.DalteRiaStat();
      this.staLinkTABLENAME = new DalteRia.Toolkit.Window.FldLinkLabel();
      this.staLinkMODNAME = new DalteRia.Toolkit.Window.FldLinkLabel();
      this.staLinkSECTFULLPATH = new DalteRia.Toolkit.Window.FldLinkLabel();
      this.staLinkAPPSYSTNAME = new DalteRia.Toolkit.Window.FldLinkLabel();
      this.fldTABLENAME = new DalteRia.DalteRiaField();
      this.fldROWSETNAMECASE = new DalteRia.DalteRiaField();
      this.staROWSETNAMECASE = new DalteRia.DalteRiaStat();
      this.fldMODNAME = new DalteRia.DalteRiaField();
      this.fldSECTFULLPATH = new DalteRia.DalteRiaField();
      this.fldAPPSYSTNAME = new DalteRia.DalteRiaField();
      this.tabPageField = new System.Windows.Forms.TabPage();
      this.panelDown = new System.Windows.Forms.Panel();
      this.tabControlField = new System.Windows.Forms.TabControl();
      this.tabPageFieldOpt = new System.Windows.Forms.TabPage();
      this.fldPROPNAME = new DalteRia.DalteRiaField();
      this.staPROPNAME = new DalteRia.DalteRiaStat();
      this.staLinkLISTSQLNAME = new DalteRia.Toolkit.Window.FldLinkLabel();
      this.staLinkSQLNAME = new DalteRia.Toolkit.Window.FldLinkLabel();
      this.grpAttributes = new System.Windows.Forms.GroupBox();
      this.fldCBInsTrgr = new DalteRia.Toolkit.Window.FldCheckBox();
      this.fldCBAutoInc = new DalteRia.Toolkit.Window.FldCheckBox();
      this.fldCBFldInvisible = new DalteRia.Toolkit.Window.FldCheckBox();
      this.fldCBUserFlag = new DalteRia.Toolkit.Window.FldCheckBox();
      this.fldCBFldNotAccessible = new DalteRia.Toolkit.Window.FldCheckBox();
      this.fldCBFldOutOfRowset = new DalteRia.Toolkit.Window.FldCheckBox();
      this.fldCBDefAnsFixed = new DalteRia.Toolkit.Window.FldCheckBox();
      this.fldCBDefAnsSql = new DalteRia.Toolkit.Window.FldCheckBox();
      this.fldCBNoEcho = new DalteRia.Toolkit.Window.FldCheckBox();
      this.fldCBStampInsert = new DalteRia.Toolkit.Window.FldCheckBox();
      this.fldCBAnsRequired = new DalteRia.Toolkit.Window.FldCheckBox();
      this.fldCBStampUpd = new DalteRia.Toolkit.Window.FldCheckBox();
      this.fldCBPk = new DalteRia.Toolkit.Window.FldCheckBox();
      this.fldCBValidateJoin = new DalteRia.Toolkit.Window.FldCheckBox();
      this.fldCBUpdDBIgnored = new DalteRia.Toolkit.Window.FldCheckBox();
      this.fldCBExecJoinAnyTime = new DalteRia.Toolkit.Window.FldCheckBox();
      this.fldCBNotDBField = new DalteRia.Toolkit.Window.FldCheckBox();
      this.fldCBExecJoinValidation = new DalteRia.Toolkit.Window.FldCheckBox();
      this.fldCBChoiceLstOneTime = new DalteRia.Toolkit.Window.FldCheckBox();
      this.fldCBChoiceLstXTimes = new DalteRia.Toolkit.Window.FldCheckBox();
      this.fldCDNCMD = new DalteRia.DalteRiaField();
      this.staCDNCMD = new DalteRia.DalteRiaStat();
      this.fldOUTMASK = new DalteRia.DalteRiaField();
      this.staOUTMASK = new DalteRia.DalteRiaStat();
      this.fldINPMASK = new DalteRia.DalteRiaField();
      this.staINPMASK = new DalteRia.DalteRiaStat();
      this.fldLISTSQLNAME = new DalteRia.DalteRiaField();
      this.fldSQLNAME = new DalteRia.DalteRiaField();
      this.tabPageLang = new System.Windows.Forms.TabPage();
      this.picInfoTooltip = new System.Windows.Forms.PictureBox();
      this.picInfoDefAns = new System.Windows.Forms.PictureBox();
      this.picInfoPrompt = new System.Windows.Forms.PictureBox();
      this.staLANGUE = new DalteRia.DalteRiaStat();
      this.fldDEFINEDLANGLIST = new DalteRia.DalteRiaField();
      this.tabLang = new DalteRia.Framework.Window.RowsetTreeDefNodeToolbar();
      this.staLinkHELP = new DalteRia.Toolkit.Window.FldLinkLabel();
      this.fldQUHELP = new DalteRia.DalteRiaField();
      this.fldANSDEFAULT = new DalteRia.DalteRiaField();
      this.staANSDEFAULT = new DalteRia.DalteRiaStat();
      this.fldQUDESC = new DalteRia.DalteRiaField();
      this.staQUDESC = new DalteRia.DalteRiaStat();
      this.tabPageFieldUDA = new System.Windows.Forms.TabPage();
      this.splitter1 = new System.Windows.Forms.Splitter();
      this.panelUp = new System.Windows.Forms.Panel();
      this.butInfo = new System.Windows.Forms.Button();
      this.listViewFields = new DalteRia.Framework.Window.ListViewAttachedToFW();
      this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
      this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
      this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
      this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
      this.butDwn = new System.Windows.Forms.Button();
      this.butAddField = new System.Windows.Forms.Button();
      this.butUp = new System.Windows.Forms.Button();
      this.butRemove = new System.Windows.Forms.Button();
      this.tabPageNotes = new System.Windows.Forms.TabPage();
      this.fldROWSETDESC = new DalteRia.DalteRiaField();
      this.tabPageUDA = new System.Windows.Forms.TabPage();
      this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
      this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
      this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
      this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
      this.tabMain = new DalteRia.Framework.Window.RowsetTreeDefNodeToolbar();
      this.indicatorFldModNotes = new DalteRia.Toolkit.Window.IndicatorFieldFilled( this.components );
      this.imagesSpicing = new System.Windows.Forms.ImageList( this.components );
      this.toolTipField = new System.Windows.Forms.ToolTip( this.components );
      this.ctxMenuField = new System.Windows.Forms.ContextMenuStrip( this.components );
      this.tsMenuCopyFld = new System.Windows.Forms.ToolStripMenuItem();
      this.panelMain.SuspendLayout();
      this.tabControlMain.SuspendLayout();
      this.tabPageInfo.SuspendLayout();
      this.tabPageField.SuspendLayout();
      this.panelDown.SuspendLayout();
      this.tabControlField.SuspendLayout();
      this.tabPageFieldOpt.SuspendLayout();
      this.grpAttributes.SuspendLayout();
      this.tabPageLang.SuspendLayout();
      ( (System.ComponentModel.ISupportInitialize)( this.picInfoTooltip ) ).BeginInit();
      ( (System.ComponentModel.ISupportInitialize)( this.picInfoDefAns ) ).BeginInit();
      ( (System.ComponentModel.ISupportInitialize)( this.picInfoPrompt ) ).BeginInit();
      this.panelUp.SuspendLayout();
      this.tabPageNotes.SuspendLayout();
      this.ctxMenuField.SuspendLayout();
      this.SuspendLayout();
      // 
      // images
      // 
      this.images.ImageStream = ( (System.Windows.Forms.ImageListStreamer)( resources.GetObject( "images.ImageStream" ) ) );
      this.images.Images.SetKeyName( 0, "General16x16.bmp" );
      this.images.Images.SetKeyName( 1, "Note16x16.bmp" );
      this.images.Images.SetKeyName( 2, "Language16x16.bmp" );
      this.images.Images.SetKeyName( 3, "UDA16x16.bmp" );
      this.images.Images.SetKeyName( 4, "Advanced16x16.bmp" );
      this.images.Images.SetKeyName( 5, "Field16x16.png" );
      // 
      // panelMain
      // 
      this.panelMain.AutoScroll = true;
      this.panelMain.Controls.Add( this.tabControlMain );
      this.panelMain.Controls.Add( this.tabMain );
      this.panelMain.Size = new System.Drawing.Size( 784, 557 );
      // 
      // tabControlMain
      // 
      this.tabControlMain.Controls.Add( this.tabPageInfo );
      this.tabControlMain.Controls.Add( this.tabPageField );
      this.tabControlMain.Controls.Add( this.tabPageNotes );
      this.tabControlMain.Controls.Add( this.tabPageUDA );
      this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tabControlMain.ImageList = this.images;
      this.tabControlMain.Location = new System.Drawing.Point( 0, 24 );
      this.tabControlMain.Name = "tabControlMain";
      this.tabControlMain.SelectedIndex = 0;
      this.tabControlMain.Size = new System.Drawing.Size( 784, 533 );
      this.tabControlMain.TabIndex = 0;
      // 
      // tabPageInfo
      // 
      this.tabPageInfo.AutoScroll = true;
      this.tabPageInfo.Controls.Add( this.btnChangeTable );
      this.tabPageInfo.Controls.Add( this.btnSqlCmds );
      this.tabPageInfo.Controls.Add( this.fldCLASSNAME );
      this.tabPageInfo.Controls.Add( this.staCLASSNAME );
      this.tabPageInfo.Controls.Add( this.fldROWSETSDESC );
      this.tabPageInfo.Controls.Add( this.staROWSETSDESC );
      this.tabPageInfo.Controls.Add( this.staLinkTABLENAME );
      this.tabPageInfo.Controls.Add( this.staLinkMODNAME );
      this.tabPageInfo.Controls.Add( this.staLinkSECTFULLPATH );
      this.tabPageInfo.Controls.Add( this.staLinkAPPSYSTNAME );
      this.tabPageInfo.Controls.Add( this.fldTABLENAME );
      this.tabPageInfo.Controls.Add( this.fldROWSETNAMECASE );
      this.tabPageInfo.Controls.Add( this.staROWSETNAMECASE );
      this.tabPageInfo.Controls.Add( this.fldMODNAME );
      this.tabPageInfo.Controls.Add( this.fldSECTFULLPATH );
      this.tabPageInfo.Controls.Add( this.fldAPPSYSTNAME );
      this.tabPageInfo.ImageIndex = 0;
      this.tabPageInfo.Location = new System.Drawing.Point( 4, 23 );
      this.tabPageInfo.Name = "tabPageInfo";
      this.tabPageInfo.Size = new System.Drawing.Size( 776, 506 );
      this.tabPageInfo.TabIndex = 1;
      this.tabPageInfo.Text = "Info";
      // 
      // btnChangeTable
      // 
      this.btnChangeTable.Location = new System.Drawing.Point( 383, 148 );
      this.btnChangeTable.Name = "btnChangeTable";
      this.btnChangeTable.Size = new System.Drawing.Size( 75, 23 );
      this.btnChangeTable.TabIndex = 41;
      this.btnChangeTable.Text = "Change...";
      this.btnChangeTable.UseVisualStyleBackColor = true;
      this.btnChangeTable.Click += new System.EventHandler( this.btnChangeTable_Click );
      // 
      // btnSqlCmds
      // 
      this.btnSqlCmds.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btnSqlCmds.Location = new System.Drawing.Point( 109, 232 );
      this.btnSqlCmds.Name = "btnSqlCmds";
      this.btnSqlCmds.Size = new System.Drawing.Size( 268, 23 );
      this.btnSqlCmds.TabIndex = 40;
      this.btnSqlCmds.Text = "Modify the Sql Commands for this RowsetDef ...";
      this.btnSqlCmds.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.btnSqlCmds.UseVisualStyleBackColor = true;
      this.btnSqlCmds.Click += new System.EventHandler( this.btnSqlCmds_Click );
      // 
      // fldCLASSNAME
      // 
      this.fldCLASSNAME.BackColor = System.Drawing.SystemColors.Window;
      this.fldCLASSNAME.DropDownWidth = 176;
      this.fldCLASSNAME.FieldName = "CLASSNAME";
      this.fldCLASSNAME.Location = new System.Drawing.Point( 109, 204 );
      this.fldCLASSNAME.Name = "fldCLASSNAME";
      this.fldCLASSNAME.RowsetName = "GRPMODGRP";
      this.fldCLASSNAME.Size = new System.Drawing.Size( 500, 22 );
      this.fldCLASSNAME.TabIndex = 39;
      this.fldCLASSNAME.TabStop = false;
      // 
      // staCLASSNAME
      // 
      this.staCLASSNAME.AtomType = DalteRia.AtomType.ATTR_NONE;
      this.staCLASSNAME.ControlType = DalteRia.CtlType.CT_TEXTBOX;
      this.staCLASSNAME.FieldName = "CLASSNAME";
      this.staCLASSNAME.Location = new System.Drawing.Point( 11, 204 );
      this.staCLASSNAME.Name = "staCLASSNAME";
      this.staCLASSNAME.Prefix = false;
      this.staCLASSNAME.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.RM_ENS_ALWAYS;
      this.staCLASSNAME.RowsetName = "GRPMODGRP";
      this.staCLASSNAME.Size = new System.Drawing.Size( 96, 16 );
      this.staCLASSNAME.TabIndex = 38;
      this.staCLASSNAME.TabStop = false;
      this.staCLASSNAME.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
      // 
      // fldROWSETSDESC
      // 
      this.fldROWSETSDESC.BackColor = System.Drawing.SystemColors.Window;
      this.fldROWSETSDESC.DropDownWidth = 176;
      this.fldROWSETSDESC.FieldName = "GRPSDESC";
      this.fldROWSETSDESC.Location = new System.Drawing.Point( 109, 176 );
      this.fldROWSETSDESC.Name = "fldROWSETSDESC";
      this.fldROWSETSDESC.RowsetName = "GRPMODGRP";
      this.fldROWSETSDESC.Size = new System.Drawing.Size( 500, 22 );
      this.fldROWSETSDESC.TabIndex = 37;
      this.fldROWSETSDESC.TabStop = false;
      // 
      // staROWSETSDESC
      // 
      this.staROWSETSDESC.AtomType = DalteRia.AtomType.ATTR_NONE;
      this.staROWSETSDESC.ControlType = DalteRia.CtlType.CT_TEXTBOX;
      this.staROWSETSDESC.FieldName = "GRPSDESC";
      this.staROWSETSDESC.Location = new System.Drawing.Point( 11, 176 );
      this.staROWSETSDESC.Name = "staROWSETSDESC";
      this.staROWSETSDESC.Prefix = false;
      this.staROWSETSDESC.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.RM_ENS_ALWAYS;
      this.staROWSETSDESC.RowsetName = "GRPMODGRP";
      this.staROWSETSDESC.Size = new System.Drawing.Size( 96, 16 );
      this.staROWSETSDESC.TabIndex = 36;
      this.staROWSETSDESC.TabStop = false;
      this.staROWSETSDESC.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
      // 
      // staLinkTABLENAME
      // 
      this.staLinkTABLENAME.BindVisible = true;
      this.staLinkTABLENAME.FieldFullName = new DalteRia.Toolkit.FldFullName( "MODGRP", "TABLENAME" );
      this.staLinkTABLENAME.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
      this.staLinkTABLENAME.Location = new System.Drawing.Point( 8, 148 );
      this.staLinkTABLENAME.Name = "staLinkTABLENAME";
      this.staLinkTABLENAME.RequiredMode = DalteRia.Toolkit.Window.FldLabel.RequiredModeE.RM_ENS_ALWAYS;
      this.staLinkTABLENAME.Size = new System.Drawing.Size( 90, 16 );
      this.staLinkTABLENAME.TabIndex = 35;
      this.staLinkTABLENAME.TabStop = true;
      this.staLinkTABLENAME.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler( this.OnLinkClicked );
      // 
      // staLinkMODNAME
      // 
      this.staLinkMODNAME.BindVisible = true;
      this.staLinkMODNAME.FieldFullName = new DalteRia.Toolkit.FldFullName( "MODGRP", "MODNAME" );
      this.staLinkMODNAME.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
      this.staLinkMODNAME.Location = new System.Drawing.Point( 8, 90 );
      this.staLinkMODNAME.Name = "staLinkMODNAME";
      this.staLinkMODNAME.RequiredMode = DalteRia.Toolkit.Window.FldLabel.RequiredModeE.RM_ENS_ALWAYS;
      this.staLinkMODNAME.Size = new System.Drawing.Size( 90, 16 );
      this.staLinkMODNAME.TabIndex = 34;
      this.staLinkMODNAME.TabStop = true;
      this.staLinkMODNAME.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler( this.OnLinkClicked );
      // 
      // staLinkSECTFULLPATH
      // 
      this.staLinkSECTFULLPATH.BindVisible = true;
      this.staLinkSECTFULLPATH.FieldFullName = new DalteRia.Toolkit.FldFullName( "MODGRP", "SECTFULLPATH" );
      this.staLinkSECTFULLPATH.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
      this.staLinkSECTFULLPATH.Location = new System.Drawing.Point( 8, 61 );
      this.staLinkSECTFULLPATH.Name = "staLinkSECTFULLPATH";
      this.staLinkSECTFULLPATH.RequiredMode = DalteRia.Toolkit.Window.FldLabel.RequiredModeE.RM_ENS_ALWAYS;
      this.staLinkSECTFULLPATH.Size = new System.Drawing.Size( 90, 16 );
      this.staLinkSECTFULLPATH.TabIndex = 33;
      this.staLinkSECTFULLPATH.TabStop = true;
      this.staLinkSECTFULLPATH.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler( this.OnLinkClicked );
      // 
      // staLinkAPPSYSTNAME
      // 
      this.staLinkAPPSYSTNAME.BindVisible = true;
      this.staLinkAPPSYSTNAME.FieldFullName = new DalteRia.Toolkit.FldFullName( "MODGRP", "APPSYSTNAME" );
      this.staLinkAPPSYSTNAME.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
      this.staLinkAPPSYSTNAME.Location = new System.Drawing.Point( 8, 32 );
      this.staLinkAPPSYSTNAME.Name = "staLinkAPPSYSTNAME";
      this.staLinkAPPSYSTNAME.RequiredMode = DalteRia.Toolkit.Window.FldLabel.RequiredModeE.RM_ENS_ALWAYS;
      this.staLinkAPPSYSTNAME.Size = new System.Drawing.Size( 90, 16 );
      this.staLinkAPPSYSTNAME.TabIndex = 32;
      this.staLinkAPPSYSTNAME.TabStop = true;
      this.staLinkAPPSYSTNAME.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler( this.OnLinkClicked );
      // 
      // fldTABLENAME
      // 
      this.fldTABLENAME.BackColor = System.Drawing.SystemColors.Window;
      this.fldTABLENAME.DropDownWidth = 174;
      this.fldTABLENAME.FieldName = "TABLENAME";
      this.fldTABLENAME.Location = new System.Drawing.Point( 109, 148 );
      this.fldTABLENAME.Name = "fldTABLENAME";
      this.fldTABLENAME.RowsetName = "GRPMODGRP";
      this.fldTABLENAME.Size = new System.Drawing.Size( 268, 22 );
      this.fldTABLENAME.TabIndex = 27;
      this.fldTABLENAME.TabStop = false;
      // 
      // fldROWSETNAMECASE
      // 
      this.fldROWSETNAMECASE.BackColor = System.Drawing.SystemColors.Window;
      this.fldROWSETNAMECASE.DropDownWidth = 176;
      this.fldROWSETNAMECASE.FieldName = "GRPNAMECASE";
      this.fldROWSETNAMECASE.Location = new System.Drawing.Point( 109, 119 );
      this.fldROWSETNAMECASE.Name = "fldROWSETNAMECASE";
      this.fldROWSETNAMECASE.RowsetName = "GRPMODGRP";
      this.fldROWSETNAMECASE.Size = new System.Drawing.Size( 268, 22 );
      this.fldROWSETNAMECASE.TabIndex = 25;
      this.fldROWSETNAMECASE.TabStop = false;
      // 
      // staROWSETNAMECASE
      // 
      this.staROWSETNAMECASE.AtomType = DalteRia.AtomType.ATTR_NONE;
      this.staROWSETNAMECASE.ControlType = DalteRia.CtlType.CT_TEXTBOX;
      this.staROWSETNAMECASE.FieldName = "GRPNAMECASE";
      this.staROWSETNAMECASE.Location = new System.Drawing.Point( 11, 119 );
      this.staROWSETNAMECASE.Name = "staROWSETNAMECASE";
      this.staROWSETNAMECASE.Prefix = false;
      this.staROWSETNAMECASE.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.RM_ENS_NEVER;
      this.staROWSETNAMECASE.RowsetName = "GRPMODGRP";
      this.staROWSETNAMECASE.Size = new System.Drawing.Size( 96, 16 );
      this.staROWSETNAMECASE.TabIndex = 24;
      this.staROWSETNAMECASE.TabStop = false;
      this.staROWSETNAMECASE.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
      // 
      // fldMODNAME
      // 
      this.fldMODNAME.BackColor = System.Drawing.SystemColors.Window;
      this.fldMODNAME.DropDownWidth = 176;
      this.fldMODNAME.FieldName = "MODNAME";
      this.fldMODNAME.Location = new System.Drawing.Point( 109, 90 );
      this.fldMODNAME.Name = "fldMODNAME";
      this.fldMODNAME.RowsetName = "GRPMODGRP";
      this.fldMODNAME.Size = new System.Drawing.Size( 268, 22 );
      this.fldMODNAME.TabIndex = 23;
      this.fldMODNAME.TabStop = false;
      // 
      // fldSECTFULLPATH
      // 
      this.fldSECTFULLPATH.BackColor = System.Drawing.SystemColors.Window;
      this.fldSECTFULLPATH.DropDownWidth = 350;
      this.fldSECTFULLPATH.FieldName = "SECTFULLPATH";
      this.fldSECTFULLPATH.Location = new System.Drawing.Point( 109, 61 );
      this.fldSECTFULLPATH.Name = "fldSECTFULLPATH";
      this.fldSECTFULLPATH.RowsetName = "GRPMODGRP";
      this.fldSECTFULLPATH.Size = new System.Drawing.Size( 500, 22 );
      this.fldSECTFULLPATH.TabIndex = 21;
      this.fldSECTFULLPATH.TabStop = false;
      // 
      // fldAPPSYSTNAME
      // 
      this.fldAPPSYSTNAME.BackColor = System.Drawing.SystemColors.Window;
      this.fldAPPSYSTNAME.DropDownWidth = 95;
      this.fldAPPSYSTNAME.FieldName = "APPSYSTNAME";
      this.fldAPPSYSTNAME.Location = new System.Drawing.Point( 109, 32 );
      this.fldAPPSYSTNAME.Name = "fldAPPSYSTNAME";
      this.fldAPPSYSTNAME.RowsetName = "GRPMODGRP";
      this.fldAPPSYSTNAME.Size = new System.Drawing.Size( 268, 22 );
      this.fldAPPSYSTNAME.TabIndex = 19;
      this.fldAPPSYSTNAME.TabStop = false;
      // 
      // tabPageField
      // 
      this.tabPageField.AutoScroll = true;
      this.tabPageField.Controls.Add( this.panelDown );
      this.tabPageField.Controls.Add( this.splitter1 );
      this.tabPageField.Controls.Add( this.panelUp );
      this.tabPageField.ImageIndex = 5;
      this.tabPageField.Location = new System.Drawing.Point( 4, 23 );
      this.tabPageField.Name = "tabPageField";
      this.tabPageField.Size = new System.Drawing.Size( 776, 506 );
      this.tabPageField.TabIndex = 0;
      this.tabPageField.Text = "FieldDefs";
      // 
      // panelDown
      // 
      this.panelDown.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.panelDown.Controls.Add( this.tabControlField );
      this.panelDown.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panelDown.Location = new System.Drawing.Point( 0, 216 );
      this.panelDown.Name = "panelDown";
      this.panelDown.Size = new System.Drawing.Size( 776, 290 );
      this.panelDown.TabIndex = 103;
      // 
      // tabControlField
      // 
      this.tabControlField.Controls.Add( this.tabPageFieldOpt );
      this.tabControlField.Controls.Add( this.tabPageLang );
      this.tabControlField.Controls.Add( this.tabPageFieldUDA );
      this.tabControlField.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tabControlField.ImageList = this.images;
      this.tabControlField.Location = new System.Drawing.Point( 0, 0 );
      this.tabControlField.Name = "tabControlField";
      this.tabControlField.SelectedIndex = 0;
      this.tabControlField.Size = new System.Drawing.Size( 772, 286 );
      this.tabControlField.TabIndex = 0;
      // 
      // tabPageFieldOpt
      // 
      this.tabPageFieldOpt.AutoScroll = true;
      this.tabPageFieldOpt.Controls.Add( this.fldPROPNAME );
      this.tabPageFieldOpt.Controls.Add( this.staPROPNAME );
      this.tabPageFieldOpt.Controls.Add( this.staLinkLISTSQLNAME );
      this.tabPageFieldOpt.Controls.Add( this.staLinkSQLNAME );
      this.tabPageFieldOpt.Controls.Add( this.grpAttributes );
      this.tabPageFieldOpt.Controls.Add( this.fldCDNCMD );
      this.tabPageFieldOpt.Controls.Add( this.staCDNCMD );
      this.tabPageFieldOpt.Controls.Add( this.fldOUTMASK );
      this.tabPageFieldOpt.Controls.Add( this.staOUTMASK );
      this.tabPageFieldOpt.Controls.Add( this.fldINPMASK );
      this.tabPageFieldOpt.Controls.Add( this.staINPMASK );
      this.tabPageFieldOpt.Controls.Add( this.fldLISTSQLNAME );
      this.tabPageFieldOpt.Controls.Add( this.fldSQLNAME );
      this.tabPageFieldOpt.ImageIndex = 4;
      this.tabPageFieldOpt.Location = new System.Drawing.Point( 4, 23 );
      this.tabPageFieldOpt.Name = "tabPageFieldOpt";
      this.tabPageFieldOpt.Size = new System.Drawing.Size( 764, 259 );
      this.tabPageFieldOpt.TabIndex = 0;
      this.tabPageFieldOpt.Text = "Option";
      // 
      // fldPROPNAME
      // 
      this.fldPROPNAME.BackColor = System.Drawing.SystemColors.Window;
      this.fldPROPNAME.DropDownWidth = 208;
      this.fldPROPNAME.FieldName = "PROPNAME";
      this.fldPROPNAME.Location = new System.Drawing.Point( 520, 71 );
      this.fldPROPNAME.Name = "fldPROPNAME";
      this.fldPROPNAME.RowsetName = "GRPAPPQUEST";
      this.fldPROPNAME.Size = new System.Drawing.Size( 208, 22 );
      this.fldPROPNAME.TabIndex = 55;
      // 
      // staPROPNAME
      // 
      this.staPROPNAME.AtomType = DalteRia.AtomType.ATTR_NONE;
      this.staPROPNAME.ControlType = DalteRia.CtlType.CT_TEXTBOX;
      this.staPROPNAME.FieldName = "PROPNAME";
      this.staPROPNAME.Location = new System.Drawing.Point( 385, 71 );
      this.staPROPNAME.Name = "staPROPNAME";
      this.staPROPNAME.Prefix = false;
      this.staPROPNAME.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.RM_ENS_ALWAYS;
      this.staPROPNAME.RowsetName = "GRPAPPQUEST";
      this.staPROPNAME.Size = new System.Drawing.Size( 129, 16 );
      this.staPROPNAME.TabIndex = 54;
      this.staPROPNAME.TabStop = false;
      this.staPROPNAME.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
      // 
      // staLinkLISTSQLNAME
      // 
      this.staLinkLISTSQLNAME.BindVisible = true;
      this.staLinkLISTSQLNAME.FieldFullName = new DalteRia.Toolkit.FldFullName( "GRPAPPQUEST", "LISTSQLNAME" );
      this.staLinkLISTSQLNAME.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
      this.staLinkLISTSQLNAME.Location = new System.Drawing.Point( 8, 42 );
      this.staLinkLISTSQLNAME.Name = "staLinkLISTSQLNAME";
      this.staLinkLISTSQLNAME.RequiredMode = DalteRia.Toolkit.Window.FldLabel.RequiredModeE.RM_ENS_ALWAYS;
      this.staLinkLISTSQLNAME.Size = new System.Drawing.Size( 144, 16 );
      this.staLinkLISTSQLNAME.TabIndex = 53;
      this.staLinkLISTSQLNAME.TabStop = true;
      this.staLinkLISTSQLNAME.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler( this.OnLinkClicked );
      // 
      // staLinkSQLNAME
      // 
      this.staLinkSQLNAME.BindVisible = true;
      this.staLinkSQLNAME.FieldFullName = new DalteRia.Toolkit.FldFullName( "GRPAPPQUEST", "SQLNAME" );
      this.staLinkSQLNAME.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
      this.staLinkSQLNAME.Location = new System.Drawing.Point( 8, 13 );
      this.staLinkSQLNAME.Name = "staLinkSQLNAME";
      this.staLinkSQLNAME.RequiredMode = DalteRia.Toolkit.Window.FldLabel.RequiredModeE.RM_ENS_ALWAYS;
      this.staLinkSQLNAME.Size = new System.Drawing.Size( 144, 16 );
      this.staLinkSQLNAME.TabIndex = 52;
      this.staLinkSQLNAME.TabStop = true;
      this.staLinkSQLNAME.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler( this.OnLinkClicked );
      // 
      // grpAttributes
      // 
      this.grpAttributes.Controls.Add( this.fldCBInsTrgr );
      this.grpAttributes.Controls.Add( this.fldCBAutoInc );
      this.grpAttributes.Controls.Add( this.fldCBFldInvisible );
      this.grpAttributes.Controls.Add( this.fldCBUserFlag );
      this.grpAttributes.Controls.Add( this.fldCBFldNotAccessible );
      this.grpAttributes.Controls.Add( this.fldCBFldOutOfRowset );
      this.grpAttributes.Controls.Add( this.fldCBDefAnsFixed );
      this.grpAttributes.Controls.Add( this.fldCBDefAnsSql );
      this.grpAttributes.Controls.Add( this.fldCBNoEcho );
      this.grpAttributes.Controls.Add( this.fldCBStampInsert );
      this.grpAttributes.Controls.Add( this.fldCBAnsRequired );
      this.grpAttributes.Controls.Add( this.fldCBStampUpd );
      this.grpAttributes.Controls.Add( this.fldCBPk );
      this.grpAttributes.Controls.Add( this.fldCBValidateJoin );
      this.grpAttributes.Controls.Add( this.fldCBUpdDBIgnored );
      this.grpAttributes.Controls.Add( this.fldCBExecJoinAnyTime );
      this.grpAttributes.Controls.Add( this.fldCBNotDBField );
      this.grpAttributes.Controls.Add( this.fldCBExecJoinValidation );
      this.grpAttributes.Controls.Add( this.fldCBChoiceLstOneTime );
      this.grpAttributes.Controls.Add( this.fldCBChoiceLstXTimes );
      this.grpAttributes.Location = new System.Drawing.Point( 11, 100 );
      this.grpAttributes.Name = "grpAttributes";
      this.grpAttributes.Size = new System.Drawing.Size( 717, 152 );
      this.grpAttributes.TabIndex = 51;
      this.grpAttributes.TabStop = false;
      this.grpAttributes.Text = "Attributes";
      // 
      // fldCBInsTrgr
      // 
      this.fldCBInsTrgr.AutoSize = true;
      this.fldCBInsTrgr.BindEnabled = true;
      this.fldCBInsTrgr.BindVisible = true;
      this.fldCBInsTrgr.ChoiceIndex = 19;
      this.fldCBInsTrgr.FieldFullName = new DalteRia.Toolkit.FldFullName( "GRPAPPQUEST", "QUSTATEREP" );
      this.fldCBInsTrgr.Location = new System.Drawing.Point( 468, 109 );
      this.fldCBInsTrgr.Name = "fldCBInsTrgr";
      this.fldCBInsTrgr.Size = new System.Drawing.Size( 183, 17 );
      this.fldCBInsTrgr.TabIndex = 19;
      this.fldCBInsTrgr.Text = "Déclenche cmd SQL avant inser.";
      this.fldCBInsTrgr.UseVisualStyleBackColor = true;
      // 
      // fldCBAutoInc
      // 
      this.fldCBAutoInc.AutoSize = true;
      this.fldCBAutoInc.BindEnabled = true;
      this.fldCBAutoInc.BindVisible = true;
      this.fldCBAutoInc.ChoiceIndex = 18;
      this.fldCBAutoInc.FieldFullName = new DalteRia.Toolkit.FldFullName( "GRPAPPQUEST", "QUSTATEREP" );
      this.fldCBAutoInc.Location = new System.Drawing.Point( 468, 92 );
      this.fldCBAutoInc.Name = "fldCBAutoInc";
      this.fldCBAutoInc.Size = new System.Drawing.Size( 171, 17 );
      this.fldCBAutoInc.TabIndex = 18;
      this.fldCBAutoInc.Text = "Auto-incrémentation par SGBD";
      this.fldCBAutoInc.UseVisualStyleBackColor = true;
      // 
      // fldCBFldInvisible
      // 
      this.fldCBFldInvisible.AutoSize = true;
      this.fldCBFldInvisible.BindEnabled = true;
      this.fldCBFldInvisible.BindVisible = true;
      this.fldCBFldInvisible.ChoiceIndex = 0;
      this.fldCBFldInvisible.FieldFullName = new DalteRia.Toolkit.FldFullName( "GRPAPPQUEST", "QUSTATEREP" );
      this.fldCBFldInvisible.Location = new System.Drawing.Point( 16, 24 );
      this.fldCBFldInvisible.Name = "fldCBFldInvisible";
      this.fldCBFldInvisible.Size = new System.Drawing.Size( 99, 17 );
      this.fldCBFldInvisible.TabIndex = 0;
      this.fldCBFldInvisible.Text = "Champ invisible";
      this.fldCBFldInvisible.UseVisualStyleBackColor = true;
      // 
      // fldCBUserFlag
      // 
      this.fldCBUserFlag.AutoSize = true;
      this.fldCBUserFlag.BindEnabled = true;
      this.fldCBUserFlag.BindVisible = true;
      this.fldCBUserFlag.ChoiceIndex = 17;
      this.fldCBUserFlag.FieldFullName = new DalteRia.Toolkit.FldFullName( "GRPAPPQUEST", "QUSTATEREP" );
      this.fldCBUserFlag.Location = new System.Drawing.Point( 468, 75 );
      this.fldCBUserFlag.Name = "fldCBUserFlag";
      this.fldCBUserFlag.Size = new System.Drawing.Size( 114, 17 );
      this.fldCBUserFlag.TabIndex = 17;
      this.fldCBUserFlag.Text = "Drapeau utilisateur";
      this.fldCBUserFlag.UseVisualStyleBackColor = true;
      // 
      // fldCBFldNotAccessible
      // 
      this.fldCBFldNotAccessible.AutoSize = true;
      this.fldCBFldNotAccessible.BindEnabled = true;
      this.fldCBFldNotAccessible.BindVisible = true;
      this.fldCBFldNotAccessible.ChoiceIndex = 1;
      this.fldCBFldNotAccessible.FieldFullName = new DalteRia.Toolkit.FldFullName( "GRPAPPQUEST", "QUSTATEREP" );
      this.fldCBFldNotAccessible.Location = new System.Drawing.Point( 16, 41 );
      this.fldCBFldNotAccessible.Name = "fldCBFldNotAccessible";
      this.fldCBFldNotAccessible.Size = new System.Drawing.Size( 133, 17 );
      this.fldCBFldNotAccessible.TabIndex = 1;
      this.fldCBFldNotAccessible.Text = "Champ non accessible";
      this.fldCBFldNotAccessible.UseVisualStyleBackColor = true;
      // 
      // fldCBFldOutOfRowset
      // 
      this.fldCBFldOutOfRowset.AutoSize = true;
      this.fldCBFldOutOfRowset.BindEnabled = true;
      this.fldCBFldOutOfRowset.BindVisible = true;
      this.fldCBFldOutOfRowset.ChoiceIndex = 16;
      this.fldCBFldOutOfRowset.FieldFullName = new DalteRia.Toolkit.FldFullName( "GRPAPPQUEST", "QUSTATEREP" );
      this.fldCBFldOutOfRowset.Location = new System.Drawing.Point( 468, 58 );
      this.fldCBFldOutOfRowset.Name = "fldCBFldOutOfRowset";
      this.fldCBFldOutOfRowset.Size = new System.Drawing.Size( 134, 17 );
      this.fldCBFldOutOfRowset.TabIndex = 16;
      this.fldCBFldOutOfRowset.Text = "Champ hors %groupe%";
      this.fldCBFldOutOfRowset.UseVisualStyleBackColor = true;
      // 
      // fldCBDefAnsFixed
      // 
      this.fldCBDefAnsFixed.AutoSize = true;
      this.fldCBDefAnsFixed.BindEnabled = true;
      this.fldCBDefAnsFixed.BindVisible = true;
      this.fldCBDefAnsFixed.ChoiceIndex = 2;
      this.fldCBDefAnsFixed.FieldFullName = new DalteRia.Toolkit.FldFullName( "GRPAPPQUEST", "QUSTATEREP" );
      this.fldCBDefAnsFixed.Location = new System.Drawing.Point( 16, 58 );
      this.fldCBDefAnsFixed.Name = "fldCBDefAnsFixed";
      this.fldCBDefAnsFixed.Size = new System.Drawing.Size( 191, 17 );
      this.fldCBDefAnsFixed.TabIndex = 2;
      this.fldCBDefAnsFixed.Text = "Réponse par défaut non modifiable";
      this.fldCBDefAnsFixed.UseVisualStyleBackColor = true;
      // 
      // fldCBDefAnsSql
      // 
      this.fldCBDefAnsSql.AutoSize = true;
      this.fldCBDefAnsSql.BindEnabled = true;
      this.fldCBDefAnsSql.BindVisible = true;
      this.fldCBDefAnsSql.ChoiceIndex = 15;
      this.fldCBDefAnsSql.FieldFullName = new DalteRia.Toolkit.FldFullName( "GRPAPPQUEST", "QUSTATEREP" );
      this.fldCBDefAnsSql.Location = new System.Drawing.Point( 468, 41 );
      this.fldCBDefAnsSql.Name = "fldCBDefAnsSql";
      this.fldCBDefAnsSql.Size = new System.Drawing.Size( 185, 17 );
      this.fldCBDefAnsSql.TabIndex = 15;
      this.fldCBDefAnsSql.Text = "Réponse par défaut par cmd SQL";
      this.fldCBDefAnsSql.UseVisualStyleBackColor = true;
      // 
      // fldCBNoEcho
      // 
      this.fldCBNoEcho.AutoSize = true;
      this.fldCBNoEcho.BindEnabled = true;
      this.fldCBNoEcho.BindVisible = true;
      this.fldCBNoEcho.ChoiceIndex = 3;
      this.fldCBNoEcho.FieldFullName = new DalteRia.Toolkit.FldFullName( "GRPAPPQUEST", "QUSTATEREP" );
      this.fldCBNoEcho.Location = new System.Drawing.Point( 16, 75 );
      this.fldCBNoEcho.Name = "fldCBNoEcho";
      this.fldCBNoEcho.Size = new System.Drawing.Size( 77, 17 );
      this.fldCBNoEcho.TabIndex = 3;
      this.fldCBNoEcho.Text = "Sans écho";
      this.fldCBNoEcho.UseVisualStyleBackColor = true;
      // 
      // fldCBStampInsert
      // 
      this.fldCBStampInsert.AutoSize = true;
      this.fldCBStampInsert.BindEnabled = true;
      this.fldCBStampInsert.BindVisible = true;
      this.fldCBStampInsert.ChoiceIndex = 14;
      this.fldCBStampInsert.FieldFullName = new DalteRia.Toolkit.FldFullName( "GRPAPPQUEST", "QUSTATEREP" );
      this.fldCBStampInsert.Location = new System.Drawing.Point( 468, 24 );
      this.fldCBStampInsert.Name = "fldCBStampInsert";
      this.fldCBStampInsert.Size = new System.Drawing.Size( 201, 17 );
      this.fldCBStampInsert.TabIndex = 14;
      this.fldCBStampInsert.Text = "Réponse automatique = Date d\'inser.";
      this.fldCBStampInsert.UseVisualStyleBackColor = true;
      // 
      // fldCBAnsRequired
      // 
      this.fldCBAnsRequired.AutoSize = true;
      this.fldCBAnsRequired.BindEnabled = true;
      this.fldCBAnsRequired.BindVisible = true;
      this.fldCBAnsRequired.ChoiceIndex = 4;
      this.fldCBAnsRequired.FieldFullName = new DalteRia.Toolkit.FldFullName( "GRPAPPQUEST", "QUSTATEREP" );
      this.fldCBAnsRequired.Location = new System.Drawing.Point( 16, 92 );
      this.fldCBAnsRequired.Name = "fldCBAnsRequired";
      this.fldCBAnsRequired.Size = new System.Drawing.Size( 106, 17 );
      this.fldCBAnsRequired.TabIndex = 4;
      this.fldCBAnsRequired.Text = "Réponse requise";
      this.fldCBAnsRequired.UseVisualStyleBackColor = true;
      // 
      // fldCBStampUpd
      // 
      this.fldCBStampUpd.AutoSize = true;
      this.fldCBStampUpd.BindEnabled = true;
      this.fldCBStampUpd.BindVisible = true;
      this.fldCBStampUpd.ChoiceIndex = 13;
      this.fldCBStampUpd.FieldFullName = new DalteRia.Toolkit.FldFullName( "GRPAPPQUEST", "QUSTATEREP" );
      this.fldCBStampUpd.Location = new System.Drawing.Point( 242, 126 );
      this.fldCBStampUpd.Name = "fldCBStampUpd";
      this.fldCBStampUpd.Size = new System.Drawing.Size( 211, 17 );
      this.fldCBStampUpd.TabIndex = 13;
      this.fldCBStampUpd.Text = "Réponse automatique = Date de modif.";
      this.fldCBStampUpd.UseVisualStyleBackColor = true;
      // 
      // fldCBPk
      // 
      this.fldCBPk.AutoSize = true;
      this.fldCBPk.BindEnabled = true;
      this.fldCBPk.BindVisible = true;
      this.fldCBPk.ChoiceIndex = 5;
      this.fldCBPk.FieldFullName = new DalteRia.Toolkit.FldFullName( "GRPAPPQUEST", "QUSTATEREP" );
      this.fldCBPk.Location = new System.Drawing.Point( 16, 109 );
      this.fldCBPk.Name = "fldCBPk";
      this.fldCBPk.Size = new System.Drawing.Size( 146, 17 );
      this.fldCBPk.TabIndex = 5;
      this.fldCBPk.Text = "Membre de la clé primaire";
      this.fldCBPk.UseVisualStyleBackColor = true;
      // 
      // fldCBValidateJoin
      // 
      this.fldCBValidateJoin.AutoSize = true;
      this.fldCBValidateJoin.BindEnabled = true;
      this.fldCBValidateJoin.BindVisible = true;
      this.fldCBValidateJoin.ChoiceIndex = 12;
      this.fldCBValidateJoin.FieldFullName = new DalteRia.Toolkit.FldFullName( "GRPAPPQUEST", "QUSTATEREP" );
      this.fldCBValidateJoin.Location = new System.Drawing.Point( 242, 109 );
      this.fldCBValidateJoin.Name = "fldCBValidateJoin";
      this.fldCBValidateJoin.Size = new System.Drawing.Size( 106, 17 );
      this.fldCBValidateJoin.TabIndex = 12;
      this.fldCBValidateJoin.Text = "Valider la jointure";
      this.fldCBValidateJoin.UseVisualStyleBackColor = true;
      // 
      // fldCBUpdDBIgnored
      // 
      this.fldCBUpdDBIgnored.AutoSize = true;
      this.fldCBUpdDBIgnored.BindEnabled = true;
      this.fldCBUpdDBIgnored.BindVisible = true;
      this.fldCBUpdDBIgnored.ChoiceIndex = 6;
      this.fldCBUpdDBIgnored.FieldFullName = new DalteRia.Toolkit.FldFullName( "GRPAPPQUEST", "QUSTATEREP" );
      this.fldCBUpdDBIgnored.Location = new System.Drawing.Point( 16, 126 );
      this.fldCBUpdDBIgnored.Name = "fldCBUpdDBIgnored";
      this.fldCBUpdDBIgnored.Size = new System.Drawing.Size( 151, 17 );
      this.fldCBUpdDBIgnored.TabIndex = 6;
      this.fldCBUpdDBIgnored.Text = "Non modifiable dans la BD";
      this.fldCBUpdDBIgnored.UseVisualStyleBackColor = true;
      // 
      // fldCBExecJoinAnyTime
      // 
      this.fldCBExecJoinAnyTime.AutoSize = true;
      this.fldCBExecJoinAnyTime.BindEnabled = true;
      this.fldCBExecJoinAnyTime.BindVisible = true;
      this.fldCBExecJoinAnyTime.ChoiceIndex = 11;
      this.fldCBExecJoinAnyTime.FieldFullName = new DalteRia.Toolkit.FldFullName( "GRPAPPQUEST", "QUSTATEREP" );
      this.fldCBExecJoinAnyTime.Location = new System.Drawing.Point( 242, 92 );
      this.fldCBExecJoinAnyTime.Name = "fldCBExecJoinAnyTime";
      this.fldCBExecJoinAnyTime.Size = new System.Drawing.Size( 193, 17 );
      this.fldCBExecJoinAnyTime.TabIndex = 11;
      this.fldCBExecJoinAnyTime.Text = "Exécuter une jointure en tout temps";
      this.fldCBExecJoinAnyTime.UseVisualStyleBackColor = true;
      // 
      // fldCBNotDBField
      // 
      this.fldCBNotDBField.AutoSize = true;
      this.fldCBNotDBField.BindEnabled = true;
      this.fldCBNotDBField.BindVisible = true;
      this.fldCBNotDBField.ChoiceIndex = 7;
      this.fldCBNotDBField.FieldFullName = new DalteRia.Toolkit.FldFullName( "GRPAPPQUEST", "QUSTATEREP" );
      this.fldCBNotDBField.Location = new System.Drawing.Point( 242, 24 );
      this.fldCBNotDBField.Name = "fldCBNotDBField";
      this.fldCBNotDBField.Size = new System.Drawing.Size( 140, 17 );
      this.fldCBNotDBField.TabIndex = 7;
      this.fldCBNotDBField.Text = "Champ non relié à la BD";
      this.fldCBNotDBField.UseVisualStyleBackColor = true;
      // 
      // fldCBExecJoinValidation
      // 
      this.fldCBExecJoinValidation.AutoSize = true;
      this.fldCBExecJoinValidation.BindEnabled = true;
      this.fldCBExecJoinValidation.BindVisible = true;
      this.fldCBExecJoinValidation.ChoiceIndex = 10;
      this.fldCBExecJoinValidation.FieldFullName = new DalteRia.Toolkit.FldFullName( "GRPAPPQUEST", "QUSTATEREP" );
      this.fldCBExecJoinValidation.Location = new System.Drawing.Point( 242, 75 );
      this.fldCBExecJoinValidation.Name = "fldCBExecJoinValidation";
      this.fldCBExecJoinValidation.Size = new System.Drawing.Size( 219, 17 );
      this.fldCBExecJoinValidation.TabIndex = 10;
      this.fldCBExecJoinValidation.Text = "Exécuter une jointure lors de la validation";
      this.fldCBExecJoinValidation.UseVisualStyleBackColor = true;
      // 
      // fldCBChoiceLstOneTime
      // 
      this.fldCBChoiceLstOneTime.AutoSize = true;
      this.fldCBChoiceLstOneTime.BindEnabled = true;
      this.fldCBChoiceLstOneTime.BindVisible = true;
      this.fldCBChoiceLstOneTime.ChoiceIndex = 8;
      this.fldCBChoiceLstOneTime.FieldFullName = new DalteRia.Toolkit.FldFullName( "GRPAPPQUEST", "QUSTATEREP" );
      this.fldCBChoiceLstOneTime.Location = new System.Drawing.Point( 242, 41 );
      this.fldCBChoiceLstOneTime.Name = "fldCBChoiceLstOneTime";
      this.fldCBChoiceLstOneTime.Size = new System.Drawing.Size( 190, 17 );
      this.fldCBChoiceLstOneTime.TabIndex = 8;
      this.fldCBChoiceLstOneTime.Text = "Liste de choix par cmd SQL (1 fois)";
      this.fldCBChoiceLstOneTime.UseVisualStyleBackColor = true;
      // 
      // fldCBChoiceLstXTimes
      // 
      this.fldCBChoiceLstXTimes.AutoSize = true;
      this.fldCBChoiceLstXTimes.BindEnabled = true;
      this.fldCBChoiceLstXTimes.BindVisible = true;
      this.fldCBChoiceLstXTimes.ChoiceIndex = 9;
      this.fldCBChoiceLstXTimes.FieldFullName = new DalteRia.Toolkit.FldFullName( "GRPAPPQUEST", "QUSTATEREP" );
      this.fldCBChoiceLstXTimes.Location = new System.Drawing.Point( 242, 58 );
      this.fldCBChoiceLstXTimes.Name = "fldCBChoiceLstXTimes";
      this.fldCBChoiceLstXTimes.Size = new System.Drawing.Size( 189, 17 );
      this.fldCBChoiceLstXTimes.TabIndex = 9;
      this.fldCBChoiceLstXTimes.Text = "Liste de choix par cmd SQL (x fois)";
      this.fldCBChoiceLstXTimes.UseVisualStyleBackColor = true;
      // 
      // fldCDNCMD
      // 
      this.fldCDNCMD.BackColor = System.Drawing.SystemColors.Window;
      this.fldCDNCMD.DropDownWidth = 208;
      this.fldCDNCMD.FieldName = "CDNCMD";
      this.fldCDNCMD.Location = new System.Drawing.Point( 160, 71 );
      this.fldCDNCMD.Name = "fldCDNCMD";
      this.fldCDNCMD.RowsetName = "GRPAPPQUEST";
      this.fldCDNCMD.Size = new System.Drawing.Size( 208, 22 );
      this.fldCDNCMD.TabIndex = 50;
      // 
      // staCDNCMD
      // 
      this.staCDNCMD.AtomType = DalteRia.AtomType.ATTR_NONE;
      this.staCDNCMD.ControlType = DalteRia.CtlType.CT_TEXTBOX;
      this.staCDNCMD.FieldName = "CDNCMD";
      this.staCDNCMD.Location = new System.Drawing.Point( 11, 71 );
      this.staCDNCMD.Name = "staCDNCMD";
      this.staCDNCMD.Prefix = false;
      this.staCDNCMD.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.RM_ENS_ALWAYS;
      this.staCDNCMD.RowsetName = "GRPAPPQUEST";
      this.staCDNCMD.Size = new System.Drawing.Size( 144, 16 );
      this.staCDNCMD.TabIndex = 49;
      this.staCDNCMD.TabStop = false;
      this.staCDNCMD.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
      // 
      // fldOUTMASK
      // 
      this.fldOUTMASK.BackColor = System.Drawing.SystemColors.Window;
      this.fldOUTMASK.DropDownWidth = 208;
      this.fldOUTMASK.FieldName = "OUTMASK";
      this.fldOUTMASK.Location = new System.Drawing.Point( 520, 42 );
      this.fldOUTMASK.Name = "fldOUTMASK";
      this.fldOUTMASK.RowsetName = "GRPAPPQUEST";
      this.fldOUTMASK.Size = new System.Drawing.Size( 208, 22 );
      this.fldOUTMASK.TabIndex = 48;
      // 
      // staOUTMASK
      // 
      this.staOUTMASK.AtomType = DalteRia.AtomType.ATTR_NONE;
      this.staOUTMASK.ControlType = DalteRia.CtlType.CT_TEXTBOX;
      this.staOUTMASK.FieldName = "OUTMASK";
      this.staOUTMASK.Location = new System.Drawing.Point( 385, 42 );
      this.staOUTMASK.Name = "staOUTMASK";
      this.staOUTMASK.Prefix = false;
      this.staOUTMASK.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.RM_ENS_ALWAYS;
      this.staOUTMASK.RowsetName = "GRPAPPQUEST";
      this.staOUTMASK.Size = new System.Drawing.Size( 129, 16 );
      this.staOUTMASK.TabIndex = 47;
      this.staOUTMASK.TabStop = false;
      this.staOUTMASK.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
      // 
      // fldINPMASK
      // 
      this.fldINPMASK.BackColor = System.Drawing.SystemColors.Window;
      this.fldINPMASK.DropDownWidth = 208;
      this.fldINPMASK.FieldName = "INPMASK";
      this.fldINPMASK.Location = new System.Drawing.Point( 520, 13 );
      this.fldINPMASK.Name = "fldINPMASK";
      this.fldINPMASK.RowsetName = "GRPAPPQUEST";
      this.fldINPMASK.Size = new System.Drawing.Size( 208, 22 );
      this.fldINPMASK.TabIndex = 46;
      // 
      // staINPMASK
      // 
      this.staINPMASK.AtomType = DalteRia.AtomType.ATTR_NONE;
      this.staINPMASK.ControlType = DalteRia.CtlType.CT_TEXTBOX;
      this.staINPMASK.FieldName = "INPMASK";
      this.staINPMASK.Location = new System.Drawing.Point( 385, 13 );
      this.staINPMASK.Name = "staINPMASK";
      this.staINPMASK.Prefix = false;
      this.staINPMASK.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.RM_ENS_ALWAYS;
      this.staINPMASK.RowsetName = "GRPAPPQUEST";
      this.staINPMASK.Size = new System.Drawing.Size( 129, 16 );
      this.staINPMASK.TabIndex = 45;
      this.staINPMASK.TabStop = false;
      this.staINPMASK.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
      // 
      // fldLISTSQLNAME
      // 
      this.fldLISTSQLNAME.BackColor = System.Drawing.SystemColors.Window;
      this.fldLISTSQLNAME.ControlType = DalteRia.CtlType.CT_COMBOBOX_EDIT;
      this.fldLISTSQLNAME.DropDownWidth = 208;
      this.fldLISTSQLNAME.FieldName = "LISTSQLNAME";
      this.fldLISTSQLNAME.Location = new System.Drawing.Point( 160, 42 );
      this.fldLISTSQLNAME.Name = "fldLISTSQLNAME";
      this.fldLISTSQLNAME.RowsetName = "GRPAPPQUEST";
      this.fldLISTSQLNAME.Size = new System.Drawing.Size( 208, 22 );
      this.fldLISTSQLNAME.TabIndex = 44;
      // 
      // fldSQLNAME
      // 
      this.fldSQLNAME.BackColor = System.Drawing.SystemColors.Window;
      this.fldSQLNAME.ControlType = DalteRia.CtlType.CT_COMBOBOX_EDIT;
      this.fldSQLNAME.DropDownWidth = 208;
      this.fldSQLNAME.FieldName = "SQLNAME";
      this.fldSQLNAME.Location = new System.Drawing.Point( 160, 13 );
      this.fldSQLNAME.Name = "fldSQLNAME";
      this.fldSQLNAME.RowsetName = "GRPAPPQUEST";
      this.fldSQLNAME.Size = new System.Drawing.Size( 208, 22 );
      this.fldSQLNAME.TabIndex = 42;
      // 
      // tabPageLang
      // 
      this.tabPageLang.AutoScroll = true;
      this.tabPageLang.Controls.Add( this.picInfoTooltip );
      this.tabPageLang.Controls.Add( this.picInfoDefAns );
      this.tabPageLang.Controls.Add( this.picInfoPrompt );
      this.tabPageLang.Controls.Add( this.staLANGUE );
      this.tabPageLang.Controls.Add( this.fldDEFINEDLANGLIST );
      this.tabPageLang.Controls.Add( this.tabLang );
      this.tabPageLang.Controls.Add( this.staLinkHELP );
      this.tabPageLang.Controls.Add( this.fldQUHELP );
      this.tabPageLang.Controls.Add( this.fldANSDEFAULT );
      this.tabPageLang.Controls.Add( this.staANSDEFAULT );
      this.tabPageLang.Controls.Add( this.fldQUDESC );
      this.tabPageLang.Controls.Add( this.staQUDESC );
      this.tabPageLang.ImageIndex = 2;
      this.tabPageLang.Location = new System.Drawing.Point( 4, 23 );
      this.tabPageLang.Name = "tabPageLang";
      this.tabPageLang.Size = new System.Drawing.Size( 764, 259 );
      this.tabPageLang.TabIndex = 1;
      this.tabPageLang.Text = "Language";
      // 
      // picInfoTooltip
      // 
      this.picInfoTooltip.Image = ( (System.Drawing.Image)( resources.GetObject( "picInfoTooltip.Image" ) ) );
      this.picInfoTooltip.Location = new System.Drawing.Point( 486, 181 );
      this.picInfoTooltip.Name = "picInfoTooltip";
      this.picInfoTooltip.Size = new System.Drawing.Size( 16, 16 );
      this.picInfoTooltip.TabIndex = 79;
      this.picInfoTooltip.TabStop = false;
      this.picInfoTooltip.Click += new System.EventHandler( this.picInfo_Click );
      // 
      // picInfoDefAns
      // 
      this.picInfoDefAns.Image = ( (System.Drawing.Image)( resources.GetObject( "picInfoDefAns.Image" ) ) );
      this.picInfoDefAns.Location = new System.Drawing.Point( 350, 152 );
      this.picInfoDefAns.Name = "picInfoDefAns";
      this.picInfoDefAns.Size = new System.Drawing.Size( 16, 16 );
      this.picInfoDefAns.TabIndex = 78;
      this.picInfoDefAns.TabStop = false;
      this.picInfoDefAns.Click += new System.EventHandler( this.picInfo_Click );
      // 
      // picInfoPrompt
      // 
      this.picInfoPrompt.Image = ( (System.Drawing.Image)( resources.GetObject( "picInfoPrompt.Image" ) ) );
      this.picInfoPrompt.Location = new System.Drawing.Point( 350, 123 );
      this.picInfoPrompt.Name = "picInfoPrompt";
      this.picInfoPrompt.Size = new System.Drawing.Size( 16, 16 );
      this.picInfoPrompt.TabIndex = 77;
      this.picInfoPrompt.TabStop = false;
      this.picInfoPrompt.Click += new System.EventHandler( this.picInfo_Click );
      // 
      // staLANGUE
      // 
      this.staLANGUE.AtomType = DalteRia.AtomType.ATTR_NONE;
      this.staLANGUE.ControlType = DalteRia.CtlType.CT_TEXTBOX;
      this.staLANGUE.FieldName = "DEFINEDLANGLIST";
      this.staLANGUE.Location = new System.Drawing.Point( 11, 30 );
      this.staLANGUE.Name = "staLANGUE";
      this.staLANGUE.Prefix = false;
      this.staLANGUE.RowsetName = "GRPMODGRP";
      this.staLANGUE.Size = new System.Drawing.Size( 78, 16 );
      this.staLANGUE.TabIndex = 76;
      this.staLANGUE.TabStop = false;
      this.staLANGUE.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
      // 
      // fldDEFINEDLANGLIST
      // 
      this.fldDEFINEDLANGLIST.BackColor = System.Drawing.SystemColors.Window;
      this.fldDEFINEDLANGLIST.ControlType = DalteRia.CtlType.CT_LISTVIEW_CHECKED;
      this.fldDEFINEDLANGLIST.DropDownWidth = 172;
      this.fldDEFINEDLANGLIST.FieldName = "DEFINEDLANGLIST";
      this.fldDEFINEDLANGLIST.Location = new System.Drawing.Point( 128, 30 );
      this.fldDEFINEDLANGLIST.Name = "fldDEFINEDLANGLIST";
      this.fldDEFINEDLANGLIST.RowsetName = "GRPMODGRP";
      this.fldDEFINEDLANGLIST.Size = new System.Drawing.Size( 172, 88 );
      this.fldDEFINEDLANGLIST.TabIndex = 75;
      // 
      // tabLang
      // 
      this.tabLang.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
      this.tabLang.AutoSize = false;
      this.tabLang.DropDownArrows = true;
      this.tabLang.Location = new System.Drawing.Point( 0, 0 );
      this.tabLang.Name = "tabLang";
      this.tabLang.RowsetTreeDefNodeHandler = null;
      this.tabLang.ShowToolTips = true;
      this.tabLang.Size = new System.Drawing.Size( 764, 24 );
      this.tabLang.TabIndex = 74;
      this.tabLang.TextAlign = System.Windows.Forms.ToolBarTextAlign.Right;
      this.tabLang.ToolBarButtonSize = DalteRia.Framework.Window.RowsetTreeDefNodeToolbar.ToolBarSize.TBS_SMALL;
      // 
      // staLinkHELP
      // 
      this.staLinkHELP.BindVisible = true;
      this.staLinkHELP.FieldFullName = new DalteRia.Toolkit.FldFullName( "GRPAPPQUESTTXT", "QUHELP" );
      this.staLinkHELP.Location = new System.Drawing.Point( 8, 178 );
      this.staLinkHELP.Name = "staLinkHELP";
      this.staLinkHELP.Size = new System.Drawing.Size( 90, 16 );
      this.staLinkHELP.TabIndex = 73;
      this.staLinkHELP.TabStop = true;
      this.staLinkHELP.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler( this.OnLinkClicked );
      // 
      // fldQUHELP
      // 
      this.fldQUHELP.AutoHScroll = false;
      this.fldQUHELP.AutoVScroll = true;
      this.fldQUHELP.BackColor = System.Drawing.SystemColors.Window;
      this.fldQUHELP.DropDownWidth = 352;
      this.fldQUHELP.FieldName = "QUHELP";
      this.fldQUHELP.Location = new System.Drawing.Point( 128, 178 );
      this.fldQUHELP.Multiline = true;
      this.fldQUHELP.Name = "fldQUHELP";
      this.fldQUHELP.RowsetName = "GRPAPPQUESTTXT";
      this.fldQUHELP.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
      this.fldQUHELP.Size = new System.Drawing.Size( 352, 64 );
      this.fldQUHELP.TabIndex = 72;
      // 
      // fldANSDEFAULT
      // 
      this.fldANSDEFAULT.BackColor = System.Drawing.SystemColors.Window;
      this.fldANSDEFAULT.DropDownWidth = 216;
      this.fldANSDEFAULT.FieldName = "ANSDEFAULT";
      this.fldANSDEFAULT.Location = new System.Drawing.Point( 128, 149 );
      this.fldANSDEFAULT.Name = "fldANSDEFAULT";
      this.fldANSDEFAULT.RowsetName = "GRPAPPQUESTTXT";
      this.fldANSDEFAULT.Size = new System.Drawing.Size( 216, 22 );
      this.fldANSDEFAULT.TabIndex = 70;
      // 
      // staANSDEFAULT
      // 
      this.staANSDEFAULT.AtomType = DalteRia.AtomType.ATTR_NONE;
      this.staANSDEFAULT.ControlType = DalteRia.CtlType.CT_TEXTBOX;
      this.staANSDEFAULT.FieldName = "ANSDEFAULT";
      this.staANSDEFAULT.Location = new System.Drawing.Point( 11, 149 );
      this.staANSDEFAULT.Name = "staANSDEFAULT";
      this.staANSDEFAULT.Prefix = false;
      this.staANSDEFAULT.RowsetName = "GRPAPPQUESTTXT";
      this.staANSDEFAULT.Size = new System.Drawing.Size( 104, 16 );
      this.staANSDEFAULT.TabIndex = 69;
      this.staANSDEFAULT.TabStop = false;
      this.staANSDEFAULT.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
      // 
      // fldQUDESC
      // 
      this.fldQUDESC.BackColor = System.Drawing.SystemColors.Window;
      this.fldQUDESC.DropDownWidth = 216;
      this.fldQUDESC.FieldName = "QUDESC";
      this.fldQUDESC.Location = new System.Drawing.Point( 128, 120 );
      this.fldQUDESC.Name = "fldQUDESC";
      this.fldQUDESC.RowsetName = "GRPAPPQUESTTXT";
      this.fldQUDESC.Size = new System.Drawing.Size( 216, 22 );
      this.fldQUDESC.TabIndex = 68;
      // 
      // staQUDESC
      // 
      this.staQUDESC.AtomType = DalteRia.AtomType.ATTR_NONE;
      this.staQUDESC.ControlType = DalteRia.CtlType.CT_TEXTBOX;
      this.staQUDESC.FieldName = "QUDESC";
      this.staQUDESC.Location = new System.Drawing.Point( 11, 120 );
      this.staQUDESC.Name = "staQUDESC";
      this.staQUDESC.Prefix = false;
      this.staQUDESC.RowsetName = "GRPAPPQUESTTXT";
      this.staQUDESC.Size = new System.Drawing.Size( 88, 16 );
      this.staQUDESC.TabIndex = 67;
      this.staQUDESC.TabStop = false;
      this.staQUDESC.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
      // 
      // tabPageFieldUDA
      // 
      this.tabPageFieldUDA.AutoScroll = true;
      this.tabPageFieldUDA.ImageIndex = 3;
      this.tabPageFieldUDA.Location = new System.Drawing.Point( 4, 23 );
      this.tabPageFieldUDA.Name = "tabPageFieldUDA";
      this.tabPageFieldUDA.Size = new System.Drawing.Size( 764, 259 );
      this.tabPageFieldUDA.TabIndex = 2;
      this.tabPageFieldUDA.Text = "User Attributes";
      // 
      // splitter1
      // 
      this.splitter1.Dock = System.Windows.Forms.DockStyle.Top;
      this.splitter1.Location = new System.Drawing.Point( 0, 212 );
      this.splitter1.MinSize = 212;
      this.splitter1.Name = "splitter1";
      this.splitter1.Size = new System.Drawing.Size( 776, 4 );
      this.splitter1.TabIndex = 102;
      this.splitter1.TabStop = false;
      // 
      // panelUp
      // 
      this.panelUp.AutoScroll = true;
      this.panelUp.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.panelUp.Controls.Add( this.butInfo );
      this.panelUp.Controls.Add( this.listViewFields );
      this.panelUp.Controls.Add( this.butDwn );
      this.panelUp.Controls.Add( this.butAddField );
      this.panelUp.Controls.Add( this.butUp );
      this.panelUp.Controls.Add( this.butRemove );
      this.panelUp.Dock = System.Windows.Forms.DockStyle.Top;
      this.panelUp.Location = new System.Drawing.Point( 0, 0 );
      this.panelUp.Name = "panelUp";
      this.panelUp.Size = new System.Drawing.Size( 776, 212 );
      this.panelUp.TabIndex = 101;
      // 
      // butInfo
      // 
      this.butInfo.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
      this.butInfo.Image = ( (System.Drawing.Image)( resources.GetObject( "butInfo.Image" ) ) );
      this.butInfo.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.butInfo.Location = new System.Drawing.Point( 616, 146 );
      this.butInfo.Name = "butInfo";
      this.butInfo.Size = new System.Drawing.Size( 96, 24 );
      this.butInfo.TabIndex = 4;
      this.butInfo.Text = "Proprierties...";
      this.butInfo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.butInfo.Click += new System.EventHandler( this.butInfo_Click );
      // 
      // listViewFields
      // 
      this.listViewFields.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
                  | System.Windows.Forms.AnchorStyles.Left )
                  | System.Windows.Forms.AnchorStyles.Right ) ) );
      this.listViewFields.AutoMoveAllowed = false;
      this.listViewFields.AutoSort = false;
      this.listViewFields.Columns.AddRange( new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader7,
            this.columnHeader8} );
      this.listViewFields.DownButton = null;
      this.listViewFields.FullRowSelect = true;
      this.listViewFields.HideSelection = false;
      this.listViewFields.IsUserFlagFieldShown = true;
      this.listViewFields.KeySearch = true;
      this.listViewFields.Location = new System.Drawing.Point( 8, 8 );
      this.listViewFields.MaxColumnSize = 40;
      this.listViewFields.MinColumnSize = 5;
      this.listViewFields.MultiSelect = false;
      this.listViewFields.Name = "listViewFields";
      this.listViewFields.RowsetTreeDefNodeHandler = null;
      this.listViewFields.SelectedItem = null;
      this.listViewFields.ShadeColor = System.Drawing.Color.WhiteSmoke;
      this.listViewFields.Size = new System.Drawing.Size( 600, 192 );
      this.listViewFields.SizeMethod = DalteRia.Toolkit.Window.ListViewBase.SizeMethodE.SZ_COLUMN_SIZE;
      this.listViewFields.SmallImageList = this.images;
      this.listViewFields.TabIndex = 100;
      this.listViewFields.UpButton = null;
      this.listViewFields.UseCompatibleStateImageBehavior = false;
      this.listViewFields.View = System.Windows.Forms.View.Details;
      this.listViewFields.SetItemInfo += new DalteRia.Toolkit.Window.ListViewBase.SetItemInfoHandler( this.listViewFields_SetItemInfo );
      // 
      // columnHeader5
      // 
      this.columnHeader5.Text = "Name";
      this.columnHeader5.Width = 108;
      // 
      // columnHeader6
      // 
      this.columnHeader6.Text = "Type";
      this.columnHeader6.Width = 79;
      // 
      // columnHeader7
      // 
      this.columnHeader7.Text = "Size";
      this.columnHeader7.Width = 66;
      // 
      // columnHeader8
      // 
      this.columnHeader8.Text = "Column";
      this.columnHeader8.Width = 118;
      // 
      // butDwn
      // 
      this.butDwn.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
      this.butDwn.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
      this.butDwn.Image = ( (System.Drawing.Image)( resources.GetObject( "butDwn.Image" ) ) );
      this.butDwn.Location = new System.Drawing.Point( 616, 45 );
      this.butDwn.Name = "butDwn";
      this.butDwn.Size = new System.Drawing.Size( 30, 30 );
      this.butDwn.TabIndex = 1;
      // 
      // butAddField
      // 
      this.butAddField.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
      this.butAddField.Image = ( (System.Drawing.Image)( resources.GetObject( "butAddField.Image" ) ) );
      this.butAddField.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.butAddField.Location = new System.Drawing.Point( 616, 82 );
      this.butAddField.Name = "butAddField";
      this.butAddField.Size = new System.Drawing.Size( 96, 24 );
      this.butAddField.TabIndex = 2;
      this.butAddField.Text = "Add...";
      this.butAddField.Click += new System.EventHandler( this.butAddField_Click );
      // 
      // butUp
      // 
      this.butUp.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
      this.butUp.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
      this.butUp.Image = ( (System.Drawing.Image)( resources.GetObject( "butUp.Image" ) ) );
      this.butUp.Location = new System.Drawing.Point( 616, 8 );
      this.butUp.Name = "butUp";
      this.butUp.Size = new System.Drawing.Size( 30, 30 );
      this.butUp.TabIndex = 0;
      // 
      // butRemove
      // 
      this.butRemove.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
      this.butRemove.Image = ( (System.Drawing.Image)( resources.GetObject( "butRemove.Image" ) ) );
      this.butRemove.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.butRemove.Location = new System.Drawing.Point( 616, 114 );
      this.butRemove.Name = "butRemove";
      this.butRemove.Size = new System.Drawing.Size( 96, 24 );
      this.butRemove.TabIndex = 3;
      this.butRemove.Text = "Remove";
      this.butRemove.Click += new System.EventHandler( this.butRemoveField_Click );
      // 
      // tabPageNotes
      // 
      this.tabPageNotes.Controls.Add( this.fldROWSETDESC );
      this.tabPageNotes.ImageIndex = 1;
      this.tabPageNotes.Location = new System.Drawing.Point( 4, 23 );
      this.tabPageNotes.Name = "tabPageNotes";
      this.tabPageNotes.Size = new System.Drawing.Size( 776, 506 );
      this.tabPageNotes.TabIndex = 3;
      this.tabPageNotes.Text = "Notes";
      // 
      // fldROWSETDESC
      // 
      this.fldROWSETDESC.AutoHScroll = false;
      this.fldROWSETDESC.AutoScroll = true;
      this.fldROWSETDESC.AutoVScroll = true;
      this.fldROWSETDESC.BackColor = System.Drawing.SystemColors.Window;
      this.fldROWSETDESC.Dock = System.Windows.Forms.DockStyle.Fill;
      this.fldROWSETDESC.DropDownWidth = 568;
      this.fldROWSETDESC.FieldName = "GRPDESC";
      this.fldROWSETDESC.Location = new System.Drawing.Point( 0, 0 );
      this.fldROWSETDESC.Multiline = true;
      this.fldROWSETDESC.Name = "fldROWSETDESC";
      this.fldROWSETDESC.RowsetName = "GRPMODGRP";
      this.fldROWSETDESC.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
      this.fldROWSETDESC.Size = new System.Drawing.Size( 776, 506 );
      this.fldROWSETDESC.TabIndex = 32;
      // 
      // tabPageUDA
      // 
      this.tabPageUDA.ImageIndex = 3;
      this.tabPageUDA.Location = new System.Drawing.Point( 4, 23 );
      this.tabPageUDA.Name = "tabPageUDA";
      this.tabPageUDA.Size = new System.Drawing.Size( 776, 506 );
      this.tabPageUDA.TabIndex = 2;
      this.tabPageUDA.Text = "User Attributes";
      // 
      // columnHeader1
      // 
      this.columnHeader1.Text = "Name";
      this.columnHeader1.Width = 108;
      // 
      // columnHeader2
      // 
      this.columnHeader2.Text = "Type";
      this.columnHeader2.Width = 79;
      // 
      // columnHeader3
      // 
      this.columnHeader3.Text = "Size";
      this.columnHeader3.Width = 66;
      // 
      // columnHeader4
      // 
      this.columnHeader4.Text = "Column";
      this.columnHeader4.Width = 118;
      // 
      // tabMain
      // 
      this.tabMain.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
      this.tabMain.AutoSize = false;
      this.tabMain.DropDownArrows = true;
      this.tabMain.Location = new System.Drawing.Point( 0, 0 );
      this.tabMain.Name = "tabMain";
      this.tabMain.RowsetTreeDefNodeHandler = null;
      this.tabMain.ShowToolTips = true;
      this.tabMain.Size = new System.Drawing.Size( 784, 24 );
      this.tabMain.TabIndex = 3;
      this.tabMain.TextAlign = System.Windows.Forms.ToolBarTextAlign.Right;
      this.tabMain.ToolBarButtonSize = DalteRia.Framework.Window.RowsetTreeDefNodeToolbar.ToolBarSize.TBS_SMALL;
      // 
      // indicatorFldModNotes
      // 
      this.indicatorFldModNotes.BindedControl = this.tabPageNotes;
      this.indicatorFldModNotes.FieldFullName = new DalteRia.Toolkit.FldFullName( "GRPMODGRP", "GRPDESC" );
      // 
      // imagesSpicing
      // 
      this.imagesSpicing.ImageStream = ( (System.Windows.Forms.ImageListStreamer)( resources.GetObject( "imagesSpicing.ImageStream" ) ) );
      this.imagesSpicing.TransparentColor = System.Drawing.Color.Transparent;
      this.imagesSpicing.Images.SetKeyName( 0, "lightbulb.png" );
      this.imagesSpicing.Images.SetKeyName( 1, "lightbulb_on.png" );
      // 
      // toolTipField
      // 
      this.toolTipField.IsBalloon = true;
      this.toolTipField.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
      // 
      // ctxMenuField
      // 
      this.ctxMenuField.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.tsMenuCopyFld} );
      this.ctxMenuField.Name = "ctxMenuField";
      this.ctxMenuField.Size = new System.Drawing.Size( 198, 26 );
      // 
      // tsMenuCopyFld
      // 
      this.tsMenuCopyFld.Image = ( (System.Drawing.Image)( resources.GetObject( "tsMenuCopyFld.Image" ) ) );
      this.tsMenuCopyFld.Name = "tsMenuCopyFld";
      this.tsMenuCopyFld.Size = new System.Drawing.Size( 197, 22 );
      this.tsMenuCopyFld.Text = "Copier du champ système";
      this.tsMenuCopyFld.Click += new System.EventHandler( this.tsMenuCopyFld_Click );
      // 
      // frmRepEditorChildRowset
      // 
      this.AutoScaleBaseSize = new System.Drawing.Size( 5, 13 );
      this.ClientSize = new System.Drawing.Size( 784, 557 );
      this.Name = "frmRepEditorChildRowset";
      this.Text = "";
      this.Controls.SetChildIndex( this.panelMain, 0 );
      this.panelMain.ResumeLayout( false );
      this.tabControlMain.ResumeLayout( false );
      this.tabPageInfo.ResumeLayout( false );
      this.tabPageField.ResumeLayout( false );
      this.panelDown.ResumeLayout( false );
      this.tabControlField.ResumeLayout( false );
      this.tabPageFieldOpt.ResumeLayout( false );
      this.grpAttributes.ResumeLayout( false );
      this.grpAttributes.PerformLayout();
      this.tabPageLang.ResumeLayout( false );
      ( (System.ComponentModel.ISupportInitialize)( this.picInfoTooltip ) ).EndInit();
      ( (System.ComponentModel.ISupportInitialize)( this.picInfoDefAns ) ).EndInit();
      ( (System.ComponentModel.ISupportInitialize)( this.picInfoPrompt ) ).EndInit();
      this.panelUp.ResumeLayout( false );
      this.tabPageNotes.ResumeLayout( false );
      this.ctxMenuField.ResumeLayout( false );
      this.ResumeLayout( false );

    }

    #endregion

    private DalteRia.Toolkit.Window.IndicatorFieldFilled indicatorFldModNotes;
    private System.Windows.Forms.PictureBox picInfoPrompt;
    private System.Windows.Forms.ImageList imagesSpicing;
    private System.Windows.Forms.PictureBox picInfoDefAns;
    private System.Windows.Forms.PictureBox picInfoTooltip;
    private System.Windows.Forms.ToolTip toolTipField;
    private System.Windows.Forms.ContextMenuStrip ctxMenuField;
    private System.Windows.Forms.ToolStripMenuItem tsMenuCopyFld;
    private RowsetTreeDefNodeToolbar tabLang;
    private RepRowset m_rowsetDef;
    private System.Windows.Forms.TabControl tabControlMain;
    private System.Windows.Forms.TabPage tabPageField;
    private System.Windows.Forms.TabPage tabPageInfo;
    private System.Windows.Forms.TabPage tabPageUDA;
    private System.Windows.Forms.Button butAddField;
    private System.Windows.Forms.Button butRemove;
    private System.Windows.Forms.Button butDwn;
    private System.Windows.Forms.Button butUp;
    private System.Windows.Forms.Button butInfo;
    private System.Windows.Forms.ColumnHeader columnHeader8;
    private System.Windows.Forms.ColumnHeader columnHeader7;
    private System.Windows.Forms.ColumnHeader columnHeader6;
    private System.Windows.Forms.ColumnHeader columnHeader5;
    private System.Windows.Forms.ColumnHeader columnHeader4;
    private System.Windows.Forms.ColumnHeader columnHeader3;
    private System.Windows.Forms.ColumnHeader columnHeader2;
    private System.Windows.Forms.ColumnHeader columnHeader1;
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
    private RowsetTreeDefNodeToolbar tabMain;
    private System.Windows.Forms.GroupBox grpAttributes;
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
    private FldCheckBox fldCBFldInvisible;
    private FldCheckBox fldCBFldNotAccessible;
    private FldCheckBox fldCBChoiceLstOneTime;
    private FldCheckBox fldCBNotDBField;
    private FldCheckBox fldCBUpdDBIgnored;
    private FldCheckBox fldCBPk;
    private FldCheckBox fldCBAnsRequired;
    private FldCheckBox fldCBNoEcho;
    private FldCheckBox fldCBDefAnsFixed;
    private FldCheckBox fldCBChoiceLstXTimes;
    private FldCheckBox fldCBFldOutOfRowset;
    private FldCheckBox fldCBDefAnsSql;
    private FldCheckBox fldCBStampInsert;
    private FldCheckBox fldCBStampUpd;
    private FldCheckBox fldCBValidateJoin;
    private FldCheckBox fldCBExecJoinAnyTime;
    private FldCheckBox fldCBExecJoinValidation;
    private FldCheckBox fldCBAutoInc;
    private FldCheckBox fldCBUserFlag;
    private FldCheckBox fldCBInsTrgr;
  }
}
