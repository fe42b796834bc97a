/*
 * Concrete rowset class for the "APPSTRSQL" record; it adds nothing to the field accessors of
 * BaseRCAtomSqlCmd.
 */
using System;
using DalteRia;
using sollazo.Internal;

namespace sollazo
{
    [TypedInstanceClassAttribute("APPSTRSQL", 200)]
    public class RCAtomSqlCmd : BaseRCAtomSqlCmd
    {
        /// <summary>
        /// Rowset custom class
        /// </summary>
        public RCAtomSqlCmd(IntPtr pobj)
            : base(pobj)
        {
        }
    }
}
