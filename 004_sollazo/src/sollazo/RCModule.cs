/*
 * Adds to the module row set a name property that prefers the MODNAMECASE column over MODNAME.
 */
using System;
using DalteRia;

namespace sollazo
{
    [TypedInstanceClass("SYSTMODULE", 200)]
    public class RCModule : Internal.BaseRCModule
    {
        public RCModule(IntPtr pobj)
            : base(pobj)
        {
        }

        /// <summary>
        /// Falls back to MODNAME only when MODNAMECASE is null. For example, MODNAMECASE null and
        /// MODNAME "X" gives "X".
        /// </summary>
        public string ModuleNameCase
        {
            get
            {
                string ret;
                if (fldMODNAMECASE.IsNull())
                {
                    ret = fldMODNAME.Value;
                }
                else
                {
                    ret = fldMODNAMECASE.Value;
                }
                return ret;
            }
        }
    }
}
