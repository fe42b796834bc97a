using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;

namespace DalteRia.Toolkit.Remoting.Edmx
{
    /// <summary>
    /// Reads the Entity Framework models an assembly embeds: each model's conceptual part is the
    /// resource "&lt;Model&gt;.csdl".
    /// </summary>
    public static class ModelFinder
    {
        private const string CSDL_EXTENSION = ".csdl";

        public static List<string> BuildModelListFromResource(Assembly assembly)
        {
            return assembly.GetManifestResourceNames().Where(s => s.EndsWith(CSDL_EXTENSION, StringComparison.OrdinalIgnoreCase))
                           .Select(s => s.Substring(0, s.Length - CSDL_EXTENSION.Length)).ToList();
        }

        /// <summary>
        /// The entity types of the model, or null when the assembly has no such model.
        /// </summary>
        public static ModelSetting LoadModelSettingFromEdmxResource(Assembly assembly, string strModelName)
        {
            XElement schema;
            using (Stream stream = assembly.GetManifestResourceStream(strModelName + CSDL_EXTENSION))
            {
                if (stream == null)
                    return null;
                schema = XElement.Load(stream);
            }

            XNamespace ns = schema.Name.Namespace;
            ModelSetting model = new ModelSetting() { ModelName = strModelName };
            foreach (XElement entityType in schema.Elements(ns + "EntityType"))
            {
                ModelSetting.Entity entity = new ModelSetting.Entity() { Name = (string)entityType.Attribute("Name") };
                entity.Properties.AddRange(entityType.Elements(ns + "Property").Select(p => (string)p.Attribute("Name")));
                foreach (XElement navigation in entityType.Elements(ns + "NavigationProperty"))
                {
                    // The far end of the association gives the entity and the multiplicity.
                    string strAssociation = LocalName((string)navigation.Attribute("Relationship"));
                    XElement end = schema.Elements(ns + "Association").Where(a => (string)a.Attribute("Name") == strAssociation)
                                         .Elements(ns + "End").FirstOrDefault(e => (string)e.Attribute("Role") == (string)navigation.Attribute("ToRole"));
                    if (end != null)
                        entity.Navigations.Add(new ModelSetting.Navigation() { Name = (string)navigation.Attribute("Name"), Type = LocalName((string)end.Attribute("Type")), Many = (string)end.Attribute("Multiplicity") == "*" });
                }
                model.Entities.Add(entity);
            }
            return model;
        }

        private static string LocalName(string strQualifiedName)
        {
            return (strQualifiedName == null) ? null : strQualifiedName.Substring(strQualifiedName.LastIndexOf('.') + 1);
        }

        /// <summary>
        /// The types of the assembly that are entities of the model and map at least one field of
        /// the rowset tree's first node: the POCO types the tree can be bound to.
        /// </summary>
        public static List<Type> FindTypesForRowsetTree(Assembly assembly, RowsetTreeDef rowsetTreeDef, ModelSetting model)
        {
            PocoMemberBinderEdmx binder = new PocoMemberBinderEdmx(model);
            List<Type> listTypes = new List<Type>();
            foreach (Type type in assembly.GetExportedTypes())
            {
                List<FieldDef> listFldDef = new List<FieldDef>();
                List<string> listProp = new List<string>();
                if (model.FindEntity(type.Name) == null || rowsetTreeDef.Nodes.Count == 0)
                    continue;
                binder.GetPropMatchingInfo(rowsetTreeDef.Nodes[0], type, listFldDef, listProp);
                for (int i = 0; i < listProp.Count; i++)
                {
                    if (listFldDef[i] != null && listProp[i] != null)
                    {
                        listTypes.Add(type);
                        break;
                    }
                }
            }
            return listTypes;
        }
    }
}
