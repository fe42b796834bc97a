namespace sollazo {
	using System;
	using DalteRia;

	/// <summary>
	/// <para>Class for operations on Rowsets of type 'RCChainingMenuLanguage.'</para>
	/// </summary>
	[TypedInstanceClass("SYSTMENULISTTXT", 200)]
	public class RCChainingMenuLanguage : Internal.BaseRCChainingMenuLanguage {
		///<summary>
        /// <para>This constructor should only be invoked by DalteRia internal methods.</para>
        ///</summary>
		public RCChainingMenuLanguage(IntPtr pobj) : base(pobj) {
		}
	} // End of RCChainingMenuLanguage Class

} // End of sollazo namespace
