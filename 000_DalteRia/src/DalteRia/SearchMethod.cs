namespace DalteRia
{
    // The framework's SearchMethod enum.
    public enum SearchMethod
    {
        fmATEQUAL = 0
    }
}
