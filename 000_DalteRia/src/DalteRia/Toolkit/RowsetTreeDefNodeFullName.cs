using System.ComponentModel;

namespace DalteRia.Toolkit
{
    /// <summary>A node of a rowset tree definition, by the tree's name and the node's name.</summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class RowsetTreeDefNodeFullName
    {
        public RowsetTreeDefNodeFullName()
        {
        }

        public RowsetTreeDefNodeFullName(string strRowsetTreeDefName, string strNodeName)
        {
            RowsetTreeDefName = strRowsetTreeDefName;
            NodeName = strNodeName;
        }

        public string RowsetTreeDefName { get; set; }
        public string NodeName { get; set; }

        /// <summary>The node in the application, or null when either name is unknown.</summary>
        public RowsetTreeDefNode GetNode(Application app)
        {
            RowsetTreeDef def = app == null || RowsetTreeDefName == null ? null : app.RowsetTreeDefs[RowsetTreeDefName];
            return def == null ? null : def.FindNode(NodeName);
        }

        public override string ToString()
        {
            return RowsetTreeDefName + "." + NodeName;
        }
    }
}
