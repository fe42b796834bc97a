namespace DalteRia.Ext
{
    /// <summary>The namespace of the engine's extensions; the generated classes import it and use nothing of it.</summary>
    internal static class ExtNamespace
    {
    }
}
