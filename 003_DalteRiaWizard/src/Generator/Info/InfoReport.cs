/*
 * Report settings part: a style, Ocean by default, and an optional root of the report node tree.
 * Implementing IXmlSerializable makes XmlSerializer, as used by InfoBase.SaveToFile and
 * LoadFromFile, write the InfoReport element itself and leave its content to WriteXml and ReadXml.
 */
using System.Xml.Serialization;
using System.Xml;

using DalteRia;
using DalteRia.Wizard.Generator.Helper;

namespace DalteRia.Wizard.Generator.Info
{
    /// <summary>
    /// Summary description for InfoReport.
    /// </summary>
    /// 
    public class InfoReport : InfoBase, IXmlSerializable
    {
        #region Members
        public InfoNodeReport RootNodeInfo;

        public ReportStyle ReportStyle;
        #endregion

        #region Constructors
        public InfoReport()
            : base()
        {
            ReportStyle = ReportStyle.Ocean;
            RootNodeInfo = null;
        }

        protected InfoReport(InfoReport source)
            : base(source)
        {
            ReportStyle = source.ReportStyle;
            // The root node is cloned, so the copy gets its own root node object.
            RootNodeInfo = source.RootNodeInfo == null ? null : (InfoNodeReport)source.RootNodeInfo.Clone();
        }
        #endregion

        #region Public methods
        public override object Clone()
        {
            return new InfoReport(this);
        }

        #region Load save
        public System.Xml.Schema.XmlSchema GetSchema()
        {
            return null;
        }

        /// <summary>
        /// Handles three shapes: an empty InfoReport element, one whose first descendant is a Node
        /// that is read as the root, and one without a Node, whose end tag is consumed directly.
        /// </summary>
        public void ReadXml(XmlReader reader)
        {
            if (reader.MoveToContent() == XmlNodeType.Element &&
                reader.LocalName == "InfoReport")
            {
                if (reader.IsEmptyElement)
                {
                    reader.Read();
                }
                else if (reader.ReadToDescendant("Node") &&
                    reader.MoveToContent() == XmlNodeType.Element &&
                    reader.LocalName == "Node")
                {
                    RootNodeInfo = new InfoNodeReport();
                    RootNodeInfo.ReadXml(reader);

                    reader.ReadEndElement();
                }
                else
                {
                    reader.ReadEndElement();
                }
            }
        }

        /// <summary>
        /// Writes nothing inside InfoReport when RootNodeInfo is null.
        /// </summary>
        public void WriteXml(XmlWriter writer)
        {
            if (RootNodeInfo != null)
            {
                RootNodeInfo.WriteXml(writer);
            }
        }

        #endregion
        #endregion

    }
}
