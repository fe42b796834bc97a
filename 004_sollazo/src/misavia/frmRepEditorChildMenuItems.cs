/*
 * Edits one menu-item record held in the SYSTMENUITEM rowset, along with its per-language text
 * lines in SYSTMENUITEMTXT. The constructor gives the text toolbar its own node handler and hands
 * an SCMultiLangHandler, built over that handler, the language list box and the system language
 * list, to the RepMenuItem tree. AfterOpenV loads the system's languages, seeds one text line per
 * language when a record is created from another, and rebuilds the parent-menu and action choice
 * lists from several database queries. SetReadOnlyState allows editing on both rowsets only while
 * the menu-item rowset holds a line. BeforeSaveB picks the RepMenuItem validation that matches the
 * root line's state.
 */
using System;
using System.Windows.Forms;
using DalteRia;
using DalteRia.UDA;
using DalteRia.Framework.Window;
using DalteRia.Toolkit.Window;
using DalteRia.Framework.Window.Ext;
using DalteRia.Toolkit;
using sdprotec2ext;
using DalteRia.Toolkit.Window.TreeVw;

namespace misavia
{
	public sealed class frmRepEditorChildMenuItems : frmRepEditorChild
	{
		/// <summary>
		/// Languages of the current system, filled by ReadSystemLangv and shared with
		/// m_langHandler; AddMandatorySystemLangToMenuItemsv creates one text line per entry.
		/// </summary>
		private ChoiceList m_lstSystemLang;
		private SCMultiLangHandler m_langHandler;
		private RepMenuItem m_menuItem;
		/// <summary>
		/// Name of the system whose languages are loaded in m_lstSystemLang; it stays empty until
		/// the first successful read, so ReadSystemLangv can skip reloading when the name has not
		/// changed.
		/// </summary>
		private string m_strLangSystemName = "";
		private DalteRia.Framework.Window.RowsetTreeDefNodeToolbar nodeSYSTMITEM;
		private DalteRia.Framework.Window.RowsetTreeDefNodeToolbar nodeSYSTMITEMTXT;
		private DalteRia.Toolkit.Window.FldLinkLabel staLinkAPPSYSTNAME;
		private DalteRia.DalteRiaField fldAPPSYSTNAME;
		private DalteRia.Toolkit.Window.FldLinkLabel staLinkSECTFULLPATH;
		private DalteRia.DalteRiaField fldSECTFULLPATH;
		private DalteRia.DalteRiaField fldMODNAME;
		private DalteRia.DalteRiaStat staMITEMNAME;
		private DalteRia.DalteRiaField fldMITEMNAME;
		private DalteRia.DalteRiaStat staMITEMFATHER;
		private DalteRia.DalteRiaField fldMITEMFATHER;
		private DalteRia.Toolkit.Window.FldLinkLabel staLinkACTIONNAME;
		private DalteRia.DalteRiaField fldACTIONNAME;
		private DalteRia.DalteRiaField fldMITEMPOS;
		private DalteRia.DalteRiaStat staMITEMPOS;
		private DalteRia.DalteRiaStat staMITEMACCEL;
		private DalteRia.DalteRiaField fldMITEMACCEL;
		private DalteRia.DalteRiaField fldMITEMTEXT;
		private System.Windows.Forms.Panel panelLangue;
		private DalteRia.DalteRiaStat staLANGLIST;
		private DalteRia.DalteRiaField fldLANGLIST;
		private DalteRia.DalteRiaStat staMITEMTEXT;
		private DalteRia.Toolkit.Window.FldLinkLabel staLinkMODNAME;
		private System.Windows.Forms.TabControl tabMenu;
		private System.Windows.Forms.TabPage tabPageItem;
		private System.Windows.Forms.TabPage tabPageLang;
		private System.Windows.Forms.GroupBox grpOptions;
		private DalteRia.DalteRiaField fldMITEMALIVE;
		private DalteRia.DalteRiaField fldMITEMATTR;
		private DalteRia.DalteRiaField fldMITEMTYPE;
		private System.Windows.Forms.GroupBox grpItemType;
		private System.Windows.Forms.TabPage tabPageNotes;
		private DalteRia.DalteRiaField fldMITEMNOTES;
		private DalteRia.DalteRiaField fldMITEMSDESC;
		private DalteRia.DalteRiaStat staMITEMSDESC;
		private DalteRia.Toolkit.Window.IndicatorFieldFilled indicatorFldModNotes;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Only builds the controls; m_menuItem, m_langHandler and the text node handler are set
		/// only by the other constructor.
		/// </summary>
		public frmRepEditorChildMenuItems()
		{
			InitializeComponent();
		}
		public frmRepEditorChildMenuItems(DalteRia.Application app, DalteRia.Framework.Window.Ext.frmBaseSBEditor repEditor, DalteRia.Toolkit.Window.ISelectionBufferUI selectionBufferUI, DalteRia.UDA.frmUserDefAttr frmUserDefAttr, Rowset rsSelectionBuffer)
          : base(app, repEditor, selectionBufferUI, frmUserDefAttr, rsSelectionBuffer, "SYSTMENUITEM", frmRepEditorChild.RepEditorChildTypeE.RE_MENUITEM, "txtfrmRepMenuItems")
		{
			InitializeComponent();
			// RowsetTree comes from the base class and must be a RepMenuItem here, or the cast
			// throws InvalidCastException.
			m_menuItem = (RepMenuItem) RowsetTree;
			InitSystemToolbarv(nodeSYSTMITEM.Buttons);
			// This handler is created and owned by this form, which is why Dispose disposes it.
			nodeSYSTMITEMTXT.RowsetTreeDefNodeHandler = new DalteRia.Framework.Window.RowsetTreeDefNodeHandler(
                RowsetTreeDefFramework, RowsetTree.RowsetTreeDef.FindNode("SYSTMENUITEMTXT"), true);
			// Init the languages
            m_lstSystemLang = m_app.CreateChoiceList(ChoiceType.CT_LIST);
            // Must run after the text node handler is assigned above, because the language handler
            // is built over it.
            m_langHandler = new SCMultiLangHandler(m_app, nodeSYSTMITEMTXT.RowsetTreeDefNodeHandler, fldLANGLIST, m_lstSystemLang);
			m_menuItem.LanguageHandler = m_langHandler;
            // Init the ChoiceLists
			buildItemFatherList();
			buildActionNameList();
        }
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool bDisposing)
		{
			// The handler is read before disposal so the language handler built over it is
			// disposed first and the node handler after it.
			DalteRia.Framework.Window.RowsetTreeDefNodeHandler rstSYSTMMENUITEMTXT = nodeSYSTMITEMTXT.RowsetTreeDefNodeHandler;

			if (bDisposing)
			{
				if (m_langHandler != null)
				{
					m_langHandler.Dispose();
					m_langHandler = null;
				}
				if (components != null)
				{
					components.Dispose();
				}
				if (rstSYSTMMENUITEMTXT != null)
				{
					rstSYSTMMENUITEMTXT.Dispose();
				}
			}
			base.Dispose(bDisposing);
		}
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRepEditorChildMenuItems));
			this.fldMITEMNAME = new DalteRia.DalteRiaField();
			this.staMITEMNAME = new DalteRia.DalteRiaStat();
			this.fldMODNAME = new DalteRia.DalteRiaField();
			this.fldSECTFULLPATH = new DalteRia.DalteRiaField();
			this.fldAPPSYSTNAME = new DalteRia.DalteRiaField();
			this.nodeSYSTMITEM = new DalteRia.Framework.Window.RowsetTreeDefNodeToolbar();
			this.staLinkAPPSYSTNAME = new DalteRia.Toolkit.Window.FldLinkLabel();
			this.staLinkSECTFULLPATH = new DalteRia.Toolkit.Window.FldLinkLabel();
			this.staLinkMODNAME = new DalteRia.Toolkit.Window.FldLinkLabel();
			this.fldMITEMFATHER = new DalteRia.DalteRiaField();
			this.fldACTIONNAME = new DalteRia.DalteRiaField();
			this.staMITEMFATHER = new DalteRia.DalteRiaStat();
			this.fldMITEMPOS = new DalteRia.DalteRiaField();
			this.staMITEMPOS = new DalteRia.DalteRiaStat();
			this.staMITEMACCEL = new DalteRia.DalteRiaStat();
			this.fldMITEMACCEL = new DalteRia.DalteRiaField();
			this.fldMITEMTEXT = new DalteRia.DalteRiaField();
			this.panelLangue = new System.Windows.Forms.Panel();
			this.fldLANGLIST = new DalteRia.DalteRiaField();
			this.nodeSYSTMITEMTXT = new DalteRia.Framework.Window.RowsetTreeDefNodeToolbar();
			this.staMITEMTEXT = new DalteRia.DalteRiaStat();
			this.staLANGLIST = new DalteRia.DalteRiaStat();
			this.staLinkACTIONNAME = new DalteRia.Toolkit.Window.FldLinkLabel();
			this.tabMenu = new System.Windows.Forms.TabControl();
			this.tabPageItem = new System.Windows.Forms.TabPage();
			this.fldMITEMSDESC = new DalteRia.DalteRiaField();
			this.staMITEMSDESC = new DalteRia.DalteRiaStat();
			this.grpOptions = new System.Windows.Forms.GroupBox();
			this.fldMITEMATTR = new DalteRia.DalteRiaField();
			this.fldMITEMALIVE = new DalteRia.DalteRiaField();
			this.grpItemType = new System.Windows.Forms.GroupBox();
			this.fldMITEMTYPE = new DalteRia.DalteRiaField();
			this.tabPageLang = new System.Windows.Forms.TabPage();
			this.tabPageNotes = new System.Windows.Forms.TabPage();
			this.fldMITEMNOTES = new DalteRia.DalteRiaField();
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
			this.staMITEMNAME.AtomType = DalteRia.AtomType.AT_PROPER_NOUN;
			this.staMITEMNAME.ControlType = DalteRia.CtlType.CT_EDIT_TEXT;
			this.staMITEMNAME.FieldName = "MITEMNAME";
            this.staMITEMNAME.Location = new System.Drawing.Point(11, 119);
			this.staMITEMNAME.Name = "staMITEMNAME";
			this.staMITEMNAME.Prefix = false;
			this.staMITEMNAME.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.sdREQ_MANDATORY;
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
            this.nodeSYSTMITEM.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.nodeSYSTMITEM.AutoSize = false;
            this.nodeSYSTMITEM.Divider = false;
            this.nodeSYSTMITEM.DropDownArrows = true;
			this.nodeSYSTMITEM.Location = new System.Drawing.Point(0, 0);
			this.nodeSYSTMITEM.Name = "nodeSYSTMITEM";
			this.nodeSYSTMITEM.RowsetTreeDefNodeHandler = null;
			this.nodeSYSTMITEM.ShowToolTips = true;
            this.nodeSYSTMITEM.Size = new System.Drawing.Size(744, 24);
            this.nodeSYSTMITEM.TabIndex = 0;
			this.nodeSYSTMITEM.TextAlign = System.Windows.Forms.ToolBarTextAlign.Right;
			this.nodeSYSTMITEM.ToolBarButtonSize = DalteRia.Framework.Window.RowsetTreeDefNodeToolbar.ToolBarSize.sdTB_SMALL;
			// 
			// staLinkAPPSYSTNAME
			// 
			this.staLinkAPPSYSTNAME.BindVisible = true;
			this.staLinkAPPSYSTNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("SYSTQUEST", "APPSYSTNAME");
			this.staLinkAPPSYSTNAME.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.staLinkAPPSYSTNAME.Location = new System.Drawing.Point(8, 32);
			this.staLinkAPPSYSTNAME.Name = "staLinkAPPSYSTNAME";
			this.staLinkAPPSYSTNAME.RequiredMode = DalteRia.Toolkit.Window.FldLabel.RequiredModeE.sdREQ_MANDATORY;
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
			this.staLinkSECTFULLPATH.RequiredMode = DalteRia.Toolkit.Window.FldLabel.RequiredModeE.sdREQ_MANDATORY;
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
			this.staLinkMODNAME.RequiredMode = DalteRia.Toolkit.Window.FldLabel.RequiredModeE.sdREQ_MANDATORY;
            this.staLinkMODNAME.Size = new System.Drawing.Size(96, 23);
			this.staLinkMODNAME.TabIndex = 4;
			this.staLinkMODNAME.TabStop = true;
			this.staLinkMODNAME.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnLinkClicked);
			// 
			// fldMITEMFATHER
			// 
			this.fldMITEMFATHER.BackColor = System.Drawing.SystemColors.Window;
			this.fldMITEMFATHER.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.fldMITEMFATHER.ControlType = DalteRia.CtlType.CT_CHOICE_COMBO;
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
			this.fldACTIONNAME.ControlType = DalteRia.CtlType.CT_CHOICE_COMBO;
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
			this.staMITEMFATHER.AtomType = DalteRia.AtomType.AT_PROPER_NOUN;
			this.staMITEMFATHER.ControlType = DalteRia.CtlType.CT_EDIT_TEXT;
			this.staMITEMFATHER.FieldName = "MITEMFATHER";
            this.staMITEMFATHER.Location = new System.Drawing.Point(383, 119);
			this.staMITEMFATHER.Name = "staMITEMFATHER";
			this.staMITEMFATHER.Prefix = false;
			this.staMITEMFATHER.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.sdREQ_MANDATORY;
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
			this.staMITEMPOS.AtomType = DalteRia.AtomType.AT_PROPER_NOUN;
			this.staMITEMPOS.ControlType = DalteRia.CtlType.CT_EDIT_TEXT;
			this.staMITEMPOS.FieldName = "MITEMPOS";
            this.staMITEMPOS.Location = new System.Drawing.Point(11, 269);
			this.staMITEMPOS.Name = "staMITEMPOS";
			this.staMITEMPOS.Prefix = false;
			this.staMITEMPOS.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.sdREQ_MANDATORY;
			this.staMITEMPOS.RowsetName = "SYSTMENUITEM";
            this.staMITEMPOS.Size = new System.Drawing.Size(89, 18);
			this.staMITEMPOS.TabIndex = 16;
			this.staMITEMPOS.TabStop = false;
			this.staMITEMPOS.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// staMITEMACCEL
			// 
			this.staMITEMACCEL.AtomType = DalteRia.AtomType.AT_PROPER_NOUN;
			this.staMITEMACCEL.ControlType = DalteRia.CtlType.CT_EDIT_TEXT;
			this.staMITEMACCEL.FieldName = "MITEMACCEL";
            this.staMITEMACCEL.Location = new System.Drawing.Point(11, 298);
			this.staMITEMACCEL.Name = "staMITEMACCEL";
			this.staMITEMACCEL.Prefix = false;
			this.staMITEMACCEL.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.sdREQ_MANDATORY;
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
			this.fldLANGLIST.ControlType = DalteRia.CtlType.CT_LIST;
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
			this.nodeSYSTMITEMTXT.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.nodeSYSTMITEMTXT.DropDownArrows = true;
			this.nodeSYSTMITEMTXT.Location = new System.Drawing.Point(0, 0);
			this.nodeSYSTMITEMTXT.Name = "nodeSYSTMITEMTXT";
			this.nodeSYSTMITEMTXT.RowsetTreeDefNodeHandler = null;
			this.nodeSYSTMITEMTXT.ShowToolTips = true;
            this.nodeSYSTMITEMTXT.Size = new System.Drawing.Size(736, 28);
            this.nodeSYSTMITEMTXT.TabIndex = 0;
			this.nodeSYSTMITEMTXT.TextAlign = System.Windows.Forms.ToolBarTextAlign.Right;
			this.nodeSYSTMITEMTXT.ToolBarButtonSize = DalteRia.Framework.Window.RowsetTreeDefNodeToolbar.ToolBarSize.sdTB_SMALL;
			// 
			// staMITEMTEXT
			// 
			this.staMITEMTEXT.AtomType = DalteRia.AtomType.AT_PROPER_NOUN;
			this.staMITEMTEXT.ControlType = DalteRia.CtlType.CT_EDIT_TEXT;
			this.staMITEMTEXT.FieldName = "MITEMTEXT";
            this.staMITEMTEXT.Location = new System.Drawing.Point(8, 131);
			this.staMITEMTEXT.Name = "staMITEMTEXT";
			this.staMITEMTEXT.Prefix = false;
			this.staMITEMTEXT.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.sdREQ_MANDATORY;
			this.staMITEMTEXT.RowsetName = "SYSTMENUITEMTXT";
			this.staMITEMTEXT.Size = new System.Drawing.Size(31, 16);
			this.staMITEMTEXT.TabIndex = 3;
			this.staMITEMTEXT.TabStop = false;
			this.staMITEMTEXT.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// staLANGLIST
			// 
			this.staLANGLIST.AtomType = DalteRia.AtomType.AT_PROPER_NOUN;
			this.staLANGLIST.ControlType = DalteRia.CtlType.CT_EDIT_TEXT;
			this.staLANGLIST.FieldName = "DEFINEDLANGLIST";
            this.staLANGLIST.Location = new System.Drawing.Point(8, 37);
			this.staLANGLIST.Name = "staLANGLIST";
			this.staLANGLIST.Prefix = false;
			this.staLANGLIST.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.sdREQ_MANDATORY;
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
			this.staLinkACTIONNAME.RequiredMode = DalteRia.Toolkit.Window.FldLabel.RequiredModeE.sdREQ_MANDATORY;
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
			this.staMITEMSDESC.AtomType = DalteRia.AtomType.AT_PROPER_NOUN;
			this.staMITEMSDESC.ControlType = DalteRia.CtlType.CT_EDIT_TEXT;
			this.staMITEMSDESC.FieldName = "MITEMSDESC";
            this.staMITEMSDESC.Location = new System.Drawing.Point(11, 241);
			this.staMITEMSDESC.Name = "staMITEMSDESC";
			this.staMITEMSDESC.Prefix = false;
			this.staMITEMSDESC.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.sdREQ_MANDATORY;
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
			this.fldMITEMATTR.ControlType = DalteRia.CtlType.CT_CHECKBOX;
			this.fldMITEMATTR.DropDownWidth = 138;
			this.fldMITEMATTR.FieldName = "MITEMATTR";
            this.fldMITEMATTR.Location = new System.Drawing.Point(8, 32);
			this.fldMITEMATTR.Name = "fldMITEMATTR";
			this.fldMITEMATTR.Placement = DalteRia.Placement.sdPLACE_RIGHT;
			this.fldMITEMATTR.RowsetName = "SYSTMENUITEM";
            this.fldMITEMATTR.Size = new System.Drawing.Size(138, 17);
			this.fldMITEMATTR.TabIndex = 1;
			this.fldMITEMATTR.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// fldMITEMALIVE
			// 
			this.fldMITEMALIVE.BackColor = System.Drawing.Color.Transparent;
			this.fldMITEMALIVE.ControlType = DalteRia.CtlType.CT_CHECKBOX;
			this.fldMITEMALIVE.DropDownWidth = 85;
			this.fldMITEMALIVE.FieldName = "MITEMALIVE";
            this.fldMITEMALIVE.Location = new System.Drawing.Point(8, 16);
			this.fldMITEMALIVE.Name = "fldMITEMALIVE";
			this.fldMITEMALIVE.Placement = DalteRia.Placement.sdPLACE_RIGHT;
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
            this.grpItemType.Text = "Type de l'item";
			// 
			// fldMITEMTYPE
			// 
			this.fldMITEMTYPE.BackColor = System.Drawing.Color.Transparent;
			this.fldMITEMTYPE.DropDownWidth = 247;
			this.fldMITEMTYPE.FieldName = "MITEMTYPE";
			this.fldMITEMTYPE.Location = new System.Drawing.Point(16, 20);
			this.fldMITEMTYPE.Name = "fldMITEMTYPE";
			this.fldMITEMTYPE.Placement = DalteRia.Placement.sdPLACE_RIGHT;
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
		/// <summary>
		/// Returns true only when the key dialog closes with OK; the using block disposes the
		/// dialog in every case.
		/// </summary>
		public override bool AskForPrimaryKeyB(Rowset rs)
		{
			bool bRes = false;
			using (frmRepEditorChildMenuItemsPK frm = new frmRepEditorChildMenuItemsPK(rs))
			{
				bRes = frm.ShowDialog(m_repEditor) == DialogResult.OK;
			}
			return bRes;
		}
		public override void InitV()
		{
			base.InitV();
			// The main toolbar is bound only after base.InitV, so it receives the framework
			// handler as it stands once base initialisation has run.
			nodeSYSTMITEM.RowsetTreeDefNodeHandler = RowsetTreeDefFramework;
		}
		public override void AfterOpenV(OpenItemModeE eMode)
		{
			// Languages are read first, because the seeding and the language list below both use
			// m_lstSystemLang.
			ReadSystemLangv();

			if (eMode == OpenItemModeE.sdCREATE_FROM_ANOTHER)
			{
				// A copied record gets one text line per system language.
				AddMandatorySystemLangToMenuItemsv();
			}
			else
			{
				string strMITEMFATHER = fldMITEMFATHER.FieldDef.Value;
			}

			// Load langage according to menu item
			if (nodeSYSTMITEMTXT.RowsetTreeDefNodeHandler.Rowset != null)
			{
				// The language list is built only when the text node has a rowset.
				m_langHandler.BuildLangList();
			}

			// The link labels are enabled only when the menu-item rowset holds at least one line.
			bool registered = (this.m_menuItem.rsMenuItem.LineCount != 0);
            SCUtil.EnableControl(registered, staLinkAPPSYSTNAME, staLinkSECTFULLPATH, staLinkMODNAME, staLinkACTIONNAME);

			// The lists are rebuilt here because the fields now hold the opened record's system,
			// module and item name.
			this.buildItemFatherList();
			this.buildActionNameList();

			// The base is called last, after this form has set up its own state.
			base.AfterOpenV(eMode);
		}
		/// <summary>
		/// Combines the requested state with the presence of a line. For example, bEnabled true
		/// with LineCount 0 gives sdALLOW_NO for update, insert and delete on both handlers and
		/// disables the links.
		/// </summary>
		protected override void SetReadOnlyState(bool bEnabled)
		{
			base.SetReadOnlyState(bEnabled);

			bEnabled = bEnabled && this.m_menuItem.rsMenuItem.LineCount != 0;
            DalteRia.Framework.Window.RowsetTreeDefNodeHandler rstTxt = nodeSYSTMITEMTXT.RowsetTreeDefNodeHandler;
            DalteRia.Framework.Window.sdAllow oState = (bEnabled) ? sdAllow.sdALLOW_YES : sdAllow.sdALLOW_NO;
            RowsetTreeDefFramework.AllowUpdate = oState;
            rstTxt.AllowUpdate = oState;
            RowsetTreeDefFramework.AllowInsert = oState;
            rstTxt.AllowInsert = oState;
            RowsetTreeDefFramework.AllowDelete = oState;
            rstTxt.AllowDelete = oState;

			SCUtil.EnableControl(bEnabled, staLinkAPPSYSTNAME, staLinkSECTFULLPATH, staLinkMODNAME, staLinkACTIONNAME);
			
			// Disable linking when not editable
            EditorFieldConfiguration.IgnoreRowsetDefs(!bEnabled, this.RowsetTreeDefFramework.Rowset.RowsetDef, rstTxt.Rowset.RowsetDef);
		}

		/// <summary>
		/// Rebuilt each time the field gains focus, so the list follows the current system and
		/// module values.
		/// </summary>
		private void onACTIONNAMEEnter(object sender, System.EventArgs e)
		{
			buildActionNameList();
		}

		/// <summary>
		/// Wired to both Click and Enter on the parent-menu field.
		/// </summary>
		public void onMITEMFATHEREnter(object sender, System.EventArgs e)
		{
			buildItemFatherList();
		}

		/// <summary>
		/// Does nothing when both system and module are empty, so any earlier list stays. Otherwise
		/// it merges, with MT_EQUAL, the system-wide actions, the global-module actions of the
		/// system, the current module's actions, and the actions of every module returned by
		/// READ_MOD_LIST_OF_MOD. It then sorts the result and replaces the field's choice list.
		/// </summary>
		private void buildActionNameList()
		{
			string strSystName = string.Empty;
			string strModName = string.Empty;
			string cmd = string.Empty;
			SqlCommand sqlCmd = null;
			strSystName = fldAPPSYSTNAME.FieldDef.Value;
			strModName = fldMODNAME.FieldDef.Value;
			ChoiceList lstAll = m_app.CreateChoiceList(ChoiceType.CT_LIST);
			ChoiceList lstCur = m_app.CreateChoiceList(ChoiceType.CT_LIST);

			// Either value is enough. For example, system "S" with an empty module still runs
			// every query, and the module query is formatted with an empty module name.
			if (strSystName != string.Empty || strModName != string.Empty)
			{
				// Action for $SYSTEM
                cmd = this.m_app.GetAtomText("READ_ACT_LIST_OF_$SYSTEM", AtomType.AT_REPERTOIRE_COMPARISON);
                lstCur.BuildFromDb(this.m_app.DataConnection, cmd, SqlOptimization.SqlOpt_NoPrefetch);
                lstAll.MergeFrom(MergeType.MT_EQUAL, lstCur);
				
				// Action for $GLOBAL of current application
				cmd = this.m_app.GetAtomText("READ_ACT_LIST_OF_GLB_MOD", AtomType.AT_REPERTOIRE_COMPARISON);
				// FormatMessage places the values into the command text, whereas the module query
				// below binds them as parameters.
				cmd = this.m_app.Tool.FormatMessage(cmd, strSystName);
				lstCur.BuildFromDb(this.m_app.DataConnection, cmd, SqlOptimization.SqlOpt_NoPrefetch);
                lstAll.MergeFrom(MergeType.MT_EQUAL, lstCur);

				// Actions for current module
				cmd = this.m_app.GetAtomText("READ_ACT_LIST_OF_MOD", AtomType.AT_REPERTOIRE_COMPARISON);
				cmd = this.m_app.Tool.FormatMessage(cmd, strSystName, strModName);
				lstCur.BuildFromDb(this.m_app.DataConnection, cmd, SqlOptimization.SqlOpt_NoPrefetch);
                lstAll.MergeFrom(MergeType.MT_EQUAL, lstCur);

				// Get modules of application
				cmd = this.m_app.GetAtomText("READ_MOD_LIST_OF_MOD", AtomType.AT_REPERTOIRE_COMPARISON);
				sqlCmd = m_app.DataConnection.SqlCommands.Open(cmd, SqlOptimization.SqlOpt_NoPrefetch);
				sqlCmd.SetParameterValue("APPSYSTNAME", strSystName, FieldType.FT_SCRIPT);
				sqlCmd.SetParameterValue("MODNAME", strModName, FieldType.FT_SCRIPT);
                using (sqlCmd)
                {
                    SqlCursor csr;
                    // Rows are read while Next() returns 0; both the command and the cursor are
                    // disposed by their using blocks.
                    sqlCmd.Execute(out csr);
                    using (csr)
                    {
                        // for each module
                        while (csr.Next() == 0)
                        {
                            // Columns 0 and 1 fill the same two slots that strSystName and
                            // strModName fill for the current-module query.
                            cmd = this.m_app.Tool.FormatMessage(this.m_app.GetAtomText("READ_ACT_LIST_OF_MOD", AtomType.AT_REPERTOIRE_COMPARISON), csr.GetColumnValue(0), csr.GetColumnValue(1));
                            lstCur.BuildFromDb(this.m_app.DataConnection, cmd, SqlOptimization.SqlOpt_NoPrefetch);
                            lstAll.MergeFrom(MergeType.MT_EQUAL, lstCur);
                        }
                    }
                }

                lstAll.Sort(ChoiceSortBy.CS_ATOM, true);
				this.fldACTIONNAME.FieldDef.ChoiceList.List = lstAll.List;
			}
		}

		/// <summary>
		/// Follows the same merge pattern as buildActionNameList, but uses the menu queries and
		/// passes the item name as a third format argument to each module query.
		/// </summary>
		public void buildItemFatherList()
		{
			string strSystName = string.Empty;
			string strModName = string.Empty;
			string cmd = string.Empty;
			string strItemName = string.Empty;
			SqlCommand sqlCmd = null;

			strSystName = fldAPPSYSTNAME.FieldDef.Value;
			strModName = fldMODNAME.FieldDef.Value;
			strItemName = fldMITEMNAME.FieldDef.Value;
			ChoiceList lstAll = m_app.CreateChoiceList(ChoiceType.CT_LIST);
			ChoiceList lstCur = m_app.CreateChoiceList(ChoiceType.CT_LIST);

			if (strSystName != string.Empty || strModName != string.Empty)
			{
				// Menus for $SYSTEM
				cmd = this.m_app.GetAtomText("READ_MENU_LIST_OF_$SYSTEM", AtomType.AT_REPERTOIRE_COMPARISON);
				lstCur.BuildFromDb(this.m_app.DataConnection, cmd, SqlOptimization.SqlOpt_NoPrefetch);
				lstAll.MergeFrom(MergeType.MT_EQUAL, lstCur);

				// Menus for $GLOBAL of current application
				cmd = this.m_app.GetAtomText("READ_MENU_LIST_OF_GLB_MOD", AtomType.AT_REPERTOIRE_COMPARISON);
				cmd = this.m_app.Tool.FormatMessage(cmd, strSystName);
				lstCur.BuildFromDb(this.m_app.DataConnection, cmd, SqlOptimization.SqlOpt_NoPrefetch);
                lstAll.MergeFrom(MergeType.MT_EQUAL, lstCur);

				// Menus for current module
				cmd = this.m_app.GetAtomText("READ_MENU_LIST_OF_MOD", AtomType.AT_REPERTOIRE_COMPARISON);
				cmd = this.m_app.Tool.FormatMessage(cmd, strSystName, strModName, strItemName);
				lstCur.BuildFromDb(this.m_app.DataConnection, cmd, SqlOptimization.SqlOpt_NoPrefetch);
                lstAll.MergeFrom(MergeType.MT_EQUAL, lstCur);

				// Get modules of application
				cmd = this.m_app.GetAtomText("READ_MOD_LIST_OF_MOD", AtomType.AT_REPERTOIRE_COMPARISON);
				
                sqlCmd = m_app.DataConnection.SqlCommands.Open(cmd, SqlOptimization.SqlOpt_NoPrefetch);
				sqlCmd.SetParameterValue("APPSYSTNAME", strSystName, FieldType.FT_SCRIPT);
				sqlCmd.SetParameterValue("MODNAME", strModName, FieldType.FT_SCRIPT);

                using (sqlCmd)
                {
                    SqlCursor csr;
                    sqlCmd.Execute(out csr);
                    using (csr)
                    {
                        // for each module
                        while (csr.Next() == 0)
                        {
                            cmd = this.m_app.Tool.FormatMessage(this.m_app.GetAtomText("READ_MENU_LIST_OF_MOD", AtomType.AT_REPERTOIRE_COMPARISON),
                                                              csr.GetColumnValue(0), csr.GetColumnValue(1), strItemName);
                            lstCur.BuildFromDb(this.m_app.DataConnection, cmd, SqlOptimization.SqlOpt_NoPrefetch);
                            lstAll.MergeFrom(MergeType.MT_EQUAL, lstCur);
                        }
                    }
                }

                lstAll.Sort(ChoiceSortBy.CS_ATOM, true);
				this.fldMITEMFATHER.FieldDef.ChoiceList.List = lstAll.List;
			}
		}
		/// <summary>
		/// Reloads only when the field's system name is non-empty and differs from the cached one.
		/// The cache is updated only when GetSystemLang succeeds, so with cache "" and field "A", a
		/// failed read leaves the cache "" and the next call tries again.
		/// </summary>
		private void ReadSystemLangv()
		{
			FieldDef fldAppName = fldAPPSYSTNAME.FieldDef;

			if (m_strLangSystemName != fldAppName.Value)
			{
				if (fldAppName.Value != "")
				{
					if (SCUtil.GetSystemLang(fldAppName.Value, m_lstSystemLang) == true)
					{
						m_strLangSystemName = fldAppName.Value;
					}
				}
			}
		}
		/// <summary>
		/// Sets the LANGUE field once for each added line. With an empty language list, no lines
		/// are added and nothing is selected.
		/// </summary>
		private void AddMandatorySystemLangToMenuItemsv()
		{
			Rowset rstTxt = nodeSYSTMITEMTXT.RowsetTreeDefNodeHandler.Rowset;
			FieldDefs fdfs = rstTxt.RowsetDef.FieldDefs;
			FieldDef fdfLang = fdfs["LANGUE"];

			// Create mandatory language lines
			for (int i = 0; i < m_lstSystemLang.Count; i++)
			{
				rstTxt.AddBlankLine(true);
				fdfLang.Value = m_lstSystemLang.GetValue(i);
			}

			// Goto first menu item language line
			if (rstTxt.LineCount > 0)
			{
				// The first text line is selected so the language tab opens on a line.
				rstTxt.SelectLine(0);
			}
		}
		protected override void OnAfterExecuteCmd(object sender, DalteRia.Framework.Window.RowsetTreeDefNodeHandler.ExecuteCmdEventArgs e)
		{
			base.OnAfterExecuteCmd(sender, e);

			// After a new record is created, either blank or from another, the language list is
			// rebuilt for it.
			if (e.Cmd == sdToolbarCmd.sdTB_CMD_CREATEREC || e.Cmd == sdToolbarCmd.sdTB_CMD_CREATEFROM)
			{
				m_langHandler.BuildLangList();
			}
		}
		/// <summary>
		/// A root line that already exists goes through ValidateBeforeDelete, and every other state
		/// goes through ValidateBeforeSave; a false result from either stops the save.
		/// </summary>
		public override bool BeforeSaveB()
		{
            LineState eState = this.RowsetTree.RootRowset.LineState;
            if (eState == LineState.sdEXISTS)
			{
				if (this.m_menuItem.ValidateBeforeDelete() == false)
				{
                    return false;
				}
			}
			else
			{
				if (this.m_menuItem.ValidateBeforeSave() == false)
				{
                    return false;
				}
			}
			return true;
		}
		void OnLinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
            // Events from anything other than an FldLinkLabel are ignored.
            FldLinkLabel ctl = sender as FldLinkLabel;
            if (ctl != null)
            {
                switch (ctl.FieldName)
                {
                    case "APPSYSTNAME":
                        frmSingleRepEditor.ShowSystemDialog(m_repEditor, m_repEditor, fldAPPSYSTNAME.FieldDef.Value);
                        // The system dialog may change the system's languages, so they are
                        // re-read; the re-read does nothing if the name is unchanged.
                        ReadSystemLangv();
                        break;
                    case "SECTFULLPATH":
                        frmSingleRepEditor.ShowSectionDialog(m_repEditor, m_repEditor, fldAPPSYSTNAME.FieldDef.Value, fldSECTFULLPATH.FieldDef.Value);
                        break;
                    case "MODNAME":
                        frmSingleRepEditor.ShowModuleDialog(m_repEditor, m_repEditor, fldAPPSYSTNAME.FieldDef.Value, fldSECTFULLPATH.FieldDef.Value, fldMODNAME.FieldDef.Value);
                        break;
                    case "ACTIONNAME":
                        frmSingleRepEditor.ShowActionDialog(m_repEditor, m_repEditor,
                                                           fldAPPSYSTNAME.FieldDef.Value,
                                                           fldSECTFULLPATH.FieldDef.Value,
                                                           fldMODNAME.FieldDef.Value,
                                                           fldACTIONNAME.FieldDef.Value);
                        break;
                    case "MITEMNOTES":
                        fldMITEMNOTES.FieldDef.PopupMemoEditor();
                        break;
                }
            }
		}

		/// <summary>
		/// Runs when the parent or the type field is validated. Any type whose selected choice
		/// value is not "1" requires a parent. For example, type value "2" with an empty parent
		/// adds a CPL_STOP error on the parent field and marks the event as error, ignore and
		/// message.
		/// </summary>
		protected override void OnFldAfterValidAns(object sender, DalteRia.FieldEventArgs e)
		{
			if (e.FieldDef == fldMITEMFATHER.FieldDef
				|| e.FieldDef == fldMITEMTYPE.FieldDef)
			{
				// Reads the stored value of the selected type choice, not its displayed text.
				if (fldMITEMTYPE.FieldDef.ChoiceList.GetValue((fldMITEMTYPE.SelectedIndex)) != "1")
				{
					if (fldMITEMFATHER.FieldDef.Value == "")
					{
						string strmsg = m_app.GetAtomText("FATHER_CANT_BE_NULL", AtomType.AT_MESSAGE);
						m_app.Errors.Add(0, ErrorLevel.CPL_STOP, strmsg, fldMITEMFATHER.Name, ObjType.CPL_OBJ_FLD, e.FieldDef);

						e.EventState = EventState.CPL_ERROR | EventState.CPL_IGNORE | EventState.CPL_MESSAGE;
					}
				}
			}
		}

		protected override void CmdCopyFrom()
		{
            // The copy form is owned by the repository editor and shown without blocking.
            CopyFromForm = new frmRepEditorCopyFromMenuItem(m_app, this);
            m_repEditor.AddOwnedForm(CopyFromForm);
            CopyFromForm.Show();
        }
	}

}
