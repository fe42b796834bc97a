/*
 * Concrete ICSYSTSYST class at priority 200, forwarding the native pointer to its base.
 */
namespace sollazo
{
	[DalteRia.TypedInstanceClass("ICSYSTSYST", (int) 200)]
	public class RCICSYSTSYST : sollazo.Internal.BaseRCICSYSTSYST
	{
		public RCICSYSTSYST(System.IntPtr pobj) : base(pobj)
		{
		}
	}
}
