namespace DalteRia
{
    /// <summary>The kind of a join of a rowset's spicing.</summary>
    public enum JoinTypes
    {
        Inner,
        LeftOuter,
        RightOuter,
        Cross,
    }
}
