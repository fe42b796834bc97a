/*
 * Concrete row set class for "SYSTSECTION", registered above its base's number.
 */
using System;
using DalteRia;

namespace sollazo
{
    [TypedInstanceClass("SYSTSECTION", 200)]
    public class RCSection : Internal.BaseRCSection
    {
        public RCSection(IntPtr pobj)
            : base(pobj)
        {
        }
    }
}
