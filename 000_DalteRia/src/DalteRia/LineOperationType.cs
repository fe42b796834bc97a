namespace DalteRia
{
    // The framework's LineOperationType enum.
    public enum LineOperationType
    {
        Insert = 0,
        Delete = 1,
        Update = 2
    }
}
