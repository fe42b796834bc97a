/*
 * Concrete APPSTRATOMLANG class, the type BaseRCAtomMessageLanguage's Create methods return.
 */
using System;
using sollazo.Internal;

namespace sollazo
{
    [DalteRia.TypedInstanceClass("APPSTRATOMLANG", 200)]
    public class RCAtomMessageLanguage : BaseRCAtomMessageLanguage
    {
        public RCAtomMessageLanguage(IntPtr pobj) : base(pobj)
        {
        }
    }
}
