/*
 * Concrete ICSYSTSECTION2 rowset registered at 200, passing the native pointer through.
 */
namespace sollazo
{
	[DalteRia.TypedInstanceClass("ICSYSTSECTION2", (int) 200)]
	public class RCICSYSTSECTION2 : sollazo.Internal.BaseRCICSYSTSECTION2
	{
		public RCICSYSTSECTION2(System.IntPtr pobj) : base(pobj)
		{
		}
	}
}
