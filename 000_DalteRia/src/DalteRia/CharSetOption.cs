namespace DalteRia
{
    // The framework's CharSetOption enum.
    public enum CharSetOption
    {
        Unicode = 1
    }
}
