// ----------------------------------------------------------------------------
#region Using clauses

using System;
using DalteRia;

#endregion

namespace misavia
{
	/// <summary>
	/// Concrete GRPAPPCTL wrapper that only forwards the native pointer to its base.
	/// </summary>
	[TypedInstanceClass("GRPAPPCTL", 200)]
	public class RCRowsetControl : misavia.Internal.BaseRCRowsetControl
	{
		public RCRowsetControl(IntPtr pobj) : base(pobj)
		{
		}
	}
}
