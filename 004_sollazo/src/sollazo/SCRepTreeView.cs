/*
 * Shows the repository's systems, sections, programs and modules as rowset-backed tree nodes, and
 * under each it adds fixed list-view child nodes whose labels come from a translated choice list.
 * It gives those nodes tooltips and VCS state images. A 200 ms timer supports dragging, with edge
 * scrolling and hover expansion. The view can also move its selection to match an external editor
 * and later restore the previous selection. Application must be set before any children are read,
 * and FatherForm before any node info is set. The inherited m_bFilling flag is raised around
 * programmatic selection changes so that OnAfterSelect can tell them apart from user clicks.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Drawing = System.Drawing;
using System.Windows.Forms;
using DalteRia;
using DalteRia.Framework.Window;
using DalteRia.Toolkit.Window;
using static sollazo.StudioFactory;
using System.Net.Mime;

namespace sollazo
{
	/// <summary>
	/// Description résumée de SCRepTreeView.
	/// </summary>
	public class SCRepTreeView : TreeViewRowsetTree
	{
		#region definitions
		/// <summary>
		/// Each value is used in three ways: as the integer NodeType of a list-view node, as the
		/// code index passed to m_choiceListNodeType.GetCode for its label, and as the value
		/// FindNodeEditor compares against. Renumbering a member changes all three.
		/// </summary>
		public enum NodeTypeE {
			COLUMN	= 0,
			TABLE	= 1,
			FIELD	= 2,
			ROWSET	= 3,
			FORM	= 4,
			ROWSETTREE	= 5,
			HTMLFILES	= 6,
			SQL	    = 7,
			MESSAGE	= 8,
			ERROR	= 9,
			SCRIPT	= 10,
			METASCRIPT      = 11,
			BLOB	= 12,
			ACTION	= 13,
			MENUITEM	= 14,
			CHAINING	= 15,
            MACRO   =   16
		};

		/// <summary>
		/// A list-view child node that chooses its filter from its own NodeType rather than always
		/// using the rowset definition it is given.
		/// </summary>
		public class RepTreeNodeListView : DalteRia.Framework.Window.TreeViewListViewSBEditor.TreeNodeListView
		{
			public RepTreeNodeListView(TreeViewRowsetTree treeFather, string strText, int iNodeType, int iImageIndex, int iSelectedImageIndex, string strSBRstdName, TreeNodeRowset.IRowsetChildNodeFactory childNodeFactory)
				: base(treeFather, strText, iNodeType, iImageIndex, iSelectedImageIndex, strSBRstdName, childNodeFactory)
			{
			}
			
			/// <summary>
			/// COLUMN, FIELD and CHAINING get dedicated filter classes. Most other types look up a
			/// rowset definition by a fixed name in the application's RowsetDefs; for example, a
			/// MACRO node uses "FILTERMACRO". Any node type not listed falls back to a filter over
			/// rsdParam, built with false.
			/// </summary>
			protected override  SBFilter CreateFilter(RowsetDef rsdParam)
			{
				SBFilter filter;
				switch (NodeType)
				{
					case (int)NodeTypeE.COLUMN: filter = new SBFilterColumn(); break;
					case (int)NodeTypeE.FIELD: filter = new SBFilterField(); break;
					case (int)NodeTypeE.ROWSETTREE: filter = new SBFilter(DalteRia.Application.GetApplication().RowsetDefs["FILTERCARD"]); break;
					case (int)NodeTypeE.TABLE: filter = new SBFilter(DalteRia.Application.GetApplication().RowsetDefs["FILTERTABLE"]); break;
					case (int)NodeTypeE.ROWSET: filter = new SBFilter(DalteRia.Application.GetApplication().RowsetDefs["FILTERGROUP"]); break;
					case (int)NodeTypeE.FORM: filter = new SBFilter(DalteRia.Application.GetApplication().RowsetDefs["FILTERFORM"]); break;
					case (int)NodeTypeE.HTMLFILES: filter = new SBFilter(DalteRia.Application.GetApplication().RowsetDefs["FILTERHTMLFILE"]); break;
					case (int)NodeTypeE.ERROR: filter = new SBFilter(DalteRia.Application.GetApplication().RowsetDefs["FILTERERROR"]); break;
					case (int)NodeTypeE.MESSAGE: filter = new SBFilter(DalteRia.Application.GetApplication().RowsetDefs["FILTERMESSAGE"]); break;
					case (int)NodeTypeE.SQL: filter = new SBFilter(DalteRia.Application.GetApplication().RowsetDefs["FILTERSQL"]); break;
					case (int)NodeTypeE.SCRIPT: filter = new SBFilter(DalteRia.Application.GetApplication().RowsetDefs["FILTERSCRIPT"]); break;
					case (int)NodeTypeE.METASCRIPT: filter = new SBFilter(DalteRia.Application.GetApplication().RowsetDefs["FILTERMETASCRIPT"]); break;
					case (int)NodeTypeE.ACTION: filter = new SBFilter(DalteRia.Application.GetApplication().RowsetDefs["FILTERACTION"]); break;
					case (int)NodeTypeE.MENUITEM: filter = new SBFilter(DalteRia.Application.GetApplication().RowsetDefs["FILTERMENUITEM"]); break;
					case (int)NodeTypeE.BLOB: filter = new SBFilter(DalteRia.Application.GetApplication().RowsetDefs["FILTERBLOB"]); break;
                    case (int)NodeTypeE.MACRO: filter = new SBFilter(DalteRia.Application.GetApplication().RowsetDefs["FILTERMACRO"]); break;
					case (int)NodeTypeE.CHAINING: filter = new SBFilterChaining(); break;
					default:
                        filter = new SBFilter(rsdParam, false);
						break;
				}
				return filter;
			}
		}

		#endregion definitions

		/// <summary>
		/// specialisation for studio
		/// </summary>
		#region variables
		private bool m_bSQLDesignMode;
		/// <summary>
		/// liste contenant les libellées des types de noeuds de l'arbre retournés par la propriété "Tag"
		/// utilisé que dans le cas des noeuds nommés
		/// </summary>
		private StudioFactory.StudioChoiceList m_choiceListNodeType;
		/// <summary>
		/// instance of current application
		/// </summary>
		private DalteRia.Application m_app;
        /// <summary>
        /// instance of father form who has display this treeview
        /// </summary>
        private frmMultiRepEditor m_frmFather;        
        /// <summary>
        /// timer qui permet de gerer l'avancement d'un drag&drop
        /// </summary>
        private Timer m_timer;
        /// <summary>
        /// Last node selected before synchronisation with external editor
        /// </summary>
        TreeNode m_lastNodeBeforeSync;

        /// <summary>
        /// The selection saved when a drag enters the control; EndDrag puts it back, and
        /// LastSelectedNode exposes it.
        /// </summary>
        TreeNode m_LastNodeSelected;
        /// <summary>
        /// The node most recently selected through DragSelectedNode; timer_Tick keeps its hover
        /// counter in its Tag.
        /// </summary>
        TreeNode m_LastDragNodeSelected;
        #endregion variables

        #region event handling system
        /// <summary>
        /// Raised at the end of OnDragDrop with the drop's own DragEventArgs, after the selection
        /// has already been restored by EndDrag.
        /// </summary>
        public event EventHandler<DragEventArgs> AfterDragEvent;
        #endregion event handling system

		/// <summary>
		/// bRepositoryEditor becomes SQLDesignMode, which decides which list-view nodes
		/// OnBeforeChildRead adds. The timer stays disabled until a drag enters the control.
		/// </summary>
		public SCRepTreeView(bool bRepositoryEditor)
		{
            m_lastNodeBeforeSync = null;
            m_LastNodeSelected = null;
            m_LastDragNodeSelected = null;
			m_bSQLDesignMode = bRepositoryEditor;
            m_timer = new Timer();
            m_timer.Enabled = false;
            m_timer.Interval = 200;
            m_timer.Tick += new EventHandler(timer_Tick);            
		}

        /// <summary>
        /// The timer is released only on explicit disposal; the base class is disposed in either
        /// case.
        /// </summary>
        protected override void Dispose(bool bDisposing)
        {
            if (bDisposing && m_timer != null)
            {
                m_timer.Tick -= new EventHandler(timer_Tick);
                m_timer.Dispose();
            }
            base.Dispose(bDisposing);
        }

        /// <summary>
        /// The setter raises m_bFilling around the change so that OnAfterSelect keeps
        /// m_lastNodeBeforeSync. It then records whatever selection resulted as the node under
        /// drag.
        /// </summary>
        public TreeNode DragSelectedNode
        {
            get { return base.SelectedNode; }
            set
            {
                m_bFilling = true;
                base.SelectedNode = value;
                m_LastDragNodeSelected = base.SelectedNode;
                m_bFilling = false;
            }
        }

        /// <summary>
        /// Null until the first drag has entered the control.
        /// </summary>
        public TreeNode LastSelectedNode
        {
            get { return m_LastNodeSelected; }
        }

		/// <summary>
		/// A non-null value rebuilds the node-type choice list from the "NodeType" message atom,
		/// with translation on. Assigning null keeps the previous list. CreateListViewNode reads
		/// this list, so reading children before it is set fails.
		/// </summary>
		public DalteRia.Application Application
		{
			set 
            {
                m_app = value; 
                if (m_app != null)
                {
                    m_choiceListNodeType =
                        m_app.CreateChoiceList(ChoiceType.CT_USERDEFINE) as StudioChoiceList;
                    m_choiceListNodeType.IsTranslationActive = true;
                    m_choiceListNodeType.List = m_app.GetAtomText("NodeType", AtomType.Message);
                }
            }
			get{return m_app;}
		}

		/// <summary>
		/// The form is cast to frmEditor to reach its MainForm in OnBeforeChildRead and
		/// SetNodeBitmapv, and to frmBaseSBEditor in OnSetNodeInfo.
		/// </summary>
		public frmMultiRepEditor FatherForm
		{
			get{return m_frmFather;}
			set{m_frmFather = value;}
		}

		/// <summary>
		/// Fixed by the constructor; there is no setter.
		/// </summary>
		public bool SQLDesignMode
		{
			get{return m_bSQLDesignMode;}
		}

		/// <summary>
		/// return primary key of item selected on treeview
		/// </summary>
        public String[][] CurrentItemPK
		{
            // Walks from the selected node up through its parents and stops at the first rowset
            // node that yields at least one primary key field. It returns that node's key fields
            // as two-element arrays of field name and value, read at the node's own line. Nodes
            // that are not TreeNodeRowset contribute nothing, and the walk moves on to their
            // parent. With no selection, or no key found, the result is an empty array.
            get
            {
                bool bMacroProgram = true;
                ArrayList arrItemPK = new ArrayList();
                TreeNode nodeSelected = base.SelectedNode;
                // Only when the walk starts on the LISTVIEWMACRO node does the program key keep
                // its real name, APPNAME.
                if (nodeSelected != null && nodeSelected is RepTreeNodeListView && (nodeSelected as RepTreeNodeListView).SelectionBufferRowsetTreeName == "LISTVIEWMACRO")
                {
                    bMacroProgram = false;
                }

                // The Count test ends the walk as soon as one level has produced keys, so
                // ancestors' keys are never mixed in.
                while (nodeSelected != null && arrItemPK.Count == 0)
                {
                    TreeNodeRowset nodeRowsetSelected = nodeSelected as TreeNodeRowset;
                    if (nodeRowsetSelected != null)
                    {
                        int iLine;
                        Rowset rsSelected = nodeRowsetSelected.Rowset;
                        iLine = rsSelected.LineFromBookmark(nodeRowsetSelected.LineBookmark);
                        foreach (DalteRia.Field field in rsSelected.Fields)
                        {
                            if (field.FieldDef.IsPrimaryKey)
                            {
                                // In any other case, a TREEPRG APPNAME key is reported under the
                                // name "MODNAME". Example: from a program's SQL list node,
                                // {"APPNAME","P1"} comes back as {"MODNAME","P1"}.
                                if (bMacroProgram && rsSelected.RowsetDef.Name == "TREEPRG" &&
                                    field.FieldDef.Name == "APPNAME")
                                {
                                    arrItemPK.Add(new String[] { "MODNAME", field.GetValue(iLine, false) });
                                }
                                else
                                {
                                    arrItemPK.Add(new String[] { field.FieldDef.Name, field.GetValue(iLine, false) });
                                }
                            }
                        }
                    }
                    nodeSelected = nodeSelected.Parent;
                }
                String[][] arrReturn = new String[arrItemPK.Count][];
                arrItemPK.CopyTo(arrReturn);
                return arrReturn;
            }
		}

        /// <summary>
        /// The label is the choice-list code at the enum value. The same image is used for the
        /// normal and selected states, and no child factory is given.
        /// </summary>
        private TreeNode CreateListViewNode(SCRepTreeView.NodeTypeE eType,
        int iImageIndex, string strLVRstdName)
        {
            return new SCRepTreeView.RepTreeNodeListView(this,
                m_choiceListNodeType.GetCode((int)eType),
                (int)eType,
                iImageIndex,
                iImageIndex,
                strLVRstdName,
                null);
        }
		
        /// <summary>
        /// Runs after the base has handled the read. It then adds the fixed list-view nodes for the
        /// rowset type. Add appends each node after the existing children, in the order written.
        /// </summary>
        public override void OnBeforeChildRead(BeforeChildReadEventArgs e)
        {
            base.OnBeforeChildRead(e);
            TreeNodeRowset nodeRST = e.Node as TreeNodeRowset;
            if (nodeRST != null)
            {
                switch (nodeRST.Rowset.RowsetDef.Name)
                {
                    case "TREESYS":
                        // The chaining node is shown only in design mode, and not on a system line
                        // that is still being inserted.
                        if (m_bSQLDesignMode && nodeRST.Rowset.LineState != LineState.LineState_Insert)
                        {
                            nodeRST.Nodes.Add(CreateListViewNode(SCRepTreeView.NodeTypeE.CHAINING, 19, "LISTVIEWCHAINING"));
                        }
                        break;
                    case "TREESECT":
                        // Each Insert goes at index 0, so the three inserts in reverse order leave
                        // COLUMN, TABLE, FIELD first, ahead of the other children.
                        nodeRST.Nodes.Insert(0, CreateListViewNode(SCRepTreeView.NodeTypeE.FIELD, 6, "LISTVIEWFIELD"));
                        nodeRST.Nodes.Insert(0, CreateListViewNode(SCRepTreeView.NodeTypeE.TABLE, 5, "LISTVIEWTABLE"));
                        nodeRST.Nodes.Insert(0, CreateListViewNode(SCRepTreeView.NodeTypeE.COLUMN, 4, "LISTVIEWCOL"));
                        break;
                    case "TREEPRG":
                    case "TREEMOD":
                        {
                            // FatherForm must be an frmEditor whose MainForm is an frmMain;
                            // otherwise this dereference throws.
                            frmMain frmReference = (m_frmFather as DalteRia.Toolkit.Window.Ext.frmEditor).MainForm as frmMain;
                            // Design mode adds FORM, SCRIPT, METASCRIPT, ACTION and MENUITEM.
                            // Outside design mode, HTMLFILES is added only in advanced mode or
                            // when its editor is not hidden. MACRO is added only under programs.
                            nodeRST.Nodes.Add(CreateListViewNode(SCRepTreeView.NodeTypeE.ROWSET, 7, "LISTVIEWGROUP"));
                            if (m_bSQLDesignMode)
                            {
                                nodeRST.Nodes.Add(CreateListViewNode(SCRepTreeView.NodeTypeE.FORM, 8, "LISTVIEWFORM"));
                            }
                            nodeRST.Nodes.Add(CreateListViewNode(SCRepTreeView.NodeTypeE.ROWSETTREE, 9, "LISTVIEWCARD"));
                            if (!m_bSQLDesignMode)
                            {
                                // Can show this node?
                                if (frmReference.AdvancedMode || !AdvancedModeHelper.IsEditorHidden(Internal.BaseRepHtmlFile.GetDefinition(nodeRST.Rowset.Application)))
                                {
                                    nodeRST.Nodes.Add(CreateListViewNode(SCRepTreeView.NodeTypeE.HTMLFILES, 13, "LISTVIEWHTMLFILE"));
                                }
                            }
                            nodeRST.Nodes.Add(CreateListViewNode(SCRepTreeView.NodeTypeE.SQL, 10, "LISTVIEWSQL"));
                            nodeRST.Nodes.Add(CreateListViewNode(SCRepTreeView.NodeTypeE.MESSAGE, 11, "LISTVIEWMESSAGE"));
                            nodeRST.Nodes.Add(CreateListViewNode(SCRepTreeView.NodeTypeE.ERROR, 12, "LISTVIEWERROR"));
                            if (m_bSQLDesignMode)
                            {
                                nodeRST.Nodes.Add(CreateListViewNode(SCRepTreeView.NodeTypeE.SCRIPT, 14, "LISTVIEWSCRIPT"));
                                nodeRST.Nodes.Add(CreateListViewNode(SCRepTreeView.NodeTypeE.METASCRIPT, 15, "LISTVIEWMSCRIPT"));
                                nodeRST.Nodes.Add(CreateListViewNode(SCRepTreeView.NodeTypeE.ACTION, 17, "LISTVIEWACTION"));
                                nodeRST.Nodes.Add(CreateListViewNode(SCRepTreeView.NodeTypeE.MENUITEM, 18, "LISTVIEWMENUITEM"));
                            }
                            nodeRST.Nodes.Add(CreateListViewNode(SCRepTreeView.NodeTypeE.BLOB, 16, "LISTVIEWBLOB"));
                            if (nodeRST.Rowset.RowsetDef.Name == "TREEPRG")
                            {
                                nodeRST.Nodes.Add(CreateListViewNode(SCRepTreeView.NodeTypeE.MACRO, 20, "LISTVIEWMACRO"));
                            }
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// A null node means the current selection. The result is empty unless the node is a rowset
        /// node of strRowsetName and the field exists.
        /// </summary>
        private string GetTreeNodeFieldValue(TreeNodeRowset node, string strRowsetName, string strFieldName)
        {
            String strValue = String.Empty;
            if (node == null)
            {
                node = SelectedNode as TreeNodeRowset;
            }
            if (node != null)
            {
                DalteRia.Field field;
                Rowset rst = node.Rowset;
                if (rst.RowsetDef.Name == strRowsetName)
                {
                    field = node.Rowset.Fields[strFieldName];
                    if (field != null)
                    {
                        IntPtr lineBookmarkRE = node.LineBookmark;
                        // When the node's line is the rowset's current line, field.Value is read
                        // directly. Otherwise the bookmark is turned back into a line index and
                        // the value is read there.
                        if (lineBookmarkRE == rst.LineBookmark(rst.CurrentLine))
                        {
                            strValue = field.Value;
                        }
                        else
                        {
                            strValue = field.GetValue(rst.LineFromBookmark(lineBookmarkRE), false);
                        }
                    }
                }
            }
            return strValue;
        }

        /// <summary>
        /// Chooses the node image from its rowset type and its VCS state, then appends who has it
        /// checked out to the tooltip. Rowset types not listed keep index -1. FatherForm must lead
        /// to an frmMain, as in OnBeforeChildRead.
        /// </summary>
        private void SetNodeBitmapv(TreeNodeRowset node)
        {
            if (node != null)
            {
                String strRowsetName = node.Rowset.RowsetDef.Name;
                // Need VCS info !
                frmMain frmMainReference = (m_frmFather as DalteRia.Toolkit.Window.Ext.frmEditor).MainForm as frmMain;
                sdProtec.Security securityManager = frmMainReference.Security;
                VCSUtil vcsForTest = frmMainReference.VCS;

                // The system name is read for every node type, because the security check below
                // needs it.
                String strAppSystName = GetTreeNodeFieldValue(node, strRowsetName, "APPSYSTNAME");
                bool bAppSystNameVCSControlled = securityManager.IsVCSControlled(strAppSystName);
                int iBottom = -1;
                VCSUtil.VCSModuleStateE vcsModuleState;
                String strCheckOutBy;

                // Systems use 0 or 25, depending on whether the system is VCS controlled. Sections
                // always use 1. Programs and modules map their module state to 21/23/2 and 22/24/3
                // respectively. Program state is looked up by APPNAME and module state by MODNAME,
                // each together with the system and SECTFULLPATH.
                switch (strRowsetName)
                {
                    case "TREESYS":
                        // Check if the system is VCS controlled !
                        iBottom = ((bAppSystNameVCSControlled) == false ? 0 : 25);
                        break;
                    case "TREESECT":
                        iBottom = 1;
                        break;
                    case "TREEPRG":
                        // 2. Get Module state
                        vcsModuleState = vcsForTest.GetVCSModuleStateFromStudio(strAppSystName,
                            GetTreeNodeFieldValue(node, strRowsetName, "SECTFULLPATH"),
                            GetTreeNodeFieldValue(node, strRowsetName, "APPNAME"),
                            out strCheckOutBy);
                        switch (vcsModuleState)
                        {
                            case VCSUtil.VCSModuleStateE.AccessibleByUser:
                                iBottom = 21;
                                break;
                            case VCSUtil.VCSModuleStateE.NotAccessibleByUser:
                                iBottom = 23;
                                break;
                            case VCSUtil.VCSModuleStateE.NotCheckOut:
                            case VCSUtil.VCSModuleStateE.NotVCSControled:
                                iBottom = 2;
                                break;
                            default: 
                                // Any state other than the four handled ones aborts setting the
                                // node's info with an exception.
                                throw new Exception("Invalid VCS Program state !");
                        }
                        // Runs after OnSetNodeInfo has set the code and label tooltip, so the
                        // check-out line is added below it.
                        if (!String.IsNullOrEmpty(strCheckOutBy))
                        {
                            node.Tooltip = String.Format("{0}\r\n{1} {2}", node.Tooltip, m_app.GetAtomText("txtCheckOutBy", AtomType.Message), strCheckOutBy);
                        }
                        break;
                    case "TREEMOD":
                        // 2. Get Module state
                        vcsModuleState = vcsForTest.GetVCSModuleStateFromStudio(strAppSystName,
                            GetTreeNodeFieldValue(node, strRowsetName, "SECTFULLPATH"),
                            GetTreeNodeFieldValue(node, strRowsetName, "MODNAME"),
                            out strCheckOutBy);
                        switch (vcsModuleState)
                        {
                            case VCSUtil.VCSModuleStateE.AccessibleByUser:
                                iBottom = 22;
                                break;
                            case VCSUtil.VCSModuleStateE.NotAccessibleByUser:
                                iBottom = 24;
                                break;
                            case VCSUtil.VCSModuleStateE.NotCheckOut:
                            case VCSUtil.VCSModuleStateE.NotVCSControled:
                                iBottom = 3;
                                break;
                            default:
                                throw new Exception("Invalid VCS Module state !");
                        }
                        if (!String.IsNullOrEmpty(strCheckOutBy))
                        {
                            node.Tooltip = String.Format("{0}\r\n{1} {2}", node.Tooltip, m_app.GetAtomText("txtCheckOutBy", AtomType.Message), strCheckOutBy);
                        }
                        break;

                }
                // Both images are set to the same index, so selecting the node does not change its
                // icon.
                node.ImageIndex = iBottom;
                node.SelectedImageIndex = iBottom;
            }
        }
		
		/// <summary>
		/// After the base handling, the father form maps the rowset name to an editor type. Each
		/// type then picks its code and label fields, and SetNodeBitmapv runs last.
		/// </summary>
		public override void OnSetNodeInfo(SetNodeInfoEventArgs e)
		{
			base.OnSetNodeInfo (e);
			TreeNodeRowset nodeRST = e.Node as TreeNodeRowset;
			if (nodeRST != null)
			{
                string strRowsetName = nodeRST.Rowset.RowsetDef.Name;

                frmRepEditorChild.RepEditorChildTypeE editorType;
                // FatherForm must be an frmBaseSBEditor for this cast to succeed.
                editorType = (frmRepEditorChild.RepEditorChildTypeE)((m_frmFather as
                    DalteRia.Framework.Window.Ext.frmBaseSBEditor).GetEditorTypeFromRowsetDefNameI(strRowsetName));
                String strCode;
                String strLabel;

				switch (editorType)
				{
					case frmRepEditorChild.RepEditorChildTypeE.RE_SYSTEM:
						strCode = GetTreeNodeFieldValue(nodeRST, strRowsetName, "APPSYSTNAMECASE");
						strLabel = GetTreeNodeFieldValue(nodeRST, strRowsetName, "SYSTDESC");
						break;
					case frmRepEditorChild.RepEditorChildTypeE.RE_SECTION:
						strCode = GetTreeNodeFieldValue(nodeRST, strRowsetName, "SECTFULLPATH");
						strLabel = GetTreeNodeFieldValue(nodeRST, strRowsetName, "SECTFULLNAME");
						break;
					case frmRepEditorChild.RepEditorChildTypeE.RE_PROGRAM:
						strCode = GetTreeNodeFieldValue(nodeRST, strRowsetName, "APPNAME");
						strLabel = GetTreeNodeFieldValue(nodeRST, strRowsetName, "APPFULLNAME");
						break;
					case frmRepEditorChild.RepEditorChildTypeE.RE_MODULE:
						strCode = GetTreeNodeFieldValue(nodeRST, strRowsetName, "MODNAME");
						strLabel = GetTreeNodeFieldValue(nodeRST, strRowsetName, "MODFULLNAME");
						break;
                    default:
                        strCode = String.Empty;
                        strLabel = String.Empty;
                        break;
				}
				// Example: code "P1" and label "Payroll" give the tooltip "P1 - Payroll". If
				// either value is empty, the tooltip is left unchanged.
				if (strCode != string.Empty && strLabel != string.Empty)
				{
					nodeRST.Tooltip = strCode + " - " + strLabel;
				}

                SetNodeBitmapv(nodeRST);
			}
		}

        /// <summary>
        /// For systems, programs and modules, the line's case-sensitive name field and its plain
        /// name field go to SCUtil.EnsureCaseSensitiveName. The base then creates the node from the
        /// row as that call leaves it.
        /// </summary>
        public override void OnBeforeNodeCreated(BeforeNodeCreatedEventArgs e)
        {
            Rowset rst = e.Rowset;
            switch (rst.RowsetDef.Name)
            {
                case "TREESYS":
                    SCUtil.EnsureCaseSensitiveName(e.LineIndex, rst, "APPSYSTNAMECASE", "APPSYSTNAME");
                    break;
                case "TREEPRG":
                    SCUtil.EnsureCaseSensitiveName(e.LineIndex, rst, "APPNAMECASE", "APPNAME");
                    break;
                case "TREEMOD":
                    SCUtil.EnsureCaseSensitiveName(e.LineIndex, rst, "MODNAMECASE", "MODNAME");
                    break;
            }
            // base call !
            base.OnBeforeNodeCreated(e);
        }

        #region tree control functionalities
        /// <summary>
        /// Called on drag enter. It saves the selection to restore later and starts the hover
        /// timer.
        /// </summary>
        private void BeginDrag()
        {
            m_LastNodeSelected = base.SelectedNode;
            m_timer.Enabled = true;
        }

        /// <summary>
        /// Clears the hover counter on the last dragged-over node and stops the timer. It then
        /// restores the saved selection through DragSelectedNode. If nothing was selected when the
        /// drag began, the selection stays where the drag left it.
        /// </summary>
        private void EndDrag()
        {
            if (m_LastDragNodeSelected != null)
            {
                m_LastDragNodeSelected.Tag = null;
            }
            m_timer.Enabled = false;
            if (m_LastNodeSelected != null)
            {
                DragSelectedNode = m_LastNodeSelected;
            }
        }
        #endregion

        /// <summary>
        /// DragEventArgs coordinates are in screen space, so they are converted to client space
        /// before the node lookup. The result is null when no node is under the point.
        /// </summary>
        public TreeNode GetClientNodeAt(int iX, int iY)
        {
            TreeNode nodeAt;
            Drawing.Point point1 = base.PointToClient(new Drawing.Point(iX, iY));
            nodeAt = base.GetNodeAt(point1);
            return nodeAt;
        }

        /// <summary>
        /// A right-click selects the node under the pointer before the base handling, so a context
        /// menu acts on that node. A click on empty space leaves the selection as it is.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            // to be able to show a context menu at the position of the right click on a treeview
            if (e.Button == MouseButtons.Right)
            {
                TreeNode nodeClicked = GetNodeAt(e.X, e.Y);
                if (nodeClicked != null)
                {
                    SelectedNode = nodeClicked;
                }
            }
            base.OnMouseDown(e);
        }

        #region drag drop handling
        /// <summary>
        /// Focus is needed because timer_Tick does nothing while the control is unfocused.
        /// </summary>
        protected override void OnDragEnter(DragEventArgs e)
        {
            Focus();
            base.OnDragEnter(e);
            BeginDrag();
        }

        protected override void OnDragLeave(EventArgs e)
        {
            EndDrag();
            base.OnDragLeave(e);
        }

        /// <summary>
        /// The effect starts at None, so the drop is refused unless the base or a handler sets it.
        /// The node under the pointer becomes the drag selection.
        /// </summary>
        protected override void OnDragOver(DragEventArgs e)
        {
            e.Effect = DragDropEffects.None;
            TreeNode nodeTarget;
            nodeTarget = GetClientNodeAt(e.X, e.Y);
            if (nodeTarget != null)
            {
                DragSelectedNode = nodeTarget;
            }
            base.OnDragOver(e);
        }

        /// <summary>
        /// DragDrop handlers run while the target is still selected. EndDrag then restores the
        /// earlier selection before AfterDragEvent is raised.
        /// </summary>
        protected override void OnDragDrop(DragEventArgs e)
        {
            base.OnDragDrop(e);
            EndDrag();
            if (AfterDragEvent != null)
                AfterDragEvent(this, e);
        }
        #endregion drag drop handling

        /// <summary>
        /// Clicking the node that is already selected, while a sync has saved an earlier node,
        /// fires no new selection. The node is therefore cleared and selected again, and the saved
        /// node is dropped.
        /// </summary>
        protected override void OnNodeMouseClick(TreeNodeMouseClickEventArgs e)
        {
            // deadlock occurs when unchanged selected node and processing on it
            if (e.Node == base.SelectedNode && m_lastNodeBeforeSync != null)
            {
                base.SelectedNode = null;
                base.SelectedNode = e.Node;
                // last node is empty since node selected is effective
                m_lastNodeBeforeSync = null;
            }
            base.OnNodeMouseClick(e);
        }

        /// <summary>
        /// A selection made outside the m_bFilling paths is a user choice, so the node saved by the
        /// last sync is discarded and RestoreNodeBeforeLastSync will not undo it.
        /// </summary>
        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            // deadlock occurs when unchanged selected node and processing on it
            if (!m_bFilling && m_lastNodeBeforeSync != null)
            {
                m_lastNodeBeforeSync = null;
            }
            base.OnAfterSelect(e);
        }

        /// <summary>
        /// Runs every 200 ms during a drag, but only while focused. It takes the node under the
        /// mouse, scrolls one row when the pointer is within 15 pixels of the top or bottom, and
        /// counts hover ticks.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            if (Focused)
            {
                Drawing.Point point1 = PointToClient(Control.MousePosition);
                TreeNode nodeTarget = GetNodeAt(point1);
                if (nodeTarget != null)
                {
                    // Scroll the TV if necessary
                    if (point1.Y < 15)
                    {
                        // Near the top edge, the target becomes the previous visible node and is
                        // scrolled into view. The bottom edge does the same with the next node.
                        if (nodeTarget.PrevVisibleNode != null)
                        {
                            nodeTarget = nodeTarget.PrevVisibleNode;
                            nodeTarget.EnsureVisible();
                        }
                    }
                    else if (point1.Y > Size.Height - 15)
                    {
                        if (nodeTarget.NextVisibleNode != null)
                        {
                            nodeTarget = nodeTarget.NextVisibleNode;
                            nodeTarget.EnsureVisible();
                        }
                    }

                    // The hover count lives in the node's Tag, so a Tag must be null or an int set
                    // here. Example: the count is 1 on the first tick over the same node and rises
                    // to 5 by the fifth. On the sixth tick it reaches 6, which is over 5, so the
                    // node expands about 1.2 s in.
                    if (m_LastDragNodeSelected != null)
                    {
                        // if the mouse pointer stays over a node for several timer ticks, expands this node
                        if (m_LastDragNodeSelected == nodeTarget)
                        {
                            if (!nodeTarget.IsExpanded)
                            {
                                if (nodeTarget.Tag != null)
                                {
                                    int iTag = (int)nodeTarget.Tag;
                                    iTag++;
                                    if (iTag > 5)
                                    {
                                        nodeTarget.Expand();
                                        nodeTarget.Tag = null;
                                    }
                                    else
                                    {
                                        nodeTarget.Tag = iTag;
                                    }
                                }
                                else
                                {
                                    nodeTarget.Tag = 1;
                                }
                            }
                        }
                        else
                        {
                            // The pointer has moved to another node, so the previous node's count
                            // starts over.
                            m_LastDragNodeSelected.Tag = null;
                        }
                    }

                    // The target, possibly shifted by the edge scroll, becomes the next tick's
                    // comparison node.
                    DragSelectedNode = nodeTarget;
                }
            }
        }

        #region synchronize treeview with editor

        /// <summary>
        /// Return the string used at primary key of current rowset content to identify node
        /// </summary>
        /// <param name="nodeRowset">node treeview with a Rowset</param>
        /// <returns></returns>
        public string GetPKFromNode(TreeNodeRowset nodeRowset)
        {
            // Joins the key values with commas, in field-definition order; for example, system
            // "S1" with section "A" gives "S1,A". A null node, or a bookmark whose line cannot be
            // found (-1), yields an empty string.
            Rowset rst;
            string strPK = string.Empty;
            if (nodeRowset != null)
            {
                rst = nodeRowset.Rowset;
                int iLine = rst.LineFromBookmark(nodeRowset.LineBookmark);
                if (iLine != -1)
                {
                    foreach(DalteRia.FieldDef fieldDef in rst.RowsetDef.FieldDefs)
                    {
                        if (fieldDef.IsPrimaryKey)
                        {
                            if (!string.IsNullOrEmpty(strPK)) strPK += ",";
                            strPK += rst.Fields[fieldDef.Name].GetValue(iLine, false);
                        }
                    }
                }
            }
            return strPK;
        }

        /// <summary>
        /// Searches only the direct children and returns the first node whose NodeType matches, or
        /// null.
        /// </summary>
        private TreeNodeBase FindNodeEditor(TreeNodeCollection arrNodes, int iNodeEditor) 
        {
            TreeNodeBase nodeReturn = null;
            foreach(TreeNode nodeTemp in arrNodes)
            {
                TreeNodeBase nodeCheckType = nodeTemp as TreeNodeBase;
                if (nodeCheckType != null && nodeCheckType.NodeType == iNodeEditor)
                {
                    nodeReturn = nodeCheckType;
                    break;
                }
            }
            return nodeReturn;
        }
		 
        /// <summary>
        /// Compares the joined keys of direct children only, with exact string equality, and
        /// returns the first match or null.
        /// </summary>
        private TreeNodeBase FindNodeUsingPK(TreeNodeCollection arrNodes, string strPK)
        {
            TreeNodeBase nodeReturn = null;
            TreeNodeRowset nodeRST;
            foreach(TreeNode nodeTemp in arrNodes)
            {
                nodeRST = nodeTemp as TreeNodeRowset;
                if (nodeRST != null)
                {
                    string strPKNode = GetPKFromNode(nodeRST);
                    if (strPK == strPKNode)
                    {
                        nodeReturn = nodeRST;
                        break;
                    }
                }
            }
            return nodeReturn;
        }

        /// <summary>
        /// Finds the section, reads its children if they have not been read yet, then matches the
        /// key "system,section,name". For example, "S1,A,P1" matches a program or module with those
        /// three key values.
        /// </summary>
        private TreeNodeBase FindModPrg(string strSystem, string strSection, string strModPrg)
        {
            TreeNodeBase nodeReturn = null;
            TreeNodeBase nodeSection = FindSectionNode(strSystem, strSection);
            // section found
            if (nodeSection != null)
            {
                // check if ChildrenRead already done ?
                if (nodeSection.IsChildrenRead == false)
                {
                    // read child for current node !
                    nodeSection.ReadChildren();
                }
                // try to find editor;                
                nodeReturn = FindNodeUsingPK(nodeSection.Nodes, string.Format("{0},{1},{2}", strSystem, strSection, strModPrg));
            }
            return nodeReturn;
        }

        /// <summary>
        /// Same lazy read as FindModPrg, one level up, matching the key "system,section".
        /// </summary>
        private TreeNodeBase FindSectionNode(string strSystem, string strSection)
        {
            TreeNodeBase nodeReturn = null;
            TreeNodeBase nodeSystem = FindSystemNode(strSystem);
            // system found
            if (nodeSystem != null)
            {
                // check if ChildrenRead already done ?
                if (nodeSystem.IsChildrenRead == false)
                {
                    // read child for current node !
                    nodeSystem.ReadChildren();
                }
                // try to find editor;
                nodeReturn =FindNodeUsingPK(nodeSystem.Nodes, string.Format("{0},{1}", strSystem, strSection));
            }
            return nodeReturn;
        }

        /// <summary>
        /// Only top-level nodes are searched, by the system key alone.
        /// </summary>
        private TreeNodeBase FindSystemNode(string strSystem)
        {
            TreeNodeBase nodeSystem = FindNodeUsingPK(Nodes, strSystem);
            return nodeSystem;
        }

        /// <summary>
        /// arrPK must hold system, then section, then program or module name, as far as the editor
        /// type needs them (actions, menu items and macros: after their own name, the first key of
        /// their lists, which show it first). Too few entries throws ArgumentOutOfRangeException,
        /// and an unmapped type throws. Returns true when the editor node is found, even if it was
        /// already selected.
        /// </summary>
        public bool SyncTreeviewChildEditor(List<String> arrPK, SCRepTreeView.NodeTypeE eEditorType)
        {
            TreeNodeBase nodeNav;
            TreeNodeBase nodeEditor;
            bool bReturn = false;
            // Picks the ancestor level that holds the editor's list node: the system for chaining,
            // the section for columns, tables and fields, and a program or module for the rest.
            switch (eEditorType)
            {
                case SCRepTreeView.NodeTypeE.CHAINING:
                    nodeNav = FindSystemNode(arrPK[0]);
                    break;
                case NodeTypeE.COLUMN:
                case NodeTypeE.TABLE:
                case NodeTypeE.FIELD:
                    nodeNav = FindSectionNode(arrPK[0], arrPK[1]);
                    break;
                case NodeTypeE.ROWSET:
                case NodeTypeE.FORM:
                case NodeTypeE.ROWSETTREE:
                case NodeTypeE.HTMLFILES:
                case NodeTypeE.SQL:
                case NodeTypeE.MESSAGE:
                case NodeTypeE.ERROR:
                case NodeTypeE.SCRIPT:
                case NodeTypeE.METASCRIPT:
                case NodeTypeE.BLOB:
                    nodeNav = FindModPrg(arrPK[0], arrPK[1], arrPK[2]);
                    break;
                case NodeTypeE.ACTION:
                case NodeTypeE.MENUITEM:
                case NodeTypeE.MACRO:
                    nodeNav = FindModPrg(arrPK[1], arrPK[2], arrPK[3]);
                    break;
                default:
                    throw new Exception(string.Format("Cannot synchronize the treeview with this {0:G} editor type  !",eEditorType));
            }

            // The ancestor's children are read on demand. The first direct child whose node type
            // equals the editor type is taken.
            if (nodeNav != null)
            {
                // check if ChildrenRead already done ?
                if (nodeNav.IsChildrenRead == false)
                {
                    // read child for current node !
                    nodeNav.ReadChildren();
                }
                // try to find editor;
                nodeEditor = FindNodeEditor(nodeNav.Nodes, (int)eEditorType);
                if (nodeEditor != null)
                {
                    if (nodeEditor != base.SelectedNode)
                    {
                        try
                        {
                            m_bFilling = true;
                            // Only the first sync after a user selection saves the node. Later
                            // syncs keep it, so a restore returns to where the user was.
                            // m_bFilling stops OnAfterSelect from clearing it.
                            if (m_lastNodeBeforeSync == null) m_lastNodeBeforeSync = base.SelectedNode;
                            base.SelectedNode = (TreeNode)nodeEditor;
                            ((TreeNode)nodeEditor).EnsureVisible();
                        }
                        finally
                        {
                            m_bFilling = false;
                        }
                    }
                    bReturn = true;
                }
            }
            return bReturn;
        }

        /// <summary>
        /// Returns true only when a saved node exists and differs from the current selection; that
        /// node is reselected, scrolled into view and then forgotten. If it equals the current
        /// selection, it stays saved.
        /// </summary>
        public bool RestoreNodeBeforeLastSync()
        {
            bool bReturnTrueWhenRestore = false;
            if (m_lastNodeBeforeSync != null && m_lastNodeBeforeSync != base.SelectedNode)
            {
                try
                {
                    m_bFilling = true;
                    base.SelectedNode = m_lastNodeBeforeSync;
                    m_lastNodeBeforeSync.EnsureVisible();
                    m_lastNodeBeforeSync = null;
                    bReturnTrueWhenRestore = true;
                }
                finally
                {
                    m_bFilling = false;
                }
            }
            return bReturnTrueWhenRestore;
        }
        #endregion
	}

}
