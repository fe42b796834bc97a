using System;
using DalteRia;

namespace sollazo
{
	#region class RCFLDDELAPPCTL

	/// <summary>
	/// Typed rowset of the FIELD tree's FLDDELAPPCTL node (the controls that use the field).
	/// </summary>
	[TypedInstanceClass("FLDDELAPPCTL", 200)]
	public class RCFLDDELAPPCTL : TypedRowsetBase
	{
		#region Constructor

		public RCFLDDELAPPCTL(IntPtr pobj)
			: base(pobj)
		{
		}
		#endregion
	}

	#endregion
}
