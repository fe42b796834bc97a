using System;
using System.Collections.Generic;
using DalteRiaInternal;

namespace DalteRia
{
    /// <summary>
    /// The factory of rowsets and rowset trees. For a definition it builds the class set through
    /// AddRowsetDef/AddRowsetTreeDef, else the highest-priority registered class, else the plain
    /// engine class, always through the class's (IntPtr) constructor.
    /// </summary>
    public class TypedInstanceFactory : IObjFactory
    {
        private readonly Application m_app;
        private readonly Dictionary<string, Type> m_rowsetTypes = new Dictionary<string, Type>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, Type> m_treeTypes = new Dictionary<string, Type>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, KeyValuePair<int, Type>> m_registered = new Dictionary<string, KeyValuePair<int, Type>>(StringComparer.OrdinalIgnoreCase);

        internal TypedInstanceFactory(Application app)
        {
            m_app = app;
        }

        /// <summary>Registers a class found with its attribute; the higher priority wins, and a tie keeps the first.</summary>
        internal void Register(string strDefName, int iPriority, Type type)
        {
            string strKey = Key(typeof(RowsetTree).IsAssignableFrom(type) ? typeof(RowsetTree) : typeof(Rowset), strDefName);
            KeyValuePair<int, Type> cur;
            if (!m_registered.TryGetValue(strKey, out cur) || iPriority > cur.Key)
                m_registered[strKey] = new KeyValuePair<int, Type>(iPriority, type);
        }

        private static string Key(Type baseType, string strDefName)
        {
            return (baseType == typeof(RowsetTree) ? "T:" : "R:") + strDefName;
        }

        public void AddRowsetDef(RowsetDef def, Type type)
        {
            if (type == null)
                m_rowsetTypes.Remove(def.Name);
            else
                m_rowsetTypes[def.Name] = type;
        }

        public void AddRowsetTreeDef(RowsetTreeDef def, Type type)
        {
            if (type == null)
                m_treeTypes.Remove(def.Name);
            else
                m_treeTypes[def.Name] = type;
        }

        /// <summary>The class set for the definition through AddRowsetDef (null when none).</summary>
        public Type GetTypeAssociateWithRowsetDef(RowsetDef def)
        {
            Type t;
            return m_rowsetTypes.TryGetValue(def.Name, out t) ? t : null;
        }

        public Type GetTypeAssociateWithRowsetTreeDef(RowsetTreeDef def)
        {
            Type t;
            return m_treeTypes.TryGetValue(def.Name, out t) ? t : null;
        }

        /// <summary>The class the factory builds for a definition of a base type.</summary>
        internal Type Resolve(Type baseType, string strDefName)
        {
            Type t;
            Dictionary<string, Type> set = baseType == typeof(RowsetTree) ? m_treeTypes : m_rowsetTypes;
            if (set.TryGetValue(strDefName, out t))
                return t;
            KeyValuePair<int, Type> reg;
            if (m_registered.TryGetValue(Key(baseType, strDefName), out reg))
                return reg.Value;
            return baseType;
        }

        public DalteRiaObject CreateObject(Type type, IntPtr pobj)
        {
            ObjInit init = (ObjInit)ObjTable.Get(pobj);
            string strName = init.Data is RowsetDef ? ((RowsetDef)init.Data).Name : ((RowsetTreeDef)init.Data).Name;
            return (DalteRiaObject)Activator.CreateInstance(Resolve(type, strName), pobj);
        }
    }
}
