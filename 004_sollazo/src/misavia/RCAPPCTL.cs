/*
 * Concrete APPCTL rowset class that only passes its pointer to the base.
 */
using System;
using DalteRia;

namespace misavia
{
	[TypedInstanceClass("APPCTL", 200)]
	public class RCAppCtl : Internal.BaseRCAppCtl
	{
		public RCAppCtl (IntPtr pobj) : base(pobj)
 		{
		}
	}
}
