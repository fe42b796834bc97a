/*
 * Concrete row set class for "SYSTMODULELST", registered above its base's number.
 */
using System;
using DalteRia;

namespace sollazo
{
    [TypedInstanceClass("SYSTMODULELST", 200)]
    public class RCProgramModule : Internal.BaseRCProgramModule
    {
        public RCProgramModule(IntPtr pobj)
            : base(pobj)
        {
        }
    }
}
