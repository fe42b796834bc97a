namespace DalteRia
{
    // The framework's MacroType enum.
    public enum MacroType
    {
        mactSearchMethod = 0
    }
}
