// Stand-in for Visual Studio's automation objects (EnvDTE) in the wizard's example host: a
// solution of projects whose items are the files and folders of a folder on disk. Only the
// members the wizards call work; the others throw.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace DalteRia.Wizard.Example
{
    /// <summary>
    /// Named values of a project or an item; asking for one that is not there throws, as in
    /// Visual Studio.
    /// </summary>
    public partial class FolderProperties : EnvDTE.Properties
    {
        /// <summary>
        /// Keyed by name with the default case-sensitive comparer, so "FullPath" and "fullpath" are
        /// different properties.
        /// </summary>
        private Dictionary<string, FolderProperty> m_dictProperties = new Dictionary<string, FolderProperty>();
        /// <summary>
        /// The project or item these properties belong to, returned untyped through Parent.
        /// </summary>
        private object m_parent;

        public FolderProperties(object parent)
        {
            m_parent = parent;
        }

        /// <summary>
        /// Adds or replaces a value. A second Set with the same name puts a new property object in
        /// place, so a property fetched earlier keeps the old value.
        /// </summary>
        public void Set(string strName, object value)
        {
            m_dictProperties[strName] = new FolderProperty(strName, value);
        }

        public object Get(string strName)
        {
            // Goes through Item, so a missing name throws ArgumentException here too instead of
            // returning null.
            return ((EnvDTE.Properties)this).Item(strName).Value;
        }

        int EnvDTE.Properties.Count { get { return m_dictProperties.Count; } }
        object EnvDTE.Properties.Parent { get { return m_parent; } }
        /// <summary>
        /// The index is always taken as a name; there is no lookup by position.
        /// </summary>
        EnvDTE.Property EnvDTE.Properties.Item(object index) { FolderProperty property; if (!m_dictProperties.TryGetValue((string)index, out property)) throw new ArgumentException("No property " + index); return property; }
        /// <summary>
        /// Enumerates the property objects, not their names.
        /// </summary>
        System.Collections.IEnumerator EnvDTE.Properties.GetEnumerator() { return m_dictProperties.Values.GetEnumerator(); }
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return m_dictProperties.Values.GetEnumerator(); }

        #region Not used by the wizards
        object EnvDTE.Properties.Application { get { throw new NotImplementedException(); } }
        EnvDTE.DTE EnvDTE.Properties.DTE { get { throw new NotImplementedException(); } }
        #endregion
    }

    public partial class FolderProperty : EnvDTE.Property
    {
        private string m_strName;

        public FolderProperty(string strName, object value)
        {
            m_strName = strName;
            Value = value;
        }

        public object Value { get; set; }

        /// <summary>
        /// Reads and writes through the interface use the one public Value, so a change made either
        /// way is seen by Get.
        /// </summary>
        object EnvDTE.Property.Value { get { return Value; } set { Value = value; } }
        string EnvDTE.Property.Name { get { return m_strName; } }
        /// <summary>
        /// The interface's other setter name; it writes the same value.
        /// </summary>
        void EnvDTE.Property.let_Value(object lppvReturn) { Value = lppvReturn; }

        #region Not used by the wizards
        object EnvDTE.Property.get_IndexedValue(object Index1, object Index2, object Index3, object Index4) { throw new NotImplementedException(); }
        void EnvDTE.Property.set_IndexedValue(object Index1, object Index2, object Index3, object Index4, object value) { throw new NotImplementedException(); }
        short EnvDTE.Property.NumIndices { get { throw new NotImplementedException(); } }
        object EnvDTE.Property.Application { get { throw new NotImplementedException(); } }
        EnvDTE.Properties EnvDTE.Property.Parent { get { throw new NotImplementedException(); } }
        EnvDTE.Properties EnvDTE.Property.Collection { get { throw new NotImplementedException(); } }
        object EnvDTE.Property.Object { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        EnvDTE.DTE EnvDTE.Property.DTE { get { throw new NotImplementedException(); } }
        #endregion
    }

}
