/*
 * Concrete class registered for SYSTTABLEFK at level 200; it adds nothing to its base class.
 */
using System;
using System.Windows.Forms;
using DalteRia;
using DalteRia.Toolkit;
using DalteRia.Framework;

using System.Windows.Forms;

namespace sollazo {
    [TypedInstanceClassAttribute("SYSTTABLEFK", 200)]
    public class RCTableForeignKey : sollazo.Internal.BaseRCTableForeignKey {
        public RCTableForeignKey(IntPtr pobj)
            : base(pobj) {
        }
    }
}
