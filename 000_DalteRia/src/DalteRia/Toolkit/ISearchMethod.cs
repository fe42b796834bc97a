namespace DalteRia.Toolkit
{
    /// <summary>A search method of a selection list editor.</summary>
    public interface ISearchMethod
    {
        string Name { get; }
        string Description { get; }

        /// <summary>Reads a selection list's tree with the search; 0 when it was read.</summary>
        int ReadRowsetTreeUsingSearchMethod(RowsetTree rsTree, ISBDataAccessV2 dataAccess);
    }
}
