/*
 * Shows repository rowsets (systems, sections, programs, modules) as a Windows Forms tree. When a
 * rowset node's children are read, it adds editor list nodes chosen by rowset type, design mode
 * and the main form's security checks. Rowset nodes get tooltips and icons. A 200 ms timer drives
 * drag and drop: it scrolls near the edges, expands a node hovered long enough, and restores the
 * pre-drag selection when the drag leaves or drops. SyncTreeviewChildEditor selects an editor node
 * from a key list and remembers the prior selection, which RestoreNodeBeforeLastSync can return
 * to. Application and FatherForm must be set before nodes are expanded.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections;
using System.Xml;

using DalteRia;
using DalteRia.Toolkit;
using DalteRia.Toolkit.Window;
using DalteRia.Toolkit.Window.Ext;
using DalteRia.Framework;
using DalteRia.Framework.Window;
using DalteRia.Framework.Window.Ext;

using HierarchyTranslator;
using HierarchyTranslator.StudioFactory;
using misavia.Properties;

namespace misavia
{
    /// <summary>
    /// SC application Rep TreeView
    /// </summary>
    public class SCRepTreeView : DalteRia.Toolkit.Window.TreeViewRowsetTree
    {
        /// <summary>
        /// Rep editor nodes type
        /// </summary>
        public enum NodeTypeE
        {
            /// <summary>
            /// Column
            /// </summary>
            COLUMN = 0,
            /// <summary>
            /// Table
            /// </summary>
            TABLE,
            /// <summary>
            /// Field
            /// </summary>
            FIELD,
            /// <summary>
            /// Rowset
            /// </summary>
            ROWSET,
            /// <summary>
            /// Form
            /// </summary>
            FORM,
            /// <summary>
            /// Card
            /// </summary>
            ROWSETTREE,
            /// <summary>
            /// Htmlfiles
            /// </summary>
            HTMLFILES,
            /// <summary>
            /// SQL
            /// </summary>
            SQL,
            /// <summary>
            /// Message
            /// </summary>
            MESSAGE,
            /// <summary>
            /// Error
            /// </summary>
            ERROR,
            /// <summary>
            /// Script
            /// </summary>
            SCRIPT,
            /// <summary>
            /// Meta script
            /// </summary>
            METASCRIPT,
            /// <summary>
            /// Blob
            /// </summary>
            BLOB,
            /// <summary>
            /// Action
            /// </summary>
            ACTION,
            /// <summary>
            /// Menu item
            /// </summary>
            MENUITEM,
            /// <summary>
            /// Chaining
            /// </summary>
            CHAINING,
            /// <summary>
            /// Macro
            /// </summary>
            MACRO
        }

        /// <summary>
        /// Built when Application is given a non-null value and null until then. CreateListViewNode
        /// passes each node type's integer to GetCode and uses the returned string as the editor
        /// node's text.
        /// </summary>
        private HierarchyTranslator.StudioFactory.StudioChoiceList m_choiceListNodeType;

        /// <summary>
        /// Raised by OnDragDrop after EndDrag has put back the pre-drag selection, with the
        /// original DragEventArgs. Handlers must find the drop target from the event's screen
        /// coordinates, for instance through GetClientNodeAt, because SelectedNode is no longer the
        /// node under the cursor.
        /// </summary>
        public event EventHandler<DragEventArgs> AfterDragEvent;


        private DalteRia.Application m_app;
        /// <summary>
        /// Set only through FatherForm. OnBeforeChildRead reaches the security object through its
        /// MainForm, and OnSetNodeInfo asks it for the editor type of a rowset, so it must be
        /// assigned before nodes are filled.
        /// </summary>
        private frmMultiRepEditor m_frmFather;
        /// <summary>
        /// Enabled only between BeginDrag and EndDrag. Each tick does edge scrolling and hover
        /// counting for the node under the cursor.
        /// </summary>
        private Timer m_timer;

        /// <summary>
        /// Selection that was current when SyncTreeviewChildEditor first moved the selection away
        /// from a user choice. It is cleared by a restore, by a user-driven AfterSelect, or by
        /// clicking the already selected node.
        /// </summary>
        private TreeNode m_lastNodeBeforeSync;
        /// <summary>
        /// Selection saved by BeginDrag, which EndDrag puts back when the drag leaves the tree or
        /// drops.
        /// </summary>
        private TreeNode m_LastNodeSelected;
        /// <summary>
        /// Node most recently highlighted through DragSelectedNode. timer_Tick compares it with the
        /// node under the cursor to decide whether to keep counting hover ticks in that node's Tag.
        /// </summary>
        private TreeNode m_LastDragNodeSelected;
        /// <summary>
        /// Fixed by the constructor argument. When true, extra editor nodes (chaining, form,
        /// script, meta script, action, menu item) are offered.
        /// </summary>
        private bool m_bSQLDesignMode = false;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="bRepositoryEditor">Repository mode</param>
        public SCRepTreeView(bool bRepositoryEditor)
            : base()
        {
            // Flag for restore node automatically after an synchronization
            m_lastNodeBeforeSync = null;
            // Last node selected in interface
            m_LastNodeSelected = null;
            // Last node drag and drop selected in interface
            m_LastDragNodeSelected = null;

            // The timer starts disabled; only BeginDrag turns it on. With a 200 ms interval, the
            // six hover ticks timer_Tick needs before expanding take about 1.2 s.
            m_bSQLDesignMode = bRepositoryEditor;
            m_timer = new Timer();
            m_timer.Enabled = false;
            m_timer.Interval = 200;
            m_timer.Tick += new EventHandler(timer_Tick);
        }

        /// <summary>
        /// Dispose
        /// </summary>
        protected override void Dispose(bool bDisposing)
        {
            // The timer is released only on explicit disposal. Unhooking Tick before disposing
            // leaves the timer with no reference back to this control.
            if (bDisposing && (m_timer != null))
            {
                m_timer.Tick -= new EventHandler(timer_Tick);
                m_timer.Dispose();
            }

            base.Dispose(bDisposing);
        }

      


        /// <summary>
        /// drag
        /// </summary>
        public TreeNode DragSelectedNode
        {
            // Same node as SelectedNode. The setter differs from plain selection only in the flag
            // it raises and the node it records.
            get { return (this.SelectedNode); }
            // Selecting with m_bFilling raised moves the highlight under the cursor without
            // letting OnAfterSelect forget m_lastNodeBeforeSync. The selected node is then
            // recorded for timer_Tick and EndDrag.
            set
            {
                // To mask the AfterSelect()
                m_bFilling = true;
                this.SelectedNode = value;
                // Read back from SelectedNode rather than from value, so the recorded node is
                // whatever the TreeView actually holds after the assignment.
                m_LastDragNodeSelected = this.SelectedNode;
                m_bFilling = false;
            }
        }

       
        /// <summary>
        /// Last selected node
        /// </summary>
        public TreeNode LastSelectedNode
        {
            // Only BeginDrag writes this. It reflects the selection at the start of the last drag,
            // not the latest click.
            get { return (m_LastNodeSelected); }
        }

        /// <summary>
        /// Application
        /// </summary>
        public new DalteRia.Application Application
        {
            get
            {
                return (m_app);
            }
            // Hides the base member. A non-null application rebuilds the node-type choice list
            // with translation on, filled from the NodeType repository UI texts. Assigning null
            // stores null but keeps the previous choice list.
            set
            {
                m_app = value;
                if (m_app != null)
                {
                    // Internal-id choice list. The integer value of each NodeTypeE entry is the id
                    // GetCode maps to a node text.
                    m_choiceListNodeType = (StudioChoiceList)m_app.CreateChoiceList(ChoiceType.CHOICETYPE_ID_INTERNAL);
                    m_choiceListNodeType.IsTranslationActive = true;
                    m_choiceListNodeType.List = m_app.GetAtomText("NodeType", AtomType.ATOMTYPE_TEXT_UI_REPOSITORY);
                }
            }
        }
        /// <summary>
        /// Set frame father
        /// </summary>
        public frmMultiRepEditor FatherForm
        {
            // Write-only; nothing here reads it back except through the two uses noted on the
            // field.
            set { m_frmFather = value; }
        }
        /// <summary>
        /// Designer mode ?
        /// </summary>
        public bool SQLDesignMode
        {
            // Same value passed as bRepositoryEditor to the constructor. There is no setter, so
            // the mode is fixed for the control's lifetime.
            get { return (m_bSQLDesignMode); }
        }

        /// <summary>
        /// PK of last node selected
        /// </summary>
        public string[][] CurrentItemPK
        {
            // Returns the primary key of the nearest rowset node at or above the selection as
            // pairs of field name and value. It walks up through non-rowset nodes, such as editor
            // list nodes, until an ancestor yields at least one key field. The result is an empty
            // array when nothing is selected or no ancestor is a rowset node.
            get
            {
                string[][] res;
                ArrayList arrPK = new ArrayList();
                TreeNode nodeTmp = this.SelectedNode;
                // When true, a program rowset's APPNAME key is reported under the name MODNAME.
                // Only a selected LISTVIEWMACRO node turns this off, so a macro editor receives
                // APPNAME unchanged.
                bool bMacroToCheck = true;

                if ((nodeTmp != null) && (nodeTmp is RepTreeNodeListView))
                {
                    if (((RepTreeNodeListView)nodeTmp).SelectionBufferRowsetTreeName == "LISTVIEWMACRO")
                    {
                        bMacroToCheck = false;
                    }
                }


                // Stops at the first level that contributes keys, so only one rowset's keys are
                // returned, never a mix of levels.
                while ((nodeTmp != null) && (arrPK.Count == 0))
                {
                    TreeNodeRowset nodeTmpR = nodeTmp as TreeNodeRowset;
                    if (nodeTmpR != null)
                    {
                        DalteRia.Rowset rs = nodeTmpR.Rowset;
                        // Values come from the node's own line, found through its bookmark, since
                        // a node's line need not be the rowset's current line.
                        int iLine = rs.LineFromBookmark(nodeTmpR.LineBookmark);
                        foreach (DalteRia.Field f in rs.Fields)
                        {
                            if (f.FieldDef.IsPrimaryKey)
                            {
                                string[] arrField;
                                // Example: from a LISTVIEWSQL node under a TREEPRG node, the
                                // APPNAME key becomes the pair {"MODNAME", value}. From a
                                // LISTVIEWMACRO node it stays {"APPNAME", value}. Key fields of
                                // other names, and keys of other rowsets, always keep their own
                                // names.
                                if ((bMacroToCheck == true)  
                                    &&   (rs.RowsetDef.Name == "TREEPRG")
                                    &&   (f.FieldDef.Name == "APPNAME") )
                                {
                                    arrField = new string[2] { "MODNAME", f.GetValue(iLine, false) };
                                    arrPK.Add(arrField);
                                }
                                else
                                {
                                    arrField = new string[2] { f.FieldDef.Name, f.GetValue(iLine, false) };
                                    arrPK.Add(arrField);
                                }
                            }
                        }
                    }
                    nodeTmp = nodeTmp.Parent;
                }
                // Copies the ArrayList of two-element string arrays into a jagged array of the
                // same count, in discovery order.
                res = new string[arrPK.Count][];
                arrPK.CopyTo(res);
                return (res);
            }
        }

        #region Callback node define
        /// <summary>
        /// Create list view node
        /// </summary>
        /// <param name="eType">Type</param>
        /// <param name="iImageIndex">Image</param>
        /// <param name="strLVRstdName">Rowset name</param>
        /// <returns></returns>
        private TreeNode CreateListViewNode(NodeTypeE eType, int iImageIndex, string strLVRstdName)
        {
            // Builds one editor list node. Its text comes from the node-type choice list, and the
            // enum's integer is stored as the node type that FindNodeEditor and CreateFilter later
            // match. It uses the same image for normal and selected state, the given list rowset
            // definition name, and no child factory. Calling it before Application is set fails on
            // the null choice list.
            RepTreeNodeListView nodeLV;
            nodeLV = new RepTreeNodeListView(
				this,
                m_choiceListNodeType.GetCode((int)eType),
                (int)eType,
                iImageIndex,
                iImageIndex,
                strLVRstdName,
                null
                );
            return (nodeLV);
        }

       

        /// <summary>
        /// Before child read
        /// </summary>
        /// <param name="e"></param>
        public override void OnBeforeChildRead(BeforeChildReadEventArgs e)
        {
            // The base reads the rowset children first. The editor nodes below are then inserted
            // ahead of them for sections and appended after them for systems, programs and
            // modules.
            base.OnBeforeChildRead(e);
            TreeNodeRowset nodeR = e.Node as TreeNodeRowset;
            if (nodeR != null)
            {
                sdProtec.Security security;
                String strRowsetName = nodeR.Rowset.RowsetDef.Name;


                // Requires FatherForm to be set and its MainForm to be a frmMain. The security
                // object decides which editor nodes this user sees.
                security = ((frmMain)((frmMultiRepEditor)this.m_frmFather).MainForm).Security;


                // Either value is empty when the node's rowset lacks the field, as SECTFULLPATH
                // does on a system node. The security calls then receive empty strings.
                string sSystem = GetTreeNodeFieldValue(nodeR, strRowsetName, "APPSYSTNAME");
                string sSectionPath = GetTreeNodeFieldValue(nodeR, strRowsetName, "SECTFULLPATH");
                string sModPrgName;


                switch (strRowsetName)
                {
                    case "TREESYS":
                        //*************************
                        // Creating the "Chaining" node 
                        if (m_bSQLDesignMode && security.CanUpdateSys(sSystem))
                        {
                            // The chaining node is added only in design mode, only when the user
                            // may update the system, and only when the system line is not invalid.
                            if (nodeR.Rowset.LineState != DalteRia.LineState.LINESTATE_INVALID)
                            {
                                nodeR.Nodes.Add(this.CreateListViewNode(NodeTypeE.CHAINING, 19, "LISTVIEWCHAINING"));
                            }
                        }

                        break;
                    case "TREESECT":
                        //*************************
                        // Creating the list nodes 
                        if (security.CanUpdateSect(sSystem, sSectionPath) == true)
                        {
                            // Each Insert at index 0 pushes the previous one down. Inserting
                            // FIELD, TABLE, COLUMN in that order leaves COLUMN, TABLE, FIELD as
                            // the first three children, above the section's programs and modules.
                            nodeR.Nodes.Insert(0, CreateListViewNode(NodeTypeE.FIELD, 6, "LISTVIEWFIELD"));
                            nodeR.Nodes.Insert(0, CreateListViewNode(NodeTypeE.TABLE, 5, "LISTVIEWTABLE"));
                            nodeR.Nodes.Insert(0, CreateListViewNode(NodeTypeE.COLUMN, 4, "LISTVIEWCOL"));
                        }
                        break;
                    case "TREEPRG":
                    case "TREEMOD":
                        if (strRowsetName == "TREEPRG")
                        {
                            // Program editor nodes are appended in a fixed order: group, form,
                            // card, HTML files, SQL, message, error, script, meta script, action,
                            // menu item, blob, macro. With design mode off, a program the user may
                            // update gets eight of them: group, card, HTML files, SQL, message,
                            // error, blob and macro. With design mode on it gets all thirteen.
                            sModPrgName = GetTreeNodeFieldValue(nodeR, strRowsetName, "APPNAME");
                            // create only program nodes
                            if (security.CanUpdatePrg(sSystem, sSectionPath, sModPrgName))
                            {
                                nodeR.Nodes.Add(this.CreateListViewNode(NodeTypeE.ROWSET, 7, "LISTVIEWGROUP"));
                                if (this.m_bSQLDesignMode == true)
                                {
                                    nodeR.Nodes.Add(this.CreateListViewNode(NodeTypeE.FORM, 8, "LISTVIEWFORM"));
                                }
                                nodeR.Nodes.Add(this.CreateListViewNode(NodeTypeE.ROWSETTREE, 9, "LISTVIEWCARD"));
                                nodeR.Nodes.Add(this.CreateListViewNode(NodeTypeE.HTMLFILES, 13, "LISTVIEWHTMLFILE"));
                                nodeR.Nodes.Add(this.CreateListViewNode(NodeTypeE.SQL, 10, "LISTVIEWSQL"));
                                nodeR.Nodes.Add(this.CreateListViewNode(NodeTypeE.MESSAGE, 11, "LISTVIEWMESSAGE"));
                                nodeR.Nodes.Add(this.CreateListViewNode(NodeTypeE.ERROR, 12, "LISTVIEWERROR"));
                                if (this.m_bSQLDesignMode == true)
                                {
                                    nodeR.Nodes.Add(this.CreateListViewNode(NodeTypeE.SCRIPT, 14, "LISTVIEWSCRIPT"));
                                    nodeR.Nodes.Add(this.CreateListViewNode(NodeTypeE.METASCRIPT, 15, "LISTVIEWMSCRIPT"));
                                    nodeR.Nodes.Add(this.CreateListViewNode(NodeTypeE.ACTION, 17, "LISTVIEWACTION"));
                                    nodeR.Nodes.Add(this.CreateListViewNode(NodeTypeE.MENUITEM, 18, "LISTVIEWMENUITEM"));
                                }
                                nodeR.Nodes.Add(this.CreateListViewNode(NodeTypeE.BLOB, 16, "LISTVIEWBLOB"));
                                if (nodeR.Rowset.RowsetDef.Name == "TREEPRG")
                                {
                                    nodeR.Nodes.Add(this.CreateListViewNode(NodeTypeE.MACRO, 20, "LISTVIEWMACRO"));
                                }
                            }
                        }
                        else // TREEMOD
                        {
                            string stLevel;

                            // MODTYPE picks the security check, with MODTYPECREATE used when
                            // MODTYPE is empty. Level "1" needs CanUpdateGlbMod, "2" needs
                            // CanUpdatePubMod and "0" needs CanAdminAll. Any other value,
                            // including empty in both fields, adds no editor nodes.
                            stLevel = GetTreeNodeFieldValue(nodeR, strRowsetName, "MODTYPE");
                            sModPrgName = GetTreeNodeFieldValue(nodeR, strRowsetName, "MODNAME");
                            // No module type : use the creation type
                            if (stLevel == string.Empty)
                            {
                                stLevel = GetTreeNodeFieldValue(nodeR, strRowsetName, "MODTYPECREATE");
                            }
                            if (stLevel == "1")
                            {
                                // create only program nodes
                                if (security.CanUpdateGlbMod(sSystem, sSectionPath, sModPrgName))
                                {
                                    // Modules get the same list as programs except the macro node,
                                    // because the rowset in this branch is TREEMOD.
                                    nodeR.Nodes.Add(this.CreateListViewNode(NodeTypeE.ROWSET, 7, "LISTVIEWGROUP"));
                                    if (this.m_bSQLDesignMode == true)
                                    {
                                        nodeR.Nodes.Add(this.CreateListViewNode(NodeTypeE.FORM, 8, "LISTVIEWFORM"));
                                    }
                                    nodeR.Nodes.Add(this.CreateListViewNode(NodeTypeE.ROWSETTREE, 9, "LISTVIEWCARD"));
                                    nodeR.Nodes.Add(this.CreateListViewNode(NodeTypeE.HTMLFILES, 13, "LISTVIEWHTMLFILE"));
                                    nodeR.Nodes.Add(this.CreateListViewNode(NodeTypeE.SQL, 10, "LISTVIEWSQL"));
                                    nodeR.Nodes.Add(this.CreateListViewNode(NodeTypeE.MESSAGE, 11, "LISTVIEWMESSAGE"));
                                    nodeR.Nodes.Add(this.CreateListViewNode(NodeTypeE.ERROR, 12, "LISTVIEWERROR"));
                                    if (this.m_bSQLDesignMode == true)
                                    {
                                        nodeR.Nodes.Add(this.CreateListViewNode(NodeTypeE.SCRIPT, 14, "LISTVIEWSCRIPT"));
                                        nodeR.Nodes.Add(this.CreateListViewNode(NodeTypeE.METASCRIPT, 15, "LISTVIEWMSCRIPT"));
                                        nodeR.Nodes.Add(this.CreateListViewNode(NodeTypeE.ACTION, 17, "LISTVIEWACTION"));
                                        nodeR.Nodes.Add(this.CreateListViewNode(NodeTypeE.MENUITEM, 18, "LISTVIEWMENUITEM"));
                                    }
                                    nodeR.Nodes.Add(this.CreateListViewNode(NodeTypeE.BLOB, 16, "LISTVIEWBLOB"));

                                    if (nodeR.Rowset.RowsetDef.Name == "TREEPRG")
                                    {
                                        nodeR.Nodes.Add(this.CreateListViewNode(NodeTypeE.MACRO, 20, "LISTVIEWMACRO"));
                                    }

                                }
                            }
                            else if (stLevel == "2")
                            {
                                // create only program nodes
                                if (security.CanUpdatePubMod(sSystem, sSectionPath, sModPrgName) == true)
                                {
                                    // Same module list as level "1"; only the security check
                                    // differs.
                                    nodeR.Nodes.Add(this.CreateListViewNode(NodeTypeE.ROWSET, 7, "LISTVIEWGROUP"));
                                    if (this.m_bSQLDesignMode == true)
                                    {
                                        nodeR.Nodes.Add(this.CreateListViewNode(NodeTypeE.FORM, 8, "LISTVIEWFORM"));
                                    }
                                    nodeR.Nodes.Add(this.CreateListViewNode(NodeTypeE.ROWSETTREE, 9, "LISTVIEWCARD"));
                                    nodeR.Nodes.Add(this.CreateListViewNode(NodeTypeE.HTMLFILES, 13, "LISTVIEWHTMLFILE"));
                                    nodeR.Nodes.Add(this.CreateListViewNode(NodeTypeE.SQL, 10, "LISTVIEWSQL"));
                                    nodeR.Nodes.Add(this.CreateListViewNode(NodeTypeE.MESSAGE, 11, "LISTVIEWMESSAGE"));
                                    nodeR.Nodes.Add(this.CreateListViewNode(NodeTypeE.ERROR, 12, "LISTVIEWERROR"));
                                    if (this.m_bSQLDesignMode == true)
                                    {
                                        nodeR.Nodes.Add(this.CreateListViewNode(NodeTypeE.SCRIPT, 14, "LISTVIEWSCRIPT"));
                                        nodeR.Nodes.Add(this.CreateListViewNode(NodeTypeE.METASCRIPT, 15, "LISTVIEWMSCRIPT"));
                                        nodeR.Nodes.Add(this.CreateListViewNode(NodeTypeE.ACTION, 17, "LISTVIEWACTION"));
                                        nodeR.Nodes.Add(this.CreateListViewNode(NodeTypeE.MENUITEM, 18, "LISTVIEWMENUITEM"));
                                    }
                                    nodeR.Nodes.Add(this.CreateListViewNode(NodeTypeE.BLOB, 16, "LISTVIEWBLOB"));

                                    if (nodeR.Rowset.RowsetDef.Name == "TREEPRG")
                                    {
                                        nodeR.Nodes.Add(this.CreateListViewNode(NodeTypeE.MACRO, 20, "LISTVIEWMACRO"));
                                    }

                                }
                            }
                            else if (stLevel == "0")
                            {
                                // create repository module nodes
                                if (security.CanAdminAll())
                                {
                                    // Same module list again, gated by the broadest check,
                                    // CanAdminAll.
                                    nodeR.Nodes.Add(this.CreateListViewNode(NodeTypeE.ROWSET, 7, "LISTVIEWGROUP"));
                                    if (this.m_bSQLDesignMode == true)
                                    {
                                        nodeR.Nodes.Add(this.CreateListViewNode(NodeTypeE.FORM, 8, "LISTVIEWFORM"));
                                    }
                                    nodeR.Nodes.Add(this.CreateListViewNode(NodeTypeE.ROWSETTREE, 9, "LISTVIEWCARD"));
                                    nodeR.Nodes.Add(this.CreateListViewNode(NodeTypeE.HTMLFILES, 13, "LISTVIEWHTMLFILE"));
                                    nodeR.Nodes.Add(this.CreateListViewNode(NodeTypeE.SQL, 10, "LISTVIEWSQL"));
                                    nodeR.Nodes.Add(this.CreateListViewNode(NodeTypeE.MESSAGE, 11, "LISTVIEWMESSAGE"));
                                    nodeR.Nodes.Add(this.CreateListViewNode(NodeTypeE.ERROR, 12, "LISTVIEWERROR"));
                                    if (this.m_bSQLDesignMode == true)
                                    {
                                        nodeR.Nodes.Add(this.CreateListViewNode(NodeTypeE.SCRIPT, 14, "LISTVIEWSCRIPT"));
                                        nodeR.Nodes.Add(this.CreateListViewNode(NodeTypeE.METASCRIPT, 15, "LISTVIEWMSCRIPT"));
                                        nodeR.Nodes.Add(this.CreateListViewNode(NodeTypeE.ACTION, 17, "LISTVIEWACTION"));
                                        nodeR.Nodes.Add(this.CreateListViewNode(NodeTypeE.MENUITEM, 18, "LISTVIEWMENUITEM"));
                                    }
                                    nodeR.Nodes.Add(this.CreateListViewNode(NodeTypeE.BLOB, 16, "LISTVIEWBLOB"));

                                    if (nodeR.Rowset.RowsetDef.Name == "TREEPRG")
                                    {
                                        nodeR.Nodes.Add(this.CreateListViewNode(NodeTypeE.MACRO, 20, "LISTVIEWMACRO"));
                                    }

                                }
                            }
                        }
                        break;
                }
            }
        }
        /// <summary>
        /// Get instance record field value
        /// </summary>
        /// <param name="strRowsetName">Rowset name</param>
        /// <param name="strFieldName">field name</param>
        /// <returns>field value</returns>
        private string GetTreeNodeFieldValue(TreeNodeRowset node, string strRowsetName, string strFieldName)
        {
            // Returns string.Empty in three cases: no rowset node was given or is selected, the
            // node's rowset is not named strRowsetName, or the rowset has no such field. Callers
            // therefore cannot tell a missing field from an empty value.
            string strReturn = string.Empty;

            // Selected node if not provided
            if (node == null)
            {
                // With a null node the lookup falls back to the selection. A selected editor list
                // node is not a TreeNodeRowset, so the result is empty.
                node = this.SelectedNode as TreeNodeRowset;
            }
            if (node != null)
            {
                DalteRia.Rowset rstSet = node.Rowset;
                if (rstSet.RowsetDef.Name == strRowsetName)
                {
                    // Get the field value
                    DalteRia.Field fldTmp = node.Rowset.Fields[strFieldName];
                    if (fldTmp != null)
                    {
                        IntPtr uiBookmark = node.LineBookmark;
                        int iLine;

                        // When the node's bookmark is the current line, the value comes from
                        // Field.Value. Otherwise the line is located from the bookmark and read
                        // with GetValue. Both give the value of the node's own row.
                        if (uiBookmark == rstSet.LineBookmark(rstSet.CurrentLine))
                        {
                            strReturn = fldTmp.Value;
                        }
                        else
                        {
                            iLine = rstSet.LineFromBookmark(uiBookmark);
                            strReturn = fldTmp.GetValue(iLine, false);
                        }
                    }
                }
            }
            return (strReturn);
        }

        /// <summary>
        /// Set node bitmap
        /// </summary>
        /// <param name="node">Node to set</param>
        private void SetNodeBitmapv(TreeNodeRowset node)
        {
            // Assigns a fixed icon per tree level: system 0, section 1, program 2, module 3. Nodes
            // of other rowsets keep whatever image they already had. Editor list nodes use indices
            // 4 to 20, so indices 0 through 20 of the tree's image list are all referenced.
            if (node != null)
            {
                string stRowsetName = node.Rowset.RowsetDef.Name;
                switch (stRowsetName)
                {
                    case "TREESYS":
                        node.ImageIndex = 0;
                        node.SelectedImageIndex = 0;
                        break;
                    case "TREESECT":
                        node.ImageIndex = 1;
                        node.SelectedImageIndex = 1;
                        break;
                    case "TREEPRG":
                        node.ImageIndex = 2;
                        node.SelectedImageIndex = 2;
                        break;
                    case "TREEMOD":
                        node.ImageIndex = 3;
                        node.SelectedImageIndex = 3;
                        break;
                }
            }
        }

        /// <summary>
        /// Set node information
        /// </summary>
        /// <param name="e"></param>
        public override void OnSetNodeInfo(SetNodeInfoEventArgs e)
        {
            // Runs after the base has filled the node. It picks a key field and a description
            // field by editor type and sets the tooltip to "key - description". For example, a
            // program with APPNAME "INV01" and APPFULLNAME "Inventory" gets "INV01 - Inventory".
            base.OnSetNodeInfo(e);
            TreeNodeRowset nodeR = e.Node as TreeNodeRowset;
            if (nodeR != null)
            {
                DalteRia.Rowset rst = nodeR.Rowset;
                String strRowsetName = rst.RowsetDef.Name;
                string sSystemName, sNodeTextMZV;

                // The father form maps the rowset definition name to an editor type. Types outside
                // the four listed fall to default and get no tooltip.
                switch ((frmRepEditorChild.RepEditorChildTypeE)m_frmFather.GetEditorTypeFromRowsetDefNameI(strRowsetName))
                {
                    case frmRepEditorChild.RepEditorChildTypeE.RE_SYSTEM:   // System
                        sSystemName = GetTreeNodeFieldValue(nodeR, strRowsetName, "APPSYSTNAMECASE");
                        sNodeTextMZV = GetTreeNodeFieldValue(nodeR, strRowsetName, "SYSTDESC");
                        break;
                    case frmRepEditorChild.RepEditorChildTypeE.RE_SECTION:   // Section
                        sSystemName = GetTreeNodeFieldValue(nodeR, strRowsetName, "SECTFULLPATH");
                        sNodeTextMZV = GetTreeNodeFieldValue(nodeR, strRowsetName, "SECTFULLNAME");
                        break;
                    case frmRepEditorChild.RepEditorChildTypeE.RE_PROGRAM:   // Program
                        sSystemName = GetTreeNodeFieldValue(nodeR, strRowsetName, "APPNAME");
                        sNodeTextMZV = GetTreeNodeFieldValue(nodeR, strRowsetName, "APPFULLNAME");
                        break;
                    case frmRepEditorChild.RepEditorChildTypeE.RE_MODULE:   // Module
                        sSystemName = GetTreeNodeFieldValue(nodeR, strRowsetName, "MODNAME");
                        sNodeTextMZV = GetTreeNodeFieldValue(nodeR, strRowsetName, "MODFULLNAME");
                        break;
                    default:
                        sSystemName = sNodeTextMZV = string.Empty;
                        break;
                }
                // If either part is empty, the tooltip is left as the base set it rather than
                // showing a dangling separator.
                if ((sSystemName != string.Empty) && (sNodeTextMZV != string.Empty))
                {
                    nodeR.Tooltip = sSystemName + " - " + sNodeTextMZV;
                }
                // The icon is set on every call, whether or not a tooltip was built.
                SetNodeBitmapv(nodeR);
            }
        }
        /// <summary>
        /// Before node created
        /// </summary>
        /// <param name="e"></param>
        public override void OnBeforeNodeCreated(BeforeNodeCreatedEventArgs e)
        {
            // For system, program and module lines, SCUtil.EnsureCaseSensitiveName receives the
            // line index, the rowset, the case-preserving field and the plain name field. The call
            // runs before the base creates the node, so whatever it sets on that line is in place
            // when the node is built. Sections have no such pair and pass straight to the base.
            DalteRia.Rowset rowsetSBNominal = e.Rowset;

            String strRowsetName = rowsetSBNominal.RowsetDef.Name;

            switch (strRowsetName)
            {
                case "TREESYS":
                    // APPSYSTNAMECASE is also the field OnSetNodeInfo shows as the key in a system
                    // node's tooltip.
                    SCUtil.EnsureCaseSensitiveName(e.LineIndex, rowsetSBNominal, "APPSYSTNAMECASE", "APPSYSTNAME");
                    break;
                case "TREEPRG":
                    SCUtil.EnsureCaseSensitiveName(e.LineIndex, rowsetSBNominal, "APPNAMECASE", "APPNAME");
                    break;
                case "TREEMOD":
                    SCUtil.EnsureCaseSensitiveName(e.LineIndex, rowsetSBNominal, "MODNAMECASE", "MODNAME");
                    break;
            }
            base.OnBeforeNodeCreated(e);
        }

        #endregion

        #region Drag and drop
        /// <summary>
        /// Drag and drop begin action
        /// </summary>
        private void BeginDrag()
        {
            // Keep last node selected for coming back when drag and drop aborted
            m_LastNodeSelected = this.SelectedNode;
            // Starts edge scrolling and hover counting. OnDragEnter calls this each time a drag
            // enters, including re-entry after a leave, and the saved selection is refreshed then.
            m_timer.Enabled = true;
        }

        /// <summary>
        /// Drag and drop end action
        /// </summary>
        private void EndDrag()
        {
            // set tag to null for the next time timer runs
            if (m_LastDragNodeSelected != null)
            {
                m_LastDragNodeSelected.Tag = null;
            }
            // The timer is disabled before the selection is restored, so no later tick moves it
            // again.
            m_timer.Enabled = false;
            // Cancel the drag and drop : go back to the last node selected
            if (m_LastNodeSelected != null)
            {
                // Restoring through DragSelectedNode keeps m_lastNodeBeforeSync intact and makes
                // the restored node the recorded drag node.
                DragSelectedNode = m_LastNodeSelected;
            }

        }
        /// <summary>
        /// Get node from coordonate
        /// </summary>
        public TreeNode GetClientNodeAt(int iX, int iY)
        {
            TreeNode result;
            // Takes screen coordinates, as DragEventArgs supplies them, and converts them to
            // client coordinates before hit-testing. It returns null when no node is under the
            // point.
            Point ptTest = this.PointToClient(new Point(iX, iY));

            result = this.GetNodeAt(ptTest);
            return (result);
        }

        /// <summary>
        /// Mouse event
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            // If click on a node with right button, select is also done
            if (e.Button == MouseButtons.Right)
            {
                // MouseEventArgs are already in client coordinates. Selecting before the base runs
                // means right-click and context menu handlers see the clicked node as
                // SelectedNode.
                TreeNode nodeTmp = this.GetNodeAt(e.X, e.Y);
                if (nodeTmp != null)
                {
                    this.SelectedNode = nodeTmp;
                }
            }
            base.OnMouseDown(e);
        }

        /// <summary>
        /// Drag enter in node zone
        /// </summary>
        /// <param name="e"></param>
        protected override void OnDragEnter(DragEventArgs e)
        {
            // Focus matters because timer_Tick does nothing unless the tree has focus.
            this.Focus();
            base.OnDragEnter(e);
            BeginDrag();
        }

        /// <summary>
        /// Drag leave node zone
        /// </summary>
        /// <param name="e"></param>
        protected override void OnDragLeave(EventArgs e)
        {
            // Leaving the tree counts as cancelling: the selection goes back to where it was when
            // the drag entered.
            EndDrag();
            base.OnDragLeave(e);
        }

        /// <summary>
        /// Drag over normal event
        /// </summary>
        /// <param name="e"></param>
        protected override void OnDragOver(DragEventArgs e)
        {
            // The effect is reset to None on every move, so only the base handler or DragOver
            // subscribers can allow a drop.
            e.Effect = DragDropEffects.None;
            TreeNode nodeTest = GetClientNodeAt(e.X, e.Y);
            if (nodeTest != null)
            {
                // The node under the cursor becomes the highlight without triggering the
                // sync-restore handling in OnAfterSelect.
                DragSelectedNode = nodeTest;
            }
            base.OnDragOver(e);
        }

        /// <summary>
        /// Drop normal event
        /// </summary>
        /// <param name="e"></param>
        protected override void OnDragDrop(DragEventArgs e)
        {
            // Order of steps: the base raises DragDrop, then EndDrag restores the pre-drag
            // selection, then AfterDragEvent fires. By the time AfterDragEvent runs, SelectedNode
            // is the pre-drag node again.
            base.OnDragDrop(e);
            EndDrag();
            if (AfterDragEvent != null)
            {
                AfterDragEvent(this, e);
            }
        }

        /// <summary>
        /// Mouse click event
        /// </summary>
        /// <param name="e"></param>
        protected override void OnNodeMouseClick(TreeNodeMouseClickEventArgs e)
        {
            // Restore node before sync if same node otherwize AfterSelect will not be execute,
            // also if auto sync is active and just after node selected, if we change by editor, a also treeview synchronization with editor so AfterSelect will not be execute.

            if ((e.Node == SelectedNode) && (m_lastNodeBeforeSync != null))
            {
                // Selecting the already selected node raises no AfterSelect. Clearing it and
                // setting it again forces one, so subscribers react to the click even after a sync
                // moved the selection.
                SelectedNode = null;
                SelectedNode = e.Node;
                m_lastNodeBeforeSync = null;
            }
            base.OnNodeMouseClick(e);
        }

        /// <summary>
        /// A selection made while m_bFilling is false forgets the pre-sync node, so a later
        /// RestoreNodeBeforeLastSync returns false.
        /// </summary>
        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            // Restore flag
            if (!m_bFilling && m_lastNodeBeforeSync != null)
            {
                m_lastNodeBeforeSync = null;
            }
            base.OnAfterSelect(e);
        }

        /// <summary>
        /// Timer event to scroll up and down 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer_Tick(object sender, EventArgs e)
        {
            // Works from the real cursor position converted to client coordinates, and only while
            // the tree is focused.
            if (this.Focused)
            {
                Point ptTest = this.PointToClient(Cursor.Position);
                TreeNode nodeTest = this.GetNodeAt(ptTest);
                if (nodeTest != null)
                {
                    // Scroll up and down
                    if (ptTest.Y < 15)
                    {
                        if (nodeTest.PrevVisibleNode != null)
                        {
                            nodeTest = nodeTest.PrevVisibleNode;
                            nodeTest.EnsureVisible();
                        }
                    }
                    else if (ptTest.Y > (this.Size.Height - 15))
                    {
                        if (nodeTest.NextVisibleNode != null)
                        {
                            nodeTest = nodeTest.NextVisibleNode;
                            nodeTest.EnsureVisible();
                        }
                    }

                    // Expand node if hovered over several timer ticks
                    if (m_LastDragNodeSelected != null)
                    {
                        if (m_LastDragNodeSelected == nodeTest)
                        {
                            // Already expanded nodes are not counted, so their Tag stays as it
                            // was.
                            if (!(nodeTest.IsExpanded))
                            {
                                if (nodeTest.Tag != null)
                                {
                                    int iCount = (int)nodeTest.Tag;
                                    iCount++;
                                    if (iCount > 5)
                                    {
                                        nodeTest.Expand();
                                        nodeTest.Tag = null;
                                    }
                                    else
                                    {
                                        nodeTest.Tag = iCount;
                                    }
                                }
                                else
                                {
                                    nodeTest.Tag = 1;
                                }
                            }
                        }
                        else
                        {
                            // different node so remove tag
                            m_LastDragNodeSelected.Tag = null;
                        }
                    }

                    // The scrolled-to or hovered node becomes the highlighted selection on every
                    // tick, even when the mouse has not moved.
                    DragSelectedNode = nodeTest;
                }
            }
        }
        #endregion

        #region Synchronize
        /// <summary>
        /// Get PK from node
        /// </summary>
        /// <param name="nodeRowset">Rowset node</param>
        /// <returns>PK</returns>
        private string GetPKFromNode(TreeNodeRowset nodeRowset)
        {
            // Joins the node's primary-key values with commas, in the order of the rowset
            // definition's field definitions. For example, keys system "S1" and section "A" give
            // "S1,A". The result is empty when the node's bookmark no longer resolves to a line
            // (-1). The finders below build keys in this same format.
            string strPK = string.Empty;

            DalteRia.Rowset rs = nodeRowset.Rowset;
            int iLine = rs.LineFromBookmark(nodeRowset.LineBookmark);
            if (iLine != -1)
            {
                foreach (DalteRia.FieldDef fieldDefTmp in rs.RowsetDef.FieldDefs)
                {
                    if (fieldDefTmp.IsPrimaryKey)
                    {
                        if (strPK != string.Empty)
                        {
                            strPK += ",";
                        }
                        strPK += rs.Fields[fieldDefTmp.Name].GetValue(iLine, false);
                    }
                }
            }
            return (strPK);
        }

        /// <summary>
        /// find node editor
        /// </summary>
        /// <param name="arrNodes">node list</param>
        /// <param name="iNodeEditor">Node editor</param>
        /// <returns>node editor</returns>
        private TreeNodeBase FindNodeEditor(TreeNodeCollection arrNodes, int iNodeEditor)
        {
            // Searches one level only. It returns the first child whose NodeType equals the given
            // integer, or null. Editor list nodes carry the NodeTypeE integer set in
            // CreateListViewNode.
            TreeNodeBase nodeFind = null;

            // Find first editor
            foreach (TreeNode nodeTmp in arrNodes)
            {
                TreeNodeBase nodeTmpTree = nodeTmp as TreeNodeBase;
                if (nodeTmpTree != null)
                {
                    if (nodeTmpTree.NodeType == iNodeEditor)
                    {
                        nodeFind = nodeTmpTree;
                        break;
                    }
                }
            }
            return (nodeFind);
        }

        /// <summary>
        /// Find node pk node
        /// </summary>
        /// <param name="arrNodes">node list</param>
        /// <param name="strPK">pk</param>
        /// <returns>found node</returns>
        private TreeNodeBase FindNodeUsingPK(TreeNodeCollection arrNodes, string strPK)
        {
            // Searches one level only. Non-rowset children, such as editor list nodes, are
            // skipped, and the first rowset node whose joined key equals strPK is returned.
            TreeNodeBase nodeFind = null;

            // Find pk
            foreach (TreeNode nodeTmp in arrNodes)
            {
                TreeNodeRowset nodeTmpTree = nodeTmp as TreeNodeRowset;
                if (nodeTmpTree != null)
                {
                    string strPKTmp = GetPKFromNode(nodeTmpTree);
                    if (strPK == strPKTmp)
                    {
                        nodeFind = nodeTmpTree;
                        break;
                    }
                }
            }
            return (nodeFind);
        }

        /// <summary>
        /// Find module/section node
        /// </summary>
        /// <param name="strSystem">system</param>
        /// <param name="strSection">section</param>
        /// <param name="strModPrg">Program</param>
        /// <returns>Node found</returns>
        private TreeNodeBase FindModPrg(string strSystem, string strSection, string strModPrg)
        {
            // Descends system, then section, then program or module. Children are read on demand
            // at each level, so a branch that was never expanded can still be found. Example:
            // ("S1","A","P1") finds the system keyed "S1", its section keyed "S1,A", and under it
            // the node keyed "S1,A,P1".
            TreeNodeBase modPrgNode;
            TreeNodeBase nodeFind = null;

            // Select section node
            TreeNodeBase sectionNode = FindSectionNode(strSystem, strSection);
            if (sectionNode != null)
            {
                if (!(sectionNode.IsChildrenRead))
                {
                    sectionNode.ReadChildren();
                }
                modPrgNode = FindNodeUsingPK(sectionNode.Nodes, string.Format("{0},{1},{2}", strSystem, strSection, strModPrg));

                if (modPrgNode != null)
                {
                    nodeFind = modPrgNode;
                }
            }
            return (nodeFind);
        }

        /// <summary>
        /// Find section node
        /// </summary>
        /// <param name="strSystem">system</param>
        /// <param name="strSection">section</param>
        /// <returns>Node found</returns>
        private TreeNodeBase FindSectionNode(string strSystem, string strSection)
        {
            // Same pattern one level up: find the system, read its children if needed, then match
            // the two-part key.
            TreeNodeBase sectFind;
            TreeNodeBase nodeFind = null;

            // Select system node
            TreeNodeBase systemNode = FindSystemNode(strSystem);
            if (systemNode != null)
            {
                if (!(systemNode.IsChildrenRead))
                {
                    systemNode.ReadChildren();
                }
                sectFind = FindNodeUsingPK(systemNode.Nodes, string.Format("{0},{1}", strSystem, strSection));

                if (sectFind != null)
                {
                    nodeFind = sectFind;
                }
            }
            return (nodeFind);
        }

        /// <summary>
        /// Find system node
        /// </summary>
        /// <param name="strSystem">system</param>
        /// <returns>Node found</returns>
        private TreeNodeBase FindSystemNode(string strSystem)
        {
            TreeNodeBase systemNode;
            TreeNodeBase nodeFind = null;

            // Searches only the top-level nodes; a system's key is the system value alone.
            systemNode = FindNodeUsingPK(Nodes, strSystem);
            if (systemNode != null)
            {
                nodeFind = systemNode;
            }
            return (nodeFind);
        }

        /// <summary>
        /// Synchronize editors
        /// </summary>
        /// <param name="arrPK">array</param>
        /// <param name="eEditorType">editor type</param>
        /// <returns>True if found</returns>
        public bool SyncTreeviewChildEditor(List<string> arrPK, NodeTypeE eEditorType)
        {
            // arrPK must hold as many entries as the editor level needs. Chaining needs one
            // (system); column, table and field need two (system, section); the rest need three
            // (system, section, program or module). A shorter list makes the List indexer throw
            // ArgumentOutOfRangeException.
            TreeNodeBase nodeG;
            TreeNodeBase nodeEditor;
            bool bResult = false;

            switch (eEditorType)
            {
                case NodeTypeE.CHAINING:   // chaining
                    nodeG = FindSystemNode(arrPK[0]);
                    break;
                case NodeTypeE.COLUMN:   // Column
                case NodeTypeE.TABLE:   // Table
                case NodeTypeE.FIELD:   // Field
                    nodeG = FindSectionNode(arrPK[0], arrPK[1]);
                    break;
                case NodeTypeE.ROWSET:   // Group
                case NodeTypeE.FORM:   // Form
                case NodeTypeE.ROWSETTREE:   // Card
                case NodeTypeE.HTMLFILES:   // htmlfile
                case NodeTypeE.SQL:   // SQL
                case NodeTypeE.MESSAGE:   // message
                case NodeTypeE.ERROR:   // error
                case NodeTypeE.SCRIPT:   // script
                case NodeTypeE.METASCRIPT:   // meta script
                case NodeTypeE.BLOB:   // Blob
                case NodeTypeE.ACTION: //Action
                case NodeTypeE.MENUITEM:   // menuItem
                case NodeTypeE.MACRO:   //Macro
                    nodeG = FindModPrg(arrPK[0], arrPK[1], arrPK[2]);
                    break;
                default:
                    // Reached only by an integer cast to NodeTypeE outside the declared values,
                    // since every member has a case above.
                    throw (new Exception(string.Format("Cannot synchronize the treeview with this {0:G} editor type  !", eEditorType)));
            }
            // The result stays false when the parent level or the editor node under it is missing,
            // for example when security kept that editor node from being created.
            if (nodeG != null)
            {
                // Return and select node
                if (!(nodeG.IsChildrenRead))
                {
                    nodeG.ReadChildren();
                }
                nodeEditor = FindNodeEditor(nodeG.Nodes, (int)eEditorType);
                if (nodeEditor != null)
                {
                    // Select only if new node
                    if (nodeEditor != SelectedNode)
                    {
                        // Mask the AfterSelect()
                        try
                        {
                            // Raised so OnAfterSelect keeps m_lastNodeBeforeSync. The finally
                            // block lowers it even if selecting throws.
                            m_bFilling = true;

                            // Memorise the edited node
                            if (m_lastNodeBeforeSync == null)
                            {
                                // Only the first sync after a user selection is remembered, so
                                // after a chain of syncs the restore still returns to the node the
                                // user had chosen.
                                m_lastNodeBeforeSync = SelectedNode;
                            }

                            SelectedNode = nodeEditor;
                            nodeEditor.EnsureVisible();
                        }
                        finally  // After mask the AfterSelect()
                        {
                            m_bFilling = false;
                        }
                    }
                    // True whenever the editor node exists, including when it was already selected
                    // and nothing moved.
                    bResult = true;
                }
            }
            return (bResult);
        }

        /// <summary>
        /// Sync method to restore node
        /// </summary>
        /// <returns></returns>
        public bool RestoreNodeBeforeLastSync()
        {
            bool bResult = false;

            // Returns false when nothing was remembered or the remembered node is already
            // selected. In the latter case the remembered node is kept.
            if ((m_lastNodeBeforeSync != null) && (m_lastNodeBeforeSync != SelectedNode))
            {
                try
                {
                    m_bFilling = true;

                    SelectedNode = m_lastNodeBeforeSync;
                    m_lastNodeBeforeSync.EnsureVisible();
                    // Cleared after use, so a second call returns false until another sync records
                    // a node.
                    m_lastNodeBeforeSync = null;
                    bResult = true;
                }
                finally
                {
                    m_bFilling = false;
                }
            }

            return (bResult);
        }
        #endregion


        // Start *** Node created code for Chaining and MacroStd nodes  ***

        /// <summary>
        /// Child node factory for chaining and Macro nodes
        /// </summary>
        public class RepChildNodeFactory : TreeNodeRowset.IRowsetChildNodeFactory
        {
            /// <summary>
            /// New node created
            /// </summary>
            /// <param name="treeFather"></param>
            /// <param name="rs">Rowset</param>
            /// <param name="iLineIndex">Line</param>
            /// <returns></returns>
            private TreeNodeRowset CreateNode(TreeViewRowsetTree treeFather, DalteRia.Rowset rs, int iLineIndex)
            {
                // Program lines get a TreeNodeRowsetPrg with its saved state reloaded; every other
                // rowset gets a plain TreeNodeRowset. The factory passes itself to each node it
                // creates, so those nodes' children follow the same rules.
                TreeNodeRowset nodeRowset = null;
                if (rs.RowsetDef.Name == "TREEPRG")
                {
                    nodeRowset = new TreeNodeRowsetPrg(treeFather, rs, iLineIndex, this);
                    // Restore other state
                    UIConfigurationHelper helper = treeFather.ConfigurationHelper;
                    // Fixed path into the tree's saved UI configuration. When the element is
                    // absent, the program node keeps an empty parameter string.
                    XmlNode node = helper.XmlDocument.SelectSingleNode("REP/FORMFRMMULTIREPEDITOR/DOCKABLEWINDOWS/BARBARTREEVIEW/CTLPANELTREEVIEW/CTLTREEVIEWREP");
                    if (node != null)
                    {
                        ((TreeNodeRowsetPrg)nodeRowset).LoadState(helper, node);
                    }
               
                }
                else
                {
                    nodeRowset = new TreeNodeRowset(treeFather, rs, iLineIndex, this);
                }

                return (nodeRowset);
            }

            /// <summary>
            /// New node created
            /// </summary>
            /// <param name="treeFather"></param>
            /// <param name="rs">Rowset</param>
            /// <param name="iLineIndex">Line</param>
            /// <param name="childNodeFactory">found node</param>
            /// <returns></returns>
            public TreeNodeRowset CreateRowsetNode(TreeViewRowsetTree treeFather, DalteRia.Rowset rs, int iLineIndex, TreeNodeRowset.IRowsetChildNodeFactory childNodeFactory)
            {
                TreeNodeRowset nodeSB;

                // All node creation goes through CreateNode, which always hands on this factory.
                nodeSB = CreateNode(treeFather, rs, iLineIndex);
               
                return (nodeSB);
            }
        }
        // End *** Node created code for chaining and macrostd nodes  ***

        // Start *** SbTreeExt node  ***

        /// <summary>
        /// Treenodersowset with filter management extension
        /// </summary>
        public class TreeNodeRowsetPrg : TreeNodeRowset
        {
            // Node specialization to replicate other statement(REP)
            private string m_strSQLDParameters;

            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="treeFather">Father treeview</param>
            /// <param name="rs">Rowset</param>
            /// <param name="iLineIndex">Row</param>
            /// <param name="childNodeFactory">Father interface node factory</param>
            public TreeNodeRowsetPrg(DalteRia.Toolkit.Window.TreeViewRowsetTree treeFather, DalteRia.Rowset rs, int iLineIndex, DalteRia.Toolkit.Window.TreeNodeRowset.IRowsetChildNodeFactory childNodeFactory)
                : base(treeFather, rs, iLineIndex, childNodeFactory)
            {
                // Starts empty; only LoadState or the SqlDParameters setter changes it.
                m_strSQLDParameters = "";        
            }

            #region Specialization
            /// <summary>
            /// SQLDParameters
            /// </summary>
            public string SqlDParameters
            {
                get { return (m_strSQLDParameters); }
                set { m_strSQLDParameters = value; }
            }

            #endregion

            #region Memorize chaining methode
            /// <summary>
            /// Load state
            /// </summary>
            /// <param name="helper"></param>
            /// <param name="node"></param>
            public override void LoadState(UIConfigurationHelper helper, XmlNode node)
            {
                XmlNode nodeInfo;

                string stKey;


                // The key from GetNodeKey identifies this program's NODEINFOPRG element through
                // its VALUE attribute.
                stKey = GetNodeKey();
                //node information
                nodeInfo = helper.FindNodeUsingAttribute(node, "NODEINFOPRG", "VALUE", stKey, true);

                // Only version "1" is read. A missing VERSION attribute or any other version
                // leaves the parameter string unchanged.
                string stVersion = helper.GetNodeAttribute(nodeInfo, "VERSION");
                if (stVersion != null)
                {
                    switch (stVersion)
                    {
                        case "1":
                            m_strSQLDParameters = helper.GetNodeAttribute(nodeInfo, "SQLDPARAMETERS");
                            break;
                    }
                }
            }

            /// <summary>
            /// Save state
            /// </summary>
            /// <param name="helper"></param>
            /// <param name="node"></param>
            public override void SaveState(UIConfigurationHelper helper, XmlNode node)
            {
                XmlNode nodeInfo;

                string stKey;

                // Uses the same key lookup as LoadState, so each program node reads back its own
                // element.
                stKey = GetNodeKey();
                //node information
                nodeInfo = helper.FindNodeUsingAttribute(node, "NODEINFOPRG", "VALUE", stKey, true);

                // Writes version "1", the only version LoadState reads, so the saved parameter
                // string round-trips.
                helper.SetNodeAttribute(nodeInfo, "VERSION", "1");
                helper.SetNodeAttribute(nodeInfo, "SQLDPARAMETERS", m_strSQLDParameters);
            }

            #endregion 
        }

        // End *** SbTreeExt node  ***

        // Start *** Node created for list view  ***
        /// <summary>
        /// List view class extension
        /// </summary>
        public class RepTreeNodeListView : DalteRia.Framework.Window.TreeViewListViewSBEditor.TreeNodeListView
        {
            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="treeFather"></param>
            /// <param name="strText"></param>
            /// <param name="iNodeType"></param>
            /// <param name="iImageIndex"></param>
            /// <param name="iSelectedImageIndex"></param>
            /// <param name="strSBRstdName">Filter neme if it's a filter window</param>
            public RepTreeNodeListView(TreeViewRowsetTree treeFather, string strText, int iNodeType, int iImageIndex, int iSelectedImageIndex, string strSBRstdName, DalteRia.Toolkit.Window.TreeNodeRowset.IRowsetChildNodeFactory childNodeFactory)
                : base(treeFather, strText, iNodeType, iImageIndex, iSelectedImageIndex, strSBRstdName, childNodeFactory)
            {
            }

            /// <summary>
            /// Create Filter
            /// </summary>
            /// <param name="rsdParam">Filter rstdef name</param>
            protected override DalteRia.Framework.Window.SBFilter CreateFilter(DalteRia.RowsetDef rsdParam)
            {

                // Picks the filter for this editor list node by its NodeType. Column and field get
                // their own filter classes. The other editor types get a generic SBFilter built on
                // a FILTER rowset definition found by name.
                DalteRia.Framework.Window.SBFilter filter;

                switch (NodeType)
                {
                    case (int)SCRepTreeView.NodeTypeE.COLUMN: // Column
                        filter = new SBFilterColumn();
                        break;
                    case (int)SCRepTreeView.NodeTypeE.FIELD: // Field
                        filter = new SBFilterField();
                        break;
                    case (int)SCRepTreeView.NodeTypeE.ROWSETTREE: // Rowset tree
                        // Definitions are looked up in the application returned by
                        // Application.GetApplication(), not in the tree's Application property.
                        filter = new DalteRia.Framework.Window.SBFilter(DalteRia.Application.GetApplication().RowsetDefs["FILTERCARD"]);
                        break;
                    case (int)SCRepTreeView.NodeTypeE.TABLE: // Table
                        filter = new DalteRia.Framework.Window.SBFilter(DalteRia.Application.GetApplication().RowsetDefs["FILTERTABLE"]);
                        break;
                    case (int)SCRepTreeView.NodeTypeE.ROWSET: // Group
                        filter = new DalteRia.Framework.Window.SBFilter(DalteRia.Application.GetApplication().RowsetDefs["FILTERGROUP"]);
                        break;
                    case (int)SCRepTreeView.NodeTypeE.FORM: // form
                        filter = new DalteRia.Framework.Window.SBFilter(DalteRia.Application.GetApplication().RowsetDefs["FILTERFORM"]);
                        break;
                    case (int)SCRepTreeView.NodeTypeE.HTMLFILES: // Htmlfile
                        filter = new DalteRia.Framework.Window.SBFilter(DalteRia.Application.GetApplication().RowsetDefs["FILTERHTMLFILE"]);
                        break;
                    case (int)SCRepTreeView.NodeTypeE.ERROR: // Error
                        filter = new DalteRia.Framework.Window.SBFilter(DalteRia.Application.GetApplication().RowsetDefs["FILTERERROR"]);
                        break;
                    case (int)SCRepTreeView.NodeTypeE.MESSAGE: // Message
                        filter = new DalteRia.Framework.Window.SBFilter(DalteRia.Application.GetApplication().RowsetDefs["FILTERMESSAGE"]);
                        break;
                    case (int)SCRepTreeView.NodeTypeE.SQL: // SQL
                        filter = new DalteRia.Framework.Window.SBFilter(DalteRia.Application.GetApplication().RowsetDefs["FILTERSQL"]);
                        break;
                    case (int)SCRepTreeView.NodeTypeE.SCRIPT: // script
                        filter = new DalteRia.Framework.Window.SBFilter(DalteRia.Application.GetApplication().RowsetDefs["FILTERSCRIPT"]);
                        break;
                    case (int)SCRepTreeView.NodeTypeE.METASCRIPT: // MetaScript
                        filter = new DalteRia.Framework.Window.SBFilter(DalteRia.Application.GetApplication().RowsetDefs["FILTERMETASCRIPT"]);
                        break;
                    case (int)SCRepTreeView.NodeTypeE.ACTION: // action
                        filter = new DalteRia.Framework.Window.SBFilter(DalteRia.Application.GetApplication().RowsetDefs["FILTERACTION"]);
                        break;
                    case (int)SCRepTreeView.NodeTypeE.MENUITEM: // menu item
                        filter = new DalteRia.Framework.Window.SBFilter(DalteRia.Application.GetApplication().RowsetDefs["FILTERMENUITEM"]);
                        break;
                    case (int)SCRepTreeView.NodeTypeE.BLOB: // Blob
                        filter = new DalteRia.Framework.Window.SBFilter(DalteRia.Application.GetApplication().RowsetDefs["FILTERBLOB"]);
                        break;
                    case (int)SCRepTreeView.NodeTypeE.MACRO: // Macro
                        filter = new DalteRia.Framework.Window.SBFilter(DalteRia.Application.GetApplication().RowsetDefs["FILTERMACRO"]);
                        break;
                    case (int)SCRepTreeView.NodeTypeE.CHAINING: // chaining
                        filter = new DalteRia.Framework.Window.SBFilter(DalteRia.Application.GetApplication().RowsetDefs["FILTERCHAINING"]);
                        break;
                    default:
                        // Reached only for NodeType values outside NodeTypeE, since every member
                        // has a case above; it falls back to the rowset definition passed in.
                        filter = new DalteRia.Framework.Window.SBFilter(rsdParam, false);
                        break;
                }
                return (filter);
            }
        }
        // End *** Node created for list view  ***
    }
}
