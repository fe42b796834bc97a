// ----------------------------------------------------------------------------
#region Using clauses

using System;
using DalteRia;

#endregion

namespace misavia
{
	/// <summary>
	/// Concrete SYSTQUESTTXT wrapper that only forwards the native pointer to its base.
	/// </summary>
	[TypedInstanceClass("SYSTQUESTTXT", 200)]
	public class RCFieldLanguage : misavia.Internal.BaseRCFieldLanguage
	{
		public RCFieldLanguage(IntPtr pobj) : base(pobj)
		{
		}
	}
}
