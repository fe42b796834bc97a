namespace DalteRia.Framework.Window
{
    /// <summary>The filter of a tree of systems: its parameter definition is the tree's root (system) definition.</summary>
    public class SBFilterSystem : SBFilter
    {
        public SBFilterSystem(RowsetDef rowsetDefParam, bool bPrefixTable)
            : base(rowsetDefParam, bPrefixTable)
        {
        }
    }
}
