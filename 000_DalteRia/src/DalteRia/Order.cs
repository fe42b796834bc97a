namespace DalteRia
{
    // The framework's Order enum.
    public enum Order
    {
        None = 0,
        Ascending = 1,
        Descending = 2
    }
}
