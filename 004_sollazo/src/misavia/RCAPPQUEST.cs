/*
 * Concrete APPQUEST rowset class that only passes its pointer to the base.
 */
using System;
using DalteRia;

namespace misavia
{
	[TypedInstanceClass("APPQUEST", 200)]
	public class RCAppQuest : Internal.BaseRCAppQuest
	{
		public RCAppQuest (IntPtr pobj) : base(pobj)
 		{
		}
	}
}
