using System;
using DalteRia;
using RepMacro;
using misavia.Internal;

// When CS_NOCODE is defined, ignore this file

// The typed card prevents direct access to the rowset, nevertheless this cannot prevent a conversion
// of the associated typed card instance to another type. When this occurs, it is still possible to
// manipulate the rowset in a non type-safe manner (like traditional rowset). It is always better
// to restains card instances as input to this class.

namespace misavia
{
#if !CS_NOCODE
	/// <summary>Typed datacard corresponding to the "APPMACRO" rowset card.</summary>
	/// <remarks>
	/// <para>
	/// This class extends the basic Rowset and provided direct access
	/// to the following Fields:
	/// <list type="bullet">
	///		<item>fldAPPSYSTNAME</item>
	///		<item>fldSECTFULLPATH</item>
	///		<item>fldAPPNAME</item>
	///		<item>fldMACROUNIQUENAME</item>
	///		<item>fldMACRONAME</item>
	///		<item>fldMACROTYPE</item>
	///		<item>fldMACROACCESS</item>
	///		<item>fldMACRORELNAME</item>
	///		<item>fldMACRODESC</item>
	///		<item>fldMACROACCKEY</item>
	///		<item>fldDEFINEDLANGLIST</item>
	///		<item>fldLANGUE</item>
	///		<item>fldMACROSQLCMD</item>
	///		<item>fldCARDNAME</item>
	/// </list>
	/// </para>
	/// </remarks>
	[TypedInstanceClassAttribute("APPMACRO", 200)]
	public class RCMacro : BaseRCMacro
	{
		/// <summary>
		/// You should not have to use this constructor directly, it is called by the TypedInstanceFactory (see class definition).
		/// </summary>
		public RCMacro(IntPtr pobj) : base(pobj)
		{
		}

        /// <summary>new version of fldMACROACCKEY</summary>
		public new DalteRia.FieldDecimal fldMACROACCKEY
        {
            get { return this.Fields["MACROACCKEY"] as DalteRia.FieldDecimal; }
        }

        /// <summary>new MacroType property</summary>
        public RepMacro.MacroTypeE MacroType
        {
            get {
                RepMacro.MacroTypeE iRes = RepMacro.MacroTypeE.Empty;
                if ( ! fldMACROTYPE.IsNull() ) {
                    iRes = (RepMacro.MacroTypeE)fldMACROTYPE.ValueAsInt;
                }
                return iRes;
            }
        }

	}
#endif
}
