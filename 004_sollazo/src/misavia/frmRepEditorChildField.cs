/*
 * Edits one field definition held in the SYSTQUEST rowset, with its per-language texts in the
 * SYSTQUESTTXT child rowset, as a child page of the repository editor. The constructor binds the
 * toolbars, the language handler and the user-attribute form, and PostInitV adds the Tools and
 * context menu commands that Dispose later removes by the same keys. AfterOpenV prepares the
 * record according to the open mode, builds the column and SQL command choice lists, and sets
 * which size, value and mask controls can be selected for the field type. Choosing a column fills
 * in the type and sizes, and type and control-type changes are checked against the column. Saving
 * runs BeforeSaveB, then AfterValidateB (field rules, user attributes, boolean compatibility),
 * then AfterSaveB.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DalteRia;
using DalteRia.Toolkit;
using DalteRia.Toolkit.Window;
using DalteRia.Toolkit.Window.Ext;
using DalteRia.Framework.Window.Ext;
using DalteRia.Framework.Window;
using DalteRia.UDA;
using sdProtec = sdProtec2.sdProtec;

namespace misavia
{
	/// <summary>
	/// Summary description for frmRepEditorChildField.
	/// </summary>
	public sealed class frmRepEditorChildField : frmRepEditorChild 
	{
		/// <summary>
		/// Tab positions assigned to and compared with tabField.SelectedIndex by SelectField and
		/// OnTabSelectedIndexChanged.
		/// </summary>
		private const int	DEF_TAB_IDX					=	0;		
		private const int	NOTE_TAB_IDX				=	3;
		private const int	LANG_TAB_IDX				=	1;
		private const int	UDA_TAB_IDX					=	2;
		/// <summary>
		/// Each key is the name of a Tools menu item and also the command id in
		/// m_repEditor.m_cmdHolder; PostInitV adds both under it and Dispose removes both under it,
		/// so the two uses must stay equal.
		/// </summary>
		private const string CMD_GEN_FIELD				= "miGenerateField";
		private const string CMD_MOVE_TO				= "miMoveTo";
		/// <summary>
		/// Language codes of the current application system, filled by ReadSystemLangv;
		/// AddLangChildv adds one language line per entry, and the language handler also reads it.
		/// </summary>
		private ChoiceList m_lstSystemLang				= null ;
		/// <summary>
		/// Owned by this form: created in the constructor and disposed and cleared in Dispose.
		/// </summary>
		private SCMultiLangHandler m_langHandler		= null ;
		/// <summary>
		/// Kept in a field so that Dispose unsubscribes the same delegate instance that the
		/// constructor subscribed.
		/// </summary>
		private EventHandler m_evFieldAttrChanged		= null;
		/// <summary>
		/// System name and section path for which the COLNAME choice list was last built;
		/// BuildColNameListv skips the database query while both still match.
		/// </summary>
		private string m_strColSectFullPath				= "";
		private string m_strColSystName					= "";
		/// <summary>
		/// System name whose languages were last loaded into m_lstSystemLang; it is updated only
		/// after a successful read.
		/// </summary>
		private string m_strLangSystemName				= "";
		/// <summary>
		/// The base RowsetTree cast to RepField, giving typed access to the field rowset and the
		/// language rowset.
		/// </summary>
		private RepField m_field						= null;
		private System.Windows.Forms.TabControl tabField;
		private System.Windows.Forms.TabPage tabPageDef;
		private DalteRia.DalteRiaField fldAPPSYSTNAME;
		private DalteRia.DalteRiaField fldSECTFULLPATH;
		private DalteRia.DalteRiaField fldQUNAMECASE;
		private DalteRia.DalteRiaStat staQUNAMECASE;
		private DalteRia.DalteRiaField fldCOLNAME;
		private DalteRia.DalteRiaField fldQUTYPE;
		private DalteRia.DalteRiaStat staQUTYPE;
		private DalteRia.Framework.Window.RowsetTreeDefNodeToolbar tbField;
		private System.Windows.Forms.TabPage tabPageLang;
		private DalteRia.DalteRiaField fldQUDESC;
		private DalteRia.DalteRiaStat staQUDESC;
		private DalteRia.DalteRiaStat staLANGUE;
		private DalteRia.DalteRiaField fldANSCHOICE;
		private DalteRia.DalteRiaField fldCOLDESC2;
		private DalteRia.DalteRiaStat staCOLDESC2;
		private DalteRia.DalteRiaField fldCOLDESC1;
		private DalteRia.DalteRiaStat staCOLDESC1;
		private DalteRia.DalteRiaField fldANSDEFAULT;
		private DalteRia.DalteRiaStat staANSDEFAULT;
		private DalteRia.Framework.Window.RowsetTreeDefNodeToolbar tbFieldLang;
		private DalteRia.DalteRiaField fldQUNOTES;
		private DalteRia.DalteRiaField fldANSMAXVALUE;
		private DalteRia.DalteRiaStat staANSMAXVALUE;
		private DalteRia.DalteRiaField fldANSMINVALUE;
		private DalteRia.DalteRiaStat staANSMINVALUE;
		private System.Windows.Forms.GroupBox grpSize;
		private DalteRia.DalteRiaField fldANSNUMDEC;
		private DalteRia.DalteRiaStat staANSNUMDEC;
		private DalteRia.DalteRiaField fldANSMAXCHR;
		private DalteRia.DalteRiaStat staANSMAXCHR;
		private DalteRia.DalteRiaField fldANSMINCHR;
		private DalteRia.DalteRiaStat staANSMINCHR;
		private DalteRia.DalteRiaField fldCTLTYPE;
		private DalteRia.DalteRiaStat staCTLTYPE;
		private DalteRia.DalteRiaField fldCDNCMD;
		private DalteRia.DalteRiaStat staCDNCMD;
		private DalteRia.DalteRiaField fldOUTMASK;
		private DalteRia.DalteRiaStat staOUTMASK;
		private DalteRia.DalteRiaField fldINPMASK;
		private DalteRia.DalteRiaStat staINPMASK;
		private GroupBox grpMask;
		private GroupBox grpValue;
		private DalteRia.DalteRiaField fldLANGLIST;
		private DalteRia.DalteRiaField fldQUHELP;
		private FldLinkLabel staLinkAPPSYSTNAME;
		private FldLinkLabel staLinkSECTFULLPATH;
		private FldLinkLabel staLinkCOLNAME;
		private FldLinkLabel staLinkHELP;
        private TabPage tabPageNotes;
        private TabPage tabPageUDA;
        private DalteRiaStat staANSCHOICE;
        private Button btnEditor;
        private System.ComponentModel.IContainer components = null;
        private DalteRiaField fldLISTSQLNAME;
        private DalteRiaStat staLISTSQLNAME;
        private DalteRiaField fldPROPNAME;
        private DalteRiaStat staPROPNAME;
        private DalteRiaField fldQUSDESC;
        private DalteRiaStat staQUSDESC;
        private IndicatorFieldFilled indicatorFldModNotes;

		/// <summary>
		/// Designer constructor: it only builds the controls, so m_field, the language handler and
		/// the event wiring stay unset.
		/// </summary>
		public frmRepEditorChildField()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

        /// <summary>
        /// The order of steps matters: controls must exist before they are used, and tbFieldLang
        /// must get its node handler before SCMultiLangHandler is built on it and before its
        /// AfterExecuteCmd event is subscribed.
        /// </summary>
        public frmRepEditorChildField(DalteRia.Application app, frmBaseSBEditor repEditor, ISelectionBufferUI selectionBufferUI, frmUserDefAttr frmUserDefAttr, Rowset rsSelectionBuffer)
            : base(app, repEditor, selectionBufferUI, frmUserDefAttr, rsSelectionBuffer, "FIELD", RepEditorChildTypeE.RE_FIELD, "txtfrmRepField")
		{
			InitializeComponent();

			// The cast throws InvalidCastException if the base class was given a tree that is not
			// a RepField.
			m_field = (RepField)RowsetTree;
			InitSystemToolbarv(tbField.Buttons);

			// The language toolbar gets its own node handler on the SYSTQUESTTXT node, so the
			// language lines can be navigated and edited apart from the main rowset.
			tbFieldLang.RowsetTreeDefNodeHandler = new DalteRia.Framework.Window.RowsetTreeDefNodeHandler(RowsetTreeDefFramework, RowsetTree.RowsetTreeDef.FindNode("SYSTQUESTTXT"), true);
			// The shared user-attribute form is hosted inside the User Attributes tab; Dispose
			// detaches it again.
			m_frmUserDefAttr.AttachToForm((Control)this.tabPageUDA);

			m_lstSystemLang			=	m_app.CreateChoiceList(ChoiceType.CT_DB_FIELD);
			m_langHandler			=	new SCMultiLangHandler(m_app, tbFieldLang.RowsetTreeDefNodeHandler, fldLANGLIST, m_lstSystemLang);
			// The field rowset tree is given the same handler that drives the language list field.
			m_field.LanguageHandler =	m_langHandler;
			m_evFieldAttrChanged	=	new EventHandler(OnFieldAttrChanged);

			tbFieldLang.RowsetTreeDefNodeHandler.AfterExecuteCmd			+= new DalteRia.Framework.Window.RowsetTreeDefNodeHandler.ExecuteCmdEventHandler(OnLangAfterExecuteCmd);
			// Each change in the user-attribute form is copied into ATTRSVAL by
			// OnFieldAttrChanged.
			m_frmUserDefAttr.ValueChanged									+=  m_evFieldAttrChanged;
			EditorFieldConfiguration.FieldConfChangeEventHandler			+= new EventHandler<FieldConfChangeEventArgs>(EditorFldConfChgEventHandler);
		}

		/// <summary>
		/// Undoes, in reverse, the hosting, menu commands and subscriptions set up by the
		/// constructor and PostInitV, then lets the base class dispose.
		/// </summary>
		protected override void Dispose( bool bDisposing )
		{
			if ( bDisposing )
			{
				m_frmUserDefAttr.DetachToForm((Control)this.tabPageUDA);
				if (this.EditorFieldConfiguration != null)
				{
					EditorFieldConfiguration.FieldConfChangeEventHandler			-= new EventHandler<FieldConfChangeEventArgs>(EditorFldConfChgEventHandler);
				}
				// Removes the Tools menu items and command registrations that PostInitV added,
				// using the same keys.
				if(m_repEditor != null)
				{
					Bar				mnuMain = m_repEditor.MainBar.Bars["mnuMain"];
					ButtonItem		miTools =  (ButtonItem)mnuMain.Items["miTools"];

					miTools.SubItems.Remove(CMD_GEN_FIELD);
					miTools.SubItems.Remove(CMD_MOVE_TO);

					m_repEditor.m_cmdHolder.RemoveCmd(CMD_GEN_FIELD);
					m_repEditor.m_cmdHolder.RemoveCmd(CMD_MOVE_TO);
				}
				// Clearing the reference after Dispose keeps a second Dispose call from disposing
				// the handler again.
				if (m_langHandler != null)
				{
					m_langHandler.Dispose();
					m_langHandler = null;
				}
				if(tbFieldLang != null)
				{
					tbFieldLang.RowsetTreeDefNodeHandler.AfterExecuteCmd			-= new DalteRia.Framework.Window.RowsetTreeDefNodeHandler.ExecuteCmdEventHandler(OnLangAfterExecuteCmd);
				}
				if (tbFieldLang.RowsetTreeDefNodeHandler != null)
				{
					tbFieldLang.RowsetTreeDefNodeHandler.Dispose();
				}
				if(m_evFieldAttrChanged != null)
				{
					m_frmUserDefAttr.ValueChanged			-= m_evFieldAttrChanged;
					m_evFieldAttrChanged					= null;
				}

				if(components != null)
				{
					components.Dispose();
				}
			}

			// The base class is disposed last, after this form has released everything it attached
			// to shared editor objects.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRepEditorChildField));
            this.tabField = new System.Windows.Forms.TabControl();
            this.tabPageDef = new System.Windows.Forms.TabPage();
            this.fldLISTSQLNAME = new DalteRia.DalteRiaField();
            this.staLISTSQLNAME = new DalteRia.DalteRiaStat();
            this.fldPROPNAME = new DalteRia.DalteRiaField();
            this.staPROPNAME = new DalteRia.DalteRiaStat();
            this.fldQUSDESC = new DalteRia.DalteRiaField();
            this.staQUSDESC = new DalteRia.DalteRiaStat();
            this.staLinkCOLNAME = new DalteRia.Toolkit.Window.FldLinkLabel();
            this.staLinkSECTFULLPATH = new DalteRia.Toolkit.Window.FldLinkLabel();
            this.staLinkAPPSYSTNAME = new DalteRia.Toolkit.Window.FldLinkLabel();
            this.grpMask = new System.Windows.Forms.GroupBox();
            this.fldCDNCMD = new DalteRia.DalteRiaField();
            this.staCDNCMD = new DalteRia.DalteRiaStat();
            this.fldOUTMASK = new DalteRia.DalteRiaField();
            this.staOUTMASK = new DalteRia.DalteRiaStat();
            this.fldINPMASK = new DalteRia.DalteRiaField();
            this.staINPMASK = new DalteRia.DalteRiaStat();
            this.fldCTLTYPE = new DalteRia.DalteRiaField();
            this.staCTLTYPE = new DalteRia.DalteRiaStat();
            this.grpSize = new System.Windows.Forms.GroupBox();
            this.fldANSNUMDEC = new DalteRia.DalteRiaField();
            this.staANSNUMDEC = new DalteRia.DalteRiaStat();
            this.fldANSMAXCHR = new DalteRia.DalteRiaField();
            this.staANSMAXCHR = new DalteRia.DalteRiaStat();
            this.fldANSMINCHR = new DalteRia.DalteRiaField();
            this.staANSMINCHR = new DalteRia.DalteRiaStat();
            this.grpValue = new System.Windows.Forms.GroupBox();
            this.fldANSMAXVALUE = new DalteRia.DalteRiaField();
            this.staANSMAXVALUE = new DalteRia.DalteRiaStat();
            this.fldANSMINVALUE = new DalteRia.DalteRiaField();
            this.staANSMINVALUE = new DalteRia.DalteRiaStat();
            this.fldQUTYPE = new DalteRia.DalteRiaField();
            this.staQUTYPE = new DalteRia.DalteRiaStat();
            this.fldCOLNAME = new DalteRia.DalteRiaField();
            this.fldQUNAMECASE = new DalteRia.DalteRiaField();
            this.staQUNAMECASE = new DalteRia.DalteRiaStat();
            this.fldSECTFULLPATH = new DalteRia.DalteRiaField();
            this.fldAPPSYSTNAME = new DalteRia.DalteRiaField();
            this.tabPageLang = new System.Windows.Forms.TabPage();
            this.btnEditor = new System.Windows.Forms.Button();
            this.staANSCHOICE = new DalteRia.DalteRiaStat();
            this.staLinkHELP = new DalteRia.Toolkit.Window.FldLinkLabel();
            this.fldQUHELP = new DalteRia.DalteRiaField();
            this.fldLANGLIST = new DalteRia.DalteRiaField();
            this.tbFieldLang = new DalteRia.Framework.Window.RowsetTreeDefNodeToolbar();
            this.fldANSDEFAULT = new DalteRia.DalteRiaField();
            this.staANSDEFAULT = new DalteRia.DalteRiaStat();
            this.fldANSCHOICE = new DalteRia.DalteRiaField();
            this.fldCOLDESC2 = new DalteRia.DalteRiaField();
            this.staCOLDESC2 = new DalteRia.DalteRiaStat();
            this.fldCOLDESC1 = new DalteRia.DalteRiaField();
            this.staCOLDESC1 = new DalteRia.DalteRiaStat();
            this.fldQUDESC = new DalteRia.DalteRiaField();
            this.staQUDESC = new DalteRia.DalteRiaStat();
            this.staLANGUE = new DalteRia.DalteRiaStat();
            this.tabPageNotes = new System.Windows.Forms.TabPage();
            this.fldQUNOTES = new DalteRia.DalteRiaField();
            this.tabPageUDA = new System.Windows.Forms.TabPage();
            this.tbField = new DalteRia.Framework.Window.RowsetTreeDefNodeToolbar();
            this.indicatorFldModNotes = new DalteRia.Toolkit.Window.IndicatorFieldFilled(this.components);
            this.panelMain.SuspendLayout();
            this.tabField.SuspendLayout();
            this.tabPageDef.SuspendLayout();
            this.grpMask.SuspendLayout();
            this.grpSize.SuspendLayout();
            this.grpValue.SuspendLayout();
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
            this.panelMain.Controls.Add(this.tabField);
            this.panelMain.Controls.Add(this.tbField);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelMain.Size = new System.Drawing.Size(703, 575);
            // 
            // tabField
            // 
            this.tabField.Controls.Add(this.tabPageDef);
            this.tabField.Controls.Add(this.tabPageLang);
            this.tabField.Controls.Add(this.tabPageNotes);
            this.tabField.Controls.Add(this.tabPageUDA);
            this.tabField.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabField.ImageList = this.images;
            this.tabField.Location = new System.Drawing.Point(0, 24);
            this.tabField.Name = "tabField";
            this.tabField.SelectedIndex = 0;
            this.tabField.Size = new System.Drawing.Size(703, 551);
            this.tabField.TabIndex = 1;
            this.tabField.SelectedIndexChanged += new System.EventHandler(this.OnTabSelectedIndexChanged);
            // 
            // tabPageDef
            // 
            this.tabPageDef.AutoScroll = true;
            this.tabPageDef.Controls.Add(this.fldLISTSQLNAME);
            this.tabPageDef.Controls.Add(this.staLISTSQLNAME);
            this.tabPageDef.Controls.Add(this.fldPROPNAME);
            this.tabPageDef.Controls.Add(this.staPROPNAME);
            this.tabPageDef.Controls.Add(this.fldQUSDESC);
            this.tabPageDef.Controls.Add(this.staQUSDESC);
            this.tabPageDef.Controls.Add(this.staLinkCOLNAME);
            this.tabPageDef.Controls.Add(this.staLinkSECTFULLPATH);
            this.tabPageDef.Controls.Add(this.staLinkAPPSYSTNAME);
            this.tabPageDef.Controls.Add(this.grpMask);
            this.tabPageDef.Controls.Add(this.fldCTLTYPE);
            this.tabPageDef.Controls.Add(this.staCTLTYPE);
            this.tabPageDef.Controls.Add(this.grpSize);
            this.tabPageDef.Controls.Add(this.grpValue);
            this.tabPageDef.Controls.Add(this.fldQUTYPE);
            this.tabPageDef.Controls.Add(this.staQUTYPE);
            this.tabPageDef.Controls.Add(this.fldCOLNAME);
            this.tabPageDef.Controls.Add(this.fldQUNAMECASE);
            this.tabPageDef.Controls.Add(this.staQUNAMECASE);
            this.tabPageDef.Controls.Add(this.fldSECTFULLPATH);
            this.tabPageDef.Controls.Add(this.fldAPPSYSTNAME);
            this.tabPageDef.ImageIndex = 0;
            this.tabPageDef.Location = new System.Drawing.Point(4, 23);
            this.tabPageDef.Name = "tabPageDef";
            this.tabPageDef.Size = new System.Drawing.Size(695, 524);
            this.tabPageDef.TabIndex = 0;
            this.tabPageDef.Text = "Definition";
            // 
            // fldLISTSQLNAME
            // 
            this.fldLISTSQLNAME.BackColor = System.Drawing.SystemColors.Window;
            this.fldLISTSQLNAME.ControlType = DalteRia.CtlType.CT_DROPDOWN_CHOICE;
            this.fldLISTSQLNAME.DropDownWidth = 380;
            this.fldLISTSQLNAME.FieldName = "LISTSQLNAME";
            this.fldLISTSQLNAME.Location = new System.Drawing.Point(154, 261);
            this.fldLISTSQLNAME.Name = "fldLISTSQLNAME";
            this.fldLISTSQLNAME.RowsetName = "SYSTQUEST";
            this.fldLISTSQLNAME.Size = new System.Drawing.Size(500, 22);
            this.fldLISTSQLNAME.TabIndex = 17;
            this.fldLISTSQLNAME.TabStop = false;
            // 
            // staLISTSQLNAME
            // 
            this.staLISTSQLNAME.AtomType = DalteRia.AtomType.AT_FIELDNAME;
            this.staLISTSQLNAME.ControlType = DalteRia.CtlType.CT_LABEL;
            this.staLISTSQLNAME.FieldName = "LISTSQLNAME";
            this.staLISTSQLNAME.Location = new System.Drawing.Point(11, 261);
            this.staLISTSQLNAME.Name = "staLISTSQLNAME";
            this.staLISTSQLNAME.Prefix = false;
            this.staLISTSQLNAME.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.REQUIRED_ONCE_TEXT_FILLED;
            this.staLISTSQLNAME.RowsetName = "SYSTQUEST";
            this.staLISTSQLNAME.Size = new System.Drawing.Size(140, 16);
            this.staLISTSQLNAME.TabIndex = 16;
            this.staLISTSQLNAME.TabStop = false;
            this.staLISTSQLNAME.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // fldPROPNAME
            // 
            this.fldPROPNAME.BackColor = System.Drawing.SystemColors.Window;
            this.fldPROPNAME.DropDownWidth = 380;
            this.fldPROPNAME.FieldName = "PROPNAME";
            this.fldPROPNAME.Location = new System.Drawing.Point(154, 233);
            this.fldPROPNAME.Name = "fldPROPNAME";
            this.fldPROPNAME.RowsetName = "SYSTQUEST";
            this.fldPROPNAME.Size = new System.Drawing.Size(500, 22);
            this.fldPROPNAME.TabIndex = 15;
            this.fldPROPNAME.TabStop = false;
            // 
            // staPROPNAME
            // 
            this.staPROPNAME.AtomType = DalteRia.AtomType.AT_FIELDNAME;
            this.staPROPNAME.ControlType = DalteRia.CtlType.CT_LABEL;
            this.staPROPNAME.FieldName = "PROPNAME";
            this.staPROPNAME.Location = new System.Drawing.Point(11, 233);
            this.staPROPNAME.Name = "staPROPNAME";
            this.staPROPNAME.Prefix = false;
            this.staPROPNAME.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.REQUIRED_ONCE_TEXT_FILLED;
            this.staPROPNAME.RowsetName = "SYSTQUEST";
            this.staPROPNAME.Size = new System.Drawing.Size(90, 16);
            this.staPROPNAME.TabIndex = 14;
            this.staPROPNAME.TabStop = false;
            this.staPROPNAME.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // fldQUSDESC
            // 
            this.fldQUSDESC.BackColor = System.Drawing.SystemColors.Window;
            this.fldQUSDESC.DropDownWidth = 380;
            this.fldQUSDESC.FieldName = "QUSDESC";
            this.fldQUSDESC.Location = new System.Drawing.Point(154, 205);
            this.fldQUSDESC.Name = "fldQUSDESC";
            this.fldQUSDESC.RowsetName = "SYSTQUEST";
            this.fldQUSDESC.Size = new System.Drawing.Size(500, 22);
            this.fldQUSDESC.TabIndex = 13;
            this.fldQUSDESC.TabStop = false;
            // 
            // staQUSDESC
            // 
            this.staQUSDESC.AtomType = DalteRia.AtomType.AT_FIELDNAME;
            this.staQUSDESC.ControlType = DalteRia.CtlType.CT_LABEL;
            this.staQUSDESC.FieldName = "QUSDESC";
            this.staQUSDESC.Location = new System.Drawing.Point(11, 205);
            this.staQUSDESC.Name = "staQUSDESC";
            this.staQUSDESC.Prefix = false;
            this.staQUSDESC.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.REQUIRED_ONCE_TEXT_FILLED;
            this.staQUSDESC.RowsetName = "SYSTQUEST";
            this.staQUSDESC.Size = new System.Drawing.Size(90, 16);
            this.staQUSDESC.TabIndex = 12;
            this.staQUSDESC.TabStop = false;
            this.staQUSDESC.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // staLinkCOLNAME
            // 
            this.staLinkCOLNAME.BindVisible = true;
            this.staLinkCOLNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("SYSTQUEST", "COLNAME");
            this.staLinkCOLNAME.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.staLinkCOLNAME.Location = new System.Drawing.Point(8, 116);
            this.staLinkCOLNAME.Name = "staLinkCOLNAME";
            this.staLinkCOLNAME.RequiredMode = DalteRia.Toolkit.Window.FldLabel.RequiredModeE.REQUIRED_ONCE_TEXT_FILLED;
            this.staLinkCOLNAME.Size = new System.Drawing.Size(90, 16);
            this.staLinkCOLNAME.TabIndex = 6;
            this.staLinkCOLNAME.TabStop = true;
            this.staLinkCOLNAME.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnLinkClicked);
            // 
            // staLinkSECTFULLPATH
            // 
            this.staLinkSECTFULLPATH.BindVisible = true;
            this.staLinkSECTFULLPATH.FieldFullName = new DalteRia.Toolkit.FldFullName("SYSTQUEST", "SECTFULLPATH");
            this.staLinkSECTFULLPATH.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.staLinkSECTFULLPATH.Location = new System.Drawing.Point(8, 60);
            this.staLinkSECTFULLPATH.Name = "staLinkSECTFULLPATH";
            this.staLinkSECTFULLPATH.RequiredMode = DalteRia.Toolkit.Window.FldLabel.RequiredModeE.REQUIRED_ONCE_TEXT_FILLED;
            this.staLinkSECTFULLPATH.Size = new System.Drawing.Size(90, 16);
            this.staLinkSECTFULLPATH.TabIndex = 2;
            this.staLinkSECTFULLPATH.TabStop = true;
            this.staLinkSECTFULLPATH.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnLinkClicked);
            // 
            // staLinkAPPSYSTNAME
            // 
            this.staLinkAPPSYSTNAME.BindVisible = true;
            this.staLinkAPPSYSTNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("SYSTQUEST", "APPSYSTNAME");
            this.staLinkAPPSYSTNAME.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.staLinkAPPSYSTNAME.Location = new System.Drawing.Point(8, 31);
            this.staLinkAPPSYSTNAME.Name = "staLinkAPPSYSTNAME";
            this.staLinkAPPSYSTNAME.RequiredMode = DalteRia.Toolkit.Window.FldLabel.RequiredModeE.REQUIRED_ONCE_TEXT_FILLED;
            this.staLinkAPPSYSTNAME.Size = new System.Drawing.Size(90, 16);
            this.staLinkAPPSYSTNAME.TabIndex = 0;
            this.staLinkAPPSYSTNAME.TabStop = true;
            this.staLinkAPPSYSTNAME.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnLinkClicked);
            // 
            // grpMask
            // 
            this.grpMask.Controls.Add(this.fldCDNCMD);
            this.grpMask.Controls.Add(this.staCDNCMD);
            this.grpMask.Controls.Add(this.fldOUTMASK);
            this.grpMask.Controls.Add(this.staOUTMASK);
            this.grpMask.Controls.Add(this.fldINPMASK);
            this.grpMask.Controls.Add(this.staINPMASK);
            this.grpMask.Location = new System.Drawing.Point(8, 403);
            this.grpMask.Name = "grpMask";
            this.grpMask.Size = new System.Drawing.Size(479, 113);
            this.grpMask.TabIndex = 20;
            this.grpMask.TabStop = false;
            this.grpMask.Text = "Mask";
            // 
            // fldCDNCMD
            // 
            this.fldCDNCMD.BackColor = System.Drawing.SystemColors.Window;
            this.fldCDNCMD.DropDownWidth = 309;
            this.fldCDNCMD.FieldName = "CDNCMD";
            this.fldCDNCMD.Location = new System.Drawing.Point(146, 78);
            this.fldCDNCMD.Name = "fldCDNCMD";
            this.fldCDNCMD.RowsetName = "SYSTQUEST";
            this.fldCDNCMD.Size = new System.Drawing.Size(310, 22);
            this.fldCDNCMD.TabIndex = 5;
            // 
            // staCDNCMD
            // 
            this.staCDNCMD.AtomType = DalteRia.AtomType.AT_FIELDNAME;
            this.staCDNCMD.ControlType = DalteRia.CtlType.CT_LABEL;
            this.staCDNCMD.FieldName = "CDNCMD";
            this.staCDNCMD.Location = new System.Drawing.Point(8, 78);
            this.staCDNCMD.Name = "staCDNCMD";
            this.staCDNCMD.Prefix = false;
            this.staCDNCMD.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.REQUIRED_ONCE_TEXT_FILLED;
            this.staCDNCMD.RowsetName = "SYSTQUEST";
            this.staCDNCMD.Size = new System.Drawing.Size(94, 16);
            this.staCDNCMD.TabIndex = 4;
            this.staCDNCMD.TabStop = false;
            this.staCDNCMD.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // fldOUTMASK
            // 
            this.fldOUTMASK.BackColor = System.Drawing.SystemColors.Window;
            this.fldOUTMASK.DropDownWidth = 309;
            this.fldOUTMASK.FieldName = "OUTMASK";
            this.fldOUTMASK.Location = new System.Drawing.Point(146, 49);
            this.fldOUTMASK.Name = "fldOUTMASK";
            this.fldOUTMASK.RowsetName = "SYSTQUEST";
            this.fldOUTMASK.Size = new System.Drawing.Size(310, 22);
            this.fldOUTMASK.TabIndex = 3;
            // 
            // staOUTMASK
            // 
            this.staOUTMASK.AtomType = DalteRia.AtomType.AT_FIELDNAME;
            this.staOUTMASK.ControlType = DalteRia.CtlType.CT_LABEL;
            this.staOUTMASK.FieldName = "OUTMASK";
            this.staOUTMASK.Location = new System.Drawing.Point(8, 49);
            this.staOUTMASK.Name = "staOUTMASK";
            this.staOUTMASK.Prefix = false;
            this.staOUTMASK.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.REQUIRED_ONCE_TEXT_FILLED;
            this.staOUTMASK.RowsetName = "SYSTQUEST";
            this.staOUTMASK.Size = new System.Drawing.Size(94, 16);
            this.staOUTMASK.TabIndex = 2;
            this.staOUTMASK.TabStop = false;
            this.staOUTMASK.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // fldINPMASK
            // 
            this.fldINPMASK.BackColor = System.Drawing.SystemColors.Window;
            this.fldINPMASK.DropDownWidth = 309;
            this.fldINPMASK.FieldName = "INPMASK";
            this.fldINPMASK.Location = new System.Drawing.Point(146, 20);
            this.fldINPMASK.Name = "fldINPMASK";
            this.fldINPMASK.RowsetName = "SYSTQUEST";
            this.fldINPMASK.Size = new System.Drawing.Size(310, 22);
            this.fldINPMASK.TabIndex = 1;
            // 
            // staINPMASK
            // 
            this.staINPMASK.AtomType = DalteRia.AtomType.AT_FIELDNAME;
            this.staINPMASK.ControlType = DalteRia.CtlType.CT_LABEL;
            this.staINPMASK.FieldName = "INPMASK";
            this.staINPMASK.Location = new System.Drawing.Point(8, 20);
            this.staINPMASK.Name = "staINPMASK";
            this.staINPMASK.Prefix = false;
            this.staINPMASK.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.REQUIRED_ONCE_TEXT_FILLED;
            this.staINPMASK.RowsetName = "SYSTQUEST";
            this.staINPMASK.Size = new System.Drawing.Size(94, 16);
            this.staINPMASK.TabIndex = 0;
            this.staINPMASK.TabStop = false;
            this.staINPMASK.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // fldCTLTYPE
            // 
            this.fldCTLTYPE.BackColor = System.Drawing.SystemColors.Window;
            this.fldCTLTYPE.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fldCTLTYPE.ControlType = DalteRia.CtlType.CT_DROPDOWN_CHOICE;
            this.fldCTLTYPE.DropDownWidth = 232;
            this.fldCTLTYPE.FieldName = "CTLTYPE";
            this.fldCTLTYPE.Location = new System.Drawing.Point(154, 177);
            this.fldCTLTYPE.Name = "fldCTLTYPE";
            this.fldCTLTYPE.RowsetName = "SYSTQUEST";
            this.fldCTLTYPE.Size = new System.Drawing.Size(268, 22);
            this.fldCTLTYPE.TabIndex = 11;
            // 
            // staCTLTYPE
            // 
            this.staCTLTYPE.AtomType = DalteRia.AtomType.AT_FIELDNAME;
            this.staCTLTYPE.ControlType = DalteRia.CtlType.CT_LABEL;
            this.staCTLTYPE.FieldName = "CTLTYPE";
            this.staCTLTYPE.Location = new System.Drawing.Point(11, 177);
            this.staCTLTYPE.Name = "staCTLTYPE";
            this.staCTLTYPE.Prefix = false;
            this.staCTLTYPE.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.REQUIRED_ONCE_TEXT_FILLED;
            this.staCTLTYPE.RowsetName = "SYSTQUEST";
            this.staCTLTYPE.Size = new System.Drawing.Size(90, 16);
            this.staCTLTYPE.TabIndex = 10;
            this.staCTLTYPE.TabStop = false;
            this.staCTLTYPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // grpSize
            // 
            this.grpSize.Controls.Add(this.fldANSNUMDEC);
            this.grpSize.Controls.Add(this.staANSNUMDEC);
            this.grpSize.Controls.Add(this.fldANSMAXCHR);
            this.grpSize.Controls.Add(this.staANSMAXCHR);
            this.grpSize.Controls.Add(this.fldANSMINCHR);
            this.grpSize.Controls.Add(this.staANSMINCHR);
            this.grpSize.Location = new System.Drawing.Point(8, 293);
            this.grpSize.Name = "grpSize";
            this.grpSize.Size = new System.Drawing.Size(240, 103);
            this.grpSize.TabIndex = 18;
            this.grpSize.TabStop = false;
            this.grpSize.Text = "Size";
            // 
            // fldANSNUMDEC
            // 
            this.fldANSNUMDEC.BackColor = System.Drawing.SystemColors.Window;
            this.fldANSNUMDEC.DropDownWidth = 64;
            this.fldANSNUMDEC.FieldName = "ANSNUMDEC";
            this.fldANSNUMDEC.Location = new System.Drawing.Point(146, 74);
            this.fldANSNUMDEC.Name = "fldANSNUMDEC";
            this.fldANSNUMDEC.RowsetName = "SYSTQUEST";
            this.fldANSNUMDEC.Size = new System.Drawing.Size(64, 22);
            this.fldANSNUMDEC.TabIndex = 5;
            // 
            // staANSNUMDEC
            // 
            this.staANSNUMDEC.AtomType = DalteRia.AtomType.AT_FIELDNAME;
            this.staANSNUMDEC.ControlType = DalteRia.CtlType.CT_LABEL;
            this.staANSNUMDEC.FieldName = "ANSNUMDEC";
            this.staANSNUMDEC.Location = new System.Drawing.Point(8, 74);
            this.staANSNUMDEC.Name = "staANSNUMDEC";
            this.staANSNUMDEC.Prefix = false;
            this.staANSNUMDEC.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.REQUIRED_ONCE_TEXT_FILLED;
            this.staANSNUMDEC.RowsetName = "SYSTQUEST";
            this.staANSNUMDEC.Size = new System.Drawing.Size(118, 16);
            this.staANSNUMDEC.TabIndex = 4;
            this.staANSNUMDEC.TabStop = false;
            this.staANSNUMDEC.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // fldANSMAXCHR
            // 
            this.fldANSMAXCHR.BackColor = System.Drawing.SystemColors.Window;
            this.fldANSMAXCHR.DropDownWidth = 64;
            this.fldANSMAXCHR.FieldName = "ANSMAXCHR";
            this.fldANSMAXCHR.Location = new System.Drawing.Point(146, 45);
            this.fldANSMAXCHR.Name = "fldANSMAXCHR";
            this.fldANSMAXCHR.RowsetName = "SYSTQUEST";
            this.fldANSMAXCHR.Size = new System.Drawing.Size(64, 22);
            this.fldANSMAXCHR.TabIndex = 3;
            // 
            // staANSMAXCHR
            // 
            this.staANSMAXCHR.AtomType = DalteRia.AtomType.AT_FIELDNAME;
            this.staANSMAXCHR.ControlType = DalteRia.CtlType.CT_LABEL;
            this.staANSMAXCHR.FieldName = "ANSMAXCHR";
            this.staANSMAXCHR.Location = new System.Drawing.Point(8, 45);
            this.staANSMAXCHR.Name = "staANSMAXCHR";
            this.staANSMAXCHR.Prefix = false;
            this.staANSMAXCHR.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.REQUIRED_ONCE_TEXT_FILLED;
            this.staANSMAXCHR.RowsetName = "SYSTQUEST";
            this.staANSMAXCHR.Size = new System.Drawing.Size(118, 16);
            this.staANSMAXCHR.TabIndex = 2;
            this.staANSMAXCHR.TabStop = false;
            this.staANSMAXCHR.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // fldANSMINCHR
            // 
            this.fldANSMINCHR.BackColor = System.Drawing.SystemColors.Window;
            this.fldANSMINCHR.DropDownWidth = 64;
            this.fldANSMINCHR.FieldName = "ANSMINCHR";
            this.fldANSMINCHR.Location = new System.Drawing.Point(146, 16);
            this.fldANSMINCHR.Name = "fldANSMINCHR";
            this.fldANSMINCHR.RowsetName = "SYSTQUEST";
            this.fldANSMINCHR.Size = new System.Drawing.Size(64, 22);
            this.fldANSMINCHR.TabIndex = 1;
            // 
            // staANSMINCHR
            // 
            this.staANSMINCHR.AtomType = DalteRia.AtomType.AT_FIELDNAME;
            this.staANSMINCHR.ControlType = DalteRia.CtlType.CT_LABEL;
            this.staANSMINCHR.FieldName = "ANSMINCHR";
            this.staANSMINCHR.Location = new System.Drawing.Point(8, 16);
            this.staANSMINCHR.Name = "staANSMINCHR";
            this.staANSMINCHR.Prefix = false;
            this.staANSMINCHR.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.REQUIRED_ONCE_TEXT_FILLED;
            this.staANSMINCHR.RowsetName = "SYSTQUEST";
            this.staANSMINCHR.Size = new System.Drawing.Size(118, 16);
            this.staANSMINCHR.TabIndex = 0;
            this.staANSMINCHR.TabStop = false;
            this.staANSMINCHR.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // grpValue
            // 
            this.grpValue.Controls.Add(this.fldANSMAXVALUE);
            this.grpValue.Controls.Add(this.staANSMAXVALUE);
            this.grpValue.Controls.Add(this.fldANSMINVALUE);
            this.grpValue.Controls.Add(this.staANSMINVALUE);
            this.grpValue.Location = new System.Drawing.Point(256, 293);
            this.grpValue.Name = "grpValue";
            this.grpValue.Size = new System.Drawing.Size(231, 103);
            this.grpValue.TabIndex = 19;
            this.grpValue.TabStop = false;
            this.grpValue.Text = "Value";
            // 
            // fldANSMAXVALUE
            // 
            this.fldANSMAXVALUE.BackColor = System.Drawing.SystemColors.Window;
            this.fldANSMAXVALUE.DropDownWidth = 96;
            this.fldANSMAXVALUE.FieldName = "ANSMAXVALUE";
            this.fldANSMAXVALUE.Location = new System.Drawing.Point(111, 45);
            this.fldANSMAXVALUE.Name = "fldANSMAXVALUE";
            this.fldANSMAXVALUE.RowsetName = "SYSTQUEST";
            this.fldANSMAXVALUE.Size = new System.Drawing.Size(97, 22);
            this.fldANSMAXVALUE.TabIndex = 3;
            // 
            // staANSMAXVALUE
            // 
            this.staANSMAXVALUE.AtomType = DalteRia.AtomType.AT_FIELDNAME;
            this.staANSMAXVALUE.ControlType = DalteRia.CtlType.CT_LABEL;
            this.staANSMAXVALUE.FieldName = "ANSMAXVALUE";
            this.staANSMAXVALUE.Location = new System.Drawing.Point(8, 45);
            this.staANSMAXVALUE.Name = "staANSMAXVALUE";
            this.staANSMAXVALUE.Prefix = false;
            this.staANSMAXVALUE.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.REQUIRED_ONCE_TEXT_FILLED;
            this.staANSMAXVALUE.RowsetName = "SYSTQUEST";
            this.staANSMAXVALUE.Size = new System.Drawing.Size(94, 16);
            this.staANSMAXVALUE.TabIndex = 2;
            this.staANSMAXVALUE.TabStop = false;
            this.staANSMAXVALUE.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // fldANSMINVALUE
            // 
            this.fldANSMINVALUE.BackColor = System.Drawing.SystemColors.Window;
            this.fldANSMINVALUE.DropDownWidth = 96;
            this.fldANSMINVALUE.FieldName = "ANSMINVALUE";
            this.fldANSMINVALUE.Location = new System.Drawing.Point(112, 16);
            this.fldANSMINVALUE.Name = "fldANSMINVALUE";
            this.fldANSMINVALUE.RowsetName = "SYSTQUEST";
            this.fldANSMINVALUE.Size = new System.Drawing.Size(96, 22);
            this.fldANSMINVALUE.TabIndex = 1;
            // 
            // staANSMINVALUE
            // 
            this.staANSMINVALUE.AtomType = DalteRia.AtomType.AT_FIELDNAME;
            this.staANSMINVALUE.ControlType = DalteRia.CtlType.CT_LABEL;
            this.staANSMINVALUE.FieldName = "ANSMINVALUE";
            this.staANSMINVALUE.Location = new System.Drawing.Point(8, 16);
            this.staANSMINVALUE.Name = "staANSMINVALUE";
            this.staANSMINVALUE.Prefix = false;
            this.staANSMINVALUE.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.REQUIRED_ONCE_TEXT_FILLED;
            this.staANSMINVALUE.RowsetName = "SYSTQUEST";
            this.staANSMINVALUE.Size = new System.Drawing.Size(94, 16);
            this.staANSMINVALUE.TabIndex = 0;
            this.staANSMINVALUE.TabStop = false;
            this.staANSMINVALUE.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // fldQUTYPE
            // 
            this.fldQUTYPE.BackColor = System.Drawing.SystemColors.Window;
            this.fldQUTYPE.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fldQUTYPE.DropDownWidth = 232;
            this.fldQUTYPE.FieldName = "QUTYPE";
            this.fldQUTYPE.Location = new System.Drawing.Point(154, 148);
            this.fldQUTYPE.Name = "fldQUTYPE";
            this.fldQUTYPE.RowsetName = "SYSTQUEST";
            this.fldQUTYPE.Size = new System.Drawing.Size(268, 22);
            this.fldQUTYPE.TabIndex = 9;
            // 
            // staQUTYPE
            // 
            this.staQUTYPE.AtomType = DalteRia.AtomType.AT_FIELDNAME;
            this.staQUTYPE.ControlType = DalteRia.CtlType.CT_LABEL;
            this.staQUTYPE.FieldName = "QUTYPE";
            this.staQUTYPE.Location = new System.Drawing.Point(11, 148);
            this.staQUTYPE.Name = "staQUTYPE";
            this.staQUTYPE.Prefix = false;
            this.staQUTYPE.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.REQUIRED_ONCE_TEXT_FILLED;
            this.staQUTYPE.RowsetName = "SYSTQUEST";
            this.staQUTYPE.Size = new System.Drawing.Size(90, 16);
            this.staQUTYPE.TabIndex = 8;
            this.staQUTYPE.TabStop = false;
            this.staQUTYPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // fldCOLNAME
            // 
            this.fldCOLNAME.BackColor = System.Drawing.SystemColors.Window;
            this.fldCOLNAME.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fldCOLNAME.ControlType = DalteRia.CtlType.CT_DROPDOWN_CHOICE;
            this.fldCOLNAME.DropDownWidth = 380;
            this.fldCOLNAME.FieldName = "COLNAME";
            this.fldCOLNAME.Location = new System.Drawing.Point(154, 116);
            this.fldCOLNAME.Name = "fldCOLNAME";
            this.fldCOLNAME.RowsetName = "SYSTQUEST";
            this.fldCOLNAME.Size = new System.Drawing.Size(500, 22);
            this.fldCOLNAME.TabIndex = 7;
            this.fldCOLNAME.SelectedIndexChanged += new System.EventHandler(this.OnColNameSelectedIndexChanged);
            // 
            // fldQUNAMECASE
            // 
            this.fldQUNAMECASE.BackColor = System.Drawing.SystemColors.Window;
            this.fldQUNAMECASE.DropDownWidth = 380;
            this.fldQUNAMECASE.FieldName = "QUNAMECASE";
            this.fldQUNAMECASE.Location = new System.Drawing.Point(154, 88);
            this.fldQUNAMECASE.Name = "fldQUNAMECASE";
            this.fldQUNAMECASE.RowsetName = "SYSTQUEST";
            this.fldQUNAMECASE.Size = new System.Drawing.Size(268, 22);
            this.fldQUNAMECASE.TabIndex = 5;
            this.fldQUNAMECASE.TabStop = false;
            // 
            // staQUNAMECASE
            // 
            this.staQUNAMECASE.AtomType = DalteRia.AtomType.AT_FIELDNAME;
            this.staQUNAMECASE.ControlType = DalteRia.CtlType.CT_LABEL;
            this.staQUNAMECASE.FieldName = "QUNAMECASE";
            this.staQUNAMECASE.Location = new System.Drawing.Point(11, 88);
            this.staQUNAMECASE.Name = "staQUNAMECASE";
            this.staQUNAMECASE.Prefix = false;
            this.staQUNAMECASE.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.FORCE_REQUIRED;
            this.staQUNAMECASE.RowsetName = "SYSTQUEST";
            this.staQUNAMECASE.Size = new System.Drawing.Size(90, 16);
            this.staQUNAMECASE.TabIndex = 4;
            this.staQUNAMECASE.TabStop = false;
            this.staQUNAMECASE.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // fldSECTFULLPATH
            // 
            this.fldSECTFULLPATH.BackColor = System.Drawing.SystemColors.Window;
            this.fldSECTFULLPATH.ControlType = DalteRia.CtlType.CT_SECTION;
            this.fldSECTFULLPATH.DropDownWidth = 500;
            this.fldSECTFULLPATH.FieldName = "SECTFULLPATH";
            this.fldSECTFULLPATH.Location = new System.Drawing.Point(154, 60);
            this.fldSECTFULLPATH.Name = "fldSECTFULLPATH";
            this.fldSECTFULLPATH.RowsetName = "SYSTQUEST";
            this.fldSECTFULLPATH.Size = new System.Drawing.Size(500, 22);
            this.fldSECTFULLPATH.TabIndex = 3;
            this.fldSECTFULLPATH.TabStop = false;
            // 
            // fldAPPSYSTNAME
            // 
            this.fldAPPSYSTNAME.BackColor = System.Drawing.SystemColors.Window;
            this.fldAPPSYSTNAME.ControlType = DalteRia.CtlType.CT_SECTION;
            this.fldAPPSYSTNAME.DropDownWidth = 200;
            this.fldAPPSYSTNAME.FieldName = "APPSYSTNAME";
            this.fldAPPSYSTNAME.Location = new System.Drawing.Point(154, 31);
            this.fldAPPSYSTNAME.Name = "fldAPPSYSTNAME";
            this.fldAPPSYSTNAME.RowsetName = "SYSTQUEST";
            this.fldAPPSYSTNAME.Size = new System.Drawing.Size(268, 22);
            this.fldAPPSYSTNAME.TabIndex = 1;
            this.fldAPPSYSTNAME.TabStop = false;
            // 
            // tabPageLang
            // 
            this.tabPageLang.AutoScroll = true;
            this.tabPageLang.Controls.Add(this.btnEditor);
            this.tabPageLang.Controls.Add(this.staANSCHOICE);
            this.tabPageLang.Controls.Add(this.staLinkHELP);
            this.tabPageLang.Controls.Add(this.fldQUHELP);
            this.tabPageLang.Controls.Add(this.fldLANGLIST);
            this.tabPageLang.Controls.Add(this.tbFieldLang);
            this.tabPageLang.Controls.Add(this.fldANSDEFAULT);
            this.tabPageLang.Controls.Add(this.staANSDEFAULT);
            this.tabPageLang.Controls.Add(this.fldANSCHOICE);
            this.tabPageLang.Controls.Add(this.fldCOLDESC2);
            this.tabPageLang.Controls.Add(this.staCOLDESC2);
            this.tabPageLang.Controls.Add(this.fldCOLDESC1);
            this.tabPageLang.Controls.Add(this.staCOLDESC1);
            this.tabPageLang.Controls.Add(this.fldQUDESC);
            this.tabPageLang.Controls.Add(this.staQUDESC);
            this.tabPageLang.Controls.Add(this.staLANGUE);
            this.tabPageLang.ImageIndex = 2;
            this.tabPageLang.Location = new System.Drawing.Point(4, 23);
            this.tabPageLang.Name = "tabPageLang";
            this.tabPageLang.Size = new System.Drawing.Size(695, 524);
            this.tabPageLang.TabIndex = 4;
            this.tabPageLang.Text = "Language";
            // 
            // btnEditor
            // 
            this.btnEditor.Image = ((System.Drawing.Image)(resources.GetObject("btnEditor.Image")));
            this.btnEditor.Location = new System.Drawing.Point(660, 210);
            this.btnEditor.Name = "btnEditor";
            this.btnEditor.Size = new System.Drawing.Size(29, 22);
            this.btnEditor.TabIndex = 11;
            this.btnEditor.Click += new System.EventHandler(this.OnBtnEditorClick);
            // 
            // staANSCHOICE
            // 
            this.staANSCHOICE.AtomType = DalteRia.AtomType.AT_FIELDNAME;
            this.staANSCHOICE.ControlType = DalteRia.CtlType.CT_LABEL;
            this.staANSCHOICE.FieldName = "ANSCHOICE";
            this.staANSCHOICE.Location = new System.Drawing.Point(8, 213);
            this.staANSCHOICE.Name = "staANSCHOICE";
            this.staANSCHOICE.Prefix = false;
            this.staANSCHOICE.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.REQUIRED_ONCE_TEXT_FILLED;
            this.staANSCHOICE.RowsetName = "SYSTQUESTTXT";
            this.staANSCHOICE.Size = new System.Drawing.Size(140, 16);
            this.staANSCHOICE.TabIndex = 9;
            this.staANSCHOICE.TabStop = false;
            this.staANSCHOICE.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // staLinkHELP
            // 
            this.staLinkHELP.BindVisible = true;
            this.staLinkHELP.FieldFullName = new DalteRia.Toolkit.FldFullName("SYSTQUESTTXT", "QUHELP");
            this.staLinkHELP.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.staLinkHELP.Location = new System.Drawing.Point(8, 268);
            this.staLinkHELP.Name = "staLinkHELP";
            this.staLinkHELP.Size = new System.Drawing.Size(140, 16);
            this.staLinkHELP.TabIndex = 14;
            this.staLinkHELP.TabStop = true;
            this.staLinkHELP.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnLinkClicked);
            // 
            // fldQUHELP
            // 
            this.fldQUHELP.AutoHScroll = false;
            this.fldQUHELP.AutoVScroll = true;
            this.fldQUHELP.BackColor = System.Drawing.SystemColors.Window;
            this.fldQUHELP.DropDownWidth = 500;
            this.fldQUHELP.FieldName = "QUHELP";
            this.fldQUHELP.Location = new System.Drawing.Point(154, 268);
            this.fldQUHELP.Multiline = true;
            this.fldQUHELP.Name = "fldQUHELP";
            this.fldQUHELP.RowsetName = "SYSTQUESTTXT";
            this.fldQUHELP.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.fldQUHELP.Size = new System.Drawing.Size(500, 120);
            this.fldQUHELP.TabIndex = 15;
            // 
            // fldLANGLIST
            // 
            this.fldLANGLIST.BackColor = System.Drawing.SystemColors.Window;
            this.fldLANGLIST.ControlType = DalteRia.CtlType.CT_EDIT;
            this.fldLANGLIST.DropDownWidth = 172;
            this.fldLANGLIST.FieldName = "DEFINEDLANGLIST";
            this.fldLANGLIST.Location = new System.Drawing.Point(154, 32);
            this.fldLANGLIST.Name = "fldLANGLIST";
            this.fldLANGLIST.RowsetName = "SYSTQUEST";
            this.fldLANGLIST.Size = new System.Drawing.Size(172, 88);
            this.fldLANGLIST.TabIndex = 2;
            // 
            // tbFieldLang
            // 
            this.tbFieldLang.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.tbFieldLang.AutoSize = false;
            this.tbFieldLang.Divider = false;
            this.tbFieldLang.DropDownArrows = true;
            this.tbFieldLang.Location = new System.Drawing.Point(0, 0);
            this.tbFieldLang.Name = "tbFieldLang";
            this.tbFieldLang.RowsetTreeDefNodeHandler = null;
            this.tbFieldLang.ShowToolTips = true;
            this.tbFieldLang.Size = new System.Drawing.Size(695, 24);
            this.tbFieldLang.TabIndex = 0;
            this.tbFieldLang.TextAlign = System.Windows.Forms.ToolBarTextAlign.Right;
            this.tbFieldLang.ToolBarButtonSize = DalteRia.Framework.Window.RowsetTreeDefNodeToolbar.ToolBarSize.SIZE_16x16;
            // 
            // fldANSDEFAULT
            // 
            this.fldANSDEFAULT.BackColor = System.Drawing.SystemColors.Window;
            this.fldANSDEFAULT.DropDownWidth = 500;
            this.fldANSDEFAULT.FieldName = "ANSDEFAULT";
            this.fldANSDEFAULT.Location = new System.Drawing.Point(154, 239);
            this.fldANSDEFAULT.Name = "fldANSDEFAULT";
            this.fldANSDEFAULT.RowsetName = "SYSTQUESTTXT";
            this.fldANSDEFAULT.Size = new System.Drawing.Size(500, 22);
            this.fldANSDEFAULT.TabIndex = 13;
            // 
            // staANSDEFAULT
            // 
            this.staANSDEFAULT.AtomType = DalteRia.AtomType.AT_FIELDNAME;
            this.staANSDEFAULT.ControlType = DalteRia.CtlType.CT_LABEL;
            this.staANSDEFAULT.FieldName = "ANSDEFAULT";
            this.staANSDEFAULT.Location = new System.Drawing.Point(8, 242);
            this.staANSDEFAULT.Name = "staANSDEFAULT";
            this.staANSDEFAULT.Prefix = false;
            this.staANSDEFAULT.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.REQUIRED_ONCE_TEXT_FILLED;
            this.staANSDEFAULT.RowsetName = "SYSTQUESTTXT";
            this.staANSDEFAULT.Size = new System.Drawing.Size(140, 16);
            this.staANSDEFAULT.TabIndex = 12;
            this.staANSDEFAULT.TabStop = false;
            this.staANSDEFAULT.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // fldANSCHOICE
            // 
            this.fldANSCHOICE.BackColor = System.Drawing.SystemColors.Window;
            this.fldANSCHOICE.DropDownWidth = 500;
            this.fldANSCHOICE.FieldName = "ANSCHOICE";
            this.fldANSCHOICE.Location = new System.Drawing.Point(154, 210);
            this.fldANSCHOICE.Name = "fldANSCHOICE";
            this.fldANSCHOICE.RowsetName = "SYSTQUESTTXT";
            this.fldANSCHOICE.Size = new System.Drawing.Size(500, 22);
            this.fldANSCHOICE.TabIndex = 10;
            // 
            // fldCOLDESC2
            // 
            this.fldCOLDESC2.BackColor = System.Drawing.SystemColors.Window;
            this.fldCOLDESC2.DropDownWidth = 500;
            this.fldCOLDESC2.FieldName = "COLDESC2";
            this.fldCOLDESC2.Location = new System.Drawing.Point(154, 181);
            this.fldCOLDESC2.Name = "fldCOLDESC2";
            this.fldCOLDESC2.RowsetName = "SYSTQUESTTXT";
            this.fldCOLDESC2.Size = new System.Drawing.Size(500, 22);
            this.fldCOLDESC2.TabIndex = 8;
            // 
            // staCOLDESC2
            // 
            this.staCOLDESC2.AtomType = DalteRia.AtomType.AT_FIELDNAME;
            this.staCOLDESC2.ControlType = DalteRia.CtlType.CT_LABEL;
            this.staCOLDESC2.FieldName = "COLDESC2";
            this.staCOLDESC2.Location = new System.Drawing.Point(8, 184);
            this.staCOLDESC2.Name = "staCOLDESC2";
            this.staCOLDESC2.Prefix = false;
            this.staCOLDESC2.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.REQUIRED_ONCE_TEXT_FILLED;
            this.staCOLDESC2.RowsetName = "SYSTQUESTTXT";
            this.staCOLDESC2.Size = new System.Drawing.Size(140, 16);
            this.staCOLDESC2.TabIndex = 7;
            this.staCOLDESC2.TabStop = false;
            this.staCOLDESC2.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // fldCOLDESC1
            // 
            this.fldCOLDESC1.BackColor = System.Drawing.SystemColors.Window;
            this.fldCOLDESC1.DropDownWidth = 500;
            this.fldCOLDESC1.FieldName = "COLDESC1";
            this.fldCOLDESC1.Location = new System.Drawing.Point(154, 152);
            this.fldCOLDESC1.Name = "fldCOLDESC1";
            this.fldCOLDESC1.RowsetName = "SYSTQUESTTXT";
            this.fldCOLDESC1.Size = new System.Drawing.Size(500, 22);
            this.fldCOLDESC1.TabIndex = 6;
            // 
            // staCOLDESC1
            // 
            this.staCOLDESC1.AtomType = DalteRia.AtomType.AT_FIELDNAME;
            this.staCOLDESC1.ControlType = DalteRia.CtlType.CT_LABEL;
            this.staCOLDESC1.FieldName = "COLDESC1";
            this.staCOLDESC1.Location = new System.Drawing.Point(8, 155);
            this.staCOLDESC1.Name = "staCOLDESC1";
            this.staCOLDESC1.Prefix = false;
            this.staCOLDESC1.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.REQUIRED_ONCE_TEXT_FILLED;
            this.staCOLDESC1.RowsetName = "SYSTQUESTTXT";
            this.staCOLDESC1.Size = new System.Drawing.Size(140, 16);
            this.staCOLDESC1.TabIndex = 5;
            this.staCOLDESC1.TabStop = false;
            this.staCOLDESC1.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // fldQUDESC
            // 
            this.fldQUDESC.BackColor = System.Drawing.SystemColors.Window;
            this.fldQUDESC.DropDownWidth = 500;
            this.fldQUDESC.FieldName = "QUDESC";
            this.fldQUDESC.Location = new System.Drawing.Point(154, 123);
            this.fldQUDESC.Name = "fldQUDESC";
            this.fldQUDESC.RowsetName = "SYSTQUESTTXT";
            this.fldQUDESC.Size = new System.Drawing.Size(500, 22);
            this.fldQUDESC.TabIndex = 4;
            // 
            // staQUDESC
            // 
            this.staQUDESC.AtomType = DalteRia.AtomType.AT_FIELDNAME;
            this.staQUDESC.ControlType = DalteRia.CtlType.CT_LABEL;
            this.staQUDESC.FieldName = "QUDESC";
            this.staQUDESC.Location = new System.Drawing.Point(8, 126);
            this.staQUDESC.Name = "staQUDESC";
            this.staQUDESC.Prefix = false;
            this.staQUDESC.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.REQUIRED_ONCE_TEXT_FILLED;
            this.staQUDESC.RowsetName = "SYSTQUESTTXT";
            this.staQUDESC.Size = new System.Drawing.Size(140, 16);
            this.staQUDESC.TabIndex = 3;
            this.staQUDESC.TabStop = false;
            this.staQUDESC.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // staLANGUE
            // 
            this.staLANGUE.AtomType = DalteRia.AtomType.AT_FIELDNAME;
            this.staLANGUE.ControlType = DalteRia.CtlType.CT_LABEL;
            this.staLANGUE.FieldName = "DEFINEDLANGLIST";
            this.staLANGUE.Location = new System.Drawing.Point(8, 32);
            this.staLANGUE.Name = "staLANGUE";
            this.staLANGUE.Prefix = false;
            this.staLANGUE.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.REQUIRED_ONCE_TEXT_FILLED;
            this.staLANGUE.RowsetName = "SYSTQUEST";
            this.staLANGUE.Size = new System.Drawing.Size(78, 16);
            this.staLANGUE.TabIndex = 1;
            this.staLANGUE.TabStop = false;
            this.staLANGUE.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // tabPageNotes
            // 
            this.tabPageNotes.AutoScroll = true;
            this.tabPageNotes.Controls.Add(this.fldQUNOTES);
            this.tabPageNotes.ImageIndex = 1;
            this.tabPageNotes.Location = new System.Drawing.Point(4, 23);
            this.tabPageNotes.Name = "tabPageNotes";
            this.tabPageNotes.Size = new System.Drawing.Size(695, 524);
            this.tabPageNotes.TabIndex = 0;
            this.tabPageNotes.Text = "Notes";
            // 
            // fldQUNOTES
            // 
            this.fldQUNOTES.AutoHScroll = false;
            this.fldQUNOTES.AutoScroll = true;
            this.fldQUNOTES.AutoVScroll = true;
            this.fldQUNOTES.BackColor = System.Drawing.SystemColors.Window;
            this.fldQUNOTES.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fldQUNOTES.DropDownWidth = 863;
            this.fldQUNOTES.FieldName = "QUNOTES";
            this.fldQUNOTES.Location = new System.Drawing.Point(0, 0);
            this.fldQUNOTES.Multiline = true;
            this.fldQUNOTES.Name = "fldQUNOTES";
            this.fldQUNOTES.Padding = new System.Windows.Forms.Padding(1);
            this.fldQUNOTES.RowsetName = "SYSTQUEST";
            this.fldQUNOTES.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.fldQUNOTES.Size = new System.Drawing.Size(695, 524);
            this.fldQUNOTES.TabIndex = 15;
            // 
            // tabPageUDA
            // 
            this.tabPageUDA.ImageIndex = 3;
            this.tabPageUDA.Location = new System.Drawing.Point(4, 23);
            this.tabPageUDA.Name = "tabPageUDA";
            this.tabPageUDA.Size = new System.Drawing.Size(695, 524);
            this.tabPageUDA.TabIndex = 5;
            this.tabPageUDA.Text = "User Attributes";
            // 
            // tbField
            // 
            this.tbField.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.tbField.AutoSize = false;
            this.tbField.DropDownArrows = true;
            this.tbField.Location = new System.Drawing.Point(0, 0);
            this.tbField.Name = "tbField";
            this.tbField.RowsetTreeDefNodeHandler = null;
            this.tbField.ShowToolTips = true;
            this.tbField.Size = new System.Drawing.Size(703, 24);
            this.tbField.TabIndex = 0;
            this.tbField.TextAlign = System.Windows.Forms.ToolBarTextAlign.Right;
            this.tbField.ToolBarButtonSize = DalteRia.Framework.Window.RowsetTreeDefNodeToolbar.ToolBarSize.SIZE_16x16;
            // 
            // indicatorFldModNotes
            // 
            this.indicatorFldModNotes.BindedControl = this.tabPageNotes;
            this.indicatorFldModNotes.FieldFullName = new DalteRia.Toolkit.FldFullName("SYSTQUEST", "QUNOTES");
            // 
            // frmRepEditorChildField
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(703, 571);
            this.Name = "frmRepEditorChildField";
            this.Text = "";
            this.panelMain.ResumeLayout(false);
            this.tabField.ResumeLayout(false);
            this.tabPageDef.ResumeLayout(false);
            this.grpMask.ResumeLayout(false);
            this.grpSize.ResumeLayout(false);
            this.grpValue.ResumeLayout(false);
            this.tabPageLang.ResumeLayout(false);
            this.tabPageNotes.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		// Properties
		private string FieldName
		{
			// Upper-cased QUNAMECASE of the current field; CmdMoveTo passes it as the name of the
			// object to move.
			get { return m_field.rsField.FieldNameCase.ToUpper(); }
		}

		// override
		/// <summary>
		/// Must be called during FrmShown Event
		/// </summary> 
		public override void PostInitV()
		{
			// Merges this form's commands into the shared editor. Both commands go into the Tools
			// menu and the context menu, are registered as enabled in and out of update mode, and
			// are tied to their menu items by AddTrigger so a click on either item runs the same
			// handler.
			base.PostInitV();

			//Update and Complete mnuMain bar
			Bar				mnuMain = m_repEditor.MainBar.Bars["mnuMain"];
			// The File menu item is looked up but only the Tools item receives new entries.
			ButtonItem		miFile  =  (ButtonItem)mnuMain.Items["miFile"];
			ButtonItem		miTools =  (ButtonItem)mnuMain.Items["miTools"];
			
			// Menu texts come from the translator under the command keys, so each key needs a
			// "Text" entry in the form's text resources.
			ButtonItem		miFrmCmd_Gen	= new ButtonItem(CMD_GEN_FIELD, this.m_txtTranslator.GetItemText(CMD_GEN_FIELD, "Text"	));
			ButtonItem		miFrmCmd_Move	= new ButtonItem(CMD_MOVE_TO,   this.m_txtTranslator.GetItemText(CMD_MOVE_TO,	   "Text"	));
			
			// Starts a new group in the Tools menu, so the generator command is set apart from the
			// items before it.
			miFrmCmd_Gen.BeginGroup			=	true;

			miTools.SubItems.AddRange(new BaseItem[]
			{miFrmCmd_Gen, miFrmCmd_Move});

	
			//Update and Complete BaseContextMenu
			ContextMenu		mnuCtxt = m_repEditor.BaseContextMenu;
			MenuItem		miCtxt_Separator	= new MenuItem("-");
			// The context menu reuses the translated Tools menu texts, so both menus show the same
			// wording.
			MenuItem		miCtxt_Gen			= new MenuItem(miFrmCmd_Gen.Text);
			MenuItem		miCtxt_Move			= new MenuItem(miFrmCmd_Move.Text);

			// Context menu order is Move, a separator, then Generate.
			mnuCtxt.MenuItems.AddRange(new MenuItem[]
			{miCtxt_Move, miCtxt_Separator, miCtxt_Gen});

			//BaseCmdHolder
			m_repEditor.m_cmdHolder.AddCmd(CMD_GEN_FIELD ,new CmdHolder.OnCommand(CmdGenField) ,CmdHolder.CmdStateE.ENABLED_UPDATE_IN | CmdHolder.CmdStateE.ENABLED_UPDATE_OUT);
			m_repEditor.m_cmdHolder.AddCmd(CMD_MOVE_TO   ,new CmdHolder.OnCommand(CmdMoveTo)	,CmdHolder.CmdStateE.ENABLED_UPDATE_IN | CmdHolder.CmdStateE.ENABLED_UPDATE_OUT);
			m_repEditor.m_cmdHolder.AddTrigger(null ,CMD_GEN_FIELD ,miFrmCmd_Gen  ,miCtxt_Gen);
			m_repEditor.m_cmdHolder.AddTrigger(null ,CMD_MOVE_TO   ,miFrmCmd_Move ,miCtxt_Move);
		}

		/// <summary>
		/// This methode returns true if the user made no error on the primary key enter
		/// It must be implemented by child form that will ask the user for the primary key
		/// value
		/// </summary>  
		/// <param name="rs">The rowset which part of primary key will be enter by the user</param>  
		public override bool AskForPrimaryKeyB(Rowset rs)
		{
			// Shows the primary-key dialog as a modal child of the editor; only DialogResult.OK
			// counts as valid input, and the dialog is disposed on every path by the using block.
			bool bOk = false;
			using (frmRepEditorChildFieldPK frm = new frmRepEditorChildFieldPK(rs))
			{
				bOk = (frm.ShowDialog(m_repEditor) == DialogResult.OK);
			}
			return bOk;
		}

		public override void InitV()
		{
			base.InitV();
			// The main toolbar acts on the form's main rowset handler, while tbFieldLang keeps the
			// separate language handler set in the constructor.
			tbField.RowsetTreeDefNodeHandler = RowsetTreeDefFramework;
		}

		public override void AfterOpenV(OpenItemModeE eMode)
		{
			// System languages are loaded first because the copy case below adds one language line
			// per loaded language.
			ReadSystemLangv(false);

			RCField fld = null;

			switch(eMode)
			{
			// Copy mode: language lines are created from the system languages, the case-sensitive
			// name is taken back from the selection buffer, and the language toolbar is rebound to
			// the rowset that now holds the new lines.
			case OpenItemModeE.OPEN_MODE_COPY :
			{
				//special case where field rowset might contain 0 line but the
				//onscreen control are filled with the new field primarykey values
				//the primary key value must be restored into the rowset
				AddLangChildv();
				//restore field name
				FieldDef	fldNameCase = this.SelectionBufferRowset.RowsetDef.FieldDefs["QUNAMECASE"];
				// The name comes from the QUNAMECASE field of the selection buffer rowset, where
				// the user entered the new key.
				fldQUNAMECASE.FieldDef.Value	= fldNameCase.Value;
				// make sure we keep the handler
				tbFieldLang.RowsetTreeDefNodeHandler.Rowset	= null;
				// Assigning null first, then the language rowset, rebinds the toolbar handler to
				// the rowset holding the lines added above.
				tbFieldLang.RowsetTreeDefNodeHandler.Rowset = m_field.rsFieldLanguage;
				break;
			}
			// Create mode restores only the entered name; no language lines are added here.
			case OpenItemModeE.OPEN_MODE_CREATE :
			{
				//special case where field rowset might contain 0 line but the
				//onscreen control are filled with the new field primarykey values
				//the primary key value must be restored into the rowset
				//restore field name
				FieldDef	fldNameCase = this.SelectionBufferRowset.RowsetDef.FieldDefs["QUNAMECASE"];
				fldQUNAMECASE.FieldDef.Value	= fldNameCase.Value;
				break;
			}
			case OpenItemModeE.OPEN_MODE_NORMAL :
			{
				// Normal open: QUNAMECASE is kept in step with QUNAME through
				// SCUtil.EnsureCaseSensitiveName.
				fld = m_field.rsField;
				SCUtil.EnsureCaseSensitiveName(fld.fldQUNAMECASE, fld.fldQUNAME);
				break;
			}
			}

			//build the column list
			BuildColNameListv(false);

			// Fills the SQL command choices for the current system and section; see
			// BuildListOfSqlCmds.
			BuildListOfSqlCmds();

			// The language list is built only when the language handler has a rowset bound.
			if (tbFieldLang.RowsetTreeDefNodeHandler.Rowset != null)
			{
				m_langHandler.BuildLangList();
			}

			//onscreen control settings for field data type
			if (!(m_field.rsField.LineState == LineState.REP_LINE_DELETED))
			{
				// A deleted line keeps its current control state; for others the size, value and
				// mask controls follow the field type.
				OnFldTypeChangev();
			}

			LoadUsrDefAttrValuesv();

			//application system info
			SCUtil.EnableControl(!(m_field.rsField.LineCount == 0),staLinkHELP,staLinkAPPSYSTNAME,staLinkSECTFULLPATH,staLinkCOLNAME,btnEditor);
			// With no field line, the type-dependent fields are made unselectable; this runs after
			// OnFldTypeChangev so it overrides what that method set.
			if(m_field.rsField.LineCount == 0)
			{
				fldANSMAXVALUE.FieldDef.IsSelectable = false;
				fldANSMINVALUE.FieldDef.IsSelectable = false;
				fldANSNUMDEC.FieldDef.IsSelectable = false;
				fldOUTMASK.FieldDef.IsSelectable = false;
			}
			// The base class runs last, after every control and list above is ready.
			base.AfterOpenV(eMode);
		}
		#region security
		protected override void EnforceSecurity()
		{
			base.EnforceSecurity ();

			// The SQL command list can be chosen only when updates are allowed, a field line
			// exists, and the section compatibility level is not RASRDBVERSION.
			fldLISTSQLNAME.FieldDef.IsSelectable			=	RowsetTreeDefFramework.AllowUpdate != sdAllow.NO	&&
																m_field.rsField.LineCount != 0						&&
																this.StudioSecurity.GetSectionCompatbility(CurrentSystemName, CurrentSectFullPath) != sdProtec.CompatibilityLevelE.RASRDBVERSION;
		}

		protected override void SetReadOnlyState(bool bEnabled)
		{
			// Narrows the base read-only decision: an editor without a field line is treated as
			// read-only, and the resulting YES or NO is applied to update, insert and delete on
			// both the main and language handlers.
			base.SetReadOnlyState(bEnabled);

			//Check if child line is valid in addition to user rights
			bEnabled	=	bEnabled && m_field.rsField.LineCount != 0;

			DalteRia.Framework.Window.RowsetTreeDefNodeHandler			rowsetTreeDefFrameworkLang	= this.tbFieldLang.RowsetTreeDefNodeHandler;
			sdAllow			allow					= bEnabled	? sdAllow.YES	: sdAllow.NO;

			this.RowsetTreeDefFramework.AllowUpdate	=	this.RowsetTreeDefFramework.AllowUpdate	=	allow;
			rowsetTreeDefFrameworkLang.AllowUpdate	=	rowsetTreeDefFrameworkLang.AllowUpdate	=	allow;
			this.RowsetTreeDefFramework.AllowInsert	=	this.RowsetTreeDefFramework.AllowInsert	=	allow;
			rowsetTreeDefFrameworkLang.AllowInsert	=	rowsetTreeDefFrameworkLang.AllowInsert	=	allow;
			this.RowsetTreeDefFramework.AllowDelete	=	this.RowsetTreeDefFramework.AllowDelete	=	allow;
			rowsetTreeDefFrameworkLang.AllowDelete	=	rowsetTreeDefFrameworkLang.AllowDelete	=	allow;

			// The link labels and the choice editor button follow the same enabled state.
			SCUtil.EnableControl(bEnabled, staLinkHELP, staLinkAPPSYSTNAME, staLinkSECTFULLPATH, staLinkCOLNAME, btnEditor);
			// When editing is disabled, the field configuration is told to ignore both rowset
			// definitions (main and language).
			EditorFieldConfiguration.IgnoreRowsetDefs(!bEnabled, RowsetTreeDefFramework.RowsetTreeDefNode.RowsetDef, rowsetTreeDefFrameworkLang.RowsetTreeDefNode.RowsetDef);
		}

		#endregion

		#region IDocumentDirtyable
		/// <summary>
		///This method must be overriden
		/// </summary>
		public override bool IsDirtyB()
		{
			// The form is dirty if the base reports it, or otherwise if the user-attribute form
			// has unsaved changes; the attribute form is checked only when the base is clean.
			bool isDirty = base.IsDirtyB();
			if (!isDirty)
			{
				//1st check If child is dirty
				isDirty = m_frmUserDefAttr != null && m_frmUserDefAttr.IsDirty;
			}

			return isDirty;
		}
		#endregion
		/// <summary>
		/// This methode checks if the boolean field is only use within supported main repository rdbversion
		/// </summary>
		private bool EnsureVersionCompatibility()
		{
			// Only a BOOLEAN field type is checked. A section at RDBVERSION_4_0 passes silently;
			// at RASRDBVERSION an error is logged and false is returned; at any other level a
			// warning is logged but true is still returned, so the save goes on.
			bool isCompatible = true;
			if (!m_field.rsField.fldQUTYPE.IsNull() && m_field.rsField.fldQUTYPE.ValueAsInt == (int)FieldType.BOOLEAN)
			{
				sdProtec.CompatibilityLevelE sectVersion = this.StudioSecurity.GetSectionCompatbility(CurrentSystemName, CurrentSectFullPath);
				if (sectVersion != sdProtec.CompatibilityLevelE.RDBVERSION_4_0)
				{
					string txtError = m_app.GetAtomText("txtBoolWarning", AtomType.AT_WINDOW_TITLENAME);
					m_app.Errors.Add(0, (sectVersion == sdProtec.CompatibilityLevelE.RASRDBVERSION) ? ErrorLevel.EL_ERROR : ErrorLevel.EL_WARNING, 
						txtError, fldQUTYPE.FieldDef.Name, ObjType.OT_FIELD, fldQUTYPE.FieldDef);
					if (sectVersion == sdProtec.CompatibilityLevelE.RASRDBVERSION)
					{
						isCompatible = false;
					}
				}
			}
			return isCompatible;
		}

		/// <summary>
		/// This method is call before Off Screen Validation
		/// Usefull to force some value in child rowset that you want to validate
		/// </summary>
		public override bool BeforeSaveB()
		{
			// Runs after the base pre-save step succeeds. A deleted field must pass
			// ValidateBeforeDelete; a new field gets DISPFLG set to 0; other line states only have
			// the name kept in step.
			bool bOk = base.BeforeSaveB();
			if (bOk)
			{
				RCField	rcFld	=	m_field.rsField;

				//ensure that fldQUNAMECASE is at least the same value than fldQUNAME (if unchange)
				SCUtil.EnsureCaseSensitiveName(rcFld.fldQUNAMECASE, rcFld.fldQUNAME);

				switch(rcFld.LineState)
				{
				case LineState.REP_LINE_DELETED :	bOk = m_field.ValidateBeforeDelete();			break;
				case LineState.REP_LINE_NEW :		rcFld.fldDISPFLG.ValueAsInt = 0;	break;
				}
			}
			return bOk;
		}
		/// <summary>
		/// This method is called AFTER OffScreen validation
		/// </summary>
		public override bool AfterValidateB()
		{
			// control OffScreen Property for Field Rowset
			bool bOk = base.AfterValidateB();
			// Checks run in order and stop at the first failure: field rules, then user
			// attributes, then boolean compatibility. Only a failed field rule moves the focus, to
			// the field it reports.
			if (bOk)
			{
				bOk = m_field.ValidateBeforeSave();
				if (bOk)
				{
					bOk = m_frmUserDefAttr.IsValidB();
					if (bOk)
					{
						bOk = this.EnsureVersionCompatibility();
					}
				}
				else
				{
					if (m_field.ErrValidationInfos.ErrorField != null)
					{
						SelectField(m_field.ErrValidationInfos.ErrorField);
					}
				}
			}
			return bOk;
		}

		/// <summary>
		/// This method is called after child rowset as been saved
		/// This reset the user defined attribute dirty attribute
		/// </summary>
		public override bool AfterSaveB()
		{
			// The attribute form is marked clean before the base runs, so IsDirtyB reports clean
			// after a successful save.
			m_frmUserDefAttr.IsDirty = false;
			return base.AfterSaveB();
		}

		#region usrdef attributes
		/// <summary>
		/// Reloads the user-attribute form for the current field from ATTRSVAL, scoped by system
		/// and section; OnFieldAttrChanged writes edits back the other way.
		/// </summary>
		private void LoadUsrDefAttrValuesv()
		{
			// force a reload of uda attribute for current field
			FieldDef fld = this.RowsetTree.RootRowset.RowsetDef.FieldDefs["ATTRSVAL"];
			this.m_frmUserDefAttr.SelectItemV(fld.Value, this.fldAPPSYSTNAME.FieldDef.Value, this.fldSECTFULLPATH.FieldDef.Value, frmUserDefAttr.AttrCategoryE.EC_FIELD);
		}
		#endregion
		#region fld layout
		// override base class method
		/// <summary>
		/// This methode set control that are specific to a field rowset.
		/// It manages the sdFld custom events.
		/// Mainly it calls rowset validation and change functions.
		/// </summary>
		/// <param name="e">The sdFldEvent argument that contain the rowset source of control</param>
		protected override void OnFldAfterValidAns(object sender, FieldEventArgs e)
		{
			// Only fields of the SYSTQUEST rowset are checked here; the language rowset fields
			// pass through unchanged.
			if (e.FieldDef.RowsetDef.Name == "SYSTQUEST")
			{
				if ((e.FieldDef == fldANSMAXCHR.FieldDef) || (e.FieldDef == fldANSMINCHR.FieldDef))
				{
					string txtError;
					string strMax = fldANSMAXCHR.FieldDef.Value;
					string strMin = fldANSMINCHR.FieldDef.Value;
					// The min/max character check runs only when both values are filled. Example:
					// min 10 and max 5 gives 5 < 10, so an error is logged, the focus goes to the
					// max field and processing of the event stops.
					if ((strMax != "" && strMax != null) && (strMin != "" && strMin != null))
					{
						int iMax = SCUtil.ConvertToInt(strMax);
						int iMin = SCUtil.ConvertToInt(strMin);			
						if (iMax < iMin)
						{
							txtError = m_app.GetAtomText("MAX_LESS_THAN_MIN", AtomType.AT_ERROR);
							m_app.Errors.Add(0, ErrorLevel.EL_ERROR, txtError, fldANSMAXCHR.Name, ObjType.OT_FIELD, fldANSMAXCHR.FieldDef);
							SelectField(fldANSMAXCHR.FieldDef);
							e.EventState = EventState.REP_EVENTSTATE_STOP_PROCESSING;
						}
					}
				}
				else if (e.FieldDef.Name == "QUTYPE")
				{
					if (!ValidateFldTypeb())
					{
						e.EventState = EventState.REP_EVENTSTATE_STOP_PROCESSING;
					}
					else if (!this.ValidateCtlTypeb())
					{
						e.EventState = EventState.REP_EVENTSTATE_STOP_PROCESSING;
					}
				}
				else if (e.FieldDef.Name == "CTLTYPE")
				{
					if (!this.ValidateCtlTypeb())
					{
						e.EventState = EventState.REP_EVENTSTATE_STOP_PROCESSING;
					}
				}
			}
		}

		/// <summary>
		/// This methode set control that are specific to a field rowset.
		/// It manages the sdFld custom events.
		/// Mainly it calls rowset validation and change functions.
		/// </summary>
		/// <param name="e">The sdFldEvent argument that contain the rowset source of control</param>
		protected override void OnFldChange(object sender, FieldGenEventArgs e)
		{
			// Acts only on changes to fields of this editor's own tree, when the root rowset has a
			// current line that is not deleted and the event is an actual change.
			if ((RowsetTree != null) && (e.FieldDef.RowsetDef.ActiveRowset != null) && (e.FieldDef.RowsetDef.ActiveRowset.RowsetTree == RowsetTree)
				&& (RowsetTree.RootRowset.CurrentLine >= 0) && (RowsetTree.RootRowset.LineState != LineState.REP_LINE_DELETED)
				&& (e.FldEvent == FldEvent.REP_ON_CHANGE))
			{
				if (e.FieldDef.Name == "QUTYPE")
				{
					OnFldTypeChangev();	
				}
			}
		}

		/// <summary>
		/// Opens the editor matching the clicked link.
		/// </summary>
		private void OnLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Opens the editor that matches the clicked link, keyed on the label's field name, and
			// refreshes data that the dialog may have changed.
			FldLinkLabel flkLink = sender as FldLinkLabel;
			if (flkLink != null)
			{
				switch (flkLink.FieldName)
				{
					case "APPSYSTNAME":
					frmSingleRepEditor.ShowSystemDialog(m_repEditor, m_repEditor, this.fldAPPSYSTNAME.FieldDef.Value);
					// The system dialog may change the system languages, so they are read again
					// even if the system name is the same.
					ReadSystemLangv(true);
					break;
					case "SECTFULLPATH":
					frmSingleRepEditor.ShowSectionDialog(m_repEditor, m_repEditor, this.fldAPPSYSTNAME.FieldDef.Value, this.fldSECTFULLPATH.FieldDef.Value);
					break;
					case "COLNAME":
					frmSingleRepEditor.ShowColumnDialog(m_repEditor, m_repEditor, this.fldAPPSYSTNAME.FieldDef.Value, this.fldSECTFULLPATH.FieldDef.Value, this.fldCOLNAME.FieldDef.Value);
					// The column dialog may change the columns, so the choice list is rebuilt even
					// if system and section are unchanged.
					BuildColNameListv(true);
					break;
					case "QUHELP":
					// The help link opens the memo editor on the QUHELP field of the language
					// rowset.
					FieldDef fld = this.m_app.FieldDef(this.staLinkHELP.RowsetName, this.staLinkHELP.FieldName);
					fld.PopupMemoEditor();
					break;
				}
			}
		}
		/// <summary>
		/// Sert a ajouter une row de langue suivant la langue de systq
		/// </summary>
		private void AddLangChildv()
		{
			// Uses the first child rowset of the root and appends to it. Example: with three
			// system languages, three blank lines are added, each given one language code and the
			// field's QUNAME as its QUDESC, and the first line is then selected.
			Rowset	rs = RowsetTree.RootRowset.ChildRowsets[0];
			
			int		i;
			// The name is read once from the root rowset and copied into each new language line.
			string strQuNot = this.RowsetTree.RootRowset.RowsetDef.FieldDefs["QUNAME"].Value;

			// With an empty language list no lines are added and the selection is left as it was.
			for (i = 0; i < m_lstSystemLang.Count; i++)
			{
				rs.AddBlankLine(true);
				rs.SelectLine(rs.LineCount - 1);
				rs.RowsetDef.FieldDefs["LANGUE"].Value = this.m_lstSystemLang.GetCode(i);
				rs.RowsetDef.FieldDefs["QUDESC"].Value = strQuNot;
			}

			if (rs.LineCount > 0)
			{
				rs.SelectLine(0);
			}
		}

		private void OnFldTypeChangev()
		{
			// All flags start true, so when no type is set every size, value and mask field stays
			// selectable.
			bool bNewFldLenght = true;
			bool bMinValue = true;
			bool bMaxValue = true;
			bool bMask = true;
			bool bReadOnly = RowsetTreeDefFramework.AllowUpdate == sdAllow.NO;

			if (!this.fldQUTYPE.FieldDef.IsNull)
			{
				FieldType	eFldType = (FieldType)SCUtil.ConvertToInt(this.fldQUTYPE.FieldDef.Value);
				// Min and max values are allowed only for types whose enum integer value is at
				// most 5; for example a type with value 7 makes both unselectable.
				bMaxValue		= (int)eFldType <= 5;
				bMinValue		= bMaxValue;
				// Decimal places apply only to DECIMAL_WITH_SIGN, DOUBLE and DECIMAL.
				bNewFldLenght	= ((eFldType == FieldType.DECIMAL_WITH_SIGN)	||
					(eFldType == FieldType.DOUBLE)			||
					(eFldType == FieldType.DECIMAL));
				bMask			= ((eFldType == FieldType.DECIMAL_WITH_SIGN)	||
					(eFldType == FieldType.INTEGER)			||
					(eFldType == FieldType.DOUBLE)			||
					(eFldType == FieldType.REAL)			||
					(eFldType == FieldType.DECIMAL));
				// Only a new line switching to BOOLEAN gets the default boolean choices, so
				// existing choices of a saved field are not overwritten.
				if (eFldType == (FieldType.BOOLEAN) && this.m_field.rsField.LineState == LineState.REP_LINE_NEW)
				{
					this.m_field.SetDefaultBooleanChoices();
				}

				// NUMERIC fields prompt for an input mask; every other type prompts for a regular
				// expression.
				fldINPMASK.FieldDef.Prompt		= (eFldType == FieldType.NUMERIC) ? 
					this.m_app.GetAtomText("txtInputMask", AtomType.AT_WINDOW_TITLENAME) : 
					this.m_app.GetAtomText("txtRegularExpression", AtomType.AT_WINDOW_TITLENAME);
			}
			// In read-only mode selectability is left as it is, so this method only changes what
			// can be edited when editing is allowed.
			if (!bReadOnly)
			{
				fldANSMAXVALUE.FieldDef.IsSelectable		= bMaxValue;
				fldANSMINVALUE.FieldDef.IsSelectable		= bMinValue;
				fldANSNUMDEC.FieldDef.IsSelectable			= bNewFldLenght;
				fldOUTMASK.FieldDef.IsSelectable			= bMask;
				
				RowsetTreeDefFramework.SetOriginalFieldProtection("ANSMAXVALUE");
				RowsetTreeDefFramework.SetOriginalFieldProtection("ANSMINVALUE");
				RowsetTreeDefFramework.SetOriginalFieldProtection("ANSNUMDEC");
				RowsetTreeDefFramework.SetOriginalFieldProtection("OUTMASK");
			}
		}

		/// <summary>
		/// Called when the name of column for the selected system section has changed
		/// This will change the field type and the max chra, mina char and decimal field accordingly
		/// </summary>
		private void OnColNameChangev()
		{
			// Called when a new column is chosen: the column's type, size and decimals are read
			// from the root rowset and turned into default type, min/max characters and decimal
			// places for the field.
			FieldDef	ansmaxchrFD	= this.RowsetTree.RootRowset.RowsetDef.FieldDefs["COLMAXSIZE"];
			FieldDef	ansnumdecFD	= this.RowsetTree.RootRowset.RowsetDef.FieldDefs["COLNUMDEC"];
			FieldDef	coltypeFD	= this.RowsetTree.RootRowset.RowsetDef.FieldDefs["COLTYPE"];

			// The column field is validated before the column attributes below are read, so they
			// belong to the newly chosen column.
			fldCOLNAME.FieldDef.Validate();

			// No column: the column attributes are cleared and the field's own type and sizes are
			// left unchanged.
			if (fldCOLNAME.FieldDef.Value == string.Empty)
			{
				coltypeFD.SetValue(string.Empty, false, SetFieldOpt.REP_SETFIELD_READ_DB);
				ansmaxchrFD.SetValue(string.Empty, false, SetFieldOpt.REP_SETFIELD_READ_DB);
				ansnumdecFD.SetValue(string.Empty, false, SetFieldOpt.REP_SETFIELD_READ_DB);
			}
			else 
			{
				switch ((RepColumn.ColTypeE)SCUtil.ConvertToInt(coltypeFD.Value))
				{
					// String columns set type TEXT and clear the decimals, but leave the min/max
					// characters unchanged.
					case RepColumn.ColTypeE.CT_VAR_STRING:
					case RepColumn.ColTypeE.CT_FIX_STRING:
					{
						fldQUTYPE.FieldDef.SetValue(((int)FieldType.TEXT).ToString(), false, SetFieldOpt.REP_SETFIELD_READ_DB);

						fldANSNUMDEC.FieldDef.SetValue(string.Empty, false, SetFieldOpt.REP_SETFIELD_READ_DB);
						break;
					}
					case RepColumn.ColTypeE.CT_DATE_TIME:
					{
						fldQUTYPE.FieldDef.SetValue(((int)FieldType.DATETIME).ToString(), false, SetFieldOpt.REP_SETFIELD_READ_DB);

						fldANSMINCHR.FieldDef.SetValue("19", false, SetFieldOpt.REP_SETFIELD_READ_DB);
						fldANSMAXCHR.FieldDef.SetValue("19", false, SetFieldOpt.REP_SETFIELD_READ_DB);
						fldANSNUMDEC.FieldDef.SetValue(string.Empty, false, SetFieldOpt.REP_SETFIELD_READ_DB);
						break;
					}
					// Example: a decimal column with 0 decimals and size 9 gives INTEGER, max 9
					// characters and 0 decimals; with 2 decimals it gives DOUBLE, max 9 and 2
					// decimals. The min characters are cleared in both cases.
					case RepColumn.ColTypeE.CT_DECIMAL:
					{
						if ((int)SCUtil.ConvertToInt(ansnumdecFD.Value) == 0)
						{
							fldQUTYPE.FieldDef.SetValue(((int)FieldType.INTEGER).ToString(), false, SetFieldOpt.REP_SETFIELD_READ_DB);

							fldANSMINCHR.FieldDef.SetValue("", false, SetFieldOpt.REP_SETFIELD_READ_DB);
							fldANSMAXCHR.FieldDef.SetValue(ansmaxchrFD.Value, false, SetFieldOpt.REP_SETFIELD_READ_DB);
							fldANSNUMDEC.FieldDef.SetValue("0", false, SetFieldOpt.REP_SETFIELD_READ_DB);
						}
						else
						{
							fldQUTYPE.FieldDef.SetValue(((int)FieldType.DOUBLE).ToString(), false, SetFieldOpt.REP_SETFIELD_READ_DB);

							fldANSMINCHR.FieldDef.SetValue("", false, SetFieldOpt.REP_SETFIELD_READ_DB);
							fldANSMAXCHR.FieldDef.SetValue(ansmaxchrFD.Value, false, SetFieldOpt.REP_SETFIELD_READ_DB);
							fldANSNUMDEC.FieldDef.SetValue(ansnumdecFD.Value, false, SetFieldOpt.REP_SETFIELD_READ_DB);
						}
						break;
					}
					// Object columns: size 240 or less gives XMLTABLE and larger gives BLOB; for
					// example size 4000 gives BLOB. The max characters take the column size and
					// the min characters are not changed.
					case RepColumn.ColTypeE.CT_OBJECT:
					{
						fldANSMAXCHR.FieldDef.SetValue(ansmaxchrFD.Value, false, SetFieldOpt.REP_SETFIELD_READ_DB);
						fldANSNUMDEC.FieldDef.SetValue(string.Empty, false, SetFieldOpt.REP_SETFIELD_READ_DB);
						if (SCUtil.ConvertToInt(ansmaxchrFD.Value) <= 240)
						{
							fldQUTYPE.FieldDef.SetValue(((int)FieldType.XMLTABLE).ToString(), false, SetFieldOpt.REP_SETFIELD_READ_DB);
						}
						else
						{
							fldQUTYPE.FieldDef.SetValue(((int)FieldType.BLOB).ToString(), false, SetFieldOpt.REP_SETFIELD_READ_DB);
						}
						break;
					}
					case RepColumn.ColTypeE.CT_INTEGER_16:
					{
						fldQUTYPE.FieldDef.SetValue(((int)FieldType.INTEGER).ToString(), false, SetFieldOpt.REP_SETFIELD_READ_DB);

						fldANSMINCHR.FieldDef.SetValue("", false, SetFieldOpt.REP_SETFIELD_READ_DB);
						fldANSMAXCHR.FieldDef.SetValue("6", false, SetFieldOpt.REP_SETFIELD_READ_DB);
						fldANSNUMDEC.FieldDef.SetValue(string.Empty, false, SetFieldOpt.REP_SETFIELD_READ_DB);
						break;
					}
					case RepColumn.ColTypeE.CT_INTEGER_32:
					{
						fldQUTYPE.FieldDef.SetValue(((int)FieldType.INTEGER).ToString(), false, SetFieldOpt.REP_SETFIELD_READ_DB);

						fldANSMINCHR.FieldDef.SetValue("", false, SetFieldOpt.REP_SETFIELD_READ_DB);
						fldANSMAXCHR.FieldDef.SetValue("9", false, SetFieldOpt.REP_SETFIELD_READ_DB);
						fldANSNUMDEC.FieldDef.SetValue(string.Empty, false, SetFieldOpt.REP_SETFIELD_READ_DB);
						break;
					}
					// Float columns get fixed defaults of 10 characters and 2 decimals; the min
					// characters are not changed.
					case RepColumn.ColTypeE.CT_FLOAT:
					{
						fldQUTYPE.FieldDef.SetValue(((int)FieldType.DOUBLE).ToString(), false, SetFieldOpt.REP_SETFIELD_READ_DB);

						fldANSMAXCHR.FieldDef.SetValue("10", false, SetFieldOpt.REP_SETFIELD_READ_DB);
						fldANSNUMDEC.FieldDef.SetValue("2", false, SetFieldOpt.REP_SETFIELD_READ_DB);
						break;
					}
					case RepColumn.ColTypeE.CT_TIME:
					{
						fldQUTYPE.FieldDef.SetValue(((int)FieldType.TIME).ToString(), false, SetFieldOpt.REP_SETFIELD_READ_DB);

						fldANSMINCHR.FieldDef.SetValue("8", false, SetFieldOpt.REP_SETFIELD_READ_DB);
						fldANSMAXCHR.FieldDef.SetValue("8", false, SetFieldOpt.REP_SETFIELD_READ_DB);
						fldANSNUMDEC.FieldDef.SetValue(string.Empty, false, SetFieldOpt.REP_SETFIELD_READ_DB);
						break;
					}
					case RepColumn.ColTypeE.CT_DATE:
					{
						fldQUTYPE.FieldDef.SetValue(((int)FieldType.DATE).ToString(), false, SetFieldOpt.REP_SETFIELD_READ_DB);

						fldANSMINCHR.FieldDef.SetValue("10", false, SetFieldOpt.REP_SETFIELD_READ_DB);
						fldANSMAXCHR.FieldDef.SetValue("10", false, SetFieldOpt.REP_SETFIELD_READ_DB);
						fldANSNUMDEC.FieldDef.SetValue(string.Empty, false, SetFieldOpt.REP_SETFIELD_READ_DB);
						break;
					}
					case RepColumn.ColTypeE.CT_BOOL:
					{
						fldQUTYPE.FieldDef.SetValue(((int)FieldType.BOOLEAN).ToString(), false, SetFieldOpt.REP_SETFIELD_READ_DB);

						fldANSMINCHR.FieldDef.SetValue("1", false, SetFieldOpt.REP_SETFIELD_READ_DB);
						fldANSMAXCHR.FieldDef.SetValue("1", false, SetFieldOpt.REP_SETFIELD_READ_DB);
						fldANSNUMDEC.FieldDef.SetValue(string.Empty, false, SetFieldOpt.REP_SETFIELD_READ_DB);
						break;
					}
				}
			}
		}

		/// <summary>
		/// The check is skipped, and passes, when either the field type or the control type is
		/// empty; on failure the focus moves to the control type field.
		/// </summary>
		private bool ValidateCtlTypeb()
		{
			bool bOk = true;
			if (!fldQUTYPE.FieldDef.IsNull && !fldCTLTYPE.FieldDef.IsNull)
			{
				bOk = ValidateCtlTypeB(this.fldCTLTYPE.FieldDef, (FieldType)System.Convert.ToInt32(this.fldQUTYPE.FieldDef.Value));
				if (!bOk)
				{
					SelectField(this.fldCTLTYPE.FieldDef);
				}
			}
			return bOk;
		}

		/// <summary>
		/// Checks that the chosen field type fits the bound column type, and passes when there is
		/// no column or no field type. Column types missing from the switch accept any field type.
		/// </summary>
		private bool ValidateFldTypeb()
		{
			bool bOk = true;
			if (!this.m_field.rsField.fldCOLNAME.IsNull())
			{
				FieldDef fdColType = this.RowsetTree.RootRowset.RowsetDef.FieldDefs["COLTYPE"];
				RepColumn.ColTypeE Coltype = (RepColumn.ColTypeE)SCUtil.ConvertToInt(fdColType.Value);
				if (fldQUTYPE.FieldDef.Value != string.Empty)
				{
					FieldType eQuType = (FieldType)SCUtil.ConvertToInt(this.fldQUTYPE.FieldDef.Value);
					switch (Coltype)
					{
						case RepColumn.ColTypeE.CT_VAR_STRING:
						case RepColumn.ColTypeE.CT_FIX_STRING:
						{
							bOk = ((eQuType == FieldType.TEXT) || (eQuType == FieldType.NUMERIC_WITH_SIGN) || (eQuType == FieldType.UPPERCASE_TEXT)
							|| (eQuType == FieldType.NUMERIC) || (eQuType == FieldType.BLOB) || (eQuType == FieldType.CHAR) || (eQuType == FieldType.NOTE));
							break;
						}
						case RepColumn.ColTypeE.CT_DATE_TIME:
						{
							// Date-time columns accept DATETIME, DATE or TIME, whereas pure date
							// and time columns below accept only their own type.
							bOk = ((eQuType == FieldType.DATETIME) || (eQuType == FieldType.DATE) || (eQuType == FieldType.TIME));
							break;
						}
						case RepColumn.ColTypeE.CT_DECIMAL:
						case RepColumn.ColTypeE.CT_INTEGER_16:
						case RepColumn.ColTypeE.CT_INTEGER_32:
						case RepColumn.ColTypeE.CT_FLOAT:
						{
							bOk = ((eQuType == FieldType.INTEGER) || (eQuType == FieldType.DOUBLE) || (eQuType == FieldType.REAL)
							|| (eQuType == FieldType.DECIMAL) || (eQuType == FieldType.DECIMAL_WITH_SIGN) || (eQuType == FieldType.LONG)
							|| (eQuType == FieldType.TEXT) || (eQuType == FieldType.NUMERIC_WITH_SIGN) || (eQuType == FieldType.NUMERIC) || (eQuType == FieldType.BYTE));
							break;
						}
						case RepColumn.ColTypeE.CT_OBJECT:
						{
							bOk = ((eQuType == FieldType.BLOB) || (eQuType == FieldType.XMLTABLE));
							break;
						}
						case RepColumn.ColTypeE.CT_DATE:
						{
							bOk = (eQuType == FieldType.DATE);
							break;
						}
						case RepColumn.ColTypeE.CT_TIME:
						{
							bOk = (eQuType == FieldType.TIME);
							break;
						}
						case RepColumn.ColTypeE.CT_BOOL:
						{
							bOk = (eQuType == FieldType.BOOLEAN);
							break;
						}
					}
					// On failure an error is logged against QUTYPE and it gets the focus. On
					// success, INTEGER and REAL clear only the decimals, while types other than
					// DOUBLE, DECIMAL and DECIMAL_WITH_SIGN also clear the min and max values.
					if (!bOk)
					{
						string txtError = this.m_app.GetAtomText("TYPEINC", AtomType.AT_ERROR);
						m_app.Errors.Add(0, ErrorLevel.EL_ERROR, txtError, fldQUTYPE.FieldDef.Name, ObjType.OT_FIELD, fldQUTYPE.FieldDef);
						SelectField(fldQUTYPE.FieldDef);
					}
					else if (eQuType == FieldType.INTEGER || eQuType == FieldType.REAL)
					{
						//Clear numdec when float or int
						fldANSNUMDEC.FieldDef.Value = string.Empty;
					}
					else if (eQuType != FieldType.DOUBLE && eQuType != FieldType.DECIMAL && 
						eQuType != FieldType.DECIMAL_WITH_SIGN)
					{
						//Clear numdec when not float and not decimal
						fldANSNUMDEC.FieldDef.SetValue(string.Empty, false, SetFieldOpt.REP_SETFIELD_READ_DB);
						fldANSMINVALUE.FieldDef.SetValue(string.Empty, false, SetFieldOpt.REP_SETFIELD_READ_DB);
						fldANSMAXVALUE.FieldDef.SetValue(string.Empty, false, SetFieldOpt.REP_SETFIELD_READ_DB);
					}
					//force re-validation
					fldANSMAXCHR.FieldDef.IsValid = false;
				}
			}
			
			return bOk;
		}

		/// <summary>
		/// Called when the database changed to build the list of column from the database 
		/// </summary>
		private void BuildColNameListv(bool bForce)
		{
			// Fills the COLNAME choices with the columns of the current section and of its
			// ancestor sections. The query runs only when forced or when system or section differ
			// from the cached pair, and the cache is updated in both branches.
			string	strSqlClause = string.Empty;
			string	strTemp = string.Empty;

			//build the column name choice list from the database if the system name or the table name
			//have been changed
			if (bForce || m_strColSectFullPath != this.fldSECTFULLPATH.FieldDef.Value  || m_strColSystName != this.fldAPPSYSTNAME.FieldDef.Value)
			{
				//query the column list from the user comment table
				if (!this.fldSECTFULLPATH.FieldDef.IsNull)
				{
					ChoiceList sections = m_app.CreateChoiceList(ChoiceType.CT_DB_FIELD);
					SCUtil.BuildAncestorSectionListv(this.fldSECTFULLPATH.FieldDef.Value, sections);
					// Builds an OR chain with single quotes doubled. Example: sections S1 and S2
					// give " SECTFULLPATH = 'S1' OR SECTFULLPATH = 'S2'", and a path O'X becomes
					// 'O''X'.
					for (int i = 0; i < sections.Count; i++)
					{
						if (strSqlClause != string.Empty)
							strSqlClause += " OR";

						strSqlClause = strSqlClause + " SECTFULLPATH = '" + sections.GetCode(i).Trim().Replace("'", "''") + "'";
					}
					strTemp = m_app.GetAtomText ("READ_UPSTREAM_COL_LST", AtomType.AT_COMMAND);

					string strSystName = this.fldAPPSYSTNAME.FieldDef.Value;
					if (strSystName != null)
					{
						strSystName = strSystName.Replace("'", "''");
					}
					// The command template takes the quoted system name and the section clause as
					// its two arguments.
					strTemp = m_app.Tool.FormatMessage(strTemp, new object[] { strSystName, strSqlClause });

					this.fldCOLNAME.FieldDef.ChoiceList.BuildFromDb(m_app.DataConnection, strTemp, SqlOptimization.BLD_FLOCK);
				}
				else
				{
					//Reset choice list
					this.fldCOLNAME.FieldDef.ChoiceList.List = "";
				}
				m_strColSectFullPath = this.fldSECTFULLPATH.FieldDef.Value;
				m_strColSystName = this.fldAPPSYSTNAME.FieldDef.Value;
			}
		}

		/// <summary>
		/// Builds the LISTSQLNAME choices from a template filled with the system/section WHERE
		/// part; when that part is null or empty no query runs and the existing choices stay as
		/// they are.
		/// </summary>
		private void BuildListOfSqlCmds()
		{
			string whereString = SCUtil.BuildSectWherePartStr(m_app, this.fldAPPSYSTNAME.FieldDef.Value, 
				this.fldSECTFULLPATH.FieldDef.Value);

			if (whereString != null && whereString != string.Empty)
			{

				string strSQL = m_app.GetAtomText("ChoiceSqlCmdInSection", AtomType.AT_COMMAND);
				strSQL = string.Format(strSQL, whereString);
				this.fldLISTSQLNAME.FieldDef.ChoiceList.BuildFromDb(strSQL);
			}
		}
		#endregion
		#region file layout
		/// <summary>
		/// Moves the focus to a field's control after an error: the definition fields CTLTYPE,
		/// ANSMAXCHR and QUTYPE switch to the definition tab, the language fields to the language
		/// tab, and other names leave the tab unchanged. The control is then searched for in
		/// panelMain and selected if found.
		/// </summary>
		private void SelectField(FieldDef fld)
		{
			switch (fld.Name)
			{
				case "CTLTYPE":
				case "ANSMAXCHR":
				case "QUTYPE":
					this.tabField.SelectedIndex = DEF_TAB_IDX;
					break;
				case "ANSCHOICE":
				case "ANSDEFAULT":
				case "LANGUE":
					this.tabField.SelectedIndex = LANG_TAB_IDX;
					break;
			}
			Control ctl = FindRepFieldControl(this.panelMain.Controls, fld);
			if (ctl != null)
			{
				ctl.Select();
			}
		}

		#endregion
		#region File commands
		private void CmdGenField()
		{
			try
			{
				// Three field events are disabled while the generator runs; the finally block
				// turns them on again even if the dialog throws.
				m_app.SetEventState(EventMode.EV_DISABLED, false, Event.FIELD_CTLTYPE_CNG, Event.FIELD_DISPLEN_CNG, Event.FIELD_COL_CHG);

				using (frmFieldGenerator frm = new frmFieldGenerator(this.m_app,this.m_repEditor))
				{
					frm.ShowDialog(m_repEditor);
				}
			}
			finally
			{
				m_app.SetEventState(EventMode.EV_DISABLED ,true ,Event.FIELD_CTLTYPE_CNG ,Event.FIELD_DISPLEN_CNG ,Event.FIELD_COL_CHG);
			}

			// After generation the root rowset is selected again and the whole editor is
			// refreshed, because the generator may have changed the language, values and choices.
			if (this.RowsetTree != null)
			{
				this.RowsetTree.RootRowset.Select(true);
			}
			//This is usefull to refresh the following controls
			//	1) Language
			//	2) fields values
			//	3) Choices
		    m_repEditor.FormRefresh();
		}

		private void CmdMoveTo()
		{
			// Moving needs saved data: with unsaved changes in the main handler only a message
			// asking to save first is shown.
			if (!RowsetTreeDefFramework.IsDirtyB())
			{
				using (frmMoveTo frm = new frmMoveTo(m_app,SCUtil.ComponentTypeE.CT_Field, FieldName, this.fldAPPSYSTNAME.FieldDef.Value, this.fldSECTFULLPATH.FieldDef.Value, this.StudioSecurity, this.RepositoryEditor.ConfigHelper))
				{
					if (frm.ShowDialog() == DialogResult.OK)
					{
						// The editor is refreshed only when the move dialog closes with OK.
						m_repEditor.FormRefresh();
					}
				}
			}
			else
			{
				MessageBox.Show(
				m_app.GetAtomText("txtSaveBeforeMoveObject", AtomType.AT_WINDOW_TITLENAME), 
				m_app.GetAtomText("txtPrgTitle", AtomType.AT_WINDOW_TITLENAME));
			}
		}

		protected override void CmdCopyFrom()
		{
			// The copy-from window is modeless and owned by the repository editor, so it stays
			// above the editor and closes with it.
			this.CopyFromForm = new frmRepEditorCopyFromField(m_app,this);
			this.m_repEditor.AddOwnedForm(this.CopyFromForm);
			this.CopyFromForm.Show();
		}
		#endregion
		#region Events

		private void OnColNameSelectedIndexChanged(object sender, EventArgs e)
		{
			//This is usefull to refresh the following control
			//1) field name
			//2) field type, size, masks
			OnColNameChangev();
		}

		/// <summary>
		/// Reads the system languages when forced, or when the system name is non-empty and differs
		/// from the last one read; since &amp;&amp; binds tighter than ||, bForce alone is enough.
		/// A failed read leaves the cache unchanged, so the next call tries again.
		/// </summary>
		private void ReadSystemLangv(bool bForce)
		{
			FieldDef	fldSys	= this.fldAPPSYSTNAME.FieldDef;
			if (bForce || m_strLangSystemName != fldSys.Value && fldSys.Value != "")
			{
				//read the language file if the system name has changed
				if (SCUtil.GetSystemLang(fldSys.Value, m_lstSystemLang))
				{
					m_strLangSystemName = fldSys.Value;
				}
			}
		}

		/// <summary>
		/// Set the new last modif date on field and system
		/// </summary>
		public override bool ModChgLastModifDateB()
		{
			// The system-level date update runs only when the base reported a change; its result
			// then becomes the return value.
			bool bModifBitChanged = base.ModChgLastModifDateB();
			if (bModifBitChanged)
			{
				bModifBitChanged = this.ModChgLastModifDateEx(
										this.fldAPPSYSTNAME.FieldDef.Value,
										"GETMODULEUSINGFIELD");
			}
			return bModifBitChanged;
		}

		protected override void OnBeforeExecuteCmd(object sender, DalteRia.Framework.Window.RowsetTreeDefNodeHandler.ExecuteCmdEventArgs e)
		{
			base.OnBeforeExecuteCmd (sender, e);
			if (!e.Cancel)
			{
				switch(e.Cmd)
				{
				case sdToolbarCmd.CMD_ADD_ENTRY:
				case sdToolbarCmd.CMD_DEL_ENTRY:
				case sdToolbarCmd.CMD_DUP_ENTRY:
				{
					// Add, delete and duplicate are cancelled while the language list field has
					// the focus, so they act only on the other fields.
					e.Cancel = (m_app.ActiveFieldDef == fldLANGLIST.FieldDef);
					break;
				}
				}
			}
		}

		protected override void OnAfterExecuteCmd(object sender, DalteRia.Framework.Window.RowsetTreeDefNodeHandler.ExecuteCmdEventArgs e)
		{
			base.OnAfterExecuteCmd (sender, e);

			// After an insert the language list is rebuilt; an insert after the current line also
			// reloads the user-attribute values for the new field.
			switch(e.Cmd)
			{
				case sdToolbarCmd.CMD_INSERT_BEFORE :
				case sdToolbarCmd.CMD_INSERT_AFTER	:
				{
					if (e.Cmd == sdToolbarCmd.CMD_INSERT_AFTER)
					{
						LoadUsrDefAttrValuesv();
					}
					m_langHandler.BuildLangList();
					break;
				}
			}
		}
		#endregion


		private void OnTabSelectedIndexChanged(object sender, EventArgs e)
		{
			// Each tab puts the focus on its main control; the user-attribute tab is not handled
			// here.
			switch (this.tabField.SelectedIndex)
			{
				case DEF_TAB_IDX	: this.fldCOLNAME.Select();		break;
				case LANG_TAB_IDX	: this.fldLANGLIST.Select();	break;
				case NOTE_TAB_IDX	: this.fldQUNOTES.Select();		break;
			}
		}

		private void OnFieldAttrChanged(object sender, EventArgs e)
		{
			// Inverse of LoadUsrDefAttrValuesv: the attribute form's current values are written
			// back into ATTRSVAL, which marks the record as changed.
			FieldDef fld = this.RowsetTree.RootRowset.RowsetDef.FieldDefs["ATTRSVAL"];
			fld.Value = this.m_frmUserDefAttr.AttrsVal;
		}

		private void OnBtnEditorClick(object sender, System.EventArgs e)
		{
			// The choice list type is taken from the field definition, and the editor works on the
			// ANSCHOICE field of the current language line.
			DalteRia.ChoiceType cType = this.m_field.rsField.GetChoiceListType();
			DalteRia.Rowset rsQuestLang = this.RowsetTree.RootRowset.ChildRowsets["SYSTQUESTTXT"];
			using (frmChoiceListEditor frm = new frmChoiceListEditor(this.m_field.rsFieldLanguage.fldANSCHOICE, cType, this.RepositoryEditor.ConfigHelper))
			{
				frm.ShowDialog();
			}
		}

		private void OnLangAfterExecuteCmd(object sender, DalteRia.Framework.Window.RowsetTreeDefNodeHandler.ExecuteCmdEventArgs e)
		{
			switch (e.Cmd)
			{
				// After moving to the last language line, a current line without choices takes its
				// choices from the first other line that has them.
				case sdToolbarCmd.CMD_LAST : SetDefaultChoiceListValue();	break;
			}
		}

		/// <summary>
		/// Keeps the choice list editor button in step with the choice field visibility and protection
		/// </summary>
		private void EditorFldConfChgEventHandler(object sender, FieldConfChangeEventArgs e)
		{
			// Acts only on configuration changes to ANSCHOICE, copying its visibility and
			// selectability to the editor button, and assigns a value only when it differs.
			if (e.FieldDefChanged == this.fldANSCHOICE.FieldDef)
			{
				if (this.fldANSCHOICE.FieldDef.IsVisible != this.btnEditor.Visible)
				{
					btnEditor.Visible = this.fldANSCHOICE.FieldDef.IsVisible;
				}
				if (this.fldANSCHOICE.FieldDef.IsSelectable != this.btnEditor.Enabled)
				{
					btnEditor.Enabled = this.fldANSCHOICE.FieldDef.IsSelectable;
				}
			}
		}

		/// <summary>
		/// Copies the first non-null ANSCHOICE found on any other language line into the current
		/// line. The current line is skipped during the search, and it is written after the
		/// scan only when a value was found and the current line holds no choices yet.
		/// </summary>
		private void SetDefaultChoiceListValue()
		{
			Rowset	rs = this.RowsetTree.RootRowset.ChildRowsets["SYSTQUESTTXT"];
			// The active rowset and line position are saved before the scan and restored after it,
			// so the search does not change what the user sees or which line gets written.
			rs.RowsetDef.SaveActiveRowset();
			rs.SaveLinePos();
			rs.Select();
			FieldDef fdAnschoice = rs.RowsetDef.FieldDefs["ANSCHOICE"];
			string anschoice = "";
			int lineCurrent = rs.CurrentLine;
			int lineIndex = 0;
			while ((lineIndex < rs.LineCount) && (anschoice == string.Empty))
			{
				rs.SelectLine(lineIndex, false, false);
				if (lineIndex != lineCurrent &&  !fdAnschoice.IsNull)
				{
					anschoice = fdAnschoice.Value;
				}
				lineIndex++;
			}
			// The line position is restored before the write, so the found value goes into the
			// original current line and only if that line is still null.
			rs.RestoreLinePos(false);
			if (anschoice != string.Empty && fdAnschoice.IsNull)
			{
				fdAnschoice.Value = anschoice;
			}
			// The previously active rowset is restored last, after the write.
			rs.RowsetDef.RestoreActiveRowset(true);
		}
	}
}
