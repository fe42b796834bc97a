namespace sollazo {
	using System;
	using DalteRia;

	/// <summary>
	/// <para>Class for operations on Rowsets of type 'RCForm.'</para>
	/// </summary>
	[TypedInstanceClass("MODGRP", 200)]
	public class RCForm : Internal.BaseRCForm {
		///<summary>
        /// <para>This constructor should only be invoked by DalteRia internal methods.</para>
        ///</summary>
		public RCForm(IntPtr pobj) : base(pobj) {
		}
	} // End of RCForm Class

} // End of sollazo namespace
