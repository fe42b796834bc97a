namespace DalteRia
{
    /// <summary>Custom code a rowset class carries for its line operations and validation.</summary>
    public interface IRowsetCustomCode
    {
        void CCRowsetBeforeLineOperation(LineOperationType eOperationType, RowsetEventArgs e);
        void CCRowsetAfterLineOperation(LineOperationType eOperationType, RowsetEventArgs e);
        void CCRowsetValidate(RowsetEventArgs e);
    }
}
