/*
 * Concrete ICSYSTAPPTXT rowset registered at 200 over the same name as its base.
 */
namespace sollazo
{
	[DalteRia.TypedInstanceClass("ICSYSTAPPTXT", (int) 200)]
	public class RCICSYSTAPPTXT : sollazo.Internal.BaseRCICSYSTAPPTXT
	{
		public RCICSYSTAPPTXT(System.IntPtr pobj) : base(pobj)
		{
		}
	}
}
