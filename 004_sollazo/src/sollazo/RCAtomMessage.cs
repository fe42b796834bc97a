/*
 * Concrete APPSTRATOM class that BaseRCAtomMessage's Create methods cast to.
 */
using System;
using sollazo.Internal;

namespace sollazo
{
    [DalteRia.TypedInstanceClass("APPSTRATOM", 200)]
    public class RCAtomMessage : BaseRCAtomMessage
    {
        public RCAtomMessage(IntPtr pobj) : base(pobj)
        {
        }
    }
}
