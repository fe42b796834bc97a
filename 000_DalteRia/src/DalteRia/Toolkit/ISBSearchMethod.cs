namespace DalteRia.Toolkit
{
    /// <summary>A way to fill a selection list: a filter or a search macro. 0 from Execute when the list was read.</summary>
    public interface ISBSearchMethod
    {
        string Name { get; }
        string Description { get; }
        int Execute(RowsetTree rsTree, SBFilterClause[] arrGlobalFilters, ISBDataAccessV2 dataAccess);
    }
}
