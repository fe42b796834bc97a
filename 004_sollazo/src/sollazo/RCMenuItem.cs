namespace sollazo {
	using System;
	using DalteRia;

	/// <summary>
	/// <para>Class for operations on Rowsets of type 'RCMenuItem.'</para>
	/// </summary>
	[TypedInstanceClass("SYSTMENUITEM", 200)]
	public class RCMenuItem : Internal.BaseRCMenuItem {
		///<summary>
        /// <para>This constructor should only be invoked by DalteRia internal methods.</para>
        ///</summary>
		public RCMenuItem(IntPtr pobj) : base(pobj) {
		}
	} // End of RCMenuItem Class

} // End of sollazo namespace
