namespace sollazo
{
    /// <summary>
    /// The kinds of a repository table (column TABLETYPE); the table editor gives a new table 1.
    /// </summary>
    public enum sdTableType
    {
        sdTableType_Table = 1
    }
}
