namespace DalteRia
{
    /// <summary>The framework's version numbers (8.00, patch 6).</summary>
    internal static class Version
    {
        public const int SDVERNUM = 800;
        public const int PATCHNUM = 6;
    }
}
