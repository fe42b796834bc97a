// ----------------------------------------------------------------------------
#region Using clauses

using System;
using DalteRia;

#endregion

namespace misavia
{
	/// <summary>
	/// Concrete FldConfig wrapper that adds nothing beyond forwarding the native pointer.
	/// </summary>
	[TypedInstanceClass("FldConfig", 200)]
	public class RCFldConfig : misavia.Internal.BaseRCFldConfig
	{
		public RCFldConfig(IntPtr pobj) : base(pobj)
		{
		}
	}
}
