/*
 * Rowset tree logic for a system, whose save check accepts every state.
 */
using System;

using DalteRia;
using sollazo.Internal;

namespace sollazo
{
	[DalteRia.TypedInstanceClass("SYSTEM", 200)]
	public class RepSystem : BaseRepSystem
	{
		public RepSystem(IntPtr pobj) : base(pobj)
		{
		}

		public RCSystem rsSystem
		{
			get
			{
				return this.RootRowset as RCSystem;
			}
		}

		public override bool ValidateBeforeSave()
		{
			// No rule applies, so saving is never blocked here.
			bool result = true;
			return result;
		}
	}
}
