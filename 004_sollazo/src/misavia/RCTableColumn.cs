/*
 * Concrete SYSTTABLECOL row type with no members beyond its constructor.
 */
using System;
using DalteRia;

namespace misavia
{
  [TypedInstanceClass("SYSTTABLECOL", 200)]
  public class RCTableColumn : Internal.BaseRCTableColumn
  {
    public RCTableColumn(IntPtr pobj) : base(pobj) { }
  }
}
