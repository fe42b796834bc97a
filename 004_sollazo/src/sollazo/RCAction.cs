/*
 * Concrete SYSTACTION rowset type that the base class Create helpers cast to.
 */
namespace sollazo
{
	using System;
	using DalteRia;

	[TypedInstanceClassAttribute(@"SYSTACTION", 200)]
	public class RCAction : sollazo.Internal.BaseRCAction
	{
		public RCAction(IntPtr pobj) : base(pobj)
		{
		}
	} // class
} // namespace
