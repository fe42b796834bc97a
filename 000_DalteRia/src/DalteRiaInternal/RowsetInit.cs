using DalteRia;

namespace DalteRiaInternal
{
    /// <summary>Where a new rowset stands: its tree, node, father rowset and father line.</summary>
    internal sealed class RowsetInit
    {
        public RowsetTree Tree;
        public RowsetTreeDefNode Node;
        public Rowset Father;
        public RowsetLine FatherLine;
        public RowsetType Type;
    }
}
