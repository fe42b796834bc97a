/*
 * Concrete SYSTSYST row type that adds SystemNameCase, a name falling back from APPSYSTNAMECASE to
 * APPSYSTNAME.
 */
using System;
using DalteRia;

namespace misavia
{
  [TypedInstanceClass("SYSTSYST", 200)]
  public class RCSystem : Internal.BaseRCSystem
  {
    public RCSystem(IntPtr pobj) : base(pobj) { }
    #region My - Add
    public string SystemNameCase
    {
      get
      {
        string systName;
        // Falls back only when IsNull reports true; any other APPSYSTNAMECASE value is returned as
        // it stands.
        if (this.fldAPPSYSTNAMECASE.IsNull())
          systName = this.fldAPPSYSTNAME.Value;
        else
          systName = this.fldAPPSYSTNAMECASE.Value;
        return systName;
      }
    }
    #endregion
  }
}
