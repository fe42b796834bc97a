/*
 * Concrete SYSTACTIONTXT rowset class that only passes its pointer to the base.
 */
using System;
using DalteRia;

namespace misavia
{
	[TypedInstanceClass("SYSTACTIONTXT", 200)]
	public class RCActionLanguage : Internal.BaseRCActionLanguage
	{
		public RCActionLanguage (IntPtr pobj) : base(pobj)
 		{
		}
	}
}
