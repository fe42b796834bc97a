/*
 * Concrete MacroParameter rowset class; its fields and creation helpers come from
 * BaseRCMacroParameter.
 */
using System;
using DalteRia;
using sollazo.Internal;

namespace sollazo
{
	#region class RCMacroParameter

	[TypedInstanceClass("MacroParameter", 200)]
	public class RCMacroParameter : BaseRCMacroParameter
	{
		#region Constructor

		public RCMacroParameter(IntPtr pobj)
			: base(pobj)
		{
		}
		#endregion
	}

	#endregion
}
