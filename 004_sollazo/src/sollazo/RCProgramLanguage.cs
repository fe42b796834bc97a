/*
 * Concrete row set class for "SYSTAPPTXT", registered with a higher number than its base.
 */
using System;
using DalteRia;

namespace sollazo
{
    [TypedInstanceClass("SYSTAPPTXT", 200)]
    public class RCProgramLanguage : Internal.BaseRCProgramLanguage
    {
        public RCProgramLanguage(IntPtr pobj)
            : base(pobj)
        {
        }
    }
}
