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
    /* ICMODCARDGRP on ICMODCARDGRP */
	[TypedInstanceClass("ICMODCARDGRP", 200)]
	public class RCICMODCARDGRP : Internal.BaseRCICMODCARDGRP
	{ /* class RCICMODCARDGRP */

		// constructor
		public RCICMODCARDGRP (System.IntPtr pobj)
		    : base (pobj)
		{ }
	} /* class RCICMODCARDGRP */
} /* namespace */
