/*
 * Concrete SYSTACTION rowset class that only passes its pointer to the base.
 */
using System;
using DalteRia;

namespace misavia
{
	[TypedInstanceClass("SYSTACTION", 200)]
	public class RCAction : Internal.BaseRCAction
	{
		public RCAction (IntPtr pobj) : base(pobj)
 		{
		}
	}
}
