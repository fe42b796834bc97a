using System;

using DalteRia;

namespace misavia
{ /* namespace */
    /* helpers */
    using Argument	= System.ArgumentException;
    using Exception = System.Exception;

    /* C# features */
    using TypedInstanceClass	= DalteRia.TypedInstanceClassAttribute;
    using TypedRowsetBase		= DalteRia.TypedRowsetBase;
    /* QuestLangBase on modulename group */
	[TypedInstanceClass("GRPAPPQUESTTXT", 200)]
	public class RCRowsetFieldLanguage : Internal.BaseRCRowsetFieldLanguage
	{ /* class RCRowsetFieldLanguage */

		// constructor
		public RCRowsetFieldLanguage (System.IntPtr pobj)
		    : base (pobj)
		{ }
	} /* class RCRowsetFieldLanguage */
} /* namespace */
