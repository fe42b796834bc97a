/*
 * Rowset flags, each a separate bit, so several combine with bitwise or.
 */
using System;

namespace DalteRia
{
    // The framework's CNSTBRowsetFlag enum.
    [Flags]
    public enum CNSTBRowsetFlag
    {
        SD_NoLinState = 1,
        SD_NoDefValKwd = 2,
        SD_NoMemEvents = 4,
        SD_NoDelLineVis = 8,
        SD_NoUndo = 16
    }
}
