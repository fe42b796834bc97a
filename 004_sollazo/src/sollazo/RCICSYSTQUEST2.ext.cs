/*
 * Concrete ICSYSTQUEST2 class at priority 200; the constructor only forwards the pointer.
 */
namespace sollazo
{
	[DalteRia.TypedInstanceClass("ICSYSTQUEST2", (int) 200)]
	public class RCICSYSTQUEST2 : sollazo.Internal.BaseRCICSYSTQUEST2
	{
		public RCICSYSTQUEST2(System.IntPtr pobj) : base(pobj)
		{
		}
	}
}
