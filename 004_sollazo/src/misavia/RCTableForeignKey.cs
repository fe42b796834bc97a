/*
 * Concrete SYSTTABLEFK row type; every field comes from its base.
 */
using System;
using DalteRia;

namespace misavia
{
  [TypedInstanceClass("SYSTTABLEFK", 200)]
  public class RCTableForeignKey : Internal.BaseRCTableForeignKey
  {
    public RCTableForeignKey(IntPtr pobj) : base(pobj) { }
  }
}
