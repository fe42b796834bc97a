/*
 * Concrete APPQUESTTXT rowset class that only passes its pointer to the base.
 */
using System;
using DalteRia;

namespace misavia
{
	[TypedInstanceClass("APPQUESTTXT", 200)]
	public class RCAppQuestTxt : Internal.BaseRCAppQuestTxt
	{
		public RCAppQuestTxt (IntPtr pobj) : base(pobj)
 		{
		}
	}
}
