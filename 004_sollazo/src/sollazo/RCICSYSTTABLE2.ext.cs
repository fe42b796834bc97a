/*
 * Concrete ICSYSTTABLE2 rowset, registered at 200 where its base uses 100.
 */
namespace sollazo
{
	[DalteRia.TypedInstanceClass("ICSYSTTABLE2", (int) 200)]
	public class RCICSYSTTABLE2 : sollazo.Internal.BaseRCICSYSTTABLE2
	{
		public RCICSYSTTABLE2(System.IntPtr pobj) : base(pobj)
		{
		}
	}
}
