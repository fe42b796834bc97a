namespace DalteRia
{
    // The framework's Rep enum.
    public enum Rep
    {
        REP_NULL = 0,
        YES = 1,
        REP_MIN = 2,
        Release81Port = 3,
        Release82Port = 4
    }
}
