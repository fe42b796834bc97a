namespace sollazo {
	using System;
	using DalteRia;

	/// <summary>
	/// <para>Class for operations on Rowsets of type 'RCMenuItemLanguage.'</para>
	/// </summary>
	[TypedInstanceClass("SYSTMENUITEMTXT", 200)]
	public class RCMenuItemLanguage : Internal.BaseRCMenuItemLanguage {
		///<summary>
        /// <para>This constructor should only be invoked by DalteRia internal methods.</para>
        ///</summary>
		public RCMenuItemLanguage(IntPtr pobj) : base(pobj) {
		}
	} // End of RCMenuItemLanguage Class

} // End of sollazo namespace
