using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace DalteRia.Toolkit
{
    /// <summary>
    /// A dictionary that writes and reads itself as XML, one entry a line:
    /// &lt;item&gt;&lt;key&gt;&lt;string&gt;Name&lt;/string&gt;&lt;/key&gt;&lt;value type="System.String"&gt;&lt;string&gt;Text&lt;/string&gt;&lt;/value&gt;&lt;/item&gt;.
    /// A value is written with the XmlSerializer of its type, whose full name the value element
    /// keeps. Strings, primitives and enums are always written; other values only when
    /// CanSerializeType allows their type; null values are left out.
    /// </summary>
    [XmlRoot("dictionary")]
    public class SerializableDictionary<TKey, TValue> : Dictionary<TKey, TValue>, IXmlSerializable
    {
        /// <summary>
        /// Types the values may hold, besides their declared types (passed to every serializer).
        /// </summary>
        public static Type[] ExtraTypes { get; set; }

        public static XmlSerializer CreateSerializer(Type type)
        {
            return (ExtraTypes == null) ? new XmlSerializer(type) : new XmlSerializer(type, ExtraTypes);
        }

        protected virtual void OnDeserialized(TKey key, TValue value)
        {
        }

        protected virtual bool CanSerializeType(Type type)
        {
            return true;
        }

        /// <summary>
        /// Finds a value's type by its full name (a subclass resolves its own assembly's types).
        /// </summary>
        protected virtual Type GetType(string strTypeFullname)
        {
            return Type.GetType(strTypeFullname);
        }

        public XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(XmlReader reader)
        {
            XmlSerializer keySerializer = CreateSerializer(typeof(TKey));
            bool bEmpty = reader.IsEmptyElement;
            reader.Read();
            if (bEmpty)
                return;
            reader.MoveToContent();
            while (reader.NodeType != XmlNodeType.EndElement)
            {
                reader.ReadStartElement("item");
                reader.ReadStartElement("key");
                TKey key = (TKey)keySerializer.Deserialize(reader);
                reader.ReadEndElement();
                string strType = reader.GetAttribute("type");
                Type type = GetType(strType);
                if (type == null)
                    throw new XmlException("Unknown type " + strType);
                reader.ReadStartElement("value");
                TValue value = (TValue)CreateSerializer(type).Deserialize(reader);
                reader.ReadEndElement();
                reader.ReadEndElement();
                reader.MoveToContent();
                Add(key, value);
                OnDeserialized(key, value);
            }
            reader.ReadEndElement();
        }

        public void WriteXml(XmlWriter writer)
        {
            XmlSerializer keySerializer = CreateSerializer(typeof(TKey));
            XmlSerializerNamespaces namespaces = new XmlSerializerNamespaces();
            namespaces.Add("", "");
            foreach (KeyValuePair<TKey, TValue> pair in this)
            {
                Type type = (pair.Value == null) ? null : pair.Value.GetType();
                if (type == null || !(type == typeof(string) || type.IsPrimitive || type.IsEnum || CanSerializeType(type)))
                    continue;
                writer.WriteStartElement("item");
                writer.WriteStartElement("key");
                keySerializer.Serialize(writer, pair.Key, namespaces);
                writer.WriteEndElement();
                writer.WriteStartElement("value");
                writer.WriteAttributeString("type", type.FullName);
                CreateSerializer(type).Serialize(writer, pair.Value, namespaces);
                writer.WriteEndElement();
                writer.WriteEndElement();
            }
        }
    }
}
