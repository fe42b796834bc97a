/*
 * Concrete SYSTMENULIST rowset type returned by the base class Create helpers.
 */
namespace sollazo
{
	using System;
	using DalteRia;

	[TypedInstanceClassAttribute(@"SYSTMENULIST", 200)]
	public class RCChainingMenu : sollazo.Internal.BaseRCChainingMenu
	{
		public RCChainingMenu(IntPtr pobj) : base(pobj)
		{
		}
	} // class
} // namespace
