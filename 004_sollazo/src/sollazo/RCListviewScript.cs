namespace sollazo {
	using System;
	using DalteRia;

	/// <summary>
	/// <para>Class for operations on Rowsets of type 'RCListviewScript.'</para>
	/// </summary>
	[TypedInstanceClass("LISTVIEWSCRIPT", 200)]
	public class RCListviewScript : Internal.BaseRCListviewScript {
		///<summary>
        /// <para>This constructor should only be invoked by DalteRia internal methods.</para>
        ///</summary>
		public RCListviewScript(IntPtr pobj) : base(pobj) {
		}
	} // End of RCListviewScript Class

} // End of sollazo namespace
