using System;

namespace DalteRia
{
    // The framework's RowsetState enum.
    [Flags]
    public enum RowsetState
    {
        UPDATE = 1
    }
}
