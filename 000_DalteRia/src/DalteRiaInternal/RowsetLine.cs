using System.Collections.Generic;
using DalteRia;

namespace DalteRiaInternal
{
    /// <summary>One line of a rowset: its values, the values read from the database, its state,
    /// its child rowsets (one per child node of the tree) and the data a caller attached to it.</summary>
    internal sealed class RowsetLine
    {
        private static long s_nextBookmark;

        public string[] Values;
        public string[] Orig;
        public LineState State;
        public Dictionary<RowsetTreeDefNode, Rowset> Children;
        public object Data;
        public readonly long Bookmark = System.Threading.Interlocked.Increment(ref s_nextBookmark);

        public RowsetLine(int iFieldCount)
        {
            Values = new string[iFieldCount];
            Orig = new string[iFieldCount];
        }
    }
}
