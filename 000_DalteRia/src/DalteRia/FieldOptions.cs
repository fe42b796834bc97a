/*
 * Bit flags combined with OR into a field definition's state, which FieldDefs.Create stores as the
 * int State. The bits are not declared in ascending order, so test one with a mask such as (opts &
 * REQUIRED) != 0.
 */
using System;

namespace DalteRia
{
    // The framework's FieldOptions enum: the bits of a rowset field's state (APPQUEST.QUSTATE).
    [Flags]
    public enum FieldOptions
    {
        Nothing = 0,
        PRIMARYKEY = 0x20,
        REQUIRED = 0x400,
        NONDBFIELD = 0x40,
        JOINED = 0x80,
        FieldOptions_NoInsert = 0x100000,
        FieldOptions_NoUpdate = 0x10,
        VALBUFFER = 0x200000,
        DESBUFFER = 0x400000,
        IOLIST = 0x800000,
        IOSMARTLIST = 0x1000000,
        SQLSMARTLIST = 0x4000,
        VSLIST = 0x2000000,
        ChoiceAutoRefreshActivated = 0x4000000,
        ChoiceAutoRefreshDeactivated = 0x8000000,
        ChoiceListXTimes = 0x8000,
        ChoiceInvalidateValue = 0x10000000
    }
}
