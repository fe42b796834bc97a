using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace DalteRia.Wizard.Generator.Info
{
    /// <summary>
    /// Information about the editor to generate, held as a tree of nodes.
    /// </summary>
    public class InfoEditor : InfoBase, IXmlSerializable
    {
        public InfoNodeThick RootNodeInfo;

        public InfoEditor()
            :base()
        {
            RootNodeInfo = null;
        }

        protected InfoEditor(InfoEditor source)
            :base(source)
        {
            // The node tree is deep-cloned so edits on the copy do not reach the source editor.
            RootNodeInfo = (source.RootNodeInfo == null ? null : (InfoNodeThick)(source.RootNodeInfo.Clone()));
        }

        public override object Clone()
        {
            return new InfoEditor(this);
        }

        /// <summary>
        /// Not used. Just to implement the interface
        /// </summary>
        /// <returns></returns>

        public XmlSchema GetSchema()
        {
            return null;
        }

        /// <summary>
        /// Leaves RootNodeInfo unchanged when the element is not InfoEditor or has no Node child.
        /// </summary>
        public void ReadXml(XmlReader reader)
        {
            // Starting of element expected
            /**
             * <InfoEditor>
             *  <Node>
             *  </Node>
             * </InfoEditor>
             **/
            if (reader.MoveToContent() == XmlNodeType.Element &&
                    reader.LocalName == "InfoEditor" &&
                    reader.IsEmptyElement)
            {
                // An editor saved without a root is an empty element; consume it whole.
                reader.Read();
                return;
            }
            if (reader.MoveToContent() == XmlNodeType.Element && 
                    reader.LocalName == "InfoEditor" &&
                    reader.ReadToDescendant("Node") && 
                    reader.MoveToContent() == XmlNodeType.Element && 
                    reader.LocalName == "Node")
            {
                RootNodeInfo = new InfoNodeThick();
                RootNodeInfo.ReadXml(reader);
                // Consumes the closing InfoEditor tag after the node reader has moved past its own
                // Node element.
                reader.ReadEndElement();
            }
        }

        public void WriteXml(XmlWriter writer)
        {
            // An editor without a root writes no Node, and reading it back yields no root.
            if (RootNodeInfo != null)
            {
                RootNodeInfo.WriteXml(writer);
            }
        }
    }
}
