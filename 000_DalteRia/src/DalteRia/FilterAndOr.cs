namespace DalteRia
{
    // The framework's FilterAndOr enum.
    public enum FilterAndOr
    {
        AND = 0,
        OR = 1
    }
}
