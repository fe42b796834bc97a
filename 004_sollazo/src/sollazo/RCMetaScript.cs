/*
 * Concrete APPSTRMSCRIPT rowset class; its fields and creation helpers come from BaseRCMetaScript.
 */
using System;
using DalteRia;
using sollazo.Internal;

namespace sollazo
{
	#region class RCMetaScript

	[TypedInstanceClass("APPSTRMSCRIPT", 200)]
	public class RCMetaScript : BaseRCMetaScript
	{
		#region Constructor

		public RCMetaScript(IntPtr pobj)
			: base(pobj)
		{
		}
		#endregion
	}

	#endregion
}
