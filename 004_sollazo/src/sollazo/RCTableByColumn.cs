/*
 * Concrete TableByColumn rowset class; its fields and creation helpers come from
 * BaseRCTableByColumn.
 */
using System;
using DalteRia;
using sollazo.Internal;

namespace sollazo
{
	#region class RCTableByColumn

	[TypedInstanceClass("TableByColumn", 100)]
	public class RCTableByColumn : BaseRCTableByColumn
	{
		#region Constructor

		public RCTableByColumn(IntPtr pobj)
			: base(pobj)
		{
		}
		#endregion
	}

	#endregion
}
