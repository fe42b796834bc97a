using System;
using DalteRia;

namespace misavia
{
	/// <summary>
	/// DalteRia typed row tree class 'RmvTblFldFromGrp' (200).<para/>

	/// Delete a table or field from a group<para/>
	/// 
	/// </summary>
	[TypedInstanceClass("RmvTblFldFromGrp", 200)]
	public class RepRmvTblFldFromGrp : misavia.Internal.BaseRepRmvTblFldFromGrp
	{
		/// <summary>
		/// Create a <see cref="RepRmvTblFldFromGrp"/>
		/// </summary>
		public RepRmvTblFldFromGrp(IntPtr pobj)
			: base(pobj)
		{
		}
	}
}
