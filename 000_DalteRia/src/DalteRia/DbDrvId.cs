namespace DalteRia
{
    // The framework's DbDrvId enum.
    public enum DbDrvId
    {
        SQLite = 0
    }
}
