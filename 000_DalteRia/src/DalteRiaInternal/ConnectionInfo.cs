namespace DalteRiaInternal
{
    /// <summary>A named connection's definition: its name and database file.</summary>
    internal sealed class ConnectionInfo
    {
        public string Name, FileName, Options;
    }
}
