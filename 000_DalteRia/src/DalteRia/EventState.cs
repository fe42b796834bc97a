/*
 * Bit flags that handlers OR together into an event args' EventState; sdStateOk is 0, with no bit
 * set, and is the starting state.
 */
using System;

namespace DalteRia
{
    // The framework's EventState enum.
    [Flags]
    public enum EventState
    {
        sdStateOk = 0,
        Cancel = 1,
        Break = 2,
        EVENT_MUST_SKIP = 4,
        EventStateFatal = 8,
        InvalidValue = 16,
        InvalidChar = 32,
        KillChar = 64,
        Waited = 128,
        SkipNativeAndCCBefore = 256,
        SkipCCAfterMask = 512,
        FIRE_LEXT = 1024,
        DISPLAY_FIELD = 2048
    }
}
