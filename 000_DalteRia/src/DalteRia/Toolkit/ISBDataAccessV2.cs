namespace DalteRia.Toolkit
{
    /// <summary>Reads a selection list's rowset tree once its search method has set the root node's where clause.</summary>
    public interface ISBDataAccessV2
    {
        int ReadRowsetTree(RowsetTree rsTree);
    }
}
