/*
 * Concrete SYSTACTIONTXT rowset type returned by the base class Create helpers.
 */
namespace sollazo
{
	using System;
	using DalteRia;

	[TypedInstanceClassAttribute(@"SYSTACTIONTXT", 200)]
	public class RCActionLanguage : sollazo.Internal.BaseRCActionLanguage
	{
		public RCActionLanguage(IntPtr pobj) : base(pobj)
		{
		}
	} // class
} // namespace
