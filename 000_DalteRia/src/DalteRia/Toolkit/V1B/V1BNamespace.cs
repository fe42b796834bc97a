namespace DalteRia.Toolkit.V1B
{
    /// <summary>The namespace of the first selection-buffer toolkit; the code imports it and uses nothing of it.</summary>
    internal static class V1BNamespace
    {
    }
}
