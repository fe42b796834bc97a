namespace DalteRia
{
    // The framework's DalteRiaErr enum.
    public enum DalteRiaErr
    {
        Ok = 0,
        NotFound = 1
    }
}
