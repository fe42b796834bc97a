/*
 * Concrete class registered for SYSTTABLEFKCOL at level 200; it only forwards the object pointer
 * to its base.
 */
using System;
using System.Windows.Forms;
using DalteRia;
using DalteRia.Toolkit;
using DalteRia.Framework;

using System.Windows.Forms;

namespace sollazo {
    [TypedInstanceClassAttribute("SYSTTABLEFKCOL", 200)]
    public class RCTableForeignKeyColumn : sollazo.Internal.BaseRCTableForeignKeyColumn {
        public RCTableForeignKeyColumn(IntPtr pobj)
            : base(pobj) {
        }
    }
}
