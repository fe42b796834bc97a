/*
 * Concrete LISTVIEWCARD rowset class; its fields and creation helpers come from
 * BaseRCListviewRowsetTree.
 */
using System;
using DalteRia;
using sollazo.Internal;

namespace sollazo
{
	#region class RCListviewRowsetTree

	[TypedInstanceClass("LISTVIEWCARD", 200)]
	public class RCListviewRowsetTree : BaseRCListviewRowsetTree
	{
		#region Constructor

		public RCListviewRowsetTree(IntPtr pobj)
			: base(pobj)
		{
		}
		#endregion
	}

	#endregion
}
