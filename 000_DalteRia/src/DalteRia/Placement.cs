/*
 * Bit flags combined with OR: placement sides plus key, required and insert markers, with Default
 * as 0.
 */
using System;

namespace DalteRia
{
    // The framework's Placement enum.
    [Flags]
    public enum Placement
    {
        Default = 0,
        OnLeft = 1,
        ss_TOP = 2,
        OnRight = 4,
        PlaceBottom = 8,
        KeyField = 16,
        Required = 32,
        Insert = 64
    }
}
