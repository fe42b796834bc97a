/*
 * Concrete ICSYSTAPP2 class at priority 200; the constructor only forwards the pointer.
 */
namespace sollazo
{
	[DalteRia.TypedInstanceClass("ICSYSTAPP2", (int) 200)]
	public class RCICSYSTAPP2 : sollazo.Internal.BaseRCICSYSTAPP2
	{
		public RCICSYSTAPP2(System.IntPtr pobj) : base(pobj)
		{
		}
	}
}
