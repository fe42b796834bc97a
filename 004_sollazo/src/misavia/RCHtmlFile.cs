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
    /* WebFile on DIR */
	[TypedInstanceClass("HTMLFILE", 200)]
	public class RCHtmlFile : Internal.BaseRCHtmlFile
	{ /* class RCHtmlFile */

		// constructor
		public RCHtmlFile (System.IntPtr pobj)
		    : base (pobj)
		{ }
	} /* class RCHtmlFile */
} /* namespace */
