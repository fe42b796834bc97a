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
    /* WebFileAssignation on DIR */
	[TypedInstanceClass("HTMLFILEASSIGN", 200)]
	public class RCHtmlFileAssignation : Internal.BaseRCHtmlFileAssignation
	{ /* class RCHtmlFileAssignation */

		// constructor
		public RCHtmlFileAssignation (System.IntPtr pobj)
		    : base (pobj)
		{ }
	} /* class RCHtmlFileAssignation */
} /* namespace */
