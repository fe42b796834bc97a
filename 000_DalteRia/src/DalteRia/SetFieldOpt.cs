/*
 * Flag values, each a separate bit, so several combine in one value by bitwise OR; Normal is zero.
 */
using System;

namespace DalteRia
{
    // The framework's SetFieldOpt enum.
    [Flags]
    public enum SetFieldOpt
    {
        Normal = 0,
        NO_VALIDATECHANGE = 1,
        NoEvent = 2,
        MayGenerateFieldEvent = 4,
        sfOptSaveValue = 8,
        SetReadonly = 16,
        PRIMARY_KEY_CHANGE = 32
    }
}
