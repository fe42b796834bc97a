using System;
using DalteRia;
using sollazo.Internal;

namespace sollazo
{
	#region class RCMacroLang

	/// <summary>
	/// Concrete class created for MacroLang rows.
	/// </summary>
	[TypedInstanceClass("MacroLang", 200)]
	public class RCMacroLang : BaseRCMacroLang
	{
		#region Constructor

		public RCMacroLang(IntPtr pobj)
			: base(pobj)
		{
		}
		#endregion
	}

	#endregion
}
