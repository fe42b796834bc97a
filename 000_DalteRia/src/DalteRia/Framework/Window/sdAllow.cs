namespace DalteRia.Framework.Window
{
    // The framework's sdAllow enum.
    public enum sdAllow
    {
        NOT_ALLOWED = 0,
        ALLOW_TRUE = 1,
        ALLOW_DEFAULT = 2
    }
}
