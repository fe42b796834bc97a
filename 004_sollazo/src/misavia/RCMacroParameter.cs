using System;
using DalteRia;
using misavia.Internal;

// When CS_NOCODE is defined, ignore this file

// The typed card prevents direct access to the rowset, nevertheless this cannot prevent a conversion
// of the associated typed card instance to another type. When this occurs, it is still possible to
// manipulate the rowset in a non type-safe manner (like traditional rowset). It is always better
// to restains card instances as input to this class.

namespace misavia
{
#if !CS_NOCODE
	/// <summary>Typed datacard corresponding to the "APPMACROQUEST" rowset card.</summary>
	/// <remarks>
	/// <para>
	/// This class extends the basic Rowset and provided direct access
	/// to the following Fields:
	/// <list type="bullet">
	///		<item>fldQUNAME</item>
	///		<item>fldQUINDEX</item>
	///		<item>fldQUDESC</item>
	///		<item>fldQUDEFANS</item>
	///		<item>fldQUSUBST</item>
	///		<item>fldQUSTATE_MACRO_ARG</item>
	/// </list>
	/// </para>
	/// </remarks>
	[TypedInstanceClassAttribute("APPMACROQUEST", 200)]
    public class RCMacroParameter : BaseRCMacroParameter
	{
		/// <summary>
		/// You should not have to use this constructor directly, it is called by the TypedInstanceFactory (see class definition).
		/// </summary>
		public RCMacroParameter(IntPtr pobj) : base(pobj)
		{
		}
	}

#endif
}
