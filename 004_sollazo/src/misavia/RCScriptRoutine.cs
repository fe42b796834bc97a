/*
 * Concrete APPSTRSCRIPT row type; adds nothing to its base beyond the constructor.
 */
using System;
using DalteRia;

namespace misavia
{
  [TypedInstanceClass("APPSTRSCRIPT", 200)]
  public class RCScriptRoutine : Internal.BaseRCScriptRoutine
  {
    public RCScriptRoutine(IntPtr pobj) : base(pobj) { }
  }
}
