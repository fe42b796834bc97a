namespace DalteRia
{
    // The framework's Commit enum.
    public enum Commit
    {
        COMMIT_FALSE = 0,
        COMMIT_YES = 1
    }
}
