namespace DalteRia
{
    /// <summary>Where a search of the lines starts (FindUsingPrimaryKey's iStartLine).</summary>
    public static class sdFindBuffer
    {
        /// <summary>From the first line.</summary>
        public const int SearchFirstItem = 0;
    }
}
