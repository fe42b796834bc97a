using DalteRia;

namespace DalteRiaInternal
{
    /// <summary>
    /// Creation state handed to an object's (IntPtr) constructor through its handle.
    /// </summary>
    internal sealed class ObjInit
    {
        public Application App;
        public object Data;
        public object Owner;
        public object Extra;
    }
}
