namespace DalteRia
{
    /// <summary>The arguments the line database events carry: the rowset and the line.</summary>
    public class RowsetLineEventArgs : RowsetEventArgs
    {
        public RowsetLineEventArgs(Rowset rs, int iLine) : base(rs, iLine)
        {
        }
    }
}
