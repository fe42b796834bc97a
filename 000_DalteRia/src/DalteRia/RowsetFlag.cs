namespace DalteRia
{
    // The framework's RowsetFlag enum.
    public enum RowsetFlag
    {
        RF_NONE = 0
    }
}
