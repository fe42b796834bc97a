/*
 * Describes one node of a report layout tree that mirrors a RowsetTreeDefNode, together with its
 * display options: visibility, offset, page break, column count, and grid or form representation.
 * Each node writes itself by hand as a Node element with attributes, followed by a nested Nodes
 * list of its children, and ReadXml rebuilds the tree recursively. The link to the transaction
 * node is stored as two names and resolved again on load through Application.GetApplication. It
 * stays unset when no attached application or rowset tree def is found.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Xml;

using DalteRia;
using DalteRia.Wizard.Generator.Helper;

namespace DalteRia.Wizard.Generator.Info
{
    /// <summary>
    /// Summary description for InfoNodeReport.
    /// </summary>
    /// 
    public class InfoNodeReport : InfoNodeBase       
    {
        public enum ReportRepresentation
        {
            Grid,
            Form
        }


        #region Members
        public ReportRepresentation Representation;
        public bool Visible;
        public bool Offset;
        public bool PageBreak;
        public int FormColumnCount;
        #endregion

        #region Constructors 
        /// <summary>
        /// The base gets an empty name when transNode is null, as happens with the parameterless
        /// constructor used while reading XML.
        /// </summary>
        public InfoNodeReport(InfoNodeReport parent,
                              RowsetTreeDefNode transNode,
                              bool bVisible,
                              bool bOffset, 
                              bool bPageBreak,                              
                              int iFormColumnCount,
                              ReportRepresentation eFormRepresentation)
            : base(parent, transNode==null? "" : transNode.Name)
        {
            TransactionNode = transNode;
            Visible = bVisible;

            Offset = bOffset;
            PageBreak = bPageBreak;
            FormColumnCount = iFormColumnCount;

            Representation = eFormRepresentation;
        }

        /// <summary>
        /// Defaults are visible, offset, no page break, one column and the grid representation.
        /// </summary>
        public InfoNodeReport(InfoNodeReport parent,
                              RowsetTreeDefNode transNode)
            : this(parent,
                   transNode,
                   true, 
                   true, 
                   false, 
                   1, 
                   ReportRepresentation.Grid)
        {}


        internal InfoNodeReport()
            : this(null,null)
        {}




        protected InfoNodeReport(InfoNodeReport source)
            : base(source)
        {
            Visible = source.Visible;
            Offset = source.Offset;
            PageBreak = source.PageBreak;
            Representation = source.Representation;
            FormColumnCount = source.FormColumnCount;
        }

        #endregion


        #region Public methods

        public override object Clone()
        {
            return new InfoNodeReport(this);
        }

        #region Save & Load
        /// <summary>
        /// Expects the reader on a Node element; anything else is left unread. Missing or malformed
        /// boolean and integer attributes read as false and 0, because TryParse yields the default
        /// on failure. A missing or unknown Representation, however, makes Enum.Parse throw.
        /// </summary>
        public override void ReadXml(XmlReader reader)
        {
            String strRowsetTreeDefName, strNodeName;
            bool bIsPresent;
            Application app;
            RowsetTreeDef rowsetTreeDef;
            InfoNodeReport childInfo;
            XmlReader childReader;

            if (reader.MoveToContent() == XmlNodeType.Element && reader.LocalName == "Node")
            {
                Name = reader.GetAttribute("Name");

                // IsPresent is a property and cannot be an out argument, hence the local variable;
                // the other options are fields and are parsed in place.
                Boolean.TryParse(reader.GetAttribute("IsPresent"), out bIsPresent);
                // The Visible field is stored under the attribute name Inclusion, which matches
                // WriteXml.
                Boolean.TryParse(reader.GetAttribute("Inclusion"), out Visible);
                Boolean.TryParse(reader.GetAttribute("Offset"), out Offset);
                Int32.TryParse(reader.GetAttribute("FormColumnCount"), out FormColumnCount);
                Boolean.TryParse(reader.GetAttribute("PageBreak"), out PageBreak);
                strRowsetTreeDefName = reader.GetAttribute("TransactionRowsetTreeDef");
                strNodeName = reader.GetAttribute("TransactionNode");
                Representation = (ReportRepresentation)Enum.Parse(typeof(ReportRepresentation), reader.GetAttribute("Representation"));
                
                IsPresent = bIsPresent;

                app = Application.GetApplication();
                if (app != null && !app.IsDetached)
                {
                    rowsetTreeDef = app.RowsetTreeDefs[strRowsetTreeDefName];
                    if (rowsetTreeDef != null && !rowsetTreeDef.IsDetached)
                    {
                        TransactionNode = rowsetTreeDef.FindNode(strNodeName);
                    }
                }

                // Each child is read through ReadSubtree into a fresh node, linked to this parent
                // and added to Children. reader.Read then steps on toward the next sibling, and
                // the loop stops at the first content that is not a Node element. ReadEndElement
                // then consumes the closing Nodes tag, and the final Read moves past this node's
                // end.
                if (reader.ReadToDescendant("Nodes"))
                {
                    if (reader.ReadToDescendant("Node"))
                    {
                        while (reader.MoveToContent() == XmlNodeType.Element && reader.LocalName == "Node")
                        {
                            childReader = reader.ReadSubtree();
                            childInfo = new InfoNodeReport();
                            childInfo.ReadXml(childReader);
                            childInfo.Parent = this;
                            Children.Add(childInfo);
                            reader.Read();
                        }
                    }
                    reader.ReadEndElement();
                }

                reader.Read();
            }
        }

        /// <summary>
        /// The transaction link is written as the rowset tree def name and the node name, or as two
        /// empty strings when TransactionNode is null. The Nodes element appears only when there
        /// are children, and WriteFullEndElement always writes explicit end tags.
        /// </summary>
        public override void WriteXml(XmlWriter writer)
        {
            writer.WriteStartElement("Node");
            writer.WriteAttributeString("Name", Name);
            writer.WriteAttributeString("IsPresent", IsPresent.ToString());
            writer.WriteAttributeString("TransactionRowsetTreeDef",
                                        TransactionNode == null ? "" : TransactionNode.RowsetTreeDef.Name);
            writer.WriteAttributeString("TransactionNode",
                                        TransactionNode == null ? "" : TransactionNode.Name);
            writer.WriteAttributeString("Inclusion", Visible.ToString());
            writer.WriteAttributeString("Offset", Offset.ToString());
            writer.WriteAttributeString("FormColumnCount", FormColumnCount.ToString());
            writer.WriteAttributeString("PageBreak", PageBreak.ToString());
            writer.WriteAttributeString("Representation", Representation.ToString());
        
            if (Children.Count > 0)
            {
                writer.WriteStartElement("Nodes");
                foreach (InfoNodeReport childInfo in Children)
                {
                    childInfo.WriteXml(writer);
                }
                writer.WriteFullEndElement();
            }
            writer.WriteFullEndElement();
        }

        #endregion


        #endregion



        #region Private methods

        /// <summary>
        /// Returns a new list holding the given nodes in their order; every entry must be an
        /// InfoNodeReport, or the cast in the foreach throws InvalidCastException.
        /// </summary>
        protected virtual List<InfoNodeReport> GetAllChildrenInTheSameLevel(List<InfoNodeBase> lstNodes)
        {
            List<InfoNodeReport> lstResults = new List<InfoNodeReport>();
            List<InfoNodeReport> lstTemp = new List<InfoNodeReport>();

            foreach (InfoNodeReport info in lstNodes)
            {
                lstResults.Add(info);
            }

            lstResults.AddRange(lstTemp);

            return lstResults;
        }


        /// <summary>
        /// Applies that to this node's direct children, so the caller gets a separate list while
        /// the nodes themselves are shared.
        /// </summary>
        public List<InfoNodeReport> GetAllChildrenInTheSameLevel()
        {
            return GetAllChildrenInTheSameLevel(Children);
        }

        #endregion
    }
}
