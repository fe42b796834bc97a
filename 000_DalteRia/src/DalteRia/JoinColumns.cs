namespace DalteRia
{
    /// <summary>A column pair of a join: the source table's column equals the join table's.</summary>
    public class JoinColumns
    {
        public JoinColumns(string strSourceTableColumn, string strJoinTableColumn)
        {
            SourceTableColumn = strSourceTableColumn;
            JoinTableColumn = strJoinTableColumn;
        }

        public string SourceTableColumn { get; set; }
        public string JoinTableColumn { get; set; }
    }
}
