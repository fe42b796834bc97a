using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace DalteRia.Toolkit.Remoting.Edmx
{
    /// <summary>
    /// An Entity Framework model as a rowset tree adaptor sees it: the entity types of the model's
    /// conceptual part (CSDL) with their scalar and navigation properties, and the assembly, model,
    /// rowset tree and POCO type it binds. Written as the adaptor file (.pmbx).
    /// </summary>
    [XmlRoot("ModelSetting")]
    public class ModelSetting
    {
        public class Entity
        {
            [XmlAttribute]
            public string Name;
            [XmlElement("Property")]
            public List<string> Properties = new List<string>();
            [XmlElement("Navigation")]
            public List<Navigation> Navigations = new List<Navigation>();
        }

        /// <summary>
        /// A navigation property: Type is the entity it leads to, Many tells a collection.
        /// </summary>
        public class Navigation
        {
            [XmlAttribute]
            public string Name;
            [XmlAttribute]
            public string Type;
            [XmlAttribute]
            public bool Many;
        }

        public string AssemblyFilePath;
        public string ModelName;
        public string TransactionRowsetTreeName;
        public string PocoTypeFullName;
        [XmlElement("Entity")]
        public List<Entity> Entities = new List<Entity>();

        public Entity FindEntity(string strName)
        {
            return Entities.Find(e => e.Name == strName);
        }

        public string Serialize()
        {
            using (StringWriter writer = new StringWriter())
            {
                new XmlSerializer(typeof(ModelSetting)).Serialize(writer, this);
                return writer.ToString();
            }
        }

        public void ReadXml(XmlReader reader)
        {
            ModelSetting model = (ModelSetting)new XmlSerializer(typeof(ModelSetting)).Deserialize(reader);
            AssemblyFilePath = model.AssemblyFilePath;
            ModelName = model.ModelName;
            TransactionRowsetTreeName = model.TransactionRowsetTreeName;
            PocoTypeFullName = model.PocoTypeFullName;
            Entities = model.Entities;
        }
    }
}
