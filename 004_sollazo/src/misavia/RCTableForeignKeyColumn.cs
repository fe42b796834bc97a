/*
 * Concrete SYSTTABLEFKCOL row type that only forwards its constructor to the base.
 */
using System;
using DalteRia;

namespace misavia
{
  [TypedInstanceClass("SYSTTABLEFKCOL", 200)]
  public class RCTableForeignKeyColumn : Internal.BaseRCTableForeignKeyColumn
  {
    public RCTableForeignKeyColumn(IntPtr pobj) : base(pobj) { }
  }
}
