/*
 * Concrete SYSTTABLEIND row type, inheriting fields and Create unchanged.
 */
using System;
using DalteRia;

namespace misavia
{
  [TypedInstanceClass("SYSTTABLEIND", 200)]
  public class RCTableIndex : Internal.BaseRCTableIndex
  {
    public RCTableIndex(IntPtr pobj) : base(pobj) { }
  }
}
