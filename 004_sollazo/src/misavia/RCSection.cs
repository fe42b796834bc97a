/*
 * Concrete SYSTSECTION row type, inheriting every field and Create from its base.
 */
using System;
using DalteRia;

namespace misavia
{
  [TypedInstanceClass("SYSTSECTION", 200)]
  public class RCSection : Internal.BaseRCSection
  {
    public RCSection(IntPtr pobj) : base(pobj) { }
  }
}
