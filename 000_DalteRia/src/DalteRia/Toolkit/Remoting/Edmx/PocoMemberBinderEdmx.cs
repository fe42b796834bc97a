using System;
using System.Collections.Generic;
using System.Reflection;

namespace DalteRia.Toolkit.Remoting.Edmx
{
    /// <summary>
    /// Binds a rowset tree to POCO types through an Entity Framework model: a node to the type a
    /// navigation property of its parent's type leads to (by the node's name), a field to the
    /// scalar property of the same name (its name or alternate name, case aside).
    /// </summary>
    public class PocoMemberBinderEdmx
    {
        private ModelSetting m_model;

        public PocoMemberBinderEdmx(ModelSetting model)
        {
            m_model = model;
        }

        /// <summary>
        /// Adds the node and each node under it with its POCO type, null where none binds.
        /// </summary>
        public void GetNodeMatchingInfo(RowsetTreeDefNode node, Type typePoco, List<RowsetTreeDefNode> listNodes, List<Type> listTypes)
        {
            listNodes.Add(node);
            listTypes.Add(typePoco);
            ModelSetting.Entity entity = (typePoco == null) ? null : m_model.FindEntity(typePoco.Name);
            foreach (RowsetTreeDefNode child in node.Nodes)
            {
                Type typeChild = null;
                ModelSetting.Navigation navigation = (entity == null) ? null : entity.Navigations.Find(n => IsSameName(n.Name, child.Name) || IsSameName(n.Name, child.AlternateName));
                PropertyInfo property = (navigation == null) ? null : typePoco.GetProperty(navigation.Name);
                if (property != null)
                {
                    typeChild = property.PropertyType;
                    if (navigation.Many && typeChild.IsGenericType)
                        typeChild = typeChild.GetGenericArguments()[0];
                }
                GetNodeMatchingInfo(child, typeChild, listNodes, listTypes);
            }
        }

        /// <summary>
        /// Adds each field of the node with the property it binds (null when none), then each
        /// scalar property that binds no field, with a null field.
        /// </summary>
        public void GetPropMatchingInfo(RowsetTreeDefNode node, Type typePoco, List<FieldDef> listFldDef, List<string> listProp)
        {
            ModelSetting.Entity entity = m_model.FindEntity(typePoco.Name);
            List<string> listScalar = (entity == null) ? new List<string>() : new List<string>(entity.Properties);
            foreach (FieldDef fldDef in node.RowsetDef.FieldDefs)
            {
                string strProp = listScalar.Find(p => IsSameName(p, fldDef.Name) || IsSameName(p, fldDef.AlternateName));
                listScalar.Remove(strProp);
                listFldDef.Add(fldDef);
                listProp.Add(strProp);
            }
            foreach (string strProp in listScalar)
            {
                listFldDef.Add(null);
                listProp.Add(strProp);
            }
        }

        private static bool IsSameName(string strName1, string strName2)
        {
            return String.Compare(strName1, strName2, StringComparison.OrdinalIgnoreCase) == 0;
        }
    }
}
