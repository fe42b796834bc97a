using System;

namespace DalteRia
{
    // The framework's RestoreMode enum.
    [Flags]
    public enum RestoreMode
    {
        RestoreOnCmdEmptyUDA = 1,
        RestoreOnCmdEnterEditMode = 2
    }
}
