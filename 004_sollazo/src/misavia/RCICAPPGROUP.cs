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
    /* APP on GROUP */
	[TypedInstanceClass("ICAPPGROUP", 200)]
	public class RCICAPPGROUP : Internal.BaseRCICAPPGROUP
	{ /* class RCICAPPGROUP */

		// constructor
		public RCICAPPGROUP (System.IntPtr pobj)
		    : base (pobj)
		{ }
	} /* class RCICAPPGROUP */
} /* namespace */
