/*
 * Concrete SYSTTABLEINDCOL row type that only forwards its constructor to the base.
 */
using System;
using DalteRia;

namespace misavia
{
  [TypedInstanceClass("SYSTTABLEINDCOL", 200)]
  public class RCTableIndexColumn : Internal.BaseRCTableIndexColumn
  {
    public RCTableIndexColumn(IntPtr pobj) : base(pobj) { }
  }
}
