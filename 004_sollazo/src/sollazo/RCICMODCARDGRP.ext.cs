/*
 * Concrete ICMODCARDGRP rowset, registered at 200 where its base uses 100.
 */
namespace sollazo
{
	[DalteRia.TypedInstanceClass("ICMODCARDGRP", (int) 200)]
	public class RCICMODCARDGRP : sollazo.Internal.BaseRCICMODCARDGRP
	{
		public RCICMODCARDGRP(System.IntPtr pobj) : base(pobj)
		{
		}
	}
}
