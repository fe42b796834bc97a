/*
 * Concrete ICAPPQUEST rowset registered at 200; constructor forwards the native pointer.
 */
namespace sollazo
{
	[DalteRia.TypedInstanceClass("ICAPPQUEST", (int) 200)]
	public class RCICAPPQUEST : sollazo.Internal.BaseRCICAPPQUEST
	{
		public RCICAPPQUEST(System.IntPtr pobj) : base(pobj)
		{
		}
	}
}
