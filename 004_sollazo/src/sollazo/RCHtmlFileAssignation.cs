namespace sollazo {
	using System;
	using DalteRia;

	/// <summary>
	/// <para>Class for operations on Rowsets of type 'RCHtmlFileAssignation.'</para>
	/// </summary>
	[TypedInstanceClass("HTMLFILEASSIGN", 200)]
	public class RCHtmlFileAssignation : Internal.BaseRCHtmlFileAssignation {
		///<summary>
        /// <para>This constructor should only be invoked by DalteRia internal methods.</para>
        ///</summary>
		public RCHtmlFileAssignation(IntPtr pobj) : base(pobj) {
		}
	} // End of RCHtmlFileAssignation Class

} // End of sollazo namespace
