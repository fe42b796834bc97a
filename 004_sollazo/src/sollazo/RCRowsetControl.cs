// ================================================================================================
// GENERATED FILE, OK TO MODIFY, IT'S NOT REGENERATED.
//
// File: RCRowsetControl.cs
// Namespace root: sollaZo
// Generated on: 11/03/2018 17:02
//
using System;
using DalteRia;

namespace sollazo
{
	/// <summary>
	/// Manages the rowset "RCRowsetControl". See class sollazo.Internal.BaseRCRowsetControl for the body 
	/// of this class, that is not modified, it's regenerated.
	/// </summary>
	[TypedInstanceClassAttribute("GRPAPPCTL", 200)]
	public class RCRowsetControl : sollazo.Internal.BaseRCRowsetControl
	{
		/// <summary>
    /// Constructor used by DalteRia framework which instances typed classes using reflection.
    /// </summary>
    /// <param name="pobj">Pointer to the instanced object.</param>
		public RCRowsetControl(IntPtr pobj)
		 : base(pobj)
		{
		}
	}
}
