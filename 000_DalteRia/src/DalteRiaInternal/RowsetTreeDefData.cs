using System.Collections.Generic;

namespace DalteRiaInternal
{
    /// <summary>A rowset tree definition as the repository holds it (MODCARD and its MODCARDGRP nodes).</summary>
    internal sealed class RowsetTreeDefData
    {
        public string Name, Attributes, ClassName, AlternateName;
        public readonly List<NodeData> Nodes = new List<NodeData>();

        internal sealed class NodeData
        {
            public int Id, FatherId;
            public string RowsetName, Attributes, DmlCmd;
            public int Type, Flags, DelayReading, AutoIncMode, PkBroken, SelectiveUpdate, SqlCacheOpt, DataCacheSize, DelCacheSize;
            public string SeqName;
        }
    }
}
