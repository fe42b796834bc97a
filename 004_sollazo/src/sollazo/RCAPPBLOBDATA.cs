/*
 * Concrete AppBlobData rowset class that only passes its pointer to the base.
 */
using System;
using DalteRia;

namespace sollazo
{
	[TypedInstanceClass("AppBlobData", 200)]
	public class RCAppBlobData : Internal.BaseRCAppBlobData
	{
		public RCAppBlobData (IntPtr pobj) : base(pobj)
 		{
		}
	}
}
