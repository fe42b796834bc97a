using System;

using DalteRia;

namespace misavia
{ /*namespace */
    /* helpers */
    using Argument	= System.ArgumentException;
    using Exception = System.Exception;

    /* C# features */
    using TypedInstanceClass	= DalteRia.TypedInstanceClassAttribute;
    using TypedRowsetBase		= DalteRia.TypedRowsetBase;
    /* APP on SYSTEM */
	[TypedInstanceClass("ICSYSTAPP2", 200)]
	public class RCICSYSTAPP2 : Internal.BaseRCICSYSTAPP2
	{ /* class RCICSYSTAPP2 */

		// constructor
		public RCICSYSTAPP2 (System.IntPtr pobj)
		    : base (pobj)
		{ }
	} /* class RCICSYSTAPP2 */
} /* namespace */
