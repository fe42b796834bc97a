/*
 * Edits one rowset tree definition: a header row held in m_rowsetTree.rsRowsetTree, and a set of
 * node lines in the MODCARDGRP rowset, which is driven through m_scNode and drawn as a TreeView.
 * Each TreeNode's Tag holds the bookmark of its rowset line, and the CARDGRPID/FATHERCARDGRPID
 * fields encode the hierarchy that FillTreeView rebuilds recursively. Toolbar and menu commands on
 * nodes reach the tree through the Before/After execute handlers. Tree selection moves the
 * rowset's current line, and OnBeforeNodeSelected validates the line first unless m_bManualSelect
 * marks a programmatic selection. Two attribute forms, one for the tree and one for the selected
 * node, write their values back into ATTRSVAL, and BeforeSaveB chains every validation.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;

using DalteRia;
using DalteRia.Framework.Window;
using DalteRia.Toolkit.Window;
using DalteRia.UDA;

namespace sollazo
{
	public sealed partial class frmRepEditorChildRowsetTree : frmRepEditorChild
	{
		/// <summary>
		/// Serves both as the MenuItem.Name and as the translator key; OnNodeMouseClick finds the
		/// delete item by this name.
		/// </summary>
		private const string NEW_NODE = "miItemNewNode";
		private const string DELETE_NODE = "miDelNode";
		/// <summary>
		/// Together with the next two fields, this caches the system/section/module key of the last
		/// rowset-name choice list, so BuildRowsetNameChoiceLst only queries again when the key
		/// changes.
		/// </summary>
		private string m_strSystemName;
		private string m_strSectFullPath;
		private string m_strModuleName;
		/// <summary>
		/// Holds the CARDGRPID of the node that was selected when an insert began; it becomes the
		/// new line's FATHERCARDGRPID.
		/// </summary>
		private string m_strFatherRowsetId;
		/// <summary>
		/// Holds the GRPNAME chosen in the primary-key dialog; AfterOpenV writes it into the root
		/// line when it opens in INSERT_START mode.
		/// </summary>
		private string m_strRootRowsetName;
		/// <summary>
		/// Holds the highest CARDGRPID found while filling the tree; each inserted node takes this
		/// plus 10. BeginFillTreeView resets it to -1 before scanning.
		/// </summary>
		private int m_iBiggestRowsetID;
		/// <summary>
		/// Edits the attributes of the selected node line, while m_frmUserDefAttr edits those of
		/// the whole tree.
		/// </summary>
		private frmUserDefAttr m_frmUDANode;
		/// <summary>
		/// Handles the MODCARDGRP node rowset; its Rowset is the node rowset that every tree method
		/// reads and writes.
		/// </summary>
		private RowsetTreeDefNodeHandler m_scNode;
		private System.EventHandler m_evRowsetTreeAttrChanged;
		private System.EventHandler m_evNodeAttrChanged;
		private FldGetDefAnsEventHandler m_evFldGetDefAns;

        private RepRowsetTree m_rowsetTree;
		private RowsetTreeDefNodeHandler.ExecuteCmdEventHandler m_evAfterExecuteCmd;
		private RowsetTreeDefNodeHandler.ExecuteCmdEventHandler m_evBeforeExecuteCmd;

		/// <summary>
		/// While true, OnBeforeNodeSelected skips its validation and IsNodeAlreadyInRowsetTree
		/// skips its duplicate check.
		/// </summary>
		private bool m_bManualSelect = false; //Used to avoid problems with rowsets in cursor mode. (Setting CurrentLine in cursor mode deletes the current line from the BD).
        private System.Windows.Forms.Panel panelModNode;
		private RowsetTreeDefNodeToolbar scNodeCtlModNode;
		private DalteRiaField fldMODNAME;
		private DalteRiaStat staSEQNAME;
		private DalteRiaField fldSEQNAME;
		private DalteRiaField fldISPKBROKEN;
		private DalteRiaStat staSQLCACHEOPT;
		private DalteRiaField fldSQLCACHEOPT;
		private DalteRiaField fldDELAYREADING;
		private DalteRiaField fldROWSETTYPE;
		private DalteRiaField fldROWSETNAME;
		private DalteRiaField fldNODEID;
		private DalteRiaField fldFATHERNODEID;
		private DalteRiaStat staROWSETTREENAMECASE;
		private DalteRiaField fldROWSETTREENAMECASE;
		private DalteRiaField fldROWSETTREEOPT;
		private DalteRiaStat staROWSETTREEOPT;
		private DalteRiaField fldROWSETTREEDESC;
		private RowsetTreeDefNodeToolbar tbSystem;
		private System.Windows.Forms.TabControl tabControlRowsetTree;
		private DalteRiaField fldAPPSYSTNAME;
        private DalteRiaField fldSECTFULLPATH;
        private System.Windows.Forms.TabControl tabControlNode;
        private System.Windows.Forms.TabPage tabPageDef;
		private System.Windows.Forms.TabPage tabPageDef2;
		private System.Windows.Forms.TabPage tabPageFieldUDA;
		private System.Windows.Forms.TabPage tabPageDesc;
		private FldLinkLabel staLinkAPPSYSTNAME;
		private FldLinkLabel staLinkSECTFULLPATH;
		private FldLinkLabel staLinkMODNAME;
		private FldLinkLabel staLinkROWSETNAME;
		private System.Windows.Forms.Button butDwn;
		private System.Windows.Forms.Button butUp;
		private System.Windows.Forms.Panel panelTop;
		private System.Windows.Forms.Panel panelGeneral;
		private System.Windows.Forms.TabPage tabPageUDA;
		private TreeViewRowsetTree treeViewRowsetTree;
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.TabPage tabPageAdvanced;
		private DalteRiaStat staAUTOINCMODE;
		private DalteRiaField fldAUTOINCMODE;
		private DalteRiaStat staDELCACHESIZE;
		private DalteRiaField fldDELCACHESIZE;
		private DalteRiaStat staDATACACHESIZE;
		private DalteRiaField fldDATACACHESIZE;
		private DalteRiaStat staROWSETOPT;
		private DalteRiaField fldROWSETOPT;
		private DalteRiaStat staISPKBROKEN;
		private DalteRiaStat staDELAYREADING;
		private DalteRiaStat staROWSETTYPE;
		private DalteRiaField fldROWSETTREESDESC;
		private DalteRiaStat staROWSETTREESDESC;
        private DalteRiaStat staNODESDESC;
        private DalteRiaField fldNODESDESC;
        private DalteRiaField fldCLASSNAME;
        private DalteRiaStat staCLASSNAME;
		private System.Windows.Forms.Panel panel1;
		private DalteRiaField fldISSELECTIVEUPDATE;
		private DalteRiaStat staISSELECTIVEUPDATE;
        private IndicatorFieldFilled indicatorFldModNotes;
		private System.Windows.Forms.Button btnShowRowsetTree;
		private System.Windows.Forms.ImageList imagesSpicing;
		private System.Windows.Forms.FlowLayoutPanel flPnlMain;
		private System.Windows.Forms.FlowLayoutPanel flPnlAdv;
        private DalteRiaStat staNODECLASSNAME;
        private DalteRiaField fldNODECLASSNAME;
        private System.Windows.Forms.Button btnSqlCmds;

		public frmRepEditorChildRowsetTree()
		{
            InitializeComponent();
		}
		
		/// <summary>
		/// InitializeComponent must run before any control field is touched. The handler, UDA forms
		/// and event subscriptions are all created here, and Dispose undoes them.
		/// </summary>
		public frmRepEditorChildRowsetTree(DalteRia.Application app, DalteRia.Framework.Window.Ext.frmBaseSBEditor repEditor, ISelectionBufferUI selectionBufferUI, frmUserDefAttr frmUserDefAttr, Rowset rsSelectionBuffer) : base(app, repEditor, selectionBufferUI, frmUserDefAttr, rsSelectionBuffer, "CARD", RepEditorChildTypeE.RE_ROWSETTREE, "txtfrmRepCard")
		{
			m_strRootRowsetName = String.Empty;
			m_strSystemName = String.Empty;
			m_strSectFullPath = String.Empty;
			m_strModuleName = String.Empty;
			m_strFatherRowsetId = String.Empty;

            InitializeComponent();
			
			// The rest of the class reads rsRowsetTree and rsRowsetTreeDefNode through this typed
			// reference.
			m_rowsetTree = (RepRowsetTree)base.RowsetTree;
			
			this.InitSystemToolbarv(tbSystem.Items);
			
			//Main tab config
			RowsetTreeDefNode nodeDef = base.RowsetTree.RowsetTreeDef.FindNode("MODCARDGRP");
			// Builds a handler for the MODCARDGRP definition node beneath the form's framework
			// handler.
			m_scNode = new RowsetTreeDefNodeHandler((RowsetTreeDefNodeHandler)base.RowsetTreeDefFramework, nodeDef, false);
			// Hides the record navigation and duplicate buttons on the node toolbar, because the
			// tree itself is used to move between nodes.
			scNodeCtlModNode.Items["butFirst"].Visible = false;
			scNodeCtlModNode.Items["butPrevious"].Visible = false;
			scNodeCtlModNode.Items["butNext"].Visible = false;
			scNodeCtlModNode.Items["butLast"].Visible = false;
			scNodeCtlModNode.Items["butSep1"].Visible = false;
			scNodeCtlModNode.Items["butDuplicate"].Visible = false;
			// Binds the toolbar to m_scNode, so its commands raise m_scNode's BeforeExecuteCmd and
			// AfterExecuteCmd.
			scNodeCtlModNode.RowsetTreeDefNodeHandler = m_scNode; 
			
			m_iBiggestRowsetID = 0;
			
			//UDAs
			m_frmUserDefAttr.AttachToForm(this.tabPageUDA);
			// This second UDA form belongs to this class, and Dispose detaches and disposes it.
			m_frmUDANode = new frmUserDefAttr(m_app);
			m_frmUDANode.AttachToForm(this.tabPageFieldUDA);
			
			// The delegates are kept in fields so that Dispose can remove the same instances.
			m_evAfterExecuteCmd = new RowsetTreeDefNodeHandler.ExecuteCmdEventHandler(OnRowsetAfterExecuteCmd);
            m_scNode.AfterExecuteCmd += m_evAfterExecuteCmd;
			
			m_evBeforeExecuteCmd = new RowsetTreeDefNodeHandler.ExecuteCmdEventHandler(OnRowsetBeforeExecuteCmd);
            m_scNode.BeforeExecuteCmd += m_evBeforeExecuteCmd;

			m_evFldGetDefAns = new FldGetDefAnsEventHandler(OnFldGetDefAns);
			// Subscribes to an application-level event, so the form stays referenced by m_app
			// until Dispose removes the handler.
			m_app.FldGetDefAns += m_evFldGetDefAns;
			
			m_evRowsetTreeAttrChanged = new System.EventHandler(OnRowsetTreeAttrChanged);
			this.m_frmUserDefAttr.ValueChanged += m_evRowsetTreeAttrChanged;
			
			m_evNodeAttrChanged = new System.EventHandler(OnNodeAttrChanged);
			this.m_frmUDANode.ValueChanged += m_evNodeAttrChanged;

			if (frmMain.SQLDesignMode) //Do not log this change.
			{
                // Sets the GRPINSTOPT default from a message atom, only when SQL design mode is
                // on.
                fldROWSETOPT.FieldDef.DefaultValue = m_app.GetAtomText("GrpInstOptDefValSqld", AtomType.Message);
			}
			
		}

		/// <summary>
		/// Detaches both UDA forms from their tabs, then removes each event handler and clears its
		/// field before disposing owned objects and calling the base.
		/// </summary>
		protected override void Dispose(bool bDisposing)
		{
			if (bDisposing)
			{
				m_frmUserDefAttr.DetachToForm(this.tabPageUDA);
				m_frmUDANode.DetachToForm(this.tabPageFieldUDA);
				
				if (m_evNodeAttrChanged != null)
				{
					m_frmUDANode.ValueChanged -= m_evNodeAttrChanged;
					m_evNodeAttrChanged = null;
				}

				m_frmUDANode.Dispose();
				
				if (m_evAfterExecuteCmd != null)
				{
					m_scNode.AfterExecuteCmd -= m_evAfterExecuteCmd;
					m_evAfterExecuteCmd = null;
				}

				if (m_evBeforeExecuteCmd != null)
				{
					m_scNode.BeforeExecuteCmd -= m_evBeforeExecuteCmd;
					m_evBeforeExecuteCmd = null;
				}

				if (m_evFldGetDefAns != null)
				{
					m_app.FldGetDefAns -= m_evFldGetDefAns;
					m_evFldGetDefAns = null;
				}

				if(components != null)
				{
					components.Dispose();
				}
				
				if (m_scNode != null)
				{
					m_scNode.Dispose();
					m_scNode = null;
				}

				if (m_evRowsetTreeAttrChanged != null)
				{
					this.m_frmUserDefAttr.ValueChanged -= m_evRowsetTreeAttrChanged;
					m_evRowsetTreeAttrChanged = null;
				}
			}//End if (bDisposing == true)
			base.Dispose(bDisposing);
		}//End Sub
		
        /// <summary>
        /// Makes sure the GRPNAME choice list is filled, using the LISTVIEWCARD
        /// system/section/module values, and then shows the key dialog. On OK it stores the chosen
        /// GRPNAME for AfterOpenV to use.
        /// </summary>
        public override bool AskForPrimaryKeyB(Rowset rs)
        {
            bool bRet = false;
            // InitV empties this list, so the first call afterwards attempts a rebuild;
            // BuildRowsetNameChoiceLst still skips the rebuild when its cached key matches.
            if (this.fldROWSETNAME.FieldDef.ChoiceList.List == String.Empty)
            {
                FieldDef fldListSystName = m_app.FieldDef("LISTVIEWCARD", "APPSYSTNAME");
                FieldDef fldListSectFullPath = m_app.FieldDef("LISTVIEWCARD", "SECTFULLPATH");
                FieldDef fldListModName = m_app.FieldDef("LISTVIEWCARD", "MODNAME");
                BuildRowsetNameChoiceLst(fldListSystName.Value, fldListSectFullPath.Value, fldListModName.Value);
            }

            // The dialog receives the GRPNAME choice list of the node rowset definition, and the
            // using block disposes it after ShowDialog.
            using (frmRepEditorChildRowsetTreePK askPk = new frmRepEditorChildRowsetTreePK(rs, this.scNodeCtlModNode.RowsetTreeDefNodeHandler.RowsetTreeDefNode.RowsetDef.FieldDefs["GRPNAME"].ChoiceList.List))
            {
                bRet = (askPk.ShowDialog(m_repEditor) == DialogResult.OK);
                if (bRet)
                {
                    FieldDef fldGROUPNAME = m_app.FieldDef("LISTVIEWCARD", "GRPNAME");
                    m_strRootRowsetName = fldGROUPNAME.Value;
                }
            }

            return bRet;
        }

		public override void InitV()
		{
            base.InitV();

            // Binds the top toolbar to the framework handler, which covers the whole rowset tree.
            tbSystem.RowsetTreeDefNodeHandler = (RowsetTreeDefNodeHandler) base.RowsetTreeDefFramework;

			// do not filter rowset names because this rowset choice list doesn't depend on user security
			this.fldROWSETNAME.FieldDef.ChoiceList.List = String.Empty;
			
			//Disable controls
			butUp.Enabled = false;
			// Both move buttons stay disabled until UpdateButtonStatev enables them from the
			// selected node's sibling position.
			butDwn.Enabled = false;
		}//End function

		/// <summary>
		/// Builds the tree's context menu after base initialization, when the node handler's
		/// command holder is available.
		/// </summary>
		public override void PostInitV()
		{
			base.PostInitV();
			
			MenuItem miNewNode;
			MenuItem miDelNode;
			
			ContextMenu contextMenu = new ContextMenu();
			
			// The item names double as translator keys, so each label comes from the same constant
			// that names its menu item.
			string strNewNodeMenuText = m_txtTranslator.GetItemText(NEW_NODE, "Text");
			string strDelNodeMenuText = m_txtTranslator.GetItemText(DELETE_NODE, "Text");
			
			DalteRia.Toolkit.Window.CmdHolder cmdHolder = this.scNodeCtlModNode.RowsetTreeDefNodeHandler.CommandHolder;


			miNewNode = new MenuItem(strNewNodeMenuText);
			miNewNode.Name = NEW_NODE;
			
			miDelNode = new MenuItem(strDelNodeMenuText);
			miDelNode.Name = DELETE_NODE;

			contextMenu.MenuItems.Add(0, miNewNode);
			contextMenu.MenuItems.Add(1, miDelNode);
			
			// OnNodeMouseClick adjusts this menu and the selection before WinForms shows it on
			// right-click.
			this.treeViewRowsetTree.ContextMenu = contextMenu;
			this.treeViewRowsetTree.NodeMouseClick += OnNodeMouseClick;
			
			// Registers the two menu items as triggers for the handler's ItemNew and ItemDel
			// commands.
			cmdHolder.AddTrigger(null, "ItemNew", miNewNode);
			cmdHolder.AddTrigger(null, "ItemDel", miDelNode);
		}

        [SuppressMessage("Microsoft.Usage", "CA2232:MarkWindowsFormsEntryPointsWithStaThread", Justification = "Is STAThread")]
		private void OnNodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				// Delete is enabled only on a node that has a parent, so the root can never be
				// deleted from the menu, and only when the handler's effective rights allow
				// deletion.
				this.treeViewRowsetTree.ContextMenu.MenuItems[DELETE_NODE].Enabled = ((e.Node != null) && (e.Node.Parent != null) && (m_scNode.EffectiveAllowDelete));
                // A right-click does not select a node in WinForms, so the node is selected here.
                // That fires BeforeSelect, which may cancel the change when the current line is
                // invalid.
                if (!ReferenceEquals(e.Node, treeViewRowsetTree.SelectedNode))
                {
                    treeViewRowsetTree.SelectedNode = e.Node;
                }
			}
		}//End sub

        [SuppressMessage("Microsoft.Usage", "CA2232:MarkWindowsFormsEntryPointsWithStaThread", Justification = "Is STAThread")]
		public override void AfterOpenV(OpenItemModeE eMode)
		{
			// Rebuilds the whole editor from the opened data; when no header row exists it empties
			// the tree and the node attributes instead.
			RCRowsetTree rsAdmControlDef = m_rowsetTree.rsRowsetTree;
			
			//Main tab
			if (rsAdmControlDef.LineCount > 0)
			{
				// Insert modes copy CARDNAMECASE from the selection buffer, while edit mode lets
				// SCUtil reconcile CARDNAMECASE with CARDNAME.
				switch (eMode)
				{
					case OpenItemModeE.ITEM_OPEN_MODE_INSERT_START:
					case OpenItemModeE.ITEM_OPEN_MODE_INSERT_COPY:
						//Propagate double hierarchy
						FieldDef fldCard = base.SelectionBufferRowset.RowsetDef.FieldDefs["CARDNAMECASE"];
                        this.fldROWSETTREENAMECASE.FieldDef.Value = fldCard.Value;
                        break;
					case OpenItemModeE.ITEM_OPEN_MODE_EDIT:
                        SCUtil.EnsureCaseSensitiveName(rsAdmControlDef.fldCARDNAMECASE, rsAdmControlDef.fldCARDNAME);
						break;
					default:
						break;
				}//End switch
				
				
				//OPEN, IMPORT
				if ((eMode == OpenItemModeE.ITEM_OPEN_MODE_EDIT) || (eMode == OpenItemModeE.ITEM_OPEN_MODE_INSERT_COPY))
				{
					// Only edited and copied trees already hold node lines whose selective-update
					// value must be set up.
					this.m_rowsetTree.rsRowsetTreeDefNode.SetIsSelectiveUpdateValue();
				}
				
				// Loads the choice list of rowset names for the tree's own system, section and
				// module before any node is shown.
				BuildRowsetNameChoiceLst(this.fldAPPSYSTNAME.FieldDef.Value, this.fldSECTFULLPATH.FieldDef.Value, this.fldMODNAME.FieldDef.Value);
				
				if (eMode == OpenItemModeE.ITEM_OPEN_MODE_INSERT_START) //NEW_FROM
				{
					// Creates the root line: FATHERCARDGRPID "0" and CARDGRPID "10".
					// BeginFillTreeView then starts from father 0, so this line becomes the single
					// top-level node.
					this.m_scNode.Rowset.AddBlankLine(true);
					this.fldROWSETNAME.FieldDef.Value = m_strRootRowsetName;
					this.fldFATHERNODEID.FieldDef.Value = "0";
					this.fldNODEID.FieldDef.Value = "10";
					
					if (frmMain.SQLDesignMode)
					{
						this.fldROWSETTYPE.FieldDef.Value = "1"; //By default the first node is Dynamic.
					}
				}//End if
				
				// This must follow the root-line setup above, so that the new root appears in the
				// tree.
				BeginFillTreeView();
				
				UpdateButtonStatev();
				
				// Loads the tree-level attributes from the header row's ATTRSVAL.
				this.m_frmUserDefAttr.SelectItemV(m_rowsetTree.rsRowsetTree.fldATTRSVAL.Value, fldAPPSYSTNAME.FieldDef.Value, fldSECTFULLPATH.FieldDef.Value, frmUserDefAttr.AttrCategoryE.UDA_RowsetTreeDef);
			}
			else
			{
				this.treeViewRowsetTree.Nodes.Clear();
				if (this.m_frmUserDefAttr != null)
				{
					m_frmUDANode.ClearUDAPanel();
				}
			}

            // The links, the buttons, the tree and both attribute forms are usable only while a
            // header row exists.
            SCUtil.EnableControl(m_rowsetTree.rsRowsetTree.LineCount != 0, staLinkAPPSYSTNAME, staLinkSECTFULLPATH,  staLinkMODNAME,  staLinkROWSETNAME, 
                                  btnSqlCmds, btnShowRowsetTree, treeViewRowsetTree, m_frmUserDefAttr, m_frmUDANode);
            													
			base.AfterOpenV(eMode);
		}//End Sub

        protected override void EnforceSecurity()
        {
            base.EnforceSecurity();
            // The SQL commands button also requires the section's compatibility level to differ
            // from HARD.
            this.btnSqlCmds.Enabled = m_rowsetTree.rsRowsetTree.LineCount > 0 &&
                                      (StudioSecurity.GetSectionCompatbility(GetSystemFromEditor(), GetSectionFromEditor()) != sdProtec.CompatibilityLevelE.COMPATIBILITY_LEVEL_HARD);

            if (this.fldDELAYREADING.FieldDef.IsSelectable) //Changed by minimum security level.
            {
                // This reapplies the root-only restrictions on DELAYREADING and ISPKBROKEN after
                // security has changed their selectability.
                UpdateButtonStatev();
            }
        }//End function

		[SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults", Justification = "Method result mistake")]
		protected override void SetReadOnlyState(bool bEnabled)
		{
			base.SetReadOnlyState(bEnabled);

            sdAllow enabled = (bEnabled) ? sdAllow.ALLOW_TRUE : sdAllow.NOT_ALLOWED;

			((RowsetTreeDefNodeHandler) base.RowsetTreeDefFramework).AllowInsert = enabled;
			bEnabled &= (m_rowsetTree.rsRowsetTree.LineCount != 0);
            enabled = (bEnabled) ? sdAllow.ALLOW_TRUE : sdAllow.NOT_ALLOWED;

			((RowsetTreeDefNodeHandler) base.RowsetTreeDefFramework).AllowUpdate = enabled;
			((RowsetTreeDefNodeHandler) base.RowsetTreeDefFramework).AllowDelete = enabled;

			m_scNode.AllowInsert = enabled;
			m_scNode.AllowUpdate = enabled;
			m_scNode.AllowDelete = enabled;
			
			//Interface
			SCUtil.EnableControl(bEnabled, m_frmUserDefAttr, m_frmUDANode);
		}

		//SAVE
        public override bool BeforeSaveB()
        {
            RCRowsetTree rs;
            string strMsg = String.Empty;
            bool valid = true;

            // Runs checks in order, and the first failure skips every later one: base, then delete
            // or save validation, the active node line, the tree structure, the tree UDAs and the
            // node UDAs.
            valid = base.BeforeSaveB();

            if (valid)
            {
                rs = m_rowsetTree.rsRowsetTree;
                // A deleted tree only needs the delete checks; name, node and attribute validation
                // apply only to a tree that is kept.
                if (m_scNode.GetItemState() == LineState.LineStateDeleted)
                {
                    valid = m_rowsetTree.ValidateBeforeDelete();
                }
                else
                {
                    SCUtil.EnsureCaseSensitiveName(rs.fldCARDNAMECASE, rs.fldCARDNAME);
                    m_rowsetTree.rsRowsetTreeDefNode.GetIsSelectiveUpdateValue();

                    valid = m_rowsetTree.ValidateBeforeSave();
                    if (valid)
                    {
                        // ValidActiveLine returns 0 when the current node line is valid.
                        valid = (m_scNode.Rowset.ValidActiveLine() == 0);
                    }

                    if (valid)
                    {
                        // Nodes[0] needs the tree to hold its root at this point. A non-empty
                        // strMsg with a true result is only a warning: it is shown, and the save
                        // goes on.
                        valid = m_rowsetTree.ValidateNodes(treeViewRowsetTree.Nodes[0], null, ref strMsg);
                        if (valid && strMsg != String.Empty)
                        {
                            MessageBox.Show(strMsg, m_app.GetAtomText("txtPrgTitle", AtomType.Message), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                    }

                    if (valid)
                    {
                        valid = (m_frmUserDefAttr.IsValidB());
                    }
                    if (valid)
                    {
                        valid = m_frmUDANode.IsValidB();
                    }
                }
            }

            return valid;
        }//End function
		
		/// <summary>
		/// Rebuilds the GRPNAME choice list only when all three keys are non-empty and at least one
		/// differs from the cache. For example, a repeat call with the same system, section and
		/// module does nothing, while a call with any key empty leaves both the list and the cache
		/// unchanged.
		/// </summary>
		public void BuildRowsetNameChoiceLst(string strSystName, string strSectFullPath, string strModName)
		{
			if ((strSystName != String.Empty) && (strSectFullPath != String.Empty) && (strModName != String.Empty))
			{
				if ((m_strSystemName != strSystName) || (m_strSectFullPath != strSectFullPath) || (m_strModuleName != strModName)) 
				{
                    fldROWSETNAME.FieldDef.ChoiceList.List = RepRowset.BuildRowsetNameChoiceLst(m_app, strSystName, strSectFullPath, strModName);

					m_strSystemName = strSystName;
					m_strSectFullPath = strSectFullPath;
					m_strModuleName = strModName;
				}//End if
			}//End if
		}
		
		/// <summary>
		/// Adds a tree node for each undeleted line whose FATHERCARDGRPID equals iFatherNodeId,
		/// then recurses with that line's CARDGRPID. For lines (10,father 0), (20,father 10) and
		/// (30,father 10), a start at 0 gives root 10 with children 20 and 30, and
		/// m_iBiggestRowsetID becomes 30. Each level scans every line.
		/// </summary>
		private void FillTreeView(TreeNodeCollection nodes, RCRowsetTreeDefNode rs, int iFatherNodeId)
		{
			int iLineCount;
			int iNodeId;

			TreeNode newNode = null;
			
			iLineCount = rs.LineCount;
			newNode = null;
			if (rs != null) 
			{
				for (int iLine = 0; iLine < iLineCount; iLine++)
				{
					int? iFather = rs.fldFATHERCARDGRPID.GetValueAsInt(iLine);
					if (iFather == iFatherNodeId && iFather!=null && rs.ThisLineState(iLine) != LineState.LineStateDeleted)
					{
						// The tag is the line's bookmark, which stays valid when line indexes
						// change. InsertNode also selects each new node, and BeginFillTreeView
						// moves the selection back to the root afterwards.
						newNode = InsertNode(nodes, rs.LineBookmark(iLine), rs.fldGRPNAME.GetValue(iLine, false));
						iNodeId = rs.fldCARDGRPID.GetValueAsInt(iLine).Value;

						if (m_iBiggestRowsetID < iNodeId) 
						{
							m_iBiggestRowsetID = iNodeId;
						}
						FillTreeView(newNode.Nodes, rs, rs.fldCARDGRPID.GetValueAsInt(iLine).Value);
					}//End if
				}//End for
			}//End if
		}//End Sub
		
        [SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults", Justification = "Method result mistake")]
		private void FillUDANode()
		{
			// Shows the attributes of whichever node line is current, so the line must be selected
			// before this call.
			RCRowsetTreeDefNode rs = (RCRowsetTreeDefNode) m_scNode.Rowset;
			
			m_frmUDANode.SelectItemV(rs.fldATTRSVAL.Value, fldAPPSYSTNAME.FieldDef.Value, fldSECTFULLPATH.FieldDef.Value, frmUserDefAttr.AttrCategoryE.UDA_RowsetTreeDefNode);
		}
		
        private void BeginFillTreeView()
        {
            // Redrawing is suspended while every node is cleared and re-added.
            treeViewRowsetTree.BeginUpdate();

            m_iBiggestRowsetID = -1;

            treeViewRowsetTree.Nodes.Clear();

            RCRowsetTreeDefNode rs = m_scNode.Rowset as RCRowsetTreeDefNode;

            FillTreeView(treeViewRowsetTree.Nodes, rs, SCUtil.ConvertToInt(rs.fldFATHERCARDGRPID.GetValue(0, false)));

            if (treeViewRowsetTree.Nodes.Count > 0)
            {
                // Selects the root in both the tree and the rowset, keeping the two in step before
                // the node UDAs are loaded.
                treeViewRowsetTree.SelectedNode = treeViewRowsetTree.Nodes[0];
                m_scNode.Rowset.SelectLine(0);
            }

            FillUDANode();

            treeViewRowsetTree.EndUpdate();

            // After ExpandAll every node is visible, so the Next and Previous commands, which step
            // through visible nodes, reach every node.
            treeViewRowsetTree.ExpandAll();
        }//End Sub


#region Nodes manager
		/// <summary>
		/// Appends a tagged node to the given collection, or to the top level when that collection
		/// is null, and selects it. The finally block resets m_bManualSelect even when an exception
		/// is thrown.
		/// </summary>
		private TreeNode InsertNode(TreeNodeCollection nodes, IntPtr iLineBmrk, String strText)
		{
			TreeNode newNode = null;
			try
			{
				m_bManualSelect = true;
				if (nodes == null)
				{
					nodes = this.treeViewRowsetTree.Nodes;
				}
				newNode = new TreeNode(strText);
				newNode.Tag = iLineBmrk;
				nodes.Add(newNode);
                treeViewRowsetTree.SelectedNode = newNode;
			}
			finally
			{
				m_bManualSelect = false;
            }
			return newNode;
		}//End Sub

		/// <summary>
		/// Removes a node and its subtree from the tree and from the rowset, then selects a
		/// neighbour and syncs the rowset line to it. The node must have a parent, which the
		/// disabled root delete ensures.
		/// </summary>
		private void DeleteNode(TreeNode node)
		{
			TreeNode pareNode;
			int iSelect;
			int iIndex;

			try
			{
				m_bManualSelect = true;
				pareNode = node.Parent;
				iIndex = node.Index;
				iSelect = m_scNode.CurrentLine;

				// The node's own line has already been deleted by the command that led here, so
				// only its descendants' lines are deleted here.
				DeleteLines(node);
				node.Remove();

				// The new selection keeps the same index, or steps back one index when the removed
				// node was last. For example, removing index 2 of 3 children selects index 1, and
				// removing an only child gives -1, which selects the parent.
				if (iIndex >= pareNode.Nodes.Count)
				{
					iIndex = iIndex - 1;
				}//End If

				if (iIndex == -1)
				{
					treeViewRowsetTree.SelectedNode = pareNode;
				}
				else
				{
					treeViewRowsetTree.SelectedNode = pareNode.Nodes[iIndex];
				}//End if

				// Resolves the new selection through its bookmark, because the deletions above may
				// have shifted line indexes.
				iSelect = m_scNode.Rowset.LineFromBookmark((IntPtr) treeViewRowsetTree.SelectedNode.Tag);
				m_scNode.Rowset.SelectLine(iSelect, false, true);
							
				FillUDANode();
				UpdateButtonStatev();
			}
			finally
			{
				m_bManualSelect = false;
			}
		}//End Sub


		/// <summary>
		/// Deletes the rowset lines of every descendant, depth first, and removes their tree nodes.
		/// Because Remove shifts the collection, the loop always takes Nodes[0], and it captures
		/// the count before the loop.
		/// </summary>
		private void DeleteLines(TreeNode node)
		{
            int iNodeCount;
            TreeNode thisNode = null;

            Rowset rs = m_scNode.Rowset;

            iNodeCount = node.Nodes.Count;
            
            for(int i=0; i<iNodeCount; i++)
			{
                thisNode = node.Nodes[0];
                if (thisNode.Nodes.Count > 0)
                {
                    DeleteLines(thisNode);
                }
                // Each line is located through its bookmark and selected without notification
                // before DeleteLine removes it.
                rs.SelectLine(rs.LineFromBookmark((IntPtr) thisNode.Tag), false, false);
                rs.DeleteLine();
                thisNode.Remove();
			}
		}//End Sub
#endregion Nodes manager
		/// <summary>
		/// Swaps the selected node with its previous or next sibling, then swaps their CARDGRPIDs.
		/// For example, moving index 2 up inserts it at 1, so nodes[iIndexOld], that is nodes[2],
		/// is the former index-1 sibling, and UpdateLines receives that sibling followed by the
		/// moved node.
		/// </summary>
		private void MoveNode(TreeNode node, bool bUp)
		{
			TreeNodeCollection nodes;

			TreeNode nodeSelected = node.TreeView.SelectedNode;

            int iIndexNew;
			int iIndexOld = nodeSelected.Index;
			
			nodes = (nodeSelected.Parent == null) ? this.treeViewRowsetTree.Nodes : nodeSelected.Parent.Nodes;
			iIndexNew = (bUp) ? (node.Index - 1) : (node.Index + 1);

			nodes.Remove(node);
			nodes.Insert(iIndexNew, node);
			// Selects the moved node again after the Remove and Insert above.
			node.TreeView.SelectedNode = nodeSelected;

			//' UPDATE INDEXES
			UpdateLines(new TreeNode[]{nodes[iIndexOld], nodeSelected});
			UpdateButtonStatev();
		}//End Sub
		

		/// <summary>
		/// Passes CARDGRPIDs along the list: the first node takes the selected node's id, and each
		/// later node takes the previous node's old id. With the sibling at 20 and the moved node
		/// at 30, they end up as 30 and 20, and each node's children get their FATHERCARDGRPID
		/// rewritten to the new id.
		/// </summary>
		private void UpdateLines(TreeNode[] nodelst)
		{
			try
			{
				m_bManualSelect = true;
                Rowset rs = m_scNode.Rowset;

                // The starting id comes from the selected node's line, which is the moved node
                // when MoveNode calls this method.
                int iCurLine = rs.LineFromBookmark((IntPtr) treeViewRowsetTree.SelectedNode.Tag);
				rs.SelectLine(iCurLine, false, false);

			    int iNodeId = Convert.ToInt32(fldNODEID.FieldDef.Value);
                
                foreach (TreeNode node in nodelst)
                {
                    rs.SelectLine(rs.LineFromBookmark((IntPtr)node.Tag), false, false);
                    int iTemp = rs.CurrentLine; //Index de la linea en la cual se hara la modificacion
                    int iSalvaNodeId = Convert.ToInt32(fldNODEID.FieldDef.Value);

                    fldNODEID.FieldDef.SetValue(iNodeId.ToString(), true, SetFieldOpt.Normal); //no se calcula la altura porque el ReSort tambien lo hace
                    fldFATHERNODEID.FieldDef.Value = fldFATHERNODEID.FieldDef.Value;

                    // Each node's line is replaced by a copy appended at the end, and the Tag is
                    // moved to the copy's bookmark before the original is deleted. Line indexes
                    // shift as a result, so every later lookup goes through a bookmark.
                    rs.CopyLineFrom(rs, CopyFieldOpt.NoAutoIncrFields, true, true);
                    node.Tag = rs.LineBookmark(rs.LineCount - 1);
                    rs.SelectLine(iTemp);
                    rs.DeleteLine();

                    // Only direct children are re-parented, since the ids of deeper descendants do
                    // not change.
                    int iChilds = node.GetNodeCount(false);
                    for (int child = 0; child < iChilds; child++)
                    {
                        rs.SelectLine(rs.LineFromBookmark((IntPtr)node.Nodes[child].Tag), false, false);
                        fldFATHERNODEID.FieldDef.Value = iNodeId.ToString();
                    }

                    iNodeId = iSalvaNodeId;
                    rs.SelectLine(rs.LineFromBookmark((IntPtr)node.Tag), false, false);
                    iCurLine = rs.LineFromBookmark((IntPtr)node.Tag);
                }
                // Leaves the last processed node's line current, with notification, which is the
                // moved node when MoveNode calls this method.
                rs.SelectLine(iCurLine, false, true);
			}
			finally
			{
				m_bManualSelect = false;
			}
		}
		
		
		/// <summary>
		/// Recomputes controls from the selected node and does nothing when no node is selected.
		/// The root cannot set DELAYREADING or ISPKBROKEN and cannot be deleted, and each move
		/// button is disabled at its end of the sibling list.
		/// </summary>
		private void UpdateButtonStatev()
		{
			TreeNode nodeSelected = this.treeViewRowsetTree.SelectedNode;
			
			if (nodeSelected != null)
			{
				TreeNodeCollection nodes;
                bool bIsRootNode = nodeSelected.Parent == null;

                fldDELAYREADING.FieldDef.IsSelectable = !bIsRootNode;
                fldISPKBROKEN.FieldDef.IsSelectable = !bIsRootNode;

                nodes = (bIsRootNode) ? this.treeViewRowsetTree.Nodes : nodeSelected.Parent.Nodes;
                
                this.butUp.Enabled = !(nodeSelected.Index == 0);
                this.butDwn.Enabled = !(nodeSelected.Index >= (nodes.Count - 1));
                ((ToolStrip)scNodeCtlModNode).Items["butDelete"].Enabled = (this.treeViewRowsetTree.Nodes.Count > 0 && this.treeViewRowsetTree.Nodes[0] != nodeSelected && m_scNode.EffectiveAllowDelete);
                // Refreshes the SQL button image at the same time as the node buttons.
                UpdateSpicingIndicator();
			}//End if
		}//End Sub

        [SuppressMessage("Microsoft.Usage", "CA2232:MarkWindowsFormsEntryPointsWithStaThread", Justification = "Is STAThread")]
		private void OnLinkClicked(Object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			FldLinkLabel link = sender as FldLinkLabel;
			if (link != null)
			{
				switch (link.FieldName)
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
						break;
				}
			}
        }//End Sub

		protected override void OnFldChange(object sender, FieldGenEventArgs e)
		{
            // Check that there is no other rowset in this rowset tree with the same name.
			if (e.FldEvent == FldEvent.On_Field_Changed && e.FieldDef.Name == "GRPNAME" && e.FieldDef.IsChanged && !e.FieldDef.IsNull && e.FieldDef.RowsetDef.Name == "MODCARDGRP")
			{
                TreeNode node = this.treeViewRowsetTree.SelectedNode;

                if (IsNodeAlreadyInRowsetTree(e.FieldDef))
                    e.FieldDef.Value = string.Empty;
                else if (node != null)
                    node.Text = fldROWSETNAME.FieldDef.Value; // Change label of spicing selected
            }

			// The base handler runs for every field event, including those handled above.
			base.OnFldChange(sender, e);
		}//End Sub
		
        /// <summary>
        /// Replaces the handler's own insert: it adds a child of the selected node and then sets
        /// Cancel so the standard insert does not also run. The insert is refused while the current
        /// line is invalid.
        /// </summary>
        private void OnRowsetBeforeExecuteCmd(object sender, RowsetTreeDefNodeHandler.ExecuteCmdEventArgs e)
        {
			Rowset rs = m_scNode.Rowset;
			
			//Desabilita cancela la insercion de un nuevo nodo hasta se escoja un punto de insercion.
			if (e.Cmd == sdToolbarCmd.CMD_INSERT)
			{
                if (rs.ValidActiveLine() != 0)
                {
                    e.Cancel = true;
                    return;
				}
				
				//Store old value
				m_strFatherRowsetId = this.fldNODEID.FieldDef.Value;
				//Insert new line
				this.m_scNode.InsertNewLine(true);
				//Increment node ID
				m_iBiggestRowsetID = ((m_scNode.LineCount == 1) ? 10 : (m_iBiggestRowsetID + 10));
				
				fldFATHERNODEID.FieldDef.Value = m_strFatherRowsetId;
				fldNODEID.FieldDef.Value = m_iBiggestRowsetID.ToString();
		
				// The empty label is filled in by OnFldChange once GRPNAME is chosen.
				InsertNode(treeViewRowsetTree.SelectedNode.Nodes, m_scNode.Rowset.LineBookmark(m_scNode.Rowset.CurrentLine), String.Empty);
				FillUDANode();
				UpdateButtonStatev();
											
				e.Cancel = true;
			}
		}//End sub
		
		/// <summary>
		/// Mirrors node toolbar commands in the tree after the handler has run them. Every
		/// selection change here fires the tree's select events, which move the rowset line.
		/// </summary>
		private void OnRowsetAfterExecuteCmd(object sender, RowsetTreeDefNodeHandler.ExecuteCmdEventArgs e)
		{
			switch ((e.Cmd))
			{
				case sdToolbarCmd.sdDELETE_LINE:
					DeleteNode(treeViewRowsetTree.SelectedNode);
		            this.m_scNode.RaiseAdjustState();
					break;
				case sdToolbarCmd.Next:
					treeViewRowsetTree.SelectedNode = treeViewRowsetTree.SelectedNode.NextVisibleNode;
					break;
				case sdToolbarCmd.Previous:
					treeViewRowsetTree.SelectedNode = treeViewRowsetTree.SelectedNode.PrevVisibleNode;
					break;
				case sdToolbarCmd.First:
					treeViewRowsetTree.SelectedNode = treeViewRowsetTree.Nodes[0];
					break;
				case sdToolbarCmd.Last: 
					// Last goes down at most two levels along last children. Root→B→C selects C,
					// and a last child B with no children selects B.
					if (treeViewRowsetTree.Nodes[0].LastNode.LastNode != null)
					{
						treeViewRowsetTree.SelectedNode = treeViewRowsetTree.Nodes[0].LastNode.LastNode;
					}
					else 
					{
						treeViewRowsetTree.SelectedNode = treeViewRowsetTree.Nodes[0].LastNode;
					}//End if
					break;
				default:
					break;
			}//End switch
						
			UpdateButtonStatev();
		}//End Sub
		
		
		[SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults", Justification = "Method result mistake")]
		protected override void OnAfterExecuteCmd(object sender, RowsetTreeDefNodeHandler.ExecuteCmdEventArgs e)
		{
			base.OnAfterExecuteCmd(sender, e);
			
			switch (e.Cmd)
			{
				// Duplicating the tree replaces all node lines, so the tree, the tree UDAs, the
				// selective-update value and the SQL indicator are all reloaded.
				case sdToolbarCmd.sdDUPLICATE_LINE:
					BeginFillTreeView();
                    m_frmUserDefAttr.SelectItemV(m_rowsetTree.rsRowsetTree.fldATTRSVAL.Value, fldAPPSYSTNAME.FieldDef.Value, fldSECTFULLPATH.FieldDef.Value, frmUserDefAttr.AttrCategoryE.UDA_RowsetTreeDef);
                    m_rowsetTree.rsRowsetTreeDefNode.SetIsSelectiveUpdateValue();
                    UpdateSpicingIndicator();
					break;
				default:
					break;
			}//End switch
		}//End Sub
		

		[SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults", Justification = "Method result mistake")]
		private void OnAfterNodeSelected (Object sender, TreeViewEventArgs e)
		{
			Rowset rs = m_scNode.Rowset;

            if (rs.LineCount != 0)
            {
                int iLine = rs.LineFromBookmark((IntPtr)e.Node.Tag);
                if (rs.CurrentLine != iLine)
                {
                    rs.SelectLine(iLine, false, true);
                    UpdateButtonStatev();
                    FillUDANode();
                    m_scNode.RaiseAdjustState();
                }
            }
        }//End sub

		[SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults", Justification = "Method result mistake")]
		private void OnBeforeNodeSelected (Object sender, TreeViewCancelEventArgs e)
		{
			if (!m_bManualSelect)
			{
				Rowset rs = m_scNode.Rowset;
				TreeNode selectedNode = this.treeViewRowsetTree.SelectedNode;
                if (rs.LineCount != 0 && selectedNode != null && !ReferenceEquals(e.Node, selectedNode))
                {
                    if (rs.ValidActiveLine() != 0)
                    {
                        e.Cancel = true;
                    }
                    if (!e.Cancel)
                    {
                        e.Cancel = !m_frmUDANode.IsValidB();
                    }
                }
			}
		}//End sub

		private void OnClickUp(System.Object sm, System.EventArgs e)
		{
			MoveNode(this.treeViewRowsetTree.SelectedNode, true);
		}//End sub
		private void OnClickDwn(System.Object sm, System.EventArgs e)
		{
			MoveNode(this.treeViewRowsetTree.SelectedNode, false);
		}//End sub
		
		
		/// <summary>
		/// When MODCARDGRP asks for the DELAYREADING default and the node rowset holds more than
		/// one line, it answers "1".
		/// </summary>
		private void OnFldGetDefAns(object sender, FieldGenEventArgs e)
		{
			if (e.FieldDef.Name == "DELAYREADING" && e.FieldDef.RowsetDef.Name == "MODCARDGRP" && m_scNode.LineCount > 1)
			{
				e.FieldDef.Value = "1";
			}
		}
		private void OnRowsetTreeAttrChanged(Object sender, System.EventArgs e)
		{
			// Tree attributes are written only while a header row exists to hold them.
			if (m_rowsetTree.rsRowsetTree.LineCount > 0)
			{
				m_rowsetTree.rsRowsetTree.fldATTRSVAL.Value = m_frmUserDefAttr.AttrsVal;
			}
		}
		private void OnNodeAttrChanged(Object sender, System.EventArgs e)
		{
			// Writes into the current node line, which OnAfterNodeSelected keeps matched to the
			// selected tree node.
			m_rowsetTree.rsRowsetTreeDefNode.fldATTRSVAL.Value = m_frmUDANode.AttrsVal;
		}
		protected override void CmdCopyFrom()
		{
			// The copy form is modeless and owned by the repository editor window.
			CopyFromForm = new frmRepEditorCopyFromRowsetTree(m_app, this);
			m_repEditor.AddOwnedForm(CopyFromForm);
			CopyFromForm.Show();
		}
		/// <summary>
		/// Compares the field's value with the same field on every undeleted line except the
		/// current one, and shows an error on the first match. During programmatic selection it
		/// returns false without checking.
		/// </summary>
		private bool IsNodeAlreadyInRowsetTree(FieldDef fld)
		{
			bool bRetVal = false;
			Rowset rs;
			
			if (!m_bManualSelect)
			{
				rs = m_scNode.Rowset;
				if (rs != null && !rs.IsDetached)
				{
					int iLineMax = rs.UndelLineCount;
					for (int i = 0; i < iLineMax; i++)
					{
						if (rs.CurrentUndelLine != i && rs.GetFieldValue(fld, i, false) == fld.Value)
						{
							MessageBox.Show(sollazo.HierarchyTranslator.ReplaceTagByDescription(m_app.GetAtomText("ERR_GROUP_ALREADY_IN_CARD", AtomType.ErrorMessage), frmMain.UseOldHierarchy), m_app.GetAtomText("txtPrgTitle", AtomType.Message), MessageBoxButtons.OK, MessageBoxIcon.Error);

							bRetVal = true;
							break;
						}
					}
				}
			}
			
			return bRetVal;
		}
		private void btnSqlCmds_Click(object sender, EventArgs e)
		{
            // The SQL editor needs the current node to have a GRPNAME.
            if (this.m_rowsetTree.rsRowsetTreeDefNode.fldGRPNAME.IsNull())
            {
                MessageBox.Show(sollazo.HierarchyTranslator.ReplaceTagByDescription(m_app.GetAtomText("ERR_GROUP_NAME_NOT_SET", AtomType.ErrorMessage), frmMain.UseOldHierarchy), m_app.GetAtomText("txtPrgTitle", AtomType.Message), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            using (frmSqlCmdsEditor f = new frmSqlCmdsEditor(this, m_rowsetTree, m_bReadOnlyEditor, this.HierarchyTranslator, this.RepositoryEditor.ConfigHelper))
            {
                // The editor opens only when it reports IsValid; afterwards the indicator is
                // refreshed, because the dialog may have changed the SQL commands.
                if (f.IsValid)
                {
                    f.ShowDialog(m_repEditor);
                    UpdateSpicingIndicator();
                }
                else
                {
                    MessageBox.Show(sollazo.HierarchyTranslator.ReplaceTagByDescription(m_app.GetAtomText("ERR_CANNOT_CREATE_DYNAMIC_CARD", AtomType.ErrorMessage), frmMain.UseOldHierarchy), m_app.GetAtomText("txtPrgTitle", AtomType.Message), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void UpdateSpicingIndicator()
        {
            // Image 1 marks a node whose SQL is spiced, and image 0 one that is not.
            this.btnSqlCmds.Image = imagesSpicing.Images[(m_rowsetTree.rsRowsetTreeDefNode.IsSpiced) ? 1 : 0];
        }

		private void OnViewRowsetTree(object sender, EventArgs e)
		{
			// The viewer opens only when EnsureSavedState returns true; afterwards the header row
			// is selected again.
			if (EnsureSavedState())
			{
				ShowRowsetTree.frmShowRowsetTree.ShowRowsetTree(m_repEditor, this.m_rowsetTree.rsRowsetTree.fldAPPSYSTNAME.Value, this.m_rowsetTree.rsRowsetTree.fldSECTFULLPATH.Value, this.m_rowsetTree.rsRowsetTree.fldMODNAME.Value, this.m_rowsetTree.rsRowsetTree.fldCARDNAME.Value, null, this.DataConnection);
				this.m_rowsetTree.rsRowsetTree.Select(true);
			}//End if
		}
      
        protected override void OnShowAdvancedField(object sender, AdvancedModeHelper.ShowAdvancedFieldEventArgs e)
        {
            // GRPINSTOPT is hidden when selective update is on and its value equals the full
            // option mask.
            if (e.FieldAdv.Name == "GRPINSTOPT" && e.Show == true)
            {
                RCRowsetTreeDefNode rowset = (RCRowsetTreeDefNode)e.RowsetAdv;
                int lineindex = e.LineIndex;

                if (!rowset.fldISSELECTIVEUPDATE.IsNull(lineindex))
                {
                    if (rowset.fldISSELECTIVEUPDATE.GetValueAsBoolean(lineindex) == true)
                        if (!rowset.fldGRPINSTOPT.IsNull(lineindex))
                        {
                            // For example, choice codes 1, 2 and 4 give 7, then 7 | 32 = 39, so a
                            // stored 39 hides the field and any other value leaves it shown.
                            int iValue = rowset.fldGRPINSTOPT.GetValueAsInt(lineindex) .Value ;
                            int iFullValue = 0;
                            // The codes are parsed with int.Parse, so every code in this choice
                            // list must be an integer.
                            using (ChoiceList cl = m_app.CreateChoiceList(e.FieldAdv.ChoiceList.Type, e.FieldAdv.DefaultValue))
                            {
                                for (int i = 0; i < cl.Count; i++)
                                    iFullValue |= int.Parse(cl.GetCode(i)) ;

                                //Add time sect is always enabled 
                                iFullValue |= 32; 
                               
                                
                                e.Show = (iValue != iFullValue);

                            }
                        }
                }
                

            }
            // The base handler runs in every case, with e.Show as adjusted here.
            base.OnShowAdvancedField(sender, e);
        }
	}
}
