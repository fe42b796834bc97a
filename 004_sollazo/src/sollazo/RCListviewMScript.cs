namespace sollazo {
	using System;
	using DalteRia;

	/// <summary>
	/// <para>Class for operations on Rowsets of type 'RCListviewMScript.'</para>
	/// </summary>
	[TypedInstanceClass("LISTVIEWMSCRIPT", 200)]
	public class RCListviewMScript : Internal.BaseRCListviewMScript {
		///<summary>
        /// <para>This constructor should only be invoked by DalteRia internal methods.</para>
        ///</summary>
		public RCListviewMScript(IntPtr pobj) : base(pobj) {
		}
	} // End of RCListviewMScript Class

} // End of sollazo namespace
