/*
 * Concrete ICSYSTCOL2 class at priority 200, forwarding the native pointer to its base.
 */
namespace sollazo
{
	[DalteRia.TypedInstanceClass("ICSYSTCOL2", (int) 200)]
	public class RCICSYSTCOL2 : sollazo.Internal.BaseRCICSYSTCOL2
	{
		public RCICSYSTCOL2(System.IntPtr pobj) : base(pobj)
		{
		}
	}
}
