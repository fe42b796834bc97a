/*
 * Concrete ICSYSTMODULE2 rowset, registered at 200 where its base uses 100.
 */
namespace sollazo
{
	[DalteRia.TypedInstanceClass("ICSYSTMODULE2", (int) 200)]
	public class RCICSYSTMODULE2 : sollazo.Internal.BaseRCICSYSTMODULE2
	{
		public RCICSYSTMODULE2(System.IntPtr pobj) : base(pobj)
		{
		}
	}
}
