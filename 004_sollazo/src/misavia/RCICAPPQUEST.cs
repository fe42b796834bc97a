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
    /* APP on DATAITEM */
	[TypedInstanceClass("ICAPPQUEST", 200)]
	public class RCICAPPQUEST : Internal.BaseRCICAPPQUEST
	{ /* class RCICAPPQUEST */

		// constructor
		public RCICAPPQUEST (System.IntPtr pobj)
		    : base (pobj)
		{ }
	} /* class RCICAPPQUEST */
} /* namespace */
