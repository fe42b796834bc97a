/*
 * Concrete SYSQUESTTXT row type; only forwards its constructor to the base.
 */
using System;
using DalteRia;

namespace misavia
{
  [TypedInstanceClass("SYSQUESTTXT", 200)]
  public class RCSystemFieldLanguage : Internal.BaseRCSystemFieldLanguage
  {
    public RCSystemFieldLanguage(IntPtr pobj) : base(pobj) { }
  }
}
