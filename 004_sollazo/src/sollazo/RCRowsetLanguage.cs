// ================================================================================================
// GENERATED FILE, OK TO MODIFY, IT'S NOT REGENERATED.
//
// File: RCRowsetLanguage.cs
// Namespace root: sollaZo
// Generated on: 11/03/2018 17:02
//
using System;
using DalteRia;

namespace sollazo
{
	/// <summary>
	/// Manages the rowset "RCRowsetLanguage". See class sollazo.Internal.BaseRCRowsetLanguage for the body 
	/// of this class, that is not modified, it's regenerated.
	/// </summary>
	[TypedInstanceClassAttribute("GRPMODGRPTXT", 200)]
	public class RCRowsetLanguage : sollazo.Internal.BaseRCRowsetLanguage
	{
		/// <summary>
    /// Constructor used by DalteRia framework which instances typed classes using reflection.
    /// </summary>
    /// <param name="pobj">Pointer to the instanced object.</param>
		public RCRowsetLanguage(IntPtr pobj)
		 : base(pobj)
		{
		}
	}
}
