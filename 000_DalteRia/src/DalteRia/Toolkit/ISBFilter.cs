namespace DalteRia.Toolkit
{
    /// <summary>A selection list's filter: its where clause and the read it does with it.</summary>
    public interface ISBFilter
    {
        string WhereClause { get; }
        void ReadRowsetTreeUsingFilterV(RowsetTree rsTree, string strWhere);
    }
}
