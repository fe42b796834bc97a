/*
 * Field copy options as bits; sdCopyAll is zero, meaning no option, and the others combine with
 * bitwise or.
 */
using System;

namespace DalteRia
{
    // The framework's CopyFieldOpt enum.
    [Flags]
    public enum CopyFieldOpt
    {
        sdCopyAll = 0,
        BufferToBuffer = 1,
        CopyValue = 2,
        PrimaryKeyOnly = 4,
        NoAutoIncrFields = 8,
        ExceptForAcaField = 16,
        sdOverwriteBlank = 32,
        sdOverwriteNoBlank = 64,
        sdSelectSkipProtected = 128
    }
}
