/*
 * Concrete ICSYSTTABLECOL class at priority 200; the constructor only forwards the pointer.
 */
namespace sollazo
{
	[DalteRia.TypedInstanceClass("ICSYSTTABLECOL", (int) 200)]
	public class RCICSYSTTABLECOL : sollazo.Internal.BaseRCICSYSTTABLECOL
	{
		public RCICSYSTTABLECOL(System.IntPtr pobj) : base(pobj)
		{
		}
	}
}
