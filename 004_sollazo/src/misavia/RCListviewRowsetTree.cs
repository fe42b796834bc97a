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
	/// <summary>Typed datacard corresponding to the "LISTVIEWCARD" rowset card.</summary>
	/// <remarks>
	/// <para>
	/// This class extends the basic Rowset and provided direct access
	/// to the following Fields:
	/// <list type="bullet">
	///		<item>fldCARDNAMECASE</item>
	///		<item>fldAPPSYSTNAME</item>
	///		<item>fldSECTFULLPATH</item>
	///		<item>fldMODNAME</item>
	///		<item>fldCARDNAME</item>
	///		<item>fldGRPNAME</item>
	/// </list>
	/// </para>
	/// </remarks>
	[TypedInstanceClassAttribute("LISTVIEWCARD", 200)]
    public class RCListviewRowsetTree : BaseRCListviewRowsetTree
	{
		/// <summary>
		/// You should not have to use this constructor directly, it is called by the TypedInstanceFactory (see class definition).
		/// </summary>
		public RCListviewRowsetTree(IntPtr pobj) : base(pobj)
		{
		}
	}

#endif
}
