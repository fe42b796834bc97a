namespace DalteRia
{
    /// <summary>Custom code a rowset tree class carries for its validation.</summary>
    public interface IRowsetTreeCustomCode
    {
        void CCRowsetTreeValidate(RowsetTreeEventArgs e);
    }
}
