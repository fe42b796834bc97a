namespace DalteRia
{
    // The framework's RowsetDelFlag enum.
    public enum RowsetDelFlag
    {
        RowsetDelFlagNormal = 0
    }
}
