namespace DalteRiaDiff
{
    // The framework's BlockOperation enum.
    public enum BlockOperation
    {
        Inserted = 0,
        Deleted = 1,
        Changed = 2
    }
}
