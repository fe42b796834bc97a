namespace DalteRia.Typed
{
    /// <summary>The namespace of the typed-instance helpers; the generated classes import it and use nothing of it.</summary>
    internal static class TypedNamespace
    {
    }
}
