/*
 * Concrete MODCARD rowset class that both Create methods of its base return.
 */
using System;
using DalteRia;

namespace sollazo
{
    [DalteRia.TypedInstanceClassAttribute("MODCARD", 200)]
    public class RCRowsetTree : sollazo.Internal.BaseRCRowsetTree
    {
        public RCRowsetTree(IntPtr pobj)
            : base(pobj)
        { }
    }
}
