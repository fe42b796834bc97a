/*
 * Concrete ICAPPGROUP rowset, registered at 200 where its base uses 100.
 */
namespace sollazo
{
	[DalteRia.TypedInstanceClass("ICAPPGROUP", (int) 200)]
	public class RCICAPPGROUP : sollazo.Internal.BaseRCICAPPGROUP
	{
		public RCICAPPGROUP(System.IntPtr pobj) : base(pobj)
		{
		}
	}
}
