/*
 * Extends the SYSTSYST wrapper with a system name that prefers the cased form.
 */
using System;

using DalteRia;

using sollazo.Internal;

namespace sollazo
{
	[TypedInstanceClass("SYSTSYST", 200)]
	public class RCSystem : BaseRCSystem
	{
		public RCSystem(IntPtr pobj) : base(pobj)
		{
		}

		public string SystemNameCase
		{
			get
			{
				// A null APPSYSTNAMECASE falls back to APPSYSTNAME.
				if (this.fldAPPSYSTNAMECASE.IsNull())
				{
					return this.fldAPPSYSTNAME.Value;
				}
				return this.fldAPPSYSTNAMECASE.Value;
			}
		}
	}
}
