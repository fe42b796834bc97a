namespace DalteRia
{
    // The framework's Replace enum.
    public enum Replace
    {
        Ask = 0,
        REPLACE_SYSTEM = 1,
        REP_RENAME = 2,
        DATA_CONFVERSION_NAMEC = 3
    }
}
