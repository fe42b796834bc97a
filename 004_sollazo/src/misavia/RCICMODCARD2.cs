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
    /* APP on CARD */
	[TypedInstanceClass("ICMODCARD2", 200)]
	public class RCICMODCARD2 : Internal.BaseRCICMODCARD2
	{ /* class RCICMODCARD2 */

		// constructor
		public RCICMODCARD2 (System.IntPtr pobj)
		    : base (pobj)
		{ }
	} /* class RCICMODCARD2 */
} /* namespace */
