namespace DalteRia
{
    // The framework's RowsetType enum.
    public enum RowsetType
    {
        Default = 0,
        Transaction = 1,
        RowsetType_Find = 2,
        Temporary = 3,
        SD_Horz = 4
    }
}
