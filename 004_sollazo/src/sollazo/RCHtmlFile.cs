namespace sollazo {
	using System;
	using DalteRia;

	/// <summary>
	/// <para>Class for operations on Rowsets of type 'RCHtmlFile.'</para>
	/// </summary>
	[TypedInstanceClass("HTMLFILE", 200)]
	public class RCHtmlFile : Internal.BaseRCHtmlFile {
		///<summary>
        /// <para>This constructor should only be invoked by DalteRia internal methods.</para>
        ///</summary>
		public RCHtmlFile(IntPtr pobj) : base(pobj) {
		}
	} // End of RCHtmlFile Class

} // End of sollazo namespace
