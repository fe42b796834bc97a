namespace sollazo {
	using System;
	using DalteRia;

	/// <summary>
	/// <para>Class for operations on Rowsets of type 'RCFormTxt.'</para>
	/// </summary>
	[TypedInstanceClass("MODGRPTXT", 200)]
	public class RCFormTxt : Internal.BaseRCFormTxt {
		///<summary>
        /// <para>This constructor should only be invoked by DalteRia internal methods.</para>
        ///</summary>
		public RCFormTxt(IntPtr pobj) : base(pobj) {
		}
	} // End of RCFormTxt Class

} // End of sollazo namespace
