using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;

namespace DalteRia.Wizard.Generator.Info {
	/// <summary>
	/// Base class with some useful stuff for the tree based info objects
	/// </summary>
	public class InfoNodeBase : InfoBase, IXmlSerializable {
		/// <summary>
		/// The name of the node
		/// </summary>
		public string Name {
			get;
			protected set;
		}
		/// <summary>
		/// The parent node of this node
		/// </summary>
		public InfoNodeBase Parent {
			get;
			internal set;
		}
		/// <summary>
		/// The list of this nodes children
		/// </summary>
		public List<InfoNodeBase> Children {
			get;
			private set;
		}
		/// <summary>
		/// Set to determin if a given node in the tree should be selectable
		/// </summary>
		public bool IsPresent {
			get;
			set;
		}
		/// <summary>
		/// Defines the transaction node that is the given node of the object / parameters
		/// </summary>
		public RowsetTreeDefNode TransactionNode {
			get;
			set;
		}
		/// <summary>
		/// Ctor
		/// </summary>
		/// <param name="parent">The parent node</param>
		/// <param name="strName">The name of the node</param>
		public InfoNodeBase(InfoNodeBase parent, string strName) {
			Name = strName;
			Parent = parent;
			Children = new List<InfoNodeBase>();
			if (parent != null) {
				parent.Children.Add(this);
			}
		}
		/// <summary>
		/// Ctor
		/// </summary>
		private InfoNodeBase()
			: this(null, null) {
		}
		/// <summary>
		/// Copy Ctor
		/// </summary>
		/// <param name="source">The object to copy from</param>
		protected InfoNodeBase(InfoNodeBase source) : base(source) {
			Name = source.Name;
			// The copy keeps the source's parent, but it is not added to that parent's Children.
			Parent = source.Parent;
			IsPresent = source.IsPresent;
			TransactionNode = source.TransactionNode;
			Children = new List<InfoNodeBase>();
			foreach (InfoNodeBase child in source.Children) {
				InfoNodeBase clone = (InfoNodeBase)child.Clone();
				// Each cloned child is re-parented to this copy, so the copied tree never points
				// back into the source tree.
				clone.Parent = this;
				Children.Add(clone);
			}
		}
		/// <summary>
		/// Clone the node so you can ensure that parenting is correct
		/// </summary>
		/// <returns>The clone</returns>
		public override object Clone() {
			return new InfoNodeBase(this);
		}
		#region Ixmlserialisable
		/// <summary>
		/// Gets the XML Schema
		/// </summary>
		/// <returns>Returns null</returns>
		public XmlSchema GetSchema() {
			return null;
		}
		/// <summary>
		/// Reads the object from XML
		/// </summary>
		/// <param name="reader">The XML stream to read from</param>
		public virtual void ReadXml(XmlReader reader) {
			// Elements other than "Node" are skipped without reading anything, so the reader is
			// left where it was.
			if (reader.MoveToContent() == XmlNodeType.Element && reader.LocalName == "Node") {
				Name = reader.GetAttribute("Name");
				bool isPresent;
				// A missing or unparsable IsPresent attribute leaves isPresent false.
				bool.TryParse(reader.GetAttribute("IsPresent"), out isPresent);
				string rowsetTreeDef = reader.GetAttribute("TransactionRowsetTreeDef");
				string transactionNodeName = reader.GetAttribute("TransactionNode");
				IsPresent = isPresent;
				Application app =  Application.GetApplication();
				// The transaction node is looked up again by name in the running application; with
				// no application, a detached one, or an unknown or detached rowset tree def,
				// TransactionNode keeps its current value.
				if (app != null && !app.IsDetached) {
					RowsetTreeDef rtd = app.RowsetTreeDefs[rowsetTreeDef];
					if (rtd != null && !rtd.IsDetached) {
						TransactionNode = rtd.FindNode(transactionNodeName);
					}
				}
				if (reader.ReadToDescendant("Nodes")) {
					if (reader.ReadToDescendant("Node")) {
						while (reader.MoveToContent() == XmlNodeType.Element && reader.LocalName == "Node") {
							// Each child reads from its own subtree reader, so it cannot move the
							// outer reader past its own element.
							XmlReader xmlSubTree = reader.ReadSubtree();
							// Children are always read back as plain InfoNodeBase, whatever
							// subclass was written.
							InfoNodeBase node = new InfoNodeBase();
							node.ReadXml(xmlSubTree);
							node.Parent = this;
							Children.Add(node);
							// Advances past the child element just read, so the loop sees the next
							// sibling.
							reader.Read();
						}
					}
					// Consumes the closing "Nodes" tag.
					reader.ReadEndElement();
				}
				reader.Read();
			}
		}
		/// <summary>
		/// Writes the object to XML
		/// </summary>
		/// <param name="writer">The XML stream to write to</param>
		public virtual void WriteXml(XmlWriter writer) {
			writer.WriteStartElement("Node");
			writer.WriteAttributeString("Name", Name);
			writer.WriteAttributeString("IsPresent", IsPresent.ToString());
			// Both transaction attributes are null when there is no transaction node, and the
			// reader then looks up a null name.
			writer.WriteAttributeString("TransactionRowsetTreeDef", TransactionNode != null ? TransactionNode.RowsetTreeDef.Name : null);
			writer.WriteAttributeString("TransactionNode", TransactionNode != null ? TransactionNode.Name : null);
			if (Children.Count > 0) {
				writer.WriteStartElement("Nodes");
				foreach (InfoNodeBase node in Children) {
					node.WriteXml(writer);
				}
				// Always writes a separate end tag, even for an empty element.
				writer.WriteFullEndElement();
			}
			writer.WriteFullEndElement();
		}
		#endregion
	}
}
