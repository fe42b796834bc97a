/*
 * Each node describes how one rowset tree node of a transaction is laid out in a generated editor.
 * It records whether the node sits in its parent's form, opens a new form or is skipped, how it is
 * drawn, and whether it owns or joins a TabControl. ReadXml and WriteXml round-trip the tree as
 * nested Node and Nodes elements, resolving the transaction node by name against the current
 * Application. The query methods walk up through Parent or down through Children, mostly following
 * only InFather links and stopping at ListViewPopup nodes, to find grids, popups, tab owners and
 * tab pages. CleanTabOptions clears tab settings that could not produce a TabControl.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace DalteRia.Wizard.Generator.Info
{
    public class InfoNodeThick : InfoNodeBase
    {
        public enum FormRepresentation { Controls, DynamicForm, Grid, ListViewInPlace, ListViewPopup };
        public enum NodeInclusion { InFather, InNewForm, NotGenerated };
        public enum FormTabInclusion { NoTab, InItsTabControl, InParentTabControl };

        public NodeInclusion Inclusion;
        public FormRepresentation Representation;

        public bool CreateTabControl;
        public FormTabInclusion TabInclusion;
        public bool ReadOnly;

        /// <summary>
        /// The node's name comes from the transaction node, or is empty when none is given.
        /// </summary>
        public InfoNodeThick(InfoNodeThick parent, RowsetTreeDefNode transNode, NodeInclusion eNodeInclusion, FormRepresentation eFormRepresentation, FormTabInclusion eFormTabInclusion, bool bCreateTabControl, bool bReadOnly)
            : base(parent, transNode == null ? "" : transNode.Name)
        {
            TransactionNode = transNode;
            Inclusion = eNodeInclusion;
            Representation = eFormRepresentation;
            TabInclusion = eFormTabInclusion;
            CreateTabControl = bCreateTabControl;
            ReadOnly = bReadOnly;
        }

        public InfoNodeThick(InfoNodeThick parent, RowsetTreeDefNode transNode)
            : this(parent, transNode, NodeInclusion.InFather, FormRepresentation.Controls, FormTabInclusion.NoTab, false, false)
        {
        }

        /// <summary>
        /// Used by ReadXml, which then fills the fields from the XML.
        /// </summary>
        internal InfoNodeThick()
            : this(null, null)
        {
        }

        /// <summary>
        /// The five layout options are copied here; anything else comes from the base copy
        /// constructor.
        /// </summary>
        protected InfoNodeThick(InfoNodeThick source)
            : base(source)
        {
            Inclusion = source.Inclusion;
            Representation = source.Representation;
            TabInclusion = source.TabInclusion;

            CreateTabControl = source.CreateTabControl;
            ReadOnly = source.ReadOnly;
        }

        public override object Clone()
        {
            return new InfoNodeThick(this);
        }

        public override void ReadXml(XmlReader reader)
        {
            /**
             
             <Node Name="Root" IsPresent="true" TransactionRowsetTreeDef="[RowsetTreeDefName]" TransactionNode="[Node]" Inclusion="InFather|InNewForm|NotGenerated" Representation="Controls|DynamicForm|Grid|ListViewInPlace|ListViewPopup" TabInclusion="NoTab|InItsTabControl|InParentTabControl" CreateTabControl="false" ReadOnly="false">
                <Nodes>
                ...child nodes
                </Nodes>
            </Node>
             
            **/

            if (reader.MoveToContent() == XmlNodeType.Element && reader.LocalName == "Node")
            {
                // A missing or unparseable IsPresent, CreateTabControl or ReadOnly reads as false.
                // Enum.Parse, however, throws if Inclusion, Representation or TabInclusion is
                // missing or is not a member name.
                Name = reader.GetAttribute("Name");
                bool bIsPresent; bool.TryParse(reader.GetAttribute("IsPresent"), out bIsPresent);
                string strRowsetTreeDefName = reader.GetAttribute("TransactionRowsetTreeDef");
                string strNodeName = reader.GetAttribute("TransactionNode");
                Inclusion = (NodeInclusion) Enum.Parse(typeof(NodeInclusion), reader.GetAttribute("Inclusion"));
                Representation = (FormRepresentation)Enum.Parse(typeof(FormRepresentation), reader.GetAttribute("Representation"));
                TabInclusion = (FormTabInclusion)Enum.Parse(typeof(FormTabInclusion), reader.GetAttribute("TabInclusion"));
                bool.TryParse(reader.GetAttribute("CreateTabControl"), out CreateTabControl);
                bool.TryParse(reader.GetAttribute("ReadOnly"), out ReadOnly);

                IsPresent = bIsPresent;

                // TransactionNode is set only when the current application and the named rowset
                // tree are both attached. Otherwise it stays null, as set by the parameterless
                // constructor.
                Application app = Application.GetApplication();
                if (app != null && !app.IsDetached)
                {
                    RowsetTreeDef rowsetTreeDef = app.RowsetTreeDefs[strRowsetTreeDefName];
                    if (rowsetTreeDef != null && !rowsetTreeDef.IsDetached)
                    {
                        TransactionNode = rowsetTreeDef.FindNode(strNodeName);
                    }
                }

                // Each child Node is parsed through its own subtree reader, so its recursive
                // ReadXml stays inside that element. The outer reader then steps past it, and the
                // loop stops at the first non-Node content, where ReadEndElement expects the
                // closing Nodes tag.
                if (reader.ReadToDescendant("Nodes"))
                {
                    if (reader.ReadToDescendant("Node"))
                    {
                        while (reader.MoveToContent() == XmlNodeType.Element && reader.LocalName == "Node")
                        {
                            XmlReader childNodeReader = reader.ReadSubtree();
                            InfoNodeThick childNodeInfo = new InfoNodeThick();
                            childNodeInfo.ReadXml(childNodeReader);
                            // The child's Parent is set only after parsing, so the child's own
                            // ReadXml cannot use it.
                            childNodeInfo.Parent = this;
                            Children.Add(childNodeInfo);
                            reader.Read();
                        }
                    }
                    reader.ReadEndElement();
                }
                // Moves past this Node's end so the caller's reader lands on the next content.
                reader.Read();
            }

        }

        public override void WriteXml(XmlWriter writer)
        {
            writer.WriteStartElement("Node");

            writer.WriteAttributeString("Name", Name);
            writer.WriteAttributeString("IsPresent", IsPresent.ToString());
            // Only the names of the rowset tree and node are written; ReadXml looks them up again
            // in the current application.
            writer.WriteAttributeString("TransactionRowsetTreeDef", TransactionNode == null ? "" : TransactionNode.RowsetTreeDef.Name);
            writer.WriteAttributeString("TransactionNode", TransactionNode == null ? "" : TransactionNode.Name);
            writer.WriteAttributeString("Inclusion", Inclusion.ToString());
            writer.WriteAttributeString("Representation", Representation.ToString());
            writer.WriteAttributeString("TabInclusion", TabInclusion.ToString());
            writer.WriteAttributeString("CreateTabControl", CreateTabControl.ToString());
            writer.WriteAttributeString("ReadOnly", ReadOnly.ToString());

            // The Nodes wrapper is written only when there are children, matching ReadXml, which
            // treats it as optional. WriteFullEndElement always emits an explicit end tag.
            if (Children.Count > 0)
            {
                writer.WriteStartElement("Nodes");
                foreach (InfoNodeThick child in Children)
                {
                    child.WriteXml(writer);
                }
                writer.WriteFullEndElement();
            }

            writer.WriteFullEndElement();
        }

        /// <summary>
        /// Collects the nodes shown at this form level. InFather and InNewForm children are kept,
        /// NotGenerated ones are dropped with their subtrees, and only InFather children that are
        /// not ListViewPopup are expanded further. Example: children A (InFather, Grid) with child
        /// A1 (InNewForm), and B (InNewForm) with child B1, give [A, B, A1]. B1 is left out because
        /// B opens its own form.
        /// </summary>
        protected virtual List<InfoNodeThick> GetAllChildrenInTheSameLevel(List<InfoNodeBase> lstNodes)
        {
            List<InfoNodeThick> lstNodesOfTheLevel = new List<InfoNodeThick>();
            List<InfoNodeThick> lstDeeperNodesInTheSameLevel = new List<InfoNodeThick>();
            foreach (InfoNodeThick infoNode in lstNodes)
            {
                if (infoNode.Inclusion == NodeInclusion.InFather)
                {
                    lstNodesOfTheLevel.Add(infoNode);
                    if (infoNode.Representation != FormRepresentation.ListViewPopup)
                    {
                        lstDeeperNodesInTheSameLevel.AddRange(GetAllChildrenInTheSameLevel(infoNode.Children));
                    }
                }
                else if (infoNode.Inclusion == NodeInclusion.InNewForm)
                {
                    lstNodesOfTheLevel.Add(infoNode);
                }
            }

            // Deeper nodes are appended after all nodes of this level, so direct children always
            // come first in the result.
            lstNodesOfTheLevel.AddRange(lstDeeperNodesInTheSameLevel);

            return lstNodesOfTheLevel;
        }

        public List<InfoNodeThick> GetAllChildrenInTheSameLevel()
        {
            return GetAllChildrenInTheSameLevel(Children);
        }

        /// <summary>
        /// A node counts as a popup if it opens a new form or is a popup list view. Unlike the
        /// other walks, every child is visited whatever its inclusion, so popups below NotGenerated
        /// or InNewForm nodes are returned too.
        /// </summary>
        private static List<InfoNodeThick> GetPopupNodes(InfoNodeThick node)
        {
            List<InfoNodeThick> lstPopupNodes = new List<InfoNodeThick>();

            if (node.Inclusion == NodeInclusion.InNewForm ||
                    node.Representation == FormRepresentation.ListViewPopup)
            {
                lstPopupNodes.Add(node);
            }

            foreach (InfoNodeThick child in node.Children)
            {
                lstPopupNodes.AddRange(GetPopupNodes(child));
            }

            return lstPopupNodes;
        }

        public List<InfoNodeThick> GetPopupNodes()
        {
            return GetPopupNodes(this);
        }

        /// <summary>
        /// The starting node is included if it is a Grid, whatever its own inclusion. Descent
        /// continues only through InFather children that are not ListViewPopup, so grids in other
        /// forms are left out.
        /// </summary>
        private static List<InfoNodeThick> GetGridNodes(InfoNodeThick node)
        {
            List<InfoNodeThick> lstGridNodes = new List<InfoNodeThick>();

            if (node.Representation == FormRepresentation.Grid)
            {
                lstGridNodes.Add(node);
            }

            foreach (InfoNodeThick child in node.Children)
            {
                if(child.Inclusion == NodeInclusion.InFather &&
                        child.Representation != FormRepresentation.ListViewPopup)
                {
                    lstGridNodes.AddRange(GetGridNodes(child));
                }
            }

            return lstGridNodes;
        }

        public List<InfoNodeThick> GetGridNodes()
        {
            return GetGridNodes(this);
        }

        /// <summary>
        /// Returns the nearest node, starting with this one, whose TabInclusion is not NoTab. The
        /// search climbs only while the current node is InFather; a ListViewPopup parent or a node
        /// in a new form ends it with null.
        /// </summary>
        public InfoNodeThick GetNodeOfContainingTabPage()
        {
            InfoNodeThick infoNode = null;
            if (TabInclusion != FormTabInclusion.NoTab)
            {
                infoNode = this;
            }
            else if(Inclusion == NodeInclusion.InFather && Parent != null && Parent as InfoNodeThick != null)
            {
                InfoNodeThick parentInfoNode = Parent as InfoNodeThick;
                if (parentInfoNode.Representation != FormRepresentation.ListViewPopup)
                {
                    infoNode = parentInfoNode.GetNodeOfContainingTabPage();
                }
            }

            return infoNode;
        }

        /// <summary>
        /// Finds the nearest ancestor with CreateTabControl set, climbing through InFather nodes.
        /// CreateTabControl is tested before ListViewPopup, so a popup parent that creates a
        /// TabControl is still returned, while one that does not ends the search with null.
        /// </summary>
        public InfoNodeThick GetNodeOfParentTab()
        {
            InfoNodeThick infoNode = null;
            if (Parent != null && Parent as InfoNodeThick != null && Inclusion == NodeInclusion.InFather)
            {
                InfoNodeThick parentNode = Parent as InfoNodeThick;
                if (parentNode.CreateTabControl)
                {
                    infoNode = parentNode;
                }
                else if (parentNode.Representation != FormRepresentation.ListViewPopup)
                {
                    infoNode = parentNode.GetNodeOfParentTab();
                }
            }

            return infoNode;
        }

        /// <summary>
        /// Searches depth-first for the first page of the TabControl this node creates. That page
        /// is this node if it is InItsTabControl; otherwise it is the first InFather child marked
        /// InParentTabControl, also looking inside children that do not create their own
        /// TabControl. Example: children X (InFather, NoTab) with child X1 (InParentTabControl),
        /// then Y (InParentTabControl), give X1 because X comes first.
        /// </summary>
        public InfoNodeThick GetFirstNodeIncludedInParentTabControl()
        {
            InfoNodeThick nodeToShow = null;
            if (TabInclusion == FormTabInclusion.InItsTabControl)
            {
                nodeToShow = this;
            }
            else
            {
                foreach (InfoNodeThick child in Children)
                {
                    if (child.Inclusion == NodeInclusion.InFather)
                    {
                        if (child.TabInclusion == FormTabInclusion.InParentTabControl)
                        {
                            nodeToShow = child;
                        }
                        else if (!child.CreateTabControl)
                        {
                            nodeToShow = child.GetFirstNodeIncludedInParentTabControl();
                        }
                        if (nodeToShow != null)
                        {
                            break;
                        }
                    }
                }
            }
            return nodeToShow;
        }

        /// <summary>
        /// Method to check whether a node has to trigger the display (creation and show) of its parent's 
        /// TabControl.
        /// 
        /// A node triggers the display of the TabControl if it is the first page of the TabControl.
        /// </summary>
        public bool IsFirstPageOfTabControl()
        {
            bool bIsFirstPageOfTabControl = false;
            // A node that creates its TabControl and is its own page is first. An
            // InParentTabControl node is first only if it is the node found for its tab-owning
            // ancestor. Any other combination throws, including NoTab, or InItsTabControl without
            // CreateTabControl.
            if (CreateTabControl && TabInclusion == FormTabInclusion.InItsTabControl)
            {
                bIsFirstPageOfTabControl = true;
            }
            else if (TabInclusion == FormTabInclusion.InParentTabControl)
            {
                InfoNodeThick nodeParentTabControl = GetNodeOfParentTab();
                if (nodeParentTabControl == null)
                {
                    throw new ApplicationException("No TabControl created by the parents of node: " + TransactionNode.Name);
                }
                InfoNodeThick nodeFirstInTabControl = nodeParentTabControl.GetFirstNodeIncludedInParentTabControl();
                if (nodeFirstInTabControl == null)
                {
                    throw new ApplicationException("Programming error");
                }

                bIsFirstPageOfTabControl = nodeFirstInTabControl == this;
            }
            else
            {
                throw new ApplicationException("Programming error");
            }

            return bIsFirstPageOfTabControl;
        }

        /// <summary>
        /// Method to ensure that options asked by a user for being included in a Tab Control are 
        /// usable.
        /// 
        /// Indeed, if a node with its CreateTabControl property set to true is the only node of its
        /// level, then no TabControl is created and therfore no TabPage can be created!!!
        /// </summary>
        public void CleanTabOptions()
        {
            // This node is cleaned before its children, so when a child calls GetNodeOfParentTab
            // it already sees the corrected CreateTabControl above it. CreateTabControl is dropped
            // here when no page would be found for it.
            if (CreateTabControl && GetFirstNodeIncludedInParentTabControl() == null)
            {
                CreateTabControl = false;
            }
            if (TabInclusion == FormTabInclusion.InParentTabControl && GetNodeOfParentTab() == null)
            {
                TabInclusion = FormTabInclusion.NoTab;
            }
            // A node with nothing shown at its level can neither hold a TabControl nor be a page
            // of its own one.
            if (GetAllChildrenInTheSameLevel().Count == 0)
            {
                if (CreateTabControl)
                {
                    CreateTabControl = false;
                }
                if (TabInclusion == FormTabInclusion.InItsTabControl)
                {
                    TabInclusion = FormTabInclusion.NoTab;
                }
            }

            foreach (InfoNodeThick child in Children)
            {
                child.CleanTabOptions();
            }
        }

        /// <summary>
        /// Lists the pages of the TabControl owned by this node. Direct children marked
        /// InParentTabControl come first, whatever their inclusion. Then come those found below
        /// InFather, non-popup children that do not start their own TabControl.
        /// </summary>
        protected virtual List<InfoNodeThick> GetAllChildNodesInTheSameParentTabControl()
        {
            List<InfoNodeThick> lstNodesInAParentTabControl = new List<InfoNodeThick>();
            List<InfoNodeThick> lstNodesOfAChildParentTabControl = new List<InfoNodeThick>();

            foreach (InfoNodeThick child in Children)
            {
                if (child.TabInclusion == FormTabInclusion.InParentTabControl)
                {
                    lstNodesInAParentTabControl.Add(child);
                }
                if (child.Inclusion == NodeInclusion.InFather &&
                        child.Representation != FormRepresentation.ListViewPopup &&
                            !child.CreateTabControl)
                {
                    lstNodesOfAChildParentTabControl.AddRange(child.GetAllChildNodesInTheSameParentTabControl());
                }
            }

            lstNodesInAParentTabControl.AddRange(lstNodesOfAChildParentTabControl);
            return lstNodesInAParentTabControl;
        }

        /// <summary>
        /// The tab owner is this node if it is InItsTabControl, or else the nearest ancestor with
        /// CreateTabControl. The owner is listed first when it is its own page, followed by its
        /// pages. A NoTab node, or one whose parent tab is not found, gets an empty list.
        /// </summary>
        public List<InfoNodeThick> GetAllNodesInTheSameTabControl()
        {
            List<InfoNodeThick> lstNodesInTheSameTabControl = new List<InfoNodeThick>();

            InfoNodeThick nodeControlTab = null;
            if (TabInclusion == FormTabInclusion.InItsTabControl)
            {
                nodeControlTab = this;
            }
            else if (TabInclusion == FormTabInclusion.InParentTabControl)
            {
                nodeControlTab = GetNodeOfParentTab();
            }
            if (nodeControlTab != null)
            {
                if (nodeControlTab.TabInclusion == FormTabInclusion.InItsTabControl)
                {
                    lstNodesInTheSameTabControl.Add(nodeControlTab);
                }
                lstNodesInTheSameTabControl.AddRange(nodeControlTab.GetAllChildNodesInTheSameParentTabControl());
            }
            return lstNodesInTheSameTabControl;
        }
    }
}
