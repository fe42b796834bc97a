namespace DalteRia
{
    // The framework's ChoiceSortBy enum.
    public enum ChoiceSortBy
    {
        ByCode = 0,
        BY_VALUE = 1,
        eDescription = 2
    }
}
