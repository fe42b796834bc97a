using System;
using DalteRia;

using misavia.BusinessObjets;

namespace misavia
{
	/// <summary>
	/// DalteRia typed row tree class 'SYSTEM' (200).<para/>

	/// Enterprise System<para/>

	/// Logical organization of applications within an enterprise or an organization.
	/// </summary>
	[TypedInstanceClass("SYSTEM", 200)]
	public class RepSystem : misavia.Internal.BaseRepSystem
	{
		/// <summary>
		/// Create a <see cref="RepSystem"/>
		/// </summary>
		public RepSystem(IntPtr pobj) : base(pobj)
		{
		}
		/// <summary>
		/// Strongly typed document root rowset (Type is <see cref="RCSystem"/>)
		/// </summary>
		public new RCSystem rsSystem
		{
			get
			{
				return RootRowset as RCSystem;
			}
		}

		/// <summary>
		/// Validate ressource before save.
		/// </summary>
		public override bool ValidateBeforeSave()
		{
			// Systems have no save rules; this always passes.
			return true;
		}
	}
}
