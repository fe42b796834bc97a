/*
 * Adds to the program row set a name property that prefers APPNAMECASE and falls back to APPNAME.
 */
using System;
using DalteRia;

namespace sollazo
{
    [TypedInstanceClass("SYSTAPP", 200)]
    public class RCProgram : Internal.BaseRCProgram
    {
        public RCProgram(IntPtr pobj)
            : base(pobj)
        {
        }

        /// <summary>
        /// Returns APPNAME only when APPNAMECASE is null. A non-null APPNAMECASE is returned as it
        /// is.
        /// </summary>
        public string ApplicationNameCase
        {
            get
            {
                string ret;
                if (fldAPPNAMECASE.IsNull())
                {
                    ret = fldAPPNAME.Value;
                }
                else
                {
                    ret = fldAPPNAMECASE.Value;
                }
                return ret;
            }
        }
    }
}
