using System;

namespace DalteRia
{
    // The framework's RepQUStateFlags enum.
    [Flags]
    public enum RepQUStateFlags
    {
        sdqustateFLAG_MODIFIED = 1,
        sdqustateFLAG_DELETE = 2
    }
}
