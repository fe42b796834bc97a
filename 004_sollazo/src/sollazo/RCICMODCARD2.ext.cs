/*
 * Concrete ICMODCARD2 class at priority 200, passing the native pointer to its base.
 */
namespace sollazo
{
	[DalteRia.TypedInstanceClass("ICMODCARD2", (int) 200)]
	public class RCICMODCARD2 : sollazo.Internal.BaseRCICMODCARD2
	{
		public RCICMODCARD2(System.IntPtr pobj) : base(pobj)
		{
		}
	}
}
