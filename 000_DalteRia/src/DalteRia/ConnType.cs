namespace DalteRia
{
    // The framework's ConnType enum.
    public enum ConnType
    {
        RepositoryData = 0
    }
}
