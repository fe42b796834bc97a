/*
 * Edits one list of user-defined attributes: a root USRDEFATTRLST record with child rowsets for
 * its attributes and for the sections it is linked to, driven through three node toolbars. The
 * constructor creates and reads a separate SECTIONLST rowset tree of all sections, which feeds the
 * Add/Remove dialog, is reread on refresh and is deleted in Dispose. InitV must run before the
 * toolbars are used, since it gives each one its rowset handler. AfterOpenV, the command callbacks
 * and the Add/Remove dialog refill the sections list view and switch the help link, editor button
 * and ManageUDAExport command on or off. Before a save, every attribute line is checked in turn
 * and the first failure stops the save.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.IO;

using DalteRia;
using DalteRia.UDA;
using DalteRia.Framework.Window;
using DalteRia.Framework.Window.Ext;
using DalteRia.Toolkit.Window;

namespace sollazo
{
	public class frmRepEditorChildUDAList : sollazo.frmRepEditorChild
	{
		private System.Windows.Forms.TabControl tabUDAListChild;
		private System.Windows.Forms.TabPage tabPageAttributes;
		private System.Windows.Forms.TabPage tabPageSections;

		private IndicatorFieldFilled indicatorFldModNotes;
		/// <summary>
		/// Tree of every section, independent of the edited list; it lives from the constructor
		/// until Dispose deletes it.
		/// </summary>
		private RowsetTree m_rsTreeAllSect;

		private DalteRiaStat staATTRLSTNAME;
		private DalteRiaField fldATTRLSTNAME;
		private DalteRiaStat staCREATIONDATE;
		private DalteRiaField fldCREATIONDATE;
		private DalteRiaStat staLASTMODIFDATE;
		private DalteRiaField fldLASTMODIFDATE;
		private DalteRiaStat staATTRNAME;
		private DalteRiaField fldATTRNAME;
		private DalteRiaStat staATTRPROMPT;
		private DalteRiaField fldATTRPROMPT;
		private DalteRiaStat staATTRCAT;
		private DalteRiaStat staATTRTYPE;
		private DalteRiaField fldATTRTYPE;
		private DalteRiaStat staANSDEFAULT;
		private DalteRiaField fldANSDEFAULT;
		private DalteRiaField fldANSCHOICE;
		private DalteRiaStat staCTLTYPE;
		private DalteRiaField fldCTLTYPE;
		private DalteRiaStat staATTRMAXSIZE;
		private System.Windows.Forms.TabPage tabPageDef;
		private System.Windows.Forms.TabPage tabPageNote;
		private DalteRiaField fldATTRLSTNOTES;
		private DalteRiaStat staANSCHOICE;
		private DalteRiaField fldATTRMAXSIZE;
		private DalteRiaField fldATTRFLAGS;
		private DalteRiaField fldATTRHELP;
		private DalteRiaField fldATTRLSTSDESC;
		private DalteRiaStat staATTRLSTSDESC;
		private DalteRiaField fldATTRSDESC;
		private DalteRiaStat staATTRSDESC;
		private DalteRia.Framework.Window.RowsetTreeDefNodeToolbar tbUsrDefAttrLst;
		private DalteRia.Framework.Window.RowsetTreeDefNodeToolbar tbAttributes;
		private DalteRia.Framework.Window.RowsetTreeDefNodeToolbar tbSections;
		private DalteRia.Toolkit.Window.ListViewRowset lvSections;
		private DalteRia.Toolkit.Window.FldComboBox fldATTRCAT;
		private System.Windows.Forms.Button butAddRemove;
		private DalteRia.Toolkit.Window.FldLinkLabel staLinkATTRHELP;
		private System.Windows.Forms.TabControl tabUDAList;
		private System.Windows.Forms.Button btnEditor;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Used only for designer verification
		/// </summary>
		public frmRepEditorChildUDAList()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		public frmRepEditorChildUDAList(DalteRia.Application app
			, DalteRia.Framework.Window.Ext.frmBaseSBEditor repEditor
			, DalteRia.Toolkit.Window.ISelectionBufferUI selectionBufferUI
			, DalteRia.UDA.frmUserDefAttr frmUserDefAttr
			, Rowset rowsetSelectionBuffer)
			: base(app, repEditor, selectionBufferUI, frmUserDefAttr, rowsetSelectionBuffer,
			"USRDEFATTR", RepEditorChildTypeE.RE_UDALIST, "txtfrmRepUDAList")
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// toolbar items 
			InitSystemToolbarv(((System.Windows.Forms.ToolStrip)this.tbUsrDefAttrLst).Items);
			RowsetTreeDef rtdSections = m_app.RowsetTreeDefs["SECTIONLST"];
			//
			m_rsTreeAllSect = rtdSections.RowsetTrees.Create();
			RowsetTreeDefNode defSectionLst = rtdSections.Nodes[0];

			// load
			m_rsTreeAllSect.ReadFromDb();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
				if (this.tbAttributes.RowsetTreeDefNodeHandler != null)
				{
					// The handler is detached before it is disposed, so it no longer calls back
					// into this form.
					this.tbAttributes.RowsetTreeDefNodeHandler.AfterExecuteCmd -= new  DalteRia.Framework.Window.RowsetTreeDefNodeHandler.ExecuteCmdEventHandler(OnChildAfterExecuteCmd);	
					// dispose UDA node
					this.tbAttributes.RowsetTreeDefNodeHandler.Dispose();
				}
				if (this.tbSections.RowsetTreeDefNodeHandler != null)
				{
					// dispose all sections node
					this.tbSections.RowsetTreeDefNodeHandler.Dispose();
				}
				if(m_rsTreeAllSect != null)
				{
					// Cleared after deletion so a second Dispose call skips the delete.
					m_rsTreeAllSect.Delete();
					m_rsTreeAllSect = null;
				}
			}
			base.Dispose( disposing );
		}

		public override void ChildRefreshV()
		{
			base.ChildRefreshV();
			// The all-sections tree is reread after the base refresh, so the Add/Remove pick list
			// matches the database.
			m_rsTreeAllSect.ReadFromDb();
		}
		public override bool AskForPrimaryKeyB(DalteRia.Rowset rowset)
		{
			bool bRes = false;
			// Modal over the repository editor; true only when the user confirms with OK, and the
			// dialog is disposed either way.
			using ( frmRepEditorChildUDAListPK dlg = new frmRepEditorChildUDAListPK(rowset))
			{
				bRes = (dlg.ShowDialog(m_repEditor) == DialogResult.OK);
			}
			return bRes;
		}
		/// <summary>
		/// A new list lives under the "$SYSTEM" name and its root section; the sections that use it
		/// are its USRDEFATTRLSTSYS lines.
		/// </summary>
		public override void SetAncesterPrimaryKey(DalteRia.Rowset rowset)
		{
			// The base keys are set first, so these two values win if the base assigns the same
			// fields.
			base.SetAncesterPrimaryKey(rowset);
			rowset.Fields["APPSYSTNAME"].Value = "$SYSTEM";
			rowset.Fields["SECTFULLPATH"].Value = "$ROOT.";
		}
		public override void InitV()
		{
			base.InitV();

			// The list toolbar reuses the framework handler, while the two child toolbars get
			// their own handlers bound to one node each.
			this.tbUsrDefAttrLst.RowsetTreeDefNodeHandler = (RowsetTreeDefNodeHandler)RowsetTreeDefFramework;

			this.tbAttributes.RowsetTreeDefNodeHandler = new RowsetTreeDefNodeHandler(
				(RowsetTreeDefNodeHandler)RowsetTreeDefFramework, 
				base.RowsetTree.RowsetTreeDef.FindNode("USRDEFATTR"), true);

			// Each command on the attributes toolbar re-evaluates the help link and editor button;
			// Dispose removes this subscription.
			this.tbAttributes.RowsetTreeDefNodeHandler.AfterExecuteCmd += new  DalteRia.Framework.Window.RowsetTreeDefNodeHandler.ExecuteCmdEventHandler(OnChildAfterExecuteCmd);	

			this.tbSections.RowsetTreeDefNodeHandler = new RowsetTreeDefNodeHandler(
				(RowsetTreeDefNodeHandler)RowsetTreeDefFramework, 
				base.RowsetTree.RowsetTreeDef.FindNode("USRDEFATTRLSTSYS"), true);

			// initialize the lvSections ListView
			this.lvSections.MinColumnSize = 5;
			this.lvSections.MaxColumnSize = 40;
			this.lvSections.RowsetDef = m_app.RowsetDefs["USRDEFATTRLSTSYS" ];

		}

		private void OnChildAfterExecuteCmd(object sender, DalteRia.Framework.Window.RowsetTreeDefNodeHandler.ExecuteCmdEventArgs e)
		{
			// enable / disable help links
			Rowset rs = base.RowsetTree.RootRowset;
			// Null and empty roots short-circuit before any child is read; an attribute line still
			// in insert state also disables the link and button.
			bool bEnable = rs != null  && rs.LineCount > 0 && rs.ChildRowsets["USRDEFATTR"].LineState != LineState.LineState_Insert;
			this.staLinkATTRHELP.Enabled = bEnable;
			this.btnEditor.Enabled = bEnable;
		}

		public override void PostInitV()
		{
			base.PostInitV();

			// hide the copy from base class implementation
			DevComponents.DotNetBar.ButtonItem copyFromMenu = ((DevComponents.DotNetBar.ButtonItem)m_barMainMenu.Items["miTools"]).SubItems[CMD_COPY_FROM] as DevComponents.DotNetBar.ButtonItem;
			// hide copy
			copyFromMenu.Visible = false;
			// The context-menu entry follows the hidden menu item, so copy-from is unreachable
			// from both places.
			m_ctxMenu.MenuItems[CMD_COPY_FROM].Enabled = copyFromMenu.Visible ;
		}

		public override void AfterOpenV(DalteRia.Framework.Window.OpenItemModeE eMode)
		{
			Rowset rsRoot;
			bool bEnable;

			// fill the lvSections with the root rowset 
			rsRoot = base.RowsetTree.RootRowset;
			// An empty root means no list is loaded: the list view is cleared and the view,
			// Add/Remove button and export command are all disabled.
			bEnable = rsRoot.LineCount != 0;
			if (bEnable)
			{
				lvSections.Fill(rsRoot.ChildRowsets[0], true );
			}
			else
			{
				this.lvSections.Items.Clear();
			}
			this.lvSections.Enabled = bEnable;
			this.butAddRemove.Enabled = bEnable;
			// for the manage UDA export selection command
			m_repEditor.CommandHolder.SetCmdState(
				"ManageUDAExport", 
				(bEnable ? CmdHolder.CmdStateE.CMD_ENABLED : CmdHolder.CmdStateE.CMD_DISABLED));

			// enable / disable help link
			bEnable = bEnable && rsRoot.ChildRowsets["USRDEFATTR"].LineCount > 0;
			this.staLinkATTRHELP.Enabled = bEnable;
			this.btnEditor.Enabled = bEnable;

			// base implementation
			base.AfterOpenV(eMode);
		}

		public override  bool AfterValidateB()
		{
			// Attribute checks run only when the base validation passed.
			bool bRes = base.AfterValidateB();
			if (bRes == true)
			{
				// goes throw the list of defined attributes to validate them
				bRes = ValidateAllAttributesv();

			}
			return bRes;
		}

		public override  bool AfterSaveB()
		{
			bool bRes = base.AfterSaveB();
			if (bRes == true)
			{
				// Shown only after a successful save, as a warning with texts taken from message
				// atoms.
				MessageBox.Show(m_app.GetAtomText("txtChangesTakeEffect", AtomType.Message), m_app.GetAtomText("txtPrgTitle", AtomType.Message), 
					MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			return bRes;
		}

		private bool ValidateAllAttributesv()
		{
			bool bRes = true;
			int nPos;

			// goes throw the list of defined attributes to validate them
			Rowset rs = base.RowsetTree.RootRowset.ChildRowsets[1];
			// save current position
			int nCurLine = rs.CurrentLine;
			// goes throw lines
			nPos = 0;
			// nPos advances only after a line passes, so on failure it still points at the failing
			// line.
			while(bRes && nPos < rs.LineCount)
			{
				// Selecting the line makes the bound field controls show its values; every check
				// below reads them through the controls' FieldDef.
				rs.SelectLine(nPos, false, false);

				// validate the control type against the field type
				FieldType ft;
				int iMaxSize = SCUtil.ConvertToInt(this.fldATTRMAXSIZE.FieldDef.Value);
				// The control type is checked only when both control type and attribute type are
				// set.
				if (!this.fldCTLTYPE.FieldDef.IsNull && !this.fldATTRTYPE.FieldDef.IsNull)
				{
					bRes = this.ValidateCtlTypeB(this.fldCTLTYPE.FieldDef, (FieldType) Convert.ToInt32(this.fldATTRTYPE.FieldDef.Value));
					if(!bRes)
					{
						// On failure the Attributes tab is brought forward and the offending field
						// gets focus.
						this.tabUDAListChild.SelectedIndex = 0;
						this.fldCTLTYPE.Select();
					}
				}
				// validate the choice list against the definition
				if (bRes && !this.fldATTRTYPE.FieldDef.IsNull)
				{
					ft = (FieldType) Convert.ToInt32(this.fldATTRTYPE.FieldDef.Value);
					// The choice type is derived from the attribute's column type and checked
					// against the max size read above.
					bRes = ValidateAnsChoiceB(fldANSCHOICE.FieldDef, ft, RCField.GetChoiceTypeByColumnType(ft), iMaxSize, false, LanguageCode.LANGUAGE_DEFAULT);
					if(!bRes)
					{
						this.tabUDAListChild.SelectedIndex = 0;
						this.fldANSCHOICE.Select();
					}
				}

				// validate the default against the definition
				if(bRes)
				{
					// The default value is checked even when the attribute type is empty.
					bRes = ValidateDefValueB(fldANSDEFAULT.FieldDef, iMaxSize);
					if(!bRes)
					{
						this.tabUDAListChild.SelectedIndex = 0;
						this.fldANSDEFAULT.Select();
					}
				}

				// continue the loop
				if(bRes == true)
				{
					nPos++;
				}
			}
			if(bRes == false)
			{
				// select the line which is in error
				rs.SelectLine(nPos);
			}
			else
			{
				// retrieve the previous selected line
				if(nCurLine != -1 && rs.CurrentLine != nCurLine)
				{
					rs.SelectLine(nCurLine);
				}
			}

			return bRes;

		}

		private void OnAddRemoveClicked(object sender, System.EventArgs e)
		{

			// The dialog edits the list's first child rowset, choosing from the root of the
			// all-sections tree.
			using (frmUDAListAddRemove dlgListAddRemove = new frmUDAListAddRemove( m_app,
				this.RowsetTree.RootRowset.ChildRowsets[0],
				this.m_rsTreeAllSect.RootRowset))
			{

				if( dlgListAddRemove.ShowDialog(this.m_repEditor) == DialogResult.OK)
				{
					// fill the lvSections with the root rowset (don't check the list)
					lvSections.Fill(RowsetTree.RootRowset.ChildRowsets[0], false );
				}
			}
		
		}
		/// <summary>
		/// Only delete-line needs extra work here; other commands just run the base handling.
		/// </summary>
		protected override void OnAfterExecuteCmd(object sender, DalteRia.Framework.Window.RowsetTreeDefNodeHandler.ExecuteCmdEventArgs e)
		{
			base.OnAfterExecuteCmd (sender, e);

			DalteRia.Framework.Window.sdToolbarCmd iCmdId = e.Cmd;

			switch (iCmdId)
			{
				case DalteRia.Framework.Window.sdToolbarCmd.sdDELETE_LINE:
	
					// fill the lvSections with the root rowset (don't check the list)
					if (RowsetTree.RootRowset.LineCount != 0)
					{
						// A deleted root leaves no lines, so the view is cleared instead of
						// filled.
						lvSections.Fill(RowsetTree.RootRowset.ChildRowsets[0], false );
					}
					else
					{
						this.lvSections.Items.Clear();
					}
					// Reuses the attribute-toolbar callback to recompute the help link and editor
					// button.
					this.OnChildAfterExecuteCmd(sender, e);
					break;

				default:
					break;
			}
		}

		private void OnHelpLinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			this.fldATTRHELP.FieldDef.PopupMemoEditor();
		}

		private void OnAttrTypeSelectedIndexChanged(object sender, System.EventArgs e)
		{
			// update the max size based on the type

			if (!this.fldATTRTYPE.FieldDef.IsNull)
			{
				// The max size is preset from the type: Integer 9, Date 10, Time 8, DateTime 19,
				// and any other type clears it; an empty type leaves the size untouched.
				FieldType ft = (FieldType) SCUtil.ConvertToInt(this.fldATTRTYPE.FieldDef.Value);
				switch (ft)
				{
						case FieldType.Integer:
						fldATTRMAXSIZE.FieldDef.Value = "9";
						break;
						case FieldType.FieldType_Date:
						fldATTRMAXSIZE.FieldDef.Value = "10";
						break;
						case FieldType.FieldType_Time:
						fldATTRMAXSIZE.FieldDef.Value = "8";
						break;
						case FieldType.FieldType_DateTime:
						fldATTRMAXSIZE.FieldDef.Value = "19";
						break;
						default:
						fldATTRMAXSIZE.FieldDef.Value = "";
						break;
				}
			}

		}

		/// <summary>
		/// Index 5 is the image keyed "Section16x16.png" in InitializeComponent.
		/// </summary>
		private void lvSections_SetItemInfo(object sender, ListViewBase.SetItemInfoEventArgs e)
		{
			// item image
			e.Item.ImageIndex = 5;
		}

		private void OnBtnEditorClick(object sender, System.EventArgs e)
		{

			// The choice kind follows the attribute type currently shown in the type field.
			ChoiceType choiceType = RCField.GetChoiceTypeByColumnType((FieldType)SCUtil.ConvertToInt(this.fldATTRTYPE.FieldDef.Value));
			// The editor writes straight into the current attribute line's ANSCHOICE field, so no
			// value is copied back afterwards.
			Field fldChoice = base.RowsetTree.RootRowset.ChildRowsets["USRDEFATTR"].Fields["ANSCHOICE"];
			using (frmChoiceListEditor dlgChoiceListEditor = new frmChoiceListEditor( 
					   fldChoice, choiceType, ((frmSerializabledForm)this.RepositoryEditor).ConfigHelper))
			{					
				dlgChoiceListEditor.ShowDialog();
			}
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRepEditorChildUDAList));
			this.tabUDAListChild = new System.Windows.Forms.TabControl();
			this.tabPageAttributes = new System.Windows.Forms.TabPage();
			this.fldATTRCAT = new DalteRia.Toolkit.Window.FldComboBox();
			this.btnEditor = new System.Windows.Forms.Button();
			this.fldATTRSDESC = new DalteRia.DalteRiaField();
			this.staATTRSDESC = new DalteRia.DalteRiaStat();
			this.staANSCHOICE = new DalteRia.DalteRiaStat();
			this.staLinkATTRHELP = new DalteRia.Toolkit.Window.FldLinkLabel();
			this.fldATTRHELP = new DalteRia.DalteRiaField();
			this.fldATTRFLAGS = new DalteRia.DalteRiaField();
			this.fldATTRMAXSIZE = new DalteRia.DalteRiaField();
			this.staATTRMAXSIZE = new DalteRia.DalteRiaStat();
			this.fldCTLTYPE = new DalteRia.DalteRiaField();
			this.staCTLTYPE = new DalteRia.DalteRiaStat();
			this.fldANSCHOICE = new DalteRia.DalteRiaField();
			this.fldANSDEFAULT = new DalteRia.DalteRiaField();
			this.staANSDEFAULT = new DalteRia.DalteRiaStat();
			this.fldATTRTYPE = new DalteRia.DalteRiaField();
			this.staATTRTYPE = new DalteRia.DalteRiaStat();
			this.staATTRCAT = new DalteRia.DalteRiaStat();
			this.fldATTRPROMPT = new DalteRia.DalteRiaField();
			this.staATTRPROMPT = new DalteRia.DalteRiaStat();
			this.fldATTRNAME = new DalteRia.DalteRiaField();
			this.staATTRNAME = new DalteRia.DalteRiaStat();
			this.tbAttributes = new DalteRia.Framework.Window.RowsetTreeDefNodeToolbar();
			this.tabPageSections = new System.Windows.Forms.TabPage();
			this.butAddRemove = new System.Windows.Forms.Button();
			this.lvSections = new DalteRia.Toolkit.Window.ListViewRowset();
			this.tbSections = new DalteRia.Framework.Window.RowsetTreeDefNodeToolbar();
			this.fldLASTMODIFDATE = new DalteRia.DalteRiaField();
			this.staLASTMODIFDATE = new DalteRia.DalteRiaStat();
			this.fldCREATIONDATE = new DalteRia.DalteRiaField();
			this.staCREATIONDATE = new DalteRia.DalteRiaStat();
			this.fldATTRLSTNAME = new DalteRia.DalteRiaField();
			this.staATTRLSTNAME = new DalteRia.DalteRiaStat();
			this.tbUsrDefAttrLst = new DalteRia.Framework.Window.RowsetTreeDefNodeToolbar();
			this.tabUDAList = new System.Windows.Forms.TabControl();
			this.tabPageDef = new System.Windows.Forms.TabPage();
			this.fldATTRLSTSDESC = new DalteRia.DalteRiaField();
			this.staATTRLSTSDESC = new DalteRia.DalteRiaStat();
			this.tabPageNote = new System.Windows.Forms.TabPage();
			this.fldATTRLSTNOTES = new DalteRia.DalteRiaField();
			this.indicatorFldModNotes = new DalteRia.Toolkit.Window.IndicatorFieldFilled(this.components);
			this.panelMain.SuspendLayout();
			this.tabUDAListChild.SuspendLayout();
			this.tabPageAttributes.SuspendLayout();
			this.tabPageSections.SuspendLayout();
			this.tabUDAList.SuspendLayout();
			this.tabPageDef.SuspendLayout();
			this.tabPageNote.SuspendLayout();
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
			this.images.Images.SetKeyName(5, "Section16x16.png");
			// 
			// panelMain
			// 
			this.panelMain.Controls.Add(this.tabUDAList);
			this.panelMain.Controls.Add(this.tbUsrDefAttrLst);
			this.panelMain.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelMain.Size = new System.Drawing.Size(728, 620);
			// 
			// tabUDAListChild
			// 
			this.tabUDAListChild.Controls.Add(this.tabPageAttributes);
			this.tabUDAListChild.Controls.Add(this.tabPageSections);
			this.tabUDAListChild.ImageList = this.images;
			this.tabUDAListChild.Location = new System.Drawing.Point(12, 153);
			this.tabUDAListChild.Name = "tabUDAListChild";
			this.tabUDAListChild.SelectedIndex = 0;
			this.tabUDAListChild.Size = new System.Drawing.Size(668, 413);
			this.tabUDAListChild.TabIndex = 6;
			// 
			// tabPageAttributes
			// 
			this.tabPageAttributes.Controls.Add(this.fldATTRCAT);
			this.tabPageAttributes.Controls.Add(this.btnEditor);
			this.tabPageAttributes.Controls.Add(this.fldATTRSDESC);
			this.tabPageAttributes.Controls.Add(this.staATTRSDESC);
			this.tabPageAttributes.Controls.Add(this.staANSCHOICE);
			this.tabPageAttributes.Controls.Add(this.staLinkATTRHELP);
			this.tabPageAttributes.Controls.Add(this.fldATTRHELP);
			this.tabPageAttributes.Controls.Add(this.fldATTRFLAGS);
			this.tabPageAttributes.Controls.Add(this.fldATTRMAXSIZE);
			this.tabPageAttributes.Controls.Add(this.staATTRMAXSIZE);
			this.tabPageAttributes.Controls.Add(this.fldCTLTYPE);
			this.tabPageAttributes.Controls.Add(this.staCTLTYPE);
			this.tabPageAttributes.Controls.Add(this.fldANSCHOICE);
			this.tabPageAttributes.Controls.Add(this.fldANSDEFAULT);
			this.tabPageAttributes.Controls.Add(this.staANSDEFAULT);
			this.tabPageAttributes.Controls.Add(this.fldATTRTYPE);
			this.tabPageAttributes.Controls.Add(this.staATTRTYPE);
			this.tabPageAttributes.Controls.Add(this.staATTRCAT);
			this.tabPageAttributes.Controls.Add(this.fldATTRPROMPT);
			this.tabPageAttributes.Controls.Add(this.staATTRPROMPT);
			this.tabPageAttributes.Controls.Add(this.fldATTRNAME);
			this.tabPageAttributes.Controls.Add(this.staATTRNAME);
			this.tabPageAttributes.Controls.Add(this.tbAttributes);
			this.tabPageAttributes.ImageIndex = 3;
			this.tabPageAttributes.Location = new System.Drawing.Point(4, 23);
			this.tabPageAttributes.Name = "tabPageAttributes";
			this.tabPageAttributes.Size = new System.Drawing.Size(660, 386);
			this.tabPageAttributes.TabIndex = 13;
			this.tabPageAttributes.Text = "Attributes";
			// 
			// fldATTRCAT
			// 
			this.fldATTRCAT.BindEnabled = true;
			this.fldATTRCAT.BindVisible = true;
			this.fldATTRCAT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.fldATTRCAT.FieldFullName = new DalteRia.Toolkit.FldFullName("USRDEFATTR", "ATTRCAT");
			this.fldATTRCAT.FormattingEnabled = true;
			this.fldATTRCAT.Location = new System.Drawing.Point(125, 119);
			this.fldATTRCAT.Name = "fldATTRCAT";
			this.fldATTRCAT.Size = new System.Drawing.Size(232, 21);
			this.fldATTRCAT.TabIndex = 7;
			// 
			// btnEditor
			// 
			this.btnEditor.Image = ((System.Drawing.Image)(resources.GetObject("btnEditor.Image")));
			this.btnEditor.Location = new System.Drawing.Point(628, 206);
			this.btnEditor.Name = "btnEditor";
			this.btnEditor.Size = new System.Drawing.Size(29, 22);
			this.btnEditor.TabIndex = 19;
			this.btnEditor.Click += new System.EventHandler(this.OnBtnEditorClick);
			// 
			// fldATTRSDESC
			// 
			this.fldATTRSDESC.BackColor = System.Drawing.SystemColors.Window;
			this.fldATTRSDESC.DropDownWidth = 500;
			this.fldATTRSDESC.FieldName = "ATTRSDESC";
			this.fldATTRSDESC.Location = new System.Drawing.Point(125, 89);
			this.fldATTRSDESC.Name = "fldATTRSDESC";
			this.fldATTRSDESC.RowsetName = "USRDEFATTR";
			this.fldATTRSDESC.Size = new System.Drawing.Size(500, 22);
			this.fldATTRSDESC.TabIndex = 5;
			// 
			// staATTRSDESC
			// 
			this.staATTRSDESC.AtomType = DalteRia.AtomType.UNDEFINED;
			this.staATTRSDESC.ControlType = DalteRia.CtlType.StaticText;
			this.staATTRSDESC.FieldName = "ATTRSDESC";
			this.staATTRSDESC.Location = new System.Drawing.Point(12, 89);
			this.staATTRSDESC.Name = "staATTRSDESC";
			this.staATTRSDESC.Prefix = false;
			this.staATTRSDESC.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.ALWAYS_REQUIRED;
			this.staATTRSDESC.RowsetName = "USRDEFATTR";
			this.staATTRSDESC.Size = new System.Drawing.Size(101, 22);
			this.staATTRSDESC.TabIndex = 4;
			this.staATTRSDESC.TabStop = false;
			this.staATTRSDESC.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// staANSCHOICE
			// 
			this.staANSCHOICE.AtomType = DalteRia.AtomType.UNDEFINED;
			this.staANSCHOICE.ControlType = DalteRia.CtlType.StaticText;
			this.staANSCHOICE.FieldName = "ANSCHOICE";
			this.staANSCHOICE.Location = new System.Drawing.Point(12, 206);
			this.staANSCHOICE.Name = "staANSCHOICE";
			this.staANSCHOICE.Prefix = false;
			this.staANSCHOICE.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.ALWAYS_REQUIRED;
			this.staANSCHOICE.RowsetName = "USRDEFATTR";
			this.staANSCHOICE.Size = new System.Drawing.Size(101, 22);
			this.staANSCHOICE.TabIndex = 17;
			this.staANSCHOICE.TabStop = false;
			this.staANSCHOICE.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// staLinkATTRHELP
			// 
			this.staLinkATTRHELP.BindVisible = true;
			this.staLinkATTRHELP.FieldFullName = new DalteRia.Toolkit.FldFullName("USRDEFATTR", "ATTRHELP");
			this.staLinkATTRHELP.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.staLinkATTRHELP.Location = new System.Drawing.Point(9, 235);
			this.staLinkATTRHELP.Name = "staLinkATTRHELP";
			this.staLinkATTRHELP.RequiredMode = DalteRia.Toolkit.Window.FldLabel.RequiredModeE.ALWAYS_REQUIRED;
			this.staLinkATTRHELP.Size = new System.Drawing.Size(106, 16);
			this.staLinkATTRHELP.TabIndex = 20;
			this.staLinkATTRHELP.TabStop = true;
			this.staLinkATTRHELP.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnHelpLinkClicked);
			// 
			// fldATTRHELP
			// 
			this.fldATTRHELP.AutoHScroll = false;
			this.fldATTRHELP.AutoVScroll = true;
			this.fldATTRHELP.BackColor = System.Drawing.SystemColors.Window;
			this.fldATTRHELP.DropDownWidth = 499;
			this.fldATTRHELP.FieldName = "ATTRHELP";
			this.fldATTRHELP.Location = new System.Drawing.Point(125, 235);
			this.fldATTRHELP.Multiline = true;
			this.fldATTRHELP.Name = "fldATTRHELP";
			this.fldATTRHELP.RowsetName = "USRDEFATTR";
			this.fldATTRHELP.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.fldATTRHELP.Size = new System.Drawing.Size(500, 88);
			this.fldATTRHELP.TabIndex = 21;
			// 
			// fldATTRFLAGS
			// 
			this.fldATTRFLAGS.BackColor = System.Drawing.Color.Transparent;
			this.fldATTRFLAGS.DropDownWidth = 67;
			this.fldATTRFLAGS.FieldName = "ATTRFLAGS";
			this.fldATTRFLAGS.Location = new System.Drawing.Point(440, 122);
			this.fldATTRFLAGS.Name = "fldATTRFLAGS";
			this.fldATTRFLAGS.RowsetName = "USRDEFATTR";
			this.fldATTRFLAGS.Size = new System.Drawing.Size(67, 16);
			this.fldATTRFLAGS.TabIndex = 8;
			// 
			// fldATTRMAXSIZE
			// 
			this.fldATTRMAXSIZE.BackColor = System.Drawing.SystemColors.Window;
			this.fldATTRMAXSIZE.DropDownWidth = 80;
			this.fldATTRMAXSIZE.FieldName = "ATTRMAXSIZE";
			this.fldATTRMAXSIZE.Location = new System.Drawing.Point(544, 177);
			this.fldATTRMAXSIZE.Name = "fldATTRMAXSIZE";
			this.fldATTRMAXSIZE.RowsetName = "USRDEFATTR";
			this.fldATTRMAXSIZE.Size = new System.Drawing.Size(81, 22);
			this.fldATTRMAXSIZE.TabIndex = 14;
			// 
			// staATTRMAXSIZE
			// 
			this.staATTRMAXSIZE.AtomType = DalteRia.AtomType.UNDEFINED;
			this.staATTRMAXSIZE.ControlType = DalteRia.CtlType.StaticText;
			this.staATTRMAXSIZE.FieldName = "ATTRMAXSIZE";
			this.staATTRMAXSIZE.Location = new System.Drawing.Point(440, 177);
			this.staATTRMAXSIZE.Name = "staATTRMAXSIZE";
			this.staATTRMAXSIZE.Prefix = false;
			this.staATTRMAXSIZE.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.ALWAYS_REQUIRED;
			this.staATTRMAXSIZE.RowsetName = "USRDEFATTR";
			this.staATTRMAXSIZE.Size = new System.Drawing.Size(96, 22);
			this.staATTRMAXSIZE.TabIndex = 13;
			this.staATTRMAXSIZE.TabStop = false;
			this.staATTRMAXSIZE.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// fldCTLTYPE
			// 
			this.fldCTLTYPE.BackColor = System.Drawing.SystemColors.Window;
			this.fldCTLTYPE.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.fldCTLTYPE.ControlType = DalteRia.CtlType.IndependentComboBox;
			this.fldCTLTYPE.DropDownWidth = 232;
			this.fldCTLTYPE.FieldName = "ATTRCTLTYPE";
			this.fldCTLTYPE.Location = new System.Drawing.Point(125, 177);
			this.fldCTLTYPE.Name = "fldCTLTYPE";
			this.fldCTLTYPE.RowsetName = "USRDEFATTR";
			this.fldCTLTYPE.Size = new System.Drawing.Size(232, 22);
			this.fldCTLTYPE.TabIndex = 12;
			// 
			// staCTLTYPE
			// 
			this.staCTLTYPE.AtomType = DalteRia.AtomType.UNDEFINED;
			this.staCTLTYPE.ControlType = DalteRia.CtlType.StaticText;
			this.staCTLTYPE.FieldName = "ATTRCTLTYPE";
			this.staCTLTYPE.Location = new System.Drawing.Point(12, 177);
			this.staCTLTYPE.Name = "staCTLTYPE";
			this.staCTLTYPE.Prefix = false;
			this.staCTLTYPE.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.ALWAYS_REQUIRED;
			this.staCTLTYPE.RowsetName = "USRDEFATTR";
			this.staCTLTYPE.Size = new System.Drawing.Size(101, 22);
			this.staCTLTYPE.TabIndex = 11;
			this.staCTLTYPE.TabStop = false;
			this.staCTLTYPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// fldANSCHOICE
			// 
			this.fldANSCHOICE.BackColor = System.Drawing.SystemColors.Window;
			this.fldANSCHOICE.DropDownWidth = 499;
			this.fldANSCHOICE.FieldName = "ANSCHOICE";
			this.fldANSCHOICE.Location = new System.Drawing.Point(125, 206);
			this.fldANSCHOICE.Name = "fldANSCHOICE";
			this.fldANSCHOICE.RowsetName = "USRDEFATTR";
			this.fldANSCHOICE.Size = new System.Drawing.Size(500, 22);
			this.fldANSCHOICE.TabIndex = 18;
			// 
			// fldANSDEFAULT
			// 
			this.fldANSDEFAULT.BackColor = System.Drawing.SystemColors.Window;
			this.fldANSDEFAULT.DropDownWidth = 499;
			this.fldANSDEFAULT.FieldName = "ANSDEFAULT";
			this.fldANSDEFAULT.Location = new System.Drawing.Point(125, 206);
			this.fldANSDEFAULT.Name = "fldANSDEFAULT";
			this.fldANSDEFAULT.RowsetName = "USRDEFATTR";
			this.fldANSDEFAULT.Size = new System.Drawing.Size(500, 22);
			this.fldANSDEFAULT.TabIndex = 16;
			this.fldANSDEFAULT.Visible = false;
			// 
			// staANSDEFAULT
			// 
			this.staANSDEFAULT.AtomType = DalteRia.AtomType.UNDEFINED;
			this.staANSDEFAULT.ControlType = DalteRia.CtlType.StaticText;
			this.staANSDEFAULT.FieldName = "ANSDEFAULT";
			this.staANSDEFAULT.Location = new System.Drawing.Point(12, 206);
			this.staANSDEFAULT.Name = "staANSDEFAULT";
			this.staANSDEFAULT.Prefix = false;
			this.staANSDEFAULT.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.ALWAYS_REQUIRED;
			this.staANSDEFAULT.RowsetName = "USRDEFATTR";
			this.staANSDEFAULT.Size = new System.Drawing.Size(101, 22);
			this.staANSDEFAULT.TabIndex = 15;
			this.staANSDEFAULT.TabStop = false;
			this.staANSDEFAULT.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.staANSDEFAULT.Visible = false;
			// 
			// fldATTRTYPE
			// 
			this.fldATTRTYPE.BackColor = System.Drawing.SystemColors.Window;
			this.fldATTRTYPE.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.fldATTRTYPE.ControlType = DalteRia.CtlType.IndependentComboBox;
			this.fldATTRTYPE.DropDownWidth = 232;
			this.fldATTRTYPE.FieldName = "ATTRTYPE";
			this.fldATTRTYPE.Location = new System.Drawing.Point(125, 148);
			this.fldATTRTYPE.Name = "fldATTRTYPE";
			this.fldATTRTYPE.RowsetName = "USRDEFATTR";
			this.fldATTRTYPE.Size = new System.Drawing.Size(232, 22);
			this.fldATTRTYPE.TabIndex = 10;
			this.fldATTRTYPE.SelectedIndexChanged += new System.EventHandler(this.OnAttrTypeSelectedIndexChanged);
			// 
			// staATTRTYPE
			// 
			this.staATTRTYPE.AtomType = DalteRia.AtomType.UNDEFINED;
			this.staATTRTYPE.ControlType = DalteRia.CtlType.StaticText;
			this.staATTRTYPE.FieldName = "ATTRTYPE";
			this.staATTRTYPE.Location = new System.Drawing.Point(12, 148);
			this.staATTRTYPE.Name = "staATTRTYPE";
			this.staATTRTYPE.Prefix = false;
			this.staATTRTYPE.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.ALWAYS_REQUIRED;
			this.staATTRTYPE.RowsetName = "USRDEFATTR";
			this.staATTRTYPE.Size = new System.Drawing.Size(64, 22);
			this.staATTRTYPE.TabIndex = 9;
			this.staATTRTYPE.TabStop = false;
			this.staATTRTYPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// staATTRCAT
			// 
			this.staATTRCAT.AtomType = DalteRia.AtomType.UNDEFINED;
			this.staATTRCAT.ControlType = DalteRia.CtlType.StaticText;
			this.staATTRCAT.FieldName = "ATTRCAT";
			this.staATTRCAT.Location = new System.Drawing.Point(12, 119);
			this.staATTRCAT.Name = "staATTRCAT";
			this.staATTRCAT.Prefix = false;
			this.staATTRCAT.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.ALWAYS_REQUIRED;
			this.staATTRCAT.RowsetName = "USRDEFATTR";
			this.staATTRCAT.Size = new System.Drawing.Size(101, 22);
			this.staATTRCAT.TabIndex = 6;
			this.staATTRCAT.TabStop = false;
			this.staATTRCAT.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// fldATTRPROMPT
			// 
			this.fldATTRPROMPT.BackColor = System.Drawing.SystemColors.Window;
			this.fldATTRPROMPT.DropDownWidth = 500;
			this.fldATTRPROMPT.FieldName = "ATTRPROMPT";
			this.fldATTRPROMPT.Location = new System.Drawing.Point(125, 61);
			this.fldATTRPROMPT.Name = "fldATTRPROMPT";
			this.fldATTRPROMPT.RowsetName = "USRDEFATTR";
			this.fldATTRPROMPT.Size = new System.Drawing.Size(500, 22);
			this.fldATTRPROMPT.TabIndex = 3;
			// 
			// staATTRPROMPT
			// 
			this.staATTRPROMPT.AtomType = DalteRia.AtomType.UNDEFINED;
			this.staATTRPROMPT.ControlType = DalteRia.CtlType.StaticText;
			this.staATTRPROMPT.FieldName = "ATTRPROMPT";
			this.staATTRPROMPT.Location = new System.Drawing.Point(12, 61);
			this.staATTRPROMPT.Name = "staATTRPROMPT";
			this.staATTRPROMPT.Prefix = false;
			this.staATTRPROMPT.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.ALWAYS_REQUIRED;
			this.staATTRPROMPT.RowsetName = "USRDEFATTR";
			this.staATTRPROMPT.Size = new System.Drawing.Size(101, 22);
			this.staATTRPROMPT.TabIndex = 2;
			this.staATTRPROMPT.TabStop = false;
			this.staATTRPROMPT.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// fldATTRNAME
			// 
			this.fldATTRNAME.BackColor = System.Drawing.SystemColors.Window;
			this.fldATTRNAME.DropDownWidth = 380;
			this.fldATTRNAME.FieldName = "ATTRNAME";
			this.fldATTRNAME.Location = new System.Drawing.Point(125, 32);
			this.fldATTRNAME.Name = "fldATTRNAME";
			this.fldATTRNAME.RowsetName = "USRDEFATTR";
			this.fldATTRNAME.Size = new System.Drawing.Size(500, 22);
			this.fldATTRNAME.TabIndex = 1;
			// 
			// staATTRNAME
			// 
			this.staATTRNAME.AtomType = DalteRia.AtomType.UNDEFINED;
			this.staATTRNAME.ControlType = DalteRia.CtlType.StaticText;
			this.staATTRNAME.FieldName = "ATTRNAME";
			this.staATTRNAME.Location = new System.Drawing.Point(12, 32);
			this.staATTRNAME.Name = "staATTRNAME";
			this.staATTRNAME.Prefix = false;
			this.staATTRNAME.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.ALWAYS_REQUIRED;
			this.staATTRNAME.RowsetName = "USRDEFATTR";
			this.staATTRNAME.Size = new System.Drawing.Size(101, 22);
			this.staATTRNAME.TabIndex = 0;
			this.staATTRNAME.TabStop = false;
			this.staATTRNAME.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// tbAttributes
			// 
			this.tbAttributes.Location = new System.Drawing.Point(0, 0);
			this.tbAttributes.Name = "tbAttributes";
			this.tbAttributes.Size = new System.Drawing.Size(660, 24);
			this.tbAttributes.TabIndex = 0;
			this.tbAttributes.ToolBarButtonSize = DalteRia.Framework.Window.RowsetTreeDefNodeToolbar.ToolBarSize.CX_24_CY_24;
			// 
			// tabPageSections
			// 
			this.tabPageSections.Controls.Add(this.butAddRemove);
			this.tabPageSections.Controls.Add(this.lvSections);
			this.tabPageSections.Controls.Add(this.tbSections);
			this.tabPageSections.ImageIndex = 5;
			this.tabPageSections.Location = new System.Drawing.Point(4, 23);
			this.tabPageSections.Name = "tabPageSections";
			this.tabPageSections.Size = new System.Drawing.Size(660, 386);
			this.tabPageSections.TabIndex = 35;
			this.tabPageSections.Text = "Sections";
			// 
			// butAddRemove
			// 
			this.butAddRemove.Location = new System.Drawing.Point(520, 13);
			this.butAddRemove.Name = "butAddRemove";
			this.butAddRemove.Size = new System.Drawing.Size(128, 28);
			this.butAddRemove.TabIndex = 19;
			this.butAddRemove.Text = "Add/Remove";
			this.butAddRemove.Click += new System.EventHandler(this.OnAddRemoveClicked);
			// 
			// lvSections
			// 
			this.lvSections.AutoMoveAllowed = false;
			this.lvSections.AutoSort = false;
			this.lvSections.DownButton = null;
			this.lvSections.FullRowSelect = true;
			this.lvSections.HideSelection = false;
			this.lvSections.IsUserFlagFieldShown = true;
			this.lvSections.KeySearch = true;
			this.lvSections.Location = new System.Drawing.Point(13, 13);
			this.lvSections.MaxColumnSize = 40;
			this.lvSections.MinColumnSize = 5;
			this.lvSections.MultiSelect = false;
			this.lvSections.Name = "lvSections";
			this.lvSections.SelectedItem = null;
			this.lvSections.ShadeColor = System.Drawing.Color.WhiteSmoke;
			this.lvSections.Shaded = false;
			this.lvSections.Size = new System.Drawing.Size(501, 359);
			this.lvSections.SizeMethod = DalteRia.Toolkit.Window.ListViewBase.SizeMethodE.SizeAllColumns;
			this.lvSections.SmallImageList = this.images;
			this.lvSections.TabIndex = 18;
			this.lvSections.UpButton = null;
			this.lvSections.UseCompatibleStateImageBehavior = false;
			this.lvSections.UseDescription = true;
			this.lvSections.View = System.Windows.Forms.View.Details;
			this.lvSections.SetItemInfo += new DalteRia.Toolkit.Window.ListViewBase.SetItemInfoHandler(this.lvSections_SetItemInfo);
			// 
			// tbSections
			// 
			this.tbSections.Location = new System.Drawing.Point(0, 0);
			this.tbSections.Name = "tbSections";
			this.tbSections.Size = new System.Drawing.Size(660, 24);
			this.tbSections.TabIndex = 64;
			this.tbSections.ToolBarButtonSize = DalteRia.Framework.Window.RowsetTreeDefNodeToolbar.ToolBarSize.CX_24_CY_24;
			this.tbSections.Visible = false;
			// 
			// fldLASTMODIFDATE
			// 
			this.fldLASTMODIFDATE.BackColor = System.Drawing.SystemColors.Window;
			this.fldLASTMODIFDATE.DropDownWidth = 128;
			this.fldLASTMODIFDATE.FieldName = "LASTMODIFDATE";
			this.fldLASTMODIFDATE.Location = new System.Drawing.Point(109, 120);
			this.fldLASTMODIFDATE.Name = "fldLASTMODIFDATE";
			this.fldLASTMODIFDATE.RowsetName = "USRDEFATTRLST";
			this.fldLASTMODIFDATE.Size = new System.Drawing.Size(128, 22);
			this.fldLASTMODIFDATE.TabIndex = 7;
			this.fldLASTMODIFDATE.TabStop = false;
			// 
			// staLASTMODIFDATE
			// 
			this.staLASTMODIFDATE.AtomType = DalteRia.AtomType.UNDEFINED;
			this.staLASTMODIFDATE.ControlType = DalteRia.CtlType.StaticText;
			this.staLASTMODIFDATE.FieldName = "LASTMODIFDATE";
			this.staLASTMODIFDATE.Location = new System.Drawing.Point(12, 120);
			this.staLASTMODIFDATE.Name = "staLASTMODIFDATE";
			this.staLASTMODIFDATE.Prefix = false;
			this.staLASTMODIFDATE.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.ALWAYS_REQUIRED;
			this.staLASTMODIFDATE.RowsetName = "USRDEFATTRLST";
			this.staLASTMODIFDATE.Size = new System.Drawing.Size(84, 22);
			this.staLASTMODIFDATE.TabIndex = 6;
			this.staLASTMODIFDATE.TabStop = false;
			this.staLASTMODIFDATE.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// fldCREATIONDATE
			// 
			this.fldCREATIONDATE.BackColor = System.Drawing.SystemColors.Window;
			this.fldCREATIONDATE.DropDownWidth = 128;
			this.fldCREATIONDATE.FieldName = "CREATIONDATE";
			this.fldCREATIONDATE.Location = new System.Drawing.Point(109, 90);
			this.fldCREATIONDATE.Name = "fldCREATIONDATE";
			this.fldCREATIONDATE.RowsetName = "USRDEFATTRLST";
			this.fldCREATIONDATE.Size = new System.Drawing.Size(128, 22);
			this.fldCREATIONDATE.TabIndex = 5;
			this.fldCREATIONDATE.TabStop = false;
			// 
			// staCREATIONDATE
			// 
			this.staCREATIONDATE.AtomType = DalteRia.AtomType.UNDEFINED;
			this.staCREATIONDATE.ControlType = DalteRia.CtlType.StaticText;
			this.staCREATIONDATE.FieldName = "CREATIONDATE";
			this.staCREATIONDATE.Location = new System.Drawing.Point(12, 90);
			this.staCREATIONDATE.Name = "staCREATIONDATE";
			this.staCREATIONDATE.Prefix = false;
			this.staCREATIONDATE.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.ALWAYS_REQUIRED;
			this.staCREATIONDATE.RowsetName = "USRDEFATTRLST";
			this.staCREATIONDATE.Size = new System.Drawing.Size(84, 22);
			this.staCREATIONDATE.TabIndex = 4;
			this.staCREATIONDATE.TabStop = false;
			this.staCREATIONDATE.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// fldATTRLSTNAME
			// 
			this.fldATTRLSTNAME.BackColor = System.Drawing.SystemColors.Window;
			this.fldATTRLSTNAME.DropDownWidth = 380;
			this.fldATTRLSTNAME.FieldName = "ATTRLSTNAME";
			this.fldATTRLSTNAME.Location = new System.Drawing.Point(109, 32);
			this.fldATTRLSTNAME.Name = "fldATTRLSTNAME";
			this.fldATTRLSTNAME.RowsetName = "USRDEFATTRLST";
			this.fldATTRLSTNAME.Size = new System.Drawing.Size(500, 22);
			this.fldATTRLSTNAME.TabIndex = 1;
			// 
			// staATTRLSTNAME
			// 
			this.staATTRLSTNAME.AtomType = DalteRia.AtomType.UNDEFINED;
			this.staATTRLSTNAME.ControlType = DalteRia.CtlType.StaticText;
			this.staATTRLSTNAME.FieldName = "ATTRLSTNAME";
			this.staATTRLSTNAME.Location = new System.Drawing.Point(12, 32);
			this.staATTRLSTNAME.Name = "staATTRLSTNAME";
			this.staATTRLSTNAME.Prefix = false;
			this.staATTRLSTNAME.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.ALWAYS_REQUIRED;
			this.staATTRLSTNAME.RowsetName = "USRDEFATTRLST";
			this.staATTRLSTNAME.Size = new System.Drawing.Size(84, 22);
			this.staATTRLSTNAME.TabIndex = 0;
			this.staATTRLSTNAME.TabStop = false;
			this.staATTRLSTNAME.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// tbUsrDefAttrLst
			// 
			this.tbUsrDefAttrLst.Location = new System.Drawing.Point(0, 0);
			this.tbUsrDefAttrLst.Name = "tbUsrDefAttrLst";
			this.tbUsrDefAttrLst.Size = new System.Drawing.Size(728, 24);
			this.tbUsrDefAttrLst.TabIndex = 0;
			this.tbUsrDefAttrLst.ToolBarButtonSize = DalteRia.Framework.Window.RowsetTreeDefNodeToolbar.ToolBarSize.CX_24_CY_24;
			// 
			// tabUDAList
			// 
			this.tabUDAList.Controls.Add(this.tabPageDef);
			this.tabUDAList.Controls.Add(this.tabPageNote);
			this.tabUDAList.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabUDAList.ImageList = this.images;
			this.tabUDAList.Location = new System.Drawing.Point(0, 24);
			this.tabUDAList.Name = "tabUDAList";
			this.tabUDAList.SelectedIndex = 0;
			this.tabUDAList.Size = new System.Drawing.Size(728, 596);
			this.tabUDAList.TabIndex = 1;
			// 
			// tabPageDef
			// 
			this.tabPageDef.AutoScroll = true;
			this.tabPageDef.Controls.Add(this.fldATTRLSTSDESC);
			this.tabPageDef.Controls.Add(this.staATTRLSTSDESC);
			this.tabPageDef.Controls.Add(this.tabUDAListChild);
			this.tabPageDef.Controls.Add(this.fldLASTMODIFDATE);
			this.tabPageDef.Controls.Add(this.staLASTMODIFDATE);
			this.tabPageDef.Controls.Add(this.fldCREATIONDATE);
			this.tabPageDef.Controls.Add(this.staCREATIONDATE);
			this.tabPageDef.Controls.Add(this.fldATTRLSTNAME);
			this.tabPageDef.Controls.Add(this.staATTRLSTNAME);
			this.tabPageDef.ImageIndex = 0;
			this.tabPageDef.Location = new System.Drawing.Point(4, 23);
			this.tabPageDef.Name = "tabPageDef";
			this.tabPageDef.Size = new System.Drawing.Size(720, 569);
			this.tabPageDef.TabIndex = 0;
			this.tabPageDef.Text = "Definition";
			// 
			// fldATTRLSTSDESC
			// 
			this.fldATTRLSTSDESC.BackColor = System.Drawing.SystemColors.Window;
			this.fldATTRLSTSDESC.DropDownWidth = 380;
			this.fldATTRLSTSDESC.FieldName = "ATTRLSTSDESC";
			this.fldATTRLSTSDESC.Location = new System.Drawing.Point(109, 60);
			this.fldATTRLSTSDESC.Name = "fldATTRLSTSDESC";
			this.fldATTRLSTSDESC.RowsetName = "USRDEFATTRLST";
			this.fldATTRLSTSDESC.Size = new System.Drawing.Size(500, 22);
			this.fldATTRLSTSDESC.TabIndex = 3;
			// 
			// staATTRLSTSDESC
			// 
			this.staATTRLSTSDESC.AtomType = DalteRia.AtomType.UNDEFINED;
			this.staATTRLSTSDESC.ControlType = DalteRia.CtlType.StaticText;
			this.staATTRLSTSDESC.FieldName = "ATTRLSTSDESC";
			this.staATTRLSTSDESC.Location = new System.Drawing.Point(12, 60);
			this.staATTRLSTSDESC.Name = "staATTRLSTSDESC";
			this.staATTRLSTSDESC.Prefix = false;
			this.staATTRLSTSDESC.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.ALWAYS_REQUIRED;
			this.staATTRLSTSDESC.RowsetName = "USRDEFATTRLST";
			this.staATTRLSTSDESC.Size = new System.Drawing.Size(84, 22);
			this.staATTRLSTSDESC.TabIndex = 2;
			this.staATTRLSTSDESC.TabStop = false;
			this.staATTRLSTSDESC.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// tabPageNote
			// 
			this.tabPageNote.Controls.Add(this.fldATTRLSTNOTES);
			this.tabPageNote.ImageIndex = 1;
			this.tabPageNote.Location = new System.Drawing.Point(4, 23);
			this.tabPageNote.Name = "tabPageNote";
			this.tabPageNote.Size = new System.Drawing.Size(720, 569);
			this.tabPageNote.TabIndex = 1;
			this.tabPageNote.Text = "Note";
			// 
			// fldATTRLSTNOTES
			// 
			this.fldATTRLSTNOTES.AutoHScroll = false;
			this.fldATTRLSTNOTES.AutoVScroll = true;
			this.fldATTRLSTNOTES.BackColor = System.Drawing.SystemColors.Window;
			this.fldATTRLSTNOTES.Dock = System.Windows.Forms.DockStyle.Fill;
			this.fldATTRLSTNOTES.DropDownWidth = 696;
			this.fldATTRLSTNOTES.FieldName = "ATTRLSTNOTES";
			this.fldATTRLSTNOTES.Location = new System.Drawing.Point(0, 0);
			this.fldATTRLSTNOTES.Multiline = true;
			this.fldATTRLSTNOTES.Name = "fldATTRLSTNOTES";
			this.fldATTRLSTNOTES.RowsetName = "USRDEFATTRLST";
			this.fldATTRLSTNOTES.Size = new System.Drawing.Size(720, 569);
			this.fldATTRLSTNOTES.TabIndex = 2;
			// 
			// indicatorFldModNotes
			// 
			this.indicatorFldModNotes.BindedControl = this.tabPageNote;
			this.indicatorFldModNotes.FieldFullName = new DalteRia.Toolkit.FldFullName("USRDEFATTRLST", "ATTRLSTNOTES");
			// 
			// frmRepEditorChildUDAList
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(728, 617);
			this.Name = "frmRepEditorChildUDAList";
			this.Text = "List of User Defined Attributes";
			this.panelMain.ResumeLayout(false);
			this.tabUDAListChild.ResumeLayout(false);
			this.tabPageAttributes.ResumeLayout(false);
			this.tabPageSections.ResumeLayout(false);
			this.tabUDAList.ResumeLayout(false);
			this.tabPageDef.ResumeLayout(false);
			this.tabPageNote.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
