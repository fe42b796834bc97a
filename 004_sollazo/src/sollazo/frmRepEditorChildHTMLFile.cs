/*
 * Editor child form for one HTML file record: it shows the record's definition fields, the file's
 * source text read from disk, a packed options value split into thirteen tri-state check boxes,
 * and a list that ties each form control in the source to a rowset field. The constructor reads
 * the selection buffer to decide whether the record is the module's "$GLOBAL" row, and that flag
 * hides tabs, toolbar buttons and menu entries. On open, AfterOpenV fills the rowset choice list,
 * unpacks the options with LoadOptv, reads the source with ReadFilev and reconciles the assignment
 * lines with SyncAssignmentv before filling the list view. On save, BeforeSaveB packs the options
 * back with SaveOptv and stores the user-defined attribute values. The assignment combo boxes and
 * the list view keep each line's ASSIGNTYPE in step with the chosen rowset and field.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using DalteRia;
using DalteRia.Framework.Window;
using DalteRia.Toolkit;
using DalteRia.Toolkit.Window;

namespace sollazo
{
	/// <summary>
	/// Summary description for frmRepEditorChildHTMLFile.
	/// </summary>
	public sealed class frmRepEditorChildHTMLFile : frmRepEditorChild
	{
		const string OPTFLD1 = "HTMLOptRepPrompt";
		const string OPTFLD2 = "HTMLOptRepMaxSize";
		const string OPTFLD3 = "HTMLOptRepDefVal";
		const string OPTFLD4 = "HTMLOptRepChoice";
		const string OPTFLD5 = "HTMLOptRepRO";
		const string OPTFLD6 = "HTMLOptRepDisabled";
		const string OPTFLD7 = "HTMLOptRepLogPos";
		const string OPTFLD8 = "HTMLOptGenValid";
		const string OPTFLD9 = "HTMLOptAddMaxSize";
		const string OPTFLD10 = "HTMLOptAddDefVal";
		const string OPTFLD11 = "HTMLOptAddLogPos";
		const string OPTFLD12 = "HTMLOptRepVisibility";
		const string OPTFLD13 = "HTMLOptRepPassword";
		const string NEW_HTMLFILE = "ItemNewHTMLFile";
		const string DELETE_HTMLFILE = "DelHtmlFile";
		/// <summary>
		/// True when the edited record is the module-wide row whose HTMLFILENAMEUC is "$GLOBAL".
		/// The constructor, InitSystemToolbarv, InitV and PostInitV read it to strip editing
		/// features.
		/// </summary>
		bool m_bGlobalSetting = false;
		/// <summary>
		/// Handler on the first child node of the tree definition, which holds the assignment
		/// lines. SetReadOnlyState sets its Allow flags alongside the file node's, and Dispose
		/// releases it.
		/// </summary>
		RowsetTreeDefNodeHandler m_scNodeAssign = null;
		/// <summary>
		/// Rowsets and fields of the current module, set by SetModule in AfterOpenV. It feeds both
		/// choice lists and answers whether a form/control pair names an existing field.
		/// </summary>
		SCRowsetList m_rsdList = null;
		/// <summary>
		/// The base class's RowsetTree cast to its HTML file type, giving typed access to the file
		/// rowset and the assignment rowset.
		/// </summary>
		RepHtmlFile m_htmlFile;
		/// <summary>
		/// The order fixes the bit layout of HTMLOPT: entry k uses bits 2k and 2k+1, so OPTFLD1
		/// sits in bits 0-1 and OPTFLD13 in bits 24-25. Reordering or inserting entries changes how
		/// stored values are read.
		/// </summary>
		string[] m_arrOptFld = new string[] {OPTFLD1, OPTFLD2, OPTFLD3, OPTFLD4, OPTFLD5, OPTFLD6, OPTFLD7, OPTFLD8, OPTFLD9, OPTFLD10, OPTFLD11, OPTFLD12, OPTFLD13};

		#region Windows Form Designer
		private System.ComponentModel.IContainer components = null;
		private RowsetTreeDefNodeToolbar tbField;
		private System.Windows.Forms.TabPage tabPageDef;
		private DalteRiaField fldSECTFULLPATH;
		private DalteRiaField fldAPPSYSTNAME;
		private System.Windows.Forms.TabControl tabUDA;
		private DalteRiaStat staHTMLFILENAME;
		private DalteRiaStat staISMULTILANGUAGE;
		private DalteRiaStat staHTMLFILEDESC;
		private DalteRiaField fldMODNAME;
		private DalteRiaField fldHTMLFILENAME;
		private DalteRiaField fldISMULTILANGUAGE;
		private DalteRiaField fldFLDNAME;
		private DalteRiaField fldROWSETNAME;
		private System.Windows.Forms.TabPage tabSource;
		private FldCheckBox fldHTMLOPTREPPROMPT;
		private FldCheckBox fldHTMLOPTREPMAXSIZE;
		private FldCheckBox fldHTMLOPTREPDEFVAL;
		private FldCheckBox fldHTMLOPTREPCHOICE;
		private FldCheckBox fldHTMLOPTREPRO;
		private FldCheckBox fldHTMLOPTREPDISABLED;
		private FldCheckBox fldHTMLOPTREPLOGPOS;
		private FldCheckBox fldHTMLOPTREPVISIBILITY;
		private FldCheckBox fldHTMLOPTREPPASSWORD;
		private FldCheckBox fldHTMLOPTGENVALID;
		private FldCheckBox fldHTMLOPTADDMAXSIZE;
		private FldCheckBox fldHTMLOPTADDDEFVAL;
		private FldCheckBox fldHTMLOPTADDLOGPOS;
		private CheckBox checkBoxDont;
		private CheckBox checkBoxDo;
		private CheckBox checkBoxGlobal;
		private GroupBox groupBoxLegend;
		private DalteRiaField fldHTMLFILEDESC;
		private Button butGlobalOption;
		private ListViewRowset listViewAssignment;
		private FldLinkLabel staLinkAPPSYSTNAME;
		private FldLinkLabel staLinkSECTFULLPATH;
		private FldLinkLabel staLinkMODNAME;
		private TextBox tabPageSource;
		private TabPage tabPageOption;
		private TabPage tabPageAssign;
		private FldLinkLabel staLinkRowsetName;
		private TabPage tabPageUDA;
		private FldLinkLabel staLinkFldName;

		public frmRepEditorChildHTMLFile()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		public frmRepEditorChildHTMLFile(DalteRia.Application app, DalteRia.Framework.Window.Ext.frmBaseSBEditor repEditor, DalteRia.Toolkit.Window.ISelectionBufferUI selectionBufferUI, DalteRia.UDA.frmUserDefAttr frmUserDefAttr, DalteRia.Rowset rsSelectionBuffer)
			:base(app, repEditor, selectionBufferUI, frmUserDefAttr, rsSelectionBuffer, "HTMLFILE", RepEditorChildTypeE.RE_HTMLFILE, "txtfrmRepHTMLFiles")
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// The cast throws InvalidCastException if the tree the base builds for "HTMLFILE" is
			// not a RepHtmlFile.
			m_htmlFile = (RepHtmlFile)(RowsetTree);
			m_bGlobalSetting = false;
		
			if(m_app != null)
			{
				// A CurrentLine of -1 means the buffer has no current line, so the flag stays
				// false.
				if(rsSelectionBuffer.CurrentLine != -1)
				{
					m_bGlobalSetting = (rsSelectionBuffer.RowsetDef.FieldDefs["HTMLFILENAMEUC"].Value == "$GLOBAL");
				}
			
				// The first child node is taken as the assignment node, and its rowset definition
				// supplies the list view's columns.
				RowsetTreeDefNode scNode = RowsetTreeDefFramework.RowsetTreeDefNode.Nodes[0];
			
				//Create a framework on the file declaration
				m_scNodeAssign = new RowsetTreeDefNodeHandler(RowsetTreeDefFramework, scNode, false);

				// These bounds replace the designer's 5 and 40.
				listViewAssignment.MinColumnSize = 10;
				listViewAssignment.MaxColumnSize = 20;
				listViewAssignment.RowsetDef = scNode.RowsetDef;
			}

			// This call must come after m_bGlobalSetting is computed, because the override reads
			// the flag to decide whether to hide every button.
			InitSystemToolbarv(tbField.Items);
			if(m_bGlobalSetting)
			{
				// For the global row the Source and User Attributes tabs are removed, and the
				// option boxes lose their third state, which the legend labels "Use the global
				// setting of the module".
				tabUDA.Controls.Remove(tabSource);
				tabUDA.Controls.Remove(tabPageUDA);
				butGlobalOption.Visible = false;

				foreach(Control c in tabPageOption.Controls)
				{
					FldCheckBox cb = c as FldCheckBox;
					if(cb != null)
					{
						cb.ThreeState = false;
					}
				}
			}
			else
			{
				// The shared attribute form is attached only for ordinary files.
				m_frmUserDefAttr.AttachToForm(tabPageUDA);
			}

			// Every attribute edit is copied at once into ATTRSVAL of the root rowset by
			// OnFieldAttrChanged.
			m_frmUserDefAttr.ValueChanged+=new EventHandler(OnFieldAttrChanged);
			m_rsdList = new SCRowsetList(m_app.DataConnection);
		}

		protected override void Dispose( bool bDisposing )
		{
			if( bDisposing )
			{
				// The handler is unhooked before detaching, so the shared attribute form stops
				// calling back into this disposed form.
				m_frmUserDefAttr.ValueChanged-=new EventHandler(OnFieldAttrChanged);
				m_frmUserDefAttr.DetachToForm(tabPageUDA);
				if(m_repEditor != null)
				{
					// Removes the commands registered under these names from the editor's command
					// holder.
					m_repEditor.m_cmdHolder.RemoveCmd(NEW_HTMLFILE);
					m_repEditor.m_cmdHolder.RemoveCmd(DELETE_HTMLFILE);
				}
			
				if(m_scNodeAssign != null)
				{
					m_scNodeAssign.Dispose();
					m_scNodeAssign = null;
				}
				// Clears the list view's rowset binding.
				listViewAssignment.Rowset = null;
				if(components != null)
					components.Dispose();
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRepEditorChildHTMLFile));
			this.tbField = new RowsetTreeDefNodeToolbar();
			this.tabPageDef = new System.Windows.Forms.TabPage();
			this.staLinkMODNAME = new DalteRia.Toolkit.Window.FldLinkLabel();
			this.staLinkSECTFULLPATH = new DalteRia.Toolkit.Window.FldLinkLabel();
			this.staLinkAPPSYSTNAME = new DalteRia.Toolkit.Window.FldLinkLabel();
			this.fldHTMLFILEDESC = new DalteRia.DalteRiaField();
			this.fldISMULTILANGUAGE = new DalteRia.DalteRiaField();
			this.fldHTMLFILENAME = new DalteRia.DalteRiaField();
			this.fldMODNAME = new DalteRia.DalteRiaField();
			this.staHTMLFILEDESC = new DalteRia.DalteRiaStat();
			this.staISMULTILANGUAGE = new DalteRia.DalteRiaStat();
			this.staHTMLFILENAME = new DalteRia.DalteRiaStat();
			this.fldSECTFULLPATH = new DalteRia.DalteRiaField();
			this.fldAPPSYSTNAME = new DalteRia.DalteRiaField();
			this.tabPageUDA = new System.Windows.Forms.TabPage();
			this.tabUDA = new System.Windows.Forms.TabControl();
			this.tabSource = new System.Windows.Forms.TabPage();
			this.tabPageSource = new System.Windows.Forms.TextBox();
			this.tabPageOption = new System.Windows.Forms.TabPage();
			this.groupBoxLegend = new System.Windows.Forms.GroupBox();
			this.checkBoxDont = new System.Windows.Forms.CheckBox();
			this.checkBoxDo = new System.Windows.Forms.CheckBox();
			this.checkBoxGlobal = new System.Windows.Forms.CheckBox();
			this.fldHTMLOPTADDLOGPOS = new DalteRia.Toolkit.Window.FldCheckBox();
			this.fldHTMLOPTADDDEFVAL = new DalteRia.Toolkit.Window.FldCheckBox();
			this.fldHTMLOPTADDMAXSIZE = new DalteRia.Toolkit.Window.FldCheckBox();
			this.fldHTMLOPTGENVALID = new DalteRia.Toolkit.Window.FldCheckBox();
			this.fldHTMLOPTREPPASSWORD = new DalteRia.Toolkit.Window.FldCheckBox();
			this.fldHTMLOPTREPVISIBILITY = new DalteRia.Toolkit.Window.FldCheckBox();
			this.fldHTMLOPTREPLOGPOS = new DalteRia.Toolkit.Window.FldCheckBox();
			this.fldHTMLOPTREPDISABLED = new DalteRia.Toolkit.Window.FldCheckBox();
			this.fldHTMLOPTREPRO = new DalteRia.Toolkit.Window.FldCheckBox();
			this.fldHTMLOPTREPCHOICE = new DalteRia.Toolkit.Window.FldCheckBox();
			this.fldHTMLOPTREPDEFVAL = new DalteRia.Toolkit.Window.FldCheckBox();
			this.fldHTMLOPTREPMAXSIZE = new DalteRia.Toolkit.Window.FldCheckBox();
			this.fldHTMLOPTREPPROMPT = new DalteRia.Toolkit.Window.FldCheckBox();
			this.butGlobalOption = new System.Windows.Forms.Button();
			this.tabPageAssign = new System.Windows.Forms.TabPage();
			this.staLinkRowsetName = new DalteRia.Toolkit.Window.FldLinkLabel();
			this.fldROWSETNAME = new DalteRia.DalteRiaField();
			this.fldFLDNAME = new DalteRia.DalteRiaField();
			this.staLinkFldName = new DalteRia.Toolkit.Window.FldLinkLabel();
			this.listViewAssignment = new DalteRia.Toolkit.Window.ListViewRowset();
			panelMain.SuspendLayout();
			this.tabPageDef.SuspendLayout();
			this.tabUDA.SuspendLayout();
			this.tabSource.SuspendLayout();
			this.tabPageOption.SuspendLayout();
			this.groupBoxLegend.SuspendLayout();
			this.tabPageAssign.SuspendLayout();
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
			this.panelMain.Size = new System.Drawing.Size(712, 490);
			// 
			// tbField
			// 
			this.tbField.Location = new System.Drawing.Point(0, 0);
			this.tbField.Name = "tbField";
			this.tbField.Size = new System.Drawing.Size(712, 24);
			this.tbField.TabIndex = 2;
			this.tbField.ToolBarButtonSize = RowsetTreeDefNodeToolbar.ToolBarSize.LARGE_ICONS;
			// 
			// tabPageDef
			// 
			this.tabPageDef.AutoScroll = true;
			this.tabPageDef.Controls.Add(this.staLinkMODNAME);
			this.tabPageDef.Controls.Add(this.staLinkSECTFULLPATH);
			this.tabPageDef.Controls.Add(this.staLinkAPPSYSTNAME);
			this.tabPageDef.Controls.Add(this.fldHTMLFILEDESC);
			this.tabPageDef.Controls.Add(this.fldISMULTILANGUAGE);
			this.tabPageDef.Controls.Add(this.fldHTMLFILENAME);
			this.tabPageDef.Controls.Add(this.fldMODNAME);
			this.tabPageDef.Controls.Add(this.staHTMLFILEDESC);
			this.tabPageDef.Controls.Add(this.staISMULTILANGUAGE);
			this.tabPageDef.Controls.Add(this.staHTMLFILENAME);
			this.tabPageDef.Controls.Add(this.fldSECTFULLPATH);
			this.tabPageDef.Controls.Add(this.fldAPPSYSTNAME);
			this.tabPageDef.ImageIndex = 0;
			this.tabPageDef.Location = new System.Drawing.Point(4, 22);
			this.tabPageDef.Name = "tabPageDef";
			this.tabPageDef.Size = new System.Drawing.Size(704, 440);
			this.tabPageDef.TabIndex = 0;
			this.tabPageDef.Text = "Definition";
			// 
			// staLinkMODNAME
			// 
			this.staLinkMODNAME.BindVisible = true;
			this.staLinkMODNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("HTMLFILE", "MODNAME");
			this.staLinkMODNAME.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.staLinkMODNAME.Location = new System.Drawing.Point(8, 90);
			this.staLinkMODNAME.Name = "staLinkMODNAME";
			this.staLinkMODNAME.RequiredMode = DalteRia.Toolkit.Window.FldLabel.RequiredModeE.AutomaticByAction;
			this.staLinkMODNAME.Size = new System.Drawing.Size(90, 16);
			this.staLinkMODNAME.TabIndex = 21;
			this.staLinkMODNAME.TabStop = true;
			this.staLinkMODNAME.LinkClicked += new LinkLabelLinkClickedEventHandler(OnLinkClicked);
			// 
			// staLinkSECTFULLPATH
			// 
			this.staLinkSECTFULLPATH.BindVisible = true;
			this.staLinkSECTFULLPATH.FieldFullName = new DalteRia.Toolkit.FldFullName("HTMLFILE", "SECTFULLPATH");
			this.staLinkSECTFULLPATH.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.staLinkSECTFULLPATH.Location = new System.Drawing.Point(8, 61);
			this.staLinkSECTFULLPATH.Name = "staLinkSECTFULLPATH";
			this.staLinkSECTFULLPATH.RequiredMode = DalteRia.Toolkit.Window.FldLabel.RequiredModeE.AutomaticByAction;
			this.staLinkSECTFULLPATH.Size = new System.Drawing.Size(90, 16);
			this.staLinkSECTFULLPATH.TabIndex = 20;
			this.staLinkSECTFULLPATH.TabStop = true;
			this.staLinkSECTFULLPATH.LinkClicked += new LinkLabelLinkClickedEventHandler(OnLinkClicked);
			// 
			// staLinkAPPSYSTNAME
			// 
			this.staLinkAPPSYSTNAME.BindVisible = true;
			this.staLinkAPPSYSTNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("HTMLFILE", "APPSYSTNAME");
			this.staLinkAPPSYSTNAME.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.staLinkAPPSYSTNAME.Location = new System.Drawing.Point(8, 32);
			this.staLinkAPPSYSTNAME.Name = "staLinkAPPSYSTNAME";
			this.staLinkAPPSYSTNAME.RequiredMode = DalteRia.Toolkit.Window.FldLabel.RequiredModeE.AutomaticByAction;
			this.staLinkAPPSYSTNAME.Size = new System.Drawing.Size(90, 16);
			this.staLinkAPPSYSTNAME.TabIndex = 19;
			this.staLinkAPPSYSTNAME.TabStop = true;
			this.staLinkAPPSYSTNAME.LinkClicked += new LinkLabelLinkClickedEventHandler(OnLinkClicked);
			// 
			// fldHTMLFILEDESC
			// 
			this.fldHTMLFILEDESC.AutoHScroll = false;
			this.fldHTMLFILEDESC.AutoVScroll = true;
			this.fldHTMLFILEDESC.BackColor = System.Drawing.SystemColors.Window;
			this.fldHTMLFILEDESC.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.fldHTMLFILEDESC.ControlType = DalteRia.CtlType.SINGLE_LINE_EDIT;
			this.fldHTMLFILEDESC.DropDownWidth = 500;
			this.fldHTMLFILEDESC.FieldName = "HTMLFILEDESC";
			this.fldHTMLFILEDESC.Location = new System.Drawing.Point(109, 177);
			this.fldHTMLFILEDESC.Multiline = true;
			this.fldHTMLFILEDESC.Name = "fldHTMLFILEDESC";
			this.fldHTMLFILEDESC.RowsetName = "HTMLFILE";
			this.fldHTMLFILEDESC.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.fldHTMLFILEDESC.Size = new System.Drawing.Size(500, 145);
			this.fldHTMLFILEDESC.TabIndex = 16;
			// 
			// fldISMULTILANGUAGE
			// 
			this.fldISMULTILANGUAGE.BackColor = System.Drawing.Color.Transparent;
			this.fldISMULTILANGUAGE.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.fldISMULTILANGUAGE.ControlType = DalteRia.CtlType.CheckBox;
			this.fldISMULTILANGUAGE.DropDownWidth = 192;
			this.fldISMULTILANGUAGE.FieldName = "ISMULTILANGUAGE";
			this.fldISMULTILANGUAGE.Location = new System.Drawing.Point(110, 152);
			this.fldISMULTILANGUAGE.Name = "fldISMULTILANGUAGE";
			this.fldISMULTILANGUAGE.RowsetName = "HTMLFILE";
			this.fldISMULTILANGUAGE.Size = new System.Drawing.Size(192, 16);
			this.fldISMULTILANGUAGE.TabIndex = 15;
			// 
			// fldHTMLFILENAME
			// 
			this.fldHTMLFILENAME.BackColor = System.Drawing.SystemColors.Window;
			this.fldHTMLFILENAME.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.fldHTMLFILENAME.DropDownWidth = 384;
			this.fldHTMLFILENAME.FieldName = "HTMLFILENAME";
			this.fldHTMLFILENAME.Location = new System.Drawing.Point(109, 119);
			this.fldHTMLFILENAME.Name = "fldHTMLFILENAME";
			this.fldHTMLFILENAME.RowsetName = "HTMLFILE";
			this.fldHTMLFILENAME.Size = new System.Drawing.Size(500, 22);
			this.fldHTMLFILENAME.TabIndex = 14;
			// 
			// fldMODNAME
			// 
			this.fldMODNAME.BackColor = System.Drawing.SystemColors.Window;
			this.fldMODNAME.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.fldMODNAME.DropDownWidth = 192;
			this.fldMODNAME.FieldName = "MODNAME";
			this.fldMODNAME.Location = new System.Drawing.Point(109, 90);
			this.fldMODNAME.Name = "fldMODNAME";
			this.fldMODNAME.RowsetName = "HTMLFILE";
			this.fldMODNAME.Size = new System.Drawing.Size(268, 22);
			this.fldMODNAME.TabIndex = 13;
			// 
			// staHTMLFILEDESC
			// 
			this.staHTMLFILEDESC.AtomType = DalteRia.AtomType.SQLCOMMAND;
			this.staHTMLFILEDESC.ControlType = DalteRia.CtlType.StaticText;
			this.staHTMLFILEDESC.FieldName = "HTMLFILEDESC";
			this.staHTMLFILEDESC.Location = new System.Drawing.Point(11, 177);
			this.staHTMLFILEDESC.Name = "staHTMLFILEDESC";
			this.staHTMLFILEDESC.Prefix = false;
			this.staHTMLFILEDESC.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.AutomaticByAction;
			this.staHTMLFILEDESC.RowsetName = "HTMLFILE";
			this.staHTMLFILEDESC.Size = new System.Drawing.Size(80, 22);
			this.staHTMLFILEDESC.TabIndex = 12;
			this.staHTMLFILEDESC.TabStop = false;
			this.staHTMLFILEDESC.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// staISMULTILANGUAGE
			// 
			this.staISMULTILANGUAGE.AtomType = DalteRia.AtomType.SQLCOMMAND;
			this.staISMULTILANGUAGE.ControlType = DalteRia.CtlType.StaticText;
			this.staISMULTILANGUAGE.FieldName = "ISMULTILANGUAGE";
			this.staISMULTILANGUAGE.Location = new System.Drawing.Point(11, 152);
			this.staISMULTILANGUAGE.Name = "staISMULTILANGUAGE";
			this.staISMULTILANGUAGE.Prefix = false;
			this.staISMULTILANGUAGE.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.AutomaticByAction;
			this.staISMULTILANGUAGE.RowsetName = "HTMLFILE";
			this.staISMULTILANGUAGE.Size = new System.Drawing.Size(88, 22);
			this.staISMULTILANGUAGE.TabIndex = 11;
			this.staISMULTILANGUAGE.TabStop = false;
			this.staISMULTILANGUAGE.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// staHTMLFILENAME
			// 
			this.staHTMLFILENAME.AtomType = DalteRia.AtomType.SQLCOMMAND;
			this.staHTMLFILENAME.ControlType = DalteRia.CtlType.StaticText;
			this.staHTMLFILENAME.FieldName = "HTMLFILENAME";
			this.staHTMLFILENAME.Location = new System.Drawing.Point(11, 119);
			this.staHTMLFILENAME.Name = "staHTMLFILENAME";
			this.staHTMLFILENAME.Prefix = false;
			this.staHTMLFILENAME.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.AutomaticByAction;
			this.staHTMLFILENAME.RowsetName = "HTMLFILE";
			this.staHTMLFILENAME.Size = new System.Drawing.Size(88, 22);
			this.staHTMLFILENAME.TabIndex = 10;
			this.staHTMLFILENAME.TabStop = false;
			this.staHTMLFILENAME.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// fldSECTFULLPATH
			// 
			this.fldSECTFULLPATH.BackColor = System.Drawing.SystemColors.Window;
			this.fldSECTFULLPATH.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.fldSECTFULLPATH.ControlType = DalteRia.CtlType.SINGLE_LINE_EDIT;
			this.fldSECTFULLPATH.DropDownWidth = 192;
			this.fldSECTFULLPATH.FieldName = "SECTFULLPATH";
			this.fldSECTFULLPATH.Location = new System.Drawing.Point(109, 61);
			this.fldSECTFULLPATH.Name = "fldSECTFULLPATH";
			this.fldSECTFULLPATH.RowsetName = "HTMLFILE";
			this.fldSECTFULLPATH.Size = new System.Drawing.Size(500, 22);
			this.fldSECTFULLPATH.TabIndex = 3;
			this.fldSECTFULLPATH.TabStop = false;
			// 
			// fldAPPSYSTNAME
			// 
			this.fldAPPSYSTNAME.BackColor = System.Drawing.SystemColors.Window;
			this.fldAPPSYSTNAME.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.fldAPPSYSTNAME.ControlType = DalteRia.CtlType.SINGLE_LINE_EDIT;
			this.fldAPPSYSTNAME.DropDownWidth = 192;
			this.fldAPPSYSTNAME.FieldName = "APPSYSTNAME";
			this.fldAPPSYSTNAME.Location = new System.Drawing.Point(109, 32);
			this.fldAPPSYSTNAME.Name = "fldAPPSYSTNAME";
			this.fldAPPSYSTNAME.RowsetName = "HTMLFILE";
			this.fldAPPSYSTNAME.Size = new System.Drawing.Size(268, 22);
			this.fldAPPSYSTNAME.TabIndex = 2;
			this.fldAPPSYSTNAME.TabStop = false;
			// 
			// tabPageUDA
			// 
			this.tabPageUDA.ImageIndex = 3;
			this.tabPageUDA.Location = new System.Drawing.Point(4, 22);
			this.tabPageUDA.Name = "tabPageUDA";
			this.tabPageUDA.Size = new System.Drawing.Size(704, 440);
			this.tabPageUDA.TabIndex = 5;
			this.tabPageUDA.Text = "User Attributes";
			// 
			// tabUDA
			// 
			this.tabUDA.Controls.Add(this.tabPageDef);
			this.tabUDA.Controls.Add(this.tabSource);
			this.tabUDA.Controls.Add(this.tabPageOption);
			this.tabUDA.Controls.Add(this.tabPageAssign);
			this.tabUDA.Controls.Add(this.tabPageUDA);
			this.tabUDA.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabUDA.ImageList = this.images;
			this.tabUDA.ItemSize = new System.Drawing.Size(56, 18);
			this.tabUDA.Location = new System.Drawing.Point(0, 24);
			this.tabUDA.Name = "tabUDA";
			this.tabUDA.SelectedIndex = 0;
			this.tabUDA.Size = new System.Drawing.Size(712, 466);
			this.tabUDA.TabIndex = 0;
			// 
			// tabSource
			// 
			this.tabSource.Controls.Add(this.tabPageSource);
			this.tabSource.ImageIndex = 5;
			this.tabSource.Location = new System.Drawing.Point(4, 22);
			this.tabSource.Name = "tabSource";
			this.tabSource.Size = new System.Drawing.Size(704, 440);
			this.tabSource.TabIndex = 7;
			this.tabSource.Text = "Source";
			// 
			// tabPageSource
			// 
			this.tabPageSource.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabPageSource.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular,
				System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.tabPageSource.Location = new System.Drawing.Point(0, 0);
			this.tabPageSource.Multiline = true;
			this.tabPageSource.Name = "tabPageSource";
			this.tabPageSource.ReadOnly = true;
			this.tabPageSource.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.tabPageSource.Size = new System.Drawing.Size(704, 440);
			this.tabPageSource.TabIndex = 0;
			this.tabPageSource.WordWrap = false;
			// 
			// tabPageOption
			// 
			this.tabPageOption.AutoScroll = true;
			this.tabPageOption.Controls.Add(this.groupBoxLegend);
			this.tabPageOption.Controls.Add(this.fldHTMLOPTADDLOGPOS);
			this.tabPageOption.Controls.Add(this.fldHTMLOPTADDDEFVAL);
			this.tabPageOption.Controls.Add(this.fldHTMLOPTADDMAXSIZE);
			this.tabPageOption.Controls.Add(this.fldHTMLOPTGENVALID);
			this.tabPageOption.Controls.Add(this.fldHTMLOPTREPPASSWORD);
			this.tabPageOption.Controls.Add(this.fldHTMLOPTREPVISIBILITY);
			this.tabPageOption.Controls.Add(this.fldHTMLOPTREPLOGPOS);
			this.tabPageOption.Controls.Add(this.fldHTMLOPTREPDISABLED);
			this.tabPageOption.Controls.Add(this.fldHTMLOPTREPRO);
			this.tabPageOption.Controls.Add(this.fldHTMLOPTREPCHOICE);
			this.tabPageOption.Controls.Add(this.fldHTMLOPTREPDEFVAL);
			this.tabPageOption.Controls.Add(this.fldHTMLOPTREPMAXSIZE);
			this.tabPageOption.Controls.Add(this.fldHTMLOPTREPPROMPT);
			this.tabPageOption.Controls.Add(this.butGlobalOption);
			this.tabPageOption.ImageIndex = 4;
			this.tabPageOption.Location = new System.Drawing.Point(4, 22);
			this.tabPageOption.Name = "tabPageOption";
			this.tabPageOption.Size = new System.Drawing.Size(704, 440);
			this.tabPageOption.TabIndex = 6;
			this.tabPageOption.Text = "Options";
			// 
			// groupBoxLegend
			// 
			this.groupBoxLegend.Controls.Add(this.checkBoxDont);
			this.groupBoxLegend.Controls.Add(this.checkBoxDo);
			this.groupBoxLegend.Controls.Add(this.checkBoxGlobal);
			this.groupBoxLegend.Location = new System.Drawing.Point(16, 16);
			this.groupBoxLegend.Name = "groupBoxLegend";
			this.groupBoxLegend.Size = new System.Drawing.Size(272, 80);
			this.groupBoxLegend.TabIndex = 0;
			this.groupBoxLegend.TabStop = false;
			this.groupBoxLegend.Text = "Legend";
			// 
			// checkBoxDont
			// 
			this.checkBoxDont.AutoCheck = false;
			this.checkBoxDont.Location = new System.Drawing.Point(16, 24);
			this.checkBoxDont.Name = "checkBoxDont";
			this.checkBoxDont.Size = new System.Drawing.Size(248, 16);
			this.checkBoxDont.TabIndex = 0;
			this.checkBoxDont.TabStop = false;
			this.checkBoxDont.Text = "Don\'t do the operation";
			// 
			// checkBoxDo
			// 
			this.checkBoxDo.AutoCheck = false;
			this.checkBoxDo.Checked = true;
			this.checkBoxDo.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxDo.Location = new System.Drawing.Point(16, 40);
			this.checkBoxDo.Name = "checkBoxDo";
			this.checkBoxDo.Size = new System.Drawing.Size(248, 16);
			this.checkBoxDo.TabIndex = 1;
			this.checkBoxDo.TabStop = false;
			this.checkBoxDo.Text = "Do the operation";
			// 
			// checkBoxGlobal
			// 
			this.checkBoxGlobal.AutoCheck = false;
			this.checkBoxGlobal.Checked = true;
			this.checkBoxGlobal.CheckState = System.Windows.Forms.CheckState.Indeterminate;
			this.checkBoxGlobal.Location = new System.Drawing.Point(16, 56);
			this.checkBoxGlobal.Name = "checkBoxGlobal";
			this.checkBoxGlobal.Size = new System.Drawing.Size(248, 16);
			this.checkBoxGlobal.TabIndex = 2;
			this.checkBoxGlobal.TabStop = false;
			this.checkBoxGlobal.Text = "Use the global setting of the module";
			// 
			// fldHTMLOPTADDLOGPOS
			// 
			this.fldHTMLOPTADDLOGPOS.BindEnabled = true;
			this.fldHTMLOPTADDLOGPOS.BindVisible = true;
			this.fldHTMLOPTADDLOGPOS.ChoiceIndex = -1;
			this.fldHTMLOPTADDLOGPOS.FieldFullName = new DalteRia.Toolkit.FldFullName("HTMLFILE", "HTMLOPTADDLOGPOS");
			this.fldHTMLOPTADDLOGPOS.Location = new System.Drawing.Point(248, 216);
			this.fldHTMLOPTADDLOGPOS.Name = "fldHTMLOPTADDLOGPOS";
			this.fldHTMLOPTADDLOGPOS.Size = new System.Drawing.Size(224, 24);
			this.fldHTMLOPTADDLOGPOS.TabIndex = 13;
			this.fldHTMLOPTADDLOGPOS.Text = "Ajouter l\'ordre de tabulation";
			this.fldHTMLOPTADDLOGPOS.ThreeState = true;
			// 
			// fldHTMLOPTADDDEFVAL
			// 
			this.fldHTMLOPTADDDEFVAL.BindEnabled = true;
			this.fldHTMLOPTADDDEFVAL.BindVisible = true;
			this.fldHTMLOPTADDDEFVAL.ChoiceIndex = -1;
			this.fldHTMLOPTADDDEFVAL.FieldFullName = new DalteRia.Toolkit.FldFullName("HTMLFILE", "HTMLOPTADDDEFVAL");
			this.fldHTMLOPTADDDEFVAL.Location = new System.Drawing.Point(248, 184);
			this.fldHTMLOPTADDDEFVAL.Name = "fldHTMLOPTADDDEFVAL";
			this.fldHTMLOPTADDDEFVAL.Size = new System.Drawing.Size(224, 24);
			this.fldHTMLOPTADDDEFVAL.TabIndex = 12;
			this.fldHTMLOPTADDDEFVAL.Text = "Ajouter la réponse par défaut";
			this.fldHTMLOPTADDDEFVAL.ThreeState = true;
			// 
			// fldHTMLOPTADDMAXSIZE
			// 
			this.fldHTMLOPTADDMAXSIZE.BindEnabled = true;
			this.fldHTMLOPTADDMAXSIZE.BindVisible = true;
			this.fldHTMLOPTADDMAXSIZE.ChoiceIndex = -1;
			this.fldHTMLOPTADDMAXSIZE.FieldFullName = new DalteRia.Toolkit.FldFullName("HTMLFILE", "HTMLOPTADDMAXSIZE");
			this.fldHTMLOPTADDMAXSIZE.Location = new System.Drawing.Point(248, 152);
			this.fldHTMLOPTADDMAXSIZE.Name = "fldHTMLOPTADDMAXSIZE";
			this.fldHTMLOPTADDMAXSIZE.Size = new System.Drawing.Size(224, 24);
			this.fldHTMLOPTADDMAXSIZE.TabIndex = 11;
			this.fldHTMLOPTADDMAXSIZE.Text = "Ajouter la taille maximale";
			this.fldHTMLOPTADDMAXSIZE.ThreeState = true;
			// 
			// fldHTMLOPTGENVALID
			// 
			this.fldHTMLOPTGENVALID.BindEnabled = true;
			this.fldHTMLOPTGENVALID.BindVisible = true;
			this.fldHTMLOPTGENVALID.ChoiceIndex = -1;
			this.fldHTMLOPTGENVALID.FieldFullName = new DalteRia.Toolkit.FldFullName("HTMLFILE", "HTMLOPTGENVALID");
			this.fldHTMLOPTGENVALID.Location = new System.Drawing.Point(248, 120);
			this.fldHTMLOPTGENVALID.Name = "fldHTMLOPTGENVALID";
			this.fldHTMLOPTGENVALID.Size = new System.Drawing.Size(224, 24);
			this.fldHTMLOPTGENVALID.TabIndex = 10;
			this.fldHTMLOPTGENVALID.Text = "Générer le code de validation";
			this.fldHTMLOPTGENVALID.ThreeState = true;
			// 
			// fldHTMLOPTREPPASSWORD
			// 
			this.fldHTMLOPTREPPASSWORD.BindEnabled = true;
			this.fldHTMLOPTREPPASSWORD.BindVisible = true;
			this.fldHTMLOPTREPPASSWORD.ChoiceIndex = -1;
			this.fldHTMLOPTREPPASSWORD.FieldFullName = new DalteRia.Toolkit.FldFullName("HTMLFILE", "HTMLOPTREPPASSWORD");
			this.fldHTMLOPTREPPASSWORD.Location = new System.Drawing.Point(16, 344);
			this.fldHTMLOPTREPPASSWORD.Name = "fldHTMLOPTREPPASSWORD";
			this.fldHTMLOPTREPPASSWORD.Size = new System.Drawing.Size(224, 24);
			this.fldHTMLOPTREPPASSWORD.TabIndex = 8;
			this.fldHTMLOPTREPPASSWORD.Text = "Remplacer l\'attribut Password";
			this.fldHTMLOPTREPPASSWORD.ThreeState = true;
			// 
			// fldHTMLOPTREPVISIBILITY
			// 
			this.fldHTMLOPTREPVISIBILITY.BindEnabled = true;
			this.fldHTMLOPTREPVISIBILITY.BindVisible = true;
			this.fldHTMLOPTREPVISIBILITY.ChoiceIndex = -1;
			this.fldHTMLOPTREPVISIBILITY.FieldFullName = new DalteRia.Toolkit.FldFullName("HTMLFILE", "HTMLOPTREPVISIBILITY");
			this.fldHTMLOPTREPVISIBILITY.Location = new System.Drawing.Point(16, 312);
			this.fldHTMLOPTREPVISIBILITY.Name = "fldHTMLOPTREPVISIBILITY";
			this.fldHTMLOPTREPVISIBILITY.Size = new System.Drawing.Size(224, 24);
			this.fldHTMLOPTREPVISIBILITY.TabIndex = 7;
			this.fldHTMLOPTREPVISIBILITY.Text = "Remplacer l\'attribut de visibilité";
			this.fldHTMLOPTREPVISIBILITY.ThreeState = true;
			// 
			// fldHTMLOPTREPLOGPOS
			// 
			this.fldHTMLOPTREPLOGPOS.BindEnabled = true;
			this.fldHTMLOPTREPLOGPOS.BindVisible = true;
			this.fldHTMLOPTREPLOGPOS.ChoiceIndex = -1;
			this.fldHTMLOPTREPLOGPOS.FieldFullName = new DalteRia.Toolkit.FldFullName("HTMLFILE", "HTMLOPTREPLOGPOS");
			this.fldHTMLOPTREPLOGPOS.Location = new System.Drawing.Point(16, 376);
			this.fldHTMLOPTREPLOGPOS.Name = "fldHTMLOPTREPLOGPOS";
			this.fldHTMLOPTREPLOGPOS.Size = new System.Drawing.Size(224, 24);
			this.fldHTMLOPTREPLOGPOS.TabIndex = 9;
			this.fldHTMLOPTREPLOGPOS.Text = "Remplacer l\'ordre de tabulation";
			this.fldHTMLOPTREPLOGPOS.ThreeState = true;
			// 
			// fldHTMLOPTREPDISABLED
			// 
			this.fldHTMLOPTREPDISABLED.BindEnabled = true;
			this.fldHTMLOPTREPDISABLED.BindVisible = true;
			this.fldHTMLOPTREPDISABLED.ChoiceIndex = -1;
			this.fldHTMLOPTREPDISABLED.FieldFullName = new DalteRia.Toolkit.FldFullName("HTMLFILE", "HTMLOPTREPDISABLED");
			this.fldHTMLOPTREPDISABLED.Location = new System.Drawing.Point(16, 280);
			this.fldHTMLOPTREPDISABLED.Name = "fldHTMLOPTREPDISABLED";
			this.fldHTMLOPTREPDISABLED.Size = new System.Drawing.Size(224, 24);
			this.fldHTMLOPTREPDISABLED.TabIndex = 6;
			this.fldHTMLOPTREPDISABLED.Text = "Remplacer l\'attribut Disabled";
			this.fldHTMLOPTREPDISABLED.ThreeState = true;
			// 
			// fldHTMLOPTREPRO
			// 
			this.fldHTMLOPTREPRO.BindEnabled = true;
			this.fldHTMLOPTREPRO.BindVisible = true;
			this.fldHTMLOPTREPRO.ChoiceIndex = -1;
			this.fldHTMLOPTREPRO.FieldFullName = new DalteRia.Toolkit.FldFullName("HTMLFILE", "HTMLOPTREPRO");
			this.fldHTMLOPTREPRO.Location = new System.Drawing.Point(16, 248);
			this.fldHTMLOPTREPRO.Name = "fldHTMLOPTREPRO";
			this.fldHTMLOPTREPRO.Size = new System.Drawing.Size(224, 24);
			this.fldHTMLOPTREPRO.TabIndex = 5;
			this.fldHTMLOPTREPRO.Text = "Remplacer l\'attribut R/O";
			this.fldHTMLOPTREPRO.ThreeState = true;
			// 
			// fldHTMLOPTREPCHOICE
			// 
			this.fldHTMLOPTREPCHOICE.BindEnabled = true;
			this.fldHTMLOPTREPCHOICE.BindVisible = true;
			this.fldHTMLOPTREPCHOICE.ChoiceIndex = -1;
			this.fldHTMLOPTREPCHOICE.FieldFullName = new DalteRia.Toolkit.FldFullName("HTMLFILE", "HTMLOPTREPCHOICE");
			this.fldHTMLOPTREPCHOICE.Location = new System.Drawing.Point(16, 216);
			this.fldHTMLOPTREPCHOICE.Name = "fldHTMLOPTREPCHOICE";
			this.fldHTMLOPTREPCHOICE.Size = new System.Drawing.Size(224, 24);
			this.fldHTMLOPTREPCHOICE.TabIndex = 4;
			this.fldHTMLOPTREPCHOICE.Text = "Remplacer la liste de choix";
			this.fldHTMLOPTREPCHOICE.ThreeState = true;
			// 
			// fldHTMLOPTREPDEFVAL
			// 
			this.fldHTMLOPTREPDEFVAL.BindEnabled = true;
			this.fldHTMLOPTREPDEFVAL.BindVisible = true;
			this.fldHTMLOPTREPDEFVAL.ChoiceIndex = -1;
			this.fldHTMLOPTREPDEFVAL.FieldFullName = new DalteRia.Toolkit.FldFullName("HTMLFILE", "HTMLOPTREPDEFVAL");
			this.fldHTMLOPTREPDEFVAL.Location = new System.Drawing.Point(16, 184);
			this.fldHTMLOPTREPDEFVAL.Name = "fldHTMLOPTREPDEFVAL";
			this.fldHTMLOPTREPDEFVAL.Size = new System.Drawing.Size(224, 24);
			this.fldHTMLOPTREPDEFVAL.TabIndex = 3;
			this.fldHTMLOPTREPDEFVAL.Text = "Remplacer la réponse par défaut";
			this.fldHTMLOPTREPDEFVAL.ThreeState = true;
			// 
			// fldHTMLOPTREPMAXSIZE
			// 
			this.fldHTMLOPTREPMAXSIZE.BindEnabled = true;
			this.fldHTMLOPTREPMAXSIZE.BindVisible = true;
			this.fldHTMLOPTREPMAXSIZE.ChoiceIndex = -1;
			this.fldHTMLOPTREPMAXSIZE.FieldFullName = new DalteRia.Toolkit.FldFullName("HTMLFILE", "HTMLOPTREPMAXSIZE");
			this.fldHTMLOPTREPMAXSIZE.Location = new System.Drawing.Point(16, 152);
			this.fldHTMLOPTREPMAXSIZE.Name = "fldHTMLOPTREPMAXSIZE";
			this.fldHTMLOPTREPMAXSIZE.Size = new System.Drawing.Size(224, 24);
			this.fldHTMLOPTREPMAXSIZE.TabIndex = 2;
			this.fldHTMLOPTREPMAXSIZE.Text = "Remplacer la taille maximale";
			this.fldHTMLOPTREPMAXSIZE.ThreeState = true;
			// 
			// fldHTMLOPTREPPROMPT
			// 
			this.fldHTMLOPTREPPROMPT.BindEnabled = true;
			this.fldHTMLOPTREPPROMPT.BindVisible = true;
			this.fldHTMLOPTREPPROMPT.ChoiceIndex = -1;
			this.fldHTMLOPTREPPROMPT.FieldFullName = new DalteRia.Toolkit.FldFullName("HTMLFILE", "HTMLOPTREPPROMPT");
			this.fldHTMLOPTREPPROMPT.Location = new System.Drawing.Point(16, 120);
			this.fldHTMLOPTREPPROMPT.Name = "fldHTMLOPTREPPROMPT";
			this.fldHTMLOPTREPPROMPT.Size = new System.Drawing.Size(224, 24);
			this.fldHTMLOPTREPPROMPT.TabIndex = 1;
			this.fldHTMLOPTREPPROMPT.Text = "Remplacer le libellé";
			this.fldHTMLOPTREPPROMPT.ThreeState = true;
			// 
			// butGlobalOption
			// 
			this.butGlobalOption.Location = new System.Drawing.Point(248, 256);
			this.butGlobalOption.Name = "butGlobalOption";
			this.butGlobalOption.Size = new System.Drawing.Size(176, 24);
			this.butGlobalOption.TabIndex = 14;
			this.butGlobalOption.Text = "Options globales...";
			this.butGlobalOption.Click += new System.EventHandler(this.butGlobalOption_Click);
			// 
			// tabPageAssign
			// 
			this.tabPageAssign.AutoScroll = true;
			this.tabPageAssign.AutoScrollMinSize = new System.Drawing.Size(255, 255);
			this.tabPageAssign.Controls.Add(this.staLinkRowsetName);
			this.tabPageAssign.Controls.Add(this.fldROWSETNAME);
			this.tabPageAssign.Controls.Add(this.fldFLDNAME);
			this.tabPageAssign.Controls.Add(this.staLinkFldName);
			this.tabPageAssign.Controls.Add(this.listViewAssignment);
			this.tabPageAssign.ImageIndex = 6;
			this.tabPageAssign.Location = new System.Drawing.Point(4, 22);
			this.tabPageAssign.Name = "tabPageAssign";
			this.tabPageAssign.Size = new System.Drawing.Size(704, 440);
			this.tabPageAssign.TabIndex = 8;
			this.tabPageAssign.Text = "Assignment";
			// 
			// staLinkRowsetName
			// 
			this.staLinkRowsetName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.staLinkRowsetName.BindVisible = true;
			this.staLinkRowsetName.FieldFullName = new DalteRia.Toolkit.FldFullName("HTMLFILEASSIGN", "GRPNAME");
			this.staLinkRowsetName.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.staLinkRowsetName.Location = new System.Drawing.Point(16, 308);
			this.staLinkRowsetName.Name = "staLinkRowsetName";
			this.staLinkRowsetName.RequiredMode = DalteRia.Toolkit.Window.FldLabel.RequiredModeE.AutomaticByAction;
			this.staLinkRowsetName.Size = new System.Drawing.Size(144, 16);
			this.staLinkRowsetName.TabIndex = 1;
			this.staLinkRowsetName.TabStop = true;
			this.staLinkRowsetName.LinkClicked += new LinkLabelLinkClickedEventHandler(OnLinkClicked);
			// 
			// fldROWSETNAME
			// 
			this.fldROWSETNAME.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.fldROWSETNAME.BackColor = System.Drawing.SystemColors.Window;
			this.fldROWSETNAME.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.fldROWSETNAME.ControlType = DalteRia.CtlType.IndependentComboBox;
			this.fldROWSETNAME.DropDownWidth = 192;
			this.fldROWSETNAME.FieldName = "GRPNAME";
			this.fldROWSETNAME.Location = new System.Drawing.Point(164, 305);
			this.fldROWSETNAME.Name = "fldROWSETNAME";
			this.fldROWSETNAME.RowsetName = "HTMLFILEASSIGN";
			this.fldROWSETNAME.Size = new System.Drawing.Size(192, 22);
			this.fldROWSETNAME.TabIndex = 2;
			this.fldROWSETNAME.SelectedIndexChanged += new EventHandler(OnRowsetSelectedIndexChanged);
			// 
			// fldFLDNAME
			// 
			this.fldFLDNAME.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.fldFLDNAME.BackColor = System.Drawing.SystemColors.Window;
			this.fldFLDNAME.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.fldFLDNAME.ControlType = DalteRia.CtlType.IndependentComboBox;
			this.fldFLDNAME.DropDownWidth = 192;
			this.fldFLDNAME.FieldName = "FLDNAME";
			this.fldFLDNAME.Location = new System.Drawing.Point(164, 334);
			this.fldFLDNAME.Name = "fldFLDNAME";
			this.fldFLDNAME.RowsetName = "HTMLFILEASSIGN";
			this.fldFLDNAME.Size = new System.Drawing.Size(192, 22);
			this.fldFLDNAME.TabIndex = 4;
			this.fldFLDNAME.SelectedIndexChanged += new EventHandler(OnFldSelectedIndexChanged);
			// 
			// staLinkFldName
			// 
			this.staLinkFldName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.staLinkFldName.BindVisible = true;
			this.staLinkFldName.FieldFullName = new DalteRia.Toolkit.FldFullName("HTMLFILEASSIGN", "FLDNAME");
			this.staLinkFldName.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.staLinkFldName.Location = new System.Drawing.Point(16, 334);
			this.staLinkFldName.Name = "staLinkFldName";
			this.staLinkFldName.RequiredMode = DalteRia.Toolkit.Window.FldLabel.RequiredModeE.AutomaticByAction;
			this.staLinkFldName.Size = new System.Drawing.Size(100, 23);
			this.staLinkFldName.TabIndex = 3;
			this.staLinkFldName.TabStop = true;
			this.staLinkFldName.LinkClicked += new LinkLabelLinkClickedEventHandler(OnLinkClicked);
			// 
			// listViewAssignment
			// 
			this.listViewAssignment.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.listViewAssignment.AutoMoveAllowed = false;
			this.listViewAssignment.AutoSort = false;
			this.listViewAssignment.DownButton = null;
			this.listViewAssignment.FullRowSelect = true;
			this.listViewAssignment.HideSelection = false;
			this.listViewAssignment.IsUserFlagFieldShown = true;
			this.listViewAssignment.KeySearch = true;
			this.listViewAssignment.Location = new System.Drawing.Point(16, 16);
			this.listViewAssignment.MaxColumnSize = 40;
			this.listViewAssignment.MinColumnSize = 5;
			this.listViewAssignment.MultiSelect = false;
			this.listViewAssignment.Name = "listViewAssignment";
			this.listViewAssignment.SelectedItem = null;
			this.listViewAssignment.ShadeColor = System.Drawing.Color.WhiteSmoke;
			this.listViewAssignment.Shaded = false;
			this.listViewAssignment.Size = new System.Drawing.Size(672, 276);
			this.listViewAssignment.SizeMethod = DalteRia.Toolkit.Window.ListViewBase.SizeMethodE.Proportional;
			this.listViewAssignment.TabIndex = 0;
			this.listViewAssignment.UpButton = null;
			this.listViewAssignment.UseCompatibleStateImageBehavior = false;
			this.listViewAssignment.UseDescription = true;
			this.listViewAssignment.View = System.Windows.Forms.View.Details;
			this.listViewAssignment.AfterSelect += new DalteRia.Toolkit.Window.ListViewUIExt.AfterSelectHandler(this.OnLVAfterSelect);
			// 
			// frmRepEditorChildHTMLFile
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(712, 490);
			this.Name = "frmRepEditorChildHTMLFile";
			this.Text = "";
			panelMain.ResumeLayout(false);
			this.tabPageDef.ResumeLayout(false);
			this.tabUDA.ResumeLayout(false);
			this.tabSource.ResumeLayout(false);
			this.tabSource.PerformLayout();
			this.tabPageOption.ResumeLayout(false);
			this.groupBoxLegend.ResumeLayout(false);
			this.tabPageAssign.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Joins the HTML source directory with APPSYSTNAME, MODNAME and HTMLFILENAME. For example,
		/// system S, module M and file a.htm give S, M and a.htm under that directory, each
		/// separated by the platform separator.
		/// </summary>
		string FullFileName
		{
			get
			{
				string strFilename;
				strFilename = System.IO.Path.Combine(
					m_app.Tool.GetDir(DirType.dtHTMLSRC),
					fldAPPSYSTNAME.FieldDef.Value
					+ System.IO.Path.DirectorySeparatorChar
					+ fldMODNAME.FieldDef.Value
					+ System.IO.Path.DirectorySeparatorChar
					+ fldHTMLFILENAME.FieldDef.Value);
				return strFilename;
			}
		}

		/// <summary>
		/// Makes sure the module's "$GLOBAL" row exists before its dialog opens. It selects
		/// HTMLFILE rows of this system and module named "$GLOBAL" into a temporary transaction
		/// rowset and, if none is found, inserts a default row and commits.
		/// </summary>
		private void CheckForGlobalDefault(string strSysName, string strSectFullPath, string strModName)
		{
			RowsetDef          scDef = m_app.RowsetDefs["HTMLFILE"];
			string             strSql;
			string             strModuleWhere;
			string             strInsert;
			string             strClearSql;
			Rowset             rsOld;
			Rowset             rsNew;

			// The generated select is kept and its WHERE clause replaced. The insert statement is
			// reused at 913.
			scDef.BuildSqlCommand("", out strSql, out strInsert, out strModuleWhere, out strClearSql);
			strSql = m_app.Tool.SetSqlWhere(strSql, "WHERE " 
				+ "APPSYSTNAME=:HTMLFILE.APPSYSTNAME AND "
				+ "MODNAME=:HTMLFILE.MODNAME AND "
				+ "HTMLFILENAMEUC='$GLOBAL'");
			// The active rowset is saved so the finally block can reselect it, even when reading
			// or inserting throws.
			rsOld = scDef.ActiveRowset;
			try
			{
				using(rsNew = scDef.Rowsets.Create(RowsetType.Transaction))
				{
					rsOld.Select(false, false);
					rsNew.ReadFromDb(strSql);
					if(rsNew.LineCount == 0)
					{
						// Values are written through the definition's shared FieldDefs, so rsNew
						// is selected first to make the new blank line receive them.
						rsNew.Select(false, false);
						rsNew.AddBlankLine();
						FieldDefs fdefs = scDef.FieldDefs;
						fdefs["APPSYSTNAME"].Value = strSysName;
						fdefs["SECTFULLPATH"].Value = strSectFullPath;
						fdefs["MODNAME"].Value = strModName;
						fdefs["HTMLFILENAMEUC"].Value = "$GLOBAL";
						fdefs["HTMLFILENAME"].Value = "$Global";
						// This is the starting packed option value for a new global row; LoadOptv
						// unpacks it like any other HTMLOPT value.
						fdefs["HTMLOPT"].Value = "21316949";
						fdefs["ISMULTILANGUAGE"].Value = "0";
						try
						{
							rsNew.InsertToDb(strInsert, false);
						}
						catch(BaseException)
						{
							// An insert failure shows the connection's error message, and Commit
							// still runs afterwards.
							MessageBox.Show(m_app.DataConnection.ErrorMessage);
						}
						m_app.DataConnection.Commit();
					}
				}
			}
			finally
			{
				if(rsOld != null)
				{
					rsOld.Select();
				}
			}
		}

		private void butGlobalOption_Click(object sender, System.EventArgs e)
		{
			// Ensures the global row exists before the dialog that edits it opens.
			CheckForGlobalDefault(fldAPPSYSTNAME.FieldDef.Value, fldSECTFULLPATH.FieldDef.Value, fldMODNAME.FieldDef.Value);
			frmSingleRepEditor.ShowHTMLFileDialog(
				m_repEditor,
				m_repEditor,
				fldAPPSYSTNAME.FieldDef.Value,
				fldSECTFULLPATH.FieldDef.Value,
				fldMODNAME.FieldDef.Value,
				"$GLOBAL",
				true);
			// Reselects this form's rowset so the shared field definitions address this record
			// again after the dialog.
			m_htmlFile.rsHtmlFile.Select(true, true);
		}

		#endregion

		#region Misc

		/// <summary>
		/// Splits HTMLOPT into the thirteen option fields, two bits each, clamped to 0..2. For
		/// example, with iOpt = 14, the first field is 14 &amp; 3 = 2; the second is (14 &amp; 12)
		/// &gt;&gt; 2 = 3, which is clamped to 2.
		/// </summary>
		void LoadOptv()
		{
			RCHtmlFile scH = m_htmlFile.rsHtmlFile;
			// An empty rowset has nothing to unpack.
			if(scH.LineCount == 0) return;
			FieldDefs scFds = scH.RowsetDef.FieldDefs;
			FieldDef scFd = scFds["HTMLOPT"];
			DalteRia.Field scFld = scH.fldHTMLOPT;
			if(scFld.IsNull())
			{
				// A null HTMLOPT is replaced in the record by this default before unpacking.
				scFld.ValueAsInt = 44739242;
			}

			int x=0;
			int i;
			int iMask;
			int iOpt = scFld.ValueAsInt.Value;
			foreach(string strOpt in m_arrOptFld)
			{
				scFd = scFds[strOpt];
				iMask = (3<<x);
				i = (iOpt & iMask) >> x;
				if(i > 2)
				{
					i=2;
				}
				scFd.SetValue(i.ToString());
				x+=2;
			}
		}

		/// <summary>
		/// Reverses LoadOptv by shifting each option value into its two-bit slot and OR-ing the
		/// results. For example, if the first option holds 2 and the second holds 1, the result is
		/// 2 | (1 &lt;&lt; 2) = 6.
		/// </summary>
		void SaveOptv()
		{
			FieldDefs scFds;
			FieldDef scFd;
		
			int iOpt;
			int x;
			
			iOpt = 0;
			scFds = m_htmlFile.rsHtmlFile.RowsetDef.FieldDefs;
			x = 0;
			foreach(string strOpt in m_arrOptFld)
			{
				scFd = scFds[strOpt];
				iOpt |= scFd.ValueAsInt.Value<<x;
				x+=2;
			}
			// HTMLOPT is written only when the packed value differs from the stored one.
			if(iOpt != m_htmlFile.rsHtmlFile.fldHTMLOPT.ValueAsInt)
			{
				m_htmlFile.rsHtmlFile.fldHTMLOPT.ValueAsInt = iOpt;
			}
		}

		/// <summary>
		/// Loads the file at FullFileName into the source tab. A missing file yields empty text,
		/// which also stops SyncAssignmentv from deleting assignment lines.
		/// </summary>
		void ReadFilev()
		{
			System.IO.StreamReader scFin = null;
			string strSource = "";
			if(System.IO.File.Exists(FullFileName))
			{			
				using(scFin = System.IO.File.OpenText(FullFileName))
				{
					strSource = scFin.ReadToEnd();
				}
			}
			tabPageSource.Text = strSource;
		}

		#endregion

		#region Event handling

		protected override void OnAfterExecuteCmd(object sender, RowsetTreeDefNodeHandler.ExecuteCmdEventArgs e)
		{
			base.OnAfterExecuteCmd(sender, e);
			// Only after CancelInsert are the options and attributes reloaded from the restored
			// record; every other command stops after the base handler.
			if(e.Cmd != sdToolbarCmd.CancelInsert)
			{
				return;
			}
			LoadOptv();
			LoadUsrDefAttrValuesv();
		}

		void OnLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			FldLinkLabel fldLk = sender as FldLinkLabel;
			if(fldLk != null)
			{
				// The label's field name picks which related dialog to open, seeded with the
				// current system, section and module values.
				switch(fldLk.FieldName)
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
						// The rowset and field dialogs can change module definitions, so the
						// cached list is refreshed after them.
						m_rsdList.Refresh();
						break;
					case "FLDNAME":
						frmSingleRepEditor.ShowFieldDialog(m_repEditor, m_repEditor, fldAPPSYSTNAME.FieldDef.Value, fldSECTFULLPATH.FieldDef.Value, fldFLDNAME.FieldDef.Value);
						m_rsdList.Refresh();
						break;
					default:
						break;
				}

			}
			// Reselects this form's rowset after any dialog, as at 943.
			m_htmlFile.rsHtmlFile.Select(true, true);
		}

		/// <summary>
		/// Rebuilds the field choices for the chosen rowset. The marker "." limits them to ".", and
		/// an unknown rowset gives an empty list.
		/// </summary>
		void SetFldChoiceListv()
		{
			SCFldList scFldList;
			string strRowsetName = fldROWSETNAME.FieldDef.Value;
			if(strRowsetName == ".")
			{
				fldFLDNAME.FieldDef.ChoiceList.List = ".";
				return;
			}
			scFldList = m_rsdList.GetFieldList(strRowsetName);
			fldFLDNAME.FieldDef.ChoiceList.List = (scFldList == null? "": scFldList.GetChoiceList());
		}

		/// <summary>
		/// Derives ASSIGNTYPE for the current assignment line. A rowset of "." gives On_Nothing; a
		/// rowset and field equal to the line's HTML form and control names give On_Field; anything
		/// else gives On_Rowset. For example, form F with control C gives On_Field for rowset F and
		/// field C, but On_Rowset for rowset G.
		/// </summary>
		void UpdateListViewv()
		{
			Rowset rs = listViewAssignment.Rowset;
			if(rs != null && rs.CurrentLine!=-1)
			{
				FieldDef scFDGrpNameC = rs.RowsetDef.FieldDefs["HTMLFORMNAME"];
				FieldDef scFDFldNameC = rs.RowsetDef.FieldDefs["HTMLCTLNAME"];
				FieldDef scFDATRef = rs.RowsetDef.FieldDefs["ASSIGNTYPE"];
				int iAssign;
				if(fldROWSETNAME.FieldDef.Value == ".")
				{
					iAssign = (int)SCHTMLFile.HTMLAssignType.On_Nothing;
				}
				else if(fldROWSETNAME.FieldDef.Value == scFDGrpNameC.Value
					&& fldFLDNAME.FieldDef.Value == scFDFldNameC.Value)
				{
					iAssign = (int)SCHTMLFile.HTMLAssignType.On_Field;
				}
				else
				{
					iAssign = (int)SCHTMLFile.HTMLAssignType.On_Rowset;
				}
				// The field is written only on change, and then the selected list item is redrawn.
				if(scFDATRef.Value != iAssign.ToString())
				{
					scFDATRef.Value = iAssign.ToString();
				}
				listViewAssignment.UpdateItem(listViewAssignment.SelectedItem.Index);
			}
		}

		/// <summary>
		/// After a rowset change, the field takes the first choice unless that choice is ".".
		/// Choosing "." as the rowset forces the field to ".".
		/// </summary>
		void OnRowsetSelectedIndexChanged(object sender, System.EventArgs e)
		{
			SetFldChoiceListv();
			if(fldROWSETNAME.FieldDef.Value != ".")
			{
				if(fldFLDNAME.FieldDef.ChoiceList.Count != 0)
				{
					string strVal = fldFLDNAME.FieldDef.ChoiceList.GetValue(0);
					if(strVal != ".")
					{
						fldFLDNAME.FieldDef.Value = strVal;
					}
				}
			}
			else if(fldFLDNAME.FieldDef.Value != ".")
			{
				fldFLDNAME.FieldDef.Value = ".";
			}
			UpdateListViewv();
		}

		void OnFldSelectedIndexChanged(object sender, System.EventArgs e)
		{
			UpdateListViewv();
		}

		void OnLVAfterSelect(object sender, ListViewUIExt.AfterSelectEventArgs e)
		{
			// Selecting another line rebuilds the field choices for that line's rowset.
			SetFldChoiceListv();
		}
		
		void OnFieldAttrChanged(object sender, System.EventArgs e)
		{
			FieldDef scAttVal = RowsetTree.RootRowset.RowsetDef.FieldDefs["ATTRSVAL"];
			scAttVal.Value = m_frmUserDefAttr.AttrsVal;
		}


		/// <summary>
		/// Creates the dialog to copy from another file
		/// </summary>
		protected override void CmdCopyFrom()
		{
			// The copy form is owned by the editor window.
			CopyFromForm = new frmRepEditorCopyFromHTMLFile(m_app, this);
			m_repEditor.AddOwnedForm(CopyFromForm);
			CopyFromForm.Show();
		}
		#endregion

		#region UDA control

		/// <summary>
		/// Reloads the attribute form from ATTRSVAL of the root rowset, using the current system
		/// and section.
		/// </summary>
		void LoadUsrDefAttrValuesv()
		{
			//Get AttrsVal
			FieldDef scAttValFd = RowsetTree.RootRowset.RowsetDef.FieldDefs["ATTRSVAL"];
			m_frmUserDefAttr.SelectItemV(scAttValFd.Value, fldAPPSYSTNAME.FieldDef.Value, fldSECTFULLPATH.FieldDef.Value, DalteRia.UDA.frmUserDefAttr.AttrCategoryE.ePhysFile);	
		}

		#endregion

		#region Overrides

		protected override void InitSystemToolbarv(ToolStripItemCollection buts)
		{
			// The global row hides every toolbar item; ordinary files get the base toolbar.
			if(m_bGlobalSetting)
			{
				foreach(ToolStripItem  b in buts)
				{
					b.Visible = false;
				}
			}
			else
			{
				base.InitSystemToolbarv(buts);
			}
		}

		public override bool AskForPrimaryKeyB(Rowset rs)
		{
			bool ret = false;
			// The editor sets the key on rs before the dialog opens. The method returns true only
			// when the dialog closes with OK; for example, a typed name Page.htm then gets the key
			// PAGE.HTM.
			m_repEditor.SetPrimaryKey(rs);
			using(frmRepEditorChildHTMLFilePK frmPrimaryKey = new frmRepEditorChildHTMLFilePK(rs))
			{
				ret = (frmPrimaryKey.ShowDialog(m_repEditor) == DialogResult.OK);
				if(ret)
				{
					FieldDefs scRowsetFields = rs.RowsetDef.FieldDefs;
					FieldDef scNameC = scRowsetFields["HTMLFILENAMEUC"];
					// The upper-case name is copied from the typed name, converted to upper case.
					scNameC.Value = scRowsetFields["HTMLFILENAME"].Value.ToUpper();
				}
			}
			return ret;
		}

		/// <summary>
		/// Initializes the form
		/// </summary>
		public override void InitV()
		{
			base.InitV();
			// The toolbar is bound to the framework only after base initialization.
			tbField.RowsetTreeDefNodeHandler = RowsetTreeDefFramework;
			if(m_bGlobalSetting)
			{
				//Make non visible the file structure toolbar
				m_repEditor.MainBar.BottomDockSite.Visible = false;
			}
		}

		/// <summary>
		/// Performs post-initialization operations
		/// </summary>
		public override void PostInitV()
		{
			base.PostInitV();
			DevComponents.DotNetBar.Bar barMenu;
			DevComponents.DotNetBar.Bar barTool;
			DevComponents.DotNetBar.ButtonItem but;
			DevComponents.DotNetBar.ButtonItem butNew;
			DevComponents.DotNetBar.ButtonItem butDup;
			DevComponents.DotNetBar.ButtonItem butDel;
			ContextMenu contextmenu = m_repEditor.BaseContextMenu;
			// Looks up the File menu, the card toolbar and their New, Duplicate and Delete items,
			// which are removed for the global row.
			barMenu = m_repEditor.MainBar.Bars["mnuMain"];
			barTool = m_repEditor.MainBar.Bars["barCard"];
			but = (DevComponents.DotNetBar.ButtonItem)barMenu.Items["miFile"];
			butNew = (DevComponents.DotNetBar.ButtonItem)but.SubItems["ItemNew"];
			butDup = (DevComponents.DotNetBar.ButtonItem)but.SubItems["ItemDup"];
			butDel = (DevComponents.DotNetBar.ButtonItem)but.SubItems["ItemDel"];
			if(m_bGlobalSetting)
			{
				//Remove the Menu
				//File->New
				but.SubItems.Remove(butNew);
				//File->Duplicate
				but.SubItems.Remove(butDup);
				//File->Delete
				but.SubItems.Remove(butDel);
				
				//Remove the toolbar
				barTool.Items.Remove("ItemNew");
				barTool.Items.Remove("ItemDup");
				barTool.Items.Remove("ItemDel");

				//Remove the context menu
				contextmenu.MenuItems.RemoveAt(0);
				contextmenu.MenuItems.RemoveAt(0);
				contextmenu.MenuItems.RemoveAt(0);
				// Traced on items 0 to 7: three RemoveAt(0) calls drop the old items 0 to 2 and
				// move old item 6 to index 3. The two RemoveAt(3) calls then drop old items 6 and
				// 7.
				contextmenu.MenuItems.RemoveAt(3);
				contextmenu.MenuItems.RemoveAt(3);
			}
		}

		/// <summary>
		/// Loads user options
		/// </summary>
		public override void AfterOpenV(OpenItemModeE eMode)
		{
			// In both insert modes, the file name is copied from the selection buffer.
			if(eMode == OpenItemModeE.ITEM_OPEN_MODE_INSERT_COPY || eMode == OpenItemModeE.ITEM_OPEN_MODE_INSERT_START)
			{
				//Copy Mode
				FieldDef scFDNameS = SelectionBufferRowset.RowsetDef.FieldDefs["HTMLFILENAME"];
				fldHTMLFILENAME.FieldDef.Value = scFDNameS.Value;
			}
			RCHtmlFile scH = m_htmlFile.rsHtmlFile;
			FieldDef scFDAttr = scH.fldATTRSVAL.FieldDef;

			string strmodule;
			if(scH.LineCount != 0)
			{	
				//Load OPt
				//Update UDA
				//Load source
				m_frmUserDefAttr.SelectItemV(scFDAttr.Value, fldAPPSYSTNAME.FieldDef.Value, fldSECTFULLPATH.FieldDef.Value, DalteRia.UDA.frmUserDefAttr.AttrCategoryE.ePhysFile);
				
				m_rsdList.SetModule(fldAPPSYSTNAME.FieldDef.Value, fldMODNAME.FieldDef.Value);
				strmodule = m_rsdList.GetChoiceList();
				// "." always leads the rowset choices: module rowsets A,B become ".,A,B", and an
				// empty list becomes ".".
				strmodule = (strmodule.Length == 0 ? "." : ".," + strmodule);
				fldROWSETNAME.FieldDef.ChoiceList.List = strmodule;
				LoadOptv();
				ReadFilev();
				// Must follow ReadFilev, since it parses the source text, and precede Fill, so the
				// list shows the reconciled lines.
				SyncAssignmentv();
				listViewAssignment.Fill(m_htmlFile.rsHtmlFileAssignation, false);
				if(listViewAssignment.Items.Count != 0)
				{
					listViewAssignment.SelectedItem = listViewAssignment.Items[0];
				}
				// A null multilanguage flag is set to 0.
				if(fldISMULTILANGUAGE.FieldDef.IsNull)
				{
					fldISMULTILANGUAGE.FieldDef.ValueAsInt = new Nullable<int>(0);
				}
			}
			else
			{
				//Select the system of the start section
				m_frmUserDefAttr.SelectItemV("", GetSystemFromEditor(), GetSectionFromEditor(), DalteRia.UDA.frmUserDefAttr.AttrCategoryE.ePhysFile);
				if(listViewAssignment.GetItemCount() > 0)
				{
					listViewAssignment.Clear();
				}
				tabPageSource.Text = "";
			}		

			//Shall I enable the tab "generality"
			bool fEnable = !(m_htmlFile.rsHtmlFile.LineCount == 0);
			object[] astrEnable = {staLinkAPPSYSTNAME, staLinkSECTFULLPATH, staLinkMODNAME, staLinkRowsetName, staLinkFldName,
									  butGlobalOption, groupBoxLegend, listViewAssignment, m_frmUserDefAttr};
			SCUtil.EnableControl(fEnable, astrEnable);
			base.AfterOpenV(eMode);
		}

		protected override void SetReadOnlyState(bool bEnabled)
		{
			base.SetReadOnlyState(bEnabled);
			//File node
			sdAllow allow = (bEnabled ? sdAllow.ALLOW_TRUE : sdAllow.NOT_ALLOWED);
			// Insert follows bEnabled alone, while update and delete below also require a loaded
			// line.
			RowsetTreeDefFramework.AllowInsert = allow;
			m_scNodeAssign.AllowInsert = allow;

			//Properties
			bEnabled = bEnabled && (m_htmlFile.rsHtmlFile.LineCount != 0);
			allow = (bEnabled ? sdAllow.ALLOW_TRUE : sdAllow.NOT_ALLOWED);
			RowsetTreeDefFramework.AllowUpdate = allow;
			m_scNodeAssign.AllowUpdate = allow;
			RowsetTreeDefFramework.AllowDelete = allow;
			m_scNodeAssign.AllowDelete = allow;

			object[] astr = {staLinkRowsetName, staLinkFldName, butGlobalOption,
								groupBoxLegend,
								listViewAssignment, m_frmUserDefAttr};
			SCUtil.EnableControl(bEnabled, astr);
		}

		/// <summary>
		/// Saves all special options of the form
		/// </summary>
		public override bool BeforeSaveB()
		{
			bool ret;
			// A deleted line skips attribute validation and option packing. Otherwise invalid
			// attributes abort the save with false before the base save runs.
			switch(m_htmlFile.rsHtmlFile.LineState)
			{
				case LineState.LineStateDeleted:
					ret = true;
					break;
				default:
					if(m_frmUserDefAttr.IsValidB())
					{
						SaveOptv();
						m_htmlFile.rsHtmlFile.fldATTRSVAL.Value = m_frmUserDefAttr.AttrsVal;
						ret = base.BeforeSaveB();
					}
					else
					{
						ret = false;
					}
					break;
			}

			
			return ret;
		}

		public override bool AfterSaveB()
		{
			// Clearing the attribute form's flag lets IsDirtyB report a clean form after saving.
			m_frmUserDefAttr.IsDirty = false;
			return base.AfterSaveB();
		}

		public override bool IsDirtyB()
		{
			bool ret;
			ret = base.IsDirtyB();
			// The form is dirty if the base reports changes or the attribute form does.
			if(!ret)
			{
				ret = (m_frmUserDefAttr != null && m_frmUserDefAttr.IsDirty);
			}
			return ret;
		}
		#endregion

		#region Drag & Drop support

		/// <summary>
		/// Reconciles the assignment rowset with the forms and controls parsed from the source
		/// text. Unknown pairs get new lines, bound as On_Field when the module has a matching
		/// rowset and field, else set to "." and On_Nothing. Found lines bound to a field that no
		/// longer exists are reset, and the original lines never found are deleted.
		/// </summary>
		void SyncAssignmentv()
		{
			ArrayList       arrHTMLForm = SCHTMLFiles.ExtractCtlItem(tabPageSource.Text);
			RCHtmlFileAssignation rs = m_htmlFile.rsHtmlFileAssignation;
			bool[]          arrValidation;
			FieldDef        scHTMLFormName = rs.fldHTMLFORMNAME.FieldDef;
			FieldDef        scHTMLCtlName = rs.fldHTMLCTLNAME.FieldDef;
			FieldDef        scFDGrpNameC = rs.fldGRPNAME.FieldDef;
			FieldDef        scFDFldNameC = rs.fldFLDNAME.FieldDef;
			FieldDef        scIsOnRowsetC = rs.fldASSIGNTYPE.FieldDef;
			int             iRowCount;
			
			iRowCount = rs.LineCount;
			//Initialize a validation array
			if(iRowCount == 0)
			{
				arrValidation = null;
			}
			else
			{
				arrValidation = new bool[iRowCount];
				for(int i=0; i<iRowCount;i++)
				{
					arrValidation[i] = false;
				}
			}

			int iCurrentLine;
			// The key alternates field definitions and values: form name at slots 0 and 1, control
			// name at slots 2 and 3.
			object[] arrKey = new object[4];
			arrKey[0] = scHTMLFormName;
			arrKey[2] = scHTMLCtlName;
			foreach(SCHTMLFormItem item in arrHTMLForm)
			{
				foreach(SCHTMLCtlItem ctlitem in item.m_arrCtlItem)
				{
					//Create the key values
					string strFormName = item.m_strFormName.ToUpper();
					string strCtlName = ctlitem.m_strCtlName.ToUpper();
					
					arrKey[1] = strFormName;
					arrKey[3] = strCtlName;
					// A non-zero result means no match. A match makes that line current, and 1455
					// reads it.
					if(rs.FindValue(0, true, false, false, arrKey) != 0)
					{
						rs.AddBlankLine(true);
						scHTMLFormName.Value = strFormName;
						scHTMLCtlName.Value = strCtlName;
						if(m_rsdList.IsFieldExist(strFormName, strCtlName))
						{
							scFDGrpNameC.Value = strFormName;
							scFDFldNameC.Value = strCtlName;
							scIsOnRowsetC.ValueAsInt = new Nullable<int>((int)DalteRia.SCHTMLFile.HTMLAssignType.On_Field);
						}
						else
						{
							scFDGrpNameC.Value = ".";
							scFDFldNameC.Value = ".";
							scIsOnRowsetC.ValueAsInt = new Nullable<int>((int)DalteRia.SCHTMLFile.HTMLAssignType.On_Nothing);
						}
					}
					else 
					{
						if(scFDGrpNameC.Value!="." && !m_rsdList.IsFieldExist(scFDGrpNameC.Value, scFDFldNameC.Value))
						{
							scFDGrpNameC.Value = ".";
							scFDFldNameC.Value = ".";
							scIsOnRowsetC.ValueAsInt = new Nullable<int>((int)DalteRia.SCHTMLFile.HTMLAssignType.On_Nothing);
						}
						iCurrentLine = rs.CurrentLine;
						// Lines added during this pass sit at or past iRowCount, so only original
						// lines are marked as seen.
						if(iCurrentLine!=-1 && iCurrentLine<iRowCount)
						{
							arrValidation[iCurrentLine] = true;
						}
					}
				}
			}
			//Remove entries which doesn't exist anymore
			//(if the page is empty don't erase the table)
			if(tabPageSource.Text != "")
			{
				for(int i=0; i<iRowCount; i++)
				{
					if(arrValidation[i] == false)
					{
						rs.SelectLine(i, false, false);
						rs.DeleteLine();
					}
				}
			}
		}

		#endregion
	}
}
