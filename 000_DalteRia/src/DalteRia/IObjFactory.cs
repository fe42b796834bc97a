using System;

namespace DalteRia
{
    /// <summary>
    /// Builds the engine's objects. The engine asks the factory registered for a type
    /// (Application.SetObjFactory) and hands it the opaque handle of the new object.
    /// </summary>
    public interface IObjFactory
    {
        DalteRiaObject CreateObject(Type type, IntPtr pobj);
    }
}
